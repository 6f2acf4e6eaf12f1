/*
 * Builds a finite-element mesh of a whole building from the prepared geometry held by a
 * PrepareMesh_v2 object, filling the shared nodeList and elementList. MeshInit must run first: it
 * sets that object and the message handler, registers the native license and empties the lists.
 * MeshBuilding then meshes every floor slab through the native mesher, and afterwards walks each
 * floor's walls, joists and supports, which find the slab nodes already made by position within
 * distLimit. Each node gets a newNumber equal to its index in nodeList when it is added, and
 * elements refer to nodes by these numbers. After each floor, nodes that several walls or supports
 * share are paired into WallCoupleInfo records, while wall-slab pairs go to
 * wallSlabCoupleInfoList, and the whole object can be written to or read from XML.
 */
using System;
using static ZALRINIX.EqGeometriesBasics;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Drawing3DGL;


namespace ZALRINIX
{
    /// <summary>
    /// Klasse, die das Netz eines kompletten Bauwerks erstellt.
    /// </summary>
    public class GenerateMesh_v2
    {
        /// <summary>
        /// Filepath for the DLL used to mesh the slabs
        /// </summary>
        const string dllname = "MeshHelper.dll";

        /// <summary>
        /// Entry points of the native slab mesher, all declared Cdecl, so the native exports must
        /// use that convention. MeshFloor drives them in a fixed order: cm_Init, then every point
        /// through cm_AddPoint, then boundary and constraint chains as indices into those points,
        /// then cm_Mesh, then the read-back calls, and finally cm_Cleanup in a finally block.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_Init();

        /// <summary>
        /// Both strings are marshalled as ANSI zero-terminated C strings. MeshInit calls this once
        /// per initialization, before any meshing.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_LicenseInit([MarshalAs(UnmanagedType.LPStr)] string name, [MarshalAs(UnmanagedType.LPStr)] string key);

        /// <summary>
        /// MeshFloor treats only a return value of 1 as success; any other value makes it return
        /// false without reading nodes or elements.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern int cm_Mesh();

        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int cm_Mesh_file([MarshalAs(UnmanagedType.LPStr)] string filename);

        /// <summary>
        /// Points are numbered in the order they are added, starting at 0. Every index given later
        /// to cm_AddIndex or cm_AddIsolatedNode refers to this numbering, so it has to match the
        /// order of cm_Points exactly.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_AddPoint(double x, double y);

        /// <summary>
        /// Appends one point index to the chain being built. The chain is started with
        /// cm_ClearIndices and handed over with cm_RebuildIndices.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_AddIndex(int index);

        /// <summary>
        /// Starts a new index chain. Every chain-submitting helper here calls it before its
        /// cm_AddIndex calls.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_ClearIndices();

        /// <summary>
        /// Closes the current index chain. addSlabEdges, addWallEdges and addHoleEdges each call it
        /// once per chain they submit.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_RebuildIndices();

        /// <summary>
        /// Marks a single point index as a node the mesh has to contain. Only support points are
        /// passed here, through addIsolatedNodes.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_AddIsolatedNode(int index);

        /// <summary>
        /// The three counts are read only after a successful cm_Mesh and bound the loops in
        /// getSlabNodes, getSlabQuads and getSlabTriangles.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern int cm_GetNumberOfNodes();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern int cm_GetNumberOfQuads();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern int cm_GetNumberOfTriangles();

        /// <summary>
        /// Runs in MeshFloor's finally block, so it follows every cm_Init, whether the floor was
        /// meshed, failed or threw.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_Cleanup();

        /// <summary>
        /// Writes the coordinates of result node number node straight into the two double fields
        /// passed by ref, which here are a new Node's x and y.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_GetNode(int node, ref double x, ref double y);

        /// <summary>
        /// The four corner indices written back are zero-based result node numbers local to this
        /// floor's meshing run. getSlabQuads shifts them into global node numbers.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_GetQuad(int nr, ref int node1, ref int node2, ref int node3, ref int node4);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_GetTriangle(int nr, ref int node1, ref int node2, ref int node3);

        /// <summary>
        /// MeshFloor passes 0 here; the meaning of the values is given in the comment at that call.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_ForceWallQuads(int mode);
        #region Funktionen für Maschenverfeinerung


        /// <summary>
        /// Message Handler wird Null übergeben von anderem Handler, dafür neuen zuweisen
        /// </summary>
        public void EmptyMessage(string msg)
        {
        }

        /// <summary>
        /// Liste, die alle Punkte aller Deckenpolygone enthält.
        /// </summary>
        private List<PointF> cm_Points = new List<PointF>();
        /// <summary>
        /// Liste, die die Indexe der Punkte aufnimmt, die die Decke beschreiben.
        /// </summary>
        private List<int> cm_SlabIndices = new List<int>();
        /// <summary>
        /// Harte Knoten für die Maschenerstellung
        /// </summary>
        private List<int> cm_HardNodes = new List<int>();
        /// <summary>
        /// Kanten die für die Masche notwendig sind
        /// </summary>
        private List<cm_HardEdge> cm_HardEdges = new List<cm_HardEdge>();

        /// <summary>
        /// Modell Löcher die in der Decke angebracht wurden
        /// </summary>
        private List<List<int>> cm_HoleEdges = new List<List<int>>();

        /// <summary>
        /// Informationsliste für die Wandverbindungen.
        /// </summary>
        public List<WallCoupleInfo> wallCoupleInfoList = new List<WallCoupleInfo>();

        /// <summary>
        /// Informationsliste für die Wand-Decken-Verbindungen.
        /// </summary>
        public List<WallSLabCoupleInfo> wallSlabCoupleInfoList = new List<WallSLabCoupleInfo>();

        /// <summary>
        /// Liste von Knoten, die übersprungen werden.
        /// </summary>
        public List<int> skipNodes = new List<int>();

        /// <summary>
        /// One ExtendedSlabData per floor, filled by InitExtendedDataLists; the two lists below are
        /// indexed [floor][wall] and [floor][joist] and sized from the counts in _pm.build.
        /// </summary>
        public List<ExtendedSlabData> extendedSlablData = new List<ExtendedSlabData>();
        public List<List<ExtendedWallData>> extendedWallData = new List<List<ExtendedWallData>>();
        public List<List<ExtendedJoistData>> extendedJoistData = new List<List<ExtendedJoistData>>();
        #endregion

        #region Knotenliste

        /// <summary>
        /// Liste von Knoten.
        /// </summary>
        public List<Node> nodeList = new List<Node>();

        /// <summary>
        /// Grenze des Abstandes zweier Punkte. Bei kleinerem Abstand gelten die beiden Punkte als gleich.
        /// </summary>
        public double distLimit = 0.001;

        /// <summary>
        /// Searched by orgNumber in wallNodeMapping and emptied by Clear.
        /// </summary>
        private List<Node> tmpWallNodes = new List<Node>();
        #endregion

        #region Elementliste

        /// <summary>
        /// Liste von Elementen, die im Netz vorhanden sind.
        /// </summary>
        public List<Element> elementList = new List<Element>();

        /// <summary>
        /// Punkte Wandschnittpunkt
        /// </summary>
        private List<PointF> wallIntersectPoints = new List<PointF>();

        /// <summary>
        /// Keys "wallNode_slabNode" of wall-slab pairs already stored in wallSlabCoupleInfoList;
        /// SaveWallSlabCoupleInfo checks both key orders so a pair is stored once. Emptied at the
        /// start of MeshBuilding.
        /// </summary>
        private List<string> wallSlabCoupleIndex = new List<string>();
        #endregion

        #region Verschiedenen Anzeigeparameter


        /// <summary>
        /// Gibt an, ob die Funktion zum Abbrechen des Netzerstellens aufgerufen wurde.
        /// </summary>
        public bool abort;

        /// <summary>
        /// Liste mit der Anzahl der Elemente für einzelne Komponenten.
        /// </summary>
        public List<elementCountInfo> elementCountInfoList = new List<elementCountInfo>();

        /// <summary>
        /// Zustand des Netzes.
        /// </summary>
        public MeshState meshState = MeshState.None;

        /// <summary>
        /// Gibt die Sortierung der Phi an, wenn diese im Text erscheinen...
        /// </summary>
        private double phiRoof;
        /// <summary>
        /// Read and written through the PhiSlab property only.
        /// </summary>
        private double phiSlab;
        /// <summary>
        /// Sign (-1, 0 or +1) of the signed area of the slab outline being meshed, set at the start
        /// of MeshFloor and compared by addHoles to decide the hole point order.
        /// </summary>
        private int slabSign;
        /// <summary>
        /// Reset to 0 by MeshInit.
        /// </summary>
        private int nrSlabNodes;
        #endregion

        #region Mathematische Funktionen für das Netz

        /// <summary>
        /// Hilfsdatenklasse
        /// </summary>
        [XmlIgnore]
        public Dictionary<long, long> nodeIndex = new Dictionary<long, long>();
        /// <summary>
        /// Hilfsdatenklasse
        /// </summary>
        [XmlIgnore]
        public Dictionary<long, long> verformIndex = new Dictionary<long, long>();
        #endregion

        #region Objektfunktionen

        /// <summary>
        /// Nachrichtenfunktion
        /// </summary>
        [XmlIgnore]
        public EasyFEMCalc.MsgHandler Message;

        /// <summary>
        /// Konstruktor, Nachrichtenfunktion wird auf Leer gesetzt
        /// </summary>
        public GenerateMesh_v2()
        {
            // A no-op handler, so Message can be invoked everywhere without a null check.
            // XmlSerializer also goes through this constructor when reading.
            Message = new EasyFEMCalc.MsgHandler(EmptyMessage);
        }
        /// <summary>
        /// Backing field of both pm and build. The build property and every meshing method
        /// dereference it, so it must be set, usually by MeshInit, before anything is meshed.
        /// </summary>
        private PrepareMesh_v2 _pm = null;

        /// <summary>
        /// Preparationsklasse
        /// </summary>
        [XmlIgnore]
        public PrepareMesh_v2 pm
        {
            get
            {
                return _pm;
            }
            set
            {
                _pm = value;
            }
        }

        /// <summary>
        /// Puts the slab outline first into cm_Points and records its chain of point indices.
        /// MeshFloor empties cm_Points beforehand, so the outline starts at index 0 and the final
        /// index 0 closes the chain. Example: a square with four distinct corners gives indices 0,
        /// 1, 2, 3, 0.
        /// </summary>
        private void addSlab(int floor)
        {
            foreach (var p in _pm.preparedBuilding.floors[floor].slab.poly)
            {
                cm_Points.Add(p);
                // IndexOf returns the first equal point, so a vertex that appears twice in the
                // outline reuses its earlier index instead of the one just added.
                cm_SlabIndices.Add(cm_Points.IndexOf(p));
            }
            //zum Schluss muss der erste Index noch angehängt werden
            cm_SlabIndices.Add(0);
        }

        /// <summary>
        /// Sends the whole slab outline as a single closed chain. It has to run after addPoints,
        /// because the indices refer to points the mesher already holds.
        /// </summary>
        private void addSlabEdges()
        {
            cm_ClearIndices();
            foreach (int index in cm_SlabIndices)
            {
                cm_AddIndex(index);
            }
            cm_RebuildIndices();
        }

        /// <summary>
        /// Hands every collected point to the mesher in list order, so a point's index in cm_Points
        /// is also its index in the mesher. It must run after all add* collectors and before any
        /// chain is submitted.
        /// </summary>
        private void addPoints()
        {
            foreach (var p in cm_Points)
            {
                cm_AddPoint(p.X, p.Y);
            }
        }

