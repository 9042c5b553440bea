/*
 * Turns one parsed command about the own aircraft into an ASCII device command and writes it to
 * the shared MELRITIXCommand.command field, which is the method's only reply. The entry picked by
 * command_no is an object[]: slot 0 selects a case, slot 1 holds the argument list, slot 2 is
 * echoed in error replies, and slot 4 is a bool checked when there is not exactly one argument.
 * Each case runs in the same order: count the arguments, parse, check the range, then build the
 * set command. Any failure builds an ACKCMDERROR reply instead. The report case also writes the
 * parsed values straight into MELRITIXCommand.own_aircraft, while lcommand and query are never
 * read or written.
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
	/// Holds only the static decoder and keeps no instance state.
	/// </summary>
	internal class OWNCommands
	{
		public static void DecodeCommands(ArrayList lparsed, int command_no, ref ArrayList lcommand, ref eRGSTypeOfQuery query)
		{
			// Shared by every parse in a case. In the report case it is overwritten by each of the
			// four fields in turn, so each value is stored before the next TryParse runs.
			double number = 0.0;
			// Slot 0 is unboxed straight to uint, so it must hold a boxed uint; a boxed int or any
			// other type throws InvalidCastException. Ids with no case fall to default and leave
			// MELRITIXCommand.command as it was.
			switch (unchecked((uint)((object[])lparsed[checked(command_no)])[0]))
			{
			default:
				break;
			case 70:
				// Exactly one argument means a set request. Zero or several arguments go to the
				// slot 4 flag check below.
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 1))
				{
					// The value is parsed with the invariant culture, so the decimal separator
					// is always a point whatever the machine's regional settings.
					if (double.TryParse(((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					{
						if (unchecked(number >= -90.0 && number <= 90.0))
						{
							// number is turned into text with the invariant culture, so the device
							// text always uses a point as decimal separator.
							MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNLATSET " + number.ToString(CultureInfo.InvariantCulture));
						}
						else
						{
							// The text from slot 2 is placed between angle brackets.
							// ASCII.GetBytes turns any non-ASCII character in it into '?'.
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
					// byte.MaxValue gives the argument text 255, which lies outside the -90 to 90
					// range accepted above.
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNLATSET " + byte.MaxValue.ToString());
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				break;
			case 71:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 1))
				{
					if (double.TryParse(((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					{
						// The bounds are inclusive, so 180.0 passes and 180.0001 is Out of Range.
						if (unchecked(number >= -180.0 && number <= 180.0))
						{
							MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNLONGSET " + number.ToString(CultureInfo.InvariantCulture));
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
					// Sends the same fixed 255 as the latitude case.
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNLONGSET " + byte.MaxValue.ToString());
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				break;
			case 77:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 1))
				{
					if (double.TryParse(((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					{
						// Accepts -180 up to 360 inclusive, more than one full turn. The value is
						// passed through mytools.AdjustTrackTo180Interval before formatting, so
						// the device text is that method's result, not the typed number.
						if (unchecked(number >= -180.0 && number <= 360.0))
						{
							MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNVRSET " + MELRITIXCommand.mytools.AdjustTrackTo180Interval(number).ToString(CultureInfo.InvariantCulture));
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
					// short.MaxValue gives the text 32767 here, not 255.
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNVRSET " + short.MaxValue.ToString());
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				break;
			case 74:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 1))
				{
					if (double.TryParse(((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					{
						// The range is -1000 to 126700 inclusive; for example, 35000 builds
						// "OWNALTITUDESET 35000" and 130000 is Out of Range.
						if (unchecked(number >= -1000.0 && number <= 126700.0))
						{
							MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNALTITUDESET " + number.ToString(CultureInfo.InvariantCulture));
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
					// int.MaxValue gives the text 2147483647.
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNALTITUDESET " + int.MaxValue.ToString());
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				break;
			case 76:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 1))
				{
					int address = 0;
					// The argument is read as hexadecimal with no 0x prefix allowed; for example,
					// "ABC123" parses to 11256099. Under HexNumber, eight digits such as
					// "FFFFFFFF" parse to a negative int, which the range check then rejects.
					if (int.TryParse(((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString(), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out address))
					{
						// The upper bound 16777215 is FFFFFF, the largest six-digit hex value.
						if (unchecked(address >= 0 && address <= 16777215))
						{
							// The address is sent in decimal, not hex, so "ABC123" goes out as
							// "OWNAASET 11256099".
							MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNAASET " + address);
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
					// Sends the same int.MaxValue text, 2147483647, as the altitude case.
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNAASET " + int.MaxValue.ToString());
				}
				else
				{
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
				}
				break;
			case 75:
				if (unchecked(((ArrayList)((object[])lparsed[checked(command_no)])[1]).Count == 1))
				{
					// The single argument is split on commas and must give exactly four fields,
					// checked in order: latitude, longitude, altitude, heading.
					string[] fields = ((ArrayList)((object[])lparsed[checked(command_no)])[1])[0].ToString().Split(new char[]
					{
						','
					});
					if (unchecked(fields.Length == 4))
					{
						if (double.TryParse(fields[0].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
						{
							if (unchecked(number >= -90.0 && number <= 90.0))
							{
								// Each field is stored in own_aircraft as soon as it passes,
								// before the next field is checked. An error in a later field
								// therefore leaves the earlier fields already changed, and no
								// OWNREPORT is built.
								MELRITIXCommand.own_aircraft.latitude = number;
								if (double.TryParse(fields[1].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
								{
									if (unchecked(number >= -180.0 && number <= 180.0))
									{
										MELRITIXCommand.own_aircraft.longitude = number;
										if (double.TryParse(fields[2].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
										{
											if (unchecked(number >= -1000.0 && number <= 126700.0))
											{
												MELRITIXCommand.own_aircraft.altitude = number;
												if (double.TryParse(fields[3].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
												{
													// Heading accepts -180 up to 359.999 and is stored
													// as the result of mytools.AdjustTrackTo360Interval,
													// not as typed.
													if (unchecked(number >= -180.0 && number <= 359.999))
													{
														MELRITIXCommand.own_aircraft.heading = MELRITIXCommand.mytools.AdjustTrackTo360Interval(number);
														// Only after all four fields pass is the plain
														// OWNREPORT command built; it carries no values in
														// its text.
														MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNREPORT");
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
					else
					{
						// Any field count other than four, for example "10,20,30", is an Invalid
						// Argument.
						MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[checked(command_no)])[2] + "> Invalid Argument");
					}
				}
				else if (unchecked(((bool)((object[])lparsed[checked(command_no)])[4])))
				{
					// With no single argument and the slot 4 flag set, the report query is built
					// instead of a set command.
					MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("OWNREPORTQUERY");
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
