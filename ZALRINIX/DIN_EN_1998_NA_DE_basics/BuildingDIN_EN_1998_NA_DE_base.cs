/*
 * Holds the German national-annex seismic data of a building: nested per-wall and per-slab records
 * that write and read themselves as binary, plus building-level spectrum values and plausibility
 * checks. The spectrum type picks how `Ag` is derived, and `Slenderness` and `Thickness` step
 * their results from that `Ag` or from the zone table. `importNormVals` copies site and spectrum
 * settings from another building, clears floor, slab and joist values, and copies only base-type
 * wall records. The plausibility methods append message text to the shared string `s` and merge
 * their states with `Building.maxStatus`. Several of them return early on the first severe
 * finding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using WeldaTec.LoadClasses;
using DevExpress.XtraEditors;
using ZenmeRia;
using Basics;

namespace ZALRINIX
{
    /// <summary>
    /// Extends the general EN 1998 building with annex-specific per-direction values, derived
    /// spectrum quantities and the nested wall and slab record types that floors, walls and slabs
    /// hold as `NormVals`.
    /// </summary>
    public class BuildingDIN_EN_1998_NA_DE_base : BuildingDIN_EN_1998_base
    {
        /// <summary>
        /// Per-wall record stored in `Wall.NormVals`. The record types below derive from it, so
        /// `is` tests against this type also match them.
        /// </summary>
        public class DIN_EN_1998_NA_DE_DIN_1996_base_WallData
        {
            protected int _regularExcentricity;
            protected int _regularExcMiddle;
            protected int _regularExcFoot;


            /// <summary>
            /// Holds integer identifiers of other walls. Copies get their own list, so editing one
            /// record's list never changes another's.
            /// </summary>
            protected List<int> _bracingWalls;
            protected double _psi;
            protected int _auflagerTiefe;
            protected bool _useFullWallLength;

            public DIN_EN_1998_NA_DE_DIN_1996_base_WallData()
            {
                _regularExcentricity = 0;
                _regularExcMiddle = 0;
                _regularExcFoot = 0;
                _bracingWalls = new List<int>();

                _psi = 1.0;
                _auflagerTiefe = 100;
                _useFullWallLength = false;
            }


            /// <summary>
            /// Builds a new list from the original's items, so the copy and the original can be
            /// edited independently. Each field is copied.
            /// </summary>
            public DIN_EN_1998_NA_DE_DIN_1996_base_WallData(DIN_EN_1998_NA_DE_DIN_1996_base_WallData orig)
            {
                _regularExcentricity = orig._regularExcentricity;
                _regularExcMiddle = orig._regularExcMiddle;
                _regularExcFoot = orig._regularExcFoot;
                _bracingWalls = new List<int>(orig._bracingWalls);
                _psi = orig._psi;
                _auflagerTiefe = orig._auflagerTiefe;
                _useFullWallLength = orig._useFullWallLength;
            }


            public int RegularExcentricity { get => _regularExcentricity; set => _regularExcentricity = value; }
            public int RegularExcMiddle { get => _regularExcMiddle; set => _regularExcMiddle = value; }
            public int RegularExcFoot { get => _regularExcFoot; set => _regularExcFoot = value; }
            public List<int> BracingWalls { get => _bracingWalls; set => _bracingWalls = value; }
            public double Psi { get => _psi; set => _psi = value; }
            public int AuflagerTiefe { get => _auflagerTiefe; set => _auflagerTiefe = value; }
            public bool UseFullWallLength { get => _useFullWallLength; set => _useFullWallLength = value; }


            /// <summary>
            /// Writes three ints, then the list count, then one int per entry. `_psi`,
            /// `_auflagerTiefe` and `_useFullWallLength` are not part of this layout, so `Load`
            /// brings back only the values written here. On success the writer is left open so the
            /// caller can keep writing further records to the same stream.
            /// </summary>
            public virtual bool Save(FileStream outStream)
            {
                BinaryWriter bWriter = new BinaryWriter(outStream, Encoding.Unicode);
                try
                {
                    bWriter.Write(_regularExcentricity);
                    bWriter.Write(_regularExcMiddle);
                    bWriter.Write(_regularExcFoot);
                    bWriter.Write(_bracingWalls.Count);
                    foreach (int i in _bracingWalls)
                    {
                        bWriter.Write(i);
                    }
                }
                catch (Exception ex)
                {
                    // Closing a `BinaryWriter` also closes `outStream`, so after a `false` return
                    // the caller cannot write anything more to that stream.
                    if (bWriter != null) bWriter.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }


            /// <summary>
            /// Reads in the same order `Save` writes. For example, the ints 0, 1, 2, 2, 7, 9 give
            /// the three eccentricity values 0, 1 and 2, then two bracing entries, 7 and 9. Read
            /// entries are added with `Add` to the list already held.
            /// </summary>
            public virtual bool Load(FileStream inStream)
            {
                BinaryReader bReader = null;
                try
                {
                    bReader = new BinaryReader(inStream, Encoding.Unicode);
                    _regularExcentricity = bReader.ReadInt32();
                    _regularExcMiddle = bReader.ReadInt32();
                    _regularExcFoot = bReader.ReadInt32();
                    // This count decides how many following ints belong to the list. A wrong
                    // stream position makes it a random number, and the read then fails or runs
                    // past this record.
                    int bracCount = bReader.ReadInt32();
                    for (int ind = 0; ind < bracCount; ind++)
                    {
                        _bracingWalls.Add(bReader.ReadInt32());
                    }
                }
                catch (Exception ex)
                {
                    if (bReader != null) bReader.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
        }



        /// <summary>
        /// Wall record that adds its own double support depth and the factor `K_v` derived from it.
        /// Its file layout is the base layout followed by that double.
        /// </summary>
        public class DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData : DIN_EN_1998_NA_DE_DIN_1996_base_WallData
        {
            /// <summary>
            /// This field is separate from the inherited int `_auflagerTiefe`. `Auflagertiefe`
            /// reads this field, while the inherited `AuflagerTiefe` reads the base field.
            /// </summary>
            protected double _auflagertiefe = 100.0;

            /// <summary>
            /// The base default constructor runs first and already sets these values. The
            /// assignments here repeat them and add the double depth.
            /// </summary>
            public DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData()
            {
                _regularExcentricity = 0;
                _regularExcMiddle = 0;
                _bracingWalls = new List<int>();

                _psi = 1.0;
                _auflagertiefe = 100.0;
            }


            /// <summary>
            /// Takes every base field from `orig` through the base copy constructor. The double
            /// depth starts at 100 because the base record has no such field.
            /// </summary>
            public DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData(DIN_EN_1998_NA_DE_DIN_1996_base_WallData orig) : base(orig)
            {
                _auflagertiefe = 100.0;
            }


            /// <summary>
            /// The base default constructor runs first. Fields not copied here, `_auflagerTiefe`
            /// and `_useFullWallLength`, keep its defaults of 100 and false.
            /// </summary>
            public DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData(DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData orig)
            {
                _regularExcentricity = orig._regularExcentricity;
                _regularExcMiddle = orig._regularExcMiddle;
                _regularExcFoot = orig._regularExcFoot;
                _bracingWalls = new List<int>(orig._bracingWalls);
                _psi = orig._psi;
                _auflagertiefe = orig._auflagertiefe;
            }

            public double Auflagertiefe {
                get { return _auflagertiefe; }
                set { _auflagertiefe = value; }
            } // 50, 66.7 oder 100

            /// <summary>
            /// Interpolates linearly between the points (50, 0.5), (66.7, 0.8) and (100, 1.0), with
            /// the percent value divided by 100. Any depth below 50 or above 100 gives 1.0.
            /// </summary>
            public double K_v {
                get {
                    double k_v = 1.0;
                    if (50.0 <= _auflagertiefe && _auflagertiefe <= 66.7)
                    {
                        // For a depth of 58.35 this gives 50 + 30/16.7 × 8.35 = 65, so k_v = 0.65.
                        // For a depth of 83.35, the next branch gives 80 + 20/33.3 × 16.65 = 90,
                        // so k_v = 0.9.
                        k_v = 50 + (80.0 - 50.0) / (66.7 - 50.0) * (_auflagertiefe - 50.0);
                        k_v /= 100.0;
                    }
                    else if (66.7 < _auflagertiefe && _auflagertiefe <= 100.0)
                    {
                        k_v = 80 + (100.0 - 80.0) / (100.0 - 66.7) * (_auflagertiefe - 66.7);
                        k_v /= 100.0;
                    }
                    else
                    {
                        k_v = 1.0;
                    }
                    return k_v;
                }
            }

            /// <summary>
            /// Same layout as the base record, then one double for the support depth. A reader must
            /// use this class's `Load` or the trailing 8 bytes are left unread.
            /// </summary>
            public override bool Save(FileStream outStream)
            {
                BinaryWriter bWriter = new BinaryWriter(outStream, Encoding.Unicode);
                try
                {
                    bWriter.Write(_regularExcentricity);
                    bWriter.Write(_regularExcMiddle);
                    bWriter.Write(_regularExcFoot);
                    bWriter.Write(_bracingWalls.Count);
                    foreach (int i in _bracingWalls)
                    {
                        bWriter.Write(i);
                    }
                    bWriter.Write(_auflagertiefe);
                }
                catch (Exception ex)
                {
                    if (bWriter != null) bWriter.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }


            /// <summary>
            /// Reads the base layout followed by the double. The field order has to match `Save`
            /// exactly, because the binary data carries no field tags.
            /// </summary>
            public override bool Load(FileStream inStream)
            {
                BinaryReader bReader = null;
                try
                {
                    bReader = new BinaryReader(inStream, Encoding.Unicode);
                    _regularExcentricity = bReader.ReadInt32();
                    _regularExcMiddle = bReader.ReadInt32();
                    _regularExcFoot = bReader.ReadInt32();
                    int bracCount = bReader.ReadInt32();
                    for (int ind = 0; ind < bracCount; ind++)
                    {
                        _bracingWalls.Add(bReader.ReadInt32());
                    }
                    _auflagertiefe = bReader.ReadDouble();
                }
                catch (Exception ex)
                {
                    if (bReader != null) bReader.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Wall record that adds two double values and a file layout chosen by version. `Save` and
        /// `Load` have to be called with the same version number, or the fields shift.
        /// </summary>
        public class DIN_EN_1998_NA_DE_DIN_1996_2020_WallData : DIN_EN_1998_NA_DE_DIN_1996_base_WallData
        {
            protected double _mitwPlattenbreite;
            protected double _freieWandlaenge;


            public DIN_EN_1998_NA_DE_DIN_1996_2020_WallData() : base()
            {
                _regularExcentricity = 0;
                _regularExcMiddle = 0;
                _bracingWalls = new List<int>();

                _psi = 1.0;
                _mitwPlattenbreite = 1.0;
                _freieWandlaenge = 1.0;
            }


            public DIN_EN_1998_NA_DE_DIN_1996_2020_WallData(DIN_EN_1998_NA_DE_DIN_1996_2020_WallData orig)
            {
                _regularExcentricity = orig._regularExcentricity;
                _regularExcMiddle = orig._regularExcMiddle;
                _regularExcFoot = orig._regularExcFoot;
                _auflagerTiefe = orig._auflagerTiefe;
                _bracingWalls = new List<int>(orig._bracingWalls);
                _psi = orig._psi;
                _mitwPlattenbreite = orig._mitwPlattenbreite;
                _freieWandlaenge = orig._freieWandlaenge;
            }

            public DIN_EN_1998_NA_DE_DIN_1996_2020_WallData(DIN_EN_1998_NA_DE_DIN_1996_base_WallData orig) : base(orig)
            {
                _mitwPlattenbreite = 1.0;
                _freieWandlaenge = 1.0;

            }


            public double MitwPlattenbreite { get => _mitwPlattenbreite; set => _mitwPlattenbreite = value; }
            public double FreieWandlaenge { get => _freieWandlaenge; set => _freieWandlaenge = value; }

            /// <summary>
            /// Declared `virtual` rather than `override`, so it hides the inherited `Save`. A call
            /// through a base-typed reference runs the base layout instead. Passing -1 selects the
            /// final `else` layout.
            /// </summary>
            public virtual bool Save(FileStream outStream)
            {
                return this.Save(outStream, -1);
            }

            /// <summary>
            /// Each layout writes three ints, then `_psi`, `_mitwPlattenbreite` and
            /// `_freieWandlaenge` as doubles, then the bracing count and its entries. Versions 6
            /// and 2 also write the int `_auflagerTiefe` just before the count.
            /// </summary>
            public virtual bool Save(FileStream outStream, int fileVersion)
            {
                BinaryWriter bWriter = new BinaryWriter(outStream, Encoding.Unicode);
                try
                {
                    if (fileVersion == 6)
                    {
                        bWriter.Write(_regularExcentricity);
                        bWriter.Write(_regularExcMiddle);
                        bWriter.Write(_regularExcFoot);
                        bWriter.Write(_psi);
                        bWriter.Write(_mitwPlattenbreite);
                        bWriter.Write(_freieWandlaenge);
                        bWriter.Write(_auflagerTiefe);
                        bWriter.Write(_bracingWalls.Count);
                        foreach (int i in _bracingWalls)
                        {
                            bWriter.Write(i);
                        }
                    }
                    else if (fileVersion == 5)
                    {
                        bWriter.Write(_regularExcentricity);
                        bWriter.Write(_regularExcMiddle);
                        bWriter.Write(_regularExcFoot);
                        bWriter.Write(_psi);
                        bWriter.Write(_mitwPlattenbreite);
                        bWriter.Write(_freieWandlaenge);
                        bWriter.Write(_bracingWalls.Count);
                        foreach (int i in _bracingWalls)
                        {
                            bWriter.Write(i);
                        }
                    }
                    else if (fileVersion == 2)
                    {
                        bWriter.Write(_regularExcentricity);
                        bWriter.Write(_regularExcMiddle);
                        bWriter.Write(_regularExcFoot);
                        bWriter.Write(_psi);
                        bWriter.Write(_mitwPlattenbreite);
                        bWriter.Write(_freieWandlaenge);
                        bWriter.Write(_auflagerTiefe);
                        bWriter.Write(_bracingWalls.Count);
                        foreach (int i in _bracingWalls)
                        {
                            bWriter.Write(i);
                        }
                    }
                    else
                    {
                        bWriter.Write(_regularExcentricity);
                        bWriter.Write(_regularExcMiddle);
                        bWriter.Write(_regularExcFoot);
                        bWriter.Write(_psi);
                        bWriter.Write(_mitwPlattenbreite);
                        bWriter.Write(_freieWandlaenge);
                        bWriter.Write(_bracingWalls.Count);
                        foreach (int i in _bracingWalls)
                        {
                            bWriter.Write(i);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (bWriter != null) bWriter.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }




            /// <summary>
            /// Like the one-argument `Save`, this hides the inherited `Load` rather than overriding
            /// it, and -1 selects the default layout.
            /// </summary>
            public virtual bool Load(FileStream inStream)
            {
                return this.Load(inStream, -1);
            }



            /// <summary>
            /// Each branch creates its reader only once the version is known. Versions 6 and 2 read
            /// the int `_auflagerTiefe` after the three doubles. Versions 5 and the default skip
            /// it. Version 1 has no doubles, so `_psi` and the two doubles keep their current
            /// values.
            /// </summary>
            public virtual bool Load(FileStream inStream, int fileVersion)
            {
                BinaryReader bReader = null;
                try
                {
                    if (fileVersion == 6)
                    {
                        bReader = new BinaryReader(inStream, Encoding.Unicode);
                        _regularExcentricity = bReader.ReadInt32();
                        _regularExcMiddle = bReader.ReadInt32();
                        _regularExcFoot = bReader.ReadInt32();
                        _psi = bReader.ReadDouble();
                        _mitwPlattenbreite = bReader.ReadDouble();
                        _freieWandlaenge = bReader.ReadDouble();
                        _auflagerTiefe = bReader.ReadInt32();
                        int bracCount = bReader.ReadInt32();
                        for (int ind = 0; ind < bracCount; ind++)
                        {
                            _bracingWalls.Add(bReader.ReadInt32());
                        }
                    }
                    else if (fileVersion == 5)
                    {
                        bReader = new BinaryReader(inStream, Encoding.Unicode);
                        _regularExcentricity = bReader.ReadInt32();
                        _regularExcMiddle = bReader.ReadInt32();
                        _regularExcFoot = bReader.ReadInt32();
                        _psi = bReader.ReadDouble();
                        _mitwPlattenbreite = bReader.ReadDouble();
                        _freieWandlaenge = bReader.ReadDouble();
                        int bracCount = bReader.ReadInt32();
                        for (int ind = 0; ind < bracCount; ind++)
                        {
                            _bracingWalls.Add(bReader.ReadInt32());
                        }
                    }
                    else if (fileVersion == 2)
                    {
                        bReader = new BinaryReader(inStream, Encoding.Unicode);
                        _regularExcentricity = bReader.ReadInt32();
                        _regularExcMiddle = bReader.ReadInt32();
                        _regularExcFoot = bReader.ReadInt32();
                        _psi = bReader.ReadDouble();
                        _mitwPlattenbreite = bReader.ReadDouble();
                        _freieWandlaenge = bReader.ReadDouble();
                        _auflagerTiefe = bReader.ReadInt32();
                        int bracCount = bReader.ReadInt32();
                        for (int ind = 0; ind < bracCount; ind++)
                        {
                            _bracingWalls.Add(bReader.ReadInt32());
                        }
                    }
                    else if (fileVersion == 1)
                    {
                        bReader = new BinaryReader(inStream, Encoding.Unicode);
                        _regularExcentricity = bReader.ReadInt32();
                        _regularExcMiddle = bReader.ReadInt32();
                        _regularExcFoot = bReader.ReadInt32();
                        int bracCount = bReader.ReadInt32();
                        for (int ind = 0; ind < bracCount; ind++)
                        {
                            _bracingWalls.Add(bReader.ReadInt32());
                        }
                    }
                    else
                    {
                        bReader = new BinaryReader(inStream, Encoding.Unicode);
                        _regularExcentricity = bReader.ReadInt32();
                        _regularExcMiddle = bReader.ReadInt32();
                        _regularExcFoot = bReader.ReadInt32();
                        _psi = bReader.ReadDouble();
                        _mitwPlattenbreite = bReader.ReadDouble();
                        _freieWandlaenge = bReader.ReadDouble();
                        int bracCount = bReader.ReadInt32();
                        for (int ind = 0; ind < bracCount; ind++)
                        {
                            _bracingWalls.Add(bReader.ReadInt32());
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (bReader != null) bReader.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Per-slab record with an angle and four integer values. Defaults are angle 0, `d1` and
        /// `d2` 25, and `d1s` and `d2s` 10.
        /// </summary>
        public class DIN_EN_1998_NA_DE_DIN_1996_base_SlabData
        {
            protected double angle;
            protected int d1;
            protected int d2;
            protected int d1s;
            protected int d2s;

            public DIN_EN_1998_NA_DE_DIN_1996_base_SlabData()
            {
                // Sets the angle through the property, which writes the same `angle` field.
                Angle = 0.0;
                d1 = d2 = 25;
                d1s = d2s = 10;
            }


            public DIN_EN_1998_NA_DE_DIN_1996_base_SlabData(DIN_EN_1998_NA_DE_DIN_1996_base_SlabData orig)
            {
                angle = orig.angle;
                d1 = orig.d1;
                d2 = orig.d2;
                d1s = orig.d1s;
                d2s = orig.d2s;
            }

            public double Angle { get => angle; set => angle = value; }
            public int D1 { get => d1; set => d1 = value; }
            public int D2 { get => d2; set => d2 = value; }
            public int D1s { get => d1s; set => d1s = value; }
            public int D2s { get => d2s; set => d2s = value; }


            /// <summary>
            /// Layout: one double, then four ints, 28 bytes in all. The writer stays open on
            /// success so later records can follow on the same stream.
            /// </summary>
            public virtual bool Save(FileStream outStream)
            {
                BinaryWriter bWriter = new BinaryWriter(outStream, System.Text.Encoding.Unicode);
                try
                {
                    bWriter.Write(angle);
                    bWriter.Write(d1);
                    bWriter.Write(d2);
                    bWriter.Write(d1s);
                    bWriter.Write(d2s);
                }
                catch (Exception ex)
                {
                    if (bWriter != null) bWriter.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }


            /// <summary>
            /// Reads the same fixed 28-byte layout whatever value `fileversion` has.
            /// </summary>
            public virtual bool Load(FileStream inStream, int fileversion)
            {
                BinaryReader bReader = null;
                try
                {
                    bReader = new BinaryReader(inStream, Encoding.Unicode);
                    angle = bReader.ReadDouble();
                    d1 = bReader.ReadInt32();
                    d2 = bReader.ReadInt32();
                    d1s = bReader.ReadInt32();
                    d2s = bReader.ReadInt32();
                }
                catch (Exception ex)
                {
                    if (bReader != null) bReader.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Per-direction values, X and Y, all starting at 0.0 in both constructors. Only plain
        /// properties read and write them here.
        /// </summary>
        protected double _periodX, _periodY;
        protected double _lambdaX, _lambdaY;
        protected double _groundAccelX, _groundAccelY;


        /// <summary>
        /// Passes a fixed identifier string to the base. The other constructor lets a derived
        /// building pass its own.
        /// </summary>
        public BuildingDIN_EN_1998_NA_DE_base() : base("DINEN1998_NADE_base")
        {
            _periodX = _periodY = _lambdaX = _lambdaY = _groundAccelX = _groundAccelY = 0.0;
        }


        public BuildingDIN_EN_1998_NA_DE_base(string t) : base(t)
        {
            _periodX = _periodY = _lambdaX = _lambdaY = _groundAccelX = _groundAccelY = 0.0;
        }


        /// <summary>
        /// Joins the two class characters with a hyphen, for example 'C' and 'R' give "C-R". If
        /// either character is '\0', meaning not set, it returns an empty string instead.
        /// </summary>
        public string Underground {
            get {
                if (_subSoilClass == '\0' || _bedrockClass == '\0') return string.Empty;
                return string.Format("{0}-{1}", _subSoilClass, _bedrockClass);
            }
        }

        public double PeriodX { get => _periodX; set => _periodX = value; }
        public double PeriodY { get => _periodY; set => _periodY = value; }
        public double lambdaX { get => _lambdaX; set => _lambdaX = value; }
        public double lambdaY { get => _lambdaY; set => _lambdaY = value; }

        public double GroundAccelerationX { get => _groundAccelX; set => _groundAccelX = value; }
        public double GroundAccelerationY { get => _groundAccelY; set => _groundAccelY = value; }

        /// <summary>
        /// Looks up the display name of the selected entry in the 2020 spectrum table. Any index
        /// outside the table, including -1, yields an empty string rather than an exception.
        /// </summary>
        public string UgData { get {
                if (_ugIndex < 0 || _ugIndex >= ZenmeRia.NormSpectDIN_EN_2020.ugData.Count) return "";
                return ZenmeRia.NormSpectDIN_EN_2020.ugData[_ugIndex].name;
            }
        }

        /// <summary>
        /// Derived design ground acceleration. It is 0 for a user-defined spectrum and for unknown
        /// types. The normal spectrum uses the table entry at `UgIndex` and `Sapr`. DIN 4149 uses
        /// the zone table and a subsoil lookup. Both multiply by `SignificanceFactor`.
        /// </summary>
        public double Ag {
            get {                
                if (SpectrumType == SpectType.userdefined) return 0.0;
                if (SpectrumType == SpectType.normal)
                {
                    if (UgIndex == -1) return 0.0;
                    double ret = 0.0;
                    
                    double sapr = Sapr;
                    UndergroundData ugData = ZenmeRia.NormSpectDIN_EN_2020.ugData[UgIndex];
                    // Picks the subsoil factor by `Sapr` range. With `Sapr` 1.5 the `S_10` value
                    // is used, and `ag_orig` is 1.5 / 2.5 = 0.6. With a factor of 1.2 the result
                    // is 1.2 × 0.6 × S_10.
                    if (sapr <= 1.0) ret = ugData.S_06;
                    else if ((1.0 < sapr) && (sapr <= 2.0)) ret = ugData.S_10;
                    else if (sapr > 2.0) ret = ugData.S_20;
                    double ag_orig = sapr / 2.5;
                    
                    return SignificanceFactor * ag_orig * ret;
                }
                if (SpectrumType == SpectType.DIN_4149)
                {
                    // `agData` is indexed by zone, so only zones 0 to 3 are looked up. Any other
                    // zone returns 0.
                    if ((EQZone < 0) || (EQZone > 3)) return 0;

                    double Ag = ZenmeRia.NormSpectDIN_4149.agData[EQZone];
                    double S = 0.0;   // Beiwert zur Berücksichtigung der Untergrundklasse
                    double tb = 0.0;   // Grenze der Plateauphase im Antwortspektrum des horizontalen Standortes /s
                    double tc = 0.0;   // obere Grenze der Plateauphase im Antwortspektrum des horizontalen Standortes
                    double td = 0.0;   // Wert des Parameters, der den Beginn der Phase des konstanten Wegs im Antwortspektrum des horizontalen Standortes definiert

                    // Finds the row whose name equals "subsoil-bedrock", such as "B-R". If no row
                    // matches, `S` stays 0 and the result is 0. If several rows match, the last
                    // one wins.
                    foreach (UndergroundData ugData in ZenmeRia.NormSpectDIN_4149.ugDataHor)
                    {
                        if (ugData.name == SubSoilClass4149.ToString() + "-" + BedrockClass4149.ToString())
                        {
                            S = ugData.S;
                            tb = ugData.Tb;
                            tc = ugData.Tc;
                            td = ugData.Td;
                        }
                    }                    
                    Ag = SignificanceFactor * Ag * S;
                    return Ag;
                }
                return 0;
            }
        }


        /// <summary>
        /// Steps on a derived acceleration. In the normal case it uses `Ag`, which already includes
        /// the significance and subsoil factors. For example, `Ag` 0.75 gives 18 and `Ag` 1.2 gives
        /// 15, while anything above 2.5 falls through and returns 0.
        /// </summary>
        public int Slenderness {
            get {
                if (SpectrumType == SpectType.userdefined) return 0;
                if (SpectrumType == SpectType.normal)
                {
                    if (UgIndex == -1) return 0;
                    double agr = Ag;
                    int retVal = 0;
                    if (agr <= 0.6) retVal = 27;
                    else if ((0.6 < agr) && (agr <= 0.9)) retVal = 18;
                    else if ((0.9 < agr) && (agr <= 2.5)) retVal = 15;
                    return retVal;
                }
                if (SpectrumType == SpectType.DIN_4149)
                {
                    if ((EQZone < 0) || (EQZone > 3)) return 0;

                    // For DIN 4149 it uses the raw zone value, without `SignificanceFactor` or
                    // `S`, and lower thresholds: 0.5 gives 18, and any value above 0.8 gives 0.
                    double agr = ZenmeRia.NormSpectDIN_4149.agData[EQZone];
                    int retVal = 0;
                    if (agr <= 0.4) retVal = 27;
                    else if ((0.4 < agr) && (agr <= 0.6)) retVal = 18;
                    else if ((0.6 < agr) && (agr <= 0.8)) retVal = 15;
                    return retVal;
                }
                return 0;
            }
        }


        /// <summary>
        /// Uses the same acceleration source and thresholds as `Slenderness` but returns 115, 150
        /// or 175. For example, `Ag` 0.5 gives 115. An acceleration above the last threshold
        /// returns 0.
        /// </summary>
        public int Thickness {
            get {
                if (SpectrumType == SpectType.userdefined) return 0;
                if (SpectrumType == SpectType.normal)
                {
                    if (UgIndex == -1) return 0;
                    int retVal = 0;
                    double agr = Ag;
                    if (agr <= 0.6) retVal = 115;
                    else if ((0.6 < agr) && (agr <= 0.9)) retVal = 150;
                    else if ((0.9 < agr) && (agr <= 2.5)) retVal = 175;
                    return retVal;
                }
                if (SpectrumType == SpectType.DIN_4149)
                {
                    if ((EQZone < 0) || (EQZone > 3)) return 0;

                    double agr = ZenmeRia.NormSpectDIN_4149.agData[EQZone];
                    int retVal = 0;
                    if (agr <= 0.4) retVal = 115;
                    else if ((0.4 < agr) && (agr <= 0.6)) retVal = 150;
                    else if ((0.6 < agr) && (agr <= 0.8)) retVal = 175;
                    return retVal;
                }
                return 0;
            }
        }



        public override bool canImportNormVals()
        {
            return true;
        }

        /// <summary>
        /// The base import runs first. Then every floor of `orig` is walked by index on this
        /// building's floors too, so both must have at least as many floors, walls and joists.
        /// Floor, slab, joist and calculated values are cleared, and wall records are copied. Any
        /// exception is caught inside this method and not passed on.
        /// </summary>
        public override void importNormVals(Building orig)
        {
            try
            {
                base.importNormVals(orig);

                for (int ind = 0; ind < orig.floors.Count; ind++)
                {
                    floors[ind].NormVals = null;
                    floors[ind].CalcVals = null;
                    if (floors[ind].slab != null) floors[ind].slab.NormVals = null;

                    for (int ind2 = 0; ind2 < orig.floors[ind].walls.Count; ind2++)
                    {
                        if (orig.floors[ind].walls[ind2].NormVals != null && orig.floors[ind].walls[ind2].NormVals is DIN_EN_1998_NA_DE_DIN_1996_base_WallData)
                        {
                            // Any record that passes the `is` test, including the derived wall
                            // types, is copied through the base copy constructor. The new record
                            // is therefore the base type and holds only the base fields.
                            floors[ind].walls[ind2].NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_WallData((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)orig.floors[ind].walls[ind2].NormVals);
                        }
                        else
                        {
                            floors[ind].walls[ind2].NormVals = null;
                        }
                        floors[ind].walls[ind2].CalcVals = null;
                    }

                    for (int ind2 = 0; ind2 < orig.floors[ind].joists.Count; ind2++)
                    {
                        floors[ind].joists[ind2].CalcVals = null;
                        floors[ind].joists[ind2].NormVals = null;
                    }
                }


                // Site, spectrum and behaviour-factor settings are copied only when the source is
                // also of this building type. Setting `_spectType` directly avoids any logic the
                // `SpectrumType` setter may have.
                if (orig is BuildingDIN_EN_1998_NA_DE_base)
                {
                    BuildingDIN_EN_1998_NA_DE_base origNA_DE = (BuildingDIN_EN_1998_NA_DE_base)orig;
                    _spectType = origNA_DE.SpectrumType;
                    State = origNA_DE.State;
                    District = origNA_DE.District;
                    Township = origNA_DE.Township;
                    Boundary = origNA_DE.Boundary;
                    SubSoilClass = origNA_DE.SubSoilClass;
                    BedrockClass = origNA_DE.BedrockClass;
                    SignificanceCategory = origNA_DE.SignificanceCategory;
                    SignificanceFactor = origNA_DE.SignificanceFactor;
                    UseType = origNA_DE.UseType;
                    ViscousDamping = origNA_DE.ViscousDamping;
                    _factor_q_x = origNA_DE._factor_q_x;
                    _factor_q_y = origNA_DE._factor_q_y;
                    _longVal = origNA_DE._longVal;
                    _latVal = origNA_DE._latVal;
                    _ugIndex = origNA_DE._ugIndex;
                    _sapr = origNA_DE._sapr;
                    _town = origNA_DE._town;
                    _street = origNA_DE._street;
                    _spectrum_expandedPlateau = origNA_DE._spectrum_expandedPlateau;

                    EQZone = origNA_DE.EQZone;
                    SubSoilClass4149 = origNA_DE.SubSoilClass4149;
                    BedrockClass4149 = origNA_DE.BedrockClass4149;
                    _factor_q_x4149 = origNA_DE._factor_q_x4149;
                    _factor_q_y4149 = origNA_DE._factor_q_y4149;
                    ViscousDamping4149 = origNA_DE.ViscousDamping4149;
                    _spectrum_expandedPlateau4149 = origNA_DE._spectrum_expandedPlateau4149;
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// The base check runs first. Any result worse than `CheckPassed` is returned at once, with
        /// only the base messages in `s`, because `s` was reset just before.
        /// </summary>
        public override Building.PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            Building.PlausibilityState ps = Building.PlausibilityState.CheckPassed;
            s = "";

            ps = Building.maxStatus(ps, base.MultiFPMode_isPlausible(ref s));
            if (ps.CompareTo(Building.PlausibilityState.CheckPassed) > 0) return ps;

            // A `UseType` of 0 counts as not chosen and is a severe flaw.
            if (UseType == 0)
            {
                s += Properties.Text_DIN_EN_1998_NA_DE_common.PlausibilityMsg_SFP_Art_der_Verkehrslasten;
                ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                return ps;
            }


            return ps;
        }


        /// <summary>
        /// Runs the same base and `UseType` checks as the multi-plan mode. It then checks the
        /// roof-load split over the first floor's walls.
        /// </summary>
        public override Building.PlausibilityState SingleFPMode_isPlausible(ref string s)
        {
            Building.PlausibilityState ps = Building.PlausibilityState.CheckPassed;
            s = "";

            ps = Building.maxStatus(ps, base.SingleFPMode_isPlausible(ref s));
            if (ps.CompareTo(Building.PlausibilityState.CheckPassed) > 0) return ps;

            if (UseType == 0)
            {
                s += Properties.Text_DIN_EN_1998_NA_DE_common.PlausibilityMsg_SFP_Art_der_Verkehrslasten;
                ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                return ps;
            }

            // Reads the first wall of the first floor, so at least one floor with one wall must
            // exist. The sum check runs only for walls holding records of this annex's type.
            if (floors[0].walls[0].NormVals is DIN_EN_1998_NA_DE_DIN_1996_base_WallData)
            {
                // Verteilung Dachlasten muss 1 ergeben
                if (RoofLoadDistrMode == Building.RoofLoadDistributionMode.freely)
                {
                    double wallSum = 0.0;
                    foreach (Wall w in floors[0].walls) wallSum += w.RoofLoadDistrFactor;

                    // The factors are summed and rounded to 4 decimals. For example, 0.33333 +
                    // 0.33333 + 0.33334 = 1.0 passes, while 0.3 + 0.3 + 0.3 = 0.9 fails.
                    if (Math.Round(wallSum, 4) != 1)
                    {
                        s += Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_SFP_Verteilung_Dachlasten;
                        ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                        return ps;
                    }
                }
            }
            ps = Building.maxStatus(ps, Building.PlausibilityState.CheckPassed);
            return ps;
        }


        /// <summary>
        /// Collects one message per wall whose orientation is slightly off the axes. If any were
        /// found, it adds the suffix once and returns `MinorFlaw`. With `SingleFloorPlan` only the
        /// first floor is checked.
        /// </summary>
        protected virtual Building.PlausibilityState checkWallAngles(ref string s)
        {
            Building.PlausibilityState retVal = Building.PlausibilityState.CheckPassed;
            int limit = floors.Count;
            if (SingleFloorPlan) limit = 1;
            string angleWalls = "";
            for (int ind = 0; ind < limit; ind++)
            {
                foreach (Wall w in floors[ind].walls)
                {
                    // `NormalAngle` is in radians and is converted to degrees, then shifted by 90.
                    // A normal at exactly 90 degrees therefore gives 0.
                    double angle0 = w.NormalAngle * 180 / Math.PI;
                    angle0 -= 90.0;

                    // Flags deviations of more than 0.001 and up to 2 degrees. For example, a
                    // normal at 91.5 degrees gives 1.5 and is flagged, while 90.0005 gives 0.0005
                    // and is treated as aligned.
                    if ((angle0 > 0.001 && angle0 <= 2.0) || (angle0 < -0.001 && angle0 >= -2.0))
                    {
                        angleWalls += String.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_InfoFE_Wandwinkel, w.NameText, (ind + 1));
                    }
                    // Near the perpendicular axis the upper limit is exclusive below 90, so
                    // exactly 90 is not reported. On the negative side -90 is likewise not reported.
                    if ((angle0 >= 88.0 && angle0 < 89.999) || (angle0 <= -88.0 && angle0 > -89.999))
                    {
                        angleWalls += String.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_InfoFE_Wandwinkel, w.NameText, (ind + 1));
                    }
                }
            }
            if (angleWalls != "")
            {
                angleWalls += Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_InfoFESuffix_Wandwinkel;
                s += angleWalls;
                retVal = Building.PlausibilityState.MinorFlaw;
            }
            return retVal;

        }

        /// <summary>
        /// Same angle test as `checkWallAngles`, applied to joists and using the joist message, but
        /// with the same closing suffix text.
        /// </summary>
        protected virtual Building.PlausibilityState checkJoistAngles(ref string s)
        {
            Building.PlausibilityState retVal = Building.PlausibilityState.CheckPassed;
            int limit = floors.Count;
            if (SingleFloorPlan) limit = 1;

            string angleWalls = "";
            for (int ind = 0; ind < limit; ind++)
            {
                foreach (Joist w in floors[ind].joists)
                {
                    double angle0 = w.NormalAngle * 180 / Math.PI;
                    angle0 -= 90.0;

                    if ((angle0 > 0.001 && angle0 <= 2.0) || (angle0 < -0.001 && angle0 >= -2.0))
                    {
                        angleWalls += String.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_InfoFE_Unterzugwinkel, w.NameText, (ind + 1));
                    }
                    if ((angle0 >= 88.0 && angle0 < 89.999) || (angle0 <= -88.0 && angle0 > -89.999))
                    {
                        angleWalls += String.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_InfoFE_Unterzugwinkel, w.NameText, (ind + 1));
                    }
                }
            }
            if (angleWalls != "")
            {
                angleWalls += Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_InfoFESuffix_Wandwinkel;
                s += angleWalls;
                retVal = Building.PlausibilityState.MinorFlaw;
            }
            return retVal;

        }

        /// <summary>
        /// Checks every slab material used by a floor below the top one, then separately checks the
        /// top floor's slab material as the roof. Severe findings return at once. A zero Rohdichte
        /// is only a minor flaw, and checking continues after it.
        /// </summary>
        protected virtual Building.PlausibilityState checkSlabAndRoofMaterials(ref string s)
        {
            Building.PlausibilityState ps = Building.PlausibilityState.CheckPassed;
            // warning, falls Rohdichte 0 ist
            // bei Dichte 0 und kein anderer Eintrag 0 ist: nichts tun
            // error, falls Deckendicke 0

            bool vollGefuellt = false;
            foreach (Material mat in Basics.matLists.materialsSlab)
            {
                bool fdGefunden = false;
                // The bound `floors.Count - 1` leaves out the top floor, whose slab is checked
                // afterwards as the roof.
                for (int ind = 0; ind < floors.Count - 1; ind++)
                {
                    if (floors[ind].slab.MaterialType == mat.Id)
                    {
                        fdGefunden = true;
                        break;
                    }
                }
                if (fdGefunden)
                {
                    // The Querkontraktionszahl must lie in (0, 0.5]. For example, 0.2 passes,
                    // while 0 or 0.6 is severe. The roof material below is not checked for this.
                    if (Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) <= 0.0
                        || Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]) > 0.5)
                    {
                        s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_Querkontraktionszahl, mat.Name);
                        ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                        return ps;
                    }
                    // Any visible double or int property equal to zero marks the material as
                    // incomplete. Rohdichte is skipped here, because a zero there is handled
                    // separately as a minor flaw.
                    vollGefuellt = false;
                    foreach (MTypeProperty mp in mat.Properties)
                    {
                        if (mp.Visible)
                        {
                            if (mp.Name == Properties.Text_NoTranslation.MaterialProperty_Rohdichte) continue;
                            if (mp.Value is double) vollGefuellt |= (0.0 == Convert.ToDouble(mp.Value));
                            if (mp.Value is int) vollGefuellt |= (0 == Convert.ToInt32(mp.Value));
                        }
                    }
                    if (vollGefuellt)
                    {
                        s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_Slab_Mateigenschaften_unvollstaendig, mat.Name);
                        ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                        return ps;
                    }

                    // A Rohdichte of zero is only reported, and the loop goes on to the thickness
                    // check.
                    if (0.0 == Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]))
                    {
                        s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_Slab_Rohdichte_0, mat.Name);
                        ps = Building.maxStatus(ps, Building.PlausibilityState.MinorFlaw);
                    }
                    if ((mat as MaterialSlab).Thickness == 0)
                    {
                        s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_Slab_Deckendicke_0, mat.Name);
                        ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                        return ps;
                    }
                }
            }

            // Roof check: it reads `floors[floors.Count - 1]`, so at least one floor is required.
            // It applies the same zero-property, Rohdichte and thickness rules as the loop above.
            vollGefuellt = false;
            foreach (MTypeProperty mp in floors[floors.Count - 1].slab.Material.Properties)
            {
                if (mp.Visible)
                {
                    if (mp.Name == Properties.Text_NoTranslation.MaterialProperty_Rohdichte) continue;

                    if (mp.Value is double) vollGefuellt |= (0.0 == Convert.ToDouble(mp.Value));
                    if (mp.Value is int) vollGefuellt |= (0 == Convert.ToInt32(mp.Value));
                }
            }
            if (vollGefuellt)
            {
                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_Roof_Mateigenschaften_unvollstaendig, floors[floors.Count - 1].slab.Material.Name);
                ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                return ps;
            }
            if (0.0 == Convert.ToDouble(floors[floors.Count - 1].slab.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]))
            {
                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_Roof_Rohdichte_0, floors[floors.Count - 1].slab.Material.Name);
                ps = Building.maxStatus(ps, Building.PlausibilityState.MinorFlaw);
            }
            if (floors[floors.Count - 1].slab.Material.Thickness == 0)
            {
                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_Roof_Deckendicke_0, floors[floors.Count - 1].slab.Material.Name);
                ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                return ps;
            }
            return ps;
        }


        /// <summary>
        /// Hook for wind checks that passes in this class. `checkLoads` calls it only when wind is
        /// active, so a derived building can add its own rules here.
        /// </summary>
        protected virtual Building.PlausibilityState checkWindLoads(ref string s)
        {
            return Building.PlausibilityState.CheckPassed;
        }


        /// <summary>
        /// Requires at least one active load kind. For earthquake loads it then needs either a
        /// custom spectrum or a subsoil entry, and non-zero behaviour factors in both directions.
        /// The first severe finding returns at once.
        /// </summary>
        protected virtual Building.PlausibilityState checkLoads(ref string s)
        {
            Building.PlausibilityState ps = Building.PlausibilityState.CheckPassed;

            // The global norm object is cast with `as`, so it must be of this annex type. A norm
            // of any other type makes `dinNorm` null.
            DIN_EN_1998_NA_DE_basics dinNorm = Global.norm as DIN_EN_1998_NA_DE_basics;
            if (!dinNorm.EqActivated && !dinNorm.WindActivated)
            {
                s += Properties.Text_DIN_EN_1998_NA_DE_basics.PlausibilityMsg_NoLoad;
                ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                return ps;
            }
            if (dinNorm.EqActivated)
            {
                // A custom spectrum makes a missing subsoil entry acceptable. Without one,
                // `UgIndex` must be 0 or greater.
                if ((CustomSpectrum == null) && (UgIndex < 0))
                {
                    s += Properties.Text_DIN_EN_1998_NA_DE_common.PlausibilityMsg_kein_Untergrundtyp;
                    ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                    return ps;
                }
                if (Factor_q_x == 0.0 || Factor_q_y == 0.0)
                {
                    s += Properties.Text_DIN_EN_1998_NA_DE_common.PlausibilityMsg_Verhaltensbeiwert_null;
                    ps = Building.maxStatus(ps, Building.PlausibilityState.SevereFlaw);
                    return ps;
                }
            }
            if (dinNorm.WindActivated)
            {
                // Wind results are merged rather than returned directly, so the state can only
                // stay the same or get worse.
                ps = Building.maxStatus(ps, checkWindLoads(ref s));
            }
            return ps;
        }
    }
}
