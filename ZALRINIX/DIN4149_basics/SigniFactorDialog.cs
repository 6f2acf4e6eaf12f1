using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Dialog for a significance factor entered directly (instead of a significance category).
    /// OK and Cancel close it through their DialogResult; callers read SigniFactor.
    /// </summary>
    public class SigniFactorDialog : DoubleInputForm
    {
        private SpinEdit factorEdit = new SpinEdit();

        public SigniFactorDialog(double factor)
        {
            BuildInputForm(this, Properties.Text_DIN4149_common.BuildingTreeEntry_Bedeutungsbeiwert, factorEdit, 0.01m);
            factorEdit.Value = (decimal)factor;
        }

        public double SigniFactor { get { return (double)factorEdit.Value; } }

        public override double Value { get { return SigniFactor; } set { factorEdit.Value = (decimal)value; } }

        /// <summary>
        /// Lays out a caption, the editor and OK/Cancel on a small fixed dialog (shared by the DIN 4149 value dialogs).
        /// </summary>
        internal static void BuildInputForm(Form f, string caption, Control editor, decimal increment)
        {
            f.Text = caption;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.StartPosition = FormStartPosition.CenterParent;
            f.MaximizeBox = f.MinimizeBox = false;
            f.ClientSize = new System.Drawing.Size(280, 110);
            LabelControl label = new LabelControl { Text = caption, Location = new System.Drawing.Point(12, 12), AutoSize = true };
            editor.Location = new System.Drawing.Point(12, 36);
            editor.Width = 256;
            SpinEdit spin = editor as SpinEdit;
            if (spin != null)
            {
                spin.Properties.Increment = increment;
                spin.Properties.IsFloatValue = true;
            }
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(112, 74), Width = 75 };
            SimpleButton cancel = new SimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(193, 74), Width = 75 };
            f.Controls.AddRange(new Control[] { label, editor, ok, cancel });
            f.AcceptButton = ok;
            f.CancelButton = cancel;
            Global.SetScale(f);
        }
    }
}
