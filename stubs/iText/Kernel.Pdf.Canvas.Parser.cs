// Stand-in for iText 7's canvas parser (iText.Kernel.Pdf.Canvas.Parser and its Data, Filter and Listener parts,
// with the PdfFont and FontProgram it hands out): written from this program's callers. The page's letters, with
// their baselines, fonts and sizes in PDF user space, are read through PdfPig; each one is sent as a RENDER_TEXT event.
using System;
using System.Collections.Generic;
using System.Linq;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf.Canvas.Parser.Data;
using iText.Kernel.Pdf.Canvas.Parser.Filter;
using iText.Kernel.Pdf.Canvas.Parser.Listener;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;

namespace iText.Kernel.Pdf.Canvas.Parser
{
    public enum EventType
    {
        RENDER_TEXT
    }

    public class PdfCanvasProcessor
    {
        private readonly IEventListener Listener;

        public PdfCanvasProcessor(IEventListener eventListener) { Listener = eventListener; }

        /// <summary>Sends every letter of the page, in content order, to the listener.</summary>
        public void ProcessPageContent(PdfPage page)
        {
            using (var document = UglyToad.PdfPig.PdfDocument.Open(page.Document.Source))
            {
                Page pigPage = document.GetPage(page.Number);
                foreach (Letter letter in pigPage.Letters)
                    Listener.EventOccurred(new TextRenderInfo(letter, pigPage), EventType.RENDER_TEXT);
            }
        }
    }
}

namespace iText.Kernel.Pdf.Canvas.Parser.Data
{
    public interface IEventData
    {
    }

    /// <summary>One letter as drawn: text, baseline and ascent line in user space, font and size.</summary>
    public class TextRenderInfo : IEventData
    {
        private readonly Letter Letter;
        private readonly Vector Start, End;

        /// <summary>PdfPig gives points on the page as shown (crop box at the origin, /Rotate applied): they are turned back into user space.</summary>
        internal TextRenderInfo(Letter letter, Page page)
        {
            Letter = letter;
            Start = ToUserSpace(letter.StartBaseLine, page);
            End = ToUserSpace(letter.EndBaseLine, page);
        }

        private static Vector ToUserSpace(PdfPoint point, Page page)
        {
            PdfRectangle crop = page.CropBox.Bounds;
            double x = point.X, y = point.Y;
            switch (page.Rotation.Value)
            {
                case 90: x = crop.Width - point.Y; y = point.X; break;
                case 180: x = crop.Width - point.X; y = crop.Height - point.Y; break;
                case 270: x = point.Y; y = crop.Height - point.X; break;
            }
            return new Vector((float)(x + crop.Left), (float)(y + crop.Bottom), 1);
        }

        public IList<TextRenderInfo> GetCharacterRenderInfos() { return new List<TextRenderInfo> { this }; }

        public string GetText() { return Letter.Value; }

        public LineSegment GetBaseline() { return Line(0); }

        /// <summary>The baseline moved up, square to it, by the font's ascent.</summary>
        public LineSegment GetAscentLine() { return Line(Letter.GetFont()?.GetAscent() ?? 0); }

        public PdfFont GetFont() { return new PdfFont(Letter.FontName); }

        /// <summary>The size set for the font (Tf), before any scaling.</summary>
        public float GetFontSize() { return (float)Letter.FontSize; }

        /// <summary>The advance of a space (code 32) in user space.</summary>
        public float GetSingleSpaceWidth()
        {
            var font = Letter.GetFont();
            return font == null ? 0 : (float)(font.GetBoundingBox(32).Width * Letter.PointSize);
        }

        /// <summary>The baseline moved square to it (to its left) by rise times the letter's point size.</summary>
        private LineSegment Line(double rise)
        {
            float dx = End.Get(0) - Start.Get(0), dy = End.Get(1) - Start.Get(1);
            double length = Math.Sqrt(dx * dx + dy * dy), up = rise * Letter.PointSize;
            float ux = (float)(length == 0 ? 0 : -dy / length * up), uy = (float)(length == 0 ? up : dx / length * up);
            return new LineSegment(new Vector(Start.Get(0) + ux, Start.Get(1) + uy, 1), new Vector(End.Get(0) + ux, End.Get(1) + uy, 1));
        }
    }
}

namespace iText.Kernel.Pdf.Canvas.Parser.Filter
{
    /// <summary>Decides whether an event reaches a listener of a FilteredEventListener.</summary>
    public interface IEventFilter
    {
        bool Accept(IEventData data, EventType type);
    }
}

namespace iText.Kernel.Pdf.Canvas.Parser.Listener
{
    public interface IEventListener
    {
        void EventOccurred(IEventData data, EventType type);
    }

    /// <summary>Passes each event on to every attached listener whose filters all accept it.</summary>
    public class FilteredEventListener : IEventListener
    {
        private readonly List<KeyValuePair<IEventListener, IEventFilter[]>> Listeners = new List<KeyValuePair<IEventListener, IEventFilter[]>>();

        public T AttachEventListener<T>(T eventListener, params IEventFilter[] filters) where T : IEventListener
        {
            Listeners.Add(new KeyValuePair<IEventListener, IEventFilter[]>(eventListener, filters));
            return eventListener;
        }

        public void EventOccurred(IEventData data, EventType type)
        {
            foreach (var pair in Listeners.Where(p => p.Value.All(f => f.Accept(data, type))))
                pair.Key.EventOccurred(data, type);
        }
    }

    /// <summary>Base of the program's TextLocationStrategy, which overrides EventOccurred to collect the letters.</summary>
    public class LocationTextExtractionStrategy : IEventListener
    {
        public virtual void EventOccurred(IEventData data, EventType type)
        {
        }
    }
}

namespace iText.Kernel.Font
{
    public class PdfFont
    {
        private readonly iText.IO.Font.FontProgram Program;

        internal PdfFont(string name) { Program = new iText.IO.Font.FontProgram(name); }

        public iText.IO.Font.FontProgram GetFontProgram() { return Program; }
    }
}

namespace iText.IO.Font
{
    /// <summary>ToString gives the font's name, without a subset tag such as "ABCDEF+".</summary>
    public class FontProgram
    {
        private readonly string Name;

        internal FontProgram(string name) { Name = name ?? ""; }

        public override string ToString() { return Name.Length > 7 && Name[6] == '+' ? Name.Substring(7) : Name; }
    }
}
