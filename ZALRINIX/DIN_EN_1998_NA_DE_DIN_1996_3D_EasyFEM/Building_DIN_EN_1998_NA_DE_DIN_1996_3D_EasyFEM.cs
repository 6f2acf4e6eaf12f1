/*
 * Holds the settings of a building model for a 3D finite-element earthquake check, stores them in
 * a versioned binary layout, builds the analysis mesh from the building, and runs plausibility
 * checks before a calculation. Save first lets the base class write its data, then appends a
 * version header, the mesh and analysis settings, and then one norm-data record per slab, per wall
 * and per joist, visiting floors in list order. Load reads the same stream back in that same order
 * and branches on the stored version. The nested wall and joist classes write and read their own
 * records into the shared stream. Mesh and Mesh2 pass the mesh and coupling settings to a
 * PrepareMesh_v2, stop if its wall-length check reports an error, and otherwise build a
 * GenerateMesh_v2. The two isPlausible methods run every check in a fixed order, each appending
 * text to one shared message string, and combine the states through maxStatus.
 */
#define log4net
using EasyFEMCalc;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.XtraCharts;
using System.Globalization;

namespace ZALRINIX
{

    public class Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : BuildingDIN_EN_1998_NA_DE_base
    {
#region File structure
        /// <summary>
        /// Save writes this number right after fileVersion; Load reads it and discards it in
        /// versions 2 to 6, while the version 1 layout has no such field at all.
        /// </summary>
        protected static readonly int eqDbVersion = 1;
        /// <summary>
        /// Save writes this as the first int after the base data, and Load uses it to pick the
        /// layout: 1, 2 or 3, or 4 to 6; any other value, for example 7, falls through to the
        /// not-readable message. The same number is passed on to the nested Load methods so each
        /// wall record picks its own layout.
        /// </summary>
        protected int fileVersion = 6;
        /*
        * Version 1
        *   new fileformat
        * Version 2
        *   new normfile format
        * Version 3
        *   Wall length not > 15 m
        *   CheckWallLengths instead of ~ShortWall
        + Version 4:
        *   Auflagertiefe der Wände und Geschossdecken als int gespeichert, regularExcentricity als int gespeichert (vorher als byte)
        * Version 5:
        *   regularExcentricity als int gespeichert (vorher als int) 
        * Version 6:
        *   _useFullWallLength neu hinzu
        */

