// Stand-in for Infragistics.Documents.Reports (PDF report writer): the font resolver that PDFsharp 6 needs. It maps
// every family name onto an installed TrueType/OpenType file, falling back to a Japanese-capable font, or to another
// installed font whose glyphs cover the text (Chinese, Turkish, currency signs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Fonts;

namespace Infragistics.Documents.Reports
{
    internal sealed class InstalledFontResolver : IFontResolver
    {
        private static readonly object Sync = new object();

        /// <summary>Families tried, in order, when the asked family is not installed (CJK-capable first).</summary>
        private static readonly string[] PreferredFallbacks =
        {
            "IPAPGothic", "IPAGothic", "IPAexGothic", "TakaoPGothic", "TakaoGothic", "VL PGothic", "VL Gothic",
            "Noto Sans JP", "Source Han Sans JP", "Droid Sans Fallback", "DejaVu Sans", "Liberation Sans",
        };

        private static readonly string[] MinchoFallbacks =
        {
            "IPAPMincho", "IPAMincho", "IPAexMincho", "TakaoPMincho", "TakaoMincho",
        };

        private sealed class Face
        {
            public string Path;
            public bool Bold;
            public bool Italic;
            public HashSet<int> CodePoints; // read from the cmap table when first asked
        }

        // family name (lower case) -> faces of that family
        private readonly Dictionary<string, List<Face>> _families = new Dictionary<string, List<Face>>();
        private readonly Dictionary<string, byte[]> _data = new Dictionary<string, byte[]>();
        private readonly List<Face> _fallback;
        private readonly List<Face> _minchoFallback;

        private InstalledFontResolver()
        {
            var dirs = new List<string> { "/usr/share/fonts", "/usr/local/share/fonts" };
            string home = Environment.GetEnvironmentVariable("HOME");
            if (!string.IsNullOrEmpty(home))
            {
                dirs.Add(Path.Combine(home, ".fonts"));
                dirs.Add(Path.Combine(home, ".local/share/fonts"));
            }
            string windir = Environment.GetEnvironmentVariable("WINDIR");
            if (!string.IsNullOrEmpty(windir))
            {
                dirs.Add(Path.Combine(windir, "Fonts"));
            }
            foreach (string dir in dirs.Where(Directory.Exists))
            {
                IEnumerable<string> files;
                try
                {
                    files = Directory.EnumerateFiles(dir, "*.*", SearchOption.AllDirectories).ToList();
                }
                catch (Exception)
                {
                    continue;
                }
                // .ttc collections are left out: PDFsharp 6.2 reads only single-font files.
                foreach (string file in files.Where(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase)
                                                       || f.EndsWith(".otf", StringComparison.OrdinalIgnoreCase)))
                {
                    AddFile(file);
                }
            }
            _fallback = FirstInstalled(PreferredFallbacks) ?? _families.Values.FirstOrDefault();
            _minchoFallback = FirstInstalled(MinchoFallbacks) ?? _fallback;
        }

        /// <summary>Family name given to MigraDoc's default style.</summary>
        internal const string DefaultFamily = "Default";

