// Stand-in for Krypton.Toolkit (KryptonHeaderGroup and its ButtonSpecHeaderGroup), which no registry serves: written from
// this program's callers. The primary header shows image, heading and buttons; the secondary header shows its heading.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>A button drawn in a header group's primary header; clicking it raises Click.</summary>
    public class ButtonSpecHeaderGroup
    {
        public PaletteButtonSpecStyle Type { get; set; }
        public string UniqueName { get; set; }
        public event System.EventHandler Click;

        internal void PerformClick() => Click?.Invoke(this, System.EventArgs.Empty);
    }

    /// <summary>A primary header, a Panel holding the child controls and a secondary header. Collapsed hides all but the primary header.</summary>
    public class KryptonHeaderGroup : Control, ISupportInitialize
    {
        private const int PrimaryHeight = 22, SecondaryHeight = 20, ButtonSize = 16;
        private bool collapsed;

        public KryptonHeaderGroup()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            ValuesPrimary = new HeaderValues(Invalidate);
            ValuesSecondary = new HeaderValues(Invalidate);
            StateNormal = new PaletteState(Invalidate);
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
        }

        public KryptonPanel Panel { get; }
        public HeaderValues ValuesPrimary { get; }
        public HeaderValues ValuesSecondary { get; }
        public PaletteState StateNormal { get; }
        public List<ButtonSpecHeaderGroup> ButtonSpecs { get; } = new List<ButtonSpecHeaderGroup>();
        public PaletteMode PaletteMode { get; set; }

        public bool Collapsed
        {
            get => collapsed;
            set
            {
                collapsed = value;
                Panel.Visible = !value;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>The area between the headers, which the docked Panel fills.</summary>
        public override Rectangle DisplayRectangle =>
            new Rectangle(1, PrimaryHeight, Width - 2, Height - PrimaryHeight - (collapsed ? 0 : SecondaryHeight) - 1);

        private Rectangle ButtonBounds(int index) =>
            new Rectangle(Width - (ButtonSize + 4) * (index + 1), (PrimaryHeight - ButtonSize) / 2, ButtonSize, ButtonSize);

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // A fixed colour in this stub; Krypton takes the header colours from the palette and
            // StateNormal.
            using (Brush header = new SolidBrush(Color.FromArgb(208, 225, 247)))
            {
                g.FillRectangle(header, 0, 0, Width, PrimaryHeight);
                if (!collapsed)
                    g.FillRectangle(header, 0, Height - SecondaryHeight, Width, SecondaryHeight);
            }
            int x = 4;
            if (ValuesPrimary.Image != null)
            {
                g.DrawImage(ValuesPrimary.Image, x, (PrimaryHeight - ButtonSize) / 2, ButtonSize, ButtonSize);
                x += ButtonSize + 4;
            }
            Font font = StateNormal.HeaderPrimary.Content.ShortText.Font ?? Font;
            int textWidth = Width - x - (ButtonSize + 4) * ButtonSpecs.Count;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(g, ValuesPrimary.Heading, font, new Rectangle(x, 0, textWidth, PrimaryHeight), ForeColor, flags);
            if (!collapsed)
                TextRenderer.DrawText(g, ValuesSecondary.Heading, Font, new Rectangle(4, Height - SecondaryHeight, Width - 8, SecondaryHeight), ForeColor, flags);
            // Type is ignored: every button spec shows as a Close cross, where Krypton draws the
            // glyph its Type names.
            for (int i = 0; i < ButtonSpecs.Count; i++)
            {
                // Close: a cross.
                Rectangle r = ButtonBounds(i);
                r.Inflate(-4, -4);
                using (Pen pen = new Pen(ForeColor, 2))
                {
                    g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                    g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
                }
            }
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < ButtonSpecs.Count; i++)
                if (ButtonBounds(i).Contains(e.Location))
                    ButtonSpecs[i].PerformClick();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
