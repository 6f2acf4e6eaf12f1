/*
 * Represents one structural curve member: a named element with a cross-section, an ordered node
 * list and the segments between them. It also carries local-axis, eccentricity, layer and display
 * settings. The constructor validates the required references and derives the begin node, end node
 * and overall shape from the lists it receives. Other values such as Length and InternalNodes are
 * left for callers to set. Equality covers every property and compares lists element by element
 * through Lists; the hash follows the same fields, so equal members hash alike.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SAF
{
    public class CurveMember : IEquatable<CurveMember>, ILogableSafObject
    {
        /// <summary>
        /// Exposes the worksheet name and the member name through the logging interface's
        /// properties.
        /// </summary>
        public string LogWS => Worksheet;

        public string LogID => Name;

        public static string Worksheet { get; } = "StructuralCurveMember";

        public string Type { get; set; } = "General";

        public string ParentID { get; set; } = "";

        public SystemLine SystemLine { get; set; } = SystemLine.CENTRE;

        /// <summary>
        /// Defaults to the worksheet name; Equals treats a member with a changed layer as a
        /// different member.
        /// </summary>
        public string Layer { get; set; } = "StructuralCurveMember";

        public AnalysisBehavior_Curve BehaviourInAnalysis { get; set; } = AnalysisBehavior_Curve.STANDARD;

        public string Id { get; set; } = "";

        public CurveMember(string name,
                           CrossSection crossSection,
                           List<Node> nodes,
                           List<Segment> segments,
                           double lcs_x,
                           double lcs_y,
                           double lcs_Z,
                           Dictionary<string, Node> allNodes)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            // Runs after the null check, so a null name gives ArgumentNullException and "  " gives
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("Name of CurveMember must not be empty or whitespace.");
            }
            CrossSection = crossSection ?? throw new ArgumentNullException(nameof(crossSection));
            Nodes = nodes ?? throw new ArgumentNullException(nameof(nodes));
            Segments = segments ?? throw new ArgumentNullException(nameof(segments));
            LCS_X = lcs_x;
            LCS_Y = lcs_y;
            LCS_Z = lcs_Z;
            // Begin and end nodes come from the first and last entries of the nodes list; the
            // list must hold at least one entry or First throws.
            BeginNode = Nodes.First();
            // For a single-node list the begin and end node are the same object.
            EndNode = Nodes.Last();
            // Several segments make a polyline, and exactly one segment is cast to its own shape.
            // An empty segments list fails at segments[0] with ArgumentOutOfRangeException.
            GeometricalShape = Segments.Count > 1 ? GeometricalShape.POLYLINE : (GeometricalShape)segments[0];
        }

        // --- Properties ---
        public string Name { get; set; }

        public CrossSection CrossSection { get; set; }
        public string ArbitraryDefinition { get; set; }
        public List<Node> Nodes { get; set; }
        public List<Segment> Segments { get; set; }
        public Node BeginNode { get; set; }
        public Node EndNode { get; set; }
        /// <summary>
        /// The constructor never sets this, so it stays null until assigned; Equals and GetHashCode
        /// pass it to Lists as it is.
        /// </summary>
        public List<Node> InternalNodes { get; set; }

        /// <summary>
        /// Not computed from the nodes; it stays 0 unless a caller sets it.
        /// </summary>
        public double Length { get; set; }
        public GeometricalShape GeometricalShape { get; set; }
        public LCS_Curve LCS { get; set; }
        public double LCS_Rot { get; set; }
        public double LCS_X { get; set; }
        public double LCS_Y { get; set; }
        public double LCS_Z { get; set; }
        public double Eccentricity_ey { get; set; }
        public double Eccentricity_ez { get; set; }
        /// <summary>
        /// Nullable, so two members with no colour compare equal, and a missing colour hashes as 0.
        /// </summary>
        public Color? Color { get; set; }

        // Check equality
        public override bool Equals(object obj)
        {
            return Equals(obj as CurveMember);
        }

        public Node GetTopNode()
        {
            // OrderBy sorts by Z ascending and is stable, so Last returns the highest node and,
            // among equal heights, the one listed last. For example, Z values 0, 3, 3 return the
            // third node. An empty Nodes list makes Last throw InvalidOperationException.
            return Nodes.OrderBy(node => node.Z).Last();
        }

        public bool Equals(CurveMember other)
        {
            // Doubles are compared exactly, so coordinates, rotation or eccentricities that differ
            // even in the last bit make members unequal. Class-typed properties such as
            // CrossSection and the nodes use their own == operators.
            return other != null &&
                   Name == other.Name &&
                   Type == other.Type &&
                   CrossSection == other.CrossSection &&
                   ArbitraryDefinition == other.ArbitraryDefinition &&
                   Lists.AreEqual(Nodes, other.Nodes) &&
                   Lists.AreEqual(Segments, other.Segments) &&
                   BeginNode == other.BeginNode &&
                   EndNode == other.EndNode &&
                   Lists.AreEqual(InternalNodes, other.InternalNodes) &&
                   Length == other.Length &&
                   GeometricalShape == other.GeometricalShape &&
                   ParentID == other.ParentID &&
                   LCS == other.LCS &&
                   LCS_Rot == other.LCS_Rot &&
                   LCS_X == other.LCS_X &&
                   LCS_Y == other.LCS_Y &&
                   LCS_Z == other.LCS_Z &&
                   SystemLine == other.SystemLine &&
                   Eccentricity_ey == other.Eccentricity_ey &&
                   Eccentricity_ez == other.Eccentricity_ez &&
                   Layer == other.Layer &&
                   BehaviourInAnalysis == other.BehaviourInAnalysis &&
                   Color == other.Color &&
                   Id == other.Id;
        }

        /// <summary>
        /// Built from the same fields as Equals; list properties are hashed by their elements, so
        /// equal lists held in different instances give the same hash code.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 611803882;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Type);
            hashCode = hashCode * -1521134295 + EqualityComparer<CrossSection>.Default.GetHashCode(CrossSection);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ArbitraryDefinition);
            hashCode = hashCode * -1521134295 + Lists.Hash(Nodes);
            hashCode = hashCode * -1521134295 + Lists.Hash(Segments);
            hashCode = hashCode * -1521134295 + EqualityComparer<Node>.Default.GetHashCode(BeginNode);
            hashCode = hashCode * -1521134295 + EqualityComparer<Node>.Default.GetHashCode(EndNode);
            hashCode = hashCode * -1521134295 + Lists.Hash(InternalNodes);
            hashCode = hashCode * -1521134295 + Length.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<GeometricalShape>.Default.GetHashCode(GeometricalShape);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ParentID);
            hashCode = hashCode * -1521134295 + EqualityComparer<LCS_Curve>.Default.GetHashCode(LCS);
            hashCode = hashCode * -1521134295 + LCS_Rot.GetHashCode();
            hashCode = hashCode * -1521134295 + LCS_X.GetHashCode();
            hashCode = hashCode * -1521134295 + LCS_Y.GetHashCode();
            hashCode = hashCode * -1521134295 + LCS_Z.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<SystemLine>.Default.GetHashCode(SystemLine);
            hashCode = hashCode * -1521134295 + Eccentricity_ey.GetHashCode();
            hashCode = hashCode * -1521134295 + Eccentricity_ez.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Layer);
            hashCode = hashCode * -1521134295 + EqualityComparer<AnalysisBehavior_Curve>.Default.GetHashCode(BehaviourInAnalysis);
            hashCode = hashCode * -1521134295 + Color.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Id);
            return hashCode;
        }

        // Equality operators
        public static bool operator ==(CurveMember left, CurveMember right)
        {
            // Goes through the default comparer, as for Model, so null operands are handled before
            // Equals is called.
            return EqualityComparer<CurveMember>.Default.Equals(left, right);
        }

        public static bool operator !=(CurveMember left, CurveMember right)
        {
            return !(left == right);
        }
    }
}
