// frmTMain's menus: the soft key definitions read at start from the Menus folder beside the program (Main.xml
// first, then each area's file), and the screen a menu shows, created when first needed, with its data set.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Reads the menus into collectionMenus, collectionDisplayByMenu and collectionSoftkeyByMenu: a
        /// menu's name, the screen it shows and its soft keys in page order, each key's parent the menu.
        /// </summary>
        private void LoadMenus()
        {
            string folder = Path.Combine(Application.StartupPath, "Menus");
            ArrayList files = new ArrayList(Directory.GetFiles(folder, "*.xml"));
            files.Sort(StringComparer.OrdinalIgnoreCase);
            string main = Path.Combine(folder, "Main.xml");
            files.Remove(main);
            files.Insert(0, main);
            collectionSoftkeyByMenu = new ArrayList();
            foreach (string file in files)
            {
                XmlDocument document = new XmlDocument();
                document.Load(file);
                foreach (XmlElement menu in document.DocumentElement.GetElementsByTagName("Menu"))
                {
                    ArrayList keys = new ArrayList();
                    foreach (XmlElement element in menu.GetElementsByTagName("SoftKey"))
                        keys.Add(ReadSoftKey(element, menu.GetAttribute("Name")));
                    collectionMenus.Add(menu.GetAttribute("Name"));
                    collectionDisplayByMenu.Add(menu.GetAttribute("Display"));
                    collectionSoftkeyByMenu.Add(keys);
                }
            }
            ReviewCollectionSoftkeyByMenu();
        }

        /// <summary>
        /// A soft key: Name and Hyperlink, Control (the control's name; none for a button), and each other
        /// attribute the control's field of that name ('|' separates the items of a list).
        /// </summary>
        private static SoftKey ReadSoftKey(XmlElement element, string parent)
        {
            SoftKey key = new SoftKey { Name = element.GetAttribute("Name"), Hyperlink = element.GetAttribute("Hyperlink"), ParentName = parent };
            key.Control.Name = element.HasAttribute("Control") ? element.GetAttribute("Control") : null;
            key.Control.Visible = true;
            foreach (XmlAttribute attribute in element.Attributes)
            {
                FieldInfo field = typeof(SoftKey.SoftKeyControl).GetField(attribute.Name);
                if (field == null || attribute.Name == "Name")
                    continue;
                if (field.FieldType == typeof(ArrayList))
                    field.SetValue(key.Control, new ArrayList(attribute.Value.Split('|')));
                else
                    field.SetValue(key.Control, Convert.ChangeType(attribute.Value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
            }
            return key;
        }

        /// <summary>
        /// Shows the current menu's screen alone in the display, the area that knows its display name
        /// creating it when needed and pointing currentDataSet at its data set; a field-detail menu's keys
        /// come back built from its screen.
        /// </summary>
        private void ShowMenuScreen(string cmdname, ref ArrayList keys)
        {
            string menu = collectionMenus[currentMenu].ToString();
            string display = collectionDisplayByMenu[currentMenu].ToString();
            Control screen = SystemMenuScreen(menu, display, cmdname, ref keys) ?? TCASMenuScreen(menu, display, cmdname, ref keys)
                ?? TransponderMenuScreen(menu, display, cmdname, ref keys) ?? MLatMenuScreen(menu, display, cmdname, ref keys);
            if (screen == null || panelDisplay.Controls.Contains(screen))
                return;
            panelDisplay.Controls.Clear();
            screen.Location = new System.Drawing.Point(0, 0);
            // the form's binding context given first, so a screen's controls are bound even when a
            // control nested in it asks for its context while it is being added (Mono)
            screen.BindingContext = BindingContext;
            panelDisplay.Controls.Add(screen);
        }

        /// <summary>The versions (main) screen and the system menus' screens.</summary>
        private Control SystemMenuScreen(string menu, string display, string cmdname, ref ArrayList keys)
        {
            switch (display)
            {
                case "mainScreen":
                    if (mainScreen == null)
                    {
                        InitializeMainScreen();
                        CreateInitialRow(mainScreen.dataSetVersions);
                    }
                    mainScreen.InitializeControls(IsValidKey, mytools.TOEMSelectsName[mytools.OEMSelectIndex], mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey),
                        mytools.IsXPDRInclude(TxReleaseNumber, TTG7000ProductKey), mytools.IsGNDStationInclude(TTG7000ProductKey), mytools.IsMLatInclude(TTG7000ProductKey),
                        IsATGTest, mainScreen.chkSupport.Checked, mytools.IsHWEXECInclude(TTG7000ProductKey), mainScreen.chkTPCIPEntries.Checked,
                        mytools.IsMLatInclude(TTG7000ProductKey), mytools.IsGNDStationInclude(TTG7000ProductKey), true, mytools.IsUATInclude(TTG7000ProductKey),
                        mytools.IsTrueMLatInclude(TTG7000ProductKey), mytools.IsDMEInclude(TTG7000ProductKey), mytools.IsMULTISCEInclude(TTG7000ProductKey),
                        mytools.IsUATInclude(TTG7000ProductKey), mytools.IsTrueMLatInclude(TTG7000ProductKey), IsAvidyne, mytools.IsDMEInclude(TTG7000ProductKey),
                        mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey), mytools.IsMULTISCEInclude(TTG7000ProductKey), mytools.IsXPDRInclude(TxReleaseNumber, TTG7000ProductKey),
                        mytools.IsTTG7000(TxReleaseNumber), mytools.IsMadeInZALLENIX(TTG7000ProductKey), OEMPKeyList.ToArray());
                    RefreshVersions();
                    currentDataSet = mainScreen.dataSetVersions;
                    return mainScreen;
                case "tpgesystemScreen":
                    CreateTTGSystemPage();
                    currentDataSet = tpgesystemScreen.dataSetSystem;
                    return tpgesystemScreen;
                case "tpgeswprogScreen":
                    if (tpgeswprogScreen == null)
                    {
                        InitializeTPGESystemSWUpdateControlEvents();
                        CreateInitialRow(tpgeswprogScreen.dataSetSWUpdate);
                    }
                    currentDataSet = tpgeswprogScreen.dataSetSWUpdate;
                    return tpgeswprogScreen;
                case "tcasATELines":
                    if (tcasATELines == null)
                    {
                        InitializeTPGEATELinesControlEvents();
                        CreateInitialRow(tcasATELines.dataSetATELines);
                    }
                    currentDataSet = tcasATELines.dataSetATELines;
                    return tcasATELines;
            }
            return null;
        }
    }
}
