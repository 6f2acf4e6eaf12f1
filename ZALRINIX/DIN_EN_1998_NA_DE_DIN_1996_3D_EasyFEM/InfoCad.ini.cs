/*
 * Fills one block with a constant payload: no value comes from the building or the material data,
 * so these bytes are identical in every file written.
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
    /// Dieser Block ist wie die TEILSICHTEN zu bewerten.
    /// </summary>
    public class IniBlock : BlockWriter
    {

        public IniBlock(BuildingDINfe building, BinaryWriter bw) : base(building, bw) { }

        public override string Desc
        {
            get
            {
                return "INFOCAD.INI";
            }
        }

        public override void Data()
        {
            try
            {
                Int(5);
                Int(1);
                // 115 is the payload length after the four-character field, minus its last four
                // bytes: the writes from the first Byte(255) to the final Byte(0) total 119 bytes.
                // The same count-then-four-more-bytes layout appears in EmptySystemArBlock (24)
                // and EmptyQuGuidBlock (6).
                Int(115);
                Int(1);
                Int(1);
                String("0003");
                Byte(255);
                Byte(255);
                Byte(255);
                Byte(255);
                Int(8);
                UInt(262160);
                UInt(3539053052);
                UInt(1062232653);
                UInt(3539053052);
                UInt(1064329805);
                Int(0);
                Int(0);
                UInt(3539053052);
                UInt(1063281229);
                Int(1);
                UInt(1202590843);
                UInt(1066695393);
                UInt(2576980378);
                UInt(1069128089);
                UInt(2576980378);
                UInt(1069128089);
                UInt(3539053052);
                UInt(1062232653);
                UInt(3539053052);
                UInt(1063281229);
                Int(7);
                Int(0);
                Int(0);
                Int(0);
                UInt(327680);
                Int(0);
                UInt(67108864);
                Byte(6);
                Byte(0);
                Byte(0);
            }
            catch (Exception) { }
        }
    }
}
