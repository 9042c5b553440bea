/*
 * Keeps a list of tracked intruders and plots each one as a point annotation on the
 * Traffic_Display scatter graph. The graph's fixed axes span -150 to 150, so a distance equal to
 * radar.display_range lands on the edge. Callers change IPosition entries and set flags;
 * DisplayTargets then turns those flags into annotation adds, moves and removals, tracking each
 * intruder's active and passive annotation by its index in the collection. DisplayTimer_Tick
 * instead clears every annotation and rebuilds them all from the list, resetting those indices.
 * The range combo box and caption checkbox flag every intruder so the next DisplayTargets call
 * redraws it, and CreateReport writes the separate LAPIntruders list to a comma-separated file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace TrafficDisplay
{
    public partial class TrafficDisplay : UserControl
    {
        public TrafficDisplay()
        {
            InitializeComponent();

            // Starts at 2, matching the first combo entry "2 nMi". Every plot position is divided
            // by this value, so it must stay non-zero.
            radar.display_range = 2;
        }
                        
        /// <summary>
        /// Selects how GetMSAddressFormatted renders addresses in captions and report rows. It is
        /// read on each call, so a change shows at the next redraw or report.
        /// </summary>
        public eMSAddressFormat MSAddressFormat
        {
            get { return _msaddressfotrmat; }
            set { _msaddressfotrmat = value; }
        }

        /// <summary>
        /// Holds the display scale. Because radar is a field rather than a property, assignments
        /// such as radar.display_range = 5 change the stored struct in place.
        /// </summary>
        public struct own_system
        {
            public double display_range;
        };
        public own_system radar = new own_system();

        /// <summary>
        /// Intruders drawn by DisplayTargets and DisplayTimer_Tick. Every lookup uses FindIndex on
        /// Id, so if two entries share an Id only the earlier one in list order is found.
        /// </summary>
        public List<IPosition> LIntruders = new List<IPosition>();
        /// <summary>
        /// Read here only by CreateReport, which writes one row per entry.
        /// </summary>
        public List<IIPosition> LAPIntruders = new List<IIPosition>();

        private eMSAddressFormat _msaddressfotrmat;
        /// <summary>
        /// When true, the plotted range is reduced by the altitude difference between own aircraft
        /// and intruder; when false, Range is plotted as given.
        /// </summary>
        public bool slantrange = true;
        /// <summary>
        /// These two flags gate the removal and update halves of DisplayTargets.
        /// cbonMi_SelectedIndexChanged clears readytoupdate while it flags intruders.
        /// </summary>
        public bool readytoremove = true;
        public bool readytoupdate = true;

        private TPGEUtility myTools = new TPGEUtility();

        /// <summary>
        /// Sets the scale without flagging intruders, so existing active annotations keep their old
        /// positions until something sets UpdatedPosition or the timer rebuilds them.
        /// </summary>
        public void ChangeDisplayRange(double range)
        {
            radar.display_range = range;
        }

        /// <summary>
        /// Inserts or refreshes the intruder with Id nintruder. Miss offsets apply only when smode
        /// contains "Mode S Extended" and ioverridepos is true. In that case range gains imissrange
        /// scaled by 0.000164578834, and bearing and altitude gain their miss values. For example,
        /// irange 5 with imissrange 1000 stores about 5.165; in every other case the raw values are
        /// stored.
        /// </summary>
        public void AddIntruder(Int16 nintruder, string smode, byte imode, bool ioverridepos, double irange, double ibearing, double imissrange, double imissbearing, double ialtitude, double imissaltitude, double ilat, double ilong, bool iactive, int iaa, double ownlat, double ownlong, double ownalt, double ownhead, double attime )
        {
            // Passed as the latitude and longitude arguments of a new entry and stay 0 here.
            double ilatop, ilongop;
            ilatop = 0;
            ilongop = 0;

            int sintr;
            sintr = LIntruders.FindIndex(p => p.Id == nintruder);
            if (sintr >= 0)
            {
                // These assignments and the ref arguments below change list elements in place,
                // which only compiles if IPosition is a class. The update is therefore visible
                // through any list holding the same entry.
                LIntruders[sintr].Range = ((smode.Contains("Mode S Extended")) && (ioverridepos != false)) ? irange + (imissrange * 0.000164578834): irange;
                LIntruders[sintr].Bearing = ((smode.Contains("Mode S Extended")) && (ioverridepos != false)) ? ibearing + imissbearing : ibearing;
                LIntruders[sintr].Altitude = ((smode.Contains("Mode S Extended")) && (ioverridepos != false)) ? ialtitude + imissaltitude : ialtitude;
                if (smode.Contains("Mode S Extended"))
                {
                    if (ioverridepos)
                    {
                        // Passes the entry's Py and Px fields by ref so the helper writes the
                        // passive plot offsets straight into the entry; note the Y-then-X argument
                        // order. Without the override, Px and Py keep their previous values.
                        myTools.GetYXfromLatLng(ilat, ilong, ownlat, ownlong, ownhead, ref LIntruders[sintr].Py, ref LIntruders[sintr].Px);
                    }
                }
                // Passive plotting is enabled only for Mode S Extended with the override on; any
                // other mode switches it off.
                LIntruders[sintr].PActive = (smode.Contains("Mode S Extended")) ? ioverridepos : false;
                LIntruders[sintr].OwnAltitude = ownalt;
                // A refresh always reactivates the entry regardless of iactive, whereas a new
                // entry takes iactive.
                LIntruders[sintr].Active = true;
                // The address is stored as a decimal string, which GetMSAddressFormatted parses
                // back to an int.
                LIntruders[sintr].Address = Convert.ToString(iaa);
                // PAltitude keeps the altitude without the miss offset; the timer's passive
                // caption shows this value.
                LIntruders[sintr].PAltitude = ialtitude;
            }
            else
            {
                // New entries follow the same miss-offset rules as refreshes. Unlike a refresh,
                // GetYXfromLatLng is not called, and 0 is passed for the latitude and longitude
                // arguments.
                LIntruders.Add(new IPosition(nintruder, imode, 
                                            ((smode.Contains("Mode S Extended")) && (ioverridepos != false)) ? irange + (imissrange * 0.000164578834) : irange,
                                            ((smode.Contains("Mode S Extended")) && (ioverridepos != false)) ? ibearing + imissbearing : ibearing,
                                            ((smode.Contains("Mode S Extended")) && (ioverridepos != false)) ? ialtitude + imissaltitude : ialtitude,
                                            ownalt, iactive, Convert.ToString(iaa), ilatop, ilongop, ialtitude, (smode.Contains("Mode S Extended")) ? ioverridepos : false, attime));
            }
        }

        /// <summary>
        /// Only marks the entry. DisplayTargets removes its annotations and the entry itself on its
        /// next pass with readytoremove set. Unknown Ids are ignored.
        /// </summary>
        public void RemoveIntruder(Int16 nintruder)
        {
            int rintr;
            rintr = LIntruders.FindIndex(p => p.Id == nintruder);
            if (rintr >= 0)
            {
                LIntruders[rintr].RemovePending = true;
            }
        }

        /// <summary>
        /// Setting status to false makes the next DisplayTargets remove the intruder's active
        /// annotation but keep the entry. Setting it back to true lets the entry be redrawn,
        /// because removal reset its indices to -1.
        /// </summary>
        public void ActiveIntruder(Int16 nintruder, bool status)
        {
            int aintr;
            aintr = LIntruders.FindIndex(p => p.Id == nintruder);
            if (aintr >= 0)
            {
                LIntruders[aintr].Active = status;
            }
        }
        /// <summary>
        /// Renames the first entry with Id ointruder. Nothing checks that nintruder is unused; with
        /// duplicate Ids, every lookup here finds only the earlier entry.
        /// </summary>
        public void UpdateIntruderId(Int16 ointruder, Int16 nintruder)
        {
            int uintr;
            uintr = LIntruders.FindIndex(p => p.Id == ointruder);
            if (uintr >= 0)
            {
                LIntruders[uintr].Id = nintruder;
            }
        }

        /// <summary>
        /// Sets UpdatedPosition so the next DisplayTargets moves the existing active annotation.
        /// The values are stored as given, with no miss offset.
        /// </summary>
        public void UpdateIntruderPos(Int16 ointruder, double bearing, double range)
        {
            int uintr;
            uintr = LIntruders.FindIndex(p => p.Id == ointruder);
            if (uintr >= 0)
            {
                LIntruders[uintr].Bearing = bearing;
                LIntruders[uintr].Range = range;
                LIntruders[uintr].UpdatedPosition = true;
            }
        }

        /// <summary>
        /// Parses the stored decimal string and renders it upper case in the selected base:
        /// hexadecimal padded to 6 digits, octal padded to 8. For example, "4660" gives "001234" in
        /// hex. Text that doesn't parse as an int is returned unchanged, and any other format value
        /// returns an empty string.
        /// </summary>
        private string GetMSAddressFormatted(string svalue)
        {
            string sret = string.Empty;
            int I = 0;
            switch (_msaddressfotrmat)
            {
                case eMSAddressFormat.Hexadecimal:
                    sret = int.TryParse(svalue, out I) ? Convert.ToString(I, 16).PadLeft(6, '0').ToUpper() : svalue;
                    break;
                case eMSAddressFormat.Octal:
                    sret = int.TryParse(svalue, out I) ? Convert.ToString(I, 8).PadLeft(8, '0').ToUpper() : svalue;
                    break;
            }
            return sret;
        }

        /// <summary>
        /// Applies the flags on LIntruders to the existing annotations incrementally instead of
        /// rebuilding them. An exception anywhere stops the pass, and the empty catch discards it.
        /// </summary>
        public void DisplayTargets()
        {
            try
            {
                double x = 0, y = 0, px = 0, py = 0, range = 1;

                List<IPosition> LUpdates;
                XYPointAnnotation Intr;
                XYPointAnnotation intr;
                int i;
                                
                // While readytoupdate is false, new and moved intruders are skipped for this pass
                // and stay flagged.
                if (readytoupdate)
                {
                    // Update Post Active.
                    LUpdates = LIntruders.FindAll(m => m.Active && (((m.XYAnnotationIndex == -1) || (m.UpdatedPosition))));
                    // Picks active intruders that have no active annotation yet or were flagged as
                    // moved. FindAll returns the same entries, so changes made through LUpdates
                    // reach LIntruders.
                    for (i = 0; i < LUpdates.Count; i++)
                    {
                        range = 1;

                        if (chkActive.Checked)
                        {
                            // For example, Range 5 with equal altitudes gives 5. Math.Abs keeps
                            // the square root's argument non-negative when the scaled altitude
                            // difference exceeds the range.
                            if (slantrange)
                                //Refinement Pressure Altitude Corrections for intruders.
                                range = Math.Sqrt(Math.Abs(Math.Pow(LUpdates[i].Range, 2) - Math.Pow(Math.Abs(LUpdates[i].OwnAltitude - LUpdates[i].Altitude) * 0.000164581961817, 2)));
                            else
                                range = LUpdates[i].Range;
                            
                            // Bearings above 180 are shifted down by 360 before conversion, and
                            // bearing is measured from +Y toward +X. Bearing 90 with range 5 gives
                            // x = 5 and y ≈ 0; bearing 270 becomes -90, which gives x = -5.
                            if (LUpdates[i].Bearing <= 180)
                            {
                                x = range * Math.Sin(LUpdates[i].Bearing * Math.PI / 180);
                                y = range * Math.Cos(LUpdates[i].Bearing * Math.PI / 180);
                            }
                            else
                            {
                                x = range * Math.Sin((LUpdates[i].Bearing - 360) * Math.PI / 180);
                                y = range * Math.Cos((LUpdates[i].Bearing - 360) * Math.PI / 180);
                            }
                            // Scales to the graph's fixed ±150 axes. With display_range 10, x = 5
                            // becomes px = 75. Active points are placed even when they fall
                            // outside ±150.
                            px = x * 150 / radar.display_range;
                            py = y * 150 / radar.display_range;

                            if (LUpdates[i].XYAnnotationIndex != -1)
                            {
                                // Reads the annotation at the stored index, moves it and rewrites
                                // its caption. The index must still point at this intruder's
                                // annotation, which the removal code below keeps true.
                                Intr = Traffic_Display.Annotations[LUpdates[i].XYAnnotationIndex];
                                Intr.XPosition = px;
                                Intr.YPosition = py;
                                if (chkCaption.Checked)
                                {
                                    // The caption is the address, a slash and the altitude in
                                    // hundreds: Altitude 12345 shows "123". Altitudes at or below
                                    // -1300 show "--".
                                    Intr.Caption = GetMSAddressFormatted(LUpdates[i].Address) + "/" + (LUpdates[i].Altitude <= -1300 ? "--" : (LUpdates[i].Altitude / 100).ToString("0"));
                                    Intr.CaptionForeColor = Color.Yellow;
                                }
                                else
                                {
                                    Intr.Caption = "";
                                }
                                Traffic_Display.Annotations[LUpdates[i].XYAnnotationIndex] = Intr;
                            }
                            else
                            {
                                Intr = new XYPointAnnotation();
                                Intr.XAxis = Traffic_Display.XAxes[0];
                                Intr.YAxis = Traffic_Display.YAxes[0];
                                AnnotationCaptionAlignment captionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, 5F, -5F);
                                System.Drawing.Size siz=new Size();

                                Intr.YPosition = py;
                                Intr.XPosition = px;
                                Intr.ArrowVisible = false;
                                // Diamond for IMode 0, oval otherwise; Ids above 100 are drawn
                                // hollow.
                                Intr.ShapeStyle = ((LUpdates[i].IMode == 0))? ShapeStyle.Diamond : ShapeStyle.Oval;
                                Intr.ShapeFillColor = Color.Yellow;
                                Intr.ShapeFillStyle = (LUpdates[i].Id > 100) ? FillStyle.None : FillStyle.Solid;
                                Intr.ShapeLineColor = Color.Yellow;

                                siz.Height = 10;
                                siz.Width = 10;
                                Intr.ShapeSize = siz;

                                Intr.CaptionAlignment = captionAlignment;

                                if (chkCaption.Checked)
                                {
                                    Intr.Caption = GetMSAddressFormatted(LUpdates[i].Address) + "/" + (LUpdates[i].Altitude <= -1300 ? "--" : (LUpdates[i].Altitude / 100).ToString("0"));
                                    Intr.CaptionForeColor = Color.Yellow;
                                }
                                else
                                {
                                    Intr.Caption = "";
                                }
                                // Add returns the new annotation's position in the collection,
                                // which later moves and removals rely on.
                                LUpdates[i].XYAnnotationIndex = Traffic_Display.Annotations.Add(Intr);
                            }

                            // The flag is cleared only when chkActive is checked, so with active
                            // display off, a moved intruder stays flagged and is picked again on
                            // every pass.
                            LUpdates[i].UpdatedPosition = false;
                        
                        }

                        // New Post Passive
                        if (chkPassive.Checked)
                        {
                            // Passive points use the Px and Py offsets written by AddIntruder
                            // rather than range and bearing.
                            if (LUpdates[i].PActive)
                            {
                                px = LUpdates[i].Px * 150.0 / radar.display_range;
                                py = LUpdates[i].Py * 150.0 / radar.display_range;

                                // A passive point is placed only when both scaled coordinates lie
                                // strictly inside ±150; otherwise an existing passive annotation
                                // stays where it was.
                                if ((Math.Abs(px) < 150.0) && (Math.Abs(py) < 150.0))
                                {
                                    if (LUpdates[i].PXYAnnotationIndex != -1)
                                    {
                                        intr = Traffic_Display.Annotations[LUpdates[i].PXYAnnotationIndex];
                                        intr.XPosition = px;
                                        intr.YPosition = py;
                                        if (chkCaption.Checked)
                                        {
                                            intr.Caption = GetMSAddressFormatted(LUpdates[i].Address) + "/" + (LUpdates[i].Altitude <= -1300 ? "--" : (LUpdates[i].Altitude / 100).ToString("0"));
                                            intr.CaptionForeColor = Color.Yellow;
                                        }
                                        else
                                        {
                                            intr.Caption = "";
                                        }
                                        Traffic_Display.Annotations[LUpdates[i].PXYAnnotationIndex] = intr;
                                    }
                                    else
                                    {
                                        intr = new XYPointAnnotation();
                                        intr.XAxis = Traffic_Display.XAxes[0];
                                        intr.YAxis = Traffic_Display.YAxes[0];
                                        AnnotationCaptionAlignment captionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, 5F, -5F);
                                        System.Drawing.Size siz = new Size();

                                        intr.YPosition = py;
                                        intr.XPosition = px;
                                        intr.ArrowVisible = false;
                                        intr.ShapeStyle = ((LUpdates[i].IMode == 0))? ShapeStyle.Diamond : ShapeStyle.Oval;
                                        // Red marks the passive annotation, while its caption
                                        // stays yellow.
                                        intr.ShapeFillColor = Color.Red;
                                        intr.ShapeFillStyle = (LUpdates[i].Id > 100) ? FillStyle.None : FillStyle.Solid;
                                        intr.ShapeLineColor = Color.Red;

                                        siz.Height = 10;
                                        siz.Width = 10;
                                        intr.ShapeSize = siz;

                                        intr.CaptionAlignment = captionAlignment;

                                        if (chkCaption.Checked)
                                        {
                                            intr.Caption = GetMSAddressFormatted(LUpdates[i].Address) + "/" + (LUpdates[i].Altitude <= -1300 ? "--" : (LUpdates[i].Altitude / 100).ToString("0"));
                                            intr.CaptionForeColor = Color.Yellow;
                                        }
                                        else
                                        {
                                            intr.Caption = "";
                                        }
                                        LUpdates[i].PXYAnnotationIndex = Traffic_Display.Annotations.Add(intr);
                                    }
                                }
                            }
                        }
                    }
                }

                // Remove
                if (readytoremove)
                {
                    // Selects entries awaiting removal, and inactive ones that still own an active
                    // annotation. An inactive entry holding only a passive annotation is not
                    // selected.
                    var LRemoves = LIntruders.FindAll(m => m.RemovePending || ((!m.Active) && !(m.XYAnnotationIndex == -1)));
                    for (i = 0; i < LRemoves.Count; i++)
                    {
                        if (LRemoves[i].XYAnnotationIndex != -1)
                        {
                            Traffic_Display.Annotations.RemoveAt(LRemoves[i].XYAnnotationIndex);
                            Thread.Sleep(100);
                            // RemoveAt shifts every later annotation down by one, so each stored
                            // active or passive index above the removed one is decremented to keep pointing
                            // at the same annotation. This must run before the next intruder in
                            // LRemoves is handled, because its own index may be among those
                            // shifted.
                            var UpdateRemoves = LIntruders.FindAll(m => m.XYAnnotationIndex > LRemoves[i].XYAnnotationIndex);
                            for (int j = 0; j < UpdateRemoves.Count; j++)
                            {
                                UpdateRemoves[j].XYAnnotationIndex--;
                            }
                            var PUpdateRemoves = LIntruders.FindAll(m => m.PXYAnnotationIndex > LRemoves[i].XYAnnotationIndex);
                            for (int j = 0; j < PUpdateRemoves.Count; j++)
                            {
                                PUpdateRemoves[j].PXYAnnotationIndex--;
                            }
                        }
                        // If this passive index lay past the active annotation removed above, it
                        // has already been decremented, since that search covered this entry too.
                        if (LRemoves[i].PXYAnnotationIndex != -1)
                        {
                            Traffic_Display.Annotations.RemoveAt(LRemoves[i].PXYAnnotationIndex);
                            Thread.Sleep(100);
                            // Same shift for active and passive indices after the passive annotation is
                            // removed.
                            var UpdateRemoves = LIntruders.FindAll(m => m.PXYAnnotationIndex > LRemoves[i].PXYAnnotationIndex);
                            for (int j = 0; j < UpdateRemoves.Count; j++)
                            {
                                UpdateRemoves[j].PXYAnnotationIndex--;
                            }
                            var AUpdateRemoves = LIntruders.FindAll(m => m.XYAnnotationIndex > LRemoves[i].PXYAnnotationIndex);
                            for (int j = 0; j < AUpdateRemoves.Count; j++)
                            {
                                AUpdateRemoves[j].XYAnnotationIndex--;
                            }
                        }
                        // Pending entries leave the list. Inactive ones keep their data with both
                        // indices reset to -1, so once reactivated they pass the update filter as
                        // needing a new annotation.
                        if (LRemoves[i].RemovePending)
                        {
                            LIntruders.Remove(LRemoves[i]);
                        }
                        else
                        {
                            LRemoves[i].XYAnnotationIndex = -1;
                            LRemoves[i].PXYAnnotationIndex = -1;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Uses the same slant-range and bearing conversion as DisplayTargets, returned through x
        /// and y without scaling to the display. It depends on slantrange and changes no other
        /// state.
        /// </summary>
        public void GetXYFromRangeBearing(double range, double bearing, double altitude, double ownalt, ref double x, ref double y )
        {
            double slangR = 0;

            if (slantrange)
                //Refinement Pressure Altitude Corrections for intruders.
                slangR = Math.Sqrt(Math.Abs(Math.Pow(range, 2) - Math.Pow(Math.Abs(ownalt - altitude) * 0.000164581961817, 2)));
            else
                slangR = range;

            if (bearing <= 180)
            {
                x = slangR * Math.Sin(bearing * Math.PI / 180);
                y = slangR * Math.Cos(bearing * Math.PI / 180);
            }
            else
            {
                x = slangR * Math.Sin((bearing - 360) * Math.PI / 180);
                y = slangR * Math.Cos((bearing - 360) * Math.PI / 180);
            }
        }

        /// <summary>
        /// Rebuilds the graph from scratch on each tick, with the 1000 ms interval set in
        /// InitializeComponent. All annotations are cleared and each intruder's indices reset to -1
        /// before any are re-added, so indices stay consistent without the shifting done in
        /// DisplayTargets.
        /// </summary>
        private void DisplayTimer_Tick(object sender, EventArgs e)
        {
            double x = 0, y = 0, px = 0, py = 0, range = 1;

            Traffic_Display.Annotations.Clear();            

            XYPointAnnotation Intr;

            for (int i = 0; i < LIntruders.Count; i++)
            {
                range = 1;
                LIntruders[i].XYAnnotationIndex = -1;
                LIntruders[i].PXYAnnotationIndex = -1;

                if (chkActive.Checked)
                {
                    if (slantrange)
                        //Refinement Pressure Altitude Corrections for intruders.
                        range = Math.Sqrt(Math.Abs(Math.Pow(LIntruders[i].Range, 2) - Math.Pow(Math.Abs(LIntruders[i].OwnAltitude - LIntruders[i].Altitude) * 0.000164581961817, 2)));
                    else
                        range = LIntruders[i].Range;
                    
                    if (LIntruders[i].Bearing <= 180)
                    {
                        x = range * Math.Sin(LIntruders[i].Bearing * Math.PI / 180);
                        y = range * Math.Cos(LIntruders[i].Bearing * Math.PI / 180);
                    }
                    else
                    {
                        x = range * Math.Sin((LIntruders[i].Bearing - 360) * Math.PI / 180);
                        y = range * Math.Cos((LIntruders[i].Bearing - 360) * Math.PI / 180);
                    }
                    px = x * 150 / radar.display_range;
                    py = y * 150 / radar.display_range;

                    // Active points are also clipped to ±150 here, so an out-of-range intruder
                    // keeps index -1 and gets no annotation this tick.
                    if ((Math.Abs(px) < 150.0) && (Math.Abs(py) < 150.0))
                    {
                        Intr = new XYPointAnnotation();
                        Intr.XAxis = Traffic_Display.XAxes[0];
                        Intr.YAxis = Traffic_Display.YAxes[0];
                        AnnotationCaptionAlignment captionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, 5F, -5F);
                        System.Drawing.Size siz = new Size();

                        Intr.YPosition = py;
                        Intr.XPosition = px;
                        Intr.ArrowVisible = false;

                        // Points here are always solid and keep the default shape, without the
                        // IMode and Id styling that DisplayTargets applies.
                        Intr.ShapeFillColor = Color.Yellow;
                        Intr.ShapeFillStyle = FillStyle.Solid;

                        Intr.ShapeLineColor = Color.Yellow;

                        siz.Height = 10;
                        siz.Width = 10;
                        Intr.ShapeSize = siz;

                        Intr.CaptionAlignment = captionAlignment;                        

                        if (chkCaption.Checked)
                        {
                            Intr.Caption = GetMSAddressFormatted(LIntruders[i].Address) + "/" + (LIntruders[i].Altitude <= -1300 ? "--" : (LIntruders[i].Altitude / 100).ToString("0"));
                            Intr.CaptionForeColor = Color.Yellow;
                        }
                        else
                        {
                            Intr.Caption = "";
                        }

                        LIntruders[i].XYAnnotationIndex = Traffic_Display.Annotations.Add(Intr);
                    }
                }

                if (chkPassive.Checked)
                {
                    if (LIntruders[i].PActive)
                    { 
                        px = LIntruders[i].Px * 150.0 / radar.display_range;
                        py = LIntruders[i].Py * 150.0 / radar.display_range;

                        if ((Math.Abs(px) < 150.0) && (Math.Abs(py) < 150.0))
                        {
                            Intr = new XYPointAnnotation();
                            Intr.XAxis = Traffic_Display.XAxes[0];
                            Intr.YAxis = Traffic_Display.YAxes[0];
                            AnnotationCaptionAlignment captionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, 5F, -5F);
                            System.Drawing.Size siz = new Size();

                            Intr.YPosition = py;
                            Intr.XPosition = px;
                            Intr.ArrowVisible = false;

                            Intr.ShapeFillColor = Color.Red;
                            Intr.ShapeFillStyle = FillStyle.Solid;
                            Intr.ShapeLineColor = Color.Red;

                            siz.Height = 10;
                            siz.Width = 10;
                            Intr.ShapeSize = siz;

                            Intr.CaptionAlignment = captionAlignment;

                            if (chkCaption.Checked)
                            {
                                // The passive caption shows PAltitude, the altitude without any
                                // miss offset.
                                Intr.Caption = GetMSAddressFormatted(LIntruders[i].Address) + "/" + (LIntruders[i].PAltitude <= -1300 ? "--" : (LIntruders[i].PAltitude / 100).ToString("0"));
                                Intr.CaptionForeColor = Color.Yellow;
                            }
                            else
                            {
                                Intr.Caption = "";
                            }
                            LIntruders[i].PXYAnnotationIndex = Traffic_Display.Annotations.Add(Intr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a title line, a header and one comma-separated row per LAPIntruders entry, and
        /// StreamWriter replaces any existing file. Returns false with errormsg set on any
        /// exception, and true otherwise.
        /// </summary>
        public bool CreateReport(string pathfilename, ref string errormsg)
        {
            StringBuilder line = new StringBuilder();
            bool returnvalue = true;
            try
            {
                using (StreamWriter file = new StreamWriter(pathfilename ))
                {
                    file.WriteLine("Report Active-Passive Intruders");

                    file.WriteLine("Intruder ID, MS Address, Mode, At Time, Active Range, Active Bearing, Active Altitude, Active PX, Active PY, Passive Latitude, Passive Longitude, Passive Altitude, Passive PX, Passive PY");

                    for (int i = 0; i < LAPIntruders.Count; i++)
                    {                        
                        line.Append(LAPIntruders[i].Id);  line.Append(',');
                        line.Append(GetMSAddressFormatted(LAPIntruders[i].Address));  line.Append(',');
                        line.Append(LAPIntruders[i].IMode);  line.Append(',');
                        // Only AtTime is fixed to invariant culture with two decimals; the other
                        // numbers are appended with the current culture's formatting.
                        line.Append(LAPIntruders[i].AtTime.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));  line.Append(',');
                        line.Append(LAPIntruders[i].ARange);  line.Append(',');
                        line.Append(LAPIntruders[i].ABearing);  line.Append(',');
                        line.Append(LAPIntruders[i].AAltitude);  line.Append(',');
                        line.Append(LAPIntruders[i].APx);  line.Append(',');
                        line.Append(LAPIntruders[i].APy);  line.Append(',');
                        line.Append(LAPIntruders[i].PLatitude);  line.Append(',');
                        line.Append(LAPIntruders[i].PLongitude);  line.Append(',');
                        line.Append(LAPIntruders[i].PAltitude);  line.Append(',');
                        line.Append(LAPIntruders[i].PPx);  line.Append(',');
                        line.Append(LAPIntruders[i].PPy);
                        file.WriteLine(line.ToString());
                        // Empties the reused builder so the next row starts clean.
                        line.Remove(0, line.Length);
                    }
                }
            }
            catch (Exception e)
            {
                errormsg = "Report Active-Passive Intruders - The file could not be save." + e.Message + "(" + pathfilename + ").";
                returnvalue = false;
            }

            return returnvalue;
        }

        #region "Events UI Controls"
        /// <summary>
        /// These handlers set the scale directly and, unlike cbonMi_SelectedIndexChanged, leave
        /// intruders unflagged.
        /// </summary>
        private void cmd2NMI_Click(object sender, EventArgs e)
        {
            radar.display_range = 2;
        }

        private void cmd5NMI_Click(object sender, EventArgs e)
        {
            radar.display_range = 5;
        }

        private void cmd10NMI_Click(object sender, EventArgs e)
        {
            radar.display_range = 10;
        }

        private void cmd20NMI_Click(object sender, EventArgs e)
        {
            radar.display_range = 20;
        }

        private void cmd50NMI_Click(object sender, EventArgs e)
        {
            radar.display_range = 50;
        }

        private void cmd100NMI_Click(object sender, EventArgs e)
        {
            radar.display_range = 100;
        }

        /// <summary>
        /// Index order matches the combo items 2, 5, 10, 20, 50 and 100. An index outside 0 to 5,
        /// such as -1 when nothing is selected, leaves the scale unchanged.
        /// </summary>
        private void cbonMi_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbonMi.SelectedIndex)
            {
                case 0:
                    radar.display_range = 2;
                    break;
                case 1:
                    radar.display_range = 5;
                    break;
                case 2:
                    radar.display_range = 10;
                    break;
                case 3:
                    radar.display_range = 20;
                    break;
                case 4:
                    radar.display_range = 50;
                    break;
                case 5:
                    radar.display_range = 100;
                    break;
            }

            // Flags every intruder so the next DisplayTargets repositions all active annotations
            // at the new scale. readytoupdate is cleared while the flags are set.
            readytoupdate = false;
            for (int i = 0; i < LIntruders.Count; i++)
            {
                LIntruders[i].UpdatedPosition = true;
            }
            readytoupdate = true;
        }

        /// <summary>
        /// Flags every intruder so the next DisplayTargets rewrites captions. Passive annotations
        /// are rewritten only when PActive is set and their point lies inside ±150.
        /// </summary>
        private void chkCaption_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < LIntruders.Count; i++)
            {
                LIntruders[i].UpdatedPosition = true;
            }
        }

        /// <summary>
        /// Marks every key press as handled so typed text never reaches the combo box, leaving list
        /// selection as the only way to change the scale.
        /// </summary>
        private void cbo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
    }
}
