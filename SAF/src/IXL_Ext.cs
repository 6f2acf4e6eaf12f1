/*
 * Extension helpers for ClosedXML tables: map header names to column positions, check required
 * headers, find or build a table over a sheet's used range, and read typed row values by header
 * name. The map from GetHeaderIndices is the indexOf argument that Get and GetList expect, and its
 * keys are lowercased so lookups ignore case.
 */
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;
using NLog;

namespace SAF
{
  public static class IXL_Ext {
    private static Logger Log = Data.Log;
    public static Dictionary<string, int> GetHeaderIndices(this IXLTable table) {
      var output = new Dictionary<string, int>();
      var i = 0;
      foreach (var cell in table.HeadersRow().Cells()) {
        // Position counts from zero in header order, so headers "ID","Name" give id→0 and name→1;
        // two headers equal after lowercasing make Add throw.
        output.Add(cell.GetString().ToLowerInvariant(), i++);
      }
      return output;
    }

    public static bool VerifyHeaders(this IXLTable table, List<string> requiredHeaders) {
      string ws = table.Worksheet.Name;
      bool valid = true;
      var current = table.HeadersRow().Cells().Select(cell => cell.GetString().ToLowerInvariant()).ToList();
      // Every missing header is logged, not only the first; the result is false if any is missing.
      foreach (var requiredHeader in requiredHeaders) {
        if (!current.Contains(requiredHeader.ToLowerInvariant())) {
          valid = false;
          var error = new LogEventInfo(LogLevel.Error, Log.Name, Properties.strings.missing_column_in_worksheet);
          error.Properties[Data.LogPropWS] = ws;
          error.Properties[Data.LogPropID] = requiredHeader;
          Log.Log(error);
        }
      }
      return valid;
    }

    public static IXLTable GetOrCreateTable(this IXLWorksheet sheet, string tableName) {
      if (!sheet.Tables.TryGetTable(tableName, out var table)) {
        var UsedRange = sheet.RangeUsed();
        for (int i = 0; i < sheet.Tables.Count(); i++) {
          var t = sheet.Table(i);
          if (t.AsRange().Intersects(UsedRange)) {
            sheet.Tables.Remove(t.Name);
            // Removing a table shifts later ones down, so the index steps back to recheck the same
            // slot.
            i--;
          }
        }
        // Tables overlapping the used range are gone by now, so the new table can span all of it.
        table = sheet.RangeUsed().CreateTable(tableName);
      }
      return table;
    }

    public static T Get<T>(this IXLTableRow row, string field, Dictionary<string, int> indexOf, T defaultValue = default) {
      field = field.Trim().ToLowerInvariant();
      if (!indexOf.TryGetValue(field.ToLowerInvariant(), out var index)) {
        return defaultValue;
      }
      // A missing column and a failed conversion both give defaultValue.
      if (row.Field(index).TryGetValue<T>(out var result)) {
        return result;
      }
      return defaultValue;
    }

    public static List<T> GetList<T>(this IXLTableRow row, string field, Dictionary<string, int> indexOf, System.Func<string, T> selectFunc, T defaultValue = default) {
      field = field.Trim().ToLowerInvariant();
      var value = row.Get<string>(field, indexOf);
      // A blank cell gives null rather than an empty list; parts are not trimmed, so "a; b" passes
      // " b" to selectFunc.
      if (string.IsNullOrWhiteSpace(value)) { return null; }
      return value.Split(';').Select(selectFunc).ToList();
    }

  }
}
