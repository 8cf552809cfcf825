/*
 * Gives the bitmaps in the assembly's resources typed names. Each property looks its image up by
 * key through one ResourceManager, which is made the first time any lookup needs it.
 */
using System.Drawing;
using System.Resources;

namespace AIPanel.Properties
{
    /// <summary>
    /// The button images in Resources.resx, looked up by name.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read; later reads return the same instance.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the name of the embedded resources, or every lookup
                    // fails.
                    resourceMan = new ResourceManager("AIPanel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static Bitmap GetBitmap(string name)
        {
            // GetObject returns null for a key it lacks, so a wrong name gives a null Bitmap; a
            // non-image resource makes the cast throw.
            return (Bitmap)ResourceManager.GetObject(name);
        }

        /// <summary>
        /// Every read does a fresh lookup; the string must match the key in the resource file
        /// exactly.
        /// </summary>
        internal static Bitmap wave_solid { get { return GetBitmap("wave_solid"); } }
        internal static Bitmap wave_dot { get { return GetBitmap("wave_dot"); } }
        internal static Bitmap wave_dashdot { get { return GetBitmap("wave_dashdot"); } }
        internal static Bitmap wave_area { get { return GetBitmap("wave_area"); } }
        internal static Bitmap wave_histline { get { return GetBitmap("wave_histline"); } }
        internal static Bitmap wave_histarea { get { return GetBitmap("wave_histarea"); } }
        internal static Bitmap histogram1 { get { return GetBitmap("histogram1"); } }
        internal static Bitmap histogram2 { get { return GetBitmap("histogram2"); } }
        internal static Bitmap histogram3 { get { return GetBitmap("histogram3"); } }
        internal static Bitmap histogram4 { get { return GetBitmap("histogram4"); } }
        internal static Bitmap histogram5 { get { return GetBitmap("histogram5"); } }
    }
}
