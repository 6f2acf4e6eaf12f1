/*
 * Earthquake and wind verification of the walls of a multi-storey masonry building: supplies the
 * building-tree rows, input dialogs and material choices, and implements the per-floor and
 * per-wall calculation steps. Results pass between steps through the CalcVals objects of floors
 * and walls. CalcMidpoints yields stiffnesses and stiffness midpoints, which CalcFlexibilityMatrix
 * and CalcExtraExcentricities need; CalcEquFloorMass and FillStiffnessMatrices feed
 * CalcGroundAccel, which writes text files into the din_na folder, runs JACOBI.exe there and reads
 * periods back to get base forces. CalcFloorForces spreads those forces over height,
 * CalcGlobalDisplVectors turns them into floor displacements, and the wall methods project these
 * onto each wall before CalcEvidence and the load-case evidences compare actions with resistances.
 * CalcWallShearForces reads values already stored for the walls of higher floors, so those floors
 * must be handled first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using Tools;
using ZALRINIX;
using reportGeneration;
using static ZALRINIX.Norm;

using CarlosAg.ExcelXmlWriter;

namespace ZALRINIX {
	/// <summary>
	/// Abstract base that adds wind input, masonry material choices and the full seismic
	/// calculation chain on top of DIN4149_base; derived norms inherit the steps and may override
	/// the virtual ones, such as CalcFloorForces, CalcEvidence and the wind load-case evidence.
	/// </summary>
	public abstract class DIN4149_comp_base : DIN4149_base {

		/// <summary>
		/// Adds the effective-length chapter as a subreport only when rgs.id has exactly one level
		/// after splitting on backslashes; ids with two or more levels, or none, add nothing. Any
		/// exception inside is caught and dropped, so a failure here leaves the report without this
		/// chapter instead of stopping report generation.
		/// </summary>
		public virtual void CreateEffLengthPage(CustomReport cr, ReportGenerationSetting rgs) {
			try {
				// RemoveEmptyEntries drops empty pieces, so an id of "\X\" counts as one level and
				// an id made only of backslashes counts as zero.
				string[] levels = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
				if (levels.Length == 0) {
					return;
				}
				XRControl chapter = null;
				CustomReport_EffectiveLength ce = null;
				if (levels.Length == 1) {
					ce = new CustomReport_EffectiveLength();
					chapter = ce.AddPageHeader(Properties.ReportCaption.Knicklaengen);
					ce.SetLastBookmark();
					ce.SetBookmarkParent(chapter);
					ce.FillEffLength(cr.building, -1, cr.options);
					((ReportDinA4)cr).AddSubreport(ce, rgs.pageBreak);
				}
			} catch (Exception) { }
		}

		/// <summary>
		/// Helps to avoid doing Office Interop before standard norm methods are 
		/// applied, which caused the whole program to crash.
		/// </summary>
		protected override void InitNorm() {
			try{
			// Base entries are created first and the four entries below are appended after them;
			// InitBuilding sets initial values by fixed index, so adding, removing or reordering
			// entries here or in the base shifts those indices.
			base.InitNorm();

				// The caption of each entry is the same resource string that GiveBuildingVal
				// compares against, so the displayed text also serves as the lookup key.
				buildingTreeElems.Add(new TreeListEntry(
				Properties.Text_DIN4149_common.BuildingTreeEntry_Art_der_Verkehrslasten, 
				DevExpress.Utils.HorzAlignment.Center, 
				true, 
				TreeListEntry.entryType.building));
				buildingTreeElems.Add(new TreeListEntry(
					Properties.Text_DIN4149_common.BuildingTreeEntry_viskose_Daempfung, 
					DevExpress.Utils.HorzAlignment.Center, 
					false, 
					TreeListEntry.entryType.earthquake));
				buildingTreeElems.Add(new TreeListEntry(
					Properties.Text_DIN4149_comp_common.BuildingTreeEntry_Windlasten, 
					DevExpress.Utils.HorzAlignment.Far, 
					false, 
					TreeListEntry.entryType.wind));
				buildingTreeElems.Add(new TreeListEntry(
					Properties.Text_DIN4149_comp_common.BuildingTreeEntry_Verhaltensbeiwerte, 
					DevExpress.Utils.HorzAlignment.Center, 
					false, 
					TreeListEntry.entryType.earthquake));
				_globalsEnabled = true;
				// Settings are kept in a file under the user path. loadGlobalSettings receives the
				// nested DIN4149_comp_globals type, and the Globals property casts _globalSettings
				// to that same type, so the two must stay in step.
				globalSettingsFile = ZALRINIX.Basics.UserPath + "\\DIN1053-100.ini.xml";
				loadGlobalSettings(typeof(DIN4149_comp_globals));

			} catch (Exception ex) {
				// Errors during initialisation are only shown to the user and not rethrown, so the
				// norm continues with whatever entries were added before the failing step.
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Runs the base initialisation first, then sets building defaults and the initial display
		/// values of tree rows by index.
		/// </summary>
		protected override void InitBuilding(Building b) {
			base.InitBuilding(b);
			((BuildingDINcomp_base)b).UseType = (int)BuildingDIN_base.PartSubtype.residentialBuilding;
			buildingTreeElems[3].InitialValue = (int)Wind.WindMode.global;
			// The p1 format multiplies by 100 and keeps one decimal, so 0.05 shows as 5.0 % or 5,0
			// % depending on the current culture, the same form GiveEQFormVals produces for the
			// damping.
			buildingTreeElems[4].InitialValue = string.Format("{0:p1}", 0.05f);
			// Same two-value shape as the "{0}; {1}" text that GiveBuildingVal builds from
			// Factor_q_x and Factor_q_y.
			buildingTreeElems[6].InitialValue = "1,5; 1,5";
		}
		/// <summary>
		/// Returns null under a 64-bit Windows process after showing a message (as the calculation
		/// refuses there), so callers must accept a null form.
		/// </summary>
		public override Form GiveEQForm(Building b) {
			if (Environment.Is64BitProcess && Environment.OSVersion.Platform == PlatformID.Win32NT) {
				XtraMessageBox.Show(Properties.CommonText.Not_64bit_compatible, Properties.CommonText.Info, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			// The cast throws for a building that is not a BuildingDIN_base.
			BuildingDIN_base dinb = (BuildingDIN_base) b;
			// The building's current earthquake values seed the dialog; UpdateBuildingEQVals
			// copies the edited values back after it closes.
			return new EQZoneDialog_Reduced(dinb.SignificanceCategory,
				dinb.SignificanceFactor,
				dinb.ViscousDamping,
				dinb.EQZone,
				dinb.SubSoilClass,
				dinb.BedrockClass,
				dinb.State,
				dinb.District,
				dinb.Township,
				dinb.Boundary, 
				dinb.Factor_q_x,
				dinb.Factor_q_y,
				true,   // use DIN-method with differing Lehr'sche Daempfung
				true,	// show DIN-Methods
				true,	// only use EQZone 0 - 3
				dinb.Spectrum_expandedPlateau,
				CanCustomSpectrum,
				dinb.CustomSpectrum);
		}
		/// <summary>
		/// Returns the four display texts for the earthquake rows in this order: zone, underground
		/// value, damping and the two q factors. The form must be the one created by GiveEQForm;
		/// the null returned in the 64-bit branch must not reach this cast.
		/// </summary>
		public override object[] GiveEQFormVals(Form dlg) {
			EQZoneDialog_Reduced dReduced = (EQZoneDialog_Reduced)dlg;
			// With a custom spectrum active, all four rows show the same free-spectrum text
			// instead of values.
			if(CanCustomSpectrum && dReduced.CustomSpectrum != null)
				return new object[] { Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum, Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum, Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum, Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum };
			// Example: damping 0.05 and q factors 1.5 and 1.2 give "5.0 %" and "1.5; 1.2", with
			// the decimal separator of the current culture.
			return new object[] { dReduced.EqZone,  dReduced.Underground, string.Format("{0:p1}", dReduced.ViscDamp4149), string.Format("{0}; {1}", dReduced.Factor_q_x4149, dReduced.Factor_q_y4149) };
		}
		/// <summary>
		/// Writes the dialog values back into the building; only the eight properties below are
		/// written, and the other values handed to the dialog by GiveEQForm are not read back here.
		/// </summary>
		public override void UpdateBuildingEQVals(Form dlg, Building b) {
			EQZoneDialog_Reduced dReduced = (EQZoneDialog_Reduced)dlg;
			BuildingDIN_base dinb = (BuildingDIN_base)b;
			dinb.EQZone					= dReduced.EqZone;
			dinb.SubSoilClass			= dReduced.Subsoil4149;
			dinb.BedrockClass			= dReduced.Bedrock4149;
			dinb.ViscousDamping			= dReduced.ViscDamp4149;
			dinb.Spectrum_expandedPlateau = dReduced.Spectrum_ExpandedPlateau4149;
			dinb.CustomSpectrum			= dReduced.CustomSpectrum;
			dinb.Factor_q_x				= dReduced.Factor_q_x4149;
			dinb.Factor_q_y				= dReduced.Factor_q_y4149;
		}
		/// <summary>
		/// Shows the dialog modally and disposes it afterwards, since closing a modal form does not
		/// dispose it.
		/// </summary>
		public override void ShowSupremeFloorInfo() {
			SupremeFloorInfoDialog sfi = new SupremeFloorInfoDialog();
			sfi.ShowDialog();
			sfi.Dispose();
		}
		/// <summary>
		/// Returns null after an error box in a 64-bit Windows process, like GiveEQForm, so callers
		/// must accept a null form.
		/// </summary>
		public override Form GiveWindForm(Building b) {
			if (Environment.Is64BitProcess && Environment.OSVersion.Platform == PlatformID.Win32NT) {
				XtraMessageBox.Show(Properties.CommonText.Not_64bit_compatible, Properties.CommonText.Info, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			// Eight parallel lists with one entry per floor in floor order; index i of every list
			// belongs to b.floors[i], which UpdateBuildingWindVals relies on when writing back.
			List<double> fx = new List<double>();
			List<double> fy = new List<double>();
			List<double> pAx = new List<double>();
			List<double> pAy = new List<double>();
			List<double> fxNeg = new List<double>();
			List<double> fyNeg = new List<double>();
			List<double> pAxNeg = new List<double>();
			List<double> pAyNeg = new List<double>();

			foreach(Floor f in b.floors) {
				fx.Add(f.WindForceX);
				fy.Add(f.WindForceY);
				pAx.Add(f.WindPointOfApplicationX);
				pAy.Add(f.WindPointOfApplicationY);
				fxNeg.Add(f.WindForceXNeg);
				fyNeg.Add(f.WindForceYNeg);
				pAxNeg.Add(f.WindPointOfApplicationXNeg);
				pAyNeg.Add(f.WindPointOfApplicationYNeg);
			}

			return new WindDialog(fx, fy, pAx, pAy, b.UseNegativeWindLoads, fxNeg, fyNeg, pAxNeg, pAyNeg, _singleFloorPlan);
		}
		/// <summary>
		/// Returns one display text telling whether any wind load is set, or an empty array when
		/// the form is not a WindDialog.
		/// </summary>
		public override object[] GiveWindFormVals(Form dlg) {
			if (dlg is WindDialog) {
				WindDialog wd = (WindDialog)dlg;
				bool b = false;
				// b becomes true as soon as one floor has a non-zero X or Y force, or a non-zero
				// negative force while negative wind loads are on; && binds tighter than ||, so
				// negative forces count only with UseNegWindLoad set. Example: all forces zero
				// except ForcesXNeg[2] = 3 gives activated only if UseNegWindLoad is true. Once b
				// is true, || skips the remaining reads.
				for (int i = 0; i < wd.ForcesX.Count; i++) {
					b = b || (wd.ForcesX[i] != 0 || wd.ForcesY[i] != 0 || wd.UseNegWindLoad && (wd.ForcesXNeg[i] != 0 || wd.ForcesYNeg[i] != 0));
				}
				if (b) {
					return new object[] { Properties.Text_DIN4149_comp_common.BuildingTreeValue_Windlasten_aktiviert };
				} else {
					return new object[] { Properties.Text_DIN4149_comp_common.BuildingTreeValue_Windlasten_deaktiviert };
				}
			}

			return new object[] {};
		}
		/// <summary>
		/// Copies the edited wind values back floor by floor; other form types change nothing.
		/// </summary>
		public override void UpdateBuildingWindVals(Form dlg, Building b) {
			if (dlg is WindDialog) {
				WindDialog wd = (WindDialog)dlg;
				b.UseNegativeWindLoads = wd.UseNegWindLoad;
				// The loop runs over the building's floors and indexes the dialog lists with the
				// same i, so each list needs at least one entry per floor, as it has when
				// GiveWindForm built the dialog for this building.
				for (int i = 0; i < b.floors.Count; i++) {
					b.floors[i].WindForceX = wd.ForcesX[i];
					b.floors[i].WindForceY = wd.ForcesY[i];
					b.floors[i].WindPointOfApplicationX = wd.PoAX[i];
					b.floors[i].WindPointOfApplicationY = wd.PoAY[i];
					b.floors[i].WindForceXNeg    = wd.ForcesXNeg[i];
					b.floors[i].WindForceYNeg    = wd.ForcesYNeg[i];
					b.floors[i].WindPointOfApplicationXNeg = wd.PoAXNeg[i];
					b.floors[i].WindPointOfApplicationYNeg = wd.PoAYNeg[i];
				}
			}
		}
		/// <summary>
		/// Answers the two rows handled by this class and hands every other description to the base
		/// class; descr is compared with the localised caption strings.
		/// </summary>
		public override object GiveBuildingVal(string descr, Building b) {
			// Same activity test as GiveWindFormVals, but read from the stored floor values and
			// the building's UseNegativeWindLoads flag.
			if (descr == Properties.Text_DIN4149_comp_common.BuildingTreeEntry_Windlasten) {
				bool isActive = false;
				foreach (Floor f in b.floors) {
					isActive = isActive || (f.WindForceX != 0 || f.WindForceY != 0 || (b.UseNegativeWindLoads && (f.WindForceXNeg != 0 ||f.WindForceYNeg != 0)));
				}
				if (isActive) {
					return Properties.Text_DIN4149_comp_common.BuildingTreeValue_Windlasten_aktiviert;
				} else {
					return Properties.Text_DIN4149_comp_common.BuildingTreeValue_Windlasten_deaktiviert;
				}
			} else if(descr == Properties.Text_DIN4149_comp_common.BuildingTreeEntry_Verhaltensbeiwerte) {
				// With a custom spectrum the q factors are not shown; CanCustomSpectrum must also
				// be true, so a stored custom spectrum is ignored when the norm does not allow
				// one.
				if(CanCustomSpectrum && ((BuildingDINcomp_base)b).CustomSpectrum != null)
					return Properties.Text_DIN4149_common.BuildingTreeValue_freies_Spektrum;
				// Example: Factor_q_x 1.5 and Factor_q_y 1.2 give "1.5; 1.2", with the decimal
				// separator of the current culture.
				return string.Format("{0}; {1}", ((BuildingDIN_base)b).Factor_q_x, ((BuildingDIN_base)b).Factor_q_y);
			}
			return base.GiveBuildingVal(descr, b);
		}

		/// <summary>
		/// Builds a new list on every call, so a caller may change it without affecting later
		/// calls; it holds fifteen material types for walls, supports, slabs and roofs.
		/// </summary>
		public override List<Type> getUsableMaterialTypes() {
			return new List<Type>(new Type[] { 
				typeof(MaterialCommonMasonry),
				typeof(MaterialDIN1053_100),
				typeof(MaterialLicencedMasonry),
				typeof(MaterialSupportConcreteArbitrary),
				typeof(MaterialSupportConcrete),
				typeof(MaterialSupportCommonMasonry),
				typeof(MaterialSupportDIN1053_100),
				typeof(MaterialSupportLicencedMasonry),
				typeof(MaterialSupportStealArbitrary),
				typeof(MaterialSlabConcreteArbitrary),
				typeof(MaterialSlabConcrete),
				typeof(MaterialWallConcreteArbitrary),
				typeof(MaterialWallConcrete),
				typeof(MaterialRoofConcreteArbitrary),
				typeof(MaterialRoofConcrete)
			});
		}

		/// <summary>
		/// Maps a component base type to its default material. The match uses exact type equality,
		/// so a subclass of MaterialWall, for example, does not match and ends in the exception.
		/// </summary>
		public override Type getStandardMaterialType(Type baseType) {
			if (typeof(MaterialWall) == baseType) {
				return typeof(MaterialDIN1053_100);
			} else if (typeof(MaterialSupport) == baseType) {
				return typeof(MaterialSupportConcrete);
			} else if (typeof(MaterialSlab_intermediate) == baseType) {
				return typeof(MaterialSlabConcrete);
			} else if (typeof(MaterialSlab_roof) == baseType) {
				return typeof(MaterialRoofConcrete);
			} else {
				throw new System.ApplicationException(Properties.Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
			}
		}

		public override PointDistanceDialog GetPointDistanceDialog(BuildingDIN_base b) {
			return new PointDistanceDialog(b);
		}

		/// <summary>
		/// The dialog receives this norm so it can read and change Globals.
		/// </summary>
		public override Form giveGlobalSettingsDlg() {
			return new DIN4149_comp_globalsDlg(this);
		}

        /// <summary>
        /// Casts the settings object loaded in InitNorm; the cast throws if _globalSettings holds
        /// another settings type.
        /// </summary>
        public DIN4149_comp_globals Globals {
            get { return (DIN4149_comp_globals)_globalSettings; }
        }

        /// <summary>
        /// Selects the word pair that bool2str returns.
        /// </summary>
        protected enum BoolType {
			TrueFalse,
			YesNo,
			ActivatedDeactivated,
			OnOff
		}

		/// <summary>
		/// CalcGroundAccel walks Enum.GetValues over this type, which yields x before y, so the x
		/// run of the external program ends before the y input files are written.
		/// </summary>
		private enum Direction {
			x,
			y
		}

		/// <returns>String for true/false as entered by the boolean type bt</returns>
		protected string bool2str(bool b, BoolType bt) {
			// Any value other than YesNo, ActivatedDeactivated and OnOff, TrueFalse included,
			// falls through to the true/false texts.
			if(bt == BoolType.YesNo) {
				if(b)	return Properties.Text_Common.text_yes_big;
				else	return Properties.Text_Common.text_no_big;
			} else if(bt == BoolType.ActivatedDeactivated) {
				if(b)	return Properties.Text_Common.text_activated;
				else	return Properties.Text_Common.text_deactivated;
			} else if(bt == BoolType.OnOff) {
				if(b)	return Properties.Text_Common.text_on;
				else	return Properties.Text_Common.text_off;
			} else {
				if(b)	return Properties.Text_Common.text_true;
				else	return Properties.Text_Common.text_false;
			}
		}

		/// <summary>
		/// Norm-wide calculation settings; the partial factors are plain doubles whose defaults
		/// come from the parameterless constructor and which the copy constructor carries over.
		/// </summary>
		public class DIN4149_comp_globals : NormGlobals {
			/// <summary>
			/// Chooses the alpha formula in CalcEvidence: when true the shear length is
			/// min(1.125·l, 1.333·BezWei), otherwise BezWei alone.
			/// </summary>
			protected bool _alpha_S_attenuated;
			/// <summary>trigger for increase of the loads by 25% if torsion requirements violated</summary>
			protected bool _useTorsionFactor;
			/// <summary>
			/// Only used for debug purposes.
			/// </summary>
			protected bool _ignoreExcentricities;
			/// <summary>
			/// The EQ value of this factor divides the masonry compressive and shear strengths in
			/// CalcEvidence and in the mid-height checks.
			/// </summary>
			protected double _gamma_M_EQ;
			protected double _gamma_M_Wind;
			protected double _gamma_C_EQ;
			protected double _gamma_C_Wind;
			protected double _gamma_S_EQ;
			protected double _gamma_S_Wind;

			public DIN4149_comp_globals()
				: base() {
					// _useTorsionFactor is not assigned here, so it starts as false, the default
					// for a bool field; the 25 % increase in CalcFloorForces stays off until the
					// setting changes.
					_alpha_S_attenuated = true;
					_ignoreExcentricities = false;
					_gamma_C_EQ = 1.5;
					_gamma_C_Wind = 1.5;
					_gamma_S_EQ = 1.15;
					_gamma_S_Wind = 1.15;
					_gamma_M_EQ = 1.2;
					_gamma_M_Wind = 1.5;
			}
			/// <summary>
			/// Copy constructor: base(orig) copies the base settings, and the body copies every
			/// field declared in this class.
			/// </summary>
			public DIN4149_comp_globals(DIN4149_comp_globals orig)
				: base(orig) {
					_alpha_S_attenuated = orig._alpha_S_attenuated;
					// The torsion factor is taken from orig like the other settings.
					_useTorsionFactor = orig._useTorsionFactor;
					_ignoreExcentricities = orig._ignoreExcentricities;
					_gamma_C_EQ = orig._gamma_C_EQ;
					_gamma_C_Wind = orig._gamma_C_Wind;
					_gamma_M_EQ = orig._gamma_M_EQ;
					_gamma_M_Wind = orig._gamma_M_Wind;
					_gamma_S_EQ = orig._gamma_S_EQ;
					_gamma_S_Wind = orig._gamma_S_Wind;
			}

			public bool alpha_S_attenuated {
				get { return _alpha_S_attenuated; }
				set { _alpha_S_attenuated = value; }
			}
			/// <summary>
			/// Read in CalcFloorForces together with Building.TorsionCondFulfilled.
			/// </summary>
			public bool UseTorsionFactor {
				get { return _useTorsionFactor; }
				set { _useTorsionFactor = value; }
			}
			/// <summary>
			/// Has an effect only while Global.IsDebug is true; CalcGlobalDisplVectors then sets
			/// every eccentricity moment to zero.
			/// </summary>
			public bool IgnoreExcentricities {
				get { return _ignoreExcentricities; }
				set { _ignoreExcentricities = value; }
			}
			public double Gamma_M_EQ {
				get { return _gamma_M_EQ; }
				set { _gamma_M_EQ = value; }
			}
			public double Gamma_M_Wind {
				get { return _gamma_M_Wind; }
				set { _gamma_M_Wind = value; }
			}
			public double Gamma_C_EQ {
				get { return _gamma_C_EQ; }
				set { _gamma_C_EQ = value; }
			}
			public double Gamma_C_Wind {
				get { return _gamma_C_Wind; }
				set { _gamma_C_Wind = value; }
			}
			public double Gamma_S_EQ {
				get { return _gamma_S_EQ; }
				set { _gamma_S_EQ = value; }
			}
			public double Gamma_S_Wind {
				get { return _gamma_S_Wind; }
				set { _gamma_S_Wind = value; }
			}
		}

		/// <summary>
		/// Rebuilds all upper floors as copies of the ground floor while keeping the top slab
		/// material and each floor's wind forces. With one floor or none nothing happens. Only the
		/// four wind force values are restored per floor; all other floor data, points of
		/// application included, comes from the copy of floor 0.
		/// </summary>
		public void SFP_CopyFirstFloor(BuildingDINcomp_base building) {
			if (building.floors.Count > 1) {
				// Read before RemoveRange, because the current top floor is among those removed
				// below.
				Slab origSlab = building.floors[building.floors.Count - 1].slab;
				int matType = origSlab.MaterialType;
				MaterialSlab mat = origSlab.Material;
				List<double> fx = new List<double>();
				List<double> fy = new List<double>();
				List<double> fxn = new List<double>();
				List<double> fyn = new List<double>();
				foreach (Floor f in building.floors) {
					fx.Add(f.WindForceX);
					fy.Add(f.WindForceY);
					fxn.Add(f.WindForceXNeg);
					fyn.Add(f.WindForceYNeg);
				}
				// Example: 4 floors give newFloorCount 3; floors 1 to 3 are removed and three
				// copies of floor 0 are added, so the count is 4 again and the saved lists still
				// line up by index.
				int newFloorCount = building.floors.Count - 1;
				building.floors.RemoveRange(1, building.floors.Count - 1);
				for (int i = 0; i < newFloorCount; i++) {
					// floors[0] is never removed, so every copy comes from the same ground floor.
					building.floors.Add(new Floor(building.floors[0]));
				}
				// The saved roof slab material goes onto the new top floor, which would otherwise
				// carry the slab material of floor 0.
				Slab thisSlab = building.floors[building.floors.Count - 1].slab;
				thisSlab.MaterialType = matType;
				thisSlab.Material = mat;
				for (int i = 0; i < building.floors.Count; i++) {
					building.floors[i].WindForceX = fx[i];
					building.floors[i].WindForceY = fy[i];
					building.floors[i].WindForceXNeg = fxn[i];
					building.floors[i].WindForceYNeg = fyn[i];
				}
			}
		}
		/// <summary>
		/// Computes each supporting wall's centroid, moment of inertia and directional bending
		/// stiffness, sums them into the floor's StiffnessX and StiffnessY, and derives the
		/// stiffness midpoint. Non-supporting walls are skipped and keep their old values.
		/// CalcFlexibilityMatrix, CalcExtraExcentricities and FillStiffnessMatrices read these
		/// results afterwards.
		/// </summary>
		public void CalcMidpoints(BuildingDINcomp_base building, Floor f, double totalHeight) {
			double sumX = 0, sumY = 0;
			DINCompSpecifics_Floor dcsF = (DINCompSpecifics_Floor)f.CalcVals;
			// Reset before summing, because the loop adds into these fields.
			dcsF.StiffnessX = 0; 
			dcsF.StiffnessY = 0;
			foreach (Wall x in f.walls) {
				DINCompSpecifics_Wall dcsW = (DINCompSpecifics_Wall)x.CalcVals;
				if (x.IsSupporting) {
					// Multiplying the stored MPa by 1000 gives kN/m², so with lengths in metres
					// the stiffnesses come out in kN·m².
					double E = Convert.ToDouble(x.Material[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]) * 1000; //value saved in MPa
					// Cross-section area in m²: length in cm / 100 times width in mm / 1000; a 500
					// cm by 240 mm wall gives 1.2 m².
					double A = x.Length / 100 * (x.Width/1000.0); //values saved in cm, mm
					// NormalAngle minus π/2 is the direction of the wall itself; a wall running
					// along x has slopeAngle 0.
					double slopeAngle = x.NormalAngle - Math.PI / 2;
					// Calc center of wall via start/end
					dcsW.CentroidX = (x.X1s + ((x.X2s - x.X1s)/2)) / 100; //value saved in cm
					dcsW.CentroidY = (x.Y1s + ((x.Y2s - x.Y1s)/2)) / 100; //value saved in cm
					// Strong-axis inertia l³·t/12 in m⁴; the 500 cm by 240 mm wall gives 125 ×
					// 0.24 / 12 = 2.5 m⁴.
					dcsW.MomentOfInertia = Math.Pow(x.Length / 100, 3) * (x.Width/1000.0) / 12;
					if (building.ReducedShear) {
						// Shear-deformation reduction; E cancels, leaving I / (1 + 9.1·I / (H²·A))
						// with H = totalHeight. Example: I = 2.5, A = 1.2, H = 10 give 1 +
						// 22.75/120 ≈ 1.19 and a reduced inertia of about 2.10.
						dcsW.ReducedMomentOfInertia = dcsW.MomentOfInertia / (1 + (3.64 * E * dcsW.MomentOfInertia) / (Math.Pow(totalHeight, 2) * 0.4 * E * A));
					} else {
						dcsW.ReducedMomentOfInertia = dcsW.MomentOfInertia;
					}
					// The reduced inertia is split by direction: a wall along x (slopeAngle 0)
					// puts all of it in I_y and none in I_x, a wall along y the reverse.
					dcsW.I_x = dcsW.ReducedMomentOfInertia * Math.Pow(Math.Sin(slopeAngle), 2);
					dcsW.I_y = dcsW.ReducedMomentOfInertia * Math.Pow(Math.Cos(slopeAngle), 2);
					dcsW.BendingStiffnessX = dcsW.I_x * E;
					dcsW.BendingStiffnessY = dcsW.I_y * E;
					dcsW.BendingStiffness_ = dcsW.ReducedMomentOfInertia * E;
					// The directions cross: a wall along x has its stiffness in BendingStiffnessY,
					// and that stiffness resists forces in x, so it adds to StiffnessX.
					dcsF.StiffnessX += dcsW.BendingStiffnessY;
					dcsF.StiffnessY += dcsW.BendingStiffnessX;
					// Each centroid coordinate is weighted by the stiffness of the walls that
					// resist loads across it: x positions by BendingStiffnessX (walls along y), y
					// positions by BendingStiffnessY (walls along x).
					sumX += dcsW.BendingStiffnessX * dcsW.CentroidX;
					sumY += dcsW.BendingStiffnessY * dcsW.CentroidY;      
				}
			}

			// Geometric centroid of the floor, converted from cm to m like the wall centroids.
			PointF fin = f.Centroid();
			dcsF.CentroidX = fin.X / 100;
			dcsF.CentroidY = fin.Y / 100;
			// Midpoint = weighted position sum / total stiffness of the matching wall group. With
			// no supporting wall along y, StiffnessY is 0 and the double division gives NaN;
			// CalcGroundAccel checks the rounded ground-floor stiffnesses for zero.
			dcsF.StiffnessMidpointX = sumX / dcsF.StiffnessY;
			dcsF.StiffnessMidpointY = sumY / dcsF.StiffnessX;
		}
		/// <summary>
		/// Closed-form inverse of a 3×3 matrix from its cofactors; the shared denominator is the
		/// negative determinant and each numerator carries the matching sign, so every entry equals
		/// cofactor / det. A singular matrix makes the denominator zero, which for doubles gives
		/// infinities or NaN rather than an exception.
		/// </summary>
		private double[,] Inverse3x3(double[,] a) {
			return new double[,] {
				{
					-(a[1, 1] * a[2, 2] - a[1, 2] * a[2, 1]) / (-a[2, 0] * a[0, 1] * a[1, 2] + a[2, 0] * a[0, 2] * a[1, 1] + a[1, 0] * a[0, 1] * a[2, 2] - a[1, 0] * a[0, 2] * a[2, 1] - a[0, 0] * a[1, 1] * a[2, 2] + a[0, 0] * a[1, 2] * a[2, 1]),
					(a[0, 1] * a[2, 2] - a[0, 2] * a[2, 1]) / (-a[2, 0] * a[0, 1] * a[1, 2] + a[2, 0] * a[0, 2] * a[1, 1] + a[1, 0] * a[0, 1] * a[2, 2] - a[1, 0] * a[0, 2] * a[2, 1] - a[0, 0] * a[1, 1] * a[2, 2] + a[0, 0] * a[1, 2] * a[2, 1]),
					(-a[0, 1] * a[1, 2] + a[0, 2] * a[1, 1]) / (-a[2, 0] * a[0, 1] * a[1, 2] + a[2, 0] * a[0, 2] * a[1, 1] + a[1, 0] * a[0, 1] * a[2, 2] - a[1, 0] * a[0, 2] * a[2, 1] - a[0, 0] * a[1, 1] * a[2, 2] + a[0, 0] * a[1, 2] * a[2, 1])
				}, {
					-(-a[1, 0] * a[2, 2] + a[2, 0] * a[1, 2]) / (-a[2, 0] * a[0, 1] * a[1, 2] + a[2, 0] * a[0, 2] * a[1, 1] + a[1, 0] * a[0, 1] * a[2, 2] - a[1, 0] * a[0, 2] * a[2, 1] - a[0, 0] * a[1, 1] * a[2, 2] + a[0, 0] * a[1, 2] * a[2, 1]),
					(a[2, 0] * a[0, 2] - a[0, 0] * a[2, 2]) / (-a[2, 0] * a[0, 1] * a[1, 2] + a[2, 0] * a[0, 2] * a[1, 1] + a[1, 0] * a[0, 1] * a[2, 2] - a[1, 0] * a[0, 2] * a[2, 1] - a[0, 0] * a[1, 1] * a[2, 2] + a[0, 0] * a[1, 2] * a[2, 1]),
					-(-a[0, 0] * a[1, 2] + a[1, 0] * a[0, 2]) / (-a[2, 0] * a[0, 1] * a[1, 2] + a[2, 0] * a[0, 2] * a[1, 1] + a[1, 0] * a[0, 1] * a[2, 2] - a[1, 0] * a[0, 2] * a[2, 1] - a[0, 0] * a[1, 1] * a[2, 2] + a[0, 0] * a[1, 2] * a[2, 1])
				}, {
					(a[2, 0] * a[1, 1] - a[1, 0] * a[2, 1]) / (-a[2, 0] * a[0, 1] * a[1, 2] + a[2, 0] * a[0, 2] * a[1, 1] + a[1, 0] * a[0, 1] * a[2, 2] - a[1, 0] * a[0, 2] * a[2, 1] - a[0, 0] * a[1, 1] * a[2, 2] + a[0, 0] * a[1, 2] * a[2, 1]),
					-(-a[0, 0] * a[2, 1] + a[2, 0] * a[0, 1]) / (-a[2, 0] * a[0, 1] * a[1, 2] + a[2, 0] * a[0, 2] * a[1, 1] + a[1, 0] * a[0, 1] * a[2, 2] - a[1, 0] * a[0, 2] * a[2, 1] - a[0, 0] * a[1, 1] * a[2, 2] + a[0, 0] * a[1, 2] * a[2, 1]),
					-(a[0, 0] * a[1, 1] - a[1, 0] * a[0, 1]) / (-a[2, 0] * a[0, 1] * a[1, 2] + a[2, 0] * a[0, 2] * a[1, 1] + a[1, 0] * a[0, 1] * a[2, 2] - a[1, 0] * a[0, 2] * a[2, 1] - a[0, 0] * a[1, 1] * a[2, 2] + a[0, 0] * a[1, 2] * a[2, 1])
				}
			};
		}
		/// <summary>
		/// Builds the floor's 3×3 stiffness matrix for the in-plane degrees of freedom x, y and
		/// rotation about the floor centroid, and stores it together with its inverse. Needs the
		/// stiffness midpoint, floor centroid, wall centroids and BendingStiffness_ that
		/// CalcMidpoints set for the same floor.
		/// </summary>
		public void CalcFlexibilityMatrix(Floor f) {
			DINCompSpecifics_Floor fc = (DINCompSpecifics_Floor)f.CalcVals;
			// Reset because torsional stiffness is summed over the walls below.
			fc.TorsionalStiffness = 0;
			double[,] m = new double[3, 3];
			foreach (Wall w in f.walls) {
				DINCompSpecifics_Wall wc = (DINCompSpecifics_Wall)w.CalcVals;
				if (w.IsSupporting) {
					// Distances of the wall centroid from the stiffness midpoint serve as lever
					// arms: torsional stiffness sums BendingStiffnessX·dx² +
					// BendingStiffnessY·dy².
					wc.StiffPointDistX = Math.Abs(fc.StiffnessMidpointX - wc.CentroidX);
					wc.StiffPointDistY = Math.Abs(fc.StiffnessMidpointY - wc.CentroidY);
					fc.TorsionalStiffness += wc.BendingStiffnessX * Math.Pow(wc.StiffPointDistX, 2) + wc.BendingStiffnessY * Math.Pow(wc.StiffPointDistY, 2);
					// Wall end points move from cm to m and become relative to the floor centroid,
					// the origin of the rotation degree of freedom.
					wc.X1s_FCentr = w.X1s / 100 - fc.CentroidX;
					wc.Y1s_FCentr = w.Y1s / 100 - fc.CentroidY;
					wc.X2s_FCentr = w.X2s / 100 - fc.CentroidX;
					wc.Y2s_FCentr = w.Y2s / 100 - fc.CentroidY;
					wc.CentroidX_FCentr = wc.CentroidX - fc.CentroidX;
					wc.CentroidY_FCentr = wc.CentroidY - fc.CentroidY;
					// Projecting the wall start point onto the wall normal gives the signed
					// distance of the wall line from the floor centroid; the sign flip that
					// follows fixes the convention used by the rotation entries here and in
					// CalcWallShearForces.
					wc.ZeroDistance_FCentr = wc.X1s_FCentr * Math.Cos(w.NormalAngle) + wc.Y1s_FCentr * Math.Sin(w.NormalAngle);
					wc.ZeroDistance_FCentr = wc.ZeroDistance_FCentr * (-1);

					// Unit vector along the wall; for a wall along x (normal angle π/2) it is (1,
					// 0), so that wall adds only to m[0,0], m[0,2] and m[2,2].
					double normalXProj = Math.Cos(w.NormalAngle - (Math.PI / 2));
					double normalYProj = Math.Sin(w.NormalAngle - (Math.PI / 2));
					double xx = Math.Pow(normalXProj, 2);
					double yy = Math.Pow(normalYProj, 2);
					double xy = normalXProj * normalYProj;
					double xr = normalXProj * wc.ZeroDistance_FCentr;
					double yr = normalYProj * wc.ZeroDistance_FCentr;
					double rr = Math.Pow(wc.ZeroDistance_FCentr, 2);
					// Each wall adds its stiffness times the outer product of (direction x,
					// direction y, distance) with itself; only the upper triangle is summed here.
					m[0, 0] += xx * wc.BendingStiffness_;
					m[0, 1] += xy * wc.BendingStiffness_;
					m[0, 2] += xr * wc.BendingStiffness_;
					m[1, 1] += yy * wc.BendingStiffness_;
					m[1, 2] += yr * wc.BendingStiffness_;
					m[2, 2] += rr * wc.BendingStiffness_;
				}
			}
			// Mirroring makes the matrix symmetric before it is inverted.
			m[1, 0] = m[0, 1];
			m[2, 0] = m[0, 2];
			m[2, 1] = m[1, 2];
			// The stiffness matrix is kept next to its inverse; CalcGlobalDisplVectors multiplies
			// load vectors by FlexibilityMatrix to get displacements.
			fc._stiffnessMatrix = m;
			fc.FlexibilityMatrix = Inverse3x3(m);
		}
		/// <summary>
		/// Sets the additional eccentricities in x and y and clears building.TorsionCondFulfilled
		/// when the torsional stiffness is too small. Reads RealExcentricityX/Y together with
		/// values from CalcMidpoints and CalcFlexibilityMatrix, so all of them must already be
		/// present for this floor.
		/// </summary>
		public void CalcExtraExcentricities(BuildingDINcomp_base building, Floor f, double lengthX, double lengthY) {
			DINCompSpecifics_Floor fc = (DINCompSpecifics_Floor)f.CalcVals;

			// Squared polar radius of a lengthX by lengthY rectangle; 12 m by 8 m gives (144 + 64)
			// / 12 = 17.33.
			double JS = (Math.Pow(lengthX, 2) + Math.Pow(lengthY, 2)) / (12);

			//eX
			if (fc.RealExcentricityX != 0) { //i.e. X != S
				// First bound: 0.1·(lengthX + lengthY)·√(10·e / lengthX), capped at 0.1·(lengthX +
				// lengthY). Example: 12 m, 8 m and e = 0.6 give 2·√0.5 ≈ 1.41, below the cap of 2.
				fc.ExtraExcentricityX = Math.Min(0.1 * (lengthX + lengthY) * Math.Sqrt(10 * fc.RealExcentricityX / lengthX), 0.1*(lengthX + lengthY));
				// Second bound from the torsion radius r² = TorsionalStiffness / StiffnessY.
				// Continuing with r² = 30: (1/1.2)·(17.33 − 0.36 − 30 + √(12.31² + 4·0.36·30)) ≈
				// 0.833·0.925 ≈ 0.77, which becomes the extra eccentricity.
				fc.ExtraExcentricityX = Math.Min(fc.ExtraExcentricityX, (1 / (2 * fc.RealExcentricityX)) * (JS - Math.Pow(fc.RealExcentricityX, 2) - fc.TorsionalStiffness / fc.StiffnessY + Math.Sqrt(Math.Pow(JS + Math.Pow(fc.RealExcentricityX, 2) - fc.TorsionalStiffness/fc.StiffnessY, 2) + 4 * Math.Pow(fc.RealExcentricityX, 2) * (fc.TorsionalStiffness/fc.StiffnessY))));
			} else {
				// No real eccentricity in x means no extra eccentricity; this branch also keeps
				// the divisions by RealExcentricityX above from running with zero.
				fc.ExtraExcentricityX = 0;
			}
			//eY
			if (fc.RealExcentricityY != 0) { //i.e. Y != S
				fc.ExtraExcentricityY = Math.Min(0.1 * (lengthX + lengthY) * Math.Sqrt(10 * fc.RealExcentricityY / lengthY), 0.1*(lengthX + lengthY));
				fc.ExtraExcentricityY = Math.Min(fc.ExtraExcentricityY, (1 / (2 * fc.RealExcentricityY)) * (JS - Math.Pow(fc.RealExcentricityY, 2) - fc.TorsionalStiffness / fc.StiffnessX + Math.Sqrt(Math.Pow(JS + Math.Pow(fc.RealExcentricityY, 2) - fc.TorsionalStiffness/fc.StiffnessX, 2) + 4 * Math.Pow(fc.RealExcentricityY, 2) * (fc.TorsionalStiffness/fc.StiffnessX))));
			} else {
				fc.ExtraExcentricityY = 0;
			}

			// Torsion condition: r² must exceed JS + e² in both directions. The flag is only
			// cleared here, never set, so one failing floor marks the whole building. In the
			// example 30 > 17.33 + 0.36, so x passes.
			if (fc.TorsionalStiffness / fc.StiffnessY <= JS + Math.Pow(fc.RealExcentricityX, 2) || fc.TorsionalStiffness / fc.StiffnessX <= JS + Math.Pow(fc.RealExcentricityY, 2)) {
				building.TorsionCondFulfilled = false;
			}
		}
		/// <summary>
		/// Lumps into one equivalent mass per floor half the walls and supports of this storey,
		/// half those of the storey above, and the slab with a use-type-dependent share of its live
		/// load. Also leaves the summed wall and support weight in WallWeightSum.
		/// </summary>
		public void CalcEquFloorMass(BuildingDINcomp_base building, Floor f)
		{
			DINCompSpecifics_Floor dcsF = (DINCompSpecifics_Floor)f.CalcVals;
			// IndexOf finds the floor by reference; the storey above is floorIndex + 1.
			int floorIndex = building.floors.IndexOf(f);
			// Factor on the slab live load, taken from the use-type table below: value2 for floors
			// with a floor above, value1 for the top floor.
			double equConstant = 0;
            dcsF.WallWeightSum = 0;
			double supportMass = 0;
			// Wall weight over half the storey height: length (cm → m) × width (mm → m) × half
			// height (cm → m) × the Rohdichte property.
			foreach (Wall w in f.walls) {
				dcsF.WallWeightSum += w.Length / 100 * (w.Width / 1000.0) * (0.5 * f.Height / 100) * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
			}
            foreach (Wall w in f.walls)
            {
                // Ausbaulast in kN/m² over half the storey height gives kN per metre of wall; the
                // factor 1000 / 9.81 turns that weight into a mass in the same unit as the wall
                // weight sum, which EquivalentMass divides by 1000.
                double ausb = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]); //[kN/m^2]
                double volPerM = (0.5 * f.Height / 100) * ausb; //[kN/m]
                double volPerMPerTon = volPerM * (1000 / 9.81); //[t/m]
                double volTotal = volPerMPerTon * (w.Length/100); //[t]
                dcsF.WallWeightSum += volTotal;
            }
			// Support area is stored in mm², so dividing by 1 000 000 gives m².
			foreach (Support s in f.supports) {
				supportMass += s.Area / 1000000.0 * (0.5 * f.Height / 100) * Convert.ToDouble(s.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
			}
			// Only floors with a floor above take half of that floor's walls, finishing loads and
			// supports; the top floor has nothing above it.
			if (floorIndex < building.floors.Count - 1) {
				foreach (Wall w in building.floors[floorIndex + 1].walls) {
					dcsF.WallWeightSum += w.Length / 100 * (w.Width / 1000.0) * (0.5 * building.floors[floorIndex + 1].Height / 100) * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
				}
                foreach (Wall w in building.floors[floorIndex + 1].walls)
                {
                    double ausb = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]); //[kN/m^2]
                    double volPerM = (0.5 * building.floors[floorIndex + 1].Height / 100) * ausb; //[kN/m]
                    double volPerMPerTon = volPerM * (1000 / 9.81); //[t/m]
                    double volTotal = volPerMPerTon * (w.Length / 100); //[t]
                    dcsF.WallWeightSum += volTotal;
                }
				foreach (Support s in building.floors[floorIndex + 1].supports) {
					supportMass += s.Area / 1000000.0 * (0.5 * building.floors[floorIndex + 1].Height / 100) * Convert.ToDouble(s.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
				}
				// UseType is one-based, hence the - 1; a UseType of 0 would index -1 and throw.
				equConstant = DIN4149_base.dinParams.useTypeParams[building.UseType - 1].value2;
			} else {
				equConstant = DIN4149_base.dinParams.useTypeParams[building.UseType - 1].value1;
			}

			// Slab area in cm², turned into m² by the / 10000 below: outline minus every opening.
			double totalSlabArea = f.slab.edgePolygon.Area();
			foreach (Polygon p in f.slab.openings) {
				totalSlabArea -= p.Area();
			}
			// Slab term = (SelfWeight + CombinationCoefficient·equConstant·LiveLoad)·area / 9.81.
			// Example: 5.0 + 0.3·0.5·2.0 = 5.3 per m² on 100 m² gives 530 / 9.81 ≈ 54.0, added to
			// the wall and support sums divided by 1000.
			dcsF.EquivalentMass = ((dcsF.WallWeightSum / 1000) + (supportMass / 1000) + ((f.slab.SelfWeight + (f.slab.CombinationCoefficient * equConstant * f.slab.LiveLoad)) * (totalSlabArea / 10000) / 9.81));
			// The support mass joins WallWeightSum only after EquivalentMass is set, so it counts
			// once in the equivalent mass and still appears in the stored weight sum.
			dcsF.WallWeightSum += supportMass;
		}

		/// <summary>
		/// For this floor and each direction, fills a 4×4 bending element matrix of a column with
		/// height h and stiffness EI = StiffnessX or StiffnessY, its degrees of freedom being
		/// bottom displacement, bottom rotation, top displacement and top rotation. The result goes
		/// to stiffnessMatrices[floorIndex, direction], which must be at least floors × 2 in size;
		/// CalcGroundAccel assembles them.
		/// </summary>
		public void FillStiffnessMatrices(BuildingDINcomp_base building, Floor f, double[,][,] stiffnessMatrices)
		{
			DINCompSpecifics_Floor dcsF = (DINCompSpecifics_Floor)f.CalcVals;
			int floorIndex = building.floors.IndexOf(f);
			// Storey height in m, from cm, with its square and cube for the 12EI/h³, 6EI/h², 4EI/h
			// and 2EI/h terms.
			double

			height      = f.Height / 100,
			heightXheight = Math.Pow(height, 2),
			heightXheightXheight = Math.Pow(height, 3);

			// i = 0 uses StiffnessX for the x direction, i = 1 StiffnessY for y.
			for (int i = 0; i <= 1; i++) { //directions
				double stiffPoint = 0;
				if (i == 0) {
					stiffPoint = dcsF.StiffnessX;
				}
				else if (1 == i) {
					stiffPoint = dcsF.StiffnessY;
				}
				else {
					stiffPoint = 0;
				}
				// Example: EI = 1000 and h = 3 give 12EI/h³ = 444.4, 6EI/h² = 666.7, 4EI/h =
				// 1333.3 and 2EI/h = 666.7; each sign follows the row and column of its degree of
				// freedom.
				stiffnessMatrices[floorIndex, i] = new double[, ] {
					{
                        12 * stiffPoint / heightXheightXheight,
                        -6 * stiffPoint / heightXheight,
                        -12 * stiffPoint / heightXheightXheight,
                        -6 * stiffPoint / heightXheight
					},
					{
						-6 * stiffPoint / heightXheight,
						4 * stiffPoint / height,
						6 * stiffPoint / heightXheight,
						2 * stiffPoint / height
					},
					{
                        -12 * stiffPoint / heightXheightXheight,
						6 * stiffPoint / heightXheight,
                        12 * stiffPoint / heightXheightXheight,
						6 * stiffPoint / heightXheight
					},
					{
						-6 * stiffPoint / heightXheight,
						2 * stiffPoint / height,
						6 * stiffPoint / heightXheight,
						4 * stiffPoint / height
					}
				};
			}
		}

		/// <summary>
		/// Working folder of the external program; every file below lives in it, and
		/// CalcGroundAccel starts JACOBI.exe with this folder as working directory. The paths are
		/// built once per instance from Basics.UserPath.
		/// </summary>
		protected readonly string compEvidPath = Basics.UserPath + @"\din_na";
		protected readonly string JacobiProgram = Basics.UserPath + @"\din_na\JACOBI.exe";
		protected readonly string JacobiTmpFile = Basics.UserPath + @"\din_na\tmp";
		/// <summary>
		/// WriteJacobiFiles writes tmp, kmatr and mdiag; ReadJacobiFiles reads peri; the aus and
		/// Eigenform paths sit in the same folder.
		/// </summary>
		protected readonly string K_MatrixFile = Basics.UserPath + @"\din_na\kmatr";
		protected readonly string massesFile = Basics.UserPath + @"\din_na\mdiag";
		protected readonly string JacobiOutFile = Basics.UserPath + @"\din_na\aus";
		protected readonly string EigenformFile = Basics.UserPath + @"\din_na\Eigenform"; 
		protected readonly string periFile = Basics.UserPath + @"\din_na\peri";

		/// <summary>
		/// Generates the input files for JACOBI.exe by writing tmpfile for the
		/// degrees of freedom, kmatrfile for the stiffness matrix and mdiag
		/// for the masses.
		/// </summary>
		private void WriteJacobiFiles(Building building, double[,] KMat) {
			// Writes the three input files for one direction. Each file is overwritten, so the x
			// files are replaced when the y files are written.
			CultureInfo oldCult = Thread.CurrentThread.CurrentCulture;
			// Set culture temporarily to ensure that the decimal dot is used.
			// (JACOBI might use the comma otherwise.)
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			
			// The culture returns in finally, even when writing fails and the exception is passed
			// on.
			try {
				// First file: the number of degrees of freedom, two per floor (displacement and
				// rotation).
				using (StreamWriter writer = new StreamWriter(JacobiTmpFile, false)) {
					writer.WriteLine(2*building.floors.Count); 
				}
				using (StreamWriter writer = new StreamWriter(K_MatrixFile, false)) {
					for (int i = 0; i < 2 * building.floors.Count; i++) {
						for (int j = 0; j < 2 * building.floors.Count; j++) {
							// Each entry uses f3 under the invariant culture, so 1234.56789 is
							// written as 1234.568 and values under 0.0005 in magnitude as 0.000 or
							// -0.000; entries are tab separated, rows end with a line break.
							writer.Write("{0:f3}\t", KMat[i, j]);
						}
						writer.WriteLine();
					}
				}
				// Mass diagonal in the order of the matrix: first the n floor masses for the
				// displacement degrees of freedom, then n entries for the rotations, 2n values in
				// all.
				using (StreamWriter writer = new StreamWriter(massesFile, false)) {
					foreach (Floor f in building.floors) {
						writer.WriteLine(((DINCompSpecifics_Floor)f.CalcVals).EquivalentMass);
					}
					// Each rotation gets 1E-20 as its mass entry instead of zero.
					foreach (Floor f in building.floors) { //no rotational dof with single mass point in middle
                        writer.WriteLine(1E-20);
					}
				}
			} catch (Exception ex) {
				throw ex;
			} finally {
				Thread.CurrentThread.CurrentCulture = oldCult;
			}
		}

		/// <summary>
		/// Reads one period per floor from the period file in file order; fewer lines than floors
		/// raise EndOfStreamException naming the file. Periods are parsed with the invariant
		/// culture, so they must use a dot.
		/// </summary>
		private void ReadJacobiFiles(Building building, List<double> periods) {
            string z = null;
            using (var peri = new System.IO.StreamReader(periFile)) {
                // The loop only counts n lines; lines are still read from the top of the file
                // downwards.
                for (int i = building.floors.Count - 1; i >= 0; --i) {
		            if ((z = peri.ReadLine()) == null) {
	                    throw new System.IO.EndOfStreamException(Properties.Text_Common.ErrorMsg_Fehler_Einlesen_Datei + periFile);
                    }
                periods.Add(Convert.ToDouble(z, System.Globalization.NumberFormatInfo.InvariantInfo));
                }
	            // Reverse flips the whole list, so the last period read comes first.
	            // CalcGroundAccel only takes the maximum, which the order does not change.
	            periods.Reverse();
            }
		}

		/// <summary>
		/// Assembles global stiffness matrices for x and y from the per-floor elements, runs the
		/// external program once per direction, takes the largest period and turns it into a base
		/// force gfX or gfY. Returns false when a direction has no ground-floor stiffness, the
		/// program fails, the period lies outside a custom spectrum, or the user declines a period
		/// above 4·Tc; gfX and gfY are written only for directions that finished.
		/// </summary>
		public bool CalcGroundAccel(BuildingDINcomp_base building, double[,][,] stiffnessMatrices, 
			ref double gfX, ref double gfY, LogForm calcOutput, bool silent) {
			int n = building.floors.Count;
			// Global degrees of freedom: index j (0 … n−1) is the displacement at the top of floor
			// j, index n + j its rotation.
			double[,] K_x = new double[2 * n, 2 * n];
			double[,] K_y = new double[2 * n, 2 * n];
			// The bottom node of the ground-floor element is fixed, so only its top-node part
			// (local rows and columns 2 and 3) enters, at indices 0 and n.
			for (int i = 0; i < 2; i++) {
				for (int o = 0; o < 2; o++) {
					K_x[i * n, o * n] = stiffnessMatrices[0, 0][i + 2, o + 2];
					K_y[i * n, o * n] = stiffnessMatrices[0, 1][i + 2, o + 2];
				}
			}
			for (int i = 1; i < building.floors.Count; i++) {
				for (int o = 0; o < 4; o++) {
					for (int p = 0; p < 4; p++) {
						// o % 2 picks displacement or rotation, o / 2 the bottom or top node. For
						// floor i the local order (0, 1, 2, 3) lands at (i−1, n+i−1, i, n+i); with
						// n = 3 and i = 1 that is (0, 3, 1, 4), and the shared node's entries add
						// onto those of the element below.
						K_x[o % 2 * n + (i - 1) + o / 2, p % 2 * n + (i - 1) + p / 2] += stiffnessMatrices[i, 0][o, p];
						K_y[o % 2 * n + (i - 1) + o / 2, p % 2 * n + (i - 1) + p / 2] += stiffnessMatrices[i, 1][o, p];
					}
				}
			}

			List<double> periodsX = new List<double>(building.floors.Count);
			List<double> periodsY = new List<double>(building.floors.Count);
			// Total of the equivalent masses, so the base force is a spectral value times the
			// whole mass.
			double totalMass = 0;
            foreach (Floor f in building.floors) {
                totalMass += ((DINCompSpecifics_Floor)f.CalcVals).EquivalentMass;
            }
			// For each direction: check stiffness, write files, run the program, then read and
			// evaluate; all directions share the files, so each run must finish before the next
			// direction writes.
			foreach (Direction dir in Enum.GetValues(typeof(Direction))) {
				switch (dir) {
				case Direction.x:
					// A ground-floor stiffness that rounds to 0 at three decimals stops the
					// calculation; silent mode shows no message and disposes the output window if
					// it is hidden.
					if (Math.Round(((DINCompSpecifics_Floor)building.floors[0].CalcVals).StiffnessX, 3) == 0) { //zombie check
						if (!silent) {
							XtraMessageBox.Show(Properties.Text_DIN_comp_basics.JacobiErrorMsg_Keine_Steifigkeit_X, Properties.Text_DIN_comp_basics.JacobiErrorMsgHeader_Keine_Steifigkeit_X, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						} else {
							if (!calcOutput.Visible) {
								calcOutput.Dispose();
							}
						}
						return false;
					}
					WriteJacobiFiles(building, K_x);
					break;
				case Direction.y:
					if (Math.Round(((DINCompSpecifics_Floor)building.floors[0].CalcVals).StiffnessY, 3) == 0) { //zombie check
						if (!silent) {
							XtraMessageBox.Show(Properties.Text_DIN_comp_basics.JacobiErrorMsg_Keine_Steifigkeit_Y, Properties.Text_DIN_comp_basics.JacobiErrorMsgHeader_Keine_Steifigkeit_Y, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						} else {
							if (!calcOutput.Visible) {
								calcOutput.Dispose();
							}
						}
						return false;
					}
					WriteJacobiFiles(building, K_y);
					break;
				}

				// callFortran runs on a thread-pool thread through BeginInvoke while this thread
				// polls every 100 ms and pumps messages with DoEvents, so the window keeps
				// responding.
				doExternalProg jCall = new doExternalProg(this.callFortran);
				bool completed;
				IAsyncResult result = jCall.BeginInvoke(JacobiProgram, compEvidPath, calcOutput, out completed, null, null);
				while (!result.IsCompleted) {
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
				// EndInvoke returns completed from callFortran; it is false when the program could
				// not run or ended with a non-zero exit code.
				jCall.EndInvoke(out completed, result);
				// On failure the output window is enabled again and the message depends on whether
				// that window is shown; in silent mode a hidden window is disposed instead.
				if (!completed) {
					calcOutput.Enable();
					if (!silent) {
						if (calcOutput.Visible) {
							XtraMessageBox.Show(Properties.Text_DIN_comp_basics.JacobiErrorMsg_Berechnen_Schwingungswerte, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
						} else {
							XtraMessageBox.Show(Properties.Text_DIN4149_comp_common.EvidenceMsg_Nachweis_abgebrochen, Properties.Text_DIN4149_comp_common.EvidenceMsgHeader_Nachweis_abgebrochen, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					} else {
						if (!calcOutput.Visible) {
							calcOutput.Dispose();
						}
					}
					return false;
				}
				switch (dir) {
				case Direction.x:
					// The largest period over all modes governs the spectral value.
					ReadJacobiFiles(building, periodsX);
					//Get max T
					building.PeriodX = 0;
					foreach (double d in periodsX) {
						building.PeriodX = Math.Max(building.PeriodX, d);
					}
					// Custom spectrum: the value is interpolated at the period and scaled by
					// SignificanceFactor, and lambda stays 1. A period outside the spectrum shows
					// an error even in silent mode and returns false.
					if(CanCustomSpectrum && building.CustomSpectrum != null) { // Custom Spectrum
						double SdVal = 0;
						if (!ElasticSpectrum.InterpolateSdVal(building.CustomSpectrum, building.PeriodX, ref SdVal)) {
							XtraMessageBox.Show(Properties.Text_DIN_comp_basics.JacobiErrorMsg_Periode_nicht_in_Spektrum_X, Properties.Text_DIN_comp_basics.JacobiErrorMsgHeader_Periode_nicht_in_Spektrum_X, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
						building.GroundAccelerationX = SdVal * building.SignificanceFactor;
						building.lambdaX = 1;
					} else {	// normal Spectrum
						double Tc = 0;
						// Tc comes from the row matching both ground classes; if several match the
						// last one wins, and with no match Tc stays 0, so every positive period
						// counts as above 4·Tc and lambda stays 1.
						foreach (UGClass ug in dinParams.ugParameters) {
							if (ug.SubSoilClass == building.SubSoilClass && ug.BedrockClass == building.BedrockClass) {
								Tc = ug.Tc;
							}
						}
						//Check if T too large
						if (!silent && building.PeriodX > 4 * Tc) {
							// Asked only when not silent; any answer but Yes closes and disposes
							// the output window and returns false.
							if (XtraMessageBox.Show(Properties.Text_DIN_comp_basics.JacobiQuestion_T_greater_4_Tc_X, Properties.Text_DIN_comp_basics.JacobiQuestHeader_T_greater_4_Tc_X, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) {
								calcOutput.Close();
								calcOutput.Dispose();
								return false;
							}
						}
						//Spectrum
						building.GroundAccelerationX = ElasticSpectrum.GetSdVal(building.PeriodX,
							building.EQZone,
							building.SubSoilClass,
							building.BedrockClass,
							building.SignificanceCategory,
							building.SignificanceFactor,
							building.Factor_q_x,
							building.Spectrum_expandedPlateau);
						//lambda
						building.lambdaX = 1;
						// Reduction to 0.85 for more than two floors with T ≤ 2·Tc. Example: 3
						// floors, Tc = 0.2 and T = 0.35 ≤ 0.4 give 0.85.
						if (building.floors.Count > 2 && (building.PeriodX <= 2 * Tc)) {
							building.lambdaX = 0.85;
						}
					}
					// Base force = spectral value × total mass × lambda; Sd = 1.2, total mass 300
					// and lambda 0.85 give gfX = 306.
					gfX = building.GroundAccelerationX * totalMass * building.lambdaX;
					break;

				case Direction.y:
					// Same steps as for x, with the y period list and Factor_q_y.
					ReadJacobiFiles(building, periodsY);
					//Get max T
					building.PeriodY = 0;
					foreach (double d in periodsY) {
						building.PeriodY = Math.Max(building.PeriodY, d);
					}
					if(CanCustomSpectrum && building.CustomSpectrum != null) { // Custom Spectrum
						double SdVal = 0;
						if (!ElasticSpectrum.InterpolateSdVal(building.CustomSpectrum, building.PeriodY, ref SdVal)) {
							XtraMessageBox.Show(Properties.Text_DIN_comp_basics.JacobiErrorMsg_Periode_nicht_in_Spektrum_Y, Properties.Text_DIN_comp_basics.JacobiErrorMsgHeader_Periode_nicht_in_Spektrum_Y, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
						building.GroundAccelerationY = SdVal * building.SignificanceFactor;
						building.lambdaY = 1;
					} else {	// normal Spectrum
						double Tc = 0;
						foreach (UGClass ug in dinParams.ugParameters) {
							if (ug.SubSoilClass == building.SubSoilClass && ug.BedrockClass == building.BedrockClass) {
								Tc = ug.Tc;
							}
						}
						//Check if T too large
						if (!silent && building.PeriodY > 4 * Tc) {
							if (XtraMessageBox.Show(Properties.Text_DIN_comp_basics.JacobiQuestion_T_greater_4_Tc_Y, Properties.Text_DIN_comp_basics.JacobiQuestHeader_T_greater_4_Tc_Y, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) {
								calcOutput.Close();
								calcOutput.Dispose();
								return false;
							}
						}
						//Spectrum
						building.GroundAccelerationY = ElasticSpectrum.GetSdVal(
							building.PeriodY,
							building.EQZone,
							building.SubSoilClass,
							building.BedrockClass,
							building.SignificanceCategory,
							building.SignificanceFactor,
							building.Factor_q_y,
							building.Spectrum_expandedPlateau);
						building.lambdaY = 1;
						if (building.floors.Count > 2 && (building.PeriodY <= 2 * Tc)) {
							building.lambdaY = 0.85;
						}
					}
					gfY = building.GroundAccelerationY * totalMass * building.lambdaY;
					break;
				}
			}
			// Reached only when both directions finished.
			return true;
		}

		/// <summary>
		/// Spreads the base forces over the floors in proportion to mass times the height of each
		/// floor's top and stores ForceByHeightX/Y per floor. Needs EquivalentMass from
		/// CalcEquFloorMass.
		/// </summary>
		public virtual void CalcFloorForces(BuildingDINcomp_base building, double groundForceX, double groundForceY) {

			// With the torsion setting on and the torsion condition failed on any floor, both base
			// forces rise by 25 %.
			if (Globals.UseTorsionFactor && (!building.TorsionCondFulfilled)) {
				groundForceX *= 1.25;
				groundForceY *= 1.25;
			}

			double MChar = 0;
			double height = 0;
			// Heights add up from the ground, so height is the level of each floor's top in m.
			foreach (Floor f in building.floors) {
				height += f.Height / 100;
				MChar += ((DINCompSpecifics_Floor)f.CalcVals).EquivalentMass * height;
			}
			height = 0;
			foreach (Floor f in building.floors) {
				DINCompSpecifics_Floor dcsf = (DINCompSpecifics_Floor)f.CalcVals;
				height += f.Height / 100;
				// F_i = F·m_i·z_i / Σ m·z. Example: two floors of 300 cm, masses 100 and 80, F =
				// 360: z = 3 and 6, Σ = 780, F_1 ≈ 138.5, F_2 ≈ 221.5, together 360. With all
				// masses zero the sum is 0 and the shares are NaN.
				dcsf.ForceByHeightX = (groundForceX * dcsf.EquivalentMass * height) / MChar;
				dcsf.ForceByHeightY = (groundForceY * dcsf.EquivalentMass * height) / MChar;
			}
		}

		/// <summary>Multiplication of matrix and vector.</summary>
		/// <param name="mat">A member-by-member matrix.</param>
		/// <param name="vect">A column vector.</param>
		public double[] MultMatVect(double[,] mat, double[] vect) {
			// Plain product mat·vect. If the column count of mat differs from the vector length,
			// the input vector itself is returned unchanged instead of a product, without an
			// exception.
			if(mat.GetLength(1) != vect.Length)
				return vect;
			// One result entry per matrix row, starting at zero as the += below needs.
			double[] ret = new double[mat.GetLength(0)];
			for(int a = 0 ; a < mat.GetLength(0) ; a++) {
				for(int b = 0 ; b < mat.GetLength(1) ; b++) {
					ret[a] += mat[a, b] * vect[b];
				}
			}
			return ret;
		}
		/// <summary>
		/// Builds this floor's load vectors (force x, force y, torsional moment) for four
		/// earthquake and four wind cases and multiplies each by FlexibilityMatrix to get the
		/// displacements CalcWallShearForces needs. Forces are storey shears, summed over this
		/// floor and all floors above. Needs ForceByHeight from CalcFloorForces and this floor's
		/// eccentricities and FlexibilityMatrix.
		/// </summary>
		public void CalcGlobalDisplVectors(BuildingDINcomp_base building, Floor f, int floorIndex, DIN4149_comp_base norm) {
			DINCompSpecifics_Floor fX = (DINCompSpecifics_Floor)f.CalcVals;
			double totalEQForceX = 0, totalEQForceY = 0, totalWindForceX = 0, totalWindForceY = 0, totalWindForceXNeg = 0, totalWindForceYNeg = 0;
			for (int i = floorIndex ; i < building.floors.Count ; i++) {
				totalEQForceX += ((DINCompSpecifics_Floor)building.floors[i].CalcVals).ForceByHeightX;
				totalEQForceY += ((DINCompSpecifics_Floor)building.floors[i].CalcVals).ForceByHeightY;
				totalWindForceX += building.floors[i].WindForceX;
				totalWindForceY += building.floors[i].WindForceY;
				// Without negative wind loads the negative cases reuse the positive forces, later
				// applied with the opposite sign.
				if (building.UseNegativeWindLoads) {
					totalWindForceXNeg += building.floors[i].WindForceXNeg;
					totalWindForceYNeg += building.floors[i].WindForceYNeg;
				} else {
					totalWindForceXNeg += building.floors[i].WindForceX;
					totalWindForceYNeg += building.floors[i].WindForceY;
				}
			}
			//Equalising Forces (X) 
			double excentricity = totalEQForceX * (fX.RandomExcentricityY + fX.ExtraExcentricityY);
			// Example for x: a total of 200 with random eccentricity 0.5 and extra 0.3 gives a
			// moment of 160; it becomes 0 only while Global.IsDebug and IgnoreExcentricities are
			// both true.
			if (Global.IsDebug && norm.Globals.IgnoreExcentricities) excentricity = 0;
			// The away case is signed by which side of the centroid the stiffness midpoint lies
			// on; in the example, with the midpoint at or above the centroid, 160 becomes −160.
			if ((fX.StiffnessMidpointY - fX.CentroidY) >= 0) {
				excentricity *= -1;
			}
			double[] equForceAwayFromStiffPoint = new double[] { totalEQForceX, 0, excentricity };

			// The second case uses half the real eccentricity: 200·(0.5 + 0.5·0.8) = 180, flipped
			// only when the midpoint lies below the centroid, so in the example the two cases end
			// with opposite signs, −160 and 180.
			excentricity = totalEQForceX * (fX.RandomExcentricityY + 0.5 * fX.RealExcentricityY);
			if (Global.IsDebug && norm.Globals.IgnoreExcentricities) excentricity = 0;
			if ((fX.StiffnessMidpointY - fX.CentroidY) < 0) {
				excentricity *= -1;
			}
			double[] equForceToStiffPoint = new double[] { totalEQForceX, 0, excentricity };

			//Equalising Forces (Y)
			excentricity = totalEQForceY * (fX.RandomExcentricityX + fX.ExtraExcentricityX);
			// The y cases use the x eccentricities, with the sign tests reversed relative to the x
			// cases.
			if (Global.IsDebug && norm.Globals.IgnoreExcentricities) excentricity = 0;
			if ((fX.StiffnessMidpointX - fX.CentroidX) < 0) {
				excentricity *= -1;
			}
			double[] equForceAwayFromStiffPointY = new double[] { 0, totalEQForceY, excentricity };

			excentricity = totalEQForceY * (fX.RandomExcentricityX + 0.5 * fX.RealExcentricityX);
			if (Global.IsDebug && norm.Globals.IgnoreExcentricities) excentricity = 0;
			if ((fX.StiffnessMidpointX - fX.CentroidX) >= 0) {
				excentricity *= -1;
			}
			double[] equForceToStiffPointY = new double[] { 0, totalEQForceY, excentricity };

			//minus because of different quadrant definition relative to TL model
			equForceAwayFromStiffPoint[2] *= (-1);
			// All four earthquake moments change sign together, so their signs relative to each
			// other stay as set above.
			equForceToStiffPoint[2] *= (-1);
			equForceAwayFromStiffPointY[2] *= (-1);
			equForceToStiffPointY[2] *= (-1);

			// The load vectors are kept on the floor next to the displacements derived from them.
			fX._load_eqx_afsp = equForceAwayFromStiffPoint;
			fX._load_eqx_tsp = equForceToStiffPoint;
			fX._load_eqy_afsp = equForceAwayFromStiffPointY;
			fX._load_eqy_tsp = equForceToStiffPointY;

			// Displacement vector (u_x, u_y, rotation) of the floor = flexibility × load.
			fX.GlobalDispl_eqX_awayFromStiffPoint = MultMatVect(fX.FlexibilityMatrix, equForceAwayFromStiffPoint);
			fX.GlobalDispl_eqX_toStiffPoint = MultMatVect(fX.FlexibilityMatrix, equForceToStiffPoint);
			fX.GlobalDispl_eqY_awayFromStiffPoint = MultMatVect(fX.FlexibilityMatrix, equForceAwayFromStiffPointY);
			fX.GlobalDispl_eqY_toStiffPoint = MultMatVect(fX.FlexibilityMatrix, equForceToStiffPointY);

			//Wind Forces
			double[] windForcePositive;
			double[] windForceNegative;
			// Wind moment = storey wind force × lever from the point of application (cm → m) to
			// the floor centroid; this floor's point of application serves for the whole storey
			// shear.
			excentricity = totalWindForceX * (f.WindPointOfApplicationY / 100 - fX.CentroidY);
			if (Global.IsDebug && norm.Globals.IgnoreExcentricities) excentricity = 0;
			windForcePositive = new double[] { totalWindForceX, 0, excentricity};

			excentricity = totalWindForceY * (f.WindPointOfApplicationX / 100 - fX.CentroidX);
			if (Global.IsDebug && norm.Globals.IgnoreExcentricities) excentricity = 0;
			windForceNegative = new double[] {0, totalWindForceY, excentricity };

			// Negative cases take the negative points of application, or the positive ones when
			// negative wind loads are off; their forces and moments are negated.
			double xValPoA = f.WindPointOfApplicationYNeg;
			double yValPoA = f.WindPointOfApplicationXNeg;
			if (!building.UseNegativeWindLoads) {
				xValPoA = f.WindPointOfApplicationY;
				yValPoA = f.WindPointOfApplicationX;
			}
			excentricity = (-1) * totalWindForceXNeg * (xValPoA / 100 - fX.CentroidY);
			if (Global.IsDebug && norm.Globals.IgnoreExcentricities) excentricity = 0;
			double[] windForcePositiveNeg = new double[] { (-1) * totalWindForceXNeg, 0, excentricity };

			excentricity = (-1) * totalWindForceYNeg * ( yValPoA / 100 - fX.CentroidX);
			if (Global.IsDebug && norm.Globals.IgnoreExcentricities) excentricity = 0;
			double[] windForceNegativeNeg = new double[] { 0, (-1) * totalWindForceYNeg, excentricity };

			//minus because of different quadrant definition relative to TL model
			windForcePositive[2] *= (-1);
			// Only the two x wind vectors are negated here; the y vectors keep the sign computed
			// above.
			windForcePositiveNeg[2] *= (-1);

			fX.GlobalDispl_windX = MultMatVect(fX.FlexibilityMatrix, windForcePositive);
			fX.GlobalDispl_windY = MultMatVect(fX.FlexibilityMatrix, windForceNegative);
			fX.GlobalDispl_windXneg = MultMatVect(fX.FlexibilityMatrix, windForcePositiveNeg);
			fX.GlobalDispl_windYneg = MultMatVect(fX.FlexibilityMatrix, windForceNegativeNeg);
		}

		/// <summary>
		/// Sums, from this floor to the top, the slab self weight, the slab live load times its
		/// combination coefficient, and the plain live load, all per unit area.
		/// CalcSupportSurcharges and CalcWallNormalForces read these sums.
		/// </summary>
		public void PrepareWeightSums(BuildingDINcomp_base building, Floor f, int floorIndex) {
			DINCompSpecifics_Floor fcd = (DINCompSpecifics_Floor)f.CalcVals;
			fcd.SlabWeightSum = 0;
			fcd.LiveLoadSum = 0;
			fcd.LiveLoadSumNoPsi = 0;
			// psi is fixed at 1, so LiveLoadSum is the sum of combination coefficient × live load.
			double psi = 1;
			for (int i = floorIndex; i < building.floors.Count; i++) {
				MaterialSlab mS = building.floors[i].slab.Material;
				// A roof-type slab material contributes both of its self weights and only its
				// first live load; LiveLoad2 enters through the roof terms of the force methods.
				if (mS is MaterialSlab_roof) {
					fcd.SlabWeightSum += mS.SelfWeight1 + mS.SelfWeight2;
					fcd.LiveLoadSum += psi * mS.CombinationCoefficient1 * (mS.LiveLoad1);
					fcd.LiveLoadSumNoPsi += mS.LiveLoad1;
				} else {
					// Any other slab uses the values on the slab object.
					fcd.SlabWeightSum += building.floors[i].slab.SelfWeight;
					fcd.LiveLoadSum += psi * building.floors[i].slab.CombinationCoefficient * (building.floors[i].slab.LiveLoad);
					fcd.LiveLoadSumNoPsi += building.floors[i].slab.LiveLoad;
				}
			}
		}

		/// <summary>
		/// For each support the safety factor is multiplied by the weight over it including slab load (incl. psi),
		/// wall own load (incl. psi), support own load 
		/// </summary>
		public void CalcSupportSurcharges(BuildingDINcomp_base building, Floor f, double loadFactor) {
			// Needs the sums PrepareWeightSums stored for this floor.
			DINCompSpecifics_Floor dcs = (DINCompSpecifics_Floor)f.CalcVals;
			foreach (Support siter in f.supports) {
				// Surcharge = (slab weight sum + live load sum) × support UnitLoad × loadFactor.
				siter.Surcharge = (dcs.SlabWeightSum + dcs.LiveLoadSum) * siter.UnitLoad * loadFactor;
				// A roof share is added only in unitLoad mode; in the other mode SurchargeFromRoof
				// is 0.
				if (building.RoofLoadDistrMode == Building.RoofLoadDistributionMode.unitLoad) {
					// A top slab material that is not a MaterialSlab_roof adds no roof load.
					MaterialSlab_roof topMat = building.floors[building.floors.Count - 1].slab.Material as MaterialSlab_roof;
					// Roof load = RoofSelfWeight + CombinationCoefficient2 × LiveLoad2, scaled
					// like the slab part; without a roof-type top slab it is 0.
					siter.SurchargeFromRoof = topMat == null ? 0 : (topMat.RoofSelfWeight
						+ topMat.CombinationCoefficient2 * topMat.LiveLoad2)
						* siter.UnitLoad * loadFactor;
				} else {
					siter.SurchargeFromRoof = 0;
				}
			}
		}

		/// <summary>
		/// Sums the normal force at the foot of wall w from three parts: the wall's own weight and
		/// finishing load over this floor and all floors above, the roof load, and the slab loads;
		/// then derives the mid-height force. Needs PrepareWeightSums and the wall's UnitLoad, and
		/// uses the width and material of w for every floor above.
		/// </summary>
		public void CalcWallNormalForces(BuildingDINcomp_base building, Floor f, int floorIndex, Wall w, double loadFactor) { 
			DINCompSpecifics_Wall dcsW = (DINCompSpecifics_Wall)w.CalcVals;
			DINCompSpecifics_Floor dcsF = (DINCompSpecifics_Floor)f.CalcVals;
			// Reset because the loop adds into it.
			dcsW.NormalForceFootFromWalls = 0;
            for (int fIt = building.floors.Count - 1; fIt >= floorIndex; fIt--) {
			    // Per floor and per metre of wall: width (m) × height (m) × Rohdichte × 9.81 /
			    // 1000. Example: 240 mm, 275 cm and 1400 give about 9.06 kN/m.
			    dcsW.NormalForceFootFromWalls += w.Width / 1000.0 * (building.floors[fIt].Height / 100 * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000);
                //Ausbaulast above top of floor (right)
                double ausb = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]); //[kN/m^2]
                // Uses the height of floor fIt for the finishing load of that floor.
                double volPerM = building.floors[fIt].Height / 100 * ausb; //[kN/m]
                // Adds Ausbaulast × floor height per metre; 1.0 kN/m² and 2.75 m add 2.75, so one
                // floor gives 11.81 and three floors 35.44.
                dcsW.NormalForceFootFromWalls += volPerM;
			}
            // Per-metre sum times wall length in m; the 35.44 example on a 400 cm wall gives about
            // 141.8 kN.
            dcsW.NormalForceFootFromWalls *= w.Length/100;

			// Without a roof-type slab on top the roof part is 0.
			MaterialSlab_roof topMat = building.floors[building.floors.Count - 1].slab.Material as MaterialSlab_roof;
			double coefficient = 1;
			dcsW.NormalForceFootFromRoof = topMat == null ? 0 : topMat.RoofSelfWeight + 
				coefficient * topMat.CombinationCoefficient2 * topMat.LiveLoad2;
			// Distribution mode: this wall's RoofLoadDistrFactor × outline area of the
			// ground-floor slab in m². unitLoad mode: UnitLoad × loadFactor × wall length.
			// loadFactor thus enters the roof part only in unitLoad mode.
			if (building.RoofLoadDistrMode != Building.RoofLoadDistributionMode.unitLoad) {
				dcsW.NormalForceFootFromRoof *= w.RoofLoadDistrFactor;
				dcsW.NormalForceFootFromRoof *= building.floors[0].slab.edgePolygon.Area() / 10000; //m²
			} else {
				dcsW.NormalForceFootFromRoof *= dcsW.UnitLoad * loadFactor;
				dcsW.NormalForceFootFromRoof *= w.Length / 100;
			}

            double ausbRoof = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]); //[kN/m^2]
            // Finishing load over this floor's full height and the wall length, in kN; half of it
            // is taken off again for the mid-height force.
            double volRoof = (w.Length / 100) * ((f.Height) / 100) * ausbRoof; //[kN]
            // Slab part: (SlabWeightSum + LiveLoadSum) × UnitLoad × loadFactor × wall length.
            dcsW.NormalForceFootFromSlabs = (dcsF.SlabWeightSum + dcsF.LiveLoadSum) * dcsW.UnitLoad * loadFactor;
            dcsW.NormalForceFootFromSlabs *= (w.Length / 100);
			//f.Height is in cm
				dcsW.NormalForceFoot = dcsW.NormalForceFootFromRoof + dcsW.NormalForceFootFromSlabs + dcsW.NormalForceFootFromWalls;
                // Mid-height force = foot force minus the weight of the lower half of this
                // storey's wall and half its finishing load.
                dcsW.NormalForceMiddle = dcsW.NormalForceFoot - w.Width / 1000.0 * (f.Height / 100) / 2 * (w.Length / 100) * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000 - volRoof/2;
		}
		/// <summary>
		/// Projects the floor displacements onto the wall direction to get the wall shear, then
		/// builds foot and mid-height moments from this wall's shear and that of the walls at the
		/// same list index on the floors above. Those floors must already hold their ShearForceFoot
		/// values, and each floor from this one up needs a wall at that index. lever returns the
		/// height from this floor's foot to the top in m.
		/// </summary>
		public void CalcWallShearForces(BuildingDINcomp_base building, Floor f, int floorIndex, Wall w, ref double lever) {
			DINCompSpecifics_Wall dcsW = (DINCompSpecifics_Wall)w.CalcVals;
			DINCompSpecifics_Floor dcsF = (DINCompSpecifics_Floor)f.CalcVals;

			// Wall direction angle; the projection is cos·u_x + sin·u_y + distance·rotation.
			double wallAngle = w.NormalAngle - Math.PI / 2;
			//Eq load1
			double SFAbs = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_eqX_awayFromStiffPoint[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_eqX_awayFromStiffPoint[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_eqX_awayFromStiffPoint[2]);
			//Eq load2
			double SFAbsStiffToCent = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_eqX_toStiffPoint[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_eqX_toStiffPoint[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_eqX_toStiffPoint[2]);
			//Eq load3
			double SFAbsY = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_eqY_awayFromStiffPoint[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_eqY_awayFromStiffPoint[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_eqY_awayFromStiffPoint[2]);
			//Eq load4
			double SFAbsY1 = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_eqY_toStiffPoint[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_eqY_toStiffPoint[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_eqY_toStiffPoint[2]);

			// The largest of the four earthquake cases governs; all are absolute values, so the
			// sign of a case does not matter.
			double SFAbsTot = Math.Max(Math.Max(Math.Max(SFAbs, SFAbsStiffToCent), SFAbsY), SFAbsY1);
			//Wind load
			double SFAbsWind = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_windX[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_windX[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_windX[2]);
			double SFAbsWindY = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_windY[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_windY[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_windY[2]);
			double SFAbsWindNeg = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_windXneg[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_windXneg[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_windXneg[2]);
			double SFAbsWindYNeg = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_windYneg[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_windYneg[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_windYneg[2]);
			// Wind: the larger of the x and y cases, kept separately for positive and negative
			// wind.
			double SFAbsWindTot = Math.Max(SFAbsWind, SFAbsWindY);
			double SFAbsWindTotNeg = Math.Max(SFAbsWindNeg, SFAbsWindYNeg);

			// uw keeps the governing projected displacement; shear = displacement × the wall's
			// BendingStiffness_.
			dcsW.uw = SFAbsTot;
			dcsW.ShearForceFoot = SFAbsTot * dcsW.BendingStiffness_;
			dcsW.MomentumFoot = 0;
			dcsW.ShearForceWindFoot = SFAbsWindTot * dcsW.BendingStiffness_;
			dcsW.MomentumWindFoot = 0;
			dcsW.ShearForceWindFootNeg = SFAbsWindTotNeg * dcsW.BendingStiffness_;
			dcsW.MomentumWindFootNeg = 0;
			// Moments start at zero and the lever grows by one storey height per step.
			lever = 0;
			for (int fIt = floorIndex; fIt < building.floors.Count; fIt++) {
				lever += building.floors[fIt].Height / 100;
				// The same wall index is used on every floor, so walls must line up by position in
				// each floor's wall list.
				double currbendFoot = ((DINCompSpecifics_Wall)building.floors[fIt].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceFoot;
				double currbendWindFoot = ((DINCompSpecifics_Wall)building.floors[fIt].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceWindFoot;
				double currbendWindFootNeg = ((DINCompSpecifics_Wall)building.floors[fIt].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceWindFootNeg;
				// Subtracting the shear of the floor above leaves the force applied at the top of
				// storey fIt; the top floor keeps its full shear.
				if ((fIt + 1) < building.floors.Count) {
					currbendFoot -= ((DINCompSpecifics_Wall)building.floors[fIt + 1].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceFoot;
					currbendWindFoot -= ((DINCompSpecifics_Wall)building.floors[fIt + 1].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceWindFoot;
					currbendWindFootNeg -= ((DINCompSpecifics_Wall)building.floors[fIt + 1].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceWindFootNeg;
					
				}
				// Example: two storeys of 3 m with shears 50 (lower) and 30 (upper): for the lower
				// wall the foot moment is (50 − 30)·3 + 30·6 = 240.
				dcsW.MomentumFoot += currbendFoot * lever;
				dcsW.MomentumWindFoot += currbendWindFoot * lever;
				dcsW.MomentumWindFootNeg += currbendWindFootNeg * lever;
			}
			// Factor_degrade_M scales the earthquake moments only, at the foot and in the
			// mid-height subtraction.
			dcsW.MomentumFoot *= building.Factor_degrade_M;
			dcsW.ShearForceMiddle = dcsW.ShearForceFoot;
			// Mid-height moment = foot moment − half storey height × shear, the shear being taken
			// as constant over the storey.
			dcsW.MomentumMiddle = dcsW.MomentumFoot - f.Height / 100 / 2 * dcsW.ShearForceFoot * building.Factor_degrade_M;

			dcsW.ShearForceWindMiddle = dcsW.ShearForceWindFoot;
			dcsW.MomentumWindMiddle = dcsW.MomentumWindFoot - f.Height / 100 / 2 * dcsW.ShearForceWindFoot;

			dcsW.ShearForceWindMiddleNeg = dcsW.ShearForceWindFootNeg;
			dcsW.MomentumWindMiddleNeg = dcsW.MomentumWindFootNeg - f.Height / 100 / 2 * dcsW.ShearForceWindFootNeg;
		}
		/// <summary>
		/// Checks the foot normal force and foot shear of one wall and adds a record for each,
		/// calling the mid-height check in between, so wallEvidences gets foot normal force, then
		/// mid-height (except for licensed masonry), then shear. Needs the results of
		/// CalcWallNormalForces and CalcWallShearForces; lever is the value CalcWallShearForces
		/// returned.
		/// </summary>
		protected virtual void CalcEvidence(BuildingDINcomp_base building, Floor f, double lever, Wall w) {
			DINCompSpecifics_Wall dcsW = (DINCompSpecifics_Wall)w.CalcVals;

			// Relative eccentricity e/l = M / N / length. Example: M = 60, N = 200 and l = 4 m
			// give 0.075.
			dcsW.ExcentricityFoot = dcsW.MomentumFoot / dcsW.NormalForceFoot / (w.Length / 100);
			// Stored flag for e/l ≤ 1/3; the evidence record below does not use it.
			dcsW.ExcentricityOK = dcsW.ExcentricityFoot <= (1.0 / 3);
			// Reduction 1 − 2·e/l, clamped at 0 from e/l = 0.5 on; 0.075 gives 0.85.
			dcsW.Phi1Foot = 1 - 2 * dcsW.ExcentricityFoot;
			if (dcsW.Phi1Foot < 0) {
				dcsW.Phi1Foot = 0;
			}
			// Design strength = Factor_eta × Druckfestigkeit / Gamma_M_EQ; 0.85 × 5 / 1.2 ≈ 3.54.
			dcsW.RatedCompressiveStrength = building.Factor_eta *
				Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]) / Globals.Gamma_M_EQ;
			double sectionArea = (w.Length / 100) * (w.Width / 1000.0);
			// Resistance = Phi1 × strength × area × 1000; 0.85, 3.54 and 0.96 m² give about 2890.
			dcsW.MaxNormalForceFoot = dcsW.Phi1Foot * dcsW.RatedCompressiveStrength * sectionArea * 1000;

			dcsW.NormalForceFootOK = dcsW.MaxNormalForceFoot >= dcsW.NormalForceFoot;
			EvidenceStatus rgN_Fu = new EvidenceStatus("NormalForceFoot", true, true, Properties.Text_DIN_comp_basics.EvidenceStatusResText_NormalForceFoot);
			// Checks in order: e/l above 0.5, then an undefined resistance, then the comparison;
			// only the first match adds its note.
			if (dcsW.ExcentricityFoot > 0.5) {
				rgN_Fu.provided = false;
				rgN_Fu.resultText += "(e/l > 0,5)";
			} else if (Double.IsNaN(dcsW.MaxNormalForceFoot)) {
				rgN_Fu.provided = false;
				rgN_Fu.resultText += "(N_Rd n.d.)";
			} else if (!dcsW.NormalForceFootOK) {
				rgN_Fu.provided = false;
				rgN_Fu.resultText += "(N_Rd < N_Ed)";
			} else {
				rgN_Fu.resultText += "N_Rd >= N_Ed";
			}
			dcsW.wallEvidences.Add(rgN_Fu);
			// The mid-height check runs here, so its record sits between the two foot records.
			calcDIN1053_100_NormalForceEvidenceWallMiddle(building, f, w);
			// Compressed area 1.5·Phi1·A gives the mean compression sigmaD used in the shear
			// strength.
			dcsW.CompressedArea = 1.5 * dcsW.Phi1Foot * sectionArea;
			dcsW.sigmaD = dcsW.NormalForceFoot / dcsW.CompressedArea;
			// Both strengths × 1000 to match the unit of sigmaD.
			double UTZ = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]) * 1000;
			double Hs = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit]) * 1000;
			// Halved only for exactly MaterialCommonMasonry without mortared butt joints;
			// subclasses do not pass the GetType test.
			if (w.Material.GetType() == typeof(MaterialCommonMasonry) && !((MaterialCommonMasonry)w.Material).ButtJointMortared) {
				Hs *= 0.5;
			}
			// Shear strength = min(Hs + 0.4·sigmaD, 0.45·UTZ·√(1 + sigmaD/UTZ)).
			dcsW.ShearStrength = Math.Min(Hs + 0.4 * dcsW.sigmaD, 0.45 * UTZ * Math.Sqrt(1 + (dcsW.sigmaD / UTZ)));
			// Licensed masonry with reduced offset takes a factor from its licence data.
			if (w.Material is MaterialLicencedMasonry && ((MaterialLicencedMasonry)w.Material).AmountOfOffsetReduced) {
				dcsW.ShearStrength *= LicencedMasonry_Data.GetFvkFactor(((MaterialLicencedMasonry)w.Material).LicenceGroup, ((MaterialLicencedMasonry)w.Material).LicenseName);
			}
			// The ratio of lever height to wall length sets c: 2 or more gives 1.5, 1 or less
			// gives 1, linear in between; a 6 m lever on a 4 m wall gives ratio 1.5 and c = 1.25.
			dcsW.Lever2LengthRatio = lever / (w.Length / 100);
			if (dcsW.Lever2LengthRatio >= 2) {
				dcsW.c = 1.5;
			} else if (dcsW.Lever2LengthRatio > 1) {
				dcsW.c = 0.5 * (dcsW.Lever2LengthRatio - 1) + 1;
			} else {
				dcsW.c = 1;
			}
			//Bezugsweite = effektive Ausdehnung
			double BezWei = 1.5 * ((w.Length / 100) - 2 * dcsW.ExcentricityFoot * (w.Length / 100));
			// BezWei = 1.5·(l − 2·(e/l)·l), capped at the wall length; e/l = 0.075 on 4 m gives
			// 1.5·3.4 = 5.1, capped to 4, and the attenuated alpha is then min(4.5, 5.33) = 4.5.
			if (BezWei > (w.Length / 100)) {
				BezWei = (w.Length / 100);
			}
			// From e/l = 0.5 on alpha is 0, so the shear resistance is 0.
			if (dcsW.ExcentricityFoot >= 0.5) {
				dcsW.alpha = 0;
			} else if (Globals.alpha_S_attenuated) {
				dcsW.alpha = Math.Min(1.125 * (w.Length / 100), 1.333 * BezWei);
			} else {
				dcsW.alpha = BezWei;
			}
			// Shear resistance = (1/c)·(strength / Gamma_M_EQ)·alpha·width in m.
			dcsW.MaxShearForceFoot = (1.0 / dcsW.c) * (dcsW.ShearStrength / Globals.Gamma_M_EQ) * dcsW.alpha * (w.Width / 1000.0);
			dcsW.ShearForceOK = dcsW.MaxShearForceFoot >= dcsW.ShearForceFoot;
			EvidenceStatus rgV_Fu = new EvidenceStatus("ShearForceFoot", true, true, Properties.Text_DIN_comp_basics.EvidenceStatusResText_ShearForceFoot);
			if (Double.IsNaN(dcsW.MaxShearForceFoot)) {
				rgV_Fu.provided = false;
				rgV_Fu.resultText += "(V_Rd n.d.)";
			} else if (!dcsW.ShearForceOK) {
				rgV_Fu.provided = false;
				rgV_Fu.resultText += "(V_Rd < V_Ed)";
			} else {
				rgV_Fu.resultText += "V_Rd >= V_Ed";
			}
			dcsW.wallEvidences.Add(rgV_Fu);
		}

		/// <summary>
		/// Mid-height normal-force check with the wall's own forces; licensed masonry is skipped
		/// entirely and gets no record. Stores h_k, the eccentricities, phi_m and the resistance on
		/// the wall and appends one evidence record.
		/// </summary>
		public virtual void calcDIN1053_100_NormalForceEvidenceWallMiddle(BuildingDINcomp_base b, Floor f, Wall w) {
			if (!(w.Material is MaterialLicencedMasonry)) {
				DINCompSpecifics_Wall dcsW = (DINCompSpecifics_Wall)w.CalcVals;

				// Same relative eccentricity and reduction as at the foot, from the mid-height
				// moment and force.
				dcsW.ExcentricityMiddle = dcsW.MomentumMiddle / dcsW.NormalForceMiddle / (w.Length / 100);
				dcsW.Phi1Middle = 1 - 2 * dcsW.ExcentricityMiddle;
				if (dcsW.Phi1Middle < 0) {
					dcsW.Phi1Middle = 0;
				}
				dcsW.RatedCompressiveStrength = b.Factor_eta * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]) / Globals.Gamma_M_EQ; 
				double sectionArea = (w.Length / 100) * (w.Width / 1000.0);
				// Clear height = storey height (cm → m) minus slab thickness (mm → m).
				double clrHight = (f.Height/100) - (f.slab.Material.Thickness/1000.0);

				//Effektive Knicklaenge
				dcsW.h_k = calcDIN1053_100_EffectiveLength(b, f, w, clrHight);
				//bezogene Wanddicke 7.9.3.2
				double λ = dcsW.h_k / (w.Width / 1000.0);
				//Einfluss Imperfektionen 7.9.3.3
				dcsW.e_a = dcsW.h_k / 450;
				// Mid-height eccentricity in m: RegularExcMiddle (mm → m) plus the imperfection
				// h_k / 450; h_k = 2.5 m gives 0.0056 for the latter.
				dcsW.e_m = ((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).RegularExcMiddle/1000.0 + dcsW.e_a;
				//Einfluss des Kriechens 7.9.3.4
				dcsW.e_mk = 0;
				// Creep term only for h_k / t above 10. Example: h_k 2.5 m and t 0.24 m give
				// 10.42, so with Endkriechzahl 1.5 the term is 0.002·1.5·2.5·√(0.0056/0.24) ≈
				// 0.0011.
				if (λ > 10) {
					dcsW.e_mk = 0.002 * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl]) * dcsW.h_k * Math.Sqrt(dcsW.e_m / (w.Width / 1000.0));
				}
				dcsW.e_m += dcsW.e_mk;
				//Abminderungsbeiwert φ_m 7.9.2.3
				dcsW.phi_m = 1.14 * (1 - 2 * dcsW.e_m / (w.Width / 1000.0)) - 0.024 * λ;
				// phi_m = 1.14·(1 − 2e_m/t) − 0.024·λ, capped at 1 − 2e_m/t and kept at 0 or more;
				// the example gives 1.14·0.944 − 0.25 ≈ 0.83.
				dcsW.phi_m = Math.Min(dcsW.phi_m, 1 - 2 * dcsW.e_m / (w.Width / 1000.0));
				dcsW.phi_m = Math.Max(dcsW.phi_m, 0);
				// The resistance carries both phi_m and the in-plane Phi1Middle.
				dcsW.MaxNormalForceMiddle = dcsW.phi_m * sectionArea * 1000 * dcsW.RatedCompressiveStrength * dcsW.Phi1Middle;
				dcsW.NormalForceMiddleOK = dcsW.MaxNormalForceMiddle >= dcsW.NormalForceMiddle;

				//Exceptional effect on limit normal force for high walls with small area and low compression
				//DIN EN 1052 3, 2.3.1(3)
				checkDIN1053_100_exceptionalEffect(w);

				//Complete evidence of wall middle
				dcsW.evidenceWallMiddleComplete = true;
				EvidenceStatus rg = new EvidenceStatus("NormalForceMiddle", true, true, Properties.Text_DIN_comp_basics.EvidenceStatusResText_NormalForceMiddle);
				if (Double.IsNaN(dcsW.MaxNormalForceMiddle)) {
					rg.provided = false;
					rg.resultText += "(N_Rd n.d.)";
				} else if (!dcsW.NormalForceMiddleOK) {
					rg.provided = false;
					rg.resultText += "(N_Rd < N_Ed)";
				} else {
					rg.resultText += "N_Rd >= N_Ed";
				}
				dcsW.wallEvidences.Add(rg);
			}
		}
		/// <summary>
		/// Same mid-height check, but with the eccentricity and the normal force from the rated
		/// values of a load case.
		/// </summary>
		public virtual void calcDIN1053_100_NormalForceEvidenceWallMiddle(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc) {
			// Overwrites the same wall fields as the overload without a load case and appends one
			// more record to wallEvidences on every call.
			if (!(w.Material is MaterialLicencedMasonry)) {
				DINCompSpecifics_Wall dcsW = (DINCompSpecifics_Wall)w.CalcVals;

				dcsW.ExcentricityMiddle = lc.RatedVals.MomentumMiddle / lc.RatedVals.NormalForceMiddle / (w.Length / 100);
				dcsW.Phi1Middle = 1 - 2 * dcsW.ExcentricityMiddle;
				if (dcsW.Phi1Middle < 0) {
					dcsW.Phi1Middle = 0;
				}
				dcsW.RatedCompressiveStrength = b.Factor_eta * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]) / Globals.Gamma_M_EQ; 
				double sectionArea = (w.Length / 100) * (w.Width / 1000.0);
				double clrHight = (f.Height/100) - (f.slab.Material.Thickness/1000.0);

				//Effektive Knicklaenge
				dcsW.h_k = calcDIN1053_100_EffectiveLength(b, f, w, clrHight);
				//bezogene Wanddicke 7.9.3.2
				double λ = dcsW.h_k / (w.Width / 1000.0);
				//Einfluss Imperfektionen 7.9.3.3
				dcsW.e_a = dcsW.h_k / 450;
				dcsW.e_m = ((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).RegularExcMiddle/1000.0 + dcsW.e_a;
				//Einfluss des Kriechens 7.9.3.4
				dcsW.e_mk = 0;
				if (λ > 10) {
					dcsW.e_mk = 0.002 * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl]) * dcsW.h_k * Math.Sqrt(dcsW.e_m / (w.Width / 1000.0));
				}
				dcsW.e_m += dcsW.e_mk;
				//Abminderungsbeiwert φ_m 7.9.2.3
				dcsW.phi_m = 1.14 * (1 - 2 * dcsW.e_m / (w.Width / 1000.0)) - 0.024 * λ;
				dcsW.phi_m = Math.Min(dcsW.phi_m, 1 - 2 * dcsW.e_m / (w.Width / 1000.0));
				dcsW.phi_m = Math.Max(dcsW.phi_m, 0);
				dcsW.MaxNormalForceMiddle = dcsW.phi_m * sectionArea * 1000 * dcsW.RatedCompressiveStrength * dcsW.Phi1Middle;
				// The comparison uses the load case's force, not the wall's stored
				// NormalForceMiddle.
				dcsW.NormalForceMiddleOK = dcsW.MaxNormalForceMiddle >= lc.RatedVals.NormalForceMiddle;

				//Exceptional effect on limit normal force for high walls with small area and low compression
				//DIN EN 1052 3, 2.3.1(3)
				checkDIN1053_100_exceptionalEffect(w);

				//Complete evidence of wall middle
				dcsW.evidenceWallMiddleComplete = true;
				EvidenceStatus rg = new EvidenceStatus("NormalForceMiddle", true, true, Properties.Text_DIN_comp_basics.EvidenceStatusResText_NormalForceMiddle);
				if (Double.IsNaN(dcsW.MaxNormalForceMiddle)) {
					rg.provided = false;
					rg.resultText += "(N_Rd n.d.)";
				} else if (!dcsW.NormalForceMiddleOK) {
					rg.provided = false;
					rg.resultText += "(N_Rd < N_Ed)";
				} else {
					rg.resultText += "N_Rd >= N_Ed";
				}
				dcsW.wallEvidences.Add(rg);
			}
		}

		/// <summary>
		/// Finds the effective height h_k of a wall from its bracing walls: keeps only bracing
		/// walls long and thick enough, finds where their lines cross the wall, splits the wall
		/// into segments between these points and its ends, classifies each segment by its number
		/// of held edges, and returns the largest segment value. Also stores the governing
		/// segment's edge counts, length and beta on the wall.
		/// </summary>
		protected double calcDIN1053_100_EffectiveLength(Building b, Floor f, Wall w, double clearHeight) {
			double lk = 0;

			((DINCompSpecifics_Wall)w.CalcVals).realBracingWalls = new List<int>();
			// Bracing ids come from the wall's norm data and are matched against the Name of walls
			// on the same floor; every listed id must exist there, as kWall would otherwise stay
			// null.
			foreach (int k in ((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).BracingWalls) {
				//find wall with reference k
				Wall kWall = null;
				// If several walls share the name the last wins. The size check then asks for
				// length ≥ clear height / 5 and width ≥ max(t/3, 115 mm); with clear height 2.5 m
				// and t = 240 mm that is 0.5 m and 115 mm.
				foreach (Wall check in f.walls) {
					if (check.Name == k) {
						kWall = check;
					}
				}
				//DIN1053-100 7.9.4.1
				// check size requirements
				if (kWall.Length / 100 >= clearHeight / 5
					&& kWall.Width >= System.Math.Max(w.Width / 3.0, 115)) {
					((DINCompSpecifics_Wall)w.CalcVals).realBracingWalls.Add(k);
				}
			}

			// Find all intersections.
			Polygon intersections = new Polygon();
			// Whether the wall is held at its start and end; set after sorting below.
			bool bstart = false;
			bool bend = false;
			// For a vertical wall the x of each intersection is pinned to the wall's x, removing
			// the float error of the line equation.
			bool vertical = (w.X1s == w.X2s);
			foreach (int k in ((DINCompSpecifics_Wall)w.CalcVals).realBracingWalls) {
				Wall kWall = null;
				foreach (Wall check in f.walls) {
					if (check.Name == k) {
						kWall = check;
					}
				}
				{
					// intersect works on infinite lines, so the point may lie beyond the end of
					// either wall.
					PointF p = intersect(
						new PointF((float)w.X1s, (float)w.Y1s),
						new PointF((float)w.X2s, (float)w.Y2s),
						new PointF((float)kWall.X1s, (float)kWall.Y1s),
						new PointF((float)kWall.X2s, (float)kWall.Y2s));
					if (vertical) {
						p.X = (float)w.X1s;
					}
					// Duplicates are dropped by exact point equality.
					if (!intersections.Contains(p)) {
						intersections.Add(p);
					}
				}
			}
			// Sorted by x, then y, through PointFCompare; the start and end tests below assume
			// (X1s, Y1s) sorts before (X2s, Y2s) in that order.
			intersections.Sort(PointFCompare);
			//DIN1053-100 7.9.4.2
			bstart = bend = true;
			// No intersection: both ends are free and the wall is one segment from start to end.
			if (intersections.Count == 0) {
				bstart = bend = false;
				intersections.Add(new PointF((float)w.X1s, (float)w.Y1s));
				intersections.Add(new PointF((float)w.X2s, (float)w.Y2s));
			} else {
				// If the first intersection lies after the start point, the start is free and
				// becomes the first point; otherwise the start coincides with a bracing and counts
				// as held. The end is handled the same way.
				if (PointFCompare(intersections[0], new PointF((float)w.X1s, (float)w.Y1s)) > 0) {
					bstart = false;
					intersections.Insert(0, new PointF((float)w.X1s, (float)w.Y1s));
				}
				if (PointFCompare(intersections[intersections.Count - 1], new PointF((float)w.X2s, (float)w.Y2s)) < 0) {
					bend = false;
					intersections.Add(new PointF((float)w.X2s, (float)w.Y2s));
				}
			}
			int currentBC = 0;
			int totalB = 0;
			// In this place the amount of bracings are being counted, as well as 
			// the effective length of the bracing walls.
			// totalB is the amount of bracings, while 
			// currentBC refers to the bracings that actually count.
			for (int i = 0; i < intersections.Count - 1; i++) {
				// Segment length in m from coordinates in cm. Parallel lines in intersect give
				// infinite or NaN coordinates, and a NaN length is caught below.
				double bLength = Math.Sqrt(sqDist(intersections[i], intersections[i + 1])) / 100;
				// Each segment starts with two held edges, head and foot; inner points always add
				// one, the wall ends only when held. Example: one bracing mid-wall and free ends
				// give points start, middle, end, and both segments get 2 + 1 = 3.
				currentBC = 2; // Two corners at which bracing does not count
				if (i == 0) {
					if (bstart) {
						currentBC++;
					}
				} else {
					currentBC++;
				}
				if (i + 1 == (intersections.Count - 1)) {
					if (bend) {
						currentBC++;
					}
				} else {
					currentBC++;
				}
				// totalB keeps the count before the reductions below.
				totalB = currentBC;
				if (Double.IsNaN(bLength)){
					currentBC = 2;
					((DINCompSpecifics_Wall)w.CalcVals).bLengthFailed = true;
				}
				// A three-edge segment longer than 15·t, or a four-edge one longer than 30·t,
				// counts as two-edge; t = 0.24 m gives limits of 3.6 m and 7.2 m.
				if ((3 == currentBC && bLength > 15 * (w.Width / 1000.0)) ||
					(4 == currentBC && bLength > 30 * (w.Width / 1000.0))) {
					currentBC = 2;
				}
				// With position of horizontal normal force
				double poss = 0;
				double beta = 1;
				// RegularExcentricity is an int compared with Width in the same unit.
				int zu = ((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).RegularExcentricity; //Where center of walconcrete lies
				// beta is 0.75 up to t/6, 1 from t/3 on, linear in between. Example: t = 240 and
				// zu = 60 give (20·1.5)/240 + 0.75 = 0.875.
				if (zu <= (w.Width / 6.0)) {
					beta = 0.75;
				} else if (zu < (w.Width / 3.0)) {
					beta = ((double)(zu - (w.Width / 6.0)) * 3 / 2) / w.Width + 0.75;
				} else {
					beta = 1;
				}
				switch (currentBC) {
				case 2: //SS1-System 
					// Two held edges: h_k = beta·clear height.
					poss = beta * clearHeight;
					break;

				case 3: //DS1-System 
					// Three edges: beta·h / (1 + beta²·(h / (3·b))²), at least 0.3·h. Example:
					// beta 0.75, h 2.5 and b 2 give 1.875 / 1.098 ≈ 1.71.
					poss = 1 / (1 + Math.Pow((beta), 2) * Math.Pow((clearHeight / 3) / bLength, 2)) * beta * clearHeight;
					poss = Math.Max(poss, 0.3 * clearHeight);
					break;

				case 4: //FS2-Sytem
					// Four edges: beta·h / (1 + (beta·h / b)²) when h ≤ b, otherwise b / 2.
					// Example: beta 0.75, h 2.5 and b 3 give 1.875 / 1.391 ≈ 1.35.
					if (clearHeight <= bLength) {
						poss = 1 / (1 + Math.Pow(beta * clearHeight / bLength, 2)) * beta * clearHeight;
					} else {
						poss = bLength / 2;
					}
					break;

				default:
					poss = Double.NaN;
					break;
				}
				if (Double.IsNaN(poss)) {
					lk = poss;
					((DINCompSpecifics_Wall)w.CalcVals).origBracingCount = -1;
					((DINCompSpecifics_Wall)w.CalcVals).bracingCount = -1;
					((DINCompSpecifics_Wall)w.CalcVals).bLength = Double.NaN;
					((DINCompSpecifics_Wall)w.CalcVals).beta = Double.NaN;
				}
				// lk starts at 0 and keeps the largest segment value; the governing segment's data
				// are stored with it.
				if (poss > lk) {
					lk = poss;
					((DINCompSpecifics_Wall)w.CalcVals).origBracingCount = totalB;
					((DINCompSpecifics_Wall)w.CalcVals).bracingCount = currentBC;
					((DINCompSpecifics_Wall)w.CalcVals).bLength = bLength;
					((DINCompSpecifics_Wall)w.CalcVals).beta = beta;
				}
			}
			return lk;
		}

		//Vergleiche EN 1052-1
		protected void checkDIN1053_100_exceptionalEffect(Wall w) {
			// Sets needsExcEffCheck for a two-edge wall thinner than 175 mm with h_k / t above 12
			// and bLength below 2 m, then fails it if h_k / t exceeds 20 − 500000 /
			// (bLength·1000·width·Druckfestigkeit). Example: bLength 1.5, width 150 and strength 5
			// give a limit of 20 − 0.44 = 19.56. Reads bracingCount, bLength and h_k from the
			// effective-length step.
			DINCompSpecifics_Wall dcsW = (DINCompSpecifics_Wall)w.CalcVals;
			if (dcsW.bracingCount == 2 && w.Width < 175 && dcsW.h_k / (w.Width / 1000.0) > 12 && dcsW.bLength < 2) {
				dcsW.needsExcEffCheck = true;
				dcsW.ExcEffCheckFailed = dcsW.h_k / (w.Width / 1000.0) > 20 - 500000 / (dcsW.bLength * 1000 * w.Width * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]));
			}
		}
		/// <summary>
		/// Signature of callFortran, so it can run through BeginInvoke with completed handed back
		/// by EndInvoke.
		/// </summary>
		protected delegate void doExternalProg(string prog, string workDir, LogForm outDlg, out bool completed);
		/// <summary>
		/// Runs the program without a window, forwards its output to the log window, and sets
		/// completed only when it exits with code 0. On any exception, the non-zero exit code
		/// included, it tries to kill a still-running process and close it, leaving completed
		/// false.
		/// </summary>
		protected void callFortran(string prog, string workDir, LogForm outDlg, out bool completed) {
			completed = false;
			Process callFortran = new Process();
			try {
				callFortran.StartInfo.FileName = prog;
				callFortran.StartInfo.WorkingDirectory = workDir;
				callFortran.StartInfo.UseShellExecute = false;
				callFortran.StartInfo.RedirectStandardOutput = true;
				callFortran.StartInfo.RedirectStandardError = true;
				callFortran.StartInfo.CreateNoWindow = true;
				callFortran.Start();
				string s;
				// Standard output is streamed line by line; standard error is read only after
				// output has ended.
				while ((s = callFortran.StandardOutput.ReadLine()) != null) {
					outDlg.Message(s);
				}
				outDlg.Message(callFortran.StandardOutput.ReadToEnd());
				string e = callFortran.StandardError.ReadToEnd();
				callFortran.WaitForExit();
				outDlg.Message(e);
				// A non-zero exit code becomes an exception so the catch path handles it.
				if (callFortran.ExitCode != 0) {
					throw new ApplicationException("");
				}
				callFortran.Close();

				completed = true;
			} catch (Exception eX) {
				try {
					if (callFortran != null) {
						if (!callFortran.HasExited) {
							callFortran.Kill();
						}
						callFortran.Close();
					}
				} catch (Exception) {
					outDlg.Message(eX.Message);
				}
			}
		}

		//simplification to avoid calcing sqrt all the time
		protected double sqDist(PointF p1, PointF p2) {
			// Squared distance, enough for comparisons; callers take the root when they need a
			// length.
			return Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2);
		}
		/// <summary>
		/// Inserts p before the first point after index 0 that lies farther from poly[0] than p.
		/// With fewer than two points, or when p is farther than all of them, nothing is inserted.
		/// </summary>
		protected void SortedInsert(Polygon poly, PointF p) {
			//do not use start index
			int i = 1;
			while (i < poly.Count && sqDist(poly[0], p) > sqDist(poly[0], poly[i])) {
				i++;
			}
			if (i < poly.Count) {
				poly.Insert(i, p);
			}
		}

		/// <summary>
		/// Orders by x, then y, with exact float comparison; returns 0 only for identical
		/// coordinates.
		/// </summary>
		protected int PointFCompare(PointF p1, PointF p2) {
			if (p1.X < p2.X) {
				return -1;
			} else if (p1.X > p2.X) {
				return 1;
			} else {
				if (p1.Y < p2.Y) {
					return -1;
				} else if (p1.Y > p2.Y) {
					return 1;
				} else {
					return 0; // _equal
				}
			}
		}


		/// <summary>
		/// Intersection of the infinite lines through g1–g2 and k1–k2 from slope and intercept.
		/// Vertical lines are handled by taking their x; parallel lines, or two vertical ones,
		/// divide by zero in float and give infinite or NaN coordinates. Example: g from (0,0) to
		/// (400,0) and k from (200,−100) to (200,300) give (200, 0).
		/// </summary>
		protected PointF intersect(PointF g1, PointF g2, PointF k1, PointF k2) {
			//Sonderfall G vertikal
			float aG = 0;
			float bG = 0;
			float cG = 0;
			float bK = 0;
			float cK = 0;
			PointF result = new PointF();

			if (g1.X == g2.X) { //G vertikal
				bK = (k2.Y - k1.Y) / (k2.X - k1.X);
				cK = k1.Y - bK * k1.X;
				result.X = g1.X;
				result.Y = bK * g1.X + cK;
				return result;
			} else if (k1.X == k2.X) { //Schnittpunkt x-Wert übernehmen, y der Geradengleichung entnehmen
				aG = (g2.Y - g1.Y) / (g2.X - g1.X);
				cG = g1.Y - aG * g1.X;
				result.X = k1.X;
				result.Y = aG * k1.X + cG;
				return result;
			} else {
				aG = (g2.Y - g1.Y) / (g2.X - g1.X);
				bK = (k2.Y - k1.Y) / (k2.X - k1.X);

				cG = g1.Y - aG * g1.X;
				cK = k1.Y - bK * k1.X;

				// Solves aG·x + cG = bK·x + cK for x.
				result.X = (cK - cG) / (aG - bK);
				result.Y = result.X * aG + cG;
				return result;
			}
		}

		/// <summary>
		/// Builds the load case set of one wall from dead load, roof and floor live loads and wind,
		/// computes the ordinary and rare load cases, runs the normal-force, shear and edge-strain
		/// evidences for each, stores both sets on the wall, and adds summary records naming failed
		/// or governing load cases. Needs CalcWallShearForces and PrepareWeightSums for this floor.
		/// </summary>
		protected virtual void CalcWindEvidences_PartialSafetyFactorsConcept(BuildingDINcomp_base building, Floor f, int floorIndex, Wall w) {
			LoadCaseSet lcSet = new LoadCaseSet();
			lcSet.ActualDeadLoad = new Load(Load.LoadType.deadLoad, 1);
			StressResultants_Wall actDeadLoadCharacValues = lcSet.ActualDeadLoad.CharacteristicVals;
			double normalForceFootDeadLoad = 0, totalEquVolume = 0;
			// Same dead load sum as in CalcWallNormalForces.
			for (int i = building.floors.Count - 1; i >= floorIndex; i--) {
				// Same wall self weight and finishing sum as in CalcWallNormalForces, but without
				// loadFactor.
				normalForceFootDeadLoad += w.Width / 1000.0 * (building.floors[i].Height / 100 * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000);
				//Ausbaulast above top of floor (right)
				double ausb = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]); //[kN/m^2]
				double volPerM = building.floors[i].Height / 100 * ausb; //[kN/m]
				normalForceFootDeadLoad += volPerM;
			}
			normalForceFootDeadLoad *= w.Length/100;

			MaterialSlab_roof topMat = building.floors[building.floors.Count - 1].slab.Material as MaterialSlab_roof;
			// psi here holds only the roof self weight; the roof live loads become separate loads
			// below.
			double psi = topMat != null ? topMat.RoofSelfWeight : 0;
			if (building.RoofLoadDistrMode != Building.RoofLoadDistributionMode.unitLoad) {
				psi *= w.RoofLoadDistrFactor;
				psi *= building.floors[0].slab.edgePolygon.Area() / 10000; //m²
			} else {
				psi *= ((DINCompSpecifics_Wall)w.CalcVals).UnitLoad;
				psi *= w.Length / 100;
			}

			// Only the slab self weight enters the dead load; the slab live loads are loads of
			// their own.
			double SlWeightSum = ((DINCompSpecifics_Floor)f.CalcVals).SlabWeightSum * ((DINCompSpecifics_Wall)w.CalcVals).UnitLoad * (w.Length / 100);

			//Ausbaulast above top of floor
			double ausbRoof = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]); //[kN/m^2]
			double volRoof = (w.Length / 100) * ((f.Height) / 100) * ausbRoof; //[kN]

			actDeadLoadCharacValues.NormalForceFoot = psi + SlWeightSum + normalForceFootDeadLoad;
			actDeadLoadCharacValues.NormalForceMiddle = actDeadLoadCharacValues.NormalForceFoot -
				w.Width / 1000.0 * (f.Height / 100) / 2 * (w.Length / 100) *
				Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000 - volRoof/2;
			// Head force = foot force minus the full storey's wall weight and finishing load.
			actDeadLoadCharacValues.NormalForceHead = actDeadLoadCharacValues.NormalForceFoot -
				w.Width / 1000.0 * (f.Height / 100) * (w.Length/100) *
				Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000 - volRoof;

			lcSet.ActualLiveLoads = new List<Load>();
			// ActualLiveLoads ends up ordered as roof load A, second roof load if used, floor live
			// load for non-top floors, then wind; SaveCSTest labels its rows in this order.
			Load loadA = new Load(), loadB = new Load();
			loadA.LType = Load.LoadType.workingLoadA;
			loadB.LType = Load.LoadType.snow;

			MaterialSlab_roof mS = building.floors[building.floors.Count - 1].slab.Material as MaterialSlab_roof;

			// Roof loads exist only with a roof-type slab on top; they reach the wall the same way
			// as the roof self weight.
			if (mS != null) {
				loadA.psi0 = mS.psi_0_1;
				loadB.psi0 = mS.psi_0_2;
				double liveLoad1 = mS.LiveLoad1;
				double liveLoad2 = mS.LiveLoad2;
				if (building.RoofLoadDistrMode != Building.RoofLoadDistributionMode.unitLoad) {
					liveLoad1 *= w.RoofLoadDistrFactor;
					liveLoad1 *= building.floors[0].slab.edgePolygon.Area() / 10000; //m²
					liveLoad2 *= w.RoofLoadDistrFactor;
					liveLoad2 *= building.floors[0].slab.edgePolygon.Area() / 10000; //m²
				} else {
					liveLoad1 *= ((DINCompSpecifics_Wall)w.CalcVals).UnitLoad;
					liveLoad1 *= w.Length / 100;
					liveLoad2 *= ((DINCompSpecifics_Wall)w.CalcVals).UnitLoad;
					liveLoad2 *= w.Length / 100;
				}
				loadA.CharacteristicVals.NormalForceFoot = liveLoad1;
				loadA.CharacteristicVals.NormalForceMiddle = liveLoad1;
				loadA.CharacteristicVals.NormalForceHead = liveLoad1;
				loadB.CharacteristicVals.NormalForceFoot = liveLoad2;
				loadB.CharacteristicVals.NormalForceMiddle = liveLoad2;
				loadB.CharacteristicVals.NormalForceHead = liveLoad2;
				lcSet.ActualLiveLoads.Add(loadA);
				// The second roof load joins only when the roof material uses it.
				if (mS.UseSecondLiveLoad) {
					lcSet.ActualLiveLoads.Add(loadB);
				}
			}

			// Non-top floors get one further live load: LiveLoad1 of every slab from this floor up
			// to, but not including, the top, × UnitLoad × wall length, with psi_0_1 of this
			// floor's slab.
			if (floorIndex < building.floors.Count - 1) {
				Load loadF = new Load(Load.LoadType.workingLoadA, f.slab.Material.psi_0_1);
				double liveLoadSumFloors = 0;
				for (int i = floorIndex; i < building.floors.Count - 1; i++) {
					liveLoadSumFloors += building.floors[i].slab.Material.LiveLoad1;
				}
				liveLoadSumFloors *= ((DINCompSpecifics_Wall)w.CalcVals).UnitLoad * (w.Length / 100);
				loadF.CharacteristicVals.NormalForceFoot = liveLoadSumFloors;
				loadF.CharacteristicVals.NormalForceMiddle = liveLoadSumFloors;
				loadF.CharacteristicVals.NormalForceHead = liveLoadSumFloors;
				lcSet.ActualLiveLoads.Add(loadF);
			}
			Load wind = new Load(Load.LoadType.wind, 0.6);
			// The wind direction with the larger foot shear governs; a tie takes the positive
			// case.
			if (((DINCompSpecifics_Wall)w.CalcVals).ShearForceWindFoot >= ((DINCompSpecifics_Wall)w.CalcVals).ShearForceWindFootNeg) {
				wind.CharacteristicVals.ShearForceFoot = ((DINCompSpecifics_Wall)w.CalcVals).ShearForceWindFoot;
				wind.CharacteristicVals.ShearForceMiddle = ((DINCompSpecifics_Wall)w.CalcVals).ShearForceWindMiddle;
				wind.CharacteristicVals.ShearForceHead = ((DINCompSpecifics_Wall)w.CalcVals).ShearForceWindFoot;
				wind.CharacteristicVals.MomentumFoot = ((DINCompSpecifics_Wall)w.CalcVals).MomentumWindFoot;
				wind.CharacteristicVals.MomentumMiddle = ((DINCompSpecifics_Wall)w.CalcVals).MomentumWindMiddle;
				// Head moment = foot moment − storey height × foot shear.
				wind.CharacteristicVals.MomentumHead = ((DINCompSpecifics_Wall)w.CalcVals).MomentumWindFoot -
					f.Height/100 * wind.CharacteristicVals.ShearForceFoot;
			} else {
				wind.CharacteristicVals.ShearForceFoot = ((DINCompSpecifics_Wall)w.CalcVals).ShearForceWindFootNeg;
				wind.CharacteristicVals.ShearForceMiddle = ((DINCompSpecifics_Wall)w.CalcVals).ShearForceWindMiddleNeg;
				wind.CharacteristicVals.ShearForceHead = ((DINCompSpecifics_Wall)w.CalcVals).ShearForceWindFootNeg;
				wind.CharacteristicVals.MomentumFoot = ((DINCompSpecifics_Wall)w.CalcVals).MomentumWindFootNeg;
				wind.CharacteristicVals.MomentumMiddle = ((DINCompSpecifics_Wall)w.CalcVals).MomentumWindMiddleNeg;
				wind.CharacteristicVals.MomentumHead = ((DINCompSpecifics_Wall)w.CalcVals).MomentumWindFootNeg -
					f.Height/100 * wind.CharacteristicVals.ShearForceFoot;
			}
			lcSet.ActualLiveLoads.Add(wind);


			// The rare set is copied before CalcLoadCases runs, so both sets start from the same
			// actions.
			LoadCaseSet lcSetRare = new LoadCaseSet(lcSet); //with same actual variables

			lcSet.CalcLoadCases();
			lcSetRare.CalcLoadCasesRare();

			// Each load case gets fresh resistances and rated values before its evidences run.
			foreach(LoadCase lcIt in lcSet.LoadCases) {
				lcIt.Resistances = new Resistances_Wall();
				lcIt.CalcRatedVals();
				
				NormalForceEvidence nfEquIt = new NormalForceEvidence();
				nfEquIt.CalcEvidence(building, f, w, lcIt, this, true);

				ShearForceEvidence sfEquIt = new ShearForceEvidence();
				sfEquIt.CalcEvidence(building, f, w, lcIt, this);
			}
			foreach (LoadCase lcIt in lcSetRare.LoadCases) {
				lcIt.Resistances = new Resistances_Wall();
				lcIt.CalcRatedValsRare();
				EdgeStrainEvidence esEquIt = new EdgeStrainEvidence();
				esEquIt.CalcEvidence(building, f, w, lcIt, this);
			}
			((DINCompSpecifics_Wall)w.CalcVals).LoadCases = lcSet;
			((DINCompSpecifics_Wall)w.CalcVals).LoadCasesRare = lcSetRare;

			#region 4149 (Gesamtkonzept hinzugefügt)
			// Summary: finds the load case with the highest utilisation for foot normal force,
			// foot shear and mid-height normal force, and lists every failing case index.
			DINCompSpecifics_Wall dcS = ((DINCompSpecifics_Wall)w.CalcVals);
			LoadCase maxNLoad = null;
			LoadCase maxVLoad = null;
			LoadCase maxELoad = null;
			LoadCase maxMLoad = null;
			double maxNLoadVal = 0;
			double maxVLoadVal = 0;
			double maxELoadVal = 0;
			double maxMLoadVal = 0;
			List<int> nFailLoadCases = new List<int>();
			List<int> vFailLoadCases = new List<int>();
			List<int> eFailLoadCases = new List<int>();
			List<int> mFailLoadCases = new List<int>();
			foreach (LoadCase lc in dcS.LoadCases.LoadCases) {
                // compare max normal forces
                if (maxNLoadVal < lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot) {
					// Utilisation = rated action / resistance; a case becomes governing only when
					// its ratio exceeds the current maximum, which starts at 0, so if no ratio is
					// positive the governing case stays null and its index in the text is −1.
					maxNLoad = lc;
					maxNLoadVal = lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot;
				}
                // compare max shear forces
                if (maxVLoadVal < lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot) {
					maxVLoad = lc;
					maxVLoadVal = lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot;
				}
                // compare maximum normal forces in wall center. Wall center calculation only for unlicenced walls.
                if (!(w.Material is MaterialLicencedMasonry) && maxMLoadVal < lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle) {
					maxMLoad = lc;
					maxMLoadVal = lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle;
				}
				// add force failed load cases to failed list
				if (Double.IsNaN(lc.Resistances.MaxNormalForceFoot) || lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot > 1) {
					// A case fails on a NaN resistance or a utilisation above 1; indices are
					// zero-based positions in the list.
					nFailLoadCases.Add(dcS.LoadCases.LoadCases.IndexOf(lc));
				}
				if (Double.IsNaN(lc.Resistances.MaxShearForceFoot) || lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot > 1) {
					vFailLoadCases.Add(dcS.LoadCases.LoadCases.IndexOf(lc));
				}
				if (!(w.Material is MaterialLicencedMasonry)) {
					if (Double.IsNaN(lc.Resistances.MaxNormalForceMiddle) || lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle > 1) {
						mFailLoadCases.Add(dcS.LoadCases.LoadCases.IndexOf(lc));
					}
				}
			}
			// Edge strain is judged on the rare cases, and only on those with a defined eps_D.
			foreach (LoadCase lc in dcS.LoadCasesRare.LoadCases) {
                // compare max edge strain
                if (!Double.IsNaN(lc.Resistances.eps_D)) {
                    // larger loads, therefore not in else if!
                    if (maxELoadVal < lc.Resistances.eps_R) {
                        maxELoad = lc;
                        maxELoadVal = lc.Resistances.eps_R;
                    }
                    // Failure when eps_R exceeds 0.0001.
                    if (lc.Resistances.eps_R > 0.0001) { //a tolerance is added to avoid false failure message (floating errors)
                        eFailLoadCases.Add(dcS.LoadCasesRare.LoadCases.IndexOf(lc));
                    }
				}
			}

			// failed load case tolerance rounding and text generation
			StringBuilder sb = new StringBuilder();
			// Failed indices are joined as "0, 3, 5".
			if (nFailLoadCases.Count > 0) {
				sb.Append(nFailLoadCases[0]);
				for (int i = 1; i < nFailLoadCases.Count; i++) {
					sb.Append(String.Format(", {0}", nFailLoadCases[i]));
				}
			}
			EvidenceStatus rg = new EvidenceStatus("NormalForceFootWind", true, true, Properties.Text_DIN_comp_basics.EvidenceStatusResText_NormalForceFootWind);
			if (nFailLoadCases.Count > 0) {
				rg.provided = false;
				rg.resultText += String.Format(Properties.Text_DIN_comp_basics.EvidenceStatusResTextPart_NormalForceFootWind_FailedLFKs, sb.ToString());
			} else {
				// Without failures the text names the governing load case.
				rg.resultText += String.Format(Properties.Text_DIN_comp_basics.EvidenceStatusResTextPart_NormalForceFootWind_massg_LFK, dcS.LoadCases.LoadCases.IndexOf(maxNLoad));
			}
			dcS.wallEvidences.Add(rg);
			//center force failed load case tolerance rounding and text generation
			sb = new StringBuilder();
			if (mFailLoadCases.Count > 0) {
				sb.Append(mFailLoadCases[0]);
				for (int i = 1; i < mFailLoadCases.Count; i++) {
					sb.Append(String.Format(", {0}", mFailLoadCases[i]));
				}
			}
			// Text for the mid-height summary is built the same way from mFailLoadCases and
			// maxMLoad.
			EvidenceStatus rv = new EvidenceStatus("NormalForceMiddleWind", true, true, Properties.Text_DIN_comp_basics.EvidenceStatusResText_NormalForceMiddleWind);
			if (mFailLoadCases.Count > 0) {
				rv.provided = false;
				rv.resultText += String.Format(Properties.Text_DIN_comp_basics.EvidenceStatusResTextPart_NormalForceMiddleWind_FailedLFKs, sb.ToString());
			} else {
				rv.resultText += String.Format(Properties.Text_DIN_comp_basics.EvidenceStatusResTextPart_NormalForceMiddleWind_massg_LFK, dcS.LoadCases.LoadCases.IndexOf(maxMLoad));
			}
			// edge-strain failed load case tolerance rounding and text generation
			sb = new StringBuilder();
			if (eFailLoadCases.Count > 0) {
				sb.Append(eFailLoadCases[0]);
				for (int i = 1; i < eFailLoadCases.Count; i++) {
					sb.Append(String.Format(", {0}", eFailLoadCases[i]));
				}
			}
			EvidenceStatus rgRe = new EvidenceStatus("EdgeStrainWind", true, true, Properties.Text_DIN_comp_basics.EvidenceStatusResText_EdgeStrainWind);
            // With no defined edge-strain case the record is marked neither accomplished nor
            // provided and gets the not-required text.
            if (maxELoad == null || Double.IsNaN(maxELoad.Resistances.eps_D)) {
                rgRe.accomplished = false;
                rgRe.provided = false;
                rgRe.resultText += Properties.Text_DIN_comp_basics.EvidenceStatusResTextPart_EdgeStrainWind_nicht_erforderlich;
            } else if (eFailLoadCases.Count > 0) {
				rgRe.provided = false;
				rgRe.resultText += String.Format(Properties.Text_DIN_comp_basics.EvidenceStatusResTextPart_EdgeStrainWind_FailedLFKs, sb.ToString());
			} else {
				rgRe.resultText += String.Format(Properties.Text_DIN_comp_basics.EvidenceStatusResTextPart_EdgeStrainWind_massg_LFK, dcS.LoadCasesRare.LoadCases.IndexOf(maxELoad));
			}
			dcS.wallEvidences.Add(rgRe);
			// shear force failed load case tolerance rounding and text generation
			sb = new StringBuilder();
			if (vFailLoadCases.Count > 0) {
				sb.Append(vFailLoadCases[0]);
				for (int i = 1; i < vFailLoadCases.Count; i++) {
					sb.Append(String.Format(", {0}", vFailLoadCases[i]));
				}
			}
			EvidenceStatus rgQ = new EvidenceStatus("ShearForceFootWind", true, true, Properties.Text_DIN_comp_basics.EvidenceStatusResText_ShearForceFootWind);
			if (vFailLoadCases.Count > 0) {
				rgQ.provided = false;
				rgQ.resultText += String.Format(Properties.Text_DIN_comp_basics.EvidenceStatusResTextPart_ShearForceFootWind_FailedLFKs, sb.ToString());
			} else {
				rgQ.resultText += String.Format(Properties.Text_DIN_comp_basics.EvidenceStatusResTextPart_ShearForceFootWind_massg_LFK, dcS.LoadCases.LoadCases.IndexOf(maxVLoad));
			}
			dcS.wallEvidences.Add(rgQ);
			#endregion
		}

		/// <summary>
		/// Writes two spreadsheet files to the din_na folder: one with the characteristic actions
		/// and ordinary load cases of every supporting wall, one with the rare load cases and
		/// edge-strain values. Needs LoadCases and LoadCasesRare on every supporting wall.
		/// </summary>
		protected void SaveCSTest(BuildingDINcomp_base building) {
			//english number format instead of local, to avoid NAN expressions in excel file
			CultureInfo oldCult = Thread.CurrentThread.CurrentCulture;
			// en-US makes double.ToString write a dot decimal so number cells parse; the old
			// culture returns in finally.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try{
			Workbook book = new Workbook();
			book.Properties.Created = System.DateTime.Now;
			//Header style
			WorksheetStyle hS = book.Styles.Add("Header1");
			hS.Font.Bold = true;
			hS.Alignment.Horizontal = StyleHorizontalAlignment.Center;

			//Datenauswertung
			foreach (Floor f in building.floors) {
				// One action sheet per floor, numbered from 1.
				Worksheet evSheet = book.Worksheets.Add(String.Format("Einwirkungen Stockwerk {0}", building.floors.IndexOf(f) + 1));
				evSheet.Table.Columns.Add().AutoFitWidth = true;
				WorksheetRow ContctRow = evSheet.Table.Rows.Add();
				ContctRow.Cells.Add();
				ContctRow.Cells.Add();
				WorksheetCell hCell = new WorksheetCell("Normalkraft", "Header1");
				// MergeAcross 2 spans three columns for head, middle and foot; the three headers
				// start at columns 3, 6 and 9.
				hCell.MergeAcross = 2;
				ContctRow.Cells.Add(hCell);
				hCell = new WorksheetCell("Querkraft", "Header1");
				hCell.Index = 6;
				hCell.MergeAcross = 2;
				ContctRow.Cells.Add(hCell);
				hCell = new WorksheetCell("Moment", "Header1");
				hCell.Index = 9;
				hCell.MergeAcross = 2;
				ContctRow.Cells.Add(hCell);
				foreach (Wall w in f.walls) {
					if (w.IsSupporting) {
						ContctRow = evSheet.Table.Rows.Add();
						ContctRow.Cells.Add("Einwirkungs-Nr.");
						ContctRow.Cells.Add(w.NameText);
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						WorksheetRow contentRow = evSheet.Table.Rows.Add();
						contentRow.Cells.Add("0");
						contentRow.Cells.Add("Eigengewicht");
						// ValueList of the characteristic values fills the head/middle/foot
						// columns.
						foreach (double d in ((DINCompSpecifics_Wall)w.CalcVals).LoadCases.ActualDeadLoad.CharacteristicVals.ValueList) {
							contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
						}

						// ALoadIt walks ActualLiveLoads in the order set in
						// CalcWindEvidences_PartialSafetyFactorsConcept; the optional rows test
						// the top slab's UseSecondLiveLoad and the floor position, tracking the
						// optional loads added there.
						int ALoadIt = 0;
						contentRow = evSheet.Table.Rows.Add();
						contentRow.Cells.Add((++ALoadIt).ToString());
						contentRow.Cells.Add("Verkehrslast Dach");
						foreach (double d in ((DINCompSpecifics_Wall)w.CalcVals).LoadCases.ActualLiveLoads[ALoadIt - 1].CharacteristicVals.ValueList) {
							contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
						}
						if (((Building)building).floors[((Building)building).floors.Count - 1].slab.Material.UseSecondLiveLoad) {
							contentRow = evSheet.Table.Rows.Add();
							contentRow.Cells.Add((++ALoadIt).ToString());
							contentRow.Cells.Add("Schnee");
							foreach (double d in ((DINCompSpecifics_Wall)w.CalcVals).LoadCases.ActualLiveLoads[ALoadIt - 1].CharacteristicVals.ValueList) {
								contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
							}
						}
						if (((Building)building).floors.IndexOf(f) < ((Building)building).floors.Count - 1) {
							contentRow = evSheet.Table.Rows.Add();
							contentRow.Cells.Add((++ALoadIt).ToString());
							contentRow.Cells.Add("Verkehrslast Zwischendecken");
							foreach (double d in ((DINCompSpecifics_Wall)w.CalcVals).LoadCases.ActualLiveLoads[ALoadIt - 1].CharacteristicVals.ValueList) {
								contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
							}
						}
						contentRow = evSheet.Table.Rows.Add();
						contentRow.Cells.Add((++ALoadIt).ToString());
						contentRow.Cells.Add("Wind");
						foreach (double d in ((DINCompSpecifics_Wall)w.CalcVals).LoadCases.ActualLiveLoads[ALoadIt - 1].CharacteristicVals.ValueList) {
							contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
						}

						evSheet.Table.Rows.Add();
						Worksheet sheet = book.Worksheets.Add(String.Format("Lastfälle S{0}_{1}", building.floors.IndexOf(f) + 1, w.NameText));
						// Column offset: load case number, dead load flag, leading action and one
						// flag per live load, so with three live loads the rated values start at
						// column 7.
						int NoFAPos = 3 + ((DINCompSpecifics_Wall)w.CalcVals).LoadCases.ActualLiveLoads.Count;
						ContctRow = sheet.Table.Rows.Add();
						hCell = new WorksheetCell("Normalkraft", "Header1");
						hCell.Index = NoFAPos + 1;
						hCell.MergeAcross = 2;
						ContctRow.Cells.Add(hCell);
						hCell = new WorksheetCell("Querkraft", "Header1");
						hCell.Index = NoFAPos + 4;
						hCell.MergeAcross = 2;
						ContctRow.Cells.Add(hCell);
						hCell = new WorksheetCell("Moment", "Header1");
						hCell.Index = NoFAPos + 7;
						hCell.MergeAcross = 2;
						ContctRow.Cells.Add(hCell);
						hCell = new WorksheetCell("aufnehmbare Normalkraft", "Header1");
						hCell.Index = NoFAPos + 10;
						hCell.MergeAcross = 2;
						ContctRow.Cells.Add(hCell);
						hCell = new WorksheetCell("aufnehmbare Querkraft", "Header1");
						hCell.Index = NoFAPos + 13;
						hCell.MergeAcross = 2;
						ContctRow.Cells.Add(hCell);

						ContctRow = sheet.Table.Rows.Add();
						ContctRow.Cells.Add("Lastfall");
						ContctRow.Cells.Add("st. Einw. günstig?");
						ContctRow.Cells.Add("Haupteinw. veränderl.");
						for (int i = 1; i <= ((DINCompSpecifics_Wall)w.CalcVals).LoadCases.ActualLiveLoads.Count; i++) {
							ContctRow.Cells.Add(String.Format("verä. Einw. {0} günstig?", i));
						}
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						int loadCaseIt = 0;
						foreach (LoadCase lc in ((DINCompSpecifics_Wall)w.CalcVals).LoadCases.LoadCases) {
							contentRow = sheet.Table.Rows.Add();
							contentRow.Cells.Add((++loadCaseIt).ToString());
							contentRow.Cells.Add(lc.DeadLoad.IsConvenient.ToString());
							contentRow.Cells.Add(lc.LiveLoads[0].OrigIndex.ToString());
							// Favourable flags are written in OrigIndex order, 1 up to the count,
							// whatever the order of LiveLoads in the case.
							for (int i = 1; i <= lc.LiveLoads.Count; i++) {
								foreach (Load ld in lc.LiveLoads) {
									if (ld.OrigIndex == i) {
										contentRow.Cells.Add(ld.IsConvenient.ToString());
									}
								}
							}
							foreach (double d in lc.RatedVals.ValueList) {
								contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
							}
							// NaN resistances go in as text cells, since a number cell cannot hold
							// NaN.
							foreach (double d in lc.Resistances.ValueList) {
								if (Double.IsNaN(d)) {
									contentRow.Cells.Add(new WorksheetCell(d.ToString()));
								} else {
									contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
								}
							}
						}
					}
				}
			}
			// The first workbook is saved before the second is built.
			book.Save(ZALRINIX.Basics.UserPath + "\\din_na\\loadCases.xls");

			//Randdehnungsnachweis
			book = new Workbook();
			book.Properties.Created = System.DateTime.Now;
			// The header style is added to the new workbook so the Header1 name resolves there as
			// well.
			book.Styles.Add(hS);

			//Datenauswertung
			foreach (Floor f in building.floors) {
				Worksheet evSheet = book.Worksheets.Add(String.Format("Einwirkungen Stockwerk {0}", building.floors.IndexOf(f) + 1));
				evSheet.Table.Columns.Add().AutoFitWidth = true;
				WorksheetRow ContctRow = evSheet.Table.Rows.Add();
				ContctRow.Cells.Add();
				ContctRow.Cells.Add();
				WorksheetCell hCell = new WorksheetCell("Normalkraft", "Header1");
				hCell.MergeAcross = 2;
				ContctRow.Cells.Add(hCell);
				hCell = new WorksheetCell("Querkraft", "Header1");
				hCell.Index = 6;
				hCell.MergeAcross = 2;
				ContctRow.Cells.Add(hCell);
				hCell = new WorksheetCell("Moment", "Header1");
				hCell.Index = 9;
				hCell.MergeAcross = 2;
				ContctRow.Cells.Add(hCell);
				foreach (Wall w in f.walls) {
					if (w.IsSupporting) {
						ContctRow = evSheet.Table.Rows.Add();
						ContctRow.Cells.Add("Einwirkungs-Nr.");
						ContctRow.Cells.Add(w.NameText);
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Kopf");
						ContctRow.Cells.Add("Mitte");
						ContctRow.Cells.Add("Fuß");
						WorksheetRow contentRow = evSheet.Table.Rows.Add();
						contentRow.Cells.Add("0");
						contentRow.Cells.Add("Eigengewicht");
						foreach (double d in ((DINCompSpecifics_Wall)w.CalcVals).LoadCasesRare.ActualDeadLoad.CharacteristicVals.ValueList) {
							contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
						}

						int ALoadIt = 0;
						contentRow = evSheet.Table.Rows.Add();
						contentRow.Cells.Add((++ALoadIt).ToString());
						contentRow.Cells.Add("Verkehrslast Dach");
						foreach (double d in ((DINCompSpecifics_Wall)w.CalcVals).LoadCasesRare.ActualLiveLoads[ALoadIt - 1].CharacteristicVals.ValueList) {
							contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
						}
						if (((Building)building).floors[((Building)building).floors.Count - 1].slab.Material.UseSecondLiveLoad) {
							contentRow = evSheet.Table.Rows.Add();
							contentRow.Cells.Add((++ALoadIt).ToString());
							contentRow.Cells.Add("Schnee");
							foreach (double d in ((DINCompSpecifics_Wall)w.CalcVals).LoadCasesRare.ActualLiveLoads[ALoadIt - 1].CharacteristicVals.ValueList) {
								contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
							}
						}
						if (((Building)building).floors.IndexOf(f) < ((Building)building).floors.Count - 1) {
							contentRow = evSheet.Table.Rows.Add();
							contentRow.Cells.Add((++ALoadIt).ToString());
							contentRow.Cells.Add("Verkehrslast Zwischendecken");
							foreach (double d in ((DINCompSpecifics_Wall)w.CalcVals).LoadCasesRare.ActualLiveLoads[ALoadIt - 1].CharacteristicVals.ValueList) {
								contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
							}
						}
						contentRow = evSheet.Table.Rows.Add();
						contentRow.Cells.Add((++ALoadIt).ToString());
						contentRow.Cells.Add("Wind");
						foreach (double d in ((DINCompSpecifics_Wall)w.CalcVals).LoadCasesRare.ActualLiveLoads[ALoadIt - 1].CharacteristicVals.ValueList) {
							contentRow.Cells.Add(new WorksheetCell(d.ToString(), DataType.Number));
						}

						evSheet.Table.Rows.Add();
						Worksheet sheet = book.Worksheets.Add(String.Format("Lastfälle S{0}_{1}", building.floors.IndexOf(f) + 1, w.NameText));
						// Rare sheets have fixed columns: case number, leading action, N, V and M
						// at the foot, eccentricity and the two strains.
						int NoFAPos = 2;
						ContctRow = sheet.Table.Rows.Add();
						hCell = new WorksheetCell("Normalkraft", "Header1");
						hCell.Index = NoFAPos + 1;
						ContctRow.Cells.Add(hCell);
						hCell = new WorksheetCell("Querkraft", "Header1");
						hCell.Index = NoFAPos + 2;
						ContctRow.Cells.Add(hCell);
						hCell = new WorksheetCell("Moment", "Header1");
						hCell.Index = NoFAPos + 3;
						ContctRow.Cells.Add(hCell);
						hCell = new WorksheetCell("Randdehnungsnachweis", "Header1");
						hCell.Index = NoFAPos + 4;
						hCell.MergeAcross = 2;
						ContctRow.Cells.Add(hCell);

						ContctRow = sheet.Table.Rows.Add();
						ContctRow.Cells.Add("Lastfall");
						ContctRow.Cells.Add("Haupteinw. veränderl.");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Fuß");
						ContctRow.Cells.Add("Ausmitte");
						ContctRow.Cells.Add("epsilon_D");
						ContctRow.Cells.Add("epsilon_R");
						int loadCaseRareIt = 0;
						foreach (LoadCase lc in ((DINCompSpecifics_Wall)w.CalcVals).LoadCasesRare.LoadCases) {
							contentRow = sheet.Table.Rows.Add();
							contentRow.Cells.Add((++loadCaseRareIt).ToString());
							contentRow.Cells.Add(lc.LiveLoads[0].OrigIndex.ToString());
							if (Double.IsNaN(lc.RatedVals.NormalForceFoot) || Double.IsInfinity(lc.RatedVals.NormalForceFoot)){
								contentRow.Cells.Add(new WorksheetCell(lc.RatedVals.NormalForceFoot.ToString()));
							} else {
								contentRow.Cells.Add(new WorksheetCell(lc.RatedVals.NormalForceFoot.ToString(), DataType.Number));
							}
							if (Double.IsNaN(lc.RatedVals.ShearForceFoot) || Double.IsInfinity(lc.RatedVals.ShearForceFoot)){
								contentRow.Cells.Add(new WorksheetCell(lc.RatedVals.ShearForceFoot.ToString()));
							} else {
								contentRow.Cells.Add(new WorksheetCell(lc.RatedVals.ShearForceFoot.ToString(), DataType.Number));
							}
							if (Double.IsNaN(lc.RatedVals.MomentumFoot) || Double.IsInfinity(lc.RatedVals.MomentumFoot)){
								contentRow.Cells.Add(new WorksheetCell(lc.RatedVals.MomentumFoot.ToString()));
							} else {
								contentRow.Cells.Add(new WorksheetCell(lc.RatedVals.MomentumFoot.ToString(), DataType.Number));
							}
							if (Double.IsNaN(lc.Resistances.excentricityFoot) || Double.IsInfinity(lc.Resistances.excentricityFoot)){
								contentRow.Cells.Add(new WorksheetCell(lc.Resistances.excentricityFoot.ToString()));
							} else {
								contentRow.Cells.Add(new WorksheetCell(lc.Resistances.excentricityFoot.ToString(), DataType.Number));
							}
							//epsilon_D/epsilon_R is NaN if exc >= 0.5
							if (Double.IsNaN(lc.Resistances.eps_D)) {
								// A NaN eps_D fills both strain cells with text instead of
								// numbers.
								contentRow.Cells.Add("entfällt");
								contentRow.Cells.Add("entfällt");
							} else {
								if (Double.IsInfinity(lc.Resistances.eps_D)) {
									contentRow.Cells.Add(new WorksheetCell(lc.Resistances.eps_D.ToString()));
								} else {
									contentRow.Cells.Add(new WorksheetCell(lc.Resistances.eps_D.ToString(), DataType.Number));
								}
								if (Double.IsNaN(lc.Resistances.eps_R) || Double.IsInfinity(lc.Resistances.eps_R)){
									contentRow.Cells.Add(new WorksheetCell(lc.Resistances.eps_R.ToString()));
								} else {
									contentRow.Cells.Add(new WorksheetCell(lc.Resistances.eps_R.ToString(), DataType.Number));
								}
							}
						}
					}
				}
			}
			book.Save(ZALRINIX.Basics.UserPath +"\\din_na\\loadCasesRanddehnung.xls");
			} catch (Exception exc) {
				throw exc;
			} finally {
				Thread.CurrentThread.CurrentCulture = oldCult;
			}
		}
		/// <summary>
		/// Debug run: writes the switches, runs the full calculation with default options, then
		/// runs the wind load-case evidences for every wall on every floor, supporting or not, and
		/// writes the spreadsheets, which cover supporting walls only.
		/// </summary>
		public override void StartDebugMode(Building b) {
			writeSwitches();
			doCalc(b, new Options());
			foreach (Floor f in b.floors) {
				int floorIndex = b.floors.IndexOf(f);
				foreach (Wall w in f.walls) {
					CalcWindEvidences_PartialSafetyFactorsConcept((BuildingDINcomp_base)b, f, floorIndex, w);
				}
			}
			SaveCSTest((BuildingDINcomp_base)b);
		}
	}
}
