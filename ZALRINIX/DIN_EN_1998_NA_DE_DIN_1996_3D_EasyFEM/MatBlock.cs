/*
 * Writes the material table: a float series numbering the materials 1 to matInfo.TotalCount, six
 * arrays with one constant value per material, three zero ints per material and a closing
 * constant. Only the array lengths depend on the data; no value is read from the materials
 * themselves.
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
    /// Dieser Block ist nur für firmeninterne Ergebnisdarstellung (ObjektWerte -> Dickenverhältnisse) relevant.
    /// </summary>
    public class MatBlock : BlockWriter
    {
        private InfoCadMatInfo matInfo;

        public MatBlock(BuildingDINfe building, BinaryWriter bw, InfoCadMatInfo matInfo) : base(building, bw) { try { this.matInfo = matInfo; } catch (Exception) { } }

        public override string Desc
        {
            get
            {
                return "MAT";
            }
        }

        public override void Data()
        {
            try
            {
                // TotalCount fixes every array length below. With 0 materials only the leading
                // 1.0f of the series is written and all arrays are empty.
                int count = matInfo.TotalCount;
                Int(3);
                Int(4);

                Int(count);
                Int(10);// Anzahl der Nachkommastellen
                Int(1);
                for (int i = 0; i < 40; i++)
                {
                    Char(' ');
                }
                // The first entry is 1.0f (bytes 00 00 80 3F); the loop writes count - 1 more
                // floats: 2, 3, 4 ... up to count.
                Byte(0);
                Byte(0);
                Byte(128);
                Byte(63);
                // 2 to 7 are spelled out byte by byte; from 8 on each value is written as a whole
                // float, so the series continues for any number of materials.
                for (int i = 0; i < count - 1; i++)
                {
                    if (i < 6)
                    {
                        Byte(0);
                        Byte(0);
                        if (i < 3)
                        {
                            // Worked values: i = 1 writes 00 00 40 40, the float 3.0. i = 4 takes
                            // the else branch with 160 + 32 = 192 and writes 00 00 C0 40, the
                            // float 6.0.
                            Byte((byte)(64 * i));
                        }
                        else
                        {
                            Byte((byte)(160 + 32 * (i - 3)));
                        }
                        Byte(64);
                    }
                    else
                    {
                        Int(BitConverter.ToInt32(BitConverter.GetBytes((float)(i + 2)), 0));
                    }
                }
                // Each following array has exactly count entries in the same order, so they stay
                // parallel to the series above.
                for (int i = 0; i < count; i++)
                {
                    Int(1065353216); // 1
                }
                for (int i = 0; i < count; i++)
                {
                    Int(1187153920); // 110
                }
                for (int i = 0; i < count; i++)
                {
                    Int(1176666112); // 90
                }
                for (int i = 0; i < count; i++)
                {
                    Int(1045220557); // 0.03
                }
                for (int i = 0; i < count; i++)
                {
                    Int(925353388); // 0.00001
                }
                for (int i = 0; i < count; i++)
                {
                    Int(1103626240); // 45
                }
                // Three zero ints per material, 12 bytes each, close the per-material data before
                // the checksum.
                for (int i = 0; i < count; i++)
                {
                    Int(0);
                    Int(0);
                    Int(0);
                }
                Int(452); // Checksumme
            }
            catch (Exception)
            {
            }
        }
    }
}
