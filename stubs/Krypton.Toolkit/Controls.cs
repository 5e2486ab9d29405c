// Stand-in for Krypton.Toolkit (form and controls), which no registry serves: written from this program's callers.
// Each control is the Windows Forms control that does its work, with the Krypton members the forms use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        public PaletteMode PaletteMode { get; set; }
        public PaletteRelativeAlign FormTitleAlign { get; set; }
    }

    /// <summary>A button: Values show as its text and image; StateCommon.Back.Image is its background image.</summary>
    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(ShowValues);
            StateCommon = new PaletteState(ApplyState);
            StateNormal = new PaletteState(() => { });
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public ContentValues Values { get; }
        public PaletteState StateCommon { get; }
        public PaletteState StateNormal { get; }
        public PaletteMode PaletteMode { get; set; }

        /// <summary>Shows the image and, where it fits on one line beside the image, the text.</summary>
        private void ShowValues()
        {
            Image = Values.Image;
            bool fits = Image == null || TextRenderer.MeasureText(Values.Text, Font).Width + Image.Width + 12 <= Width;
            Text = fits ? Values.Text : "";
        }

        private void ApplyState()
        {
            PaletteBack back = StateCommon.Back;
            BackgroundImage = back.ImageStyle == PaletteImageStyle.CenterLeft ? null : back.Image;
            BackgroundImageLayout = back.ImageStyle == PaletteImageStyle.TileFlipXY ? ImageLayout.Tile : ImageLayout.Center;
            Padding p = StateCommon.Content.Padding;
            Padding = new Padding(Math.Max(p.Left, 0), Math.Max(p.Top, 0), Math.Max(p.Right, 0), Math.Max(p.Bottom, 0));
            Font = StateCommon.Content.ShortText.Font ?? Font;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = StateCommon.Back.Image;
            if (image != null && StateCommon.Back.ImageStyle == PaletteImageStyle.CenterLeft)
            {
                int size = Math.Min(image.Height, Height - 4);
                e.Graphics.DrawImage(image, 4, (Height - size) / 2, image.Width * size / Math.Max(image.Height, 1), size);
            }
        }
    }

    /// <summary>A label that draws Values.Image at its left and Values.Text after it.</summary>
    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new ContentValues(() =>
            {
                Text = Values.Text;
                if (AutoSize)
                    Size = GetPreferredSize(Size.Empty);
                Invalidate();
            });
            StateCommon = new PaletteState(() => Font = StateCommon.ShortText.Font ?? Font);
        }

        public ContentValues Values { get; }
        public PaletteState StateCommon { get; }
        public PaletteMode PaletteMode { get; set; }
        public LabelStyle LabelStyle { get; set; }

        private int ImageWidth => Values.Image == null ? 0 : Values.Image.Width + 2;

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            return Values?.Image == null ? size : new Size(size.Width + ImageWidth, Math.Max(size.Height, Values.Image.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Values.Image == null)
            {
                base.OnPaint(e);
                return;
            }
            e.Graphics.DrawImage(Values.Image, 0, (Height - Values.Image.Height) / 2, Values.Image.Width, Values.Image.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(ImageWidth, 0, Width - ImageWidth, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>A panel whose StateCommon.Color1 is its background colour.</summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        public KryptonPanel()
        {
            StateCommon = new PaletteState(() => BackColor = StateCommon.Color1);
        }

        public PaletteState StateCommon { get; }
        public PaletteMode PaletteMode { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A text box whose StateCommon.Content.Color1 is its text colour.</summary>
    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox()
        {
            StateCommon = new PaletteState(() => ForeColor = StateCommon.Content.Color1);
        }

        public PaletteState StateCommon { get; }
        public PaletteMode PaletteMode { get; set; }
    }

    /// <summary>A combo box that draws its own items: the owner-draw mode the designer sets is kept only.</summary>
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox()
        {
            StateCommon = new PaletteState(() => { });
        }

        public PaletteState StateCommon { get; }
        public PaletteMode PaletteMode { get; set; }
        public new DrawMode DrawMode { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            AutoSize = true;
            Values = new ContentValues(() => { Text = Values.Text; Image = Values.Image; });
        }

        public ContentValues Values { get; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            AutoSize = true;
            Values = new ContentValues(() => { Text = Values.Text; Image = Values.Image; });
        }

        public ContentValues Values { get; }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        public PaletteMode PaletteMode { get; set; }
        public bool AllowDecimals { get; set; }
    }

    public class KryptonListBox : ListBox
    {
    }

    public class KryptonTrackBar : TrackBar
    {
    }

    public class KryptonProgressBar : ProgressBar
    {
        public bool UseKrypton { get; set; }
    }

    /// <summary>A horizontal scroll bar whose Value can reach Maximum and is already the new one when Scroll is raised.</summary>
    public class KryptonScrollBar : HScrollBar
    {
        public KryptonScrollBar()
        {
            LargeChange = 1;
        }

        public ScrollBarOrientation Orientation { get; set; }
        public double Opacity { get; set; }
        public Color BorderColor { get; set; }
        public Color DisabledBorderColor { get; set; }

        protected override void OnScroll(ScrollEventArgs se)
        {
            Value = se.NewValue;
            base.OnScroll(se);
        }
    }

    /// <summary>A split container whose Panel1 and Panel2 are Krypton panels filling the two sides.</summary>
    public class KryptonSplitContainer : SplitContainer
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonPanel { Dock = DockStyle.Fill };
            Panel2 = new KryptonPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new KryptonPanel Panel1 { get; }
        public new KryptonPanel Panel2 { get; }
        public PaletteMode PaletteMode { get; set; }
    }

    /// <summary>A group box showing Values.Heading; its Panel holds the child controls.</summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Values = new HeaderValues(() => Text = Values.Heading);
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
        }

        public HeaderValues Values { get; }
        public KryptonPanel Panel { get; }
        public PaletteMode PaletteMode { get; set; }

        /// <summary>Lays the Panel out once shown: the designer sizes the box while its layout is suspended.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonColorButton : Button
    {
        public KryptonColorButton()
        {
            Values = new ContentValues(() => { Text = Values.Text; Image = Values.Image; });
        }

        public ContentValues Values { get; }
    }

    public class KryptonColorDialog : ColorDialog
    {
        public Icon Icon { get; set; }
        public string Title { get; set; }
    }
}
