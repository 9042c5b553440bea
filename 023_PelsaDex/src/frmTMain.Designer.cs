using System;
using System.Data;

namespace PelsaDex
{
    partial class frmTMain
    {
        #region Scenario Events

        private void Scenario_DynamicDF16UpdateFields(byte[] data)
        {
            string[] msgs = System.Text.Encoding.ASCII.GetString(data).Split(',');
            int highestReading = 0;
            byte REPLYDF = 0;
            byte ResponderID = 0;
            string Message = String.Empty;
            uint ReplyNum = 0;
            byte ReplyLen = 0;
            byte ReplyDelay = 0;
            uint FixedITF = 0;
            double position = 0;

            string newMessage = String.Empty;
            bool isScaled = false;
            bool isQ1090 = false;

            try
            {
                int INumber = System.Convert.ToInt16(msgs[0]);
                Int16 NInterval = System.Convert.ToInt16(msgs[2]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Q1090:
                        if (currentScenario.numDynQ1090RX1.Value - INumber < 0)
                        {
                            currentScenario.numDynQ1090RX1.Value += System.Math.Abs(currentScenario.numDynQ1090RX1.Value - INumber);
                            isScaled = true;
                        }
                        break;
                    case TPGEUtilities.eScenarioType.ABNORMAL:
                    case TPGEUtilities.eScenarioType.CUSTOM:
                        isQ1090 = true;
                        break;
                    default:
                        if (currentScenario.numDynamic.Value - INumber < 0)
                        {
                            currentScenario.numDynamic.Value += System.Math.Abs(currentScenario.numDynamic.Value - INumber);
                            isScaled = true;
                        }
                        break;
                }

                if (!isQ1090)
                {
                    INumber = currentScenario.GetINumber(AlvaLor.eIType.DYNAMIC, (Int16)INumber, (Int16)INumber, "");

                    DataRow iRow = currentScenario.GetIntruderRecord(3, INumber);
                    double StartPosition = double.TryParse(iRow[3].ToString(), out position) ? position : 0;
                    double EndPosition = double.TryParse(iRow[4].ToString(), out position) ? position : 0;

                    if (isScaled)
                    {
                        currentScenario.RemoveDF16Reply("INumber = " + INumber, AlvaLor.eIType.DYNAMIC);

                        highestReading = (int)((EndPosition - StartPosition) / 0.1) > System.Convert.ToInt32(msgs[2]) ?
                            System.Convert.ToInt32(msgs[2]) : (int)((EndPosition - StartPosition) / 0.1);

                        double startPos = StartPosition;
                        double endPos = 0;
                        for (int nIntervalCounter = 0; nIntervalCounter < highestReading; nIntervalCounter++)
                        {
                            endPos = startPos + 0.1;
                            AddDF16ReplyScenarioTable(INumber, (uint)(uint.TryParse(iRow[5].ToString(), out FixedITF) ? (int)FixedITF : 0), "Dynamic", true, 0, 0,
                                mytools.VDSDF16, 0, 0, 0, 0, startPos, endPos, (Int16)(nIntervalCounter + 1));
                            startPos = endPos;
                        }
                    }

                    DataRow[] dr1 = currentScenario.SelectDF16Replies("INumber = " + INumber + "AND NInterval = " + NInterval, "", AlvaLor.eIType.DYNAMIC);

                    if (dr1.Length <= 0)
                    {
                        Int16 startRow = 0;
                        double startPos = 0;
                        double endPos = 0;

                        DataRow[] dr2 = currentScenario.SelectDF16Replies("INumber = " + INumber, "NInterval DESC", AlvaLor.eIType.DYNAMIC);
                        if (dr2.Length > 0)
                        {
                            startRow = System.Convert.ToInt16(dr2[0][12].ToString());
                            startPos = System.Convert.ToDouble(dr2[0][9].ToString());
                            highestReading = NInterval;
                        }
                        else
                        {
                            highestReading = (int)((EndPosition - StartPosition) / 0.1) > NInterval ? NInterval : (int)((EndPosition - StartPosition) / 0.1);
                            startPos = StartPosition;
                        }

                        for (int nIntervalCounter = startRow; nIntervalCounter < highestReading; nIntervalCounter++)
                        {
                            endPos = startPos + 0.1;
                            AddDF16ReplyScenarioTable(INumber, (uint)(uint.TryParse(iRow[5].ToString(), out FixedITF) ? (int)FixedITF : 0), "Dynamic", true, 0, 0,
                                mytools.VDSDF16, 0, 0, 0, 0, startPos, endPos, (Int16)(nIntervalCounter + 1));
                            startPos = endPos;
                        }

                        dr1 = currentScenario.SelectDF16Replies("INumber = " + INumber + "AND NInterval = " + NInterval, "", AlvaLor.eIType.DYNAMIC);
                    }

                    if (dr1.Length > 0)
                    {
                        switch (System.Convert.ToByte(msgs[1]))
                        {
                            case 0:
                                dr1[0].BeginEdit();
                                dr1[0][8] = System.Convert.ToDouble(msgs[3]);
                                dr1[0].EndEdit();
                                break;
                            case 1:
                                dr1[0].BeginEdit();
                                dr1[0][9] = System.Convert.ToDouble(msgs[3]);
                                dr1[0].EndEdit();
                                break;
                            case 2:
                                dr1[0].BeginEdit();
                                dr1[0][10] = System.Convert.ToBoolean(msgs[3]);
                                dr1[0].EndEdit();
                                break;
                            case 3:
                                ReplyLen = System.Convert.ToByte(dr1[0][5].ToString());
                                ReplyDelay = System.Convert.ToByte(dr1[0][4].ToString());
                                newMessage = mytools.GetBinFormat(dr1[0][2].ToString(), ReplyLen);
                                newMessage = newMessage.Remove(32, 56).Insert(32, mytools.GetBinFormat(msgs[3].PadLeft(14, '0'), 56));

                                mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, ReplyDelay, ReplyLen, mytools.GetHexFormat(newMessage), ref REPLYDF, ref ResponderID, ref Message, ref ReplyNum, ref newMessage);

                                dr1[0].BeginEdit();
                                dr1[0][2] = newMessage;
                                dr1[0][1] = mytools.GetBytes(mytools.GetBinFormat(newMessage, ReplyLen));
                                dr1[0].EndEdit();
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic DF16 Reply Interval Update Fields - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        private void Scenario_StaticUF0NIntervals(byte[] data)
        {
            string[] msgs = System.Text.Encoding.ASCII.GetString(data).Split(',');
            uint FixedITF = 0;

            double position = 0;
            bool isQ1090 = false;

            try
            {
                int INumber = System.Convert.ToInt16(msgs[0]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Q1090:
                        if (currentScenario.numStatQ1090RX1.Value - INumber < 0)
                        {
                            currentScenario.numStatQ1090RX1.Value += System.Math.Abs(currentScenario.numStatQ1090RX1.Value - INumber);
                        }
                        break;
                    case TPGEUtilities.eScenarioType.ABNORMAL:
                    case TPGEUtilities.eScenarioType.CUSTOM:
                        isQ1090 = true;
                        break;

                    default:
                        if (currentScenario.numStatic.Value - INumber < 0)
                        {
                            currentScenario.numStatic.Value += System.Math.Abs(currentScenario.numStatic.Value - INumber);
                        }
                        break;
                }

                if (!isQ1090)
                {
                    INumber = currentScenario.GetINumber(AlvaLor.eIType.STATIC, (Int16)INumber, (Int16)INumber, "");

                    DataRow iRow = currentScenario.GetIntruderRecord(2, INumber);
                    double StartPosition = double.TryParse(iRow[48].ToString(), out position) ? position : 0;
                    double EndPosition = double.TryParse(iRow[49].ToString(), out position) ? position : 0;

                    currentScenario.RemoveUF0("INumber = " + INumber, AlvaLor.eIType.STATIC);

                    int highestReading = (int)((EndPosition - StartPosition) / 0.1) > System.Convert.ToInt32(msgs[1]) ?
                        System.Convert.ToInt32(msgs[1]) : (int)((EndPosition - StartPosition) / 0.1);

                    double startPos = StartPosition;
                    double endPos = 0;
                    for (int nIntervalCounter = 0; nIntervalCounter < highestReading; nIntervalCounter++)
                    {
                        endPos = startPos + 0.1;
                        AddUF0ScenarioTable(INumber, (Int16)(nIntervalCounter), (uint)(uint.TryParse(iRow[3].ToString(), out FixedITF) ? (int)FixedITF : 0),
                            "Static", true, 1, 0, 0, startPos, endPos, (Int16)(nIntervalCounter + 1));
                        startPos = endPos;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static Intruder UF0 Reply Intervals - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        private void Scenario_DynamicUF0NIntervals(byte[] data)
        {
            string[] msgs = System.Text.Encoding.ASCII.GetString(data).Split(',');
            uint FixedITF = 0;
            double position = 0;
            bool isQ1090 = false;

            try
            {
                int INumber = System.Convert.ToInt16(msgs[0]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Q1090:
                        if (currentScenario.numDynQ1090RX1.Value - INumber < 0)
                        {
                            currentScenario.numDynQ1090RX1.Value += System.Math.Abs(currentScenario.numDynQ1090RX1.Value - INumber);
                        }
                        break;
                    case TPGEUtilities.eScenarioType.ABNORMAL:
                    case TPGEUtilities.eScenarioType.CUSTOM:
                        isQ1090 = true;
                        break;
                    default:
                        if (currentScenario.numDynamic.Value - INumber < 0)
                        {
                            currentScenario.numDynamic.Value += System.Math.Abs(currentScenario.numDynamic.Value - INumber);
                        }
                        break;
                }

                if (!isQ1090)
                {
                    INumber = currentScenario.GetINumber(AlvaLor.eIType.DYNAMIC, (Int16)INumber, (Int16)INumber, "");

                    DataRow iRow = currentScenario.GetIntruderRecord(3, INumber);
                    double StartPosition = double.TryParse(iRow[3].ToString(), out position) ? position : 0;
                    double EndPosition = double.TryParse(iRow[4].ToString(), out position) ? position : 0;

                    currentScenario.RemoveUF0("INumber = " + INumber, AlvaLor.eIType.DYNAMIC);

                    int highestReading = (int)((EndPosition - StartPosition) / 0.1) > System.Convert.ToInt32(msgs[1]) ?
                        System.Convert.ToInt32(msgs[1]) : (int)((EndPosition - StartPosition) / 0.1);

                    double startPos = StartPosition;

                    double endPos = 0;
                    for (int nIntervalCounter = 0; nIntervalCounter < highestReading; nIntervalCounter++)
                    {
                        endPos = startPos + 0.1;
                        AddUF0ScenarioTable(INumber, (Int16)(nIntervalCounter), (uint)(uint.TryParse(iRow[5].ToString(), out FixedITF) ? (int)FixedITF : 0),
                            "Dynamic", true, 1, 0, 0, startPos, endPos, (Int16)(nIntervalCounter + 1));

                        startPos = endPos;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder UF0 Reply Intervals - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        private void Scenario_StaticUF0UpdateFields(byte[] data)
        {
            string[] msgs = System.Text.Encoding.ASCII.GetString(data).Split(',');
            int highestReading = 0;
            byte REPLYDF = 0;
            byte ResponderID = 0;
            string Message = String.Empty;
            uint ReplyNum = 0;
            byte ReplyLen = 0;
            byte ReplyDelay = 0;
            uint FixedITF = 0;
            double position = 0;

            string newMessage = String.Empty;
            bool isScaled = false;
            bool isQ1090 = false;

            try
            {
                int INumber = System.Convert.ToInt16(msgs[0]);
                Int16 NInterval = System.Convert.ToInt16(msgs[2]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Q1090:
                        if (currentScenario.numStatQ1090RX1.Value - INumber < 0)
                        {
                            currentScenario.numStatQ1090RX1.Value += System.Math.Abs(currentScenario.numStatQ1090RX1.Value - INumber);
                            isScaled = true;
                        }
                        break;
                    case TPGEUtilities.eScenarioType.ABNORMAL:
                    case TPGEUtilities.eScenarioType.CUSTOM:
                        isQ1090 = true;
                        break;
                    default:
                        if (currentScenario.numStatic.Value - INumber < 0)
                        {
                            currentScenario.numStatic.Value += System.Math.Abs(currentScenario.numStatic.Value - INumber);
                            isScaled = true;
                        }
                        break;
                }

                if (!isQ1090)
                {
                    INumber = currentScenario.GetINumber(AlvaLor.eIType.STATIC, (Int16)INumber, (Int16)INumber, "");

                    DataRow iRow = currentScenario.GetIntruderRecord(2, INumber);
                    double StartPosition = double.TryParse(iRow[48].ToString(), out position) ? position : 0;
                    double EndPosition = double.TryParse(iRow[49].ToString(), out position) ? position : 0;

                    if (isScaled)
                    {
                        currentScenario.RemoveUF0("INumber = " + INumber, AlvaLor.eIType.STATIC);

                        highestReading = (int)((EndPosition - StartPosition) / 0.1) > System.Convert.ToInt32(msgs[2]) ?
                            System.Convert.ToInt32(msgs[2]) : (int)((EndPosition - StartPosition) / 0.1);

                        double startPos = StartPosition;
                        double endPos = 0;
                        for (int nIntervalCounter = 0; nIntervalCounter < highestReading; nIntervalCounter++)
                        {
                            endPos = startPos + 0.1;
                            AddUF0ScenarioTable(INumber, (Int16)(nIntervalCounter), (uint)(uint.TryParse(iRow[3].ToString(), out FixedITF) ? (int)FixedITF : 0),
                                "Static", true, 1, 0, 0, startPos, endPos, (Int16)(nIntervalCounter + 1));
                            startPos = endPos;
                        }
                    }


                    DataRow[] dr1 = currentScenario.SelectUF0s("INumber = " + INumber + "AND NInterval = " + NInterval, "", AlvaLor.eIType.STATIC);

                    if (dr1.Length <= 0)
                    {
                        Int16 startRow = 0;
                        double startPos = 0;
                        double endPos = 0;

                        DataRow[] dr2 = currentScenario.SelectUF0s("INumber = " + INumber, "NInterval DESC", AlvaLor.eIType.STATIC);
                        if (dr2.Length > 0)
                        {
                            startRow = System.Convert.ToInt16(dr2[0][15].ToString());
                            startPos = System.Convert.ToDouble(dr2[0][9].ToString());
                            highestReading = NInterval;
                        }
                        else
                        {
                            highestReading = (int)((EndPosition - StartPosition) / 0.1) > NInterval ? NInterval : (int)((EndPosition - StartPosition) / 0.1);
                            startPos = StartPosition;
                        }

                        for (int nIntervalCounter = startRow; nIntervalCounter < highestReading; nIntervalCounter++)
                        {
                            endPos = startPos + 0.1;
                            AddUF0ScenarioTable(INumber, (Int16)(nIntervalCounter), (uint)(uint.TryParse(iRow[3].ToString(), out FixedITF) ? (int)FixedITF : 0),
                                "Static", true, 1, 0, 0, startPos, endPos, (Int16)(nIntervalCounter + 1));

                            startPos = endPos;
                        }

                        dr1 = currentScenario.SelectUF0s("INumber = " + INumber + "AND NInterval = " + NInterval, "", AlvaLor.eIType.STATIC);
                    }


                    if (dr1.Length > 0)
                    {
                        switch (System.Convert.ToByte(msgs[1]))
                        {
                            case 0:
                                dr1[0].BeginEdit();
                                dr1[0][8] = System.Convert.ToDouble(msgs[3]);
                                dr1[0].EndEdit();
                                break;
                            case 1:
                                dr1[0].BeginEdit();
                                dr1[0][9] = System.Convert.ToDouble(msgs[3]);
                                dr1[0].EndEdit();
                                break;
                            case 2:
                                dr1[0].BeginEdit();
                                dr1[0][10] = System.Convert.ToBoolean(msgs[3]);
                                dr1[0].EndEdit();
                                break;
                            case 4:  //KBP
                                {
                                    byte KBP = System.Convert.ToByte(msgs[3]);

                                    ReplyLen = System.Convert.ToByte(dr1[0][5].ToString());
                                    ReplyDelay = System.Convert.ToByte(dr1[0][4].ToString());

                                    newMessage = mytools.GetBinFormat(dr1[0][2].ToString(), ReplyLen);
                                    newMessage = newMessage.Remove(13, 1).Insert(13, KBP.ToString());

                                    mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, ReplyDelay, ReplyLen,
                                        mytools.GetHexFormat(newMessage), ref REPLYDF, ref ResponderID, ref Message, ref ReplyNum, ref newMessage);

                                    dr1[0].BeginEdit();
                                    dr1[0][12] = System.Convert.ToInt16(msgs[3]);
                                    dr1[0][2] = newMessage;
                                    dr1[0].EndEdit();
                                }
                                break;
                            case 3:  //DS
                                {
                                    byte DS = System.Convert.ToByte(msgs[3]);

                                    ReplyLen = System.Convert.ToByte(dr1[0][5].ToString());
                                    ReplyDelay = System.Convert.ToByte(dr1[0][4].ToString());

                                    newMessage = mytools.GetBinFormat(dr1[0][2].ToString(), ReplyLen);
                                    newMessage = newMessage.Remove(8, 1).Insert(8, DS.ToString());

                                    mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, ReplyDelay, ReplyLen,
                                        mytools.GetHexFormat(newMessage), ref REPLYDF, ref ResponderID, ref Message, ref ReplyNum, ref newMessage);

                                    dr1[0].BeginEdit();
                                    dr1[0][11] = System.Convert.ToInt16(msgs[3]);
                                    dr1[0][2] = newMessage;
                                    dr1[0].EndEdit();
                                }
                                break;
                            case 5:  //KSP
                                {
                                    byte KSP = System.Convert.ToByte(msgs[3]);

                                    ReplyLen = System.Convert.ToByte(dr1[0][5].ToString());
                                    ReplyDelay = System.Convert.ToByte(dr1[0][4].ToString());

                                    newMessage = mytools.GetBinFormat(dr1[0][2].ToString(), ReplyLen);
                                    newMessage = newMessage.Remove(14, 8).Insert(14, mytools.GetBinFormat(KSP.ToString(), 8).PadLeft(8,'0'));

                                    mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, ReplyDelay, ReplyLen,
                                        mytools.GetHexFormat(newMessage), ref REPLYDF, ref ResponderID, ref Message, ref ReplyNum, ref newMessage);

                                    dr1[0].BeginEdit();
                                    dr1[0][13] = System.Convert.ToInt16(msgs[3]);
                                    dr1[0][2] = newMessage;
                                    dr1[0].EndEdit();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static UF0 Interval Update Fields - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        private void Scenario_DynamicUF0UpdateFields(byte[] data)
        {
            string[] msgs = System.Text.Encoding.ASCII.GetString(data).Split(',');
            int highestReading = 0;
            byte REPLYDF = 0;
            byte ResponderID = 0;
            string Message = String.Empty;
            uint ReplyNum = 0;
            byte ReplyLen = 0;
            byte ReplyDelay = 0;
            uint FixedITF = 0;
            double position = 0;

            string newMessage = String.Empty;
            bool isScaled = false;
            bool isQ1090 = false;

            try
            {
                int INumber = System.Convert.ToInt16(msgs[0]);
                Int16 NInterval = System.Convert.ToInt16(msgs[2]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Q1090:
                        if (currentScenario.numDynQ1090RX1.Value - INumber < 0)
                        {
                            currentScenario.numDynQ1090RX1.Value += System.Math.Abs(currentScenario.numDynQ1090RX1.Value - INumber);
                            isScaled = true;
                        }
                        break;
                    case TPGEUtilities.eScenarioType.ABNORMAL:
                    case TPGEUtilities.eScenarioType.CUSTOM:
                        isQ1090 = true;
                        break;
                    default:
                        if (currentScenario.numDynamic.Value - INumber < 0)
                        {
                            currentScenario.numDynamic.Value += System.Math.Abs(currentScenario.numDynamic.Value - INumber);
                            isScaled = true;
                        }
                        break;
                }

                if (!isQ1090)
                {
                    INumber = currentScenario.GetINumber(AlvaLor.eIType.DYNAMIC, (Int16)INumber, (Int16)INumber, "");

                    DataRow iRow = currentScenario.GetIntruderRecord(3, INumber);
                    double StartPosition = double.TryParse(iRow[3].ToString(), out position) ? position : 0;
                    double EndPosition = double.TryParse(iRow[4].ToString(), out position) ? position : 0;


                    if (isScaled)
                    {
                        currentScenario.RemoveUF0("INumber = " + INumber, AlvaLor.eIType.DYNAMIC);

                        highestReading = (int)((EndPosition - StartPosition) / 0.1) > System.Convert.ToInt32(msgs[2]) ?
                            System.Convert.ToInt32(msgs[2]) : (int)((EndPosition - StartPosition) / 0.1);

                        double startPos = StartPosition;

                        double endPos = 0;
                        for (int nIntervalCounter = 0; nIntervalCounter < highestReading; nIntervalCounter++)
                        {
                            endPos = startPos + 0.1;
                            AddUF0ScenarioTable(INumber, (Int16)(nIntervalCounter), (uint)(uint.TryParse(iRow[5].ToString(), out FixedITF) ? (int)FixedITF : 0),
                                "Dynamic", true, 1, 0, 0, startPos, endPos, (Int16)(nIntervalCounter + 1));

                            startPos = endPos;
                        }
                    }


                    DataRow[] dr1 = currentScenario.SelectUF0s("INumber = " + INumber + "AND NInterval = " + NInterval, "", AlvaLor.eIType.DYNAMIC);

                    if (dr1.Length <= 0)
                    {
                        Int16 startRow = 0;
                        double startPos = 0;
                        double endPos = 0;

                        DataRow[] dr2 = currentScenario.SelectUF0s("INumber = " + INumber, "NInterval DESC", AlvaLor.eIType.DYNAMIC);
                        if (dr2.Length > 0)
                        {
                            startRow = System.Convert.ToInt16(dr2[0][15].ToString());
                            startPos = System.Convert.ToDouble(dr2[0][9].ToString());
                            highestReading = NInterval;
                        }
                        else
                        {
                            highestReading = (int)((EndPosition - StartPosition) / 0.1) > NInterval ? NInterval : (int)((EndPosition - StartPosition) / 0.1);
                            startPos = StartPosition;
                        }

                        for (int nIntervalCounter = startRow; nIntervalCounter < highestReading; nIntervalCounter++)
                        {
                            endPos = startPos + 0.1;
                            AddUF0ScenarioTable(INumber, (Int16)(nIntervalCounter), (uint)(uint.TryParse(iRow[5].ToString(), out FixedITF) ? (int)FixedITF : 0),
                                "Dynamic", true, 1, 0, 0, startPos, endPos, (Int16)(nIntervalCounter + 1));

                            startPos = endPos;
                        }

                        dr1 = currentScenario.SelectUF0s("INumber = " + INumber + "AND NInterval = " + NInterval, "", AlvaLor.eIType.DYNAMIC);

                    }
                    if (dr1.Length > 0)
                    {
                        switch (System.Convert.ToByte(msgs[1]))
                        {
                            case 0:
                                dr1[0].BeginEdit();
                                dr1[0][8] = System.Convert.ToDouble(msgs[3]);
                                dr1[0].EndEdit();
                                break;
                            case 1:
                                dr1[0].BeginEdit();
                                dr1[0][9] = System.Convert.ToDouble(msgs[3]);
                                dr1[0].EndEdit();
                                break;
                            case 2:
                                dr1[0].BeginEdit();
                                dr1[0][10] = System.Convert.ToBoolean(msgs[3]);
                                dr1[0].EndEdit();
                                break;
                            case 4:  //KBP
                                {
                                    byte KBP = System.Convert.ToByte(msgs[3]);

                                    ReplyLen = System.Convert.ToByte(dr1[0][5].ToString());
                                    ReplyDelay = System.Convert.ToByte(dr1[0][4].ToString());

                                    newMessage = mytools.GetBinFormat(dr1[0][2].ToString(), ReplyLen);
                                    newMessage = newMessage.Remove(13, 1).Insert(13, KBP.ToString());

                                    mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, ReplyDelay, ReplyLen,
                                        mytools.GetHexFormat(newMessage), ref REPLYDF, ref ResponderID, ref Message, ref ReplyNum, ref newMessage);

                                    dr1[0].BeginEdit();
                                    dr1[0][12] = System.Convert.ToInt16(msgs[3]);
                                    dr1[0][2] = newMessage;
                                    dr1[0].EndEdit();
                                }
                                break;
                            case 3:  //DS
                                {
                                    byte DS = System.Convert.ToByte(msgs[3]);

                                    ReplyLen = System.Convert.ToByte(dr1[0][5].ToString());
                                    ReplyDelay = System.Convert.ToByte(dr1[0][4].ToString());

                                    newMessage = mytools.GetBinFormat(dr1[0][2].ToString(), ReplyLen);
                                    newMessage = newMessage.Remove(8, 1).Insert(8, DS.ToString());

                                    mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, ReplyDelay, ReplyLen,
                                        mytools.GetHexFormat(newMessage), ref REPLYDF, ref ResponderID, ref Message, ref ReplyNum, ref newMessage);

                                    dr1[0].BeginEdit();
                                    dr1[0][11] = System.Convert.ToInt16(msgs[3]);
                                    dr1[0][2] = newMessage;
                                    dr1[0].EndEdit();
                                }
                                break;
                            case 5:  //KSP
                                {
                                    byte KSP = System.Convert.ToByte(msgs[3]);

                                    ReplyLen = System.Convert.ToByte(dr1[0][5].ToString());
                                    ReplyDelay = System.Convert.ToByte(dr1[0][4].ToString());

                                    newMessage = mytools.GetBinFormat(dr1[0][2].ToString(), ReplyLen);
                                    newMessage = newMessage.Remove(14, 8).Insert(14, mytools.GetBinFormat(KSP.ToString(), 8).PadLeft(8, '0'));

                                    mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, ReplyDelay, ReplyLen,
                                        mytools.GetHexFormat(newMessage), ref REPLYDF, ref ResponderID, ref Message, ref ReplyNum, ref newMessage);

                                    dr1[0].BeginEdit();
                                    dr1[0][13] = System.Convert.ToInt16(msgs[3]);
                                    dr1[0][2] = newMessage;
                                    dr1[0].EndEdit();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic UF0 Interval Update Fields - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        private void Scenario_StaticOSNShots(byte[] data)
        {
            string[] msgs = System.Text.Encoding.ASCII.GetString(data).Split(',');
            uint FixedITF = 0;

            double position = 0;
            bool isQ1090 = false;

            try
            {
                int INumber = System.Convert.ToInt16(msgs[0]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Q1090:
                        if (currentScenario.numStatQ1090RX1.Value - INumber < 0)
                        {
                            currentScenario.numStatQ1090RX1.Value += System.Math.Abs(currentScenario.numStatQ1090RX1.Value - INumber);
                        }
                        break;
                    case TPGEUtilities.eScenarioType.ABNORMAL:
                    case TPGEUtilities.eScenarioType.CUSTOM:
                        isQ1090 = true;
                        break;

                    default:
                        if (currentScenario.numStatic.Value - INumber < 0)
                        {
                            currentScenario.numStatic.Value += System.Math.Abs(currentScenario.numStatic.Value - INumber);
                        }
                        break;
                }

                if (!isQ1090)
                {
                    INumber = currentScenario.GetINumber(AlvaLor.eIType.STATIC, (Int16)INumber, (Int16)INumber, "");

                    DataRow iRow = currentScenario.GetIntruderRecord(2, INumber);
                    double StartPosition = double.TryParse(iRow[48].ToString(), out position) ? position : 0;
                    double EndPosition = double.TryParse(iRow[49].ToString(), out position) ? position : 0;

                    currentScenario.RemoveOSs("INumber = " + INumber, AlvaLor.eIType.STATIC);

                    int highestReading = (int)((EndPosition - StartPosition) / 0.1) > System.Convert.ToInt32(msgs[1]) ?
                        System.Convert.ToInt32(msgs[1]) : (int)((EndPosition - StartPosition) / 0.1);

                    double startPos = StartPosition;
                    double endPos = 0;
                    for (int nIntervalCounter = 0; nIntervalCounter < highestReading; nIntervalCounter++)
                    {
                        endPos = startPos + (double)0.05;
                        AddDF0OneShotTable(INumber, (Int16)nIntervalCounter, (uint)(uint.TryParse(iRow[3].ToString(), out FixedITF) ? (int)FixedITF : 0),
                            "Static", true, startPos, true, (Int16)(nIntervalCounter + 1));
                        startPos = endPos;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static Intruder One-Shot Data Shots - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        private void Scenario_DynamicOSNShots(byte[] data)
        {
            string[] msgs = System.Text.Encoding.ASCII.GetString(data).Split(',');
            uint FixedITF = 0;

            double position = 0;
            bool isQ1090 = false;

            try
            {
                int INumber = System.Convert.ToInt16(msgs[0]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Q1090:
                        if (currentScenario.numDynQ1090RX1.Value - INumber < 0)
                        {
                            currentScenario.numDynQ1090RX1.Value += System.Math.Abs(currentScenario.numDynQ1090RX1.Value - INumber);
                        }
                        break;
                    case TPGEUtilities.eScenarioType.ABNORMAL:
                    case TPGEUtilities.eScenarioType.CUSTOM:
                        isQ1090 = true;
                        break;

                    default:
                        if (currentScenario.numDynamic.Value - INumber < 0)
                        {
                            currentScenario.numDynamic.Value += System.Math.Abs(currentScenario.numDynamic.Value - INumber);
                        }
                        break;
                }

                if (!isQ1090)
                {
                    INumber = currentScenario.GetINumber(AlvaLor.eIType.DYNAMIC, (Int16)INumber, (Int16)INumber, "");

                    DataRow iRow = currentScenario.GetIntruderRecord(3, INumber);
                    double StartPosition = double.TryParse(iRow[3].ToString(), out position) ? position : 0;
                    double EndPosition = double.TryParse(iRow[4].ToString(), out position) ? position : 0;

                    currentScenario.RemoveOSs("INumber = " + INumber, AlvaLor.eIType.DYNAMIC);

                    int highestReading = (int)((EndPosition - StartPosition) / 0.1) > System.Convert.ToInt32(msgs[1]) ?
                        System.Convert.ToInt32(msgs[1]) : (int)((EndPosition - StartPosition) / 0.1);

                    double startPos = StartPosition;
                    double endPos = 0;
                    for (int nIntervalCounter = 0; nIntervalCounter < highestReading; nIntervalCounter++)
                    {
                        endPos = startPos + (double)0.05;
                        AddDF0OneShotTable(INumber, (Int16)nIntervalCounter, (uint)(uint.TryParse(iRow[5].ToString(), out FixedITF) ? (int)FixedITF : 0),
                            "Dynamic", true, startPos, true, (Int16)(nIntervalCounter + 1));
                        startPos = endPos;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder One-Shot Data Shots - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        #endregion

    }
}
