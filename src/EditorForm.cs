/*
 * Edits a PDF page by page inside a Krypton form. ExtendedPdfDocument holds the document, two
 * thumbnail lists show its pages, and the chosen page is rendered to a bitmap and drawn scaled
 * into panelEditPage. Pending objects (text, image, link, figure and background) are kept as
 * rectangles in panel pixels, and CurrentPageScale converts them to and from page units. Mouse
 * events work in sequence: MouseDown snapshots the pointer and each pending rectangle. MouseMove
 * marks the saved object under the pointer as Active, and it picks or drags a handle of each
 * pending rectangle. MouseClick either settles unapplied changes or takes the Active object off
 * the page into the editors. Buttons on the Pages tab extract, insert, rotate, crop and remove
 * pages, then refill the page lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using NAudio.Wave;
using Accord.Video.FFMPEG;
using Krypton.Toolkit;
using PDF_editor.PageObjects;

namespace PDF_editor
{
    public partial class EditorForm : KryptonForm

    {
        /// <summary>
        /// What the pending background is made of. Background objects keep it, and ApplyChanges
        /// draws by it.
        /// </summary>
        public enum BackgroundTypes { None, Image, Color }
        /// <summary>
        /// The handle of a pending rectangle that SetCursor finds under the pointer and SetNewSize
        /// drags. Center moves the whole rectangle.
        /// </summary>
        private enum ResizeControlPoints { Center, LeftTop, RightTop, LeftBottom, RightBottom, LeftMiddle, RightMiddle, TopMiddle, BottomMiddle }

        /// <summary>
        /// The open document. Page images are rendered from its tmpFileName, and its Pages,
        /// Thumbnails and page operations back every list and editor on this form.
        /// </summary>
        private ExtendedPdfDocument PdfDoc;
        /// <summary>
        /// -1 while no page is chosen.
        /// </summary>
        private int CurrentPageIndex;
        /// <summary>
        /// Rendered image of page CurrentPageIndex. It is null until a thumbnail is first chosen,
        /// and drawing and sizing return early while it is null.
        /// </summary>
        private Bitmap CurrentPageImage;
        /// <summary>
        /// Page units per panel pixel.
        /// </summary>
        private double CurrentPageScale;
        /// <summary>
        /// The saved page object most recently taken off the page by a click and loaded into the
        /// editors.
        /// </summary>
        private PageObjects.Object SelectedObject;
        /// <summary>
        /// Kind of pending background. With None, DisplayPageInEditor draws no tint, no image and
        /// no red page frame.
        /// </summary>
        private BackgroundTypes BackgroundType;
        /// <summary>
        /// File of the pending background image. A click on a saved background sets it together
        /// with BackgroundPreview, from the same stored file.
        /// </summary>
        private string BackgroundImageFileName;
        private Bitmap BackgroundPreview;
        // The pending objects, in panel pixels. A width of 0 means there is none.
        private Rectangle NewTextRect, NewImageRect, NewLinkRect, NewFigureRect;
        // Snapshots taken at MouseDown, which SetNewSize measures the drag from.
        private Rectangle NewTextRectBeforeClick, NewImageRectBeforeClick, NewLinkRectBeforeClick, NewFigureRectBeforeClick;
        /// <summary>
        /// Font size at MouseDown. A text drag scales it by how much the box height has changed
        /// since then.
        /// </summary>
        private double NewTextSizeBeforeClick;
        /// <summary>
        /// File the pending image comes from. NewImagePreview is loaded from it, and a non-null
        /// preview, not a width, is what marks a pending image.
        /// </summary>
        private string NewImageFileName;
        private Bitmap NewImagePreview;
        /// <summary>
        /// Full pixel size of the pending image. While the keep-aspect box is ticked, SetNewSize
        /// takes its width-to-height ratio for whichever rectangle it resizes.
        /// </summary>
        private Rectangle NewImageSourceRect;
        /// <summary>
        /// Where the left button went down, in panel pixels. Drags are measured from it, and
        /// MouseClick uses it to tell a click from a drag.
        /// </summary>
        private Point MouseClickPoint;
        /// <summary>
        /// Handle chosen by the last SetCursor hit. One value is shared by all pending rectangles.
        /// </summary>
        private ResizeControlPoints ResizeControlPoint;

        /// <summary>
        /// Opens FileName for editing, or starts a new one-page PDF when FileName is "".
        /// </summary>
        public EditorForm(string FileName)
        {
            // Creates the designer controls, which every following line uses.
            InitializeComponent();
            PdfDoc = new ExtendedPdfDocument(FileName);
            CurrentPageIndex = -1;
            Text = string.Format("Editor - {0}", PdfDoc.ShortFileName);
            // Lists every installed font family by name. The text preview builds its font from
            // whatever name cbFont then holds.
            foreach (FontFamily family in new InstalledFontCollection().Families)
                cbFont.Items.Add(family.Name);
            cbFont.Text = "";
            // Index 0 is Cover, the first placement DisplayPageInEditor handles for a background
            // image.
            cbBackgroundPosition.SelectedIndex = 0;
            // A web link is the first choice, so the page list starts hidden behind the address box.
            cbPages.Visible = false;
            // Runs last, once PdfDoc is loaded, so the Pages tab and the link page list match the
            // document from the start.
            DisplayPages();
        }

        /// <summary>
        /// Fills the Pages tab's list with the page thumbnails of PdfDoc, and the page list of the
        /// links. The link list is rebuilt only when the page count changes, so a chosen link page
        /// stays chosen.
        /// </summary>
        private void DisplayPages()
        {
            FillPageList(lvEditPages, ilEditPages);
            if (cbPages.Items.Count != PdfDoc.Thumbnails.Count)
            {
                cbPages.Items.Clear();
                for (int i = 0; i < PdfDoc.Thumbnails.Count; i++)
                    cbPages.Items.Add(string.Format("Page {0}", i + 1));
            }
        }

        /// <summary>
        /// Fills the thumbnail list of the left side. Clearing it drops the selection, so
        /// CurrentPageIndex is -1 until a thumbnail is selected again.
        /// </summary>
        private void DisplayPagesPreview()
        {
            FillPageList(lvThumbnails, ilPagesThumbnails);
        }

        /// <summary>
        /// Refills List and Images from PdfDoc.Thumbnails. Both are cleared first so that item i
        /// always uses image i and is named Page i+1, in thumbnail order.
        /// </summary>
        private void FillPageList(ListView List, ImageList Images)
        {
            List.Items.Clear();
            Images.Images.Clear();
            for (int i = 0; i < PdfDoc.Thumbnails.Count; i++)
            {
                Images.Images.Add(PdfDoc.Thumbnails[i]);
                List.Items.Add(string.Format("Page {0}", i + 1), i);
            }
        }

        /// <summary>
        /// Sizes panelEditPage to the shape of the page image, as large as the left side of
        /// scPageEdit allows with a 20 pixel margin, and centres it there.
        /// </summary>
        private void PreparePageToDisplay()
        {
            // Nothing to fit until a page has been rendered.
            if (CurrentPageImage == null) return;
            Size area = scPageEdit.Panel1.ClientSize;
            // Scale that fits the image into the area less 20 pixels on each side, keeping its
            // shape. For an 840 by 640 area and an 800 by 1000 image, k = min(800/800, 600/1000) =
            // 0.6, which gives a 480 by 600 panel placed at (180, 20).
            double k = Math.Min((area.Width - 40) / (double)CurrentPageImage.Width, (area.Height - 40) / (double)CurrentPageImage.Height);
            // k is zero or less when the area is 40 pixels or smaller on a side, as when the
            // window is minimised. The panel then keeps its last size and place.
            if (k <= 0) return;
            panelEditPage.Size = new Size((int)Math.Round(CurrentPageImage.Width * k), (int)Math.Round(CurrentPageImage.Height * k));
            panelEditPage.Location = new Point((area.Width - panelEditPage.Width) / 2, (area.Height - panelEditPage.Height) / 2);
        }

        /// <summary>
        /// Draws the page, then each pending object where and as ApplyChanges will place it, each
        /// with its frame. Lengths in page units become panel pixels divided by CurrentPageScale.
        /// </summary>
        private void DisplayPageInEditor(Graphics g)
        {
            // Nothing to draw until a page has been rendered.
            if (CurrentPageImage == null) return;
            Rectangle page = panelEditPage.ClientRectangle;
            // The page fills the whole panel, and every overlay after it is drawn on top in panel
            // pixels.
            g.DrawImage(CurrentPageImage, page);

            if (BackgroundType == BackgroundTypes.Color)
            {
                // Opacity 0..1 is an alpha of 0..255.
                Color c = panelBkColor.StateCommon.Color1;
                // For example, an opacity of 0.4 gives an alpha of round(102.0) = 102 over the
                // chosen colour.
                using (Brush brush = new SolidBrush(Color.FromArgb((int)Math.Round(255 * (double)nudBackgroundOpacity.Value), c.R, c.G, c.B)))
                    g.FillRectangle(brush, page);
            }
            if (BackgroundType == BackgroundTypes.Image && BackgroundPreview != null)
            {
                // Pixel size of the background image. It sets the tile shapes and is the source
                // rectangle of every tile.
                int w = BackgroundPreview.Width, h = BackgroundPreview.Height;
                List<Rectangle> tiles = new List<Rectangle>();
                // Cover: the image takes the longer side of the page and is centred on the other.
                if (cbBackgroundPosition.SelectedIndex == 0)
                {
                    // Worked case for a 600 by 400 panel and a 300 by 200 image: the height is
                    // 600*200/300 = 400 and the top is (400-400)/2 = 0. A square 300 by 300 image
                    // would be 600 high and start at -100, spilling past the top and bottom.
                    // Integer division rounds each value down.
                    if (page.Width > page.Height)
                        tiles.Add(new Rectangle(0, (page.Height - page.Width * h / w) / 2, page.Width, page.Width * h / w));
                    else
                        tiles.Add(new Rectangle((page.Width - page.Height * w / h) / 2, 0, page.Height * w / h, page.Height));
                }
                // Stretch
                if (cbBackgroundPosition.SelectedIndex == 1)
                    tiles.Add(page);
                // Repeat: each tile is as many page units as the image has pixels.
                if (cbBackgroundPosition.SelectedIndex == 2)
                {
                    // At a scale of 1.5, a 300 pixel wide image gives tiles 200 panel pixels wide.
                    // Math.Max keeps each tile at least 1 pixel so the loops always advance. Tiles
                    // are laid row by row from the top left, and the last ones may hang past the
                    // panel edge.
                    int tw = Math.Max(1, (int)Math.Round(w / CurrentPageScale)), th = Math.Max(1, (int)Math.Round(h / CurrentPageScale));
                    for (int y = 0; y < page.Height; y += th)
                        for (int x = 0; x < page.Width; x += tw)
                            tiles.Add(new Rectangle(x, y, tw, th));
                }
                // A new ColorMatrix is the identity, so setting only Matrix33 multiplies each
                // pixel's alpha by the opacity and leaves the colours as they are.
                ImageAttributes attributes = new ImageAttributes();
                attributes.SetColorMatrix(new ColorMatrix { Matrix33 = (float)nudBackgroundOpacity.Value });
                foreach (Rectangle tile in tiles)
                    g.DrawImage(BackgroundPreview, tile, 0, 0, w, h, GraphicsUnit.Pixel, attributes);
            }
            // Any background covers the whole page, so its frame is the panel outline, turned into
            // page units for DrawRect.
            if (BackgroundType != BackgroundTypes.None)
                DrawRect(g, ToPageRect(page), Color.Red);

            if (NewTextRect.Width > 0)
            {
                // The alignment is the name of the ticked button, as btnAddTextApply_Click reads it.
                string fmt = "";
                // If more than one button has an image, the last one in this order wins. If none
                // has, fmt stays empty.
                foreach (KryptonButton btn in new[] { btnTextFormatTopLeft, btnTextFormatTopMiddle, btnTextFormatTopRight, btnTextFormatLeftMiddle, btnTextFormatCenterCenter,
                    btnTextFormatRightMiddle, btnTextFormatBottomLeft, btnTextFormatBottomMiddle, btnTextFormatBottomRight })
                    if (btn.StateCommon.Back.Image != null) fmt = btn.Name.Substring("btnTextFormat".Length);
                // NoWrap and NoClip keep each line on one row even when it runs past the box.
                // Mapping examples: BottomRight gives Far and Far, LeftMiddle gives Near and
                // Center, and CenterCenter or an empty name gives Center both ways.
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
                sf.Alignment = fmt.Contains("Left") ? StringAlignment.Near : fmt.Contains("Right") ? StringAlignment.Far : StringAlignment.Center;
                sf.LineAlignment = fmt.StartsWith("Top") ? StringAlignment.Near : fmt.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;

                // Bold and italic are flags and combine when both are ticked.
                FontStyle style = FontStyle.Regular;
                if (cbBoldText.Checked) style |= FontStyle.Bold;
                if (cbItalicText.Checked) style |= FontStyle.Italic;
                // The PDF gets size * scale * 1.2 points, which is size * 1.2 panel pixels.
                Color c = panelFontColor.StateCommon.Color1;
                using (Font font = new Font(cbFont.Text, (float)nudFontSize.Value * 1.2f, style, GraphicsUnit.Pixel))
                using (Brush brush = new SolidBrush(Color.FromArgb(c.R, c.G, c.B)))
                {
                    // One line after another, each a line height lower, in a box of the full height.
                    string[] lines = tbText.Text.Split('\n');
                    // Height of one line in this font, measured on a fixed sample so every line
                    // steps down by the same amount whatever its own characters.
                    float lineHeight = g.MeasureString("ABC", font).Height;
                    // Each line gets a box as tall as the whole text box, moved down by its index
                    // times the line height, so with top alignment the third line starts two line
                    // heights below the top. The \r left by a \r\n break is dropped before
                    // drawing.
                    for (int a = 0; a < lines.Length; a++)
                        g.DrawString(lines[a].Replace("\r", ""), font, brush, new RectangleF(NewTextRect.X, NewTextRect.Y + lineHeight * a, NewTextRect.Width, NewTextRect.Height), sf);
                }
                DrawRect(g, ToPageRect(NewTextRect), Color.Red);
            }

            // The preview is stretched to NewImageRect whatever its own shape.
            if (NewImagePreview != null)
            {
                g.DrawImage(NewImagePreview, NewImageRect);
                DrawRect(g, ToPageRect(NewImageRect), Color.Red);
            }

            // A link has no look of its own on the page, only its frame.
            if (NewLinkRect.Width > 0)
                DrawRect(g, ToPageRect(NewLinkRect), Color.Blue);

            if (NewFigureRect.Width > 0)
            {
                Color c = panelFigureColor.StateCommon.Color1;
                Rectangle r = NewFigureRect;
                // Lines are 2 page units thick and run through the middle of the frame.
                float t = (float)(2 / CurrentPageScale);
                // Opacity 0..1 becomes an alpha by truncation, so 0.5 gives (int)127.5 = 127.
                using (Brush brush = new SolidBrush(Color.FromArgb((int)((double)nudDrawingOpacity.Value * 255), c.R, c.G, c.B)))
                {
                    // Only the ticked shape is drawn. A rectangle fills the frame, and each line
                    // starts at the frame's middle and extends t pixels right or down, so at a
                    // scale of 0.5 a line is 4 panel pixels thick.
                    if (rbFigureRectangle.Checked) g.FillRectangle(brush, r);
                    if (rbFigureVertLine.Checked) g.FillRectangle(brush, r.X + r.Width / 2f, r.Y, t, r.Height);
                    if (rbFigureHorizLine.Checked) g.FillRectangle(brush, r.X, r.Y + r.Height / 2f, r.Width, t);
                }
                DrawRect(g, ToPageRect(NewFigureRect), Color.Blue);
            }
        }

        /// <summary>
        /// Panel pixels to page units, as the Apply handlers convert them.
        /// </summary>
        private RectangleF ToPageRect(Rectangle Rect)
        {
            // Multiplies each value by CurrentPageScale. At a scale of 1.5, (10, 20, 100, 50)
            // becomes (15, 30, 150, 75).
            return new RectangleF((float)(Rect.X * CurrentPageScale), (float)(Rect.Y * CurrentPageScale), (float)(Rect.Width * CurrentPageScale), (float)(Rect.Height * CurrentPageScale));
        }

        /// <summary>
        /// Writes the working copy, with every applied change, to FileName.
        /// </summary>
        private void SaveAs(string FileName)
        {
            PdfDoc.SaveAs(FileName);
        }

        /// <summary>
        /// Turns a page-unit rectangle back into rounded panel pixels, the reverse of ToPageRect.
        /// It then draws the four sides and a small square at each corner and side middle, the same
        /// eight points SetCursor tests as handles.
        /// </summary>
        private void DrawRect(Graphics g, RectangleF RectF, Color PenColor )
        {
            Rectangle Rect = new Rectangle((int)Math.Round(RectF.X / CurrentPageScale)
                                            , (int)Math.Round(RectF.Y / CurrentPageScale)
                                            , (int)Math.Round(RectF.Width / CurrentPageScale)
                                            , (int)Math.Round(RectF.Height / CurrentPageScale));
            Pen pen = new Pen(PenColor);
            // Half the side of a handle square: each one spans X-3 to X+3 and Y-3 to Y+3.
            int dSize = 3;
            // top line
            g.DrawLine(pen, Rect.Left, Rect.Top, Rect.Left+Rect.Width, Rect.Top);
            DrawControlSpot(g, pen, Rect.Left, Rect.Top, dSize);// left top corner
            DrawControlSpot(g, pen, Rect.Left+(Rect.Width/2), Rect.Top, dSize); // middle top
            DrawControlSpot(g, pen, Rect.Left+ Rect.Width, Rect.Top, dSize);// top right corner

            // bottom line
            g.DrawLine(pen, Rect.Left, Rect.Top+Rect.Height, Rect.Left + Rect.Width, Rect.Top + Rect.Height);
            DrawControlSpot(g, pen, Rect.Left, Rect.Top + Rect.Height, dSize);
            DrawControlSpot(g, pen, Rect.Left+Rect.Width/2, Rect.Top + Rect.Height, dSize);
            DrawControlSpot(g, pen, Rect.Left+Rect.Width, Rect.Top + Rect.Height, dSize);

            // left line
            g.DrawLine(pen, Rect.Left, Rect.Top, Rect.Left, Rect.Top + Rect.Height);
            DrawControlSpot(g, pen, Rect.Left, Rect.Top+Rect.Height/2, dSize);

            // right line
            g.DrawLine(pen, Rect.Left+Rect.Width, Rect.Top, Rect.Left + Rect.Width, Rect.Top + Rect.Height);
            DrawControlSpot(g, pen, Rect.Left + Rect.Width, Rect.Top + Rect.Height / 2, dSize);
            pen.Dispose();
        }
        /// <summary>
        /// Draws an outline square centred on (X, Y) from its four sides, 2*dSize pixels across.
        /// </summary>
        private void DrawControlSpot(Graphics g, Pen Pen, int X, int Y, int dSize)
        {
            g.DrawLine(Pen, X - dSize, Y - dSize, X - dSize, Y + dSize);
            g.DrawLine(Pen, X + dSize, Y - dSize, X + dSize, Y + dSize);
            g.DrawLine(Pen, X - dSize, Y - dSize, X + dSize, Y - dSize);
            g.DrawLine(Pen, X - dSize, Y + dSize, X + dSize, Y + dSize);
        }

        /// <summary>
        /// The button's ImageIndex doubles as the toggle state, where 0 means the thumbnail side is
        /// open. A splitter distance of 1 folds that side away, and 250 opens it again.
        /// </summary>
        private void btnCloseThumbnails_Click(object sender, EventArgs e)
        {
            if (btnCloseThumbnails.ImageIndex == 0)
            {
                pPreview.Visible = false;
                lvThumbnails.Visible = false;
                kscMainContainer.SplitterDistance = 1;
                btnCloseThumbnails.ImageIndex = 1;
            }
            else
            {
                pPreview.Visible = true;
                lvThumbnails.Visible = true;
                kscMainContainer.SplitterDistance = 250;
                btnCloseThumbnails.ImageIndex = 0;
            }
        }
        /// <summary>
        /// ImageIndex 1 means the editor side is open. Moving the splitter to the full width hides
        /// that side, and width minus 290 gives it 290 pixels back.
        /// </summary>
        private void btnCloseEditors_Click(object sender, EventArgs e)
        {
            if (btnCloseEditors.ImageIndex == 1)
            {
                scPageEdit.SplitterDistance = scPageEdit.Size.Width;
                btnCloseEditors.ImageIndex = 0;
            }
            else
            {
                scPageEdit.SplitterDistance = scPageEdit.Size.Width - 290;
                btnCloseEditors.ImageIndex = 1;
            }
        }
        /// <summary>
        /// Index 1 is the Pages tab. Its lists are refilled on entry so they show edits and page
        /// operations made since.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex == 1)// edit tab was changed
            {
                DisplayPages();
            }
        }

        /// <summary>
        /// Also fires when the selection is cleared, as the list refills do. That leaves
        /// CurrentPageIndex at -1 with the last image and scale still in place.
        /// </summary>
        private void lvThumbnails_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = lvThumbnails.SelectedItems.Count > 0 ? lvThumbnails.SelectedItems[0].Index : -1;
            if (CurrentPageIndex > -1)
            {
                // The page is rendered from the working copy held in tmpFileName, so it shows what
                // has been applied so far.
                CurrentPageImage = iTextPdfHelper.GetEditedPageImage(PdfDoc.tmpFileName, CurrentPageIndex);
                PreparePageToDisplay();
                panelEditPage.Invalidate();
                WindowState = FormWindowState.Maximized;
                // Computed after the panel has been sized, so it matches the panel the page is
                // drawn in. A page 612 units wide in a 408 pixel panel gives 1.5 units per pixel.
                CurrentPageScale = (double)PdfDoc.GetPageWidth(CurrentPageIndex) / panelEditPage.Width;
            }
        }

        private void panelEditPage_Paint(object sender, PaintEventArgs e)
        {
            DisplayPageInEditor(e.Graphics);
        }


        private void scPageEdit_Resize(object sender, EventArgs e)
        {
            PreparePageToDisplay();
            panelEditPage.Invalidate();
        }

        private void panelEditPage_MouseClick(object sender, MouseEventArgs e)
        {
            int newIndex;
            // Squared distance from the MouseDown point. A value of 25 or less means the pointer
            // moved at most 5 pixels, so a drag that resized or moved a pending object does not
            // count as a click. For example, down at (10, 10) and up at (13, 14) gives 9 + 16 =
            // 25, which is still a click.
            if ((MouseClickPoint.X - e.X) * (MouseClickPoint.X - e.X) + (MouseClickPoint.Y - e.Y) * (MouseClickPoint.Y - e.Y) <= 25)
            {
                // While anything is pending, a click only settles it, by applying or discarding,
                // and picks no object.
                if (HaveNotAppliedChanges())
                {
                    if (MessageBox.Show("Do you want to apply yours previous changes?", "New object", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ApplyChanges();
                    }
                    else
                    {
                        DiscardChanges();
                    }
                }
                else
                {
                    // Takes the first Active object in list order. MouseMove sets Active on every
                    // non-background object under the pointer, and on backgrounds only when none
                    // is there.
                    for (int i = 0; i < PdfDoc.Pages[CurrentPageIndex].Objects.Count; i++)
                    {
                        if (PdfDoc.Pages[CurrentPageIndex].Objects[i].Active)
                        {
                            SelectedObject = PdfDoc.Pages[CurrentPageIndex].Objects[i];
                            // Each object type fills its own editor from its stored values and
                            // shows that editor's Apply and Cancel buttons.
                            if (SelectedObject.Type == PageObjects.Object.ObjectType.Background)
                            {
                                PageObjects.Background bk = (PageObjects.Background)SelectedObject;
                                cbBackgroundPosition.SelectedIndex = bk.PositionIndex;

                                BackgroundType = bk.BackgroundType;
                                if (BackgroundType == BackgroundTypes.Image)
                                {
                                    BackgroundImageFileName = bk.FileName;
                                    // The preview is loaded from the stored file path, so that
                                    // file has to exist when the background is clicked.
                                    BackgroundPreview = new Bitmap(bk.FileName);
                                }
                                panelBkColor.StateCommon.Color1 = bk.FillColor;
                                nudBackgroundOpacity.Value = (decimal)bk.Opacity;
                                cbApplyBackgroundToAllPages.Checked = bk.ApplyToAllPages;
                                btnAddBackgroundApply.Visible = true;
                                btnAddBackgroundCancel.Visible = true;
                            }
                            if (SelectedObject.Type == PageObjects.Object.ObjectType.Text)
                            {
                                PageObjects.Text tx = (PageObjects.Text)SelectedObject;
                                cbFont.Text = tx.FontName;
                                panelFontColor.StateCommon.Color1 = tx.Color;
                                // The stored size is divided by CurrentPageScale for the font box,
                                // so at a scale of 2 a stored 24 shows as 12.
                                nudFontSize.Value = (decimal)(tx.Size / CurrentPageScale);
                                cbBoldText.Checked = tx.Bold;
                                cbItalicText.Checked = tx.Italic;
                                tbText.Text= tx.StrText;
                                cbApplyToAllPages.Checked = tx.ApplyToAllPages;

                                // Every alignment calls the same handler, with the matching button
                                // passed as sender. An unknown name calls nothing and leaves the
                                // buttons as they were.
                                switch (tx.Formatting)
                                {
                                    case "TopLeft": { btnTextFormatTopLeft_Click(btnTextFormatTopLeft, null); break; }
                                    case "TopMiddle": { btnTextFormatTopLeft_Click(btnTextFormatTopMiddle, null); break; }
                                    case "TopRight": { btnTextFormatTopLeft_Click(btnTextFormatTopRight, null); break; }
                                    case "LeftMiddle": { btnTextFormatTopLeft_Click(btnTextFormatLeftMiddle, null); break; }
                                    case "CenterCenter": { btnTextFormatTopLeft_Click(btnTextFormatCenterCenter, null); break; }
                                    case "RightMiddle": { btnTextFormatTopLeft_Click(btnTextFormatRightMiddle, null); break; }
                                    case "BottomLeft": { btnTextFormatTopLeft_Click(btnTextFormatBottomLeft, null); break; }
                                    case "BottomMiddle": { btnTextFormatTopLeft_Click(btnTextFormatBottomMiddle, null); break; }
                                    case "BottomRight": { btnTextFormatTopLeft_Click(btnTextFormatBottomRight, null); break; }
                                }
                                // Page-unit rectangle back to rounded panel pixels, the same
                                // conversion that MouseMove and DrawRect use.
                                NewTextRect = new Rectangle((int)Math.Round(tx.Rectangle.X / CurrentPageScale)
                                                , (int)Math.Round(tx.Rectangle.Y / CurrentPageScale)
                                                , (int)Math.Round(tx.Rectangle.Width / CurrentPageScale)
                                                , (int)Math.Round(tx.Rectangle.Height / CurrentPageScale));
                                btnAddTextApply.Visible = true; btnAddTextCancel.Visible = true;
                           }
                            if (SelectedObject.Type == PageObjects.Object.ObjectType.Image)
                            {
                                PageObjects.Image im = (PageObjects.Image)SelectedObject;
                                NewImageFileName = im.FileName;
                                NewImagePreview = new Bitmap(NewImageFileName);
                                // The whole bitmap is the source, so its pixel size sets the ratio
                                // that keep-aspect resizing uses.
                                NewImageSourceRect = new Rectangle(0, 0, NewImagePreview.Width, NewImagePreview.Height);
                                NewImageRect = new Rectangle((int)Math.Round(im.Rectangle.X / CurrentPageScale)
                                                , (int)Math.Round(im.Rectangle.Y / CurrentPageScale)
                                                , (int)Math.Round(im.Rectangle.Width / CurrentPageScale)
                                                , (int)Math.Round(im.Rectangle.Height / CurrentPageScale));
                                btnAddImageApply.Visible = true; btnAddImageCancel.Visible = true;
                            }
                            if (SelectedObject.Type == PageObjects.Object.ObjectType.Link)
                            {
                                PageObjects.Link ln = (PageObjects.Link)SelectedObject;
                                rbWebLink.Checked = ln.WebLink;
                                tbWebLink.Text = ln.Url == null ? "" : ln.Url;
                                // A PageIndex of -1 clears the choice in the page list. Any other
                                // index also puts that page's name into the box.
                                cbPages.SelectedIndex = ln.PageIndex;
                                if (ln.PageIndex > -1)
                                {
                                    cbPages.Text = cbPages.Items[ln.PageIndex].ToString();
                                }
                                NewLinkRect = new Rectangle((int)Math.Round(ln.Rectangle.X / CurrentPageScale)
                                                , (int)Math.Round(ln.Rectangle.Y / CurrentPageScale)
                                                , (int)Math.Round(ln.Rectangle.Width / CurrentPageScale)
                                                , (int)Math.Round(ln.Rectangle.Height / CurrentPageScale));
                                btnAddLinkApply.Visible = true; btnAddLinkCancel.Visible = true;
                            }
                            if (SelectedObject.Type == PageObjects.Object.ObjectType.Drawings)
                            {
                                PageObjects.Drawing fg = (PageObjects.Drawing)SelectedObject;
                                // An unknown shape name leaves the figure buttons as they were.
                                switch (fg.Shape)
                                {
                                    case "Rectangle": { rbFigureRectangle.Checked = true; break; }
                                    case "VertLine": { rbFigureVertLine.Checked = true; break; }
                                    case "HorizLine": { rbFigureHorizLine.Checked = true; break; }
                                }
                                panelFigureColor.StateCommon.Color1 = fg.Color;
                                nudDrawingOpacity.Value = (decimal)fg.Opacity;

                                NewFigureRect = new Rectangle((int)Math.Round(fg.Rectangle.X / CurrentPageScale)
                                                , (int)Math.Round(fg.Rectangle.Y / CurrentPageScale)
                                                , (int)Math.Round(fg.Rectangle.Width / CurrentPageScale)
                                                , (int)Math.Round(fg.Rectangle.Height / CurrentPageScale));
                                btnAddFigureApply.Visible = true; btnAddFigureCancel.Visible = true;
                            }
                            // The object is taken off the page, so it remains only as the pending
                            // copy held in the editors.
                            PdfDoc.Pages[CurrentPageIndex].Objects.Remove(SelectedObject);
                            PdfDoc.ApplyChanges(false);
                            // Saved first because DisplayPagesPreview clears the thumbnail list,
                            // which sets CurrentPageIndex to -1. Selecting the saved index again
                            // re-renders the page and recomputes the scale.
                            newIndex = CurrentPageIndex;
                            panelEditPage.Invalidate();
                            DisplayPages();
                            DisplayPagesPreview();
                            lvThumbnails.Items[newIndex].Selected = true;
                            // Only one object is taken per click.
                            break;
                        }
                    }
                }
            }
        }

        private void panelEditPage_MouseDown(object sender, MouseEventArgs e)
        {
            // Every drag and the click test measure from this point and from the snapshots below.
            // Without them SetNewSize would have no fixed start, and each move would add to the
            // last.
            MouseClickPoint = new Point(e.X, e.Y);
            // Only pending objects are snapshotted. A text's font size is saved with its box so
            // the drag can scale it.
            if (NewTextRect.Width > 0)
            {
                NewTextRectBeforeClick = NewTextRect;
                NewTextSizeBeforeClick = (double)nudFontSize.Value;
            }
            if (NewImagePreview != null)
            {
                NewImageRectBeforeClick = NewImageRect;
            }
            if (NewLinkRect.Width > 0)
            {
                NewLinkRectBeforeClick = NewLinkRect;
            }
            if (NewFigureRect.Width > 0)
            {
                NewFigureRectBeforeClick = NewFigureRect;
            }
        }
        private void panelEditPage_MouseMove(object sender, MouseEventArgs e)
        {
            // Each move starts from the default cursor, and a hit below or a handle from SetCursor
            // replaces it.
            panelEditPage.Cursor = Cursors.Default;
            if (CurrentPageIndex > -1)
            {
                bool ObjectUnderPointer = false;
                // Hit test of each saved object, converted from page units to panel pixels with
                // open edges, so a point exactly on the border does not count. Backgrounds are
                // skipped here because they cover the whole page.
                for (int i = 0; i < PdfDoc.Pages[CurrentPageIndex].Objects.Count; i++)
                {
                    Rectangle Rect = new Rectangle((int)Math.Round(PdfDoc.Pages[CurrentPageIndex].Objects[i].Rectangle.X / CurrentPageScale)
                    , (int)Math.Round(PdfDoc.Pages[CurrentPageIndex].Objects[i].Rectangle.Y / CurrentPageScale)
                    , (int)Math.Round(PdfDoc.Pages[CurrentPageIndex].Objects[i].Rectangle.Width / CurrentPageScale)
                    , (int)Math.Round(PdfDoc.Pages[CurrentPageIndex].Objects[i].Rectangle.Height / CurrentPageScale));
                    if (PdfDoc.Pages[CurrentPageIndex].Objects[i].Type != PageObjects.Object.ObjectType.Background
                        && (e.X > Rect.X && e.Y > Rect.Y && e.X < Rect.X + Rect.Width && e.Y < Rect.Y + Rect.Height))
                    {
                        PdfDoc.Pages[CurrentPageIndex].Objects[i].Active = true;
                        panelEditPage.Cursor = Cursors.Hand;
                        ObjectUnderPointer = true;
                    }
                    else
                    {
                        PdfDoc.Pages[CurrentPageIndex].Objects[i].Active = false;
                    }
                }
                // Backgrounds become Active only when no other object is under the pointer, so a
                // click on empty page area picks the background.
                for (int i = 0; i < PdfDoc.Pages[CurrentPageIndex].Objects.Count; i++)
                {
                    if (PdfDoc.Pages[CurrentPageIndex].Objects[i].Type == PageObjects.Object.ObjectType.Background && !ObjectUnderPointer)
                    {
                        PdfDoc.Pages[CurrentPageIndex].Objects[i].Active = true;
                    }
                    if (PdfDoc.Pages[CurrentPageIndex].Objects[i].Type == PageObjects.Object.ObjectType.Background && ObjectUnderPointer)
                    {
                        PdfDoc.Pages[CurrentPageIndex].Objects[i].Active = false;
                    }
                }
            }
            if (NewTextRect.Width > 0)
            {
                // With no button down, SetCursor only chooses a handle. With the left button down,
                // that handle is dragged. Every pending object runs the same steps, so a later one
                // can override the cursor an earlier one set, and all of them share
                // ResizeControlPoint.
                if (e.Button == MouseButtons.None) SetCursor(e, NewTextRect);
                if (e.Button == MouseButtons.Left)
                {
                    // Scales the MouseDown font size by the box's growth, read before this move's
                    // SetNewSize. At a start size of 12 and a start height of 40, a box now 60
                    // high gives round(12 * 1.5) = 18. The new value is kept only if it lies
                    // strictly inside the box's limits.
                    double k = (double)NewTextRect.Height / NewTextRectBeforeClick.Height;
                    decimal NewFontSize = (decimal)Math.Round(NewTextSizeBeforeClick * k);
                    if (NewFontSize > nudFontSize.Minimum && NewFontSize < nudFontSize.Maximum)
                    {
                        nudFontSize.Value = NewFontSize;
                    }
                    SetNewSize(e, ref NewTextRect, ref NewTextRectBeforeClick);
                }
            }
            if (NewImagePreview != null)
            {
                if (e.Button == MouseButtons.None) SetCursor(e, NewImageRect);
                if (e.Button == MouseButtons.Left)
                {
                    SetNewSize(e, ref NewImageRect, ref NewImageRectBeforeClick);
                }
            }
            if (NewLinkRect.Width > 0)
            {
                if (e.Button == MouseButtons.None) SetCursor(e, NewLinkRect);
                if (e.Button == MouseButtons.Left)
                {
                    SetNewSize(e, ref NewLinkRect, ref NewLinkRectBeforeClick);
                }
            }
            if (NewFigureRect.Width > 0)
            {
                if (e.Button == MouseButtons.None) SetCursor(e, NewFigureRect);
                if (e.Button == MouseButtons.Left)
                {
                    SetNewSize(e, ref NewFigureRect, ref NewFigureRectBeforeClick);
                }
            }
            // Repaints on every move so cursor changes and drags show at once.
            panelEditPage.Invalidate();
        }
        /// <summary>
        /// Picks the handle within 20 pixels of the pointer by comparing squared distances with
        /// 400. Corners are tested first, then side middles, then the inside, and the first match
        /// wins, so near a small rectangle's corner a corner beats a side. Outside all of them only
        /// the cursor resets, and ResizeControlPoint keeps its last value.
        /// </summary>
        private void SetCursor(MouseEventArgs e, Rectangle Rect)
        {
            if (e.Button == MouseButtons.None)
            {
                int dMax = 20 * 20;
                int dLeftTop = (e.X - Rect.Left) * (e.X - Rect.Left) + (e.Y - Rect.Top) * (e.Y - Rect.Top);
                int dRightTop = (e.X - (Rect.Left + Rect.Width)) * (e.X - (Rect.Left + Rect.Width)) + (e.Y - Rect.Top) * (e.Y - Rect.Top);
                int dLeftBottom = (e.X - Rect.Left) * (e.X - Rect.Left) + (e.Y - (Rect.Top + Rect.Height)) * (e.Y - (Rect.Top + Rect.Height));
                int dRightBottom = (e.X - (Rect.Left + Rect.Width)) * (e.X - (Rect.Left + Rect.Width)) + (e.Y - (Rect.Top + Rect.Height)) * (e.Y - (Rect.Top + Rect.Height));
                int dLeftMiddle = (e.X - Rect.Left) * (e.X - Rect.Left) + (e.Y - (Rect.Top + Rect.Height / 2)) * (e.Y - (Rect.Top + Rect.Height / 2));
                int dRightMiddle = (e.X - (Rect.Left + Rect.Width)) * (e.X - (Rect.Left + Rect.Width)) + (e.Y - (Rect.Top + Rect.Height / 2)) * (e.Y - (Rect.Top + Rect.Height / 2));
                int dTopMiddle = (e.X - (Rect.Left + Rect.Width / 2)) * (e.X - (Rect.Left + Rect.Width / 2)) + (e.Y - (Rect.Top)) * (e.Y - (Rect.Top));
                int dBottomMiddle = (e.X - (Rect.Left + Rect.Width / 2)) * (e.X - (Rect.Left + Rect.Width / 2)) + (e.Y - (Rect.Top + Rect.Height)) * (e.Y - (Rect.Top + Rect.Height));
                if (dLeftTop < dMax)
                {
                    panelEditPage.Cursor = Cursors.SizeNWSE;
                    ResizeControlPoint = ResizeControlPoints.LeftTop;
                }
                else
                {
                    if (dRightTop < dMax)
                    {
                        panelEditPage.Cursor = Cursors.SizeNESW;
                        ResizeControlPoint = ResizeControlPoints.RightTop;
                    }
                    else
                    {
                        if (dLeftBottom < dMax)
                        {
                            panelEditPage.Cursor = Cursors.SizeNESW;
                            ResizeControlPoint = ResizeControlPoints.LeftBottom;
                        }
                        else
                        {
                            if (dRightBottom < dMax)
                            {
                                panelEditPage.Cursor = Cursors.SizeNWSE;
                                ResizeControlPoint = ResizeControlPoints.RightBottom;
                            }
                            else
                            {
                                if (dLeftMiddle < dMax)
                                {
                                    panelEditPage.Cursor = Cursors.SizeWE;
                                    ResizeControlPoint = ResizeControlPoints.LeftMiddle;
                                }
                                else
                                {
                                    if (dRightMiddle < dMax)
                                    {
                                        panelEditPage.Cursor = Cursors.SizeWE;
                                        ResizeControlPoint = ResizeControlPoints.RightMiddle;
                                    }
                                    else
                                    {
                                        if (dTopMiddle < dMax)
                                        {
                                            panelEditPage.Cursor = Cursors.SizeNS;
                                            ResizeControlPoint = ResizeControlPoints.TopMiddle;
                                        }
                                        else
                                        {
                                            if (dBottomMiddle < dMax)
                                            {
                                                panelEditPage.Cursor = Cursors.SizeNS;
                                                ResizeControlPoint = ResizeControlPoints.BottomMiddle;
                                            }
                                            else
                                            {
                                                if (e.X > Rect.Left && e.Y > Rect.Top && e.X < Rect.Left + Rect.Width && e.Y < Rect.Top + Rect.Height)
                                                {
                                                    panelEditPage.Cursor = Cursors.SizeAll;
                                                    ResizeControlPoint = ResizeControlPoints.Center;
                                                }
                                                else
                                                {
                                                    panelEditPage.Cursor = Cursors.Default;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Rebuilds Rect from RectBeforeClick and the pointer's offset from MouseClickPoint rather
        /// than from the last position, so rounding never builds up. With a start of (50, 50, 100,
        /// 40) and a RightMiddle drag from x = 150 to 180, the width becomes 130.
        /// </summary>
        private void SetNewSize(MouseEventArgs e, ref Rectangle Rect, ref Rectangle RectBeforeClick)
        {
            // Moves the rectangle by the offset and keeps its size.
            if (ResizeControlPoint == ResizeControlPoints.Center)
            {
                Rect = new Rectangle(RectBeforeClick.Left + (e.X - MouseClickPoint.X)
                                    , RectBeforeClick.Top + (e.Y - MouseClickPoint.Y)
                                    , RectBeforeClick.Width, RectBeforeClick.Height);
                panelEditPage.Invalidate();
            }
            else
            {
                // The keep-aspect box applies to whichever rectangle is dragged, and the ratio
                // always comes from NewImageSourceRect.
                if (cbAddImageSaveAspectRatio.Checked)
                {
                    // Width over height of the image. For a 400 by 200 image the aspect is 2, so a
                    // RightMiddle drag to width 130 gives height round(65) = 65.
                    double aspect = (double)NewImageSourceRect.Width / NewImageSourceRect.Height;
                    int newWidth = 0;
                    int newHeight = 0;
                    if (ResizeControlPoint == ResizeControlPoints.LeftMiddle)
                    {
                        newWidth = RectBeforeClick.Width - (e.X - MouseClickPoint.X);
                        newHeight = (int)Math.Round(newWidth / aspect);
                        Rect = new Rectangle(e.X, RectBeforeClick.Top, newWidth, newHeight);
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.RightMiddle)
                    {
                        newWidth = RectBeforeClick.Width + (e.X - MouseClickPoint.X);
                        newHeight = (int)Math.Round(newWidth / aspect);
                        Rect = new Rectangle(RectBeforeClick.Left, RectBeforeClick.Top, newWidth, newHeight);
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.TopMiddle)
                    {
                        newHeight = RectBeforeClick.Height - (e.Y - MouseClickPoint.Y);
                        newWidth = (int)Math.Round(newHeight * aspect);
                        Rect = new Rectangle(RectBeforeClick.Left, e.Y, newWidth, newHeight);
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.BottomMiddle)
                    {
                        newHeight = RectBeforeClick.Height + (e.Y - MouseClickPoint.Y);
                        newWidth = (int)Math.Round(newHeight * aspect);
                        Rect = new Rectangle(RectBeforeClick.Left, RectBeforeClick.Top, newWidth, newHeight);
                        panelEditPage.Invalidate();
                    }
                    // Corners let the width follow the pointer and derive the height from it. The
                    // top edge still goes to the pointer, so for the top corners the bottom edge
                    // moves too.
                    if (ResizeControlPoint == ResizeControlPoints.LeftTop)
                    {
                        Rect = new Rectangle(e.X, e.Y, RectBeforeClick.Width - (e.X - MouseClickPoint.X), RectBeforeClick.Height - (e.Y - MouseClickPoint.Y));
                        newWidth = Rect.Width;
                        newHeight = (int)Math.Round(newWidth / aspect);
                        Rect = new Rectangle(e.X, e.Y, newWidth, newHeight);
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.RightTop)
                    {
                        Rect = new Rectangle(RectBeforeClick.Left, e.Y, RectBeforeClick.Width + (e.X - MouseClickPoint.X), RectBeforeClick.Height - (e.Y - MouseClickPoint.Y));
                        newWidth = Rect.Width;
                        newHeight = (int)Math.Round(newWidth / aspect);
                        Rect = new Rectangle(RectBeforeClick.Left, e.Y, newWidth, newHeight);
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.LeftBottom)
                    {
                        Rect = new Rectangle(e.X, RectBeforeClick.Top, RectBeforeClick.Width - (e.X - MouseClickPoint.X), RectBeforeClick.Height + (e.Y - MouseClickPoint.Y));
                        newWidth = Rect.Width;
                        newHeight = (int)Math.Round(newWidth / aspect);
                        Rect = new Rectangle(Rect.Left, Rect.Top, newWidth, newHeight);
                        panelEditPage.Invalidate();
                    }

                    if (ResizeControlPoint == ResizeControlPoints.RightBottom)
                    {
                        Rect = new Rectangle(RectBeforeClick.Left, RectBeforeClick.Top, RectBeforeClick.Width + (e.X - MouseClickPoint.X), RectBeforeClick.Height + (e.Y - MouseClickPoint.Y));
                        newWidth = Rect.Width;
                        newHeight = (int)Math.Round(newWidth / aspect);
                        Rect = new Rectangle(Rect.Left, Rect.Top, newWidth, newHeight);
                        panelEditPage.Invalidate();
                    }
                }
                else
                {
                    // Without the ratio, left and top handles put their edge at the pointer and
                    // shrink the size by the same offset. The opposite edges stay where they were.
                    if (ResizeControlPoint == ResizeControlPoints.LeftMiddle)
                    {
                        Rect = new Rectangle(e.X, RectBeforeClick.Top, RectBeforeClick.Width - (e.X - MouseClickPoint.X), RectBeforeClick.Height);
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.RightMiddle)
                    {
                        Rect = new Rectangle(RectBeforeClick.Left, RectBeforeClick.Top, RectBeforeClick.Width + (e.X - MouseClickPoint.X), RectBeforeClick.Height);
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.TopMiddle)
                    {
                        Rect = new Rectangle(RectBeforeClick.Left, e.Y, RectBeforeClick.Width, RectBeforeClick.Height - (e.Y - MouseClickPoint.Y));
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.BottomMiddle)
                    {
                        Rect = new Rectangle(RectBeforeClick.Left, RectBeforeClick.Top, RectBeforeClick.Width, RectBeforeClick.Height + (e.Y - MouseClickPoint.Y));
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.LeftTop)
                    {
                        Rect = new Rectangle(e.X, e.Y, RectBeforeClick.Width - (e.X - MouseClickPoint.X), RectBeforeClick.Height - (e.Y - MouseClickPoint.Y));
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.RightTop)
                    {
                        Rect = new Rectangle(RectBeforeClick.Left, e.Y, RectBeforeClick.Width + (e.X - MouseClickPoint.X), RectBeforeClick.Height - (e.Y - MouseClickPoint.Y));
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.LeftBottom)
                    {
                        Rect = new Rectangle(e.X, RectBeforeClick.Top, RectBeforeClick.Width - (e.X - MouseClickPoint.X), RectBeforeClick.Height + (e.Y - MouseClickPoint.Y));
                        panelEditPage.Invalidate();
                    }
                    if (ResizeControlPoint == ResizeControlPoints.RightBottom)
                    {
                        Rect = new Rectangle(RectBeforeClick.Left, RectBeforeClick.Top, RectBeforeClick.Width + (e.X - MouseClickPoint.X), RectBeforeClick.Height + (e.Y - MouseClickPoint.Y));
                        panelEditPage.Invalidate();
                    }
                }
            }
        }

        private void btnExtract_Click(object sender, EventArgs e)
        {
            if (lvEditPages.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please choose the page!");
                return;
            }
            SaveFileDialog fd = new SaveFileDialog();
            fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            fd.Filter = "PDF files|*.pdf";
            fd.Title = "Please select PDF file";
            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Collects the list position of each selected page, which is its page index since
                // item i is page i.
                List<int> Indexes = new List<int>();
                for (int i = 0; i < lvEditPages.SelectedItems.Count; i++)
                {
                    Indexes.Add(lvEditPages.SelectedItems[i].Index);
                }
                PdfDoc.ExtractPages(fd.FileName, Indexes);
                Indexes.Clear();
                MessageBox.Show("Export is done!");
            }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (lvEditPages.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please choose the page!");
                return;
            }
            // The dialog reports a file and the page numbers to import, and the pages go in at the
            // position of the first selected page.
            ImportPagesForm frm = new ImportPagesForm();
            frm.ShowDialog();
            if (frm.FileName != "" && frm.PageNbrs.Count > 0)
            {
                PdfDoc.InsertPages(frm.FileName, frm.PageNbrs, lvEditPages.SelectedItems[0].Index);
                // Both lists are refilled so names and thumbnails match the new page count. The
                // thumbnail refill also clears the chosen page.
                DisplayPages();
                DisplayPagesPreview();
            }
            // A FileName of NewPage asks for a blank page at the same position instead.
            if (frm.FileName == "NewPage")
            {
                PdfDoc.InsertEmptyPage(lvEditPages.SelectedItems[0].Index);
                DisplayPages();
                DisplayPagesPreview();
            }
        }

        private void btnRotate_Click(object sender, EventArgs e)
        {
            if (lvEditPages.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please choose the page!");
                return;
            }
            // Positions are remembered because DisplayPages refills lvEditPages, which drops the
            // selection. They are selected again afterwards so further rotations can follow at
            // once.
            List<int> NewPositions = new List<int>();
            for (int i = 0; i < lvEditPages.SelectedItems.Count; i++)
            {
                PdfDoc.RotatePage(lvEditPages.SelectedItems[i].Index);
                NewPositions.Add(lvEditPages.SelectedItems[i].Index);
            }
            DisplayPages();
            DisplayPagesPreview();
            for (int i = 0; i < lvEditPages.Items.Count; i++)
            {
                lvEditPages.Items[i].Selected = false;
            }
            for (int i = 0; i < NewPositions.Count; i++)
            {
                lvEditPages.Items[NewPositions[i]].Selected = true;
            }
            NewPositions.Clear();
            NewPositions = null;
        }

        private void btnCrop_Click(object sender, EventArgs e)
        {
            if (lvEditPages.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please choose the page!");
                return;
            }
            // The crop dialog works on the rendered image of the first selected page only, and any
            // other selected pages are left as they are.
            CropPageForm cropForm = new CropPageForm(iTextPdfHelper.GetEditedPageImage(PdfDoc.tmpFileName, lvEditPages.SelectedItems[0].Index));
            cropForm.ShowDialog();
            // Cancel, or Crop with no area drawn, leaves an empty CropRectangle, which would make the
            // page empty, so only an area is applied.
            if (cropForm.CropRectangle.Width > 0 && cropForm.CropRectangle.Height > 0)
                PdfDoc.CropPage(lvEditPages.SelectedItems[0].Index, cropForm.CropRectangle);
            // Both lists are refreshed even when nothing was cropped.
            DisplayPages();
            DisplayPagesPreview();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lvEditPages.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please choose the page!");
                return;
            }
            // The prompt adds an s when more than one page is selected.
            if (MessageBox.Show(string.Format("Do you really wand to remove page{0}?", lvEditPages.SelectedItems.Count > 1 ? "s" : ""), "Remove page", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // Indexes are gathered by scanning every item, so they come in ascending page
                // order.
                List<int> SelectedIndexes = new List<int>();
                for (int i = 0; i < lvEditPages.Items.Count; i++)
                {
                    if (lvEditPages.Items[i].Selected)
                    {
                        SelectedIndexes.Add(i);
                    }
                }
                PdfDoc.RemovePages(SelectedIndexes);
                DisplayPages();
                DisplayPagesPreview();
            }
        }


    }
}
