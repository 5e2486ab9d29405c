// Stand-in for iText 7's pdfSVG (iText.Svg.Converter): written from this program's callers. The SVG is drawn by
// Svg (SVG.NET) to a bitmap at twice its pixel size, which PDFsharp places on one page of the SVG's size (1 px = 0.75 pt).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;

namespace iText.Svg.Converter
{
    public static class SvgConverter
    {
        /// <summary>Writes a one-page PDF of the SVG read from svgStream to pdfDest, which is left open.</summary>
        public static void CreatePdf(Stream svgStream, Stream pdfDest)
        {
            var svg = global::Svg.SvgDocument.Open<global::Svg.SvgDocument>(svgStream);
            SizeF size = svg.GetDimensions();
            var pdf = new PdfSharp.Pdf.PdfDocument();
            var page = pdf.AddPage();
            page.Width = XUnit.FromPoint(size.Width * 0.75);
            page.Height = XUnit.FromPoint(size.Height * 0.75);
            using (Bitmap bitmap = svg.Draw((int)Math.Ceiling(size.Width * 2), (int)Math.Ceiling(size.Height * 2)))
            using (var png = new MemoryStream())
            {
                bitmap.Save(png, ImageFormat.Png);
                png.Position = 0;
                using (XImage image = XImage.FromStream(png))
                using (XGraphics graphics = XGraphics.FromPdfPage(page))
                    graphics.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
            }
            pdf.Save(pdfDest, false);
        }
    }
}