        /// <summary>
        /// Undirected duplicate test by linear scan: an edge (3,5) matches a stored (3,5) or (5,3).
        /// addWalls and addJoists use it so a segment shared by two members is sent once.
        /// </summary>
        private bool containsEdge(cm_HardEdge edge)
        {
            foreach (cm_HardEdge e in cm_HardEdges)
            {
                if (e.index1 == edge.index1 && e.index2 == edge.index2)
                {
                    return true;
                }
                if (e.index1 == edge.index2 && e.index2 == edge.index1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Turns every segment of each wall polyline into a hard edge for the slab mesher, except
        /// segments lying on the slab outline. Endpoints are matched to existing points by exact
        /// PointF equality and appended otherwise, so walls that meet in a vertex share one point
        /// index.
        /// </summary>
        private void addWalls(int floor)
        {
            foreach (PrepareMesh_v2._wall w in _pm.preparedBuilding.floors[floor].walls)
            {
                for (int j = 0; j < w.poly.Count - 1; j++)
                {
                    // A segment is skipped only when it is an edge of the slab outline.
                    // Point equality is exact PointF comparison, not the distLimit tolerance.
                    if (!GenerateMesh.isSlabEdge(_pm.preparedBuilding.floors[floor].slab.poly, w.poly[j], w.poly[j + 1]))
                    {
                        // New edges start with both indices at -1 and get both set below before
                        // they are stored.
                        cm_HardEdge cm = new cm_HardEdge();
                        //edge muss nur aufgenommen werden, wenn sie in Richtung der Decke liegt
                        if (cm_Points.Contains(w.poly[j]))
                        {
                            // Contains is followed by IndexOf, so a point found gets the index of
                            // its first occurrence in cm_Points.
                            cm.index1 = cm_Points.IndexOf(w.poly[j]);
                        }
                        else
                        {
                            cm_Points.Add(w.poly[j]);
                            cm.index1 = cm_Points.IndexOf(w.poly[j]);
                        }
                        if (cm_Points.Contains(w.poly[j + 1]))
                        {
                            cm.index2 = cm_Points.IndexOf(w.poly[j + 1]);
                        }
                        else
                        {
                            cm_Points.Add(w.poly[j + 1]);
                            cm.index2 = cm_Points.IndexOf(w.poly[j + 1]);
                        }
                        // Only the first of two segments with the same endpoints, in either
                        // direction, is kept, whether it came from a wall or, later, from a joist.
                        if (!containsEdge(cm))
                        {
                            cm_HardEdges.Add(cm);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same procedure as addWalls, applied to joist polylines. It writes into the same
        /// cm_Points and cm_HardEdges, so a joist segment that equals a wall segment adds no second
        /// edge.
        /// </summary>
        private void addJoists(int floor)
        {
            foreach (PrepareMesh_v2._joist joist in _pm.preparedBuilding.floors[floor].joists)
            {
                for (int j = 0; j < joist.poly.Count - 1; j++)
                {
                    if (!GenerateMesh.isSlabEdge(_pm.preparedBuilding.floors[floor].slab.poly, joist.poly[j], joist.poly[j + 1]))
                    {
                        cm_HardEdge cm = new cm_HardEdge();
                        //edge muss nur aufgenommen werden, wenn sie in Richtung der Decke liegt
                        if (cm_Points.Contains(joist.poly[j]))
                        {
                            cm.index1 = cm_Points.IndexOf(joist.poly[j]);
                        }
                        else
                        {
                            cm_Points.Add(joist.poly[j]);
                            cm.index1 = cm_Points.IndexOf(joist.poly[j]);
                        }
                        if (cm_Points.Contains(joist.poly[j + 1]))
                        {
                            cm.index2 = cm_Points.IndexOf(joist.poly[j + 1]);
                        }
                        else
                        {
                            cm_Points.Add(joist.poly[j + 1]);
                            cm.index2 = cm_Points.IndexOf(joist.poly[j + 1]);
                        }
                        if (!containsEdge(cm))
                        {
                            cm_HardEdges.Add(cm);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends each hard edge, from walls and joists alike, as its own two-point chain, so the
        /// mesher gets one chain per segment rather than one per polyline.
        /// </summary>
        private void addWallEdges()
        {
            foreach (cm_HardEdge edge in cm_HardEdges)
            {
                cm_ClearIndices();
                cm_AddIndex(edge.index1);
                cm_AddIndex(edge.index2);
                cm_RebuildIndices();
            }
        }

        /// <summary>
        /// A support point becomes a hard node only if it is not yet in cm_Points. A support
        /// standing exactly on a slab, wall or joist vertex adds nothing, because that point is
        /// already a mesh point.
        /// </summary>
        private void addSupports(int floor)
        {
            foreach (PrepareMesh_v2._support support in this._pm.preparedBuilding.floors[floor].supports)
            {
                if (!cm_Points.Contains(support.point))
                {
                    cm_Points.Add(support.point);
                    cm_HardNodes.Add(cm_Points.IndexOf(support.point));
                }
            }
        }

        /// <summary>
        /// Passes each support hard node's point index to the mesher. addPoints must have sent the
        /// points before this runs.
        /// </summary>
        private void addIsolatedNodes()
        {
            foreach (int index in cm_HardNodes)
            {
                cm_AddIsolatedNode(index);
            }
        }

        /// <summary>
        /// Signed polygon area as the sum of (x_i - x_{i+1})(y_i + y_{i+1})/2, with the modulo
        /// closing the last edge back to the first point. Example: (0,0),(1,0),(1,1),(0,1) gives
        /// terms 0, 0, 1, 0, so A = +1 for this counter-clockwise square. A list with no points
        /// returns 0.
        /// </summary>
        public double signedArea(List<PointF> poly)
        {
            double A = 0;
            for (int i = 0; i < poly.Count; i++)
            {
                A += (((poly[i].X - poly[(i + 1) % poly.Count].X)
                    * (poly[i].Y + poly[(i + 1) % poly.Count].Y)) / 2.0f);
            }
            return A;
        }

        /// <summary>
        /// Adds each hole outline as a closed chain of point indices whose turning direction is
        /// opposite to the slab outline. A hole whose area sign differs from slabSign is taken in
        /// stored order; one with the same sign is taken backwards. Example: slab sign +1 and hole
        /// sign +1 gives the reversed order, so the chain runs clockwise.
        /// </summary>
        private void addHoles(int floor)
        {
            foreach (PrepareMesh_v2._hole h in _pm.preparedBuilding.floors[floor].holes)
            {
                // A hole with zero area has sign 0 and, as long as the slab sign is not 0, takes
                // the first branch.
                var sa = Math.Sign(signedArea(h.poly));
                List<int> edge = new List<int>();
                //ist die Querschnitt des(der) Polygone(s) entgegengesetzt der Deckenausrichtung,
                //dann drehen
                if (sa != slabSign)
                {
                    //umdrehen
                    foreach (var hp in h.poly)
                    {
                        if (!cm_Points.Contains(hp))
                        {
                            cm_Points.Add(hp);
                        }
                        edge.Add(cm_Points.IndexOf(hp));
                    }
                    //am Schluss den Startpunkt dranhängen
                    edge.Add(cm_Points.IndexOf(h.poly[0]));
                }
                else //falls keine Drehung nötig ist, dennoch die richtige Reihenfolge bestimmen,
                     //ansonsten wird meshen fehlschlagen
                {
                    // Walks the stored points from last to first and closes the chain with the
                    // last stored point, which is the first one visited.
                    for (int i = h.poly.Count - 1; i >= 0; i--)
                    {
                        if (!cm_Points.Contains(h.poly[i]))
                        {
                            cm_Points.Add(h.poly[i]);
                        }
                        edge.Add(cm_Points.IndexOf(h.poly[i]));
                    }
                    //am Schluss den Startpunkt dranhängen
                    edge.Add(cm_Points.IndexOf(h.poly[h.poly.Count - 1]));
                }
                // Chains are only collected here and reach the mesher later through addHoleEdges,
                // after addPoints has sent the points they refer to.
                cm_HoleEdges.Add(edge);
            }
        }

        /// <summary>
        /// Sends each hole as a separate chain, so every opening is handed over as its own closed
        /// loop.
        /// </summary>
        private void addHoleEdges()
        {
            foreach (List<int> edge in cm_HoleEdges)
            {
                cm_ClearIndices();
                foreach (var e in edge)
                {
                    cm_AddIndex(e);
                }
                cm_RebuildIndices();
            }
        }

        /// <summary>
        /// Copies every node the mesher returned into nodeList at height abs_height of the floor. A
        /// result node i becomes global node nrNodes + i, and orgNumber keeps i. Example: with 120
        /// nodes already in nodeList, result node 5 becomes node 125. Nodes of the last floor are
        /// tagged Roof, all others Slab.
        /// </summary>
        private void getSlabNodes(int floor)
        {
            int nrNodes = this.nodeList.Count;
            // The node count is asked for on every loop pass, before any node of this floor has
            // been added.
            for (int i = 0; i < cm_GetNumberOfNodes(); i++)
            {
                Node n = new Node();
                n.orgNumber = i;
                cm_GetNode(i, ref n.x, ref n.y);
                n.z = _pm.preparedBuilding.floors[floor].abs_height;
                // Because nrNodes was taken before this loop, newNumber equals the node's position
                // in nodeList.
                n.newNumber = i + nrNodes;
                if (floor == _pm.preparedBuilding.floors.Count - 1)
                {
                    n.partOf = PartOf.Roof;
                }
                else
                {
                    n.partOf = PartOf.Slab;
                }
                n.floorNr = floor;
                nodeList.Add(n);
            }
        }

        /// <summary>
        /// Exact-coordinate form of nodeExists.
        /// </summary>
        private bool nodeExists(Node node)
        {
            return nodeExists(node, true);
        }

        /// <summary>
        /// Linear search of nodeList. With exact set, all three coordinates must be equal;
        /// otherwise each coordinate may differ by less than distLimit, so the match region is a
        /// box, not a sphere. With distLimit 0.001, a node at (1.0005, 2, 3) matches one at (1, 2,
        /// 3).
        /// </summary>
        private bool nodeExists(Node node, bool exact)
        {
            foreach (Node n in this.nodeList)
            {
                if (exact)
                {
                    if (n.x == node.x && n.y == node.y && n.z == node.z)
                    {
                        return true;
                    }
                }
                else
                {
                    // Strict less-than, so a difference of exactly distLimit does not match.
                    if (Math.Abs(n.x - node.x) < this.distLimit
                        && Math.Abs(n.y - node.y) < this.distLimit
                        && Math.Abs(n.z - node.z) < this.distLimit)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Like nodeExists, but it also returns, through nodeNr, the newNumber of the first match
        /// in list order, not the nearest one; nodeNr is set to -1 on entry and stays -1 when
        /// nothing matches. Callers use the returned number as an index into nodeList, which holds
        /// because newNumber equals the position at insertion.
        /// </summary>
        private bool nodeExists(Node node, bool exact, ref int nodeNr)
        {
            nodeNr = -1;
            for (int i = 0; i < this.nodeList.Count; i++)
            {
                if (exact)
                {
                    if (this.nodeList[i].x == node.x && this.nodeList[i].y == node.y && this.nodeList[i].z == node.z)
                    {
                        nodeNr = this.nodeList[i].newNumber;
                        return true;
                    }
                }
                else
                {
                    if (Math.Abs(this.nodeList[i].x - node.x) < this.distLimit
                        && Math.Abs(this.nodeList[i].y - node.y) < this.distLimit
                        && Math.Abs(this.nodeList[i].z - node.z) < this.distLimit)
                    {
                        nodeNr = this.nodeList[i].newNumber;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Exact-coordinate form of nodeNumber.
        /// </summary>
        private int nodeNumber(Node node)
        {
            return nodeNumber(node, true);
        }

        /// <summary>
        /// Exact mode returns the first node at identical coordinates. Tolerant mode checks every
        /// node inside the distLimit box and keeps the nearest by the distance computed below. Both
        /// return -1 when no node qualifies.
        /// </summary>
        private int nodeNumber(Node node, bool exact)
        {
            double closestDist = Double.MaxValue;
            int closestNode = -1;
            foreach (Node n in this.nodeList)
            {
                if (exact)
                {
                    if (n.x == node.x && n.y == node.y && n.z == node.z)
                    {
                        return n.newNumber;
                    }
                }
                else
                {
                    //wenn in der nähe des Knoten dann muss von allen gefunden die 
                    //den nächsten Ausgesucht werden
                    if (Math.Abs(n.x - node.x) < this.distLimit
                        && Math.Abs(n.y - node.y) < this.distLimit
                        && Math.Abs(n.z - node.z) < this.distLimit)
                    {
                        // The value obtained by applying ! to the vector between the two nodes
                        // serves as their distance; only strictly smaller values replace the
                        // current best, so among equal distances the earliest node wins.
                        double dist = !new Vector3D_v2(n, node);
                        if (dist < closestDist)
                        {
                            closestDist = dist;
                            closestNode = n.newNumber;
                        }
                    }
                }
            }
            return closestNode;
        }

        /// <summary>
        /// Same search as nodeNumber(node, exact), but over the given list only. MeshSupport uses
        /// it to find nodes among those of the one support it is building.
        /// </summary>
        private int nodeNumber(List<Node> tmpNodes, Node node, bool exact)
        {
            double closestDist = Double.MaxValue;
            int closestNode = -1;
            foreach (Node n in tmpNodes)
            {
                if (exact)
                {
                    if (n.x == node.x && n.y == node.y && n.z == node.z)
                    {
                        return n.newNumber;
                    }
                }
                else
                {
                    //wenn in der nähe des Knoten dann muss von allen gefunden die 
                    //den nächsten Ausgesucht werden
                    if (Math.Abs(n.x - node.x) < this.distLimit
                        && Math.Abs(n.y - node.y) < this.distLimit
                        && Math.Abs(n.z - node.z) < this.distLimit)
                    {
                        double dist = !new Vector3D_v2(n, node);
                        if (dist < closestDist)
                        {
                            closestDist = dist;
                            closestNode = n.newNumber;
                        }
                    }
                }
            }
            return closestNode;
        }

        /// <summary>
        /// First node, in nodeList order, that is a Wall node of the given floor and lies at the
        /// position, exactly or within distLimit. A negative wall accepts nodes of any wall on the
        /// floor, which MeshWall uses to pick the node another wall already created at a shared
        /// base point. Returns -1 when none matches.
        /// </summary>
        private int wallNodeNumber(Node node, bool exact, int wall, int floor)
        {
            foreach (Node n in this.nodeList)
            {
                if (wall >= 0)
                {
                    if (exact)
                    {
                        if (n.x == node.x && n.y == node.y && n.z == node.z && n.wallNr == wall
                            && n.floorNr == floor && n.partOf == PartOf.Wall)
                        {
                            return n.newNumber;
                        }
                    }
                    else
                    {
                        if (Math.Abs(n.x - node.x) < this.distLimit
                            && Math.Abs(n.y - node.y) < this.distLimit
                            && Math.Abs(n.z - node.z) < this.distLimit
                            && n.wallNr == wall && n.floorNr == floor && n.partOf == PartOf.Wall)
                        {
                            return n.newNumber;
                        }
                    }
                }
                else
                {
                    if (exact)
                    {
                        if (n.x == node.x && n.y == node.y && n.z == node.z
                            && n.floorNr == floor && n.partOf == PartOf.Wall)
                        {
                            return n.newNumber;
                        }
                    }
                    else
                    {
                        if (Math.Abs(n.x - node.x) < this.distLimit
                            && Math.Abs(n.y - node.y) < this.distLimit
                            && Math.Abs(n.z - node.z) < this.distLimit
                            && n.floorNr == floor && n.partOf == PartOf.Wall)
                        {
                            return n.newNumber;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Finds the slab node of a floor at a position. In exact mode only Roof nodes qualify; in
        /// tolerant mode Slab and Roof nodes do. Floor -1 finds the base nodes MeshWall adds under
        /// ground-floor walls, which carry floorNr -1 and PartOf.Slab. Returns -1 if nothing
        /// matches.
        /// </summary>
        private int slabNodeNumber(Node node, bool exact, int floor)
        {
            foreach (Node n in this.nodeList)
            {
                if (exact)
                {
                    if (n.x == node.x && n.y == node.y && n.z == node.z
                        && n.floorNr == floor && n.partOf == PartOf.Roof)
                    {
                        return n.newNumber;
                    }
                }
                else
                {
                    if (Math.Abs(n.x - node.x) < this.distLimit
                        && Math.Abs(n.y - node.y) < this.distLimit
                        && Math.Abs(n.z - node.z) < this.distLimit
                        && n.floorNr == floor)
                    {
                        if (n.partOf == PartOf.Roof || n.partOf == PartOf.Slab)
                            return n.newNumber;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Reads the quads of this floor's meshing run. nrNodes must be the nodeList count from
        /// before getSlabNodes, so adding it moves the mesher's local corner numbers onto the
        /// global node numbers. Example: nrNodes 120 and local corners 0, 1, 5, 4 give 120, 121,
        /// 125, 124. Element numbers continue from the current elementList count.
        /// </summary>
        private void getSlabQuads(int nrNodes, int floor)
        {
            int nrEle = this.elementList.Count;
            for (int i = 0; i < cm_GetNumberOfQuads(); i++)
            {
                Element e = new Element();
                e.eleType = ElementType.Quad;
                cm_GetQuad(i, ref e.node1, ref e.node2, ref e.node3, ref e.node4);
                e.org_number = i;
                // node1 to node4 keep the mesher's local numbers; only the newNode fields refer to
                // nodeList.
                e.newNode1 = nrNodes + e.node1;
                e.newNode2 = nrNodes + e.node2;
                e.newNode3 = nrNodes + e.node3;
                e.newNode4 = nrNodes + e.node4;
                //knoten muss noch um die anzahl der Knoten der zuvor anderen dran gehängt wurden verschoben werden
                e.new_number = nrEle + i;
                if (floor == _pm.preparedBuilding.floors.Count - 1)
                {
                    e.partOf = PartOf.Roof;
                }
                else
                {
                    e.partOf = PartOf.Slab;
                }
                // The material comes from build, the unprepared building, while the geometry came
                // from preparedBuilding, so both must list their floors in the same order.
                e.matId = ((MType)build.floors[floor].slab.Material).Id;
                e.floorNr = floor;
                this.elementList.Add(e);
            }
        }

        /// <summary>
        /// Exact-coordinate form of the mapping below.
        /// </summary>
        private int wallNodeMapping(int orgNodeNr)
        {
            return wallNodeMapping(orgNodeNr, true);
        }

        /// <summary>
        /// Finds the tmpWallNodes entry with this orgNumber and returns the global number of the
        /// nodeList node at its position, or -1 if no entry or no node matches.
        /// </summary>
        private int wallNodeMapping(int orgNodeNr, bool exact)
        {
            foreach (Node n in this.tmpWallNodes)
            {
                if (n.orgNumber == orgNodeNr)
                {
                    return nodeNumber(n, exact);
                }
            }
            return -1;
        }

        /// <summary>
        /// Same mapping, but the position lookup goes through wallNodeNumber, so only Wall nodes of
        /// the given floor (and wall, unless wall is negative) count.
        /// </summary>
        private int wallNodeMapping(int orgNodeNr, bool exact, int wall, int floor)
        {
            foreach (Node n in this.tmpWallNodes)
            {
                if (n.orgNumber == orgNodeNr)
                {
                    return wallNodeNumber(n, exact, wall, floor);
                }
            }
            return -1;
        }

        /// <summary>
        /// Sets ele.angle to the angle between the edge from newNode1 to newNode2 and the same edge
        /// flattened to node1's height, negative when node2 is lower. Example: node1 at (0,0,0) and
        /// node2 at (3,0,4) compare (3,0,4) with (3,0,0), and since z = 4 the result keeps its
        /// sign. Both newNode values must be valid indices into nodeList.
        /// </summary>
        public void calcAngle(ref Element ele)
        {
            double z = this.nodeList[ele.newNode2].z - this.nodeList[ele.newNode1].z;
            Vector3D_v2 v1 = new Vector3D_v2(nodeList[ele.newNode1], nodeList[ele.newNode2]);
            Node n1 = new Node();
            Node n2 = new Node();
            n1.x = nodeList[ele.newNode1].x;
            n1.y = nodeList[ele.newNode1].y;
            n1.z = nodeList[ele.newNode1].z;
            n2.x = nodeList[ele.newNode2].x;
            n2.y = nodeList[ele.newNode2].y;
            // n2 takes n1's z on purpose, so v2 is the horizontal projection of v1.
            n2.z = nodeList[ele.newNode1].z;
            Vector3D_v2 v2 = new Vector3D_v2(n1, n2);
            ele.angle = v1.angle(v2);
            // The angle between the two vectors carries no sign by itself, so the sign comes from
            // the height difference.
            if (z < 0)
            {
                ele.angle *= -1;
            }
        }

        /// <summary>
        /// 
        /// Sortiert die Knoten eines Quad Elements so, das der längste Vektor in z-Richtung 
        /// zwischen den beiden unteren Knoten liegt und orientiert die Richtung des Elements
        /// </summary>
        /// <param name="ele"></param>
        private void sortQuadElementNodes(ref Element ele)
        {
            // Reorders a vertical quad. All four corners sharing one x means the element lies in a
            // y-z plane and is projected to (y,z); otherwise to (x,z). A positive signed area in
            // that projection makes the node order reverse. Then node1 is rotated to be whichever
            // of the two highest corners has the smaller horizontal coordinate, and calcAngle runs
            // on the result.
            bool slabIsAlignedWithGlobalCoordinates = false;
            if (nodeList[ele.newNode1].x == nodeList[ele.newNode2].x &&
                nodeList[ele.newNode2].x == nodeList[ele.newNode3].x &&
                nodeList[ele.newNode3].x == nodeList[ele.newNode4].x)
            {
                slabIsAlignedWithGlobalCoordinates = true;
            }

            // The Polygon holds only this element's projected corners; it is used for its signed
            // area and thrown away afterwards.
            Polygon px = new Polygon();
            if (slabIsAlignedWithGlobalCoordinates)
            {
                px.Add(new PointF((float)nodeList[ele.newNode1].y, (float)nodeList[ele.newNode1].z));
                px.Add(new PointF((float)nodeList[ele.newNode2].y, (float)nodeList[ele.newNode2].z));
                px.Add(new PointF((float)nodeList[ele.newNode3].y, (float)nodeList[ele.newNode3].z));
                px.Add(new PointF((float)nodeList[ele.newNode4].y, (float)nodeList[ele.newNode4].z));
                // Reversing swaps node2 and node4, so afterwards the projected corners run with a
                // non-positive signed area.
                if (px.signedArea() > 0)
                {
                    changeQuadNodeRotateDirection(ref ele);
                }
            }
            else
            {
                px.Add(new PointF((float)nodeList[ele.newNode1].x, (float)nodeList[ele.newNode1].z));
                px.Add(new PointF((float)nodeList[ele.newNode2].x, (float)nodeList[ele.newNode2].z));
                px.Add(new PointF((float)nodeList[ele.newNode3].x, (float)nodeList[ele.newNode3].z));
                px.Add(new PointF((float)nodeList[ele.newNode4].x, (float)nodeList[ele.newNode4].z));
                if (px.signedArea() > 0)
                {
                    changeQuadNodeRotateDirection(ref ele);
                }
            }

            //ansonsten in x-Richtung orientieren
            if (!slabIsAlignedWithGlobalCoordinates)
            {

                // xw and zw receive the target corner's coordinates below; the starting values are
                // overwritten in every case.
                double xw = nodeList[ele.newNode1].x;
                double zw = nodeList[ele.newNode1].z;
                int i1 = ele.newNode1;
                int i2 = ele.newNode2;
                // Keeps i1 and i2 as the two highest corners while looking at node3 and then
                // node4; a displaced corner is kept if it is higher than the one still held.
                // Example: z values 1, 0, 5, 4 for nodes 1 to 4: node3 displaces node1, which then
                // displaces node2 (1 > 0); node4 then displaces node1, giving i1 = node3 (5) and
                // i2 = node4 (4).
                if (nodeList[ele.newNode3].z > nodeList[i1].z)
                {
                    int si1 = i1;
                    i1 = ele.newNode3;
                    if (nodeList[si1].z > nodeList[i2].z)
                    {
                        i2 = si1;
                    }
                }
                else if (nodeList[ele.newNode3].z > nodeList[i2].z)
                {
                    int si2 = i2;
                    i2 = ele.newNode3;
                    if (nodeList[si2].z > nodeList[i1].z)
                    {
                        i1 = si2;
                    }
                }
                if (nodeList[ele.newNode4].z > nodeList[i1].z)
                {
                    int si1 = i1;
                    i1 = ele.newNode4;
                    if (nodeList[si1].z > nodeList[i2].z)
                    {
                        i2 = si1;
                    }
                }
                else if (nodeList[ele.newNode4].z > nodeList[i2].z)
                {
                    int si2 = i2;
                    i2 = ele.newNode4;
                    if (nodeList[si2].z > nodeList[i1].z)
                    {
                        i1 = si2;
                    }
                }

                // When both corners have the same x, the else branch picks i2.
                if (nodeList[i1].x < nodeList[i2].x)
                {
                    xw = nodeList[i1].x;
                    zw = nodeList[i1].z;
                }
                else
                {
                    xw = nodeList[i2].x;
                    zw = nodeList[i2].z;
                }

                // Right rotation moves the element's own corners through slot 1, so the target,
                // being one of them, is reached within three turns. Coordinates are compared, not
                // node numbers, so a different corner with the same coordinates also stops the
                // loop.
                while (true)
                {
                    if (nodeList[ele.newNode1].x == xw && nodeList[ele.newNode1].z == zw)
                    {
                        break;
                    }
                    else
                    {
                        rotateQuadNodesRight(ref ele);
                    }
                }
            }
            else
            {
                // Same selection for a quad in a y-z plane, using y in place of x to find the
                // upper corner with the smaller horizontal coordinate.
                double yw = nodeList[ele.newNode1].y;
                double zw = nodeList[ele.newNode1].z;
                int i1 = ele.newNode1;
                int i2 = ele.newNode2;
                if (nodeList[ele.newNode3].z > nodeList[i1].z)
                {
                    int si1 = i1;
                    i1 = ele.newNode3;
                    if (nodeList[si1].z > nodeList[i2].z)
                    {
                        i2 = si1;
                    }
                }
                else if (nodeList[ele.newNode3].z > nodeList[i2].z)
                {
                    int si2 = i2;
                    i2 = ele.newNode3;
                    if (nodeList[si2].z > nodeList[i1].z)
                    {
                        i1 = si2;
                    }
                }
                if (nodeList[ele.newNode4].z > nodeList[i1].z)
                {
                    int si1 = i1;
                    i1 = ele.newNode4;
                    if (nodeList[si1].z > nodeList[i2].z)
                    {
                        i2 = si1;
                    }
                }
                else if (nodeList[ele.newNode4].z > nodeList[i2].z)
                {
                    int si2 = i2;
                    i2 = ele.newNode4;
                    if (nodeList[si2].z > nodeList[i1].z)
                    {
                        i1 = si2;
                    }
                }

                if (nodeList[i1].y < nodeList[i2].y)
                {
                    yw = nodeList[i1].y;
                    zw = nodeList[i1].z;
                }
                else
                {
                    yw = nodeList[i2].y;
                    zw = nodeList[i2].z;
                }

                while (true)
                {
                    if (nodeList[ele.newNode1].y == yw && nodeList[ele.newNode1].z == zw)
                    {
                        break;
                    }
                    else
                    {
                        rotateQuadNodesRight(ref ele);
                    }
                }
            }
            // The angle is taken from the final edge node1 to node2, so it must come after all
            // reordering.
            calcAngle(ref ele);
        }

        /// <summary>
        /// Cyclic shift (a,b,c,d) becomes (d,a,b,c). The slab coupling numbers move with their
        /// corners, so each nKSlabCouple still belongs to newNodeK.
        /// </summary>
        private void rotateQuadNodesRight(ref Element ele)
        {
            int tmp = 0;
            tmp = ele.newNode4;
            ele.newNode4 = ele.newNode3;
            ele.newNode3 = ele.newNode2;
            ele.newNode2 = ele.newNode1;
            ele.newNode1 = tmp;
            // Same shift applied to the coupling slots.
            tmp = ele.n4SlabCouple;
            ele.n4SlabCouple = ele.n3SlabCouple;
            ele.n3SlabCouple = ele.n2SlabCouple;
            ele.n2SlabCouple = ele.n1SlabCouple;
            ele.n1SlabCouple = tmp;
        }

        /// <summary>
        /// Cyclic shift the other way: (a,b,c,d) becomes (b,c,d,a), with the coupling slots shifted
        /// alike.
        /// </summary>
        private void rotateQuadNodesLeft(ref Element ele)
        {
            int tmp = 0;
            tmp = ele.newNode1;
            ele.newNode1 = ele.newNode2;
            ele.newNode2 = ele.newNode3;
            ele.newNode3 = ele.newNode4;
            ele.newNode4 = tmp;
            tmp = ele.n1SlabCouple;
            ele.n1SlabCouple = ele.n2SlabCouple;
            ele.n2SlabCouple = ele.n3SlabCouple;
            ele.n3SlabCouple = ele.n4SlabCouple;
            ele.n4SlabCouple = tmp;
        }

        /// <summary>
        /// Reverses the direction of travel while keeping node1 and node3: (a,b,c,d) becomes
        /// (a,d,c,b). Coupling slots 2 and 4 are swapped with their nodes.
        /// </summary>
        private void changeQuadNodeRotateDirection(ref Element ele)
        {
            int tmp = ele.newNode2;
            int second = ele.newNode4;
            ele.newNode2 = second;
            ele.newNode4 = tmp;
            tmp = ele.n2SlabCouple;
            second = ele.n4SlabCouple;
            ele.n2SlabCouple = second;
            ele.n4SlabCouple = tmp;
        }

        /// <summary>
        /// Reads the triangles of this floor's run with the same node offset and numbering as
        /// getSlabQuads; it runs after that method, so triangle numbers follow the quads.
        /// </summary>
        private void getSlabTriangles(int nrNodes, int floor)
        {
            int nrEle = this.elementList.Count;
            for (int i = 0; i < cm_GetNumberOfTriangles(); i++)
            {
                Element e = new Element();
                e.eleType = ElementType.Triangle;
                cm_GetTriangle(i, ref e.node1, ref e.node2, ref e.node3);
                e.newNode1 = nrNodes + e.node1;
                e.newNode2 = nrNodes + e.node2;
                e.newNode3 = nrNodes + e.node3;

                e.org_number = i;
                e.new_number = nrEle + i;
                if (floor == _pm.preparedBuilding.floors.Count - 1)
                {
                    e.partOf = PartOf.Roof;
                }
                else
                {
                    e.partOf = PartOf.Slab;
                }
                e.matId = ((MType)build.floors[floor].slab.Material).Id;
                e.floorNr = floor;
                this.elementList.Add(e);
            }
        }

        /// <summary>
        /// Triangle form of the quad sorting. The two corners with the smallest height difference
        /// form the reference edge, the third corner is i3; if that edge is not above i3, the order
        /// is reversed and isRotated is set. Then node1 is turned to the edge corner with the
        /// smaller horizontal coordinate and the angle is computed.
        /// </summary>
        private void sortTriangleElementNodes(ref Element ele)
        {
            // All three x equal means the triangle lies in a y-z plane and is handled in (y,z);
            // otherwise in (x,z).
            bool slabIsAlignedWithGlobalCoordinates = false;
            if (nodeList[ele.newNode1].x == nodeList[ele.newNode2].x &&
                nodeList[ele.newNode2].x == nodeList[ele.newNode3].x)
            {
                slabIsAlignedWithGlobalCoordinates = true;
            }

            Polygon px = new Polygon();
            if (slabIsAlignedWithGlobalCoordinates)
            {
                px.Add(new PointF((float)nodeList[ele.newNode1].y, (float)nodeList[ele.newNode1].z));
                px.Add(new PointF((float)nodeList[ele.newNode2].y, (float)nodeList[ele.newNode2].z));
                px.Add(new PointF((float)nodeList[ele.newNode3].y, (float)nodeList[ele.newNode3].z));
                if (px.signedArea() > 0)
                {
                    changeTriangleNodeRotateDirection(ref ele);
                }
            }
            else
            {
                px.Add(new PointF((float)nodeList[ele.newNode1].x, (float)nodeList[ele.newNode1].z));
                px.Add(new PointF((float)nodeList[ele.newNode2].x, (float)nodeList[ele.newNode2].z));
                px.Add(new PointF((float)nodeList[ele.newNode3].x, (float)nodeList[ele.newNode3].z));
                if (px.signedArea() > 0)
                {
                    changeTriangleNodeRotateDirection(ref ele);
                }
            }

            //ansonsten in x-Richtung orientieren
            if (!slabIsAlignedWithGlobalCoordinates)
            {
                double xw = nodeList[ele.newNode1].x;
                double zw = nodeList[ele.newNode1].z;
                int i1 = ele.newNode1;
                int i2 = ele.newNode2;
                int i3 = ele.newNode3;

                // Starts with the pair (node1,node2) and replaces it whenever another pair has a
                // strictly smaller height difference. Example: z = 0, 3, 0 gives 3 for (1,2), 0
                // for (1,3), 3 for (2,3), so i1 = node1, i2 = node3 and i3 = node2.
                double d1 = Math.Abs(nodeList[i1].z - nodeList[i2].z);
                if (Math.Abs(nodeList[ele.newNode1].z - nodeList[ele.newNode3].z) < d1)
                {
                    i2 = ele.newNode3;
                    i3 = ele.newNode2;
                    d1 = Math.Abs(nodeList[ele.newNode1].z - nodeList[ele.newNode3].z);
                }
                if (Math.Abs(nodeList[ele.newNode2].z - nodeList[ele.newNode3].z) < d1)
                {
                    i1 = ele.newNode2;
                    i2 = ele.newNode3;
                    i3 = ele.newNode1;
                    d1 = Math.Abs(nodeList[ele.newNode2].z - nodeList[ele.newNode3].z);
                }

                // i1 above i3 means the reference edge is the upper side; otherwise the triangle
                // hangs below it and is flipped.
                if (nodeList[i1].z > nodeList[i3].z)
                {
                    if (nodeList[i1].x < nodeList[i2].x)
                    {
                        xw = nodeList[i1].x;
                        zw = nodeList[i1].z;
                    }
                    else
                    {
                        xw = nodeList[i2].x;
                        zw = nodeList[i2].z;
                    }
                }
                else
                {
                    // The swap changes only the element's node slots; i1, i2 and i3 are copies
                    // taken before it, so the choice below still refers to the same two corners.
                    ele.isRotated = true;
                    changeTriangleNodeRotateDirection(ref ele);
                    if (nodeList[i1].x < nodeList[i2].x)
                    {
                        xw = nodeList[i1].x;
                        zw = nodeList[i1].z;
                    }
                    else
                    {
                        xw = nodeList[i2].x;
                        zw = nodeList[i2].z;
                    }
                }

                // Same rotation loop as for quads; the target is one of the element's three
                // corners, so at most two turns are needed.
                while (true)
                {
                    if (nodeList[ele.newNode1].x == xw && nodeList[ele.newNode1].z == zw)
                    {
                        break;
                    }
                    else
                    {
                        rotateTriangleNodesRight(ref ele);
                    }
                }
            }
            else
            {
                // In this y-z branch xw holds the y value of the chosen corner, and the loop below
                // compares it with y.
                double xw = nodeList[ele.newNode1].x;
                double zw = nodeList[ele.newNode1].z;
                int i1 = ele.newNode1;
                int i2 = ele.newNode2;
                int i3 = ele.newNode3;

                double d1 = Math.Abs(nodeList[i1].z - nodeList[i2].z);
                if (Math.Abs(nodeList[ele.newNode1].z - nodeList[ele.newNode3].z) < d1)
                {
                    i2 = ele.newNode3;
                    i3 = ele.newNode2;
                    d1 = Math.Abs(nodeList[ele.newNode1].z - nodeList[ele.newNode3].z);
                }
                if (Math.Abs(nodeList[ele.newNode2].z - nodeList[ele.newNode3].z) < d1)
                {
                    i1 = ele.newNode2;
                    i2 = ele.newNode3;
                    i3 = ele.newNode1;
                    d1 = Math.Abs(nodeList[ele.newNode2].z - nodeList[ele.newNode3].z);
                }

                // i1 above i3: the reference edge is on top, so no flip is made.
                if (nodeList[i1].z > nodeList[i3].z)
                {
                    if (nodeList[i1].y < nodeList[i2].y)
                    {
                        xw = nodeList[i1].y;
                        zw = nodeList[i1].z;
                    }
                    else
                    {
                        xw = nodeList[i2].y;
                        zw = nodeList[i2].z;
                    }
                }
                else
                {
                    ele.isRotated = true;
                    changeTriangleNodeRotateDirection(ref ele);
                    if (nodeList[i1].y < nodeList[i2].y)
                    {
                        xw = nodeList[i1].y;
                        zw = nodeList[i1].z;
                    }
                    else
                    {
                        xw = nodeList[i2].y;
                        zw = nodeList[i2].z;
                    }
                }

                while (true)
                {
                    // xw here is a y value, see above.
                    if (nodeList[ele.newNode1].y == xw && nodeList[ele.newNode1].z == zw)
                    {
                        break;
                    }
                    else
                    {
                        rotateTriangleNodesRight(ref ele);
                    }
                }
            }
            calcAngle(ref ele);
        }

        /// <summary>
        /// Cyclic shift (a,b,c) becomes (c,a,b). Triangles have no slab coupling slots to move.
        /// </summary>
        private void rotateTriangleNodesRight(ref Element ele)
        {
            int tmp = 0;
            tmp = ele.newNode3;
            ele.newNode3 = ele.newNode2;
            ele.newNode2 = ele.newNode1;
            ele.newNode1 = tmp;
        }


        /// <summary>
        /// Cyclic shift (a,b,c) becomes (b,c,a).
        /// </summary>
        private void rotateTriangleNodesLeft(ref Element ele)
        {
            int tmp = 0;
            tmp = ele.newNode1;
            ele.newNode1 = ele.newNode2;
            ele.newNode2 = ele.newNode3;
            ele.newNode3 = tmp;
        }

        /// <summary>
        /// Swaps node2 and node3, reversing the direction of travel while node1 stays first.
        /// </summary>
        private void changeTriangleNodeRotateDirection(ref Element ele)
        {
            int tmp = ele.newNode2;
            ele.newNode2 = ele.newNode3;
            ele.newNode3 = tmp;
        }

        #endregion

        /// <summary>
        /// Funktion die angeworfen wird um eine Decke, also einen Polygonzug 3rd ordnung, zu vernetzen.
        /// </summary>
        /// <param name="floor">Die Nummer des Polygons das vernetzt werden soll.</param>
        /// <returns></returns>

        public bool MeshFloor(int floor)
        {
            // Any exception inside makes the floor count as failed through the catch below, and
            // the finally block still calls cm_Cleanup.
            try
            {
                // The sign is taken before addHoles runs, since addHoles compares each hole's sign
                // with it.
                slabSign = Math.Sign(signedArea(_pm.preparedBuilding.floors[floor].slab.poly));

                //init DLL
                cm_Init();
                //als erstes muss der DLL das feste Polygon mitgeteilt werden
                cm_Points.Clear();
                // All collectors are instance fields shared between floors, so they are emptied
                // for every call.
                cm_SlabIndices.Clear();
                cm_HardNodes.Clear();
                cm_HardEdges.Clear();
                cm_HoleEdges.Clear();

                // Order matters: the slab outline first, so its first point is index 0, which
                // addSlab uses to close the chain; then walls, joists, supports and holes add
                // their points. Only then is every point sent, followed by the chains, the
                // isolated nodes and the hole chains, which all refer to point indices.
                addSlab(floor);
                addWalls(floor);
                addJoists(floor);
                addSupports(floor);
                addHoles(floor);
                // From here on no point may be added to cm_Points, because the mesher's numbering
                // is fixed by this transfer.
                addPoints();
                addSlabEdges();
                addWallEdges();
                addIsolatedNodes();
                addHoleEdges();

                //force pseudo wall quads inside the mesh algorithm 
                //2 = every wall quad gets forced, 1 = wall plate with thickness = 0 gets forced, 0 = no pseudowallquads get forced
                cm_ForceWallQuads(0);

                // The result is read only when the mesher reports 1; other codes leave nodeList
                // and elementList unchanged.
                int res = cm_Mesh();
                if (res == 1)
                {
                    // Taken before getSlabNodes adds this floor's nodes; both element readers use
                    // it as the offset from local to global node numbers.
                    int nrNodes = this.nodeList.Count;
                    getSlabNodes(floor);
                    getSlabQuads(nrNodes, floor);
                    getSlabTriangles(nrNodes, floor);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception)
            {
                // Exceptions are swallowed; MeshBuilding only sees false and counts a failure.
                return false;
            }
            finally
            {
                // Runs on success, failure and exception, so every cm_Init of this method is
                // paired with a cleanup.
                cm_Cleanup();
            }
        }

        /// <summary>
        /// Initialisierung der Elemente eines Vernetzungsobjektes.
        /// </summary>
        /// <param name="pm">Strukturpaket.</param>
        /// <param name="Message">Nachrichtenfunktion.</param>
        /// <param name="createAnsysFiles"></param>
        /// <param name="ansysPath"></param>
        public void MeshInit(PrepareMesh_v2 pm, EasyFEMCalc.MsgHandler Message, bool createAnsysFiles, string ansysPath)
        {
            // An exception here leaves meshState at Error, which makes a later MeshBuilding return
            // at once without meshing.
            try
            {
                // A null handler is replaced by the no-op EmptyMessage, so the methods can call
                // Message without testing it.
                if (Message != null)
                {
                    this.Message = Message;
                }
                else
                {
                    this.Message = new EasyFEMCalc.MsgHandler(this.EmptyMessage);
                }
                _pm = pm;
                // None marks a freshly initialized object; MeshBuilding sets Ok or Error later.
                this.meshState = MeshState.None;

                //init license
                if (System.Environment.Is64BitProcess)
                {
                    // Which of the two key strings is sent depends on whether the process runs as
                    // 64-bit; the licensee name is the same in both calls.
                    cm_LicenseInit("Licensed to EXAMPLE_LICENSEE.", "<LICENSE_KEY_X64>");
                }
                else
                {
                    cm_LicenseInit("Licensed to EXAMPLE_LICENSEE.", "<LICENSE_KEY_X86>");
                }

                // Liste der Knoten leeren 
                this.nodeList.Clear();
                // Liste der Elemente leeren 
                this.elementList.Clear();
                // wallCoupleInfoList, wallSlabCoupleInfoList and skipNodes are not emptied here;
                // MeshBuilding empties them at its start.
                this.elementCountInfoList.Clear();
                this.nrSlabNodes = 0;
            }
            catch (System.Exception)
            {
                // Any failure while initializing turns into meshState Error; no exception leaves
                // this method.
                this.meshState = MeshState.Error;
            }
        }

        /// <summary>
        /// Rebuilds the extended data lists with one slab entry per floor and one wall or joist
        /// entry per wall or joist of _pm.build. An exception is swallowed and may leave the lists
        /// only partly filled.
        /// </summary>
        private void InitExtendedDataLists()
        {
            try
            {
                // Sizes come from the unprepared building, so the lists line up with build.floors
                // rather than with preparedBuilding.
                Building b = _pm.build;
                this.extendedSlablData.Clear();
                this.extendedJoistData.Clear();
                this.extendedWallData.Clear();
                // The outer lists get one entry per floor before the inner loops fill them, so
                // extendedWallData[i] exists when it is indexed.
                for (int i = 0; i < b.floors.Count; i++)
                {
                    ExtendedSlabData es = new ExtendedSlabData();
                    this.extendedSlablData.Add(es);
                    List<ExtendedWallData> ew = new List<ExtendedWallData>();
                    List<ExtendedJoistData> jw = new List<ExtendedJoistData>();
                    this.extendedWallData.Add(ew);
                    this.extendedJoistData.Add(jw);
                    for (int j = 0; j < b.floors[i].walls.Count; j++)
                    {
                        ExtendedWallData wd = new ExtendedWallData();
                        this.extendedWallData[i].Add(wd);
                    }
                    for (int j = 0; j < b.floors[i].joists.Count; j++)
                    {
                        ExtendedJoistData jd = new ExtendedJoistData();
                        this.extendedJoistData[i].Add(jd);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Collects the points two different walls of the floor share, except where the point is
        /// the first or last vertex of both polylines. Example: a wall ending on an inner vertex of
        /// another wall is recorded (a T-junction), while two walls meeting with their ends at a
        /// corner are not.
        /// </summary>
        public void initWallIntersectPoints(int floor)
        {
            wallIntersectPoints.Clear();

            foreach (PrepareMesh_v2._wall w in _pm.preparedBuilding.floors[floor].walls)
            {
                foreach (var p in w.poly)
                {
                    foreach (PrepareMesh_v2._wall ww in _pm.preparedBuilding.floors[floor].walls)
                    {
                        // The inequality compares references, so a wall is never paired with
                        // itself, while two distinct wall objects with identical geometry are
                        // compared as different walls.
                        if( w!= ww)
                        {
                            foreach(var wp in ww.poly)
                            {
                                if (p == wp)
                                {
                                    int idx1 = w.poly.IndexOf(p);
                                    int idx2 = ww.poly.IndexOf(wp);
                                    // IndexOf returns the first occurrence, so for a closed
                                    // polyline whose first and last vertex are equal, that point
                                    // always reports index 0.
                                    if ((idx1 == 0 || idx1 == w.poly.Count - 1) && (idx2 == 0 || idx2 == ww.poly.Count - 1))
                                    {
                                        //do nothing
                                    }
                                    else
                                    {
                                        if (!wallIntersectPoints.Contains(p))
                                        {
                                            wallIntersectPoints.Add(p);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exact test of a plan point at height z against all nodes; the float point values are
        /// widened to double before they are compared.
        /// </summary>
        private bool pointExists(PointF point, double z)
        {
            foreach (Node n in nodeList)
            {
                if (n.x == point.X && n.y == point.Y && n.z == z)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps a point on a straight wall to wall-plane coordinates (height, position along the
        /// wall). Whether X or Y is the along-wall value follows from which coordinate the wall's
        /// first and last points share.
        /// </summary>
        private PointF mapTo2D(PrepareMesh_v2._wall wall, PointF point, double z)
        {
            int point1 = 0;
            int point2 = wall.poly.Count - 1;
            PointF mapped = new PointF();
            // Only walls parallel to an axis are handled; for any other wall neither branch runs
            // and the result stays (0,0).
            if (wall.poly[point1].X == wall.poly[point2].X)
            {
                mapped.X = (float)z;
                mapped.Y = point.Y;
            }
            else if (wall.poly[point1].Y == wall.poly[point2].Y)
            {
                mapped.X = (float)z;
                mapped.Y = point.X;
            }
            // The z value is cast to float, so positions beyond float precision lose digits.
            return mapped;
        }

        /// <summary>
        /// Inverse of mapTo2D: x becomes the height z and y the position along the wall. For a wall
        /// parallel to an axis the other plan coordinate is copied from the wall's first point; a
        /// slanted wall is handled in the else branch.
        /// </summary>
        public Node mapTo3D(PrepareMesh_v2._wall wall, double x, double y)
        {
            Node returnNode = new Node();
            // The height is stored first; the branches below set only the plan position.
            returnNode.z = x;
            int point1 = 0;
            int point2 = wall.poly.Count - 1;
            if (wall.poly[point1].X == wall.poly[point2].X)
            {
                returnNode.x = wall.poly[point1].X;
                returnNode.y = y;
            }
            else if (wall.poly[point1].Y == wall.poly[point2].Y)
            {
                returnNode.x = y;
                returnNode.y = wall.poly[point1].Y;
            }
            else
            {
                returnNode.x = wall.poly[point1].X;
                returnNode.y = y;
                // Direction from the first to the last wall point, scaled by 1/!line, with !line
                // used as its length, so the result is a unit vector. Example: a wall from (0,0)
                // to (3,4) gives (0.6, 0.8).
                Vector2D line = new Vector2D(wall.poly[0], wall.poly[wall.poly.Count - 1]);
                line = (1 / !line) * line;
                // Moves by (y - first point's Y) along the unit direction. Example: wall (0,0) to
                // (3,4) and y = 2 give x = 2·0.6 = 1.2 and y = 2·0.8 = 1.6. When y equals the
                // first point's Y, the first point's X and the given y are kept.
                if (y != wall.poly[0].Y)
                {
                    returnNode.x = ((y - wall.poly[0].Y) * line.v1) + wall.poly[0].X;
                    returnNode.y = ((y - wall.poly[0].Y) * line.v2) + wall.poly[0].Y;
                }
            }
            return returnNode;
        }

        /// <summary>
        /// Splits a wall in pieces defined by the max remaining height and a defined minimum rowheight for bearing
        /// </summary>
        /// <param name="poly">Wall Polygon</param>
        /// <param name="reverse">Meshe aus Sicht der Decke (true) bzw. von Außen (false)</param>
        private void divideWallPoly(ref Polygon poly, bool reverse)
        {
            // Holds the points that will be divided and later inserted into poly; in fixed-row
            // mode it holds only the two inner row boundaries.
            Polygon davorLager = new Polygon();
            // Minimum number of height elements the division should give; in fixed-row mode two of
            // them are taken up by the fixed bottom and top rows.
            int nodesPerRow = _pm.minHeightElements;
            int xzy;
            // With both options set, a fixed first and last row of height bottomTopRowHeight is
            // cut off first, and only the span between them is divided.
            if (_pm.useAutoHeightElemNr && _pm.useFixedBottomTopRowHeight)
            {
                nodesPerRow -= 2;

                // Copy of the first point moved inward by the row height along X when the ends
                // share Y, or along Y when they share X; reverse flips the direction. Since PointF
                // is a struct, poly[0] itself stays unchanged.
                PointF start = poly[0];
                if (poly[0].Y == poly[poly.Count - 1].Y)
                {
                    if (!reverse)
                        start.X -= (float)_pm.bottomTopRowHeight;
                    else
                        start.X += (float)_pm.bottomTopRowHeight;
                }
                else if (poly[0].X == poly[poly.Count - 1].X)
                {
                    if (!reverse)
                        start.Y -= (float)_pm.bottomTopRowHeight;
                    else
                        start.Y += (float)_pm.bottomTopRowHeight;
                }
                // Inserted right after the first point, so it becomes index 1 of poly.
                poly.Insert(1, start);
                davorLager.Add(start);

                PointF end = poly[poly.Count - 1];
                if (poly[0].Y == poly[poly.Count - 1].Y)
                {
                    if (!reverse)
                        end.X += (float)_pm.bottomTopRowHeight;
                    else
                        end.X -= (float)_pm.bottomTopRowHeight;
                }
                else if (poly[0].X == poly[poly.Count - 1].X)
                {
                    if (!reverse)
                        end.Y += (float)_pm.bottomTopRowHeight;
                    else
                        end.Y -= (float)_pm.bottomTopRowHeight;
                }
                // Inserted before the last point, so the fixed top or bottom row lies between the
                // last two points.
                poly.Insert(poly.Count - 1, end);
                davorLager.Add(end);
            }
            else
            {
                // Without fixed rows the whole polygon, endpoints included, is divided.
                davorLager = new Polygon(poly);
            }

            // In auto mode the division is first tried on a copy, test, to check whether it yields
            // enough points.
            if (_pm.useAutoHeightElemNr)
            {
                Polygon test = new Polygon(davorLager);
                _pm.dividePoly(test, reverse);

                // The division has to give at least nodesPerRow + 1 points, that is nodesPerRow
                // segments. Example: minHeightElements 6 with fixed rows gives nodesPerRow 4, so
                // at least 5 points are needed.
                if (test.Count < nodesPerRow + 1)
                {
                    float step = 1.0f;
                    // Lowers the element size in steps of 1 and divides again until there are
                    // enough points, or until the size minus the step would no longer exceed 5.
                    while (test.Count < nodesPerRow + 1 && _pm.maxWallSize - step > 5)
                    {
                        test = new Polygon(davorLager);
                        _pm.dividePoly(test, reverse, _pm.maxWallSize - step);
                        step += 1.0f;
                    }
                    // The final division uses maxWallSize minus the step value left after the
                    // loop, which has already been raised once after the last size tried.
                    _pm.dividePoly(davorLager, reverse, _pm.maxWallSize - step);
                }
                else
                {
                    _pm.dividePoly(davorLager, reverse);
                }
            }
            else
            {
                _pm.dividePoly(davorLager, reverse);
            }
            // Insertion offset: with fixed rows the first inserted point already sits at index 1,
            // so the divided points go in after it.
            xzy = 0;
            if (_pm.useAutoHeightElemNr && _pm.useFixedBottomTopRowHeight)
            {
                xzy = 1;
            }
            // First and last points of davorLager are skipped because poly already contains them.
            // Example: davorLager with 5 points inserts its 3 inner points at indices 2, 3 and 4
            // in fixed-row mode.
            for (int i = 1; i < davorLager.Count - 1; i++)
            {
                poly.Insert(xzy + i, davorLager[i]);
            }
        }

        /// <summary>
        /// Meshes one wall of a floor. In Surface modes it creates a grid of quads between the slab
        /// above and below, with extra springs in SurfaceWithSpring mode; in MakroElement mode it
        /// creates beams along top and bottom, springs to the slabs and one macro element. It
        /// returns false on any exception, leaving behind whatever nodes or elements were already
        /// appended.
        /// </summary>
        public bool MeshWall(int floor, int wall)
        {
            try
            {
                // The slabs of this floor and of the one below must already be meshed, because the
                // coupling lookups below search nodeList for their nodes.
                PrepareMesh_v2._wall preparedWall = pm.preparedBuilding.floors[floor].walls[wall];
                PrepareMesh_v2._floor extendedFloorData = pm.preparedBuilding.floors[floor];

                #region Generierung der Punkte

                List<Point3D_v2> wallPoints = new List<Point3D_v2>();
                List<Point3D_v2> wallPoints2 = new List<Point3D_v2>();

                List<Point3D_v2> heightPoints = new List<Point3D_v2>();
                List<Point3D_v2> heightPoints2 = new List<Point3D_v2>();

                PointF wallStart = preparedWall.poly[0];
                PointF wallEnd = preparedWall.poly[preparedWall.poly.Count - 1];

                // Only in SurfaceWithSpring mode does the wall start 0.1 below the slab above and
                // end 0.1 above the slab below; the gap is bridged later by spring elements. Other
                // modes use 0.
                double heightOffset = 0.1;// Höhenabzug um kleine Rundungsunterschiede

                if (preparedWall.wallMeshMode != WallMeshMode.SurfaceWithSpring)
                    heightOffset = 0;

                #region wallPoints

                // Top edge: the wall polyline in stored order at the slab height minus the offset.
                foreach (var pt in preparedWall.poly)
                {
                    wallPoints.Add(new Point3D_v2(pt.X, pt.Y, extendedFloorData.abs_height - heightOffset));
                }
                // Bottom edge: the polyline walked backwards at the floor's base height plus the
                // offset, so top, end column, bottom and start column together form a closed loop.
                for (int i = preparedWall.poly.Count - 1; i >= 0; i--)
                {
                    var pt = preparedWall.poly[i];
                    wallPoints2.Add(new Point3D_v2(pt.X, pt.Y, extendedFloorData.abs_height - extendedFloorData.height + heightOffset));
                }

                #endregion

                #region heightPoints
                // Inner height range, shortened at top and bottom by the fixed row height.
                double yw = extendedFloorData.abs_height - pm.bottomTopRowHeight;
                double yw2 = extendedFloorData.abs_height - extendedFloorData.height + pm.bottomTopRowHeight;

                // Two of the required minimum elements are taken up by the top and bottom rows.
                int nodesPerRow = pm.minHeightElements - 2;

                double maxElemHeight = pm.maxWallSize;
                //roundUp

                int nElements = (int)Math.Ceiling((yw - yw2) / maxElemHeight);

                // Reduces the element size by 1 until the inner range gets at least nodesPerRow
                // elements. Example: range 240 with size 50 gives ceil(4.8) = 5, enough for a
                // required 4.
                while (nElements < nodesPerRow)
                {
                    maxElemHeight -= 1;
                    nElements = (int)Math.Ceiling((yw - yw2) / maxElemHeight);
                }

                // Rounded to two decimals. Example: range 240 and 5 elements give 48, so the
                // levels are yw, yw-48, …, yw2. With range 100 and 3 elements, 33.33 leaves 33.34
                // for the last row, because yw2 is added exactly.
                double deltaElemHeight = Math.Round((yw - yw2) / nElements, 2);

                // The column at the wall's end point, from the top inner level down to the bottom
                // one, nElements + 1 points in all.
                heightPoints.Add(new Point3D_v2((double)wallEnd.X, (double)wallEnd.Y, yw));
                for (int k = 1; k < nElements; k++)
                {
                    heightPoints.Add(new Point3D_v2((double)wallEnd.X, (double)wallEnd.Y, yw - k * deltaElemHeight));
                }

                // Added separately so the lowest level is exactly yw2 despite the rounded step.
                heightPoints.Add(new Point3D_v2((double)wallEnd.X, (double)wallEnd.Y, yw2));

                // The column at the start point, bottom to top, continuing the loop direction of
                // wallPoints2.
                for (int k = heightPoints.Count - 1; k >= 0; k--)
                {
                    var pt = heightPoints[k];
                    heightPoints2.Add(new Point3D_v2((double)wallStart.X, (double)wallStart.Y, pt.z));
                }

                #endregion

                #region punkte

                //Dreiecksmasche
                List<Point3D_v2> dmp = new List<Point3D_v2>();
                // Inner grid: every polyline vertex except the first and the last, at every inner
                // height level, so intermediate vertices of the wall get a full column of nodes.
                for (int k = 0; k < heightPoints.Count; k++)
                {
                    for (int l = 1; l < wallPoints.Count - 1; l++)
                    {
                        Point3D_v2 inner = new Point3D_v2();
                        inner.z = heightPoints[k].z;
                        inner.x = wallPoints[l].x;
                        inner.y = wallPoints[l].y;
                        dmp.Add(inner);
                    }
                }

                // allPoints order: top edge, end column, bottom edge, start column, inner grid.
                // orgNumber of each node is its position in this list.
                List<Point3D_v2> allPoints = new List<Point3D_v2>();

                // Punkteliste zusammensetzen       
                allPoints.AddRange(wallPoints);
                // Corner points appear in both an edge and a column list when their heights match;
                // the node loop handles such doubles by snapping them to the existing node.
                allPoints.AddRange(heightPoints);
                allPoints.AddRange(wallPoints2);
                allPoints.AddRange(heightPoints2);
                allPoints.AddRange(dmp);

                #endregion

                // Number of element rows: the top row, the rows between inner levels and the
                // bottom row. Example: 6 height points give 7 rows.
                int nrHeightPoints = heightPoints.Count + 1;
                // Number of segments along the wall, one element per segment and row.
                int nrWallPoints = wallPoints.Count - 1;

                int wallNr = wall;
                // Taken before this wall adds any node, so nodeCount + nrNodes is the index each
                // new node gets.
                int nrNodes = this.nodeList.Count;
                int nodeCount = 0;
                int nrEle = this.elementList.Count;

                #endregion

                #region Herkömmliche Wandmodellierung

                // Surface meshing: every point becomes a wall node, quads are created row by row,
                // and SurfaceWithSpring adds springs to the slabs.
                if (preparedWall.wallMeshMode == WallMeshMode.Surface || preparedWall.wallMeshMode == WallMeshMode.SurfaceWithSpring)
                {
                    // Each point is appended as a new wall node of this wall, even when a node
                    // already lies within distLimit; in that case its coordinates are snapped to
                    // the existing node. Walls meeting at a point thus keep separate nodes, which
                    // FindWallCoupleNodes pairs up later.
                    for (int i = 0; i < allPoints.Count; i++)
                    {
                        Node n = new Node(allPoints[i]);
                        n.orgNumber = i;
                        int dontNeedNr = -1;

                        // A node at exactly height 0 gets skipBearing; this is only checked in
                        // SurfaceWithSpring mode.
                        if (preparedWall.wallMeshMode == WallMeshMode.SurfaceWithSpring && n.z == 0)
                        {
                            n.skipBearing = true;
                        }


                        // dontNeedNr receives the newNumber of the first node found and is used
                        // directly as its index in nodeList.
                        if (!this.nodeExists(n, false, ref dontNeedNr))
                        {
                            n.newNumber = nodeCount + nrNodes;
                            n.partOf = PartOf.Wall;
                            n.floorNr = floor;
                            n.wallNr = wallNr;
                            this.nodeList.Add(n);
                            nodeCount++;
                        }
                        else
                        {
                            // The snapped node still gets its own new number and this wall's tags,
                            // so it differs from the one it was snapped to only by number and
                            // tags.
                            n.x = this.nodeList[dontNeedNr].x;
                            n.y = this.nodeList[dontNeedNr].y;
                            n.z = this.nodeList[dontNeedNr].z;
                            n.newNumber = nodeCount + nrNodes;
                            n.partOf = PartOf.Wall;
                            n.floorNr = floor;
                            n.wallNr = wallNr;
                            this.nodeList.Add(n);
                            nodeCount++;
                        }
                    }

                    // Ground-floor walls with springs get separate base nodes at height 0, tagged
                    // Slab with floorNr -1, so slabNodeNumber(…, floor - 1) finds them as the slab
                    // below. A base node is added only where no node lies yet.
                    if (floor == 0 && preparedWall.wallMeshMode == WallMeshMode.SurfaceWithSpring)
                    {
                        // Fußpunkte bilden
                        for (int i = 0; i < wallPoints2.Count; i++)
                        {
                            // The base node reuses the bottom edge point's plan position, with z
                            // forced to 0 below.
                            Node n = new Node(wallPoints2[i]);
                            n.orgNumber = i;
                            n.z = 0;
                            int dontNeedNr = -1;
                            if (!this.nodeExists(n, false, ref dontNeedNr))
                            {
                                n.newNumber = nodeCount + nrNodes;
                                n.partOf = PartOf.Slab;
                                n.floorNr = -1;
                                n.wallNr = -1;

                                this.nodeList.Add(n);
                                nodeCount++;
                            }
                        }
                    }


                    // Split für Koppeln

                    int eleCount = 0;
                    // Each row has wall heights z1 (top) and z2 (bottom) and slab-side heights z3
                    // and z4 used for coupling; they differ only in the top and bottom rows, by
                    // heightOffset.
                    for (int i = 0; i < nrHeightPoints; i++)
                    {
                        double z1 = 0.0;
                        double z2 = 0.0;
                        double z3 = 0.0;
                        double z4 = 0.0;
                        // Top row: from the shifted top edge down to the first inner level; z3 is
                        // the slab height itself.
                        if (i == 0)
                        {
                            z1 = extendedFloorData.abs_height - heightOffset;
                            z2 = heightPoints[i].z;
                            z3 = extendedFloorData.abs_height;
                            z4 = heightPoints[i].z;
                        }
                        else if (i == nrHeightPoints - 1)
                        {
                            // Bottom row: from the last inner level down to the shifted bottom
                            // edge; z4 is the floor's base height.
                            z1 = heightPoints[i - 1].z;
                            z2 = (extendedFloorData.abs_height - extendedFloorData.height) + heightOffset;
                            z3 = heightPoints[i - 1].z;
                            z4 = extendedFloorData.abs_height - extendedFloorData.height;
                        }
                        else
                        {
                            // Inner rows have no offset, so wall and slab-side heights agree.
                            z1 = heightPoints[i - 1].z;
                            z2 = heightPoints[i].z;
                            z3 = heightPoints[i - 1].z;
                            z4 = heightPoints[i].z;
                        }
                        // One quad per wall segment in this row.
                        for (int j = 0; j < nrWallPoints; j++)
                        {
                            double x1 = wallPoints[j].x;
                            double y1 = wallPoints[j].y;
                            double x2 = wallPoints[j + 1].x;
                            double y2 = wallPoints[j + 1].y;
                            // n1 and n2 are the upper corners and n3 and n4 the lower ones at the
                            // wall heights; n5 to n8 are the same corners at the slab-side
                            // heights.
                            Node n1 = new Node(x1, y1, z1);
                            Node n2 = new Node(x2, y2, z1);
                            Node n3 = new Node(x2, y2, z2);
                            Node n4 = new Node(x1, y1, z2);
                            Node n5 = new Node(x1, y1, z3);
                            Node n6 = new Node(x2, y2, z3);
                            Node n7 = new Node(x2, y2, z4);
                            Node n8 = new Node(x1, y1, z4);
                            int nn1 = 0;
                            int nn2 = 0;
                            int nn3 = 0;
                            int nn4 = 0;
                            // The slab coupling numbers start at -1, meaning no coupling;
                            // SaveWallSlabCoupleInfo skips them.
                            int nn5 = -1;
                            int nn6 = -1;
                            int nn7 = -1;
                            int nn8 = -1;
                            // A top corner on wallPoints marks the top row. Flexible coupling
                            // keeps the wall's own nodes and records the slab nodes above as
                            // coupling partners; otherwise the upper corners take the slab node
                            // numbers directly, so wall and slab share nodes.
                            if (containsNode(wallPoints, n1) || containsNode(wallPoints, n2))
                            {
                                // Both branches use tolerant lookups, so wall and slab nodes need
                                // only match within distLimit.
                                if (preparedWall.slabCouplingMode == SlabCouplingMode.Flexible)
                                {
                                    nn1 = wallNodeNumber(n1, false, wall, floor);
                                    nn2 = wallNodeNumber(n2, false, wall, floor);
                                    nn5 = slabNodeNumber(n5, false, floor);
                                    nn6 = slabNodeNumber(n6, false, floor);
                                }
                                else
                                {
                                    // Rigid top: the element is joined directly to the slab nodes
                                    // at slab height n5 and n6.
                                    nn1 = slabNodeNumber(n5, false, floor);
                                    nn2 = slabNodeNumber(n6, false, floor);
                                }
                                nn3 = wallNodeNumber(n3, false, wall, floor);
                                nn4 = wallNodeNumber(n4, false, wall, floor);
                            }
                            else if (containsNode(wallPoints2, n3) || containsNode(wallPoints2, n4))
                            {
                                // Ground floor with springs: lower corners stay wall nodes and are
                                // paired with the base nodes at floor -1 made above.
                                if (floor == 0 && preparedWall.wallMeshMode == WallMeshMode.SurfaceWithSpring)
                                {
                                    nn3 = wallNodeNumber(n3, false, wall, floor);
                                    nn4 = wallNodeNumber(n4, false, wall, floor);

                                    // floor - 1 is -1 here, which finds exactly those base nodes.
                                    nn7 = slabNodeNumber(n7, false, floor - 1);
                                    nn8 = slabNodeNumber(n8, false, floor - 1);

                                    nn1 = wallNodeNumber(n1, false, wall, floor);
                                    nn2 = wallNodeNumber(n2, false, wall, floor);
                                }
                                else if (containsNode(wallPoints2, n3) || containsNode(wallPoints2, n4))
                                {
                                    // Upper floors join the slab of the floor below, through
                                    // coupling partners (Flexible) or by sharing its nodes.
                                    if (floor > 0)
                                    {
                                        if (preparedWall.slabCouplingMode == SlabCouplingMode.Flexible)
                                        {
                                            nn3 = wallNodeNumber(n3, false, wall, floor);
                                            nn4 = wallNodeNumber(n4, false, wall, floor);
                                            nn7 = slabNodeNumber(n7, false, floor - 1);
                                            nn8 = slabNodeNumber(n8, false, floor - 1);
                                        }
                                        else
                                        {
                                            // Rigid bottom: the lower corners take the node
                                            // numbers of the lower slab directly.
                                            nn3 = slabNodeNumber(n7, false, floor - 1);
                                            nn4 = slabNodeNumber(n8, false, floor - 1);
                                        }
                                        nn1 = wallNodeNumber(n1, false, wall, floor);
                                        nn2 = wallNodeNumber(n2, false, wall, floor);
                                    }
                                    else if (containsNode(wallPoints2, n3) || containsNode(wallPoints2, n4))
                                    {
                                        // Ground floor without springs: the lower corners take the
                                        // first wall node of any wall on this floor at that point,
                                        // so walls meeting at a base point share one node.
                                        if (floor == 0)
                                        {
                                            nn1 = wallNodeNumber(n1, false, wall, floor);
                                            nn2 = wallNodeNumber(n2, false, wall, floor);
                                            // wall -1 disables the wall filter, so the node found
                                            // may belong to a wall meshed earlier.
                                            nn3 = wallNodeNumber(n3, false, -1, floor);
                                            nn4 = wallNodeNumber(n4, false, -1, floor);

                                            //now we need to test if the nn3 might get skipped later on. if so the bearing node has to be skipped
                                            int idx = wallNodeNumber(n3, false, wall, floor);
                                            // Own-wall nodes at the same points, used to detect
                                            // where the shared node replaced this wall's own one.
                                            int idx2 = wallNodeNumber(n4, false, wall, floor);

                                            // A node of this wall that is not used because another
                                            // wall's node was taken is listed in skipNodes once.
                                            if (idx != nn3 && !skipNodes.Contains(idx))
                                            {
                                                skipNodes.Add(idx);
                                            }
                                            if (idx2 != nn4 && !skipNodes.Contains(idx2))
                                            {
                                                skipNodes.Add(idx2);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        nn1 = wallNodeNumber(n1, false, wall, floor);
                                        nn2 = wallNodeNumber(n2, false, wall, floor);
                                        nn3 = wallNodeNumber(n3, false, wall, floor);
                                        nn4 = wallNodeNumber(n4, false, wall, floor);
                                    }
                                }
                                else
                                {
                                    nn1 = wallNodeNumber(n1, false, wall, floor);
                                    nn2 = wallNodeNumber(n2, false, wall, floor);
                                    nn3 = wallNodeNumber(n3, false, wall, floor);
                                    nn4 = wallNodeNumber(n4, false, wall, floor);
                                }
                            }
                            else
                            {
                                // Inner rows: all four corners are this wall's own nodes.
                                nn1 = wallNodeNumber(n1, false, wall, floor);
                                nn2 = wallNodeNumber(n2, false, wall, floor);
                                nn3 = wallNodeNumber(n3, false, wall, floor);
                                nn4 = wallNodeNumber(n4, false, wall, floor);
                            }

                            // Element of the current row and segment; coupleSlab stays true unless
                            // the wall is in SurfaceWithSpring mode.
                            Element e = new Element();
                            e.eleType = ElementType.Quad;
                            if (preparedWall.wallMeshMode == WallMeshMode.SurfaceWithSpring)
                            {
                                e.coupleSlab = false;
                            }
                            // Corner order: lower corner at the first point, lower at the second,
                            // upper at the second, upper at the first.
                            e.newNode1 = nn4;
                            e.newNode2 = nn3;
                            e.newNode3 = nn2;
                            e.newNode4 = nn1;
                            e.org_number = eleCount;
                            // Each coupling slot K pairs with newNodeK: nn8 sits below nn4, nn7
                            // below nn3, nn6 above nn2 and nn5 above nn1.
                            e.n1SlabCouple = nn8;
                            e.n2SlabCouple = nn7;
                            e.n3SlabCouple = nn6;
                            e.n4SlabCouple = nn5;
                            e.matId = ((MType)build.floors[floor].walls[wall].Material).Id;
                            e.new_number = nrEle + eleCount;
                            e.partOf = PartOf.Wall;
                            e.floorNr = floor;
                            e.wallNr = wall;
                            this.elementList.Add(e);
                            eleCount++;

                            // Records the wall-slab pairs of this element unless coupleSlab is
                            // false.
                            this.SaveWallSlabCoupleInfo(e);
                        }
                    }

                    // wenn Koppelsetting in Pm auf Flexibel ist, hier Federelement erzeugen
                    if (preparedWall.wallMeshMode == WallMeshMode.SurfaceWithSpring)
                    {
                        // Keys "node1_node2" of the springs this wall already created; they stop a
                        // second spring between the same pair when two adjacent quads share a
                        // corner.
                        List<string> basics = new List<string>();
                        // Scans only the elements this wall added, starting at the element count
                        // taken before the wall.
                        for (int k = nrEle; k < this.elementList.Count; k++)
                        {
                            Element ekopp = this.elementList[k];
                            if (ekopp.eleType == ElementType.Quad && ekopp.partOf == PartOf.Wall)
                            {
                                Node nekopp1 = this.nodeList[ekopp.newNode1];
                                Node nekopp2 = this.nodeList[ekopp.newNode2];
                                Node nekopp3 = this.nodeList[ekopp.newNode3];
                                Node nekopp4 = this.nodeList[ekopp.newNode4];
                                // Upper corners 3 and 4 lie at the shifted top height, so the quad
                                // is in the top row and each gets a spring to its slab partner
                                // above.
                                if ( Math.Abs(extendedFloorData.abs_height - heightOffset - nekopp3.z) < distLimit &&
                                    Math.Abs(extendedFloorData.abs_height - heightOffset - nekopp4.z) < distLimit)
                                {
                                    Element e1 = new Element();
                                    e1.eleType = ElementType.SpringNL;
                                    e1.newNode1 = ekopp.newNode3;
                                    e1.newNode2 = ekopp.n3SlabCouple;
                                    e1.org_number = eleCount;
                                    e1.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 10000;
                                    e1.new_number = nrEle + eleCount;
                                    e1.partOf = PartOf.Wall;
                                    e1.floorNr = floor;
                                    e1.wallNr = wall;
                                    // Number and element Id are assigned before the duplicate
                                    // check, and eleCount only grows when the spring is added, so
                                    // numbering stays continuous.
                                    string key = e1.newNode1 + "_" + e1.newNode2;
                                    if (!basics.Contains(key))
                                    {
                                        basics.Add(key);
                                        this.elementList.Add(e1);
                                        eleCount++;
                                    }
                                    e1 = new Element();
                                    e1.eleType = ElementType.SpringNL;
                                    e1.newNode1 = ekopp.newNode4;
                                    e1.newNode2 = ekopp.n4SlabCouple;
                                    e1.org_number = eleCount;
                                    e1.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 10000;
                                    e1.new_number = nrEle + eleCount;
                                    e1.partOf = PartOf.Wall;
                                    e1.floorNr = floor;
                                    e1.wallNr = wall;
                                    key = e1.newNode1 + "_" + e1.newNode2;
                                    if (!basics.Contains(key))
                                    {
                                        basics.Add(key);
                                        this.elementList.Add(e1);
                                        eleCount++;
                                    }
                                }
                                // Lower corners 1 and 2 lie at the shifted bottom height: springs
                                // run from the slab partner below (node1) to the wall node
                                // (node2), the reverse of the top springs.
                                if (Math.Abs(extendedFloorData.abs_height - extendedFloorData.height + heightOffset - nekopp1.z) < distLimit &&
                                    Math.Abs(extendedFloorData.abs_height - extendedFloorData.height + heightOffset - nekopp2.z) < distLimit)
                                {
                                    // Spring numbering continues from the quads of this wall, so
                                    // the springs follow them in elementList.
                                    Element e1 = new Element();
                                    e1.eleType = ElementType.SpringNL;
                                    e1.newNode2 = ekopp.newNode1;
                                    e1.newNode1 = ekopp.n1SlabCouple;
                                    e1.org_number = eleCount;
                                    e1.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 10000;
                                    e1.new_number = nrEle + eleCount;
                                    e1.partOf = PartOf.Wall;
                                    e1.floorNr = floor;
                                    e1.wallNr = wall;
                                    string key = e1.newNode1 + "_" + e1.newNode2;
                                    if (!basics.Contains(key))
                                    {
                                        basics.Add(key);
                                        this.elementList.Add(e1);
                                        eleCount++;
                                    }
                                    e1 = new Element();
                                    e1.eleType = ElementType.SpringNL;
                                    e1.newNode2 = ekopp.newNode2;
                                    e1.newNode1 = ekopp.n2SlabCouple;
                                    e1.org_number = eleCount;
                                    e1.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 10000;
                                    e1.new_number = nrEle + eleCount;
                                    e1.partOf = PartOf.Wall;
                                    e1.floorNr = floor;
                                    e1.wallNr = wall;
                                    key = e1.newNode1 + "_" + e1.newNode2;
                                    if (!basics.Contains(key))
                                    {
                                        basics.Add(key);
                                        this.elementList.Add(e1);
                                        eleCount++;
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion Herkömmliche Wandmodellierung endet hier

                #region MakroElement Wandmodellierung

                else if (preparedWall.wallMeshMode == WallMeshMode.MakroElement)
                {
                    // MakroElement mode: only the top and bottom polylines become wall nodes,
                    // again always as new nodes snapped to existing ones within distLimit.
                    for (int i = 0; i < wallPoints.Count; i++)
                    {
                        Node n = new Node(wallPoints[i]);
                        n.orgNumber = i;
                        int dontNeedNr = -1;
                        if (!this.nodeExists(n, false, ref dontNeedNr))
                        {
                            n.newNumber = nodeCount + nrNodes;
                            n.partOf = PartOf.Wall;
                            n.floorNr = floor;
                            n.wallNr = wallNr;
                            this.nodeList.Add(n);
                            nodeCount++;
                        }
                        else
                        {
                            n.x = this.nodeList[dontNeedNr].x;
                            n.y = this.nodeList[dontNeedNr].y;
                            n.z = this.nodeList[dontNeedNr].z;
                            n.newNumber = nodeCount + nrNodes;
                            n.partOf = PartOf.Wall;
                            n.floorNr = floor;
                            n.wallNr = wallNr;
                            this.nodeList.Add(n);
                            nodeCount++;
                        }
                    }
                    for (int i = 0; i < wallPoints2.Count; i++)
                    {
                        Node n = new Node(wallPoints2[i]);
                        n.orgNumber = i;
                        int dontNeedNr = -1;
                        // Bottom nodes at exactly height 0 get skipBearing.
                        if (n.z == 0)
                        {
                            n.skipBearing = true;
                        }
                        if (!this.nodeExists(n, false, ref dontNeedNr))
                        {
                            n.newNumber = nodeCount + nrNodes;
                            n.partOf = PartOf.Wall;
                            n.floorNr = floor;
                            n.wallNr = wallNr;
                            this.nodeList.Add(n);
                            nodeCount++;
                        }
                        else
                        {
                            n.x = this.nodeList[dontNeedNr].x;
                            n.y = this.nodeList[dontNeedNr].y;
                            n.z = this.nodeList[dontNeedNr].z;
                            n.newNumber = nodeCount + nrNodes;
                            n.partOf = PartOf.Wall;
                            n.floorNr = floor;
                            n.wallNr = wallNr;
                            this.nodeList.Add(n);
                            nodeCount++;
                        }
                    }
                    // Ground floor: base nodes tagged Slab with floorNr -1 are added below the
                    // bottom nodes, even where a node exists there already, in which case they are
                    // snapped to it.
                    if (floor == 0)
                    {
                        for (int i = 0; i < wallPoints2.Count; i++)
                        {
                            Node n = new Node(wallPoints2[i]);
                            n.orgNumber = i;
                            int dontNeedNr = -1;
                            if (!this.nodeExists(n, false, ref dontNeedNr))
                            {
                                n.newNumber = nodeCount + nrNodes;
                                n.partOf = PartOf.Slab;
                                n.floorNr = -1;
                                n.wallNr = -1;
                                this.nodeList.Add(n);
                                nodeCount++;
                            }
                            else
                            {
                                n.x = this.nodeList[dontNeedNr].x;
                                n.y = this.nodeList[dontNeedNr].y;
                                n.z = this.nodeList[dontNeedNr].z;
                                n.newNumber = nodeCount + nrNodes;
                                n.partOf = PartOf.Slab;
                                n.floorNr = -1;
                                n.wallNr = -1;
                                this.nodeList.Add(n);
                                nodeCount++;
                            }
                        }
                    }

                    // Counts the elements this wall adds; it gives both org_number and the offset
                    // of new_number.
                    int slabCount = 0;
                    List<string> basics = new List<string>();

                    // The macro element's top and bottom reference nodes are this wall's nodes at
                    // the mid point, found within distLimit; when no wall node lies there, the
                    // lookup gives -1.
                    int node0 = wallNodeNumber(new Node(preparedWall.midPoint.X, preparedWall.midPoint.Y, extendedFloorData.abs_height), false, wall, floor);
                    int node1 = wallNodeNumber(new Node(preparedWall.midPoint.X, preparedWall.midPoint.Y, extendedFloorData.abs_height - extendedFloorData.height), false, wall, floor);
                    int node2 = wallNodeNumber(new Node(wallPoints2[0]), false, wall, floor);
                    // Along each top segment: a beam between the two wall nodes and a spring from
                    // each wall node to the slab node at the same point.
                    for (int i = 0; i < wallPoints.Count - 1; i++)
                    {
                        int k0 = wallNodeNumber(new Node(wallPoints[i]), false, wall, floor);
                        int k1 = wallNodeNumber(new Node(wallPoints[i + 1]), false, wall, floor);
                        // The slab nodes of this floor at the top points; -1 if the slab has no
                        // node there.
                        int k2 = slabNodeNumber(new Node(wallPoints[i]), false, floor);
                        int k3 = slabNodeNumber(new Node(wallPoints[i + 1]), false, floor);
                        Element e = new Element();
                        // Beams use the wall material Id plus 20000, springs plus 10000 and the
                        // macro element plus 30000.
                        e.eleType = ElementType.SlabBeam;
                        e.newNode1 = k0;
                        e.newNode2 = k1;
                        e.org_number = slabCount;
                        e.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 20000;
                        e.new_number = nrEle + slabCount;
                        e.partOf = PartOf.Wall;
                        e.floorNr = floor;
                        e.wallNr = wall;
                        this.elementList.Add(e);
                        slabCount++;

                        e = new Element();
                        // The spring runs from the wall node to the slab node; the same key check
                        // as in Surface mode avoids a second spring between the same pair.
                        e.eleType = ElementType.SpringNL;
                        e.newNode1 = k0;
                        e.newNode2 = k2;
                        e.org_number = slabCount;
                        e.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 10000;
                        e.new_number = nrEle + slabCount;
                        e.partOf = PartOf.Wall;
                        e.floorNr = floor;
                        e.wallNr = wall;
                        string key = e.newNode1 + "_" + e.newNode2;
                        if (!basics.Contains(key))
                        {
                            basics.Add(key);
                            this.elementList.Add(e);
                            slabCount++;
                        }

                        e = new Element();
                        e.eleType = ElementType.SpringNL;
                        e.newNode1 = k1;
                        e.newNode2 = k3;
                        e.org_number = slabCount;
                        e.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 10000;
                        e.new_number = nrEle + slabCount;
                        e.partOf = PartOf.Wall;
                        e.floorNr = floor;
                        e.wallNr = wall;
                        key = e.newNode1 + "_" + e.newNode2;
                        if (!basics.Contains(key))
                        {
                            basics.Add(key);
                            this.elementList.Add(e);
                            slabCount++;
                        }

                    }
                    // Along the bottom: beams between wall nodes and springs from the slab of the
                    // floor below, or from the base nodes on the ground floor, to the wall node.
                    for (int i = 0; i < wallPoints2.Count - 1; i++)
                    {
                        int k0 = wallNodeNumber(new Node(wallPoints2[i]), false, wall, floor);
                        int k1 = wallNodeNumber(new Node(wallPoints2[i + 1]), false, wall, floor);
                        // floor - 1 is -1 on the ground floor and then finds the base nodes added
                        // above.
                        int k2 = slabNodeNumber(new Node(wallPoints2[i]), false, floor - 1);
                        int k3 = slabNodeNumber(new Node(wallPoints2[i + 1]), false, floor - 1);
                        Element e = new Element();
                        e.eleType = ElementType.SlabBeam;
                        e.newNode1 = k0;
                        e.newNode2 = k1;
                        e.org_number = slabCount;
                        e.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 20000;
                        e.new_number = nrEle + slabCount;
                        e.partOf = PartOf.Wall;
                        e.floorNr = floor;
                        e.wallNr = wall;
                        this.elementList.Add(e);
                        slabCount++;

                        // Here the slab node is node1 and the wall node node2, mirroring the top
                        // springs.
                        e = new Element();
                        e.eleType = ElementType.SpringNL;
                        e.newNode2 = k0;
                        e.newNode1 = k2;
                        e.org_number = slabCount;
                        e.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 10000;
                        e.new_number = nrEle + slabCount;
                        e.partOf = PartOf.Wall;
                        e.floorNr = floor;
                        e.wallNr = wall;
                        string key = e.newNode1 + "_" + e.newNode2;
                        if (!basics.Contains(key))
                        {
                            basics.Add(key);
                            this.elementList.Add(e);
                            slabCount++;
                        }

                        e = new Element();
                        e.eleType = ElementType.SpringNL;
                        e.newNode2 = k1;
                        e.newNode1 = k3;
                        e.org_number = slabCount;
                        e.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 10000;
                        e.new_number = nrEle + slabCount;
                        e.partOf = PartOf.Wall;
                        e.floorNr = floor;
                        e.wallNr = wall;
                        key = e.newNode1 + "_" + e.newNode2;
                        if (!basics.Contains(key))
                        {
                            basics.Add(key);
                            this.elementList.Add(e);
                            slabCount++;
                        }
                    }

                    // One macro element per wall joining the bottom-mid, top-mid and first bottom
                    // node.
                    Element ele = new Element();
                    ele.eleType = ElementType.MakroElement;
                    ele.newNode1 = node1;
                    ele.newNode2 = node0;
                    ele.newNode3 = node2;
                    ele.org_number = slabCount;
                    ele.matId = ((MType)build.floors[floor].walls[wall].Material).Id + 30000;
                    ele.new_number = nrEle + slabCount;
                    ele.partOf = PartOf.Wall;
                    ele.floorNr = floor;
                    ele.wallNr = wall;
                    this.elementList.Add(ele);
                    slabCount++;
                }

                #endregion MakroElement Wandmodellierung endet hier!

                return true;
            }
            catch (System.Exception)
            {
                // Whatever was added before the exception stays in nodeList and elementList.
                return false;
            }
        }
        
        /// <summary>
        /// Stores each corner of a wall element with its slab partner. Elements with coupleSlab
        /// false, the SurfaceWithSpring quads, are skipped because springs join them instead.
        /// </summary>
        private void SaveWallSlabCoupleInfo(Element e)
        {
            try
            {
                // Exceptions in any of the four calls are swallowed, leaving the corners stored so
                // far.
                if (!e.coupleSlab) return;
                SaveWallSlabCoupleInfo(e.newNode1, e.n1SlabCouple);
                SaveWallSlabCoupleInfo(e.newNode2, e.n2SlabCouple);
                SaveWallSlabCoupleInfo(e.newNode3, e.n3SlabCouple);
                SaveWallSlabCoupleInfo(e.newNode4, e.n4SlabCouple);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Stores one wall-slab node pair unless either number is negative or the pair was already
        /// stored in either order.
        /// </summary>
        private void SaveWallSlabCoupleInfo(int wallNode, int slabNode)
        {
            try
            {
                if (wallNode < 0 || slabNode < 0) return;
                // Example: wall node 40 and slab node 7 give key "40_7"; a later call with (7, 40)
                // builds "7_40" as key and "40_7" as back key and is rejected.
                string key = wallNode + "_" + slabNode;
                string backKey = slabNode + "_" + wallNode;
                // The key list is searched linearly.
                if (wallSlabCoupleIndex.Contains(key) || wallSlabCoupleIndex.Contains(backKey)) return;
                wallSlabCoupleIndex.Add(key);
                wallSlabCoupleInfoList.Add(new WallSLabCoupleInfo(wallNode, slabNode));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// True if any point lies within distLimit of the node on every axis. MeshWall uses it to
        /// tell top-row and bottom-row segments from inner ones.
        /// </summary>
        private bool containsNode(List<Point3D_v2> pointList, Node node)
        {
            try
            {
                foreach (Point3D_v2 pt in pointList)
                {
                    if (Math.Abs(pt.x - node.x) < distLimit
                        && Math.Abs(pt.y - node.y) < distLimit
                        && Math.Abs(pt.z - node.z) < distLimit)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Meshes one column. In Mesh mode a chain of line elements runs from the slab above to the
        /// slab below; in the other mode a single line element joins top and bottom nodes. It
        /// returns false if a required slab node is missing.
        /// </summary>
        public bool MeshSupport(int floor, int support)
        {
            try
            {
                
                // Zentrum der Stütze wird erstellt
                List<Point3D_v2> puntkte = new List<Point3D_v2>();
                PointF center = new PointF(this._pm.preparedBuilding.floors[floor].supports[support].point.X,
                    this._pm.preparedBuilding.floors[floor].supports[support].point.Y);
                // The same inner height levels as the walls, so column nodes line up with wall
                // nodes at the same heights.
                double yw = _pm.preparedBuilding.floors[floor].abs_height - pm.bottomTopRowHeight;
                double yw2 = _pm.preparedBuilding.floors[floor].abs_height - _pm.preparedBuilding.floors[floor].height + pm.bottomTopRowHeight;
                int nodesPerRow = this.pm.minHeightElements - 2;
                double k = this.pm.maxWallSize;
                // Element count as in MeshWall: the size shrinks by 1 until the inner range gets
                // at least nodesPerRow elements.
                int nElements = (int)Math.Ceiling((yw - yw2) / k);
                while (nElements < nodesPerRow)
                {
                    k -= 1;
                    nElements = (int)Math.Ceiling((yw - yw2) / k);
                }
                // Rounded to two decimals; the last inner level is added exactly, as for walls.
                double deltaElemHeight = Math.Round((yw - yw2) / nElements, 2);
                // Point order: slab height, top inner level, intermediate levels, bottom inner
                // level, floor base. Example: 5 inner elements give 1 + 1 + 4 + 1 + 1 = 8 points
                // and so 7 line elements.
                puntkte.Add(new Point3D_v2((double)center.X, (double)center.Y, (double)this._pm.preparedBuilding.floors[floor].abs_height));
                puntkte.Add(new Point3D_v2((double)center.X, (double)center.Y, yw));
                for (int i = 1; i < nElements; i++)
                {
                    puntkte.Add(new Point3D_v2((double)center.X, (double)center.Y, yw - i * deltaElemHeight));
                }
                puntkte.Add(new Point3D_v2((double)center.X, (double)center.Y, yw2));
                puntkte.Add(new Point3D_v2((double)center.X, (double)center.Y, (double)this._pm.preparedBuilding.floors[floor].abs_height -
                    (double)this._pm.preparedBuilding.floors[floor].height));
                Support supp = build.floors[floor].supports[support];
                PrepareMesh_v2._support sSupport = this._pm.preparedBuilding.floors[floor].supports[support];
                // build and preparedBuilding are both indexed by floor and support, so they must
                // list supports in the same order.
                if (this._pm.preparedBuilding.floors[floor].supports[support].meshMode == SupportMeshMode.Mesh)
                {
                    // Nodes of this column only. Looking element ends up here keeps them from
                    // matching a node of another member at the same point.
                    List<Node> paSupp = new List<Node>();
                    for (int i = 0; i < puntkte.Count - 1; i++)
                    {
                        Node first = new Node();
                        first.floorNr = floor;
                        first.supportNr = support;
                        first.partOf = PartOf.Support;
                        first.z = puntkte[i].z;
                        first.x = puntkte[i].x;
                        first.y = puntkte[i].y;

                        // The top point must match a slab node exactly; without one the column is
                        // not meshed.
                        if (i == 0)
                        {
                            if (!this.nodeExists(first))
                            {
                                return false;
                            }
                            else
                            {
                                // The first node of each later segment is not added again; it is
                                // found in paSupp as the previous segment's second node, which has
                                // the same coordinates.
                                first.newNumber = nodeNumber(first);
                                first.orgNumber = first.newNumber;
                                paSupp.Add(first);
                            }
                        }

                        Node second = new Node();
                        second.floorNr = floor;
                        second.supportNr = support;
                        second.partOf = PartOf.Support;
                        second.z = puntkte[i + 1].z;
                        second.x = puntkte[i + 1].x;
                        second.y = puntkte[i + 1].y;

                        // Bottom point above the ground floor: an exact slab node of the floor
                        // below has to exist.
                        if (i + 1 == puntkte.Count - 1 && floor > 0)
                        {
                            if (!this.nodeExists(second))
                            {
                                return false;
                            }
                            else
                            {
                                second.newNumber = nodeNumber(second);
                                second.orgNumber = second.newNumber;
                                paSupp.Add(second);
                            }
                        }
                        else if (i + 1 == puntkte.Count - 1 && floor == 0)
                        {
                            // Ground floor: an existing node at the base is reused.
                            if (this.nodeExists(second))
                            {
                                second.newNumber = nodeNumber(second);
                                second.orgNumber = second.newNumber;
                                paSupp.Add(second);
                            }
                            else
                            {
                                // Otherwise a new base node is added and marked as the rigid
                                // bearing of the column.
                                second.newNumber = this.nodeList.Count;
                                second.orgNumber = this.nodeList.Count;
                                second.isRigidSupportBearing = true;
                                // For the two listed concrete support materials, the bearing is
                                // also marked skipStaticSupportBearing.
                                if (supp.Material is MaterialSupportConcreteDIN_EN_NA_DE || supp.Material is MaterialSupportConcreteDIN_EN_NA_DERigid)
                                    second.skipStaticSupportBearing = true; 
                                this.nodeList.Add(second);
                                paSupp.Add(second);
                            }
                        }
                        else
                        {
                            // Intermediate nodes are always new, with number equal to their index.
                            second.newNumber = this.nodeList.Count;
                            second.orgNumber = this.nodeList.Count;
                            this.nodeList.Add(second);
                            paSupp.Add(second);
                        }

                        Element e = new Element();
                        e.eleType = ElementType.Line;
                        e.isRigidSupport = true;
                        e.floorNr = floor;
                        e.supportNr = support;
                        e.partOf = PartOf.Support;

                        // Exact lookups inside paSupp, which holds the previous second node and
                        // the new one.
                        e.newNode1 = nodeNumber(paSupp, first, true);
                        e.newNode2 = nodeNumber(paSupp, second, true);

                        e.new_number = this.elementList.Count;
                        e.matId = ((MType)build.floors[floor].supports[support].Material).Id;
                        e.skipStaticSupport = sSupport.skipStaticSupport;
                        this.elementList.Add(e);
                    }
                }
                else
                {
                    // Simple mode: one line element from the slab height to the floor base, whose
                    // nodes are created if they do not exist exactly.
                    List<Node> paSupp = new List<Node>();
                    Node n1 = new Node();
                    n1.floorNr = floor;
                    n1.supportNr = support;
                    n1.partOf = PartOf.Support;
                    n1.z = this._pm.preparedBuilding.floors[floor].abs_height;
                    n1.x = this._pm.preparedBuilding.floors[floor].supports[support].point.X;
                    n1.y = this._pm.preparedBuilding.floors[floor].supports[support].point.Y;
                    // An existing node at the point is not added to nodeList again; the new Node
                    // object only serves the exact lookup below.
                    if (!this.nodeExists(n1))
                    {
                        n1.newNumber = this.nodeList.Count;
                        n1.orgNumber = this.nodeList.Count;
                        this.nodeList.Add(n1);
                    }
                    paSupp.Add(n1);

                    n1 = new Node();
                    n1.floorNr = floor;
                    n1.supportNr = support;
                    n1.partOf = PartOf.Support;
                    n1.z = this._pm.preparedBuilding.floors[floor].abs_height - this._pm.preparedBuilding.floors[floor].height;
                    n1.x = this._pm.preparedBuilding.floors[floor].supports[support].point.X;
                    n1.y = this._pm.preparedBuilding.floors[floor].supports[support].point.Y;
                    if (!this.nodeExists(n1))
                    {
                        n1.newNumber = this.nodeList.Count;
                        n1.orgNumber = this.nodeList.Count;
                        this.nodeList.Add(n1);
                        // Node is a class, so setting the flag after Add still changes the object
                        // stored in nodeList.
                        if (supp.Material is MaterialSupportConcreteDIN_EN_NA_DE || supp.Material is MaterialSupportConcreteDIN_EN_NA_DERigid)
                            n1.skipStaticSupportBearing = true;
                    }
                    paSupp.Add(n1);

                    Element e = new Element();
                    e.eleType = ElementType.Line;
                    e.isRigidSupport = false;
                    e.floorNr = floor;
                    e.supportNr = support;
                    e.partOf = PartOf.Support;

                    // Exact lookups over the whole nodeList, so existing slab nodes take
                    // precedence over the objects in paSupp.
                    e.newNode1 = nodeNumber(paSupp[0], true);
                    e.newNode2 = nodeNumber(paSupp[1], true);

                    e.new_number = this.elementList.Count;
                    e.matId = ((MType)build.floors[floor].supports[support].Material).Id;
                    e.skipStaticSupport = sSupport.skipStaticSupport;
                    this.elementList.Add(e);
                }

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Meshes one joist of JoistType 1 on a floor. connectionEleCount returns how many
        /// connection elements precede the joist beams, which MeshBuilding uses to exclude them
        /// from the joist's element range.
        /// </summary>
        public bool MeshJoist(int floor, int joist, ref int connectionEleCount)
        {
            try
            {
                // Set first so it reads 0 whenever the method fails or creates no connections.
                connectionEleCount = 0;
                var e_joist = _pm.preparedBuilding.floors[floor].joists[joist];
                MaterialJoist mat = _pm.build.floors[floor].joists[joist].Material;

                // Any other joist type is not meshed and counts as a failure in MeshBuilding.
                if (mat.JoistType != 1)
                {

                    return false;
                }
                else
                {
                    // With Dp zero the joist lies in the slab plane: each segment becomes a beam
                    // between slab nodes found within distLimit; a missing node ends the method
                    // with false.
                    if (mat.Dp == 0)
                    {

                        for (int i = 0; i < e_joist.poly.Count - 1; i++)
                        {
                            Element e = new Element();
                            e.eleType = ElementType.Joist;
                            e.floorNr = floor;
                            e.joistNr = joist;
                            e.partOf = PartOf.Joist;

                            Node n1 = new Node();
                            Node n2 = new Node();
                            n1.x = e_joist.poly[i].X;
                            n1.y = e_joist.poly[i].Y;
                            n1.z = _pm.preparedBuilding.floors[floor].abs_height;
                            n1.floorNr = floor;
                            n2.x = e_joist.poly[i + 1].X;
                            n2.y = e_joist.poly[i + 1].Y;
                            n2.z = _pm.preparedBuilding.floors[floor].abs_height;
                            n2.floorNr = floor;
                            int temp = -1;
                            // The slab node numbers come from the tolerant search, so the joist
                            // vertices must lie within distLimit of slab nodes, which holds when
                            // addJoists made them hard edges.
                            if (!nodeExists(n1, false, ref temp))
                                return false;
                            e.newNode1 = temp;
                            temp = -1;
                            if (!nodeExists(n2, false, ref temp))
                                return false;
                            e.newNode2 = temp;
                            e.new_number = this.elementList.Count;
                            e.matId = ((MType)build.floors[floor].joists[joist].Material).Id;
                            this.elementList.Add(e);
                        }
                    }
                    else
                    {
                        // With Dp not zero the beam axis lies Dp/10 below the slab. Example: Dp 30
                        // gives an offset of 3 in height units.
                        double di = mat.Dp / 10d;
                        List<Node> nTemp = new List<Node>();
                        for (int i = 0; i < e_joist.poly.Count; i++)
                        {
                            Node n1 = new Node();
                            n1.x = e_joist.poly[i].X;
                            n1.y = e_joist.poly[i].Y;
                            // One new node per joist vertex at the offset height, numbered by its
                            // index.
                            n1.z = _pm.preparedBuilding.floors[floor].abs_height - di;
                            n1.newNumber = nodeList.Count;
                            n1.orgNumber = nodeList.Count;
                            nTemp.Add(n1);
                            this.nodeList.Add(n1);   
                        }
                        // A vertical connection element from the slab node at each vertex to its
                        // offset node, one per vertex.
                        for (int i = 0; i < e_joist.poly.Count; i++)
                        {
                            Element e = new Element();
                            e.eleType = ElementType.JoistConnection;
                            e.floorNr = floor;
                            e.joistNr = joist;
                            e.partOf = PartOf.Joist;

                            Node n1 = new Node();
                            Node n2 = new Node();
                            n1.x = nTemp[i].x;
                            n1.y = nTemp[i].y;
                            n1.z = this._pm.preparedBuilding.floors[floor].abs_height;
                            n2.x = nTemp[i].x;
                            n2.y = nTemp[i].y;
                            n2.z = nTemp[i].z;
                            int temp = -1;
    
                            if (!nodeExists(n1, false, ref temp))
                                return false;
                            e.newNode1 = temp;
                            
                            // nodeExists sets temp to -1 itself on entry, so there is no need to
                            // reset it between the two lookups.
                            if (!nodeExists(n2, false, ref temp))
                                return false;
                            e.newNode2 = temp;
                            e.new_number = elementList.Count;
                            e.matId = ((MType)build.floors[floor].joists[joist].Material).Id;
                            elementList.Add(e);
                        }
                        // Number of connection elements, equal to the vertex count.
                        connectionEleCount = e_joist.poly.Count;
                        // The joist beams run between the offset nodes, one per segment.
                        for (int i = 0; i < e_joist.poly.Count - 1; i++)
                        {
                            Element e = new Element();
                            e.eleType = ElementType.Joist;
                            e.floorNr = floor;
                            e.joistNr = joist;
                            e.partOf = PartOf.Joist;

                            Node n1 = new Node();
                            Node n2 = new Node();
                            n1 = nTemp[i];
                            n2 = nTemp[i + 1];
                            int temp = -1;
                            if (!nodeExists(n1, false, ref temp))
                                return false;
                            e.newNode1 = temp;
                            temp = -1;
                            if (!nodeExists(n2, false, ref temp))
                                return false;
                            e.newNode2 = temp;
                            e.new_number = this.elementList.Count;
                            e.matId = ((MType)build.floors[floor].joists[joist].Material).Id;
                            this.elementList.Add(e);
                        }
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Vernetzung des ganzen Bauwerks.
        /// </summary>
        public void MeshBuilding()
        {
            // Full meshing run. All slabs come first so later members can find their nodes; then,
            // floor by floor, walls, joists and supports, followed by the wall coupling search.
            // meshState ends as Ok only if no component failed; an abort leaves Error.
            try
            {
                DateTime t1 = DateTime.Now;

                // An Error left by MeshInit stops the run before anything is meshed.
                if (this.meshState == MeshState.Error)
                {
                    return;
                }
                // Reset here, so an Abort call made before this run starts has no effect.
                this.abort = false;
                int oldNodes = 0;
                int oldElements = 0;
                int fails = 0;

                // Coupling data and skipNodes are rebuilt by every run.
                this.wallCoupleInfoList.Clear();
                this.wallSlabCoupleInfoList.Clear();
                this.wallSlabCoupleIndex.Clear();
                this.skipNodes.Clear();
                //create building mesh
                for (int floor = 0; floor < _pm.preparedBuilding.floors.Count; floor++)
                {
                    // The abort flag is only checked between components; a slab, wall, joist or
                    // support being meshed is completed first.
                    if (this.abort)
                    {
                        this.meshState = MeshState.Error;
                        return;
                    }
                    this.Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Vernetze_Decke, floor + 1));
                    // A failed slab is counted and reported, and the run goes on with the next
                    // floor.
                    if (!MeshFloor(floor))
                    {
                        fails++;
                        Message(Properties.Text_MINEA_Basics.MeshGenErrorMsg_Fehlgeschlagen);
                    }
                    else
                    {
                        elementCountInfo ec = new elementCountInfo();
                        ec.floor = floor;
                        if (floor == _pm.preparedBuilding.floors.Count - 1)
                        {
                            ec.partOf = PartOf.Roof;
                        }
                        else
                        {
                            ec.partOf = PartOf.Slab;
                        }
                        // Element ranges are inclusive: elements oldElements up to Count - 1
                        // belong to this slab.
                        ec.startElement = oldElements;
                        ec.endElement = this.elementList.Count - 1;
                        this.elementCountInfoList.Add(ec);
                        Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Erfolgreich_nodes_elemente, nodeList.Count - oldNodes, elementList.Count - oldElements));
                        oldNodes = this.nodeList.Count;
                        oldElements = this.elementList.Count;
                    }
                }
                // Second pass over all floors for walls, joists and supports, after every slab
                // exists.
                this.Message(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Vernetze_Waende);
                //now create wall and joist mesh
                for (int floor = 0; floor < _pm.preparedBuilding.floors.Count; floor++)
                {
                    //Um herauszufinden, welche Knoten wirklich für die Kopppelinformationen interessant sind
                    //werden erst einmal die Schnittpunkte zwischen den Polygonen gesucht,
                    //denn nur in diesen Knoten können welche doppelt auftauchen.
                    this.initWallIntersectPoints(floor);
                    // Start of this floor's nodes and elements in the second pass; the coupling
                    // search only looks at what is added from here on.
                    int nrNodeBefore = this.nodeList.Count;
                    int nrEleBefore = this.elementList.Count;
                    for (int wall = 0; wall < _pm.preparedBuilding.floors[floor].nrwalls; wall++)
                    {
                        if (this.abort)
                        {
                            this.meshState = MeshState.Error;
                            return;
                        }
                        // MeshWall failures are counted and reported with one-based wall and floor
                        // numbers.
                        if (!this.MeshWall(floor, wall))
                        {
                            fails++;
                            this.Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Vernetze_Wand, wall + 1, floor +1) );
                            Message(Properties.Text_MINEA_Basics.MeshGenErrorMsg_Fehlgeschlagen);
                        }
                        else
                        {
                            elementCountInfo ec = new elementCountInfo();
                            ec.floor = floor;
                            ec.wall = wall;
                            ec.partOf = PartOf.Wall;
                            // oldElements is advanced only after a success.
                            ec.startElement = oldElements;
                            ec.endElement = this.elementList.Count - 1;
                            this.elementCountInfoList.Add(ec);
                            oldNodes = this.nodeList.Count;
                            oldElements = this.elementList.Count;
                        }
                    }
                    for (int joist = 0; joist < _pm.preparedBuilding.floors[floor].nrjoists; joist++)
                    {
                        if (this.abort)
                        {
                            this.meshState = MeshState.Error;
                            return;
                        }
                        // Receives the number of connection elements the joist created.
                        int eleCountAdd = 0;
                        if (!this.MeshJoist(floor, joist, ref eleCountAdd))
                        {
                            fails++;
                        }
                        else
                        {
                            elementCountInfo ec = new elementCountInfo();
                            ec.floor = floor;
                            ec.joist = joist;
                            ec.partOf = PartOf.Joist;
                            // The joist's range starts after its connection elements and so covers
                            // only its beams. Example: 4 vertices give 4 connections and 3 beams,
                            // so the range starts 4 elements later.
                            ec.startElement = oldElements + eleCountAdd;
                            ec.endElement = this.elementList.Count - 1;
                            this.elementCountInfoList.Add(ec);
                            oldNodes = this.nodeList.Count;
                            oldElements = this.elementList.Count;
                        }
                    }
                    for (int support = 0; support < _pm.preparedBuilding.floors[floor].nrsupports; support++)
                    {
                        if (this.abort)
                        {
                            this.meshState = MeshState.Error;
                            return;
                        }
                        // Support failures are counted without a message.
                        if (!this.MeshSupport(floor, support))
                        {
                            fails++;
                        }
                        else
                        {
                            elementCountInfo ec = new elementCountInfo();
                            ec.floor = floor;
                            ec.support = support;
                            ec.partOf = PartOf.Support;
                            ec.startElement = oldElements;
                            ec.endElement = this.elementList.Count - 1;
                            this.elementCountInfoList.Add(ec);
                            oldNodes = this.nodeList.Count;
                            oldElements = this.elementList.Count;
                        }
                    }

                    //find wall couple nodes
                    int nrNodeAfter = this.nodeList.Count;
                    // Element range of this floor's walls, joists and supports.
                    int nrEleAfter = this.elementList.Count;
                    List<Node> zwischenListe = new List<Node>();
                    // GetRange copies the references, so flags set on these nodes later also
                    // change the nodes in nodeList.
                    zwischenListe.AddRange(this.nodeList.GetRange(nrNodeBefore, nrNodeAfter - nrNodeBefore));

                    // Must run after this floor's supports exist, because support nodes are
                    // coupling partners of the walls.
                    this.FindWallCoupleNodes(floor, zwischenListe, nrEleBefore, nrEleAfter);
                }
                this.Message(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Fertig);
                TimeSpan t2 = DateTime.Now - t1;
                // Ok only if every slab, wall, joist and support succeeded; otherwise the number
                // of failures is reported and the state is Error.
                if (fails == 0)
                {
                    this.Message(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Keine_Fehler);
                    this.Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_nodes_elemente, nodeList.Count, elementList.Count));
                    this.Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Benoetigte_Zeit_sec, t2.TotalSeconds));
                    this.meshState = MeshState.Ok;
                }
                else
                {
                    this.Message(string.Format(Properties.Text_MINEA_Basics.MeshGenErrorMsg_Fehler_beim_Vernetzen, fails));
                    this.meshState = MeshState.Error;
                }
            }
            catch (System.Exception)
            {
                // An exception anywhere in the run turns into Error; no exception leaves this
                // method.
                this.meshState = MeshState.Error;
            }
        }
        public static string bs = "<SECRET>";
        /// <summary>
        /// Writes the mesh as plain text: a blank line, one "x y z" line per node in nodeList
        /// order, so the line position is the node number, another blank line, then one line per
        /// element with its number and four node numbers.
        /// </summary>
        public void SaveBuildingGeometry(string filename)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // string.Format uses the current culture, so the decimal separator in the file
                // follows the system settings.
                sb.AppendLine("");
                foreach (var n in nodeList)
                {
                    sb.AppendLine(string.Format("{0} {1} {2}",
                        n.x,
                        n.y,
                        n.z));
                }
                sb.AppendLine("");
                foreach (var n in elementList)
                {
                    // All four node fields are written for every element type; those an element
                    // does not use print whatever value they hold.
                    sb.AppendLine(string.Format("{0} {1} {2} {3} {4}",
                        n.new_number,
                        n.newNode1,
                        n.newNode2,
                        n.newNode3,
                        n.newNode4));
                }

                string erg = sb.ToString();

                // The file is overwritten; any I/O error is swallowed.
                System.IO.File.WriteAllText(filename, erg);
            }
            catch (System.Exception)
            {
            }
        }


        /// <summary>
        /// Visits every wall quad in the element range and hands each of its four corners to
        /// ProcessElementNode, with the floor's new nodes as candidates.
        /// </summary>
        private void FindWallCoupleNodes(int floor, List<Node> wallNodes, int eleCountStart, int eleCountEnd)
        {
            try
            {
                // Junction reference numbers already handled on this floor; the list is shared
                // across all calls, so each junction produces its coupling records once.
                List<int> processedNodes = new List<int>();

                for (int i = eleCountStart; i < eleCountEnd; i++)
                {
                    Element e = elementList[i];
                    // Only wall quads are considered; springs, beams, macro elements, joists and
                    // supports are skipped.
                    if (e.eleType == ElementType.Quad && e.partOf == PartOf.Wall)
                    {
                        ProcessElementNode(nodeList[e.newNode1], e, wallNodes, ref processedNodes);
                        ProcessElementNode(nodeList[e.newNode2], e, wallNodes, ref processedNodes);
                        ProcessElementNode(nodeList[e.newNode3], e, wallNodes, ref processedNodes);
                        ProcessElementNode(nodeList[e.newNode4], e, wallNodes, ref processedNodes);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// For a wall node between the slabs, collects the nodes of other walls and of supports at
        /// the same point and writes WallCoupleInfo records joining them according to the coupling
        /// modes in pm. Records use the lowest-numbered node of a group as reference.
        /// </summary>
        private void ProcessElementNode(Node node, Element ele, List<Node> wallNodes, ref List<int> processedNodes)
        {
            try
            {
                //no need to check nodes laying at slabs or roofs
                double h1 = pm.preparedBuilding.floors[node.floorNr].abs_height;
                // Nodes at the slab above or the floor base are joined through the slabs, so only
                // heights in between are examined.
                double h2 = pm.preparedBuilding.floors[node.floorNr].abs_height - pm.preparedBuilding.floors[node.floorNr].height;
                if (Math.Abs(node.z - h1) < distLimit)
                {
                    return;
                }
                if (Math.Abs(node.z - h2) < distLimit)
                {
                    return;
                }
                // Candidate groups at this point: concrete wall nodes, masonry wall nodes and
                // support nodes.
                List<Node> concreteNodes = new List<Node>();
                List<Node> masonryNodes = new List<Node>();
                List<Node> supportNodes = new List<Node>();
                
                // The current node counts as concrete only for MaterialWallConcreteArbitrary; any
                // other wall material puts it in the masonry group, whereas FindMasonryWalls only
                // collects MaterialCommonMasonryDIN_EN walls.
                if (build.floors[ele.floorNr].walls[ele.wallNr].Material is MaterialWallConcreteArbitrary)
                {
                    concreteNodes.Add(node);
                }
                else
                {
                    masonryNodes.Add(node);
                }
                // Other walls only; the current wall's number is excluded inside both searches.
                FindConcreteWalls(wallNodes, node, ele.wallNr, ref concreteNodes);
                FindMasonryWalls(wallNodes, node, ele.wallNr, ref masonryNodes);
                FindRigidSupports(wallNodes, node, ref supportNodes);
                // Ascending newNumber, so index 0 is the lowest-numbered node and acts as the
                // reference.
                concreteNodes.Sort(NodeSort);
                masonryNodes.Sort(NodeSort);
                // Wall-wall coupling needs no support at the point and at least two wall nodes.
                // Example: concrete nodes 10 and 14 plus masonry node 12 give the concrete record
                // (10,14) and the mixed record (10,12).
                if (supportNodes.Count == 0 && (concreteNodes.Count > 1 || masonryNodes.Count > 1 || (concreteNodes.Count == 1 && masonryNodes.Count == 1)))
                {
                    // The junction is identified by the lowest concrete node, or by the lowest
                    // masonry node if no concrete wall meets here.
                    int n = -1;
                    if (concreteNodes.Count > 0)
                    {
                        n = concreteNodes[0].newNumber;
                    }
                    else
                    {
                        n = masonryNodes[0].newNumber;
                    }
                    // Every corner of every quad at this point reaches this code, but only the
                    // first visit writes records.
                    if (processedNodes.Contains(n))
                    {
                        return;
                    }
                    processedNodes.Add(n);
                    // Each further concrete node is joined to concreteNodes[0]; Flexible gives
                    // fullCoupling false and Rigid true, and None writes nothing.
                    for (int j = 0; j < concreteNodes.Count - 1; j++)
                    {
                        //add concrete wall data info
                        if (pm.concreteWallCouplingMode != WallCouplingMode.None)
                        {
                            if (pm.concreteWallCouplingMode == WallCouplingMode.Flexible)
                            {
                                WallCoupleInfo wc = new WallCoupleInfo();
                                wc.node1 = concreteNodes[0].newNumber;
                                wc.wall1 = concreteNodes[0].wallNr;
                                wc.node2 = concreteNodes[j + 1].newNumber;
                                wc.wall2 = concreteNodes[j + 1].wallNr;
                                wc.floor = concreteNodes[j].floorNr;
                                wc.fullCoupling = false;
                                this.wallCoupleInfoList.Add(wc);
                            }
                            else if (pm.concreteWallCouplingMode == WallCouplingMode.Rigid)
                            {
                                WallCoupleInfo wc = new WallCoupleInfo();
                                wc.node1 = concreteNodes[0].newNumber;
                                wc.wall1 = concreteNodes[0].wallNr;
                                wc.node2 = concreteNodes[j + 1].newNumber;
                                wc.wall2 = concreteNodes[j + 1].wallNr;
                                wc.floor = concreteNodes[j].floorNr;
                                wc.fullCoupling = true;
                                wallCoupleInfoList.Add(wc);
                            }
                        }
                    }
                    //add masonry wall data info
                    for (int j = 0; j < masonryNodes.Count - 1; j++)
                    {
                        // Same for masonry, joined to masonryNodes[0] and governed by
                        // masonryWallCouplingMode.
                        if (pm.masonryWallCouplingMode != WallCouplingMode.None)
                        {
                            if (pm.masonryWallCouplingMode == WallCouplingMode.Flexible)
                            {
                                WallCoupleInfo wc = new WallCoupleInfo();
                                wc.node1 = masonryNodes[0].newNumber;
                                wc.wall1 = masonryNodes[j].wallNr;
                                wc.node2 = masonryNodes[j + 1].newNumber;
                                wc.wall2 = masonryNodes[j + 1].wallNr;
                                wc.floor = masonryNodes[j].floorNr;
                                wc.fullCoupling = false;
                                this.wallCoupleInfoList.Add(wc);
                            }
                            else if (pm.masonryWallCouplingMode == WallCouplingMode.Rigid)
                            {
                                WallCoupleInfo wc = new WallCoupleInfo();
                                wc.node1 = masonryNodes[0].newNumber;
                                wc.wall1 = masonryNodes[j].wallNr;
                                wc.node2 = masonryNodes[j + 1].newNumber;
                                wc.wall2 = masonryNodes[j + 1].wallNr;
                                wc.floor = masonryNodes[j].floorNr;
                                wc.fullCoupling = true;
                                this.wallCoupleInfoList.Add(wc);
                            }
                        }
                    }
                    // Where concrete and masonry walls meet, the mixed mode adds links from
                    // concreteNodes[0].
                    if(concreteNodes.Count > 0 && masonryNodes.Count > 0 &&
                        pm.masonryConcreteWallCouplingMode != WallCouplingMode.None)
                    {
                        if (pm.masonryConcreteWallCouplingMode == WallCouplingMode.Flexible)
                        {
                            // Without masonry-masonry links each masonry node is joined to the
                            // concrete reference; otherwise only masonryNodes[0], to which the
                            // others are already linked.
                            if (pm.masonryWallCouplingMode == WallCouplingMode.None)
                            {
                                for (int j = 0; j < masonryNodes.Count; j++)
                                {
                                    WallCoupleInfo wc = new WallCoupleInfo();
                                    wc.node1 = concreteNodes[0].newNumber;
                                    wc.wall1 = concreteNodes[0].wallNr;
                                    wc.node2 = masonryNodes[j].newNumber;
                                    wc.wall2 = masonryNodes[j].wallNr;
                                    wc.floor = masonryNodes[j].floorNr;
                                    wc.fullCoupling = false;
                                    this.wallCoupleInfoList.Add(wc);
                                }
                            }
                            else
                            {
                                // A single link suffices because the other masonry nodes are
                                // already joined to masonryNodes[0] above.
                                WallCoupleInfo wc = new WallCoupleInfo();
                                wc.node1 = concreteNodes[0].newNumber;
                                wc.wall1 = concreteNodes[0].wallNr;
                                wc.node2 = masonryNodes[0].newNumber;
                                wc.wall2 = masonryNodes[0].wallNr;
                                wc.floor = masonryNodes[0].floorNr;
                                wc.fullCoupling = false;
                                this.wallCoupleInfoList.Add(wc);
                            }
                        }
                        else if (pm.masonryConcreteWallCouplingMode == WallCouplingMode.Rigid)
                        {
                            if (pm.masonryWallCouplingMode == WallCouplingMode.None)
                            {
                                for (int j = 0; j < masonryNodes.Count; j++)
                                {
                                    WallCoupleInfo wc = new WallCoupleInfo();
                                    wc.node1 = concreteNodes[0].newNumber;
                                    wc.wall1 = concreteNodes[0].wallNr;
                                    wc.node2 = masonryNodes[j].newNumber;
                                    wc.wall2 = masonryNodes[j].wallNr;
                                    wc.floor = masonryNodes[j].floorNr;
                                    wc.fullCoupling = true;
                                    wallCoupleInfoList.Add(wc);
                                }
                            }
                            else
                            {
                                WallCoupleInfo wc = new WallCoupleInfo();
                                wc.node1 = concreteNodes[0].newNumber;
                                wc.wall1 = concreteNodes[0].wallNr;
                                wc.node2 = masonryNodes[0].newNumber;
                                wc.wall2 = masonryNodes[0].wallNr;
                                wc.floor = masonryNodes[0].floorNr;
                                wc.fullCoupling = true;
                                wallCoupleInfoList.Add(wc);
                            }
                        }
                    }
                }
                // A single support at the point with at least one wall node: each wall node is
                // joined to the support node. Two or more supports at the point produce no record.
                if (supportNodes.Count == 1 && (concreteNodes.Count > 0 || masonryNodes.Count > 0))
                {
                    // The support node identifies this junction in processedNodes.
                    int n = supportNodes[0].newNumber;
                    if (processedNodes.Contains(n))
                    {
                        return;
                    }
                    processedNodes.Add(n);
                    // Concrete wall nodes use concreteWallCouplingMode for the link to the
                    // support.
                    if (concreteNodes.Count > 0)
                    {
                        for (int j = 0; j < concreteNodes.Count; j++)
                        {
                            //add concrete wall data info
                            if (pm.concreteWallCouplingMode != WallCouplingMode.None)
                            {
                                if (pm.concreteWallCouplingMode == WallCouplingMode.Flexible)
                                {
                                    WallCoupleInfo wc = new WallCoupleInfo();
                                    wc.isSupportWallCoupling = true;
                                    wc.node1 = concreteNodes[j].newNumber;
                                    wc.wall1 = concreteNodes[j].wallNr;
                                    // For support links wall2 carries the support number, not a
                                    // wall number, and isSupportWallCoupling marks the record.
                                    wc.node2 = supportNodes[0].newNumber;
                                    wc.wall2 = supportNodes[0].supportNr;
                                    wc.floor = concreteNodes[j].floorNr;
                                    wc.fullCoupling = false;
                                    if (supportNodes[0].skipStaticSupportCoupling)
                                        wc.isSkippableSupport = true;
                                    this.wallCoupleInfoList.Add(wc);
                                }
                                else if (pm.concreteWallCouplingMode == WallCouplingMode.Rigid)
                                {
                                    WallCoupleInfo wc = new WallCoupleInfo();
                                    wc.isSupportWallCoupling = true;
                                    wc.node1 = concreteNodes[j].newNumber;
                                    wc.wall1 = concreteNodes[j].wallNr;
                                    wc.node2 = supportNodes[0].newNumber;
                                    wc.wall2 = supportNodes[0].supportNr;
                                    wc.floor = concreteNodes[j].floorNr;
                                    wc.fullCoupling = true;
                                    if (supportNodes[0].skipStaticSupportCoupling)
                                        wc.isSkippableSupport = true;
                                    wallCoupleInfoList.Add(wc);
                                }
                            }
                        }
                    }
                    // Masonry wall nodes use masonryConcreteWallCouplingMode for the link to the
                    // support.
                    if (masonryNodes.Count > 0)
                    {
                        for (int j = 0; j < masonryNodes.Count; j++)
                        {
                            //add masonry data info
                            if (pm.masonryConcreteWallCouplingMode != WallCouplingMode.None)
                            {
                                // isSkippableSupport copies the flag FindRigidSupports set for the
                                // listed concrete support materials.
                                if (pm.masonryConcreteWallCouplingMode == WallCouplingMode.Flexible)
                                {
                                    WallCoupleInfo wc = new WallCoupleInfo();
                                    wc.isSupportWallCoupling = true;
                                    wc.node1 = masonryNodes[j].newNumber;
                                    wc.wall1 = masonryNodes[j].wallNr;
                                    wc.node2 = supportNodes[0].newNumber;
                                    wc.wall2 = supportNodes[0].supportNr;
                                    wc.floor = masonryNodes[j].floorNr;
                                    wc.fullCoupling = false;
                                    if (supportNodes[0].skipStaticSupportCoupling)
                                        wc.isSkippableSupport = true;
                                    this.wallCoupleInfoList.Add(wc);
                                }
                                else if (pm.masonryConcreteWallCouplingMode == WallCouplingMode.Rigid)
                                {
                                    WallCoupleInfo wc = new WallCoupleInfo();
                                    wc.isSupportWallCoupling = true;
                                    wc.node1 = masonryNodes[j].newNumber;
                                    wc.wall1 = masonryNodes[j].wallNr;
                                    wc.node2 = supportNodes[0].newNumber;
                                    wc.wall2 = supportNodes[0].supportNr;
                                    wc.floor = masonryNodes[j].floorNr;
                                    wc.fullCoupling = true;
                                    if (supportNodes[0].skipStaticSupportCoupling)
                                        wc.isSkippableSupport = true;
                                    wallCoupleInfoList.Add(wc);
                                }
                            }
                        }
                        // With the mixed mode None, several masonry walls at a support are still
                        // joined to each other, keyed by their own reference node.
                        if (masonryNodes.Count > 1 && pm.masonryConcreteWallCouplingMode == WallCouplingMode.None)
                        {
                            // If this masonry reference was already handled on another visit, no
                            // second chain is written.
                            int a = masonryNodes[0].newNumber;
                            if (processedNodes.Contains(a))
                            {
                                return;
                            }
                            processedNodes.Add(a);
                            //add masonry wall data info
                            for (int j = 0; j < masonryNodes.Count - 1; j++)
                            {
                                if (pm.masonryWallCouplingMode != WallCouplingMode.None)
                                {
                                    if (pm.masonryWallCouplingMode == WallCouplingMode.Flexible)
                                    {
                                        WallCoupleInfo wc = new WallCoupleInfo();
                                        wc.node1 = masonryNodes[0].newNumber;
                                        wc.wall1 = masonryNodes[j].wallNr;
                                        wc.node2 = masonryNodes[j + 1].newNumber;
                                        wc.wall2 = masonryNodes[j + 1].wallNr;
                                        wc.floor = masonryNodes[j].floorNr;
                                        wc.fullCoupling = false;
                                        this.wallCoupleInfoList.Add(wc);
                                    }
                                    else if (pm.masonryWallCouplingMode == WallCouplingMode.Rigid)
                                    {
                                        WallCoupleInfo wc = new WallCoupleInfo();
                                        wc.node1 = masonryNodes[0].newNumber;
                                        wc.wall1 = masonryNodes[j].wallNr;
                                        wc.node2 = masonryNodes[j + 1].newNumber;
                                        wc.wall2 = masonryNodes[j + 1].wallNr;
                                        wc.floor = masonryNodes[j].floorNr;
                                        wc.fullCoupling = true;
                                        this.wallCoupleInfoList.Add(wc);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Ascending order of newNumber, used by List.Sort.
        /// </summary>
        private int NodeSort(Node n1, Node n2)
        {
            return n1.newNumber.CompareTo(n2.newNumber);
        }

        /// <summary>
        /// Adds to concreteNodes every node of another concrete wall lying within distLimit of the
        /// given node on each axis. Nodes at slab or base height are skipped.
        /// </summary>
        private void FindConcreteWalls(List<Node> wallNodes, Node node, int wall, ref List<Node> concreteNodes)
        {
            try
            {
                double h1 = pm.preparedBuilding.floors[node.floorNr].abs_height;
                double h2 = pm.preparedBuilding.floors[node.floorNr].abs_height - pm.preparedBuilding.floors[node.floorNr].height;
                foreach (Node n in wallNodes)
                {
                    // Only the wall number is compared; the candidates all come from the current
                    // floor, so the floor is not checked.
                    if (n.partOf == PartOf.Wall && n.wallNr != wall)
                    {
                        //no need to check wall nodes at slabs or roofs
                        if (Math.Abs(n.z - h1) < distLimit)
                        {
                            continue;
                        }
                        if (Math.Abs(n.z - h2) < distLimit)
                        {
                            continue;
                        }
                        // Looks up the material through build, so wall numbers in the nodes must
                        // match the unprepared building.
                        if (build.floors[n.floorNr].walls[n.wallNr].Material is MaterialWallConcreteArbitrary)
                        {
                            if (Math.Abs(n.x - node.x) < distLimit)
                            {
                                if (Math.Abs(n.y - node.y) < distLimit)
                                {
                                    if (Math.Abs(n.z - node.z) < distLimit)
                                    {
                                        concreteNodes.Add(n);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Adds to supportNodes every support node within distLimit of the given node, skipping
        /// nodes at slab or base height.
        /// </summary>
        private void FindRigidSupports(List<Node> wallNodes, Node node, ref List<Node> supportNodes)
        {
            try
            {
                double h1 = pm.preparedBuilding.floors[node.floorNr].abs_height;
                double h2 = pm.preparedBuilding.floors[node.floorNr].abs_height - pm.preparedBuilding.floors[node.floorNr].height;
                foreach (Node n in wallNodes)
                {
                    if (n.partOf == PartOf.Support)
                    {
                        //no need to check wall nodes at slabs or roofs
                        if (Math.Abs(n.z - h1) < distLimit)
                        {
                            continue;
                        }
                        if (Math.Abs(n.z - h2) < distLimit)
                        {
                            continue;
                        }
                        // The flag below is set on every support node scanned with one of the two
                        // concrete materials, whether or not it matches the position; since Node
                        // is a class it sticks to the node in nodeList.
                        MaterialSupport s = build.floors[n.floorNr].supports[n.supportNr].Material;
                        if (s is MaterialSupportConcreteDIN_EN_NA_DERigid || s is MaterialSupportConcreteDIN_EN_NA_DE)
                        {
                            n.skipStaticSupportCoupling = true;
                        }
                        // The position test runs after the flag is set, so a support node
                        // elsewhere on the floor can get the flag too.
                        if (Math.Abs(n.x - node.x) < distLimit)
                        {
                            if (Math.Abs(n.y - node.y) < distLimit)
                            {
                                if (Math.Abs(n.z - node.z) < distLimit)
                                {
                                    supportNodes.Add(n);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Adds to masonryNodes every node of another MaterialCommonMasonryDIN_EN wall within
        /// distLimit on each axis. Unlike the concrete search there is no height filter, but the
        /// caller has already returned for nodes at slab or base height.
        /// </summary>
        private void FindMasonryWalls(List<Node> wallNodes, Node node, int wall, ref List<Node> masonryNodes)
        {
            try
            {
                foreach (Node n in wallNodes)
                {
                    // Same wall-number filter as for concrete walls.
                    if (n.partOf == PartOf.Wall && n.wallNr != wall)
                    {
                        // Only this masonry material is collected; other non-concrete wall
                        // materials at the point are ignored.
                        if (build.floors[n.floorNr].walls[n.wallNr].Material is MaterialCommonMasonryDIN_EN)
                        {
                            if (Math.Abs(n.x - node.x) < distLimit)
                            {
                                if (Math.Abs(n.y - node.y) < distLimit)
                                {
                                    if (Math.Abs(n.z - node.z) < distLimit)
                                    {
                                        masonryNodes.Add(n);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        #region Classes and Structs

        /// <summary>
        /// An undirected edge between two points of cm_Points; -1 marks an index not yet set.
        /// </summary>
        private class cm_HardEdge
        {
            public cm_HardEdge()
            {
            }

            public int index1 = -1;
            public int index2 = -1;
        }

        /// <summary>
        /// Klasse, die die Informationen für einen Knoten enthält.
        /// </summary>
        public class Node
        {
            /// <summary>
            /// Coordinates in the building's global system; z is the absolute height.
            /// </summary>
            public double x;
            public double y;
            public double z;
            public int orgNumber;
            /// <summary>
            /// Index of the node in nodeList when it is added; elements refer to nodes by this
            /// number. orgNumber keeps the local number the node had where it was created, such as
            /// the mesher's result index or the position in MeshWall's point list.
            /// </summary>
            public int newNumber;
            public PartOf partOf;
            /// <summary>
            /// -1 unless set; base nodes under ground-floor walls keep floorNr -1 so that
            /// slabNodeNumber(…, -1) finds them.
            /// </summary>
            public int floorNr = -1;
            public int wallNr = -1;
            public int supportNr = -1;
            /// <summary>
            /// Bearing flags: skipBearing for wall nodes at height 0, the two support flags for
            /// column base nodes, and skipStaticSupportCoupling set by FindRigidSupports for the
            /// listed concrete support materials.
            /// </summary>
            public bool skipBearing = false;
            public bool isRigidSupportBearing = false;
            public bool skipStaticSupportBearing = false;
            public bool skipStaticSupportCoupling = false;
            public Node()
            {
            }
            public Node(double x, double y, double z)
            {
                this.x = x;
                this.y = y;
                this.z = z;
            }
            public Node(Point3D_v2 point)
            {
                x = point.x;
                y = point.y;
                z = point.z;
            }
        }

        /// <summary>
        /// Klasse, deren Objektinstanzen Informationen über die Wandverbindungsknoten enthält.
        /// </summary>
        public class WallCoupleInfo
        {
            /// <summary>
            /// A coupling between two nodes at one point; fullCoupling true comes from the Rigid
            /// modes and false from Flexible.
            /// </summary>
            public bool fullCoupling = false;
            public bool isSupportWallCoupling = false;
            public bool isSkippableSupport = false;
            public int node1 = -1;
            public int wall1 = -1;
            /// <summary>
            /// For support links node2 is the support node and wall2 holds the support number.
            /// </summary>
            public int node2 = -1;
            public int wall2 = -1;
            public int floor = -1;
            public WallCoupleInfo()
            {
            }
        }

        /// <summary>
        /// Klasse, deren Objektinstanzen Informationen über die Wand-Decken-Verbindungsknoten enthält.
        /// </summary>
        public class WallSLabCoupleInfo
        {
            /// <summary>
            /// node1 is the wall node and node2 the slab node, as passed by SaveWallSlabCoupleInfo.
            /// </summary>
            public int node1 = -1;
            public int node2 = -1;
            public WallSLabCoupleInfo()
            {
            }

            public WallSLabCoupleInfo(int node1, int node2)
            {
                this.node1 = node1;
                this.node2 = node2;
            }
        }

        /// <summary>
        /// Klasse, deren Objektinstanzen die Ergebnisse für eine Balkenform 
        /// (OEM-Feld DL 0-9) enthalten.
        /// </summary>
        public class beam_result
        {
            /// <summary>
            /// Plain container of twelve values, six for each of two groups, with no logic of its
            /// own.
            /// </summary>
            public beam_result()
            {
            }
            public double b_A_N;
            public double b_A_Q2;
            public double b_A_Q3;
            public double b_A_M1;
            public double b_A_M2;
            public double b_A_M3;

            public double b_B_N;
            public double b_B_Q2;
            public double b_B_Q3;
            public double b_B_M1;
            public double b_B_M2;
            public double b_B_M3;
        };

        /// <summary>
        /// Klasse, deren Objektinstanzen die Berechnungsergebnisse eines Elements enthalten mit denen
        /// dann die zwei- und dreidimensionalen Diagramme geplottet werden und die Anzeige mit Zahlenwerten erfolgt
        /// (bei statischen und dynamischen Rechnungen).
        /// </summary>
        public class bubrec_result
        {
            public bubrec_result()
            {
            }
            /// <summary>
            /// Plain result container; nothing in this class fills it.
            /// </summary>
            public beam_result beamRes;

            public double n22_s;
            public double n12_s;
            public double n11_s;
            public double m11_s;
            public double m22_s;
            public double m12_s;
            public double s11_s;
            public double s22_s;
            public double s12_s;

            public double s11_k1;
            public double s22_k1;
            public double s12_k1;

            public double s11_k2;
            public double s22_k2;
            public double s12_k2;

            public double s11_k3;
            public double s22_k3;
            public double s12_k3;

            public double s11_k4;
            public double s22_k4;
            public double s12_k4;

            //Normalkraft in Längsrichtung eines OEM-Feldes (DL 0-3)
            public double l_s11;
            //Normalkraft in Querrichtung eines OEM-Feldes (DL 0-3)
            public double l_s22;
            //Schubkraftkraft in eines OEM-Feldes (DL 0-3)
            public double l_s12;

            //Normalkraft in Längsrichtung eines OEM-Feldes (DL 0-3)
            public double r_s11;
            //Normalkraft in Querrichtung eines OEM-Feldes (DL 0-3)
            public double r_s22;
            //Schubkraftkraft in eines OEM-Feldes (DL 0-3)
            public double r_s12;

            //Normalkraft in Längsrichtung eines OEM-Feldes (DL 0-3)
            public double s_s11;
            //Normalkraft in Querrichtung eines OEM-Feldes (DL 0-3)
            public double s_s22;
            //Schubkraftkraft in eines OEM-Feldes (DL 0-3)
            public double s_s12;

            public double sk_normalForce_s;
            public double sk_shearForce_s;
            public double sk_momentum_s;

            public double sk_normalForce_l;
            public double sk_shearForce_l;
            public double sk_momentum_l;

            public double sk_normalForce_r;
            public double sk_shearForce_r;
            public double sk_momentum_r;

            public double sp_normalForce_l;
            public double sp_shearForce_l;
            public double sp_momentum_l;

            public double sp_normalForce_r;
            public double sp_shearForce_r;
            public double sp_momentum_r;

            public double sp_normalForce_s;
            public double sp_shearForce_s;
            public double sp_momentum_s;
            public double sp_momentum_new;
        }

        /// <summary>
        /// Klasse, deren Objektinstanzen Informationen einer Masche (also eines Netz-Elements)
        /// verwaltet.
        /// </summary>
        public class Element
        {
            /// <summary>
            /// One mesh element. Line elements, springs, beams and joists use only newNode1 and
            /// newNode2, triangles three slots and quads four.
            /// </summary>
            public Element()
            {
            }
            public ElementType eleType;
            /// <summary>
            /// For slab elements, the mesher's local node numbers; the global ones are in newNode1
            /// to newNode4.
            /// </summary>
            public int node1;
            public int node2;
            public int node3;
            public int node4;
            public int org_number;
            public int new_number;
            /// <summary>
            /// Global node numbers, usable as indices into nodeList.
            /// </summary>
            public int newNode1;
            public int newNode2;
            public int newNode3;
            public int newNode4;
            //für Wand-Wand-Verbindung
            public bool n1fullCoupling = false;
            /// <summary>
            /// Wall-wall coupling flags per corner, set by nothing in this class.
            /// </summary>
            public bool n2fullCoupling = false;
            public bool n3fullCoupling = false;
            public bool n4fullCoupling = false;
            //für Wand-Decken-Verbindung
            public int n1SlabCouple = -1;
            /// <summary>
            /// Slab node partnered with newNode1 to newNode4, or -1 for none; the quad rotations
            /// move these together with their nodes.
            /// </summary>
            public int n2SlabCouple = -1;
            public int n3SlabCouple = -1;
            public int n4SlabCouple = -1;
            /// <summary>
            /// False for SurfaceWithSpring wall quads, whose slab pairs are then not stored in
            /// wallSlabCoupleInfoList.
            /// </summary>
            public bool coupleSlab = true;
            public PartOf partOf;
            public int floorNr = -1;
            public int wallNr = -1;
            public int supportNr = -1;
            public int joistNr = -1;
            /// <summary>
            /// Material Id taken from build; spring, beam and macro elements of walls add 10000,
            /// 20000 or 30000 to the wall material's Id.
            /// </summary>
            public int matId = -1;
            public int newMatNr = -1;
            public int newProfNr = -1;
            //Ergebnisse
            public List<bubrec_result> linearLoadCases = new List<bubrec_result>();
            public List<bubrec_result> dynamicLoadCases = new List<bubrec_result>();

            //Richtung des Rechtecks bestimmen
            public bool isRotated = false;
            public double angle = 0.0;
            public double length = 0.0;
            public double leverLength = 0;
            public double height = 0;
            public bool skipStaticSupport = false;
            public bool isRigidSupport = false;

            /// <summary>
            /// Closed plan outline in (x,y): the first node is repeated at the end. Element types
            /// other than Triangle and Quad give an empty list.
            /// </summary>
            public List<PointF> points(List<Node> nodeList)
            {
                List<PointF> ret = new List<PointF>();
                // Each newNode value must be a valid index into the list passed in.
                if (eleType == ElementType.Triangle)
                {
                    ret.Add(new PointF((float)nodeList[this.newNode1].x, (float)nodeList[this.newNode1].y));
                    ret.Add(new PointF((float)nodeList[this.newNode2].x, (float)nodeList[this.newNode2].y));
                    ret.Add(new PointF((float)nodeList[this.newNode3].x, (float)nodeList[this.newNode3].y));
                    ret.Add(new PointF((float)nodeList[this.newNode1].x, (float)nodeList[this.newNode1].y));
                }
                if (eleType == ElementType.Quad)
                {
                    ret.Add(new PointF((float)nodeList[this.newNode1].x, (float)nodeList[this.newNode1].y));
                    ret.Add(new PointF((float)nodeList[this.newNode2].x, (float)nodeList[this.newNode2].y));
                    ret.Add(new PointF((float)nodeList[this.newNode3].x, (float)nodeList[this.newNode3].y));
                    ret.Add(new PointF((float)nodeList[this.newNode4].x, (float)nodeList[this.newNode4].y));
                    ret.Add(new PointF((float)nodeList[this.newNode1].x, (float)nodeList[this.newNode1].y));
                }
                return ret;
            }
            /// <summary>
            /// Outline in wall coordinates: each node is shifted by startPoint, rotated by angle in
            /// plan, and its rotated X is kept as the horizontal value, with z minus height as the
            /// vertical one. The first point is repeated to close the outline.
            /// </summary>
            public List<PointF> wallPoints(List<Node> nodeList, PointF startPoint, double angle, double height)
            {
                List<PointF> ret = new List<PointF>();
                if (eleType == ElementType.Triangle)
                {

                    // The rotated Y is dropped, so the horizontal value is the position along the
                    // direction the rotation aligns with the X axis.
                    PointF p = rotateXY((float)nodeList[this.newNode1].x - startPoint.X, (float)nodeList[this.newNode1].y - startPoint.Y, angle);
                    ret.Add(new PointF((float)p.X, (float)nodeList[this.newNode1].z - (float)height));
                    p = rotateXY((float)nodeList[this.newNode2].x - startPoint.X, (float)nodeList[this.newNode2].y - startPoint.Y, angle);
                    ret.Add(new PointF((float)p.X, (float)nodeList[this.newNode2].z - (float)height));
                    p = rotateXY((float)nodeList[this.newNode3].x - startPoint.X, (float)nodeList[this.newNode3].y - startPoint.Y, angle);
                    ret.Add(new PointF((float)p.X, (float)nodeList[this.newNode3].z - (float)height));
                    p = rotateXY((float)nodeList[this.newNode1].x - startPoint.X, (float)nodeList[this.newNode1].y - startPoint.Y, angle);
                    ret.Add(new PointF((float)p.X, (float)nodeList[this.newNode1].z - (float)height));
                }
                if (eleType == ElementType.Quad)
                {
                    PointF p = rotateXY((float)nodeList[this.newNode1].x - startPoint.X, (float)nodeList[this.newNode1].y - startPoint.Y, angle);
                    ret.Add(new PointF(p.X, (float)nodeList[this.newNode1].z - (float)height));
                    p = rotateXY((float)nodeList[this.newNode2].x - startPoint.X, (float)nodeList[this.newNode2].y - startPoint.Y, angle);
                    ret.Add(new PointF(p.X, (float)nodeList[this.newNode2].z - (float)height));
                    p = rotateXY((float)nodeList[this.newNode3].x - startPoint.X, (float)nodeList[this.newNode3].y - startPoint.Y, angle);
                    ret.Add(new PointF(p.X, (float)nodeList[this.newNode3].z - (float)height));
                    p = rotateXY((float)nodeList[this.newNode4].x - startPoint.X, (float)nodeList[this.newNode4].y - startPoint.Y, angle);
                    ret.Add(new PointF(p.X, (float)nodeList[this.newNode4].z - (float)height));
                    p = rotateXY((float)nodeList[this.newNode1].x - startPoint.X, (float)nodeList[this.newNode1].y - startPoint.Y, angle);
                    ret.Add(new PointF(p.X, (float)nodeList[this.newNode1].z - (float)height));
                }
                return ret;
            }

            /// <summary>
            /// Rotiert x- und y-Wert um einen Winkel im Bogenmaß.
            /// </summary>
            /// <param name="x">x-koordinate.</param>
            /// <param name="y">y-Koordinate.</param>
            /// <param name="angle">Winkel in Bogenmaß um die gedreht werden soll.</param>
            /// <returns>Punkt mit neuen x- und y-Koordinaten.</returns>
            private PointF rotateXY(float x, float y, double angle)
            {
                PointF p = new PointF();
                // Standard 2D rotation. Example: (1,0) rotated by π/2 gives about (0,1), with
                // float rounding leaving a tiny value instead of an exact 0.
                p.X = x * (float)Math.Cos(angle) - y * (float)Math.Sin(angle);
                p.Y = x * (float)Math.Sin(angle) + y * (float)Math.Cos(angle);
                return p;
            }
        }

        /// <summary>
        /// Inclusive range startElement to endElement of elementList belonging to one slab, wall,
        /// joist or support. Fields that do not apply to the component stay -1.
        /// </summary>
        public class elementCountInfo
        {
            public elementCountInfo()
            {
            }
            public PartOf partOf;
            public int startElement = -1;
            public int endElement = -1;
            public int floor = -1;
            public int wall = -1;
            public int support = -1;
            public int joist = -1;
        }

        /// <summary>
        /// Enumeration of possible mesh states...
        /// </summary>
        public enum MeshState
        {
            /// <summary>
            /// MeshInit sets None; MeshBuilding ends with Ok or Error.
            /// </summary>
            Ok,
            Error,
            None,
        }

        /// <summary>
        /// Enumeration of possible Element Types...
        /// </summary>
        public enum ElementType
        {
            /// <summary>
            /// Element kinds this class creates: Line for columns, Triangle and Quad for slabs and
            /// walls, SpringNL, SlabBeam and MakroElement for wall couplings, Joist and
            /// JoistConnection for joists.
            /// </summary>
            None,
            Line,
            Triangle,
            Quad,
            SpringNL,
            SlabBeam,
            MakroElement,
            Joist,
            JoistConnection
        }

        /// <summary>
        /// Enumeration ob die Elemente zum Gebäude gehören
        /// </summary>
        public enum PartOf
        {
            /// <summary>
            /// Component an element or node belongs to; the last floor's slab is tagged Roof, the
            /// others Slab.
            /// </summary>
            None,
            Slab,
            Roof,
            Wall,
            Support,
            SimpleWall,
            Joist
        }

        #endregion 
        #region Forcing Mesh

        public bool forceWallQuads
        {
            get { return _forceWallQuads; }
            set { _forceWallQuads = value; }
        }
        private bool _forceWallQuads = false;
        #endregion

        #region Schließen

        public double PhiRoof
        {
            get { return phiRoof; }
            set { phiRoof = value; }
        }

        public double PhiSlab
        {
            get { return phiSlab; }
            set { phiSlab = value; }
        }

        /// <summary>
        /// Reads and writes _pm.build, so using it before pm is set throws. Element materials come
        /// from here, while geometry comes from _pm.preparedBuilding.
        /// </summary>
        [XmlIgnore]
        public Building build
        {
            get
            {
                return _pm.build;
            }
            set
            {
                _pm.build = value;
            }
        }             

        /// <summary>
        /// Sets the flag MeshBuilding checks between components; the run then stops with meshState
        /// Error.
        /// </summary>
        public void Abort()
        {
            try
            {
                this.abort = true;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Empties the result lists of every element while keeping the elements themselves.
        /// </summary>
        public void ClearElementResults()
        {
            foreach (Element ele in this.elementList)
            {
                ele.linearLoadCases.Clear();
                ele.dynamicLoadCases.Clear();
            }
        }

        /// <summary>
        /// Empties results, element ranges, elements, nodes and tmpWallNodes; coupling lists and
        /// skipNodes stay until the next MeshBuilding.
        /// </summary>
        public void Clear()
        {
            try
            {
                this.ClearElementResults();
                this.elementCountInfoList.Clear();
                this.elementList.Clear();
                this.nodeList.Clear();
                this.tmpWallNodes.Clear();
                // Forces a full garbage collection right after the large lists are released.
                GC.Collect();
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Serialisierung

        /// <summary>
        /// Writes the object with XmlSerializer, which stores public read-write fields and
        /// properties except those marked XmlIgnore (pm, build, Message and the two dictionaries).
        /// Returns false on any error.
        /// </summary>
        public static bool SaveToFile(string filename, GenerateMesh_v2 gm)
        {
            System.IO.FileStream fs = null;
            try
            {
                fs = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                // Building the serializer for this type reflects over the whole class, including
                // the nested Node and Element types.
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(GenerateMesh_v2));
                ser.Serialize(fs, gm);
                fs.Flush();
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Close on an already closed FileStream has no further effect, so the stream is
                // closed whether or not the try block got that far.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Replaces gm with a new object read from the XML file and returns true; a missing file or
        /// a read error returns false and leaves gm unchanged.
        /// </summary>
        public static bool ReadFromFile(string filename, ref GenerateMesh_v2 gm)
        {
            System.IO.FileStream fs = null;
            try
            {
                // The existence check comes before any stream is opened.
                if (!System.IO.File.Exists(filename)) return false;
                fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(GenerateMesh_v2));
                // Deserialization runs the parameterless constructor, so the new object has the
                // no-op Message handler and no pm, and pm must be set again before meshing.
                gm = (GenerateMesh_v2)ser.Deserialize(fs);
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        #endregion

        #region Other
        /// <summary>
        /// Node at the given index; an invalid index returns a new Node with zero coordinates and
        /// default tags instead of throwing.
        /// </summary>
        public Node getNode(int nodeNumber)
        {
            try
            {
                return nodeList[nodeNumber];
            }
            catch (System.Exception)
            {
                // The returned node is not part of nodeList.
                return new Node();
            }
        }

        #endregion Other
    }
}
