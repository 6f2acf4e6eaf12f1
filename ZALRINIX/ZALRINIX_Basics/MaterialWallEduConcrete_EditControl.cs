/*
 * Edit control for an educational wall concrete material derived from the wall concrete editor.
 * The constructor applies this class's designer setup and scaling after the base constructor,
 * fixes the concrete type list at index 3 and hides the property tree. Assigning CurType passes
 * the value to the base setter and then restores index 3 if curType is non-null.
 */
using System.Windows.Forms;

namespace ZALRINIX
{
    public class MaterialWallEduConcrete_EditControl : MaterialWallConcrete_EditControl
    {
        private System.ComponentModel.IContainer components;

        public MaterialWallEduConcrete_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }
        public MaterialWallEduConcrete_EditControl(MaterialWallEduConcrete selectedType, Norm usedNorm)
          : base(selectedType as MaterialWallConcrete, usedNorm)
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
                // The base setter must run first, because the null test reads curType as the base
                // leaves it.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialWallEduConcrete_EditControl));
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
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
            // labelmm
            // 
            resources.ApplyResources(this.labelmm, "labelmm");
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            // 
            // masonryWidth
            // 
            resources.ApplyResources(this.masonryWidth, "masonryWidth");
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
            // 
            // propertyGroup
            // 
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialWallEduConcrete_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
