using System;
using System.Data;
using System.Windows.Forms;
using CYVIDOR;
using DorbeVan;
using Xunit;

namespace Tests
{
    public class CYVIDORTests
    {
        // The SDX screen on a shown form, as the front end hosts it.
        static TPGEXPDRSDX Screen(Form form)
        {
            TPGEXPDRSDX sdx = new TPGEXPDRSDX(new TPGEContainer()) { Dock = DockStyle.Fill };
            form.Controls.Add(sdx);
            form.Show();
            Application.DoEvents();
            return sdx;
        }

        [Fact]
        public void Screen_IsCreatedWithItsSetup_AndInitializedForARelease()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                sdx.InitializeControls(10, 0, -10, 10, false, false, 1.5, 2.5);

                DataRow display = sdx.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0];
                Assert.Equal(-10d, Convert.ToDouble(display["MinWS"]));
                Assert.Equal(10d, Convert.ToDouble(display["MaxWS"]));
                Assert.Equal(1.5, display["CableLoss"]);
                Assert.Equal(2.5, display["CableLossBot"]);
                Assert.Equal(-10, sdx.numWS.Range.Minimum);
                Assert.Equal(10, sdx.numWS.Range.Maximum);
                Assert.True(sdx.measScope.Parent != null && sdx.dgdReply.Visible);
            }
        }
    }
}
