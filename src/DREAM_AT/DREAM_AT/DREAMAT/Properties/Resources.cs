using System.Drawing;

namespace DREAMAT.Properties
{
    /// <summary>
    /// The images of the tabs, loaded from the PNG files embedded in DREAMAT.exe.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The close mark of a tab.
        /// </summary>
        internal static Bitmap close { get; } = Load("close.png");

        /// <summary>
        /// The close mark of a tab while the mouse is over it.
        /// </summary>
        internal static Bitmap close_highlight { get; } = Load("close_highlight.png");

        private static Bitmap Load(string name)
        {
            // An unknown name gives a null stream, and Bitmap then throws while the static
            // properties are set up.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream(name));
        }
    }
}
