/*
 * Lets the user pick one of two use types: 1 or 2 from the constructor checks the matching box,
 * and UseType reads the choice back. Both boxes share radio group 1, so at most one can be
 * checked.
 */
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
	public partial class UseTypeDialog : DevExpress.XtraEditors.XtraForm
	{
		public UseTypeDialog (int ut)
		{
			InitializeComponent ();
			Global.SetScale (this);

			switch (ut) {
				case 1:
					useType1check.Checked = true;
					break;
				case 2:
					useType2check.Checked = true;
					break;
				// For any other value both boxes start unchecked, and UseType then returns 0.
				default:
					useType1check.Checked = false;
					useType2check.Checked = false;
					break;
			}
		}

		public int UseType {
			get {
				if (useType1check.Checked)
					return 1;
				if (useType2check.Checked)
					return 2;
				return 0;
			}
		}

		private void ok_Click (object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void cancel_Click (object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
