/*
 * These tests drive the main window through reflection instead of through the screen. OpenMainForm
 * registers a test norm in the window's static list of built norm types, runs the application-data
 * check, builds the window, calls its load handler and picks that norm. Call and Get then reach
 * private handlers and fields by name, and DrawWall feeds a wall through the inputs. The tests
 * also touch static state, namely Basics.matLists.materials, Global.norm and the licence fields,
 * and restore parts of it. Each test clears NeedSave before the window is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace ZALRINIX.Tests
{
	/// <summary>
	/// The main window runs alone: libgdiplus (pango) crashes or hangs the test host when two
	/// threads measure text at once, and a whole window of controls does that a lot.
	/// </summary>
	[CollectionDefinition("MainProgram", DisableParallelization = true)]
	public class MainProgramCollection { }

	/// <summary>
	/// The main window driven through its own handlers: a building drawn, saved, replaced by a new
	/// one and opened again; and the licence of the demo key file, which leaves every code module
	/// locked, so batch mode refuses to calculate.
	/// </summary>
	[Collection("MainProgram")]
	public class MainProgramTests
	{
		public class MainProgramTestBuilding : Building
		{
			/// <summary>
			/// The base gets the same text that MainProgramTestNorm returns as Description, and
			/// this is the name that batchGetNormName later reads back from a saved file.
			/// </summary>
			public MainProgramTestBuilding() : base("MainProgramTestNorm") { }
		}

		/// <summary>A norm with no data of its own; its building keeps only the base parts.</summary>
		public class MainProgramTestNorm : Norm
		{
			public override string Description => "MainProgramTestNorm";
			public override string[] EvidenceDescription => new string[0];
			public override List<KeyValuePair<string, string>> UsedNorms => new List<KeyValuePair<string, string>>();
			public override bool singleFloorPlanOnly => false;
			/// <summary>
			/// Only MaterialWall is offered, so the walls drawn by the tests use plain wall
			/// materials.
			/// </summary>
			public override List<Type> getUsableMaterialTypes() => new List<Type> { typeof(MaterialWall) };
			protected override void InitNorm() { }
			public override Building GiveInitBuilding() => new MainProgramTestBuilding();
			protected override void InitBuilding(Building b) { }
			/// <summary>
			/// Both calculations return false, so this norm never produces results.
			/// </summary>
			public override bool doCalc(Building b, Options opts) => false;
			public override bool doBatchCalc(Building b, Options opts) => false;
			public override void getTextResults(Building b, ref string results) { }
			public override Form GiveForm(string descr, Building b) => null;
			public override object GiveFormVal(string descr, Form dlg) => null;
			public override void UpdateBuildingVal(string descr, Form dlg, Building b) { }
			public override Form GiveEQForm(Building b) => null;
			public override object[] GiveEQFormVals(Form dlg) => null;
			public override void UpdateBuildingEQVals(Form dlg, Building b) { }
			public override object GiveBuildingVal(string descr, Building b) => null;
			public override DoubleInputForm GiveLiveLoadDlg(bool roof, Building b, int curfloor) => null;
			public override DoubleInputForm GiveCombCoeffDlg(bool roof, Building b, int curfloor) => null;
			public override DoubleInputForm GiveLiveLoadDlg(double liveLoad) => null;
			public override DoubleInputForm GiveCombCoeffDlg(double combCoeff) => null;
			public override void ShowSupremeFloorInfo() { }
		}

		/// <summary>
		/// This combines public and non-public, instance and static members, so Call and Get reach
		/// private handlers and fields, and the static builtNormTypes list as well.
		/// </summary>
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		/// <summary>
		/// The first method with a matching name and parameter count wins, and argument types are
		/// not compared. An exception thrown inside the handler comes back wrapped in
		/// TargetInvocationException, which the failing-undo test relies on.
		/// </summary>
		internal static object Call(object o, string name, params object[] args)
		{
			foreach (MethodInfo m in o.GetType().GetMethods(Any))
				if (m.Name == name && m.GetParameters().Length == args.Length)
					return m.Invoke(o, args);
			throw new MissingMethodException(name);
		}

		internal static T Get<T>(object o, string name)
		{
			// GetField on the runtime type does not return private fields that a base class
			// declares, and an unknown name gives null and so a NullReferenceException. For value
			// types, T must match the boxed type exactly, as bool does for internalUpdate.
			return (T)o.GetType().GetField(name, Any).GetValue(o);
		}

		/// <summary>
		/// A main window with the test norm: the norm is registered like a module of the build, what the
		/// program's start installs is in place (else start-up asks), and the window is loaded.
		/// </summary>
		internal static MainForm OpenMainForm()
		{
			// The list is static and outlives each window, so the Contains check keeps repeated
			// calls from adding the test norm twice.
			List<Type> types = (List<Type>)typeof(MainForm).GetField("builtNormTypes", Any).GetValue(null);
			if (!types.Contains(typeof(MainProgramTestNorm)))
				types.Add(typeof(MainProgramTestNorm));
			ProgramStart.CheckApplicationData();
			MainForm mf = new MainForm("");
			// The load handler is called directly because the window has not been shown at this
			// point.
			Call(mf, "MainForm_Load", mf, EventArgs.Empty);
			// The norm is picked by its Description text, which must equal the item text in the
			// box.
			Get<ComboBoxEdit>(mf, "comboBoxNorm").SelectedItem = "MainProgramTestNorm";
			return mf;
		}

		/// <summary>Draws one wall of the first material through the inputs and the New button.</summary>
		static void DrawWall(MainForm mf, double x1, double y1, double x2, double y2)
		{
			// Binding is switched off while the shared material list changes and switched back on
			// afterwards, so the list box is rebuilt with the new entry. Material number 7 is what
			// the reload test checks as MaterialType.
			Call(mf, "bindMatLists", false);
			Basics.matLists.materials.Add(new MaterialWall(7, "Testmauerwerk"));
			Call(mf, "bindMatLists", true);
			Get<ListBoxControl>(mf, "listBoxMaterial").SelectedIndex = 0;
			Get<TextEdit>(mf, "newWallX1").EditValue = x1;
			Get<TextEdit>(mf, "newWallY1").EditValue = y1;
			Get<TextEdit>(mf, "newWallX2").EditValue = x2;
			Get<TextEdit>(mf, "newWallY2").EditValue = y2;
			// The click handler reads the four coordinate inputs and the selected material set
			// just above.
			Call(mf, "newWall_Click", mf, EventArgs.Empty);
		}

		static string TempDir()
		{
			// The "N" format gives 32 hex digits without hyphens, so every call gets a fresh,
			// empty folder.
			string dir = Path.Combine(Path.GetTempPath(), "MainProgramTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void MainProgramSavesADrawnBuildingAndOpensItAgain()
		{
			string dir = TempDir();
			string file = Path.Combine(dir, "haus.bd");
			using (MainForm mf = OpenMainForm())
			{
				DrawWall(mf, 0, 0, 500, 0);
				Building drawn = Get<Building>(mf, "building");
				Assert.Single(drawn.floors[0].walls);
				Assert.True(mf.NeedSave);
				// A bad number left in an input while the mouse is outside the window, as on the way
				// to close it, leaves the drawn wall still to be saved.
				TextEdit x1 = Get<TextEdit>(mf, "newWallX1");
				x1.EditValue = "abc";
				// With the window at (100,100) and the cursor at (0,0), the cursor lies outside
				// the window while the bad text "abc" is validated.
				mf.Location = new System.Drawing.Point(100, 100);
				Cursor.Position = new System.Drawing.Point(0, 0);
				Assert.True(x1.DoValidate());
				Assert.True(mf.NeedSave);

				// With dataFile set directly, the Save handler writes to this path, which the next
				// asserts check.
				mf.GetType().GetField("dataFile", Any).SetValue(mf, file);
				Call(mf, "menuDateiItemSave_ItemClick", mf, null);
				Assert.True(File.Exists(file));
				Assert.False(mf.NeedSave);
				// The norm name read from the saved file must be the one the test building passed
				// to its base.
				Assert.Equal("MainProgramTestNorm", mf.batchGetNormName(file));

				// New empties the walls and also drops the test material from the shared list. The
				// reload then brings the material back, so the material is stored with the
				// building in the file.
				Call(mf, "menuDateiItemNew_ItemClick", mf, null);
				Assert.Empty(Get<Building>(mf, "building").floors[0].walls);
				Assert.DoesNotContain(Basics.matLists.materials, m => m.Name == "Testmauerwerk");

				Call(mf, "loadBuilding", file);
				Building opened = Get<Building>(mf, "building");
				// Loading builds a new Building object instead of refilling the one that was
				// drawn.
				Assert.NotSame(drawn, opened);
				Wall w = Assert.Single(opened.floors[0].walls);
				Assert.Equal(new[] { 0d, 0d, 500d, 0d }, new[] { w.X1, w.Y1, w.X2, w.Y2 });
				Assert.Equal(7, w.MaterialType);
				Assert.Equal("Testmauerwerk", w.Material.Name);
				Assert.Contains(Basics.matLists.materials, m => m.Name == "Testmauerwerk");
				// The wall tree is rebuilt from the loaded building and holds one node for its one
				// wall.
				Assert.Equal(1, Get<DevExpress.XtraTreeList.TreeList>(mf, "wallTree").Nodes.Count);
				mf.NeedSave = false;
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public void DrawingOptionsShowTheCurrentFlagsAndATickRepaintsTheDrawing()
		{
			using (MainForm mf = OpenMainForm())
			{
				// The window is shown and messages are pumped so that controls get handles and
				// Paint events can fire.
				mf.Show();
				Application.DoEvents();
				mf.OptionDrawWallAxis = false;
				mf.OptionDrawWallPoint = true;
				// Checking the menu item brings up the drawing-options form, which is only read
				// from the field after this line.
				Get<DevExpress.XtraBars.BarCheckItem>(mf, "menuViewItemDrawingOptions").Checked = true;
				DrawingOptionsForm dof = Get<DrawingOptionsForm>(mf, "dof");
				// The first two values mirror the window flags set just above. The joist-axis box
				// is expected to be hidden under the test norm.
				Assert.Equal(new[] { false, true, false }, new[] { Get<CheckEdit>(dof, "checkEditWallAxis").Checked,
					Get<CheckEdit>(dof, "checkEditWallPoints").Checked, Get<CheckEdit>(dof, "checkEditJoistAxis").Visible });
				int paints = 0;
				Get<PanelControl>(mf, "panelDraw").Paint += (s, e) => paints++;
				// Unchecking the box must write the flag back to the window and cause at least one
				// repaint of the drawing panel.
				Get<CheckEdit>(dof, "checkEditWallPoints").Checked = false;
				Assert.False(mf.OptionDrawWallPoint);
				Assert.True(paints > 0);
			}
		}

		[Fact]
		public void EveryModuleOfTheNormBoxCanBePicked()
		{
			using (MainForm mf = OpenMainForm())
				foreach (Type t in (List<Type>)typeof(MainForm).GetField("builtNormTypes", Any).GetValue(null))
				{
					// NeedSave is cleared before each switch, so every switch starts from a window
					// with nothing pending.
					mf.NeedSave = false;
					// setNorm takes the norm's Description, so each type is instantiated only to
					// read that text.
					Call(mf, "setNorm", ((Norm)Activator.CreateInstance(t)).Description);
					Assert.IsType(t, Global.norm);
				}
		}

		[Fact]
		public void MainProgramWithTheDemoKeyFileActivatesNoModuleAndBatchModeRefuses()
		{
			string dir = TempDir();
			string outDir = Path.Combine(dir, "out");
			Directory.CreateDirectory(outDir);
			using (MainForm mf = OpenMainForm())
			{
				// Under the demo key file, not one built norm may report its module as activated.
				foreach (Type t in (List<Type>)typeof(MainForm).GetField("builtNormTypes", Any).GetValue(null))
					Assert.False(Global.moduleActivated(((Norm)Activator.CreateInstance(t)).Description));

				DrawWall(mf, 0, 0, 500, 0);
				mf.GetType().GetField("dataFile", Any).SetValue(mf, Path.Combine(dir, "haus.bd"));
				Call(mf, "menuDateiItemSave_ItemClick", mf, null);

				using (BatchDialog bd = new BatchDialog(mf))
				{
					Get<TextEdit>(bd, "textEditStartDir").Text = dir;
					Get<TextEdit>(bd, "textEditResultsDir").Text = outDir;
					// The start folder holds the saved haus.bd. The log must contain the text that
					// says the batch run is refused, and the results folder must stay empty.
					Call(bd, "simpleButtonStart_Click", bd, EventArgs.Empty);
					ListBoxControl log = Get<ListBoxControl>(bd, "listBoxControlLog");
					Assert.Contains(ZALRINIX.Properties.Text_MINEA_Main.BatchDlgMsg_nicht_moeglich, log.Items.Cast<object>());
				}
				Assert.Empty(Directory.GetFiles(outDir));
				mf.NeedSave = false;
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public void SettingsChangedInTheDialogAreKeptAndWrittenToTheIniFile()
		{
			string dir = TempDir();
			string ini = Path.Combine(dir, "minea.ini.xml");
			using (MainForm mf = OpenMainForm())
			using (Timer t = new Timer { Interval = 200 })
			{
				// IniFile is pointed at the temporary file so that the write can be read back and
				// checked.
				mf.GetType().GetField("IniFile", Any).SetValue(mf, ini);
				t.Tick += (s, e) =>
				{
					foreach (OptionsDialog d in Application.OpenForms.OfType<OptionsDialog>().ToList())
					{
						Get<TextEdit>(d, "textEditMail").Text = "buero@example.org";
						d.DialogResult = DialogResult.OK;
					}
				};
				t.Start();
				Call(mf, "menuDateiItemEinstellungen_ItemClick", mf, null);
				// The value typed into the dialog must reach the report options and the ini file.
				Assert.Equal("buero@example.org", mf.options.reportOptions.CompanyMail);
				Assert.Contains("buero@example.org", File.ReadAllText(ini));
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public void MarkAndMoveToolsGiveBackTheNewGroupsThatDrawingDisables()
		{
			using (MainForm mf = OpenMainForm())
			{
				DrawWall(mf, 0, 0, 500, 0);   // a material is picked, so a drawn wall asks nothing
				GroupControl group = Get<GroupControl>(mf, "newWallGroup");
				foreach (string tool in new[] { "auswahlmodusToolStripMenuItem_Click", "verschiebemodusToolStripMenuItem_Click" })
				{
					// Drawing mode is entered again before each tool, so both tools start from a
					// state where the new-wall group is disabled.
					Call(mf, "zeichenmodusToolStripMenuItem_Click", mf, EventArgs.Empty);
					// Two left clicks at (100,100) and (200,100) in drawing mode disable the
					// group; picking the tool must enable it again.
					Call(mf, "panelDraw_MouseClick", mf, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
					Call(mf, "panelDraw_MouseClick", mf, new MouseEventArgs(MouseButtons.Left, 1, 200, 100, 0));
					Assert.False(group.Enabled);
					Call(mf, tool, mf, EventArgs.Empty);
					Assert.True(group.Enabled);
				}
				mf.NeedSave = false;
			}
		}

		[Fact]
		public void UndoAndRedoOfANewWallShowTheWallsInTheTreeAndTheWallDialog()
		{
			using (MainForm mf = OpenMainForm())
			{
				DrawWall(mf, 0, 0, 500, 0);
				DevExpress.XtraTreeList.TreeList tree = Get<DevExpress.XtraTreeList.TreeList>(mf, "wallTree");
				// With y = 100 and then 200, two more horizontal walls are added beside the first,
				// three in total. Clearing the selection and reselecting the material each time
				// makes every click add a new wall.
				for (int y = 100; y <= 200; y += 100)
				{
					tree.Selection.Clear();
					Get<ListBoxControl>(mf, "listBoxMaterial").SelectedIndex = 0;
					Get<TextEdit>(mf, "newWallY1").EditValue = Get<TextEdit>(mf, "newWallY2").EditValue = (double)y;
					Call(mf, "newWall_Click", mf, EventArgs.Empty);
				}
				// The dialog's list is taken before undo, so the asserts check that this same
				// control is refreshed.
				DevExpress.XtraTreeList.TreeList dlgList = Get<WallDialog>(mf, "wallDlg").wallList;
				Call(mf, "barButtonItemUndo_ItemClick", mf, null);
				// Undo removes the last wall (3 to 2) in the building, the tree and the dialog
				// list together, and redo restores it (2 to 3) in all three.
				Assert.Equal(new[] { 2, 2, 2 }, new[] { Get<Building>(mf, "building").floors[0].walls.Count, tree.Nodes.Count, dlgList.Nodes.Count });
				Call(mf, "barButtonItemRedo_ItemClick", mf, null);
				Assert.Equal(new[] { 3, 3, 3 }, new[] { Get<Building>(mf, "building").floors[0].walls.Count, tree.Nodes.Count, dlgList.Nodes.Count });
				mf.NeedSave = false;
			}
		}

		/// <summary>A module's wall material that was given no copy constructor.</summary>
		public class MaterialWallWithoutCopy : MaterialWall
		{
			/// <summary>
			/// Number 8 and its own name keep this material apart from the number 7 material drawn
			/// by DrawWall.
			/// </summary>
			public MaterialWallWithoutCopy() : base(8, "Ohne Kopie") { }
		}

		[Fact]
		public void UndoThatFailsReportsTheErrorAndLeavesLaterEditsClearingRedo()
		{
			using (MainForm mf = OpenMainForm())
			{
				DrawWall(mf, 0, 0, 500, 0);
				Basics.matLists.materials.Add(new MaterialWallWithoutCopy());
				// With this material in the shared list, undo throws, and the throw comes back
				// wrapped by Call.
				Assert.Throws<TargetInvocationException>(() => Call(mf, "barButtonItemUndo_ItemClick", mf, null));
				// The internal-update flag must be false again after the failed undo.
				Assert.False(Get<bool>(mf, "internalUpdate"));
				// The added material is the last entry, and removing it restores the shared list
				// for the following tests.
				Basics.matLists.materials.RemoveAt(Basics.matLists.materials.Count - 1);
				mf.NeedSave = false;
			}
		}

		[Fact]
		public void OpeningABuildingOfAnotherModuleTakesThatModulesMenusAndTabs()
		{
			string dir = TempDir();
			string file = Path.Combine(dir, "haus.bd");
			using (MainForm mf = OpenMainForm())
			{
				DrawWall(mf, 0, 0, 500, 0);
				mf.GetType().GetField("dataFile", Any).SetValue(mf, file);
				Call(mf, "menuDateiItemSave_ItemClick", mf, null);
				// Switching to DIN4149_fe enables Optimize, which gives the reload below a state
				// to undo.
				Call(mf, "setNorm", new DIN4149_fe().Description);
				Assert.True(Get<DevExpress.XtraBars.BarButtonItem>(mf, "menuCalcItemOptimize").Enabled);

				// The file was saved under the test norm, so loading it must switch the current
				// norm back and take that norm's menus and tabs.
				Call(mf, "loadBuilding", file);
				Assert.IsType<MainProgramTestNorm>(Global.norm);
				Assert.False(Get<DevExpress.XtraBars.BarButtonItem>(mf, "menuCalcItemOptimize").Enabled);
				Assert.False(Get<DevExpress.XtraBars.BarButtonItem>(mf, "menuCalcItemImport").Enabled);
				Assert.False(Get<DevExpress.XtraTab.XtraTabPage>(mf, "tabPageJoists").PageVisible);
				mf.NeedSave = false;
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public void SafImportTakesTheBuildingsFloorPlanFlagSoStorey2ShowsItsOwnWalls()
		{
			string dir = TempDir();
			string path = Path.Combine(dir, "haus.xlsx");
			using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook())
			{
				ClosedXML.Excel.IXLWorksheet model = wb.AddWorksheet("Model");
				model.Cell(1, 1).Value = "SAF Version";
				model.Cell(1, 2).Value = SAF.Data.SafVersionString;
				model.Cell(2, 1).Value = "LCS of cross-section";
				model.Cell(2, 2).Value = "ZYX";
				List<object[]> nodes = new List<object[]>();
				// For z = 0, 3 and 6 this adds corners A to D at 5 by 4 metres, 12 nodes in all.
				for (int z = 0; z <= 6; z += 3)
					nodes.AddRange(new[] { new object[] { "A" + z, 0, 0, z }, new object[] { "B" + z, 5, 0, z }, new object[] { "C" + z, 5, 4, z }, new object[] { "D" + z, 0, 4, z } });
				CoreModelTests.Sheet(wb, "StructuralPointConnection", new[] { "Name", "Coordinate X [m]", "Coordinate Y [m]", "Coordinate Z [m]" }, nodes.ToArray());
				CoreModelTests.Sheet(wb, "StructuralMaterial", new[] { "Name", "Type", "Quality" },
					new object[] { "MW", "Masonry", "MW" }, new object[] { "C30/37", "Concrete", "C30/37" });
				// The plate, slab and roof lie at z = 0, 3 and 6. W1 and W2 span 0 to 3, and W3
				// alone spans 3 to 6.
				CoreModelTests.Sheet(wb, "StructuralSurfaceMember", new[] { "Name", "Material", "Thickness [mm]", "Nodes", "Edges", "LCS Type", "Coordinate X [m]", "Coordinate Y [m]", "Coordinate Z [m]", "Shape" },
					CoreModelTests.Surface("Plate", "C30/37", 200, "A0;B0;C0;D0"),
					CoreModelTests.Surface("Slab", "C30/37", 200, "A3;B3;C3;D3"),
					CoreModelTests.Surface("Roof", "C30/37", 200, "A6;B6;C6;D6"),
					CoreModelTests.Surface("W1", "MW", 240, "A0;B0;B3;A3"),
					CoreModelTests.Surface("W2", "MW", 240, "B0;C0;C3;B3"),
					CoreModelTests.Surface("W3", "MW", 240, "A3;B3;B6;A6"));
				wb.SaveAs(path);
			}
			using (MainForm mf = OpenMainForm())
			{
				DevExpress.XtraBars.BarCheckItem check = Get<DevExpress.XtraBars.BarCheckItem>(mf, "singleFloorPlanCheck");
				// The check is set before the import, so the assert after it shows that the import
				// replaced it with the building's flag.
				check.Checked = true;
				Call(mf, "BatchImport_SAFFile", path);
				Assert.False(check.Checked);
				DevExpress.XtraTreeList.TreeList floors = Get<DevExpress.XtraTreeList.TreeList>(mf, "floorTree");
				// The second storey should list W3 only, so the wall tree shows one node.
				floors.FocusedNode = floors.Nodes[1];
				Assert.Equal(1, Get<DevExpress.XtraTreeList.TreeList>(mf, "wallTree").Nodes.Count);
				mf.NeedSave = false;
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public void AnInvalidOnlineLicenceIsReportedInTheLicenceMessagesWhenTheMainWindowIsShown()
		{
			string dir = TempDir(), shown = null;
			Global.licenseFilePath = Path.Combine(dir, "minea.ol");
			// The licence file holds only an empty JSON object, which ReadOnlineLicense must
			// reject.
			File.WriteAllText(Global.licenseFilePath, "{}");
			Assert.False(Global.ReadOnlineLicense());
			using (MainForm mf = OpenMainForm())
			using (Timer t = new Timer { Interval = 200 })
			{
				// The Shown handler shows the licence messages modally, and this timer tick reads
				// the list joined with "|" and closes the form.
				t.Tick += (s, e) =>
				{
					foreach (LicenseMessageForm f in Application.OpenForms.OfType<LicenseMessageForm>().ToList())
					{
						shown = string.Join("|", Get<ListBoxControl>(f, "listBoxControlMessages").Items.Cast<object>());
						f.DialogResult = DialogResult.OK;
					}
				};
				t.Start();
				Call(mf, "MainForm_Shown", mf, EventArgs.Empty);
				mf.NeedSave = false;
			}
			// The static licence state is reset before asserting, so a failing assert does not
			// leave it set for other tests.
			Global.licenseInfos.Clear();
			Global.licenseFilePath = "";
			Directory.Delete(dir, true);
			Assert.Equal("Die Online-Lizenz ist ungültig.", shown);
		}
	}
}
