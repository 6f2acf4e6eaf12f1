/*
 * Saves, loads, converts and checks the norm-specific data of a masonry building model on top of a
 * shared base building class. Save writes the base data, then a version header, regularity flags,
 * a spectrum block, wind and snow settings, one slab record per floor and one flagged record per
 * wall. Load reads that same sequence back and branches on the stored version to accept six
 * layouts. importNormVals rebuilds wall payloads from another building, and CalcAutoWindforces
 * derives per-floor wind forces from a height and zone lookup table plus a share of vertical load.
 * The plausibility overrides combine base checks with a wind-table check and a licensed-material
 * check, and the wind check uses the same table lookup and inputs as the force calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraCharts;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DIN_EN_1998_NA_DE_basics;
using static ZALRINIX.DIN_EN_1998_NA_DE_basics;
using WindSnowDBJson;
using ZALRINIX;
using ZALRINIX.Properties;




namespace ZALRINIX
{
    /// <summary>
    /// Zone indices held by this class are zero-based; every caller of WindzoneTable.Get_qp in this
    /// class adds 1, so index 0 here means table zone 1.
    /// </summary>
    public class BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D : BuildingDIN_EN_1998_NA_DE_base
    {
        /// <summary>
        /// Save writes this as the first int after the base data and also passes it to each wall's
        /// Save, so Load must have a branch for this exact value (currently 6) or files written by
        /// Save cannot be read back.
        /// </summary>
        protected static readonly int dinEN_fileVersion = 6;

        /// <summary>
        /// Written right after the file version; Load in versions 2 to 6 reads these two ints and
        /// discards them, so their values never influence loading.
        /// </summary>
        protected static readonly int eqDbVersion = 1;
        protected static readonly int windDbVersion = 1;

        /// <summary>
        /// Saved and reloaded in versions 2 to 6; a version 1 load leaves it at its current value.
        /// </summary>
        protected int _WindMode = 0;
        /// <summary>
        /// Zero-based wind zone; Get_qp receives it plus one, so table zones 1 to 4 correspond to
        /// values 0 to 3 here and anything else makes q_p NaN.
        /// </summary>
        protected int _windzoneIndex = 0;
        protected int _snowzoneIndex = 0;
        protected int _hueNN = 0;
        /// <summary>
        /// Zero-based terrain zone passed to Get_qp plus one; table zone 1 accepts only terrain
        /// zone 1, and only table zone 4 accepts terrain zone 3, so other combinations yield NaN.
        /// </summary>
        protected int _windzoneLandIndex = 0;
        /// <summary>
        /// Coefficient multiplying q_p times exposed area in CalcAutoWindforces; with the default
        /// 2.0 each storey force is twice q_p times the area.
        /// </summary>
        protected double _cf = 2.0;
        /// <summary>
        /// Added to 1 to scale the halved top-floor wind force; with the default 1.0 the top floor
        /// gets 0.5 × 2 = 1.0 times a full storey force.
        /// </summary>
        protected double _roofFactor = 1.0;
        /// <summary>
        /// Uses a fixed norm name; the second constructor lets a derived class pass its own name to
        /// the base.
        /// </summary>
        public BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D() : base("DIN_EN_1998_NA_DE_DIN_1996_2D")
        {
        }

        public BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D(string normName) : base(normName)
        {
        }

      







        public int WindMode { get => _WindMode; set => _WindMode = value; }
        public int WindzoneIndex { get => _windzoneIndex; set => _windzoneIndex = value; }
        public int SnowzoneIndex { get => _snowzoneIndex; set => _snowzoneIndex = value; }
        public int HueNN { get => _hueNN; set => _hueNN = value; }
        public int WindzoneLandIndex { get => _windzoneLandIndex; set => _windzoneLandIndex = value; }
        public double Cf { get => _cf; set => _cf = value; }
        public double RoofFactor { get => _roofFactor; set => _roofFactor = value; }

        /// <summary>
        /// Writes base data first, then this class's block in the exact order Load version 6
        /// expects; returns false if the base write, the spectrum block, a slab or a wall record
        /// fails, or if any exception occurs.
        /// </summary>
        public override bool Save(FileStream outStream, int bdFileVersion)
        {
            // If the base data cannot be written, nothing of this class is written and false is
            // returned.
            if (baseSave(outStream, bdFileVersion))
            {
                // The Unicode encoding must match the reader in Load, otherwise any strings
                // written through this writer would not be read back identically.
                BinaryWriter sw = new BinaryWriter(outStream, System.Text.Encoding.Unicode);
                try
                {
                    // Load dispatches on this int; the two ints that follow are read and discarded
                    // there.
                    sw.Write(dinEN_fileVersion);

                    sw.Write(eqDbVersion);
                    sw.Write(windDbVersion);


                    // The four regularity flags precede the spectrum block; Load versions 4 to 6
                    // read them in this same order.
                    sw.Write(_regularHorizontal); sw.Write(_regularCompact); sw.Write(_regularDistribute); sw.Write(_regularConstantMass);
                    // Spectrum block format 2; Load reads versions 5 and 6 with format 2 and
                    // version 4 with format 1, so changing this argument needs a new file version
                    // and a matching Load branch.
                    if (!SaveSpectData(sw, 2)) return false;

                    // Seven wind and snow settings follow in fixed order (mode, wind zone, snow
                    // zone, _hueNN, terrain zone, Cf, roof factor); Load versions 4 to 6 read them
                    // in the same order.
                    sw.Write(_WindMode);
                    sw.Write(_windzoneIndex);

                    sw.Write(_snowzoneIndex);
                    sw.Write(_hueNN);
                    sw.Write(_windzoneLandIndex);

                    sw.Write(_cf);
                    sw.Write(_roofFactor);





                    // One slab record per floor with no count or presence flag, so Load relies on
                    // the building already having the same number of floors and reads exactly one
                    // record each.
                    foreach (Floor fl in floors)
                    {
                        // A missing or foreign-typed slab payload is replaced by a default one
                        // before writing, so Save modifies the model and every floor always yields
                        // a record.
                        if (fl.slab.NormVals == null) fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        if (!(fl.slab.NormVals is DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)) fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        // Slab and wall records are written by their own Save methods directly to
                        // the stream, interleaved with this writer's output in call order.
                        if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)(fl.slab.NormVals)).Save(outStream))
                        {
                            if (sw != null) sw.Close();
                            return false;
                        }
                    }

                    // Walls are written after all slabs, floor by floor, each preceded by a
                    // presence flag.
                    foreach (Floor fl in floors)
                    {
                        foreach (Wall w in fl.walls)
                        {
                            //Wall
                            if (w.NormVals == null)
                            {
                                // false marks a wall without payload; Load still assigns such
                                // walls a fresh default payload, so null does not survive a save
                                // and load cycle.
                                sw.Write(false);
                                continue;
                            }
                            else
                            {
                                sw.Write(true);
                                // Any non-null payload must be the 2020 wall type; another type
                                // makes the cast throw, which the catch below reports and turns
                                // into false.
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)w.NormVals).Save(outStream, dinEN_fileVersion))
                                {
                                    if (sw != null) sw.Close();
                                    return false;
                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                    // The exception text is shown in a dialog; bytes already written stay in the
                    // stream.
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }






        /// <summary>
        /// Reads the base data, then this class's block in the layout chosen by the stored version;
        /// returns false on base failure, nested record failure, unknown version or any exception,
        /// in which case fields assigned before the failure keep their new values.
        /// </summary>
        public override bool Load(FileStream inStream)
        {
            int version = 0;
            BinaryReader sr = new BinaryReader(inStream, System.Text.Encoding.Unicode);
            try
            {
                if (!baseLoad(inStream))
                {
                    if (sr != null) sr.Close();
                    return false;
                }

                // Reading of this class's data continues at the stream position baseLoad left
                // behind.
                sr = new BinaryReader(inStream, System.Text.Encoding.Unicode);
                // Each branch below reads one stored layout; the branch for dinEN_fileVersion has
                // to mirror Save field by field.
                version = sr.ReadInt32();
                // Version 1 stores location and earthquake settings as individual properties and
                // no wind settings, so the wind fields keep whatever values they held before Load.
                if (version == 1)
                {
                    _regularHorizontal = sr.ReadBoolean(); _regularCompact = sr.ReadBoolean(); _regularDistribute = sr.ReadBoolean(); _regularConstantMass = sr.ReadBoolean();
                    State = sr.ReadString();
                    District = sr.ReadString();
                    Township = sr.ReadString();
                    Boundary = sr.ReadString();
                    EQZone = sr.ReadInt32();
                    SubSoilClass = sr.ReadChar();
                    BedrockClass = sr.ReadChar();
                    SignificanceCategory = sr.ReadInt32();
                    SignificanceFactor = sr.ReadDouble();
                    UseType = sr.ReadInt32();
                    ViscousDamping = sr.ReadDouble();
                    _spectrum_expandedPlateau = sr.ReadBoolean();
                    // true means a custom spectrum follows as a count and that many (x, value)
                    // double pairs, e.g. count 2 then 0.1, 2.5, 0.5, 1.8 gives two points; false
                    // selects the norm constants and discards any existing custom spectrum.
                    if (sr.ReadBoolean())
                    {
                        _spectType = SpectType.customMinMax;
                        _customSpectrum = new List<SeriesPoint>();
                        int spectLength = sr.ReadInt32();
                        for (int i = 0; i < spectLength; i++)
                        {
                            double x = sr.ReadDouble();
                            double val = sr.ReadDouble();
                            _customSpectrum.Add(new SeriesPoint(x, val));
                        }

                    }
                    else
                    {
                        _spectType = SpectType.normConstants;
                        _customSpectrum = null;
                    }

                    //Wall
                    int backwardComp = sr.ReadInt32();
                    if (1 == backwardComp)
                    {
                        foreach (Floor fl in floors)
                        {
                            foreach (Wall w in fl.walls)
                            {
                                //Wall
                                bool furtherDataIsAvailable = sr.ReadBoolean();
                                // Every wall gets a fresh 2020 payload even when the flag is
                                // false, so walls saved without data come back with default
                                // values.
                                w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData();
                                if (furtherDataIsAvailable && !((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)w.NormVals).Load(inStream, version))
                                {
                                    if (sr != null) sr.Close();
                                    return false;
                                }
                            }
                        }
                        // Batch mode suppresses the notice about old earthquake data; the load
                        // still counts as successful.
                        if (!Global.singleBatchMode)
                        {
                            XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_common.Old_EqData_file_Msg, Properties.Text_Common.InfoMsg_Header, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        return true;
                    }
                    else if (2 == backwardComp)
                    {
                        sr.ReadInt32();// missing for backwards compatibility reasons
                        _longVal = sr.ReadString();
                        _latVal = sr.ReadString();
                        _ugIndex = sr.ReadInt32();
                        _sapr = sr.ReadDouble();
                        _town = sr.ReadString();
                        _street = sr.ReadString();
                        _factor_q_x = sr.ReadDouble();
                        _factor_q_y = sr.ReadDouble();
                        SignificanceCategory = sr.ReadInt32();
                        SignificanceFactor = sr.ReadDouble();
                        UseType = sr.ReadInt32();
                        // Use types outside 0 to 2 are reset to 1, e.g. a stored 5 or -1 becomes 1
                        // while 0, 1 and 2 are kept.
                        if (UseType < 0 || UseType > 2) UseType = 1;
                        ViscousDamping = sr.ReadDouble();
                        _spectrum_expandedPlateau = sr.ReadBoolean();
                        if (sr.ReadBoolean())
                        {
                            _spectType = SpectType.customMinMax;
                            _customSpectrum = new List<SeriesPoint>();
                            int spectLength = sr.ReadInt32();
                            for (int i = 0; i < spectLength; i++)
                            {
                                double x = sr.ReadDouble();
                                double val = sr.ReadDouble();
                                _customSpectrum.Add(new SeriesPoint(x, val));
                            }

                        }
                        else
                        {
                            _spectType = SpectType.normConstants;
                            _customSpectrum = null;
                        }

                        // This sub-layout has no slab records, so slab payloads stay as they were
                        // before Load.
                        foreach (Floor fl in floors)
                        {
                            foreach (Wall w in fl.walls)
                            {
                                //Wall
                                bool furtherDataIsAvailable = sr.ReadBoolean();
                                w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData();
                                if (furtherDataIsAvailable && !((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)w.NormVals).Load(inStream, version))
                                {
                                    if (sr != null) sr.Close();
                                    return false;
                                }
                            }
                        }
                        return true;

                    }
                    else
                    {
                        return false;
                    }

                }
                else if (version == 2)
                {
                    // Version 2 adds the wind settings and slab records but stores no soil
                    // classes; those are derived from _ugIndex after all records have been read.
                    sr.ReadInt32();// missing for backwards compatibility reasons
                    sr.ReadInt32();// missing for backwards compatibility reasons
                    _longVal = sr.ReadString();
                    _latVal = sr.ReadString();
                    _ugIndex = sr.ReadInt32();
                    _sapr = sr.ReadDouble();
                    _town = sr.ReadString();
                    _street = sr.ReadString();
                    _WindMode = sr.ReadInt32();
                    _windzoneIndex = sr.ReadInt32();
                    _snowzoneIndex = sr.ReadInt32();
                    _hueNN = sr.ReadInt32();
                    _windzoneLandIndex = sr.ReadInt32();
                    _cf = sr.ReadDouble();
                    _roofFactor = sr.ReadDouble();

                    _forceEq = sr.ReadBoolean();
                    _factor_q_x = sr.ReadDouble();
                    _factor_q_y = sr.ReadDouble();
                    SignificanceCategory = sr.ReadInt32();
                    SignificanceFactor = sr.ReadDouble();
                    UseType = sr.ReadInt32();
                    if (UseType < 0 || UseType > 2) UseType = 1;
                    ViscousDamping = sr.ReadDouble();
                    _spectrum_expandedPlateau = sr.ReadBoolean();
                    if (sr.ReadBoolean())
                    {
                        _spectType = SpectType.customMinMax;
                        _customSpectrum = new List<SeriesPoint>();
                        int spectLength = sr.ReadInt32();
                        for (int i = 0; i < spectLength; i++)
                        {
                            double x = sr.ReadDouble();
                            double val = sr.ReadDouble();
                            _customSpectrum.Add(new SeriesPoint(x, val));
                        }

                    }
                    else
                    {
                        _spectType = SpectType.normConstants;
                        _customSpectrum = null;
                    }

                    foreach (Floor fl in floors)
                    {
                        if (fl.slab.NormVals == null) fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)(fl.slab.NormVals)).Load(inStream, version))
                        {
                            if (sr != null) sr.Close();
                            return false;
                        }
                    }

                    foreach (Floor fl in floors)
                    {
                        foreach (Wall w in fl.walls)
                        {
                            //Wall
                            bool furtherDataIsAvailable = sr.ReadBoolean();
                            w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData();
                            if (furtherDataIsAvailable && !((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)w.NormVals).Load(inStream, version))
                            {
                                if (sr != null) sr.Close();
                                return false;
                            }
                        }
                    }
                    // Fills both class fields by reference from the stored index, because version
                    // 2 files only carry the index.
                    ZenmeRia.NormSpectDIN_EN_2020.GetBedrockSubsoilFromIndex(_ugIndex, ref _bedrockClass, ref _subSoilClass);
                    return true;
                }
                else if (version == 3)
                {
                    // Same as version 2 except that the two soil class characters are stored
                    // directly, so no derivation from _ugIndex follows.
                    sr.ReadInt32();// missing for backwards compatibility reasons
                    sr.ReadInt32();// missing for backwards compatibility reasons
                    _longVal = sr.ReadString();
                    _latVal = sr.ReadString();
                    _bedrockClass = sr.ReadChar();
                    _subSoilClass = sr.ReadChar();
                    _ugIndex = sr.ReadInt32();
                    _sapr = sr.ReadDouble();
                    _town = sr.ReadString();
                    _street = sr.ReadString();
                    _WindMode = sr.ReadInt32();
                    _windzoneIndex = sr.ReadInt32();
                    _snowzoneIndex = sr.ReadInt32();
                    _hueNN = sr.ReadInt32();
                    _windzoneLandIndex = sr.ReadInt32();
                    _cf = sr.ReadDouble();
                    _roofFactor = sr.ReadDouble();

                    _forceEq = sr.ReadBoolean();
                    _factor_q_x = sr.ReadDouble();
                    _factor_q_y = sr.ReadDouble();
                    SignificanceCategory = sr.ReadInt32();
                    SignificanceFactor = sr.ReadDouble();
                    UseType = sr.ReadInt32();
                    if (UseType < 0 || UseType > 2) UseType = 1;
                    ViscousDamping = sr.ReadDouble();
                    _spectrum_expandedPlateau = sr.ReadBoolean();
                    if (sr.ReadBoolean())
                    {
                        _spectType = SpectType.customMinMax;
                        _customSpectrum = new List<SeriesPoint>();
                        int spectLength = sr.ReadInt32();
                        for (int i = 0; i < spectLength; i++)
                        {
                            double x = sr.ReadDouble();
                            double val = sr.ReadDouble();
                            _customSpectrum.Add(new SeriesPoint(x, val));
                        }

                    }
                    else
                    {
                        _spectType = SpectType.normConstants;
                        _customSpectrum = null;
                    }

                    foreach (Floor fl in floors)
                    {
                        if (fl.slab.NormVals == null) fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)(fl.slab.NormVals)).Load(inStream, version))
                        {
                            if (sr != null) sr.Close();
                            return false;
                        }
                    }

                    foreach (Floor fl in floors)
                    {
                        foreach (Wall w in fl.walls)
                        {
                            //Wall
                            bool furtherDataIsAvailable = sr.ReadBoolean();
                            w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData();
                            if (furtherDataIsAvailable && !((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)w.NormVals).Load(inStream, version))
                            {
                                if (sr != null) sr.Close();
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else if (version == 4)
                {
                    // Version 4 replaces the individual location and earthquake fields with the
                    // regularity flags and a spectrum block in format 1.
                    sr.ReadInt32();// missing for backwards compatibility reasons
                    sr.ReadInt32();// missing for backwards compatibility reasons            
                    _regularHorizontal = sr.ReadBoolean();
                    _regularCompact = sr.ReadBoolean();
                    _regularDistribute = sr.ReadBoolean();
                    _regularConstantMass = sr.ReadBoolean();
                    if (!LoadSpectData(sr, 1)) return false;


                    _WindMode = sr.ReadInt32();
                    _windzoneIndex = sr.ReadInt32();
                    _snowzoneIndex = sr.ReadInt32();
                    _hueNN = sr.ReadInt32();
                    _windzoneLandIndex = sr.ReadInt32();
                    _cf = sr.ReadDouble();
                    _roofFactor = sr.ReadDouble();


                    foreach (Floor fl in floors)
                    {
                        if (fl.slab.NormVals == null) fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)(fl.slab.NormVals)).Load(inStream, version))
                        {
                            if (sr != null) sr.Close();
                            return false;
                        }
                    }

                    foreach (Floor fl in floors)
                    {
                        foreach (Wall w in fl.walls)
                        {
                            //Wall
                            bool furtherDataIsAvailable = sr.ReadBoolean();
                            w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData();
                            if (furtherDataIsAvailable && !((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)w.NormVals).Load(inStream, version))
                            {
                                if (sr != null) sr.Close();
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else if (version == 5)
                {
                    sr.ReadInt32();// missing for backwards compatibility reasons
                    sr.ReadInt32();// missing for backwards compatibility reasons            
                    _regularHorizontal = sr.ReadBoolean();
                    _regularCompact = sr.ReadBoolean();
                    _regularDistribute = sr.ReadBoolean();
                    _regularConstantMass = sr.ReadBoolean();
                    // Versions 5 and 6 differ from version 4 only by reading spectrum format 2;
                    // both are read identically here.
                    if (!LoadSpectData(sr, 2)) return false;


                    _WindMode = sr.ReadInt32();
                    _windzoneIndex = sr.ReadInt32();
                    _snowzoneIndex = sr.ReadInt32();
                    _hueNN = sr.ReadInt32();
                    _windzoneLandIndex = sr.ReadInt32();
                    _cf = sr.ReadDouble();
                    _roofFactor = sr.ReadDouble();


                    foreach (Floor fl in floors)
                    {
                        if (fl.slab.NormVals == null) fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)(fl.slab.NormVals)).Load(inStream, version))
                        {
                            if (sr != null) sr.Close();
                            return false;
                        }
                    }

                    foreach (Floor fl in floors)
                    {
                        foreach (Wall w in fl.walls)
                        {
                            //Wall
                            bool furtherDataIsAvailable = sr.ReadBoolean();
                            w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData();
                            if (furtherDataIsAvailable && !((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)w.NormVals).Load(inStream, version))
                            {
                                if (sr != null) sr.Close();
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else if (version == 6)
                {
                    sr.ReadInt32();// missing for backwards compatibility reasons
                    sr.ReadInt32();// missing for backwards compatibility reasons            
                    _regularHorizontal = sr.ReadBoolean();
                    _regularCompact = sr.ReadBoolean();
                    _regularDistribute = sr.ReadBoolean();
                    _regularConstantMass = sr.ReadBoolean();
                    if (!LoadSpectData(sr, 2)) return false;


                    _WindMode = sr.ReadInt32();
                    _windzoneIndex = sr.ReadInt32();
                    _snowzoneIndex = sr.ReadInt32();
                    _hueNN = sr.ReadInt32();
                    _windzoneLandIndex = sr.ReadInt32();
                    _cf = sr.ReadDouble();
                    _roofFactor = sr.ReadDouble();


                    foreach (Floor fl in floors)
                    {
                        if (fl.slab.NormVals == null) fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        // Slab records are read in floor order; the floor list must already hold
                        // as many floors as were saved, since no count is stored in this block.
                        if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)(fl.slab.NormVals)).Load(inStream, version))
                        {
                            if (sr != null) sr.Close();
                            return false;
                        }
                    }

                    foreach (Floor fl in floors)
                    {
                        foreach (Wall w in fl.walls)
                        {
                            //Wall
                            bool furtherDataIsAvailable = sr.ReadBoolean();
                            w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData();
                            // Wall payloads receive the file version so their own Load can choose
                            // the matching layout.
                            if (furtherDataIsAvailable && !((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)w.NormVals).Load(inStream, version))
                            {
                                if (sr != null) sr.Close();
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else
                {
                    // Any stored version other than 1 to 6 is reported as unreadable and rejected.
                    sr.Close();
                    XtraMessageBox.Show(Properties.Text_Common.ErrorMsg_Building_File_Not_Readable, Properties.Text_Common.ErrorMsgHeader_Building_File_Not_Readable, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                // Exceptions, e.g. from reading past the end of the stream, are shown in a dialog
                // and yield false.
                if (sr != null) sr.Close();
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #region "calculations"


        /// <summary>
        /// Takes over another building's norm data: base data first, then for each floor it
        /// discards floor, slab and joist data and rebuilds wall payloads as the 2020 wall type.
        /// Floors and walls are matched by index, so this building needs at least as many floors
        /// and walls per floor as orig; an index out of range throws, the empty catch ends the
        /// import silently and earlier floors stay converted.
        /// </summary>
        public override void importNormVals(Building orig)
        {
            try
            {
                base.importNormVals(orig);

                for (int i = 0; i < orig.floors.Count; i++)
                {

                    floors[i].NormVals = null;
                    floors[i].CalcVals = null;
                    // Joists are removed rather than carried over.
                    floors[i].joists.Clear();
                    if (floors[i].slab != null)
                    {
                        floors[i].slab.NormVals = null;
                    }
                    for (int j = 0; j < orig.floors[i].walls.Count; j++)
                    {
                        // Payloads of the same type go through the copy constructor; the second
                        // test only sees payloads that failed the first and converts base wall
                        // data into the 2020 type.
                        if (orig.floors[i].walls[j].NormVals != null && orig.floors[i].walls[j].NormVals is DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)
                        {
                            floors[i].walls[j].NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)(orig.floors[i].walls[j].NormVals));
                        }
                        else if (orig.floors[i].walls[j].NormVals != null && orig.floors[i].walls[j].NormVals is DIN_EN_1998_NA_DE_DIN_1996_base_WallData)
                        {
                            floors[i].walls[j].NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)(orig.floors[i].walls[j].NormVals));
                        }
                        else
                        {
                            // Any other payload type, or no payload, leaves the wall without norm
                            // data.
                            floors[i].walls[j].NormVals = null;
                        }
                        // Calculated results are cleared for every wall whichever branch ran.
                        floors[i].walls[j].CalcVals = null;
                    }

                }

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Static lookup of q_p by height band, wind zone 1 to 4 and terrain zone. Bands are height
        /// ≤ 10, 10 &lt; height ≤ 18 and 18 &lt; height ≤ 25; a height above 25, a zone outside 1
        /// to 4 or a terrain zone not listed for that zone and band returns NaN, which both callers
        /// treat as unsupported.
        /// </summary>
        public static class WindzoneTable
        {
            /// <summary>
            /// Example: height 12, windzone 3, landzone 2 falls into the second band and returns
            /// 1.20, while the same height with landzone 3 returns NaN. A NaN height fails every
            /// comparison and returns NaN; a negative height falls into the lowest band.
            /// </summary>
            public static double Get_qp(double height, int windzone, int landzone)
            {
                try
                {
                    if (windzone == 1)
                    {
                        if (height <= 10.0)
                        {
                            if (landzone == 1) return 0.50;
                            else return double.NaN;
                        }
                        else if (height > 10.0 && height <= 18.0)
                        {
                            if (landzone == 1) return 0.65;
                            else return double.NaN;
                        }
                        else if (height > 18.0 && height <= 25.0)
                        {
                            if (landzone == 1) return 0.75;
                            else return double.NaN;
                        }
                        else
                        {
                            return double.NaN;
                        }


                    }
                    else if (windzone == 2)
                    {
                        if (height <= 10.0)
                        {
                            if (landzone == 1) return 0.65;
                            else if (landzone == 2) return 0.85;
                            else return double.NaN;
                        }
                        else if (height > 10.0 && height <= 18.0)
                        {
                            if (landzone == 1) return 0.80;
                            else if (landzone == 2) return 1.00;
                            else return double.NaN;
                        }
                        else if (height > 18.0 && height <= 25.0)
                        {
                            if (landzone == 1) return 0.90;
                            else if (landzone == 2) return 1.10;
                            else return double.NaN;
                        }
                        else
                        {
                            return double.NaN;
                        }
                    }
                    else if (windzone == 3)
                    {
                        if (height <= 10.0)
                        {
                            if (landzone == 1) return 0.80;
                            else if (landzone == 2) return 1.05;
                            else return double.NaN;
                        }
                        else if (height > 10.0 && height <= 18.0)
                        {
                            if (landzone == 1) return 0.95;
                            else if (landzone == 2) return 1.20;
                            else return double.NaN;
                        }
                        else if (height > 18.0 && height <= 25.0)
                        {
                            if (landzone == 1) return 1.10;
                            else if (landzone == 2) return 1.30;
                            else return double.NaN;
                        }
                        else
                        {
                            return double.NaN;
                        }

                    }
                    else if (windzone == 4)
                    {
                        // Only this zone accepts terrain zone 3, and only in the lowest band, e.g.
                        // height 20 with landzone 3 returns NaN.
                        if (height <= 10.0)
                        {
                            if (landzone == 1) return 0.95;
                            else if (landzone == 2) return 1.25;
                            else if (landzone == 3) return 1.40;
                            else return double.NaN;
                        }
                        else if (height > 10.0 && height <= 18.0)
                        {
                            if (landzone == 1) return 1.15;
                            else if (landzone == 2) return 1.40;
                            else return double.NaN;
                        }
                        else if (height > 18.0 && height <= 25.0)
                        {
                            if (landzone == 1) return 1.30;
                            else if (landzone == 2) return 1.55;
                            else return double.NaN;
                        }
                        else
                        {
                            return double.NaN;
                        }

                    }
                    // Reached for any windzone other than 1 to 4.
                    return double.NaN;
                }
                catch (Exception)
                {
                    return double.NaN;
                }
            }


        }


        /// <summary>
        /// Sets positive-direction wind forces on all floors from the ground floor's plan extents
        /// and storey height, then adds a share of each floor's vertical load. Plan lengths and
        /// heights are stored in centimetres and converted to metres. If q_p is NaN the floors are
        /// left untouched; any exception, e.g. from an empty floor list, is swallowed and can leave
        /// floors partly updated.
        /// </summary>
        public virtual void CalcAutoWindforces()
        {
            try
            {
                // Every floor uses the ground floor's bounding box and storey height, so upper
                // floors with another outline get the same base force.
                double breite = floors[0].maxX - floors[0].minX;
                double tiefe = floors[0].maxY - floors[0].minY;
                double Hoehe = floors[0].Height / 100.0;

                breite = breite / 100.0; //  cm-->m
                tiefe = tiefe / 100.0; // cm-->m

                // Exposed areas per storey: Aw uses the X extent and drives the Y force, Al uses
                // the Y extent and drives the X force; e.g. a 10 m × 8 m plan with 2.75 m storey
                // height gives Aw = 27.5 m² and Al = 22 m².
                double Aw = Hoehe * breite;
                double Al = Hoehe * tiefe;

                double R_Fakt = 1.0;

                double F_wind_x;
                double F_wind_y;

                double x_Sp;
                double y_Sp;

                double q_p;
                double R_Betrag;

                // The total building height is used here, as in checkWindLoads, so both pick the
                // same table band.
                q_p = WindzoneTable.Get_qp(floors.Count * floors[0].Height / 100.0, WindzoneIndex + 1, WindzoneLandIndex + 1);

                // The X application point takes the midpoint of the Y extent and the Y point the
                // midpoint of the X extent, then both return to centimetres; e.g. minY 0 cm and
                // depth 8 m give x_Sp = 400 cm.
                x_Sp = floors[0].minY / 100.0 + tiefe / 2.0;
                y_Sp = floors[0].minX / 100.0 + breite / 2.0;
                x_Sp *= 100; // m--> cm
                y_Sp *= 100; // m--> cm



                // With Cf 2.0, q_p 0.65 and Al 22 m², F_wind_x = 1 × 2.0 × 0.65 × 22 = 28.6;
                // likewise F_wind_y = 35.75 for Aw = 27.5 m².
                R_Betrag = R_Fakt * Cf * q_p * Al;
                F_wind_x = R_Betrag;


                R_Betrag = R_Fakt * Cf * q_p * Aw;
                F_wind_y = R_Betrag;

                // Total height in metres; e.g. three floors of 275 cm give 8.25, which also
                // selects the lowest table band.
                double eta_kors = floors.Count * floors[0].Height / 100.0;

                // z_R = 1 / (100 √H), e.g. H = 8.25 gives √H ≈ 2.872 and z_R ≈ 0.00348, so a
                // taller building adds a smaller fraction of vertical load.
                double z_R = 1 / (100.0 * Math.Sqrt(eta_kors));

                bool nWarn = false;
                if (double.IsNaN(q_p))
                {
                    nWarn = true;
                }


                if (!nWarn)
                {
                    // Automatic forces only use the positive direction; the negative-direction
                    // forces and application points are zeroed on every floor.
                    this.UseNegativeWindLoads = false;


                    for (int i = (int)0; i < (int)floors.Count; i++)
                    {
                        floors[i].WindForceX = F_wind_x;
                        floors[i].WindForceY = F_wind_y;


                        floors[i].WindPointOfApplicationX = x_Sp;
                        floors[i].WindPointOfApplicationY = y_Sp;

                        floors[i].WindForceXNeg = 0;
                        floors[i].WindForceYNeg = 0;
                        floors[i].WindPointOfApplicationXNeg = 0;
                        floors[i].WindPointOfApplicationYNeg = 0;




                        if (i == floors.Count - 1) // dh dieses Stockwerk ist in der Angelegenheit, da wichtig für die weitere
                                                   // Berechnung ob es eine Dachdecke ist oder nicht
                        {

                            // The top floor gets half the storey force scaled by (1 + RoofFactor);
                            // with RoofFactor 1.0 this equals the full force, e.g. 0.5 × 35.75 × 2
                            // = 35.75, and with 0 it stays at half.
                            floors[i].WindForceX = 0.5 * F_wind_x;
                            floors[i].WindForceY = 0.5 * F_wind_y;
                            floors[i].WindForceX = floors[i].WindForceX * (1 + RoofFactor);
                            floors[i].WindForceY = floors[i].WindForceY * (1 + RoofFactor);
                        }

                    }

                    double NormalForce = 0;
                    double NormalFaktor = z_R;

                    // net area
                    double AreaFactor = floors[0].slab.edgePolygon.Area();
                    foreach (Polygon p in floors[0].slab.openings)
                    {
                        AreaFactor -= p.Area();
                    }

                    // Runs from the top floor down; NormalForce is reassigned, not accumulated, so
                    // each floor only adds its own slab load plus the walls and supports of the
                    // floor directly above it.
                    for (int floor = (int)floors.Count - 1; floor >= 0; floor--)
                    {
                        MaterialSlab ms = floors[floor].slab.Material;
                        // A floor whose slab has no material gets no vertical share added.
                        if (ms != null)
                        {

                            if (ms is MaterialSlab_roof)
                            {
                                // Roof slabs also add the roof self-weight and the second live
                                // load term; dividing by 100 × 100 turns cm² into m², e.g. 800000
                                // cm² becomes 80 m² multiplied by the summed per-area loads.
                                NormalForce = AreaFactor / (100.0 * 100.0) * (ms.SelfWeight1 + ms.SelfWeight2 + ((MaterialSlab_roof)ms).RoofSelfWeight + ms.LiveLoad1 * ms.CombinationCoefficient1 * ms.psi_0_1 + ms.LiveLoad2 * ms.CombinationCoefficient2 * ms.psi_0_2);
                            }
                            else
                            {
                                NormalForce = AreaFactor / (100.0 * 100.0) * (ms.SelfWeight1 + ms.SelfWeight2 + ms.LiveLoad1 * ms.CombinationCoefficient1 * ms.psi_0_1);
                            }

                            // The top floor has nothing above it, so only lower floors add the
                            // structure of floors[floor + 1].
                            if (floor < floors.Count - 1)
                            {
                                Floor compFloor = floors[floor + 1];
                                double StructuralSelfWeight = 0; double PlinthForce = 0;

                                foreach (Wall w in compFloor.walls)
                                {
                                    if (w.Material != null)
                                    {
                                        // Wall weight = length × width × storey height × density ×
                                        // 9.81 / 1000, with length and height divided by 100 and
                                        // width by 1000; e.g. 500 cm, width 240, 275 cm and
                                        // density 1400 give 5 × 0.24 × 2.75 × 1400 × 9.81 / 1000 ≈
                                        // 45.3.
                                        StructuralSelfWeight += w.Length / 100.0 * (w.Width / 1000.0) * (compFloor.Height / 100.0) * Convert.ToDouble(((MType)w.Material)[Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000.0;
                                    }
                                }
                                foreach (Wall w in compFloor.walls)
                                {
                                    if (w.Material != null)
                                    {
                                        double floorLoad = Convert.ToDouble(((MType)w.Material)[Text_NoTranslation.MaterialProperty_Ausbaulast]); // kN/m^2
                                        // Per-area load times storey height times wall length,
                                        // added once for each wall that has a material.
                                        double ForceFactor = compFloor.Height / 100.0 * (w.Length / 100.0) * floorLoad;
                                        PlinthForce += ForceFactor;
                                    }
                                }
                                foreach (Support sp in compFloor.supports)
                                {
                                    if (sp.Material != null)
                                    {
                                        // Support cross-section area is divided by 1,000,000 and
                                        // then scaled by storey height, density and 9.81 / 1000
                                        // like the walls.
                                        StructuralSelfWeight += sp.Area / 1000000.0 * (compFloor.Height / 100.0) * Convert.ToDouble(((MType)sp.Material)[Text_NoTranslation.MaterialProperty_Rohdichte]) * 9.81 / 1000.0;
                                    }
                                }
                                NormalForce += StructuralSelfWeight + PlinthForce;
                            }


                            // Both directions receive the same vertical share NormalForce × z_R on
                            // top of the wind force set above.
                            floors[floor].WindForceX += (NormalForce) * NormalFaktor;
                            floors[floor].WindForceY += (NormalForce) * NormalFaktor;

                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion




        /// <summary>
        /// Clears s, then combines the base checks and checkLoads into the most severe state via
        /// maxStatus; both receive s by reference, base first, then checkLoads.
        /// </summary>
        public override Building.PlausibilityState SingleFPMode_isPlausible(ref string s, bool isSE)
        {

            Building.PlausibilityState status = Building.PlausibilityState.CheckPassed;
            s = "";
            return Building.maxStatus(Building.maxStatus(status, base.SingleFPMode_isPlausible(ref s, isSE)), checkLoads(ref s));

        }


        /// <summary>
        /// MultiFP mode is always rejected with a severe flaw, and s is overwritten with the
        /// matching message.
        /// </summary>
        public override Building.PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            s = Text_DIN_EN_1998_DIN_EN_1996_2D.PlausibilityMsg_MFP_nicht_moeglich;
            return Building.PlausibilityState.SevereFlaw;
        }

        /// <summary>
        /// This building type performs no earthquake zone check; it always passes and leaves s
        /// unchanged.
        /// </summary>
        public override Building.PlausibilityState CheckEqZone(ref string s)
        {
            return Building.PlausibilityState.CheckPassed;
        }


        /// <summary>
        /// Uses the same total height and +1 zone offsets as CalcAutoWindforces, so this check
        /// fails exactly when q_p there would be NaN; on failure the message is appended to s and
        /// the state is SevereFlaw.
        /// </summary>
        protected override Building.PlausibilityState checkWindLoads(ref string s)
        {
            string _s_temp = "";
            if (double.IsNaN(BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D.WindzoneTable.Get_qp(floors.Count * floors[0].Height / 100.0, WindzoneIndex + 1, WindzoneLandIndex + 1)))
            {
                _s_temp = Text_DIN_EN_1998_DIN_EN_1996_2D.PlausibilityMsg_WindzoneCheckFailed;
            }

            if (_s_temp != "")
            {
                s = s + _s_temp;
                return Building.PlausibilityState.SevereFlaw;

            }
            return Building.PlausibilityState.CheckPassed;

        }

        /// <summary>
        /// Clears s, runs the base material checks and, under the licensed-products resistance
        /// method, additionally rejects licensed masonry whose licence group is missing from a
        /// fixed list.
        /// </summary>
        protected override Building.PlausibilityState checkAllMats(ref string s)
        {
            Building.PlausibilityState status = Building.PlausibilityState.CheckPassed;
            s = "";
            status = Building.maxStatus(status, base.checkAllMats(ref s));

            // The cast expects Global.norm to be the 2D norm object; only its resistance method is
            // read.
            if (((DIN_EN_1998_NA_DE_DIN_1996_2D)Global.norm).Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.licensedProducts)
            {
                // Names are lower-cased here and the group is lower-cased at comparison, so
                // matching ignores case.
                List<string> licensedMasonriesTimberNamesLower = new List<string>();
                licensedMasonriesTimberNamesLower.Add("Mauerziegel".ToLower());
                licensedMasonriesTimberNamesLower.Add("MeinZiegelhaus".ToLower());
                licensedMasonriesTimberNamesLower.Add("EDER".ToLower());
                licensedMasonriesTimberNamesLower.Add("Schlagmann".ToLower());
                licensedMasonriesTimberNamesLower.Add("Thermopor".ToLower());
                licensedMasonriesTimberNamesLower.Add("UNIPOR".ToLower());
                licensedMasonriesTimberNamesLower.Add("Wienerberger".ToLower());

                // For each used material type the whole material list is scanned; there is no
                // break, so the last material with a matching Id is the one checked.
                foreach (Basics.MaterialCounter matC in Basics.usedMaterialTypes)
                {
                    Material m = null;
                    foreach (Material _m in Basics.matLists.materials)
                    {
                        if (matC.materialType == ((MType)_m).Id)
                        {
                            m = _m;
                        }
                    }
                    // Materials that are not found or not of the licensed masonry type pass this
                    // check.
                    if (m != null && m is MaterialLicencedMasonryDIN_EN)
                    {
                        MaterialLicencedMasonryDIN_EN licM = (MaterialLicencedMasonryDIN_EN)m;
                        if (!licensedMasonriesTimberNamesLower.Contains(licM.LicenceGroup.ToLower()))
                        {

                            // The first group not in the list appends one message and returns
                            // SevereFlaw at once; remaining materials are not examined.
                            s = s + CommonText.NotAllowedLicenseProduct;
                            status = Building.maxStatus(status, Building.PlausibilityState.SevereFlaw);
                            return status;
                        }

                    }
                }

            }
            return status;


        }

    }





}
