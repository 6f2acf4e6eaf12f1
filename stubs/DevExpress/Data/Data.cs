// Stand-in for the DevExpress library: data enums of DevExpress.Data.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

// Namespace the code names in using directives only.
namespace DevExpress.Data.Helpers { internal static class NamespaceMarker { } }
