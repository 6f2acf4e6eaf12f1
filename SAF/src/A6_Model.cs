/*
 * Holds the model-level header record of the worksheet named "Model", plus three lookup types that
 * turn text into fixed instances: cross-section local axes, global coordinate orientation and unit
 * system. Each lookup type registers every instance in a private sorted list as its static fields
 * initialize. The key is the instance name, trimmed and lower-cased, and the implicit conversion
 * from string searches that list. An unknown string is logged as an error against the Model
 * worksheet and becomes null instead of throwing. Model compares and hashes over all of its
 * properties, and its equality operators go through the default comparer.
 */
using NLog;
using SAF.Properties;
using System;
using System.Collections.Generic;

namespace SAF
{
    // class definition
    public class Model : IEquatable<Model>
    {
        // Constructors
        public Model(LCS_CrossSection lCS, string sAF_Version)
        {
            // LCS is required, and its null test runs before the version test, so a call with both
            // arguments null reports lCS.
            LCS = lCS ?? throw new ArgumentNullException(nameof(lCS));
            SAF_Version = sAF_Version ?? throw new ArgumentNullException(nameof(sAF_Version));
            // Only a non-null version reaches this check; empty or all-space text such as " " is
            // rejected here, while the other text properties may stay empty.
            if (string.IsNullOrWhiteSpace(sAF_Version))
            {
                throw new ArgumentException("SAF version of model must not be empty or whitespace.");
            }
        }

        // --- Properties ---
        public static string Worksheet { get; } = "Model";

        /// <summary>
        /// Nullable, so two models without a creation time compare equal, and this part hashes as
        /// 0.
        /// </summary>
        public DateTime? Created { get; set; }
        public string Description { get; set; } = "";
        public string Discipline { get; set; } = "";
        /// <summary>
        /// The constructor never sets this and it has no default, so it stays null until assigned;
        /// Equals and GetHashCode both accept null here.
        /// </summary>
        public CoordinateSystem GlobalCoords { get; set; }
        public string IgnoredGroups { get; set; } = "";
        public string IgnoredObjects { get; set; } = "";
        public DateTime? LastUpdate { get; set; }
        public string LevelOfDetail { get; set; } = "";
        public LCS_CrossSection LCS { get; set; }
        public string Name { get; set; } = "";
        public string Owner { get; set; } = "";
        public string RevisionNumber { get; set; } = "";
        public string SAF_Version { get; set; }
        public string SourceApplication { get; set; } = "";
        public string SourceCompany { get; set; } = "";
        public string SourceType { get; set; } = "";
        public string Status { get; set; } = "";
        /// <summary>
        /// Like GlobalCoords, this has no default and stays null until a caller assigns it.
        /// </summary>
        public UnitSystem SystemOfUnits { get; set; }

        // Check equality
        public override bool Equals(object obj)
        {
            // A null argument or one that is not a Model becomes null through the as cast, and the
            // typed overload then returns false.
            return Equals(obj as Model);
        }

        public bool Equals(Model other)
        {
            // Strings compare by ordinal value and nullable dates compare equal when both lack a
            // value. The three lookup-typed properties use reference equality, because those
            // classes do not override Equals. For LCS_CrossSection that still matches by name,
            // since each name has exactly one instance.
            return other != null &&
                   Created == other.Created &&
                   Description == other.Description &&
                   Discipline == other.Discipline &&
                   EqualityComparer<CoordinateSystem>.Default.Equals(GlobalCoords, other.GlobalCoords) &&
                   IgnoredGroups == other.IgnoredGroups &&
                   IgnoredObjects == other.IgnoredObjects &&
                   LastUpdate == other.LastUpdate &&
                   EqualityComparer<LCS_CrossSection>.Default.Equals(LCS, other.LCS) &&
                   LevelOfDetail == other.LevelOfDetail &&
                   Name == other.Name &&
                   Owner == other.Owner &&
                   RevisionNumber == other.RevisionNumber &&
                   SAF_Version == other.SAF_Version &&
                   SourceApplication == other.SourceApplication &&
                   SourceCompany == other.SourceCompany &&
                   SourceType == other.SourceType &&
                   Status == other.Status &&
                   EqualityComparer<UnitSystem>.Default.Equals(SystemOfUnits, other.SystemOfUnits);
        }

