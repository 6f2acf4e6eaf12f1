using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Dialog for the combination coefficient of a floor; callers read Value.
    /// </summary>
    public class CombCoeffDialog : DoubleInputForm
    {
        private SpinEdit coeffEdit = new SpinEdit();

        public CombCoeffDialog(double combCoeff)
        {
            SigniFactorDialog.BuildInputForm(this, "Kombinationsbeiwert", coeffEdit, 0.1m);
            coeffEdit.Value = (decimal)combCoeff;
        }

        public override double Value { get { return (double)coeffEdit.Value; } set { coeffEdit.Value = (decimal)value; } }
    }
}
