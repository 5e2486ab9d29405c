// Stand-in for iText 7's iText.Kernel.Pdf (reader, writer, document, pages and raw objects): written from this
// program's callers. The file is read and written through PDFsharp; objects wrap PDFsharp's, references resolved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sharp = PdfSharp.Pdf;

namespace iText.Kernel.Pdf
{
    /// <summary>Reads the whole file when made, as the source of a PdfDocument.</summary>
    public class PdfReader
    {
        internal byte[] Bytes;

        public PdfReader(string filename) { Bytes = File.ReadAllBytes(filename); }

        public void Close() { Bytes = null; }
    }

    /// <summary>The file a PdfDocument is written to when it is closed.</summary>
    public class PdfWriter
    {
        internal readonly string FileName;

        public PdfWriter(string filename) { FileName = filename; }
    }

    public class PdfDocument
    {
        internal readonly Sharp.PdfDocument Document;
        internal readonly byte[] Source;
        private readonly PdfWriter Writer;

        public PdfDocument(PdfReader reader) : this(reader, null) { }

        public PdfDocument(PdfReader reader, PdfWriter writer)
        {
            Source = reader.Bytes;
            Writer = writer;
            Document = Sharp.IO.PdfReader.Open(new MemoryStream(Source), Sharp.IO.PdfDocumentOpenMode.Modify);
        }

        public int GetNumberOfPages() { return Document.PageCount; }

        /// <summary>Pages are numbered from 1.</summary>
        public PdfPage GetPage(int pageNum) { return new PdfPage(this, pageNum); }

        /// <summary>Writes the document to the writer's file, if it has one.</summary>
        public void Close()
        {
            if (Writer != null)
                Document.Save(Writer.FileName);
            Document.Close();
        }
    }

    public class PdfPage
    {
        internal readonly PdfDocument Document;
        internal readonly int Number;
        internal readonly Sharp.PdfPage Page;

        internal PdfPage(PdfDocument document, int number)
        {
            Document = document;
            Number = number;
            Page = document.Document.Pages[number - 1];
        }

        public iText.Kernel.Geom.Rectangle GetMediaBox()
        {
            Sharp.PdfRectangle box = Page.MediaBox;
            return new iText.Kernel.Geom.Rectangle((float)Math.Min(box.X1, box.X2), (float)Math.Min(box.Y1, box.Y2), (float)Math.Abs(box.X2 - box.X1), (float)Math.Abs(box.Y2 - box.Y1));
        }

        /// <summary>The media box as the page is shown: for a /Rotate of 90 or 270 its sides are swapped.</summary>
        public iText.Kernel.Geom.Rectangle GetPageSizeWithRotation()
        {
            iText.Kernel.Geom.Rectangle box = GetMediaBox();
            return GetRotation() % 180 == 0 ? box : new iText.Kernel.Geom.Rectangle(box.GetBottom(), box.GetLeft(), box.GetHeight(), box.GetWidth());
        }

        /// <summary>The page's /Rotate as 0, 90, 180 or 270.</summary>
        public int GetRotation() { return (Page.Rotate % 360 + 360) % 360; }

        public PdfDictionary GetPdfObject() { return new PdfDictionary(Page); }
    }

    /// <summary>"number generation R" of an indirect object.</summary>
    public class PdfIndirectReference
    {
        private readonly int Number, Generation;

        internal PdfIndirectReference(int number, int generation) { Number = number; Generation = generation; }

        public override string ToString() { return Number + " " + Generation + " R"; }
    }

    public class PdfObject
    {
        internal readonly Sharp.PdfItem Item;

        internal PdfObject(Sharp.PdfItem item) { Item = item; }

        /// <summary>Wraps a PDFsharp item, following a reference to its object (a rectangle is an array); null stays null.</summary>
        internal static PdfObject Wrap(Sharp.PdfItem item)
        {
            if (item is Sharp.Advanced.PdfReference reference)
                item = reference.Value;
            if (item is Sharp.PdfRectangle box)
                item = new Sharp.PdfArray(null, new Sharp.PdfReal(box.X1), new Sharp.PdfReal(box.Y1), new Sharp.PdfReal(box.X2), new Sharp.PdfReal(box.Y2));
            if (item is Sharp.PdfDictionary dictionary)
                return dictionary.Stream != null ? new PdfStream(dictionary) : new PdfDictionary(dictionary);
            if (item is Sharp.PdfArray array)
                return new PdfArray(array);
            if (item is Sharp.PdfName)
                return new PdfName(item);
            return item == null ? null : new PdfObject(item);
        }

        /// <summary>Null for a direct object.</summary>
        public PdfIndirectReference GetIndirectReference()
        {
            Sharp.Advanced.PdfReference reference = (Item as Sharp.PdfObject)?.Reference;
            return reference == null ? null : new PdfIndirectReference(reference.ObjectNumber, reference.GenerationNumber);
        }

        /// <summary>1 array, 2 boolean, 3 dictionary, 4 other, 6 name, 7 null, 8 number, 9 stream, 10 string.</summary>
        public byte GetObjectType()
        {
            switch (Item)
            {
                case Sharp.PdfArray _: return 1;
                case Sharp.PdfBoolean _: case Sharp.PdfBooleanObject _: return 2;
                case Sharp.PdfDictionary d: return (byte)(d.Stream == null ? 3 : 9);
                case Sharp.PdfName _: case Sharp.PdfNameObject _: return 6;
                case Sharp.PdfNull _: case Sharp.PdfNullObject _: return 7;
                case Sharp.PdfNumber _: case Sharp.PdfNumberObject _: return 8;
                case Sharp.PdfString _: case Sharp.PdfStringObject _: return 10;
                default: return 4;
            }
        }

        public override string ToString() { return Item.ToString(); }
    }

    public class PdfName : PdfObject
    {
        public static readonly PdfName Contents = new PdfName(new Sharp.PdfName("/Contents"));

        internal PdfName(Sharp.PdfItem item) : base(item) { }
    }

    public class PdfDictionary : PdfObject
    {
        internal readonly Sharp.PdfDictionary Dictionary;

        internal PdfDictionary(Sharp.PdfDictionary dictionary) : base(dictionary) { Dictionary = dictionary; }

        /// <summary>The value under the key, its reference followed, or null.</summary>
        public PdfObject Get(PdfName key) { return Wrap(Dictionary.Elements[key.Item.ToString()]); }

        /// <summary>The values, references followed.</summary>
        public ICollection<PdfObject> Values() { return Dictionary.Elements.Values.Select(Wrap).ToList(); }
    }

    public class PdfStream : PdfDictionary
    {
        internal PdfStream(Sharp.PdfDictionary dictionary) : base(dictionary) { }

        /// <summary>The stream's bytes with its filters undone.</summary>
        public byte[] GetBytes() { return Dictionary.Stream.UnfilteredValue; }
    }

    /// <summary>Enumerates its items, references followed.</summary>
    public class PdfArray : PdfObject, IEnumerable<PdfObject>
    {
        private readonly Sharp.PdfArray Array;

        internal PdfArray(Sharp.PdfArray array) : base(array) { Array = array; }

        public IEnumerator<PdfObject> GetEnumerator() { return Array.Elements.Select(Wrap).GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
