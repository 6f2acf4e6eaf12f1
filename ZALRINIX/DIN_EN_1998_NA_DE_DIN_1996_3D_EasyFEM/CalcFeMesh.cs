/*
 * Turns a generated mesh (nodes, elements, element count info and the prepared building) into text
 * input for an external finite element solver, runs that solver as a child process and judges the
 * result from its protocol file. The constructor or GenerateProfileMapping first fills
 * materialList and profileList and stamps each element with list indices. CreateBBInputFile then
 * writes nodes, supports, couplings, materials, cross sections, element assignments, elements and
 * load cases, and adds eigenvalue and response spectrum control data when dynamic is set. do_fe
 * and do_fe_eigen read the file written by the matching CreateBBInputFile call, so that call must
 * come first. feState and feEigenState carry failures between these steps, while nodePairs,
 * joistDirectionPoints and coupleErrors are shared by the writer helpers during one file write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public partial class CalcFeMesh
    {
        /// <summary>
        /// Status callback for solver output and progress; the constructors set a no-op handler
        /// when none is given, so Message is never null.
        /// </summary>
        public delegate void MsgHandler(String msg);
        /// <summary>
        /// Mesh source for every writer: node list, element list, element count info, the prepared
        /// building and the building data. XmlIgnore keeps it out of the saved XML, so after
        /// ReadFromFile it is null and must be assigned before any file is written or any mapping
        /// is rebuilt.
        /// </summary>
        [XmlIgnore]
        public GenerateMesh gm = null;

        [XmlIgnore]
        public MsgHandler Message = null;

        /// <summary>
        /// The index in this list plus one is the material number written to the solver.
        /// setMatProfId stores the zero-based index in each element as newMatNr, and the assignment
        /// records add one to it.
        /// </summary>
        public List<bb_material> materialList = new List<bb_material>();
        /// <summary>
        /// Each entry becomes one cross-section record. Its partOf decides the layout: girder and
        /// beam entries carry area and three moments of inertia, all others only area. Beam entries
        /// with joistType 1 also get a record 32 with their e value.
        /// </summary>
        public List<bb_profile> profileList = new List<bb_profile>();

        public double BeamEmod = 0;

        public double BeamAlphat = 0;
        public double BeamQ = 0;
        public double BeamRo = 0;
        public double BeamArea = 0;
        public double BeamI1 = 0;
        public double BeamI2 = 0;
        public double BeamI3 = 0;

        /// <summary>
        /// Result of a file write or a solver run. None means the step has not run yet. Only Error
        /// is tested before work starts: CreateBBInputFile, CreateEasyFEMInputFile and do_fe test
        /// feState, and do_fe_eigen tests feEigenState.
        /// </summary>
        public enum FeState
        {
            Ok = 0,
            Error = 1,
            None = 2
        };

        /// <summary>
        /// Converts a weight in kN/m³ to a mass density in kg/m³ for the second solver format:
        /// 1000/9.81 ≈ 101.94.
        /// </summary>
        double bulkDensityFactor = 1000d / 9.81;


        /// <summary>
        /// Sum of eigenvalues and control frequencies passed to the last CreateBBInputFile call.
        /// do_fe_eigen uses it to choose the solver executable, so the dynamic file must be written
        /// before the eigen run starts. An object read back from XML starts with 0.
        /// </summary>
        private int numberOfFreq = 0;

        /// <summary>
        /// Counts wall nodes that found no slab node or wall partner during coupling. Each
        /// CreateBBInputFile call resets it to zero before writing.
        /// </summary>
        private int coupleErrors = 0;

        /// <summary>
        /// skips some messages and does not open error messages..
        /// </summary>
        public bool silent = false;

        /// <summary>
        /// No-op target for Message. Callers can then invoke Message without a null check,
        /// including on objects created by the parameterless constructor.
        /// </summary>
        public void EmptyMessage(string msg)
        {

        }

        /// <summary>
        /// The solver command is _startpath and _bubpath joined without a separator, so any
        /// separator must be part of one of the two strings. _calcpath is the folder for the input
        /// files, protocol files and the tmp subfolder.
        /// </summary>
        private string _startpath = "";
        private string _bubpath = "";
        private string _calcpath = "";

        /// <summary>
        /// For each floor, in floor order, the solver node number of the direction node of each
        /// joist, in joist order. WriteJoistDirectionData fills it and WriteJoistElementData reads
        /// it as [floor][joist].
        /// </summary>
        private List<List<int>> joistDirectionPoints = new List<List<int>>();

        /// <summary>
        /// Wall-to-wall couplings already written to the current file, each stored as {found node,
        /// own node}. CreateBBInputFile clears it before the middle couplings, so duplicate
        /// detection spans one file only.
        /// </summary>
        private List<int[]> nodePairs = new List<int[]>();

        /// <summary>
        /// Per-axis distance tolerance for the node searches in FindSlabNode and FindWallNode. The
        /// default of 2 stays in effect for objects from the parameterless constructor, because
        /// only the main constructor copies the value from the mesh preparation settings.
        /// </summary>
        private double distLimit = 2;

        /// <summary>
        /// A single Process object is shared by do_fe and do_fe_eigen and configured anew before
        /// each start. abort kills whatever it is currently running.
        /// </summary>
        private System.Diagnostics.Process pc = new System.Diagnostics.Process();

        /// <summary>
        /// When false, getHash returns an empty string and no hash argument is appended to the
        /// solver command line.
        /// </summary>
        private bool useHash = true;

        /// <summary>
        /// feState covers the material mapping, the static input file and the static run.
        /// feEigenState covers the dynamic input file and the eigen run. Both are public and are
        /// saved by SaveToFile.
        /// </summary>
        public FeState feState = FeState.None;
        public FeState feEigenState = FeState.None;

        /// <summary>
        /// Builds the material and profile mapping from gm at once, so gm must already hold its
        /// elements. If either step fails, feState becomes Error, which later blocks writing the
        /// input file and running the static solver. gm.pm is read for distLimit at the end, so gm
        /// and gm.pm must not be null.
        /// </summary>
        public CalcFeMesh(GenerateMesh gm, MsgHandler Message)
        {
            if (Message != null)
                this.Message = Message;
            else
            {
                this.Message = new MsgHandler(EmptyMessage);
            }

            // gm is assigned before the mapping, because both generateMaterialProfileList and
            // setMatProfId read the mesh through this field.
            this.gm = gm;
            materialList.Clear();
            profileList.Clear();
            // The argument true gives the mapping used for the static file. CreateBBInputFile
            // calls the method again with false for the dynamic file, so the material numbering
            // can differ between the two files.
            if (!generateMaterialProfileList(true))
            {
                this.feState = CalcFeMesh.FeState.Error;
            }
            // This must run after the lists are filled, because it maps every element to a
            // position in materialList. Run on empty lists it leaves every element's numbers
            // unchanged.
            if (!setMatProfId())
            {
                this.feState = CalcFeMesh.FeState.Error;
            }

            distLimit = gm.pm.distanceLimit;
        }

        /// <summary>
        /// XmlSerializer needs this constructor when ReadFromFile runs. gm stays null, the lists
        /// stay empty until deserialization fills them, and distLimit keeps its default of 2.
        /// </summary>
        public CalcFeMesh()
        {
            this.Message = new MsgHandler(EmptyMessage);
        }

        /// <summary>
        /// Repeats the mapping done by the main constructor, for example after the mesh has
        /// changed. It only ever sets feState to Error and never back to Ok, so an earlier Error is
        /// kept.
        /// </summary>
        public void GenerateProfileMapping()
        {
            materialList.Clear();
            profileList.Clear();
            if (!generateMaterialProfileList(true))
            {
                this.feState = CalcFeMesh.FeState.Error;
            }
            if (!setMatProfId())
            {
                this.feState = CalcFeMesh.FeState.Error;
            }
        }



        /// <summary>
        /// For every element, materialList is searched in order and the first entry with the same
        /// partOf and matId is taken. The six partOf branches all apply the same test, so elements
        /// of any other part keep their numbers. False is returned only when an exception is
        /// thrown, not when an element finds no match.
        /// </summary>
        private bool setMatProfId()
        {
            try
            {
                // An element with no matching material keeps its previous newMatNr and newProfNr;
                // material and profile share the same index, so both lists must be built in
                // parallel.
                foreach (GenerateMesh.Element gmEle in gm.elementList)
                {
                    foreach (bb_material bbMat in materialList)
                    {
                        if (gmEle.partOf == GenerateMesh.PartOf.wall)//Wände Mauerwerk
                        {
                            if (gmEle.partOf == bbMat.partOf && gmEle.matId == bbMat.matId)
                            {
                                // bb_material does not override Equals, so IndexOf finds bbMat by
                                // reference and returns its current position in the list.
                                gmEle.newMatNr = materialList.IndexOf(bbMat);
                                gmEle.newProfNr = materialList.IndexOf(bbMat);
                                break;
                            }
                        }
                        if (gmEle.partOf == GenerateMesh.PartOf.house_floor)//Decke
                        {
                            if (gmEle.partOf == bbMat.partOf && gmEle.matId == bbMat.matId)
                            {
                                gmEle.newMatNr = materialList.IndexOf(bbMat);
                                gmEle.newProfNr = materialList.IndexOf(bbMat);
                                break;
                            }
                        }
                        if (gmEle.partOf == GenerateMesh.PartOf.stiff_slab)//Scheiben
                        {
                            if (gmEle.partOf == bbMat.partOf && gmEle.matId == bbMat.matId)
                            {
                                gmEle.newMatNr = materialList.IndexOf(bbMat);
                                gmEle.newProfNr = materialList.IndexOf(bbMat);
                                break;
                            }
                        }
                        if (gmEle.partOf == GenerateMesh.PartOf.roof)//Dach
                        {
                            if (gmEle.partOf == bbMat.partOf && gmEle.matId == bbMat.matId)
                            {
                                gmEle.newMatNr = materialList.IndexOf(bbMat);
                                gmEle.newProfNr = materialList.IndexOf(bbMat);
                                break;
                            }
                        }
                        if (gmEle.partOf == GenerateMesh.PartOf.girder)
                        {
                            if (gmEle.partOf == bbMat.partOf && gmEle.matId == bbMat.matId)
                            {
                                gmEle.newMatNr = materialList.IndexOf(bbMat);
                                gmEle.newProfNr = materialList.IndexOf(bbMat);
                                break;
                            }
                        }
                        if (gmEle.partOf == GenerateMesh.PartOf.beam)
                        {
                            if (gmEle.partOf == bbMat.partOf && gmEle.matId == bbMat.matId)
                            {
                                gmEle.newMatNr = materialList.IndexOf(bbMat);
                                gmEle.newProfNr = materialList.IndexOf(bbMat);
                                break;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// The three path properties have setters only, so they are set before a run and are not
        /// written to the XML by SaveToFile.
        /// </summary>
        public string startpath
        {
            set
            {
                this._startpath = value;
            }
        }

        public string bubpath
        {
            set
            {
                this._bubpath = value;
            }
        }

        public string calcpath
        {
            set
            {
                this._calcpath = value;
            }
        }

        /// <summary>
        /// Convenience overload with defaults: ag 0.8, S 1.0, tb 0.1, tc 0.3, td 2, damping 0.05,
        /// gammaI 1.5, and empty wind arrays, so the wind cases get the placeholder load. It also
        /// passes 12 eigenvalues and 8 control frequencies, giving numberOfFreq 20, cqc 1, komb 1,
        /// behaviour factors 1.5, 1.5 and 1.0, and no custom spectrum or negative wind loads.
        /// </summary>
        public void CreateBBInputFile(bool dynamic)
        { 
            CreateBBInputFile(dynamic,0.8,1.0,0.1,0.3,2,0.05,1.5,new double[] { },new double[] { },new double[] { }, new double[] { },12,8,1,1,1.5,1.5,1.0,false, false);
        }
        /// <param name="windX">Liste mit den Windkräften [kN]</param>
        /// <param name="windY">Liste mit den Windkräften [kN]</param>
        public void CreateBBInputFile(bool dynamic, double ag, double S, double tb, double tc, double td, double daempf, double gammaI, double[] windX, double[] windY, double[] windXNeg, double[] windYNeg,int nrEf,int nrKf, int cqc, int komb,double bfq_x, double bfq_y,double bfq_z,bool customSpectrum, bool useNegWindLoad)
        {
            // The static call writes fe.ein and the dynamic call writes fe_eigen.ein in the
            // calculation folder, replacing any old file. The sections follow in this order:
            // nodes, joist direction nodes, supports, couplings, materials, cross sections,
            // element assignments, elements, load cases and, for the dynamic file, eigenvalue and
            // spectrum control data. The writer is closed in finally on every path.
            TextWriter tw = null;
            try
            {
                coupleErrors = 0;
                // This is stored before the early return on an Error state, so do_fe_eigen sees
                // the requested count even when no file is written. Example: 12 + 8 = 20 is not
                // above 30, so the plain executable is kept.
                numberOfFreq = nrEf + nrKf;
                

                // A failed material mapping in the constructor stops writing here, before the file
                // is created.
                if (this.feState == FeState.Error)
                    return;

                string filename = "";

                if(!dynamic)
                    filename = this._calcpath + "\\fe.ein";
                else
                    filename = this._calcpath + "\\fe_eigen.ein";

                // With append set to false, an existing file of the same name is truncated. An
                // exception here, such as a missing folder, is caught below and sets the state of
                // the matching run to Error.
                tw = new StreamWriter(filename, false);

                if (dynamic)
                {
                    // The dynamic run rebuilds the lists with argument false, so its material and
                    // profile numbering can differ from the static file.
                    materialList.Clear();
                    profileList.Clear();
                    if (!generateMaterialProfileList(false))
                    {
                        this.feState = CalcFeMesh.FeState.Error;
                    }
                    if (!setMatProfId())
                    {
                        this.feState = CalcFeMesh.FeState.Error;
                    }
                    // The spectrum catalogue goes at the very start of the file, before the "$$ff"
                    // header, because nothing has been written to the writer yet at this point.
                    if (customSpectrum)
                    {
                        CreateCustomSpecFile(tw, bfq_x, bfq_y, bfq_z,gammaI,ag);
                    }
                }
                // The header lines are constant. Record 13 names the units s, kN and m, which is
                // why node coordinates below are divided by 100 before they are written.
                tw.WriteLine("$$ff");
                tw.WriteLine("");
                tw.WriteLine(" 10 Beschreibung");
                tw.WriteLine(" 11 weitere Beschreibung");
                tw.WriteLine(" 12 1");
                tw.WriteLine(" 13 9 0 2 s kN m 0 0 0 0 0 0 0 0");
                tw.WriteLine("   ");
                // The count printed here covers mesh nodes only. Joist direction nodes follow in
                // their own section and are numbered above this count.
                tw.WriteLine("   Knotendaten: " + gm.nodeList.Count);
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                foreach (GenerateMesh.Node n in gm.nodeList)
                {
                    // Node numbers in the file are one-based; coordinates are converted from cm to
                    // m and written with the invariant culture, so a decimal comma never appears.
                    tw.WriteLine(" 23 0 0 " + String.Format("{0,6}", n.newNumber + 1) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", n.x / 100) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", n.y / 100) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", n.z / 100));
                }

                // Unterzüge benötigen Richtungsknoten
                this.WriteJoistDirectionData(tw);

                tw.WriteLine("   ");
                tw.WriteLine("   Freiheitsgrade: ");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // baseRotX is set to true and not changed in this method, so every foundation node
                // receives the second restraint line below.
                bool baseRotX = true;
                foreach (GenerateMesh.Node n in gm.nodeList)
                {
                    // Foundation nodes are exactly those at z 0; they are fixed in translation
                    // and, with baseRotX set, also in the three rotations.
                    if (n.z == 0) //Fundamentknoten?
                    {
                        if (!baseRotX)
                        {
                            tw.WriteLine(" 24 " + String.Format("{0,6}", n.newNumber + 1) + " 0 0 0 0 0 0 0 0");
                        }
                        else
                        {
                            tw.WriteLine(" 24 " + String.Format("{0,6}", n.newNumber + 1) + " 0 0 0 1 1 1 0 0");
                        }
                    }
                }
                // WriteCouplingData checks coupleSlab again before each record. Under this outer
                // test that inner check always holds, so the outer test decides whether any slab
                // coupling section is written at all.
                if (gm.pm.coupleSlab)
                {
                    for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
                    {
                        for (int wall = 0; wall < gm.pm.preparedBuilding.floors[floor].nrwalls; wall++)
                        {
                            WriteCouplingData(tw, floor, wall);
                        }
                    }
                }
                // nodePairs is cleared once, before the loop over all floors and walls, so a pair
                // found again from the other wall on any floor of this file is not written twice.
                this.nodePairs.Clear();
                // Wall-to-wall couplings are written only when coupleWall is set and
                // couplingMethod is below 4. Any other method adds no records here.
                if (gm.pm.coupleWall && gm.pm.couplingMethod < 4)//je zwei
                {
                    for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)
                    {
                        for (int wall = 0; wall < gm.pm.preparedBuilding.floors[floor].nrwalls; wall++)
                        {
                            WriteMiddleCouplingData(tw, floor, wall);
                        }
                    }
                }

                tw.WriteLine("   ");
                tw.WriteLine("   Material: ");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");

                // Material numbers are the list index plus one, matching newMatNr + 1 in the
                // assignment records. Values are written with six decimals, except the density,
                // which has nine.
                for (int i = 0; i < materialList.Count; i++)
                {
                    tw.WriteLine("   " + this.materialList[i].desc + "(" + this.materialList[i].m_desc + ")");
                    tw.WriteLine(" 30 0 " + (i + 1) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", this.materialList[i].emodul)
                                        + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", this.materialList[i].q)
                                        + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000000}", this.materialList[i].ro)
                                        + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", this.materialList[i].alpha_t) + "  .0 .0 .0 .0 .0 .0");
                }

                tw.WriteLine("   ");
                tw.WriteLine("   Querschnitt: ");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");

                // Girder profiles use six fixed decimals. Beam profiles use the G format, which
                // keeps significant digits: a moment of inertia of 0.0000004 becomes 0.000000 with
                // six decimals but 4E-07 with G.
                for (int i = 0; i < profileList.Count; i++)
                {
                    if (this.profileList[i].partOf == GenerateMesh.PartOf.girder)
                    {
                        
                        tw.WriteLine("   " + this.profileList[i].desc + "(" + this.profileList[i].m_desc + ")");
                        tw.WriteLine(" 31 0 " + (i + 1) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", this.profileList[i].area) + " "
                                               + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", this.profileList[i].I1) + " "
                                               + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", this.profileList[i].I2) + " "
                                               + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", this.profileList[i].I3));
                    }
                    else if (this.profileList[i].partOf == GenerateMesh.PartOf.beam)
                    {//hat die eingegebenen I-Werte und muss daher anders angegeben werden (G)
                        
                        tw.WriteLine("   " + this.profileList[i].desc + "(" + this.profileList[i].m_desc + ")");
                        tw.WriteLine(" 31 0 " + (i + 1) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", this.profileList[i].area) + " "
                                               + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", this.profileList[i].I1) + " "
                                               + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", this.profileList[i].I2) + " "
                                               + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", this.profileList[i].I3));
                    }
                    else
                    {
                        tw.WriteLine("   " + this.profileList[i].desc + "(" + this.profileList[i].m_desc + ")");
                        tw.WriteLine(" 31 0 " + (i + 1) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", this.profileList[i].area));
                    }
                }

                // A second pass writes record 32 for beam profiles with joistType 1. The profile
                // number i + 1 matches the number in that profile's record 31, and the e value
                // appears twice in the line.
                for (int i = 0; i < profileList.Count; i++)
                {
                    if (profileList[i].partOf == GenerateMesh.PartOf.beam && profileList[i].joistType == 1)
                    {
                        tw.WriteLine(" 32 " + (i + 1) + " 0 0 " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", this.profileList[i].e) + " 0 0 " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:G}", this.profileList[i].e) + " 0 0 ");
                    }
                }

                tw.WriteLine("   ");
                tw.WriteLine("   Zwischenknotengruppen: ");
                tw.WriteLine("   -------------------------------------------------------");
                // Both record 35 lines are constant and do not depend on the mesh.
                tw.WriteLine(" 35 1 1 1 2 3 4");
                tw.WriteLine(" 35 1 2 1 2 3 ");

                tw.WriteLine("   ");
                tw.WriteLine("   Material und Querschnittszuordnung: " + gm.elementList.Count);
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");

                // The assignment number is the list position plus one, while the element records
                // below use new_number + 1. Each element gets its own material only when both
                // numberings agree. The trailing flag is 1 for B4, 2 for B3 and 0 for every other
                // shape.
                for (int i = 0; i < gm.elementList.Count; i++)
                {
                    String lastli = "0";
                    if (gm.elementList[i].eleType == GenerateMesh.ElementType.B4)
                        lastli = "1";
                    else if (gm.elementList[i].eleType == GenerateMesh.ElementType.B3)
                        lastli = "2";
                    else
                        lastli = "0";
                    tw.WriteLine(" 36 " + String.Format("{0,6}", i + 1) + String.Format("{0,6}", gm.elementList[i].newMatNr + 1) + " " + String.Format("{0,6}", gm.elementList[i].newProfNr + 1) + " 0 " + lastli + " 0 0 0 0");
                }

                //alle Unterzüge des Stockwerks
                this.WriteJoistMaterialData(tw);
                // Slab beam assignments need both simpleWalls and slabBeam set. The slab beam
                // element records after the element section use the same condition, so both
                // sections are present together or both are absent.
                if (gm.pm.simpleWalls && gm.pm.slabBeam)
                {
                    this.WriteSlabBeamMatData(tw);
                }

                tw.WriteLine("   ");

                //Elementdaten
                tw.WriteLine("   Elementdaten: " + gm.elementList.Count);
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // B4 and B3 elements get the codes 215 and 212. B2 elements get 111 for girders,
                // which list a third node, and 101 otherwise. Any other shape keeps 0 and writes
                // no record, although it still received an assignment line above.
                int eleType = 0;
                foreach (GenerateMesh.Element e in gm.elementList)
                {
                    eleType = 0;
                    if (e.eleType == GenerateMesh.ElementType.B4)
                        eleType = 215;
                    else if (e.eleType == GenerateMesh.ElementType.B3)
                        eleType = 212;
                    else if (e.eleType == GenerateMesh.ElementType.B2)
                    {
                        if (e.partOf == GenerateMesh.PartOf.girder)
                            eleType = 111;
                        else
                            eleType = 101;
                    }
                    if (e.eleType == GenerateMesh.ElementType.B3)
                    {
                        tw.WriteLine(" 37 0 " + eleType + " " + String.Format("{0,6}", e.new_number + 1) + " " + String.Format("{0,6}", e.newNode1 + 1) + " " + String.Format("{0,6}", e.newNode2 + 1) + " " + String.Format("{0,6}", e.newNode3 + 1) + " 0 0 0 0");
                    }
                    if (e.eleType == GenerateMesh.ElementType.B4)
                    {
                        tw.WriteLine(" 37 0 " + eleType + " " + String.Format("{0,6}", e.new_number + 1) + " " + String.Format("{0,6}", e.newNode1 + 1) + " " + String.Format("{0,6}", e.newNode2 + 1) + " " + String.Format("{0,6}", e.newNode3 + 1) + " " + String.Format("{0,6}", e.newNode4 + 1) + " 0 0 0 0");
                    }
                    if (e.eleType == GenerateMesh.ElementType.B2)
                    {
                        if (e.partOf == GenerateMesh.PartOf.girder)
                        {
                            tw.WriteLine(" 37 0 " + eleType + " " + String.Format("{0,6}", e.new_number + 1) + " " + String.Format("{0,6}", e.newNode1 + 1) + " " + String.Format("{0,6}", e.newNode2 + 1) + " " + String.Format("{0,6}", e.newNode3 + 1) + " 0 0 0 0");
                        }
                        else
                        {
                            tw.WriteLine(" 37 0 " + eleType + " " + String.Format("{0,6}", e.new_number + 1) + " " + String.Format("{0,6}", e.newNode1 + 1) + " " + String.Format("{0,6}", e.newNode2 + 1) + " 0 0 0 0");
                        }
                    }
                }

                // Joist elements are numbered directly after the mesh elements. Because this call
                // runs before the self-weight case, eleNumbers already holds this file's
                // zero-based joist element numbers when lastelement is computed, and the joist
                // ranges are already in elementCountInfoList.
                this.WriteJoistElementData(tw);
                if (gm.pm.simpleWalls && gm.pm.slabBeam)
                {
                    this.WriteSlabBeamData(tw);
                }

                tw.WriteLine("   ");

                //Lastfälle
                tw.WriteLine("    Lastfaelle: ");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                int lastfallNr = 1;
                tw.WriteLine("   Eigengewicht");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Self-weight covers elements 1 to lastelement, extended to the highest joist
                // element. eleNumbers is only filled later by WriteJoistElementData, so this uses
                // numbers left from an earlier run.
                int lastelement = gm.elementList.Count;
                for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)//Unterzüge gehen bis immer zum letzten Element
                {
                    for (int i = 0; i < gm.pm.preparedBuilding.floors[floor].joists.Count; i++)
                    {
                        foreach (int ele in gm.pm.preparedBuilding.floors[floor].joists[i].eleNumbers)
                        {
                            lastelement = Math.Max(lastelement, ele + 1);
                        }
                    }
                }

                // Example: with 400 mesh elements and 3 joist elements, eleNumbers holds 400, 401
                // and 402, so lastelement becomes 403 and load case 1 covers elements 1 to 403.
                // Without joists it stays 400.
                tw.WriteLine(" 43 " + lastfallNr + " 1 0 0 -1 " + lastelement + " 1 0 0");
                tw.WriteLine("   ");
                lastfallNr++;
                tw.WriteLine("   Zusaetzliche staendige Lasten");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Only floor and roof regions get a record, so joist entries are skipped. Roof
                // regions add RoofSelfWeight to SelfWeight2, and floor regions use floor 0's
                // material when SingleFloorPlan is set. A roof whose slab material is not
                // MaterialSlab_roof throws, which ends the whole write in the catch below.
                for (int i = 0; i < gm.elementCountInfoList.Count; i++)
                {
                    double ownWeight = 1;
                    if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.house_floor || gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                    {
                        if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                        {
                            tw.WriteLine("   Dach");
                            tw.WriteLine("   Zusaetzliches Eigengewicht: "+ gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.SelfWeight2.ToString("f2"));
                            tw.WriteLine("   Eigengewicht Dach: " + ((MaterialSlab_roof)gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material).RoofSelfWeight.ToString("f2"));
                            tw.WriteLine("   -------------------------------------------------------");
                            tw.WriteLine("   ");
                            ownWeight = gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.SelfWeight2;
                            ownWeight += ((MaterialSlab_roof)gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material).RoofSelfWeight;
                        }
                        else
                        {
                            tw.WriteLine("   Decke " + (gm.elementCountInfoList[i].floor+1));
                            if (gm.build.SingleFloorPlan)
                            {
                                ownWeight = gm.build.floors[0].slab.Material.SelfWeight2;
                                tw.WriteLine("   Zusaetzliches Eigengewicht: " + gm.build.floors[0].slab.Material.SelfWeight2.ToString("f2"));
                            }
                            else
                            {
                                ownWeight = gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.SelfWeight2;
                                tw.WriteLine("   Zusaetzliches Eigengewicht: " + gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.SelfWeight2.ToString("f2"));
                            }
                            tw.WriteLine("   -------------------------------------------------------");
                            tw.WriteLine("   ");
                        }
                        // The value is negated and rounded to two decimals: a SelfWeight2 of 1.234
                        // is written as -1.23. Element ranges are zero-based in
                        // elementCountInfoList and one-based in the file.
                        tw.WriteLine(" 44 " + lastfallNr + " 1 " + (gm.elementCountInfoList[i].startElement + 1) + " 0 0 " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,5:0.00}", -ownWeight) + " " + (gm.elementCountInfoList[i].endElement + 1) + " 1 0 0");
                        tw.WriteLine("   ");
                    }
                }
                lastfallNr++;
                tw.WriteLine("   ");
                tw.WriteLine("   Verkehrslasten 1");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Load case 3 lists every floor and roof region with the same element ranges as
                // case 2. The header lines still print the real LiveLoad1 value, so someone
                // reading the file can see it.
                for (int i = 0; i < gm.elementCountInfoList.Count; i++)
                {
                    double ownWeight = 1;
                    if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.house_floor || gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                    {
                        if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                        {
                            tw.WriteLine("   Dach");
                            ownWeight = gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.LiveLoad1;
                            tw.WriteLine("   Verkehrslast: " + gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.LiveLoad1.ToString("f2"));
                        }
                        else
                        {
                            tw.WriteLine("   Decke " + (gm.elementCountInfoList[i].floor + 1));
                            if (gm.build.SingleFloorPlan)
                            {
                                ownWeight = gm.build.floors[0].slab.Material.LiveLoad1;
                                tw.WriteLine("   Verkehrslast: " + gm.build.floors[0].slab.Material.LiveLoad1.ToString("f2"));
                            }
                            else
                            {
                                ownWeight = gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.LiveLoad1;
                                tw.WriteLine("   Verkehrslast: " + gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.LiveLoad1.ToString("f2"));
                            }
                        }
                        // The live load is written as 0 here, so this load case has no live load;
                        // the actual value goes to the separate per-slab cases below.
                        ownWeight = 0;
                        tw.WriteLine("   -------------------------------------------------------");
                        tw.WriteLine("   ");
                        tw.WriteLine(" 44 " + lastfallNr + " 1 " + (gm.elementCountInfoList[i].startElement + 1) + " 0 0 " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,5:0.00}", -ownWeight) + " " + (gm.elementCountInfoList[i].endElement + 1) + " 1 0 0");
                        tw.WriteLine("   ");
                    }
                }
                lastfallNr++;
                tw.WriteLine("   ");
                tw.WriteLine("   Verkehrslasten 2");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Only roof regions get a record in this case, and floor regions are skipped
                // entirely. The case is therefore empty when no roof region exists. There is no
                // increment before this section, so it keeps number 4.
                for (int i = 0; i < gm.elementCountInfoList.Count; i++)
                {
                    double ownWeight = 1;
                    if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.house_floor || gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                    {
                        if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                        {
                            tw.WriteLine("   Dach");
                            ownWeight = gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.LiveLoad2;
                            tw.WriteLine("   Verkehrslast 2: " + gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.LiveLoad2.ToString("f2"));

                            tw.WriteLine("   -------------------------------------------------------");
                            tw.WriteLine("   ");
                            tw.WriteLine(" 44 " + lastfallNr + " 1 " + (gm.elementCountInfoList[i].startElement + 1) + " 0 0 " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,5:0.00}", -ownWeight) + " " + (gm.elementCountInfoList[i].endElement + 1) + " 1 0 0");
                            tw.WriteLine("   ");
                        }
                    }
                }

                tw.WriteLine("   ");

                tw.WriteLine("   Wind in X-Richtung");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                // Here the increment comes after the header, so the X wind case is number 5: 1 is
                // self-weight, 2 added permanent loads, 3 live load 1 and 4 live load 2. Y, -X and
                // -Y follow as 6, 7 and 8.
                lastfallNr++;
                for (int i = 0; i < gm.elementCountInfoList.Count; i++)
                {
                    // When no valid wind arrays are given, a placeholder load of 10 is written.
                    double ownWeight = 10;
                    // Real values need windX and windY of equal, non-zero length and a floor index
                    // inside windX. Otherwise the placeholder remains for that region.
                    if (windX.Length == windY.Length && windX.Length != 0)
                    {
                        if (gm.elementCountInfoList[i].floor < windX.Length)
                        {
                            // The area comes from the prepared building's slab polygon, while the
                            // slab load values above come from gm.build. Both are indexed by the
                            // same floor number from elementCountInfoList.
                            double fl = gm.pm.preparedBuilding.floors[gm.elementCountInfoList[i].floor].slab.poly.Area();
                            foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[gm.elementCountInfoList[i].floor].holes)//Die Löcher abziehen
                            {
                                fl -= h.poly.Area();
                            }
                            // Area is in cm² and converted to m², so a wind force in kN becomes
                            // kN/m²: 12 kN on a 120 m² slab gives 0.1.
                            fl /= 10000;//in m²
                            ownWeight = windX[gm.elementCountInfoList[i].floor] / fl;
                        }
                    }
                    if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.house_floor || gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                    {
                        // Record type 3 carries the X value in the first of its three value
                        // fields, and the Y case puts it in the second. The value is written at
                        // full precision with the invariant culture, unlike the two-decimal slab
                        // loads.
                        tw.WriteLine(" 44 " + lastfallNr + " 3 " + (gm.elementCountInfoList[i].startElement + 1) + " " + ownWeight.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + " 0 0 " + (gm.elementCountInfoList[i].endElement + 1) + " 1 0 0");
                    }
                }
                tw.WriteLine("   ");
                tw.WriteLine("   Wind in Y-Richtung");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                lastfallNr++;

                for (int i = 0; i < gm.elementCountInfoList.Count; i++)
                {
                    double ownWeight = 10;
                    // The lengths are already known to be equal, so the range check against
                    // windX.Length also bounds the index into windY.
                    if (windX.Length == windY.Length && windX.Length != 0)
                    {
                        if (gm.elementCountInfoList[i].floor < windX.Length)
                        {
                            double fl = gm.pm.preparedBuilding.floors[gm.elementCountInfoList[i].floor].slab.poly.Area();
                            foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[gm.elementCountInfoList[i].floor].holes)//Die Löcher abziehen
                            {
                                fl -= h.poly.Area();
                            }
                            fl /= 10000;//in m²
                            ownWeight = windY[gm.elementCountInfoList[i].floor] / fl;
                        }
                    }
                    if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.house_floor || gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                    {
                        tw.WriteLine(" 44 " + lastfallNr + " 3 " + (gm.elementCountInfoList[i].startElement + 1) + " 0 " + ownWeight.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + " 0 " + (gm.elementCountInfoList[i].endElement + 1) + " 1 0 0");
                    }
                }

                tw.WriteLine("   ");
                tw.WriteLine("   Wind in -X-Richtung");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                lastfallNr++;
                for (int i = 0; i < gm.elementCountInfoList.Count; i++)
                {
                    double ownWeight = 10;
                    // Validity is judged by windXNeg and windYNeg even when useNegWindLoad is
                    // false and windX is read. With the default empty arrays the negative cases
                    // keep the placeholder 10, which is not negated.
                    if (windXNeg.Length == windYNeg.Length && windXNeg.Length != 0)
                    {
                        if (gm.elementCountInfoList[i].floor < windXNeg.Length)
                        {
                            double fl = gm.pm.preparedBuilding.floors[gm.elementCountInfoList[i].floor].slab.poly.Area();
                            foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[gm.elementCountInfoList[i].floor].holes)//Die Löcher abziehen
                            {
                                fl -= h.poly.Area();
                            }
                            fl /= 10000;//in m²

                            // Without separate negative wind loads, the positive values are used
                            // with their sign reversed.
                            if (useNegWindLoad)
                                ownWeight = -windXNeg[gm.elementCountInfoList[i].floor] / fl;
                            else
                                ownWeight = -windX[gm.elementCountInfoList[i].floor] / fl;
                        }
                    }
                    if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.house_floor || gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                    {
                        tw.WriteLine(" 44 " + lastfallNr + " 3 " + (gm.elementCountInfoList[i].startElement + 1) + " " + ownWeight.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + " 0 0 " + (gm.elementCountInfoList[i].endElement + 1) + " 1 0 0");
                    }
                }
                tw.WriteLine("   ");
                tw.WriteLine("   Wind in -Y-Richtung");
                tw.WriteLine("   -------------------------------------------------------");
                tw.WriteLine("   ");
                lastfallNr++;

                for (int i = 0; i < gm.elementCountInfoList.Count; i++)
                {
                    double ownWeight = 10;
                    if (windXNeg.Length == windYNeg.Length && windXNeg.Length != 0)
                    {
                        if (gm.elementCountInfoList[i].floor < windXNeg.Length)
                        {
                            double fl = gm.pm.preparedBuilding.floors[gm.elementCountInfoList[i].floor].slab.poly.Area();
                            foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[gm.elementCountInfoList[i].floor].holes)//Die Löcher abziehen
                            {
                                fl -= h.poly.Area();
                            }
                            fl /= 10000;//in m²

                            if (useNegWindLoad)
                                ownWeight = -windYNeg[gm.elementCountInfoList[i].floor] / fl;
                            else
                                ownWeight = -windY[gm.elementCountInfoList[i].floor] / fl;
                        }
                    }
                    if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.house_floor || gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                    {
                        tw.WriteLine(" 44 " + lastfallNr + " 3 " + (gm.elementCountInfoList[i].startElement + 1) + " 0 " + ownWeight.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + " 0 " + (gm.elementCountInfoList[i].endElement + 1) + " 1 0 0");
                    }
                }

                tw.WriteLine("   ");
                tw.WriteLine("   Zusatzlastfälle Verkehr 1");
                tw.WriteLine("   -------------------------------------------------------");
                // Numbering continues after case 8. Example: two floor regions and one roof
                // region, in elementCountInfoList order, become cases 9, 10 and 11, each carrying
                // only its own negated LiveLoad1 over its own element range.
                for (int i = 0; i < gm.elementCountInfoList.Count; i++)
                {
                    double ownWeight = 1;

                    if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.house_floor || gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                    {
                        // Each floor or roof region gets its own live load case, numbered after
                        // the four wind cases.
                        lastfallNr++;
                        if (gm.elementCountInfoList[i].partOf == GenerateMesh.PartOf.roof)
                        {
                            ownWeight = gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.LiveLoad1;
                        }
                        else { 
                            if (gm.build.SingleFloorPlan)
                            {
                                ownWeight = gm.build.floors[0].slab.Material.LiveLoad1;
                            }
                            else
                            {
                                ownWeight = gm.build.floors[gm.elementCountInfoList[i].floor].slab.Material.LiveLoad1;
                            }
                        }
                        tw.WriteLine(" 44 " + lastfallNr + " 1 " + (gm.elementCountInfoList[i].startElement + 1) + " 0 0 " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,5:0.00}", -ownWeight) + " " + (gm.elementCountInfoList[i].endElement + 1) + " 1 0 0");
                        tw.WriteLine("   ");
                    }
                }

                // Records 61, 62 and 65 are appended after the load cases only in the dynamic
                // file. The German text lines around them are written into the file as
                // descriptions of the fields.
                if (dynamic)//dynamische Berechnung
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
                    // nrEf and nrKf are written as plain integers. The remaining fields follow the
                    // header above as constants: 1000 iterations, tolerance 1.0e-05, load case 1,
                    // norm 0 and mass factor 1.0.
                    tw.WriteLine(" 62  " + nrEf + " " + nrKf + " 1000 1.0e-05     1     0  +1.0000000");
                    tw.WriteLine("   ");
                    tw.WriteLine("   ");

                    // Without a custom spectrum the full record 65 carries cqc, komb, ag, gammaI,
                    // S, the three behaviour factors, tb, tc, td and the damping. With a custom
                    // spectrum none of these appear in record 65, and ag and gammaI reach the file
                    // only through the catalogue at the top.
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
                        // aufx and aufy are 1 and aufz is 0, so only horizontal excitation is
                        // applied; the other constants are written unchanged on every run.
                        tw.WriteLine(" 65     2       0    1 " + cqc + "  " + komb + "  1.00000 +1.00000 +0.00000   " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", ag) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", gammaI) + " +0.20000 " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", S) + " +2.500 " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", bfq_x) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", bfq_y) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", bfq_z) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", tb) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", tc) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", td) + " +1.00000 +1.000 +2.000 " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", daempf) + "  +0.00500");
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
                        tw.WriteLine("65   100       0     1    +0.00E-4             0");
                    }
                }
                
            }
            catch (Exception exc)
            {
                // An exception midway leaves a partial file on disk. The Error state set here
                // makes the matching solver run return before starting, and the user gets the
                // creation error through Message.
                if(!dynamic)
                    this.feState = CalcFeMesh.FeState.Error;
                else
                    this.feEigenState = CalcFeMesh.FeState.Error;
                this.Message(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_Msg_Fehler_Erstellen_bubrec_Eingabe);
                return;
            }
            finally
            {
                if (tw != null)
                    tw.Close();
            }
        }

        /// <summary>
        /// Forwards a message unchanged to Message.
        /// </summary>
        private void EasyFEMMsg(string msg)
        {
            this.Message(msg);
        }

        /// <summary>
        /// Writes easyfem.txt in a keyword format: mat, prof, node, ele, bearing, one loadcase with
        /// one load line, and the solver lines. Numbers are one-based as in the other format, and
        /// values use the invariant culture. Unlike CreateBBInputFile, an exception sends no
        /// message and leaves feState unchanged.
        /// </summary>
        public void CreateEasyFEMInputFile()
        {
            TextWriter tw = null;
            try
            {
                if (this.feState == FeState.Error)
                    return;

                string filename = "";

                filename = this._calcpath + "\\easyfem.txt";

                tw = new StreamWriter(filename, false);

                for (int i = 0; i < materialList.Count; i++)
                {
                    // emodul times 1000 and the density times 1000/9.81 convert the values to the
                    // units expected by the second solver format.
                    tw.WriteLine(String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "mat {0} default emod={1} poisson={2} weight={3}", i + 1, this.materialList[i].emodul * 1000, this.materialList[i].q, this.materialList[i].ro * bulkDensityFactor));
                }

                tw.WriteLine("");

                for (int i = 0; i < profileList.Count; i++)
                {
                    tw.WriteLine(String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "prof {0} default width={1} ix={2} iy={3} iz={4}", i + 1, this.profileList[i].area, this.profileList[i].I1, this.profileList[i].I2, this.profileList[i].I3));
                }

                tw.WriteLine("");
                foreach (GenerateMesh.Node n in gm.nodeList)
                {
                    // Coordinates are divided by 100 as in the other format, but written at full
                    // precision instead of six fixed decimals.
                    tw.WriteLine(String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "node {0} {1} {2} {3}", n.newNumber + 1, n.x / 100, n.y / 100, n.z / 100));
                }
                tw.WriteLine("");
                foreach (GenerateMesh.Element e in gm.elementList)
                {
                    if (e.eleType == GenerateMesh.ElementType.B4)
                        tw.WriteLine(String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "ele {0} falt4 {1} {2} {3} {4} 0 0 0 0 {5} {6}", e.new_number + 1, e.newNode1 + 1, e.newNode2 + 1, e.newNode3 + 1, e.newNode4 + 1, e.newMatNr + 1, e.newProfNr + 1));
                    else if (e.eleType == GenerateMesh.ElementType.B3)
                        tw.WriteLine(String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "ele {0} falt3 {1} {2} {3} 0 0 0 0 0 {4} {5}", e.new_number + 1, e.newNode1 + 1, e.newNode2 + 1, e.newNode3 + 1, e.newMatNr + 1, e.newProfNr + 1));
                    else if (e.eleType == GenerateMesh.ElementType.B2)
                    {
                        // Girder B2 elements get no line in this format. Other B2 elements are
                        // written as beameuler3 with 0 as their third node.
                        if (e.partOf != GenerateMesh.PartOf.girder)
                            tw.WriteLine(String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "ele {0} beameuler3 {1} {2} {3} {4} {5}", e.new_number + 1, e.newNode1 + 1, e.newNode2 + 1, 0, e.newMatNr + 1, e.newProfNr + 1));
                    }
                }

                tw.WriteLine("");
                foreach (GenerateMesh.Node n in gm.nodeList)
                {
                    // Foundation nodes are chosen by z == 0, the same test as in record 24 of the
                    // other format, and get a bearing line with six 1 values.
                    if (n.z == 0) //Fundamentknoten?
                    {
                        tw.WriteLine(String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "bearing {0} 1 1 1 1 1 1", n.newNumber + 1));
                        
                    }
                }

                // This is the same range computation as for the self-weight case of the other
                // format. eleNumbers holds the values from the last WriteJoistElementData run, so
                // it reflects the current joists only after CreateBBInputFile has run.
                int lastelement = gm.elementList.Count;
                for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)//Unterzüge gehen bis immer zum letzten Element
                {
                    for (int i = 0; i < gm.pm.preparedBuilding.floors[floor].joists.Count; i++)
                    {
                        foreach (int ele in gm.pm.preparedBuilding.floors[floor].joists[i].eleNumbers)
                        {
                            lastelement = Math.Max(lastelement, ele + 1);
                        }
                    }
                }

                tw.WriteLine("");
                tw.WriteLine("loadcase 1 test");
                // A single load line covers elements 1 to lastelement, the same range as load case
                // 1 of the other format, with the constant -9.81 among its fields.
                tw.WriteLine(String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "load 1 1 {0} 0 0 -9.81 0 0 0 1", lastelement));
                tw.WriteLine("//solver staticlinear replacediagzeros=0 checkDiagMinToMax=1");
                tw.WriteLine("solver eigenvalues denseEigenvaluesDgofCount=100 sparseEigenvalues=12 sparseEigenvaluesControl=20");
                // This reopens the file with overwrite after all lines are written; the first
                // writer is never closed, so the content is discarded.
                tw = new StreamWriter(filename, false);
                
            }
            catch (Exception exc)
            {
                return;
            }
            finally
            {
                if (tw != null)
                    tw.Close();
            }
        }

        /// <summary>
        /// Writes one assignment line for each segment of each wall polyline on every floor.
        /// WriteSlabBeamData must walk floors, walls and segments in the same order. Example: with
        /// 400 mesh elements and 6 joist segments, lastElemNr starts at 405, so the first slab beam
        /// is element 407, after joists 401 to 406.
        /// </summary>
        private void WriteSlabBeamMatData(TextWriter tw)
        {
            int numberBeams = 0;
            // Slab beam elements come after the mesh elements and all joist elements; numberBeams
            // counts one element per joist polyline segment, the same count used in
            // WriteJoistElementData.
            int lastElemNr = gm.elementList.Count - 1;

            foreach (PrepareMesh._floor pf in gm.pm.preparedBuilding.floors)
            {
                foreach (PrepareMesh._joist joist in pf.joists)
                {
                    numberBeams += Math.Max(0, joist.poly.Count - 1); //anzahl der Elemente
                }
            }
            lastElemNr += numberBeams;

            foreach (PrepareMesh._floor pf in gm.pm.preparedBuilding.floors)
            {
                for (int i = 0; i < pf.nrwalls; i++)
                {
                    // A wall polyline with n points gives n - 1 segments. A polyline with fewer
                    // than two points gives none.
                    for (int j = 0; j < pf.walls[i].poly.Count - 1; j++)
                    {
                        // Every slab beam uses the last entry of the material list for both
                        // material and cross section.
                        int mat_id = materialList.Count - 1;
                        lastElemNr++;
                        tw.WriteLine(" 36 " + String.Format("{0,6}", lastElemNr + 1) + String.Format("{0,6}", mat_id + 1) + " " +
                                        String.Format("{0,6}", mat_id + 1) +" 0 0 0 0 0 0");
                    }
                }
            }
        }

        /// <summary>
        /// Walks the floor's slab polygon in order and returns the first slab or roof node near a
        /// corner that is not collinear with the beam. p1 and p2 are used as indices into
        /// gm.nodeList. Returns -1 when no corner qualifies or no node is found near any qualifying
        /// corner.
        /// </summary>
        private int GetSlabBeamDirectionPoint(int p1, int p2, int floor)
        {
            Vector3D v1 = new Vector3D(gm.nodeList[p1]);
            Vector3D v2 = new Vector3D(gm.nodeList[p2]);
            //Der Richtungspunkt kann nicht einfach +1 sein, da die Knoten nicht in der Nummer hintereinander sind
            //Daher Anderen Knoten der Polylinie der Decke suchen
            int ret = -1;
            Vector3D point;
            foreach (System.Drawing.PointF p in gm.pm.preparedBuilding.floors[floor].slab.poly)
            {
                point = new Vector3D(p.X, p.Y, gm.pm.preparedBuilding.floors[floor].abs_height);
                Vector3D vnp1 = new Vector3D(v1, point);
                Vector3D vpu2 = new Vector3D(v2, point);
                // vnp1 and vpu2 join each beam end with the corner, so their angle is 0 or π
                // exactly when the three points lie on one line.
                double myangle = vnp1.angle(vpu2);
                
                GenerateMesh.Node temp = new GenerateMesh.Node();
                temp.x = p.X;
                temp.y = p.Y;
                temp.z = gm.pm.preparedBuilding.floors[floor].abs_height;
                // A polygon point collinear with the beam gives an angle near 0 or a straight angle;
                // such points are skipped, because a direction node on the beam axis cannot fix the local axes.
                if (Math.Abs(myangle) > 0.01 && Math.PI - Math.Abs(myangle) > 0.01)//0 oder 180° -> Element und Punkt liegen in einer geraden..
                {
                    
                    // FindSlabNode does not read its floor argument and matches by distance only.
                    // The corner therefore has to carry the floor's abs_height as z, which temp
                    // does.
                    ret = this.FindSlabNode(temp, floor);
                    if (ret != -1)
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes one extra node record per joist at the floor height, off the joist line, so each
        /// joist element has a third node. Its number is stored in joistDirectionPoints. Exceptions
        /// are swallowed, which can leave joistDirectionPoints only partly filled for later
        /// lookups.
        /// </summary>
        private void WriteJoistDirectionData(TextWriter tw)
        {
            try
            {
                this.joistDirectionPoints.Clear();
                // The joist total over all floors decides whether the section is written at all.
                // Without joists, joistDirectionPoints stays empty after the Clear above.
                int anzahl = 0;
                for (int i = 0; i < gm.pm.preparedBuilding.floors.Count; i++)
                {
                    anzahl += gm.pm.preparedBuilding.floors[i].joists.Count;
                }
                if (anzahl > 0)//Unterzuege vorhanden
                {
                    tw.WriteLine("   ");
                    tw.WriteLine("   Richtungsknoten fuer Unterzuege");
                    tw.WriteLine("   -------------------------------------------------------");
                    tw.WriteLine("   ");
                    // Direction nodes are numbered after all mesh nodes: with 500 mesh nodes, the
                    // first joist gets node 501.
                    int nodenumber = gm.nodeList.Count;
                    for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)//Unterzüge gehen bis immer zum letzten Element
                    {
                        List<int> floorNumbers = new List<int>();
                        for (int i = 0; i < gm.pm.preparedBuilding.floors[floor].joists.Count; i++)
                        {
                            tw.WriteLine("   Unterzug " + (i + 1) + " Stockwerk " + (floor + 1));
                            nodenumber++;
                            floorNumbers.Add(nodenumber);
                            PrepareMesh._joist j = gm.pm.preparedBuilding.floors[floor].joists[i];
                            System.Drawing.PointF p1 = j.poly[0];
                            System.Drawing.PointF p2 = j.poly[j.poly.Count - 1];
                            Vector3D v = new Vector3D();
                            //ein paar Fälle bei der Anordnung der Punkte -> daher immer x Verschiebung + y Verschiebung oder nur x oder y, wobei die Verschiebung immer um 100cm wird, damit es einen nicht kolinearen Punkt wird
                            v.Z = gm.pm.preparedBuilding.floors[floor].abs_height;
                            // Example: a joist from (0, 0) to (0, 500) has equal X values, so its
                            // direction node goes to (100, 250), 100 units beside its midpoint.
                            if (p1.X == p2.X)//Punkte senkrecht untereinander..
                            {
                                v.X = p1.X + 100;//+ x Verschiebung
                                v.Y = (p2.Y - p1.Y) / 2d + p1.Y;
                            }
                            else if (p1.Y == p2.Y)//Punkte waagrecht untereinander..
                            {
                                v.X = (p2.X - p1.X) / 2d + p1.X;
                                v.Y = p1.Y - 100;//- y Verschiebung
                            }
                            else if (p1.Y > p2.Y)//Unterzug von oben nach unten
                            {
                                // Unlike the other branches, this subtracts p1.X instead of adding
                                // it, so the point is not the midpoint.
                                v.X = (p2.X - p1.X) / 2d - p1.X ;//90° -> sonst +y
                                v.Y = p1.Y;
                            }
                            else//Unterzug wird von links nach rechts gezeichnet
                            {
                                v.X = (p2.X - p1.X) / 2d + p1.X;//90° -> sonst -x
                                v.Y = p1.Y;
                            }
                            GenerateMesh.Node n = new GenerateMesh.Node();
                            n.x = v.X;
                            n.y = v.Y;
                            n.z = v.Z;
                            // nodenumber is already one-based here because it was incremented
                            // before use, so no + 1 is added, unlike in the mesh node records.
                            tw.WriteLine(" 23 0 0 " + String.Format("{0,6}", nodenumber) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", n.x / 100) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", n.y / 100) + " " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,14:0.000000}", n.z / 100));
                        }
                        this.joistDirectionPoints.Add(floorNumbers);
                    }
                    
                    tw.WriteLine("   ");
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Returns the list index of the first node within 0.01 of the point in x and y and of the
        /// floor's abs_height in z, or -1. WriteJoistElementData adds 1, so a joist end without a
        /// matching node is written as node 0.
        /// </summary>
        private int GetPointNumber(System.Drawing.PointF p1, int floor)
        {
            try
            { 
                foreach (GenerateMesh.Node n in gm.nodeList)
                {
                    if (System.Math.Abs(n.x - p1.X) < 0.01 && Math.Abs(n.y - p1.Y) < 0.01 && Math.Abs(n.z - gm.pm.preparedBuilding.floors[floor].abs_height) < 0.01)
                    {
                        return gm.nodeList.IndexOf(n);
                    }
                }
                return -1;
            }
            catch (Exception exc)
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the one-based number of the first beam material whose matId equals the joist's
        /// material_id. Returns -1 when none matches or when the floor or joist index is out of
        /// range.
        /// </summary>
        private int getJoistMatId(int joist, int floor)
        {
            try
            {
                PrepareMesh._joist j = gm.pm.preparedBuilding.floors[floor].joists[joist];
                foreach (bb_material mat in materialList)
                {
                    if (mat.partOf == GenerateMesh.PartOf.beam)
                    {
                        if (mat.matId == j.material_id)
                        {
                            return materialList.IndexOf(mat) + 1;
                        }
                    }
                }
                return -1;
            }
            catch (Exception exc)
            {
                return -1;
            }
        }

        /// <summary>
        /// Same lookup as getJoistMatId, but over profileList, so the result is the one-based
        /// cross-section number of the joist.
        /// </summary>
        private int getJoistProfId(int joist, int floor)
        {
            try
            {
                PrepareMesh._joist j = gm.pm.preparedBuilding.floors[floor].joists[joist];
                foreach (bb_profile mat in profileList)
                {
                    if (mat.partOf == GenerateMesh.PartOf.beam)
                    {
                        if (mat.matId == j.material_id)
                        {
                            return profileList.IndexOf(mat) + 1;
                        }
                    }
                }
                return -1;
            }
            catch (Exception exc)
            {
                return -1;
            }
        }

        /// <summary>
        /// Writes one assignment line per joist segment. lastElemNr is incremented before writing,
        /// so the numbers are already one-based: with 400 mesh elements, the first joist segment is
        /// element 401.
        /// </summary>
        private void WriteJoistMaterialData(TextWriter tw)
        {
            try
            {
                int anzahl = 0;
                for (int i = 0; i < gm.pm.preparedBuilding.floors.Count; i++)
                {
                    anzahl += gm.pm.preparedBuilding.floors[i].joists.Count;
                }
                if (anzahl > 0)//Unterzuege vorhanden
                {
                    tw.WriteLine("   ");
                    tw.WriteLine("   Unterzuege");
                    tw.WriteLine("   -------------------------------------------------------");
                    tw.WriteLine("   ");

                    // Joist element numbers continue after the mesh elements, in the same floor
                    // and joist order as WriteJoistElementData, so the assignment lines (36) and
                    // element lines (37) stay matched.
                    int lastElemNr = gm.elementList.Count;

                    for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)//Unterzüge gehen bis immer zum letzten Element
                    {
                        List<int> floorNumbers = new List<int>();
                        for (int i = 0; i < gm.pm.preparedBuilding.floors[floor].joists.Count; i++)
                        {
                            tw.WriteLine("   Unterzug " + (i + 1) + " Stockwerk " + (floor + 1));
                            for (int j = 0; j < gm.pm.preparedBuilding.floors[floor].joists[i].poly.Count - 1; j++)
                            {
                                lastElemNr++;
                                // The material and profile lookups run again for every segment and
                                // return the same values for the whole joist. A joist without a
                                // beam material gets -1 in both fields.
                                tw.WriteLine(" 36 " + String.Format("{0,6}", (lastElemNr)) + String.Format("{0,6}", (getJoistMatId(i, floor))) + " " + String.Format("{0,6}", (getJoistProfId(i, floor))) + " 0 0 0 0 0 0");
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Writes one three-node element per joist segment, using the two segment end nodes found
        /// by position and the joist's direction node. It then records the joist's zero-based
        /// element range in elementCountInfoList. Element code 111 is the same code used for girder
        /// B2 elements in the main element loop.
        /// </summary>
        private void WriteJoistElementData(TextWriter tw)
        {
            try
            {
                int anzahl = 0;
                for (int i = 0; i < gm.pm.preparedBuilding.floors.Count; i++)
                {
                    anzahl += gm.pm.preparedBuilding.floors[i].joists.Count;
                }
                if (anzahl > 0)//Unterzuege vorhanden
                {
                    tw.WriteLine("   ");
                    tw.WriteLine("   Unterzuege");
                    tw.WriteLine("   -------------------------------------------------------");
                    tw.WriteLine("   ");
                    // Numbering starts at the mesh element count; the first joist element gets
                    // number Count+1, because the counter is incremented before it is written.
                    int lastElemNr = gm.elementList.Count;

                    for (int floor = 0; floor < gm.pm.preparedBuilding.floors.Count; floor++)//Unterzüge gehen bis immer zum letzten Element
                    {
                        List<int> floorNumbers = new List<int>();
                        for (int i = 0; i < gm.pm.preparedBuilding.floors[floor].joists.Count; i++)
                        {
                            tw.WriteLine("   Unterzug " + (i + 1) + " Stockwerk " + (floor + 1));
                            int eleType = 111;
                            // eleNumbers is rebuilt here and stores zero-based numbers;
                            // CreateBBInputFile reads them afterwards to extend the self-weight
                            // range to the last joist element.
                            gm.pm.preparedBuilding.floors[floor].joists[i].eleNumbers.Clear();

                            // firstElem and lastElem start at the zero-based number of the joist's
                            // first element. After the loop they span all of its segments.
                            int firstElem = lastElemNr;
                            int lastElem = lastElemNr;
                            for (int j = 0; j < gm.pm.preparedBuilding.floors[floor].joists[i].poly.Count-1; j++)
                            {
                                gm.pm.preparedBuilding.floors[floor].joists[i].eleNumbers.Add(lastElemNr);
                                lastElemNr++;
                                lastElem++;
                                // The third node is the direction node written by
                                // WriteJoistDirectionData; it is indexed per floor and joist, so
                                // both methods must go through floors and joists in the same
                                // order.
                                tw.WriteLine(" 37 0 " + eleType + " " + String.Format("{0,6}", (lastElemNr)) + " " + String.Format("{0,6}", GetPointNumber(gm.pm.preparedBuilding.floors[floor].joists[i].poly[j], floor) + 1) + " " + String.Format("{0,6}", GetPointNumber(gm.pm.preparedBuilding.floors[floor].joists[i].poly[j+1], floor) + 1) + " " + String.Format("{0,6}", joistDirectionPoints[floor][i]) + " 0 0 0 0");
                            }
                            // lastElem ends one past the last joist element after the loop, so it
                            // is stepped back to make endElement inclusive and zero-based,
                            // matching startElement.
                            lastElem--;

                            
                            //Datenzeile für die Anzahl der Elemente der Decke um die Steifigkeit zu erhöhen..
                            GenerateMesh.elementCountInfo ffi = new GenerateMesh.elementCountInfo();
                            ffi.floor = floor;
                            ffi.partOf = GenerateMesh.PartOf.beam;
                            ffi.joist = i;
                            ffi.startElement = firstElem;
                            ffi.endElement = lastElem;
                            // Adding to elementCountInfoList here lets the load-case loops that
                            // follow see the joists; their partOf is beam, so the slab load
                            // filters skip them.
                            gm.elementCountInfoList.Add(ffi);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// For each wall segment, finds the slab nodes at both ends at the floor height and a
        /// direction node taken from the slab outline, then writes a three-node element. When a
        /// lookup fails, a message box is shown, no record is written and the element number is not
        /// advanced.
        /// </summary>
        private void WriteSlabBeamData(TextWriter tw)
        {
            int numberBeams = 0;
            // This must produce the same numbering as WriteSlabBeamMatData, so that each element
            // line matches its assignment line.
            int lastElemNr = gm.elementList.Count - 1;
            
            foreach (PrepareMesh._floor pf in gm.pm.preparedBuilding.floors)
            {
                foreach (PrepareMesh._joist joist in pf.joists)
                {
                    numberBeams += Math.Max(0, joist.poly.Count - 1); //anzahl der Elemente
                }
            }
            lastElemNr += numberBeams;

            foreach (PrepareMesh._floor pf in gm.pm.preparedBuilding.floors)
            {
                for (int i = 0; i < pf.nrwalls; i++)
                {
                    for (int j = 0; j < pf.walls[i].poly.Count-1; j++)
                    {
                        //find slab Nodes..
                        GenerateMesh.Node n1 = new GenerateMesh.Node();
                        n1.x = pf.walls[i].poly[j].X;
                        n1.y = pf.walls[i].poly[j].Y;
                        n1.z = pf.abs_height;
                        // The same Node object is reused for both ends. slab1 is taken before the
                        // coordinates are overwritten with the second point.
                        int slab1 = this.FindSlabNode(n1, pf.floornr);
                        n1.x = pf.walls[i].poly[j+1].X;
                        n1.y = pf.walls[i].poly[j+1].Y;
                        n1.z = pf.abs_height;
                        int slab2 = this.FindSlabNode(n1, pf.floornr);
                        int floor = gm.pm.preparedBuilding.floors.Count;
                        if (slab1 == -1 || slab2 == -1)
                        {
                            System.Windows.Forms.MessageBox.Show("error");
                        }
                        else
                        {
                            int mydirectionPoint = this.GetSlabBeamDirectionPoint(slab1, slab2, pf.floornr);
                            if (mydirectionPoint == -1)
                                System.Windows.Forms.MessageBox.Show("error");
                            else
                            {
                                lastElemNr++;
                                tw.WriteLine(" 37 0 111 " + String.Format("{0,6}", (lastElemNr + 1)) + " " + String.Format("{0,6}", (slab1 + 1)) + " " + String.Format("{0,6}", (slab2 + 1)) + " " + String.Format("{0,6}", mydirectionPoint + 1) + " 0 0 0 0");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Couples the top and bottom edge nodes of one wall to slab or roof nodes. Openings of
        /// this floor are merged for the top edge and openings of the floor below for the bottom
        /// edge. On floor 0, lowerHoles stays empty, so no bottom node there is excluded by an
        /// opening. Exceptions end the wall silently.
        /// </summary>
        private void WriteCouplingData(TextWriter tw, int floor, int wall)
        {
            try
            {
                List<Polygon> upperHoles = new List<Polygon>(), lowerHoles = new List<Polygon>();
                // Holes that share an edge are merged repeatedly until no pair merges any more, so
                // a wall node is tested against the combined opening rather than against
                // fragments.
                bool gotBetter;//Solange die oben und unten prüfen, bis man sie nicht mehr zusammenfügen kann
                foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[floor].holes)
                {
                    upperHoles.Add(new Polygon(h.poly));
                }
                do
                {
                    gotBetter = false;
                    for (int q1 = 0; q1 < upperHoles.Count; q1++)
                    {
                        for (int q2 = q1 + 1; q2 < upperHoles.Count; q2++)
                        {
                            if (gm.pm.PolyHasBorder(upperHoles[q1], upperHoles[q2]))//Teilen sich die Polys eine Kante, dann neue Funktion verwenden
                            {
                                Polygon res = null;
                                if (gm.pm.MergePolygon(upperHoles[q1], upperHoles[q2], ref res))
                                {
                                    // The higher index is removed first so that q1 still points at
                                    // the right entry; the merged polygon takes its place and the
                                    // scan restarts.
                                    upperHoles.RemoveAt(q2);
                                    upperHoles.RemoveAt(q1);
                                    upperHoles.Insert(q1, res);
                                    gotBetter = true;
                                    // The break leaves only the inner loop. The outer loop carries
                                    // on with the shortened list, and the do-while repeats the
                                    // whole scan while any merge happened, so the loop ends once a
                                    // pass merges nothing.
                                    break;
                                }
                            }
                        }
                    }
                } while (gotBetter);
                // Only floors above the ground floor have a floor below whose openings can block
                // bottom-edge couplings.
                if (floor > 0)
                {
                    foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[floor - 1].holes)
                    {
                        lowerHoles.Add(new Polygon(h.poly));
                    }
                    do
                    {
                        gotBetter = false;
                        for (int q1 = 0; q1 < lowerHoles.Count; q1++)
                        {
                            for (int q2 = q1 + 1; q2 < lowerHoles.Count; q2++)
                            {
                                if (gm.pm.PolyHasBorder(lowerHoles[q1], lowerHoles[q2]))//Teilen sich die Polys eine Kante, dann neue Funktion verwenden
                                {
                                    Polygon res = null;
                                    if (gm.pm.MergePolygon(lowerHoles[q1], lowerHoles[q2], ref res))
                                    {
                                        lowerHoles.RemoveAt(q2);
                                        lowerHoles.RemoveAt(q1);
                                        lowerHoles.Insert(q1, res);
                                        gotBetter = true;
                                        break;
                                    }
                                }
                            }
                        }
                    } while (gotBetter);
                }
                tw.WriteLine("   ");
                tw.WriteLine("   Kopplungen fuer Wand " + (wall + 1) + " in Stockwerk " + (floor + 1));
                tw.WriteLine("   --------------------------------------------------------------------------------------");
                tw.WriteLine("   ");

                foreach (GenerateMesh.Node n in gm.nodeList)
                {
                    if (n.wallNr == wall && n.floorNr == floor && n.partOf == GenerateMesh.PartOf.wall) //Wandknoten?
                    {
                        // Only nodes at the top or bottom edge of the storey are coupled to a
                        // slab; nodes at z 0 are foundation nodes and get supports instead.
                        if (n.z == gm.pm.preparedBuilding.floors[floor].abs_height || n.z == gm.pm.preparedBuilding.floors[floor].abs_height - gm.pm.preparedBuilding.floors[floor].height)
                        {
                            if (n.z != 0)
                            {
                                // A node inside a merged hole of its slab level (this floor at the
                                // top, the floor below at the bottom) has no slab to couple to and
                                // counts as a coupling error.
                                int fe_node = FindSlabNode(n, floor, upperHoles, lowerHoles);
                                if (fe_node != -1)
                                {
                                    if (gm.pm.coupleSlab)
                                        tw.WriteLine(" 25 " + (n.newNumber + 1) + " 1 1 1 0 0 0 " + (fe_node + 1) + "");
                                }
                                else
                                {
                                    this.coupleErrors++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Compares element values, not array references, and matches in either order: {3, 7} is
        /// found when {7, 3} is stored. Returns false for an empty nodePairs.
        /// </summary>
        private bool containsArray(int[] pair)
        {
            foreach (int[] ip in this.nodePairs)
            {
                if (ip[0] == pair[0] && ip[1] == pair[1])
                    return true;
                if (ip[0] == pair[1] && ip[1] == pair[0])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The header lines are written for every wall, even when no record follows. Each inner
        /// node of the wall is coupled to the first node of another wall found within distLimit on
        /// all three axes, and a node with no partner adds one to coupleErrors.
        /// </summary>
        private void WriteMiddleCouplingData(TextWriter tw, int floor, int wall)
        {
            tw.WriteLine("   ");
            tw.WriteLine("   Kopplungen (Wand zu Wand) fuer Wand " + (wall + 1) + " in Stockwerk " + (floor + 1));
            tw.WriteLine("   --------------------------------------------------------------------------------------");
            tw.WriteLine("   ");

            foreach (GenerateMesh.Node n in gm.nodeList)
            {
                // Only nodes strictly between the bottom and top of the storey are coupled wall to
                // wall; edge nodes are handled by the slab coupling.
                if (n.wallNr == wall && n.floorNr == floor && n.partOf == GenerateMesh.PartOf.wall && n.z < gm.pm.preparedBuilding.floors[floor].abs_height && n.z > gm.pm.preparedBuilding.floors[floor].abs_height - gm.pm.preparedBuilding.floors[floor].height) //Wandknoten?
                {
                    int pot_Node = FindWallNode(n, n.wallNr);
                    if (pot_Node != -1)
                    {
                        // A pair found from either wall is written once, whichever order its
                        // numbers appear in.
                        if (!containsArray(new int[] { pot_Node, n.newNumber }) && !containsArray(new int[] { n.newNumber, pot_Node }))
                        {
                            tw.WriteLine(" 25 " + (n.newNumber + 1) + " 1 1 1 0 0 0 " + (pot_Node + 1) + "");
                            this.nodePairs.Add(new int[] { pot_Node, n.newNumber });
                        }
                    }
                    else
                    {
                        this.coupleErrors++;
                    }
                }
            }
        }

        /// <summary>
        /// floor is not read here. The search runs over all nodes in list order and returns the
        /// newNumber of the first slab or roof node within distLimit on each axis, or -1.
        /// </summary>
        private int FindSlabNode(GenerateMesh.Node wallNode, int floor)
        {
            foreach (GenerateMesh.Node slabNode in gm.nodeList)
            {
                // distLimit is a per-axis tolerance in mesh units, taken from the mesh preparation
                // settings; the first slab or roof node within it wins.
                if (Math.Abs(slabNode.x - wallNode.x) < distLimit && Math.Abs(slabNode.y - wallNode.y) < distLimit && Math.Abs(slabNode.z - wallNode.z) < distLimit)
                {
                    if (slabNode.partOf == GenerateMesh.PartOf.house_floor || slabNode.partOf == GenerateMesh.PartOf.roof)
                    {
                        return slabNode.newNumber;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// The node is rejected first when its plan position lies inside a merged opening: holes is
        /// used for a node at the floor's top height, and holesBelow for any other height. Only the
        /// Inside relation rejects. After that, the search is the same as in the two-argument
        /// overload.
        /// </summary>
        private int FindSlabNode(GenerateMesh.Node wallNode, int floor, List<Polygon> holes, List<Polygon> holesBelow)
        {
            if (wallNode.z == gm.pm.preparedBuilding.floors[floor].abs_height)
            {
                System.Drawing.PointF pBelong = new System.Drawing.PointF((float)wallNode.x, (float)wallNode.y);
                foreach (Polygon p in holes)
                {
                    if (p.whereIs(pBelong) == Polygon.Point2PolyRelation.Inside)
                    {
                        return -1;
                    }
                }
            }
            else
            {
                System.Drawing.PointF pBelong = new System.Drawing.PointF((float)wallNode.x, (float)wallNode.y);
                foreach (Polygon p in holesBelow)
                {
                    if (p.whereIs(pBelong) == Polygon.Point2PolyRelation.Inside)
                    {
                        return -1;
                    }
                }
            }
            foreach (GenerateMesh.Node slabNode in gm.nodeList)
            {
                if (Math.Abs(slabNode.x - wallNode.x) < distLimit && Math.Abs(slabNode.y - wallNode.y) < distLimit && Math.Abs(slabNode.z - wallNode.z) < distLimit)
                {
                    if (slabNode.partOf == GenerateMesh.PartOf.house_floor || slabNode.partOf == GenerateMesh.PartOf.roof)
                    {
                        return slabNode.newNumber;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the newNumber of the first matching node in list order, or -1.
        /// </summary>
        private int FindWallNode(GenerateMesh.Node wallNode, int wall)
        {
            foreach (GenerateMesh.Node n in gm.nodeList)
            {
                // The search excludes the node's own wall, so only nodes of another wall at the
                // same position are coupled.
                if (Math.Abs(n.x - wallNode.x) < distLimit && Math.Abs(n.y - wallNode.y) < distLimit && Math.Abs(n.z - wallNode.z) < distLimit && n.partOf == GenerateMesh.PartOf.wall && n.wallNr != wall)
                {
                    return n.newNumber;
                }
            }
            return -1;
        }

        /// <summary>
        /// Uses the silent field, so callers can set it once instead of passing it on every call.
        /// </summary>
        public void do_fe()
        {
            do_fe(silent);
        }

        /// <summary>
        /// The result is appended as the last argument of both solver command lines. An exception
        /// while hashing gives an empty string, so the run then starts without the argument.
        /// </summary>
        private string getHash()
        {
            try
            {
                if (!useHash) return "";


                tools.Tools.Hash cryp_md5 = new tools.Tools.Hash();
                string datestring = System.DateTime.Now.ToString("yyyyMMdd");
                // The hash uses the current date in yyyyMMdd format, so it changes each day.
                return "-H" + cryp_md5.md5(GenerateMesh.bs + datestring).ToUpper();

            }
            catch (Exception exc)
            {
                return "";
            }
        }

        /// <summary>
        /// Starts the solver on fe.ein with output base fe and the tmp folder for three switch
        /// arguments, forwards its output lines to Message, deletes three leftover files in tmp,
        /// then decides success from fe.prt and the exit code. The call blocks the calling thread
        /// until the process ends.
        /// </summary>
        public void do_fe(bool silent)
        {
            try
            {
                if (feState == FeState.Error)
                    return;

                DateTime dtBegin = DateTime.Now;

                pc.StartInfo.FileName = this._startpath + this._bubpath + " ";
                pc.StartInfo.Arguments = " \"" + this._calcpath + "\\fe.ein\" \"" + this._calcpath + "\\fe\" -T\"" + this._calcpath + "\\tmp\" -L\"" + this._calcpath + "\\tmp\" -D\"" + this._calcpath + "\\tmp\" "+this.getHash();
                pc.StartInfo.UseShellExecute = false;
                pc.StartInfo.CreateNoWindow = true;
                pc.StartInfo.RedirectStandardError = false;
                // Only stdout is redirected. stderr is left alone, so its content never reaches
                // Message or the output list.
                pc.StartInfo.RedirectStandardOutput = true;
                

                // A failed start reports through Message and sets feState to Error, so later calls
                // of do_fe return at once until the state is reset.
                if (!pc.Start())
                {
                    this.Message(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_Msg_Fehler_Starten_bubrec);
                    this.feState = FeState.Error;
                    return;
                }

                List<String> output = new List<string>();
                string strLine = "";


                while (!pc.HasExited)
                {

                    // Polling every 5 ms keeps the read loop from spinning while the solver runs
                    // quietly.
                    System.Threading.Thread.Sleep(5);
                    // The inner loop stops on an empty line, at the end of the stream or once the
                    // process has exited; the rest of the output is picked up by ReadToEnd after
                    // the outer loop, so lines are never dropped between the two phases.
                    while ((strLine = pc.StandardOutput.ReadLine()) != null && strLine != "" && !pc.HasExited)
                    {
                        this.Message(strLine);
                        output.Add(strLine.Trim());
                    }
                }

                strLine = pc.StandardOutput.ReadToEnd();
                // The text is split on '\n' only, and Trim removes a trailing '\r'. When the
                // output ends with a newline, the last piece is empty and is still passed to
                // Message as an empty line.
                string[] strLinen = strLine.Split('\n');

                

                if (strLinen.GetLength(0) > 0)
                {
                    for (int i = 0; i < strLinen.GetLength(0); i++)
                    {
                        this.Message(strLinen[i].Trim());
                        output.Add(strLinen[i].Trim());
                    }
                }

                // ExitCode is read before Close, because Close releases the process handle and the
                // code can no longer be read after that.
                int exitCode = pc.ExitCode;


                pc.Close();

                try
                {
                    // Each delete has its own try, so a locked file blocks neither the other
                    // deletes nor the protocol check.
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.bbe"))
                    {
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.bbe");
                    }
                }
                catch (Exception exc)
                {

                }

                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.log"))
                    {
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.log");
                    }
                }
                catch (Exception exc)
                {

                }

                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.err"))
                    {
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.err");
                    }
                }
                catch (Exception exc)
                {

                }

                bool res = false;

                //Protokolldatei prüfen
                string file = this._calcpath + "\\fe.prt";
                string buffer = "";

                // A missing protocol leaves buffer empty, so the success markers are absent and
                // the run counts as failed.
                if (System.IO.File.Exists(file))
                {
                    buffer = System.IO.File.ReadAllText(file);
                }

                // Success needs both protocol markers and exit code 0; the error checks below can
                // still turn a success into failure, but never the reverse.
                if
                (buffer.Contains("--> Dreieckszerlegung:  100%.") &&
                buffer.Contains("==> Spannungsmittelung bzw. -ausgabe Lastfall    1")
                && exitCode == 0)
                {
                    res = true;
                }
                if (buffer.Contains("*** Fehler :") || buffer.Contains("==>> Programmabbruch."))
                    res = false;

                // The protocol reports a count of element errors, so the plain phrase appears even
                // on success; only a count other than " 0" counts as failure.
                if (buffer.Contains("Fehler in den Elementdaten") && !buffer.Contains(" 0 Fehler in den Elementdaten"))
                {
                    res = false;
                    if (!silent)
                        XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_ErrorMsg_Fehler_in_Elementdaten, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
                }

                if (res)
                {
                    this.Message(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_Msg_Berechnung_erfolgreich);
                    TimeSpan dif = DateTime.Now - dtBegin;
                    // TimeSpan.Hours is only the hour component, so days are dropped: a run of 25
                    // hours is reported as 1 hour.
                    this.Message(string.Format(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_Msg_Berechnungszeit_h_m_s,dif.Hours,dif.Minutes,dif.Seconds));
                    this.feState = FeState.Ok;
                }
                else
                {
                    this.Message(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_Msg_Berechnung_fehlgeschlagen);
                    this.feState = FeState.Error;

                    // This dialog appears only for a failed run when silent is false. The failure
                    // message through Message is sent in either case.
                    if(buffer.Contains("Fehler im Gleichungssystem") && !silent)
                        XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_ErrorMsg_Fehler_im_Gleichungssystem, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
                }
            }
            catch (Exception exc)
            {
                pc.Close();
                this.feState = FeState.Error;
            }
        }

        public void do_fe_eigen()
        {
            do_fe_eigen(silent);
        }

        /// <summary>
        /// Follows the same sequence as do_fe, but on fe_eigen.ein with output base fe_eigen and
        /// protocol fe_eigen.prt. Its result goes to feEigenState, and success also needs the start
        /// marker of the dynamic calculation.
        /// </summary>
        public void do_fe_eigen(bool silent)
        {
            try
            {
                if (feEigenState == FeState.Error)
                    return;

                DateTime dtBegin = DateTime.Now;

                // Larger eigenvalue counts switch to a differently named solver executable; above
                // 300 the name stays unchanged. The renamed path is used for this call only, so
                // _bubpath keeps the plain name for later calls.
                string bubpath = this._bubpath;
                // Example: 40 frequencies select the -50 variant and 150 select the -200 variant.
                // Replace changes the path only when _bubpath contains the plain executable name,
                // so any other name is used as it is.
                if (numberOfFreq > 30)
                {
                    if (numberOfFreq <= 50)
                        bubpath = this._bubpath.Replace("bubrec.exe", "bubrec-50.exe");
                    else if (numberOfFreq <= 100)
                        bubpath = this._bubpath.Replace("bubrec.exe", "bubrec-100.exe");
                    else if (numberOfFreq <= 200)
                        bubpath = this._bubpath.Replace("bubrec.exe", "bubrec-200.exe");
                    else if (numberOfFreq <= 300)
                        bubpath = this._bubpath.Replace("bubrec.exe", "bubrec-300.exe");

                }

                pc.StartInfo.FileName = this._startpath + bubpath + " ";
                // The arguments mirror do_fe, so both runs share the tmp folder and the same three
                // files are deleted after each.
                pc.StartInfo.Arguments = " \"" + this._calcpath + "\\fe_eigen.ein\" \"" + this._calcpath + "\\fe_eigen\" -T\"" + this._calcpath + "\\tmp\" -L\"" + this._calcpath + "\\tmp\" -D\"" + this._calcpath + "\\tmp\" "+this.getHash();
                pc.StartInfo.UseShellExecute = false;
                pc.StartInfo.CreateNoWindow = true;
                pc.StartInfo.RedirectStandardError = false;
                pc.StartInfo.RedirectStandardOutput = true;
                

                if (!pc.Start())
                {
                    this.Message(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_Msg_Fehler_Starten_bubrec);
                    this.feState = FeState.Error;
                    return;
                }

                List<String> output = new List<string>();
                string strLine = "";


                while (!pc.HasExited)
                {

                    System.Threading.Thread.Sleep(5);
                    while ((strLine = pc.StandardOutput.ReadLine()) != null && strLine != "" && !pc.HasExited)
                    {
                        this.Message(strLine);
                        output.Add(strLine.Trim());
                    }
                }

                strLine = pc.StandardOutput.ReadToEnd();
                string[] strLinen = strLine.Split('\n');

                

                if (strLinen.GetLength(0) > 0)
                {
                    for (int i = 0; i < strLinen.GetLength(0); i++)
                    {
                        this.Message(strLinen[i].Trim());
                        output.Add(strLinen[i].Trim());
                    }
                }

                int exitCode = pc.ExitCode;



                pc.Close();

                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.bbe"))
                    {
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.bbe");
                    }
                }
                catch (Exception exc)
                {

                }

                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.log"))
                    {
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.log");
                    }
                }
                catch (Exception exc)
                {

                }

                try
                {
                    if (System.IO.File.Exists(_calcpath + "\\tmp\\bubrec.err"))
                    {
                        System.IO.File.Delete(_calcpath + "\\tmp\\bubrec.err");
                    }
                }
                catch (Exception exc)
                {

                }

                bool res = false;

                //Protokolldatei prüfen
                string file = this._calcpath + "\\fe_eigen.prt";
                string buffer = "";

                if (System.IO.File.Exists(file))
                {
                    buffer = System.IO.File.ReadAllText(file);
                }

                // The eigen run also needs the start marker of the dynamic calculation in its
                // protocol.
                if
                (buffer.Contains("--> Dreieckszerlegung:  100%.") &&
                buffer.Contains("==> Spannungsmittelung bzw. -ausgabe Lastfall    1") &&
                buffer.Contains("Beginn der dynamischen Berechnung:")
                && exitCode == 0)
                {
                    res = true;
                }
                if (buffer.Contains("*** Fehler :") || buffer.Contains("==>> Programmabbruch."))
                    res = false;

                if (buffer.Contains("Fehler in den Elementdaten") && !buffer.Contains(" 0 Fehler in den Elementdaten"))
                {
                    res = false;
                    if (!silent)
                        XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_ErrorMsg_Fehler_in_Elementdaten, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
                }

                if (res)
                {
                    this.Message(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_Msg_Berechnung_erfolgreich);
                    TimeSpan dif = DateTime.Now - dtBegin;
                    this.Message(string.Format(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_Msg_Berechnungszeit_h_m_s, dif.Hours, dif.Minutes, dif.Seconds));
                    this.feEigenState = FeState.Ok;
                }
                else
                {
                    this.Message(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_Msg_Berechnung_fehlgeschlagen);
                    this.feEigenState = FeState.Error;

                    if (buffer.Contains("Fehler im Gleichungssystem") && !silent)
                        XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_EN_basics.CalcFEMesh_ErrorMsg_Fehler_im_Gleichungssystem, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
                }
            }
            catch (Exception exc)
            {
                pc.Close();
                this.feEigenState = FeState.Error;
            }
        }

        /// <summary>
        /// Kills a running solver and marks both runs as Error. If no process has started, or the
        /// last run has already been closed, HasExited throws inside the try, and the exception is
        /// ignored with both states unchanged.
        /// </summary>
        public void abort()
        {
            try
            {
                if (!pc.HasExited)
                {
                    pc.Kill();
                    this.feState = FeState.Error;
                    this.feEigenState = FeState.Error;
                }

            }
            catch (Exception exc) { }
        }


        /// <summary>
        /// Fields marked XmlIgnore (the mesh and the callback) are not saved, so a reloaded object
        /// needs them set again.
        /// </summary>
        public static bool SaveToFile(string filename, CalcFeMesh cfm)
        {
            // FileMode.Create replaces an existing file. Only public fields are saved: the
            // write-only paths, distLimit, numberOfFreq and the other private fields are not, so
            // they must be set again after reading.
            FileStream fs = null;
            try
            {
                fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                XmlSerializer sr = new XmlSerializer(typeof(CalcFeMesh));
                sr.Serialize(fs, cfm);
                fs.Flush();
                fs.Close();
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        public static bool ReadFromFile(string filename, ref CalcFeMesh cfm)
        {
            // cfm is replaced only on success. A missing file or a failed parse returns false and
            // leaves the caller's object as it was.
            FileStream fs = null;
            try
            {
                if (!System.IO.File.Exists(filename))
                    return false;

                fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                XmlSerializer sr = new XmlSerializer(typeof(CalcFeMesh));
                cfm = (CalcFeMesh)sr.Deserialize(fs);
                fs.Close();
                return true;
            }
            catch (Exception exc)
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
        /// Writes a $$fv spectrum catalogue, either from the user's points in CustomSpectrum or
        /// from a design spectrum computed from the subsoil entry at UgIndex. gammai and agr are
        /// written with seven decimals. Exceptions are swallowed, so a failure here leaves the
        /// catalogue unfinished and CreateBBInputFile goes on writing the rest of the file.
        /// </summary>
        public void CreateCustomSpecFile(TextWriter tw,double qx, double qy, double qz,double gammai,double agr)
        {
            try
            {
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM build = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)this.gm.build;
                //Neuer Katalog
                tw.WriteLine("$$fv");
                tw.WriteLine("<FSpektrum>");
                tw.WriteLine("AnzRiSp 1");
                tw.WriteLine("ri_factor 1.0 1.0 0.0");
                tw.WriteLine("q_bfactor 1.0 1.0 1.0");
                tw.WriteLine("gammai " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", gammai));
                tw.WriteLine("agr " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", agr));
                tw.WriteLine("beta 0.2");
                tw.WriteLine("uebmodal 2");
                tw.WriteLine("<ShapeS>");
                tw.WriteLine("RiFlag  1   1   1");
                // With exactly one user point, only the Offset line is written and no STi line
                // follows.
                if (build.CustomSpectrum != null && build.CustomSpectrum.Count > 0)
                {
                    // The first user point is written only as the offset; the STi lines start from
                    // the second point.
                    double offset = build.CustomSpectrum[0].Values[0];
                    tw.WriteLine("Offset " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", offset));
                    for (int i = 1; i < build.CustomSpectrum.Count; i++)
                    {
                        double argument = build.CustomSpectrum[i].NumericalArgument;
                        double value = build.CustomSpectrum[i].Values[0];
                        tw.WriteLine("STi 0    " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", argument) + "   " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", value));
                    }
                    tw.WriteLine("</ShapeS>");
                    tw.WriteLine("</FSpektrum>");
                    return;
                }
                
                // UgIndex indexes the subsoil table directly. On this path no Offset line is
                // written.
                ZenmeRia.UndergroundData myUg = ZenmeRia.NormSpectDIN_EN_2020.ugData[build.UgIndex];
                
                double S = 0;
                double Tc = myUg.Tc;
                // S is chosen from three Sapr ranges: up to 1, over 1 up to 2, and over 2.
                if (build.Sapr <= 1)
                {
                    S = myUg.S_06;
                }
                else if (1 < build.Sapr && build.Sapr<=2)
                {
                    S = myUg.S_10;
                }
                else if (build.Sapr > 2)
                {
                    S = myUg.S_20;
                }
                // The spectrum is built with the constants 4.0 and 1.0, the x behaviour factor and
                // the plateau option. The loop starts at index 1, so the first computed point is
                // not written.
                List<DevExpress.XtraCharts.SeriesPoint> list = ZenmeRia.NormSpectDIN_EN_2020.getDesignSpect(S, myUg.Tb, myUg.Tc, myUg.Td, 4d, build.Sapr, 1.0, build.Factor_q_x, build.Spectrum_expandedPlateau);
                for (int i = 1; i < list.Count; i++)
                {
                    double argument = list[i].NumericalArgument;
                    double value = list[i].Values[0];
                    tw.WriteLine("STi 0    " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", argument) + "   " + String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "{0,10:0.0000000}", value));
                }
                tw.WriteLine("</ShapeS>");
                tw.WriteLine("</FSpektrum>");
            }
            catch (Exception exc) { }
        }

        /// <summary>
        /// One material record. desc and m_desc form its label line, emodul, q, ro and alpha_t are
        /// the values written to record 30, and partOf together with matId is the key that
        /// setMatProfId and getJoistMatId match on.
        /// </summary>
        public class bb_material
        {
            public string desc = "";
            public string m_desc = "";
            public double emodul = 0;

            public double q = 0;
            public double ro = 0;
            public double alpha_t = 0;

            public GenerateMesh.PartOf partOf;
            public int floor = -1;
            public int wall = -1;
            public int support = -1;
            public int joist = -1;
            public int matId = -1;
        }

        /// <summary>
        /// One cross-section record, keyed like bb_material by partOf and matId. area and I1 to I3
        /// feed record 31, and joistType 1 together with e feeds record 32.
        /// </summary>
        public class bb_profile
        {
            public string desc = "";
            public string m_desc = "";

            public double area = 0;

            public GenerateMesh.PartOf partOf;
            public int floor = -1;
            public int wall = -1;
            public int support = -1;
            public int joist = -1;
            public int joistType = -1;
            public int matId = -1;

            public double I1 = 0;
            public double I2 = 0;
            public double I3 = 0;

            public double e = 0;
        }
    }
}
