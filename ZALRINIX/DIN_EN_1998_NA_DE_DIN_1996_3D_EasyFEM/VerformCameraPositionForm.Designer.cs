namespace ZALRINIX
{
    partial class VerformCameraPositionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerformCameraPositionForm));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlDesc = new DevExpress.XtraEditors.LabelControl();
            this.textEditDesc = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditPicHeight = new DevExpress.XtraEditors.TextEdit();
            this.checkEditLegendRight = new DevExpress.XtraEditors.CheckEdit();
            this.textEditLegendWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLegendWidth = new DevExpress.XtraEditors.LabelControl();
            this.groupControlReportOptions = new DevExpress.XtraEditors.GroupControl();
            this.verformViewer1 = new VerformViewer_v2();
            this.labelControlPageBreak = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPageBreak = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPicHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLegendRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendWidth.Properties)).BeginInit();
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
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEditPicHeight
            // 
            resources.ApplyResources(this.textEditPicHeight, "textEditPicHeight");
            this.textEditPicHeight.Name = "textEditPicHeight";
            // 
            // checkEditLegendRight
            // 
            resources.ApplyResources(this.checkEditLegendRight, "checkEditLegendRight");
            this.checkEditLegendRight.Name = "checkEditLegendRight";
            this.checkEditLegendRight.Properties.Caption = resources.GetString("checkEditLegendRight.Properties.Caption");
            // 
            // textEditLegendWidth
            // 
            resources.ApplyResources(this.textEditLegendWidth, "textEditLegendWidth");
            this.textEditLegendWidth.Name = "textEditLegendWidth";
            // 
            // labelControlLegendWidth
            // 
            resources.ApplyResources(this.labelControlLegendWidth, "labelControlLegendWidth");
            this.labelControlLegendWidth.Name = "labelControlLegendWidth";
            // 
            // groupControlReportOptions
            // 
            this.groupControlReportOptions.Controls.Add(this.labelControlPageBreak);
            this.groupControlReportOptions.Controls.Add(this.comboBoxEditPageBreak);
            this.groupControlReportOptions.Controls.Add(this.labelControlDesc);
            this.groupControlReportOptions.Controls.Add(this.checkEditLegendRight);
            this.groupControlReportOptions.Controls.Add(this.textEditLegendWidth);
            this.groupControlReportOptions.Controls.Add(this.textEditDesc);
            this.groupControlReportOptions.Controls.Add(this.labelControlLegendWidth);
            this.groupControlReportOptions.Controls.Add(this.labelControl1);
            this.groupControlReportOptions.Controls.Add(this.textEditPicHeight);
            resources.ApplyResources(this.groupControlReportOptions, "groupControlReportOptions");
            this.groupControlReportOptions.Name = "groupControlReportOptions";
            // 
            // verformViewer1
            // 
            resources.ApplyResources(this.verformViewer1, "verformViewer1");
            this.verformViewer1.Name = "verformViewer1";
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
            this.comboBoxEditPageBreak.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // VerformCameraPositionForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.verformViewer1);
            this.Controls.Add(this.groupControlReportOptions);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "VerformCameraPositionForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VerformCameraPositionForm_FormClosed);
            this.Shown += new System.EventHandler(this.CameraPositionForm_Shown);
            this.Resize += new System.EventHandler(this.VerformCameraPositionForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPicHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLegendRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendWidth.Properties)).EndInit();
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
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditPicHeight;
        private DevExpress.XtraEditors.CheckEdit checkEditLegendRight;
        private DevExpress.XtraEditors.TextEdit textEditLegendWidth;
        private DevExpress.XtraEditors.LabelControl labelControlLegendWidth;
        private DevExpress.XtraEditors.GroupControl groupControlReportOptions;
        private VerformViewer_v2 verformViewer1;
        private DevExpress.XtraEditors.LabelControl labelControlPageBreak;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPageBreak;
    }
}
