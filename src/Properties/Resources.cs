/*
 * Loads PNG images embedded in the assembly by their manifest name. Each property read opens the
 * stream again and returns a new Bitmap, so every caller gets a separate object.
 */
using System.Drawing;

namespace dravalio.schoolmaster.month_gongmun.Properties
{
    // Properties/*.png 를 포함 리소스에서 읽는다.
    internal static class Resources
    {
        static Bitmap get(string name)
        {
            // The manifest name is the Properties namespace, the name and ".png". A missing name
            // gives a null stream, and the Bitmap constructor then throws.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("dravalio.schoolmaster.month_gongmun.Properties." + name + ".png"));
        }

        internal static Bitmap today5 { get { return get("today5"); } }
        internal static Bitmap blue02_next { get { return get("blue02_next"); } }
        internal static Bitmap blue02_next_c { get { return get("blue02_next_c"); } }
        internal static Bitmap blue02_next_g { get { return get("blue02_next_g"); } }
        internal static Bitmap blue02_back { get { return get("blue02_back"); } }
        internal static Bitmap blue02_back_c { get { return get("blue02_back_c"); } }
        internal static Bitmap blue02_back_g { get { return get("blue02_back_g"); } }
    }
}
