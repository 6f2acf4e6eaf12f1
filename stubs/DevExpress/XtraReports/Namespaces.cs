// Stand-in for the DevExpress library: namespaces of XtraReports/XtraPrinting that the code names in using directives only.
namespace DevExpress.XtraReports { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Serialization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Parameters { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.BarCode { internal static class NamespaceMarker { } }
