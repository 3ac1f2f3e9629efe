/*
 * The program's image resources; each is a blank placeholder.
 */
using System.Drawing;

namespace CarParking.Properties
{
    internal static class Resources
    {
        /// <summary>Image of the column settings button.</summary>
        internal static Bitmap t05
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
