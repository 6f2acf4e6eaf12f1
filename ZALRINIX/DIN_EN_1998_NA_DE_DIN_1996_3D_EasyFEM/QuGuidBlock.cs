/*
 * Holds two writers for the same block name. EmptyQuGuidBlock writes a fixed payload with no
 * entries, while QuGuidBlock writes one 21-byte entry per material up to matInfo.TotalCount. Both
 * share the same leading fields and the closing constant 1054.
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
    /// Wird nicht verwendet.
    /// </summary>
    public class EmptyQuGuidBlock : BlockWriter
    {
        public EmptyQuGuidBlock(BuildingDINfe building, BinaryWriter bw) : base(building, bw) { }

        public override string Desc
        {
            get
            {
                return "QUGUID";
            }
        }

        public override void Data()
        {
            try
            {
                Int(5);
                Int(1);
                // 6 equals the payload that follows the four spaces: one int and two zero bytes.
                Int(6);
                Int(1);
                Int(1);
                String("    ");
                Int(1);
                Byte(0);
                Byte(0);
                Int(1054);
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Dieser Block beinhaltet die Farben so wie die Namen der einzelnen Katalog-Informationen.
    /// </summary>
    public class QuGuidBlock : BlockWriter
    {
        private InfoCadMatInfo matInfo;

        public QuGuidBlock(BuildingDINfe building, BinaryWriter bw, InfoCadMatInfo matInfo)
            : base(building, bw)
        {
            try
            {

                this.matInfo = matInfo;
            }
            catch (Exception)
            {
            }
        }

        public override string Desc
        {
            get
            {
                return "QUGUID";
            }
        }

        public override void Data()
        {
            try
            {
                int count = matInfo.TotalCount;


                Int(5);
                Int(1);
                // 6 equals the bytes of the Int(1) and the 16-bit count written next.
                Int(6);
                Int(1);
                Int(1);
                String("    ");
                Int(1); // Nachkommastellen == 4

                // The count is stored in 16 bits; above 32767 the cast wraps to a negative value,
                // while the loop still writes every entry.
                ShortInt((Int16)count);
                // Each entry is 21 bytes: the one-based number, the color byte, the number again
                // and three ints; 3 materials give 63 bytes after the count.
                for (int i = 0; i < count; i++)
                {
                    Int(i + 1); // Nummer des Themas
                    Byte(2); // Farb-Nummer: StandartFarben == 2

                    Int(i + 1); // Nummer des Themas
                    Int(0); // Pattern eines Themas
                    Int(0);
                    Int(16777215); // Strichfarbe eines Themas
                }
                Int(1054);
            }
            catch (Exception) { }
        }
    }
}
