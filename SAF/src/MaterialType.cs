/*
 * Defines the closed set of material types as static instances registered by lower-cased name. A
 * string conversion looks a name up without regard to case or surrounding spaces. An unknown name
 * logs an error tagged with the material worksheet and yields null, which Material's constructor
 * then rejects.
 */
using NLog;
using SAF.Properties;
using System.Collections.Generic;

namespace SAF
{
    // Class definition
    public class MaterialType
    {
        // List of acceptable values
        private static readonly SortedList<string, MaterialType> Values = new SortedList<string, MaterialType>();
        public static readonly MaterialType CONCRETE = new MaterialType("Concrete");
        public static readonly MaterialType STEEL = new MaterialType("Steel");
        public static readonly MaterialType TIMBER = new MaterialType("Timber");
        public static readonly MaterialType ALUMINIUM = new MaterialType("Aluminium");
        public static readonly MaterialType MASONRY = new MaterialType("Masonry");
        public static readonly MaterialType OTHER = new MaterialType("Other");

        private readonly string Name;

        // Contructor
        private MaterialType(string name)
        {
            Name = name;
            // The constructor is private, so these six fields are the only values. A new type
            // needs a new field here, with a name that is unique ignoring case.
            Values.Add(name.Trim().ToLower(), this);
        }

        // Implicit conversions
        public static explicit operator string(MaterialType type) { return type.Name; }

        public static implicit operator MaterialType(string name)
        {
            if (name == null)
            {
                return null;
            }
            try
            {
                // "steel", "STEEL" and " Steel " all map to STEEL.
                return Values[name.Trim().ToLower()];
            }
            catch (KeyNotFoundException)
            {
                LogEventInfo log = new LogEventInfo(LogLevel.Error, Data.Log.Name, string.Format(strings.mat_type_not_defined, name, Data.SafVersionString));
                log.Properties[Data.LogPropWS] = Material.Worksheet;
                log.Properties[Data.LogPropID] = name;
                // The failure is logged with the rejected text as its identifier before null is
                // returned.
                Data.Log.Log(log);
                return null;
            }
        }
    }
}
