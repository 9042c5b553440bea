// The load or save a file viewer was opened for, done on the file chosen in it (the file's path kept for the viewer's close handler).
namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// PathFileName is assigned before the empty check. A cancelled viewer therefore leaves it
        /// empty instead of holding the previous path.
        /// </summary>
        internal void DoLoadSaveAction(eLoadSaveActions action, string path)
        {
            PathFileName = path;
            // an empty path: none was chosen (the viewer was cancelled)
            if (path.Length == 0) return;
            // Each action calls exactly one loader or saver. An action value with no case here
            // does nothing; no error is raised.
            switch (action)
            {
                // These four load actions share one loader and the same title text. The action
                // itself is not passed on, so DoLoadTxBlock cannot tell them apart.
                case eLoadSaveActions.LoadTBlock:
                case eLoadSaveActions.LoadXPDRTBlock:
                case eLoadSaveActions.loadSimulatedMSG:
                case eLoadSaveActions.loadSimulatedPE: DoLoadTxBlock(path, "Block Transmission"); break;
                // The two save actions for simulated messages likewise share one saver and title.
                case eLoadSaveActions.saveSimulatedMSG:
                case eLoadSaveActions.saveSimulatedPE: DoSaveTxBlock(path, "Block Transmission"); break;
                // Both flags are passed as true for this action. What they control is decided
                // inside DoLoadMLatBlock.
                case eLoadSaveActions.LoadMLatBlock: DoLoadMLatBlock(path, true, true); break;
                case eLoadSaveActions.SaveMLatBlock: DoSaveMLatBlock(path); break;
                case eLoadSaveActions.LoadXPDRSDX: DoLoadXPDRSDX(path); break;
                case eLoadSaveActions.SaveXPDRSDX: DoSaveXPDRSDX(path); break;
                case eLoadSaveActions.SaveErrorLog: DoSaveErrorsLog(path); break;
                case eLoadSaveActions.LoadDO260Test: DoLoadDO260Test(path); break;
                case eLoadSaveActions.SaveDO260Test: DoSaveDO260Test(path); break;
                case eLoadSaveActions.LoadDMETest: DoLoadDMETest(path); break;
                case eLoadSaveActions.SaveDMETest: DoSaveDMETest(path); break;
                case eLoadSaveActions.LoadXPDRDBLTest: DoLoadXPDRDBLInterrTest(path); break;
                case eLoadSaveActions.SaveXPDRDBLTest: DoSaveXPDRDBLInterrTest(path); break;
                case eLoadSaveActions.LoadXPDRTest: DoLoadLoadXPDRTest(path); break;
                case eLoadSaveActions.SaveXPDRTest: DoSaveXPDRTest(path); break;
                // The MLat scenario actions use the DoLoadPelrizaScenario and
                // DoSavePelrizaScenario pair. They do not use DoLoadScenario and DoSaveScenario,
                // which serve the plain scenario actions below.
                case eLoadSaveActions.LoadMLatScenario: DoLoadPelrizaScenario(path); break;
                case eLoadSaveActions.SaveMLatScenario: DoSavePelrizaScenario(path); break;
                case eLoadSaveActions.LoadSFruitTable: DoLoadSFruitTable(path); break;
                case eLoadSaveActions.SaveSFruitTable: DoSaveSFruitTable(path); break;
                case eLoadSaveActions.LoadScenario: DoLoadScenario(path); break;
                case eLoadSaveActions.SaveScenario: DoSaveScenario(path); break;
                case eLoadSaveActions.LoadUATScenario: DoLoadUATScenario(path); break;
                case eLoadSaveActions.SaveUATScenario: DoSaveUATScenario(path); break;
                case eLoadSaveActions.LoadMRScenario: DoLoadMRScenario(path); break;
                case eLoadSaveActions.SaveMRScenario: DoSaveMRScenario(path); break;
                case eLoadSaveActions.LoadTGCList: DoLoadTGCList(path); break;
                case eLoadSaveActions.SaveTGCList: DoSaveTGCList(path); break;
            }
        }
    }
}
