/*
 * Turns PDF files into bitmaps, text positions, redacted copies and text dumps, using iText for
 * page sizes, text and object access and PdfiumViewer for rasterizing. GetThumbnails and
 * GetPageImages open each file in both libraries. They read each page's rotated size through iText
 * and pass it to Pdfium's Render as the pixel size. iText counts pages from 1 and Pdfium from 0,
 * hence the i - 1 and PageIndex + 1 shifts. CleanUpAreas and ResavePDF write their result to
 * "test.pdf" in the working directory and leave the source file as it is. Every method opens and
 * closes its own documents, and no state is shared between calls.
 */
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas.Parser;
using iText.Kernel.Pdf.Canvas.Parser.Listener;
using iText.PdfCleanup;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using PdfiumViewer;
using iText.Svg.Converter;

namespace PDF_editor
{
    public class iTextPdfHelper
    {
        /// <summary>
        /// Returns one 168x168 bitmap per page, in page order, each holding the rendered page
        /// centred and framed in black. The caller owns the bitmaps.
        /// </summary>
        public static List<Bitmap> GetThumbnails(string FileName)
        {
            const int ThumbnailSize = 168;

            List<Bitmap> bitmaps = new List<Bitmap>();
            // The iText document supplies only page sizes. It stays open until after the loop
            // because GetPage is called on every iteration.
            iText.Kernel.Pdf.PdfReader pdfReader = new iText.Kernel.Pdf.PdfReader(FileName);
            iText.Kernel.Pdf.PdfDocument pdfDocument = new iText.Kernel.Pdf.PdfDocument(pdfReader);
            int PageCount = pdfDocument.GetNumberOfPages();


            using (var pdfiumDocument = PdfiumViewer.PdfDocument.Load(FileName))
            {
                for (int i = 1; i <= PageCount; i++)
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        Bitmap bmp = new Bitmap(ThumbnailSize, ThumbnailSize);

                        iText.Kernel.Geom.Rectangle PageSize = pdfDocument.GetPage(i).GetPageSizeWithRotation();
                        float PageWidth = PageSize.GetWidth();
                        float PageHeight = PageSize.GetHeight();

                        int newWidth = 0; int newHeight = 0;

                        // Width over height of the page as shown, its rotation applied. A page of
                        // 612x792 gives about 0.77, so an upright thumbnail is 130x168.
                        float fRatio = PageWidth / PageHeight;

                        // The longer side takes ThumbnailSize. A 792x612 page, or the 612x792
                        // page turned 90 or 270 degrees, renders 168x130.
                        if (PageHeight >= PageWidth)
                        {
                            newHeight = ThumbnailSize;
                            newWidth = (int)Math.Round(ThumbnailSize * fRatio);
                        }
                        else
                        {
                            newWidth = ThumbnailSize;
                            newHeight = (int)Math.Round(ThumbnailSize / fRatio);
                        }

                        // Renders at 96 DPI to exactly newWidth by newHeight pixels, so the page
                        // always fits inside the square.
                        var img = pdfiumDocument.Render(i - 1, newWidth, newHeight, 96, 96, true);

                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        Graphics g = Graphics.FromImage(bmp);

                        // Centres by integer division. A 130x168 render starts at x = (168 - 130)
                        // / 2 = 19 and y = 0.
                        g.DrawImage(img, (ThumbnailSize - img.Width) / 2, (ThumbnailSize - img.Height) / 2);
                        // One pixel less than the image size because GDI+ DrawRectangle covers
                        // width + 1 pixels. A 130-wide frame then spans pixels 19 to 148, the same
                        // as the image.
                        g.DrawRectangle(Pens.Black, new System.Drawing.Rectangle((ThumbnailSize - img.Width) / 2, (ThumbnailSize - img.Height) / 2, img.Width - 1, img.Height - 1));
                        g.Dispose();
                        img.Dispose();

                        bitmaps.Add(bmp);
                    }
                }
            }
            pdfDocument.Close();
            pdfReader.Close();