        public class DIN_EN_1998_NA_DE_DIN_1996_3D_WallData : DIN_EN_1998_NA_DE_DIN_1996_base_WallData
        {
#region Member
            /// <summary>
            /// Angle and the four distances below are persisted at the end of each wall record,
            /// after the inherited fields, and are read back in that order in every version branch
            /// of Load.
            /// </summary>
            protected double angle;
            /// <summary>
            /// Both constructors set d1 and d2 to 25 and d1s and d2s to 10 when no source record is
            /// given.
            /// </summary>
            protected int d1;
            protected int d2;
            protected int d1s;
            protected int d2s;
#endregion

#region Constructors
            /// <summary>
            /// Angle is set through its property here, while the other four go straight to their
            /// fields; the property only assigns, so the result is the same.
            /// </summary>
            public DIN_EN_1998_NA_DE_DIN_1996_3D_WallData() : base(){
                Angle = 0.0;
                d1 = 25;
                d2 = 25;
                d1s = 10;
                d2s = 10;
            }
            /// <summary>
            /// A null orig gives the same defaults as the parameterless constructor (angle 0,
            /// distances 25, 25, 10, 10); otherwise all five values are taken from orig next to
            /// whatever base(orig) copies.
            /// </summary>
            public DIN_EN_1998_NA_DE_DIN_1996_3D_WallData(DIN_EN_1998_NA_DE_DIN_1996_3D_WallData orig) : base(orig)
            {
                if (orig != null)
                {
                    angle = orig.angle;
                    d1 = orig.d1;
                    d2 = orig.d2;
                    d1s = orig.d1s;
                    d2s = orig.d2s;
                }
                else
                {
                    Angle = 0.0;
                    d1 = 25;
                    d2 = 25;
                    d1s = 10;
                    d2s = 10;
                }
            }
#endregion

#region Properties
            /// <summary>
            /// Winkel, mit dem die Bewehrung geneigt ist.
            /// </summary>
            public double Angle {
                get {
                    return angle;
                }
                set {
                    angle = value;
                }
            }
            /// <summary>
            /// Abstand der Bewehrung vom Rand der Wand im Ebenenabschnitt 1 [100mm - Breite].
            /// </summary>
            public int D1 {
                get {
                    return d1;
                }
                set {
                    d1 = value;
                }
            }
            /// <summary>
            /// Abstand der Bewehrung vom Rand der Wand im Ebenenabschnitt 2 [100mm - Breite].
            /// </summary>
            public int D2 {
                get {
                    return d2;
                }
                set {
                    d2 = value;
                }
            }
            /// <summary>
            /// Abstand der Schubbewehrung vom Rand der Wand im Ebenenabschnitt 1 [100mm - Breite].
            /// </summary>
            public int D1s {
                get {
                    return d1s;
                }
                set {
                    d1s = value;
                }
            }
            /// <summary>
            /// Abstand der Schubbewehrung vom Rand der Wand im Ebenenabschnitt 2 [100mm - Breite].
            /// </summary>
            public int D2s {
                get {
                    return d2s;
                }
                set {
                    d2s = value;
                }
            }
#endregion

#region Methods
            /// <summary>
            /// Writes one wall record into the shared stream. The writer is not closed on success,
            /// because closing a BinaryWriter also closes the FileStream that the following records
            /// still need. On any exception the writer, and with it the stream, is closed, a
            /// message box is shown and false is returned, which makes the building's Save stop as
            /// well.
            /// </summary>
            public override bool Save(FileStream outStream)
            {
                BinaryWriter binWriter = new BinaryWriter(outStream, Encoding.Unicode);
                try
                {
                    // The order of these writes is the record layout and must match the
                    // fileversion >= 6 branch of Load field for field; inserting or moving a field
                    // here needs a new file version and a new Load branch.
                    binWriter.Write(_auflagerTiefe);
                    binWriter.Write(_regularExcentricity);
                    binWriter.Write(_regularExcMiddle);
                    binWriter.Write(_regularExcFoot);
                    binWriter.Write(_useFullWallLength);
                    // The count comes before the entries so Load knows how many ints to read; an
                    // empty list writes just a 0 and no entries.
                    binWriter.Write(_bracingWalls.Count);
                    foreach (int val in _bracingWalls)
                    {
                        binWriter.Write(val);
                    }
                    binWriter.Write(angle);
                    binWriter.Write(d1);
                    binWriter.Write(d2);
                    binWriter.Write(d1s);
                    binWriter.Write(d2s);
                }
                catch (Exception ex)
                {
                    if (binWriter != null)
                        binWriter.Close();
                    XtraMessageBox.Show(ex.Message,
                                ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Reads one wall record in the layout of the given file version. Bracing-wall entries
            /// are added to _bracingWalls, so entries already in the list stay and the read ones
            /// follow them. Fields that an older layout lacks keep the values they had before the
            /// call. On an exception the reader is closed (which closes the stream), a message is
            /// shown and false is returned.
            /// </summary>
            public virtual bool Load(FileStream inStream, int fileversion)
            {
                BinaryReader binReader = null;
                try
                {
                    binReader = new BinaryReader(inStream, Encoding.Unicode);
                    // Layouts up to version 4 hold neither _auflagerTiefe nor _useFullWallLength;
                    // both keep their current values.
                    if (fileversion <= 4)
                    {
                        _regularExcentricity = binReader.ReadInt32();
                        _regularExcMiddle = binReader.ReadInt32();
                        _regularExcFoot = binReader.ReadInt32();
                        int nBX = binReader.ReadInt32();
                        for (int iBX = 0; iBX < nBX; iBX++)
                        {
                            _bracingWalls.Add(binReader.ReadInt32());
                        }
                        angle = binReader.ReadDouble();
                        d1 = binReader.ReadInt32();
                        d2 = binReader.ReadInt32();
                        d1s = binReader.ReadInt32();
                        d2s = binReader.ReadInt32();
                    }
                    else if (fileversion == 5)
                    {
                        // Version 5 adds _auflagerTiefe as the first int, before the three
                        // eccentricity values.
                        _auflagerTiefe = binReader.ReadInt32();
                        _regularExcentricity = binReader.ReadInt32();
                        _regularExcMiddle = binReader.ReadInt32();
                        _regularExcFoot = binReader.ReadInt32();
                        int nBX = binReader.ReadInt32();
                        for (int iBX = 0; iBX < nBX; iBX++)
                        {
                            _bracingWalls.Add(binReader.ReadInt32());
                        }
                        angle = binReader.ReadDouble();
                        d1 = binReader.ReadInt32();
                        d2 = binReader.ReadInt32();
                        d1s = binReader.ReadInt32();
                        d2s = binReader.ReadInt32();
                    }
                    else if (fileversion >= 6)
                    {
                        // Version 6 and anything newer read the layout Save writes today:
                        // _auflagerTiefe, three eccentricity ints, the _useFullWallLength flag,
                        // the bracing-wall count and entries, then angle and the four distances.
                        // For example a record with two bracing walls reads four ints, one bool,
                        // the count 2, two ints, one double and four ints.
                        _auflagerTiefe = binReader.ReadInt32();
                        _regularExcentricity = binReader.ReadInt32();
                        _regularExcMiddle = binReader.ReadInt32();
                        _regularExcFoot = binReader.ReadInt32();
                        _useFullWallLength = binReader.ReadBoolean();
                        int nBX = binReader.ReadInt32();
                        for (int iBX = 0; iBX < nBX; iBX++)
                        {
                            _bracingWalls.Add(binReader.ReadInt32());
                        }
                        angle = binReader.ReadDouble();
                        d1 = binReader.ReadInt32();
                        d2 = binReader.ReadInt32();
                        d1s = binReader.ReadInt32();
                        d2s = binReader.ReadInt32();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (binReader != null)
                        binReader.Close();
                    XtraMessageBox.Show(ex.Message,
                                ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    return false;
                }
            }
#endregion
        }

        /// <summary>
        /// Per-joist norm record of two doubles (lt, lb) and two ints (bwo, bwu). Save and Load
        /// move it as one fixed block of 8 + 8 + 4 + 4 = 24 bytes, since BinaryWriter stores a
        /// double in 8 bytes and an int in 4, and the layout does not depend on the file version.
        /// The writer and reader are left open on success so the shared stream stays usable for the
        /// records that follow; on failure they are closed, a message box is shown and false is
        /// returned. Unlike the wall record's copy constructor, the copy constructor here reads
        /// from orig without a null test, so orig must not be null.
        /// </summary>
        public class DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData
        {
#region Member
            protected double lt;
            protected double lb;
            protected int bwo;
            protected int bwu;
#endregion

#region Constructors
            public DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData()
            {
            }
            public DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData(DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData orig)
            {
                bwo = orig.bwo;
                bwu = orig.bwu;
                lb = orig.lb;
                lt = orig.lt;
            }
#endregion

#region Properties
            /// <summary>
            /// Elastische Lagerlänge im Ebenenabschnitt 1 [mm].
            /// </summary>
            public double Lt {
                get {
                    return lt;
                }
                set {
                    lt = value;
                }
            }
            /// <summary>
            /// Elastische Lagerlänge im Ebenenabschnitt 2 [mm].
            /// </summary>
            public double Lb {
                get {
                    return lb;
                }
                set {
                    lb = value;
                }
            }
            public int Bwo {
                get {
                    return bwo;
                }
                set {
                    bwo = value;
                }
            }
            public int Bwu {
                get {
                    return bwu;
                }

                set {
                    bwu = value;
                }
            }
#endregion

#region Methods
            public virtual bool Save(FileStream outStream)
            {
                BinaryWriter binWriter = new BinaryWriter(outStream, Encoding.Unicode);
                try
                {
                    binWriter.Write(lt);
                    binWriter.Write(lb);
                    binWriter.Write(bwo);
                    binWriter.Write(bwu);
                }
                catch (Exception ex)
                {
                    if (binWriter != null)
                        binWriter.Close();
                    XtraMessageBox.Show(ex.Message,
                                ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            public virtual bool Load(FileStream inStream, int fileversion)
            {
                BinaryReader binReader = null;
                try
                {
                    binReader = new BinaryReader(inStream, Encoding.Unicode);
                    lt = binReader.ReadDouble();
                    lb = binReader.ReadDouble();
                    bwo = binReader.ReadInt32();
                    bwu = binReader.ReadInt32();
                    return true;
                }
                catch (Exception ex)
                {
                    if (binReader != null)
                        binReader.Close();
                    XtraMessageBox.Show(ex.Message,
                                ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    return false;
                }
            }
#endregion
        }
#endregion

#region Members
        /// <summary>
        /// Starts as true; only the WithRotation property touches it, and this class's Save does
        /// not write it, so the value is not kept in the file by this class.
        /// </summary>
        protected bool _withRotation = true;
        protected bool _movePoints;
        /// <summary>
        /// Passed to PrepareMesh_v2.netWidth in Mesh and Mesh2; the constructor sets 10.
        /// </summary>
        protected int _netWidth;
        /// <summary>
        /// Passed to PrepareMesh_v2.maxWallSize; the constructor sets 50 and the property setter
        /// caps it at 200.
        /// </summary>
        protected int _maxWallLength;
        /// <summary>
        /// The four masonry and concrete coupling ints are cast straight to
        /// EqGeometriesBasics.SlabCouplingMode or WallCouplingMode in Mesh, so their numbers must
        /// match those enums' members; the property docs list the meanings. Save and Load keep all
        /// five coupling ints in the fixed order masonry wall, masonry slab, concrete wall,
        /// concrete slab, mixed wall.
        /// </summary>
        protected int _wallCouplingModeMasonry;
        protected int _slabCouplingModeMasonry;
        protected int _wallCouplingModeConcrete;
        protected int _slabCouplingModeConcrete;
        protected int _wallCouplingModeMasonryConcrete;
        /// <summary>
        /// _calcMode, _lockRotation, _massDiagReplaceValue and _srssComb are not written by this
        /// class's Save and keep their initial values after a Load.
        /// </summary>
        protected CalcMode _calcMode;
        protected bool _lockRotation;
        protected double _massDiagReplaceValue = 0.1;
        protected bool _randomTorsion;
        /// <summary>
        /// Defaults 12 eigenmodes and 20 control frequencies satisfy checkNumberOfEigenmodes, which
        /// needs at least one eigenmode and no fewer control frequencies than eigenmodes.
        /// </summary>
        protected int _numberOfEigenmodes;
        /// <summary>
        /// Load resets any stored value to 0, so after loading this is always 0 whatever the file
        /// held.
        /// </summary>
        protected int _lcCombMode;
        protected int _numberOfControlFreq;
        protected int _srssComb;
        protected bool _excentricityStatic;

        /// <summary>
        /// Mesh has ref parameters with the same names, which hide these fields inside that method;
        /// the fields are only filled there when a caller passes them in.
        /// </summary>
        public GenerateMesh_v2 gm;
        public PrepareMesh_v2 pm;
        public DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me;
#endregion

#region Constructors
        /// <summary>
        /// The string handed to the base constructor names the norm of this building model; the
        /// body sets the defaults that Load keeps for fields an older file does not contain, such
        /// as the concrete coupling modes in a version 1 file.
        /// </summary>
        public Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM() : base("DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM")
        {
            _movePoints = false;
            _netWidth = 10;
            _maxWallLength = 50;
            _wallCouplingModeMasonry = 2;
            _slabCouplingModeMasonry = 1;
            _wallCouplingModeConcrete = 0;
            _slabCouplingModeConcrete = 0;
            _wallCouplingModeMasonryConcrete = 1;
            _calcMode = CalcMode.Standard;
            _randomTorsion = true;
            _numberOfEigenmodes = 12;
            _numberOfControlFreq = 20;
            _lcCombMode = 0;
            _srssComb = 0;
            _excentricityStatic = true;
        }
#endregion

#region Properties
        public bool movePoints {
            get {
                return _movePoints;
            }
            set {
                _movePoints = value;
            }
        }
        public int netWidth {
            get {
                return _netWidth;
            }
            set {
                _netWidth = value;
            }
        }
        /// <summary>
        /// The cap also applies during Load, because Load assigns through this property: a stored
        /// 250 becomes 200. There is no lower bound, so 0 or a negative value is kept as given.
        /// </summary>
        public int maxWallLength {
            get {
                return _maxWallLength;
            }
            set {
                _maxWallLength = value;
                if (_maxWallLength > 200)
                {
                    _maxWallLength = 200; //hardcoded!!!
                }
            }
        }
        /// <summary>
        /// The coupling of building components of masonry structures in the equivalent spatial model. Only one mode can be used.
        /// 1 = force constraint within a walls
        /// 2 = force constraint between all walls
        /// </summary>
        public int wallCouplingModeMasonry {
            get {
                return _wallCouplingModeMasonry;
            }
            set {
                _wallCouplingModeMasonry = value;
            }
        }
        /// <summary>
        /// The coupling of building components of masonry structures in the equivalent spatial model. Only one mode can be used.
        /// 1 = force constraint
        /// 2 = moment constraint
        /// </summary>
        public int slabCouplingModeMasonry {
            get {
                return _slabCouplingModeMasonry;
            }
            set {
                _slabCouplingModeMasonry = value;
            }
        }
        /// <summary>
        /// The coupling of building components of concrete structures in the equivalent spatial model. Only one mode can be used.
        /// 0 = no coupling
        /// 1 = force constraint
        /// 2 = moment constraint
        /// </summary>
        public int wallCouplingModeConcrete {
            get {
                return _wallCouplingModeConcrete;
            }
            set {
                _wallCouplingModeConcrete = value;
            }
        }
        /// <summary>
        /// The coupling of building components of concrete structures in the equivalent spatial model. Only one mode can be used.
        /// 0 = no coupling
        /// 1 = force constraint
        /// 2 = moment constraint
        /// </summary>
        public int slabCouplingModeConcrete {
            get {
                return _slabCouplingModeConcrete;
            }
            set {
                _slabCouplingModeConcrete = value;
            }
        }
        /// <summary>
        /// The coupling of building components of mixed masonry and concrete structures in the equivalent spatial model. Only one mode can be used.
        /// 0 = no coupling
        /// 1 = force constraint
        /// </summary>
        public int wallCouplingModeMasonryConcrete {
            get {
                return _wallCouplingModeMasonryConcrete;
            }
            set {
                _wallCouplingModeMasonryConcrete = value;
            }
        }
        public CalcMode calcMode {
            get {
                return _calcMode;
            }
            set {
                _calcMode = value;
            }
        }
        public bool WithRotation
        {
            get { return _withRotation; }
            set { _withRotation = value; }
        }
        public bool LockRotation {
            get {
                return _lockRotation;
            }
            set {
                _lockRotation = value;
            }
        }
        public double MassDiagReplaceValue {
            get {
                return _massDiagReplaceValue;
            }
            set {
                _massDiagReplaceValue = value;
            }
        }
        public bool randomTorsion {
            get {
                return _randomTorsion;
            }
            set {
                _randomTorsion = value;
            }
        }
        public int numberOfEigenmodes {
            get {
                return _numberOfEigenmodes;
            }
            set {
                _numberOfEigenmodes = value;
            }
        }
        public int lcCombMode {
            get {
                return _lcCombMode;
            }
            set {
                _lcCombMode = value;
            }
        }
        public int numberOfControlFreq {
            get {
                return _numberOfControlFreq;
            }
            set {
                _numberOfControlFreq = value;
            }
        }
        /// <summary>
        /// 0 = Standard; 1 = CQC
        /// </summary>
        public int srssComb {
            get {
                return _srssComb;
            }
            set {
                _srssComb = value;
            }
        }
        public bool excentricityStatic {
            get {
                return _excentricityStatic;
            }
            set {
                _excentricityStatic = value;
            }
        }
#endregion

#region Methods

        /// <summary>
        /// Lets the base class write its part first; if that fails nothing is appended and false is
        /// returned. The settings are then written in exactly the order the version 4 to 6 branch
        /// of Load reads them, followed by all slab records, then all wall records, then all joist
        /// records. A nested record's failure stops the loop, closes the writer and returns false
        /// without a further message here. Save changes the building as it goes: missing or wrongly
        /// typed norm data is replaced by new default records.
        /// </summary>
        public override bool Save(FileStream outStream, int bdFileVersion)
        {   
            // save BWBuildData and DinData
            if (base.Save(outStream, bdFileVersion))
            {
                BinaryWriter binWriter = new BinaryWriter(outStream, Encoding.Unicode);
                try
                {
                    // The version comes first so that Load can choose the layout before it reads
                    // anything else.
                    binWriter.Write(fileVersion);
                    binWriter.Write(eqDbVersion);
                    binWriter.Write(movePoints);
                    binWriter.Write(netWidth);
                    binWriter.Write(maxWallLength);
                    binWriter.Write(wallCouplingModeMasonry);
                    binWriter.Write(slabCouplingModeMasonry);
                    binWriter.Write(wallCouplingModeConcrete);
                    binWriter.Write(slabCouplingModeConcrete);
                    binWriter.Write(wallCouplingModeMasonryConcrete);
                    binWriter.Write(randomTorsion);
                    binWriter.Write(numberOfEigenmodes);
                    binWriter.Write(lcCombMode);
                    binWriter.Write(numberOfControlFreq);
                    binWriter.Write(excentricityStatic);

                    // Every floor must yield exactly one slab record, because Load reads one per
                    // floor in the same order; so missing or wrongly typed slab data is replaced
                    // by a default record before writing.
                    foreach (Floor f in floors)
                    {
                        if (f.slab.NormVals == null)
                            f.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();

                        if (!(f.slab.NormVals is DIN_EN_1998_NA_DE_DIN_1996_base_SlabData))
                            f.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).Save(outStream))
                        {
                            if (binWriter != null)
                                binWriter.Close();
                            return false;
                        }
                    }
                    // A wall whose NormVals is of another type gets a fresh 3D record, so that
                    // wall's former values are dropped and the defaults (angle 0, distances 25,
                    // 25, 10, 10) are written instead.
                    foreach (Floor f in floors)
                    {
                        foreach (Wall w in f.walls)
                        {
                            if (w.NormVals == null)
                                w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();

                            if (!(w.NormVals is DIN_EN_1998_NA_DE_DIN_1996_3D_WallData))
                                w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)w.NormVals).Save(outStream))
                            {
                                
                                if (binWriter != null)
                                    binWriter.Close();
                                return false;
                            }
                        }
                    }
                    // Joists come last, after all walls of all floors, matching the read order in
                    // Load.
                    foreach (Floor f in floors)
                    {
                        foreach (Joist j in f.joists)
                        {
                            if (j.NormVals == null)
                                j.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();

                            if (!(j.NormVals is DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData))
                                j.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData)j.NormVals).Save(outStream))
                            {
                                
                                if (binWriter != null)
                                    binWriter.Close();
                                return false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (binWriter != null)
                        binWriter.Close();
                    XtraMessageBox.Show(ex.Message,
                                ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lets the base class read its part first, then reads this class's version int and
        /// dispatches to the matching layout. Each branch reads the settings, then one slab record
        /// per floor, one wall record per wall and one joist record per joist, in the same floor
        /// order Save uses, so the building's floors, walls and joists must already be loaded by
        /// base.Load. If base.Load fails, the reader is closed and false is returned without a
        /// message from this method.
        /// </summary>
        public override bool Load(FileStream inStream)
        {
#region Fileversion 1 - Loading
            BinaryReader binReader = new BinaryReader(inStream, Encoding.Unicode);
            try
            {
                if (base.Load(inStream))
                {
                    binReader = new BinaryReader(inStream, Encoding.Unicode);
                    // Example: a file written by the current Save holds 6 here and goes to the
                    // version 4 to 6 branch; an unknown value such as 7 reaches the not-readable
                    // message at the end.
                    int fileVer = binReader.ReadInt32();
                    if (fileVer == 1)
                    {
                        // The version 1 layout has no eqDbVersion field and no concrete or mixed
                        // coupling modes, so those three keep their constructor defaults 0, 0 and
                        // 1.
                        movePoints = binReader.ReadBoolean();
                        netWidth = binReader.ReadInt32();
                        maxWallLength = binReader.ReadInt32();
                        wallCouplingModeMasonry = binReader.ReadInt32();
                        slabCouplingModeMasonry = binReader.ReadInt32();
                        randomTorsion = binReader.ReadBoolean();
                        numberOfEigenmodes = binReader.ReadInt32();
                        lcCombMode = binReader.ReadInt32();
                        // Any stored value, for example 2, is turned into 0; the same reset is
                        // done in every version branch.
                        if (lcCombMode != 0)
                            lcCombMode = 0;
                        numberOfControlFreq = binReader.ReadInt32();
                        excentricityStatic = binReader.ReadBoolean();

                        // The stored record is cast without a type test; if a slab holds norm data
                        // of another type the cast throws, and the outer catch shows the error and
                        // returns false.
                        foreach (Floor f in floors)
                        {
                            if (f.slab.NormVals == null)
                                f.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).Load(inStream, fileVer))
                            {
                                if (binReader != null)
                                    binReader.Close();
                                return false;
                            }
                        }
                        foreach (Floor f in floors)
                        {
                            foreach (Wall w in f.walls)
                            {
                                if (w.NormVals == null)
                                    w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)w.NormVals).Load(inStream, fileVer))
                                {
                                    if (binReader != null)
                                        binReader.Close();
                                    return false;
                                }
                            }
                        }
                        foreach (Floor f in floors)
                        {
                            foreach (Joist j in f.joists)
                            {
                                if (j.NormVals == null)
                                    j.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData)j.NormVals).Load(inStream, fileVer))
                                {
                                    if (binReader != null)
                                        binReader.Close();
                                    return false;
                                }
                            }
                        }
                        // After a successful version 1 read the user gets an information message
                        // about the older file, except in single batch mode where no dialog is
                        // shown; the load still counts as successful.
                        if (!Global.singleBatchMode)
                        {
                            XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common.Old_EqData_file_Msg, ZALRINIX.Properties.Text_Common.InfoMsg_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return true;
                    }
#endregion

#region Loading Version 2/3
                    // Versions 2 and 3 additionally keep the inherited earthquake and spectrum
                    // fields, from _longVal through the spectrum data, inside this section of the
                    // file, before the mesh settings.
                    if (fileVer == 2 || fileVer == 3)
                    {
                        binReader.ReadInt32(); // eqDbVersion
                        _longVal = binReader.ReadString();
                        _latVal = binReader.ReadString();
                        _ugIndex = binReader.ReadInt32();
                        _sapr = binReader.ReadDouble();
                        _town = binReader.ReadString();
                        _street = binReader.ReadString();
                        _factor_q_x = binReader.ReadDouble();
                        _factor_q_y = binReader.ReadDouble();
                        SignificanceCategory = binReader.ReadInt32();
                        SignificanceFactor = binReader.ReadDouble();
                        UseType = binReader.ReadInt32();
                        // Only 0, 1 and 2 are accepted; any other stored value, for example 5 or
                        // -1, becomes 1.
                        if (UseType < 0 || UseType > 2)
                            UseType = 1;
                        ViscousDamping = binReader.ReadDouble();
                        _spectrum_expandedPlateau = binReader.ReadBoolean();
                        // A true flag means a custom spectrum follows as a count and then that
                        // many argument-value pairs of doubles, each turned into a SeriesPoint
                        // with one value; a count of 0 gives an empty custom list. A false flag
                        // selects the built-in spectrum type and clears the custom list to null.
                        if (binReader.ReadBoolean())
                        {
                            _spectType = SpectType.Custom;
                            _customSpectrum = new List<SeriesPoint>();
                            int n = binReader.ReadInt32();
                            for (int i = 0; i < n; i++)
                            {
                                double arg = binReader.ReadDouble();
                                double val = binReader.ReadDouble();
                                _customSpectrum.Add(new SeriesPoint(arg, new double[] { val }));
                            }
                        }
                        else
                        {
                            _spectType = SpectType.DIN4149_V2_2024;
                            _customSpectrum = null;
                        }
                        // From here on the settings have the same order as in the version 4 to 6
                        // layout.
                        movePoints = binReader.ReadBoolean();
                        netWidth = binReader.ReadInt32();
                        maxWallLength = binReader.ReadInt32();
                        wallCouplingModeMasonry = binReader.ReadInt32();
                        slabCouplingModeMasonry = binReader.ReadInt32();
                        wallCouplingModeConcrete = binReader.ReadInt32();
                        slabCouplingModeConcrete = binReader.ReadInt32();
                        wallCouplingModeMasonryConcrete = binReader.ReadInt32();
                        randomTorsion = binReader.ReadBoolean();
                        numberOfEigenmodes = binReader.ReadInt32();
                        lcCombMode = binReader.ReadInt32();
                        if (lcCombMode != 0)
                            lcCombMode = 0;
                        numberOfControlFreq = binReader.ReadInt32();
                        excentricityStatic = binReader.ReadBoolean();

                        foreach (Floor f in floors)
                        {
                            if (f.slab.NormVals == null)
                                f.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).Load(inStream, fileVer))
                            {
                                if (binReader != null)
                                    binReader.Close();
                                return false;
                            }
                        }
                        foreach (Floor f in floors)
                        {
                            foreach (Wall w in f.walls)
                            {
                                if (w.NormVals == null)
                                    w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)w.NormVals).Load(inStream, fileVer))
                                {
                                    if (binReader != null)
                                        binReader.Close();
                                    return false;
                                }
                            }
                        }
                        foreach (Floor f in floors)
                        {
                            foreach (Joist j in f.joists)
                            {
                                if (j.NormVals == null)
                                    j.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData)j.NormVals).Load(inStream, fileVer))
                                {
                                    if (binReader != null)
                                        binReader.Close();
                                    return false;
                                }
                            }
                        }

                        // Only version 2 files get _bedrockClass and _subSoilClass derived from
                        // _ugIndex; version 3 files keep the values these fields already hold.
                        if (fileVer < 3)
                        {
                            // reassign bedrock and subsoil categories from ugIndex
                            ZenmeRia.NormSpectDIN_EN_2020.GetBedrockSubsoilFromIndex(_ugIndex, ref _bedrockClass, ref _subSoilClass);
                        }

                        return true;
                    }
