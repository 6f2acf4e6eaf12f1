using System;
using System.Collections.Generic;

namespace SAF
{
    /// <summary>
    /// Class representing surface opening in Scia.Esa.Ext.
    /// </summary>
    public class SurfaceMemberOpening : IEquatable<SurfaceMemberOpening>
    {
        /// <summary>
        /// Mandatory. Name of surface, e.g. S1234.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Mandatory. Parent surface of surface opening, represented as class in Scia.Esa.Ext.
        /// </summary>
        public SurfaceMember ParentSurface { get; set; }
        /// <summary>
        /// Mandatory. List of nodes inside surface.
        /// </summary>
        public List<Node> Nodes { get; set; }
        /// <summary>
        /// Mandatory. List of edge types, supposed to be in the same order as nodes. Represented as class in Scia.Esa.Ext.
        /// </summary>
        public List<EdgeType> Edges { get; set; }
        /// <summary>
        /// Optional. Comment in respective column of SAF.
        /// </summary>
        public string Id{ get; set; }

        /// <summary>
        /// Name, parent surface, nodes and edge types must be non-null. Id may stay null.
        /// </summary>
        public SurfaceMemberOpening(string name, SurfaceMember parentSurface, List<Node> nodes, List<EdgeType> edges)
        {
            this.Name = name ?? throw new ArgumentNullException(paramName: "name");
            this.ParentSurface = parentSurface ?? throw new ArgumentNullException(paramName: "parentSurface");
            this.Nodes = nodes ?? throw new ArgumentNullException(paramName: "nodes");
            this.Edges = edges ?? throw new ArgumentNullException(paramName: "edges");
        }

        #region Comparisons
        public override bool Equals(object obj)
        {
            return Equals(other: obj as SurfaceMemberOpening);
        }

        /// <summary>
        /// The parent surface is compared by content through the SurfaceMember == operator, so an
        /// opening on an equal copy of its surface is equal.
        /// </summary>
        public bool Equals(SurfaceMemberOpening other)
        {
            return other != (object)null &&
                   this.Name == other.Name &&
                   this.ParentSurface == other.ParentSurface &&
                   Lists.AreEqual(A: this.Nodes, B: other.Nodes) &&
                   Lists.AreEqual(A: this.Edges, B: other.Edges) &&
                   this.Id == other.Id;
        }

        /// <summary>
        /// Combines the same fields as Equals, in the same order.
        /// </summary>
        public override int GetHashCode()
        {
            int result = -300128023;
            result = result * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Name);
            result = result * -1521134295 + EqualityComparer<SurfaceMember>.Default.GetHashCode(this.ParentSurface);
            result = result * -1521134295 + (this.Nodes?.Count ?? 0);
            result = result * -1521134295 + (this.Edges?.Count ?? 0);
            result = result * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Id);
            return result;
        }

        /// <summary>
        /// Null-tolerant equality through EqualityComparer. Two nulls are equal.
        /// </summary>
        public static bool operator ==(SurfaceMemberOpening left, SurfaceMemberOpening right)
        {
            return EqualityComparer<SurfaceMemberOpening>.Default.Equals(x: left, y: right);
        }

        public static bool operator !=(SurfaceMemberOpening left, SurfaceMemberOpening right)
        {
            return !(left == right);
        }
        #endregion
    }
}
