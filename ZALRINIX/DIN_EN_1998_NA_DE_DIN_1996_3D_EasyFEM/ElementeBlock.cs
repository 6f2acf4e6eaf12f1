using System;
using System.Linq;
using System.IO;
using reportGeneration;
using EasyFEMCalc;
using static ZALRINIX.GenerateMesh;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Dieser Block betrifft den Aufbau jener Elemente, welche über die einzelnen Gitterpunkte (Nodes) gebildet wird.
    /// </summary>
    public class ElementeBlock : BlockWriter
    {
        protected InfoCadMatInfo matInfo;

        public ElementeBlock(BuildingDINfe building, BinaryWriter bw, InfoCadMatInfo matInfo)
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
                return "ELEMENTE";
            }
        }

        /// <summary>
        /// Each field is stored column-wise: one array per field, each with one entry for every
        /// element, all in elementList order.
        /// </summary>
        public override void Data()
        {
            try
            {
                Int(2);
                Int(4); // Anzahl der verwendeten Werte pro Element (Node1-4)

                Int(building.gm.elementList.Count); // Anzahl der Elemente
                Int(13); // Anzahl der Nachkommastellen
                Int(1);// Versionsnummer
                for (int i = 0; i < 52; i++)
                {
                    Char(' ');
                }

                for (int i = 0; i < building.gm.elementList.Count; i++) // * int 32 bit == 4byte
                {
                    Element e = building.gm.elementList[i];
                    // Element and node numbers are stored 1-based; new_number and newNodeN are
                    // 0-based.
                    Int(e.new_number + 1); // Number
                }
                for (int i = 0; i < building.gm.elementList.Count; i++)
                {
                    if (building.gm.elementList[i].eleType == ElementType.Triangle)
                    {
                        // Triangles (Surface3) get type 11 and every other element type gets 0;
                        // for triangles newNode4 is still written.
                        Int(11); // Typ (z(rot),y,x) für Dreieck
                    }
                    else
                    {
                        Int(0); // Typ (z(rot),y,x)
                    }
                }
                for (int i = 0; i < building.gm.elementList.Count; i++)
                {
                    Element e = building.gm.elementList[i];
                    Int(e.newNode1 + 1); // Node1 Number
                }
                for (int i = 0; i < building.gm.elementList.Count; i++)
                {
                    Element e = building.gm.elementList[i];
                    Int(e.newNode2 + 1); // Node2 Number
                }
                for (int i = 0; i < building.gm.elementList.Count; i++)
                {
                    Element e = building.gm.elementList[i];
                    Int(e.newNode3 + 1); // Node3 Number
                }
                for (int i = 0; i < building.gm.elementList.Count; i++)
                {
                    Element e = building.gm.elementList[i];
                    Int(e.newNode4 + 1); // Node4 Number
                }
                for (int i = 0; i < building.gm.elementList.Count; i++)
                {
                    Int(0); // Knicklänge (z,y)
                    Int(0);
                }
                for (int i = 0; i < building.gm.elementList.Count; i++)
                {
                    Element e = building.gm.elementList[i];
                    // The same material id goes out twice, once for the z field and once for the y
                    // field.
                    Int(matInfo.GetMatId(e)); // Materialnummer (z)
                }
                for (int i = 0; i < building.gm.elementList.Count; i++)
                {
                    Element e = building.gm.elementList[i];
                    Int(matInfo.GetMatId(e)); // Materialnummer (y)
                }
                for (int i = 0; i < building.gm.elementList.Count; i++)
                {
                    Int(0); // Elementwinkel
                    Int(0); // Elementwinkel
                }
                for (int i = 0; i < building.gm.elementList.Count; i++)
                {
                    // 65793 is 0x00010101, one byte set to 1 in each of the three low bytes.
                    Int(65793); // Elementüberlappung (Versatz); 00000001000000010000000100000001; Nun wurden zusätzlich h und b weiteleitungsflächen eingeführt. Somit muss der Element-Versatz
                }                // der Weiteleitungsflächen noch eingebaut werden. Allerdings aus eig. Erfahrung: Bisher hat es auch ohne funktioniert (selbst InfoCad/Infoplot)
                // Fixed trailer value; it does not change with the number of elements.
                Int(40452); // Checksumme
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
