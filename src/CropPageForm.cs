/*
 * Shows a page bitmap scaled into a panel whose longer side is 620 pixels and lets the user drag a
 * rectangle over it with the left mouse button. The mouse handlers keep CropRectangle in panel
 * coordinates. On close, FormClosed divides it by the same scale to get page pixels.
 * ResizePanelPage sizes and centres the panel on Shown and Resize, and its 620 constant must match
 * the one in FormClosed or the converted area drifts.
 */
using Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF_editor
{
    public partial class CropPageForm : KryptonForm
    {
        /// <summary>
        /// Holds panel coordinates while dragging and page-pixel coordinates once the dialog has
        /// closed.
        /// </summary>
        public Rectangle CropRectangle;
        /// <summary>
        /// Source page; its width and height set both the panel's proportions and the close-time
        /// scale.
        /// </summary>
        Bitmap PageImage;
        /// <summary>
        /// Anchor corner from MouseDown, in panel coordinates; the opposite corner follows the
        /// mouse.
        /// </summary>
        Point dragStart;
        public CropPageForm(Bitmap Page)
        {
            this.PageImage = Page;
            InitializeComponent();
            // The panel still has its designer size here; Shown resizes it to the page's
            // proportions.
            panelPage.Invalidate();
        }

        private void btnCrop_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The area drawn is applied however the dialog closes, by Crop or by the title bar (Cancel
        /// empties it first), so it is turned into page pixels here, on every way out.
        /// </summary>
        private void CropPageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Example: a 1240x1754 page is not wider than tall, so scale = 620/1754 ≈ 0.3535, and
            // a panel X of 100 becomes round(100/0.3535) = 283.
            double scale =  PageImage.Width / (double)PageImage.Height > 1 ?   620/(double)PageImage.Width : 620/(double)PageImage.Height;
            CropRectangle.X = (int)Math.Round(CropRectangle.X / scale);
            CropRectangle.Y = (int)Math.Round(CropRectangle.Y / scale);
            CropRectangle.Width = (int)Math.Round(CropRectangle.Width / scale);
            CropRectangle.Height = (int)Math.Round(CropRectangle.Height / scale);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // An empty rectangle stays empty through FormClosed, since 0 divided by any scale is
            // 0.
            CropRectangle = new Rectangle(0, 0, 0, 0);
            this.Close();
        }

        private void panelPage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
               this.dragStart = new Point(e.X, e.Y);
               // A click without a drag leaves a zero-size area, which Paint does not draw.
               this.CropRectangle = new Rectangle(e.X,e.Y,0,0);
                panelPage.Refresh();
            }
        }

        private void panelPage_MouseMove(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left) {
                int startX =  this.dragStart.X;
                int startY = this.dragStart.Y;
                // The captured mouse reports points past the panel's edges; the area stops at them.
                int endX = Math.Max(0, Math.Min(e.X, panelPage.Width));
                int endY = Math.Max(0, Math.Min(e.Y, panelPage.Height));
                int Width = Math.Abs(startX - endX);
                int Height = Math.Abs(startY - endY);
                // Taking the smaller coordinate makes drags up or left work: start (200,150),
                // mouse (120,90) gives X=120, Y=90, W=80, H=60.
                this.CropRectangle = new Rectangle(startX  < endX ? startX : endX, startY  < endY ? startY : endY, Width , Height );
                panelPage.Refresh();
            }
        }

        private void panelPage_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int startX = this.dragStart.X;
                int startY = this.dragStart.Y;
                // The captured mouse reports points past the panel's edges; the area stops at them.
                int endX = Math.Max(0, Math.Min(e.X, panelPage.Width));
                int endY = Math.Max(0, Math.Min(e.Y, panelPage.Height));
                int Width = Math.Abs(startX - endX);
                int Height = Math.Abs(startY - endY);
                // Same computation as MouseMove, so the release point is recorded even if no move
                // event arrived there.
                this.CropRectangle = new Rectangle(startX < endX ? startX : endX, startY < endY ? startY : endY, Width, Height);
                panelPage.Refresh();
            }
        }

        private void CropPageForm_Resize(object sender, EventArgs e)
        {
            ResizePanelPage();
            panelPage.Invalidate();
        }
        private void ResizePanelPage()
        {
            int maxSize = 620;
            int width = 0;
            int height = 0;
            double aspectRatio = PageImage.Width / (double)PageImage.Height;
            if ( aspectRatio > 1)
            {
                width = maxSize;
                // Example: a 1754x1240 page has ratio ≈ 1.4145, so height = round(620/1.4145) =
                // 438.
                height = (int)Math.Round(maxSize / (aspectRatio));
            }
            else
            {
                width = (int)Math.Round(maxSize *  aspectRatio  );
                height = maxSize;
            }
            panelPage.Width = width;
            panelPage.Height = height;
            panelPage.Left = (int)Math.Round((this.ClientSize.Width - width) / (double)2);
            // Centres the panel in the space above the bottom button bar.
            panelPage.Top = (int)Math.Round((this.ClientSize.Height - height - panelBottom.Height) / (double)2);

        }


        private void panelPage_Paint(object sender, PaintEventArgs e)
        {            
            // The whole page is stretched to fill the panel, so panel pixels map onto page pixels
            // by the scale used in FormClosed.
            e.Graphics.DrawImage(
             this.PageImage,
             new RectangleF(0, 0, this.panelPage.ClientSize.Width, this.panelPage.ClientSize.Height),
             new RectangleF(0, 0, PageImage.Width, PageImage.Height),
             GraphicsUnit.Pixel);
          
            // Skips the empty rectangle left after a plain click or before any drag.
            if (this.CropRectangle.Width > 0 && this.CropRectangle.Height > 0)
            {
                using (Brush brush = new SolidBrush(Color.LimeGreen))
                using (Pen pen = new Pen(brush, 2))
                    e.Graphics.DrawRectangle(pen, CropRectangle);
            }
        }

        private void CropPageForm_Shown(object sender, EventArgs e)
        {         
            ResizePanelPage();
            panelPage.Invalidate();
        }
    }
}
