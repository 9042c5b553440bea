using System.Windows.Forms;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown in the pulse display table
	/// </summary>
	public enum eATCRBSPulseDisplayTableCols
	{
		/// <summary>
		/// Hide/show target Id column
		/// </summary>
		TxId,
		/// <summary>
		/// Hide/show reply column
		/// </summary>
		Reply,
		/// <summary>
		/// Hide/show F1 Width column
		/// </summary>
		F1Width,
		/// <summary>
		/// Hide/show F1 Position column
		/// </summary>
		F1Pos,
		/// <summary>
		/// Hide/show F1 Power column
		/// </summary>
		F1Pwr,
		/// <summary>
		/// Hide/show F1 OnOff column
		/// </summary>
		F1OnOff,
		/// <summary>
		/// Hide/show C1 Width column
		/// </summary>
		C1Width,
		/// <summary>
		/// Hide/show C1 Position column
		/// </summary>
		C1Pos,
		/// <summary>
		/// Hide/show C1 Power column
		/// </summary>
		C1Pwr,
		/// <summary>
		/// Hide/show C1 OnOff column
		/// </summary>
		C1OnOff,
		/// <summary>
		/// Hide/show A1 Width column
		/// </summary>
		A1Width,
		/// <summary>
		/// Hide/show A1 Position column
		/// </summary>
		A1Pos,
		/// <summary>
		/// Hide/show A1 Power column
		/// </summary>
		A1Pwr,
		/// <summary>
		/// Hide/show A1 OnOff column
		/// </summary>
		A1OnOff,
		/// <summary>
		/// Hide/show C2 Width column
		/// </summary>
		C2Width,
		/// <summary>
		/// Hide/show C2 Position column
		/// </summary>
		C2Pos,
		/// <summary>
		/// Hide/show C2 Power column
		/// </summary>
		C2Pwr,
		/// <summary>
		/// Hide/show C2 OnOff column
		/// </summary>
		C2OnOff,
		/// <summary>
		/// Hide/show A2 Width column
		/// </summary>
		A2Width,
		/// <summary>
		/// Hide/show A2 Position column
		/// </summary>
		A2Pos,
		/// <summary>
		/// Hide/show A2 Power column
		/// </summary>
		A2Pwr,
		/// <summary>
		/// Hide/show A2 OnOff column
		/// </summary>
		A2OnOff,
		/// <summary>
		/// Hide/show C4 Width column
		/// </summary>
		C4Width,
		/// <summary>
		/// Hide/show C4 Position column
		/// </summary>
		C4Pos,
		/// <summary>
		/// Hide/show C4 Power column
		/// </summary>
		C4Pwr,
		/// <summary>
		/// Hide/show C4 OnOff column
		/// </summary>
		C4OnOff,
		/// <summary>
		/// Hide/show A4 Width column
		/// </summary>
		A4Width,
		/// <summary>
		/// Hide/show A4 Position column
		/// </summary>
		A4Pos,
		/// <summary>
		/// Hide/show A4 Power column
		/// </summary>
		A4Pwr,
		/// <summary>
		/// Hide/show A4 OnOff column
		/// </summary>
		A4OnOff,
		/// <summary>
		/// Hide/show B1 Width column
		/// </summary>
		B1Width,
		/// <summary>
		/// Hide/show B1 Position column
		/// </summary>
		B1Pos,
		/// <summary>
		/// Hide/show B1 Power column
		/// </summary>
		B1Pwr,
		/// <summary>
		/// Hide/show B1 OnOff column
		/// </summary>
		B1OnOff,
		/// <summary>
		/// Hide/show D1 Width column
		/// </summary>
		D1Width,
		/// <summary>
		/// Hide/show D1 Position column
		/// </summary>
		D1Pos,
		/// <summary>
		/// Hide/show D1 Power column
		/// </summary>
		D1Pwr,
		/// <summary>
		/// Hide/show D1 OnOff column
		/// </summary>
		D1OnOff,
		/// <summary>
		/// Hide/show B2 Width column
		/// </summary>
		B2Width,
		/// <summary>
		/// Hide/show B2 Position column
		/// </summary>
		B2Pos,
		/// <summary>
		/// Hide/show B2 Power column
		/// </summary>
		B2Pwr,
		/// <summary>
		/// Hide/show B2 OnOff column
		/// </summary>
		B2OnOff,
		/// <summary>
		/// Hide/show D2 Width column
		/// </summary>
		D2Width,
		/// <summary>
		/// Hide/show D2 Position column
		/// </summary>
		D2Pos,
		/// <summary>
		/// Hide/show D2 Power column
		/// </summary>
		D2Pwr,
		/// <summary>
		/// Hide/show D2 OnOff column
		/// </summary>
		D2OnOff,
		/// <summary>
		/// Hide/show B4 Width column
		/// </summary>
		B4Width,
		/// <summary>
		/// Hide/show B4 Position column
		/// </summary>
		B4Pos,
		/// <summary>
		/// Hide/show B4 Power column
		/// </summary>
		B4Pwr,
		/// <summary>
		/// Hide/show B4 OnOff column
		/// </summary>
		B4OnOff,
		/// <summary>
		/// Hide/show D4 Width column
		/// </summary>
		D4Width,
		/// <summary>
		/// Hide/show D4 Position column
		/// </summary>
		D4Pos,
		/// <summary>
		/// Hide/show D4 Power column
		/// </summary>
		D4Pwr,
		/// <summary>
		/// Hide/show D4 OnOff column
		/// </summary>
		D4OnOff,
		/// <summary>
		/// Hide/show F2 Width column
		/// </summary>
		F2Width,
		/// <summary>
		/// Hide/show F2 Position column
		/// </summary>
		F2Pos,
		/// <summary>
		/// Hide/show F2 Power column
		/// </summary>
		F2Pwr,
		/// <summary>
		/// Hide/show F2 OnOff column
		/// </summary>
		F2OnOff,
		/// <summary>
		/// Hide/show rise/fall column
		/// </summary>
		RiseFall,
		/// <summary>
		/// Hide/show reset column
		/// </summary>
		Reset,
		/// <summary>
		/// Hide/show X Width column
		/// </summary>
		XWidth,
		/// <summary>
		/// Hide/show X Position column
		/// </summary>
		XPos,
		/// <summary>
		/// Hide/show X Power column
		/// </summary>
		XPwr,
		/// <summary>
		/// Hide/show X OnOff column
		/// </summary>
		XOnOff,
		/// <summary>
		/// Hide/show SPI Width column
		/// </summary>
		SPIWidth,
		/// <summary>
		/// Hide/show SPI Position column
		/// </summary>
		SPIPos,
		/// <summary>
		/// Hide/show SPI Power column
		/// </summary>
		SPIPwr,
		/// <summary>
		/// Hide/show SPI OnOff column
		/// </summary>
		SPIOnOff
	}
}
