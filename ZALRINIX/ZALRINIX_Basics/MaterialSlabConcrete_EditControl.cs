/*
 * Shows and edits a concrete slab material by adding a concrete-class drop-down to the shared slab
 * editor. Choosing a class writes density, two moduli, strength and thermal expansion from
 * Concrete into curType, then recomputes self-weight from thickness. Editing the density row in
 * the property tree recomputes the moduli from the typed value. Both paths end by refreshing the
 * tree so derived values appear at once.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using ZALRINIX.Properties;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class MaterialSlabConcrete_EditControl : MaterialSlab_EditControl
    {
        /// <summary>
        /// Released by Dispose only when non-null; nothing shown here assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected DevExpress.XtraEditors.ComboBoxEdit concreteType;
        protected DevExpress.XtraEditors.LabelControl labelConcrete;

        /// <summary>
        /// Parameterless form fills no concrete classes and does not hook the property tree, so
        /// selection and density edits have no effect here.
        /// </summary>
        public MaterialSlabConcrete_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }
        public MaterialSlabConcrete_EditControl(MaterialSlabConcrete selectedType, Norm usedNorm)
            : base(selectedType, usedNorm, false)
        {
            InitializeComponent();
            Global.SetScale(this);

            // Betontypen in Auswahlliste eintragen
            foreach (Concrete.ConcreteTypes ct in Enum.GetValues(typeof(Concrete.ConcreteTypes)))
                if (ct != Concrete.ConcreteTypes.none)
                    concreteType.Properties.Items.Add(Concrete.ConcreteTypeNames[(int)ct]);

            // Eventhandler für Editieren
            propertyTree.CellValueChanged += propertyTree_CellValueChanged;

            // Momentan gesetzten Parameter anzeigen
            if (curType != null)
                concreteType.SelectedIndex = (int)((MaterialSlabConcrete)curType).ConcreteType - 1;
        }

        /// <summary>
        /// When the new type is null, the drop-down keeps its previous selection.
        /// </summary>
        public override MType CurType
        {
            get => base.CurType;
            set
            {
                base.CurType = value;
                // Setting the index fires concreteType_SelectedIndexChanged, which overwrites the
                // material values from the chosen class.
                if (curType != null)
                    concreteType.SelectedIndex = (int)((MaterialSlabConcrete)curType).ConcreteType - 1;
            }
        }

        private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ausgewählten Betontyp in aktuellem Typ speichern
                if (curType != null)
                {
                    ((MaterialSlabConcrete)curType).ConcreteType = (Concrete.ConcreteTypes)(Enum.GetValues(typeof(Concrete.ConcreteTypes)).GetValue(concreteType.SelectedIndex + 1));

                    if (concreteType.SelectedIndex != -1)
                    {
                        // Density must be written first, because the two moduli below read it back
                        // from curType.
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = Concrete.GetRhoVal(concreteType.SelectedIndex);
                        curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = Concrete.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = Concrete.GetFckVal(concreteType.SelectedIndex);
                        curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = Concrete.GetAlphaTVal(concreteType.SelectedIndex);

                        // Self-weight is thickness / 1000 × density / 1000 × 10. For example,
                        // thickness 200 and density 2500 give 0.2 × 2.5 × 10 = 5.0.
                        if (thickness.EditValue != null)
                            selfWeight1.EditValue = Convert.ToDouble(thickness.EditValue) / 1000 * Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000 * 10;
                        else
                            selfWeight1.EditValue = 0.0;
                    }
                    else
                    {
                        // With no selection, the derived values are reset to 0.0 and the
                        // self-weight is cleared.
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                        curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                        curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;
                        curType[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;
                        selfWeight1.EditValue = 0.0;
                    }

                    // Runs on both branches, so the tree reflects either the class values or the
                    // zeros.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and swallowed, so a failed selection leaves any
                // values already written in place.
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void propertyTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // wenn Rohdichte in Tabelle editiert wurde, E-Mod neu berechnen
            if (e.Node.GetDisplayText(0).StartsWith(Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                // With no class chosen there is no index to pass to Concrete, so only the refresh
                // runs.
                if (concreteType.SelectedIndex != -1)
                {
                    // e.Value holds the newly entered density, since curType may not yet have been
                    // read back.
                    curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                    // Only MaterialSlabConcreteArbitrary also gets the second modulus recalculated
                    // from the edited density. Other types keep the value set from the concrete
                    // class.
                    if (curType is MaterialSlabConcreteArbitrary)
                        curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = Concrete.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                }
                // The tree is refreshed so the recalculated moduli appear immediately.
                propertyTree.RefreshDataSource();
            }
        }

        /// <summary>
        /// Releases the designer container before the base editor releases its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the drop-down and its label to the inherited property group. BeginInit/EndInit and
        /// Suspend/ResumeLayout bracket the changes to base controls so they apply in one batch.
        /// Each SetChildIndex(…, 0) call moves a control to the front, so concreteType, set last,
        /// ends frontmost. The SelectedIndexChanged handler is attached here, before any
        /// constructor code sets the index.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSlabConcrete_EditControl));
            this.concreteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelConcrete = new DevExpress.XtraEditors.LabelControl();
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
            // thickness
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
            // MaterialSlabConcrete_EditControl
            // 
            this.Name = "MaterialSlabConcrete_EditControl";
            resources.ApplyResources(this, "$this");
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
    }
}
