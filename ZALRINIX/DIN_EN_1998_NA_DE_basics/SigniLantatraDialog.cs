/*
 * Lets the user pick one of four numbered options and returns the pick as an integer. The
 * constructor checks the box that matches the passed value, and SigniLantatra reads the boxes
 * back. The designer puts all four boxes in RadioGroupIndex 1, so checking one clears the others.
 * OK and Cancel close the dialog with the matching DialogResult.
 */
using System.Windows.Forms;
using System.Drawing.Design;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using reportGeneration;
using CalculationLib;

namespace ZALRINIX
{
    public partial class SigniLantatraDialog : DevExpress.XtraEditors.XtraForm
    {
        public SigniLantatraDialog(int sLantatra)
        {
            InitializeComponent();
            Global.SetScale(this);
            // Example: 3 checks only the third box, so SigniLantatra returns 3 until the user
            // picks another box.
            switch (sLantatra)
            {
                case 1:
                    signiLantatra1Check.Checked = true;
                    break;
                case 2:
                    signiLantatra2Check.Checked = true;
                    break;
                case 3:
                    signiLantatra3Check.Checked = true;
                    break;
                case 4:
                    signiLantatra4Check.Checked = true;
                    break;
                // Any value outside 1 to 4 leaves all four boxes unchecked, so SigniLantatra then reads
                // 0.
                default:
                    signiLantatra1Check.Checked = 
                        signiLantatra2Check.Checked =
                        signiLantatra3Check.Checked =
                        signiLantatra4Check.Checked = false;
                    break;
            }
        }

        public int SigniLantatra
        {
            get
            {
                // The boxes are tested in order 1 to 4 and the first checked one wins; because
                // they share a radio group, at most one is checked.
                if (signiLantatra1Check.Checked == true)
                    return 1;
                else if (signiLantatra2Check.Checked == true)
                    return 2;
                else if (signiLantatra3Check.Checked == true)
                    return 3;
                else if (signiLantatra4Check.Checked == true)
                    return 4;
                return 0;
            }
        }
    }
}
