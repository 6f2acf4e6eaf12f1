/*
 * Draws force gradient images of walls into a DIN A4 report for one floor and one load
 * combination. FillEqResultImages adds either a section for a single wall or, when wall is -1, one
 * section for the whole floor with a numbered image for each wall that has forces in that
 * combination. For each wall, a ForceGradientPaintControl is set up from the building and its me
 * and pm members and told which wall, floor and combination to draw. Its bitmap is then copied
 * into an XRPictureBox that is zoomed to a fixed width.
 */
namespace ZALRINIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using reportGeneration;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports;
    using InputOutputData;
   
    public class CustomReport_EqResultImage_DIN_EN_3D : ReportDinA4
    {
        private System.ComponentModel.IContainer components;

        // --------------------------------------------------------------------
        public CustomReport_EqResultImage_DIN_EN_3D()
        {
            InitializeComponent();
        }

        public void FillEqResultImages(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int wall, int comb)
        {
            // Any exception, such as a floor, wall or combination index that does not exist, ends
            // filling silently; sections and images added before it stay in the report.
            try
            {
                // A wall of -1 selects every wall of the floor; the count comes from the force
                // results of combination comb, not from the building's wall list.
                if (wall == -1)
                {
                    this.AddSectionHeader(string.Format(Properties.Text_DIN_EN_3D.CR_Caption_Ergebnisse_Stockwerk_n, floor + 1));
                    this.SetLastBookmark();

                    for (var w = 0; w < building.me.buildingForces[comb].floorForces[floor].wallForces.Count; w++)
                    {
                        // Captions number walls from 1, while the index passed to InitWall stays
                        // 0-based.
                        this.AddText(string.Format(Properties.Text_Common.FormatString_Wall_with_number, w + 1));

                        var forceGradientPaintControl = new ForceGradientPaintControl();
                        forceGradientPaintControl.Init(building, building.me, building.pm);
                        forceGradientPaintControl.InitWall(w, floor, comb, 2);
                        
                        XRPictureBox picture = new XRPictureBox();

                        // The bitmap is copied so the picture holds its own image once the paint
                        // control is disposed at the end of the iteration.
                        Bitmap forceGradient = new Bitmap(forceGradientPaintControl.bitmap);
                        picture.Image = forceGradient;
                        AddXRControl(picture);

                        picture.Image = forceGradient;
                        picture.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
                        picture.Width = 1800;
                        // The height keeps the bitmap's aspect ratio at the fixed width;
                        // multiplying before the integer division keeps precision, e.g. a 600 x
                        // 400 bitmap gives 1800 * 400 / 600 = 1200.
                        picture.Height = 1800 * forceGradientPaintControl.bitmap.Height / forceGradientPaintControl.bitmap.Width;
                        forceGradientPaintControl.Dispose();
                    }
                }
                else
                {
                    // Floor and wall appear 1-based in the header, while the indexes handed to
                    // InitWall stay 0-based.
                    this.AddSectionHeader(string.Format(Properties.Text_DIN_EN_3D.CR_Caption_Ergebnisse_Stockwerk_n_Wand_m, floor + 1, wall + 1));
                    this.SetLastBookmark();
                    var forceGradientPaintControl = new ForceGradientPaintControl();
                    forceGradientPaintControl.Init(building, building.me, building.pm);
                    forceGradientPaintControl.InitWall(wall, floor, comb, 2);

                    XRPictureBox picture = new XRPictureBox();

                    Bitmap forceGradient = new Bitmap(forceGradientPaintControl.bitmap);
                    picture.Image = forceGradient;
                    AddXRControl(picture);

                    picture.Image = forceGradient;
                    picture.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
                    picture.Width = 1800;
                    picture.Height = 1800 * forceGradientPaintControl.bitmap.Height / forceGradientPaintControl.bitmap.Width;
                    forceGradientPaintControl.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal and only when set; base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_EqResultImage_DIN_EN_3D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Image
            // 
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