            return bitmaps;
        }

        /// <summary>
        /// Returns one bitmap per page at twice its displayed size in points, in page order. The
        /// caller owns and disposes them. Pdfium loads the file again for each page.
        /// </summary>
        public static List<Bitmap> GetPageImages(string FileName)
        {
            List<Bitmap> bitmaps = new List<Bitmap>();
            iText.Kernel.Pdf.PdfReader pdfReader = new iText.Kernel.Pdf.PdfReader(FileName);
            iText.Kernel.Pdf.PdfDocument pdfDocument = new iText.Kernel.Pdf.PdfDocument(pdfReader);
            int PageCount = pdfDocument.GetNumberOfPages();
            for (int i = 1; i <= PageCount; i++)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    using (var pdfiumDocument = PdfiumViewer.PdfDocument.Load(FileName))
                    {
                        iText.Kernel.Geom.Rectangle PageSize = pdfDocument.GetPage(i).GetPageSizeWithRotation();
                        float PageWidth = PageSize.GetWidth();
                        float PageHeight = PageSize.GetHeight();
                        // Renders at twice the page size as shown, in points. A 612x792 page gives a
                        // 1224x1584 bitmap.
                        var img = pdfiumDocument.Render(i - 1, (int)Math.Round(2 * PageWidth), (int)Math.Round(2 * PageHeight), 300, 300, true);
                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        // The rendered image itself is returned, so it is not disposed here.
                        bitmaps.Add((Bitmap)img);
                    }
                }
            }
            pdfDocument.Close();
            pdfReader.Close();

            return bitmaps;
        }

        /// <summary>
        /// Takes a zero-based page index. It returns null when page is at or past PageCount, with
        /// the size taken from Pdfium's own PageSizes rather than from iText.
        /// </summary>
        public static System.Drawing.Bitmap GetEditedPageImage(string FileName, int page)
        {
            Bitmap bmp = null;
            using (var ms = new MemoryStream())
            {
                using (var document = PdfiumViewer.PdfDocument.Load(FileName))
                {
                    if (page < document.PageCount)
                    {
                        int w = (int)Math.Round(document.PageSizes[page].Width);
                        int h = (int)Math.Round(document.PageSizes[page].Height);
                        // A 612x792 page yields a 612x792 bitmap at 96 DPI.
                        var img = document.Render(page, w, h, 96, 96, true);
                        // Copies the render into a new bitmap so the Render result can be disposed
                        // before returning.
                        bmp = new Bitmap(w, h);
                        Graphics g = Graphics.FromImage(bmp);
                        g.DrawImage(img, 0, 0);
                        g.Dispose();
                        img.Dispose();
                    }
                }
            }

            return bmp;

        }

       

        /// <summary>
        /// Returns null on any exception, including null input, since byteArrayIn.Length throws
        /// inside the try.
        /// </summary>
        public static System.Drawing.Image byteArrayToImage(byte[] byteArrayIn)
        {
            System.Drawing.Image newImage = null;
            try
            {
                // The stream is left open, because Image.FromStream needs it for as long as the
                // image is used.
                System.IO.MemoryStream ms = new System.IO.MemoryStream(byteArrayIn, 0, byteArrayIn.Length);
                ms.Write(byteArrayIn, 0, byteArrayIn.Length);
                newImage = System.Drawing.Image.FromStream(ms, true);
            }
            catch { }
            return newImage;
        }

        /// <summary>
        /// Takes a zero-based page index and returns one rectangle per chunk collected by
        /// TextLocationStrategy, in the order the strategy stored them.
        /// </summary>
        public static List<RectangleF> GetTextBlocks(string FileName, int PageIndex)
        {
            iText.Kernel.Pdf.PdfReader pdfReader = new iText.Kernel.Pdf.PdfReader(FileName);
            iText.Kernel.Pdf.PdfDocument pdfDocument = new iText.Kernel.Pdf.PdfDocument(pdfReader);

            FilteredEventListener listener = new FilteredEventListener();
            TextLocationStrategy extractionStrategy = listener.AttachEventListener(new TextLocationStrategy());
            // The listener forwards parser events to the attached strategy, which fills
            // objectResult while the page content is processed.
            new PdfCanvasProcessor(listener).ProcessPageContent(pdfDocument.GetPage(PageIndex + 1));
            List<RectangleF> objectResult = new List<RectangleF>();

            foreach (textChunk chunk in extractionStrategy.objectResult)
            {
                // X and Y take the chunk rectangle's left and top. Width and height are copied
                // unchanged.
                objectResult.Add(new RectangleF(chunk.rect.GetLeft(), chunk.rect.GetTop(), chunk.rect.GetWidth(), chunk.rect.GetHeight()));
            }
            pdfDocument.Close();
            pdfReader.Close();
            return objectResult;
        }

        /// <summary>
        /// Removes the content under every area and writes the result to "test.pdf". The file at
        /// FileName is only read.
        /// </summary>
        public static void CleanUpAreas(string FileName, List<System.Drawing.RectangleF> Areas)

        {
            iText.Kernel.Pdf.PdfReader pdfReader = new iText.Kernel.Pdf.PdfReader(FileName);
            iText.Kernel.Pdf.PdfDocument pdfDocument = new iText.Kernel.Pdf.PdfDocument(pdfReader, new iText.Kernel.Pdf.PdfWriter("test.pdf"));
            IList<PdfCleanUpLocation> cleanUpLocations = new List<PdfCleanUpLocation>();


            foreach (RectangleF Area in Areas)
            {
                // Every location targets page 1. The iText Rectangle reads Area.X and Area.Y as
                // its lower-left corner.
                cleanUpLocations.Add(new PdfCleanUpLocation(1, new iText.Kernel.Geom.Rectangle(Area.X, Area.Y, Area.Width, Area.Height)));

            }
            CleanUpProperties cleanUpProperties = new CleanUpProperties();
            //"Now apply cleanup tool to remove specified areas from the document"  
            PdfCleanUpTool cleaner = new PdfCleanUpTool(pdfDocument, cleanUpLocations, cleanUpProperties);
            cleaner.CleanUp();

            // Closing writes the cleaned document out. Without it test.pdf stays incomplete.
            pdfDocument.Close();


        }


        /// <summary>
        /// Copies the document to "test.pdf" through an iText reader and writer pair. The output is
        /// written when the document is closed.
        /// </summary>
        public static void ResavePDF(string FileName)
        {
            iText.Kernel.Pdf.PdfReader pdfReader = new iText.Kernel.Pdf.PdfReader(FileName);
            iText.Kernel.Pdf.PdfDocument pdfDocument = new iText.Kernel.Pdf.PdfDocument(pdfReader, new iText.Kernel.Pdf.PdfWriter("test.pdf"));
            int PageCount = pdfDocument.GetNumberOfPages();
            for (int i = 1; i <= PageCount; i++)
            {
                var p = pdfDocument.GetPage(i);
                PdfObject obj = p.GetPdfObject().Get(PdfName.Contents);
                if (obj != null)
                {
                    PdfArray pdfCollection = obj as PdfArray;
                    // A Contents entry that is one stream rather than an array is skipped here.
                    if (pdfCollection == null)
                        continue;
                    foreach (var item in pdfCollection)
                    {
                        PdfStream oItem = item as PdfStream;
                        if (oItem != null)
                        {
                            byte[] ContentBytes = oItem.GetBytes();
                            string pagecontent = new UTF8Encoding().GetString(ContentBytes);
                        }
                    }
                }
            }
            pdfDocument.Close();
        }

        /// <summary>
        /// File.Create overwrites an existing PDFFile. Both streams are closed by the using blocks
        /// even when conversion throws.
        /// </summary>
        public static void ConvertSVGToPDF(string SVGFile, string PDFFile)
        {
            using (FileStream fin = File.OpenRead(SVGFile))
            using (FileStream fout = File.Create(PDFFile))
            {
                SvgConverter.CreatePdf(fin, fout);
            }
        }
        

        /// <summary>
        /// Appends one line per object to PdfEncoding and descends into dictionaries. Step grows by
        /// two spaces per nesting level. Parents holds the references of the dictionaries being
        /// listed further up, so one that links back to them, as bookmarks link to their parent and
        /// to each other, is listed but not entered again.
        /// </summary>
        public static void ParseBlock(ref string Step, PdfObject obj, ref string PdfEncoding, List<string> Parents = null)
        {

            // Each line is indent, indirect reference (empty for direct objects), CLR type name,
            // iText object type code and ToString, joined by "|".
            PdfEncoding += Step + obj.GetIndirectReference()?.ToString() + "|" + obj.GetType().Name + "|" + obj.GetObjectType().ToString() + "|" + obj.ToString() + "\r\n";

            // Matching by exact type name means a PdfStream, although iText derives it from
            // PdfDictionary, is not entered here and only reaches the stream branch below.
            if (obj.GetType().Name == typeof(PdfDictionary).Name)
            {
                string Reference = obj.GetIndirectReference()?.ToString();
                // The list is created on the outermost call, and the same instance is passed down
                // the whole recursion.
                Parents = Parents ?? new List<string>();
                // Direct dictionaries have a null reference and are always entered. Only indirect
                // ones can be recognised as already open.
                if (Reference != null && Parents.Contains(Reference))
                    return;
                // A null is pushed for direct dictionaries too, so RemoveAt below always pops the
                // entry this call added.
                Parents.Add(Reference);
                // Step is passed by ref, so it is shortened again after the children, and siblings
                // share one indent.
                Step += "  ";
                foreach (PdfObject p in (obj as PdfDictionary).Values())
                {
                    ParseBlock(ref Step, p, ref PdfEncoding, Parents);
                }
                Step = Step.Substring(2);
                Parents.RemoveAt(Parents.Count - 1);
            }
            if (obj.GetType().Name == typeof(PdfStream).Name)
            {
                // GetBytes returns the stream data with its filters decoded, so compressed content
                // is listed as plain bytes.
                byte[] ContentBytes = (obj as PdfStream).GetBytes(); //Get streams as an array of bytes               
                PDFTextExtractor extractor = new PDFTextExtractor();
                string ExtractedText = extractor.ExtractTextFromPDFBytes(ContentBytes);

                PdfEncoding += "Stream=[" + ExtractedText + "]\r\n";
                // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on
                // .NET Core, so non-text bytes may show differently between runtimes.
                PdfEncoding += "Stream As String = [" + System.Text.Encoding.Default.GetString(ContentBytes) + "]\r\n";
            }

        }
    }
}
