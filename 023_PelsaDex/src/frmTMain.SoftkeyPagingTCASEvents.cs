/*
 * Lays out softkeys into pages that fit the menu panel, lets menus with no softkeys use another
 * menu's list, seeds one row in each table of a dataset, and builds the touch screens and connects
 * their events to this form's handlers. The paging pass reads `currentDataSet`, `tcasIntruder`,
 * `panelDisplay` and `panelMenu`, and changes the `Visible` flag on the softkeys it is given. Each
 * screen initializer replaces its screen field with a new instance, subscribes named handlers, and
 * in most cases then walks the control tree so touch controls also get generic click or enter
 * handlers. Each call of an initializer or of the walk adds handlers again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using PelsaDex;
using TPGEMessage;
using TPGEReedSol;
using TPGEExportData;
using TPGEUtilities;
using SoltaVel;
using DorbeVan;
using PelsaDex.Properties;
using UATencoding;
using AlvaLor;
using System.Linq;



namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region Methods
        /// <summary>
        /// The <c>SplitCollectionButtonOptionsInPages</c> is used to split the button options in pages
        /// This need to check each button for its size against the height of the menu panel.
        /// </summary>
        /// <param name="collection">an ArrayList with softkey coming from TPGEDictionary</param>
        /// <returns>an Array list</returns>
        private System.Collections.ArrayList SplitCollectionButtonOptionsInPages(System.Collections.ArrayList collection)
        {
            // Running vertical offset on the current page. It starts at 3 and goes back to 3 for
            // each new page. Each placed softkey moves it down by a step that depends on its
            // control type, for example 97 for a 95-pixel control.
            int initialY = 3; // y - initial position for first control in the page
            SoftKey oSoftkey;
            // These three are filled by `SetEnableBinding` through `ref` and are declared once
            // outside the loop. A value set for one softkey therefore stays in them until a later
            // call changes it.
            int oDataSetindextable = -1;
            string oControlVisible = "";
            bool oInvert = false;



            // The list is copied, but the softkeys in it are the same objects. The `Visible`
            // changes below therefore land on the caller's softkeys, while the caller's list
            // itself is not modified.
            ArrayList oSoftKeyCollection = new ArrayList();
            oSoftKeyCollection.AddRange(collection);

            // `oCollecction` collects finished pages and `oPageCollection` is the page being
            // filled. The result is an `ArrayList` of pages, and each page is an `ArrayList` of
            // `SoftKey`.
            ArrayList oCollecction = new ArrayList();
            ArrayList oPageCollection = new ArrayList();
            for (int i = 0; i < oSoftKeyCollection.Count; i++)
            {
                oSoftkey = ((SoftKey)oSoftKeyCollection[i]);


                // Every softkey except those with `CodingID` 104 is first set visible, so a hidden
                // state from an earlier pass does not carry over. A `CodingID` 104 softkey keeps
                // whatever `Visible` value it arrived with, unless the binding below changes it.
                if (oSoftkey.Control.CodingID != 104)
                {
                    oSoftkey.Control.Visible = true;
                }


                // The data binding is applied only when `SVisible` is non-empty and a dataset is
                // loaded. Otherwise the visibility set just above is final.
                if ((oSoftkey.Control.SVisible != null) && (oSoftkey.Control.SVisible.Length > 0) && currentDataSet != null)
                {
                    // Turns the `SVisible` text into a table index, a column name and an invert
                    // flag. These are then used to read the visibility value from the dataset.
                    SetEnableBinding(oSoftkey.Control.SVisible, currentDataSet, ref oDataSetindextable, ref oControlVisible, ref oInvert);

                    // An intruder-specific override that runs before the dataset value is read. It
                    // applies only when an intruder screen object exists and its scenario is
                    // `NAS7_2` or `PelrizaHHRD`.
                    if (oControlVisible.Length > 0 && tcasIntruder != null)
                    {
                        if ((tcasIntruder.scenarioType == eScenarioType.NAS7_2) || (tcasIntruder.scenarioType == eScenarioType.PelrizaHHRD))
                        {
                            // The softkey is hidden when the intruder screen is currently among
                            // `panelDisplay`'s controls and the column name occurs in the text of
                            // its `cboTxID` `Tag`. `Contains` is a substring test, so a column
                            // named `Tx1` matches a tag reading `Tx1,Tx2`.
                            if (panelDisplay.Controls.Count > 0 && panelDisplay.Controls.Contains(tcasIntruder) && tcasIntruder.cboTxID.Tag.ToString().Contains(oControlVisible))
                            {
                                oSoftkey.Control.Visible = false;

                                // The `continue` also skips page placement, so this softkey takes
                                // no room on any page.
                                continue;//Do not test other checks, this control is not visible.
                            }
                        }
                    }


                    // The bound column in row 0 of the resolved table is cast to `bool`. The
                    // invert flag decides whether `true` shows or hides the softkey.
                    if (oInvert)
                    {
                        // With invert set, a `true` in the column hides the softkey and a `false`
                        // shows it.
                        oSoftkey.Control.Visible = !((bool)currentDataSet.Tables[oDataSetindextable].Rows[0][oControlVisible]);
                    }
                    else
                    {
                        oSoftkey.Control.Visible = ((bool)currentDataSet.Tables[oDataSetindextable].Rows[0][oControlVisible]);
                    }


                }

                // Only visible softkeys are placed. A hidden one is left out of every page and
                // does not move the offset.
                if (oSoftkey.Control.Visible)
                {
                    // A softkey with no control name is laid out as a 48-pixel key. It advances
                    // the offset by exactly 48, with no extra gap.
                    if (oSoftkey.Control.Name == null)
                    {
                        // `NewSoftkeysPage` decides from the current offset, the key height and
                        // the panel height whether the key still fits. When it returns true, the
                        // current page is closed even if it holds nothing yet.
                        if (NewSoftkeysPage(initialY, 48, this.panelMenu.Size.Height))
                        {
                            // Closing a page means adding it to the result. A fresh page is then
                            // started with this softkey as its first entry, at offset 3.
                            oCollecction.Add(oPageCollection);
                            oPageCollection = new ArrayList();
                            initialY = 3;

                            oPageCollection.Add(oSoftkey);
                        }
                        else
                        {
                            oPageCollection.Add(oSoftkey);
                        }
                        initialY += 48;
                    }
                    else
                    {
                        // Upper-casing makes the name match case-insensitive. A visible softkey
                        // whose name matches none of these cases is put on no page and leaves the
                        // offset unchanged.
                        switch (oSoftkey.Control.Name.ToUpper())
                        {
                            // Checks room for 95 pixels, then advances 97, which leaves a 2-pixel
                            // gap. Starting from 3, this key moves the offset to 100.
                            case "UCTRLNUMERICEDITMINMAX":
                                {
                                    if (NewSoftkeysPage(initialY, 95, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 97;
                                    break;
                                }
                            // Same 95-pixel check and 97 step as the min/max numeric edit.
                            case "UCTRLNUMERICEDIT":
                                {
                                    if (NewSoftkeysPage(initialY, 95, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 97;
                                    break;
                                }
                            // Same 95/97 sizing as the numeric edit.
                            case "UCTRLOCTALFIELD":
                                {
                                    if (NewSoftkeysPage(initialY, 95, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 97;
                                    break;
                                }
                            // Same 95/97 sizing as the numeric edit.
                            case "UCTRLCHARFIELD":
                                {
                                    if (NewSoftkeysPage(initialY, 95, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 97;
                                    break;
                                }
                            // A taller control: it checks for 155 pixels and advances 157. From an
                            // offset of 3 the next key starts at 160.
                            case "UCTRLICHARFIELD":
                                {
                                    if (NewSoftkeysPage(initialY, 155, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 157;
                                    break;
                                }

                            // Text boxes use the common 95/97 sizing.
                            case "UCTRLTEXTBOX":
                                {
                                    if (NewSoftkeysPage(initialY, 95, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 97;
                                    break;
                                }

                            // Checks for 130 pixels and advances 132.
                            case "UCTRLTEXTBROWSE":
                                {
                                    if (NewSoftkeysPage(initialY, 130, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 132;
                                    break;
                                }
                            // Checks for 115 pixels and advances 117.
                            case "UCTRLFIELD":
                                {
                                    if (NewSoftkeysPage(initialY, 115, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 117;
                                    break;
                                }
                            // Same 155/157 sizing as `UCTRLICHARFIELD`.
                            case "UCTRLIFIELD":
                                {
                                    if (NewSoftkeysPage(initialY, 155, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 157;
                                    break;
                                }
                            // Discrete controls use the common 95/97 sizing.
                            case "UCTRLDISCRETE":
                                {
                                    if (NewSoftkeysPage(initialY, 95, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 97;
                                    break;
                                }
                            // Same 95/97 sizing as `UCTRLDISCRETE`.
                            case "UCTRLHDISCRETE":
                                {
                                    if (NewSoftkeysPage(initialY, 95, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 97;
                                    break;
                                }
                            // Checks for 148 pixels and advances 150.
                            case "UCTRLDISCRETETEXT":
                                {
                                    if (NewSoftkeysPage(initialY, 148, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 150;
                                    break;
                                }
                            // Same 155/157 sizing as `UCTRLIFIELD`.
                            case "UCTRLBROWSE":
                                {
                                    if (NewSoftkeysPage(initialY, 155, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 157;
                                    break;
                                }
                            // Same 155/157 sizing as `UCTRLBROWSE`.
                            case "UCTRLLBROWSE":
                                {
                                    if (NewSoftkeysPage(initialY, 155, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 157;
                                    break;
                                }
                            // The tallest case: it checks for 227 pixels and advances 229. Two of
                            // these in a row move the offset from 3 to 232, then to 461.
                            case "UCTRLDISCRETENUMERIC":
                                {
                                    if (NewSoftkeysPage(initialY, 227, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 229;
                                    break;
                                }
                            // Checks for 160 pixels and advances 162.
                            case "UCTRLKNOB":
                                {
                                    if (NewSoftkeysPage(initialY, 160, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 162;
                                    break;
                                }
                            // Switches use the common 95/97 sizing.
                            case "UCTRLSWITCH":
                                {
                                    if (NewSoftkeysPage(initialY, 95, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 97;
                                    break;
                                }
                            // Sized like a softkey with no name: it checks for 48 and advances 48,
                            // with no gap. After a numeric edit has moved the offset to 100, this
                            // key moves it to 148.
                            case "UCTRLCOMMAND":
                                {
                                    if (NewSoftkeysPage(initialY, 48, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 48;
                                    break;
                                }
                            // Checks room for 95 pixels but advances the offset by 117. The next
                            // key therefore starts 20 pixels lower than it would after other
                            // 95-pixel keys.
                            case "UCTRLRECORD":
                                {
                                    if (NewSoftkeysPage(initialY, 95, this.panelMenu.Size.Height))
                                    {
                                        oCollecction.Add(oPageCollection);
                                        oPageCollection = new ArrayList();
                                        initialY = 3;

                                        oPageCollection.Add(oSoftkey);
                                    }
                                    else
                                    {
                                        oPageCollection.Add(oSoftkey);
                                    }
                                    initialY += 117;
                                    break;
                                }

                        }



                    }
                }


            }

            // The page being filled is always appended after the loop, so the result always has at
            // least one page. An empty input, or one with every softkey hidden, returns a single
            // empty page.
            oCollecction.Add(oPageCollection);
            return oCollecction;
        }
        /// <summary>
        /// The <c>ReviewCollectionSoftkeyByMenu</c> is used to review the collection of softkey and is foundind values with count = 0
        /// </summary>
        private void ReviewCollectionSoftkeyByMenu()
        {
            // Walks the per-menu softkey lists by index, assuming `collectionDisplayByMenu` has an
            // entry at each of those indexes.
            ArrayList oCollection;
            int oindex = -1;
            for (int i = 0; i < collectionSoftkeyByMenu.Count; i++)
            {
                oCollection = (ArrayList)collectionSoftkeyByMenu[i];
                // Only a menu with an empty softkey list looks for another menu to borrow from.
                // Non-empty lists are left as they are.
                if (oCollection.Count == 0)
                {
                    // `IndexOf` returns the first entry equal to this menu's display text. When
                    // that entry is the same string, the match is at this index or an earlier one.
                    oindex = collectionDisplayByMenu.IndexOf(collectionDisplayByMenu[i].ToString());
                    // A negative index means no match. An index equal to `i` means this menu is
                    // the first with that text, so there is no other list to use.
                    if (oindex >= 0 && oindex != i)
                    {
                        // Stores a reference, so both menus share one list object and a change to
                        // it shows in both. Because the loop runs upward, if menus 0 and 2 have
                        // the same display text and menu 2 is empty, menu 2 gets menu 0's list.
                        // That list may itself be empty.
                        collectionSoftkeyByMenu[i] = (ArrayList)collectionSoftkeyByMenu[oindex];
                    }
                }
            }
        }
        /// <summary>
        /// The <c>CreateInitialRow</c> is to create an initial and default row in the datatable of a dataset passed as argv.
        /// This row contains initial values for own aircraft.
        /// </summary>
        /// <param name="cdataset">the dataset where the row will be created</param>
        public void CreateInitialRow(DataSet cdataset)
        {
            DataRow newDR;

            // Each call adds exactly one new row to every table. Calling it twice leaves two rows
            // per table.
            foreach (DataTable dt in cdataset.Tables)
            {
                // `NewRow` builds a row from the table's schema and column defaults. Only tables
                // whose name contains `OwnAircraft` get explicit values below.
                newDR = dt.NewRow();

                // `Contains` is a substring test, so any table whose name includes `OwnAircraft`
                // is filled.
                if (dt.TableName.Contains("OwnAircraft"))
                {
                    // Values are written by position, so the table needs at least eight columns in
                    // this order: latitude, longitude, altitude, NS velocity, EW velocity, mode S
                    // AA, vertical rate, heading. Indexing a column that does not exist throws.
                    newDR[0] = mytools.OwnLatitude;
                    newDR[1] = mytools.OwnLongitude;
                    newDR[2] = mytools.OwnAltitude;
                    newDR[3] = mytools.OwnNSVelocity;
                    newDR[4] = mytools.OwnEWVelocity;
                    newDR[5] = mytools.OwnModeSAA;
                    newDR[6] = mytools.OwnVerticalRate;
                    // Heading is the only value passed through `AdjustTrackTo180Interval` before
                    // storing. The other seven are written as `mytools` holds them.
                    newDR[7] = mytools.AdjustTrackTo180Interval(mytools.OwnHeading);
                }

                // The row is appended to the end of the table. It becomes row 0, which the
                // visibility binding reads, only if the table was empty.
                dt.Rows.Add(newDR);
            }
        }
        /// <summary>
        /// The <c>SetEnterEventHandle</c> is to access each control in the TPGETCASDisplay and apply the 
        /// EventHandle to the Enter event in each control.
        /// </summary>
        /// <param name="ctrls">the control collection for the TPGETCASDisplay</param>
        private void SetEnterEventHandle(Control.ControlCollection ctrls)
        {

            // Visits direct children only. Nested controls are reached through the recursive call
            // in the default branch.
            for (int i = 0; i < ctrls.Count; i++)
            {

                // Matches on the simple name of the runtime type, so only exact names hit these
                // cases. A subclass with another type name falls to the default branch and is
                // searched for children instead.
                switch (ctrls[i].GetType().Name)
                {
                    case "BetterComboBox":
                    case "ComboBox":
                    case "NumericEdit":
                    case "NumericUpDown":
                    case "CheckBox":
                    case "Knob":
                    case "WaveformGraph":
                    case "Slide":
                    case "TextBox":
                    case "IPAddressControl":
                    case "DataGridView":
                        // Input-type controls get the touch click handler. Their own child
                        // controls are not visited, so a matched control's inner parts are left
                        // unwired.
                        ctrls[i].Click += new EventHandler(HandleEventClickTouchCtrl);
                        break;
                    case "Switch":
                    case "Button":
                        // `Switch` and `Button` controls are wired to `Enter`, which fires when
                        // focus moves into the control, whether by touch, mouse or keyboard.
                        ctrls[i].Enter += new EventHandler(HandleEventEnterTouchCtrl);
                        break;
                    default:
                        // Any other control with children is searched recursively, so controls
                        // inside panels or group boxes are wired at any depth. Each `+=` adds a
                        // handler, so walking the same tree twice makes each handler run twice per
                        // event.
                        if (ctrls[i].HasChildren)
                        {
                            SetEnterEventHandle(ctrls[i].Controls);
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// The <c>InitializeTPGETCASDisplayControlEvents</c> used to initialize all the TPGETCASDisplayEvents for the TPGETCASDisplay touch form.
        /// </summary>
        private void InitializeTPGETCASDisplayControlEvents()
        {
          
				// Creates a new display screen each time it is called and subscribes only the
				// report-text event. There is no control-tree walk, so its inner controls get no
				// generic click or enter handlers here.
				tcasdisplayScreen = new TPGETCASDisplay();
				tcasdisplayScreen.EventReportTextChanged += new cmdReport_TextChanged(HandleEventReportTextChanged);
        }

        #region Initialize TPGETCASSettings events

        /// <summary>
        /// The <c>InitializeTPGETCASSettingsControlEvents</c> used to initialize all the TPGETCASSettingsEvents for the TPGETCASSettings touch form.
        /// </summary>
        private void InitializeTPGETCASSettingsControlEvents()
        {
				// Replaces `tcasSettingScreen` with a new instance. Its named events are routed to
				// the TCAS-specific handlers before the control tree is walked.
				tcasSettingScreen = new TPGETCASSettings();
				tcasSettingScreen.EventOEMSelectedOnSelectedIndexChanged += new cboOEM_OnSelectedIndexChanged(this.HandleEventOEMSelectedOnSelectedIndexChanged);
				tcasSettingScreen.EventRcvrPathOnSelectedIndexChanged += new cboRcvrPath_OnSelectedIndexChanged(this.HandleEventRcvrPathOnSelectedIndexChanged);
				tcasSettingScreen.EventSignalFreqOnValueChanged += new numSignalFreq_OnAfterChangeValue(this.HandleEventSignalFreqOnValueChanged);
				tcasSettingScreen.EventSignalModulationOnStateChanged += new swhSignalModulation_OnStateChanged(this.HandleEventSignalModulationOnStateChanged);
				tcasSettingScreen.EventSignalPathOnSelectedIndexChanged += new cboSignalPath_OnSelectedIndexChanged(this.HandleEventSignalPathOnSelectedIndexChanged);
				tcasSettingScreen.EventSignalPowerOnValueChanged += new numSignalPower_OnAfterChangeValue(this.HandleEventSignalPowerOnValueChanged);
				tcasSettingScreen.EventSignalPhaseOnValueChanged += new numSignalPhase_OnAfterChangeValue(this.HandleEventSignalPhaseOnValueChanged);
				tcasSettingScreen.EventSignalRiseFallOnStateChanged += new swhSignalRiseFall_OnStateChanged(this.HandleEventSignalRiseFallOnStateChanged);
				tcasSettingScreen.EventSignalExtModOnStateChanged += new swhSignalExtMod_OnStateChanged(this.HandleEventSignalExtModOnStateChanged);
				tcasSettingScreen.EventSignalSynthCalOnStateChanged += new swSignalSynthCal_OnStateChanged(this.HandleEventSignalSynthCalOnStateChanged);
				tcasSettingScreen.EventAntennaDecodeOnStateChanged += new swhAntennaDecode_OnStateChanged(this.HandleEventAntennaDecodeOnStateChanged);
				tcasSettingScreen.EventSuppressionOutOnStateChanged += new swhSuppressionOut_OnStateChanged(this.HandleEventSuppressionOutOnStateChanged);
				tcasSettingScreen.EventPhaseAmplitudeOnAfterChangeValue += new numPhaseAmplitude_OnAfterChangeValue(this.HandleEventPhaseAmplitudeOnAfterChangeValue);
				tcasSettingScreen.EventFactorySettingOnTextChanged += new cmdFactorySetting_OnTextChanged(this.HandleEventFactorySettingOnTextChanged);
				tcasSettingScreen.EventLastStateOnTextChanged += new cmdLastState_OnTextChanged(this.HandleEventLastStateOnTextChanged);
				tcasSettingScreen.EventSignalRiseFallOnSelectedIndexChanged += new cboSignalRiseFall_OnSelectedIndexChanged(this.HandleEventSignalRiseFallOnSelectedIndexChanged);
				tcasSettingScreen.EventGenOnOffOnStateChanged += new swhGenOnOff_OnStateChanged(this.HandleEventGenOnOffOnStateChanged);
				tcasSettingScreen.EventTCASPulseWidthOnAfterChangeValue += new numTCASPulseWidth_OnAfterChangeValue(this.HandleEventTCASPulseWidthOnAfterChangeValue);
				tcasSettingScreen.EventTCASSModeOnSelectedIndexChanged += new cboTCASSMode_OnSelectedIndexChanged(this.HandleEventTCASSModeOnSelectedIndexChanged);
				tcasSettingScreen.EventAntennaPathOnSelectedIndexChanged += new cboAntennaPath_OnSelectedIndexChanged(this.HandleEventAntennaPathOnSelectedIndexChanged);
				tcasSettingScreen.EventTCASAPwrSwitchOnSelectedIndexChanged += new cboTCASAPwrSwitch_OnSelectedIndexChanged(this.HandleEventTCASAPwrSwitchOnSelectedIndexChanged);
				// The walk adds generic touch handlers on top of the named events. A control can
				// therefore raise both its named event and a click or enter handler.
				this.SetEnterEventHandle(tcasSettingScreen.Controls);
		}
		#endregion


		#region Initialize TPGESELEXSettings events
        /// <summary>
        /// The <c>InitializeTPGESELEXSettingsControlEvents</c> used to initialize all the TPGESELEXSettingsEvents for the TPGESELEXSettings touch form.
        /// </summary>
        private void InitializeTPGESELEXSettingsControlEvents()
        {
				// A second, separate instance of the same `TPGETCASSettings` type. Its events go
				// to the S-prefixed handler set rather than the TCAS set, so each settings screen
				// reaches its own handlers.
				pelrizaSettingScreen = new TPGETCASSettings();
				pelrizaSettingScreen.EventOEMSelectedOnSelectedIndexChanged += new cboOEM_OnSelectedIndexChanged(this.HandleEventSOEMSelectedOnSelectedIndexChanged);
				pelrizaSettingScreen.EventRcvrPathOnSelectedIndexChanged += new cboRcvrPath_OnSelectedIndexChanged(this.HandleEventSRcvrPathOnSelectedIndexChanged);
				pelrizaSettingScreen.EventSignalFreqOnValueChanged += new numSignalFreq_OnAfterChangeValue(this.HandleEventSSignalFreqOnValueChanged);
				pelrizaSettingScreen.EventSignalModulationOnStateChanged += new swhSignalModulation_OnStateChanged(this.HandleEventSSignalModulationOnStateChanged);
				pelrizaSettingScreen.EventSignalPathOnSelectedIndexChanged += new cboSignalPath_OnSelectedIndexChanged(this.HandleEventSSignalPathOnSelectedIndexChanged);
				pelrizaSettingScreen.EventSignalPowerOnValueChanged += new numSignalPower_OnAfterChangeValue(this.HandleEventSSignalPowerOnValueChanged);
				pelrizaSettingScreen.EventSignalPhaseOnValueChanged += new numSignalPhase_OnAfterChangeValue(this.HandleEventSSignalPhaseOnValueChanged);
				pelrizaSettingScreen.EventSignalRiseFallOnStateChanged += new swhSignalRiseFall_OnStateChanged(this.HandleEventSSignalRiseFallOnStateChanged);
				pelrizaSettingScreen.EventSignalExtModOnStateChanged += new swhSignalExtMod_OnStateChanged(this.HandleEventSSignalExtModOnStateChanged);
				pelrizaSettingScreen.EventSignalSynthCalOnStateChanged += new swSignalSynthCal_OnStateChanged(this.HandleEventSSignalSynthCalOnStateChanged);
				pelrizaSettingScreen.EventAntennaDecodeOnStateChanged += new swhAntennaDecode_OnStateChanged(this.HandleEventSAntennaDecodeOnStateChanged);
				pelrizaSettingScreen.EventSuppressionOutOnStateChanged += new swhSuppressionOut_OnStateChanged(this.HandleEventSSuppressionOutOnStateChanged);
				pelrizaSettingScreen.EventPhaseAmplitudeOnAfterChangeValue += new numPhaseAmplitude_OnAfterChangeValue(this.HandleEventSPhaseAmplitudeOnAfterChangeValue);
				pelrizaSettingScreen.EventFactorySettingOnTextChanged += new cmdFactorySetting_OnTextChanged(this.HandleEventSFactorySettingOnTextChanged);
				pelrizaSettingScreen.EventLastStateOnTextChanged += new cmdLastState_OnTextChanged(this.HandleEventSLastStateOnTextChanged);
				pelrizaSettingScreen.EventSignalRiseFallOnSelectedIndexChanged += new cboSignalRiseFall_OnSelectedIndexChanged(this.HandleEventSSignalRiseFallOnSelectedIndexChanged);
				pelrizaSettingScreen.EventGenOnOffOnStateChanged += new swhGenOnOff_OnStateChanged(this.HandleEventSGenOnOffOnStateChanged);
				pelrizaSettingScreen.EventTCASPulseWidthOnAfterChangeValue += new numTCASPulseWidth_OnAfterChangeValue(this.HandleEventSPulseWidthOnAfterChangeValue);
				pelrizaSettingScreen.EventTCASSModeOnSelectedIndexChanged += new cboTCASSMode_OnSelectedIndexChanged(this.HandleEventSSModeOnSelectedIndexChanged);
				pelrizaSettingScreen.EventAntennaPathOnSelectedIndexChanged += new cboAntennaPath_OnSelectedIndexChanged(this.HandleEventSAntennaPathOnSelectedIndexChanged);
				// no handler of its own here: the choice is kept in its column
				pelrizaSettingScreen.EventTCASAPwrSwitchOnSelectedIndexChanged += (s, e) => WriteTaggedSelectedItem(s);
				// Same generic touch wiring as for the TCAS settings screen.
				this.SetEnterEventHandle(pelrizaSettingScreen.Controls);

		}
		#endregion


		#region Initialize TPGEXPDRSettings events

		/// <summary>
        /// The <c>InitializeTPGEXPDRSettingsControlEvents</c> used to initialize all the TPGEXPDRSettingsEvents for the TPGEXPDRSettings touch form.
        /// </summary>
        private void InitializeTPGEXPDRSettingsControlEvents()
        {
				// The transponder settings screen has its own `XPDR`-named events and delegate
				// types. It is wired to a separate handler set, followed by the same control-tree
				// walk.
				tpgeXPDRSettings = new TPGEXPDRSettings();
				tpgeXPDRSettings.EventXPDRRcvrPathOnSelectedIndexChanged += new cboXPDRRcvrPath_OnSelectedIndexChanged(HandleEventXPDRRcvrPathOnSelectedIndexChanged);
				tpgeXPDRSettings.EventXPDRSignalFreqOnAfterChangeValue += new numXPDRSignalFreq_OnAfterChangeValue(HandleEventXPDRSignalFreqOnValueChanged);
				tpgeXPDRSettings.EventXPDRSignalModulationOnStateChanged += new swhXPDRSignalModulation_OnStateChanged(HandleEventXPDRSignalModulationOnStateChanged);
				tpgeXPDRSettings.EventXPDRSignalPathOnSelectedIndexChanged += new cboXPDRSignalPath_OnSelectedIndexChanged(HandleEventXPDRSignalPathOnSelectedIndexChanged);
				tpgeXPDRSettings.EventXPDRSignalPowerOnAfterChangeValue += new numXPDRSignalPower_OnAfterChangeValue(HandleEventXPDRSignalPowerOnValueChanged);
				tpgeXPDRSettings.EventXPDRSignalRiseFallOnStateChanged += new swhXPDRSignalRiseFall_OnStateChanged(HandleEventXPDRSignalRiseFallOnStateChanged);
				tpgeXPDRSettings.EventXPDRSignalExtModOnStateChanged += new swhXPDRSignalExtMod_OnStateChanged(HandleEventXPDRSignalExtModOnStateChanged);
				tpgeXPDRSettings.EventXPDRSuppressionOutOnStateChanged += new swhXPDRSuppressionOut_OnStateChanged(HandleEventXPDRSuppressionOutOnStateChanged);
				tpgeXPDRSettings.EventXPDRLastStateOnTextChanged += new cmdXPDRLastState_OnTextChanged(HandleEventXPDRLastStateOnTextChanged);
				tpgeXPDRSettings.EventXPDRSignalRiseFallOnSelectedIndexChanged += new cboXPDRSignalRiseFall_OnSelectedIndexChanged(HandleEventXPDRSignalRiseFallOnSelectedIndexChanged);
				tpgeXPDRSettings.EventXPDRFactorySettingOnTextChanged += new cmdXPDRFactorySetting_OnTextChanged(HandleEventXPDRFactorySettingOnTextChanged);
				tpgeXPDRSettings.EventXPDRGenOnOffOnStateChanged += new swhXPDRGenOnOff_OnStateChanged(this.HandleEventXPDRGenOnOffOnStateChanged);
				// The antenna power selection here goes to
				// `HandleEventAntennaPwrSwitchOnSelectedIndexChanged`, a different handler from
				// the TCAS screen's antenna power handler.
				tpgeXPDRSettings.EventAntennaPwrSwitchOnSelectedIndexChanged += new cboAPwrSwitch_OnSelectedIndexChanged(this.HandleEventAntennaPwrSwitchOnSelectedIndexChanged);
				this.SetEnterEventHandle(tpgeXPDRSettings.Controls);
            
        }
		#endregion

        /// <summary>
        /// The <c>InitializeTPGETCASMainControlEvents</c> used to initialize all the TPGETCASScreenEvents for the TPGETCASMain touch form.
        /// </summary>
        private void InitializeTPGETCASMainControlEvents()
        {
				// The main TCAS screen is only constructed. No events are subscribed and no
				// control-tree walk is done for it here.
				tcasmainScreen = new TPGETCASMain();

        }

		#region Initialize TPGETCASOwnAirPos events
        /// <summary>
        /// The <c>InitializeTPGETCASOwnAirPosControlEvents</c> used to initialize all the TPGETCASOwnAirPosEvents for the TPGETCASOwnAirPos touch form.
        /// </summary>
        private void InitializeTPGETCASOwnAirPosControlEvents()
        {
				// Replaces the own-aircraft screen. Its position, velocity, mode S AA, vertical
				// rate and heading value events are each routed to their own handler.
				tcasOwnAirPosScreen = new TPGETCASOwnAircraft();
				tcasOwnAirPosScreen.EventLatitudeOnAfterChangeValue += new numLatitude_OnAfterChangeValue(this.HandleEventLatitudeOnAfterChangeValue);
				tcasOwnAirPosScreen.EventLongitudeOnAfterChangeValue += new numLongitude_OnAfterChangeValue(this.HandleEventLongitudeOnAfterChangeValue);
				tcasOwnAirPosScreen.EventAltitudeOnAfterChangeValue += new numAltitude_OnAfterChangeValue(this.HandleEventAltitudeOnAfterChangeValue);
				tcasOwnAirPosScreen.EventNSVelocityOnAfterChangeValue += new numNSVelocity_OnAfterChangeValue(this.HandleEventNSVelocityOnAfterChangeValue);
				tcasOwnAirPosScreen.EventEWVelocityOnAfterChangeValue += new numEWVelocity_OnAfterChangeValue(this.HandleEventEWVelocityOnAfterChangeValue);
				tcasOwnAirPosScreen.EventOwnModeSAAOnAfterChangeValue += new numOModeSAA_OnAfterChangeValue(this.HandleEventOwnModeSAAOnAfterChangeValue);
				tcasOwnAirPosScreen.EventVerticalRateOnAfterChangeValue += new numVerticalRate_OnAfterChangeValue(this.HandleEventVerticalRateOnAfterChangeValue);
				// The enable-429 checkbox has its own named handler, separate from the generic
				// click the walk below may also add.
				tcasOwnAirPosScreen.EventEnable429OnCheckedChanged += new chkEnable429_OnCheckedChanged(this.HandleEventEnable429OnCheckedChanged);
				tcasOwnAirPosScreen.EventHeadingOnAfterChangeValue += new numHeading_OnAfterChangeValue(this.HandleEventHeadingOnAfterChangeValue);
				// The two heading inputs report to separate handlers, so a change in either one
				// reaches only its own handler.
				tcasOwnAirPosScreen.EventHeading360OnAfterChangeValue += new numHeading360_OnAfterChangeValue(this.HandleEventHeading360OnAfterChangeValue);
				// Generic touch wiring for the own-aircraft screen's inner controls.
				this.SetEnterEventHandle(tcasOwnAirPosScreen.Controls);
		}
		#endregion

		#region Initialize TPGE429Config events
        /// <summary>
        /// The <c>InitializeTPGETCAS429ConfigControlEvents</c> used to initialize all the TPGE429ConfigEvents for the TPGE429Config touch form.
        /// </summary>
        private void InitializeTPGETCAS429ConfigControlEvents()
        {
           
				// Replaces the 429 configuration screen. Each of its position and label selections
				// is routed to a dedicated handler.
				tpge429Config = new TPGE429Config();
				tpge429Config.EventAltPosOnSelectedIndexChanged += new cboAltPos_OnSelectedIndexChanged(this.HandleEventAltPosOnSelectedIndexChanged);
				tpge429Config.EventLatPosOnSelectedIndexChanged += new cboLatPos_OnSelectedIndexChanged(this.HandleEventLatPosOnSelectedIndexChanged);
				tpge429Config.EventLatLabelOnSelectedIndexChanged += new cboLatLabel_OnSelectedIndexChanged(this.HandleEventLatLabelOnSelectedIndexChanged);
				tpge429Config.EventLongPosOnSelectedIndexChanged += new cboLongPos_OnSelectedIndexChanged(this.HandleEventLongPosOnSelectedIndexChanged);
				tpge429Config.EventLongLabelOnSelectedIndexChanged += new cboLongLabel_OnSelectedIndexChanged(this.HandleEventLongLabelOnSelectedIndexChanged);
				tpge429Config.EventHeadingPosOnSelectedIndexChanged += new cboHeadingPos_OnSelectedIndexChanged(this.HandleEventHeadingPosOnSelectedIndexChanged);
				tpge429Config.EventHeadingLabelOnSelectedIndexChanged += new cboHeadingLabel_OnSelectedIndexChanged(this.HandleEventHeadingLabelOnSelectedIndexChanged);
				tpge429Config.EventUTCTimePosOnSelectedIndexChanged += new cboUTCTimePos_OnSelectedIndexChanged(this.HandleEventUTCTimePosOnSelectedIndexChanged);
				// Generic touch wiring for the 429 configuration screen.
				this.SetEnterEventHandle(tpge429Config.Controls);
		}


        #region Initialize OwnBroadCast events
        /// <summary>
        /// The <c>InitializeTPGETCASOwnBroadcastControlEvents</c> used to initialize all the TPGETCASOwnBroadcastEvents for the TPGETCASOwnBroadcast touch form.
        /// </summary>
        private void InitializeTPGETCASOwnBroadcastControlEvents()
        {
				// Replaces the own-broadcast screen and subscribes its broadcasting switch, IP
				// address and port events.
				tpgeOwnBroadcast = new TPGEOwnBroadcast();
				tpgeOwnBroadcast.EventBroadcastingOnStateChanged += new swhBroadcasting_OnStateChanged(this.HandleEventBroadcastingOnStateChanged);
				tpgeOwnBroadcast.EventIPAddressOnStateChanged += new swhIPAddress_OnStateChanged(this.HandleEventIPAddressOnStateChanged);
				tpgeOwnBroadcast.EventPortOnAfterChangeValue += new numPort_OnAfterChangeValue(this.HandleEventPortOnAfterChangeValue);
				// Generic touch wiring for the own-broadcast screen, using the same walk as the
				// other settings screens.
				this.SetEnterEventHandle(tpgeOwnBroadcast.Controls);
		}
		#endregion


		#endregion
		#endregion
	}
}
