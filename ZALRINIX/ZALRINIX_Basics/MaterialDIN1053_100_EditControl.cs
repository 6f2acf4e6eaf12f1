/*
 * Edits a masonry material of type MaterialDIN1053_100. Combo boxes for brick type, mortar group,
 * stone strength, grip type and bulk density class write into the material. SetPropertyVals then
 * looks up DIN1053_100_Tables to derive elastic modulus, compressive strength, shear strength,
 * tensile values, Poisson ratio, thermal expansion and creep value, writes them into the
 * material's properties and refreshes propertyTree. Loading a material, in the constructor or the
 * CurType setter, follows a fixed order: save four stored values, set the combos (which can run
 * handlers that overwrite them), restore the stone tension strength, infer the grip type from it,
 * then restore the other three. The grip type is never stored on the material; it exists only as
 * the combo index and is re-derived each time a material is loaded. The SelectedIndexChanged and
 * CheckedChanged handlers wrap their work in a try/catch that shows the exception message in an
 * error box.
 */
using ZALRINIX.Properties;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Globalization;

namespace ZALRINIX
{
    /// <summary>
    /// Adds DIN 1053-100 specific combos and derived-value logic on top of the inherited
    /// comboBoxStoneStrength, jointMortared, propertyTree and curType members.
    /// </summary>
    public class MaterialDIN1053_100_EditControl : MaterialCommonMasonry_EditControl
    {
        /// <summary>
        /// Designer component container, disposed in Dispose only when disposing is true and it was
        /// created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrick;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        /// <summary>
        /// Index 0, 1 or 2 selects the factor 0.025, 0.033 or 0.04 that SetPropertyVals multiplies
        /// with the stone strength to get the stone tension strength; index -1 leaves that property
        /// unchanged.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
        protected DevExpress.XtraEditors.LabelControl labelWarnText;
        /// <summary>
        /// SetPropertyVals shows this label together with either labelWarnText (a table lookup
        /// returned NaN) or labelWarnTextAdobe (Mauerziegel with Dünnbettmörtel), never both.
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelWarning;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
        protected DevExpress.XtraEditors.LabelControl labelWarnTextAdobe;

        /// <summary>
        /// Builds the controls only: no material is loaded, and the brick and mortar lists stay
        /// empty because only the other constructor fills them.
        /// </summary>
        public MaterialDIN1053_100_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MaterialDIN1053_100_EditControl(MaterialDIN1053_100 selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            // InitializeComponent must run first because it creates the combos filled below and
            // wires their change handlers.
            InitializeComponent();
            Global.SetScale(this);

            //Ziegelart
            foreach (Masonry_Definitions.BuildingBrickType brickType in Enum.GetValues(typeof(Masonry_Definitions.BuildingBrickType)))
            {
                // none is left out of the list; clearing the selection maps back to none in
                // comboBoxBrick_SelectedIndexChanged.
                if (brickType != Masonry_Definitions.BuildingBrickType.none)
                    comboBoxBrick.Properties.Items.Add(brickType);
            }

            //Setzen der bereits vorhandenen Ziegel, Mörtel Eigenschaften
            foreach (Masonry_Definitions.MortarGroup mortar in Enum.GetValues(typeof(Masonry_Definitions.MortarGroup)))
            {
                if (mortar != Masonry_Definitions.MortarGroup.none)
                    comboBoxMortar.Properties.Items.Add(mortar);
            }

            // Nothing is synced when the base constructor left curType null.
            if (curType != null)
            {
                // These four values are read before any combo is set, because setting a combo can
                // run its change handler, and SetPropertyVals then overwrites these properties
                // with table values.
                double curPoissonsRatio = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                double curTempExpARatio = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                double curStoneTensionStrength = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
                double curSER = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Endkriechzahl]);

