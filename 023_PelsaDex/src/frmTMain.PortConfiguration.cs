/*
 * Loads receiver port settings for a named configuration into the tpgeMLatSConfigs controls, and
 * writes later edits of those controls back into the datasetSConfigs tables and to the generator
 * state held by tpgemlat. LoadConfiguration handles seven ports: four 1090 receivers, one 1030
 * receiver and two UAT receivers. For each port it reads Enable, Path, Generator and Frequency,
 * plus RiseFall for the 1090 ports; while a scenario is running, frequency and rise/fall come from
 * tpgemlat instead of the file. The frequency and rise/fall handlers read a comma-separated
 * control Tag whose first field picks the port's table, commit the change, then push it to the
 * generator named in that port's Gen combo. Choosing a configuration name reloads every port
 * through LoadConfiguration.
 */
using System;
using Boolean = System.Boolean;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GarneVik;
using SoltaVel;
using TPGEMessage;
using System.IO;

namespace PelsaDex
{
	public partial class frmTMain : Form
	{
        /// <summary>
        /// configname is the section passed to ApplicationConfig.GetConfigValueFromPathName, along
        /// with the file TTG7000PELRIZAConfigFile and a key such as "RX11090 Path". Every port
        /// block follows the same order: Enable, then Path and Generator, then frequency and
        /// rise/fall, then the NA label. All blocks share one try, so the first exception stops the
        /// loading of every later port, while earlier ports keep what they were given.
        /// </summary>
        private void LoadConfiguration(string configname)
        {
            // Shared by every port block. Each enabled block assigns it before reading it, so one
            // port's value never reaches another port.
            double tmpfrequency = 0; //1090 Receiver Frequency
            double dres;
            // TryParse always sets bres and dres, so their starting values are never read after a
            // parse.
            bool bres=true;
            // Only the 1090 blocks assign rf. It is read only inside an enabled 1090 block, right
            // after that block has set it.
            string rf = "";
            try
            {   //MLAT SConfig
                // The wait cursor stays on for the whole load; the finally block replaces it even
                // after an error.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                #region RX1 Receiver Settings and 1090 Frequency and Configuration Rise/Fall/ Pulse Width and Amplitude
                //RX11090
                bool bEnableRx = (Boolean.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 Enable"), out bres)) ? bres : true;
                // A missing or unparseable Enable value counts as enabled. Boolean.TryParse
                // ignores case, so "false" or "False" turns the port off, skips the block and
                // shows its NA label.
                if (bEnableRx)
                {
                    // The frequency editor is only switched on here, and only when no scenario is
                    // running. While a scenario runs, its Enabled state is left as it was.
                    if (!IsScenarioRunning)
                    {
                        tpgeMLatSConfigs.num1090RX1Freq.Enabled = bEnableRx;
                    }
                    tpgeMLatSConfigs.cbo1090RX1Path.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 Path");
                    tpgeMLatSConfigs.cbo1090RX1Gen.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 Generator");
                    // This line throws if the configured generator name is not one of the combo's
                    // items, because SelectedItem then stays null. The catch below shows the
                    // error, and the remaining ports are not loaded.
                    tpgeMLatSConfigs.txt1090RX1Gen.Text = tpgeMLatSConfigs.cbo1090RX1Gen.SelectedItem.ToString();
                    // Path follows the same rule as Generator: its text box copies the combo's
                    // selection, so the configured path must be one of the combo's items.
                    tpgeMLatSConfigs.txt1090RX1Path.Text = tpgeMLatSConfigs.cbo1090RX1Path.SelectedItem.ToString();
                        // Path and Generator always come from the file. Only frequency and
                        // rise/fall switch source depending on whether a scenario is running.
                        if (!IsScenarioRunning)
                        {
                            // Falls back to 1090 when the key is missing or not a number. For
                            // example "1087.5" gives 1087.5, and "" gives 1090. Parsing uses the
                            // current culture.
                            tmpfrequency = (Double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 Frequency"), out dres)) ? dres : 1090;
                            // Kept as the raw string; it is checked against ValidRiseFall before
                            // it reaches the combo.
                            rf = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 RiseFall");
                        }
                        else
                        {
                            // During a running scenario the values are read from tpgemlat by the
                            // generator name just copied into the text box. The call passes the
                            // same 1090 figure that the file path uses as its fallback.
                            tmpfrequency = tpgemlat.GetFrequency(tpgeMLatSConfigs.txt1090RX1Gen.Text, 1090);
                            rf = tpgemlat.GetRiseFall(tpgeMLatSConfigs.txt1090RX1Gen.Text, "Nominal");
                        }
                        // Set on both branches, so the editor always shows the frequency chosen
                        // just above.
                        tpgeMLatSConfigs.num1090RX1Freq.Value = tmpfrequency;
                    
                    // An invalid or empty rise/fall leaves the combo's current selection in place
                    // instead of clearing it.
                    if (mytools.ValidRiseFall(rf))
                        tpgeMLatSConfigs.cbo1090RX1RF.SelectedItem = rf;
                }
                // Runs for enabled and disabled ports alike, so the label is visible exactly when
                // the port is off.
                tpgeMLatSConfigs.lbl1090RX1NA.Visible = !bEnableRx;
                #endregion
                #region 1090RX2
                // Second 1090 port. It uses the same steps with keys prefixed "RX21090" and
                // controls named 1090RX2.
                bEnableRx = (Boolean.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 Enable"), out bres)) ? bres : true;
                if (bEnableRx)
                {
                    if (!IsScenarioRunning)
                    {
                        tpgeMLatSConfigs.num1090RX2Freq.Enabled = bEnableRx;
                    }
                    tpgeMLatSConfigs.cbo1090RX2Path.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 Path");
                    tpgeMLatSConfigs.cbo1090RX2Gen.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 Generator");
                    tpgeMLatSConfigs.txt1090RX2Gen.Text = tpgeMLatSConfigs.cbo1090RX2Gen.SelectedItem.ToString();
                    tpgeMLatSConfigs.txt1090RX2Path.Text = tpgeMLatSConfigs.cbo1090RX2Path.SelectedItem.ToString();
                        if (!IsScenarioRunning)
                        {
                            tmpfrequency = (Double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 Frequency"), out dres)) ? dres : 1090;
                            rf = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 RiseFall");
                        }
                        else
                        {
                            tmpfrequency = tpgemlat.GetFrequency(tpgeMLatSConfigs.txt1090RX2Gen.Text, 1090);
                            rf = tpgemlat.GetRiseFall(tpgeMLatSConfigs.txt1090RX2Gen.Text, "Nominal");
                        }

                        tpgeMLatSConfigs.num1090RX2Freq.Value = tmpfrequency;
                    if (mytools.ValidRiseFall(rf))
                        tpgeMLatSConfigs.cbo1090RX2RF.SelectedItem = rf;
                }
                tpgeMLatSConfigs.lbl1090RX2NA.Visible = !bEnableRx;
                #endregion

                #region RX3_1090
                // Third 1090 port, with keys prefixed "RX31090".
                bEnableRx = (Boolean.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 Enable"), out bres)) ? bres : true;
                if (bEnableRx)
                {
                    if (!IsScenarioRunning)
                    {
                        tpgeMLatSConfigs.num1090RX3Freq.Enabled = bEnableRx;
                    }
                    tpgeMLatSConfigs.cbo1090RX3Path.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 Path");
                    tpgeMLatSConfigs.cbo1090RX3Gen.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 Generator");
                    tpgeMLatSConfigs.txt1090RX3Gen.Text = tpgeMLatSConfigs.cbo1090RX3Gen.SelectedItem.ToString();
                    tpgeMLatSConfigs.txt1090RX3Path.Text = tpgeMLatSConfigs.cbo1090RX3Path.SelectedItem.ToString();
                        if (!IsScenarioRunning)
                        {
                            tmpfrequency = (Double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 Frequency"), out dres)) ? dres : 1090;
                            rf = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 RiseFall");

                        }
                        else
                        {
                            tmpfrequency = tpgemlat.GetFrequency(tpgeMLatSConfigs.txt1090RX3Gen.Text, 1090);
                            rf = tpgemlat.GetRiseFall(tpgeMLatSConfigs.txt1090RX3Gen.Text, "Nominal");

                        }
                        tpgeMLatSConfigs.num1090RX3Freq.Value = tmpfrequency;
                    if (mytools.ValidRiseFall(rf))
                        tpgeMLatSConfigs.cbo1090RX3RF.SelectedItem = rf;
                }
                tpgeMLatSConfigs.lbl1090RX3NA.Visible = !bEnableRx;
                #endregion

                #region RX4 1090
                // Fourth 1090 port. Unlike the first three ports, it has an extra check below.
                bEnableRx = (Boolean.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 Enable"), out bres)) ? bres : true;
                if (bEnableRx)
                {
                    if (!IsScenarioRunning)
                    {

                        tpgeMLatSConfigs.num1090RX4Freq.Enabled = bEnableRx;
                    }
                    // Path, Generator, frequency and rise/fall load only when the editor is
                    // enabled. With no scenario running it was just enabled above. During a
                    // scenario it depends on the editor's earlier state; if that is disabled, this
                    // port keeps its old values, and the NA label below is still hidden.
                    if (tpgeMLatSConfigs.num1090RX4Freq.Enabled)
                    {
                        tpgeMLatSConfigs.cbo1090RX4Path.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 Path");
                        tpgeMLatSConfigs.cbo1090RX4Gen.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 Generator");
                        tpgeMLatSConfigs.txt1090RX4Gen.Text = tpgeMLatSConfigs.cbo1090RX4Gen.SelectedItem.ToString();
                        tpgeMLatSConfigs.txt1090RX4Path.Text = tpgeMLatSConfigs.cbo1090RX4Path.SelectedItem.ToString();
                       
                            if (!IsScenarioRunning)
                            {
                                tmpfrequency = (Double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 Frequency"), out dres)) ? dres : 1090;
                                rf = (ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 RiseFall"));
                            }
                            else
                            {
                                tmpfrequency = tpgemlat.GetFrequency(tpgeMLatSConfigs.txt1090RX4Gen.Text, 1090);
                                rf = tpgemlat.GetRiseFall(tpgeMLatSConfigs.txt1090RX4Gen.Text, "Nominal");
                            }
                            tpgeMLatSConfigs.num1090RX4Freq.Value = tmpfrequency;
                        if (mytools.ValidRiseFall(rf))
                            tpgeMLatSConfigs.cbo1090RX4RF.SelectedItem = rf;
                    }
                }
                tpgeMLatSConfigs.lbl1090RX4NA.Visible = !bEnableRx;
                #endregion

                #region RX11030
                // The 1030 port has no rise/fall setting, so rf is neither read nor applied here.
                bEnableRx = (Boolean.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11030 Enable"), out bres)) ? bres : true;
                if (bEnableRx)
                {
                    if (!IsScenarioRunning)
                    {
                        tpgeMLatSConfigs.num1030RX1Freq.Enabled = bEnableRx;
                    }
                    tpgeMLatSConfigs.cbo1030RX1Path.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11030 Path");
                    tpgeMLatSConfigs.cbo1030RX1Gen.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11030 Generator");
                    tpgeMLatSConfigs.txt1030RX1Gen.Text = tpgeMLatSConfigs.cbo1030RX1Gen.SelectedItem.ToString();
                    tpgeMLatSConfigs.txt1030RX1Path.Text = tpgeMLatSConfigs.cbo1030RX1Path.SelectedItem.ToString();
                        if (!IsScenarioRunning)
                        {
                            // Falls back to 1030 when the key is missing or not numeric.
                            tmpfrequency = (Double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11030 Frequency"), out dres)) ? dres : 1030;
                        }
                        else
                        {
                            tmpfrequency = tpgemlat.GetFrequency(tpgeMLatSConfigs.txt1030RX1Gen.Text, 1030);

                        }

                        tpgeMLatSConfigs.num1030RX1Freq.Value = tmpfrequency;
                }
                tpgeMLatSConfigs.lbl1030RX1NA.Visible = !bEnableRx;
                #endregion

                #region UAT1
                //UATRX1
                bEnableRx = (Boolean.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX1 Enable"), out bres)) ? bres : true;
                // First UAT port. It has no rise/fall setting, and its frequency falls back to
                // 978.
                if (bEnableRx)
                {
                    if (!IsScenarioRunning)
                    {
                        tpgeMLatSConfigs.numUATRX1Freq.Enabled = bEnableRx;
                    }
                    tpgeMLatSConfigs.cboUATRX1Path.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX1 Path");
                    tpgeMLatSConfigs.cboUATRX1Gen.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX1 Generator");
                    tpgeMLatSConfigs.txtUATRX1Gen.Text = tpgeMLatSConfigs.cboUATRX1Gen.SelectedItem.ToString();
                    tpgeMLatSConfigs.txtUATRX1Path.Text = tpgeMLatSConfigs.cboUATRX1Path.SelectedItem.ToString();
                        if (!IsScenarioRunning)
                        {
                            // For example, a missing "UATRX1 Frequency" gives 978.
                            tmpfrequency = (Double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX1 Frequency"), out dres)) ? dres : 978;
                        }
                        else
                        {
                            tmpfrequency = tpgemlat.GetFrequency(tpgeMLatSConfigs.txtUATRX1Gen.Text, 978);
                        }

                        tpgeMLatSConfigs.numUATRX1Freq.Value = tmpfrequency;
                }
                tpgeMLatSConfigs.lblUATRX1NA.Visible = !bEnableRx;
                #endregion

                #region UAT2
                //UATRX2
                 bEnableRx = (Boolean.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX2 Enable"), out bres)) ? bres : true;
                // Second UAT port, with keys prefixed "UATRX2" and the same 978 fallback.
                if (bEnableRx)
                {
                    if (!IsScenarioRunning)
                    {
                        tpgeMLatSConfigs.numUATRX2Freq.Enabled = bEnableRx;
                    }
                    tpgeMLatSConfigs.cboUATRX2Path.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX2 Path");
                    tpgeMLatSConfigs.cboUATRX2Gen.SelectedItem = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX2 Generator");
                    tpgeMLatSConfigs.txtUATRX2Gen.Text = tpgeMLatSConfigs.cboUATRX2Gen.SelectedItem.ToString();
                    tpgeMLatSConfigs.txtUATRX2Path.Text = tpgeMLatSConfigs.cboUATRX2Path.SelectedItem.ToString();
                        if (!IsScenarioRunning)
                        {
                            tmpfrequency = (Double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX2 Frequency"), out dres)) ? dres : 978;
                        }
                        else
                        {
                            tmpfrequency = tpgemlat.GetFrequency(tpgeMLatSConfigs.txtUATRX2Gen.Text, 978);
                        }
                        tpgeMLatSConfigs.numUATRX2Freq.Value = tmpfrequency;
                }
                tpgeMLatSConfigs.lblUATRX2NA.Visible = !bEnableRx;
                #endregion
            }
            catch (Exception e)
            {
                // The error is shown to the user here and not rethrown.
                string s = e.Message;
                // The dialog title is the configuration name, so the user can see which
                // configuration failed to load.
                MessageBox.Show(this, s, configname, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Restores the hand cursor when touch controls are active, and the default cursor
                // otherwise.
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
            
            
           
        }
        /// <summary>
        /// Runs after a port's frequency editor changes. The Tag must hold at least three
        /// comma-separated fields: a port number, an index and a table name. Port numbers 0 to 3
        /// are 1090 RX1 to RX4, 4 and 5 are UAT RX1 and RX2, and 6 is 1030 RX1. For example, Tag
        /// "6,0,Rx1030" stores the value in table 6 and sends it to the generator selected in
        /// cbo1030RX1Gen.
        /// </summary>
        private void HandleEventPortFreqOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
            NumericEdit dbsender = (NumericEdit)sender;
            // A Tag with fewer than three fields throws an IndexOutOfRangeException on the next
            // lines.
            string[] metatagdata = dbsender.Tag.ToString().Split(',');
            // Convert.ToInt16 throws on a non-numeric index.
            int metatagIndex = Convert.ToInt16(metatagdata[1]);
            string metatagTableName = metatagdata[2];
            // The single & evaluates both tests. An index below zero or an empty table name makes
            // the handler do nothing.
            if ((metatagIndex >= 0) & (metatagTableName.Length > 0))
            {

                // A bound editor pushes its value through the binding. An unbound one writes
                // directly into column 0 of row 0 of the port's table, so each table is expected
                // to hold at least one row.
                if (dbsender.DataBindings["Value"].IsBinding)
                {
                    dbsender.DataBindings["Value"].WriteValue();
                }
                else
                {
                    // Port numbers outside 0 to 6 match no case, so nothing is written. The second
                    // switch ignores them in the same way.
                    switch (Convert.ToByte(metatagdata[0]))
                    {
                        case 0:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[0].Rows[0][0] = dbsender.Value;
                            break;
                        case 1:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[1].Rows[0][0] = dbsender.Value;
                            break;
                        case 2:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[2].Rows[0][0] = dbsender.Value;
                            break;
                        case 3:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[3].Rows[0][0] = dbsender.Value;
                            break;
                        case 6:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[6].Rows[0][0] = dbsender.Value;
                            break;
                        case 4:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[4].Rows[0][0] = dbsender.Value;
                            break;
                        case 5:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[5].Rows[0][0] = dbsender.Value;
                            break;

                    }
                }
                // After the value is stored, AcceptChanges marks the port's table as unchanged.
                // The new frequency is then sent to tpgemlat for the generator selected in that
                // port's Gen combo, so that combo needs a selection.
                switch (Convert.ToByte(metatagdata[0]))
                {
                    case 0:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[0].AcceptChanges();
                        tpgemlat.UpdateGenFrequency(tpgeMLatSConfigs.cbo1090RX1Gen.SelectedItem.ToString(), dbsender.Value);
                        break;
                    case 1:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[1].AcceptChanges();
                        tpgemlat.UpdateGenFrequency(tpgeMLatSConfigs.cbo1090RX2Gen.SelectedItem.ToString(), dbsender.Value);
                        break;
                    case 2:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[2].AcceptChanges();
                        tpgemlat.UpdateGenFrequency(tpgeMLatSConfigs.cbo1090RX3Gen.SelectedItem.ToString(), dbsender.Value);
                        break;
                    case 3:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[3].AcceptChanges();
                        tpgemlat.UpdateGenFrequency(tpgeMLatSConfigs.cbo1090RX4Gen.SelectedItem.ToString(), dbsender.Value);
                        break;
                    case 6:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[6].AcceptChanges();
                        tpgemlat.UpdateGenFrequency(tpgeMLatSConfigs.cbo1030RX1Gen.SelectedItem.ToString(), dbsender.Value);
                        break;
                    case 4:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[4].AcceptChanges();
                        tpgemlat.UpdateGenFrequency(tpgeMLatSConfigs.cboUATRX1Gen.SelectedItem.ToString(), dbsender.Value);
                        break;
                    case 5:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[5].AcceptChanges();
                        tpgemlat.UpdateGenFrequency(tpgeMLatSConfigs.cboUATRX2Gen.SelectedItem.ToString(), dbsender.Value);
                        break;
                }
            }
        }
        /// <summary>
        /// Runs when a configuration name is picked. It expects the combo to have a "SelectedItem"
        /// binding, commits it, and accepts all changes on currentDataSet before reloading.
        /// </summary>
        private void HandleEventSConfigNameOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox dbsender = (ComboBox)sender;
            string[] metatagdata = dbsender.Tag.ToString().Split(',');
            int metatagIndex = Convert.ToInt16(metatagdata[1]);
            string metatagTableName = metatagdata[2];
            if ((metatagIndex >= 0) & (metatagTableName.Length > 0))
            {

                dbsender.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();
                // Spaces are removed before the name is used as a section: "Site A Config" becomes
                // "SiteAConfig".
                LoadConfiguration(dbsender.SelectedItem.ToString().Replace(" ", ""));
            }
        }
        /// <summary>
        /// Runs when a rise/fall combo changes. Only ports 0 to 3, the 1090 receivers, have
        /// rise/fall, so other port numbers store and send nothing. Tag parsing and its
        /// preconditions match the frequency handler.
        /// </summary>
        private void HandleEventPortRiseFallOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox dbsender = (ComboBox)sender;
            string[] metatagdata = dbsender.Tag.ToString().Split(',');
            int metatagIndex = Convert.ToInt16(metatagdata[1]);
            string metatagTableName = metatagdata[2];
            if ((metatagIndex >= 0) & (metatagTableName.Length > 0))
            {
                // The binding is written and currentDataSet is accepted before the bound or
                // unbound branch is chosen. A bound combo is then written a second time.
                dbsender.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();
                if (dbsender.DataBindings["SelectedItem"].IsBinding)
                {
                    
                    dbsender.DataBindings["SelectedItem"].WriteValue();
                   
                }
                else
                {
                    // An unbound combo stores its text in column 3 of row 0 of the port's table.
                    switch (Convert.ToByte(metatagdata[0]))
                    {
                        case 0:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[0].Rows[0][3] = dbsender.SelectedItem.ToString();
                            break;
                        case 1:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[1].Rows[0][3] = dbsender.SelectedItem.ToString();
                            break;
                        case 2:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[2].Rows[0][3] = dbsender.SelectedItem.ToString();
                            break;
                        case 3:
                            tpgeMLatSConfigs.datasetSConfigs.Tables[3].Rows[0][3] = dbsender.SelectedItem.ToString();
                            break;

                    }
                }
                // Commits the port's table. It then sends the new rise/fall to tpgemlat and to
                // UpdateGenRiseFallPulse, both with the generator name from that port's Gen combo.
                switch (Convert.ToByte(metatagdata[0]))
                {
                    case 0:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[0].AcceptChanges();
                        tpgemlat.UpdateGenRiseFall(tpgeMLatSConfigs.cbo1090RX1Gen.SelectedItem.ToString(), dbsender.SelectedItem.ToString());
                        UpdateGenRiseFallPulse(tpgeMLatSConfigs.cbo1090RX1Gen.SelectedItem.ToString(), dbsender.SelectedItem.ToString());
                        break;
                    case 1:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[1].AcceptChanges();
                        tpgemlat.UpdateGenRiseFall(tpgeMLatSConfigs.cbo1090RX2Gen.SelectedItem.ToString(), dbsender.SelectedItem.ToString());
                        UpdateGenRiseFallPulse(tpgeMLatSConfigs.cbo1090RX2Gen.SelectedItem.ToString(), dbsender.SelectedItem.ToString());
                        break;
                    case 2:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[2].AcceptChanges();
                        tpgemlat.UpdateGenRiseFall(tpgeMLatSConfigs.cbo1090RX3Gen.SelectedItem.ToString(), dbsender.SelectedItem.ToString());
                        UpdateGenRiseFallPulse(tpgeMLatSConfigs.cbo1090RX3Gen.SelectedItem.ToString(), dbsender.SelectedItem.ToString());
                        break;
                    case 3:
                        tpgeMLatSConfigs.datasetSConfigs.Tables[3].AcceptChanges();
                        tpgemlat.UpdateGenRiseFall(tpgeMLatSConfigs.cbo1090RX4Gen.SelectedItem.ToString(), dbsender.SelectedItem.ToString());
                        UpdateGenRiseFallPulse(tpgeMLatSConfigs.cbo1090RX4Gen.SelectedItem.ToString(), dbsender.SelectedItem.ToString());
                        break;
                }
            }
        }
        /// <summary>
        /// Runs when any generator combo changes. It only asks
        /// RefreshSplitCollectionButtonOptionsInPages to rebuild its options, with true as the
        /// argument.
        /// </summary>
        private void HandleEventRXGenOnSelectedIndexChanged(object sender, EventArgs e)
		{
            RefreshSplitCollectionButtonOptionsInPages(true);
		}

       
    }
}
