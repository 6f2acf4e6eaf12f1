using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;
using DevExpress.XtraEditors;

// The old assembly namespaces; their classes now live in namespace ZALRINIX.
namespace DIN_EN_1998_basics { }
namespace DIN_EN_1998_NA_DE_basics { }

namespace ZALRINIX
{
    /// <summary>
    /// Class with basic stuff for calculation-methods according to DIN EN 1998-1 (see DIN4149_base).
    /// </summary>
    public abstract class DIN_EN_1998_basics : Norm
    {
        /// <summary>
        /// Parameters concerning DIN EN 1998-1/NA-DE calculation, read from a file like DINParams.xml.
        /// </summary>
        public class EC8NADEParameters
        {
            public double[] eqFactors;
            public UGClass[] ugParameters;
            public double[] signiLantatraFactors;
            public double[] useTypeFactors;
            public double[] useTypeFactorsTopFloor;
        }

        public struct UGClass
        {
            char _subSoilClass;
            char _bedrockClass;
            double _S;
            double _Tb;
            double _Tc;
            double _Td;

            public char SubSoilClass { get { return _subSoilClass; } set { _subSoilClass = value; } }
            public char BedrockClass { get { return _bedrockClass; } set { _bedrockClass = value; } }
            public double S { get { return _S; } set { _S = value; } }
            public double Tb { get { return _Tb; } set { _Tb = value; } }
            public double Tc { get { return _Tc; } set { _Tc = value; } }
            public double Td { get { return _Td; } set { _Td = value; } }
        }

        // path to parameter file
        private readonly string ParameterFile = AppDomain.CurrentDomain.BaseDirectory + "\\files\\EC8NADEParams.xml";

        /// <summary>
        /// made public for accessibility by the DIN EN dialogs, spectra and SE conditions
        /// </summary>
        public static EC8NADEParameters ec8nadeParams;

