using System;
using System.Drawing;

namespace ZALRINIX
{
	/// <summary>
	/// Programmoptionen: Berichtskopf und Wandfarben. They are edited in the OptionsDialog and
	/// handed to every calculation and report. Public fields and a parameterless constructor keep
	/// the class XML-serializable.
	/// </summary>
	public class Options
	{
		/// <summary>
		/// Company data for the report header and the page number format of the footer.
		/// </summary>
		public ReportOptions reportOptions = new ReportOptions();

		/// <summary>
		/// Material colours as ARGB values, Basics.NumberOfColors (10) entries.
		/// </summary>
		public int[] wallColors = StandardColors();

		/// <summary>
		/// Colours that "reset" restores; a copy of its own, so changing it leaves wallColors alone.
		/// </summary>
		public int[] standardWallColors = StandardColors();

		/// <summary>
		/// Background colour of the drawing panel as ARGB value.
		/// </summary>
		public int wallBackground = SystemColors.Control.ToArgb();

		private static int[] StandardColors()
		{
			int[] colors = new int[Basics.NumberOfColors];
			for (int i = 0; i < colors.Length; i++)
			{
				colors[i] = Basics.StandardWallColors[i].ToArgb();
			}
			return colors;
		}
	}

	/// <summary>
	/// Berichtskopf: firm data, logo file and page numbering of the reports.
	/// </summary>
	public class ReportOptions
	{
		public string CompanyInfoPicture = "";
		public string CompanyName = "";
		public string CompanyStreet = "";
		public string CompanyPLZ = "";
		public string CompanyCity = "";
		public string CompanyPhone = "";
		public string CompanyFax = "";
		public string CompanyMail = "";
		/// <summary>
		/// Format of the page number in the footer; an empty text prints no page number.
		/// </summary>
		public string PageNumberFormat = "";
		public int FirstPageNumber = 1;
	}
}
