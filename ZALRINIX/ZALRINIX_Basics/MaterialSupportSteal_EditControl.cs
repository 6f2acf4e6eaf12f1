/*
 * Adds a steal-type combo box to the support-material editor. The constructor that takes a
 * MaterialSupportSteal fills the combo from Steal.StealTypes, leaving out none, and selects the
 * entry that matches the edited material. Choosing an entry writes the type back to curType, sets
 * four dependent material properties from Steal lookups, and refreshes propertyTree. The CurType
 * setter re-selects the combo whenever another material is assigned. Combo index i always stands
 * for the enum value at position i + 1 in Enum.GetValues.
 */
using System;
using DevExpress.XtraEditors;

#nullable enable
namespace ZALRINIX
{
    /// <summary>Edit control for material support schedules (with steal types).</summary>
    public class MaterialSupportSteal_EditControl : MaterialSupport_EditControl
    {
        #region controls

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer? components = null;

        /// <summary>Combo box for steal types.</summary>
        protected ComboBoxEdit stealType;
        /// <summary>Label for steal types.</summary>
        protected LabelControl labelSteal;

        #endregion


        #region constructor

        /// <summary>Constructor.</summary>
        public MaterialSupportSteal_EditControl()
        {
            // This constructor adds no combo items and selects nothing, so the steal combo stays
            // empty.
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>Constructor.</summary>
        /// <param name="selectedType">Referenced (support) material for editing.</param>
        /// <param name="usedNorm">Used norm.</param>
        public MaterialSupportSteal_EditControl(MaterialSupportSteal selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            // InitializeComponent runs after base(selectedType, usedNorm) because it adds the
            // combo to propertyGroup and touches area and typeName, which must already exist.
            InitializeComponent();
            Global.SetScale(this);

            // Enum.GetValues returns values sorted by numeric value, and none is skipped. The
            // index arithmetic below relies on this: combo index 0 is the type with value 1, and
            // value 3 sits at index 2.
            foreach (Steal.StealTypes item in Enum.GetValues(typeof(Steal.StealTypes)))
            {
                if (item != Steal.StealTypes.none)
                {
                    stealType.Properties.Items.Add(Steal.StealTypeNames[(int)item]);
                }
            }
            if (curType != null)
            {
                // Subtracting 1 turns the enum value into its combo slot. The handler is already
                // attached, so when this changes the index, stealType_SelectedIndexChanged runs
                // and overwrites the dependent properties with Steal's values.
                stealType.SelectedIndex = (int)((MaterialSupportSteal)curType).StealType - 1;
            }
        }

        #endregion

        #region windows forms controls

        /// <summary>
        /// The base setter runs first so that curType already refers to the new material when the
        /// combo is re-selected from it.
        /// </summary>
        public override MType? CurType
        {
            get => base.CurType;
            set
            {
                base.CurType = value;

                if (curType != null)
                {
                    stealType.SelectedIndex = (int)((MaterialSupportSteal)curType).StealType - 1;
                }
            }
        }

        private void stealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The inverse mapping reads position SelectedIndex + 1 of Enum.GetValues. Index 2
                // gives the value at position 3, and no selection (-1) gives position 0, the first
                // enum value.
                if (curType != null)
                {
                    ((MaterialSupportSteal)curType).StealType = (Steal.StealTypes)Enum.GetValues(typeof(Steal.StealTypes)).GetValue(stealType.SelectedIndex + 1);

                    // update dependent material properties
                    if (stealType.SelectedIndex != -1)
                    {
                        // The Steal lookups receive the combo index, not the enum value.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = Steal.GetRhoVal(stealType.SelectedIndex);
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = Steal.GetEModVal(stealType.SelectedIndex);
                        curType[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = Steal.GetMueVal(stealType.SelectedIndex);
                        curType[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = Steal.GetAlphaTVal(stealType.SelectedIndex);
                    }
                    else
                    {
                        // With no selection, all four dependent properties are set to zero instead
                        // of keeping stale values.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = 0.0;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSupportSteal_EditControl));
            this.stealType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelSteal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stealType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // area
            // 
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.stealType);
            this.propertyGroup.Controls.Add(this.labelSteal);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelSteal, 0);
            this.propertyGroup.Controls.SetChildIndex(this.stealType, 0);
            // 
            // stealType
            // 
            resources.ApplyResources(this.stealType, "stealType");
            this.stealType.Name = "stealType";
            this.stealType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("stealType.Properties.Buttons"))))});
            this.stealType.SelectedIndexChanged += new System.EventHandler(this.stealType_SelectedIndexChanged);
            // 
            // labelSteal
            // 
            resources.ApplyResources(this.labelSteal, "labelSteal");
            this.labelSteal.Name = "labelSteal";
            // 
            // MaterialSupportSteal_EditControl
            // 
            this.Name = "MaterialSupportSteal_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stealType.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
