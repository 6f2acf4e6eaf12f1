/*
 * Post-processes finite-element results for a building: it turns the stored linear, modal-spectrum
 * and wind load cases into design combinations, torsion shear shares, deformation envelopes and
 * export files. The class works on force lists inherited from ReadResults (linearForces,
 * dynamicForces, buildingForces, windBuildingForces) and appends combinations to them in a fixed
 * order that later steps address by index. CalcSRSS is the seismic path: it forms SRSS x and y
 * from the modal forces, runs CalcWindTorsion and, when Torsion is set, CalcRandomTorsionEffect,
 * adds the torsion shears, appends directional and static-plus-seismic combinations, and ends with
 * the matching deformation combinations in CalcVerformSRSS. The wind path runs CreateWindComb to
 * build factor sets and CalcWindComb to turn each into force combinations through GetLinearComb.
 * Torsion moments and wall shears are kept on the floors' and walls' CalcVals objects, from which
 * the Save methods write workbooks.
 */
using System;
using System.Collections.Generic;
using EasyFEMSharp;
using System.IO;
using System.Linq;
using System.Drawing;
using CarlosAg.ExcelXmlWriter;
using System.Globalization;
using System.Threading;

namespace ZALRINIX
{
    /// <summary>
    /// Holds the building, mesh preparation and norm helpers passed to the constructor and works on
    /// the load-case lists inherited from ReadResults. Many methods catch every exception and
    /// return quietly, so a failed step shows up only as missing or partial entries in those lists
    /// rather than as an error.
    /// </summary>
    public class DIN_EN_EvidenceBase : ReadResults
    {
        #region members

        // property for message handling
        // nedd to create a fictious message handler first to avoid an Exception
        [System.Xml.Serialization.XmlIgnore] public MsgHandler Message;

        // PrepareMesh for access to building parameters
        [System.Xml.Serialization.XmlIgnore] public PrepareMesh_v2 pm;

        // reference to calc norm
        [System.Xml.Serialization.XmlIgnore] public DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm;

        // the building under analysis (with attached material data)
        [System.Xml.Serialization.XmlIgnore] public Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b;
        
        protected int srssComb;
        /// <summary>
        /// Backing field of Torsion; the constructor copies b.randomTorsion into it, and CalcSRSS
        /// adds the random-torsion shears to SRSS x and y only when it is true.
        /// </summary>
        protected bool torsion;

        public enum MomentumType { Center = 0, Nodes = 1, Middle = 2 }
        public MomentumType momentumType = MomentumType.Middle;

        /// <summary>
        /// Accumulated random-torsion moments per floor index, written by CalcRandomTorsionEffect
        /// from the top floor down and exported by SaveRandomTorsionEffect; each entry includes the
        /// contributions of all floors above it.
        /// </summary>
        public double[] momentumsX;
        public double[] momentumsY;
        /// <summary>
        /// Accumulated wind-torsion moments per floor, built the same way by CalcWindTorsion; the X
        /// array enters the displacement step with a negative sign, which SaveWindTorsionEffect
        /// mirrors by writing it negated.
        /// </summary>
        public double[] windMomentumsX;
        public double[] windMomentumsY;

        /// <summary>
        /// Factor sets filled by CreateWindComb (96 entries after a full run) and read in order by
        /// CalcWindComb, which makes two force combinations from each entry.
        /// </summary>
        public List<WindComb> windCombList = new List<WindComb>();

        /// <summary>
        /// Per-load-case element results from GetLinearDimensioningResults_optimized, followed by
        /// the two summed combinations it appends after the per-case entries.
        /// </summary>
        public List<BuildingDimensioningResults> linearDimensioningResults = new List<BuildingDimensioningResults>();
        public List<BuildingDimensioningResults> dynamicDimensioningResults = new List<BuildingDimensioningResults>();
        /// <summary>
        /// Element results of the seismic path: CalcDimensioningSRSS_optimized appends SRSS x and
        /// then SRSS y, and CombineDimensioningSRSS reads indices 0 and 1 as those two and appends
        /// its combinations after them.
        /// </summary>
        public List<BuildingDimensioningResults> buildingDimensioningResults = new List<BuildingDimensioningResults>();        
        public List<BuildingDimensioningResults> windDimensioningResults = new List<BuildingDimensioningResults>();
        public List<BuildingDimensioningResults> maxDimensioningResults = new List<BuildingDimensioningResults>();

        /// <summary>
        /// Signature of the progress callback; the constructor substitutes EmptyMessage for null,
        /// so Message can be invoked anywhere below without a null check.
        /// </summary>
        public delegate void MsgHandler(string msg);

        /// <summary>
        /// Scratch list for CalcVerformSRSS: [0] SRSS x, [1] SRSS y, [2] the static deformation,
        /// [3] to [10] the eight directional combinations. It is cleared at the start and end of
        /// that method, so these indices are only meaningful inside it.
        /// </summary>
        protected List<VerformData> tmpVerformData = new List<VerformData>();

        /// <summary>
        /// Partial factors of one persistent or transient combination: gamma1 scales the permanent
        /// load, gamma2 and gamma3 the two live-load groups and gamma4 the wind, whose sign picks
        /// the wind direction. The psi0 flags mark the leading action; in CalcWindComb and
        /// GetLinearComb a set flag means factor 1.0 instead of the psi0 reduction.
        /// </summary>
        public class WindComb
        {
            public double gamma1;
            public double gamma2;
            public bool psi0_2;
            public double gamma3;
            public bool psi0_3;
            public double gamma4;
            public bool psi0_4;
            /// <summary>
            /// Readable label assembled from resource texts; the mirrored copy in CreateWindComb
            /// rewrites its wind part by string replacement.
            /// </summary>
            public string desc = "";

            public WindComb()
            {
            }
            /// <summary>
            /// Copy constructor used to derive the mirrored wind case; every field is a number, a
            /// bool or an immutable string, so the copy shares nothing that could change through
            /// orig.
            /// </summary>
            public WindComb(WindComb orig)
            {
                desc = orig.desc;
                gamma1 = orig.gamma1;
                gamma2 = orig.gamma2;
                gamma3 = orig.gamma3;
                gamma4 = orig.gamma4;
                psi0_2 = orig.psi0_2;
                psi0_3 = orig.psi0_3;
                psi0_4 = orig.psi0_4;
            }
        }

        /// <summary>
        /// Per-wall calculation values extended by foot shear forces from the two torsion analyses:
        /// ShearForceFootX/Y from random torsion (CalcRandomTorsionEffect) and
        /// ShearForceWindFootX/Y from wind torsion (CalcWindTorsion). The torsion and export
        /// methods cast each wall's CalcVals to this type, so walls must carry this class or a
        /// subclass.
        /// </summary>
        public class DINCompSpecifics_Wall_3D_base : DIN_EN_CompSpecifics_Wall
        {
            protected double _shearForceFootX;
            protected double _shearForceFootY;
            protected double _shearForceWindFootX;
            protected double _shearForceWindFootY;

            public DINCompSpecifics_Wall_3D_base()
            {
                ShearForceFootX = 0;
                ShearForceFootY = 0;
                ShearForceWindFootX = 0;
                ShearForceWindFootY = 0;
            }
            /// <summary>
            /// Copies the inherited wall values through the base copy constructor, then the four
            /// shear values.
            /// </summary>
            public DINCompSpecifics_Wall_3D_base(DINCompSpecifics_Wall_3D_base orig) : base(orig)
            {
                ShearForceFootX = orig.ShearForceFootX;
                ShearForceFootY = orig.ShearForceFootY;
                ShearForceWindFootX = orig.ShearForceWindFootX;
                ShearForceWindFootY = orig.ShearForceWindFootY;
            }
            public double ShearForceFootX { get => _shearForceFootX; set => _shearForceFootX = value; }
            public double ShearForceFootY { get => _shearForceFootY; set => _shearForceFootY = value; }
            public double ShearForceWindFootX { get => _shearForceWindFootX; set => _shearForceWindFootX = value; }
            public double ShearForceWindFootY { get => _shearForceWindFootY; set => _shearForceWindFootY = value; }
        }
        #endregion
        /// <summary>
        /// No-op callback installed when the caller passes no message handler.
        /// </summary>
        public void EmptyMessage(string msg)
        {

        }
        /// <summary>
        /// Takes pm from femCalc, keeps the norm and building, then calls Init; the four inherited
        /// force lists are cleared after Init, so every combination step starts from empty lists
        /// whatever Init left in them.
        /// </summary>
        public DIN_EN_EvidenceBase(EasyFEMCalc femCalc, string calcPath, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm, 
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b, MsgHandler Message) 
        {
            pm = femCalc.pm;
            this.norm = norm;
            this.b = b;

            Init(femCalc, calcPath);

            buildingForces.Clear();
            linearForces.Clear();
            dynamicForces.Clear();
            windBuildingForces.Clear();
            Torsion = b.randomTorsion;
            
            // A null handler is replaced by EmptyMessage so every Message(...) call in the methods
            // below can be made without a null check.
            if (Message != null)
            {
                this.Message = Message;
            }
            else
            {
                this.Message = EmptyMessage;
            }
        }
        /// <summary>
        /// Returns the resource marker for the leading action when the flag is set and an empty
        /// string otherwise, so only the leading action's part of a description carries the marker.
        /// </summary>
        protected string GetBoolString(bool input)
        {
            if (input)
            {
                return Properties.Text_DIN_EN_comp_common.WindComb_Id_Leiteinwirkung;
            }
            else return "";
        }

        /// <summary>
        /// Rebuilds windCombList: 2 permanent-load cases (1.35 or 1.0) times 3 choices of leading
        /// action times 8 on/off patterns of the three variable actions, each added once as built
        /// and once with reversed wind, giving 2 · 3 · 8 · 2 = 96 entries. Virtual, so a derived
        /// class can supply its own set; errors are ignored and leave a partial list.
        /// </summary>
        public virtual void CreateWindComb()
        {
            #region LF combination according to DIN_EN_1998 and DIN_EN_1990
            try
            {
                Message(Properties.Text_DIN_EN_basics.CreateWindCombMsg_Erzeuge_Kombinationen);
                
                // Clearing first keeps repeated calls from doubling the list.
                windCombList.Clear();

                //LF combination 6.10
                for (int unguenstig = 0; unguenstig <= 1; unguenstig++)
                        for (int psi0_case = 0; psi0_case < 3; psi0_case++){
                            // Three variable actions (live load 1, live load 2, wind), each
                            // unfavourable or favourable, give 2^3 = 8 bit patterns; i is decoded
                            // one bit per action below.
                            int imax = 0;
                            imax = (int)Math.Pow(2, 3); //Number of vertical forces
                            for (int i = 0; i < imax; i++)
                            {
                                WindComb comb = new WindComb();
                                // Outer loop value 0 means unfavourable permanent load (gamma1 =
                                // 1.35), value 1 favourable (gamma1 = 1.0).
                                if (unguenstig == 0)
                                {
                                    comb.gamma1 = 1.35;
                                    comb.desc += Properties.Text_DIN_EN_comp_common.WindComb_Id_unguenstig;
                                }
                                else
                                {
                                    comb.gamma1 = 1.0;
                                    comb.desc += Properties.Text_DIN_EN_comp_common.WindComb_Id_guenstig;
                                }
                                comb.desc += Properties.Text_DIN_EN_comp_common.WindCombDescrPart_staendige_Last;

                                // Exactly one psi0 flag is set per combination: psi0_case 0 makes
                                // live load 1 leading, 1 makes live load 2 leading, and 2 the
                                // wind.
                                switch (psi0_case)
                                {
                                    case 0:
                                        comb.psi0_2 = true;
                                        break;
                                    case 1:
                                        comb.psi0_3 = true;
                                        break;
                                    default:
                                        comb.psi0_4 = true;
                                        break;
                                }

                                #region case: i is odd
                                // Bit 0 of i: set gives gamma2 = 0.0 (favourable, left out), clear
                                // gives 1.5. Example i = 5 (binary 101): live load 1 gets 0.0,
                                // live load 2 gets 1.5 and wind gets 0.0.
                                if (Convert.ToBoolean(i & 1))
                                {
                                    comb.gamma2 = 0.0;
                                    comb.desc += " " + Properties.Text_DIN_EN_comp_common.WindComb_Id_guenstig + GetBoolString(comb.psi0_2) + Properties.Text_DIN_EN_basics.WindCombDescrPart_Verkehrslast_1;
                                    
                                }
                                else
                                {
                                    comb.gamma2 = 1.5;
                                    comb.desc += " " + Properties.Text_DIN_EN_comp_common.WindComb_Id_unguenstig + GetBoolString(comb.psi0_2) + Properties.Text_DIN_EN_basics.WindCombDescrPart_Verkehrslast_1;
                                    
                                }
                                #endregion


                                #region case: i/2 is odd
                                // Bit 1 of i decides gamma3 the same way.
                                if (Convert.ToBoolean(i & (1 << 1)))
                                {
                                    comb.gamma3 = 0.0;
                                    comb.desc += " " + Properties.Text_DIN_EN_comp_common.WindComb_Id_guenstig + GetBoolString(comb.psi0_3) + Properties.Text_DIN_EN_basics.WindCombDescrPart_Verkehrslast_2;
                                    
                                }
                                else
                                {
                                    comb.gamma3 = 1.5;
                                    comb.desc += " " + Properties.Text_DIN_EN_comp_common.WindComb_Id_unguenstig + GetBoolString(comb.psi0_3) + Properties.Text_DIN_EN_basics.WindCombDescrPart_Verkehrslast_2;
                                    
                                }
                                #endregion

                                #region case: i/4 is odd
                                // Bit 2 of i decides gamma4; with gamma4 = 0.0 the wind term
                                // contributes nothing in GetLinearComb, so the mirrored copy of
                                // such a combination yields the same forces.
                                if (Convert.ToBoolean(i & (1 << 2)))
                                {
                                    comb.gamma4 = 0.0;
                                    comb.desc += " " + Properties.Text_DIN_EN_comp_common.WindComb_Id_guenstig + GetBoolString(comb.psi0_4) + Properties.Text_DIN_EN_basics.WindCombDescrPart_Wind;
                                    
                                }
                                else
                                {
                                    comb.gamma4 = 1.5;
                                    comb.desc += " " + Properties.Text_DIN_EN_comp_common.WindComb_Id_unguenstig + GetBoolString(comb.psi0_4) + Properties.Text_DIN_EN_basics.WindCombDescrPart_Wind;
                                    
                                }
                                #endregion

                                // Original first, mirrored second, so even positions hold the
                                // positive wind and the following odd position its reversed twin.
                                windCombList.Add(comb);

                                //add mirrored wind combination
                                WindComb mirrored = new WindComb(comb);
                                // Only the wind part of the label is swapped via resource texts;
                                // negating gamma4 is what makes GetLinearComb take the reverse
                                // wind cases.
                                mirrored.desc = mirrored.desc.Replace(Properties.Text_DIN_EN_basics.WindCombDescr_ReplaceSource_Wind, Properties.Text_DIN_EN_basics.WindCombDescr_ReplaceTarget_Wind);
                                mirrored.gamma4 *= -1;

                                windCombList.Add(mirrored);
                            }
                        }
                Message(Properties.Text_DIN_EN_basics.CreateWindCombMsg_Erzeuge_Kombinationen_fertig);
            }
            catch (Exception)
            {
            }
            #endregion
        }

