/*
 * Shows a fixed resource picture, zoomed to fill a borderless DevExpress splash screen that stays
 * on top of other windows.
 */
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace ZALRINIX
{
    public class SplashScreenMain : SplashScreen
    {
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.PictureEdit pictureEditSplash;

		public SplashScreenMain()
        {
            InitializeComponent();

            this.TopMost = true;
		}

		/// <summary>
		/// Commands are passed to the base splash screen unchanged.
		/// </summary>
		public override void ProcessCommand(System.Enum cmd, object arg)
		{
			base.ProcessCommand(cmd, arg);
		}


		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null) )
				components.Dispose();

			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreenMain));
			this.pictureEditSplash = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditSplash.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureEditSplash
			// 
			this.pictureEditSplash.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.pictureEditSplash.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureEditSplash.EditValue = ((object)(resources.GetObject("pictureEditSplash.EditValue")));
			this.pictureEditSplash.Location = new System.Drawing.Point(0, 0);
			this.pictureEditSplash.Name = "pictureEditSplash";
			this.pictureEditSplash.Properties.AllowFocused = false;
			this.pictureEditSplash.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pictureEditSplash.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEditSplash.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEditSplash.Properties.ShowMenu = false;
			this.pictureEditSplash.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			this.pictureEditSplash.Size = new System.Drawing.Size(568, 284);
			this.pictureEditSplash.TabIndex = 9;
			// 
			// SplashScreenMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(568, 284);
			this.Controls.Add(this.pictureEditSplash);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SplashScreenMain";
			this.Text = "Form1";
			((System.ComponentModel.ISupportInitialize)(this.pictureEditSplash.Properties)).EndInit();
			this.ResumeLayout(false);

		}
    }
}
