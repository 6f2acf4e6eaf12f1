namespace ZALRINIX
{
	/// <summary>
	/// One column of a material's report table (see MType.GetReportColumnParams): header, unit,
	/// alignment ("l", "c", "r"), number format and width in report units. The report turns it
	/// into a reportGeneration.ColDesc.
	/// </summary>
	public class ReportColumnParams
	{
		public ReportColumnParams(string header, string unit, string align, string format, int width)
		{
			Header = header;
			Unit = unit;
			Align = align;
			Format = format;
			Width = width;
		}

		public string Header { get; set; }
		public string Unit { get; set; }
		public string Align { get; set; }
		public string Format { get; set; }
		public int Width { get; set; }
	}
}
