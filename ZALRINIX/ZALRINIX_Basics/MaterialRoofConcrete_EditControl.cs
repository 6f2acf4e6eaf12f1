/*
 * Edits a concrete roof-slab material. A combo box lists the concrete classes, and each choice
 * writes table values from Concrete into the material through its string-keyed indexer, then shows
 * them in the inherited property tree. A class gets selected by the user, by the material
 * constructor or by the CurType setter, and every path leads into the SelectedIndexChanged
 * handler. That handler sets density, both moduli, strength and thermal coefficient, then derives
 * self weight from thickness and density. Later density edits in the tree recompute only the
 * moduli. The material constructor fills the combo before it selects anything, because a combo
 * index only has meaning once the list exists.
 */
namespace ZALRINIX
{
    using DevExpress.XtraEditors;
    using System.ComponentModel;
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList;

    /// <summary>
    /// Contains the controls to edit a material of type concrete for a material slab roof.
    /// </summary>
    public class MaterialRoofConcrete_EditControl : MaterialRoof_EditControl 
    {
        /// <summary>
        /// Declare the required designer variables.
        /// </summary>
        private IContainer components = null;
		/// <summary>
		/// Its SelectedIndex does two jobs: it is the enum value minus one, and it is passed
		/// unchanged as the row index to every Concrete lookup.
		/// </summary>
		protected ComboBoxEdit concreteType;
        protected LabelControl labelConcrete;

            /// <summary>
            /// Initialize the control.
            /// </summary>
        public MaterialRoofConcrete_EditControl()
        {
            // This constructor adds no combo items and hooks no tree handler, so on its own it
            // edits nothing.
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Initialize the control.
        /// </summary>
        /// <param name="selectedType">Type of roof material to be edited.</param>
        /// <param name="usedNorm">Used norm.</param>
        public MaterialRoofConcrete_EditControl(MaterialRoofConcrete selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            // Runs after the base constructor has stored the material. The combo handler is wired
            // inside InitializeComponent, so the handler already exists when the class is selected
            // further down.
            InitializeComponent();
            Global.SetScale(this);

            // The combo lists every enum value except None, in enum order, so combo index i maps
            // to enum value i + 1; this assumes None is the first enum value and that the enum
            // values are numbered consecutively from zero.
            foreach (Concrete.ConcreteTypes concreteType in Enum.GetValues(typeof(Concrete.ConcreteTypes)))
                if (concreteType != Concrete.ConcreteTypes.none)
                    this.concreteType.Properties.Items.Add(Concrete.ConcreteTypeNames[(int) concreteType]);

            // Hooked after the combo list is filled so density edits in the tree recompute the
            // moduli against the selected class.
            this.propertyTree.CellValueChanged += new CellValueChangedEventHandler(this.propertyTree_CellValueChanged);

            // Inverse of the index mapping: enum value minus one gives the combo index. Setting
            // SelectedIndex raises SelectedIndexChanged, which overwrites the material properties
            // with the table values for that class.
            if (curType != null)
                this.concreteType.SelectedIndex = (int)((MaterialRoofConcrete)curType).ConcreteType - 1;
        }

        /// <summary>
        /// Gets/ sets the type of roof material to be edited.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // The base setter runs first so that curType already holds the new material when
                // the index change triggers the handler that overwrites its properties.
                base.CurType = value;

                // A null material leaves the current combo selection as it is.
                if (curType != null)
                    this.concreteType.SelectedIndex = (int)((MaterialRoofConcrete)curType).ConcreteType - 1;
            }
        }

