// Shared by the stand-ins for MRTool.exe (stubs/MRTool) and for Excel (stubs/Excel): a small page
// layout over PDFsharp that writes lines of text, spacers, tables, pictures and page breaks from
// top to bottom, with a header and a footer on every page. The font is DejaVu Sans (Debian's
// fonts-dejavu-core), which has Cyrillic; on Windows Arial is taken.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace StandIns
{
    /// <summary>One table cell: its text, whether it is bold, its text colour and its fill.</summary>
    internal class PdfCell
    {
        public string Text = string.Empty;
        public bool Bold;
        public XColor Color = XColors.Black;
        public XColor? Fill;
    }

    internal class SimplePdf : IFontResolver
    {
        const double Margin = 40, FontSize = 9, LineH = 11.5;
        static readonly string[] Dirs = { "/usr/share/fonts/truetype/dejavu/", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) + "\\" };
        static bool resolverSet;

        readonly PdfDocument doc = new PdfDocument();
        readonly XFont regular, bold, small;
        XGraphics g;
        double y;

        /// <summary>Header and footer lines of a page; the argument is the page number.</summary>
        public Func<int, string> Header = n => null, Footer = n => null;

        public SimplePdf()
        {
            if (!resolverSet) { GlobalFontSettings.FontResolver = this; resolverSet = true; }
            regular = new XFont("Sans", FontSize);
            bold = new XFont("Sans", FontSize, XFontStyleEx.Bold);
            small = new XFont("Sans", 7);
            NewPage();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "bold" : "regular");
        }

        public byte[] GetFont(string faceName)
        {
            string[] names = faceName == "bold" ? new[] { "DejaVuSans-Bold.ttf", "arialbd.ttf" } : new[] { "DejaVuSans.ttf", "arial.ttf" };
            foreach (string d in Dirs)
                foreach (string n in names)
                    if (File.Exists(d + n)) return File.ReadAllBytes(d + n);
            throw new FileNotFoundException("No font with Cyrillic found (install fonts-dejavu-core).");
        }

        double Width => doc.Pages[0].Width.Point - 2 * Margin;
        double Bottom => doc.Pages[0].Height.Point - Margin;

        public void NewPage()
        {
            g?.Dispose();
            var page = doc.AddPage();
            page.Size = PdfSharp.PageSize.A4;
            g = XGraphics.FromPdfPage(page);
            y = Margin;
        }

        public void Space(double points)
        {
            y += points;
            if (y > Bottom) NewPage();
        }

        /// <summary>Parses the inline tags of a text: &lt;B&gt; makes it bold, &lt;TC_RED/&gt;,
        /// &lt;TC_GREEN/&gt; and &lt;TC_GOLD/&gt; colour it; all other tags are dropped.</summary>
        public static PdfCell Parse(string s)
        {
            var c = new PdfCell { Bold = s.Contains("<B>") };
            if (s.Contains("<TC_RED/>")) c.Color = XColors.Red;
            else if (s.Contains("<TC_GREEN/>")) c.Color = XColors.Green;
            else if (s.Contains("<TC_GOLD/>")) c.Color = XColors.Goldenrod;
            c.Text = Regex.Replace(s, "<[^>]*>", string.Empty);
            return c;
        }

        public void Text(string s)
        {
            Table(new List<List<PdfCell>> { new List<PdfCell> { Parse(s) } }, false, "WithoutBorders");
        }

        /// <summary>Draws a table: columns share the page width by their widest text (the first
        /// column first when firstColumnMax), long texts wrap, rows move to a new page when they do
        /// not fit. Style WithoutBorders draws no lines, OnlyHeaderLines_* draws lines above and
        /// below the first row and below the last, any other style draws the full grid.</summary>
        public void Table(List<List<PdfCell>> rows, bool firstColumnMax, string style)
        {
            int n = rows.Count == 0 ? 0 : rows.Max(r => r.Count);
            if (n == 0) return;
            var need = new double[n];
            foreach (var r in rows)
                for (int i = 0; i < r.Count; i++)
                    foreach (string part in r[i].Text.Split('\n'))
                        need[i] = Math.Max(need[i], g.MeasureString(part, r[i].Bold ? bold : regular).Width + 6);
            if (firstColumnMax) need[0] = Math.Max(need[0], Width * 0.4);
            double sum = need.Sum(), scale = sum > Width ? Width / sum : 1;
            var w = need.Select(v => Math.Max(v * scale, 20)).ToArray();
            bool grid = !style.StartsWith("WithoutBorders") && !style.StartsWith("OnlyHeaderLines");
            bool headerLines = style.StartsWith("OnlyHeaderLines");
            double x0 = Margin, right = Margin + w.Sum();
            for (int ri = 0; ri < rows.Count; ri++)
            {
                var lines = rows[ri].Select((c, i) => Wrap(c.Text, c.Bold ? bold : regular, w[i] - 6)).ToList();
                double h = Math.Max(1, lines.Count == 0 ? 1 : lines.Max(l => l.Count)) * LineH + 4;
                if (y + h > Bottom) NewPage();
                if (grid || (headerLines && ri <= 1)) g.DrawLine(XPens.Black, x0, y, right, y);
                double x = x0;
                for (int i = 0; i < rows[ri].Count; i++)
                {
                    var c = rows[ri][i];
                    if (c.Fill.HasValue) g.DrawRectangle(new XSolidBrush(c.Fill.Value), x, y, w[i], h);
                    for (int li = 0; li < lines[i].Count; li++)
                        g.DrawString(lines[i][li], c.Bold ? bold : regular, new XSolidBrush(c.Color), x + 3, y + 2 + li * LineH, XStringFormats.TopLeft);
                    if (grid) g.DrawLine(XPens.Black, x, y, x, y + h);
                    x += w[i];
                }
                if (grid) g.DrawLine(XPens.Black, right, y, right, y + h);
                y += h;
                if (grid || (headerLines && ri == rows.Count - 1)) g.DrawLine(XPens.Black, x0, y, right, y);
            }
        }

        List<string> Wrap(string text, XFont font, double width)
        {
            var result = new List<string>();
            foreach (string para in text.Split('\n'))
            {
                string line = string.Empty;
                foreach (string word in para.Split(' '))
                {
                    string next = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && g.MeasureString(next, font).Width > width) { result.Add(line); line = word; }
                    else line = next;
                }
                result.Add(line);
            }
            return result;
        }

        /// <summary>Draws a picture at its size, made smaller to fit the page.</summary>
        public void Image(string path)
        {
            using (XImage img = XImage.FromFile(path))
            {
                double w = img.PointWidth, h = img.PointHeight, k = Math.Min(1, Math.Min(Width / w, (Bottom - Margin) / h));
                w *= k; h *= k;
                if (y + h > Bottom) NewPage();
                g.DrawImage(img, Margin, y, w, h);
                y += h;
            }
        }

        public void Save(string path)
        {
            g.Dispose();
            for (int i = 0; i < doc.PageCount; i++)
            {
                if (string.IsNullOrEmpty(Header(i + 1)) && string.IsNullOrEmpty(Footer(i + 1))) continue;
                using (var pg = XGraphics.FromPdfPage(doc.Pages[i]))
                {
                    string[] head = (Header(i + 1) ?? string.Empty).Split('\n'), foot = (Footer(i + 1) ?? string.Empty).Split('\n');
                    for (int l = 0; l < head.Length; l++)
                        pg.DrawString(head[l], small, XBrushes.Gray, Margin, Margin / 2 - 8 * (head.Length - 1 - l), XStringFormats.TopLeft);
                    for (int l = 0; l < foot.Length; l++)
                        pg.DrawString(foot[l], small, XBrushes.Gray, Margin, Bottom + Margin / 4 + 8 * l, XStringFormats.TopLeft);
                }
            }
            doc.Save(path);
        }
    }
}
