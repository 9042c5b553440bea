/*
 * Switches the Mode S address display between hexadecimal and octal, saves the choice, and pushes
 * it to whichever screen the current menu shows. It also handles Alt-key shortcuts for service
 * dialogs, restores system settings when the form closes, launches the hot-plug control panel and
 * Explorer, and writes edited soft keys back into the per-menu source lists. Most branches key off
 * the display name in collectionMenus[currentMenu]. The soft-key helpers read and write the
 * ArrayList in collectionSoftkeyByMenu[currentMenu]. The shared MSAddressHexFormat flag is true
 * for hexadecimal and false for octal.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;
using GarneVik;
using DorbeVan;
using SoltaVel;
using TPGEUtilities;
using AlvaLor;

namespace PelsaDex
{
	/// <summary>
	/// Summary description for frmTMain.
	/// </summary>
	public partial class frmTMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Two paths. When the System Menu is shown with its screen loaded, only the screen's combo
		/// box is set here, and the flag is not flipped by this method. Otherwise the flag is
		/// inverted, saved to the settings file and the database, and every loaded view tied to the
		/// current menu is told about it. Each menu name below appears in exactly one if block, so
		/// at most one menu block runs on any call.
		/// </summary>
		private void ChangeMSAddressFormat()
		{
            // Signals a possibly long redraw; the default cursor is restored at the end of the
            // method, after every branch.
            Cursor = Cursors.WaitCursor;
            // Menu names are matched by exact string comparison (CompareTo == 0). If the System
            // Menu is current but tpgesystemScreen is null, control falls to the else branch and
            // the flag is flipped there.
            if (collectionMenus[currentMenu].ToString().CompareTo("System Menu") == 0 && tpgesystemScreen != null)
            {
                // Index 1 stands for hexadecimal and 0 for octal, so the combo box shows the
                // current flag value rather than the toggled one.
                tpgesystemScreen.cboMSAddressFormat.SelectedIndex = (MSAddressHexFormat == true) ? 1 : 0;
            }
            else
            {
                // Example: a flag of true (hexadecimal) becomes false, so octal is saved and shown
                // everywhere below.
                MSAddressHexFormat = !MSAddressHexFormat;
                // Stored as the bool text "True" or "False", under the section MSAddressFormat and
                // the key Hexadecimal.
                GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "MSAddressFormat", "Hexadecimal", MSAddressHexFormat.ToString());
                SetMSAddressHexFormatDB();
                // The traffic display is updated whatever menu is current, as long as both it and
                // its trafficDisplay exist.
                if ((tcasdisplayScreen != null)
                    && (tcasdisplayScreen.trafficDisplay != null))
                {
                    tcasdisplayScreen.trafficDisplay.MSAddressFormat = (MSAddressHexFormat) ? eMSAddressFormat.Hexadecimal : eMSAddressFormat.Octal;
                }
                // Own-aircraft and receiving-station menus: the position screen switches its own
                // format, then the paged soft keys are refreshed so any address shown on them is
                // redrawn.
                if ((collectionMenus[currentMenu].ToString().CompareTo("Own Aircraft Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Multi-Receiver Own Aircraft Menu")==0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Receiving Station Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("UAT Receiving Station Menu") == 0)
                    )
                {
                    if (tcasOwnAirPosScreen != null)
                    {
                        tcasOwnAirPosScreen.SetMSAddressFormatMode(MSAddressHexFormat);
                        this.RefreshSplitCollectionButtonOptionsInPages(true);
                    }
                }
                // Scope menus only reformat the numAA numeric control; no soft keys are refreshed
                // here.
                if ((collectionMenus[currentMenu].ToString().CompareTo("Scope Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Multi-Receiver Scope Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Transponder Scope Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("DME Scope Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("PELRIZA Scope Menu") == 0)
                    )
                {
                    if (tpgeMeasScope != null)
                        tpgeMeasScope.numAA.FormatMode = (MSAddressHexFormat) ? (NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(6, true)) : new OctalFormatMode();
                }
                // Same numAA formatter as the scope menus. Soft keys are refreshed only when a
                // "Mode S Address" key is on the current page.
                if (collectionMenus[currentMenu].ToString().CompareTo("Trigger Menu") == 0)
                {
                    if (tpgeMeasScope != null)
                    {
                        tpgeMeasScope.numAA.FormatMode = (MSAddressHexFormat) ? (NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(6, true)) : new OctalFormatMode();
                        // pos must be assigned before it is passed by ref; the found position is
                        // not used afterwards.
                        int pos = -1;
                        if (this.IsSoftKeyInPage(currentPage, "Mode S Address", ref pos))
                        {
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                        }
                    }
                }
                // Both DO-260 menus update the generator screen. Only the Mode S Definition menu
                // also refreshes the soft-key pages.
                if ((collectionMenus[currentMenu].ToString().CompareTo("RTCA/DO-260 Gen Definition Menu") == 0)||(collectionMenus[currentMenu].ToString().CompareTo("RTCA/DO-260 Mode S Definition") == 0))
                {
                    if (tpgeTxDO260Gens != null)
                    {
                        tpgeTxDO260Gens.SetMSAddressFormatMode(MSAddressHexFormat);
                        if (collectionMenus[currentMenu].ToString().CompareTo("RTCA/DO-260 Mode S Definition") == 0)
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                    }
                }
                // Receiver-related menus rebuild the receiver table, provided the receiver screen
                // exists, so its address column is redrawn in the new base.
                if ((collectionMenus[currentMenu].ToString().CompareTo("Receiver Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Multi-Receiver Receiver Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Capture Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Rcvr Display Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Data Logging Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Filtered Masked Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Predefined Masks Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Customize Mode S Mask Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Highlight Masked") == 0)
                    )
                {
                    if (tcasrcvrScreen != null)
                        this.UpdateActualReceiverTable();
                }
                // Target and intruder menus: the intruder screen switches format, and the pages
                // are refreshed only when a "Mode S Address" key is visible.
                if ((collectionMenus[currentMenu].ToString().CompareTo("Intruders Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Targets Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("UATs Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Multi-Receiver 1090 Targets Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Multi-Receiver UAT Targets Menu") == 0)
                    )
                {
                    if (tcasIntruder != null)
                    {
                        tcasIntruder.SetMSAddressFormatMode(MSAddressHexFormat);
                        int pos = -1;
                        if (this.IsSoftKeyInPage(currentPage, "Mode S Address", ref pos))
                        {
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                        }
                    }
                }
                // Detail-field menus regenerate their soft keys from scratch and split them into
                // pages again, rather than refreshing the existing pages.
                if (collectionMenus[currentMenu].ToString().CompareTo("ME Fields Menu") == 0)
                {
                    if (tcasModeSSquitterME != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateMEFieldsDetailSoftkeys());
                        // With no pages the panel is left untouched. Otherwise the first
                        // panelDisplay child's controls are restyled with the active touch-control
                        // setting before the menu soft keys are redrawn.
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // Same rebuild-and-redraw pattern as the ME Fields menu, using the squitter frame
                // field keys.
                if (collectionMenus[currentMenu].ToString().CompareTo("Squitter Frame Fields Menu") == 0)
                {
                    if (tpgeMLatMSSquitterDetails != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateMLatMSSquitterFrameFieldsDetailSoftkeys());
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // Same rebuild pattern, using the receive frame field keys.
                if (collectionMenus[currentMenu].ToString().CompareTo("Rx Frame Details Menu") == 0)
                {
                    if (tcasrxfieldsScreen != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateRxFieldsDetailSoftkeys());
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // Same rebuild pattern, using the one-shot data field keys.
                if (collectionMenus[currentMenu].ToString().CompareTo("One-Shot Data Frame Details Menu") == 0)
                {
                    if (tcasOSsFields != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateOSDataFieldsDetailSoftkeys());
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // Same rebuild pattern, using the DO-260 squitter frame field keys.
                if (collectionMenus[currentMenu].ToString().CompareTo("RTCA/DO-260 Squitter Frame Details Menu") == 0)
                {
                    if (tpgeTxDO260FrameDetails != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateTxDO260FieldsDetailSoftkeys());
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // Same rebuild pattern, using the dynamic UAT payload field keys.
                if (collectionMenus[currentMenu].ToString().CompareTo("Dynamic UAT Payload Fields Menu") == 0)
                {
                    if (TPGEMLatDUATADSBFields != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateMLatDUATADSBFrameFieldsDetailSoftkeys());
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // Same rebuild pattern, using the UAT payload field keys.
                if (collectionMenus[currentMenu].ToString().CompareTo("UAT Payload Fields Menu") == 0)
                {
                    if (TPGEMLatUATADSBFields != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateMLatUATADSBFrameFieldsDetailSoftkeys());
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // The video block screen switches format, and the pages are refreshed only if a
                // "Mode S Address" key is on the current page.
                if (collectionMenus[currentMenu].ToString().CompareTo("Video Blocks Definition Menu") == 0)
                {
                    if (tcasSVTVideoBlock != null)
                    {
                        this.tcasSVTVideoBlock.SetMSAddressFormatMode(MSAddressHexFormat);
                        int pos = -1;
                        if (this.IsSoftKeyInPage(currentPage, "Mode S Address", ref pos))
                        {
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                        }
                    }
                }
                // For message entry menus, a refresh is needed only when a key named "Address
                // Originator" or "Transponder Address" is visible. The screen itself is not given
                // the new format here.
                if ((collectionMenus[currentMenu].ToString().CompareTo("Add Message Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Message Details Menu") == 0)
                    || (collectionMenus[currentMenu].ToString().CompareTo("Multi-Rx Add Message Menu") == 0)
                    )
                {
                    if (transmitterScreen != null)
                    {
                        int pos = -1;
                        // The || short-circuits, so the second lookup runs only when the first key
                        // is not on the page.
                        if (this.IsSoftKeyInPage(currentPage, "Address Originator", ref pos) || this.IsSoftKeyInPage(currentPage, "Transponder Address", ref pos))
                        {
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                        }
                    }
                }
                // Same rebuild pattern, using the transmit frame field keys, for both the single
                // and the multi-receiver details menu.
                if (collectionMenus[currentMenu].ToString().CompareTo("Frame Details Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("Multi-Rx Message Details Menu") == 0)
                {
                    if (tcastxfieldsScreen != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateFieldsDetailSoftkeys());
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // 1030 message menus refresh only when a "Transponder Address" key is on the
                // current page.
                if (collectionMenus[currentMenu].ToString().CompareTo("1030 Message Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("1030 Message Details Menu") == 0)
                {
                    if (tpgeMLat1030BlockMsg != null)
                    {
                        int pos = -1;
                        if (this.IsSoftKeyInPage(currentPage, "Transponder Address", ref pos))
                        {
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                        }
                    }
                }
                // Transponder interrogation menus always update tpgeXPDRTx. Of these menus, only
                // the Interrogation Menu can also trigger a page refresh.
                if ((collectionMenus[currentMenu].ToString().CompareTo("Single Interrogation Mode Menu") == 0)
                    ||(collectionMenus[currentMenu].ToString().CompareTo("Pulse Settings Menu") == 0)
                    ||(collectionMenus[currentMenu].ToString().CompareTo("Interrogation Pulse Settings Menu") == 0)
                    ||(collectionMenus[currentMenu].ToString().CompareTo("Interrogation Menu") == 0)
                    ||(collectionMenus[currentMenu].ToString().CompareTo("XPDR Interrogation Frame Details Menu") == 0)
                    )
                {
                    if (tpgeXPDRTx != null)
                    {
                        tpgeXPDRTx.SetMSAddressFormatMode(MSAddressHexFormat);
                        int pos = -1;
                        if (collectionMenus[currentMenu].ToString().CompareTo("Interrogation Menu") == 0 && this.IsSoftKeyInPage(currentPage, "Transponder Address", ref pos))
                        {
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                        }
                    }
                }
                // Interrogation definition: a refresh only, when a "Transponder Address" key is
                // visible.
                if (collectionMenus[currentMenu].ToString().CompareTo("Interrogation Definition Menu") == 0)
                {
                    if (tpgeXPDRDBLInterr != null)
                    {
                        int pos = -1;
                        if (this.IsSoftKeyInPage(currentPage, "Transponder Address", ref pos))
                        {
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                        }
                    }
                }
                // Interrogation table: a refresh only, when a "Transponder Address" key is
                // visible.
                if (collectionMenus[currentMenu].ToString().CompareTo("Interrogation Table Menu") == 0)
                {
                    if (tpgeXPDRSDXITable != null)
                    {
                        int pos = -1;
                        if (this.IsSoftKeyInPage(currentPage, "Transponder Address", ref pos))
                        {
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                        }
                    }
                }
                // Multilateration block transmission: a refresh only, when an "Address Originator"
                // key is visible.
                if (collectionMenus[currentMenu].ToString().CompareTo("Multilateration Block Transmission Menu") == 0)
                {
                    if (tpgeSMLatB != null)
                    {
                        int pos = -1;
                        if (this.IsSoftKeyInPage(currentPage, "Address Originator", ref pos))
                        {
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                        }
                    }
                }
                // Same rebuild pattern, using the multilateration frame field keys.
                if (collectionMenus[currentMenu].ToString().CompareTo("Multilateration Frame Details Menu") == 0)
                {
                    if (tpgeSMLatBFields != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateSMLatBFieldsDetailSoftkeys());
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // Same rebuild pattern, using the DF message frame field keys.
                if (collectionMenus[currentMenu].ToString().CompareTo("DF Message Frame Fields Menu") == 0)
                {
                    if (tpgeMLatOtherMSDetails != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateMLatOtherMSFrameFieldsDetailSoftkeys());
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // The key name searched here is the plain "Address".
                if (collectionMenus[currentMenu].ToString().CompareTo("1090 Individual Message Menu") == 0)
                {
                    if (tpgeMLatOneShotMsg != null)
                    {
                        int pos = -1;
                        if (this.IsSoftKeyInPage(currentPage, "Address", ref pos))
                        {
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                        }
                    }
                }
                // Same rebuild pattern, using the one-shot frame field keys.
                if (collectionMenus[currentMenu].ToString().CompareTo("Message Frame Details Menu") == 0)
                {
                    if (tpgeMLatOneShotFrameDetails != null)
                    {
                        this.collectionSoftkeyByMenuSplittedinPages = this.SplitCollectionButtonOptionsInPages(this.CreateMLatOneShotFrameFieldsDetailSoftkeys());
                        if (this.collectionSoftkeyByMenuSplittedinPages.Count > 0)
                        {
                            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
                            this.RefreshPanelMenuSoftKeys(true);
                        }
                    }
                }
                // The receiver summary collapses all its nodes, so expanded entries are closed
                // when the format changes.
                if (collectionMenus[currentMenu].ToString().CompareTo("Receiver Summary Menu") == 0)
                {
                    if (tpgeXPDRSDXRxInfo != null)
                    {
                        tpgeXPDRSDXRxInfo.CollapsedAllNodes();
                    }
                }
                // The mode menus rewrite the own-aircraft grid row from mytools.OwnModeSAA, cast
                // to uint, so the row is shown again in the new base.
                if (collectionMenus[currentMenu].ToString().CompareTo("Traffic Generator Mode Menu") == 0)
                {
                    if (tcasATGMode != null)
                        this.ABTG_UpdateOwnRow(eTPGEATGModeIntruderGrid.OwnAircraft, (uint)mytools.OwnModeSAA);
                }
                if (collectionMenus[currentMenu].ToString().CompareTo("RTCA 317 Mode Menu") == 0)
                {
                    if (tcasRTCAMode != null)
                        this.RTCA_UpdateOwnRow(eTPGERTCAModeIntruderGrid.OwnAircraft, (uint)mytools.OwnModeSAA);
                }
                if (collectionMenus[currentMenu].ToString().CompareTo("Real Time Simulation Mode Menu") == 0)
                {
                    if (tpgeSimMode != null)
                        this.Simula_UpdateOwnRow(eTPGESIMModeIntruderGrid.OwnAircraft, (uint)mytools.OwnModeSAA);
                }
            }
            // Restores the cursor set at the start of the method.
            Cursor = Cursors.Default;
        }

		/// <summary>
		/// Acts only on Alt combinations; any other key falls through with nothing done. Most
		/// dialogs are skipped when IsDEMO is true. Each dialog gets ATGPassword or AFXPassword,
		/// chosen by mytools.IsMadeInATG on the product key, along with that same bool.
		/// </summary>
		private void frmTMain_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.Alt))
			{
				switch (e.KeyCode)
				{
					// Outside demo mode, a login dialog is shown; if it does not report OK the key
					// is marked handled and the method returns. In demo mode the kernel link is
					// closed first and then the form.
					case Keys.F4:
						if (!IsDEMO)
						{
							// The password and the flag are both picked from the same IsMadeInATG
							// test.
							frmLogin LoginMenu = new frmLogin(AppTitle,(mytools.IsMadeInATG(TTG7000ProductKey)==true)?ATGPassword:AFXPassword,(mytools.IsMadeInATG(TTG7000ProductKey)==true));
							LoginMenu.ShowDialog();
							if (LoginMenu.btnOK.DialogResult != DialogResult.OK)
							{
								e.Handled = true;
								return;
							}
						}
						else 
						{
                            // The kernel channel is closed before the form itself closes.
                            FromUIToKernel.Close();
							this.Close();
							return;
						}
						break;
					// Alt+F5 edits the part and serial numbers. Both dialog boxes are filled with
					// the current values before it is shown.
					case Keys.F5:
						if (!IsDEMO)
						{
							frmPN PNMenu = new frmPN(AppTitle, this, (mytools.IsMadeInATG(TTG7000ProductKey)==true)?ATGPassword:AFXPassword, (mytools.IsMadeInATG(TTG7000ProductKey)==true));
							PNMenu.txtSN.Text = myVersions.SN;
							PNMenu.txtPN.Text = myVersions.PN;
							PNMenu.ShowDialog();
							// On OK both values are kept in myVersions and each is saved under its
							// own section, with the key Value. The version display is redrawn only
							// if the Main Menu is showing.
							if (PNMenu.btnOk.DialogResult == DialogResult.OK)
							{
								myVersions.PN = PNMenu.txtPN.Text;
								GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000PNSNFile, "PN", "Value", myVersions.PN);
								myVersions.SN = PNMenu.txtSN.Text;
								GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000PNSNFile, "SN", "Value", myVersions.SN);
								if (collectionMenus[currentMenu].ToString().CompareTo("Main Menu") == 0)
								{
									RefreshVersions();
								}
							}
							// Runs whatever the dialog result was: pending temperature settings
							// are saved once, and the flag is cleared first. The setpoint is
							// written with one decimal and the three gains with two, so a kp of
							// 1.5 is saved as "1.50" and a setpoint of 40 as "40.0". Formatting
							// follows the current culture's decimal separator.
							if (temp_record_settings == true)
							{
								temp_record_settings = false;
								string valueFormat = temp_setpoint.ToString("0.0");
								GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000TempFile, "TSP", "Value", valueFormat);
								valueFormat = temp_kp.ToString("0.00");
								GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000TempFile, "TKP", "Value", valueFormat);
								valueFormat = temp_ki.ToString("0.00");
								GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000TempFile, "TKI", "Value", valueFormat);
								valueFormat = temp_kd.ToString("0.00");
								GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000TempFile, "TKD", "Value", valueFormat);
							}
						}
						break;
					// Alt+F6 changes the service password. The in-memory copy is set to the plain
					// text, while the settings file gets an encrypted string.
					case Keys.F6:
						if (!IsDEMO)
						{
							frmPassword PasswordMenu = new frmPassword(AppTitle,(mytools.IsMadeInATG(TTG7000ProductKey)==true)?ATGPassword:AFXPassword,(mytools.IsMadeInATG(TTG7000ProductKey)==true));
							PasswordMenu.ShowDialog();
							if (PasswordMenu.btnOk.DialogResult == DialogResult.OK)
							{
								// The ATG branch writes the key "ATG" and the other branch writes
								// the key "ARX", both in the Password section.
								if (mytools.IsMadeInATG(TTG7000ProductKey)==true)
								{
									ATGPassword = PasswordMenu.txtNewPassword.Text;
									GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "Password", "ATG", DataEncryptor.StringCipher.Encrypt(PasswordMenu.txtNewPassword.Text, "ENCRYPTION_PASSPHRASE_PLACEHOLDER"));
								}
								else
								{
									AFXPassword = PasswordMenu.txtNewPassword.Text;
									GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "Password", "ARX", DataEncryptor.StringCipher.Encrypt(PasswordMenu.txtNewPassword.Text, "ENCRYPTION_PASSPHRASE_PLACEHOLDER"));
								}
							}
						}
						break;
					// Alt+F7 edits the reporting settings. The address and port boxes are filled
					// with dash patterns before the dialog opens, and the label is built from
					// those boxes.
					case Keys.F7:
						if (!IsDEMO)
						{
							frmStatus StatusMenu = new frmStatus(AppTitle,(mytools.IsMadeInATG(TTG7000ProductKey)==true)?ATGPassword:AFXPassword,(mytools.IsMadeInATG(TTG7000ProductKey)==true),WCFIPAddress,WCFPort);
							StatusMenu.txtIPAddress.Text = "---.---.---.---";
							StatusMenu.txtPort.Text = "----";
							StatusMenu.chkStatus.Checked = DoUnitReportToSupplier;
							StatusMenu.chkErrors.Checked = DoUnitErrorsToSupplier;
							StatusMenu.lblAddress.Text = "http://" + StatusMenu.txtIPAddress.Text + ":" + StatusMenu.txtPort.Text + "/ServiceData.svc";
							StatusMenu.ShowDialog();
							// On OK the address, port and error-logging choice are saved as
							// entered, with each bool stored as "True" or "False".
							if (StatusMenu.btnOk.DialogResult == DialogResult.OK)
							{
								WCFIPAddress = StatusMenu.txtIPAddress.Text;
								GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "Report", "IPAddress", WCFIPAddress);
								WCFPort = StatusMenu.txtPort.Text;
								GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "Report", "Port", WCFPort);
								DoUnitErrorsToSupplier = StatusMenu.chkErrors.Checked;
								GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "Report", "LogErrors", DoUnitErrorsToSupplier.ToString());
								// A status report is sent right away only when status reporting
								// goes from off to on. Example: false to true sends a report,
								// while true to true or true to false only saves the value.
								if (DoUnitReportToSupplier != StatusMenu.chkStatus.Checked && StatusMenu.chkStatus.Checked == true)
								{
									DoUnitReportToSupplier = StatusMenu.chkStatus.Checked;
									GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "Report", "Status", DoUnitReportToSupplier.ToString());
									ReportUnitStatus();
								}
								else
								{
									DoUnitReportToSupplier = StatusMenu.chkStatus.Checked;
									GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "Report", "Status", DoUnitReportToSupplier.ToString());
								}
							}
						}
						break;
					// Alt+A, Alt+F and Alt+C do not open the service dialogs above. Alt+A and
					// Alt+F also work in demo mode.
					case Keys.A:
						ActiveTouchCtrlsChanged();
						break;
					// Alt+F is the keyboard route into the hexadecimal/octal toggle above.
					case Keys.F:
						ChangeMSAddressFormat();
						break;
					// Alt+C opens the calibration dialog, outside demo mode only. It receives this
					// form and the password chosen by the same product-key test.
					case Keys.C:
						if (!IsDEMO)
						{
							frmFCalib FCalibDialog = new frmFCalib(this, (mytools.IsMadeInATG(TTG7000ProductKey) == true) ? ATGPassword : AFXPassword);
							FCalibDialog.ShowDialog();
						}
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Outside demo mode, the Ctrl+Alt+Del handling and the hidden items are restored on close.
		/// The close is never cancelled here.
		/// </summary>
		private void frmTMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!IsDEMO)
			{
				EnableCtrlAltDel();
				UnHideStuff();
			}
		}

		/// <summary>
		/// Control Panel access is allowed just before the hot-plug applet is started through
		/// RUNDLL32. It is restricted again in procCPanel_Exited when that process's Exited event
		/// is raised.
		/// </summary>
		private void picSafeRemove_Click(object sender, System.EventArgs e)
		{
			WEAllowControlPanel();
			procCPanel.StartInfo.FileName = "RUNDLL32.EXE";
			procCPanel.StartInfo.Arguments = "shell32.dll,Control_RunDLL hotplug.dll";
			procCPanel.Start();
		}

		private void picExplorer_Click(object sender, System.EventArgs e)
		{
			// A new Process is used for each click and is not kept. With EnableRaisingEvents set
			// to false, no exit notice comes back.
			Process proc = new Process();
			proc.EnableRaisingEvents = false;
			proc.StartInfo.FileName = "EXPLORER.EXE";
			// The /e, switch opens Explorer with its folder pane.
			proc.StartInfo.Arguments = @"/e,";
			proc.Start();
		}

		/// <summary>
		/// The counterpart of picSafeRemove_Click: Control Panel access is restricted again once
		/// the started process has exited.
		/// </summary>
		private void procCPanel_Exited(object sender, System.EventArgs e)
		{
			WERestrictControlPanel();
		}

		/// <summary>
		/// Replaces the first soft key in the current menu's source list that matches skey, and
		/// stops there. Normally a match needs both the key name and its control's name to be
		/// equal. In the Waypoints and Behavioral Parameters menus the key name alone is enough,
		/// because &amp;&amp; binds tighter than ||. If nothing matches, the list is left
		/// unchanged.
		/// </summary>
		private void UpdateSourceCollection(SoftKey skey)
		{
			for (int i = 0; i < ((ArrayList)collectionSoftkeyByMenu[currentMenu]).Count; i++)
			{
				SoftKey ssk = (SoftKey)((ArrayList)collectionSoftkeyByMenu[currentMenu])[i];
				if (( ssk.Name == skey.Name && ssk.Control.Name == skey.Control.Name) ||
					((collectionMenus[currentMenu].ToString().CompareTo("Waypoints Menu")==0 )|| ( collectionMenus[currentMenu].ToString().CompareTo("Behavioral Parameters Menu")==0  )) && ssk.Name == skey.Name)
				{
					((ArrayList)collectionSoftkeyByMenu[currentMenu])[i] = skey;
					// Only the first match is replaced, so any later key with the same name keeps
					// its old value.
					break;
				}
			}
		}

		/// <summary>
		/// Resets every soft key in the current menu's source list to its first initial value. Each
		/// key is stored back into the list, so the change holds whether SoftKey is a class or a
		/// struct.
		/// </summary>
		private void UpdateSourceCollection_ReInitValue()
		{
			for (int i = 0; i < ((ArrayList)collectionSoftkeyByMenu[currentMenu]).Count; i++)
			{
				SoftKey skey = (SoftKey)((ArrayList)collectionSoftkeyByMenu[currentMenu])[i];
				// FirstInitialValue is the value that InitialValue is reset to.
				skey.Control.InitialValue = skey.Control.FirstInitialValue;
				((ArrayList)collectionSoftkeyByMenu[currentMenu])[i] = skey;
			}
		}
	}
}
