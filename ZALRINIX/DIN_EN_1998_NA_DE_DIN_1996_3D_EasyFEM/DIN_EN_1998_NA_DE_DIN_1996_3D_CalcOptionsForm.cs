/*
 * Calculation-options dialog whose spin edits, combo box and check boxes are public, so the caller
 * sets and reads them directly; its handlers show a help text and keep the control-frequency count
 * above the eigenmode count.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using ZALRINIX.Properties;

using Text = ZALRINIX.Properties.Text_DIN_EN_3D;

namespace ZALRINIX
{
    // --------------------------------------------------------------------------------------------------
    /// <summary> 
    /// Dialog mit den Berechnungseinstellungen für DIN EN 1998 
    /// </summary>
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm : DevExpress.XtraEditors.XtraForm
    {
        // --------------------------------------------------------------------------------------------------
        // Konstruktoren

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm()
        {
            InitializeComponent();
            // Called after InitializeComponent, so the form and all its controls already exist
            // when scaling is applied.
            Global.SetScale(this);
        }

        #region *** OnEvent *** (Ereignisroutinen)

        private void simpleButtonInfoSlab_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the calculation-parameter help text; any exception while showing it is
                // caught and ignored.
                DevExpress.XtraEditors.XtraMessageBox.Show(Text_DIN_EN_3D.InfoText_CalcParams, CommonText.Info, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch { }
        }

        private void spinEditNrOfEigenmodes_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the control-frequency count strictly above the eigenmode count: with 20
                // eigenmodes and 15 control frequencies, the count is raised to 20 + 8 = 28.
                if (Convert.ToInt32(spinEditNrOfControlfreq.EditValue) <= Convert.ToInt32(spinEditNrOfEigenmodes.EditValue))
                {
                    spinEditNrOfControlfreq.EditValue = Convert.ToInt32(spinEditNrOfEigenmodes.EditValue) + 8;
                }
            }
            catch { }
        }

        private void spinEditNrOfControlfreq_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the eigenmode handler; writing EditValue re-enters this handler
                // once, which then finds 28 > 20 and stops.
                if (Convert.ToInt32(spinEditNrOfControlfreq.EditValue) <= Convert.ToInt32(spinEditNrOfEigenmodes.EditValue))
                {
                   spinEditNrOfControlfreq.EditValue = Convert.ToInt32(spinEditNrOfEigenmodes.EditValue) + 8;
                }
            }
            catch { }
        }

        #endregion
    }
}
