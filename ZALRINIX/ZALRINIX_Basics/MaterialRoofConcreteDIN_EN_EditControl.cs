/*
 * Lets the user pick a concrete class for a roof material and writes the class-dependent values
 * into the shared curType property bag: density, both moduli, cylinder strength and thermal
 * expansion. It also fills the self-weight box and refreshes the property tree. The combo lists
 * every enum value except none, so combo index i corresponds to the enum value at position i + 1,
 * and the mapping back subtracts one. A density edited directly in the tree recomputes both moduli
 * for the selected class.
 */
using System;

namespace ZALRINIX
{
	/// <summary>
	/// Roof material editor whose concrete class selection fills density, moduli, strength, thermal
	/// expansion and self weight.
	/// </summary>
	public class MaterialRoofConcreteDIN_EN_EditControl : MaterialRoof_EditControl
	{
        /// <summary>
        /// Container for designer-created components, released in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraEditors.ComboBoxEdit concreteType;
        protected DevExpress.XtraEditors.LabelControl labelConcrete;

        /// <summary>
        /// Builds the controls only. The combo stays empty and no tree handler is hooked, so
        /// choosing a class has nothing to select until a material is supplied through the other
        /// constructor.
        /// </summary>
        public MaterialRoofConcreteDIN_EN_EditControl() : base()
		{
			InitializeComponent();

            Global.SetScale(this);
        }

        public MaterialRoofConcreteDIN_EN_EditControl(MaterialRoofConcreteDIN_EN_NA_DE selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();

            Global.SetScale(this);

            // Fills the combo in enum order, skipping none, which keeps combo indices one below
            // enum positions.
            foreach (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA type in Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)))
            {
                if (type != ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none)
                    this.concreteType.Properties.Items.Add(ConcreteDIN_EN_NA_DE.ConcreteTypeNames[(int)type]);
            }

            // Lets a density edited in the tree drive the modulus.
            propertyTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(propertyTree_CellValueChanged);

