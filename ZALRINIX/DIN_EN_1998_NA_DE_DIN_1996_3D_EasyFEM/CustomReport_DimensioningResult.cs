/*
 * Adds one slab-dimensioning plot to the report: a caption with a bookmark, then a
 * DimensioningPaintControl drawn offscreen for one floor and load case. The drawing is turned a
 * quarter turn and zoomed into a picture box of 1800 by 2200. The building comes from the
 * CustomReport passed to the second constructor.
 */
using DevExpress.XtraReports.UI;
namespace ZALRINIX
{
    public partial class CustomReport_DimensioningResult : reportGeneration.ReportDinA4
    {
        private CustomReport cr;

        public CustomReport_DimensioningResult()
        {
            InitializeComponent();
        }

        public CustomReport_DimensioningResult(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }

        public void FillSlabResult(int floor, int lc, int direction, int resList, int type, string caption)
        {
            try
            {
                this.AddText(caption);
                SetLastBookmark();
                DimensioningPaintControl dpc = new DimensioningPaintControl();
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building;
                dpc.Init(b.pm, b.gm, b.me.maxDimensioningResults, b.me.linearDimensioningResults);
                // Argument order differs from FillSlabResult's: resList comes before direction
                // here.
                dpc.InitFloor(floor, lc, resList, direction, type);
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(dpc.Width, dpc.Height);
                dpc.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                // The bitmap outlives the control because DrawToBitmap copied its pixels into it.
                dpc.Dispose();
                // Rotating 90 degrees swaps the bitmap's width and height, so a wide plot fits the
                // tall picture box.
                bmp.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                XRPictureBox pic = new XRPictureBox();
                this.AddXRControl(pic);
                pic.WidthF = 18f * 100;
                pic.HeightF = 22f * 100;
                pic.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
                pic.Image = bmp;
            }
            catch (System.Exception)
            {
            }
        }
    }
}
