// Stand-in for the DevExpress library: DevExpress.XtraPrinting printing system (pages, document,
// commands with their handlers, PDF export).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting
{
    /// <summary>One laid-out page: its size in report units (1/Dpi inch) and its draw-list.</summary>
    public class Page
    {
        public Page(float width, float height, float dpi) { Width = width; Height = height; Dpi = dpi; }
        public float Width { get; }
        public float Height { get; }
        public float Dpi { get; }
        public int Index { get; internal set; }
        public List<PageItem> Items { get; } = new List<PageItem>();
    }

    public class PageList : List<Page> { }

    public class Document
    {
        internal Document(PrintingSystemBase ps) { this.ps = ps; }
        readonly PrintingSystemBase ps;
        public int PageCount => ps.Pages.Count;
        public bool IsEmpty => ps.Pages.Count == 0;
        public string Name { get; set; } = "Document";
    }

    public class PrintingSystemBase : Component
    {
        readonly List<ICommandHandler> handlers = new List<ICommandHandler>();

        public PrintingSystemBase() { Document = new Document(this); }
        public PageList Pages { get; } = new PageList();
        public Document Document { get; }
        public ExportOptions ExportOptions { get; internal set; } = new ExportOptions();
        /// <summary>The preview showing this system, if any; command handlers get it.</summary>
        public IPrintControl PrintControl { get; set; }
        public event EventHandler DocumentChanged;

        internal void SetPages(IEnumerable<Page> pages)
        {
            lock (Pages)
            {
                Pages.Clear();
                Pages.AddRange(pages);
                for (int i = 0; i < Pages.Count; i++) Pages[i].Index = i;
            }
            DocumentChanged?.Invoke(this, EventArgs.Empty);
        }

        public void AddCommandHandler(ICommandHandler handler) { if (handler != null) handlers.Insert(0, handler); }
        public void RemoveCommandHandler(ICommandHandler handler) => handlers.Remove(handler);

        public void ExecCommand(PrintingSystemCommand command) => ExecCommand(command, new object[0]);

        /// <summary>Offers the command to the handlers (last added first); unhandled ExportFile/ExportPdf asks for a file name and writes the PDF.</summary>
        public void ExecCommand(PrintingSystemCommand command, object[] args)
        {
            IPrintControl pc = PrintControl ?? new Surface(this);
            foreach (ICommandHandler h in handlers.ToArray())
            {
                bool handled = false;
                if (!h.CanHandleCommand(command, pc)) continue;
                h.HandleCommand(command, args, pc, ref handled);
                if (handled) return;
            }
            // Other commands do nothing here when no handler takes them; DevExpress runs them
            // itself, so an unhandled Print opens the print dialog.
            if (command == PrintingSystemCommand.ExportFile || command == PrintingSystemCommand.ExportPdf)
                using (SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF|*.pdf", DefaultExt = "pdf" })
                    if (sfd.ShowDialog() == DialogResult.OK) ExportToPdf(sfd.FileName);
        }

        public void ExportToPdf(string path) => ExportToPdf(path, null);
        public void ExportToPdf(string path, PdfExportOptions options)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write)) ExportToPdf(fs, options);
        }
        public void ExportToPdf(Stream stream) => ExportToPdf(stream, null);
        /// <summary>
        /// The options are ignored here, unlike DevExpress, which applies them to the PDF it
        /// writes.
        /// </summary>
        public void ExportToPdf(Stream stream, PdfExportOptions options)
        {
            lock (Pages) PdfWriter.Write(Pages.ToArray(), stream);
        }

        /// <summary>Printing to a printer is not done by the stand-in.</summary>
        public void Print() { }

        class Surface : IPrintControl
        {
            public Surface(PrintingSystemBase ps) { PrintingSystem = ps; }
            public PrintingSystemBase PrintingSystem { get; }
        }
    }

    public class PrintingSystem : PrintingSystemBase { }
}
