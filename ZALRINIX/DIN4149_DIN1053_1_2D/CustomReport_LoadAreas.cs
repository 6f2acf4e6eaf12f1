/*
 * Draws the wall load areas of a building plan into a bitmap and shows it on a report page.
 * FillSurchargePage adds a header, a bookmark and a zooming picture box, then calls FillLoadImage.
 * FillLoadImage sizes the box and computes load areas through Basics.CalcWallLoadAreas. It then
 * fits the extents of floors[0] into the box and draws axes and load areas through GDI+
 * transforms. Both methods swallow any exception, so a failure leaves the page without an image.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    /// <summary>
    /// Dieser Report stellt die Lasteinzugsflächen grafisch dar.
    /// </summary>
    public class CustomReport_LoadAreas : reportGeneration.ReportDinA4
    {
        /// <summary>
        /// Designer container; released in Dispose only when disposing is true and it is non-null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CustomReport_LoadAreas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Diese Methode erstellt die Seite mit der grafischen Darstellung der Lasteinzugsflächen.
        /// </summary>
        public void FillSurchargePage(Building b, int elemSize)
        {
            try
            {
                AddPageHeader("Lasteinzugsflächen");
                SetLastBookmark();

                XRPictureBox picture = new XRPictureBox();
                AddXRControl(picture);
                // ZoomImage lets the fixed-size bitmap drawn in FillLoadImage scale into the box
                // while keeping its proportions.
                picture.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;

                FillLoadImage(b, elemSize, picture);
            }
            catch (Exception) {}
        }

        public void FillLoadImage(Building b, int elemSize, XRPictureBox picture)
        {
            try
            {
                // schreibt direkt ins Image-Objekt
                picture.WidthF = 1800;
                picture.HeightF = 1588;
                // The bitmap takes the box's integer size, so all drawing coordinates below are in
                // these 1800 by 1588 pixels.
                System.Drawing.Bitmap img = new System.Drawing.Bitmap(picture.Width, picture.Height);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img);

                float rotate_offset_with_e = 0.5F;
                float scale = 1;

                // offset, um das gezeichnet werden muss
                System.Drawing.PointF offset = new System.Drawing.PointF();

                int element_size = elemSize;

                // L Achse = Y Achse!!               
                // Offset ermitteln und Ränder definieren
                float border = 30;

                var Lasteinflaechenwerte = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<System.Drawing.Point>>>();
                // Load areas come from the building, a data folder under Basics.UserPath and the
                // element size. The nested point lists go unchanged to drawLoadAreas.
                Lasteinflaechenwerte = Basics.CalcWallLoadAreas(b, Basics.UserPath + @"\" + "din_na" + @"\" + "massdata", element_size);

                System.Drawing.Drawing2D.Matrix matrix = null;
                System.Drawing.Drawing2D.GraphicsState s = null;

                // Only the first floor's extents drive the fit. If neither is above zero, scale
                // stays 1 and offset stays at the origin.
                if (b.floors[0].maxX > 0 || b.floors[0].maxY > 0)
                {
                    System.Drawing.SizeF llSize = System.Drawing.SizeF.Subtract(picture.Size, new System.Drawing.SizeF(50, 50));
                    float realWidth = 0, realHeight = 0;
                    // These are fit ratios per axis against the box minus 50 units. A zero extent
                    // gives an infinite ratio, so Math.Min picks the other axis.
                    float scaley = llSize.Width / (float)b.floors[0].maxX;
                    float scaleHeight = llSize.Height / (float)b.floors[0].maxY;

                    // The 0.5 factor cancels, because it is divided out here and multiplied back
                    // before drawing. Example: maxX 10 and maxY 5 give ratios 175 and 307.6, so
                    // scale is 350 and the drawn size is 1750 by 875.
                    scale = Math.Min(scaley, scaleHeight) / rotate_offset_with_e;

                    realWidth = scale * rotate_offset_with_e * (float)b.floors[0].maxX;
                    realHeight = scale * rotate_offset_with_e * (float)b.floors[0].maxY;

                    // The plan is centred along the axis that has slack. In the example the width
                    // ratio is smaller, so the y offset is ceil(769 - 437.5) = 332.
                    if (scaley > scaleHeight)
                        offset = new System.Drawing.PointF( (float)Math.Ceiling((llSize.Width / 2 - realWidth / 2)), 0);
                    else
                        offset = new System.Drawing.PointF(0, (float)Math.Ceiling(llSize.Height / 2 - realHeight / 2));
                }

                // Flips y and, with the prepended translations below, puts the origin at the
                // bottom-left corner. That corner sits 30 units in from each edge plus the
                // centring offset, with y growing upward.
                matrix = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, 0, 0);

                matrix.Translate(0, -1 * picture.Size.Height);
                matrix.Translate(border, border);
                matrix.Translate(offset.X, offset.Y);
                g.Transform = matrix;
                s = g.Save();

                System.Drawing.Drawing2D.Matrix coord_matrix = matrix.Clone();
                // Moves the axes 15 units left and down from the plan origin; Restore then returns
                // to the unscaled transform.
                coord_matrix.Translate(-1.0F * (float)border / 2, -1.0F * (float)border / 2);
                g.Transform = coord_matrix;
                Basics.drawCoords(g);
                g.Restore(s);

                s = g.Save();
                matrix = g.Transform.Clone();
                // Scaling is applied only after the axes are drawn, so axes stay in pixel units
                // while load areas are drawn in plan units.
                matrix.Scale(scale * rotate_offset_with_e, scale * rotate_offset_with_e);

                g.Transform = matrix;
                Basics.drawLoadAreas(g, b, Lasteinflaechenwerte, element_size);

                // The image is assigned last, so an exception anywhere above leaves the picture
                // box empty.
                picture.Image = img;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Releases the designer container only when disposing, then always disposes the base
        /// report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Codedesigner generierter Code

        /// <summary>
        /// Wird zum Erstellen des Designers und seiner (benutzerdefinierten) Komponenten benötigt.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_LoadAreas));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
