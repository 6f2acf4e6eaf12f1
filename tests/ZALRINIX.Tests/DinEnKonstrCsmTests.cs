using System;
using System.Windows.Forms;
using Xunit;

namespace ZALRINIX.Tests
{
	/// <summary>
	/// The 2020 simplified-evidence module DIN EN 1998-1/NA-DE konstruktiv (010) and the pushover
	/// module DIN EN 1998-1 - DIN EN 1996-1-1 (008 with its engine 016): the norms and their
	/// buildings, and the rules the evidences rest on. 010's doCalc opens the evidence dialog
	/// modally, so its evidence is tested through the items and their calculation methods.
	/// </summary>
	public class DinEnKonstrCsmTests
	{
		/// <summary>A two-storey building with four walls a storey (a 5 m x 4 m box).</summary>
		static T TwoStoreys<T>(T b) where T : Building
		{
			b.floors.Add(new Floor());
			for (int i = 0; i < 2; i++)
			{
				b.floors[i].Height = 275;
				b.floors[i].walls.Clear();
				b.floors[i].walls.Add(new Wall(0, 0, 500, 0, 240, 1, 0, 1));
				b.floors[i].walls.Add(new Wall(500, 0, 500, 400, 240, 1, 0, 2));
				b.floors[i].walls.Add(new Wall(500, 400, 0, 400, 175, 1, 0, 3));
				b.floors[i].walls.Add(new Wall(0, 400, 0, 0, 175, 1, 0, 4));
			}
			return b;
		}

		[Fact]
		public void NormsGiveTheirInitialisedBuildings()
		{
			DIN_EN_1998_NA_DE_konstruktiv konstr = new DIN_EN_1998_NA_DE_konstruktiv();
			Assert.Equal(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_2020_konstruktiv.DINEN1998_konstruktiv_Description, konstr.Description);
			BuildingDINEN1998_konstr kb = Assert.IsType<BuildingDINEN1998_konstr>(konstr.GiveInitBuilding());
			// DIN_EN_1998_NA_DE_basics.InitBuilding: category II, factor 1.0, first floor 250 cm.
			Assert.Equal(2, kb.SignificanceCategory);
			Assert.Equal(1.0, kb.SignificanceFactor);
			Assert.Equal(250.0, kb.floors[0].Height);

			DIN1998_DIN1996_CSM csm = new DIN1998_DIN1996_CSM();
			Assert.Equal("DIN EN 1998-1 - DIN EN 1996-1-1 - Pushover (2D)", csm.Description);
			BuildingDIN1998_DIN1996_CSM cb = Assert.IsType<BuildingDIN1998_DIN1996_CSM>(csm.GiveInitBuilding());
			Assert.Equal(2, cb.UseType);
			Assert.Equal(2, cb.SignificanceCategory);
		}

		[Fact]
		public void PushoverBatchCalculationRefusesWallsWithoutPushoverMaterial()
		{
			// The walls keep the plain masonry of a new wall, which the pushover material check
			// (MasonryDBTest) does not accept: a batch run stops there without a result.
			DIN1998_DIN1996_CSM norm = new DIN1998_DIN1996_CSM();
			BuildingDIN1998_DIN1996_CSM b = TwoStoreys((BuildingDIN1998_DIN1996_CSM)norm.GiveInitBuilding());
			Global.form = Global.form ?? new Form();
			Assert.False(norm.doBatchCalc(b, new Options()));
			Assert.False(norm.resultsAvailable);
		}

		[Fact]
		public void BothModulesRefuseTheMultiFloorPlanMode()
		{
			string s = "";
			Assert.Equal(Building.PlausibilityState.SevereFlaw, TwoStoreys(new BuildingDINEN1998_konstr()).MultiFPMode_isPlausible(ref s));
			Assert.NotEqual("", s);
			Assert.Equal(Building.PlausibilityState.CheckPassed, new BuildingDINEN1998_konstr().CheckEqZone(ref s));
			Assert.Equal(Building.PlausibilityState.SevereFlaw, TwoStoreys(new BuildingDIN1998_DIN1996_CSM()).MultiFPMode_isPlausible(ref s));
			Assert.Equal(Building.PlausibilityState.CheckPassed, new BuildingDIN1998_DIN1996_CSM().CheckEqZone(ref s));
		}

		[Fact]
		public void CalculatedAndTickedItemsDecideTheSimplifiedEvidence()
		{
			BuildingDINEN1998_konstr b = TwoStoreys(new BuildingDINEN1998_konstr());
			b.SignificanceFactor = 1.2;
			SimpleEvidence_v2 se = new SimpleEvidence_v2();
			se.b = b;
			SeItem setting = new SeItem("Reihenhaus", SeMainCategory.UserInput, SeSubCategory.Dropdown, (int)SeDataType.Basics);
			SeItem ticked = new SeItem("2 (6)", SeMainCategory.Question, SeSubCategory.Simple, (int)SeDataType.Section);
			SeItem always = new SeItem("1 (3)", SeMainCategory.Question, SeSubCategory.Calculation, (int)SeDataType.Design);
			always.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.alwaysTrue;
			SeItem category = new SeItem("1 (1)", SeMainCategory.Question, SeSubCategory.Calculation, (int)SeDataType.Section);
			category.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.significanceCategory;
			se.itemList.AddRange(new[] { setting, ticked, always, category });

			se.DoCalc();
			Assert.True(always.conditionResult);
			// The significance factor must not exceed 1.0.
			Assert.False(category.conditionResult);
			Assert.Equal(new[] { setting }, se.UserInputList);
			Assert.Equal(new[] { ticked }, se.SimpleList);
			Assert.Equal(new[] { always, category }, se.CalcList);
			Assert.False(se.EvidenceStatus);

			b.SignificanceFactor = 1.0;
			ticked.conditionResult = true;
			se.DoCalc();
			Assert.True(category.conditionResult);
			Assert.True(se.EvidenceStatus);
		}

		[Fact]
		public void ApproximatedConcreteWallGetsItsBilinearCurve()
		{
			BuildingDIN1998_DIN1996_CSM b = TwoStoreys(new BuildingDIN1998_DIN1996_CSM());
			MaterialCSM_ConcreteApprox mat = new MaterialCSM_ConcreteApprox(1, "StB");
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Fu] = 120.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d1] = 2.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d2] = 8.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft] = 1.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung] = 1.0;
			foreach (Wall w in b.floors[0].walls)
			{
				w.Material = mat;
				w.IsSupporting = true;
				w.Surcharge = 50;
				w.CalcVals = new CSM_SpecificWall();
			}

			CSM csm = new CSM();
			Assert.True(csm.GetCurves(b, DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.Manual, 1.0, true, 5.5, true));
			CSM_SpecificWall v = (CSM_SpecificWall)b.floors[0].walls[0].CalcVals;
			Assert.Equal(120.0, v.Vf, 10);
			Assert.Equal(2.0, v.d1, 10);
			Assert.Equal(8.0, v.d2, 10);
		}

	}
}
