namespace ZALRINIX
{
    partial class DIN4149_comp_base_WallData_EditControl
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN4149_comp_base_WallData_EditControl));
            spinRegularExcMiddle = new DevExpress.XtraEditors.SpinEdit();
            labelRegExcMid_mm = new DevExpress.XtraEditors.LabelControl();
            labelRegularExcMiddle = new DevExpress.XtraEditors.LabelControl();
            checkedListBoxBracingWalls = new DevExpress.XtraEditors.CheckedListBoxControl();
            labelBracingWalls = new DevExpress.XtraEditors.LabelControl();
            spinRegularExcentricity = new DevExpress.XtraEditors.SpinEdit();
            labelRegExc_mm = new DevExpress.XtraEditors.LabelControl();
            labelRegularExcentricity = new DevExpress.XtraEditors.LabelControl();
            simpleButtonInfoExc = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)spinRegularExcMiddle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkedListBoxBracingWalls).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinRegularExcentricity.Properties).BeginInit();
            SuspendLayout();
            // 
            // spinRegularExcMiddle
            // 
            resources.ApplyResources(spinRegularExcMiddle, "spinRegularExcMiddle");
            spinRegularExcMiddle.Name = "spinRegularExcMiddle";
            spinRegularExcMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinRegularExcMiddle.Properties.IsFloatValue = false;
            spinRegularExcMiddle.Properties.Mask.EditMask = resources.GetString("spinRegularExcMiddle.Properties.Mask.EditMask");
            spinRegularExcMiddle.EditValueChanged += spinRegularExcMiddle_EditValueChanged;
            // 
            // labelRegExcMid_mm
            // 
            resources.ApplyResources(labelRegExcMid_mm, "labelRegExcMid_mm");
            labelRegExcMid_mm.Name = "labelRegExcMid_mm";
            // 
            // labelRegularExcMiddle
            // 
            resources.ApplyResources(labelRegularExcMiddle, "labelRegularExcMiddle");
            labelRegularExcMiddle.Name = "labelRegularExcMiddle";
            // 
            // checkedListBoxBracingWalls
            // 
            resources.ApplyResources(checkedListBoxBracingWalls, "checkedListBoxBracingWalls");
            checkedListBoxBracingWalls.Name = "checkedListBoxBracingWalls";
            checkedListBoxBracingWalls.ItemCheck += checkedListBoxBracingWalls_ItemCheck;
            // 
            // labelBracingWalls
            // 
            resources.ApplyResources(labelBracingWalls, "labelBracingWalls");
            labelBracingWalls.Name = "labelBracingWalls";
            // 
            // spinRegularExcentricity
            // 
            resources.ApplyResources(spinRegularExcentricity, "spinRegularExcentricity");
            spinRegularExcentricity.Name = "spinRegularExcentricity";
            spinRegularExcentricity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinRegularExcentricity.Properties.IsFloatValue = false;
            spinRegularExcentricity.Properties.Mask.EditMask = resources.GetString("spinRegularExcentricity.Properties.Mask.EditMask");
            spinRegularExcentricity.EditValueChanged += spinRegularExcentricity_EditValueChanged;
            // 
            // labelRegExc_mm
            // 
            resources.ApplyResources(labelRegExc_mm, "labelRegExc_mm");
            labelRegExc_mm.Name = "labelRegExc_mm";
            // 
            // labelRegularExcentricity
            // 
            resources.ApplyResources(labelRegularExcentricity, "labelRegularExcentricity");
            labelRegularExcentricity.Name = "labelRegularExcentricity";
            // 
            // simpleButtonInfoExc
            // 
            simpleButtonInfoExc.Cursor = System.Windows.Forms.Cursors.Help;
            simpleButtonInfoExc.Image = ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            simpleButtonInfoExc.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(simpleButtonInfoExc, "simpleButtonInfoExc");
            simpleButtonInfoExc.Name = "simpleButtonInfoExc";
            simpleButtonInfoExc.Click += simpleButtonInfoExc_Click;
            // 
            // DIN4149_comp_base_WallData_EditControl
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(simpleButtonInfoExc);
            Controls.Add(spinRegularExcMiddle);
            Controls.Add(labelRegExcMid_mm);
            Controls.Add(labelRegularExcMiddle);
            Controls.Add(checkedListBoxBracingWalls);
            Controls.Add(labelBracingWalls);
            Controls.Add(spinRegularExcentricity);
            Controls.Add(labelRegExc_mm);
            Controls.Add(labelRegularExcentricity);
            Name = "DIN4149_comp_base_WallData_EditControl";
            ((System.ComponentModel.ISupportInitialize)spinRegularExcMiddle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkedListBoxBracingWalls).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinRegularExcentricity.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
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
    }
}
