using System;
using System.IO;
using reportGeneration;
using EasyFEMCalc;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Dieser Block enthält keine von uns verwendeten Informationen, sondern nur Zahlen, die wir an diesen Stellen auch einfügen.
    /// Zusätzlich wird hier die Blocknummer, in welcher sich die Daten befinden, vermerkt == 5.
    /// </summary>
    public class HeaderBlock : BlockWriter
    {
        public HeaderBlock(BuildingDINfe building, BinaryWriter bw) : base(building, bw) { }

        public override string Desc
        {
            get
            {
                return "InfoGraph";
            }
        }

        /// <summary>
        /// Twenty zero bytes, then the value 5 twice; the summary names 5 as the block where the
        /// data sits.
        /// </summary>
        public override void Data()
        {
            try
            {
                for (int i = 0; i < 5 * 4; i++)
                {
                    Byte(0);
                }
                Int(5);
                Int(5);
                UInt(240012);
                UInt(240012);
                UInt(23330025);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The header block has no Desc suffix; only its header, data and padding are written.
        /// </summary>
        public override void Suffix()
        {
        }
    }
}
