// Stand-in for iText 7's pdfSweep (iText.PdfCleanup): written from this program's callers. No served package removes
// page content, so each area is painted over in white on top of the page, in PDF user space, through PDFsharp.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;

namespace iText.PdfCleanup
{
    /// <summary>An area of a page (numbered from 1), in PDF user space.</summary>
    public class PdfCleanUpLocation
    {
        internal readonly int Page;
        internal readonly Rectangle Region;

        public PdfCleanUpLocation(int page, Rectangle region) { Page = page; Region = region; }
    }

    public class CleanUpProperties
    {
    }

    public class PdfCleanUpTool
    {
        private readonly PdfDocument Document;
        private readonly IList<PdfCleanUpLocation> Locations;

        public PdfCleanUpTool(PdfDocument pdfDocument, IList<PdfCleanUpLocation> cleanUpLocations, CleanUpProperties properties)
        {
            Document = pdfDocument;
            Locations = cleanUpLocations;
        }

        /// <summary>Wraps each page's content in q/Q, so that its state is undone, and appends a white fill of each area.</summary>
        public void CleanUp()
        {
            foreach (PdfCleanUpLocation location in Locations)
            {
                var page = Document.GetPage(location.Page).Page;
                Rectangle r = location.Region;
                page.Contents.PrependContent().CreateStream(Encoding.ASCII.GetBytes("q\n"));
                string fill = string.Format(CultureInfo.InvariantCulture, "Q\nq 1 g {0} {1} {2} {3} re f Q\n", r.GetLeft(), r.GetBottom(), r.GetWidth(), r.GetHeight());
                page.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes(fill));
            }
        }
    }
}
