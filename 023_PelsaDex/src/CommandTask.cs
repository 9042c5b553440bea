// One command waiting in frmTMain.listCmds for Parser.DoCommands: the control to refresh, its action and value, and whether it is offered now.
namespace Tasks
{
    public class CommandTask
    {
        public System.Windows.Forms.Control Control;
        public string Action = "";
        public string Value = "";
        public string Name = "";
        public object Attributes;
        /// <summary>Asked when the command reaches the head of the queue; the answer goes to Available.</summary>
        public AvailableCriteria Criteria;
        public bool Available;
        /// <summary>Shown as a warning when the command is not offered.</summary>
        public bool ShowMessage;
        public string Message = "";
    }
}
