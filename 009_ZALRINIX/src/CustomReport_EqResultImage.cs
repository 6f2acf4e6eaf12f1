using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraReports.UI;
using reportGeneration;

namespace ZALRINIX
{
	/// <summary>
	/// Report section of force images for the walls of one floor. FillEqResultImages picks a mode:
	/// every load case of the srssComb range (comb -1), every wall for one case (wall -1), or a
	/// single wall.
	/// </summary>
	public class CustomReport_EqResultImage : ReportDinA4
	{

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
				if (comb == -1)
				{
					AddPageHeader(string.Format(ZALRINIX.Properties.Text_DIN4149_fe.CR_Caption_Ergebnisse_Stockwerk_n, floor + 1));

					int startload = 0;
					int endload = 0;

					// The three srssComb values map to fixed buildingForces index ranges: 18–25,
					// 26–29 and 30–33. Any other value leaves both bounds at 0, so only case 0 is
					// drawn.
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
							for (int j = 0; j < building.me.buildingForces[k].floorForces[floor].wallForces.Count; j++)
							{
								ForceGradientPaintControl fgpc = new ForceGradientPaintControl();
								fgpc.Init(building, building.me, building.pm);
								fgpc.InitWall(j, floor, k, 2);



								var image2 = new XRPictureBox();
								// Cloned to 1 bit per pixel, so this mode prints in black and
								// white. The other two modes copy the bitmap with new Bitmap,
								// which keeps colour.
								Bitmap bitmap1 = fgpc.bitmap.Clone(new Rectangle(0, 0, fgpc.bitmap.Width, fgpc.bitmap.Height), PixelFormat.Format1bppIndexed);
								AddXRControl(image2);
								image2.Image = bitmap1;
								image2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
								image2.Width = 1800;
								// Keeps the aspect ratio at width 1800 using integer arithmetic.
								// For example, a 600 x 400 bitmap gives 1800 * 400 / 600 = 1200.
								image2.Height = 1800 * fgpc.bitmap.Height / fgpc.bitmap.Width;

								// The picture box holds its own copy of the bitmap, so the paint
								// control can be disposed here.
								fgpc.Dispose();
							}
						}
					}
				}
				else if (wall == -1)
				{
					// This mode uses a section header instead of a page header.
					AddSectionHeader(string.Format(ZALRINIX.Properties.Text_DIN4149_fe.CR_Caption_Ergebnisse_Stockwerk_n, floor + 1));


					{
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
