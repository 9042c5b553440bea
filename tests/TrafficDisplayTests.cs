/*
 * Drives the TrafficDisplay control. AddIntruder adds or updates an entry in LIntruders by id, and
 * DisplayTargets rebuilds the graph annotations from that list. Each intruder keeps the index of
 * its mark (XYAnnotationIndex, −1 when not drawn), plus the index of its passive mark. Both axes
 * run −150 to 150 over the selected range: at the default, 1 NM is 75 units, and at 10 NM it is
 * 15. The caption is the address, then altitude in hundreds of feet.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments.UI;
using TPGEUtilities;
using Xunit;
using TD = TrafficDisplay.TrafficDisplay;

namespace Tests
{
    public class TrafficDisplayTests
    {
        // As the TCAS screen feeds it: intruder id, mode, override, range (NM), bearing (deg),
        // miss values, altitude (ft), lat/long, active, address, own lat/long/alt/heading, time.
        static void Add(TD td, short id, double range, double bearing, double alt, double ownAlt = 0, int aa = 4660,
            string mode = "Mode S", bool ovr = false, double lat = 0, double lng = 0, bool active = true)
        {
            // Passes zero for every value these checks do not use, such as the miss values and own
            // heading.
            td.AddIntruder(id, mode, 1, ovr, range, bearing, 0, 0, alt, 0, lat, lng, active, aa, 0, 0, ownAlt, 0, 0);
        }

        /// <summary>
        /// Reads the mark at index in the graph's annotation collection.
        /// </summary>
        static XYPointAnnotation Mark(TD td, int index) => td.Traffic_Display.Annotations[index];

        [Fact]
        public void Intruders_ArePlacedByRangeBearingAndAltitude_AndDrawn()
        {
            using (TD td = new TD { MSAddressFormat = eMSAddressFormat.Hexadecimal })
            {
                // 6076 ft is about 1 NM. Range 2 is slant range, so the horizontal distance is
                // √(2² − 1²) = √3 NM, due north at X 0 and Y about 129.9. The caption altitude
                // 60.76 rounds to 61.
                Add(td, 1, 2, 0, 6076);      // 1 NM above: slant range 2 leaves sqrt(3) NM across
                Add(td, 2, 1, 270, 35040);   // own altitude 35040: due west at 1 NM
                // Own altitude is set after the add so the altitude difference is zero. The full 1
                // NM is then horizontal, and bearing 270 gives X −75.
                td.LIntruders[1].OwnAltitude = 35040;
                td.DisplayTargets();

                Assert.Equal(2, td.Traffic_Display.Annotations.Count);
                Assert.Equal(0, Mark(td, 0).XPosition, 6);
                Assert.Equal(Math.Sqrt(3) * 75, Mark(td, 0).YPosition, 2);
                Assert.Equal("001234/61", Mark(td, 0).Caption);
                Assert.Equal(-75, Mark(td, 1).XPosition, 6);
                Assert.Equal(0, Mark(td, 1).YPosition, 6);
                Assert.Equal("001234/350", Mark(td, 1).Caption);

                // The graph fills the control: -150..150 on both axes over 736 x 598 pixels.
                td.Size = new Size(736, 598);
                using (Bitmap bmp = new Bitmap(736, 598))
                {
                    td.Traffic_Display.DrawToBitmap(bmp, new Rectangle(0, 0, 736, 598));
                    // The centre is pixel 367,298 and a unit is 597/300 pixels. The north mark is
                    // about 258 pixels above the centre, and the west mark at X −75 sits a quarter
                    // of the way across, at 735 / 4 = 183.
                    Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(367, 298 - (int)(Math.Sqrt(3) * 75 * 597 / 300)).ToArgb());
                    Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(735 / 4, 298).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(600, 100).ToArgb());
                }
            }
        }

        [Fact]
        public void DisplayTimer_RebuildsTheGraphFromTheList_LeavingOutIntrudersOffScale()
        {
            using (TD td = new TD { MSAddressFormat = eMSAddressFormat.Hexadecimal })
            {
                // As the kernel's intruder frames fill the list; an address that is no number stays as it is.
                td.LIntruders.Add(new TrafficDisplay.IPosition(33, 0, 1, 90, 5000, 5000, true, "SMC001", 0, 0, 5000, false, 0));
                td.LIntruders.Add(new TrafficDisplay.IPosition(34, 0, 3, 0, 5000, 5000, true, "SMC002", 0, 0, 5000, false, 0));
                td.DisplayTimer.Interval = 10;
                td.DisplayTimer.Enabled = true;
                // The timer only fires while messages are pumped, so the loop pumps for up to 200
                // × 10 ms until a mark appears.
                for (int i = 0; i < 200 && td.Traffic_Display.Annotations.Count == 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                td.DisplayTimer.Enabled = false;

                Assert.Equal(1, td.Traffic_Display.Annotations.Count);
                Assert.Equal(75, Mark(td, 0).XPosition, 6);
                Assert.Equal("SMC001/50", Mark(td, 0).Caption);
                Assert.Equal(-1, td.LIntruders[1].XYAnnotationIndex);
            }
        }

        [Fact]
        public void RangeChange_RedrawsMarksAtTheNewScale_AndUpdatesMoveThem()
        {
            using (TD td = new TD())
            {
                Add(td, 1, 1, 90, 0);
                td.DisplayTargets();
                Assert.Equal(75, Mark(td, 0).XPosition, 6);

                // At 10 NM, 150 units span 10 NM, so the 1 NM intruder moves from 75 to 15.
                td.cbonMi.SelectedIndex = 2; // 10 NM
                td.DisplayTargets();
                Assert.Equal(15, Mark(td, 0).XPosition, 6);

                // The update sets bearing 180 and range 5. At 15 units per NM that gives Y −75,
                // and the existing mark moves instead of a new one being added.
                td.UpdateIntruderPos(1, 180, 5);
                td.DisplayTargets();
                Assert.Equal(-75, Mark(td, 0).YPosition, 6);
                Assert.Equal(1, td.Traffic_Display.Annotations.Count);
            }
        }

        [Fact]
        public void Removing_ShiftsTheOtherMarks_AndInactiveIntrudersAreHiddenUntilUpdated()
        {
            using (TD td = new TD())
            {
                Add(td, 1, 1, 90, 0);
                Add(td, 2, 1, 180, 0);
                Add(td, 3, 1, 270, 0);
                td.DisplayTargets();

                // Removing intruder 1 removes its mark and shifts the later marks down, so
                // intruder 2 now owns index 0. Making intruder 3 inactive hides its mark and sets
                // its index to −1.
                td.RemoveIntruder(1);
                td.ActiveIntruder(3, false);
                td.DisplayTargets();
                Assert.Equal(2, td.LIntruders.Count);
                Assert.Equal(1, td.Traffic_Display.Annotations.Count);
                Assert.Equal(0, td.LIntruders[0].XYAnnotationIndex);
                Assert.Equal(-75, Mark(td, 0).YPosition, 6);
                Assert.Equal(-1, td.LIntruders[1].XYAnnotationIndex);

                // Adding the same id again updates it and makes it active, so it is drawn as the
                // second mark at X −75.
                Add(td, 3, 1, 270, 0);       // an update makes it active again
                td.DisplayTargets();
                Assert.Equal(-75, Mark(td, 1).XPosition, 6);

                // With readytoremove cleared, RemoveIntruder leaves intruder 2's mark in place,
                // and both marks remain.
                td.readytoremove = false;
                td.RemoveIntruder(2);
                td.DisplayTargets();
                Assert.Equal(2, td.Traffic_Display.Annotations.Count);
            }
        }

        [Fact]
        public void Removing_AnIntruderWithAPassiveMark_LeavesTheOthersMarks()
        {
            using (TD td = new TD())
            {
                // With passive marks on, each Mode S Extended intruder with override gets a yellow
                // mark plus a red mark placed from its lat/long, so two intruders give four
                // annotations.
                td.chkPassive.Checked = true;
                Add(td, 1, 1, 0, 0, mode: "Mode S Extended", ovr: true, lat: 1.0 / 60);
                Add(td, 2, 1, 90, 0, mode: "Mode S Extended", ovr: true, lng: 1.0 / 60);
                td.DisplayTargets();
                Assert.Equal(4, td.Traffic_Display.Annotations.Count);

                // Both marks of the removed intruder go. The remaining intruder's two indexes are
                // renumbered and still point at its own yellow and red marks.
                td.RemoveIntruder(1);
                td.DisplayTargets();
                Assert.Equal(2, td.Traffic_Display.Annotations.Count);
                Assert.Equal(Color.Yellow, Mark(td, td.LIntruders[0].XYAnnotationIndex).ShapeFillColor);
                Assert.Equal(Color.Red, Mark(td, td.LIntruders[0].PXYAnnotationIndex).ShapeFillColor);
            }
        }

        [Fact]
        public void ModeSExtendedOverride_AddsMissValues_AndPlotsThePassiveMarkFromLatLong()
        {
            using (TD td = new TD())
            {
                td.chkPassive.Checked = true;
                td.chkCaption.Checked = false;
                Add(td, 1, 1, 0, 0, mode: "Mode S Extended", ovr: true, lat: 1.0 / 60);
                // The update for the same id adds the miss values: 6076 × 0.000164578834 is about
                // 1 NM, so the range becomes about 2 and the bearing 90. This puts the mark near X
                // 150, the edge of the default scale.
                td.AddIntruder(1, "Mode S Extended", 1, true, 1, 0, 6076, 90, 0, 0, 1.0 / 60, 0, true, 1, 0, 0, 0, 0, 0);
                Assert.Equal(1 + 6076 * 0.000164578834, td.LIntruders[0].Range, 9);
                Assert.Equal(90, td.LIntruders[0].Bearing);
                td.DisplayTargets();

                Assert.Equal(2, td.Traffic_Display.Annotations.Count);
                Assert.Equal(75 * td.LIntruders[0].Range, Mark(td, 0).XPosition, 6);
                Assert.Equal(Color.Red, Mark(td, 1).ShapeFillColor);
                Assert.Equal(0, Mark(td, 1).XPosition, 6);
                Assert.InRange(Mark(td, 1).YPosition, 74, 76); // one arc-minute north is about 1 NM
                Assert.Equal("", Mark(td, 1).Caption);
            }
        }

        [Fact]
        public void Captions_FollowTheAddressFormat_AndHideUnknownAltitude()
        {
            using (TD td = new TD { MSAddressFormat = eMSAddressFormat.Octal })
            {
                // −1300 ft shows as "--". Address 8 is 10 in octal, padded to eight digits.
                Add(td, 1, 1, 0, -1300, aa: 8);
                td.DisplayTargets();
                Assert.Equal("00000010/--", Mark(td, 0).Caption);
            }
        }

        [Fact]
        public void CreateReport_WritesTheRows_OrSaysWhyItCouldNot()
        {
            using (TD td = new TD { MSAddressFormat = eMSAddressFormat.Hexadecimal })
            {
                // The report writes the address "255" as six hex digits, 0000FF, and rounds 12.345
                // to 12.35. The data row follows two leading lines.
                td.LAPIntruders.Add(new TrafficDisplay.IIPosition(7, "255", 1, 12.345, 2, 90, 1000, 75, 0, 1, 2, 1000, 3, 4));
                string path = Path.GetTempFileName(), error = "";
                Assert.True(td.CreateReport(path, ref error));
                string[] lines = File.ReadAllLines(path);
                File.Delete(path);
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("7,0000FF,1,12.35,2,90,1000,", lines[2]);

                // A folder that does not exist makes CreateReport return false and put its reason
                // in error instead of throwing.
                Assert.False(td.CreateReport(Path.Combine(path, "missing", "r.csv"), ref error));
                Assert.StartsWith("Report Active-Passive Intruders - The file could not be save.", error);
            }
        }
    }
}
