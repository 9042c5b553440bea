/*
 * Fills a network-settings panel from string values and passes user actions back out through the
 * two public events. InitializeControls splits dotted addresses into four bytes for the three
 * address boxes and picks the automatic or static radio button; the CheckedChanged handlers then
 * enable or disable the static address group to match. Text changes on the buttons raise the
 * events with the current address, subnet and gateway texts. Enable and visibility changes are
 * copied into row 0 of the bound data set's "Enable" and "Visible" tables, so that row must exist
 * before they fire.
 */
using System;
using System.Windows.Forms;
using TPGEUtilities;


namespace AlvaLor
   {
   public partial class TPGENetworkSys : System.Windows.Forms.UserControl
      {
      public TPGENetworkSys()
         {
         InitializeComponent();
         }


        public void InitializeControls(string netname, string netid, bool auto, string ip, string subnet, string gateway, bool validipauto)
            {
            // The factory-default button appears only when netname compares equal to the intranet
            // DSP connection name.
            cmdDefault.Visible = (netname.CompareTo(myTools.TTGIntranetDSPConnection) == 0);

            grpNetName.Text = netname;
            txtNetID.Text = netid;
           
            rdoIPAuto.Enabled = validipauto;            
            Subnet.Enabled = validipauto;             
            Gateway.Enabled = validipauto;

            // When automatic addressing is not allowed, static is forced on whatever auto says.
            if (validipauto == true)
               {
               rdoIPAuto.Checked = auto;
               rdoIPStatic.Checked = (!auto);
               }
            else
               {
               rdoIPAuto.Checked = false;
               rdoIPStatic.Checked = true; 
               }

            // Parts after the fourth are ignored.
            string[] ipArray = ip.Split('.');
            Byte[] addr = new Byte[4];
            addr[0] = System.Convert.ToByte(ipArray[0]);
            addr[1] = System.Convert.ToByte(ipArray[1]);
            addr[2] = System.Convert.ToByte(ipArray[2]);
            addr[3] = System.Convert.ToByte(ipArray[3]);
            ipAddressControl.SetAddressBytes(addr);

            Byte[] subnetArray = new Byte[4];
            string[] subnetItems;
            if (subnet != "")
               {
               subnetItems = subnet.Split('.');
               subnetArray[0] = System.Convert.ToByte(subnetItems[0]);
               subnetArray[1] = System.Convert.ToByte(subnetItems[1]);
               subnetArray[2] = System.Convert.ToByte(subnetItems[2]);
               subnetArray[3] = System.Convert.ToByte(subnetItems[3]);
               }
            else
               {
               subnetArray[0] = 0;
               subnetArray[1] = 0;
               subnetArray[2] = 0;
               subnetArray[3] = 0;
               }

            Subnet.SetAddressBytes(subnetArray);

            Byte[] gtwyArray = new Byte[4];
            if (gateway != "")
               {
               string[] gatewayitems = gateway.Split('.');
               gtwyArray[0] = System.Convert.ToByte(gatewayitems[0]);
               gtwyArray[1] = System.Convert.ToByte(gatewayitems[1]);
               gtwyArray[2] = System.Convert.ToByte(gatewayitems[2]);
               gtwyArray[3] = System.Convert.ToByte(gatewayitems[3]);
               }
            else
               {
               gtwyArray[0] = 0;
               gtwyArray[1] = 0;
               gtwyArray[2] = 0;
               gtwyArray[3] = 0;
               }            
           
            Gateway.SetAddressBytes(gtwyArray);
            }

        public void SetEnableControls(bool status)
            {
            cmdSave.Enabled = status;
            cmdDefault.Enabled = status;
            }

      private void cmdSave_TextChanged(object sender, System.EventArgs e)
         {
         // This also fires when the Display.Save binding changes the text; with no subscriber
         // nothing happens.
         if (EventNetSaveOnTextChanged != null)
            EventNetSaveOnTextChanged(sender, ipAddressControl.Text, Subnet.Text, Gateway.Text, e);
         }


      private void rdoIPAuto_CheckedChanged(object sender, System.EventArgs e)
         {
         grpIPStatic.Enabled = !rdoIPAuto.Checked;
         }


      private void rdoIPStatic_CheckedChanged(object sender, System.EventArgs e)
         {
         grpIPStatic.Enabled = rdoIPStatic.Checked;
         }

            
      private void ipAddressControl_Validated(object sender, EventArgs e)
         {
         }


      private void cmdDefault_VisibleChanged(object sender, System.EventArgs e)
         {
         // Mirrors the button's visibility into the "Visible" table, column "Default".
         dataSetNetworks.Tables[2].Rows[0][0] = cmdDefault.Visible;
         }


      private void cmdDefault_TextChanged(object sender, EventArgs e)
         {
         // Defaults are applied only when the button is shown and someone listens.
         if (cmdDefault.Visible == true)
            {
            if (EventNetDefaultOnTextChanged != null)
               {
               // Setting the IP text first may copy it into Gateway through
               // ipAddressControl_TextChanged, so the gateway is assigned afterwards and the
               // default gateway is the value that stays.
               ipAddressControl.Text = myTools.TTGIntranetDefaultDSPIPAddress;
               Subnet.Text = myTools.TTGIntranetDefaultDSPSubnet;
               Gateway.Text = myTools.TTGIntranetDefaultDSPGateway;
               EventNetDefaultOnTextChanged(sender, ipAddressControl.Text, Subnet.Text, Gateway.Text, e);
               }
            }
         }


      private void cmdSave_EnabledChanged(object sender, EventArgs e)
         {
         // Mirrors the enabled state into the "Enable" table, column "Save".
         dataSetNetworks.Tables[1].Rows[0][0] = cmdSave.Enabled;
         }


      private void cmdDefault_EnabledChanged(object sender, EventArgs e)
         {
         // Mirrors the enabled state into the "Enable" table, column "Default".
         dataSetNetworks.Tables[1].Rows[0][1] = cmdDefault.Enabled;
         }


      private void ipAddressControl_TextChanged(object sender, EventArgs e)
         {
         IPAddressControlLib.IPAddressControl t = (IPAddressControlLib.IPAddressControl) sender;
         // For the intranet DSP connection, the gateway box follows every change to the IP address
         // box.
         if(grpNetName.Text.CompareTo(myTools.TTGIntranetDSPConnection)==0)
            Gateway.Text = t.Text;
         }


      }
   }
