using System.Windows.Forms;

namespace PDF_editor
{
    /// <summary>
    /// A Panel that paints through a back buffer, so the page and the frames drawn over it do not
    /// flicker while they are redrawn on every mouse move.
    /// </summary>
    public class ExtPanel : Panel
    {
        public ExtPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }
    }
}
