/*
 * Writes a per-material table whose size follows matInfo.TotalCount but whose values are
 * constants. It holds the numbers 1 to count as floats, then a zero int and a fixed value per
 * material, then seven zero ints per material.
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
    /// Dieser Block ist wie MatBlock nur für firmeninterne Zwecke.
    /// </summary>
    public class Mat2Block : BlockWriter
    {
        private InfoCadMatInfo matInfo;

        public Mat2Block(BuildingDINfe building, BinaryWriter bw, InfoCadMatInfo matInfo) : base(building, bw) { try { this.matInfo = matInfo; } catch (Exception) { } }

        public override string Desc
        {
            get
            {
                return "MAT2";
            }
        }

        public override void Data()
        {
            try
            {
                int count = matInfo.TotalCount;

                Int(3);
                Int(4);
                Int(count);
                Int(10);
                Int(1);
                for (int i = 0; i < 40; i++)
                {
                    Char(' ');
                }
                Byte(0);
                Byte(0);
                Byte(128);
                Byte(63);
                // Continues the float series 2, 3, ... up to count. For i below 6 the bytes are
                // spelled out as 00 00, then 0, 64, 128, 160, 192 or 224, then 64, which are 2.0f
                // to 7.0f. From i = 6 on, the float's bit pattern goes through Int. With count 0
                // or 1 only the leading 1.0f is written.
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
                        Int(BitConverter.ToInt32(BitConverter.GetBytes((float)(i + 2)), 0));
                    }
                }
                for (int i = 0; i < count * 4; i++)
                {
                    Byte(0);
                }
                for (int i = 0; i < count; i++)
                {
                    Int(1061997773); // ~ 0.022
                }
                // 28 bytes per material, i.e. seven zero ints each.
                for (int i = 0; i < count * 28; i++)
                {
                    Byte(0);
                }
                Int(552);
            }
            catch (Exception)
            {
            }
        }
    }
}
