/*
 * Edits the global settings of a CSM norm in place. The constructor swaps the radio items for
 * enum-valued ones and then loads the controls from the norm's Globals. Each change handler writes
 * its control's value straight back to that same Globals object, so the settings change while the
 * dialog is still open. The OK button is rewired to this class's ok_Click, which persists the
 * globals and closes with OK. Most handlers catch and drop exceptions, so a failed conversion
 * leaves the stored value as it was.
 */
using ZALRINIX.Properties;
using System;
using System.Windows.Forms;
using static ZALRINIX.DIN1998_DIN1996_CSM;
using static ZALRINIX.DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals;

namespace ZALRINIX
{
    public partial class DIN_EN_1998_CSM_globalsDlg : NormGlobalsDlg
    {
        /// <summary>
        /// Norm whose Globals every handler reads or writes. Every use casts Globals to
        /// DIN_1998_DIN_1996_CSM_globals, so that must be its runtime type.
        /// </summary>
        Norm _norm;

        /// <summary>
        /// Dialog für die globalen Normen-eigenen Werte
        /// </summary>
        /// <param name="norm">aktuell verwendeter EC8-Norm</param>

        public DIN_EN_1998_CSM_globalsDlg(Norm norm) : base(norm)
        {
            InitializeComponent();
            Global.SetScale(this);
            this._norm = norm;
            // The designer items carry resource objects as values. Replacing them with DampingMode
            // values lets the handlers cast EditValue to DampingMode. Replacement is by index:
            // afterwards slot 0 is Zero, 1 is DB, 2 is Reduction and 3 is Hysteretisch. This has
            // to run before EditValue is loaded below, or the stored enum would match no item.
            radioGroupDampingMode.Properties.Items[1] = new DevExpress.XtraEditors.Controls.RadioGroupItem(DampingMode.KalibrierungDB, Text_CSM_basics.CSM_glblsDlg_DampingMode_DB);
            radioGroupDampingMode.Properties.Items[2] = new DevExpress.XtraEditors.Controls.RadioGroupItem(DampingMode.AbminderungSigmaD, Text_CSM_basics.CSM_glblsDlg_DampingMode_Reduction);
            radioGroupDampingMode.Properties.Items[0] = new DevExpress.XtraEditors.Controls.RadioGroupItem(DampingMode.ZusaetzlicheDaempfungNull, Text_CSM_basics.CSM_glblsDlg_DampingMode_Zero);
            radioGroupDampingMode.Properties.Items[3] = new DevExpress.XtraEditors.Controls.RadioGroupItem(DampingMode.Hysteretisch, Text_CSM_basics.CSM_glblsDlg_DampingMode_Hysteretic);

            // Same four slots for reinforced masonry, except that slot 3 holds TomaeVaKu instead
            // of Hysteretisch.
            radioGroupDampingModeReinforced.Properties.Items[1] = new DevExpress.XtraEditors.Controls.RadioGroupItem(DampingMode.KalibrierungDB, Text_CSM_basics.CSM_glblsDlg_DampingMode_DB);
            radioGroupDampingModeReinforced.Properties.Items[2] = new DevExpress.XtraEditors.Controls.RadioGroupItem(DampingMode.AbminderungSigmaD, Text_CSM_basics.CSM_glblsDlg_DampingMode_Reduction);
            radioGroupDampingModeReinforced.Properties.Items[0] = new DevExpress.XtraEditors.Controls.RadioGroupItem(DampingMode.ZusaetzlicheDaempfungNull, Text_CSM_basics.CSM_glblsDlg_DampingMode_Zero);
            radioGroupDampingModeReinforced.Properties.Items[3] = new DevExpress.XtraEditors.Controls.RadioGroupItem(DampingMode.TomaeVaKu, Text_CSM_basics.CSM_glblsDlg_DampingMode_Toma);

            // Values are CsmCalcType so that radioGroupEqDirection_EditValueChanged can cast
            // EditValue and choose which angle spin edit is active.
            radioGroupEqDirection.Properties.Items[0] = new DevExpress.XtraEditors.Controls.RadioGroupItem(CsmCalcType.SoftStiff, Text_CSM_basics.CalcType_SoftStiffDirection);
            radioGroupEqDirection.Properties.Items[1] = new DevExpress.XtraEditors.Controls.RadioGroupItem(CsmCalcType.FixedAngle, Text_CSM_basics.CalcType_Single);
            radioGroupEqDirection.Properties.Items[2] = new DevExpress.XtraEditors.Controls.RadioGroupItem(CsmCalcType.Rotation, Text_CSM_basics.CalcType_Rotate);

            // The direction type is loaded before the angles, so the enabled state of the two spin
            // edits is settled before their values are filled.
            radioGroupEqDirection.EditValue = (this._norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).DirectionType;
            // Called directly so the enable rules apply even if the assignment above raised no
            // change event. The handler also writes DirectionType back with the same value.
            radioGroupEqDirection_EditValueChanged(null, null);
            // Assigning Value fires the EditValueChanged handler, which writes the value back to
            // the globals. The same round trip happens for each control loaded below.
            spinEditEqDirection.Value = (this._norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).FixedDirAngle;
            spinEditEqStep.Value = (this._norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).AngleStep;
            spinEditCharValuesFactor.EditValue = (this._norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).CharValueFactor;
            // The two items are SingleIteration and OptIteration, as the change handler maps them;
            // any other stored type leaves the combo blank and the value unchanged.
            EinspanngradCalcType einspanngrad = (this._norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).einspanngradCalcType;
            // Example: a stored OptIteration selects index 1, and SingleIteration selects index 0.
            comboBoxEditEinspanngradCalcType.SelectedIndex = einspanngrad == EinspanngradCalcType.SingleIteration ? 0 : einspanngrad == EinspanngradCalcType.OptIteration ? 1 : -1;

            // These two check boxes of the shared layout are hidden in this dialog. They still
            // exist, which is why checkWriteMquick can be cleared further down.
            checkWriteMquick.Visible = false;
            checkCalcLoadAreas.Visible = false;

            // If Globals is of any other type, this cast yields null and the member reads below
            // throw out of the constructor.
            DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals newSettings = this._norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals;

            // Setting DampMode runs its handler, which enables comboBoxEditHysteretic only for
            // Hysteretisch. The hysteretic index loaded below may therefore land in a disabled
            // combo.
            radioGroupDampingMode.EditValue = newSettings.DampMode;
            radioGroupDampingModeReinforced.EditValue = newSettings.DampModeReinforced;
            checkEqDirCombi.Checked = newSettings.EqDirCombi;
            comboBoxEditHysteretic.SelectedIndex = newSettings.HystereticIndex;
            checkEditExtendPPCalculation.Checked = newSettings.ExtendPPCalculation;
            checkEditShowVerticalLines.Checked = newSettings.ShowVerticalLines;
            // Enum values are used directly as combo indices, so MaterialNormType, PhiSZHeight and
            // CsmStopAt must number their members in the same order as the combo items. The change
            // handlers cast back the same way.
            comboBoxEditMaterialNormType.SelectedIndex = (int)newSettings.MatNormType;
            comboBoxEditphiSZHeight.SelectedIndex = (int)newSettings.PhiHeight;
            checkEditRandomExcentricities.Checked = newSettings.RandomEx;
            spinEditAlpha.Value = (decimal)newSettings.Alpha;
            comboBoxEditStopAt.SelectedIndex = (int)newSettings.StopAt;
            checkEditNormRoof.Checked = newSettings.NormRoof;



            // Removing base.ok_Click before adding this handler means an OK click runs only this
            // class's ok_Click, which saves with the CSM globals type.
            this.ok.Click -= new System.EventHandler(base.ok_Click);
            this.ok.Click += new System.EventHandler(this.ok_Click);

            // checkWriteMquick is cleared after loading; checkEqDirCombi keeps the stored
            // EqDirCombi loaded above.
            checkWriteMquick.Checked = false;

            // The inelastic group holding the alpha value is shown only when Global.use_CSM_N2 is
            // set.
            if (Global.use_CSM_N2)
            {
                groupControlInelastic.Visible = true;
            }
            else
            {
                groupControlInelastic.Visible = false;
            }
        }
        protected void ok_Click(object sender, System.EventArgs e)
        {
            // Every edit is already in _norm.Globals; this call only persists it, passing the
            // concrete globals type. Nothing in this class restores earlier values, so edits made
            // before a Cancel remain in the in-memory globals.
            this._norm.saveGlobalSettings(typeof(DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals));
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Not wrapped in try. EditValue is cast straight to DampingMode, which depends on the
        /// enum-valued items set up in the constructor.
        /// </summary>
        private void radioGroupDampingMode_EditValueChanged(object sender, EventArgs e)
        {
            (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).DampMode = (DampingMode)radioGroupDampingMode.EditValue;

            // The hysteretic variant is selectable only in Hysteretisch mode. Other modes keep the
            // stored HystereticIndex but disable the combo.
            if ((DampingMode)radioGroupDampingMode.EditValue == DampingMode.Hysteretisch)
            {
                comboBoxEditHysteretic.Enabled = true;
            }
            else
            {
                comboBoxEditHysteretic.Enabled = false;
            }
        }

        private void checkEqDirCombi_CheckedChanged(object sender, EventArgs e)
        {
            (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).EqDirCombi = checkEqDirCombi.Checked;
        }

        private void comboBoxEditHysteretic_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected. Skipping that case keeps the
                // stored HystereticIndex from becoming -1.
                int setIdx = comboBoxEditHysteretic.SelectedIndex;
                if (setIdx > -1)
                {
                    (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).HystereticIndex = setIdx;
                }
            }
            catch (Exception)
            {
            }
        }

