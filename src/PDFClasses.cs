using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Drawing.Text;
using iText.Kernel.Pdf.Canvas.Parser;
using iText.Kernel.Pdf.Canvas.Parser.Data;
using iText.Kernel.Pdf.Canvas.Parser.Listener;

namespace PDF_editor
{
    /// <summary>
    /// Editing model for one PDF. All edits go to a working copy under the PDFEDITOR folder in
    /// ApplicationData, never to FileName, until Save or SaveAs copies the working copy out. Pages
    /// holds one ExtendedPdfPage per PDF page, and that one-to-one match by index has to hold after
    /// every insert, remove or reorder.
    /// </summary>
    public class ExtendedPdfDocument
    {
        public string FileName;
        public string ShortFileName;
        public List<Bitmap> Thumbnails;
        public PdfDocument Document;
        public List<ExtendedPdfPage> Pages;

        /// <summary>
        /// Path of the working copy. ApplicationData\PDFEDITOR\__ plus a new GUID and the short name
        /// of the source file, so two open files that share a name, or one file opened twice, each
        /// get a copy of their own.
        /// </summary>
        public string tmpFileName;

        /// <summary>
        /// PDFsharp finds no fonts on Linux by itself, so the resolver is set once, before any
        /// document draws text.
        /// </summary>
        static ExtendedPdfDocument()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontResolver();
        }

