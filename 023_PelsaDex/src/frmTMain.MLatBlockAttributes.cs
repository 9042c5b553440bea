/*
 * Applies one remote attribute update to the MLat transmit block shown on the form. The incoming
 * bytes are read as ASCII text and split on commas, and the first field selects the attribute.
 * Scalar attributes are written straight into a tpgeSMLat control. Per-message attributes find
 * matching entries in tpgeSMLat.MLatList by message type and reference number, then change their
 * Power, XBit, SDI, Time or Data. References above the matching MLatMap bound are dropped
 * silently, references that pass the bound but match nothing are reported through
 * TTGInterface_Messages, and any exception is shown with ShowErrorIndicator before
 * doScenarioMember.Set() runs in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Runtime.Serialization.Json;
using System.Security;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.ServiceModel;
using System.Security.Cryptography;
using GarneVik;
using DorbeVan;
using TPGEReedSol;
using AlvaLor;
using TPGEUtilities;
using CYVIDOR;
using TPGEFruitPower;
using SYTATIX;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Expects a comma-separated ASCII command whose field 0 is the attribute code. Scalar
        /// codes read field 1 as the value. The per-message codes 0x05, 0x06, 0x08, 0x13 and 0x14
        /// read field 1 as the message kind, field 2 as the reference number and field 3 as the
        /// value. Going by the texts they log, the kinds are 0 Doublets A/A, 1 Doublets A/C, 2 Mode
        /// A, 3 Mode C and 4 ADS-B. For Doublets A/C under 0x08, 0x13 and 0x14, field 3 is instead
        /// a child index and field 4 the value.
        /// </summary>
        private void MLatBlock_UpdateAttributes(byte[] data)
        {
            // ASCII decoding turns any byte above 0x7F into '?', and the split has no limit, so a
            // value that itself contains a comma becomes extra fields. For example, the bytes of
            // "2,45.5" give ["2", "45.5"], and the update sets the hit percentage to 45.5.
            string[] mydata = Encoding.ASCII.GetString(data).Split(',');
            // Scratch values shared by every branch below; each branch overwrites the ones it uses
            // before reading them, so nothing carries over between cases within one call.
            double myval = 0;
            // Starts true, but every branch that reads it first assigns it through a TryParse out
            // parameter, which sets it to false when parsing fails.
            bool isTrue = true;
            byte bivalue = 0;
            ushort nmsg = 0;
            short pVal = 0;
            int index = 0;

            // Any missing field (IndexOutOfRangeException), unparsable code or failure inside the
            // helper calls ends in the catch below, and no later branch runs. Assignments already
            // made in the same call are not undone.
            try
            {
                // When the MLat control is not present nothing is updated, but the finally block
                // still runs.
                if (tpgeSMLat != null)
                {
                    // Convert.ToByte parses field 0 as a decimal string, so the hex case labels
                    // correspond to decimal text. For example, "10" selects 0x0A, "19" selects
                    // 0x13 and "20" selects 0x14. Text that is not a number from 0 to 255 throws
                    // into the catch. Codes with no case label, such as 0x04, 0x07, 0x0B, 0x0C or
                    // anything above 0x14, fall through with no effect.
                    switch (Convert.ToByte(mydata[0]))
                    {
                        case 0x00://Sequence Frame Period

                            // double.TryParse uses the current culture, so a decimal separator the
                            // culture does not accept fails the parse and leaves the control at
                            // its previous value without any message.
                            if (double.TryParse(mydata[1], out myval))
                                tpgeSMLat.numFramePeriod.Value = myval;

                            break;

                        case 0x01://Continuous Interrupt Switch Toggle

                            // Unlike the auto-mix case, a value that is not "true" or "false" (any
                            // letter case) switches the toggle on instead of leaving it alone. For
                            // example, "1,false" sets it off, while "1,yes" and "1,true" both set
                            // it on.
                            tpgeSMLat.swhContInterrupt.Value = bool.TryParse(mydata[1], out isTrue) ? isTrue : true;

                            break;

                        case 0x02://Hit Percentage

                            // Same parse-then-assign pattern as the frame period; a failed parse
                            // is ignored silently.
                            if (double.TryParse(mydata[1], out myval))
                                tpgeSMLat.numHit.Value = myval;

                            break;

                        case 0x03://Miss Percentage

                            // Same pattern for the miss percentage; the hit and miss values are
                            // written independently and no relation between them is checked here.
                            if (double.TryParse(mydata[1], out myval))
                                tpgeSMLat.numMiss.Value = myval;

                            break;

                        case 0x09://Start / Stop

                            // This start/stop code is gated on Utility.MLatTxBlockAvailable; when
                            // that returns false, a timestamped notice is logged and the checkbox
                            // keeps its state. Convert.ToBoolean accepts only "true" or "false" in
                            // any letter case and throws into the catch for anything else.
                            if (Utility.MLatTxBlockAvailable())
                                tpgeSMLat.chkStartStop.Checked = Convert.ToBoolean(mydata[1]);
                            else
                                TTGInterface_Messages(DateTime.Now + " - Functionality not available.", false);

                            break;

                        case 0x0A://Start / Stop

                            // Code 0x0A drives the same checkbox as 0x09 but skips the
                            // availability check, so an invalid boolean here also throws into the
                            // catch.
                            tpgeSMLat.chkStartStop.Checked = Convert.ToBoolean(mydata[1]);

                            break;

                        case 0x0D://Reset

                            // Only the button caption changes here; nothing else in this method
                            // acts on a reset.
                            tpgeSMLat.cmdReset.Text = "Resetting";

                            break;

                        case 0x0E://Auto Mix

                            // A value that is not a valid boolean leaves the auto-mix checkbox
                            // unchanged.
                            if (bool.TryParse(mydata[1], out isTrue))
                                tpgeSMLat.chkAutoMix.Checked = isTrue;

                            break;

                        case 0x0F://Number of Transmissions

                            // A count of zero means no limit. Because the numeric control is still
                            // given a value, zero maps to 1. For example, "15,0" checks chkNoLimit
                            // and sets numNTx to 1, while "15,5" clears chkNoLimit and sets numNTx
                            // to 5.
                            if (double.TryParse(mydata[1], out myval))
                            {
                                tpgeSMLat.chkNoLimit.Checked = myval == 0;
                                tpgeSMLat.numNTx.Value = myval == 0 ? 1 : myval;
                            }

                            break;

                        case 0x10://Messages Spacing

                            // The message spacing is stored on its control only; no list entry is
                            // touched.
                            if (double.TryParse(mydata[1], out myval))
                                tpgeSMLat.numMsgsSpacing.Value = myval;

                            break;

                        case 0x11://Doublets A/A Spacing

                            // The current value of this control is added to the second doublet's
                            // time in the A/A branch of the Time attribute (0x06). A spacing
                            // update must therefore arrive before the time update if the offset is
                            // meant to use the new spacing.
                            if (double.TryParse(mydata[1], out myval))
                                tpgeSMLat.numDoubletsAASp.Value = myval;

                            break;

                        case 0x12://Doublets A/C Spacing

                            // Read the same way by the A/C branch of the Time attribute.
                            if (double.TryParse(mydata[1], out myval))
                                tpgeSMLat.numDoubletsACSp.Value = myval;

                            break;

                        case 0x05://Power
                            // The reference number must parse as 0 to 65535. A negative, too large
                            // or non-numeric value skips the whole attribute without a message,
                            // and a missing field 2 throws into the catch.
                            if (ushort.TryParse(mydata[2], out nmsg))
                            {
                                var argmgs = nmsg;
                                // When MLatList is empty, DoMLatList is called before any lookup,
                                // so a first update arriving before the list exists does not
                                // report every reference as invalid.
                                if (tpgeSMLat.MLatList.Count <= 0)
                                    DoMLatList();

                                // Kinds outside 0 to 4 match no case and do nothing.
                                // Convert.ToByte throws into the catch for non-numeric text.
                                switch (Convert.ToByte(mydata[1]))
                                {
                                    case 0x00:
                                        // MLatMap[n] is the upper bound for kind n. A reference
                                        // above it is dropped with no message, whereas one within
                                        // the bound that matches no entry is logged as invalid.
                                        // For example, with MLatMap[0] = 5, reference 7 is ignored
                                        // silently and reference 3 with no entry is reported.
                                        if (argmgs > tpgeSMLat.MLatMap[0]) break;
                                        // A doublet can have several entries sharing one message
                                        // number, told apart by ChildIndex, so every matching
                                        // entry is collected.
                                        var lfound = tpgeSMLat.MLatList.FindAll(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets));
                                        if (lfound.Count > 0)
                                        {
                                            // Only the power parse is checked here; a failed short
                                            // parse leaves every child unchanged and logs nothing.
                                            if (short.TryParse(mydata[3], out pVal))
                                            {
                                                foreach (var item in lfound)
                                                {
                                                    // FindAll returns a separate list, so each child's
                                                    // position in MLatList is found again by number,
                                                    // type and ChildIndex, and the new power is written
                                                    // through that index. If two entries shared a
                                                    // ChildIndex, both passes would hit the first one.
                                                    index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets) && X.ChildIndex == item.ChildIndex);
                                                    if (index >= 0)
                                                        tpgeSMLat.MLatList[index].Power = pVal;
                                                }
                                            }
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Doublets A/A ( Doublets A/A Reference Number = " + argmgs + " ).", false);

                                        break;

                                    case 0x01:
                                        // Same handling as kind 0, bounded by MLatMap[1] and
                                        // logging the A/C text when nothing matches.
                                        if (argmgs > tpgeSMLat.MLatMap[1]) break;
                                        lfound = tpgeSMLat.MLatList.FindAll(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets));
                                        if (lfound.Count > 0)
                                        {
                                            if (short.TryParse(mydata[3], out pVal))
                                            {
                                                foreach (var item in lfound)
                                                {
                                                    index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets) && X.ChildIndex == item.ChildIndex);
                                                    if (index >= 0)
                                                        tpgeSMLat.MLatList[index].Power = pVal;
                                                }
                                            }
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Doublets A/C ( Doublets A/C Reference Number = " + argmgs + " ).", false);
                                        break;

                                    case 0x02:
                                        // Mode A, Mode C and ADS-B entries are single, so
                                        // FindIndex returns the first entry with this number and
                                        // type. Only that entry changes, and the value is parsed
                                        // only after the entry is found.
                                        if (argmgs > tpgeSMLat.MLatMap[2]) break;
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ModeA));
                                        if (index >= 0)
                                        {
                                            if (short.TryParse(mydata[3], out pVal))
                                                tpgeSMLat.MLatList[index].Power = pVal;
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Mode A ( Mode A Reference Number = " + argmgs + " ).", false);
                                        break;

                                    case 0x03:
                                        if (argmgs > tpgeSMLat.MLatMap[3]) break;
                                        // Mode C follows the Mode A pattern with MLatMap[3] as its
                                        // bound.
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ModeC));
                                        if (index >= 0)
                                        {
                                            if (short.TryParse(mydata[3], out pVal))
                                                tpgeSMLat.MLatList[index].Power = pVal;
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Mode C ( Mode C Reference Number = " + argmgs + " ).", false);
                                        break;

                                    case 0x04:
                                        if (argmgs > tpgeSMLat.MLatMap[4]) break;
                                        // ADS-B follows the same pattern with MLatMap[4] as its
                                        // bound.
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ADSB));
                                        if (index >= 0)
                                        {
                                            if (short.TryParse(mydata[3], out pVal))
                                                tpgeSMLat.MLatList[index].Power = pVal;
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for ADS-B ( ADS-B Reference Number = " + argmgs + " ).", false);
                                        break;
                                }
                            }
                            break;

                        case 0x13://X

                            // The X attribute uses the same reference parsing, bound checks and
                            // list-building step as Power, but stores a boolean in XBit.
                            if (ushort.TryParse(mydata[2], out nmsg))
                            {
                                var argmgs = nmsg;
                                if (tpgeSMLat.MLatList.Count <= 0)
                                    DoMLatList();

                                switch (Convert.ToByte(mydata[1]))
                                {
                                    case 0x00:
                                        if (argmgs > tpgeSMLat.MLatMap[0]) break;
                                        var lfound = tpgeSMLat.MLatList.FindAll(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets));
                                        if (lfound.Count > 0)
                                        {
                                            // For Doublets A/A, the same flag is applied to every
                                            // child of the reference, and a value that is not
                                            // "true" or "false" leaves them all unchanged.
                                            if (bool.TryParse(mydata[3], out isTrue))
                                            {
                                                foreach (var item in lfound)
                                                {
                                                    index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets) && X.ChildIndex == item.ChildIndex);
                                                    if (index >= 0)
                                                        tpgeSMLat.MLatList[index].XBit = isTrue;
                                                }
                                            }
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Doublets A/A ( Doublets A/A Reference Number = " + argmgs + " ).", false);

                                        break;

                                    case 0x01:
                                        if (argmgs > tpgeSMLat.MLatMap[1]) break;
                                        // For Doublets A/C, only one child is changed: field 3
                                        // selects ChildIndex and field 4 holds the flag. For
                                        // example, "19,1,2,1,true" sets XBit on child 1 of
                                        // reference 2. A child index that does not parse as a byte
                                        // skips the update with no message.
                                        if (byte.TryParse(mydata[3], out bivalue))
                                        {
                                            index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets) && X.ChildIndex == bivalue);
                                            if (index >= 0)
                                            {
                                                if (bool.TryParse(mydata[4], out isTrue))
                                                    tpgeSMLat.MLatList[index].XBit = isTrue;
                                            }
                                            else
                                                TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Doublets A/C ( Doublets A/C Reference Number = " + argmgs + " ).", false);
                                        }
                                        break;

                                    case 0x02:
                                        if (argmgs > tpgeSMLat.MLatMap[2]) break;
                                        // Single-entry Mode A lookup, with the flag parsed from
                                        // field 3.
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ModeA));
                                        if (index >= 0)
                                        {
                                            if (bool.TryParse(mydata[3], out isTrue))
                                                tpgeSMLat.MLatList[index].XBit = isTrue;
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Mode A ( Mode A Reference Number = " + argmgs + " ).", false);
                                        break;

                                    case 0x03:
                                        if (argmgs > tpgeSMLat.MLatMap[3]) break;
                                        // Mode C follows the same single-entry pattern, bounded by
                                        // MLatMap[3].
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ModeC));
                                        if (index >= 0)
                                        {
                                            if (bool.TryParse(mydata[3], out isTrue))
                                                tpgeSMLat.MLatList[index].XBit = isTrue;
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Mode C ( Mode C Reference Number = " + argmgs + " ).", false);
                                        break;
                                }
                            }
                            break;

                        case 0x14://SDI
                            // The SDI attribute mirrors the X attribute's parsing and child
                            // selection but writes the SDI flag, with branches for kinds 0 to 2.
                            if (ushort.TryParse(mydata[2], out nmsg))
                            {
                                var argmgs = nmsg;
                                if (tpgeSMLat.MLatList.Count <= 0)
                                    DoMLatList();

                                switch (Convert.ToByte(mydata[1]))
                                {
                                    case 0x00:
                                        if (argmgs > tpgeSMLat.MLatMap[0]) break;
                                        // Doublets A/A sets SDI on every child of the reference.
                                        var lfound = tpgeSMLat.MLatList.FindAll(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets));
                                        if (lfound.Count > 0)
                                        {
                                            if (bool.TryParse(mydata[3], out isTrue))
                                            {
                                                foreach (var item in lfound)
                                                {
                                                    index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets) && X.ChildIndex == item.ChildIndex);
                                                    if (index >= 0)
                                                        tpgeSMLat.MLatList[index].SDI = isTrue;
                                                }
                                            }
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Doublets A/A ( Doublets A/A Reference Number = " + argmgs + " ).", false);

                                        break;

                                    case 0x01:
                                        if (argmgs > tpgeSMLat.MLatMap[1]) break;
                                        // Doublets A/C again takes the child index from field 3
                                        // and the flag from field 4, so only that child's SDI
                                        // changes.
                                        if (byte.TryParse(mydata[3], out bivalue))
                                        {
                                            index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets) && X.ChildIndex == bivalue);
                                            if (index >= 0)
                                            {
                                                if (bool.TryParse(mydata[4], out isTrue))
                                                    tpgeSMLat.MLatList[index].SDI = isTrue;
                                            }
                                            else
                                                TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Doublets A/C ( Doublets A/C Reference Number = " + argmgs + " ).", false);
                                        }
                                        break;

                                    case 0x02:
                                        if (argmgs > tpgeSMLat.MLatMap[2]) break;
                                        // Mode A writes SDI on the single matching entry.
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ModeA));
                                        if (index >= 0)
                                        {
                                            if (bool.TryParse(mydata[3], out isTrue))
                                                tpgeSMLat.MLatList[index].SDI = isTrue;
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Mode A ( Mode A Reference Number = " + argmgs + " ).", false);
                                        break;

                                }
                            }
                            break;

                        case 0x06://Time
                            // Time updates share the same reference parsing and list-building
                            // step. For doublets, one incoming time positions both pulses of the
                            // pair.
                            if (ushort.TryParse(mydata[2], out nmsg))
                            {
                                var argmgs = nmsg;
                                if (tpgeSMLat.MLatList.Count <= 0)
                                    DoMLatList();
                                switch (Convert.ToByte(mydata[1]))
                                {
                                    case 0x00:
                                        if (argmgs > tpgeSMLat.MLatMap[0]) break;
                                        // For Doublets A/A, all children of the reference are
                                        // collected so that each one's time can be set from the
                                        // single value in field 3.
                                        var lfound = tpgeSMLat.MLatList.FindAll(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets));
                                        if (lfound.Count > 0)
                                        {
                                            if (double.TryParse(mydata[3], out myval))
                                            {
                                                // The indexed loop lets each child's ChildIndex
                                                // decide its time. For example, with field 3 = 100
                                                // and numDoubletsAASp = 2, child 0 gets 100 and
                                                // child 1 gets 102.
                                                for (int i = 0; i < lfound.Count; i++)
                                                {
                                                    index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets) && X.ChildIndex == lfound[i].ChildIndex);
                                                    // Children with a ChildIndex other than 0 or 1 match
                                                    // no case and keep their old time.
                                                    switch (lfound[i].ChildIndex)
                                                    {
                                                        case 0:
                                                            if (index >= 0)
                                                                tpgeSMLat.MLatList[index].Time = myval;
                                                            break;

                                                        case 1:
                                                            if (index >= 0)
                                                                tpgeSMLat.MLatList[index].Time = myval + tpgeSMLat.numDoubletsAASp.Value;
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Doublets A/A ( Doublets A/A Reference Number = " + argmgs + " ).", false);

                                        break;

                                    case 0x01:
                                        if (argmgs > tpgeSMLat.MLatMap[1]) break;
                                        lfound = tpgeSMLat.MLatList.FindAll(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets));
                                        if (lfound.Count > 0)
                                        {
                                            if (double.TryParse(mydata[3], out myval))
                                            {
                                                for (int i = 0; i < lfound.Count; i++)
                                                {
                                                    // Same per-child lookup for Doublets A/C, bounded by
                                                    // MLatMap[1].
                                                    index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets) && X.ChildIndex == lfound[i].ChildIndex);
                                                    switch (lfound[i].ChildIndex)
                                                    {
                                                        case 0:
                                                            if (index >= 0)
                                                                tpgeSMLat.MLatList[index].Time = myval;
                                                            break;

                                                        case 1:
                                                            // The A/C pair is offset by the A/C spacing control
                                                            // instead of the A/A one. For example, 50 with a
                                                            // spacing of 8 gives 50 and 58.
                                                            if (index >= 0)
                                                                tpgeSMLat.MLatList[index].Time = myval + tpgeSMLat.numDoubletsACSp.Value;
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Doublets A/C ( Doublets A/C Reference Number = " + argmgs + " ).", false);
                                        break;

                                    case 0x02:
                                        if (argmgs > tpgeSMLat.MLatMap[2]) break;
                                        // Single-entry kinds store the parsed time unchanged, with
                                        // no spacing offset.
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ModeA));
                                        if (index >= 0)
                                        {
                                            if (double.TryParse(mydata[3], out myval))
                                                tpgeSMLat.MLatList[index].Time = myval;
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Mode A ( Mode A Reference Number = " + argmgs + " ).", false);
                                        break;

                                    case 0x03:
                                        if (argmgs > tpgeSMLat.MLatMap[3]) break;
                                        // Mode C time, same single-entry pattern, bounded by
                                        // MLatMap[3].
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ModeC));
                                        if (index >= 0)
                                        {
                                            if (double.TryParse(mydata[3], out myval))
                                                tpgeSMLat.MLatList[index].Time = myval;
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Mode C ( Mode C Reference Number = " + argmgs + " ).", false);
                                        break;

                                    case 0x04:
                                        if (argmgs > tpgeSMLat.MLatMap[4]) break;
                                        // ADS-B time, same pattern, bounded by MLatMap[4].
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ADSB));
                                        if (index >= 0)
                                        {
                                            if (double.TryParse(mydata[3], out myval))
                                                tpgeSMLat.MLatList[index].Time = myval;
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for ADS-B ( ADS-B Reference Number = " + argmgs + " ).", false);
                                        break;
                                }
                            }
                            break;

                        case 0x08://Data
                            // Data values are stored as text. Except for ADS-B, field 3 (or field
                            // 4 for Doublets A/C) is not parsed, only left-padded with zeros to at
                            // least three characters. For example, "7" becomes "007", while "1234"
                            // is stored unchanged.
                            if (ushort.TryParse(mydata[2], out nmsg))
                            {
                                var argmgs = nmsg;
                                if (tpgeSMLat.MLatList.Count <= 0)
                                    DoMLatList();
                                switch (Convert.ToByte(mydata[1]))
                                {
                                    case 0x00:
                                        if (argmgs > tpgeSMLat.MLatMap[0]) break;
                                        // Every child of a Doublets A/A reference receives the
                                        // same padded data text.
                                        var lfound= tpgeSMLat.MLatList.FindAll(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets));
                                        if (lfound.Count > 0)
                                        {
                                            foreach (var item in lfound)
                                            {
                                                index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets) && X.ChildIndex == item.ChildIndex);
                                                if (index >= 0)
                                                    tpgeSMLat.MLatList[index].Data = mydata[3].PadLeft(3, '0');
                                            }
                                        }
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Doublets A/A ( Doublets A/A Reference Number = " + argmgs + " ).", false);

                                        break;

                                    case 0x01:
                                        if (argmgs > tpgeSMLat.MLatMap[1]) break;
                                        // Doublets A/C stores data only on the child named in
                                        // field 3. A child index that does not parse as a byte
                                        // skips the update without logging.
                                        if (byte.TryParse(mydata[3], out bivalue))
                                        {
                                            index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.Doublets) && X.ChildIndex == bivalue);
                                            if (index >= 0)
                                                tpgeSMLat.MLatList[index].Data = mydata[4].PadLeft(3, '0');
                                            else
                                                TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Doublets A/C ( Doublets A/C Reference Number = " + argmgs + " ).", false);
                                        }
                                        break;

                                    case 0x02:
                                        if (argmgs > tpgeSMLat.MLatMap[2]) break;
                                        // Mode A data is padded and stored on the single matching
                                        // entry.
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ModeA));
                                        if (index >= 0)
                                            tpgeSMLat.MLatList[index].Data = mydata[3].PadLeft(3, '0');
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Mode A ( Mode A Reference Number = " + argmgs + " ).", false);
                                        break;

                                    case 0x03:
                                        if (argmgs > tpgeSMLat.MLatMap[3]) break;
                                        // Mode C data uses the same single-entry padding and
                                        // store.
                                        index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ModeC));
                                        if (index >= 0)
                                            tpgeSMLat.MLatList[index].Data = mydata[3].PadLeft(3, '0');
                                        else
                                            TTGInterface_Messages(DateTime.Now + " - Invalid Reference for Mode C ( Mode C Reference Number = " + argmgs + " ).", false);
                                        break;

                                    case 0x04:
                                        // Written as an enclosing if instead of an early break,
                                        // but with the same effect: references above MLatMap[4]
                                        // are dropped silently.
                                        if (argmgs <= tpgeSMLat.MLatMap[4])
                                        {
                                            index = tpgeSMLat.MLatList.FindIndex(X => X.MsgNumber == argmgs && X.MsgType == Convert.ToByte(MTimeMsgTypes.ADSB));
                                            if (index >= 0)
                                            {
                                                // An empty data field leaves the ADS-B entry
                                                // untouched and logs nothing.
                                                if (mydata[3].Length > 0)
                                                {
                                                    // The result is treated from here on as a string of
                                                    // '0' and '1' characters, since later steps parse 8-
                                                    // and 24-character slices of it in base 2.
                                                    string _data = mytools.GetBinFormat(mydata[3], mydata[3].Length);
                                                    // The last 24 bits are taken as the address value
                                                    // AAcalc. Fewer than 24 bits make Substring throw
                                                    // into the catch.
                                                    uint AAcalc = Convert.ToUInt32(_data.Substring(_data.Length - 24), 2);
                                                    // Bits 8 to 31 are replaced with AAcalc, written as
                                                    // 24 binary digits, so the address ends up in that
                                                    // slot whatever was there before. Remove needs at
                                                    // least 32 bits. For a 56-bit message, bits 8 to 31
                                                    // become a copy of bits 32 to 55.
                                                    _data = _data.Remove(8, 24).Insert(8, Convert.ToString(AAcalc, 2).PadLeft(24, '0'));

                                                    // Fourteen bytes hold a 112-bit message. A 56-bit
                                                    // message starts at index 7, so its seven bytes fill
                                                    // positions 7 to 13, right-aligned in the buffer.
                                                    // Any other length is packed from index 0, and a
                                                    // length that is not a multiple of 8 or is longer
                                                    // than 112 bits throws into the catch.
                                                    byte[] tmpData = new byte[14];

                                                    int arrIndex = _data.Length == 56 ? 7 : 0;
                                                    for (int j = 0; j < _data.Length; j += 8)
                                                        tmpData[arrIndex++] = Convert.ToByte(_data.Substring(j, 8), 2);

                                                    // GetMaskInfo is given the packed bytes. Element 1
                                                    // of its result feeds the encoder's first argument,
                                                    // element 2 supplies the target bit length, and
                                                    // element 3 supplies the entry name.
                                                    List<object> _adsbStructInfo = myContainer.GetMaskInfo(tmpData, 1);

                                                    // The bit string is right-padded with zeros to the
                                                    // length from element 2. It is never shortened if it
                                                    // is already longer.
                                                    _data = _data.PadRight(Convert.ToInt32(_adsbStructInfo[2]), '0');

                                                    ushort[] result = new ushort[14];
                                                    uint ecc = 0;

                                                    // _data is passed by ref, so whatever the encoder
                                                    // leaves in it is what gets stored as hex on the
                                                    // next line. AAcalc is passed for both address
                                                    // arguments.
                                                    mytools.Encoding_ByMode(Convert.ToByte(_adsbStructInfo[1]), Convert.ToByte(_adsbStructInfo[2]), AAcalc, AAcalc, ref _data, ref result, ref ecc);
                                                    // The entry receives the encoded data as hex, the
                                                    // extracted address and the name reported for this
                                                    // message structure, all on the same list entry
                                                    // found above.
                                                    tpgeSMLat.MLatList[index].Data = mytools.GetHexFormat(_data);
                                                    tpgeSMLat.MLatList[index].AA = AAcalc;
                                                    tpgeSMLat.MLatList[index].Name = _adsbStructInfo[3].ToString();
                                                }
                                            }
                                            else
                                                TTGInterface_Messages(DateTime.Now + " - Invalid Reference for ADS-B ( ADS-B Reference Number = " + argmgs + " ).", false);
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                // Every exception from the switch is reported here with its message text, so the
                // caller sees no exception. Updates made earlier in the same call remain in place.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - MLat TX Block Update Attributes - " + exc.Message, "Update Failed", true);
            }
            finally
            {
                // Runs on every exit, including when tpgeSMLat is null, when nothing matched and
                // when an exception was caught.
                doScenarioMember.Set();
            }
        }
    }
}
