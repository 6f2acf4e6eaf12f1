/*
 * Edit control for an educational support concrete material that builds on the support concrete
 * editor. The constructor applies this class's designer setup and scaling after the base
 * constructor, pins the concrete type list to index 3 and hides the property tree. The CurType
 * setter keeps that selection each time a non-null type ends up assigned.
 */
using System.Windows.Forms;
namespace ZALRINIX
{
    public class MaterialSupportEduConcrete_EditControl : MaterialSupportConcrete_EditControl
    {
        private System.ComponentModel.IContainer components;

        public MaterialSupportEduConcrete_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }
        public MaterialSupportEduConcrete_EditControl(MaterialSupportEduConcrete selectedType, Norm usedNorm)
           : base(selectedType as MaterialSupportConcrete, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);
            // Set after InitializeComponent so the resource values applied there cannot change the
            // selection.
            concreteType.SelectedIndex = 3;
            propertyTree.Visible = false;

        }
        public override MType CurType
        {
            get => base.CurType;
            set
            {
                // The base setter runs before the check, so curType reflects the value just
                // assigned.
                base.CurType = value;
                if (curType != null)
                {
                    concreteType.SelectedIndex = 3;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSupportEduConcrete_EditControl));
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // concreteType
            // 
            resources.ApplyResources(this.concreteType, "concreteType");
            // 
            // labelConcrete
            // 
            resources.ApplyResources(this.labelConcrete, "labelConcrete");
            // 
            // area
            // 
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // propertyGroup
            // 
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialSupportEduConcrete_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
