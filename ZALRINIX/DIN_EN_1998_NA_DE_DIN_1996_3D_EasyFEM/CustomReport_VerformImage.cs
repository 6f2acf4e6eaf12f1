/*
 * Adds a deformation picture to a report page by rendering the building in an on-screen 3D viewer
 * and capturing it. FillImage reads the optional picture settings from the generation settings,
 * writes the header and a placeholder text control, and passes everything to SetBitmap. SetBitmap
 * builds a temporary form around a VerformViewer_v2, sets the camera, and takes screenshots of the
 * model and of its scale. It then places both images either stacked or side by side. SetBitmap
 * reads the building and options from the CustomReport passed to the constructor, so only reports
 * built that way can produce the image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using System.Threading;
using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// DevExpress Report to generate the deformation image
    /// </summary>
    public class CustomReport_VerformImage : ReportDinA4
    {
        /// <summary>
        /// Source of the building, its model data and the wall colours used by SetBitmap; it stays
        /// null when the parameterless constructor is used.
        /// </summary>
        private CustomReport cr;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor of CustomReport
        /// </summary>
        public CustomReport_VerformImage()
        {
            // Leaves cr unset, so a later FillImage call fails inside SetBitmap and adds no
            // picture.
            InitializeComponent();            
        }

        /// <summary>
        /// Constructor of CustomReport
        /// </summary>
        /// <param name="cr">CustomReport</param>
        public CustomReport_VerformImage(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }
 
        /// <summary>
        /// Fills the report with Verform image, using printscreen (=Screenshot)
        /// takes rgs with parameters
        /// '"cpiDesc"' and '"cpi"' of type VerformCameraPositionInfo(see VerformHelper)
        /// </summary>
        /// <param name="rgs">ReportGenerationSetting, contains VerformCameraPositionInfo</param>
        public void FillImage(ReportGenerationSetting rgs)
        {
            try
            {
                // Header and bookmark come first so the bookmark points at this section even if
                // the picture step fails.
                AddPageHeader(Properties.Text_DIN_EN_3D.rgs_VerformImage_longDescr);
                SetLastBookmark();

                // Each option may be absent; a null result keeps the defaults set below (no legend
                // on the right, empty camera data, zero sizes).
                RepGenOption cpiDesc = rgs.GetOptions("cpiDesc", "String");
                RepGenOption cpiPicHeight = rgs.GetOptions("cpiPicHeight", "Int");
                RepGenOption cpiLegendWidth = rgs.GetOptions("cpiLegendWidth", "Int");
                RepGenOption cpiLegendRight = rgs.GetOptions("cpiLegendRight", "Bool");
                RepGenOption cpi = rgs.GetOptions("cpi", "VerformCameraPositionInfo");
                // Placeholder text whose control is handed to SetBitmap, which replaces it with
                // the viewer's selection type once the model is loaded.
                XRControl l = AddText("ErgType");
                if (cpiDesc != null && cpiDesc.value != "") { AddText(cpiDesc.value); }


                bool legendRight = false;
                string data = "";
                int picHeight = 0;
                int legendWidth = 0;


                if (cpiLegendRight != null)
                {
                    legendRight = cpiLegendRight.GetBool(false);
                }
                if (cpi != null)
                {
                    data = cpi.value;
                }
                if (cpiPicHeight != null)
                {
                    picHeight = cpiPicHeight.GetInt(0);
                }
                if (cpiLegendWidth != null)
                {
                    legendWidth = cpiLegendWidth.GetInt(0);
                }

                // Empty data makes SetBitmap fit the whole model; zero sizes keep its default
                // picture and legend dimensions.
                SetBitmap(data, legendRight, l, picHeight, legendWidth);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sets the screenshot of VerformViewer_v2 as the report picture
        /// </summary>     
        /// <param name="data">VerformCameraPositionInfo AsString</param>  
        /// <param name="legendRight">legend right of the picture</param>  
        /// <param name="ergTypeLabel">XRLabel to fill with result type string</param>  
        private void SetBitmap(string data, bool legendRight, XRControl ergTypeLabel, int picHeight, int legendWidth)
        {
            // Any exception ends the method silently, so the report continues with at most part of
            // the picture section.
            try
            {
                VerformCameraPositionInfo cpiInstance = null;
                // The viewer is hosted in a real 1024 x 768 form and shown, because it has to be
                // drawn on screen before it can be captured.
                DevExpress.XtraEditors.XtraForm f = new DevExpress.XtraEditors.XtraForm();
                f.FormBorderStyle = FormBorderStyle.FixedSingle;
                f.ShowIcon = false;
                VerformViewer_v2 vv = new VerformViewer_v2();
                f.Controls.Add(vv);
                f.Height = 768;
                f.Width = 1024;
                vv.Dock = DockStyle.Fill;
                // The building from cr is cast to the 3D EasyFEM building type to supply its model
                // (gm) and results (me) to the viewer.
                vv.Init((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building, cr.options.wallColors, null, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me);
                f.Show();
                f.Refresh();
                vv.SetActive();
                // The camera comes from the serialized camera info; if it is empty or cannot be
                // parsed, the view is fitted to the whole model.
                if (data == "")
                {
                    vv.Fit();
                }
                else if (VerformCameraPositionInfo.StringToXml(data, ref cpiInstance))
                {
                    vv.SetCPI(cpiInstance);
                }
                else
                {
                    vv.Fit();
                }
                // Redraws with the final camera before the result type is read and the screenshots
                // are taken.
                f.Refresh();
                ergTypeLabel.Text = vv.SelectionType;
                // Short pause before capturing so the viewer can finish drawing.
                Thread.Sleep(100);
                Bitmap bMain = null;
                Bitmap bLeg = null;
                // Legend below the picture: both boxes span the full width of 1800, and the scale
                // is turned 90 degrees so that it runs horizontally.
                if (!legendRight)
                {
                    XRPictureBox p = new XRPictureBox();
                    AddXRControl(p);
                    p.Sizing = ImageSizeMode.ZoomImage;
                    p.WidthF = 1800;
                    p.HeightF = 1660;
                    if (picHeight != 0)
                    {
                        // The option is multiplied by 10; for example picHeight 120 gives a height
                        // of 1200 in place of 1660.
                        p.HeightF = picHeight*10;
                    }
                    AddText(Properties.ReportContent.Scale_M_10_6);
                    XRPictureBox pLeg = new XRPictureBox();
                    AddXRControl(pLeg);
                    pLeg.Sizing = ImageSizeMode.ZoomImage;
                    pLeg.WidthF = 1800;
                    pLeg.HeightF = 225;
                    if (legendWidth != 0)
                    {
                        // In this layout the legend-width option sets the legend's height, since
                        // the legend lies flat; legendWidth 30 gives 300 in place of 225.
                        pLeg.HeightF = legendWidth*10;
                    }
                    bMain = vv.Screenshot();
                    bLeg = vv.ScaleScreenshot();
                    bLeg.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    p.Image = bMain;
                    pLeg.Image = bLeg;
                }
                else
                {
                    // Legend to the right: the legend takes legWidth and the picture takes the
                    // rest of 1800; legendWidth 30 gives legWidth 300 and picWidth 1500.
                    int legWidth = 225;
                    if(legendWidth!=0)
                    {
                        legWidth = legendWidth*10;
                    }
                    int picWidth = 1800 - legWidth;
                    XRPictureBox p = new XRPictureBox();
                    AddXRControl(p);
                    p.Sizing = ImageSizeMode.ZoomImage;
                    p.WidthF = picWidth;
                    p.HeightF = 1660;
                    XRPictureBox pLeg = new XRPictureBox();
                    AddXRControl(pLeg);
                    pLeg.Sizing = ImageSizeMode.ZoomImage;
                    pLeg.WidthF = legWidth;
                    pLeg.HeightF = 1660;

                    // Aligns the legend with the picture's top and puts it against the picture's
                    // right edge, so the two form one row.
                    pLeg.TopF = p.TopF;
                    pLeg.LeftF = p.RightF;
                    bMain = vv.Screenshot();
                    bLeg = vv.ScaleScreenshot();
                    p.Image = bMain;
                    pLeg.Image = bLeg;
                    // A custom height is applied to both boxes so that they stay the same height.
                    if (picHeight != 0)
                    {
                        p.HeightF = picHeight*10;
                        pLeg.HeightF = picHeight*10;
                    }
                    AddText(Properties.ReportContent.Scale_M_10_6);
                }
                // The viewer's inner control is disposed before the form is closed, so the
                // temporary window and its rendering resources are released.
                vv.baseVerformControl1.Dispose();
                f.Close();
                f.Dispose();

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_VerformImage));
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
    }
}
