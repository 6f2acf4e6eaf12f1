/*
 * Adds a fixed construction-detailing section taken entirely from resources. It starts with a
 * header and bookmark, then three text blocks with a caption and a sketch picture of 1800 by 900.
 * Three plan images follow, each preceded by a page break and zoomed into a box of 1800 by 2200.
 * The empty catch means a failing resource stops the section where it failed, with no message.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MINEA_Basics;
using reportGeneration;
using System;
using System.Drawing;

namespace ZALRINIX
{
    public partial class CustomReport_KonstruktiveDurchbildung : ReportDinA4
    {
        private CustomReport cr;

        public CustomReport_KonstruktiveDurchbildung()
        {
            InitializeComponent();
        }

        public CustomReport_KonstruktiveDurchbildung(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }

        public void FillData()
        {
            try
            {
                this.AddPageHeader(Properties.ReportCaption.KonstruktiveDurchbildung);
                SetLastBookmark();

                this.AddText(Properties.ReportContent.KonstruktiveDurchbildung_1);

                this.AddText(Properties.ReportContent.Prinzipskizze);

                XRPictureBox pic = new XRPictureBox();
                this.AddXRControl(pic);
                pic.WidthF = 18f * 100;
                pic.HeightF = 9f * 100;
                pic.Sizing = ImageSizeMode.ZoomImage;
                pic.Image = Properties.ImageResource.konstDurchbiegung_1;

                this.AddText(Properties.ReportContent.KonstruktiveDurchbildung_2);
                this.AddCaption(Properties.ReportCaption.Konstruktive_Durchbildung_Anforderung_Ortbetonstuetzen);
                this.AddText(Properties.ReportContent.KonstruktiveDurchbildung_3);

                // Each plan image starts a new page, so each of the three fills a page of its own.
                this.AddPageBreak();

                // The variable is reused, but each plan gets a new box added to the report.
                pic = new XRPictureBox();
                this.AddXRControl(pic);
                pic.WidthF = 18f * 100;
                pic.HeightF = 22f * 100;
                pic.Sizing = ImageSizeMode.ZoomImage;
                pic.Image = Properties.ImageResource.Plan_1_1;

                this.AddPageBreak();

                pic = new XRPictureBox();
                this.AddXRControl(pic);
                pic.WidthF = 18f * 100;
                pic.HeightF = 22f * 100;
                pic.Sizing = ImageSizeMode.ZoomImage;
                pic.Image = Properties.ImageResource.Plan_2_1;

                this.AddPageBreak();

                pic = new XRPictureBox();
                this.AddXRControl(pic);
                pic.WidthF = 18f * 100;
                pic.HeightF = 22f * 100;
                pic.Sizing = ImageSizeMode.ZoomImage;
                pic.Image = Properties.ImageResource.Plan_3_1;

            }
            catch (Exception)
            {
            }
        }
    }
}
