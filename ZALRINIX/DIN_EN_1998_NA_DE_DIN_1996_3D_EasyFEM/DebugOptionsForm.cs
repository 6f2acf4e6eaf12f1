/*
 * Shows a dialog of calculation and report options and writes each edit straight into live state,
 * with no apply or cancel step. The constructor captures the current building from Global, then
 * Init copies its EasyFEM settings and several Global flags into the controls. Each change handler
 * writes one control's value back, either to a Global field or to the building cast to
 * Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM. Init and every change handler catch and discard
 * any exception.
 */
using DevExpress.XtraEditors;
using ZALRINIX;
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class DebugOptionsForm_DIN_EN_3D : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Captured once in the constructor; Init and the EasyFEM handlers cast it, so it must be
        /// set before Init runs, and a building of another type makes each of those casts throw.
        /// </summary>
        Building b;

        public DebugOptionsForm_DIN_EN_3D()
        {
            InitializeComponent();

            Global.SetScale(this);

            try
            {
                b = Global.building;

                // Setting the controls in Init fires their change handlers, which write the values
                // just read straight back into the building and Global.
                Init();
            }
            catch (Exception ex)
            {

            }
        }

        public void Init()
        {
            try
            {
                // Everything sits in one try block, so a failed cast at the first building line
                // also skips the three Global lines after it, leaving those controls at their
                // designer defaults.
                this.checkEditAlternative_h2l.Checked = Global.alternative_h2l;

                // The combo's three items map to CalcMode by position, so item order must match
                // the enum's integer values; for example, index 2 becomes (CalcMode)2.
                this.comboBoxEditMeshMode.SelectedIndex = (int)((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).calcMode;
                this.checkEditWithRotation.Checked = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).WithRotation;
                this.spinEditMassDiagReplaceValue.EditValue = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).MassDiagReplaceValue;
                this.checkEditlockRotation.Checked = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).LockRotation;
                this.checkEditUseHashInCalcPath.Checked = Global.useHashCalcPath;
                this.checkEditUseLargeTableReport.Checked = Global.useLargeTableReport;
                this.spinEditICXDesignObjectSections.EditValue = Global.icxDesignObjectSectionCount;
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditAlternative_h2l_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Global.alternative_h2l = this.checkEditAlternative_h2l.Checked;
            }
            catch (Exception ex)
            {

            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {

        }
        private void DrawingOptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void comboBoxEditMeshMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).calcMode = (CalcMode)this.comboBoxEditMeshMode.SelectedIndex;
            }
            catch (Exception ex)
            {

            }
        }

        private void checkEditWithRotation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).WithRotation = this.checkEditWithRotation.Checked;
            }
            catch (Exception ex)
            {

            }
        }

        private void spinEditMassDiagReplaceValue_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).MassDiagReplaceValue = Convert.ToDouble(this.spinEditMassDiagReplaceValue.EditValue);
            }
            catch (Exception ex)
            {

            }
        }

        private void checkEditlockRotation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).LockRotation = this.checkEditlockRotation.Checked;
            }
            catch (Exception ex)
            {

            }
        }

        private void checkEditUseHashInCalcPath_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Global.useHashCalcPath = this.checkEditUseHashInCalcPath.Checked;
            }
            catch (Exception ex)
            {

            }
        }

        private void checkEditUseLargeTableReport_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Global.useLargeTableReport = this.checkEditUseLargeTableReport.Checked;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The spin editor accepts whole numbers from 2 to 10, so a count set here stays in that
        /// range; for example, choosing 4 stores 4.
        /// </summary>
        private void spinEditICXDesignObjectSections_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                Global.icxDesignObjectSectionCount = Convert.ToInt32(this.spinEditICXDesignObjectSections.EditValue);
            }
            catch (Exception ex)
            {

            }
        }
    }
}
