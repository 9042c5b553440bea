// The menu a hyperlink opened (or the Main Menu at start) shown: its screen with its data set, its soft keys split into pages, the first page drawn and its keys enabled.
using System.Collections;

namespace PelsaDex
{
    public partial class frmTMain
    {
        private void DoHyperlink(eDirectionHyperlink direction, string cmdname)
        {
            if (collectionSoftkeyByMenu == null || currentMenu >= collectionSoftkeyByMenu.Count)
                return;
            ArrayList keys = (ArrayList)collectionSoftkeyByMenu[currentMenu];
            ShowMenuScreen(cmdname, ref keys);
            txtMenuName.Text = collectionMenus[currentMenu].ToString();
            collectionSoftkeyByMenuSplittedinPages = SplitCollectionButtonOptionsInPages(keys);
            currentPage = 0;
            cmdUp.Enabled = false;
            cmdDown.Enabled = false;
            RefreshPanelMenuSoftKeys(true);
            ThruCollectionForEnablingSoftKeys();
        }
    }
}
