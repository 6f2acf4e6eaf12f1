/*
 * Adds per-wall DIN EN 1998 masonry data to the building file format, on top of the base class's
 * stream. Save lets the base class write first. It then appends a version number and, for each
 * wall of each floor in turn, a presence flag followed by the wall's own serialized data. Load
 * reads in the same order after the base class, so both must walk floors and walls identically.
 * Import setup removes joists and slab openings, and the multi-floor-plan check is refused
 * outright.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

namespace ZALRINIX
{
    /**
     * @brief Gebäude-Daten nach DIN EN 1998/1-1 konstruktiv
     * Das konstruktive Mauerwerk hat dieselben Eigenschaften wie dasjenige für DIN 1996-Nachweise.
     */
    public class BuildingDINEN1998_konstr : BuildingDIN_EN_1998_NA_DE_base
    {
        /// <summary>
        /// Written right after the base data by Save. Load accepts exactly this value 1, and
        /// otherwise only the marker value it tests for.
        /// </summary>
        protected static readonly int dinEN_fileVersion = 1; ///< dafür enthielt die Datei DIN-EN-spezifische Werte

        /**
         * @brief Standard-Konstruktor
         */
        public BuildingDINEN1998_konstr()
          : base("DIN_EN_1998_NA_DE_konstruktiv")
        {
        }

        /// <summary>
        /// Runs the base import setup, then clears joists and slab openings floor by floor. Any
        /// exception in that loop is swallowed, so the import carries on even if some floors were
        /// not cleared.
        /// </summary>
        public override void InitImportBuilding()
        {
            base.InitImportBuilding();
            try
            {
                foreach (Floor f in floors)
                {
                    f.joists.Clear();
                    f.slab.openings.Clear();
                }
            }
            catch
            {
                // nix machen
            }
        }

        /// <summary>
        /// Returns false without writing anything of its own if the base Save fails. The layout is
        /// an Int32 version, then for each wall a bool and, when true, the data written by that
        /// wall's own Save on the same stream. This layout and the floor/wall order must match
        /// Load.
        /// </summary>
        public override bool Save(FileStream outStream, int bdFileVersion)
        {
            if (base.Save(outStream, bdFileVersion))
            {
                BinaryWriter bf = new BinaryWriter(outStream, Encoding.Unicode);

                try
                {
                    bf.Write(dinEN_fileVersion);
                    foreach (Floor floor in floors)
                    {
                        foreach (Wall wall in floor.walls)
                        {
                            // A wall without norm values gets only a false flag, and Load then
                            // gives it default data without reading further.
                            if (wall.NormVals != null)
                            {
                                bf.Write(true);
                                // A failing wall Save ends the whole save with false.
                                if (!(wall.NormVals as DIN_EN_1998_NA_DE_DIN_1996_base_WallData).Save(outStream)) { bf.Close(); return false; }
                            }
                            else
                            {
                                bf.Write(false);
                            }
                        }
                    }
                    return true;
                }
                catch (Exception e)
                {
                    // The error is shown to the user and reported as false rather than rethrown.
                    bf.Close();
                    XtraMessageBox.Show(e.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns false if the base Load fails, if the version read is neither the marker nor 1,
        /// or on any exception, which is shown in a message box.
        /// </summary>
        public override bool Load(FileStream inStream)
        {
            BinaryReader bf = null;
            int fileVersion = 0;

            try
            {
                if (base.Load(inStream))
                {
                    bf = new BinaryReader(inStream, Encoding.Unicode);

                    fileVersion = bf.ReadInt32();
                    // The marker means the four bytes just read are not a version of this section.
                    // The position is moved back so they remain for whatever reads next, and every
                    // wall gets default wall data.
                    if (0x6D783F3C == fileVersion)
                    {
                        // Zurückspringen vor die wirkliche Versionsnummer
                        inStream.Seek(-4, SeekOrigin.Current);

                        foreach (Floor floor in floors)
                        {
                            foreach (Wall wall in floor.walls)
                            {
                                wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
                            }
                        }
                        return true;
                    }
                    else if (1 == fileVersion)
                    {
                        foreach (Floor floor in floors)
                        {
                            foreach (Wall wall in floor.walls)
                            {
                                // The flag written by Save: true means serialized wall data
                                // follows for this wall.
                                bool bCompatibilityToStandard = bf.ReadBoolean();
                                // Each wall gets a fresh data object even when its flag is false,
                                // so after a version-1 load no wall is left with null NormVals.
                                wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
                                if (bCompatibilityToStandard)
                                {
                                    if (!(wall.NormVals as DIN_EN_1998_NA_DE_DIN_1996_base_WallData).Load(inStream)) { bf.Close(); return false; }
                                }
                            }
                        }
                        return true;
                    }

                    // An unknown version shows an informational message and fails the load.
                    bf.Close();
                    XtraMessageBox.Show(ZALRINIX.Properties.Text_Common.ErrorMsg_Building_File_Not_Readable,
                                           ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Building_File_Not_Readable,
                                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    if (null != bf) bf.Close();
                    return false;
                }
            }
            catch (Exception e)
            {
                if (null != bf) bf.Close();
                XtraMessageBox.Show(e.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Clears s, then merges the result of the two-argument overload into an initial ok state
        /// through maxStatus.
        /// </summary>
        public override PlausibilityState SingleFPMode_isPlausible(ref string s)
        {
            PlausibilityState status = PlausibilityState.ok;
            s = "";

            status = maxStatus(status, SingleFPMode_isPlausible(ref s, true));

            if (status.CompareTo(PlausibilityState.warning) > 0) return status;

            return status;
        }

        /// <summary>
        /// Multi-floor-plan mode is not offered for this building type: the check always fails with
        /// errorOnMissingData and a fixed message.
        /// </summary>
        public override PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            s = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_konstruktiv.PlausibilityMsg_MFP_nicht_moeglich;
            return PlausibilityState.errorOnMissingData;
        }
    }
}
