// frmTMain's generators sent again after the OEM setup, the attenuation tables' restore and the multi-receiver's block settings: the running processor's own generator reset.
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// The generators of the processor in use sent again from its screen: TCAS's, PELRIZA's, the
        /// multi-receiver's; the others keep theirs.
        /// </summary>
        private void ReSetGens()
        {
            switch (WhichEProcessor)
            {
                case eEProcessor.TCAS:
                    TCAS_ResetGenerators();
                    break;
                case eEProcessor.PELRIZA:
                    PELRIZAResetGenerators("");
                    break;
                case eEProcessor.MR:
                    if (tpgemulti != null)
                        TTG7000_MRMode("");
                    break;
            }
        }
    }
}
