// Stand-in for Infragistics.Documents.Reports (PDF report writer): a text block of a cell, made of runs that each
// may carry their own font and colour.
using System.Collections.Generic;
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report.Text
{
    /// <summary>A font with a brush for its colour.</summary>
    public class Style
    {
        public Style(Font font, Brush brush)
        {
            Font = font;
            Brush = brush;
        }

        internal Font Font { get; }
        internal Brush Brush { get; }
    }

    public interface IText
    {
        TextAlignment Alignment { get; set; }
        void AddContent(string text);
        void AddContent(string text, Style style);
    }

    internal class TextImpl : IText
    {
        /// <summary>Runs in order; a null style means the report's default font.</summary>
        internal List<KeyValuePair<string, Style>> Contents { get; } = new List<KeyValuePair<string, Style>>();

        public TextAlignment Alignment { get; set; }

        public void AddContent(string text)
        {
            Contents.Add(new KeyValuePair<string, Style>(text, null));
        }

        public void AddContent(string text, Style style)
        {
            Contents.Add(new KeyValuePair<string, Style>(text, style));
        }
    }
}
