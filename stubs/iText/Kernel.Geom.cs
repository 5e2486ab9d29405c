// Stand-in for iText 7's iText.Kernel.Geom (Rectangle, Vector, LineSegment): written from this program's callers.
namespace iText.Kernel.Geom
{
    /// <summary>A rectangle in PDF user space: (x, y) is its lower-left corner.</summary>
    public class Rectangle
    {
        private readonly float X, Y, Width, Height;

        public Rectangle(float x, float y, float width, float height)
        {
            X = x; Y = y; Width = width; Height = height;
        }

        public float GetLeft() { return X; }
        public float GetBottom() { return Y; }
        public float GetTop() { return Y + Height; }
        public float GetWidth() { return Width; }
        public float GetHeight() { return Height; }
    }

    /// <summary>A point in user space; Get(0) is x, Get(1) is y, Get(2) is z.</summary>
    public class Vector
    {
        private readonly float[] Values;

        public Vector(float x, float y, float z) { Values = new[] { x, y, z }; }

        public float Get(int index) { return Values[index]; }
    }

    public class LineSegment
    {
        private readonly Vector Start, End;

        public LineSegment(Vector start, Vector end) { Start = start; End = end; }

        public Vector GetStartPoint() { return Start; }
        public Vector GetEndPoint() { return End; }
    }
}
