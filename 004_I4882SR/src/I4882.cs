/*
 * Maps a buffer of ASCII IEEE 488.2-style common commands to reply tokens, so those commands are
 * handled locally instead of being passed on to the instrument. IdentifyCommand fills
 * ParserDictionary on its first call, splits the input on semicolons and looks up the first word
 * of each command. It returns one ASCII byte-array token per non-empty command, and reports
 * through the ref argument whether any of them is a query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TPGEUtilities;

namespace I4882SR
{
	public class I4882
	{
		public enum CommandNumber { idnquery, ese, esequery, sre, srequery, esrquery, cls};

		/// <summary>
		/// Holds the command mnemonics in upper case; each value is cast to CommandNumber, so it
		/// must match the enum order.
		/// </summary>
		public Dictionary<string, uint> ParserDictionary = new Dictionary<string, uint>();
		/// <summary>
		/// Starts false; InitializeDictionary sets it so the table is filled only once.
		/// </summary>
		public bool dictionary_initialized;

		/// <summary>
		/// identifies the standard required commands, which will not be sent to the instrument.
		/// </summary>
		/// <param name="input"></param>
		/// <param name="query"></param>
		/// <returns></returns>
		public ArrayList IdentifyCommand(byte[] input, ref eRGSTypeOfQuery query)
		{
			ArrayList return_data = new ArrayList();
			byte[] bytes = new byte[1024];
			string command_string;
			String[] field;
			UInt32 command_number;
			String[] single_byte_strings;
			string command;
			Int16 value = 16;

			try
			{

				command = "";
				query = eRGSTypeOfQuery.not_applicable; // default

				if (dictionary_initialized == false)
				{
					InitializeDictionary();
				}


				// Upper-casing the input lets "*idn?" match the "*IDN?" key.
				command_string = Encoding.ASCII.GetString(input).ToUpper();

				
				single_byte_strings = command_string.Split(';');

				foreach (String s in single_byte_strings) // for each individual substring
				{
					// Removes surrounding whitespace and line endings, so "  *CLS\r\n" becomes
					// "*CLS"; commands that end up empty produce no token.
					command = s.TrimStart(new char[] { ' ', '\r', '\n', '\t' }).TrimEnd(new char[] { ' ', '\r', '\n', '\t' });

					if (command.Length > 0)
					{

						// Any command that the dictionary does not know keeps this token.
						bytes = Encoding.ASCII.GetBytes("NODECODE");

						field = command.Split(' ');

						if (string.Compare(field[0], "\n\r") == 0 || string.Compare(field[0], "\r\n") == 0 || string.Compare(field[0], "\n") == 0 || string.Compare(field[0], "\r") == 0)
						{
							bytes = Encoding.ASCII.GetBytes("NOACTION");
						}
						else
						{
							if (ParserDictionary.TryGetValue(field[0], out command_number))
							{
								switch ((CommandNumber)command_number)
								{
									case CommandNumber.idnquery: //*IDN?
										bytes = Encoding.ASCII.GetBytes("IDENTIFICATION");
										query = eRGSTypeOfQuery.query;
										break;

									case CommandNumber.cls://*CLS
										bytes = Encoding.ASCII.GetBytes("CLSESREXECERROR");
										query = eRGSTypeOfQuery.query;
										break;

									case CommandNumber.esrquery://*ESR?
										bytes = Encoding.ASCII.GetBytes("ESRQUERY");
										query = eRGSTypeOfQuery.query;
										break;

									case CommandNumber.ese:
										// Parses up to four characters after the four-letter
										// prefix as hex, including the separating space, which the
										// hex style allows. For "*ESE 1F" it reads " 1F", giving
										// 31 and the token "ESE 31". A bare "*ESE" gives an empty
										// string, which fails to parse.
										if (Int16.TryParse(command.Substring(4, Math.Min(4, command.Length - 4)), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out value))
										{
											// Values are limited to one byte; "*ESE 100" parses to
											// 256 and is rejected.
											if (value >= 0 && value <= 255)
											{
												bytes = Encoding.ASCII.GetBytes("ESE " + value);
											}
											else
											{
												bytes = Encoding.ASCII.GetBytes("ACKCMDERROR <" + command + "> Out of Range.");
											}
										}
										else
										{
											bytes = Encoding.ASCII.GetBytes("ACKCMDERROR <" + command + "> Invalid Value.");
										}
										break;

									case CommandNumber.esequery:
										//*ESE?
										bytes = Encoding.ASCII.GetBytes("ESEQUERY");
										query = eRGSTypeOfQuery.query;
										break;

									case CommandNumber.sre:
										// Uses the same hex parsing as *ESE, so "*SRE 20" gives
										// the token "SRE 32".
										if (Int16.TryParse(command.Substring(4, Math.Min(4, command.Length - 4)), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out value))
										{
											if (value >= 0 && value <= 255)
											{
												bytes = Encoding.ASCII.GetBytes("SRE " + value);
											}
											else
											{
												bytes = Encoding.ASCII.GetBytes("ACKCMDERROR <" + command + "> Out of Range");
											}
										}
										else
										{
											bytes = Encoding.ASCII.GetBytes("ACKCMDERROR <" + command + "> Invalid Value.");
										}
										break;

									case CommandNumber.srequery://*SRE?
										bytes = Encoding.ASCII.GetBytes("SREQUERY");
										query = eRGSTypeOfQuery.query;
										break;

									default:
										bytes = Encoding.ASCII.GetBytes("NOACTION");
										break;
								}
							}
							else
							{
								bytes = Encoding.ASCII.GetBytes("NODECODE");
							}
						}
						// Adds one token for each non-empty command, in the order the commands
						// appear in the input.
						return_data.Add(bytes);
					}
				}
				return return_data;
			}
			catch (Exception ex)
			{
				string errmsg = ex.Message;
				// On an exception, any tokens already produced are kept, followed by "NODECODE".
				bytes = Encoding.ASCII.GetBytes("NODECODE");
				return_data.Add(bytes);
				return return_data;
			}
		}

		private void InitializeDictionary()
		{
			// The flag is set before the keys are added.
			dictionary_initialized = true;
			ParserDictionary.Add("*IDN?", 0);
			ParserDictionary.Add("*ESE", 1);
			ParserDictionary.Add("*ESE?", 2);
			ParserDictionary.Add("*SRE", 3);
			ParserDictionary.Add("*SRE?", 4);
			ParserDictionary.Add("*ESR?", 5);
			ParserDictionary.Add("*CLS", 6);
		}
	}


}
