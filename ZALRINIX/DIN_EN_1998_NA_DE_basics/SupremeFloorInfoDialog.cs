/*
 * Builds a fixed information dialog, then passes it to Global.SetScale.
 */
namespace ZALRINIX
{
	public partial class SupremeFloorInfoDialog : DevExpress.XtraEditors.XtraForm
	{
		public SupremeFloorInfoDialog ()
		{
			InitializeComponent ();
			Global.SetScale (this);
		}
	}
}
