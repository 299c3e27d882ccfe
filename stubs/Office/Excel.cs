// Stand-in for the host: Excel's object model (Microsoft.Office.Interop.Excel), with only the
// members the add-in calls. Cells, formulas and Evaluate are handed to ClosedXML; formatting is
// kept in ClosedXML's cell styles; charts are plain records of what the add-in set, never drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignLeft, xlHAlignCenter, xlHAlignRight }
    public enum XlBorderWeight { xlThin, xlThick }
    public enum XlBordersIndex { xlEdgeLeft, xlEdgeTop, xlEdgeBottom, xlEdgeRight, xlInsideVertical, xlInsideHorizontal }
    public enum XlChartType { xlXYScatter }
    public enum XlChartLocation { xlLocationAsNewSheet, xlLocationAsObject }
    public enum XlMarkerStyle { xlMarkerStyleNone, xlMarkerStyleCircle, xlMarkerStyleTriangle, xlMarkerStyleSquare, xlMarkerStyleDiamond }
    public enum XlLineStyle { xlContinuous, xlDash, xlDashDot, xlDashDotDot, xlDot, xlLineStyleNone }
    public enum XlAxisType { xlCategory, xlValue }
    public enum XlAxisGroup { xlPrimary }
    public enum XlColorIndex { xlColorIndexNone }

    public class Application
    {
        /// <summary>Counts every change, so a host window knows when to redraw.</summary>
        public int Changes;
        public Workbooks Workbooks { get; }
        public Microsoft.Office.Core.CommandBars CommandBars { get; } = new Microsoft.Office.Core.CommandBars();

        public Application() { Workbooks = new Workbooks(this); }

        public Workbook ActiveWorkbook => Workbooks.Active;
        public dynamic ActiveSheet => ActiveWorkbook?.Active;
        public Chart ActiveChart => ActiveWorkbook?.Active as Chart;
        public Range Cells => ((Worksheet)ActiveWorkbook.Active).Cells;
        public Sheets Charts => ActiveWorkbook.Charts;
        /// <summary>The selected cells of the active worksheet; null on a chart sheet.</summary>
        public dynamic Selection => (ActiveWorkbook?.Active as Worksheet)?.Selected;

        /// <summary>
        /// A number comes back as double, text as string, a boolean as bool and an error value as
        /// Excel's Int32 error code; text that does not parse as a formula throws.
        /// </summary>
        public dynamic Evaluate(object Name)
        {
            IXLWorksheet sheet = (ActiveWorkbook.Active as Worksheet)?.XL ?? ActiveWorkbook.XL.Worksheets.First();
            return Range.Value_Of(sheet.Evaluate(Convert.ToString(Name)));
        }
    }

    public class Workbooks
    {
        readonly Application app;
        readonly List<Workbook> books = new List<Workbook>();
        internal Workbook Active;

        internal Workbooks(Application app) { this.app = app; }

        public Workbook this[object Index] => Index is string name ? books.First(b => b.Name == name) : books[Convert.ToInt32(Index) - 1];

        public Workbook Add(object Template = null)
        {
            Workbook book = new Workbook(app, "Book" + (books.Count + 1), new XLWorkbook());
            book.Worksheets.Add();
            return Opened(book);
        }

        public Workbook Open(string Filename) => Opened(new Workbook(app, System.IO.Path.GetFileName(Filename), new XLWorkbook(Filename)));

        Workbook Opened(Workbook book)
        {
            books.Add(book);
            book.Activate();
            return book;
        }
    }

    public class Workbook
    {
        internal readonly Application App;
        /// <summary>The cells of every worksheet, held by ClosedXML.</summary>
        public readonly XLWorkbook XL;
        /// <summary>Worksheets and chart sheets in tab order.</summary>
        public readonly List<object> SheetList = new List<object>();
        internal object Active;

        internal Workbook(Application app, string name, XLWorkbook xl)
        {
            App = app;
            Name = name;
            XL = xl;
            foreach (IXLWorksheet sheet in xl.Worksheets) SheetList.Add(new Worksheet(this, sheet));
            Active = SheetList.FirstOrDefault();
        }

        public string Name { get; }
        public Sheets Worksheets => new Sheets(this, false);
        public Sheets Charts => new Sheets(this, true);
        public dynamic ActiveSheet => Active;

        public void Activate()
        {
            App.Workbooks.Active = this;
            App.Changes++;
        }

        /// <summary>Sheet names are unique in a workbook, whatever their case, as in Excel.</summary>
        internal void Check_Name(string name, object sheet)
        {
            if (SheetList.Any(s => s != sheet && string.Equals(Sheets.Name_Of(s), name, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("That name is already taken: " + name);
        }
    }

    public class Sheets
    {
        readonly Workbook book;
        readonly bool charts;

        internal Sheets(Workbook book, bool charts)
        {
            this.book = book;
            this.charts = charts;
        }

        IEnumerable<object> Items => book.SheetList.Where(s => (s is Chart) == charts);
        public int Count => Items.Count();
        public dynamic this[object Index] => Index is string name ? Items.First(s => Name_Of(s) == name) : Items.ElementAt(Convert.ToInt32(Index) - 1);

        internal static string Name_Of(object sheet) => sheet is Chart chart ? chart.Name : ((Worksheet)sheet).Name;

        /// <summary>Adds a sheet named SheetN (or ChartN) and makes it the active one.</summary>
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int n = book.SheetList.Count + 1;
            string prefix = charts ? "Chart" : "Sheet";
            while (book.SheetList.Any(s => string.Equals(Name_Of(s), prefix + n, StringComparison.OrdinalIgnoreCase))) n++;
            object sheet = charts ? (object)new Chart(book, prefix + n) : new Worksheet(book, book.XL.AddWorksheet(prefix + n));
            book.SheetList.Add(sheet);
            book.Active = sheet;
            book.App.Changes++;
            return sheet;
        }
    }

    public class Worksheet
    {
        internal readonly Workbook Book;
        public readonly IXLWorksheet XL;
        internal Range Selected;

        internal Worksheet(Workbook book, IXLWorksheet xl)
        {
            Book = book;
            XL = xl;
            Selected = new Range(this, xl.Range("A1"));
            Range = new RangeIndexer(this);
        }

        public string Name
        {
            get => XL.Name;
            set
            {
                Book.Check_Name(value, this);
                XL.Name = value;
                Book.App.Changes++;
            }
        }

        public Range Cells => new Range(this, XL.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));
        public RangeIndexer Range { get; }
        public List<Shape> Shapes { get; } = new List<Shape>();

        /// <summary>A range from an address such as "A1:B3", or spanning two ranges of this sheet.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            IXLRangeAddress a = Address_Of(Cell1), b = Cell2 == null ? a : Address_Of(Cell2);
            return new Range(this, XL.Range(a.FirstAddress.RowNumber, a.FirstAddress.ColumnNumber, b.LastAddress.RowNumber, b.LastAddress.ColumnNumber));
        }

        IXLRangeAddress Address_Of(object cell)
        {
            if (!(cell is Range range)) return XL.Range(Convert.ToString(cell)).RangeAddress;
            // As in Excel, a range of this sheet cannot be built from cells of another sheet.
            if (range.Sheet != this) throw new ArgumentException("The cells belong to another sheet.");
            return range.XL.RangeAddress;
        }

        public void Activate()
        {
            Book.Active = this;
            Book.Activate();
        }
    }

    /// <summary>The Range[cell1, cell2] property of a worksheet.</summary>
    public class RangeIndexer
    {
        readonly Worksheet sheet;
        internal RangeIndexer(Worksheet sheet) { this.sheet = sheet; }
        public Range this[object Cell1, object Cell2 = null] => sheet.get_Range(Cell1, Cell2);
    }

    public class Range
    {
        internal readonly Worksheet Sheet;
        public readonly IXLRange XL;
        // What Count counts: 0 cells, 1 rows (Range.Rows), 2 columns (Range.Columns).
        readonly int counting;

        internal Range(Worksheet sheet, IXLRange xl, int counting = 0)
        {
            Sheet = sheet;
            XL = xl;
            this.counting = counting;
        }

        /// <summary>The cell at a row and column counted from this range's top-left cell, from 1.</summary>
        public Range this[object RowIndex, object ColumnIndex] => new Range(Sheet, XL.Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)).AsRange());

        public int Row => XL.RangeAddress.FirstAddress.RowNumber;
        public int Column => XL.RangeAddress.FirstAddress.ColumnNumber;
        public Range Rows => new Range(Sheet, XL, 1);
        public Range Columns => new Range(Sheet, XL, 2);
        public int Count => counting == 1 ? XL.RowCount() : counting == 2 ? XL.ColumnCount() : XL.RowCount() * XL.ColumnCount();
        public Worksheet Worksheet => Sheet;
        public Range EntireColumn => new Range(Sheet, Sheet.XL.Range(1, Column, XLHelper.MaxRowNumber, Column + XL.ColumnCount() - 1));

        IXLCell Cell => XL.FirstCell();

        public dynamic Value
        {
            get => get_Value();
            set => set_Value(null, value);
        }

        /// <summary>The value of the top-left cell; a formula cell gives its computed value.</summary>
        public dynamic get_Value(object RangeValueDataType = null) => Value_Of(Cell.Value);

        /// <summary>
        /// Text starting with "=" sets a formula, and text that reads as a finite number is stored
        /// as the number, as when it is typed into the cell ("Infinity" stays text).
        /// </summary>
        public void set_Value(object RangeValueDataType, object value)
        {
            for (int r = 1; r <= XL.RowCount(); r++)
                for (int c = 1; c <= XL.ColumnCount(); c++)
                {
                    IXLCell cell = XL.Cell(r, c);
                    if (value is string s && s.StartsWith("=")) cell.FormulaA1 = s;
                    else if (value is string t) cell.Value = double.TryParse(t, out double d) && !double.IsInfinity(d) && !double.IsNaN(d) ? d : (XLCellValue)t;
                    else if (value is bool b) cell.Value = b;
                    else if (value == null) cell.Value = Blank.Value;
                    else cell.Value = Convert.ToDouble(value);
                }
            Sheet.Book.App.Changes++;
        }

        /// <summary>The formula of the top-left cell with its "=", or its value when it has none.</summary>
        public dynamic Formula
        {
            get => Cell.HasFormula ? "=" + Cell.FormulaA1 : get_Value();
            set => set_Value(null, value);
        }

        internal static object Value_Of(XLCellValue v)
        {
            if (v.IsNumber) return v.GetNumber();
            if (v.IsText) return v.GetText();
            if (v.IsBoolean) return v.GetBoolean();
            // Excel's error codes: #NULL!, #DIV/0!, #VALUE!, #REF!, #NAME?, #NUM!, #N/A.
            if (v.IsError) return unchecked((int)0x800A0000) + new[] { 2000, 2007, 2015, 2023, 2029, 2036, 2042 }[(int)v.GetError()];
            return null;
        }

        public Font Font => new Font(this);
        public Interior Interior => new Interior(this);
        public Borders Borders => new Borders(this);

        public XlHAlign HorizontalAlignment
        {
            get => (XlHAlign)Array.IndexOf(Alignments, XL.Style.Alignment.Horizontal);
            set => Styled(() => XL.Style.Alignment.Horizontal = Alignments[(int)value]);
        }

        static readonly XLAlignmentHorizontalValues[] Alignments = { XLAlignmentHorizontalValues.Left, XLAlignmentHorizontalValues.Center, XLAlignmentHorizontalValues.Right };

        public bool WrapText
        {
            get => XL.Style.Alignment.WrapText;
            set => Styled(() => XL.Style.Alignment.WrapText = value);
        }

        public double ColumnWidth
        {
            get => Sheet.XL.Column(Column).Width;
            set => Styled(() => Sheet.XL.Columns(Column, Column + XL.ColumnCount() - 1).Width = value);
        }

        public double RowHeight
        {
            get => Sheet.XL.Row(Row).Height;
            set => Styled(() => Sheet.XL.Rows(Row, Row + XL.RowCount() - 1).Height = value);
        }

        /// <summary>Position in points from the sheet's top-left corner (about 5.25 points a character of width).</summary>
        public double Left => Enumerable.Range(1, Column - 1).Sum(c => Sheet.XL.Column(c).Width) * 5.25;
        public double Top => Enumerable.Range(1, Row - 1).Sum(r => Sheet.XL.Row(r).Height);

        public void Merge() => Styled(() => XL.Merge());

        public void Select()
        {
            Sheet.Selected = this;
            Sheet.Activate();
        }

        internal void Styled(Action change)
        {
            change();
            Sheet.Book.App.Changes++;
        }
    }

    public class Font
    {
        readonly Range range;
        internal Font(Range range) { this.range = range; }

        public bool Bold
        {
            get => range.XL.Style.Font.Bold;
            set => range.Styled(() => range.XL.Style.Font.Bold = value);
        }
    }

    /// <summary>The fill of a range (kept as the cells' fill colour), or of a chart's plot area.</summary>
    public class Interior
    {
        readonly Range range;
        object color;
        internal Interior(Range range = null) { this.range = range; }

        /// <summary>An OLE colour number; a System.Drawing.Color is taken as it is. Unfilled cells read as white.</summary>
        public dynamic Color
        {
            get
            {
                if (range == null) return color;
                XLColor fill = range.XL.FirstCell().Style.Fill.BackgroundColor;
                return (double)(fill.ColorType == XLColorType.Color ? ColorTranslator.ToOle(fill.Color) : 0xFFFFFF);
            }
            set
            {
                if (range == null) { color = value; return; }
                System.Drawing.Color c = value is System.Drawing.Color given ? given : ColorTranslator.FromOle(Convert.ToInt32(value));
                range.Styled(() => range.XL.Style.Fill.BackgroundColor = XLColor.FromColor(c));
            }
        }

        public object ColorIndex { get; set; }
    }

    public class Borders
    {
        readonly Range range;
        internal Borders(Range range) { this.range = range; }
        public Border this[XlBordersIndex Index] => new Border(range, Index);
    }

    /// <summary>An edge of a range (kept as the cells' borders), or the line of a series or plot area.</summary>
    public class Border
    {
        readonly Range range;
        readonly XlBordersIndex index;
        XlBorderWeight weight;

        internal Border(Range range = null, XlBordersIndex index = XlBordersIndex.xlEdgeLeft)
        {
            this.range = range;
            this.index = index;
        }

        public XlLineStyle LineStyle { get; set; }
        public object Color { get; set; }

        public XlBorderWeight Weight
        {
            get => weight;
            set
            {
                weight = value;
                if (range == null) return;
                XLBorderStyleValues line = value == XlBorderWeight.xlThick ? XLBorderStyleValues.Thick : XLBorderStyleValues.Thin;
                IXLRange x = range.XL;
                range.Styled(() =>
                {
                    switch (index)
                    {
                        case XlBordersIndex.xlEdgeLeft: x.FirstColumn().Style.Border.LeftBorder = line; break;
                        case XlBordersIndex.xlEdgeRight: x.LastColumn().Style.Border.RightBorder = line; break;
                        case XlBordersIndex.xlEdgeTop: x.FirstRow().Style.Border.TopBorder = line; break;
                        case XlBordersIndex.xlEdgeBottom: x.LastRow().Style.Border.BottomBorder = line; break;
                        case XlBordersIndex.xlInsideHorizontal:
                            foreach (IXLRangeRow row in x.Rows().Take(x.RowCount() - 1)) row.Style.Border.BottomBorder = line;
                            break;
                        case XlBordersIndex.xlInsideVertical:
                            foreach (IXLRangeColumn column in x.Columns().Take(x.ColumnCount() - 1)) column.Style.Border.RightBorder = line;
                            break;
                    }
                });
            }
        }
    }

    /// <summary>A chart sheet, or a chart embedded in a worksheet once moved there by Location.</summary>
    public class Chart
    {
        readonly Workbook book;
        string name;
        // The worksheet that holds an embedded chart; null for a chart sheet.
        Worksheet host;
        public readonly List<Series> SeriesList = new List<Series>();
        readonly Axis[] axes = { new Axis(), new Axis() };

        internal Chart(Workbook book, string name)
        {
            this.book = book;
            this.name = name;
            Legend = new Legend(this);
        }

        /// <summary>A chart sheet's name is its sheet name; an embedded chart reads as "Sheet Chart N".</summary>
        public string Name
        {
            get => host == null ? name : host.Name + " " + name;
            set
            {
                if (host == null) book.Check_Name(value, this);
                name = value;
                book.App.Changes++;
            }
        }

        public XlChartType ChartType { get; set; }
        public bool HasTitle { get; set; }
        public ChartTitle ChartTitle { get; } = new ChartTitle();
        public Legend Legend { get; }
        public ChartArea ChartArea { get; } = new ChartArea();
        public PlotArea PlotArea { get; } = new PlotArea();

        public void Activate()
        {
            book.Active = this;
            book.Activate();
        }

        public dynamic Axes(object Type, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary) => axes[(int)(XlAxisType)Type];

        /// <summary>Series number Index (from 1), which throws when there is none; without an index, the collection.</summary>
        public dynamic SeriesCollection(object Index = null) => Index is int i ? (object)SeriesList[i - 1] : new SeriesCollection(this);

        /// <summary>As an object, the chart leaves its chart sheet for a shape on the named worksheet.</summary>
        public Chart Location(XlChartLocation Where, object Name = null)
        {
            if (Where == XlChartLocation.xlLocationAsObject)
            {
                Worksheet sheet = book.Worksheets[Name];
                book.SheetList.Remove(this);
                host = sheet;
                name = "Chart " + (sheet.Shapes.Count + 1);
                sheet.Shapes.Add(new Shape { Name = name, Chart = this });
                sheet.Activate();
            }
            book.App.Changes++;
            return this;
        }
    }

    public class SeriesCollection
    {
        readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }

        public Series NewSeries()
        {
            Series series = new Series(chart);
            chart.SeriesList.Add(series);
            return series;
        }
    }

    public class Series
    {
        readonly Chart chart;
        internal bool InLegend = true;
        internal Series(Chart chart) { this.chart = chart; }

        public string Name { get; set; }
        public object XValues { get; set; }
        public object Values { get; set; }
        public XlMarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; }
        public int MarkerBackgroundColor { get; set; }
        public int MarkerForegroundColor { get; set; }
        public Border Border { get; } = new Border();
        public ChartFormat Format { get; } = new ChartFormat();

        public void Delete() => chart.SeriesList.Remove(this);
    }

    public class ChartFormat
    {
        public LineFormat Line { get; } = new LineFormat();
        public FillFormat Fill { get; } = new FillFormat();
    }

    public class LineFormat
    {
        public Microsoft.Office.Core.MsoTriState Visible { get; set; }
        public float Weight { get; set; }
    }

    public class FillFormat
    {
        public Microsoft.Office.Core.MsoTriState Visible { get; set; }
    }

    public class Legend
    {
        readonly Chart chart;
        internal Legend(Chart chart) { this.chart = chart; }

        public ChartFormat Format { get; } = new ChartFormat();

        /// <summary>Entry number Index (from 1) among the series still shown in the legend.</summary>
        public LegendEntry LegendEntries(object Index) => new LegendEntry(chart.SeriesList.Where(s => s.InLegend).ElementAt(Convert.ToInt32(Index) - 1));
    }

    public class LegendEntry
    {
        readonly Series series;
        internal LegendEntry(Series series) { this.series = series; }
        public void Delete() => series.InLegend = false;
    }

    /// <summary>A chart or axis title; get_Characters gives the title itself, whose Text is the whole title.</summary>
    public class ChartTitle
    {
        public string Text { get; set; }
        public ChartTitle get_Characters(object Start = null, object Length = null) => this;
    }

    public class Axis
    {
        public bool HasTitle { get; set; }
        public ChartTitle AxisTitle { get; } = new ChartTitle();
        public bool HasMajorGridlines { get; set; } = true;
        public bool HasMinorGridlines { get; set; }
        public Gridlines MajorGridlines => new Gridlines(this);
    }

    public class Gridlines
    {
        readonly Axis axis;
        internal Gridlines(Axis axis) { this.axis = axis; }
        public void Delete() => axis.HasMajorGridlines = false;
    }

    public class ChartArea
    {
        public void Select() { }
    }

    public class PlotArea
    {
        public Border Border { get; } = new Border();
        public Interior Interior { get; } = new Interior();
    }

    /// <summary>A shape on a worksheet: here always an embedded chart.</summary>
    public class Shape
    {
        public string Name { get; set; }
        public Chart Chart { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
