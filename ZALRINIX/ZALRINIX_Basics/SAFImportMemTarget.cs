using NLog;
using NLog.Layouts;
using NLog.Targets;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZALRINIX
{
    /// <summary>
    /// A logging target for NLog that saves log messages to memory.<br />
    /// based on: https://github.com/NLog/NLog/wiki/Memory-Target
    /// </summary>
    public class SAFImportMemTarget : TargetWithLayout
    {
        /// <summary>
        /// Our created logger object
        /// </summary>
        public List<Tuple<LogEventInfo, string>> Log { get; private set; }

        /// <summary>
        /// Buffers logging logEvents into <see cref="Log"/>
        /// </summary>
        /// <param name="name">The name for the <see cref="TargetWithLayout"/></param>
        public SAFImportMemTarget(string name = "FilterableMememoryTarget")
        {
            // Entries are only ever appended, never removed, so the list grows for as long as the
            // target stays attached.
            Log = new List<Tuple<LogEventInfo, string>>();
            Name = name;
            // Only the message text is stored as the rendered string; level and other details stay
            // available through the kept LogEventInfo.
            Layout = "${message}";
        }

        /// <summary>
        /// Gets all log entries with the desired level from <see cref="Log"/>
        /// </summary>
        /// <param name="level">The desired loggin level</param>
        /// <returns>A string list containing the loglines</returns>
        public List<string> GetLogEntries(LogLevel level)
        {
            // filter out unsearched log entries into a string list
            return Log.Where(logEvent => logEvent.Item1.Level == level)
                .Select(logEvent => logEvent.Item2).ToList();
        }

        /// <summary>
        /// Appends logs to the <see cref="Log"/>
        /// </summary>
        /// <param name="logEvent">The function has to pass on to the <see cref="Log"/></param>
        protected override void Write(LogEventInfo logEvent)
        {
            // render the message with the layout
            string logMessage = this.RenderLogEvent(Layout, logEvent);

            // and append the new log to our log memory
            Log.Add(Tuple.Create(logEvent, logMessage));
        }

        /// <summary>
        /// Optional layout for rows
        /// </summary>
        public Layout RowLayout { get; set; }
    }
}
