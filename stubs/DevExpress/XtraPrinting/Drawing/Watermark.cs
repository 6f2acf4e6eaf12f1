// Stand-in for the DevExpress library: DevExpress.XtraPrinting.Drawing.Watermark (text drawn diagonally across each page).
using System.Drawing;
using DevExpress.Drawing;

namespace DevExpress.XtraPrinting.Drawing
{
    public class Watermark
    {
        public string Text { get; set; } = "";
        public Color ForeColor { get; set; } = Color.Red;
        public DXFont Font { get; set; } = new DXFont("Verdana", 36);
        /// <summary>True: drawn before the page content; false: over it.</summary>
        public bool ShowBehind { get; set; } = true;
    }
}
