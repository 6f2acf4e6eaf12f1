/*
 * Dialog for editing the global settings of a DIN4149_comp_base norm: an alpha_S choice, two flags
 * (torsion factor, ignored eccentricities) and six gamma factors, three for the EQ case and three
 * for the Wind case (C, M, S). The norm-taking constructor copies the current values from
 * _norm.Globals into the controls. Each change handler then writes its control's value straight
 * back into _norm.Globals, so the live settings object changes while the user edits. The OK
 * handler replaces the base handler, persists the settings and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

using Plot2D;
using DevExpress.XtraEditors;

using ExpertFormControls;

namespace ZALRINIX
{
    public partial class DIN4149_comp_globalsDlg : NormGlobalsDlg
    {
        /// <summary>
        /// Norm whose Globals object is read and written by every handler; the parameterless
        /// constructor leaves it unset.
        /// </summary>
        private DIN4149_comp_base _norm;

        protected SimpleButton infoButton;
        protected SimpleButton buttonInfoGamma;
        protected LabelControl labelGammaCaption;
        protected LabelControl labelLCEQ;
        protected LabelControl labelLCWind;
        protected LabelControl labelMasonryCaption;
        protected LabelControl labelConcreteC_Caption;
        protected LabelControl labelConcreteS_Caption;

        protected SpinEdit spin_Wind_gamma_M;
        protected SpinEdit spin_EQ_gamma_M;
        protected SpinEdit spin_EQ_gamma_C;
        protected SpinEdit spin_Wind_gamma_C;
        protected SpinEdit spin_EQ_gamma_S;
        protected SpinEdit spin_Wind_gamma_S;
        protected LabelControl labelControl3;
        protected RadioGroup radioGroupAlphaS;
        protected CheckEdit checkEditUseTorsionFactor;
        protected CheckEdit checkEditIgnoreExcentricities;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="norm"></param>
        public DIN4149_comp_globalsDlg(DIN4149_comp_base norm) : base(norm)
        {
            InitializeComponent();

            Global.SetScale(this);

            // Must be assigned before the controls are filled below, because assigning a control's
            // value can raise its change handler, which dereferences _norm.
            _norm = norm;

            // The radio items' values must be booleans, since the handler casts EditValue back to
            // bool.
            radioGroupAlphaS.EditValue = _norm.Globals.alpha_S_attenuated;
            checkEditUseTorsionFactor.Checked = _norm.Globals.UseTorsionFactor;
            checkEditIgnoreExcentricities.Checked = _norm.Globals.IgnoreExcentricities;
            // In debug builds the eccentricity checkbox is shown, whatever visibility its
            // resources set.
            if (Global.IsDebug)
                checkEditIgnoreExcentricities.Visible = true;

            spin_EQ_gamma_C.EditValue = _norm.Globals.Gamma_C_EQ;
            spin_EQ_gamma_M.EditValue = _norm.Globals.Gamma_M_EQ;
            spin_EQ_gamma_S.EditValue = _norm.Globals.Gamma_S_EQ;

            spin_Wind_gamma_C.EditValue = _norm.Globals.Gamma_C_Wind;
            spin_Wind_gamma_M.EditValue = _norm.Globals.Gamma_M_Wind;
            spin_Wind_gamma_S.EditValue = _norm.Globals.Gamma_S_Wind;

            // Modify click event handler
            ok.Click -= base.ok_Click;
            // Detaching the base handler first means only this class's ok_Click runs, so saving
            // and setting DialogResult happen once and in this order.
            ok.Click += new EventHandler(ok_Click);
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public DIN4149_comp_globalsDlg()
        {
            // Only builds and scales the controls; no values are loaded and no OK handler is
            // rewired.
            InitializeComponent();

            Global.SetScale(this);
        }

        protected void ok_Click(object sender, EventArgs e)
        {
            // The nested globals type tells the norm which settings class to save; the values are
            // already current because the change handlers wrote them as they were edited.
            _norm.saveGlobalSettings(typeof(DIN4149_comp_base.DIN4149_comp_globals));
            this.DialogResult = DialogResult.OK;
        }

        private void radioGroupAlphaS_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.alpha_S_attenuated = (bool)radioGroupAlphaS.EditValue;
        }

        private void infoButton_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_comp_basics.GlobalsDlg_InfoButtonMsg,
                                ZALRINIX.Properties.Text_DIN_comp_basics.GlobalsDlg_InfoButtonMsgHeader,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
        }

        private void checkEditUseTorsionFactor_CheckedChanged(object sender, EventArgs e)
        {
            _norm.Globals.UseTorsionFactor = checkEditUseTorsionFactor.Checked;
        }

        private void checkEditIgnoreExcentricities_CheckedChanged(object sender, EventArgs e)
        {
            _norm.Globals.IgnoreExcentricities = checkEditIgnoreExcentricities.Checked;
        }

        private void spin_EQ_gamma_M_EditValueChanged(object sender, EventArgs e)
        {
            // SpinEdit.Value is a decimal and is converted to the double that the Globals fields
            // hold; the same pattern follows for the other five gamma editors.
            _norm.Globals.Gamma_M_EQ = Convert.ToDouble(spin_EQ_gamma_M.Value);
        }

        private void spin_Wind_gamma_M_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_M_Wind = Convert.ToDouble(spin_Wind_gamma_M.Value);
        }

        private void spin_EQ_gamma_C_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_C_EQ = Convert.ToDouble(spin_EQ_gamma_C.Value);
        }

        private void spin_Wind_gamma_C_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_C_Wind = Convert.ToDouble(spin_Wind_gamma_C.Value);
        }

        private void spin_EQ_gamma_S_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_S_EQ = Convert.ToDouble(spin_EQ_gamma_S.Value);
        }

        private void spin_Wind_gamma_S_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_S_Wind = Convert.ToDouble(spin_Wind_gamma_S.Value);
        }

        /// <summary>
        /// Shows a localized information box about the gamma factors; it has no effect on the
        /// settings.
        /// </summary>
        private void buttonInfoGamma_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_comp_basics.GlobalsDlg_GammaInfoMsg,
                                ZALRINIX.Properties.Text_DIN_comp_basics.GlobalsDlg_GammaInfoMsgHeader,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
        }
    }
}
