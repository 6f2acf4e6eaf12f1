/*
 * Writes a constant payload of three bytes after the standard leading fields, then four closing
 * bytes; nothing depends on the building.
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
    /// Dieser Block erhält keine Choords oder anderen Informationen, er ist nur zum Aufbau von .gra nötig.
    /// </summary>
    public class TeilsichtenBlock : BlockWriter
    {
        public TeilsichtenBlock(BuildingDINfe building, BinaryWriter bw) : base(building, bw) { }

        public override string Desc
        {
            get
            {
                return "TEILSICHTEN";
            }
        }

        public override void Data()
        {
            try
            {
                Int(5);
                Int(1);
                // 3 is the length of the bytes 1, 0, 0 below; the four bytes after them are not
                // counted.
                Int(3);
                Int(1);
                Int(1);
                String("    "); // Nachkommastellen == 4
                Byte(1);
                Byte(0);
                Byte(0);
                Byte(184);
                Byte(7);
                Byte(0);
                Byte(0);
            }
            catch (Exception) { }
        }
    }
}
