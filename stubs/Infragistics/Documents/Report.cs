// Stand-in for Infragistics.Documents.Reports (PDF report writer): the report, its sections and the layout values
// (sizes, paddings, borders, alignment), all in points; Publish hands the report on to MigraDoc (PdfPublisher.cs).
using System.Collections.Generic;
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Section;

namespace Infragistics.Documents.Reports.Report
{
    public enum FileFormat
    {
        PDF,
    }

    /// <summary>A report: a list of sections, written out by Publish.</summary>
    public class Report
    {
        internal List<SectionImpl> Sections { get; } = new List<SectionImpl>();

        public ISection AddSection()
        {
            var section = new SectionImpl();
            Sections.Add(section);
            return section;
        }

        public void Publish(string path, FileFormat format)
        {
            PdfPublisher.Publish(this, path);
        }
    }

    public enum PageOrientation
    {
        Portrait,
        Landscape,
    }

    public enum Alignment
    {
        Left,
        Center,
        Right,
        Top,
        Middle,
        Bottom,
    }

    /// <summary>Horizontal and vertical alignment of a text.</summary>
    public class TextAlignment
    {
        public TextAlignment(Alignment horizontal, Alignment vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        internal Alignment Horizontal { get; }
        internal Alignment Vertical { get; }
    }

    /// <summary>The alignment of a cell's content; only the vertical part is used.</summary>
    public class ContentAlignment
    {
        private Alignment _vertical = Alignment.Top;

        public Alignment Vertical
        {
            get { return _vertical; }
            set { _vertical = value; VerticalSet = true; }
        }

        internal bool VerticalSet { get; private set; }
    }

    /// <summary>The four border lines of a cell; a null side has no line.</summary>
    public class Borders
    {
        internal Borders()
        {
        }

        public Borders(Pen pen)
        {
            Left = Top = Right = Bottom = pen;
        }

        public Pen Left { get; set; }
        public Pen Top { get; set; }
        public Pen Right { get; set; }
        public Pen Bottom { get; set; }
    }

    /// <summary>Inner spacing, in points.</summary>
    public class Paddings
    {
        public Paddings(float horizontal, float vertical)
        {
            Left = Right = horizontal;
            Top = Bottom = vertical;
        }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }

    /// <summary>Outer spacing, in points.</summary>
    public class Margins
    {
        public float All { get; set; }
    }

    /// <summary>A width rule: fixed or as wide as the space left.</summary>
    public abstract class Width
    {
    }

    public class FixedWidth : Width
    {
        public FixedWidth(float value)
        {
            Value = value;
        }

        public float Value { get; }
    }

    public class MaxWidth : Width
    {
        private MaxWidth()
        {
        }

        public static MaxWidth Instance { get; } = new MaxWidth();
    }

    public abstract class Height
    {
    }

    public class FixedHeight : Height
    {
        public FixedHeight(float value)
        {
            Value = value;
        }

        internal float Value { get; }
    }

    /// <summary>A page size in points.</summary>
    public class PageSize
    {
        public PageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        internal float Width { get; }
        public float Height { get; }
    }

    public static class PageSizes
    {
        public static PageSize A3 { get; } = new PageSize(841.89f, 1190.55f);
        public static PageSize A4 { get; } = new PageSize(595.28f, 841.89f);
        public static PageSize A5 { get; } = new PageSize(419.53f, 595.28f);
        public static PageSize Executive { get; } = new PageSize(522f, 756f);
    }

    /// <summary>Empty vertical space in a cell.</summary>
    public interface IGap
    {
        Height Height { get; set; }
    }

    /// <summary>A picture in a cell.</summary>
    public interface IImage
    {
        bool KeepRatio { get; set; }
        Margins Margins { get; }
        Width Width { get; set; }
    }

    internal class GapImpl : IGap
    {
        public Height Height { get; set; }
    }

    internal class ImageImpl : IImage
    {
        public ImageImpl(Image image)
        {
            Image = image;
        }

        public Image Image { get; }
        public bool KeepRatio { get; set; }
        public Margins Margins { get; } = new Margins();
        public Width Width { get; set; }
    }
}