        /// <summary>
        /// An empty PdfFileName starts a new one-page document. Any other value must name an
        /// existing PDF, and the PDFEDITOR folder must already exist, which Program.Main sees to.
        /// </summary>
        public ExtendedPdfDocument(string PdfFileName)
        {
            FileName = PdfFileName;
            Pages = new List<ExtendedPdfPage>();

            if (FileName != "")
            {

                FileInfo fInfo = new FileInfo(FileName);
                ShortFileName = fInfo.Name;
                tmpFileName = string.Format("{0}\\PDFEDITOR\\__{1}_{2}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Guid.NewGuid().ToString("N"), ShortFileName);

                try
                {
                    // A failed copy is only written to the console. Nothing is at the new
                    // tmpFileName then, so the code that follows throws.
                    File.Copy(FileName, tmpFileName, true);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }


                // The page count comes from the rendered thumbnails, not from PDFsharp, so Pages
                // matches what the renderer saw.
                Thumbnails = iTextPdfHelper.GetThumbnails(tmpFileName);

                for (int i = 0; i < Thumbnails.Count; i++)
                    Pages.Add(new ExtendedPdfPage());

                // PDFsharp 6 saves only a document opened in Modify mode, and the page edits below
                // save Document.
                Document = PdfReader.Open(tmpFileName, PdfDocumentOpenMode.Modify);
            }
            else
            {
                // FileTime ticks in the name keep the working copies of separate new documents
                // from colliding.
                tmpFileName = string.Format("{0}\\PDFEDITOR\\__{1}.pdf", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DateTime.Now.ToFileTimeUtc());
                ShortFileName = "New PDF file";
                Thumbnails = new List<Bitmap>();
                Document = new PdfDocument();
                Document.Pages.Add();
                Pages.Add(new ExtendedPdfPage());
                // The blank page is saved at once so that Update, and later ApplyChanges, have a
                // file to reopen.
                Document.Save(tmpFileName);
                this.Update();
            }

        }

        /// <summary>
        /// Draws every page's objects onto the working copy, then saves and reloads it. With
        /// SaveBackground false, Background objects are skipped but text, images, links and shapes
        /// are still drawn. Each call draws onto the content the last call already saved, so
        /// calling it twice with the same objects draws them twice; a new document starts each
        /// call from blank pages instead, and draws its backgrounds whatever SaveBackground says.
        /// </summary>
        public void ApplyChanges(bool SaveBackground = true)
        {
            // Taken before the document is closed, because it is used to rebuild pages if the
            // reopened file comes back with fewer pages.
            int OriginalPageCount = Document.PageCount;
            if (FileName != "")
            {
                // The open instance is released before the same file is opened again.
                Document.Close();
                Document.Dispose();
                Document = PdfReader.Open(tmpFileName, PdfDocumentOpenMode.Modify);
                if (Document.PageCount < OriginalPageCount)
                {
                    int n = OriginalPageCount - Document.PageCount;
                    for (int i = 0; i < n; i++)
                    {
                        // Pads to the old count so that Document.Pages[i] stays valid for every
                        // index in Pages. Each padding page also gets an ExtendedPdfPage to keep
                        // the two lists the same length.
                        Document.Pages.Add();
                        Pages.Add(new ExtendedPdfPage());
                    }
                }
            }
            else
            {

                Document.Close();
                Document.Dispose();


                Document = PdfReader.Open(tmpFileName, PdfDocumentOpenMode.Modify);

                // For a new document every page is replaced by a blank one of the same size, which
                // keeps a crop, and the same rotation, so the objects drawn by earlier calls are
                // dropped before all are drawn again. Content of pages inserted from another file
                // is dropped too.
                List<PdfPage> OldPages = Document.Pages.Cast<PdfPage>().ToList();
                while (Document.PageCount > 0)
                    Document.Pages.RemoveAt(0);
                for (int i = 0; i < OriginalPageCount; i++)
                {
                    PdfPage Blank = Document.Pages.Add();
                    Blank.Width = OldPages[i].Width;
                    Blank.Height = OldPages[i].Height;
                    Blank.Rotate = OldPages[i].Rotate;
                }
                // The blank pages hold no background either, so backgrounds are drawn again too.
                SaveBackground = true;

            }

            for (int i = 0; i < Pages.Count; i++)
            {
                // Assumes Document has at least Pages.Count pages. An IndexOutOfRange here means
                // the two lists have gone out of step.
                PdfPage pdfPage = Document.Pages[i];
                XGraphics gfx = PageGraphics(pdfPage);
                // This page as shown, which its own backgrounds fill.
                XRect PageRect = PageRectangle(pdfPage);

                if (SaveBackground)
                {
                    for (int j = 0; j < Pages[i].Objects.Count; j++)
                    {
                        if (Pages[i].Objects[j].Type == PageObjects.Object.ObjectType.Background)
                        {
                            PageObjects.Background bg = (PageObjects.Background)Pages[i].Objects[j];
                            if (bg.BackgroundType == EditorForm.BackgroundTypes.Image)
                            {
                                // Opacity is baked into the bitmap's alpha before PDFsharp gets
                                // it. XImage has no per-draw alpha.
                                Image sourceImage = Image.FromFile(bg.FileName);
                                Image transparentImage = SetImageOpacity(sourceImage, (float)bg.Opacity);
                                XImage img = XImage.FromStream(Convert(transparentImage));
                                // Both bitmaps are done with once the PNG is in the stream; this
                                // also releases the image file.
                                sourceImage.Dispose();
                                transparentImage.Dispose();
                                // Fit or stretch image
                                if (bg.PositionIndex == 0 || bg.PositionIndex == 1)
                                {

                                    if (bg.ApplyToAllPages)
                                    {
                                        // apply to all pages

                                        gfx.Dispose();

                                        // Apply-to-all is handled by whichever page holds the
                                        // object, so every page that holds one paints all pages
                                        // again.
                                        for (int j2 = 0; j2 < Document.Pages.Count; j2++)
                                        {
                                            // apply to JUST page j2
                                            gfx = PageGraphics(Document.Pages[j2]);
                                            XRect rect = PageRectangle(Document.Pages[j2]);
                                            if (bg.PositionIndex == 0)
                                            {
                                                // Fit matches the longer side of the page. For
                                                // example, on an 842 x 595 page a 400 x 300 image is
                                                // drawn 842 wide and 631.5 high at y = -18.25, so it
                                                // can overflow the shorter side.
                                                if (rect.Width > rect.Height)
                                                {
                                                    double width = rect.Width;
                                                    double height = width * img.PixelHeight / img.PixelWidth;


                                                    gfx.DrawImage(img, 0, (rect.Height - height) / 2, width, height);
                                                }
                                                else
                                                {
                                                    double height = rect.Height;
                                                    // For example, a 595 x 842 page with a 400 x 300
                                                    // image draws it 842 high and about 1122.7 wide at x
                                                    // of about -263.8.
                                                    double width = height * img.PixelWidth / img.PixelHeight;


                                                    gfx.DrawImage(img, (rect.Width - width) / 2, 0, width, height);
                                                }
                                            }

                                            if (bg.PositionIndex == 1)
                                            {
                                                gfx.DrawImage(img, rect.Left, rect.Top, rect.Width, rect.Height);
                                            }
                                            gfx.Dispose();
                                        }
                                        gfx = PageGraphics(pdfPage); // the loop leaves gfx disposed; later objects of page i need one
                                    }
                                    else
                                    {

                                        XRect rect = PageRect;
                                        if (bg.PositionIndex == 0)
                                        {
                                            if (rect.Width > rect.Height)
                                            {
                                                double width = rect.Width;
                                                double height = width * img.PixelHeight / img.PixelWidth;


                                                gfx.DrawImage(img, 0, (rect.Height - height) / 2, width, height);
                                            }
                                            else
                                            {
                                                double height = rect.Height;
                                                double width = height * img.PixelWidth / img.PixelHeight;


                                                gfx.DrawImage(img, (rect.Width - width) / 2, 0, width, height);
                                            }
                                        }

                                        if (bg.PositionIndex == 1)
                                        {
                                            gfx.DrawImage(img, rect.Left, rect.Top, rect.Width, rect.Height);
                                        }
                                    }


                                }

                                // Tile
                                if (bg.PositionIndex == 2)
                                {
                                    if (bg.ApplyToAllPages)
                                    {
                                        gfx.Dispose();
                                        for (int j2 = 0; j2 < Document.Pages.Count; j2++)
                                        {
                                            gfx = PageGraphics(Document.Pages[j2]);
                                            XRect rect = PageRectangle(Document.Pages[j2]);
                                            // Ceiling division so partial tiles cover the far
                                            // edge. For example, width 595 with 100-pixel tiles
                                            // gives 5 + 1 = 6 columns. Pixel size is used as the
                                            // tile size in points, so the image DPI is ignored.
                                            int x_tiles_count = (int)Math.Round(rect.Width) / img.PixelWidth;
                                            if ((int)Math.Round(rect.Width) % img.PixelWidth > 0) x_tiles_count++;
                                            int y_tiles_count = (int)Math.Round(rect.Height) / img.PixelHeight;
                                            if ((int)Math.Round(rect.Height) % img.PixelHeight > 0) y_tiles_count++;

                                            for (int a = 0; a < y_tiles_count; a++)
                                            {
                                                for (int b = 0; b < x_tiles_count; b++)
                                                {
                                                    gfx.DrawImage(img, b * img.PixelWidth, a * img.PixelHeight, img.PixelWidth, img.PixelHeight);
                                                }
                                            }
                                            gfx.Dispose();
                                        }
                                        gfx = PageGraphics(pdfPage); // the loop leaves gfx disposed; later objects of page i need one
                                    }
                                    else
                                    {
                                        XRect rect = PageRect;
                                        int x_tiles_count = (int)Math.Round(rect.Width) / img.PixelWidth;
                                        if ((int)Math.Round(rect.Width) % img.PixelWidth > 0) x_tiles_count++;
                                        int y_tiles_count = (int)Math.Round(rect.Height) / img.PixelHeight;
                                        if ((int)Math.Round(rect.Height) % img.PixelHeight > 0) y_tiles_count++;

                                        for (int a = 0; a < y_tiles_count; a++)
                                        {
                                            for (int b = 0; b < x_tiles_count; b++)
                                            {
                                                gfx.DrawImage(img, b * img.PixelWidth, a * img.PixelHeight, img.PixelWidth, img.PixelHeight);
                                            }
                                        }
                                    }
                                }
                            }
                            if (bg.BackgroundType == EditorForm.BackgroundTypes.Color)
                            {
                                // Uses Pages.Count here, while the image branch uses
                                // Document.Pages.Count. The two are equal only while the lists
                                // stay in step.
                                if (bg.ApplyToAllPages)
                                {
                                    gfx.Dispose();

                                    // The fill covers the whole MediaBox, so a solid colour hides
                                    // anything drawn earlier on that page in this pass.
                                    for (int k = 0; k < Pages.Count; k++)
                                    {
                                        gfx = PageGraphics(Document.Pages[k]);
                                        XRect rect = PageRectangle(Document.Pages[k]);
                                        // Opacity is taken as 0..1 and scaled to an alpha of
                                        // 0..255. For example, 0.5 gives 128.
                                        XSolidBrush brush = new XSolidBrush(XColor.FromArgb((int)Math.Round(255 * bg.Opacity), bg.FillColor.R, bg.FillColor.G, bg.FillColor.B));
                                        gfx.DrawRectangle(brush, rect);
                                        gfx.Dispose();
                                    }
                                    gfx = PageGraphics(pdfPage); // the loop leaves gfx disposed; later objects of page i need one
                                }
                                else
                                {
                                    XRect rect = PageRect;
                                    XSolidBrush brush = new XSolidBrush(XColor.FromArgb((int)Math.Round(255 * bg.Opacity), bg.FillColor.R, bg.FillColor.G, bg.FillColor.B));
                                    gfx.DrawRectangle(brush, rect);
                                }
                            }
                        }
                    }
                }


                // Objects are drawn in list order, so objects later in the list paint over earlier
                // ones.
                for (int j = 0; j < Pages[i].Objects.Count; j++)
                {
                    if (Pages[i].Objects[j].Type == PageObjects.Object.ObjectType.Text)
                    {
                        PageObjects.Text text = (PageObjects.Text)Pages[i].Objects[j];

                        XFontStyleEx xStyle = XFontStyleEx.Regular;
                        if (text.Bold && !text.Italic) xStyle = XFontStyleEx.Bold;
                        if (!text.Bold && text.Italic) xStyle = XFontStyleEx.Italic;
                        if (text.Bold && text.Italic) xStyle = XFontStyleEx.BoldItalic;

                        // Size is scaled by 1.2 before it reaches PDFsharp. For example, 10
                        // becomes 12.
                        XFont font = new XFont(text.FontName, text.Size * 1.2, xStyle);
                        XBrush brush = new XSolidBrush(XColor.FromArgb(text.Color.R, text.Color.G, text.Color.B));
                        // Used when Formatting is null or matches none of the cases below.
                        XStringFormat format = XStringFormats.BaseLineCenter;
                        switch (text.Formatting)
                        {
                            case "TopLeft":
                                format = XStringFormats.TopLeft;
                                break;
                            case "TopMiddle":
                                format = XStringFormats.TopCenter;
                                break;
                            case "TopRight":
                                format = XStringFormats.TopRight;
                                break;
                            case "LeftMiddle":
                                format = XStringFormats.CenterLeft;
                                break;
                            case "CenterCenter":
                                format = XStringFormats.Center;
                                break;
                            case "RightMiddle":
                                format = XStringFormats.CenterRight;
                                break;
                            case "BottomLeft":
                                format = XStringFormats.BottomLeft;
                                break;
                            case "BottomMiddle":
                                format = XStringFormats.BottomCenter;
                                break;
                            case "BottomRight":
                                format = XStringFormats.BottomRight;
                                break;
                        }

                        // Each line is drawn on its own, because DrawString does not break lines.
                        // Removing '\r' handles CRLF input.
                        string[] s = text.StrText.Split('\n');
                        // The line step is measured from a fixed sample string, so every line of a
                        // given font gets the same height whatever its content.
                        XSize size = gfx.MeasureString("ABC", font);
                        if (text.ApplyToAllPages)
                        {
                            gfx.Dispose();
                            for (int k = 0; k < Pages.Count; k++)
                            {
                                gfx = PageGraphics(Document.Pages[k]);
                                for (int a = 0; a < s.Length; a++)
                                {
                                    // Line a is moved down by a times the line height, and its box
                                    // keeps the full rectangle height. For example, with a line
                                    // height of 14, line 2 starts at Y + 28.
                                    XRect rect = new XRect(new XPoint(text.Rectangle.X, text.Rectangle.Y + size.Height * a), new XSize(text.Rectangle.Width, text.Rectangle.Height));
                                    gfx.DrawString(s[a].Replace("\r", ""), font, brush, rect, format);
                                }
                                gfx.Dispose();
                            }
                            gfx = PageGraphics(pdfPage); // the loop leaves gfx disposed; later objects of page i need one
                        }
                        else
                        {
                            for (int a = 0; a < s.Length; a++)
                            {
                                XRect rect = new XRect(new XPoint(text.Rectangle.X, text.Rectangle.Y + size.Height * a), new XSize(text.Rectangle.Width, text.Rectangle.Height));
                                gfx.DrawString(s[a].Replace("\r", ""), font, brush, rect, format);
                            }
                        }
                    }

                    if (Pages[i].Objects[j].Type == PageObjects.Object.ObjectType.Image)
                    {
                        PageObjects.Image img = (PageObjects.Image)Pages[i].Objects[j];
                        XImage xImg = XImage.FromFile(img.FileName);

                        if (img.ApplyToAllPages)
                        {
                            gfx.Dispose();
                            for (int k = 0; k < Pages.Count; k++)
                            {
                                gfx = PageGraphics(Document.Pages[k]);
                                gfx.DrawImage(xImg, img.Rectangle.Left, img.Rectangle.Top, img.Rectangle.Width, img.Rectangle.Height);
                                gfx.Dispose();
                            }
                            gfx = PageGraphics(pdfPage); // the loop leaves gfx disposed; later objects of page i need one
                        }
                        else
                        {
                            gfx.DrawImage(xImg, img.Rectangle.Left, img.Rectangle.Top, img.Rectangle.Width, img.Rectangle.Height);
                        }
                        xImg.Dispose();
                    }

                    if (Pages[i].Objects[j].Type == PageObjects.Object.ObjectType.Link)
                    {
                        PageObjects.Link lnk = (PageObjects.Link)Pages[i].Objects[j];

                        XRect rect = new XRect(new XPoint(lnk.Rectangle.X, lnk.Rectangle.Y), new XSize(lnk.Rectangle.Width, lnk.Rectangle.Height));
                        // Annotation rectangles must be in PDF default page space, with the origin
                        // at the bottom left. WorldToDefaultPage converts from the flipped, and
                        // possibly rotated, drawing space.
                        PdfRectangle pdfRect = new PdfRectangle(gfx.Transformer.WorldToDefaultPage(rect));

                        if (lnk.WebLink)
                            Document.Pages[i].AddWebLink(pdfRect, lnk.Url);
                        else
                            Document.Pages[i].AddDocumentLink(pdfRect, lnk.PageIndex + 1); // PDFsharp counts pages from 1
                    }

                    if (Pages[i].Objects[j].Type == PageObjects.Object.ObjectType.Drawings)
                    {
                        PageObjects.Drawing gr = (PageObjects.Drawing)Pages[i].Objects[j];

                        XSolidBrush brush = new XSolidBrush(XColor.FromArgb((int)(gr.Opacity * 255), gr.Color.R, gr.Color.G, gr.Color.B));

                        // An unknown Shape leaves a zero-size rectangle, so nothing visible is
                        // drawn.
                        XRect pdfRect = new XRect(new XPoint(0, 0), new XSize(0, 0));

                        if (gr.Shape == "Rectangle")
                            pdfRect = new XRect(new XPoint(gr.Rectangle.X, gr.Rectangle.Y), new XSize(gr.Rectangle.Width, gr.Rectangle.Height));
                        if (gr.Shape == "VertLine")
                            pdfRect = new XRect(new XPoint(gr.Rectangle.X + gr.Rectangle.Width / 2, gr.Rectangle.Y), new XSize(2, gr.Rectangle.Height));
                        if (gr.Shape == "HorizLine")
                            pdfRect = new XRect(new XPoint(gr.Rectangle.X, gr.Rectangle.Y + gr.Rectangle.Height / 2), new XSize(gr.Rectangle.Width, 2));


                        gfx.DrawRectangle(brush, pdfRect);
                    }
                }
                gfx.Dispose();
            }

            Document.Save(tmpFileName);
            this.Update();
        }

        /// <summary>
        /// Graphics in which objects placed on the page as shown land there. PDFsharp places its
        /// drawing space by the MediaBox's size alone, so a MediaBox that a crop moved off the
        /// origin is followed, and a turned page gets the opposite turn about its centre.
        /// </summary>
        static XGraphics PageGraphics(PdfPage pdfPage)
        {
            XGraphics gfx = XGraphics.FromPdfPage(pdfPage);
            gfx.TranslateTransform(pdfPage.MediaBox.X1, -pdfPage.MediaBox.Y1);
            if (pdfPage.Rotate % 360 != 0)
            {
                // A page turned a quarter then gets a shift of half of (width - height) in both x
                // and y, with opposite signs. For example, 842 x 595 gives 123.5, so the
                // translation is (123.5, -123.5).
                gfx.RotateAtTransform(-pdfPage.Rotate, new XPoint(pdfPage.Width / 2, pdfPage.Height / 2));
                double shift = pdfPage.Rotate % 180 != 0 ? (pdfPage.Width - pdfPage.Height) / 2 : 0;
                gfx.TranslateTransform(shift, -shift);
            }
            return gfx;
        }

        /// <summary>
        /// The page as shown, in the space of PageGraphics.
        /// </summary>
        static XRect PageRectangle(PdfPage pdfPage)
        {
            return pdfPage.Rotate % 180 != 0 ? new XRect(0, 0, pdfPage.Height, pdfPage.Width) : new XRect(0, 0, pdfPage.Width, pdfPage.Height);
        }

        /// <summary>
        /// Copies the image with its alpha scaled by opacity, where 0 is transparent and 1 is
        /// unchanged. Returns null after showing a message box if GDI+ fails.
        /// </summary>
        public System.Drawing.Image SetImageOpacity(System.Drawing.Image image, float opacity)
        {
            try
            {
                // Creating a Bitmap
                Bitmap bitmap = new Bitmap(image.Width, image.Height);

                using (System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(bitmap))
                {
                    // Create ColorMatrix
                    System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
                    // Matrix33 scales the alpha channel. The rest of the default matrix is
                    // identity, so the colours stay as they are.
                    colorMatrix.Matrix33 = opacity;

                    // Create Image attributes 
                    System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

                    // Set color matrix
                    attributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                    gfx.DrawImage(image, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, attributes);
                }

                return bitmap;
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.Message);
            }


            return null;
        }

