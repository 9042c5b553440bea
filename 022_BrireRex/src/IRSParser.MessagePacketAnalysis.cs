/*
 * Routes each incoming TMessage to its destination and applies any local effects under the
 * syncAnalyzeMessagePacket lock. Routing first checks whether the message ID is 0x45, then splits
 * on the source the packet came from. Next comes the routing code that GetSourceChr extracts from
 * SourceChr, and last the MessageID and MessageSubID. Known pairs change state on myform,
 * mySimParser, myVCOMParser, myGPIBComm or the configuration, and most unknown pairs are re-tagged
 * with CreateSourceChr and forwarded to the DSP. Replies are sent to the UI, external API, USB or
 * GPIB, using the connection recovered by GetSender and the format chosen by GetDataReply.
 * Whenever SourceChr, Length or Packet changes, Checksum must be recomputed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TPGEUtilities;
using TPGEMessage;
using ListenerClass;
using GarneVik;
using simulationMode;

namespace BrireRex
{
    public partial class IRSParser
    {
        /// <summary>
        /// sender is the connection the packet arrived on. Several paths replace it with the
        /// connection decoded from SourceChr before replying. msg is changed in place (SourceChr
        /// and Checksum, and for 0x43 sub 0x0A also Length and Packet), so the caller's object no
        /// longer matches what was received.
        /// </summary>
        private void AnalyzeMessagePacket(UserConnection sender, TPGEAliens.eAliensSources source, TMessage msg)
        {
            // The whole routing runs under one lock, so packets from the instrument link, clients
            // and broadcasts are handled one at a time and the shared form state below is never
            // changed by two packets at once.
            lock (syncAnalyzeMessagePacket)
            {
                // Reusable 4-byte scratch buffer. Each field is copied into it before BitConverter
                // reads it, so every decode below overwrites the previous one.
                byte[] arrBytes = new byte[4];

                // Holds the routing code from GetSourceChr. It is assigned fresh in each branch
                // that uses it, so no value carries over between branches.
                byte tSource;

                // The try sits inside the lock, so the catch and its error indicator call also run
                // while the lock is held. A later packet cannot start until the error has been
                // reported.
                try
                {
                    // Message 0x45 is routed by source alone, before any ID or sub-ID dispatch, so
                    // it never reaches the handlers in the else branch.
                    if (msg.MessageID == 0x45)
                    {
                        // For message 0x45, IR and VCOMBroadcast packets are forwarded to the DSP,
                        // with routing codes 0x01 and 0x04. CLIENT packets are relayed to the UI.
                        // No local state is changed for this ID.
                        switch (source)
                        {

                            // IR packets with ID 0x45 get routing code 0x01, the same tag the else
                            // branch uses when it forwards unhandled IR messages to the DSP.
                            case TPGEAliens.eAliensSources.IR:
                                // SourceChr is rewritten before the checksum is recomputed. The
                                // checksum must always come last, because it depends on the new
                                // SourceChr.
                                msg.SourceChr = CreateSourceChr(0x01, sender, 1);
                                msg.Checksum = msg.GetChecksum();
                                // The DSP send receives the same msg instance that was just
                                // re-tagged. Nothing after this point reads msg again.
                                myform.FromKernelToDSP_SendMessage(msg);
                                break;
                            // VCOMBroadcast packets are tagged with code 4 rather than 0x01. When
                            // the matching message comes back through CLIENT, the 0x04 case below
                            // uses that tag to recover the original sender.
                            case TPGEAliens.eAliensSources.VCOMBroadcast:
                                msg.SourceChr = CreateSourceChr(4, sender, 1);
                                msg.Checksum = msg.GetChecksum();
                                myform.FromKernelToDSP_SendMessage(msg);
                                break;
                            // For message 0x45, packets with code 0x04 go back to the UI as whole
                            // packets. Other IDs with code 0x04 in the else branch use
                            // GetDataReply to choose between UI and external API.
                            case TPGEAliens.eAliensSources.CLIENT:
                                // On the client side the source character tells where the reply
                                // must go back to. Only 0x01 and 0x04 are forwarded for message
                                // 0x45; other values are dropped.
                                tSource = GetSourceChr(msg.SourceChr);
                                switch (tSource)
                                {
                                    // Both handled codes take the same three steps, and the reply
                                    // always leaves with SourceChr 0x01, whichever code it arrived
                                    // with.
                                    case 0x01:
                                        // The original sender is recovered from SourceChr before
                                        // SourceChr is overwritten with 0x01, so this order must
                                        // not change.
                                        sender = GetSender(msg.SourceChr);
                                        msg.SourceChr = 0x01;
                                        msg.Checksum = msg.GetChecksum();
                                        myform.FromKernelToUI_SendMessage(sender, msg);
                                        break;
                                    // Identical to case 0x01. The 0x04 tag only affects which
                                    // connection GetSender returns; the outgoing SourceChr is
                                    // still 0x01.
                                    case 0x04:
                                        sender = GetSender(msg.SourceChr);
                                        msg.SourceChr = 0x01;
                                        msg.Checksum = msg.GetChecksum();
                                        myform.FromKernelToUI_SendMessage(sender, msg);
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            // Sources other than IR, VCOMBroadcast and CLIENT are ignored for 0x45
                            // and raise no error.
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // For all other message IDs the same three sources are handled. Only IR
                        // and CLIENT look inside the routing code and message IDs; VCOMBroadcast
                        // is forwarded whole.
                        switch (source)
                        {
                            // Under code 0x01 a handled sub-ID normally ends the message here.
                            // Only the default cases and the explicit 0x53 sub 0x8a and 0x53 sub
                            // 0x9d cases also send the packet on to the DSP.
                            case TPGEAliens.eAliensSources.IR:
                                // GetSourceChr selects the target path for packets from the IR
                                // link: 0x01 is handled locally or forwarded to the DSP, 0x04 goes
                                // to the external API, 0x02 to USB and 0x05 to the GPIB status
                                // register. Other values are ignored.
                                tSource = GetSourceChr(msg.SourceChr);
                                switch(tSource)
                                {
                                    // Known ID and sub-ID pairs under code 0x01 act on the form.
                                    // Unknown sub-IDs of IDs 0xc2, 0xb0, 0x52, 0x53, 0x54, 0xa0,
                                    // 0x44 and 0x58 are forwarded. Unknown sub-IDs of 0x80, 0xc1,
                                    // 0x70 and 0x65 are dropped silently.
                                    case 0x01:
                                        switch (msg.MessageID)
                                        {
                                            // Message 0x80 sub-IDs configure the GPIB link, start
                                            // or cancel background jobs, refresh host entries and
                                            // drive the MelriTixTG connection and broadcasts. None
                                            // of them forwards the packet to the DSP.
                                            case 0x80://   	128
                                                switch (msg.MessageSubID)
                                                {
                                                    // These sub-IDs are deliberately consumed without
                                                    // action and are not forwarded to the DSP.
                                                    case 0x06:
                                                    case 0x07:
                                                    case 0x08:
                                                    case 0x0c:
                                                    case 0x0e:
                                                        break;
                                                    // Only Packet[0] is read, so a packet with extra
                                                    // bytes sets the same address as a one-byte packet.
                                                    case 0x01:
                                                        // The new primary address is applied to the live
                                                        // GPIB link and also persisted to the configuration,
                                                        // so it survives a restart. Only the first packet
                                                        // byte is used.
                                                        myform.TTG7000GPIBpad = msg.Packet[0];
                                                        // Updateibpad gets the form property just assigned,
                                                        // not the raw packet byte, so the live link follows
                                                        // whatever the form stores.
                                                        myform.myGPIBComm.Updateibpad(myform.TTG7000GPIBpad);
                                                        // The configuration value is the decimal text of the
                                                        // byte. For example, Packet[0] equal to 0x0A is
                                                        // stored as "10".
                                                        ApplicationConfig.SetConfigValue("GPIB", "PrimaryAddress",
                                                                                         msg.Packet[0].ToString());
                                                        break;
                                                    case 0x0a:
                                                        // The reset reads no payload, so any packet bytes
                                                        // are ignored.
                                                        myform.myGPIBComm.GPIBReset();
                                                        break;
                                                    case 0x05:
                                                        // The file creation starts without reading the
                                                        // packet. Sub-ID 0x09 below is where a running
                                                        // backCreateRFFile worker can be cancelled.
                                                        myform.BeginCreateHWEXECRFFile();
                                                        break;
                                                    case 0x09:
                                                        // Each background job is cancelled only if it exists
                                                        // and is still running. The first job is cancelled
                                                        // through the worker, and the second through a flag
                                                        // that the job itself has to poll.
                                                        if (myform.backCreateRFFile != null && myform.backCreateRFFile.IsBusy)
                                                            myform.backCreateRFFile.CancelAsync();
                                                        if (myform.backMelritixTGConnection != null && myform.backMelritixTGConnection.IsBusy)
                                                            myform.CancelBackMelritixTGConnection = true;
                                                        break;
                                                    case 0x0b:
                                                        // The refresh reads no payload, so any packet bytes
                                                        // are ignored.
                                                        myform.RefreshIPHostEntries();
                                                        break;
                                                    case 0x0d:
                                                        // The whole packet array is handed over, unlike the
                                                        // neighbouring 0x0f and 0x10, which pass only
                                                        // Packet[0]. No length check is made here.
                                                        myform.ConnectToMelriTixTG(msg.Packet);
                                                        break;
                                                    case 0x0f:
                                                        // Only the first byte is passed, so an empty packet
                                                        // throws here and the catch reports it.
                                                        myform.DisconnectFromMelriTixTG(msg.Packet[0]);
                                                        break;
                                                    case 0x10:
                                                        // Only the first byte is passed to
                                                        // SetMelriTixTGSocketBind. Extra bytes are ignored.
                                                        myform.SetMelriTixTGSocketBind(msg.Packet[0]);
                                                        break;
                                                    case 0x18:
                                                        // Sub-IDs 0x18 and 0x19 both pass the whole packet
                                                        // to the form unchecked, leaving its layout to the
                                                        // called method.
                                                        myform.SetOwnBroadcastEndPoint(msg.Packet);
                                                        break;
                                                    case 0x19:
                                                        // Like 0x18, the broadcast gets the full packet
                                                        // array as it arrived.
                                                        myform.BroadcastOwnPositionData(msg.Packet);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                break;
                                            // Message 0xc1 has only sub-ID 0x05. Every other
                                            // sub-ID falls through the switch without a default
                                            // and is dropped, not forwarded to the DSP.
                                            case 0xc1://   	193
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x05:
                                                        // Packet[0] values other than 0x00 and 0x01 leave
                                                        // the intruder content and simulation mode
                                                        // unchanged.
                                                        switch (msg.Packet[0])
                                                        {
                                                            // Transparent mode sets IntruderContent to
                                                            // ABTG_TRANSPARENT_X and starts the intruder content
                                                            // queue. The simulation path in 0xc2 sub 0x05 uses
                                                            // ABTG_SIMULATION_X and the sim data packet queue
                                                            // instead.
                                                            case 0x01:

                                                                myform.IntruderContent = eSimulationIntruderContent.ABTG_TRANSPARENT_X;
                                                                // The content and mode are set before the queue
                                                                // starts, so the queue sees transparent mode from
                                                                // its first item.
                                                                myform.myVCOMParser.simulationMode = vcomParser.SimulationModes.ABTGTransparentMode;

                                                                myform.BeginIntruderContentQueue();
                                                                break;
                                                            case 0x00:

                                                                // The queue is stopped before the content and mode
                                                                // are cleared.
                                                                myform.StopIntruderContentQueue();
                                                                // Clearing resets both the form content and the VCOM
                                                                // parser mode to their none values. The steps run in
                                                                // reverse order to case 0x01, which sets them and
                                                                // then starts the queue.
                                                                myform.IntruderContent = eSimulationIntruderContent.NONE;

                                                                myform.myVCOMParser.simulationMode = vcomParser.SimulationModes.None;
                                                                break;
                                                        }
                                                        break;

                                                }
                                                break;
                                            // Message 0xc2 drives the simulation parser: own
                                            // position source, aircraft ID, recording path and
                                            // switch, position shift, data queue and timeout.
                                            // Unknown sub-IDs are re-tagged and forwarded to the
                                            // DSP.
                                            case 0xc2://   	194
                                                switch (msg.MessageSubID)
                                                {
                                                    // Sub-ID 0x0b is consumed without action and, unlike
                                                    // the default, is not forwarded.
                                                    case 0x0b:
                                                        break;
                                                    case 0x03:
                                                        // ABTGOwnSource is stored on the form and copied to
                                                        // mySimParser. Message 0xb0 sub 0x03 writes the same
                                                        // form field for myVCOMParser, so the form keeps
                                                        // whichever of the two arrived last.
                                                        myform.ABTGOwnSource = msg.Packet[0];
                                                        myform.mySimParser.OwnPosSource = myform.ABTGOwnSource;
                                                        break;
                                                    // For example, a packet holding the ASCII text
                                                    // "1234" sets OwnAircraftID to 1234.
                                                    case 0x07:
                                                        // The packet is ASCII decimal text. Non-numeric text
                                                        // makes Convert.ToInt32 throw, which the catch below
                                                        // reports, and OwnAircraftID keeps its old value.
                                                        myform.mySimParser.OwnAircraftID = Convert.ToInt32(
                                                            Encoding.ASCII.GetString(msg.Packet));
                                                        break;
                                                    case 0x0a:
                                                        // The path is the whole packet decoded as ASCII, so
                                                        // any byte above 0x7F becomes '?' in the path text.
                                                        myform.ABTG_RecordingToPathName(Encoding.ASCII.GetString(
                                                                                            msg.Packet));
                                                        break;
                                                    case 0x09:
                                                        // Convert.ToBoolean on a byte is true for any
                                                        // nonzero value, so 0x01 and 0xFF both turn
                                                        // recording on, and only 0x00 turns it off.
                                                        myform.ABTG_TurnOnOffRecordingTo(Convert.ToBoolean(
                                                                                             msg.Packet[0]));
                                                        break;
                                                    case 0x08:
                                                        // The packet holds two 4-byte floats, east shift
                                                        // then north shift, and needs at least 8 bytes; a
                                                        // shorter packet makes BlockCopy throw. BitConverter
                                                        // reads them in host byte order.
                                                        Buffer.BlockCopy(msg.Packet, 0, arrBytes, 0, 4);
                                                        var tEastShift = BitConverter.ToSingle(arrBytes, 0);

                                                        Buffer.BlockCopy(msg.Packet, 4, arrBytes, 0, 4);
                                                        var tNorthShift = BitConverter.ToSingle(arrBytes, 0);

                                                        // updateOwnPos receives east first and north second,
                                                        // in the order they appear in the packet.
                                                        myform.mySimParser.updateOwnPos(tEastShift, tNorthShift);

                                                        break;


                                                    case 0x05:
                                                        // Only 0x00 and 0x01 act on the simulation data
                                                        // queue; other values are ignored.
                                                        switch (msg.Packet[0])
                                                        {
                                                            // Unlike 0x53 sub 0x9d, this only sets
                                                            // IntruderContent and starts the queue.
                                                            // SimulationStatus, the DSP enable flag and the VCOM
                                                            // parser mode are left untouched.
                                                            case 0x01:
                                                                myform.IntruderContent =  eSimulationIntruderContent.ABTG_SIMULATION_X;
                                                                myform.BeginSimDataPacketQueue();
                                                                break;
                                                            // Stopping runs in the same order as 0xc1 sub 0x05:
                                                            // the queue is stopped before the content is
                                                            // cleared.
                                                            case 0x00:
                                                                myform.StopSimDataPacketQueue();
                                                                myform.IntruderContent = eSimulationIntruderContent.NONE;
                                                                break;
                                                        }
                                                        break;
                                                    case 0x06:
                                                        // Only the first packet byte is stored, so the value
                                                        // is limited to 0 through 255.
                                                        myform.mySimParser.LongTimeNoSee = msg.Packet[0];
                                                        break;
                                                    default:
                                                        // Sub-IDs not handled here are tagged with the local
                                                        // source and passed through to the DSP.
                                                        msg.SourceChr = CreateSourceChr(0x01,
                                                            sender, 1);
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToDSP_SendMessage(msg);
                                                        break;
                                                }
                                                break;
                                            // Message 0xb0 is the VCOM-parser counterpart of 0xc2.
                                            // The same jobs use different sub-IDs (0x03, 0x06,
                                            // 0x04, 0x05, 0x07) and target myVCOMParser instead of
                                            // mySimParser. Unknown sub-IDs are forwarded.
                                            case 0xb0://   	176
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x03:
                                                        // This sets the same ABTGOwnSource as message 0xc2
                                                        // sub 0x03, but feeds it to the VCOM parser instead
                                                        // of the simulation parser.
                                                        myform.ABTGOwnSource = msg.Packet[0];
                                                        myform.myVCOMParser.OwnPosSource = myform.ABTGOwnSource;
                                                        break;
                                                    case 0x06:
                                                        // Same 8-byte east/north float layout as message
                                                        // 0xc2 sub 0x08, applied to the VCOM parser.
                                                        Buffer.BlockCopy(msg.Packet, 0, arrBytes, 0, 4);
                                                        var tEastShift = BitConverter.ToSingle(arrBytes, 0);

                                                        Buffer.BlockCopy(msg.Packet, 4, arrBytes, 0, 4);
                                                        var tNorthShift = BitConverter.ToSingle(arrBytes, 0);

                                                        myform.myVCOMParser.updateOwnPos(tEastShift, tNorthShift);

                                                        break;
                                                    // Same action as 0xc2 sub 0x0a. Both write the
                                                    // recording path on the form, whichever parser is in
                                                    // use.
                                                    case 0x04:
                                                        myform.ABTG_RecordingToPathName(Encoding.ASCII.GetString(
                                                                                           msg.Packet));
                                                        break;
                                                    // Same as 0xc2 sub 0x09: any nonzero Packet[0] turns
                                                    // recording on.
                                                    case 0x05:
                                                        myform.ABTG_TurnOnOffRecordingTo(Convert.ToBoolean(
                                                                                             msg.Packet[0]));
                                                        break;
                                                    // VCOM counterpart of 0xc2 sub 0x06. Only the first
                                                    // byte is kept, so the value stays between 0 and
                                                    // 255.
                                                    case 0x07:
                                                        myform.myVCOMParser.LongTimeNoSee = msg.Packet[0];
                                                        break;
                                                    case 0x08:
                                                        // The packet payload is not read; the form acts on
                                                        // every intruder.
                                                        myform.ABTG_AllInactiveIntruders();
                                                        break;
                                                    case 0x09:
                                                        // The text is passed through unparsed, leaving its
                                                        // meaning to ABTG_VCOMConnectOnOff.
                                                        myform.ABTG_VCOMConnectOnOff(Encoding.ASCII.GetString(msg.Packet));
                                                        break;
                                                    case 0x0A:
                                                        // The packet needs 16 bytes: four Int32 fields in
                                                        // host byte order, laid out as header ID 04,
                                                        // MTCOUNTER size, header ID 05 and MTGPARAM size.
                                                        // Fewer bytes make BlockCopy throw before any field
                                                        // is stored.
                                                        Buffer.BlockCopy(msg.Packet, 0, arrBytes, 0, 4);
                                                        var headerID04 = BitConverter.ToInt32(arrBytes, 0);

                                                        Buffer.BlockCopy(msg.Packet, 4, arrBytes, 0, 4);
                                                        var sizeOfMTCounter = BitConverter.ToInt32(arrBytes, 0);

                                                        Buffer.BlockCopy(msg.Packet, 8, arrBytes, 0, 4);
                                                        var headerID05 = BitConverter.ToInt32(arrBytes, 0);

                                                        Buffer.BlockCopy(msg.Packet, 12, arrBytes, 0, 4);
                                                        var sizeOfMTGParam = BitConverter.ToInt32(arrBytes, 0);

                                                        myform.ABTGHeaderID04 = headerID04;
                                                        myform.ABTGHeaderID05 = headerID05;
                                                        // The two sizes go to the VCOM parser, while the two
                                                        // header IDs stay on the form. Only header ID 04 is
                                                        // used in the derived header below.
                                                        myform.myVCOMParser.SizeOfMTCOUNTER = sizeOfMTCounter;
                                                        myform.myVCOMParser.SizeOfMTGPARAM = sizeOfMTGParam;

                                                        // The header is 0xF00000000 plus header ID 04. For
                                                        // example, ID 5 gives 0xF00000005. It is computed
                                                        // from the form property just set above.
                                                        myform.myVCOMParser.HeaderMTCOUNTER = 0xF00000000UL + (ulong)myform.ABTGHeaderID04;

                                                        break;
                                                    default:
                                                        msg.SourceChr = CreateSourceChr(0x01,
                                                            sender, 1);
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToDSP_SendMessage(msg);
                                                        break;
                                                }
                                                break;
                                            // Message 0x52 handles three sub-IDs locally, covering
                                            // the scenario end, counter reset and RF activity. All
                                            // others go to the DSP.
                                            case 0x52:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x10:
                                                        // The scenario is marked as stopped and the RF log
                                                        // wait is cleared before the parsed table is built
                                                        // from the path sent in the packet.
                                                        myform.WasStoppedScenario = true;

                                                        myform.HWEXECWaitingForEndRFLog = false;
                                                        // The path is the whole packet as ASCII text. Case
                                                        // 0x0e below calls the same method, but only when
                                                        // ReadyToCreatingParsedDBTable is set.
                                                        myform.BeginCreatingParsedDBTable(Encoding.ASCII.GetString(msg.Packet));
                                                        break;
                                                    case 0x0e:
                                                        // The counters are reset first. The table build is
                                                        // then started, with an empty path, only if the form
                                                        // reports that it is ready.
                                                        myform.rcvrcount = 0;
                                                        // All three counters go back to zero on every 0x0e,
                                                        // whether or not the table build then starts.
                                                        myform.sendttgdlbuffersquitterid = 0;
                                                        myform.sendttgdlbufferrawid = 0;
                                                        if (myform.ReadyToCreatingParsedDBTable) myform.BeginCreatingParsedDBTable("");
                                                        break;
                                                    case 0x04:
                                                        // DualPort[2] is truncated to a byte for the
                                                        // activity indicator.
                                                        myform.FromKernelToUI_TxRFRcvd_Activity(sender, msg.SourceChr,(byte)myform.DualPort[2]);
                                                        // The activity call gets the sender the packet
                                                        // arrived on and the SourceChr as received, before
                                                        // any re-tagging.
                                                        break;
                                                    default:
                                                        msg.SourceChr = CreateSourceChr(0x01,
                                                            sender, 1);
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToDSP_SendMessage(msg);
                                                        break;
                                                }
                                                break;
                                            // Message 0x53 covers the scenario runtime reset, GPIB
                                            // status answers, standby and simulation enable or
                                            // disable. Unknown sub-IDs are forwarded.
                                            case 0x53:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x01:
                                                        // Resets scenarioruntime to zero. Under CLIENT code
                                                        // 0x00, sub-IDs 0x93 and 0x9c later set it from the
                                                        // decoded runtime.
                                                        myform.scenarioruntime = 0.0;
                                                        break;
                                                    case 0x2c:
                                                        // SetStatusRegisterByAnswer gets the answer text and
                                                        // the GPIB reference decoded from SourceChr. It is
                                                        // the same call used for routing code 0x05 further
                                                        // down.
                                                        myform.SetStatusRegisterByAnswer(Encoding.ASCII.GetString(msg.Packet), GetGPIBMessageReference(msg.SourceChr));
                                                        // Status byte value 32 is set after the status
                                                        // register has been updated from the answer text.
                                                        status_byte = 32;
                                                        // status_byte is a field shared with the code 0x04
                                                        // reply path below, which also sets 32. After either
                                                        // reply it reads 32, or 34 when that other path saw
                                                        // the text "?".
                                                        break;
                                                    case 0x8a:
                                                        // The local scenario state is updated first; the
                                                        // message is then still forwarded to the DSP.
                                                        myform.ScenarioMode = eTTGScenarioMode.STANDBY;
                                                        myform.WasStoppedScenario = true;

                                                        msg.SourceChr = CreateSourceChr(0x01, sender, 1);
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToDSP_SendMessage(msg);
                                                        break;
                                                    case 0x9d:
                                                        // Packet[0] equal to 1 enables simulation. Any other
                                                        // value, not only 0, disables it.
                                                        if (msg.Packet[0] == 1)
                                                        {
                                                            // ReadyToRemoveAllIntruders is set only on enable.
                                                            // The disable branch removes intruders directly and
                                                            // does not touch this flag.
                                                            myform.ReadyToRemoveAllIntruders = true;

                                                            myform.WasSentSimulationModeEnableToDSP = true;

                                                            myform.IntruderContent = eSimulationIntruderContent.ABTG_SIMULATION_X;
                                                            // SimulationStatus is written only here and in the
                                                            // else branch, ENABLED and DISABLED, anywhere in
                                                            // this method.
                                                            myform.SimulationStatus = eRealSimStatus.ENABLED;
                                                            // Unlike 0xc2 sub 0x05, this enable path also sets
                                                            // the DSP-enable and status flags before starting
                                                            // the queue.
                                                            myform.BeginSimDataPacketQueue();
                                                        }
                                                        else
                                                        {
                                                            // When disabling, intruders are removed and all
                                                            // simulation flags are cleared before the data queue
                                                            // stops.
                                                            myform.myVCOMParser.removeAllIntruders();

                                                            myform.WasSentSimulationModeEnableToDSP = false;
                                                            myform.IntruderContent = eSimulationIntruderContent.NONE;
                                                            myform.SimulationStatus = eRealSimStatus.DISABLED;
                                                            // SentMsgForSimNotEnabled is cleared only when
                                                            // disabling; the enable branch leaves it as it was.
                                                            myform.SentMsgForSimNotEnabled = false;

                                                            // The VCOM parser mode is reset only here. The
                                                            // enable branch does not set simulationMode, so it
                                                            // keeps whatever value it already had.
                                                            myform.myVCOMParser.simulationMode = vcomParser.SimulationModes.None;

                                                            myform.StopSimDataPacketQueue();
                                                        }
                                                        // The enable or disable command is forwarded to the
                                                        // DSP in both branches, after the local state has
                                                        // already changed.
                                                        msg.SourceChr = CreateSourceChr(0x01,
                                                            sender, 1);
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToDSP_SendMessage(msg);
                                                        break;
                                                    default:
                                                        msg.SourceChr = CreateSourceChr(0x01,
                                                            sender, 1);
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToDSP_SendMessage(msg);
                                                        break;
                                                }
                                                break;
                                            // Message 0x70 has two local sub-IDs. Every other
                                            // sub-ID is dropped rather than forwarded.
                                            case 0x70:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x22:
                                                        // Only the flag is set; the packet payload is not
                                                        // read.
                                                        myform.WasSentScenarioData = true;
                                                        break;
                                                    case 0x24:
                                                        // Requests GPIB service with status value 0x20, the
                                                        // same value used after GPIB replies below.
                                                        myform.myGPIBComm.Updateibrsv(0x20);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                break;
                                            // Message 0x65 handles GPIB opening, product key, own
                                            // mode, fault type, connection cancel, kernel close
                                            // and hardware release. Unknown sub-IDs are dropped,
                                            // not forwarded.
                                            case 0x65:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x01:
                                                        // Opening the GPIB link reads no payload.
                                                        myform.OpenGPIBComm();
                                                        break;
                                                    case 0x03:
                                                        // The key is the whole packet as ASCII text, with no
                                                        // length check here.
                                                        myform.WriteProductKey(Encoding.ASCII.GetString(msg.Packet));

                                                        break;
                                                    case 0x06:
                                                        // This reads an Int32 straight from the packet,
                                                        // which needs at least 4 bytes.
                                                        myform.mytools.OwnModeSAA = BitConverter.ToInt32(msg.Packet, 0);
                                                        break;
                                                    case 0x07:
                                                        // Only the first byte is stored, so the fault type
                                                        // stays between 0 and 255.
                                                        myform.RGSFaultType = msg.Packet[0];
                                                        break;
                                                    case 0x08:
                                                        // Like CancelBackMelritixTGConnection, this only
                                                        // raises a flag. Nothing is stopped directly here.
                                                        myform.CancelBackTPGEConnection = true;
                                                        break;
                                                    case 0x0a:
                                                        // Closes the kernel from inside the message lock.
                                                        myform.KernelClose();
                                                        break;
                                                    // Sub-ID 0x0f is consumed without action and, with
                                                    // no forwarding, ends here.
                                                    case 0x0f:
                                                        break;
                                                    case 0x10:
                                                        // Only Packet[0] is passed; extra bytes are ignored.
                                                        myform.SetHardwareRelease(msg.Packet[0]);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                break;
                                            // Only sub-ID 0x28 is local. It triggers a reply-delay
                                            // report to the UI without reading the packet, and all
                                            // other sub-IDs are forwarded.
                                            case 0x54:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x28:
                                                        myform.FromKernelToUI_TransmitterSettings_GetReplyDelay();
                                                        break;
                                                    default:
                                                        msg.SourceChr = CreateSourceChr(0x01,
                                                            sender, 1);
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToDSP_SendMessage(msg);
                                                        break;
                                                }
                                                break;
                                            case 0xa0:
                                                switch (msg.MessageSubID)
                                                {
                                                    // The same ASCII decimal text is parsed twice, once
                                                    // for each parser. If it is not numeric, the first
                                                    // Convert.ToInt32 throws, so neither parser changes.
                                                    case 0x07:
                                                        myform.myVCOMParser.OwnAircraftID = Convert.ToInt32(
                                                            Encoding.ASCII.GetString(msg.Packet));
                                                        myform.mySimParser.OwnAircraftID = Convert.ToInt32(
                                                            Encoding.ASCII.GetString(msg.Packet));
                                                        break;
                                                    default:
                                                        msg.SourceChr = CreateSourceChr(0x01,
                                                            sender, 1);
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToDSP_SendMessage(msg);
                                                        break;
                                                }
                                                break;
                                            // Message 0x44 sub 0x10 writes the DSP connection
                                            // settings into TTG7000DSPConnectionFile. Other
                                            // sub-IDs are forwarded.
                                            case 0x44:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x10:
                                                        var tIPBuilder = new StringBuilder();

                                                        // Appending a byte writes its decimal value, not a
                                                        // character, so 0x0A appears as "10".
                                                        tIPBuilder.Append(msg.Packet[0]);
                                                        tIPBuilder.Append('.');
                                                        tIPBuilder.Append(msg.Packet[1]);
                                                        tIPBuilder.Append('.');
                                                        tIPBuilder.Append(msg.Packet[2]);
                                                        tIPBuilder.Append('.');
                                                        tIPBuilder.Append(msg.Packet[3]);

                                                        ApplicationConfig.SetConfigValueFromPathName(myform.TTG7000DSPConnectionFile,
                                                            "DSPConnection", "IPAddress",
                                                            tIPBuilder.ToString());

                                                        // The builder is emptied and reused for the gateway
                                                        // string.
                                                        tIPBuilder.Remove(0, tIPBuilder.Length);
                                                        tIPBuilder.Append(msg.Packet[4]);
                                                        tIPBuilder.Append('.');
                                                        tIPBuilder.Append(msg.Packet[5]);
                                                        tIPBuilder.Append('.');
                                                        tIPBuilder.Append(msg.Packet[6]);
                                                        tIPBuilder.Append('.');
                                                        tIPBuilder.Append(msg.Packet[7]);

                                                        ApplicationConfig.SetConfigValueFromPathName(myform.TTG7000DSPConnectionFile,
                                                            "DSPConnection", "Gateway",
                                                            tIPBuilder.ToString());

                                                        break;
                                                    default:
                                                        msg.SourceChr = CreateSourceChr(0x01,
                                                            sender, 1);
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToDSP_SendMessage(msg);
                                                        break;
                                                }
                                                break;
                                            // Message 0x58 stores the TX block runtime for sub-ID
                                            // 0x0E. Other sub-IDs are forwarded.
                                            case 0x58:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x0E:
                                                        // A 4-byte Int32 in host byte order; a shorter
                                                        // packet makes BlockCopy throw.
                                                        Buffer.BlockCopy(msg.Packet, 0, arrBytes, 0, 4);
                                                        myform.TXBlockRuntime = BitConverter.ToInt32(arrBytes, 0);
                                                        break;
                                                    default:
                                                        msg.SourceChr = CreateSourceChr(0x01,
                                                            sender, 1);
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToDSP_SendMessage(msg);
                                                        break;
                                                }
                                                break;
                                            default:
                                                // Any message ID without a local handler goes to the
                                                // DSP with the local source tag.
                                                msg.SourceChr = CreateSourceChr(0x01,
                                                    sender, 1);
                                                msg.Checksum = msg.GetChecksum();
                                                myform.FromKernelToDSP_SendMessage(msg);
                                                break;
                                        }//fim do switch case pelo MessageID
                                        break;
                                    // Code 0x04 replies from the IR link go to the external API as
                                    // text. The target is the connection decoded from SourceChr,
                                    // not the one the packet arrived on.
                                    case 0x04:
                                        switch(msg.MessageID)
                                        {
                                            case 0x40:
                                                // Status byte value 32 is set for every reply; bit
                                                // value 2 is added only when the reply text is
                                                // exactly "?".
                                                status_byte = 32;
                                                // Only the exact text "?" matches; "? " with a
                                                // trailing space does not, and then status_byte
                                                // stays 32.
                                                if (String.Compare(Encoding.ASCII.GetString(msg.Packet), "?") == 0)
                                                    status_byte |= 2;
                                                // Replies for the external API are sent as ASCII
                                                // text to the sender encoded in SourceChr.
                                                sender = GetSender(msg.SourceChr);
                                                myform.FromKernelToExtAPI_SendMessage(sender, Encoding.ASCII.GetString(msg.Packet));
                                                break;
                                            // The explicit sub-ID 0x0e and the default do the same
                                            // thing, and both match the outer default. Every code
                                            // 0x04 reply except message 0x40 is therefore handled
                                            // alike.
                                            case 0xc2:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x0e:
                                                        sender = GetSender(msg.SourceChr);
                                                        myform.FromKernelToExtAPI_SendMessage(sender, Encoding.ASCII.GetString(msg.Packet));
                                                        break;
                                                    default:
                                                        sender = GetSender(msg.SourceChr);
                                                        myform.FromKernelToExtAPI_SendMessage(sender, Encoding.ASCII.GetString(msg.Packet));
                                                        break;
                                                }
                                                break;
                                            default:
                                                sender = GetSender(msg.SourceChr);
                                                myform.FromKernelToExtAPI_SendMessage(sender, Encoding.ASCII.GetString(msg.Packet));
                                                break;
                                        }
                                        break;
                                    // Unlike the CLIENT path for code 0x02, GetDataReply is not
                                    // consulted here, so the whole payload is always sent as text.
                                    case 0x02:
                                        // USB replies from the IR link go out as text, not as a
                                        // packet.
                                        myform.FromKernelToUSB_SendMessage(Encoding.ASCII.GetString(msg.Packet));
                                        break;
                                    // Code 0x05 answers go to the GPIB status register with the
                                    // reference decoded from SourceChr. Nothing is written to the
                                    // GPIB output buffer here.
                                    case 0x05:
                                        myform.SetStatusRegisterByAnswer(Encoding.ASCII.GetString(msg.Packet), GetGPIBMessageReference(msg.SourceChr));
                                        break;
                                    // Any other routing code from the IR link is dropped.
                                    default:
                                        break;
                                }
                                break;
                            // For non-0x45 IDs, a VCOMBroadcast packet is forwarded whole with tag
                            // 0x04, without looking at its ID or sub-ID.
                            case TPGEAliens.eAliensSources.VCOMBroadcast:
                                msg.SourceChr = CreateSourceChr(0x04, sender, 1);
                                msg.Checksum = msg.GetChecksum();
                                myform.FromKernelToDSP_SendMessage(msg);
                                break;
                            // For CLIENT packets the routing code selects the target: 0x01 for the
                            // UI, 0x04 for the UI or the external API, 0x00 for local handling,
                            // 0x02 for USB and 0x05 for GPIB.
                            case TPGEAliens.eAliensSources.CLIENT:
                                tSource = GetSourceChr(msg.SourceChr);
                                switch (tSource)
                                {
                                    // Code 0x01 replies go back to the UI connection decoded from
                                    // SourceChr, re-tagged 0x01.
                                    case 0x01:
                                        switch (msg.MessageID)
                                        {
                                            case 0x43:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x0A:
                                                        sender = GetSender(msg.SourceChr);
                                                        msg.SourceChr = 0x01;

                                                        // Appends dspattempts minus 1 as a 2-byte Int16, and
                                                        // raises Length by the same 2 bytes. Array.Reverse
                                                        // turns the host-order bytes into high byte first on
                                                        // a little-endian host. For example, 3 attempts
                                                        // gives 2, appended as 0x00,0x02.
                                                        var lBytes = BitConverter.GetBytes((Int16)(myform.dspattempts - 1));
                                                        // lBytes always has 2 bytes for an Int16, so Length
                                                        // grows by exactly 2 to match the two bytes appended
                                                        // to the payload.
                                                        msg.Length += (ushort)lBytes.Length;

                                                        // vBytes holds the old payload followed by the two
                                                        // attempt bytes; a 5-byte packet becomes 7 bytes.
                                                        var vBytes = new byte[msg.Packet.Length + lBytes.Length];

                                                        Buffer.BlockCopy(msg.Packet, 0, vBytes, 0, msg.Packet.Length);
                                                        Array.Reverse(lBytes);
                                                        Buffer.BlockCopy(lBytes, 0, vBytes, msg.Packet.Length, lBytes.Length);

                                                        // Packet is replaced by a fresh array of the new
                                                        // size. The checksum is recomputed only after the
                                                        // payload and length have changed.
                                                        msg.Packet = new byte[vBytes.Length];
                                                        Buffer.BlockCopy(vBytes, 0, msg.Packet, 0, vBytes.Length);

                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToUI_SendMessage(sender, msg);

                                                        break;
                                                    // Other 0x43 sub-IDs are relayed with only SourceChr
                                                    // and Checksum changed.
                                                    default:
                                                        sender = GetSender(msg.SourceChr);
                                                        msg.SourceChr = 0x01;
                                                        msg.Checksum = msg.GetChecksum();
                                                        myform.FromKernelToUI_SendMessage(sender, msg);
                                                        break;

                                                }
                                                break;
                                            default:
                                                sender = GetSender(msg.SourceChr);
                                                // Here only, the reply is dropped when no sender can
                                                // be resolved from SourceChr.
                                                if (sender != null)
                                                {
                                                    msg.SourceChr = 0x01;
                                                    msg.Checksum = msg.GetChecksum();
                                                    myform.FromKernelToUI_SendMessage(sender, msg);
                                                }
                                                break;
                                        }
                                        break;
                                    // The sender is resolved once, before GetDataReply, and both
                                    // reply formats below use it.
                                    case 0x04:
                                        sender = GetSender(msg.SourceChr);

                                        // GetDataReply picks the format. With 1, the whole packet
                                        // is relayed to the UI; with 0, the payload is sent to the
                                        // external API as text. Other values send nothing.
                                        var dataReply = GetDataReply(msg.SourceChr);
                                        switch (dataReply)
                                        { 
                                            case 1:
                                                msg.SourceChr = 0x01;
                                                msg.Checksum = msg.GetChecksum();
                                                myform.FromKernelToUI_SendMessage(sender, msg);
                                                break;
                                            case 0:

                                                switch (msg.MessageID)
                                                {
                                                    // Only 0x52 sub-ID 0x09 gets numeric formatting.
                                                    // Every other ID and sub-ID sends the payload as
                                                    // ASCII text.
                                                    case 0x52:
                                                        switch (msg.MessageSubID)
                                                        {
                                                            case 0x09:
                                                                // The first two bytes are read high byte first as an
                                                                // Int16 and formatted as uppercase hex, padded to at
                                                                // least 2 digits. For example, 0x00,0x0A gives "0A",
                                                                // and 0x12,0x34 gives "1234". A negative value such
                                                                // as 0xFF,0xFE gives "FFFE".
                                                                myform.FromKernelToExtAPI_SendMessage(sender, Convert.ToString((Int16)((msg.Packet[0] << 8) | msg.Packet[1]), 16).ToUpper().PadLeft(2, '0'));
                                                                break;
                                                            default:
                                                                myform.FromKernelToExtAPI_SendMessage(sender, Encoding.ASCII.GetString(msg.Packet));
                                                                break;
                                                        }
                                                        break;
                                                    default:
                                                        myform.FromKernelToExtAPI_SendMessage(sender, Encoding.ASCII.GetString(msg.Packet));
                                                        break;
                                                }
                                                break;                                             
                                            default:
                                                break;
                                        }
                                        
                                        break;
                                    // Code 0x00 packets are handled locally: ATE frames, the
                                    // DualPort FIFO store, scenario runtime, touch screen
                                    // broadcasts, and 0x56 replies to the UI.
                                    case 0x00:
                                        switch (msg.MessageID)
                                        {
                                            // Only sub-ID 0x03 is handled; other 0x41 sub-IDs are
                                            // dropped.
                                            case 0x41:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x03:
                                                        // Packet[0] is a frame count followed by that many
                                                        // 10-byte frames. For example, count 2 needs at
                                                        // least 21 bytes. A zero count or a short packet
                                                        // adds nothing.
                                                        if (msg.Packet[0] > 0 && msg.Packet.Length >= 1 + (msg.Packet[0] * 10))
                                                        {
                                                            // One 10-byte buffer is refilled for every frame
                                                            // before it is handed to AddATEFrame.
                                                            var frame = new byte[10];

                                                            // For a count of 2, frames are taken from bytes 1 to
                                                            // 10 and bytes 11 to 20.
                                                            for (var i = 0; i < msg.Packet[0]; i++)
                                                            {
                                                                Buffer.BlockCopy(msg.Packet, 1 + (i * 10), frame,
                                                                    0, 10);

                                                                // The same frame array is passed on every pass and
                                                                // overwritten by the next BlockCopy.
                                                                myform.myContainer.AddATEFrame(frame);
                                                            }

                                                        }
                                                        break;
                                                }
                                                break;
                                            case 0x52:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x04:
                                                        // DualPort[3] comes from byte 0 and DualPort[2] from
                                                        // byte 1. Storing happens only when DualPort[3] is
                                                        // nonzero and FIFOMask is set.
                                                        myform.DualPort[3] = msg.Packet[0];
                                                        // Both DualPort entries are written even when the
                                                        // packet is not stored. DualPort[2] is later read,
                                                        // truncated to a byte, by the IR branch's 0x52 sub
                                                        // 0x04 activity call.
                                                        myform.DualPort[2] = msg.Packet[1];

                                                        // FIFOMask is only compared with 0, so any nonzero
                                                        // value enables storing.
                                                        if (myform.DualPort[3] > 0 && myform.FIFOMask != 0)
                                                        {

                                                            // Each slot gets its own copy of the packet, so
                                                            // later packets do not alter stored entries.
                                                            myform.bufferDB[myform.dbptrWrite] = new byte[msg.Packet.Length];
                                                            Buffer.BlockCopy(msg.Packet, 0, (byte[])myform.bufferDB[myform.dbptrWrite], 0, msg.Packet.Length);

                                                            // Ring buffer of 16384 slots, 0 through 16383. After
                                                            // the last slot the write index goes back to 0 and
                                                            // the buffer is flagged as circular, meaning older
                                                            // entries are now being overwritten.
                                                            if (myform.dbptrWrite >= 16383)
                                                            {
                                                                // For example, with dbptrWrite at 16383 the packet
                                                                // goes to slot 16383 and the index wraps to 0; at
                                                                // 100 the index becomes 101.
                                                                myform.dbptrWrite = 0;
                                                                // Nothing in this method clears dbptrCircular; once
                                                                // set, it stays set here.
                                                                myform.dbptrCircular = true;
                                                            }
                                                            else myform.dbptrWrite++;

                                                            // Signals the writer only after the slot is filled
                                                            // and the index has advanced.
                                                            myform.dbdoWriter.Set();
                                                        }
                                                        break;
                                                }
                                                break;
                                            case 0x53:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x93:
                                                        Buffer.BlockCopy(msg.Packet, 0, arrBytes, 0, 4);
                                                        // The runtime arrives byte-swapped relative to
                                                        // BitConverter, so it is swapped before conversion.
                                                        // DualPort[4] gets twice the value and
                                                        // scenarioruntime gets a tenth of it. For example,
                                                        // 150 gives 300 and 15.0.
                                                        var intermediario = BitConverter.ToInt32(myform.mytools.SwapFourBytes(arrBytes), 0);
                                                        myform.DualPort[4] = (uint)((intermediario) * 2d);
                                                        // Division by 10d keeps the fraction, so a decoded
                                                        // 155 gives 15.5 rather than 15.
                                                        myform.scenarioruntime = (intermediario) / 10d;

                                                        // The touch screen receives the message whether or
                                                        // not the runtime was decoded.
                                                        myform.BroadcastTouchScreen(msg);
                                                        break;
                                                    case 0x9c:
                                                        Buffer.BlockCopy(msg.Packet, 0, arrBytes, 0, 4);
                                                        // Same decode as sub-ID 0x93.
                                                        var intermediario2 = BitConverter.ToInt32(myform.mytools.SwapFourBytes(arrBytes), 0);
                                                        myform.DualPort[4] = (uint)((intermediario2) * 2d);
                                                        myform.scenarioruntime = (intermediario2) / 10d;

                                                        myform.BroadcastTouchScreen(msg);
                                                        break;
                                                    default:
                                                        // Every other 0x53 sub-ID is broadcast to the touch
                                                        // screen without decoding, and the runtime fields
                                                        // are left unchanged.
                                                        myform.BroadcastTouchScreen(msg);
                                                        break;
                                                }
                                                break;
                                            // Message 0x56 under code 0x00 is relayed to the UI in
                                            // the same way as a code 0x01 reply.
                                            case 0x56:
                                                sender = GetSender(msg.SourceChr);
                                                msg.SourceChr = 0x01;
                                                msg.Checksum = msg.GetChecksum();
                                                myform.FromKernelToUI_SendMessage(sender, msg);
                                                break;
                                            // Only 0x60 sub-ID 0x88 reaches the touch screen;
                                            // other sub-IDs are dropped.
                                            case 0x60:
                                                switch (msg.MessageSubID)
                                                {
                                                    case 0x88:
                                                        myform.BroadcastTouchScreen(msg);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                break;
                                            // Other message IDs under code 0x00 are dropped.
                                            default:
                                                break;
                                        }
                                        
                                        break;
                                    case 0x02:
                                        
                                        // dataReplyPC is compared only with 1, so 0 and any other
                                        // value take the text path. Under code 0x04, unknown
                                        // values send nothing instead.
                                        var dataReplyPC = GetDataReply(msg.SourceChr);
                                        // tMsg is declared in this case, but the GPIB case below
                                        // also assigns it, since all switch sections share one
                                        // scope.
                                        var tMsg = "";

                                        // With data reply 1 the whole packet goes to USB;
                                        // otherwise only the payload text does.
                                        if (dataReplyPC == 1)
                                        {
                                            msg.SourceChr = 0x01;
                                            msg.Checksum = msg.GetChecksum();
                                            // The packet overload of FromKernelToUSB_SendMessage
                                            // is used here, and the string overload in the else
                                            // branch.
                                            myform.FromKernelToUSB_SendMessage(msg);
                                        }
                                        else
                                        {
                                            switch (msg.MessageID)
                                            {
                                                case 0x52:
                                                    switch (msg.MessageSubID)
                                                    {
                                                        case 0x09:
                                                            // Same high-byte-first Int16 hex formatting as the
                                                            // external API path. For example, 0x01,0xF4 gives
                                                            // "1F4".
                                                            tMsg = Convert.ToString((Int16)((msg.Packet[0] << 8) | msg.Packet[1]), 16).ToUpper().PadLeft(2, '0');
                                                            myform.FromKernelToUSB_SendMessage(tMsg);
                                                            break;
                                                        default:
                                                            myform.FromKernelToUSB_SendMessage(Encoding.ASCII.GetString(msg.Packet));
                                                            break;
                                                    }
                                                    break;
                                                default:
                                                    myform.FromKernelToUSB_SendMessage(Encoding.ASCII.GetString(msg.Packet));
                                                    break;
                                            }
                                        }

                                        break;
                                    // Code 0x05 replies go to GPIB. Whatever the format, they end
                                    // by updating the event status register or requesting service.
                                    case 0x05:
                                        // As for USB, only 1 selects the whole-packet path, and 0
                                        // or any other value writes text.
                                        var dataReplyGPIB = GetDataReply(msg.SourceChr);

                                        // With data reply 1 the whole packet is sent to GPIB;
                                        // otherwise the text is placed in the GPIB output buffer.
                                        if (dataReplyGPIB == 1)
                                        {
                                            msg.SourceChr = 0x01;
                                            msg.Checksum = msg.GetChecksum();
                                            myform.FromKernelToGPIB_SendMessage(msg);
                                        }
                                        else
                                        {
                                            switch (msg.MessageID)
                                            {
                                                case 0x52:
                                                    switch (msg.MessageSubID)
                                                    {
                                                        case 0x09:
                                                            // For example, bytes 0x00,0xFF put "FF" in the GPIB
                                                            // output buffer.
                                                            tMsg = Convert.ToString((Int16)((msg.Packet[0] << 8) | msg.Packet[1]), 16).ToUpper().PadLeft(2, '0');
                                                            myform.myGPIBComm.OutBuffer = tMsg;
                                                            break;
                                                        default:
                                                            myform.myGPIBComm.OutBuffer = Encoding.ASCII.GetString(msg.Packet);
                                                            break;
                                                    }
                                                    break;
                                                default:
                                                    myform.myGPIBComm.OutBuffer = Encoding.ASCII.GetString(msg.Packet);
                                                    break;
                                            }
                                        }

                                        // This runs after either branch. In STANDBY it sets bit
                                        // 0x01 of the event status register; otherwise it requests
                                        // service with 0x20.
                                        if (myform.myGPIBComm.SourceCmd == eTTGScenarioMode.STANDBY)
                                            myform.myGPIBESR.EventStatusRegister |= 0x01;
                                        else
                                            myform.myGPIBComm.Updateibrsv(0x20);

                                        break;
                                    // Other routing codes from CLIENT are dropped.
                                    default:
                                        break;
                                }
                                break;
                            // Sources other than IR, VCOMBroadcast and CLIENT are dropped for
                            // non-0x45 IDs too.
                            default:
                                break;
                        }//fim do switch eaSources
                    } //fim do else da mensagem ID 0x45%
                }//fim do try
                catch (Exception err)
                {
                    // Any exception from a handler, such as a short packet or non-numeric text, is
                    // shown on the error indicator, and the rest of that packet's handling is
                    // skipped. Field changes made before the throw remain.
                    myform.ShowErrorIndicator(myform.cmdTray, "Message Packet Parse - " + err.Message + " - Stack Trace : " + err.StackTrace, "Commands Failed", true);

                }
                    
            }//fim do lock geral
        }
    }
}
