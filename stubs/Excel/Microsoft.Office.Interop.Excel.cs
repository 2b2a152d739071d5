using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using IReturn = System.Runtime.InteropServices.ComTypes.IDLDESC;
using ITypeInfo = System.Runtime.InteropServices.ComTypes.ITypeInfo;
using ITypeLib = System.Runtime.InteropServices.ComTypes.ITypeLib;
using Microsoft.Office.Core;

#pragma warning disable 1591

namespace Microsoft.Office.Interop.Excel
{
    // Summary:
    //     Represents the borders of a Range object.
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("00020855-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [DefaultMember("_Default")]
    public interface Borders : IEnumerable
    {
        // Summary:
        //     Returns or sets the line style for the specified borders.
        //
        // Returns:
        //     Returns or sets the line style for the specified borders. This can be one
        //     of the constants of XlLineStyle (Excel)
        [DispId(119)]
        object LineStyle
        {
            // PreserveSig leaves the COM HRESULT unconverted, so a failed set does not raise an
            // exception here. The value is passed as a VARIANT, so a boxed XlLineStyle int is
            // expected.
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(119)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;

            // Returns a VARIANT, which can be null when the borders in the range differ.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(119)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        // Summary:
        //     Returns or sets the weight of the borders.
        //
        // Returns:
        //     Returns or sets the weight of the borders. This can be one of the constants
        //     of XlBorderWeight (Excel)
        [DispId(120)]
        object Weight
        {
            // Takes a boxed XlBorderWeight value as a VARIANT.
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(120)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;

            // The getter returns the weight boxed in a VARIANT, so callers must cast it.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(120)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
    }
    
    // Summary:
    //     Represents a cell, a row, a column, a selection of cells containing one or
    //     more contiguous blocks of cells, or a 3-D range.
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("00020846-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Range : IEnumerable
    {
        // Summary:
        //     Returns the full row or full column (or both) for the specified range and
        //     returns width and height in points.
        //
        // Returns:
        //     Returns the full row or full column (or both) for the specified range and
        //     returns width and height in points.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(237)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AutoFit();
        
        // Summary:
        //     Creates a border around the entire Range object, or selects corresponding
        //     constants to create borders around XlBorderWeight objects.
        //
        // Parameters:
        //   LineStyle:
        //     Can be any constant of the XlLineStyle enumeration.
        //
        //   Weight:
        //     Can be any value of the XlBorderWeight enumeration.
        //
        //   ColorIndex:
        //     Specifies a valid color index, can be a constant of Constants enumeration,
        //     or a value in the range -4105 and 56.
        //
        //   Color:
        //     Color is not a constant value, it could be integer in the form of 0xBBRRGG
        //     where RR for Red, BB Blue, and GG Green component of the color.
        //
        // Returns:
        //     Creates a border around the entire Range object, or selects corresponding
        //     constants to create borders around XlBorderWeight objects.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1067)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object BorderAround([In][Optional][MarshalAs(UnmanagedType.Struct)] object LineStyle,
                            [Optional][DefaultParameterValue(XlBorderWeight.xlThin)][In] XlBorderWeight Weight,
                            [In][DefaultParameterValue(XlColorIndex.xlColorIndexAutomatic)][Optional] XlColorIndex ColorIndex,
                            [In][Optional][MarshalAs(UnmanagedType.Struct)] object Color);
        
        // Summary:
        //     Creates borders around the entire Range object, or selects corresponding
        //     constants to create borders around XlBorderWeight objects.
        //
        // Returns:
        //     Creates borders around the entire Range object, or selects corresponding
        //     constants to create borders around XlBorderWeight objects.
        [DispId(435)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Borders Borders { [MethodImpl(MethodImplOptions.InternalCall)][DispId(435)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        // Summary:
        //     Returns a Range object that represents the cells within the specified range.
        //
        // Returns:
        //     Returns a Range object that represents the cells within the specified range.
        [DispId(238)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range Cells { [MethodImpl(MethodImplOptions.InternalCall)][DispId(238)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        // Summary:
        //     Returns the number of objects in the collection.
        //
        // Returns:
        //     Returns the number of objects in the collection.
        [DispId(118)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(118)] get; }
        
        // Summary:
        //     Returns a Range object that represents the specified range.
        //
        // Returns:
        //     Returns a Range object that represents the specified range.
        [IndexerName("_Default")]
        [DispId(0)]
        dynamic this[[In][Optional][MarshalAs(UnmanagedType.Struct)] object RowIndex,
                    [In][Optional][MarshalAs(UnmanagedType.Struct)] object ColumnIndex] {[MethodImpl(MethodImplOptions.InternalCall)][DispId(0)][return: MarshalAs(UnmanagedType.Struct)] get; [param: In][param: Optional][param: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(0)]  set; }
        
        // Summary:
        //     Returns or sets the horizontal alignment for the specified object.
        //
        // Returns:
        //     Returns or sets the horizontal alignment for the specified object.
        [DispId(136)]
        object HorizontalAlignment { [MethodImpl(MethodImplOptions.InternalCall)][DispId(136)] [return: MarshalAs(UnmanagedType.Struct)] get; [param: In][param: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(136)]  set; }
        
        // Summary:
        //     Sets or returns True if Microsoft Excel merges the specified cells into one
        //     cell.
        //
        // Parameters:
        //   Across:
        //     If True, then Merge ignores the specified Range, and will merge each of
        //     its rows together.
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(564)]
        void Merge([In][Optional][MarshalAs(UnmanagedType.Struct)] object Across);
        
        // Summary:
        //     Gets a Range object that represents a cell or a range of cells.
        //
        // Parameters:
        //   Cell1:
        //     Required. A string containing only a reference to a range, in A1-style languange
        //     (refer to macros examples for using this paramter).
        //
        //   Cell2:
        //     Optional Object. A Range object representing the upper-left cell and lower-right
        //     cell of the range. If Cell2 is omitted, the endpoint of the range is Cell1.
        //
        // Returns:
        //     Gets a Range object that represents a cell or a range of cells.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(197)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        Range get_Range([In][MarshalAs(UnmanagedType.Struct)] object Cell1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Cell2);
        
        // Summary:
        //     Returns a Range object that represents a resized range.
        //
        // Parameters:
        //   RowSize:
        //     The new number of rows in the range. If omitted, the number of rows doesn't
        //     change.
        //
        //   ColumnSize:
        //     The new number of columns in the range. If omitted, the number of columns
        //     doesn't change.
        //
        // Returns:
        //     Returns a Range object that represents a resized range.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(256)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        Range get_Resize([In][Optional][MarshalAs(UnmanagedType.Struct)] object RowSize, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ColumnSize);
        
        // Summary:
        //     Returns a Range object that represents the rows in the specified range.
        //
        // Returns:
        //     Returns a Range object that represents the rows in the specified range.
        [DispId(258)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range Rows { [MethodImpl(MethodImplOptions.InternalCall)][DispId(258)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        // Summary:
        //     Sets or returns the value of a cell - that is, the cell value. The value is
        //     a variant. Read/write Variant.
        //
        // Parameters:
        //   RangeValueDataType:
        //     This optional parameter is only used when the selection in the Range object
        //     being assigned the value is an Range object containing a chart, and the
        //     selection is the ChartArea or the PlotArea object, Chart.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        object get_Value([In][Optional][MarshalAs(UnmanagedType.Struct)] object RangeValueDataType);
        
        // Summary:
        //     Sets or returns the value of a cell - that is, the cell value. The value is
        //     a variant. Read/write Variant.
        //
        // Parameters:
        //   RangeValueDataType:
        //     This optional parameter is only used when the selection in the Range object
        //     being assigned the value is an Range object containing a chart, and the
        //     selection is the ChartArea or the PlotArea object, Chart.
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(6)]
        void set_Value([In][Optional][MarshalAs(UnmanagedType.Struct)] object RangeValueDataType,
                       [In][Optional][MarshalAs(UnmanagedType.Struct)] object p1);
        
        // Summary:
        //     Returns or sets a Boolean value that indicates if Microsoft Excel wraps the
        //     text in the object
        //
        // Returns:
        //     Returns or sets a Boolean value that indicates if Microsoft Excel wraps the
        //     text in the object
        [DispId(276)]
        object WrapText { [MethodImpl(MethodImplOptions.InternalCall)][DispId(276)] [return: MarshalAs(UnmanagedType.Struct)] get; [param: In][param: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(276)]  set; }

        // The members below complete the copy with what the program uses (the stand-in in
        // ExcelStandIn.cs implements them). Value, Resize and Range are indexed properties in
        // Excel; C# source can only declare them as a property or a method.
        Font Font { get; }
        Interior Interior { get; }
        object NumberFormat { get; set; }
        object RowHeight { get; set; }
        object ColumnWidth { get; set; }
        object Value { get; set; }
        Range Resize(object RowSize, object ColumnSize);
        Range Range { get; }
    }
    
    // Summary:
    //     A collection of all the Shape objects on the specified sheet.
    [DefaultMember("_Default")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("0002443A-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Shapes : IEnumerable
    {
        // Summary:
        //     Returns a collection of all the Shape objects on the specified sheet.
        //
        // Returns:
        //     A collection of all the Shape objects on the specified sheet.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Shape _Default([In][MarshalAs(UnmanagedType.Struct)] object Index);

        // Summary:
        //     Creates a linked or embedded picture.
        //
        // Parameters:
        //   Filename:
        //     The name of the picture file.
        //
        //   LinkToFile:
        //     Specifies whether the picture is linked to the file.
        //
        //   SaveWithDocument:
        //     Specifies whether to save the picture with the document.
        //
        //   Left:
        //     The position of the left edge of the picture, relative to the left edge of
        //     cell A1.
        //
        //   Top:
        //     The position of the top edge of the picture, relative to the top edge of cell
        //     A1.
        //
        //   Width:
        //     The width of the picture in points.
        //
        //   Height:
        //     The height of the picture in points.
        //
        // Returns:
        //     Creates a linked or embedded picture.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1723)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Shape AddPicture([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In] MsoTriState LinkToFile, [In] MsoTriState SaveWithDocument, [In] float Left, [In] float Top, [In] float Width, [In] float Height);
    }
    
    // Summary:
    //     A collection of sheets, either all the worksheets or all the chart sheets in
    //     the workbook.
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("000208D7-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Sheets : IEnumerable
    {
        // Summary:
        //     Returns a single object from a collection.
        //
        // Returns:
        //     Returns a single object from a collection.
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
    
    // Summary:
    //     The actual window on the screen. Multiple windows can be open on the same workbook
    //     at the same time.
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("00020893-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Window
    {
        // Summary:
        //     Activates the specified window. The window must be visible, or an error occurs.
        //
        // Returns:
        //     Activates the specified window. The window must be visible, or an error occurs.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Activate();
    }
    
    // Summary:
    //     A collection of all the Workbook objects that are currently open in Microsoft
    //     Excel.
    [DefaultMember("_Default")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Workbooks : IEnumerable
    {
        // Summary:
        //     Creates a new workbook.
        //
        // Parameters:
        //   Template:
        //     The name of the workbook template. If False or omitted, Microsoft Excel creates
        //     a new workbook. If a string, Excel sets the template of the new workbook
        //     to this file. If there is exactly one sheet in the template file, Excel
        //     creates a new workbook with one sheet with this name. If there is not exactly
        //     one sheet in this template, Excel makes the new workbook this file.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(181)]
        [LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Template);

        // Summary:
        //     Opens a file and adds it to the Workbooks collection.
        //
        // Parameters:
        //   Filename:
        //     The local filename of the workbook (SharePoint and Web folder server paths
        //     are not supported).
        //
        //   UpdateLinks:
        //     Type of links Microsoft Excel updates.
        //
        //   ReadOnly:
        //     True to open in read-only mode.
        //
        //   Format:
        //     Specifies the delimiter character if the file is a text file.
        //
        //   Password:
        //     A string specifying the protection password.
        //
        //   WriteResPassword:
        //     A string specifying the write-reserve password.
        //
        //   IgnoreReadOnlyRecommended:
        //     True to stop Excel from displaying the read-only recommended message, if
        //     the workbook was saved with the Read-Only Recommended option.
        //
        //   Origin:
        //     Indicates where the file originated. Used for text files to indicate the
        //     text file's code page or operating system.
        //
        //   Delimiter:
        //     If True, the workbook will be opened for editing directly from the Web server
        //     (if Filename is an URL) or for editing from an exclusive lock file.
        //
        //   Editable:
        //     The delimiter character to be used if the file is opened as a text file,
        //     and Delimited is True.
        //
        //   Notify:
        //     True to add the file name to the file list if Excel can't open the file
        //     because it is already open or because Excel can't find the file.
        //
        //   Converter:
        //     The index of the first file converter to try when opening the file.
        //
        //   AddToMru:
        //     True to add the workbook to the list of recently used files.
        //
        //   Local:
        //     Pass in True if you want to open the file using the language of Microsoft
        //     Excel. Otherwise, by default, Excel will open the file using the language
        //     of the file.
        //
        //   CorruptLoad:
        //     You also can open a file as read-only, by using Open with ReadOnly set to
        //     True, or by specifying Read-Only in the Format argument.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1923)]
        [LCIDConversion(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Open([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Origin, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Delimiter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Editable, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Notify, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Converter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Local, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
    }

    // Summary:
    //     A Microsoft Excel workbook.
    public interface Workbook
    {
        void ExportAsFixedFormat(XlFixedFormatType Type, [Optional] object Filename, [Optional] object Quality, [Optional] object IncludeDocProperties, [Optional] object IgnorePrintAreas,
                                 [Optional] object From, [Optional] object To, [Optional] object OpenAfterPublish, [Optional] object FixedFormatExtClassPtr);
        void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook);
    }

    // Summary:
    //     A worksheet.
    public interface _Worksheet
    {
        Range Cells { get; }
        Range Rows { get; }
        Range Columns { get; }
        Range Range { get; }
        Range this[object Cell1, [Optional] object Cell2] { get; }
        Shapes Shapes { get; }
        void SaveAs(string Filename, [Optional] object FileFormat, [Optional] object Password, [Optional] object WriteResPassword, [Optional] object ReadOnlyRecommended,
                    [Optional] object CreateBackup, [Optional] object AddToMru, [Optional] object TextCodepage, [Optional] object TextVisualLayout, [Optional] object Local);
    }

    public interface Worksheet : _Worksheet
    {
    }

    // Summary:
    //     The font attributes of an object.
    public interface Font
    {
        object Bold { get; set; }
        object Italic { get; set; }
        object Size { get; set; }
        object Color { get; set; }
    }

    // Summary:
    //     The interior (fill) of an object.
    public interface Interior
    {
        object Color { get; set; }
    }

    // Summary:
    //     An object in the drawing layer, such as a picture.
    public interface Shape
    {
    }

    // Summary:
    //     Constants that specify the border weight.
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlBorderWeight")]
    public enum XlBorderWeight
    {
        // Summary:
        //     Hairline.
        xlHairline = 1,
        //
        // Summary:
        //     Medium weight.
        xlMedium = -4138,
        //
        // Summary:
        //     Thick.
        xlThick = 4,
        //
        // Summary:
        //     Thin weight.
        xlThin = 2,
    }

    // Summary:
    //     Specifies how the object comes into view.
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlColorIndex")]
    public enum XlColorIndex
    {
        // Summary:
        //     Automatic.
        xlColorIndexAutomatic = -4105,
        //
        // Summary:
        //     No color; transparent.
        xlColorIndexNone = -4142,
    }

    // Summary:
    //     Specifies direction.
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlDirection")]
    public enum XlDirection
    {
        // Summary:
        //     Down.
        xlDown = -4121,
        //
        // Summary:
        //     To left.
        xlToLeft = -4159,
        //
        // Summary:
        //     To right.
        xlToRight = -4161,
        //
        // Summary:
        //     Up.
        xlUp = -4162,
    }
    
    // Summary:
    //     Specifies the Excel fixed format file type.
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlFixedFormatType")]
    public enum XlFixedFormatType
    {
        // Summary:
        //     Portable Document Format (PDF) file format type.
        xlTypePDF = 0,
        //
        // Summary:
        //     XML Paper Specification (XPS) file format type.
        xlTypeXPS = 1,
    }

    // Summary:
    //     Specifies horizontal alignment for an object.
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlHAlign")]
    public enum XlHAlign
    {
        // Summary:
        //     Center.
        xlHAlignCenter = -4108,
        //
        // Summary:
        //     Center across seleciton.
        xlHAlignCenterAcrossSelection = 7,
        //
        // Summary:
        //     Distributed.
        xlHAlignDistributed = -4117,
        //
        // Summary:
        //     Fill.
        xlHAlignFill = 5,
        //
        // Summary:
        //     General.
        xlHAlignGeneral = 1,
        //
        // Summary:
        //     Justify.
        xlHAlignJustify = -4130,
        //
        // Summary:
        //     Left.
        xlHAlignLeft = -4131,
        //
        // Summary:
        //     Right.
        xlHAlignRight = -4152,
    }

    // Summary:
    //     Specifies border line style.
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlLineStyle")]
    public enum XlLineStyle
    {
        // Summary:
        //     Continuous line.
        xlContinuous = 1,
        //
        // Summary:
        //     Dash line.
        xlDash = -4115,
        //
        // Summary:
        //     Dash-dot line.
        xlDashDot = 4,
        //
        // Summary:
        //     Dash-dot-dot line.
        xlDashDotDot = 5,
        //
        // Summary:
        //     Dotted line.
        xlDot = -4118,
        //
        // Summary:
        //     Double line.
        xlDouble = -4119,
        //
        // Summary:
        //     Slant dash-dot line.
        xlSlantDashDot = 13,
        //
        // Summary:
        //     No line.
        xlLineStyleNone = -4142,
    }
}
