using TPGEMessage;
using System.Windows.Forms;
using TPGEUtilities;
using DorbeVan;
using PelsaDex;


namespace PelsaDex
{
    public partial class Parser
    {
        public Parser(frmTMain f)
        {
            myform = f;
        }

        private void DoAnalyzeMessagePacket(TMessage msg)
        {
            // Same lock as RemoveTaskFromList, so parsing never overlaps a removal from listCmds.
            lock (_locktoList)
            {
                AnalyzeMessagePacket(msg);
            }
        }

        private void RemoveTaskFromList()
        {
            lock (_locktoList)
            {
                // Throws if listCmds is empty; index 0 is the oldest pending command, so each call
                // drops exactly one from the front.
                myform.listCmds.RemoveAt(0);
            }
        }
    }

}