        /// <summary>
        /// Builds element results for load cases 0 up to maxLc plus the floor count minus one, each
        /// with slab, wall and joist results per floor of the prepared mesh, then appends two
        /// summed combinations. If GetLinearData returns null for any case the method returns at
        /// once, keeping the cases built so far and skipping both combinations; other errors are
        /// ignored the same way.
        /// </summary>
        public void GetLinearDimensioningResults_optimized()
        {
            #region combine lf for dimensioning

            try
            {
                int nr_floors = ((Building)(b)).floors.Count;
                for (int i = 0; i < maxLc + nr_floors; i++)
                {
                    BuildingDimensioningResults buildingResults = new BuildingDimensioningResults();
                    buildingResults.desc = GetLoadcaseName(i, true, maxLc);


                    Loadcase loadcase = GetLinearData(i);
                    if (loadcase == null)
                    {
                        return;
                    }

                    //add results of floor
                    for (int j = 0; j < pm.preparedBuilding.floors.Count; j++)
                    {
                        FloorDimensioningResults floorResults = new FloorDimensioningResults();
                        floorResults.floor = j;

                        #region slabs
                        this.GetSlabDimensioningResults(loadcase, ref floorResults, j);
                        #endregion

                        #region walls
                        //add wall results                    
                        for (int w = 0; w < pm.preparedBuilding.floors[j].nrwalls; w++)
                        {
                            WallDimensioningResults wallResults = new WallDimensioningResults();
                            wallResults.floor = j;
                            wallResults.wall = w;


                            // The bottom vertical force comes from the matching entry of
                            // linearForces, so linearForces must already hold case i with the same
                            // floor and wall layout as the prepared mesh.
                            wallResults.ned_bottom = linearForces[i].floorForces[j].wallForces[w].F_bottom;

                            floorResults.wallResults.Add(wallResults);

                            this.GetWallDimensioningResults(loadcase, ref wallResults, j, w);
                        }
                        #endregion

                        #region joists

                        for (int w = 0; w < pm.preparedBuilding.floors[j].joists.Count; w++)
                        {
                            JoistDimensioningResults joistResults = new JoistDimensioningResults();
                            joistResults.floor = j;
                            joistResults.joist = w;
                            floorResults.joistResults.Add(joistResults);

                            // Joist results are taken by load-case index i, not from the loadcase
                            // object read above.
                            this.FillJoistDimensiongResults(ref joistResults, i);
                        }
                        #endregion
                        buildingResults.floorResults.Add(floorResults);
                    }
                    linearDimensioningResults.Add(buildingResults);

                }

                // Sums cases 0, 1 and 4 element by element by applying LcComb twice; the next pair
                // sums cases 0, 1 and 5. Both sums are appended after the per-case entries, so
                // their positions depend on how many cases were built.
                BuildingDimensioningResults LC1p2p3_7 = LcComb(linearDimensioningResults[0], linearDimensioningResults[1]);
                LC1p2p3_7 = LcComb(LC1p2p3_7, linearDimensioningResults[4]);

                BuildingDimensioningResults LC1p2p3_8 = LcComb(linearDimensioningResults[0], linearDimensioningResults[1]);
                LC1p2p3_8 = LcComb(LC1p2p3_8, linearDimensioningResults[5]);



                linearDimensioningResults.Add(LC1p2p3_7);
                linearDimensioningResults.Add(LC1p2p3_8);

            }
            catch (Exception)
            {
                
            }
            #endregion
        }
        /// <summary>
        /// Adds two result sets element by element for walls (ned_bottom and the six plate
        /// resultants) and joists (A and B normal forces and moments); slab results are not carried
        /// into the sum. Partners are matched by position: the index of an element in lc1's list
        /// picks the element in lc2, so both sets need the same floors, walls, joists and element
        /// order. Any exception yields an empty result set.
        /// </summary>
        protected BuildingDimensioningResults LcComb(BuildingDimensioningResults lc1, BuildingDimensioningResults lc2)
        {

            try
            {
                BuildingDimensioningResults combedResults = new BuildingDimensioningResults();
                combedResults.desc = lc1.desc + " + " + lc2.desc;

                for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
                {
                    FloorDimensioningResults floorResults = new FloorDimensioningResults();
                    floorResults.floor = i;

                    for (int j = 0; j < pm.preparedBuilding.floors[i].nrwalls; j++)
                    {
                        WallDimensioningResults WallResults = new WallDimensioningResults();
                        WallResults.floor = i;
                        WallResults.wall = j;

                        WallResults.ned_bottom = lc1.floorResults[i].wallResults[j].ned_bottom + lc2.floorResults[i].wallResults[j].ned_bottom;

                        floorResults.wallResults.Add(WallResults);

                        foreach (WallElementDimensioningResult item in lc1.floorResults[i].wallResults[j].elementResults)
                        {
                            //Get corresponding results from second LC
                            WallElementDimensioningResult corresponding =
                                    lc2.floorResults[i].wallResults[j].elementResults[lc1.floorResults[i].wallResults[j].elementResults.IndexOf(item)];

                            WallElementDimensioningResult combed = new WallElementDimensioningResult();
                            combed.wder = new WallDimElementResult();
                            // Identity fields (angle, element number, floor, wall) come from lc1;
                            // only the force values are summed.
                            combed.wder.alpha_x = item.wder.alpha_x;
                            combed.wder.eleNumber = item.wder.eleNumber;
                            combed.wder.floor = item.wder.floor;
                            combed.wder.wall = item.wder.wall;

                            combed.wder.m11 = item.wder.m11 + corresponding.wder.m11;
                            combed.wder.m12 = item.wder.m12 + corresponding.wder.m12;
                            combed.wder.m22 = item.wder.m22 + corresponding.wder.m22;
                            combed.wder.n11 = item.wder.n11 + corresponding.wder.n11;
                            combed.wder.n12 = item.wder.n12 + corresponding.wder.n12;
                            combed.wder.n22 = item.wder.n22 + corresponding.wder.n22;

                            WallResults.elementResults.Add(combed);



                        }
                    }
                    for (int j = 0; j < pm.preparedBuilding.floors[i].joists.Count; j++)
                    {
                        JoistDimensioningResults jdr = new JoistDimensioningResults();
                        jdr.floor = i;
                        jdr.joist = j;
                        floorResults.joistResults.Add(jdr);

                        foreach (JoistElementDimensioningResult item in lc1.floorResults[i].joistResults[j].elementResults)
                        {
                            //Get corresponding results from second LC
                            JoistElementDimensioningResult corresponding =
                                    lc2.floorResults[i].joistResults[j].elementResults[lc1.floorResults[i].joistResults[j].elementResults.IndexOf(item)];

                            JoistElementDimensioningResult combed = new JoistElementDimensioningResult();

                            // The joist element reference is taken from lc1; the four end values
                            // are sums of both cases.
                            combed.ele = item.ele;
                                    
                            combed.A_ned = item.A_ned + corresponding.A_ned;
                            combed.B_ned = item.B_ned + corresponding.B_ned;
                            combed.A_med = item.A_med + corresponding.A_med;
                            combed.B_med = item.B_med + corresponding.B_med;

                            jdr.elementResults.Add(combed);
                        }
                    }
                    combedResults.floorResults.Add(floorResults);
                }

                return combedResults;

            }
            catch (Exception)
            {
                return new BuildingDimensioningResults();
            }
        }
        public int SrssComb { get => srssComb; set => srssComb = value; }

