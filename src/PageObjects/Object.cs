/*
 * Plain data classes for items placed on a page. The base Object holds the kind, the bounding
 * rectangle and an active flag. Drawing, Link, Text, Background and Image each add fields for
 * their own kind. None of them has any behaviour, so all state lives in public fields.
 */
using System;
using System.Drawing;
using static PDF_editor.EditorForm;

namespace PDF_editor.PageObjects
{
    class Drawing : Object
    {
        public string Shape;
        public Color Color;
        public double Opacity;
    }
    class Link : Object
    {
        public string Url;
        public int PageIndex;
        public bool WebLink;
    }
    public class Text : Object
    {
        public string FontName;
        public Color Color;
        public double Size;
        public bool Bold;
        public bool Italic;
        public string StrText;
        public bool ApplyToAllPages;
        public string Formatting;
    }
    public class Background: Object
    {
        public int PositionIndex;
        public BackgroundTypes BackgroundType;
        public string FileName;
        public Color FillColor;
        public double Opacity;
        public bool ApplyToAllPages;
    }
    class Image : Object
    {
        public string FileName;
        public bool AspectRatio;
        public bool ApplyToAllPages;
    }
    public class Object
    {
        /// <summary>
        /// Background is 0 and the others follow in declared order, from Text at 1 to Drawings at
        /// 4.
        /// </summary>
        public enum ObjectType { Background = 0, Text, Image, Link, Drawings }
        public ObjectType Type;
        public RectangleF Rectangle;
        public bool Active;
    }
}
