namespace ZALRINIX
{
    partial class MaterialSupport_EditControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSupport_EditControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.area = new DevExpress.XtraEditors.SpinEdit();
            this.labelCm = new DevExpress.XtraEditors.LabelControl();
            this.labelArea = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.area);
            this.propertyGroup.Controls.Add(this.labelCm);
            this.propertyGroup.Controls.Add(this.labelArea);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            // 
            // area
            // 
            resources.ApplyResources(this.area, "area");
            this.area.Name = "area";
            this.area.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("area.Properties.Buttons"))), resources.GetString("area.Properties.Buttons1"), ((int)(resources.GetObject("area.Properties.Buttons2"))), ((bool)(resources.GetObject("area.Properties.Buttons3"))), ((bool)(resources.GetObject("area.Properties.Buttons4"))), ((bool)(resources.GetObject("area.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("area.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("area.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("area.Properties.Buttons8"), resources.GetObject("area.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("area.Properties.Buttons10"))), ((bool)(resources.GetObject("area.Properties.Buttons11"))))});
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.area.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.area.EditValueChanged += new System.EventHandler(this.area_EditValueChanged);
            // 
            // labelCm
            // 
            resources.ApplyResources(this.labelCm, "labelCm");
            this.labelCm.Name = "labelCm";
            // 
            // labelArea
            // 
            resources.ApplyResources(this.labelArea, "labelArea");
            this.labelArea.Name = "labelArea";
            // 
            // MaterialSupport_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialSupport_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        protected DevExpress.XtraEditors.SpinEdit area;
        protected DevExpress.XtraEditors.LabelControl labelCm;
        protected DevExpress.XtraEditors.LabelControl labelArea;
    }
}
