/*
 * Defines the fixed set of alignment values a varying curve member can take, each registered under
 * its trimmed, lower-cased name when the type initializes. The implicit conversion from string
 * looks a name up in that registry. For an unknown name it logs an error tagged with the
 * varying-member worksheet and returns null.
 */
using NLog;
using SAF.Properties;
using System.Collections.Generic;

namespace SAF
{
    // Class definition
    public class Alignment
    {
        // List of acceptable values
        private static readonly SortedList<string, Alignment> Values = new SortedList<string, Alignment>();
        public static readonly Alignment CENTRE = new Alignment("Centre");
        public static readonly Alignment TOP = new Alignment("Top");
        public static readonly Alignment BOTTOM = new Alignment("Bottom");
        public static readonly Alignment LEFT = new Alignment("Left");
        public static readonly Alignment RIGHT = new Alignment("Right");
        /// <summary>
        /// Two-word names keep their inner space, so "top left" matches TOP_LEFT but "topleft" does
        /// not.
        /// </summary>
        public static readonly Alignment TOP_LEFT = new Alignment("Top left");
        public static readonly Alignment TOP_RIGHT = new Alignment("Top right");
        public static readonly Alignment BOT_LEFT = new Alignment("Bottom left");
        public static readonly Alignment BOT_RIGHT = new Alignment("Bottom right");

        private readonly string Name;

        // Contructor
        private Alignment(string name)
        {
            Name = name;
            // The constructor is private, so these nine fields are the only alignments, and each
            // name maps to one instance.
            Values.Add(name.Trim().ToLower(), this);
        }

        // Implicit conversions
        public static explicit operator string(Alignment type) { return type.Name; }

        public static implicit operator Alignment(string name)
        {
            if (name == null)
            {
                return null;
            }
            try
            {
                return Values[name.Trim().ToLower()];
            }
            catch (KeyNotFoundException)
            {
                LogEventInfo log = new LogEventInfo(LogLevel.Error, Data.Log.Name, string.Format(strings.cmv_alignment_not_defined, name, Data.SafVersionString));
                // Failures are tagged with CurveMemberVarying's worksheet, the type that holds an
                // Alignment, rather than with Model's.
                log.Properties[Data.LogPropWS] = CurveMemberVarying.Worksheet;
                log.Properties[Data.LogPropID] = name;
                Data.Log.Log(log);
                return null;
            }
        }
    }
}
