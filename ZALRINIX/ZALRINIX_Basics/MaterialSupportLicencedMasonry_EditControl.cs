/*
 * Edits a licensed masonry material through cascading combo boxes: a licence group narrows the
 * licence numbers, and a licence number fills the stone strength, mortar group and bulk density
 * lists from LicencedMasonry_Data. Each selection handler writes its value into the shared curType
 * object, and the licence number, stone strength and mortar handlers then call SetPropertyVals,
 * which looks up the derived strength, stiffness and thermal values and writes them into the
 * type's property list before refreshing the property tree. The constructor and the CurType setter
 * load a type by copying its values first and then selecting the controls from the group downward,
 * because each selection clears and rebuilds the lists below it and resets the type's dependent
 * values.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;

using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// Erbt von MaterialSupportCommonMasonry_EditControl.
    /// In diesem Steuerelement können Zulassungsgruppe, Zulassungsnummer, 
    /// Steinfestigkeitsklasse, Mörtelgruppe, Rohdichteklasse u.ä.
    /// für das definierte Mauerstück spezifiert werden.
    /// </summary>
    public partial class MaterialSupportLicencedMasonry_EditControl : MaterialSupportCommonMasonry_EditControl
    {
        /// <summary>
        /// Construktor für Designer
        /// </summary>
        public MaterialSupportLicencedMasonry_EditControl()
        {
            // No material type is passed here, so none of the lists is filled; the licence group
            // list is only filled by the other constructor.
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Spezieller Konstruktor
        /// </summary>
        /// <param name="selectedType">zu bearbeitender Mauerwerktyp</param>
        /// <param name="usedNorm">Norm für die die Daten gelten sollen</param>
        public MaterialSupportLicencedMasonry_EditControl(MaterialSupportLicencedMasonry selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // init all controls
            foreach (string s in LicencedMasonry_Data.GetLicenceGroupNames())
            {
                this.comboBoxLicenceGroup.Properties.Items.Add(s);
            }

            if (curType != null)
            {
                // All values are copied out before any control is touched: selecting the group
                // fires its handler, which clears the licence number, and that handler in turn
                // resets the licence name, stone strength, mortar, bulk density and offset flag on
                // curType.
                string licenseName = ((MaterialSupportLicencedMasonry)curType).LicenseName;
                double area = ((MaterialSupportLicencedMasonry)curType).Area;
                int stonestrength = ((MaterialSupportLicencedMasonry)curType).Stonestrength;
                double bulkdensity = System.Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]);
                Masonry_Definitions.MortarGroup mortarVal = ((MaterialSupportLicencedMasonry)curType).MortarVal;
                bool afReduced = ((MaterialSupportLicencedMasonry)curType).AmountOfOffsetReduced;

                // assignment is in the chronological order of filling the controls              
                // 1. license group
                this.comboBoxLicenceGroup.SelectedItem = ((MaterialSupportLicencedMasonry)curType).LicenceGroup;

                // 2. license name
                ((MaterialSupportLicencedMasonry)curType).LicenseName = licenseName;
                // Each value is written back from its copy just before its control is selected, so
                // the selection matches the state before loading; the name list only exists once
                // step 1 has filled it.
                this.comboBoxLicenseNr.SelectedItem = ((MaterialSupportLicencedMasonry)curType).LicenseName;

                // 3. area
                ((MaterialSupportLicencedMasonry)curType).Area = area;
                this.area.EditValue = ((MaterialSupportLicencedMasonry)curType).Area;

                // 4. stone strength
                ((MaterialSupportLicencedMasonry)curType).Stonestrength = stonestrength;
                // Stone strength items are stored as boxed ints, so the int value is selected
                // directly; 0 counts as no strength and leaves the list without a selection.
                if (((MaterialSupportLicencedMasonry)curType).Stonestrength > 0)
                {
                    this.comboBoxStoneStrength.SelectedItem = ((MaterialSupportLicencedMasonry)curType).Stonestrength;
                }
                else
                {
                    this.comboBoxStoneStrength.SelectedIndex = -1;
                    this.comboBoxStoneStrength.SelectedItem = null;
                }

                // 5. bulkdensity
                curType[Text_NoTranslation.MaterialProperty_Rohdichte] = bulkdensity;
                // A bulk density of 0 counts as no class. Otherwise the density is mapped back to
                // its class and formatted with "f2" like the list items, so a class of 1.2 becomes
                // "1.20" and matches an entry.
                if (System.Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]) == 0)
                {
                    this.comboBoxBulkDensitiyClass.SelectedItem = null;
                    this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
                }
                else
                {
                    this.comboBoxBulkDensitiyClass.SelectedItem = (LicencedMasonry_Data.GetBulkDensityClass(((MaterialSupportLicencedMasonry)curType).LicenceGroup,
                        ((MaterialSupportLicencedMasonry)curType).LicenseName, System.Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2"));
                }

                // 6. mortar
                ((MaterialSupportLicencedMasonry)curType).MortarVal = mortarVal;
                this.comboBoxMortar.SelectedItem = ((MaterialSupportLicencedMasonry)curType).MortarVal;

                // 7. amount of offeset reduced
                ((MaterialSupportLicencedMasonry)curType).AmountOfOffsetReduced = afReduced;
                // Restored last because the licence number handler sets the check box, and the
                // box's own handler then overwrites AmountOfOffsetReduced on curType.
                this.checkReducedAmountOfOffset.Checked = ((MaterialSupportLicencedMasonry)curType).AmountOfOffsetReduced;
            }
        }

        /// <summary>
        /// Repeats the constructor's load sequence whenever a type is assigned. The base setter
        /// runs first so curType already holds the new value; the casts below expect a
        /// MaterialSupportLicencedMasonry.
        /// </summary>
        public override MType CurType
        {
            get { return base.CurType; }
            set
            {
                base.CurType = value;

                if (curType != null)
                {
                    // Same copy-then-restore order as the constructor, for the same reason;
                    // changes to one sequence apply to the other as well.
                    string licenseName = ((MaterialSupportLicencedMasonry)curType).LicenseName;
                    double area = ((MaterialSupportLicencedMasonry)curType).Area;
                    int stonestrength = ((MaterialSupportLicencedMasonry)curType).Stonestrength;
                    double bulkdensity = System.Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]);
                    Masonry_Definitions.MortarGroup mortarVal = ((MaterialSupportLicencedMasonry)curType).MortarVal;
                    bool afReduced = ((MaterialSupportLicencedMasonry)curType).AmountOfOffsetReduced;

                    // assignment is in the chronological order of filling the controls              
                    // 1. license group
                    this.comboBoxLicenceGroup.SelectedItem = ((MaterialSupportLicencedMasonry)curType).LicenceGroup;

                    // 2. license name
                    ((MaterialSupportLicencedMasonry)curType).LicenseName = licenseName;
                    this.comboBoxLicenseNr.SelectedItem = ((MaterialSupportLicencedMasonry)curType).LicenseName;

                    // 3. area
                    ((MaterialSupportLicencedMasonry)curType).Area = area;
                    this.area.EditValue = ((MaterialSupportLicencedMasonry)curType).Area;

                    // 4. stone strength
                    ((MaterialSupportLicencedMasonry)curType).Stonestrength = stonestrength;
                    if (((MaterialSupportLicencedMasonry)curType).Stonestrength > 0)
                    {
                        this.comboBoxStoneStrength.SelectedItem = ((MaterialSupportLicencedMasonry)curType).Stonestrength;
                    }
                    else
                    {
                        this.comboBoxStoneStrength.SelectedIndex = -1;
                        this.comboBoxStoneStrength.SelectedItem = null;
                    }

                    // 5. bulkdensity
                    curType[Text_NoTranslation.MaterialProperty_Rohdichte] = bulkdensity;
                    if (System.Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]) == 0)
                    {
                        this.comboBoxBulkDensitiyClass.SelectedItem = null;
                        this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
                    }
                    else
                    {
                        this.comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(((MaterialSupportLicencedMasonry)curType).LicenceGroup,
                            ((MaterialSupportLicencedMasonry)curType).LicenseName, System.Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2");
                    }

                    // 6. mortar
                    ((MaterialSupportLicencedMasonry)curType).MortarVal = mortarVal;
                    this.comboBoxMortar.SelectedItem = ((MaterialSupportLicencedMasonry)curType).MortarVal;

                    // 7. amount of offset reduced
                    ((MaterialSupportLicencedMasonry)curType).AmountOfOffsetReduced = afReduced;
                    this.checkReducedAmountOfOffset.Checked = ((MaterialSupportLicencedMasonry)curType).AmountOfOffsetReduced;
                }
            }
        }

        /// <summary>
        /// ereignisbehaftete Funktion zur Behandlung einer Änderung der Zulassungsgruppe
        /// </summary>
        private void comboBoxLicenceGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new group invalidates the licence number, so the number list is emptied before
            // being refilled. Clearing the number selection first lets the number handler run with
            // index -1 and reset the name and the dependent values on curType.
            try
            {
                if (curType != null)
                {
                    // 1. Zulassungsnummer
                    this.comboBoxLicenseNr.SelectedItem = null;
                    this.comboBoxLicenseNr.SelectedIndex = -1;
                    this.comboBoxLicenseNr.Properties.Items.Clear();
                    // Index -1 occurs when the group selection is cleared; the type then keeps an
                    // empty group name and the number list stays empty.
                    if (this.comboBoxLicenceGroup.SelectedIndex != -1)
                    {
                        string g = this.comboBoxLicenceGroup.SelectedItem.ToString();
                        ((MaterialSupportLicencedMasonry)curType).LicenceGroup = g;
                        foreach (string zul in LicencedMasonry_Data.GetLicenceNames(g))
                        {
                            this.comboBoxLicenseNr.Properties.Items.Add(zul);
                        }
                    }
                    else
                    {
                        ((MaterialSupportLicencedMasonry)curType).LicenceGroup = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// ereignisbehaftete Funktion zur Behandlung einer Änderung der Zulassungsnummer
        /// </summary>
        private void comboBoxLicenseNr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // Selections are cleared before their items, so each dependent handler runs
                    // with no selection and writes its empty value into curType: strength 0,
                    // mortar none and bulk density 0.
                    comboBoxStoneStrength.SelectedItem = null;
                    comboBoxStoneStrength.SelectedIndex = -1;
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                    comboBoxBulkDensitiyClass.SelectedItem = null;
                    comboBoxBulkDensitiyClass.SelectedIndex = -1;
                    comboBoxStoneStrength.Properties.Items.Clear();
                    comboBoxMortar.Properties.Items.Clear();
                    comboBoxBulkDensitiyClass.Properties.Items.Clear();
                    if (comboBoxLicenseNr.SelectedIndex != -1)
                    {
                        // A number can only be selected after the group handler has filled the
                        // number list, so a group is selected whenever this branch runs.
                        string s = comboBoxLicenceGroup.SelectedItem.ToString();
                        string z = comboBoxLicenseNr.SelectedItem.ToString();

                        ((MaterialSupportLicencedMasonry)curType).LicenseName = z;

                        // 2. Steinfestigkeitsklasse
                        foreach (int st in LicencedMasonry_Data.GetPermittedStoneStrengths(s, z))
                        {
                            comboBoxStoneStrength.Properties.Items.Add(st);
                        }

                        // 3. Mörtelgruppe
                        foreach (Masonry_Definitions.MortarGroup m in LicencedMasonry_Data.GetPermittedMortars(s, z))
                        {
                            comboBoxMortar.Properties.Items.Add(m);
                        }

                        // 4. Rohdichte
                        foreach (double d in LicencedMasonry_Data.GetPermittedBulkDensityClasses(s, z))
                        {
                            comboBoxBulkDensitiyClass.Properties.Items.Add(d.ToString("f2"));
                        }

                        // Both buttons need a selected licence number, which is why they are only
                        // enabled here.
                        buttonShortInfo.Enabled = true;
                        buttonLicence.Enabled = true;

                        labelLicenseName.Text = LicencedMasonry_Data.GetShortName(s, z);

                        // 5. Abminderung der Versatzmaßpunkte
                        if (LicencedMasonry_Data.GetFvkFactorAlways(s, z))
                        {
                            checkReducedAmountOfOffset.Checked = true;
                            checkReducedAmountOfOffset.Visible = false;
                        }
                        else
                        {
                            checkReducedAmountOfOffset.Checked = false;
                            checkReducedAmountOfOffset.Visible = true;
                        }
                    }
                    else // no licence selected a deactivate some 
                    {
                        ((MaterialSupportLicencedMasonry)curType).LicenseName = string.Empty;

                        // Without a licence number there is nothing to show or open, and the
                        // offset choice is reset to visible and off.
                        buttonShortInfo.Enabled = false;
                        buttonLicence.Enabled = false;

                        labelLicenseName.Text = string.Empty;

                        checkReducedAmountOfOffset.Visible = true;
                        checkReducedAmountOfOffset.Checked = false;
                    }

                    // Runs in both branches; without a licence every derived value comes out as 0.
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ereignisbehaftete Funktion zur Behandlung eines Anklickens
        /// des Knopfes "Kurzinformation"
        /// </summary>
        private void buttonShortInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The group is read as well, since short information is looked up per group and
                // number.
                if (comboBoxLicenseNr.SelectedIndex != -1)
                {
                    XtraMessageBox.Show(LicencedMasonry_Data.GetShortInfo(this.comboBoxLicenceGroup.SelectedItem.ToString(),
                        this.comboBoxLicenseNr.SelectedItem.ToString()), Text_Common.MsgHeader_Kurzinformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ereignisbehaftete Funktion zur Behandlung eines Anklickens
        /// des Knopfes "Zulassung"
        /// </summary>
        private void buttonLicence_Click(object sender, EventArgs e)
        {
            Process proces = new Process();
            try
            {
                if (comboBoxLicenseNr.SelectedIndex != -1)
                {
                    // The file is looked up in the Zulassungen folder beside the application
                    // executable under the name the data source gives for this licence.
                    proces.StartInfo.FileName = Application.StartupPath + @"\Zulassungen\" +
                        LicencedMasonry_Data.GetFileName(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString());
                    proces.Start();
                }
            }
            catch (Exception ex)
            {
                // On failure the Process object is closed to release its resources before the
                // error is shown.
                if (proces != null)
                    proces.Close();

                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ereignisbehaftete Funktion zur Behandlung einer Änderung 
        /// in der Steinfestigkeitsklasse
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared selection gives null, which Convert.ToInt32 turns into 0, the value
                // the rest of the class reads as no stone strength.
                if (curType != null)
                {
                    ((MaterialSupportLicencedMasonry)curType).Stonestrength = System.Convert.ToInt32(this.comboBoxStoneStrength.SelectedItem);
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ereignisbehaftete Funktion zur Behandlung einer Änderung der Rohdichteklasse
        /// </summary>
        private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // The displayed class string is parsed back to a number and mapped to a bulk
                    // density for this licence, so the item "1.20" is passed as 1.2. A cleared
                    // class stores 0, which loading treats as no class.
                    if (comboBoxBulkDensitiyClass.SelectedIndex != -1)
                    {
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = LicencedMasonry_Data.GetBulkDensity(comboBoxLicenceGroup.SelectedItem.ToString(), 
                            comboBoxLicenseNr.SelectedItem.ToString(), System.Convert.ToDouble(comboBoxBulkDensitiyClass.SelectedItem.ToString()));
                    }
                    else
                    {
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                    }
                    // Only the tree is refreshed; the bulk density is not an input to
                    // SetPropertyVals, so nothing else needs recomputing.
                    this.propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ereignisbehaftete Funktion zur Behandlung einer Änderung der Mörtelgruppe
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // Items are MortarGroup values, so the selection is cast back directly; none
                    // stands for no mortar.
                    if (comboBoxMortar.SelectedIndex != -1)
                    {
                        ((MaterialSupportLicencedMasonry)curType).MortarVal = (Masonry_Definitions.MortarGroup)comboBoxMortar.SelectedItem;
                    }
                    else
                    {
                        ((MaterialSupportLicencedMasonry)curType).MortarVal = Masonry_Definitions.MortarGroup.none;
                    }
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ereignisbehaftete Funktion zur Behandlung einer des 
        /// Checkbuttons "reduzierte Abmindung de Versatzmaßpunkte"
        /// </summary>
        private void checkReducedAmountOfOffset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only stores the flag; no derived value computed here depends on it.
                if (curType != null)
                {
                    ((MaterialSupportLicencedMasonry)curType).AmountOfOffsetReduced = this.checkReducedAmountOfOffset.Checked;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// zur Einstellung der Werte im Properties-Grid
        /// </summary>
        private void SetPropertyVals()
        {
            // Every derived value starts at 0 and stays 0 unless its inputs are present, so an
            // incomplete selection sets the matching property to 0 instead of keeping an old
            // value.
            MaterialSupportLicencedMasonry p = (MaterialSupportLicencedMasonry)curType;
            double EMod = 0.0;
            double fkMax = 0.0;
            double fvk0 = 0.0;
            double fxk2 = 0.0;
            double mue = 0.0;
            double aT = 0.0;
            double finalCreep = 0.0;

            // The E-modulus needs a licence name, a mortar and a stone strength on curType and a
            // selection in all three lists; the enum value 0 counts as no mortar.
            if (String.Empty == p.LicenseName || (int)p.MortarVal == 0 || p.Stonestrength == 0)
            {
                EMod = 0.0;
            }
            else if (comboBoxLicenseNr.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                // E-Modul
                EMod = LicencedMasonry_Data.GetEModFactor(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString()) *
                    LicencedMasonry_Data.GetFkValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(),
                    this.comboBoxStoneStrength.SelectedIndex, this.comboBoxMortar.SelectedIndex);
            }
            else
            {
                EMod = 0.0;
            }

            // fk
            if ((int)p.MortarVal == 0)
            {
                fkMax = 0.0;
                // fvk0
                fvk0 = 0.0;
            }
            else if (comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                // fvk0 depends only on the mortar position, so it is still looked up when the
                // stone strength is 0, while fk then stays 0.
                if (p.Stonestrength == 0)
                {
                    fkMax = 0.0;
                }
                else
                {
                    fkMax = LicencedMasonry_Data.GetFkValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(),
                        this.comboBoxStoneStrength.SelectedIndex, this.comboBoxMortar.SelectedIndex);
                }
                // fvk0
                fvk0 = LicencedMasonry_Data.GetFvk0Value(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(),
                    this.comboBoxMortar.SelectedIndex);
            }
            else
            {
                fkMax = 0.0;
                // fvk0
                fvk0 = 0.0;
            }

            // fxk2
            if (p.Stonestrength == 0)
            {
                fxk2 = 0.0;
            }
            else if (comboBoxStoneStrength.SelectedIndex != -1)
            {
                fxk2 = LicencedMasonry_Data.GetFx2Value(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(),
                    this.comboBoxStoneStrength.SelectedIndex);
            }
            else
            {
                fxk2 = 0.0;
            }

            // Poisson's ratio, thermal expansion coefficient
            if (comboBoxLicenseNr.SelectedIndex != -1)
            {
                mue = LicencedMasonry_Data.GetMueValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString());
                aT = LicencedMasonry_Data.GetAlphaTValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString());

                // final creep
                finalCreep = LicencedMasonry_Data.GetFinalCreepValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString());
            }

            // Values are matched to properties by name; properties with any other name are left
            // unchanged.
            foreach (MTypeProperty l in p.Properties)
            {
                if (l.Name == Text_NoTranslation.MaterialProperty_Elastizitätsmodul)
                {
                    l.Value = EMod;
                }
                else if (l.Name == Text_NoTranslation.MaterialProperty_Querkontraktionszahl)
                {
                    l.Value = mue;
                }
                else if (l.Name == Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff)
                {
                    l.Value = aT;
                }
                else if (l.Name == Text_NoTranslation.MaterialProperty_Druckfestigkeit)
                {
                    l.Value = fkMax;
                }
                else if (l.Name == Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit)
                {
                    l.Value = fvk0;
                }
                else if (l.Name == Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge)
                {
                    l.Value = fxk2;
                }
                else if (l.Name == Text_NoTranslation.MaterialProperty_Steinzugfestigkeit)
                {
                    // Stone tensile strength is the licence's factor times the stone strength
                    // value itself, not its list position; a factor of 0.03 with strength 20 gives
                    // 0.6.
                    if (comboBoxLicenseNr.SelectedIndex != -1)
                    {
                        // ftk
                        l.Value = LicencedMasonry_Data.GetStoneGripFactor(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString()) * p.Stonestrength;
                    }
                    else
                    {
                        l.Value = 0.0;
                    }
                }
                else if (l.Name == Text_NoTranslation.MaterialProperty_Endkriechzahl)
                {
                    l.Value = finalCreep;
                }
            }

            // Refreshed after all assignments so the tree shows the new values in one pass.
            this.propertyTree.RefreshDataSource();
        }
    }
}
