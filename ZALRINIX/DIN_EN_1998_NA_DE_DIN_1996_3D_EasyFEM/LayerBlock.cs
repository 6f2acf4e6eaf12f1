/*
 * Writes a fixed table of 255 numbered layers with no names, followed by four spaces and a closing
 * constant.
 */
using System;
using System.IO;
using reportGeneration;
using EasyFEMCalc;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Dieser Block dient nur dem Aufbau des .gra-Files.
    /// </summary>
    public class LayerBlock : BlockWriter
    {
        public LayerBlock(BuildingDINfe building, BinaryWriter bw) : base(building, bw) { }

        public override string Desc
        {
            get
            {
                return "LAYERNAMEN";
            }
        }

        public override void Data()
        {
            try
            {
                Int(5);
                Int(36); // 36 Bytes je Layer
                // Equals the number of entries the loop below writes.
                Int(255);
                Int(1);
                Int(1);

                for (int l = 0; l < 255; l++)
                {
                    // The leading padding shrinks by one space per extra digit, so every entry has
                    // the same length. Layer 7 gets six spaces, layer 42 five and layer 120 four,
                    // each followed by a colon and the same trailing spaces.
                    if (l < 9)
                    {
                        String("      " + (l + 1).ToString() + ":                            ");
                    }
                    else if (l < 99)
                    {
                        String("     " + (l + 1).ToString() + ":                            ");
                    }
                    else
                    {
                        String("    " + (l + 1).ToString() + ":                            ");
                    }
                }
                String("    "); // Anzahl der Nachkommastellen
                Int(1496);
            }
            catch (Exception) { }
        }
    }
}
