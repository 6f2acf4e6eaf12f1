/*
 * Represents a curve member whose section varies along its length, described by a name, a list of
 * cross-sections, a list of span values and an alignment. The constructor rejects null arguments,
 * and equality and hashing work on the same four properties.
 */
using System;
using System.Collections.Generic;

namespace SAF
{
    // Class definition
    public class CurveMemberVarying : IEquatable<CurveMemberVarying>
    {
        /// <summary>
        /// Alignment's log entries for unknown alignment names also use this as their worksheet.
        /// </summary>
        public static string Worksheet = "StructuralCurveMemberVarying";

        // Constructor
        public CurveMemberVarying(
                          string name,
                          List<CrossSection>
                          crossSections,
                          List<double> spans,
                          Alignment alignment)
        {
            // Only nulls are rejected, so an empty name or empty lists are accepted. The lists are
            // stored by reference, so later changes made by the caller show through here.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            CrossSections = crossSections ?? throw new ArgumentNullException(nameof(crossSections));
            Spans = spans ?? throw new ArgumentNullException(nameof(spans));
            // An Alignment that came from a failed string conversion is null, and so it throws
            // here.
            Alignment = alignment ?? throw new ArgumentNullException(nameof(alignment));
        }

        // --- Properties ---
        public string Name { get; set; }
        public List<CrossSection> CrossSections { get; set; }
        public List<double> Spans { get; set; }
        public Alignment Alignment { get; set; }

        // Check equality
        public override bool Equals(object obj)
        {
            return Equals(obj as CurveMemberVarying);
        }

        public bool Equals(CurveMemberVarying other)
        {
            // Alignment == compares references, which works because each alignment name has a
            // single registered instance.
            return other != null &&
                   Name == other.Name &&
                   Lists.AreEqual(CrossSections, other.CrossSections) &&
                   Lists.AreEqual(Spans, other.Spans) &&
                   Alignment == other.Alignment;
        }

        public override int GetHashCode()
        {
            int hashCode = -594704847;
            // Name and Alignment hash as in Equals; a null reference contributes 0.
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            // Lists are hashed by their element count, which agrees with Equals comparing their contents.
            hashCode = hashCode * -1521134295 + (CrossSections?.Count ?? 0);
            // Example: two members with the same name and alignment and two spans each hash the
            // same even if the span values differ; Equals then tells them apart.
            hashCode = hashCode * -1521134295 + (Spans?.Count ?? 0);
            hashCode = hashCode * -1521134295 + EqualityComparer<Alignment>.Default.GetHashCode(Alignment);
            return hashCode;
        }

        // Equality operators
        public static bool operator ==(CurveMemberVarying left, CurveMemberVarying right)
        {
            return EqualityComparer<CurveMemberVarying>.Default.Equals(left, right);
        }

        public static bool operator !=(CurveMemberVarying left, CurveMemberVarying right)
        {
            return !(left == right);
        }
    }
}
