/*
 * Holds the 3D masonry building model for this seismic norm: its meshing and model settings, the
 * saving and loading of those settings and of per-element norm data, mesh generation, and input
 * plausibility checks. Save and Load work on the same FileStream right after the base building
 * class has handled its own part. The element blocks then follow in a fixed order: one slab record
 * per floor, then every wall of every floor, then every joist of every floor. Mesh and Mesh2 turn
 * the stored settings into a prepared model and a generated mesh. The two nested data classes
 * carry the per-wall and per-joist values. The plausibility entry points run every check in turn,
 * and each check appends its messages to one shared string and returns a PlausibilityState that
 * maxStatus combines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraCharts;

using DIN_EN_1998_NA_DE_basics;

namespace ZALRINIX
{
    /// <summary>
    /// The field defaults below are what a new building starts with. Load assigns the meshing and
    /// model settings through the properties rather than the fields, so setter rules such as the
    /// maxWallLength cap also apply to values read from a file.
    /// </summary>
    public class Building_DIN_EN_1998_NA_DE_DIN_1996_3D : BuildingDIN_EN_1998_NA_DE_base
    {
        /// <summary>
        /// Written as the first value after the base data on every Save and read back by Load as
        /// the file type. Save always writes 6, so a file saved by this class takes the type 6
        /// branch in Load. That same number is passed to the slab, wall and joist Load methods,
        /// which use it to pick their layout.
        /// </summary>
        protected int fileVersion = 6;
        /// <summary>
        /// Written directly after fileVersion; Load reads this position back as an int and discards
        /// it.
        /// </summary>
        static protected readonly int eqDbVersion = 1;

        protected bool _movePoints = false;
        /// <summary>
        /// Passed to both mesh preparers as their netWidth.
        /// </summary>
        protected int _netWidth = 10;
        /// <summary>
        /// The default is 50. The property caps larger values at 200, and both mesh preparers
        /// receive the value as maxWallSize.
        /// </summary>
        protected int _maxWallLength = 50;
        /// <summary>
        /// Together with _slabCouplingMode this selects the coupling method in Mesh. The defaults 2
        /// and 1 select BiegVerWallsFlexibleSlabsCoupled.
        /// </summary>
        protected int _wallCouplingMode = 2;
        /// <summary>
        /// Mesh has coupling cases only for slab modes 0 and 1.
        /// </summary>
        protected int _slabCouplingMode = 1;

        // Einstellungen Modellierung
        protected bool _randomTorsion = true;
        /// <summary>
        /// checkNumberOfEigenmodes requires at least 1 here, and at most 300 when added to
        /// _numberOfControlFreq.
        /// </summary>
        protected int _numberOfEigenmodes = 12;
        /// <summary>
        /// Load resets any nonzero stored value to 0 for every file type, so a value set here lasts
        /// only until the next load.
        /// </summary>
        protected int _lcCombMode = 0;
        /// <summary>
        /// Must be at least 8 to pass checkNumberOfEigenmodes. With the defaults, 12 eigenmodes
        /// plus 8 control frequencies gives 20, far below the 300 limit.
        /// </summary>
        protected int _numberOfControlFreq = 8;
        protected int _srssComb = 0;
        protected bool _excentricityStatic = true;

        public GenerateMesh gm;
        public PrepareMesh pm;
        public MeshResults mr;

        public DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me;

        /// <summary>
        /// Passes the norm identifier string to the base constructor; all settings start from the
        /// field initializers above.
        /// </summary>
        public Building_DIN_EN_1998_NA_DE_DIN_1996_3D() : base("DIN_EN_1998_NA_DE_DIN_1996_3D") 
        {
        }

        public bool movePoints
        {
            get { return _movePoints; }
            set { _movePoints = value; }
        }

        public int netWidth
        {
            get { return _netWidth; }
            set { _netWidth = value; }
        }

        public int maxWallLength
        {
            get { return _maxWallLength; }
            // Only an upper bound is enforced. For example, 350 is stored as 200, while 0 or a
            // negative value is stored unchanged.
            set
            {
                _maxWallLength = value;
                if (_maxWallLength > 200)
                    _maxWallLength = 200;
            }
        }

        public int wallCouplingMode
        {
            get { return _wallCouplingMode; }
            set { _wallCouplingMode = value; }
        }

        public int slabCouplingMode
        {
            get { return _slabCouplingMode; }
            set { _slabCouplingMode = value; }
        }
        public bool randomTorsion
        {
            get { return _randomTorsion; }
            set { _randomTorsion = value; }
        }

        public int numberOfEigenmodes
        {
            get { return _numberOfEigenmodes; }
            set { _numberOfEigenmodes = value; }
        }

        public int lcCombMode
        {
            get { return _lcCombMode; }
            set { _lcCombMode = value; }
        }

        public int numberOfControlFreq
        {
            get { return _numberOfControlFreq; }
            set { _numberOfControlFreq = value; }
        }

        public int srssComb
        {
            get { return _srssComb; }
            set { _srssComb = value; }
        }

        public bool excentricityStatic
        {
            get { return _excentricityStatic; }
            set { _excentricityStatic = value; }
        }
        /// <summary>
        /// Appends this norm's block after the base block. When base.Save returns false, nothing of
        /// this class is written and false is returned. bdFileVersion is only handed on to the
        /// base. The block holds fileVersion, eqDbVersion, the settings, and then the per-element
        /// records, which matches the type 6 branch of Load.
        /// </summary>
        public override bool Save(FileStream outStream, int bdFileVersion)
        {
            if (base.Save(outStream, bdFileVersion)) // für MINEA version > 4.00.00
            {
                // The writer is not closed on success, because closing a BinaryWriter also closes
                // the underlying stream, which the caller still uses. Every failure path inside
                // the try does close it, so outStream is closed after such a false return.
                BinaryWriter writer = new BinaryWriter(outStream, Encoding.Unicode);
                try
                {
                    writer.Write(fileVersion); // immer die aktuelle Version des Gebäudemodells
                    writer.Write(eqDbVersion);
                    // This order must match the reads in Load's type 6 branch field by field.
                    // Inserting or moving a value here without the matching read shifts every
                    // later value, including the element records.
                    writer.Write(movePoints);
                    writer.Write(netWidth);
                    writer.Write(maxWallLength);
                    writer.Write(wallCouplingMode);
                    writer.Write(slabCouplingMode);
                    writer.Write(randomTorsion);
                    writer.Write(numberOfEigenmodes);
                    writer.Write(lcCombMode);
                    writer.Write(numberOfControlFreq);
                    writer.Write(excentricityStatic);

                    // Slabs of all floors are written first. A missing or foreign NormVals is
                    // replaced with new default slab data before writing, so saving changes the
                    // in-memory model and always writes exactly one record per floor, which is
                    // what Load reads back.
                    foreach (Floor floor in floors)
                    {
                        if (floor.slab.NormVals == null)
                            floor.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        if (!(floor.slab.NormVals is DIN_EN_1998_NA_DE_DIN_1996_base_SlabData))
                            floor.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        // A false from the slab writer aborts the whole save at this point,
                        // leaving the stream partly written.
                        if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Save(outStream))
                        {
                            if (writer != null) writer.Close();
                            return false;
                        }
                    }
                    // Walls follow after all slabs, floor by floor and wall by wall in list order.
                    // Load walks floors and walls in the same order, so the number and order of
                    // walls must be the same when the file is read back.
                    foreach (Floor floor in floors)
                    {
                        foreach (Wall wall in floor.walls)
                        {
                            if (wall.NormVals == null)
                                wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                            if (!(wall.NormVals is DIN_EN_1998_NA_DE_DIN_1996_3D_WallData))
                                wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                            // The wall data Save shows its own error box before returning false.
                            // This method then closes its writer as well and reports false.
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).Save(outStream))
                            {
                                if (writer != null) writer.Close();
                                return false;
                            }
                        }
                    }
                    // Joists come last. A joist whose NormVals had to be replaced still gets a
                    // record, holding the zero defaults of the new joist data.
                    foreach (Floor floor in floors)
                    {
                        foreach (Joist joist in floor.joists)
                        {
                            if (joist.NormVals == null)
                                joist.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();
                            if (!(joist.NormVals is DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData))
                                joist.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData)joist.NormVals).Save(outStream))
                            {
                                if (writer != null) writer.Close();
                                return false;
                            }
                        }
                    }
                }
                catch (Exception ex) // any error while saving
                {
                    if (writer != null) writer.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads this norm's block after base.Load has consumed the base data, and dispatches on
        /// the first int. Type 1 has no skipped int and no site block. Types 2 to 5 carry site and
        /// spectrum data before the settings. Type 6 holds only the settings. Every branch then
        /// reads the slab, wall and joist records for the elements already in floors, passing the
        /// type on so each record picks its layout.
        /// </summary>
        public override bool Load(FileStream inStream)
        {
            // This first reader is what the catch and base-failure paths close until it is
            // replaced after base.Load. Closing a BinaryReader also closes inStream.
            BinaryReader reader = new BinaryReader(inStream, Encoding.Unicode);
            try
            {
                if (base.Load(inStream))
                {
                    int type;

                    // A new reader is made once the base has read its part. Each element Load
                    // below builds its own reader on the same stream, so values are consumed
                    // strictly in stream order across all of these readers.
                    reader = new BinaryReader(inStream, Encoding.Unicode);
                    // The type is the fileVersion value that Save wrote. Files written by the Save
                    // above always have type 6.
                    type = reader.ReadInt32();
                    // This is the oldest layout: the settings start directly after the type,
                    // without the extra int that later types skip.
                    if (type == 1)
                    {
                        movePoints = reader.ReadBoolean();
                        netWidth = reader.ReadInt32();
                        maxWallLength = reader.ReadInt32();
                        wallCouplingMode = reader.ReadInt32();
                        slabCouplingMode = reader.ReadInt32();
                        randomTorsion = reader.ReadBoolean();
                        numberOfEigenmodes = reader.ReadInt32();
                        lcCombMode = reader.ReadInt32();
                        // Every nonzero stored mode is reset, so lcCombMode is always 0 after a
                        // load; a stored 2, for example, becomes 0.
                        if (lcCombMode != 0)
                            lcCombMode = 0;
                        numberOfControlFreq = reader.ReadInt32();
                        excentricityStatic = reader.ReadBoolean();

                        // The file holds no record counts. One slab record is read per floor in
                        // floors, which base.Load has already filled, so the element counts must
                        // match those at save time. A null NormVals gets default slab data to read
                        // into.
                        foreach (Floor floor in floors)
                        {
                            if (floor.slab.NormVals == null)
                                floor.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                            // If NormVals is a non-null object of another class, this cast throws,
                            // and the outer catch shows the exception and returns false.
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Load(inStream, type))
                            {
                                if (reader != null) reader.Close();
                                return false;
                            }
                        }
                        foreach (Floor floor in floors)
                        {
                            foreach (Wall wall in floor.walls)
                            {
                                if (wall.NormVals == null)
                                    wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).Load(inStream, type))
                                {
                                    if (reader != null) reader.Close();
                                    return false;
                                }
                            }
                        }
                        foreach (Floor floor in floors)
                        {
                            foreach (Joist joist in floor.joists)
                            {
                                if (joist.NormVals == null)
                                    joist.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData)joist.NormVals).Load(inStream, type))
                                {
                                    if (reader != null) reader.Close();
                                    return false;
                                }
                            }
                        }
                        // Only type 1 shows an information box about the old data.
                        // Global.singleBatchMode suppresses that box; the load still succeeds
                        // either way.
                        if (!Global.singleBatchMode)
                            XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_common.Old_EqData_file_Msg, Properties.Text_Common.InfoMsg_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                    else if (type == 2)
                    {
                        int count, i;
                        reader.ReadInt32(); // num files

                        // These strings are length-prefixed BinaryReader strings, decoded with the
                        // Encoding.Unicode given to the reader.
                        _longVal = reader.ReadString();
                        _latVal = reader.ReadString();
                        _ugIndex = reader.ReadInt32();
                        _sapr = reader.ReadDouble();
                        _town = reader.ReadString();
                        _street = reader.ReadString();
                        _factor_q_x = reader.ReadDouble();
                        _factor_q_y = reader.ReadDouble();

                        SignificanceCategory = reader.ReadInt32();
                        SignificanceFactor = reader.ReadDouble();

                        // A UseType outside 0 to 2 falls back to 1, so a stored 3 or -1 loads as
                        // 1.
                        UseType = reader.ReadInt32();
                        if (UseType < 0 || UseType > 2)
                            UseType = 1;
                        ViscousDamping = reader.ReadDouble();

                        _spectrum_expandedPlateau = reader.ReadBoolean();
                        // A true flag means a user-defined spectrum follows: a count, then that
                        // many (Ta, Sa) double pairs, kept in file order as SeriesPoint entries. A
                        // count of 0 still selects Benutzerdefiniert, with an empty list. A false
                        // flag selects the norm spectrum and clears the custom list.
                        if (reader.ReadBoolean())
                        {
                            _spectType = SpectType.Benutzerdefiniert;
                            _customSpectrum = new List<SeriesPoint>();
                            count = reader.ReadInt32();
                            for (i = 0; i < count; ++i)
                            {
                                double Ta = reader.ReadDouble();
                                double Sa = reader.ReadDouble();
                                _customSpectrum.Add(new SeriesPoint(Ta, Sa));
                            }
                        }
                        else
                        {
                            _spectType = SpectType.Normspektrum;
                            _customSpectrum = null;
                        }

                        // From here on the layout is the same as type 1: the settings, then the
                        // element records.
                        movePoints = reader.ReadBoolean();
                        netWidth = reader.ReadInt32();
                        maxWallLength = reader.ReadInt32();
                        wallCouplingMode = reader.ReadInt32();
                        slabCouplingMode = reader.ReadInt32();
                        randomTorsion = reader.ReadBoolean();
                        numberOfEigenmodes = reader.ReadInt32();
                        lcCombMode = reader.ReadInt32();
                        if (lcCombMode != 0)
                            lcCombMode = 0;
                        numberOfControlFreq = reader.ReadInt32();
                        excentricityStatic = reader.ReadBoolean();

                        foreach (Floor floor in floors)
                        {
                            if (floor.slab.NormVals == null)
                                floor.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Load(inStream, type))
                            {
                                if (reader != null) reader.Close();
                                return false;
                            }
                        }
                        foreach (Floor floor in floors)
                        {
                            foreach (Wall wall in floor.walls)
                            {
                                if (wall.NormVals == null)
                                    wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).Load(inStream, type))
                                {
                                    if (reader != null) reader.Close();
                                    return false;
                                }
                            }
                        }
                        foreach (Floor floor in floors)
                        {
                            foreach (Joist joist in floor.joists)
                            {
                                if (joist.NormVals == null)
                                    joist.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData)joist.NormVals).Load(inStream, type))
                                {
                                    if (reader != null) reader.Close();
                                    return false;
                                }
                            }
                        }
                        return true;
                    }
                    else if (type == 3 || type == 4 || type == 5)
                    {
                        int count, i;
                        reader.ReadInt32(); // num files

                        _longVal = reader.ReadString();
                        _latVal = reader.ReadString();
                        _ugIndex = reader.ReadInt32();
                        _sapr = reader.ReadDouble();
                        _town = reader.ReadString();
                        _street = reader.ReadString();
                        // This flag exists only from type 3 on. A type 2 load leaves _forceEq at
                        // whatever value it had before.
                        _forceEq = reader.ReadBoolean();
                        _factor_q_x = reader.ReadDouble();
                        _factor_q_y = reader.ReadDouble();

                        SignificanceCategory = reader.ReadInt32();
                        SignificanceFactor = reader.ReadDouble();

                        UseType = reader.ReadInt32();
                        if (UseType < 0 || UseType > 2)
                            UseType = 1;
                        ViscousDamping = reader.ReadDouble();

                        _spectrum_expandedPlateau = reader.ReadBoolean();
                        if (reader.ReadBoolean())
                        {
                            _spectType = SpectType.Benutzerdefiniert;
                            _customSpectrum = new List<SeriesPoint>();
                            count = reader.ReadInt32();
                            for (i = 0; i < count; ++i)
                            {
                                double Ta = reader.ReadDouble();
                                double Sa = reader.ReadDouble();
                                _customSpectrum.Add(new SeriesPoint(Ta, Sa));
                            }
                        }
                        else
                        {
                            _spectType = SpectType.Normspektrum;
                            _customSpectrum = null;
                        }

                        movePoints = reader.ReadBoolean();
                        netWidth = reader.ReadInt32();
                        maxWallLength = reader.ReadInt32();
                        wallCouplingMode = reader.ReadInt32();
                        slabCouplingMode = reader.ReadInt32();
                        randomTorsion = reader.ReadBoolean();
                        numberOfEigenmodes = reader.ReadInt32();
                        lcCombMode = reader.ReadInt32();
                        if (lcCombMode != 0)
                            lcCombMode = 0;
                        numberOfControlFreq = reader.ReadInt32();
                        excentricityStatic = reader.ReadBoolean();

                        foreach (Floor floor in floors)
                        {
                            if (floor.slab.NormVals == null)
                                floor.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Load(inStream, type))
                            {
                                if (reader != null) reader.Close();
                                return false;
                            }
                        }
                        foreach (Floor floor in floors)
                        {
                            foreach (Wall wall in floor.walls)
                            {
                                if (wall.NormVals == null)
                                    wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).Load(inStream, type))
                                {
                                    if (reader != null) reader.Close();
                                    return false;
                                }
                            }
                        }
                        foreach (Floor floor in floors)
                        {
                            foreach (Joist joist in floor.joists)
                            {
                                if (joist.NormVals == null)
                                    joist.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData)joist.NormVals).Load(inStream, type))
                                {
                                    if (reader != null) reader.Close();
                                    return false;
                                }
                            }
                        }

                        // Only types 3 and 4 derive the bedrock and subsoil classes from the
                        // stored ground index. Both fields are passed by ref to
                        // GetBedrockSubsoilFromIndex; type 5 files skip this call.
                        if (type < 5)
                        {
                            ZenmeRia.NormSpectDIN_EN_2020.GetBedrockSubsoilFromIndex(_ugIndex, ref _bedrockClass, ref _subSoilClass);
                        }

                        return true;
                    }
                    else if (type == 6)
                    {
                        // Save writes eqDbVersion at this position; here it is read and discarded.
                        reader.ReadInt32(); // num files

                        movePoints = reader.ReadBoolean();
                        netWidth = reader.ReadInt32();
                        maxWallLength = reader.ReadInt32();
                        wallCouplingMode = reader.ReadInt32();
                        slabCouplingMode = reader.ReadInt32();
                        randomTorsion = reader.ReadBoolean();
                        numberOfEigenmodes = reader.ReadInt32();
                        lcCombMode = reader.ReadInt32();
                        if (lcCombMode != 0)
                            lcCombMode = 0;
                        numberOfControlFreq = reader.ReadInt32();
                        excentricityStatic = reader.ReadBoolean();

                        foreach (Floor floor in floors)
                        {
                            if (floor.slab.NormVals == null)
                                floor.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Load(inStream, type))
                            {
                                if (reader != null) reader.Close();
                                return false;
                            }
                        }
                        foreach (Floor floor in floors)
                        {
                            foreach (Wall wall in floor.walls)
                            {
                                if (wall.NormVals == null)
                                    wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).Load(inStream, type))
                                {
                                    if (reader != null) reader.Close();
                                    return false;
                                }
                            }
                        }
                        foreach (Floor floor in floors)
                        {
                            foreach (Joist joist in floor.joists)
                            {
                                if (joist.NormVals == null)
                                    joist.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData();
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData)joist.NormVals).Load(inStream, type))
                                {
                                    if (reader != null) reader.Close();
                                    return false;
                                }
                            }
                        }

                        if (fileVersion < 5)
                        {
                            ZenmeRia.NormSpectDIN_EN_2020.GetBedrockSubsoilFromIndex(_ugIndex, ref _bedrockClass, ref _subSoilClass);
                        }

                        return true;
                    }


                    else // unknown file type => clean up and return false
                    {
                        // Reached for type 0, 7 or any other unknown number. Closing the reader
                        // closes inStream too, and the message box uses the information icon, not
                        // the error icon.
                        reader.Close();
                        XtraMessageBox.Show(Properties.Text_Common.ErrorMsg_Building_File_Not_Readable, Properties.Text_Common.ErrorMsgHeader_Building_File_Not_Readable,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                else // could not load base class
                {
                    // No message is shown here when base.Load returns false; only the stream is
                    // closed.
                    if (reader != null) reader.Close();
                    return false;
                }
            }
            catch (Exception ex) // any error while loading
            {
                if (reader != null) reader.Close();
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Builds the mesh with the first mesher. Point moving is always switched off here,
        /// whatever the movePoints setting is. Any exception is caught, and on failure pm and gm
        /// are both set to null.
        /// </summary>
        public override void Mesh(ref PrepareMesh pm, ref GenerateMesh gm)
        {
            try // end-alles fangender Versuch
            {
                // Both ref parameters are overwritten with new objects on the normal path, so any
                // objects the caller passed in are no longer referenced through them.
                pm = new PrepareMesh(this, null);
                pm.maxWallSize = maxWallLength;
                pm.netWidth = netWidth;
                pm.movePoints = false;
                pm.simpleWalls = false;
                pm.slabBeam = false;
                pm.useAutoElemNr = true;
                pm.useAutoHeightElemNr = true;
                pm.generateTopDownRow = true;
                pm.useFixedBottomTopRowHeight = true;

                // The coupling method is picked from the pair (wallCouplingMode,
                // slabCouplingMode). The pairs (0,0), (1,1), (1,0), (0,1), (2,0) and (2,1) each
                // map to one method, using the PrepareMesh_v2 enum even for this preparer. Any
                // other pair, such as slab mode 2 or wall mode 3, assigns nothing and leaves
                // couplingMethod as the new PrepareMesh set it. With the defaults 2 and 1, the
                // last case applies.
                if (wallCouplingMode == 0 && slabCouplingMode == 0)
                {
                    pm.couplingMethod = PrepareMesh_v2.CouplingMethod.Decoupled; // Wände und Decken nicht gekoppelt
                }
                else if (wallCouplingMode == 1 && slabCouplingMode == 1)
                {
                    pm.couplingMethod = PrepareMesh_v2.CouplingMethod.RigidCoupled; // Wand- und Deckenelemente starr gekoppelt
                }
                else if (wallCouplingMode == 1 && slabCouplingMode == 0)
                {
                    pm.couplingMethod = PrepareMesh_v2.CouplingMethod.WallCoupled; // Wandelemente starr gekoppelt
                }
                else if (wallCouplingMode == 0 && slabCouplingMode == 1)
                {
                    pm.couplingMethod = PrepareMesh_v2.CouplingMethod.SlabCoupled; // Deckenelemente starr gekoppelt
                }
                else if (wallCouplingMode == 2 && slabCouplingMode == 0)
                {
                    pm.couplingMethod = PrepareMesh_v2.CouplingMethod.BiegVerWallsCoupled; // Biegesteife Wandverkopplung
                }
                else if (wallCouplingMode == 2 && slabCouplingMode == 1)
                {
                    pm.couplingMethod = PrepareMesh_v2.CouplingMethod.BiegVerWallsFlexibleSlabsCoupled; // Biegesteife Wandverkopplung und flexible Deckenscheibe
                }

                // LoadData runs first, and wallLengthCheck is read right after CheckFloors.
                pm.LoadData();
                pm.CheckFloors();
                // When the walls are too short, only pm is set to null before returning. gm keeps
                // whatever reference the caller passed in, unlike the exception path, which clears
                // both.
                if (pm.wallLengthCheck == PrepareMesh.CheckState.wallsTooShortForCalculation)
                {
                    pm = null;
                    return;
                }

                // MeshInit is called with the prepared pm before distLimit is assigned, and
                // MeshBuilding runs last, once the limit is in place.
                gm = new GenerateMesh();
                gm.MeshInit(pm, null, false, ""); // init GenerateMesh
                // The node distance limit comes from the global norm, so Global.norm must be the
                // 3D masonry norm at this point, or the cast throws and no mesh is returned.
                gm.distLimit = ((DIN_EN_1998_NA_DE_DIN_1996_3D)Global.norm).Globals.distLimit;// max. Abstand zwischen den Knoten um sie "Bau" zu nennen
                gm.MeshBuilding();
            }
            catch (Exception)
            {
                // No message is shown, so the caller can only tell that meshing failed from the
                // null references.
                pm = null;
                gm = null;
            }
        }

        /// <summary>
        /// Follows the same flow as Mesh, but with the v2 preparer and generator, returned as
        /// object so callers must cast them. Only maxWallSize and netWidth are set here. No
        /// coupling method or other option is assigned, so those keep whatever PrepareMesh_v2 sets
        /// itself.
        /// </summary>
        public override void Mesh2(out object pm, out object gm)
        {
            try // end-alles fangender Versuch
            {
                pm = new PrepareMesh_v2(this, null);

                ((PrepareMesh_v2)pm).maxWallSize = maxWallLength;
                ((PrepareMesh_v2)pm).netWidth = netWidth;
                ((PrepareMesh_v2)pm).LoadData();
                ((PrepareMesh_v2)pm).CheckFloors();
                // pm and gm are out parameters, so both must be assigned on every path; that is
                // why this early return nulls gm as well.
                if (((PrepareMesh_v2)pm).wallLengthCheck == PrepareMesh_v2.CheckState.wallsTooShortForCalculation)
                {
                    pm = null;
                    gm = null;
                    return;
                }

                // The distance limit again comes from Global.norm cast to
                // DIN_EN_1998_NA_DE_DIN_1996_3D. Any other norm object there makes the cast throw,
                // and the catch then returns null for both outputs.
                gm = new GenerateMesh_v2();
                ((GenerateMesh_v2)gm).MeshInit((PrepareMesh_v2)pm, null, false, ""); // init GenerateMesh
                ((GenerateMesh_v2)gm).distLimit = ((DIN_EN_1998_NA_DE_DIN_1996_3D)Global.norm).Globals.distLimit;// max. Abstand zwischen den Knoten um sie "Bau" zu nennen
                ((GenerateMesh_v2)gm).MeshBuilding();
            }
            catch (Exception)
            {
                pm = null;
                gm = null;
            }
        }

        /// <summary>
        /// Stops at the first floor lower than 100 and returns nogood with a single message for
        /// that floor; later floors are not examined. With SingleFloorPlan only floors[0] is
        /// checked. For example, heights 250, 90 and 80 give one message naming floor 2. Without
        /// SingleFloorPlan, an empty floors list gives good.
        /// </summary>
        public PlausibilityState CheckFloorHeight(ref string s)
        {
            int count = floors.Count;
            if (SingleFloorPlan) count = 1;

            for (int i = 0; i < count; ++i)
            {
                if (floors[i].Height < 100)
                {
                    // i + 1 makes the floor number in the message 1-based.
                    s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Height_less_100, i + 1); // alle Messages müssen \n am Ende haben.
                    return PlausibilityState.nogood;
                }
            }
            return PlausibilityState.good;
        }

        /// <summary>
        /// Reports every wall shorter than 50, not just the first, and the result is at most warn,
        /// never nogood. allgood turns true once any short wall is found, and the single closing
        /// suffix is then added after all wall lines. For example, short walls 1 and 3 on floor 2
        /// give two lines, for (1, 2) and (3, 2), then the suffix, and the result is warn.
        /// </summary>
        public PlausibilityState CheckWallLengths(ref string s)
        {
            bool allgood = false;

            int count = floors.Count;
            if (SingleFloorPlan) count = 1;

            int count_wall;
            for (int i = 0; i < count; ++i)
            {
                count_wall = floors[i].walls.Count;
                for (int j = 0; j < count_wall; ++j)
                {
                    if (floors[i].walls[j].Length < 50)
                    {
                        allgood = true;
                        // The arguments are the 1-based wall number first, then the 1-based floor
                        // number.
                        s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_WallInFloor_shorter50cm, j + 1, i + 1); // alle Messages müssen \n am Ende haben.
                    }
                }
            }

            if (allgood)
            {
                s += Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Suffix_WallsShorter50cm;
                return PlausibilityState.warn;
            }
            return PlausibilityState.good;
        }

        /// <summary>
        /// Validates the slab reinforcement input: Angle must lie in 0 to 360, and each of D1, D1s,
        /// D2 and D2s must lie in 0 to half the slab material thickness. Each violation adds its
        /// own message. Slabs without a material or without NormVals are skipped. allGood becomes
        /// true once any message is added, and the result is then nogood.
        /// </summary>
        public PlausibilityState CheckDimensioningInput(ref string s)
        {
            try
            {
                bool allGood = false;
                if (SingleFloorPlan)
                {
                    Floor floor = floors.First();
                    if (floor.slab.Material != null && floor.slab.NormVals != null)
                    {
                        // ct is an int, but the limit is ct / 2.0, so an odd thickness keeps its
                        // fraction. For ct = 25 the limit is 12.5: D1 = 12 passes and D1 = 13
                        // fails, whereas integer division would have given 12.
                        int ct = floor.slab.Material.Thickness;
                        if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Angle < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Angle > 360)
                        {
                            // IndexOf + 1 turns the floor's position in the list into the 1-based
                            // floor number used in the message.
                            s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Winkel_Bewehrung_0_360, floors.IndexOf(floor) + 1);
                            allGood = true;
                        }
                        if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1 < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1 > (ct / 2.0))
                        {
                            allGood = true;
                            s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                        }
                        if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1s < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1s > (ct / 2.0))
                        {
                            allGood = true;
                            s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1s, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                        }
                        if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2 < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2 > (ct / 2.0))
                        {
                            allGood = true;
                            s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                        }
                        if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2s < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2s > (ct / 2.0))
                        {
                            allGood = true;
                            s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2s, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                        }
                    }
                    // In single floor plan mode the top floor's slab is still checked separately
                    // when there is more than one floor; the floor variable declared above is
                    // reused for it.
                    if (floors.Count > 1)
                    {
                        floor = floors.Last();
                        if (floor.slab.Material != null && floor.slab.NormVals != null)
                        {
                            int ct = floor.slab.Material.Thickness;
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Angle < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Angle > 360)
                            {
                                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Winkel_Bewehrung_0_360, floors.IndexOf(floor) + 1);
                                allGood = true;
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1 < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1 > (ct / 2.0))
                            {
                                allGood = true;
                                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1s < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1s > (ct / 2.0))
                            {
                                allGood = true;
                                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1s, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2 < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2 > (ct / 2.0))
                            {
                                allGood = true;
                                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2s < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2s > (ct / 2.0))
                            {
                                allGood = true;
                                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2s, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                            }
                        }
                    }
                }
                else
                {
                    // Without SingleFloorPlan, every floor's slab is checked with the same five
                    // rules.
                    foreach (Floor floor in floors)
                    {
                        if (floor.slab.Material != null && floor.slab.NormVals != null)
                        {
                            int ct = floor.slab.Material.Thickness;
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Angle < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).Angle > 360)
                            {
                                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Winkel_Bewehrung_0_360, floors.IndexOf(floor) + 1);
                                allGood = true;
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1 < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1 > (ct / 2.0))
                            {
                                allGood = true;
                                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1s < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D1s > (ct / 2.0))
                            {
                                allGood = true;
                                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d1s, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2 < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2 > (ct / 2.0))
                            {
                                allGood = true;
                                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                            }
                            if (((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2s < 0 || ((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)floor.slab.NormVals).D2s > (ct / 2.0))
                            {
                                allGood = true;
                                s += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Betondeckung_Grenzen_d2s, floors.IndexOf(floor) + 1, ct / 2.0); // alle Messages müssen \n am Ende haben.
                            }
                        }
                    }
                }
                if (allGood)
                    return PlausibilityState.nogood;
                else
                    return PlausibilityState.good;
            }
            catch (Exception)
            {
                // Any exception adds one general message and returns nogood, for example First()
                // on an empty floors list or a NormVals of another class in the casts. Messages
                // appended before the throw stay in s.
                s += Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Exception_Bemessungswerte;
                return PlausibilityState.nogood;
            }
        }

        /// <summary>
        /// Warns for each floor that has no wall facing x or no wall facing y. NormalAngle is
        /// treated as radians, converted to degrees and shifted by 90. A normal of 90° then counts
        /// as x, and normals of 0° or 180° count as y, each within a strict band of 1° on either
        /// side. Any other angle counts for both directions; for example 45° shifts to -45°. So
        /// oblique walls never cause the warning.
        /// </summary>
        protected PlausibilityState checkWallDirections(ref string s)
        {
            double tol = 1; // Toleranz 1 Grad;
            int count = floors.Count;
            if (SingleFloorPlan) count = 1;

            // The per-floor messages are collected in s1 first, so the shared prefix is written
            // only once, ahead of all of them, and only when some floor failed.
            string s1 = "";
            for (int i = 0; i < count; ++i)
            {
                int countX = 0;
                int countY = 0;
                foreach (Wall wall in floors[i].walls)
                {
                    double angle = wall.NormalAngle * 180.0 / Math.PI; // Normalenwinkel in °;
                    angle -= 90.0;
                    if ((angle > (-tol)) && (angle < tol)) // x Richtung
                        countX++;
                    else if (((angle - 90) > (-tol)) && ((angle - 90) < tol) || ((angle + 90) > (-tol)) && ((angle + 90) < tol)) // y Richtung
                        countY++;
                    else // fehlerhaft oder schräg!
                    {
                        countX++;
                        countY++;
                    }
                }
                // A floor without walls has both counts at 0 and gets two messages, one for x and
                // one for y.
                if (countX == 0)
                    s1 += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_KeineWaendeInXY_Richtung, i + 1, "x");
                if (countY == 0)
                    s1 += string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_KeineWaendeInXY_Richtung, i + 1, "y");
            }
            if (s1 != "")
            {
                s += Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_Prefix_KeineWaendeInXY_Richtung;
                s += s1; // alle Messages müssen \n am Ende haben.
                return PlausibilityState.warn;
            }
            return PlausibilityState.good;
        }

        /// <summary>
        /// Every check is evaluated as an argument before maxStatus combines the results. So every
        /// check runs and appends to s even after an earlier one returned nogood. C# evaluates
        /// arguments left to right, so the messages appear in the written order, starting with the
        /// base check and ending with checkWallAngles.
        /// </summary>
        public override PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            return maxStatus(base.MultiFPMode_isPlausible(ref s),
                maxStatus(base.checkPointDistance(ref s),
                maxStatus(checkNumberOfEigenmodes(ref s),
                maxStatus(CheckDimensioningInput(ref s),
                maxStatus(CheckWallLengths(ref s),
                maxStatus(CheckFloorHeight(ref s),
                maxStatus(checkWallDirections(ref s),
                maxStatus(checkJoistAngles(ref s),
                maxStatus(checkLoads(ref s),
                checkWallAngles(ref s))))))))));
        }

        /// <summary>
        /// Runs the same chain as MultiFPMode_isPlausible; only the first call differs, which is
        /// base.SingleFPMode_isPlausible.
        /// </summary>
        public override PlausibilityState SingleFPMode_isPlausible(ref string s)
        {
            return maxStatus(base.SingleFPMode_isPlausible(ref s),
                maxStatus(base.checkPointDistance(ref s),
                maxStatus(checkNumberOfEigenmodes(ref s),
                maxStatus(CheckDimensioningInput(ref s),
                maxStatus(CheckWallLengths(ref s),
                maxStatus(CheckFloorHeight(ref s),
                maxStatus(checkWallDirections(ref s),
                maxStatus(checkJoistAngles(ref s),
                maxStatus(checkLoads(ref s),
                checkWallAngles(ref s))))))))));
        }

        /// <summary>
        /// Returns at the first failed rule, with one message: at least 8 control frequencies, at
        /// least 1 eigenmode, and no more than 300 in total. For example, 295 eigenmodes plus 8
        /// control frequencies sums to 303 and fails, while the defaults 12 + 8 = 20 pass. With 5
        /// control frequencies and 0 eigenmodes, only the control-frequency message is added.
        /// </summary>
        protected PlausibilityState checkNumberOfEigenmodes(ref string s)
        {
            if (numberOfControlFreq < 8)
            {
                s += Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_AnzKontrollfreqs_8;
                return PlausibilityState.nogood;
            }
            if (numberOfEigenmodes < 1)
            {
                s += Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_AnzEigenformen_1;
                return PlausibilityState.nogood;
            }
            if ((numberOfEigenmodes + numberOfControlFreq) > 300)
            {
                s += Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.PlausibilityMsg_SummeFrequenzen_300;
                return PlausibilityState.nogood;
            }

            return PlausibilityState.good;
        }

        /// <summary>
        /// Always returns good with no message, whatever site data is set.
        /// </summary>
        public override PlausibilityState CheckEqZone(ref string s)
        {
            return PlausibilityState.good;
        }

        /// <summary>
        /// Per-wall norm values for this model: a reinforcement angle, four cover values and a foot
        /// eccentricity, stored on top of the inherited wall data. Save writes the inherited
        /// _auflagerTiefe, eccentricity values and bracing wall list, followed by these fields.
        /// Load reads them back in a layout chosen by the building's file type.
        /// </summary>
        public class DIN_EN_1998_NA_DE_DIN_1996_3D_WallData : DIN_EN_1998_NA_DE_DIN_1996_base_WallData
        {
            /// <summary>
            /// The defaults are angle 0, d1 and d2 25, d1s and d2s 10. Both constructors restore
            /// these same values when they have nothing to copy.
            /// </summary>
            protected double angle = 0;
            protected int d1 = 25;
            protected int d2 = 25;
            protected int d1s = 10;
            protected int d2s = 10;

            private int _regularExcentricityFoot;


            public DIN_EN_1998_NA_DE_DIN_1996_3D_WallData()
                : base()
            {
                Angle = 0;
                d1 = 25;
                d2 = 25;
                d1s = 10;
                d2s = 10;
                _regularExcentricityFoot = 0;
            }

            /// <summary>
            /// After base(orig) has run, copies the six fields of this class from orig. A null orig
            /// is handed to the base as it is and then gives the same defaults as the parameterless
            /// constructor.
            /// </summary>
            public DIN_EN_1998_NA_DE_DIN_1996_3D_WallData(DIN_EN_1998_NA_DE_DIN_1996_3D_WallData orig)
                : base(orig)	// base in Member initialiser list, vor der {}!
            {
                if (orig != null)
                {
                    _regularExcentricityFoot = orig._regularExcentricityFoot;
                    angle = orig.angle;
                    d1 = orig.d1;
                    d2 = orig.d2;
                    d1s = orig.d1s;
                    d2s = orig.d2s;
                }
                else
                {
                    _regularExcentricityFoot = 0;
                    Angle = 0;
                    d1 = 25;
                    d2 = 25;
                    d1s = 10;
                    d2s = 10;
                }
            }

            public double Angle 
            {
                get { return angle; }
                set { angle = value; }
            }
            public int D1
            {
                get { return d1; }
                set { d1 = value; }
            }
            public int D2
            {
                get { return d2; }
                set { d2 = value; }
            }
            public int D1s
            {
                get { return d1s; }
                set { d1s = value; }
            }
            public int D2s
            {
                get { return d2s; }
                set { d2s = value; }
            }
            public int RegularExcentricityFoot
            {
                get { return _regularExcentricityFoot; }
                set { _regularExcentricityFoot = value; }
            }

            /// <summary>
            /// Writes one wall record in the layout that Load reads for file types 4 and above. The
            /// order is _auflagerTiefe, the three eccentricity values, the bracing wall count and
            /// each index, then angle as a double and the four covers as ints. The writer stays
            /// open on success, so the building's stream remains usable for the next record.
            /// </summary>
            public override bool Save(FileStream outStream)
            {
                BinaryWriter writer = new BinaryWriter(outStream, Encoding.Unicode);

                try
                {
                    writer.Write(_auflagerTiefe);
                    writer.Write(_regularExcentricity);
                    writer.Write(_regularExcMiddle);
                    writer.Write(_regularExcentricityFoot);
                    // The count is written before the entries, so Load knows how many ints follow;
                    // an empty list writes just 0.
                    writer.Write(_bracingWalls.Count);
                    foreach (int bw in _bracingWalls)
                        writer.Write(bw);
                    writer.Write(angle);
                    writer.Write(d1);
                    writer.Write(d2);
                    writer.Write(d1s);
                    writer.Write(d2s);
                }
                catch (Exception ex) // any error while saving
                {
                    if (writer != null)
                        writer.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                return true;
            }

            /// <summary>
            /// fileversion is the building's file type. Up to 3, the record starts directly with
            /// _regularExcentricity, and _auflagerTiefe keeps its current value. From 4 on, the
            /// record starts with _auflagerTiefe. Bracing wall indices are appended to the existing
            /// _bracingWalls list without clearing it first, so only a fresh WallData ends up
            /// holding exactly the stored list.
            /// </summary>
            public virtual bool Load(FileStream inStream, int fileversion)
            {
                BinaryReader reader = null;
                try
                {
                    reader = new BinaryReader(inStream, Encoding.Unicode);

                    if (fileversion <= 3)
                    {
                        _regularExcentricity = reader.ReadInt32();
                        _regularExcMiddle = reader.ReadInt32();
                        _regularExcentricityFoot = reader.ReadInt32();
                        // A count of 0 adds no entries, and the angle is read next.
                        int count = reader.ReadInt32();
                        for (int i = 0; i < count; ++i)
                            _bracingWalls.Add(reader.ReadInt32());
                        angle = reader.ReadDouble();
                        d1 = reader.ReadInt32();
                        d2 = reader.ReadInt32();
                        d1s = reader.ReadInt32();
                        d2s = reader.ReadInt32();
                    }
                    else if (fileversion >= 4)
                    {
                        _auflagerTiefe = reader.ReadInt32();
                        _regularExcentricity = reader.ReadInt32();
                        _regularExcMiddle = reader.ReadInt32();
                        _regularExcentricityFoot = reader.ReadInt32();

                        int count = reader.ReadInt32();
                        for (int i = 0; i < count; ++i)
                            _bracingWalls.Add(reader.ReadInt32());
                        angle = reader.ReadDouble();
                        d1 = reader.ReadInt32();
                        d2 = reader.ReadInt32();
                        d1s = reader.ReadInt32();
                        d2s = reader.ReadInt32();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Closing the reader also closes the building's stream. The building's Load
                    // sees the false return and stops as well.
                    if (reader != null)
                        reader.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }
        /// <summary>
        /// A per-joist record of two doubles and two ints with its own Save and Load. It has no
        /// base class, and its layout is the same for every file type.
        /// </summary>
        public class DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData
        {
            protected double lt;     // Lichte Weite - Träger
            protected double lb;     // NW - Träger
            protected int bwo;      // Balkenbreite oben
            protected int bwu;      // Balkenbreite unten

            /// <summary>
            /// The fields keep their C# defaults of 0. So a joist that gets new data in the
            /// building's Save writes zeros.
            /// </summary>
            public DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData()
            {
            }

            /// <summary>
            /// orig is read directly without a null check, so a null orig throws
            /// NullReferenceException.
            /// </summary>
            public DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData(DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData orig)
            {
                bwo = orig.bwo;
                bwu = orig.bwu;
                lb = orig.lb;
                lt = orig.lt;
            }

            public double Lt
            {
                get { return lt; }
                set { lt = value; }
            }

            public double Lb
            {
                get { return lb; }
                set { lb = value; }
            }

            public int Bwo
            {
                get { return bwo; }
                set { bwo = value; }
            }

            public int Bwu
            {
                get { return bwu; }
                set { bwu = value; }
            }

            /// <summary>
            /// Writes lt, lb, bwo and bwu in that order: 24 bytes per joist, two 8-byte doubles
            /// followed by two 4-byte ints. Load reads the same order.
            /// </summary>
            public virtual bool Save(FileStream outStream)
            {
                BinaryWriter writer = new BinaryWriter(outStream, Encoding.Unicode);

                try
                {
                    writer.Write(lt);
                    writer.Write(lb);
                    writer.Write(bwo);
                    writer.Write(bwu);
                }
                catch (Exception ex) // any error while saving
                {
                    if (writer != null)
                        writer.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Reads the same four values for every file type; fileversion does not change this
            /// record, so joist records are read the same way from type 1 to type 6.
            /// </summary>
            public virtual bool Load(FileStream inStream, int fileversion)
            {
                BinaryReader reader = null;
                try
                {
                    reader = new BinaryReader(inStream, Encoding.Unicode);

                    lt = reader.ReadDouble();
                    lb = reader.ReadDouble();
                    bwo = reader.ReadInt32();
                    bwu = reader.ReadInt32();

                    return true;
                }
                catch (Exception ex)
                {
                    // As with the wall record, closing the reader also closes the building's
                    // stream before the error box is shown.
                    if (reader != null)
                        reader.Close();
                    XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }
    }
}
