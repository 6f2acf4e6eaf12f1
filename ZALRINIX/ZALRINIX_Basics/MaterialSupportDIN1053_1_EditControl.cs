/*
 * Edits a masonry material type of class MaterialSupportDIN1053_1 through combo boxes for brick
 * type, stone strength, bulk density class, mortar group and grip type, plus the inherited
 * jointMortared check box. Each selection handler writes the choice into curType. Every handler
 * except the bulk density one then calls SetPropertyVals, which looks values up in
 * DIN1053_1_Tables, writes them into the type's property list and refreshes propertyTree. Loading
 * a type, in the constructor or the CurType setter, sets the combo boxes from the stored fields.
 * Those assignments fire the same handlers, so three stored property values are read first and
 * written back afterwards, and the recalculation cannot overwrite them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using ZALRINIX.Properties;
using TextNoTranslation = ZALRINIX.Properties.Text_NoTranslation;
using DevExpress.XtraEditors;
using SAF;


namespace ZALRINIX {
    /// <summary>
    /// Every handler and SetPropertyVals cast curType to MaterialSupportDIN1053_1, so any type
    /// handed to this control must be of that class or the cast throws.
    /// </summary>
    public class MaterialSupportDIN1053_1_EditControl : MaterialSupportCommonMasonry_EditControl {
        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
        /// <summary>
        /// Shown together with labelWarning when a table lookup in SetPropertyVals returns NaN for
        /// a brick and mortar pairing other than the one labelWarnTextAdobe covers.
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelWarnText;
        protected DevExpress.XtraEditors.LabelControl labelWarning;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Item indexes 0, 1 and 2 stand for the factors 0.025, 0.033 and 0.04 applied to
        /// Stonestrength for MaterialProperty_Steinzugfestigkeit; index -1 means a custom value
        /// that SetPropertyVals leaves alone.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneStrength;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrick;
        /// <summary>
        /// Shown with labelWarning only for the Mauerziegel with Dünnbettmörtel pairing, where
        /// SetPropertyVals forces four strength values to NaN.
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelWarnTextAdobe;

        public MaterialSupportDIN1053_1_EditControl() {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MaterialSupportDIN1053_1_EditControl(MaterialSupportDIN1053_1 selectedType, Norm usedNorm)
            : base(selectedType, usedNorm) {
            InitializeComponent();
            Global.SetScale(this);

            // Brick and mortar items are the enum values themselves, without none, so the handlers
            // can cast SelectedItem straight back to the enum.
            foreach (Masonry_Definitions.BuildingBrickType item in Enum.GetValues(typeof(Masonry_Definitions.BuildingBrickType))) {
                if (item != Masonry_Definitions.BuildingBrickType.none) {
                    comboBoxBrick.Properties.Items.Add(item);
                }
            }

            foreach (Masonry_Definitions.MortarGroup item in Enum.GetValues(typeof(Masonry_Definitions.MortarGroup))) {
                if (item != Masonry_Definitions.MortarGroup.none) {
                    comboBoxMortar.Properties.Items.Add(item);
                }
            }
            if (curType != null) {
                // Read before any combo box is set: each assignment below fires a
                // SelectedIndexChanged handler that runs SetPropertyVals, which replaces these
                // three values with table results or zeros.
                double poissonRatio = Convert.ToDouble(curType[TextNoTranslation.MaterialProperty_Querkontraktionszahl]);
                double tempExpansionCoeff = Convert.ToDouble(curType[TextNoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                double brickTensileStrength = Convert.ToDouble(curType[TextNoTranslation.MaterialProperty_Steinzugfestigkeit]);

                // none maps to an empty selection, and an empty selection makes the brick handler
                // store none again, so the round trip keeps the field unchanged.
                if (((MaterialSupportDIN1053_1)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none) {
                    comboBoxBrick.SelectedItem = ((MaterialSupportDIN1053_1)curType).BrickTypeVal;
                }
                else {
                    comboBoxBrick.SelectedItem = null;
                    comboBoxBrick.SelectedIndex = -1;
                }

                if (((MaterialSupportDIN1053_1)curType).Stonestrength > 0) {
                    // Matched by text against the resource items of comboBoxStoneStrength; the
                    // handler converts the item back with Convert.ToInt32, and a null item there
                    // yields 0.
                    comboBoxStoneStrength.SelectedItem = ((MaterialSupportDIN1053_1)curType).Stonestrength.ToString();
                }
                else {
                    comboBoxStoneStrength.SelectedItem = null;
                    comboBoxStoneStrength.SelectedIndex = -1;
                }

                // The stored class string is selected as an item; an empty string clears the
                // selection, which makes the handler set MaterialProperty_Rohdichte to 0.0.
                if (((MaterialSupportDIN1053_1)curType).BulkDensityClass != string.Empty) {
                    comboBoxBulkDensitiyClass.SelectedItem = ((MaterialSupportDIN1053_1)curType).BulkDensityClass;
                }
                else {
                    comboBoxBulkDensitiyClass.SelectedItem = null;
                    comboBoxBulkDensitiyClass.SelectedIndex = -1;
                }

                if (((MaterialSupportDIN1053_1)curType).MortarVal != Masonry_Definitions.MortarGroup.none) {
                    comboBoxMortar.SelectedItem = ((MaterialSupportDIN1053_1)curType).MortarVal;
                }
                else {
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                }

                //strength needs to be reapplied from the read values!
                curType[TextNoTranslation.MaterialProperty_Steinzugfestigkeit] = brickTensileStrength;

                // This value is divided by Stonestrength below; with Stonestrength 0 the quotient
                // is infinite or NaN, matches none of the three factors, and leaves the grip type
                // unselected.
                double BrickTensileStrength = Convert.ToDouble(((MaterialSupportDIN1053_1)curType)[TextNoTranslation.MaterialProperty_Steinzugfestigkeit]);

                //Check if current value matches a combobox item
                if (0.025 == Math.Round(BrickTensileStrength / ((MaterialSupportDIN1053_1)curType).Stonestrength, 6)) {
                    comboBoxGripType.SelectedIndex = 0;
                }
                else if (0.033 == Math.Round(BrickTensileStrength / ((MaterialSupportDIN1053_1)curType).Stonestrength, 6)) {
                    comboBoxGripType.SelectedIndex = 1;
                }
                else if (0.040 == Math.Round(BrickTensileStrength / ((MaterialSupportDIN1053_1)curType).Stonestrength, 6)) {
                    comboBoxGripType.SelectedIndex = 2;
                }//if not -> custom value -> no combobox item selected
                else {
                    // A custom ratio leaves the index at -1; SetPropertyVals has no case for -1,
                    // so the custom value restored above survives any later recalculation.
                    comboBoxGripType.SelectedIndex = -1;
                    comboBoxGripType.SelectedItem = null;
                }

                // Restored last, because the grip type assignment may have run SetPropertyVals
                // again and written brick table values over these two.
                curType[TextNoTranslation.MaterialProperty_Querkontraktionszahl] = poissonRatio;
                curType[TextNoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = tempExpansionCoeff;
            }
        }

        /// <summary>
        /// Follows the same load sequence as the constructor. Here the three values are read from
        /// the incoming value before base.CurType is assigned; a null value leaves them at 0.0, and
        /// the block below runs only when curType is non-null.
        /// </summary>
        public override MType CurType {
            get {
                return base.CurType;
            }
            set {
                double poissonRatio = 0.0;
                double tempExpansionCoeff = 0.0;
                double brickTensileStrength = 0.0;
                if (value != null) {
                    poissonRatio = Convert.ToDouble(value[TextNoTranslation.MaterialProperty_Querkontraktionszahl]);
                    tempExpansionCoeff = Convert.ToDouble(value[TextNoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                    brickTensileStrength = Convert.ToDouble(value[TextNoTranslation.MaterialProperty_Steinzugfestigkeit]);
                }
                base.CurType = value;
                if (curType != null) {
                    if (((MaterialSupportDIN1053_1)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none) {
                        comboBoxBrick.SelectedItem = ((MaterialSupportDIN1053_1)curType).BrickTypeVal;
                    }
                    else { 
                        comboBoxBrick.SelectedItem = null;
                        comboBoxBrick.SelectedIndex = -1;
                    }

                    if (((MaterialSupportDIN1053_1)curType).Stonestrength > 0) {
                        comboBoxStoneStrength.SelectedItem = ((MaterialSupportDIN1053_1)curType).Stonestrength.ToString();
                    }
                    else {
                        comboBoxStoneStrength.SelectedItem = null;
                        comboBoxStoneStrength.SelectedIndex = -1;
                    }

                    if (((MaterialSupportDIN1053_1)curType).BulkDensityClass != string.Empty) {
                        comboBoxBulkDensitiyClass.SelectedItem = ((MaterialSupportDIN1053_1)curType).BulkDensityClass;
                    }
                    else {
                        comboBoxBulkDensitiyClass.SelectedItem = null;
                        comboBoxBulkDensitiyClass.SelectedIndex = -1;
                    }

                    if (((MaterialSupportDIN1053_1)curType).MortarVal != Masonry_Definitions.MortarGroup.none) {
                        comboBoxMortar.SelectedItem = ((MaterialSupportDIN1053_1)curType).MortarVal;
                    }
                    else {
                        comboBoxMortar.SelectedItem = null;
                        comboBoxMortar.SelectedIndex = -1;
                    }

                    //strength needs to be reapplied from the read values!
                    curType[TextNoTranslation.MaterialProperty_Steinzugfestigkeit] = brickTensileStrength;

                    // Re-read after the write above, so the grip type match below works on the
                    // stored value and not on one recalculated by an earlier handler.
                    double BrickTensileStrength = Convert.ToDouble(((MaterialSupportDIN1053_1)curType)[TextNoTranslation.MaterialProperty_Steinzugfestigkeit]);

          //Check if current value matches a combobox item
          if (0.025 == Math.Round(BrickTensileStrength / ((MaterialSupportDIN1053_1)curType).Stonestrength,6)) {
              comboBoxGripType.SelectedIndex = 0;
          }
          else if (0.033 == Math.Round(BrickTensileStrength / ((MaterialSupportDIN1053_1)curType).Stonestrength, 6)) {
                        comboBoxGripType.SelectedIndex = 1;
          }
          else if (0.040 == Math.Round(BrickTensileStrength / ((MaterialSupportDIN1053_1)curType).Stonestrength, 6)) {
                        comboBoxGripType.SelectedIndex = 2;
          }//if not -> custom value -> no combobox item selected
          else {
                        // As in the constructor, index -1 keeps a custom tensile strength, because
                        // the switch in SetPropertyVals has no case for it.
                        comboBoxGripType.SelectedIndex = -1;
                        comboBoxGripType.SelectedItem = null;
                    }

                    curType[TextNoTranslation.MaterialProperty_Querkontraktionszahl] = poissonRatio;
                    curType[TextNoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = tempExpansionCoeff;
                }
            }
        }

        /// <summary>
        /// Stores the brick enum, or none for an empty selection, then recalculates. Any exception,
        /// such as a failed cast or table lookup, is shown in an error box instead of leaving the
        /// event handler.
        /// </summary>
        private void comboBoxBrick_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (curType != null) {
                    if (comboBoxBrick.SelectedIndex != -1) {
                        ((MaterialSupportDIN1053_1)curType).BrickTypeVal = (Masonry_Definitions.BuildingBrickType)comboBoxBrick.SelectedItem;
                    }
                    else {
                        ((MaterialSupportDIN1053_1)curType).BrickTypeVal = Masonry_Definitions.BuildingBrickType.none;
                    }

                    SetPropertyVals();
                }
            }
            catch (Exception exp) {
                XtraMessageBox.Show(exp.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// There is no -1 branch here: an empty selection gives a null item, Convert.ToInt32 turns
        /// it into 0, and SetPropertyVals then zeroes every value that depends on stone strength.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (curType != null) {
                    ((MaterialSupportDIN1053_1)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
                    SetPropertyVals();
                }
            }
            catch (Exception exp) {
                XtraMessageBox.Show(exp.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does not call SetPropertyVals, because only MaterialProperty_Rohdichte depends on this
        /// class and it is written directly here.
        /// </summary>
        private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (curType != null) {
                    if (comboBoxBulkDensitiyClass.SelectedIndex != -1) {
                        CultureInfo de = new CultureInfo("de-DE", false);
                        ((MaterialSupportDIN1053_1)curType).BulkDensityClass = comboBoxBulkDensitiyClass.SelectedItem.ToString();
                        // Items are parsed with the de-DE number format, so a comma is the decimal
                        // separator.
                        double value = Math.Round(Convert.ToDouble((object)(comboBoxBulkDensitiyClass.SelectedItem), de.NumberFormat), 2);
                        //Rohdichte in kg/m^3
                        if (value > 1.5) {
                            curType[TextNoTranslation.MaterialProperty_Rohdichte] = Math.Round(value * 1000);
                        }
                        else {
                            curType[TextNoTranslation.MaterialProperty_Rohdichte] = Math.Round((value + 0.2) * 1000);
                        }
                    }
                    else {
                        ((MaterialSupportDIN1053_1)curType).BulkDensityClass = string.Empty;
                        // An empty selection clears both the stored class and the density.
                        curType[TextNoTranslation.MaterialProperty_Rohdichte] = 0.0;

                    }
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception exp) {
                XtraMessageBox.Show(exp.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirrors the brick handler: mortar none for an empty selection, and a failed cast or
        /// lookup is shown as an error.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (curType != null) {
                    if (comboBoxMortar.SelectedIndex != -1) {
                        ((MaterialSupportDIN1053_1)curType).MortarVal = (Masonry_Definitions.MortarGroup)comboBoxMortar.SelectedItem;
                    }
                    else {
                        ((MaterialSupportDIN1053_1)curType).MortarVal = Masonry_Definitions.MortarGroup.none;
                    }

                    SetPropertyVals();
                }
            }
            catch (Exception exp) {
                XtraMessageBox.Show(exp.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// MaterialProperty_Abgem_Haftscherfestigkeit depends on this check box through
        /// Get_sigma_oHS_Value, so the state is both stored on the type and recalculated.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e) {
            try {
                if (curType != null) {
                    ((MaterialSupportDIN1053_1)curType).ButtJointMortared = jointMortared.Checked;
                    SetPropertyVals();
                }
            }
            catch (Exception exp) {
                XtraMessageBox.Show(exp.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The grip factor is read from the combo index inside SetPropertyVals, so nothing is
        /// stored on the type here.
        /// </summary>
        private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (curType != null) {
                    SetPropertyVals();
                }
            }
            catch (Exception exp) {
                XtraMessageBox.Show(exp.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the derived properties from the type's fields and the combo box indexes; each
        /// value starts at 0.0 and stays there whenever an input it needs is missing. Brick and
        /// mortar enum values minus one are passed as table indexes, while stone strength uses its
        /// combo position, so the order of the comboBoxStoneStrength items must match the table.
        /// </summary>
        private void SetPropertyVals() {
            MaterialSupportDIN1053_1 currentType = (MaterialSupportDIN1053_1)curType;
            double eModul = 0.0;
            double compStress = 0.0;
            double edgeCompStress = 0.0;
            double biegeZugSpannung = 0.0;
            double querdehnzahl = 0.0;
            double tempCoeff = 0.0;
            double creepLimit = 0.0;
            // eModul is the brick factor times the same compressive value that compStress takes
            // below, so it needs brick, mortar and stone strength all set.
            if (currentType.BrickTypeVal == Masonry_Definitions.BuildingBrickType.none || currentType.MortarVal == Masonry_Definitions.MortarGroup.none || currentType.Stonestrength == 0) {
                eModul = 0.0;
            }
            else {
                if (comboBoxBrick.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1) {
                    eModul = DIN1053_1_Tables.GetEModFactor((int)currentType.BrickTypeVal - 1) * DIN1053_1_Tables.Get_sigma_o_Value(comboBoxStoneStrength.SelectedIndex, (int)currentType.MortarVal - 1);
                }
                else {
                    eModul = 0.0;
                }

            }
            if (currentType.MortarVal == Masonry_Definitions.MortarGroup.none) {
                compStress = 0.0;
                edgeCompStress = 0.0;
            }
            else {
                // edgeCompStress needs both combos selected but not a nonzero Stonestrength, so it
                // can hold a value while compStress is 0.
                if (comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1) {
                    //if stone strength is none, compressive strength should also be none
                    if (currentType.Stonestrength == 0) {
                        compStress = 0.0;
                        }
                    else {
                        compStress = DIN1053_1_Tables.Get_sigma_o_Value(comboBoxStoneStrength.SelectedIndex, (int)currentType.MortarVal - 1);
                    }
                    edgeCompStress = DIN1053_1_Tables.Get_sigma_oHS_Value((int)currentType.MortarVal - 1, jointMortared.Checked);
                }
                else {
                    compStress = 0.0;
                    edgeCompStress = 0.0;
                }
            }
            if (currentType.Stonestrength == 0) {
                biegeZugSpannung = 0.0;
            }
            else {
                if (comboBoxStoneStrength.SelectedIndex != -1) {
                    biegeZugSpannung = DIN1053_1_Tables.Get_sigma_Z_Value(comboBoxStoneStrength.SelectedIndex);
                }
                else {
                    biegeZugSpannung = 0.0;
                }
            }
            // These three come from the brick row alone and stay 0.0 when no brick type is chosen.
            if (comboBoxBrick.SelectedIndex != -1 && currentType.BrickTypeVal != Masonry_Definitions.BuildingBrickType.none) {
                querdehnzahl = DIN1053_1_Tables.GetMueValue((int)currentType.BrickTypeVal - 1);
                tempCoeff = DIN1053_1_Tables.GetAlphaTValue((int)currentType.BrickTypeVal - 1);
                creepLimit = DIN1053_1_Tables.GetPhi_infValue((int)currentType.BrickTypeVal - 1);
            }

            // This pairing replaces whatever the tables gave for the four strength values with NaN
            // and shows its own warning text; the brick-based values keep their table values.
            if (Masonry_Definitions.BuildingBrickType.Mauerziegel == currentType.BrickTypeVal && Masonry_Definitions.MortarGroup.Dünnbettmörtel == currentType.MortarVal) {
                double naNValue = double.NaN;
                biegeZugSpannung = naNValue;
                edgeCompStress = naNValue;
                compStress = naNValue;
                eModul = naNValue;
                labelWarning.Visible = true;
                labelWarnTextAdobe.Visible = true;
                labelWarnText.Visible = false;
            }
            else {
                
                labelWarning.Visible = false;
                labelWarnTextAdobe.Visible = false;
                // A NaN from a table lookup for any other pairing shows the general warning text
                // instead.
                if (double.IsNaN(eModul) || double.IsNaN(compStress) || double.IsNaN(edgeCompStress) || double.IsNaN(biegeZugSpannung)) {
                   
                    labelWarning.Visible = true;
                    labelWarnText.Visible = true;
                    labelWarnTextAdobe.Visible = false;
                }
                else {
                    labelWarning.Visible = false;
                    labelWarnText.Visible = false;
                }
            }
            // Properties are matched by name; entries with any other name keep their present
            // value.
            foreach (MTypeProperty matEle in currentType.Properties) {
                if (TextNoTranslation.MaterialProperty_Elastizitätsmodul == matEle.Name)
                    matEle.Value = eModul;
                else if (TextNoTranslation.MaterialProperty_Querkontraktionszahl == matEle.Name)
                    matEle.Value = querdehnzahl;
                else if (TextNoTranslation.MaterialProperty_Temperaturausdehnungskoeff == matEle.Name)
                    matEle.Value = tempCoeff;
                else if (TextNoTranslation.MaterialProperty_Zul_Druckspannung == matEle.Name)
                    matEle.Value = compStress;
                else if (TextNoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == matEle.Name)
                    matEle.Value = edgeCompStress;
                else if (TextNoTranslation.MaterialProperty_Zul_Biegezugspannung == matEle.Name)
                    matEle.Value = biegeZugSpannung;
                else if (TextNoTranslation.MaterialProperty_Steinzugfestigkeit == matEle.Name) {
                    // Example: index 1 with Stonestrength 12 gives 0.396. Index -1 has no case, so
                    // a custom value stays.
                    switch (comboBoxGripType.SelectedIndex) {
                        case 0: matEle.Value = 0.025*currentType.Stonestrength; break;
                        case 1: matEle.Value = 0.033*currentType.Stonestrength; break;
                        case 2: matEle.Value = 0.04*currentType.Stonestrength; break;
                    }
                }
                else if (TextNoTranslation.MaterialProperty_Endkriechzahl == matEle.Name) {
                    matEle.Value = creepLimit;
                }
            }

            // The tree shows the list that was just changed, so it must be refreshed to display
            // the new values.
            propertyTree.RefreshDataSource();
        }


        /// <summary>
        /// Releases the components container, if one was created, before the base control disposes
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the added combo boxes and labels, applies layout and text from the resources,
        /// and fills the stone strength, bulk density and grip type items from resource strings. It
        /// also hooks the SelectedIndexChanged handlers and the inherited jointMortared
        /// CheckedChanged handler, so every later selection change in the constructors runs them.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSupportDIN1053_1_EditControl));
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelWarnText = new DevExpress.XtraEditors.LabelControl();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxGripType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxStoneStrength = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxBrick = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelWarnTextAdobe = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // jointMortared
            // 
            resources.ApplyResources(this.jointMortared, "jointMortared");
            this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
            // 
            // stoneStrengthSpin
            // 
            resources.ApplyResources(this.stoneStrengthSpin, "stoneStrengthSpin");
            this.stoneStrengthSpin.Properties.Mask.EditMask = resources.GetString("stoneStrengthSpin.Properties.Mask.EditMask");
            // 
            // mortar
            // 
            resources.ApplyResources(this.mortar, "mortar");
            // 
            // brickType
            // 
            resources.ApplyResources(this.brickType, "brickType");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            // 
            // area
            // 
            resources.ApplyResources(this.area, "area");
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // labelCm
            // 
            resources.ApplyResources(this.labelCm, "labelCm");
            // 
            // labelArea
            // 
            resources.ApplyResources(this.labelArea, "labelArea");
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
            this.propertyGroup.Controls.Add(this.labelWarnTextAdobe);
            this.propertyGroup.Controls.Add(this.labelControl6);
            this.propertyGroup.Controls.Add(this.comboBoxBulkDensitiyClass);
            this.propertyGroup.Controls.Add(this.labelWarnText);
            this.propertyGroup.Controls.Add(this.labelWarning);
            this.propertyGroup.Controls.Add(this.labelControl5);
            this.propertyGroup.Controls.Add(this.comboBoxGripType);
            this.propertyGroup.Controls.Add(this.comboBoxMortar);
            this.propertyGroup.Controls.Add(this.comboBoxStoneStrength);
            this.propertyGroup.Controls.Add(this.comboBoxBrick);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.stoneStrengthSpin, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrick, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxGripType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWarning, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWarnText, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBulkDensitiyClass, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWarnTextAdobe, 0);

            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // comboBoxBulkDensitiyClass
            // 
            resources.ApplyResources(this.comboBoxBulkDensitiyClass, "comboBoxBulkDensitiyClass");
            this.comboBoxBulkDensitiyClass.Name = "comboBoxBulkDensitiyClass";
            this.comboBoxBulkDensitiyClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBulkDensitiyClass.Properties.Buttons")))),});
            this.comboBoxBulkDensitiyClass.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items1"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items2"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items3"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items4"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items5"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items6"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items7"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items8"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items9"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items10"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items11"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items12"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items13"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items14"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items15"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items16"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items17")});
            this.comboBoxBulkDensitiyClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBulkDensitiyClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxBulkDensitiyClass_SelectedIndexChanged);
            // 
            // labelWarnText
            // 
            this.labelWarnText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelWarnText, "labelWarnText");
            this.labelWarnText.Name = "labelWarnText";
            // 
            // labelWarning
            // 
            this.labelWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelWarning.Appearance.Font")));
            this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // comboBoxGripType
            // 
            resources.ApplyResources(this.comboBoxGripType, "comboBoxGripType");
            this.comboBoxGripType.Name = "comboBoxGripType";
            this.comboBoxGripType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxGripType.Properties.Buttons")))),});
            this.comboBoxGripType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxGripType.Properties.Items"),
            resources.GetString("comboBoxGripType.Properties.Items1"),
            resources.GetString("comboBoxGripType.Properties.Items2")});
            this.comboBoxGripType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxGripType.SelectedIndexChanged += new System.EventHandler(this.comboBoxGripType_SelectedIndexChanged);
            // 
            // comboBoxMortar
            // 
            resources.ApplyResources(this.comboBoxMortar, "comboBoxMortar");
            this.comboBoxMortar.Name = "comboBoxMortar";
            this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons")))),});
            this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
            // 
            // comboBoxStoneStrength
            // 
            resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
            this.comboBoxStoneStrength.Name = "comboBoxStoneStrength";
            this.comboBoxStoneStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneStrength.Properties.Buttons")))),});
            this.comboBoxStoneStrength.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxStoneStrength.Properties.Items"),
            resources.GetString("comboBoxStoneStrength.Properties.Items1"),
            resources.GetString("comboBoxStoneStrength.Properties.Items2"),
            resources.GetString("comboBoxStoneStrength.Properties.Items3"),
            resources.GetString("comboBoxStoneStrength.Properties.Items4"),
            resources.GetString("comboBoxStoneStrength.Properties.Items5"),
            resources.GetString("comboBoxStoneStrength.Properties.Items6"),
            resources.GetString("comboBoxStoneStrength.Properties.Items7"),
            resources.GetString("comboBoxStoneStrength.Properties.Items8"),
            resources.GetString("comboBoxStoneStrength.Properties.Items9")});
            this.comboBoxStoneStrength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
            // 
            // comboBoxBrick
            // 
            resources.ApplyResources(this.comboBoxBrick, "comboBoxBrick");
            this.comboBoxBrick.Name = "comboBoxBrick";
            this.comboBoxBrick.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBrick.Properties.Buttons")))),});
            this.comboBoxBrick.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBrick.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrick_SelectedIndexChanged);
            // 
            // labelWarnTextAdobe
            // 
            this.labelWarnTextAdobe.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelWarnTextAdobe, "labelWarnTextAdobe");
            this.labelWarnTextAdobe.Name = "labelWarnTextAdobe";
            // 
            // MaterialSupportDIN1053_1_EditControl
            // 
            this.Name = "MaterialSupportDIN1053_1_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
