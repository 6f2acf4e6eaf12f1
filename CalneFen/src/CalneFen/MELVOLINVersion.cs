/*
 * Holds a Major.Minor version with a release date. Ordering, equality and hashing look only at
 * Major and Minor, so two versions with equal numbers but different dates are equal. CompareTo
 * carries the ordering, and the relational operators and Equals are built on it. The date is kept
 * as UTC in the public field that Json.NET writes, and is read back as local time through
 * ReleaseDate.
 */
using Newtonsoft.Json;
using System;

namespace CalneFen
{
    public class MELVOLINVersion : IComparable<MELVOLINVersion> , IEquatable<MELVOLINVersion>
    {
        /// <summary>
        /// Defaults to local midnight of a fixed base date, converted to UTC.
        /// </summary>
        public DateTime releaseDate = new DateTime(2000, 1, 1).ToUniversalTime();
        [JsonIgnore]
        public DateTime ReleaseDate
        {
            get { return releaseDate.ToLocalTime(); }
        }
        public int Major { get; set; }
        public int Minor { get; set; }

        public MELVOLINVersion(int major, int minor)
        {
            Major = major;
            Minor = minor;
        }
        public MELVOLINVersion(DateTime releaseDate, int major, int minor) : this(major, minor)
        {
            // ToUniversalTime treats a DateTime of Unspecified kind as local, so the release dates
            // listed in ReleaseVersions are stored as local midnight expressed in UTC.
            this.releaseDate = releaseDate.ToUniversalTime();
        }

        public static bool operator <(MELVOLINVersion lhs, MELVOLINVersion rhs) => lhs.CompareTo(rhs) < 0;
        public static bool operator >(MELVOLINVersion lhs, MELVOLINVersion rhs) => lhs.CompareTo(rhs) > 0;
        public static bool operator <=(MELVOLINVersion lhs, MELVOLINVersion rhs) => lhs.CompareTo(rhs) <= 0;
        public static bool operator >=(MELVOLINVersion lhs, MELVOLINVersion rhs) => lhs.CompareTo(rhs) >= 0;
        /// <summary>
        /// Binds to the static object.Equals, which gives true for two nulls, false when only one
        /// side is null, and otherwise calls the Equals override.
        /// </summary>
        public static bool operator ==(MELVOLINVersion lhs, MELVOLINVersion rhs) => Equals(lhs, rhs);
        public static bool operator !=(MELVOLINVersion lhs, MELVOLINVersion rhs) => !(lhs == rhs);
        /// <summary>
        /// Major decides and Minor breaks ties, so 4.10 sorts after 4.9; a null other throws.
        /// </summary>
        public int CompareTo(MELVOLINVersion other)
        {
            if (Major == other.Major)
            {
                return Minor.CompareTo(other.Minor);
            }
            return Major.CompareTo(other.Major);
        }

        public static bool Equals(CalneFen lhs, CalneFen rhs)
        {
            if (lhs is null)
            {
                return rhs is null;
            }

            return lhs.Equals(rhs);
        }

        public bool Equals(MELVOLINVersion other)
        {
            if (other is null)
            {
                return false;
            }

            return CompareTo(other) == 0;
        }

        public override string ToString()
        {
            return $"{Major}.{Minor}";
        }

        public override bool Equals(object other) => Equals(other as MELVOLINVersion);
        public override int GetHashCode() => (Major, Minor).GetHashCode();
    }
}