#endregion

#region Loading Version 4,5,6
                    // These versions share one settings layout, the one Save writes; they differ
                    // only inside the wall records, so fileVer is passed on and the wall Load
                    // picks its own branch (4, 5 or 6).
                    if (fileVer == 4 || fileVer == 5 || fileVer == 6)
                    {
                        // The stored eqDbVersion is read only to move past it; its value is not
                        // checked.
                        binReader.ReadInt32(); // eqDbVersion
                        movePoints = binReader.ReadBoolean();
                        netWidth = binReader.ReadInt32();
                        maxWallLength = binReader.ReadInt32();
                        wallCouplingModeMasonry = binReader.ReadInt32();
                        slabCouplingModeMasonry = binReader.ReadInt32();
                        wallCouplingModeConcrete = binReader.ReadInt32();
                        slabCouplingModeConcrete = binReader.ReadInt32();
                        wallCouplingModeMasonryConcrete = binReader.ReadInt32();
                        randomTorsion = binReader.ReadBoolean();
                        numberOfEigenmodes = binReader.ReadInt32();
                        lcCombMode = binReader.ReadInt32();
                        if (lcCombMode != 0)
                            lcCombMode = 0;
                        numberOfControlFreq = binReader.ReadInt32();
                        excentricityStatic = binReader.ReadBoolean();

                        foreach (Floor f in floors)
                        {
                            if (f.slab.NormVals == null)
                                f.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).Load(inStream, fileVer))
                            {
                                if (binReader != null)
                                    binReader.Close();
                                return false;
                            }
                        }
                        foreach (Floor f in floors)
                        {
                            foreach (Wall w in f.walls)
                            {
                                if (w.NormVals == null)
                                    w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)w.NormVals).Load(inStream, fileVer))
                                {
                                    if (binReader != null)
                                        binReader.Close();
                                    return false;
                                }
                            }
                        }
                        foreach (Floor f in floors)
                        {
                            foreach (Joist j in f.joists)
                            {
                                if (j.NormVals == null)
                                    j.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData)j.NormVals).Load(inStream, fileVer))
                                {
                                    if (binReader != null)
                                        binReader.Close();
                                    return false;
                                }
                            }
                        }

                        if (fileVer < 3)
                        {
                            // reassign bedrock and subsoil categories from ugIndex
                            ZenmeRia.NormSpectDIN_EN_2020.GetBedrockSubsoilFromIndex(_ugIndex, ref _bedrockClass, ref _subSoilClass);
                        }

                        return true;
                    }
