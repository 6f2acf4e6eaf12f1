/*
 * Edits a concrete slab material. A combo box of concrete grades is filled from the
 * ConcreteDIN_EN_NA_DE enum and its name table, and the chosen grade selects table values that are
 * written into the material through its string indexer and shown in the inherited property tree. A
 * grade chosen in the constructor, through CurType or by the user runs
 * concreteType_SelectedIndexChanged. That handler stores the grade, fills density, both moduli,
 * strength and thermal coefficient, and derives the self weight from the thickness. Editing the
 * density row in the tree runs propertyTree_CellValueChanged, which recomputes the moduli for the
 * current grade, and both handlers read the shared curType and combo index.
 */
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Userinterface-Element zum Darstellen und Verändern der Eigenschaften eines MaterialSlab_DIN_EN-Objektes.
    /// </summary>
    public class MaterialSlabConcreteDIN_EN_EditControl : MaterialSlab_EditControl
    {
        #region Variablen für Sonstiges
        private System.ComponentModel.IContainer components;
        #endregion

        #region Variablen für grafische Elemente
        /// <summary>
        /// Grade selector whose SelectedIndex is the row index handed to every ConcreteDIN_EN_NA_DE
        /// getter; -1 means no grade and makes the change handler zero the table values.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit concreteType;
        protected DevExpress.XtraEditors.LabelControl labelConcrete;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Standardkonstruktor des EditControls - Graphische Elemente werden initialisiert
        /// </summary>
        public MaterialSlabConcreteDIN_EN_EditControl() : base()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Konstruktor des EditControls für ein bestimmtes MaterialSlab_DIN_EN-Objekt. Graphische Elemente werden initialisiert und die Eigenschaften des
        /// MaterialSlab_DIN_EN-Objektes darin geladen.
        /// </summary>
        /// <param name="selectedType">Zu beobachtendes MaterialSlab_DIN_EN-Objekt</param>
        /// <param name="usedNorm">Verwendete Norm</param>
        public MaterialSlabConcreteDIN_EN_EditControl(MaterialSlabConcreteDIN_EN_NA_DE selectedType, Norm usedNorm) : base(selectedType, usedNorm, false)
        {
            // InitializeComponent must run before the code below, because it creates concreteType
            // and wires the SelectedIndexChanged handler that the later index assignment triggers.
            InitializeComponent();
            Global.SetScale(this);
            // Names are looked up in ConcreteTypeNames by each enum value's integer, and items are
            // added in the order Enum.GetValues returns them.
            foreach(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA id in Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)))
            {
                // The enum member Benutzerdefiniert is left out of the list, so combo index i maps
                // to enum position i + 1 and to table index i in the ConcreteDIN_EN_NA_DE getters.
                if (id != ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none) concreteType.Properties.Items.Add(ConcreteDIN_EN_NA_DE.ConcreteTypeNames[(int)id]);
            }
            // From here on, density edits in the inherited property tree are routed to
            // propertyTree_CellValueChanged.
            propertyTree.CellValueChanged += propertyTree_CellValueChanged;
            // The stored ConcreteType is shifted down by one to reach its combo index, matching
            // the Benutzerdefiniert member skipped while filling the list.
            if (curType != null) concreteType.SelectedIndex = (int)((MaterialSlabConcreteDIN_EN_NA_DE)curType).ConcreteType - 1;
        }

        /// <summary>
        /// Setting a new material also moves the combo to its grade, which fires
        /// concreteType_SelectedIndexChanged and refills the material properties from the table.
        /// </summary>
        public override MType CurType { get => base.CurType; set {
                // The base setter runs first so that curType already holds the new material when
                // it is cast; a material that is not a MaterialSlabConcreteDIN_EN_NA_DE makes the
                // cast throw InvalidCastException, and this setter has no catch.
                base.CurType = value; 
                if (curType != null) concreteType.SelectedIndex = (int)((MaterialSlabConcreteDIN_EN_NA_DE)curType).ConcreteType - 1;
            } }
        #endregion

        #region Methoden
        /// <summary>
        /// The stored grade is picked by position, Enum.GetValues(...)[SelectedIndex + 1], so index
        /// 2 stores the member at position 3 and index -1 stores the first member. This handler
        /// runs for user picks and for every SelectedIndex assignment in the constructor and
        /// CurType setter that changes the index.
        /// </summary>
        private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialSlabConcreteDIN_EN_NA_DE)curType).ConcreteType = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)).GetValue(concreteType.SelectedIndex + 1);

                    // Index -1 arises, for example, when the stored ConcreteType has integer value
                    // 0, since the setters assign ConcreteType - 1.
                    if (concreteType.SelectedIndex != -1)
                    {
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = ConcreteDIN_EN_NA_DE.GetRhoVal(concreteType.SelectedIndex);
                        // Both moduli are derived from the density set just above, so density must
                        // be written first.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = ConcreteDIN_EN_NA_DE.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        // Strength and thermal coefficient come from the grade row alone and do
                        // not depend on density.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = ConcreteDIN_EN_NA_DE.GetFckVal(concreteType.SelectedIndex);
                        curType[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = ConcreteDIN_EN_NA_DE.GetAlphaTVal(concreteType.SelectedIndex);
                        // Thickness in mm is divided by 1000 to give m, density by 1000, then
                        // multiplied by 10. For example, 200 mm at 2500 gives 0.2 * 2.5 * 10 =
                        // 5.0.
                        if (thickness.EditValue != null) selfWeight1.EditValue = Convert.ToDouble(thickness.EditValue) / 1000 * Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000 * 10;
                        else selfWeight1.EditValue = 0.0;
                    }
                    else
                    {
                        // With no grade chosen, the table-driven properties are set to zero. The
                        // thermal expansion coefficient keeps its previous value.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;
                        selfWeight1.EditValue = 0.0;
                    }
                    // The indexer writes do not update the tree themselves, so it is reloaded
                    // here.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                // Any failure while applying a grade is shown to the user and not rethrown, so the
                // control stays usable.
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void propertyTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // The row is matched by its label text (column 0) starting with the density name, so
            // editing the density recomputes the dependent modulus.
            if (e.Node.GetDisplayText(0).StartsWith(Properties.Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                // With no grade selected there is no table row, so the stored moduli stay
                // unchanged and only the tree is refreshed.
                if (concreteType.SelectedIndex != -1)
                {
                    curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                    // The second modulus is recomputed only when the edited material is a
                    // MaterialSlabConcreteArbitrary.
                    if (curType is MaterialSlabConcreteArbitrary)
                    {
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = ConcreteDIN_EN_NA_DE.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                    }
                }
                propertyTree.RefreshDataSource();
            }
        }

        /// <summary>
        /// Aufräumen.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inherited editors are placed in BeginInit and layout suspension, restyled from this
        /// class's resources and format strings, then released in the same order. Each
        /// SetChildIndex call moves a control to index 0, so concreteType, moved last, ends at the
        /// front of propertyGroup's z-order. Wiring SelectedIndexChanged here is what lets later
        /// index assignments reach concreteType_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MaterialSlabConcreteDIN_EN_EditControl));
            this.concreteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelConcrete = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).BeginInit();
            ((System.Windows.Forms.Control)(this.loadGroup1)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            ((System.Windows.Forms.Control)(this.propertyGroup)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // thickness.Properties
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.thickness.Properties)).Mask.EditMask = resources.GetString("thickness.Properties.Mask.EditMask");
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            // 
            // selfWeight1
            // 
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
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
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
            resources.ApplyResources(this.liveLoad1, "liveLoad1");
            // 
            // slabWeightCoefficient1
            // 
            resources.ApplyResources(this.slabWeightCoefficient1, "slabWeightCoefficient1");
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
            // 
            // selfWeight2
            // 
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
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            // 
            // buttonEdit_psi0_1
            // 
            resources.ApplyResources(this.buttonEdit_psi0_1, "buttonEdit_psi0_1");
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
            // labelControl5
            // 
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
            this.propertyGroup.Controls.SetChildIndex(this.selfWeight2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.label1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.loadGroup1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeight1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.thickness, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.label13, 0);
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
            // MaterialSlabConcreteDIN_EN_EditControl
            // 
            this.Name = "MaterialSlabConcreteDIN_EN_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).EndInit();
            ((System.Windows.Forms.Control)(this.loadGroup1)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            ((System.Windows.Forms.Control)(this.propertyGroup)).ResumeLayout(false);
            ((System.Windows.Forms.Control)(this.propertyGroup)).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
    #endregion
}
