namespace ZALRINIX
{
    partial class DIN_EN_1998_NA_DE_2020_WallData_EditControl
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_2020_WallData_EditControl));
            this.spinRegularExcMiddle = new DevExpress.XtraEditors.SpinEdit();
            this.labelRegExcMid_mm = new DevExpress.XtraEditors.LabelControl();
            this.labelRegularExcMiddle = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxBracingWalls = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelBracingWalls = new DevExpress.XtraEditors.LabelControl();
            this.spinRegularExcentricity = new DevExpress.XtraEditors.SpinEdit();
            this.labelRegExc_mm = new DevExpress.XtraEditors.LabelControl();
            this.labelRegularExcentricity = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonInfoExc = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditRegularExcFoot = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlRegularExcFoot = new DevExpress.XtraEditors.LabelControl();
            this.labelRegularExcFoot = new DevExpress.XtraEditors.LabelControl();
            this.spinEditAuflagertiefe = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlAuflagertiefeUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAuflagertiefe = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonAuflagertiefeInfo = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegularExcFoot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAuflagertiefe.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinRegularExcMiddle
            // 
            resources.ApplyResources(this.spinRegularExcMiddle, "spinRegularExcMiddle");
            this.spinRegularExcMiddle.Name = "spinRegularExcMiddle";
            this.spinRegularExcMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRegularExcMiddle.Properties.IsFloatValue = false;
            this.spinRegularExcMiddle.Properties.Mask.EditMask = resources.GetString("spinRegularExcMiddle.Properties.Mask.EditMask");
            this.spinRegularExcMiddle.EditValueChanged += new System.EventHandler(this.spinRegularExcMiddle_EditValueChanged);
            // 
            // labelRegExcMid_mm
            // 
            resources.ApplyResources(this.labelRegExcMid_mm, "labelRegExcMid_mm");
            this.labelRegExcMid_mm.Name = "labelRegExcMid_mm";
            // 
            // labelRegularExcMiddle
            // 
            resources.ApplyResources(this.labelRegularExcMiddle, "labelRegularExcMiddle");
            this.labelRegularExcMiddle.Name = "labelRegularExcMiddle";
            // 
            // checkedListBoxBracingWalls
            // 
            resources.ApplyResources(this.checkedListBoxBracingWalls, "checkedListBoxBracingWalls");
            this.checkedListBoxBracingWalls.Name = "checkedListBoxBracingWalls";
            this.checkedListBoxBracingWalls.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxBracingWalls_ItemCheck);
            // 
            // labelBracingWalls
            // 
            resources.ApplyResources(this.labelBracingWalls, "labelBracingWalls");
            this.labelBracingWalls.Name = "labelBracingWalls";
            // 
            // spinRegularExcentricity
            // 
            resources.ApplyResources(this.spinRegularExcentricity, "spinRegularExcentricity");
            this.spinRegularExcentricity.Name = "spinRegularExcentricity";
            this.spinRegularExcentricity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRegularExcentricity.Properties.IsFloatValue = false;
            this.spinRegularExcentricity.Properties.Mask.EditMask = resources.GetString("spinRegularExcentricity.Properties.Mask.EditMask");
            this.spinRegularExcentricity.EditValueChanged += new System.EventHandler(this.spinRegularExcentricity_EditValueChanged);
            // 
            // labelRegExc_mm
            // 
            resources.ApplyResources(this.labelRegExc_mm, "labelRegExc_mm");
            this.labelRegExc_mm.Name = "labelRegExc_mm";
            // 
            // labelRegularExcentricity
            // 
            resources.ApplyResources(this.labelRegularExcentricity, "labelRegularExcentricity");
            this.labelRegularExcentricity.Name = "labelRegularExcentricity";
            // 
            // simpleButtonInfoExc
            // 
            resources.ApplyResources(this.simpleButtonInfoExc, "simpleButtonInfoExc");
            this.simpleButtonInfoExc.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoExc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfoExc.ImageOptions.Image")));
            this.simpleButtonInfoExc.ImageOptions.ImageKey = resources.GetString("simpleButtonInfoExc.ImageOptions.ImageKey");
            this.simpleButtonInfoExc.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonInfoExc.Name = "simpleButtonInfoExc";
            this.simpleButtonInfoExc.Click += new System.EventHandler(this.simpleButtonInfoExc_Click);
            // 
            // spinEditRegularExcFoot
            // 
            resources.ApplyResources(this.spinEditRegularExcFoot, "spinEditRegularExcFoot");
            this.spinEditRegularExcFoot.Name = "spinEditRegularExcFoot";
            this.spinEditRegularExcFoot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRegularExcFoot.Properties.IsFloatValue = false;
            this.spinEditRegularExcFoot.Properties.Mask.EditMask = resources.GetString("spinEditRegularExcFoot.Properties.Mask.EditMask");
            this.spinEditRegularExcFoot.EditValueChanged += new System.EventHandler(this.spinEditRegularExcFoot_EditValueChanged);
            // 
            // labelControlRegularExcFoot
            // 
            resources.ApplyResources(this.labelControlRegularExcFoot, "labelControlRegularExcFoot");
            this.labelControlRegularExcFoot.Name = "labelControlRegularExcFoot";
            // 
            // labelRegularExcFoot
            // 
            resources.ApplyResources(this.labelRegularExcFoot, "labelRegularExcFoot");
            this.labelRegularExcFoot.Name = "labelRegularExcFoot";
            // 
            // spinEditAuflagertiefe
            // 
            resources.ApplyResources(this.spinEditAuflagertiefe, "spinEditAuflagertiefe");
            this.spinEditAuflagertiefe.Name = "spinEditAuflagertiefe";
            this.spinEditAuflagertiefe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditAuflagertiefe.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditAuflagertiefe.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditAuflagertiefe.Properties.EditFormat.FormatString = "f1";
            this.spinEditAuflagertiefe.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditAuflagertiefe.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditAuflagertiefe.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spinEditAuflagertiefe.EditValueChanged += new System.EventHandler(this.spinEditAuflagertiefe_EditValueChanged);
            // 
            // labelControlAuflagertiefeUnit
            // 
            resources.ApplyResources(this.labelControlAuflagertiefeUnit, "labelControlAuflagertiefeUnit");
            this.labelControlAuflagertiefeUnit.Name = "labelControlAuflagertiefeUnit";
            // 
            // labelControlAuflagertiefe
            // 
            resources.ApplyResources(this.labelControlAuflagertiefe, "labelControlAuflagertiefe");
            this.labelControlAuflagertiefe.Name = "labelControlAuflagertiefe";
            // 
            // simpleButtonAuflagertiefeInfo
            // 
            resources.ApplyResources(this.simpleButtonAuflagertiefeInfo, "simpleButtonAuflagertiefeInfo");
            this.simpleButtonAuflagertiefeInfo.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonAuflagertiefeInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAuflagertiefeInfo.ImageOptions.Image")));
            this.simpleButtonAuflagertiefeInfo.ImageOptions.ImageKey = resources.GetString("simpleButtonAuflagertiefeInfo.ImageOptions.ImageKey");
            this.simpleButtonAuflagertiefeInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonAuflagertiefeInfo.Name = "simpleButtonAuflagertiefeInfo";
            this.simpleButtonAuflagertiefeInfo.Click += new System.EventHandler(this.simpleButtonAuflagertiefeInfo_Click);
            // 
            // DIN_EN_1998_NA_DE_2020_WallData_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.simpleButtonAuflagertiefeInfo);
            this.Controls.Add(this.spinEditAuflagertiefe);
            this.Controls.Add(this.labelControlAuflagertiefeUnit);
            this.Controls.Add(this.labelControlAuflagertiefe);
            this.Controls.Add(this.spinEditRegularExcFoot);
            this.Controls.Add(this.labelControlRegularExcFoot);
            this.Controls.Add(this.labelRegularExcFoot);
            this.Controls.Add(this.simpleButtonInfoExc);
            this.Controls.Add(this.spinRegularExcMiddle);
            this.Controls.Add(this.labelRegExcMid_mm);
            this.Controls.Add(this.labelRegularExcMiddle);
            this.Controls.Add(this.checkedListBoxBracingWalls);
            this.Controls.Add(this.labelBracingWalls);
            this.Controls.Add(this.spinRegularExcentricity);
            this.Controls.Add(this.labelRegExc_mm);
            this.Controls.Add(this.labelRegularExcentricity);
            this.Name = "DIN_EN_1998_NA_DE_2020_WallData_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegularExcFoot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAuflagertiefe.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxBracingWalls;
        protected DevExpress.XtraEditors.LabelControl labelBracingWalls;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonInfoExc;
        public DevExpress.XtraEditors.SpinEdit spinRegularExcMiddle;
        public DevExpress.XtraEditors.LabelControl labelRegExcMid_mm;
        public DevExpress.XtraEditors.LabelControl labelRegularExcMiddle;
        public DevExpress.XtraEditors.SpinEdit spinRegularExcentricity;
        public DevExpress.XtraEditors.LabelControl labelRegExc_mm;
        public DevExpress.XtraEditors.LabelControl labelRegularExcentricity;
        public DevExpress.XtraEditors.SpinEdit spinEditRegularExcFoot;
        public DevExpress.XtraEditors.LabelControl labelControlRegularExcFoot;
        public DevExpress.XtraEditors.LabelControl labelRegularExcFoot;
        public DevExpress.XtraEditors.SpinEdit spinEditAuflagertiefe;
        public DevExpress.XtraEditors.LabelControl labelControlAuflagertiefeUnit;
        public DevExpress.XtraEditors.LabelControl labelControlAuflagertiefe;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonAuflagertiefeInfo;
    }
}
