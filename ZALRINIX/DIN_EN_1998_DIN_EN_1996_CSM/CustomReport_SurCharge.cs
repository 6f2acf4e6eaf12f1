/*
 * Builds a report page of surcharge results for the first floor of a building. FillSurchargePage
 * adds a chapter header and bookmark, then a picture that FillLoadImage fills. It then adds a
 * table of wall surcharges and, only when the floor has supports, a second table of support
 * surcharges. FillLoadImage draws the floor's load area borders into an 1800 by 1588 bitmap. It
 * flips the y axis so drawing starts at the bottom-left corner, and scales and centres the floor
 * extents to fit the picture.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Drawing.Imaging;
using reportGeneration;


namespace ZALRINIX
{

    public class CustomReport_SurCharge : ReportDinA4
    {
        private System.ComponentModel.IContainer components;

        public CustomReport_SurCharge()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Everything here reads floors[0], so other floors never appear. An exception at any step
        /// ends the method silently, leaving on the page whatever was added up to then.
        /// </summary>
        public void FillSurchargePage(Building b, int elemSize)
        {
            try
            {
                AddChapterHeader(Properties.ReportCaption.Lasteinzugsflaechen);
                SetLastBookmark();
                XRPictureBox picture = new XRPictureBox();
                AddXRControl(picture);
                picture.Sizing = ImageSizeMode.ZoomImage;
                FillLoadImage(b, elemSize, picture);
                List<TableData> dataListW = new List<TableData>();
                TableReport tRepW;
                // Each wall of the first floor gives one table row, in wall order.
                foreach (Wall w in b.floors[0].walls)
                {
                    dataListW.Add(new SurchargeData(w.Name, w.Surcharge, w.IsSupporting));
                }
                AddTableCaption(Properties.ReportContent.Wandauflasten);
                tRepW = new TableReport();
                tRepW.SetData(dataListW, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.surchargeDefinition);
                tRepW.CreateTable();
                AddSubreport(tRepW);
                // The support caption and table are skipped when the floor has no supports, so
                // this method never adds an empty support table.
                if (b.floors[0].supports.Count > 0)
                {
                    AddTableCaption(Properties.ReportContent.AuflastenStuetzen);
                    dataListW = new List<TableData>();
                    foreach (Support s in b.floors[0].supports)
                    {
                        dataListW.Add(new SurchargeData(s.Name + 1, s.Surcharge, false));
                    }
                    tRepW = new TableReport();
                    tRepW.SetData(dataListW, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportSurchargeDefinition);
                    tRepW.CreateTable();
                    AddSubreport(tRepW);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Any exception ends drawing silently and leaves picture.Image unset.
        /// </summary>
        public void FillLoadImage(Building b, int elemSize, XRPictureBox picture)
        {
            try
            {
                picture.WidthF = 1800;
                picture.HeightF = 1588;
                Bitmap outputBmp = new Bitmap(picture.Width, picture.Height);
                Graphics gfx = Graphics.FromImage(outputBmp);
                Matrix m = null;
                System.Drawing.Drawing2D.GraphicsState graphicsOldState = null;
                float SCALE = 0.5f;
                float scale = 1;
                PointF offset = new PointF();
                int sizeOfDrawedArea = elemSize;
                List<List<List<Point>>> loadWallborders = null;
                loadWallborders = ((CSM_SpecificFloor)b.floors[0].CalcVals).LoadAreaBorders;
                // When both extents are zero, scale stays 1 and offset stays zero. If only one
                // extent is zero, the float division gives infinity for that axis, so Math.Min
                // takes the other axis.
                if (b.floors[0].maxX > 0 || b.floors[0].maxY > 0)
                {
                    SizeF sizeWindow = SizeF.Subtract(picture.Size, new SizeF(50, 50));
                    float scaleX = 0;   // bereichsgröße durch fenstermaße
                    scaleX = sizeWindow.Width / (float)b.floors[0].maxX;
                    float scaleY = 0;
                    scaleY = sizeWindow.Height / (float)b.floors[0].maxY;
                    // Worked example: the 1800 by 1588 picture minus 50 gives a 1750 by 1538
                    // window. With maxX 20 and maxY 10, scaleX is 87.5 and scaleY about 153.8, so
                    // scale becomes 175. The later Scale(scale * SCALE) then applies 87.5 per
                    // unit, and 20 units fill the 1750 width exactly.
                    scale = Math.Min(scaleX, scaleY) / SCALE;
                    // The axis with the smaller scale fills the window, so only the other axis
                    // gets a centring offset. In the example above the else branch runs and gives
                    // ceil(769 - 437.5) = 332.
                    if (scaleX > scaleY)
                    {
                        offset = new PointF((float)Math.Ceiling(sizeWindow.Width / 2 - scale * SCALE * (float)b.floors[0].maxX / 2), 0);
                    }
                    else
                    {
                        offset = new PointF(0, (float)Math.Ceiling(sizeWindow.Height / 2 - scale * SCALE * (float)b.floors[0].maxY / 2));
                    }
                }
                // Translate prepends to the flip, so local (x, y) maps to (x, height - y). This
                // puts the origin at the bottom-left corner, with y growing upwards.
                m = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, 0, 0); // shift to bottom left cornerPoint
                m.Translate(0, -1 * picture.Size.Height);
                // shift an extra amount to fit image path into picture
                m.Translate(30, 30);
                m.Translate(offset.X, offset.Y);
                gfx.Transform = m;
                // Saving the state here lets the axis drawing use its own transform and then
                // return to m.
                graphicsOldState = gfx.Save();
                // zeichnung des koordinatensystems
                Matrix m1 = m.Clone();
                // Draws the coordinate axes 15 units left of and below the drawing origin.
                m1.Translate(-15, -15);
                gfx.Transform = m1;
                Basics.drawCoords(gfx);
                gfx.Restore(graphicsOldState);
                // gesamt skalieren
                graphicsOldState = gfx.Save();
                m = gfx.Transform.Clone();
                // Scale is prepended, so floor coordinates are multiplied by scale * SCALE before
                // the shifts and the flip. That product equals the smaller of scaleX and scaleY.
                m.Scale(scale * SCALE, scale * SCALE);
                gfx.Transform = m;
                ZALRINIX.Basics.drawLoadAreas(gfx, b, loadWallborders, sizeOfDrawedArea);
                picture.Image = outputBmp;
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region designercode
        /// <summary>
        /// Applies layout and font settings from the class resources and registers the Detail, top
        /// margin and bottom margin bands. PDF export leaves Arial and Courier New unembedded.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALRINIX.CustomReport_SurCharge));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // Bands
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            // 
            // ExportOptions
            // 
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            // 
            // dataAccess
            // 
            resources.ApplyResources(this, "$this");
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

    }
 }