            // Syncs the combo to the stored class. Changing the index raises the selection
            // handler, which rewrites the derived properties.
            if (curType != null)
                concreteType.SelectedIndex = (int)((MaterialRoofConcreteDIN_EN_NA_DE)curType).ConcreteType - 1;
        }

        /// <summary>
        /// Setting a new material re-selects its class in the combo, with the same minus-one
        /// mapping as the constructor.
        /// </summary>
        public override MType CurType
        {
            get => base.CurType;
            set
            {
                base.CurType = value;
                if (curType != null)
                    concreteType.SelectedIndex = (int)((MaterialRoofConcreteDIN_EN_NA_DE)curType).ConcreteType - 1;
            }
        }

        private void concreteType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The class is assigned before the index check, so with no selection (-1) the enum
                // value at position 0 is stored.
                if (curType != null)
                {
                    ((MaterialRoofConcreteDIN_EN_NA_DE)curType).ConcreteType = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)).GetValue(concreteType.SelectedIndex + 1);

                    if (concreteType.SelectedIndex != -1)
                    {
                        // Density must be stored first. Both moduli below read it back from
                        // curType, so reordering would compute them from the previous class's
                        // density.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = ConcreteDIN_EN_NA_DE.GetRhoVal(concreteType.SelectedIndex); ;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = ConcreteDIN_EN_NA_DE.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = ConcreteDIN_EN_NA_DE.GetFckVal(concreteType.SelectedIndex);
                        curType[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = ConcreteDIN_EN_NA_DE.GetAlphaTVal(concreteType.SelectedIndex);
                        // Thickness is divided by 1000, multiplied by density, divided by 1000
                        // again and multiplied by 10. Example: thickness 200 and density 2500 give
                        // 0.2 * 2500 / 1000 * 10 = 5.0. An empty thickness shows 0.
                        if(this.thickness.EditValue != null)
                            this.selfWeight1.EditValue = (Convert.ToDouble(this.thickness.EditValue) / 1000.0) * Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0 * 10;
                        else
                            this.selfWeight1.EditValue = 0.000;
                        
                    }
                    else
                    {
                        // With no class selected, the derived values are cleared to zero so no
                        // stale class data remains.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;
                        this.selfWeight1.EditValue = 0.000;
                    }

                    // Rewrites the tree so the recomputed values become visible.
                    propertyTree.RefreshDataSource();
	            }
	        }
	        catch(Exception ex)
	        {
                // Failures are only reported. Properties already written above stay changed.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps both moduli consistent with a density typed into the tree. The new value comes
        /// from e.Value.
        /// </summary>
        private void propertyTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // The row is identified by the caption text in column 0, so renaming the density
            // caption stops this update.
            if (e.Node.GetDisplayText(0).StartsWith(Properties.Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                // Without a selected class there is no table row for the modulus, so the density
                // edit is kept without recomputing.
                if (concreteType.SelectedIndex != -1)
                {
                    curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                    // The second modulus is written only when curType is the concrete roof
                    // material type.
                    if(curType is MaterialRoofConcreteDIN_EN_NA_DE)
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = ConcreteDIN_EN_NA_DE.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                }

                // Refreshes the tree for any density row edit, including when no class is
                // selected.
                propertyTree.RefreshDataSource();
            }
        }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer components only on explicit disposal, not from a finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Lets the base editor release its own controls after this class's components.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialRoofConcreteDIN_EN_EditControl));
            this.concreteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelConcrete = new DevExpress.XtraEditors.LabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // loadGroup2
            // 
            this.loadGroup2.AppearanceCaption.Options.UseTextOptions = true;
            this.loadGroup2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.loadGroup2, "loadGroup2");
            // 
            // slabWeightCoefficient2.Properties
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
            // liveLoad2.Properties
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
            resources.ApplyResources(this.selfWeightRoof, "selfWeightRoof");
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
            resources.ApplyResources(this.labelkNRoof, "labelkNRoof");
            resources.ApplyResources(this.labelSWRoof, "labelSWRoof");
            // 
            // floorInfo
            // 
            this.floorInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("floorInfo.ImageOptions.Image")));
            this.floorInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.floorInfo, "floorInfo");
            // 
            // buttonEdit_psi0_2.Properties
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
            // thickness.Properties
            // 
            this.thickness.Properties.Mask.EditMask = resources.GetString("thickness.Properties.Mask.EditMask");
            resources.ApplyResources(this.labelControl4, "labelControl4");
            resources.ApplyResources(this.labelControl3, "labelControl3");
            resources.ApplyResources(this.labelControl1, "labelControl1");
            resources.ApplyResources(this.selfWeight1, "selfWeight1");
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
            resources.ApplyResources(this.label13, "label13");
            // 
            // liveLoad1.Properties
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
            // slabWeightCoefficient1.Properties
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
            resources.ApplyResources(this.loadGroup1, "loadGroup1");
            resources.ApplyResources(this.selfWeight2, "selfWeight2");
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
            resources.ApplyResources(this.label1, "label1");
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
            resources.ApplyResources(this.labelControl5, "labelControl5");
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.concreteType);
            this.propertyGroup.Controls.Add(this.labelConcrete);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
            this.propertyGroup.Controls.SetChildIndex(this.floorInfo, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.thickness, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.label13, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeight1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.loadGroup1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeight2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.label1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.loadGroup2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelSWRoof, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelkNRoof, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeightRoof, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelConcrete, 0);
            this.propertyGroup.Controls.SetChildIndex(this.concreteType, 0);
            // 
            // concreteType
            // 
            resources.ApplyResources(this.concreteType, "concreteType");
            this.concreteType.Name = "concreteType";
            this.concreteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("concreteType.Properties.Buttons"))))});
            this.concreteType.SelectedIndexChanged += new System.EventHandler(this.concreteType_SelectedIndexChanged);
            // 
            // labelConcrete
            // 
            resources.ApplyResources(this.labelConcrete, "labelConcrete");
            this.labelConcrete.Name = "labelConcrete";
            // 
            // MaterialRoofConcreteDIN_EN_EditControl
            // 
            this.Name = "MaterialRoofConcreteDIN_EN_EditControl";
            resources.ApplyResources(this, "$this");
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
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
