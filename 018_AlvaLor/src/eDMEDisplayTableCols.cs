using System;
using System.Windows.Forms;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown in the Tx enable table
	/// </summary>
	public enum eDMEDisplayTableCols
	{
		/// <summary>
		/// Hide/show channel
		/// </summary>
		Channel,
		/// <summary>
		/// Hide/show Channel value 
		/// </summary>
		ChannelValue,
		/// <summary>
		/// Hide/show squitter column
		/// </summary>
		Squitter,
		/// <summary>
		/// Hide/show reply efficiency column
		/// </summary>
		ReplyEfficiency,
		/// <summary>
		/// Hide/show echo column
		/// </summary>
		Echo,
		/// <summary>
		/// Hide/show power column
		/// </summary>
		Power,
		/// <summary>
		/// Hide/show Range column
		/// </summary>
		Range,
		/// <summary>
		/// Hide/show velocity column
		/// </summary>
		Velocity,
		/// <summary>
		/// Hide/show direction column
		/// </summary>
		Direction,
		/// <summary>
		/// Hide/show start-stop column
		/// </summary>
		StartStop,
		/// <summary>
		/// Hide/show load column
		/// </summary>
		Load,
		/// <summary>
		/// Hide/show save column
		/// </summary>
		Save,
		/// <summary>
		/// Hide/show reset column 
		/// </summary>
		Reset,
		/// <summary>
		/// Hide/show Channel value min
		/// </summary>
		ChannelValueMin,
		/// <summary>
		/// Hide/show Channel value max
		/// </summary>
		ChannelValueMax,
		/// <summary>
		/// Hide/show Channel value initial 
		/// </summary>
		ChannelValueInit,
		/// <summary>
		/// Hide/show power min
		/// </summary>
		PowerMin,
		/// <summary>
		/// Hide/show power max
		/// </summary>
		PowerMax,
		/// <summary>
		/// Hide/show Channel step
		/// </summary>
		ChannelStep,
		/// <summary>
		/// Hide/show Channel precision 
		/// </summary>
		ChannelPrecision,
		/// <summary>
		/// Hide/show frequency
		/// </summary>
		Frequency,
		/// <summary>
		/// Hide/show P2 position
		/// </summary>
		P2Position,
		/// <summary>
		/// Hide/show P width
		/// </summary>
		PWidth,
		/// <summary>
		/// Hide/show echo power
		/// </summary>
		EchoPower,
		/// <summary>
		/// Hide/show acceleration
		/// </summary>
		Acceleration,
		/// <summary>
		/// Hide/show mode
		/// </summary>
		Mode,
		/// <summary>
		/// Hide/show identification
		/// </summary>
		Ident,
		/// <summary>
		/// Hide/show pulse char
		/// </summary>
		PulseChar,
		/// <summary>
		/// Hide/show trigger level
		/// </summary>
		TriggerLevel,
		/// <summary>
		/// Hide/show cable loss
		/// </summary>
		CableLoss,
		/// <summary>
		/// Hide/show cable loss bottom
		/// </summary>
		CableLossBot,
		/// <summary>
		/// Hide/show suppression
		/// </summary>
		Suppression,
		/// <summary>
		/// Hide/show suppression percentage
		/// </summary>
		SuppressionPerc,
		/// <summary>
		/// Hide/show DME channel name
		/// </summary>
		DMEChannelName,
		/// <summary>
		/// Hide/show frequency offset
		/// </summary>
		FreqOffset,
		/// <summary>
		/// Hide/show ident code
		/// </summary>
		IdentCode,
		/// <summary>
		/// Hide/show dot time
		/// </summary>
		DotTime,
		/// <summary>
		/// Hide/show dash time
		/// </summary>
		DashTime,
		/// <summary>
		/// Hide/show space time
		/// </summary>
		SpaceTime,
		/// <summary>
		/// Hide/show character space
		/// </summary>
		CharSpace,
		/// <summary>
		/// Hide/show code rate
		/// </summary>
		Coderate,
		/// <summary>
		/// Hide/show P2 pos min
		/// </summary>
		P2PosMin,
		/// <summary>
		/// Hide/show P2 pos max
		/// </summary>
		P2PosMax,
		/// <summary>
		/// Hide/show power precision
		/// </summary>
		PowerPrecision,
		/// <summary>
		/// Hide/show power step
		/// </summary>
		PowerStep,
		/// <summary>
		/// Hide/show self interrogation
		/// </summary>
		SelfInterr,
		/// <summary>
		/// Hide/show sync
		/// </summary>
		Sync,
		/// <summary>
		/// Hide/show equalizer
		/// </summary>
		Equalizer
	}
}
