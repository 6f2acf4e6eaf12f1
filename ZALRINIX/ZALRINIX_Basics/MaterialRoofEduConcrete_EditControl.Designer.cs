namespace ZALRINIX
{
    partial class MaterialRoofEduConcrete_EditControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialRoofEduConcrete_EditControl));
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup2)).BeginInit();
            this.loadGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.useSecondLLCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeightRoof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_2.Properties)).BeginInit();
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
            // loadGroup2
            // 
            this.loadGroup2.AppearanceCaption.Options.UseTextOptions = true;
            this.loadGroup2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.loadGroup2, "loadGroup2");
            // 
            // slabWeightCoefficient2
            // 
            this.slabWeightCoefficient2.Properties.Appearance.Options.UseTextOptions = true;
            this.slabWeightCoefficient2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.slabWeightCoefficient2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.slabWeightCoefficient2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient2.Properties.DisplayFormat.FormatString = "f1";
            this.slabWeightCoefficient2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.slabWeightCoefficient2.Properties.EditFormat.FormatString = "f1";
            this.slabWeightCoefficient2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // liveLoad2
            // 
            this.liveLoad2.Properties.Appearance.Options.UseTextOptions = true;
            this.liveLoad2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.liveLoad2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.liveLoad2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad2.Properties.DisplayFormat.FormatString = "f2";
            this.liveLoad2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.liveLoad2.Properties.EditFormat.FormatString = "f2";
            this.liveLoad2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // selfWeightRoof
            // 
            this.selfWeightRoof.Properties.Appearance.Options.UseTextOptions = true;
            this.selfWeightRoof.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeightRoof.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeightRoof.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeightRoof.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeightRoof.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeightRoof.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeightRoof.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeightRoof.Properties.EditFormat.FormatString = "f1";
            this.selfWeightRoof.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // buttonEdit_psi0_2
            // 
            this.buttonEdit_psi0_2.Properties.Appearance.Options.UseTextOptions = true;
            this.buttonEdit_psi0_2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonEdit_psi0_2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.buttonEdit_psi0_2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_2.Properties.DisplayFormat.FormatString = "f1";
            this.buttonEdit_psi0_2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.buttonEdit_psi0_2.Properties.EditFormat.FormatString = "f1";
            this.buttonEdit_psi0_2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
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
            // MaterialRoofEduConcrete_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialRoofEduConcrete_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup2)).EndInit();
            this.loadGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.useSecondLLCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeightRoof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_2.Properties)).EndInit();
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

        #endregion
    }
}
