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
    }
}
