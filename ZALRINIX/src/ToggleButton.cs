using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
	/// <summary>
	/// A button that stays pressed: each click flips Down after the Click handlers have run, so a
	/// handler still reads the state before the click. Buttons of one parent with the same
	/// GroupIndex (not 0) act as a radio group: the clicked one goes down, the others up.
	/// </summary>
	public class ToggleButton : DevExpress.XtraEditors.SimpleButton
	{
		private bool down;

		public int GroupIndex { get; set; }

		public bool Down
		{
			get { return down; }
			set
			{
				down = value;
				UseVisualStyleBackColor = !value;
				BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (GroupIndex == 0 || Parent == null)
			{
				Down = !Down;
				return;
			}
			foreach (Control c in Parent.Controls)
				if (c is ToggleButton t && t.GroupIndex == GroupIndex)
					t.Down = t == this;
		}
	}
}
