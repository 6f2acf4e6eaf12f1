/*
 * Builds the tree of report sections offered for this finite-element analysis. Each section is a
 * ReportGenerationSetting node with an id, short and long descriptions and usually a page break
 * before its band. Its page generator is registered in genSubDict under the same id. Top-level
 * nodes go into Basics.extendedBuildingData.availableReportSettings, while child nodes are linked
 * through their parent's settings list and their own parent field. The private fillers add the
 * per-floor and per-wall children, and GetLoadcaseName supplies labels for the linear and modal
 * load-case nodes.
 */
using System;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
	#region Klasse: DIN4149_fe

	public partial class DIN4149_fe : DIN4149_comp_base
	{
		/// <summary>
		/// Requires b to be a BuildingDINfe, because the evidence branch casts it repeatedly. Any
		/// exception, including a failed cast, is caught and dropped. The nodes added up to that
		/// point stay in place, and every later section is missing.
		/// </summary>
		public override void FillReportAvailableSettings(Building b, Options options)
		{
			try
			{
				// Runs first so the entries shared with the base class already exist when the
				// sections below are added to the same collections.
				base.FillReportAvailableSettings(b, options);

				#region Eigenformbild
				// The edit and verify handlers for the two image sections are registered whether
				// or not the evidence is done. The matching nodes ("Eigenform" and "VerformImage")
				// are only created inside the branch below.
				editSubDict.Add("Eigenform", new Norm.EditSubreportOptions(this.EditCameraPositionInfo));
				verifySubDict.Add("Eigenform", new Norm.VerifySubreportOptions(this.VerifyCameraPositionInfo));
				editSubDict.Add("VerformImage", new Norm.EditSubreportOptions(this.EditVerformCameraPositionInfo));
				verifySubDict.Add("VerformImage", new Norm.VerifySubreportOptions(this.VerifyVerformCameraPositionInfo));
				#endregion
				// These three variables are reused as cursors: rgs holds the current top-level
				// node, rgs_load its current child and rgs_LC a grandchild. Each block overwrites
				// them, so a child must be attached to rgs before rgs is reassigned.
				ReportGenerationSetting rgs = null;
				ReportGenerationSetting rgs_load = null;
				ReportGenerationSetting rgs_LC = null;

				// Without finished computational evidence, none of the sections below are offered
				// and none of the exclusion ids at the end are added.
				if (ComputationalEvidenceDone)
				{
					#region Massen
					rgs = new ReportGenerationSetting();
					rgs.longDescription = Properties.Text_DIN4149_fe.rgs_FloorMass_longDescr;
					rgs.shortDescription = Properties.Text_DIN4149_fe.rgs_FloorMass_shortDescr;
					rgs.id = "FloorMass";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					// Only top-level nodes are added to availableReportSettings. Children are
					// reached through their parent's settings list.
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					// The node id doubles as the genSubDict key for its page generator, so ids
					// must stay distinct across the whole tree.
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateFloorMassPage));
					#endregion

					#region Lasten
					rgs = new ReportGenerationSetting();
					rgs.longDescription = Properties.ReportCaption.Lasten;
					rgs.shortDescription = Properties.ReportCaption.Lasten;
					rgs.id = "RootLoads";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateLoadPages));
					
					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.ReportCaption.vertikale_Lasten;
					rgs_load.shortDescription = Properties.ReportCaption.vertikale_Lasten;
					// A child id extends its parent id with a backslash, giving "RootLoads\Loads"
					// here and "RootLoads\WindLoads" below.
					rgs_load.id = rgs.id + "\\Loads";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateLoadsPage));

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.ReportCaption.Windlasten;
					rgs_load.shortDescription = Properties.ReportCaption.Windlasten;
					rgs_load.id = rgs.id + "\\WindLoads";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateWindLoadsPage));
					#endregion

					#region Lastfallkombinationen
					rgs = new ReportGenerationSetting();
					rgs.longDescription = Properties.ReportCaption.Lastfallkombinationen;
					rgs.shortDescription = Properties.ReportCaption.Lastfallkombinationen;
					// The four load-combination children below use the ids "LoadCases\LcEQ",
					// "LoadCases\LcWind" and "LoadCases\LcChar", each with its own page generator,
					// while the root uses CreateLoadCasesPages.
					rgs.id = "LoadCases";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateLoadCasesPages));

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.ReportCaption.Lastfallkombinationen_EQ;
					rgs_load.shortDescription = Properties.ReportCaption.Lastfallkombinationen_EQ;
					rgs_load.id = rgs.id + "\\LcEQ";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateLoadCasesPage));

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.ReportCaption.Lastfallkombinationen_staendig;
					rgs_load.shortDescription = Properties.ReportCaption.Lastfallkombinationen_staendig;
					rgs_load.id = rgs.id + "\\LcWind";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateWindLoadCasesPage));

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.ReportCaption.Lastfallkombinationen_selten;
					rgs_load.shortDescription = Properties.ReportCaption.Lastfallkombinationen_selten;
					rgs_load.id = rgs.id + "\\LcChar";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateCharLoadCasesPage));
					#endregion

					#region Schnittgroessen
					rgs = new ReportGenerationSetting();
					rgs.longDescription = Properties.ReportCaption.Schnittgroessen;
					rgs.shortDescription = Properties.ReportCaption.Schnittgroessen;
					rgs.id = "StressResultants";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateStressResultantsPages));

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.Text_DIN4149_fe.rgs_LinearLoadCase_longDescr;
					rgs_load.shortDescription = Properties.Text_DIN4149_fe.rgs_LinearLoadCase_shortDescr;
					// Unlike most children, this id is not prefixed with the parent's id. The same
					// holds for ModalResult, SRSS, SRSSComb, EqResults and WindResults, so these
					// short ids must not clash with any top-level id.
					rgs_load.id = "LinearLoadCase";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateWallForcePages));

					// Creates one linear load case for each of the eight fixed cases plus one per
					// floor. With 3 floors, i runs from 0 to 10, giving "LinearLoadCase\Lc0" to
					// "LinearLoadCase\Lc10". Indices 8 to 10 are the per-floor cases labelled by
					// GetLoadcaseName.
					for (int i = 0; i < 8 + b.floors.Count; i++)
					{
						rgs_LC = new ReportGenerationSetting();
						rgs_LC.longDescription = GetLongLoadcaseName(i, true, (BuildingDINfe)b);
						rgs_LC.shortDescription = GetLoadcaseName(i, true, (BuildingDINfe)b);
						rgs_LC.id = rgs_load.id + "\\Lc" + i.ToString();
						rgs_LC.commonEdit = "PageBreak";
						rgs_LC.pageBreak = PageBreak.BeforeBand;
						rgs_load.settings.Add(rgs_LC);
						rgs_LC.parent = rgs_load;

						// Adds a Floor child for each prepared floor and a Wall grandchild for
						// each of its walls, for example "LinearLoadCase\Lc3\Floor0\Wall2".
						FillLoadCase(rgs_LC, (BuildingDINfe)b);

						genSubDict.Add(rgs_LC.id, new Norm.GenerateSubreport(this.CreateWallForcePages));
					}

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.Text_DIN4149_fe.rgs_ModalResult_longDescr;
					rgs_load.shortDescription = Properties.Text_DIN4149_fe.rgs_ModalResult_shortDescr;
					rgs_load.id = "ModalResult";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateWallForcePages));

					// The modal cases span two blocks of mr.nrEigenmodes + 2 indices, so with 3
					// eigenmodes i runs from 0 to 9.
					for (int i = 0; i < 2 * ((BuildingDINfe)b).mr.nrEigenmodes + 4; i++)
					{
						// Indices whose long name contains "---" get no node at all. The remaining
						// ids keep their index, so the Lc numbers can have gaps.
						if (!GetLongLoadcaseName(i, false, (BuildingDINfe)b).Contains("---"))
						{
							rgs_LC = new ReportGenerationSetting();
							rgs_LC.longDescription = GetLongLoadcaseName(i, false, (BuildingDINfe)b);
							rgs_LC.shortDescription = GetLoadcaseName(i, false, (BuildingDINfe)b);
							rgs_LC.id = rgs_load.id + "\\Lc" + i.ToString();
							rgs_LC.commonEdit = "PageBreak";
							rgs_LC.pageBreak = PageBreak.BeforeBand;
							rgs_load.settings.Add(rgs_LC);
							rgs_LC.parent = rgs_load;

							FillLoadCase(rgs_LC, (BuildingDINfe)b);

							genSubDict.Add(rgs_LC.id, new Norm.GenerateSubreport(this.CreateWallForcePages));
						}
					}

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.Text_DIN4149_fe.rgs_SRSS_longDescr;
					rgs_load.shortDescription = Properties.Text_DIN4149_fe.rgs_SRSS_shortDescr;
					rgs_load.id = "SRSS";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateSrssPage));

					// Building force entries 0 and 1 are listed under SRSS here, and entries 2 to
					// 9 under SRSSComb below. This requires buildingForces to hold at least ten
					// entries.
					for (int i = 0; i < 2; i++)
					{
						rgs_LC = new ReportGenerationSetting();
						rgs_LC.longDescription = ((BuildingDINfe)b).me.buildingForces[i].desc;
						rgs_LC.shortDescription = ((BuildingDINfe)b).me.buildingForces[i].desc;
						rgs_LC.id = rgs_load.id + "\\Comb" + i.ToString();
						rgs_LC.commonEdit = "PageBreak";
						rgs_LC.pageBreak = PageBreak.BeforeBand;
						rgs_load.settings.Add(rgs_LC);
						rgs_LC.parent = rgs_load;

						// Adds only Floor children, because withWall keeps its default of false.
						// Every child shares the CreateSrssPage delegate passed in.
						FillLoadCaseAllg(rgs_LC, (BuildingDINfe)b, new Norm.GenerateSubreport(this.CreateSrssPage));

						genSubDict.Add(rgs_LC.id, new Norm.GenerateSubreport(this.CreateSrssPage));
					}

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.Text_DIN4149_fe.rgs_SRSSComb_longDescr;
					rgs_load.shortDescription = Properties.Text_DIN4149_fe.rgs_SRSSComb_shortDescr;
					rgs_load.id = "SRSSComb";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateSrssPage));

					for (int i = 2; i < 10; i++)
					{
						rgs_LC = new ReportGenerationSetting();
						rgs_LC.longDescription = ((BuildingDINfe)b).me.buildingForces[i].desc;
						rgs_LC.shortDescription = ((BuildingDINfe)b).me.buildingForces[i].desc;
						rgs_LC.id = rgs_load.id + "\\Comb" + i.ToString();
						rgs_LC.commonEdit = "PageBreak";
						rgs_LC.pageBreak = PageBreak.BeforeBand;
						rgs_load.settings.Add(rgs_LC);
						rgs_LC.parent = rgs_load;

						FillLoadCaseAllg(rgs_LC, (BuildingDINfe)b, new Norm.GenerateSubreport(this.CreateSrssPage));

						genSubDict.Add(rgs_LC.id, new Norm.GenerateSubreport(this.CreateSrssPage));
					}
					#endregion

					#region Tragverhalten
					// srssComb selects the building force indices used for the earthquake results.
					// A value of 0 gives 18 to 25 (eight combinations), 1 gives 26 to 29 and 2
					// gives 30 to 33. Any other value leaves both bounds at 0, so the two loops
					// that use them run once, with index 0. Both EqResults and EvidenceGraphic
					// read this same range.
					int eqMin = 0, eqMax = 0;
					if (((BuildingDINfe)b).srssComb == 0)
					{
						eqMin = 18; eqMax = 25;
					}
					else if (((BuildingDINfe)b).srssComb == 1)
					{
						eqMin = 26; eqMax = 29;
					}
					else if (((BuildingDINfe)b).srssComb == 2)
					{
						eqMin = 30; eqMax = 33;
					}

					// Freq is a leaf section with no children, and its page comes from
					// CreateFreqPage.
					rgs = new ReportGenerationSetting();
					rgs.longDescription = Properties.Text_DIN4149_fe.rgs_Freq_longDescr;
					rgs.shortDescription = Properties.Text_DIN4149_fe.rgs_Freq_shortDescr;
					rgs.id = "Freq";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateFreqPage));

					rgs = new ReportGenerationSetting();
					// Unlike the other roots, this one sets addAllChildren and has no page break
					// or common edit. Its children set useRootForVerifyEdit, and the only edit and
					// verify handlers for this branch are the ones registered under "Eigenform" at
					// the top.
					rgs.addAllChildren = true;
					rgs.longDescription = Properties.Text_DIN4149_fe.rgs_Eigenform_longDescr;
					rgs.shortDescription = Properties.Text_DIN4149_fe.rgs_Eigenform_shortDescr;
					rgs.id = "Eigenform";
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);

					// The count comes from numberOfEigenmodes, not from mr.nrEigenmodes, which
					// bounds the modal cases above. Descriptions count from 1 and ids from 0, so
					// mode 0 becomes "Eigenform\Lc0" with the label number 1.
					for (int i = 0; i < ((BuildingDINfe)b).numberOfEigenmodes; i++)
					{
						rgs_LC = new ReportGenerationSetting();
						rgs_LC.useRootForVerifyEdit = true;
						rgs_LC.longDescription = string.Format(Properties.Text_DIN4149_fe.CamPosForm_ListItem_nte_Eigenform, i + 1);
						rgs_LC.shortDescription = string.Format(Properties.Text_DIN4149_fe.CamPosForm_ListItem_nte_Eigenform, i + 1);
						rgs_LC.id = rgs.id + "\\Lc" + i.ToString();
						rgs_LC.pageBreak = PageBreak.BeforeBand;
						rgs_LC.parent = rgs;
						rgs.settings.Add(rgs_LC);
						genSubDict.Add(rgs_LC.id, new Norm.GenerateSubreport(this.CreateEigenformImagePage));
					}

					rgs = new ReportGenerationSetting();
					rgs.longDescription = Properties.Text_DIN4149_fe.rgs_DimensioningSlab_longDescr;
					rgs.shortDescription = Properties.Text_DIN4149_fe.rgs_DimensioningSlab_shortDescr;
					rgs.id = "DimensioningSlab";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateDimensioningSlabPages));

					// Each of the three DimensioningSlab children (Max, MaxEq and MaxWind)
					// receives its own floor children, all generated by
					// CreateDimensioningSlabPages.
					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.Text_DIN4149_fe.rgs_DimensioningSlabMax_longDescr;
					rgs_load.shortDescription = Properties.Text_DIN4149_fe.rgs_DimensioningSlabMax_shortDescr;
					rgs_load.id = rgs.id + "\\DimensioningSlabMax";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateDimensioningSlabPages));

					// Floor ids here include an extra segment, as in
					// "DimensioningSlab\DimensioningSlabMax\GZT\Floor0".
					FillDimensioningSlab(rgs_load, (BuildingDINfe)b, new Norm.GenerateSubreport(this.CreateDimensioningSlabPages));

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxEq_longDescr;
					rgs_load.shortDescription = Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxEq_shortDescr;
					rgs_load.id = rgs.id + "\\DimensioningSlabMaxEq";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateDimensioningSlabPages));

					FillDimensioningSlab(rgs_load, (BuildingDINfe)b, new Norm.GenerateSubreport(this.CreateDimensioningSlabPages));

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxWind_longDescr;
					rgs_load.shortDescription = Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxWind_shortDescr;
					rgs_load.id = rgs.id + "\\DimensioningSlabMaxWind";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateDimensioningSlabPages));

					FillDimensioningSlab(rgs_load, (BuildingDINfe)b, new Norm.GenerateSubreport(this.CreateDimensioningSlabPages));
					
					rgs = new ReportGenerationSetting();
					rgs.shortDescription = Properties.ReportCaption.Bemessungsschnittgroessen;
					rgs.longDescription = Properties.ReportCaption.Bemessungsschnittgroessen;
					rgs.id = "MinMax";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateMinMaxPages));

					rgs_load = new ReportGenerationSetting();
					rgs_load.shortDescription = Properties.ReportCaption.Kombination_EQ;
					rgs_load.longDescription = Properties.ReportCaption.Kombination_EQ;
					rgs_load.id = rgs.id + "\\EQ";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.commonEdit = "PageBreak";
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateMinMaxPages));

					// The floor children come from FillReportFloors with the same
					// CreateMinMaxPages delegate as the parent. The Wind child below is built the
					// same way.
					FillReportFloors(rgs_load, b, new Norm.GenerateSubreport(this.CreateMinMaxPages));

					rgs_load = new ReportGenerationSetting();
					rgs_load.shortDescription = Properties.ReportCaption.Kombination_Wind;
					rgs_load.longDescription = Properties.ReportCaption.Kombination_Wind;
					rgs_load.id = rgs.id + "\\Wind";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.commonEdit = "PageBreak";
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateMinMaxPages));

					FillReportFloors(rgs_load, b, new Norm.GenerateSubreport(this.CreateMinMaxPages));

					#endregion

					#region Nachweise
					rgs = new ReportGenerationSetting();
					rgs.longDescription = Properties.ReportCaption.Nachweise;
					rgs.shortDescription = Properties.ReportCaption.Nachweise;
					rgs.id = "Evidence";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateResultPages));

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.Text_DIN4149_fe.rgs_EqResults_longDescr;
					rgs_load.shortDescription = Properties.Text_DIN4149_fe.rgs_EqResults_shortDescr;
					rgs_load.id = "EqResults";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateEqResultPage));

					// Creates one node per earthquake combination in the selected range, for
					// example "EqResults\Comb18", each with its own floor children.
					for (int i = eqMin; i <= eqMax; i++)
					{
						rgs_LC = new ReportGenerationSetting();
						rgs_LC.longDescription = ((BuildingDINfe)b).me.buildingForces[i].desc;
						rgs_LC.shortDescription = ((BuildingDINfe)b).me.buildingForces[i].desc;
						rgs_LC.id = rgs_load.id + "\\Comb" + i.ToString();
						rgs_LC.commonEdit = "PageBreak";
						rgs_LC.pageBreak = PageBreak.BeforeBand;
						rgs_load.settings.Add(rgs_LC);
						rgs_LC.parent = rgs_load;

						FillLoadCaseAllg(rgs_LC, (BuildingDINfe)b, new Norm.GenerateSubreport(this.CreateEqResultPage));

						genSubDict.Add(rgs_LC.id, new Norm.GenerateSubreport(this.CreateEqResultPage));
					}

					// The effective-length section is a leaf under Evidence, with its page from
					// CreateEffectiveLengthPage.
					rgs_load = new ReportGenerationSetting();
					rgs_load.shortDescription = Properties.Text_DIN4149_fe.rgs_EffLength_longDescr;
					rgs_load.longDescription = Properties.Text_DIN4149_fe.rgs_EffLength_longDescr;
					rgs_load.id = rgs.id + "\\EffectiveLength";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateEffectiveLengthPage));

					rgs_load = new ReportGenerationSetting();
					rgs_load.longDescription = Properties.Text_DIN4149_fe.rgs_WindResults_longDescr;
					rgs_load.shortDescription = Properties.Text_DIN4149_fe.rgs_WindResults_shortDescr;
					rgs_load.id = "WindResults";
					rgs_load.commonEdit = "PageBreak";
					rgs_load.pageBreak = PageBreak.BeforeBand;
					rgs_load.parent = rgs;
					rgs.settings.Add(rgs_load);
					genSubDict.Add(rgs_load.id, new Norm.GenerateSubreport(this.CreateWindResultPage));
					// WindResults takes its floor children directly, rather than one child per
					// combination as EqResults does.
					FillLoadCaseAllg(rgs_load, (BuildingDINfe)b, new Norm.GenerateSubreport(this.CreateWindResultPage));

					#endregion

					#region NachweisseBilder
					rgs = new ReportGenerationSetting();
					rgs.longDescription = Properties.Text_DIN4149_fe.rgs_VerformImage_longDescr;
					rgs.shortDescription = Properties.Text_DIN4149_fe.rgs_VerformImage_shortDescr;
					rgs.id = "VerformImage";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateVerformImagePage));

					rgs = new ReportGenerationSetting();
					rgs.longDescription = Properties.Text_DIN4149_fe.rgs_EqImageResults_longDescr;
					rgs.shortDescription = Properties.Text_DIN4149_fe.rgs_EqImageResults_longDescr;
					rgs.id = "EvidenceGraphic";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateImageResultPages));

					// Repeats the combination range used by EqResults, but the children hang under
					// the top-level EvidenceGraphic node.
					for (int i = eqMin; i <= eqMax; i++)
					{
						rgs_LC = new ReportGenerationSetting();
						rgs_LC.longDescription = ((BuildingDINfe)b).me.buildingForces[i].desc;
						rgs_LC.shortDescription = ((BuildingDINfe)b).me.buildingForces[i].desc;
						rgs_LC.id = rgs.id + "\\Comb" + i.ToString();
						rgs_LC.commonEdit = "PageBreak";
						rgs_LC.pageBreak = PageBreak.BeforeBand;
						rgs.settings.Add(rgs_LC);
						rgs_LC.parent = rgs;

						// Passing true for withWall adds wall nodes under each floor, for example
						// "EvidenceGraphic\Comb18\Floor0\Wall0". These use
						// CreateEqResultImagesPage, while the root uses CreateImageResultPages.
						FillLoadCaseAllg(rgs_LC, (BuildingDINfe)b, new Norm.GenerateSubreport(this.CreateEqResultImagesPage), true);

						genSubDict.Add(rgs_LC.id, new Norm.GenerateSubreport(this.CreateEqResultImagesPage));
					}

					// The two summary sections for earthquake and wind failures are top-level
					// leaves with no children.
					rgs = new ReportGenerationSetting();
					rgs.shortDescription = Properties.ReportCaption.Zusammenfassung_EQ;
					rgs.longDescription = Properties.ReportCaption.Zusammenfassung_EQ;
					rgs.id = "EqFailResults";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateEvidenceResultPage));

					rgs = new ReportGenerationSetting();
					rgs.shortDescription = Properties.ReportCaption.Zusammenfassung_Wind;
					rgs.longDescription = Properties.ReportCaption.Zusammenfassung_Wind;
					rgs.id = "WindFailResults";
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateEvidenceWindResultPage));
					#endregion

					#region DIN Gutachterbericht Datenblätter entfernen
					// These ids are added to excludeReportGenerationSettingsIds only after the
					// whole tree is built, so an exception anywhere earlier in the block means
					// none of them are added.
					this.excludeReportGenerationSettingsIds.Add("SimpleEvidenceDIN");
					this.excludeReportGenerationSettingsIds.Add("EvidenceGraphic");
					this.excludeReportGenerationSettingsIds.Add("DimensioningSlab");
					this.excludeReportGenerationSettingsIds.Add("EigenformImage");
					this.excludeReportGenerationSettingsIds.Add("VerformImage");
					#endregion
				}
			}
			catch (Exception e){
            }
		}

		/// <summary>
		/// Adds one child per entry of building.floors under rgs, with ids
		/// "&lt;rgs.id&gt;\GZT\Floor&lt;i&gt;" and labels counted from 1. Every child is registered
		/// with the given subrep. The count comes from building.floors, not from the prepared
		/// building used by the other two fillers. With zero floors, nothing is added.
		/// </summary>
		private void FillDimensioningSlab(ReportGenerationSetting rgs, BuildingDINfe building, Norm.GenerateSubreport subrep)
		{
			for (int i = 0; i < building.floors.Count; i++)
			{
				ReportGenerationSetting rgs_temp = null;
				rgs_temp = new ReportGenerationSetting();
				rgs_temp.longDescription = string.Format(Properties.Text_DIN4149_comp_common.rgs_Floor_n_longDescr, i + 1);
				rgs_temp.shortDescription = string.Format(Properties.Text_DIN4149_comp_common.rgs_Floor_n_shortDescr, i + 1);
				rgs_temp.id = rgs.id + "\\GZT\\Floor" + i.ToString();
				rgs_temp.commonEdit = "PageBreak";
				rgs_temp.pageBreak = PageBreak.BeforeBand;
				rgs.settings.Add(rgs_temp);
				rgs_temp.parent = rgs;
				genSubDict.Add(rgs_temp.id, subrep);
			}
		}

		/// <summary>
		/// Adds one child per prepared floor, with ids "&lt;rgs.id&gt;\Floor&lt;i&gt;". When
		/// withWall is set, it also adds one Wall grandchild per entry in that floor's walls list.
		/// All of these share subrep. Exceptions are caught here, so a failure partway leaves the
		/// nodes added so far in place and the caller carries on with its next section.
		/// </summary>
		private void FillLoadCaseAllg(ReportGenerationSetting rgs, BuildingDINfe building, Norm.GenerateSubreport subrep, bool withWall = false)
		{
            try
            {
				for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; i++)
				{
					ReportGenerationSetting rgs_temp = null;
					rgs_temp = new ReportGenerationSetting();
					rgs_temp.longDescription = string.Format(Properties.Text_DIN4149_comp_common.rgs_Floor_n_longDescr, i + 1);
					rgs_temp.shortDescription = string.Format(Properties.Text_DIN4149_comp_common.rgs_Floor_n_shortDescr, i + 1);
					rgs_temp.id = rgs.id + "\\Floor" + i.ToString();
					rgs_temp.commonEdit = "PageBreak";
					rgs_temp.pageBreak = PageBreak.BeforeBand;
					rgs.settings.Add(rgs_temp);
					rgs_temp.parent = rgs;
					genSubDict.Add(rgs_temp.id, subrep);

					if (withWall)
					{
						for (int j = 0; j < building.gm.pm.preparedBuilding.floors[i].walls.Count; j++)
						{
							ReportGenerationSetting rgs_temp2 = null;
							rgs_temp2 = new ReportGenerationSetting();
							rgs_temp2.longDescription = string.Format(Properties.CommonText.Wand, j + 1);
							rgs_temp2.shortDescription = string.Format(Properties.CommonText.Wand, j + 1);
							rgs_temp2.id = rgs_temp.id + "\\Wall" + j.ToString();
							rgs_temp2.commonEdit = "PageBreak";
							rgs_temp2.pageBreak = PageBreak.BeforeBand;
							rgs_temp.settings.Add(rgs_temp2);
							rgs_temp2.parent = rgs_temp;
							genSubDict.Add(rgs_temp2.id, subrep);
						}
					}
				}
			}
			catch (Exception e)
			{
			}
		}

		/// <summary>
		/// Mirrors FillLoadCaseAllg with walls always included, but it counts walls through nrwalls
		/// rather than walls.Count. Its nodes set no page break or common edit, and every generator
		/// is CreateWallForcePages. It has no catch of its own, so an exception here ends the whole
		/// evidence branch of FillReportAvailableSettings.
		/// </summary>
		private void FillLoadCase(ReportGenerationSetting rgs, BuildingDINfe building)
		{
			for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; i++)
			{
				ReportGenerationSetting rgs_temp = null;
				rgs_temp = new ReportGenerationSetting();
				rgs_temp.longDescription = string.Format(Properties.Text_DIN4149_comp_common.rgs_Floor_n_longDescr, i + 1);
				rgs_temp.shortDescription = string.Format(Properties.Text_DIN4149_comp_common.rgs_Floor_n_shortDescr, i + 1);
				rgs_temp.id = rgs.id + "\\Floor" + i.ToString();
				rgs.settings.Add(rgs_temp);
				rgs_temp.parent = rgs;
				genSubDict.Add(rgs_temp.id, new Norm.GenerateSubreport(this.CreateWallForcePages));

				for (int j = 0; j < building.gm.pm.preparedBuilding.floors[i].nrwalls; j++)
				{
					ReportGenerationSetting rgs_temp2 = null;
					rgs_temp2 = new ReportGenerationSetting();
					rgs_temp2.longDescription = string.Format(Properties.Text_DIN4149_comp_common.rgs_Wall_n_longDescr, j + 1);
					rgs_temp2.shortDescription = string.Format(Properties.Text_DIN4149_comp_common.rgs_Wall_n_shortDescr, j + 1);
					rgs_temp2.id = rgs_temp.id + "\\Wall" + j.ToString();
					rgs_temp.settings.Add(rgs_temp2);
					rgs_temp2.parent = rgs_temp;
					genSubDict.Add(rgs_temp2.id, new Norm.GenerateSubreport(this.CreateWallForcePages));
				}
			}
		}

		/// <summary>
		/// Returns the 1-based case number followed by a name suffix. In linear mode, indices 0 to
		/// 7 are the fixed cases, with index 2 showing a dashed placeholder. From index 8 on, each
		/// index is a per-floor load with floor number lc - 7, so lc 9 gives "10" plus the text
		/// formatted for floor 2. building is read only in modal mode.
		/// </summary>
		public static string GetLoadcaseName(int lc, bool linear, BuildingDINfe building)
		{
			string s = "";

			if (linear)
			{
				s = (lc + 1).ToString();
				if (lc == 0)
					s += Properties.Text_DIN4149_fe.rgs_LoadCaseNamePart_Eigengewicht;
				else if (lc == 1)
					s += Properties.Text_DIN4149_fe.rgs_LoadCaseNamePart_ZusStLasten;
				else if (lc == 2)
					s += " --------------------";
				else if (lc == 3)
					s += Properties.Text_DIN4149_fe.rgs_LoadCaseNamePart_Verkehrslasten2;
				else if (lc == 4)
					s += Properties.Text_DIN4149_fe.rgs_LoadCaseNamePart_WindX;
				else if (lc == 5)
					s += Properties.Text_DIN4149_fe.rgs_LoadCaseNamePart_WindY;
				else if (lc == 6)
					s += Properties.Text_DIN4149_fe.rgs_LoadCaseNamePart_WindX_neg;
				else if (lc == 7)
					s += Properties.Text_DIN4149_fe.rgs_LoadCaseNamePart_WindY_neg;
				else
					s += string.Format(Properties.Text_DIN4149_fe.rgs_LoadCaseNamePart_Verkehrslasten1_Stockwerk, lc - 7);
			}
			else
			{
				// In modal mode, the range splits into two blocks of nrEigenmodes + 2 indices. The
				// first block is numbered from 1 with the X suffix. The second block restarts at 1
				// by subtracting nrLinear and uses the Y suffix. The last two indices of each
				// block are dashed placeholders. With 3 eigenmodes, nrLinear is 5: lc 0 to 2 give
				// "1" to "3" with X, lc 3 and 4 give dashed "4" and "5", lc 5 to 7 give "1" to "3"
				// with Y, and lc 8 and 9 give dashed "4" and "5".
				int nrLinear = building.mr.nrEigenmodes + 2;
				if (lc < nrLinear)
				{
					if (lc == nrLinear - 2)
						s = (lc + 1).ToString() + " --------------------";
					else if (lc == nrLinear - 1)
						s = (lc + 1).ToString() + " --------------------";
					else
						s = (lc + 1).ToString() + Properties.Text_DIN4149_fe.rgs_LoadCaseNamePart_EigenfX;
				}
				else
				{
					// The Y block's placeholders are found by comparing against the full range of
					// 2 * nrEigenmodes + 4 indices. This is the same bound as the modal loop in
					// FillReportAvailableSettings.
					if (lc == building.mr.nrEigenmodes * 2 + 4 - 2)
						s = (lc + 1 - nrLinear).ToString() + " -------------------";
					else if (lc == building.mr.nrEigenmodes * 2 + 4 - 1)
						s = (lc + 1 - nrLinear).ToString() + " -------------------";
					else
						s = (lc + 1 - nrLinear).ToString() + Properties.Text_DIN4149_fe.rgs_LoadCaseNamePart_EigenfY;
				}
			}
			return s;
		}
	}

	#endregion
}
