// The touch list picker and keyboard the form shows over its pages, each in the host CreateListTouchControl / CreateKBTouchControl build.
using System.Windows.Forms.Integration;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        private ElementHost elemHostLBox;
        private ElementHost elemHostKB;
        private TPGEListBoxTouch tpgeListEntry;
        private TPGEKeyboard tpgeKB;
    }
}
