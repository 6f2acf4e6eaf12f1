// Stand-in for the DevExpress library: namespaces outside the stand-in's other folders that the code names in using directives only.
namespace DevExpress.Map { internal static class UsingOnlyMarkerMap { } }
namespace DevExpress.Pdf { internal static class UsingOnlyMarkerPdf { } }
namespace DevExpress.Pdf.Drawing { internal static class UsingOnlyMarkerPdfDrawing { } }
namespace DevExpress.XtraPropertyGrid { internal static class UsingOnlyMarkerPropertyGrid { } }
namespace DevExpress.XtraRichEdit.Commands { internal static class UsingOnlyMarkerRichEditCommands { } }
namespace DevExpress.XtraRichEdit.Fields.Expression { internal static class UsingOnlyMarkerRichEditFields { } }