#endregion

                    // Reached only for a version number none of the branches knows; the reader and
                    // stream are closed and the not-readable message is shown with the information
                    // icon.
                    binReader.Close();
                    XtraMessageBox.Show(ZALRINIX.Properties.Text_Common.ErrorMsg_Building_File_Not_Readable,
                         ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Building_File_Not_Readable, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (binReader != null)
                    binReader.Close();
                return false;
            }
            catch (Exception ex)
            {
                // Also catches a truncated file, since BinaryReader throws when the stream ends
                // before a read is complete; the reader is closed and false is returned after the
                // message.
                if (binReader != null)
                    binReader.Close();
                XtraMessageBox.Show(ex.Message,
                                ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Auf Basis dieses Gebaeudes wird ein neussernetzwerk erzeugt.
        /// </summary>
        public void Mesh(ref PrepareMesh_v2 pm, ref GenerateMesh_v2 gm)
        {
            // Any exception on the way leaves both references null, so the caller tests pm and gm
            // for null instead of catching. When the wall-length check reports an error, only pm
            // is set to null and gm keeps whatever the caller passed in.
            try
            {
                // The mesh settings must be assigned before LoadData and CheckFloors run, and
                // wallLengthCheck is read only after both of them.
                pm = new PrepareMesh_v2(this, null);
                pm.maxWallSize = this.maxWallLength;
                pm.netWidth = this.netWidth;
                pm.masonrySlabCouplingMode = (EqGeometriesBasics.SlabCouplingMode)slabCouplingModeMasonry;
                pm.masonryWallCouplingMode = (EqGeometriesBasics.WallCouplingMode)wallCouplingModeMasonry;
                pm.concreteSlabCouplingMode = (EqGeometriesBasics.SlabCouplingMode)slabCouplingModeConcrete;
                pm.concreteWallCouplingMode = (EqGeometriesBasics.WallCouplingMode)wallCouplingModeConcrete;
                pm.LoadData();
                pm.CheckFloors();
                if (pm.wallLengthCheck == PrepareMesh_v2.CheckState.Error)
                {
                    pm = null;
                    return;
                }
                gm = new GenerateMesh_v2();
                // Initialisieren. Wand-Idx1 steht also in .nodeElements[]
                gm.MeshInit(pm, null, false, "");
                // distLimit is set after MeshInit but before MeshBuilding. Global.norm must be of
                // the EasyFEM norm type, otherwise the cast throws and the catch clears both
                // references.
                gm.distLimit =((DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)Global.norm).Globals.distLimit;
                gm.MeshBuilding();
            }
            catch (Exception)
            {
                pm = null;
                gm = null;
            }
        }

        /// <summary>
        /// Same steps as Mesh, but with out object parameters for callers that only know the base
        /// class. Out parameters must be assigned on every path, which is why the wall-length error
        /// branch and the catch set both to null; callers cast the results back to PrepareMesh_v2
        /// and GenerateMesh_v2.
        /// </summary>
        public override void Mesh2(out object pm, out object gm)
        {
            try
            {
                pm = new PrepareMesh_v2(this, null);
                ((PrepareMesh_v2)pm).maxWallSize = this.maxWallLength;
                ((PrepareMesh_v2)pm).netWidth = this.netWidth;
                ((PrepareMesh_v2)pm).masonrySlabCouplingMode = (EqGeometriesBasics.SlabCouplingMode)slabCouplingModeMasonry;
                ((PrepareMesh_v2)pm).masonryWallCouplingMode = (EqGeometriesBasics.WallCouplingMode)wallCouplingModeMasonry;
                ((PrepareMesh_v2)pm).concreteSlabCouplingMode = (EqGeometriesBasics.SlabCouplingMode)slabCouplingModeConcrete;
                ((PrepareMesh_v2)pm).concreteWallCouplingMode = (EqGeometriesBasics.WallCouplingMode)wallCouplingModeConcrete;
                ((PrepareMesh_v2)pm).LoadData();
                ((PrepareMesh_v2)pm).CheckFloors();
                if (((PrepareMesh_v2)pm).wallLengthCheck == PrepareMesh_v2.CheckState.Error)
                {
                    pm = null;
                    gm = null;
                    return;
                }
                gm = new GenerateMesh_v2();
                // Initialisieren. Wand-Idx1 steht also in .nodeElements[]
                ((GenerateMesh_v2)gm).MeshInit((PrepareMesh_v2)pm, null, false, "");
                ((GenerateMesh_v2)gm).distLimit = ((DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)Global.norm).Globals.distLimit;
                ((GenerateMesh_v2)gm).MeshBuilding();
            }
            catch (Exception) 
            {
                pm = null;
                gm = null;
            }


        }

        /// <summary>
        /// Any exception from GetSpectX yields an empty list, so callers always get a list and
        /// cannot tell a failure from an empty spectrum.
        /// </summary>
        public List<SeriesPoint> GetSpectrum()
        {
            try
            {
                return GetSpectX();
            }
            catch
            {
                return new List<SeriesPoint>();
            }
        }

        /// <summary>
        /// Writes the spectrum as plain text with one point per line: argument, a space, the first
        /// value, then CR LF. The invariant culture keeps the decimal point as '.', so a point at
        /// 0.5 with value 2.1 becomes "0.5 2.1" on every system. Only the first value of each point
        /// is written, an empty spectrum gives an empty file, and any error is silently dropped.
        /// </summary>
        public void SaveSpectrum(string filename)
        {
            try
            {
                List<SeriesPoint> spec = GetSpectrum();
                StringBuilder sb = new StringBuilder();
                foreach (SeriesPoint p in spec)
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture, "{0} {1}\r\n", p.NumericalArgument, p.Values[0]);
                }
                File.WriteAllText(filename, sb.ToString());
            }
            catch (System.Exception) { }
        }

        // This methode can also be used if an object of type Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM wants 
        // to use the methodes of the base class on its members of type DIN_EN_1998_NA_DE_DIN_1996_base_SlabData or DIN_EN_1998_NA_DE_DIN_1996_base_WallData! 
        // The method imports the special norm data (DIN_EN_1998_NA_DE_DIN_1996_base_SlabData and DIN_EN_1998_NA_DE_DIN_1996_base_WallData) 
        // from the original building to building (or only create special norm data info for DIN_EN_1998_NA_DE_DIN_1996_base_SlabData).
        public override void importNormVals(Building orig)
        {
            // The base import runs first, so the loop only fills slabs that still have no record
            // and does not overwrite imported data; walls and joists are not filled here, Save
            // does that when it writes.
            base.importNormVals(orig);
            foreach (Floor f in floors)
            {
                if (f.slab.NormVals == null)
                    f.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
            }
        }


