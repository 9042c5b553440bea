using TPGEMessage;

namespace PelsaDex
{
    public partial class Parser
    {
        /// <summary>
        /// Takes one frame from the kernel: a message the form handles is queued for DoCommands,
        /// which runs it on the form once its module is offered (else it is acknowledged "?" to its
        /// source). Messages the front end has no handler for are left.
        /// </summary>
        private void AnalyzeMessagePacket(TMessage msg)
        {
            Tasks.AvailableCriteria criteria = myform.KernelMessageCriteria(msg.MessageID, msg.MessageSubID);
            if (criteria == null)
                return;
            myform.listCmds.Add(new Tasks.CommandTask
            {
                Control = myform,
                Action = frmTMain.KernelMessageCode(msg.MessageID, msg.MessageSubID).ToString(),
                Value = msg.SourceChr.ToString(),
                Attributes = msg.Packet ?? new byte[0],
                Criteria = criteria
            });
            myform.doDoCommands.Set();
        }
    }
}