        /// <summary>
        /// Deserializes the parameters into ec8nadeParams (as DIN4149_base.InitNorm does with DINParams.xml).
        /// </summary>
        protected override void InitNorm()
        {
            try
            {
                using (FileStream fs = new FileStream(ParameterFile, FileMode.Open, FileAccess.Read))
                    ec8nadeParams = (EC8NADEParameters)new XmlSerializer(typeof(EC8NADEParameters)).Deserialize(fs);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Converts Integer representation of signifiance category to roman numerals
        /// </summary>
        public static String signiLantatra2Roman(int sLantatra)
        {
            return DIN4149_base.signiLantatra2Roman(sLantatra);
        }
    }

    /// <summary>
    /// Base of the calculation-methods according to DIN EN 1998-1/NA-DE with DIN EN 1996-1-1/NA-DE
    /// (the DIN EN analogue of DIN4149_base and DIN4149_comp_base).
    /// </summary>
    public abstract class DIN_EN_1998_NA_DE_basics : DIN_EN_1998_basics
    {
        /// <summary>
        /// Partial safety factors and switches for the DIN EN norms, stored in the global settings file.
        /// </summary>
        public class DIN_EN_1998_NA_DE_globals : NormGlobals
        {
            public enum DIN_EN_Calc_Method { Annex_DE, DIN_EN_delta_06, DIN_EN_delta_12, Design_spectrum_linear_default, EN_2020, NA_NCI_2010, NA_NCI_2023, NationalAnnex, Rules4332_1, Rules4332_2 }
            public enum DIN_EN_Resistence_Method { Annex_DIN_EN_6, Annex_K, BemessungHuber, CrookedStrap, DIN_EN_1996_1_1, DIN_EN_1996_1_1_Annex_K, DIN_EN_1996_1_5_4, DIN_EN_1996_NA_2013_02, DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK2, DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK3, DIN_EN_1998_NA_DE_vereinfacht, DIN_EN_Masonry, DN_EN_Masonry_with_enhanced_buckling_safety, Eurocode, FD_MXN, Forces_Capacities, Georgieva, M0, Method_A, Method_B, Simplified_Method, annex_k, bendingTheory, dA2021_1, dA2024, dR1, ds, eurocode_6, gammaMVorgabe, gammaMnach1996, licensedProducts, precisely, refined, rmExpectationValues, rmPeakValues, simplified, simplified22 }
            public enum DIN_EN_effectiveLength_Method { DIN, DIN_EN, DIN_EN_1996_1_1, DIN_EN_1996_1_1_NA_simplified, DIN_EN_1996_1_1_NCI, DIN_EN_1996_1_1_simplified, DIN_NCI, DIN_plusGeometry, EC6_DE_6_2011, IntermediatePlateMethod, Kr_times_H, NA_3_3, NCI, NULL_FIRST, Original, QS_methode, Vereinfacht, VereinfachtNationalerAnhang, elmKennert, gamm1996, nach1996DE, nci_Method, normal, oneThird, simplified }
            /// <summary>Unreinforced and clay_and_calc_silicone_block are 0, Confined and concrete_block 1: the globals dialogs
            /// (DIN_EN_1998_NA_DE_basics_globalsDlgAdv and DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg) use the value as list index.</summary>
            public enum MasonryType { Unreinforced, Confined, CM, ClayblockMasonry, CommonMasonry, ConfinedMasonry, GermanCalcSheet, NV_20pzMW_15TH, Porenbeton, URM, UnreinforcedMasonry, clay_and_calc_silicone_block = 0, concrete_block = 1, confined_masonry = 13, masonry, mtClay }
            /// <summary>Manual is 0 and Automatic 1: the globals dialog uses the value as list index.</summary>
            public enum EinspanngradCalcType { Manual, Automatic, EINSPANNGRAD_CALC_MAUERWERKSBAU, EINSPANNGRAD_CALC_SEISCON, OptIteration, SingleIteration, Tafel_Einspanngrad, WithFlange, WithFlangeLocal, s_Einspanngrad }

            protected bool _useTorsionFactor;
            protected bool _combinedLoad;
            protected bool _skipStaticSupports;
            protected double _gamma_M_EQ;
            protected double _gamma_M_Wind;
            protected double _gamma_C_EQ;
            protected double _gamma_C_Wind;
            protected double _gamma_S_EQ;
            protected double _gamma_S_Wind;

            public DIN_EN_Calc_Method CalcMethod;
            public DIN_EN_Resistence_Method ResistenceMethod;
            public DIN_EN_effectiveLength_Method EffectiveLengthMethod;
            public MasonryType masonryType;
            public EinspanngradCalcType einspanngradCalcType;

            /// <summary>
            /// Defaults as in DIN4149_comp_globals: gamma_C 1.5, gamma_S 1.15, gamma_M 1.2 (EQ) and 1.5 (wind).
            /// </summary>
            public DIN_EN_1998_NA_DE_globals()
                : base()
            {
                _gamma_C_EQ = 1.5;
                _gamma_C_Wind = 1.5;
                _gamma_S_EQ = 1.15;
                _gamma_S_Wind = 1.15;
                _gamma_M_EQ = 1.2;
                _gamma_M_Wind = 1.5;
                CalcMethod = DIN_EN_Calc_Method.Annex_DE;
            }

            public DIN_EN_1998_NA_DE_globals(DIN_EN_1998_NA_DE_globals orig)
                : base(orig)
            {
                Update(orig);
            }

            public void Update(DIN_EN_1998_NA_DE_globals orig)
            {
                base.Update(orig);
                _useTorsionFactor = orig._useTorsionFactor;
                _combinedLoad = orig._combinedLoad;
                _skipStaticSupports = orig._skipStaticSupports;
                _gamma_C_EQ = orig._gamma_C_EQ;
                _gamma_C_Wind = orig._gamma_C_Wind;
                _gamma_M_EQ = orig._gamma_M_EQ;
                _gamma_M_Wind = orig._gamma_M_Wind;
                _gamma_S_EQ = orig._gamma_S_EQ;
                _gamma_S_Wind = orig._gamma_S_Wind;
                CalcMethod = orig.CalcMethod;
                ResistenceMethod = orig.ResistenceMethod;
                EffectiveLengthMethod = orig.EffectiveLengthMethod;
                masonryType = orig.masonryType;
                einspanngradCalcType = orig.einspanngradCalcType;
            }

            public bool UseTorsionFactor { get { return _useTorsionFactor; } set { _useTorsionFactor = value; } }
            public bool CombinedLoad { get { return _combinedLoad; } set { _combinedLoad = value; } }
            public bool SkipStaticSupports { get { return _skipStaticSupports; } set { _skipStaticSupports = value; } }
            public double Gamma_M_EQ { get { return _gamma_M_EQ; } set { _gamma_M_EQ = value; } }
            public double Gamma_M_Wind { get { return _gamma_M_Wind; } set { _gamma_M_Wind = value; } }
            public double Gamma_C_EQ { get { return _gamma_C_EQ; } set { _gamma_C_EQ = value; } }
            public double Gamma_C_Wind { get { return _gamma_C_Wind; } set { _gamma_C_Wind = value; } }
            public double Gamma_S_EQ { get { return _gamma_S_EQ; } set { _gamma_S_EQ = value; } }
            public double Gamma_S_Wind { get { return _gamma_S_Wind; } set { _gamma_S_Wind = value; } }
        }

        public new DIN_EN_1998_NA_DE_globals Globals
        {
            get { return (DIN_EN_1998_NA_DE_globals)_globalSettings; }
        }

        /// <summary>
        /// Reads the parameters (base class) and builds the building tree: significance category
        /// and factor, earthquake zone, then behaviour factors, ground type and wind loads. The
        /// norms replace the last three entries with their own; InitBuilding relies on the order.
        /// </summary>
        protected override void InitNorm()
        {
            base.InitNorm();
            buildingTreeElems = new List<TreeListEntry>(6);
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Bedeutungskategorie, DevExpress.Utils.HorzAlignment.Center, true, TreeListEntry.entryType.building));
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Bedeutungsbeiwert, DevExpress.Utils.HorzAlignment.Center, true, TreeListEntry.entryType.building));
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Erdbebenzone, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.earthquake));
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Verhaltensbeiwerte, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.earthquake));
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.earthquake));
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Windlasten, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.wind));

            SEConditionsDIN_EN_1998_NA_DE.UsedNorm = this;
        }

        /// <summary>
        /// Initial values of a new building (as DIN4149_base.InitBuilding): significance category II
        /// with factor 1.0, earthquake zone 0, first floor 250 cm high. Call after InitNorm.
        /// </summary>
        protected override void InitBuilding(Building b)
        {
            BuildingDIN_EN_1998_base bd = (BuildingDIN_EN_1998_base)b;
            bd.SignificanceCategory = 2;
            buildingTreeElems[0].InitialValue = "II";
            bd.SignificanceFactor = 1.0;
            buildingTreeElems[1].InitialValue = "1.0";
            bd.EQZone = 0;
            buildingTreeElems[2].InitialValue = 0;
            bd.floors[0].Height = 250.0;
        }

        public override bool SingleFloorPlan
        {
            set
            {
                base.SingleFloorPlan = value;
                // Keeps the condition checks in step with the norm's floor plan mode.
                SEConditionsDIN_EN_1998_NA_DE.SingleFloorPlan = value;
            }
        }

        /// <summary>The DIN EN wall data (eccentricities) on the extended wall page.</summary>
        public override NormWallData_EditControl_Base GiveNormWallDataControl()
        {
            return new DIN_EN_1998_NA_DE_basics_WallData_EditControl();
        }

        public override Form GiveForm(string descr, Building b)
        {
            BuildingDIN_EN_1998_base bd = (BuildingDIN_EN_1998_base)b;
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Bedeutungskategorie)
                return new SigniLantatraDialog(bd.SignificanceCategory);
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Bedeutungsbeiwert)
                return new SigniFactorDialog(bd.SignificanceFactor);
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten)
                return new UseTypeDialog(bd.UseType);
            return null;
        }

        public override object GiveFormVal(string descr, Form dlg)
        {
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Bedeutungskategorie)
                return signiLantatra2Roman(((SigniLantatraDialog)dlg).SigniLantatra);
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Bedeutungsbeiwert)
                return ((SigniFactorDialog)dlg).SigniFactor;
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten && ((UseTypeDialog)dlg).UseType != 0)
                return ((UseTypeDialog)dlg).UseType;
            return null;
        }

        /// <summary>
        /// A category sets the factor from the parameter table; a factor entered directly resets the
        /// category to 0 (as DIN4149_base.UpdateBuildingVal).
        /// </summary>
        public override void UpdateBuildingVal(string descr, Form dlg, Building b)
        {
            BuildingDIN_EN_1998_base bd = (BuildingDIN_EN_1998_base)b;
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Bedeutungskategorie)
            {
                bd.SignificanceCategory = ((SigniLantatraDialog)dlg).SigniLantatra;
                if (bd.SignificanceCategory > 0)
                    bd.SignificanceFactor = ec8nadeParams.signiLantatraFactors[bd.SignificanceCategory - 1];
            }
            else if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Bedeutungsbeiwert)
            {
                bd.SignificanceFactor = ((SigniFactorDialog)dlg).SigniFactor;
                bd.SignificanceCategory = 0;
            }
            else if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten)
                bd.UseType = ((UseTypeDialog)dlg).UseType;
        }

        public override object GiveBuildingVal(string descr, Building b)
        {
            BuildingDIN_EN_1998_base bd = (BuildingDIN_EN_1998_base)b;
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Bedeutungskategorie)
                return signiLantatra2Roman(bd.SignificanceCategory);
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Bedeutungsbeiwert)
                return bd.SignificanceFactor;
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Erdbebenzone)
            {
                if (this.CanCustomSpectrum && bd.CustomSpectrum != null)
                    return Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
                return bd.EQZone;
            }
            return null;
        }

        public override bool doBatchCalc(Building b, Options opts)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void getTextResults(Building b, ref string results)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override DoubleInputForm GiveLiveLoadDlg(bool roof, Building b, int curfloor)
        {
            throw new Exception("The method or operation is obsolete.");
        }

        public override DoubleInputForm GiveCombCoeffDlg(bool roof, Building b, int curfloor)
        {
            throw new Exception("The method or operation is obsolete.");
        }

        public override DoubleInputForm GiveLiveLoadDlg(double liveLoad)
        {
            return new LiveLoadDialog(liveLoad);
        }

        public override DoubleInputForm GiveCombCoeffDlg(double combCoeff)
        {
            return new CombCoeffDialog(combCoeff);
        }

        public override void ShowSupremeFloorInfo()
        {
            SupremeFloorInfoDialog sfi = new SupremeFloorInfoDialog();
            sfi.ShowDialog();
            sfi.Dispose();
        }

        /// <summary>
        /// indicates successful completion of the simple evidence - checks
        /// </summary>
        public bool simpleEvidenceCompleted = false;

        /// <summary>
        /// whether the wind evidences are done too (decides the report chapters and result pages)
        /// </summary>
        public bool windActivated = false;

        protected List<Condition> seConditions = new List<Condition>();

        /// <summary>the simple evidence conditions of the norm (read by SEConditionsDIN_EN_1998_NA_DE)</summary>
        public List<Condition> SeConditions { get { return seConditions; } }

        /// <summary>
        /// Design ground acceleration a_g·S·gamma_I of the building's site, handed to the help dialogs
        /// of the simple evidence (as DIN_EN_1998_NA_DE_konstruktiv does with its SaP,R).
        /// </summary>
        protected double DesignGroundAccel(Building b)
        {
            BuildingDIN_EN_1998_base bd = (BuildingDIN_EN_1998_base)b;
            return ec8nadeParams.eqFactors[bd.EQZone] * ElasticSpectrum.Get_S(bd.SubSoilClass, bd.BedrockClass) * bd.SignificanceFactor;
        }

        public virtual EffectiveThicknessDialog GetEffectiveThicknessDialog(Building b)
        {
            return new EffectiveThicknessDialog(b, DesignGroundAccel(b));
        }

        public virtual EffectiveLengthDialog GetEffectiveLengthDialog(Building b)
        {
            return new EffectiveLengthDialog(b, this, DesignGroundAccel(b));
        }

        /// <summary>
        /// Resets every wall to supporting, or with the user restriction on to the user's own choice
        /// (as DIN4149_base.ResetSupportingWalls).
        /// </summary>
        protected void ResetSupportingWalls(Building b)
        {
            foreach (Floor floor in b.floors)
                foreach (Wall w in floor.walls)
                    w.IsSupporting = showIsSupporting ? w.IsSupportingByUser : true;
        }

        /// <summary>
        /// Base shear of the building in x and y (gfX, gfY); the norms with a modal calculation
        /// override it. The base has no such calculation and returns false.
        /// </summary>
        public virtual bool CalcGroundAccel(BuildingDIN_EN_1998_NA_DE_base building, double[,][,] stiffnessMatrices, ref double gfX, ref double gfY, LogForm calcOutput, bool silent)
        {
            return false;
        }

        // The storey calculation below is the one of DIN4149_comp_base for the DIN EN buildings.
		/// <summary>
		/// Rebuilds every upper floor as a copy of floor 0 while keeping the top slab material and
		/// the per-floor wind forces. Does nothing with one floor or fewer.
		/// </summary>
		public void SFP_CopyFirstFloor(BuildingDIN_EN_1998_NA_DE_base building) {
			if (building.floors.Count > 1) {
				// The top slab material is saved before the upper floors are removed, because it
				// usually differs from the intermediate slabs, for example a roof.
				Slab origSlab = building.floors[building.floors.Count - 1].slab;
				int matType = origSlab.MaterialType;
				MaterialSlab mat = origSlab.Material;
				// The wind forces are saved because the new floors copy floor 0 and would
				// otherwise inherit its wind values. Points of application are not saved, so they
				// come from floor 0.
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
				// The floor count stays the same. With 4 floors, three are removed and three
				// copies of floor 0 are added.
				int newFloorCount = building.floors.Count - 1;
				building.floors.RemoveRange(1, building.floors.Count - 1);
				for (int i = 0; i < newFloorCount; i++) {
					building.floors.Add(new Floor(building.floors[0]));
				}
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
		/// Sets the bending stiffness of each supporting wall and sums it into the floor. The
		/// stiffness midpoint is the stiffness-weighted mean of the wall centroids. Non-supporting
		/// walls add nothing.
		/// </summary>
		public void CalcMidpoints(BuildingDIN_EN_1998_NA_DE_base building, Floor f, double totalHeight) {
			double sumX = 0, sumY = 0;
			DIN_EN_CompSpecifics_Floor dcsF = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
			dcsF.StiffnessX = 0; 
			dcsF.StiffnessY = 0;
			foreach (Wall x in f.walls) {
				DIN_EN_CompSpecifics_Wall dcsW = (DIN_EN_CompSpecifics_Wall)x.CalcVals;
				if (x.IsSupporting) {
					// The modulus is stored in MPa; multiplying by 1000 gives kN/m², which fits
					// the lengths in m.
					double E = Convert.ToDouble(x.Material[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]) * 1000; //value saved in MPa
					// Length is stored in cm and width in mm, so a wall 500 cm long and 240 mm
					// wide gives A = 5 * 0.24 = 1.2 m².
					double A = x.Length / 100 * (x.Width/1000.0); //values saved in cm, mm
					// Wall direction, taken as the normal angle turned back by 90 degrees.
					double slopeAngle = x.NormalAngle - Math.PI / 2;
					// Calc center of wall via start/end
					dcsW.CentroidX = (x.X1s + ((x.X2s - x.X1s)/2)) / 100; //value saved in cm
					dcsW.CentroidY = (x.Y1s + ((x.Y2s - x.Y1s)/2)) / 100; //value saved in cm
					// Moment of inertia about the strong axis, l³·t/12. The 500 cm by 240 mm wall
					// gives 125 * 0.24 / 12 = 2.5 m⁴.
					dcsW.MomentOfInertia = Math.Pow(x.Length / 100, 3) * (x.Width/1000.0) / 12;
					// The DIN EN buildings have no shear reduction switch, so the moment of inertia is used as it is.
					dcsW.ReducedMomentOfInertia = dcsW.MomentOfInertia;
					// The stiffness is split by the wall direction; a wall along x has sin = 0, so
					// all of it goes to I_y.
					dcsW.I_x = dcsW.ReducedMomentOfInertia * Math.Pow(Math.Sin(slopeAngle), 2);
					dcsW.I_y = dcsW.ReducedMomentOfInertia * Math.Pow(Math.Cos(slopeAngle), 2);
					dcsW.BendingStiffnessX = dcsW.I_x * E;
					dcsW.BendingStiffnessY = dcsW.I_y * E;
					dcsW.BendingStiffness_ = dcsW.ReducedMomentOfInertia * E;
					// The x stiffness of the floor is the sum of the y components and the reverse,
					// so the naming is crossed. The midpoint lines below rely on exactly this
					// pairing.
					dcsF.StiffnessX += dcsW.BendingStiffnessY;
					dcsF.StiffnessY += dcsW.BendingStiffnessX;
					sumX += dcsW.BendingStiffnessX * dcsW.CentroidX;
					sumY += dcsW.BendingStiffnessY * dcsW.CentroidY;      
				}
			}

			PointF fin = f.Centroid();
			dcsF.CentroidX = fin.X / 100;
			dcsF.CentroidY = fin.Y / 100;
			// With no supporting wall in a direction the divisor is 0 and the midpoint becomes NaN
			// or infinity.
			dcsF.StiffnessMidpointX = sumX / dcsF.StiffnessY;
			dcsF.StiffnessMidpointY = sumY / dcsF.StiffnessX;
		}
		/// <summary>
		/// Closed-form inverse through the cofactors divided by the determinant. A singular matrix,
		/// for example with all walls parallel, gives infinities or NaN instead of an exception.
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
		/// Builds the 3×3 stiffness matrix of the floor in x, y and rotation about the floor
		/// centroid, then stores its inverse as the flexibility matrix. Needs the stiffness
		/// midpoint from CalcMidpoints.
		/// </summary>
		public void CalcFlexibilityMatrix(Floor f) {
			DIN_EN_CompSpecifics_Floor fc = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
			fc.TorsionalStiffness = 0;
			double[,] m = new double[3, 3];
			foreach (Wall w in f.walls) {
				DIN_EN_CompSpecifics_Wall wc = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
				if (w.IsSupporting) {
					// Torsional stiffness uses the distances to the stiffness midpoint, while the
					// matrix below uses the lever about the geometric centroid.
					wc.StiffPointDistX = Math.Abs(fc.StiffnessMidpointX - wc.CentroidX);
					wc.StiffPointDistY = Math.Abs(fc.StiffnessMidpointY - wc.CentroidY);
					fc.TorsionalStiffness += wc.BendingStiffnessX * Math.Pow(wc.StiffPointDistX, 2) + wc.BendingStiffnessY * Math.Pow(wc.StiffPointDistY, 2);
					wc.X1s_FCentr = w.X1s / 100 - fc.CentroidX;
					wc.Y1s_FCentr = w.Y1s / 100 - fc.CentroidY;
					wc.X2s_FCentr = w.X2s / 100 - fc.CentroidX;
					wc.Y2s_FCentr = w.Y2s / 100 - fc.CentroidY;
					wc.CentroidX_FCentr = wc.CentroidX - fc.CentroidX;
					wc.CentroidY_FCentr = wc.CentroidY - fc.CentroidY;
					// Signed perpendicular distance from the floor centroid to the wall line; it
					// is negated on the next line to get the sign convention the matrix needs.
					wc.ZeroDistance_FCentr = wc.X1s_FCentr * Math.Cos(w.NormalAngle) + wc.Y1s_FCentr * Math.Sin(w.NormalAngle);
					wc.ZeroDistance_FCentr = wc.ZeroDistance_FCentr * (-1);

					double normalXProj = Math.Cos(w.NormalAngle - (Math.PI / 2));
					double normalYProj = Math.Sin(w.NormalAngle - (Math.PI / 2));
					double xx = Math.Pow(normalXProj, 2);
					double yy = Math.Pow(normalYProj, 2);
					double xy = normalXProj * normalYProj;
					double xr = normalXProj * wc.ZeroDistance_FCentr;
					double yr = normalYProj * wc.ZeroDistance_FCentr;
					double rr = Math.Pow(wc.ZeroDistance_FCentr, 2);
					// Each wall adds its stiffness times the outer product of (cos, sin, r). Only
					// the upper triangle is summed; the lower triangle is mirrored after the loop.
					m[0, 0] += xx * wc.BendingStiffness_;
					m[0, 1] += xy * wc.BendingStiffness_;
					m[0, 2] += xr * wc.BendingStiffness_;
					m[1, 1] += yy * wc.BendingStiffness_;
					m[1, 2] += yr * wc.BendingStiffness_;
					m[2, 2] += rr * wc.BendingStiffness_;
				}
			}
			m[1, 0] = m[0, 1];
			m[2, 0] = m[0, 2];
			m[2, 1] = m[1, 2];
			fc.FlexibilityMatrix = Inverse3x3(m);
		}
		/// <summary>
		/// Extra eccentricities after the DIN formula, with JS = (Lx² + Ly²)/12. Also sets
		/// TorsionCondFulfilled to false when a torsional radius is too small, but never sets it
		/// back to true.
		/// </summary>
		public void CalcExtraExcentricities(BuildingDIN_EN_1998_NA_DE_base building, Floor f, double lengthX, double lengthY) {
			DIN_EN_CompSpecifics_Floor fc = (DIN_EN_CompSpecifics_Floor)f.CalcVals;

			// For a 10 m by 20 m floor, JS = (100 + 400) / 12 ≈ 41.7 m².
			double JS = (Math.Pow(lengthX, 2) + Math.Pow(lengthY, 2)) / (12);

			//eX
			if (fc.RealExcentricityX != 0) { //i.e. X != S
				// First cap: 0.1·(Lx+Ly)·sqrt(10·e/Lx), but never more than 0.1·(Lx+Ly). A
				// negative real eccentricity gives NaN from the square root.
				fc.ExtraExcentricityX = Math.Min(0.1 * (lengthX + lengthY) * Math.Sqrt(10 * fc.RealExcentricityX / lengthX), 0.1*(lengthX + lengthY));
				// Second cap from the quadratic torsion condition. Dividing by 2·e is why the zero
				// case is handled separately.
				fc.ExtraExcentricityX = Math.Min(fc.ExtraExcentricityX, (1 / (2 * fc.RealExcentricityX)) * (JS - Math.Pow(fc.RealExcentricityX, 2) - fc.TorsionalStiffness / fc.StiffnessY + Math.Sqrt(Math.Pow(JS + Math.Pow(fc.RealExcentricityX, 2) - fc.TorsionalStiffness/fc.StiffnessY, 2) + 4 * Math.Pow(fc.RealExcentricityX, 2) * (fc.TorsionalStiffness/fc.StiffnessY))));
			} else {
				fc.ExtraExcentricityX = 0;
			}
			//eY
			if (fc.RealExcentricityY != 0) { //i.e. Y != S
				fc.ExtraExcentricityY = Math.Min(0.1 * (lengthX + lengthY) * Math.Sqrt(10 * fc.RealExcentricityY / lengthY), 0.1*(lengthX + lengthY));
				fc.ExtraExcentricityY = Math.Min(fc.ExtraExcentricityY, (1 / (2 * fc.RealExcentricityY)) * (JS - Math.Pow(fc.RealExcentricityY, 2) - fc.TorsionalStiffness / fc.StiffnessX + Math.Sqrt(Math.Pow(JS + Math.Pow(fc.RealExcentricityY, 2) - fc.TorsionalStiffness/fc.StiffnessX, 2) + 4 * Math.Pow(fc.RealExcentricityY, 2) * (fc.TorsionalStiffness/fc.StiffnessX))));
			} else {
				fc.ExtraExcentricityY = 0;
			}

			// The condition fails when the squared torsional radius r² = KT/K is not larger than
			// JS + e².
			if (fc.TorsionalStiffness / fc.StiffnessY <= JS + Math.Pow(fc.RealExcentricityX, 2) || fc.TorsionalStiffness / fc.StiffnessX <= JS + Math.Pow(fc.RealExcentricityY, 2)) {
				((DIN_EN_CompSpecifics_Floor)building.floors[0].CalcVals).TorsionCondFulfilled = false;
			}
		}
		/// <summary>
		/// Equivalent mass of a floor in t: half the walls and supports of this floor, half of
		/// those of the floor above, plus the slab load. The top floor takes value1 of the use type
		/// and lower floors value2.
		/// </summary>
		public void CalcEquFloorMass(BuildingDIN_EN_1998_NA_DE_base building, Floor f)
		{
			DIN_EN_CompSpecifics_Floor dcsF = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
			int floorIndex = building.floors.IndexOf(f);
			double equConstant = 0;
            dcsF.WallWeightSum = 0;
			double supportMass = 0;
			foreach (Wall w in f.walls) {
				// Wall self weight over half the storey height; with density in kg/m³ this sum is
				// in kg, which is why it is divided by 1000 below.
				dcsF.WallWeightSum += w.Length / 100 * (w.Width / 1000.0) * (0.5 * f.Height / 100) * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
			}
            foreach (Wall w in f.walls)
            {
                double ausb = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]); //[kN/m^2]
                double volPerM = (0.5 * f.Height / 100) * ausb; //[kN/m]
                // Converts the finishing load from kN/m to kg/m with 1000/9.81, so it adds to the
                // same kg sum even though the comments say t.
                double volPerMPerTon = volPerM * (1000 / 9.81); //[t/m]
                double volTotal = volPerMPerTon * (w.Length/100); //[t]
                dcsF.WallWeightSum += volTotal;
            }
			foreach (Support s in f.supports) {
				supportMass += s.Area / 1000000.0 * (0.5 * f.Height / 100) * Convert.ToDouble(s.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
			}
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
				// UseType is 1-based; 0 would index -1 and throw.
				equConstant = ec8nadeParams.useTypeFactors[building.UseType - 1];
			} else {
				equConstant = ec8nadeParams.useTypeFactorsTopFloor[building.UseType - 1];
			}

			// Net slab area in cm², converted to m² below by dividing by 10000.
			double totalSlabArea = f.slab.edgePolygon.Area();
			foreach (Polygon p in f.slab.openings) {
				totalSlabArea -= p.Area();
			}
			// Slab loads in kN/m² times the area in m², divided by g, give t. Wall and support
			// sums are divided by 1000 from kg to t.
			dcsF.EquivalentMass = ((dcsF.WallWeightSum / 1000) + (supportMass / 1000) + ((f.slab.SelfWeight + (f.slab.CombinationCoefficient * equConstant * f.slab.LiveLoad)) * (totalSlabArea / 10000) / 9.81));
			// Support mass is added to WallWeightSum only after the equivalent mass is set, so the
			// stored sum includes supports while the mass was computed with them separately.
			dcsF.WallWeightSum += supportMass;
		}

		/// <summary>
		/// Stores for each floor and direction the 4×4 Euler–Bernoulli stiffness matrix of a storey
		/// beam with the DOFs (displacement, rotation) at the bottom and at the top.
		/// </summary>
		public void FillStiffnessMatrices(BuildingDIN_EN_1998_NA_DE_base building, Floor f, double[,][,] stiffnessMatrices)
		{
			DIN_EN_CompSpecifics_Floor dcsF = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
			int floorIndex = building.floors.IndexOf(f);
			double

			height      = f.Height / 100,
			heightXheight = Math.Pow(height, 2),
			heightXheightXheight = Math.Pow(height, 3);

			// The inner branches only handle 0 and 1; the else branch cannot run in this loop.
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
		/// Distributes the base shear over the floors in proportion to mass times height: F_i =
		/// F·m_i·z_i / Σ(m_j·z_j). A building with no floors or no mass divides by 0.
		/// </summary>
		public virtual void CalcFloorForces(BuildingDIN_EN_1998_NA_DE_base building, double groundForceX, double groundForceY) {

			// The 25 % increase for a failed torsion condition applies only when the global switch
			// is on.
			if (Globals.UseTorsionFactor && (!((DIN_EN_CompSpecifics_Floor)building.floors[0].CalcVals).TorsionCondFulfilled)) {
				groundForceX *= 1.25;
				groundForceY *= 1.25;
			}

			double MChar = 0;
			double height = 0;
			foreach (Floor f in building.floors) {
				height += f.Height / 100;
				// Two floors of 3 m with masses 100 t and 80 t give MChar = 100·3 + 80·6 = 780, so
				// the top floor takes 480/780 ≈ 62 % of the force.
				MChar += ((DIN_EN_CompSpecifics_Floor)f.CalcVals).EquivalentMass * height;
			}
			height = 0;
			foreach (Floor f in building.floors) {
				DIN_EN_CompSpecifics_Floor dcsf = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
				height += f.Height / 100;
				dcsf.ForceByHeightX = (groundForceX * dcsf.EquivalentMass * height) / MChar;
				dcsf.ForceByHeightY = (groundForceY * dcsf.EquivalentMass * height) / MChar;
			}
		}

		/// <summary>Multiplication of matrix and vector.</summary>
		/// <param name="mat">A member-by-member matrix.</param>
		/// <param name="vect">A column vector.</param>
		public double[] MultMatVect(double[,] mat, double[] vect) {
			// On a size mismatch the input vector comes back unchanged instead of an exception.
			if(mat.GetLength(1) != vect.Length)
				return vect;
			double[] ret = new double[mat.GetLength(0)];
			for(int a = 0 ; a < mat.GetLength(0) ; a++) {
				for(int b = 0 ; b < mat.GetLength(1) ; b++) {
					ret[a] += mat[a, b] * vect[b];
				}
			}
			return ret;
		}
		/// <summary>
		/// Builds the storey shear load vectors (Fx, Fy, torsion) from this floor upward and turns
		/// them into floor displacements through the flexibility matrix. Both eccentricity cases
		/// are kept for earthquake, plus wind in positive and negative direction.
		/// </summary>
		public void CalcGlobalDisplVectors(BuildingDIN_EN_1998_NA_DE_base building, Floor f, int floorIndex, DIN_EN_1998_NA_DE_basics norm) {
			DIN_EN_CompSpecifics_Floor fX = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
			double totalEQForceX = 0, totalEQForceY = 0, totalWindForceX = 0, totalWindForceY = 0, totalWindForceXNeg = 0, totalWindForceYNeg = 0;
			for (int i = floorIndex ; i < building.floors.Count ; i++) {
				totalEQForceX += ((DIN_EN_CompSpecifics_Floor)building.floors[i].CalcVals).ForceByHeightX;
				totalEQForceY += ((DIN_EN_CompSpecifics_Floor)building.floors[i].CalcVals).ForceByHeightY;
				totalWindForceX += building.floors[i].WindForceX;
				totalWindForceY += building.floors[i].WindForceY;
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
			if ((fX.StiffnessMidpointY - fX.CentroidY) >= 0) {
				excentricity *= -1;
			}
			double[] equForceAwayFromStiffPoint = new double[] { totalEQForceX, 0, excentricity };

			// "Toward" case: accidental eccentricity plus half the real one, with the opposite
			// sign rule.
			excentricity = totalEQForceX * (fX.RandomExcentricityY + 0.5 * fX.RealExcentricityY);
			if ((fX.StiffnessMidpointY - fX.CentroidY) < 0) {
				excentricity *= -1;
			}
			double[] equForceToStiffPoint = new double[] { totalEQForceX, 0, excentricity };

			//Equalising Forces (Y)
			excentricity = totalEQForceY * (fX.RandomExcentricityX + fX.ExtraExcentricityX);
			if ((fX.StiffnessMidpointX - fX.CentroidX) < 0) {
				excentricity *= -1;
			}
			double[] equForceAwayFromStiffPointY = new double[] { 0, totalEQForceY, excentricity };

			excentricity = totalEQForceY * (fX.RandomExcentricityX + 0.5 * fX.RealExcentricityX);
			if ((fX.StiffnessMidpointX - fX.CentroidX) >= 0) {
				excentricity *= -1;
			}
			double[] equForceToStiffPointY = new double[] { 0, totalEQForceY, excentricity };

			//minus because of different quadrant definition relative to TL model
			equForceAwayFromStiffPoint[2] *= (-1);
			equForceToStiffPoint[2] *= (-1);
			equForceAwayFromStiffPointY[2] *= (-1);
			equForceToStiffPointY[2] *= (-1);

			fX.GlobalDispl_eqX_awayFromStiffPoint = MultMatVect(fX.FlexibilityMatrix, equForceAwayFromStiffPoint);
			fX.GlobalDispl_eqX_toStiffPoint = MultMatVect(fX.FlexibilityMatrix, equForceToStiffPoint);
			fX.GlobalDispl_eqY_awayFromStiffPoint = MultMatVect(fX.FlexibilityMatrix, equForceAwayFromStiffPointY);
			fX.GlobalDispl_eqY_toStiffPoint = MultMatVect(fX.FlexibilityMatrix, equForceToStiffPointY);

			//Wind Forces
			double[] windForcePositive;
			double[] windForceNegative;
			// Wind torsion is the force times the distance from its point of application, in cm
			// converted to m, to the floor centroid.
			excentricity = totalWindForceX * (f.WindPointOfApplicationY / 100 - fX.CentroidY);
			windForcePositive = new double[] { totalWindForceX, 0, excentricity};

			excentricity = totalWindForceY * (f.WindPointOfApplicationX / 100 - fX.CentroidX);
			windForceNegative = new double[] {0, totalWindForceY, excentricity };

			double xValPoA = f.WindPointOfApplicationYNeg;
			double yValPoA = f.WindPointOfApplicationXNeg;
			if (!building.UseNegativeWindLoads) {
				xValPoA = f.WindPointOfApplicationY;
				yValPoA = f.WindPointOfApplicationX;
			}
			excentricity = (-1) * totalWindForceXNeg * (xValPoA / 100 - fX.CentroidY);
			double[] windForcePositiveNeg = new double[] { (-1) * totalWindForceXNeg, 0, excentricity };

			excentricity = (-1) * totalWindForceYNeg * ( yValPoA / 100 - fX.CentroidX);
			double[] windForceNegativeNeg = new double[] { 0, (-1) * totalWindForceYNeg, excentricity };

			//minus because of different quadrant definition relative to TL model
			windForcePositive[2] *= (-1);
			windForcePositiveNeg[2] *= (-1);

			fX.GlobalDispl_windX = MultMatVect(fX.FlexibilityMatrix, windForcePositive);
			fX.GlobalDispl_windY = MultMatVect(fX.FlexibilityMatrix, windForceNegative);
			fX.GlobalDispl_windXneg = MultMatVect(fX.FlexibilityMatrix, windForcePositiveNeg);
			fX.GlobalDispl_windYneg = MultMatVect(fX.FlexibilityMatrix, windForceNegativeNeg);
		}

		/// <summary>
		/// Sums slab self weight and live load per m² over this floor and all floors above. psi is
		/// fixed at 1 here, so LiveLoadSum is weighted only by the combination coefficients.
		/// </summary>
		public void PrepareWeightSums(BuildingDIN_EN_1998_NA_DE_base building, Floor f, int floorIndex) {
			DIN_EN_CompSpecifics_Floor fcd = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
			fcd.SlabWeightSum = 0;
			fcd.LiveLoadSum = 0;
			double psi = 1;
			for (int i = floorIndex; i < building.floors.Count; i++) {
				MaterialSlab mS = building.floors[i].slab.Material;
				if (mS is MaterialSlab_roof) {
					fcd.SlabWeightSum += mS.SelfWeight1 + mS.SelfWeight2;
					fcd.LiveLoadSum += psi * mS.CombinationCoefficient1 * (mS.LiveLoad1);
				} else {
					fcd.SlabWeightSum += building.floors[i].slab.SelfWeight;
					fcd.LiveLoadSum += psi * building.floors[i].slab.CombinationCoefficient * (building.floors[i].slab.LiveLoad);
				}
			}
		}

		/// <summary>
		/// For each support the safety factor is multiplied by the weight over it including slab load (incl. psi),
		/// wall own load (incl. psi), support own load 
		/// </summary>
		public void CalcSupportSurcharges(BuildingDIN_EN_1998_NA_DE_base building, Floor f, double loadFactor) {
			// A support carries the summed slab loads times its unit load and the factor. Roof
			// load is added separately only in translatory mode; in any other mode it is 0.
			DIN_EN_CompSpecifics_Floor dcs = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
			foreach (Support siter in f.supports) {
				siter.Surcharge = (dcs.SlabWeightSum + dcs.LiveLoadSum) * siter.UnitLoad * loadFactor;
				if (building.RoofLoadDistrMode == Building.RoofLoadDistributionMode.unitLoad) {
					// A top slab material that is not a MaterialSlab_roof adds no roof load.
					MaterialSlab_roof topMat = building.floors[building.floors.Count - 1].slab.Material as MaterialSlab_roof;
					siter.SurchargeFromRoof = topMat == null ? 0 : (topMat.RoofSelfWeight
						+ topMat.CombinationCoefficient2 * topMat.LiveLoad2)
						* siter.UnitLoad * loadFactor;
				} else {
					siter.SurchargeFromRoof = 0;
				}
			}
		}

		/// <summary>
		/// Characteristic normal force at the wall foot, built from the wall weight above, the roof
		/// and the slabs. The wall is assumed to run through every floor from this one to the top.
		/// </summary>
		public void CalcWallNormalForces(BuildingDIN_EN_1998_NA_DE_base building, Floor f, int floorIndex, Wall w, double loadFactor) { 
			DIN_EN_CompSpecifics_Wall dcsW = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
			DIN_EN_CompSpecifics_Floor dcsF = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
			dcsW.NormalForceFootFromWalls = 0;
            for (int fIt = building.floors.Count - 1; fIt >= floorIndex; fIt--) {
			    // Per floor: width in m times height in m times density times g, divided by 1000,
			    // giving kN per m of wall length. The result is multiplied by the length after the
			    // loop.
			    dcsW.NormalForceFootFromWalls += w.Width / 1000.0 * (building.floors[fIt].Height / 100 * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000);
                //Ausbaulast above top of floor (right)
                double ausb = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]); //[kN/m^2]
                double volPerM = building.floors[fIt].Height / 100 * ausb; //[kN/m]
                dcsW.NormalForceFootFromWalls += volPerM;
			}
            dcsW.NormalForceFootFromWalls *= w.Length/100;

			MaterialSlab_roof topMat = building.floors[building.floors.Count - 1].slab.Material as MaterialSlab_roof;
			double coefficient = 1;
			dcsW.NormalForceFootFromRoof = topMat == null ? 0 : topMat.RoofSelfWeight + 
				coefficient * topMat.CombinationCoefficient2 * topMat.LiveLoad2;
			// In non-translatory mode the roof load is spread by the wall's share of the ground
			// floor area, in cm² converted to m².
			if (building.RoofLoadDistrMode != Building.RoofLoadDistributionMode.unitLoad) {
				dcsW.NormalForceFootFromRoof *= w.RoofLoadDistrFactor;
				dcsW.NormalForceFootFromRoof *= building.floors[0].slab.edgePolygon.Area() / 10000; //m²
			} else {
				dcsW.NormalForceFootFromRoof *= dcsW.UnitLoad * loadFactor;
				dcsW.NormalForceFootFromRoof *= w.Length / 100;
			}

            double ausbRoof = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]); //[kN/m^2]
            double volRoof = (w.Length / 100) * ((f.Height) / 100) * ausbRoof; //[kN]
            dcsW.NormalForceFootFromSlabs = (dcsF.SlabWeightSum + dcsF.LiveLoadSum) * dcsW.UnitLoad * loadFactor;
            dcsW.NormalForceFootFromSlabs *= (w.Length / 100);
			//f.Height is in cm
				dcsW.NormalForceFoot = dcsW.NormalForceFootFromRoof + dcsW.NormalForceFootFromSlabs + dcsW.NormalForceFootFromWalls;
                // Mid-height force: the foot value minus half the own weight of this storey and
                // half the finishing load.
                dcsW.NormalForceMiddle = dcsW.NormalForceFoot - w.Width / 1000.0 * (f.Height / 100) / 2 * (w.Length / 100) * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000 - volRoof/2;
		}
    
        // The supporting-wall and slenderness checks below are the ones of DIN4149_base for the DIN EN buildings.
        protected bool SingleFPMode_supportingWallCheck(BuildingDIN_EN_1998_NA_DE_base b, ref string s)
        {
            return this.SingleFPMode_supportingWallCheck(b, ref s, false);
        }

        /// <summary>
        /// This method does the so-called check of wall's length for single floor buildings.
        /// If a wall is too short the isSupporting property will be set to false.
        /// Normally you should call the CheckSupporting Method instead.
        /// </summary>
        /// <param name="b">Quantity to check</param>
        /// <param name="s">Reference to string that receives the warning messages</param>
        /// <param name="isSE">Indicates whether the possibility of simple evidence should be considered.</param>
        /// <returns>true, if no message string had to be created, else false</returns>
        protected virtual bool SingleFPMode_supportingWallCheck(BuildingDIN_EN_1998_NA_DE_base b, ref string s, bool isSE)
        {
            bool result = true;

            // The message text is always replaced, so the returned string holds intro and outro
            // even when no wall is too short.
            s = Properties.Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Intro;

            foreach (Wall w in b.floors[0].walls)
            {
                if ((w.Material is MaterialCommonMasonry) || (w.Material is MaterialCSM_SE))
                {

                    double minLength = w.Length; // components of minLength: Wall length of wall

                    // Required minimum lengths are 74 in zone 1 and 98 in zones 2 and 3; zone 0
                    // and any other value mark no wall as too short. For example, a wall 90 long
                    // fails only in zones 2 and 3.
                    switch (b.EQZone)
                    {
                        case 1:
                            if (minLength < 74.0)
                            {
                                s += String.Format(Properties.Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                w.IsSupporting = false;
                                result = false;
                            }
                            break;

                        case 2:
                            if (minLength < 98.0)
                            {
                                s += String.Format(Properties.Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                w.IsSupporting = false;
                                result = false;
                            }
                            break;

                        case 3:
                            if (minLength < 98.0)
                            {
                                s += String.Format(Properties.Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Wand_x_zu_kurz, w.NameText);
                                w.IsSupporting = false;
                                result = false;
                            }
                            break;

                    }
                }
            }

            if (isSE)
            {
                s += Properties.Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Outro_simple_Evid;
            }
            else
            {
                s += Properties.Text_DIN_EN_comp_common.SupportingWallCheck_SFP_Outro;
            }

            return result;
        }



        /// <summary>
        /// This method does the so-called check of wall's length for multiple floor buildings.
        /// If a wall is too short the isSupporting property will be set to false.
        /// Normally you should call the CheckSupporting Method instead.
        /// </summary>
        /// <param name="b">Quantity to check</param>
        /// <param name="s">Reference to string that receives the warning messages</param>
        /// <returns>true, if no message string had to be created, else false</returns>
        protected virtual bool MultiFPMode_supportingWallCheck(BuildingDIN_EN_1998_NA_DE_base b, ref string s)
        {
            bool result = true;
            s = Properties.Text_DIN_EN_comp_common.SupportingWallCheck_MFP_Intro;

            foreach (Floor f in b.floors)
            {
                int i = b.floors.IndexOf(f) + 1;
                foreach (Wall w in f.walls)
                {
                    if ((w.Material is MaterialCommonMasonry) || (w.Material is MaterialCSM_SE))
                    {
                        double minLength = w.Length; // components of minLength: Wall length of wall

                        switch (b.EQZone)
                        {
                            case 1:
                                if (minLength < 74.0)
                                {
                                    s += String.Format(Properties.Text_DIN_EN_comp_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, i);
                                    w.IsSupporting = false;
                                    result = false;
                                }
                                break;

                            case 2:
                                if (minLength < 98.0)
                                {
                                    s += String.Format(Properties.Text_DIN_EN_comp_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, i);
                                    w.IsSupporting = false;
                                    result = false;
                                }
                                break;

                            case 3:
                                if (minLength < 98.0)
                                {
                                    s += String.Format(Properties.Text_DIN_EN_comp_common.SupportingWallCheck_MFP_Wand_x_zu_kurz, w.NameText, i);
                                    w.IsSupporting = false;
                                    result = false;
                                }
                                break;
                        }
                    }
                }
            }

            s += Properties.Text_DIN_EN_comp_common.SupportingWallCheck_MFP_Outro;
            return result;
        }


        /// <summary>
        /// This method detects the walls that are too slender to certain densities of rocks regarding
        /// the single floor calculation (DIN 4149 [2004]; tables 28 + 29).
        /// This means, width and height of prior detected walls are considered the same.
        /// </summary>
        /// <param name="b">Quantity to check</param>
        /// <param name="s">list, that receives walls too slender regarding problems with length / height</param>
        /// <param name="sWidth">list, that receives walls too slender regarding problems with the width</param>
        /// <returns>true, if no messages are created, else false</returns>
        protected bool SingleFPMode_reducedLengthTest(BuildingDIN_EN_1998_NA_DE_base b, List<string> s, List<string> sWidth)
        {
            bool result = true;

            foreach (Wall w in b.floors[0].walls)
            {
                if ((w.Material is MaterialCommonMasonry) || (w.Material is MaterialCSM_SE))
                {
                    // Slenderness is floor height times 10 divided by wall width; for example, a
                    // height of 250 and a width of 175 gives about 14.3. A width of zero gives
                    // infinity, which counts as too slender.
                    double slendernessOfWall = b.floors[0].Height * 10.0 / w.Width;

                    // Only zones 2 and 3 have slenderness limits; walls in other zones are never
                    // reported here.
                    switch (b.EQZone)
                    {
                        case 2:
                            if (slendernessOfWall > 18.0)
                            {
                                s.Add(String.Format(Properties.Text_Common.FormatString_Wall_with_number, w.NameText));
                                result = false;
                            }
                            // In zone 2, widths below 115 always fail the width check; widths from
                            // 115 up to below 150 fail only when the slenderness is above 15.
                            if (w.Width < 150)
                            {
                                if (w.Width < 115)
                                {
                                    sWidth.Add(String.Format(Properties.Text_Common.FormatString_Wall_with_number, w.NameText));
                                    result = false;
                                }
                                else if (slendernessOfWall > 15.0)
                                {
                                    sWidth.Add(String.Format(Properties.Text_Common.FormatString_Wall_with_number, w.NameText));
                                    result = false;
                                }
                            }
                            break;
                        case 3:
                            if (slendernessOfWall > 15.0)
                            {
                                s.Add(String.Format(Properties.Text_Common.FormatString_Wall_with_number, w.NameText));
                                result = false;
                            }
                            // In zone 3, every width below 175 fails the width check, whatever the
                            // slenderness.
                            if (w.Width < 175)
                            {
                                sWidth.Add(String.Format(Properties.Text_Common.FormatString_Wall_with_number, w.NameText));
                                result = false;
                            }
                            break;
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// This method detects the walls that are too slender to certain densities of rocks regarding
        /// the multiple floor calculation (DIN 4149 [2004]; tables 28 + 29).
        /// This means, width and height of prior detected walls have different values and can't be considered together.
        /// </summary>
        /// <param name="b">Quantity to check</param>
        /// <param name="s">list, that receives walls too slender regarding problems with length / height</param>
        /// <param name="sWidth">list, that receives walls too slender regarding problems with the width</param>
        /// <returns>true, if no messages are created, else false</returns>
        protected bool MultiFPMode_reducedLengthTest(BuildingDIN_EN_1998_NA_DE_base b, List<string> s, List<string> sWidth)
        {
            bool result = true;

            foreach (Floor floor in b.floors)
            {
                int i = b.floors.IndexOf(floor) + 1;
                foreach (Wall w in floor.walls)
                {
                    if ((w.Material is MaterialCommonMasonry) || (w.Material is MaterialCSM_SE))
                    {
                        // Each floor uses its own height, so the same wall width can pass on one
                        // floor and fail on a higher one.
                        double slendernessOfWall = floor.Height * 10.0 / w.Width; // slenderness of the wall

                        switch (b.EQZone)
                        {
                            case 2:
                                if (slendernessOfWall > 18.0)
                                {
                                    s.Add(String.Format(Properties.Text_Common.FormatString_Floor_y_Wall_x, w.NameText, i));
                                    result = false;
                                }
                                if (w.Width < 150)
                                {
                                    if (w.Width < 115)
                                    {
                                        sWidth.Add(String.Format(Properties.Text_Common.FormatString_Floor_y_Wall_x, w.NameText, i));
                                        result = false;
                                    }
                                    else if (slendernessOfWall > 15.0)
                                    {
                                        sWidth.Add(String.Format(Properties.Text_Common.FormatString_Floor_y_Wall_x, w.NameText, i));
                                        result = false;
                                    }
                                }
                                break;
                            case 3:
                                if (slendernessOfWall > 15.0)
                                {
                                    s.Add(String.Format(Properties.Text_Common.FormatString_Floor_y_Wall_x, w.NameText, i));
                                    result = false;
                                }
                                if (w.Width < 175)
                                {
                                    sWidth.Add(String.Format(Properties.Text_Common.FormatString_Floor_y_Wall_x, w.NameText, i));
                                    result = false;
                                }
                                break;
                        }
                    }
                }
            }
            return result;
        }

        protected DialogResult CheckSupporting(BuildingDIN_EN_1998_NA_DE_base b)
        {
            return CheckSupporting(b, false, true, false);
        }

        protected DialogResult CheckSupporting(BuildingDIN_EN_1998_NA_DE_base b, bool testLength)
        {
            return CheckSupporting(b, false, testLength, false);
        }

        protected DialogResult CheckSupporting(BuildingDIN_EN_1998_NA_DE_base b, bool isSE, bool testLength)
        {
            return CheckSupporting(b, isSE, testLength, false);
        }

        /// <summary>
        /// This method does test for length of walls.
        /// </summary>
        /// <param name="b">Building</param>
        /// <param name="isSE">simple evidence and not check procedure?</param>
        /// <param name="testLength">Should the length of walls be tested before testing the slenderness?</param>
        /// <param name="silent">Should the slenderness test be invisible to the user (in case of customspectrum)?</param>
        /// <returns>results of slenderness dlg (if there is such a test)</returns>
        protected DialogResult CheckSupporting(BuildingDIN_EN_1998_NA_DE_base b, bool isSE, bool testLength, bool silent)
        {
            // All length and slenderness tests are skipped when a custom spectrum is in use, and
            // the method returns Yes.
            if (!this.CanCustomSpectrum || b.CustomSpectrum == null)
            {
                if (_singleFloorPlan)
                {
                    string ss = "";

                    // we check every wall's length and mark it not supporting, if it's too short
                    // (in SE-mode this finishes the check and returns abort)
                    if (testLength && !SingleFPMode_supportingWallCheck(b, ref ss, isSE))
                    {
                        if (!silent)
                        {
                            XtraMessageBox.Show(ss, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.CheckSupportingMsgHeader_Pruefung_tragende_Waende,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }


                        // method will return abort in SE-Mode
                        if (isSE)
                        {
                            return DialogResult.Abort; // Abort was chosen to indicate, that SE must be aborted!
                        }
                    }

                    List<string> longSSlender = new List<string>();
                    List<string> widthLSlender = new List<string>(); // walls too slender regarding their width

                    // Silent mode sets the same flags but returns Yes even when walls are too
                    // slender.
                    if (!SingleFPMode_reducedLengthTest(b, longSSlender, widthLSlender))
                    {
                        if (!silent)
                        {
                            slendernessDialog ssDlg = new slendernessDialog(longSSlender, widthLSlender);
                            DialogResult result = ssDlg.ShowDialog();
                            ssDlg.Dispose();
                            return result;
                        }
                    }
                }
                else // multiple floor buildings
                {
                    string ms = string.Empty;

                    // In multi floor mode the length check never aborts, even when the caller
                    // passes isSE, because no such parameter is passed on.
                    if (testLength && !MultiFPMode_supportingWallCheck(b, ref ms))
                    {
                        if (!silent)
                        {
                            XtraMessageBox.Show(ms, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.CheckSupportingMsgHeader_Pruefung_tragende_Waende,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    List<string> longMSlender = new List<string>();
                    List<string> widthMSlender = new List<string>();

                    if (!MultiFPMode_reducedLengthTest(b, longMSlender, widthMSlender))
                    {
                        if (!silent)
                        {
                            slendernessDialog msDlg = new slendernessDialog(longMSlender, widthMSlender);
                            DialogResult result = msDlg.ShowDialog();
                            msDlg.Dispose();
                            return result;
                        }
                    }
                }
            }

            return DialogResult.Yes;
        }

        public void CreateSimpleResults_Page(CustomReport cr, ReportGenerationSetting rgs)
        {
            foreach (ReportGenerationSetting x in Basics.extendedBuildingData.availableReportSettings)
            {
                if (x.id == rgs.id)
                {
                    foreach (ReportGenerationSetting y in x.settings)
                    {
                        // Child settings without a registered generator are skipped instead of
                        // failing.
                        if (cr.norm.genSubDict.ContainsKey(y.id))
                        {
                            cr.norm.genSubDict[y.id](cr, y);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Shear at the wall foot from the projected floor displacements times the wall stiffness,
		/// taking the worst earthquake case and the worst wind case. The moment sums the storey
		/// shear differences of the walls above times their lever.
		/// </summary>
		public void CalcWallShearForces(BuildingDIN_EN_1998_NA_DE_base building, Floor f, int floorIndex, Wall w, ref double lever) {
			DIN_EN_CompSpecifics_Wall dcsW = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
			DIN_EN_CompSpecifics_Floor dcsF = (DIN_EN_CompSpecifics_Floor)f.CalcVals;

			double wallAngle = w.NormalAngle - Math.PI / 2;
			//Eq load1
			double SFAbs = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_eqX_awayFromStiffPoint[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_eqX_awayFromStiffPoint[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_eqX_awayFromStiffPoint[2]);
			//Eq load2
			double SFAbsStiffToCent = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_eqX_toStiffPoint[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_eqX_toStiffPoint[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_eqX_toStiffPoint[2]);
			//Eq load3
			double SFAbsY = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_eqY_awayFromStiffPoint[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_eqY_awayFromStiffPoint[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_eqY_awayFromStiffPoint[2]);
			//Eq load4
			double SFAbsY1 = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_eqY_toStiffPoint[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_eqY_toStiffPoint[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_eqY_toStiffPoint[2]);

			// The worst of the four earthquake load vectors is kept and stored in uw.
			double SFAbsTot = Math.Max(Math.Max(Math.Max(SFAbs, SFAbsStiffToCent), SFAbsY), SFAbsY1);
			//Wind load
			double SFAbsWind = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_windX[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_windX[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_windX[2]);
			double SFAbsWindY = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_windY[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_windY[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_windY[2]);
			double SFAbsWindNeg = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_windXneg[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_windXneg[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_windXneg[2]);
			double SFAbsWindYNeg = Math.Abs(Math.Cos(wallAngle) * dcsF.GlobalDispl_windYneg[0] + Math.Sin(wallAngle) * dcsF.GlobalDispl_windYneg[1] + dcsW.ZeroDistance_FCentr * dcsF.GlobalDispl_windYneg[2]);
			double SFAbsWindTot = Math.Max(SFAbsWind, SFAbsWindY);
			double SFAbsWindTotNeg = Math.Max(SFAbsWindNeg, SFAbsWindYNeg);

			dcsW.uw = SFAbsTot;
			dcsW.ShearForceFoot = SFAbsTot * dcsW.BendingStiffness_;
			dcsW.MomentumFoot = 0;
			dcsW.ShearForceWindFoot = SFAbsWindTot * dcsW.BendingStiffness_;
			dcsW.MomentumWindFoot = 0;
			dcsW.ShearForceWindFootNeg = SFAbsWindTotNeg * dcsW.BendingStiffness_;
			dcsW.MomentumWindFootNeg = 0;
			lever = 0;
			for (int fIt = floorIndex; fIt < building.floors.Count; fIt++) {
				lever += building.floors[fIt].Height / 100;
				// The walls have to share the same index on every floor; the same wall is looked
				// up on upper floors by its position in the list of this floor. This also needs
				// the floors above to be processed first, so their shear values already exist.
				double currbendFoot = ((DIN_EN_CompSpecifics_Wall)building.floors[fIt].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceFoot;
				double currbendWindFoot = ((DIN_EN_CompSpecifics_Wall)building.floors[fIt].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceWindFoot;
				double currbendWindFootNeg = ((DIN_EN_CompSpecifics_Wall)building.floors[fIt].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceWindFootNeg;
				if ((fIt + 1) < building.floors.Count) {
					currbendFoot -= ((DIN_EN_CompSpecifics_Wall)building.floors[fIt + 1].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceFoot;
					currbendWindFoot -= ((DIN_EN_CompSpecifics_Wall)building.floors[fIt + 1].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceWindFoot;
					currbendWindFootNeg -= ((DIN_EN_CompSpecifics_Wall)building.floors[fIt + 1].walls[building.floors[floorIndex].walls.IndexOf(w)].CalcVals).ShearForceWindFootNeg;
					
				}
				dcsW.MomentumFoot += currbendFoot * lever;
				dcsW.MomentumWindFoot += currbendWindFoot * lever;
				dcsW.MomentumWindFootNeg += currbendWindFootNeg * lever;
			}
			// The DIN EN buildings have no moment degradation factor, so the moments keep the full value.
			dcsW.ShearForceMiddle = dcsW.ShearForceFoot;
			dcsW.MomentumMiddle = dcsW.MomentumFoot - f.Height / 100 / 2 * dcsW.ShearForceFoot;

			dcsW.ShearForceWindMiddle = dcsW.ShearForceWindFoot;
			dcsW.MomentumWindMiddle = dcsW.MomentumWindFoot - f.Height / 100 / 2 * dcsW.ShearForceWindFoot;

			dcsW.ShearForceWindMiddleNeg = dcsW.ShearForceWindFootNeg;
			dcsW.MomentumWindMiddleNeg = dcsW.MomentumWindFootNeg - f.Height / 100 / 2 * dcsW.ShearForceWindFootNeg;
		}
		/// <summary>
		/// Effective buckling length: the wall is split at qualifying bracing walls, each segment
		/// is checked as held on 2, 3 or 4 edges, and the largest value is returned.
		/// </summary>
		protected double calcDIN1053_100_EffectiveLength(Building b, Floor f, Wall w, double clearHeight) {
			double lk = 0;

			((DIN_EN_CompSpecifics_Wall)w.CalcVals).realBracingWalls = new List<int>();
			foreach (int k in ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).BracingWalls) {
				//find wall with reference k
				Wall kWall = null;
				foreach (Wall check in f.walls) {
					// Wall names are matched by number; if a bracing wall is not found on this
					// floor, kWall stays null and the next access throws.
					if (check.Name == k) {
						kWall = check;
					}
				}
				//DIN1053-100 7.9.4.1
				// check size requirements
				if (kWall.Length / 100 >= clearHeight / 5
					&& kWall.Width >= System.Math.Max(w.Width / 3.0, 115)) {
					((DIN_EN_CompSpecifics_Wall)w.CalcVals).realBracingWalls.Add(k);
				}
			}

			// Find all intersections.
			Polygon intersections = new Polygon();
			bool bstart = false;
			bool bend = false;
			bool vertical = (w.X1s == w.X2s);
			foreach (int k in ((DIN_EN_CompSpecifics_Wall)w.CalcVals).realBracingWalls) {
				Wall kWall = null;
				foreach (Wall check in f.walls) {
					if (check.Name == k) {
						kWall = check;
					}
				}
				{
					PointF p = intersect(
						new PointF((float)w.X1s, (float)w.Y1s),
						new PointF((float)w.X2s, (float)w.Y2s),
						new PointF((float)kWall.X1s, (float)kWall.Y1s),
						new PointF((float)kWall.X2s, (float)kWall.Y2s));
					// For vertical walls the x value is snapped to the wall line to remove
					// rounding from the intersection.
					if (vertical) {
						p.X = (float)w.X1s;
					}
					if (!intersections.Contains(p)) {
						intersections.Add(p);
					}
				}
			}
			// Intersections are sorted by x and then by y. The start and end points are assumed to
			// be ordered the same way, start before end.
			intersections.Sort(PointFCompare);
			//DIN1053-100 7.9.4.2
			bstart = bend = true;
			// Without bracing, the wall is one segment held only at top and bottom.
			if (intersections.Count == 0) {
				bstart = bend = false;
				intersections.Add(new PointF((float)w.X1s, (float)w.Y1s));
				intersections.Add(new PointF((float)w.X2s, (float)w.Y2s));
			} else {
				// If the first bracing lies past the start point, the start becomes an unbraced
				// edge of a new first segment.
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
				double bLength = Math.Sqrt(sqDist(intersections[i], intersections[i + 1])) / 100;
				// Each segment starts with the top and bottom edges; an inner intersection or a
				// braced end adds one edge.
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
				totalB = currentBC;
				if (Double.IsNaN(bLength)){
					currentBC = 2;
					((DIN_EN_CompSpecifics_Wall)w.CalcVals).bLengthFailed = true;
				}
				// Side bracing only counts up to 15·t for 3 edges and 30·t for 4 edges; beyond
				// that the segment falls back to 2 edges.
				if ((3 == currentBC && bLength > 15 * (w.Width / 1000.0)) ||
					(4 == currentBC && bLength > 30 * (w.Width / 1000.0))) {
					currentBC = 2;
				}
				// With position of horizontal normal force
				double poss = 0;
				double beta = 1;
				int zu = ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcentricity; //Where center of walconcrete lies
				// β rises from 0.75 at an eccentricity of t/6 to 1 at t/3. With t = 240 mm and zu
				// = 60 mm, β = (60 − 40)·1.5/240 + 0.75 = 0.875.
				if (zu <= (w.Width / 6.0)) {
					beta = 0.75;
				} else if (zu < (w.Width / 3.0)) {
					beta = ((zu - (w.Width / 6.0)) * 3 / 2) / w.Width + 0.75;
				} else {
					beta = 1;
				}
				switch (currentBC) {
				case 2: //SS1-System 
					poss = beta * clearHeight;
					break;

				case 3: //DS1-System 
					// Three edges: h_k = β·h/(1 + (β·h/(3b))²), but at least 0.3·h.
					poss = 1 / (1 + Math.Pow((beta), 2) * Math.Pow((clearHeight / 3) / bLength, 2)) * beta * clearHeight;
					poss = Math.Max(poss, 0.3 * clearHeight);
					break;

				case 4: //FS2-Sytem
					if (clearHeight <= bLength) {
						poss = 1 / (1 + Math.Pow(beta * clearHeight / bLength, 2)) * beta * clearHeight;
					} else {
						// For clear heights larger than the segment length, h_k is half the
						// segment length.
						poss = bLength / 2;
					}
					break;

				default:
					poss = Double.NaN;
					break;
				}
				// A NaN segment makes lk NaN, and every later poss > NaN comparison is false, so
				// NaN stays as the result.
				if (Double.IsNaN(poss)) {
					lk = poss;
					((DIN_EN_CompSpecifics_Wall)w.CalcVals).origBracingCount = -1;
					((DIN_EN_CompSpecifics_Wall)w.CalcVals).bracingCount = -1;
					((DIN_EN_CompSpecifics_Wall)w.CalcVals).bLength = Double.NaN;
					((DIN_EN_CompSpecifics_Wall)w.CalcVals).rho = Double.NaN;
				}
				if (poss > lk) {
					lk = poss;
					((DIN_EN_CompSpecifics_Wall)w.CalcVals).origBracingCount = totalB;
					((DIN_EN_CompSpecifics_Wall)w.CalcVals).bracingCount = currentBC;
					((DIN_EN_CompSpecifics_Wall)w.CalcVals).bLength = bLength;
					((DIN_EN_CompSpecifics_Wall)w.CalcVals).rho = beta;
				}
			}
			return lk;
		}

		//Vergleiche EN 1052-1
		protected void checkDIN1053_100_exceptionalEffect(Wall w) {
			DIN_EN_CompSpecifics_Wall dcsW = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
			if (dcsW.bracingCount == 2 && w.Width < 175 && dcsW.h_k / (w.Width / 1000.0) > 12 && dcsW.bLength < 2) {
				dcsW.needsExcEffCheck = true;
				dcsW.ExcEffCheckFailed = dcsW.h_k / (w.Width / 1000.0) > 20 - 500000 / (dcsW.bLength * 1000 * w.Width * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]));
			}
		}

		//simplification to avoid calcing sqrt all the time
		protected double sqDist(PointF p1, PointF p2) {
			return Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2);
		}
		/// <summary>
		/// Inserts p before the first point that is farther from poly[0], keeping poly[0] fixed. A
		/// point farther than all others is not added.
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
		/// Orders by x and then by y; equal points return 0, which Polygon.Contains and the sort
		/// depend on.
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
		/// Intersection of the two infinite lines through g and k. Parallel lines divide by zero
		/// and give infinity or NaN in float.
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

				result.X = (cK - cG) / (aG - bK);
				result.Y = result.X * aG + cG;
				return result;
			}
		}

		/// <summary>
		/// Effective buckling length with the clear height of the floor: storey height in m minus
		/// the slab thickness in mm converted to m (as DIN4149_comp_base's evidences pass it).
		/// </summary>
		protected double calcDIN1053_100_EffectiveLength(Building b, Floor f, Wall w) {
			return calcDIN1053_100_EffectiveLength(b, f, w, (f.Height / 100) - (f.slab.Material.Thickness / 1000.0));
		}

		// The checks and wall evidences below are the DIN EN analogues of DIN4149_comp_base's
		// (CalcEvidence, CalcWindEvidences_PartialSafetyFactorsConcept) after DIN EN 1998-1 and
		// DIN EN 1996-1-1 with /NA.

		/// <summary>
		/// Two planar models after DIN EN 1998-1 4.3.3.1(8) with /NA Anhang NA.D need a building
		/// no higher than 10 m and an importance factor not above 1.0. Otherwise the user is asked
		/// whether to calculate anyway; Yes goes on.
		/// </summary>
		protected DialogResult CheckTwoPlaneModels(BuildingDIN_EN_1998_NA_DE_base b)
		{
			double height = 0;
			foreach (Floor f in b.floors)
				height += f.Height / 100;
			// Batch runs go on unasked, as the module's other notices do.
			if ((height <= 10.0 && b.SignificanceFactor <= 1.0) || Global.singleBatchMode)
				return DialogResult.Yes;
			return XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_basics.CalcQuestion_Anhang_NA_D, Properties.Text_DIN_EN_1998_NA_DE_basics.CalcQuestHeader_Anhang_NA_D,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		/// <summary>
		/// Regularity after DIN EN 1998-1 4.2.3, stored on the building for the report. Plan:
		/// (2) stiffness and mass centres of every floor within 5 % of the plan extent of each
		/// other, (3) each slab differs from its convex hull by at most 5 % of its area.
		/// 4.3.3.1(8) a): supporting walls of each direction on both sides of the floor centroid.
		/// Elevation (3): mass and stiffness constant or decreasing from the bottom to the top.
		/// Needs CalcMidpoints and CalcEquFloorMass for every floor.
		/// </summary>
		public void CheckRegular(BuildingDIN_EN_1998_NA_DE_base b)
		{
			bool horizontal = true, compact = true, distribute = true, constantMass = true;
			for (int i = 0; i < b.floors.Count; i++)
			{
				Floor f = b.floors[i];
				DIN_EN_CompSpecifics_Floor fc = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
				double x0 = double.MaxValue, x1 = double.MinValue, y0 = double.MaxValue, y1 = double.MinValue;
				foreach (PointF p in f.slab.edgePolygon) { x0 = Math.Min(x0, p.X); x1 = Math.Max(x1, p.X); y0 = Math.Min(y0, p.Y); y1 = Math.Max(y1, p.Y); }
				double lx = (x1 - x0) / 100, ly = (y1 - y0) / 100;
				horizontal &= Math.Abs(fc.StiffnessMidpointX - fc.CentroidX) <= 0.05 * lx && Math.Abs(fc.StiffnessMidpointY - fc.CentroidY) <= 0.05 * ly;

				double area = f.slab.edgePolygon.Area();
				compact &= ConvexHullArea(f.slab.edgePolygon) - area <= 0.05 * area;

				bool xLow = false, xHigh = false, yLow = false, yHigh = false;
				foreach (Wall w in f.walls)
				{
					DIN_EN_CompSpecifics_Wall wc = w.CalcVals as DIN_EN_CompSpecifics_Wall;
					if (!w.IsSupporting || wc == null)
						continue;
					if (wc.BendingStiffnessX > 0) { xLow |= wc.CentroidX < fc.CentroidX; xHigh |= wc.CentroidX > fc.CentroidX; }
					if (wc.BendingStiffnessY > 0) { yLow |= wc.CentroidY < fc.CentroidY; yHigh |= wc.CentroidY > fc.CentroidY; }
				}
				distribute &= xLow && xHigh && yLow && yHigh;

				if (i > 0)
				{
					DIN_EN_CompSpecifics_Floor below = (DIN_EN_CompSpecifics_Floor)b.floors[i - 1].CalcVals;
					// A relative tolerance keeps equal copied floors (single floor plan) constant.
					constantMass &= fc.EquivalentMass <= below.EquivalentMass * (1 + 1e-9) && fc.StiffnessX <= below.StiffnessX * (1 + 1e-9) && fc.StiffnessY <= below.StiffnessY * (1 + 1e-9);
				}
			}
			b.RegularHorizontal = horizontal;
			b.RegularCompact = compact;
			b.RegularDistribute = distribute;
			b.RegularConstantMass = constantMass;
		}

		/// <summary>
		/// The force distribution over the height needs regularity in elevation (DIN EN 1998-1
		/// 4.3.3.2.1); without it the user is asked whether to go on. True goes on.
		/// </summary>
		public bool RegularCheckOK(BuildingDIN_EN_1998_NA_DE_base b)
		{
			if (b.RegularConstantMass)
				return true;
			return XtraMessageBox.Show(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_Fail_Text, Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Regelmaessigkeit,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		/// <summary>Area of the convex hull (monotone chain) of a polygon's points.</summary>
		private static double ConvexHullArea(IEnumerable<PointF> points)
		{
			List<PointF> p = new List<PointF>(points);
			p.Sort((a, c) => a.X != c.X ? a.X.CompareTo(c.X) : a.Y.CompareTo(c.Y));
			if (p.Count < 3)
				return 0;
			PointF[] h = new PointF[2 * p.Count];
			int k = 0;
			for (int pass = 0; pass < 2; pass++)
			{
				int start = k;
				for (int i = 0; i < p.Count; i++)
				{
					PointF q = p[pass == 0 ? i : p.Count - 1 - i];
					while (k >= start + 2 && (h[k - 1].X - h[k - 2].X) * (q.Y - h[k - 2].Y) - (h[k - 1].Y - h[k - 2].Y) * (q.X - h[k - 2].X) <= 0)
						k--;
					h[k++] = q;
				}
				k--;
			}
			double area = 0;
			for (int i = 0; i < k; i++)
				area += h[i].X * h[(i + 1) % k].Y - h[(i + 1) % k].X * h[i].Y;
			return Math.Abs(area) / 2;
		}

		/// <summary>
		/// Resistances of a masonry wall after DIN EN 1996-1-1 with /NA for the design forces s
		/// (kN, kNm; lengths in m, stresses in kN/m²). Foot: Φ = 1 − 2e/l in the wall plane, with
		/// combined load also Φ perpendicular (NCI zu 6.1.2.2 (NA.iii)). Mid-height: Φ_m after NCI zu
		/// 6.1.2.2 with e_init = h_ef/450 and creep above h_ef/t = 15. Shear after NCI zu 6.2:
		/// f_vlt1 = f_vk0 + 0.4·σ_Dd, f_vlt2 = 0.45·f_bt,cal·√(1 + σ_Dd/f_bt,cal), V_Rdlt = l_cal·f_vd·t/c
		/// with l_cal = l_c,lin, for wind min(1.125·l; 1.333·l_c,lin). Edge strain for e > l/6 with
		/// E = 1000·f_k where the material has no modulus. zeta: 1.0 earthquake, 0.85 wind.
		/// </summary>
		protected void CalcWallResistances(Wall w, StressResultants_Wall s, Resistances_Wall r, double gamma, double zeta, bool wind)
		{
			DIN_EN_CompSpecifics_Wall dcsW = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
			BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = w.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData;
			MaterialCommonMasonryDIN_EN mat = (MaterialCommonMasonryDIN_EN)w.Material;
			double l = w.Length / 100, t = w.Width / 1000.0;
			double f_k = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]) * 1000;    // N/mm² -> kN/m²
			double E = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]) * 1000;

			// normal force at the foot
			r.f_d_foot = r.f_d_middle = zeta * f_k / gamma;
			r.excentricityFoot = Math.Abs(s.MomentumFoot / s.NormalForceFoot);
			r.excentricityMiddle = Math.Abs(s.MomentumMiddle / s.NormalForceMiddle);
			r.excentricityHead = Math.Abs(s.MomentumHead / s.NormalForceHead);
			r.phi_i_Foot = Math.Max(1 - 2 * r.excentricityFoot / l, 0);
			r.phi_i_Middle = Math.Max(1 - 2 * r.excentricityMiddle / l, 0);
			double e_senk = Math.Max((wd != null ? wd.RegularExcFoot : 0) / 1000.0 + (Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Eurocode ? dcsW.h_k / 450 : 0), 0.05 * t);
			r.phi_senkr = Math.Max(1 - 2 * e_senk / t, 0);
			r.MaxNormalForceFoot = (Globals.CombinedLoad ? r.phi_senkr : 1) * r.phi_i_Foot * l * t * r.f_d_foot;

			// normal force at mid-height (buckling perpendicular to the wall)
			r.e_init = dcsW.h_k / 450;
			r.e_m = (wd != null ? wd.RegularExcMiddle : 0) / 1000.0 + r.e_init;
			double lambda = dcsW.h_k / t;
			r.e_k = lambda > 15 ? 0.002 * Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Endkriechwert]) * lambda * Math.Sqrt(t * r.e_m) : 0;
			r.e_mk = Math.Max(r.e_m + r.e_k, 0.05 * t);
			r.phi_m = Math.Max(Math.Min(1.14 * (1 - 2 * r.e_mk / t) - 0.024 * lambda, 1 - 2 * r.e_mk / t), 0);
			r.MaxNormalForceMiddle = r.phi_m * (Globals.CombinedLoad ? r.phi_i_Middle : 1) * l * t * r.f_d_middle;

			// shear at the foot
			r.lambda_v = Math.Abs(s.MomentumFoot / (s.ShearForceFoot * l));
			r.factor_c = r.lambda_v >= 2 ? 1.5 : (r.lambda_v > 1 ? 0.5 * (r.lambda_v - 1) + 1 : 1.0);
			r.l_c_lin_Foot = Math.Max(Math.Min(1.5 * (l - 2 * r.excentricityFoot), l), 0);
			r.factor_l_cal_Foot = wind ? Math.Min(1.125 * l, 1.333 * r.l_c_lin_Foot) : r.l_c_lin_Foot;
			r.factor_alpha = r.factor_l_cal_Foot;
			r.sigmaD = s.NormalForceFoot / (t * r.l_c_lin_Foot);
			double f_vk0 = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]) * 1000;
			if (!mat.ButtJointMortared)
				f_vk0 *= 0.5;
			double f_bt = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit]) * 1000;
			r.f_vlt1_Foot = f_vk0 + 0.4 * r.sigmaD;
			r.f_vlt2_Foot = 0.45 * f_bt * Math.Sqrt(1 + r.sigmaD / f_bt);
			r.f_vk_Foot = Math.Min(r.f_vlt1_Foot, r.f_vlt2_Foot);
			r.f_vd_Foot = r.f_vk_Foot / gamma;
			r.MaxShearForceFoot = r.MaxShearForceMiddle = r.MaxShearForceHead = r.factor_l_cal_Foot * r.f_vd_Foot * t / r.factor_c;

			// edge strain, needed only where the joint gapes (e > l/6)
			r.eps_R_simple = r.eps_R_middle_simple = E <= 0;
			double Ecalc = E > 0 ? E : 1000 * f_k;
			EdgeStrain(s.NormalForceFoot, r.excentricityFoot, l, t, Ecalc, out r.eps_D, out r.eps_R);
			EdgeStrain(s.NormalForceMiddle, r.excentricityMiddle, l, t, Ecalc, out r.eps_D_middle, out r.eps_R_middle);

			// gaping of the bed joints of element masonry with unmortared butt joints and h_u > l_u:
			// one element tips over when V·h_u exceeds N·l_u/2 (equilibrium of an element).
			double h_u = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]);
			double l_u = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]);
			r.V_Rdlt_NA23_Middle = mat.ElementMasonry && !mat.ButtJointMortared && h_u > l_u ? s.NormalForceMiddle * l_u / (2 * h_u) : double.NaN;
		}

		/// <summary>
		/// Edge strain of a gaping section with a linear stress block over l_c = 3(l/2 − e):
		/// ε_D = 2N/(t·l_c·E), ε_R = ε_D·(l − l_c)/l_c. NaN for both where e ≤ l/6 (not needed).
		/// </summary>
		private static void EdgeStrain(double N, double e, double l, double t, double E, out double eps_D, out double eps_R)
		{
			eps_D = eps_R = double.NaN;
			if (e <= l / 6)
				return;
			double l_c = Math.Max(3 * (l / 2 - e), 0);
			eps_D = 2 * N / (t * l_c * E);
			eps_R = eps_D * (l - l_c) / l_c;
		}

		/// <summary>Evidence status E_d ≤ R_d in the form of DIN4149_comp_base's results.</summary>
		private static EvidenceStatus WallEvidence(string id, string text, string sym, double ed, double rd)
		{
			EvidenceStatus es = new EvidenceStatus(id, true, true, text);
			if (Double.IsNaN(rd)) {
				es.provided = false;
				es.resultText += "(" + sym + "_Rd n.d.)";
			} else if (ed > rd) {
				es.provided = false;
				es.resultText += "(" + sym + "_Rd < " + sym + "_Ed)";
			} else {
				es.resultText += sym + "_Rd >= " + sym + "_Ed";
			}
			return es;
		}

		/// <summary>
		/// Earthquake evidences of a supporting DIN EN masonry wall with the seismic forces of the
		/// wall (stress_EQ) and zeta = 1.0: normal force at foot and mid-height, shear, edge strain
		/// and, for element masonry, gaping of the bed joints.
		/// </summary>
		public virtual void CalcEvidence(BuildingDIN_EN_1998_NA_DE_base building, Floor f, Wall w, double gamma)
		{
			DIN_EN_CompSpecifics_Wall dcsW = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
			StressResultants_Wall s = new StressResultants_Wall();
			s.NormalForceFoot = dcsW.NormalForceFoot;
			s.NormalForceMiddle = dcsW.NormalForceMiddle;
			s.NormalForceHead = 2 * dcsW.NormalForceMiddle - dcsW.NormalForceFoot;
			s.ShearForceFoot = s.ShearForceHead = dcsW.ShearForceFoot;
			s.ShearForceMiddle = dcsW.ShearForceMiddle;
			s.MomentumFoot = dcsW.MomentumFoot;
			s.MomentumMiddle = dcsW.MomentumMiddle;
			s.MomentumHead = dcsW.MomentumFoot - f.Height / 100 * dcsW.ShearForceFoot;
			Resistances_Wall r = new Resistances_Wall();
			CalcWallResistances(w, s, r, gamma, 1.0, false);
			dcsW.stress_EQ = s;
			dcsW.resist_EQ = r;

			dcsW.ExcentricityFoot = r.excentricityFoot;
			dcsW.ExcentricityHead = r.excentricityHead;
			dcsW.Phi1Foot = r.phi_i_Foot;
			dcsW.RatedCompressiveStrength = r.f_d_foot;
			dcsW.MaxNormalForceFoot = r.MaxNormalForceFoot;
			dcsW.MaxNormalForceMiddle = r.MaxNormalForceMiddle;
			dcsW.MaxShearForceFoot = r.MaxShearForceFoot;
			dcsW.NormalForceFootOK = r.MaxNormalForceFoot >= s.NormalForceFoot;
			dcsW.NormalForceMiddleOK = r.MaxNormalForceMiddle >= s.NormalForceMiddle;
			dcsW.ShearForceOK = r.MaxShearForceFoot >= s.ShearForceFoot;
			dcsW.e_m = r.e_m;
			dcsW.e_a = r.e_init;
			dcsW.e_mk = r.e_mk;
			dcsW.phi_m = r.phi_m;
			dcsW.evidenceWallMiddleComplete = true;

			dcsW.wallEvidences.Add(WallEvidence("NormalForceFootEq", Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResText_NormalForceFoot, "N", s.NormalForceFoot, r.MaxNormalForceFoot));
			dcsW.wallEvidences.Add(WallEvidence("NormalForceMiddleEq", Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResText_NormalForceMiddle, "N", s.NormalForceMiddle, r.MaxNormalForceMiddle));
			dcsW.wallEvidences.Add(WallEvidence("ShearForceFootEq", Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResText_ShearForceFoot, "V", s.ShearForceFoot, r.MaxShearForceFoot));
			if (!Double.IsNaN(r.eps_D))
				dcsW.wallEvidences.Add(WallEvidence("EdgeStrainFootEq", "eps_R <= 1e-4: ", "eps", r.eps_R, 0.0001));
			if (!Double.IsNaN(r.eps_D_middle))
				dcsW.wallEvidences.Add(WallEvidence("EdgeStrainMiddleEq", "eps_R,m <= 1e-4: ", "eps", r.eps_R_middle, 0.0001));
			if (!Double.IsNaN(r.V_Rdlt_NA23_Middle))
				dcsW.wallEvidences.Add(WallEvidence("ShearForceMiddleEqFuge", "V_Ed <= V_Rdlt: ", "V", s.ShearForceMiddle, r.V_Rdlt_NA23_Middle));
		}

		/// <summary>
		/// Wind evidences of a supporting DIN EN masonry wall as in DIN4149_comp_base: the load
		/// case combinations of dead load, roof, floor and wind (psi0 0.6) with the partial safety
		/// factors, and the rare ones for the edge strain; zeta = 0.85. The governing case of each
		/// evidence and the failing cases are kept on the wall. Other walls get no wind evidence.
		/// </summary>
		public virtual void CalcWindEvidence(BuildingDIN_EN_1998_NA_DE_base building, Floor f, Wall w, int floorIndex, double gamma)
		{
			if (!w.IsSupporting || !(w.Material is MaterialCommonMasonryDIN_EN))
				return;
			DIN_EN_CompSpecifics_Wall dcS = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
			LoadCaseSet lcSet = new LoadCaseSet();
			lcSet.ActualDeadLoad = new Load(Load.LoadType.deadLoad, 1);
			StressResultants_Wall dead = lcSet.ActualDeadLoad.CharacteristicVals;
			double rho = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
			double ausb = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]); //[kN/m^2]
			double wallsAbove = 0;
			for (int i = building.floors.Count - 1; i >= floorIndex; i--)
				wallsAbove += w.Width / 1000.0 * (building.floors[i].Height / 100 * rho * 9.81 / 1000) + f.Height / 100 * ausb;
			wallsAbove *= w.Length / 100;

			MaterialSlab_roof topMat = building.floors[building.floors.Count - 1].slab.Material as MaterialSlab_roof;
			double share = building.RoofLoadDistrMode != Building.RoofLoadDistributionMode.unitLoad
				? w.RoofLoadDistrFactor * building.floors[0].slab.edgePolygon.Area() / 10000
				: dcS.UnitLoad * w.Length / 100;
			double roof = topMat != null ? topMat.RoofSelfWeight * share : 0;
			double slabs = ((DIN_EN_CompSpecifics_Floor)f.CalcVals).SlabWeightSum * dcS.UnitLoad * (w.Length / 100);
			double storeyWall = w.Width / 1000.0 * (f.Height / 100) * (w.Length / 100) * rho * 9.81 / 1000 + (w.Length / 100) * (f.Height / 100) * ausb;
			dead.NormalForceFoot = roof + slabs + wallsAbove;
			dead.NormalForceMiddle = dead.NormalForceFoot - storeyWall / 2;
			dead.NormalForceHead = dead.NormalForceFoot - storeyWall;

			lcSet.ActualLiveLoads = new List<Load>();
			if (topMat != null)
			{
				Load loadA = new Load(Load.LoadType.workingLoadA, topMat.psi_0_1);
				loadA.CharacteristicVals.NormalForceFoot = loadA.CharacteristicVals.NormalForceMiddle = loadA.CharacteristicVals.NormalForceHead = topMat.LiveLoad1 * share;
				lcSet.ActualLiveLoads.Add(loadA);
				if (topMat.UseSecondLiveLoad)
				{
					Load loadB = new Load(Load.LoadType.snow, topMat.psi_0_2);
					loadB.CharacteristicVals.NormalForceFoot = loadB.CharacteristicVals.NormalForceMiddle = loadB.CharacteristicVals.NormalForceHead = topMat.LiveLoad2 * share;
					lcSet.ActualLiveLoads.Add(loadB);
				}
			}
			if (floorIndex < building.floors.Count - 1)
			{
				Load loadF = new Load(Load.LoadType.workingLoadA, f.slab.Material.psi_0_1);
				double liveLoadSumFloors = 0;
				for (int i = floorIndex; i < building.floors.Count - 1; i++)
					liveLoadSumFloors += building.floors[i].slab.Material.LiveLoad1;
				liveLoadSumFloors *= dcS.UnitLoad * (w.Length / 100);
				loadF.CharacteristicVals.NormalForceFoot = loadF.CharacteristicVals.NormalForceMiddle = loadF.CharacteristicVals.NormalForceHead = liveLoadSumFloors;
				lcSet.ActualLiveLoads.Add(loadF);
			}
			// The larger of the positive and negative wind shears is used, with its moments.
			bool pos = dcS.ShearForceWindFoot >= dcS.ShearForceWindFootNeg;
			Load wind = new Load(Load.LoadType.wind, 0.6);
			wind.CharacteristicVals.ShearForceFoot = wind.CharacteristicVals.ShearForceHead = pos ? dcS.ShearForceWindFoot : dcS.ShearForceWindFootNeg;
			wind.CharacteristicVals.ShearForceMiddle = pos ? dcS.ShearForceWindMiddle : dcS.ShearForceWindMiddleNeg;
			wind.CharacteristicVals.MomentumFoot = pos ? dcS.MomentumWindFoot : dcS.MomentumWindFootNeg;
			wind.CharacteristicVals.MomentumMiddle = pos ? dcS.MomentumWindMiddle : dcS.MomentumWindMiddleNeg;
			wind.CharacteristicVals.MomentumHead = wind.CharacteristicVals.MomentumFoot - f.Height / 100 * wind.CharacteristicVals.ShearForceFoot;
			lcSet.ActualLiveLoads.Add(wind);

			LoadCaseSet lcSetRare = new LoadCaseSet(lcSet);
			lcSet.CalcLoadCases();
			lcSetRare.CalcLoadCasesRare();
			foreach (LoadCase lc in lcSet.LoadCases)
			{
				lc.Resistances = new Resistances_Wall();
				lc.CalcRatedVals();
				CalcWallResistances(w, lc.RatedVals, lc.Resistances, gamma, 0.85, true);
			}
			foreach (LoadCase lc in lcSetRare.LoadCases)
			{
				lc.Resistances = new Resistances_Wall();
				lc.CalcRatedValsRare();
				CalcWallResistances(w, lc.RatedVals, lc.Resistances, gamma, 0.85, true);
			}
			dcS.LoadCases = lcSet;
			dcS.LoadCasesRare = lcSetRare;

			// governing (highest ratio) and failing load cases of each evidence
			dcS.lcnfFailedIds.Clear(); dcS.lcnfmFailedIds.Clear(); dcS.lcsfFailedIds.Clear();
			dcS.lcesFailedIds.Clear(); dcS.lcesmFailedIds.Clear(); dcS.lcfugeFailedIds.Clear();
			double maxN = -1, maxM = -1, maxV = -1, maxE = -1, maxEm = -1, maxF = -1;
			dcS.fugeEvidence = false;
			for (int i = 0; i < lcSet.LoadCases.Count; i++)
			{
				LoadCase lc = lcSet.LoadCases[i];
				Governing(lc, i, lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot, 1, ref maxN, ref dcS.lcnf, ref dcS.lcnfId, dcS.lcnfFailedIds);
				Governing(lc, i, lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle, 1, ref maxM, ref dcS.lcnfm, ref dcS.lcnfmId, dcS.lcnfmFailedIds);
				Governing(lc, i, lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot, 1, ref maxV, ref dcS.lcsf, ref dcS.lcsfId, dcS.lcsfFailedIds);
				if (!Double.IsNaN(lc.Resistances.V_Rdlt_NA23_Middle))
				{
					dcS.fugeEvidence = true;
					Governing(lc, i, lc.RatedVals.ShearForceMiddle / lc.Resistances.V_Rdlt_NA23_Middle, 1, ref maxF, ref dcS.lcfuge, ref dcS.lcfugeId, dcS.lcfugeFailedIds);
				}
			}
			bool esNeeded = false;
			for (int i = 0; i < lcSetRare.LoadCases.Count; i++)
			{
				LoadCase lc = lcSetRare.LoadCases[i];
				// cases without gaping (eps_D NaN) only stand in until one with an edge strain is found
				if (dcS.lces == null || !Double.IsNaN(lc.Resistances.eps_D))
				{
					esNeeded |= !Double.IsNaN(lc.Resistances.eps_D);
					Governing(lc, i, Double.IsNaN(lc.Resistances.eps_D) ? 0 : lc.Resistances.eps_R, 0.0001, ref maxE, ref dcS.lces, ref dcS.lcesId, dcS.lcesFailedIds);
				}
				// mid-height edge strain: kept for the result control's (hidden) page, no evidence status
				if (dcS.lcesm == null || !Double.IsNaN(lc.Resistances.eps_D_middle))
				{
					Governing(lc, i, Double.IsNaN(lc.Resistances.eps_D_middle) ? 0 : lc.Resistances.eps_R_middle, 0.0001, ref maxEm, ref dcS.lcesm, ref dcS.lcesmId, dcS.lcesmFailedIds);
				}
			}

			dcS.wallEvidences.Add(WindEvidence("NormalForceFootWind", Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResText_NormalForceFootWind,
				Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_NormalForceFootWind_FailedLFKs, Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_NormalForceFootWind_massg_LFK, dcS.lcnfFailedIds, dcS.lcnfId, true));
			dcS.wallEvidences.Add(WindEvidence("NormalForceMiddleWind", Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResText_NormalForceMiddleWind,
				Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_NormalForceMiddleWind_FailedLFKs, Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_NormalForceMiddleWind_massg_LFK, dcS.lcnfmFailedIds, dcS.lcnfmId, true));
			dcS.wallEvidences.Add(WindEvidence("ShearForceFootWind", Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResText_ShearForceFootWind,
				Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_ShearForceFootWind_FailedLFKs, Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_ShearForceFootWind_massg_LFK, dcS.lcsfFailedIds, dcS.lcsfId, true));
			dcS.wallEvidences.Add(WindEvidence("EdgeStrainWind", Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResText_EdgeStrainWind,
				Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_EdgeStrainWind_FailedLFKs, Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_EdgeStrainWind_massg_LFK, dcS.lcesFailedIds, dcS.lcesId, esNeeded));
			if (dcS.fugeEvidence)
				dcS.wallEvidences.Add(WindEvidence("ShearForceMiddleWindFuge", "V_Ed <= V_Rdlt: ", "LFK {0}", "LFK {0}", dcS.lcfugeFailedIds, dcS.lcfugeId, true));
		}

		/// <summary>Keeps the load case with the highest ratio and lists those above the limit (or NaN).</summary>
		private static void Governing(LoadCase lc, int index, double ratio, double limit, ref double max, ref LoadCase gov, ref int govId, List<int> failed)
		{
			if (gov == null || ratio > max || (Double.IsNaN(ratio) && !Double.IsNaN(max)))
			{
				max = ratio;
				gov = lc;
				govId = index;
			}
			if (Double.IsNaN(ratio) || ratio > limit)
				failed.Add(index);
		}

		private static EvidenceStatus WindEvidence(string id, string text, string failedFormat, string governingFormat, List<int> failedIds, int governingId, bool needed)
		{
			EvidenceStatus es = new EvidenceStatus(id, needed, needed, text);
			if (!needed)
				es.resultText += Properties.Text_DIN_EN_1998_NA_DE_basics.EvidenceStatusResTextPart_EdgeStrainWind_nicht_erforderlich;
			else if (failedIds.Count > 0) {
				es.provided = false;
				es.resultText += String.Format(failedFormat, string.Join(", ", failedIds));
			} else
				es.resultText += String.Format(governingFormat, governingId);
			return es;
		}

		/// <summary>
		/// Resistances of one load case of the 3D evidence (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence):
		/// CalcWallResistances with l_cal for wind where earthquake is false, then the mid-height shear
		/// values and the two shear resistances with f_vlt1 (V_Rdlt_NA19) and f_vlt2 (V_Rdlt_NA21), the
		/// smaller of which is V_Rd. Only DIN EN masonry walls get resistances. option is not evaluated:
		/// the 3D evidence passes false, the older 3D module (DIN_EN_1998_NA_DE_DIN_1996_3D) true; what it switched is not in the code.
		/// </summary>
		public void CalcMaxShearForces(BuildingDIN_EN_1998_NA_DE_base building, Floor f, Wall w, double gamma, StressResultants_Wall s, Resistances_Wall r, bool earthquake, bool option)
		{
			if (!(w.Material is MaterialCommonMasonryDIN_EN))
				return;
			CalcWallResistances(w, s, r, gamma, earthquake ? 1.0 : 0.85, !earthquake);
			MaterialCommonMasonryDIN_EN mat = (MaterialCommonMasonryDIN_EN)w.Material;
			double l = w.Length / 100, t = w.Width / 1000.0;
			double f_vk0 = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]) * 1000;
			if (!mat.ButtJointMortared)
				f_vk0 *= 0.5;
			r.f_bt_cal = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit]) * 1000;
			r.l_cal_Foot = r.factor_l_cal_Foot;
			r.sigma_d_Foot = s.NormalForceFoot / (l * t);
			r.sigma_Dd_Foot = r.sigmaD;
			double l_c_lin_Middle = Math.Max(Math.Min(1.5 * (l - 2 * r.excentricityMiddle), l), 0);
			r.l_cal_Middle = earthquake ? l_c_lin_Middle : Math.Min(1.125 * l, 1.333 * l_c_lin_Middle);
			r.sigma_d_Middle = s.NormalForceMiddle / (l * t);
			r.sigma_Dd_Middle = s.NormalForceMiddle / (t * l_c_lin_Middle);
			r.f_vlt1_Middle = f_vk0 + 0.4 * r.sigma_Dd_Middle;
			r.f_vlt2_Middle = 0.45 * r.f_bt_cal * Math.Sqrt(1 + r.sigma_Dd_Middle / r.f_bt_cal);
			r.f_vk_Middle = Math.Min(r.f_vlt1_Middle, r.f_vlt2_Middle);
			r.f_vd_Middle = r.f_vk_Middle / gamma;
			r.V_Rdlt_NA19 = r.l_cal_Foot * r.f_vlt1_Foot / gamma * t / r.factor_c;
			r.V_Rdlt_NA21 = r.l_cal_Foot * r.f_vlt2_Foot / gamma * t / r.factor_c;
			r.V_Rdlt_NA19_Middle = r.l_cal_Middle * r.f_vlt1_Middle / gamma * t / r.factor_c;
			r.V_Rdlt_NA21_Middle = r.l_cal_Middle * r.f_vlt2_Middle / gamma * t / r.factor_c;
			r.MaxShearForceMiddle = Math.Min(r.V_Rdlt_NA19_Middle, r.V_Rdlt_NA21_Middle);
		}

		/// <summary>
		/// Normal force resistances of one load case of the 3D evidence with the reduction zeta of the
		/// compressive strength (1.0 earthquake, 0.85 wind), as CalcWallResistances computes them.
		/// Only DIN EN masonry walls get resistances.
		/// </summary>
		public void CalcMaxNormalForces(BuildingDIN_EN_1998_NA_DE_base building, Floor f, Wall w, double gamma, double zeta, StressResultants_Wall s, Resistances_Wall r)
		{
			if (!(w.Material is MaterialCommonMasonryDIN_EN))
				return;
			Resistances_Wall n = new Resistances_Wall();
			CalcWallResistances(w, s, n, gamma, zeta, zeta < 1.0);
			r.f_d_foot = n.f_d_foot;
			r.f_d_middle = n.f_d_middle;
			r.excentricityFoot = n.excentricityFoot;
			r.excentricityMiddle = n.excentricityMiddle;
			r.excentricityHead = n.excentricityHead;
			r.phi_i_Foot = n.phi_i_Foot;
			r.phi_i_Middle = n.phi_i_Middle;
			r.phi_senkr = n.phi_senkr;
			r.e_init = n.e_init; r.e_m = n.e_m; r.e_k = n.e_k; r.e_mk = n.e_mk;
			r.phi_m = n.phi_m;
			r.MaxNormalForceFoot = n.MaxNormalForceFoot;
			r.MaxNormalForceMiddle = n.MaxNormalForceMiddle;
			r.eps_D = n.eps_D; r.eps_R = n.eps_R; r.eps_D_middle = n.eps_D_middle; r.eps_R_middle = n.eps_R_middle;
			r.eps_R_simple = n.eps_R_simple; r.eps_R_middle_simple = n.eps_R_middle_simple;
		}
}
}
