// frmTMain's soft-key pages: finding a soft key by name, paging back through the menu stack, re-splitting a menu's pages and enabling its keys from their dataset bindings.
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// The menu stack, pushed with QueueLIFO_currentMenu when a hyperlink opens a menu: the
        /// page list and page number of each level.
        /// </summary>
        public static ArrayList QueueLIFO_collectionSoftkeyByMenu = new ArrayList();
        public static ArrayList QueueLIFO_currentPage = new ArrayList();

        /// <summary>
        /// True when a control of the given height, placed at y, no longer fits the panel.
        /// </summary>
        private bool NewSoftkeysPage(int y, int height, int panelheight)
        {
            return y + height > panelheight;
        }

        /// <summary>
        /// Reads a soft key's binding, "Table.Column" of the dataset ("Enable.Lateral"); a leading
        /// '!' reads the column inverted.
        /// </summary>
        private void SetEnableBinding(string binding, DataSet dataset, ref int indextable, ref string column, ref bool invert)
        {
            invert = binding.StartsWith("!");
            string[] parts = binding.TrimStart('!').Split('.');
            indextable = dataset.Tables.IndexOf(parts[0]);
            column = (parts.Length > 1) ? parts[1] : "";
        }

        private static int IndexOfSoftKey(ArrayList collection, string name)
        {
            for (int i = 0; i < collection.Count; i++)
            {
                if (((SoftKey)collection[i]).Name == name)
                    return i;
            }
            return -1;
        }

        /// <summary>True when the page holds a soft key of that name; pos is its place in the page.</summary>
        private bool IsSoftKeyInPage(byte page, string name, ref int pos)
        {
            if (page >= collectionSoftkeyByMenuSplittedinPages.Count)
                return false;
            pos = IndexOfSoftKey((ArrayList)collectionSoftkeyByMenuSplittedinPages[page], name);
            return pos >= 0;
        }

        /// <summary>True when the menu holds a soft key of that name; pos is its place in the menu.</summary>
        private bool IsSoftKeyInCollectionMenu(byte menu, string name, ref int pos)
        {
            if (menu >= collectionSoftkeyByMenu.Count)
                return false;
            pos = IndexOfSoftKey((ArrayList)collectionSoftkeyByMenu[menu], name);
            return pos >= 0;
        }

        /// <summary>The page of the current menu holding the soft key, or -1.</summary>
        private int GetSoftKeyPage(string name)
        {
            for (int page = 0; page < collectionSoftkeyByMenuSplittedinPages.Count; page++)
            {
                if (IndexOfSoftKey((ArrayList)collectionSoftkeyByMenuSplittedinPages[page], name) >= 0)
                    return page;
            }
            return -1;
        }

        /// <summary>The soft key of that name in the named menu; one with no name when there is none.</summary>
        private SoftKey FindSoftkeyName(string menuname, string name)
        {
            int menu = collectionMenus.IndexOf(menuname);
            if (menu >= 0 && menu < collectionSoftkeyByMenu.Count)
            {
                ArrayList collection = (ArrayList)collectionSoftkeyByMenu[menu];
                int pos = IndexOfSoftKey(collection, name);
                if (pos >= 0)
                    return (SoftKey)collection[pos];
            }
            return new SoftKey();
        }

        /// <summary>The soft key of that name on the current menu's pages; one with no name when there is none.</summary>
        private SoftKey FindSoftkeyNameinPages(string name)
        {
            int page = GetSoftKeyPage(name);
            if (page < 0)
                return new SoftKey();
            ArrayList collection = (ArrayList)collectionSoftkeyByMenuSplittedinPages[page];
            return (SoftKey)collection[IndexOfSoftKey(collection, name)];
        }

        /// <summary>
        /// Pops one level of the menu stack: the menu, its page list and page number come back and
        /// its screen and page are shown again.
        /// </summary>
        private void BackToPreviousPage()
        {
            int last = QueueLIFO_currentMenu.Count - 1;
            if (last < 0)
                return;
            previousMenu = currentMenu;
            currentMenu = (byte)QueueLIFO_currentMenu[last];
            currentPage = (byte)QueueLIFO_currentPage[last];
            collectionSoftkeyByMenuSplittedinPages = (ArrayList)QueueLIFO_collectionSoftkeyByMenu[last];
            QueueLIFO_currentMenu.RemoveAt(last);
            QueueLIFO_currentPage.RemoveAt(last);
            QueueLIFO_collectionSoftkeyByMenu.RemoveAt(last);
            txtMenuName.Text = collectionMenus[currentMenu].ToString();
            ArrayList keys = null;
            ShowMenuScreen("", ref keys);
            cmdUp.Enabled = false;
            cmdDown.Enabled = false;
            RefreshPanelMenuSoftKeys(false);
            ThruCollectionForEnablingSoftKeys();
        }

        /// <summary>
        /// Splits the current menu's soft keys into pages again (their visibility may have changed)
        /// and shows the current page, on the form's thread.
        /// </summary>
        private void RefreshSplitCollectionButtonOptionsInPages(bool authorizedOnlyForRefreshPages)
        {
            if (!authorizedOnlyForRefreshPages)
                return;
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(ProceedRefreshSplitPages));
            else
                ProceedRefreshSplitPages();
        }

        private void ProceedRefreshSplitPages()
        {
            ArrayList collection = new ArrayList();
            foreach (ArrayList page in collectionSoftkeyByMenuSplittedinPages)
                collection.AddRange(page);
            collectionSoftkeyByMenuSplittedinPages = SplitCollectionButtonOptionsInPages(collection);
            if (currentPage >= collectionSoftkeyByMenuSplittedinPages.Count)
                currentPage = (byte)Math.Max(0, collectionSoftkeyByMenuSplittedinPages.Count - 1);
            RefreshPanelMenuSoftKeys(false);
        }

        /// <summary>
        /// Enables each soft key shown on the current page (panel control i is key i) as its Enable
        /// binding reads in the current dataset, on the form's thread.
        /// </summary>
        public void ThruCollectionForEnablingSoftKeys()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(ProceedThruCollectionForEnablingSoftKeys));
            else
                ProceedThruCollectionForEnablingSoftKeys();
        }

        public void ProceedThruCollectionForEnablingSoftKeys()
        {
            if ((currentDataSet == null) || (currentPage >= collectionSoftkeyByMenuSplittedinPages.Count))
                return;
            int indextable = -1;
            string column = "";
            bool invert = false;
            ArrayList keys = (ArrayList)collectionSoftkeyByMenuSplittedinPages[currentPage];
            for (int i = 0; i < keys.Count && i < panelMenu.Controls.Count; i++)
            {
                SoftKey softkey = (SoftKey)keys[i];
                Control ctrl = panelMenu.Controls[i];
                if (string.IsNullOrEmpty(softkey.Control.Enable))
                    continue;
                SetEnableBinding(softkey.Control.Enable, currentDataSet, ref indextable, ref column, ref invert);
                if ((indextable < 0) || (column.Length == 0))
                    continue;
                ctrl.Enabled = invert != (bool)currentDataSet.Tables[indextable].Rows[0][column];
            }
        }
    }
}
