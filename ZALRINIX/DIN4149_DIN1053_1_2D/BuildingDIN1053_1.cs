/*
 * Stores and restores this norm's per-wall data after the shared building data that the base class
 * writes and reads, and rejects multi-floor-plan mode. Save and Load both walk the floors and then
 * each floor's walls in the same order. The wall records therefore line up with the walls only
 * while that order and the set of walls match between saving and loading. Each wall is stored as a
 * boolean presence flag, followed by the wall data's own record when the flag is true.
 */
using DevExpress.XtraEditors;
using ZALRINIX.Properties;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class BuildingDIN1053_1 : Building_DIN1053_1_base
    {
        public BuildingDIN1053_1() : base("DIN4149_DIN1053_1_2D")
        {

        }

        public BuildingDIN1053_1(string normName) : base(normName)
        {

        }

        /// <summary>
        /// Writes nothing of its own when the base data fails to save. Otherwise the layout is the
        /// version number, then one flag per wall and, if the flag is set, that wall's record. For
        /// example, two floors with three and two walls give one Int32 and five flags. On success
        /// the writer is left open, so outStream stays usable; on failure it is closed, which also
        /// closes outStream.
        /// </summary>
        public override bool Save(FileStream outStream, int bdFileVersion)
        {
            if (base.Save(outStream, bdFileVersion))
            {
                BinaryWriter s = new BinaryWriter(outStream, Encoding.Unicode);

                try
                {
                    s.Write(din1053_1_2D_fileVersion);
                    foreach (Floor FL in floors)
                    {
                        foreach (Wall W in FL.walls)
                        {
                            if (W.NormVals != null)
                            {
                                s.Write((bool)true);

                                // A failing wall record stops the whole save, and records already
                                // written stay in the stream.
                                if (!((DIN4149_DIN1053_1_WallData)W.NormVals).Save(outStream))
                                {
                                    if (s != null)
                                    {
                                        s.Close();
                                    }

                                    return false;
                                }
                            }
                            else
                            {
                                s.Write((bool)false);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (s != null)
                    {
                        s.Close();
                    }

                    XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the base data first, then an Int32 that decides how the rest of the stream is
        /// read.
        /// </summary>
        public override bool Load(FileStream inStream)
        {
            int fileVersion = 0;
            BinaryReader s = null;

            try
            {
                if (base.Load(inStream))
                {
                    s = new BinaryReader(inStream, Encoding.Unicode);

                    fileVersion = s.ReadInt32();

                    // A leading Int32 equal to this fixed value means the stream holds no wall
                    // records. The stream is moved back four bytes so those bytes stay unread, and
                    // every wall gets default wall data.
                    if (1836597052 == fileVersion)
                    {
                        inStream.Seek(-4, SeekOrigin.Current);

                        foreach (Floor FL in floors)
                        {
                            foreach (Wall W in FL.walls)
                            {
                                W.NormVals = new DIN4149_DIN1053_1_WallData();
                            }
                        }                 

                        return true;
                    }
                    else if (1 == fileVersion || 2 == fileVersion)
                    {
                        foreach (Floor FL in floors)
                        {
                            foreach (Wall W in FL.walls)
                            {
                                bool givenFlag = s.ReadBoolean();

                                // Every wall gets fresh wall data even when its flag is false, so
                                // no wall keeps data from before the load.
                                W.NormVals = new DIN4149_DIN1053_1_WallData();

                                if (givenFlag && !((DIN4149_DIN1053_1_WallData)W.NormVals).Load(inStream, fileVersion))
                                {
                                    if (s != null)
                                    {
                                        s.Close();
                                    }

                                    return false;
                                }
                            }
                        }

                        return true;
                    }
                    else
                    {
                        // Any other version is refused; closing the reader also closes inStream.
                        s.Close();
                        XtraMessageBox.Show(Text_Common.ErrorMsg_Building_File_Not_Readable, Text_Common.ErrorMsgHeader_Building_File_Not_Readable, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                else if (s != null)
                {
                    s.Close();
                }

                return false;
            }
            catch (Exception ex)
            {
                if (s != null)
                {
                    s.Close();
                }

                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Always reports a severe flaw with the single-floor-mode message, whatever the building
        /// holds, and overwrites any text passed in s.
        /// </summary>
        public override PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            s = Text_DIN1053_1_2D.PlausibilityMsg_Nur_Einstockwerksmodus;
            return PlausibilityState.SevereFlaw;
        }

        /// <summary>
        /// Written by Save; Load accepts this value and also 1.
        /// </summary>
        protected static readonly int din1053_1_2D_fileVersion = 2;
    }
}
