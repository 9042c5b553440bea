// The waypoint pages' "Parameter Value" soft key: it takes the control of the parameter named by "Parameter Name" (that parameter's own key in the intruder or video block menu), bound to the waypoint editor's value column for that kind of control.
using System.Collections;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>Set while a value key is being defined, so the page it redraws does not define it again.</summary>
        private bool DefiningParameterValue;

        private void DefineParameterValueSoftKey(int page, string menuname, int index, string parametername, object[] register, int refresh)
        {
            DefineValueSoftKey(tcasWaypoints, page, menuname, parametername, register, refresh);
        }

        private void DefineVTParameterValueSoftKey(int page, string menuname, int index, string parametername, object[] register, int refresh)
        {
            DefineValueSoftKey(tcasVTWaypoints, page, menuname, parametername, register, refresh);
        }

        /// <summary>
        /// Rebuilds the "Parameter Value" key (on the pages from the Parameter Name's page on) from
        /// the parameter's key in menuname: its control, range, format and items, bound to the
        /// editor's switch (BParameterValue), text (SParameterValue) or number (DParameterValue)
        /// column, which gives its value. A BDS register's value is its encoded frame (characters
        /// 8 to 21 of element 4), as text. refresh 1 redraws the page shown.
        /// </summary>
        private void DefineValueSoftKey(EVMENIAWaypoints screen, int page, string menuname, string parametername, object[] register, int refresh)
        {
            if (DefiningParameterValue || screen == null)
                return;
            int valuepage = GetSoftKeyPage("Parameter Value");
            int pos = -1;
            if (valuepage < page || !IsSoftKeyInPage((byte)valuepage, "Parameter Value", ref pos))
                return;
            ArrayList keys = (ArrayList)collectionSoftkeyByMenuSplittedinPages[valuepage];
            SoftKey old = (SoftKey)keys[pos];
            SoftKey template = FindSoftkeyName(menuname, parametername);
            SoftKey value = new SoftKey { Name = old.Name, Hyperlink = old.Hyperlink, ParentName = old.ParentName };
            SoftKey.SoftKeyControl from = (register == null && template.Name.Length > 0) ? template.Control : old.Control;
            SoftKey.SoftKeyControl to = value.Control;
            to.Name = from.Name; to.Format = from.Format; to.DisplayFormat = from.DisplayFormat; to.DisplayPadding = from.DisplayPadding;
            to.Unit = from.Unit; to.Note = from.Note; to.Precision = from.Precision; to.Step = from.Step; to.CoercionInterval = from.CoercionInterval;
            to.StartBit = from.StartBit; to.MaxBits = from.MaxBits; to.LSB = from.LSB; to.CodingID = from.CodingID;
            to.NItems = from.NItems; to.Items = from.Items; to.ItemsValue = from.ItemsValue; to.Editable = from.Editable;
            to.RelativeBoolControl = from.RelativeBoolControl; to.FirstInitialValue = from.FirstInitialValue; to.DInitialValue = from.DInitialValue;
            to.Visible = old.Control.Visible; to.Enable = old.Control.Enable; to.SVisible = old.Control.SVisible; to.Source = old.Control.Source; to.Sender = old.Control.Sender;
            string column;
            if (register != null)
            {
                column = "SParameterValue";
                string frame = register[4].ToString();
                screen.dataSetWaypoints.Tables[0].Rows[0][column] = frame.Length >= 22 ? frame.Substring(8, 14) : frame;
            }
            else
            {
                switch (to.Name.ToUpper())
                {
                    case "UCTRLSWITCH":
                        column = "BParameterValue";
                        break;
                    case "UCTRLDISCRETE":
                    case "UCTRLDISCRETETEXT":
                        column = "SParameterValue";
                        break;
                    default:
                        column = "DParameterValue";
                        break;
                }
            }
            to.Binding = "Display." + column;
            to.InitialValue = screen.dataSetWaypoints.Tables[0].Rows[0][column].ToString();
            keys[pos] = value;
            collectionSoftkeyByMenuSplittedinPages[valuepage] = keys;
            ArrayList menu = (ArrayList)collectionSoftkeyByMenu[currentMenu];
            int menupos = IndexOfSoftKey(menu, value.Name);
            if (menupos >= 0)
                menu[menupos] = value;
            if (refresh == 1 && valuepage == currentPage)
            {
                DefiningParameterValue = true;
                try { RefreshPanelMenuSoftKeys(false); }
                finally { DefiningParameterValue = false; }
            }
        }

        /// <summary>
        /// Defines the waypoint page's value key for the parameter its Parameter Name key holds,
        /// a BDS register taking the selected row's frame (grid column 7), as a row change does.
        /// </summary>
        private void InitializeWaypointsParameterValue()
        {
            object[] register;
            int pos = 0;
            string name = ParameterNameSelected(tcasWaypoints, out register, ref pos);
            if (name != null)
                DefineParameterValueSoftKey(GetSoftKeyPage("Parameter Name"), "Intruders Menu", pos, name, register, 1);
        }

        private void InitializeVTWaypointsParameterValue()
        {
            object[] register;
            int pos = 0;
            string name = ParameterNameSelected(tcasVTWaypoints, out register, ref pos);
            if (name != null)
                DefineVTParameterValueSoftKey(GetSoftKeyPage("Parameter Name"), "Video Blocks Definition Menu", pos, name, register, 1);
        }

        /// <summary>The parameter the current menu's Parameter Name key holds (null when it has none) and its BDS register info.</summary>
        private string ParameterNameSelected(EVMENIAWaypoints screen, out object[] register, ref int pos)
        {
            register = null;
            if (screen == null || !IsSoftKeyInCollectionMenu(currentMenu, "Parameter Name", ref pos))
                return null;
            SoftKey sk = (SoftKey)((ArrayList)collectionSoftkeyByMenu[currentMenu])[pos];
            int index = (sk.Control.Items != null) ? sk.Control.Items.IndexOf(sk.Control.InitialValue) : -1;
            if (index >= 0 && index < mytools.WaypointsBDSInfo.Count)
            {
                register = (object[])mytools.WaypointsBDSInfo[index];
                if (register != null && screen.dgdWaypoints.Rows.Count > 0)
                {
                    int row = screen.dgdWaypoints.SelectedRows.Count > 0 ? screen.dgdWaypoints.SelectedRows[0].Index : 0;
                    if (screen.dgdWaypoints[7, row].Value != null)
                        register[4] = screen.dgdWaypoints[7, row].Value.ToString();
                }
            }
            return sk.Control.InitialValue;
        }
    }
}