#region Plausibility Methods
        /// <summary>
        /// Stops at the first floor lower than 100.0 and reports it with its 1-based number: with
        /// heights 280, 280, 80 the third floor is named and ErrorsFound is returned. In single
        /// floor plan mode only the first floor is checked; an empty floor list reports no problem.
        /// </summary>
        public PlausibilityState CheckFloorHeight(ref string s)
        {
            int NoFL = floors.Count;
            if (SingleFloorPlan)
                NoFL = 1;
            for (int i = 0; i < NoFL; i++)
            {
                if (floors[i].Height < 100.0)
                {
                    s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Height_less_100, i + 1);
                    return PlausibilityState.ErrorsFound;
                }
            }
            return PlausibilityState.NoProblemFound;
        }

        /// <summary>
        /// Unlike the height check, this one does not stop at the first hit: every wall shorter
        /// than 50.0 adds a line with its 1-based wall and floor numbers, the closing text is added
        /// once, and the result is only a warning. In single floor plan mode only the first floor
        /// is looked at.
        /// </summary>
        public PlausibilityState CheckWallLengths(ref string s)
        {
            bool ret = false;
            int noFL = floors.Count;
            if (SingleFloorPlan)
                noFL = 1;
            for (int i = 0; i < noFL; i++)									//loop over floors
                for (int j = 0; j < floors[i].walls.Count; j++) 			//loop over walls
                {
                    if (floors[i].walls[j].Length < 50.0)
                    {
                        ret = true;
                        s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_WallInFloor_shorter50cm, j + 1, i + 1);
                    }
                }
            if (ret)
            {
                s += ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Suffix_WallsShorter50cm;

                return PlausibilityState.WarningsFound;
            }
            return PlausibilityState.NoProblemFound;
        }

        /// <summary>
        /// Checks each slab's reinforcement angle and the four distances D1, D1s, D2 and D2s
        /// against 0 and half the slab thickness; for a thickness of 180 each distance must lie
        /// between 0 and 90, so D1 = 95 adds a message and leads to ErrorsFound. Slabs without
        /// material or norm data are skipped. The norm data is cast to the base slab record, so
        /// another type, or an empty floor list in single floor plan mode, throws and ends in the
        /// catch.
        /// </summary>
        public PlausibilityState CheckDimensioningInput(ref string s)
        {
            try
            { 
                // Checke den Dimensionierungsinput uns suche discrepencys
                bool error = false;

                // In single floor plan mode the first floor and, if there are more than one, the
                // last floor are checked; otherwise every floor is.
                if (SingleFloorPlan)
                {
                    // nur eine Geschossdecke ist moeglich
                    Floor f = floors[0];
                    if (f.slab.Material != null && f.slab.NormVals != null)
                    {
                        // Halving with 2.0 keeps the fraction, so a thickness of 175 allows
                        // distances up to 87.5.
                        int thickness = f.slab.Material.Thickness;

                        // An angle outside 0 to 360 adds its own message naming the 1-based floor.
                        if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).Angle < 0 || 
                            ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).Angle > 360) 
                        {
                            s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Winkel_Bewehrung_0_360, floors.IndexOf(f) + 1);
                            error = false;
                        }
                        if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1 < 0 || 
                            ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1 > thickness / 2.0)
                        {
                            error = true;
                            s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1, floors.IndexOf(f) + 1, thickness / 2.0);
                        }
                        if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1s < 0 || 
                            ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1s > thickness / 2.0)
                        {
                            error = true;
                            s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1s, floors.IndexOf(f) + 1, thickness / 2.0);
                        }
                        if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2 < 0 || 
                            ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2 > thickness / 2.0)
                        {
                            error = true;
                            s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2, floors.IndexOf(f) + 1, thickness / 2.0);
                        }
                        if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2s < 0 || 
                            ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2s > thickness / 2.0)
                        {
                            error = true;
                            s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2s, floors.IndexOf(f) + 1, thickness / 2.0);
                        }
                    }
                    if (floors.Count > 1)
                    {
                        f = (Floor)floors[floors.Count - 1];
                        if (f.slab.Material != null && f.slab.NormVals != null)
                        {
                            int thickness = f.slab.Material.Thickness;

                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).Angle < 0 || 
                                ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).Angle > 360)
                            {
                                s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Winkel_Bewehrung_0_360, floors.IndexOf(f) + 1);
                                error = false;
                            }

                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1 < 0 || 
                                ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1 > thickness / 2.0)
                            {
                                error = true;
                                s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1, floors.IndexOf(f) + 1, thickness / 2.0);
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1s < 0 || 
                                ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1s > thickness / 2.0)
                            {
                                error = true;
                                s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1s, floors.IndexOf(f) + 1, thickness / 2.0);
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2 < 0 || 
                                ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2 > thickness / 2.0)
                            {
                                error = true;
                                s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2, floors.IndexOf(f) + 1, thickness / 2.0);
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2s < 0 || 
                                ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2s > thickness / 2.0)
                            {
                                error = true;
                                s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2s, floors.IndexOf(f) + 1, thickness / 2.0);
                            }
                        }
                    }
                }
                else
                {
                    foreach (Floor f in floors)
                    {
                        if (f.slab.Material != null && f.slab.NormVals != null)
                        {
                            int thickness = f.slab.Material.Thickness;

                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).Angle < 0 || 
                                ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).Angle > 360)
                            {
                                s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Winkel_Bewehrung_0_360, floors.IndexOf(f) + 1);
                                error = false;
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1 < 0 ||
                                ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1 > thickness / 2.0)
                            {
                                error = true;
                                s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1, floors.IndexOf(f) + 1, thickness / 2.0);
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1s < 0 ||
                                ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D1s > thickness / 2.0)
                            {
                                error = true;
                                s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1s, floors.IndexOf(f) + 1, thickness / 2.0);
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2 < 0 ||
                                ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2 > thickness / 2.0)
                            {
                                error = true;
                                s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2, floors.IndexOf(f) + 1, thickness / 2.0);
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2s < 0 ||
                                ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)f.slab.NormVals).D2s > thickness / 2.0)
                            {
                                error = true;
                                s += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2s, floors.IndexOf(f) + 1, thickness / 2.0);
                            }
                        }
                    }
                }
                // Only the distance checks set this flag, so it decides between ErrorsFound and
                // NoProblemFound.
                if (error)
                    return PlausibilityState.ErrorsFound;
                return PlausibilityState.NoProblemFound;
            }
            catch (Exception)
            {
                // Any exception during the checks adds one general message and counts as an error.
                s += ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Exception_Bemessungswerte  ;
                return PlausibilityState.ErrorsFound;
            }

        }

        /// <summary>
        /// Counts per floor the walls that run along x and along y, with a tolerance of one degree,
        /// and warns for every floor that has none in a direction. NormalAngle is in radians; after
        /// converting to degrees and subtracting 90, a value near 0 counts as an x wall and a value
        /// near +90 or -90 as a y wall. Example: a normal of pi/2 gives 90, then 0, an x wall; a
        /// normal of 0 gives -90, a y wall; 45 degrees gives -45 and counts for both. A floor with
        /// no walls gets both messages, and the prefix is added once before all collected lines.
        /// </summary>
        protected PlausibilityState checkWallDirections(ref string s)
        {
            double tol = 1.0;
            int noFL = floors.Count;
            if (SingleFloorPlan)
                noFL = 1;
            string tmps = "";
            for (int i = 0; i < noFL; i++)
            {
                int NoXWalls = 0, NoYWalls = 0;
                foreach (Wall w in floors[i].walls)
                {
                    double tmp = w.NormalAngle * 180 / Math.PI;
                    tmp -= 90; // in eine parallele Richtung drehen
                    if ((tmp > -tol) && (tmp < tol))
                    {
                        NoXWalls += 1;
                    }
                    else if (((tmp - 90 > -tol) && (tmp - 90 < tol)) || ((tmp + 90 > -tol) && (tmp + 90 < tol)))
                    {
                        NoYWalls += 1;
                    }
                    else
                    {
                        NoXWalls += 1;
                        NoYWalls += 1;
                    }
                }
                if (NoXWalls == 0)
                    tmps += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_KeineWaendeInXY_Richtung, i + 1, "x");
                if (NoYWalls == 0)
                    tmps += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_KeineWaendeInXY_Richtung, i + 1, "y");
            }
            if(tmps != "")
            {
                s += ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Prefix_KeineWaendeInXY_Richtung;
                s += tmps;
                return PlausibilityState.WarningsFound;
            }
            return PlausibilityState.NoProblemFound;
        }

        /// <summary>
        /// Replaces the base check with one that always reports no problem for this model.
        /// </summary>
        protected override PlausibilityState checkSupportOverlap(Floor f, Wall w, ref string s)
        {
            return PlausibilityState.NoProblemFound;
        }

        /// <summary>
        /// C# evaluates the arguments left to right, so the innermost call runs first and the
        /// messages appear in the order base, point distance, eigenmodes, dimensioning input, wall
        /// lengths, floor height, wall directions, joist angles, loads, wall angles. Every check
        /// runs even after an earlier one has found errors, so all messages are collected in one
        /// pass.
        /// </summary>
        public override PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            return maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                  base.MultiFPMode_isPlausible(ref s),
                  checkPointDistance(ref s)),
                  checkNumberOfEigenmodes(ref s)),
                CheckDimensioningInput(ref s)),
                CheckWallLengths(ref s)),
                CheckFloorHeight(ref s)),
                checkWallDirections(ref s)),
                checkJoistAngles(ref s)),
                checkLoads(ref s)),
                checkWallAngles(ref s));
        }

        /// <summary>
        /// Same check list and order as the multi floor plan version; only the base check differs.
        /// </summary>
        public override PlausibilityState SingleFPMode_isPlausible(ref string s)
        {
            return maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                maxStatus(
                  base.SingleFPMode_isPlausible(ref s),
                  checkPointDistance(ref s)),
                  checkNumberOfEigenmodes(ref s)),
                CheckDimensioningInput(ref s)),
                CheckWallLengths(ref s)),
                CheckFloorHeight(ref s)),
                checkWallDirections(ref s)),
                checkJoistAngles(ref s)),
                checkLoads(ref s)),
                checkWallAngles(ref s));
        }

        /// <summary>
        /// Besides checking, this sets JoistType to 1 on the material of every joist it inspects,
        /// so running the plausibility check changes the model. Joists whose angle, after
        /// converting to degrees and subtracting 90, is off by more than 0.001 and at most 2
        /// degrees from 0, or lies between 88 and 89.999 degrees in either direction, get an info
        /// line; for example 91.5 degrees gives 1.5 and is reported, while exactly 90 gives 0 and
        /// is not. The suffix is added once and the result is a warning.
        /// </summary>
        protected override PlausibilityState checkJoistAngles(ref string s)
        {
            int noFL = floors.Count; //Anzahl der Geschosse
            if (SingleFloorPlan)
                noFL = 1;
            string tmps = "";
            for (int i = 0; i < noFL; i++)
            {
                foreach (Joist j in floors[i].joists)
                {
                    j.Material.JoistType = 1;
                    double ang = j.NormalAngle * 180 / Math.PI;
                    ang -= 90.0;
                    if ((ang > 0.001 && ang <= 2.0) || (ang < -0.001 && ang >= -2.0))
                    {
                        tmps += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_InfoFE_Unterzugwinkel, j.NameText, i + 1);
                    }
                    else if ((ang >= 88.0 && ang < 89.999) || (ang <= -88.0 && ang > -89.999))
                    {
                        tmps += String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_InfoFE_Unterzugwinkel, j.NameText, i + 1);
                    }
                }
            }
            if (tmps != "")
            {
                tmps += ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_InfoFESuffix_Wandwinkel;
                s += tmps;
                return PlausibilityState.WarningsFound;
            }
            return PlausibilityState.NoProblemFound;
        }

        /// <summary>
        /// Only the first failing rule is reported: with 12 eigenmodes and 10 control frequencies
        /// the first message is returned, and with 0 eigenmodes and 20 control frequencies the
        /// second one.
        /// </summary>
        protected PlausibilityState checkNumberOfEigenmodes(ref string s)
        {
            if (numberOfControlFreq < numberOfEigenmodes)
            {
                s += ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_AnzKontrollfreqs;
                return PlausibilityState.ErrorsFound;
        }
            if (numberOfEigenmodes < 1)
            {
                s += ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_AnzEigenformen_1;
                return PlausibilityState.ErrorsFound;
            }
            return PlausibilityState.NoProblemFound;
        }

        /// <summary>
        /// Always reports no problem for this model, so no zone text is added to s.
        /// </summary>
        public override PlausibilityState CheckEqZone(ref string s)
        {
            return PlausibilityState.NoProblemFound;
        }
#endregion

#endregion

    }
}
