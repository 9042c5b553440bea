/*
 * Keeps the signal power of up to six transponder entries in step when a numeric edit control
 * changes. The control's comma-separated Tag says which entry it edits. The new value goes into
 * column 3 of row 0 of that entry's menu table, through the data binding or directly. That table
 * is then committed and the value is copied into the matching DME table. Unless ranges are
 * updating, the value is finally passed to SetSignalPower.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;

using TPGEUtilities;
using AlvaLor;
using TPGEFruitPower;
using TPGEReedSol;
using System.ServiceModel.Description;
using SoltaVel;
using NationalInstruments.UI.WindowsForms;
using CYVIDOR;
using TalsaVex;
using System.Timers;
using NationalInstruments.UI;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
		#region Signal Power On Changed or Not
        private void HandleEventDMESignalPowerOnValueChanged(object sender, AfterChangeNumericValueEventArgs e)
		{
			// Signal Power Value, channel, and is part of xpdr list

            NumericEdit numericEditControl = (NumericEdit)sender;
            // Tag reads as "index,channel,info". A Tag with fewer than three fields makes the
            // indexing throw.
            string[] tag = numericEditControl.Tag.ToString().Split(',');
            int channel = Convert.ToInt16(tag[1]);
            string signalpowerInfo = tag[2];
            // A negative channel, an empty third field or a page still loading skips every update.
            if (channel >= 0 && signalpowerInfo.Length > 0 && !this.dmeSettingScreen.LoadingPage)
            {
                // A bound control writes through its binding. An unbound one is stored directly
                // instead.
                if (numericEditControl.DataBindings["Value"].IsBinding)
                {
                    numericEditControl.DataBindings["Value"].WriteValue();
                }
                else
                {
                    // The value goes to the menu table at index plus one, so index 2 writes
                    // Tables[3]. Indexes above 5 store nothing.
                    switch (Convert.ToByte(tag[0]))
                    {
                        case 0:
							this.dmeSettingScreen.datasetXPDRMenu.Tables[1].Rows[0][3] = numericEditControl.Value;
							break;
                        case 1:
							this.dmeSettingScreen.datasetXPDRMenu.Tables[2].Rows[0][3] = numericEditControl.Value;
							break;
                        case 2:
							this.dmeSettingScreen.datasetXPDRMenu.Tables[3].Rows[0][3] = numericEditControl.Value;
							break;
                        case 3:
							this.dmeSettingScreen.datasetXPDRMenu.Tables[4].Rows[0][3] = numericEditControl.Value;
							break;
                        case 4:
							this.dmeSettingScreen.datasetXPDRMenu.Tables[5].Rows[0][3] = numericEditControl.Value;
							break;
                        case 5:
							this.dmeSettingScreen.datasetXPDRMenu.Tables[6].Rows[0][3] = numericEditControl.Value;
							break;
                    }
                }
                // Each case commits the menu table at index plus one and sets the DME table at
                // index plus two. Index 2 commits menu Tables[3] and sets DME Tables[4].
                switch (Convert.ToByte(tag[0]))
                {
                    case 0:
						this.dmeSettingScreen.datasetXPDRMenu.Tables[1].AcceptChanges();
                        this.tpgeDME.datasetDME.Tables[2].Rows[0][3] = numericEditControl.Value;
						this.tpgeDME.datasetDME.Tables[2].AcceptChanges();
						break;
                    case 1:
						this.dmeSettingScreen.datasetXPDRMenu.Tables[2].AcceptChanges();
                        this.tpgeDME.datasetDME.Tables[3].Rows[0][3] = numericEditControl.Value;
						this.tpgeDME.datasetDME.Tables[3].AcceptChanges();
						break;
                    case 2:
						this.dmeSettingScreen.datasetXPDRMenu.Tables[3].AcceptChanges();
                        this.tpgeDME.datasetDME.Tables[4].Rows[0][3] = numericEditControl.Value;
						this.tpgeDME.datasetDME.Tables[4].AcceptChanges();
						break;
                    case 3:
						this.dmeSettingScreen.datasetXPDRMenu.Tables[4].AcceptChanges();
                        this.tpgeDME.datasetDME.Tables[5].Rows[0][3] = numericEditControl.Value;
						this.tpgeDME.datasetDME.Tables[5].AcceptChanges();
						break;
                    case 4:
						this.dmeSettingScreen.datasetXPDRMenu.Tables[5].AcceptChanges();
                        this.tpgeDME.datasetDME.Tables[6].Rows[0][3] = numericEditControl.Value;
						this.tpgeDME.datasetDME.Tables[6].AcceptChanges();
						break;
                    case 5:
						this.dmeSettingScreen.datasetXPDRMenu.Tables[6].AcceptChanges();
                        this.tpgeDME.datasetDME.Tables[7].Rows[0][3] = numericEditControl.Value;
						this.tpgeDME.datasetDME.Tables[7].AcceptChanges();
						break;
                }

                // While ranges update, only the tables change.
                if (!this.dmeSettingScreen.UpdatingRanges)
                {
                    SetSignalPower(Convert.ToByte(tag[0]), numericEditControl.Value);
                }
            }
        }
        #endregion
    }
}
