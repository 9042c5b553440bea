using Xunit;

namespace Tests
{
    [Collection("FrontEnd")]
    public class PelsaDexMenusTests
    {
        readonly FrontEnd frontEnd;

        public PelsaDexMenusTests(FrontEnd frontEnd) { this.frontEnd = frontEnd; }

        /// <summary>
        /// After the wake-up the Main Menu shows the versions screen, its area keys disabled with no product key;
        /// its System key opens the system screen, whose Update Key command key reaches the screen's handler (the
        /// key typed sent to the kernel, refused as invalid), and Return brings each menu above and its screen back.
        /// </summary>
        [Fact]
        public void TheSystemMenuUpdatesTheKeyAndReturnBringsTheMainMenuBack()
        {
            frontEnd.Open("Main Menu");
            Assert.Equal("EVMENIAVersions", frontEnd.Screen);
            Assert.False((bool)frontEnd.Get("panelMenu.Controls.cmd_TCAS MAIN.Enabled"));
            frontEnd.Press("System");
            FrontEnd.Wait(() => (string)frontEnd.Get("txtMenuName.Text") == "System Menu", "no System Menu");
            Assert.Equal("TPGESystem", frontEnd.Screen);
            Assert.True(frontEnd.Same("currentDataSet", "tpgesystemScreen.dataSetSystem"));
            frontEnd.Set("tpgesystemScreen.txtPKey1.Text", "AB12");
            int mark = frontEnd.Sent;
            frontEnd.Press("Update Key");
            frontEnd.WaitFrame(mark, "65 03 41 42 31 32 2D");
            Assert.Equal("Invalid Key", frontEnd.Get("tpgesystemScreen.lblValidKey.Text"));
            // a child of the current menu opened by name is one level down: Return brings its parent back
            frontEnd.Open("Software Update Menu");
            Assert.Equal("TPGESWProg", frontEnd.Screen);
            frontEnd.Call("cmdReturn_Click", null, null);
            Assert.Equal("System Menu", frontEnd.Get("txtMenuName.Text"));
            Assert.Equal("TPGESystem", frontEnd.Screen);
            frontEnd.Call("cmdReturn_Click", null, null);
            Assert.Equal("Main Menu", frontEnd.Get("txtMenuName.Text"));
            Assert.Equal("EVMENIAVersions", frontEnd.Screen);
            Assert.True(frontEnd.Same("currentDataSet", "mainScreen.dataSetVersions"));
        }

        /// <summary>
        /// A tap on a System screen field opens the input panel made at start for its kind: the number pad on the GPIB
        /// address (5, Enter: the field holds 5, sent to the kernel), the list picker on Scope Port 1 (another item, OK:
        /// selected) and on Scope Port 2's port (another chosen is sent and kept after Return), the keyboard on a product key box (typed, Enter: the box holds it, Update Key sends it); Cancel on
        /// each leaves its field as it was.
        /// </summary>
        [Fact]
        public void ATapOnASystemFieldOpensItsPanelWhoseEnterWritesTheField()
        {
            frontEnd.Open("System Menu");
            int mark = frontEnd.Sent;
            frontEnd.Tap("tpgesystemScreen.numGPIBAddress");
            Assert.Equal("NumEntry", frontEnd.Get("panelDisplay.Controls.0"));
            frontEnd.Tap("tpgeNumEntry.bnFive");
            frontEnd.Tap("tpgeNumEntry.bnEnter");
            Assert.Equal(5.0, frontEnd.Get("tpgesystemScreen.numGPIBAddress.Value"));
            frontEnd.WaitFrame(mark, "80 01 05");
            frontEnd.Tap("tpgesystemScreen.numGPIBAddress");
            frontEnd.Tap("tpgeNumEntry.bnNine");
            frontEnd.Tap("tpgeNumEntry.bnCancel");
            Assert.Equal(5.0, frontEnd.Get("tpgesystemScreen.numGPIBAddress.Value"));

            int port = (int)frontEnd.Get("tpgesystemScreen.cboScopePort1.SelectedIndex"), other = port == 0 ? 1 : 0;
            frontEnd.Tap("tpgesystemScreen.cboScopePort1");
            Assert.Equal("TPGEListBoxTouch", frontEnd.Get("panelDisplay.Controls.0.Child"));
            frontEnd.Set("tpgeListEntry.lstControl.SelectedIndex", other);
            frontEnd.Tap("tpgeListEntry.cmdOk");
            Assert.Equal(other, frontEnd.Get("tpgesystemScreen.cboScopePort1.SelectedIndex"));
            frontEnd.Tap("tpgesystemScreen.cboScopePort1");
            frontEnd.Set("tpgeListEntry.lstControl.SelectedIndex", port);
            frontEnd.Tap("tpgeListEntry.cmdCancel");
            Assert.Equal(other, frontEnd.Get("tpgesystemScreen.cboScopePort1.SelectedIndex"));
            // Scope Port 2 opens on its port; GenB chosen is sent to the kernel and stays after Return and System again
            string scope2 = (string)frontEnd.Get("tpgesystemScreen.cboScopePort2.SelectedItem");
            frontEnd.Tap("tpgesystemScreen.cboScopePort2");
            Assert.Equal(scope2, frontEnd.Get("tpgeListEntry.InitialItem"));
            mark = frontEnd.Sent;
            frontEnd.Set("tpgeListEntry.lstControl.SelectedIndex", 5);
            frontEnd.Tap("tpgeListEntry.cmdOk");
            frontEnd.WaitFrame(mark, "43 01 02 07");
            frontEnd.Call("cmdReturn_Click", null, null);
            frontEnd.Open("System Menu");
            Assert.Equal("GenB Pulse Mod", frontEnd.Get("tpgesystemScreen.cboScopePort2.SelectedItem"));
            frontEnd.Set("tpgesystemScreen.cboScopePort2.SelectedItem", scope2);

            frontEnd.Tap("tpgesystemScreen.txtPKey1");
            Assert.Equal("TPGEKeyboard", frontEnd.Get("panelDisplay.Controls.0.Child"));
            frontEnd.Set("tpgeKB.txtContent.Text", "12AB5");
            frontEnd.Tap("tpgeKB.cmdEnter");
            Assert.Equal("12AB5", frontEnd.Get("tpgesystemScreen.txtPKey1.Text"));
            mark = frontEnd.Sent;
            frontEnd.Press("Update Key");
            frontEnd.WaitFrame(mark, "65 03 31 32 41 42 35 2D");
            Assert.Equal("Invalid Key", frontEnd.Get("tpgesystemScreen.lblValidKey.Text"));
            string key2 = (string)frontEnd.Get("tpgesystemScreen.txtPKey2.Text");
            frontEnd.Tap("tpgesystemScreen.txtPKey2");
            Assert.Equal("TPGEKeyboard", frontEnd.Get("panelDisplay.Controls.0.Child"));
            frontEnd.Set("tpgeKB.txtContent.Text", "FFFF");
            frontEnd.Tap("tpgeKB.cmdCancel");
            Assert.Equal(key2, frontEnd.Get("tpgesystemScreen.txtPKey2.Text"));
        }
    }
}
