using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using PDF_editor.VideoProject;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

namespace PDF_editor.Tests
{
    /// <summary>
    /// The calls that work without a screen: iTextPdfHelper, ExtendedPdfDocument's saving and text,
    /// the audio samples, and the effects and watermark of the video frames.
    /// </summary>
    public class HelperCallsTests
    {
        /// <summary>
        /// Three 612x792 pages; page i holds the word Words[i] at x 100 + 100 i on the baseline 200
        /// from the top (592 in user space) and a rectangle of Colors[i] at (300, 400) 100x50 from
        /// the top-left. Page 3 is turned 90 degrees.
        /// </summary>
        static readonly string[] Words = { "Hello", "World", "Turn" };
        static readonly Color[] Colors = { Color.Red, Color.Blue, Color.Lime };

        /// <summary>PDFsharp draws text with the font resolver that ExtendedPdfDocument sets.</summary>
        static HelperCallsTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExtendedPdfDocument).TypeHandle);
        }

        static string MakePdf(string Folder)
        {
            PdfDocument Doc = new PdfDocument();
            for (int i = 0; i < 3; i++)
            {
                PdfPage Page = Doc.AddPage();
                Page.Width = XUnit.FromPoint(612);
                Page.Height = XUnit.FromPoint(792);
                using (XGraphics G = XGraphics.FromPdfPage(Page))
                {
                    G.DrawString(Words[i], new XFont("DejaVu Sans", 20), XBrushes.Black, 100 + 100 * i, 200);
                    G.DrawRectangle(new XSolidBrush(XColor.FromArgb(Colors[i].ToArgb())), 300, 400, 100, 50);
                }
            }
            Doc.Pages[2].Rotate = 90;
            string FileName = Path.Combine(Folder, "in" + Guid.NewGuid().ToString("N") + ".pdf");
            Doc.Save(FileName);
            return FileName;
        }

        static void AssertColor(Color Want, Bitmap B, int X, int Y)
        {
            Color C = B.GetPixel(X, Y);
            Assert.True(Math.Abs(C.R - Want.R) + Math.Abs(C.G - Want.G) + Math.Abs(C.B - Want.B) < 60 && C.A > 200, X + "," + Y + ": " + C);
        }

        /// <summary>Runs Act with the current directory in a fresh folder, where CleanUpAreas and ResavePDF write test.pdf.</summary>
        static void InTempFolder(Action<string> Act)
        {
            string Old = Environment.CurrentDirectory, Folder = Ui.TempFolder();
            Environment.CurrentDirectory = Folder;
            try { Act(Folder); }
            finally { Environment.CurrentDirectory = Old; }
        }

        [Fact]
        public void PageImagesShowTheDrawingOfEachPage()
        {
            string Pdf = MakePdf(Ui.TempFolder());

            List<Bitmap> Thumbs = iTextPdfHelper.GetThumbnails(Pdf);
            Assert.Equal(3, Thumbs.Count);
            // Upright pages are 130x168 in the middle of the 168 square, the turned one 168x130.
            AssertColor(Color.Red, Thumbs[0], 19 + 350 * 130 / 612, 425 * 168 / 792);
            AssertColor(Color.Black, Thumbs[0], 19, 100);
            Assert.Equal(0, Thumbs[2].GetPixel(80, 5).A);
            AssertColor(Color.Lime, Thumbs[2], 367 * 168 / 792, 19 + 350 * 130 / 612);

            List<Bitmap> Pages = iTextPdfHelper.GetPageImages(Pdf);
            Assert.Equal(new Size(1224, 1584), Pages[1].Size);
            AssertColor(Color.Blue, Pages[1], 700, 850);
            AssertColor(Color.White, Pages[1], 700, 950);

            // Sizes in points with the rotation applied; a page past the end gives null.
            Bitmap Turned = iTextPdfHelper.GetEditedPageImage(Pdf, 2);
            Assert.Equal(new Size(792, 612), Turned.Size);
            AssertColor(Color.Lime, Turned, 367, 350);
            Assert.Null(iTextPdfHelper.GetEditedPageImage(Pdf, 3));
        }

        [Fact]
        public void TextBlocksLieWhereTheLettersWereDrawn()
        {
            string Pdf = MakePdf(Ui.TempFolder());
            for (int i = 0; i < 3; i++)
            {
                // Boxes in user space from the baseline up to the ascent, one per letter, left to right;
                // the turned page still answers in its own user space.
                List<RectangleF> Blocks = iTextPdfHelper.GetTextBlocks(Pdf, i);
                Assert.Equal(Words[i].Length, Blocks.Count);
                Assert.InRange(Blocks[0].X, 99 + 100 * i, 101 + 100 * i);
                Assert.All(Blocks, b => Assert.InRange(b.Y - b.Height, 591, 593));
                Assert.All(Blocks, b => Assert.InRange(b.Height, 12, 21));
                for (int j = 1; j < Blocks.Count; j++)
                    Assert.InRange(Blocks[j].X - Blocks[j - 1].X - Blocks[j - 1].Width, -0.5, 0.5);
            }
        }

        [Fact]
        public void CleanUpWhitensTheAreasOfPageOneOnly()
        {
            string Pdf = MakePdf(Ui.TempFolder());
            InTempFolder(Folder =>
            {
                // The lower left quarter of the red rectangle, in user space: 300..350 x 342..367.
                iTextPdfHelper.CleanUpAreas(Pdf, new List<RectangleF> { new RectangleF(300, 342, 50, 25) });
                Bitmap Page1 = iTextPdfHelper.GetEditedPageImage("test.pdf", 0);
                AssertColor(Color.White, Page1, 325, 440);
                AssertColor(Color.Red, Page1, 325, 410);
                AssertColor(Color.Red, Page1, 375, 440);
                AssertColor(Color.Blue, iTextPdfHelper.GetEditedPageImage("test.pdf", 1), 325, 440);

                // Resaving the cleaned file, whose page 1 content is now an array, keeps it.
                iTextPdfHelper.ResavePDF("test.pdf");
                AssertColor(Color.White, iTextPdfHelper.GetEditedPageImage("test.pdf", 0), 325, 440);
            });
        }

        [Fact]
        public void ResaveWritesTheSamePagesToTestPdf()
        {
            string Pdf = MakePdf(Ui.TempFolder());
            InTempFolder(Folder =>
            {
                iTextPdfHelper.ResavePDF(Pdf);
                string Out = Path.Combine(Folder, "test.pdf");
                Assert.Equal(3, PdfSharp.Pdf.IO.PdfReader.Open(Out, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);
                AssertColor(Color.Red, iTextPdfHelper.GetEditedPageImage(Out, 0), 350, 425);
                Assert.Equal(new Size(792, 612), iTextPdfHelper.GetEditedPageImage(Out, 2).Size);
            });
        }

        [Fact]
        public void SvgBecomesAOnePagePdfOfItsSize()
        {
            string Folder = Ui.TempFolder(), Svg = Path.Combine(Folder, "a.svg"), Pdf = Path.Combine(Folder, "a.pdf");
            File.WriteAllText(Svg, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"200\" height=\"100\">" +
                "<rect x=\"0\" y=\"0\" width=\"100\" height=\"100\" fill=\"red\"/><rect x=\"100\" y=\"0\" width=\"100\" height=\"100\" fill=\"blue\"/></svg>");
            iTextPdfHelper.ConvertSVGToPDF(Svg, Pdf);

            // 200x100 px are 150x75 pt.
            Bitmap Page = iTextPdfHelper.GetEditedPageImage(Pdf, 0);
            Assert.Equal(new Size(150, 75), Page.Size);
            Assert.Null(iTextPdfHelper.GetEditedPageImage(Pdf, 1));
            AssertColor(Color.Red, Page, 37, 37);
            AssertColor(Color.Blue, Page, 112, 37);

            // A missing SVG fails before the PDF is made.
            string Other = Path.Combine(Folder, "b.pdf");
            Assert.Throws<FileNotFoundException>(() => iTextPdfHelper.ConvertSVGToPDF(Path.Combine(Folder, "none.svg"), Other));
            Assert.False(File.Exists(Other));
        }

        [Fact]
        public void ParseBlockListsThePageEntriesAndTheStreamText()
        {
            // Three words make a content stream of over 100 bytes, the least the text scan reads.
            string Pdf = Path.Combine(Ui.TempFolder(), "words.pdf");
            PdfDocument Words3 = new PdfDocument();
            using (XGraphics G = XGraphics.FromPdfPage(Words3.AddPage()))
                for (int i = 0; i < 3; i++)
                    G.DrawString(Words[i], new XFont("DejaVu Sans", 20), XBrushes.Black, 100, 100 + 30 * i);
            Words3.Outlines.Add("One", Words3.Pages[0]);
            Words3.Outlines.Add("Two", Words3.Pages[0]);
            Words3.Save(Pdf);
            var Doc = new iText.Kernel.Pdf.PdfDocument(new iText.Kernel.Pdf.PdfReader(Pdf));
            string Step = "", Text = "";
            iTextPdfHelper.ParseBlock(ref Step, Doc.GetPage(1).GetPdfObject(), ref Text);

            Assert.Matches(@"^\d+ 0 R\|PdfDictionary\|3\|", Text);
            // The page's own entries are indented by one step.
            Assert.Contains("\r\n  |PdfName|6|/Page\r\n", Text);
            Assert.Contains("|PdfArray|1|", Text);
            Assert.Contains("|PdfStream|9|", Text);
            Assert.Contains(System.Text.RegularExpressions.Regex.Matches(Text, @"Stream=\[(.*?)\]\r\n", System.Text.RegularExpressions.RegexOptions.Singleline)
                .Cast<System.Text.RegularExpressions.Match>(), m => m.Groups[1].Value.Contains("Hello") && m.Groups[1].Value.Contains("Turn"));

            // The two bookmarks link to their parent and to each other, and the listing of the
            // catalog, which the stand-in has no call for, still ends.
            var Sharp = Ui.Get<PdfDocument>(Doc, "Document");
            var Catalog = (iText.Kernel.Pdf.PdfObject)typeof(iText.Kernel.Pdf.PdfObject).GetMethod("Wrap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { Sharp.Internals.Catalog });
            Step = Text = "";
            iTextPdfHelper.ParseBlock(ref Step, Catalog, ref Text);
            Assert.Contains("/Next ", Text);
            Assert.Contains("/Prev ", Text);
        }

        static string Ffmpeg(string Folder, string Name, string Args)
        {
            string FileName = Path.Combine(Folder, Name);
            using (Process P = Process.Start(new ProcessStartInfo("ffmpeg", "-y -loglevel error -f lavfi -i sine=frequency=440:duration=2 " + Args + " \"" + FileName + "\"") { UseShellExecute = false }))
                P.WaitForExit();
            return FileName;
        }

        /// <summary>Sign changes a second of the left channel of interleaved stereo samples, over the middle second.</summary>
        static int Crossings(float[] Samples, int Rate)
        {
            int Count = 0;
            for (int i = Rate / 2 * 2; i < Rate * 3 / 2 * 2; i += 2)
                if (Math.Sign(Samples[i]) != Math.Sign(Samples[i + 2]))
                    Count++;
            return Count;
        }

        [Fact]
        public void Mp3SamplesAreTheSine()
        {
            string Mp3 = Ffmpeg(Ui.TempFolder(), "a.mp3", "-ac 2 -ar 44100");
            float[] Samples = AudioSamplesHelper.GetData(Mp3);

            Assert.InRange(Samples.Length, 2 * 44100 * 2, 2 * 44100 * 2 + 10000);
            Assert.InRange(Crossings(Samples, 44100), 870, 890);
            // ffmpeg mixes the mono sine of amplitude 1/8 into both channels at 1/8 / sqrt 2.
            Assert.InRange(Samples.Max(), 0.08f, 0.09f);
            // The file is let go: it can be written again.
            File.OpenWrite(Mp3).Dispose();
        }

        [Fact]
        public void AudioFrameLoadsWavAndMp3AtTheirOwnRates()
        {
            string Folder = Ui.TempFolder();
            AudioFrame Wav = new AudioFrame { AudioFileName = Ffmpeg(Folder, "a.wav", "-ac 1 -ar 22050") };
            AudioFrame Mp3 = new AudioFrame { AudioFileName = Ffmpeg(Folder, "a.mp3", "-ac 2 -ar 44100") };
            Wav.LoadSamples();
            Mp3.LoadSamples();

            Assert.Equal(22050, Wav.SampleRate);
            Assert.Equal(44100, Mp3.SampleRate);
            // Mono comes out as two channels.
            Assert.Equal(2 * 22050 * 2, Wav.Data.Length);
            Assert.InRange(Crossings(Wav.Data, 22050), 870, 890);
            Assert.InRange(Crossings(Mp3.Data, 44100), 870, 890);
            Assert.InRange(Wav.Data.Max(), 0.12f, 0.13f);
            // Both files are let go: they can be written again.
            File.OpenWrite(Wav.AudioFileName).Dispose();
            File.OpenWrite(Mp3.AudioFileName).Dispose();
        }

        /// <summary>A white 200x100 image with a red top-left quarter.</summary>
        static Bitmap Source()
        {
            Bitmap B = new Bitmap(200, 100);
            using (Graphics G = Graphics.FromImage(B))
            {
                G.Clear(Color.White);
                G.FillRectangle(Brushes.Red, 0, 0, 100, 50);
            }
            return B;
        }

        static bool Same(Bitmap A, Bitmap B)
        {
            for (int x = 0; x < A.Width; x += 7)
                for (int y = 0; y < A.Height; y += 7)
                    if (A.GetPixel(x, y) != B.GetPixel(x, y))
                        return false;
            return true;
        }

        [Fact]
        public void EffectsChangeOnlyTheFirstOrLastSecond()
        {
            Bitmap S = Source();
            Frame F = new Frame();
            // 100 frames at 25 fps: an In effect acts on frames 0..25, an Out effect on 75..99.
            foreach (string In in new[] { "Fade In Black", "Fade In White", "Iris In", "Zoom In", "Wave In" })
            {
                Assert.False(Same(S, F.ApplyEffect(0, 100, 25, ref S, In)), In);
                Assert.True(Same(S, F.ApplyEffect(26, 100, 25, ref S, In)), In);
                Assert.True(Same(S, F.ApplyEffect(99, 100, 25, ref S, In)), In);
            }
            foreach (string Out in new[] { "Fade Out Black", "Fade Out White", "Iris Out", "Zoom Out", "Wave Out" })
            {
                Assert.False(Same(S, F.ApplyEffect(99, 100, 25, ref S, Out)), Out);
                Assert.True(Same(S, F.ApplyEffect(74, 100, 25, ref S, Out)), Out);
                Assert.True(Same(S, F.ApplyEffect(0, 100, 25, ref S, Out)), Out);
            }
            // Fades are halfway at half a second: white under half black is grey, and the ramp
            // of an Out effect counts the frames left. An unknown name fades in from black.
            AssertColor(Color.FromArgb(128, 128, 128), F.ApplyEffect(12, 100, 24, ref S, "Fade In Black"), 150, 80);
            AssertColor(Color.FromArgb(128, 128, 128), F.ApplyEffect(88, 100, 24, ref S, "Fade Out Black"), 150, 80);
            AssertColor(Color.Black, F.ApplyEffect(0, 100, 25, ref S, "Spin"), 150, 80);
        }

        [Fact]
        public void WatermarkGoesToTheNamedCorner()
        {
            Bitmap S = Source(), Logo = new Bitmap(20, 10);
            using (Graphics G = Graphics.FromImage(Logo))
                G.Clear(Color.Blue);
            Frame F = new Frame();
            // 0 top-left, 1 top-right, 2 bottom-right, 3 bottom-left, 4 centre.
            Point[] Places = { new Point(5, 5), new Point(195, 5), new Point(195, 95), new Point(5, 95), new Point(100, 50) };
            for (int p = 0; p < 5; p++)
            {
                Bitmap W = F.ApplyWatermark(ref S, ref Logo, p, 1);
                for (int q = 0; q < 5; q++)
                    Assert.Equal(p == q, W.GetPixel(Places[q].X, Places[q].Y).ToArgb() == Color.Blue.ToArgb());
            }
            Assert.True(Same(S, F.ApplyWatermark(ref S, ref Logo, 5, 1)));
            // Half opacity mixes the logo with the page.
            AssertColor(Color.FromArgb(127, 127, 255), F.ApplyWatermark(ref S, ref Logo, 2, 0.5f), 195, 95);
        }

        static ExtendedPdfDocument Open(string Folder)
        {
            Env.Init();
            return new ExtendedPdfDocument(MakePdf(Folder));
        }

        [Fact]
        public void SaveAndUpdateKeepEditsInTheWorkingCopyUntilSave()
        {
            string Folder = Ui.TempFolder();
            ExtendedPdfDocument Doc = Open(Folder);
            Assert.Equal(792, Doc.GetPageHeight(0));
            Doc.Document.Pages.Add();
            Doc.SaveAndUpdate();
            Assert.Equal(4, Doc.Thumbnails.Count);
            Assert.Equal(3, PdfSharp.Pdf.IO.PdfReader.Open(Doc.FileName, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);
            // A file of the same name from another folder gets a working copy of its own.
            string Twin = Path.Combine(Ui.TempFolder(), Path.GetFileName(Doc.FileName));
            File.Copy(MakePdf(Folder), Twin);
            new ExtendedPdfDocument(Twin).Dispose();
            Doc.Save();
            Assert.Equal(4, PdfSharp.Pdf.IO.PdfReader.Open(Doc.FileName, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);
            Doc.Dispose();
            Assert.Equal(0, Doc.GetPageHeight(0));

            // A new document asks where to save. Its page keeps its crop and turn, and its
            // background, when changes are applied as the editor does, then without backgrounds.
            ExtendedPdfDocument New = new ExtendedPdfDocument("");
            New.CropPage(0, new Rectangle(0, 0, 300, 200));
            New.RotatePage(0);
            New.Pages[0].Objects.Add(new PageObjects.Background
            {
                Type = PageObjects.Object.ObjectType.Background, BackgroundType = EditorForm.BackgroundTypes.Color, FillColor = Color.Yellow, Opacity = 1
            });
            New.ApplyChanges(true);
            New.ApplyChanges(false);
            string Target = Path.Combine(Folder, "new.pdf");
            Ui.Answer(() => New.Save(), Target);
            Assert.Equal(Target, New.FileName);
            PdfPage Saved = PdfSharp.Pdf.IO.PdfReader.Open(Target, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).Pages[0];
            Assert.Equal(new[] { 300.0, 200, 90 }, new[] { Saved.MediaBox.Width, Saved.MediaBox.Height, Saved.Rotate });
            AssertColor(Color.Yellow, iTextPdfHelper.GetEditedPageImage(Target, 0), 100, 150);
        }

        static PageObjects.Text Text(string Str, string Formatting, bool AllPages = false)
        {
            return new PageObjects.Text
            {
                Type = PageObjects.Object.ObjectType.Text, FontName = "DejaVu Sans", Size = 10, Color = Color.Black, StrText = Str,
                Formatting = Formatting, ApplyToAllPages = AllPages, Rectangle = new RectangleF(100, 300, 200, 100)
            };
        }

        [Fact]
        public void ApplyChangesDrawsTextWithTheNamedAlignment()
        {
            ExtendedPdfDocument Doc = Open(Ui.TempFolder());
            // The box is 100..300 x 300..400 from the top-left, so 392..492 in user space.
            Doc.Pages[0].Objects.Add(Text("L", "TopLeft"));
            Doc.Pages[0].Objects.Add(Text("R", "BottomRight"));
            Doc.Pages[0].Objects.Add(Text("A\r\nB", "TopLeft"));
            Doc.Pages[0].Objects.Add(Text("Z", "CenterCenter", true));
            Doc.ApplyChanges();

            List<RectangleF> B = iTextPdfHelper.GetTextBlocks(Doc.tmpFileName, 0).Skip(5).ToList();
            Assert.Equal(5, B.Count);
            Assert.InRange(B[0].X, 99, 101);
            Assert.InRange(B[0].Y, 489, 493);
            // Size 10 is drawn at 12: the box is the font's ascent, 0.928 em.
            Assert.InRange(B[0].Height, 11, 11.3);
            Assert.InRange(B[1].Right, 299, 301);
            Assert.InRange(B[1].Y - B[1].Height, 392, 400);
            // Each line moves down by the line height; the CR is not drawn.
            Assert.Equal(B[2].X, B[3].X);
            Assert.InRange(B[2].Y - B[3].Y, 12, 16);
            Assert.InRange(B[4].X + B[4].Width / 2, 199, 201);
            Assert.InRange(442, B[4].Y - B[4].Height, B[4].Y);
            // An all-pages text reaches the other pages.
            Assert.Equal(Words[2].Length + 1, iTextPdfHelper.GetTextBlocks(Doc.tmpFileName, 2).Count);

            // A page moved to the end takes its text along.
            ExtendedPdfDocument Moved = Open(Ui.TempFolder());
            Moved.Pages[0].Objects.Add(Text("M", "TopLeft"));
            Moved.SwapPages(0, 2);
            Moved.ApplyChanges();
            Assert.Equal(Words[0].Length + 1, iTextPdfHelper.GetTextBlocks(Moved.tmpFileName, 2).Count);

            // On a page cropped wide and on a turned page the text lands where it stands on the
            // page as shown: the crop's corner is at (50, 692) in user space, and the turned page
            // shows user space's left edge at its top.
            ExtendedPdfDocument Shown = Open(Ui.TempFolder());
            Shown.CropPage(1, new Rectangle(50, 100, 500, 300));
            Shown.Pages[1].Objects.Add(Text("C", "TopLeft"));
            Shown.Pages[2].Objects.Add(Text("T", "TopLeft"));
            Shown.ApplyChanges();
            RectangleF C = iTextPdfHelper.GetTextBlocks(Shown.tmpFileName, 1).Last(), T = iTextPdfHelper.GetTextBlocks(Shown.tmpFileName, 2).Last();
            Assert.Equal(new[] { 150, 392 }, new[] { (int)Math.Round(C.X), (int)Math.Round(C.Y) });
            Assert.Equal(new[] { 300, 100 }, new[] { (int)Math.Round(T.X + T.Width), (int)Math.Round(T.Y - T.Height) });
        }

        [Fact]
        public void ObjectsAfterAnAllPagesBackgroundAreStillDrawn()
        {
            ExtendedPdfDocument Doc = Open(Ui.TempFolder());
            Doc.Pages[0].Objects.Add(new PageObjects.Background
            {
                Type = PageObjects.Object.ObjectType.Background, BackgroundType = EditorForm.BackgroundTypes.Color, FillColor = Color.Yellow, Opacity = 1, ApplyToAllPages = true
            });
            Doc.Pages[0].Objects.Add(Text("L", "TopLeft"));
            Doc.ApplyChanges();

            AssertColor(Color.Yellow, iTextPdfHelper.GetEditedPageImage(Doc.tmpFileName, 2), 10, 10);
            Assert.Equal(Words[0].Length + 1, iTextPdfHelper.GetTextBlocks(Doc.tmpFileName, 0).Count);
        }
    }
}
