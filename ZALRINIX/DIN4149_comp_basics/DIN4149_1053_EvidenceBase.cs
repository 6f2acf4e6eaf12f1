/*
 * Turns finite-element results of a building into wall and support forces, then into design
 * combinations for a static check and a modal seismic check. GetLinearResults and
 * GetDynamicResults read each load case through BubAccess and use the MeshResults mapping methods
 * to fill linearForces and dynamicForces floor by floor. CalcSRSS needs both lists filled. It
 * builds SRSS envelopes of the eigenmode cases in X and Y, adds wind and random torsion, and
 * appends fixed combinations whose later steps address earlier entries by position. Parallel paths
 * do the same for element dimensioning results and node displacements, and the Save and Write
 * methods export the stored lists. Objects are created through virtual factory methods, so a
 * derived class can supply richer result types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CarlosAg.ExcelXmlWriter;
using System.Globalization;
using System.Drawing;
using System.Threading;
using System.Xml.Serialization;

using DIN4149_basics;
using MINEA_Basics;
using Tools;
using ZALRINIX;

namespace ZALRINIX
{
    public partial class DIN4149_1053_EvidenceBase
    {
        /// <summary>
        /// Progress callback. The constructors replace a null handler with EmptyMessage, so calls
        /// to Message need no null check. XmlIgnore keeps this and the following object references
        /// out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public MsgHandler Message;

        /// <summary>
        /// Source of the mesh results: file names, eigenmode count, node list and the methods that
        /// map raw results onto walls, supports and slab elements.
        /// </summary>
        [XmlIgnore]
        public MeshResults mr;

        /// <summary>
        /// Prepared mesh model. Its floors supply the wall and support counts for every loop here,
        /// and its simpleWalls flag decides which read pass creates the wall forces.
        /// </summary>
        [XmlIgnore]
        public PrepareMesh pm;

        /// <summary>
        /// Norm-specific calculator, used for midpoints, flexibility matrices, equivalent floor
        /// masses, floor forces and matrix-vector products in the torsion steps.
        /// </summary>
        [XmlIgnore]
        public DIN4149_comp_base norm;

        /// <summary>
        /// Building model. The code casts it to Building to reach floors, walls and their CalcVals
        /// objects.
        /// </summary>
        [XmlIgnore]
        public BuildingDINcomp_base b;

        /// <summary>
        /// When false, GetLinearResults zeroes shear forces and moments of the walls in load cases
        /// 0 to 3 and from 8 on, so those cases keep only normal forces; the wind cases 4 to 7 keep
        /// all values.
        /// </summary>
        public bool excentricityStatic = true;

        protected int srssComb;
        /// <summary>
        /// Backing field of Torsion. When it is set, CalcSRSS adds the random torsion shears to the
        /// two SRSS envelopes before any combination is built.
        /// </summary>
        protected bool torsion;

        public MomentumType momentumType = MomentumType.Middle;

        /// <summary>
        /// Random torsion moments per floor, filled by CalcRandomTorsionEffect from the last floor
        /// index down to 0. Each entry holds its floor's own moment plus those of all higher
        /// indices. SaveRandomTorsionEffect writes these values.
        /// </summary>
        public double[] momentumsX;
        public double[] momentumsY;
        /// <summary>
        /// Wind torsion moments per floor, accumulated by CalcWindTorsion in the same top-down way
        /// and written by SaveWindTorsionEffect.
        /// </summary>
        public double[] windMomentumsX;
        public double[] windMomentumsY;

        /// <summary>
        /// Final displacement results: the eight static-plus-SRSS combinations from
        /// CombineVerformSRSSLf, then the min and max envelopes over the first eight entries.
        /// </summary>
        public List<VerformData> verformData = new List<VerformData>();

        /// <summary>
        /// One entry per linear load case: the maxLc fixed cases, one more case per floor, then the
        /// two wind torsion cases appended by CalcWindTorsion. CombineSRSSLf and the exports read
        /// entries 0 to 5 by position.
        /// </summary>
        public List<BuildingForces> linearForces = new List<BuildingForces>();
        /// <summary>
        /// One entry per dynamic load case in file order, 2n+4 entries for n eigenmodes. CalcSRSS
        /// treats the first half as the X direction and the second half as Y.
        /// </summary>
        public List<BuildingForces> dynamicForces = new List<BuildingForces>();
        /// <summary>
        /// Index 0 is SRSS x and 1 is SRSS y. Indices 2 to 17 hold the factored SRSS combinations
        /// and 18 to 33 those combinations on top of the static loads. CombineSRSSLf names these
        /// positions directly.
        /// </summary>
        public List<BuildingForces> buildingForces = new List<BuildingForces>();
        public List<BuildingForces> windBuildingForces = new List<BuildingForces>();
        public List<BuildingForces> minMaxForces = new List<BuildingForces>();

        // Windlastkombinationen
        public List<WindComb> windCombList = new List<WindComb>();

        // Ergebnisse zur Tragsicherheitsnachweis
        public List<BuildingDimensioningResults> linearDimensioningResults = new List<BuildingDimensioningResults>();
        public List<BuildingDimensioningResults> dynamicDimensioningResults = new List<BuildingDimensioningResults>();
        /// <summary>
        /// Filled by CalcDimensioningSRSS_optimized with SRSS x at index 0 and SRSS y at index 1.
        /// CombineDimensioningSRSS reads these two entries as its sources and appends its results
        /// behind them.
        /// </summary>
        public List<BuildingDimensioningResults> buildingDimensioningResults = new List<BuildingDimensioningResults>();
        public List<BuildingDimensioningResults> windDimensioningResults = new List<BuildingDimensioningResults>();
        public List<BuildingDimensioningResults> maxDimensioningResults = new List<BuildingDimensioningResults>();

        /// <summary>
        /// Number of fixed linear load cases that GetLoadcaseName names by suffix. The read loops
        /// add one load case per floor on top of this count.
        /// </summary>
        private int maxLc = 8;

        /// <summary>
        /// Scratch list for CalcVerformSRSS. It holds SRSS x, SRSS y, STAT and then eight factored
        /// combinations, by position, and is cleared at the end of a complete run.
        /// </summary>
        protected List<VerformData> tmpVerformData = new List<VerformData>();


        /// <summary>
        /// No-op progress handler, used when no MsgHandler is supplied.
        /// </summary>
        public void EmptyMessage(String msg)
        {
        }


        /// <summary>
        /// Stores the collaborators and empties the force lists, so a new evaluation starts at
        /// index 0. The second pass of each read method finds its entries by load case number and
        /// depends on that start.
        /// </summary>
        public DIN4149_1053_EvidenceBase(MeshResults mr, PrepareMesh pm, DIN4149_comp_base norm, BuildingDINcomp_base b, bool excentricityStatic, MsgHandler Message)
        {
            this.mr = mr;
            this.pm = pm;
            this.norm = norm;
            this.b = b;

            this.excentricityStatic = excentricityStatic;

            buildingForces.Clear();
            linearForces.Clear();
            dynamicForces.Clear();
            windBuildingForces.Clear();

            if (Message != null)
            {
                this.Message = Message;
            }
            else
            {
                this.Message = new MsgHandler(EmptyMessage);
            }

        }

        /// <summary>
        /// Parameterless constructor, as XmlSerializer needs for deserialization. It leaves mr, pm,
        /// norm and b null, so these must be set before any calculation method runs.
        /// </summary>
        public DIN4149_1053_EvidenceBase()
         {
             this.Message = new MsgHandler(EmptyMessage);
         }

        /// <summary>
        /// Factory for wall force entries. Every method here creates its wall entries through it,
        /// so an override in a derived class puts its own type into all results, including SRSS and
        /// combined cases.
        /// </summary>
        public virtual WallForcesBase GetEmptyWallForces()
        {
            return new WallForcesBase();
        }

        /// <summary>
        /// Support counterpart of GetEmptyWallForces, used the same way by every method that
        /// creates support entries.
        /// </summary>
        public virtual SupportForcesBase GetEmptySupportForces()
        {
            return new SupportForcesBase();
        }

        /// <summary>
        /// Returns the leading-action marker for a true flag and an empty string otherwise. In a
        /// combination description, only the part for the leading variable action gets the marker.
        /// </summary>
        protected string GetBoolString(bool input)
        {
            if (input)
            {
                return Properties.Text_DIN4149_comp_common.WindComb_Id_Leiteinwirkung;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Builds windCombList with 96 combinations: 2 permanent-load factors times 3 leading
        /// actions times 8 favourable or unfavourable patterns of the three variable actions. Each
        /// combination is added once as built and once with the wind factor negated. An exception
        /// ends the method silently and keeps the combinations built so far.
        /// </summary>
        public virtual void CreateWindComb()
        {
            try
            {
                Message(Properties.Text_DIN_comp_basics.CreateWindCombMsg_Erzeuge_Kombinationen);
                // Clearing first makes a repeated call replace the list instead of appending a
                // second set.
                windCombList.Clear();
                // gam1 0 gives the unfavourable permanent factor 1.35 and gam1 1 the favourable
                // factor 1.0.
                for (int gam1 = 0; gam1 < 2; gam1++)
                {
                    // Chooses which of the three variable actions leads. Exactly one psi0 flag is
                    // set in each combination.
                    for (int leiteinw = 0; leiteinw < 3; leiteinw++)
                    {
                        int combCount = 0;
                        // Eight patterns, one bit for each of the three variable actions.
                        combCount = (int)Math.Pow(2, 3);

                        for (int var = 0; var < combCount; var++)
                        {
                            WindComb wc = new WindComb();

                            if (gam1 == 0)
                            {
                                wc.gamma1 = 1.35;
                                wc.desc += Properties.Text_DIN4149_comp_common.WindComb_Id_unguenstig;
                            }
                            else
                            {
                                wc.gamma1 = 1.0;
                                wc.desc += Properties.Text_DIN4149_comp_common.WindComb_Id_guenstig;
                            }

                            // Every description starts with the permanent-load part, followed by
                            // one part for each variable action.
                            wc.desc += Properties.Text_DIN4149_comp_common.WindCombDescrPart_staendige_Last;

                            switch (leiteinw)
                            {
                                case 0: wc.psi0_2 = true; break;
                                case 1: wc.psi0_3 = true; break;
                                case 2: wc.psi0_4 = true; break;
                            }

                            // Bit 0 of var picks factor 0.0 or 1.5 for variable load 1, bit 1 does
                            // the same for load 2 and bit 2 for wind. Example: var 5, binary 101,
                            // gives gamma2 0.0, gamma3 1.5 and gamma4 0.0.
                            if (Convert.ToBoolean(var & 1))
                            {
                                wc.gamma2 = 0.0;
                                wc.desc += (" " + Properties.Text_DIN4149_comp_common.WindComb_Id_guenstig + GetBoolString(wc.psi0_2) + Properties.Text_DIN_comp_basics.WindCombDescrPart_Verkehrslast_1);
                            }
                            else
                            {
                                wc.gamma2 = 1.5;
                                wc.desc += (" " + Properties.Text_DIN4149_comp_common.WindComb_Id_unguenstig + GetBoolString(wc.psi0_2) + Properties.Text_DIN_comp_basics.WindCombDescrPart_Verkehrslast_1);
                            }

                            if (Convert.ToBoolean(var & 2))
                            {
                                wc.gamma3 = 0.0;
                                wc.desc += (" " + Properties.Text_DIN4149_comp_common.WindComb_Id_guenstig + GetBoolString(wc.psi0_3) + Properties.Text_DIN_comp_basics.WindCombDescrPart_Verkehrslast_2);
                            }
                            else
                            {
                                wc.gamma3 = 1.5;
                                wc.desc += (" " + Properties.Text_DIN4149_comp_common.WindComb_Id_unguenstig + GetBoolString(wc.psi0_3) + Properties.Text_DIN_comp_basics.WindCombDescrPart_Verkehrslast_2);
                            }

                            if (Convert.ToBoolean(var & 4))
                            {
                                wc.gamma4 = 0.0;
                                wc.desc += (" " + Properties.Text_DIN4149_comp_common.WindComb_Id_guenstig + GetBoolString(wc.psi0_4) + Properties.Text_DIN_comp_basics.WindCombDescrPart_Wind);
                            }
                            else
                            {
                                wc.gamma4 = 1.5;
                                wc.desc += (" " + Properties.Text_DIN4149_comp_common.WindComb_Id_unguenstig + GetBoolString(wc.psi0_4) + Properties.Text_DIN_comp_basics.WindCombDescrPart_Wind);
                            }

                            // The combination as built is added first. Even positions therefore
                            // hold one wind direction and the following odd positions the mirrored
                            // one.
                            windCombList.Add(wc);

                            // Copy for the opposite wind direction: the wind text in the
                            // description is swapped and gamma4 is negated, so 1.5 becomes -1.5
                            // and 0.0 keeps the value zero.
                            WindComb wc2 = new WindComb(wc);
                            wc2.desc = wc2.desc.Replace(Properties.Text_DIN_comp_basics.WindCombDescr_ReplaceSource_Wind, Properties.Text_DIN_comp_basics.WindCombDescr_ReplaceTarget_Wind);
                            wc2.gamma4 *= -1;

                            windCombList.Add(wc2);

                        }
                    }
                }
                Message(Properties.Text_DIN_comp_basics.CreateWindCombMsg_Erzeuge_Kombinationen_fertig);

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds the display name of a load case from its zero-based index lc. In linear mode the
        /// name is the one-based number plus a suffix for cases 0 to 7. Higher cases, one per
        /// floor, get the bare number, and nrOfLc is not read.
        /// </summary>
        public static string GetLoadcaseName(int lc, bool linear, int nrOfLc)
        {
            string name = "";

            if (linear)
            {
                name = (lc + 1).ToString();

                /*  LC 1    Eigengewicht
                 *  LC 2    sonstige Lasten
                 *  LC 3    Verkehrslast 1
                 *  LC 4    Verkehrslast 2
                 *  LC 5    Wind (1,0) aus X
                 *  LC 6    Wind (1,0) aus Y
                 *  LC 7    Wind (1,0) aus -X
                 *  LC 8    Wind (1,0) aus -Y
                 * */

                switch (lc)
                {
                    case 0: name += Properties.Text_DIN_comp_basics.LinearLoadCaseNameSuffix_Eigengewicht; break;
                    case 1: name += Properties.Text_DIN_comp_basics.LinearLoadCaseNameSuffix_zus_st_Lasten; break;
                    case 2: name += Properties.Text_DIN_comp_basics.LinearLoadCaseNameSuffix_Verkehrslasten_1; break;
                    case 3: name += Properties.Text_DIN_comp_basics.LinearLoadCaseNameSuffix_Verkehrslasten_2; break;
                    case 4: name += Properties.Text_DIN_comp_basics.LinearLoadCaseNameSuffix_Wind_X; break;
                    case 5: name += Properties.Text_DIN_comp_basics.LinearLoadCaseNameSuffix_Wind_Y; break;
                    case 6: name += Properties.Text_DIN_comp_basics.LinearLoadCaseNameSuffix_Wind_X_neg; break;
                    case 7: name += Properties.Text_DIN_comp_basics.LinearLoadCaseNameSuffix_Wind_Y_neg; break;
                }
            }
            else
            {
                /* Bei dynamischen Lastfällen (n Eigenfrequenzen) ergeben sich
                 * 2n+4 Lastfälle, aufgeteilt in zwei Hälften (SRSS in X- bzw. Y-Richtung):
                 * 
                 * je Hälfte: n Lastfälle der Eigenformen, danach zwei Lastfälle ohne Bezeichnung (---)
                 * */

                int nrDynLcs = nrOfLc / 2;

                // In dynamic mode nrOfLc is split into an X half and a Y half, and each half ends
                // with two cases named only with dashes. Example: nrOfLc 10 gives a half of 5. Lc
                // 0 to 2 are X eigenmodes 1 to 3, lc 3 and 4 are dashed, lc 5 to 7 are Y
                // eigenmodes numbered 1 to 3 again, and lc 8 and 9 are dashed.
                if (lc < nrDynLcs)
                {
                    if (lc == nrDynLcs - 2)
                    {
                        name = (lc + 1).ToString() + " --------------------";
                    }
                    else if (lc == nrDynLcs - 1)
                    {
                        name = (lc + 1).ToString() + " --------------------";
                    }
                    else
                    {
                        name = (lc + 1).ToString() + Properties.Text_DIN_comp_basics.DynamicLoadCaseNameSuffix_Eigenf_X;
                    }
                }
                else
                {
                    // Numbers in the Y half restart at 1 because the half size is subtracted.
                    if (lc == nrOfLc - 2)
                    {
                        name = (lc + 1 - nrDynLcs).ToString() + " -------------------";
                    }
                    else if (lc == nrOfLc - 1)
                    {
                        name = (lc + 1 - nrDynLcs).ToString() + " -------------------";
                    }
                    else
                    {
                        name = (lc + 1 - nrDynLcs).ToString() + Properties.Text_DIN_comp_basics.DynamicLoadCaseNameSuffix_Eigenf_Y;
                    }
                }
            }

            return name;
        }

        /// <summary>
        /// Reads the linear result file in two passes, each over maxLc plus one case per floor. The
        /// first pass builds one BuildingForces per case, taking wall forces from element stresses
        /// and bar forces when walls are meshed. The second pass reads section forces and adds
        /// support forces, plus wall forces for simpleWalls, into the entries at linearForces[lc].
        /// linearForces must be empty on entry. Errors are passed on to the caller.
        /// </summary>
        public void GetLinearResults(string bbePath)
        {
            try
            {
                // The building model's floor count sets how many per-floor load cases exist beyond
                // the fixed eight.
                int nrFloors = ((Building)b).floors.Count;

                // Den Ergebnisspeicher für die Lastfälle füllen

                for (int lc = 0; lc < maxLc + nrFloors; lc++)
                {
                    // Ergebnisse einlesen
                    BubAccess ba = new BubAccess(null);
                    List<ElementSpannung> ed = null;
                    List<StabKraft> si = null;
                    // Both lists come back through ref: ed holds this case's element stresses and
                    // si its bar forces.
                    ba.BubGetLinearLoadcaseData_Spannungen(lc, bbePath, ref ed, ref si);

                    BuildingForces bf = new BuildingForces();
                    // Linear naming ignores the third argument, so maxLc here does not limit the
                    // names.
                    bf.desc = GetLoadcaseName(lc, true, maxLc);

                    // Wandkräfte berechnen
                    for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                    {
                        FloorForces f = new FloorForces();
                        f.floor = fl;

                        // With simpleWalls the wall forces come from section forces in the second
                        // pass, so the floor entry is added here without walls.
                        if (!pm.simpleWalls)
                        {
                            for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                            {                               
                                WallForcesBase wf = GetEmptyWallForces();
                                wf.floor = fl;
                                wf.wall = wa;

                                // Fills wf in place from this case's stresses. The floor and wall
                                // indices select which elements belong to the wall.
                                mr.GetWallForces(ed, si, ref wf, fl, wa);
                                f.wallForces.Add(wf);

                                // The range spans every case of the loop, so shear forces and
                                // moments at both ends change sign in all linear cases while the
                                // normal forces keep their sign.
                                if (lc >= 0 && lc < maxLc + nrFloors)
                                {
                                    wf.Q_top *= -1;
                                    wf.M_top *= -1;

                                    wf.Q_bottom *= -1;
                                    wf.M_bottom *= -1;
                                }

                                // Without static eccentricity, cases 0 to 3 (self-weight, other
                                // permanent loads and the two live loads) keep only their normal
                                // forces.
                                if ((lc >= 0 && lc <= 3) && !excentricityStatic)
                                {
                                    wf.Q_top = 0;
                                    wf.M_top = 0;

                                    wf.Q_bottom = 0;
                                    wf.M_bottom = 0;
                                }

                                // Per-floor cases from index 8 on are zeroed the same way. The
                                // wind cases 4 to 7 keep their shears and moments in either
                                // setting.
                                if (lc >= 8 && !excentricityStatic)
                                {
                                    wf.Q_top = 0;
                                    wf.M_top = 0;

                                    wf.Q_bottom = 0;
                                    wf.M_bottom = 0;
                                }
                            }
                        }

                        bf.floorForces.Add(f);
                    }

                    // The entry's position in linearForces equals lc, and the second pass finds it
                    // again by that index.
                    linearForces.Add(bf);

                    // Calling Clear on a null list throws, and the catch passes the error on to
                    // the caller.
                    ed.Clear();
                    ed = null;

                    si.Clear();
                    si = null;
                }

                // Den Ergebnisspeicher für die Lastfälle füllen - Schnittkräfte

                for (int lc = 0; lc < maxLc + nrFloors; lc++)
                {
                    // Ergebnisse einlesen
                    BubAccess ba = new BubAccess(null);
                    List<Schnittkraft> si = null;
                    // Section forces of the same case; the result file is read again for this
                    // pass.
                    ba.BubGetLinearLoadcaseData_Schnittkraefte(lc, bbePath, ref si);

                    // Wandkräfte berechnen
                    for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                    {
                        for (int su = 0; su < pm.preparedBuilding.floors[fl].nrsupports; su++)
                        {
                            SupportForcesBase sf = GetEmptySupportForces();
                            sf.floor = fl;
                            sf.support = su;

                            // Support forces come from section forces on every floor, regardless
                            // of simpleWalls.
                            mr.GetSupportForces(si, ref sf, fl, su);
                            // Adds to the entry from the first pass. If linearForces held entries
                            // before the call, this index would address an older case.
                            linearForces[lc].floorForces[fl].supportForces.Add(sf);
                        }

                        if (pm.simpleWalls)
                        {
                            for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                            {                      
                                WallForcesBase wf = GetEmptyWallForces();
                                wf.floor = fl;
                                wf.wall = wa;
                                // Simple walls get their forces from section forces. In linear
                                // cases, this is the only place their wall entries are created.
                                mr.GetSimpleWallForces(si, ref wf, fl, wa);
                                linearForces[lc].floorForces[fl].wallForces.Add(wf);
                            }
                        }
                    }

                    si.Clear();
                    si = null;
                }
            }
            catch (Exception)
            { 
                throw;
            }
        }

        /// <summary>
        /// Builds one BuildingDimensioningResults per linear case, the fixed eight plus one per
        /// floor, from the section forces in mr.StaticFileName. Each has slab results per floor and
        /// one WallDimensioningResults per wall. Results are appended to linearDimensioningResults.
        /// An exception ends the method silently and keeps the cases finished so far.
        /// </summary>
        public void GetLinearDimensioningResults_optimized()
        {
            try
            {
                int nrFloors = ((Building)b).floors.Count;

                // Den Ergebnisspeicher für die Lastfälle füllen

                for (int lc = 0; lc < maxLc + nrFloors; lc++)
                {
                    BuildingDimensioningResults bd = new BuildingDimensioningResults();
                    bd.desc = GetLoadcaseName(lc, true, maxLc);

                    // Schnittkräfte einlesen
                    BubAccess ba = new BubAccess(null);
                    List<Schnittkraft> si = null;
                    // The section forces come from the static result file named by mr, not from a
                    // path argument.
                    ba.BubGetLinearLoadcaseData_Schnittkraefte(lc, mr.StaticFileName, ref si);

                    for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                    {
                        FloorDimensioningResults f = new FloorDimensioningResults();
                        f.floor = fl;

                        // The method fills f in place (ref), so its floor number and the wall
                        // entries added below stay on this object.
                        mr.GetSlabDimensioningResults(si, ref f, fl);

                        for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                        {
                            WallDimensioningResults wf = new WallDimensioningResults();
                            wf.floor = fl;
                            wf.wall = wa;
                            // The entry is added before the call, which fills this same object
                            // in place (ref), so the list holds the filled wall result.
                            f.wallResults.Add(wf);

                            mr.GetWallDimensioningResults(si, ref wf, fl, wa);
                        }

                        bd.floorResults.Add(f);
                    }
                    // The section force list is released after every floor of this case has used
                    // it.
                    si.Clear();
                    si = null;

                    // Appended after the floors are complete, so the list position equals lc when
                    // the list starts empty.
                    linearDimensioningResults.Add(bd);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Dynamic counterpart of GetLinearResults over 2n+4 cases for n eigenmodes. It fills
        /// dynamicForces without the sign changes or zeroing of the linear read. It keeps the same
        /// two-pass order and needs an empty list on entry. Unlike the linear read it swallows
        /// exceptions, so dynamicForces may stay partly filled.
        /// </summary>
        public void GetDynamicResults(string bbePath)
        {
            try
            {
                // Den Ergebnisspeicher für die Lastfälle füllen - Spannungen
                for (int lc = 0; lc < mr.nrEigenmodes * 2 + 4; lc++)
                {
                    // Ergebnisse einlesen
                    BubAccess ba = new BubAccess(null);
                    List<ElementSpannung> ed = null;
                    List<StabKraft> si = null;
                    ba.BubGetDynamicLoadcaseData_Spannungen(lc, bbePath, ref ed, ref si);

                    BuildingForces bf = new BuildingForces();
                    // The total case count is passed so that GetLoadcaseName can split the cases
                    // into an X half and a Y half.
                    bf.desc = GetLoadcaseName(lc, false, mr.nrEigenmodes * 2 + 4);

                    for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                    {
                        FloorForces f = new FloorForces();
                        f.floor = fl;

                        // Meshed walls are built from stresses here; simple walls are added in the
                        // second pass, as in the linear read.
                        if (!pm.simpleWalls)
                        {
                            for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                            {
                                WallForcesBase wf = GetEmptyWallForces();
                                wf.floor = fl;
                                wf.wall = wa;
                                
                                mr.GetWallForces(ed, si, ref wf, fl, wa);
                                f.wallForces.Add(wf);
                            }
                        }

                        bf.floorForces.Add(f);
                    }

                    dynamicForces.Add(bf);

                    ed.Clear();
                    ed = null;
                    si.Clear();
                    si = null;
                }

                // Den Ergebnisspeicher für die Lastfälle füllen - Schnittkräfte
                for (int lc = 0; lc < mr.nrEigenmodes * 2 + 4; lc++)
                {
                    // Ergebnisse einlesen
                    BubAccess ba = new BubAccess(null);
                    List<Schnittkraft> si = null;
                    ba.BubGetDynamicLoadcaseData_Schnittkraefte(lc, bbePath, ref si);

                    for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                    {                        
                        for (int su = 0; su < pm.preparedBuilding.floors[fl].nrsupports; su++)
                        {
                            SupportForcesBase sf = GetEmptySupportForces();
                            sf.floor = fl;
                            sf.support = su;
                            
                            mr.GetSupportForces(si, ref sf, fl, su);
                            // Index lc matches the entry added for this case in the first pass.
                            dynamicForces[lc].floorForces[fl].supportForces.Add(sf);
                        }

                        if (pm.simpleWalls)
                        {
                            for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                            {
                                WallForcesBase wf = GetEmptyWallForces();
                                wf.floor = fl;
                                wf.wall = wa;
                                
                                mr.GetSimpleWallForces(si, ref wf, fl, wa);
                                // Wall entries for simple walls are created only in this pass, so
                                // for them the first pass leaves the floor's wall list empty.
                                dynamicForces[lc].floorForces[fl].wallForces.Add(wf);
                            }
                        }
                    }

                    si.Clear();
                    si = null;
                }
            }
            catch (Exception)
            { }
        }

        public int SrssComb
        {
            get { return srssComb; }
            set { srssComb = value; }
        }

        /// <summary>
        /// Main seismic evaluation step; linearForces and dynamicForces must already be read. It
        /// builds SRSS x and SRSS y and runs wind torsion and, when Torsion is set, random torsion.
        /// It then appends 16 factored SRSS combinations and 16 static-plus-SRSS combinations and
        /// finally computes the displacement SRSS. Errors are passed on to the caller.
        /// </summary>
        public void CalcSRSS()
        {
            try
            {
                Message(Properties.Text_DIN_comp_basics.CalcSRSSMsg_SRSS_Berechnung_Start);

                // With 2n+4 dynamic cases, half the count is n+2 and the X eigenmodes are lc 0 to
                // n-1; the two dashed cases at the end of each half are left out. Example: n 3
                // gives 10 cases, SRSSend 3, X cases 0 to 2 and Y cases 5 to 7.
                int SRSSend = dynamicForces.Count / 2 - 2;

                BuildingForces bf = new BuildingForces();
                bf.desc = "SRSS x";

                // Creates a zeroed entry per wall and support, shaped after the first dynamic
                // case, to collect the squares.
                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    FloorForces f = new FloorForces();
                    f.floor = fl;

                    for (int i = 0; i < dynamicForces[0].floorForces[fl].wallForces.Count; i++)
                    {
                        WallForcesBase w = GetEmptyWallForces();
                        f.wallForces.Add(w);
                        w.floor = fl;
                        w.wall = i;
                    }

                    for (int i = 0; i < dynamicForces[0].floorForces[fl].supportForces.Count; i++)
                    {
                        SupportForcesBase s = GetEmptySupportForces();
                        f.supportForces.Add(s);
                        s.floor = fl;
                        s.support = i;
                    }

                    bf.floorForces.Add(f);
                }

                // Sums the square of each eigenmode result per force component. Only top and
                // bottom values are summed, so the middle values stay zero.
                for (int lc = 0; lc < SRSSend; lc++)
                {
                    for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                    {
                        for (int w = 0; w < dynamicForces[lc].floorForces[fl].wallForces.Count; w++)
                        {
                            bf.floorForces[fl].wallForces[w].F_top +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].F_top, 2);

                            bf.floorForces[fl].wallForces[w].Q_top +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].Q_top, 2);
                            
                            bf.floorForces[fl].wallForces[w].M_top +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].M_top, 2);
                            
                            bf.floorForces[fl].wallForces[w].F_bottom +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].F_bottom, 2);

                            bf.floorForces[fl].wallForces[w].Q_bottom +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].Q_bottom, 2);

                            bf.floorForces[fl].wallForces[w].M_bottom +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].M_bottom, 2);
                        }

                        for (int w = 0; w < dynamicForces[lc].floorForces[fl].supportForces.Count; w++)
                        {
                            bf.floorForces[fl].supportForces[w].F_top +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].supportForces[w].F_top, 2);

                            bf.floorForces[fl].supportForces[w].F_bottom +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].supportForces[w].F_bottom, 2);
                        }
                    }
                }

                // The square root of each sum completes the SRSS, so these values are never
                // negative. Example: Q_top of 3, 4 and 12 in three modes gives sqrt(9 + 16 + 144)
                // = 13.
                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    for (int w = 0; w < dynamicForces[0].floorForces[fl].wallForces.Count; w++)
                    {
                        bf.floorForces[fl].wallForces[w].F_top =
                           Math.Sqrt(bf.floorForces[fl].wallForces[w].F_top);

                        bf.floorForces[fl].wallForces[w].Q_top =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].Q_top);

                        bf.floorForces[fl].wallForces[w].M_top =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].M_top);

                        bf.floorForces[fl].wallForces[w].F_bottom =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].F_bottom);

                        bf.floorForces[fl].wallForces[w].Q_bottom =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].Q_bottom);

                        bf.floorForces[fl].wallForces[w].M_bottom =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].M_bottom);

                    }

                    for (int w = 0; w < dynamicForces[0].floorForces[fl].supportForces.Count; w++)
                    {
                        bf.floorForces[fl].supportForces[w].F_top =
                            Math.Sqrt(bf.floorForces[fl].supportForces[w].F_top);

                        bf.floorForces[fl].supportForces[w].F_bottom =
                            Math.Sqrt(bf.floorForces[fl].supportForces[w].F_bottom);
                    }
                }

                // Stored at index 0 as SRSS x; every later step reads it by that position.
                buildingForces.Add(bf);

                bf = new BuildingForces();
                bf.desc = "SRSS y";

                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    FloorForces f = new FloorForces();
                    f.floor = fl;

                    for (int i = 0; i < dynamicForces[0].floorForces[fl].wallForces.Count; i++)
                    {
                        WallForcesBase w = GetEmptyWallForces();
                        f.wallForces.Add(w);
                        w.floor = fl;
                        w.wall = i;
                    }

                    for (int i = 0; i < dynamicForces[0].floorForces[fl].supportForces.Count; i++)
                    {
                        SupportForcesBase s = GetEmptySupportForces();
                        f.supportForces.Add(s);
                        s.floor = fl;
                        s.support = i;
                    }

                    bf.floorForces.Add(f);
                }

                // The Y eigenmodes start after the X half, at n+2, and stop before the last two
                // cases.
                for (int lc = SRSSend + 2; lc < dynamicForces.Count - 2; lc++)
                {
                    for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                    {
                        for (int w = 0; w < dynamicForces[lc].floorForces[fl].wallForces.Count; w++)
                        {
                            bf.floorForces[fl].wallForces[w].F_top +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].F_top, 2);

                            bf.floorForces[fl].wallForces[w].Q_top +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].Q_top, 2);

                            bf.floorForces[fl].wallForces[w].M_top +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].M_top, 2);

                            bf.floorForces[fl].wallForces[w].F_bottom +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].F_bottom, 2);

                            bf.floorForces[fl].wallForces[w].Q_bottom +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].Q_bottom, 2);

                            bf.floorForces[fl].wallForces[w].M_bottom +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].wallForces[w].M_bottom, 2);
                        }

                        for (int w = 0; w < dynamicForces[lc].floorForces[fl].supportForces.Count; w++)
                        {
                            bf.floorForces[fl].supportForces[w].F_top +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].supportForces[w].F_top, 2);

                            bf.floorForces[fl].supportForces[w].F_bottom +=
                                Math.Pow(dynamicForces[lc].floorForces[fl].supportForces[w].F_bottom, 2);
                        }
                    }
                }

                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    for (int w = 0; w < dynamicForces[0].floorForces[fl].wallForces.Count; w++)
                    {
                        bf.floorForces[fl].wallForces[w].F_top =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].F_top);

                        bf.floorForces[fl].wallForces[w].Q_top =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].Q_top);

                        bf.floorForces[fl].wallForces[w].M_top =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].M_top);

                        bf.floorForces[fl].wallForces[w].F_bottom =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].F_bottom);

                        bf.floorForces[fl].wallForces[w].Q_bottom =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].Q_bottom);

                        bf.floorForces[fl].wallForces[w].M_bottom =
                            Math.Sqrt(bf.floorForces[fl].wallForces[w].M_bottom);
                    }

                    for (int w = 0; w < dynamicForces[0].floorForces[fl].supportForces.Count; w++)
                    {
                        bf.floorForces[fl].supportForces[w].F_top =
                            Math.Sqrt(bf.floorForces[fl].supportForces[w].F_top);

                        bf.floorForces[fl].supportForces[w].F_bottom =
                            Math.Sqrt(bf.floorForces[fl].supportForces[w].F_bottom);
                    }
                }

                // Stored at index 1 as SRSS y.
                buildingForces.Add(bf);

                // Single floor plan: the first floor is copied to all other floors

                if (((Building)b).SingleFloorPlan)
                {
                    norm.SFP_CopyFirstFloor(b);
                }



                // Torsion

                CalcWindTorsion();

                // CalcWindTorsion runs in every case. It creates fresh floor CalcVals with
                // flexibility matrices and random eccentricities, which CalcRandomTorsionEffect
                // reads, and appends the two wind torsion cases to linearForces. The random
                // torsion shears are added to SRSS x and SRSS y before the combinations below, so
                // every combination includes them.
                if (Torsion)
                {
                    CalcRandomTorsionEffect();

                    for (int fl = 0; fl < ((Building)b).floors.Count; fl++)
                    {
                        for (int wa = 0; wa < buildingForces[0].floorForces[fl].wallForces.Count; wa++)
                        {
                            // The X shear goes into entry 0 and the Y shear into entry 1, at both
                            // wall ends.
                            buildingForces[0].floorForces[fl].wallForces[wa].Q_bottom += ((DINCompSpecifics_Wall_3D_base)((Building)b).floors[fl].walls[wa].CalcVals).ShearForceFootX;
                            buildingForces[1].floorForces[fl].wallForces[wa].Q_bottom += ((DINCompSpecifics_Wall_3D_base)((Building)b).floors[fl].walls[wa].CalcVals).ShearForceFootY;

                            buildingForces[0].floorForces[fl].wallForces[wa].Q_top += ((DINCompSpecifics_Wall_3D_base)((Building)b).floors[fl].walls[wa].CalcVals).ShearForceFootX;
                            buildingForces[1].floorForces[fl].wallForces[wa].Q_top += ((DINCompSpecifics_Wall_3D_base)((Building)b).floors[fl].walls[wa].CalcVals).ShearForceFootY;
                        }
                    }
                }



                // Each call appends one entry, giving indices 2 to 17 in this order; the
                // static-plus-SRSS calls below name these indices directly. Example: with SRSS x Q
                // 40 and SRSS y Q 20, the first call gives 1.0·40 + 0.3·20 = 46 and the second
                // gives -46.
                CombineSRSS(1.0, 0.3, "1,0 SRSSx + 0,3 SRSSy");
                CombineSRSS(-1.0, -0.3, "-1,0 SRSSx - 0,3 SRSSy");
                CombineSRSS(-1.0, 0.3, "-1,0 SRSSx + 0,3 SRSSy");
                CombineSRSS(1.0, -0.3, "1,0 SRSSx - 0,3 SRSSy");

                CombineSRSS(0.3, 1.0, "0,3 SRSSx + 1,0 SRSSy");
                CombineSRSS(-0.3, -1.0, "-0,3 SRSSx - 1,0 SRSSy");
                CombineSRSS(-0.3, 1.0, "-0,3 SRSSx + 1,0 SRSSy");
                CombineSRSS(0.3, -1.0, "0,3 SRSSx - 1,0 SRSSy");

                CombineSRSS(1.0, 0.0, "1,0 SRSSx");
                CombineSRSS(-1.0, 0.0, "-1,0 SRSSx");

                CombineSRSS(0.3, 0.0, "0,3 SRSSx");
                CombineSRSS(-0.3, 0.0, "-0,3 SRSSx");

                CombineSRSS(0.0, 1.0, "1,0 SRSSy");
                CombineSRSS(0.0, -1.0, "-1,0 SRSSy");

                CombineSRSS(0.0, 0.3, "0,3 SRSSy");
                CombineSRSS(0.0, -0.3, "-0,3 SRSSy");


                // Each call combines the static loads with the SRSS combination at the given index
                // and appends entries 18 to 33. Index 2 is the 1,0/0,3 combination built first
                // above, which matches the description text.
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

                // Displacements are combined last; they come from the result file and do not
                // depend on the force lists.
                CalcVerformSRSS();

                Message(Properties.Text_DIN_comp_basics.CalcSRSSMsg_SRSS_Berechnung_Ende);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Dimensioning counterpart of the SRSS part of CalcSRSS. It reads the section forces of
        /// each eigenmode from mr.DynamicFileName, maps them to slab and wall element results, and
        /// appends SRSS x and then SRSS y to buildingDimensioningResults. The two entries must land
        /// at indices 0 and 1 for CombineDimensioningSRSS. Exceptions end the method silently.
        /// </summary>
        public void CalcDimensioningSRSS_optimized()
        {
            try
            {
                BuildingDimensioningResults bd = new BuildingDimensioningResults();
                bd.desc = "SRSS x";

                // Empty wall containers per floor; their element entries are added while the first
                // eigenmode is processed.
                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    FloorDimensioningResults f = new FloorDimensioningResults();
                    f.floor = fl;

                    for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                    {
                        WallDimensioningResults w = new WallDimensioningResults();
                        w.floor = fl;
                        w.wall = wa;

                        f.wallResults.Add(w);
                    }

                    bd.floorResults.Add(f);
                }

                // X eigenmodes are lc 0 to n-1, as in CalcSRSS.
                for (int lc = 0; lc < mr.nrEigenmodes; lc++)
                {
                    BubAccess ba = new BubAccess(null);
                    List<Schnittkraft> si = null;
                    ba.BubGetDynamicLoadcaseData_Schnittkraefte(lc, mr.DynamicFileName, ref si);

                    for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                    {
                        FloorDimensioningResults f = new FloorDimensioningResults();
                        // A fresh container per mode collects that mode's slab results before they
                        // are squared into bd.
                        mr.GetSlabDimensioningResults(si, ref f, fl);

                        // On the first mode the accumulator copies only element number, alpha_x
                        // and floor for each element. Later modes add by position fe, so every
                        // mode must report the same elements in the same order and count.
                        if (bd.floorResults[fl].slabResults.Count == 0)
                        {
                            foreach (SlabElementDimensioningResult se in f.slabResults)
                            {
                                SlabElementDimensioningResult sf = new SlabElementDimensioningResult();
                                sf.sder = new MeshResults.SlabDimElementResult();
                                sf.sder.alpha_x = se.sder.alpha_x;
                                sf.sder.eleNumber = se.sder.eleNumber;
                                sf.sder.floor = se.sder.floor;

                                bd.floorResults[fl].slabResults.Add(sf);
                            }
                        }

                        for (int fe = 0; fe < f.slabResults.Count; fe++)
                        {
                            // The squares of m11, m22, m12, n11, n22 and n12 are summed per
                            // element.
                            bd.floorResults[fl].slabResults[fe].sder.m11 += Math.Pow(f.slabResults[fe].sder.m11, 2);
                            bd.floorResults[fl].slabResults[fe].sder.m22 += Math.Pow(f.slabResults[fe].sder.m22, 2);
                            bd.floorResults[fl].slabResults[fe].sder.m12 += Math.Pow(f.slabResults[fe].sder.m12, 2);

                            bd.floorResults[fl].slabResults[fe].sder.n11 += Math.Pow(f.slabResults[fe].sder.n11, 2);
                            bd.floorResults[fl].slabResults[fe].sder.n22 += Math.Pow(f.slabResults[fe].sder.n22, 2);
                            bd.floorResults[fl].slabResults[fe].sder.n12 += Math.Pow(f.slabResults[fe].sder.n12, 2);
                        }

                        for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                        {
                            WallDimensioningResults w = new WallDimensioningResults();
                            mr.GetWallDimensioningResults(si, ref w, fl, wa);

                            // Wall elements are set up the same way on the first mode. Floor and
                            // wall come from the loop indices, not from the read result.
                            if (bd.floorResults[fl].wallResults[wa].elementResults.Count == 0)
                            {
                                foreach (WallElementDimensioningResult we in w.elementResults)
                                {
                                    WallElementDimensioningResult wf = new WallElementDimensioningResult();
                                    wf.wder = new MeshResults.WallDimElementResult();
                                    wf.wder.alpha_x = we.wder.alpha_x;
                                    wf.wder.eleNumber = we.wder.eleNumber;
                                    wf.wder.floor = fl;
                                    wf.wder.wall = wa;

                                    bd.floorResults[fl].wallResults[wa].elementResults.Add(wf);
                                }
                            }

                            for (int fe = 0; fe < w.elementResults.Count; fe++)
                            {
                                bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.m11 += 
                                    Math.Pow(w.elementResults[fe].wder.m11, 2);

                                bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.m22 +=
                                    Math.Pow(w.elementResults[fe].wder.m22, 2);

                                bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.m12 +=
                                    Math.Pow(w.elementResults[fe].wder.m12, 2);

                                bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.n11 +=
                                    Math.Pow(w.elementResults[fe].wder.n11, 2);

                                bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.n22 +=
                                    Math.Pow(w.elementResults[fe].wder.n22, 2);

                                bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.n12 +=
                                    Math.Pow(w.elementResults[fe].wder.n12, 2);
                            }
                            
                        }
                    }

                    si.Clear();
                    si = null;
                }

                // Square roots complete SRSS x for slab and wall elements.
                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    for (int fe = 0; fe < bd.floorResults[fl].slabResults.Count; fe++)
                    {
                        bd.floorResults[fl].slabResults[fe].sder.m11 =
                            Math.Sqrt(bd.floorResults[fl].slabResults[fe].sder.m11);

                        bd.floorResults[fl].slabResults[fe].sder.m22 =
                            Math.Sqrt(bd.floorResults[fl].slabResults[fe].sder.m22);

                        bd.floorResults[fl].slabResults[fe].sder.m12 =
                            Math.Sqrt(bd.floorResults[fl].slabResults[fe].sder.m12);

                        bd.floorResults[fl].slabResults[fe].sder.n11 =
                            Math.Sqrt(bd.floorResults[fl].slabResults[fe].sder.n11);

                        bd.floorResults[fl].slabResults[fe].sder.n22 =
                            Math.Sqrt(bd.floorResults[fl].slabResults[fe].sder.n22);

                        bd.floorResults[fl].slabResults[fe].sder.n12 =
                            Math.Sqrt(bd.floorResults[fl].slabResults[fe].sder.n12);
                    }

                    for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                    {
                        for (int fe = 0; fe < bd.floorResults[fl].wallResults[wa].elementResults.Count; fe++)
                        {
                            bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.m11 =
                                Math.Sqrt(bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.m11);

                            bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.m22 =
                                Math.Sqrt(bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.m22);

                            bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.m12 =
                               Math.Sqrt(bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.m12);

                            bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.n11 =
                                Math.Sqrt(bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.n11);

                            bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.n22 =
                                Math.Sqrt(bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.n22);

                            bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.n12 =
                                Math.Sqrt(bd.floorResults[fl].wallResults[wa].elementResults[fe].wder.n12);
                        }
                    }
                }

                // SRSS x at index 0.
                buildingDimensioningResults.Add(bd);


                BuildingDimensioningResults bd2 = new BuildingDimensioningResults();
                bd2.desc = "SRSS y";

                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    FloorDimensioningResults f = new FloorDimensioningResults();
                    f.floor = fl;

                    for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                    {
                        WallDimensioningResults w = new WallDimensioningResults();
                        w.floor = fl;
                        w.wall = wa;

                        f.wallResults.Add(w);
                    }

                    bd2.floorResults.Add(f);
                }

                // Y eigenmodes, n+2 to 2n+1, matching CalcSRSS.
                for (int lc = mr.nrEigenmodes + 2; lc < mr.nrEigenmodes * 2 + 2; lc++)
                {
                    BubAccess ba = new BubAccess(null);
                    List<Schnittkraft> si = null;
                    ba.BubGetDynamicLoadcaseData_Schnittkraefte(lc, mr.DynamicFileName, ref si);

                    for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                    {
                        FloorDimensioningResults f = new FloorDimensioningResults();
                        // A fresh container per mode collects that mode's slab results before they
                        // are squared into bd2.
                        mr.GetSlabDimensioningResults(si, ref f, fl);

                        if (bd2.floorResults[fl].slabResults.Count == 0)
                        {
                            foreach (SlabElementDimensioningResult se in f.slabResults)
                            {
                                SlabElementDimensioningResult sf = new SlabElementDimensioningResult();
                                sf.sder = new MeshResults.SlabDimElementResult();
                                sf.sder.alpha_x = se.sder.alpha_x;
                                sf.sder.eleNumber = se.sder.eleNumber;
                                sf.sder.floor = se.sder.floor;

                                bd2.floorResults[fl].slabResults.Add(sf);
                            }
                        }

                        for (int fe = 0; fe < f.slabResults.Count; fe++)
                        {
                            bd2.floorResults[fl].slabResults[fe].sder.m11 += Math.Pow(f.slabResults[fe].sder.m11, 2);
                            bd2.floorResults[fl].slabResults[fe].sder.m22 += Math.Pow(f.slabResults[fe].sder.m22, 2);
                            bd2.floorResults[fl].slabResults[fe].sder.m12 += Math.Pow(f.slabResults[fe].sder.m12, 2);

                            bd2.floorResults[fl].slabResults[fe].sder.n11 += Math.Pow(f.slabResults[fe].sder.n11, 2);
                            bd2.floorResults[fl].slabResults[fe].sder.n22 += Math.Pow(f.slabResults[fe].sder.n22, 2);
                            bd2.floorResults[fl].slabResults[fe].sder.n12 += Math.Pow(f.slabResults[fe].sder.n12, 2);
                        }

                        for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                        {
                            WallDimensioningResults w = new WallDimensioningResults();
                            mr.GetWallDimensioningResults(si, ref w, fl, wa);

                            if (bd2.floorResults[fl].wallResults[wa].elementResults.Count == 0)
                            {
                                foreach (WallElementDimensioningResult we in w.elementResults)
                                {
                                    WallElementDimensioningResult wf = new WallElementDimensioningResult();
                                    wf.wder = new MeshResults.WallDimElementResult();
                                    wf.wder.alpha_x = we.wder.alpha_x;
                                    wf.wder.eleNumber = we.wder.eleNumber;
                                    wf.wder.floor = fl;
                                    wf.wder.wall = wa;

                                    bd2.floorResults[fl].wallResults[wa].elementResults.Add(wf);
                                }
                            }

                            for (int fe = 0; fe < w.elementResults.Count; fe++)
                            {
                                bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.m11 +=
                                    (Math.Pow(w.elementResults[fe].wder.m11, 2));

                                bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.m22 +=
                                    (Math.Pow(w.elementResults[fe].wder.m22, 2));

                                bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.m12 +=
                                    (Math.Pow(w.elementResults[fe].wder.m12, 2));

                                bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.n11 +=
                                    (Math.Pow(w.elementResults[fe].wder.n11, 2));

                                bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.n22 +=
                                    (Math.Pow(w.elementResults[fe].wder.n22, 2));

                                bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.n12 +=
                                    (Math.Pow(w.elementResults[fe].wder.n12, 2));
                            }

                        }
                    }

                    si.Clear();
                    si = null;
                }

                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    for (int fe = 0; fe < bd2.floorResults[fl].slabResults.Count; fe++)
                    {
                        bd2.floorResults[fl].slabResults[fe].sder.m11 =
                            Math.Sqrt(bd2.floorResults[fl].slabResults[fe].sder.m11);

                        bd2.floorResults[fl].slabResults[fe].sder.m22 =
                            Math.Sqrt(bd2.floorResults[fl].slabResults[fe].sder.m22);

                        bd2.floorResults[fl].slabResults[fe].sder.m12 =
                            Math.Sqrt(bd2.floorResults[fl].slabResults[fe].sder.m12);

                        bd2.floorResults[fl].slabResults[fe].sder.n11 =
                            Math.Sqrt(bd2.floorResults[fl].slabResults[fe].sder.n11);

                        bd2.floorResults[fl].slabResults[fe].sder.n22 =
                            Math.Sqrt(bd2.floorResults[fl].slabResults[fe].sder.n22);

                        bd2.floorResults[fl].slabResults[fe].sder.n12 =
                            Math.Sqrt(bd2.floorResults[fl].slabResults[fe].sder.n12);
                    }

                    for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                    {
                        for (int fe = 0; fe < bd2.floorResults[fl].wallResults[wa].elementResults.Count; fe++)
                        {
                            bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.m11 =
                                Math.Sqrt(bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.m11);

                            bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.m22 =
                                Math.Sqrt(bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.m22);

                            bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.m12 =
                               Math.Sqrt(bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.m12);

                            bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.n11 =
                                Math.Sqrt(bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.n11);

                            bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.n22 =
                                Math.Sqrt(bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.n22);

                            bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.n12 =
                                Math.Sqrt(bd2.floorResults[fl].wallResults[wa].elementResults[fe].wder.n12);
                        }
                    }
                }

                // SRSS y at index 1.
                buildingDimensioningResults.Add(bd2);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds one static-plus-seismic case. For each wall force component and support force it
        /// adds linear cases 0 and 1 with factor 1.0, the matching value from the live load
        /// combination method, gamma_Q·psi_0_qp times linear case 3, and the SRSS entry at
        /// srssCase. The result is appended to buildingForces. An exception drops the case
        /// silently.
        /// </summary>
        protected void CombineSRSSLf(int srssCase, string desc)
        {
            try
            {
                BuildingForces bf = new BuildingForces();
                bf.desc = desc;

                // Stays 0 when no floor has a roof slab, so case 3 then adds nothing.
                double psi_0_qp = 0;
                double gamma_Q = 1.0;

                // Only the first floor with a roof slab is used; the break ends the search after
                // it.
                foreach (PrepareMesh._floor f in pm.preparedBuilding.floors)
                {
                    if (f.slab.isRoof == false)
                    {
                        continue;
                    }

                    {
                        int mat_ind = -1;

                        // mat_ind ends as the index of the last roof material whose Id matches, or
                        // -1 when none matches.
                        foreach (Material m in Basics.matLists.materialsRoof)
                        {
                            if (((MType)m).Id == f.slab.material_id)
                            {
                                mat_ind = Basics.matLists.materialsRoof.IndexOf(m);
                            }
                        }
                        // CombinationCoefficient2 of that roof material becomes psi_0_qp.
                        psi_0_qp = ((MaterialSlab)(MaterialSlab_roof)Basics.matLists.materialsRoof[mat_ind]).CombinationCoefficient2;

                        break;
                    }
                }

                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    FloorForces f = new FloorForces();
                    f.floor = fl;

                    // The wall count follows linear case 0. Cases 0, 1 and 3 and the SRSS entry
                    // must share this floor and wall layout.
                    for (int wa = 0; wa < linearForces[0].floorForces[fl].wallForces.Count; wa++)
                    {
                        WallForcesBase w = GetEmptyWallForces();
                        f.wallForces.Add(w);
                        w.floor = fl;
                        w.wall = wa;

                        // Its values are read by position: F_top, Q_top, M_top, F_bottom, Q_bottom
                        // and M_bottom.
                        double[] variableSum = GetEqWallLiveLoadCombinationValues(fl, wa);

                        // Example: cases 0 and 1 give 100 and 20, the array value is 30, psi_0_qp
                        // is 0.5 with case 3 at 10, and SRSS gives 15. The sum is 120 + 30 + 5 +
                        // 15 = 170.
                        w.F_top = 1.0 * (
                            linearForces[0].floorForces[fl].wallForces[wa].F_top +
                            linearForces[1].floorForces[fl].wallForces[wa].F_top) +
                                (variableSum[0] + gamma_Q * psi_0_qp * 
                                linearForces[3].floorForces[fl].wallForces[wa].F_top) + 
                                buildingForces[srssCase].floorForces[fl].wallForces[wa].F_top;

                        w.Q_top = 1.0 * (
                            linearForces[0].floorForces[fl].wallForces[wa].Q_top +
                            linearForces[1].floorForces[fl].wallForces[wa].Q_top) +
                                (variableSum[1] + gamma_Q * psi_0_qp * 
                                linearForces[3].floorForces[fl].wallForces[wa].Q_top) + 
                                buildingForces[srssCase].floorForces[fl].wallForces[wa].Q_top;

                        w.M_top = 1.0 * (
                            linearForces[0].floorForces[fl].wallForces[wa].M_top +
                            linearForces[1].floorForces[fl].wallForces[wa].M_top) +
                                (variableSum[2] + gamma_Q * psi_0_qp * 
                                linearForces[3].floorForces[fl].wallForces[wa].M_top) + 
                                buildingForces[srssCase].floorForces[fl].wallForces[wa].M_top;

                        w.F_bottom = 1.0 * (
                            linearForces[0].floorForces[fl].wallForces[wa].F_bottom +
                            linearForces[1].floorForces[fl].wallForces[wa].F_bottom) +
                                (variableSum[3] + gamma_Q * psi_0_qp * 
                                linearForces[3].floorForces[fl].wallForces[wa].F_bottom) + 
                                buildingForces[srssCase].floorForces[fl].wallForces[wa].F_bottom;

                        w.Q_bottom = 1.0 * (
                            linearForces[0].floorForces[fl].wallForces[wa].Q_bottom +
                            linearForces[1].floorForces[fl].wallForces[wa].Q_bottom) +
                                (variableSum[4] + gamma_Q * psi_0_qp * 
                                linearForces[3].floorForces[fl].wallForces[wa].Q_bottom) + 
                                buildingForces[srssCase].floorForces[fl].wallForces[wa].Q_bottom;

                        w.M_bottom = 1.0 * (
                            linearForces[0].floorForces[fl].wallForces[wa].M_bottom +
                            linearForces[1].floorForces[fl].wallForces[wa].M_bottom) +
                                (variableSum[5] + gamma_Q * psi_0_qp *
                                linearForces[3].floorForces[fl].wallForces[wa].M_bottom) +
                                buildingForces[srssCase].floorForces[fl].wallForces[wa].M_bottom;
                    }

                    for (int su = 0; su < linearForces[0].floorForces[fl].supportForces.Count; su++)
                    {
                        SupportForcesBase s = GetEmptySupportForces();
                        f.supportForces.Add(s);
                        s.floor = fl;
                        s.support = su;

                        // Two values here, read as F_top and then F_bottom.
                        double[] variableSum = GetEqSupportLiveLoadCombinationValues(fl, su);

                        s.F_top = 1.0 * (
                            linearForces[0].floorForces[fl].supportForces[su].F_top +
                            linearForces[1].floorForces[fl].supportForces[su].F_top) +
                                (variableSum[0] + gamma_Q * psi_0_qp * 
                                linearForces[3].floorForces[fl].supportForces[su].F_top) + 
                                buildingForces[srssCase].floorForces[fl].supportForces[su].F_top;

                        s.F_bottom = 1.0 * (
                            linearForces[0].floorForces[fl].supportForces[su].F_bottom +
                            linearForces[1].floorForces[fl].supportForces[su].F_bottom) +
                                (variableSum[1] + gamma_Q * psi_0_qp * 
                                linearForces[3].floorForces[fl].supportForces[su].F_bottom) + 
                                buildingForces[srssCase].floorForces[fl].supportForces[su].F_bottom;
                    }

                    bf.floorForces.Add(f);
                }

                buildingForces.Add(bf);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Linear combination of SRSS x at index 0 and SRSS y at index 1 with the given factors,
        /// for all top and bottom wall components and both support forces. The result is appended
        /// to buildingForces.
        /// </summary>
        protected void CombineSRSS(double xfactor, double yfactor, string desc)
        {
            try
            {
                BuildingForces bf = new BuildingForces();
                bf.desc = desc;

                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    FloorForces f = new FloorForces();
                    f.floor = fl;

                    // The layout follows SRSS x, and SRSS y is matched to it by position.
                    for (int wa = 0; wa < buildingForces[0].floorForces[fl].wallForces.Count; wa++)
                    {
                        WallForcesBase w = GetEmptyWallForces();
                        f.wallForces.Add(w);
                        w.floor = fl;
                        w.wall = wa;

                        w.F_top = xfactor * buildingForces[0].floorForces[fl].wallForces[wa].F_top +
                            yfactor * buildingForces[1].floorForces[fl].wallForces[wa].F_top;

                        w.Q_top = xfactor * buildingForces[0].floorForces[fl].wallForces[wa].Q_top +
                            yfactor * buildingForces[1].floorForces[fl].wallForces[wa].Q_top;

                        w.M_top = xfactor * buildingForces[0].floorForces[fl].wallForces[wa].M_top +
                            yfactor * buildingForces[1].floorForces[fl].wallForces[wa].M_top;

                        w.F_bottom = xfactor * buildingForces[0].floorForces[fl].wallForces[wa].F_bottom +
                            yfactor * buildingForces[1].floorForces[fl].wallForces[wa].F_bottom;

                        w.Q_bottom = xfactor * buildingForces[0].floorForces[fl].wallForces[wa].Q_bottom +
                            yfactor * buildingForces[1].floorForces[fl].wallForces[wa].Q_bottom;

                        w.M_bottom = xfactor * buildingForces[0].floorForces[fl].wallForces[wa].M_bottom +
                            yfactor * buildingForces[1].floorForces[fl].wallForces[wa].M_bottom;
                    }

                    for (int su = 0; su < buildingForces[0].floorForces[fl].supportForces.Count; su++)
                    {
                        SupportForcesBase s = GetEmptySupportForces();
                        f.supportForces.Add(s);
                        s.floor = fl;
                        s.support = su;

                        s.F_top = xfactor * buildingForces[0].floorForces[fl].supportForces[su].F_top +
                            yfactor * buildingForces[1].floorForces[fl].supportForces[su].F_top;

                        s.F_bottom = xfactor * buildingForces[0].floorForces[fl].supportForces[su].F_bottom +
                            yfactor * buildingForces[1].floorForces[fl].supportForces[su].F_bottom;
                    }

                    bf.floorForces.Add(f);
                }

                buildingForces.Add(bf);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Dimensioning version of CombineSRSS. It works element by element on entries 0 and 1 of
        /// buildingDimensioningResults and appends the result. Both entries must list the same
        /// elements in the same order.
        /// </summary>
        protected void CombineDimensioningSRSS(double xfactor, double yfactor, string desc)
        {
            try
            {
                BuildingDimensioningResults bd = new BuildingDimensioningResults();
                bd.desc = desc;

                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    FloorDimensioningResults f = new FloorDimensioningResults();
                    f.floor = fl;

                    for (int wa = 0; wa < buildingDimensioningResults[0].floorResults[fl].wallResults.Count; wa++)
                    {
                        WallDimensioningResults w = new WallDimensioningResults();
                        f.wallResults.Add(w);
                        w.floor = fl;
                        w.wall = wa;

                        for (int el = 0; el < buildingDimensioningResults[0].floorResults[fl].wallResults[wa].elementResults.Count; el++)
                        {
                            WallElementDimensioningResult wed = new WallElementDimensioningResult();
                            w.elementResults.Add(wed);

                            wed.wder = new MeshResults.WallDimElementResult();
                            wed.wder.wall = wa;
                            wed.wder.floor = fl;

                            WallElementDimensioningResult wed1 =
                                buildingDimensioningResults[0].floorResults[fl].wallResults[wa].elementResults[el];

                            WallElementDimensioningResult wed2 =
                                buildingDimensioningResults[1].floorResults[fl].wallResults[wa].elementResults[el];

                            // Element identity comes from the X entry; the Y entry is matched by
                            // position only.
                            wed.wder.alpha_x = wed1.wder.alpha_x;
                            wed.wder.eleNumber = wed1.wder.eleNumber;

                            wed.wder.m11 = xfactor * wed1.wder.m11 + yfactor * wed2.wder.m11;
                            wed.wder.m22 = xfactor * wed1.wder.m22 + yfactor * wed2.wder.m22;
                            wed.wder.m12 = xfactor * wed1.wder.m12 + yfactor * wed2.wder.m12;
                            wed.wder.n11 = xfactor * wed1.wder.n11 + yfactor * wed2.wder.n11;
                            wed.wder.n22 = xfactor * wed1.wder.n22 + yfactor * wed2.wder.n22;
                            wed.wder.n12 = xfactor * wed1.wder.n12 + yfactor * wed2.wder.n12;                           
                        }
                    }

                    for (int el = 0; el < buildingDimensioningResults[0].floorResults[fl].slabResults.Count; el++)
                    {
                        SlabElementDimensioningResult sed = new SlabElementDimensioningResult();
                        f.slabResults.Add(sed);

                        sed.sder = new MeshResults.SlabDimElementResult();
                        sed.sder.floor = fl;

                        SlabElementDimensioningResult sed1 =
                            buildingDimensioningResults[0].floorResults[fl].slabResults[el];

                        SlabElementDimensioningResult sed2 =
                            buildingDimensioningResults[1].floorResults[fl].slabResults[el];

                        sed.sder.alpha_x = sed1.sder.alpha_x;
                        sed.sder.eleNumber = sed1.sder.eleNumber;

                        sed.sder.m11 = xfactor * sed1.sder.m11 + yfactor * sed2.sder.m11;
                        sed.sder.m22 = xfactor * sed1.sder.m22 + yfactor * sed2.sder.m22;
                        sed.sder.m12 = xfactor * sed1.sder.m12 + yfactor * sed2.sder.m12;
                        sed.sder.n11 = xfactor * sed1.sder.n11 + yfactor * sed2.sder.n11;
                        sed.sder.n22 = xfactor * sed1.sder.n22 + yfactor * sed2.sder.n22;
                        sed.sder.n12 = xfactor * sed1.sder.n12 + yfactor * sed2.sder.n12;                      
                    }

                    bd.floorResults.Add(f);
                }

                buildingDimensioningResults.Add(bd);
            }
            catch (Exception)
            {

            }
        }        

        /// <summary>
        /// Writes one load case as tab-separated lines, one per wall: one-based floor and wall,
        /// then F, Q and M at the bottom and at the top. The invariant culture gives a decimal
        /// point on any system locale. Supports are not written.
        /// </summary>
        protected void WriteLcToTxt(string filename, BuildingForces lc)
        {
            try
            {
                IFormatProvider culturenfo = CultureInfo.InvariantCulture.NumberFormat;

                // Overwrites an existing file with the same name.
                TextWriter tw = new StreamWriter(filename);

                foreach (FloorForces fl in lc.floorForces)
                {
                    foreach (WallForcesBase wa in fl.wallForces)
                    {
                        tw.WriteLine((fl.floor + 1).ToString() + '\t' +
                            (wa.wall + 1).ToString() + '\t' +
                            wa.F_bottom.ToString(culturenfo) + '\t' +
                            wa.Q_bottom.ToString(culturenfo) + '\t' +
                            wa.M_bottom.ToString(culturenfo) + '\t' +
                            wa.F_top.ToString(culturenfo) + '\t' +
                            wa.Q_top.ToString(culturenfo) + '\t' +
                            wa.M_top.ToString(culturenfo));
                    }
                }

                tw.Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Exports linear cases 0 to 3 and SRSS x and y under fixed names in the folder path, then
        /// the static file and four wind files. The first flag is true for the X files and the
        /// second for the negative directions. A failure stops the remaining files.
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

        /// <summary>
        /// Writes one worksheet: per-floor random eccentricities and accumulated torsion moments as
        /// rows, then one row per wall with its X and Y torsion shears. CalcWindTorsion and
        /// CalcRandomTorsionEffect must have run, since this reads their floor values and
        /// momentumsX and momentumsY.
        /// </summary>
        public void SaveRandomTorsionEffect(string filename)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;

            try
            {
                // en-US makes number ToString use a decimal point, as the Number cells need. The
                // finally block restores the caller's culture even when saving fails.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"); 

                CarlosAg.ExcelXmlWriter.Workbook wb = new CarlosAg.ExcelXmlWriter.Workbook();
                wb.Properties.Created = DateTime.Now;

                WorksheetStyle ws = wb.Styles.Add("Header1");
                ws.Font.Bold = true;
                ws.Alignment.Horizontal = StyleHorizontalAlignment.Center;

                Worksheet wsx = wb.Worksheets.Add("Wandquerkräfte");

                WorksheetRow wr1 = wsx.Table.Rows.Add();
                wr1.Cells.Add("e_1,x", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                // One cell per floor, in floor order, after the row label.
                foreach (Floor fl in ((Building)b).floors)
                {
                    wr1.Cells.Add(new WorksheetCell(
                            ((DINCompSpecifics_Floor)fl.CalcVals).RandomExcentricityX.ToString(),
                            CarlosAg.ExcelXmlWriter.DataType.Number));
                }

                wr1 = wsx.Table.Rows.Add();
                wr1.Cells.Add("e_1,y", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                foreach (Floor fl in ((Building)b).floors)
                {
                    wr1.Cells.Add(new WorksheetCell(
                            ((DINCompSpecifics_Floor)fl.CalcVals).RandomExcentricityY.ToString(),
                            CarlosAg.ExcelXmlWriter.DataType.Number));
                }

                wr1 = wsx.Table.Rows.Add();
                wr1.Cells.Add("M_T_X", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                for (int fl = 0; fl < ((Building)b).floors.Count; fl++)
                {
                    wr1.Cells.Add(new WorksheetCell(
                            (momentumsX[fl]).ToString(),
                            CarlosAg.ExcelXmlWriter.DataType.Number));
                }

                wr1 = wsx.Table.Rows.Add();
                wr1.Cells.Add("M_T_Y", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                for (int fl = 0; fl < ((Building)b).floors.Count; fl++)
                {
                    wr1.Cells.Add(new WorksheetCell(
                            (momentumsY[fl]).ToString(),
                            CarlosAg.ExcelXmlWriter.DataType.Number));
                }

                // Empty row separating the summary rows from the wall table.
                wr1 = wsx.Table.Rows.Add();

                wr1 = wsx.Table.Rows.Add();
                wr1.Cells.Add("Stockwerk", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                wr1.Cells.Add("Wand", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                wr1.Cells.Add("Q_T_X", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                wr1.Cells.Add("Q_T_Y", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                for (int fl = 0; fl < ((Building)b).floors.Count; fl++)
                {
                    for (int wa = 0; wa < ((Building)b).floors[fl].walls.Count; wa++)
                    {
                        Wall w = ((Building)b).floors[fl].walls[wa];
                        wr1 = wsx.Table.Rows.Add();

                        wr1.Cells.Add(new WorksheetCell(
                                (fl + 1).ToString(),
                                CarlosAg.ExcelXmlWriter.DataType.Number));

                        wr1.Cells.Add(new WorksheetCell(
                                w.NameText,
                                CarlosAg.ExcelXmlWriter.DataType.String));

                        // A NaN shear goes into a String cell, so the Number cells hold only
                        // numeric text.
                        if (!double.IsNaN(((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceFootX))
                        {
                            wr1.Cells.Add(new WorksheetCell(
                                    ((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceFootX.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));
                        }
                        else
                        {
                            wr1.Cells.Add(new WorksheetCell(
                                    ((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceFootX.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));
                        }

                        if (!double.IsNaN(((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceFootY))
                        {
                            wr1.Cells.Add(new WorksheetCell(
                                    ((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceFootY.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));
                        }
                        else
                        {
                            wr1.Cells.Add(new WorksheetCell(
                                    ((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceFootY.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));
                        }
                    }
                }

                // Nothing is written if an earlier step throws; the culture is still restored.
                wb.Save(filename);
            }
            catch (Exception)
            {

            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Wind torsion export, laid out like SaveRandomTorsionEffect. It reads windMomentumsX and
        /// windMomentumsY and the floor values set by CalcWindTorsion.
        /// </summary>
        public void SaveWindTorsionEffect(string filename)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"); 

                CarlosAg.ExcelXmlWriter.Workbook wb = new CarlosAg.ExcelXmlWriter.Workbook();
                wb.Properties.Created = DateTime.Now;

                WorksheetStyle ws = wb.Styles.Add("Header1");
                ws.Font.Bold = true;
                ws.Alignment.Horizontal = StyleHorizontalAlignment.Center;

                Worksheet wsx = wb.Worksheets.Add("Wandquerkräfte");

                WorksheetRow wr1 = wsx.Table.Rows.Add();
                wr1.Cells.Add("e_Wind,x", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                foreach (Floor fl in ((Building)b).floors)
                {
                    // The lever arm for X wind is the Y distance from the wind application point,
                    // divided by 100 as in CalcWindTorsion, to the stiffness midpoint.
                    wr1.Cells.Add(new WorksheetCell(
                            ((fl.WindPointOfApplicationY / 100.0) - ((DINCompSpecifics_Floor)fl.CalcVals).StiffnessMidpointY).ToString(),
                            CarlosAg.ExcelXmlWriter.DataType.Number));
                }

                wr1 = wsx.Table.Rows.Add();
                wr1.Cells.Add("e_Wind,y", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                foreach (Floor fl in ((Building)b).floors)
                {
                    wr1.Cells.Add(new WorksheetCell(
                            ((fl.WindPointOfApplicationX / 100.0) - ((DINCompSpecifics_Floor)fl.CalcVals).StiffnessMidpointX).ToString(),
                            CarlosAg.ExcelXmlWriter.DataType.Number));
                }

                wr1 = wsx.Table.Rows.Add();
                wr1.Cells.Add("M_W_X", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                for (int fl = 0; fl < ((Building)b).floors.Count; fl++)
                {
                    // Written negated, matching the negated moment that CalcWindTorsion uses for
                    // the X wall shears.
                    wr1.Cells.Add(new WorksheetCell(
                            (-(windMomentumsX[fl])).ToString(),
                            CarlosAg.ExcelXmlWriter.DataType.Number));
                }

                wr1 = wsx.Table.Rows.Add();
                wr1.Cells.Add("M_W_Y", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                for (int fl = 0; fl < ((Building)b).floors.Count; fl++)
                {
                    wr1.Cells.Add(new WorksheetCell(
                            (windMomentumsY[fl]).ToString(),
                            CarlosAg.ExcelXmlWriter.DataType.Number));
                }

                wr1 = wsx.Table.Rows.Add();

                wr1 = wsx.Table.Rows.Add();
                wr1.Cells.Add("Stockwerk", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                wr1.Cells.Add("Wand", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                wr1.Cells.Add("Q_W_X", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                wr1.Cells.Add("Q_W_Y", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                for (int fl = 0; fl < ((Building)b).floors.Count; fl++)
                {
                    for (int wa = 0; wa < ((Building)b).floors[fl].walls.Count; wa++)
                    {
                        Wall w = ((Building)b).floors[fl].walls[wa];
                        wr1 = wsx.Table.Rows.Add();

                        wr1.Cells.Add(new WorksheetCell(
                                (fl + 1).ToString(),
                                CarlosAg.ExcelXmlWriter.DataType.Number));

                        wr1.Cells.Add(new WorksheetCell(
                                w.NameText,
                                CarlosAg.ExcelXmlWriter.DataType.String));

                        if (!double.IsNaN(((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceWindFootX))
                        {
                            wr1.Cells.Add(new WorksheetCell(
                                    ((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceWindFootX.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));
                        }
                        else
                        {
                            wr1.Cells.Add(new WorksheetCell(
                                    ((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceWindFootX.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));
                        }

                        if (!double.IsNaN(((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceWindFootY))
                        {
                            wr1.Cells.Add(new WorksheetCell(
                                    ((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceWindFootY.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));
                        }
                        else
                        {
                            wr1.Cells.Add(new WorksheetCell(
                                    ((DINCompSpecifics_Wall_3D_base)w.CalcVals).ShearForceWindFootY.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));
                        }
                    }
                }

                wb.Save(filename);
            }
            catch (Exception)
            {

            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Exports wall forces with one worksheet per floor. For each wall there are rows for
        /// linear cases 0 to 5 and the first dynamicCount dynamic cases. Each row holds F, Q and M
        /// at bottom and top and the eccentricity M/F at both ends, with three decimals. A blank
        /// row follows each wall and each floor.
        /// </summary>
        public void SaveBBResults(string filename, int dynamicCount)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Workbook wb = new Workbook();
                wb.Properties.Created = DateTime.Now;

                WorksheetStyle ws = wb.Styles.Add("Header1");
                ws.Font.Bold = true;
                ws.Alignment.Horizontal = StyleHorizontalAlignment.Center;

                // The sheet count follows linear case 0's floor list.
                for (int fl = 0; fl < linearForces[0].floorForces.Count; fl++)
                {
                    Worksheet wsx = wb.Worksheets.Add("Stockwerk " + (fl + 1).ToString());

                    WorksheetRow wr1 = wsx.Table.Rows.Add();
                    wr1.Cells.Add("LC", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("Wand", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("Stockwerk", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("F u.", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("Q u.", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("M u.", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("F o.", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("Q o.", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("M o.", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("e_u", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("e_o", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                    for (int wa = 0; wa < linearForces[0].floorForces[fl].wallForces.Count; wa++)
                    {
                        // Fixed count: only the first six linear cases appear, so linearForces
                        // needs at least six entries.
                        for (int lc = 0; lc < 6; lc++)
                        {
                            WorksheetRow wr2 = wsx.Table.Rows.Add();

                            wr2.Cells.Add(new WorksheetCell(
                                    linearForces[lc].desc,
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (wa + 1).ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (fl + 1).ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    linearForces[lc].floorForces[fl].wallForces[wa].F_bottom.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    linearForces[lc].floorForces[fl].wallForces[wa].Q_bottom.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    linearForces[lc].floorForces[fl].wallForces[wa].M_bottom.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    linearForces[lc].floorForces[fl].wallForces[wa].F_top.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    linearForces[lc].floorForces[fl].wallForces[wa].Q_top.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    linearForces[lc].floorForces[fl].wallForces[wa].M_top.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            // e_u is M_bottom divided by F_bottom. Double division by zero gives
                            // infinity or NaN text instead of an exception. Example: M 15 and F 60
                            // give 0.250.
                            wr2.Cells.Add(new WorksheetCell(
                                    (linearForces[lc].floorForces[fl].wallForces[wa].M_bottom / linearForces[lc].floorForces[fl].wallForces[wa].F_bottom).ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (linearForces[lc].floorForces[fl].wallForces[wa].M_top / linearForces[lc].floorForces[fl].wallForces[wa].F_top).ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));
                        }

                        // dynamicCount must not exceed the entries in dynamicForces; the caller
                        // chooses how many dynamic cases appear.
                        for (int lc = 0; lc < dynamicCount; lc++)
                        {
                            WorksheetRow wr2 = wsx.Table.Rows.Add();

                            wr2.Cells.Add(new WorksheetCell(
                                    dynamicForces[lc].desc,
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (wa + 1).ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (fl + 1).ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    dynamicForces[lc].floorForces[fl].wallForces[wa].F_bottom.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    dynamicForces[lc].floorForces[fl].wallForces[wa].Q_bottom.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    dynamicForces[lc].floorForces[fl].wallForces[wa].M_bottom.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    dynamicForces[lc].floorForces[fl].wallForces[wa].F_top.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    dynamicForces[lc].floorForces[fl].wallForces[wa].Q_top.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    dynamicForces[lc].floorForces[fl].wallForces[wa].M_top.ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (dynamicForces[lc].floorForces[fl].wallForces[wa].M_bottom / dynamicForces[lc].floorForces[fl].wallForces[wa].F_bottom).ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (dynamicForces[lc].floorForces[fl].wallForces[wa].M_top / dynamicForces[lc].floorForces[fl].wallForces[wa].F_top).ToString("f3"),
                                    CarlosAg.ExcelXmlWriter.DataType.String));
                        }

                        wsx.Table.Rows.Add();
                    }

                    wsx.Table.Rows.Add();
                }

                wb.Save(filename);
            }
            catch (Exception)
            {

            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Exports simple wall results read directly from mr.loadCaseList and
        /// mr.dynamicLoadCaseList, with six A and six B values per row; the layout otherwise
        /// follows SaveBBResults. linearForces and dynamicForces supply only the row labels, so
        /// their case order must match mr's lists.
        /// </summary>
        public void SaveSimpleWallResults(string filename, int dynamicCount)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Workbook wb = new Workbook();
                wb.Properties.Created = DateTime.Now;

                WorksheetStyle ws = wb.Styles.Add("Header1");
                ws.Font.Bold = true;
                ws.Alignment.Horizontal = StyleHorizontalAlignment.Center;

                for (int fl = 0; fl < linearForces[0].floorForces.Count; fl++)
                {
                    Worksheet wsx = wb.Worksheets.Add("Stockwerk " + (fl + 1).ToString());

                    WorksheetRow wr1 = wsx.Table.Rows.Add();
                    wr1.Cells.Add("LC", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("Wand", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("Stockwerk", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("A N", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("A Q2", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("A Q3", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("A M1", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("A M2", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("A M3", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("B N", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("B Q2", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("B Q3", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("B M1", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("B M2", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");
                    wr1.Cells.Add("B M3", CarlosAg.ExcelXmlWriter.DataType.String, "Header1");

                    for (int wa = 0; wa < linearForces[0].floorForces[fl].wallForces.Count; wa++)
                    {
                        for (int lc = 0; lc < 6; lc++)
                        {
                            WorksheetRow wr2 = wsx.Table.Rows.Add();

                            wr2.Cells.Add(new WorksheetCell(
                                    linearForces[lc].desc,
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (wa + 1).ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (fl + 1).ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            // Numbers go through the en-US culture set above, so the Number cells
                            // get a decimal point.
                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_N.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_Q2.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_Q3.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));
                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_M1.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_M2.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_M3.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_N.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_Q2.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_Q3.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));
                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_M1.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_M2.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                   mr.loadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_M3.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));
                        }

                        for (int lc = 0; lc < dynamicCount; lc++)
                        {
                            WorksheetRow wr2 = wsx.Table.Rows.Add();                            

                            wr2.Cells.Add(new WorksheetCell(
                                    dynamicForces[lc].desc,
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (wa + 1).ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    (fl + 1).ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_N.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_Q2.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_Q3.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));
                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_M1.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_M2.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].A_M3.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_N.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_Q2.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_Q3.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));
                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_M1.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_M2.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));

                            wr2.Cells.Add(new WorksheetCell(
                                    mr.dynamicLoadCaseList[lc].floorResultList[fl].simpleWallResultList[wa].B_M3.ToString(),
                                    CarlosAg.ExcelXmlWriter.DataType.Number));
                        }

                        wsx.Table.Rows.Add();
                    }

                    wsx.Table.Rows.Add();
                }

                wb.Save(filename);
            }
            catch (Exception)
            {

            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Writes the gztResult values of linear case 0's slab elements, four files per floor.
        /// Values 0 to 3 go to _Richtung_1 to _Richtung_4, one line per element. Every slab element
        /// needs a gztResult of at least four values, filled elsewhere. Existing files are
        /// overwritten.
        /// </summary>
        public void SaveGztDimensioningResultsLC0(string filename)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;

            try
            {
                // WriteLine of a double follows the current culture, so en-US gives a decimal
                // point.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                // The file name joins filename, "floor" and the zero-based floor position, so
                // filename should end with a separator or prefix.
                foreach (FloorDimensioningResults fdr in linearDimensioningResults[0].floorResults)
                {
                    using (StreamWriter swA = new StreamWriter(
                        filename + "floor" +
                        linearDimensioningResults[0].floorResults.IndexOf(fdr).ToString() + "_Richtung_1.txt",
                        false))
                    using (StreamWriter swB = new StreamWriter(
                        filename + "floor" +
                        linearDimensioningResults[0].floorResults.IndexOf(fdr).ToString() + "_Richtung_2.txt",
                        false))
                    using (StreamWriter swC = new StreamWriter(
                        filename + "floor" +
                        linearDimensioningResults[0].floorResults.IndexOf(fdr).ToString() + "_Richtung_3.txt",
                        false))
                    using (StreamWriter swD = new StreamWriter(
                        filename + "floor" +
                        linearDimensioningResults[0].floorResults.IndexOf(fdr).ToString() + "_Richtung_4.txt",
                        false))
                    {
                        foreach (SlabElementDimensioningResult se in fdr.slabResults)
                        {
                            swA.WriteLine(se.gztResult[0]);
                            swB.WriteLine(se.gztResult[1]);
                            swC.WriteLine(se.gztResult[2]);
                            swD.WriteLine(se.gztResult[3]);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Returns zeroed displacements for every mesh node, numbered k = 1 upward. The combining
        /// methods fill them by index, so all displacement lists share the node order. On an
        /// exception it returns the nodes built so far.
        /// </summary>
        protected VerformData GetEmptyVerformData()
        {
            VerformData vd = new VerformData();
            vd.desc = "";

            try
            {
                // mr.gm.nodeList sets the node count, so the mesh must already be loaded.
                for (int node = 0; node < mr.gm.nodeList.Count; node++)
                {
                    Verformung v = new Verformung();
                    v.k = node + 1;
                    v.Rx = 0.0;
                    v.Ry = 0.0;
                    v.Rz = 0.0;
                    v.Tx = 0.0;
                    v.Ty = 0.0;
                    v.Tz = 0.0;

                    vd.verformList.Add(v);
                }
            }
            catch (Exception)
            {

            }

            return vd;
        }

        /// <summary>
        /// Builds displacement SRSS x and y from the eigenmode cases, a static sum and eight
        /// factored SRSS combinations in tmpVerformData. It then appends eight static-plus-SRSS
        /// combinations and the min and max envelopes to verformData. It returns without output if
        /// a case reports fewer nodes than the mesh has.
        /// </summary>
        protected void CalcVerformSRSS()
        {
            try
            {
                tmpVerformData.Clear();

                VerformData vx = GetEmptyVerformData();
                vx.desc = "Verformung SRSS x";

                for (int lc = 0; lc < mr.nrEigenmodes; lc++)
                {
                    List<Verformung> vl = new List<Verformung>();
                    BubAccess ba = new BubAccess(null);
                    ba.BubGetDynamicVerformungData(lc, mr.DynamicFileName, ref vl, 4);

                    // With fewer nodes than the mesh, vl would be read past its end below, so the
                    // method stops before anything reaches verformData.
                    if (vl.Count < vx.verformList.Count)
                    {
                        return;
                    }

                    for (int i = 0; i < vx.verformList.Count; i++)
                    {
                        // The element is copied out, changed and written back. With a value-type
                        // Verformung, this write-back is what updates the list.
                        Verformung v = vx.verformList[i];
                        v.Rx += Math.Pow(vl[i].Rx, 2);
                        v.Ry += Math.Pow(vl[i].Ry, 2);
                        v.Rz += Math.Pow(vl[i].Rz, 2);
                        v.Tx += Math.Pow(vl[i].Tx, 2);
                        v.Ty += Math.Pow(vl[i].Ty, 2);
                        v.Tz += Math.Pow(vl[i].Tz, 2);
                        vx.verformList[i] = v;
                    }
                }

                // Square roots complete the SRSS per component, giving nonnegative values.
                for (int i = 0; i < vx.verformList.Count; i++)
                {
                    Verformung v = vx.verformList[i];
                    v.Rx = Math.Sqrt(v.Rx);
                    v.Ry = Math.Sqrt(v.Ry);
                    v.Rz = Math.Sqrt(v.Rz);
                    v.Tx = Math.Sqrt(v.Tx);
                    v.Ty = Math.Sqrt(v.Ty);
                    v.Tz = Math.Sqrt(v.Tz);
                    vx.verformList[i] = v;
                }

                // SRSS x at index 0 of tmpVerformData.
                tmpVerformData.Add(vx);

                VerformData vy = GetEmptyVerformData();
                vy.desc = "Verformung SRSS y";

                // Y eigenmodes, n+2 to 2n+1, as in CalcSRSS.
                for (int lc = mr.nrEigenmodes + 2; lc < mr.nrEigenmodes * 2 + 2; lc++)
                {
                    List<Verformung> vl = new List<Verformung>();
                    BubAccess ba = new BubAccess(null);
                    ba.BubGetDynamicVerformungData(lc, mr.DynamicFileName, ref vl, 4);

                    if (vl.Count < vy.verformList.Count)
                    {
                        return;
                    }

                    for (int i = 0; i < vy.verformList.Count; i++)
                    {
                        Verformung v = vy.verformList[i];
                        v.Rx += Math.Pow(vl[i].Rx, 2);
                        v.Ry += Math.Pow(vl[i].Ry, 2);
                        v.Rz += Math.Pow(vl[i].Rz, 2);
                        v.Tx += Math.Pow(vl[i].Tx, 2);
                        v.Ty += Math.Pow(vl[i].Ty, 2);
                        v.Tz += Math.Pow(vl[i].Tz, 2);
                        vy.verformList[i] = v;
                    }
                }

                for (int i = 0; i < vy.verformList.Count; i++)
                {
                    Verformung v = vy.verformList[i];
                    v.Rx = Math.Sqrt(v.Rx);
                    v.Ry = Math.Sqrt(v.Ry);
                    v.Rz = Math.Sqrt(v.Rz);
                    v.Tx = Math.Sqrt(v.Tx);
                    v.Ty = Math.Sqrt(v.Ty);
                    v.Tz = Math.Sqrt(v.Tz);
                    vy.verformList[i] = v;
                }

                // SRSS y at index 1.
                tmpVerformData.Add(vy);

                // STAT must sit at index 2 for CombineVerformSRSSLf. If it was not added, the
                // count stays 2 and the method stops.
                CombineVerformSTAT();
                if (tmpVerformData.Count < 3)
                {
                    return;
                }

                // Each call appends one entry to tmpVerformData, at indices 3 to 10 in this order.
                CombineVerformSRSS(1.0, 0.3, "SRSS + 1.0 x + 0.3 y");
                CombineVerformSRSS(-1.0, -0.3, "SRSS - 1.0 x - 0.3 y");
                CombineVerformSRSS(-1.0, 0.3, "SRSS - 1.0 x + 0.3 y");
                CombineVerformSRSS(1.0, -0.3, "SRSS + 1.0 x - 0.3 y");

                CombineVerformSRSS(0.3, 1.0, "SRSS + 0.3 x + 1.0 y");
                CombineVerformSRSS(-0.3, -1.0, "SRSS - 0.3 x - 1.0 y");
                CombineVerformSRSS(-0.3, 1.0, "SRSS - 0.3 x + 1.0 y");
                CombineVerformSRSS(0.3, -1.0, "SRSS + 0.3 x - 1.0 y");

                // Indices 3 to 10 point at the combinations just added, in the same order.
                CombineVerformSRSSLf(3, "1 STAT. + 1.0x + 0.3y");
                CombineVerformSRSSLf(4, "2 STAT. - 1.0x - 0.3y");
                CombineVerformSRSSLf(5, "3 STAT. - 1.0x + 0.3y");
                CombineVerformSRSSLf(6, "4 STAT. + 1.0x - 0.3y");

                CombineVerformSRSSLf(7, "5 STAT. + 0.3x + 1.0y");
                CombineVerformSRSSLf(8, "6 STAT. - 0.3x - 1.0y");
                CombineVerformSRSSLf(9, "7 STAT. - 0.3x + 1.0y");
                CombineVerformSRSSLf(10, "8 STAT. + 0.3x - 1.0y");

                // The envelopes scan verformData entries 0 to 7. These are the eight combinations
                // above only if verformData was empty before.
                AddVerformMinMax("Min. (x + y)", true);
                AddVerformMinMax("Max. (x + y)", false);

                tmpVerformData.Clear();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sums the displacements of cases 0 to 3, read from mr.DynamicFileName, without squaring,
        /// so signs are kept. The result is appended as STAT to tmpVerformData. Nothing is added if
        /// a case has fewer nodes than the mesh.
        /// </summary>
        protected void CombineVerformSTAT()
        {
            try
            {
                VerformData vs = GetEmptyVerformData();
                vs.desc = "STAT";

                for (int lc = 0; lc < 4; lc++)
                {
                    List<Verformung> vl = new List<Verformung>();
                    BubAccess ba = new BubAccess(null);
                    ba.BubGetDynamicVerformungData(lc, mr.DynamicFileName, ref vl, 0);

                    if (vl.Count < vs.verformList.Count)
                    {
                        return;
                    }

                    for (int i = 0; i < vs.verformList.Count; i++)
                    {
                        Verformung v = vs.verformList[i];
                        v.Rx += vl[i].Rx;
                        v.Ry += vl[i].Ry;
                        v.Rz += vl[i].Rz;
                        v.Tx += vl[i].Tx;
                        v.Ty += vl[i].Ty;
                        v.Tz += vl[i].Tz;
                        vs.verformList[i] = v;
                    }
                }

                tmpVerformData.Add(vs);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Combines tmpVerformData entries 0 (SRSS x) and 1 (SRSS y) node by node with the given
        /// factors. Example: Tx of 2 and 4 with factors 1.0 and 0.3 gives 3.2.
        /// </summary>
        protected void CombineVerformSRSS(double xfactor, double yfactor, string desc)
        {
            try
            {
                VerformData vd = GetEmptyVerformData();
                vd.desc = desc;

                for (int i = 0; i < vd.verformList.Count; i++)
                {
                    Verformung v = vd.verformList[i];
                    Verformung vx = tmpVerformData[0].verformList[i];
                    Verformung vy = tmpVerformData[1].verformList[i];

                    v.Rx = xfactor * vx.Rx + yfactor * vy.Rx;
                    v.Ry = xfactor * vx.Ry + yfactor * vy.Ry;
                    v.Rz = xfactor * vx.Rz + yfactor * vy.Rz;
                    v.Tx = xfactor * vx.Tx + yfactor * vy.Tx;
                    v.Ty = xfactor * vx.Ty + yfactor * vy.Ty;
                    v.Tz = xfactor * vx.Tz + yfactor * vy.Tz;

                    vd.verformList[i] = v;
                }

                tmpVerformData.Add(vd);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Adds STAT at index 2 to the tmpVerformData entry at srssCase and appends the sum to
        /// verformData, not to the scratch list.
        /// </summary>
        protected void CombineVerformSRSSLf(int srssCase, string desc)
        {
            try
            {
                VerformData vd = GetEmptyVerformData();
                vd.desc = desc;

                for (int i = 0; i < vd.verformList.Count; i++)
                {
                    Verformung v = vd.verformList[i];
                    Verformung stat = tmpVerformData[2].verformList[i];
                    Verformung srss = tmpVerformData[srssCase].verformList[i];

                    v.Rx = stat.Rx + srss.Rx;
                    v.Ry = stat.Ry + srss.Ry;
                    v.Rz = stat.Rz + srss.Rz;
                    v.Tx = stat.Tx + srss.Tx;
                    v.Ty = stat.Ty + srss.Ty;
                    v.Tz = stat.Tz + srss.Tz;

                    vd.verformList[i] = v;
                }

                verformData.Add(vd);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// For each node and component, takes the minimum or maximum over verformData entries 0 to
        /// 7. The start value double.MaxValue or double.MinValue is replaced by the first
        /// combination. Example: Tx of -2, 5 and 3 gives -2 for min and 5 for max.
        /// </summary>
        protected void AddVerformMinMax(string desc, bool min)
        {
            try
            {
                VerformData vd = GetEmptyVerformData();
                vd.desc = desc;

                for (int i = 0; i < vd.verformList.Count; i++)
                {
                    Verformung v = vd.verformList[i];
                    double start = min ? double.MaxValue : double.MinValue;

                    v.Rx = start;
                    v.Ry = start;
                    v.Rz = start;
                    v.Tx = start;
                    v.Ty = start;
                    v.Tz = start;

                    for (int comb = 0; comb < 8; comb++)
                    {
                        Verformung c = verformData[comb].verformList[i];

                        if (min)
                        {
                            v.Rx = Math.Min(v.Rx, c.Rx);
                            v.Ry = Math.Min(v.Ry, c.Ry);
                            v.Rz = Math.Min(v.Rz, c.Rz);
                            v.Tx = Math.Min(v.Tx, c.Tx);
                            v.Ty = Math.Min(v.Ty, c.Ty);
                            v.Tz = Math.Min(v.Tz, c.Tz);
                        }
                        else
                        {
                            v.Rx = Math.Max(v.Rx, c.Rx);
                            v.Ry = Math.Max(v.Ry, c.Ry);
                            v.Rz = Math.Max(v.Rz, c.Rz);
                            v.Tx = Math.Max(v.Tx, c.Tx);
                            v.Ty = Math.Max(v.Ty, c.Ty);
                            v.Tz = Math.Max(v.Tz, c.Tz);
                        }
                    }

                    vd.verformList[i] = v;
                }

                // Appended after the eight combinations it scanned.
                verformData.Add(vd);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Read by CalcSRSS to decide whether random torsion is included.
        /// </summary>
        public bool Torsion
        {
            get { return torsion; }
            set { torsion = value; }
        }

        /// <summary>
        /// Factory for the wall calc values used by the torsion steps; a derived class can return
        /// its own subtype.
        /// </summary>
        public virtual DINCompSpecifics_Wall_3D_base GetEmptyDINCompSpecificWall()
        {
            return new DINCompSpecifics_Wall_3D_base();
        }

        /// <summary>
        /// Computes wind torsion shears per floor and wall, then appends an X case and a Y case to
        /// linearForces with the shear in Q at bottom, middle and top. Floors are walked from the
        /// last index down. Each floor's CalcVals is replaced by a new object that the norm fills
        /// with midpoints, flexibility matrix and equivalent mass, which CalcRandomTorsionEffect
        /// reads later. Exceptions end the method silently.
        /// </summary>
        public void CalcWindTorsion()
        {
            try
            {
                windMomentumsX = new double[((Building)b).floors.Count];
                windMomentumsY = new double[((Building)b).floors.Count];

                // Total building height, the sum of floor heights divided by 100, passed on to
                // CalcMidpoints.
                double height = 0.0;

                foreach (Floor f in ((Building)b).floors)
                {
                    height += f.Height / 100.0;
                }

                for (int fl = ((Building)b).floors.Count - 1; fl >= 0; fl--)
                {
                    Floor f = ((Building)b).floors[fl];

                    // Replacing CalcVals drops the floor values of any earlier run.
                    f.CalcVals = new DINCompSpecifics_Floor();
                    DINCompSpecifics_Floor fcs = (DINCompSpecifics_Floor)f.CalcVals;

                    norm.CalcMidpoints(b, f, height);
                    norm.CalcFlexibilityMatrix(f);

                    norm.CalcEquFloorMass(b, f);

                    double xmax = 0.0;
                    double ymax = 0.0;
                    double xmin = double.MaxValue;
                    double ymin = double.MaxValue;

                    // Bounding box of the slab edge polygon.
                    foreach (PointF me in (List<PointF>)(f.slab.edgePolygon))
                    {                        
                        xmax = Math.Max(xmax, me.X);
                        ymax = Math.Max(ymax, me.Y);
                        xmin = Math.Min(xmin, me.X);
                        ymin = Math.Min(ymin, me.Y);
                    }

                    // Extents are divided by 100, and the random eccentricity is 5 % of them.
                    // Example: x from 0 to 1200 gives m 12 and RandomExcentricityX 0.6.
                    double m = (xmax - xmin) / 100;
                    double l = (ymax - ymin) / 100;

                    fcs.RandomExcentricityX = 0.05 * m;
                    fcs.RandomExcentricityY = 0.05 * l;

                    // Moments accumulate downwards: each floor starts from the floor with the next
                    // higher index and adds its own, while the last index starts at 0. Example:
                    // own moments 10, 5 and 8 from the top give 10, 15 and 23.
                    if (fl < ((Building)b).floors.Count - 1)
                    {
                        windMomentumsX[fl] = windMomentumsX[fl + 1];
                        windMomentumsY[fl] = windMomentumsY[fl + 1];
                    }
                    else
                    {
                        windMomentumsX[fl] = windMomentumsY[fl] = 0.0;
                    }

                    // Wind force in X times its Y lever arm to the stiffness midpoint, and the
                    // reverse for Y.
                    windMomentumsX[fl] += f.WindForceX * ((f.WindPointOfApplicationY / 100.0) - fcs.StiffnessMidpointY);
                    windMomentumsY[fl] += f.WindForceY * ((f.WindPointOfApplicationX / 100.0) - fcs.StiffnessMidpointX);

                    // The pure moment vector (0, 0, M) times the flexibility matrix gives a
                    // three-component result. X uses the negated moment, matching the negation in
                    // SaveWindTorsionEffect.
                    double[] result_1 = norm.MultMatVect(fcs.FlexibilityMatrix, new double[] { 0.0, 0.0, -windMomentumsX[fl] });
                    double[] result_2 = norm.MultMatVect(fcs.FlexibilityMatrix, new double[] { 0.0, 0.0, windMomentumsY[fl] });

                    foreach (Wall w in f.walls)
                    {
                        DINCompSpecifics_Wall_3D_base wcs = (DINCompSpecifics_Wall_3D_base)w.CalcVals;

                        // Turning the normal by 90 degrees gives the wall direction. Cos and sin
                        // project the first two result components onto it, and ZeroDistance_FCentr
                        // weights the third.
                        double angle = w.NormalAngle - (Math.PI / 2);

                        double wallConnectionForceX = 
                            Math.Cos(angle) * result_1[0] + 
                            Math.Sin(angle) * result_1[1] + 
                            wcs.ZeroDistance_FCentr * result_1[2];

                        double wallConnectionForceY = 
                            Math.Cos(angle) * result_2[0] + 
                            Math.Sin(angle) * result_2[1] + 
                            wcs.ZeroDistance_FCentr * result_2[2];

                        // Scaled by the wall's BendingStiffness_ to a shear force, which keeps its
                        // sign here, unlike the random torsion shears.
                        wcs.ShearForceWindFootX = wallConnectionForceX * wcs.BendingStiffness_;
                        wcs.ShearForceWindFootY = wallConnectionForceY * wcs.BendingStiffness_;
                    }
                }

                BuildingForces bf = new BuildingForces();
                bf.desc = Properties.Text_DIN_comp_basics.BuildingForcesDescr_Torsion_Wind_X;
                
                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    FloorForces f = new FloorForces();
                    f.floor = fl;

                    for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                    {
                        WallForcesBase w = GetEmptyWallForces();
                        w.floor = fl;
                        w.wall = wa;

                        // Wall CalcVals must already be DINCompSpecifics_Wall_3D_base objects, or
                        // the cast throws and the catch ends the method.
                        DINCompSpecifics_Wall_3D_base ws = (DINCompSpecifics_Wall_3D_base)((Building)b).floors[fl].walls[wa].CalcVals;

                        w.Q_bottom = ws.ShearForceWindFootX;
                        w.Q_middle = ws.ShearForceWindFootX;
                        w.Q_top = ws.ShearForceWindFootX;

                        f.wallForces.Add(w);
                    }

                    bf.floorForces.Add(f);
                }

                // Appended after maxLc plus the per-floor cases, at index maxLc + floor count; the
                // Y case follows it.
                linearForces.Add(bf);

                bf = new BuildingForces();
                bf.desc = Properties.Text_DIN_comp_basics.BuildingForcesDescr_Torsion_Wind_Y;

                for (int fl = 0; fl < pm.preparedBuilding.floors.Count; fl++)
                {
                    FloorForces f = new FloorForces();
                    f.floor = fl;

                    for (int wa = 0; wa < pm.preparedBuilding.floors[fl].nrwalls; wa++)
                    {
                        WallForcesBase w = GetEmptyWallForces();
                        w.floor = fl;
                        w.wall = wa;

                        DINCompSpecifics_Wall_3D_base ws = (DINCompSpecifics_Wall_3D_base)((Building)b).floors[fl].walls[wa].CalcVals;

                        w.Q_bottom = ws.ShearForceWindFootY;
                        w.Q_middle = ws.ShearForceWindFootY;
                        w.Q_top = ws.ShearForceWindFootY;

                        f.wallForces.Add(w);
                    }

                    bf.floorForces.Add(f);
                }

                linearForces.Add(bf);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Random torsion: seismic floor forces times the crosswise random eccentricity give floor
        /// moments. These accumulate downwards like the wind moments and are turned into wall
        /// shears through each floor's flexibility matrix. It depends on CalcWindTorsion for
        /// CalcVals, flexibility matrices and eccentricities. It has no catch, so errors reach
        /// CalcSRSS.
        /// </summary>
        public void CalcRandomTorsionEffect()
        {
            double groundAccX = mr.eigenFreqResults.GetMaxGroundAccX();
            double groundAccY = mr.eigenFreqResults.GetMaxGroundAccY();

            // The largest ground accelerations in X and Y, times this mass factor, are handed to
            // CalcFloorForces before ForceByHeightX and ForceByHeightY are read below.
            double gamma_G = mr.eigenFreqResults.massFakt.gmx;

            momentumsX = new double[((Building)b).floors.Count];
            momentumsY = new double[((Building)b).floors.Count];

            norm.CalcFloorForces(b, groundAccX * gamma_G, groundAccY * gamma_G);

            for (int fl = ((Building)b).floors.Count - 1; fl >= 0; fl--)
            {
                Floor f = ((Building)b).floors[fl];
                DINCompSpecifics_Floor fcs = (DINCompSpecifics_Floor)f.CalcVals;

                // There is no else: the last index keeps the 0.0 the new array starts with.
                if (fl < ((Building)b).floors.Count - 1)
                {
                    momentumsX[fl] = momentumsX[fl + 1];
                    momentumsY[fl] = momentumsY[fl + 1];
                }

                // The X force uses the Y eccentricity, and the Y force uses the X eccentricity.
                momentumsX[fl] += fcs.ForceByHeightX * fcs.RandomExcentricityY;
                momentumsY[fl] += fcs.ForceByHeightY * fcs.RandomExcentricityX;

                double[] result_1 = norm.MultMatVect(fcs.FlexibilityMatrix, new double[] { 0.0, 0.0, momentumsX[fl] });
                double[] result_2 = norm.MultMatVect(fcs.FlexibilityMatrix, new double[] { 0.0, 0.0, momentumsY[fl] });
                
                foreach (Wall w in f.walls)
                {
                    DINCompSpecifics_Wall_3D_base wcs = (DINCompSpecifics_Wall_3D_base)w.CalcVals;

                    double angle = w.NormalAngle - (Math.PI / 2);

                    // Absolute values drop the sign of the projection, unlike the wind torsion
                    // shears.
                    double wallConnectionForceX = Math.Abs(
                        Math.Cos(angle) * result_1[0] + 
                        Math.Sin(angle) * result_1[1] + 
                        wcs.ZeroDistance_FCentr * result_1[2]);

                    double wallConnectionForceY = Math.Abs(
                        Math.Cos(angle) * result_2[0] +
                        Math.Sin(angle) * result_2[1] + 
                        wcs.ZeroDistance_FCentr * result_2[2]);

                    wcs.ShearForceFootX = wallConnectionForceX * wcs.BendingStiffness_;
                    wcs.ShearForceFootY = wallConnectionForceY * wcs.BendingStiffness_;
                }
            }
        }
        #region Delegates and events (1) 

        // Delegates (1) 

        public delegate void MsgHandler(String msg);
        #endregion Delegates and events 

        public enum MomentumType { Center, Nodes, Middle };

        /// <summary>
        /// Forces of one wall in one load case at top, middle and bottom. Floor and wall stay -1
        /// until set. None of the SRSS or combination steps here set the middle values.
        /// </summary>
        public class WallForcesBase
        {
            public double F_top = 0.0;
            public double Q_top = 0.0;
            public double M_top = 0.0;

            public double F_middle = 0.0;
            public double Q_middle = 0.0;
            public double M_middle = 0.0;

            public double F_bottom = 0.0;
            public double Q_bottom = 0.0;
            public double M_bottom = 0.0;

            public int floor = -1;
            public int wall = -1;
        }

        /// <summary>
        /// Support forces at top and bottom only; floor and support stay -1 until set.
        /// </summary>
        public class SupportForcesBase
        {
            public double F_top = 0.0;
            public double F_bottom = 0.0;
            
            public int floor = -1;
            public int support = -1;
        }

        /// <summary>
        /// Wall element dimensioning result. The three result arrays stay null until other code
        /// fills them.
        /// </summary>
        public class WallElementDimensioningResult
        {
            public MeshResults.WallDimElementResult wder = null;

            public double[] gztResult = null; // Ergebnis GZT
            public double[] rissResult = null; // Ergebnis RISS
            public double[] robustResult = null; // Ergebnis ROB
        }

        /// <summary>
        /// Slab element counterpart. SaveGztDimensioningResultsLC0 reads four values from
        /// gztResult.
        /// </summary>
        public class SlabElementDimensioningResult
        {
            public MeshResults.SlabDimElementResult sder = null;

            public double[] gztResult = null; // Ergebnis GZT
            public double[] rissResult = null; // Ergebnis RISS
            public double[] robustResult = null; // Ergebnis ROB
        }

        public class WallDimensioningResults
        {
            public int floor = -1;
            public int wall = -1;

            public List<WallElementDimensioningResult> elementResults = new List<WallElementDimensioningResult>();
        }

        /// <summary>
        /// Per-floor container. Slab and wall lists are filled by position, so indices follow
        /// element order and wall number.
        /// </summary>
        public class FloorDimensioningResults
        {
            public int floor = -1;
            public List<SlabElementDimensioningResult> slabResults = new List<SlabElementDimensioningResult>();
            public List<WallDimensioningResults> wallResults = new List<WallDimensioningResults>();
        }

        public class BuildingDimensioningResults
        {
            public string desc = "";
            public List<FloorDimensioningResults> floorResults = new List<FloorDimensioningResults>();
        }

        public class FloorForces
        {
            public int floor = -1;

            public List<WallForcesBase> wallForces = new List<WallForcesBase>();
            public List<SupportForcesBase> supportForces = new List<SupportForcesBase>();
        }

        /// <summary>
        /// One load case or combination: forces per floor plus its display name.
        /// </summary>
        public class BuildingForces
        {
            public List<FloorForces> floorForces = new List<FloorForces>();
            public string desc = "";
        }

        /// <summary>
        /// One displacement state: a Verformung per mesh node, in node order.
        /// </summary>
        public class VerformData
        {
            public string desc = "";
            public List<Verformung> verformList = new List<Verformung>();
        }

        /// <summary>
        /// One wind combination: gamma1 for permanent load, gamma2 to gamma4 for the two variable
        /// loads and wind, and one psi0 flag marking the leading action.
        /// </summary>
        public class WindComb
        {
            public double gamma1 = 0.0;
            public double gamma2 = 0.0;
            public bool psi0_2 = false;
            public double gamma3 = 0.0;
            public bool psi0_3 = false;
            public double gamma4 = 0.0;
            public bool psi0_4 = false;

            public string desc = "";

            public WindComb()
            {

            }

            /// <summary>
            /// Copy constructor, used by CreateWindComb for the mirrored wind direction.
            /// </summary>
            public WindComb(WindComb orig)
            {
                this.desc = orig.desc;
                this.gamma1 = orig.gamma1;
                this.gamma2 = orig.gamma2;
                this.gamma3 = orig.gamma3;
                this.gamma4 = orig.gamma4;
                this.psi0_2 = orig.psi0_2;
                this.psi0_3 = orig.psi0_3;
                this.psi0_4 = orig.psi0_4;
            }
        }

        /// <summary>
        /// Wall calc values extended by the random torsion shears (ShearForceFoot) and the wind
        /// torsion shears (ShearForceWindFoot). The copy constructor carries all four values over.
        /// </summary>
        public class DINCompSpecifics_Wall_3D_base : DINCompSpecifics_Wall
        {
            protected double _shearForceFootX;
            protected double _shearForceFootY;

            protected double _shearForceWindFootX;
            protected double _shearForceWindFootY;

            public DINCompSpecifics_Wall_3D_base()
                : base()
            {
                this.ShearForceFootX = 0.0;
                this.ShearForceFootY = 0.0;
                this.ShearForceWindFootX = 0.0;
                this.ShearForceWindFootY = 0.0;
            }

            public DINCompSpecifics_Wall_3D_base(DINCompSpecifics_Wall_3D_base orig)
                : base(orig)
            {
                this.ShearForceFootX = orig.ShearForceFootX;
                this.ShearForceFootY = orig.ShearForceFootY;
                this.ShearForceWindFootX = orig.ShearForceWindFootX;
                this.ShearForceWindFootY = orig.ShearForceWindFootY;
            }

            public double ShearForceFootX { get { return _shearForceFootX; } set { _shearForceFootX = value; } }
            public double ShearForceFootY { get { return _shearForceFootY; } set { _shearForceFootY = value; } }

            public double ShearForceWindFootX { get { return _shearForceWindFootX; } set { _shearForceWindFootX = value; } }
            public double ShearForceWindFootY { get { return _shearForceWindFootY; } set { _shearForceWindFootY = value; } }
        }
    }
}
