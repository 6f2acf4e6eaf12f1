/*
 * Reads and writes the seismic data of a building for this national annex and masonry variant in a
 * binary building file, and checks that data for plausibility. Save and Load each let the base
 * class handle its part of the stream first, then handle a version header, the site and spectrum
 * fields and one flag per wall, with optional wall data behind each flag. Load needs the floors
 * and walls that base.Load has already rebuilt, because the wall entries carry no identifiers and
 * are matched purely by floor and wall order. The plausibility methods combine states with
 * Building.maxStatus and append message text to the ref string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    // Datensammelobjekt
    public class BuildingDIN_EN_1998_NA_DE_DIN_1996_2D : BuildingDIN_EN_1998_NA_DE_base
    {
        #region Versionierung

        /// <summary>
        /// Written as the first int of this class's part of the file; Load switches on that int, so
        /// the value 2 selects the branch that reads the full header.
        /// </summary>
        protected static readonly int dinEN_fileVersion = 2;
        /// <summary>
        /// Written right after the file version; Load reads this second int only to move past it.
        /// </summary>
        protected static readonly int eqDbVersion = 1;

        #endregion

        public BuildingDIN_EN_1998_NA_DE_DIN_1996_2D() : base("DIN_EN_1998_NA_DE_DIN_1996_2D")
        {
        }

        public BuildingDIN_EN_1998_NA_DE_DIN_1996_2D(string normName) : base(normName)
        {
        }

        /// <summary>
        /// Returns false without writing anything if base.Save fails. The field order written here
        /// must match the version 2 branch of Load exactly, since the reader has no other way to
        /// find each field.
        /// </summary>
        public override bool Save(FileStream outStream, int bdFileVersion)
        {
            if (base.Save(outStream, bdFileVersion))
            {
                // The writer is not closed on success, so outStream stays open for the caller; the
                // failure paths close it, which also closes outStream.
                var writer = new BinaryWriter(outStream, System.Text.Encoding.Unicode);
                try
                {
                    writer.Write(dinEN_fileVersion); // Version-Info
                    writer.Write(eqDbVersion); // EQ-Datenbankversion

                    writer.Write(_longVal);
                    writer.Write(_latVal);
                    writer.Write(_ugIndex);
                    writer.Write(_sapr);
                    writer.Write(_town);
                    writer.Write(_street);
                    writer.Write(_factor_q_x);
                    writer.Write(_factor_q_y);
                    writer.Write(SignificanceCategory); writer.Write(SignificanceFactor);
                    writer.Write(UseType); writer.Write(ViscousDamping);
                    writer.Write(_spectrum_expandedPlateau);
                    // A custom spectrum is stored as a flag, then a count, then one argument and
                    // one value per point. Only Values[0] of each point is kept, so a spectrum
                    // with 3 points takes 1 + 4 + 3 × 16 bytes.
                    if (_customSpectrum == null) { writer.Write(false); }
                    else
                    {
                        writer.Write(true); writer.Write(_customSpectrum.Count);
                        // DataPoints einzeln weil XmlWriter-Persisitierung nicht gefallen hat...
                        foreach (SeriesPoint p in _customSpectrum) { writer.Write(p.NumericalArgument); writer.Write(p.Values[0]); }
                    }

                    // Each wall gets a boolean, followed by its own data if NormVals is set. Load
                    // reads these in the same floor and wall order, so adding, removing or
                    // reordering walls between saving and loading shifts every later entry.
                    foreach (Floor f in floors)
                    {
                        foreach (Wall f1 in f.walls)
                        {
                            if (f1.NormVals != null)
                            {
                                writer.Write(true);
                                if (!((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)f1.NormVals).Save(outStream))
                                {
                                    if (writer != null) writer.Close();
                                    return false;
                                }
                            }
                            else { writer.Write(false); }
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    if (writer != null) writer.Close();
                    XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Any exception or read failure shows a message box and returns false; every successful
        /// branch leaves the stream positioned after this class's data.
        /// </summary>
        public override bool Load(FileStream inStream)
        {
            BinaryReader br = null;
            int versionInfo = 0;

            try
            {
                if (base.Load(inStream))
                {
                    br = new BinaryReader(inStream, System.Text.Encoding.Unicode);
                    versionInfo = br.ReadInt32();

                    // When the first int matches this marker, the four bytes are pushed back so
                    // the stream is unchanged, and every wall gets fresh default wall data with no
                    // site or spectrum fields read.
                    if (0x6d783f3c == versionInfo)
                    {
                        inStream.Seek(-4, SeekOrigin.Current);

                        foreach (Floor f in this.floors)
                        {
                            foreach (Wall w in f.walls)
                            {
                                w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
                            }
                        }
                        return true;
                    }
                    else if (1 == versionInfo)
                    {
                        foreach (Floor f in this.floors)
                        {
                            foreach (Wall f1 in f.walls)
                            {
                                bool wallDataSaved = br.ReadBoolean();
                                f1.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
                                if (wallDataSaved)
                                {
                                    if (!((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)f1.NormVals).Load(inStream))
                                    {
                                        if (br != null) br.Close();
                                        return false;
                                    }
                                }
                            }
                        }

                        // The notice about the older data format is suppressed in batch mode so
                        // that unattended runs do not stop at a dialog.
                        if (!Global.singleBatchMode)
                        {
                            XtraMessageBox.Show(Text_DIN_EN_1998_NA_DE_common.Old_EqData_file_Msg, Text_Common.InfoMsg_Header, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        return true;
                    }
                    else if (2 == versionInfo) // DIN 1998 DE NA
                    {
                        // Consumes the database version int that Save writes second, so that the
                        // fields which follow line up.
                        int dinEN_fileVersionFromFile = br.ReadInt32();
                        _longVal = br.ReadString();
                        _latVal = br.ReadString();
                        _ugIndex = br.ReadInt32();
                        _sapr = br.ReadDouble();
                        _town = br.ReadString();
                        _street = br.ReadString();
                        _factor_q_x = br.ReadDouble();
                        _factor_q_y = br.ReadDouble();
                        SignificanceCategory = br.ReadInt32(); SignificanceFactor = br.ReadDouble();
                        UseType = br.ReadInt32();
                        // Out-of-range use types fall back to 1; for example, a stored value of 5
                        // or -1 loads as 1.
                        if (UseType < 0 || UseType > 2) UseType = 1;
                        ViscousDamping = br.ReadDouble();
                        _spectrum_expandedPlateau = br.ReadBoolean();
                        bool customSpectrum = br.ReadBoolean();
                        if (customSpectrum)
                        {
                            _customSpectrum = new List<SeriesPoint>();
                            int numPnts = br.ReadInt32();
                            for (int i = 0; i < numPnts; i++)
                            {
                                double tmpT = br.ReadDouble(), tmpV = br.ReadDouble();
                                _customSpectrum.Add(new SeriesPoint(tmpT, new double[] { tmpV }));
                            }
                        }
                        else { _customSpectrum = null; }

                        foreach (Floor f in this.floors)
                        {
                            foreach (Wall f1 in f.walls)
                            {
                                bool wallDataSaved = br.ReadBoolean();
                                // Every wall gets a new data object even when its flag is false,
                                // so NormVals is never left null after a successful load.
                                f1.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
                                if (wallDataSaved)
                                {
                                    if (!((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)f1.NormVals).Load(inStream))
                                    {
                                        if (br != null) br.Close();
                                        return false;
                                    }
                                }
                            }
                        }

                        return true;
                    }
                    else
                    {
                        // Unknown version numbers end loading with an informational message
                        // instead of guessing a layout.
                        br.Close();

                        XtraMessageBox.Show(Text_Common.ErrorMsg_Building_File_Not_Readable,
                            Text_Common.ErrorMsgHeader_Building_File_Not_Readable, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                else
                {
                    if (br != null) br.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (br != null) br.Close();
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Clears s first, then returns the more severe of CheckPassed and whatever the base check
        /// reports.
        /// </summary>
        public override Building.PlausibilityState SingleFPMode_isPlausible(ref string s, bool isSE)
        {
            Building.PlausibilityState state = Building.PlausibilityState.CheckPassed;
            s = "";

            state = Building.maxStatus(state, base.SingleFPMode_isPlausible(ref s, isSE));

            return state;
        }

        /// <summary>
        /// Multi-floor-plan mode is rejected outright with a message, whatever the building
        /// contains.
        /// </summary>
        public override Building.PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            s = Text_DIN_EN_1998_DIN_EN_1996_2D.PlausibilityMsg_MFP_nicht_moeglich;
            return Building.PlausibilityState.SevereFlaw;
        }

        /// <summary>
        /// Appends to s instead of clearing it, so callers can collect messages from several
        /// checks.
        /// </summary>
        public override Building.PlausibilityState CheckEqZone(ref string s)
        {
            Building.PlausibilityState stateEQ = Building.PlausibilityState.CheckPassed;
            // Site checks apply only when no custom spectrum is set. With a custom spectrum, Sapr
            // = 0 and a missing subsoil index both pass, and only the behaviour factors are
            // checked.
            if (CustomSpectrum == null)
            {
                if (Sapr == 0d) { s += (Text_DIN_EN_1998_NA_DE_common.PlausibilityMsg_Sapr_null); stateEQ = Building.maxStatus(stateEQ, Building.PlausibilityState.MinorFlaw); }
                // A missing subsoil type returns at once with SevereFlaw, so the behaviour factor
                // check below is skipped and its message is not added.
                if (UgIndex < 0) { s += Text_DIN_EN_1998_NA_DE_common.PlausibilityMsg_kein_Untergrundtyp; stateEQ = Building.maxStatus(stateEQ, Building.PlausibilityState.SevereFlaw); return stateEQ; }
            }
            // A zero behaviour factor in either direction is severe; for example, q_x = 1.5 with
            // q_y = 0 fails.
            if (Factor_q_x == 0d || Factor_q_y == 0d) { s += Text_DIN_EN_1998_NA_DE_common.PlausibilityMsg_Verhaltensbeiwert_null; stateEQ = Building.maxStatus(stateEQ, Building.PlausibilityState.SevereFlaw); return stateEQ; }

            return stateEQ;
        }
    }
}
