/*
 * Builds three DIN-A4 report sections derived from ReportDinA4 for a results volume: a legend of
 * symbols, a drawn floor plan of one storey, and tables describing one storey's walls, supports,
 * joists and slab. The plan and info classes hold a CustomReport passed to their constructors and
 * read from it the building's floors, the wall colour options, the norm object and the header
 * band. Each fill method adds a header, calls SetLastBookmark, then adds captions, controls and
 * table subreports in the order they should appear. Callers construct a section and then call its
 * fill method, passing a zero-based floor index for the two storey sections. Errors during the
 * plan or the info tables are printed into the report as text, while errors in the legend are
 * dropped.
 */
using reportGeneration;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;

namespace ZALRINIX
{
    // Hilfetext, Erläuterungen für die im Ergebnisband verwendeten Variablen
    public class CustomReport_Help : ReportDinA4
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;

        /// <summary>
        /// The constructor only sets up the bands; the legend rows are added later, when a caller
        /// invokes FillHelpTable.
        /// </summary>
        public CustomReport_Help()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the legend with a page header and then five captioned sections, each rendered as
        /// its own TableReport subreport. Every row is a HelpData pair made from a symbol text and
        /// a description text out of LegendText, and rows appear in the order of the Add calls. All
        /// five tables use the same style name and helpDefinition, so their columns line up across
        /// sections.
        /// </summary>
        public void FillHelpTable()
        {
            // An exception stops the legend at the point where it occurs. The header, captions and
            // tables added before it stay in the report, and the empty catch reports nothing.
            try
            {
                AddPageHeader(ZALRINIX.Properties.LegendText.Legende_Header);
                // SetLastBookmark follows the header here, just as it does in the other two fill
                // methods.
                SetLastBookmark();

                List<TableData> helpData = new List<TableData>();

                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Geometrie_Ag_val, ZALRINIX.Properties.LegendText.Geometrie_Ag_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Geometrie_A_val, ZALRINIX.Properties.LegendText.Geometrie_A_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Allgemein_b_val, ZALRINIX.Properties.LegendText.Allgemein_b_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Allgemein_EIe_val, ZALRINIX.Properties.LegendText.Allgemein_EIe_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_gk_val, ZALRINIX.Properties.LegendText.Lastdaten_gk_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Geometrie_h_val, ZALRINIX.Properties.LegendText.Geometrie_h_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Allgemein_Ie_val, ZALRINIX.Properties.LegendText.Allgemein_Ie_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Geometrie_l_val, ZALRINIX.Properties.LegendText.Geometrie_l_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Geometrie_lw_val, ZALRINIX.Properties.LegendText.Geometrie_lw_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_LF_val, ZALRINIX.Properties.LegendText.Lastdaten_LF_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Nachweis_Ned_val, ZALRINIX.Properties.LegendText.Nachweis_Ned_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Nachweis_Nrd_val, ZALRINIX.Properties.LegendText.Nachweis_Nrd_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Nachweis_Nwk_val, ZALRINIX.Properties.LegendText.Nachweis_Nwk_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Nachweis_Nek_val, ZALRINIX.Properties.LegendText.Nachweis_Nek_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_qk_val, ZALRINIX.Properties.LegendText.Lastdaten_qk_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Geometrie_t_val, ZALRINIX.Properties.LegendText.Geometrie_t_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Allgemein_uw_val, ZALRINIX.Properties.LegendText.Allgemein_uw_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Geometrie_XiYi_val, ZALRINIX.Properties.LegendText.Geometrie_XiYi_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Geometrie_xsys_val, ZALRINIX.Properties.LegendText.Geometrie_xsys_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Geometrie_alpha_val, ZALRINIX.Properties.LegendText.Geometrie_alpha_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_alphat_val, ZALRINIX.Properties.LegendText.Stahlbeton_alphat_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_mi_val, ZALRINIX.Properties.LegendText.Stahlbeton_mi_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_rho_val, ZALRINIX.Properties.LegendText.Stahlbeton_rho_desc));

                // The caption is added before its subreport, so it appears above the table.
                AddTableCaption(ZALRINIX.Properties.LegendText.Allgemein_Header);

