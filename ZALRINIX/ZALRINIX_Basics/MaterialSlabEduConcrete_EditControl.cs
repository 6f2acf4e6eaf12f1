/*
 * Edit control for an educational slab concrete material that builds on the slab concrete editor.
 * The constructor applies this class's designer setup and scaling after the base constructor,
 * forces the concrete type list to index 3 and hides the property tree. The CurType setter keeps
 * that choice fixed whenever a type is assigned.
 */
using System.Windows.Forms;

namespace ZALRINIX
{
    public class MaterialSlabEduConcrete_EditControl : MaterialSlabConcrete_EditControl
    {
        private System.ComponentModel.IContainer components;
        public MaterialSlabEduConcrete_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);

        }
        public MaterialSlabEduConcrete_EditControl(MaterialSlabEduConcrete selectedType, Norm usedNorm)
          : base (selectedType as MaterialSlabConcrete, usedNorm)
        {
            // Runs after the base constructor, so the resources applied here act on controls the
            // base already created.
            InitializeComponent();
            Global.SetScale(this);
            concreteType.SelectedIndex = 3;
            propertyTree.Visible = false;
        }
        public override MType CurType
        {
            get => base.CurType;
            set
            {
                // The base setter runs first, so curType holds the new value when the null check
                // reads it and the base's own dropdown selection is then replaced.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSlabEduConcrete_EditControl));
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).BeginInit();
            this.loadGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).BeginInit();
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
            // thickness
            // 
            this.thickness.Properties.Mask.EditMask = resources.GetString("thickness.Properties.Mask.EditMask");
            // 
            // selfWeight1
            // 
            this.selfWeight1.Properties.Appearance.Options.UseTextOptions = true;
            this.selfWeight1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeight1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeight1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight1.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeight1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight1.Properties.EditFormat.FormatString = "f1";
            this.selfWeight1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // liveLoad1
            // 
            this.liveLoad1.Properties.Appearance.Options.UseTextOptions = true;
            this.liveLoad1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.liveLoad1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.liveLoad1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad1.Properties.DisplayFormat.FormatString = "f2";
            this.liveLoad1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.liveLoad1.Properties.EditFormat.FormatString = "f2";
            this.liveLoad1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // slabWeightCoefficient1
            // 
            this.slabWeightCoefficient1.Properties.Appearance.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient1.Properties.DisplayFormat.FormatString = "f1";
            this.slabWeightCoefficient1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.slabWeightCoefficient1.Properties.EditFormat.FormatString = "f1";
            this.slabWeightCoefficient1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // loadGroup1
            // 
            this.loadGroup1.AppearanceCaption.Options.UseTextOptions = true;
            this.loadGroup1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // selfWeight2
            // 
            this.selfWeight2.Properties.Appearance.Options.UseTextOptions = true;
            this.selfWeight2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeight2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeight2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight2.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeight2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight2.Properties.EditFormat.FormatString = "f1";
            this.selfWeight2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // buttonEdit_psi0_1
            // 
            this.buttonEdit_psi0_1.Properties.Appearance.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_1.Properties.DisplayFormat.FormatString = "f1";
            this.buttonEdit_psi0_1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.buttonEdit_psi0_1.Properties.EditFormat.FormatString = "f1";
            this.buttonEdit_psi0_1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // propertyGroup
            // 
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialSlabEduConcrete_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).EndInit();
            this.loadGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
