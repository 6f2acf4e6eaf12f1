/*
 * Edits a concrete support material. The grade chosen in a combo box, listed from the
 * ConcreteDIN_EN_NA_DE enum and name table, is written to the material. It drives table lookups
 * for density, both moduli, cylinder strength and thermal coefficient, which are stored through
 * the material's string indexer. The constructor, the CurType setter and the user all reach
 * concreteType_SelectedIndexChanged by changing the combo index. A manual density edit in the
 * inherited property tree runs propertyTree_CellValueChanged, which recomputes one modulus for the
 * current grade; no self weight is derived here.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Userinterface-Element zum Darstellen und Verändern der Eigenschaften eines MaterialSupport_DIN_EN-Objektes.
    /// </summary>
    public class MaterialSupportConcreteDIN_EN_EditControl : MaterialSupport_EditControl
    {
        #region Variablen für Sonstiges
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Variablen für grafische Elemente
        /// <summary>
        /// Grade selector; its SelectedIndex is the table row passed to the ConcreteDIN_EN_NA_DE
        /// getters, with -1 meaning no grade.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit concreteType;
        protected DevExpress.XtraEditors.LabelControl labelConcrete;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Standardkonstruktor des EditControls - Graphische Elemente werden initialisiert
        /// </summary>
        public MaterialSupportConcreteDIN_EN_EditControl() : base()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Konstruktor des EditControls für ein bestimmtes MaterialSupport_DIN_EN-Objekt. Graphische Elemente werden initialisiert und die Eigenschaften des
        /// MaterialSupport_DIN_EN-Objektes darin geladen.
        /// </summary>
        /// <param name="selectedType">Zu beobachtendes MaterialSupport_DIN_EN-Objekt</param>
        /// <param name="usedNorm">Verwendete Norm</param>
        public MaterialSupportConcreteDIN_EN_EditControl(MaterialSupportConcreteDIN_EN_NA_DE selectedType, Norm usedNorm): base(selectedType,usedNorm)
        {
            // Runs before the combo is filled and selected, since it creates concreteType and
            // attaches concreteType_SelectedIndexChanged.
            InitializeComponent();
            Global.SetScale(this);
            // Items follow Enum.GetValues order, and each name comes from ConcreteTypeNames at the
            // value's integer.
            foreach(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA id in Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)))
            {
                // Benutzerdefiniert is skipped, so combo index i corresponds to enum position i +
                // 1 and to table index i in the ConcreteDIN_EN_NA_DE getters.
                if (id!=ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none)concreteType.Properties.Items.Add(ConcreteDIN_EN_NA_DE.ConcreteTypeNames[(int)id]);
            }
            // From here on, edits to the density row of the inherited tree reach
            // propertyTree_CellValueChanged.
            propertyTree.CellValueChanged += propertyTree_CellValueChanged;
            // Converts the stored grade to its combo index; for example, a stored ConcreteType
            // with integer value 3 selects item 2. When this changes the index,
            // concreteType_SelectedIndexChanged runs and the table values overwrite what the
            // material held.
            if(curType != null) concreteType.SelectedIndex = (int)((MaterialSupportConcreteDIN_EN_NA_DE)curType).ConcreteType - 1;
        }

        /// <summary>
        /// base.CurType is assigned first so that curType holds the new material before the cast; a
        /// material that is not a MaterialSupportConcreteDIN_EN_NA_DE makes the cast throw
        /// InvalidCastException, which nothing here catches.
        /// </summary>
        public override MType CurType { get => base.CurType; set { 
                base.CurType = value;
                // The combo index is the stored enum value minus one, because Benutzerdefiniert is
                // not offered in the list. Changing it fires concreteType_SelectedIndexChanged,
                // which rewrites the properties.
                if (curType != null) concreteType.SelectedIndex = (int)((MaterialSupportConcreteDIN_EN_NA_DE)curType).ConcreteType -1;
            } }
        #endregion

        #region Methoden

        /// <summary>
        /// The grade stored on the material is the enum member at position SelectedIndex + 1, so a
        /// cleared combo (index -1) stores the first member. The table fill and the tree refresh
        /// run even when the handler was raised by the constructor or by CurType.
        /// </summary>
        private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType!=null)
                {
                    ((MaterialSupportConcreteDIN_EN_NA_DE)curType).ConcreteType = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)).GetValue(concreteType.SelectedIndex + 1);

                    if (concreteType.SelectedIndex != -1)
                    {
                        // Density is stored first because both modulus lookups read it back from
                        // the material.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = ConcreteDIN_EN_NA_DE.GetRhoVal(concreteType.SelectedIndex);
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = ConcreteDIN_EN_NA_DE.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        // Strength and thermal coefficient are read by grade row only, without
                        // density.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = ConcreteDIN_EN_NA_DE.GetFckVal(concreteType.SelectedIndex);
                        curType[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = ConcreteDIN_EN_NA_DE.GetAlphaTVal(concreteType.SelectedIndex);
                    }
                    else
                    {
                        // With no grade chosen, the table values are zeroed. The thermal expansion
                        // coefficient is left unchanged. A support has no self-weight field to
                        // reset.
                        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;
                        curType[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;
                    }
                    // Property writes through the indexer are not shown until the tree is
                    // refreshed.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                // Errors are reported in a message box and swallowed, so a bad table lookup does
                // not close the editor.
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void propertyTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // The density row is identified by its display text prefix. Only the modulus from
            // GetEModVal follows a manual density edit here.
            if (e.Node.GetDisplayText(0).StartsWith(Properties.Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                // Without a grade there is no row to look up, so the modulus keeps its value; the
                // tree is still refreshed below.
                if (concreteType.SelectedIndex!=-1)
                {
                    curType[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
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
        /// Inherited editors are held in BeginInit and layout suspension while the area field gets
        /// a one-decimal number format and the new controls are added. Each SetChildIndex(…, 0)
        /// call moves a control to the front, so concreteType, moved last, ends frontmost in
        /// propertyGroup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MaterialSupportConcreteDIN_EN_EditControl));
            this.concreteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelConcrete = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            ((System.Windows.Forms.Control)(this.propertyGroup)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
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
            this.propertyGroup.Controls.Add(this.concreteType);
            this.propertyGroup.Controls.Add(this.labelConcrete);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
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
            // MaterialSupportConcreteDIN_EN_EditControl
            // 
            this.Name = "MaterialSupportConcreteDIN_EN_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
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