        public override int GetHashCode()
        {
            // For each property in turn, the running value is multiplied by a fixed factor and
            // that property's hash is added. The step order therefore shapes every code, but equal
            // models still hash alike.
            int hashCode = 622070378;
            // A DateTime? without a value hashes to 0, and the comparer calls below also give 0
            // for null references, so unset properties don't throw.
            hashCode = hashCode * -1521134295 + Created.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Description);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Discipline);
            hashCode = hashCode * -1521134295 + EqualityComparer<CoordinateSystem>.Default.GetHashCode(GlobalCoords);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(IgnoredGroups);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(IgnoredObjects);
            hashCode = hashCode * -1521134295 + LastUpdate.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<LCS_CrossSection>.Default.GetHashCode(LCS);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(LevelOfDetail);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Owner);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(RevisionNumber);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SAF_Version);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SourceApplication);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SourceCompany);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SourceType);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Status);
            hashCode = hashCode * -1521134295 + EqualityComparer<UnitSystem>.Default.GetHashCode(SystemOfUnits);
            return hashCode;
        }

        // Equality operators
        public static bool operator ==(Model left, Model right)
        {
            // EqualityComparer.Default returns true for two nulls and false when only one is null,
            // without calling Equals; otherwise it calls Equals(Model). That is why the "other !=
            // null" test inside Equals ends here instead of recursing.
            return EqualityComparer<Model>.Default.Equals(left, right);
        }

        public static bool operator !=(Model left, Model right)
        {
            // Defined as the negation of ==, so the two operators can never disagree.
            return !(left == right);
        }
    }

    // Class definition
    public class LCS_CrossSection
    {
        // List of acceptable values

        private static readonly SortedList<string, LCS_CrossSection> Values = new SortedList<string, LCS_CrossSection>();
        /// <summary>
        /// Static fields initialize in textual order and Values is declared first, so each
        /// constructor call here finds the list ready. An instance declared above Values would call
        /// Add on a null list during type initialization.
        /// </summary>
        public static readonly LCS_CrossSection ZYX = new LCS_CrossSection("ZYX");
        public static readonly LCS_CrossSection MINUS_Y_Z_X = new LCS_CrossSection("MinusYZX");
        public static readonly LCS_CrossSection MINUS_Z_MINUS_Y_X = new LCS_CrossSection("MinusZMinusYX");
        public static readonly LCS_CrossSection Y_MINUS_Z_X = new LCS_CrossSection("YMinusZX");
        public static readonly LCS_CrossSection Y_Z_MINUS_X = new LCS_CrossSection("YZMinusX");
        public static readonly LCS_CrossSection MINUS_Z_Y_MINUS_X = new LCS_CrossSection("MinusZYMinusX");
        public static readonly LCS_CrossSection MINUS_Y_MINUS_Z_MINUS_X = new LCS_CrossSection("MinusYMinusZMinusX");
        public static readonly LCS_CrossSection Z_MINUS_Y_MINUS_X = new LCS_CrossSection("ZMinusYMinusX");

        /// <summary>
        /// Keeps the original spelling, which the explicit string conversion returns. For example,
        /// "MinusYZX" is returned as is, while its lookup key is "minusyzx".
        /// </summary>
        private readonly string Name;

        // Contructor
        private LCS_CrossSection(string name)
        {
            Name = name;
            // SortedList.Add throws on an existing key, so two names that differ only by case or
            // surrounding spaces cannot both be registered.
            Values.Add(name.Trim().ToLower(), this);
        }

        // Implicit conversions
        public static explicit operator string(LCS_CrossSection type) { return type.Name; }

        /// <summary>
        /// Lets a plain string be assigned wherever an LCS_CrossSection is expected; null maps to
        /// null with no log entry.
        /// </summary>
        public static implicit operator LCS_CrossSection(string name)
        {
            if (name == null)
            {
                return null;
            }
            try
            {
                // Normalizes the same way as the constructor, so " zyx " and "ZYX" both return the
                // ZYX instance.
                return Values[name.Trim().ToLower()];
            }
            catch (KeyNotFoundException)
            {
                // An unknown name is logged as an error, with the Model worksheet and the rejected
                // text as identifiers, and then null is returned. Callers must therefore check for
                // null rather than catch an exception.
                LogEventInfo log = new LogEventInfo(LogLevel.Error, Data.Log.Name, string.Format(strings.model_cs_not_defined, name, Data.SafVersionString));
                log.Properties[Data.LogPropWS] = Model.Worksheet;
                log.Properties[Data.LogPropID] = name;
                Data.Log.Log(log);
                return null;
            }
        }
    }

    // Class definition
    public class CoordinateSystem
    {
        // List of acceptable values

        private static readonly SortedList<string, CoordinateSystem> Values = new SortedList<string, CoordinateSystem>();
        /// <summary>
        /// These names keep their inner space, which Trim does not remove, so "z vertical" matches
        /// in any case but "zvertical" does not.
        /// </summary>
        public static readonly CoordinateSystem X_VERTICAL = new CoordinateSystem("X vertical");
        public static readonly CoordinateSystem Y_VERTICAL = new CoordinateSystem("Y vertical");
        public static readonly CoordinateSystem Z_VERTICAL = new CoordinateSystem("Z vertical");
        public static readonly CoordinateSystem MINUS_X_VERTICAL = new CoordinateSystem("minus X vertical");
        public static readonly CoordinateSystem MINUS_Y_VERTICAL = new CoordinateSystem("minus Y vertical");
        public static readonly CoordinateSystem MINUS_Z_VERTICAL = new CoordinateSystem("minus Z vertical");
        private readonly string Name;

        // Contructor
        public CoordinateSystem(string name)
        {
            Name = name;
            // The constructor is public, so any code can register a further accepted value by
            // creating an instance. Reusing an existing name, ignoring case and outer spaces,
            // throws from Add.
            Values.Add(name.Trim().ToLower(), this);
        }

        // Implicit conversions
        public static explicit operator string(CoordinateSystem system) { return system.Name; }

        public static implicit operator CoordinateSystem(string name)
        {
            if (name == null)
            {
                return null;
            }
            try
            {
                // Example: "  Minus Z Vertical" trims and lowers to "minus z vertical" and returns
                // MINUS_Z_VERTICAL.
                return Values[name.Trim().ToLower()];
            }
            catch (KeyNotFoundException)
            {
                // The error path is the same as the cross-section conversion, but with the
                // coordinate-system message.
                LogEventInfo log = new LogEventInfo(LogLevel.Error, Data.Log.Name, string.Format(strings.model_coordsys_not_defined, name, Data.SafVersionString));
                log.Properties[Data.LogPropWS] = Model.Worksheet;
                log.Properties[Data.LogPropID] = name;
                Data.Log.Log(log);
                return null;
            }
        }
    }

    // Class definition
    public class UnitSystem
    {
        // List of acceptable values
        private static readonly SortedList<string, UnitSystem> Values = new SortedList<string, UnitSystem>();
        /// <summary>
        /// As with CoordinateSystem the constructor is public; METRIC and IMPERIAL are registered
        /// when the type first initializes.
        /// </summary>
        public static readonly UnitSystem METRIC = new UnitSystem("Metric");
        public static readonly UnitSystem IMPERIAL = new UnitSystem("Imperial");

        private readonly string Name;

        // Contructor
        public UnitSystem(string name)
        {
            Name = name;
            Values.Add(name.Trim().ToLower(), this);
        }

        // Implicit conversions
        public static explicit operator string(UnitSystem system) { return system.Name; }

        public static implicit operator UnitSystem(string name)
        {
            if (name == null)
            {
                return null;
            }
            try
            {
                // "metric" or " METRIC " returns METRIC; anything else falls to the log-and-null
                // path below.
                return Values[name.Trim().ToLower()];
            }
            catch (KeyNotFoundException)
            {
                LogEventInfo log = new LogEventInfo(LogLevel.Error, Data.Log.Name, string.Format(strings.model_unitsys_not_defined, name, Data.SafVersionString));
                log.Properties[Data.LogPropWS] = Model.Worksheet;
                log.Properties[Data.LogPropID] = name;
                Data.Log.Log(log);
                return null;
            }
        }
    }
}
