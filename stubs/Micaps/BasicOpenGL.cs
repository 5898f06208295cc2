// Plain stand-in of the host program's drawing types in basic.OPENGL: line types and brushes
// that GLGraphics takes.
using System.Drawing;

namespace basic.OPENGL
{
    public enum LineType
    {
        LINE_CONTINUOUS,
        LINE_DASH,
        LINE_DOT
    }
}

namespace basic.OPENGL.Entities
{
    public class Brushs
    {
        public Color Color;
    }

    public class SolidBrushs : Brushs
    {
        public SolidBrushs(Color color)
        {
            Color = color;
        }
    }
}
