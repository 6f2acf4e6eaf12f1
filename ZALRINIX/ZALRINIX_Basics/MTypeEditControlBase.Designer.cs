namespace ZALRINIX
{
    partial class MTypeEditControlBase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MTypeEditControlBase));
            this.typeName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.propertyGroup = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // typeName
            // 
            resources.ApplyResources(this.typeName, "typeName");
            this.typeName.Name = "typeName";
            this.typeName.Validating += new System.ComponentModel.CancelEventHandler(this.typeName_Validating);
            this.typeName.EditValueChanged += new System.EventHandler(this.typeName_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.labelControl2);
            this.propertyGroup.Controls.Add(this.typeName);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Name = "propertyGroup";
            // 
            // MTypeEditControlBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propertyGroup);
            this.Name = "MTypeEditControlBase";
            this.Load += new System.EventHandler(this.MTypeEditControlBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        protected DevExpress.XtraEditors.TextEdit typeName;
        protected DevExpress.XtraEditors.LabelControl labelControl2;
        protected DevExpress.XtraEditors.GroupControl propertyGroup;
    }
}
