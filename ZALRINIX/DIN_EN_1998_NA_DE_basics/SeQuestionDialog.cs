/*
 * Borderless dialog whose three buttons close it with Yes, No or OK; Global.SetScale runs after
 * building.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public partial class SeQuestionDialog : XtraForm
    {
        public SeQuestionDialog()
        {
            InitializeComponent();

            Global.SetScale(this);
        }
    }
}
