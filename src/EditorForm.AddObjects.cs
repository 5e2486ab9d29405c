using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using PDF_editor;
using PDF_editor.PageObjects;

using Krypton.Toolkit;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfiumViewer;
using iText.Kernel.Pdf.Canvas.Parser;
using iText.Kernel.Pdf.Canvas.Parser.Filter;
using iText.Kernel.Pdf.Canvas.Parser.Listener;
using PdfDocument = PdfiumViewer.PdfDocument;

namespace PDF_editor
{
    public partial class EditorForm : Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// The dragged ListViewItem itself is the drag data, and only Copy is offered, so DragDrop
        /// can read back the item's index in this same list.
        /// </summary>
        private void lvEditPages_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(e.Item, DragDropEffects.Copy);
        }

        private void lvEditPages_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts whatever effect the source offered, which for the list's own drag is Copy,
            // so the drop is allowed anywhere over the list.
            e.Effect = e.AllowedEffect;
        }

        private void lvEditPages_DragOver(object sender, DragEventArgs e)
        {
        }

        private void lvEditPages_DragDrop(object sender, DragEventArgs e)
        {
            // The drop position arrives in screen coordinates, and HitTest works in the list's
            // client coordinates, so it is converted first.
            Point point = lvEditPages.PointToClient(new Point(e.X, e.Y));
            ListViewHitTestInfo hitTest = lvEditPages.HitTest(point);
            // A drop on empty space below the last item hits no item and is ignored, so no page
            // moves; so is a drop from outside the list, such as a file, which carries no item.
            if (hitTest.Item != null && e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                // Both indexes are list positions, and they match page positions only while the
                // list holds one item per page in document order.
                int sourceIndex = ((ListViewItem)e.Data.GetData(typeof(ListViewItem))).Index;
                int destinationIndex = hitTest.Item.Index;

                PdfDoc.SwapPages(sourceIndex, destinationIndex);
                // Both lists are rebuilt after the swap so that their item indexes follow the new
                // page order again.
                DisplayPages();
                DisplayPagesPreview();
            }
        }

        private void EditorForm_Resize(object sender, EventArgs e)
        {
            // The outer splitter is put back to 250 pixels on every resize, so a user-dragged
            // position does not survive a resize.
            kscMainContainer.SplitterDistance = 250;
            // The right-hand panel is kept 310 pixels wide by placing the splitter that far from
            // the right edge; a client width of 1200 gives a distance of 890.
            int distance = scPageEdit.ClientSize.Width - 310;

            // At a client width of 390 or less the distance would be 80 or less, and the previous
            // splitter position is kept instead.
            if (distance > 80)
                scPageEdit.SplitterDistance = distance;
            
            // The scale is the page width as PdfDoc reports it divided by the panel width in
            // pixels; a page width of 612 on a 918-pixel panel gives about 0.667, the factor every
            // Apply handler uses to turn panel pixels into page coordinates.
            if (CurrentPageImage != null)
                CurrentPageScale = (double)PdfDoc.GetPageWidth(CurrentPageIndex) / panelEditPage.Width; 
        }

        private void EditorForm_Shown(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            // The current index is read before the thumbnails are rebuilt; -1 means no page has
            // been chosen yet, and the first thumbnail is then selected.
            int currentPageIndex = CurrentPageIndex;
            DisplayPagesPreview();
            if (currentPageIndex == -1)
            {
                CurrentPageIndex = 0;
                lvThumbnails.Items[CurrentPageIndex].Selected = true;
            }
        }

        private void EditorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The document object is released only here, when the form closes.
            PdfDoc.Dispose();             
        }

        #region Add Background

        private void btnAddBackgroundImage_Click(object sender, EventArgs e)
        {
            // Any object already staged is applied or dropped before a new background is staged,
            // so at most one object is pending at a time.
            if (HaveNotAppliedChanges())
            {
                if (MessageBox.Show("Do you want to apply yours previous changes?", "New object", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    ApplyChanges();
                else
                    DiscardChanges();
            }
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp;*.tiff";
            // The dialog opens in a backgrounds folder under the program's startup folder.
            dlg.InitialDirectory = $@"{Application.StartupPath}\backgrounds";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                BackgroundImageFileName = dlg.FileName;
                // The bitmap stays in BackgroundPreview until Apply, Cancel or DiscardChanges
                // disposes it.
                BackgroundPreview = new System.Drawing.Bitmap(BackgroundImageFileName);                
                BackgroundType = BackgroundTypes.Image;

                btnAddBackgroundApply.Visible = true;
                btnAddBackgroundCancel.Visible = true;

                // Clearing the selection deselects any existing object on the page while the new
                // background is previewed.
                SelectedObject = null;

                panelEditPage.Invalidate();
            }
        }

        /// <summary>
        /// Stages a solid fill in panelBkColor's color; unlike the image button it does not call
        /// HaveNotAppliedChanges, so other staged objects stay pending.
        /// </summary>
        private void btnFillBackgroundColor_Click(object sender, EventArgs e)
        {
            BackgroundType = BackgroundTypes.Color;

            btnAddBackgroundApply.Visible = true;
            btnAddBackgroundCancel.Visible = true;

            SelectedObject = null;

            panelEditPage.Invalidate();
        }

        private void btnAddBackgroundApply_Click(object sender, EventArgs e)
        {
            // Without a chosen page the handler returns with the Apply button still visible, so
            // the staged background stays pending.
            if (CurrentPageIndex < 0)
            {
                MessageBox.Show("Please choose the page at first!");
                return;
            }

            PageObjects.Background item = new PageObjects.Background();
            // The background covers the whole panel converted to page coordinates; a 918 by 1188
            // panel at a scale of 0.667 gives about 612 by 792.
            item.Rectangle = new RectangleF(0, 0, (float)(panelEditPage.ClientRectangle.Width * CurrentPageScale), (float)(panelEditPage.ClientRectangle.Height * CurrentPageScale));
            item.Type = PageObjects.Object.ObjectType.Background;
            item.FileName = BackgroundImageFileName;
            // SelectedIndex is -1 when no position has been chosen in the combo box.
            item.PositionIndex = cbBackgroundPosition.SelectedIndex;
            item.BackgroundType = BackgroundType;
            item.ApplyToAllPages = cbApplyBackgroundToAllPages.Checked;
            // Both the file name and the fill color are stored whatever the type, and
            // BackgroundType tells which of them applies.
            item.FillColor = panelBkColor.StateCommon.Color1;
            item.Opacity = (double)nudBackgroundOpacity.Value;
            item.Active = false;

            PdfDoc.Pages[CurrentPageIndex].Objects.Add(item);
            // The object is written with ApplyChanges(true) before the lists are rebuilt; the same
            // two-call sequence, with ApplyChanges(false) at the end, closes every Apply handler
            // here.
            PdfDoc.ApplyChanges(true);
            // The index is copied before the lists are rebuilt and used afterwards to reselect the
            // page's thumbnail.
            int currentPageIndex = CurrentPageIndex;

            // clear all resources
            if (BackgroundPreview != null)
                BackgroundPreview.Dispose();
            BackgroundPreview = null;
            SelectedObject = null;

            panelEditPage.Invalidate();
            DisplayPages();
            DisplayPagesPreview();
            lvThumbnails.Items[currentPageIndex].Selected = true;

            btnAddBackgroundApply.Visible = false;
            btnAddBackgroundCancel.Visible = false;
            // Resetting the type ends the background preview.
            BackgroundType = BackgroundTypes.None;

            PdfDoc.ApplyChanges(false);
            // The page image is reloaded from the temporary file so that the edit panel shows the
            // page with the new object drawn in.
            CurrentPageImage = iTextPdfHelper.GetEditedPageImage(PdfDoc.tmpFileName, CurrentPageIndex);
        }

        /// <summary>
        /// Drops the staged background without touching the document or the page lists.
        /// </summary>
        private void btnAddBackgroundCancel_Click(object sender, EventArgs e)
        {
            btnAddBackgroundApply.Visible = false;
            btnAddBackgroundCancel.Visible = false;
            BackgroundType = BackgroundTypes.None;
            
            // clear all resources
            if (BackgroundPreview != null)
                BackgroundPreview.Dispose();
            BackgroundPreview = null;
            SelectedObject = null;

            panelEditPage.Invalidate();
        }

        private void cbBackgroundStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelEditPage.Invalidate();
        }

        private void panelBkColor_Click(object sender, EventArgs e)
        {
            // The one color dialog cdFontColor serves every color picker, shown here with
            // panelBkColor as its owner; the chosen color is kept in the panel's Color1, where
            // Apply reads it.
            DialogResult dr = cdFontColor.ShowDialog(panelBkColor);
            if (dr == DialogResult.OK)
            {
                panelBkColor.StateCommon.Color1 = cdFontColor.Color;
                panelEditPage.Invalidate();
            }
        }

        private void nudBackgroundOpacity_ValueChanged(object sender, EventArgs e)
        {
            panelEditPage.Invalidate();
        }

        #endregion


        #region Add Text

        private void panelFontColor_Click(object sender, EventArgs e)
        {
            DialogResult dr = cdFontColor.ShowDialog(panelFontColor);
            if (dr == DialogResult.OK)
            {
                panelFontColor.StateCommon.Color1 = cdFontColor.Color;
                panelEditPage.Invalidate();
            }
        }

        private void tbText_Enter(object sender, EventArgs e)
        {
            // The gray placeholder is cleared and the text turned blue only while the box still
            // holds exactly the placeholder, so text typed earlier is kept.
            if (tbText.Text == "Type in your text here")
            {
                tbText.Text = "";
                tbText.StateCommon.Content.Color1 = Color.Blue;
            }
        }

        private void tbText_Leave(object sender, EventArgs e)
        {
            // An empty box gets the placeholder back, and btnAddText_Click rejects the
            // placeholder, so it is never added to a page.
            if (tbText.Text == "")
            {
                tbText.Text = "Type in your text here";
                tbText.StateCommon.Content.Color1 = Color.Gray;
            }
        }

        /// <summary>
        /// One handler serves all nine alignment buttons: it clears every button's image and puts
        /// the apply icon on the sender, and btnAddTextApply_Click reads the chosen alignment back
        /// from which button has an image.
        /// </summary>
        private void btnTextFormatTopLeft_Click(object sender, EventArgs e)
        {
            btnTextFormatTopLeft.StateCommon.Back.Image = null;
            btnTextFormatTopMiddle.StateCommon.Back.Image = null;
            btnTextFormatTopRight.StateCommon.Back.Image = null;
            btnTextFormatLeftMiddle.StateCommon.Back.Image = null;
            btnTextFormatCenterCenter.StateCommon.Back.Image = null;
            btnTextFormatRightMiddle.StateCommon.Back.Image = null;
            btnTextFormatBottomLeft.StateCommon.Back.Image = null;
            btnTextFormatBottomMiddle.StateCommon.Back.Image = null;
            btnTextFormatBottomRight.StateCommon.Back.Image = null;

            KryptonButton btn = (KryptonButton)sender;
            btn.StateCommon.Back.Image = Properties.Resources.apply_icon;
            btn.StateCommon.Back.ImageStyle = PaletteImageStyle.TileFlipXY;
            panelEditPage.Invalidate();
        }

        private void btnAddText_Click(object sender, EventArgs e)
        {
            // The text and the font name are checked before any pending object is applied or
            // dropped, so a refused request leaves that object pending.
            if (tbText.Text == "Type in your text here")
            {
                MessageBox.Show("Please enter the text!");
                return;
            }
            if (cbFont.Text == "")
            {
                MessageBox.Show("Please choose font name!");
                return;
            }

            if (HaveNotAppliedChanges())
            {
                if (MessageBox.Show("Do you want to apply yours previous changes?", "New object", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    ApplyChanges();
                else
                    DiscardChanges();
            }
            // Bold and Italic combine, as in the text that is stored.
            FontStyle style = FontStyle.Regular;
            if (cbBoldText.Checked) style |= FontStyle.Bold;
            if (cbItalicText.Checked) style |= FontStyle.Italic;
            SizeF strSize;
            // The text is measured with a temporary Graphics and Font, both disposed when the
            // measurement is done.
            using (Graphics g = CreateGraphics())
            using (Font drawFont = new Font(cbFont.Text, (float)nudFontSize.Value, style))
                strSize = g.MeasureString(tbText.Text, drawFont);
            // 20 pixels of padding are added to each side length; text measuring 150 by 22 gives a
            // 170 by 42 box.
            int width = (int)Math.Round(strSize.Width) + 20;
            int height = (int)Math.Round(strSize.Height) + 20;
            // The box is centred across the panel and placed one tenth of the way down; on a 918
            // by 1188 panel the 170-wide box lands at x 374, y 118.
            int x = (panelEditPage.ClientRectangle.Width - width) / 2;
            int y = panelEditPage.ClientRectangle.Height / 10;
            // NewTextRect is kept in panel pixels; it is converted to page coordinates only when
            // the text is applied.
            NewTextRect = new Rectangle(x, y, width, height);

            btnAddTextApply.Visible = true;
            btnAddTextCancel.Visible = true;

            panelEditPage.Invalidate();
        }

        private void btnAddTextApply_Click(object sender, EventArgs e)
        {
            // Without a chosen page the handler returns before hiding its buttons, so the staged
            // text stays pending.
            if (CurrentPageIndex < 0)
            {
                MessageBox.Show("Please choose the page at first!");
                return;
            }
            btnAddTextApply.Visible = false;
            btnAddTextCancel.Visible = false;

            // If no alignment button has an image, fmt stays empty; if several had one, the last
            // check that matches wins.
            string fmt = "";
            if (btnTextFormatTopLeft.StateCommon.Back.Image != null) fmt = "TopLeft";
            if (btnTextFormatTopMiddle.StateCommon.Back.Image != null) fmt = "TopMiddle";
            if (btnTextFormatTopRight.StateCommon.Back.Image != null) fmt = "TopRight";
            if (btnTextFormatLeftMiddle.StateCommon.Back.Image != null) fmt = "LeftMiddle";
            if (btnTextFormatCenterCenter.StateCommon.Back.Image != null) fmt = "CenterCenter";
            if (btnTextFormatRightMiddle.StateCommon.Back.Image != null) fmt = "RightMiddle";
            if (btnTextFormatBottomLeft.StateCommon.Back.Image != null) fmt = "BottomLeft";
            if (btnTextFormatBottomMiddle.StateCommon.Back.Image != null) fmt = "BottomMiddle";
            if (btnTextFormatBottomRight.StateCommon.Back.Image != null) fmt = "BottomRight";

            PageObjects.Text item = new PageObjects.Text();
            item.Type = PageObjects.Object.ObjectType.Text;
            // Each edge of the box is multiplied by CurrentPageScale; x 374, y 118, 170 by 42 at
            // 0.667 becomes about 249.5, 78.7, 113.4 by 28.
            item.Rectangle = new RectangleF((float)(NewTextRect.X * CurrentPageScale), (float)(NewTextRect.Y * CurrentPageScale), (float)(NewTextRect.Width * CurrentPageScale), (float)(NewTextRect.Height * CurrentPageScale));
            item.Active = false;

            item.FontName = cbFont.Text;
            item.Color = panelFontColor.StateCommon.Color1;
            // The font size is scaled with the box, so 12 in the spinner becomes 8 at a scale of
            // 0.667.
            item.Size = (double)nudFontSize.Value * CurrentPageScale;
            item.Bold = cbBoldText.Checked;
            item.Italic = cbItalicText.Checked;
            item.Formatting = fmt;
            item.StrText = tbText.Text;
            item.ApplyToAllPages = cbApplyToAllPages.Checked;

            PdfDoc.Pages[CurrentPageIndex].Objects.Add(item);
            PdfDoc.ApplyChanges(true);
            int currentPageIndex = CurrentPageIndex;

            // Zeroing Width is how every path in this file clears a staged rectangle; X, Y and
            // Height keep their old values.
            NewTextRect.Width = 0;
            SelectedObject = null;

            panelEditPage.Invalidate();
            DisplayPages();
            DisplayPagesPreview();
            lvThumbnails.Items[currentPageIndex].Selected = true;

            PdfDoc.ApplyChanges(false);
            CurrentPageImage = iTextPdfHelper.GetEditedPageImage(PdfDoc.tmpFileName, CurrentPageIndex);  
        }

        /// <summary>
        /// Drops the staged text and rebuilds the page lists, reselecting the current page's
        /// thumbnail.
        /// </summary>
        private void btnAddTextCancel_Click(object sender, EventArgs e)
        {
            btnAddTextApply.Visible = false;
            btnAddTextCancel.Visible = false;

            int currentPageIndex = CurrentPageIndex;

            NewTextRect.Width = 0;
            SelectedObject = null;

            panelEditPage.Invalidate();
            DisplayPages();
            DisplayPagesPreview();
            lvThumbnails.Items[currentPageIndex].Selected = true;
        }

        private void cbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelEditPage.Invalidate();
        }

        private void nudFontSize_ValueChanged(object sender, EventArgs e)
        {
            panelEditPage.Invalidate();
        }
        private void cbBoldText_CheckedChanged(object sender, EventArgs e)
        {
            panelEditPage.Invalidate();
        }

        private void cbItalic_CheckedChanged(object sender, EventArgs e)
        {
            panelEditPage.Invalidate();
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            panelEditPage.Invalidate();
        }

        #endregion


        #region Add Image
        private void btnAddImage_Click(object sender, EventArgs e)
        {
            // Nothing happens without a loaded page image, because the image's placement is worked
            // out from that image's size.
            if (CurrentPageImage == null) return;

            if (HaveNotAppliedChanges())
            {
                if (MessageBox.Show("Do you want to apply yours previous changes?", "New object", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    ApplyChanges();
                else
                    DiscardChanges();
            }

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp;*.tiff";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                NewImageFileName = dlg.FileName;
                NewImagePreview = new System.Drawing.Bitmap(NewImageFileName);
                // The source rectangle is the whole picture.
                NewImageSourceRect = new Rectangle(0, 0, NewImagePreview.Width, NewImagePreview.Height);

                // A picture smaller than the page image in both directions is centred at its own
                // size; a 400 by 300 picture on a 1224 by 1584 page image gets left 412 and top
                // 642.
                if (CurrentPageImage.Width > NewImagePreview.Width && CurrentPageImage.Height > NewImagePreview.Height)
                {
                    int left = (CurrentPageImage.Width - NewImagePreview.Width) / 2;
                    int top = (CurrentPageImage.Height - NewImagePreview.Height) / 2;
                    int width = NewImagePreview.Width;
                    int height = NewImagePreview.Height;
                    NewImageRect = new Rectangle(left, top, width, height);
                }
                else
                {
                    int width = 0;
                    int height = 0;
                    // Otherwise the longer side of the picture is set to two thirds of the
                    // matching page-image side and the other side follows the picture's aspect
                    // ratio; a square picture takes the height branch.
                    if (NewImagePreview.Width > NewImagePreview.Height)
                    {
                        width = CurrentPageImage.Width * 2 / 3;
                        // A 2000 by 1000 picture on a 1224 by 1584 page image gets width 816 and
                        // height 408, then left 204 and top 588.
                        height = (int)Math.Round((double)width * NewImagePreview.Height / NewImagePreview.Width);
                    }
                    else
                    {
                        height = CurrentPageImage.Height * 2 / 3;
                        width = (int)Math.Round((double)height * NewImagePreview.Width / NewImagePreview.Height);
                    }
                    
                    int left = (CurrentPageImage.Width - width) / 2;
                    int top = (CurrentPageImage.Height - height) / 2;                    
                    // NewImageRect is in page-image pixels, while Apply multiplies it by
                    // CurrentPageScale like the panel-pixel rectangles of the other object kinds.
                    NewImageRect = new Rectangle(left, top, width, height);
                }

                btnAddImageApply.Visible = true;
                btnAddImageCancel.Visible = true;

                SelectedObject = null;
                panelEditPage.Invalidate(); 
            }
            else
            {
                // A cancelled dialog clears the file name and the preview reference and stages
                // nothing.
                NewImageFileName = "";
                NewImagePreview = null;
            }            
        }

        private void btnAddImageApply_Click(object sender, EventArgs e)
        {
            // Without a chosen page the handler returns with its buttons still visible, so the
            // staged image stays pending.
            if (CurrentPageIndex < 0)
            {
                MessageBox.Show("Please choose the page at first!");
                return;
            }
            btnAddImageApply.Visible = false;
            btnAddImageCancel.Visible = false;
            PageObjects.Image item = new PageObjects.Image();
            item.Rectangle = new RectangleF((float)(NewImageRect.X * CurrentPageScale), (float)(NewImageRect.Y * CurrentPageScale), (float)(NewImageRect.Width * CurrentPageScale), (float)(NewImageRect.Height * CurrentPageScale));
            item.Type = PageObjects.Object.ObjectType.Image;
            item.FileName = NewImageFileName;
            // The aspect-ratio check box is stored on the object and is not applied to the
            // rectangle here.
            item.AspectRatio = cbAddImageSaveAspectRatio.Checked;
            item.ApplyToAllPages = cbImagesApplyToAllPages.Checked;
            item.Active = false;

            PdfDoc.Pages[CurrentPageIndex].Objects.Add(item);
            PdfDoc.ApplyChanges(true);
            int currentPageIndex = CurrentPageIndex;

            NewImageFileName = "";
            // The preview bitmap is disposed once the image has been added, since only the file
            // name is stored on the object.
            NewImagePreview.Dispose();
            NewImagePreview = null;
            SelectedObject = null;

            panelEditPage.Invalidate();
            DisplayPages();
            DisplayPagesPreview();
            lvThumbnails.Items[currentPageIndex].Selected = true;

            PdfDoc.ApplyChanges(false);
            CurrentPageImage = iTextPdfHelper.GetEditedPageImage(PdfDoc.tmpFileName, CurrentPageIndex);  
        }

        /// <summary>
        /// Drops the staged image, disposing its preview, and rebuilds the page lists.
        /// </summary>
        private void btnAddImageCancel_Click(object sender, EventArgs e)
        {
            btnAddImageApply.Visible = false;
            btnAddImageCancel.Visible = false;

            int currentPageIndex = CurrentPageIndex;

            NewImageFileName = "";
            NewImagePreview.Dispose();
            NewImagePreview = null;
            SelectedObject = null;

            panelEditPage.Invalidate();
            DisplayPages();
            DisplayPagesPreview();
            lvThumbnails.Items[currentPageIndex].Selected = true;
        }

        #endregion


        #region Add link

        private void tbWebLink_Enter(object sender, EventArgs e)
        {
            // The link box uses the same placeholder scheme as the text box, with its own
            // placeholder string.
            if (tbWebLink.Text == "https://yourlink.com")
            {
                tbWebLink.Text = "";
                tbWebLink.StateCommon.Content.Color1 = Color.Blue;
            }
        }

        private void tbWebLink_Leave(object sender, EventArgs e)
        {
            if (tbWebLink.Text == "")
            {
                tbWebLink.Text = "https://yourlink.com";
                tbWebLink.StateCommon.Content.Color1 = Color.Gray;
            }
        }

        /// <summary>
        /// The URL box and the page combo box share one spot: choosing a page link hides the URL
        /// box and moves the combo box to the URL box's location, offset by 5 pixels right and 1
        /// pixel up.
        /// </summary>
        private void rbWebLink_CheckedChanged(object sender, EventArgs e)
        {
            if (rbWebLink.Checked)
            {
                lblLinks.Text = "Url";
                tbWebLink.Visible = true;
                cbPages.Visible = false;
            }
            else
            {
                lblLinks.Text = "Page";
                tbWebLink.Visible = false;
                cbPages.Location = new Point(tbWebLink.Location.X + 5, tbWebLink.Location.Y - 1);
                cbPages.Visible = true;
            }
        }

        private void btnAddLink_Click(object sender, EventArgs e)
        {
            if (HaveNotAppliedChanges())
            {
                if (MessageBox.Show("Do you want to apply yours previous changes?", "New object", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    ApplyChanges();
                else
                    DiscardChanges();
            }

            // The link starts as a box one fifth of the panel wide and 30 pixels high, centred
            // across and one tenth down; a 918-pixel panel gives width 183 and x 367.
            int width = panelEditPage.ClientRectangle.Width / 5;
            int height = 30;
            int x = (panelEditPage.ClientRectangle.Width - width) / 2;
            int y = panelEditPage.ClientRectangle.Height / 10;
            NewLinkRect = new Rectangle(x, y, width, height);

            btnAddLinkApply.Visible = true;
            btnAddLinkCancel.Visible = true;

            SelectedObject = null;
            panelEditPage.Invalidate();
        }

        private void btnAddLinkApply_Click(object sender, EventArgs e)
        {
            if (CurrentPageIndex < 0)
            {
                MessageBox.Show("Please choose the page at first!");
                return;
            }
            PageObjects.Link item = new PageObjects.Link();
            item.Type = PageObjects.Object.ObjectType.Link;
            item.Rectangle = new RectangleF((float)(NewLinkRect.X * CurrentPageScale), (float)(NewLinkRect.Y * CurrentPageScale), (float)(NewLinkRect.Width * CurrentPageScale), (float)(NewLinkRect.Height * CurrentPageScale));
            item.Active = false;

            // The URL and the page index are both stored whatever kind is chosen, and WebLink
            // tells which one the link uses.
            item.WebLink = rbWebLink.Checked;
            item.Url = tbWebLink.Text;
            // SelectedIndex is -1 when no page has been chosen in the combo box.
            item.PageIndex = cbPages.SelectedIndex;

            PdfDoc.Pages[CurrentPageIndex].Objects.Add(item);
            PdfDoc.ApplyChanges(true);

            NewLinkRect.Width = 0;
            btnAddLinkApply.Visible = false;
            btnAddLinkCancel.Visible = false;

            SelectedObject = null;
            panelEditPage.Invalidate();

            // The index is copied after the document has been updated but before the lists are
            // rebuilt, and is used afterwards to reselect the thumbnail.
            int currentPageIndex = CurrentPageIndex;
            DisplayPages();
            DisplayPagesPreview();
            lvThumbnails.Items[currentPageIndex].Selected = true;


            PdfDoc.ApplyChanges(false);
            CurrentPageImage = iTextPdfHelper.GetEditedPageImage(PdfDoc.tmpFileName, CurrentPageIndex);  
        }

        private void btnAddLinkCancel_Click(object sender, EventArgs e)
        {
            // Drops the staged link box and rebuilds the page lists.
            NewLinkRect.Width = 0;
            
            btnAddLinkApply.Visible = false;
            btnAddLinkCancel.Visible = false;
            
            SelectedObject = null;

            panelEditPage.Invalidate();

            int currentPageIndex = CurrentPageIndex;
            DisplayPages();
            DisplayPagesPreview();
            lvThumbnails.Items[currentPageIndex].Selected = true;
        }

        #endregion


        #region Add Figure

        private void panelFigureColor_Click(object sender, EventArgs e)
        {
            // The shared color dialog is shown with panelFontColor as its owner, and its result
            // goes to panelFigureColor.
            DialogResult dr = cdFontColor.ShowDialog(panelFontColor);
            if (dr == DialogResult.OK)
            {
                panelFigureColor.StateCommon.Color1 = cdFontColor.Color;
                panelEditPage.Invalidate();
            }
        }

        private void nudDrawingOpacity_ValueChanged(object sender, EventArgs e)
        {
            panelEditPage.Invalidate();
        }

        private void btnAddFigure_Click(object sender, EventArgs e)
        {
            if (HaveNotAppliedChanges())
            {
                if (MessageBox.Show("Do you want to apply yours previous changes?", "New object", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    ApplyChanges();
                else
                    DiscardChanges();
            }

            // The figure box starts at the same default size and place as a new link box.
            int width = panelEditPage.ClientRectangle.Width / 5;
            int height = 30;
            int x = (panelEditPage.ClientRectangle.Width - width) / 2;
            int y = panelEditPage.ClientRectangle.Height / 10;
            NewFigureRect = new Rectangle(x, y, width, height);

            btnAddFigureApply.Visible = true;
            btnAddFigureCancel.Visible = true;

            SelectedObject = null;
            panelEditPage.Invalidate();
        }

        private void btnAddFigureApply_Click(object sender, EventArgs e)
        {
            if (CurrentPageIndex < 0)
            {
                MessageBox.Show("Please choose the page at first!");
                return;
            }

            // The shape stays empty when no shape option is checked, and the last checked option
            // wins.
            string shape = "";
            if (rbFigureRectangle.Checked) shape = "Rectangle";
            if (rbFigureVertLine.Checked) shape = "VertLine";
            if (rbFigureHorizLine.Checked) shape = "HorizLine";

            PageObjects.Drawing item = new PageObjects.Drawing();
            // The figure is stored with the Drawings type; its color, shape and opacity come from
            // the controls at the moment Apply is pressed.
            item.Type = PageObjects.Object.ObjectType.Drawings;
            item.Rectangle = new RectangleF((float)(NewFigureRect.X * CurrentPageScale), (float)(NewFigureRect.Y * CurrentPageScale), (float)(NewFigureRect.Width * CurrentPageScale), (float)(NewFigureRect.Height * CurrentPageScale));
            item.Active = false;

            item.Color = panelFigureColor.StateCommon.Color1;
            item.Shape = shape;
            // The opacity is copied straight from the spinner, without scaling.
            item.Opacity = (double)nudDrawingOpacity.Value;

            PdfDoc.Pages[CurrentPageIndex].Objects.Add(item);
            PdfDoc.ApplyChanges(true);
            int currentPageIndex = CurrentPageIndex;

            NewFigureRect.Width = 0;
            btnAddFigureApply.Visible = false;
            btnAddFigureCancel.Visible = false;

            SelectedObject = null;
            panelEditPage.Invalidate();
            DisplayPages();
            DisplayPagesPreview();
            lvThumbnails.Items[currentPageIndex].Selected = true;

            PdfDoc.ApplyChanges(false);
            CurrentPageImage = iTextPdfHelper.GetEditedPageImage(PdfDoc.tmpFileName, CurrentPageIndex);  
        }

        /// <summary>
        /// Drops the staged figure box and rebuilds the page lists.
        /// </summary>
        private void btnAddFigureCancel_Click(object sender, EventArgs e)
        {
            btnAddFigureApply.Visible = false;
            btnAddFigureCancel.Visible = false;

            int currentPageIndex = CurrentPageIndex;

            NewFigureRect.Width = 0;

            SelectedObject = null;

            panelEditPage.Invalidate();
            DisplayPages();
            DisplayPagesPreview();
            lvThumbnails.Items[currentPageIndex].Selected = true;
        }
        #endregion


        /// <summary>
        /// An object is pending exactly when one of the five Apply buttons is visible; the buttons
        /// are the only record of that state.
        /// </summary>
        private bool HaveNotAppliedChanges()
        {
            return btnAddBackgroundApply.Visible ||
                btnAddTextApply.Visible ||
                btnAddImageApply.Visible ||
                btnAddLinkApply.Visible ||
                btnAddFigureApply.Visible;
        }

        /// <summary>
        /// The Apply handlers are called directly with null sender and arguments, which they do not
        /// read, in the order background, text, image, link, figure; each handler hides its own
        /// Apply button, so none runs twice.
        /// </summary>
        private void ApplyChanges()
        {
            if (btnAddBackgroundApply.Visible) btnAddBackgroundApply_Click(null, null);
            if (btnAddTextApply.Visible) btnAddTextApply_Click(null, null);
            if (btnAddImageApply.Visible) btnAddImageApply_Click(null, null);
            if (btnAddLinkApply.Visible) btnAddLinkApply_Click(null, null);
            if (btnAddFigureApply.Visible) btnAddFigureApply_Click(null, null);
        }

        /// <summary>
        /// Each branch mirrors its Cancel handler but does not rebuild the page lists, reselect a
        /// thumbnail or clear SelectedObject; the image branch also zeroes NewImageRect.Width and
        /// leaves NewImageFileName set.
        /// </summary>
        private void DiscardChanges()
        {
            if (btnAddBackgroundApply.Visible)
            {
                btnAddBackgroundApply.Visible = false;
                btnAddBackgroundCancel.Visible = false;
                BackgroundType = BackgroundTypes.None;

                // clear all resources
                if (BackgroundPreview != null)
                    BackgroundPreview.Dispose();
                BackgroundPreview = null;

                panelEditPage.Invalidate();
            }
            if (btnAddTextApply.Visible)
            {
                btnAddTextApply.Visible = false;
                btnAddTextCancel.Visible = false;

                NewTextRect.Width = 0;

                panelEditPage.Invalidate();
            }
            if (btnAddImageApply.Visible)
            {
                btnAddImageApply.Visible = false;
                btnAddImageCancel.Visible = false;

                // The staged preview bitmap is released here as in btnAddImageCancel_Click.
                NewImagePreview.Dispose();
                NewImagePreview = null;
                NewImageRect.Width = 0;

                panelEditPage.Invalidate();
            }
            if (btnAddLinkApply.Visible)
            {
                btnAddLinkApply.Visible = false;
                btnAddLinkCancel.Visible = false;

                NewLinkRect.Width = 0;

                panelEditPage.Invalidate();
            }
            if (btnAddFigureApply.Visible)
            {
                btnAddFigureApply.Visible = false;
                btnAddFigureCancel.Visible = false;

                NewFigureRect.Width = 0;

                panelEditPage.Invalidate();
            }
        }
    }
}
