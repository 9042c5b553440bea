using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using TPGEFruitPower;

namespace AlvaLor
{
    partial class TPGESMLat
    {
        public bool LoadBlock(string pathfilename, bool readpulse, byte oemselected, ref string errormsg)
        {
            double dValue = 0d;
            bool bValue = false;
            bool result = true;
            byte byteValue = 0;
            short shortValue = 0;
            uint uintValue = 0u;

            try
            {
                MLatList.Clear();
                using (StreamReader reader = new StreamReader(pathfilename))
                {
                    string[] sline = null;
                    string line = reader.ReadLine();

                    if (line.ToUpper().Contains("Multilateration Block Transmission Definition".ToUpper()))
                    {
                        line = reader.ReadLine();
                        if (line.ToUpper().Contains("Block Definition".ToUpper()))
                        {
                            line = reader.ReadLine();
                            line = reader.ReadLine();
                            sline = line.Split(new char[] { ',' });

                            try { numDoubletsAA.Value = double.TryParse(sline[0], out dValue) ? dValue : 0d; } catch { }
                            try { numDoubletsAC.Value = double.TryParse(sline[1], out dValue) ? dValue : 0d; } catch { }
                            try { numModeA.Value = double.TryParse(sline[2], out dValue) ? dValue : 0d; } catch { }
                            try { numModeC.Value = double.TryParse(sline[3], out dValue) ? dValue : 0d; } catch { }
                            try { numModeS.Value = double.TryParse(sline[4], out dValue) ? dValue : 0d; } catch { }
                            try { numDoubletsAASp.Value = double.TryParse(sline[5], out dValue) ? dValue : 0d; } catch { }
                            try { numDoubletsACSp.Value = double.TryParse(sline[6], out dValue) ? dValue : 0d; } catch { }
                            try { chkAutoMix.Checked = bool.TryParse(sline[7], out bValue) ? bValue : false; } catch { }
                            try { chkReplyIntFruits.Checked = bool.TryParse(sline[8], out bValue) ? bValue : false; } catch { }
                            try { numMsgsSpacing.Value = double.TryParse(sline[9], out dValue) ? dValue : 0d; } catch { }
                            try { numFramePeriod.Value = double.TryParse(sline[10], out dValue) ? dValue : 0d; } catch { }
                            try { swhContInterrupt.Value = sline[11].Contains("Continuous"); } catch { }
                            try { chkNoLimit.Checked = bool.TryParse(sline[12], out bValue) ? bValue : true; } catch { }
                            try { numHit.Value = double.TryParse(sline[13], out dValue) ? dValue : 1d; } catch { }
                            try { numMiss.Value = double.TryParse(sline[14], out dValue) ? dValue : 1d; } catch { }
                            try { numNTx.Value = double.TryParse(sline[15], out dValue) ? dValue : 1d; } catch { }

                            line = reader.ReadLine();
                            if (line.ToUpper().Contains("Block Data Definition".ToUpper()))
                            {
                                line = reader.ReadLine();
                                line = reader.ReadLine();
                                while (line != null && !line.ToUpper().Contains("ATCRBS Pulse Information".ToUpper()))
                                {
                                    sline = line.Split(new char[] { ',' });

                                    int msgTypeIndex = Array.FindIndex<string>(myTools.MLatMessages, s => s == sline[1]);
                                    int refMsgIndex = Array.FindIndex<string>(myTools.MLatMessages, s => s == sline[2]);
                                    string hexData = sline[5].Remove(0, 1);
                                    string description = sline[4];
                                    uint address = uint.TryParse(sline[8].Remove(0, 1), NumberStyles.HexNumber, null, out uintValue) ? uintValue : 0u;

                                    if (msgTypeIndex == 4 && hexData.Substring(2, 6).ToUpper().CompareTo(sline[8].Remove(0, 1).ToUpper()) != 0)
                                    {
                                        string binData = myTools.GetBinFormat(hexData, hexData.Length).PadRight(112, '0');
                                        if (Convert.ToByte(binData.Substring(0, 5), 2) != myTools.ExtendedDF)
                                        {
                                            binData = binData.Remove(0, 5).Insert(0, Convert.ToString(myTools.ExtendedDF, 2).PadLeft(5, '0'));
                                        }
                                        binData = binData.Remove(8, 24).Insert(8, Convert.ToString((long)address, 2).PadLeft(24, '0'));

                                        byte[] msgBytes = new byte[14];
                                        int byteIndex = binData.Length == 56 ? 7 : 0;
                                        for (int bitPos = 0; bitPos < binData.Length; bitPos += 8)
                                        {
                                            msgBytes[byteIndex++] = Convert.ToByte(binData.Substring(bitPos, 8), 2);
                                        }

                                        List<object> maskInfo = myContainer.GetMaskInfo(msgBytes, 1);
                                        binData = binData.PadRight(Convert.ToInt32(maskInfo[2]), '0');
                                        ushort[] encoded = new ushort[14];
                                        uint parity = 0u;
                                        myTools.Encoding_ByMode(Convert.ToByte(maskInfo[1]), Convert.ToByte(maskInfo[2]), address, address, ref binData, ref encoded, ref parity);
                                        hexData = myTools.GetHexFormat(binData);
                                        description = maskInfo[3].ToString();
                                    }

                                    if (msgTypeIndex >= 0 && refMsgIndex >= 0)
                                    {
                                        bool enabled = bool.TryParse(sline[9], out bValue) ? bValue : true;
                                        short firstValue = short.TryParse(sline[10], out shortValue) ? shortValue : (short)0;
                                        int secondValue = short.TryParse(sline[11], out shortValue) ? shortValue : 0;
                                        double timeValue = double.TryParse(sline[14], out dValue) ? dValue : 0d;
                                        bool firstFlag = bool.TryParse(sline[6], out bValue) ? bValue : false;
                                        bool secondFlag = bool.TryParse(sline[7], out bValue) ? bValue : false;
                                        byte groupValue = byte.TryParse(sline[3], out byteValue) ? byteValue : (byte)0;

                                        MLatList.Add(new MLatMessage((byte)refMsgIndex, (byte)msgTypeIndex, enabled, hexData, description,
                                            firstValue, secondValue, timeValue, firstFlag, secondFlag, address, groupValue, (ushort)0));
                                    }

                                    line = reader.ReadLine();
                                }

                                ReEnumReferenceGroup();

                                if (readpulse)
                                {
                                    line = reader.ReadLine();
                                    line = reader.ReadLine();
                                    while (line != null && !line.ToUpper().Contains("Mode S Pulse Information".ToUpper()))
                                    {
                                        UpdateMLatOneATCRBSPulseInfo(line);
                                        line = reader.ReadLine();
                                    }

                                    line = reader.ReadLine();
                                    line = reader.ReadLine();
                                    while (line != null)
                                    {
                                        UpdateMLatOneModeSPulseInfo(line);
                                        line = reader.ReadLine();
                                    }
                                }
                            }
                        }
                        else
                        {
                            result = false;
                            errormsg = "Load MLat Test File - Invalid file (" + pathfilename + ").";
                        }
                    }
                    else
                    {
                        result = false;
                        errormsg = "Load MLat Test File - Invalid file (" + pathfilename + ").";
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                errormsg = "Load MLat Test File - The file could not be read." + ex.Message + "(" + pathfilename + ").";
            }

            return result;
        }
    }
}