        /// <summary>
        /// The pieces of a text with the family to draw each with. A text is drawn in one font where one has all of its
        /// characters: the asked family (or, when it is not installed, its fallback), otherwise the first fallback family
        /// (Japanese-capable first) that has them; Greek and Cyrillic are not taken from a CJK font. Only a text that no
        /// single font covers is drawn piece by piece, each character in the asked family where it has the glyph,
        /// otherwise in the first fallback that has it.
        /// </summary>
        internal static IEnumerable<KeyValuePair<string, string>> Pieces(string familyName, string text)
        {
            Install();
            var resolver = GlobalFontSettings.FontResolver as InstalledFontResolver;
            if (string.IsNullOrEmpty(text))
            {
                yield break;
            }
            bool installed = false;
            List<Face> asked = resolver == null ? null : resolver.FacesOf(familyName, out installed);
            if (asked == null || asked.Count == 0)
            {
                yield return new KeyValuePair<string, string>(familyName, text);
                yield break;
            }
            // A CJK font (one with 一) draws Greek and Cyrillic letters full-width: it is not taken for them.
            Func<List<Face>, char, bool> has = (faces, c) =>
            {
                HashSet<int> points = resolver.CodePointsOf(faces.FirstOrDefault(f => !f.Bold && !f.Italic) ?? faces[0]);
                return points.Contains(c) && !(c >= 0x370 && c < 0x530 && points.Contains(0x4E00));
            };
            Func<IEnumerable<char>, string> firstFallbackWith = chars => PreferredFallbacks.FirstOrDefault(name =>
            {
                List<Face> faces;
                return resolver._families.TryGetValue(name.ToLowerInvariant(), out faces) && chars.All(c => has(faces, c));
            });
            Func<char, bool> drawn = c => !char.IsWhiteSpace(c) && !char.IsControl(c) && !char.IsSurrogate(c);
            string whole = text.Where(drawn).All(c => has(asked, c)) ? familyName : firstFallbackWith(text.Where(drawn));
            if (whole != null)
            {
                yield return new KeyValuePair<string, string>(whole, text);
                yield break;
            }
            string current = null;
            int begin = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (!drawn(c)) continue;
                string family = has(asked, c) ? familyName : firstFallbackWith(new[] { c }) ?? familyName;
                if (current != null && family != current)
                {
                    yield return new KeyValuePair<string, string>(current, text.Substring(begin, i - begin));
                    begin = i;
                }
                current = family;
            }
            yield return new KeyValuePair<string, string>(current ?? familyName, text.Substring(begin));
        }

        private HashSet<int> CodePointsOf(Face face)
        {
            lock (Sync)
            {
                if (face.CodePoints == null)
                {
                    try { face.CodePoints = ReadCodePoints(face.Path); }
                    catch (Exception) { face.CodePoints = new HashSet<int>(); }
                }
                return face.CodePoints;
            }
        }

        /// <summary>The characters of a font: its Unicode cmap subtable of format 4 (BMP) or 12.</summary>
        private static HashSet<int> ReadCodePoints(string file)
        {
            var points = new HashSet<int>();
            using (var stream = File.OpenRead(file))
            {
                byte[] header = ReadAt(stream, 0, 12);
                byte[] dir = ReadAt(stream, 12, U16(header, 4) * 16);
                for (int i = 0; i < dir.Length; i += 16)
                {
                    if (Encoding.ASCII.GetString(dir, i, 4) != "cmap")
                    {
                        continue;
                    }
                    byte[] cmap = ReadAt(stream, U32(dir, i + 8), (int)U32(dir, i + 12));
                    for (int t = 0; t < U16(cmap, 2); t++)
                    {
                        int platform = U16(cmap, 4 + t * 8), encoding = U16(cmap, 6 + t * 8);
                        int at = (int)U32(cmap, 8 + t * 8);
                        if (!(platform == 0 || platform == 3 && (encoding == 1 || encoding == 10)))
                        {
                            continue;
                        }
                        if (U16(cmap, at) == 4)
                        {
                            int segments = U16(cmap, at + 6) / 2;
                            for (int k = 0; k < segments; k++)
                            {
                                int end = U16(cmap, at + 14 + k * 2), start = U16(cmap, at + 16 + segments * 2 + k * 2);
                                for (int c = start; c <= end && c != 0xFFFF; c++) points.Add(c);
                            }
                        }
                        else if (U16(cmap, at) == 12)
                        {
                            for (uint k = 0, groups = U32(cmap, at + 12); k < groups; k++)
                            {
                                uint start = U32(cmap, at + 16 + (int)k * 12), end = U32(cmap, at + 20 + (int)k * 12);
                                for (uint c = start; c <= end && c <= 0xFFFF; c++) points.Add((int)c);
                            }
                        }
                    }
                }
            }
            return points;
        }

        /// <summary>Sets the resolver once per process, unless someone else already set one.</summary>
        internal static void Install()
        {
            lock (Sync)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new InstalledFontResolver();
                }
            }
        }

        /// <summary>The faces of a family: its own when installed, otherwise the Mincho or the Gothic fallback.</summary>
        private List<Face> FacesOf(string familyName, out bool installed)
        {
            List<Face> faces;
            string key = (familyName ?? string.Empty).Trim().ToLowerInvariant();
            installed = _families.TryGetValue(key, out faces);
            if (!installed)
            {
                bool mincho = key.Contains("mincho") || key.Contains("明朝") || key.Contains("serif");
                faces = mincho ? _minchoFallback : _fallback;
            }
            return faces;
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            bool installed;
            List<Face> faces = FacesOf(familyName, out installed);
            if (faces == null || faces.Count == 0)
            {
                throw new InvalidOperationException("No TrueType font is installed (install e.g. the Debian package fonts-ipafont-gothic).");
            }
            Face face = faces.FirstOrDefault(f => f.Bold == isBold && f.Italic == isItalic)
                        ?? faces.FirstOrDefault(f => f.Bold == isBold)
                        ?? faces.FirstOrDefault(f => !f.Bold && !f.Italic)
                        ?? faces[0];
            bool simulateBold = isBold && !face.Bold;
            bool simulateItalic = isItalic && !face.Italic;
            return new FontResolverInfo(face.Path, simulateBold, simulateItalic);
        }

        public byte[] GetFont(string faceName)
        {
            lock (_data)
            {
                byte[] bytes;
                if (!_data.TryGetValue(faceName, out bytes))
                {
                    bytes = File.ReadAllBytes(faceName);
                    _data[faceName] = bytes;
                }
                return bytes;
            }
        }

        private List<Face> FirstInstalled(IEnumerable<string> names)
        {
            foreach (string name in names)
            {
                List<Face> faces;
                if (_families.TryGetValue(name.ToLowerInvariant(), out faces))
                {
                    return faces;
                }
            }
            return null;
        }

        private void AddFile(string file)
        {
            try
            {
                ICollection<string> names;
                bool bold, italic;
                if (!ReadFontInfo(file, out names, out bold, out italic))
                {
                    return;
                }
                var face = new Face { Path = file, Bold = bold, Italic = italic };
                foreach (string name in names)
                {
                    List<Face> faces;
                    string key = name.Trim().ToLowerInvariant();
                    if (!_families.TryGetValue(key, out faces))
                    {
                        _families[key] = faces = new List<Face>();
                    }
                    if (!faces.Any(f => f.Bold == bold && f.Italic == italic))
                    {
                        faces.Add(face);
                    }
                }
            }
            catch (Exception)
            {
                // An unreadable font file is skipped.
            }
        }

        /// <summary>
        /// Reads the family names (name ID 1, which groups only a family's regular, bold and italic faces: a light or
        /// condensed face has a family name of its own) and the bold/italic bits (head.macStyle).
        /// </summary>
        private static bool ReadFontInfo(string file, out ICollection<string> names, out bool bold, out bool italic)
        {
            names = new HashSet<string>();
            bold = italic = false;
            using (var stream = File.OpenRead(file))
            {
                byte[] header = ReadAt(stream, 0, 12);
                uint tag = U32(header, 0);
                if (tag != 0x00010000 && tag != 0x4F54544F /* OTTO */ && tag != 0x74727565 /* true */)
                {
                    return false;
                }
                int numTables = U16(header, 4);
                byte[] dir = ReadAt(stream, 12, numTables * 16);
                byte[] name = null;
                for (int i = 0; i < numTables; i++)
                {
                    int rec = i * 16;
                    string t = Encoding.ASCII.GetString(dir, rec, 4);
                    long offset = U32(dir, rec + 8);
                    int length = (int)U32(dir, rec + 12);
                    if (t == "name")
                    {
                        name = ReadAt(stream, offset, length);
                    }
                    else if (t == "head")
                    {
                        int macStyle = U16(ReadAt(stream, offset, 54), 44);
                        bold = (macStyle & 1) != 0;
                        italic = (macStyle & 2) != 0;
                    }
                }
                if (name == null)
                {
                    return false;
                }
                int count = U16(name, 2);
                int strings = U16(name, 4);
                for (int i = 0; i < count; i++)
                {
                    int rec = 6 + i * 12;
                    int platform = U16(name, rec), nameId = U16(name, rec + 6);
                    int length = U16(name, rec + 8), offset = U16(name, rec + 10);
                    if (nameId != 1)
                    {
                        continue;
                    }
                    if (platform == 3 || platform == 0)
                    {
                        names.Add(Encoding.BigEndianUnicode.GetString(name, strings + offset, length));
                    }
                    else if (platform == 1)
                    {
                        names.Add(Encoding.ASCII.GetString(name, strings + offset, length));
                    }
                }
            }
            return names.Count > 0;
        }

        private static byte[] ReadAt(Stream stream, long offset, int length)
        {
            var buffer = new byte[length];
            stream.Position = offset;
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(buffer, read, length - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return buffer;
        }

        private static int U16(byte[] b, int i) => (b[i] << 8) | b[i + 1];

        private static uint U32(byte[] b, int i) => ((uint)b[i] << 24) | ((uint)b[i + 1] << 16) | ((uint)b[i + 2] << 8) | b[i + 3];
    }
}
