/*
 * Dialog that edits three global calculation switches. The constructor loads them from Global
 * through Init, and each control's change handler writes its value straight back to Global, so
 * settings take effect at once and the close button and closing handler add nothing.
 */
using System;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public partial class DebugOptionsForm : XtraForm
    {
        private Building b;

        public DebugOptionsForm()
        {
            InitializeComponent();
            Global.SetScale(this);
            try
            {
                b = Global.building;
                Init();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Setting the controls here raises their change handlers, which write the same values back
        /// to Global.
        /// </summary>
        public void Init()
        {
            try
            {
                checkEditAlternative_h2l.Checked = Global.alternative_h2l;
                checkEditN2.Checked = Global.use_CSM_N2;
                // The combo item order must match the DeformationCapacity_CSM_engine values,
                // because index and enum are cast directly in both directions.
                comboBoxEditDeformationCapacity.SelectedIndex = (int)Global.deformationCapacity;
            }
            catch (Exception)
            {
            }
        }

        private void checkEditAlternative_h2l_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Global.alternative_h2l = checkEditAlternative_h2l.Checked;
            }
            catch (Exception)
            {
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
        }

        private void DrawingOptionsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        private void checkEditN2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Global.use_CSM_N2 = checkEditN2.Checked;
            }
            catch (Exception)
            {
            }
        }

        private void comboBoxEditDeformationCapacity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any selection change, including the one made in Init, updates Global at once.
                Global.deformationCapacity = (DeformationCapacity_CSM_engine)comboBoxEditDeformationCapacity.SelectedIndex;
            }
            catch (Exception)
            {
            }
        }
    }
}
