/*
 * Builds the receiver's device commands. The id in slot 0 selects a case, and the argument count
 * then chooses between a set request, a flag-driven query and an error reply. The chosen text is
 * written as ASCII bytes to the shared MELRITIXCommand.command field. The status and count
 * requests (ids 3, 5, 6 and 9) also set query to eRGSTypeOfQuery.Query. The mask, capture and time
 * cases leave query unchanged.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;
using TPGEUtilities;
using System.Globalization;

namespace MELRITIX
{

	/// <summary>
	/// Maps one parsed operator command for the receiver to an ASCII device command, stored in
	/// MELRITIXCommand.command. Each entry of lparsed is an object[] whose slot 0 is the command
	/// id, slot 1 an ArrayList of arguments, slot 2 the text echoed back in error replies and slot
	/// 4 a bool flag.
	/// </summary>
	internal class ReceiverCommands
	{
		/// <summary>
		/// Unknown command ids leave MELRITIXCommand.command and query unchanged. lcommand is never
		/// touched here.
		/// </summary>
		public static void DecodeCommands(ArrayList lparsed, int command_no, ref ArrayList lcommand, ref eRGSTypeOfQuery query)
		{
			// Receives the parsed hex mask; as a short it can only hold -32768 to 32767.
			short mask = 0;
			// Slot 0 is unboxed straight to uint, so any other boxed type throws
			// InvalidCastException.
			switch (unchecked((uint)((object[])lparsed[checked(command_no)])[0]))
			{
			default:
				break;
			case 3:
				// These commands take no arguments, so any argument at all gives Invalid Argument.
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 0))
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("RCVRSTATUS");
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				// This is set after the if/else, so query is marked even when the error reply was
				// built.
				query = eRGSTypeOfQuery.Query;
				break;
			case 4:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 1))
				{
					// Hexadecimal with no prefix: "FFF" parses to 4095, the top of the accepted
					// range. "8000" parses to -32768, which fails the range check.
					if (short.TryParse(((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString(), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out mask))
					{
						if (unchecked(mask >= 0 && mask <= 4095))
						{
							// The mask is sent in decimal, so "1A" becomes "RCVRMASK 26".
							MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("RCVRMASK " + mask.ToString());
						}
						else
						{
							MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Out of Range");
						}
					}
					else
					{
						MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
					}
				}
				else if (unchecked(((bool)((object[])lparsed[checked(command_no)])[4])))
				{
					// short.MaxValue sends 32767, above the 4095 limit applied to set requests.
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("RCVRMASK " + short.MaxValue.ToString());
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				break;
			case 5:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 0))
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("RCVRCOUNT");
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				query = eRGSTypeOfQuery.Query;
				break;
			case 6:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 0))
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("RCVRMTCOUNT");
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				query = eRGSTypeOfQuery.Query;
				break;
			case 7:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 1))
				{
					// ON and OFF are matched after ToUpper, so "on" is accepted and sent as
					// "CAPTURE ON".
					if (unchecked(string.Compare(((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString().ToUpper(), "OFF") == 0 || string.Compare(((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString().ToUpper(), "ON") == 0))
					{
						MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("CAPTURE " + ((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString().ToUpper());
					}
					else
					{
						MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
					}
				}
				else if (unchecked(((bool)((object[])lparsed[checked(command_no)])[4])))
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("CAPTURE QUERY");
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				break;
			case 8:
				// Unlike the no-argument status and count cases, CAPTURE CLEAR does not set query.
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 0))
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("CAPTURE CLEAR");
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				break;
			case 9:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 0))
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("TSDLB");
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				query = eRGSTypeOfQuery.Query;
				break;
			case 10:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 1))
				{
					// The whole argument is uppercased before the split, so the later ToUpper
					// calls on the parts give the same text.
					string[] parts = ((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString().ToUpper().Split(new char[]
					{
						','
					});
					// Two parts mean switch-on with a named time source, and the first part must
					// then be ON.
					if (unchecked(parts.Length == 2))
					{
						if (unchecked(string.Compare(parts[0].ToUpper(), "ON") == 0))
						{
							// The source word maps to a digit: PC to 1, GPS to 2, 429 to 3. For
							// example, "on,gps" builds "UTCTIME ON,2".
							if (unchecked(string.Compare(parts[1].ToUpper(), "PC") == 0 || string.Compare(parts[1].ToUpper(), "GPS") == 0 || string.Compare(parts[1].ToUpper(), "429") == 0))
							{
								if (unchecked(string.Compare(parts[1].ToUpper(), "PC") == 0))
								{
									MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("UTCTIME " + parts[0].ToUpper() + "," + 1.ToString());
								}
								else if (unchecked(string.Compare(parts[1].ToUpper(), "GPS") == 0))
								{
									MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("UTCTIME " + parts[0].ToUpper() + "," + 2.ToString());
								}
								else if (unchecked(string.Compare(parts[1].ToUpper(), "429") == 0))
								{
									MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("UTCTIME " + parts[0].ToUpper() + "," + 3.ToString());
								}
							}
							else
							{
								MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
							}
						}
						else
						{
							MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
						}
					}
					else if (unchecked(string.Compare(parts[0].ToUpper(), "OFF") == 0 || string.Compare(parts[0].ToUpper(), "ON") == 0))
					{
						// Any part count other than two reaches here, and only the first part is
						// examined. Bare OFF builds "UTCTIME OFF", and bare ON builds "UTCTIME
						// ON,1", the same text as ON,PC; three parts such as "ON,PC,X" also give
						// "UTCTIME ON,1".
						if (unchecked(string.Compare(parts[0].ToUpper(), "OFF") == 0))
						{
							MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("UTCTIME " + parts[0].ToString().ToUpper());
						}
						else if (unchecked(string.Compare(parts[0].ToUpper(), "ON") == 0))
						{
							MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("UTCTIME " + parts[0].ToString().ToUpper() + "," + 1.ToString());
						}
					}
					else
					{
						MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
					}
				}
				else if (unchecked(((bool)((object[])lparsed[checked(command_no)])[4])))
				{
					// With no single argument and the slot 4 flag set, the current time setting is
					// queried.
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("UTCTIME QUERY");
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				break;
			}
		}
	}
}
