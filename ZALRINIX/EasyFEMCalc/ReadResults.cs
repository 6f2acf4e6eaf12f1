/*
 * Reads the results of a finite-element run from binary files in a calculation folder and turns
 * them into per-floor wall, support and joist force records, displacement lists, and
 * eigenfrequency and modal-mass summaries. Static load cases come from files lc1.bin upward,
 * spectral response cases from spect0.bin upward, and eigen data from eigenvalues.bin, each parsed
 * by a fresh BinaryResultReader. Init must run first, because nearly every method reaches the mesh
 * (gm) and building model through the stored calculation object. The element and node maps taken
 * from the first file of each read turn mesh numbers into positions in a load case's result
 * arrays. Because of those maps, ReadLinear has to run before ReadDynamic, and both before the
 * displacement and eigenfrequency readers. Most methods catch exceptions and report failure as
 * false, null or an empty object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EasyFEMSharp;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class ReadResults
    {
        /// <summary>
        /// Calculation object set by Init; supplies the mesh and its element-range table (gm), the
        /// building model (pm and gm.build), the eigenfrequency count and the eccentricity and
        /// skipped-support settings read here.
        /// </summary>
        protected EasyFEMCalc femCalc;
        /// <summary>
        /// Passed as the count argument when naming linear load cases, which GetLoadcaseName
        /// ignores in its linear branch; the loop bound in ReadLinear is a separate local of the
        /// same name.
        /// </summary>
        protected int maxLc = 8;

        /// <summary>
        /// Folder holding the .bin files; file names are appended after a backslash, so the path
        /// should not end with one.
        /// </summary>
        public string calcPath = "";
        /// <summary>
        /// One list per floor of support indices whose forces ReadLinear does not look up; rebuilt
        /// by CalcSkipSupportList, and indexed by floor number.
        /// </summary>
        public List<List<int>> supportsToSkip = new List<List<int>>();

        /// <summary>
        /// Maps element number plus one to the position of that element in a static load case's
        /// elementResults; taken from lc1.bin and reused for every later file.
        /// </summary>
        protected Dictionary<long, long> eleIndex = new Dictionary<long, long>();
        /// <summary>
        /// Node map from lc1.bin; its Count is one of the two candidates for the length of
        /// displacement lists.
        /// </summary>
        protected Dictionary<long, long> nodeIndex = new Dictionary<long, long>();
        /// <summary>
        /// Element map from spect0.bin, used by GetSupportForces when isStatic is false.
        /// </summary>
        protected Dictionary<long, long> eleIndexDyn = new Dictionary<long, long>();
        /// <summary>
        /// Node map from spect0.bin; GetVerformungFromLoadcase places every displacement through
        /// it, and GetZeroLoadcase sizes its placeholder list by it.
        /// </summary>
        protected Dictionary<long, long> nodeIndexDyn = new Dictionary<long, long>();

        public List<VerformData> verformData = new List<VerformData>();
        /// <summary>
        /// One entry per static load case, in file order, so index lc matches file lc{lc+1}.bin.
        /// </summary>
        public List<BuildingForces> linearForces = new List<BuildingForces>();
        /// <summary>
        /// Layout built by ReadDynamic: one X entry per mode, two empty entries, one Y entry per
        /// mode, two empty entries; GetDynamicData and GetLoadcaseName use the same layout.
        /// </summary>
        public List<BuildingForces> dynamicForces = new List<BuildingForces>();
        /// <summary>
        /// Source of the wall normal forces that GetZeroBuildingDimensioningResulst copies into
        /// ned_bottom.
        /// </summary>
        public List<BuildingForces> buildingForces = new List<BuildingForces>();
        public List<BuildingForces> windBuildingForces = new List<BuildingForces>();
        public List<BuildingForces> minMaxForces = new List<BuildingForces>();
        public BuildingForces statComb = new BuildingForces();
        /// <summary>
        /// One value per mode, read from the X-direction spectral load case of each spect file;
        /// ReadEigenfrequencies needs exactly as many values as there are frequencies.
        /// </summary>
        public List<double> saprX = new List<double>();
        /// <summary>
        /// Y-direction counterpart of saprX, filled in the same mode order.
        /// </summary>
        public List<double> saprY = new List<double>();
        /// <summary>
        /// Replaced on each ReadEigenfrequencies call that gets past the file and load-case checks.
        /// </summary>
        public EigenFreqResults eigenFreqResults = new EigenFreqResults();

        public ReadResults()
        {
        }

        /// <summary>
        /// Must be called before any reader, since the readers dereference femCalc without checking
        /// it; neither argument is validated.
        /// </summary>
        public virtual void Init(EasyFEMCalc femCalc, string calcPath)
        {
            this.femCalc = femCalc;
            this.calcPath = calcPath;
        }

        /// <summary>
        /// Builds the display name of a load case from its 0-based index. In the linear branch the
        /// name is lc+1 followed by a fixed suffix for indices 0 to 7; from 8 upward a per-floor
        /// text is formatted with lc-7, so lc 8 formats with 1 and lc 9 with 2. nrOfLc is used only
        /// in the dynamic branch.
        /// </summary>
        public static string GetLoadcaseName(int lc, bool linear, int nrOfLc)
        {
            string name = "";
            if(linear == true)
            {
                name = (lc+1).ToString();
                if (lc == 0)
                    name += Text_DIN_EN_basics.LinearLoadCaseNameSuffix_Eigengewicht;
                else if(lc == 1)
                    name += Text_DIN_EN_basics.LinearLoadCaseNameSuffix_zus_st_Lasten;
                else if(lc == 2)
                    name += " --------------------";
                else if(lc == 3)
                    name += Text_DIN_EN_basics.LinearLoadCaseNameSuffix_Verkehrslasten_2;
                else if(lc == 4)
                    name += Text_DIN_EN_basics.LinearLoadCaseNameSuffix_Wind_X;
                else if(lc == 5)
                    name += Text_DIN_EN_basics.LinearLoadCaseNameSuffix_Wind_Y;
                else if (lc == 6)
                    name += Text_DIN_EN_basics.LinearLoadCaseNameSuffix_Wind_X_neg;
                else if (lc == 7)
                    name += Text_DIN_EN_basics.LinearLoadCaseNameSuffix_Wind_Y_neg;
                else
                    name += String.Format(Text_DIN_EN_3D.rgs_LoadCaseNamePart_Verkehrslasten1_Stockwerk, (lc-7));
            }
            else
            {
                // Integer half of the dynamic list; ReadDynamic always builds 2n+4 entries, so the
                // halves are equal. For 3 modes: nrOfLc 10, middle 5.
                int middle = nrOfLc / 2;
                if (lc < middle)
                {
                    // The last two entries of the first half are the padding slots; with middle 5,
                    // lc 0 to 2 get names 1 to 3 with the X suffix and lc 3 and 4 become "4 ---"
                    // and "5 ---".
                    if(lc == middle - 2)
                        name = (lc + 1).ToString() + " --------------------";
                    else if(lc == middle - 1)
                        name = (lc + 1).ToString() + " --------------------";
                    else
                        name = (lc + 1).ToString() + Text_DIN_EN_basics.DynamicLoadCaseNameSuffix_Eigenf_X;
                }
                else
                {
                    // The second half restarts numbering at 1 by subtracting middle; with nrOfLc
                    // 10, lc 5 to 7 become 1 to 3 with the Y suffix and lc 8 and 9 become "4" and
                    // "5" with dashes.
                    if(lc == (nrOfLc - 2))
                        name = ((lc + 1- middle)).ToString() + " -------------------";
                    else if(lc == (nrOfLc - 1))
                        name = ((lc + 1- middle)).ToString() + " -------------------";
                    else
                        name = ((lc + 1 - middle)).ToString() + Text_DIN_EN_basics.DynamicLoadCaseNameSuffix_Eigenf_Y;
                }
            }
            return name;
        }

        /// <summary>
        /// Builds a load case with one default-constructed displacement per entry of nodeIndexDyn,
        /// so it is empty until ReadDynamic has filled that map; GetDynamicData returns it for
        /// padding slots and for missing spect files.
        /// </summary>
        public Loadcase GetZeroLoadcase()
        {
            try
            {
                Loadcase loadcase = new Loadcase();
                for (int i = 0; i < this.nodeIndexDyn.Count; i++)
                {
                    Displacements_ disp = new Displacements_();
                    loadcase.displacements.Add(disp);
                }
                return loadcase;
            }
            catch (Exception ex)
            {
                return new Loadcase();
            }
        }

        /// <summary>
        /// lc is 0-based and maps to file lc{lc+1}.bin; only the first load case in the file is
        /// returned. A failed read, a file with no load cases or any other exception gives null.
        /// </summary>
        public Loadcase GetLinearData(int lc)
        {
            try
            {
                BinaryResultReader brr = new BinaryResultReader();
                if(brr.ReadBinaryFile((calcPath + "\\lc" + (lc + 1).ToString() + ".bin")) == false)
                    return null;
                return brr.loadcases[0];
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves an index in the dynamicForces layout to a spect file and load case. With n
        /// modes, indices below n+2 use loadcases[1] (X) and the rest subtract n+2 and use
        /// loadcases[2] (Y).
        /// </summary>
        public Loadcase GetDynamicData(int lc)
        {
            try
            {
                // Trace with n = 3: lc 1 reads spect1.bin loadcases[1]; lc 6 gives lcNr 1 and
                // reads spect1.bin loadcases[2]; lc 3, 4, 8 and 9 give lcNr 3 or 4, which the next
                // check turns into a zero load case.
                int lcNr = lc;
                int lcBasisNr = 1;
                if (lc >= (this.femCalc.numberEigenfrequencies + 2))
                {
                    lcNr = lc - (this.femCalc.numberEigenfrequencies + 2);
                    lcBasisNr = 2;
                }
                // lcNr values n and n+1 are the two padding slots after each direction.
                if (lcNr >= this.femCalc.numberEigenfrequencies)
                {
                    return GetZeroLoadcase();
                }
                BinaryResultReader brr = new BinaryResultReader();
                // A missing or unreadable file yields a zero load case rather than null; only an
                // exception yields null.
                if (brr.ReadBinaryFile((calcPath + "\\spect" + lcNr.ToString() + ".bin")) == false)
                    return GetZeroLoadcase();
                return brr.loadcases[lcBasisNr];
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Rebuilds supportsToSkip with exactly one list per floor of pm.build, so ReadLinear can
        /// index it by floor. When skippedSupports has any entry, every support whose material is
        /// one of the two concrete support types goes on the list, whatever entries skippedSupports
        /// holds. An exception leaves the list partly built and is not reported.
        /// </summary>
        protected void CalcSkipSupportList()
        {
            try
            {
                this.supportsToSkip.Clear();
                // With no skipped supports, each floor still gets an empty list so that the
                // per-floor index in ReadLinear stays valid.
                if(this.femCalc.skippedSupports.Count > 0)
                {
                    for (int floorNr = 0; floorNr < this.femCalc.pm.build.floors.Count; floorNr++)
                    {
                        List<int> supportsToDel = new List<int>();
                        for (int supNr = 0; supNr < this.femCalc.pm.build.floors[floorNr].supports.Count; supNr++)
                        {
                            Support support = this.femCalc.pm.build.floors[floorNr].supports[supNr];
                            if (support.Material is MaterialSupportConcreteDIN_EN_NA_DE || support.Material is MaterialSupportConcreteDIN_EN_NA_DERigid)
                            {
                                supportsToDel.Add(supNr);
                            }
                        }
                        this.supportsToSkip.Add(supportsToDel);
                    }
                }
                else
                {
                    for (int floorNr = 0; floorNr < this.femCalc.pm.build.floors.Count; floorNr++)
                    {
                        List<int> supportsToDel = new List<int>();
                        this.supportsToSkip.Add(supportsToDel);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads the static files in order lc1.bin, lc2.bin and so on, and builds one
        /// BuildingForces per file. Each holds, per floor of gm.build, one record per wall, support
        /// and joist taken from the file's first load case. A missing file or a failed lookup
        /// returns false at once, leaving linearForces holding only the cases read so far.
        /// ReadLinear loops over gm.build floors while supportsToSkip follows pm.build, so both
        /// floor counts need to match.
        /// </summary>
        public bool ReadLinear()
        {
            try
            {
                this.linearForces.Clear();
                // Clears the mesh's node and element maps; ReadDynamic later points them at the
                // dynamic maps.
                this.femCalc.gm.nodeIndex.Clear();
                this.femCalc.gm.verformIndex.Clear();

                // Must run before the loop, which indexes supportsToSkip by floor.
                this.CalcSkipSupportList();

                // Eight fixed load cases plus one per floor; with 3 floors, files lc1.bin to
                // lc11.bin are read.
                int maxLc = 8 + this.femCalc.pm.build.floors.Count;
                for (int lc = 0; lc < maxLc; lc++)
                {
                    BinaryResultReader brr = new BinaryResultReader();
                    if (brr.ReadBinaryFile(this.calcPath + "\\lc" + (lc + 1).ToString() + ".bin") == false)
                        return false;

                    // The maps are taken only from the first file, so every later file must use
                    // the same element and node numbering.
                    if (lc == 0)
                    {
                        this.eleIndex = brr.eleIndex;
                        this.nodeIndex = brr.nodeIndex;     
                    }

                    BuildingForces bf = new BuildingForces();
                    bf.desc = GetLoadcaseName(lc, true, this.maxLc);
                    for (int floorNr = 0; floorNr < this.femCalc.gm.build.floors.Count; floorNr++)
                    {
                        FloorForces ff = new FloorForces();
                        ff.floor = floorNr;
                        
                        for (int wallNr = 0; wallNr < this.femCalc.gm.build.floors[floorNr].walls.Count; wallNr++)
                        {
                            WallForcesBase wf = GetEmptyWallForces();
                            wf.floor = floorNr;
                            wf.wall = wallNr;
                            // Wall forces come from the top and bottom integrated results; a wall
                            // with either one missing aborts the whole read.
                            if (GetWallForces(brr.loadcases[0], ref wf, floorNr, wallNr) == false)
                                return false;
                            ff.wallForces.Add(wf);
                            // When static eccentricity is off, shear and moment are zeroed for
                            // cases 0 to 3 and for the per-floor cases from 8 upward, leaving only
                            // the normal forces; cases 4 to 7 keep all values.
                            if (lc >= 0 && lc <= 3 && this.femCalc.excentricityStatic == false)
                            {
                                wf.Q_top = 0;
                                wf.M_top = 0;
                                wf.Q_bottom = 0;
                                wf.M_bottom = 0;
                            }
                            if (lc >= 8 && this.femCalc.excentricityStatic == false)
                            {
                                wf.Q_top = 0;
                                wf.M_top = 0;
                                wf.Q_bottom = 0;
                                wf.M_bottom = 0;
                            }
                        }
                        for (int supNr = 0; supNr < this.femCalc.gm.build.floors[floorNr].supports.Count; supNr++)
                        {
                            SupportForcesBase sf = GetEmptySupportForces();
                            sf.floor = floorNr;
                            sf.support = supNr;
                            // The && short-circuits, so a skipped support is never looked up and
                            // keeps the values its empty record was created with; non-skipped
                            // supports use the static element map.
                            if (this.supportsToSkip[floorNr].Contains(supNr) == false &&
                                GetSupportForces(brr.loadcases[0], ref sf, floorNr, supNr) == false)
                                return false;
                            ff.supportForces.Add(sf);
                        }

                        for (int joiNr = 0; joiNr < this.femCalc.gm.build.floors[floorNr].joists.Count; joiNr++)
                        {
                            JoistForcesBase jf = GetEmptyJoistForces();
                            jf.floor = floorNr;
                            jf.joist = joiNr;
                            // GetJoistForces appends one element entry per mesh element of the
                            // joist, and the first static case also supplies the element lengths
                            // that GetZeroBuildingForces copies later.
                            if (GetJoistForces(brr.loadcases[0], ref jf, floorNr, joiNr) == false)
                                return false;
                            ff.joistForces.Add(jf);
                        }
                        bf.floorForces.Add(ff);
                    }
                    this.linearForces.Add(bf);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }   
        }

        /// <summary>
        /// Writes one tab-separated text file per linear load case, named lin_wall_{lc}.txt with lc
        /// 0-based, holding a bottom row then a top row for each wall. Wall and floor numbers are
        /// written 1-based. Any exception ends the loop, so files for earlier cases stay on disk
        /// and later ones are not written.
        /// </summary>
        public void SaveWallIntegrateResults(string path)
        {
            try
            {
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
                for (int lc = 0; lc < this.linearForces.Count; lc++)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(@"location" + "\t" + "wall nr" + "\t" + "floor nr" + "\t" + @"N" + "\t" + @"Q" + "\t" + @"M");
                    
                    foreach(FloorForces ff in this.linearForces[lc].floorForces)
                    {
                        foreach(WallForcesBase wf in ff.wallForces)
                        {
                            sb.AppendFormat("bottom\t{0}\t{1}\t{2}\t{3}\t{4}\r\n",
                                wf.wall + 1, wf.floor + 1, wf.F_bottom, wf.Q_bottom, wf.M_bottom);

                            sb.AppendFormat("top\t{0}\t{1}\t{2}\t{3}\t{4}\r\n",
                                wf.wall + 1, wf.floor + 1, wf.F_top, wf.Q_top, wf.M_top);
                        }
                    }

                    // The file name uses the 0-based list index, so file lin_wall_0.txt holds the
                    // data read from lc1.bin.
                    System.IO.File.WriteAllText(path + @"\" + "lin_wall_" + lc + ".txt", sb.ToString());
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes one tab-separated file per linear load case, named lin_sup_{lc}.txt, with a
        /// bottom row and a top row of six force components for each support. Skipped supports are
        /// still written with the values of their empty records.
        /// </summary>
        public void SaveSupportResults(string path)
        {
            try
            {
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
                for (int lc = 0; lc < this.linearForces.Count; lc++)
                {
                    StringBuilder sb = new StringBuilder();
                    BuildingForces bf = this.linearForces[lc];
                    sb.AppendLine(@"location" + "\t" + "support nr" + "\t" + "floor nr" + "\t" + @"Nx" + "\t" + @"Qy" + "\t" + @"Qz" + "\t" + @"Mx" + "\t" + @"My" + "\t" + @"Mz");

                    foreach (FloorForces ff in bf.floorForces)
                    {
                        foreach (SupportForcesBase sf in ff.supportForces)
                        {
                            sb.AppendFormat("bottom\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\r\n",
                                sf.support + 1, sf.floor + 1, sf.Nx_bottom, sf.Qy_bottom, sf.Qz_bottom, sf.Mx_bottom, sf.My_bottom, sf.Mz_bottom);

                            sb.AppendFormat("top\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\r\n",
                                sf.support + 1, sf.floor + 1, sf.Nx_top, sf.Qy_top, sf.Qz_top, sf.Mx_top, sf.My_top, sf.Mz_top);
                        }
                    }

                    // As with the wall files, the index in the name is 0-based while the source
                    // file number is lc+1.
                    System.IO.File.WriteAllText(path + @"\" + "lin_sup_" + lc + ".txt", sb.ToString());
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// For each mode reads spect{lc}.bin and builds two BuildingForces, one from loadcases[1]
        /// (X) and one from loadcases[2] (Y). It then assembles dynamicForces as X modes, two empty
        /// entries, Y modes, two empty entries, and names them all. With 3 modes that gives 10
        /// entries. With zero modes no file is read and dynamicForces holds just the four empty
        /// entries. The empty entries come from GetZeroBuildingForces, which copies joist lengths
        /// from linearForces[0], so ReadLinear must have succeeded first.
        /// </summary>
        public bool ReadDynamic()
        {
            try
            {
                this.dynamicForces.Clear();
                this.saprX.Clear();
                this.saprY.Clear();

                List<BuildingForces> spektrumBfListX = new List<BuildingForces>();
                List<BuildingForces> spektrumBfListY = new List<BuildingForces>();

                for (int lc = 0; lc < this.femCalc.numberEigenfrequencies; lc++)
                {
                    BinaryResultReader brr = new BinaryResultReader();
                    if (brr.ReadBinaryFile(this.calcPath + "\\spect" + lc + ".bin") == false)
                        return false;
                    if (lc == 0)
                    {
                        this.eleIndexDyn = brr.eleIndex;
                        this.nodeIndexDyn = brr.nodeIndex;
                        // From here on the mesh uses the dynamic maps by reference, not copies of
                        // them.
                        this.femCalc.gm.nodeIndex = this.nodeIndexDyn;
                        this.femCalc.gm.verformIndex = this.eleIndexDyn;
                    }

                    BuildingForces bf = new BuildingForces();
                    for (int floorNr = 0; floorNr < this.femCalc.gm.build.floors.Count; floorNr++)
                    {
                        FloorForces ff = new FloorForces();
                        ff.floor = floorNr;

                        for (int wallNr = 0; wallNr < this.femCalc.gm.build.floors[floorNr].walls.Count; wallNr++)
                        {
                            WallForcesBase wf = GetEmptyWallForces();
                            wf.floor = floorNr;
                            wf.wall = wallNr;
                            // Walls are read the same way as in ReadLinear but without zeroing
                            // shear or moment, and supportsToSkip is not consulted for the
                            // supports below.
                            if (GetWallForces(brr.loadcases[1], ref wf, floorNr, wallNr) == false)
                                return false;
                            ff.wallForces.Add(wf);
                        }
                        for (int supNr = 0; supNr < this.femCalc.gm.build.floors[floorNr].supports.Count; supNr++)
                        {
                            SupportForcesBase sf = GetEmptySupportForces();
                            sf.floor = floorNr;
                            sf.support = supNr;
                            // isStatic false makes GetSupportForces use eleIndexDyn instead of
                            // eleIndex.
                            if (GetSupportForces(brr.loadcases[1], ref sf, floorNr, supNr, false) == false)
                                return false;
                            ff.supportForces.Add(sf);
                        }

                        for (int joiNr = 0; joiNr < this.femCalc.gm.build.floors[floorNr].joists.Count; joiNr++)
                        {
                            JoistForcesBase jf = GetEmptyJoistForces();
                            jf.floor = floorNr;
                            jf.joist = joiNr;
                            // GetJoistForces always looks elements up through eleIndex, the map
                            // from the static read, whatever the load case.
                            if (GetJoistForces(brr.loadcases[1], ref jf, floorNr, joiNr) == false)
                                return false;
                            ff.joistForces.Add(jf);
                        }
                        bf.floorForces.Add(ff);
                    }
                    spektrumBfListX.Add(bf);
                    // Kept in mode order so that saprX[i] belongs to frequency i in
                    // ReadEigenfrequencies.
                    this.saprX.Add(brr.loadcases[1].saprX);

                    bf = new BuildingForces();
                    for (int floorNr = 0; floorNr < this.femCalc.gm.build.floors.Count; floorNr++)
                    {
                        FloorForces ff = new FloorForces();
                        ff.floor = floorNr;

                        for (int wallNr = 0; wallNr < this.femCalc.gm.build.floors[floorNr].walls.Count; wallNr++)
                        {
                            WallForcesBase wf = GetEmptyWallForces();
                            wf.floor = floorNr;
                            wf.wall = wallNr;
                            if (GetWallForces(brr.loadcases[2], ref wf, floorNr, wallNr) == false)
                                return false;
                            ff.wallForces.Add(wf);
                        }
                        for (int supNr = 0; supNr < this.femCalc.gm.build.floors[floorNr].supports.Count; supNr++)
                        {
                            SupportForcesBase sf = GetEmptySupportForces();
                            sf.floor = floorNr;
                            sf.support = supNr;
                            if (GetSupportForces(brr.loadcases[2], ref sf, floorNr, supNr, false) == false)
                                return false;
                            ff.supportForces.Add(sf);
                        }
                        for (int joiNr = 0; joiNr < this.femCalc.gm.build.floors[floorNr].joists.Count; joiNr++)
                        {
                            JoistForcesBase jf = GetEmptyJoistForces();
                            jf.floor = floorNr;
                            jf.joist = joiNr;
                            if (GetJoistForces(brr.loadcases[2], ref jf, floorNr, joiNr) == false)
                                return false;
                            ff.joistForces.Add(jf);
                        }
                        bf.floorForces.Add(ff);
                    }
                    spektrumBfListY.Add(bf);
                    this.saprY.Add(brr.loadcases[2].saprY);
                }

                // The order of these additions is the layout that GetDynamicData and
                // GetLoadcaseName decode; adding or removing padding entries means changing both.
                this.dynamicForces.AddRange(spektrumBfListX);
                spektrumBfListX.Clear();
                this.dynamicForces.Add(this.GetZeroBuildingForces());
                this.dynamicForces.Add(this.GetZeroBuildingForces());
                this.dynamicForces.AddRange(spektrumBfListY);
                spektrumBfListY.Clear();
                this.dynamicForces.Add(this.GetZeroBuildingForces());
                this.dynamicForces.Add(this.GetZeroBuildingForces());

                // Names are assigned only after assembly, because GetLoadcaseName needs the total
                // count to find the halves.
                for(int nameIndex = 0; nameIndex < this.dynamicForces.Count; nameIndex++)
                {
                    this.dynamicForces[nameIndex].desc = GetLoadcaseName(nameIndex, false, this.dynamicForces.Count);
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// lc is 0-based and reads lc{lc+1}.bin; a missing file gives false and a replaced, empty
        /// list.
        /// </summary>
        public bool ReadLinearVerformData(int lc, ref List<Verformung_> verformList)
        {
            try
            {
                Loadcase loadcase = this.GetLinearData(lc);
                if (loadcase == null)
                    return false;
                // Placing the displacements goes through nodeIndexDyn, so this static reader also
                // needs ReadDynamic to have run.
                return GetVerformungFromLoadcase(loadcase, ref verformList);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as the list overload but replaces the whole VerformData object.
        /// </summary>
        public bool ReadLinearVerformData(int lc, ref VerformData vd)
        {
            try
            {
                Loadcase loadcase = this.GetLinearData(lc);
                if (loadcase == null)
                    return false;
                return GetVerformDataFromLoadcase(loadcase, ref vd);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// lc uses the dynamicForces layout, so padding indices resolve to the zero load case from
        /// GetZeroLoadcase.
        /// </summary>
        public bool ReadDynamicVerformData(int lc, ref List<Verformung_> verformList)
        {
            try
            {
                Loadcase loadcase = this.GetDynamicData(lc);
                if (loadcase == null)
                    return false;
                return GetVerformungFromLoadcase(loadcase, ref verformList, false);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// VerformData counterpart of the dynamic list reader; vd is replaced even when the read
        /// fails later.
        /// </summary>
        public bool ReadDynamicVerformData(int lc, ref VerformData vd)
        {
            try
            {
                Loadcase loadcase = this.GetDynamicData(lc);
                if (loadcase == null)
                    return false;
                return GetVerformDataFromLoadcase(loadcase, ref vd, false);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //eigenformen, verfromung wird gelesen
        public bool ReadEigenformVerformData(int eigenform, ref List<Verformung_> verformList)
        {
            try
            {
                // Reads eigenvalues.bin again on every call; eigenform is a 0-based index into the
                // first load case's eigenvectors.
                BinaryResultReader brr = new BinaryResultReader();
                if (brr.ReadBinaryFile(this.calcPath + "\\eigenvalues.bin") == false)
                    return false;
                if (GetVerformungFromEigenform(brr, brr.loadcases[0], eigenform, ref verformList) == false)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a displacement list the length of the larger of the two node maps, with
        /// placeholders numbered 1 to n. Then each displacement is written into the slot that
        /// nodeIndexDyn gives for its node number. A node number missing from that map, or a slot
        /// past the end, throws and the method returns false with an empty list. verformList is
        /// always replaced, even when the load case is null or has no displacements.
        /// </summary>
        public bool GetVerformungFromLoadcase(Loadcase lc, ref List<Verformung_> verformList, bool isStatic = true)
        {
            try
            {
                verformList = new List<Verformung_>();
                if (lc == null || lc.displacements.Count == 0)
                    return false;

                // Example: 240 static and 236 dynamic nodes give 240 slots.
                int eleCount = 0;
                if (isStatic == true)
                    eleCount = Math.Max(this.nodeIndex.Count, this.nodeIndexDyn.Count);
                else
                    eleCount = Math.Max(this.nodeIndex.Count, this.nodeIndexDyn.Count);
                for (int i = 0; i < eleCount; i++)
                {
                    // fill verformList with dummy data - these need to be overwritten later in the code
                    Verformung_ verform = new Verformung_();
                    verform.k = i + 1;
                    verformList.Add(verform);
                }
                foreach (Displacements_ disp in lc.displacements)
                {
                    Verformung_ verform = new Verformung_();
                    verform.k = (int)disp.nr;
                    verform.Tx = disp.tx;
                    verform.Ty = disp.ty;
                    verform.Tz = disp.tz;
                    verform.Rx = disp.rx;
                    verform.Ry = disp.ry;
                    verform.Rz = disp.rz;
                    int arrayIndex = 0;
                    if (isStatic == true)
                    {
                        // Example: a displacement for node 57 that nodeIndexDyn maps to 12
                        // replaces the placeholder numbered 13 with an entry numbered 57.
                        arrayIndex = (int)this.nodeIndexDyn[disp.nr];
                    }
                    else
                    {
                        arrayIndex = (int)this.nodeIndexDyn[disp.nr];
                    }
                    verformList[arrayIndex] = verform;
                }
                return true;
            }
            catch (Exception ex)
            {
                verformList = new List<Verformung_>();
                return false;
            }
        }

        /// <summary>
        /// Always replaces vd with a new object before filling its list, so the caller's previous
        /// VerformData is dropped even when reading fails.
        /// </summary>
        public bool GetVerformDataFromLoadcase(Loadcase lc, ref VerformData vd, bool isStatic = true)
        {
            try
            {
                vd = new VerformData();
                if (GetVerformungFromLoadcase(lc, ref vd.verformList, isStatic) == false)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //eigenform wird umgewandelt
        public bool GetVerformungFromEigenform(BinaryResultReader brr, Loadcase lc, int eigenform, ref List<Verformung_> verformList)
        {
            // Converts one mode shape into a displacement list. The eigenvector is flat, with six
            // values per node (three translations, then three rotations); node i sits at positions
            // 6i to 6i+5. Node numbers come from the reader's usedNodes in the same order.
            // Example: a 1200-value vector gives 200 nodes, usedNodes must hold 200 entries, and
            // the third node's Rx is at index 2*6+3 = 15.
            try
            {
                verformList = new List<Verformung_>();
                if (lc == null || lc.eigenvectors.Count == 0)
                    return false;
                // eigenform is 0-based; out of range returns false with an empty list.
                if (eigenform < 0 || eigenform >= lc.eigenvectors.Count)
                    return false;

                // A length that is not a multiple of six cannot be split into nodes and is
                // rejected.
                if ((lc.eigenvectors[eigenform].Count % 6) != 0)
                    return false;
                int nodeCount = lc.eigenvectors[eigenform].Count / 6;

                // Every node must have a number, so the vector length and the usedNodes count have
                // to agree exactly.
                if (brr.usedNodes.Count != nodeCount)
                    return false;

                for (int i = 0; i < nodeCount; i++)
                {
                    Verformung_ verform = new Verformung_();
                    verform.k = (int)brr.usedNodes[i];
                    verform.Tx = lc.eigenvectors[eigenform][i*6+0];
                    verform.Ty = lc.eigenvectors[eigenform][i*6+1];
                    verform.Tz = lc.eigenvectors[eigenform][i*6+2];
                    verform.Rx = lc.eigenvectors[eigenform][i*6+3];
                    verform.Ry = lc.eigenvectors[eigenform][i*6+4];
                    verform.Rz = lc.eigenvectors[eigenform][i*6+5];
                    verformList.Add(verform);
                }
                return true;
            }
            catch (Exception ex)
            {
                verformList = new List<Verformung_>();
                return false;
            }
        }

        /// <summary>
        /// Builds a BuildingForces with the same shape as a real result but default values. Each
        /// floor of gm.build gets one record per wall, support and joist. Each joist gets one
        /// element entry per mesh element in its range, with lengths copied from the first linear
        /// load case. If linearForces is empty or shaped differently, the exception gives an empty
        /// BuildingForces with no floors.
        /// </summary>
        protected BuildingForces GetZeroBuildingForces()
        {
            try
            {
                BuildingForces bf = new BuildingForces();
                for (int floorNr = 0; floorNr < this.femCalc.gm.build.floors.Count; floorNr++)
                {
                    FloorForces ff = new FloorForces();
                    ff.floor = floorNr;

                    for (int wallNr = 0; wallNr < this.femCalc.gm.build.floors[floorNr].walls.Count; wallNr++)
                    {
                        WallForcesBase wf = GetEmptyWallForces();
                        wf.floor = floorNr;
                        wf.wall = wallNr;
                        ff.wallForces.Add(wf);
                    }
                    for (int supNr = 0; supNr < this.femCalc.gm.build.floors[floorNr].supports.Count; supNr++)
                    {
                        SupportForcesBase sf = GetEmptySupportForces();
                        sf.floor = floorNr;
                        sf.support = supNr;
                        ff.supportForces.Add(sf);
                    }
                    for (int joiNr = 0; joiNr < this.femCalc.gm.build.floors[floorNr].joists.Count; joiNr++)
                    {
                        JoistForcesBase jf = GetEmptyJoistForces();
                        jf.floor = floorNr;
                        jf.joist = joiNr;

                        // The first range entry for this joist is used; a joist with no entry gets
                        // a record without element entries.
                        GenerateMesh_v2.elementCountInfo eci = null;
                        foreach (GenerateMesh_v2.elementCountInfo eci_ in this.femCalc.gm.elementCountInfoList)
                        {
                            if (eci_.partOf == GenerateMesh_v2.PartOf.Joist && eci_.floor == floorNr && eci_.joist == joiNr)
                            {
                                eci = eci_;
                                break;
                            }
                        }
                        if(eci != null)
                        {
                            for (int eleNr = eci.startElement; eleNr <= eci.endElement; eleNr++)
                            {
                                JoistEleForces jef = new JoistEleForces();
                                jef.ele = eleNr;
                                jf.eleResults.Add(jef);
                                // IndexOf right after Add returns the element's position within
                                // this joist (0, 1, ...), which lines up with the order in which
                                // GetJoistForces filled linearForces[0] from startElement upward.
                                jef.length = this.linearForces[0].floorForces[floorNr].joistForces[joiNr].eleResults[jf.eleResults.IndexOf(jef)].length;
                            }
                        }
                        ff.joistForces.Add(jf);
                    }
                    bf.floorForces.Add(ff);
                }
                return bf;
            }
            catch (Exception ex)
            {
                return new BuildingForces();
            }
        }

        /// <summary>
        /// Returns the inclusive element range of the first table entry that matches part, floor,
        /// wall and support exactly; callers pass -1 for ids that do not apply. With no match both
        /// ends are -1, and an inclusive loop from -1 to -1 runs once with index -1.
        /// </summary>
        protected void GetEleInfo(GenerateMesh_v2.PartOf partOf, int floorNr, int wallNr, int supportNr, ref int startEle, ref int endEle)
        {
            foreach (GenerateMesh_v2.elementCountInfo eci in this.femCalc.gm.elementCountInfoList)
            {
                if (eci.partOf == partOf && eci.floor == floorNr && eci.wall == wallNr && eci.support == supportNr)
                {
                    startEle = eci.startElement;
                    endEle = eci.endElement;
                    return;
                }
            }
            startEle = -1;
            endEle = -1;
        }

        /// <summary>
        /// Same as the overload above but also matches the joist number.
        /// </summary>
        protected void GetEleInfo(GenerateMesh_v2.PartOf partOf, int floorNr, int wallNr, int supportNr, int joistNr, 
            ref int startEle, ref int endEle)
        {
            foreach (GenerateMesh_v2.elementCountInfo eci in this.femCalc.gm.elementCountInfoList)
            {
                if (eci.partOf == partOf && eci.floor == floorNr && eci.wall == wallNr && 
                    eci.support == supportNr && eci.joist == joistNr)
                {
                    startEle = eci.startElement;
                    endEle = eci.endElement;
                    return;
                }
            }
            startEle = -1;
            endEle = -1;
        }

        /// <summary>
        /// Returns, in degrees, the value of v2.angle(v1) between the element's node1→node2 edge
        /// and a helper vector along +x from node1, multiplied by 180/π. The sign is made negative
        /// when node2 lies below node1 in y. Example: a value of π/2 with node2 below node1 gives
        /// -90.
        /// </summary>
        protected double GetAlphaX(int eleNr)
        {
            //2D Element
            Vector3D_v2 v1 = new Vector3D_v2(this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1], this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode2]);
            GenerateMesh_v2.Node n1 = new GenerateMesh_v2.Node();
            n1.x = this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1].x + 20.0; //setze x looser, um den winkel zu bestimmen
            n1.y = this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1].y;
            n1.z = this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1].z;
            Vector3D_v2 v2 = new Vector3D_v2(this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1], n1);
            double angle = v2.angle(v1)*180.0/Math.PI;
            double mult = 1.0;
            // Equal y keeps a positive sign.
            if (this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode2].y < this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1].y)
                mult = -1.0;
            return (mult * angle);
        }

        /// <summary>
        /// Same computation as GetAlphaX, applied to the two end nodes of a one-dimensional
        /// element.
        /// </summary>
        protected double GetWallAlphaX(int eleNr)
        {
            //1D element
            Vector3D_v2 v1 = new Vector3D_v2(this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1], this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode2]);
            GenerateMesh_v2.Node n1 = new GenerateMesh_v2.Node();
            n1.x = this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1].x + 20.0; //setze x looser, um den winkel zu bestimmen
            n1.y = this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1].y;
            n1.z = this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1].z;
            Vector3D_v2 v2 = new Vector3D_v2(this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1], n1);
            double angle = v2.angle(v1) * 180.0 / Math.PI;
            double mult = 1.0;
            if (this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode2].y < this.femCalc.gm.nodeList[this.femCalc.gm.elementList[eleNr].newNode1].y)
                mult = -1.0;
            return (mult * angle);
        }

        /// <summary>
        /// Takes the first integrated result for the floor and wall at the Top location and the
        /// first at the Bottom location, and copies N, Q and M of each divided by 1000. Example: N
        /// = 12500 gives 12.5. If either location is missing, wf is left untouched and false is
        /// returned.
        /// </summary>
        protected bool GetWallForces(Loadcase lc, ref WallForcesBase wf, int floor, int wall)
        {
            try
            {
                WallIntegrateResults_ wIntConc = null;
                WallIntegrateResults_ wIntAnch = null;
                for (int i = 0; i < lc.wallIntegrateResults.Count; i++)
                {
                    WallIntegrateResults_ wInt = lc.wallIntegrateResults[i];
                    if (wInt.floor == floor && wInt.wall == wall && wInt.location == WallIntegrateObjectLocation.Top)
                    {
                        wIntConc = wInt;
                        break;
                    }
                }
                for (int i = 0; i < lc.wallIntegrateResults.Count; i++)
                {
                    WallIntegrateResults_ wInt = lc.wallIntegrateResults[i];
                    if (wInt.floor == floor && wInt.wall == wall && wInt.location == WallIntegrateObjectLocation.Bottom)
                    {
                        wIntAnch = wInt;
                        break;
                    }
                }
                if (wIntAnch == null || wIntConc == null)
                    return false;

                wf.F_bottom = wIntAnch.N / 1000.0;
                wf.Q_bottom = wIntAnch.Q / 1000.0;
                wf.M_bottom = wIntAnch.M / 1000.0;
                wf.F_top = wIntConc.N / 1000.0;
                wf.Q_top = wIntConc.Q / 1000.0;
                wf.M_top = wIntConc.M / 1000.0;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the support's element range in the mesh table and maps element number plus one
        /// through eleIndex (static) or eleIndexDyn to a position in elementResults. A range with
        /// more than one element takes the top values from the first element's node 0, negated, and
        /// the bottom values from the last element's node 1. A single element fills only Nx.
        /// </summary>
        protected bool GetSupportForces(Loadcase lc, ref SupportForcesBase sf, int floor, int sup, bool isStatic = true)
        {
            try
            {
                GenerateMesh_v2.elementCountInfo eci = null;
                for (int i = 0; i < this.femCalc.gm.elementCountInfoList.Count; i++)
                {
                    GenerateMesh_v2.elementCountInfo eci_ = this.femCalc.gm.elementCountInfoList[i];
                    if (eci_.partOf == GenerateMesh_v2.PartOf.Support && eci_.floor == floor && eci_.support == sup)
                    {
                        eci = eci_;
                        break;
                    }
                }
                if (eci == null)
                    return false;

                // Example: elements 40 to 44 look up keys 41 and 45; component order 0 to 5 is Nx,
                // Qy, Qz, Mx, My, Mz, each divided by 1000.
                if (eci.startElement < eci.endElement)
                {
                    //2d element
                    int arrayIndex =0;
                    int arrayEndIndex = 0;
                    if (isStatic == true)
                    {
                        arrayIndex = (int)this.eleIndex[eci.startElement + 1];
                        arrayEndIndex = (int)this.eleIndex[eci.endElement + 1];
                    }
                    else
                    {
                        arrayIndex = (int)this.eleIndexDyn[eci.startElement + 1];
                        arrayEndIndex = (int)this.eleIndexDyn[eci.endElement + 1];
                    }
                    ElementResults_ erStart = lc.elementResults[arrayIndex];
                    ElementResults_ erEnd = lc.elementResults[arrayEndIndex];

                    // These checks test only the node slot actually read; an element with fewer
                    // than two nodal force lists throws on index 1 and ends in false.
                    if (erStart.nodalForces.Count == 0)
                        return false;
                    if (erStart.nodalForces[0].Count == 0)
                        return false;
                    if (erEnd.nodalForces.Count == 0)
                        return false;
                    if (erEnd.nodalForces[1].Count == 0)
                        return false;

                    sf.Nx_top = -erStart.nodalForces[0][0] / 1000.0;
                    sf.Nx_bottom = erEnd.nodalForces[1][0] / 1000.0;
                    sf.Qy_top = -erStart.nodalForces[0][1] / 1000.0;
                    sf.Qy_bottom = erEnd.nodalForces[1][1] / 1000.0;
                    sf.Qz_top = -erStart.nodalForces[0][2] / 1000.0;
                    sf.Qz_bottom = erEnd.nodalForces[1][2] / 1000.0;
                    sf.Mx_top = -erStart.nodalForces[0][3] / 1000.0;
                    sf.Mx_bottom = erEnd.nodalForces[1][3] / 1000.0;
                    sf.My_top = -erStart.nodalForces[0][4] / 1000.0;
                    sf.My_bottom = erEnd.nodalForces[1][4] / 1000.0;
                    sf.Mz_top = -erStart.nodalForces[0][5] / 1000.0;
                    sf.Mz_bottom = erEnd.nodalForces[1][5] / 1000.0;
                }
                else
                {
                    //1d element
                    int arrayIndex = 0;
                    if (isStatic == true)
                        arrayIndex = (int)this.eleIndex[eci.startElement + 1];
                    else
                        arrayIndex = (int)this.eleIndexDyn[eci.startElement + 1];
                    ElementResults_ er = lc.elementResults[arrayIndex];
                    if (er.nodalForces.Count == 0)
                        return false;
                    if (er.nodalForces[0].Count == 0)
                        return false;
                    if (er.nodalForces[1].Count == 0)
                        return false;

                    sf.Nx_top = -er.nodalForces[0][0] / 1000.0;
                    sf.Nx_bottom = er.nodalForces[1][0] / 1000.0;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Distance in the x-y plane only; z is ignored. Example: (0,0) to (300,400) gives 500.
        /// </summary>
        protected double distance(GenerateMesh_v2.Node n1, GenerateMesh_v2.Node n2)
        {
            return Math.Sqrt(Math.Pow(n2.x - n1.x, 2) + Math.Pow(n2.y - n1.y, 2));
        }

        /// <summary>
        /// Linear search by the element's new_number; returns null when no element carries that
        /// number.
        /// </summary>
        protected GenerateMesh_v2.Element FindMeshElement(int eleNr)
        {
            for (int i = 0; i < this.femCalc.gm.elementList.Count; i++)
            {
                GenerateMesh_v2.Element e = this.femCalc.gm.elementList[i];
                if (e.new_number == eleNr)
                    return e;
            }
            return null;
        }

        /// <summary>
        /// For each mesh element of the joist, from startElement to endElement inclusive, appends
        /// one entry to jf.eleResults. Each entry holds the element's plan length divided by 100
        /// (500 gives 5.0), end A forces from node 0 negated and end B forces from node 1, all
        /// divided by 1000. Entries are appended, so jf should arrive empty.
        /// </summary>
        protected bool GetJoistForces(Loadcase lc, ref JoistForcesBase jf, int floor, int joist)
        {
            try
            {
                GenerateMesh_v2.elementCountInfo eci = null;
                for (int i = 0; i < this.femCalc.gm.elementCountInfoList.Count; i++)
                {
                    GenerateMesh_v2.elementCountInfo eci_ = this.femCalc.gm.elementCountInfoList[i];
                    if (eci_.partOf == GenerateMesh_v2.PartOf.Joist && eci_.floor == floor && eci_.joist == joist)
                    {
                        eci = eci_;
                        break;
                    }
                }

                if (eci == null)
                    return false;

                for (int eleNr = eci.startElement; eleNr <= eci.endElement; eleNr++)
                {
                    //1d element
                    int arrayIndex = (int)this.eleIndex[eleNr + 1];
                    ElementResults_ er = lc.elementResults[arrayIndex];
                    // An element number with no mesh element gives null, and the next line's
                    // dereference throws, ending in false.
                    GenerateMesh_v2.Element fme = this.FindMeshElement(eleNr);

                    JoistEleForces jef = new JoistEleForces();
                    jef.ele = eleNr;

                    GenerateMesh_v2.Node meshNode1 = this.femCalc.gm.nodeList[fme.newNode1];
                    GenerateMesh_v2.Node meshNode2 = this.femCalc.gm.nodeList[fme.newNode2];
                    jef.length = this.distance(meshNode1, meshNode2) / 100.0;

                    jef.A_Nx = -er.nodalForces[0][0] / 1000.0;
                    jef.A_Qy = -er.nodalForces[0][1] / 1000.0;
                    jef.A_Qz = -er.nodalForces[0][2] / 1000.0;
                    jef.A_Mx = -er.nodalForces[0][3] / 1000.0;
                    jef.A_My = -er.nodalForces[0][4] / 1000.0;
                    jef.A_Mz = -er.nodalForces[0][5] / 1000.0;
                    jef.B_Nx = er.nodalForces[1][0] / 1000.0;
                    jef.B_Qy = er.nodalForces[1][1] / 1000.0;
                    jef.B_Qz = er.nodalForces[1][2] / 1000.0;
                    jef.B_Mx = er.nodalForces[1][3] / 1000.0;
                    jef.B_My = er.nodalForces[1][4] / 1000.0;
                    jef.B_Mz = er.nodalForces[1][5] / 1000.0;

                    jf.eleResults.Add(jef);
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// The top floor's plate is looked up as Roof and every other floor as Slab. For each
        /// element in the range, this reads the first stress resultant's three shell and three
        /// plate values divided by 1000, together with the element angle from GetAlphaX. Unlike the
        /// force readers, it indexes elementResults directly by mesh element number without the
        /// index maps. When no range is found, the loop runs once with -1, which throws and ends in
        /// false.
        /// </summary>
        protected bool GetSlabDimensioningResults(Loadcase lc, ref FloorDimensioningResults fdr, int floor)
        {
            try
            {
                int eleStart = -1;
                int eleEnd = -1;
                if (floor < this.femCalc.gm.build.floors.Count - 1)
                    this.GetEleInfo(GenerateMesh_v2.PartOf.Slab, floor, -1, -1, ref eleStart, ref eleEnd);
                else
                    this.GetEleInfo(GenerateMesh_v2.PartOf.Roof, floor, -1, -1, ref eleStart, ref eleEnd);

                fdr.floor = floor;
                // Previous slab results are cleared first, so a failure midway leaves only the
                // elements read so far.
                fdr.slabResults.Clear();
                for (int i = eleStart; i <= eleEnd; i++)
                {
                    SlabElementDimensioningResult ser = new SlabElementDimensioningResult();
                    ser.sder = new SlabDimElementResult();
                    ser.sder.eleNumber = i;
                    ser.sder.floor = floor;
                    ser.sder.alpha_x = this.GetAlphaX(i);
                    ser.sder.n11 = lc.elementResults[i].stressResultantList[0].shell[0] / 1000.0;
                    ser.sder.n22 = lc.elementResults[i].stressResultantList[0].shell[1] / 1000.0;
                    ser.sder.n12 = lc.elementResults[i].stressResultantList[0].shell[2] / 1000.0;
                    ser.sder.m11 = lc.elementResults[i].stressResultantList[0].plate[0] / 1000.0;
                    ser.sder.m22 = lc.elementResults[i].stressResultantList[0].plate[1] / 1000.0;
                    ser.sder.m12 = lc.elementResults[i].stressResultantList[0].plate[2] / 1000.0;

                    fdr.slabResults.Add(ser);
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the wall's element range and, for each element, stores the element's own angle and
        /// the first stress resultant's shell and plate values unscaled, unlike the slab reader.
        /// elementResults is indexed directly by mesh element number.
        /// </summary>
        protected bool GetWallDimensioningResults(Loadcase lc, ref WallDimensioningResults wdr, int floor, int wall)
        {
            try
            {
                int eleStart = -1;
                int eleEnd = -1;
                this.GetEleInfo(GenerateMesh_v2.PartOf.Wall, floor, wall, -1, ref eleStart, ref eleEnd);

                wdr.floor = floor;
                wdr.wall = wall;
                wdr.elementResults.Clear();
                for (int i = eleStart; i <= eleEnd; i++)
                {
                    WallElementDimensioningResult wer = new WallElementDimensioningResult();
                    wer.wder = new WallDimElementResult();
                    wer.wder.eleNumber = i;
                    wer.wder.floor = floor;
                    wer.wder.alpha_x = this.femCalc.gm.elementList[i].angle;
                    wer.wder.n11 = lc.elementResults[i].stressResultantList[0].shell[0];
                    wer.wder.n22 = lc.elementResults[i].stressResultantList[0].shell[1];
                    wer.wder.n12 = lc.elementResults[i].stressResultantList[0].shell[2];
                    wer.wder.m11 = lc.elementResults[i].stressResultantList[0].plate[0];
                    wer.wder.m22 = lc.elementResults[i].stressResultantList[0].plate[1];
                    wer.wder.m12 = lc.elementResults[i].stressResultantList[0].plate[2];

                    wdr.elementResults.Add(wer);
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        protected bool FillJoistDimensiongResults(ref JoistDimensioningResults jdr, int lc)
        {
            try
            {
                // An lc, floor or joist outside linearForces throws and yields false.
                JoistForcesBase jf = this.linearForces[lc].floorForces[jdr.floor].joistForces[jdr.joist];

                jdr.elementResults.Clear();
                int eleStart = 0;
                int eleEnd = 0;
                this.GetEleInfo(GenerateMesh_v2.PartOf.Joist, jf.floor, -1, -1, jf.joist, ref eleStart, ref eleEnd);
                for (int eleNr = eleStart; eleNr <= eleEnd; eleNr++)
                {

                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// The three virtual factories let a derived reader supply its own record types, which then
        /// flow through every reader and the zero-result builders.
        /// </summary>
        public virtual WallForcesBase GetEmptyWallForces()
        {
            return new WallForcesBase();
        }

        public virtual JoistForcesBase GetEmptyJoistForces()
        {
            return new JoistForcesBase();
        }

        public virtual SupportForcesBase GetEmptySupportForces()
        {
            return new SupportForcesBase();
        }

        /// <summary>
        /// Builds empty dimensioning results with one floor per gm.build floor and one wall entry
        /// per wall. Each wall's ned_bottom is copied from the bottom normal force of
        /// buildingForces[nedIndex]. If that entry is missing or shaped differently, the exception
        /// gives an empty result with no floors.
        /// </summary>
        protected BuildingDimensioningResults GetZeroBuildingDimensioningResulst(int nedIndex)
        {
            try
            {
                BuildingDimensioningResults bdr = new BuildingDimensioningResults();
                for (int floorNr = 0; floorNr < this.femCalc.gm.build.floors.Count; floorNr++)
                {
                    FloorDimensioningResults fdr = new FloorDimensioningResults();
                    fdr.floor = floorNr;

                    for (int wallNr = 0; wallNr < this.femCalc.gm.build.floors[floorNr].walls.Count; wallNr++)
                    {
                        WallDimensioningResults wdr = new WallDimensioningResults();
                        wdr.floor = floorNr;
                        wdr.wall = wallNr;
                        fdr.wallResults.Add(wdr);
                        wdr.ned_bottom = this.buildingForces[nedIndex].floorForces[floorNr].wallForces[wallNr].F_bottom;
                    }
                    bdr.floorResults.Add(fdr);
                }
                return bdr;
            }
            catch (Exception ex)
            {
                return new BuildingDimensioningResults();
            }
        }

        /// <summary>
        /// Reads eigenvalues.bin and fills eigenFreqResults with one numbered frequency entry per
        /// mode and per-mode and cumulative modal mass factors. The frequency count must equal both
        /// saprX and saprY counts, so ReadDynamic must have run with the same number of modes.
        /// </summary>
        public bool ReadEigenfrequencies()
        {
            try
            {
                BinaryResultReader brr = new BinaryResultReader();
                if (brr.ReadBinaryFile(this.calcPath + "\\eigenvalues.bin") == false)
                    return false;
                if (brr.loadcases.Count == 0)
                    return false;
                // Replaced before the remaining checks, so a failure after this point leaves an
                // empty result instead of the previous one.
                this.eigenFreqResults = new EigenFreqResults();
                Loadcase lc = brr.loadcases[0];
                if (lc.frequencies.Count == 0)
                    return false;
                if (lc.frequencies.Count != this.saprX.Count)
                    return false;
                if (lc.frequencies.Count != this.saprY.Count)
                    return false;
                for (int i = 0; i < lc.frequencies.Count; i++)
                {
                    ResFreq f = new ResFreq();
                    // Modes are numbered from 1.
                    f.Set(lc.frequencies[i], i + 1);
                    eigenFreqResults.freqPeriList.Add(f);
                }

                //Modale Massenfaktoren
                double gmx = lc.totalMassX / 1000.0;
                // Totals are divided by 1000 like the activated masses, so the factors are plain
                // ratios: a total of 250000 and an activated mass of 175000 give 250 and 175, so
                // emfx is 0.7.
                double gmy = lc.totalMassY / 1000.0;
                double gmz = lc.totalMassZ / 1000.0;
                double totalMassX = 0.0;
                double totalMassY = 0.0;
                double totalMassZ = 0.0;
                // Iterates by activatedMass's own count; more entries than saprX values throws and
                // ends in false.
                for (int i = 0; i < lc.activatedMass.Count; i++)
                {
                    ResAntwSpec massFact = new ResAntwSpec();
                    massFact.mode = i+1;
                    massFact.emfx = lc.activatedMass[i][0] / 1000.0 / gmx;
                    massFact.emfy = lc.activatedMass[i][1] / 1000.0 / gmy;
                    massFact.emfz = lc.activatedMass[i][2] / 1000.0 / gmz;
                    massFact.massX = lc.activatedMass[i][0] / 1000.0;
                    massFact.massY = lc.activatedMass[i][1] / 1000.0;
                    massFact.massZ = lc.activatedMass[i][2] / 1000.0;
                    totalMassX += lc.activatedMass[i][0] / 1000.0;
                    totalMassY += lc.activatedMass[i][1] / 1000.0;
                    totalMassZ += lc.activatedMass[i][2] / 1000.0;
                    // The X-direction value is stored for each mode.
                    massFact.aspbeschl = this.saprX[i];
                    eigenFreqResults.ersMassFaktList.Add(massFact);
                }

                // Cumulative factors: the sum of the activated masses over all modes divided by
                // the total mass, e.g. modes of 175 and 50 against 250 give 0.9.
                eigenFreqResults.massFakt.gemfx = totalMassX / gmx;
                eigenFreqResults.massFakt.gemfy = totalMassY / gmy;
                eigenFreqResults.massFakt.gemfz = totalMassZ / gmz;
                eigenFreqResults.massFakt.gmx = gmx;
                eigenFreqResults.massFakt.gmy = gmy;
                eigenFreqResults.massFakt.gmz = gmz;
                eigenFreqResults.massFakt.totalMassX = totalMassX;
                eigenFreqResults.massFakt.totalMassY = totalMassY;
                eigenFreqResults.massFakt.totalMassZ = totalMassZ;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
