/*
 * Shows a number in a spin editor with three decimals and hands the edited number back through the
 * public field sapr. The caller reads sapr after the accept button closes the dialog with OK.
 */
using System;
namespace ZALRINIX
{
    public partial class SaprSelectForm : DevExpress.XtraEditors.XtraForm
    {
        public double sapr = 0.0;
        public SaprSelectForm(double sapr)
        {
            InitializeComponent();
            spinEditSapr.EditValue = sapr;
        }
        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;                
            }
            catch (Exception) { }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
        }

        private void spinEditSapr_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A failed conversion is swallowed, so sapr keeps its previous value.
                this.sapr = Convert.ToDouble(spinEditSapr.EditValue);
            }
            catch (Exception)
            { }
        }
    }
}
