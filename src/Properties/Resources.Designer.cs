using System.Drawing;
using System.Resources;

namespace brileDex.client.DataRecovery.Properties
{
    /// <summary>
    /// The images of Resources.resx (blank placeholders).
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager = new ResourceManager("brileDex.client.DataRecovery.Properties.Resources", typeof(Resources).Assembly);

        private static Bitmap GetImage(string name)
        {
            return (Bitmap)resourceManager.GetObject(name);
        }

        internal static Bitmap UnRecovery { get { return GetImage("UnRecovery"); } }
        internal static Bitmap CanRecovery { get { return GetImage("CanRecovery"); } }
        internal static Bitmap MaybeRecovery { get { return GetImage("MaybeRecovery"); } }
        internal static Bitmap preview_1 { get { return GetImage("preview_1"); } }
        internal static Bitmap preview_2 { get { return GetImage("preview_2"); } }
        internal static Bitmap preview_3 { get { return GetImage("preview_3"); } }
        internal static Bitmap preview_4 { get { return GetImage("preview_4"); } }
        internal static Bitmap details_1 { get { return GetImage("details_1"); } }
        internal static Bitmap details_2 { get { return GetImage("details_2"); } }
        internal static Bitmap details_3 { get { return GetImage("details_3"); } }
        internal static Bitmap details_4 { get { return GetImage("details_4"); } }
        internal static Bitmap one_a { get { return GetImage("one_a"); } }
        internal static Bitmap one_b { get { return GetImage("one_b"); } }
        internal static Bitmap one_c { get { return GetImage("one_c"); } }
        internal static Bitmap one_d { get { return GetImage("one_d"); } }
        internal static Bitmap two_c { get { return GetImage("two_c"); } }
        internal static Bitmap Downsoft { get { return GetImage("Downsoft"); } }
        internal static Bitmap Upsoft { get { return GetImage("Upsoft"); } }
        internal static Bitmap find_moren { get { return GetImage("find_moren"); } }
        internal static Bitmap touming { get { return GetImage("touming"); } }
    }
}