                TableReport report = new TableReport();
                report.SetData(helpData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                report.CreateTable();
                AddSubreport(report);

                // A fresh list for every section keeps the rows of the previous table from
                // carrying over into the next one.
                helpData = new List<TableData>();

                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_g_val, ZALRINIX.Properties.LegendText.Lastdaten_g_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_Le_val, ZALRINIX.Properties.LegendText.Lastdaten_Le_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_ug_val, ZALRINIX.Properties.LegendText.Lastdaten_ug_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_psi0_val, ZALRINIX.Properties.LegendText.Lastdaten_psi0_desc_4149));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_psi2_val, ZALRINIX.Properties.LegendText.Lastdaten_psi2_desc_4149));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Nachweis_gamma_G_val, ZALRINIX.Properties.LegendText.Nachweis_gamma_G_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Nachweis_gamma_Q_val, ZALRINIX.Properties.LegendText.Nachweis_gamma_Q_desc));

                AddTableCaption(ZALRINIX.Properties.LegendText.Lastdaten_Header);

                report = new TableReport();
                report.SetData(helpData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                report.CreateTable();
                AddSubreport(report);

                helpData = new List<TableData>();

                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_a_val, ZALRINIX.Properties.LegendText.Erdbeben_a_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_e0_val, ZALRINIX.Properties.LegendText.Erdbeben_e0_desc_4149));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_e1_val, ZALRINIX.Properties.LegendText.Erdbeben_e1_desc_4149));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_e2_val, ZALRINIX.Properties.LegendText.Erdbeben_e2_desc_4149));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_emin_val, ZALRINIX.Properties.LegendText.Erdbeben_emin_desc_4149));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_Fb_val, ZALRINIX.Properties.LegendText.Erdbeben_Fb_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_g_val, ZALRINIX.Properties.LegendText.Erdbeben_g_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_Mw_val, ZALRINIX.Properties.LegendText.Erdbeben_Mw_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_Mst_val, ZALRINIX.Properties.LegendText.Erdbeben_Mst_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_qxqy_val, ZALRINIX.Properties.LegendText.Erdbeben_qxqy_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_Sd_val, ZALRINIX.Properties.LegendText.Erdbeben_Sd_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_S_val_4149, ZALRINIX.Properties.LegendText.Erdbeben_S_desc_4149));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_Ti_val, ZALRINIX.Properties.LegendText.Erdbeben_Ti_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_gamma_val, ZALRINIX.Properties.LegendText.Erdbeben_gamma_desc_4149));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_lambda_val, ZALRINIX.Properties.LegendText.Erdbeben_lambda_desc_4149));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_phi_val, ZALRINIX.Properties.LegendText.Erdbeben_phi_desc_4149));

                AddTableCaption(ZALRINIX.Properties.LegendText.Erdbeben_Header);

                report = new TableReport();
                report.SetData(helpData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                report.CreateTable();
                AddSubreport(report);

                helpData = new List<TableData>();

                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_a_val, ZALRINIX.Properties.LegendText.Mauerwerk_a_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_bk_val, ZALRINIX.Properties.LegendText.Mauerwerk_bk_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_c_val, ZALRINIX.Properties.LegendText.Mauerwerk_c_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_Em_val, ZALRINIX.Properties.LegendText.Mauerwerk_Em_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_e_val, ZALRINIX.Properties.LegendText.Mauerwerk_e_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_ea_val, ZALRINIX.Properties.LegendText.Mauerwerk_ea_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_emk_val, ZALRINIX.Properties.LegendText.Mauerwerk_emk_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_em_val_4149, ZALRINIX.Properties.LegendText.Mauerwerk_em_desc_4149));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_fk_val, ZALRINIX.Properties.LegendText.Mauerwerk_fk_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_fvk0_val, ZALRINIX.Properties.LegendText.Mauerwerk_fvk0_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_fvk_val, ZALRINIX.Properties.LegendText.Mauerwerk_fvk_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_fbz_val, ZALRINIX.Properties.LegendText.Mauerwerk_fbz_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_hk_val, ZALRINIX.Properties.LegendText.Mauerwerk_hk_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_SFK_val, ZALRINIX.Properties.LegendText.Mauerwerk_SFK_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_alphas_val, ZALRINIX.Properties.LegendText.Mauerwerk_alphas_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_epsr_val, ZALRINIX.Properties.LegendText.Mauerwerk_epsr_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_beta_val, ZALRINIX.Properties.LegendText.Mauerwerk_beta_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_gammam_val, ZALRINIX.Properties.LegendText.Mauerwerk_gammam_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_eta_val, ZALRINIX.Properties.LegendText.Mauerwerk_eta_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_phi1_val, ZALRINIX.Properties.LegendText.Mauerwerk_phi1_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_phim_val, ZALRINIX.Properties.LegendText.Mauerwerk_phim_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_sigmadd_val, ZALRINIX.Properties.LegendText.Mauerwerk_sigmadd_desc));

                AddTableCaption(ZALRINIX.Properties.LegendText.Mauerwerk_Header);

                report = new TableReport();
                report.SetData(helpData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                report.CreateTable();
                AddSubreport(report);

                // This last section has only three rows, because the other three Stahlbeton
                // symbols were placed in the first, general table.
                helpData = new List<TableData>();

                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_Ecm_val, ZALRINIX.Properties.LegendText.Stahlbeton_Ecm_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_Ec0m_val, ZALRINIX.Properties.LegendText.Stahlbeton_Ec0m_desc));
                helpData.Add(new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_fck_val, ZALRINIX.Properties.LegendText.Stahlbeton_fck_desc));

                AddTableCaption(ZALRINIX.Properties.LegendText.Stahlbeton_Header);

                report = new TableReport();
                report.SetData(helpData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                report.CreateTable();
                AddSubreport(report);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose and only when it is set,
        /// and in every case passes on to the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies this class's stored resources to the Detail band and registers Detail together
        /// with the TopMargin and BottomMargin bands. This runs between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Help));
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            resources.ApplyResources(this.topMarginBand1, "topMarginBand1");
            this.topMarginBand1.Name = "topMarginBand1";
            resources.ApplyResources(this.bottomMarginBand1, "bottomMarginBand1");
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }

    // Grundriss einer Etage des Bauwerks
    public class CustomReport_Floorplan : ReportDinA4
    {
        /// <summary>
        /// The shared report that supplies the building, options, norm and header band.
        /// CreateFloorPlan reads all of these, so they must be set before it is called; otherwise
        /// the resulting exception text ends up in the report.
        /// </summary>
        private CustomReport cr;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor only stores the reference; nothing is drawn until CreateFloorPlan runs.
        /// </summary>
        public CustomReport_Floorplan(CustomReport cr)
        {
            InitializeComponent();
            try
            {
                this.cr = cr;
            }
            catch (Exception)
            {
            }
        }

        // Erstellen einer Etage im Grundriss des Ergebnisbands
        public void CreateFloorPlan(int floor)
        {
            // Renders one storey into a bitmap that is shown in a picture box. The steps are: size
            // the image from the floor extents, set up a y-up transform, draw the axes, dimension
            // lines and their labels, then draw the floor and its stiffness point. A landscape
            // result is rotated at the end.
            try
            {
                // Floors are indexed from zero but numbered from one in the caption, so floor 0
                // gets the caption text followed by "1".
                AddChapterHeader(ZALRINIX.Properties.Text_MINEA_Basics.CR_Flooplan_floorPlanCaption + (floor + 1).ToString());
				
                SetLastBookmark();

                DevExpress.XtraReports.UI.XRPictureBox picbox = new DevExpress.XtraReports.UI.XRPictureBox();

                // When the header line is visible, the picture box loses the page header's height.
                // For example, a header of 200 leaves a box 1800 wide and 2400 high.
                float headerHeight = 0;
                if (this.cr.headerLine.Visible)
                {
                    headerHeight = this.cr.PageHeader.HeightF;
                }
                AddXRControl(picbox);
                picbox.WidthF = 1800;
                picbox.HeightF = 2600 - headerHeight;
                // ZoomImage scales the bitmap proportionally into the box, so the bitmap's pixel
                // size does not have to match the box.
                picbox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;

                // Extents are rounded up and padded by 95, which leaves room for the 70-unit
                // origin offset plus the axes and dimension lines. For example, maxX 812.3 gives a
                // width of 908.
                int maxWidth = (int)Math.Ceiling(this.cr.building.floors[floor].maxX) + 95;
                int maxHeight = (int)Math.Ceiling(this.cr.building.floors[floor].maxY) + 95;
                // Neither side may exceed 5000 px. The longer side is clamped to 5000, the shorter
                // side is scaled to keep the ratio, and fx and fy record the reduction applied to
                // each axis.
                int maxImageSize = 5000;

                double fx = 1;
                double fy = 1;

                if (maxWidth > maxImageSize || maxHeight > maxImageSize)
                {
                    // For example, 8095 by 3095 gives scale ≈ 2.6155. The size becomes 5000 by
                    // 1911, so fx ≈ 0.6177 and fy ≈ 0.6174; the two differ slightly because of the
                    // integer truncation.
                    if (maxWidth > maxHeight)
                    {
                        int tempX = maxWidth;
                        int tempY = maxHeight;
                        double scale = (double)maxWidth / (double)maxHeight;
                        maxWidth = maxImageSize;
                        maxHeight = (int)(maxImageSize / scale);
                        fx = (double)maxWidth / (double)tempX;
                        fy = (double)maxHeight / (double)tempY;
                    }
                    else
                    {
                        // The tall case also handles square oversized floors. For example, 6000 by
                        // 6000 gives scale 1, a size of 5000 by 5000, and fx = fy ≈ 0.833.
                        int tempX = maxWidth;
                        int tempY = maxHeight;
                        double scale = (double)maxHeight / (double)maxWidth;
                        maxHeight = maxImageSize;
                        maxWidth = (int)(maxImageSize / scale);
                        fx = (double)maxWidth / (double)tempX;
                        fy = (double)maxHeight / (double)tempY;
                    }
                }

                Bitmap bmp = new Bitmap(maxWidth, maxHeight, PixelFormat.Format8bppIndexed);
                bmp.MakeTransparent();
                Graphics graphics = Graphics.FromImage(bmp);
                // Together with the next Translate, which is prepended, a world point (x, y) maps
                // to pixel (x + 70, H − y − 70). The world origin therefore sits 70 px from the
                // left edge and 70 px above the bottom, with y growing upward.
                System.Drawing.Drawing2D.Matrix xoyMatrix = new System.Drawing.Drawing2D.Matrix(1f, 0f, 0f, -1f, 70f, -70f);
                xoyMatrix.Translate(0, -1 * bmp.Height);
                graphics.Transform = xoyMatrix;

                // The state is saved so that the extra shift used for the axes can be undone
                // afterwards.
                System.Drawing.Drawing2D.GraphicsState graphicsState = graphics.Save();

                System.Drawing.Drawing2D.Matrix coordMatrix = xoyMatrix.Clone();
                // The axes are drawn with their origin moved 15 units left of and below the plan
                // origin.
                coordMatrix.Translate(-15f, -15f);
                graphics.Transform = coordMatrix;
                Basics.drawCoords(graphics);

                graphics.Restore(graphicsState);

                // The minima start at float.MaxValue so that the first point sets them. The maxima
                // start at 0, so for an outline with only negative coordinates they stay 0.
                float maxX = 0;
                float maxY = 0;
                float minX = float.MaxValue;
                float minY = float.MaxValue;

                foreach (PointF point in this.cr.building.floors[floor].slab.edgePolygon)
                {
                    minX = Math.Min(minX, point.X);
                    minY = Math.Min(minY, point.Y);
                    maxX = Math.Max(maxX, point.X);
                    maxY = Math.Max(maxY, point.Y);
                }

                // This transform is not yet scaled, so the extents are multiplied by fx and fy by
                // hand. The horizontal dimension line lies at y = −46, below the plan, with tick
                // marks running from −56 to −36.
                graphics.DrawLine(Pens.Black, minX * (float)fx, -56, minX * (float)fx, -36);
                graphics.DrawLine(Pens.Black, minX * (float)fx, -46, maxX * (float)fx, -46);
                graphics.DrawLine(Pens.Black, maxX * (float)fx, -56, maxX * (float)fx, -36);

                // This is the vertical counterpart, at x = −46, scaled by fy.
                graphics.DrawLine(Pens.Black, -56, minY * (float)fy, -36, minY * (float)fy);
                graphics.DrawLine(Pens.Black, -46, minY * (float)fy, -46, maxY * (float)fy);
                graphics.DrawLine(Pens.Black, -56, maxY * (float)fy, -36, maxY * (float)fy);

                // Flipping y back makes the text draw upright instead of mirrored. After the flip,
                // a y of +46 lands on the same dimension line that −46 marked before.
                xoyMatrix.Scale(1, -1f);
                graphics.Transform = xoyMatrix;

                Font font = new Font("Times New Roman", 20);

                // A fixed de-DE format gives a decimal comma on any machine. For example, a span
                // of 1250 is divided by 100 and written as "12,5 m".
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("de-DE");

                string text = String.Format(ci.NumberFormat, "{0:g5} m", (maxX - minX) / 100);
                // The label is centred on the line by subtracting half of its measured size. The
                // white rectangle behind it blanks out the dimension line under the text.
                SizeF size = graphics.MeasureString(text, font);
                PointF position = new PointF(minX * (float)fy + ((maxX * (float)fx - minX * (float)fy) / 2) - size.Width / 2, +46 - size.Height / 2);
                graphics.FillRectangle(Brushes.White, position.X, position.Y, size.Width, size.Height);
                graphics.DrawString(text, font, Brushes.Black, position);

                // This save is taken before the rotated label, so the Restore below returns to the
                // flipped transform.
                graphicsState = graphics.Save();
                text = String.Format(ci.NumberFormat, "{0:g5} m", (maxY - minY) / 100);
                size = graphics.MeasureString(text, font);

                // The vertical label is placed by moving to x = −46 and rotating −90° so the text
                // runs bottom to top. A translation along the rotated axis then centres it between
                // minY and maxY.
                coordMatrix = xoyMatrix.Clone();
                coordMatrix.Translate(-46, 0);
                coordMatrix.Rotate(-90f);
                coordMatrix.Translate(minY * (float)fy + ((maxY * (float)fy - minY * (float)fy) / 2) - size.Width / 2, -1.0f * size.Height / 2);
                graphics.Transform = coordMatrix;
                graphics.FillRectangle(Brushes.White, 0, 0, size.Width, size.Height);
                graphics.DrawString(text, font, Brushes.Black, 0, 0);
                // The font is disposed only after its last DrawString call.
                font.Dispose();
                graphics.Restore(graphicsState);

                // Scaling by fx and −fy cancels the earlier flip and applies the size reduction.
                // Floor geometry can then be passed in raw coordinates: for example, x = 1000 with
                // fx ≈ 0.618 lands near pixel 688.
                xoyMatrix.Scale((float)fx, -(float)fy);
                graphics.Transform = xoyMatrix;

                // drawFloor draws the walls using the colours from options.wallColors.
                Basics.drawFloor(graphics, this.cr.options.wallColors, this.cr.building, floor);
                this.cr.norm.DrawStiffnessPoint(this.cr.building, floor, graphics, graphicsState, 1.0f, 1.0f);

                // Drawing is finished before the bitmap is handed to the picture box.
                graphics.Dispose();

                picbox.Image = bmp;
                // A bitmap wider than it is tall is turned 90° so it fills more of the
                // portrait-shaped box. RotateFlip changes the assigned image in place.
                if (bmp.Width > bmp.Height)
                {
                    picbox.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
            }
            catch (Exception ex)
            {
                // The message replaces the plan in the report, and the chapter header added
                // earlier remains.
                AddText(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies this class's resources to Detail and registers Detail together with the
        /// TopMargin and BottomMargin bands, between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Floorplan));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }

    // Informationen über die verschiedenen Bauteile einer Etage
    public class CustomReport_Floorinfo : ReportDinA4
    {
        /// <summary>
        /// The shared report whose building and wall colour options supply every row written by
        /// CreateFloorInfo.
        /// </summary>
        CustomReport cr;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor sets up the bands and stores the report; no tables are built until
        /// CreateFloorInfo is called.
        /// </summary>
        public CustomReport_Floorinfo(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }

        /// <summary>
        /// Writes one storey's data as up to four tables, in this order: walls, supports, joists,
        /// slab. When lastabtragNote is true, the wall table uses the full definition followed by a
        /// footnote; when false, it uses the reduced definition with no footnote.
        /// </summary>
        public void CreateFloorInfo(int curFloor, bool lastabtragNote = true)
        {
            try
            {
                // The caption text here is fixed German, and the number is one-based: curFloor 2
                // gives "Stockwerk 3".
                AddChapterHeader(String.Format("Grundrissdaten für Stockwerk {0}", curFloor + 1));
                SetLastBookmark();

                List<TableData> wallList = new List<TableData>();
                List<TableData> joistList = new List<TableData>();
                List<TableData> supportList = new List<TableData>();
                List<TableData> tableList = new List<TableData>();

                // Each wall, joist and support becomes one row, and every row is built with
                // options.wallColors alongside its element.
                foreach (Wall wall in this.cr.building.floors[curFloor].walls)
                {
                    wallList.Add(new WallDescData(wall, this.cr.options.wallColors));
                }

                foreach (Joist joist in this.cr.building.floors[curFloor].joists)
                {
                    joistList.Add(new JoistDescData(joist, this.cr.options.wallColors));
                }

                foreach (Support support in this.cr.building.floors[curFloor].supports)
                {
                    supportList.Add(new SupportDescData(support, this.cr.options.wallColors));
                }

                double floorArea = 0;

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Outline points are joined through PointF.ToString, for example "{X=0, Y=0};
                // {X=500, Y=0}; ".
                foreach (PointF p in this.cr.building.floors[curFloor].slab.edgePolygon)
                {
                    sb.Append(p.ToString() + "; ");
                }
                // Drops the trailing "; " after the last point. An empty outline (a storey whose
                // slab is not drawn yet) has none, and its tables are still added.
                if (sb.Length > 0)
                    sb.Remove(sb.Length - 2, 2);
                tableList.Add(new InfoTableData(ZALRINIX.Properties.Text_MINEA_Basics.CR_Floorinfo_Text_Edgepolygon, sb));

                // Net area is the outline area minus the area of each opening. For example,
                // 1,200,000 − 50,000 = 1,150,000, which is later shown as 115.00 m².
                floorArea = this.cr.building.floors[curFloor].slab.edgePolygon.Area();

                // Each opening adds its own point-list row. The slab table's rows therefore run:
                // outline, openings in their order, then area.
                foreach (Polygon opening in this.cr.building.floors[curFloor].slab.openings)
                {
                    floorArea -= opening.Area();

                    sb = new System.Text.StringBuilder();
                    foreach (PointF p in opening)
                    {
                        sb.Append(p.ToString() + "; ");
                    }
                    sb.Remove(sb.Length - 2, 2);
                    tableList.Add(new InfoTableData(ZALRINIX.Properties.Text_MINEA_Basics.CR_Floorinfo_Text_OpeningPolygon, sb));
                }

                // Dividing by 10000 gives the square-metre figure. No format provider is passed,
                // so the decimal separator follows the current culture.
                tableList.Add(new InfoTableData(ZALRINIX.Properties.Text_MINEA_Basics.CR_Floorinfo_Text_FloorArea, String.Format("{0:f2} m²", floorArea / 10000)));

                // Each element table is added only when the storey has at least one element of
                // that kind. The caption and style stay the same for both wall variants.
                if (wallList.Count > 0)
                {
                    if(lastabtragNote)
                    {
                        AddTableCaption("Wandscheiben");
                        TableReport wallReport = new TableReport();
                        wallReport.SetData(wallList, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallDescDefinition);
                        wallReport.CreateTable();
                        AddSubreport(wallReport);
                        AddFootnote("*: v = Vertikaler Lastabtrag, h = Horizontaler Lastabtrag, v+h = Vertikaler und Horizontaler Lastabtrag");
                    }
                    else
                    {
                        AddTableCaption("Wandscheiben");
                        TableReport wallReport = new TableReport();
                        wallReport.SetData(wallList, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallDescDefinition_reduced);
                        wallReport.CreateTable();
                        AddSubreport(wallReport);
                    }
                }

                if (supportList.Count > 0)
                {
                    AddTableCaption("Stützen");
                    TableReport supportReport = new TableReport();
                    supportReport.SetData(supportList, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportDescDefinition);
                    supportReport.CreateTable();
                    AddSubreport(supportReport);
                }

                if (joistList.Count > 0)
                {
                    AddTableCaption("Unterzüge");
                    TableReport joistReport = new TableReport();
                    joistReport.SetData(joistList, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.joistDescDefinition);
                    joistReport.CreateTable();
                    AddSubreport(joistReport);
                }

                // The slab table is always added, even for a storey with no walls, supports or
                // joists, because it holds at least the outline and area rows.
                AddTableCaption("Decke");
                TableReport report = new TableReport();
                report.SetData(tableList, "tableStyleGrayWhiteBorder", TableDefinition.floorDescDefinition);
                report.CreateTable();
                AddSubreport(report);
            }
            catch (Exception ex)
            {
                // As in the floor plan, any failure is printed as text below whatever was already
                // added.
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose and only when it is set,
        /// then passes on to the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the stored resources to Detail and adds the Detail and inherited margin bands
        /// between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Floorinfo));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
