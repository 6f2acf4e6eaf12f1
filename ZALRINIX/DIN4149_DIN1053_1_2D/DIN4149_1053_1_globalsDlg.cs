/*
 * A settings dialog for the DIN4149_DIN1053_1_2D norm: the constructor copies the norm's global
 * flags and the earthquake and wind gamma factors into check boxes and spin editors. Each change
 * handler then writes its control's value straight back into _norm.Globals, so the object holds
 * the edited values while the dialog is open. The OK button persists them through
 * saveGlobalSettings and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace ZALRINIX
{
    public partial class DIN4149_1053_1_globalsDlg : NormGlobalsDlg
    {
        #region private variables

        private DIN4149_DIN1053_1_2D _norm;

        #endregion

        #region properties

        #endregion

        #region constructors
        public DIN4149_1053_1_globalsDlg(DIN4149_DIN1053_1_2D norm) : base(norm)
        {
            InitializeComponent();

            Global.SetScale(this);

            // _norm must be set before the controls are filled, because setting Checked or
            // EditValue can raise the change handlers, which dereference _norm.
            _norm = norm;
            checkEditUseTorsionFactor.Checked = _norm.Globals.UseTorsionFactor;
            checkEditIgnoreExcentricities.Checked = _norm.Globals.IgnoreExcentricities;

            // The ignore-eccentricities check box is made visible explicitly when Global.IsDebug
            // is set.
            if(Global.IsDebug)
            {
                this.checkEditIgnoreExcentricities.Visible = true;
            }

            spin_EQ_gamma_C.EditValue = _norm.Globals.Gamma_C_EQ;
            spin_EQ_gamma_M.EditValue = _norm.Globals.Gamma_M_EQ;
            spin_EQ_gamma_S.EditValue = _norm.Globals.Gamma_S_EQ;

            spin_Wind_gamma_C.EditValue = _norm.Globals.Gamma_C_Wind;
            spin_Wind_gamma_M.EditValue = _norm.Globals.Gamma_M_Wind;
            spin_Wind_gamma_S.EditValue = _norm.Globals.Gamma_S_Wind;

            // Swaps the base class OK handler for this class's ok_Click, so a click runs only this
            // save. Without the removal, both handlers would run.
            this.ok.Click -= new EventHandler(base.ok_Click);
            this.ok.Click += new EventHandler(ok_Click);
        }

        public DIN4149_1053_1_globalsDlg()
        {
            InitializeComponent();

            Global.SetScale(this);
        }

        #endregion

        #region functions

        protected void ok_Click(System.Object sender, System.EventArgs e)
        {
            // No values are read from the controls here, since every change handler has already
            // written its value into _norm.Globals.
            _norm.saveGlobalSettings(typeof(DIN4149_DIN1053_1_2D.DIN4149_1053_1_globals));

            this.DialogResult = DialogResult.OK;
        }
        #endregion

        
        private void infoButton_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show(Properties.Text_DIN1053_1_2D.GlobalsDlg_InfoButtonMsg,
                Properties.Text_DIN1053_1_2D.GlobalsDlg_InfoButtonMsgHeader,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void checkEditUseTorsionFactor_CheckedChanged(object sender, EventArgs e)
        {
            _norm.Globals.UseTorsionFactor = this.checkEditUseTorsionFactor.Checked;
        }


        private void checkEditIgnoreExcentricities_CheckedChanged(object sender, EventArgs e)
        {
            _norm.Globals.IgnoreExcentricities = this.checkEditIgnoreExcentricities.Checked;
        }

        /// <summary>
        /// SpinEdit.Value is a decimal, while the Globals gamma fields take a double. Each spin
        /// handler converts the value before storing it.
        /// </summary>
        private void spin_EQ_gamma_M_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_M_EQ = Convert.ToDouble(this.spin_EQ_gamma_M.Value);
        }

        private void spin_Wind_gamma_M_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_M_Wind = Convert.ToDouble(this.spin_Wind_gamma_M.Value);
        }

        private void spin_EQ_gamma_C_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_C_EQ = Convert.ToDouble(this.spin_EQ_gamma_C.Value);
        }

        private void spin_Wind_gamma_C_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_C_Wind = Convert.ToDouble(this.spin_Wind_gamma_C.Value);
        }

        private void spin_EQ_gamma_S_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_S_EQ = Convert.ToDouble(this.spin_EQ_gamma_S.Value);
        }

        private void spin_Wind_gamma_S_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_S_Wind = Convert.ToDouble(this.spin_Wind_gamma_S.Value);
        }

        /// <summary>
        /// Shows the localized explanation of the gamma factors in a message box with only an OK
        /// button.
        /// </summary>
        private void buttonInfoGamma_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show(Properties.Text_DIN1053_1_2D.GlobalsDlg_GammaInfoMsg,
                Properties.Text_DIN1053_1_2D.GlobalsDlg_GammaInfoMsgHeader,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
