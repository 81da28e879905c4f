namespace Valrovio.Biometric.Properties
{
    /// <summary>
    /// The Biometric library's images. They are blank placeholders of the pictures the wizard shows.
    /// </summary>
    internal class Resources
    {
        private static System.Drawing.Bitmap Blank()
        {
            return new System.Drawing.Bitmap(48, 48);
        }

        internal static System.Drawing.Bitmap check { get { return Blank(); } }

        internal static System.Drawing.Bitmap download { get { return Blank(); } }

        internal static System.Drawing.Bitmap fingerprint_transparent_gold { get { return Blank(); } }

        internal static System.Drawing.Bitmap fingerprint_transparent_green { get { return Blank(); } }

        internal static System.Drawing.Bitmap shoppingcart_full { get { return Blank(); } }
    }
}
