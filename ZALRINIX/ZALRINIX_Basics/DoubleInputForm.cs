/*
 * Base dialog whose Value always reads NaN and ignores writes unless overridden.
 */
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public class DoubleInputForm : XtraForm
    {
        public DoubleInputForm() { }

        public virtual double Value 
        {
            get { return double.NaN; }
            set { }
        }
    }
}
