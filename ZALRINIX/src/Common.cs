using System.Windows.Forms;

namespace common
{
	/// <summary>
	/// Small helpers shared by the forms.
	/// </summary>
	public static class Common
	{
		/// <summary>
		/// Shows an information message.
		/// </summary>
		public static void Info(string text, string caption)
		{
			DevExpress.XtraEditors.XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
