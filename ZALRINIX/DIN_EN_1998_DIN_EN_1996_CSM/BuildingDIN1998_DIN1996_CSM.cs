/*
 * Stores and restores this building variant's extra data after the base building data, and carries
 * its wall values over from another building. Save writes a version-4 block: four regularity
 * flags, alpha, the spectrum data, one slab block per floor, then a presence flag and a data block
 * per wall. Load reads the base data first, then picks a branch by the stored block version (1 to
 * 4); only version 4 mirrors Save. Versions 1 and 2 read location, soil and spectrum fields
 * inline, and version 3 gives every slab and wall fresh default values. The plausibility overrides
 * reject multi-floor-plan mode and let any earthquake zone pass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class BuildingDIN1998_DIN1996_CSM : BuildingDIN_EN_1998_NA_DE_base
    {
        /// <summary>
        /// Block version written by Save right after the base data. Load handles 1, 2 and 3 as
        /// older layouts and this value as the current one, so a layout change needs a new number
        /// and a matching Load branch.
        /// </summary>
        protected readonly static int dinENFileVersion = 4;

        public CSM.CSMResult result;

        public BuildingDIN1998_DIN1996_CSM() : base("DIN1998_DIN1996_CSM")
        {
            // Load versions 1 and 2 overwrite this flag from the file. Versions 3 and 4 leave it
            // as set here, unless the spectrum data sets it.
            _spectrum_expandedPlateau = true;
        }

        public BuildingDIN1998_DIN1996_CSM(string normName) : base(normName)
        {
            _spectrum_expandedPlateau = true;
        }

        /// <summary>
        /// Returns false if the base data fails to save. The writer is not closed on success,
        /// because closing a BinaryWriter closes outStream, and the caller still owns that stream.
        /// </summary>
        public override bool Save(System.IO.FileStream outStream, int bdFileVersion)
        {
            if (baseSave(outStream, bdFileVersion))
            {
                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(outStream, System.Text.Encoding.Unicode);

                try
                {
                    // When the caller's version differs from baseFileVersion, nothing follows the
                    // base data and the method still returns true.
                    if (bdFileVersion == baseFileVersion)
                    {
                        writer.Write(dinENFileVersion);

                        writer.Write(this._regularHorizontal);
                        writer.Write(this._regularCompact);
                        writer.Write(this._regularDistribute);
                        writer.Write(this._regularConstantMass);
                        writer.Write(this._alpha);

                        // The spectrum data must sit between alpha and the slab blocks, because
                        // Load version 4 calls LoadSpectData at that same position.
                        if (!SaveSpectData(writer, 1)) return false;

                        foreach (Floor fl in floors)
                        {
                            // Each floor must write one slab block, since Load version 4 reads one
                            // per floor with no presence flag. A missing slab value or one of
                            // another type is replaced by a default object, which drops the old
                            // values.
                            if (fl.slab.NormVals == null) fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                            if (!(fl.slab.NormVals is DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)) fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                            // The slab block is written to the raw stream, not through the writer,
                            // so it lands directly after the spectrum data already written to the
                            // same stream.
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)fl.slab.NormVals).Save(outStream))
                            {
                                if (writer != null) writer.Close();
                                return false;
                            }
                        }

                        foreach (Floor fl in floors)
                        {
                            foreach (Wall w in fl.walls)
                            {
                                if (w.NormVals != null)
                                {
                                    // One flag per wall, written in floor-then-wall order. Load
                                    // reads the walls in that order, so each floor's wall count
                                    // must match what the base data restores.
                                    writer.Write(true);

                                    // The cast expects the 2020 wall data type. Any other type
                                    // throws, and the catch below reports the error and returns
                                    // false.
                                    if (!((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)w.NormVals).Save(outStream, 4))
                                    {
                                        if (writer != null) writer.Close();
                                        return false;
                                    }
                                }
                                else
                                    writer.Write(false);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    if (writer != null) writer.Close();
                    // Any exception is shown to the user as a severe error, and the save counts as
                    // failed.
                    DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the base data, then the block version, and fills the fields that this version's
        /// layout holds. It returns false on a base failure, an unknown version or any exception.
        /// </summary>
        public override bool Load(System.IO.FileStream inStream)
        {
            int fileversion = 0;
            System.IO.BinaryReader reader = new System.IO.BinaryReader(inStream, System.Text.Encoding.Unicode);

            try
            {
                if (baseLoad(inStream))
                {
                    reader = new System.IO.BinaryReader(inStream, System.Text.Encoding.Unicode);

                    // This version number chooses the layout of everything after the base data.
                    fileversion = reader.ReadInt32();

                    // Version 1 stores location, zone, soil class and spectrum inline, with no Tc,
                    // alpha or element data, so slab and wall values stay as they were.
                    if (fileversion == 1)
                    {
                        this._regularHorizontal = reader.ReadBoolean();
                        this._regularCompact = reader.ReadBoolean();
                        this._regularDistribute = reader.ReadBoolean();
                        this._regularConstantMass = reader.ReadBoolean();

                        this.State = reader.ReadString();
                        this.District = reader.ReadString();
                        this.Township = reader.ReadString();
                        this.Boundary = reader.ReadString();
                        this.EQZone = reader.ReadInt32();

                        this.SubSoilClass = reader.ReadChar();
                        this.BedrockClass = reader.ReadChar();

                        this.SignificanceCategory = reader.ReadInt32();
                        this.SignificanceFactor = reader.ReadDouble();
                        this.UseType = reader.ReadInt32();

                        this.ViscousDamping = reader.ReadDouble();

                        this._spectrum_expandedPlateau = reader.ReadBoolean();

                        // A true flag is followed by a count and then that many x,y double pairs.
                        // For example, a count of 3 reads six doubles into three chart points. A
                        // false flag selects the regular spectrum and clears any custom points.
                        if (reader.ReadBoolean())
                        {  // custom spectrum
                            this._spectType = SpectType.custom;
                            this._customSpectrum = new List<DevExpress.XtraCharts.SeriesPoint>();

                            int count = reader.ReadInt32();
                            for (int i = 0; i < count; i++)
                            {
                                double x = reader.ReadDouble();
                                double y = reader.ReadDouble();                        
                                this._customSpectrum.Add(new DevExpress.XtraCharts.SeriesPoint(x, y));
                            }
                        }
                        else
                        {  // regular spectrum
                            this._spectType = SpectType.regular;
                            this._customSpectrum = null;
                        }
                    
                        return true;
                    }
                    else if (fileversion == 2)
                    {
                        this._regularHorizontal = reader.ReadBoolean();
                        this._regularCompact = reader.ReadBoolean();
                        this._regularDistribute = reader.ReadBoolean();
                        this._regularConstantMass = reader.ReadBoolean();

                        this.State = reader.ReadString();
                        this.District = reader.ReadString();
                        this.Township = reader.ReadString();
                        this.Boundary = reader.ReadString();
                        this.EQZone = reader.ReadInt32();

                        this.SubSoilClass = reader.ReadChar();
                        this.BedrockClass = reader.ReadChar();

                        this.SignificanceCategory = reader.ReadInt32();
                        this.SignificanceFactor = reader.ReadDouble();
                        this.UseType = reader.ReadInt32();

                        this.ViscousDamping = reader.ReadDouble();

                        this._spectrum_expandedPlateau = reader.ReadBoolean();

                        if (reader.ReadBoolean())
                        {  // custom spectrum
                            this._spectType = SpectType.custom;
                            this._customSpectrum = new List<DevExpress.XtraCharts.SeriesPoint>();

                            int count = reader.ReadInt32();
                            for (int i = 0; i < count; i++)
                            {
                                double x = reader.ReadDouble();
                                double y = reader.ReadDouble();
                                this._customSpectrum.Add(new DevExpress.XtraCharts.SeriesPoint(x, y));
                            }
                        }
                        else
                        {  // regular spectrum
                            this._spectType = SpectType.regular;
                            this._customSpectrum = null;
                        }

                        // Version 2 matches version 1 but adds Tc and alpha after the spectrum.
                        _Tc = reader.ReadDouble();

                        this._alpha = reader.ReadDouble();

                        return true;
                    }
                    else if (fileversion == 3)
                    {
                        this._regularHorizontal = reader.ReadBoolean();
                        this._regularCompact = reader.ReadBoolean();
                        this._regularDistribute = reader.ReadBoolean();
                        this._regularConstantMass = reader.ReadBoolean();

                        // Version 3 moves alpha in front of the spectrum data and stores no slab
                        // or wall values. For that reason every slab and wall below gets a fresh
                        // default object.
                        this._alpha = reader.ReadDouble();

                        if (!LoadSpectData(reader, 1)) return false;

                        // Normwerte einlesen
                        foreach (Floor fl in floors)
                        {
                            fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                        }

                        foreach (Floor fl in floors)
                        {
                            foreach (Wall w in fl.walls)
                            {
                                w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData();
                            }
                        }

                        return true;
                    }
                    else if (fileversion == BuildingDIN1998_DIN1996_CSM.dinENFileVersion)
                    {
                        // This branch mirrors Save field for field: flags, alpha, spectrum data,
                        // slab blocks, then wall flags with their blocks.
                        this._regularHorizontal = reader.ReadBoolean();
                        this._regularCompact = reader.ReadBoolean();
                        this._regularDistribute = reader.ReadBoolean();
                        this._regularConstantMass = reader.ReadBoolean();

                        this._alpha = reader.ReadDouble();

                        if (!LoadSpectData(reader, 1)) return false;


                        // Normwerte einlesen
                        foreach (Floor fl in floors)
                        {
                            if (fl.slab.NormVals == null) fl.slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                            // The slab reads its own block from the same stream and gets the
                            // version, so it can choose its layout.
                            if (!((DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)fl.slab.NormVals).Load(inStream, fileversion))
                            {
                                if (reader != null) reader.Close();
                                return false;
                            }
                        }

                        foreach (Floor fl in floors)
                        {
                            foreach (Wall w in fl.walls)
                            {
                                bool wallExists = reader.ReadBoolean();
                                // A default object is made for every wall, even when the flag is
                                // false. After a load every wall therefore has values, and the
                                // next Save writes true for each one.
                                w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData();
                                if (wallExists)
                                    if (!((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)w.NormVals).Load(inStream, fileversion))
                                    {
                                        if (reader != null) reader.Close();
                                        return false;
                                    }
                            }
                        }

                        return true;
                    }
                    else
                    {
                        // An unknown version, such as 5 from a newer file, is reported to the user
                        // as unreadable, and the load fails.
                        reader.Close();
                        DevExpress.XtraEditors.XtraMessageBox.Show(Text_Common.ErrorMsg_Building_File_Not_Readable, Text_Common.ErrorMsgHeader_Building_File_Not_Readable, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }
                }
                else
                {
                    // If the base data cannot be loaded, nothing of this block is read.
                    if (reader != null) reader.Close();
                    return false;
                }
            }
            catch (Exception e)
            {
                if (reader != null) reader.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }            
        }

        /// <summary>
        /// Walks orig's floors and walls by index and writes to the same indices here. This
        /// building must have at least as many floors, and as many walls per floor, or the indexing
        /// throws.
        /// </summary>
        public override void importNormVals(Building orig)
        {
            base.importNormVals(orig);

            for (int flCnt = 0; flCnt < orig.floors.Count; flCnt++)
            {
                // Floor-level values, joists and slab values are cleared here, not copied. Only
                // wall values come across from orig.
                this.floors[flCnt].NormVals = null;
                this.floors[flCnt].CalcVals = null;

                this.floors[flCnt].joists.Clear();

                if ((this.floors[flCnt].slab) != null) this.floors[flCnt].slab.NormVals = null;

                for (int wallCnt = 0; wallCnt < orig.floors[flCnt].walls.Count; wallCnt++)
                {
                    // The 2020 type is tested first, so its copy constructor is used whenever it
                    // matches. Otherwise base wall data is turned into the 2020 type, and any
                    // other value, or none, leaves the wall empty.
                    if ((orig.floors[flCnt].walls[wallCnt].NormVals != null) && (orig.floors[flCnt].walls[wallCnt].NormVals is DIN_EN_1998_NA_DE_DIN_1996_2020_WallData))
                    {
                        this.floors[flCnt].walls[wallCnt].NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)orig.floors[flCnt].walls[wallCnt].NormVals);
                    }
                    else if ((orig.floors[flCnt].walls[wallCnt].NormVals != null) && (orig.floors[flCnt].walls[wallCnt].NormVals is DIN_EN_1998_NA_DE_DIN_1996_base_WallData))
                    {
                        this.floors[flCnt].walls[wallCnt].NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)orig.floors[flCnt].walls[wallCnt].NormVals);
                    }
                    else
                    {
                        this.floors[flCnt].walls[wallCnt].NormVals = null;
                    }

                    // Calculated values are cleared for every wall, so results from orig are never
                    // carried over.
                    this.floors[flCnt].walls[wallCnt].CalcVals = null;
                }
            }
        }

        /// <summary>
        /// Clears s, runs the base check and then the load check with the same s, and merges the
        /// three states with maxStatus. The merge starts from CheckPassed.
        /// </summary>
        public override Building.PlausibilityState SingleFPMode_isPlausible(ref string s, bool isSE)
        {
            Building.PlausibilityState stateA, stateB;

            Building.PlausibilityState state = Building.PlausibilityState.CheckPassed;
            s = "";

            stateA = base.SingleFPMode_isPlausible(ref s, isSE);
            stateB = checkLoads(ref s);

            return maxStatus(maxStatus(state, stateA), stateB);
        }

        /// <summary>
        /// Multi-floor-plan mode is refused every time, with a fixed message and a severe-flaw
        /// state.
        /// </summary>
        public override Building.PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            s = Text_DIN_EN_1998_DIN_EN_1996_2D.PlausibilityMsg_MFP_nicht_moeglich;
            return Building.PlausibilityState.SevereFlaw;
        }

        /// <summary>
        /// In this variant every earthquake zone passes the check.
        /// </summary>
        public override Building.PlausibilityState CheckEqZone(ref string s)
        {
            return Building.PlausibilityState.CheckPassed;
        }
    }
}
