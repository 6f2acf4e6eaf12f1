/*
 * Defines the two segment kinds an edge can be built from, and CurveEdge, which ties a named edge
 * to a surface member, its nodes and its segments. Segment follows the registry pattern: each
 * instance registers under its trimmed lower-cased name. Strings convert implicitly to the
 * matching instance, or to null with an error logged against the curve-edge worksheet. CurveEdge
 * checks its arguments on construction and compares by value.
 */
using System;
using System.Collections.Generic;
using NLog;
using static SAF.Data;

namespace SAF {
   public class Segment {

      #region STATIC
      /// <summary>
      /// Declared before LINE and CIRCULAR_ARC so it exists when their constructors add to it.
      /// </summary>
      private static readonly SortedList<string, Segment> Values = new SortedList<string, Segment>();
      #endregion STATIC

      #region SEGMENT LIST
      public static readonly Segment LINE = new Segment("Line");
      public static readonly Segment CIRCULAR_ARC = new Segment("Circular Arc");
      #endregion SEGMENT LIST

      #region MAIN BODY

      #region OBJECT
      private readonly string Name;

      private Segment(string name) {
         Name = name;
         Values.Add(name.Trim().ToLower(), this);
      }
      #endregion OBJECT

      #endregion MAIN BODY

      #region CONVERSION
      public static explicit operator string(Segment type) {
         return type.Name;
      }
      /// <summary>
      /// Blank input returns null silently. "circular arc" and " Circular Arc " both give
      /// CIRCULAR_ARC, and anything else logs an error and returns null.
      /// </summary>
      public static implicit operator Segment(string name) {
         if (string.IsNullOrWhiteSpace(name)) { return null; }
         try {
            return Values[name.Trim().ToLower()];
         } catch (KeyNotFoundException) {
            #region LOG
            var eventInfo = new LogEventInfo(LogLevel.Error, Log.Name, string.Format(Properties.strings.ce_segment_not_defined, name, SafVersionString));
            eventInfo.Properties[LogPropWS] = CurveEdge.Worksheet;
            eventInfo.Properties[LogPropID] = name;
            Log.Log(eventInfo);
            #endregion LOG
            return null;
         }
      }
      #endregion CONVERSION
   }

   public class CurveEdge : IEquatable<CurveEdge> {
      #region WS-VALUES

      public string Id { get; set; } = "";
      /// <summary>
      /// Rejects a null or whitespace-only name, and a null member, node list or segment list. The
      /// lists are kept as passed, not copied, and an empty list is accepted.
      /// </summary>
      public CurveEdge(string name, SurfaceMember member2D, List<Node> nodes, List<Segment> segments) {
         #region EXCEPTIONS
         this.Name = name ?? throw new ArgumentNullException("name");
         if (string.IsNullOrWhiteSpace(name)) { throw new ArgumentException("Name of CurveEdge must not be empty or whitespace."); }
         this.Member2D = member2D ?? throw new ArgumentNullException("member2D");
         this.Nodes = nodes ?? throw new ArgumentNullException("nodes");
         this.Segments = segments ?? throw new ArgumentNullException("segments");
         #endregion EXCEPTIONS
      }

      public string Name { get; set; }
      public SurfaceMember Member2D { get; set; }
      public List<Node> Nodes { get; set; }
      public List<Segment> Segments { get; set; }

      #endregion WS-VALUES

      #region EQUATES
      public override bool Equals(object obj) {
         return Equals(obj as CurveEdge);
      }

      public bool Equals(CurveEdge other) {
         return other != null &&
                Name == other.Name &&
                Member2D == other.Member2D &&
                Lists.AreEqual(Nodes, other.Nodes) &&
                Lists.AreEqual(Segments, other.Segments) &&
                Id == other.Id;
      }

      /// <summary>
      /// Hashes only the node and segment counts, not their elements, so edges that differ only in
      /// which nodes or segments they hold share a hash; Equals still compares the lists
      /// themselves.
      /// </summary>
      public override int GetHashCode() {
         var hashCode = -1526983356;
         hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
         hashCode = hashCode * -1521134295 + EqualityComparer<SurfaceMember>.Default.GetHashCode(Member2D);
         hashCode = hashCode * -1521134295 + (Nodes?.Count ?? 0);
         hashCode = hashCode * -1521134295 + (Segments?.Count ?? 0);
         hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Id);
         return hashCode;
      }

      public static bool operator ==(CurveEdge left, CurveEdge right) {
         return EqualityComparer<CurveEdge>.Default.Equals(left, right);
      }

      public static bool operator !=(CurveEdge left, CurveEdge right) {
         return !(left == right);
      }
      #endregion EQUATES

      #region OBJECT 

      public static string Worksheet { get; } = "StructuralCurveEdge";

      #endregion OBJECT
   }    
}
