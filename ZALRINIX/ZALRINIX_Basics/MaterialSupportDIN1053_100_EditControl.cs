/*
 * Edit panel for a masonry material type. The user picks a brick type, stone strength, bulk
 * density class, mortar group, grip type and whether butt joints are mortared. Each handler stores
 * the choice on the MaterialSupportDIN1053_100 held in curType. All but the bulk density handler
 * then call SetPropertyVals, which looks up the derived strengths, Poisson ratio and thermal
 * expansion in DIN1053_100_Tables, writes them into the type's property list, switches the warning
 * labels and refreshes the property tree. Loading a type, in the constructor or the CurType
 * setter, works by selecting combo items, which fires those same handlers; that is why a few
 * values are saved first and written back afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using ZALRINIX.Properties;
using static ZALRINIX.Masonry_Definitions;
using System.Globalization;

namespace ZALRINIX
{
    /// <summary>
    /// Summary description for MaterialSupportDIN1053EditControl.
    /// </summary>
    public class MaterialSupportDIN1053_100_EditControl : MaterialSupportCommonMasonry_EditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
        /// <summary>
        /// Shown by SetPropertyVals when a derived value is NaN and the brick and mortar pair is
        /// not the one covered by labelWarnTextAdobe.
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelWarnText;
        /// <summary>
        /// Shown by SetPropertyVals together with whichever of the two warning texts applies, and
        /// hidden when no value is NaN.
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelWarning;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Its index is never stored on the type. It selects the factor 0.025, 0.033 or 0.040 that
        /// SetPropertyVals multiplies with the stone strength, and on load it is recovered from
        /// that ratio.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        /// <summary>
        /// Items are resource strings. The selected index doubles as the row into the fk and fx2
        /// tables, and the item text is parsed to an integer for Stonestrength.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneStrength;
        /// <summary>
        /// Holds the BuildingBrickType values except none; a cleared selection stands for none.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrick;
        /// <summary>
        /// Shown in place of labelWarnText for the brick and mortar pair that SetPropertyVals sets
        /// to NaN itself.
        /// </summary>
        protected LabelControl labelWarnTextAdobe;

        /// <summary>
        /// Fills no enum items and loads no type, so the brick and mortar lists stay empty here.
        /// </summary>
        public MaterialSupportDIN1053_100_EditControl() : base()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so every control it can reach through this already
            // exists.
            Global.SetScale(this);
        }

        public MaterialSupportDIN1053_100_EditControl(MaterialSupportDIN1053_100 selectedType, Norm usedNorm) : base(selectedType, usedNorm)
        {
            InitializeComponent();

            Global.SetScale(this);

            // The brick and mortar lists are filled before curType is read, because selecting an
            // enum value below only succeeds if the item is already in the list.
            foreach (object item in Enum.GetValues(typeof(BuildingBrickType)))
            {
                // none is left out so it cannot be picked; the handlers map index -1 to none
                // instead.
                if ((BuildingBrickType)item != BuildingBrickType.none)
                    comboBoxBrick.Properties.Items.Add(item);
            }

            foreach (object item in Enum.GetValues(typeof(MortarGroup)))
            {
                if ((MortarGroup)item != MortarGroup.none)
                    comboBoxMortar.Properties.Items.Add(item);
            }


            // Poisson ratio, thermal expansion and stone tensile strength are read before any
            // combo box is touched, because the selection handlers recompute them from the tables.
            // They are written back at the end so values that differ from the table defaults
            // survive opening the panel.
            if (curType != null)
            {

                // Attribute merken, da sie als falscher Typ
                // (Deltaprop ist eigendlich doubles aber kommt als NaN)
                // vorliegen
                double querkontraktionszahl = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                double waermeausdehnungskoeff = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                double steinzugfestigkeits = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);


                // BrickTypeVal none has no item in the list, so the selection is cleared instead.
                if (((MaterialSupportDIN1053_100)curType).BrickTypeVal != BuildingBrickType.none)
                    comboBoxBrick.SelectedItem = ((MaterialSupportDIN1053_100)curType).BrickTypeVal;
                else
                {
                    comboBoxBrick.SelectedItem = null;
                    // With index -1 the brick handler stores none, and SetPropertyVals then treats
                    // every value that depends on the brick as 0.
                    comboBoxBrick.SelectedIndex = -1;
                }

                // Strengths of zero or below count as unset. The item is matched by its string
                // form, because the list holds resource strings.
                if (((MaterialSupportDIN1053_100)curType).Stonestrength > 0 )
                    comboBoxStoneStrength.SelectedItem = ((MaterialSupportDIN1053_100)curType).Stonestrength.ToString();
                else
                {
                    comboBoxStoneStrength.SelectedItem = null;
                    comboBoxStoneStrength.SelectedIndex = -1;
                }

                // A null class is not equal to string.Empty, so it takes the first branch and
                // assigns null as the selected item. Selecting a class also rewrites the density
                // from that class through its handler, because density is not among the saved
                // values.
                if (((MaterialSupportDIN1053_100)curType).BulkDensityClass != string.Empty )
                    comboBoxBulkDensitiyClass.SelectedItem = ((MaterialSupportDIN1053_100)curType).BulkDensityClass;
                else
                {
                    comboBoxBulkDensitiyClass.SelectedItem = null;
                    comboBoxBulkDensitiyClass.SelectedIndex = -1;
                }

                // Selecting the mortar runs the mortar handler and SetPropertyVals, so the
                // strengths are recomputed with all earlier selections already in place.
                if (((MaterialSupportDIN1053_100)curType).MortarVal != MortarGroup.none)
                    comboBoxMortar.SelectedItem = ((MaterialSupportDIN1053_100)curType).MortarVal;
                else
                {
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                }

                // The tensile strength is written back after the combo boxes are set, because
                // setting them raises SelectedIndexChanged and SetPropertyVals overwrites the
                // derived values. The grip type below is then read from the value the type arrived
                // with.
                curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit] = steinzugfestigkeits;

                // Read back through the indexer, so the ratio below uses exactly the value the
                // type now holds.
                double steinzugfestigkeit_ = Convert.ToDouble(((MaterialSupportDIN1053_100)curType)[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);

                // Grip type is not stored on the type; it is recovered from the ratio of stone
                // tensile strength to stone strength, rounded to six places. Only the exact ratios
                // 0.025, 0.033 and 0.040 map to items 0, 1 and 2. Example: tensile 0.5 over
                // strength 20 gives 0.025, so item 0.
                if (.025 == Math.Round(steinzugfestigkeit_ / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6))
                {
                    // Selecting this index runs the grip handler, which writes 0.025 times the
                    // stone strength back, and that equals the restored value up to the six-place
                    // rounding.
                    comboBoxGripType.SelectedIndex = 0;
                }
                else if (.033 == Math.Round(steinzugfestigkeit_ / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6))
                {
                    // Example: tensile 0.99 over strength 30 rounds to 0.033, so item 1.
                    comboBoxGripType.SelectedIndex = 1;
                }
                else if (.040 == Math.Round(steinzugfestigkeit_ / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6))
                {
                    comboBoxGripType.SelectedIndex = 2;
                }
                else
                {
                    // No match leaves no grip type. The grip handler's switch then has no case to
                    // run, so the restored tensile strength stays as it is.
                    comboBoxGripType.SelectedIndex = -1;
                    comboBoxGripType.SelectedItem = null;
                }

                // Attribute zurueckschreiben, sollten sie von den vorgegebenen Werten abweichen.
                curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = querkontraktionszahl;

                // This has to come after every selection above, because each handler's
                // SetPropertyVals call overwrites the Poisson ratio and thermal expansion with
                // table values or 0.
                curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = waermeausdehnungskoeff;

            }

        }



        /// <summary>
        /// Repeats the constructor's load sequence for a type assigned later. The same save,
        /// select, restore order applies, for the same reason.
        /// </summary>
        public override MType CurType
        {
            get => base.CurType;
            // Sequence: save three values from value, let the base setter run, select the combo
            // items, restore the tensile strength, derive the grip type, then restore the other
            // two values.
            set
            {
                // Attribute merken, da sie als falscher Typ
                // (Deltaprop ist eigendlich doubles aber kommt als NaN)
                // vorliegen
                double querkontraktionszahl = 0;
                // Zero is only a default; it is written back only when value is not null, and in
                // that case it has been replaced by the value's own number.
                double waermeausdehnungskoeff = 0;
                double steinzugfestigkeits = 0;

                // With a null value the saved numbers stay at zero and are never written back,
                // since the block below is skipped.
                if (value != null)
                {
                    querkontraktionszahl = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                    waermeausdehnungskoeff = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                    steinzugfestigkeits = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
                }



                // Values are saved from value before this call, and the combo boxes are set only
                // after it, so the handlers they fire work on the type that was just assigned.
                base.CurType = value;

                // If curType is null after the base setter, the combo boxes keep their current
                // selection.
                if (curType != null)
                {

                    if (((MaterialSupportDIN1053_100)curType).BrickTypeVal != BuildingBrickType.none)
                        comboBoxBrick.SelectedItem = ((MaterialSupportDIN1053_100)curType).BrickTypeVal;
                    else
                    {
                        comboBoxBrick.SelectedItem = null;
                        comboBoxBrick.SelectedIndex = -1;
                    }

                    if (((MaterialSupportDIN1053_100)curType).Stonestrength > 0)
                        comboBoxStoneStrength.SelectedItem = ((MaterialSupportDIN1053_100)curType).Stonestrength.ToString();
                    else
                    {
                        comboBoxStoneStrength.SelectedItem = null;
                        comboBoxStoneStrength.SelectedIndex = -1;
                    }

                    if (((MaterialSupportDIN1053_100)curType).BulkDensityClass != string.Empty)
                        comboBoxBulkDensitiyClass.SelectedItem = ((MaterialSupportDIN1053_100)curType).BulkDensityClass;
                    else
                    {
                        comboBoxBulkDensitiyClass.SelectedItem = null;
                        comboBoxBulkDensitiyClass.SelectedIndex = -1;
                    }

                    if (((MaterialSupportDIN1053_100)curType).MortarVal != MortarGroup.none)
                        comboBoxMortar.SelectedItem = ((MaterialSupportDIN1053_100)curType).MortarVal;
                    else
                    {
                        comboBoxMortar.SelectedItem = null;
                        comboBoxMortar.SelectedIndex = -1;
                    }

                    // Must come after the combo boxes are set and before the grip type is derived;
                    // see the constructor.
                    curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit] = steinzugfestigkeits;

                    // Same derivation as in the constructor, with the same three exact ratios.
                    double steinzugfestigkeit_ = Convert.ToDouble(((MaterialSupportDIN1053_100)curType)[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);

                    // A stone strength of zero makes the ratio infinite or NaN, so none of the
                    // three cases match and the grip type is cleared.
                    if (.025 == Math.Round(steinzugfestigkeit_ / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6))
                    {
                        comboBoxGripType.SelectedIndex = 0;
                    }
                    else if (.033 == Math.Round(steinzugfestigkeit_ / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6))
                    {
                        comboBoxGripType.SelectedIndex = 1;
                    }
                    else if (.040 == Math.Round(steinzugfestigkeit_ / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6))
                    {
                        comboBoxGripType.SelectedIndex = 2;
                    }
                    else
                    {
                        comboBoxGripType.SelectedIndex = -1;
                        // Cleared grip type: tensile strength keeps the value restored just above.
                        comboBoxGripType.SelectedItem = null;
                    }

                    // Attribute zurueckschreiben, sollten sie von den vorgegebenen Werten abweichen.
                    curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = querkontraktionszahl;

                    // Written last for the same reason as in the constructor: every earlier
                    // selection may have replaced it.
                    curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = waermeausdehnungskoeff;

                }
            }
        }

        /// <summary>
        /// Stores the chosen brick type, or none when cleared, then recomputes the derived
        /// properties. Any exception, including a failing cast of curType, is shown in an error box
        /// and not passed on.
        /// </summary>
        private void comboBoxBrick_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // curType can be null before a type is loaded; the handler then does nothing, and
                // that includes events raised while the designer code sets up the control.
                if (curType != null)
                {
                    if (comboBoxBrick.SelectedIndex != -1)
                        ((MaterialSupportDIN1053_100)curType).BrickTypeVal = (BuildingBrickType)comboBoxBrick.SelectedItem;
                    else
                        ((MaterialSupportDIN1053_100)curType).BrickTypeVal = BuildingBrickType.none;

                    // Brick type feeds the E-modulus, Poisson ratio and thermal expansion, and
                    // together with mortar it decides the NaN case.
                    SetPropertyVals();
                }


            }
            catch (Exception error)
            {
                // The message box is the only reaction to a failure. Whatever the handler had
                // already changed on the type stays changed.
                _ = XtraMessageBox.Show(error.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Parses the selected item text to an integer for Stonestrength. A cleared selection
        /// converts from null to 0, which SetPropertyVals treats as no stone strength; a text that
        /// is not an integer in the current culture throws and ends in the error box.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                if (curType != null)
                {
                    ((MaterialSupportDIN1053_100)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
                    SetPropertyVals();
                }


            }
            catch (Exception error)
            {
                _ = XtraMessageBox.Show(error.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this writes the density directly and does not call
        /// SetPropertyVals, so the strength values stay untouched.
        /// </summary>
        private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxBulkDensitiyClass.SelectedIndex != -1)
                    {
                        // Classes are parsed with German number format, so a comma is the decimal
                        // separator.
                        CultureInfo rohIf = new CultureInfo("de-DE", false);

                        ((MaterialSupportDIN1053_100)curType).BulkDensityClass = comboBoxBulkDensitiyClass.SelectedItem.ToString();

                        // Example: a string such as "1,2" parses to 1.2. The boundary case 1.5 is
                        // not above 1.5, so it gives (1.5 + 0.2) × 1000 = 1700. A text that does
                        // not parse throws after BulkDensityClass has already been stored, and the
                        // error box is shown.
                        double gewichtsMultiplikator = Math.Round(Convert.ToDouble(comboBoxBulkDensitiyClass.SelectedItem, rohIf.NumberFormat), 2);

                        // Classes above 1.5 give the density directly in kg per m³. Lower classes
                        // get 0.2 added first. Example: 2.0 gives 2000, 1.2 gives 1400.
                        if (gewichtsMultiplikator > 1.5)
                            curType[Text_NoTranslation.MaterialProperty_Rohdichte] = Math.Round(gewichtsMultiplikator * 1000);
                        else
                            curType[Text_NoTranslation.MaterialProperty_Rohdichte] = Math.Round((gewichtsMultiplikator + 0.2) * 1000);
                    }
                    else
                    {
                        ((MaterialSupportDIN1053_100)curType).BulkDensityClass = string.Empty;
                        // A cleared class resets density to zero.
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                    }

                    // Density only needs the tree refreshed; it is not part of SetPropertyVals.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception error)
            {
                _ = XtraMessageBox.Show(error.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mortar group feeds the E-modulus, compressive strength and adhesive shear strength, and
        /// with the brick type it decides the NaN case.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                if (curType != null)
                {
                    if (comboBoxMortar.SelectedIndex != -1)
                        ((MaterialSupportDIN1053_100)curType).MortarVal = (MortarGroup)comboBoxMortar.SelectedItem;
                    else
                        ((MaterialSupportDIN1053_100)curType).MortarVal = MortarGroup.none;

                    SetPropertyVals();
                }

            }
            catch (Exception error)
            {
                _ = XtraMessageBox.Show(error.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The checkbox is inherited from the base control and is wired to this handler in
        /// InitializeComponent. Its state only reaches the adhesive shear strength lookup.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (curType != null)
                {
                    ((MaterialSupportDIN1053_100)curType).ButtJointMortared = this.jointMortared.Checked;
                    // Recompute is needed because the Fvk0 lookup reads jointMortared.Checked
                    // directly and not the stored ButtJointMortared.
                    SetPropertyVals();
                }


            }
            catch (Exception error)
            {
                _ = XtraMessageBox.Show(error.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The grip type is not stored on the type; it only drives the tensile strength in
        /// SetPropertyVals.
        /// </summary>
        private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler stores nothing; SetPropertyVals reads comboBoxGripType.SelectedIndex
                // itself.
                if (curType != null)
                {
                    SetPropertyVals();
                }
            }
            catch (Exception error)
            {
                _ = XtraMessageBox.Show(error.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes all derived properties from the current selection and writes them into the
        /// type's property list. Any missing input gives 0 for the values that depend on it.
        /// </summary>
        private void SetPropertyVals()
        {
            // The cast throws if curType is not this type. Each caller runs inside a handler's try
            // block, so that ends in the error box.
            MaterialSupportDIN1053_100 PC = (MaterialSupportDIN1053_100)curType;

            // Every result starts at 0 and stays 0 unless its inputs are present.
            double eModSteinDruckFaktor = 0;
            double druckWert = 0;
            double haftSchere = 0;
            double zug = 0;
            double querkontraktionszahl = 0;
            double temperaturdehnungszahl = 0;

            // The stored values are checked first and the combo indices second; both have to be
            // set for a table lookup.
            if (PC.BrickTypeVal == BuildingBrickType.none || PC.MortarVal == MortarGroup.none || PC.Stonestrength == 0)
            {
                eModSteinDruckFaktor = 0;
            }
            else
            {
                if (comboBoxBrick.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
                {
                    // Table indices are the enum value minus one, assuming none is 0 and the other
                    // members follow in list order. Stone strength uses the combo index, so the
                    // item order must match the table rows. The E-modulus is the table factor
                    // times the compressive strength fk.
                    eModSteinDruckFaktor = DIN1053_100_Tables.GetEModFactor((int)PC.BrickTypeVal - 1) * DIN1053_100_Tables.GetFkValue(comboBoxStoneStrength.SelectedIndex, (int)PC.MortarVal - 1);
                }
                else
                {
                    eModSteinDruckFaktor = 0;
                }
            }

            if (PC.MortarVal == MortarGroup.none)
            {
                druckWert = 0;
                haftSchere = 0;
            }
            else
            {
                // Adhesive shear strength is also cleared when no stone strength is selected,
                // although its own lookup does not use the stone strength.
                if (comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
                {
                    if (PC.Stonestrength == 0)
                        druckWert = 0;
                    else
                        druckWert = DIN1053_100_Tables.GetFkValue(comboBoxStoneStrength.SelectedIndex, (int)PC.MortarVal - 1);

                    // Adhesive shear strength depends only on the mortar group and whether the
                    // butt joints are mortared.
                    haftSchere = DIN1053_100_Tables.GetFvk0Value((int)PC.MortarVal - 1, this.jointMortared.Checked);
                }
                else
                {
                    druckWert = 0;
                    haftSchere = 0;
                }
            }

            // Tensile strength parallel to the bed joint needs only the stone strength. Its table
            // row is the combo index, so it does not depend on Stonestrength.
            if (PC.Stonestrength == 0)
                zug = 0;
            else
            {
                if (comboBoxStoneStrength.SelectedIndex != -1)
                {
                    zug = DIN1053_100_Tables.GetFx2Value(comboBoxStoneStrength.SelectedIndex);
                }
                else
                    zug = 0;


            }

            // Without a brick, the Poisson ratio and thermal expansion are written as 0. This is
            // why the loader saves and restores them.
            if (comboBoxBrick.SelectedIndex != -1)
            {
                if (PC.BrickTypeVal != BuildingBrickType.none)
                {
                    querkontraktionszahl = DIN1053_100_Tables.GetMueValue((int)PC.BrickTypeVal - 1);
                    temperaturdehnungszahl = DIN1053_100_Tables.GetAlphaTValue((int)PC.BrickTypeVal - 1);
                }
            }

            // Mauerziegel with Dünnbettmörtel is not covered by the tables. All strength values
            // become NaN and the Adobe-specific warning is shown in place of the general one.
            if ((PC.BrickTypeVal == BuildingBrickType.Mauerziegel && PC.MortarVal == MortarGroup.Dünnbettmörtel))
            {
                // NaN is set here even when the tables would have returned numbers.
                zug = double.NaN;
                haftSchere = double.NaN;
                druckWert = double.NaN;
                eModSteinDruckFaktor = double.NaN;

                labelWarning.Visible = true;
                labelWarnTextAdobe.Visible = true;
                labelWarnText.Visible = false;

            } else
            {
                labelWarning.Visible = false;
                labelWarnTextAdobe.Visible = false;
                // The tables may return NaN for other uncovered combinations. In that case the
                // general warning is shown.
                if (double.IsNaN(eModSteinDruckFaktor) || double.IsNaN(druckWert) || double.IsNaN(haftSchere) || double.IsNaN(zug))
                {
                    // Both warning texts share one place: exactly one of them is visible, or
                    // neither.
                    labelWarning.Visible = true;
                    labelWarnText.Visible = true;
                    labelWarnTextAdobe.Visible = false;
                }
                else
                {
                    labelWarning.Visible = false;
                    labelWarnText.Visible = false;
                }
            }
               

            // MPropertyDelta mit -> Wert liste -> Value
            foreach (MTypeProperty prop in PC.Properties)
            {
                // Properties are matched by name. Properties with other names, density among them,
                // keep their values, and every property with a matching name is set.
                if (prop.Name == Text_NoTranslation.MaterialProperty_Elastizitätsmodul)
                {
                    prop.Value = eModSteinDruckFaktor;
                }
                else if (prop.Name == Text_NoTranslation.MaterialProperty_Querkontraktionszahl)
                {
                    prop.Value = querkontraktionszahl;
                }
                else if (prop.Name == Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff)
                {
                    prop.Value = temperaturdehnungszahl;
                }
                else if (prop.Name == Text_NoTranslation.MaterialProperty_Druckfestigkeit)
                {
                    prop.Value = druckWert;
                }
                else if (prop.Name == Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit)
                {
                    prop.Value = haftSchere;
                }
                else if (prop.Name == Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge)
                {
                    prop.Value = zug;
                }
                else if (prop.Name == Text_NoTranslation.MaterialProperty_Steinzugfestigkeit)
                {
                    // With no grip type selected, the tensile strength keeps its previous value.
                    // Example: index 1 with strength 12 gives 0.396.
                    switch (comboBoxGripType.SelectedIndex)
                    {
                        // The factors are the same three ratios the loader tests for, so writing
                        // here and reading on load agree. Example: index 0 with strength 20 gives
                        // 0.5.
                        case 0:
                            prop.Value = .025 * PC.Stonestrength;
                            break;
                        case 1:
                            prop.Value = .033 * PC.Stonestrength;
                            break;
                        case 2:
                            prop.Value = .040 * PC.Stonestrength;
                            break;
                    }
                }
            }

            // The tree must be refreshed so the new values show; prop.Value is set directly and
            // does not notify the tree.
            propertyTree.RefreshDataSource();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class handles
            // the rest in either case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSupportDIN1053_100_EditControl));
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
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBulkDensitiyClass.Properties.Buttons"))))}
            );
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
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxGripType.Properties.Buttons"))))}
            );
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
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons"))))}
            );
            this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
            // 
            // comboBoxStoneStrength
            // 
            resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
            this.comboBoxStoneStrength.Name = "comboBoxStoneStrength";
            this.comboBoxStoneStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneStrength.Properties.Buttons"))))}
            );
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
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBrick.Properties.Buttons"))))}
            );
            this.comboBoxBrick.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBrick.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrick_SelectedIndexChanged);
            // 
            // labelWarnTextAdobe
            // 
            this.labelWarnTextAdobe.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelWarnTextAdobe, "labelWarnTextAdobe");
            this.labelWarnTextAdobe.Name = "labelWarnTextAdobe";
            // 
            // MaterialSupportDIN1053_100_EditControl
            // 
            this.Name = "MaterialSupportDIN1053_100_EditControl";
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
        #endregion
    }
}
