/*
 * Logs a message with the object's worksheet and id attached as event properties, under the same
 * keys the table helpers use.
 */
using NLog;

namespace SAF {
  public static class NLogLogger_Ext {
    public static readonly string LogPropID = "id";
    public static readonly string LogPropWS = "worksheet";
    public static void LogSafEvent(this Logger logger, LogLevel logLevel, ILogableSafObject safObject, string message) {
      var api = new LogEventInfo(logLevel, logger.Name, message);
      api.Properties[LogPropWS] = safObject.LogWS;
      api.Properties[LogPropID] = safObject.LogID;
      logger.Log(api);
    }
  }
}
