/*
 * Holds one calibration record as a flat set of string auto-properties: an identifier, a date, a
 * person in charge, one version string per named unit, a comment, a result and a VeryLow_Table
 * value. Nothing here parses or checks values, so each one is kept as the exact text assigned, and
 * any property not yet set is null.
 */
namespace DorbeVan
{
    public class CalInfo
    {
        public string CalID
        {set; get;}

        /// <summary>
        /// Cal_Date is plain text, so callers must format and parse it themselves, and it is not
        /// validated or ordered here.
        /// </summary>
        public string Cal_Date
        {
            get;
            set;
        }

        public string Cal_PersonInCharge
        {
            get;
            set;
        }

        /// <summary>
        /// Every Ver_ property follows one pattern: a version string for the unit named in its
        /// suffix, stored without any check.
        /// </summary>
        public string Ver_CalApp
        {
            get;
            set;
        }

        public string Ver_Rx1
        {
            get;
            set;
        }

        public string Ver_Rx2
        {
            get;
            set;
        }

        public string Ver_Tx1
        {
            get;
            set;
        }

        public string Ver_Tx3
        {
            get;
            set;
        }

        public string Ver_Tx5
        {
            get;
            set;
        }

        public string Ver_SW
        {
            get;
            set;
        }

        public string Ver_Chamber
        {
            get;
            set;
        }

        public string Ver_Spare
        {
            get;
            set;
        }

        public string Ver_IOrx
        {
            get;
            set;
        }

        public string Ver_IOtx
        {
            get;
            set;
        }

        public string Ver_DSPrx
        {
            get;
            set;
        }

        public string Ver_DSPtx
        {
            get;
            set;
        }

        public string Comment
        {
            get;
            set;
        }

        public string Result
        {
            get;
            set;
        }

        public string VeryLow_Table
        {
            get;
            set;
        }
    }
}
