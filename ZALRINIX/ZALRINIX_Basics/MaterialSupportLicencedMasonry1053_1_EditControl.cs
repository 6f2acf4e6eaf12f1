/*
 * Edits a licensed-masonry material type through a chain of dependent combo boxes: licence group,
 * then licence, then stone strength, mortar and bulk density class, each list filled from
 * LicencedMasonry_Data lookups for the selection above it. Each selection handler writes its value
 * into the current type, and most then call SetPropertyVals, which recomputes the derived property
 * values and refreshes the property tree. Clearing an upper combo cascades through the handlers
 * below and resets the type's fields. For that reason the constructor and the CurType setter first
 * copy the stored values and write each one back just before selecting it in its combo.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZALRINIX
{
    public class MaterialSupportLicencedMasonry1053_1_EditControl : MaterialSupportCommonMasonry_EditControl
    {
        /// <summary>
        /// Designer container; InitializeComponent does not assign it, so Dispose only disposes it
        /// when it has been set.
        /// </summary>
        private IContainer components;

        protected CheckEdit checkReducedAmountOfOffset;
        protected LabelControl labelControl6;
        /// <summary>
        /// Items are bulk density classes as strings formatted with "f2", so a selection must be
        /// made with a string in that same format.
        /// </summary>
        protected ComboBoxEdit comboBoxBulkDensitiyClass;
        protected SimpleButton buttonLicence;
        protected SimpleButton buttonShortInfo;
        /// <summary>
        /// Items are Masonry_Definitions.MortarGroup values in the order GetPermittedMortars
        /// returned them.
        /// </summary>
        protected ComboBoxEdit comboBoxMortar;
        /// <summary>
        /// Items are boxed ints in the order GetPermittedStoneStrengths returned them;
        /// SetPropertyVals relies on that order through SelectedIndex.
        /// </summary>
        protected ComboBoxEdit comboBoxStoneStrength;
        protected ComboBoxEdit comboBoxLicenseNr;
        /// <summary>
        /// Shows the short name of the selected licence, or is empty when none is selected.
        /// </summary>
        protected LabelControl labelLicenseName;
        protected LabelControl labelLicGroup;
        protected ComboBoxEdit comboBoxLicenceGroup;
    
        /// <summary>
        /// Builds the controls without a type; no list is filled, so the licence group combo stays
        /// empty.
        /// </summary>
        public MaterialSupportLicencedMasonry1053_1_EditControl() : base()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MaterialSupportLicencedMasonry1053_1_EditControl(MaterialSupportLicencedMasonry1053_1 selectedType, Norm usedNorm)
          : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // Only the group list is filled here; the licence, strength, mortar and density lists
            // are filled later by the selection handlers, so the group must be selected first.
            foreach (string st in LicencedMasonry_Data.GetLicenceGroupNames(1))
            {
                this.comboBoxLicenceGroup.Properties.Items.Add(st);
            }

            if (this.curType != null)
            {
                // All stored values are read before any combo is touched, because the cascade of
                // handlers sets LicenseName to empty, Stonestrength to 0, MortarVal to none and
                // the density to 0.
                string curSel = ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenseName;
                double curArea = ((MaterialSupportLicencedMasonry1053_1)this.curType).Area;
                int curStr = ((MaterialSupportLicencedMasonry1053_1)this.curType).Stonestrength;

                double curDens = Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);

                Masonry_Definitions.MortarGroup curMorVal = ((MaterialSupportLicencedMasonry1053_1)this.curType).MortarVal;
                bool curOffset = ((MaterialSupportLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced;

                // Raises comboBoxLicenceGroup_SelectedIndexChanged, which refills the licence list
                // for this group; the licence can only be selected after this.
                this.comboBoxLicenceGroup.SelectedItem = ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenceGroup;

                ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenseName = curSel;
                // Writing curSel back first undoes the empty name left by the cascade; the
                // selection then refills the strength, mortar and density lists and may force the
                // offset checkbox.
                this.comboBoxLicenseNr.SelectedItem = ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenseName;

                ((MaterialSupportLicencedMasonry1053_1)this.curType).Area = curArea;
                this.area.EditValue = ((MaterialSupportLicencedMasonry1053_1)this.curType).Area;

                ((MaterialSupportLicencedMasonry1053_1)this.curType).Stonestrength = curStr;
                // A stored strength of 0 stands for no selection, so the combo is cleared instead
                // of being searched for 0.
                if (((MaterialSupportLicencedMasonry1053_1)this.curType).Stonestrength > 0)
                {
                    this.comboBoxStoneStrength.SelectedItem = ((MaterialSupportLicencedMasonry1053_1)this.curType).Stonestrength;
                }
                else
                {
                    this.comboBoxStoneStrength.SelectedIndex = -1;
                    this.comboBoxStoneStrength.SelectedItem = null;
                }

                // The density is restored before its class is selected. The class is looked up
                // from that density and formatted with "f2" to equal one of the string items, e.g.
                // class 1.2 becomes "1.20". Selecting it runs the density handler, which stores
                // GetBulkDensity for that class.
                this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = curDens;
                if (Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) != 0)
                {
                    this.comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(
                      ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenceGroup, ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenseName, 1,
                      Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2");
                }
                else
                {
                    this.comboBoxBulkDensitiyClass.SelectedItem = null;
                    this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
                }

                ((MaterialSupportLicencedMasonry1053_1)this.curType).MortarVal = curMorVal;
                // MortarVal is written back just before the combo is set, because the earlier
                // licence selection cleared the mortar combo and its handler stored none.
                this.comboBoxMortar.SelectedItem = ((MaterialSupportLicencedMasonry1053_1)this.curType).MortarVal;

                ((MaterialSupportLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced = curOffset;
                // The licence selection may have set the checkbox, and its handler overwrote the
                // flag; restoring curOffset first makes the stored choice win.
                this.checkReducedAmountOfOffset.Checked = ((MaterialSupportLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced;
            }
        }

        /// <summary>
        /// The setter repeats the constructor's capture-and-restore sequence for a newly assigned
        /// type. It does not fill the group list itself, so the group is found only among the items
        /// the constructor added.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                base.CurType = value;
                
                if (this.curType != null)
                {
                    // Same order as in the constructor: capture every stored value, then set
                    // group, licence, area, strength, density class, mortar and offset, restoring
                    // each value just before its control.
                    string curSel = ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenseName;
                    double curArea = ((MaterialSupportLicencedMasonry1053_1)this.curType).Area;
                    int curStr = ((MaterialSupportLicencedMasonry1053_1)this.curType).Stonestrength;

                    double curDens = Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);


                    Masonry_Definitions.MortarGroup curMorVal = ((MaterialSupportLicencedMasonry1053_1)this.curType).MortarVal;

                    bool curOffset = ((MaterialSupportLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced;

                    this.comboBoxLicenceGroup.SelectedItem = ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenceGroup;

                    ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenseName = curSel;
                    this.comboBoxLicenseNr.SelectedItem = ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenseName;

                    ((MaterialSupportLicencedMasonry1053_1)this.curType).Area = curArea;
                    this.area.EditValue = ((MaterialSupportLicencedMasonry1053_1)this.curType).Area;

                    ((MaterialSupportLicencedMasonry1053_1)this.curType).Stonestrength = curStr;
                    if (((MaterialSupportLicencedMasonry1053_1)this.curType).Stonestrength > 0)
                    {
                        this.comboBoxStoneStrength.SelectedItem = ((MaterialSupportLicencedMasonry1053_1)this.curType).Stonestrength;
                    }
                    else
                    {
                        this.comboBoxStoneStrength.SelectedIndex = -1;
                        this.comboBoxStoneStrength.SelectedItem = null;
                    }

                    this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = curDens;
                    if (Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) != 0)
                    {
                        this.comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(
                          ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenceGroup, ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenseName, 1,
                          Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2");
                    }
                    else
                    {
                        this.comboBoxBulkDensitiyClass.SelectedItem = null;
                        this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
                    }

                    ((MaterialSupportLicencedMasonry1053_1)this.curType).MortarVal = curMorVal;
                    this.comboBoxMortar.SelectedItem = ((MaterialSupportLicencedMasonry1053_1)this.curType).MortarVal;

                    ((MaterialSupportLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced = curOffset;
                    this.checkReducedAmountOfOffset.Checked = ((MaterialSupportLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced;
                }
            }
        }

        /// <summary>
        /// Clears the licence selection before emptying its list. The cleared selection runs
        /// comboBoxLicenseNr_SelectedIndexChanged, which empties the dependent lists and resets
        /// their model values, so a group change leaves nothing below it selected.
        /// </summary>
        private void comboBoxLicenceGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    this.comboBoxLicenseNr.SelectedItem = null;
                    this.comboBoxLicenseNr.SelectedIndex = -1;

                    this.comboBoxLicenseNr.Properties.Items.Clear();

                    // With no group selected, the type's group becomes empty and the licence list
                    // stays empty.
                    if (this.comboBoxLicenceGroup.SelectedIndex != -1)
                    {
                        string licenceGroup = this.comboBoxLicenceGroup.SelectedItem.ToString();

                        ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenceGroup = licenceGroup;

                        foreach (string st in LicencedMasonry_Data.GetLicenceNames(licenceGroup, 1))
                        {
                            this.comboBoxLicenseNr.Properties.Items.Add(st);
                        }
                    }
                    else
                    {
                        ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenceGroup = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Lookup errors are shown in a message box instead of leaving the event handler.
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Selections are cleared before items so that the strength, mortar and density handlers
        /// store 0, none and 0.0 on the type before the lists are refilled for the new licence.
        /// </summary>
        private void comboBoxLicenseNr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    this.comboBoxStoneStrength.SelectedItem = null;
                    this.comboBoxStoneStrength.SelectedIndex = -1;
                    this.comboBoxMortar.SelectedItem = null;
                    this.comboBoxMortar.SelectedIndex = -1;
                    this.comboBoxBulkDensitiyClass.SelectedItem = null;
                    this.comboBoxBulkDensitiyClass.SelectedIndex = -1;

                    this.comboBoxStoneStrength.Properties.Items.Clear();
                    this.comboBoxMortar.Properties.Items.Clear();
                    this.comboBoxBulkDensitiyClass.Properties.Items.Clear();

                    // After the refill the dependent combos are still unselected, so the user must
                    // choose strength, mortar and density class again.
                    if (this.comboBoxLicenseNr.SelectedIndex != -1)
                    {
                        string licenceGroup = this.comboBoxLicenceGroup.SelectedItem.ToString();
                        string licenceName = this.comboBoxLicenseNr.SelectedItem.ToString();

                        ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenseName = licenceName;

                        // The restore code in the constructor and CurType must select items of
                        // these same types: ints here, MortarGroup values below and "f2" strings
                        // for density.
                        foreach (int stnStn in LicencedMasonry_Data.GetPermittedStoneStrengths(licenceGroup, licenceName, 1))
                        {
                            this.comboBoxStoneStrength.Properties.Items.Add(stnStn);
                        }

                        foreach (Masonry_Definitions.MortarGroup mortGrp in LicencedMasonry_Data.GetPermittedMortars(licenceGroup, licenceName, 1))
                        {
                            this.comboBoxMortar.Properties.Items.Add(mortGrp);
                        }

                        foreach (double bdClass in LicencedMasonry_Data.GetPermittedBulkDensityClasses(licenceGroup, licenceName, 1))
                        {
                            this.comboBoxBulkDensitiyClass.Properties.Items.Add(bdClass.ToString("f2"));
                        }

                        this.buttonShortInfo.Enabled = true;
                        this.buttonLicence.Enabled = true;

                        labelLicenseName.Text = LicencedMasonry_Data.GetShortName(licenceGroup, licenceName, 1);

                        // When GetFvkFactorAlways is true, the reduced-offset option is forced on
                        // and hidden so it cannot be turned off. Setting Checked runs the checkbox
                        // handler, which stores the flag on the type.
                        if (LicencedMasonry_Data.GetFvkFactorAlways(licenceGroup, licenceName, 1))
                        {
                            this.checkReducedAmountOfOffset.Checked = true;
                            this.checkReducedAmountOfOffset.Visible = false;
                        }
                        else
                        {
                            this.checkReducedAmountOfOffset.Checked = false;
                            this.checkReducedAmountOfOffset.Visible = true;
                        }
                    }
                    else
                    {
                        ((MaterialSupportLicencedMasonry1053_1)this.curType).LicenseName = string.Empty;

                        // Without a licence, the info and document buttons are disabled and the
                        // checkbox is shown again, unchecked.
                        this.buttonShortInfo.Enabled = false;
                        this.buttonLicence.Enabled = false;
                        labelLicenseName.Text = string.Empty;
                        this.checkReducedAmountOfOffset.Visible = true;
                        this.checkReducedAmountOfOffset.Checked = false;
                    }

                    // Runs after LicenseName is stored, since SetPropertyVals keeps the elastic
                    // modulus at zero while the name is empty.
                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonShortInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens until a licence is selected; the text comes from GetShortInfo
                // for the selected group and licence.
                if (this.comboBoxLicenseNr.SelectedIndex != -1)
                {
                    XtraMessageBox.Show(LicencedMasonry_Data.GetShortInfo(this.comboBoxLicenceGroup.SelectedItem.ToString(),
                      this.comboBoxLicenseNr.SelectedItem.ToString(), 1), Properties.Text_Common.MsgHeader_Kurzinformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonLicence_Click(object sender, EventArgs e)
        {
            Process myProc = new Process();

            try
            {
                // The path is the Zulassungen folder beside the executable plus the file name
                // GetFileName returns for the selected group and licence.
                if (this.comboBoxLicenseNr.SelectedIndex != -1)
                {
                    myProc.StartInfo.FileName = Application.StartupPath + @"\Zulassungen\" + LicencedMasonry_Data.GetFileName(this.comboBoxLicenceGroup.SelectedItem.ToString(),
                      this.comboBoxLicenseNr.SelectedItem.ToString(), 1);
                    myProc.Start();
                }
            }
            catch (Exception ex)
            {
                // On failure the Process object is closed to release its resources before the
                // error is shown.
                if (myProc != null)
                {
                    myProc.Close();
                }
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialSupportLicencedMasonry1053_1)this.curType).Stonestrength = Convert.ToInt32(this.comboBoxStoneStrength.SelectedItem);

                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    if (this.comboBoxBulkDensitiyClass.SelectedIndex != -1)
                    {
                        this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] =
                          LicencedMasonry_Data.GetBulkDensity(this.comboBoxLicenceGroup.SelectedItem.ToString(),
                          this.comboBoxLicenseNr.SelectedItem.ToString(), 1, Convert.ToDouble(this.comboBoxBulkDensitiyClass.SelectedItem.ToString()));
                    }
                    else
                    {
                        // A cleared class stores density 0.0, which the constructor and CurType
                        // read as no class selected.
                        this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                    }

                    // The density property is not among those SetPropertyVals writes, so
                    // refreshing the tree is enough here.
                    this.propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    // A cleared mortar combo maps to MortarGroup.none, which SetPropertyVals
                    // treats as no mortar and so zeroes fk, fvk0 and the elastic modulus.
                    if (this.comboBoxMortar.SelectedIndex != -1)
                    {
                        ((MaterialSupportLicencedMasonry1053_1)this.curType).MortarVal = (Masonry_Definitions.MortarGroup)this.comboBoxMortar.SelectedItem;
                    }
                    else
                    {
                        ((MaterialSupportLicencedMasonry1053_1)this.curType).MortarVal = Masonry_Definitions.MortarGroup.none;
                    }

                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void checkReducedAmountOfOffset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the flag is stored; SetPropertyVals does not read it, so no recomputation
                // is needed.
                if (this.curType != null)
                {
                    ((MaterialSupportLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced = this.checkReducedAmountOfOffset.Checked;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Computes derived values from the type's stored fields and the combos' selected indexes,
        /// then writes them into the type's properties by name. Each value starts at 0.0 and keeps
        /// it unless every input it needs is present.
        /// </summary>
        private void SetPropertyVals()
        {
            MaterialSupportLicencedMasonry1053_1 matCurLicDef = (MaterialSupportLicencedMasonry1053_1)this.curType;

            double valEModCorr = 0.0;
            double valFk = 0.0;
            double valFvk0 = 0.0;
            double valFx2 = 0.0;
            double valPoisson = 0.0;
            double valTExpansion = 0.0;
            double valFc = 0.0;

            // The elastic modulus needs a licence name, a mortar and a nonzero strength on the
            // type, plus a selection in the licence, strength and mortar combos. It equals
            // EModFactor times fk, e.g. a factor of 1000 with fk 5.0 gives 5000.
            if ((string.Empty == matCurLicDef.LicenseName) || (Masonry_Definitions.MortarGroup.none == matCurLicDef.MortarVal) ||
                (matCurLicDef.Stonestrength == 0))
            {
                valEModCorr = 0.0;
            }
            else if (this.comboBoxLicenseNr.SelectedIndex != -1 && this.comboBoxStoneStrength.SelectedIndex != -1 && this.comboBoxMortar.SelectedIndex != -1)
            {
                // The lookups receive the selected positions in the strength and mortar lists, not
                // the values themselves, so those lists must keep the order in which the licence
                // handler added them.
                valEModCorr = LicencedMasonry_Data.GetEModFactor(this.comboBoxLicenceGroup.SelectedItem.ToString(),
                  this.comboBoxLicenseNr.SelectedItem.ToString(), 1) *
                  LicencedMasonry_Data.GetFkValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(),
                  1, this.comboBoxStoneStrength.SelectedIndex, this.comboBoxMortar.SelectedIndex);
            }
            else
            {
                valEModCorr = 0.0;
            }

            // fk and fvk0 are zero without a mortar. fvk0 depends only on the mortar position,
            // while fk also needs a nonzero stored strength.
            if (Masonry_Definitions.MortarGroup.none == matCurLicDef.MortarVal)
            {
                valFk = 0.0;
                valFvk0 = 0.0;
            }
            else if (this.comboBoxStoneStrength.SelectedIndex != -1 && this.comboBoxMortar.SelectedIndex != -1)
            {
                if (matCurLicDef.Stonestrength == 0)
                {
                    valFk = 0.0;
                }
                else
                {
                    valFk = LicencedMasonry_Data.GetFkValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(),
                      1, this.comboBoxStoneStrength.SelectedIndex, this.comboBoxMortar.SelectedIndex);
                }

                valFvk0 = LicencedMasonry_Data.GetFvk0Value(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(),
                  1, this.comboBoxMortar.SelectedIndex);
            }
            else
            {
                valFk = 0.0;
                valFvk0 = 0.0;
            }

            // fx2 needs only a stone strength, looked up by its position in the strength list.
            if (matCurLicDef.Stonestrength == 0)
            {
                valFx2 = 0.0;
            }
            else if (this.comboBoxStoneStrength.SelectedIndex != -1)
            {
                valFx2 = LicencedMasonry_Data.GetFx2Value(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(),
                  1, this.comboBoxStoneStrength.SelectedIndex);
            }
            else
            {
                valFx2 = 0.0;
            }

            // The Poisson ratio, thermal expansion and final creep values need only a licence;
            // without one they stay 0.0.
            if (this.comboBoxLicenseNr.SelectedIndex != -1)
            {
                valPoisson = LicencedMasonry_Data.GetMueValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 1);
                valTExpansion = LicencedMasonry_Data.GetAlphaTValue(this.comboBoxLicenceGroup.SelectedItem.ToString(),
                  this.comboBoxLicenseNr.SelectedItem.ToString(), 1);
                valFc = LicencedMasonry_Data.GetFinalCreepValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 1);
            }

            // Properties are matched by name. Names not listed here, such as the bulk density,
            // keep their current value.
            foreach (MTypeProperty actProp in matCurLicDef.Properties)
            {
                if (actProp.Name == Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul)
                {
                    actProp.Value = valEModCorr;
                }
                else if (actProp.Name == Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl)
                {
                    actProp.Value = valPoisson;
                }
                else if (actProp.Name == Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff)
                {
                    actProp.Value = valTExpansion;
                }
                else if (actProp.Name == Properties.Text_NoTranslation.MaterialProperty_Zul_Druckspannung)
                {
                    actProp.Value = valFk;
                }
                else if (actProp.Name == Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit)
                {
                    actProp.Value = valFvk0;
                }
                else if (actProp.Name == Properties.Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung)
                {
                    actProp.Value = valFx2;
                }
                else if (actProp.Name == Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit)
                {
                    // The stone tensile value is computed inline as StoneGripFactor times the
                    // stored strength, e.g. 0.025 × 12 = 0.3. A strength of 0 gives 0.
                    if (this.comboBoxLicenseNr.SelectedIndex != -1)
                    {
                        actProp.Value = LicencedMasonry_Data.GetStoneGripFactor(this.comboBoxLicenceGroup.SelectedItem.ToString(),
                          this.comboBoxLicenseNr.SelectedItem.ToString(), 1) * matCurLicDef.Stonestrength;
                    }
                    else
                    {
                        actProp.Value = 0.0;
                    }
                }
                else if (actProp.Name == Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl)
                {
                    actProp.Value = valFc;
                }
            }

            // Refreshes the tree so it shows the values just written.
            this.propertyTree.RefreshDataSource();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponentendesigner generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSupportLicencedMasonry1053_1_EditControl));
            this.checkReducedAmountOfOffset = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonLicence = new DevExpress.XtraEditors.SimpleButton();
            this.buttonShortInfo = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxStoneStrength = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxLicenseNr = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelLicenseName = new DevExpress.XtraEditors.LabelControl();
            this.labelLicGroup = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxLicenceGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // jointMortared
            // 
            resources.ApplyResources(this.jointMortared, "jointMortared");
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
            this.propertyGroup.Controls.Add(this.labelLicGroup);
            this.propertyGroup.Controls.Add(this.comboBoxLicenceGroup);
            this.propertyGroup.Controls.Add(this.checkReducedAmountOfOffset);
            this.propertyGroup.Controls.Add(this.labelControl6);
            this.propertyGroup.Controls.Add(this.comboBoxBulkDensitiyClass);
            this.propertyGroup.Controls.Add(this.buttonLicence);
            this.propertyGroup.Controls.Add(this.buttonShortInfo);
            this.propertyGroup.Controls.Add(this.comboBoxMortar);
            this.propertyGroup.Controls.Add(this.comboBoxStoneStrength);
            this.propertyGroup.Controls.Add(this.comboBoxLicenseNr);
            this.propertyGroup.Controls.Add(this.labelLicenseName);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.labelLicenseName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.stoneStrengthSpin, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenseNr, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.buttonShortInfo, 0);
            this.propertyGroup.Controls.SetChildIndex(this.buttonLicence, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBulkDensitiyClass, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
            this.propertyGroup.Controls.SetChildIndex(this.checkReducedAmountOfOffset, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenceGroup, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelLicGroup, 0);
            // 
            // checkReducedAmountOfOffset
            // 
            resources.ApplyResources(this.checkReducedAmountOfOffset, "checkReducedAmountOfOffset");
            this.checkReducedAmountOfOffset.Name = "checkReducedAmountOfOffset";
            this.checkReducedAmountOfOffset.Properties.Caption = resources.GetString("checkReducedAmountOfOffset.Properties.Caption");
            this.checkReducedAmountOfOffset.CheckedChanged += new System.EventHandler(this.checkReducedAmountOfOffset_CheckedChanged);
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
            this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatString = "f1";
            this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxBulkDensitiyClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBulkDensitiyClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxBulkDensitiyClass_SelectedIndexChanged);
            // 
            // buttonLicence
            // 
            resources.ApplyResources(this.buttonLicence, "buttonLicence");
            this.buttonLicence.Name = "buttonLicence";
            this.buttonLicence.Click += new System.EventHandler(this.buttonLicence_Click);
            // 
            // buttonShortInfo
            // 
            resources.ApplyResources(this.buttonShortInfo, "buttonShortInfo");
            this.buttonShortInfo.Name = "buttonShortInfo";
            this.buttonShortInfo.Click += new System.EventHandler(this.buttonShortInfo_Click);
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
            // comboBoxStoneStrength
            // 
            resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
            this.comboBoxStoneStrength.Name = "comboBoxStoneStrength";
            this.comboBoxStoneStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneStrength.Properties.Buttons"))))});
            this.comboBoxStoneStrength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
            // 
            // comboBoxLicenseNr
            // 
            resources.ApplyResources(this.comboBoxLicenseNr, "comboBoxLicenseNr");
            this.comboBoxLicenseNr.Name = "comboBoxLicenseNr";
            this.comboBoxLicenseNr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLicenseNr.Properties.Buttons"))))});
            this.comboBoxLicenseNr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLicenseNr.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenseNr_SelectedIndexChanged);
            // 
            // labelLicenseName
            // 
            resources.ApplyResources(this.labelLicenseName, "labelLicenseName");
            this.labelLicenseName.Name = "labelLicenseName";
            // 
            // labelLicGroup
            // 
            resources.ApplyResources(this.labelLicGroup, "labelLicGroup");
            this.labelLicGroup.Name = "labelLicGroup";
            // 
            // comboBoxLicenceGroup
            // 
            resources.ApplyResources(this.comboBoxLicenceGroup, "comboBoxLicenceGroup");
            this.comboBoxLicenceGroup.Name = "comboBoxLicenceGroup";
            this.comboBoxLicenceGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLicenceGroup.Properties.Buttons"))))});
            this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatString = "f1";
            this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxLicenceGroup.Properties.EditFormat.FormatString = "f1";
            this.comboBoxLicenceGroup.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxLicenceGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLicenceGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenceGroup_SelectedIndexChanged);
            // 
            // MaterialSupportLicencedMasonry1053_1_EditControl
            // 
            this.Name = "MaterialSupportLicencedMasonry1053_1_EditControl";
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
            ((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
