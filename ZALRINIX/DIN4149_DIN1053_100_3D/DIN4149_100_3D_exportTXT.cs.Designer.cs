namespace ZALRINIX
{
	partial class DIN4149fe_BevelWallOptionsForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN4149fe_BevelWallOptionsForm));
			this.labelControlMaxDist = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.spinEditMaxDist = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditMaxPointDist = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlMaxPointDist = new DevExpress.XtraEditors.LabelControl();
			this.checkEditBevelWall = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditNormalWall = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditWallLengthChange = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditBevelWall.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditNormalWall.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).BeginInit();
			this.SuspendLayout();
            // 
            // labelControlMaxDist
            // 
            resources.ApplyResources(this.labelControlMaxDist, "labelControlMaxDist");
			this.labelControlMaxDist.Name = "labelControlMaxDist";
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
			this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButtonOk.Name = "simpleButtonOk";
			this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // spinEditMaxDist
            // 
            resources.ApplyResources(this.spinEditMaxDist, "spinEditMaxDist");
			this.spinEditMaxDist.Name = "spinEditMaxDist";
			this.spinEditMaxDist.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditMaxDist.Properties.IsFloatValue = false;
			this.spinEditMaxDist.Properties.Mask.EditMask = resources.GetString("spinEditMaxDist.Properties.Mask.EditMask");
            // 
            // spinEditMaxPointDist
            // 
            resources.ApplyResources(this.spinEditMaxPointDist, "spinEditMaxPointDist");
			this.spinEditMaxPointDist.Name = "spinEditMaxPointDist";
			this.spinEditMaxPointDist.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditMaxPointDist.Properties.IsFloatValue = false;
			this.spinEditMaxPointDist.Properties.Mask.EditMask = resources.GetString("spinEditMaxPointDist.Properties.Mask.EditMask");
            // 
            // labelControlMaxPointDist
            // 
            resources.ApplyResources(this.labelControlMaxPointDist, "labelControlMaxPointDist");
			this.labelControlMaxPointDist.Name = "labelControlMaxPointDist";
            // 
            // checkEditBevelWall
            // 
            resources.ApplyResources(this.checkEditBevelWall, "checkEditBevelWall");
			this.checkEditBevelWall.Name = "checkEditBevelWall";
			this.checkEditBevelWall.Properties.Caption = resources.GetString("checkEditBevelWall.Properties.Caption");
            // 
            // checkEditNormalWall
            // 
            resources.ApplyResources(this.checkEditNormalWall, "checkEditNormalWall");
			this.checkEditNormalWall.Name = "checkEditNormalWall";
			this.checkEditNormalWall.Properties.Caption = resources.GetString("checkEditNormalWall.Properties.Caption");
            // 
            // checkEditWallLengthChange
            // 
            resources.ApplyResources(this.checkEditWallLengthChange, "checkEditWallLengthChange");
			this.checkEditWallLengthChange.Name = "checkEditWallLengthChange";
			this.checkEditWallLengthChange.Properties.Caption = resources.GetString("checkEditWallLengthChange.Properties.Caption");
            // 
            // DIN4149fe_BevelWallOptionsForm
            // 
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkEditWallLengthChange);
			this.Controls.Add(this.checkEditNormalWall);
			this.Controls.Add(this.checkEditBevelWall);
			this.Controls.Add(this.labelControlMaxPointDist);
			this.Controls.Add(this.spinEditMaxPointDist);
			this.Controls.Add(this.spinEditMaxDist);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOk);
			this.Controls.Add(this.labelControlMaxDist);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DIN4149fe_BevelWallOptionsForm";
			((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditBevelWall.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditNormalWall.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControlMaxDist;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SpinEdit spinEditMaxDist;
		private DevExpress.XtraEditors.SpinEdit spinEditMaxPointDist;
		private DevExpress.XtraEditors.LabelControl labelControlMaxPointDist;
		private DevExpress.XtraEditors.CheckEdit checkEditBevelWall;
		private DevExpress.XtraEditors.CheckEdit checkEditNormalWall;
		private DevExpress.XtraEditors.CheckEdit checkEditWallLengthChange;
	}
}
