/*
 * Describes one field as a mutable struct with an ID and name, a bit position given by StartBit
 * and NumBits, a format, an LSB, a min and max range, a precision, a unit, a comment, a coding and
 * a current Value.
 */
namespace DorbeVan
{
	public struct field
	{
		public int FieldID;
		public string Name;	  
		public byte StartBit;	 
		public byte NumBits;		
		public nformat Format;
		public double LSB;
		public double MinRange;
		public double MaxRange;
		public byte Precision;
		public string Unit;
		public string Comment;
		public mcoding Coding;
		public double Value;
		/// <summary>
		/// This constructor sets Name, Unit and Comment to empty strings, whereas default(field)
		/// leaves them null.
		/// </summary>
		public field(byte n)
		{
			this.FieldID = 0;
			this.Name = "";
			this.StartBit = 0;
			this.NumBits = 0;
			this.Format = nformat.fdecimal;
			this.LSB = 0.0;
			this.MinRange = 0.0;
			this.MaxRange = 0.0;
			this.Precision = 0;
			this.Unit = "";
			this.Comment = "";
			this.Coding = mcoding.None;
			this.Value = 0.0;
		}
	}	
}
