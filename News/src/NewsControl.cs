/*
 * Shows one news entry as a WinForms user control: the designer code builds a layout of caption,
 * category, date, HTML-enabled text and two picture slots, and the constructor then fills them
 * from a copy of the entry. Init is the one place that writes entry data into the controls and
 * picks the picture slot. Link clicks in the news text pass a scheme check before being opened.
 * Errors in these steps are swallowed.
 */
using System;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout;

namespace News
{
	public class NewsControl : XtraUserControl
	{
		/// <summary>
		/// Set only in the constructor and read by Init; stays null if copying the entry throws.
		/// </summary>
		private NewsEntry entry;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControlCaption;
		private DevExpress.XtraEditors.LabelControl labelControlDate;
		private DevExpress.XtraEditors.LabelControl labelControlNews;
		private DevExpress.XtraLayout.LayoutControl layoutControlNews;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCaption;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNews;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDate;
		public DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.LabelControl labelControlCategory;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCategory;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.PictureEdit pictureEditNewsImageLeft;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImageLeft;
		private DevExpress.XtraEditors.PictureEdit pictureEditImageRight;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImageRight;

		/// <summary>
		/// The entry is copied, so later changes to the caller's object do not reach this control.
		/// Any failure leaves the designer's placeholder texts.
		/// </summary>
		public NewsControl(NewsEntry entry)
		{
			// Runs first so the labels and layout items exist before Init writes into them.
			InitializeComponent();
			try
			{
				this.entry = new NewsEntry(entry);

				Init();
			}
			catch (Exception)
			{ }
		}


