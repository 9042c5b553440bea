// The categories of received squitters, as the receiver screen colours its rows by them.
namespace SoltaVel
{
    public partial class TDictionary
    {
        /// <summary>A received squitter's category; an empty category (0) is none of them.</summary>
        public enum TableRcvdSquitterCategory
        {
            Conventional = 1,
            Extended,
            Special,
            Most_Special_No_More
        }
    }
}
