// Stand-in for the Krypton toolkit's extended renderer (AC.ExtendedRenderer), which NuGet does not serve.
// A plain TabControl with the properties JobsFinder's designers set; owner-drawn tabs get their text drawn.
using System.Drawing;
using System.Windows.Forms;

namespace AC.ExtendedRenderer.Toolkit.Drawing
{
    public static class DrawingMethods
    {
        public enum CornerType { Squared, Round }
    }
}

namespace AC.ExtendedRenderer.Navigator
{
    public class KryptonTabControl : TabControl
    {
        public enum CornSymmetry { None, All }
        public enum CornWidth { Thin, Custom }

        /// <summary>
        /// Only stored and never read here, so tabs keep the plain TabControl look; the toolkit's
        /// control draws its corners, border and buttons from them.
        /// </summary>
        public bool AllowCloseButton { get; set; }
        public bool AllowContextButton { get; set; }
        public bool AllowNavigatorButtons { get; set; }
        public bool AllowSelectedTabHigh { get; set; }
        public int BorderWidth { get; set; }
        public int CornerRoundRadiusWidth { get; set; }
        public CornSymmetry CornerSymmetry { get; set; }
        public AC.ExtendedRenderer.Toolkit.Drawing.DrawingMethods.CornerType CornerType { get; set; }
        public CornWidth CornerWidth { get; set; }
        public bool PreserveTabColor { get; set; }
        public bool UseExtendedLayout { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