		/// <summary>
		/// Shows the German texts only. An empty image string hides both picture slots.
		/// </summary>
		private void Init()
		{
			try
			{
				labelControlCaption.Text = entry.CaptionDE;
				labelControlNews.Text = entry.NewsTextDE;
				// ToShortDateString follows the current culture, so the date format depends on
				// machine settings.
				labelControlDate.Text = string.Format("Datum: {0}", entry.Date.ToShortDateString());
				labelControlCategory.Text = string.Format("(Kategorie {0})", entry.Category);
				if (entry.base64image == "")
				{
					layoutControlItemImageLeft.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					layoutControlItemImageRight.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				}
				else
				{
					// The left slot is made visible first and hidden again below when the right
					// side is chosen, so exactly one slot ends up visible.
					layoutControlItemImageLeft.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					var stream1 = new System.IO.MemoryStream(Convert.FromBase64String(entry.base64image));
					Image image1;
					// Copying into a new Bitmap detaches the image from the stream, which an image
					// from Image.FromStream needs kept open, so the stream can be disposed right
					// after.
					using (Image source1 = Image.FromStream(stream1))
						image1 = new Bitmap(source1);
					stream1.Dispose();
					if (entry.UseRightSideImage == false)
					{
						layoutControlItemImageRight.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
						pictureEditNewsImageLeft.Image = image1;
						// Only the height comes from the entry (default 300); the width keeps the
						// designer's minimum.
						layoutControlItemImageLeft.MinSize = new System.Drawing.Size(layoutControlItemImageLeft.MinSize.Width, entry.MinHeight);
					}
					else
					{
						layoutControlItemImageLeft.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
						pictureEditImageRight.Image = image1;
						layoutControlItemImageRight.MinSize = new System.Drawing.Size(layoutControlItemImageRight.MinSize.Width, entry.MinHeight);
					}
				}
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// Only absolute http, https and mailto links are handed to the shell; any other scheme or
		/// malformed link is ignored.
		/// </summary>
		private void labelControlNews_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
		{
			try
			{
				Uri uri;
				if (Uri.TryCreate(e.Link, UriKind.Absolute, out uri)
					&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto))
					System.Diagnostics.Process.Start(uri.AbsoluteUri);
			}
			catch (Exception)
			{ }
		}

		protected override void Dispose(bool disposing)
		{
			// The child controls are disposed by base.Dispose as children of this control.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// BeginInit and SuspendLayout hold back layout until every item's size and position is
		/// set; the matching EndInit and ResumeLayout calls at the end apply it in one pass.
		/// </summary>
		private void InitializeComponent()
		{
			labelControlCaption = new DevExpress.XtraEditors.LabelControl();
			layoutControlNews = new LayoutControl();
			pictureEditNewsImageLeft = new DevExpress.XtraEditors.PictureEdit();
			labelControlCategory = new DevExpress.XtraEditors.LabelControl();
			labelControlDate = new DevExpress.XtraEditors.LabelControl();
			labelControlNews = new DevExpress.XtraEditors.LabelControl();
			Root = new LayoutControlGroup();
			layoutControlItemNews = new LayoutControlItem();
			layoutControlItemDate = new LayoutControlItem();
			layoutControlItemImageLeft = new LayoutControlItem();
			layoutControlItemCaption = new LayoutControlItem();
			layoutControlItemCategory = new LayoutControlItem();
			emptySpaceItem1 = new EmptySpaceItem();
			pictureEditImageRight = new DevExpress.XtraEditors.PictureEdit();
			layoutControlItemImageRight = new LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)layoutControlNews).BeginInit();
			layoutControlNews.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureEditNewsImageLeft.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemNews).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemDate).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemImageLeft).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemCaption).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemCategory).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureEditImageRight.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemImageRight).BeginInit();
			SuspendLayout();
			// 
			// labelControlCaption
			// 
			labelControlCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
			labelControlCaption.Appearance.ForeColor = System.Drawing.Color.Blue;
			labelControlCaption.Appearance.Options.UseFont = true;
			labelControlCaption.Appearance.Options.UseForeColor = true;
			labelControlCaption.Location = new System.Drawing.Point(12, 12);
			labelControlCaption.Name = "labelControlCaption";
			labelControlCaption.Size = new System.Drawing.Size(63, 23);
			labelControlCaption.StyleController = layoutControlNews;
			labelControlCaption.TabIndex = 0;
			labelControlCaption.Text = "Caption";
			// 
			// layoutControlNews
			// 
			layoutControlNews.Controls.Add(pictureEditImageRight);
			layoutControlNews.Controls.Add(pictureEditNewsImageLeft);
			layoutControlNews.Controls.Add(labelControlCategory);
			layoutControlNews.Controls.Add(labelControlDate);
			layoutControlNews.Controls.Add(labelControlNews);
			layoutControlNews.Controls.Add(labelControlCaption);
			layoutControlNews.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControlNews.Location = new System.Drawing.Point(0, 0);
			layoutControlNews.Name = "layoutControlNews";
			layoutControlNews.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(197, 0, 650, 400);
			layoutControlNews.Root = Root;
			layoutControlNews.Size = new System.Drawing.Size(408, 98);
			layoutControlNews.TabIndex = 3;
			layoutControlNews.Text = "layoutControl1";
			// 
			// pictureEditNewsImageLeft
			// 
			pictureEditNewsImageLeft.Location = new System.Drawing.Point(12, 39);
			pictureEditNewsImageLeft.Name = "pictureEditNewsImageLeft";
			pictureEditNewsImageLeft.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			pictureEditNewsImageLeft.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			pictureEditNewsImageLeft.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			pictureEditNewsImageLeft.Size = new System.Drawing.Size(96, 20);
			pictureEditNewsImageLeft.StyleController = layoutControlNews;
			pictureEditNewsImageLeft.TabIndex = 8;
			// 
			// labelControlCategory
			// 
			labelControlCategory.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			labelControlCategory.Appearance.Options.UseFont = true;
			labelControlCategory.Location = new System.Drawing.Point(79, 17);
			labelControlCategory.Name = "labelControlCategory";
			labelControlCategory.Size = new System.Drawing.Size(47, 13);
			labelControlCategory.StyleController = layoutControlNews;
			labelControlCategory.TabIndex = 7;
			labelControlCategory.Text = "Kategorie";
			// 
			// labelControlDate
			// 
			labelControlDate.Location = new System.Drawing.Point(12, 73);
			labelControlDate.Name = "labelControlDate";
			labelControlDate.Size = new System.Drawing.Size(31, 13);
			labelControlDate.StyleController = layoutControlNews;
			labelControlDate.TabIndex = 1;
			labelControlDate.Text = "Datum";
			// 
			// labelControlNews
			// 
			labelControlNews.AllowHtmlString = true;
			labelControlNews.Appearance.Options.UseTextOptions = true;
			labelControlNews.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControlNews.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			labelControlNews.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlNews.Location = new System.Drawing.Point(112, 39);
			labelControlNews.Name = "labelControlNews";
			labelControlNews.Size = new System.Drawing.Size(139, 13);
			labelControlNews.StyleController = layoutControlNews;
			labelControlNews.TabIndex = 2;
			labelControlNews.Text = "News";
			labelControlNews.HyperlinkClick += labelControlNews_HyperlinkClick;
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemNews, layoutControlItemDate, layoutControlItemImageLeft, layoutControlItemCaption, layoutControlItemCategory, emptySpaceItem1, layoutControlItemImageRight });
			Root.Name = "Root";
			Root.Size = new System.Drawing.Size(408, 98);
			Root.TextVisible = false;
			// 
			// layoutControlItemNews
			// 
			layoutControlItemNews.Control = labelControlNews;
			layoutControlItemNews.Location = new System.Drawing.Point(100, 27);
			layoutControlItemNews.Name = "layoutControlItemNews";
			layoutControlItemNews.Size = new System.Drawing.Size(143, 24);
			layoutControlItemNews.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemNews.TextVisible = false;
			// 
			// layoutControlItemDate
			// 
			layoutControlItemDate.Control = labelControlDate;
			layoutControlItemDate.Location = new System.Drawing.Point(0, 61);
			layoutControlItemDate.Name = "layoutControlItemDate";
			layoutControlItemDate.Size = new System.Drawing.Size(388, 17);
			layoutControlItemDate.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemDate.TextVisible = false;
			// 
			// layoutControlItemImageLeft
			// 
			layoutControlItemImageLeft.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Near;
			layoutControlItemImageLeft.Control = pictureEditNewsImageLeft;
			layoutControlItemImageLeft.Location = new System.Drawing.Point(0, 27);
			layoutControlItemImageLeft.MaxSize = new System.Drawing.Size(100, 0);
			layoutControlItemImageLeft.MinSize = new System.Drawing.Size(24, 24);
			layoutControlItemImageLeft.Name = "layoutControlItemImageLeft";
			layoutControlItemImageLeft.Size = new System.Drawing.Size(100, 24);
			layoutControlItemImageLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemImageLeft.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemImageLeft.TextVisible = false;
			// 
			// layoutControlItemCaption
			// 
			layoutControlItemCaption.Control = labelControlCaption;
			layoutControlItemCaption.Location = new System.Drawing.Point(0, 0);
			layoutControlItemCaption.Name = "layoutControlItemCaption";
			layoutControlItemCaption.Size = new System.Drawing.Size(67, 27);
			layoutControlItemCaption.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemCaption.TextVisible = false;
			// 
			// layoutControlItemCategory
			// 
			layoutControlItemCategory.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
			layoutControlItemCategory.Control = labelControlCategory;
			layoutControlItemCategory.Location = new System.Drawing.Point(67, 0);
			layoutControlItemCategory.Name = "layoutControlItemCategory";
			layoutControlItemCategory.Size = new System.Drawing.Size(321, 27);
			layoutControlItemCategory.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemCategory.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			emptySpaceItem1.AllowHotTrack = false;
			emptySpaceItem1.Location = new System.Drawing.Point(0, 51);
			emptySpaceItem1.Name = "emptySpaceItem1";
			emptySpaceItem1.Size = new System.Drawing.Size(388, 10);
			emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// pictureEditImageRight
			// 
			pictureEditImageRight.Location = new System.Drawing.Point(255, 39);
			pictureEditImageRight.Name = "pictureEditImageRight";
			pictureEditImageRight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			pictureEditImageRight.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			pictureEditImageRight.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			pictureEditImageRight.Size = new System.Drawing.Size(141, 20);
			pictureEditImageRight.StyleController = layoutControlNews;
			pictureEditImageRight.TabIndex = 9;
			// 
			// layoutControlItemImageRight
			// 
			layoutControlItemImageRight.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
			layoutControlItemImageRight.Control = pictureEditImageRight;
			layoutControlItemImageRight.Location = new System.Drawing.Point(243, 27);
			layoutControlItemImageRight.MinSize = new System.Drawing.Size(24, 24);
			layoutControlItemImageRight.Name = "layoutControlItemImageRight";
			layoutControlItemImageRight.Size = new System.Drawing.Size(145, 24);
			layoutControlItemImageRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemImageRight.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItemImageRight.TextVisible = false;
			// 
			// NewsControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			Controls.Add(layoutControlNews);
			Name = "NewsControl";
			Size = new System.Drawing.Size(408, 98);
			((System.ComponentModel.ISupportInitialize)layoutControlNews).EndInit();
			layoutControlNews.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pictureEditNewsImageLeft.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)Root).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemNews).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemDate).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemImageLeft).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemCaption).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemCategory).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureEditImageRight.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemImageRight).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
