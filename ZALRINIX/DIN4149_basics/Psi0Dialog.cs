using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Dialog for the psi-zero-factor of a building; callers read Value.
    /// </summary>
    public class Psi0Dialog : DoubleInputForm
    {
        private SpinEdit psi0Edit = new SpinEdit();

        public Psi0Dialog(double psi0)
        {
            SigniFactorDialog.BuildInputForm(this, "Kombinationsbeiwert \u03C80", psi0Edit, 0.1m);
            psi0Edit.Value = (decimal)psi0;
        }

        public override double Value { get { return (double)psi0Edit.Value; } set { psi0Edit.Value = (decimal)value; } }
    }
}
