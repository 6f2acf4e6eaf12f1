/*
 * Represents a structural material: a named quality of a given material type, with its elastic,
 * thermal and mass properties. The constructor requires a non-blank name, a non-blank quality and
 * a type, and stores the trimmed text. The numeric properties start at 0 and the optional text
 * properties at empty. Equality and hashing both cover every property, with the type compared by
 * instance.
 */
using System;
using System.Collections.Generic;

namespace SAF
{
    public class Material : IEquatable<Material>, ILogableSafObject
    {
        public string LogWS => Worksheet;

        public string LogID => Name;

        public static string Worksheet { get; } = "StructuralMaterial";

        /// <summary>
        /// Optional text, empty by default, and part of equality like every other property.
        /// </summary>
        public string DesignProperties { get; set; } = "";

        public string Id { get; set; } = "";

        public string SubType { get; set; } = "";

        public Material(string name,
                        MaterialType materialType,
                        string quality)
        {
            // Surrounding spaces are trimmed from quality and name, so blank values are rejected
            // below.
            quality = quality.Trim();
            // A null quality or name fails at Trim with NullReferenceException before the checks
            // below run.
            name = name.Trim();
            // Quality is tested first, so when both values are blank the quality message is the
            // one thrown.
            if (quality == string.Empty)
            {
                throw new ArgumentException("quality string is empty. \nA StructuralMaterial needs a non empty quality.");
            }
            if (name == string.Empty)
            {
                throw new ArgumentException("name string is empty. \nA StructuralMaterial needs a non empty name.");
            }
            // A type string that failed conversion arrives here as null and is reported as an
            // ArgumentException.
            if (materialType == null)
            {
                throw new ArgumentException("materialType is null. \nA StructuralMaterial needs a MaterialType.");
            }

            // Example: a name passed as " C30 " is stored as "C30".
            Name = name;
            Type = materialType;
            Quality = quality;
        }

        public double EModulus { get; set; }

        public double GModulus { get; set; }

        public string Name { get; set; }

        public double PoissonCoeff { get; set; }

        public string Quality { get; set; }

        public double ThermalExpansion { get; set; }

        public MaterialType Type { get; set; }

        public double UnitMass { get; set; }

        // Check equality
        public override bool Equals(object obj)
        {
            return Equals(obj as Material);
        }

        public bool Equals(Material other)
        {
            // Doubles compare exactly. Type compares by reference through the default comparer,
            // which matches by name because MaterialType's private constructor allows one instance
            // per name.
            return other != null &&
                   DesignProperties == other.DesignProperties &&
                   EModulus == other.EModulus &&
                   GModulus == other.GModulus &&
                   Id == other.Id &&
                   Name == other.Name &&
                   PoissonCoeff == other.PoissonCoeff &&
                   Quality == other.Quality &&
                   SubType == other.SubType &&
                   ThermalExpansion == other.ThermalExpansion &&
                   EqualityComparer<MaterialType>.Default.Equals(Type, other.Type) &&
                   UnitMass == other.UnitMass;
        }

        public override int GetHashCode()
        {
            // Uses the same fields as Equals, in the same order, so equal materials give equal
            // codes.
            int hashCode = 226381041;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DesignProperties);
            hashCode = hashCode * -1521134295 + EModulus.GetHashCode();
            hashCode = hashCode * -1521134295 + GModulus.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Id);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + PoissonCoeff.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Quality);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SubType);
            hashCode = hashCode * -1521134295 + ThermalExpansion.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<MaterialType>.Default.GetHashCode(Type);
            hashCode = hashCode * -1521134295 + UnitMass.GetHashCode();
            return hashCode;
        }

        // Equality operators
        public static bool operator ==(Material left, Material right)
        {
            return EqualityComparer<Material>.Default.Equals(left, right);
        }

        public static bool operator !=(Material left, Material right)
        {
            return !(left == right);
        }
    }
}