        /// <summary>
        /// Builds SRSS x and y from modal forces, adds wind and accidental torsion, then appends
        /// all directional and static+seismic combinations. Any exception is passed on to the
        /// caller.
        /// </summary>
        public void CalcSRSS()
        {
            try
            {
                Message(Properties.Text_DIN_EN_basics.CalcSRSSMsg_SRSS_Berechnung_Start);
                
                #region combine LCs according to SRSS
                #region SRSS x+ and SRSS x-

                // dynamicForces is split in two halves: the first limit = Count/2 − 2 entries feed
                // SRSS x, and SRSS y takes indices limit + 2 up to Count − 3, leaving two entries
                // after each group out. Example Count = 24: limit = 10, x uses 0 to 9, y uses 12
                // to 21.
                int limit = dynamicForces.Count / 2 - 2;
                

                BuildingForces bf = GetZeroBuildingForces();
                bf.desc = "SRSS x";
                for (int i = 0; i < limit; i++)
                {
                    // Overloaded operators: each modal case is multiplied by itself and added to
                    // the running sum, which starts from zero forces.
                    bf = bf + dynamicForces[i] * dynamicForces[i];
                }

                // The overloaded ~ operator is applied to the summed squares before storing;
                // buildingForces[0] is SRSS x and [1] SRSS y, and every combination below
                // addresses these two positions.
                bf = ~bf;
                bf.desc = "SRSS x";
                buildingForces.Add(bf);

                #endregion
                #region SRSS y+ and SRSS y-

                bf = GetZeroBuildingForces();
                bf.desc = "SRSS y";
                for (int i = limit + 2; i < dynamicForces.Count-2; i++)
                {
                    bf = bf + dynamicForces[i] * dynamicForces[i];
                }

                bf = ~bf;
                bf.desc = "SRSS y";
                buildingForces.Add(bf);

                #endregion

                #endregion
                // For a single-floor-plan building, norm.SFP_CopyFirstFloor(b) runs before the
                // torsion steps, which read per-floor values from b.floors.
                if (b.SingleFloorPlan == true)
                {
                    norm.SFP_CopyFirstFloor(b);
                }
                // calc linear forces for 3D analysis
                CalcWindTorsion();

                // CalcWindTorsion has just replaced each floor's CalcVals with fresh
                // eccentricities and flexibility data that CalcRandomTorsionEffect reads, so this
                // order must be kept. The random-torsion shears are added to Q_bottom and Q_top of
                // SRSS x (X share) and SRSS y (Y share) before any combination is formed, so every
                // later combination contains them.
                if (Torsion == true)
                {
                    CalcRandomTorsionEffect();
                    for (int j = 0; j < b.floors.Count; j++)
                    {
                        // The wall count comes from buildingForces[0] while the shear comes from
                        // b.floors[j].walls[w], so both must list the walls of a floor in the same
                        // order.
                        for (int w = 0; w < buildingForces[0].floorForces[j].wallForces.Count; w++)
                        {
                            buildingForces[0].floorForces[j].wallForces[w].Q_bottom += ((DINCompSpecifics_Wall_3D_base)b.floors[j].walls[w].CalcVals).ShearForceFootX;
                            buildingForces[1].floorForces[j].wallForces[w].Q_bottom += ((DINCompSpecifics_Wall_3D_base)b.floors[j].walls[w].CalcVals).ShearForceFootY;

                            buildingForces[0].floorForces[j].wallForces[w].Q_top += ((DINCompSpecifics_Wall_3D_base)b.floors[j].walls[w].CalcVals).ShearForceFootX;
                            buildingForces[1].floorForces[j].wallForces[w].Q_top += ((DINCompSpecifics_Wall_3D_base)b.floors[j].walls[w].CalcVals).ShearForceFootY;

                        }
                    }
                }



                //LF combinations of X and Y              
                CombineSRSS(1.0, 0.3, "1,0 SRSSx + 0,3 SRSSy");
                // Together with the call above, these sixteen calls append buildingForces[2] to
                // [17]: four with full x and 0.3 y, four with 0.3 x and full y, then eight
                // single-direction cases; the indices given to CombineSRSSLf below rely on this
                // order.
                CombineSRSS(-1.0, -0.3, "-1,0 SRSSx - 0,3 SRSSy");
                CombineSRSS(-1.0, 0.3, "-1,0 SRSSx + 0,3 SRSSy");
                CombineSRSS(1.0, -0.3, "1,0 SRSSx - 0,3 SRSSy");


                // Layout example: this call produces index 6 (0.3 x + 1.0 y).
                CombineSRSS(0.3, 1.0, "0,3 SRSSx + 1,0 SRSSy");
                CombineSRSS(-0.3, -1.0, "-0,3 SRSSx - 1,0 SRSSy");
                CombineSRSS(-0.3, 1.0, "-0,3 SRSSx + 1,0 SRSSy");
                CombineSRSS(0.3, -1.0, "0,3 SRSSx - 1,0 SRSSy");

                // Indices 10 to 13 hold x alone with factors ±1.0 and ±0.3, indices 14 to 17 y
                // alone.
                CombineSRSS(1.0, 0.0, "1,0 SRSSx");
                CombineSRSS(-1.0, 0.0, "-1,0 SRSSx");
                CombineSRSS(0.3, 0.0, "0,3 SRSSx");
                CombineSRSS(-0.3, 0.0, "-0,3 SRSSx");

                CombineSRSS(0.0, 1.0, "1,0 SRSSy");
                CombineSRSS(0.0, -1.0, "-1,0 SRSSy");
                CombineSRSS(0.0, 0.3, "0,3 SRSSy");
                CombineSRSS(0.0, -0.3, "-0,3 SRSSy");


                // Each call adds the static combination to buildingForces[srssCase] and appends
                // the sum, so these sixteen entries land at 18 to 33; srssCase 2 is the "1,0 SRSSx
                // + 0,3 SRSSy" case. GetStaticComb is evaluated again on every call.
                CombineSRSSLf(2, "1: STAT. + 1,0 SRSSx + 0,3 SRSSy");
                CombineSRSSLf(3, "2: STAT. - 1,0 SRSSx - 0,3 SRSSy");
                CombineSRSSLf(4, "3: STAT. - 1,0 SRSSx + 0,3 SRSSy");
                CombineSRSSLf(5, "4: STAT. + 1,0 SRSSx - 0,3 SRSSy");

                CombineSRSSLf(6, "5: STAT. + 0,3 SRSSx + 1,0 SRSSy");
                CombineSRSSLf(7, "6: STAT. - 0,3 SRSSx - 1,0 SRSSy");
                CombineSRSSLf(8, "7: STAT. - 0,3 SRSSx + 1,0 SRSSy");
                CombineSRSSLf(9, "8: STAT. + 0,3 SRSSx - 1,0 SRSSy");

                CombineSRSSLf(10, "1: STAT. + 1,0 SRSSx");
                CombineSRSSLf(11, "2: STAT. - 1,0 SRSSx");
                CombineSRSSLf(12, "3: STAT. + 0,3 SRSSx");
                CombineSRSSLf(13, "4: STAT. - 0,3 SRSSx");

                CombineSRSSLf(14, "1: STAT. + 1,0 SRSSy");
                CombineSRSSLf(15, "2: STAT. - 1,0 SRSSy");
                CombineSRSSLf(16, "3: STAT. + 0,3 SRSSy");
                CombineSRSSLf(17, "4: STAT. - 0,3 SRSSy");



                // The inherited statComb keeps the static combination on its own for later use.
                statComb = GetStaticComb();
                
                // Deformation counterpart of the force combinations, built from the spectrum files
                // and the linear deformations.
                CalcVerformSRSS();

                Message(Properties.Text_DIN_EN_basics.CalcSRSSMsg_SRSS_Berechnung_Ende);
                
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace of the caught exception.
                throw;
            }


        }

