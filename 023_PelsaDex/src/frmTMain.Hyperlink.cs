// The menu a hyperlink opened (or the first menu at start) shown: its soft keys split into pages, the first page drawn and its keys enabled.
using System.Collections;

namespace PelsaDex
{
    public partial class frmTMain
    {
        private void DoHyperlink(eDirectionHyperlink direction, string cmdname)
        {
            if (collectionSoftkeyByMenu == null || currentMenu >= collectionSoftkeyByMenu.Count)
                return;
            collectionSoftkeyByMenuSplittedinPages = SplitCollectionButtonOptionsInPages((ArrayList)collectionSoftkeyByMenu[currentMenu]);
            RefreshPanelMenuSoftKeys(true);
            ThruCollectionForEnablingSoftKeys();
        }
    }
}