                // Each combo is synced with the material; an unset value (none, 0 or an empty
                // string) clears the combo by setting SelectedItem to null and SelectedIndex to
                // -1.
                if (((MaterialDIN1053_100)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
                    comboBoxBrick.SelectedItem = ((MaterialDIN1053_100)curType).BrickTypeVal;
                else
                {
                    comboBoxBrick.SelectedItem = null;
                    comboBoxBrick.SelectedIndex = -1;
                }
                // Stone strength items are matched as strings, so the integer strength is
                // converted with ToString before selecting it.
                if (((MaterialDIN1053_100)curType).Stonestrength > 0)
                    comboBoxStoneStrength.SelectedItem = ((MaterialDIN1053_100)curType).Stonestrength.ToString();
                else
                {
                    comboBoxStoneStrength.SelectedItem = null;
                    comboBoxStoneStrength.SelectedIndex = -1;
                }
                if (((MaterialDIN1053_100)curType).BulkDensityClass != string.Empty)
                    comboBoxBulkDensitiyClass.SelectedItem = ((MaterialDIN1053_100)curType).BulkDensityClass;
                else
                {
                    comboBoxBulkDensitiyClass.SelectedItem = null;
                    comboBoxBulkDensitiyClass.SelectedIndex = -1;
                }

                if (((MaterialDIN1053_100)curType).MortarVal != Masonry_Definitions.MortarGroup.none)
                    comboBoxMortar.SelectedItem = ((MaterialDIN1053_100)curType).MortarVal;
                else
                {
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                }

                // The saved stone tension strength is put back before the grip inference, since a
                // handler run by the combo assignments above may have replaced it.
                curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit] = curStoneTensionStrength;
                double ergStonetensionStrength = Convert.ToDouble(((MaterialDIN1053_100)curType)[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
                // The grip type is inferred from tension strength divided by stone strength,
                // rounded to 6 decimals to absorb division error. Example: strength 12 and tension
                // 0.396 give 0.033, so index 1. With a stone strength of 0 the quotient is
                // infinity or NaN, no branch matches, and the combo is cleared.
                if (25.0d / 1000 == Math.Round((ergStonetensionStrength / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                {
                    // Setting the grip index can itself run SetPropertyVals, which recomputes
                    // every derived property; this is why the three values below are restored only
                    // afterwards.
                    comboBoxGripType.SelectedIndex = 0;
                }
                else if (33.0d / 1000 == Math.Round((ergStonetensionStrength / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                {
                    comboBoxGripType.SelectedIndex = 1;
                }
                else if (40.0d / 1000 == Math.Round((ergStonetensionStrength / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                {
                    comboBoxGripType.SelectedIndex = 2;
                }
                else
                {
                    comboBoxGripType.SelectedIndex = -1;
                    comboBoxGripType.SelectedItem = null;
                }

                // Restoring last keeps the material's stored Poisson ratio, thermal expansion and
                // creep value instead of the table values written while the combos were being set.
                curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = curPoissonsRatio;
                curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = curTempExpARatio;
                curType[Text_NoTranslation.MaterialProperty_Endkriechzahl] = curSER;
            }
        }

        /// <summary>
        /// Switching the edited material after construction repeats the constructor's load
        /// sequence.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // With a null value these stay 0, but they are written back only if curType is
                // non-null after the base setter has run.
                double curPoissonsRatio = 0;
                double curTempExpARatio = 0;
                double curStoneTensionStrength = 0;
                double curSER = 0;
                if (value != null)
                {
                    curPoissonsRatio = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                    curTempExpARatio = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                    curStoneTensionStrength = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
                    curSER = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Endkriechzahl]);
                }

                // The base setter runs between saving and restoring the values, and the sync below
                // reads curType rather than value.
                base.CurType = value;

                if (curType != null)
                {
                    if (((MaterialDIN1053_100)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
                        comboBoxBrick.SelectedItem = ((MaterialDIN1053_100)curType).BrickTypeVal;
                    else
                    {
                        comboBoxBrick.SelectedItem = null;
                        comboBoxBrick.SelectedIndex = -1;
                    }
                    if (((MaterialDIN1053_100)curType).Stonestrength > 0)
                        comboBoxStoneStrength.SelectedItem = ((MaterialDIN1053_100)curType).Stonestrength.ToString();
                    else
                    {
                        comboBoxStoneStrength.SelectedItem = null;
                        comboBoxStoneStrength.SelectedIndex = -1;
                    }
                    if (((MaterialDIN1053_100)curType).BulkDensityClass != string.Empty)
                        comboBoxBulkDensitiyClass.SelectedItem = ((MaterialDIN1053_100)curType).BulkDensityClass;
                    else
                    {
                        comboBoxBulkDensitiyClass.SelectedItem = null;
                        comboBoxBulkDensitiyClass.SelectedIndex = -1;
                    }

                    if (((MaterialDIN1053_100)curType).MortarVal != Masonry_Definitions.MortarGroup.none)
                        comboBoxMortar.SelectedItem = ((MaterialDIN1053_100)curType).MortarVal;
                    else
                    {
                        comboBoxMortar.SelectedItem = null;
                        comboBoxMortar.SelectedIndex = -1;
                    }

                    // Same restore as in the constructor, so the grip inference sees the stored
                    // tension strength rather than one just recomputed by a handler.
                    curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit] = curStoneTensionStrength;
                    double ergStonetensionStrength = Convert.ToDouble(((MaterialDIN1053_100)curType)[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
                    // Same ratio test as in the constructor: 0.025, 0.033 and 0.04 map to indices
                    // 0, 1 and 2, and anything else clears the combo.
                    if (25.0d / 1000 == Math.Round((ergStonetensionStrength / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                    {
                        comboBoxGripType.SelectedIndex = 0;
                    }
                    else if (33.0d / 1000 == Math.Round((ergStonetensionStrength / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                    {
                        comboBoxGripType.SelectedIndex = 1;
                    }
                    else if (40.0d / 1000 == Math.Round((ergStonetensionStrength / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                    {
                        comboBoxGripType.SelectedIndex = 2;
                    }
                    else
                    {
                        comboBoxGripType.SelectedIndex = -1;
                        comboBoxGripType.SelectedItem = null;
                    }

                    // Restored after the grip index is set, because that assignment can trigger a
                    // recalculation that overwrites these three properties.
                    curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = curPoissonsRatio;
                    curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = curTempExpARatio;
                    curType[Text_NoTranslation.MaterialProperty_Endkriechzahl] = curSER;

                }
            }
        }

        #region Events
        private void comboBoxBrick_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {

        }
        /// <summary>
        /// An empty selection (index -1) stores none, which makes SetPropertyVals zero the modulus
        /// and leave Poisson ratio, thermal expansion and creep value at 0.
        /// </summary>
        private void comboBoxBrick_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxBrick.SelectedIndex != -1)
                        ((MaterialDIN1053_100)curType).BrickTypeVal = (Masonry_Definitions.BuildingBrickType)comboBoxBrick.SelectedItem;
                    else
                        ((MaterialDIN1053_100)curType).BrickTypeVal = Masonry_Definitions.BuildingBrickType.none;

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 turns the selected string into the integer strength; a null
                // selection becomes 0, which SetPropertyVals treats as no stone strength.
                if (curType != null)
                {
                    ((MaterialDIN1053_100)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxBulkDensitiyClass.SelectedIndex != -1)
                    {
                        // The class text is parsed with German number formatting, so a decimal
                        // comma is read as the decimal separator.
                        CultureInfo cult = new CultureInfo("de-DE", false);

                        ((MaterialDIN1053_100)curType).BulkDensityClass = comboBoxBulkDensitiyClass.SelectedItem.ToString();
                        double dbl = Math.Round(Convert.ToDouble(comboBoxBulkDensitiyClass.SelectedItem, cult.NumberFormat), 2);

                        // Classes above 1.5 map directly to value × 1000; classes up to 1.5 get
                        // 0.2 added first. Example: 1.8 gives 1800, while 1.2 gives (1.2 + 0.2) ×
                        // 1000 = 1400.
                        if (dbl > 1.5)
                            curType[Text_NoTranslation.MaterialProperty_Rohdichte] = Math.Round(dbl * 1000);
                        else
                            curType[Text_NoTranslation.MaterialProperty_Rohdichte] = Math.Round((dbl + 0.2d) * 1000);
                    }
                    else
                    {
                        ((MaterialDIN1053_100)curType).BulkDensityClass = string.Empty;
                        // A cleared class stores an empty string and a density of 0.
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0d;
                    }

                    // Only the tree is refreshed here; SetPropertyVals is not called, because
                    // neither the class nor the density enters any derived value.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // An empty selection stores none, which zeroes modulus, fk and fvk0 in
                    // SetPropertyVals.
                    if (comboBoxMortar.SelectedIndex != -1)
                        ((MaterialDIN1053_100)curType).MortarVal = (Masonry_Definitions.MortarGroup)comboBoxMortar.SelectedItem;
                    else
                        ((MaterialDIN1053_100)curType).MortarVal = Masonry_Definitions.MortarGroup.none;

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The butt-joint flag matters only for the fvk0 lookup, which SetPropertyVals reads from
        /// jointMortared.Checked.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialDIN1053_100)curType).ButtJointMortared = jointMortared.Checked;

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Nothing is stored on the material; the recalculation reads
        /// comboBoxGripType.SelectedIndex directly.
        /// </summary>
        private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Recomputes all derived properties from the material fields and the combo selections; an
        /// input counts as set only when the material field is set and its combo has a selection.
        /// Table rows use the enum value minus one and the stone strength combo's SelectedIndex, so
        /// table rows follow the combo's item order. The modulus is the brick's factor times the fk
        /// value of the stone strength and mortar row, and is 0 if any of the three inputs is
        /// missing.
        /// </summary>
        private void SetPropertyVals()
        {
            MaterialDIN1053_100 curTypeTmp = (MaterialDIN1053_100)curType;

            double elModulus = 0.0d;
            double fk = 0.0d;
            double fvk0 = 0.0d;
            double fx2 = 0.0d;
            double poissonsRatio = 0.0d;
            double tempExpARatio = 0.0d;
            double y = 0.0d;

            //Setzen der Werte für den E-Modul, Druckfestigkeit, abgeminderte Haftscherfestigkeit und Zugfestigkeit parallel zur Lagerfuge,
            //falls alle relevanten Eingaben gemacht wurden.
            if (curTypeTmp.BrickTypeVal == Masonry_Definitions.BuildingBrickType.none || curTypeTmp.MortarVal == Masonry_Definitions.MortarGroup.none || curTypeTmp.Stonestrength == 0)
                elModulus = 0.0d;
            else if (comboBoxBrick.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
                elModulus = DIN1053_100_Tables.GetEModFactor((int)curTypeTmp.BrickTypeVal - 1) * DIN1053_100_Tables.GetFkValue(comboBoxStoneStrength.SelectedIndex, (int)(curTypeTmp.MortarVal - 1));
            else
                elModulus = 0.0d;

            // fk needs a mortar group, both combo selections and a non-zero stone strength. fvk0
            // depends only on mortar group and butt joint, yet is still zeroed when the stone
            // strength combo has no selection.
            if (curTypeTmp.MortarVal == Masonry_Definitions.MortarGroup.none)
            {
                fk = 0.0d;
                fvk0 = 0.0d;
            }
            else if (comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                if (curTypeTmp.Stonestrength == 0)
                    fk = 0.0d;
                else
                    fk = DIN1053_100_Tables.GetFkValue(comboBoxStoneStrength.SelectedIndex, (int)curTypeTmp.MortarVal - 1);

                fvk0 = DIN1053_100_Tables.GetFvk0Value((int)curTypeTmp.MortarVal - 1, jointMortared.Checked);
            }
            else
            {
                fk = 0.0d;
                fvk0 = 0.0d;
            }

            // fx2 depends only on the stone strength row.
            if (curTypeTmp.Stonestrength == 0)
                fx2 = 0.0d;
            else if (comboBoxStoneStrength.SelectedIndex != -1)
                fx2 = DIN1053_100_Tables.GetFx2Value(comboBoxStoneStrength.SelectedIndex);
            else
                fx2 = 0.0d;

            // Poisson ratio, thermal expansion and creep value come from the brick row; without a
            // brick type they stay 0.
            if (comboBoxBrick.SelectedIndex != -1 && curTypeTmp.BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
            {
                poissonsRatio = DIN1053_100_Tables.GetMueValue((int)curTypeTmp.BrickTypeVal - 1);
                tempExpARatio = DIN1053_100_Tables.GetAlphaTValue((int)curTypeTmp.BrickTypeVal - 1);
                y = DIN1053_100_Tables.GetPhi_infValue((int)curTypeTmp.BrickTypeVal - 1);
            }

            // This combination forces all four strength values to NaN and shows the specific
            // warning, whatever the tables return.
            if (curTypeTmp.BrickTypeVal == Masonry_Definitions.BuildingBrickType.Mauerziegel && curTypeTmp.MortarVal == Masonry_Definitions.MortarGroup.Dünnbettmörtel)
            {
                fx2 = Double.NaN;
                fvk0 = Double.NaN;
                fk = Double.NaN;
                elModulus = Double.NaN;


                labelWarning.Visible = true;
                labelWarnTextAdobe.Visible = true;
                labelWarnText.Visible = false;
            }
            else
            {
                labelWarning.Visible = false;
                labelWarnTextAdobe.Visible = false;

                // A NaN from any table lookup marks the combination as not covered and shows the
                // general warning.
                if (Double.IsNaN(elModulus) || Double.IsNaN(fk) || Double.IsNaN(fvk0) || Double.IsNaN(fx2))
                {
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

            // Eigenschaften durchgehen und entsprechend der Kalkulation setzen
            foreach (MTypeProperty curProp in curTypeTmp.Properties)
            {
                // Properties are matched by name; a property not named in this chain, such as
                // density, keeps its current value.
                if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == curProp.Name)
                {
                    curProp.Value = elModulus;
                    continue;
                }
                else
                    if (Text_NoTranslation.MaterialProperty_Querkontraktionszahl == curProp.Name)
                {
                    curProp.Value = poissonsRatio;
                    continue;
                }
                else
                        if (Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == curProp.Name)
                {
                    curProp.Value = tempExpARatio;
                    continue;
                }
                else
                            if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == curProp.Name)
                {
                    curProp.Value = fk;
                    continue;
                }
                else
                                if (Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == curProp.Name)
                {
                    curProp.Value = fvk0;
                    continue;
                }
                else
                                    if (Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == curProp.Name)
                {
                    curProp.Value = fx2;
                    continue;
                }
                else
                                        if (Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == curProp.Name)
                {
                    // Example: a stone strength of 12 with index 2 gives 0.04 × 12 = 0.48. With
                    // index -1 no case matches and the value stays unchanged; continue inside the
                    // switch moves the foreach to the next property.
                    switch (comboBoxGripType.SelectedIndex)
                    {
                        case 0: //flacher Stein
                            curProp.Value = 0.025d * curTypeTmp.Stonestrength;

                            continue;

                        case 1: //Hohllochstein
                            curProp.Value = 0.033d * curTypeTmp.Stonestrength;

                            continue;

                        case 2: //Vollstein
                            curProp.Value = 0.04d * curTypeTmp.Stonestrength;

                            continue;
                    }
                }
                else
                                            if (Text_NoTranslation.MaterialProperty_Endkriechzahl == curProp.Name)
                {
                    curProp.Value = y;
                    continue;
                }
            }

            // Refreshing makes the tree show the values just written into the properties.
            propertyTree.RefreshDataSource();
        }

        #endregion

        /// <summary>
        /// Releases the designer components, then lets the base control dispose the inherited ones.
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
        /// Creates the added controls and loads their text and layout from resources. It fills the
        /// grip type combo with three items and the bulk density combo with eighteen, then wires
        /// the change handlers, so they are live as soon as this returns. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup so inherited and new controls apply their
        /// settings together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialDIN1053_100_EditControl));
            this.comboBoxBrick = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxGripType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelWarnText = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelWarnTextAdobe = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
            this.SuspendLayout();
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
            // mortar
            // 
            resources.ApplyResources(this.mortar, "mortar");
            // 
            // brickType
            // 
            resources.ApplyResources(this.brickType, "brickType");
            // 
            // jointMortared
            // 
            resources.ApplyResources(this.jointMortared, "jointMortared");
            this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
            // 
            // comboBoxStoneStrength
            // 
            resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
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
            // 
            // masonryWidth.Properties
            // 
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
            // typeName
            // 
            resources.ApplyResources(this.typeName, "typeName");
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
            this.propertyGroup.Controls.Add(this.comboBoxBrick);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrick, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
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
            // comboBoxBrick
            // 
            resources.ApplyResources(this.comboBoxBrick, "comboBoxBrick");
            this.comboBoxBrick.Name = "comboBoxBrick";
            this.comboBoxBrick.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBrick.Properties.Buttons"))))});
            this.comboBoxBrick.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBrick.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrick_SelectedIndexChanged);
            this.comboBoxBrick.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxBrick_EditValueChanging);
            // 
            // comboBoxMortar
            // 
            resources.ApplyResources(this.comboBoxMortar, "comboBoxMortar");
            this.comboBoxMortar.Name = "comboBoxMortar";
            this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons"))))});
            this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
            // 
            // comboBoxGripType
            // 
            resources.ApplyResources(this.comboBoxGripType, "comboBoxGripType");
            this.comboBoxGripType.Name = "comboBoxGripType";
            this.comboBoxGripType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxGripType.Properties.Buttons"))))});
            this.comboBoxGripType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxGripType.Properties.Items"),
            resources.GetString("comboBoxGripType.Properties.Items1"),
            resources.GetString("comboBoxGripType.Properties.Items2")});
            this.comboBoxGripType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxGripType.SelectedIndexChanged += new System.EventHandler(this.comboBoxGripType_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelWarning
            // 
            this.labelWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelWarning.Appearance.Font")));
            this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // labelWarnText
            // 
            this.labelWarnText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelWarnText, "labelWarnText");
            this.labelWarnText.Name = "labelWarnText";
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
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBulkDensitiyClass.Properties.Buttons"))))});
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
            // labelWarnTextAdobe
            // 
            this.labelWarnTextAdobe.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelWarnTextAdobe, "labelWarnTextAdobe");
            this.labelWarnTextAdobe.Name = "labelWarnTextAdobe";
            // 
            // MaterialDIN1053_100_EditControl
            // 
            this.Name = "MaterialDIN1053_100_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
