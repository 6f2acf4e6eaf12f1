/*
 * Turns a generated building mesh into a text input file for an external FE solver, runs that
 * solver as a separate process and judges each run by scanning the protocol file it leaves. The
 * constructor builds parallel material and section lists from the mesh elements and joists, then
 * stamps every element with its list index. CreateBBInputFile writes nodes, supports, couplings,
 * materials, sections, element records, load cases and, for the eigenvalue run, the dynamic
 * control data. do_fe and do_fe_eigen must follow the matching CreateBBInputFile call and the path
 * setters; they record the outcome in feState and feEigenState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
namespace ZALRINIX {
	#pragma warning disable 1591
	public partial class CalcFeMesh
    {
        /// <summary>
        /// The mesh that every writer reads its nodes, elements and element ranges from. It is not
        /// serialized, so an object restored by ReadFromFile has no mesh until this field is
        /// assigned again; GenerateProfileMapping and the input-file writers all dereference it.
        /// </summary>
        [XmlIgnore]
        public GenerateMesh gm;
        /// <summary>
        /// Index i of both lists becomes number i+1 in the solver input, and the two lists are used
        /// in parallel.
        /// </summary>
        public List<CalcFeMesh.bb_material> materialList = new List<bb_material>();
        /// <summary>
        /// Holds area, torsion and bending values in the same order as materialList, so the entry
        /// at index i is written as section i + 1 and every element's newProfNr equals its
        /// newMatNr.
        /// </summary>
        public List<CalcFeMesh.bb_profile> profileList = new List<bb_profile>();
        /// <summary>
        /// Material and section values for the extra slab-beam entry that is appended to both lists
        /// when simple walls and slab beams are enabled. They are read only while the lists are
        /// built, so after changing them the lists must be rebuilt (GenerateProfileMapping or the
        /// eigenvalue file writer) before they reach the input file.
        /// </summary>
        public double BeamEmod;
        public double BeamAlphat;
        public double BeamQ;
        public double BeamRo;
        public double BeamArea;
        public double BeamI1;
        public double BeamI2;
        public double BeamI3;
        /// <summary>
        /// Equals 1000 / 9.81.
        /// </summary>
        private double bulkDensityFactor = 101.9367991845056;
        /// <summary>
        /// An Error in feState makes CreateBBInputFile and do_fe return early, while an Error in
        /// feEigenState stops only do_fe_eigen. None is the value before any solver run has
        /// finished.
        /// </summary>
        public enum FeState
        {
            Ok,
            Error,
            None
        }
        /// <summary>
        /// Prepended directly to _bubpath, with no separator added, to form the solver executable
        /// path in do_fe and do_fe_eigen.
        /// </summary>
        private string _startpath = "";
        private string _bubpath = "";
        /// <summary>
        /// Working folder of the solver: fe.ein, fe_eigen.ein, their .prt protocols and the tmp
        /// subfolder all lie below it, joined with a backslash.
        /// </summary>
        private string _calcpath = "";
        public delegate void MsgHandler(string msg);
        [XmlIgnore]
        public CalcFeMesh.MsgHandler Message;
        /// <summary>
        /// One list per floor holding the 1-based numbers of the joist direction nodes, indexed
        /// [floor][joist]. WriteJoistDirectionData fills it and WriteJoistElementData reads it, so
        /// both must run within the same input file, in that order.
        /// </summary>
        private List<List<int>> joistDirectionPoints = new List<List<int>>();
        /// <summary>
        /// Node pairs already coupled wall to wall, stored as {partner, node}; containsArray checks
        /// it in both orders.
        /// </summary>
        private List<int[]> nodePairs = new List<int[]>();
        /// <summary>
        /// Tolerance in model units, cm, used in the coordinate search for coupling partners. The
        /// constructor overwrites it with gm.pm.distanceLimit.
        /// </summary>
        private double distLimit = 2.0;

        /// <summary>
        /// A single Process object reused by do_fe, do_fe_eigen and abort; each run sets new
        /// StartInfo and closes it when finished, and abort kills whichever run is active.
        /// </summary>
        private System.Diagnostics.Process pc = new System.Diagnostics.Process();
        /// <summary>
        /// Stays 0 until an input file has been written, which keeps the plain solver build; it is
        /// overwritten by every CreateBBInputFile call, static or dynamic.
        /// </summary>
        private int numberOfFreq;
        /// <summary>
        /// Counts wall nodes on a coupling edge for which no partner node was found; it is reset at
        /// the start of each input file.
        /// </summary>
        private int coupleErrors;
        // Ist der Hashwert aktiv?
        private bool useHash = true;
        /// <summary>
        /// Outcome of building the lists, writing fe.ein and the static run.
        /// </summary>
        public CalcFeMesh.FeState feState = CalcFeMesh.FeState.None;
        /// <summary>
        /// Outcome of the eigenvalue run; also set when writing fe_eigen.ein fails.
        /// </summary>
        public CalcFeMesh.FeState feEigenState = CalcFeMesh.FeState.None;

        /// <summary>
        /// Suppresses the message boxes in do_fe and do_fe_eigen; the parameterless overloads pass
        /// this value on.
        /// </summary>
        public bool silent = false;

        /// <summary>
        /// Leere Message-Funktion um null-Fehler zu vermeiden.
        /// </summary>
        /// <param name="msg"></param>
        public void EmptyMessage(string msg)
        {
        }

        /// <summary>
        /// Hauptkonstruktor für FE-Geometriegenerierung-
        /// Erstellt auch MaterialProfilList aus gm.materiallist, gm.profilelist;
        /// Setzt auch die materialId/profilId in die Elemente des GMs
        /// </summary>
        /// <param name="gm"></param>
        public CalcFeMesh(GenerateMesh gm, MsgHandler Message)
        {
            // A null handler is replaced by EmptyMessage so every later Message.Invoke has a
            // target.
            if (Message != null)
            {
                this.Message = Message;
            }
            else
            {
                this.Message = new MsgHandler(this.EmptyMessage);
            }
            this.gm = gm;

            // The lists are emptied first because an element's material number is its index in
            // them; leftover entries would shift every number written later.
            materialList.Clear();
            profileList.Clear();
            // The lists must exist before setMatProfId, which looks every element up in them.
            // Either failure only marks feState, so the constructor itself never throws from these
            // steps.
            if (!this.generateMaterialProfileList(true))
                feState = CalcFeMesh.FeState.Error;
            if (!this.setMatProfId())
                feState = CalcFeMesh.FeState.Error;

            // Taken over after the lists are built, which do not use it; only the coupling and
            // slab-node searches read distLimit.
            distLimit = gm.pm.distanceLimit;
        }


        /// <summary>
        /// Leerer Konstruktor für statisches readFromFile...
        /// </summary>
        public CalcFeMesh()
        {
            // XmlSerializer needs this parameterless constructor. gm stays null here, so a
            // deserialized object needs a mesh assigned before it can write input files.
            Message = new MsgHandler(this.EmptyMessage);
        }

        /// <summary>
        /// Rebuilds the lists and element numbers exactly as the main constructor does, for use
        /// after the mesh or the Beam values change. A successful rebuild does not reset an earlier
        /// Error in feState.
        /// </summary>
        public void GenerateProfileMapping()
        {
            materialList.Clear();
            profileList.Clear();
            if (!this.generateMaterialProfileList(true))
                feState = CalcFeMesh.FeState.Error;
            if (!this.setMatProfId())
                feState = CalcFeMesh.FeState.Error;
        }


        /// <summary>
        /// Erstellen der Material- und Querschnittslisten: one entry (same index in both lists) for each
        /// slab or roof of a floor and each wall, support and simple wall met in gm.elementList, then one
        /// for each joist, read from the building's materials (matLists); with slab beams the values Beam*
        /// make the last entry. The flag (true: static run, false: eigenvalue run) does not change the lists.
        /// </summary>
        private bool generateMaterialProfileList(bool staticRun)
        {
            try
            {
                // Elements are visited in mesh order, so the list order, and with it every
                // material number, follows the order in which each floor, wall or support first
                // appears.
                foreach (GenerateMesh.Element e in gm.elementList)
                {
                    // An entry's key is part, floor, wall number (walls and simple walls only) and
                    // support number (supports only), with -1 in unused slots. Slabs and roofs
                    // therefore get one entry per floor; for example 300 slab elements on floor 2
                    // produce a single entry.
                    int wall = (e.partOf == GenerateMesh.PartOf.Wall || e.partOf == GenerateMesh.PartOf.SimpleWall) ? e.wallNr : -1;
                    int support = e.partOf == GenerateMesh.PartOf.Support ? e.supportNr : -1;
                    if (materialList.Exists(m => m.partOf == e.partOf && m.floor == e.floorNr && m.wall == wall && m.support == support))
                        continue;
                    // The four collections are searched together, but the type filter takes
                    // MaterialSupport for supports, MaterialWall for walls and simple walls and
                    // MaterialSlab for everything else, so an object of the wrong kind with a
                    // matching Id is passed over.
                    Material mat = Basics.matLists.materials.Concat(Basics.matLists.materialsSlab).Concat(Basics.matLists.materialsRoof).Concat(Basics.matLists.materialsSupport)
                        .FirstOrDefault(x => x.Id == e.matId && (e.partOf == GenerateMesh.PartOf.Support ? x is MaterialSupport : e.partOf == GenerateMesh.PartOf.Wall || e.partOf == GenerateMesh.PartOf.SimpleWall ? x is MaterialWall : x is MaterialSlab));
                    // A missing material ends the build with false; the entries added before it
                    // stay in the lists.
                    if (mat == null)
                        return false;
                    bb_profile prof = new bb_profile { partOf = e.partOf, desc = e.partOf.ToString(), m_desc = mat.Name, floor = e.floorNr, wall = wall, support = support };
                    // For slabs and roofs the section value is the thickness, for walls the width;
                    // only supports use a cross-section area here.
                    if (mat is MaterialSlab)
                        prof.area = ((MaterialSlab)mat).Thickness;
                    else if (mat is MaterialSupport)
                        prof.area = ((MaterialSupport)mat).Area;
                    else if (e.partOf == GenerateMesh.PartOf.Wall)
                        prof.area = ((MaterialWall)mat).Width;
                    else
                    {
                        // a simple wall is a column of the wall's thickness t and length l
                        double t = ((MaterialWall)mat).Width;
                        // First throws when no simple wall with this number exists on the floor;
                        // the catch below turns that into a false result.
                        double l = gm.pm.preparedBuilding.floors[e.floorNr].simplewalls.First(w => w.wallnr == e.wallNr).orgwidth;
                        // Example: t = 20 and l = 100 give area 2000, I1 = 100·20³/3 ≈ 266667, I2
                        // = 100·20³/12 ≈ 66667 and I3 = 20·100³/12 ≈ 1666667.
                        prof.area = t * l;
                        prof.I1 = l * t * t * t / 3.0;
                        prof.I2 = l * t * t * t / 12.0;
                        prof.I3 = t * l * l * l / 12.0;
                    }
                    // Material and section are appended together, so index i names the same
                    // building part in both lists.
                    materialList.Add(newMaterial(mat, e.partOf, e.floorNr, wall, support, -1));
                    profileList.Add(prof);
                }
                // Joists follow all mesh entries with one entry per joist, even when joists share
                // a material, so getJoistMatId and getJoistProfId can find each one by floor and
                // joist number.
                for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
                {
                    foreach (PrepareMesh._joist j in gm.pm.preparedBuilding.floors[floor].joists)
                    {
                        // Only MaterialJoist objects are considered; an unknown material_id again
                        // ends the build with false.
                        MaterialJoist mat = Basics.matLists.materialsJoist.OfType<MaterialJoist>().FirstOrDefault(x => x.Id == j.material_id);
                        if (mat == null)
                            return false;
                        materialList.Add(newMaterial(mat, GenerateMesh.PartOf.Joist, floor, -1, -1, j.joistnr));
                        profileList.Add(new bb_profile { partOf = GenerateMesh.PartOf.Joist, desc = GenerateMesh.PartOf.Joist.ToString(), m_desc = mat.Name, floor = floor, joist = j.joistnr, joistType = mat.JoistType,
                            area = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche]), I1 = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It]),
                            I2 = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy]), I3 = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz]),
                            // offset of the joist's axis from the slab: half its depth
                            e = mat.D0 / 2.0 });
                    }
                }
                // The slab-beam entry is appended to both lists under the same condition, which
                // keeps them the same length and puts it at the last index.
                if (gm.pm.simpleWalls && gm.pm.slabBeam)
                    materialList.Add(new bb_material { desc = "Deckenbalken", emodul = BeamEmod, q = BeamQ, ro = BeamRo, alpha_t = BeamAlphat });
                if (gm.pm.simpleWalls && gm.pm.slabBeam)
                    profileList.Add(new bb_profile { desc = "Deckenbalken", area = BeamArea, I1 = BeamI1, I2 = BeamI2, I3 = BeamI3 });
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as an unknown floor index, is reported only as false.
                return false;
            }
        }

        private bb_material newMaterial(Material mat, GenerateMesh.PartOf partOf, int floor, int wall, int support, int joist)
        {
            return new bb_material { partOf = partOf, desc = partOf.ToString(), m_desc = mat.Name, floor = floor, wall = wall, support = support, joist = joist,
                emodul = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]), q = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]),
                ro = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]), alpha_t = Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]) };
        }

        /// <summary> 
        /// Uebergabe der Material und Profildaten anhand der FE-Elemente
        /// </summary>
        /// <returns></returns>
        private bool setMatProfId()
        {
            try
            {
                // Each element scans the list in order and takes the first entry whose key fits
                // its part: slabs and roofs match on floor only, supports also on the support
                // number, walls and simple walls also on the wall number. Elements of any other
                // part keep the numbers they already had.
                foreach (GenerateMesh.Element e in gm.elementList)
                {
                    foreach (CalcFeMesh.bb_material m in materialList)
                    {
                        if (e.partOf == GenerateMesh.PartOf.Roof)
                        {
                            if (e.partOf == m.partOf && e.floorNr == m.floor)
                            {
                                // Both numbers are the same index because the material and section
                                // lists run in parallel.
                                e.newMatNr = materialList.IndexOf(m);
                                e.newProfNr = materialList.IndexOf(m);
                                break;
                            }
                        }
                        else if (e.partOf == GenerateMesh.PartOf.Slab)
                        {
                            if (e.partOf == m.partOf && e.floorNr == m.floor)
                            {
                                e.newMatNr = materialList.IndexOf(m);
                                e.newProfNr = materialList.IndexOf(m);
                                break;
                            }
                        }
                        else if (e.partOf == GenerateMesh.PartOf.Support)
                        {
                            if (e.partOf == m.partOf && e.floorNr == m.floor && e.supportNr == m.support)
                            {
                                e.newMatNr = materialList.IndexOf(m);
                                e.newProfNr = materialList.IndexOf(m);
                                break;
                            }
                        }
                        else if (e.partOf == GenerateMesh.PartOf.Wall)
                        {
                            if (e.partOf == m.partOf && e.floorNr == m.floor && e.wallNr == m.wall)
                            {
                                e.newMatNr = materialList.IndexOf(m);
                                e.newProfNr = materialList.IndexOf(m);
                                break;
                            }
                        }
                        else if (e.partOf == GenerateMesh.PartOf.SimpleWall && e.partOf == m.partOf && e.floorNr == m.floor && e.wallNr == m.wall)
                        {
                            e.newMatNr = materialList.IndexOf(m);
                            e.newProfNr = materialList.IndexOf(m);
                            break;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Setzen des Startpfads der .exe
        /// </summary>
        public string startpath
        {
            set
            {
                // Only stored; do_fe and do_fe_eigen put it in front of the _bubpath value.
                this._startpath = value;
            }
        }
        /// <summary>
        /// Setzen des BUBPATHs
        /// </summary>
        /// <remarks>Pfad zum Verzeichnis "dat_basics"</remarks>
        public string bubpath
        {
            set
            {
                // Second part of the executable path. do_fe_eigen replaces the text bubrec.exe in
                // a copy of it when many frequencies are requested.
                this._bubpath = value;
            }
        }
        /// <summary>
        /// Setzen des CALCPATHs
        /// </summary>
        /// <remarks>Pfad zum Verzeichnis "dat_basics"</remarks>
        public string calcpath
        {
            set
            {
				// Folder for the input files, the .prt protocols and the tmp subfolder handed to
				// the solver.
				this._calcpath = value;
			}
		}

		/// <summary>
		/// Erstellen der Eingabedatei für das FE-Rechenprogramm
		/// </summary>
		public void CreateBBInputFile (bool dynamic)
        {
			// Uses a default set of spectrum values and 12 eigenfrequencies plus 8 control
			// frequencies. The wind arrays are empty, so every wind case falls back to the fixed
			// value 10.0.
			CreateBBInputFile(dynamic, 0.8, 1.0, 0.1, 0.3, 2, 0.05, 1.5, new double[]{}, new double[] { }, new double[] { },
						new double[] { }, 12, 8, 1, 1, 1.5, 1.5, 1.0, false, false);
		}
		/// <summary>
		/// Erstellen der Eingabedatei für das FE-Rechenprogramm
		/// </summary>
		public void CreateBBInputFile(bool dynamic, double ag, double S, double tb, double tc, double td, double daempf, double gammaI,
                        double[] windX, double[] windY, double[] windXNeg, double[] windYNeg, int nrEf, int nrKf, int cqc, int komb,
                        double bfq_x, double bfq_y, double bfq_z, bool customSpectrum, bool useNegWindLoad)
        {
            // Declared outside the try so the finally block can close it whatever happened.
            TextWriter tw = null;
			try
			{
                // Reset for each input file, so it counts only the failures of this file.
                coupleErrors = 0;
                // Stored for do_fe_eigen, which chooses the solver executable from this count.
                numberOfFreq = nrEf + nrKf;
                // Returns before any file is opened, so an input file from an earlier run stays as
                // it was.
                if (this.feState == CalcFeMesh.FeState.Error)
                    return;
                string path = "";
                if (!dynamic)
                {
                    // The static and the eigenvalue run use separate input files, so both can
                    // exist side by side.
                    path = _calcpath + "\\fe.ein";
                }
                else
                {
                    path = _calcpath + "\\fe_eigen.ein";
                }
				// The false argument overwrites an existing file instead of appending to it.
				tw = new StreamWriter(path, false);


                if (dynamic)
                {
                    // The eigenvalue run rebuilds the material and section lists with the flag set
                    // to false. This replaces the lists made in the constructor, so element
                    // numbers are reassigned before anything is written.
                    this.materialList.Clear();
                    this.profileList.Clear();
                    if (!this.generateMaterialProfileList(false))
                        feState = CalcFeMesh.FeState.Error;
                    if (!this.setMatProfId())
                        feState = CalcFeMesh.FeState.Error;

                    // The free spectrum block must come before the "$$ff" header, so it is written
                    // first into the same file.
                    if (customSpectrum)
                        this.CreateCustomSpecFile(tw, bfq_x, bfq_y, bfq_z, gammaI, ag);
                }



                // Record lines start with a space and their record number; lines beginning with
                // three spaces are headings between the record groups.
                tw.WriteLine("$$ff");
				tw.WriteLine("");
				tw.WriteLine(" 10 Beschreibung");
				tw.WriteLine(" 11 weitere Beschreibung");
				tw.WriteLine(" 12 1");
                // Record 13 declares the units s, kN and m. All coordinates and loads below must
                // be in these units.
                tw.WriteLine(" 13 9 0 2 s kN m 0 0 0 0 0 0 0 0");
				tw.WriteLine("   ");
				// Each mesh node becomes a record 23 numbered newNumber + 1, since the solver
				// counts from 1. Example: a node at x = 250 is written as 2.500000, right-aligned
				// in 14 characters with invariant decimal points.
				tw.WriteLine("   Knotendaten: "+ gm.nodeList.Count);
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");
				foreach (GenerateMesh.Node n in gm.nodeList)
				{
					// x y und z in Meter fuer kN-m-rad
					tw.WriteLine(" 23 0 0 "
						+ string.Format("{0,6}",(n.newNumber + 1))
						+ " " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", n.x / 100)
						+ " " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", n.y / 100)
						+ " " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", n.z / 100));
				}

				// Has to run right after the mesh nodes, because the direction nodes take the
				// numbers following the last mesh node, and before WriteJoistElementData, which
				// reads the list it fills.
				this.WriteJoistDirectionData(tw);

				tw.WriteLine("   ");
				tw.WriteLine("   Freiheitsgrade: ");
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");
				foreach (GenerateMesh.Node n in gm.nodeList)
				{
					// Every node at z == 0 is fixed in all degrees of freedom. The comparison is
					// exact, so base nodes must have z exactly 0.
					if (n.z == 0.0)
						tw.WriteLine(" 24 " + string.Format("{0,6}", (n.newNumber + 1)) + " 0 0 0 0 0 0 0 0");
				}

                // Wall-to-slab couplings are written per floor and wall; WriteCouplingData takes
                // only the nodes on the top or bottom edge of each wall.
                if (gm.pm.coupleSlab)
                {
					for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
					{
						for (int wall = 0; wall < gm.pm.preparedBuilding.floors[floor].nrwalls; wall++)
						{
							this.WriteCouplingData(tw, floor, wall);
						}
					}
				}

                // nodePairs must be emptied per input file. Otherwise pairs written for an earlier
                // file would suppress couplings in this one.
                this.nodePairs.Clear();
				// Middle couplings are written only for couplingMethod values below 4.
				if (gm.pm.coupleWall && gm.pm.couplingMethod < 4)
				{
					// Wall-to-wall couplings use the nodes strictly between the bottom and top of
					// each floor's walls.
					for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
					{
						for (int wall = 0; wall < gm.pm.preparedBuilding.floors[floor].nrwalls; wall++)
						{
							this.WriteMiddleCouplingData(tw, floor, wall);
						}
					}
				}

				tw.WriteLine("   ");
				tw.WriteLine("   Material: ");
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");
				// One record 30 per list entry, numbered i + 1, the same number record 36 uses for
				// elements of that part. Density is written with nine decimals, the other three
				// values with six.
				for (int i = 0; i < materialList.Count; i++)
				{
					tw.WriteLine("   " + materialList[i].desc + "(" + materialList[i].m_desc + ")");
					tw.WriteLine(" 30 0 "
						+ (i + 1) + " "
						+ string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", materialList[i].emodul) + " "
						+ string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", materialList[i].q) + " "
                        + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000000}", materialList[i].ro) + " "
                        + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", materialList[i].alpha_t) + "  .0 .0 .0 .0 .0 .0");
				}
				tw.WriteLine("   ");
				tw.WriteLine("   Querschnitt: ");
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");
				// Record 31 has three layouts: simple walls give area and three moments in fixed
				// notation, joists the same four values in G notation, and every other part the
				// area alone.
				for (int i = 0; i < profileList.Count; i++)
				{
					if (profileList[i].partOf == GenerateMesh.PartOf.SimpleWall)
					{
						tw.WriteLine("   " + profileList[i].desc + "(" + profileList[i].m_desc + ")");
						tw.WriteLine(" 31 0 "
							+ (i + 1) +" "
							+ string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", profileList[i].area) + " "
							+ string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", profileList[i].I1) + " "
							+ string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", profileList[i].I2) + " "
							+ string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", profileList[i].I3));
					}
					else if (profileList[i].partOf == GenerateMesh.PartOf.Joist)
					{
						tw.WriteLine("   " + profileList[i].desc + "(" + profileList[i].m_desc + ")");
						// G keeps small values readable: a moment of 3E-07 is written as 3E-07,
						// while six fixed decimals would give 0.000000.
						tw.WriteLine(" 31 0 "
							+ (i + 1) +" "
							+ string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", profileList[i].area) + " "
							+ string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", profileList[i].I1) + " "
							+ string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", profileList[i].I2) + " "
							+ string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", profileList[i].I3));
					}
					else
					{
						tw.WriteLine("   " + profileList[i].desc + "(" + profileList[i].m_desc + ")");
						tw.WriteLine(" 31 0 " + (i + 1) +" " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", profileList[i].area));
					}
				}
                // Record 32 follows for joists of type 1 only; it starts with the section number i
                // + 1 and carries the offset e in two places.
                for (int i = 0; i < profileList.Count; i++)
                {
                    if (profileList[i].partOf == GenerateMesh.PartOf.Joist && profileList[i].joistType == 1)
                    {
                        tw.WriteLine(" 32 " + (i+1) + " 0 0 " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", profileList[i].e)
                            + " 0 0 " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", profileList[i].e) + " 0 0 ");
                    }
                }
                tw.WriteLine("   ");
				tw.WriteLine("   Zwischenknotengruppen: ");
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine(" 35 1 1 1 2 3 4");
				tw.WriteLine(" 35 1 2 1 2 3 ");
				tw.WriteLine("   ");
				tw.WriteLine("   Material und Querschnittszuordnung: "+ gm.elementList.Count);
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");
				// für jedes Element
				for (int i = 0; i < gm.elementList.Count; i++)
				{
                    // In record 36, hexahedra are written as 1 and prisms as 2. Any other element
                    // type is written as 0.
                    string elementType = "0";
                    // Element numbers in record 36 are the list position i + 1, and the material
                    // and section numbers are the stored indices plus one.
                    if (gm.elementList[i].eleType == GenerateMesh.ElementType.Quad)
						elementType = "1";
					else if (gm.elementList[i].eleType == GenerateMesh.ElementType.Triangle)
                        elementType = "2";
					else
					{
                        // unbekannt, also Tetratetraeder
						elementType = "0";
					}
                    // new_number Lfd. Nr
                    tw.WriteLine(" 36 " + string.Format("{0,6}", (i + 1)) + string.Format("{0,6}", (gm.elementList[i].newMatNr + 1)) + " "
                        + string.Format("{0,6}", (gm.elementList[i].newProfNr + 1)) + " 0 " + elementType + " 0 0 0 0");
                }
                // Unterzüge
                this.WriteJoistMaterialData(tw);

                // Slab-beam assignments come after the joist ones because their element numbers
                // continue after the last joist segment.
                if (gm.pm.simpleWalls && gm.pm.slabBeam)
                {
                    this.WriteSlabBeamMatData(tw);
                }

				tw.WriteLine("   ");
				tw.WriteLine("   Elementdaten: " + gm.elementList.Count);
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");

                // Record 37 numbers mesh elements by new_number + 1 and lists their nodes by
                // newNode + 1.
                foreach(GenerateMesh.Element e in gm.elementList)
                {
                    // Element type codes for record 37: hexahedron 215, prism 212, column triangle
                    // 111, other surface triangle 101. Any other type gets 0 and no line, so its
                    // element number is left out.
                    int elementType = 0;
                    if (e.eleType == GenerateMesh.ElementType.Quad)
                        elementType = 215;
                    else if (e.eleType == GenerateMesh.ElementType.Triangle)
                        elementType = 212;
                    else if (e.eleType == GenerateMesh.ElementType.Line)
                    {
                        if (e.partOf == GenerateMesh.PartOf.SimpleWall)
                            elementType = 111;
                        else
                            elementType = 101;                        
                    }

                    // Triangles list three nodes and quads four; simple-wall lines list three
                    // nodes, other lines two.
                    if (e.eleType == GenerateMesh.ElementType.Triangle)
					{
						tw.WriteLine(" 37 0 " + elementType + " " + string.Format("{0,6}", (e.new_number + 1))
							+ " " + string.Format("{0,6}", (e.newNode1 + 1))
							+ " " + string.Format("{0,6}", (e.newNode2 + 1))
							+ " " + string.Format("{0,6}", (e.newNode3 + 1)) + " 0 0 0 0");
					}
					if (e.eleType == GenerateMesh.ElementType.Quad)
					{
						tw.WriteLine(" 37 0 " + elementType + " " + string.Format("{0,6}", (e.new_number + 1))
							+ " " + string.Format("{0,6}", (e.newNode1 + 1))
							+ " " + string.Format("{0,6}", (e.newNode2 + 1))
							+ " " + string.Format("{0,6}", (e.newNode3 + 1))
						    + " " + string.Format("{0,6}", (e.newNode4 + 1)) + " 0 0 0 0");
					}
					// The line case must also write simple-wall lines with their third node; the
					// other line elements get only their two end nodes.
					if (e.eleType == GenerateMesh.ElementType.Line)
                    {
                        if (e.partOf == GenerateMesh.PartOf.SimpleWall)
                        {
                            tw.WriteLine(" 37 0 " + elementType + " " + string.Format("{0,6}", (e.new_number + 1))
                            + " " + string.Format("{0,6}", (e.newNode1 + 1))
                            + " " + string.Format("{0,6}", (e.newNode2 + 1))
                            + " " + string.Format("{0,6}", (e.newNode3 + 1)) + " 0 0 0 0");
                        }
                        else
                        {
                            tw.WriteLine(" 37 0 " + elementType + " " + string.Format("{0,6}", (e.new_number + 1))
                            + " " + string.Format("{0,6}", (e.newNode1 + 1))
                            + " " + string.Format("{0,6}", (e.newNode2 + 1)) + " 0 0 0 0");
                        }
                    }
				}

                // Joist elements have to follow the mesh elements. This call also refills each
                // joist's eleNumbers, which the self-weight range below reads.
                this.WriteJoistElementData(tw);

				if (gm.pm.simpleWalls && gm.pm.slabBeam)
				{
					this.WriteSlabBeamData(tw);
				}

				tw.WriteLine("   ");
				tw.WriteLine("    Lastfaelle: ");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Load case counter. In order: 1 self weight, 2 additional dead loads, 3 live load
                // 1 (zeroed), 4 live load 2 (roof only), 5 to 8 wind +X, +Y, -X and -Y. From 9 on
                // there is one extra live load case per slab or roof range.
                int element = 1;

				tw.WriteLine("   Eigengewicht");
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");
                // The self-weight range must also cover the joist elements appended after the
                // mesh. Starting from elementList.Count, it is raised to the highest joist element
                // number. This uses the eleNumbers filled by WriteJoistElementData.
                int minEle = gm.elementList.Count;
                // Example: 500 mesh elements and joists with 3 and 2 segments give eleNumbers 500
                // to 504 and minEle 505.
                for(int floor=0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
                {
                    for(int joist=0; joist < gm.pm.preparedBuilding.floors[floor].joists.Count;joist++)
                    {
                        foreach(int eleId in gm.pm.preparedBuilding.floors[floor].joists[joist].eleNumbers)
                        {
                            minEle = Math.Max(minEle, eleId + 1);
                        }
                    }
                }
				// Load case 1 is a single record 43 ending at element minEle.
				tw.WriteLine(" 43 " + element + " 1 0 0 -1 " + minEle + " 1 0 0");
				tw.WriteLine("   ");
				element++;

				tw.WriteLine("   Zusaetzliche staendige Lasten");
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");
			 
				// Only slab and roof ranges get a record; wall and other ranges are skipped, and
				// all records share one load case number.
				foreach (GenerateMesh.elementCountInfo e in gm.elementCountInfoList)
				{
					double v = 1.0;
					if (e.partOf == GenerateMesh.PartOf.Slab || e.partOf == GenerateMesh.PartOf.Roof)
					{
						if (e.partOf == GenerateMesh.PartOf.Roof)
						{
							tw.WriteLine("   Dach");
							tw.WriteLine("   Zusaetzliches Eigengewicht: " + gm.build.floors[e.floor].slab.Material.SelfWeight2.ToString("f2"));
							// A roof floor's slab material is assumed to be a MaterialSlab_roof. A
							// different type throws, and the whole file ends up in the error path.
							tw.WriteLine("   Eigengewicht Dach: " + ((MaterialSlab_roof)gm.build.floors[e.floor].slab.Material).RoofSelfWeight.ToString("f2"));
							tw.WriteLine("   -------------------------------------------------------");
							tw.WriteLine("   ");
							// Roof additional load = SelfWeight2 + RoofSelfWeight. It is written
							// with a negative sign, that is, acting downward.
							v = gm.build.floors[e.floor].slab.Material.SelfWeight2;
							v += ((MaterialSlab_roof)gm.build.floors[e.floor].slab.Material).RoofSelfWeight;
						}
						else
						{
							// Slab headings count floors from 1, while e.floor is 0-based.
							tw.WriteLine("   Decke " + (e.floor + 1));
                            // With a single floor plan, every slab uses the loads of floor 0.
                            if (gm.build.SingleFloorPlan)
                            {
                                v = gm.build.floors[0].slab.Material.SelfWeight2;
                                tw.WriteLine("   Zusaetzliches Eigengewicht: " + gm.build.floors[0].slab.Material.SelfWeight2.ToString("f2"));
                            }
                            else
                            {
                                v = gm.build.floors[e.floor].slab.Material.SelfWeight2;
                                tw.WriteLine("   Zusaetzliches Eigengewicht: " + gm.build.floors[e.floor].slab.Material.SelfWeight2.ToString("f2"));
                            }
						tw.WriteLine("   -------------------------------------------------------");
						tw.WriteLine("   ");
						}

						// The range runs from startElement + 1 to endElement + 1 in the solver's
						// 1-based numbering. The load is negated and written with two decimals, so
						// a roof with SelfWeight2 1.5 and RoofSelfWeight 0.5 gives -2.00.
						tw.WriteLine(" 44 " + element + " 1 " + (e.startElement + 1) + " 0 0 " + String.Format(
							System.Globalization.NumberFormatInfo.InvariantInfo, "{0,5:0.00}", -v) + " "
							+ (e.endElement + 1) + " 1 0 0");
						tw.WriteLine("   ");
					}
				}
				// The case number is raised once after the loop, not per range, so every range
				// above shares case 2.
				element++;

				tw.WriteLine("   ");
				tw.WriteLine("   Verkehrslasten 1");
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");
				foreach (GenerateMesh.elementCountInfo e in gm.elementCountInfoList)
				{
					double v = 1.0;
					if (e.partOf == GenerateMesh.PartOf.Slab || e.partOf == GenerateMesh.PartOf.Roof)
					{
						if (e.partOf == GenerateMesh.PartOf.Roof)
						{
							tw.WriteLine("   Dach");
							v = gm.build.floors[e.floor].slab.Material.LiveLoad1;
							tw.WriteLine("   Verkehrslast: " + gm.build.floors[e.floor].slab.Material.LiveLoad1.ToString("f2"));
						}
						else
						{
							tw.WriteLine("   Decke " + (e.floor + 1));
                            if (gm.build.SingleFloorPlan)
                            {
                                v = gm.build.floors[0].slab.Material.LiveLoad1;
                                tw.WriteLine("   Verkehrslast: " + gm.build.floors[0].slab.Material.LiveLoad1.ToString("f2"));
                            }
                            else
                            {
                                v = gm.build.floors[e.floor].slab.Material.LiveLoad1;
                                tw.WriteLine("   Verkehrslast: " + gm.build.floors[e.floor].slab.Material.LiveLoad1.ToString("f2"));
                            }
                        }
						// Live load 1 is deliberately written as 0 in this case so that dead and
						// live load stay separate. The actual live loads follow as individual
						// cases from load case 9 on.
						v = 0.0; // Annull -> Teilung in Eigen- und Verkehrsgewicht
						tw.WriteLine("   -------------------------------------------------------");
						tw.WriteLine("   ");

						// Since v was zeroed, every range gets a zero load here; the record still
						// keeps load case 3 in the file.
						tw.WriteLine(" 44 " + element + " 1 " + (e.startElement + 1) + " 0 0 " + String.Format(
							System.Globalization.NumberFormatInfo.InvariantInfo, "{0,5:0.00}", -v) + " "
							+ (e.endElement + 1) + " 1 0 0");
						tw.WriteLine("   ");
					}
				}
				element++;

				tw.WriteLine("   ");
				tw.WriteLine("   Verkehrslasten 2");
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");
				// Only roof ranges get live load 2, and the load case number is not advanced after
				// this block, so the wind X increment below yields case 5.
				foreach (GenerateMesh.elementCountInfo e in gm.elementCountInfoList)
				{
					double v = 1.0;
					if (e.partOf == GenerateMesh.PartOf.Slab || e.partOf == GenerateMesh.PartOf.Roof)
					{
						if (e.partOf == GenerateMesh.PartOf.Roof)
						{
							tw.WriteLine("   Dach");
							v = gm.build.floors[e.floor].slab.Material.LiveLoad2;
							tw.WriteLine("   Verkehrslast 2: " + gm.build.floors[e.floor].slab.Material.LiveLoad2.ToString("f2"));
							tw.WriteLine("   -------------------------------------------------------");
							tw.WriteLine("   ");

							tw.WriteLine(" 44 " + element + " 1 " + (e.startElement + 1) + " 0 0 " + String.Format(
								System.Globalization.NumberFormatInfo.InvariantInfo, "{0,5:0.00}", -v) + " "
								+ (e.endElement + 1) + " 1 0 0");
							tw.WriteLine("   ");
						}
					}
				}

				tw.WriteLine("   ");
				tw.WriteLine("   Wind in X-Richtung");
				tw.WriteLine("   -------------------------------------------------------");
				tw.WriteLine("   ");
				element++;
				// Wind loads apply only to slab and roof ranges, with one load case per direction.
				foreach (GenerateMesh.elementCountInfo e in gm.elementCountInfoList)
				{
					// 10.0 is used when no usable per-floor wind forces are given, or when the
					// floor lies beyond the arrays.
					double v = 10.0;
					// Both positive arrays must have the same non-zero length; then e.floor <
					// windX.Length also bounds windY.
					if (windX.Length == windY.Length && windX.Length > 0)
                    {
                        if(e.floor < windX.Length)
                        {
                            // The area is taken from the prepared floor polygons, not from the
                            // mesh elements.
                            double area = gm.pm.preparedBuilding.floors[e.floor].slab.poly.Area();
                            foreach(PrepareMesh._hole h in gm.pm.preparedBuilding.floors[e.floor].holes)
                            {
                                area -= h.poly.Area();
                            }
                            // Slab area minus holes, converted from cm² to m². Example: a 1000 ×
                            // 800 cm slab gives 80 m², and a floor force of 40 kN becomes 0.5
                            // kN/m².
                            area /= 10000;
                            v = windX[e.floor] / area;
                        }
					}
					if (e.partOf == GenerateMesh.PartOf.Slab || e.partOf == GenerateMesh.PartOf.Roof)
					{
						// For X the load goes into the first of the three value fields, for Y into
						// the second. Unlike the dead loads, the value is written with full
						// precision via ToString.
						tw.WriteLine(" 44 " + element + " 3 " + (e.startElement + 1) + " " + v.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + " 0 0 "
							+ (e.endElement + 1) + " 1 0 0");
					}
				}
                tw.WriteLine("   ");
                tw.WriteLine("   Wind in Y-Richtung");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                element++;
                foreach (GenerateMesh.elementCountInfo e in gm.elementCountInfoList)
                {
                    double v = 10.0;
                    if (windX.Length == windY.Length && windX.Length > 0)
                    {
                        if (e.floor < windX.Length)
                        {
                            double area = gm.pm.preparedBuilding.floors[e.floor].slab.poly.Area();
                            foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[e.floor].holes)
                            {
                                area -= h.poly.Area();
                            }
                            area /= 10000;
                            v = windY[e.floor] / area;
                        }
                    }
                    if (e.partOf == GenerateMesh.PartOf.Slab || e.partOf == GenerateMesh.PartOf.Roof)
                    {
                        tw.WriteLine(" 44 " + element + " 3 " + (e.startElement + 1) + " 0 " + v.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + " 0 "
                            + (e.endElement + 1) + " 1 0 0");
                    }
                }
                tw.WriteLine("   ");
                tw.WriteLine("   Wind in -X-Richtung");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                element++;
                // Load case 7: the same pattern with the sign reversed.
                foreach (GenerateMesh.elementCountInfo e in gm.elementCountInfoList)
                {
                    double v = 10.0;
                    if (windXNeg.Length == windYNeg.Length && windXNeg.Length > 0)
                    {
                        if (e.floor < windXNeg.Length)
                        {
                            double area = gm.pm.preparedBuilding.floors[e.floor].slab.poly.Area();
                            foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[e.floor].holes)
                            {
                                area -= h.poly.Area();
                            }
                            area /= 10000;
                            // Without useNegWindLoad the negative cases reuse the positive wind
                            // forces with the opposite sign. The arrays are still checked by the
                            // lengths of windXNeg and windYNeg.
                            if (useNegWindLoad)
                            {
                                v = -(windXNeg[e.floor] / area);
                            }
                            else
                            {
                                v = -(windX[e.floor] / area);
                            }
                        }
                    }
                    if (e.partOf == GenerateMesh.PartOf.Slab || e.partOf == GenerateMesh.PartOf.Roof)
                    {
                        tw.WriteLine(" 44 " + element + " 3 " + (e.startElement + 1) + " " + v.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + " 0 0 "
                            + (e.endElement + 1) + " 1 0 0");
                    }
                }
                tw.WriteLine("   ");
                tw.WriteLine("   Wind in -Y-Richtung");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                element++;
                // Load case 8: negative Y, taking windYNeg or windY by the same rule.
                foreach (GenerateMesh.elementCountInfo e in gm.elementCountInfoList)
                {
                    double v = 10.0;
                    if (windXNeg.Length == windYNeg.Length && windXNeg.Length > 0)
                    {
                        if (e.floor < windXNeg.Length)
                        {
                            double area = gm.pm.preparedBuilding.floors[e.floor].slab.poly.Area();
                            foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[e.floor].holes)
                            {
                                area -= h.poly.Area();
                            }
                            area /= 10000;
                            if (useNegWindLoad)
                            {
                                v = -(windYNeg[e.floor] / area);
                            }
                            else
                            {
                                v = -(windY[e.floor] / area);
                            }
                        }
                    }
                    if (e.partOf == GenerateMesh.PartOf.Slab || e.partOf == GenerateMesh.PartOf.Roof)
                    {
                        tw.WriteLine(" 44 " + element + " 3 " + (e.startElement + 1) + " 0 " + v.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + " 0 "
                            + (e.endElement + 1) + " 1 0 0");
                    }
                }
                tw.WriteLine("   ");
				tw.WriteLine("   Zusatzlastfälle Verkehr 1");
				tw.WriteLine("   -------------------------------------------------------");
				// These extra cases repeat the live load per slab or roof range with its real
				// value, unlike the zeroed load case 3.
				foreach (GenerateMesh.elementCountInfo e in gm.elementCountInfoList)
				{
					double v = 1.0;
					if (e.partOf == GenerateMesh.PartOf.Slab || e.partOf == GenerateMesh.PartOf.Roof)
					{
						// A new load case is opened for each slab or roof range, so each slab's
						// live load can be combined on its own.
						element++;
						if (e.partOf == GenerateMesh.PartOf.Roof)
						{
							v = gm.build.floors[e.floor].slab.Material.LiveLoad1;
						}
						else
						{
                            if (gm.build.SingleFloorPlan)
                            {
                                v = gm.build.floors[0].slab.Material.LiveLoad1;
                            }
                            else
                            {
                                v = gm.build.floors[e.floor].slab.Material.LiveLoad1;
                            }
						}

						// Example: a building with two slabs and a roof gets cases 9, 10 and 11,
						// one per range, each carrying that range's LiveLoad1 negated.
						tw.WriteLine(" 44 " + element + " 1 " + (e.startElement + 1) + " 0 0 " + String.Format(
							System.Globalization.NumberFormatInfo.InvariantInfo, "{0,5:0.00}", -v) + " "
							+ (e.endElement + 1) + " 1 0 0");
						tw.WriteLine("   ");
					}
				}
				// The dynamic control records are only written into fe_eigen.ein; fe.ein ends
				// after the load cases.
				if (dynamic)
				{
					tw.WriteLine("   ");
					tw.WriteLine("   Steuerdaten für die Eigenwertanalyse:");
					tw.WriteLine("   -------------------------------------");

                    tw.WriteLine("   km: -1 keine Massen aus Eigengewicht, 0 konzentrierte, 1 konsistente Massenmatrix (bei einigen Elementen wird nur 1 nicht unterstützt)");
                    tw.WriteLine("   hier 0");
                    tw.WriteLine("   kd: nur von Bedeutung für Zeitintegration, hier 0");
                    tw.WriteLine("   kdy: 0: keine Dynamische Berechnung, 1: nur Eigenfrequenzberechnung, 2: Eigenfrequenzberechnung und modale Analyse,");
					tw.WriteLine("   bei 2 muss Datensatz 65 eingegeben werden, hier 2");
					tw.WriteLine("   g: Erdbeschleunigung in entsprecheden Einheiten, hier 9,81");
					tw.WriteLine("    km kd kdy    g");
					tw.WriteLine(" 61  0  0   2 9.81 1");
					tw.WriteLine("   ");

					tw.WriteLine("   ");
					tw.WriteLine("   neir: zu berechnende Anzahl an Eigenwerten, neik: Anzahl an Kontrollfrequenzen zur Verbesserung der Konvergenz");
                    tw.WriteLine("   itdy: maximale Anzahl an Iterationen");
                    tw.WriteLine("   epsd: Fehlerschranke für Iterationsabbruch");
					tw.WriteLine("   lf:   zu berechnender Lastfall, nur von Bedeutung wenn Massen aus Lasten zu ermitteln sind, hier ohne Bedeutung");
					tw.WriteLine("   norm: Normierung der auszugebenden Eigenvektoren für Maximalwert der Verschiebung (vektoriell) von 1,");
                    tw.WriteLine("   sonst ausgeben der Massennormierten Eigenvektoren aus der Iteration (s. Dynamik Thierauf, nützlich für Berechnungen mit der Hand)");
                    tw.WriteLine("   massreduc: Faktor zur Reduzierung der Massen die angesprochen werden, z.B. infolge Schlupf oder anderer Effekte,");
                    tw.WriteLine("   hier wird noch eine Ergänzung stattfinden, dass der Faktor richtungsbezogen eingegeben werden kann (wird im Regalbau verwendet)");
					tw.WriteLine("   neir  neik  itdy    epsd    lf  norm   massreduc");
					// Record 62: 1000 iterations, tolerance 1e-5, mass factor 1.0. nrEf and nrKf
					// give the number of eigenvalues and control frequencies.
					tw.WriteLine(" 62  " + nrEf + " " + nrKf + " 1000 1.0e-05     1     0  +1.0000000");
					tw.WriteLine("   ");

					tw.WriteLine("   ");
					// Without a custom spectrum, record 65 carries the code spectrum parameters
					// directly; otherwise the free spectrum block written before $$ff is used.
					if (!customSpectrum)
					{
						tw.WriteLine("   Steuerdaten für das Antwortspkektrumverfahren nach EC8:");
						tw.WriteLine("   ---------------------------------------------------------");
						tw.WriteLine("   kende:");
						tw.WriteLine("   kende = 1 -> Antwortspektrum nach DIN 4149 alt");
						tw.WriteLine("   kende = 2 -> DIN4149:2005-04");
						tw.WriteLine("   kende = 3 -> Antwortspektrum nach EN 1998:2004");
						tw.WriteLine("   Für kende 2 und 3 glt, falls der Verhaltensbeiwert q groesser 1 ist, wird eta = 1.00 gesetzt");
						tw.WriteLine("   kende = 4 -> analog zum Antwortspektrum nach EN 1998:2004, aber kd1, kd2,");
						tw.WriteLine("                fakagmin, vartatb und beta0 sind frei waehlbar");
						tw.WriteLine("                kd1 und kd2 Exponenten entsprechend altem EC8 (kd1 = 1.0 und kd2 = 2.0 für kende 2 und 3)");
						tw.WriteLine("                fakagmin (im EC8 beta) x ag ergibt untere Grenze des Spektrums, ");
						tw.WriteLine("                wird bei kende 2-4 verwendet unabhängig ob elastisch Antwortspektrum oder Bemessungsspektrum (q > 1)");
						tw.WriteLine("                vartatb z.B. Gl. 3.13 für 0 <= T <= TB  ag x S x [vartab + T/TB x (2,5/q - vartab)] nur für kende 4 variabel");
						tw.WriteLine("                beta0 (beta0 = 2,5 für kende 3, für vertikales Spektrum muss also beta = 3,0 mit kende = 4 eingegeben werden,");
						tw.WriteLine("                beta0 für kende = 2 variabel");
						tw.WriteLine("   modlas = 0: nein, 1: Schreiben einer Datei mit den modalen Knotenersatzlasten, Dateiname Projektname.las");
						tw.WriteLine("   ausg   = 0: Herausschreiben der überlagerte Ergebnisse in die *.bbe Ergbenisdatei ,");
						tw.WriteLine("            1: Herausschreiben der überlagerten und der modalen Ergebnisse in die *.bbe Ergbenisdatei");
						tw.WriteLine("   cqc    = 1: CQC, 2: SRSS, 3: SUM, 4: ABS");
						tw.WriteLine("   komb   = 0: Belegung des Vektors der Bodenbeschleunigung mit den Komponenten aus aufx, aufy und aufz,");
						tw.WriteLine("   dafür erfolgt ein Aufruf der modalen Analyse -> also 1 x modale + überlagerte Ergebnisse entsprechend Kenner CQC");
						tw.WriteLine("   1: 3 x modale Analyse getrennt für die Komponenten aufx, aufy und aufz ->");
						tw.WriteLine("   also 3 x (modale + überlagerte Ergebnisse entsprechend Kenner CQC)");
						tw.WriteLine("   ag     = z.B 0,8 m/s2 für Erdbebenzone 3 nach DIN4149:2005-04, Achtung bitte Einheiten im DS 13 beachten");
						tw.WriteLine("   gamma-i : Bedeutungsbeiwert entsprechend Erdbebennorm");
						tw.WriteLine("   fakminag: bezogener minimaler Wert für Sd, bezogen auf ag x gamma-i, Empfehlung ENV 1998 20%");
						tw.WriteLine("   S      = Bodenparameter");
						tw.WriteLine("   beta0  = Verstärkungsbeiwert");
						tw.WriteLine("   x-bfq, y-bfq und z-bfq : Verhaltensbeiwerte richtungsbezogen für komb = 1");
						tw.WriteLine("   tb, tc und td Stützwerte Spektralverlauf");
						tw.WriteLine("   kd1, kd2 und vartatb siehe oben");
						tw.WriteLine("   daempf = 0,05 für 5% viskose Dämpfung");
                        tw.WriteLine("   grenzesmfak: bei Ausgabe der modalen Ersatzknotenlasten, unterer Grenzwert für den modalen Ersatzmassenfaktor ab dem modale Ersatzknotenlasten ausgegeben werden");
                        tw.WriteLine("    kende  modlas  ausg   cqc  komb     aufx     aufy     aufz       ag  gamma-i fakminag        S  beta0  x-bfq  y-bfq  z-bfq     tb     tc     td  vartatb    kd1    kd2   daempf grenzesmfak");
                        // kende 2 selects the built-in code spectrum. The minimum factor is fixed
                        // at 0.20, beta0 at 2.5, and the exponents kd1/kd2 at 1.0 and 2.0.
                        tw.WriteLine(" 65     2       0    1 " + cqc + "  " + komb + "  1.00000 +1.00000 +0.00000   "
                            + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", ag) + " "
                            + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", gammaI) + " +0.20000 "
                            + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", S) + " +2.500 "
                            + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", bfq_x) + " "
                            + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", bfq_y) + " "
                            + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", bfq_z) + " "
                            + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", tb) + " "
                            + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", tc) + " "
                            + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", td) + " +1.00000 +1.000 +2.000 "
                            + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", daempf) + "  +0.00500");
					}
					else
					{
						tw.WriteLine("   Steuerdaten für das freie Antwortspektrum:");
						tw.WriteLine("   ---------------------------------------------------------");
						tw.WriteLine("#    modlas 0/1 : Ausgabe der modalen Ersatzlasten ja/nein");
						tw.WriteLine("#    ausg   0/1 : Ausgabe der modalen Ergebnisse in die BBE-Datei");
						tw.WriteLine("#    grenzesmfak: Grenzersatzmassenfaktor/Schwellwert ab dem Ersatzknotenlasten fuer Moden ausgegeben werden");
						tw.WriteLine("#    skalmodverfq 0/1 : Berechnen der modalen Verformungen unter Beruecksichtigung der Quotienten Sd/Se infolge q ja/nein");
						tw.WriteLine("   kende  modlas  ausg grenzesmfak  skalmodverfq");
						// kende 100 tells the solver to take the spectrum from the free spectrum
						// block written at the top of the file.
						tw.WriteLine("65   100       0     1    +0.00E-4             0");
					}
				}
				// Closing here flushes the file before the method returns; the close in finally
				// then has no further effect.
				tw.Close();

			}
            catch (Exception ex)
            {
                // A failure is recorded on the state belonging to the file being written, so a
                // failed static file does not block the eigenvalue run, and the reverse.
                if (!dynamic)
                {
                    // Any exception during writing, including a failing cast or index, ends here,
                    // and the file may be left half written.
                    feState = CalcFeMesh.FeState.Error;
                }
                else
                {
                    feEigenState = CalcFeMesh.FeState.Error;
                }
                Message.Invoke(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_Msg_Fehler_Erstellen_bubrec_Eingabe);
            }
            finally
            {
				// Needed when an exception skipped the close inside the try, so the file handle is
				// released.
				if (tw != null)
					tw.Close();
			}

        }

		
		/// <summary>
		/// Material und Querschnittszuordnung der neu generierten Wand-Slabbeam-Elemente
		/// </summary>
		/// <param name="tw"></param>
		private void WriteSlabBeamMatData(TextWriter tw)
		{
            // element starts one below elementList.Count and is raised by the number of joist
            // segments, so the first slab-beam record gets number elementList.Count + segments +
            // 1. Example: 500 elements and 5 joist segments give 506.
            int element = gm.elementList.Count - 1;
            int slabBeamCount = 0;
			for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
			{
				for (int joist = 0; joist < gm.pm.preparedBuilding.floors[floor].joists.Count; joist++)
				{
                    // A polygon of n points has n - 1 segments, and each segment is one joist
                    // element.
                    for (int l = 0; l < gm.pm.preparedBuilding.floors[floor].joists[joist].poly.Count - 1; l++)
                    {
                        slabBeamCount++;
                    }
                }
			}

            element += slabBeamCount;

            foreach (PrepareMesh._floor f in gm.pm.preparedBuilding.floors)
            {
                for (int w=0;w<f.nrwalls;w++)
                {
                    // One beam record per wall polygon segment, over all floors in order.
                    for (int p = 0; p < f.walls[w].poly.Count - 1; p++)
                    {
                        // The slab-beam material is taken to be the last entry of materialList,
                        // and the same index is used as the section number.
                        int slabBeamMaterial = materialList.Count - 1;
                        element++;
                        tw.WriteLine(" 36 " + string.Format("{0,6}", (element+1))+string.Format("{0,6}",(slabBeamMaterial + 1))+" " + string.Format("{0,6}",(slabBeamMaterial + 1))+" 0 0 0 0 0 0");
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first slab corner on this floor where the angle between the vectors to p1
        /// and p2 exceeds 0.01 and a slab node exists at that position. Otherwise it returns -1.
        /// </summary>
        private int GetSlabBeamDirectionPoint(int p1, int p2, int floor)
        {
            // p1 and p2 are used as positions in nodeList.
            Vector3D v_p1 = new Vector3D(gm.nodeList[p1]);
            Vector3D v_p2 = new Vector3D(gm.nodeList[p2]);

            int ret_val = -1;
            foreach (System.Drawing.PointF slabPoint in gm.pm.preparedBuilding.floors[floor].slab.poly)
            {
                // Slab corners are placed at the floor's absolute height, the same z the slab
                // nodes carry.
                Vector3D v_pn = new Vector3D(slabPoint.X, slabPoint.Y, gm.pm.preparedBuilding.floors[floor].abs_height);
                Vector3D diff1 = new Vector3D(v_p1,v_pn);
                Vector3D diff12 = new Vector3D(v_p2, v_pn);
                double angle = diff1.angle(diff12);
                GenerateMesh.Node n = new GenerateMesh.Node();
                n.x = slabPoint.X;
                n.y = slabPoint.Y;
                n.z = gm.pm.preparedBuilding.floors[floor].abs_height;
                // Angles within 0.01 of 0 or of π are skipped.
                if (Math.Abs(angle) > 0.01 && Math.PI - Math.Abs(angle) > 0.01)
                { 
                    // A corner with no slab node within distLimit is passed over and the search
                    // moves on to the next corner.
                    ret_val = FindSlabNode(n, floor);
                    if (ret_val != -1)
                        break;
                }
            }
            
            return ret_val;
        }
		/// <summary>
		/// Richtungsknoten der Unterzüge
		/// </summary>
		/// <param name="tw"></param>
		private void WriteJoistDirectionData (TextWriter tw)
        {
            try
            {
                // Cleared so a second input file does not append its floors to the previous ones.
                joistDirectionPoints.Clear();
                int joistCount = 0;
				for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
				{
                    joistCount += gm.pm.preparedBuilding.floors[floor].joists.Count;
				}
                // Without any joist no heading is written and the list stays empty;
                // WriteJoistElementData then has nothing to look up.
                if (joistCount > 0)
				{
					tw.WriteLine("   ");
					tw.WriteLine("   Richtungsknoten fuer Unterzuege");
					tw.WriteLine("   -------------------------------------------------------");
					tw.WriteLine("   ");

				    // Direction nodes are numbered after all mesh nodes, incremented before use.
				    // Example: 1200 mesh nodes, two joists on floor 0 and one on floor 1 give
				    // 1201, 1202 and 1203.
				    int nodeCount = gm.nodeList.Count;
				    for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
				    {
					    // Each floor gets its own list, even one without joists, so the outer
					    // index always equals the floor number.
					    List<int> floorList = new List<int>();
					    for (int joist = 0; joist < gm.pm.preparedBuilding.floors[floor].joists.Count; joist++)
					    {
                            tw.WriteLine("   Unterzug " + (joist + 1).ToString() + " Stockwerk " + (floor+1).ToString());
                            nodeCount++;
                            floorList.Add(nodeCount);
                            PrepareMesh._joist j = gm.pm.preparedBuilding.floors[floor].joists[joist];
                            // Only the first and last polygon points decide the direction node,
                            // even for a joist of several segments.
                            System.Drawing.PointF p1 = j.poly[0];
                            System.Drawing.PointF p2 = j.poly[j.poly.Count-1];
                            Vector3D newVector = new Vector3D();
                            newVector.Z = gm.pm.preparedBuilding.floors[floor].abs_height;
                            // The direction node is offset 100 in plan, that is 1 m after the
                            // division by 100 below. For a joist along y it is offset in +x at the
                            // middle of the joist; for a joist along x it is offset in -y.
                            if (p1.X == p2.X) //y-Achse
                            {
                                // Example: p1 = (300, 0) and p2 = (300, 500) give the node (400,
                                // 250), written as 4.000000 and 2.500000.
                                newVector.X = p1.X + 100f;
                                newVector.Y = (p2.Y - p1.Y) / 2.0 + p1.Y;
                            }
                            else if (p1.Y == p2.Y) //x-Achse
                            {
                                newVector.X = (p2.X - p1.X) / 2.0 + p1.X;
                                newVector.Y = p1.Y - 100f;
                            }
                            else if (p1.Y>p2.Y)
                            {
                                newVector.X = (p2.X - p1.X) / 2.0 - p1.X;
                                newVector.Y = p1.Y;
						    }
                            else
                            {
							    newVector.X = (p2.X - p1.X) / 2.0 + p1.X;
							    newVector.Y = p1.Y;
						    }
                            GenerateMesh.Node newNode = new GenerateMesh.Node();
                            newNode.x = newVector.X;
                            newNode.y = newVector.Y;
                            newNode.z = newVector.Z;

						    // nodeCount is already 1-based, so it is written without adding 1.
						    tw.WriteLine(" 23 0 0 "
						    + string.Format("{0,6}", nodeCount)
						    + " " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", newNode.x / 100)
						    + " " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", newNode.y / 100)
						    + " " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", newNode.z / 100));
					    }
                        // The list is stored per floor so that WriteJoistElementData can index it
                        // as [floor][joist].
                        joistDirectionPoints.Add(floorList);
				    }
                    tw.WriteLine("   ");
				}
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// Exact lookup with a 0.01 tolerance on x, y and the floor's absolute height. It returns a
        /// 0-based index into nodeList, or -1.
        /// </summary>
        private int GetPointNumber(System.Drawing.PointF p1, int floor)
        {
            try
            {
                // The first node within 0.01 in all three coordinates wins; slab, wall and joist
                // nodes are not told apart.
                foreach (GenerateMesh.Node n in gm.nodeList)
                {
                    if (Math.Abs(n.x - p1.X) < 0.01 &&
                    Math.Abs(n.y - p1.Y) < 0.01 &&
                    Math.Abs(n.z - gm.pm.preparedBuilding.floors[floor].abs_height) < 0.01)
                    {
                        // Returns the 0-based list position; the caller adds 1, so a missing point
                        // (-1) is written as node 0.
                        return gm.nodeList.IndexOf(n);
                    }
                        
                }
                return -1;
            }
            catch(Exception ex)
            {
                return -1;
            }
        }
        private int getJoistMatId(int joist, int floor)
        {
            try
            {
				// Returns the first joist entry for this floor and joist number;
				// generateMaterialProfileList adds exactly one per joist.
				foreach (CalcFeMesh.bb_material e in materialList)
				{
                    if (e.partOf == GenerateMesh.PartOf.Joist)
                    {
                        if (e.joist == joist && e.floor == floor)
                            return materialList.IndexOf(e) + 1;
                    }
				}
				return -1;
			}
            catch(Exception ex)
            {
                return -1;
            }
        }
        private int getJoistProfId(int joist, int floor)
        {
            try
            {
                // Same search as getJoistMatId over profileList; since both lists are parallel,
                // the two results are equal.
                foreach (CalcFeMesh.bb_profile e in profileList)
                {
                    if (e.partOf == GenerateMesh.PartOf.Joist)
                    {
                        if (e.joist == joist && e.floor == floor)
                            return profileList.IndexOf(e) + 1;
                    }
                }
                return -1;
            }
            catch(Exception ex)
            {
                return -1;
            }
        }
        /// <summary>
        /// Material and section assignment for the joist segments. It must number exactly like
        /// WriteJoistElementData: it starts at elementList.Count and uses one record per polygon
        /// segment, so record 36 and record 37 agree.
        /// </summary>
        private void WriteJoistMaterialData(TextWriter tw)
        {
            try
            {
				int joistCount = 0;
				for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
				{
					joistCount += gm.pm.preparedBuilding.floors[floor].joists.Count;
				}
				// The heading appears only when joists exist; the per-joist label lines inside the
				// loop appear in any case.
				if (joistCount > 0)
				{
					tw.WriteLine("   ");
					tw.WriteLine("   Unterzuege");
					tw.WriteLine("   -------------------------------------------------------");
					tw.WriteLine("   ");
				}

                // elem is raised before writing, so records run from elementList.Count + 1, the
                // same numbers WriteJoistElementData writes.
                int elem = gm.elementList.Count;
				for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
				{
					for (int joist = 0; joist < gm.pm.preparedBuilding.floors[floor].joists.Count; joist++)
					{
						tw.WriteLine("   Unterzug " + (joist + 1).ToString() + " Stockwerk " + (floor + 1).ToString());

                        // One record per polygon segment, all carrying the same material and
                        // section numbers for this joist.
                        for (int p1 = 0; p1 < gm.pm.preparedBuilding.floors[floor].joists[joist].poly.Count - 1; p1++)
                        {
                            elem++;
							// getJoistMatId and getJoistProfId already return 1-based indices, or
							// -1 when no BeamSlab entry matches this joist and floor.
							tw.WriteLine(" 36 " + string.Format("{0,6}", (elem)) + string.Format("{0,6}", (getJoistMatId(joist,floor)))
                                +" " + string.Format("{0,6}", (getJoistProfId(joist, floor))) + " 0 0 0 0 0 0");
                        }
                    }
				}
			}
            catch(Exception ex)
            {
            }
        }
		/// <summary>
		/// Elementdaten der Unterzüge
		/// </summary>
		/// <param name="tw"></param>
		private void WriteJoistElementData (TextWriter tw)
        {
            try
            {
                int joistCount = 0;
				for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
				{
					joistCount += gm.pm.preparedBuilding.floors[floor].joists.Count;
				}
                if (joistCount > 0)
                {
					tw.WriteLine("   ");
					tw.WriteLine("   Unterzuege");
					tw.WriteLine("   -------------------------------------------------------");
					tw.WriteLine("   ");
				}


                // Despite its name this holds element numbers; it starts at elementList.Count and
                // continues across all floors and joists.
                int nodeCount = gm.elementList.Count;
				for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
                {
					for (int joist = 0; joist < gm.pm.preparedBuilding.floors[floor].joists.Count; joist++)
					{
                        tw.WriteLine("   Unterzug " + (joist + 1).ToString() + " Stockwerk " + (floor+1).ToString());

                        // 111 is the same code record 37 uses for simple-wall line elements, with
                        // two end nodes and a direction node.
                        int eleType = 111;
                        // eleNumbers is cleared so that writing the file again does not pile up
                        // old element numbers.
                        gm.pm.preparedBuilding.floors[floor].joists[joist].eleNumbers.Clear();
                        for (int p1=0;p1<gm.pm.preparedBuilding.floors[floor].joists[joist].poly.Count-1;p1++)
                        {
                            // eleNumbers keeps the 0-based number; the record uses the value after
                            // the increment, so the two differ by one.
                            gm.pm.preparedBuilding.floors[floor].joists[joist].eleNumbers.Add(nodeCount);
                            nodeCount++;
                            // Each segment links its two polygon points, found by position at the
                            // floor's height, and the joist's direction node.
                            tw.WriteLine(" 37 0 " + eleType + " " + string.Format("{0,6}", (nodeCount))
                                + " " + string.Format("{0,6}", (GetPointNumber(gm.pm.preparedBuilding.floors[floor].joists[joist].poly[p1],floor)+1))
                                + " " + string.Format("{0,6}", (GetPointNumber(gm.pm.preparedBuilding.floors[floor].joists[joist].poly[p1+1],floor) + 1))
                                + " " + string.Format("{0,6}", (joistDirectionPoints[floor][joist]))
                                + " 0 0 0 0");
                        }
                    }
                }
            }
            catch(Exception ex)
            {
            }
            
        }
		/// <summary>
		/// Element-Daten der neuen Wand-Slab-Beam-Elemente
		/// </summary>
		/// <param name="tw"></param>
		private void WriteSlabBeamData(TextWriter tw)
		{
			// Numbering repeats WriteSlabBeamMatData, so the beam element records continue after
			// the last joist segment.
			int element = gm.elementList.Count - 1;
			int slabBeamCount = 0;
			for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
			{
				for (int joist = 0; joist < gm.pm.preparedBuilding.floors[floor].joists.Count; joist++)
				{
					for (int l = 0; l < gm.pm.preparedBuilding.floors[floor].joists[joist].poly.Count - 1; l++)
					{
						slabBeamCount++;
					}
				}
			}

			element += slabBeamCount;

            foreach (PrepareMesh._floor f in gm.pm.preparedBuilding.floors)
            {
                for (int wall = 0; wall < f.nrwalls; wall++)
                {
                    for (int p = 0; p < f.walls[wall].poly.Count - 1; p++)
                    {
                        GenerateMesh.Node n = new GenerateMesh.Node();
                        n.x = f.walls[wall].poly[p].X;
                        n.y = f.walls[wall].poly[p].Y;
                        n.z = f.abs_height;
                        // End nodes are slab or roof nodes within distLimit of the wall's polygon
                        // points at the floor's height.
                        int p1 = FindSlabNode(n, f.floornr);

                        n.x = f.walls[wall].poly[p+1].X;
                        n.y = f.walls[wall].poly[p+1].Y;
                        n.z = f.abs_height;
                        int p2 = FindSlabNode(n, f.floornr);

                        if (p1 == -1 || p2 == -1)
                        {
                            // On failure a plain message box appears and no element number is
                            // consumed.
                            System.Windows.Forms.MessageBox.Show("error");
                        }
                        else
                        {
                            // The direction node comes from a slab corner that is not in line with
                            // the two end nodes. This is needed to orient the beam.
                            int directionPoint = GetSlabBeamDirectionPoint(p1, p2, f.floornr);
                            if (directionPoint==-1)
                                System.Windows.Forms.MessageBox.Show("error");
                            else
                            {
                                // The number is raised only when a record is actually written.
                                element++;

                                tw.WriteLine(" 37 0 111 " + string.Format("{0,6}", (element + 1))
                                                    + " " + string.Format("{0,6}", (p1 + 1))
                                                    + " " + string.Format("{0,6}", (p2 + 1))
                                                    + " " + string.Format("{0,6}", (directionPoint + 1))
                                                    + " 0 0 0 0");
                            }
                        }
                    }
                }
			}
		


		}
        /// <summary>
        /// Kopplungsselemente für Wand-Decke erstellen
        /// </summary>
        /// <param name="tw">Streamwriter</param>
        /// <param name="floor">Stockwerk</param>
        /// <param name="wall">Wand im Stockwerk</param>
		private void WriteCouplingData (TextWriter tw, int floor, int wall)
        {
			try
			{
				// Copies of the hole polygons, so merging them leaves the prepared building
				// untouched.
				List<Polygon> holes = new List<Polygon>();
				List<Polygon> holesBelow = new List<Polygon>();
				foreach (PrepareMesh._hole currentHole in gm.pm.preparedBuilding.floors[floor].holes)
				{
					holes.Add(new Polygon(currentHole.poly));
				}

				// Holes that share a border are merged into one polygon, and the pass repeats
				// until nothing more merges. Merging first lets the inside test in FindSlabNode
				// see a combined opening as one region. Otherwise a wall node on the shared edge
				// of two adjacent holes would not count as inside either of them.
				bool removedHole = false;
                // Identifiziert explizit alle Löcher, die überlappier und entfernt diese. Keine vollständige Prüfung!
                // Nur ein erster Ansatz. 
				do
				{
					removedHole = false;
					for (int currentHole = 0; currentHole < holes.Count; currentHole++)
					{
						for (int current2 = currentHole + 1; current2 < holes.Count; current2++)
						{
							if (gm.pm.PolyHasBorder(holes[currentHole], holes[current2]))
							{
								Polygon p3 = null;
								if (gm.pm.MergePolygon(holes[currentHole], holes[current2], ref p3))
								{
									// The higher index is removed first so currentHole still
									// points to the first polygon; the merged polygon then takes
									// its place.
									holes.RemoveAt(current2);
									holes.RemoveAt(currentHole);
									holes.Insert(currentHole, p3);
									removedHole = true;
									break;
								}
							}
						}
					}
				} while (removedHole);

				// Nodes at the bottom of the wall meet the slab of the floor below, so that
				// floor's holes are needed. Floor 0 has no floor below and leaves holesBelow
				// empty.
				if (floor > 0)
				{
					foreach (PrepareMesh._hole currentHole in gm.pm.preparedBuilding.floors[floor - 1].holes)
					{
						holesBelow.Add(new Polygon(currentHole.poly));
					}

					do
					{
						removedHole = false;
						for (int currentHole = 0; currentHole < holesBelow.Count; currentHole++)
						{
							for (int current2 = currentHole + 1; current2 < holesBelow.Count; current2++)
							{
								if (gm.pm.PolyHasBorder(holesBelow[currentHole], holesBelow[current2]))
								{
									Polygon p3 = null;
									if (gm.pm.MergePolygon(holesBelow[currentHole], holesBelow[current2], ref p3))
									{
										holesBelow.RemoveAt(current2);
										holesBelow.RemoveAt(currentHole);
										holesBelow.Insert(currentHole, p3);
										removedHole = true;
										break;
									}
								}
							}
						}
					} while (removedHole);
				}

				tw.WriteLine("   ");
				tw.WriteLine("   Kopplungen fuer Wand " + (wall + 1).ToString() + " in Stockwerk " + (floor+1).ToString());
				tw.WriteLine("   --------------------------------------------------------------------------------------");
				tw.WriteLine("   ");
				// Only wall nodes of this wall and floor are considered.
				foreach (GenerateMesh.Node n in gm.nodeList)
				{
					if (n.wallNr == wall && n.floorNr == floor && n.partOf == GenerateMesh.PartOf.Wall)
					{
						// Exact comparison with the floor's top or bottom height; nodes in between
						// are handled by WriteMiddleCouplingData.
						if (n.z == gm.pm.preparedBuilding.floors[floor].abs_height || n.z == gm.pm.preparedBuilding.floors[floor].abs_height - gm.pm.preparedBuilding.floors[floor].height)
						{
                            // Base nodes are skipped because record 24 already fixes them.
                            if (n.z != 0)
                            {
                                if (gm.pm.coupleSlab)
                                {
                                    int t = this.FindSlabNode(n, floor, holes, holesBelow);
                                    if (t != -1)
                                    {
                                        // Record 25 links the wall node to the slab node found,
                                        // both numbered 1-based.
                                        tw.WriteLine(" 25 " + (n.newNumber + 1).ToString() + " 1 1 1 0 0 0 " + (t + 1).ToString());
                                    }
                                    else
                                    {
                                        coupleErrors++;
                                    }
                                }
                            }
						}
					}
				}
			}
            catch(Exception ex)
            {
            }
		}
        /// <summary>
        /// Treats [a,b] and [b,a] as the same pair, so each wall-to-wall coupling is written once
        /// even though both nodes of a pair are visited.
        /// </summary>
        private bool containsArray(int[]pair)
        {
            // Linear scan over all pairs stored so far, so the cost grows with the number of
            // couplings written.
            for(int i=0; i < nodePairs.Count; i++)
            {
                if (nodePairs[i][0] == pair[0] && nodePairs[i][1] == pair[1])
                    return true;
                if (nodePairs[i][0] == pair[1] && nodePairs[i][1] == pair[0])
                    return true;
            }
            return false;
        }
		/// <summary>
		///  Zwischen den Wandelementen selbst, Kopplung der Randwandelemente.
		/// </summary>
		/// <param name="tw"></param>
		private void WriteMiddleCouplingData (TextWriter tw, int floor, int wall)
        {
			tw.WriteLine("   ");
            tw.WriteLine("   Kopplungen (Wand zu Wand) fuer Wand " + (wall + 1).ToString() + " in Stockwerk " + (floor + 1).ToString());
			tw.WriteLine("   --------------------------------------------------------------------------------------");
			tw.WriteLine("   ");
			foreach (GenerateMesh.Node n in gm.nodeList)
			{
				// Strict comparisons leave out nodes on the top and bottom edges, which
				// WriteCouplingData already couples to the slab.
				if (n.wallNr == wall && n.floorNr == floor && n.partOf == GenerateMesh.PartOf.Wall
                    && n.z < gm.pm.preparedBuilding.floors[floor].abs_height 
                    && n.z > gm.pm.preparedBuilding.floors[floor].abs_height - gm.pm.preparedBuilding.floors[floor].height)
				{
					// Knoten nur auf andere Elemente koppeln.(Knoten gleich an gleicher Stelle gibt Fehler!)
					int t = this.FindWallNode(n,wall);
					if (t != -1)
					{
                        // Example: node 40 of wall 1 and node 77 of wall 2 at one spot. Visiting
                        // 40 writes 41 to 78 and stores {77, 40}; visiting 77 finds that pair and
                        // writes nothing.
                        if (!containsArray(new int[] { t, n.newNumber }) && !containsArray(new int[] { n.newNumber, t }))
                        {
                            tw.WriteLine(" 25 " + (n.newNumber + 1).ToString() + " 1 1 1 0 0 0 " + (t + 1).ToString());
                            nodePairs.Add(new int[] { t, n.newNumber });
                        }
					}
                    else
                    {
                        coupleErrors++;
                    }
				}
			}
		}
        /// <summary>
        /// Returns the newNumber of the first slab or roof node within distLimit in x, y and z, or
        /// -1 if none is found. The floor argument is not used in the search, so a slab node of any
        /// floor within tolerance can match. Matching stops at the first hit in nodeList order.
        /// </summary>
        private int FindSlabNode(GenerateMesh.Node wallNode, int floor)
        {
            // The distance test runs first, so nodes of other parts at the same position are
            // simply passed over.
            foreach (GenerateMesh.Node n in gm.nodeList)
            {
                if (Math.Abs(n.x - wallNode.x) < this.distLimit &&
                    Math.Abs(n.y - wallNode.y) < this.distLimit &&
                    Math.Abs(n.z - wallNode.z) < this.distLimit)
                {
                    if (n.partOf == GenerateMesh.PartOf.Slab || n.partOf == GenerateMesh.PartOf.Roof)
                        return n.newNumber;
                }
            }
            return -1;
        }
        /// <summary>
        /// A top-level node is checked against this floor's holes, and any other node against the
        /// holes of the floor below. A node inside a hole gets -1, so no coupling is written where
        /// there is no slab. Otherwise the first slab or roof node within distLimit on all three
        /// axes is returned.
        /// </summary>
        private int FindSlabNode(GenerateMesh.Node wallNode, int floor, List<Polygon> holes, List<Polygon> holesBelow)
        {
            // Exact equality with the floor height decides whether this floor's holes or those of
            // the floor below apply.
            if (wallNode.z == gm.pm.preparedBuilding.floors[floor].abs_height)
            {
                // Coordinates are cast to float for the polygon test.
                System.Drawing.PointF pt = new System.Drawing.PointF((float)wallNode.x, (float)wallNode.y);
                foreach (Polygon poly in holes)
                {
                    if (poly.whereIs(pt) == Polygon.Point2PolyRelation.inside)
                        return -1;
                }
            }
            else
            {
                System.Drawing.PointF pt = new System.Drawing.PointF((float)wallNode.x, (float)wallNode.y);
                foreach (Polygon poly in holesBelow)
                {
                    if (poly.whereIs(pt) == Polygon.Point2PolyRelation.inside)
                        return -1;
                }
            }
            // Same search as the two-argument overload once the hole test has passed.
            foreach (GenerateMesh.Node n in gm.nodeList)
            {
                if (Math.Abs(n.x - wallNode.x) < this.distLimit &&
                    Math.Abs(n.y - wallNode.y) < this.distLimit &&
                    Math.Abs(n.z - wallNode.z) < this.distLimit)
                {
                    if (n.partOf == GenerateMesh.PartOf.Slab || n.partOf == GenerateMesh.PartOf.Roof)
                        return n.newNumber;
                }
            }
            return -1;
        }

        /// <summary>
        /// Finds a wall node of a different wall at the same place, within distLimit. Excluding the
        /// node's own wall keeps a node from being coupled to itself or to its own wall, which the
        /// solver rejects.
        /// </summary>
        private int FindWallNode(GenerateMesh.Node wallNode, int wall)
		{
			// When several walls meet at a point, the first match in nodeList order wins.
			foreach (GenerateMesh.Node n in gm.nodeList)
			{
				if (Math.Abs(n.x - wallNode.x) < this.distLimit &&
					Math.Abs(n.y - wallNode.y) < this.distLimit &&
					Math.Abs(n.z - wallNode.z) < this.distLimit &&
					n.partOf == GenerateMesh.PartOf.Wall && n.wallNr != wall)
					return n.newNumber;
			}
			return -1;
		}

		/// <summary>
		/// Aufrufen der FE-Berechnung
		/// </summary>
		public void do_fe()
        {
			// Uses the silent field, so message boxes follow the object's setting.
			this.do_fe(silent);
		}

        /// <summary>
        /// Returns "-H" plus an uppercase MD5 of GenerateMesh.bs and today's date as yyyyMMdd, so
        /// the value changes every day. It returns "" if hashing is disabled or fails.
        /// </summary>
        private string getHash()
        {
            try
            { 
                if(!this.useHash)
                {
                    return "";
                }
                // Any failure, for example in the hashing helper, yields an empty string and the
                // solver is called without -H.
                CalneFen.Tools.Hash _hash = new CalneFen.Tools.Hash();
                string aktDate = DateTime.Now.ToString("yyyyMMdd");
                return "-H" + _hash.md5(GenerateMesh.bs + aktDate).ToUpper();
            }
            catch (Exception ex)
            { 
                return "";
            }
        }
		/// <summary>
		/// Aufrufen der FE-Berechnung
		/// </summary>
		public void do_fe(bool silent)
        {
            try
            {
                // A static run is skipped when building or writing already failed; feState stays
                // Error.
                if (this.feState == CalcFeMesh.FeState.Error)
                    return;

                DateTime start = DateTime.Now;

                // The executable path is _startpath + _bubpath. The arguments are the input file,
                // the output base name and the tmp folder for -T, -L and -D.
                pc.StartInfo.FileName = _startpath + _bubpath + " ";
                // Example with working folder P: the arguments are "P\fe.ein" "P\fe" -T"P\tmp"
                // -L"P\tmp" -D"P\tmp" followed by the hash argument.
                pc.StartInfo.Arguments = " \"" + _calcpath + "\\fe.ein" + "\" \"" + _calcpath + "\\fe" + "\" -T\"" + _calcpath + "\\tmp\" -L\"" + _calcpath + "\\tmp\" -D\"" + _calcpath + "\\tmp\" " + this.getHash();
                // UseShellExecute must be false for standard output to be redirected.
                pc.StartInfo.UseShellExecute = false;
                pc.StartInfo.CreateNoWindow = true;
                pc.StartInfo.RedirectStandardError = false;
                pc.StartInfo.RedirectStandardOutput = true;
                // Start returning false sets Error here; an exception from Start instead lands in
                // the catch below, with the same state.
                if (!pc.Start())
                {
                    Message.Invoke(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_Msg_Fehler_Starten_bubrec);
                    feState = CalcFeMesh.FeState.Error;
                    return;
                }

                List<string> stdOutput = new List<string>();
                string zeile = "";

                // Standard output is shown while the solver runs. The inner loop stops at an empty
                // line, at the end of the stream or when the process exits. Whatever is left is read with ReadToEnd after
                // the exit.
                while (!pc.HasExited)
                {
                    // The short sleep keeps the outer loop from spinning while the solver is
                    // silent.
                    Thread.Sleep(5);
                    // ReadLine blocks until a line or the end of the stream arrives; reading all
                    // the time keeps the redirected pipe from filling up and stalling the solver.
                    while ((zeile = pc.StandardOutput.ReadLine()) != null && zeile != "" && !pc.HasExited)
                    {
                        Message.Invoke(zeile);
                        stdOutput.Add(zeile.Trim());
                    }
                }
                zeile = pc.StandardOutput.ReadToEnd();
                // Splitting on '\n' leaves a '\r' from Windows line endings, which Trim removes; a
                // trailing newline gives one empty last entry, which is passed on as well.
                string[] tmp = zeile.Split('\n');
                if (tmp.GetLength(0) > 0)
                {
                    for (int i = 0; i < tmp.GetLength(0); i++)
                    {
                        Message.Invoke(tmp[i].Trim());
                        stdOutput.Add(tmp[i].Trim());
                    }
                }
                // ExitCode is read before Close, which releases the process information.
                int resultExitCode = pc.ExitCode;
                // Close releases the finished process; the same Process object is started again by
                // the next run.
                pc.Close();
                // Temporary solver files are deleted one at a time, so one locked file does not
                // prevent removing the others.
                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.bbe"))
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.bbe");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.log"))
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.log");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.err"))
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.err");
                }
                catch (Exception ex)
                {
                }

                // Success is judged from fe.prt, not from the output lines collected above.
                bool meshingWasSuccessful = false;
                string outFilePath = _calcpath + "\\fe.prt";
                string overallFileContent = "";
                // A missing protocol leaves the content empty, so no marker is found and the run
                // counts as failed.
                if (File.Exists(outFilePath))
                {
                    overallFileContent = File.ReadAllText(outFilePath);
                }

                // HASH / Check mit Hash -T und -D -L fuehrt die Programme aneinander vorbei. D.h.
                // Es wird bei fehlendem Hash im bubrec-Aufruf die nicht verifizierte Bubmoddll aufgerufen, die
                // ein veraltetes Outputformat vom FE aufruft. Gegenueber den verifizierten Bubmoddll Bubrec, bubgl, bubsec
                if (overallFileContent.Contains("--> Dreieckszerlegung:  100%.")
                    && overallFileContent.Contains("==> Spannungsmittelung bzw. -ausgabe Lastfall    1")
                    && resultExitCode == 0)
                {
                    // Requires both completion markers and exit code 0; the error checks below can
                    // still overturn it.
                    meshingWasSuccessful = true;
                }

                if (overallFileContent.Contains("*** Fehler :") || overallFileContent.Contains("==>> Programmabbruch."))
                {
                    meshingWasSuccessful = false;
                }

                // Damit geht es weiter nach dem INP, aber wird Fehlerfrei in FE-2pGenerieren ausgewertet.
                if (overallFileContent.Contains("Fehler in den Elementdaten") && !overallFileContent.Contains(" 0 Fehler in den Elementdaten"))
                {
                    meshingWasSuccessful = false;
                    if (!silent)
                        XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_ErrorMsg_Fehler_in_Elementdaten,
                                            ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
                }

                if (meshingWasSuccessful)
                {
                    Message.Invoke(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_Msg_Berechnung_erfolgreich);
                    TimeSpan Anzahl = DateTime.Now - start;

                    Message.Invoke(String.Format(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_Msg_Berechnungszeit_h_m_s, Anzahl.Hours, Anzahl.Minutes, Anzahl.Seconds));
                    // Only here does feState become Ok; every other path leaves Error.
                    feState = CalcFeMesh.FeState.Ok;
				}
                else
                {
                    Message.Invoke(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_Msg_Berechnung_fehlgeschlagen);
                    feState = CalcFeMesh.FeState.Error;
                    if (overallFileContent.Contains("Fehler im Gleichungssystem") && !silent)
                        XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_ErrorMsg_Fehler_im_Gleichungssystem,
                                            ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
                }
            }
            catch (Exception ex)
            {
                pc.Close();
                feState = CalcFeMesh.FeState.Error;
            }
        }

        /// <summary>
        /// Aufrufen der FE-Berechnung
        /// </summary>
        public void do_fe_eigen()
        {
            this.do_fe_eigen(silent);
        }

        /// <summary>
        /// Aufrufen der FE-Berechnung
        /// </summary>
        public void do_fe_eigen(bool silent)
        {
            try
            {
                // Only feEigenState is checked, so an Error in feState from the static run does
                // not block this.
                if (this.feEigenState == CalcFeMesh.FeState.Error)
                    return;

                DateTime start = DateTime.Now;
                // More than 30 frequencies choose a larger solver build: 31–50, 51–100, 101–200 or
                // 201–300. Above 300 the name stays unchanged. The replacement is made for this run
                // only; _bubpath keeps the plain name for later runs.
                string bubpath = _bubpath;
                // Example: the default 12 + 8 = 20 keeps bubrec.exe, 40 + 10 = 50 selects
                // bubrec-50.exe and 40 + 20 = 60 selects bubrec-100.exe.
                if (this.numberOfFreq > 30)
                {
                    if (this.numberOfFreq <= 50)
                        bubpath = _bubpath.Replace("bubrec.exe", "bubrec-50.exe");
                    else if (this.numberOfFreq <= 100)
                        bubpath = _bubpath.Replace("bubrec.exe", "bubrec-100.exe");
                    else if (this.numberOfFreq <= 200)
                        bubpath = _bubpath.Replace("bubrec.exe", "bubrec-200.exe");
                    else if (this.numberOfFreq <= 300)
                        bubpath = _bubpath.Replace("bubrec.exe", "bubrec-300.exe");
                }
                pc.StartInfo.FileName = _startpath + bubpath + " ";
                // Same argument layout as do_fe, with fe_eigen.ein as input and fe_eigen as output
                // base name.
                pc.StartInfo.Arguments = " \"" + _calcpath + "\\fe_eigen.ein" + "\" \"" + _calcpath + "\\fe_eigen" + "\" -T\"" + _calcpath + "\\tmp\" -L\"" + _calcpath + "\\tmp\" -D\"" + _calcpath + "\\tmp\" " + this.getHash();
                pc.StartInfo.UseShellExecute = false;
                pc.StartInfo.CreateNoWindow = true;
                pc.StartInfo.RedirectStandardError = false;
                pc.StartInfo.RedirectStandardOutput = true;
                if (!pc.Start())
                {
                    // A failed start sets feState here, not feEigenState.
                    Message.Invoke(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_Msg_Fehler_Starten_bubrec);
                    feState = CalcFeMesh.FeState.Error;
                    return;
                }

                List<string> stdOutput = new List<string>();
                string zeile = "";

                while (!pc.HasExited)
                {
                    Thread.Sleep(5);
                    while ((zeile = pc.StandardOutput.ReadLine()) != null && zeile != "" && !pc.HasExited)
                    {
                        Message.Invoke(zeile);
                        stdOutput.Add(zeile.Trim());
                    }
                }
                zeile = pc.StandardOutput.ReadToEnd();
                string[] tmp = zeile.Split('\n');
                if (tmp.GetLength(0) > 0)
                {
                    for (int i = 0; i < tmp.GetLength(0); i++)
                    {
                        Message.Invoke(tmp[i].Trim());
                        stdOutput.Add(tmp[i].Trim());
                    }
                }
                int resultExitCode = pc.ExitCode;
                pc.Close();
                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.bbe"))
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.bbe");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.log"))
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.log");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.err"))
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.err");
                }
                catch (Exception ex)
                {
                }

                bool meshingWasSuccessful = false;

                string outFilePath = _calcpath + "\\fe_eigen.prt";
                string overallFileContent = "";
                if (File.Exists(outFilePath))
                {
                    overallFileContent = File.ReadAllText(outFilePath);
                }

                // HASH / Check mit Hash -T und -D -L fuehrt die Programme aneinander vorbei. D.h.
                // Es wird bei fehlendem Hash im bubrec-Aufruf die nicht verifizierte Bubmoddll aufgerufen, die
                // ein veraltetes Outputformat vom FE aufruft. Gegenueber den verifizierten Bubmoddll Bubrec, bubgl, bubsec
                if (overallFileContent.Contains("--> Dreieckszerlegung:  100%.")
                    && overallFileContent.Contains("==> Spannungsmittelung bzw. -ausgabe Lastfall    1")
                    && overallFileContent.Contains("Beginn der dynamischen Berechnung:")
                    && resultExitCode == 0)
                {
                    // Besides the two static markers, the eigenvalue protocol must contain the
                    // start marker of the dynamic calculation.
                    meshingWasSuccessful = true;
                }

                if (overallFileContent.Contains("*** Fehler :") || overallFileContent.Contains("==>> Programmabbruch."))
                {
                    meshingWasSuccessful = false;
                }

                // Damit geht es weiter nach dem INP, aber wird Fehlerfrei in FE-2pGenerieren ausgewertet.
                if (overallFileContent.Contains("Fehler in den Elementdaten") && !overallFileContent.Contains(" 0 Fehler in den Elementdaten"))
                {
                    meshingWasSuccessful = false;
                    if (!silent)
                        XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_ErrorMsg_Fehler_in_Elementdaten,
                                            ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
                }

                if (meshingWasSuccessful)
                {
                    Message.Invoke(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_Msg_Berechnung_erfolgreich);
                    TimeSpan Anzahl = DateTime.Now - start;

                    Message.Invoke(String.Format(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_Msg_Berechnungszeit_h_m_s, Anzahl.Hours, Anzahl.Minutes, Anzahl.Seconds));
                    feEigenState = CalcFeMesh.FeState.Ok;
				}
                else
                {
                    Message.Invoke(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_Msg_Berechnung_fehlgeschlagen);
                    feEigenState = CalcFeMesh.FeState.Error;
                    if (overallFileContent.Contains("Fehler im Gleichungssystem") && !silent)
                        XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_comp_basics.CalcFEMesh_ErrorMsg_Fehler_im_Gleichungssystem,
                                            ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
                }
            }
            catch (Exception ex)
            {
                pc.Close();
                // Any exception during the eigenvalue run marks only feEigenState.
                feEigenState = CalcFeMesh.FeState.Error;
            }
        }
        
        /// <summary>
        /// Abbrechen der FE-Berechnung
        /// </summary>
        public void abort()
        {
            try
            {
                // HasExited throws when no process is associated, before the first start or after
                // Close; the catch then leaves both states unchanged.
                if (!pc.HasExited)
                {
                    // Both states become Error because the object does not track which of the two
                    // runs is active.
                    pc.Kill();
                    feState = CalcFeMesh.FeState.Error;
                    feEigenState = CalcFeMesh.FeState.Error;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// FeMesh sichern.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="cfm"></param>
        /// <returns></returns>
        public static bool SaveToFile(string filename, CalcFeMesh cfm)
        {
            FileStream fs = null;
            try
            {
                // FileMode.Create truncates an existing file, so a failed serialization can leave
                // a partial file behind.
                fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                // XmlSerializer writes public fields and read/write properties: the lists, the
                // Beam values, both states and silent. gm, Message, the private fields and the
                // write-only path properties are left out.
                XmlSerializer xml = new XmlSerializer(typeof(CalcFeMesh));
                xml.Serialize(fs, cfm);
                fs.Flush();
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {

                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// CalcFemesh aus einer Datei lesen
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="cfm"></param>
        /// <returns></returns>
		public static bool ReadFromFile (string filename, ref CalcFeMesh cfm)
        {
            FileStream fs = null;
            try
            {
                if (!File.Exists(filename))
                    return false;
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                XmlSerializer xml = new XmlSerializer(typeof(CalcFeMesh));
                // cfm is replaced only when deserialization succeeds; on failure the caller's
                // reference is unchanged.
                cfm = (CalcFeMesh)xml.Deserialize(fs);
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }


        /// <summary>
        /// One solver material. floor, wall, support and joist identify the building part, with -1
        /// meaning not applicable; desc and m_desc only label the record in the file.
        /// </summary>
        public class bb_material
		{
            public GenerateMesh.PartOf partOf;
            public string desc = "";
            public string m_desc = "";
            /// <summary>
            /// Written in record 30 in the order emodul, q, ro, alpha_t.
            /// </summary>
            public double emodul;
            public double q;
            public double ro;
            public double alpha_t;
            public int floor = -1;
            public int wall = -1;
            public int support = -1;
            public int joist = -1;
        }
        /// <summary>
        /// One solver section, parallel to bb_material. area holds thickness, width or area
        /// depending on the part; I1 to I3 are written only for simple walls and joists, and e only
        /// for joists of type 1.
        /// </summary>
        public class bb_profile
        {
            public GenerateMesh.PartOf partOf;
            public string desc = "";
            public string m_desc = "";
            public double area;
            public double I1;
            public double I2;
            public double I3;
            public double e;
            public int floor = -1;
            public int wall = -1;
            public int support = -1;
            public int joist = -1;
            /// <summary>
            /// -1 when unset; only joist entries get a real type, and type 1 triggers record 32.
            /// </summary>
            public int joistType = -1; 
        }


        /// <summary>
        /// Writes the free spectrum block. A user spectrum in CustomSpectrum takes precedence, and
        /// its behaviour factors are written as 1.0. Otherwise qx, qy and qz are written, and
        /// spectrum points are generated only for an expanded plateau; in any other case the block
        /// has no points. The first point is written as Offset, and every later point as a
        /// period/value line.
        /// </summary>
        public void CreateCustomSpecFile(TextWriter tw, double qx, double qy, double qz, double gammai, double agr)
        {
            try
            {
                // The cast comes first, so for another building type the exception is swallowed
                // before anything is written.
                BuildingDIN_base build = (BuildingDIN_base)gm.build;

                // $$fv opens the free spectrum block, which the caller writes ahead of the $$ff
                // data.
                tw.WriteLine("$$fv");
                tw.WriteLine("<FSpektrum>");
                tw.WriteLine("AnzRiSp 1");
                tw.WriteLine("ri_factor 1.0 1.0 0.0");
                // A user spectrum already contains the behaviour factors, so 1.0 is written for
                // all three directions.
                if (build.CustomSpectrum != null && build.CustomSpectrum.Count > 0)
                {
                    tw.WriteLine("q_bfactor 1.0 1.0 1.0");
                }
                else
                {
                    tw.WriteLine("q_bfactor " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", qx) + " "
                                              + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", qy) + " "
                                              + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", qz));
                }
                tw.WriteLine("gammai " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", gammai));
                tw.WriteLine("agr " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", agr));
                tw.WriteLine("beta 0.2");
                tw.WriteLine("uebmodal 2");
                tw.WriteLine("<ShapeS>");
                tw.WriteLine("RiFlag  1   1   1");
                if (build.CustomSpectrum != null && build.CustomSpectrum.Count > 0)
                {
                    // The first point serves only as Offset, and its period is not written.
                    // Example: points (0, 1.2), (0.1, 2.0), (0.3, 2.0) give Offset 1.2000000 and
                    // then two STi lines.
                    double offset = build.CustomSpectrum[0].Values[0];
                    tw.WriteLine("Offset " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", offset));
                    for (int i = 1; i < build.CustomSpectrum.Count; i++)
                    {
                        double periode = build.CustomSpectrum[i].NumericalArgument;
                        double value = build.CustomSpectrum[i].Values[0];
                        tw.WriteLine("STi 0    " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", periode)
                                        + "   " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", value));
                    }
                }
                else
                {
                    // Without a user spectrum and without expanded plateau, the shape block is
                    // closed with no points.
                    if (build.Spectrum_expandedPlateau)
                    {
                        // The code spectrum is computed from the building's seismic settings,
                        // passing the plateau flag on as well.
                        List<DevExpress.XtraCharts.SeriesPoint> spec = ElasticSpectrum.giveSpectrum(
                            build.EQZone, build.SubSoilClass, build.BedrockClass,
                            build.ViscousDamping, build.SignificanceCategory, build.SignificanceFactor, build.Spectrum_expandedPlateau
                            );

                        double offset = spec[0].Values[0];
                        tw.WriteLine("Offset " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", offset));
                        for (int i = 1; i < spec.Count; i++)
                        {
                            double periode = spec[i].NumericalArgument;
                            double value = spec[i].Values[0];
                            tw.WriteLine("STi 0    " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", periode)
                                           + "   " + string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", value));
                        }
                    }
                }
                tw.WriteLine("</ShapeS>");
                tw.WriteLine("</FSpektrum>");
            }
            catch (Exception ex)
            { 
            }
        }
	}
	#pragma warning restore 1591
}
