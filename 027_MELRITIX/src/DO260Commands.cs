using System.IO.Ports;
using TPGEUtilities;

namespace MELRITIX
{
    partial class DO260Commands
    {

        /// <summary>
        /// Empty constructor; the class is partial, so any members live in other declarations of
        /// it.
        /// </summary>
        public DO260Commands()
        {
        }
    }

}
