namespace ZALRINIX
{
    partial class ExportForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRefPoint;
        private DevExpress.XtraEditors.LabelControl labelControlRefPoint;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqAngle;
        private DevExpress.XtraEditors.LabelControl labelControlEqAngle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraEditors.CheckEdit checkEditSingleWallCap;
        private DevExpress.XtraEditors.CheckEdit checkEditCsmResult;
        private DevExpress.XtraEditors.CheckEdit checkEditN2Results;
        private DevExpress.XtraEditors.GroupControl groupControlResult;
        private DevExpress.XtraEditors.LabelControl labelControlPath;
        private DevExpress.XtraEditors.TextEdit textEditPath;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPath;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
            this.comboBoxEditRefPoint = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlRefPoint = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditEqAngle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlEqAngle = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditSingleWallCap = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCsmResult = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditN2Results = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlResult = new DevExpress.XtraEditors.GroupControl();
            this.labelControlPath = new DevExpress.XtraEditors.LabelControl();
            this.textEditPath = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonPath = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRefPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSingleWallCap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCsmResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditN2Results.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlResult)).BeginInit();
            this.groupControlResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEditRefPoint
            // 
            resources.ApplyResources(this.comboBoxEditRefPoint, "comboBoxEditRefPoint");
            this.comboBoxEditRefPoint.Name = "comboBoxEditRefPoint";
            this.comboBoxEditRefPoint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditRefPoint.Properties.Buttons"))))});
            this.comboBoxEditRefPoint.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControlRefPoint
            // 
            resources.ApplyResources(this.labelControlRefPoint, "labelControlRefPoint");
            this.labelControlRefPoint.Name = "labelControlRefPoint";
            // 
            // comboBoxEditEqAngle
            // 
            resources.ApplyResources(this.comboBoxEditEqAngle, "comboBoxEditEqAngle");
            this.comboBoxEditEqAngle.Name = "comboBoxEditEqAngle";
            this.comboBoxEditEqAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditEqAngle.Properties.Buttons"))))});
            this.comboBoxEditEqAngle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControlEqAngle
            // 
            resources.ApplyResources(this.labelControlEqAngle, "labelControlEqAngle");
            this.labelControlEqAngle.Name = "labelControlEqAngle";
            // 
            // simpleButtonExport
            // 
            resources.ApplyResources(this.simpleButtonExport, "simpleButtonExport");
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.simpleButtonExport.Click += new System.EventHandler(this.simpleButtonExport_Click);
            // 
            // checkEditSingleWallCap
            // 
            resources.ApplyResources(this.checkEditSingleWallCap, "checkEditSingleWallCap");
            this.checkEditSingleWallCap.Name = "checkEditSingleWallCap";
            this.checkEditSingleWallCap.Properties.Caption = resources.GetString("checkEditSingleWallCap.Properties.Caption");
            this.checkEditSingleWallCap.Properties.DisplayValueChecked = resources.GetString("checkEditSingleWallCap.Properties.DisplayValueChecked");
            this.checkEditSingleWallCap.Properties.DisplayValueGrayed = resources.GetString("checkEditSingleWallCap.Properties.DisplayValueGrayed");
            this.checkEditSingleWallCap.Properties.DisplayValueUnchecked = resources.GetString("checkEditSingleWallCap.Properties.DisplayValueUnchecked");
            this.checkEditSingleWallCap.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditSingleWallCap.Properties.GlyphVerticalAlignment")));
            // 
            // checkEditCsmResult
            // 
            resources.ApplyResources(this.checkEditCsmResult, "checkEditCsmResult");
            this.checkEditCsmResult.Name = "checkEditCsmResult";
            this.checkEditCsmResult.Properties.Caption = resources.GetString("checkEditCsmResult.Properties.Caption");
            this.checkEditCsmResult.Properties.DisplayValueChecked = resources.GetString("checkEditCsmResult.Properties.DisplayValueChecked");
            this.checkEditCsmResult.Properties.DisplayValueGrayed = resources.GetString("checkEditCsmResult.Properties.DisplayValueGrayed");
            this.checkEditCsmResult.Properties.DisplayValueUnchecked = resources.GetString("checkEditCsmResult.Properties.DisplayValueUnchecked");
            this.checkEditCsmResult.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditCsmResult.Properties.GlyphVerticalAlignment")));
            // 
            // checkEditN2Results
            // 
            resources.ApplyResources(this.checkEditN2Results, "checkEditN2Results");
            this.checkEditN2Results.Name = "checkEditN2Results";
            this.checkEditN2Results.Properties.Caption = resources.GetString("checkEditN2Results.Properties.Caption");
            this.checkEditN2Results.Properties.DisplayValueChecked = resources.GetString("checkEditN2Results.Properties.DisplayValueChecked");
            this.checkEditN2Results.Properties.DisplayValueGrayed = resources.GetString("checkEditN2Results.Properties.DisplayValueGrayed");
            this.checkEditN2Results.Properties.DisplayValueUnchecked = resources.GetString("checkEditN2Results.Properties.DisplayValueUnchecked");
            this.checkEditN2Results.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditN2Results.Properties.GlyphVerticalAlignment")));
            // 
            // groupControlResult
            // 
            resources.ApplyResources(this.groupControlResult, "groupControlResult");
            this.groupControlResult.Controls.Add(this.checkEditSingleWallCap);
            this.groupControlResult.Controls.Add(this.checkEditN2Results);
            this.groupControlResult.Controls.Add(this.checkEditCsmResult);
            this.groupControlResult.Name = "groupControlResult";
            // 
            // labelControlPath
            // 
            resources.ApplyResources(this.labelControlPath, "labelControlPath");
            this.labelControlPath.Name = "labelControlPath";
            // 
            // textEditPath
            // 
            resources.ApplyResources(this.textEditPath, "textEditPath");
            this.textEditPath.Name = "textEditPath";
            // 
            // simpleButtonPath
            // 
            resources.ApplyResources(this.simpleButtonPath, "simpleButtonPath");
            this.simpleButtonPath.Name = "simpleButtonPath";
            this.simpleButtonPath.Click += new System.EventHandler(this.simpleButtonPath_Click);
            // 
            // ExportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonPath);
            this.Controls.Add(this.textEditPath);
            this.Controls.Add(this.labelControlPath);
            this.Controls.Add(this.groupControlResult);
            this.Controls.Add(this.simpleButtonExport);
            this.Controls.Add(this.comboBoxEditRefPoint);
            this.Controls.Add(this.labelControlRefPoint);
            this.Controls.Add(this.comboBoxEditEqAngle);
            this.Controls.Add(this.labelControlEqAngle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ExportForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.Name = "ExportForm";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRefPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSingleWallCap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCsmResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditN2Results.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlResult)).EndInit();
            this.groupControlResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditPath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
