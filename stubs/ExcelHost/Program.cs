// Stand-in for Excel, the program a user starts: one workbook window (Book1 with Sheet1, or the
// .xlsx file given as the first argument) with sheet tabs, a grid of cells to type values or
// formulas (=...) into and select ranges with the mouse, and the charts listed as text. It loads
// the add-in as Excel does: it builds ThisAddIn, hands it the Application and raises Startup.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CurveFitter_ExcelAddIn;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    /// <summary>
    /// Main creates the Application and its workbook and shows the window. Only then does it build
    /// ThisAddIn with that Application and call OnStartup, before Application.Run starts the
    /// message loop, so the add-in starts with the window already on screen. HostWindow holds no
    /// cell data of its own: its virtual-mode grid reads and writes the active sheet's cells on
    /// demand, and a 200 ms timer redraws everything whenever app.Changes differs from the count
    /// last shown. The syncing flag is set while a redraw moves the tabs or the grid selection, so
    /// those moves are not pushed back into the workbook as if the user had made them.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Excel.Application app = new Excel.Application();
            if (args.Length > 0) app.Workbooks.Open(Path.GetFullPath(args[0]));
            else app.Workbooks.Add();

            HostWindow window = new HostWindow(app);
            window.Show();

            ThisAddIn addIn = new ThisAddIn { Application = app };
            addIn.OnStartup();

            Application.Run(window);
        }
    }

    class HostWindow : Form
    {
        const int cRows = 1000, cCols = 52;
        readonly Excel.Application app;
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Top, Height = 24 };
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersWidth = 60 };
        readonly TextBox charts = new TextBox { Dock = DockStyle.Bottom, Height = 110, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        readonly Timer timer = new Timer { Interval = 200 };
        int shownChanges = -1;
        object shownSheet;
        bool syncing;

        public HostWindow(Excel.Application app)
        {
            this.app = app;
            Size = new Size(900, 700);
            for (int c = 1; c <= cCols; c++)
                grid.Columns[grid.Columns.Add("c" + c, ClosedXML.Excel.XLHelper.GetColumnLetterFromNumber(c))].SortMode = DataGridViewColumnSortMode.NotSortable;
            grid.RowCount = cRows;
            for (int r = 0; r < cRows; r++)
                grid.Rows[r].HeaderCell.Value = Convert.ToString(r + 1);
            Controls.Add(grid);
            Controls.Add(charts);
            Controls.Add(tabs);

            grid.CellValueNeeded += (s, e) => e.Value = Sheet == null ? null : Convert.ToString(Cell(e.RowIndex, e.ColumnIndex).Value);
            grid.CellValuePushed += (s, e) => Cell(e.RowIndex, e.ColumnIndex).Value = Convert.ToString(e.Value);
            grid.CellFormatting += (s, e) =>
            {
                if (Sheet == null) return;
                Color fill = ColorTranslator.FromOle((int)Cell(e.RowIndex, e.ColumnIndex).Interior.Color);
                if (fill.ToArgb() != Color.White.ToArgb()) e.CellStyle.BackColor = fill;
            };
            grid.SelectionChanged += (s, e) => Select_In_Sheet();
            tabs.SelectedIndexChanged += (s, e) =>
            {
                if (syncing || tabs.SelectedIndex < 0) return;
                dynamic sheet = app.ActiveWorkbook.SheetList[tabs.SelectedIndex];
                sheet.Activate();
            };
            timer.Tick += (s, e) => { if (app.Changes != shownChanges) Show_Workbook(); };
            timer.Start();
            Show_Workbook();
        }

        Excel.Worksheet Sheet => app.ActiveSheet as Excel.Worksheet;

        Excel.Range Cell(int row, int col) => Sheet.Cells[row + 1, col + 1];

        /// <summary>The cells selected in the grid, as first row, first column, last row, last column (from 1).</summary>
        int[] Grid_Selection()
        {
            IEnumerable<DataGridViewCell> cells = grid.SelectedCells.Cast<DataGridViewCell>();
            if (!cells.Any()) return null;
            return new[] { cells.Min(c => c.RowIndex) + 1, cells.Min(c => c.ColumnIndex) + 1, cells.Max(c => c.RowIndex) + 1, cells.Max(c => c.ColumnIndex) + 1 };
        }

        /// <summary>The user's selection in the grid becomes the host's selection.</summary>
        void Select_In_Sheet()
        {
            int[] box = Grid_Selection();
            if (syncing || Sheet == null || box == null) return;
            Sheet.get_Range(Sheet.Cells[box[0], box[1]], Sheet.Cells[box[2], box[3]]).Select();
        }

        /// <summary>Redraws the tabs, the cells, the selection and the charts after the workbook changed.</summary>
        void Show_Workbook()
        {
            shownChanges = app.Changes;
            syncing = true;
            Excel.Workbook book = app.ActiveWorkbook;
            Text = book.Name + " - Excel stand-in";

            List<string> names = book.SheetList.Select(s => (string)((dynamic)s).Name).ToList();
            if (!names.SequenceEqual(tabs.TabPages.Cast<TabPage>().Select(p => p.Text)))
            {
                tabs.TabPages.Clear();
                foreach (string name in names) tabs.TabPages.Add(name);
            }
            tabs.SelectedIndex = book.SheetList.IndexOf(app.ActiveSheet);

            Excel.Worksheet sheet = Sheet;
            grid.Visible = sheet != null;
            if (sheet != null)
            {
                for (int c = 0; c < cCols; c++)
                    grid.Columns[c].Width = (int)(sheet.XL.Column(c + 1).Width * 7 + 5);
                // A range that the add-in selected is shown, and scrolled to.
                Excel.Range sel = app.Selection;
                int[] box = { sel.Row, sel.Column, sel.Row + sel.Rows.Count - 1, sel.Column + sel.Columns.Count - 1 };
                if (sheet != shownSheet || Grid_Selection() == null || !box.SequenceEqual(Grid_Selection()))
                {
                    if (box[0] <= cRows && box[1] <= cCols) grid.CurrentCell = grid[box[1] - 1, box[0] - 1];
                    grid.ClearSelection();
                    for (int r = box[0]; r <= Math.Min(box[2], cRows); r++)
                        for (int c = box[1]; c <= Math.Min(box[3], cCols); c++)
                            grid[c - 1, r - 1].Selected = true;
                }
                grid.Invalidate();
            }
            shownSheet = sheet;

            StringBuilder text = new StringBuilder();
            if (sheet == null) Describe(app.ActiveChart, text);
            else foreach (Excel.Shape shape in sheet.Shapes) Describe(shape.Chart, text);
            charts.Text = text.ToString();
            syncing = false;
        }

        void Describe(Excel.Chart chart, StringBuilder text)
        {
            text.AppendLine("Chart " + chart.Name + " (" + chart.ChartType + ") " + chart.ChartTitle.Text);
            foreach (Excel.Series series in chart.SeriesList)
            {
                string name = series.Name.StartsWith("=") ? Convert.ToString(app.Evaluate(series.Name.Substring(1))) : series.Name;
                string values = Convert.ToString(series.Values).TrimStart('=');
                ClosedXML.Excel.IXLRange points = app.ActiveWorkbook.XL.Range(values);
                text.AppendLine("    series \"" + name + "\": " + points.RowCount() * points.ColumnCount() + " points");
            }
        }
    }
}
