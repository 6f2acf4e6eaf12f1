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
                // Every per-material table below has TotalCount entries, so any change to the
                // material count changes the block length.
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
                // floats: 2, 2.5, 3, 3.5 ... as the third byte rises.
                Byte(0);
                Byte(0);
                Byte(128);
                Byte(63);
                // The third byte rises by 32 or 16 per step and wraps past 255 in the byte cast,
                // so the series only holds for a limited number of materials.
                for (int i = 0; i < count - 1; i++)
                {
                    if (i < 6)
                    {
                        Byte(0);
                        Byte(0);
                        if (i < 3)
                        {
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
                        Byte(0);
                        Byte(0);
                        Byte((byte)(16 * (i - 6)));
                        Byte(65);
                    }
                }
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
                for (int i = 0; i < count; i++)
                {
                    Int(0);
                    Int(0);
                    Int(0);
                }
                // Fixed trailer value; it does not change with count.
                Int(452); // Checksumme
            }
            catch (Exception)
            {
            }
        }
    }
}
