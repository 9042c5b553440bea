using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Security;
using System.Security.Policy;
using System.Security.Principal;

using TPGEUtilities;
using TPGEMessage;
using SoltaVel;
using TPGEReedSol;
using DorbeVan;
using SYTATIX;
using GarneVik;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        // aircraft updating functions..
        private void ThruOwnAircraftControlsCollectionPanelMenu_UpdateValues()
        {
            // The type-name check keeps only controls whose runtime type is exactly
            // EVMENIAIncrement, so subclasses returned by OfType are skipped. Only direct
            // children of panelMenu are searched.
            AlvaLor.EVMENIAIncrement[] incArray = panelMenu.Controls.OfType<AlvaLor.EVMENIAIncrement>().Where(c => c.GetType().Name == "EVMENIAIncrement").ToArray();
            foreach (var incControl in incArray)
            {
                // Matching is by substring of the label text, case-sensitive; a label containing
                // two keywords would be written twice, the later value winning.
                if (incControl.ControlName.Text.Contains("Latitude"))
                    incControl.num.Value = ownLatitude429;
                if (incControl.ControlName.Text.Contains("Longitude"))
                    incControl.num.Value = ownLongitude429;
                if (incControl.ControlName.Text.Contains("Altitude"))
                    incControl.num.Value = ownAltitude429;
                // Heading is folded into the ±180° range before assignment.
                if (incControl.ControlName.Text.Contains("Heading"))
                    incControl.num.Value = mytools.AdjustTrackTo180Interval(ownHeading429);
            }
        }
    }
}
