/*
 * Holds the per-wall norm values for this building variant and moves them to and from a binary
 * file. The nested wall-data type adds a foot excentricity to the head excentricity, middle
 * excentricity and bracing-wall list it inherits. Save and Load must agree field by field: Save
 * writes the layout that Load reads as file version 2, while version 1 records lack the foot
 * value. Both methods report failures in a message box and return false instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ZALRINIX.Properties;



namespace ZALRINIX
{
    /// <summary>
    /// Only passes the norm name on to its base; here it serves as the host of the nested wall-data
    /// type.
    /// </summary>
    public class Building_DIN1053_1_base : BuildingDINcomp_base
    {
        public Building_DIN1053_1_base(string normName) : base(normName)
        { }


        #region DIN4149_DIN1053_1_WallData

        /// <summary>
        /// The edit control attaches one of these to each wall whose NormVals is still null, and it
        /// casts NormVals to this type to read or write the foot excentricity.
        /// </summary>
        public class DIN4149_DIN1053_1_WallData : DINcomp_base_WallData
        {
            /// <summary>
            /// Planned excentricity at the wall foot as a whole number, shown in mm by the edit
            /// control; it starts at 0.
            /// </summary>
            private int _regularExcentricityFoot;


            public DIN4149_DIN1053_1_WallData() : base()
            {
                _regularExcentricityFoot = 0;
            }

            /// <summary>
            /// Inherited values are copied by the base constructor, then the foot value here; a
            /// null original yields a foot value of 0, as the parameterless constructor does.
            /// </summary>
            public DIN4149_DIN1053_1_WallData(DIN4149_DIN1053_1_WallData orig) : base(orig)
            {
                if (orig != null)               // Vom Kopierkonstruktor angelegtes Objekt nachziehen
                {
                    _regularExcentricityFoot = orig._regularExcentricityFoot;  // Normspezifisch
                }
                else                            // Default, wenn nicht von Kopierkonstruktor angelegt
                {
                    _regularExcentricityFoot = 0;
                }
            }

            public int RegularExcentricityFoot { get { return _regularExcentricityFoot; } set { _regularExcentricityFoot = value; } }


            //==================================
            // File Write
            //==================================
            public override bool Save(FileStream outStream)
            { 
                // BinaryWriter writes each int as four little-endian bytes, so with bracing walls
                // 3 and 7 the record is head, middle, foot, 2, 3, 7, which is 24 bytes. On success
                // the writer is not closed, so the stream stays usable for the caller's next
                // record.
                BinaryWriter stage = new BinaryWriter(outStream, Encoding.Unicode);
                try
                {
                    stage.Write(_regularExcentricity);
                    stage.Write(_regularExcMiddle);
                    stage.Write(_regularExcentricityFoot);
                    stage.Write(_bracingWalls.Count);
                    foreach (int w in _bracingWalls)
                    {
                        stage.Write(w);
                    }
                }
                catch (Exception e)
                {
                    if (stage != null) stage.Close();
                    XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }

            //=======================================
            // File Load
            //=======================================
            public virtual bool Load(FileStream inStream, int fileversion)
            {
                BinaryReader stage = null;
                try
                {
                    stage = new BinaryReader(inStream, Encoding.Unicode);

                    // The version number picks the field layout; the bracing-wall IDs read here
                    // are added to whatever the list already holds.
                    switch (fileversion)
                    {
                        // Version 1 records have no foot value, so the foot excentricity keeps its
                        // constructor value, 0 for a freshly built object.
                        case 1:
                            {
                                _regularExcentricity = stage.ReadInt32();
                                _regularExcMiddle = stage.ReadInt32();
                                int num1 = stage.ReadInt32();
                                for (int i = 0; i < num1; i++)
                                {
                                    _bracingWalls.Add(stage.ReadInt32());
                                }
                                break;
                            }
                        case 2:
                            {
                                _regularExcentricity = stage.ReadInt32();
                                _regularExcMiddle = stage.ReadInt32();
                                _regularExcentricityFoot = stage.ReadInt32();
                                int num1 = stage.ReadInt32();
                                for (int i = 0; i < num1; i++)
                                {
                                    _bracingWalls.Add(stage.ReadInt32());
                                }
                                break;
                            }
                        // Closing the reader also closes the underlying stream, so after an
                        // unknown version the caller cannot read further records from it.
                        default:
                            {
                                stage.Close();
                                XtraMessageBox.Show(Text_Common.ErrorMsg_Building_File_Not_Readable, Text_Common.ErrorMsgHeader_Building_File_Not_Readable, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                    }
                    return true;
                }
                catch (Exception e)
                {
                    if (stage != null) stage.Close();
                    XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

        }   // verschachtelte Klasse DIN4149_DIN1053_1_WallData

        #endregion
    }
}
