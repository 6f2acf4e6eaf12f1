/*
 * Adds a concrete-type combo box to the wall-material editor. The constructor that takes a
 * MaterialWallConcrete fills the combo from Concrete.ConcreteTypes, leaving out none, hooks
 * propertyTree cell edits, and selects the entry that matches the edited material. Choosing an
 * entry writes the type back to curType and sets five dependent properties from Concrete lookups.
 * Two of those lookups, the elastic moduli, are derived from the density just written. Editing the
 * density cell in the tree later recomputes only the elastic modulus that has the
 * Elastizitätsmodul key, for the selected type. Combo index i always stands for the enum value at
 * position i + 1 in Enum.GetValues.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

#nullable enable
namespace ZALRINIX
{
    /// <summary>Edit control for material wall schedules (with concrete types).</summary>
    public class MaterialWallConcrete_EditControl : MaterialWall_EditControl
    {
        #region controls

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer? components = null;

        /// <summary>Combo box for concrete types.</summary>
        protected ComboBoxEdit concreteType;
        /// <summary>Label for concrete types.</summary>
        protected LabelControl labelConcrete;

        #endregion


        #region constructor

        /// <summary>Constructor.</summary>
        public MaterialWallConcrete_EditControl()
        {
            // This constructor adds no combo items and does not hook propertyTree, so neither the
            // combo nor the density linkage is active.
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>Constructor.</summary>
        /// <param name="selectedType">Referenced (wall) material for editing.</param>
        /// <param name="usedNorm">Used norm.</param>
        public MaterialWallConcrete_EditControl(MaterialWallConcrete selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            // InitializeComponent runs after the base constructor because it touches masonryWidth,
            // typeName and propertyGroup, which must already exist.
            InitializeComponent();
            Global.SetScale(this);

            // Enum.GetValues returns values sorted by numeric value, and none is skipped. Combo
            // index 0 is therefore the type with value 1, and value 4 sits at index 3.
            foreach (Concrete.ConcreteTypes item in Enum.GetValues(typeof(Concrete.ConcreteTypes)))
            {
                if (item != Concrete.ConcreteTypes.none)
                {
                    concreteType.Properties.Items.Add(Concrete.ConcreteTypeNames[(int)item]);
                }
            }

            // linkages
            propertyTree.CellValueChanged += new CellValueChangedEventHandler(propertyTree_CellValueChanged);

            if (curType != null)
            {
                // The density handler is attached just before this. When the selection changes,
                // concreteType_SelectedIndexChanged runs and replaces the five dependent
                // properties with Concrete's values.
                concreteType.SelectedIndex = (int)((MaterialWallConcrete)curType).ConcreteType - 1;
            }
        }

        #endregion

        #region windows forms controls

        /// <summary>
        /// The base setter runs first so that curType refers to the new material before its
        /// concrete type is read.
        /// </summary>
        public override MType? CurType
        {
            get => base.CurType;
            set
            {
                base.CurType = value;

                if (curType != null)
                {
                    concreteType.SelectedIndex = (int)((MaterialWallConcrete)curType).ConcreteType - 1;
                }
            }
        }

        private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The inverse mapping reads position SelectedIndex + 1 of Enum.GetValues. Index 3
                // gives position 4, and no selection (-1) gives position 0, the first enum value.
                if (curType != null)
                {
                    ((MaterialWallConcrete)curType).ConcreteType = (Concrete.ConcreteTypes)Enum.GetValues(typeof(Concrete.ConcreteTypes)).GetValue(concreteType.SelectedIndex + 1);

                    // update dependent material properties
                    if (concreteType.SelectedIndex != -1)
                    {
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = Concrete.GetRhoVal(concreteType.SelectedIndex);
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = Concrete.GetEModVal(concreteType.SelectedIndex,
                                                                                                                        Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        // This second modulus uses its own key (Elastizitäts_Modul) and, like the
                        // first, depends on the selected index and the density.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = Concrete.GetE0ModVal(concreteType.SelectedIndex,
                                                                                                                        Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        // The Concrete lookups receive the combo index, not the enum value.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = Concrete.GetFckVal(concreteType.SelectedIndex);
                        curType[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = Concrete.GetAlphaTVal(concreteType.SelectedIndex);
                    }
                    else
                    {
                        // With no selection, all five dependent properties are set to zero instead
                        // of keeping stale values.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = 0.0;
                    }
                    
                    // The property tree shows the new values only after this refresh.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example a failed cast of curType, is reported in a message
                // box. Property writes made before the throw stay in place.
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion


        #region linkages

        /// <summary>
        /// The constructor taking a material attaches this handler. It reacts only to rows whose
        /// first column text starts with the density property name.
        /// </summary>
        private void propertyTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Node.GetDisplayText(0).StartsWith(Properties.Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                // Without a selected concrete type there is no lookup row, so the modulus is left
                // unchanged.
                if (concreteType.SelectedIndex != -1)
                {
                    // The edited value comes from e.Value rather than curType, so the new density
                    // is used even before it is read back. For example, entering a different
                    // density recomputes Elastizitätsmodul for the current type.
                    curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = Concrete.GetEModVal(concreteType.SelectedIndex,
                                                                                                                    Convert.ToDouble(e.Value));
                }
                // The tree is refreshed for every density edit, even when no type is selected.
                propertyTree.RefreshDataSource();
            }
        }

        #endregion


        #region component designer generated code

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the disposing path, while base disposal runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Required method for designer support.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialWallConcrete_EditControl));
            this.concreteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelConcrete = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
            this.SuspendLayout();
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
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.concreteType);
            this.propertyGroup.Controls.Add(this.labelConcrete);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelConcrete, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.concreteType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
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
            // MaterialWallConcrete_EditControl
            // 
            this.Name = "MaterialWallConcrete_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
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
