/*
 * Turns a prepared building model into a finite-element mesh of nodes and elements, floor by
 * floor. MeshBuilding drives a run: it meshes every slab through the native mesher (MeshFloor),
 * then the walls (SimpleMeshWall or MeshWall, or MeshSimpleWall as line elements), and then the
 * supports as line elements. Every step appends to the shared nodeList and elementList and reuses
 * earlier nodes by coordinate lookup, so slabs must come before walls and supports. Native calls
 * run between cm_Init and cm_Cleanup. MeshInit must run first to set the prepared model and reset
 * the lists.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace ZALRINIX
{
    /// <summary>
    /// Holds two kinds of data: scratch lists (the cm_ fields) that feed the native mesher for the
    /// current floor or wall, and the accumulated result in nodeList and elementList. Public fields
    /// are what XmlSerializer writes in SaveToFile, while members marked XmlIgnore are left out.
    /// </summary>
    public class GenerateMesh
    {
        public static string bs = "SECRET_PLACEHOLDER";
        /// <summary>
        /// A constraint edge between two entries of cm_Points, stored as their list positions; -1
        /// marks an end that has not been assigned yet. Direction carries no meaning, since
        /// containsEdge matches both orders.
        /// </summary>
        private class cm_HardEdge
        {
            public int index1 = -1;
            public int index2 = -1;

            public cm_HardEdge()
            {
            }
        }

        /// <summary>
        /// Progress and error text sink. It is left out of the XML output and starts as
        /// EmptyMessage, so MeshBuilding can call it without checking for null.
        /// </summary>
        [XmlIgnore()]
        public MsgHandler Message;

        public GenerateMesh()
        {
            // Starts with the no-op handler so Message can be invoked before MeshInit supplies a
            // real one.
            Message = EmptyMessage;
        }


        #region DLL

        /// <summary>
        /// Every import below binds to this native library with the C calling convention. This
        /// class brackets each floor or wall mesh with cm_Init and cm_Cleanup, and it fills points
        /// and index chains through separate calls before running the mesher.
        /// </summary>
        private const string dllname = "cm2quad.dll";

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_Init();

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_LicenseInit([MarshalAs(UnmanagedType.LPStr)] string name, [MarshalAs(UnmanagedType.LPStr)] string key);

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern int cm_Mesh();

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern int cm_Mesh_file([MarshalAs(UnmanagedType.LPStr)] string filename);

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_AddPoint(double x, double y);

        /// <summary>
        /// Index chains are built in three steps: cm_ClearIndices, a run of cm_AddIndex calls, then
        /// cm_RebuildIndices. Each index is a position in the point sequence sent through
        /// cm_AddPoint.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_AddIndex(int index);

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_ClearIndices();

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_RebuildIndices();

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_AddIsolatedNode(int index);

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern int cm_GetNumberOfNodes();

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern int cm_GetNumberOfQuads();

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern int cm_GetNumberOfTriangles();

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_Cleanup();

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_GetNode(int node, ref double x, ref double y);

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_GetQuad(int nr, ref int node1, ref int node2, ref int node3, ref int node4);

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_GetTriangle(int nr, ref int node1, ref int node2, ref int node3);

        [DllImport(dllname, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern void cm_ForceWallQuads(int mode);

        #endregion

        /// <summary>
        /// Point table for the current native mesh. Every index in cm_SlabIndices, cm_HardNodes,
        /// cm_HardEdges and cm_HoleEdges is a position in this list. addPoints sends the points in
        /// this order, so those positions line up with the mesher's point numbers. Contains checks
        /// keep most duplicates out, and IndexOf returns the first occurrence.
        /// </summary>
        private List<PointF> cm_Points = new List<PointF>();
        /// <summary>
        /// The closed outer boundary chain: the slab outline in MeshFloor, or the wall outline in
        /// the wall plane in MeshWall. It ends with 0 to return to the first point.
        /// </summary>
        private List<int> cm_SlabIndices = new List<int>();
        /// <summary>
        /// Points passed as isolated nodes: supports and simple-wall points that were not already
        /// in cm_Points.
        /// </summary>
        private List<int> cm_HardNodes = new List<int>();
        private List<cm_HardEdge> cm_HardEdges = new List<cm_HardEdge>();
        /// <summary>
        /// One closed index chain per slab hole, each oriented against the slab outline by
        /// addHoles.
        /// </summary>
        private List<List<int>> cm_HoleEdges = new List<List<int>>();

        /// <summary>
        /// Every path here that appends a node sets its newNumber to the position it takes in this
        /// list. Element node numbers (newNode1 to newNode4) therefore double as indexes into it,
        /// which calcAngle, the sort methods and CreateAnsysFile rely on.
        /// </summary>
        public List<Node> nodeList = new List<Node>();                  //neue Knotenliste
        /// <summary>
        /// Tolerance for the inexact lookups. Two nodes match when x, y and z each differ by less
        /// than this, which is a box test, not a distance. With 0.01, nodes at x 100.004 and 100.0
        /// match, while 100.02 and 100.0 do not.
        /// </summary>
        public double distLimit = 0.01;                                 //max. Abstand von zwei Punkten 

        /// <summary>
        /// The prepared building model. It is set by MeshInit or the pm property and read by nearly
        /// every method here.
        /// </summary>
        private PrepareMesh _pm;                                        //Datenstruktur von PrepareMesh
        /// <summary>
        /// Nodes of the wall last read by getWallNodes, one per native node in native order. A
        /// native node number from cm_GetQuad or cm_GetTriangle therefore indexes it directly.
        /// getWallQuads and getWallTriangles read it straight after it is filled.
        /// </summary>
        private List<Node> tmpWallNodes = new List<Node>();             //temporäre Knotenliste für Wandvernetzung

        /// <summary>
        /// Sign of signedArea of the current slab outline (+1, -1 or 0). It is set at the start of
        /// MeshFloor and used by addHoles to orient each hole the other way.
        /// </summary>
        private int slabSign;
        /// <summary>
        /// Every append sets new_number to the element's position in this list.
        /// elementCountInfoList records ranges of these positions per meshed part.
        /// </summary>
        public List<Element> elementList = new List<Element>();        //neue Elementliste

        public enum MeshState
        {
            Ok,                                  //Netz(Vernetzung) erfolgreich erstellt
            Error,                               //Fehler beim Erstellen des Netzes(Vernetzung)
            None                                 //kein Netz(Vernetzung) vorhanden
        }
        /// <summary>
        /// Copied in MeshInit. MeshWall and MeshSupport check this field, while MeshFloor gets the
        /// same choice as a parameter.
        /// </summary>
        private bool createAnsysFiles;          //Flag zum erzeugen von ANSYS Input Dateien
        public MeshState meshState = MeshState.None;
        /// <summary>
        /// When walls are not simple walls, this picks SimpleMeshWall over MeshWall in
        /// MeshBuilding.
        /// </summary>
        private bool useOwnWallMesh = true;     //Zum Umschalten der Wandvernetzung

        /// <summary>
        /// Backing values for PhiRoof and PhiSlab. They are written as the last two lines of each
        /// floor's .ld file.
        /// </summary>
        private double phiRoof;
        private double phiSlab;


        /// <summary>
        /// Left out of the XML output, so a mesh read back with ReadFromFile has no prepared model
        /// until one is assigned again.
        /// </summary>
        [XmlIgnore()]
        public PrepareMesh pm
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
        /// Starts the point table with the slab outline and records it as the boundary chain.
        /// cm_Points must be empty on entry, so the closing index 0 is the outline's first point. A
        /// point repeated in the outline is appended twice, but IndexOf returns the first copy for
        /// both, so the chain refers back to one position.
        /// </summary>
        private void addSlab(int floor)
        {
            foreach (PointF element in _pm.preparedBuilding.floors[floor].slab.poly)
            {
                cm_Points.Add(element);
                cm_SlabIndices.Add(cm_Points.IndexOf(element));
            }
            cm_SlabIndices.Add(0);
        }

        /// <summary>
        /// Sends cm_SlabIndices to the mesher as one chain, bracketed by cm_ClearIndices and
        /// cm_RebuildIndices like every chain in this class.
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
        /// Transfers cm_Points in list order, which makes list positions and native point numbers
        /// agree. MeshFloor and MeshWall call it after every point-collecting step and before any
        /// chain, so each chain index names a point already sent.
        /// </summary>
        private void addPoints()
        {
            foreach (PointF point in cm_Points)
            {
                cm_AddPoint(point.X, point.Y);
            }
        }

        /// <summary>
        /// Linear search for an edge already in cm_HardEdges in either direction, so A-B and B-A
        /// count as the same edge.
        /// </summary>
        private bool containsEdge(cm_HardEdge edge)
        {
            foreach (cm_HardEdge element in cm_HardEdges)
            {
                if (element.index1 == edge.index1 && element.index2 == edge.index2 || element.index1 == edge.index2 && element.index2 == edge.index1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Turns each wall polyline of the floor into constraint edges. For every segment, both
        /// endpoints are found in or appended to cm_Points, and the edge is kept only if
        /// containsEdge has not seen it. Points match by exact PointF equality, so two walls share
        /// a corner point only when its coordinates are identical.
        /// </summary>
        private void addWalls(int floor)
        {
            foreach (PrepareMesh._wall wall in _pm.preparedBuilding.floors[floor].walls)
            {
                for (int i = 0; i < wall.poly.Count - 1; i++)
                {
                    // A segment is skipped only when it is an edge of the slab outline. Such a
                    // segment already lies on the boundary chain, and constraining it twice would
                    // add nothing.
                    if (!isSlabEdge(_pm.preparedBuilding.floors[floor].slab.poly, wall.poly[i], wall.poly[i + 1]))
                    {
                        cm_HardEdge tmpEdge = new cm_HardEdge();

                        if (cm_Points.Contains(wall.poly[i]))
                        {
                            tmpEdge.index1 = cm_Points.IndexOf(wall.poly[i]);
                        }
                        else
                        {
                            cm_Points.Add(wall.poly[i]);
                            tmpEdge.index1 = cm_Points.IndexOf(wall.poly[i]);
                        }

                        if (cm_Points.Contains(wall.poly[i + 1]))
                        {
                            tmpEdge.index2 = cm_Points.IndexOf(wall.poly[i + 1]);
                        }
                        else
                        {
                            cm_Points.Add(wall.poly[i + 1]);
                            tmpEdge.index2 = cm_Points.IndexOf(wall.poly[i + 1]);
                        }
                        if (!containsEdge(tmpEdge))
                        {
                            cm_HardEdges.Add(tmpEdge);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tests every outline side, including the closing side from the last point back to the
        /// first, in both directions. For outline A, B, C, D the sides tested are AB, BC, CD and
        /// DA, so a segment from A to D counts as a slab edge. Comparison uses exact float
        /// equality.
        /// </summary>
        internal static bool isSlabEdge(List<PointF> outline, PointF a, PointF b)
        {
            for (int i = 0; i < outline.Count; i++)
            {
                PointF p = outline[i];
                PointF q = outline[(i + 1) % outline.Count];
                if (p == a && q == b || p == b && q == a)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same procedure as addWalls, applied to the floor's joist polylines. Joists and walls
        /// share cm_HardEdges, so a joist segment lying on a wall segment adds no second edge.
        /// </summary>
        private void addJoists(int floor)
        {
            foreach (PrepareMesh._joist joist in _pm.preparedBuilding.floors[floor].joists)
            {
                for (int i = 0; i < joist.poly.Count - 1; i++)
                {
                    if (!isSlabEdge(_pm.preparedBuilding.floors[floor].slab.poly, joist.poly[i], joist.poly[i + 1]))
                    {
                        cm_HardEdge tmpEdge = new cm_HardEdge();

                        if (cm_Points.Contains(joist.poly[i]))
                        {
                            tmpEdge.index1 = cm_Points.IndexOf(joist.poly[i]);
                        }
                        else
                        {
                            cm_Points.Add(joist.poly[i]);
                            tmpEdge.index1 = cm_Points.IndexOf(joist.poly[i]);
                        }

                        if (cm_Points.Contains(joist.poly[i + 1]))
                        {
                            tmpEdge.index2 = cm_Points.IndexOf(joist.poly[i + 1]);
                        }
                        else
                        {
                            cm_Points.Add(joist.poly[i + 1]);
                            tmpEdge.index2 = cm_Points.IndexOf(joist.poly[i + 1]);
                        }
                        if (!containsEdge(tmpEdge))
                        {
                            cm_HardEdges.Add(tmpEdge);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends every hard edge as its own two-index chain. Edges from walls, joists or divided
        /// wall sides therefore stay separate constraints rather than being joined into one path.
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
        /// A support whose point is already in cm_Points, for example a wall corner, is not added
        /// to cm_HardNodes, because that point already reaches the mesher through addPoints.
        /// </summary>
        private void addSupports(int floor)
        {
            foreach (PrepareMesh._support support in _pm.preparedBuilding.floors[floor].supports)
            {
                if (!cm_Points.Contains(support.point))
                {
                    cm_Points.Add(support.point);
                    cm_HardNodes.Add(cm_Points.IndexOf(support.point));
                }
            }
        }

        /// <summary>
        /// Records both the point and the direction point of each simple wall as isolated nodes.
        /// MeshSimpleWall later requires mesh nodes at those places at the slab height.
        /// </summary>
        private void addSimpleWalls(int floor)
        {
            foreach (PrepareMesh._simplewall wall in _pm.preparedBuilding.floors[floor].simplewalls)
            {
                if (!cm_Points.Contains(wall.point))
                {
                    cm_Points.Add(wall.point);
                    cm_HardNodes.Add(cm_Points.IndexOf(wall.point));
                }
                if (!cm_Points.Contains(wall.directionpoint))
                {
                    cm_Points.Add(wall.directionpoint);
                    cm_HardNodes.Add(cm_Points.IndexOf(wall.directionpoint));
                }
            }
        }

        private void addIsolatedNodes()
        {
            foreach (int node in cm_HardNodes)
            {
                cm_AddIsolatedNode(node);
            }
        }

        /// <summary>
        /// Signed area by the trapezoid form of the shoelace rule, wrapping from the last vertex to
        /// the first. Counter-clockwise polygons (y up) come out positive. For the square (0,0),
        /// (1,0), (1,1), (0,1), only the side from (1,1) to (0,1) contributes: (1-0)*(1+1)/2 = 1.
        /// Lists with fewer than three points give 0.
        /// </summary>
        public double signedArea(List<PointF> poly)
        {
            double totalArea = 0;
            for (int i = 0; i < poly.Count; i++)
            {
                totalArea += (poly[i].X - poly[(i + 1) % poly.Count].X) * (poly[i].Y + poly[(i + 1) % poly.Count].Y) / 2f;
            }
            return totalArea;
        }

        /// <summary>
        /// Adds each hole outline as a closed chain wound opposite to the slab outline. A hole
        /// whose sign differs from slabSign keeps its own order; one with the same sign is walked
        /// backwards. A zero-area hole takes the first branch whenever slabSign is non-zero.
        /// </summary>
        private void addHoles(int floor)
        {
            foreach (PrepareMesh._hole hole in _pm.preparedBuilding.floors[floor].holes)
            {
                int sign = Math.Sign(signedArea(hole.poly));
                List<int> indexList = new List<int>();
                if (sign != slabSign)
                {
                    foreach (PointF element in hole.poly)
                    {
                        if (!cm_Points.Contains(element))
                        {
                            cm_Points.Add(element);
                        }
                        indexList.Add(cm_Points.IndexOf(element));
                    }
                    // Closes the forward chain on the point it started from.
                    indexList.Add(cm_Points.IndexOf(hole.poly[0]));
                }
                else
                {
                    for (int i = hole.poly.Count - 1; i >= 0; i += -1)
                    {
                        if (!cm_Points.Contains(hole.poly[i]))
                        {
                            cm_Points.Add(hole.poly[i]);
                        }
                        indexList.Add(cm_Points.IndexOf(hole.poly[i]));
                    }
                    // The backward walk started at the last point, so the chain closes there.
                    indexList.Add(cm_Points.IndexOf(hole.poly[hole.poly.Count - 1]));
                }
                cm_HoleEdges.Add(indexList);
            }
        }

        /// <summary>
        /// Sends each hole chain separately, so holes stay distinct closed loops.
        /// </summary>
        private void addHoleEdges()
        {
            foreach (List<int> holes in cm_HoleEdges)
            {
                cm_ClearIndices();
                foreach (int element in holes)
                {
                    cm_AddIndex(element);
                }
                cm_RebuildIndices();
            }
        }

        /// <summary>
        /// Running count of nodes already written to the input files. It numbers wall and support
        /// nodes in those files and is reset by MeshInit.
        /// </summary>
        private int nrSlabNodes;

        /// <summary>
        /// Copies every native node into nodeList at the floor's abs_height and numbers it after
        /// the nodes already present. With 120 nodes already in the list, native node 5 gets
        /// newNumber 125 and lands at index 125. The top floor's nodes are tagged Roof, all others
        /// Slab.
        /// </summary>
        private void getSlabNodes(int floor)
        {
            int numberOfNodes = nodeList.Count;
            for (int iNode = 0; iNode < cm_GetNumberOfNodes(); iNode++)
            {
                Node tmpNode = new Node();
                tmpNode.orgNumber = iNode;
                cm_GetNode(iNode, ref tmpNode.x, ref tmpNode.y);
                tmpNode.z = _pm.preparedBuilding.floors[floor].abs_height;
                tmpNode.newNumber = iNode + numberOfNodes;
                if (floor == _pm.preparedBuilding.floors.Count - 1)
                {
                    tmpNode.partOf = PartOf.Roof;
                }
                else
                {
                    tmpNode.partOf = PartOf.Slab;
                }
                tmpNode.floorNr = floor;
                nodeList.Add(tmpNode);
            }
        }

        private bool nodeExists(Node node)
        {
            return nodeExists(node, true);
        }

        /// <summary>
        /// Exact mode needs identical x, y and z. Inexact mode accepts any node inside the
        /// distLimit box. No other field, such as partOf or wallNr, is compared, so a slab node can
        /// satisfy a wall query.
        /// </summary>
        private bool nodeExists(Node node, bool exact)
        {
            foreach (Node tmpNode in nodeList)
            {
                if (exact)
                {
                    if (tmpNode.x != node.x || tmpNode.y != node.y || tmpNode.z != node.z)
                    {
                        continue;
                    }
                    return true;
                }
                if (Math.Abs(tmpNode.x - node.x) < distLimit && Math.Abs(tmpNode.y - node.y) < distLimit && Math.Abs(tmpNode.z - node.z) < distLimit)
                {
                    return true;
                }
            }
            return false;
        }

        private int nodeNumber(Node node)
        {
            return nodeNumber(node, true);
        }

        /// <summary>
        /// Returns the newNumber of a matching node, or -1 when none matches. Exact mode returns
        /// the first identical node in list order. Inexact mode scans every node inside the
        /// distLimit box and keeps the one with the smallest !Vector3D value, which serves as the
        /// distance here.
        /// </summary>
        private int nodeNumber(Node node, bool exact)
        {
            double minDist = double.MaxValue;
            int nr = -1;

            foreach (Node tmp2Node in nodeList)
            {
                if (exact)
                {
                    if (tmp2Node.x != node.x || tmp2Node.y != node.y || tmp2Node.z != node.z)
                    {
                        continue;
                    }
                    return tmp2Node.newNumber;
                }
                if (Math.Abs(tmp2Node.x - node.x) < distLimit && Math.Abs(tmp2Node.y - node.y) < distLimit && Math.Abs(tmp2Node.z - node.z) < distLimit)
                {
                    double dist = !new Vector3D(tmp2Node, node);
                    if (dist < minDist)
                    {
                        minDist = dist;
                        nr = tmp2Node.newNumber;
                    }
                }
            }
            return nr;
        }

        /// <summary>
        /// Variant restricted to wall nodes of one wall on one floor, which finds a wall's own
        /// duplicate node. Unlike the two-argument form, inexact mode returns the first node inside
        /// the box, not the nearest one.
        /// </summary>
        private int nodeNumber(Node node, bool exact, int wall, int floor)
        {
            foreach (Node tmp4Node in nodeList)
            {
                if (exact)
                {
                    if (tmp4Node.x != node.x || tmp4Node.y != node.y || tmp4Node.z != node.z || tmp4Node.wallNr != wall || tmp4Node.floorNr != floor || tmp4Node.partOf != PartOf.Wall)
                    {
                        continue;
                    }
                    return tmp4Node.newNumber;
                }
                if (Math.Abs(tmp4Node.x - node.x) < distLimit && Math.Abs(tmp4Node.y - node.y) < distLimit && Math.Abs(tmp4Node.z - node.z) < distLimit && tmp4Node.wallNr == wall && tmp4Node.floorNr == floor && tmp4Node.partOf == PartOf.Wall)
                {
                    return tmp4Node.newNumber;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reads the native wall mesh back into 3D and merges it into nodeList. Each native node is
        /// mapped by mapTo3D and kept in tmpWallNodes, and a node with no match is appended as a
        /// new wall node. A matched node is normally shared. A separate wall node at the matched
        /// coordinates is added in two cases: when the node lies on the storey's top or bottom line
        /// and coupleSlab is set, or when it lies between them, coupleWall is set and the match
        /// belongs to another wall.
        /// </summary>
        private void getWallNodes(PrepareMesh._wall wall, int floor, int wallNr)
        {
            tmpWallNodes.Clear();
            int k = 0;
            int kk = nodeList.Count;

            for (int i = 0, loopTo = cm_GetNumberOfNodes(); i < loopTo; i++)
            {
                Node tmpNode = null;
                double tmpX = 0d;
                double tmpY = 0d;

                cm_GetNode(i, ref tmpX, ref tmpY);
                tmpNode = mapTo3D(wall, tmpX, tmpY);
                tmpNode.orgNumber = i;
                tmpWallNodes.Add(tmpNode);

                // Straight walls match exactly, bevel walls within distLimit.
                bool exact = true;
                if (isBevelWall(wall))
                {
                    exact = false;
                }
                if (!nodeExists(tmpNode, exact))
                {
                    // k counts the nodes appended in this call, so k + kk is the next free
                    // position in nodeList.
                    tmpNode.newNumber = k + kk;
                    tmpNode.partOf = PartOf.Wall;
                    tmpNode.floorNr = floor;
                    tmpNode.wallNr = wallNr;
                    nodeList.Add(tmpNode);
                    k += 1;
                }
                else
                {
                    int nr = nodeNumber(tmpNode, exact);
                    // A wall spans from abs_height - height at its foot to abs_height at its top.
                    // The top is the height at which getSlabNodes placed this floor's slab nodes.
                    double minZ = pm.preparedBuilding.floors[floor].abs_height - pm.preparedBuilding.floors[floor].height;
                    double maxZ = pm.preparedBuilding.floors[floor].abs_height;
                    if (tmpNode.z == minZ || tmpNode.z == maxZ)
                    {
                        if (pm.coupleSlab)
                        {
                            // The duplicate takes the matched node's coordinates, so an inexact
                            // match ends up exactly on the existing node. The same object sits in
                            // tmpWallNodes, so the later lookups see the adjusted coordinates.
                            tmpNode.x = nodeList[nr].x;
                            tmpNode.y = nodeList[nr].y;
                            tmpNode.z = nodeList[nr].z;
                            tmpNode.newNumber = k + kk;
                            tmpNode.partOf = PartOf.Wall;
                            tmpNode.floorNr = floor;
                            tmpNode.wallNr = wallNr;
                            nodeList.Add(tmpNode);
                            k += 1;
                        }
                    }
                    else if (pm.coupleWall)
                    {
                        // A match that belongs to the same wall is shared and adds nothing.
                        if (wallNr != nodeList[nr].wallNr)
                        {
                            tmpNode.x = nodeList[nr].x;
                            tmpNode.y = nodeList[nr].y;
                            tmpNode.z = nodeList[nr].z;
                            tmpNode.newNumber = k + kk;
                            tmpNode.partOf = PartOf.Wall;
                            tmpNode.floorNr = floor;
                            tmpNode.wallNr = wallNr;
                            nodeList.Add(tmpNode);
                            k += 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns each native quad into an Element whose newNode values are the native node numbers
        /// shifted by nrNodes, the nodeList count taken before getSlabNodes ran. With nrNodes 120,
        /// native nodes 3, 4, 9, 8 become 123, 124, 129, 128. The material comes from the
        /// building's slab on that floor.
        /// </summary>
        private void getSlabQuads(int nrNodes, int floor)
        {
            int k = elementList.Count;

            for (int iQuad = 0, loopTo = cm_GetNumberOfQuads(); iQuad < loopTo; iQuad++)
            {
                Element tmpEle = new Element();

                tmpEle.eleType = ElementType.Quad;
                cm_GetQuad(iQuad, ref tmpEle.node1, ref tmpEle.node2, ref tmpEle.node3, ref tmpEle.node4);
                tmpEle.org_number = iQuad;
                tmpEle.newNode1 = nrNodes + tmpEle.node1;
                tmpEle.newNode2 = nrNodes + tmpEle.node2;
                tmpEle.newNode3 = nrNodes + tmpEle.node3;
                tmpEle.newNode4 = nrNodes + tmpEle.node4;
                tmpEle.new_number = k + iQuad;
                if (floor == _pm.preparedBuilding.floors.Count - 1)
                {
                    tmpEle.partOf = PartOf.Roof;
                }
                else
                {
                    tmpEle.partOf = PartOf.Slab;
                }
                tmpEle.matId = build.floors[floor].slab.Material.Id;
                tmpEle.floorNr = floor;
                elementList.Add(tmpEle);
            }
        }

        private int wallNodeMapping(int orgNodeNr)
        {
            return wallNodeMapping(orgNodeNr, true);
        }

        /// <summary>
        /// Translates a native node number of the current wall into a nodeList number. It finds the
        /// tmpWallNodes entry with that orgNumber, then looks up its coordinates with nodeNumber.
        /// It returns -1 if either step finds nothing.
        /// </summary>
        private int wallNodeMapping(int orgNodeNr, bool exact)
        {
            foreach (Node tmpNode in tmpWallNodes)
            {
                if (tmpNode.orgNumber == orgNodeNr)
                {
                    return nodeNumber(tmpNode, exact);
                }
            }
            return -1;
        }

        /// <summary>
        /// Same mapping restricted to nodes of the given wall and floor. This finds the wall's own
        /// duplicate rather than the shared slab or neighbouring-wall node.
        /// </summary>
        private int wallNodeMapping(int orgNodeNr, bool exact, int wall, int floor)
        {
            foreach (Node tmpNode in tmpWallNodes)
            {
                if (tmpNode.orgNumber == orgNodeNr)
                {
                    return nodeNumber(tmpNode, exact, wall, floor);
                }
            }
            return -1;
        }

        /// <summary>
        /// Stores on the element the angle, as computed by Vector3D.angle, between its first edge
        /// (node1 to node2) and that edge flattened to node1's height. The angle is negated when
        /// node2 lies lower than node1, so its sign tells whether the first edge falls or rises.
        /// Both sort methods call this last, because the result depends on which nodes come first
        /// and second.
        /// </summary>
        public void calcAngle(ref Element ele)
        {
            double z = nodeList[ele.newNode2].z - nodeList[ele.newNode1].z;
            Vector3D v1 = new Vector3D(nodeList[ele.newNode1], nodeList[ele.newNode2]);
            Node tmpNode1 = new Node();
            Node tmpNode2 = new Node();
            tmpNode1.x = nodeList[ele.newNode1].x;
            tmpNode1.y = nodeList[ele.newNode1].y;
            tmpNode1.z = nodeList[ele.newNode1].z;
            tmpNode2.x = nodeList[ele.newNode2].x;
            tmpNode2.y = nodeList[ele.newNode2].y;
            tmpNode2.z = nodeList[ele.newNode1].z;
            Vector3D v2 = new Vector3D(tmpNode1, tmpNode2);
            ele.angle = v1.angle(v2);
            if (z < 0)
            {
                ele.angle = -ele.angle;
            }
        }

        /// <summary>
        /// Builds the wall's quads from the native mesh. Each corner is resolved with the rule
        /// getWallNodes used when it added or shared the node: on the top or bottom line,
        /// coupleSlab selects the wall-restricted lookup; between them, coupleWall does; otherwise
        /// the shared lookup applies. Matching that rule keeps each corner on the node created or
        /// reused for it. The nodes are then reordered by sortQuadElementNodes.
        /// </summary>
        private void getWallQuads(int floor, int wall)
        {
            int k = elementList.Count;
            // Bevel walls were merged with the distLimit tolerance, so their corners must be
            // looked up the same way.
            bool exact = true;
            if (isBevelWall(_pm.preparedBuilding.floors[floor].walls[wall]))
            {
                exact = false;
            }

            for (int iQuad = 0, loopTo = cm_GetNumberOfQuads(); iQuad < loopTo; iQuad++)
            {
                // Here maxZ holds the foot height and minZ the top height. The tests below accept
                // either value, so the order makes no difference.
                double maxZ = pm.preparedBuilding.floors[floor].abs_height - pm.preparedBuilding.floors[floor].height;
                double minZ = pm.preparedBuilding.floors[floor].abs_height;
                Element tmpEle = new Element();

                tmpEle.eleType = ElementType.Quad;
                cm_GetQuad(iQuad, ref tmpEle.node1, ref tmpEle.node2, ref tmpEle.node3, ref tmpEle.node4);
                tmpEle.org_number = iQuad;

                // tmpWallNodes is indexed by native node number, matching the order in which
                // getWallNodes filled it.
                if (tmpWallNodes[tmpEle.node1].z == maxZ || tmpWallNodes[tmpEle.node1].z == minZ)
                {
                    if (pm.coupleSlab)
                    {
                        tmpEle.newNode1 = wallNodeMapping(tmpEle.node1, exact, wall, floor);
                    }
                    else
                    {
                        tmpEle.newNode1 = wallNodeMapping(tmpEle.node1, exact);
                    }
                }
                else if (pm.coupleWall)
                {
                    tmpEle.newNode1 = wallNodeMapping(tmpEle.node1, exact, wall, floor);
                }
                else
                {
                    tmpEle.newNode1 = wallNodeMapping(tmpEle.node1, exact);
                }

                if (tmpWallNodes[tmpEle.node2].z == maxZ || tmpWallNodes[tmpEle.node2].z == minZ)
                {
                    if (pm.coupleSlab)
                    {
                        tmpEle.newNode2 = wallNodeMapping(tmpEle.node2, exact, wall, floor);
                    }
                    else
                    {
                        tmpEle.newNode2 = wallNodeMapping(tmpEle.node2, exact);
                    }
                }
                else if (pm.coupleWall)
                {
                    tmpEle.newNode2 = wallNodeMapping(tmpEle.node2, exact, wall, floor);
                }
                else
                {
                    tmpEle.newNode2 = wallNodeMapping(tmpEle.node2, exact);
                }

                if (tmpWallNodes[tmpEle.node3].z == maxZ || tmpWallNodes[tmpEle.node3].z == minZ)
                {
                    if (pm.coupleSlab)
                    {
                        tmpEle.newNode3 = wallNodeMapping(tmpEle.node3, exact, wall, floor);
                    }
                    else
                    {
                        tmpEle.newNode3 = wallNodeMapping(tmpEle.node3, exact);
                    }
                }
                else if (pm.coupleWall)
                {
                    tmpEle.newNode3 = wallNodeMapping(tmpEle.node3, exact, wall, floor);
                }
                else
                {
                    tmpEle.newNode3 = wallNodeMapping(tmpEle.node3, exact);
                }

                if (tmpWallNodes[tmpEle.node4].z == maxZ || tmpWallNodes[tmpEle.node4].z == minZ)
                {
                    if (pm.coupleSlab)
                    {
                        tmpEle.newNode4 = wallNodeMapping(tmpEle.node4, exact, wall, floor);
                    }
                    else
                    {
                        tmpEle.newNode4 = wallNodeMapping(tmpEle.node4, exact);
                    }
                }
                else if (pm.coupleWall)
                {
                    tmpEle.newNode4 = wallNodeMapping(tmpEle.node4, exact, wall, floor);
                }
                else
                {
                    tmpEle.newNode4 = wallNodeMapping(tmpEle.node4, exact);
                }

                tmpEle.matId = build.floors[floor].walls[wall].Material.Id;
                tmpEle.new_number = k + iQuad;
                tmpEle.partOf = PartOf.Wall;
                tmpEle.floorNr = floor;
                tmpEle.wallNr = wall;
                sortQuadElementNodes(ref tmpEle);
                elementList.Add(tmpEle);
            }
        }

        /// <summary>
        /// Brings a wall quad into a fixed node order. The quad is projected onto the wall plane,
        /// its winding reversed when Polygon.signedArea is positive, and its nodes rotated until
        /// node1 is the upper corner with the smaller horizontal coordinate. calcAngle then runs on
        /// the final order.
        /// </summary>
        private void sortQuadElementNodes(ref Element ele)
        {
            // A wall parallel to the y axis has all four nodes at one x, so y must serve as its
            // horizontal coordinate. Every other wall, bevel walls included, is projected onto x
            // and z.
            bool isVertical = false;
            if (nodeList[ele.newNode1].x == nodeList[ele.newNode2].x && nodeList[ele.newNode2].x == nodeList[ele.newNode3].x
                && nodeList[ele.newNode3].x == nodeList[ele.newNode4].x)
            {
                isVertical = true;
            }

            Polygon poly = new Polygon();
            if (isVertical)
            {
                poly.Add(new PointF((float)nodeList[ele.newNode1].y, (float)nodeList[ele.newNode1].z));
                poly.Add(new PointF((float)nodeList[ele.newNode2].y, (float)nodeList[ele.newNode2].z));
                poly.Add(new PointF((float)nodeList[ele.newNode3].y, (float)nodeList[ele.newNode3].z));
                poly.Add(new PointF((float)nodeList[ele.newNode4].y, (float)nodeList[ele.newNode4].z));
                if (poly.signedArea() > 0)
                {
                    changeQuadNodeRotateDirection(ref ele);
                }
            }
            else
            {
                poly.Add(new PointF((float)nodeList[ele.newNode1].x, (float)nodeList[ele.newNode1].z));
                poly.Add(new PointF((float)nodeList[ele.newNode2].x, (float)nodeList[ele.newNode2].z));
                poly.Add(new PointF((float)nodeList[ele.newNode3].x, (float)nodeList[ele.newNode3].z));
                poly.Add(new PointF((float)nodeList[ele.newNode4].x, (float)nodeList[ele.newNode4].z));
                if (poly.signedArea() > 0)
                {
                    changeQuadNodeRotateDirection(ref ele);
                }
            }



            // The comparisons below track the two highest corners as first and second. For z
            // values 0, 0, 3, 3 on nodes 1 to 4, node 3 replaces first and node 2 stays second;
            // node 4 then replaces second. The result is the top edge, nodes 3 and 4.
            if (!isVertical)
            {
                double minX = nodeList[ele.newNode1].x;
                double minZ = nodeList[ele.newNode1].z;
                int first = ele.newNode1;
                int second = ele.newNode2;

                if (nodeList[ele.newNode3].z > nodeList[first].z)
                {
                    int old_first = first;
                    first = ele.newNode3;
                    if (nodeList[old_first].z > nodeList[second].z)
                    {
                        second = old_first;
                    }
                }
                else if (nodeList[ele.newNode3].z > nodeList[second].z)
                {
                    int old_second = second;
                    second = ele.newNode3;
                    if (nodeList[old_second].z > nodeList[first].z)
                    {
                        first = old_second;
                    }
                }

                if (nodeList[ele.newNode4].z > nodeList[first].z)
                {
                    int old_first = first;
                    first = ele.newNode4;
                    if (nodeList[old_first].z > nodeList[second].z)
                    {
                        second = old_first;
                    }
                }
                else if (nodeList[ele.newNode4].z > nodeList[second].z)
                {
                    int old_second = second;
                    second = ele.newNode4;
                    if (nodeList[old_second].z > nodeList[first].z)
                    {
                        first = old_second;
                    }
                }

                // Of the two upper corners, the one with the smaller x becomes the start. The loop
                // below looks for its coordinates, not its number.
                if (nodeList[first].x < nodeList[second].x)
                {
                    minX = nodeList[first].x;
                    minZ = nodeList[first].z;
                }
                else
                {
                    minX = nodeList[second].x;
                    minZ = nodeList[second].z;
                }

                // Ends after at most three rotations, because the target coordinates belong to one
                // of the quad's own corners.
                while (true)
                {
                    if (nodeList[ele.newNode1].x == minX && nodeList[ele.newNode1].z == minZ)
                    {
                        break;
                    }
                    rotateQuadNodesRight(ref ele);
                }
            }
            else
            {
                double minY = nodeList[ele.newNode1].y;
                double minZ = nodeList[ele.newNode1].z;
                int first = ele.newNode1;
                int second = ele.newNode2;

                if (nodeList[ele.newNode3].z > nodeList[first].z)
                {
                    int old_first = first;
                    first = ele.newNode3;
                    if (nodeList[old_first].z > nodeList[second].z)
                    {
                        second = old_first;
                    }
                }
                else if (nodeList[ele.newNode3].z > nodeList[second].z)
                {
                    int old_second = second;
                    second = ele.newNode3;
                    if (nodeList[old_second].z > nodeList[first].z)
                    {
                        first = old_second;
                    }
                }

                if (nodeList[ele.newNode4].z > nodeList[first].z)
                {
                    int old_first = first;
                    first = ele.newNode4;
                    if (nodeList[old_first].z > nodeList[second].z)
                    {
                        second = old_first;
                    }
                }
                else if (nodeList[ele.newNode4].z > nodeList[second].z)
                {
                    int old_second = second;
                    second = ele.newNode4;
                    if (nodeList[old_second].z > nodeList[first].z)
                    {
                        first = old_second;
                    }
                }

                if (nodeList[first].y < nodeList[second].y)
                {
                    minY = nodeList[first].y;
                    minZ = nodeList[first].z;
                }
                else
                {
                    minY = nodeList[second].y;
                    minZ = nodeList[second].z;
                }

                while (true)
                {
                    if (nodeList[ele.newNode1].y == minY && nodeList[ele.newNode1].z == minZ)
                    {
                        break;
                    }
                    rotateQuadNodesRight(ref ele);
                }
            }
            calcAngle(ref ele);
        }

        /// <summary>
        /// Shifts the corners one place with node4 moving to the front, so 1,2,3,4 becomes 4,1,2,3.
        /// The winding direction stays the same.
        /// </summary>
        private void rotateQuadNodesRight(ref Element ele)
        {
            int tmp = 0;
            tmp = ele.newNode4;
            ele.newNode4 = ele.newNode3;
            ele.newNode3 = ele.newNode2;
            ele.newNode2 = ele.newNode1;
            ele.newNode1 = tmp;
        }

        /// <summary>
        /// Opposite shift: 1,2,3,4 becomes 2,3,4,1.
        /// </summary>
        private void rotateQuadNodesLeft(ref Element ele)
        {
            int tmp = 0;
            tmp = ele.newNode1;
            ele.newNode1 = ele.newNode2;
            ele.newNode2 = ele.newNode3;
            ele.newNode3 = ele.newNode4;
            ele.newNode4 = tmp;
        }

        /// <summary>
        /// Swaps node2 and node4, so 1,2,3,4 becomes 1,4,3,2. The start corner stays and the
        /// winding is reversed.
        /// </summary>
        private void changeQuadNodeRotateDirection(ref Element ele)
        {
            int tmp = ele.newNode2;
            int tmp2 = ele.newNode4;
            ele.newNode2 = tmp2;
            ele.newNode4 = tmp;
        }

        /// <summary>
        /// Triangle counterpart of getSlabQuads with the same nrNodes offset. new_number continues
        /// from elementList.Count at entry, which already includes the quads just added.
        /// </summary>
        private void getSlabTriangles(int nrNodes, int floor)
        {
            int k = elementList.Count;

            for (int iTri = 0, loopTo = cm_GetNumberOfTriangles(); iTri < loopTo; iTri++)
            {
                Element tmpEle = new Element();
                tmpEle.eleType = ElementType.Triangle;
                cm_GetTriangle(iTri, ref tmpEle.node1, ref tmpEle.node2, ref tmpEle.node3);
                tmpEle.newNode1 = nrNodes + tmpEle.node1;
                tmpEle.newNode2 = nrNodes + tmpEle.node2;
                tmpEle.newNode3 = nrNodes + tmpEle.node3;
                tmpEle.org_number = iTri;
                tmpEle.new_number = k + iTri;
                if (floor == _pm.preparedBuilding.floors.Count - 1)
                {
                    tmpEle.partOf = PartOf.Roof;
                }
                else
                {
                    tmpEle.partOf = PartOf.Slab;
                }
                tmpEle.matId = build.floors[floor].slab.Material.Id;
                tmpEle.floorNr = floor;
                elementList.Add(tmpEle);
            }
        }

        /// <summary>
        /// Triangle counterpart of getWallQuads. It resolves each corner with the same coupling
        /// rule and orders the nodes with sortTriangleElementNodes.
        /// </summary>
        private void getWallTriangles(int floor, int wall)
        {
            int k = elementList.Count;
            bool exact = true;
            if (isBevelWall(_pm.preparedBuilding.floors[floor].walls[wall]))
            {
                exact = false;
            }
            for (int iTri = 0, loopTo = cm_GetNumberOfTriangles(); iTri < loopTo; iTri++)
            {
                double maxZ = pm.preparedBuilding.floors[floor].abs_height - pm.preparedBuilding.floors[floor].height;
                double minZ = pm.preparedBuilding.floors[floor].abs_height;
                Element tmpEle = new Element();
                tmpEle.eleType = ElementType.Triangle;
                cm_GetTriangle(iTri, ref tmpEle.node1, ref tmpEle.node2, ref tmpEle.node3);

                if (tmpWallNodes[tmpEle.node1].z == maxZ || tmpWallNodes[tmpEle.node1].z == minZ)
                {
                    if (pm.coupleSlab)
                    {
                        tmpEle.newNode1 = wallNodeMapping(tmpEle.node1, exact, wall, floor);
                    }
                    else
                    {
                        tmpEle.newNode1 = wallNodeMapping(tmpEle.node1, exact);
                    }
                }
                else if (pm.coupleWall)
                {
                    tmpEle.newNode1 = wallNodeMapping(tmpEle.node1, exact, wall, floor);
                }
                else
                {
                    tmpEle.newNode1 = wallNodeMapping(tmpEle.node1, exact);
                }

                if (tmpWallNodes[tmpEle.node2].z == maxZ || tmpWallNodes[tmpEle.node2].z == minZ)
                {
                    if (pm.coupleSlab)
                    {
                        tmpEle.newNode2 = wallNodeMapping(tmpEle.node2, exact, wall, floor);
                    }
                    else
                    {
                        tmpEle.newNode2 = wallNodeMapping(tmpEle.node2, exact);
                    }
                }
                else if (pm.coupleWall)
                {
                    tmpEle.newNode2 = wallNodeMapping(tmpEle.node2, exact, wall, floor);
                }
                else
                {
                    tmpEle.newNode2 = wallNodeMapping(tmpEle.node2, exact);
                }

                if (tmpWallNodes[tmpEle.node3].z == maxZ || tmpWallNodes[tmpEle.node3].z == minZ)
                {
                    if (pm.coupleSlab)
                    {
                        tmpEle.newNode3 = wallNodeMapping(tmpEle.node3, exact, wall, floor);
                    }
                    else
                    {
                        tmpEle.newNode3 = wallNodeMapping(tmpEle.node3, exact);
                    }
                }
                else if (pm.coupleWall)
                {
                    tmpEle.newNode3 = wallNodeMapping(tmpEle.node3, exact, wall, floor);
                }
                else
                {
                    tmpEle.newNode3 = wallNodeMapping(tmpEle.node3, exact);
                }

                tmpEle.matId = build.floors[floor].walls[wall].Material.Id;
                tmpEle.org_number = iTri;
                tmpEle.new_number = k + iTri;
                tmpEle.partOf = PartOf.Wall;
                tmpEle.floorNr = floor;
                tmpEle.wallNr = wall;
                sortTriangleElementNodes(ref tmpEle);
                elementList.Add(tmpEle);
            }
        }

        /// <summary>
        /// Orders a wall triangle as sortQuadElementNodes orders a quad: project onto the wall
        /// plane, fix the winding, pick a start corner, rotate to it, then run calcAngle. The start
        /// corner comes from the flattest side, the pair of corners whose z values differ least.
        /// </summary>
        private void sortTriangleElementNodes(ref Element ele)
        {
            bool isVertical = false;
            if (nodeList[ele.newNode1].x == nodeList[ele.newNode2].x && nodeList[ele.newNode2].x == nodeList[ele.newNode3].x)
            {
                isVertical = true;
            }

            Polygon poly = new Polygon();
            if (isVertical)
            {
                poly.Add(new PointF((float)nodeList[ele.newNode1].y, (float)nodeList[ele.newNode1].z));
                poly.Add(new PointF((float)nodeList[ele.newNode2].y, (float)nodeList[ele.newNode2].z));
                poly.Add(new PointF((float)nodeList[ele.newNode3].y, (float)nodeList[ele.newNode3].z));
                if (poly.signedArea() > 0)
                {
                    changeTriangleNodeRotateDirection(ref ele);
                }
            }
            else
            {
                poly.Add(new PointF((float)nodeList[ele.newNode1].x, (float)nodeList[ele.newNode1].z));
                poly.Add(new PointF((float)nodeList[ele.newNode2].x, (float)nodeList[ele.newNode2].z));
                poly.Add(new PointF((float)nodeList[ele.newNode3].x, (float)nodeList[ele.newNode3].z));
                if (poly.signedArea() > 0)
                {
                    changeTriangleNodeRotateDirection(ref ele);
                }
            }


            // For z values 0, 10, 10 on nodes 1 to 3, the differences are 10, 10 and 0. First and
            // second therefore become nodes 2 and 3, and third becomes node 1. On ties the earlier
            // pair is kept.
            if (!isVertical)
            {
                double minX = nodeList[ele.newNode1].x;
                double minZ = nodeList[ele.newNode1].z;
                int first = ele.newNode1;
                int second = ele.newNode2;
                int third = ele.newNode3;
                double minDiff = Math.Abs(nodeList[first].z - nodeList[second].z);
                if (Math.Abs(nodeList[ele.newNode1].z - nodeList[ele.newNode3].z) < minDiff)
                {
                    second = ele.newNode3;
                    third = ele.newNode2;
                    minDiff = Math.Abs(nodeList[ele.newNode1].z - nodeList[ele.newNode3].z);
                }
                if (Math.Abs(nodeList[ele.newNode2].z - nodeList[ele.newNode3].z) < minDiff)
                {
                    first = ele.newNode2;
                    second = ele.newNode3;
                    third = ele.newNode1;
                    minDiff = Math.Abs(nodeList[ele.newNode2].z - nodeList[ele.newNode3].z);
                }

                // When the flat side lies above the third corner, the winding is kept. Otherwise
                // the triangle is marked isRotated and its winding is reversed before the start
                // corner is chosen.
                if (nodeList[first].z > nodeList[third].z)
                {
                    if (nodeList[first].x < nodeList[second].x)
                    {
                        minX = nodeList[first].x;
                        minZ = nodeList[first].z;
                    }
                    else
                    {
                        minX = nodeList[second].x;
                        minZ = nodeList[second].z;
                    }
                }
                else
                {
                    ele.isRotated = true;
                    changeTriangleNodeRotateDirection(ref ele);

                    if (nodeList[first].x < nodeList[second].x)
                    {
                        minX = nodeList[first].x;
                        minZ = nodeList[first].z;
                    }
                    else
                    {
                        minX = nodeList[second].x;
                        minZ = nodeList[second].z;
                    }
                }

                // Ends within two rotations, since the target is one of the triangle's own
                // corners.
                while (true)
                {
                    if (nodeList[ele.newNode1].x == minX && nodeList[ele.newNode1].z == minZ)
                    {
                        break;
                    }
                    rotateTriangleNodesRight(ref ele);
                }
            }
            else
            {
                double minX = nodeList[ele.newNode1].x;
                double minZ = nodeList[ele.newNode1].z;
                int first = ele.newNode1;
                int second = ele.newNode2;
                int third = ele.newNode3;
                double minDiff = Math.Abs(nodeList[first].z - nodeList[second].z);
                if (Math.Abs(nodeList[ele.newNode1].z - nodeList[ele.newNode3].z) < minDiff)
                {
                    second = ele.newNode3;
                    third = ele.newNode2;
                    minDiff = Math.Abs(nodeList[ele.newNode1].z - nodeList[ele.newNode3].z);
                }
                if (Math.Abs(nodeList[ele.newNode2].z - nodeList[ele.newNode3].z) < minDiff)
                {
                    first = ele.newNode2;
                    second = ele.newNode3;
                    third = ele.newNode1;
                    minDiff = Math.Abs(nodeList[ele.newNode2].z - nodeList[ele.newNode3].z);
                }

                if (nodeList[first].z > nodeList[third].z)
                {
                    if (nodeList[first].y < nodeList[second].y)
                    {
                        // In this branch minX holds a y value, and the loop below compares it with
                        // y.
                        minX = nodeList[first].y;
                        minZ = nodeList[first].z;
                    }
                    else
                    {
                        minX = nodeList[second].y;
                        minZ = nodeList[second].z;
                    }
                }
                else
                {
                    ele.isRotated = true;
                    changeTriangleNodeRotateDirection(ref ele);


                    if (nodeList[first].y < nodeList[second].y)
                    {
                        minX = nodeList[first].y;
                        minZ = nodeList[first].z;
                    }
                    else
                    {
                        minX = nodeList[second].y;
                        minZ = nodeList[second].z;
                    }
                }

                while (true)
                {
                    if (nodeList[ele.newNode1].y == minX && nodeList[ele.newNode1].z == minZ)
                    {
                        break;
                    }
                    rotateTriangleNodesRight(ref ele);
                }
            }
            calcAngle(ref ele);
        }

        /// <summary>
        /// 1,2,3 becomes 3,1,2, with the winding unchanged.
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
        /// 1,2,3 becomes 2,3,1.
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
        /// Swaps node2 and node3. The start corner stays and the winding is reversed.
        /// </summary>
        private void changeTriangleNodeRotateDirection(ref Element ele)
        {
            int tmp = ele.newNode2;
            int tmp2 = ele.newNode3;
            ele.newNode2 = tmp2;
            ele.newNode3 = tmp;
        }

        /// <summary>
        /// Meshes one floor's slab with the native mesher and appends the result. The slab
        /// orientation is measured first so addHoles can orient the holes. Points are then gathered
        /// in a fixed order: outline; walls or simple-wall points; joists; supports; holes. Next
        /// the points and chains are sent and the mesh is run. On success the nodes, quads and
        /// triangles are read back, and with createAnsysFile the input files are written too. Any
        /// exception yields false, and cm_Cleanup runs on every exit.
        /// </summary>
        public bool MeshFloor(int floor, bool createAnsysFile, string ansysPath)
        {
            try
            {
                slabSign = Math.Sign(signedArea(_pm.preparedBuilding.floors[floor].slab.poly));
                cm_Init();

                // The scratch lists still hold the previous floor or wall. Clearing them keeps
                // addSlab's assumption that the outline starts at index 0.
                cm_Points.Clear();
                cm_SlabIndices.Clear();
                cm_HardNodes.Clear();
                cm_HardEdges.Clear();
                cm_HoleEdges.Clear();

                addSlab(floor);
                // Without simple walls, walls become constraint edges. With simple walls, only
                // their points become isolated nodes, unless slabBeam is set, in which case walls
                // become edges again.
                if (!pm.simpleWalls)
                {
                    addWalls(floor);
                }
                else if (pm.simpleWalls && !pm.slabBeam)
                {
                    addSimpleWalls(floor);
                }
                else if (pm.simpleWalls && pm.slabBeam)
                {
                    addWalls(floor);
                }
                addJoists(floor);
                addSupports(floor);
                addHoles(floor);

                // Points go first, then the outline, hard edges, isolated nodes and hole chains,
                // all given as positions in the points just sent.
                addPoints();
                addSlabEdges();
                addWallEdges();
                addIsolatedNodes();
                addHoleEdges();
                // Slabs are meshed with forced quads off regardless of forceWallQuads.
                cm_ForceWallQuads(0);

                if (createAnsysFile)
                {
                    // The .dat file goes to the in folder under ansysPath, named with the
                    // zero-based floor index.
                    if (cm_Mesh_file(ansysPath + "\\in\\mesher_floor_" + floor.ToString() + ".dat") == 1)
                    {
                        // nrNodes must be read before getSlabNodes grows nodeList, because the
                        // quad and triangle readers add it to native node numbers.
                        int nrNodes = nodeList.Count;
                        getSlabNodes(floor);
                        getSlabQuads(nrNodes, floor);
                        getSlabTriangles(nrNodes, floor);
                        // CreateAnsysFile reads the native counts and the tail of nodeList and
                        // elementList. It must therefore run after the three readers and before
                        // cm_Cleanup in finally.
                        CreateAnsysFile(ansysPath + "\\in\\floor_" + floor.ToString() + ".txt", true, floor, -1, -1);
                        // Moves the file numbering offset past this floor's nodes, so wall and
                        // support numbers written later follow them.
                        nrSlabNodes += cm_GetNumberOfNodes();
                        return true;
                    }
                    return false;
                }

                if (cm_Mesh() == 1)
                {
                    int nrNodes = nodeList.Count;
                    getSlabNodes(floor);
                    getSlabQuads(nrNodes, floor);
                    getSlabTriangles(nrNodes, floor);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                cm_Cleanup();
            }
        }

        /// <summary>
        /// Prepares a run: it sets the message sink, the prepared model and the file options,
        /// initialises the mesher licence, and empties the results and the file numbering offset.
        /// Any exception leaves meshState at Error, which makes MeshBuilding return at once.
        /// </summary>
        public void MeshInit(PrepareMesh pm, MsgHandler Message, bool createAnsysFiles, string ansysPath)
        {
            try
            {
                // A null handler falls back to EmptyMessage, so later Message calls need no check.
                if (Message != null)
                {
                    this.Message = Message;
                }
                else
                {
                    this.Message = EmptyMessage;
                }

                _pm = pm;
                this.createAnsysFiles = createAnsysFiles;
                this.ansysPath = ansysPath;
                meshState = MeshState.None;

                // Registers the licence with the native mesher on every MeshInit, before
                // MeshBuilding's first cm_Init.
                cm_LicenseInit("Licensed to EXAMPLE_LICENSEE.", "LICENSE_KEY_PLACEHOLDER");
                nodeList.Clear();
                elementList.Clear();
                elementCountInfoList.Clear();
                nrSlabNodes = 0;
            }
            catch (Exception)
            {
                meshState = MeshState.Error;
            }
        }

        private string ansysPath = "";

        /// <summary>
        /// Points where walls of the current floor meet in some way other than end to end.
        /// initWallIntersectPoints fills it and addWallPoints reads it.
        /// </summary>
        private List<PointF> wallIntersectPoints = new List<PointF>();
        /// <summary>
        /// One entry per successfully meshed part, giving the inclusive range of elementList
        /// positions that the part produced.
        /// </summary>
        public List<elementCountInfo> elementCountInfoList = new List<elementCountInfo>();

        public enum PartOf
        {
            None,
            Slab,
            Roof,
            Wall,
            Support,
            SimpleWall,
            Joist
        }

        /// <summary>
        /// Collects every point that appears in two different walls of the floor, except where it
        /// is the first or last point of both. A wall that ends on the middle of another is
        /// therefore recorded, but two walls meeting at their ends are not. Positions come from
        /// IndexOf, which finds the first occurrence if a point repeats within one wall.
        /// </summary>
        public void initWallIntersectPoints(int floor)
        {
            wallIntersectPoints.Clear();
            foreach (PrepareMesh._wall wall in _pm.preparedBuilding.floors[floor].walls)
            {
                foreach (var point in wall.poly)
                {
                    foreach (PrepareMesh._wall wall2 in _pm.preparedBuilding.floors[floor].walls)
                    {
                        // Reference comparison keeps a wall from being matched with itself, while
                        // two distinct walls with identical polylines are still compared.
                        if ((object)wall != (object)wall2)
                        {
                            foreach (var point2 in wall2.poly)
                            {
                                if (point == point2)
                                {
                                    int p = wall.poly.IndexOf(point);
                                    int p2 = wall2.poly.IndexOf(point2);
                                    if (p == 0 || p == wall.poly.Count - 1)
                                    {
                                        if (p2 == 0 || p2 == wall2.poly.Count - 1)
                                        {
                                            continue;
                                        }
                                    }
                                    if (!wallIntersectPoints.Contains(point))
                                    {
                                        wallIntersectPoints.Add(point);
                                    }
                                }
                            }
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Exact coordinate test of nodeList against a plan point placed at height z.
        /// </summary>
        private bool pointExists(PointF point, double z)
        {
            foreach (Node node in nodeList)
            {
                if (node.x == point.X && node.y == point.Y && node.z == z)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps a plan point on a wall into the wall's own 2D plane, with the height as X and the
        /// position along the wall as Y. The position is the point's y when the wall's first and
        /// last corners share X, and its x when they share Y. Any other wall gets the default (0,
        /// 0); callers pass either a straight wall or newWall, whose corners all share X.
        /// </summary>
        private PointF mapTo2D(PrepareMesh._wall wall, PointF point, double z)
        {
            int i = 0;
            int j = wall.poly.Count - 1;
            PointF p = default;

            if (wall.poly[i].X == wall.poly[j].X)
            {
                p.X = (float)z;
                p.Y = point.Y;
            }
            else if (wall.poly[i].Y == wall.poly[j].Y)
            {
                p.X = (float)z;
                p.Y = point.X;
            }
            return p;
        }

        /// <summary>
        /// Inverse of the wall-plane mapping: the mesher's x becomes z and its y the position along
        /// the wall. For a bevel wall, y is read as poly[0].Y plus a distance along the line from
        /// the first to the last corner, which is the layout addWallPoints gives newWall.
        /// </summary>
        public Node mapTo3D(PrepareMesh._wall wall, double x, double y)
        {
            Node n = new Node();
            n.z = x;
            int i = 0;
            int j = wall.poly.Count - 1;
            if (wall.poly[i].X == wall.poly[j].X)
            {
                n.x = wall.poly[i].X;
                n.y = y;
            }
            else if (wall.poly[i].Y == wall.poly[j].Y)
            {
                n.x = y;
                n.y = wall.poly[i].Y;
            }
            else
            {
                n.x = wall.poly[i].X;
                n.y = y;
                Vector2D v = new Vector2D(wall.poly[0], wall.poly[wall.poly.Count - 1]);
                // v is divided by !v, the same measure addWallPoints uses for corner spacing on
                // newWall. Offsets along y therefore map onto the first-to-last line at the same
                // scale.
                v = 1d / !v * v;
                // When y equals poly[0].Y, the node stays on the first corner set just above.
                if (y != wall.poly[0].Y)
                {
                    n.x = (y - wall.poly[0].Y) * v.v1 + wall.poly[0].X;
                    n.y = (y - wall.poly[0].Y) * v.v2 + wall.poly[0].Y;
                }
            }
            return n;
        }

        /// <summary>
        /// A wall counts as bevelled when its first and last corners share neither X nor Y. Inner
        /// corners are not examined.
        /// </summary>
        private bool isBevelWall(PrepareMesh._wall wall)
        {
            int i = 0;
            int j = wall.poly.Count - 1;
            if (wall.poly[i].X == wall.poly[j].X)
            {
                return false;
            }
            else if (wall.poly[i].Y == wall.poly[j].Y)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Unrolled copy of the bevel wall being meshed. Every corner keeps the first corner's X,
        /// and each Y advances by !Vector2D of the consecutive original corners, so the wall lies
        /// along one axis. addWallPoints sets it and reads it later in the same call.
        /// </summary>
        PrepareMesh._wall newWall;

        /// <summary>
        /// Subdivides a two-point segment of the wall plane that runs along one axis, inserting the
        /// new points into poly between its ends. reverse is false for a segment running from top
        /// to foot and true for foot to top. Under auto height numbering with fixed bottom and top
        /// rows, points at bottomTopRowHeight from each end are inserted first; only the part
        /// between them is divided, with two fewer required elements. The division itself is done
        /// by PrepareMesh.dividePoly.
        /// </summary>
        private void divideWallPoly(ref Polygon poly, bool reverse)
        {
            Polygon bigPoly = new Polygon();
            int minHeightElements = pm.minHeightElements;
            int newI;

            // For a segment from height 280 down to 0 with bottomTopRowHeight 20 and reverse
            // false, 260 is inserted after the start and 20 before the end, and bigPoly becomes
            // 260 to 20.
            if (pm.useAutoHeightElemNr && pm.useFixedBottomTopRowHeight)
            {
                minHeightElements = minHeightElements - 2;
                PointF npoint = poly[0];
                if (poly[0].Y == poly[poly.Count - 1].Y)
                {
                    if (!reverse)
                    {
                        npoint.X = npoint.X - (float)pm.bottomTopRowHeight;
                    }
                    else
                    {
                        npoint.X = npoint.X + (float)pm.bottomTopRowHeight;
                    }
                }
                else if (poly[0].X == poly[poly.Count - 1].X)
                {
                    if (!reverse)
                    {
                        npoint.Y = npoint.Y - (float)pm.bottomTopRowHeight;
                    }
                    else
                    {
                        npoint.Y = npoint.Y + (float)pm.bottomTopRowHeight;
                    }
                }
                poly.Insert(1, npoint);
                bigPoly.Add(npoint);


                npoint = poly[poly.Count - 1];
                if (poly[0].Y == poly[poly.Count - 1].Y)
                {
                    if (!reverse)
                    {
                        npoint.X = npoint.X + (float)pm.bottomTopRowHeight;
                    }
                    else
                    {
                        npoint.X = npoint.X - (float)pm.bottomTopRowHeight;
                    }
                }
                else if (poly[0].X == poly[poly.Count - 1].X)
                {
                    if (!reverse)
                    {
                        npoint.Y = npoint.Y + (float)pm.bottomTopRowHeight;
                    }
                    else
                    {
                        npoint.Y = npoint.Y - (float)pm.bottomTopRowHeight;
                    }
                }
                poly.Insert(poly.Count - 1, npoint);
                bigPoly.Add(npoint);
            }
            else
            {
                bigPoly = new Polygon(poly);
            }

            if (pm.useAutoHeightElemNr)
            {
                Polygon smallPoly = new Polygon(bigPoly);
                pm.dividePoly(smallPoly, reverse);
                // If the normal division yields fewer than minHeightElements + 1 points, sizes
                // from maxWallSize - 1 downwards are tried one step at a time while they stay
                // above 5. The final division of bigPoly uses maxWallSize - n, with n already one
                // past the last size tried. For example, at maxWallSize 50, if 49 gives enough
                // points, bigPoly is divided with 48.
                if (smallPoly.Count < minHeightElements + 1)
                {
                    float n = 1f;
                    while (smallPoly.Count < minHeightElements + 1 && pm.maxWallSize - n > 5f)
                    {
                        smallPoly = new Polygon(bigPoly);
                        pm.dividePoly(smallPoly, reverse, pm.maxWallSize - n);
                        n += 1;
                    }
                    pm.dividePoly(bigPoly, reverse, pm.maxWallSize - n);
                }
                else
                {
                    pm.dividePoly(bigPoly, reverse);
                }
            }
            else
            {
                _pm.dividePoly(bigPoly, reverse);
            }

            newI = 0;
            if (pm.useAutoHeightElemNr && pm.useFixedBottomTopRowHeight)
            {
                newI = 1;
            }

            // Skips bigPoly's first and last entries, which are already in poly as the segment
            // ends or the fixed-row points. newI shifts the insertion past the fixed-row point
            // after poly[0].
            for (int i = 1; i < bigPoly.Count - 1; i++)
            {
                poly.Insert(newI + i, bigPoly[i]);
            }
        }

        /// <summary>
        /// Builds a wall's outline and constraint edges in the wall plane for MeshWall. The outline
        /// runs along the top at abs_height, down the far side, back along the foot, and up the
        /// near side, with each side divided by divideWallPoly; it closes on index 0. Interior
        /// corners get a divided vertical line as hard edges when they are wall intersections, or
        /// whenever auto height numbering is on. With generateTopDownRow, horizontal hard edges
        /// along the row heights are added as well. Bevel walls are handled through the unrolled
        /// newWall.
        /// </summary>
        private void addWallPoints(PrepareMesh._floor floor, PrepareMesh._wall wall)
        {
            Polygon tmpPoly;
            double topRowZ, bottomRowZ;
            if (!isBevelWall(wall))
            {
                foreach (var p in wall.poly)
                {
                    cm_Points.Add(mapTo2D(wall, p, floor.abs_height));
                    // cm_Points is empty on entry, so the first corner lands at index 0, where the
                    // closing chain entry points back.
                    cm_SlabIndices.Add(cm_Points.Count - 1);
                }
            }
            else
            {
                newWall = new PrepareMesh._wall();
                newWall.floornr = wall.floornr;
                newWall.wallnr = wall.wallnr;
                newWall.poly.Add(wall.poly[0]);
                foreach (var p in wall.poly)
                {
                    int i = wall.poly.IndexOf(p);
                    if (i != 0)
                    {
                        double z = !new Vector2D(wall.poly[i - 1], wall.poly[i]);
                        // Indexing newWall.poly with i - 1 works because newWall gains exactly one
                        // corner per original corner, in order.
                        newWall.poly.Add(new PointF(newWall.poly[i - 1].X, newWall.poly[i - 1].Y + (float)z));
                    }
                }

                foreach (var p in newWall.poly)
                {
                    cm_Points.Add(mapTo2D(newWall, p, floor.abs_height));
                    cm_SlabIndices.Add(cm_Points.Count - 1);
                }
            }

            // First side: from the last corner's top down to its foot.
            tmpPoly = new Polygon();
            if (!isBevelWall(wall))
            {
                tmpPoly.Add(mapTo2D(wall, wall.poly[wall.poly.Count - 1], floor.abs_height));
                tmpPoly.Add(mapTo2D(wall, wall.poly[wall.poly.Count - 1], floor.abs_height - floor.height));
            }
            else
            {
                tmpPoly.Add(mapTo2D(newWall, newWall.poly[newWall.poly.Count - 1], floor.abs_height));
                tmpPoly.Add(mapTo2D(newWall, newWall.poly[newWall.poly.Count - 1], floor.abs_height - floor.height));
            }



            topRowZ = 0d;
            bottomRowZ = 0d;
            // Only the points strictly between the ends are added below, since both ends are
            // corners already on the top or foot edge.
            divideWallPoly(ref tmpPoly, false);
            if (pm.useAutoHeightElemNr)
            {
                // With fixed rows these are the two row heights: topRowZ takes the height next to
                // the foot and bottomRowZ the height next to the top. Without fixed rows they are
                // the first division points next to each end.
                topRowZ = tmpPoly[tmpPoly.Count - 2].X;
                bottomRowZ = tmpPoly[1].X;
            }

            foreach (var p in tmpPoly)
            {
                if (tmpPoly.IndexOf(p) != 0 && tmpPoly.IndexOf(p) != tmpPoly.Count - 1)
                {
                    cm_Points.Add(new PointF(p.X, p.Y));
                    cm_SlabIndices.Add(cm_Points.Count - 1);
                }
            }

            // The foot edge is added from the last corner back to the first, continuing the
            // outline in one direction.
            if (!isBevelWall(wall))
            {
                for (int i = wall.poly.Count - 1, loopTo = 0; i >= loopTo; i += -1)
                {
                    cm_Points.Add(mapTo2D(wall, wall.poly[i], floor.abs_height - floor.height));
                    cm_SlabIndices.Add(cm_Points.Count - 1);
                }
            }
            else
            {
                for (int i = newWall.poly.Count - 1, loopTo1 = 0; i >= loopTo1; i += -1)
                {
                    cm_Points.Add(mapTo2D(newWall, newWall.poly[i], floor.abs_height - floor.height));
                    cm_SlabIndices.Add(cm_Points.Count - 1);
                }
            }

            tmpPoly.Clear();
            if (!isBevelWall(wall))
            {
                tmpPoly.Add(mapTo2D(wall, wall.poly[0], floor.abs_height - floor.height));
                tmpPoly.Add(mapTo2D(wall, wall.poly[0], floor.abs_height));
            }
            else
            {
                tmpPoly.Add(mapTo2D(newWall, newWall.poly[0], floor.abs_height - floor.height));
                tmpPoly.Add(mapTo2D(newWall, newWall.poly[0], floor.abs_height));
            }
            divideWallPoly(ref tmpPoly, true);
            foreach (var p in tmpPoly)
            {
                if (tmpPoly.IndexOf(p) != 0 && tmpPoly.IndexOf(p) != tmpPoly.Count - 1)
                {
                    cm_Points.Add(new PointF(p.X, p.Y));
                    cm_SlabIndices.Add(cm_Points.Count - 1);
                }
            }
            // Closes the outline chain on the first top corner.
            cm_SlabIndices.Add(0);

            foreach (var p in wall.poly)
            {
                int j = wall.poly.IndexOf(p);
                if (j != 0 && j != wall.poly.Count - 1)
                {
                    // A vertical line through the corner is split by divideWallPoly like the sides
                    // and added as consecutive hard edges.
                    if (wallIntersectPoints.Contains(p) || pm.useAutoHeightElemNr)
                    {
                        tmpPoly.Clear();
                        if (!isBevelWall(wall))
                        {
                            tmpPoly.Add(mapTo2D(wall, p, floor.abs_height));
                            tmpPoly.Add(mapTo2D(wall, p, floor.abs_height - floor.height));
                            divideWallPoly(ref tmpPoly, false);
                            foreach (var pp in tmpPoly)
                            {
                                if (!cm_Points.Contains(pp))
                                {
                                    cm_Points.Add(pp);
                                }
                            }
                            for (int n = 0, loopTo2 = tmpPoly.Count - 2; n <= loopTo2; n++)
                            {
                                cm_HardEdge tmpEdge = new cm_HardEdge();
                                tmpEdge.index1 = cm_Points.IndexOf(tmpPoly[n]);
                                tmpEdge.index2 = cm_Points.IndexOf(tmpPoly[n + 1]);
                                cm_HardEdges.Add(tmpEdge);
                            }
                        }
                        else
                        {
                            int l = wall.poly.IndexOf(p);
                            tmpPoly.Add(mapTo2D(newWall, newWall.poly[l], floor.abs_height));
                            tmpPoly.Add(mapTo2D(newWall, newWall.poly[l], floor.abs_height - floor.height));
                            divideWallPoly(ref tmpPoly, false);
                            foreach (var pp in tmpPoly)
                            {
                                if (!cm_Points.Contains(pp))
                                {
                                    cm_Points.Add(pp);
                                }
                            }
                            for (int n = 0, loopTo3 = tmpPoly.Count - 2; n <= loopTo3; n++)
                            {
                                cm_HardEdge tmpEdge = new cm_HardEdge();
                                tmpEdge.index1 = cm_Points.IndexOf(tmpPoly[n]);
                                tmpEdge.index2 = cm_Points.IndexOf(tmpPoly[n + 1]);
                                cm_HardEdges.Add(tmpEdge);
                            }
                            tmpPoly.Clear();

                            // For a bevel wall, the same corner is also divided in real plan
                            // coordinates. Its inner points go into nodeList directly as wall
                            // nodes, unless a node already lies within distLimit.
                            tmpPoly.Add(new PointF(p.X, (float)floor.abs_height));
                            tmpPoly.Add(new PointF(p.X, (float)(floor.abs_height - floor.height)));
                            divideWallPoly(ref tmpPoly, false);
                            foreach (var pp in tmpPoly)
                            {
                                if (tmpPoly.IndexOf(pp) != 0 && tmpPoly.IndexOf(pp) != tmpPoly.Count - 1)
                                {
                                    Node newNode = new Node();
                                    newNode.floorNr = wall.floornr;
                                    newNode.wallNr = wall.wallnr;
                                    newNode.partOf = PartOf.Wall;
                                    newNode.z = pp.Y;
                                    newNode.y = p.Y;
                                    newNode.x = p.X;
                                    if (!nodeExists(newNode, false))
                                    {
                                        newNode.newNumber = nodeList.Count;
                                        newNode.orgNumber = nodeList.Count;
                                        nodeList.Add(newNode);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // These lookups expect the row points to be in cm_Points already, from the side
            // divisions at the end corners and from the vertical lines at the inner corners. A
            // missing point would give index -1.
            if (pm.useAutoHeightElemNr && pm.generateTopDownRow)
            {
                if (!isBevelWall(wall))
                {
                    for (int m = 0, loopTo4 = wall.poly.Count - 2; m <= loopTo4; m++)
                    {
                        cm_HardEdge tmpEdge = new cm_HardEdge();
                        PointF oldP = mapTo2D(wall, wall.poly[m], topRowZ);
                        PointF newP = mapTo2D(wall, wall.poly[m + 1], topRowZ);
                        tmpEdge.index1 = cm_Points.IndexOf(oldP);
                        tmpEdge.index2 = cm_Points.IndexOf(newP);
                        cm_HardEdges.Add(tmpEdge);
                    }
                }
                else
                {
                    for (int m = 0, loopTo5 = newWall.poly.Count - 2; m <= loopTo5; m++)
                    {
                        cm_HardEdge tmpEdge = new cm_HardEdge();
                        PointF oldP = mapTo2D(newWall, newWall.poly[m], topRowZ);
                        PointF newP = mapTo2D(newWall, newWall.poly[m + 1], topRowZ);
                        tmpEdge.index1 = cm_Points.IndexOf(oldP);
                        tmpEdge.index2 = cm_Points.IndexOf(newP);
                        cm_HardEdges.Add(tmpEdge);
                    }
                }

                if (!isBevelWall(wall))
                {
                    for (int m = 0, loopTo6 = wall.poly.Count - 2; m <= loopTo6; m++)
                    {
                        cm_HardEdge tmpEdge = new cm_HardEdge();
                        PointF oldP = mapTo2D(wall, wall.poly[m], bottomRowZ);
                        PointF newP = mapTo2D(wall, wall.poly[m + 1], bottomRowZ);
                        tmpEdge.index1 = cm_Points.IndexOf(oldP);
                        tmpEdge.index2 = cm_Points.IndexOf(newP);
                        cm_HardEdges.Add(tmpEdge);
                    }
                }
                else
                {
                    for (int m = 0, loopTo7 = newWall.poly.Count - 2; m <= loopTo7; m++)
                    {
                        cm_HardEdge tmpEdge = new cm_HardEdge();
                        PointF oldP = mapTo2D(newWall, newWall.poly[m], bottomRowZ);
                        PointF newP = mapTo2D(newWall, newWall.poly[m + 1], bottomRowZ);
                        tmpEdge.index1 = cm_Points.IndexOf(oldP);
                        tmpEdge.index2 = cm_Points.IndexOf(newP);
                        cm_HardEdges.Add(tmpEdge);
                    }
                }
            }
        }

        /// <summary>
        /// Meshes one wall with the native mesher in the wall's own plane and merges the result. It
        /// follows MeshFloor's pattern: reset the scratch lists, build points and chains with
        /// addWallPoints, send them, run the mesher, and then read nodes before quads and
        /// triangles. The element readers depend on tmpWallNodes, which getWallNodes fills. Unlike
        /// MeshFloor, it honours forceWallQuads and reads the createAnsysFiles field. It expects
        /// initWallIntersectPoints to have run for this floor.
        /// </summary>
        public bool MeshWall(int floor, int wall)
        {
            try
            {
                cm_Init();

                cm_Points.Clear();
                cm_SlabIndices.Clear();
                cm_HardNodes.Clear();
                cm_HardEdges.Clear();
                cm_HoleEdges.Clear();

                addWallPoints(_pm.preparedBuilding.floors[floor], _pm.preparedBuilding.floors[floor].walls[wall]);
                addPoints();
                addSlabEdges();
                addWallEdges();
                if (forceWallQuads)
                {
                    cm_ForceWallQuads(1);
                }
                else
                {
                    cm_ForceWallQuads(0);
                }

                if (createAnsysFiles)
                {
                    // The .dat name uses one-based floor and wall numbers, while the .txt input
                    // file below uses zero-based ones.
                    if (cm_Mesh_file(ansysPath + "\\in\\mesher_wall_" + (floor + 1).ToString() + "_" + (wall + 1).ToString() + ".dat") == 1)
                    {
                        getWallNodes(_pm.preparedBuilding.floors[floor].walls[wall], floor, wall);
                        getWallQuads(floor, wall);
                        getWallTriangles(floor, wall);
                        CreateAnsysFile(ansysPath + "\\in\\wall_" + floor.ToString() + "_" + wall.ToString() + ".txt", false, floor, wall, -1);
                        return true;
                    }
                    return false;
                }

                if (cm_Mesh() == 1)
                {
                    getWallNodes(_pm.preparedBuilding.floors[floor].walls[wall], floor, wall);
                    getWallQuads(floor, wall);
                    getWallTriangles(floor, wall);
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                cm_Cleanup();
            }
        }

        /// <summary>
        /// Builds a structured quad grid for a wall without the native mesher. The points are the
        /// top corners (p1), a column of row heights at the last corner (p3), the foot corners
        /// backwards (p2), the same column at the first corner going up (p4), and a grid at every
        /// inner corner (pn). They are merged into nodeList with the coupling rules of
        /// getWallNodes. Then one quad is made per height band and wall segment, and each is
        /// ordered by sortQuadElementNodes.
        /// </summary>
        public bool SimpleMeshWall(int floor, int wall)
        {
            try
            {
                PrepareMesh._wall tmpWall = pm.preparedBuilding.floors[floor].walls[wall];
                PrepareMesh._floor tmpFloor = pm.preparedBuilding.floors[floor];

                List<Point3D> p1 = new List<Point3D>();
                List<Point3D> p2 = new List<Point3D>();
                List<Point3D> p3 = new List<Point3D>();
                List<Point3D> p4 = new List<Point3D>();

                // The height column is placed at the last corner (p3) and mirrored at the first
                // corner (p4).
                PointF basePoint = tmpWall.poly[0];
                PointF directionPoint = tmpWall.poly[tmpWall.poly.Count - 1];

                foreach (PointF point in tmpWall.poly)
                {
                    p1.Add(new Point3D(point.X, point.Y, tmpFloor.abs_height));
                }

                // The foot corners are taken backwards, continuing the outline order of p1 then
                // p3.
                for (int i = tmpWall.poly.Count - 1; i >= 0; i += -1)
                {
                    PointF point = tmpWall.poly[i];
                    p2.Add(new Point3D(point.X, point.Y, tmpFloor.abs_height - tmpFloor.height));
                }

                // The top and foot rows have the fixed height bottomTopRowHeight. Only the band
                // between topZ and bottomZ is split evenly.
                double topZ = tmpFloor.abs_height - pm.bottomTopRowHeight;
                double bottomZ = tmpFloor.abs_height - tmpFloor.height + pm.bottomTopRowHeight;

                int numberOfHeightElem = pm.minHeightElements - 2;
                double maxDist = pm.maxWallSize;
                int numberOfElem = (int)Math.Ceiling((topZ - bottomZ) / maxDist);

                // Shrinks the element size by one until the middle band gets at least
                // minHeightElements - 2 elements. Example: a 280 high storey with rows of 20
                // leaves a band of 240. With maxWallSize 50 and minHeightElements 8, sizes 50 to
                // 48 give 5 elements; 47 gives 6 and stops the loop, so dist is 240 / 6 = 40.
                while (numberOfElem < numberOfHeightElem)
                {
                    maxDist -= 1;
                    numberOfElem = (int)Math.Ceiling((topZ - bottomZ) / maxDist);
                }

                // dist is rounded to two decimals. bottomZ is added as the last height directly
                // rather than computed from dist.
                double dist = Math.Round((topZ - bottomZ) / numberOfElem, 2);

                p3.Add(new Point3D(directionPoint.X, directionPoint.Y, topZ));
                for (int i = 1; i < numberOfElem; i++)
                {
                    p3.Add(new Point3D(directionPoint.X, directionPoint.Y, topZ - i * dist));
                }
                p3.Add(new Point3D(directionPoint.X, directionPoint.Y, bottomZ));

                for (int i = p3.Count - 1; i >= 0; i += -1)
                {
                    Point3D point = p3[i];
                    p4.Add(new Point3D(basePoint.X, basePoint.Y, point.z));
                }

                // pn holds one point per inner corner and row height, with rows as the outer loop,
                // covering the inner grid lines that p3 and p4 do not.
                List<Point3D> pn = new List<Point3D>();
                for (int i = 0; i < p3.Count; i++)        //Zeile
                {
                    for (int j = 1; j < p1.Count - 1; j++) //Spalte
                    {
                        Point3D p = new Point3D();
                        p.z = p3[i].z;
                        p.x = p1[j].x;
                        p.y = p1[j].y;
                        pn.Add(p);
                    }
                }

                // The order p1, p3, p2, p4, pn fixes each point's orgNumber. The element loop
                // below finds nodes by coordinates, not by these numbers.
                List<Point3D> pointList = new List<Point3D>();
                pointList.AddRange(p1);
                pointList.AddRange(p3);
                pointList.AddRange(p2);
                pointList.AddRange(p4);
                pointList.AddRange(pn);

                // nrOfColumns counts height bands: the top row, the numberOfElem middle bands and
                // the foot row, which is p3.Count + 1. nrOfRows is the number of wall segments.
                // With the example above and three corners, that gives 8 bands by 2 segments, 16
                // quads.
                int nrOfColumns = p3.Count + 1;
                int nrOfRows = p1.Count - 1;
                int tmpWallNr = wall;

                int numberOfNodes = nodeList.Count;
                int newNodeNr = 0;
                for (int i = 0, loopTo = pointList.Count - 1; i <= loopTo; i++)
                {
                    Node tmpNode = new Node();
                    tmpNode.orgNumber = i;
                    tmpNode.x = pointList[i].x;
                    tmpNode.y = pointList[i].y;
                    tmpNode.z = pointList[i].z;

                    // Matching uses the distLimit tolerance. The coupling branches below follow
                    // getWallNodes.
                    if (!nodeExists(tmpNode, false))
                    {
                        tmpNode.newNumber = newNodeNr + numberOfNodes;
                        tmpNode.partOf = PartOf.Wall;
                        tmpNode.floorNr = floor;
                        tmpNode.wallNr = tmpWallNr;
                        nodeList.Add(tmpNode);
                        newNodeNr += 1;
                    }
                    else
                    {
                        int nr = nodeNumber(tmpNode, false);
                        double minZ = pm.preparedBuilding.floors[floor].abs_height - pm.preparedBuilding.floors[floor].height;
                        double maxZ = pm.preparedBuilding.floors[floor].abs_height;
                        if (tmpNode.z == minZ || tmpNode.z == maxZ)
                        {
                            if (pm.coupleSlab)
                            {
                                tmpNode.x = nodeList[nr].x;
                                tmpNode.y = nodeList[nr].y;
                                tmpNode.z = nodeList[nr].z;
                                tmpNode.newNumber = newNodeNr + numberOfNodes;
                                tmpNode.partOf = PartOf.Wall;
                                tmpNode.floorNr = floor;
                                tmpNode.wallNr = tmpWallNr;
                                nodeList.Add(tmpNode);
                                newNodeNr += 1;
                            }
                        }
                        else if (pm.coupleWall)
                        {
                            if (tmpWallNr != nodeList[nr].wallNr)
                            {
                                tmpNode.x = nodeList[nr].x;
                                tmpNode.y = nodeList[nr].y;
                                tmpNode.z = nodeList[nr].z;
                                tmpNode.newNumber = newNodeNr + numberOfNodes;
                                tmpNode.partOf = PartOf.Wall;
                                tmpNode.floorNr = floor;
                                tmpNode.wallNr = tmpWallNr;
                                nodeList.Add(tmpNode);
                                newNodeNr += 1;
                            }
                        }
                    }
                }


                int numberOfElements = elementList.Count;
                int newElementNr = 0;
                // Band i runs from z1 down to z2. Band 0 spans from the storey top to the first
                // row height, and the last band from the last row height to the foot.
                for (int i = 0, loopTo1 = nrOfColumns - 1; i <= loopTo1; i++)
                {
                    double z1 = 0;
                    double z2 = 0;
                    if (i == 0)
                    {
                        z1 = tmpFloor.abs_height;
                        z2 = p3[i].z;
                    }
                    else if (i == nrOfColumns - 1)
                    {
                        z1 = p3[i - 1].z;
                        z2 = tmpFloor.abs_height - tmpFloor.height;
                    }
                    else
                    {
                        z1 = p3[i - 1].z;
                        z2 = p3[i].z;
                    }
                    for (int j = 0, loopTo2 = nrOfRows - 1; j <= loopTo2; j++)
                    {
                        double x1 = p1[j].x;
                        double y1 = p1[j].y;
                        double x2 = p1[j + 1].x;
                        double y2 = p1[j + 1].y;

                        Node n1 = new Node();
                        Node n2 = new Node();
                        Node n3 = new Node();
                        Node n4 = new Node();

                        n1.x = x1;
                        n1.y = y1;
                        n1.z = z1;

                        n2.x = x2;
                        n2.y = y2;
                        n2.z = z1;

                        n3.x = x2;
                        n3.y = y2;
                        n3.z = z2;

                        n4.x = x1;
                        n4.y = y1;
                        n4.z = z2;


                        int n1Nr = 0;
                        int n2Nr = 0;
                        int n3Nr = 0;
                        int n4Nr = 0;

                        // In the top band, n1 and n2 lie on the slab line, so coupleSlab decides
                        // how they are looked up; in the foot band, n3 and n4 do. Every other
                        // corner follows coupleWall. The wall-restricted lookups find the wall's
                        // own duplicates created above.
                        if (z1 == tmpFloor.abs_height)
                        {
                            if (pm.coupleSlab)
                            {
                                n1Nr = nodeNumber(n1, false, wall, floor);
                                n2Nr = nodeNumber(n2, false, wall, floor);
                            }
                            else
                            {
                                n1Nr = nodeNumber(n1, false);
                                n2Nr = nodeNumber(n2, false);
                            }
                            if (pm.coupleWall)
                            {
                                n3Nr = nodeNumber(n3, false, wall, floor);
                                n4Nr = nodeNumber(n4, false, wall, floor);
                            }
                            else
                            {
                                n3Nr = nodeNumber(n3, false);
                                n4Nr = nodeNumber(n4, false);
                            }
                        }
                        else if (z2 == tmpFloor.abs_height - tmpFloor.height)
                        {
                            if (pm.coupleSlab)
                            {
                                n3Nr = nodeNumber(n3, false, wall, floor);
                                n4Nr = nodeNumber(n4, false, wall, floor);
                            }
                            else
                            {
                                n3Nr = nodeNumber(n3, false);
                                n4Nr = nodeNumber(n4, false);
                            }
                            if (pm.coupleWall)
                            {
                                n1Nr = nodeNumber(n1, false, wall, floor);
                                n2Nr = nodeNumber(n2, false, wall, floor);
                            }
                            else
                            {
                                n1Nr = nodeNumber(n1, false);
                                n2Nr = nodeNumber(n2, false);
                            }
                        }
                        else
                        {
                            if (pm.coupleWall)
                            {
                                n1Nr = nodeNumber(n1, false, wall, floor);
                                n2Nr = nodeNumber(n2, false, wall, floor);
                                n3Nr = nodeNumber(n3, false, wall, floor);
                                n4Nr = nodeNumber(n4, false, wall, floor);
                            }
                            else
                            {
                                n1Nr = nodeNumber(n1, false);
                                n2Nr = nodeNumber(n2, false);
                                n3Nr = nodeNumber(n3, false);
                                n4Nr = nodeNumber(n4, false);
                            }
                        }


                        Element ele = new Element();
                        ele.eleType = ElementType.Quad;
                        ele.newNode1 = n1Nr;
                        ele.newNode2 = n2Nr;
                        ele.newNode3 = n3Nr;
                        ele.newNode4 = n4Nr;
                        ele.org_number = newElementNr;
                        ele.matId = build.floors[floor].walls[wall].Material.Id;
                        ele.new_number = numberOfElements + newElementNr;
                        ele.partOf = PartOf.Wall;
                        ele.floorNr = floor;
                        ele.wallNr = tmpWallNr;
                        sortQuadElementNodes(ref ele);
                        elementList.Add(ele);
                        newElementNr += 1;
                    }
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a support as one line element from the floor's top height down to its foot. It
        /// reuses nodes at exactly those coordinates, such as slab nodes at the top, and appends
        /// any that are missing. With createAnsysFiles a small input file is written, and
        /// CreateAnsysFile reads the element just added as the last one in elementList.
        /// </summary>
        public bool MeshSupport(int floor, int support)
        {
            try
            {
                List<Node> nl = new List<Node>();
                Node tmpNode = new Node();

                tmpNode.floorNr = floor;
                tmpNode.supportNr = support;
                tmpNode.partOf = PartOf.Support;
                tmpNode.z = _pm.preparedBuilding.floors[floor].abs_height;
                tmpNode.x = _pm.preparedBuilding.floors[floor].supports[support].point.X;
                tmpNode.y = _pm.preparedBuilding.floors[floor].supports[support].point.Y;
                if (!nodeExists(tmpNode))
                {
                    tmpNode.newNumber = nodeList.Count;
                    tmpNode.orgNumber = nodeList.Count;
                    nodeList.Add(tmpNode);
                }
                nl.Add(tmpNode);
                tmpNode = new Node();
                tmpNode.floorNr = floor;
                tmpNode.supportNr = support;
                tmpNode.partOf = PartOf.Support;
                tmpNode.z = _pm.preparedBuilding.floors[floor].abs_height - _pm.preparedBuilding.floors[floor].height;
                tmpNode.x = _pm.preparedBuilding.floors[floor].supports[support].point.X;
                tmpNode.y = _pm.preparedBuilding.floors[floor].supports[support].point.Y;
                if (!nodeExists(tmpNode))
                {
                    tmpNode.newNumber = nodeList.Count;
                    tmpNode.orgNumber = nodeList.Count;
                    nodeList.Add(tmpNode);
                }
                nl.Add(tmpNode);

                Element tmpEle = new Element();

                tmpEle.eleType = ElementType.Line;
                tmpEle.floorNr = floor;
                tmpEle.supportNr = support;
                tmpEle.partOf = PartOf.Support;
                // nodeNumber is used because a node that nodeExists found is not given a newNumber
                // here; the lookup returns the existing node's number.
                tmpEle.newNode1 = nodeNumber(nl[0], true);
                tmpEle.newNode2 = nodeNumber(nl[1], true);

                tmpEle.new_number = elementList.Count;
                tmpEle.matId = build.floors[floor].supports[support].Material.Id;
                elementList.Add(tmpEle);

                if (createAnsysFiles)
                {
                    CreateAnsysFile(ansysPath + "\\in\\sup_" + floor.ToString() + "_" + support.ToString() + ".txt", false, floor, -1, support);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Represents a simple wall as a line element from its point at the floor's top height down
        /// to the same point at the foot, with a third node at its direction point. The top node
        /// and the direction node must already exist from the slab mesh. The foot node must exist
        /// as well, except on floor 0, where it is created. A missing node makes the method return
        /// false with nothing added.
        /// </summary>
        public bool MeshSimpleWall(int floor, int wall)
        {
            try
            {
                List<Node> nl = new List<Node>();
                Node tmpNode = new Node();

                tmpNode.floorNr = floor;
                tmpNode.wallNr = wall;
                tmpNode.partOf = PartOf.SimpleWall;
                tmpNode.z = _pm.preparedBuilding.floors[floor].abs_height;
                tmpNode.x = _pm.preparedBuilding.floors[floor].simplewalls[wall].point.X;
                tmpNode.y = _pm.preparedBuilding.floors[floor].simplewalls[wall].point.Y;

                // The top node comes from the isolated node that addSimpleWalls gave the slab
                // mesh.
                if (!nodeExists(tmpNode))
                {
                    return false;
                }

                nl.Add(tmpNode);
                tmpNode = new Node();

                tmpNode.floorNr = floor;
                tmpNode.wallNr = wall;
                tmpNode.partOf = PartOf.SimpleWall;
                tmpNode.z = _pm.preparedBuilding.floors[floor].abs_height - _pm.preparedBuilding.floors[floor].height;
                tmpNode.x = _pm.preparedBuilding.floors[floor].simplewalls[wall].point.X;
                tmpNode.y = _pm.preparedBuilding.floors[floor].simplewalls[wall].point.Y;

                if (!nodeExists(tmpNode))
                {
                    // Only the lowest floor may create its foot node. Higher floors expect it from
                    // the slab below.
                    if (floor != 0)
                    {
                        return false;
                    }
                    else
                    {
                        tmpNode.newNumber = nodeList.Count;
                        tmpNode.orgNumber = nodeList.Count;
                        nodeList.Add(tmpNode);
                    }
                }
                nl.Add(tmpNode);

                Element tmpEle = new Element();

                tmpEle.eleType = ElementType.Line;
                tmpEle.floorNr = floor;
                tmpEle.wallNr = wall;
                tmpEle.partOf = PartOf.SimpleWall;

                tmpEle.newNode1 = nodeNumber(nl[0], true);
                tmpEle.newNode2 = nodeNumber(nl[1], true);

                tmpNode = new Node();
                tmpNode.z = _pm.preparedBuilding.floors[floor].abs_height;
                tmpNode.x = _pm.preparedBuilding.floors[floor].simplewalls[wall].directionpoint.X;
                tmpNode.y = _pm.preparedBuilding.floors[floor].simplewalls[wall].directionpoint.Y;

                if (!nodeExists(tmpNode, false))
                {
                    return false;
                }
                tmpEle.newNode3 = nodeNumber(tmpNode, true);

                tmpEle.matId = build.floors[floor].walls[wall].Material.Id;
                tmpEle.new_number = elementList.Count;
                elementList.Add(tmpEle);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Read only by MeshWall, which passes 1 or 0 to cm_ForceWallQuads.
        /// </summary>
        public bool forceWallQuads
        {
            get
            {
                return _forceWallQuads;
            }
            set
            {
                _forceWallQuads = value;
            }
        }

        private bool _forceWallQuads;

        /// <summary>
        /// Set by Abort and checked by MeshBuilding before each floor, wall and support. When set,
        /// the run ends with meshState Error and keeps whatever was already meshed.
        /// </summary>
        public bool abort = false;

        /// <summary>
        /// Runs the whole mesh after MeshInit: all slabs first, then all walls, then all supports,
        /// so walls and supports can reuse slab nodes by coordinate. Each successful part adds an
        /// elementCountInfo range and reports through Message. Failures are counted and the run
        /// continues. meshState ends as Ok only when no part failed.
        /// </summary>
        public void MeshBuilding()
        {
            try
            {
                DateTime startTime = DateTime.Now;
                // MeshInit failed, so nothing is attempted.
                if (meshState == MeshState.Error)
                {
                    return;
                }
                abort = false;
                int numberOfNodes = 0;
                int numberOfElements = 0;
                int numberOfErrors = 0;

                for (int i = 0, loopTo = _pm.preparedBuilding.floors.Count - 1; i <= loopTo; i++)
                {
                    if (abort)
                    {
                        meshState = MeshState.Error;
                        return;
                    }
                    Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Vernetze_Decke, (object)(i + 1)));

                    if (!MeshFloor(i, createAnsysFiles, ansysPath))
                    {
                        numberOfErrors += 1;
                        Message(Properties.Text_MINEA_Basics.MeshGenErrorMsg_Fehlgeschlagen);
                    }
                    else
                    {
                        elementCountInfo eci = new elementCountInfo();
                        eci.floor = i;
                        if (i == _pm.preparedBuilding.floors.Count - 1)
                        {
                            eci.partOf = PartOf.Roof;
                        }
                        else
                        {
                            eci.partOf = PartOf.Slab;
                        }
                        // numberOfElements is the element count after the previous successful
                        // part, so the range covers what this part appended. With 500 elements
                        // before and 620 after, the range is 500 to 619.
                        eci.startElement = numberOfElements;
                        eci.endElement = elementList.Count - 1;
                        elementCountInfoList.Add(eci);
                        Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Erfolgreich_nodes_elemente, (object)(nodeList.Count - numberOfNodes), (object)(elementList.Count - numberOfElements)));

                        numberOfNodes = nodeList.Count;
                        numberOfElements = elementList.Count;
                    }
                }

                // Intersection points are computed per floor before its walls are meshed, for
                // addWallPoints in the MeshWall path.
                if (!_pm.simpleWalls)
                {
                    for (int i = 0, loopTo1 = _pm.preparedBuilding.floors.Count - 1; i <= loopTo1; i++)
                    {
                        initWallIntersectPoints(i);
                        for (int j = 0, loopTo2 = _pm.preparedBuilding.floors[i].nrwalls - 1; j <= loopTo2; j++)
                        {
                            if (abort)
                            {
                                meshState = MeshState.Error;
                                return;
                            }

                            Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Vernetze_Wand, (object)(j + 1), (object)(i + 1)));
                            // useOwnWallMesh selects the structured grid of SimpleMeshWall over
                            // the native mesh of MeshWall.
                            if (useOwnWallMesh)
                            {
                                if (!SimpleMeshWall(i, j))
                                {
                                    numberOfErrors += 1;
                                    Message(Properties.Text_MINEA_Basics.MeshGenErrorMsg_Fehlgeschlagen);
                                }
                                else
                                {
                                    elementCountInfo eci = new elementCountInfo();
                                    eci.floor = i;
                                    eci.wall = j;
                                    eci.partOf = PartOf.Wall;
                                    eci.startElement = numberOfElements;
                                    eci.endElement = elementList.Count - 1;
                                    elementCountInfoList.Add(eci);
                                    Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Erfolgreich_nodes_elemente, (object)(nodeList.Count - numberOfNodes), (object)(elementList.Count - numberOfElements)));

                                    numberOfNodes = nodeList.Count;
                                    numberOfElements = elementList.Count;
                                }
                            }
                            else
                            {
                                if (!MeshWall(i, j))
                                {
                                    numberOfErrors += 1;
                                    Message(Properties.Text_MINEA_Basics.MeshGenErrorMsg_Fehlgeschlagen);
                                }
                                else
                                {
                                    elementCountInfo eci = new elementCountInfo();
                                    eci.floor = i;
                                    eci.wall = j;
                                    eci.partOf = PartOf.Wall;
                                    eci.startElement = numberOfElements;
                                    eci.endElement = elementList.Count - 1;
                                    elementCountInfoList.Add(eci);
                                    Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Erfolgreich_nodes_elemente, (object)(nodeList.Count - numberOfNodes), (object)(elementList.Count - numberOfElements)));

                                    numberOfNodes = nodeList.Count;
                                    numberOfElements = elementList.Count;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // MeshSimpleWall needs slab nodes at the wall points, which the slab loop
                    // above has created. No per-wall message is sent here.
                    for (int i = 0, loopTo3 = _pm.preparedBuilding.floors.Count - 1; i <= loopTo3; i++)
                    {
                        for (int j = 0, loopTo4 = _pm.preparedBuilding.floors[i].nrwalls - 1; j <= loopTo4; j++)
                        {
                            if (abort)
                            {
                                meshState = MeshState.Error;
                                return;
                            }

                            if (!MeshSimpleWall(i, j))
                            {
                                numberOfErrors += 1;
                            }
                            else
                            {
                                elementCountInfo eci2 = new elementCountInfo();
                                eci2.floor = i;
                                eci2.wall = j;
                                eci2.partOf = PartOf.SimpleWall;
                                eci2.startElement = numberOfElements;
                                eci2.endElement = elementList.Count - 1;
                                elementCountInfoList.Add(eci2);

                                numberOfNodes = nodeList.Count;
                                numberOfElements = elementList.Count;
                            }
                        }
                    }
                }

                // Supports come last so their top nodes can reuse slab nodes at the same
                // coordinates.
                Message(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Vernetze_Stuetzen);
                for (int i = 0, loopTo5 = _pm.preparedBuilding.floors.Count - 1; i <= loopTo5; i++)
                {
                    for (int j = 0, loopTo6 = _pm.preparedBuilding.floors[i].nrsupports - 1; j <= loopTo6; j++)
                    {

                        if (abort)
                        {
                            meshState = MeshState.Error;
                            return;
                        }

                        if (!MeshSupport(i, j))
                        {
                            numberOfErrors += 1;
                        }
                        else
                        {
                            elementCountInfo eci2 = new elementCountInfo();
                            eci2.floor = i;
                            eci2.support = j;
                            eci2.partOf = PartOf.Support;
                            eci2.startElement = numberOfElements;
                            eci2.endElement = elementList.Count - 1;
                            elementCountInfoList.Add(eci2);

                            numberOfNodes = nodeList.Count;
                            numberOfElements = elementList.Count;
                        }
                    }
                }
                Message(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Fertig);

                TimeSpan diffTime = DateTime.Now - startTime;

                if (numberOfErrors == 0)
                {
                    Message(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Keine_Fehler);
                    Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_nodes_elemente, (object)nodeList.Count, (object)elementList.Count));
                    Message(string.Format(Properties.Text_MINEA_Basics.MeshGenInfoMsg_Benoetigte_Zeit_sec, (object)diffTime.TotalSeconds));
                    meshState = MeshState.Ok;
                }
                else
                {
                    Message(string.Format(Properties.Text_MINEA_Basics.MeshGenErrorMsg_Fehler_beim_Vernetzen, (object)numberOfErrors));
                    meshState = MeshState.Error;
                }
            }
            catch (Exception)
            {
                meshState = MeshState.Error;
            }
        }

        /// <summary>
        /// Writes a plain text dump: a blank line, one "x y z" line per node in list order, another
        /// blank line, then one line per element with its number and four node numbers. Node
        /// numbers an element does not use stay 0. Numbers are formatted with the current culture,
        /// and exceptions are caught here and not reported.
        /// </summary>
        public void SaveBuildingGeometry(string filename)
        {
            try
            {
                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                strBuilder.AppendLine();
                foreach (Node node in nodeList)
                {
                    strBuilder.AppendLine(string.Format("{0} {1} {2}",
                       node.x,
                        node.y,
                       node.z));
                }
                strBuilder.AppendLine();
                foreach (Element ele in elementList)
                {
                    strBuilder.AppendLine(string.Format("{0} {1} {2} {3} {4}",
                       ele.new_number,
                       ele.newNode1,
                       ele.newNode2,
                       ele.newNode3,
                       ele.newNode4));
                }
                string str = strBuilder.ToString();
                File.WriteAllText(filename, str);
            }
            catch (Exception)
            {
            }
        }

        public double PhiRoof
        {
            get
            {
                return phiRoof;
            }
            set
            {
                phiRoof = value;
            }
        }

        public double PhiSlab
        {
            get
            {
                return phiSlab;
            }
            set
            {
                phiSlab = value;
            }
        }

        /// <summary>
        /// One mesh node in building coordinates. orgNumber is its number where it was created
        /// (native mesh or local point list), and newNumber is its position in nodeList. floorNr,
        /// wallNr and supportNr stay -1 where they do not apply.
        /// </summary>
        public class Node
        {
            public double x;

            public double y;

            public double z;

            public int orgNumber;

            public int newNumber;

            public PartOf partOf;

            public int floorNr = -1;

            public int wallNr = -1;

            public int supportNr = -1;
        }

        /// <summary>
        /// Line elements use newNode1 and newNode2, plus newNode3 for simple walls. Triangles use
        /// three nodes and quads four.
        /// </summary>
        public enum ElementType
        {
            None,
            Line,
            Triangle,
            Quad
        }

        /// <summary>
        /// Plain record of twelve double values. In this file it is referenced only from
        /// bubrec_result.
        /// </summary>
        public class beam_result
        {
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
        }

        /// <summary>
        /// Plain record of result values. Elements keep lists of these in linearLoadCases and
        /// dynamicLoadCases, which ClearElementResults empties.
        /// </summary>
        public class bubrec_result
        {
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
            public double l_s11;
            public double l_s22;
            public double l_s12;
            public double r_s11;
            public double r_s22;
            public double r_s12;
            public double s_s11;
            public double s_s22;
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
        /// One mesh element. node1 to node4 are the native mesher's node numbers, and newNode1 to
        /// newNode4 are indexes into nodeList. org_number is the native element number, and
        /// new_number is the element's position in elementList. Triangles leave node4 and newNode4
        /// at 0.
        /// </summary>
        public class Element
        {
            public ElementType eleType;
            public int node1;
            public int node2;
            public int node3;
            public int node4;
            public int org_number;
            public int new_number;
            public int newNode1;

            public int newNode2;

            public int newNode3;

            public int newNode4;

            public PartOf partOf;

            public bool isRotated;

            public double angle;

            public double length;

            public double leverLength;

            public double height;

            public int floorNr = -1;

            public int wallNr = -1;

            public int supportNr = -1;

            public int matId = -1;

            public int newMatNr = -1;

            public int newProfNr = -1;

            /// <summary>
            /// Returns the element's outline in plan (x, y), closed by repeating node1. That gives
            /// four points for a triangle, five for a quad, and an empty list for a line element.
            /// </summary>
            public List<PointF> points(List<Node> nodeList)
            {
                List<PointF> poly = new List<PointF>();
                if (eleType == ElementType.Triangle)
                {
                    poly.Add(new PointF((float)nodeList[newNode1].x, (float)nodeList[newNode1].y));
                    poly.Add(new PointF((float)nodeList[newNode2].x, (float)nodeList[newNode2].y));
                    poly.Add(new PointF((float)nodeList[newNode3].x, (float)nodeList[newNode3].y));
                    poly.Add(new PointF((float)nodeList[newNode1].x, (float)nodeList[newNode1].y));
                }
                if (eleType == ElementType.Quad)
                {
                    poly.Add(new PointF((float)nodeList[newNode1].x, (float)nodeList[newNode1].y));
                    poly.Add(new PointF((float)nodeList[newNode2].x, (float)nodeList[newNode2].y));
                    poly.Add(new PointF((float)nodeList[newNode3].x, (float)nodeList[newNode3].y));
                    poly.Add(new PointF((float)nodeList[newNode4].x, (float)nodeList[newNode4].y));
                    poly.Add(new PointF((float)nodeList[newNode1].x, (float)nodeList[newNode1].y));
                }
                return poly;
            }

            /// <summary>
            /// Returns the closed outline in a wall's own view. Each node is shifted by startPoint
            /// and rotated by angle (radians) with rotateXY, and only the rotated X is kept as the
            /// horizontal coordinate. The vertical coordinate is z - height. Line elements give an
            /// empty list.
            /// </summary>
            public List<PointF> wallPoints(List<Node> nodeList, PointF startPoint, double angle, double height)
            {
                List<PointF> poly = new List<PointF>();
                if (eleType == ElementType.Triangle)
                {
                    PointF p = rotateXY((float)nodeList[newNode1].x - startPoint.X, (float)nodeList[newNode1].y - startPoint.Y, angle);
                    poly.Add(new PointF(p.X, (float)nodeList[newNode1].z - (float)height));
                    p = rotateXY((float)nodeList[newNode2].x - startPoint.X, (float)nodeList[newNode2].y - startPoint.Y, angle);
                    poly.Add(new PointF(p.X, (float)nodeList[newNode2].z - (float)height));
                    p = rotateXY((float)nodeList[newNode3].x - startPoint.X, (float)nodeList[newNode3].y - startPoint.Y, angle);
                    poly.Add(new PointF(p.X, (float)nodeList[newNode3].z - (float)height));
                    p = rotateXY((float)nodeList[newNode1].x - startPoint.X, (float)nodeList[newNode1].y - startPoint.Y, angle);
                    poly.Add(new PointF(p.X, (float)nodeList[newNode1].z - (float)height));

                }
                if (eleType == ElementType.Quad)
                {
                    PointF p = rotateXY((float)nodeList[newNode1].x - startPoint.X, (float)nodeList[newNode1].y - startPoint.Y, angle);
                    poly.Add(new PointF(p.X, (float)nodeList[newNode1].z - (float)height));
                    p = rotateXY((float)nodeList[newNode2].x - startPoint.X, (float)nodeList[newNode2].y - startPoint.Y, angle);
                    poly.Add(new PointF(p.X, (float)nodeList[newNode2].z - (float)height));
                    p = rotateXY((float)nodeList[newNode3].x - startPoint.X, (float)nodeList[newNode3].y - startPoint.Y, angle);
                    poly.Add(new PointF(p.X, (float)nodeList[newNode3].z - (float)height));
                    p = rotateXY((float)nodeList[newNode4].x - startPoint.X, (float)nodeList[newNode4].y - startPoint.Y, angle);
                    poly.Add(new PointF(p.X, (float)nodeList[newNode4].z - (float)height));
                    p = rotateXY((float)nodeList[newNode1].x - startPoint.X, (float)nodeList[newNode1].y - startPoint.Y, angle);
                    poly.Add(new PointF(p.X, (float)nodeList[newNode1].z - (float)height));
                }
                return poly;
            }

            public List<bubrec_result> linearLoadCases = new List<bubrec_result>();
            public List<bubrec_result> dynamicLoadCases = new List<bubrec_result>();

            /// <summary>
            /// Standard rotation about the origin, counter-clockwise for a positive angle. For
            /// example, (1, 0) turned by π/2 gives (0, 1), up to float rounding.
            /// </summary>
            private PointF rotateXY(float x, float y, double angle)
            {
                return new PointF()
                {
                    X = x * (float)Math.Cos(angle) - y * (float)Math.Sin(angle),
                    Y = x * (float)Math.Sin(angle) + y * (float)Math.Cos(angle)
                };
            }
        }

        public delegate void MsgHandler(string msg);

        /// <summary>
        /// No-op handler, used when no message sink is given.
        /// </summary>
        public void EmptyMessage(string msg)
        {
        }

        /// <summary>
        /// Range of elementList positions produced by one part. startElement and endElement are
        /// inclusive and stay -1 until set.
        /// </summary>
        public class elementCountInfo
        {
            public PartOf partOf;
            public int startElement = -1;
            public int endElement = -1;
            /// <summary>
            /// gibt die Etage bei Deckenelementen an
            /// bzw bei Wand- und Supportelementen
            /// </summary>
            public int floor = -1;
            /// <summary>
            /// gibt die Wand bei Wandelementen an
            /// </summary>
            public int wall = -1;
            /// <summary>
            /// gibt die Stütze bei Supportelementen an
            /// </summary>
            public int support = -1;

            public int joist = -1;
        }

        /// <summary>
        /// The building model held by the prepared data. Reading it requires pm to be set. Like pm,
        /// it is left out of the XML output.
        /// </summary>
        [XmlIgnore()]
        public Building build
        {
            get
            {
                return _pm.build;
            }
        }

        /// <summary>
        /// Only raises the flag. A running MeshBuilding notices it before its next floor, wall or
        /// support.
        /// </summary>
        public void Abort()
        {
            try
            {
                abort = true;
            }
            catch (Exception)
            {
            }
        }

        public void ClearElementResults()
        {
            foreach (Element ele in elementList)
            {
                ele.linearLoadCases.Clear();
                ele.dynamicLoadCases.Clear();
            }
        }

        /// <summary>
        /// Empties the mesh and its bookkeeping, dropping element results first, then requests a
        /// full garbage collection. nrSlabNodes and meshState are left as they are.
        /// </summary>
        public void Clear()
        {
            try
            {
                ClearElementResults();
                elementCountInfoList.Clear();
                elementList.Clear();
                nodeList.Clear();
                tmpWallNodes.Clear();

                GC.Collect();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Serializes gm's public fields and properties to XML; the XmlIgnore members are left out.
        /// The stream is also closed in finally when serialization throws. The result tells whether
        /// writing succeeded.
        /// </summary>
        public static bool SaveToFile(string filename, GenerateMesh gm)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                XmlSerializer s = new XmlSerializer(typeof(GenerateMesh));
                s.Serialize(fs, gm);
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
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Replaces gm with a new instance read from XML. A missing file or any error returns false
        /// and leaves gm as it was. The loaded instance has no prepared model, so pm must be set
        /// before further meshing.
        /// </summary>
        public static bool ReadFromFile(string filename, ref GenerateMesh gm)
        {
            FileStream fs = null;
            try
            {
                if (!File.Exists(filename))
                {
                    return false;
                }
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                XmlSerializer s = new XmlSerializer(typeof(GenerateMesh));
                gm = (GenerateMesh)s.Deserialize(fs);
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

        #region
        /// <summary>
        /// Writes property files beside filename with the same base name. For a floor it writes a
        /// .ld file of eight load lines and a .wd file with the floor's wind forces X and Y. For
        /// floors, walls and supports it writes a .mt file of material lines. Materials are found
        /// by id in the Basics.matLists list for roofs, slabs, walls or supports. Decimal values
        /// use the invariant culture, and exceptions are caught here and not reported.
        /// </summary>
        private void CreateAnsysMatFile(string filename, bool isFloor, int floor, int wallNr, int supNr)
        {
            try
            {
                IFormatProvider dec_fm = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
                TextWriter mt_ansys = new StreamWriter(Path.ChangeExtension(filename, ".mt"), false);

                Material mat = null;
                if (isFloor)
                {
                    TextWriter ld_ansys = new StreamWriter(Path.ChangeExtension(filename, ".ld"), false);

                    if (_pm.preparedBuilding.floors[floor].slab.isRoof)
                    {
                        foreach (Material m in Basics.matLists.materialsRoof)
                        {
                            if (m.Id == _pm.preparedBuilding.floors[floor].slab.material_id)
                            {
                                mat = m;
                                break;
                            }
                        }
                        // Eight lines in fixed order: three slab values, three roof values, then
                        // PhiSlab and PhiRoof.
                        ld_ansys.WriteLine(((MaterialSlab_roof)mat).SelfWeight2.ToString(dec_fm));
                        ld_ansys.WriteLine(((MaterialSlab_roof)mat).LiveLoad1.ToString(dec_fm));
                        ld_ansys.WriteLine(((MaterialSlab_roof)mat).CombinationCoefficient1.ToString(dec_fm));
                        ld_ansys.WriteLine(((MaterialSlab_roof)mat).RoofSelfWeight.ToString(dec_fm));
                        ld_ansys.WriteLine(((MaterialSlab_roof)mat).LiveLoad2.ToString(dec_fm));
                        ld_ansys.WriteLine(((MaterialSlab_roof)mat).CombinationCoefficient2.ToString(dec_fm));
                        ld_ansys.WriteLine(PhiSlab.ToString(dec_fm));
                        ld_ansys.WriteLine(PhiRoof.ToString(dec_fm));
                    }
                    else
                    {
                        foreach (Material m in Basics.matLists.materialsSlab)
                        {
                            if (m.Id == _pm.preparedBuilding.floors[floor].slab.material_id)
                            {
                                mat = m;
                                break;
                            }
                        }
                        ld_ansys.WriteLine(((MaterialSlab_intermediate)mat).SelfWeight2.ToString(dec_fm));
                        ld_ansys.WriteLine(((MaterialSlab_intermediate)mat).LiveLoad1.ToString(dec_fm));
                        ld_ansys.WriteLine(((MaterialSlab_intermediate)mat).CombinationCoefficient1.ToString(dec_fm));
                        // An intermediate slab writes 0 in place of the three roof values, keeping
                        // the same eight-line layout as a roof.
                        ld_ansys.WriteLine("0");
                        ld_ansys.WriteLine("0");
                        ld_ansys.WriteLine("0");
                        ld_ansys.WriteLine(PhiSlab.ToString(dec_fm));
                        ld_ansys.WriteLine(PhiRoof.ToString(dec_fm));
                    }

                    ld_ansys.Close();

                    // The same writer variable is reused for the .wd file after the .ld file is
                    // closed.
                    ld_ansys = new StreamWriter(Path.ChangeExtension(filename, ".wd"), false);
                    ld_ansys.WriteLine(build.floors[floor].WindForceX.ToString(dec_fm));
                    ld_ansys.WriteLine(build.floors[floor].WindForceY.ToString(dec_fm));
                    ld_ansys.Close();
                }
                else
                {
                    if (wallNr >= 0)
                    {
                        foreach (Material m in Basics.matLists.materials)
                        {
                            if (m.Id == _pm.preparedBuilding.floors[floor].walls[wallNr].material_id)
                            {
                                mat = m;
                                break;
                            }
                        }
                    }
                    else if (supNr >= 0)
                    {
                        foreach (Material m in Basics.matLists.materialsSupport)
                        {
                            if (m.Id == _pm.preparedBuilding.floors[floor].supports[supNr].material_id)
                            {
                                mat = m;
                                break;
                            }
                        }
                    }
                }

                if (mat != null)
                {
                    if (isFloor)
                    {
                        // Scalar properties are read through the material's indexer by key and
                        // converted to double. Thickness is written divided by 10, and the floor
                        // height divided by 100.
                        mt_ansys.WriteLine(Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]).ToString(dec_fm));
                        mt_ansys.WriteLine(Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]).ToString(dec_fm));
                        mt_ansys.WriteLine(Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]).ToString(dec_fm));
                        mt_ansys.WriteLine((((MaterialSlab)mat).Thickness / 10d).ToString(dec_fm));
                        mt_ansys.WriteLine((_pm.preparedBuilding.floors[floor].abs_height / 100d).ToString(dec_fm));
                    }
                    else if (wallNr >= 0)
                    {
                        mt_ansys.WriteLine(Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]).ToString(dec_fm));
                        mt_ansys.WriteLine(Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]).ToString(dec_fm));
                        mt_ansys.WriteLine(Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]).ToString(dec_fm));
                        mt_ansys.WriteLine((((MaterialWall)mat).Width / 10d).ToString(dec_fm));
                        // A masonry wall adds its stone strength as the fifth line, and any other
                        // wall material writes 0 there. This value is formatted with the current
                        // culture.
                        MaterialCommonMasonry m = mat as MaterialCommonMasonry;
                        if (m == null)
                        {
                            mt_ansys.WriteLine("0");
                        }
                        else
                        {
                            mt_ansys.WriteLine(m.Stonestrength.ToString());
                        }
                    }
                    else if (supNr >= 0)
                    {
                        mt_ansys.WriteLine(Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]).ToString(dec_fm));
                        mt_ansys.WriteLine(Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]).ToString(dec_fm));
                        mt_ansys.WriteLine(Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]).ToString(dec_fm));
                        mt_ansys.WriteLine((((MaterialSupport)mat).Area / 100d).ToString(dec_fm));

                        // Same rule as for walls: masonry supports write their stone strength, all
                        // other support materials write 0.
                        MaterialSupportCommonMasonry m = mat as MaterialSupportCommonMasonry;
                        if (m == null)
                        {
                            mt_ansys.WriteLine("0");
                        }
                        else
                        {
                            mt_ansys.WriteLine(m.Stonestrength.ToString());
                        }
                    }
                }

                mt_ansys.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes one input text file of "n" node lines and "e" element lines, with coordinates
        /// divided by 100 and node numbers one-based, after writing the matching property files. A
        /// floor file lists the nodes and elements MeshFloor has just appended. A wall file
        /// rebuilds its nodes and elements from the native mesh, numbered from nrSlabNodes. A
        /// support file writes the last element. Triangles are written as four-node elements with
        /// node 3 repeated.
        /// </summary>
        private void CreateAnsysFile(string filename, bool isFloor, int floor, int wallNr, int supNr)
        {
            try
            {
                CreateAnsysMatFile(filename, isFloor, floor, wallNr, supNr);
                int numberOfNodes = cm_GetNumberOfNodes();
                int numberOfQuads = cm_GetNumberOfQuads();
                int numberOfTris = cm_GetNumberOfTriangles();

                IFormatProvider dec_fm = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
                TextWriter ansys_in = new StreamWriter(filename, false);

                if (isFloor)
                {
                    ansys_in.WriteLine("!nodes");
                    // The floor's nodes are the last cm_GetNumberOfNodes entries, appended by
                    // getSlabNodes, and their file numbers are their nodeList indexes plus one.
                    for (int i = nodeList.Count - numberOfNodes; i < nodeList.Count; i++)
                    {
                        ansys_in.WriteLine("n , " + (i + 1).ToString() + " , " + (nodeList[i].x / 100d).ToString(dec_fm) + " , "
                            + (nodeList[i].y / 100d).ToString(dec_fm) + " , " + (nodeList[i].z / 100d).ToString(dec_fm));
                    }

                    // Index of the floor's first element. With 500 elements, 80 quads and 20
                    // triangles, output starts at 400.
                    int tmpNum = elementList.Count - numberOfQuads - numberOfTris;

                    ansys_in.WriteLine("!elements");
                    for (int i = tmpNum; i < elementList.Count; i++)
                    {
                        if (elementList[i].eleType == ElementType.Quad)
                        {
                            ansys_in.WriteLine("e , " + (elementList[i].newNode1 + 1).ToString()
                                + " , " + (elementList[i].newNode2 + 1).ToString() + " , " + (elementList[i].newNode3 + 1).ToString() + " , " + (elementList[i].newNode4 + 1).ToString());
                        }
                        else if (elementList[i].eleType == ElementType.Triangle)
                        {
                            ansys_in.WriteLine("e , " + (elementList[i].newNode1 + 1).ToString()
                                + " , " + (elementList[i].newNode2 + 1).ToString() + " , " + (elementList[i].newNode3 + 1).ToString() + " , " + (elementList[i].newNode3 + 1).ToString());
                        }
                    }
                }
                else if (wallNr >= 0)
                {
                    // A local list that shadows the tmpWallNodes field. Numbering here uses
                    // nrSlabNodes and does not depend on nodeList.
                    List<Node> tmpWallNodes = new List<Node>();
                    PrepareMesh._wall tmpWall = _pm.preparedBuilding.floors[floor].walls[wallNr];

                    for (int i = 0, loopTo = cm_GetNumberOfNodes(); i < loopTo; i++)
                    {
                        Node tmpNode = null;
                        double tmpX = 0; double tmpY = 0;
                        cm_GetNode(i, ref tmpX, ref tmpY);
                        tmpNode = mapTo3D(tmpWall, tmpX, tmpY);
                        // Wall nodes in the file are numbered consecutively after every node
                        // written so far.
                        tmpNode.newNumber = nrSlabNodes + i;
                        tmpNode.orgNumber = i;
                        tmpWallNodes.Add(tmpNode);
                    }

                    List<Element> tmpWallElements = new List<Element>();
                    int k = elementList.Count;
                    for (int iQuad = 0, loopTo1 = cm_GetNumberOfQuads(); iQuad < loopTo1; iQuad++)
                    {
                        Element tmpEle = new Element();

                        tmpEle.eleType = ElementType.Quad;
                        cm_GetQuad(iQuad, ref tmpEle.node1, ref tmpEle.node2, ref tmpEle.node3, ref tmpEle.node4);
                        tmpEle.org_number = iQuad;

                        tmpEle.newNode1 = nrSlabNodes + tmpEle.node1;
                        tmpEle.newNode2 = nrSlabNodes + tmpEle.node2;
                        tmpEle.newNode3 = nrSlabNodes + tmpEle.node3;
                        tmpEle.newNode4 = nrSlabNodes + tmpEle.node4;
                        tmpEle.new_number = k + iQuad;
                        tmpEle.partOf = PartOf.Wall;
                        tmpEle.floorNr = floor;
                        tmpEle.wallNr = wallNr;
                        tmpWallElements.Add(tmpEle);
                    }

                    int l = elementList.Count;
                    for (int iTri = 0, loopTo2 = cm_GetNumberOfTriangles(); iTri < loopTo2; iTri++)
                    {
                        Element tmpEle = new Element();
                        tmpEle.eleType = ElementType.Triangle;
                        cm_GetTriangle(iTri, ref tmpEle.node1, ref tmpEle.node2, ref tmpEle.node3);
                        tmpEle.newNode1 = nrSlabNodes + tmpEle.node1;
                        tmpEle.newNode2 = nrSlabNodes + tmpEle.node2;
                        tmpEle.newNode3 = nrSlabNodes + tmpEle.node3;
                        tmpEle.org_number = iTri;
                        tmpEle.new_number = l + iTri;
                        tmpEle.partOf = PartOf.Wall;
                        tmpEle.floorNr = floor;
                        tmpEle.wallNr = wallNr;
                        tmpWallElements.Add(tmpEle);
                    }

                    ansys_in.WriteLine("!nodes");
                    for (int i = 0; i < tmpWallNodes.Count; i++)
                    {
                        ansys_in.WriteLine("n , " + (nrSlabNodes + i + 1).ToString() + " , " + (tmpWallNodes[i].x / 100d).ToString(dec_fm) + " , "
                          + (tmpWallNodes[i].y / 100d).ToString(dec_fm) + " , " + (tmpWallNodes[i].z / 100d).ToString(dec_fm));
                    }

                    ansys_in.WriteLine("!elements");
                    for (int i = 0; i < tmpWallElements.Count; i++)
                    {
                        if (tmpWallElements[i].eleType == ElementType.Quad)
                        {
                            ansys_in.WriteLine("e , " + (tmpWallElements[i].newNode1 + 1).ToString()
                                + " , " + (tmpWallElements[i].newNode2 + 1).ToString() + " , " + (tmpWallElements[i].newNode3 + 1).ToString() + " , " + (tmpWallElements[i].newNode4 + 1).ToString());
                        }
                        else if (tmpWallElements[i].eleType == ElementType.Triangle)
                        {
                            ansys_in.WriteLine("e , " + (tmpWallElements[i].newNode1 + 1).ToString()
                                + " , " + (tmpWallElements[i].newNode2 + 1).ToString() + " , " + (tmpWallElements[i].newNode3 + 1).ToString() + " , " + (tmpWallElements[i].newNode3 + 1).ToString());
                        }
                    }

                    // Moves the offset past this wall's nodes for the next file.
                    nrSlabNodes += cm_GetNumberOfNodes();
                }
                else if (supNr >= 0)
                {
                    // The support element is the last one MeshSupport appended before calling this
                    // method.
                    Element tmpEle = elementList[elementList.Count - 1];
                    Node n1 = nodeList[tmpEle.newNode1];
                    Node n2 = nodeList[tmpEle.newNode2];
                    ansys_in.WriteLine("!nodes");
                    // nrSlabNodes is advanced before each node, and each node is written with the
                    // advanced value plus one. Starting from 100, the nodes are 102 and 103, and
                    // the element line names 102 and 103.
                    nrSlabNodes++;
                    ansys_in.WriteLine("n , " + (nrSlabNodes + 1).ToString() + " , " + (n1.x / 100d).ToString(dec_fm) + " , "
                        + (n1.y / 100d).ToString(dec_fm) + " , " + (n1.z / 100d).ToString(dec_fm));
                    nrSlabNodes++;
                    ansys_in.WriteLine("n , " + (nrSlabNodes + 1).ToString() + " , " + (n2.x / 100d).ToString(dec_fm) + " , "
                        + (n2.y / 100d).ToString(dec_fm) + " , " + (n2.z / 100d).ToString(dec_fm));
                    ansys_in.WriteLine("!elements");
                    ansys_in.WriteLine("e , " + nrSlabNodes.ToString() + " , " + (nrSlabNodes + 1).ToString());
                }

                ansys_in.Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