        /// <summary>
        /// Returns the PNG stream. The BitmapImage load decodes it once, and with OnLoad caching
        /// the data is read in full right away. The stream handed back is the one that was loaded.
        /// </summary>
        public Stream Convert(System.Drawing.Image img)
        {
            MemoryStream stream = new MemoryStream();

            // Save image to stream.
            img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);

            // Reset stream position pointer.
            stream.Position = 0;

            System.Windows.Media.Imaging.BitmapImage converted = new System.Windows.Media.Imaging.BitmapImage();

            converted.BeginInit();
            converted.StreamSource = stream;
            converted.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
            converted.EndInit();

            return converted.StreamSource;
        }


        /// <summary>
        /// Saves pending PDFsharp page edits to the working copy and reloads it with new
        /// thumbnails.
        /// </summary>
        public void SaveAndUpdate()
        {
            Document.Save(tmpFileName);
            this.Update();
        }

        /// <summary>
        /// Writes the working copy to FileName. A new document asks for a path first, and nothing
        /// happens if the dialog is cancelled. Changes not yet applied to the working copy are not
        /// included.
        /// </summary>
        public void Save()
        {
            if (FileName == "")
            {
                System.Windows.Forms.SaveFileDialog saveDialog = new System.Windows.Forms.SaveFileDialog();
                saveDialog.Filter = "PDF files|*.pdf";
                if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Reopening from tmpFileName makes the output exactly what is saved in the
                    // working copy.
                    Document = PdfReader.Open(tmpFileName, PdfDocumentOpenMode.Modify);
                    FileName = saveDialog.FileName;
                    Document.Save(FileName);
                }
            }
            else
            {
                Document = PdfReader.Open(tmpFileName, PdfDocumentOpenMode.Modify);
                Document.Save(FileName);
            }
        }

        /// <summary>
        /// After the save, the working copy moves to a new path derived from the new name. The old
        /// working copy stays on disk, and stays the working copy if the copy to the new path fails.
        /// </summary>
        public void SaveAs(string NewFileName)
        {

            Document = PdfReader.Open(tmpFileName, PdfDocumentOpenMode.Modify);
            Document.Save(NewFileName);
            FileName = NewFileName;
            FileInfo fInfo = new FileInfo(FileName);
            ShortFileName = fInfo.Name;
            string NewTmpFileName = string.Format("{0}\\PDFEDITOR\\__{1}_{2}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Guid.NewGuid().ToString("N"), ShortFileName);

            try
            {
                File.Copy(FileName, NewTmpFileName, true);
                tmpFileName = NewTmpFileName;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            this.Update();
        }

        /// <summary>
        /// Every editing method calls this last so the document is reopened from the file and the
        /// thumbnails match it. Expects tmpFileName to hold a valid PDF.
        /// </summary>
        public void Update()
        {
            Document.Dispose();
            Document = PdfReader.Open(tmpFileName, PdfDocumentOpenMode.Modify);

            Thumbnails = iTextPdfHelper.GetThumbnails(tmpFileName);
        }

        /// <summary>
        /// Returns 0 when there is no document. A PageIndex out of range still throws.
        /// </summary>
        public int GetPageWidth(int PageIndex)
        {
            if (Document == null)
                return 0;
            // In points as shown, cut down to an integer: a page turned a quarter shows its height
            // across.
            return (int)PageRectangle(Document.Pages[PageIndex]).Width;
        }

        public int GetPageHeight(int PageIndex)
        {
            if (Document == null)
                return 0;
            return (int)PageRectangle(Document.Pages[PageIndex]).Height;
        }

        /// <summary>
        /// The PDF is written to FileName when Close is called. Pages come from the working copy
        /// opened in Import mode, the only mode PDFsharp copies pages from. PageNbrs are zero-based.
        /// </summary>
        public void ExtractPages(string FileName, List<int> PageNbrs)
        {
            PdfDocument PartialDocument = new PdfDocument(FileName);
            PdfDocument Source = PdfReader.Open(tmpFileName, PdfDocumentOpenMode.Import);
            foreach (int PageNbr in PageNbrs)
            {
                PartialDocument.Pages.Add(Source.Pages[PageNbr]);
            }

            try
            {
                PartialDocument.Close();
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.Message);
            }

        }

        public void InsertEmptyPage(int InsertAfterPageNbr)
        {
            // Inserted after the given zero-based page. Passing -1 inserts at the front.
            Document.Pages.Insert(InsertAfterPageNbr + 1);
            Pages.Insert(InsertAfterPageNbr + 1, new ExtendedPdfPage());
            Document.Save(tmpFileName);
            this.Update();
        }

        public void InsertPages(string FileName, List<int> PageNbrs, int InsertAfterPageNbr)
        {
            PdfDocument PartialDocument = PdfReader.Open(FileName, PdfDocumentOpenMode.Import);
            // Walks the list backwards and always inserts at the same spot, so the pages keep
            // their PageNbrs order. For example, with [2, 5] after page 0, page 5 goes in first
            // and then page 2 in front of it.
            for (int j = PageNbrs.Count - 1; j >= 0; j--)
            {
                this.Document.Pages.Insert(InsertAfterPageNbr + 1, PartialDocument.Pages[(int)PageNbrs[j]]);
                Pages.Insert(InsertAfterPageNbr + 1, new ExtendedPdfPage());
            }
            Document.Save(tmpFileName);
            PartialDocument.Close();

            this.Update();
        }

        public void RemovePages(List<int> PageNbrs)
        {
            List<PdfPage> SelectedPages = new List<PdfPage>();
            List<ExtendedPdfPage> SelectedExtPages = new List<ExtendedPdfPage>();

            // Objects are gathered before any removal because removing by index would shift the
            // later indices. Pages are then removed by reference.
            for (int i = 0; i < PageNbrs.Count; i++)
            {
                SelectedPages.Add(Document.Pages[PageNbrs[i]]);
                SelectedExtPages.Add(Pages[PageNbrs[i]]);
            }


            foreach (PdfPage pg in SelectedPages)
            {
                this.Document.Pages.Remove(pg);
            }

            foreach (ExtendedPdfPage pg in SelectedExtPages)
            {
                Pages.Remove(pg);
            }

            SelectedPages.Clear();
            SelectedPages = null;

            Document.Save(tmpFileName);
            this.Update();
        }

        public void RotatePage(int PageNbr)
        {
            int Rotate = Document.Pages[PageNbr].Rotate;
            // Adds 90 degrees clockwise each call with no wrap, so four calls leave Rotate at 360.
            Rotate += 90;
            Document.Pages[PageNbr].Rotate = Rotate;
            Document.Save(tmpFileName);
            this.Update();
        }

        public void CropPage(int PageNbr, Rectangle CropRectangle)
        {
            // CropRectangle is in points from the top-left corner of the page as shown, and PDF boxes
            // count from the bottom-left, so it is placed within the current MediaBox with Y flipped.
            // A page with /Rotate is shown turned clockwise, so the rectangle is turned back first:
            // at 90 degrees the shown left edge is the page's bottom, at 270 its top.
            PdfRectangle box = this.Document.Pages[PageNbr].MediaBox;
            XPoint origin = new XPoint(box.X1 + CropRectangle.X, box.Y2 - CropRectangle.Y - CropRectangle.Height);
            XSize size = new XSize(CropRectangle.Width, CropRectangle.Height);
            switch ((this.Document.Pages[PageNbr].Rotate % 360 + 360) % 360)
            {
                case 90: origin = new XPoint(box.X1 + CropRectangle.Y, box.Y1 + CropRectangle.X); size = new XSize(CropRectangle.Height, CropRectangle.Width); break;
                case 180: origin = new XPoint(box.X2 - CropRectangle.Right, box.Y1 + CropRectangle.Y); break;
                case 270: origin = new XPoint(box.X2 - CropRectangle.Bottom, box.Y2 - CropRectangle.Right); size = new XSize(CropRectangle.Height, CropRectangle.Width); break;
            }
            this.Document.Pages[PageNbr].MediaBox = new PdfRectangle(origin, size);
            this.Document.Pages[PageNbr].CropBox = new PdfRectangle(origin, size);
            Document.Save(tmpFileName);
            this.Update();
        }

        public void SwapPages(int FromNbrPage, int ToNbrPage)
        {
            // The page is taken out and put in again at ToNbrPage, and its objects in Pages go
            // with it, so the two lists stay matched by index.
            Document.Pages.MovePage(FromNbrPage, ToNbrPage);
            ExtendedPdfPage ExtPage = Pages[FromNbrPage];
            Pages.RemoveAt(FromNbrPage);
            Pages.Insert(ToNbrPage, ExtPage);
            Document.Save(tmpFileName);
            this.Update();

        }

        /// <summary>
        /// Frees the thumbnail bitmaps and the PDFsharp document. The working-copy file is left on
        /// disk.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < Thumbnails.Count; i++)
                Thumbnails[i].Dispose();
            Thumbnails.Clear();
            Thumbnails = null;
            if (Document != null)
                Document.Dispose();
            Document = null;
        }
    }

    /// <summary>
    /// The objects the editor has placed on one page. ApplyChanges draws them onto the page of
    /// the same index.
    /// </summary>
    public class ExtendedPdfPage
    {
        public List<PageObjects.Object> Objects = new List<PageObjects.Object>();
    }

    /// <summary>
    /// Resolves a family and style to an installed font file through fontconfig's fc-match, which
    /// answers with the nearest installed font when the family is missing. The file path is the
    /// face name. Bold or italic that the file lacks is simulated.
    /// </summary>
    public class FontResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("fc-match",
                string.Format("-f \"%{{file}}\\n%{{style}}\" \"{0}{1}{2}\"", familyName.Replace("\"", ""), isBold ? ":bold" : "", isItalic ? ":italic" : ""));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            string[] answer;
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi))
            {
                answer = p.StandardOutput.ReadToEnd().Split('\n');
                p.WaitForExit();
            }
            string style = answer.Length > 1 ? answer[1] : "";
            return new FontResolverInfo(answer[0], isBold && !style.Contains("Bold"), isItalic && !style.Contains("Italic") && !style.Contains("Oblique"));
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }

    /// <summary>
    /// A rough text scan straight over raw PDF bytes. It sees only literal (...) strings between BT
    /// and ET, so compressed content streams, hex strings and font encodings give no text.
    /// </summary>
    public class PDFTextExtractor
    {
        // How many characters should we keep in memory while parsing the input? Most likely there
        // are no tokens longer than 15 characters, but you can change it if needed.
        private static int _numberOfCharsToKeep = 15;

        /// <summary>
        /// Extract the text data from a pdf document as 
        /// </summary>
        /// <param name="input">Pdf File Content</param>
        public string ExtractTextFromPDFBytes(byte[] input)
        {
            // Inputs of 100 bytes or fewer give an empty string. Any exception also gives an empty
            // string.
            if (input == null || input.Length <= 100)
            {
                return "";
            }
            try
            {
                string resultString = "";

                // Flag showing if we are we currently inside a text object
                bool inTextObject = false;

                // Flag showing if the next character is literal 
                // e.g. '\\' to get a '\' character or '\(' to get '('
                bool nextLiteral = false;

                // () Bracket nesting level. Text appears inside ()
                int bracketDepth = 0;

                // Keep previous chars to get extract numbers etc.:
                char[] previousCharacters = new char[_numberOfCharsToKeep];
                for (int j = 0; j < _numberOfCharsToKeep; j++) previousCharacters[j] = ' ';

                for (int i = 0; i < input.Length; i++)
                {
                    // Each byte becomes one char as-is, in effect Latin-1, with no decoding.
                    char c = (char)input[i];

                    if (inTextObject)
                    {
                        // Position the text
                        if (bracketDepth == 0)
                        {
                            if (CheckToken(new string[] { "TD", "Td" }, previousCharacters))
                            {
                                // Td and TD move to a new line, ' T* and " also start a new line,
                                // and Tj adds a space. These are checked only outside brackets.
                                resultString += "\n\r";
                            }
                            else
                            {
                                if (CheckToken(new string[] { "'", "T*", "\"" }, previousCharacters))
                                {
                                    resultString += "\n";
                                }
                                else
                                {
                                    if (CheckToken(new string[] { "Tj" }, previousCharacters))
                                    {
                                        resultString += " ";
                                    }
                                }
                            }
                        }

                        // End of a text object, also go to a new line.
                        if (bracketDepth == 0 &&
                            CheckToken(new string[] { "ET" }, previousCharacters))
                        {

                            inTextObject = false;
                            resultString += " ";
                        }
                        else
                        {
                            // Start outputting text
                            if ((c == '(') && (bracketDepth == 0) && (!nextLiteral))
                            {
                                bracketDepth = 1;
                            }
                            else
                            {
                                // Stop outputting text
                                if ((c == ')') && (bracketDepth == 1) && (!nextLiteral))
                                {
                                    bracketDepth = 0;
                                }
                                else
                                {

                                    // Just a normal text character:
                                    if (bracketDepth == 1)
                                    {
                                        // Only print out next character no matter what. 
                                        // Do not interpret.
                                        if (c == '\\' && !nextLiteral)
                                        {
                                            nextLiteral = true;
                                        }
                                        else
                                        {
                                            // Keeps only printable ASCII and bytes 128..254.
                                            // Control bytes inside strings are dropped.
                                            if (((c >= ' ') && (c <= '~')) ||
                                                ((c >= 128) && (c < 255)))
                                            {
                                                resultString += c.ToString();
                                            }

                                            // Resets after any non-backslash character, so an
                                            // escape covers just one following character. Octal
                                            // escapes like \053 keep their digits as text.
                                            nextLiteral = false;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Store the recent characters for 
                    // when we have to go back for a checking
                    for (int j = 0; j < _numberOfCharsToKeep - 1; j++)
                    {
                        previousCharacters[j] = previousCharacters[j + 1];
                    }
                    previousCharacters[_numberOfCharsToKeep - 1] = c;

                    // Start of a text object
                    if (!inTextObject && CheckToken(new string[] { "BT" }, previousCharacters))
                    {
                        inTextObject = true;
                    }
                }
                return resultString;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// A token matches only when it sits just before the newest character and has whitespace
        /// on both sides, such as " Td\n" or " '\n".
        /// </summary>
        private bool CheckToken(string[] tokens, char[] recent)
        {
            foreach (string token in tokens)
            {
                if ((token.Length > 1))
                {
                    if ((recent[_numberOfCharsToKeep - 3] == token[0]) &&
                        (recent[_numberOfCharsToKeep - 2] == token[1]) &&
                        ((recent[_numberOfCharsToKeep - 1] == ' ') ||
                        (recent[_numberOfCharsToKeep - 1] == 0x0d) ||
                        (recent[_numberOfCharsToKeep - 1] == 0x0a)) &&
                        ((recent[_numberOfCharsToKeep - 4] == ' ') ||
                        (recent[_numberOfCharsToKeep - 4] == 0x0d) ||
                        (recent[_numberOfCharsToKeep - 4] == 0x0a)))
                    {
                        return true;
                    }
                }
                else
                {
                    if ((recent[_numberOfCharsToKeep - 2] == token[0]) &&
                        ((recent[_numberOfCharsToKeep - 1] == ' ') ||
                        (recent[_numberOfCharsToKeep - 1] == 0x0d) ||
                        (recent[_numberOfCharsToKeep - 1] == 0x0a)) &&
                        ((recent[_numberOfCharsToKeep - 3] == ' ') ||
                        (recent[_numberOfCharsToKeep - 3] == 0x0d) ||
                        (recent[_numberOfCharsToKeep - 3] == 0x0a)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

    }

    /// <summary>
    /// Collects one textChunk per visible character with its box, font and size in PDF user space.
    /// It overrides EventOccurred, so the text assembly of the base class does not run.
    /// </summary>
    public class TextLocationStrategy : LocationTextExtractionStrategy
    {
        public List<textChunk> objectResult = new List<textChunk>();

        public override void EventOccurred(IEventData data, EventType type)
        {

            if (!type.Equals(EventType.RENDER_TEXT))
                return;

            TextRenderInfo renderInfo = (TextRenderInfo)data;

            string curFont = renderInfo.GetFont().GetFontProgram().ToString();
            float curFontSize = renderInfo.GetFontSize();

            IList<TextRenderInfo> text = renderInfo.GetCharacterRenderInfos();

            foreach (var letter in text)
            {
                string letterString = letter.GetText();
                iText.Kernel.Geom.Vector startBaseline = letter.GetBaseline().GetStartPoint();
                iText.Kernel.Geom.Vector endAscent = letter.GetAscentLine().GetEndPoint();
                // The box runs from the baseline start to the ascent-line end. Its height is the
                // ascent above the baseline, and descenders are left out.
                iText.Kernel.Geom.Rectangle letterRect = new iText.Kernel.Geom.Rectangle(startBaseline.Get(0), startBaseline.Get(1), endAscent.Get(0) - startBaseline.Get(0), endAscent.Get(1) - startBaseline.Get(1));

                // Whitespace characters are skipped, so word breaks have to be inferred from gaps.
                // spaceWidth is given for that.
                if (letterString == " " || letterString.Contains(' '))
                    continue;

                var chunk = new textChunk();
                chunk.text = letterString;
                chunk.rect = letterRect;
                chunk.fontFamily = curFont;
                chunk.fontSize = curFontSize;
                // Half the font's space width is stored, to be used as a gap threshold.
                chunk.spaceWidth = letter.GetSingleSpaceWidth() / 2f;
                objectResult.Add(chunk);
            }
        }
    }

    public class textChunk
    {
        public string text { get; set; }
        public iText.Kernel.Geom.Rectangle rect { get; set; }
        public string fontFamily { get; set; }
        public float fontSize { get; set; }
        public float spaceWidth { get; set; }

    }

}
