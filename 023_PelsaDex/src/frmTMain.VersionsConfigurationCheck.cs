/*
 * Turns a raw version report from the unit into stored version strings, decides whether the unit
 * has answered, and checks the reported versions against the expected values in the TTG7000
 * configuration file. UpdateMyVersions is the entry point: it fills myVersions (and, for the
 * longer layout, myFirmwareChipSize), calls AreVersionsAnsweredCorrect, derives TxReleaseNumber
 * from the HW field, sets the title and manual name, and passes the release and chamber mode to
 * the kernel. Only while the main screen is displayed does it call IsCorrectConfiguration. That
 * method uses TxReleaseNumber to pick a VersionNN key for each included section and combines every
 * comparison with &&. The shared state lives in form fields such as myVersions, TxReleaseNumber
 * and numberversionsanswered. So the check always uses the release set in the same call, or the
 * one left from an earlier report when HW did not parse.
 */
using System;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using DorbeVan;
using TPGEMessage;
using TPGEReedSol;
using AlvaLor;
using TPGEUtilities;
using SYTATIX;

namespace PelsaDex
{
    public partial class frmTMain : Form
	{
    	/// <summary>
    	/// Returns true only when every section marked for inclusion in the TTG7000 configuration
    	/// file reports exactly the version configured for the current TxReleaseNumber. It starts
    	/// from true, so if no section is included the check passes.
    	/// </summary>
    	private bool IsCorrectConfiguration()
		{
			// In this method result can only go from true to false: every check is result = result
			// && (...), and no step sets it back to true. Because && short-circuits, once result
			// is false the later version comparisons are not evaluated and their VersionNN values
			// are not read. Each section's Include value is still read, because the if conditions
			// are evaluated on their own. Each Include lookup calls ToUpper directly on the
			// returned string, so every section name used here needs an Include value that comes
			// back as a non-null string.
			bool result = true;

			// The Include value is upper-cased and tested with Contains, so "yes", "Yes" or any
			// text containing "YES" turns this check on.
			if (GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Include").ToUpper().Contains("YES"))
			{
				// For the DSP and I/O sections, releases 0 to 19 use Version01, 20 and 21 use
				// Version03, 50 to 55 use Version02, and 80 and 85 use Version04. Any other
				// release falls back to Version01.
				switch (TxReleaseNumber)
				{
					case 0:
						// Comparison is an exact string match against the "major.minor" text built
						// from the report.
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 1:
						// Cases 0 to 19 in this section read the same key, Version01, as the
						// default branch. A release from 0 to 19 is therefore checked exactly like
						// an unlisted release such as 30 or 60.
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 2:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 3:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 4:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 5:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 6:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 7:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 8:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 9:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 10:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 11:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 12:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 13:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 14:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 15:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 16:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 17:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 18:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 19:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;

					case 20:
						// Worked case for release 20: if the unit sent bytes '2' and '4' for the
						// receiver DSP, myVersions.RxDSP is "2.4", and the check passes only when
						// Version03 under ReceiverDSP holds exactly "2.4". A stored value of "
						// 2.4" or "2.40" is a different string under ==, so result becomes false.
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version03"));
						break;

					case 21:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version03"));
						break;

					case 50:
						// Releases 50 to 55 form one group that reads Version02, while 20 and 21
						// read Version03. The key numbers in this section do not rise with the
						// release number, so they have to be matched by the cases and not by their
						// order.
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version02"));
						break;

					case 51:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version02"));
						break;

					case 52:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version02"));
						break;

					case 53:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version02"));
						break;

					case 54:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version02"));
						break;

					case 55:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version02"));
						break;
						
					case 80:
						// Releases 80 and 85 are listed one by one. A release from 81 to 84
						// matches no case, falls to the default branch and is compared with
						// Version01, not Version04.
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version04"));
						break;

					case 85:
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version04"));
						break;

					default:
						// The default catches every release not listed, such as 22 to 49, 56 to
						// 79, 81 to 84 and 86 upward. So when ReceiverDSP is included, RxDSP is
						// always compared with some key, which is not true of the module and
						// switch sections.
						result = result && (myVersions.RxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverDSP", "Version01"));
						break;
				}
			}

			// The transmitter DSP section uses the receiver DSP section's release-to-key mapping,
			// default branch included. It compares myVersions.TxDSP, which is built from report
			// bytes 22 and 23.
			if (GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Include").ToUpper().Contains("YES"))
			{
				switch (TxReleaseNumber)
				{
					case 0:
						// If an earlier section has already set result to false, && skips this
						// comparison. The Version01 key is then not read and result stays false.
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 1:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 2:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 3:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 4:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 5:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 6:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 7:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 8:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 9:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 10:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 11:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 12:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 13:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 14:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 15:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 16:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 17:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 18:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 19:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;

					case 20:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version03"));
						break;

					case 21:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version03"));
						break;

					case 50:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version02"));
						break;
					
					case 51:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version02"));
						break;

					case 52:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version02"));
						break;

					case 53:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version02"));
						break;

					case 54:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version02"));
						break;

					case 55:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version02"));
						break;

					case 80:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version04"));
						break;

					case 85:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version04"));
						break;

					default:
						result = result && (myVersions.TxDSP == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterDSP", "Version01"));
						break;
				}
			}

			// The I/O receiver section compares myVersions.RxFPGA, built from report bytes 16 and
			// 17. It uses the DSP sections' mapping, including the Version01 default for unlisted
			// releases.
			if (GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Include").ToUpper().Contains("YES"))
			{
				switch (TxReleaseNumber)
				{
					case 0:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 1:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 2:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 3:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 4:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 5:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 6:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 7:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 8:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 9:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 10:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 11:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 12:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 13:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 14:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 15:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 16:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 17:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 18:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 19:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;

					case 20:
						// Releases 20 and 21 share Version03 in the DSP and I/O sections. The
						// receiver module sections below map the same two releases to Version04,
						// so one release can need different key numbers in different sections.
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version03"));
						break;

					case 21:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version03"));
						break;

					case 50:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version02"));
						break;
					
					case 51:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version02"));
						break;

					case 52:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version02"));
						break;

					case 53:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version02"));
						break;

					case 54:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version02"));
						break;

					case 55:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version02"));
						break;

					case 80:
                        // Both 80 and 85 read Version04 here, so a single configured value has to
                        // match the unit's RxFPGA for either release.
                        result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version04"));
						break;

					case 85:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version04"));
						break;

					default:
						result = result && (myVersions.RxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOReceiver", "Version01"));
						break;
				}
			}

			// The I/O transmitter section compares myVersions.TxFPGA, built from report bytes 18
			// and 19. It keeps the same mapping and default branch as the three sections above it.
			if (GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Include").ToUpper().Contains("YES"))
			{
				switch (TxReleaseNumber)
				{
					case 0:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 1:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 2:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 3:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 4:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 5:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 6:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 7:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 8:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 9:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 10:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 11:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 12:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 13:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 14:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 15:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 16:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 17:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 18:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 19:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;

					case 20:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version03"));
						break;

					case 21:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version03"));
						break;

					case 50:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version02"));
						break;
					
					case 51:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version02"));
						break;

					case 52:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version02"));
						break;

					case 53:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version02"));
						break;

					case 54:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version02"));
						break;

					case 55:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version02"));
						break;


					case 80:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version04"));
						break;

					case 85:
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version04"));
						break;

					default:
						// As in the other three sections that have a default branch, a release
						// outside the listed cases is compared with Version01 and is never
						// skipped.
						result = result && (myVersions.TxFPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "IOTransmitter", "Version01"));
						break;
				}
			}

			// The receiver module 1 section compares myVersions.RxMod1FPGA, built from report
			// bytes 0 and 1. From here on no section has a default branch, so whether a section is
			// compared at all depends on TxReleaseNumber being one of its listed cases.
			if (GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Include").ToUpper().Contains("YES"))
			{
				// The module and switch sections have no default branch, so a release not listed
				// here (for example 10 to 19) leaves result unchanged and the section is not
				// checked.
				switch (TxReleaseNumber)
				{
					// For receiver module 1, releases 0 and 1 use Version01, 2 to 9 use Version02,
					// 20 and 21 use Version04, 50 to 55 use Version03, and 80 and 85 use
					// Version05.
					case 0:
						// Releases 0 and 1 read Version01 and releases 2 to 9 read Version02.
						// Moving a unit from release 1 to release 2 therefore changes which
						// configured value its RxMod1FPGA must match.
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version01"));
						break;

					case 1:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version01"));
						break;

					case 2:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version02"));
						break;

					case 3:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version02"));
						break;

					case 4:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version02"));
						break;

					case 5:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version02"));
						break;

					case 6:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version02"));
						break;

					case 7:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version02"));
						break;

					case 8:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version02"));
						break;

					case 9:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version02"));
						break;

					case 20:
						// Version04 goes with releases 20 and 21, while Version03 goes with 50 to
						// 55. As in the DSP sections, the key number does not follow release
						// order.
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version04"));
						break;

					case 21:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version04"));
						break;

					case 50:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version03"));
						break;
					
					case 51:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version03"));
						break;

					case 52:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version03"));
						break;

					case 53:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version03"));
						break;

					case 54:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version03"));
						break;

					case 55:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version03"));
						break;
					
					case 80:
						// Version05 is read for both 80 and 85. For 81 to 84 no case matches, so
						// RxMod1FPGA is not compared for those releases.
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version05"));
						break;

					case 85:
						result = result && (myVersions.RxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule1", "Version05"));
						break;
				}
			}

			// The receiver module 2 section compares myVersions.RxMod2FPGA, which is built from
			// report bytes 2 and 3.
			if (GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Include").ToUpper().Contains("YES"))
			{
				// Receiver module 2 uses the same release-to-key mapping as receiver module 1.
				switch (TxReleaseNumber)
				{
					case 0:
						// For release 0 with RxMod2FPGA "1.0", the check passes only if Version01
						// under ReceiverModule2 holds exactly "1.0". A value from a different key
						// of this section is never consulted for this release.
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version01"));
						break;

					case 1:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version01"));
						break;

					case 2:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version02"));
						break;

					case 3:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version02"));
						break;

					case 4:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version02"));
						break;

					case 5:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version02"));
						break;

					case 6:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version02"));
						break;

					case 7:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version02"));
						break;

					case 8:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version02"));
						break;

					case 9:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version02"));
						break;

					case 20:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version04"));
						break;

					case 21:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version04"));
						break;

					case 50:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version03"));
						break;
					 
					case 51:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version03"));
						break;

					case 52:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version03"));
						break;

					case 53:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version03"));
						break;

					case 54:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version03"));
						break;

					case 55:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version03"));
						break;
					
					case 80:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version05"));
						break;

					case 85:
						result = result && (myVersions.RxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "ReceiverModule2", "Version05"));
						break;
				}
			}

			// The transmitter module 1 section compares myVersions.TxMod1FPGA, which is built from
			// report bytes 4 and 5.
			if (GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Include").ToUpper().Contains("YES"))
			{
				// For transmitter module 1, releases 0 to 7 and 9 use Version01 and release 8
				// alone uses Version02. Releases 20 and 21 use different keys (Version05 and
				// Version06), as do 55 (Version04) and 80 and 85 (Version07 and Version08).
				// Releases 50 to 54 use Version03.
				switch (TxReleaseNumber)
				{
					case 0:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version01"));
						break;

					case 1:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version01"));
						break;

					case 2:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version01"));
						break;

					case 3:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version01"));
						break;

					case 4:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version01"));
						break;

					case 5:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version01"));
						break;

					case 6:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version01"));
						break;

					case 7:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version01"));
						break;

					case 8:
						// Release 8 is the only release from 0 to 9 that reads Version02 here.
						// Releases 7 and 9 both read Version01, so a value set for release 8 does
						// not cover its neighbours.
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version02"));
						break;

					case 9:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version01"));
						break;

					case 20:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version05"));
						break;

					case 21:
						// Releases 20 and 21 read separate keys in the transmitter module
						// sections, so each needs its own configured value. For release 21 with
						// TxMod1FPGA "1.2", Version06 must hold exactly "1.2", and whatever
						// Version05 holds has no effect.
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version06"));
						break;

					case 50:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version03"));
						break;
					
					case 51:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version03"));
						break;

					case 52:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version03"));
						break;

					case 53:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version03"));
						break;

					case 54:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version03"));
						break;

					case 55:
						// Release 55 reads Version04 while 50 to 54 read Version03. In the
						// transmitter module sections 55 is split from the group it shares
						// everywhere else.
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version04"));
						break;

					case 80:
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version07"));
						break;

					case 85:
						// Releases 80 and 85 read Version07 and Version08 respectively, unlike the
						// other sections, where the two share one key.
						result = result && (myVersions.TxMod1FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule1", "Version08"));
						break;
				}
			}

			// The transmitter module 2 section compares myVersions.TxMod2FPGA, which is built from
			// report bytes 6 and 7.
			if (GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Include").ToUpper().Contains("YES"))
			{
				// The keys for transmitter module 2 follow the same per-release pattern as
				// transmitter module 1.
				switch (TxReleaseNumber)
				{
					case 0:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version01"));
						break;

					case 1:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version01"));
						break;

					case 2:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version01"));
						break;

					case 3:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version01"));
						break;

					case 4:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version01"));
						break;

					case 5:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version01"));
						break;

					case 6:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version01"));
						break;

					case 7:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version01"));
						break;

					case 8:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version02"));
						break;

					case 9:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version01"));
						break;

					case 20:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version05"));
						break;

					case 21:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version06"));
						break;

					case 50:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version03"));
						break;
					
					case 51:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version03"));
						break;

					case 52:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version03"));
						break;

					case 53:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version03"));
						break;

					case 54:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version03"));
						break;

					case 55:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version04"));
						break;

					case 80:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version07"));
						break;

					case 85:
						result = result && (myVersions.TxMod2FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule2", "Version08"));
						break;
				}
			}

			// The transmitter module 3 section compares myVersions.TxMod3FPGA, which is built from
			// report bytes 8 and 9.
			if (GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Include").ToUpper().Contains("YES"))
			{
				// The keys for transmitter module 3 follow the same per-release pattern as
				// transmitter module 1.
				switch (TxReleaseNumber)
				{
					case 0:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version01"));
						break;

					case 1:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version01"));
						break;

					case 2:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version01"));
						break;

					case 3:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version01"));
						break;

					case 4:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version01"));
						break;

					case 5:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version01"));
						break;

					case 6:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version01"));
						break;

					case 7:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version01"));
						break;

					case 8:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version02"));
						break;

					case 9:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version01"));
						break;

					case 20:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version05"));
						break;

					case 21:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version06"));
						break;

					case 50:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version03"));
						break;
					
					case 51:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version03"));
						break;

					case 52:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version03"));
						break;

					case 53:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version03"));
						break;

					case 54:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version03"));
						break;

					case 55:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version04"));
						break;
					
					case 80:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version07"));
						break;

					case 85:
						result = result && (myVersions.TxMod3FPGA == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "TransmitterModule3", "Version08"));
						break;
				}
			}

			// The antenna switch section compares myVersions.Switch, which is built from report
			// bytes 10 and 11. Like the module sections, it has no default branch.
			if (GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Include").ToUpper().Contains("YES"))
			{
				// For the antenna switch, releases 0 and 1 use Version01, 2 to 6 use Version02, 7
				// to 9 use Version03, 20 and 21 use Version05, 50 to 55 use Version04, and 80 and
				// 85 use Version06.
				switch (TxReleaseNumber)
				{
					case 0:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version01"));
						break;

					case 1:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version01"));
						break;

					case 2:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version02"));
						break;

					case 3:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version02"));
						break;

					case 4:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version02"));
						break;

					case 5:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version02"));
						break;

					case 6:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version02"));
						break;

					case 7:
						// Release 7 starts the group 7 to 9 that reads Version03, while release 6
						// still reads Version02. The boundary falls in a different place from the
						// receiver module sections, where 2 to 9 share one key.
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version03"));
						break;

					case 8:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version03"));
						break;

					case 9:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version03"));
						break;

					case 20:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version05"));
						break;

					case 21:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version05"));
						break;

					case 50:
						// Releases 50 to 55 read Version04 and releases 20 and 21 read Version05,
						// so in this section too the key numbers do not follow release order.
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version04"));
						break;
					
					case 51:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version04"));
						break;

					case 52:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version04"));
						break;

					case 53:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version04"));
						break;

					case 54:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version04"));
						break;

					case 55:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version04"));
						break;

					case 80:
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version06"));
						break;

					case 85:
						// This is the last check, so the value of result after it is what the
						// method returns. For a release such as 30, only the four sections with a
						// default branch can have changed it.
						result = result && (myVersions.Switch == GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "AntennaSwitch", "Version06"));
						break;
				}
			}


			// A single mismatch in any included section makes the result false, because every step
			// combines with &&.
			return result;
		}

		/// <summary>
		/// Reports whether the unit has answered every version field. A '?' in any field counts as
		/// not answered.
		/// </summary>
		private bool AreVersionsAnsweredCorrect()
        {
			// A '?' marks a version field the unit did not fill in. Chamber and Spare are left out
			// of this test, so a '?' there never blocks acceptance.
			bool incorrect = myVersions.RxMod1FPGA.Contains("?") || myVersions.RxMod2FPGA.Contains("?") ||
				             myVersions.TxMod1FPGA.Contains("?") || myVersions.TxMod2FPGA.Contains("?") || myVersions.TxMod3FPGA.Contains("?") ||
				             myVersions.Switch.Contains("?") ||
				             myVersions.RxFPGA.Contains("?") || myVersions.TxFPGA.Contains("?") ||
				             myVersions.RxDSP.Contains("?") || myVersions.TxDSP.Contains("?");
            // The counter is raised before the test, so the call that lifts it to 5 already
            // returns true. It is also raised for complete reports, so earlier reports with no '?'
            // count toward the five. Every field tested above was rebuilt by UpdateMyVersions
            // through string concatenation just before this call, so none of them is null when
            // reached from there.
            numberversionsanswered++;
            // The counter goes up on every report and is not reset here, so from the fifth report
            // on the versions are accepted even if some still contain '?'. This stops the wait for
            // an answer from looping forever.
            return !incorrect  || numberversionsanswered >= 5;
        }

        /// <summary>
        /// Parses a version report from the unit. Both layouts read bytes 0 to 27 at least, so a
        /// shorter buffer throws. The order of the steps matters: release, title and kernel state
        /// are all derived from the parsed fields.
        /// </summary>
        private void UpdateMyVersions(byte[] data)
        {
			// The longer report also carries chip sizes, and there DSPTransitions moves from
			// offset 26 to offset 46.
			if(data.Length > 28)
			{
				// Each version is two single ASCII bytes joined by a dot. For example, bytes '3'
				// and '7' give "3.7". This is the form the configuration values are compared
				// against.
				myVersions.RxMod1FPGA = Encoding.ASCII.GetString(data, 0, 1) + "." + Encoding.ASCII.GetString(data, 1, 1);
				// This branch reads up to data[47], so it needs at least 48 bytes. A buffer of 29
				// to 47 bytes passes the length test but throws IndexOutOfRangeException at the
				// first index past its end. Encoding.ASCII decodes any byte above 0x7F as '?', so
				// such a byte makes its field look unanswered to AreVersionsAnsweredCorrect.
				myVersions.RxMod2FPGA = Encoding.ASCII.GetString(data, 2, 1) + "." + Encoding.ASCII.GetString(data, 3, 1);
				myVersions.TxMod1FPGA = Encoding.ASCII.GetString(data, 4, 1) + "." + Encoding.ASCII.GetString(data, 5, 1);
				myVersions.TxMod2FPGA = Encoding.ASCII.GetString(data, 6, 1) + "." + Encoding.ASCII.GetString(data, 7, 1);
				myVersions.TxMod3FPGA = Encoding.ASCII.GetString(data, 8, 1) + "." + Encoding.ASCII.GetString(data, 9, 1);
				myVersions.Switch = Encoding.ASCII.GetString(data, 10, 1) + "." + Encoding.ASCII.GetString(data, 11, 1);
				// Chamber is parsed like the other fields but is left out of the answered test. In
				// this method its only effect is choosing TTG7000Mode further down.
				myVersions.Chamber = Encoding.ASCII.GetString(data, 12, 1) + "." + Encoding.ASCII.GetString(data, 13, 1);
				myVersions.Spare = Encoding.ASCII.GetString(data, 14, 1) + "." + Encoding.ASCII.GetString(data, 15, 1);
				// RxFPGA and TxFPGA are the values IsCorrectConfiguration compares with the
				// IOReceiver and IOTransmitter sections.
				myVersions.RxFPGA = Encoding.ASCII.GetString(data, 16, 1) + "." + Encoding.ASCII.GetString(data, 17, 1);
				myVersions.TxFPGA = Encoding.ASCII.GetString(data, 18, 1) + "." + Encoding.ASCII.GetString(data, 19, 1);
				// RxDSP and TxDSP are the values compared with the ReceiverDSP and TransmitterDSP
				// sections, whose default branch means they are checked for every release when
				// included.
				myVersions.RxDSP = Encoding.ASCII.GetString(data, 20, 1) + "." + Encoding.ASCII.GetString(data, 21, 1);
				myVersions.TxDSP = Encoding.ASCII.GetString(data, 22, 1) + "." + Encoding.ASCII.GetString(data, 23, 1);
				// HW has no dot. For example, bytes '2' and '1' give "21", which is later parsed
				// as release 21.
				myVersions.HW = Encoding.ASCII.GetString(data, 24, 1) + Encoding.ASCII.GetString(data, 25, 1);
				// Each pair is read big-endian: 0x01, 0x20 gives (1 << 8) | 0x20 = 288. The cast
				// to byte then keeps only the low eight bits, 32.
				myFirmwareChipSize.RxIO = (byte)((data[26] << 8)|data[27]);
				// Every chip-size pair is packed the same way, so XMTIO ends up equal to data[29],
				// Chamber to data[31], and so on. Each stored size is the second byte of its pair,
				// from 0 to 255.
				myFirmwareChipSize.XMTIO = (byte)((data[28] << 8) | data[29]);
				myFirmwareChipSize.Chamber = (byte)((data[30] << 8) | data[31]);
				myFirmwareChipSize.RX1 = (byte)((data[32] << 8) | data[33]);
				myFirmwareChipSize.RX2 = (byte)((data[34] << 8) | data[35]);
				myFirmwareChipSize.TXB1 = (byte)((data[36] << 8) | data[37]);
				myFirmwareChipSize.TXB2 = (byte)((data[38] << 8) | data[39]);
				myFirmwareChipSize.TXB3 = (byte)((data[40] << 8) | data[41]);
				myFirmwareChipSize.Spare = (byte)((data[42] << 8) | data[43]);
				myFirmwareChipSize.AntennaSim = (byte)((data[44] << 8) | data[45]);
				// DSPTransitions keeps the full 16 bits. For example, 0x00, 0x05 gives 5.
				myVersions.DSPTransitions = (short)((data[46] << 8) | data[47]);

			}
			else
			{
				// The short layout repeats the first 26 bytes of the long one and then places
				// DSPTransitions at bytes 26 and 27. This branch takes any length up to 28 and
				// reads index 27, so only a 28-byte buffer gets through. A shorter one throws at
				// its first missing index, before any state beyond the fields already written is
				// changed.
				myVersions.RxMod1FPGA = Encoding.ASCII.GetString(data, 0, 1) + "." + Encoding.ASCII.GetString(data, 1, 1);
				myVersions.RxMod2FPGA = Encoding.ASCII.GetString(data, 2, 1) + "." + Encoding.ASCII.GetString(data, 3, 1);
				myVersions.TxMod1FPGA = Encoding.ASCII.GetString(data, 4, 1) + "." + Encoding.ASCII.GetString(data, 5, 1);
				myVersions.TxMod2FPGA = Encoding.ASCII.GetString(data, 6, 1) + "." + Encoding.ASCII.GetString(data, 7, 1);
				myVersions.TxMod3FPGA = Encoding.ASCII.GetString(data, 8, 1) + "." + Encoding.ASCII.GetString(data, 9, 1);
				myVersions.Switch = Encoding.ASCII.GetString(data, 10, 1) + "." + Encoding.ASCII.GetString(data, 11, 1);
				myVersions.Chamber = Encoding.ASCII.GetString(data, 12, 1) + "." + Encoding.ASCII.GetString(data, 13, 1);
				myVersions.Spare = Encoding.ASCII.GetString(data, 14, 1) + "." + Encoding.ASCII.GetString(data, 15, 1);
				myVersions.RxFPGA = Encoding.ASCII.GetString(data, 16, 1) + "." + Encoding.ASCII.GetString(data, 17, 1);
				myVersions.TxFPGA = Encoding.ASCII.GetString(data, 18, 1) + "." + Encoding.ASCII.GetString(data, 19, 1);
				myVersions.RxDSP = Encoding.ASCII.GetString(data, 20, 1) + "." + Encoding.ASCII.GetString(data, 21, 1);
				myVersions.TxDSP = Encoding.ASCII.GetString(data, 22, 1) + "." + Encoding.ASCII.GetString(data, 23, 1);
				// HW is parsed the same way in both layouts, so the release logic below does not
				// depend on which branch ran.
				myVersions.HW = Encoding.ASCII.GetString(data, 24, 1) + Encoding.ASCII.GetString(data, 25, 1);
				// The (short) cast keeps all 16 bits but reads them as signed. Bytes 0x80, 0x00
				// give 32768, which is stored as -32768, and 0xFF, 0xFF give -1.
				myVersions.DSPTransitions = (short)((data[26] << 8) | data[27]);
				// The short report has no chip sizes, so this flag is raised and
				// myFirmwareChipSize keeps its earlier values.
				FirmwareChipSizeNotGotItDuringInstallation = true;
			}

			// This must run after every field is parsed, because it looks for '?' in the freshly
			// stored strings.
			VersionsAnswered = AreVersionsAnsweredCorrect();

            // TryParse always assigns version, to 0 on failure. That 0 is never used, because the
            // assignment to TxReleaseNumber sits inside the success branch.
            short version = 0;
            // If HW is not a number (for example "??"), TxReleaseNumber keeps its previous value
            // and the product-key includes are not refreshed.
            bool result = short.TryParse(myVersions.HW, out version);
            
            // short.TryParse uses the current culture's integer rules, which accept a leading sign
            // and surrounding spaces. HW of " 7" parses to 7, and "-3" parses to -3, which the
            // byte cast below turns into 253 in the default unchecked context. Since HW has two
            // characters, the parsed value lies between -9 and 99.
            if (result == true)
            {
                // The value is cast to byte, so only values from 0 to 255 keep their meaning.
                TxReleaseNumber = (byte)version;

                // This runs after TxReleaseNumber is updated, so the includes follow the newly
                // reported release.
                TTG_PKeyIncludes();
            }
            
            // The title depends on the release number just set, and for the 7000 family also on
            // the product key, so this must come after the release update.
            AppTitle = mytools.Is7000(TxReleaseNumber) ? (mytools.IsMadeInZALLENIX(TTG7000ProductKey) ? "TTG-7000 TCAS\\XPDR RF Generator" : "RGS-2000NG TCAS Test Set") : "TTG-5000 RF Test Set";
            // The manual name depends only on mytools.Is7000. Both titles chosen above for the
            // 7000 family share one manual file, and every other release gets the other file.
            UserManualName = mytools.Is7000(TxReleaseNumber) ? "TTG-7000 User Manual.pdf" : "TTG-5000 User Manual.pdf";
            // The kernel is told the hardware release before the chamber mode is sent.
            FromUIToKernel.SystemStatus_SetHardwareRelease(TxReleaseNumber);


            // A '?' in the chamber version selects mode 0; any answered value selects mode 1.
            TTG7000Mode = myVersions.Chamber.Contains("?") ? (byte)0 : (byte)1;
            // SetHardwareRelease and SetChamberMode are sent in this order on every report,
            // whatever screen is shown. When HW did not parse, the release sent is the one left
            // from an earlier report.
            FromUIToKernel.SetChamberMode(TTG7000Mode);

            // Versions are refreshed and checked against the configuration only while the main
            // screen is the one shown. On other screens no configuration error is raised.
            if (mainScreen != null &&
                panelDisplay.Controls.Count > 0 &&
                panelDisplay.Controls.Contains(mainScreen))
            {
                // The configuration check on the next line reads the myVersions fields and the
                // TxReleaseNumber set earlier in this call. If HW did not parse, it maps the new
                // versions with the release left from an earlier report.
                RefreshVersions();
                // The error flag is the inverse of the configuration check, so a matching
                // configuration clears the message.
                ShowError(PriorityLevel.Normal, !IsCorrectConfiguration(), "Invalid Configuration.");

                // WakeUpTTGDefaultProcessor is called only from this branch and after the error
                // state is set, so it runs whether or not the configuration matched.
                WakeUpTTGDefaultProcessor();
            }

            // The software-update screen gets its own grid refresh, independent of the main screen
            // branch above.
            if (panelDisplay.Controls.Count > 0 &&
                panelDisplay.Controls.Contains(tpgeswprogScreen))
            {
                // The two screen tests are independent. A report that arrives while the
                // software-update screen is shown refreshes its grid but skips
                // IsCorrectConfiguration and leaves the error message as it was. The row edit
                // below comes after the grid refresh and needs currentDataSet to hold a first
                // table with a first row and at least four columns, because index 3 is the fourth
                // column.
                PutVersionsDataGridSotfwareUpdate();

                // This rewrites column 3 of the first row of the first table in the update grid's
                // data set, which that grid is expected to have.
                currentDataSet.Tables[0].Rows[0][3] = "Refresh Versions";
            }
        }
	}
}
