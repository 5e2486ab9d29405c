// Stand-in for Krypton.Toolkit (palette enums, state and value holders), which no registry serves: written from this
// program's callers. Settings that show are handed to the owning control through its change callback; the others are kept.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public enum PaletteMode { Office2007Blue, Office2007BlueDarkMode, SparkleBlue, SparkleOrange, Microsoft365BlackDarkModeAlternate }
    public enum PaletteRelativeAlign { Near, Center }
    public enum PaletteDrawBorders { All }
    public enum PaletteButtonSpecStyle { Close }
    /// <summary>How a background image is laid out: Inherit centres it, TileFlipXY tiles it, CenterLeft puts it at the left.</summary>
    public enum PaletteImageStyle { Inherit, CenterLeft, TileFlipXY }
    public enum PaletteRectangleAlign { Local }
    public enum LabelStyle { NormalControl }
    public enum ScrollBarOrientation { Horizontal }

    /// <summary>A font setting (short or long text).</summary>
    public class PaletteText
    {
        private readonly Action Changed;
        private Font font;

        internal PaletteText(Action changed) { Changed = changed; }

        public Font Font { get => font; set { font = value; Changed(); } }
    }

    /// <summary>Content settings: text colour, padding, fonts and horizontal text alignment.</summary>
    public class PaletteContent
    {
        private readonly Action Changed;
        private Color color1;
        private Padding padding;

        internal PaletteContent(Action changed)
        {
            Changed = changed;
            ShortText = new PaletteText(changed);
            LongText = new PaletteText(changed);
        }

        public Color Color1 { get => color1; set { color1 = value; Changed(); } }
        public Padding Padding { get => padding; set { padding = value; Changed(); } }
        public PaletteText ShortText { get; }
        public PaletteText LongText { get; }
        public PaletteRelativeAlign TextH { get; set; }
    }

    /// <summary>Background settings: colour and image.</summary>
    public class PaletteBack
    {
        private readonly Action Changed;
        private Color color1;
        private Image image;
        private PaletteImageStyle imageStyle;

        internal PaletteBack(Action changed) { Changed = changed; }

        public Color Color1 { get => color1; set { color1 = value; Changed(); } }
        public Image Image { get => image; set { image = value; Changed(); } }
        public PaletteImageStyle ImageStyle { get => imageStyle; set { imageStyle = value; Changed(); } }
        public PaletteRectangleAlign ImageAlign { get; set; }
    }

    /// <summary>Border settings, kept only.</summary>
    public class PaletteBorder
    {
        public PaletteDrawBorders DrawBorders { get; set; }
        public float Rounding { get; set; }
    }

    /// <summary>A part of a control that has only content settings (a header, the text of a combo box).</summary>
    public class PaletteContentPart
    {
        internal PaletteContentPart(Action changed) { Content = new PaletteContent(changed); }

        public PaletteContent Content { get; }
    }

    /// <summary>The settings of one state of a control (StateCommon, StateNormal).</summary>
    public class PaletteState
    {
        internal PaletteState(Action changed)
        {
            Back = new PaletteBack(changed);
            Content = new PaletteContent(changed);
            ShortText = new PaletteText(changed);
            HeaderPrimary = new PaletteContentPart(changed);
            ComboBox = new PaletteContentPart(changed);
        }

        /// <summary>The background colour (a panel's colour).</summary>
        public Color Color1 { get => Back.Color1; set => Back.Color1 = value; }
        public PaletteBack Back { get; }
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteContent Content { get; }
        public PaletteText ShortText { get; }
        public PaletteContentPart HeaderPrimary { get; }
        public PaletteContentPart ComboBox { get; }
    }

    /// <summary>Text and image of a button, label, check box or radio button; the owner shows them when they change.</summary>
    public class ContentValues
    {
        private readonly Action Changed;
        private string text = "";
        private Image image;

        internal ContentValues(Action changed) { Changed = changed; }

        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public Image Image { get => image; set { image = value; Changed(); } }
        public string ExtraText { get; set; }
    }

    /// <summary>Heading and image of a header or group box.</summary>
    public class HeaderValues
    {
        private readonly Action Changed;
        private string heading = "";
        private Image image;

        internal HeaderValues(Action changed) { Changed = changed; }

        public string Heading { get => heading; set { heading = value ?? ""; Changed(); } }
        public Image Image { get => image; set { image = value; Changed(); } }
    }
}
