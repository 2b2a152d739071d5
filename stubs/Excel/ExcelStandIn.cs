// Stand-in for Microsoft Excel, which the program drives through the interop types declared in
// Microsoft.Office.Interop.Excel.cs. Excel cannot be had here. Workbooks are kept in memory as
// ClosedXML workbooks (one sheet each); SaveAs writes a real .xlsx, adding ".xlsx" to a name
// without an extension as Excel does; ExportAsFixedFormat writes the sheet's cells to a PDF through
// PDFsharp. Nothing is shown on screen: Visible, Window.Activate and OpenAfterPublish change
// nothing. As with Excel's late binding, members of cells and ranges reached through dynamic calls
// are found in any letter case (Wraptext).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ClosedXML.Excel;
using PdfSharp.Drawing;
using StandIns;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        readonly XWorkbooks books = new XWorkbooks();

        /// <summary>
        /// Setting this changes nothing here, whereas in Excel it shows or hides the application
        /// window.
        /// </summary>
        public bool Visible { get; set; }
        public Workbooks Workbooks => books;
        public Workbook ActiveWorkbook => books.Items.LastOrDefault();
        public Worksheet ActiveSheet => books.Items.LastOrDefault()?.Sheet;
        public Window ActiveWindow => new XWindow();
        public void Quit() => books.Items.Clear();
    }

    class XWorkbooks : Workbooks
    {
        internal readonly List<XWorkbook> Items = new List<XWorkbook>();

        /// <summary>
        /// Template is ignored: the new workbook is always blank. Excel builds it from a given
        /// template file.
        /// </summary>
        public Workbook Add(object Template) => Open(new XLWorkbook());

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended,
            object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            if (!File.Exists(Filename)) throw new COMException("'" + Filename + "' could not be found.");
            return Open(new XLWorkbook(Filename));
        }

        XWorkbook Open(XLWorkbook book)
        {
            var b = new XWorkbook(this, book);
            Items.Add(b);
            return b;
        }

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    class XWorkbook : Workbook
    {
        readonly XWorkbooks owner;
        internal readonly XSheet Sheet;

        internal XWorkbook(XWorkbooks owner, XLWorkbook book)
        {
            this.owner = owner;
            // Only the first worksheet is kept. An Excel workbook exposes all of its sheets.
            Sheet = new XSheet(book.Worksheets.Count > 0 ? book.Worksheet(1) : book.AddWorksheet("Sheet1"));
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties, object IgnorePrintAreas,
            object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr)
        {
            // Type, From and To are ignored, so the output is always a PDF of the whole sheet.
            // Excel can also write XPS and page ranges.
            Sheet.WritePdf(Path.GetFullPath(XSheet.WithExtension(Filename as string ?? "Book1", ".pdf")));
        }

        /// <summary>
        /// SaveChanges and Filename are ignored and nothing is saved. Excel saves on close when
        /// SaveChanges is true.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) => owner.Items.Remove(this);
    }

    class XSheet : Worksheet
    {
        internal readonly IXLWorksheet Ws;
        internal XSheet(IXLWorksheet ws) { Ws = ws; }

        XRange All(XRange.Kind kind) => new XRange(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber, kind);
        public Range Cells => All(XRange.Kind.Cells);
        public Range Rows => All(XRange.Kind.Rows);
        public Range Columns => All(XRange.Kind.Columns);
        public Range Range => All(XRange.Kind.Corners);
        public Range this[object Cell1, object Cell2] => Range.get_Range(Cell1, Cell2);
        public Shapes Shapes => new XShapes(Ws);

        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // FileFormat is ignored and the file is always .xlsx. Excel writes the format it is
            // given.
            Ws.Workbook.SaveAs(WithExtension(Filename, ".xlsx"));
        }

        internal static string WithExtension(string name, string ext)
        {
            return name.Substring(Math.Max(name.LastIndexOf('\\'), name.LastIndexOf('/')) + 1).Contains(".") ? name : name + ext;
        }

        internal void WritePdf(string path)
        {
            var pdf = new SimplePdf();
            var used = Ws.RangeUsed();
            if (used != null)
                pdf.Table(Enumerable.Range(1, used.LastRow().RowNumber()).Select(r =>
                    Enumerable.Range(1, used.LastColumn().ColumnNumber()).Select(c => Ws.Cell(r, c)).Select(cell => new PdfCell
                    {
                        Text = cell.GetFormattedString(),
                        Bold = cell.Style.Font.Bold,
                        Color = ToX(cell.Style.Font.FontColor) ?? XColors.Black,
                        Fill = cell.Style.Fill.PatternType == XLFillPatternValues.None ? null : ToX(cell.Style.Fill.BackgroundColor)
                    }).ToList()).ToList(), false, "WithoutBorders");
            pdf.Save(path);
        }

        static XColor? ToX(XLColor c) => c.ColorType == XLColorType.Color ? XColor.FromArgb(c.Color.R, c.Color.G, c.Color.B) : (XColor?)null;
    }

    /// <summary>A block of cells. Its kind says what one index picks (a row, a column, the n-th
    /// cell) and whether two indexes are corners (Range[...]) or a row and a column.</summary>
    class XRange : DynamicObject, Range
    {
        internal enum Kind { Cells, Rows, Columns, Corners }

        readonly XSheet sh;
        readonly int r1, c1, r2, c2;
        readonly Kind kind;

        internal XRange(XSheet sh, int r1, int c1, int r2, int c2, Kind kind)
        {
            this.sh = sh; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; this.kind = kind;
        }

        IXLWorksheet Ws => sh.Ws;
        bool WholeRows => c1 == 1 && c2 == XLHelper.MaxColumnNumber;
        bool WholeColumns => r1 == 1 && r2 == XLHelper.MaxRowNumber;
        IXLStyle Style => WholeRows && WholeColumns ? Ws.Style : WholeRows ? Ws.Rows(r1, r2).Style
            : WholeColumns ? Ws.Columns(c1, c2).Style : Ws.Range(r1, c1, r2, c2).Style;
        XRange Cell(int r, int c) => new XRange(sh, r, c, r, c, Kind.Cells);
        static bool Missing(object o) => o == null || o == System.Type.Missing;
        static int Column(object o) => o is string s ? XLHelper.GetColumnNumberFromLetter(s) : Convert.ToInt32(o);

        public dynamic this[[Optional] object RowIndex, [Optional] object ColumnIndex]
        {
            get { return At(RowIndex, ColumnIndex); }
            set { At(RowIndex, ColumnIndex).Value = value; }
        }

        XRange At(object a, object b)
        {
            if (kind == Kind.Corners) return (XRange)get_Range(a, b);
            if (!Missing(b)) return Cell(r1 + Convert.ToInt32(a) - 1, c1 + Column(b) - 1);
            if (kind == Kind.Rows) return new XRange(sh, r1 + Convert.ToInt32(a) - 1, c1, r1 + Convert.ToInt32(a) - 1, c2, Kind.Cells);
            if (kind == Kind.Columns) return new XRange(sh, r1, c1 + Column(a) - 1, r2, c1 + Column(a) - 1, Kind.Cells);
            int i = Convert.ToInt32(a) - 1, width = c2 - c1 + 1;
            return Cell(r1 + i / width, c1 + i % width);
        }

        public Range get_Range(object Cell1, [Optional] object Cell2)
        {
            XRange a = Corner(Cell1), b = Missing(Cell2) ? a : Corner(Cell2);
            return new XRange(sh, Math.Min(a.r1, b.r1), Math.Min(a.c1, b.c1), Math.Max(a.r2, b.r2), Math.Max(a.c2, b.c2), Kind.Cells);
        }

        XRange Corner(object o)
        {
            if (o is XRange r) return r;
            var address = Ws.Range(o.ToString()).RangeAddress;
            return new XRange(sh, r1 + address.FirstAddress.RowNumber - 1, c1 + address.FirstAddress.ColumnNumber - 1,
                r1 + address.LastAddress.RowNumber - 1, c1 + address.LastAddress.ColumnNumber - 1, Kind.Cells);
        }

        public Range Resize(object RowSize, object ColumnSize)
        {
            return new XRange(sh, r1, c1, Missing(RowSize) ? r2 : r1 + Convert.ToInt32(RowSize) - 1,
                Missing(ColumnSize) ? c2 : c1 + Convert.ToInt32(ColumnSize) - 1, Kind.Cells);
        }

        public Range get_Resize([Optional] object RowSize, [Optional] object ColumnSize) => Resize(RowSize, ColumnSize);
        public Range Cells => new XRange(sh, r1, c1, r2, c2, Kind.Cells);
        public Range Rows => new XRange(sh, r1, c1, r2, c2, Kind.Rows);
        public Range Range => new XRange(sh, r1, c1, r2, c2, Kind.Corners);
        public int Count => kind == Kind.Rows ? r2 - r1 + 1 : kind == Kind.Columns ? c2 - c1 + 1 : (r2 - r1 + 1) * (c2 - c1 + 1);
        public Font Font => new XFont(() => Style);
        public Interior Interior => new XInterior(() => Style);
        public Borders Borders => new XBorders(() => Style);

        /// <summary>A value, or an object[,] block that fills the range from its top left cell.</summary>
        public object Value
        {
            // Always returns the top left cell as text. Excel returns a typed value, and an
            // object[,] for a multi-cell range.
            get { return Ws.Cell(r1, c1).Value.ToString(); }
            set
            {
                var block = value as object[,];
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                        Set(Ws.Cell(r, c), block == null ? value
                            : r - r1 < block.GetLength(0) && c - c1 < block.GetLength(1) ? block[r - r1, c - c1] : null);
            }
        }

        public object get_Value([Optional] object RangeValueDataType) => Value;
        public void set_Value([Optional] object RangeValueDataType, [Optional] object p1) => Value = p1;

        /// <summary>Stores a value as Excel does: text that reads as a number becomes a number
        /// unless the cell is formatted as text ("@").</summary>
        static void Set(IXLCell cell, object v)
        {
            double d;
            if (v == null) cell.Value = Blank.Value;
            else if (v is string s)
                cell.Value = cell.Style.NumberFormat.Format != "@" && double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d)
                    && !double.IsNaN(d) && !double.IsInfinity(d) ? d : (XLCellValue)s;
            else if (v is DateTime t) cell.Value = t;
            else if (v is bool b) cell.Value = b;
            else if (v is IConvertible && !(v is Enum) && !(v is char))
            {
                d = Convert.ToDouble(v);
                cell.Value = double.IsNaN(d) || double.IsInfinity(d) ? XLError.NumberInvalid : d;
            }
            else cell.Value = v.ToString();
        }

        public object HorizontalAlignment
        {
            get { return Style.Alignment.Horizontal; }
            set
            {
                switch ((XlHAlign)Convert.ToInt32(value))
                {
                    case XlHAlign.xlHAlignLeft: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; break;
                    case XlHAlign.xlHAlignRight: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; break;
                    case XlHAlign.xlHAlignCenter: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; break;
                    case XlHAlign.xlHAlignJustify: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify; break;
                    default: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General; break;
                }
            }
        }

        public object WrapText { get { return Style.Alignment.WrapText; } set { Style.Alignment.WrapText = Convert.ToBoolean(value); } }
        public object NumberFormat { get { return Style.NumberFormat.Format; } set { Style.NumberFormat.Format = value.ToString(); } }
        public object RowHeight { get { return Ws.Row(r1).Height; } set { Ws.Rows(r1, r2).Height = Convert.ToDouble(value); } }
        public object ColumnWidth { get { return Ws.Column(c1).Width; } set { Ws.Columns(c1, c2).Width = Convert.ToDouble(value); } }

        public void Merge([Optional] object Across)
        {
            if (!Missing(Across) && Convert.ToBoolean(Across))
                for (int r = r1; r <= r2; r++) Ws.Range(r, c1, r, c2).Merge();
            else Ws.Range(r1, c1, r2, c2).Merge();
        }

        /// <summary>Fits the heights of the used rows, or the widths of the used columns, in the
        /// range.</summary>
        public object AutoFit()
        {
            if (kind == Kind.Rows || (WholeRows && !WholeColumns))
                foreach (var row in Ws.RowsUsed(row => row.RowNumber() >= r1 && row.RowNumber() <= r2)) row.AdjustToContents();
            else
                foreach (var col in Ws.ColumnsUsed(col => col.ColumnNumber() >= c1 && col.ColumnNumber() <= c2)) col.AdjustToContents();
            return true;
        }

        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
        {
            // LineStyle and ColorIndex are ignored here, unlike in Excel.
            Style.Border.OutsideBorder = XBorders.ToXL(Weight);
            if (!Missing(Color)) Style.Border.OutsideBorderColor = XFont.ToXL(Color);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    yield return Cell(r, c);
        }

        // Late-bound member names are matched in any letter case, as Excel's own are.
        PropertyInfo Property(string name) => GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var p = Property(binder.Name);
            result = p?.GetValue(this);
            return p != null;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            var p = Property(binder.Name);
            p?.SetValue(this, value);
            return p != null;
        }
    }

    class XFont : Font
    {
        readonly Func<IXLStyle> style;
        internal XFont(Func<IXLStyle> style) { this.style = style; }

        public object Bold { get { return style().Font.Bold; } set { style().Font.Bold = Convert.ToBoolean(value); } }
        public object Italic { get { return style().Font.Italic; } set { style().Font.Italic = Convert.ToBoolean(value); } }
        public object Size { get { return style().Font.FontSize; } set { style().Font.FontSize = Convert.ToDouble(value); } }
        public object Color { get { return style().Font.FontColor; } set { style().Font.FontColor = ToXL(value); } }

        /// <summary>A System.Drawing.Color, or an OLE colour number (0xBBGGRR) as Excel takes.</summary>
        internal static XLColor ToXL(object value)
        {
            if (value is System.Drawing.Color c) return XLColor.FromArgb(c.R, c.G, c.B);
            int v = Convert.ToInt32(value);
            return XLColor.FromArgb(v & 0xFF, (v >> 8) & 0xFF, (v >> 16) & 0xFF);
        }
    }

    class XInterior : Interior
    {
        readonly Func<IXLStyle> style;
        internal XInterior(Func<IXLStyle> style) { this.style = style; }

        public object Color { get { return style().Fill.BackgroundColor; } set { style().Fill.BackgroundColor = XFont.ToXL(value); } }
    }

    class XBorders : Borders
    {
        readonly Func<IXLStyle> style;
        internal XBorders(Func<IXLStyle> style) { this.style = style; }

        internal static XLBorderStyleValues ToXL(XlBorderWeight w) =>
            w == XlBorderWeight.xlHairline ? XLBorderStyleValues.Hair : w == XlBorderWeight.xlMedium ? XLBorderStyleValues.Medium
            : w == XlBorderWeight.xlThick ? XLBorderStyleValues.Thick : XLBorderStyleValues.Thin;

        void Set(XLBorderStyleValues v) { style().Border.OutsideBorder = v; style().Border.InsideBorder = v; }

        public object LineStyle
        {
            get { return style().Border.TopBorder; }
            set { Set((XlLineStyle)Convert.ToInt32(value) == XlLineStyle.xlLineStyleNone ? XLBorderStyleValues.None : XLBorderStyleValues.Thin); }
        }

        public object Weight { get { return style().Border.TopBorder; } set { Set(ToXL((XlBorderWeight)Convert.ToInt32(value))); } }

        /// <summary>
        /// Enumerates nothing. Excel enumerates the range's individual borders.
        /// </summary>
        public IEnumerator GetEnumerator() { yield break; }
    }

    class XShapes : Shapes
    {
        readonly IXLWorksheet ws;
        internal XShapes(IXLWorksheet ws) { this.ws = ws; }

        /// <summary>
        /// Index is ignored and an empty shape is returned.
        /// </summary>
        public Shape _Default(object Index) => new XShape();

        public Shape AddPicture(string Filename, Core.MsoTriState LinkToFile, Core.MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            ws.AddPicture(Filename).MoveTo((int)Left, (int)Top).WithSize((int)Width, (int)Height);
            return new XShape();
        }

        public IEnumerator GetEnumerator() { yield break; }
    }

    class XShape : Shape { }

    class XWindow : Window
    {
        public object Activate() => true;
    }
}
