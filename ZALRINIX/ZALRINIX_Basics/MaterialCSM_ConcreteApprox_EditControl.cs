/*
 * Edits a concrete material type. A combo box picks a concrete class and a spin editor sets the
 * width, and both write back to curType, the type held by the base control. Picking a class fills
 * density, two elastic moduli, cylinder strength and thermal expansion from ConcreteDIN_EN_NA_DE
 * into the property tree. Editing the density in the tree recomputes one modulus. Both
 * constructors run InitializeComponent before Global.SetScale, so the designer's controls exist
 * when they are scaled.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Control zur Bearbeitung eines Materialtyps für Common Schalltransmissionsmodell
    /// </summary>
    public partial class MaterialCSM_ConcreteApprox_EditControl : MaterialWall_EditControl
    {
        /// <summary>
        /// Control zur Bearbeitung eines Materialtyps für Common Schalltransmissionsmodell
        /// </summary>
        public MaterialCSM_ConcreteApprox_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Constructor zum Anzeigen der Daten des Materialtyps zur Bearbeitung
        /// </summary>
        public MaterialCSM_ConcreteApprox_EditControl(MaterialCSM_ConcreteApprox selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // Lists every enum value except none, in GetValues order, so combo index i stands for
            // the (i+1)-th enum value. The handlers and SelectedIndex = ConcreteType - 1 depend on
            // this offset of one.
            foreach (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA concreteType in Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)))
            {
                if (concreteType != ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none)
                {
                    // The name table is indexed by the enum's integer value, not by the combo
                    // position.
                    this.concreteType.Properties.Items.Add(ConcreteDIN_EN_NA_DE.ConcreteTypeNames[(int)concreteType]);
                }
            }

            // The handler is attached only here, so a control built with the parameterless
            // constructor never recomputes the modulus when the density is edited.
            propertyTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(propertyTree_CellValueChanged);

            if (curType != null)
            {
                // Assigning SelectedIndex raises SelectedIndexChanged when the index changes, so
                // the handler overwrites the stored density, moduli and strength with table values
                // for that class.
                this.concreteType.SelectedIndex = (int)((MaterialCSM_ConcreteApprox)curType).ConcreteType - 1;
                this.thickness.Value = (decimal)((MaterialCSM_ConcreteApprox)curType).Width;
            }

            // Gives the property tree the control's height minus the property group and a 5-pixel
            // margin.
            this.propertyTree.Height = this.Height - this.propertyGroup.Height - 5;
        }

        /// <summary>
        /// Swapping the edited type also pushes its concrete class and width into the editors, so
        /// the same selection-change side effects as in the constructor apply.
        /// </summary>
        public override MType CurType
        {
            get { return base.CurType; }
            set
            {
                base.CurType = value;
                if (curType != null)
                {
                    this.concreteType.SelectedIndex = (int)((MaterialCSM_ConcreteApprox)curType).ConcreteType - 1;
                    this.thickness.Value = (decimal)((MaterialCSM_ConcreteApprox)curType).Width;
                }
            }
        }

        /// <summary>
        /// The combo index is passed straight to the table lookups. For example, index 0 selects
        /// the first class after none and also reads table row 0.
        /// </summary>
        private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialCSM_ConcreteApprox)curType).ConcreteType = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)).GetValue(concreteType.SelectedIndex + 1);
                    if (concreteType.SelectedIndex != -1)
                    {                        
                        // Density is stored first because the next two lookups read it back as
                        // their input.
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = ConcreteDIN_EN_NA_DE.GetRhoVal(concreteType.SelectedIndex);                     
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = ConcreteDIN_EN_NA_DE.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = ConcreteDIN_EN_NA_DE.GetFckVal(concreteType.SelectedIndex);                        
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = ConcreteDIN_EN_NA_DE.GetAlphaTVal(concreteType.SelectedIndex); 
                    }
                    else
                    {
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0; 
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;
                    }
                    // Refreshes the tree so the newly written values are shown at once.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception except)
            {
                XtraMessageBox.Show(except.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void propertyTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {

            // Matches the row by the prefix of its first-column text, so a label with a unit
            // suffix still matches.
            if (e.Node.GetDisplayText(0).StartsWith(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                if (concreteType.SelectedIndex != -1)
                {
                    // Uses the edited value e.Value as the new density, together with the selected
                    // class.
                    curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                }
                propertyTree.RefreshDataSource();
            }
        }

        /// <summary>
        /// Conversion errors from the editor value are caught and shown in an error message box
        /// instead of being rethrown.
        /// </summary>
        private void thickness_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialCSM_ConcreteApprox)curType).Width = Convert.ToInt32(thickness.EditValue);
                }
            }
            catch (Exception except)
            {
                XtraMessageBox.Show(except.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected DevExpress.XtraEditors.ComboBoxEdit concreteType;
        protected DevExpress.XtraEditors.LabelControl labelConcrete;
        protected DevExpress.XtraEditors.SpinEdit thickness;
    }
}
