/*
 * Builds DevExpress report pages that turn the program's paint and viewer controls into pictures:
 * force gradient images for the walls of one floor, a rotated slab dimensioning plot, an eigenform
 * view and a deformation view with its colour scale. Each Fill method first adds a header or
 * caption. It then creates the drawing control, initialises it from the building and takes a
 * bitmap of it. That bitmap goes into an XRPictureBox added through AddXRControl, and the control
 * is disposed. The two viewer pages show a temporary 1024×768 form, apply a stored camera position
 * string or fit the view, and take the screenshot only after refreshing the form. All Fill methods
 * except FillEqResultImages read the building through cr, so they need an instance made with the
 * CustomReport constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraReports.UI;
using reportGeneration;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace ZALRINIX
{
	/// <summary>
	/// Report page of force gradient images for the walls of one floor; floor, wall and combination
	/// indices are zero-based and appear in captions as floor + 1 and wall + 1.
	/// </summary>
	public class CustomReport_EqResultImage : ReportDinA4
	{

		/// <summary>
		/// Set only by the second constructor; FillEqResultImages takes the building as an argument
		/// instead of reading it from here.
		/// </summary>
		private CustomReport cr;
		private System.ComponentModel.IContainer components;

		//----------------------------------------------------------------------
		#region【Konstruktoren】
		//----------------------------------------------------------------------

		public CustomReport_EqResultImage()
		{
			InitializeComponent();
		}

		public CustomReport_EqResultImage(CustomReport cr)
		{
			InitializeComponent();
			this.cr = cr;
		}

		#endregion

		//----------------------------------------------------------------------
		#region【Datenfuellmethoden】
		//----------------------------------------------------------------------
		public void FillEqResultImages(BuildingDINfe building, int floor, int wall, int comb)
		{
			try
			{
				// comb == -1 selects every combination in the range chosen by building.srssComb.
				// wall == -1 with a real comb selects every wall of that combination. Anything
				// else draws the single given wall and combination. In the first case the wall
				// argument is not read.
				if (comb == -1)
				{
					AddPageHeader(string.Format(ZALRINIX.Properties.Text_DIN4149_fe.CR_Caption_Ergebnisse_Stockwerk_n, floor + 1));

					// For srssComb 0 the loop covers combinations 18 to 25 (eight of them), for 1
					// it covers 26 to 29, and for 2 it covers 30 to 33. Any other value leaves
					// both bounds at 0, so only combination 0 is drawn.
					int startload = 0;
					int endload = 0;

					if (building.srssComb == 0)
					{
						startload = 18;
						endload = 25;
					}
					else if (building.srssComb == 1)
					{
						startload = 26;
						endload = 29;
					}
					else if (building.srssComb == 2)
					{
						startload = 30;
						endload = 33;
					}

					for (int k = startload; k <= endload; k++)
					{
						{
							// The wall count comes from the stored force results of combination k
							// on this floor, so each combination yields as many images as it has
							// wall force entries.
							for (int j = 0; j < building.me.buildingForces[k].floorForces[floor].wallForces.Count; j++)
							{
								// A fresh paint control per wall. Init is called with the building
								// and its me and pm parts before InitWall selects wall j, the
								// floor and combination k, with 2 as the last argument.
								ForceGradientPaintControl fgpc = new ForceGradientPaintControl();
								fgpc.Init(building, building.me, building.pm);
								fgpc.InitWall(j, floor, k, 2);



								var image2 = new XRPictureBox();
								// Clone with Format1bppIndexed makes a one-bit-per-pixel black and
								// white copy of the drawing; the other two branches keep the
								// original pixel format through new Bitmap.
								Bitmap bitmap1 = fgpc.bitmap.Clone(new Rectangle(0, 0, fgpc.bitmap.Width, fgpc.bitmap.Height), PixelFormat.Format1bppIndexed);
								AddXRControl(image2);
								image2.Image = bitmap1;
								image2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
								image2.Width = 1800;
								// Height keeps the bitmap's aspect ratio at a fixed width of 1800
								// using integer arithmetic. For example, a 1000×600 bitmap gives
								// 1800*600/1000 = 1080, and any fraction is dropped.
								image2.Height = 1800 * fgpc.bitmap.Height / fgpc.bitmap.Width;

								// Disposal comes after the copy and the height calculation,
								// because both read fgpc.bitmap.
								fgpc.Dispose();
							}
						}
					}
				}
				else if (wall == -1)
				{
					// Uses AddSectionHeader, whereas the other two branches use AddPageHeader.
					AddSectionHeader(string.Format(ZALRINIX.Properties.Text_DIN4149_fe.CR_Caption_Ergebnisse_Stockwerk_n, floor + 1));


					{
						// The same per-wall steps as above, for the single combination comb,
						// without the one-bit conversion.
						for (int j = 0; j < building.me.buildingForces[comb].floorForces[floor].wallForces.Count; j++)
						{
							ForceGradientPaintControl fgpc = new ForceGradientPaintControl();
							fgpc.Init(building, building.me, building.pm);
							fgpc.InitWall(j, floor, comb, 2);



							var image2 = new XRPictureBox();
							Bitmap bitmap1 = new Bitmap(fgpc.bitmap);
							image2.Image = bitmap1;

							AddXRControl(image2);
							image2.Image = bitmap1;
							image2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
							image2.Width = 1800;
							image2.Height = 1800 * fgpc.bitmap.Height / fgpc.bitmap.Width;

							fgpc.Dispose();
						}
					}
				}
				else
				{
					// The caption names both the floor and the wall, each shown one-based.
					AddPageHeader(string.Format(ZALRINIX.Properties.Text_DIN4149_fe.CR_Caption_Ergebnisse_Stockwerk_n_Wand_m, floor + 1, wall + 1));

					ForceGradientPaintControl fgpc = new ForceGradientPaintControl();
					fgpc.Init(building, building.me, building.pm);
					fgpc.InitWall(wall, floor, comb, 2);



					var image2 = new XRPictureBox();
					Bitmap bitmap1 = new Bitmap(fgpc.bitmap);
					image2.Image = bitmap1;

					AddXRControl(image2);
					image2.Image = bitmap1;
					image2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
					image2.Width = 1800;
					image2.Height = 1800 * fgpc.bitmap.Height / fgpc.bitmap.Width;

					fgpc.Dispose();
				}
			}
			catch (Exception ex)
			{
			}
		}


		#endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Applies the Detail band settings from this class's resources and registers the Detail
		/// and margin bands. The PDF export leaves Arial and Courier New unembedded.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_EqResultImage));
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.StylePriority.UseFont = false;
			// 
			// CustomReport_EqResultImage
			// 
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

// DIN 4149 FE (DIN4149_DIN1053_100_3D) version of DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM's CustomReport_DimensioningResult: the same page for a BuildingDINfe with this module's classes;
// its resources are those of CustomReport_DimensioningResult (the same .resx embedded under this name).
namespace ZALRINIX
{
    public partial class CustomReport_DimensioningResult_DIN4149_3D : reportGeneration.ReportDinA4
    {
        /// <summary>
        /// FillSlabResult casts cr.building to BuildingDINfe, so only instances made with the
        /// CustomReport constructor can be filled.
        /// </summary>
        private CustomReport cr;

        public CustomReport_DimensioningResult_DIN4149_3D()
        {
            InitializeComponent();
        }

        public CustomReport_DimensioningResult_DIN4149_3D(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }

        /// <summary>
        /// The caption is added first and bookmarked. floor, lc, resList, direction and type are
        /// handed to DimensioningPaintControl.InitFloor, after Init has received the building's pm,
        /// gm, mr and me parts.
        /// </summary>
        public void FillSlabResult(int floor, int lc, int direction, int resList, int type, string caption)
        {
            try
            {
                this.AddText(caption);
                SetLastBookmark();
                DimensioningPaintControl dpc = new DimensioningPaintControl();
                BuildingDINfe b = (BuildingDINfe)cr.building;
                dpc.Init(b.pm, b.gm, b.mr, b.me);
                dpc.InitFloor(floor, lc, resList, direction, type);
                // The bitmap takes the control's own Width and Height, and DrawToBitmap renders
                // the control into it. The control is disposed once its pixels are in bmp.
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(dpc.Width, dpc.Height);
                dpc.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                dpc.Dispose();
                // Rotate90FlipNone turns the image 90 degrees clockwise, swapping its width and
                // height, before it is zoomed without distortion into the 1800 by 2200 box.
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

namespace ZALRINIX
{
    partial class CustomReport_DimensioningResult_DIN4149_3D
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_DimensioningResult_DIN4149_3D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_DimensioningResult
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                this.Detail,
                this.TopMargin,
                this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

// DIN 4149 FE (DIN4149_DIN1053_100_3D) version of DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM's CustomReport_EigenformImage: the same page for a BuildingDINfe with this module's classes;
// its resources are those of CustomReport_EigenformImage (the same .resx embedded under this name).
namespace ZALRINIX
{
    public partial class CustomReport_EigenformImage_DIN4149_3D : reportGeneration.ReportDinA4
    {
        private CustomReport cr;

        public CustomReport_EigenformImage_DIN4149_3D()
        {
            InitializeComponent();
        }

        public CustomReport_EigenformImage_DIN4149_3D(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }

        /// <summary>
        /// Reads four optional settings from rgs. A missing option keeps its default: no rotation,
        /// empty camera data and height 0. A missing or empty description adds no text.
        /// </summary>
        public void FillImage(ReportGenerationSetting rgs, int eigenform)
        {
            try
            {
                this.AddPageHeader(string.Format(Properties.Text_DIN4149_fe.CamPosForm_ListItem_nte_Eigenform, eigenform + 1));
                SetLastBookmark();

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
                // The picture box is added before SetBitmap, which then fills in its image and
                // size.
                XRPictureBox pic = new XRPictureBox();
                this.AddXRControl(pic);
                pic.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
                SetBitmap(data, eigenform, rotate, pic, height);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Renders the eigenform in a temporary visible form, takes a screenshot and sizes box. The
        /// viewer's inner control and the form are disposed at the end.
        /// </summary>
        private void SetBitmap(string data, int eigenform, bool rotate, XRPictureBox box, int height)
        {
            try
            {
                CameraPositionInfo cpi = null;
                DevExpress.XtraEditors.XtraForm frm = new DevExpress.XtraEditors.XtraForm() { FormBorderStyle = FormBorderStyle.FixedSingle, ShowIcon = false };
                EigenformViewer ev = new EigenformViewer();
                ev.Init((BuildingDINfe)cr.building, cr.options.wallColors, null, ((BuildingDINfe)cr.building).gm, ((BuildingDINfe)cr.building).mr);
                frm.Controls.Add(ev);
                frm.Height = 768;
                frm.Width = 1024;
                ev.Dock = DockStyle.Fill;
                // Show and Refresh put the viewer on screen and paint it before SetActive and the
                // camera changes.
                frm.Show();
                frm.Refresh();
                ev.SetActive();

                // Without stored data, or when StringToXml fails, the viewer's current camera gets
                // the requested eigenform and the view is fitted. A parsed camera is applied as
                // stored, including its own eigenform, and is not refitted.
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
                // The second Refresh and the 100 ms pause come before Screenshot, after the camera
                // has been set.
                frm.Refresh();
                Thread.Sleep(100);
                Bitmap bmp = null;

                bmp = ev.Screenshot();
                if (rotate == true)
                {
                    bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                // The default box is 1800 by 1700. A nonzero height option is multiplied by 10, so
                // 120 gives 1200.
                box.WidthF = 18 * 100;
                box.HeightF = 17 * 100;
                if (height != 0)
                {
                    box.HeightF = height * 10;
                }
                box.Image = bmp;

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

namespace ZALRINIX
{
    partial class CustomReport_EigenformImage_DIN4149_3D
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_EigenformImage_DIN4149_3D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.KeepTogether = true;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_EigenformImage
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                this.Detail,
                this.TopMargin,
                this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

// DIN 4149 FE (DIN4149_DIN1053_100_3D) version of DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM's CustomReport_VerformImage: the same page for a BuildingDINfe with this module's classes;
// its resources are those of CustomReport_VerformImage (the same .resx embedded under this name).
namespace ZALRINIX
{
    /// <summary>
    /// DevExpress Report to generate the deformation image
    /// </summary>
    public class CustomReport_VerformImage_DIN4149_3D : ReportDinA4
    {
        private CustomReport cr;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor of CustomReport
        /// </summary>
        public CustomReport_VerformImage_DIN4149_3D()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Constructor of CustomReport
        /// </summary>
        /// <param name="cr">CustomReport</param>
        public CustomReport_VerformImage_DIN4149_3D(CustomReport cr)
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
                AddPageHeader(Properties.Text_DIN4149_fe.rgs_VerformImage_longDescr);
                SetLastBookmark();

                RepGenOption cpiDesc = rgs.GetOptions("cpiDesc", "String");
                RepGenOption cpiPicHeight = rgs.GetOptions("cpiPicHeight", "Int");
                RepGenOption cpiLegendWidth = rgs.GetOptions("cpiLegendWidth", "Int");
                RepGenOption cpiLegendRight = rgs.GetOptions("cpiLegendRight", "Bool");
                RepGenOption cpi = rgs.GetOptions("cpi", "VerformCameraPositionInfo");
                // Placeholder text that SetBitmap later replaces with the viewer's SelectionType,
                // so the result type stands above the description and the images.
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

                // The label is passed along so SetBitmap can fill it once the viewer is set up;
                // the numeric options are multiplied by 10 there.
                SetBitmap(data, legendRight, l, picHeight, legendWidth);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sets the screenshot of VerformViewer as the report picture
        /// </summary>     
        /// <param name="data">VerformCameraPositionInfo AsString</param>  
        /// <param name="legendRight">legend right of the picture</param>  
        /// <param name="ergTypeLabel">XRLabel to fill with result type string</param>  
        private void SetBitmap(string data, bool legendRight, XRControl ergTypeLabel, int picHeight, int legendWidth)
        {
            try
            {
                VerformCameraPositionInfo cpiInstance = null;
                DevExpress.XtraEditors.XtraForm f = new DevExpress.XtraEditors.XtraForm();
                f.FormBorderStyle = FormBorderStyle.FixedSingle;
                f.ShowIcon = false;
                VerformViewer vv = new VerformViewer();
                f.Controls.Add(vv);
                f.Height = 768;
                f.Width = 1024;
                vv.Dock = DockStyle.Fill;
                // The viewer receives the building, the wall colours from cr.options, null, and
                // the building's gm, mr and me parts.
                vv.Init((BuildingDINfe)cr.building, cr.options.wallColors, null, ((BuildingDINfe)cr.building).gm, ((BuildingDINfe)cr.building).mr, ((BuildingDINfe)cr.building).me);
                f.Show();
                f.Refresh();
                vv.SetActive();
                // Empty or unparsable camera data falls back to Fit. StringToXml fills cpiInstance
                // through ref when it succeeds.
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
                f.Refresh();
                // Read after the camera is set and the form refreshed, so the label names the type
                // the view shows.
                ergTypeLabel.Text = vv.SelectionType;
                Thread.Sleep(100);
                Bitmap bMain = null;
                Bitmap bLeg = null;
                // Legend below the image: the main picture is 1800 by 1660 (or picHeight*10), then
                // comes the scale text, then a full-width legend strip 225 high (or legendWidth*10
                // high). The legend screenshot is turned 90 degrees to fit the strip.
                if (!legendRight)
                {
                    XRPictureBox p = new XRPictureBox();
                    AddXRControl(p);
                    p.Sizing = ImageSizeMode.ZoomImage;
                    p.WidthF = 1800;
                    p.HeightF = 1660;
                    if (picHeight != 0)
                    {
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
                    // Legend to the right of the image: the legend gets legWidth and the picture
                    // gets the rest of 1800. For example, legendWidth 30 gives a 300 wide legend
                    // and a 1500 wide picture. Both are 1660 high unless picHeight is set, and the
                    // scale text follows them.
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

                    // The legend box is placed at the picture's top and right edge so the two sit
                    // side by side; its screenshot is not rotated here.
                    pLeg.TopF = p.TopF;
                    pLeg.LeftF = p.RightF;
                    bMain = vv.Screenshot();
                    bLeg = vv.ScaleScreenshot();
                    p.Image = bMain;
                    pLeg.Image = bLeg;
                    if (picHeight != 0)
                    {
                        p.HeightF = picHeight*10;
                        pLeg.HeightF = picHeight*10;
                    }
                    AddText(Properties.ReportContent.Scale_M_10_6);
                }
                // The viewer's inner control is disposed before the form is closed and disposed.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_VerformImage_DIN4149_3D));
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
