namespace ZALRINIX
{
    partial class MaterialWall_EditControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialWall_EditControl));
            this.labelmm = new DevExpress.XtraEditors.LabelControl();
            this.labelWidth = new DevExpress.XtraEditors.LabelControl();
            this.masonryWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // typeName
            // 
            resources.ApplyResources(this.typeName, "typeName");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.masonryWidth);
            this.propertyGroup.Controls.Add(this.labelmm);
            this.propertyGroup.Controls.Add(this.labelWidth);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            // 
            // labelmm
            // 
            resources.ApplyResources(this.labelmm, "labelmm");
            this.labelmm.Name = "labelmm";
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // masonryWidth
            // 
            resources.ApplyResources(this.masonryWidth, "masonryWidth");
            this.masonryWidth.Name = "masonryWidth";
            this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("masonryWidth.Properties.Buttons"))))});
            this.masonryWidth.Properties.Items.AddRange(new object[] {
            resources.GetString("masonryWidth.Properties.Items"),
            resources.GetString("masonryWidth.Properties.Items1"),
            resources.GetString("masonryWidth.Properties.Items2"),
            resources.GetString("masonryWidth.Properties.Items3"),
            resources.GetString("masonryWidth.Properties.Items4"),
            resources.GetString("masonryWidth.Properties.Items5"),
            resources.GetString("masonryWidth.Properties.Items6"),
            resources.GetString("masonryWidth.Properties.Items7"),
            resources.GetString("masonryWidth.Properties.Items8"),
            resources.GetString("masonryWidth.Properties.Items9"),
            resources.GetString("masonryWidth.Properties.Items10"),
            resources.GetString("masonryWidth.Properties.Items11"),
            resources.GetString("masonryWidth.Properties.Items12")});
            this.masonryWidth.EditValueChanged += new System.EventHandler(this.masonryWidth_EditValueChanged);
            // 
            // MaterialWall_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialWall_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        protected DevExpress.XtraEditors.LabelControl labelmm;
        protected DevExpress.XtraEditors.LabelControl labelWidth;
        protected DevExpress.XtraEditors.ComboBoxEdit masonryWidth;
    }
}
