/*
 * Handles scenario commands from the touch screen side: choosing the scenario type and edit or
 * play mode, reporting the selected type through FromUIToKernel, choosing a channel grouping, and
 * writing virtual block fields and their one-shot rows into currentScenario. The handlers read and
 * write the shared static state scenarioTypeSelected, currentScenario and ScenarioMode. Each ends
 * by calling doScenarioMember.Set(), so that signal comes only after its changes are made. Block
 * payloads arrive as ASCII text split on commas, with field 0 holding the block number.
 * ATCRBS_MLAT, MLAT_UAT, MULTISCE and ADSB_MLAT scenarios ignore these block updates, and one-shot
 * rows for a block are generated in 0.1 steps between two values read from the block's record.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Description;
using NationalInstruments;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using AlvaLor;
using TPGEUtilities;
using uctrlScope;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {

        /// <summary>
        /// Static, so every form instance shares it; it is read only when switching to TCAS play,
        /// and a null value simply skips the display mode change there.
        /// </summary>
        public static rtcaScope currentScope = null;



        #region Double Tapping

        /// <summary>
        /// Maps a received type byte to scenarioTypeSelected. MLAT, UAT, true MLAT, multi-scenario
        /// and TCAS take effect only when mytools confirms them for TTG7000ProductKey, and TCAS
        /// also depends on TxReleaseNumber. XPDR and DME always take effect. When a check fails the
        /// previous selection stays, but ScenarioMode still becomes EDIT.
        /// </summary>
        private void Scenario_SetType(byte value)
        {
            switch (value)
            {
                case ((byte)TPGEUtilities.eScenarioType.ATCRBS_MLAT):
                    if (frmTMain.mytools.IsMLatInclude(frmTMain.TTG7000ProductKey))
                    {
                        frmTMain.scenarioTypeSelected = eScenarioType.ATCRBS_MLAT;
                    }
                    ScenarioMode = eTTGScenarioMode.EDIT;
                    break;
                case ((byte)TPGEUtilities.eScenarioType.MLAT_UAT):

                    if (frmTMain.mytools.IsUATInclude(frmTMain.TTG7000ProductKey))
                    {
                        frmTMain.scenarioTypeSelected = eScenarioType.MLAT_UAT;
                    }
                    ScenarioMode = eTTGScenarioMode.EDIT;
                    break;
                case ((byte)TPGEUtilities.eScenarioType.TRUE_MLAT):

                    if (frmTMain.mytools.IsTrueMLatInclude(frmTMain.TTG7000ProductKey))
                    {
                        frmTMain.scenarioTypeSelected = eScenarioType.TRUE_MLAT;
                    }
                    ScenarioMode = eTTGScenarioMode.EDIT;
                    break;
                case ((byte)TPGEUtilities.eScenarioType.XPDR):
                    frmTMain.scenarioTypeSelected = eScenarioType.XPDR;
                    ScenarioMode = eTTGScenarioMode.EDIT;
                    break;
                case ((byte)TPGEUtilities.eScenarioType.MULTISCE):
                    if (frmTMain.mytools.IsMULTISCEInclude(frmTMain.TTG7000ProductKey))
                    {
                        frmTMain.scenarioTypeSelected = eScenarioType.MULTISCE;
                    }
                    ScenarioMode = eTTGScenarioMode.EDIT;
                    break;
                case ((byte)TPGEUtilities.eScenarioType.TCAS):
                    if (frmTMain.mytools.IsTCASInclude(frmTMain.TxReleaseNumber, frmTMain.TTG7000ProductKey))
                    {
                        frmTMain.scenarioTypeSelected = eScenarioType.TCAS;
                    }
                    ScenarioMode = eTTGScenarioMode.EDIT;
                    break;
                case ((byte)TPGEUtilities.eScenarioType.DME):
                    frmTMain.scenarioTypeSelected = eScenarioType.DME;
                    ScenarioMode = eTTGScenarioMode.EDIT;
                    break;
                // TCAS_EDIT selects TCAS and is the only case that switches to PLAY, also putting
                // the scope, if one exists, into ad hoc play display; without the TCAS option it
                // falls back to EDIT and keeps the previous selection.
                case ((byte)TPGEUtilities.eScenarioType.TCAS_EDIT):
                    if (frmTMain.mytools.IsTCASInclude(frmTMain.TxReleaseNumber, frmTMain.TTG7000ProductKey))
                    {
                        frmTMain.scenarioTypeSelected = eScenarioType.TCAS;
                        if (currentScope != null)
                        {
                            currentScope.objIts.mode = (byte)TPGEUtilities.eDisplayMode.ADHOC_PLAY;
                        }
                        ScenarioMode = eTTGScenarioMode.PLAY;
                    }
                    else
                    {
                        ScenarioMode = eTTGScenarioMode.EDIT;
                    }
                    break;
                // Unknown bytes leave both the selection and ScenarioMode untouched, yet the
                // signal below still fires.
                default:

                    break;
            }
            // Reached after every branch of the switch, including unrecognised values.
            doScenarioMember.Set();
        }

        /// <summary>
        /// Turns scenarioTypeSelected into a text label and sends it with the source byte through
        /// FromUIToKernel.SDX2000_Instrument. XPDR and XPDR_UAT both report as XPDR, while types
        /// with no case here, such as ATCRBS_MLAT or TRUE_MLAT, report NONE.
        /// </summary>
        private void ScenarioTypeQuery(byte source)
        {
            string _ScenarioType = "";
            switch (frmTMain.scenarioTypeSelected)
            {
                case eScenarioType.TCAS:
                    _ScenarioType = "TCAS";
                    break;
                case eScenarioType.XPDR:
                case eScenarioType.XPDR_UAT:
                    _ScenarioType = "XPDR";
                    break;
                case eScenarioType.DME:
                    _ScenarioType = "DME";
                    break;
                case eScenarioType.MLAT_UAT:
                    _ScenarioType = "UAT";
                    break;
                case eScenarioType.MULTISCE:
                    _ScenarioType = "MULTI";
                    break;
                case eScenarioType.MELRITIX_TRAFFIC_GENERATOR:
                    _ScenarioType = "MELRITIX TRAFFIC GENERATOR";
                    break;
                case eScenarioType.DO260:
                    _ScenarioType = "DO260";
                    break;
                case eScenarioType.REAL_TIME:
                    _ScenarioType = "REAL TIME SIMULATION";
                    break;
                default:
                    _ScenarioType = "NONE";
                    break;
            }
            FromUIToKernel.SDX2000_Instrument(source, _ScenarioType);
            doScenarioMember.Set();
        }

        /// <summary>
        /// Applies a channel grouping to currentScenario only when the value is allowed for the
        /// selected type. ATCRBS_MLAT accepts all six groupings, MLAT_UAT only CIN_KEN_TN and
        /// KANSAS, and MULTISCE only MICHIGAN and CIN_KEN_TN. Any other type or value leaves the
        /// grouping as it was; for example, KANSAS under MULTISCE is ignored.
        /// </summary>
        private void Scenario_PelrizaChannelGrouping(byte value)
        {
            if (frmTMain.currentScenario != null)
            {
                if (frmTMain.scenarioTypeSelected == eScenarioType.ATCRBS_MLAT)
                {
                    switch (value)
                    {
                        case (byte)ePelrizaTxChannels.MICHIGAN:
                            frmTMain.currentScenario.ChannelGrouping = ePelrizaTxChannels.MICHIGAN;
                            break;
                        case (byte)ePelrizaTxChannels.CLEVELAND:
                            frmTMain.currentScenario.ChannelGrouping = ePelrizaTxChannels.CLEVELAND;
                            break;
                        case (byte)ePelrizaTxChannels.MINNESOTA:
                            frmTMain.currentScenario.ChannelGrouping = ePelrizaTxChannels.MINNESOTA;
                            break;
                        case (byte)ePelrizaTxChannels.IL_IND_MO:
                            frmTMain.currentScenario.ChannelGrouping = ePelrizaTxChannels.IL_IND_MO;
                            break;
                        case (byte)ePelrizaTxChannels.CIN_KEN_TN:
                            frmTMain.currentScenario.ChannelGrouping = ePelrizaTxChannels.CIN_KEN_TN;
                            break;
                        case (byte)ePelrizaTxChannels.KANSAS:
                            frmTMain.currentScenario.ChannelGrouping = ePelrizaTxChannels.KANSAS;
                            break;
                        default:

                            break;
                    }
                }

                if (frmTMain.scenarioTypeSelected == eScenarioType.MLAT_UAT)
                {
                    switch (value)
                    {
                        case (byte)ePelrizaTxChannels.CIN_KEN_TN:
                            frmTMain.currentScenario.ChannelGrouping = ePelrizaTxChannels.CIN_KEN_TN;
                            break;
                        case (byte)ePelrizaTxChannels.KANSAS:
                            frmTMain.currentScenario.ChannelGrouping = ePelrizaTxChannels.KANSAS;
                            break;
                        default:

                            break;
                    }
                }

                if (frmTMain.scenarioTypeSelected == eScenarioType.MULTISCE)
                {
                    switch (value)
                    {
                        case (byte)ePelrizaTxChannels.MICHIGAN:
                            frmTMain.currentScenario.ChannelGrouping = ePelrizaTxChannels.MICHIGAN;
                            break;
                        case (byte)ePelrizaTxChannels.CIN_KEN_TN:
                            frmTMain.currentScenario.ChannelGrouping = ePelrizaTxChannels.CIN_KEN_TN;
                            break;
                        default:

                            break;
                    }
                }
            }
            // Signalled even when there is no current scenario and nothing was changed.
            doScenarioMember.Set();
        }


        /// <summary>
        /// Writes one field of a virtual block. Field 0 is the block number, field 1 picks the
        /// field, field 2 carries the value, and field 3 carries a second value for antenna flag
        /// and azimuth. Each command maps to a fixed column number passed to UpdateVBlockData, and
        /// some numeric codes are turned into display text first.
        /// </summary>
        private void Scenario_VDBUpdateFields(byte[] data)
        {
            // Too few fields or a non-numeric block number makes the index or Convert call throw
            // here, before anything is written.
            string[] _SplitData = Encoding.ASCII.GetString(data).Split(',');

            int _NBlock = Convert.ToInt16(_SplitData[0]);

            // For ATCRBS_MLAT, MLAT_UAT, MULTISCE and ADSB_MLAT scenarios nothing is written, and
            // only the signal fires.
            if (frmTMain.currentScenario.ScenarioType != eScenarioType.ATCRBS_MLAT
                && frmTMain.currentScenario.ScenarioType != eScenarioType.MLAT_UAT
                && frmTMain.currentScenario.ScenarioType != eScenarioType.MULTISCE
                && frmTMain.currentScenario.ScenarioType != eScenarioType.ADSB_MLAT)
            {
                // Grows the block count so the addressed block exists. The amount added is the
                // shortfall, so numVT ends equal to the block number: with 3 blocks, block 5 gives
                // 3 + 2 = 5. A block at or below the count leaves it unchanged.
                if (frmTMain.currentScenario.numVT.Value - _NBlock < 0)
                {
                    frmTMain.currentScenario.numVT.Value += Math.Abs(frmTMain.currentScenario.numVT.Value - _NBlock);
                }


                switch (Convert.ToByte(_SplitData[1]))
                {
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Mode:
                        // Only two airborne roles have a text form; any other role value writes
                        // nothing to column 3.
                        switch (Convert.ToByte(_SplitData[2]))
                        {
                            case (byte)eAirborneRole.ALTITUDE_REPORTING:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 3, "Mode C");
                                break;
                            case (byte)eAirborneRole.MODE_S_TCAS_ONLY:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 3, "Mode S TCAS Only");
                                break;


                        }
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Enable:
                        // The enabled count in numVTEnable is refreshed from GetVTsEnable after
                        // each enable change.
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 2, _SplitData[2]);
                        frmTMain.currentScenario.numVTEnable.Value = frmTMain.currentScenario.GetVTsEnable();
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.CallSign:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 15, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Flag:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 16, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Range:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 5, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.BeaconCode:
                        // The beacon value is a 1-based channel number looked up in the channel
                        // table for the running release. Release 0 uses the old table and the
                        // listed newer releases use the new one, so value 3 selects element 2.
                        // Release numbers that are not listed write nothing.
                        switch (TxReleaseNumber)
                        {
                            case 0:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 19, mytools.TxChannelsOldRelease[(Convert.ToByte(_SplitData[2]) - 1)]);
                                break;
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 20:
                            case 21:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 19, mytools.TxChannelsNewRelease[Convert.ToByte(_SplitData[2]) - 1]);
                                break;
                            case 50:
                            case 51:
                            case 52:
                            case 53:
                            case 54:
                            case 55:
                            case 80:
                            case 85:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 19, mytools.TxChannelsNewRelease[Convert.ToByte(_SplitData[2]) - 1]);
                                break;
                        }
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.PI:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 6, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Velocity:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 7, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Altitude:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 8, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Elevation:
                        // 1 is stored as Top Only and 0 as Bottom Only; other values leave column
                        // 17 as it was.
                        switch (Convert.ToByte(_SplitData[2]))
                        {

                            case 1:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 17, "Top Only");
                                break;
                            case 0:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 17, "Bottom Only");
                                break;

                        }
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.N_DeltaAlt:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 9, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Bearing:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 10, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.VSpeed:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 11, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Heading:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 12, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Track:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 13, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Climb:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 1, _SplitData[2]);
                        break;
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Turn:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 14, _SplitData[2]);
                        break;
                    // Antenna flag writes field 2 into column 4. It then takes field 3 and stores
                    // in column 17 the same Top Only or Bottom Only text that the elevation
                    // command uses.
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.AntennaFlag:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 4, _SplitData[2]);
                        switch (Convert.ToByte(_SplitData[3]))
                        {

                            case 1:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 17, "Top Only");
                                break;
                            case 0:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 17, "Bottom Only");
                                break;

                        }
                        break;
                    // Azimuth also writes field 2 into column 4, then stores the quadrant name
                    // chosen by field 3 in column 18; an unlisted quadrant code writes no name.
                    case (byte)eScenarioCommandSuffixFromTouchScreenUI.Azimuth:
                        frmTMain.currentScenario.UpdateVBlockData(_NBlock, 4, _SplitData[2]);
                        switch (Convert.ToByte(_SplitData[3]))
                        {

                            case (byte)eVirtualBlockAzimuth.Forward:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 18, "Forward");
                                break;
                            case (byte)eVirtualBlockAzimuth.Right:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 18, "Right");
                                break;
                            case (byte)eVirtualBlockAzimuth.After:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 18, "After");
                                break;
                            case (byte)eVirtualBlockAzimuth.Left:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 18, "Left");
                                break;
                            case (byte)eVirtualBlockAzimuth.Any_Quadrant:
                                frmTMain.currentScenario.UpdateVBlockData(_NBlock, 18, "Any Quadrant");
                                break;

                        }
                        break;
                    // Unrecognised commands change nothing.
                    default:

                        break;
                }
            }

            doScenarioMember.Set();
        }

        /// <summary>
        /// Rebuilds a block's one-shot rows from scratch. Field 0 is the block number and field 1
        /// the number of rows wanted. Two start values are read from columns 15 and 16 of the block
        /// record, and the row count is capped at how many 0.1 steps fit between them.
        /// </summary>
        private void Scenario_VDBOneShotNTimes(byte[] data)
        {
            double _SO = 0;
            string[] _SplitData = Encoding.ASCII.GetString(data).Split(',');

            int _NBlock = Convert.ToInt16(_SplitData[0]);

            if (frmTMain.currentScenario.ScenarioType != eScenarioType.ATCRBS_MLAT
                && frmTMain.currentScenario.ScenarioType != eScenarioType.MLAT_UAT
                && frmTMain.currentScenario.ScenarioType != eScenarioType.MULTISCE
                && frmTMain.currentScenario.ScenarioType != eScenarioType.ADSB_MLAT)
            {
                if (frmTMain.currentScenario.numVT.Value - _NBlock < 0)
                {
                    frmTMain.currentScenario.numVT.Value += Math.Abs(frmTMain.currentScenario.numVT.Value - _NBlock);
                }

                DataRow _vbrecord = frmTMain.currentScenario.GetVBlockRecord(_NBlock);
                // Text in either column that does not parse as a number counts as 0, so two
                // unparseable columns give an empty span and no rows.
                double _SOMin = double.TryParse(_vbrecord[15].ToString(), out _SO) ? _SO : 0;
                double _SOMax = double.TryParse(_vbrecord[16].ToString(), out _SO) ? _SO : 0;
                // The block's existing one-shot rows are deleted first, so the rows added below
                // replace them rather than adding to them.
                frmTMain.currentScenario.RemoveVDBOSs("NBlock = " + _vbrecord[0].ToString());
                // The count is the smaller of the request and the number of 0.1 steps in the span,
                // truncated by the cast. With 0 and 1 the span holds 10 steps, so a request of 4
                // gives 4 rows and a request of 25 gives 10. An empty or reversed span gives 0 or
                // less and no rows.
                int limit = (int)((_SOMax - _SOMin) / .1) > Convert.ToInt16(_SplitData[1]) ? Convert.ToInt32(_SplitData[1]) : (int)((_SOMax - _SOMin) / .1);

                double _curSO = _SOMin;
                double _lastSO = 0;
                // Each row gets position i, interval number i + 1 and a start 0.1 above the
                // previous one; from 0 that is (0, 1, 0.0), (1, 2, 0.1), (2, 3, 0.2). Starts are
                // built by repeated addition, so they carry ordinary binary rounding.
                for (int i = 0; i < limit; i++)
                {
                    _lastSO = _curSO + .1;

                    AddVDBOneShotTable(_NBlock, (short)i, true, _curSO, (short)(i + 1));
                    _curSO = _lastSO;
                }
            }
            doScenarioMember.Set();
        }

        /// <summary>
        /// Update Touch Screen One-Shot Fields with Received Data 
        /// </summary>
        /// <param name="data"> comma separated data
        /// [0] block number
        /// [1] command
        /// [2] interval
        /// [3] value</param>

        private void Scenario_VDBOSUpdateFields(byte[] data)
        {
            // Command 0 writes the value as a number into column 2 of the matching one-shot row,
            // and command 1 writes it as a boolean into column 3; other commands change nothing.
            string[] _SplitData = Encoding.ASCII.GetString(data).Split(',');


            int limit = 0;

            double _so = 0;
            bool bIsBlockAdded = false;
            // Parsing and table work run inside try, so a failure is reported through
            // ShowErrorIndicator and finally still signals doScenarioMember. Examples are a
            // non-numeric block number, or a value that Convert.ToBoolean rejects, such as 1
            // instead of True.
            try
            {
                short _Interval = Convert.ToInt16(_SplitData[2]);
                int _NBlock = Convert.ToInt16(_SplitData[0]);

                if (frmTMain.currentScenario.ScenarioType != eScenarioType.ATCRBS_MLAT
                    && frmTMain.currentScenario.ScenarioType != eScenarioType.MLAT_UAT
                    && frmTMain.currentScenario.ScenarioType != eScenarioType.MULTISCE
                    && frmTMain.currentScenario.ScenarioType != eScenarioType.ADSB_MLAT)
                {
                    // Same growth as in the other block handlers, but here it also records that
                    // the block was just created.
                    if (frmTMain.currentScenario.numVT.Value - _NBlock < 0)
                    {
                        frmTMain.currentScenario.numVT.Value += Math.Abs(frmTMain.currentScenario.numVT.Value - _NBlock);
                        bIsBlockAdded = true;
                    }

                    DataRow _vbrecord = frmTMain.currentScenario.GetVBlockRecord(_NBlock);
                    double _SOMin = double.TryParse(_vbrecord[15].ToString(), out _so) ? _so : 0;
                    double _SOMax = double.TryParse(_vbrecord[16].ToString(), out _so) ? _so : 0;


                    // A newly created block gets its rows built as in Scenario_VDBOneShotNTimes,
                    // but capped by the requested interval instead of a count, so the requested
                    // row exists whenever it fits in the span.
                    if (bIsBlockAdded)
                    {
                        frmTMain.currentScenario.RemoveVDBOSs("NBlock = " + _vbrecord[0].ToString());
                        limit = (int)((_SOMax - _SOMin) / .1) > Convert.ToInt16(_SplitData[2]) ? Convert.ToInt32(_SplitData[2]) : (int)((_SOMax - _SOMin) / .1);
                        double _curSO = _SOMin;
                        double _lastSO = 0;
                        for (int i = 0; i < limit; i++)
                        {
                            _lastSO = _curSO + .1;
                            AddVDBOneShotTable(_NBlock, (short)i, true, _curSO, (short)(i + 1));
                            _curSO = _lastSO;
                        }

                    }

                    // Looks up the row for this block and interval; an empty result means the
                    // interval lies beyond the rows made so far.
                    DataRow[] _OneShotRecord = frmTMain.currentScenario.SelectVDBOSs("NBlock = " + _NBlock.ToString() + "AND NInterval = " + _Interval.ToString(), "");

                    if (_OneShotRecord.Length <= 0)
                    {
                        short _index = 0;
                        double _curSO = 0;
                        double _lastSO = 0;
                        // get the row which has the greatest interval
                        DataRow[] _GreatestIntervalOSRow = frmTMain.currentScenario.SelectVDBOSs("NBlock = " + _NBlock.ToString(), "NInterval DESC");
                        if (_GreatestIntervalOSRow.Length > 0)
                        {
                            // Extension continues after the highest existing interval (column 1,
                            // counted from 1, so it is the next loop index) one step after its start
                            // value (column 2), and runs up to the requested interval without the
                            // min/max cap.
                            _index = Convert.ToInt16(_GreatestIntervalOSRow[0][1].ToString());
                            _curSO = Convert.ToDouble(_GreatestIntervalOSRow[0][2].ToString()) + .1;
                            limit = _Interval;
                        }
                        else
                        {
                            // With no rows yet, generation starts at position 0 from the first
                            // start value and is capped by both the interval and the span. For
                            // example, span 0 to 1 with interval 15 gives 10 rows, so interval 15
                            // still has no row.
                            limit = (int)((_SOMax - _SOMin) / .1) > _Interval ? _Interval : (int)((_SOMax - _SOMin) / .1);
                            _curSO = _SOMin;
                        }

                        // The loop adds only the missing positions: with a stored column 1 of 4
                        // and interval 7, i runs 4, 5 and 6 and adds intervals 5, 6 and 7.
                        for (int i = _index; i < limit; i++)
                        {
                            _lastSO = _curSO + .1;

                            AddVDBOneShotTable(_NBlock, (short)i, true, _curSO, (short)(i + 1));
                            _curSO = _lastSO;
                        }

                        // Queried again so that the edit below can reach a row added just now.
                        _OneShotRecord = frmTMain.currentScenario.SelectVDBOSs("NBlock = " + _NBlock.ToString() + "AND NInterval = " + _Interval.ToString(), "");
                    }


                    // When the interval still has no row, as in the capped case above, the command
                    // is dropped without an error.
                    if (_OneShotRecord.Length > 0)
                    {
                        switch (Convert.ToByte(_SplitData[1]))
                        {
                            case 0:
                                // BeginEdit and EndEdit wrap the write so the row's change is
                                // applied as one edit.
                                _OneShotRecord[0].BeginEdit();
                                _OneShotRecord[0][2] = Convert.ToDouble(_SplitData[3]);
                                _OneShotRecord[0].EndEdit();
                                break;
                            case 1:
                                _OneShotRecord[0].BeginEdit();
                                _OneShotRecord[0][3] = Convert.ToBoolean(_SplitData[3]);
                                _OneShotRecord[0].EndEdit();
                                break;
                            default:

                                break;
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // Errors are shown through the menu name control instead of being rethrown.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - VDB One-Shot Data Update Fields - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }
        #endregion









    }
}
