/*
 * Keeps a set of status registers and rebuilds a status byte from the queue flag and the event
 * status bits whenever any of the four setters runs. It then passes the new byte to
 * Event_Status_Byte subscribers. Each setter stores its value before recomputing, so subscribers
 * always see the updated byte.
 */
namespace GPIB_488P2_Status_Reporting
{
	public delegate void _StatusByte(byte status);
	
	public class GPIBESR
	{
		public event _StatusByte Event_Status_Byte;
		
		byte StatusByte, EventStatus, EventStatusEnable = 49, ServiceRequestEnable;
		bool QueueNotEmptyRegister;
		
		public byte StatusByteRegister
		{
			get
			{
				return StatusByte;
			}
		}
		
		public byte EventStatusEnableRegister
		{
			get
			{
				return EventStatusEnable;
			}
			set
			{
				EventStatusEnable = value;
				UpdateStatusByte();
			}
		}
		
		public byte EventStatusRegister
		{
			get
			{
				return EventStatus;
			}
			set
			{
				EventStatus = value;
				UpdateStatusByte();
			}
		}
		
		public byte ServiceRequestEnableRegister
		{
			get
			{
				return ServiceRequestEnable;
			}
			set
			{
				ServiceRequestEnable = value;
				UpdateStatusByte();
			}
		}
		
		public bool QueueNotEmpty
		{
			get
			{
				return QueueNotEmptyRegister;
			}
			set
			{
				QueueNotEmptyRegister = value;
				UpdateStatusByte();
			}
		}
		
		/// <summary>
		/// Each mapped bit is set or cleared explicitly, so the other bits of StatusByte keep their
		/// prior value. For example, EventStatus 0x31 with the queue flag set gives
		/// 0x10|0x20|0x02|0x01 = 0x33.
		/// </summary>
		void UpdateStatusByte()
		{
			if(QueueNotEmptyRegister) StatusByte |=  0x10;
			else StatusByte &= 0xef;
			if((EventStatus & 1) == 1) StatusByte |= 0x20;
			else StatusByte &= 0xdf;
			if((EventStatus & 16) == 16) StatusByte |=  0x02;
			else StatusByte &= 0xfd;
			if((EventStatus & 32) == 32) StatusByte |=  0x01;
			else StatusByte &= 0xfe;
			// Raised on every setter call, even when the byte is unchanged; the null check skips
			// raising when there are no subscribers.
			if(Event_Status_Byte != null) Event_Status_Byte(StatusByte);
		}
	}
}
