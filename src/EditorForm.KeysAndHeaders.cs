/*
 * Handles keyboard input for the page editor while an added object is still waiting to be applied.
 * Arrow keys nudge each pending text, image, link or figure rectangle by one pixel inside the edit
 * panel. Delete, after a confirmation, discards the selected pending object, hides its
 * Apply/Cancel buttons and redraws the pages and thumbnails. The remaining handlers collapse or
 * expand the header groups, offer to save when the form closes, stop a link from targeting its own
 * page, and dispose the designer components.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF_editor
{
    public partial class EditorForm : Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Runs before the focused control receives the key, so the arrows can move the pending
        /// rectangle instead of going to that control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When no changes are pending, every key goes straight to the base handler.
            if (HaveNotAppliedChanges())
            {
                int dX = 0, dY = 0;
                // keyData carries modifier flags, so Shift+Up or Ctrl+Delete do not match these
                // cases and are passed on unchanged.
                switch (keyData)
                {
                    case Keys.Up:
                        dY = -1;
                        break;
                    case Keys.Down:
                        dY = 1;
                        break;
                    case Keys.Left:
                        dX = -1;
                        break;
                    case Keys.Right:
                        dX = 1;
                        break;
                    case Keys.Delete:
                        // With nothing selected, or if the user answers No, Delete does nothing
                        // here and still falls through to the base handler.
                        if (SelectedObject != null && 
                            MessageBox.Show("Do you want to delete this object?", "Delete object",
                                MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            switch (SelectedObject.Type)
                            {
                                case PageObjects.Object.ObjectType.Background:
                                    btnAddBackgroundApply.Visible = false;
                                    btnAddBackgroundCancel.Visible = false;
                                    BackgroundType = BackgroundTypes.None;
                                    BackgroundPreview?.Dispose(); // null for a colour background
                                    break;
                                case PageObjects.Object.ObjectType.Text:
                                    btnAddTextApply.Visible = false;
                                    btnAddTextCancel.Visible = false;
                                    // A zero width marks "no pending text", which the arrow
                                    // handling below checks before moving the rectangle.
                                    NewTextRect.Width = 0;
                                    break;
                                case PageObjects.Object.ObjectType.Image:
                                    btnAddImageApply.Visible = false;
                                    btnAddImageCancel.Visible = false;
                                    NewImageFileName = "";
                                    NewImagePreview.Dispose();
                                    // Clearing the preview is what stops the arrow handling from
                                    // moving NewImageRect, because that rectangle's width is left
                                    // unchanged.
                                    NewImagePreview = null;
                                    break;
                                case PageObjects.Object.ObjectType.Link:
                                    btnAddLinkApply.Visible = false;
                                    btnAddLinkCancel.Visible = false;
                                    NewLinkRect.Width = 0;
                                    break;
                                case PageObjects.Object.ObjectType.Drawings:
                                    btnAddFigureApply.Visible = false;
                                    btnAddFigureCancel.Visible = false;
                                    NewFigureRect.Width = 0;
                                    break;
                            }
                            SelectedObject = null;
                            panelEditPage.Invalidate();
                            // The index is saved before the redisplay so the same page thumbnail
                            // can be selected again afterwards.
                            int currentPageIndex = CurrentPageIndex;
                            DisplayPages();
                            DisplayPagesPreview();
                            lvThumbnails.Items[currentPageIndex].Selected = true;
                        }
                        break;
                }

                // Delete and unhandled keys leave both offsets at zero, so they reach the base
                // handler.
                if (dX != 0 || dY != 0)
                {
                    // Each pending rectangle with a positive width is moved, so several rectangles
                    // can move together on one key press.
                    if (NewTextRect.Width > 0)
                    {
                        MoveRect(ref NewTextRect, dX, dY);
                    }
                    if (NewImageRect.Width > 0 && NewImagePreview != null)
                    {
                        MoveRect(ref NewImageRect, dX, dY);
                    }
                    if (NewLinkRect.Width > 0)
                    {
                        MoveRect(ref NewLinkRect, dX, dY);
                    }
                    if (NewFigureRect.Width > 0)
                    {
                        MoveRect(ref NewFigureRect, dX, dY);
                    }

                    panelEditPage.Invalidate();

                    // Returning true marks the arrow key as handled so it is not processed any
                    // further.
                    return true;
                }
            }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// move Rect in the changes boundaries of PDF page
        /// </summary>
        private void MoveRect(ref Rectangle Rect, int dX, int dY)
        {
            // Rectangle is a struct, so it is passed by ref to update the caller's field. Each
            // axis is checked on its own, and only the left or top edge is tested: with Left = 1
            // and dX = -1 the new value 0 fails the > 0 test, so the rectangle stays at 1.
            if (Rect.Left + dX > 0)
            {
                if (Rect.Left + dX < panelEditPage.ClientRectangle.Width)
                {
                    Rect = new Rectangle(Rect.Left + dX, Rect.Top, Rect.Width, Rect.Height);
                }
            }

            if (Rect.Top + dY > 0)
            {
                if (Rect.Top + dY < panelEditPage.ClientRectangle.Height)
                {
                    Rect = new Rectangle(Rect.Left, Rect.Top + dY, Rect.Width, Rect.Height);
                }
            }
        }

        /// <summary>
        /// Collapsing leaves a 20-pixel strip so the header and its button stay visible. The
        /// expanded heights are fixed per group: 170 here, 265 for text and 130 for image, links
        /// and drawing.
        /// </summary>
        private void buttonSpecHeaderGroup5_Click(object sender, EventArgs e)
        {
            khgBackground.Collapsed = !khgBackground.Collapsed;
            khgBackground.Height = khgBackground.Collapsed ? 20 : 170;
        }

        private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
        {
            khgText.Collapsed = !khgText.Collapsed;
            khgText.Height = khgText.Collapsed ? 20 : 265;
        }

        private void buttonSpecHeaderGroup2_Click(object sender, EventArgs e)
        {
            khgImage.Collapsed = !khgImage.Collapsed;
            khgImage.Height = khgImage.Collapsed ? 20 : 130;
        }

        private void buttonSpecHeaderGroup3_Click(object sender, EventArgs e)
        {
            khgLinks.Collapsed = !khgLinks.Collapsed;
            khgLinks.Height = khgLinks.Collapsed ? 20 : 130;
        }

        private void buttonSpecHeaderGroup4_Click(object sender, EventArgs e)
        {
            khgDrawing.Collapsed = !khgDrawing.Collapsed;
            khgDrawing.Height = khgDrawing.Collapsed ? 20 : 130;
        }

        /// <summary>
        /// Both branches leave Cancel false, so the form always closes. If the save dialog is
        /// dismissed, the form closes without saving.
        /// </summary>
        private void EditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("Do you want to save changes?", "PDF Editor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.No)
            {
                e.Cancel = false;
                return;
            }
            else
            {
                e.Cancel = false;
                var sfd = new SaveFileDialog();
                sfd.Filter = "PDF files|*.pdf";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    SaveAs(sfd.FileName);
                }
                sfd.Dispose();
            }
        }

        /// <summary>
        /// Picking the page being edited as a link target is refused, and the selection and text
        /// are cleared so no target remains chosen.
        /// </summary>
        private void cbPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPages.SelectedIndex == CurrentPageIndex)
            {
                MessageBox.Show("You can't add link to the same page!");
                cbPages.SelectedIndex = -1;
                cbPages.Text = "";
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Writes the object count of the current page to the console.
            Console.WriteLine(PdfDoc.Pages[CurrentPageIndex].Objects.Count.ToString());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container that holds the designer-created components, so it is
            // disposed only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
