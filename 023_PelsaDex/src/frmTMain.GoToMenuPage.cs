/*
 * Navigates a hierarchy of soft-key menu pages and redraws the current one. GetSoftKeyParentName
 * finds a page's parent from the soft key that links to it. GoToPageName uses it to climb from a
 * target page to an ancestor already on the navigation stack, goes back to that ancestor, then
 * pushes each page in between and finally the target. The navigation state is shared across three
 * parallel LIFO lists (soft-key pages, menu index, page index) together with currentMenu,
 * currentPage and collectionSoftkeyByMenuSplittedinPages. RefreshPanelMenuSoftKeys redraws the
 * current page and sets the up/down buttons.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Diagnostics.Eventing.Reader;
using System.IO.Ports;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;


using GarneVik;
using DorbeVan;
using SoltaVel;
using TPGEMessage;
using NumericEntry;
using TPGEReedSol;
using TrafficDisplay;
using UATencoding;
using AlvaLor;
using TPGEUtilities;
using SYTATIX;
using TalsaVex;
using CYVIDOR;
namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Returns the ParentName of the first soft key in any menu of collectionSoftkeyByMenu
        /// whose Hyperlink equals pagename, or an empty string when no soft key links to it.
        /// FirstFound is cleared on the match so that both loops stop there.
        /// </summary>
        public string GetSoftKeyParentName(string pagename)
        {
            ArrayList PageCollectionSoftkey;
            string ParentPageName = "";
            bool FirstFound = true;             
            for (int idx = 0; idx < collectionSoftkeyByMenu.Count && FirstFound != false; idx++)
            {
                PageCollectionSoftkey = (ArrayList)collectionSoftkeyByMenu[idx];
                for (int j = 0; j < PageCollectionSoftkey.Count && FirstFound != false; j++)
                {
                    SoftKey _sk = (SoftKey)PageCollectionSoftkey[j];
                    if (_sk.Hyperlink == pagename)
                    {
                        ParentPageName = _sk.ParentName;
                        FirstFound = false;
                    }
                }
            }
            return ParentPageName;
        }
        public void GoToPageName(string pagename)
        {
            string ParentPage = "";
            byte OldpageIdx = (byte)(collectionMenus.IndexOf(pagename));
            ArrayList HierarchyPragesInv = new ArrayList();

            if (OldpageIdx != currentMenu)
            {
                // Position of the target menu in the stack of saved menu indices; negative when
                // the target is not on the current path.
                int CounLandtoPage = QueueLIFO_currentMenu.IndexOf(OldpageIdx);
                if (CounLandtoPage >= 0)  //The page we need to land is already in the   stack
                {
                    if (CounLandtoPage <= QueueLIFO_currentMenu.Count - 1)
                    {
                        // Relies on BackToPreviousPage changing currentMenu, and repeats until the
                        // target menu is current.
                        while (OldpageIdx != currentMenu)
                        {
                            BackToPreviousPage();
                        }
                    }
                }
                else //we didn't find the page in the stack and need to add the missing if it exists in the parent/child relationship
                {
                    ParentPage = pagename;
                    // Walks up the parent links, recording each parent, until one is on the stack
                    // or the chain ends with an empty name. Example: the stack holds Main, and C's
                    // parents are B, then A, then Main, so the list becomes [B, A, Main] and the
                    // loop stops at Main.
                    do
                    {
                        ParentPage = GetSoftKeyParentName(ParentPage);
                        HierarchyPragesInv.Add(ParentPage);
                        OldpageIdx = (byte)(collectionMenus.IndexOf(ParentPage));
                        //Check if that parent page is already in the stack
                        CounLandtoPage = QueueLIFO_currentMenu.IndexOf(OldpageIdx);
                    } while ((CounLandtoPage < 0) && (ParentPage.Length > 0));
                    // Runs only when an ancestor was found on the stack; if the chain ran out, the
                    // missing pages are pushed on top of whatever menu is current.
                    if ((CounLandtoPage >= 0) && (CounLandtoPage <= QueueLIFO_currentMenu.Count - 1))
                    {
                        //Go to the last available parent in the hierarchy
                        while (OldpageIdx != currentMenu)
                        {
                            BackToPreviousPage();
                        }
                    }
                    // Starts at Count - 2 because the last entry is either the ancestor just
                    // returned to or the empty name that ended the walk. In the example, s = 1
                    // replays A and then s = 0 replays B, from the top down.
                    for (int s = HierarchyPragesInv.Count - 2; s >= 0; s--)
                    {
                        // Names at menu index 0, and names not in collectionMenus, are not pushed.
                        if (collectionMenus.IndexOf(HierarchyPragesInv[s].ToString()) > 0)
                        {
                            //Add the previous page to the stack
                            QueueLIFO_collectionSoftkeyByMenu.Add(collectionSoftkeyByMenuSplittedinPages);
                            QueueLIFO_currentMenu.Add(currentMenu);
                            QueueLIFO_currentPage.Add(currentPage);

                            //Create new arraylist of pages
                            collectionSoftkeyByMenuSplittedinPages = new ArrayList();
                            previousMenu = currentMenu;
                            currentMenu = (byte)(collectionMenus.IndexOf(HierarchyPragesInv[s].ToString()));
                            currentPage = 0;
                            //Set the text to the correct page                    
                            RefreshControls(txtMenuName, "", HierarchyPragesInv[s].ToString(), "", null);
                            DoHyperlink(eDirectionHyperlink.Click, "");

                            // The return button is enabled only when AutoPrgPathName is empty.
                            if (AutoPrgPathName.Length <= 0)
                            {
                                cmdReturn.Enabled = true;
                            }
                        }
                    }

                    // Pushes the target page itself last, using the same steps, so it ends up
                    // current with its parents beneath it on the stack.
                    if (collectionMenus.IndexOf(pagename) > 0)
                    {
                        //Add the previous page to the stack
                        QueueLIFO_collectionSoftkeyByMenu.Add(collectionSoftkeyByMenuSplittedinPages);
                        QueueLIFO_currentMenu.Add(currentMenu);
                        QueueLIFO_currentPage.Add(currentPage);

                        //Create new arraylist of pages
                        collectionSoftkeyByMenuSplittedinPages = new ArrayList();
                        previousMenu = currentMenu;
                        currentMenu = (byte)(collectionMenus.IndexOf(pagename));
                        currentPage = 0;
                        //Set the text to the correct page                    
                        RefreshControls(txtMenuName, "", pagename, "", null);
                        DoHyperlink(eDirectionHyperlink.Click, "");

                        if (AutoPrgPathName.Length <= 0)
                        {
                            cmdReturn.Enabled = true;
                        }
                    }
                }               
            }
        }


        private void RefreshPanelMenuSoftKeys(bool initialize)
        {
            // For the waypoint menus, the grid's ChangingRow and ChangingPage flags are set only
            // while ShowCollectionSoftkeyPage runs, and are cleared right after it.
            if(collectionMenus[currentMenu].ToString().CompareTo("Waypoints Menu") == 0 ||
                collectionMenus[currentMenu].ToString().CompareTo("Behavioral Parameters Menu") == 0)
            {
                tcasWaypoints.ChangingRow = true;
                tcasWaypoints.ChangingPage = true;
            }
            if (collectionMenus[currentMenu].ToString().CompareTo("Video Waypoints Menu") == 0)
            {
                tcasVTWaypoints.ChangingRow = true;
                tcasVTWaypoints.ChangingPage = true;
            }

            // currentPage is passed by reference, so this call may change it before the button
            // checks below read it.
            ShowCollectionSoftkeyPage(true, ref currentPage);

                if (collectionMenus[currentMenu].ToString().CompareTo("Waypoints Menu") == 0 ||
                    collectionMenus[currentMenu].ToString().CompareTo("Behavioral Parameters Menu") == 0)
                {
                    tcasWaypoints.ChangingRow = false;
                    tcasWaypoints.ChangingPage = false;
                }
                if (collectionMenus[currentMenu].ToString().CompareTo("Video Waypoints Menu") == 0)
                {
                    tcasVTWaypoints.ChangingRow = false;
                    tcasVTWaypoints.ChangingPage = false;
                }

            // When the panel scrolls itself, both buttons are disabled first, and the page checks
            // below can enable them again. Otherwise the buttons keep their earlier state unless a
            // check enables them.
            if (panelMenu.VerticalScroll.Enabled)
            {
                cmdUp.Enabled = false;
                cmdDown.Enabled = false;
            }
            // Example: with 3 pages and currentPage 1, 3 > 2 enables Down and 1 > 0 enables Up. On
            // page 2, only Up is enabled by these checks.
            if (collectionSoftkeyByMenuSplittedinPages.Count > currentPage + 1)
            {
                cmdDown.Enabled = true;
            }
            if (currentPage > 0)
            {
                cmdUp.Enabled = true;
            }

            //Disable the change of waypoints pages to initiate some parameters at the page height
            if (collectionMenus[currentMenu].ToString().CompareTo("Waypoints Menu") == 0 ||
                collectionMenus[currentMenu].ToString().CompareTo("Behavioral Parameters Menu") == 0)
            {
                // Parameter values are initialized only when the caller asks for it, and only
                // after the page has been shown.
                if (initialize)
                {
                    InitializeWaypointsParameterValue();
                }
            }
            if (collectionMenus[currentMenu].ToString().CompareTo("Video Waypoints Menu") == 0)
            {
                if (initialize)
                {
                    InitializeVTWaypointsParameterValue();
                }
            }
        }
    }
}
