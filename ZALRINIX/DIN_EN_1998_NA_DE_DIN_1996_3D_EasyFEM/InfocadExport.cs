/*
 * Writes the finite-element model, its loads and, when results exist, the wall forces into a
 * CarlosAg ExcelXmlWriter workbook, one worksheet per data kind. Export is the only public entry
 * point. It resets the per-instance material state and then builds the sheets top to bottom. Along
 * the way it calls CreateMatList, FillJoistMats and FillProfileList in that fixed order. Material
 * ids, joist material ids and cross-section numbers form one running sequence, so each step
 * depends on the counts left by the one before. GetPointNumber resolves joist polyline points to
 * mesh nodes, and ProfileNr maps a wall to its cross-section number. The file is written only by
 * the single Save call after every sheet has been built.
 */
using CarlosAg.ExcelXmlWriter;
using EasyFEMCalc;
using GenerateMesh_v2;
using ZALRINIX.Properties;
using PrepareMesh_v2;
using Structures;
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public partial class InfocadExport
    {
        private Dictionary<int, int> slabMats = new Dictionary<int, int>();
        private Dictionary<int, int> roofMats = new Dictionary<int, int>();
        private Dictionary<int, int> wallMats = new Dictionary<int, int>();
        private Dictionary<int, int> supMats = new Dictionary<int, int>();
        /// <summary>
        /// Maps a joist Material.Id to the material id it was given in matList. A material shared
        /// by several joists, even on different floors, therefore gets only one Materialinfo row.
        /// FillJoistMats fills it, and Export clears it at the start of each export.
        /// </summary>
        private Dictionary<int, int> joistMats = new Dictionary<int, int>();
        /// <summary>
        /// Rows of the Materialinfo sheet, in output order: the FE materials from CreateMatList
        /// first, then the joist materials appended by FillJoistMats. Its Count is also the offset
        /// for cross-section numbers, so it must be complete before FillProfileList, the section
        /// sheet and ProfileNr use it.
        /// </summary>
        private List<MatInfo> matList = new List<MatInfo>();
        /// <summary>
        /// Last material id handed out to a joist material. Export sets it to matList.Count once
        /// the FE materials are in, and FillJoistMats increments it before each new joist material.
        /// With five FE entries in matList, the first joist material gets id 6 and the second gets
        /// 7.
        /// </summary>
        private int matId;
        /// <summary>
        /// Set at the start of Export. FillProfileList, FillJoistMats and GetPointNumber read
        /// floors, walls, joists and the gm mesh through this field, so none of them may run before
        /// Export assigns it.
        /// </summary>
        private Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building;
        private DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm;
        /// <summary>
        /// Assigned in Export along with building. Export reads nodes, elements, couplings and
        /// element ranges through its gm and pm members.
        /// </summary>
        private EasyFEMCalc femCalc;
        /// <summary>
        /// Densities read from joist materials are divided by this before export.
        /// </summary>
        private double bulkDensityFactor = 101.9367991845056;

        /// <summary>
        /// One rectangular wall cross-section, identified by wall length and scaled material width.
        /// Export divides both values by 100 when it writes polygon corners and labels. Only
        /// FillProfileList and ProfileNr compare pairs, and both use exact equality on the two
        /// fields.
        /// </summary>
        public class ProfilePair
        {
            public double width;
            public double length;
        }
        /// <summary>
        /// Distinct wall cross-sections, kept in the order FillProfileList first meets them. An
        /// entry's index + matList.Count + 1 is its number on both the Querschnittspolygone and the
        /// Bemessungsobjekte sheets.
        /// </summary>
        private List<ProfilePair> profileList = new List<ProfilePair>();

        /// <summary>
        /// One row of the Materialinfo sheet. Export writes the fields in this column order, which
        /// differs from the declaration order: id, name, matType, beton, a, emod, ro, ro2, alphat,
        /// q, Ix, Iy, Iz. The string fields start as empty strings, so a field that is never set
        /// becomes an empty cell.
        /// </summary>
        private class MatInfo
        {
            public int id;
            public string name = "";
            public string matType = "";
            /// <summary>
            /// Written under "Dicke/Fläche". FE materials take it from the profile area at the same
            /// list position. Joist materials take it from their cross-section area property.
            /// </summary>
            public double a;
            public string beton = "";
            /// <summary>
            /// Kept as read from the material. The division by 1000 happens only when the
            /// Materialinfo row is written.
            /// </summary>
            public double emod;
            public double alphat;
            /// <summary>
            /// Written under "Gamma [kN/m³]". For joists it is the bulk density divided by
            /// bulkDensityFactor. For FE materials it is the material's ro value unchanged.
            /// </summary>
            public double ro;
            /// <summary>
            /// Written under "Gamma 2". Only Body and Foundation materials set it. Wall, Line and
            /// joist entries write 0.
            /// </summary>
            public double ro2;
            /// <summary>
            /// Written under "Querdehn". FE materials take it from m.q, and joists take it from
            /// their transverse contraction property.
            /// </summary>
            public double q;
            /// <summary>
            /// Ix, Iy and Iz are set only for beam entries (Line materials and joists). Shell
            /// entries keep 0 in all three columns.
            /// </summary>
            public double Ix;
            public double Iy;
            public double Iz;
        }

        /// <summary>
        /// This writes the whole model to fileName in a fixed sheet order. Any exception along the
        /// way leaves the workbook unsaved and is passed on to the caller.
        /// </summary>
        public void Export(EasyFEMCalc femCalc, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm, string fileName)
        {
            // The catch below only rethrows. Any exception therefore reaches the caller with its
            // original stack, book.Save is never reached, and no file is written or overwritten.
            try
            {
                // These fields are assigned before any helper runs, because the private helpers
                // read the model through them rather than through parameters.
                this.building = building;
                this.norm = norm;
                this.femCalc = femCalc;
                // These lists are reset so that a second export on the same instance starts
                // numbering and materials fresh.
                matId = 0;
                // CreateMatList also clears matList itself. Clearing joistMats matters more,
                // because a leftover key would stop FillJoistMats from adding that joist
                // material's row again.
                matList.Clear();
                slabMats.Clear();
                roofMats.Clear();
                wallMats.Clear();
                supMats.Clear();
                joistMats.Clear();
                // The Finite-element materials go into matList first, so their ids (list index +
                // 1) line up with the material numbers written for elements as newMatNr + 1. Joist
                // materials are appended afterwards by FillJoistMats.
                CreateMatList(femCalc.materialList, femCalc.profileList);
                matId = matList.Count;
                // The creation timestamp is the local time of the export.
                Workbook book = new Workbook();
                //Set document properties 
                book.Properties.Created = DateTime.Now;
                //Add some styles to the workbook 
                WorksheetStyle s = book.Styles.Add("Header1");
                s.Font.Bold = true;
                s.Alignment.Horizontal = StyleHorizontalAlignment.Center;

                //Add a new worksheet to the workbook 
                Worksheet sheet = book.Worksheets.Add("Knoten");

                // One row variable is reused for every sheet. Each Rows.Add appends a new row and
                // returns it, so an Add whose result gets no cells leaves a blank separator row in
                // the sheet.
                WorksheetRow row = null;

                foreach (Node node in femCalc.gm.nodeList)
                {
                    row = sheet.Table.Rows.Add();
                    // Every number written to the workbook is 1-based, so each zero-based index
                    // from the mesh gets + 1.
                    row.Cells.Add(new WorksheetCell((node.newNumber + 1).ToString(), DataType.String));
                    // Coordinates are divided by 100 to go from the model's centimetres to metres,
                    // and y and z are negated. For example, a node at x=250, y=100, z=280 is
                    // written as 2.5, -1, -2.8.
                    row.Cells.Add(new WorksheetCell((node.x / 100).ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell((-node.y / 100).ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell((-node.z / 100).ToString(), DataType.String));
                }

                // This must run after matId has been set to matList.Count, so that joist material
                // ids continue after the FE entries. It must also run before the Materialinfo
                // loop, so that joist materials appear in that sheet.
                FillJoistMats();

                // Materialinfo is the only model sheet with a header row. The data rows below
                // follow the column order of the headers.
                sheet = book.Worksheets.Add("Materialinfo");

                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell("Id", DataType.String));
                row.Cells.Add(new WorksheetCell("Name", DataType.String));
                row.Cells.Add(new WorksheetCell("Typ", DataType.String));
                row.Cells.Add(new WorksheetCell("Beton", DataType.String));
                row.Cells.Add(new WorksheetCell("Dicke/Fläche", DataType.String));
                row.Cells.Add(new WorksheetCell("Emod [MN/m²]", DataType.String));
                row.Cells.Add(new WorksheetCell("Gamma [kN/m³]", DataType.String));
                row.Cells.Add(new WorksheetCell("Gamma 2 [kN/m³]", DataType.String));
                row.Cells.Add(new WorksheetCell("Alpha t", DataType.String));
                row.Cells.Add(new WorksheetCell("Querdehn", DataType.String));
                row.Cells.Add(new WorksheetCell("Ix", DataType.String));
                row.Cells.Add(new WorksheetCell("Iy", DataType.String));
                row.Cells.Add(new WorksheetCell("Iz", DataType.String));
                // Rows follow matList order: FE materials in feMat order, skipping other part
                // types, and then joist materials in the order FillJoistMats first met them.
                foreach (MatInfo mi in matList)
                {
                    row = sheet.Table.Rows.Add();
                    row.Cells.Add(new WorksheetCell(mi.id.ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell(mi.name, DataType.String));
                    row.Cells.Add(new WorksheetCell(mi.matType, DataType.String));
                    row.Cells.Add(new WorksheetCell(mi.beton, DataType.String));

                    row.Cells.Add(new WorksheetCell(mi.a.ToString(), DataType.String));
                    // Divided by 1000 to match the MN/m² unit in the header.
                    row.Cells.Add(new WorksheetCell((mi.emod / 1000).ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell(mi.ro.ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell(mi.ro2.ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell(mi.alphat.ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell(mi.q.ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell(mi.Ix.ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell(mi.Iy.ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell(mi.Iz.ToString(), DataType.String));
                }

                // Only Slab and Wall elements get a row on this sheet. Every other element type is
                // skipped, and rows keep the order of elementList rather than the order of their
                // numbers.
                sheet = book.Worksheets.Add("Elemente (Fläche)");
                foreach (Element e in femCalc.gm.elementList)
                {
                    // Slab elements are written as four-node SH46 shells. The node columns hold
                    // the mesh's newNode indices + 1, in the element's own node order.
                    if (e.eleType == ElementType.Slab)
                    {
                        row = sheet.Table.Rows.Add();
                        // Element numbers are new_number + 1. With new_number 0, the first slab
                        // element is written as 1.
                        row.Cells.Add(new WorksheetCell((e.new_number + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell("SH46", DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newNode1 + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newNode2 + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newNode3 + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newNode4 + 1).ToString(), DataType.String));
                        // The four blank cells keep the material number in the eleventh column.
                        // The four-node SH46 rows and the three-node SH36 rows both put it there.
                        row.Cells.Add(new WorksheetCell("", DataType.String));
                        row.Cells.Add(new WorksheetCell("", DataType.String));
                        row.Cells.Add(new WorksheetCell("", DataType.String));
                        row.Cells.Add(new WorksheetCell("", DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newMatNr + 1).ToString(), DataType.String));
                    }
                    else if (e.eleType == ElementType.Wall)
                    {
                        row = sheet.Table.Rows.Add();
                        row.Cells.Add(new WorksheetCell((e.new_number + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell("SH36", DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newNode1 + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newNode2 + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newNode3 + 1).ToString(), DataType.String));
                        // Walls have three nodes, so five blanks bring the material number to the
                        // same eleventh column as the slab rows.
                        row.Cells.Add(new WorksheetCell("", DataType.String));
                        row.Cells.Add(new WorksheetCell("", DataType.String));
                        row.Cells.Add(new WorksheetCell("", DataType.String));
                        row.Cells.Add(new WorksheetCell("", DataType.String));
                        row.Cells.Add(new WorksheetCell("", DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newMatNr + 1).ToString(), DataType.String));
                    }
                }

                // The beam sheet takes only Line elements, each with element number, type RF, two
                // node numbers, a fixed 0 and the material number.
                sheet = book.Worksheets.Add("Elemente (Stäbe)");
                foreach (Element e in femCalc.gm.elementList)
                {
                    if (e.eleType == ElementType.Line)
                    {
                        row = sheet.Table.Rows.Add();
                        row.Cells.Add(new WorksheetCell((e.new_number + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell("RF", DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newNode1 + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newNode2 + 1).ToString(), DataType.String));
                        // The fixed "0" fills the fifth column of every beam row. The joist rows
                        // below use the same layout.
                        row.Cells.Add(new WorksheetCell("0", DataType.String));
                        row.Cells.Add(new WorksheetCell((e.newMatNr + 1).ToString(), DataType.String));

                    }
                }

                // Joist beams are numbered after the last mesh element. This assumes the last
                // entry of elementList carries the highest new_number. An empty elementList throws
                // here, and the export ends without saving the file, passing the error on.
                int lineStartNumber = femCalc.gm.elementList[femCalc.gm.elementList.Count - 1].new_number;
                // Joist beams get their own sheet. Their rows are emitted floor by floor, joist by
                // joist and segment by segment, and each one takes the next number after the last
                // mesh element.
                sheet = book.Worksheets.Add("Unterzüge (Stäbe)");
                for (int i = 0; i < femCalc.gm.pm.preparedBuilding.floors.Count; i++)
                {
                    for (int j = 0; j < femCalc.gm.pm.preparedBuilding.floors[i].joists.Count; j++)
                    {
                        // A joist polyline with n points yields n - 1 beam rows, one for each
                        // consecutive point pair. A polyline with fewer than two points yields
                        // none.
                        for (int k = 0; k < femCalc.gm.pm.preparedBuilding.floors[i].joists[j].poly.Count - 1; k++)
                        {
                            Joist joist = building.floors[i].joists[j];
                            // The counter is raised before it is written. If the last mesh element
                            // has new_number 99, the first joist row is numbered 100 internally
                            // and written as 101, the next as 102, and so on across all floors.
                            lineStartNumber++;
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell((lineStartNumber + 1).ToString(), DataType.String));
                            // Joist rows use type RS. Their last column is left empty, while the
                            // Line rows above carry newMatNr + 1 there.
                            row.Cells.Add(new WorksheetCell("RS", DataType.String));
                            // A point with no node at that position gets -1 from GetPointNumber,
                            // so its column reads 0.
                            row.Cells.Add(new WorksheetCell((GetPointNumber(femCalc.pm.preparedBuilding.floors[i].joists[j].poly[k], i) + 1).ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell((GetPointNumber(femCalc.pm.preparedBuilding.floors[i].joists[j].poly[k + 1], i) + 1).ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell("0", DataType.String));
                            row.Cells.Add(new WorksheetCell("", DataType.String));
                        }
                    }
                }

                // One support row is written per qualifying node, in nodeList order. It holds the
                // node number, three zeros, six F flags and "L:x".
                sheet = book.Worksheets.Add("Festhaltungen");
                foreach (Node node in femCalc.gm.nodeList)
                {
                    // Supports are written only for nodes exactly at z == 0 that are neither
                    // flagged skipBearing nor listed in skipNodes. The comparison is exact, so a
                    // ground node with a tiny rounding offset gets no support.
                    if ((node.z == 0) && (!node.skipBearing) && (!femCalc.gm.skipNodes.Contains(node.newNumber)))
                    {
                        row = sheet.Table.Rows.Add();
                        row.Cells.Add(new WorksheetCell((node.newNumber + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell("0", DataType.String));
                        row.Cells.Add(new WorksheetCell("0", DataType.String));
                        row.Cells.Add(new WorksheetCell("0", DataType.String));
                        // The six F flags and "L:x" are fixed for every support row.
                        row.Cells.Add(new WorksheetCell("F", DataType.String));
                        row.Cells.Add(new WorksheetCell("F", DataType.String));
                        row.Cells.Add(new WorksheetCell("F", DataType.String));
                        row.Cells.Add(new WorksheetCell("F", DataType.String));
                        row.Cells.Add(new WorksheetCell("F", DataType.String));
                        row.Cells.Add(new WorksheetCell("F", DataType.String));
                        row.Cells.Add(new WorksheetCell("L:x", DataType.String));
                    }
                }

                // One row per wall–slab coupling, in list order: node1 + 1, the fixed type GS,
                // then node2 + 1. No filtering or deduplication is done.
                sheet = book.Worksheets.Add("Kopplung Wand - Decke");
                foreach (WallSLabCoupleInfo wscInfo in femCalc.gm.wallSlabCoupleInfoList)
                {
                    row = sheet.Table.Rows.Add();
                    row.Cells.Add(new WorksheetCell((wscInfo.node1 + 1).ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell("GS", DataType.String));
                    row.Cells.Add(new WorksheetCell((wscInfo.node2 + 1).ToString(), DataType.String));
                }

                // One row per wall–wall coupling. The column layout matches the wall–slab sheet,
                // but the node order is reversed.
                sheet = book.Worksheets.Add("Kopplung Wand - Wand");
                foreach (WallCoupleInfo wInfo in femCalc.gm.wallCoupleInfoList)
                {
                    // Couplings that are not full are written with type GS, and full couplings
                    // with SS. In both cases node2 comes before node1.
                    if (!wInfo.fullCoupling)
                    {
                        row = sheet.Table.Rows.Add();
                        row.Cells.Add(new WorksheetCell((wInfo.node2 + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell("GS", DataType.String));
                        row.Cells.Add(new WorksheetCell((wInfo.node1 + 1).ToString(), DataType.String));
                    }
                    else
                    {
                        row = sheet.Table.Rows.Add();
                        row.Cells.Add(new WorksheetCell((wInfo.node2 + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell("SS", DataType.String));
                        row.Cells.Add(new WorksheetCell((wInfo.node1 + 1).ToString(), DataType.String));
                    }
                }

                // This has to run after FillJoistMats. Profile numbers are offset by
                // matList.Count, and that count must already include the joist materials, both
                // here and in ProfileNr.
                FillProfileList();

                // Each cross-section is written as a label row, four corner rows of x and y in
                // metres, and a blank row, in profileList order.
                sheet = book.Worksheets.Add("Querschnittspolygone");
                // The negative value shrinks the section rectangle by 1 mm on each side. For a 400
                // cm wall, y runs from -1.999 to 1.999 m.
                double wallThickness = -0.001;
                // IndexOf uses reference equality here, because ProfilePair does not override
                // Equals. Each entry therefore finds its own position, and every profile gets a
                // distinct number.
                foreach (ProfilePair pp in profileList)
                {
                    // Cross-section numbers continue after the material ids. With 7 entries in
                    // matList, the first profile is written as number 8 (7 + 0 + 1). ProfileNr
                    // returns the same number for the walls.
                    int profileNumber = profileList.IndexOf(pp) + matList.Count;
                    row = sheet.Table.Rows.Add();
                    double xOffset = (pp.width / 2) / 100.0;
                    // The polygon uses a fixed half-width of 0.01 m, so with the 1 mm inset x runs
                    // from -0.009 to 0.009. The wall width shows up only in the label text.
                    xOffset = 0.01;
                    // The label gives length and width in metres with two decimals, for example
                    // "8- Quer l. 4.00m / b. 0.24m".
                    row.Cells.Add(new WorksheetCell(((profileNumber) + 1).ToString() + "- Quer l. " + (pp.length / 100.0).ToString("f2") + "m / b. " + (pp.width / 100.0).ToString("f2") + "m", DataType.String));
                    row = sheet.Table.Rows.Add();
                    // The corners are written in the order (−x, −l/2), (+x, −l/2), (+x, +l/2),
                    // (−x, +l/2), which runs around the rectangle without crossing. For a 400 cm
                    // wall this gives (−0.009, −1.999), (0.009, −1.999), (0.009, 1.999), (−0.009,
                    // 1.999).
                    row.Cells.Add(new WorksheetCell((-xOffset - wallThickness).ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell((-pp.length / 2.0 / 100 - wallThickness).ToString(), DataType.String));
                    row = sheet.Table.Rows.Add();
                    row.Cells.Add(new WorksheetCell((+xOffset + wallThickness).ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell((-pp.length / 2.0 / 100 - wallThickness).ToString(), DataType.String));
                    row = sheet.Table.Rows.Add();
                    row.Cells.Add(new WorksheetCell((+xOffset + wallThickness).ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell((+pp.length / 2.0 / 100 + wallThickness).ToString(), DataType.String));
                    row = sheet.Table.Rows.Add();
                    row.Cells.Add(new WorksheetCell((-xOffset - wallThickness).ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell((+pp.length / 2.0 / 100 + wallThickness).ToString(), DataType.String));
                    // The empty row separates one cross-section polygon from the next.
                    row = sheet.Table.Rows.Add();
                }

                // The same variable is reused as a vertical offset of 12.5 (0.5 / 4 * 100) in
                // model units, applied to the design object's start and end heights.
                wallThickness = 0.5 / 4.0;
                wallThickness *= 100.0;
                // Each wall of each floor yields six rows: a label, Start, Ende, Winkel,
                // Querschnitt and a blank separator. Floors and walls are taken in list order.
                sheet = book.Worksheets.Add("Bemessungsobjekte");
                foreach (Floor floor in building.floors)
                {
                    // floorIndex also indexes femCalc.pm.preparedBuilding.floors below, so the two
                    // floor lists must line up by position. IndexOf returns the first equal floor,
                    // so the loop position and floorIndex agree as long as no floor occurs twice.
                    int floorIndex = building.floors.IndexOf(floor);
                    foreach (Wall wall in floor.walls)
                    {
                        int wallIndex = floor.walls.IndexOf(wall);
                        row = sheet.Table.Rows.Add();
                        // Both counters are 1-based in the label. The third wall on the second
                        // floor reads "Wand 3 Stockwerk 2".
                        row.Cells.Add(new WorksheetCell(("Wand " + (wallIndex + 1) + " Stockwerk " + (floorIndex + 1)), DataType.String));

                        row = sheet.Table.Rows.Add();
                        // Only the X and Y wall coordinates are used. Z is set to 0 because the
                        // heights come from the floor data below.
                        Vector3D startPoint = new Vector3D(wall.X1s, wall.Y1s, 0);
                        Vector3D endPoint = new Vector3D(wall.X2s, wall.Y2s, 0);
                        // Worked example: a wall from (0, 0) to (400, 0) has diff (400, 0) and
                        // midpoint (200, 0). That gives x = 2 and y = −0 in the Start and Ende
                        // text.
                        Vector3D diff = endPoint - startPoint;
                        // The design object's axis sits at the midpoint of the wall's start and
                        // end points, with z taken from the floor heights.
                        Vector3D middle = startPoint + 0.5 * diff;
                        row.Cells.Add(new WorksheetCell("Start", DataType.String));
                        // Start height for a floor with abs_height 560 and height 280: (-(560 -
                        // 280) - 12.5) / 100 = -2.925. The design axis runs vertically through the
                        // wall's midpoint.
                        row.Cells.Add(new WorksheetCell((middle.X / 100) + " " + (-middle.Y / 100) + " " + ((-(femCalc.pm.preparedBuilding.floors[floorIndex].abs_height - femCalc.pm.preparedBuilding.floors[floorIndex].height) - wallThickness) / 100), DataType.String));
                        row = sheet.Table.Rows.Add();
                        row.Cells.Add(new WorksheetCell("Ende", DataType.String));
                        // End height for the same floor: -(560 - 12.5) / 100 = -5.475.
                        row.Cells.Add(new WorksheetCell((middle.X / 100) + " " + (-middle.Y / 100) + " " + (-(femCalc.pm.preparedBuilding.floors[floorIndex].abs_height - wallThickness) / 100), DataType.String));
                        row = sheet.Table.Rows.Add();
                        row.Cells.Add(new WorksheetCell("Winkel", DataType.String));
                        // Converts radians to degrees and subtracts 90. A NormalAngle of π/2 gives
                        // 0.
                        row.Cells.Add(new WorksheetCell((wall.NormalAngle * 180 / Math.PI - 90).ToString(), DataType.String));
                        row = sheet.Table.Rows.Add();
                        row.Cells.Add(new WorksheetCell("Querschnitt", DataType.String));
                        // If no stored profile matches this wall's length and width, -1 is
                        // written.
                        row.Cells.Add(new WorksheetCell(ProfileNr(wall).ToString(), DataType.String));
                        // The blank row separates one design object from the next.
                        row = sheet.Table.Rows.Add();
                    }
                }

                // The numbers 1 to 8 and the per-floor numbers from 9 name the load cases. The
                // blocks on the Lasten sheet follow the same order: Eigengewicht, Zus. ständ.
                // Lasten, Verkehr 1 (0), Verkehr 2, the four wind directions, then one Verkehr 1
                // SW block per floor.
                sheet = book.Worksheets.Add("Lastfallbezeichnungen");
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("1"), DataType.String));
                row.Cells.Add(new WorksheetCell(("Eigengewicht"), DataType.String));
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("2"), DataType.String));
                row.Cells.Add(new WorksheetCell(("Zus. ständ. Lasten"), DataType.String));
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("3"), DataType.String));
                row.Cells.Add(new WorksheetCell(("Verkehr 1 (0)"), DataType.String));
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("4"), DataType.String));
                row.Cells.Add(new WorksheetCell(("Verkehr 2"), DataType.String));
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("5"), DataType.String));
                row.Cells.Add(new WorksheetCell(("Wind X"), DataType.String));
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("6"), DataType.String));
                row.Cells.Add(new WorksheetCell(("Wind Y"), DataType.String));
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("7"), DataType.String));
                row.Cells.Add(new WorksheetCell(("Wind -X"), DataType.String));
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("8"), DataType.String));
                row.Cells.Add(new WorksheetCell(("Wind -Y"), DataType.String));
                // These load-case numbers start at 9, one per floor, and match the per-floor
                // "Verkehr 1 SW" blocks on the load sheet.
                for (int i = 0; i < building.floors.Count; i++)
                {
                    row = sheet.Table.Rows.Add();
                    row.Cells.Add(new WorksheetCell((9 + i).ToString(), DataType.String));
                    row.Cells.Add(new WorksheetCell(("Verkehr 1 SW " + (i + 1).ToString()), DataType.String));
                }

                // Each load block starts with a title row, and consecutive blocks are separated by
                // a blank row. The data rows are FGZ, FGX or FGY entries that cover 1-based
                // element ranges.
                sheet = book.Worksheets.Add("Lasten");
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("Eigengewicht"), DataType.String));
                row = sheet.Table.Rows.Add();
                // The self-weight block holds a single fixed EG row with constant cells and no
                // element range.
                row.Cells.Add(new WorksheetCell(("EG"), DataType.String));
                row.Cells.Add(new WorksheetCell((""), DataType.String));
                row.Cells.Add(new WorksheetCell((""), DataType.String));
                row.Cells.Add(new WorksheetCell(("0"), DataType.String));
                row.Cells.Add(new WorksheetCell(("0"), DataType.String));
                row.Cells.Add(new WorksheetCell(("1"), DataType.String));
                row.Cells.Add(new WorksheetCell((""), DataType.String));
                row.Cells.Add(new WorksheetCell((""), DataType.String));
                row.Cells.Add(new WorksheetCell((""), DataType.String));
                row.Cells.Add(new WorksheetCell((""), DataType.String));
                // A blank row, then the title row of the next block. The same pair of Adds
                // separates every later block.
                row = sheet.Table.Rows.Add();
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("Zus. ständ. Lasten"), DataType.String));
                // Each FGZ row applies one value, three times, to the 1-based element range
                // startElement..endElement. Parts other than Body and Foundation get no row.
                foreach (elementCountInfo eci in femCalc.gm.elementCountInfoList)
                {
                    // The starting value 1 is replaced in both branches below, because a row is
                    // only added for Body or Foundation parts.
                    double factor = 1;
                    if (eci.partOf == PartOf.Body || eci.partOf == PartOf.Foundation)
                    {
                        row = sheet.Table.Rows.Add();
                        if (eci.partOf == PartOf.Foundation)
                        {
                            // For Foundation parts the slab material must be a MaterialSlab_roof.
                            // If it is not, the cast throws and the export ends without saving,
                            // passing the error on.
                            factor = femCalc.gm.build.floors[eci.floor].slab.Material.SelfWeight2;
                            // Worked example: a Foundation slab material with SelfWeight2 1.5 and
                            // RoofSelfWeight 0.5 yields 2 in each of the three value columns.
                            factor += ((MaterialSlab_roof)femCalc.gm.build.floors[eci.floor].slab.Material).RoofSelfWeight;
                        }
                        else if (eci.partOf == PartOf.Body)
                        {
                            // With a single floor plan, all Body parts take their value from floor
                            // 0's slab material.
                            if (femCalc.gm.build.SingleFloorPlan)
                            {
                                // With a single floor plan, every Body part takes its value from
                                // floor 0's slab material, whatever floor eci points to.
                                factor = femCalc.gm.build.floors[0].slab.Material.SelfWeight2;
                            }
                            else
                            {
                                factor = femCalc.gm.build.floors[eci.floor].slab.Material.SelfWeight2;
                            }
                        }
                        row.Cells.Add(new WorksheetCell(("FGZ"), DataType.String));
                        row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
                        // The same value fills all three value columns. It is followed by three
                        // empty cells and a closing "0", the layout shared by every FGZ/FGX/FGY
                        // row.
                        row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                        row.Cells.Add(new WorksheetCell(("0"), DataType.String));
                    }
                }

                row = sheet.Table.Rows.Add();
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("Verkehr 1 (0)"), DataType.String));
                // This block lists the same Body and Foundation element ranges as the
                // permanent-load block above, in the same order.
                foreach (elementCountInfo eci in femCalc.gm.elementCountInfoList)
                {
                    double factor = 1;
                    if (eci.partOf == PartOf.Body || eci.partOf == PartOf.Foundation)
                    {
                        row = sheet.Table.Rows.Add();
                        if (eci.partOf == PartOf.Foundation)
                        {
                            factor = femCalc.gm.build.floors[eci.floor].slab.Material.LiveLoad1;
                        }
                        else if (femCalc.gm.build.SingleFloorPlan)
                        {
                            factor = femCalc.gm.build.floors[0].slab.Material.LiveLoad1;
                        }
                        else
                        {
                            factor = femCalc.gm.build.floors[eci.floor].slab.Material.LiveLoad1;
                        }
                        factor = 0;
                        row.Cells.Add(new WorksheetCell(("FGZ"), DataType.String));
                        row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                        row.Cells.Add(new WorksheetCell(("0"), DataType.String));
                    }
                }
                row = sheet.Table.Rows.Add();
                row = sheet.Table.Rows.Add();
                // The title row of this block also carries an empty cell, the word "Faktor" and a
                // value from GetLCFactor. The value is requested for the topmost floor index,
                // floors.Count − 1, with false as the second argument.
                row.Cells.Add(new WorksheetCell(("Verkehr 2"), DataType.String));

                row.Cells.Add(new WorksheetCell((""), DataType.String));
                row.Cells.Add(new WorksheetCell(("Faktor"), DataType.String));
                row.Cells.Add(new WorksheetCell(GetLCFactor(building.floors.Count - 1, false).ToString(), DataType.String));
                foreach (elementCountInfo eci in femCalc.gm.elementCountInfoList)
                {
                    double factor = 1;
                    // This load case writes rows only for Foundation parts.
                    if (eci.partOf == PartOf.Foundation)
                    {
                        row = sheet.Table.Rows.Add();
                        if (eci.partOf == PartOf.Foundation)
                        {
                            // The value is the Foundation floor's slab LiveLoad2, written
                            // unchanged in all three value columns.
                            factor = femCalc.gm.build.floors[eci.floor].slab.Material.LiveLoad2;
                        }


                        row.Cells.Add(new WorksheetCell(("FGZ"), DataType.String));
                        row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                        row.Cells.Add(new WorksheetCell(("0"), DataType.String));
                    }
                }
                // All four arrays have one slot per floor, in floor order. With no floors they are
                // empty, and the wind blocks below then write only their title rows.
                double[] windForcesX = new double[building.floors.Count];
                double[] windForcesY = new double[building.floors.Count];
                double[] windForcesNegX = new double[building.floors.Count];
                double[] windForcesNegY = new double[building.floors.Count];
                // For example, a floor with WindForceX 12 and WindTorsionFactorX 1.1 stores 13.2
                // in windForcesX for that floor.
                for (int i = 0; i < building.floors.Count; i++)
                {
                    // Each floor's wind force is scaled by its torsion factor for that direction
                    // before being spread over the floor area.
                    windForcesX[i] = building.floors[i].WindForceX * building.floors[i].WindTorsionFactorX;
                    windForcesY[i] = building.floors[i].WindForceY * building.floors[i].WindTorsionFactorY;
                    windForcesNegX[i] = building.floors[i].WindForceXNeg * building.floors[i].WindTorsionFactorXNeg;
                    windForcesNegY[i] = building.floors[i].WindForceYNeg * building.floors[i].WindTorsionFactorYNeg;
                }
                row = sheet.Table.Rows.Add();
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("Wind X"), DataType.String));
                // Each wind block walks the same element ranges as the load blocks above. Rows are
                // written only for Body and Foundation parts, and each takes the force of its own
                // floor.
                foreach (elementCountInfo eci in femCalc.gm.elementCountInfoList)
                {
                    // The initial value 10 never reaches a cell. A row is added only after factor
                    // has been recomputed from the wind force.
                    double factor = 10;
                    // With zero floors, no wind rows are written.
                    if (windForcesX.Length == windForcesY.Length && windForcesX.Length != 0)
                    {
                        // Parts whose floor index lies beyond the wind arrays get no row.
                        if (eci.floor < windForcesY.Length)
                        {
                            if (eci.partOf == PartOf.Body || eci.partOf == PartOf.Foundation)
                            {
                                row = sheet.Table.Rows.Add();
                                // This is the net slab area: the slab polygon minus its holes. It
                                // is converted from cm² to m², and the floor's wind force is
                                // divided by it to give a per-area load. For example, 1,200,000
                                // cm² becomes 120 m², and 12 / 120 = 0.1. A net area of zero
                                // yields an infinite or NaN value rather than an exception.
                                double floorArea = femCalc.gm.pm.preparedBuilding.floors[eci.floor].slab.poly.Area();
                                // Each hole's area is subtracted from the slab's area. The two
                                // sums must be in the same unit before the cm² to m² step below.
                                foreach (_hole h in femCalc.gm.pm.preparedBuilding.floors[eci.floor].holes)
                                {
                                    floorArea -= h.poly.Area();
                                }
                                floorArea /= 10000.0; // cm² auf m²
                                // The resulting per-area value is written unchanged as the X load
                                // for every element of the range.
                                factor = windForcesX[eci.floor] / floorArea;
                                row.Cells.Add(new WorksheetCell(("FGX"), DataType.String));
                                row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell(("0"), DataType.String));
                            }
                        }
                    }
                }
                row = sheet.Table.Rows.Add();
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("Wind Y"), DataType.String));
                // This block has the same structure as Wind X but uses the Y forces with the sign
                // reversed.
                foreach (elementCountInfo eci in femCalc.gm.elementCountInfoList)
                {
                    double factor = 10;
                    // All four wind arrays have floors.Count entries, so this check passes exactly
                    // when the building has at least one floor.
                    if (windForcesX.Length == windForcesY.Length && windForcesX.Length != 0)
                    {
                        if (eci.floor < windForcesY.Length)
                        {
                            if (eci.partOf == PartOf.Body || eci.partOf == PartOf.Foundation)
                            {
                                row = sheet.Table.Rows.Add();
                                double floorArea = femCalc.gm.pm.preparedBuilding.floors[eci.floor].slab.poly.Area();
                                foreach (_hole h in femCalc.gm.pm.preparedBuilding.floors[eci.floor].holes)
                                {
                                    floorArea -= h.poly.Area();
                                }
                                floorArea /= 10000.0; // cm² auf m²
                                // The Y force is negated, consistent with the negated y
                                // coordinates written for the nodes.
                                factor = -windForcesY[eci.floor] / floorArea;
                                row.Cells.Add(new WorksheetCell(("FGY"), DataType.String));
                                row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell(("0"), DataType.String));
                            }
                        }
                    }
                }
                row = sheet.Table.Rows.Add();
                row = sheet.Table.Rows.Add();
                row.Cells.Add(new WorksheetCell(("Wind -X"), DataType.String));
                // This block's rows have the same layout as Wind X, but the sign is reversed.
                foreach (elementCountInfo eci in femCalc.gm.elementCountInfoList)
                {
                    double factor = 10;
                    if (windForcesX.Length == windForcesY.Length && windForcesX.Length != 0)
                    {
                        // Only the floor bound uses windForcesNegX. Which array supplies the force
                        // depends on UseNegativeWindLoads below.
                        if (eci.floor < windForcesNegX.Length)
                        {
                            if (eci.partOf == PartOf.Body || eci.partOf == PartOf.Foundation)
                            {
                                row = sheet.Table.Rows.Add();
                                double floorArea = femCalc.gm.pm.preparedBuilding.floors[eci.floor].slab.poly.Area();
                                foreach (_hole h in femCalc.gm.pm.preparedBuilding.floors[eci.floor].holes)
                                {
                                    floorArea -= h.poly.Area();
                                }
                                floorArea /= 10000.0; // cm² auf m²
                                // When UseNegativeWindLoads is set, the separate
                                // negative-direction forces are used. Otherwise the
                                // positive-direction force is reused, and the sign flip below
                                // reverses it.
                                if (building.UseNegativeWindLoads)
                                {
                                    // Worked example: with UseNegativeWindLoads set, a negative-X
                                    // force of 12 over 120 m² gives 0.1 here, which the flip turns
                                    // into −0.1.
                                    factor = windForcesNegX[eci.floor] / floorArea;
                                }
                                else
                                {
                                    factor = windForcesX[eci.floor] / floorArea;
                                }
                                // Flips the sign so this case acts in the -X direction.
                                factor *= -1;
                                row.Cells.Add(new WorksheetCell(("FGX"), DataType.String));
                                row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell(("0"), DataType.String));
                            }
                        }
                    }
                }
                row = sheet.Table.Rows.Add();
                row = sheet.Table.Rows.Add();
                // This is the fourth wind block. It writes FGY rows with the same element ranges
                // as Wind Y.
                row.Cells.Add(new WorksheetCell(("Wind -Y"), DataType.String));
                foreach (elementCountInfo eci in femCalc.gm.elementCountInfoList)
                {
                    double factor = 10;
                    if (windForcesX.Length == windForcesY.Length && windForcesX.Length != 0)
                    {
                        if (eci.floor < windForcesNegY.Length)
                        {
                            if (eci.partOf == PartOf.Body || eci.partOf == PartOf.Foundation)
                            {
                                row = sheet.Table.Rows.Add();
                                double floorArea = femCalc.gm.pm.preparedBuilding.floors[eci.floor].slab.poly.Area();
                                foreach (_hole h in femCalc.gm.pm.preparedBuilding.floors[eci.floor].holes)
                                {
                                    floorArea -= h.poly.Area();
                                }
                                floorArea /= 10000.0; // cm² auf m²
                                if (building.UseNegativeWindLoads)
                                {
                                    // After the negation here and the flip below, -Y ends up as
                                    // +force / area in this sheet's sign convention.
                                    factor = -windForcesNegY[eci.floor] / floorArea;
                                }
                                else
                                {
                                    // Worked example without negative loads: a Y force of 12 over
                                    // 120 m² gives −0.1 here and 0.1 after the flip. This is the
                                    // opposite sign of the −0.1 written in the Wind Y block.
                                    factor = -windForcesY[eci.floor] / floorArea;
                                }
                                factor *= -1;
                                row.Cells.Add(new WorksheetCell(("FGY"), DataType.String));
                                row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell(("0"), DataType.String));
                            }
                        }
                    }
                }
                // One live-load case per floor. Each case loads only the parts whose floor equals
                // i.
                for (int i = 0; i < building.floors.Count; i++)
                {
                    row = sheet.Table.Rows.Add();
                    row = sheet.Table.Rows.Add();
                    // The block title matches the load case names 9 and onward on the
                    // Lastfallbezeichnungen sheet. Like Verkehr 2, it carries a "Faktor" value on
                    // the same row.
                    row.Cells.Add(new WorksheetCell(("Verkehr 1 SW " + (i + 1).ToString()), DataType.String));

                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                    row.Cells.Add(new WorksheetCell(("Faktor"), DataType.String));
                    // The factor is requested for the current floor index with true as the second
                    // argument. Verkehr 2 uses false instead.
                    row.Cells.Add(new WorksheetCell(GetLCFactor(i, true).ToString(), DataType.String));

                    foreach (elementCountInfo eci in femCalc.gm.elementCountInfoList)
                    {
                        double factor = 1;
                        // Parts of other floors are skipped. Each element range therefore appears
                        // in at most one of these per-floor blocks, in the one whose index equals
                        // its floor.
                        if (eci.floor == i)
                        {
                            if (eci.partOf == PartOf.Body || eci.partOf == PartOf.Foundation)
                            {
                                row = sheet.Table.Rows.Add();
                                if (eci.partOf == PartOf.Foundation)
                                {
                                    factor = femCalc.gm.build.floors[eci.floor].slab.Material.LiveLoad1;
                                }
                                else if (femCalc.gm.build.SingleFloorPlan)
                                {
                                    // As in the permanent loads, a single floor plan makes every
                                    // Body part read floor 0's LiveLoad1.
                                    factor = femCalc.gm.build.floors[0].slab.Material.LiveLoad1;
                                }
                                else
                                {
                                    factor = femCalc.gm.build.floors[eci.floor].slab.Material.LiveLoad1;
                                }
                                row.Cells.Add(new WorksheetCell(("FGZ"), DataType.String));
                                row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((factor).ToString(), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell((""), DataType.String));
                                row.Cells.Add(new WorksheetCell(("0"), DataType.String));
                            }
                        }
                    }
                }

                // Result sheets are written only when results exist and linearForces is not empty.
                if (building.me != null)
                {
                    if (building.me.linearForces != null)
                    {
                        if (building.me.linearForces.Count > 0)
                        {
                            // Self-weight results come from linearForces index 0. Each result
                            // sheet has the same layout: a title row, then Normalkraft, Querkraft
                            // and Moment sections, each listing floors with one row per wall.
                            sheet = book.Worksheets.Add("Ergebnisse EG");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Eigengewicht"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            // With floors F1 and F2 holding two walls each, the section writes the
                            // rows F1-label, wall, wall, blank, F2-label, wall, wall, blank.
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                // The wall loop is bounded by buildingForces while its values come
                                // from linearForces, so both must hold the same number of walls
                                // per floor. A blank row follows each floor.
                                for (int j = 0; j < building.me.buildingForces[0].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    // Bottom and top values are separated by one empty column.
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[0].floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[0].floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                // The blank row closes the floor's group of wall rows.
                                row = sheet.Table.Rows.Add();
                            }
                            // A blank row separates the Normalkraft section from the Querkraft
                            // section.
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[0].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    // Shear at the bottom and top of the wall, in the same columns
                                    // as the normal force rows.
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[0].floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[0].floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            // Moment section. It follows the same floor-and-wall pattern with
                            // M_bottom and M_top.
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[0].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[0].floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[0].floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            // Index 1 of linearForces supplies the additional permanent loads.
                            sheet = book.Worksheets.Add("Ergebnisse zus. st. lasten");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("zus. st. lasten"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                // Like the self-weight sheet, this loop is bounded by
                                // buildingForces at the same index it reads from linearForces,
                                // here 1.
                                for (int j = 0; j < building.me.buildingForces[1].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[1].floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[1].floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[1].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[1].floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[1].floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                // Moment rows for the additional permanent loads, still from index
                                // 1.
                                for (int j = 0; j < building.me.buildingForces[1].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[1].floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[1].floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }

                            // Index 3 supplies the Verkehr 2 results.
                            sheet = book.Worksheets.Add("Verkehr 2");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Verkehr 2"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                // Verkehr 2 reads index 3 for both the loop bound and the values.
                                // Index 2 is not written to any sheet.
                                for (int j = 0; j < building.me.buildingForces[3].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[3].floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[3].floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[3].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[3].floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[3].floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[3].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[3].floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[3].floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }

                            // One sheet per floor live-load case, taken from index 8 + i. This
                            // requires at least 8 + floor count result sets.
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                // The sheet name and the first row both read "Verkehr 1 SW n". The
                                // sheet then lists every floor's walls, not only floor n.
                                sheet = book.Worksheets.Add("Verkehr 1 SW " + (i + 1).ToString());
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Verkehr 1 SW " + (i + 1).ToString()), DataType.String));
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                                // Here the outer index i selects the load case and j walks the
                                // floors. Each per-floor sheet therefore covers the whole
                                // building.
                                for (int j = 0; j < building.floors.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell(("Stockwerk " + (j + 1)), DataType.String));
                                    // For two floors this reads indices 8 and 9. A result list
                                    // with only 9 entries would fail on the second sheet.
                                    for (int k = 0; k < building.me.buildingForces[8 + i].floorForces[j].wallForces.Count; k++)
                                    {
                                        row = sheet.Table.Rows.Add();
                                        row.Cells.Add(new WorksheetCell((building.me.linearForces[8 + i].floorForces[j].wallForces[k].F_bottom).ToString(), DataType.String));
                                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                                        row.Cells.Add(new WorksheetCell((building.me.linearForces[8 + i].floorForces[j].wallForces[k].F_top).ToString(), DataType.String));
                                    }
                                    row = sheet.Table.Rows.Add();
                                }
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                                for (int j = 0; j < building.floors.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell(("Stockwerk " + (j + 1)), DataType.String));
                                    for (int k = 0; k < building.me.buildingForces[8 + i].floorForces[j].wallForces.Count; k++)
                                    {
                                        row = sheet.Table.Rows.Add();
                                        row.Cells.Add(new WorksheetCell((building.me.linearForces[8 + i].floorForces[j].wallForces[k].Q_bottom).ToString(), DataType.String));
                                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                                        row.Cells.Add(new WorksheetCell((building.me.linearForces[8 + i].floorForces[j].wallForces[k].Q_top).ToString(), DataType.String));
                                    }
                                    row = sheet.Table.Rows.Add();
                                }
                                // Moment section of the per-floor live-load sheet, still from
                                // index 8 + i.
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                                for (int j = 0; j < building.floors.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell(("Stockwerk " + (j + 1)), DataType.String));
                                    for (int k = 0; k < building.me.buildingForces[8 + i].floorForces[j].wallForces.Count; k++)
                                    {
                                        row = sheet.Table.Rows.Add();
                                        row.Cells.Add(new WorksheetCell((building.me.linearForces[8 + i].floorForces[j].wallForces[k].M_bottom).ToString(), DataType.String));
                                        row.Cells.Add(new WorksheetCell((""), DataType.String));
                                        row.Cells.Add(new WorksheetCell((building.me.linearForces[8 + i].floorForces[j].wallForces[k].M_top).ToString(), DataType.String));
                                    }
                                    row = sheet.Table.Rows.Add();
                                }
                            }

                            // Indices 4 to 7 supply Wind X, Wind Y, Wind -X and Wind -Y.
                            sheet = book.Worksheets.Add("Wind X");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Wind X"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[4].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[4].floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[4].floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[4].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[4].floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[4].floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[4].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[4].floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[4].floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }

                            // Wind Y results from index 5, laid out like the other result sheets.
                            sheet = book.Worksheets.Add("Wind Y");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Wind Y"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[5].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[5].floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[5].floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[5].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[5].floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[5].floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[5].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[5].floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[5].floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }

                            // Wind -X results from index 6.
                            sheet = book.Worksheets.Add("Wind -X");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Wind -X"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[6].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[6].floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[6].floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[6].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[6].floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[6].floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[6].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[6].floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[6].floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }

                            // Wind -Y results from index 7.
                            sheet = book.Worksheets.Add("Wind -Y");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Wind -Y"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[7].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[7].floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[7].floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[7].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[7].floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[7].floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[7].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[7].floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.linearForces[7].floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }

                            // The static combination values are computed here and written from bf.
                            BuildingForces bf = building.me.GetStaticComb();

                            // The STAT comb sheet is laid out like the other result sheets but
                            // writes values from bf instead of the indexed result lists.
                            sheet = book.Worksheets.Add("STAT comb");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("STAT comb"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                // For the normal and shear sections, the wall count of each floor
                                // comes from bf itself.
                                for (int j = 0; j < bf.floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((bf.floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((bf.floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < bf.floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((bf.floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((bf.floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[7].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((bf.floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((bf.floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }

                            // The SRSS sheets read buildingForces rather than linearForces: index
                            // 0 for X and index 1 for Y.
                            sheet = book.Worksheets.Add("SRSS X");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("SRSS X"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                // Both the bound and the values use buildingForces[0], so the
                                // counts always agree on this sheet.
                                for (int j = 0; j < building.me.buildingForces[0].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[0].floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[0].floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[0].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[0].floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[0].floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[0].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[0].floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[0].floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }

                            // SRSS Y values from buildingForces index 1.
                            sheet = book.Worksheets.Add("SRSS Y");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("SRSS Y"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[1].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[1].floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[1].floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[1].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[1].floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[1].floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[1].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[1].floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[1].floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }


                            // This combination is read from buildingForces index 18.
                            sheet = book.Worksheets.Add("STAT + 1.0x + 0.3y");
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("STAT + 1.0x + 0.3y"), DataType.String));
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Normalkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[18].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[18].floorForces[i].wallForces[j].F_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[18].floorForces[i].wallForces[j].F_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Querkraft"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[18].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[18].floorForces[i].wallForces[j].Q_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[18].floorForces[i].wallForces[j].Q_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }
                            row = sheet.Table.Rows.Add();
                            row.Cells.Add(new WorksheetCell(("Moment"), DataType.String));
                            for (int i = 0; i < building.floors.Count; i++)
                            {
                                row = sheet.Table.Rows.Add();
                                row.Cells.Add(new WorksheetCell(("Stockwerk " + (i + 1)), DataType.String));
                                for (int j = 0; j < building.me.buildingForces[18].floorForces[i].wallForces.Count; j++)
                                {
                                    row = sheet.Table.Rows.Add();
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[18].floorForces[i].wallForces[j].M_bottom).ToString(), DataType.String));
                                    row.Cells.Add(new WorksheetCell((""), DataType.String));
                                    row.Cells.Add(new WorksheetCell((building.me.buildingForces[18].floorForces[i].wallForces[j].M_top).ToString(), DataType.String));
                                }
                                row = sheet.Table.Rows.Add();
                            }


                        }
                    }
                }

                //Save the workbook
                book.Save(fileName);


            }
            catch (Exception)
            {
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Collects one entry for each distinct pair of wall length and scaled material width, in
        /// order of first appearance. ProfileNr relies on that order.
        /// </summary>
        private void FillProfileList()
        {
            // An exception ends the scan and is swallowed by the empty catch. profileList keeps
            // the entries collected so far and Export carries on, so later walls may map to -1 in
            // ProfileNr.
            try
            {
                // Floors and walls are walked in list order, which fixes the profile numbering.
                // For walls 400/24, 400/24 and 300/24, the list ends with two entries, the 400 one
                // first.
                foreach (Floor floor in building.floors)
                {
                    foreach (Wall wall in floor.walls)
                    {
                        // A fresh pair is built for every wall and kept only if no equal pair is
                        // already stored.
                        ProfilePair pp = new ProfilePair();
                        pp.length = wall.Length;
                        // The width is scaled by 1/10. ProfileNr must use the same scaling, or the
                        // exact comparisons won't match.
                        pp.width = wall.Material.Width / 10.0;
                        bool addNew = false;
                        foreach (ProfilePair p in profileList)
                        {
                            // The comparison uses exact double equality, so lengths that differ by
                            // rounding produce separate profiles.
                            if (p.length == pp.length && p.width == pp.width)
                            {
                                // When this is true, the pair is already present and is not added
                                // again.
                                addNew = true;
                                break;
                            }
                        }
                        if (!addNew)
                        {
                            // The new pair is appended at the end, so earlier profile numbers
                            // never shift during a single fill.
                            profileList.Add(pp);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the 1-based cross-section number used on the polygon sheet, or -1 if no profile
        /// matches exactly.
        /// </summary>
        private int ProfileNr(Wall w)
        {
            try
            {
                // The search is linear and returns the first exact match. Because FillProfileList
                // stores no duplicates, at most one entry can match.
                foreach (ProfilePair p in profileList)
                {
                    if (p.length == w.Length && p.width == w.Material.Width / 10.0)
                    {
                        // Worked example: with 7 rows in matList and the wall matching the profile
                        // at index 2, the result is 2 + 7 + 1 = 10. The section label for that
                        // profile also starts with "10-".
                        return profileList.IndexOf(p) + matList.Count + 1;
                    }
                }
                return -1;
            }
            catch (Exception)
            {
                // Any exception while reading the wall, such as a null Material, yields -1. That
                // value is written as the cross-section number.
                return -1;
            }
        }

        /// <summary>
        /// Builds one entry per FE material, with the profile taken at the same index. feProf must
        /// be at least as long as feMat. Materials of any other part type are skipped.
        /// </summary>
        private void CreateMatList(List<EasyFEMCalc.material> feMat, List<EasyFEMCalc.profile> feProf)
        {
            try
            {
                // Clearing here makes the method rebuild matList from scratch, even when it is
                // called outside Export.
                matList.Clear();
                // Only Body, Foundation, Wall and Line materials are added. Any other part type is
                // skipped, so matList.Count can be smaller than feMat.Count.
                foreach (EasyFEMCalc.material m in feMat)
                {
                    // The profile is paired by list position. If feProf is shorter than feMat, the
                    // list indexer throws ArgumentOutOfRangeException, and the empty catch stops
                    // the loop, leaving matList with the materials before that point.
                    EasyFEMCalc.profile prof = feProf[feMat.IndexOf(m)];
                    MatInfo mi = new MatInfo();
                    if (m.partOf == PartOf.Body)
                    {
                        // The id is the list position + 1, which agrees with the element material
                        // numbers written as newMatNr + 1. IndexOf returns the first equal entry.
                        mi.id = feMat.IndexOf(m) + 1;
                        mi.matType = "Fläche";
                        mi.name = m.m_desc;
                        mi.a = prof.area;
                        mi.emod = m.emodul;
                        mi.alphat = m.alpha_t;
                        mi.q = m.q;
                        mi.ro = m.ro;
                        mi.ro2 = m.ro_eigenval;
                        matList.Add(mi);
                    }
                    else if (m.partOf == PartOf.Foundation)
                    {
                        mi.id = feMat.IndexOf(m) + 1;
                        mi.matType = "Fläche";
                        mi.name = m.m_desc;
                        mi.a = prof.area;
                        mi.emod = m.emodul;
                        mi.alphat = m.alpha_t;
                        mi.q = m.q;
                        mi.ro = m.ro;
                        mi.ro2 = m.ro_eigenval;
                        matList.Add(mi);
                    }
                    else if (m.partOf == PartOf.Wall)
                    {
                        mi.id = feMat.IndexOf(m) + 1;
                        mi.matType = "Fläche";
                        mi.name = m.m_desc;
                        mi.a = prof.area;
                        mi.emod = m.emodul;
                        mi.alphat = m.alpha_t;
                        mi.q = m.q;
                        mi.ro = m.ro;
                        // Wall entries leave ro2 at its default of 0.
                        matList.Add(mi);
                    }
                    else if (m.partOf == PartOf.Line)
                    {
                        mi.id = feMat.IndexOf(m) + 1;
                        mi.matType = "Stab";
                        mi.name = m.m_desc;
                        mi.a = prof.area;
                        mi.emod = m.emodul;
                        mi.alphat = m.alpha_t;
                        mi.q = m.q;
                        mi.ro = m.ro;
                        // Only beam entries carry the three moments of inertia.
                        mi.Ix = prof.I1;
                        mi.Iy = prof.I2;
                        mi.Iz = prof.I3;
                        matList.Add(mi);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Adds one beam material for each distinct joist material Id across all floors, numbered
        /// by matId following the FE material ids.
        /// </summary>
        private void FillJoistMats()
        {
            try
            {
                // Floors and joists are visited in list order, so joist material ids follow the
                // first appearance of each material. Joists using materials A, B, A produce two
                // rows, A first.
                for (int i = 0; i < building.floors.Count; i++)
                {
                    for (int j = 0; j < building.floors[i].joists.Count; j++)
                    {
                        // The material is read from building.floors, the same floor list whose
                        // joists Export numbers on the Unterzüge sheet.
                        Material m = building.floors[i].joists[j].Material;
                        // Materials are deduplicated by Id. Two joists whose materials share an Id
                        // get one row, even if the other properties differ.
                        if (!joistMats.ContainsKey(m.Id))
                        {
                            matId++;
                            MatInfo mi = new MatInfo();
                            mi.id = matId;
                            mi.matType = "Stab";
                            mi.name = m.Name;
                            // Each property is looked up through the material's indexer by its
                            // key. An exception while reading any of them ends the whole scan
                            // through the empty catch, and joists after that point get no material
                            // row.
                            mi.a = (double)m[Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche];
                            mi.emod = (double)m[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul];
                            mi.alphat = (double)m[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
                            mi.q = (double)m[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
                            // The bulk density is divided by bulkDensityFactor before being
                            // written to the "Gamma" column.
                            mi.ro = (double)m[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;
                            // The concrete grade name is filled in only for concrete joist
                            // materials. It stays empty otherwise.
                            if (m is MaterialJoistConcreteDIN_EN_NA_DE)
                            {
                                // The enum value is cast to int to index ConcreteTypeNames, so the
                                // enum's order must match the order of that name array.
                                mi.beton = ConcreteDIN_EN_NA_DE.ConcreteTypeNames[(int)((MaterialJoistConcreteDIN_EN_NA_DE)m).ConcreteType];
                            }
                            mi.Ix = (double)m[Properties.Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It];
                            mi.Iy = (double)m[Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy];
                            mi.Iz = (double)m[Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz];
                            matList.Add(mi);
                            // The Id is registered only after the row is added. If an exception
                            // occurs before this line, the material can still be added on a later
                            // call.
                            joistMats.Add(m.Id, matId);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Finds the first mesh node within 0.01 on x and y that also sits at the floor's absolute
        /// height. It returns the node's position in nodeList, or -1 when none matches or an
        /// exception occurs.
        /// </summary>
        private int GetPointNumber(System.Drawing.PointF p1, int floor)
        {
            try
            {
                // The search runs over building.gm.nodeList in list order and stops at the first
                // match. Each call costs one pass over the nodes, so the joist sheet costs nodes ×
                // segment endpoints.
                foreach (Node node in building.gm.nodeList)
                {
                    // Each axis is tested separately against 0.01 model units, so the tolerance
                    // region is a small box rather than a sphere. A point at (250.004, 100.0)
                    // matches a node at (250, 100) when the node's z equals the floor's abs_height
                    // within 0.01.
                    if ((Math.Abs(node.x - p1.X) < 0.01) && (Math.Abs(node.y - p1.Y) < 0.01) && (Math.Abs(node.z - building.gm.pm.preparedBuilding.floors[floor].abs_height) < 0.01))
                    {
                        // IndexOf returns the node's position in nodeList, not its newNumber.
                        // Export adds 1 to that position when it writes the joist row.
                        return building.gm.nodeList.IndexOf(node);
                    }
                }
                return -1;
            }
            catch (Exception)
            {
                // An exception, such as a floor index outside the prepared floor list, also yields
                // -1. That value is written as node 0 in the joist row.
                return -1;
            }
        }


    }
}
