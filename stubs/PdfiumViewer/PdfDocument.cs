// Stand-in for PdfiumViewer (PdfDocument), which no registry serves: written from this program's callers in
// iTextPdfHelper and VideoEditorForm. Pages are rendered by the PDFium library (libpdfium.so from the package
// bblanchon.PDFium.Linux, laid beside the exe by the build) through P/Invoke.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace PdfiumViewer
{
    /// <summary>A PDF file opened with PDFium: its page sizes, and pages rendered to bitmaps.</summary>
    public class PdfDocument : IDisposable
    {
        private IntPtr Document;
        private IntPtr Data;
        private readonly List<SizeF> Sizes = new List<SizeF>();

        static PdfDocument()
        {
            FPDF_InitLibrary();
        }

        /// <summary>
        /// Opens the file. It is read through managed IO (so MONO_IOMAP maps the program's backslash paths) and
        /// handed to PDFium from memory, which must live until the document is closed.
        /// </summary>
        public static PdfDocument Load(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            PdfDocument doc = new PdfDocument { Data = Marshal.AllocHGlobal(bytes.Length) };
            Marshal.Copy(bytes, 0, doc.Data, bytes.Length);
            doc.Document = FPDF_LoadMemDocument(doc.Data, bytes.Length, null);
            if (doc.Document == IntPtr.Zero)
            {
                doc.Dispose();
                throw new IOException("PDFium cannot open " + path);
            }
            int count = FPDF_GetPageCount(doc.Document);
            float[] size = new float[2];
            for (int i = 0; i < count; i++)
            {
                FPDF_GetPageSizeByIndexF(doc.Document, i, size);
                doc.Sizes.Add(new SizeF(size[0], size[1]));
            }
            return doc;
        }

        public int PageCount
        {
            get { return Sizes.Count; }
        }

        /// <summary>Each page's size in points, rotation applied.</summary>
        public IList<SizeF> PageSizes
        {
            get { return Sizes.AsReadOnly(); }
        }

        /// <summary>Renders the zero-based page stretched to width x height pixels, on white.</summary>
        public Image Render(int page, int width, int height, float dpiX, float dpiY, bool forPrinting)
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            bmp.SetResolution(dpiX, dpiY);
            BitmapData bits = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            IntPtr pdfPage = FPDF_LoadPage(Document, page);
            IntPtr target = FPDFBitmap_CreateEx(width, height, FPDFBitmap_BGRA, bits.Scan0, bits.Stride);
            FPDFBitmap_FillRect(target, 0, 0, width, height, new UIntPtr(0xFFFFFFFF));
            if (pdfPage != IntPtr.Zero)
            {
                FPDF_RenderPageBitmap(target, pdfPage, 0, 0, width, height, 0, FPDF_ANNOT | (forPrinting ? FPDF_PRINTING : 0));
                FPDF_ClosePage(pdfPage);
            }
            FPDFBitmap_Destroy(target);
            bmp.UnlockBits(bits);
            return bmp;
        }

        public void Dispose()
        {
            if (Document != IntPtr.Zero)
            {
                FPDF_CloseDocument(Document);
                Document = IntPtr.Zero;
            }
            if (Data != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(Data);
                Data = IntPtr.Zero;
            }
        }

        private const int FPDFBitmap_BGRA = 4;
        private const int FPDF_ANNOT = 0x01;
        private const int FPDF_PRINTING = 0x800;

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_InitLibrary();

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FPDF_LoadMemDocument(IntPtr data, int size, string password);

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern int FPDF_GetPageCount(IntPtr document);

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern int FPDF_GetPageSizeByIndexF(IntPtr document, int index, [Out] float[] size);

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FPDF_LoadPage(IntPtr document, int index);

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_ClosePage(IntPtr page);

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_CloseDocument(IntPtr document);

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FPDFBitmap_CreateEx(int width, int height, int format, IntPtr buffer, int stride);

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern int FPDFBitmap_FillRect(IntPtr bitmap, int left, int top, int width, int height, UIntPtr color);

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int x, int y, int width, int height, int rotate, int flags);

        [DllImport("pdfium", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDFBitmap_Destroy(IntPtr bitmap);
    }
}
