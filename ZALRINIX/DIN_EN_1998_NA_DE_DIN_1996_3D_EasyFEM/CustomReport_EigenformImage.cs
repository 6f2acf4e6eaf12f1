/*
 * Puts one eigenmode image into the report. It writes a header with the mode number and the
 * optional caption, then a picture box filled by SetBitmap. SetBitmap builds a temporary 1024 by
 * 768 form holding a viewer, applies the stored camera and takes a screenshot. It then rotates the
 * image if asked, sizes the box and disposes the form. The settings are read from the same four
 * options that CameraPositionForm writes.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class CustomReport_EigenformImage : reportGeneration.ReportDinA4
    {
        private CustomReport cr;

        public CustomReport_EigenformImage()
        {
            InitializeComponent();
        }

        public CustomReport_EigenformImage(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }

        public void FillImage(ReportGenerationSetting rgs, int eigenform)
        {
            try
            {
                this.AddPageHeader(string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CamPosForm_ListItem_nte_Eigenform, eigenform + 1));
                SetLastBookmark();

                // Missing options fall back to no caption, no rotation, an empty camera string and
                // height 0.
                RepGenOption rgoDesc = rgs.GetOptions("cpiDesc", "String");
                RepGenOption rgoHeight = rgs.GetOptions("cpiHeight", "Int");
                RepGenOption rgoRotate = rgs.GetOptions("cpiRotate", "Bool");
                RepGenOption rgo = rgs.GetOptions("cpi", "CameraPositionInfo");

                if (rgoDesc != null && rgoDesc.value != "")
                {
                    this.AddText(rgoDesc.value);
                }
                bool rotate = false;
                string data = "";
                int height = 0;

                if (rgoRotate != null)
                {
                    rotate = rgoRotate.GetBool(rotate);
                }
                if (rgo != null)
                {
                    data = rgo.value;
                }
                if (rgoHeight != null)
                {
                    height = rgoHeight.GetInt(height);
                }
                // The box joins the report before SetBitmap sets its image and size.
                XRPictureBox pic = new XRPictureBox();
                this.AddXRControl(pic);
                pic.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
                SetBitmap(data, eigenform, rotate, pic, height);

            }
            catch (Exception)
            {
            }
        }

        private void SetBitmap(string data, int eigenform, bool rotate, XRPictureBox box, int height)
        {
            try
            {
                CameraPositionInfo cpi = null;
                // The viewer only renders inside a shown form, so the form is shown and refreshed
                // before the camera is applied.
                DevExpress.XtraEditors.XtraForm frm = new DevExpress.XtraEditors.XtraForm() { FormBorderStyle = FormBorderStyle.FixedSingle, ShowIcon = false };
                EigenformViewer_v2 ev = new EigenformViewer_v2();
                ev.Init((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building, cr.options.wallColors, null, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me);
                frm.Controls.Add(ev);
                frm.Height = 768;
                frm.Width = 1024;
                ev.Dock = DockStyle.Fill;
                frm.Show();
                frm.Refresh();
                ev.SetActive();

                // With a parsable string the stored camera and its own mode are used without a
                // Fit, so the eigenform parameter then only affects the header.
                if (data == "")
                {
                    cpi = ev.GetCPI();
                    cpi.eigenform = eigenform;
                    ev.SetCPI(cpi);
                    ev.Fit();
                }
                else
                {
                    if (CameraPositionInfo.StringToXml(data, out cpi) == true)
                    {
                        ev.SetCPI(cpi);
                    }
                    else
                    {
                        cpi = ev.GetCPI();
                        cpi.eigenform = eigenform;
                        ev.SetCPI(cpi);
                        ev.Fit();
                    }
                }
                frm.Refresh();
                // Waits 100 ms after the refresh before ev.Screenshot is called.
                Thread.Sleep(100);
                Bitmap bmp = null;

                bmp = ev.Screenshot();
                if (rotate == true)
                {
                    bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                box.WidthF = 18 * 100;
                box.HeightF = 17 * 100;
                // Height 0 keeps the default of 1700; otherwise the value is multiplied by 10, so
                // 150 gives 1500, on the same scale as the 1800 width.
                if (height != 0)
                {
                    box.HeightF = height * 10;
                }
                box.Image = bmp;

                // The viewer's inner control is disposed before the form is closed and disposed.
                ev.baseEigenformControl1.Dispose();
                frm.Close();
                frm.Dispose();
            }
            catch (Exception)
            {
            }
        }
    }
}
