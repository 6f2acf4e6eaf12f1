/*
 * Defines the fixed vocabularies a structural surface member is described with: thickness type,
 * system plane position, edge type, local coordinate system definition, shape and analysis
 * behaviour. Each is a class with a closed set of named instances, registered by trimmed lowercase
 * name when the static constructor runs. Text converts implicitly to these types by that
 * normalized lookup. An unknown name is logged against the surface worksheet and becomes null, so
 * reading continues. SurfaceMember holds these values together with its nodes and thicknesses,
 * rejects missing required inputs in its constructor, answers Z-based questions about its nodes,
 * and implements value equality across all its properties with a matching hash.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SAF
{
    /// <summary>
    /// Class representing thickness type in SurfaceMember.
    /// </summary>
    public class ThicknessType
    {
        /// <summary>
        /// Each of these instances is created exactly once by the static constructor. With no
        /// equality override in this class, == between two of them is a reference comparison, and
        /// that holds because every name maps to one object.
        /// </summary>
        public static readonly ThicknessType CONSTANT;
        public static readonly ThicknessType GLOBAL_X;
        public static readonly ThicknessType GLOBAL_Y;
        public static readonly ThicknessType GLOBAL_Z;
        public static readonly ThicknessType LOCAL_X;
        public static readonly ThicknessType LOCAL_Y;
        public static readonly ThicknessType Dir_XY;
        public static readonly ThicknessType RADIALLY;

        /// <summary>
        /// Registry keyed by trimmed, lowercased display name, e.g. "Variable in global X" is
        /// stored under "variable in global x". Static field initializers run before the static
        /// constructor body, so this list already exists when the constructor calls below add to
        /// it.
        /// </summary>
        private static readonly SortedList<string, ThicknessType> Values = new();
        /// <summary>
        /// Display text exactly as given, with its original casing, returned by the explicit string
        /// conversion.
        /// </summary>
        private readonly string Name;

        /// <summary>
        /// Because the instance constructor is private, this block fixes the full set of values; no
        /// other code can add one.
        /// </summary>
        static ThicknessType()
        {
            CONSTANT = new ThicknessType(name: "Constant");
            GLOBAL_X = new ThicknessType(name: "Variable in global X");
            GLOBAL_Y = new ThicknessType(name: "Variable in global Y");
            GLOBAL_Z = new ThicknessType(name: "Variable in global Z");
            LOCAL_X = new ThicknessType(name: "Variable in local X");
            LOCAL_Y = new ThicknessType(name: "Variable in local Y");
            Dir_XY = new ThicknessType(name: "Variable in direction XY");
            RADIALLY = new ThicknessType(name: "Variable radially");
        }

        #region Constructors
        private ThicknessType(string name)
        {
            this.Name = name;
            // SortedList.Add throws ArgumentException on a duplicate key, so two names that differ
            // only in case or outer spaces could not both be registered.
            Values.Add(key: name.Trim().ToLower(), value: this);
        }
        #endregion

        #region Type conversion
        /// <summary>
        /// Gives back the display name, so (string)ThicknessType.LOCAL_X converted back through the
        /// implicit operator yields the same LOCAL_X instance.
        /// </summary>
        public static explicit operator string(ThicknessType type) => type.Name;

        /// <summary>
        /// Turns input text into a registered instance, ignoring case and surrounding spaces: "
        /// variable in LOCAL y " returns LOCAL_Y.
        /// </summary>
        public static implicit operator ThicknessType(string name)
        {
            // Null, empty and whitespace-only text all count as "no value" here and return null
            // without any log entry.
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            try
            {
                // The SortedList indexer throws KeyNotFoundException for an unknown key, and the
                // catch below turns that into a logged error instead of a failure.
                return Values[key: name.Trim().ToLower()];
            }
            catch (KeyNotFoundException ex)
            {
                // The message is filled with the unrecognized text and the SAF version string.
                NLog.LogEventInfo logMsg = new(level: NLog.LogLevel.Error, loggerName: Data.Log.Name,
                    message: string.Format(Properties.strings.sf_thickness_type_not_defined, name, Data.SafVersionString));
                // Tags the event with the surface worksheet name and the offending text, the same
                // pair of values that ILogableSafObject exposes as LogWS and LogID.
                logMsg.Properties[key: Data.LogPropWS] = SurfaceMember.Worksheet;
                logMsg.Properties[key: Data.LogPropID] = name;

                NLog.Logger logger = Data.Log;
                logger.Log(logMsg);

                //return null as if creating default surface
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Class representing plane position type in SurfaceMember.
    /// </summary>
    public class PlanePosition
    {
        /// <summary>
        /// Three positions of the system plane relative to the surface thickness; SurfaceMember
        /// starts at BOTTOM unless set otherwise.
        /// </summary>
        public static readonly PlanePosition BOTTOM;
        public static readonly PlanePosition CENTRE;
        public static readonly PlanePosition TOP;

        /// <summary>
        /// Same normalized registry as ThicknessType, holding the keys "bottom", "centre" and
        /// "top".
        /// </summary>
        private static readonly SortedList<string, PlanePosition> Values = new();
        private readonly string Name;

        static PlanePosition()
        {
            BOTTOM = new PlanePosition(name: "Bottom");
            CENTRE = new PlanePosition(name: "Centre");
            TOP = new PlanePosition(name: "Top");
        }

        #region Constructors
        private PlanePosition(string name)
        {
            this.Name = name;
            Values.Add(key: name.Trim().ToLower(), value: this);
        }
        #endregion

        #region Type conversion
        public static explicit operator string(PlanePosition type) => type.Name;

        /// <summary>
        /// Maps text to a plane position ignoring case and outer spaces, e.g. "TOP" returns TOP.
        /// </summary>
        public static implicit operator PlanePosition(string name)
        {
            // Only null short-circuits here. A blank string is trimmed to an empty key, misses the
            // lookup and is logged as undefined.
            if (name == null)
            {
                return null;
            }

            try
            {
                return Values[key: name.Trim().ToLower()];
            }
            catch (KeyNotFoundException ex)
            {
                NLog.LogEventInfo logMsg = new(level: NLog.LogLevel.Error, loggerName: Data.Log.Name,
                    message: string.Format(Properties.strings.sf_planepos_not_defined, name, Data.SafVersionString));
                // The worksheet tag is the shared SurfaceMember worksheet name, even though the
                // text may come from any caller.
                logMsg.Properties[key: Data.LogPropWS] = SurfaceMember.Worksheet;
                logMsg.Properties[key: Data.LogPropID] = name;

                NLog.Logger logger = Data.Log;
                logger.Log(logMsg);

                //return null as if creating default surface
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Class representing edge type in SurfaceMember.
    /// </summary>
    public class EdgeType
    {
        /// <summary>
        /// Named edge kinds of a surface outline; the spline kinds are reached through SPLINE
        /// instead of fixed fields.
        /// </summary>
        public static readonly EdgeType LINE;
        public static readonly EdgeType CIRCULAR_ARC;
        public static readonly EdgeType CIRCLE_3PTS;
        public static readonly EdgeType CIRCLE_1PT;
        public static readonly EdgeType PARABOLIC_ARC;
        public static readonly EdgeType BEZIER;
        /// <summary>
        /// SPLINE is not an EdgeType itself but an indexer object: EdgeType.SPLINE[4] yields the
        /// edge type named "Spline-4".
        /// </summary>
        public static readonly _EdgeTypeSpline SPLINE;
        /// <summary>
        /// Holds every EdgeType built so far, including spline orders, keyed by trimmed lowercase
        /// name such as "circle by 3 points" or "spline-3".
        /// </summary>
        private static readonly SortedList<string, EdgeType> Values = new();
        private readonly string Name;
        /// <summary>
        /// SPLINE is created last; building it creates the "Spline-3" and "Spline-5" edge types,
        /// which also enter Values under "spline-3" and "spline-5".
        /// </summary>
        static EdgeType()
        {
            LINE = new EdgeType(name: "Line");
            CIRCULAR_ARC = new EdgeType(name: "Circular Arc");
            CIRCLE_3PTS = new EdgeType(name: "Circle by 3 points");
            CIRCLE_1PT = new EdgeType(name: "Circle and Point");
            PARABOLIC_ARC = new EdgeType(name: "Parabolic Arc");
            BEZIER = new EdgeType(name: "Bezier");
            SPLINE = new _EdgeTypeSpline();
        }

        /// <summary>
        /// Indexer wrapper that maps a spline order to its EdgeType, creating each order once on
        /// demand.
        /// </summary>
        public class _EdgeTypeSpline
        {
            /// <summary>
            /// Cache from spline order to its edge type, so asking twice for the same order returns
            /// the same object.
            /// </summary>
            static SortedList<int, EdgeType> Splines;

            static _EdgeTypeSpline()
            {
                Splines = new();
            }

            internal _EdgeTypeSpline()
            {
                // Assigns a new list over the one made by the static constructor, then pre-creates
                // orders 3 and 5.
                Splines = new();
                Splines.Add(key: 3, value: new EdgeType(name: $"Spline-{3}"));
                Splines.Add(key: 5, value: new EdgeType(name: $"Spline-{5}"));
            }

            /// <summary>
            /// The first request for an order creates and caches it; e.g. SPLINE[7] builds
            /// "Spline-7", which also registers "spline-7" in EdgeType.Values, and later calls
            /// return that object. No range check is made, so any integer is accepted.
            /// </summary>
            public EdgeType this[int index]
            {
                get
                {
                    if (!Splines.ContainsKey(key: index))
                        Splines.Add(key: index, value: new EdgeType(name: $"Spline-{index}"));
                    return Splines[key: index];
                }
            }
        }
        #region Constructors
        private EdgeType(string name)
        {
            this.Name = name;
            Values.Add(key: name.Trim().ToLower(), value: this);
        }
        #endregion

        #region Type conversion
        public static explicit operator string(EdgeType type) => type.Name;

        /// <summary>
        /// Maps text to an edge type; spline names are resolved by their order, all others by the
        /// normalized registry.
        /// </summary>
        public static implicit operator EdgeType(string name)
        {
            if (name == null)
            {
                return null;
            }

            try
            {
                // Only text beginning with "Spline-" in exactly this case takes the spline path.
                if (name.StartsWith(value: "Spline-"))
                {
                    // Split('-')[1] is the text between the first and the second dash, so
                    // "Spline-4" gives order 4 and returns SPLINE[4].
                    int order = int.Parse(s: name.Split('-')[1]);
                    return SPLINE[order];
                }
                // All other names fall through to here, including lowercase "spline-3", which is
                // found only for spline orders already created.
                return Values[key: name.Trim().ToLower()];
            }
            catch (KeyNotFoundException ex)
            {
                NLog.LogEventInfo logMsg = new(level: NLog.LogLevel.Error, loggerName: Data.Log.Name,
                    message: string.Format(Properties.strings.sf_edgetype_not_defined, name, Data.SafVersionString));
                // Unknown edge names are logged against the surface worksheet and the offending
                // text, then become null.
                logMsg.Properties[key: Data.LogPropWS] = SurfaceMember.Worksheet;
                logMsg.Properties[key: Data.LogPropID] = name;

                NLog.Logger logger = Data.Log;
                logger.Log(logMsg);

                //return null as if creating default surface
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Class representing type of local coordinate system definition in SurfaceMember.
    /// </summary>
    public class LCS_Surface
    {
        /// <summary>
        /// Three ways to define a surface's local axes; the LCS_X, LCS_Y and LCS_Z values on
        /// SurfaceMember carry the vector or point that goes with the chosen way.
        /// </summary>
        public static readonly LCS_Surface X_BY_VECTOR;
        public static readonly LCS_Surface Y_BY_VECTOR;
        public static readonly LCS_Surface TILT_BY_POINT;

        private static readonly SortedList<string, LCS_Surface> Values = new();
        private readonly string Name;

        static LCS_Surface()
        {
            // Registered under the keys "x by vector", "y by vector" and "tilt of vector defined
            // by point".
            X_BY_VECTOR = new LCS_Surface(name: "x by vector");
            Y_BY_VECTOR = new LCS_Surface(name: "y by vector");
            TILT_BY_POINT = new LCS_Surface(name: "Tilt of vector defined by point");
        }

        #region Constructors
        private LCS_Surface(string name)
        {
            this.Name = name;
            Values.Add(key: name.Trim().ToLower(), value: this);
        }
        #endregion

        #region Type conversion
        public static explicit operator string(LCS_Surface type) => type.Name;

        /// <summary>
        /// Maps text to an LCS definition ignoring case and outer spaces; only null skips the
        /// lookup.
        /// </summary>
        public static implicit operator LCS_Surface(string name)
        {
            if (name == null)
            {
                return null;
            }

            try
            {
                return Values[key: name.Trim().ToLower()];
            }
            catch (KeyNotFoundException ex)
            {
                NLog.LogEventInfo logMsg = new(level: NLog.LogLevel.Error, loggerName: Data.Log.Name,
                    message: string.Format(Properties.strings.sf_lcsType_not_defined, name, Data.SafVersionString));
                logMsg.Properties[key: Data.LogPropWS] = SurfaceMember.Worksheet;
                logMsg.Properties[key: Data.LogPropID] = name;

                NLog.Logger logger = Data.Log;
                logger.Log(logMsg);

                //return null as if creating default surface
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Flat or curved surface geometry, built on the same registry and string conversion pattern as
    /// the types above; SurfaceMember defaults to FLAT.
    /// </summary>
    public class Shape
    {
        public static readonly Shape FLAT;
        public static readonly Shape CURVED;

        private static readonly SortedList<string, Shape> Values = new();
        private readonly string Name;
        static Shape()
        {
            FLAT = new Shape(name: "Flat");
            CURVED = new Shape(name: "Curved");
        }

        #region Constructors
        private Shape(string name)
        {
            this.Name = name;
            Values.Add(key: name.Trim().ToLower(), value: this);
        }
        #endregion

        #region Type conversion
        public static explicit operator string(Shape type) => type.Name;

        public static implicit operator Shape(string name)
        {
            // Only null short-circuits; blank or unknown text is logged and returns null.
            if (name == null) return null;

            try
            {
                return Values[key: name.Trim().ToLower()];
            }
            catch (KeyNotFoundException ex)
            {
                NLog.LogEventInfo logMsg = new(level: NLog.LogLevel.Error, loggerName: Data.Log.Name,
                    message: string.Format(Properties.strings.sf_shape_not_defined, name, Data.SafVersionString));
                logMsg.Properties[key: Data.LogPropWS] = SurfaceMember.Worksheet;

                NLog.Logger logger = Data.Log;
                logger.Log(logMsg);

                //return null as if creating default surface
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Class representing behavior in analysis of SurfaceMember.
    /// </summary>
    public class AnalysisBehavior_Surface
    {
        /// <summary>
        /// Behaviour of a surface in analysis; SurfaceMember defaults to ISOTROPIC.
        /// </summary>
        public static readonly AnalysisBehavior_Surface ISOTROPIC;
        public static readonly AnalysisBehavior_Surface ORTHOTROPIC;
        public static readonly AnalysisBehavior_Surface MEMBRANE;
        public static readonly AnalysisBehavior_Surface PRESS_ONLY;

        private static readonly SortedList<string, AnalysisBehavior_Surface> Values = new();
        private readonly string Name;

        static AnalysisBehavior_Surface()
        {
            ISOTROPIC = new AnalysisBehavior_Surface(name: "Isotropic");
            ORTHOTROPIC = new AnalysisBehavior_Surface(name: "Orthotropic");
            MEMBRANE = new AnalysisBehavior_Surface(name: "Membrane");
            PRESS_ONLY = new AnalysisBehavior_Surface(name: "Press only");
        }

        #region Constructors
        private AnalysisBehavior_Surface(string name)
        {
            this.Name = name;
            Values.Add(key: name.Trim().ToLower(), value: this);
        }
        #endregion

        #region Type conversion
        public static explicit operator string(AnalysisBehavior_Surface type) => type.Name;

        /// <summary>
        /// Case- and space-insensitive lookup, e.g. "press ONLY" returns PRESS_ONLY; unknown text
        /// is logged and returns null.
        /// </summary>
        public static implicit operator AnalysisBehavior_Surface(string name)
        {
            if (name == null) return null;

            try
            {
                return Values[key: name.Trim().ToLower()];
            }
            catch (KeyNotFoundException ex)
            {
                NLog.LogEventInfo logMsg = new(level: NLog.LogLevel.Error, loggerName: Data.Log.Name,
                    message: string.Format(Properties.strings.sf_anaBeh_not_defined, name, Data.SafVersionString));
                logMsg.Properties[key: Data.LogPropWS] = SurfaceMember.Worksheet;
                logMsg.Properties[key: Data.LogPropID] = name;

                NLog.Logger logger = Data.Log;
                logger.Log(logMsg);

                //return null as if creating default surface
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Class representing surface member in Scia.Esa.Ext.
    /// </summary>
    public class SurfaceMember : IEquatable<SurfaceMember>, ILogableSafObject
    {
        /// <summary>
        /// Mandatory.
        /// </summary>
        public string LogWS => Worksheet;
        /// <summary>
        /// Mandatory.
        /// </summary>
        public string LogID => Name;
        /// <summary>
        /// Mandatory. Name of surface, e.g. S1234.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Mandatory. Material represented as class in Scia.Esa.Ext.
        /// </summary>
        public Material Material { get; set; }
        /// <summary>
        /// Mandatory. Thickness type of surface.
        /// </summary>
        public string Type { get; set; } = "";
        /// <summary>
        /// Mandatory. List of thicknesses for respective thickness of surface.
        /// </summary>
        public List<double> Thicknesses { get; set; }
        /// <summary>
        /// Mandatory. Thickness type represented as class in Scia.Esa.Ext. Default: CONSTANT.
        /// </summary>
        public ThicknessType ThicknessType { get; set; } = SAF.ThicknessType.CONSTANT;
        /// <summary>
        /// Mandatory. System plane position represented as class in Scia.Esa.Ext. Default: Bottom.
        /// </summary>
        public PlanePosition SystemPlaneAt { get; set; } = PlanePosition.BOTTOM;
        /// <summary>
        /// Mandatory. List of surface nodes, supposed to be as ordered from neighbour to neighbour.
        /// </summary>
        public List<Node> Nodes { get; set; }
        /// <summary>
        /// Mandatory. List of internal nodes: Supposed to create openings.
        /// </summary>
        public List<Node> InternalNodes { get; set; } = new List<Node>();
        /// <summary>
        /// Mandatory. List of edges represented as class in Scia.Esa.Ext. Supposedly in the same order as nodes.
        /// </summary>
        public List<EdgeType> EdgeTypes { get; set; }
        /// <summary>
        /// Group in which will the surface be.
        /// </summary>
        public string ParentID { get; set; } = "";
        /// <summary>
        /// Layer the surface will be drawn in.
        /// </summary>
        public string Layer { get; set; } = "StructuralSurfaceMember";
        /// <summary>
        /// Shape of surface. Default: FLAT.
        /// </summary>
        public Shape Shape { get; set; } = Shape.FLAT;
        /// <summary>
        /// Mandatory. LCS Type represented as class in Scia.Esa.Ext.
        /// </summary>
        public LCS_Surface LCSType { get; set; }
        /// <summary>
        /// Mandatory. LCS x coord. Default: 0.
        /// </summary>
        public double LCS_X { get; set; } = 0;
        /// <summary>
        /// Mandatory. LCS y coord. Default: 0.
        /// </summary>
        public double LCS_Y { get; set; } = 0;
        /// <summary>
        /// Mandatory. LCS z coord. Default: 0.
        /// </summary>
        public double LCS_Z { get; set; } = 0;
        /// <summary>
        /// LCS parameter. Rotation angle in degrees. Default: 0.
        /// </summary>
        public double LCS_Rot { get; set; } = 0;
        /// <summary>
        /// Mandatory. Eccentricity. Default: 0.
        /// </summary>
        public double Eccentricity { get; set; } = 0;
        /// <summary>
        /// Behavior of material in analysis of surface. Default: ISOTROPIC.
        /// </summary>
        public AnalysisBehavior_Surface BehaviorInAnalysis { get; set; } = AnalysisBehavior_Surface.ISOTROPIC;
        /// <summary>
        /// Color of surface in Esa.Model.
        /// </summary>
        public Color? Color { get; set; }
        /// <summary>
        /// Used in export of data to SAF XML, comment to be displayed in Scia.Esa.ext.
        /// </summary>
        public string Id { get; set; } = "";

        /// <summary>
        /// Absolute tolerance on Z coordinates in the units Node.Z uses: two heights closer than
        /// 1e-10 count as the same level.
        /// </summary>
        private static readonly double EPS = 1e-10;

        /// <summary>
        /// Shared by every surface through LogWS and by all the string conversions above whenever
        /// they log an unknown name.
        /// </summary>
        public static string Worksheet { get; } = "StructuralSurfaceMember";

        /// <summary>
        /// Only these arguments are required. Thickness type, plane position, shape, behaviour,
        /// eccentricity and the other properties keep their initializer defaults until set. List
        /// contents and counts are not checked here, so Nodes and EdgeTypes may differ in length.
        /// </summary>
        public SurfaceMember(string name, Material material, List<double> thicknesses, List<Node> nodes, List<EdgeType> edgeTypes,
            LCS_Surface lcsType, double lcs_x, double lcs_y, double lcs_z)
        {
            //Exceptions
            Name = name ?? throw new ArgumentNullException(paramName: $"Name of {nameof(SurfaceMember)} cannot be null");
            // Reached only for non-null names; rejects "" and "   ", which the null check above
            // lets through.
            if (string.IsNullOrWhiteSpace(value: name))
            {
                throw new ArgumentException(message: $"Name of {nameof(SurfaceMember)} must not be null or whitespace.");
            }
            // Each required reference is checked in turn, so the first null argument decides which
            // exception is thrown.
            Material = material ?? throw new ArgumentNullException(paramName: $"Material of {nameof(SurfaceMember)} must not be null.");
            Thicknesses = thicknesses ?? throw new ArgumentNullException(paramName: $"Thicknesses of {nameof(SurfaceMember)} must not be null.");
            Nodes = nodes ?? throw new ArgumentNullException(paramName: $"Nodes of {nameof(SurfaceMember)} must not be null.");
            EdgeTypes = edgeTypes ?? throw new ArgumentNullException(paramName: $"EdgeTypes of {nameof(SurfaceMember)} must not be null.");
            LCSType = lcsType ?? throw new ArgumentNullException(paramName: $"LCSType of {nameof(SurfaceMember)} must not be null.");

            // Coordinates are stored as given, with no check against the chosen LCSType.
            LCS_X = lcs_x;
            LCS_Y = lcs_y;
            LCS_Z = lcs_z;
        }


        /// <summary>
        /// Determines whether the surface is horizontal.
        /// </summary>
        /// <returns>True if all nodes have the same Z-coordinate, false otherwise.</returns>
        public bool IsHorizontalSurface
        {
            get
            {
                // An empty outline is treated as not horizontal rather than trivially horizontal.
                if (Nodes.Count == 0)
                {
                    return false;
                }

                double firstZ = Nodes[index: 0].Z;
                // Each node is compared with the first node, not with its neighbours. Example: Z
                // values 2.0, 2.0 + 5e-11 and 2.0 - 5e-11 all lie within EPS of 2.0, so the result
                // is true.
                return Nodes.TrueForAll(match: node => Math.Abs(value: node.Z - firstZ) <= EPS);
            }
        }

        #region Idealization
        /// <summary>
        /// Returns the bottom nodes of the surface. If all nodes are at the same Z-coordinate, all nodes are returned.
        /// </summary>
        /// <returns>HashSet of bottom nodes</returns>
        public HashSet<Node> GetBottomNodes()
        {
            // Min throws InvalidOperationException on an empty sequence, so this needs at least
            // one node. Example: Z values 0, 0, 3 and 3 give a min of 0 and return the two nodes
            // at Z 0.
            double min = Nodes.Select(selector: node => node.Z).Min();
            // The HashSet drops duplicates according to Node's own equality and hash.
            return Nodes.Where(predicate: node => Math.Abs(value: node.Z - min) <= EPS).ToHashSet();
        }

        /// <summary>
        /// Returns the top nodes of the surface. If all nodes are at the same Z-coordinate, all nodes are returned.
        /// </summary>
        /// <returns>HashSet of top nodes</returns>
        public HashSet<Node> GetTopNodes()
        {
            // Mirror of GetBottomNodes using the highest Z; for the nodes at Z 0, 0, 3 and 3 it
            // returns the two nodes at Z 3, and it too needs a non-empty Nodes list.
            double max = Nodes.Select(selector: node => node.Z).Max();
            return Nodes.Where(predicate: node => Math.Abs(value: node.Z - max) <= EPS).ToHashSet();
        }
        #endregion

        #region Comparisons
        /// <summary>
        /// Anything that is not a SurfaceMember becomes null through "as" and is then rejected by
        /// the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.Equals(other: obj as SurfaceMember);
        }

        public bool Equals(SurfaceMember other)
        {
            if (other is null)
            {
                return false;
            }

            // Every property is compared, not just Name. The registry-backed types compare by
            // reference, which matches because each name resolves to a single instance.
            bool name = this.Name == other.Name;
            bool type = this.Type == other.Type;
            bool material = this.Material == other.Material;
            bool thicknessType = this.ThicknessType == other.ThicknessType;
            bool thicknesses = Lists.AreEqual(A: this.Thicknesses, B: other.Thicknesses);
            bool systemPlaneAt = this.SystemPlaneAt == other.SystemPlaneAt;
            bool nodes = Lists.AreEqual(A: this.Nodes, B: other.Nodes);
            bool internalNodes = Lists.AreEqual(A: this.InternalNodes, B: other.InternalNodes);
            bool edgeTypes = Lists.AreEqual(A: this.EdgeTypes, B: other.EdgeTypes);
            bool parentID = this.ParentID == other.ParentID;
            bool layer = this.Layer == other.Layer;
            bool lcstype = this.LCSType == other.LCSType;
            // Doubles are compared exactly here, with no EPS tolerance.
            bool lcs_x = this.LCS_X == other.LCS_X;
            bool lcs_y = this.LCS_Y == other.LCS_Y;
            bool lcs_z = this.LCS_Z == other.LCS_Z;
            bool lcs_rot = this.LCS_Rot == other.LCS_Rot;
            bool eccentricity = this.Eccentricity == other.Eccentricity;
            bool Shape = this.Shape == other.Shape;
            bool analysisBehavior = this.BehaviorInAnalysis == other.BehaviorInAnalysis;
            // Nullable Color uses lifted equality: two nulls are equal, a null and a color are
            // not.
            bool color = this.Color == other.Color;
            bool id = this.Id == other.Id;
            // Casting to object makes this a plain reference test, so it does not call the
            // overloaded != operator, which would route back through Equals.
            return other != (object)null && name && type && material && thicknessType && thicknesses && systemPlaneAt
                && nodes && internalNodes && edgeTypes && parentID && layer
                && lcstype && lcs_x && lcs_y && lcs_z && lcs_rot && eccentricity && Shape && analysisBehavior && color && id;
        }

        /// <summary>
        /// Folds each property in with a multiply-and-add step; the arithmetic wraps on overflow in
        /// the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 469976265;
            result = result * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Name);
            result = result * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Type);
            result = result * -1521134295 + EqualityComparer<Material>.Default.GetHashCode(this.Material);
            result = result * -1521134295 + EqualityComparer<ThicknessType>.Default.GetHashCode(this.ThicknessType);
            // Lists add only their Count, not their contents, and ?? 0 makes a null list hash the
            // same as an empty one.
            result = result * -1521134295 + (this.Thicknesses?.Count ?? 0);
            result = result * -1521134295 + EqualityComparer<PlanePosition>.Default.GetHashCode(this.SystemPlaneAt);
            result = result * -1521134295 + (this.Nodes?.Count ?? 0);
            result = result * -1521134295 + (this.InternalNodes?.Count ?? 0);
            result = result * -1521134295 + (this.EdgeTypes?.Count ?? 0);
            result = result * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.ParentID);
            result = result * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Layer);
            result = result * -1521134295 + EqualityComparer<LCS_Surface>.Default.GetHashCode(this.LCSType);
            result = result * -1521134295 + this.LCS_X.GetHashCode();
            result = result * -1521134295 + this.LCS_Y.GetHashCode();
            result = result * -1521134295 + this.LCS_Z.GetHashCode();
            result = result * -1521134295 + this.LCS_Rot.GetHashCode();
            result = result * -1521134295 + this.Eccentricity.GetHashCode();
            result = result * -1521134295 + EqualityComparer<Shape>.Default.GetHashCode(this.Shape);
            result = result * -1521134295 + EqualityComparer<AnalysisBehavior_Surface>.Default.GetHashCode(this.BehaviorInAnalysis);
            // A Color? without a value hashes to 0.
            result = result * -1521134295 + this.Color.GetHashCode();
            result = result * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Id);
            return result;
        }

        /// <summary>
        /// EqualityComparer.Default deals with nulls first: two nulls are equal, a single null is
        /// not, and otherwise it calls Equals(SurfaceMember).
        /// </summary>
        public static bool operator ==(SurfaceMember left, SurfaceMember right)
        {
            return EqualityComparer<SurfaceMember>.Default.Equals(x: left, y: right);
        }

        /// <summary>
        /// Defined as the negation of == so the two operators always agree.
        /// </summary>
        public static bool operator !=(SurfaceMember left, SurfaceMember right)
        {
            return !(left == right);
        }
        #endregion
    }
}
