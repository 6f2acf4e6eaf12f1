/*
 * Tests of the core model: a building round trip through Save and Load on a temporary .bd file,
 * the SAF import of an Excel workbook built in memory with ClosedXML, a material's report columns,
 * the copy of a child report setting, and the interpolation of capacity curves. Surface and Sheet
 * build the rows and tables of the SAF workbook. The SAF test sets the static Global.norm before
 * it imports, so it shares that state with any other code that reads it. Each temporary file is
 * deleted once its stream or workbook is closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace ZALRINIX.Tests
{
	public class CoreModelTests
	{
		/// <summary>The simplest building: Building has no abstract members.</summary>
		class TestBuilding : Building
		{
			public TestBuilding() : base("TestNorm") { }
		}

		/// <summary>A norm that only gives its initial building, as the SAF import asks for.</summary>
		class TestNorm : Norm
		{
			public override string Description => "TestNorm";
			public override string[] EvidenceDescription => new string[0];
			public override List<KeyValuePair<string, string>> UsedNorms => new List<KeyValuePair<string, string>>();
			public override bool singleFloorPlanOnly => false;
			public override List<Type> getUsableMaterialTypes() => new List<Type>();
			protected override void InitNorm() { }
			public override Building GiveInitBuilding() => new TestBuilding();
			protected override void InitBuilding(Building b) { }
			/// <summary>
			/// Every member from here on throws, so a test that reaches one of them fails with
			/// NotImplementedException rather than getting a made-up value.
			/// </summary>
			public override bool doCalc(Building b, Options opts) => throw new NotImplementedException();
			public override bool doBatchCalc(Building b, Options opts) => throw new NotImplementedException();
			public override void getTextResults(Building b, ref string results) => throw new NotImplementedException();
			public override Form GiveForm(string descr, Building b) => throw new NotImplementedException();
			public override object GiveFormVal(string descr, Form dlg) => throw new NotImplementedException();
			public override void UpdateBuildingVal(string descr, Form dlg, Building b) => throw new NotImplementedException();
			public override Form GiveEQForm(Building b) => throw new NotImplementedException();
			public override object[] GiveEQFormVals(Form dlg) => throw new NotImplementedException();
			public override void UpdateBuildingEQVals(Form dlg, Building b) => throw new NotImplementedException();
			public override object GiveBuildingVal(string descr, Building b) => throw new NotImplementedException();
			public override DoubleInputForm GiveLiveLoadDlg(bool roof, Building b, int curfloor) => throw new NotImplementedException();
			public override DoubleInputForm GiveCombCoeffDlg(bool roof, Building b, int curfloor) => throw new NotImplementedException();
			public override DoubleInputForm GiveLiveLoadDlg(double liveLoad) => throw new NotImplementedException();
			public override DoubleInputForm GiveCombCoeffDlg(double combCoeff) => throw new NotImplementedException();
			public override void ShowSupremeFloorInfo() => throw new NotImplementedException();
		}

		[Fact]
		public void BuildingSavedToBdStreamLoadsBackWithFloorsWallsAndMaterials()
		{
			TestBuilding building = new TestBuilding();
			building.customer.name = "Kunde";
			building.floors[0].Height = 275;
			// Each element gets its own material number (walls 3 and 4, joist 7, support 8, slab 9
			// on floor 0, wall 5 on floor 1), so the asserts below can tell which loaded element
			// came from which saved one.
			building.floors[0].walls.Add(new Wall(0, 0, 500, 0, 240, 3, 0, 1));
			building.floors[0].walls.Add(new Wall(500, 0, 500, 400, 175, 4, 0, 2));
			building.floors[0].joists.Add(new Joist(0, 200, 500, 200, false, 7, 1));
			building.floors[0].supports.Add(new Support(250, 300, 0, 8, 1));
			building.floors[0].slab.MaterialType = 9;
			building.floors.Add(new Floor());
			building.floors[1].Height = 260;
			building.floors[1].walls.Add(new Wall(0, 0, 0, 400, 240, 5, 0, 1));

			string path = Path.Combine(Path.GetTempPath(), "CoreModelTest.bd");
			using (FileStream fs = new FileStream(path, FileMode.Create))
			{
				Assert.True(building.Save(fs, Building.baseFileVersion));
			}
			TestBuilding loaded = new TestBuilding();
			// A new TestBuilding already holds a floor; clearing it makes the two floors asserted
			// below come from the file alone.
			loaded.floors.Clear();
			using (FileStream fs = new FileStream(path, FileMode.Open))
			{
				Assert.True(loaded.Load(fs));
			}
			// The file is deleted only after both using blocks have closed their streams, since an
			// open FileStream can keep it from being deleted.
			File.Delete(path);

			Assert.Equal("Kunde", loaded.customer.name);
			Assert.Equal(2, loaded.floors.Count);
			Assert.Equal(275, loaded.floors[0].Height);
			Assert.Equal(260, loaded.floors[1].Height);
			Assert.Equal(new[] { 3, 4 }, loaded.floors[0].walls.Select(w => w.MaterialType));
			// One number per wall checks its coordinates and the order of the walls: (0,0)-(500,0)
			// gives 500+0-0-0 = 500 and (500,0)-(500,400) gives 500+400-500-0 = 400.
			Assert.Equal(new[] { 500.0, 400.0 }, loaded.floors[0].walls.Select(w => w.X2 + w.Y2 - w.X1 - w.Y1));
			Assert.Equal(7, loaded.floors[0].joists.Single().MaterialType);
			Assert.Equal(8, loaded.floors[0].supports.Single().MaterialType);
			Assert.Equal(9, loaded.floors[0].slab.MaterialType);
			Assert.Equal(5, loaded.floors[1].walls.Single().MaterialType);
		}

		/// <summary>
		/// The theory runs once without a StructuralCurveMember sheet and once with that sheet
		/// present but holding no cells.
		/// </summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void SafImportOfWorkbookGivesBuildingWithItsWalls(bool emptyCurveMemberSheet)
		{
			string path = Path.Combine(Path.GetTempPath(), "CoreModelTest.xlsx");
			using (XLWorkbook wb = new XLWorkbook())
			{
				IXLWorksheet model = wb.AddWorksheet("Model");
				model.Cell(1, 1).Value = "SAF Version";
				model.Cell(1, 2).Value = SAF.Data.SafVersionString;
				model.Cell(2, 1).Value = "LCS of cross-section";
				model.Cell(2, 2).Value = "ZYX";
				// Nodes N1 to N4 lie at z 0 and N5 to N8 at z 3 m, which makes a 5 m by 4 m box 3
				// m high; the walls W1, W2 and W3 stand on the sides y 0, x 5 and y 4, and the
				// side x 0 has none.
				Sheet(wb, "StructuralPointConnection", new[] { "Name", "Coordinate X [m]", "Coordinate Y [m]", "Coordinate Z [m]" },
					new object[] { "N1", 0, 0, 0 }, new object[] { "N2", 5, 0, 0 }, new object[] { "N3", 5, 4, 0 }, new object[] { "N4", 0, 4, 0 },
					new object[] { "N5", 0, 0, 3 }, new object[] { "N6", 5, 0, 3 }, new object[] { "N7", 5, 4, 3 }, new object[] { "N8", 0, 4, 3 });
				Sheet(wb, "StructuralMaterial", new[] { "Name", "Type", "Quality" },
					new object[] { "MW", "Masonry", "MW" }, new object[] { "C30/37", "Concrete", "C30/37" });
				Sheet(wb, "StructuralSurfaceMember", new[] { "Name", "Material", "Thickness [mm]", "Nodes", "Edges", "LCS Type", "Coordinate X [m]", "Coordinate Y [m]", "Coordinate Z [m]", "Shape" },
					Surface("Plate", "C30/37", 200, "N1;N2;N3;N4"),
					Surface("Roof", "C30/37", 200, "N5;N6;N7;N8"),
					Surface("W1", "MW", 240, "N1;N2;N6;N5"),
					Surface("W2", "MW", 240, "N2;N3;N7;N6"),
					Surface("W3", "MW", 175, "N3;N4;N8;N7"));
				// A sheet that the workbook holds but left wholly empty has no data, as one with only its header.
				if (emptyCurveMemberSheet)
					wb.AddWorksheet("StructuralCurveMember");
				wb.SaveAs(path);
			}

			// As in the program, the current norm is set before materials are made.
			Global.norm = new TestNorm();
			Building building = SAFImport.FromSAF(path, Global.norm);
			File.Delete(path);

			Floor floor = building.floors.Single();
			// The 3 m between the plate and the roof arrive as 300, and the wall ends as 500 and
			// 400, so coordinates in metres become centimetres.
			Assert.Equal(300, floor.Height);
			Assert.Equal(3, floor.walls.Count);
			// Math.Max accepts the wall from N1 to N2 in either direction, since the assert does
			// not depend on which end is X1.
			Assert.Contains(floor.walls, w => Math.Max(w.X1, w.X2) == 500 && w.Y1 == 0 && w.Y2 == 0);
			Assert.Contains(floor.walls, w => w.X1 == 500 && w.X2 == 500 && Math.Max(w.Y1, w.Y2) == 400);
			Assert.Contains(floor.walls, w => w.Y1 == 400 && w.Y2 == 400);
			Assert.All(floor.walls, w => Assert.Equal(w.Material.Id, w.MaterialType));
			// The widths follow the order of the surface rows: the thicknesses in mm of W1, W2 and
			// W3.
			Assert.Equal(new[] { 240, 240, 175 }, floor.walls.Select(w => ((MaterialWall)w.Material).Width));
		}

		internal static object[] Surface(string name, string material, int thickness, string nodes)
		{
			// Fills the remaining columns in the header order of StructuralSurfaceMember: four
			// Line edges for the four nodes, the LCS type with a zero vector, and a flat shape.
			return new object[] { name, material, thickness, nodes, "Line;Line;Line;Line", "x by vector", 0, 0, 0, "Flat" };
		}

		/// <summary>A worksheet with one table "tbl" + name: the header row and the rows.</summary>
		internal static void Sheet(XLWorkbook wb, string name, string[] headers, params object[][] rows)
		{
			IXLWorksheet ws = wb.AddWorksheet(name);
			for (int c = 0; c < headers.Length; c++)
				ws.Cell(1, c + 1).Value = headers[c];
			for (int r = 0; r < rows.Length; r++)
				for (int c = 0; c < rows[r].Length; c++)
					ws.Cell(r + 2, c + 1).Value = rows[r][c];
			// The table covers the header row and every data row, but only as many columns as
			// there are headers.
			ws.Range(1, 1, rows.Length + 1, headers.Length).CreateTable("tbl" + name);
		}

		[Fact]
		public void MaterialReportColumnsComeFromReportColumnParams()
		{
			MaterialWallConcreteArbitrary mat = new MaterialWallConcreteArbitrary(1, "Beton");
			// The report column and its value both come from this one property, so the test
			// expects exactly one column with that header, unit and width, and the value 30.
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 30.0;

			List<ReportColumnParams> cols = mat.GetReportColumnParams();
			List<object> values = mat.GetReportValues();

			ReportColumnParams col = Assert.Single(cols);
			Assert.Equal("f{_ck_}", col.Header);
			Assert.Equal("[N/mm²]", col.Unit);
			Assert.Equal(1420, col.Width);
			// Values must pair one to one with the columns, so their counts have to match.
			Assert.Equal(cols.Count, values.Count);
			Assert.Equal(30.0, values[0]);
		}

		[Fact]
		public void CopyOfChildSettingKeepsItsOwnOptions()
		{
			ReportGenerationSetting root = new ReportGenerationSetting { shortDescription = "A" };
			root.options.Add(new RepGenOption { description = "RootOpt" });
			ReportGenerationSetting child = new ReportGenerationSetting { shortDescription = "B", parent = root };
			child.options.Add(new RepGenOption { description = "ChildOpt" });

			// The copy joins the parent's short description to the child's as "A\B" but takes only
			// the child's own option and not RootOpt.
			ReportGenerationSetting copy = new ReportGenerationSetting(child);

			Assert.Equal("A\\B", copy.shortDescription);
			Assert.Equal("ChildOpt", Assert.Single(copy.options).description);
		}

		[Fact]
		public void LongWallNearAStoredCurveScalesACopyAndLeavesTheStoredCurve()
		{
			// One stored wall of l/h 2; a wall of l/h 3 with the same surcharge is taken as a long wall.
			Curve stored = new Curve(2, 0.1, new[] { new PointD(0, 0), new PointD(1, 10) });
			Curve[] damping = { new Curve(2, 0.1, new[] { new PointD(0, 0.05), new PointD(1, 0.05) }) };
			Curve[] reduction = { new Curve(2, 0.1, new[] { new PointD(0, 0.33), new PointD(1, 0.33) }) };
			// The target l/h of 3 and surcharge of 0.1 lie past the one stored wall of l/h 2 at
			// the same surcharge.
			Interpolator ip = new Interpolator(new[] { stored }, damping, reduction, 3, 0.1, 0);
			Curve c, d, r;
			for (int k = 0; k < 2; k++)
			{
				Assert.Equal(InterpolationStatus.OK, ip.Interpolate(out c, out d, out r, InterpolationWFMode.exponential, 1, true, InterpolationNormalizationMode.normBoth));
				// 15 is the stored 10 times 3/2, the ratio of the two l/h values; the second pass
				// gives 15 again and not 22.5, which shows that the first pass did not scale the
				// stored curve in place.
				Assert.Equal(15, c.Points[1].Y);
			}
			// The stored curve still holds 10 after both calls, so Interpolate scaled a copy.
			Assert.Equal(10, stored.Points[1].Y);
		}

		[Fact]
		public void CurvesThatStartAfterTheOriginAreInterpolated()
		{
			// Two stored walls of l/h 1 and 3 whose capacity curves have no point at x 0.
			Curve[] capacity = { new Curve(1, 0.1, new[] { new PointD(1, 10), new PointD(2, 20) }), new Curve(3, 0.1, new[] { new PointD(1, 10), new PointD(2, 20) }) };
			Curve[] damping = { new Curve(1, 0.1, new[] { new PointD(0, 0.05), new PointD(2, 0.05) }), new Curve(3, 0.1, new[] { new PointD(0, 0.05), new PointD(2, 0.05) }) };
			Curve[] reduction = { new Curve(1, 0.1, new[] { new PointD(0, 0.33), new PointD(2, 0.33) }), new Curve(3, 0.1, new[] { new PointD(0, 0.33), new PointD(2, 0.33) }) };
			// Target l/h 2 lies between the stored 1 and 3, and both capacity curves are the same,
			// so every weighting of the two should give that same curve, also between the origin
			// and its first point at x 1.
			Interpolator ip = new Interpolator(capacity, damping, reduction, 2, 0.1, 0);
			Curve c, d, r;
			Assert.Equal(InterpolationStatus.OK, ip.Interpolate(out c, out d, out r, InterpolationWFMode.exponential, 1, true, InterpolationNormalizationMode.normBoth));
			Assert.Equal(10, c.Points[50].Y);
		}
	}
}
