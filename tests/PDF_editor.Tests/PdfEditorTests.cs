using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Krypton.Toolkit;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PDF_editor.Tests
{
    public class PdfEditorTests
    {
        /// <summary>
        /// A copy of source.pdf: 612x792 pages with a blue, a red and a green header bar.
        /// </summary>
        static string SourceCopy()
        {
            Env.Init();
            string FileName = Path.Combine(Ui.TempFolder(), Guid.NewGuid().ToString("N") + ".pdf");
            File.Copy(Env.SourcePdf, FileName);
            return FileName;
        }

        /// <summary>
        /// Opens a copy of source.pdf, or a new PDF for "", and shows it, which selects page 1.
        /// </summary>
        static EditorForm Open(string FileName = null)
        {
            Env.Init();
            EditorForm Form = new EditorForm(FileName ?? SourceCopy());
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        static void Close(EditorForm Form) { Ui.Answer(Form.Close, "No"); }

        static T Get<T>(EditorForm Form, string Name) { return Ui.Get<T>(Form, Name); }

        static string TmpOf(EditorForm Form) { return Get<ExtendedPdfDocument>(Form, "PdfDoc").tmpFileName; }

        static void Paint(EditorForm Form, string Panel, Color C) { Get<KryptonPanel>(Form, Panel).StateCommon.Color1 = C; }

        static void FillBackground(EditorForm Form, Color C)
        {
            Paint(Form, "panelBkColor", C);
            Ui.Click(Form, "btnFillBackgroundColor_Click");
            Ui.Click(Form, "btnAddBackgroundApply_Click");
        }

        static PdfDocument Read(string FileName) { return PdfReader.Open(FileName, PdfDocumentOpenMode.Import); }

        static Color Pixel(string FileName, int Page, int X, int Y)
        {
            using (Bitmap B = iTextPdfHelper.GetEditedPageImage(FileName, Page))
                return B.GetPixel(X, Y);
        }

        /// <summary>
        /// The colour of a page's header bar, or of the fill of a page made by MakePdf.
        /// </summary>
        static Color Header(string FileName, int Page) { return Pixel(FileName, Page, 100, 100); }

        static bool Near(Color C, int R, int G, int B) { return Math.Abs(C.R - R) < 20 && Math.Abs(C.G - G) < 20 && Math.Abs(C.B - B) < 20; }

        /// <summary>
        /// Shows the Pages tab, whose list has a selection only once it is on screen.
        /// </summary>
        static ListView PagesTab(EditorForm Form)
        {
            Get<TabControl>(Form, "tabControl").SelectedIndex = 1;
            Application.DoEvents();
            return Get<ListView>(Form, "lvEditPages");
        }

        static void Select(ListView List, params int[] Items)
        {
            foreach (ListViewItem Item in List.Items)
                Item.Selected = false;
            foreach (int i in Items)
                List.Items[i].Selected = true;
        }

        static void Mouse(object Form, string Handler, MouseButtons Button, int X, int Y)
        {
            Ui.Call(Form, Handler, null, new MouseEventArgs(Button, 1, X, Y, 0));
        }

        /// <summary>
        /// Hovers over (X, Y), then clicks there, as a user opens a placed object.
        /// </summary>
        static void ClickAt(EditorForm Form, Point P)
        {
            Mouse(Form, "panelEditPage_MouseMove", MouseButtons.None, P.X, P.Y);
            Mouse(Form, "panelEditPage_MouseDown", MouseButtons.Left, P.X, P.Y);
            Mouse(Form, "panelEditPage_MouseClick", MouseButtons.Left, P.X, P.Y);
        }

        /// <summary>
        /// Sets a pending rectangle as the mouse would leave it, from a rectangle in page units on
        /// the page as the edit panel shows it.
        /// </summary>
        static Rectangle Place(EditorForm Form, string Field, RectangleF PageRect)
        {
            double Scale = Get<Bitmap>(Form, "CurrentPageImage").Width / (double)Get<Control>(Form, "panelEditPage").Width;
            Rectangle R = Rectangle.Round(new RectangleF((float)(PageRect.X / Scale), (float)(PageRect.Y / Scale), (float)(PageRect.Width / Scale), (float)(PageRect.Height / Scale)));
            typeof(EditorForm).GetField(Field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, R);
            return R;
        }

        /// <summary>
        /// Adds a text, link or figure ("Text", "Link", "Figure"), puts it at Rect (page units) and applies it.
        /// </summary>
        static Rectangle Add(EditorForm Form, string Kind, RectangleF Rect)
        {
            Ui.Click(Form, "btnAdd" + Kind + "_Click");
            Rectangle R = Place(Form, "New" + Kind + "Rect", Rect);
            Ui.Click(Form, "btnAdd" + Kind + "Apply_Click");
            return R;
        }

        /// <summary>
        /// Moves the pointer onto From, then drags by (DX, DY) and releases there.
        /// </summary>
        static void Drag(EditorForm Form, Point From, int DX, int DY)
        {
            Mouse(Form, "panelEditPage_MouseMove", MouseButtons.None, From.X, From.Y);
            Mouse(Form, "panelEditPage_MouseDown", MouseButtons.Left, From.X, From.Y);
            Mouse(Form, "panelEditPage_MouseMove", MouseButtons.Left, From.X + DX, From.Y + DY);
            // The click that ends a drag opens nothing and asks nothing.
            Assert.Empty(Ui.Answer(() => Mouse(Form, "panelEditPage_MouseClick", MouseButtons.Left, From.X + DX, From.Y + DY)));
        }

        static bool Key(EditorForm Form, Keys Key)
        {
            return (bool)Ui.Call(Form, "ProcessCmdKey", new Message(), Key);
        }

        static Point Middle(Rectangle R) { return new Point(R.X + R.Width / 2, R.Y + R.Height / 2); }

        /// <summary>
        /// The letters on a 792 high page inside a box in page units from the top-left.
        /// GetTextBlocks gives their left and top edges, counted up from the bottom.
        /// </summary>
        static List<RectangleF> LettersIn(string FileName, int Page, RectangleF Box)
        {
            return iTextPdfHelper.GetTextBlocks(FileName, Page).Where(l => l.Left >= Box.Left && l.Right <= Box.Right
                && 792 - l.Top >= Box.Top && 792 - l.Top + l.Height <= Box.Bottom).ToList();
        }

        static void SetText(EditorForm Form, string Text, int Size)
        {
            Get<TextBox>(Form, "tbText").Text = Text;
            Get<ComboBox>(Form, "cbFont").Text = "DejaVu Sans";
            Get<NumericUpDown>(Form, "nudFontSize").Value = Size;
        }

        static string Png(int Width, int Height)
        {
            string FileName = Path.Combine(Ui.TempFolder(), "green.png");
            using (Bitmap B = new Bitmap(Width, Height))
            {
                using (Graphics G = Graphics.FromImage(B))
                    G.Clear(Color.Lime);
                B.Save(FileName);
            }
            return FileName;
        }

        static double[] Box(PdfPage Page)
        {
            PdfRectangle R = Page.MediaBox;
            return new[] { R.X1, R.Y1, R.X2, R.Y2 };
        }

        static string MakePdf(params XColor[] Colors)
        {
            var Doc = new PdfDocument();
            foreach (XColor C in Colors)
                using (XGraphics G = XGraphics.FromPdfPage(Doc.AddPage()))
                    G.DrawRectangle(new XSolidBrush(C), 0, 0, 595, 842);
            string FileName = Path.Combine(Ui.TempFolder(), "other.pdf");
            Doc.Save(FileName);
            return FileName;
        }

        [Fact]
        public void MainFormOpensAPdfOrANewOneAndAThumbnailShowsItsPage()
        {
            string FileName = SourceCopy();
            var Main = new MainForm();

            Ui.Click(Main, "btnNewPDF_Click");
            Application.DoEvents();
            EditorForm New = Application.OpenForms.OfType<EditorForm>().Last();
            Assert.Equal("Editor - New PDF file", New.Text);
            Assert.Single(Get<ListView>(New, "lvThumbnails").Items);
            Assert.Equal(0, Get<int>(New, "CurrentPageIndex"));
            Close(New);

            Ui.Click(Main, "btnOpenPDF_Click", FileName);
            Application.DoEvents();
            EditorForm Form = Application.OpenForms.OfType<EditorForm>().Last();
            Assert.Equal("Editor - " + Path.GetFileName(FileName), Form.Text);
            ListView Thumbnails = Get<ListView>(Form, "lvThumbnails");
            Assert.Equal(3, Thumbnails.Items.Count);
            Assert.Equal(3, Get<ListView>(Form, "lvEditPages").Items.Count);
            Select(Thumbnails, 1);
            Assert.Equal(1, Get<int>(Form, "CurrentPageIndex"));
            Bitmap Page = Get<Bitmap>(Form, "CurrentPageImage");
            Assert.True(Near(Page.GetPixel(100, 100), 204, 77, 51));
            // The panel has the page's shape, and the scale turns its pixels into page units.
            Control Panel = Get<Control>(Form, "panelEditPage");
            Assert.Equal(792 / 612.0, Panel.Height / (double)Panel.Width, 2);
            Assert.Equal(612.0 / Panel.Width, Get<double>(Form, "CurrentPageScale"), 3);
            Close(Form);
            Main.Dispose();
        }

        [Fact]
        public void ThumbnailsShowTheWholePageWhateverItsShapeAndTurn()
        {
            // Shown wide, wide and tall: a wide page, a tall page turned, a wide page turned.
            var Doc = new PdfDocument();
            foreach (int[] P in new[] { new[] { 792, 612, 0 }, new[] { 612, 792, 90 }, new[] { 792, 612, 90 } })
            {
                PdfPage Page = Doc.AddPage();
                Page.MediaBox = new PdfRectangle(new XPoint(0, 0), new XSize(P[0], P[1]));
                Page.Rotate = P[2];
            }
            string FileName = Path.Combine(Ui.TempFolder(), "shapes.pdf");
            Doc.Save(FileName);
            EditorForm Form = Open(FileName);
            List<Bitmap> T = Get<ExtendedPdfDocument>(Form, "PdfDoc").Thumbnails;

            // The frame of the page runs along the two sides of the square that its longer side
            // fills, and the page leaves the middle of the other two sides empty.
            Func<Bitmap, int, int, bool> Frame = (B, X, Y) => B.GetPixel(X, Y).A == 255 && B.GetPixel(X, Y).R < 50;
            for (int i = 0; i < 2; i++)
                Assert.True(Frame(T[i], 0, 84) && Frame(T[i], 167, 84) && T[i].GetPixel(84, 2).A == 0, "page " + i);
            Assert.True(Frame(T[2], 84, 0) && Frame(T[2], 84, 167) && T[2].GetPixel(2, 84).A == 0);
            Close(Form);
        }

        [Fact]
        public void PagesTabExtractsInsertsRotatesRemovesAndMovesPages()
        {
            EditorForm Form = Open();
            string Tmp = TmpOf(Form), Other = MakePdf(XColors.Black, XColors.Yellow), Part = Path.Combine(Ui.TempFolder(), "part.pdf");
            ListView Pages = PagesTab(Form);

            Select(Pages, 0, 2);
            Assert.Equal(new[] { "Export is done!" }, Ui.Click(Form, "btnExtract_Click", Part, "OK"));
            Assert.Equal(2, Read(Part).PageCount);
            Assert.True(Near(Header(Part, 1), 51, 153, 77));

            // Page 2 of the other PDF goes in after page 1, then an empty page after that.
            Select(Pages, 0);
            Ui.Click(Form, "btnInsert_Click", (Action<Form>)(F =>
            {
                Ui.Click(F, "btnOpen_Click", Other);
                Ui.Get<ListView>(F, "lvPages").Items[1].Selected = true;
                Ui.Click(F, "btnInsert_Click");
            }));
            Assert.True(Near(Header(Tmp, 1), 255, 255, 0));
            Select(Pages, 1);
            Ui.Click(Form, "btnInsert_Click", (Action<Form>)(F => Ui.Click(F, "btnInsertEmptyPage_Click")));
            Assert.Equal(5, Read(Tmp).PageCount);
            Assert.True(Near(Header(Tmp, 2), 255, 255, 255));

            Select(Pages, 3);
            Ui.Click(Form, "btnRotate_Click");
            Assert.Equal(90, Read(Tmp).Pages[3].Rotate);
            Assert.True(Pages.Items[3].Selected);

            // Pages: blue, yellow, empty, red (turned), green. The empty and yellow ones go.
            Select(Pages, 1, 2);
            Ui.Click(Form, "btnRemove_Click", "Yes");
            Assert.Equal(3, Read(Tmp).PageCount);
            Assert.True(Near(Header(Tmp, 2), 51, 153, 77));

            // Blue is dragged onto green.
            Rectangle Target = Pages.Items[2].Bounds;
            Point Drop = Pages.PointToScreen(new Point(Target.X + Target.Width / 2, Target.Y + Target.Height / 2));
            Ui.Call(Form, "lvEditPages_DragDrop", Pages, new DragEventArgs(new DataObject(Pages.Items[0]), 0, Drop.X, Drop.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.True(Near(Header(Tmp, 2), 51, 102, 204));
            // A file dropped onto the list from outside moves no page.
            Ui.Call(Form, "lvEditPages_DragDrop", Pages, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Part }), 0, Drop.X, Drop.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.True(Near(Header(Tmp, 2), 51, 102, 204));
            Close(Form);
        }

        [Fact]
        public void CropTakesTheAreaDrawnOnThePageAsShownAndCancelLeavesThePage()
        {
            EditorForm Form = Open();
            ListView Pages = PagesTab(Form);
            // The crop panel shows the 612x792 page 620 high, so the header bar (50, 72, 512x120
            // from the top-left) is at (39, 56, 401x94); it is drawn from its bottom right.
            Select(Pages, 1);
            Ui.Click(Form, "btnCrop_Click", (Action<Form>)(F =>
            {
                Mouse(F, "panelPage_MouseDown", MouseButtons.Left, 440, 150);
                Mouse(F, "panelPage_MouseMove", MouseButtons.Left, 100, 100);
                Mouse(F, "panelPage_MouseUp", MouseButtons.Left, 39, 56);
                Ui.Click(F, "btnCrop_Click");
            }));
            Select(Pages, 2);
            Ui.Click(Form, "btnCrop_Click", (Action<Form>)(F =>
            {
                Mouse(F, "panelPage_MouseDown", MouseButtons.Left, 39, 56);
                Mouse(F, "panelPage_MouseUp", MouseButtons.Left, 440, 150);
                Ui.Click(F, "btnCancel_Click");
            }));
            Assert.Equal(new[] { 0.0, 0, 612, 792 }, Box(Read(TmpOf(Form)).Pages[2]));
            // Dragged past the panel's top right corner, then closed by the title bar: the area
            // stops at the page's edges and is applied as Crop applies it.
            Select(Pages, 2);
            Ui.Click(Form, "btnCrop_Click", (Action<Form>)(F =>
            {
                Mouse(F, "panelPage_MouseDown", MouseButtons.Left, 39, 56);
                Mouse(F, "panelPage_MouseMove", MouseButtons.Left, 1000, -50);
                Mouse(F, "panelPage_MouseUp", MouseButtons.Left, 1000, -50);
                F.Close();
            }));
            // Page 1 turned a quarter clockwise shows 792x612, 620 wide: its header bar stands
            // upright at (470, 39, 94x401).
            Select(Pages, 0);
            Ui.Click(Form, "btnRotate_Click");
            Ui.Click(Form, "btnCrop_Click", (Action<Form>)(F =>
            {
                Mouse(F, "panelPage_MouseDown", MouseButtons.Left, 470, 39);
                Mouse(F, "panelPage_MouseUp", MouseButtons.Left, 564, 440);
                Ui.Click(F, "btnCrop_Click");
            }));

            PdfDocument Doc = Read(TmpOf(Form));
            Assert.Equal(new[] { 50.0, 600, 562, 720 }, Box(Doc.Pages[0]));
            Assert.Equal(new[] { 50.0, 600, 562, 720 }, Box(Doc.Pages[1]));
            Assert.Equal(new[] { 50.0, 720, 612, 792 }, Box(Doc.Pages[2]));
            Close(Form);
        }

        [Fact]
        public void InsertingNothingChosenInsertsNoPage()
        {
            EditorForm Form = Open();
            Select(PagesTab(Form), 0);
            string Other = MakePdf(XColors.Black);
            // The window's close button, then Cancel, after a file and a page were chosen.
            Ui.Click(Form, "btnInsert_Click", (Action<Form>)(F => F.Close()));
            Ui.Click(Form, "btnInsert_Click", (Action<Form>)(F =>
            {
                Ui.Click(F, "btnOpen_Click", Other);
                Ui.Get<ListView>(F, "lvPages").Items[0].Selected = true;
                Ui.Click(F, "btnCancel_Click");
            }));
            Assert.Equal(3, Read(TmpOf(Form)).PageCount);
            Assert.Equal(3, Get<ListView>(Form, "lvEditPages").Items.Count);
            Close(Form);
        }

        [Fact]
        public void EditTabAppliesABackgroundATextAndAnImage()
        {
            EditorForm Form = Open();
            string Tmp = TmpOf(Form);
            double Scale = Get<double>(Form, "CurrentPageScale");
            // A half-opaque blue fill over page 1 only.
            Get<NumericUpDown>(Form, "nudBackgroundOpacity").Value = 0.5m;
            FillBackground(Form, Color.Blue);
            Assert.True(Near(Pixel(Tmp, 0, 500, 750), 127, 127, 255));
            Assert.True(Near(Pixel(Tmp, 1, 500, 750), 255, 255, 255));

            // Bold red text; a cancelled one leaves nothing.
            SetText(Form, "Hello", 30);
            Get<CheckBox>(Form, "cbBoldText").Checked = true;
            Paint(Form, "panelFontColor", Color.Red);
            Ui.Click(Form, "btnAddText_Click");
            Ui.Click(Form, "btnAddTextCancel_Click");
            Assert.Equal(24, iTextPdfHelper.GetTextBlocks(Tmp, 0).Count);
            Add(Form, "Text", new RectangleF(50, 450, 200, 60));
            List<RectangleF> Letters = LettersIn(Tmp, 0, new RectangleF(50, 450, 200, 60));
            Assert.NotEmpty(Letters);
            // The PDF gets size x scale x 1.2 points; DejaVu's ascent is 0.928 of that.
            Assert.InRange(Letters[0].Height / 0.928 - 30 * 1.2 * Scale, -1, 1);
            var Fonts = Read(Tmp).Pages[0].Resources.Elements.GetDictionary("/Font").Elements.Values;
            Assert.Contains(Fonts, f => ((PdfDictionary)((PdfReference)f).Value).Elements.GetName("/BaseFont").EndsWith("DejaVu Sans,Bold"));
            Assert.True(Near(Pixel(Tmp, 0, (int)Letters[0].Left + 4, 792 - (int)Letters[0].Top + 15), 255, 0, 0));

            // An image smaller than the page comes centred at its own size.
            Ui.Click(Form, "btnAddImage_Click", Png(80, 40));
            Assert.Equal(new Rectangle(266, 376, 80, 40), Get<Rectangle>(Form, "NewImageRect"));
            Ui.Click(Form, "btnAddImageApply_Click");
            Assert.True(Near(Pixel(Tmp, 0, 306, 396), 0, 255, 0));
            Close(Form);
        }

        [Fact]
        public void DrawingsAreRectanglesOrLinesThroughTheMiddleOfTheirFrame()
        {
            EditorForm Form = Open("");
            string Tmp = TmpOf(Form);
            Paint(Form, "panelFigureColor", Color.Red);
            string[] Shapes = { "rbFigureRectangle", "rbFigureVertLine", "rbFigureHorizLine" };
            for (int i = 0; i < 3; i++)
            {
                Get<RadioButton>(Form, Shapes[i]).Checked = true;
                Add(Form, "Figure", new RectangleF(50 + 150 * i, 600, 100, 100));
            }
            for (int i = 0; i < 3; i++)
            {
                Assert.True(Near(Pixel(Tmp, 0, 101 + 150 * i, 651), 255, 0, 0), Shapes[i]);
                Assert.Equal(i == 0, Near(Pixel(Tmp, 0, 70 + 150 * i, 620), 255, 0, 0));
            }
            Close(Form);
        }

        [Fact]
        public void PlacedObjectMovesWithTheMouseAndArrowsOpensAgainOnAClickAndGoesWithDelete()
        {
            EditorForm Form = Open("");
            string Tmp = TmpOf(Form);
            double Scale = Get<double>(Form, "CurrentPageScale");
            Paint(Form, "panelFigureColor", Color.Red);
            Ui.Click(Form, "btnAddFigure_Click");
            Rectangle R = Place(Form, "NewFigureRect", new RectangleF(100, 100, 150, 80));
            // Moved by its middle, grown by its bottom-right handle, then two steps right and one down.
            Drag(Form, Middle(R), 40, 60);
            Drag(Form, new Point(R.Right + 40, R.Bottom + 60), 50, 30);
            Assert.True(Key(Form, Keys.Right) && Key(Form, Keys.Right) && Key(Form, Keys.Down));
            R = new Rectangle(R.X + 42, R.Y + 61, R.Width + 50, R.Height + 30);
            Assert.Equal(R, Get<Rectangle>(Form, "NewFigureRect"));
            Ui.Click(Form, "btnAddFigureApply_Click");
            Assert.True(Near(Pixel(Tmp, 0, (int)(Middle(R).X * Scale), (int)(Middle(R).Y * Scale)), 255, 0, 0));
            Assert.True(Near(Pixel(Tmp, 0, 110, 110), 255, 255, 255));

            ClickAt(Form, Middle(R));
            Assert.True(Get<Button>(Form, "btnAddFigureApply").Visible);
            Assert.InRange(Get<Rectangle>(Form, "NewFigureRect").X - R.X, -1, 1);
            Assert.Equal(new[] { "Do you want to delete this object?" }, Ui.Answer(() => Key(Form, Keys.Delete), "Yes"));
            Assert.False(Get<Button>(Form, "btnAddFigureApply").Visible);
            Assert.Empty(Get<ExtendedPdfDocument>(Form, "PdfDoc").Pages[0].Objects);
            // Nothing pending: the arrows are left to the controls.
            Assert.False(Key(Form, Keys.Right));

            // The panel headers fold to their title and open again.
            var Group = Get<KryptonHeaderGroup>(Form, "khgDrawing");
            Ui.Click(Form, "buttonSpecHeaderGroup4_Click");
            Assert.True(Group.Collapsed && Group.Height == 20);
            Ui.Click(Form, "buttonSpecHeaderGroup4_Click");
            Assert.True(!Group.Collapsed && Group.Height == 130);
            Close(Form);
        }

        [Fact]
        public void NineTextAlignmentsPlaceTheTextAndReopenWithTheirOwnButton()
        {
            EditorForm Form = Open("");
            string Tmp = TmpOf(Form);
            float Height = Get<ExtendedPdfDocument>(Form, "PdfDoc").GetPageHeight(0);
            SetText(Form, "Hi", 10);
            string[] Names = { "TopLeft", "TopMiddle", "TopRight", "LeftMiddle", "CenterCenter", "RightMiddle", "BottomLeft", "BottomMiddle", "BottomRight" };
            KryptonButton[] Buttons = Names.Select(n => Get<KryptonButton>(Form, "btnTextFormat" + n)).ToArray();
            for (int i = 0; i < 9; i++)
            {
                Ui.Call(Form, "btnTextFormatTopLeft_Click", Buttons[i], EventArgs.Empty);
                Rectangle R = Add(Form, "Text", new RectangleF(100, 100, 390, 300));
                // Opened again, it has its own button ticked, and applied again it keeps its place.
                ClickAt(Form, Middle(R));
                Assert.Equal(Names[i], Names.Where((n, j) => Buttons[j].StateCommon.Back.Image != null).Single());
                Ui.Click(Form, "btnAddTextApply_Click");
                // The letters sit in the third of the box that the name says: column i % 3, row i / 3.
                List<RectangleF> Letters = iTextPdfHelper.GetTextBlocks(Tmp, 0);
                double X = Letters.Average(l => l.Left + l.Width / 2), Y = Height - Letters.Average(l => l.Top - l.Height / 2);
                Assert.Equal(new[] { i % 3, i / 3 }, new[] { (int)((X - 100) / 130), (int)((Y - 100) / 100) });

                ClickAt(Form, Middle(R));
                Ui.Click(Form, "btnAddTextCancel_Click");
            }
            Close(Form);
        }

        [Fact]
        public void LinksGoToTheWebAddressOrTheChosenOtherPage()
        {
            EditorForm Form = Open();
            Get<TextBox>(Form, "tbWebLink").Text = "https://example.com/";
            Ui.Click(Form, "btnAddLink_Click");
            Ui.Click(Form, "btnAddLinkApply_Click");

            Get<RadioButton>(Form, "rbPageLink").Checked = true;
            var Pages = Get<ComboBox>(Form, "cbPages");
            Assert.True(Pages.Visible);
            Assert.Equal(new[] { "You can't add link to the same page!" }, Ui.Answer(() => Pages.SelectedIndex = 0, "OK"));
            Assert.Equal(-1, Pages.SelectedIndex);
            Pages.SelectedIndex = 2;
            Add(Form, "Link", new RectangleF(100, 400, 100, 30));

            PdfDocument Doc = Read(TmpOf(Form));
            var Links = Doc.Pages[0].Elements.GetArray("/Annots").Elements.Select(a => (PdfDictionary)((PdfReference)a).Value);
            Assert.Contains(Links, l => l.Elements.GetDictionary("/A")?.Elements.GetString("/URI") == "https://example.com/");
            var Dest = Links.Select(l => l.Elements.GetArray("/Dest")).First(d => d != null);
            Assert.Same(Doc.Pages[2], ((PdfReference)Dest.Elements[0]).Value);
            Close(Form);
        }

        [Fact]
        public void AllPagesOptionsReachEveryPageAndAnImageKeepsItsAspectRatio()
        {
            EditorForm Form = Open();
            string Tmp = TmpOf(Form);
            Get<CheckBox>(Form, "cbApplyBackgroundToAllPages").Checked = true;
            FillBackground(Form, Color.Blue);
            SetText(Form, "Hello", 20);
            Get<CheckBox>(Form, "cbApplyToAllPages").Checked = true;
            Add(Form, "Text", new RectangleF(300, 600, 200, 60));

            Get<CheckBox>(Form, "cbAddImageSaveAspectRatio").Checked = true;
            Get<CheckBox>(Form, "cbImagesApplyToAllPages").Checked = true;
            Ui.Click(Form, "btnAddImage_Click", Png(80, 40));
            Rectangle R = Place(Form, "NewImageRect", new RectangleF(100, 400, 80, 40));
            // The bottom-right handle goes 60 right and 5 up: the height follows the width at 2:1.
            Drag(Form, new Point(R.Right, R.Bottom), 60, -5);
            Assert.Equal(new Rectangle(R.X, R.Y, R.Width + 60, (R.Width + 60) / 2), Get<Rectangle>(Form, "NewImageRect"));
            Ui.Click(Form, "btnAddImageApply_Click");
            for (int i = 0; i < 3; i++)
            {
                Assert.True(Near(Pixel(Tmp, i, 220, 460), 0, 255, 0), "page " + i);
                Assert.True(Near(Pixel(Tmp, i, 50, 750), 0, 0, 255), "page " + i);
                Assert.NotEmpty(LettersIn(Tmp, i, new RectangleF(300, 600, 200, 60)));
            }
            Close(Form);
        }

        [Fact]
        public void ObjectsOnTurnedPagesLandWhereTheyWerePlaced()
        {
            EditorForm Form = Open();
            string Tmp = TmpOf(Form);
            ListView Pages = PagesTab(Form), Thumbnails = Get<ListView>(Form, "lvThumbnails");
            // Page 1 turned a quarter, shown 792x612; page 2 turned a half.
            Select(Pages, 0);
            Ui.Click(Form, "btnRotate_Click");
            Select(Pages, 1);
            Ui.Click(Form, "btnRotate_Click");
            Ui.Click(Form, "btnRotate_Click");
            Get<TabControl>(Form, "tabControl").SelectedIndex = 0;
            Paint(Form, "panelFigureColor", Color.Red);
            for (int i = 0; i < 2; i++)
            {
                Select(Thumbnails, i);
                Add(Form, "Figure", new RectangleF(448, 274, 159, 116));
                Assert.True(Near(Pixel(Tmp, i, 600, 380), 255, 0, 0) && Near(Pixel(Tmp, i, 455, 280), 255, 0, 0), "page " + i);
                Assert.True(Near(Pixel(Tmp, i, 440, 270), 255, 255, 255) && Near(Pixel(Tmp, i, 520, 400), 255, 255, 255), "page " + i);
            }

            // An image for all pages, placed on the upright page 3, stands at the same place on the turned ones.
            Select(Thumbnails, 2);
            Get<CheckBox>(Form, "cbImagesApplyToAllPages").Checked = true;
            Ui.Click(Form, "btnAddImage_Click", Png(80, 40));
            Place(Form, "NewImageRect", new RectangleF(100, 400, 80, 40));
            Ui.Click(Form, "btnAddImageApply_Click");
            for (int i = 0; i < 3; i++)
                Assert.True(Near(Pixel(Tmp, i, 105, 405), 0, 255, 0) && Near(Pixel(Tmp, i, 175, 435), 0, 255, 0), "page " + i);
            Close(Form);
        }

        [Fact]
        public void ClosingAsksWhetherToSaveThenSavesToTheChosenFile()
        {
            string FileName = SourceCopy(), Saved = Path.Combine(Ui.TempFolder(), "saved.pdf");
            EditorForm Form = Open(FileName);
            Select(PagesTab(Form), 0);
            Ui.Click(Form, "btnRemove_Click", "Yes");
            Assert.Equal(new[] { "Do you want to save changes?" }, Ui.Answer(Form.Close, "Yes", Saved));
            Assert.True(Form.IsDisposed);
            Assert.Equal(2, Read(Saved).PageCount);
            Assert.True(Near(Header(Saved, 0), 204, 77, 51));
            // The opened file itself is left as it was.
            Assert.Equal(3, Read(FileName).PageCount);
        }
    }
}
