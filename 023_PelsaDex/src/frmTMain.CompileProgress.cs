// The scenario compile's progress (one step per intruder, then the schedule clean-ups), reported by its worker, shown in the stand-by bar.
namespace PelsaDex
{
    public partial class frmTMain
    {
        private void SetRFFileProgressReport(int step)
        {
            if (step > pbarStandBy.Maximum)
                pbarStandBy.Maximum = step;
            pbarStandBy.Value = step;
        }
    }
}
