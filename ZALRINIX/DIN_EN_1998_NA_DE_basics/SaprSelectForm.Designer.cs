namespace ZALRINIX
{
    partial class SaprSelectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaprSelectForm));
            this.groupControlSapr = new DevExpress.XtraEditors.GroupControl();
            this.spinEditSapr = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSapr = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSapr)).BeginInit();
            this.groupControlSapr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSapr.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlSapr
            // 
            resources.ApplyResources(this.groupControlSapr, "groupControlSapr");
            this.groupControlSapr.Controls.Add(this.spinEditSapr);
            this.groupControlSapr.Controls.Add(this.labelControlSapr);
            this.groupControlSapr.Name = "groupControlSapr";
            // 
            // spinEditSapr
            // 
            resources.ApplyResources(this.spinEditSapr, "spinEditSapr");
            this.spinEditSapr.Name = "spinEditSapr";
            this.spinEditSapr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditSapr.Properties.Buttons"))))});
            this.spinEditSapr.Properties.DisplayFormat.FormatString = "f3";
            this.spinEditSapr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditSapr.Properties.EditFormat.FormatString = "f3";
            this.spinEditSapr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditSapr.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditSapr.EditValueChanged += new System.EventHandler(this.spinEditSapr_EditValueChanged);
            // 
            // labelControlSapr
            // 
            resources.ApplyResources(this.labelControlSapr, "labelControlSapr");
            this.labelControlSapr.Name = "labelControlSapr";
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.ImageOptions.Image")));
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonAccept
            // 
            resources.ApplyResources(this.simpleButtonAccept, "simpleButtonAccept");
            this.simpleButtonAccept.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAccept.ImageOptions.Image")));
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
            // 
            // SaprSelectForm
            // 
            this.AcceptButton = this.simpleButtonAccept;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonAccept);
            this.Controls.Add(this.groupControlSapr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SaprSelectForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaprSelectForm";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSapr)).EndInit();
            this.groupControlSapr.ResumeLayout(false);
            this.groupControlSapr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSapr.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControlSapr;
        private DevExpress.XtraEditors.LabelControl labelControlSapr;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraEditors.SpinEdit spinEditSapr;
    }
}
