using System;
using System.IO;
using reportGeneration;
using EasyFEMCalc;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Dieser Block steht im Zusammenhang mit GetQuerSw(). Er erlaubt die Einstellung der einzelnen Themen (bei diesen wird die Fläche im Querschnitt berechnet).
    /// So können Flächen und Stäbe unterschiedlich skaliert werden.
    /// </summary>
    public class QuerSwBlock : BlockWriter
    {
        protected InfoCadMatInfo matInfo;

        public QuerSwBlock(BuildingDINfe building, BinaryWriter bw, InfoCadMatInfo matInfo) : base(building, bw) { try { this.matInfo = matInfo; } catch (Exception) { } }

        public override string Desc
        {
            get
            {
                return "QUERSW";
            }
        }

        public override void Data()
        {
            try
            {
                // The tables below are split into surface and beam parts, so FlaecheCount +
                // StabCount must equal TotalCount or the block changes length.
                int count = matInfo.TotalCount;
                Int(3);
                Int(4);

                Int(count);
                Int(8); // Agressivitätswert zur Darstellung // Also this looks at 8Byte chuncks ~= 64 (meaningless)
                Int(1);

                // 32 spaces here, against 40 in MatBlock and Mat2Block.
                for (int i = 0; i < 32; i++)
                {
                    Char(' ');
                }
                Byte(0);
                Byte(0);
                Byte(128);
                Byte(63);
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

                for (int i = 0; i < matInfo.FlaecheCount; i++)
                {
                    // 1073741824 is 0x40000000, the float 2.0; 1065353216 (0x3F800000) is 1.0.
                    Int(1073741824); // Dicke von Flächenthemen (wenn Querschnitt berechnet wird); hier 2 nun; davor 10
                }
                for (int i = 0; i < matInfo.StabCount; i++)
                {
                    Int(1065353216); // Dicke von Stabthemen; hier 1
                }
                for (int i = 0; i < matInfo.FlaecheCount; i++)
                {
                    Int(1045220557); // Dicke von Flächenthemen (wenn aufgeweitet wird); hier ~0.03
                }
                for (int i = 0; i < matInfo.StabCount; i++)
                {
                    Int(1065353216); // Dicke von Stabthemen; hier 1
                }
                for (int i = 0; i < matInfo.TotalCount; i++)
                {
                    Int(1065353216); // Dicke von unbekannten Dingen , oder beim Erstellen der .gra-File; ~ 1
                }
                for (int i = 0; i < matInfo.FlaecheCount; i++)
                {
                    Int(0); // genaues Flächenverhältnis als exp - 1; 0 für 2^-1 // Falls nicht aufgespannt, dann 2^0
                }
                for (int i = 0; i < matInfo.StabCount; i++)
                {
                    Int(1065353216); // explizites Stabverhältnis als exp - 1; 0 für 2^-1
                }
                for (int i = 0; i < matInfo.TotalCount; i++)
                {
                    Int(1065353216); // völlig unbestimmt, 16 für was genau?
                }
                for (int i = 0; i < matInfo.TotalCount; i++) // Wieder eine Checksumme?
                {
                    Int(0);
                    Int(0);
                }
                // Fixed trailer value; it does not change with count.
                Int(974); // Checksumme
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