        private void radioGroupEqDirection_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // EditValue is null when no item is selected. Returning leaves both spin edits and
                // DirectionType as they were.
                if (radioGroupEqDirection.EditValue == null)
                {
                    return;
                }
                CsmCalcType selectedType = (CsmCalcType)radioGroupEqDirection.EditValue;

                // SoftStiff uses neither angle, FixedAngle only the fixed direction, Rotation only
                // the step. Example: choosing Rotation disables spinEditEqDirection and enables
                // spinEditEqStep, while FixedDirAngle keeps its stored value.
                if (selectedType == CsmCalcType.SoftStiff)
                {
                    spinEditEqDirection.Enabled = false;
                    spinEditEqStep.Enabled = false;
                }
                else if (selectedType == CsmCalcType.FixedAngle)
                {
                    spinEditEqDirection.Enabled = true;
                    spinEditEqStep.Enabled = false;
                }
                else if (selectedType == CsmCalcType.Rotation)
                {
                    spinEditEqDirection.Enabled = false;
                    spinEditEqStep.Enabled = true;
                }

                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).DirectionType = selectedType;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The designer makes this a whole-number spin edit with a maximum of 359, so the int cast
        /// drops no fraction.
        /// </summary>
        private void spinEditEqDirection_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).FixedDirAngle = (int)spinEditEqDirection.Value;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The designer limits the step to whole numbers from 1 to 359, so this control never
        /// stores a zero AngleStep.
        /// </summary>
        private void spinEditEqStep_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).AngleStep = (int)spinEditEqStep.Value;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If EditValue is not a DampingMode, the cast throws and is swallowed, and
        /// DampModeReinforced stays unchanged.
        /// </summary>
        private void radioGroupDampingModeReinforced_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).DampModeReinforced = (DampingMode)radioGroupDampingModeReinforced.EditValue;
            }
            catch (Exception)
            {
            }
        }

        private void simpleButtonDampingInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads DampMode from the globals, which the radio handler keeps in step with the
                // unreinforced selection. The form is shown modally and disposed after it closes.
                DampingInfoForm damping = new DampingInfoForm((_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).DampMode);
                damping.ShowDialog();
                damping.Dispose();
            }
            catch (Exception)
            {
            }
        }

        private void checkEditExtendPPCalculation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).ExtendPPCalculation = checkEditExtendPPCalculation.Checked;
            }
            catch (Exception)
            {
            }
        }

        private void checkEditShowVerticalLines_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).ShowVerticalLines = checkEditShowVerticalLines.Checked;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the index as the enum value, the reverse of the constructor's load.
        /// </summary>
        private void comboBoxEditMaterialNormType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).MatNormType = (MaterialNormType)comboBoxEditMaterialNormType.SelectedIndex;
            }
            catch (Exception)
            {
            }
        }

        private void comboBoxEditphiSZHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).PhiHeight = (PhiSZHeight)comboBoxEditphiSZHeight.SelectedIndex;                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Converts the spin edit's decimal to the double Alpha. The value is stored even while the
        /// group is hidden because use_CSM_N2 is off.
        /// </summary>
        private void spinEditAlpha_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).Alpha = (double)spinEditAlpha.Value;
            }
            catch (Exception)
            {
            }
        }

        private void checkEditRandomExcentricities_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).RandomEx = checkEditRandomExcentricities.Checked;
            }
            catch (Exception)
            {
            }
        }

        private void comboBoxEditStopAt_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).StopAt = (CsmStopAt)comboBoxEditStopAt.SelectedIndex;
            }
            catch (Exception)
            {
            }
        }

        private void checkEditNormRoof_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).NormRoof = checkEditNormRoof.Checked;
            }
            catch (Exception)
            {
            }
        }
        private void spinEditCharValuesFactor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).CharValueFactor = System.Convert.ToDouble(spinEditCharValuesFactor.EditValue);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Index 0 maps to SingleIteration and index 1 to OptIteration. Any other index, including
        /// -1, falls back to SingleIteration.
        /// </summary>
        private void comboBoxEditEinspanngradCalcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxEditEinspanngradCalcType.SelectedIndex == 0)
                {
                    (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).einspanngradCalcType = EinspanngradCalcType.SingleIteration;
                }
                else if (comboBoxEditEinspanngradCalcType.SelectedIndex == 1)
                {
                    (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).einspanngradCalcType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.OptIteration;
                }
                else
                {
                    (_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).einspanngradCalcType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.SingleIteration;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as simpleButtonDampingInfo_Click, but passes DampModeReinforced, so the info form
        /// receives the reinforced-masonry mode.
        /// </summary>
        private void simpleButtonDampingReinforcedInfo_Click(object sender, EventArgs e)
        {
            try
            {
                DampingInfoForm damping = new DampingInfoForm((_norm.Globals as DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals).DampModeReinforced);
                damping.ShowDialog();
                damping.Dispose();
            }
            catch (Exception)
            {
            }
        }
    }
}
