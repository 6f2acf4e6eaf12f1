namespace ZALRINIX
{
    partial class CameraPositionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraPositionForm));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlDesc = new DevExpress.XtraEditors.LabelControl();
            this.textEditDesc = new DevExpress.XtraEditors.TextEdit();
            this.labelControlReportHeight = new DevExpress.XtraEditors.LabelControl();
            this.textEditHeight = new DevExpress.XtraEditors.TextEdit();
            this.checkEditRotate = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlReportOptions = new DevExpress.XtraEditors.GroupControl();
            this.labelControlPageBreak = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPageBreak = new DevExpress.XtraEditors.ComboBoxEdit();
            this.eigenformViewer1 = new EigenformViewer_v2();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlReportOptions)).BeginInit();
            this.groupControlReportOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPageBreak.Properties)).BeginInit();
            this.SuspendLayout();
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
            // labelControlDesc
            // 
            resources.ApplyResources(this.labelControlDesc, "labelControlDesc");
            this.labelControlDesc.Name = "labelControlDesc";
            // 
            // textEditDesc
            // 
            resources.ApplyResources(this.textEditDesc, "textEditDesc");
            this.textEditDesc.Name = "textEditDesc";
            // 
            // labelControlReportHeight
            // 
            resources.ApplyResources(this.labelControlReportHeight, "labelControlReportHeight");
            this.labelControlReportHeight.Name = "labelControlReportHeight";
            // 
            // textEditHeight
            // 
            resources.ApplyResources(this.textEditHeight, "textEditHeight");
            this.textEditHeight.Name = "textEditHeight";
            // 
            // checkEditRotate
            // 
            this.checkEditRotate.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.checkEditRotate, "checkEditRotate");
            this.checkEditRotate.Name = "checkEditRotate";
            this.checkEditRotate.Properties.Caption = resources.GetString("checkEditRotate.Properties.Caption");
            // 
            // groupControlReportOptions
            // 
            resources.ApplyResources(this.groupControlReportOptions, "groupControlReportOptions");
            this.groupControlReportOptions.Controls.Add(this.labelControlPageBreak);
            this.groupControlReportOptions.Controls.Add(this.comboBoxEditPageBreak);
            this.groupControlReportOptions.Controls.Add(this.labelControlDesc);
            this.groupControlReportOptions.Controls.Add(this.checkEditRotate);
            this.groupControlReportOptions.Controls.Add(this.textEditDesc);
            this.groupControlReportOptions.Controls.Add(this.textEditHeight);
            this.groupControlReportOptions.Controls.Add(this.labelControlReportHeight);
            this.groupControlReportOptions.Name = "groupControlReportOptions";
            // 
            // labelControlPageBreak
            // 
            resources.ApplyResources(this.labelControlPageBreak, "labelControlPageBreak");
            this.labelControlPageBreak.Name = "labelControlPageBreak";
            // 
            // comboBoxEditPageBreak
            // 
            resources.ApplyResources(this.comboBoxEditPageBreak, "comboBoxEditPageBreak");
            this.comboBoxEditPageBreak.Name = "comboBoxEditPageBreak";
            this.comboBoxEditPageBreak.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditPageBreak.Properties.Buttons"))))});
            this.comboBoxEditPageBreak.Properties.Items.AddRange(new object[] {
                resources.GetString("comboBoxEditPageBreak.Properties.Items"),
                resources.GetString("comboBoxEditPageBreak.Properties.Items1"),
                resources.GetString("comboBoxEditPageBreak.Properties.Items2"),
                resources.GetString("comboBoxEditPageBreak.Properties.Items3"),
                resources.GetString("comboBoxEditPageBreak.Properties.Items4")});
            this.comboBoxEditPageBreak.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // eigenformViewer1
            // 
            resources.ApplyResources(this.eigenformViewer1, "eigenformViewer1");
            this.eigenformViewer1.Name = "eigenformViewer1";
            // 
            // CameraPositionForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.eigenformViewer1);
            this.Controls.Add(this.groupControlReportOptions);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("CameraPositionForm.IconOptions.Icon")));
            this.Name = "CameraPositionForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CameraPositionForm_FormClosed);
            this.Shown += new System.EventHandler(this.CameraPositionForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlReportOptions)).EndInit();
            this.groupControlReportOptions.ResumeLayout(false);
            this.groupControlReportOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPageBreak.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlDesc;
        private DevExpress.XtraEditors.TextEdit textEditDesc;
        private DevExpress.XtraEditors.LabelControl labelControlReportHeight;
        private DevExpress.XtraEditors.TextEdit textEditHeight;
        private DevExpress.XtraEditors.CheckEdit checkEditRotate;
        private DevExpress.XtraEditors.GroupControl groupControlReportOptions;
        private EigenformViewer_v2 eigenformViewer1;
        private DevExpress.XtraEditors.LabelControl labelControlPageBreak;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPageBreak;
    }
}
