using System.Windows.Forms;

namespace ZALRINIX 
{
	/// <summary>
	/// Zusammenfassende Beschreibung für CoordsForm.
	/// </summary>
	public partial class CoordsForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Callers read the entered centimetre values from the public spinEditX and spinEditY.
		/// </summary>
		public CoordsForm()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}
	}
}
