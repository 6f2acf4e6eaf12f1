/*
 * Dialog with a single check box for the exceptional design situation, preset from the constructor
 * argument and read or written through ExeptionalStress.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZALRINIX
{
    // --------------------------------------------------------------------------------------------------

    /// <summary>
    /// Dialog für außergewöhnlichen Bemessungszustand
    /// </summary>
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_ExexptionalStressDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DIN_EN_1998_NA_DE_DIN_1996_3D_ExexptionalStressDialog(bool exeptionalStress)
        {
            InitializeComponent();

            Global.SetScale(this);

            // Set only after InitializeComponent, because the check box does not exist before it.
            this.checkEditexeptionalStress.Checked = exeptionalStress;
        }


        /// <summary>
        /// Bemessungszustand
        /// </summary>
        public bool ExeptionalStress
        {
            // The property keeps no field of its own; the check box state is the only storage.
            get { return checkEditexeptionalStress.Checked; }
            set { checkEditexeptionalStress.Checked = value; }
        }
    }
}
