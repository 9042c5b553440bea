using System;
using System.Collections;
using System.IO.Ports;
using System.Text;
using TPGEUtilities;

namespace MELRITIX
{
    /// <summary>
    /// Maps simulation and streaming commands onto instrument strings. Every case writes its result
    /// into the shared MELRITIXCommand.command buffer rather than into lcommand.
    /// </summary>
    class SimulationCommands
    {

        /// <summary>
        /// Each entry of lparsed is an object array: [0] the command id, [1] an ArrayList of its
        /// arguments, [2] the command text echoed back in ACKCMDERROR. Command ids with no case
        /// here leave MELRITIXCommand.command and query untouched.
        /// </summary>
        public static void DecodeCommands(ArrayList lparsed, int command_no, ref ArrayList lcommand, ref eRGSTypeOfQuery query)
        {
            ArrayList larguments = new ArrayList();

            switch ((int)((object[])lparsed[command_no])[0])
            {
                #region cmdDO260Connected
                // Exactly one argument, ON or OFF in any case, is accepted and is sent
                // upper-cased, so "on" becomes "VCOMCONNECTED ON".
                case (int)myCommands.cmdDO260Connected:
                    //figure whether sticky or query
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        //if sticky validate the argument and send the command to the FG
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OFF") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ON") == 0)
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("VCOMCONNECTED " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper());
                        }
                        else
                        {
                            //command provided to cmdDO260Connected is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                        }
                    }
                    else
                    {
                        //no argument identified with the command, if sticky that's an error
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    // query is set to eRGSSetupandLog whether or not the argument was valid, so an
                    // ACKCMDERROR reply is also classed as setup and log.
                    query = eRGSTypeOfQuery.eRGSSetupandLog;

                    break;
                #endregion

                #region cmdVCOMStreamOut
                // The argument is passed through unchecked and not upper-cased; only the count of
                // one is validated.
                case (int)myCommands.cmdVCOMStreamOut:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("VCOMSTREAM " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString());
                    }
                    else
                    {
                        //command provided to cmdVCOMStreamOut is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    }
                    break;
                #endregion

                #region cmdSIMULAAutoConnect
                // Same ON/OFF rule as cmdDO260Connected, but the instrument keyword is
                // V317CONNECTED. Unlike that case, query is left as the caller passed it.
                case (int)myCommands.cmdSIMULAAutoConnectSend:
                    //figure whether sticky or query
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        //if sticky validate the argument and send the command to the FG
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OFF") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ON") == 0)
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("V317CONNECTED " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper());
                        }
                        else
                        {
                            //command provided to cmdSIMULAAutoConnectSend is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                        }
                    }
                    else
                    {
                        //command provided to cmdSIMULAAutoConnectSend is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    }

                    break;
                #endregion

                #region cmdSIMULABSTREAMOUT
                // Sends the same VCOMSTREAM keyword as cmdVCOMStreamOut, with the argument
                // unchecked.
                case (int)myCommands.cmdSIMULABStreamOut:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("VCOMSTREAM " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString());
                    }
                    else
                    {
                        //command provided to cmdSIMULABStreamOut is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    }
                    break;
                #endregion

                #region cmdV317ON
                // Takes no argument; any argument at all turns the command into an error
                // acknowledgement.
                case (int)myCommands.cmdV317ON:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("V317 " + "ON");
                    }
                    else
                    {
                        //command provided to cmdV317ON is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    }
                    // Set on both the success and the error path.
                    query = eRGSTypeOfQuery.eRGSSetupandLog;
                    break;
                #endregion

                #region cmdV317OFF
                // Unlike cmdV317ON, query is not changed here.
                case (int)myCommands.cmdV317OFF:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("V317 " + "OFF");
                    }
                    else
                    {
                        //command provided to cmdV317OFF is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    }
                    break;
                #endregion

                #region cmdV317OWNSOURCE
                // The accepted sources are MANUAL, 429, 317, UUT and EXTERNAL, compared after
                // upper-casing. The value sent is the upper-cased form.
                case (int)myCommands.cmdV317OWNSOURCE:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "MANUAL") == 0 ||
                            string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "429") == 0 ||
                            string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "317") == 0 ||    
                            string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "UUT") == 0 ||    
                            string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "EXTERNAL") == 0)    
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("V317OWNSOURCE " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper());
                        }
                        else
                        {
                            //command provided to cmdV317OWNSOURCE is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        //command provided to cmdV317OWNSOURCE is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    }
                    break;
                #endregion

                #region cmdSIMULAConnected
                // ON/OFF is validated as in cmdDO260Connected, and the result is sent as
                // SIMULACONNECTED.
                case (int)myCommands.cmdSIMULAConnected:
                    //figure whether sticky or query
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        //if sticky validate the argument and send the command to the FG
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OFF") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ON") == 0)
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("SIMULACONNECTED " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper());
                        }
                        else
                        {
                            //command provided to cmdSIMULAConnected is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                        }
                    }
                    else
                    {
                        //no argument identified with the command, if sticky that's an error
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.eRGSSetupandLog;

                    break;
                #endregion

                #region cmdSIMULASTREAMOUT
                // The argument is forwarded as typed, with no check on its content and no change
                // of case.
                case (int)myCommands.cmdSIMULAStreamOut:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("SIMULASTREAM " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString());
                    }
                    else
                    {
                        //command provided to cmdSIMULAStreamOut is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    }
                    break;
                #endregion

                #region cmdSIMULAON
                // Takes no arguments. query is set on both paths.
                case (int)myCommands.cmdSIMULAON:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("SIMULA " + "ON");
                    }
                    else
                    {
                        //command provided to cmdSIMULAON is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    }
                    query = eRGSTypeOfQuery.eRGSSetupandLog;
                    break;
                #endregion

                #region cmdSIMULAOFF
                // Takes no arguments, and query is left unchanged.
                case (int)myCommands.cmdSIMULAOFF:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("SIMULA " + "OFF");
                    }
                    else
                    {
                        //command provided to cmdSIMULAOFF is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    }
                    break;
                #endregion

                #region cmdSIMULAOWNSOURCE
                // The source list matches cmdV317OWNSOURCE, except that SIM replaces 317.
                case (int)myCommands.cmdSIMULAOWNSOURCE:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "MANUAL") == 0 ||
                            string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "429") == 0 ||
                            string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "SIM") == 0 ||    
                            string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "UUT") == 0 ||    
                            string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "EXTERNAL") == 0)    
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("SIMULAOWNSOURCE " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper());
                        }
                        else
                        {
                            //command provided to cmdSIMULAOWNSOURCE is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        //command provided to cmdSIMULAOWNSOURCE is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    }
                    break;
                #endregion

                #region cmdSIMULASTATUS
                // A status request with no argument. It is still tagged eRGSSetupandLog, even on
                // error.
                case (int)myCommands.cmdSIMULAStmStatus:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("SIMULASTATUS");
                    }
                    else
                    {
                        //command provided to cmdSIMULAStmStatus is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.eRGSSetupandLog;
                    break;
                #endregion

                #region cmdLIVESTREAM
                // The single argument is forwarded verbatim.
                case (int)myCommands.cmdLiveStream:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("LIVESTREAM " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString());
                    }
                    else
                    {
                        //command provided to cmdLiveStream is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                #endregion
            }

        }
    }
}