        /// <summary>
        /// Performs necessary actions if the selection of the concrete type changes.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event data.</param>
        private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written while no material is attached, as with the parameterless
                // constructor.
                if (curType != null)
                {
                    ((MaterialRoofConcrete)curType).ConcreteType = (Concrete.ConcreteTypes) Enum.GetValues(typeof(Concrete.ConcreteTypes)).GetValue(this.concreteType.SelectedIndex + 1);
                           
                    // SelectedIndex is -1 when nothing is selected; the enum cast above then takes
                    // element 0 of the enum values.
                    if (concreteType.SelectedIndex != -1)
                    {
                        // The table getters take the combo index, not the enum value, so row 0 of
                        // each table belongs to the first class after None.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = Concrete.GetRhoVal(this.concreteType.SelectedIndex);
                        // Both moduli depend on the density, so the density must be written before
                        // them.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = Concrete.GetEModVal(this.concreteType.SelectedIndex, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = Concrete.GetE0ModVal(this.concreteType.SelectedIndex, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        // Strength and thermal coefficient depend only on the class.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = Concrete.GetFckVal(this.concreteType.SelectedIndex);
                        curType[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = Concrete.GetAlphaTVal(this.concreteType.SelectedIndex);

                        // Thickness is divided by 1000, density by 1000, and the product is
                        // multiplied by 10. For example, thickness 200 and density 2400 give 0.2 ×
                        // 2.4 × 10 = 4.8. An empty thickness gives 0.
                        if (this.thickness.EditValue != null)
                            this.selfWeight1.EditValue = Convert.ToDouble(this.thickness.EditValue) / 1000 * Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000 * 10;
                        else
                            this.selfWeight1.EditValue = 0.0;
                    }
                    else
                    {
                        // With no class selected the values fall back to zero; the thermal
                        // expansion coefficient is left unchanged.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;

                        // Self weight is zeroed to match the zero density.
                        this.selfWeight1.EditValue = 0.0;
                    }

                    // The tree does not pick up indexer writes on its own, so it is refreshed to
                    // show the new values.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception error)
            {
                // Any failure while applying the class is shown to the user instead of being
                // propagated out of the event handler.
                DevExpress.XtraEditors.XtraMessageBox.Show(error.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Performs necessary actions if the value of a cell in the TreeList has been changed.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event data.</param>
        private void propertyTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // A row is matched when the text in its first column starts with the density key, so
            // any row whose label begins with that key triggers the recalculation.
            if (e.Node.GetDisplayText(0).StartsWith(Properties.Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                // With no class selected the moduli are left unchanged, but the tree is still
                // refreshed.
                if (concreteType.SelectedIndex != -1)
                {
                    // The new density comes from e.Value because it may not be stored in curType
                    // yet when this event fires.
                    curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = Concrete.GetEModVal(this.concreteType.SelectedIndex, Convert.ToDouble(e.Value));

                    // The second modulus is recomputed only for this material type; for others it
                    // keeps its previous value.
                    if ((object)curType is MaterialRoofConcrete)
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = Concrete.GetE0ModVal(this.concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                }

                // The refresh runs for every density edit, whether or not a class is selected.
                propertyTree.RefreshDataSource();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">If true, managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in every case, so the base class can clean up as well.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialRoofConcrete_EditControl));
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
            this.slabWeightCoefficient2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.slabWeightCoefficient2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.slabWeightCoefficient2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.slabWeightCoefficient2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.slabWeightCoefficient2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.slabWeightCoefficient2.Properties.DisplayFormat.FormatString = "f1";
            this.slabWeightCoefficient2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.slabWeightCoefficient2.Properties.EditFormat.FormatString = "f1";
            this.slabWeightCoefficient2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // liveLoad2.Properties
            // 
            this.liveLoad2.Properties.Appearance.Options.UseTextOptions = true;
            this.liveLoad2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.liveLoad2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.liveLoad2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.liveLoad2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.liveLoad2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.liveLoad2.Properties.DisplayFormat.FormatString = "f2";
            this.liveLoad2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.liveLoad2.Properties.EditFormat.FormatString = "f2";
            this.liveLoad2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // selfWeightRoof
            // 
            resources.ApplyResources(this.selfWeightRoof, "selfWeightRoof");
            this.selfWeightRoof.Properties.Appearance.Options.UseTextOptions = true;
            this.selfWeightRoof.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.selfWeightRoof.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeightRoof.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.selfWeightRoof.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeightRoof.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.selfWeightRoof.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeightRoof.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeightRoof.Properties.EditFormat.FormatString = "f1";
            this.selfWeightRoof.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // labelkNRoof
            // 
            resources.ApplyResources(this.labelkNRoof, "labelkNRoof");
            // 
            // labelSWRoof
            // 
            resources.ApplyResources(this.labelSWRoof, "labelSWRoof");
            // 
            // floorInfo
            // 
            resources.ApplyResources(this.floorInfo, "floorInfo");
            // 
            // buttonEdit_psi0_2.Properties
            // 
            this.buttonEdit_psi0_2.Properties.Appearance.Options.UseTextOptions = true;
            this.buttonEdit_psi0_2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonEdit_psi0_2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonEdit_psi0_2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonEdit_psi0_2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.buttonEdit_psi0_2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonEdit_psi0_2.Properties.DisplayFormat.FormatString = "f1";
            this.buttonEdit_psi0_2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.buttonEdit_psi0_2.Properties.EditFormat.FormatString = "f1";
            this.buttonEdit_psi0_2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // thickness.Properties
            // 
            this.thickness.Properties.Mask.EditMask = resources.GetString("thickness.Properties.Mask.EditMask");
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
            this.selfWeight1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.selfWeight1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeight1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.selfWeight1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeight1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.selfWeight1.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeight1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight1.Properties.EditFormat.FormatString = "f1";
            this.selfWeight1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            // 
            // liveLoad1.Properties
            // 
            this.liveLoad1.Properties.Appearance.Options.UseTextOptions = true;
            this.liveLoad1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.liveLoad1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.liveLoad1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.liveLoad1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.liveLoad1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.liveLoad1.Properties.DisplayFormat.FormatString = "f2";
            this.liveLoad1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.liveLoad1.Properties.EditFormat.FormatString = "f2";
            this.liveLoad1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // slabWeightCoefficient1.Properties
            // 
            this.slabWeightCoefficient1.Properties.Appearance.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.slabWeightCoefficient1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.slabWeightCoefficient1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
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
            this.selfWeight2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.selfWeight2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeight2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.selfWeight2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeight2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.selfWeight2.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeight2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight2.Properties.EditFormat.FormatString = "f1";
            this.selfWeight2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            // 
            // buttonEdit_psi0_1.Properties
            // 
            this.buttonEdit_psi0_1.Properties.Appearance.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonEdit_psi0_1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonEdit_psi0_1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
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
            // MaterialRoofConcrete_EditControl
            // 
            this.Name = "MaterialRoofConcrete_EditControl";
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