        /// <summary>
        /// Builds element-level SRSS x and y: for each eigenfrequency spect{i}.bin is read, load
        /// case 1 feeds SRSS x and load case 2 SRSS y, slab and wall resultants are squared and
        /// summed, and after all modes each sum is replaced by its square root. Both results are
        /// appended to buildingDimensioningResults, x first. A file that cannot be read stops the
        /// method before anything is appended.
        /// </summary>
        public void CalcDimensioningSRSS_optimized()
        {
            try
            {

                // Zero templates from the base class for index 0 and 1; their wallResults lists
                // are indexed per wall below, so they must already hold one entry per wall of each
                // floor.
                BuildingDimensioningResults result_file_srssx = GetZeroBuildingDimensioningResulst(0);
                result_file_srssx.desc = "SRSS x";
                BuildingDimensioningResults result_file_srssy = GetZeroBuildingDimensioningResulst(1);
                result_file_srssy.desc = "SRSS y";

                for (int i = 0; i < femCalc.numberEigenfrequencies; i++)
                {
                    BinaryResultReader reader_eigen_results = new BinaryResultReader();
                    if (!reader_eigen_results.ReadBinaryFile(string.Format("{0}\\spect{1}.bin", calcPath, i)))
                    {
                        return;
                    }
                    
                    //floor results
                    for (int j = 0; j < pm.preparedBuilding.floors.Count; j++)
                    {
                        FloorDimensioningResults floorResults = new FloorDimensioningResults();
                        GetSlabDimensioningResults(reader_eigen_results.loadcases[1], ref floorResults, j);

                        // On the first mode the slab element list is still empty, so one entry per
                        // element is created with only its identity fields; later modes add into
                        // these entries by position k, which assumes the same element order in
                        // every spectrum file.
                        if (result_file_srssx.floorResults[j].slabResults.Count == 0)
                        {
                            foreach (SlabElementDimensioningResult res in floorResults.slabResults)
                            {
                                SlabElementDimensioningResult dim = new SlabElementDimensioningResult();
                                dim.sder = new SlabDimElementResult();
                                dim.sder.alpha_x = res.sder.alpha_x;
                                dim.sder.eleNumber = res.sder.eleNumber;
                                dim.sder.floor = res.sder.floor;
                                result_file_srssx.floorResults[j].slabResults.Add(dim);
                            }

                        }
                        for (int k = 0; k < floorResults.slabResults.Count; k++)
                        {
                            // Squares are summed here and the root is taken only after the last
                            // mode. Example for m11 over two modes with 3 and 4: the sum becomes 9
                            // + 16 = 25 and the root below gives 5.
                            result_file_srssx.floorResults[j].slabResults[k].sder.m11 += Math.Pow(floorResults.slabResults[k].sder.m11, 2);
                            result_file_srssx.floorResults[j].slabResults[k].sder.m22 += Math.Pow(floorResults.slabResults[k].sder.m22, 2);
                            result_file_srssx.floorResults[j].slabResults[k].sder.m12 += Math.Pow(floorResults.slabResults[k].sder.m12, 2);
                            result_file_srssx.floorResults[j].slabResults[k].sder.n11 += Math.Pow(floorResults.slabResults[k].sder.n11, 2);
                            result_file_srssx.floorResults[j].slabResults[k].sder.n22 += Math.Pow(floorResults.slabResults[k].sder.n22, 2);
                            result_file_srssx.floorResults[j].slabResults[k].sder.n12 += Math.Pow(floorResults.slabResults[k].sder.n12, 2);

                        }
                        //walls
                        for (int k = 0; k < pm.preparedBuilding.floors[j].nrwalls; k++)
                        {
                            WallDimensioningResults wallResults = new WallDimensioningResults();
                            GetWallDimensioningResults(reader_eigen_results.loadcases[1], ref wallResults, j, k);
                            // Same first-mode setup for wall elements; floor and wall are set from
                            // the loop indices rather than from the element read.
                            if (result_file_srssx.floorResults[j].wallResults[k].elementResults.Count == 0)
                            {
                                //no values copy nodel from wallresults
                                foreach (WallElementDimensioningResult item in wallResults.elementResults)
                                {
                                    WallElementDimensioningResult combined = new WallElementDimensioningResult();
                                    combined.wder = new WallDimElementResult();
                                    combined.wder.alpha_x = item.wder.alpha_x;
                                    combined.wder.eleNumber = item.wder.eleNumber;
                                    combined.wder.floor = j;
                                    combined.wder.wall = k;                                    
                                    result_file_srssx.floorResults[j].wallResults[k].elementResults.Add(combined);
                                }
                            }

                            for (int w = 0; w < wallResults.elementResults.Count; w++)
                            {
                                result_file_srssx.floorResults[j].wallResults[k].elementResults[w].wder.m11 += Math.Pow(wallResults.elementResults[w].wder.m11, 2);
                                result_file_srssx.floorResults[j].wallResults[k].elementResults[w].wder.m22 += Math.Pow(wallResults.elementResults[w].wder.m22, 2);
                                result_file_srssx.floorResults[j].wallResults[k].elementResults[w].wder.m12 += Math.Pow(wallResults.elementResults[w].wder.m12, 2);
                                result_file_srssx.floorResults[j].wallResults[k].elementResults[w].wder.n11 += Math.Pow(wallResults.elementResults[w].wder.n11, 2);
                                result_file_srssx.floorResults[j].wallResults[k].elementResults[w].wder.n22 += Math.Pow(wallResults.elementResults[w].wder.n22, 2);
                                result_file_srssx.floorResults[j].wallResults[k].elementResults[w].wder.n12 += Math.Pow(wallResults.elementResults[w].wder.n12, 2);
                            }
                        }
                    }
                    // Second pass over the same file for the y direction, reading load case 2.
                    for (int j = 0; j < pm.preparedBuilding.floors.Count; j++)
                    {
                        FloorDimensioningResults floorResults = new FloorDimensioningResults();
                        GetSlabDimensioningResults(reader_eigen_results.loadcases[2], ref floorResults, j);

                        if (result_file_srssy.floorResults[j].slabResults.Count == 0)
                        {
                            foreach (SlabElementDimensioningResult res in floorResults.slabResults)
                            {
                                SlabElementDimensioningResult dim = new SlabElementDimensioningResult();
                                dim.sder = new SlabDimElementResult();
                                dim.sder.alpha_x = res.sder.alpha_x;
                                dim.sder.eleNumber = res.sder.eleNumber;
                                dim.sder.floor = res.sder.floor;
                                result_file_srssy.floorResults[j].slabResults.Add(dim);
                            }
                        }
                        for (int k = 0; k < floorResults.slabResults.Count; k++)
                        {
                            result_file_srssy.floorResults[j].slabResults[k].sder.m11 += Math.Pow(floorResults.slabResults[k].sder.m11, 2);
                            result_file_srssy.floorResults[j].slabResults[k].sder.m22 += Math.Pow(floorResults.slabResults[k].sder.m22, 2);
                            result_file_srssy.floorResults[j].slabResults[k].sder.m12 += Math.Pow(floorResults.slabResults[k].sder.m12, 2);
                            result_file_srssy.floorResults[j].slabResults[k].sder.n11 += Math.Pow(floorResults.slabResults[k].sder.n11, 2);
                            result_file_srssy.floorResults[j].slabResults[k].sder.n22 += Math.Pow(floorResults.slabResults[k].sder.n22, 2);
                            result_file_srssy.floorResults[j].slabResults[k].sder.n12 += Math.Pow(floorResults.slabResults[k].sder.n12, 2);
                        }

                        //walls
                        for (int k = 0; k < pm.preparedBuilding.floors[j].nrwalls; k++)
                        {
                            WallDimensioningResults wallResults = new WallDimensioningResults();
                            GetWallDimensioningResults(reader_eigen_results.loadcases[2], ref wallResults, j, k);
                            if (result_file_srssy.floorResults[j].wallResults[k].elementResults.Count == 0)
                            {
                                //no values copy nodel from wallresults
                                foreach (WallElementDimensioningResult item in wallResults.elementResults)
                                {
                                    WallElementDimensioningResult combined = new WallElementDimensioningResult();
                                    combined.wder = new WallDimElementResult();
                                    combined.wder.alpha_x = item.wder.alpha_x;
                                    combined.wder.eleNumber = item.wder.eleNumber;
                                    combined.wder.floor = j;
                                    combined.wder.wall = k;
                                    result_file_srssy.floorResults[j].wallResults[k].elementResults.Add(combined);
                                }
                            }

                            for (int w = 0; w < wallResults.elementResults.Count; w++)
                            {
                                result_file_srssy.floorResults[j].wallResults[k].elementResults[w].wder.m11 += Math.Pow(wallResults.elementResults[w].wder.m11, 2);
                                result_file_srssy.floorResults[j].wallResults[k].elementResults[w].wder.m22 += Math.Pow(wallResults.elementResults[w].wder.m22, 2);
                                result_file_srssy.floorResults[j].wallResults[k].elementResults[w].wder.m12 += Math.Pow(wallResults.elementResults[w].wder.m12, 2);
                                result_file_srssy.floorResults[j].wallResults[k].elementResults[w].wder.n11 += Math.Pow(wallResults.elementResults[w].wder.n11, 2);
                                result_file_srssy.floorResults[j].wallResults[k].elementResults[w].wder.n22 += Math.Pow(wallResults.elementResults[w].wder.n22, 2);
                                result_file_srssy.floorResults[j].wallResults[k].elementResults[w].wder.n12 += Math.Pow(wallResults.elementResults[w].wder.n12, 2);
                            }
                        }
                    }
                }
                // Square roots after all modes; since each stored value is a sum of squares, every
                // result is non-negative, including the mixed components m12 and n12.
                for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
                {
                    for (int j = 0; j < result_file_srssx.floorResults[i].slabResults.Count; j++)
                    {
                        result_file_srssx.floorResults[i].slabResults[j].sder.m11 = Math.Sqrt(result_file_srssx.floorResults[i].slabResults[j].sder.m11);
                        result_file_srssx.floorResults[i].slabResults[j].sder.m22 = Math.Sqrt(result_file_srssx.floorResults[i].slabResults[j].sder.m22);
                        result_file_srssx.floorResults[i].slabResults[j].sder.m12 = Math.Sqrt(result_file_srssx.floorResults[i].slabResults[j].sder.m12);
                        result_file_srssx.floorResults[i].slabResults[j].sder.n11 = Math.Sqrt(result_file_srssx.floorResults[i].slabResults[j].sder.n11);
                        result_file_srssx.floorResults[i].slabResults[j].sder.n22 = Math.Sqrt(result_file_srssx.floorResults[i].slabResults[j].sder.n22);
                        result_file_srssx.floorResults[i].slabResults[j].sder.n12 = Math.Sqrt(result_file_srssx.floorResults[i].slabResults[j].sder.n12);
                    }
                    //walls
                    for (int j = 0; j < pm.preparedBuilding.floors[i].nrwalls; j++)
                    {
                        for (int k = 0; k < result_file_srssx.floorResults[i].wallResults[j].elementResults.Count; k++)
                        {
                            result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.m11 = Math.Sqrt(result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.m11);
                            result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.m22 = Math.Sqrt(result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.m22);
                            result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.m12 = Math.Sqrt(result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.m12);
                            result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.n11 = Math.Sqrt(result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.n11);
                            result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.n22 = Math.Sqrt(result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.n22);
                            result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.n12 = Math.Sqrt(result_file_srssx.floorResults[i].wallResults[j].elementResults[k].wder.n12);


                        }
                    }
                }
                // SRSS x is appended before the y values are rooted; it gets index 0 and y index 1
                // only if the list was empty before this call.
                buildingDimensioningResults.Add(result_file_srssx);

                for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
                {
                    for (int j = 0; j < result_file_srssy.floorResults[i].slabResults.Count; j++)
                    {
                        result_file_srssy.floorResults[i].slabResults[j].sder.m11 = Math.Sqrt(result_file_srssy.floorResults[i].slabResults[j].sder.m11);
                        result_file_srssy.floorResults[i].slabResults[j].sder.m22 = Math.Sqrt(result_file_srssy.floorResults[i].slabResults[j].sder.m22);
                        result_file_srssy.floorResults[i].slabResults[j].sder.m12 = Math.Sqrt(result_file_srssy.floorResults[i].slabResults[j].sder.m12);
                        result_file_srssy.floorResults[i].slabResults[j].sder.n11 = Math.Sqrt(result_file_srssy.floorResults[i].slabResults[j].sder.n11);
                        result_file_srssy.floorResults[i].slabResults[j].sder.n22 = Math.Sqrt(result_file_srssy.floorResults[i].slabResults[j].sder.n22);
                        result_file_srssy.floorResults[i].slabResults[j].sder.n12 = Math.Sqrt(result_file_srssy.floorResults[i].slabResults[j].sder.n12);
                    }
                    //walls
                    for (int j = 0; j < pm.preparedBuilding.floors[i].nrwalls; j++)
                    {
                        for (int k = 0; k < result_file_srssy.floorResults[i].wallResults[j].elementResults.Count; k++)
                        {
                            result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.m11 = Math.Sqrt(result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.m11);
                            result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.m22 = Math.Sqrt(result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.m22);
                            result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.m12 = Math.Sqrt(result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.m12);
                            result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.n11 = Math.Sqrt(result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.n11);
                            result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.n22 = Math.Sqrt(result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.n22);
                            result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.n12 = Math.Sqrt(result_file_srssy.floorResults[i].wallResults[j].elementResults[k].wder.n12);


                        }
                    }
                }
                buildingDimensioningResults.Add(result_file_srssy);
                
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Finds the first floor whose slab is a roof, looks up its material by id in the roof
        /// material list and returns that material's CombinationCoefficient2 as psi2Roof; phiRoof
        /// is set to 1.0 and not changed. Without any roof floor psi2Roof stays 0.0, so the roof
        /// term of the static combinations vanishes.
        /// </summary>
        protected void GetPsi2PhiRoof(ref double psi2Roof, ref double phiRoof)
        {
            psi2Roof = 0.0;
            phiRoof = 1.0;
            foreach (PrepareMesh_v2._floor item in pm.preparedBuilding.floors)
            {
                if (item.slab.isRoof)
                {
                    int index = -1;
                    // The scan does not stop at a match, so if several roof materials share the id
                    // the last one is used.
                    foreach (MType item2 in Basics.matLists.materialsRoof)
                    {
                        if (item2.Id == item.slab.material_id)
                        {
                            index = Basics.matLists.materialsRoof.IndexOf((Material)item2);
                        }
                    }
                    psi2Roof = ((MaterialSlab_roof)Basics.matLists.materialsRoof[index]).CombinationCoefficient2;
                    return;
                }
            }
        }
        /// <summary>
        /// psi2 of live load 1 of the slab of the given floor (its slab or roof material); phiSlab
        /// is set to 1.0 as for the roof. With no matching material psi2Slab stays 0.
        /// </summary>
        protected void GetPsi2PhiSlab(ref double psi2Slab, ref double phiSlab, int floor)
        {
            psi2Slab = 0.0;
            phiSlab = 1.0;
            int id = pm.preparedBuilding.floors[floor].slab.material_id;
            // Roof slabs are looked up in the roof list and other slabs in the slab list; the scan
            // keeps the last matching MaterialSlab and skips a match of any other type.
            foreach (Material m in pm.preparedBuilding.floors[floor].slab.isRoof ? Basics.matLists.materialsRoof : Basics.matLists.materialsSlab)
            {
                if (m.Id == id && m is MaterialSlab)
                    psi2Slab = ((MaterialSlab)m).CombinationCoefficient1;
            }
        }

        /// <summary>
        /// Writes the quasi-permanent static combination (GetStaticComb) in the layout of WriteLcToTxt.
        /// </summary>
        protected void WriteStaticLcToTxt(string filename)
        {
            BuildingForces stat = GetStaticComb();
            // The label is set to "STAT" before writing, although WriteLcToTxt writes no
            // description.
            stat.desc = "STAT";
            WriteLcToTxt(filename, stat);
        }

        /// <summary>
        /// Writes the linear wind case of one direction (cases 5 to 8: X, Y, -X, -Y).
        /// </summary>
        protected void WriteWindLcToTxt(string filename, bool xDirection, bool negative)
        {
            // Index example: y direction and negative give 4 + 1 + 2 = 7; x positive gives 4.
            WriteLcToTxt(filename, linearForces[4 + (xDirection ? 0 : 1) + (negative ? 2 : 0)]);
        }
        /// <summary>
        /// Adds the static combination to the seismic combination at buildingForces[srssCase] and
        /// appends the sum under the given label. Failures are ignored, so a missing entry shifts
        /// the index of every entry appended after it.
        /// </summary>
        protected void CombineSRSSLf(int srssCase, string desc)
        {
            #region combine static with Lf case
            try
            {
                
                BuildingForces bf = GetStaticComb();
                bf = bf + buildingForces[srssCase];
                bf.desc = desc;
                buildingForces.Add(bf);
            }
            catch (Exception)
            {
            }
            #endregion
        }
        /// <summary>
        /// Quasi-permanent static combination: linear cases 0 and 1 at factor 1.0, roof case 3
        /// scaled by phiRoof · psi2Roof, and for each floor i the case 8 + i scaled by phi · psi2
        /// of that floor's slab. linearForces must therefore hold at least 8 + floor-count cases;
        /// on any exception an empty BuildingForces is returned.
        /// </summary>
        public BuildingForces GetStaticComb()
        {
            try
            { 
                BuildingForces bf = GetZeroBuildingForces();

                bf = 1.0 * (linearForces[0] + linearForces[1]);
                double psi2Roof = 0.0;
                double phiRoof = 1.0;
                GetPsi2PhiRoof(ref psi2Roof, ref phiRoof);
                bf = bf + phiRoof * psi2Roof * linearForces[3];
                //phiS = 0.7 for dynamic analysis (live loads)
                for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
                {
                    // phiLive starts at 0.0 but GetPsi2PhiSlab sets it to 1.0, so each floor term
                    // is psi2 times its case; psi2 = 0.3 adds 0.3 · linearForces[8 + i].
                    double phiLive = 0.0;
                    double psi2Live = 0.0;
                    GetPsi2PhiSlab(ref psi2Live, ref phiLive, i);
                    BuildingForces bfTemp = GetZeroBuildingForces();
                    bfTemp = bfTemp + linearForces[8 + i];
                    bf = bf + phiLive * psi2Live * bfTemp;
                }
                return bf;
            }
            catch (Exception)
            {
                return new BuildingForces();
            }
        }
        /// <summary>
        /// Linear combination of SRSS x and y (buildingForces[0] and [1]) with the given factors,
        /// appended at the end; negative factors give the reverse direction. Example (−1.0, 0.3)
        /// yields −SRSSx + 0.3 · SRSSy, and the torsion shears added in CalcSRSS are scaled along
        /// with them.
        /// </summary>
        protected void CombineSRSS(double xfactor, double yfactor, string desc)
        {
            #region combine x and y direction according to SRSS

            try
            {

                BuildingForces bf = GetZeroBuildingForces();
                bf = buildingForces[0] * xfactor + buildingForces[1] * yfactor;

                bf.desc = desc;
                buildingForces.Add(bf);


            }
            catch (Exception)
            {
            }
            #endregion
        }
        /// <summary>
        /// Element-level counterpart of CombineSRSS: every wall and slab resultant becomes xfactor
        /// times the value in buildingDimensioningResults[0] plus yfactor times the one in [1],
        /// appended as a new entry; joists are not included. Layout and element identity come from
        /// index 0, so index 1 must have the same floors, walls and element order.
        /// </summary>
        protected void CombineDimensioningSRSS(double xfactor, double yfactor, string desc)
        {
            #region combine x and y direction according to SRSS

            try
            {
                BuildingDimensioningResults bdr = new BuildingDimensioningResults();
                bdr.desc = desc;
                for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
                {
                    FloorDimensioningResults floor = new FloorDimensioningResults();
                    floor.floor = i;
                    for (int j = 0; j < buildingDimensioningResults[0].floorResults[i].wallResults.Count; j++)
                    {
                        WallDimensioningResults wall = new WallDimensioningResults();
                        floor.wallResults.Add(wall);
                        wall.floor = i;
                        wall.wall = j;
                        for (int k = 0; k < buildingDimensioningResults[0].floorResults[i].wallResults[j].elementResults.Count; k++)
                        {
                            WallElementDimensioningResult wder = new WallElementDimensioningResult();
                            wall.elementResults.Add(wder);
                            wder.wder = new WallDimElementResult();
                            wder.wder.wall = j;
                            wder.wder.floor = i;

                            WallElementDimensioningResult x = buildingDimensioningResults[0].floorResults[i].wallResults[j].elementResults[k];
                            WallElementDimensioningResult y = buildingDimensioningResults[1].floorResults[i].wallResults[j].elementResults[k];

                            wder.wder.alpha_x = x.wder.alpha_x;
                            wder.wder.eleNumber = x.wder.eleNumber;
                            wder.wder.m11 = xfactor * x.wder.m11 + yfactor * y.wder.m11;
                            wder.wder.m22 = xfactor * x.wder.m22 + yfactor * y.wder.m22;
                            wder.wder.m12 = xfactor * x.wder.m12 + yfactor * y.wder.m12;

                            wder.wder.n11 = xfactor * x.wder.n11 + yfactor * y.wder.n11;
                            wder.wder.n22 = xfactor * x.wder.n22 + yfactor * y.wder.n22;
                            wder.wder.n12 = xfactor * x.wder.n12 + yfactor * y.wder.n12;
                        }

                    }
                    for (int j = 0; j < buildingDimensioningResults[0].floorResults[i].slabResults.Count; j++)
                    {
                        SlabElementDimensioningResult sder = new SlabElementDimensioningResult();
                        floor.slabResults.Add(sder);
                        sder.sder = new SlabDimElementResult();
                        sder.sder.floor = i;
                        SlabElementDimensioningResult x = buildingDimensioningResults[0].floorResults[i].slabResults[j];
                        SlabElementDimensioningResult y = buildingDimensioningResults[1].floorResults[i].slabResults[j];
                        sder.sder.alpha_x = x.sder.alpha_x;
                        sder.sder.eleNumber = x.sder.eleNumber;
                        sder.sder.m11 = xfactor * x.sder.m11 + yfactor * y.sder.m11;
                        sder.sder.m22 = xfactor * x.sder.m22 + yfactor * y.sder.m22;
                        sder.sder.m12 = xfactor * x.sder.m12 + yfactor * y.sder.m12;

                        sder.sder.n11 = xfactor * x.sder.n11 + yfactor * y.sder.n11;
                        sder.sder.n22 = xfactor * x.sder.n22 + yfactor * y.sder.n22;
                        sder.sder.n12 = xfactor * x.sder.n12 + yfactor * y.sder.n12;
                    }
                    bdr.floorResults.Add(floor);
                }

                buildingDimensioningResults.Add(bdr);
            }
            catch (Exception)
            {
            }
            #endregion
        }

        /// <summary>
        /// Writes one tab-separated line per wall: one-based floor and wall numbers, then F, Q and
        /// M at the bottom and at the top. The invariant culture keeps a decimal point whatever the
        /// thread culture is; StreamWriter creates or overwrites the file, and errors are ignored.
        /// </summary>
        protected void WriteLcToTxt(string filename, BuildingForces lc)
        {
            try
            {
                IFormatProvider format = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
                TextWriter tw = new StreamWriter(filename);
                foreach (FloorForces floor in lc.floorForces)
                {
                    foreach (WallForcesBase wall in floor.wallForces)
                    {
                        tw.WriteLine((floor.floor + 1).ToString() + "\t" +
                            (wall.wall + 1).ToString() + "\t" +
                            wall.F_bottom.ToString(format) + "\t" +
                            wall.Q_bottom.ToString(format) + "\t" +
                            wall.M_bottom.ToString(format) + "\t" +
                            wall.F_top.ToString(format) + "\t" +
                            wall.Q_top.ToString(format) + "\t" +
                            wall.M_top.ToString(format));
                    }
                }


                tw.Close();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Exports the first four linear cases, SRSS x and y, the static combination and the four
        /// wind cases into path, so it must run after CalcSRSS has filled buildingForces. Write
        /// errors are caught inside WriteLcToTxt per file, but an index error while picking a case
        /// stops the remaining exports.
        /// </summary>
        public void WriteResultsToTxt(string path)
        {
            try
            {
                WriteLcToTxt(path + "\\RES_LF1.txt", linearForces[0]);
                WriteLcToTxt(path + "\\RES_LF2.txt", linearForces[1]);
                WriteLcToTxt(path + "\\RES_LF3.txt", linearForces[2]);
                WriteLcToTxt(path + "\\RES_LF4.txt", linearForces[3]);

                WriteLcToTxt(path + "\\RES_SRSS_X.txt", buildingForces[0]);
                WriteLcToTxt(path + "\\RES_SRSS_Y.txt", buildingForces[1]);

                WriteStaticLcToTxt(path + "\\RES_STATIC.txt");

                WriteWindLcToTxt(path + "\\RES_WindX.txt", true, false);
                WriteWindLcToTxt(path + "\\RES_WindY.txt", false, false);
                WriteWindLcToTxt(path + "\\RES_WindXneg.txt", true, true);
                WriteWindLcToTxt(path + "\\RES_WindYneg.txt", false, true);

            }
            catch (Exception)
            {

            }

        }

        public bool Torsion { get => torsion; set => torsion = value; }

        /// <summary>
        /// Virtual factory so a derived class can supply its own wall calculation type; the torsion
        /// methods cast CalcVals to DINCompSpecifics_Wall_3D_base, so an override must return that
        /// type or a subclass.
        /// </summary>
        public virtual DINCompSpecifics_Wall_3D_base GetEmptyDINCompSpecificWall()
        {
            return new DINCompSpecifics_Wall_3D_base();
        }

        /// <summary>
        /// Processes floors from the top down, rebuilding each floor's CalcVals: midpoints,
        /// flexibility matrix and equivalent mass through the norm, a random eccentricity of 5 % of
        /// the slab extent, and the accumulated wind-torsion moment turned into shear shares per
        /// wall. The wall shears are then packed into two new BuildingForces (wind torsion X and Y)
        /// appended to linearForces, so each call lengthens that list by two.
        /// </summary>
        public void CalcWindTorsion()
        {
            try
            {
                // Fresh arrays on every call, sized by b.floors rather than by the prepared mesh.
                windMomentumsX = new double[b.floors.Count];
                windMomentumsY = new double[b.floors.Count];

                // h is the total height, the sum of all floor heights divided by 100, and is
                // passed to norm.CalcMidpoints for every floor.
                double h = 0.0;

                // calc height of building
                foreach (Floor f in b.floors)
                {
                    h += f.Height / 100.0;
                }

                // calculate forces for each floor step by step from top to bottom (ground level included)
                for (int i = b.floors.Count - 1; i >= 0; i--)
                {
                    // get floor
                    Floor floor = b.floors[i];
                    // The floor's CalcVals is replaced by a new object, dropping earlier values;
                    // CalcRandomTorsionEffect later reads the eccentricities and flexibility
                    // matrix from this object, so it has to run after this method.
                    floor.CalcVals = new DIN_EN_CompSpecifics_Floor();
                    DIN_EN_CompSpecifics_Floor dinCompFloor = (DIN_EN_CompSpecifics_Floor)floor.CalcVals;

                    // calc midpoints of floor
                    norm.CalcMidpoints(b, floor, h);

                    // calc FlexibilityMatrix for step i
                    norm.CalcFlexibilityMatrix(floor);

                    // calc equiv. floor mass
                    norm.CalcEquFloorMass(b, floor);

                    #region calc random excentricity

                    //geometric extent x and y of floor
                    double maxX = 0;
                    // Bounding box of the slab edge polygon; the extent divided by 100 gives lx
                    // and ly. Example: x from 0 to 1200 gives lx = 12.0 and RandomExcentricityX =
                    // 0.05 · 12.0 = 0.6.
                    double maxY = 0;
                    double minX = Double.MaxValue;
                    double minY = Double.MaxValue;
                    foreach (PointF item in floor.slab.edgePolygon)
                    {
                        maxX = Math.Max(maxX, item.X);
                        maxY = Math.Max(maxY, item.Y);
                        minX = Math.Min(minX, item.X);
                        minY = Math.Min(minY, item.Y);
                    }
                    double lx = (maxX - minX) / 100.0;
                    double ly = (maxY - minY) / 100.0;

                    //random excentricity
                    dinCompFloor.RandomExcentricityX = 0.05 * lx;
                    dinCompFloor.RandomExcentricityY = 0.05 * ly;

                    #endregion

                    #region calc wind torsion

                    // Moments accumulate downward: the top floor starts at 0 and every lower floor
                    // first takes the moment of the floor above, then adds its own wind force
                    // times lever arm. Example: top floor WindForceX 10 with lever 2.0 gives 20;
                    // the floor below with 15 and lever 1.0 gives 20 + 15 = 35.
                    if (i < b.floors.Count - 1)
                    {
                        windMomentumsX[i] = windMomentumsX[i + 1];
                        windMomentumsY[i] = windMomentumsY[i + 1];
                    }
                    else
                    {
                        windMomentumsX[i] = windMomentumsY[i] = 0.0;
                    }

                    // The lever arm is the wind application point divided by 100 minus the
                    // stiffness midpoint in the other direction: wind in x acts with the y offset
                    // and wind in y with the x offset.
                    windMomentumsX[i] += floor.WindForceX * (floor.WindPointOfApplicationY / 100.0 - dinCompFloor.StiffnessMidpointY);
                    windMomentumsY[i] += floor.WindForceY * (floor.WindPointOfApplicationX / 100.0 - dinCompFloor.StiffnessMidpointX);

                    //calc forces for each wall
                    double[] displacementX = norm.MultMatVect(dinCompFloor.FlexibilityMatrix, new double[] { 0.0, 0.0, -windMomentumsX[i] });
                    // Only the third component of the load vector is set, and the X moment enters
                    // negated; the flexibility matrix turns it into a three-component response
                    // combined per wall below.
                    double[] displacementY = norm.MultMatVect(dinCompFloor.FlexibilityMatrix, new double[] { 0.0, 0.0, windMomentumsY[i] });

                    foreach (Wall w in floor.walls)
                    {
                        DINCompSpecifics_Wall_3D_base wallStruct = (DINCompSpecifics_Wall_3D_base)w.CalcVals;
                        // The wall's direction (normal angle minus 90°) projects the first two
                        // response components onto the wall, and ZeroDistance_FCentr times the
                        // third adds the twist; the sum times BendingStiffness_ is the wall's
                        // shear share. The sign is kept here, unlike the random torsion, which
                        // takes absolute values.
                        double relativeAngle = w.NormalAngle - Math.PI / 2.0;
                        double tempX = Math.Cos(relativeAngle) * displacementX[0] + Math.Sin(relativeAngle) * displacementX[1] + wallStruct.ZeroDistance_FCentr * displacementX[2];
                        double tempY = Math.Cos(relativeAngle) * displacementY[0] + Math.Sin(relativeAngle) * displacementY[1] + wallStruct.ZeroDistance_FCentr * displacementY[2];

                        wallStruct.ShearForceWindFootX = tempX * wallStruct.BendingStiffness_;
                        wallStruct.ShearForceWindFootY = tempY * wallStruct.BendingStiffness_;
                    }

                    #endregion
                }

                #region create read results for Dimensiongin

                // Packs the wind-torsion shears into load-case form: the same value goes to
                // Q_bottom, Q_middle and Q_top, and all other forces stay as GetEmptyWallForces
                // sets them. Walls are counted from the prepared mesh but read from
                // b.floors[i].walls[j], so both must list the walls in the same order.
                BuildingForces bf = new BuildingForces();
                bf.desc = Properties.Text_DIN_EN_basics.BuildingForcesDescr_Torsion_Wind_X;
                for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
                {
                    FloorForces floor = new FloorForces();
                    floor.floor = i;
                    for (int j = 0; j < pm.preparedBuilding.floors[i].nrwalls; j++)
                    {
                        WallForcesBase wall = GetEmptyWallForces();
                        wall.floor = i;
                        wall.wall = j;

                        wall.Q_bottom = ((DINCompSpecifics_Wall_3D_base)b.floors[i].walls[j].CalcVals).ShearForceWindFootX;
                        wall.Q_middle = ((DINCompSpecifics_Wall_3D_base)b.floors[i].walls[j].CalcVals).ShearForceWindFootX;
                        wall.Q_top = ((DINCompSpecifics_Wall_3D_base)b.floors[i].walls[j].CalcVals).ShearForceWindFootX;

                        floor.wallForces.Add(wall);
                    }
                    bf.floorForces.Add(floor);
                }
                linearForces.Add(bf);

                bf = new BuildingForces();
                bf.desc = Properties.Text_DIN_EN_basics.BuildingForcesDescr_Torsion_Wind_Y;
                for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
                {
                    FloorForces floor = new FloorForces();
                    floor.floor = i;
                    for (int j = 0; j < pm.preparedBuilding.floors[i].nrwalls; j++)
                    {
                        WallForcesBase wall = GetEmptyWallForces();
                        wall.floor = i;
                        wall.wall = j;

                        wall.Q_bottom = ((DINCompSpecifics_Wall_3D_base)b.floors[i].walls[j].CalcVals).ShearForceWindFootY;
                        wall.Q_middle = ((DINCompSpecifics_Wall_3D_base)b.floors[i].walls[j].CalcVals).ShearForceWindFootY;
                        wall.Q_top = ((DINCompSpecifics_Wall_3D_base)b.floors[i].walls[j].CalcVals).ShearForceWindFootY;

                        floor.wallForces.Add(wall);
                    }
                    bf.floorForces.Add(floor);
                }
                linearForces.Add(bf);
                #endregion
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Random-torsion shears: the maximum ground accelerations of the eigenfrequency results
        /// times the total mass gmx go to norm.CalcFloorForces, then the floors' ForceByHeightX/Y
        /// build moments from the top down with the eccentricities set by CalcWindTorsion. There is
        /// no catch here, so errors reach the caller; CalcSRSS calls this only after
        /// CalcWindTorsion.
        /// </summary>
        public void CalcRandomTorsionEffect()
        {
            // calc max(!) ground acceleration from dynamic analysis
            double maxGroundAccX = eigenFreqResults.GetMaxGroundAccX();
            double maxGroundAccY = eigenFreqResults.GetMaxGroundAccY();

            // sum of masses
            double mass = eigenFreqResults.massFakt.gmx;

            momentumsX = new double[b.floors.Count];
            momentumsY = new double[b.floors.Count];

            norm.CalcFloorForces(b, maxGroundAccX * mass, maxGroundAccY * mass);

            for (int i = b.floors.Count - 1; i >= 0; i--)
            {
                Floor f = b.floors[i];
                DIN_EN_CompSpecifics_Floor dinCompFloor = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
                
                // The top floor starts from the zero of the new array; each lower floor takes the
                // moment above and adds force times eccentricity, pairing the x force with the y
                // eccentricity. Example: top floor 100 · 0.6 = 60, next floor 60 + 150 · 0.6 =
                // 150.
                if (i < b.floors.Count - 1)
                {
                    momentumsX[i] = momentumsX[i + 1];
                    momentumsY[i] = momentumsY[i + 1];
                }
                //momentumsX[i + 1] = momentum of above floor
                momentumsX[i] += dinCompFloor.ForceByHeightX * dinCompFloor.RandomExcentricityY;
                momentumsY[i] += dinCompFloor.ForceByHeightY * dinCompFloor.RandomExcentricityX;

                double[] displacementX = norm.MultMatVect(dinCompFloor.FlexibilityMatrix, new double[] { 0.0, 0.0, momentumsX[i] });
                double[] displacementY = norm.MultMatVect(dinCompFloor.FlexibilityMatrix, new double[] { 0.0, 0.0, momentumsY[i] });

                foreach (Wall w in f.walls)
                {
                    DINCompSpecifics_Wall_3D_base wallStruct = (DINCompSpecifics_Wall_3D_base)w.CalcVals;

                    double relativeAngle = w.NormalAngle - Math.PI / 2.0;

                    // Math.Abs makes both shear shares non-negative, so the amounts CalcSRSS adds
                    // to Q in SRSS x and y are never negative.
                    double tempX = Math.Abs(Math.Cos(relativeAngle) * displacementX[0] + Math.Sin(relativeAngle) * displacementX[1] + wallStruct.ZeroDistance_FCentr * displacementX[2]);
                    double tempY = Math.Abs(Math.Cos(relativeAngle) * displacementY[0] + Math.Sin(relativeAngle) * displacementY[1] + wallStruct.ZeroDistance_FCentr * displacementY[2]);

                    wallStruct.ShearForceFootX = tempX * wallStruct.BendingStiffness_;
                    wallStruct.ShearForceFootY = tempY * wallStruct.BendingStiffness_;
                }
            }
        }
        /// <summary>
        /// Writes the random-torsion data to a one-sheet workbook: rows of eccentricities e_1,x and
        /// e_1,y and moments M_T_X and M_T_Y per floor, an empty row, a header, then one row per
        /// wall with floor number, wall name and both foot shears. Requires CalcRandomTorsionEffect
        /// to have filled momentumsX/Y and the wall values; errors are ignored.
        /// </summary>
        public void SaveRandomTorsionEffect(string filename)
        {
            // The thread culture is switched to en-US so ToString writes decimal points in the
            // number cells, and the old culture is restored in finally even when saving fails.
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            try
            {

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                Workbook book = new Workbook();
                // set properties
                book.Properties.Created = DateTime.Now;
                // add some styles
                WorksheetStyle s = book.Styles.Add("Header1");
                s.Font.Bold = true;

                s.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                Worksheet sheet = book.Worksheets.Add("Wandquerkräfte");
                WorksheetRow w = sheet.Table.Rows.Add();
                w.Cells.Add("e_1,x", DataType.String, "Header1");
                foreach (Floor f in b.floors)
                {
                    w.Cells.Add(new WorksheetCell(((DIN_EN_CompSpecifics_Floor)f.CalcVals).RandomExcentricityX.ToString(), DataType.Number));
                }

                w = sheet.Table.Rows.Add();
                w.Cells.Add("e_1,y", DataType.String, "Header1");
                foreach (Floor f in b.floors)
                {
                    w.Cells.Add(new WorksheetCell(((DIN_EN_CompSpecifics_Floor)f.CalcVals).RandomExcentricityY.ToString(), DataType.Number));
                }

                w = sheet.Table.Rows.Add();
                w.Cells.Add("M_T_X", DataType.String, "Header1");
                for (int i = 0; i < b.floors.Count; i++)
                {
                    w.Cells.Add(new WorksheetCell(momentumsX[i].ToString(), DataType.Number));
                }
                w = sheet.Table.Rows.Add();
                w.Cells.Add("M_T_Y", DataType.String, "Header1");
                for (int i = 0; i < b.floors.Count; i++)
                {
                    w.Cells.Add(new WorksheetCell(momentumsY[i].ToString(), DataType.Number));
                }

                w = sheet.Table.Rows.Add();

                w = sheet.Table.Rows.Add();
                w.Cells.Add("Stockwerk", DataType.String, "Header1");
                w.Cells.Add("Wand", DataType.String, "Header1");
                w.Cells.Add("Q_T_X", DataType.String, "Header1");
                w.Cells.Add("Q_T_Y", DataType.String, "Header1");

                for (int i = 0; i < b.floors.Count; i++)
                {
                    foreach (Wall wall in b.floors[i].walls)
                    {
                        w = sheet.Table.Rows.Add();
                        w.Cells.Add(new WorksheetCell((i + 1).ToString(), DataType.Number));
                        w.Cells.Add(new WorksheetCell(wall.NameText, DataType.String));
                        // A NaN shear would not be a valid number cell, so it is written as a text
                        // cell instead.
                        if (!double.IsNaN(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceFootX))
                            w.Cells.Add(new WorksheetCell(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceFootX.ToString(), DataType.Number));
                        else
                            w.Cells.Add(new WorksheetCell(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceFootX.ToString(), DataType.String));

                        if (!double.IsNaN(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceFootY))
                            w.Cells.Add(new WorksheetCell(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceFootY.ToString(), DataType.Number));
                        else
                            w.Cells.Add(new WorksheetCell(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceFootY.ToString(), DataType.String));
                    }
                }

                book.Save(filename);
            }
            catch (Exception)
            {

            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oldCI;
            }
        }

        /// <summary>
        /// Same workbook layout for the wind torsion; the eccentricities are recomputed from the
        /// wind application point and stiffness midpoint as in CalcWindTorsion.
        /// </summary>
        public void SaveWindTorsionEffect(string filename)
        {
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            try
            {

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                Workbook book = new Workbook();
                // set properties
                book.Properties.Created = DateTime.Now;
                // add some styles
                WorksheetStyle s = book.Styles.Add("Header1");
                s.Font.Bold = true;

                s.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                Worksheet sheet = book.Worksheets.Add("Wandquerkräfte");
                WorksheetRow w = sheet.Table.Rows.Add();
                w.Cells.Add("e_Wind,x", DataType.String, "Header1");
                foreach (Floor f in b.floors)
                {
                    w.Cells.Add(new WorksheetCell((f.WindPointOfApplicationY / 100.0 - ((DIN_EN_CompSpecifics_Floor)f.CalcVals).StiffnessMidpointY).ToString(), DataType.Number));
                }

                w = sheet.Table.Rows.Add();
                w.Cells.Add("e_Wind,y", DataType.String, "Header1");
                foreach (Floor f in b.floors)
                {
                    w.Cells.Add(new WorksheetCell((f.WindPointOfApplicationX/ 100.0 - ((DIN_EN_CompSpecifics_Floor)f.CalcVals).StiffnessMidpointX).ToString(), DataType.Number));
                }
                                
                w = sheet.Table.Rows.Add();
                w.Cells.Add("M_W_X", DataType.String, "Header1");
                for (int i = 0; i < b.floors.Count; i++)
                {
                    // M_W_X is written negated, matching the sign with which the X moment entered
                    // the displacement step.
                    w.Cells.Add(new WorksheetCell((-windMomentumsX[i]).ToString(), DataType.Number));
                }
                w = sheet.Table.Rows.Add();
                w.Cells.Add("M_W_Y", DataType.String, "Header1");
                for (int i = 0; i < b.floors.Count; i++)
                {
                    w.Cells.Add(new WorksheetCell(windMomentumsY[i].ToString(), DataType.Number));
                }

                w = sheet.Table.Rows.Add();

                w = sheet.Table.Rows.Add();
                w.Cells.Add("Stockwerk", DataType.String, "Header1");
                w.Cells.Add("Wand", DataType.String, "Header1");
                w.Cells.Add("Q_W_X", DataType.String, "Header1");
                w.Cells.Add("Q_W_Y", DataType.String, "Header1");

                for (int i = 0; i < b.floors.Count; i++)
                {
                    foreach (Wall wall in b.floors[i].walls)
                    {
                        w = sheet.Table.Rows.Add();
                        w.Cells.Add(new WorksheetCell((i + 1).ToString(), DataType.Number));
                        w.Cells.Add(new WorksheetCell(wall.NameText, DataType.String));
                        if (!double.IsNaN(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceWindFootX))
                            w.Cells.Add(new WorksheetCell(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceWindFootX.ToString(), DataType.Number));
                        else
                            w.Cells.Add(new WorksheetCell(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceWindFootX.ToString(), DataType.String));

                        if (!double.IsNaN(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceWindFootY))
                            w.Cells.Add(new WorksheetCell(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceWindFootY.ToString(), DataType.Number));
                        else
                            w.Cells.Add(new WorksheetCell(((DINCompSpecifics_Wall_3D_base)wall.CalcVals).ShearForceWindFootY.ToString(), DataType.String));
                    }
                }

                book.Save(filename);
            }
            catch (Exception)
            {

            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oldCI;
            }
        }

        /// <summary>
        /// Writes one sheet per floor, with the floor count taken from linearForces[0], and a block
        /// per wall: every linear case, then the first dynamicCount dynamic cases, each with F, Q,
        /// M at bottom and top and the eccentricities M/F, followed by an empty row. Values are
        /// three-decimal text cells; dynamicCount must not exceed dynamicForces.Count.
        /// </summary>
        public void SaveBBResults(string filename, int dynamicCount)
        {
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            try
            {

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                Workbook book = new Workbook();
                // set properties
                book.Properties.Created = DateTime.Now;
                // add some styles
                WorksheetStyle s = book.Styles.Add("Header1");
                s.Font.Bold = true;

                s.Alignment.Horizontal = StyleHorizontalAlignment.Center;


                for (int i = 0; i < linearForces[0].floorForces.Count; i++)
                {
                    Worksheet sheet = book.Worksheets.Add("Stockwerk " + (i + 1).ToString());

                    WorksheetRow w = sheet.Table.Rows.Add();

                    w.Cells.Add("LC", DataType.String, "Header1");
                    w.Cells.Add("Wand", DataType.String, "Header1");
                    w.Cells.Add("Stockwerk", DataType.String, "Header1");
                    w.Cells.Add("F u.", DataType.String, "Header1");
                    w.Cells.Add("Q u.", DataType.String, "Header1");
                    w.Cells.Add("M u.", DataType.String, "Header1");
                    w.Cells.Add("F o.", DataType.String, "Header1");
                    w.Cells.Add("Q o.", DataType.String, "Header1");
                    w.Cells.Add("M o.", DataType.String, "Header1");
                    w.Cells.Add("e_u", DataType.String, "Header1");
                    w.Cells.Add("e_o", DataType.String, "Header1");
                    for (int j = 0; j < linearForces[0].floorForces[i].wallForces.Count; j++)
                    {
                        for (int l = 0; l < linearForces.Count; l++)
                        {
                            w = sheet.Table.Rows.Add();
                            w.Cells.Add(new WorksheetCell(linearForces[l].desc, DataType.String));
                            w.Cells.Add(new WorksheetCell((j + 1).ToString(), DataType.String));
                            w.Cells.Add(new WorksheetCell((i + 1).ToString(), DataType.String));
                            w.Cells.Add(new WorksheetCell(linearForces[l].floorForces[i].wallForces[j].F_bottom.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell(linearForces[l].floorForces[i].wallForces[j].Q_bottom.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell(linearForces[l].floorForces[i].wallForces[j].M_bottom.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell(linearForces[l].floorForces[i].wallForces[j].F_top.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell(linearForces[l].floorForces[i].wallForces[j].Q_top.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell(linearForces[l].floorForces[i].wallForces[j].M_top.ToString("f3"), DataType.String));
                            // Eccentricity e_u = M_bottom / F_bottom; example M = 12.0, F = 48.0
                            // gives 0.250. A zero F gives an infinite or NaN value rather than an
                            // exception, since the division is in double.
                            w.Cells.Add(new WorksheetCell((linearForces[l].floorForces[i].wallForces[j].M_bottom / linearForces[l].floorForces[i].wallForces[j].F_bottom).ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell((linearForces[l].floorForces[i].wallForces[j].M_top / linearForces[l].floorForces[i].wallForces[j].F_top).ToString("f3"), DataType.String));
                        }
                        for (int l = 0; l < dynamicCount; l++)
                        {
                            w = sheet.Table.Rows.Add();
                            w.Cells.Add(new WorksheetCell(dynamicForces[l].desc, DataType.String));
                            w.Cells.Add(new WorksheetCell((j + 1).ToString(), DataType.String));
                            w.Cells.Add(new WorksheetCell((i + 1).ToString(), DataType.String));
                            w.Cells.Add(new WorksheetCell(dynamicForces[l].floorForces[i].wallForces[j].F_bottom.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell(dynamicForces[l].floorForces[i].wallForces[j].Q_bottom.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell(dynamicForces[l].floorForces[i].wallForces[j].M_bottom.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell(dynamicForces[l].floorForces[i].wallForces[j].F_top.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell(dynamicForces[l].floorForces[i].wallForces[j].Q_top.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell(dynamicForces[l].floorForces[i].wallForces[j].M_top.ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell((dynamicForces[l].floorForces[i].wallForces[j].M_bottom / dynamicForces[l].floorForces[i].wallForces[j].F_bottom).ToString("f3"), DataType.String));
                            w.Cells.Add(new WorksheetCell((dynamicForces[l].floorForces[i].wallForces[j].M_top / dynamicForces[l].floorForces[i].wallForces[j].F_top).ToString("f3"), DataType.String));
                        }
                        w = sheet.Table.Rows.Add();
                    }
                    w = sheet.Table.Rows.Add();
                }
                
                book.Save(filename);
            }
            catch (Exception)
            {

            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oldCI;
            }
        }


        /// <summary>
        /// One zeroed deformation entry per node, numbered from 1, for as many nodes as the larger
        /// of the static and dynamic node indices; used as the neutral start of sums and as the
        /// template of the envelopes.
        /// </summary>
        protected VerformData GetEmptyVerformData()
        {
            VerformData vd = new VerformData();
            vd.desc = "";
            try
            {
                for (int i = 0; i < Math.Max(nodeIndex.Count, nodeIndexDyn.Count); i++)
                {
                    Verformung_ verf = new Verformung_();
                    verf.k = i + 1;
                    verf.Rx = 0.0;
                    verf.Ry = 0.0;
                    verf.Rz = 0.0;
                    verf.Tx = 0.0;
                    verf.Ty = 0.0;
                    verf.Tz = 0.0;

                    vd.verformList.Add(verf);
                }
            }
            catch (Exception)
            {

            }
            return vd;
        }
        /// <summary>
        /// Deformation combinations: SRSS x and y are formed from the per-mode files like the
        /// forces, then the static deformation, the eight directional combinations, their sums with
        /// the static case (appended to verformData) and a minimum and maximum envelope over those.
        /// A file that cannot be read or lacks exactly three load cases stops the method before
        /// verformData is touched.
        /// </summary>
        protected void CalcVerformSRSS()
        {
            try
            {
                tmpVerformData.Clear();
                #region combine LCs according to SRSS
                #region SRSS x+ and SRSS x-

                //Read Verf_data from x-Spectrum
                VerformData verfx = null;
                verfx = GetEmptyVerformData();
                verfx.desc = "Verformung SRSS x";
                //Read Verf_data from y-Spectrum
                VerformData verfy = null;
                verfy = GetEmptyVerformData();
                verfy.desc = "Verformung SRSS y";

                for (int i = 0; i < femCalc.numberEigenfrequencies; i++)
                {
                    BinaryResultReader reader_eigen_results = new BinaryResultReader();

                    if (!reader_eigen_results.ReadBinaryFile(string.Format("{0}\\spect{1}.bin", calcPath, i)))
                    {
                        return;
                    }
                    if (reader_eigen_results.loadcases.Count != 3)
                    {
                        return;
                    }

                    VerformData tempx = null;
                    VerformData tempy = null;

                    // Load case 1 of each spectrum file feeds the x sum and load case 2 the y sum,
                    // as in CalcDimensioningSRSS_optimized.
                    GetVerformDataFromLoadcase(reader_eigen_results.loadcases[1], ref tempx, false);
                    GetVerformDataFromLoadcase(reader_eigen_results.loadcases[2], ref tempy, false);

                    // Squares summed over the modes with the overloaded operators; ~ is applied
                    // after the loop.
                    verfx = verfx + (tempx * tempx);
                    verfy = verfy + (tempy * tempy);
                }

                verfx = ~verfx;
                verfy = ~verfy;

                tmpVerformData.Add(verfx);
                tmpVerformData.Add(verfy);
                #endregion

                // Must come right after the two SRSS entries, because CombineVerformSRSSLf reads
                // the static deformation from tmpVerformData[2].
                CombineVerformSTAT();

                // These eight entries become tmpVerformData[3] to [10]: four with full x, then
                // four with full y.
                CombineVerformSRSS(1.0, 0.3, "SRSS + 1.0 x + 0.3 y");
                CombineVerformSRSS(-1.0, -0.3, "SRSS - 1.0 x - 0.3 y");
                CombineVerformSRSS(-1.0, 0.3, "SRSS - 1.0 x + 0.3 y");
                CombineVerformSRSS(1.0, -0.3, "SRSS + 1.0 x - 0.3 y");


                CombineVerformSRSS(0.3, 1.0, "SRSS + 0.3 x + 1.0 y");
                CombineVerformSRSS(-0.3, -1.0, "SRSS - 0.3 x - 1.0 y");
                CombineVerformSRSS(-0.3, 1.0, "SRSS - 0.3 x + 1.0 y");
                CombineVerformSRSS(0.3, -1.0, "SRSS + 0.3 x - 1.0 y");

                #region SRSS x and STAT
                // Each call adds the static deformation to tmpVerformData[srssCase] and appends
                // the sum to the inherited verformData; srssCase 3 is the first directional case,
                // so the eight results follow the order above.
                CombineVerformSRSSLf(3, "1 STAT. + 1.0x + 0.3y");
                CombineVerformSRSSLf(4, "2 STAT. - 1.0x - 0.3y");
                CombineVerformSRSSLf(5, "3 STAT. - 1.0x + 0.3y");
                CombineVerformSRSSLf(6, "4 STAT. + 1.0x - 0.3y");
                #endregion

                #region SRSS y and STAT
                CombineVerformSRSSLf(7, "5 STAT. + 0.3x + 1.0y");
                CombineVerformSRSSLf(8, "6 STAT. - 0.3x - 1.0y");
                CombineVerformSRSSLf(9, "7 STAT. - 0.3x + 1.0y");
                CombineVerformSRSSLf(10, "8 STAT. + 0.3x - 1.0y");
                #endregion

                // Envelopes over the first eight entries of verformData, which are the
                // static-plus-seismic cases only if verformData was empty before this method.
                AddVerformMinMax("Min. (x + y)", true);
                AddVerformMinMax("Max. (x + y)", false);
                #endregion

                // Cleared so the scratch entries do not carry over to another run.
                tmpVerformData.Clear();
            }
            catch (Exception)
            {

            }


        }
        /// <summary>
        /// Deformation analogue of GetStaticComb: linear cases 0 and 1 at factor 1.0, case 3 scaled
        /// by phiRoof · psi2Roof and case 8 + i by phi · psi2 of floor i, appended to
        /// tmpVerformData. The floor count comes from femCalc.pm.build rather than the prepared
        /// mesh, and errors are rethrown to CalcVerformSRSS.
        /// </summary>
        protected void CombineVerformSTAT()
        {
            try
            {
                //Read Verf_Data from STATIC_COMB
                VerformData verfLf = null;
                verfLf = GetEmptyVerformData();
                verfLf.desc = "STAT";
                VerformData verfTemp = null;
                // verfTemp is passed by ref to receive each linear case before it is added.
                ReadLinearVerformData(0, ref verfTemp);
                verfLf = verfLf + verfTemp;
                ReadLinearVerformData(1, ref verfTemp);
                verfLf = verfLf + verfTemp;
                double psi2Roof = 0.0;
                double phiRoof = 1.0;
                GetPsi2PhiRoof(ref psi2Roof, ref phiRoof);
                ReadLinearVerformData(3, ref verfTemp);
                verfLf = verfLf + phiRoof * psi2Roof * verfTemp;

                for (int i = 0; i < femCalc.pm.build.floors.Count; i++)
                {
                    ReadLinearVerformData(8 + i, ref verfTemp);
                    double phiLive = 0.0;
                    double psi2Live = 0.0;
                    GetPsi2PhiSlab(ref psi2Live, ref phiLive, i);
                    verfLf = verfLf + phiLive * psi2Live * verfTemp;
                }
                tmpVerformData.Add(verfLf);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Scales SRSS x (tmpVerformData[0]) and SRSS y ([1]) and appends the sum to the scratch
        /// list; example (−0.3, 1.0) gives −0.3 · x + y. A failure skips the entry and shifts later
        /// indices.
        /// </summary>
        protected void CombineVerformSRSS(double xfactor, double yfactor, string desc)
        {
            #region combine x and y direction according to SRSS

            try
            {
                
                VerformData verf = null;
                verf = tmpVerformData[0] * xfactor + tmpVerformData[1] * yfactor;

                verf.desc = desc;
                tmpVerformData.Add(verf);


            }
            catch (Exception)
            {

            }
            #endregion
        }

        /// <summary>
        /// Appends the static deformation (tmpVerformData[2]) plus the chosen directional case to
        /// verformData; the scratch list itself is left unchanged.
        /// </summary>
        protected void CombineVerformSRSSLf(int srssCase, string desc)
        {
            #region combine static with Lf case
            try
            {
                //Read Verf_Data from STATIC_COMB and 'srssCase'
                VerformData verf = null;
                verf = tmpVerformData[2] + tmpVerformData[srssCase];
                verf.desc = desc;
                verformData.Add(verf);
            }
            catch (Exception)
            {

            }
            #endregion
        }
        /// <summary>
        /// Per node and component, takes the minimum (min = true) or maximum over verformData[0] to
        /// [7], seeding with Double.MaxValue or Double.MinValue so any real value replaces the
        /// seed. Example for Tx over −2, 1, 3: minimum −2, maximum 3. Needs at least eight entries
        /// in verformData with as many nodes as GetEmptyVerformData creates.
        /// </summary>
        protected void AddVerformMinMax(string desc, bool min)
        {
            try
            {
                VerformData verf = null;
                verf = GetEmptyVerformData();
                verf.desc = desc;
                for (int i = 0; i < verf.verformList.Count; i++)
                {
                    Verformung_ v = verf.verformList[i];
                    if (min)
                    {
                        v.Rx = Double.MaxValue;
                        v.Ry = Double.MaxValue;
                        v.Rz = Double.MaxValue;
                        v.Tx = Double.MaxValue;
                        v.Ty = Double.MaxValue;
                        v.Tz = Double.MaxValue;
                    }
                    else
                    {
                        v.Rx = Double.MinValue;
                        v.Ry = Double.MinValue;
                        v.Rz = Double.MinValue;
                        v.Tx = Double.MinValue;
                        v.Ty = Double.MinValue;
                        v.Tz = Double.MinValue;
                    }
                    for (int j = 0; j < 8; j++)
                    {
                        if (min)
                        {
                            v.Rx = Math.Min(v.Rx, verformData[j].verformList[i].Rx);
                            v.Ry = Math.Min(v.Ry, verformData[j].verformList[i].Ry);
                            v.Rz = Math.Min(v.Rz, verformData[j].verformList[i].Rz);
                            v.Tx = Math.Min(v.Tx, verformData[j].verformList[i].Tx);
                            v.Ty = Math.Min(v.Ty, verformData[j].verformList[i].Ty);
                            v.Tz = Math.Min(v.Tz, verformData[j].verformList[i].Tz);
                        }
                        else
                        {
                            v.Rx = Math.Max(v.Rx, verformData[j].verformList[i].Rx);
                            v.Ry = Math.Max(v.Ry, verformData[j].verformList[i].Ry);
                            v.Rz = Math.Max(v.Rz, verformData[j].verformList[i].Rz);
                            v.Tx = Math.Max(v.Tx, verformData[j].verformList[i].Tx);
                            v.Ty = Math.Max(v.Ty, verformData[j].verformList[i].Ty);
                            v.Tz = Math.Max(v.Tz, verformData[j].verformList[i].Tz);
                        }
                    }
                    // Writing v back keeps the list entry current even if Verformung_ is a value
                    // type.
                    verf.verformList[i] = v;
                }
                verformData.Add(verf);
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Fill wfpl with results for given floor and wall number of lc-th load case
        /// </summary>
        /// <param name="lc">Nr of load case</param>
        /// <param name="wfpl">Data class to be filled</param>
        /// <param name="floor">Nr of floor</param>
        /// <param name="wall">Nr of wall</param>
        public void GetLinearWallForcesPointLists(int lc, ref WallForcesPointLists wfpl, int floor, int wall) {
            // Reads lc{lc + 1}.bin, so lc is zero-based while file numbers start at 1 (lc = 0
            // reads lc1.bin). Nothing is added when the file cannot be read, holds no load cases
            // or lacks a top or bottom result for this wall.
            try {
                double factor_F_Kom = 1.0;
                double factor_Q = 1.0;
                double factor_M_Kom = 1.0;
                // read statics
                BinaryResultReader reader_result = new BinaryResultReader();

                // get results from file
                if (!reader_result.ReadBinaryFile(string.Format("{0}\\lc{1}.bin", calcPath, lc + 1)))
                {
                    return;
                }
                if (reader_result.loadcases.Count == 0)
                {
                    return;
                }
                // Only the first load case of the file is used.
                Loadcase statics_lc = reader_result.loadcases[0];

                // Find results for wanted floor and wall
                WallIntegrateResults_ top = null;
                WallIntegrateResults_ bottom = null;
                // Takes the first Top entry matching floor and wall; the Bottom search below works
                // the same way.
                for (int i = 0; i < statics_lc.wallIntegrateResults.Count; i++) {
                    if (statics_lc.wallIntegrateResults[i].wall == wall && statics_lc.wallIntegrateResults[i].floor == floor &&
                        statics_lc.wallIntegrateResults[i].location == WallIntegrateObjectLocation.Top) {
                        top = statics_lc.wallIntegrateResults[i];
                        break;
                    }                    
                }
                for (int i = 0; i < statics_lc.wallIntegrateResults.Count; i++) {
                    if (statics_lc.wallIntegrateResults[i].wall == wall && statics_lc.wallIntegrateResults[i].floor == floor &&
                        statics_lc.wallIntegrateResults[i].location == WallIntegrateObjectLocation.Bottom) {
                        bottom = statics_lc.wallIntegrateResults[i];
                        break;
                    }                    
                }

                // Check if load case contain any results
                if (top == null || bottom == null) {
                    return;
                }

                // take over data
                double midriff = 0.0;
                // Builds step-shaped series along the wall: each element adds two points with its
                // value, at its start and end position, divided by 1000 with all factors 1.0.
                // Example: element lengths 0.5 and 0.7 give x positions 0 and 0.5 for the first
                // and 0.5 and 1.2 for the second. The bottom lists are indexed by the top's
                // element count, so both must hold the same number of elements.
                for (int i = 0; i < top.eleInfo.Count; i++) {
                    wfpl.FtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_F_Kom * top.NList[i] / 1000.0));
                    wfpl.MtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_M_Kom * top.MList[i] / 1000.0));
                    wfpl.QtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_Q * top.QList[i] / 1000.0));

                    wfpl.FbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_F_Kom * bottom.NList[i] / 1000.0));
                    wfpl.MbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_M_Kom * bottom.MList[i] / 1000.0));
                    wfpl.QbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_Q * bottom.QList[i] / 1000.0));

                    midriff += top.eleInfo[i].eleLength;
                    //use always twice midriff term so that the line will go parallel and not take over the next midrifft value
                    
                    wfpl.FtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_F_Kom * top.NList[i] / 1000.0));
                    wfpl.MtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_M_Kom * top.MList[i] / 1000.0));
                    wfpl.QtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_Q * top.QList[i] / 1000.0));

                    wfpl.FbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_F_Kom * bottom.NList[i] / 1000.0));
                    wfpl.MbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_M_Kom * bottom.MList[i] / 1000.0));
                    wfpl.QbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_Q * bottom.QList[i] / 1000.0));
                                        
                } //end for i

                
            } // try
            catch (Exception) {

            }
        }
        /// <summary>
        /// Same point lists for a dynamic case, with lc running over two blocks of
        /// numberEigenfrequencies + 2: below that bound lc is the spectrum file index with load
        /// case 1, from it on the file index is lc − (numberEigenfrequencies + 2) with load case 2.
        /// Example with 10 eigenfrequencies: lc = 3 reads spect3.bin, case 1; lc = 13 reads
        /// spect1.bin, case 2.
        /// </summary>
        public void GetDynamicWallForcesPointLists(int lc, ref WallForcesPointLists wfpl, int floor, int wall) {
            try {
                double factor_F_Kom = 1.0;
                double factor_Q = 1.0;
                double factor_M_Kom = 1.0;
                // get corresponding load case and eigenvalue from given load case number
                int reader_lc = lc;
                int corresponding_lc= 1;
                if (lc >= femCalc.numberEigenfrequencies + 2) {
                    reader_lc = lc - (femCalc.numberEigenfrequencies + 2);
                    corresponding_lc = 2;
                }
                // read spectrums
                BinaryResultReader reader_result = new BinaryResultReader();

                // get results from file
                if (!reader_result.ReadBinaryFile(string.Format("{0}\\spect{1}.bin", this.calcPath, reader_lc)))
                {
                    return;
                }
                if (reader_result.loadcases.Count == 0)
                {
                    return;
                }
                Loadcase statics_lc = reader_result.loadcases[corresponding_lc];

                // Find results for wanted floor and wall
                WallIntegrateResults_ top = null;
                WallIntegrateResults_ bottom = null;
                for (int i = 0; i < statics_lc.wallIntegrateResults.Count; i++) {
                    if (statics_lc.wallIntegrateResults[i].wall == wall && statics_lc.wallIntegrateResults[i].floor == floor &&
                        statics_lc.wallIntegrateResults[i].location == WallIntegrateObjectLocation.Top) {
                        top = statics_lc.wallIntegrateResults[i];
                        break;
                    }                    
                }
                for (int i = 0; i < statics_lc.wallIntegrateResults.Count; i++) {
                    if (statics_lc.wallIntegrateResults[i].wall == wall && statics_lc.wallIntegrateResults[i].floor == floor &&
                        statics_lc.wallIntegrateResults[i].location == WallIntegrateObjectLocation.Bottom) {
                        bottom = statics_lc.wallIntegrateResults[i];
                        break;
                    }                    
                }

                // Check if load case contain any results
                if (top == null || bottom == null) {
                    return;
                }

                // take over data
                double midriff = 0.0;
                // Same two-points-per-element layout as the linear version, so linear and dynamic
                // series can be drawn on the same axes.
                for (int i = 0; i < top.eleInfo.Count; i++) {
                    wfpl.FtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_F_Kom * top.NList[i] / 1000.0));
                    wfpl.MtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_M_Kom * top.MList[i] / 1000.0));
                    wfpl.QtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_Q * top.QList[i] / 1000.0));

                    wfpl.FbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_F_Kom * bottom.NList[i] / 1000.0));
                    wfpl.MbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_M_Kom * bottom.MList[i] / 1000.0));
                    wfpl.QbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_Q * bottom.QList[i] / 1000.0));

                    midriff += top.eleInfo[i].eleLength;
                    //use always twice midriff term so that the line will go parallel and not take over the next midrifft value

                    wfpl.FtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_F_Kom * top.NList[i] / 1000.0));
                    wfpl.MtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_M_Kom * top.MList[i] / 1000.0));
                    wfpl.QtopList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_Q * top.QList[i] / 1000.0));

                    wfpl.FbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_F_Kom * bottom.NList[i] / 1000.0));
                    wfpl.MbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_M_Kom * bottom.MList[i] / 1000.0));
                    wfpl.QbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(midriff, factor_Q * bottom.QList[i] / 1000.0));
                } //end for i

                
            } // try
            catch (Exception) {

            }
        }

        /// <summary>
        /// Wind (persistent and transient) force combinations for DoWindEvidence: every combination
        /// of windCombList (CreateWindComb) with the wind once in x and once in y, i.e. indices 0 to
        /// 191 for the 96 combinations; then from 192 on the 12 rare combinations for the edge
        /// strain (1,0·G + leading action + psi0·others): leading wind x, wind y, leading live load
        /// 1 with wind x, y, leading live load 2 with wind x, y, first with positive, then with
        /// negative wind. Any exception leaves the list partly filled.
        /// </summary>
        public void CalcWindComb()
        {
            try
            {
                Message(Properties.Text_DIN_EN_basics.CalcWindCombMsg_Schnittkraftberechnung);
                // Cleared first so the indices described above hold after repeated calls.
                windBuildingForces.Clear();
                foreach (WindComb wc in windCombList)
                {
                    // Wind factor: gamma4 times 1.0 when wind leads, otherwise psi0Wind. Example:
                    // a mirrored entry with gamma4 = −1.5 and a live load leading gives −1.5 · 0.6
                    // = −0.9, which GetLinearComb applies as 0.9 times the reverse wind case.
                    double wind = wc.gamma4 * (wc.psi0_4 ? 1.0 : psi0Wind);
                    // Each combination is evaluated for wind in x, then in y, so windCombList
                    // entry k lands at indices 2k and 2k + 1.
                    windBuildingForces.Add(GetLinearComb(wc.gamma1, wc.gamma2, wc.psi0_2, wc.gamma3, wc.psi0_3, wind, 0.0, wc.desc + " (x)"));
                    windBuildingForces.Add(GetLinearComb(wc.gamma1, wc.gamma2, wc.psi0_2, wc.gamma3, wc.psi0_3, 0.0, wind, wc.desc + " (y)"));
                }
                string[] rareDesc = {
                    Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_1, Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_2,
                    Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_3, Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_4,
                    Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_5, Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_6,
                    Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_1, Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_2,
                    Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_3, Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_4,
                    Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_5, Properties.Text_DIN_EN_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_6 };
                // n walks through rareDesc in loop order: sign outermost, then leading action,
                // then direction, so the first six labels belong to positive wind.
                int n = 0;
                for (int sign = 1; sign >= -1; sign -= 2)
                    for (int lead = 0; lead < 3; lead++)
                        for (int dir = 0; dir < 2; dir++)
                        {
                            // Wind gets 1.0 when it leads (lead 0) and psi0Wind otherwise; lead 1
                            // and 2 pass true for the matching live-load flag, giving that load
                            // factor 1.0. All partial factors are 1.0 in these rare combinations.
                            double wind = sign * (lead == 0 ? 1.0 : psi0Wind);
                            windBuildingForces.Add(GetLinearComb(1.0, 1.0, lead == 1, 1.0, lead == 2, dir == 0 ? wind : 0.0, dir == 1 ? wind : 0.0, rareDesc[n++]));
                        }
                Message(Properties.Text_DIN_EN_basics.CalcWindCombMsg_Schnittkraftberechnung_fertig);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>psi0 of wind (DIN EN 1990/NA, table NA.A.1.1), as in the wind evidence of DIN_EN_1998_NA_DE_basics.</summary>
        protected const double psi0Wind = 0.6;

        /// <summary>
        /// Combination of the linear load cases: gammaG·(cases 1 + 2) + gammaV1·(1 or psi0 of the
        /// floor)·(live load 1 of floor i, case 9 + i) + gammaV2·(1 or psi0)·(live load 2, case 4)
        /// + windX·(wind x, case 5) + windY·(wind y, case 6); a negative wind factor takes the
        /// reverse wind case (7, 8) with its amount. lead marks the leading action (factor 1 instead
        /// of psi0).
        /// </summary>
        protected BuildingForces GetLinearComb(double gammaG, double gammaV1, bool leadV1, double gammaV2, bool leadV2, double windX, double windY, string desc)
        {
            // There is no try block here: a linearForces list shorter than 8 + floor count throws
            // into the caller, where CalcWindComb stops and keeps the combinations made so far.
            BuildingForces bf = gammaG * (linearForces[0] + linearForces[1]);
            bf = bf + gammaV2 * (leadV2 ? 1.0 : GetPsi0Roof()) * linearForces[3];
            for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
                bf = bf + gammaV1 * (leadV1 ? 1.0 : GetPsi0Slab(i)) * linearForces[8 + i];
            // The sign only chooses the case and the amount scales it. Example: windX = −0.9 and
            // windY = 0 give 0.9 · linearForces[6] plus 0 · linearForces[5].
            bf = bf + Math.Abs(windX) * linearForces[windX < 0 ? 6 : 4] + Math.Abs(windY) * linearForces[windY < 0 ? 7 : 5];
            bf.desc = desc;
            return bf;
        }

        /// <summary>
        /// psi0 of live load 1 of the slab (or roof) of the given floor from its material, found as
        /// in GetPsi2PhiSlab; 0 without a matching material.
        /// </summary>
        protected double GetPsi0Slab(int floor)
        {
            double psi0 = 0.0;
            int id = pm.preparedBuilding.floors[floor].slab.material_id;
            // The last matching MaterialSlab wins; psi_0_1 is read here, while the quasi-permanent
            // path reads CombinationCoefficient1 of the same material.
            foreach (Material m in pm.preparedBuilding.floors[floor].slab.isRoof ? Basics.matLists.materialsRoof : Basics.matLists.materialsSlab)
            {
                if (m.Id == id && m is MaterialSlab)
                    psi0 = ((MaterialSlab)m).psi_0_1;
            }
            return psi0;
        }

        /// <summary>
        /// psi0 of live load 2 (case 4) of the first roof slab, as GetPsi2PhiRoof takes its psi2;
        /// 0 without a roof.
        /// </summary>
        protected double GetPsi0Roof()
        {
            foreach (PrepareMesh_v2._floor item in pm.preparedBuilding.floors)
            {
                if (item.slab.isRoof)
                {
                    // Only the first roof floor is looked at; if its material is not in the roof
                    // list the result is 0.0 even when a later roof floor would match.
                    foreach (Material m in Basics.matLists.materialsRoof)
                    {
                        if (m.Id == item.slab.material_id && m is MaterialSlab)
                            return ((MaterialSlab)m).psi_0_2;
                    }
                    return 0.0;
                }
            }
            return 0.0;
        }
    }
}
