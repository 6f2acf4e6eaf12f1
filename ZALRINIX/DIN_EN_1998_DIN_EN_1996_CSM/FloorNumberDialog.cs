using System.Windows.Forms;

namespace ZALRINIX
{
	/// <summary>
	/// A small simple form to get the number of floors in building.
	/// </summary>
    public partial class FloorNumberDialog : simpleFloorNumberDialog
    {
		/// <summary>
		/// Creates a new FloorNumberDialog with the given number of floors.
		/// </summary>
		/// <param name="nof">Number of floors.</param>
		/// <param name="sfp">Whether the floors are identical.</param>
		public FloorNumberDialog(int nof, bool sfp)
		{
			InitializeComponent();
            
            // Scaling runs after InitializeComponent, so the controls it works on already exist.
            Global.SetScale(this);

            // The designer caps this editor at 5, so nof is expected to lie within that range.
            numberOfFloors.EditValue = nof;
            floorsIdentical.Checked = sfp;
		}
    }
}
