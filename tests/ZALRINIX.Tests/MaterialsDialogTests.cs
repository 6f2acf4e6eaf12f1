/*
 * Tests drive the materials dialog through the main window's handlers and then read the material
 * lists it fills. Answer runs a blocking open action while a WinForms timer, whose ticks still
 * arrive inside the modal loop, finds the dialog, acts on it once and closes any message box.
 * NewMaterial builds on Answer to press New Material, apply an edit and then press ok or cancel.
 * Faults and message-box captions land in the shared field shown, which each dialog test expects
 * to stay null. The last two tests build materials and edit controls directly, without the main
 * window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace ZALRINIX.Tests
{
	/// <summary>
	/// Materials made with the materials dialog, opened by the main window's Edit materials buttons;
	/// the dialog's buttons are pressed while it is shown.
	/// </summary>
	[Collection("MainProgram")]
	public class MaterialsDialogTests
	{
		/// <summary>Caption of the first message box or text of the first fault, null without one.</summary>
		string shown;

		/// <summary>
		/// Runs open, which shows a modal T, and acts on that T; message boxes are closed (their
		/// caption kept), and a fault of act closes the T, so a broken job fails instead of hanging.
		/// </summary>
		void Answer<T>(Action open, Action<T> act) where T : Form
		{
			bool acted = false;
			using (Timer t = new Timer { Interval = 100 })
			{
				t.Tick += (s, e) =>
				{
					// The forms are copied to a list first, because closing a form changes
					// Application.OpenForms during the loop.
					foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
						if (f.GetType().Name == "MessageBoxForm")
						{
							// Only the first caption is kept, so later boxes are closed without
							// overwriting it.
							shown = shown ?? f.Text;
							f.Close();
						}
						else if (act != null && !acted && f is T d && d.Visible)
						{
							// The flag is set before act runs because act may open a nested modal
							// dialog whose loop keeps this timer ticking, and a later tick must
							// not act on the same dialog again.
							acted = true;
							// A failed assert inside act would otherwise leave the modal dialog
							// open so that open() never returns; closing it ends the modal loop,
							// and the caller's Assert.Null(shown) reports the message.
							try { act(d); }
							catch (Exception ex) { shown = shown ?? ex.Message; d.Close(); }
						}
				};
				// The timer is started before open because open blocks in the modal loop until the
				// dialog closes.
				t.Start();
				open();
			}
		}

		/// <summary>Edit materials: New Material, then edit, then the button named (ok or cancel).</summary>
		void NewMaterial(MainForm mf, string handler, string button, Action<SimpleMaterialsDialog> edit = null)
		{
			Answer<SimpleMaterialsDialog>(() => MainProgramTests.Call(mf, handler, mf, EventArgs.Empty), d =>
			{
				// act is null here, so this call only closes any message box that New Material
				// raises.
				Answer<Form>(() => MainProgramTests.Get<SimpleButton>(d, "newMaterial").PerformClick(), null);
				edit?.Invoke(d);
				MainProgramTests.Get<SimpleButton>(d, button).PerformClick();
			});
		}

		[Fact]
		public void ANewWallMaterialIsKeptOnOkAndDroppedOnCancel()
		{
			using (MainForm mf = MainProgramTests.OpenMainForm())
			{
				List<Material> mats = Basics.matLists.materials;
				int n = mats.Count;
				// With n = 5 before, ok leaves 6 materials, and the main window's list selects the
				// new one at index 5.
				NewMaterial(mf, "editMaterials_Click", "ok");
				Assert.Null(shown);
				Assert.Equal(n + 1, mats.Count);
				Assert.Same(mats[n], MainProgramTests.Get<ListBoxControl>(mf, "listBoxMaterial").SelectedItem);
				// Cancel after New Material leaves the count at n + 1, so the unconfirmed material
				// is dropped.
				NewMaterial(mf, "editMaterials_Click", "cancel");
				Assert.Null(shown);
				Assert.Equal(n + 1, mats.Count);
				// NeedSave is cleared before mf is disposed at the end of the using block, as in
				// each test that changes the lists.
				mf.NeedSave = false;
			}
		}

		[Fact]
		public void DeletingTheFirstStandardMaterialEditsTheOneThatMovesUp()
		{
			using (MainForm mf = MainProgramTests.OpenMainForm())
			{
				NewMaterial(mf, "editMaterials_Click", "cancel", d =>
				{
					// Two saves give the standard list at least two entries, so another entry
					// moves up after index 0 is deleted.
					MainProgramTests.Get<SimpleButton>(d, "saveAsStd").PerformClick();
					MainProgramTests.Get<SimpleButton>(d, "saveAsStd").PerformClick();
					ListBoxControl std = MainProgramTests.Get<ListBoxControl>(d, "materialStdList");
					std.SelectedIndex = 0;
					MainProgramTests.Get<SimpleButton>(d, "delStdMaterial").PerformClick();
					// The edit control must hold the very object now selected, not merely an equal
					// one.
					Assert.Same(std.SelectedItem, MainProgramTests.Get<MTypeEditControlBase>(d, "editControl").CurType);
				});
				Assert.Null(shown);
				mf.NeedSave = false;
			}
		}

		[Fact]
		public void SlabAndRoofMaterialsOfThe2DModuleKeepTheLiveLoadOfTheirDialog()
		{
			using (MainForm mf = MainProgramTests.OpenMainForm())
			{
				MainProgramTests.Call(mf, "setNorm", new DIN_EN_1998_NA_DE_DIN_1996_2D().Description);
				foreach (string handler in new[] { "editMaterialsSlab_Click", "editMaterialsRoof_Click" })
				{
					// The handler name decides which list the new material should land in.
					List<Material> mats = handler.Contains("Slab") ? Basics.matLists.materialsSlab : Basics.matLists.materialsRoof;
					NewMaterial(mf, handler, "ok", d =>
					{
						ButtonEdit liveLoad = MainProgramTests.Get<ButtonEdit>(MainProgramTests.Get<MTypeEditControlBase>(d, "editControl"), "liveLoad1");
						// The live-load editor's inner button, named dxButton, opens
						// LiveLoadDialog modally while the outer act is still running.
						Answer<LiveLoadDialog>(() => ((Button)liveLoad.Controls["dxButton"]).PerformClick(), l =>
						{
							MainProgramTests.Get<CheckEdit>(l, "liveLoad3check").Checked = true;
							MainProgramTests.Get<SimpleButton>(l, "ok").PerformClick();
						});
					});
					Assert.Null(shown);
					// The new material is the last entry of its list.
					Assert.Equal(2.00001, ((MaterialSlab)mats.Last()).LiveLoad1);
				}
				Assert.IsType<MaterialSlabConcreteDIN_EN_NA_DE>(Basics.matLists.materialsSlab.Last());
				Assert.IsType<MaterialRoofConcreteDIN_EN_NA_DE>(Basics.matLists.materialsRoof.Last());
				mf.NeedSave = false;
			}
		}

		[Fact]
		public void AMasonryMaterialTakesWidthStoneStrengthAndDensityClassFromItsListsAndShowsThemAgain()
		{
			using (MainForm mf = MainProgramTests.OpenMainForm())
			{
				MainProgramTests.Call(mf, "setNorm", new DIN4149_computational().Description);
				string[] lists = { "masonryWidth", "comboBoxStoneStrength", "comboBoxBulkDensitiyClass" }, picks = { "240", "12", "1,4" };
				NewMaterial(mf, "editMaterials_Click", "ok", d =>
				{
					MTypeEditControlBase c = MainProgramTests.Get<MTypeEditControlBase>(d, "editControl");
					// Mortar is chosen by position, while the three lists below are chosen by the
					// item text paired by index in picks.
					MainProgramTests.Get<ComboBoxEdit>(c, "comboBoxMortar").SelectedIndex = 2;
					for (int i = 0; i < 3; i++)
					{
						ComboBoxEdit l = MainProgramTests.Get<ComboBoxEdit>(c, lists[i]);
						l.SelectedIndex = l.Properties.Items.IndexOf(picks[i]);
					}
				});
				Assert.Null(shown);
				MaterialDIN1053_100 m = (MaterialDIN1053_100)Basics.matLists.materials.Last();
				// Assert.Equal compares boxed values with Equals, so the expected types must
				// match: int width and strength, a string density class, and double density and
				// strength.
				Assert.Equal(new object[] { 240, 12, "1,4", 1600.0, 5.0 }, new[] { m.Width, m.Stonestrength, m.BulkDensityClass,
					m[Properties.Text_NoTranslation.MaterialProperty_Rohdichte], m[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit] });
				// A fresh edit control built from the stored material must show the same texts, so
				// the choices round-trip into the lists.
				Material_EditControl again = m.GetEditControl(Global.norm);
				Assert.Equal(picks, lists.Select(n => MainProgramTests.Get<ComboBoxEdit>(again, n).Text));
				mf.NeedSave = false;
			}
		}

		[Fact]
		public void TheTableBasedDinEnMasonryMaterialGetsFkAndEFromItsBrickStoneStrengthDensityAndMortarLists()
		{
			using (MainForm mf = MainProgramTests.OpenMainForm())
			{
				MainProgramTests.Call(mf, "setNorm", new DIN_EN_1998_NA_DE_DIN_1996_2D().Description);
				string[] lists = { "comboBoxBrickType", "comboBoxStoneType", "comboBoxStoneType2", "comboBoxStoneStrength", "comboBoxEditBulkDensityClass", "comboBoxMortar" };
				object[] picks = { Global.E2d(Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Kalksandsteine), Global.E2d(Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Vollsteine),
					Global.E2d(Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.KS_KS_R), 12, 1.8, Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa };
				NewMaterial(mf, "editMaterials_Click", "ok", d =>
				{
					MTypeEditControlBase c = MainProgramTests.Get<MTypeEditControlBase>(d, "editControl");
					for (int i = 0; i < lists.Length; i++)
						MainProgramTests.Get<ComboBoxEdit>(c, lists[i]).SelectedItem = picks[i];
				});
				Assert.Null(shown);
				MaterialDIN_EN_1996_NA_DE_v2 m = (MaterialDIN_EN_1996_NA_DE_v2)Basics.matLists.materials.Last();
				Assert.Equal(6.01, Convert.ToDouble(m[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]), 2);
				Assert.Equal(5711, Convert.ToDouble(m[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]), 0);
				mf.NeedSave = false;
			}
		}

		[Fact]
		public void TheReinforcedApproximationMasonryMaterialGetsEFkAndFvk0FromItsBrickStoneStrengthAndMortarLists()
		{
			MaterialCSM_ReinforcedMasonryApprox m = new MaterialCSM_ReinforcedMasonryApprox(1, "m");
			Material_EditControl c = m.GetEditControl(Global.norm);
			MainProgramTests.Get<ComboBoxEdit>(c, "comboBoxBrick").SelectedItem = Masonry_Definitions.BuildingBrickType.Kalksandsteine;
			ComboBoxEdit s = MainProgramTests.Get<ComboBoxEdit>(c, "comboBoxStoneStrength");
			s.SelectedIndex = s.Properties.Items.IndexOf("12");
			MainProgramTests.Get<ComboBoxEdit>(c, "comboBoxMortar").SelectedItem = Masonry_Definitions.MortarGroup.IIa;
			// The expected values are boxed doubles; an int 4750 would not equal them.
			Assert.Equal(new object[] { 4750.0, 5.0, 0.09 }, new[] { m[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul],
				m[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit], m[Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit] });
		}

		[Fact]
		public void SimplifiedMasonryMaterialsKeepTheStoneStrengthAndButtJointTheyAreCreatedWith()
		{
			MaterialCommonMasonry[] mats = { new MaterialSimpleMasonry(1, "m", "", 12, "", true), new MaterialSimpleMasonry_DIN_EN(2, "m", "", 12, "", true) };
			// SelectMany flattens each material's stone strength and butt-joint flag in order,
			// giving 12, true for each of the two.
			Assert.Equal(new object[] { 12, true, 12, true }, mats.SelectMany(m => new object[] { m.Stonestrength, m.ButtJointMortared }));
		}
	}
}
