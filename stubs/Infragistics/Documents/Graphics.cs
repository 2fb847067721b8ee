// Stand-in for Infragistics.Documents.Reports (PDF report writer): the drawing types (colour, pen, font, brush, image)
// that the report keeps and hands on to MigraDoc when it is published.
using System.IO;

namespace Infragistics.Documents.Reports.Graphics
{
    /// <summary>A colour of the report, taken from a System.Drawing colour.</summary>
    public class Color
    {
        public Color(System.Drawing.Color color)
        {
            A = color.A;
            R = color.R;
            G = color.G;
            B = color.B;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
    }

    public enum DashStyle
    {
        Solid,
        Dash,
        DashDot,
        DashDotDot,
        Dot,
    }

    /// <summary>A border line: colour and dash style.</summary>
    public class Pen
    {
        public Pen(Color color, DashStyle dashStyle)
        {
            Color = color;
            DashStyle = dashStyle;
        }

        internal Color Color { get; }
        internal DashStyle DashStyle { get; }
    }

    [System.Flags]
    public enum FontStyle
    {
        Regular = 0,
        Bold = 1,
    }

    /// <summary>A font by family name, size in points and style.</summary>
    public class Font
    {
        public Font(string name, float size, FontStyle style)
        {
            Name = name;
            Size = size;
            Style = style;
        }

        public string Name { get; }
        public float Size { get; }
        public bool Bold => (Style & FontStyle.Bold) != 0;
        internal FontStyle Style { get; }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    /// <summary>
    /// A picture of the report. It is copied to PNG bytes at once, because the caller may dispose
    /// the stream that the System.Drawing image was read from.
    /// </summary>
    public class Image
    {
        public Image(System.Drawing.Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                PngBytes = stream.ToArray();
            }
            PixelWidth = image.Width;
            PixelHeight = image.Height;
        }

        internal byte[] PngBytes { get; }
        internal int PixelWidth { get; }
        internal int PixelHeight { get; }
    }
}
