/*
 * Builds an A4 report with a chapter header, a bookmark, text and a table subreport, exports it to
 * PDF and searches the raw file for text-showing operators. ISO-8859-1 maps each byte to one char,
 * so strings such as "(W2) Tj" can be found with plain Contains.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using DevExpress.XtraPrinting;
using reportGeneration;
using Xunit;

namespace ZALRINIX.Tests
{
	public class ReportGenerationTests
	{
		/// <summary>
		/// Name and Length are the property names given as the third ColDesc argument below.
		/// </summary>
		class WallRow : TableData
		{
			public WallRow(string name, double length) { Name = name; Length = length; }
			public string Name { get; }
			public double Length { get; }
		}

		[Fact]
		public void ReportWithHeaderTextAndTableExportsFormattedRowsToPdf()
		{
			ReportDinA4 report = new ReportDinA4();
			report.AddChapterHeader("Wandlaengen");
			report.SetLastBookmark();
			report.AddText("Laengen der Waende im Erdgeschoss");

			List<ColDesc> cols = new List<ColDesc>
			{
				new ColDesc(900, "Wand", "Name"),
				new ColDesc(900, "l", "Length", "[m]", "{0:0.00}", TextAlignment.MiddleRight),
			};
			TableReport table = new TableReport();
			table.SetData(new List<TableData> { new WallRow("W1", 1.234), new WallRow("W2", 12.5) }, "tableStyleGrayWhiteBorderUnitRow", cols);
			table.CreateTable();
			report.AddSubreport(table);

			string path = Path.Combine(Path.GetTempPath(), "ReportGenerationTest.pdf");
			report.ExportToPdf(path);
			string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(path));
			File.Delete(path);

			Assert.Contains("(Wandlaengen) Tj", pdf);
			Assert.Contains("(Laengen der Waende im Erdgeschoss) Tj", pdf);
			Assert.Contains("([m]) Tj", pdf);
			Assert.Contains("(W2) Tj", pdf);
			Assert.Contains("(" + string.Format("{0:0.00}", 1.234) + ") Tj", pdf); // 1.23
			Assert.Contains("(" + string.Format("{0:0.00}", 12.5) + ") Tj", pdf);  // 12.50
			// /Outlines is the PDF key for a bookmark tree.
			Assert.Contains("/Outlines", pdf);
		}
	}
}
