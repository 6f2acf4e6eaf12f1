/*
 * Builds a block that links nodes and materials into one chained structure. EmptySystemArBlock
 * writes a fixed payload with no nodes or materials. SystemArBlock writes a fixed prefix, then
 * NodeBlock, FlaecheMatBlock and, when Stab materials exist, StabMatBlock. Each material section
 * writes 16-bit back references computed from the node count and the number of Flaeche materials.
 * Flaeche materials take the global numbers 1 to FlaecheCount and Stab materials follow them. Data
 * finally patches the payload length into a placeholder at a fixed offset.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using reportGeneration;
using EasyFEMCalc;
using static ZALRINIX.GenerateMesh;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Dieser Block dient dem Einlesen von benötigten Einstellungen des .gra-Files. Wir verwenden ihn nicht.
    /// </summary>
    public class EmptySystemArBlock : BlockWriter
    {
        public EmptySystemArBlock(BuildingDINfe building, BinaryWriter bw) : base(building, bw) { }

        public override string Desc
        {
            get
            {
                return "SYSTEM_AR";
            }
        }

        public override void Data()
        {
            try
            {
                Int(5);
                Int(1);
                // 24 is the payload length: the name length byte, nine name bytes, three ints and
                // two bytes. The Int(1454) after them is not counted.
                Int(24);
                Int(1);
                Int(1);
                String("    "); // Anzahl der Nachkommastellen
                Byte(9);
                String("SYSTEM_AR");
                Int(2);
                Int(1);
                Int(0);
                Byte(0);
                Byte(0);
                Int(1454);
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Dieser Block dient dem Aufbau des Systems, sodass InfoCAD/Infoplot dieses einlesen können. Hier werden die einzelnen Faces und Lines verkettet.
    /// Dieser Block ergibt sich aus der Erfahrung mittels InfoCAD/Infoplot-Entwicklungsfunktionen:
    /// Report -> Systemtabelle. Somit erhält man diese Informationen.
    /// </summary>
    public class SystemArBlock : BlockWriter
    {
        private InfoCadMatInfo matInfo;


        public SystemArBlock(BuildingDINfe building, BinaryWriter bw, InfoCadMatInfo matInfo)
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
                return "SYSTEM_AR";
            }
        }

        /// <summary>
        /// Writes the node count and class tag, then every node with its one-based number and three
        /// doubles. Each node but the last also names the next node's number and two marker bytes,
        /// so the nodes form a chain in list order.
        /// </summary>
        private void NodeBlock()
        {
            try
            {
                // Uses RInt, so the two 16-bit halves of the count are swapped; 100 nodes give 00
                // 00 64 00 on a little-endian machine.
                RInt(building.gm.nodeList.Count); // NumberOfNodes
                Int(1); // NumberOfConnections == 1
                // Class tags follow one layout: bytes 255 255, a short 1, a short holding the
                // length of the class name, then the name, here 7 for CKnoten. CSH46, CFEQu,
                // CBetonDinC and CStabQu use the same pattern.
                Byte(255);
                Byte(255);
                ShortInt(1);
                ShortInt(7);
                String("CKnoten"); // Because everything is written as cknoten

                for (int i = 0; i < building.gm.nodeList.Count; i++)
                {
                    Node n = building.gm.nodeList[i];

                    // The last node has no successor, so it stops after its coordinates. With one
                    // node only that short form is written, and with none the loop writes nothing.
                    if (i < building.gm.nodeList.Count - 1)
                    {
                        Int(1); //NumberofOtherConnectedNodes
                        Int(n.newNumber + 1); // Number of Node
                        Double(n.x);
                        Double(n.y);
                        Double(n.z);
                        Int(building.gm.nodeList[i + 1].newNumber + 1); // Number of the next Node
                        Byte(3);
                        Byte(128);
                    }
                    else
                    {
                        Int(1);
                        Int(n.newNumber + 1);
                        Double(n.x);
                        Double(n.y);
                        Double(n.z);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the fixed settings record of one Stab material; only the two material numbers
        /// depend on nr, the zero-based global material index.
        /// </summary>
        private void StabSubMatBlock(int nr)
        {
            try
            {
                Int(2);
                // This is the one-based material number, while Int(nr) further down is zero-based;
                // with nr 3 they are 4 and 3.
                Int(nr + 1);
                Double(0);
                Double(0);
                Double(0);
                Double(0);
                Int(1083129856); // 10.1972 Massstab in x-Richtung // 0 01000001 00100000000000000000000
                Int(0);
                Int(1083129856); // 10.1972 Massstab in y-Richtung
                Int(0);
                Int(1083129856); // 10.1972 Massstab in z-Richtung
                Int(0);
                Int(0);
                Int(0);
                Int(0);
                Int(0);
                Int(0);
                Int(1);
                Int(0);
                Int(0);
                UInt(2576980378); // 0.01 Winkelscheitelkreisradius in x-Richtung // 0 01111111 10100011110101110000101
                UInt(1072273817); // 1.01 //
                Int(0);
                Int(0);
                Int(1);
                Int(21);
                UInt(2576980378); // 0.01
                UInt(1070176665); // 1.1 x-Richtung^^
                Int(0);
                Int(1086607360); // 45° Winkeleindringung;  //0 01000011 00101101000000000000000
                Int(0);
                Int(0);
                Int(0);
                ShortInt(0);
                Byte(2);
                Int(nr); // number of matlib 0 1
                Int(0);
                Int(0);
                Int(16777215); // white
                Int(4); // Flächenanzahl
                // Writes seven pairs of a zero int and the same constant, 56 bytes, followed by
                // three zero ints.
                for (int j = 0; j < 7; j++) //0 01111110 00000000000000000000000
                {
                    Int(0);
                    Int(1072693248); // Flächenart Type (0 = null, 1 = normal, -1 = mirrored)
                }
                Int(0);
                Int(0);
                Int(0);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same record as StabSubMatBlock up to the area count, but with one area entry instead of
        /// seven pairs.
        /// </summary>
        private void FlaecheSubMatBlock(int nr)
        {
            try
            {
                Int(2);
                Int(nr + 1); // Materialnummer
                Double(0);
                Double(0);
                Double(0);
                Double(0);
                Int(1083129856); // 10.1972 // Massstab in x-Richtung
                Int(0);
                Int(1083129856); // Massstab in y-Richtung
                Int(0);
                Int(1083129856); // Massstab in z-Richtung
                Int(0);
                Int(0); // Winkel in zy-Eben
                Int(0);
                Int(0);
                Int(0);
                Int(0);
                Int(0);
                Int(1);
                Int(0);
                Int(0);
                UInt(2576980378); // 0.01 Winkelscheitelkreisradius in x-Richtung // 0 01111111 10100011110101110000101
                UInt(1072273817); // 1.01 Winkelscheitelkreisradius in y-Richtung
                Int(0);
                Int(0);
                Int(1);
                Int(21);
                UInt(2576980378); // 0.01
                UInt(1070176665); // 1.1 x-Richtung^^
                Int(0);
                Int(1086607360); // 45° Winkeleindringung;  //0 01000011 00101101000000000000000
                Int(0);
                Int(0);
                Int(0);
                ShortInt(0); //fläche ohne Matloch -> rot-Einstellungen
                Byte(2); // Typ des Materials == Fläche
                Int(nr);
                Int(0);
                Int(0);
                Int(16777215); // white
                Int(1); // Flächenanzahl
                UInt(2576980378); // 0.01
                UInt(1070176665); // 1.1 x-Richtung^^
                Int(0);
                Int(1072693248); // Flächenart Type (0 = null, 1 = normal, -1 = mirrored)
                Int(0);
                Int(0); // Nur bei Style > 4
                Int(1072693248); // 0 01111111 00000000000000000000000 // Zeilenumbruch
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the material count, the CFEQu tag and the header of the first Flaeche material,
        /// then one settings record per Flaeche material. Between records it writes the next
        /// material's header, framed by two back references.
        /// </summary>
        private void FlaecheMatBlock()
        {
            try
            {
                int flaecheCount = matInfo.FlaecheCount;

                ShortInt((Int16)matInfo.TotalCount);
                Int(1);
                Byte(255);
                Byte(255);
                ShortInt(1);
                ShortInt(5);
                String("CFEQu");
                Int(7);
                Int(1);
                string s = matInfo.FlaecheName(0);
                // Names carry a one-byte length prefix; a name over 255 characters stores its
                // length modulo 256, while all characters are still written.
                Byte((byte)s.Length);
                String(s);
                Int(0);
                Byte(255);
                Byte(255);
                ShortInt(1);
                ShortInt(10);
                String("CBetonDinC");
                for (int i = 0; i < matInfo.FlaecheCount; i++)
                {
                    if (i < matInfo.FlaecheCount - 1)
                    {
                        FlaecheSubMatBlock(i);
                        Int(i + 2);
                        // 32768 sets the top bit of the 16-bit value. With 100 nodes the first
                        // reference is 32768 + 100 + 4 = 32872, and the second, after the name, is
                        // 32874. Past 32763 nodes the sum exceeds 65535 and the UInt16 cast wraps.
                        int eof = 32768 + building.gm.nodeList.Count + 2 + 2;
                        // EOF bei node

                        UShortInt((UInt16)eof);
                        Int(7);
                        // i + 2 is the one-based number of the next material, since i is
                        // zero-based and i + 1 is the current one.
                        Int(i + 2);
                        string s2 = matInfo.FlaecheName(i + 1);
                        Byte((byte)s2.Length);
                        String(s2);
                        Int(0);
                        eof += 2;


                        // EOF bei node -> fläche
                        UShortInt((UInt16)eof);
                    }
                    else
                    {
                        FlaecheSubMatBlock(i);
                        // After the last Flaeche record, the next number is written only when Stab
                        // materials follow; with 3 Flaeche materials this writes 4.
                        if (matInfo.StabCount > 0)
                        {
                            Int(i + 2);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// With betonKenner true, the count fields and the CBetonDinC tag are left out and a back
        /// reference takes the tag's place. With false they are written as in FlaecheMatBlock.
        /// </summary>
        private void StabMatBlock(bool betonKenner)
        {
            try
            {

                int stabCount = matInfo.StabCount;
                if (!betonKenner)
                {
                    ShortInt((Int16)stabCount);
                    Int(stabCount);
                }

                Byte(255);
                Byte(255);
                ShortInt(1);
                ShortInt(7);
                String("CStabQu");
                Int(7);
                // Stab materials are numbered after the Flaeche materials, so the first one is
                // FlaecheCount + 1; 3 Flaeche materials give 4.
                Int(matInfo.FlaecheCount + 1);
                string s = matInfo.StabName(0);
                Byte((byte)s.Length);
                String(s);
                Int(0);
                if (!betonKenner)
                {
                    Byte(255);
                    Byte(255);
                    ShortInt(1);
                    ShortInt(10);
                    String("CBetonDinC");
                }
                else
                {
                    // Equals the second reference FlaecheMatBlock writes, 32768 + nodes + 6; with
                    // 100 nodes both are 32874.
                    int eof = 32768 + building.gm.nodeList.Count + 4 + 2;
                    UShortInt((UInt16)eof);
                }
                for (int i = matInfo.FlaecheCount; i < matInfo.TotalCount; i++)
                {
                    if (i < matInfo.TotalCount - 1)
                    {
                        StabSubMatBlock(i);
                        Int(i + 2);

                        // 100 nodes and 3 Flaeche materials give 32768 + 100 + 6 + 6 = 32880. With
                        // no Flaeche materials the step below lowers it by 2 to 32872.
                        int eof = 32768 + building.gm.nodeList.Count + (2 * matInfo.FlaecheCount) + 4 + 2;
                        // EOF bei fläche    
                        if (matInfo.FlaecheCount == 0)
                        {
                            eof -= 2;
                        }
                        UShortInt((UInt16)eof);

                        Int(7);
                        Int(i + 2);
                        // Name of the next Stab material; with 3 Flaeche materials and i = 3 this
                        // is StabName(1).
                        string s2 = matInfo.StabName(i - matInfo.FlaecheCount + 1);
                        Byte((byte)s2.Length);
                        String(s2);
                        Int(0);

                        // The reference after the name drops the Flaeche term again, so with 100
                        // nodes it is 32874 regardless of FlaecheCount.
                        eof = 32768 + building.gm.nodeList.Count + 4 + 2;
                        // EOF bei fläche -> stab
                        UShortInt((UInt16)eof);
                    }
                    else
                    {
                        StabSubMatBlock(i);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public override void Data()
        {
            try
            {
                Int(5);
                Int(1);
                Int(187);
                Int(1);
                Int(1);
                String("    "); // Anzahl der Nachkommastellen
                // cp is 64 here, 40 header bytes plus the 24 written above, so the counted payload
                // starts at the name length byte.
                int cp = byteList.Count;
                Byte(9);
                String("SYSTEM_AR");
                Int(2);
                Int(1);
                ShortInt(1);
                Byte(255);
                Byte(255);
                ShortInt(1);
                ShortInt(5);
                String("CSH46");
                Byte(2);
                Byte(1);
                Byte(1);
                Byte(1);
                UInt(4294967214);
                UInt(4294967214);
                UInt(4294967214);
                UInt(4294967214);

                NodeBlock();
                FlaecheMatBlock();
                // Called with true, so the Stab section starts with a back reference instead of a
                // second count and the CBetonDinC tag; without Stab materials the section is
                // skipped.
                if (matInfo.StabCount > 0)
                {
                    StabMatBlock(true);
                }
                Byte(174); // EOF
                Byte(5);
                Byte(0);
                Byte(0);

                // Stores the payload length from cp to the end, without the four closing bytes.
                // Offsets 48 to 51 hold the Int(187) written above, after 40 header bytes and two
                // ints, so 187 is only a placeholder. This holds because CreateBlock calls Header,
                // which always writes 40 bytes, before Data.
                byte[] arr = BitConverter.GetBytes(byteList.Count - 4 - cp);
                byteList[48] = arr[0];
                byteList[49] = arr[1];
                byteList[50] = arr[2];
                byteList[51] = arr[3];
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
