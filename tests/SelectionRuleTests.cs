/*
 * Calls Fitting's static selection checks directly on a fresh Excel workbook, without the add-in's
 * panes. Each test writes values into cells and selects a range. It asserts that Check_selection
 * accepts the selection, then asks Evaluate_selection whether the range suits the named button.
 * With save set, an accepted range is also stored in Fitting's static arrays, and later checks
 * compare against it, as a y range is compared against the saved x count.
 */
using System.Reflection;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn.Tests
{
    /// <summary>The field checks of Evaluate_selection on a sheet selection, and column names.</summary>
    public class SelectionRuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own application and
        /// workbook.
        /// </summary>
        readonly Excel.Application app = new Excel.Application();

        public SelectionRuleTests()
        {
            app.Workbooks.Add();
            // Fitting keeps its state in static fields; pointing it at this application and
            // resetting its values keeps one test's saves out of the next.
            Fitting.ExApp = app;
            Fitting.Intialize_Values();
            // In row direction each column is a sample and its points run down the rows; one test
            // switches this off.
            Fitting.bDataIn_RowDirection = true;
        }

        Excel.Worksheet Sheet => app.ActiveSheet;

        /// <summary>
        /// Writes a two-dimensional array into the sheet row by row from topLeft; a null leaves its
        /// cell empty.
        /// </summary>
        void Cells(string topLeft, object[,] values)
        {
            Excel.Range start = Sheet.Range[topLeft];
            for (int r = 0; r < values.GetLength(0); r++)
                for (int c = 0; c < values.GetLength(1); c++)
                    Sheet.Cells[start.Row + r, start.Column + c].Value = values[r, c];
        }

        bool Fits(string button, string address, bool save = false)
        {
            Sheet.Range[address].Select();
            Assert.True(Fitting.Check_selection());
            // Returns false for a range the button rejects; save decides whether an accepted range
            // is also stored.
            return Fitting.Evaluate_selection(button, save);
        }

        [Fact]
        public void Equation_cells_hold_one_y_line_at_most_one_f_line_and_integrals_in_order()
        {
            // Row 1 holds a valid y line, f line, I1 and I2 in A1:D1, then a second y line, a lone
            // I3, a y line using p9 and plain text; row 2 holds a y line followed by two f lines.
            Cells("A1", new object[,] { { "y=p1*x1+I1", "f=n1-p2", "I1=0:x1:0.1:p3*t1", "I2=0:1:0.1:t1", "y=p2", "I3=0:1:1:t1", "y=p9*x1", "note" },
                                        { "y=p1", "f=n1", "f=n1-1", null, null, null, null, null } });
            Assert.True(Fits("button_eq_00", "A1:D1", save: true));
            Assert.Equal("y=p1*x1+I1", Fitting.Eq[0]);
            Assert.Equal("f=n1-p2", Fitting.NREq[0]);
            Assert.Equal(1, Fitting.totNREq[0]);
            Assert.Equal(2, Fitting.totIntegralEq[0]);
            Assert.Equal("I2=0:1:0.1:t1", Fitting.IntegralEq[0, 1]);

            Assert.False(Fits("button_eq_00", "B1"));      // no y= line
            Assert.False(Fits("button_eq_00", "A1:E1"));   // two y= lines
            Assert.False(Fits("button_eq_00", "A2:C2"));   // two f= lines
            Assert.False(Fits("button_eq_00", "F1"));      // I3 without I1 and I2
            Assert.False(Fits("button_eq_00", "G1"));      // only p1 to p8
            Assert.False(Fits("button_eq_00", "A2:B3"));   // empty cells are no equation lines
            Assert.False(Fits("button_eq_00", "H1"));      // nor is other text
        }

        [Fact]
        public void Data_fields_check_shape_numbers_and_counts_against_x()
        {
            // A header row of sample labels sits over three rows of numbers, with text in B4.
            Cells("A1", new object[,] { { "s1", "s2", "s3" }, { 1.0, 2.0, 3.0 }, { 2.0, 4.0, 5.0 }, { 3.0, "n/a", 7.0 } });
            Assert.False(Fits("button_y_02", "B2:B4"));       // no x saved yet
            Assert.False(Fits("button_x_01", "A2:B3"));       // two columns
            Assert.False(Fits("button_x_01", "B2:B4"));       // text among the numbers
            Assert.True(Fits("button_x_01", "A2:A4", save: true));
            Assert.Equal(3, Fitting.totDpts[0]);

            Assert.False(Fits("button_y_02", "C2:C3"));       // fewer points than x
            // A valid y range checked without save leaves nothing stored; C2:C4 is then saved, and
            // its third point is 7.0.
            Assert.True(Fits("button_y_02", "A2:A4"));
            Assert.True(Fits("button_y_02", "C2:C4", save: true));
            Assert.Equal(7.0, Fitting.Yval[0, 0, 2]);

            Assert.False(Fits("button_Label_03", "A1:B1"));   // one label per sample
            Assert.False(Fits("button_Label_03", "A2"));      // a number is no label
            Assert.True(Fits("button_Label_03", "C1", save: true));
            Assert.Equal("s3", Fitting.YSample[0, 0]);

            Assert.False(Fits("button_Weight_04", "C2:C3"));  // one weight per point
            Assert.True(Fits("button_Weight_04", "C2:C4", save: true));
            // Wt[0,1] is the second weight, from C3.
            Assert.Equal(5.0, Fitting.Wt[0, 1]);
            // The saved address and sheet name sit under index 4, the number at the end of
            // button_Weight_04.
            Assert.Equal("C2:C4", Fitting.RgText_Saved[4, 0]);
            Assert.Equal("Sheet1", Fitting.RgText_Sheet_Saved[4, 0]);
        }

        [Fact]
        public void In_column_direction_points_run_along_a_row_and_samples_down()
        {
            Fitting.bDataIn_RowDirection = false;
            Cells("A1", new object[,] { { 1.0, 2.0, 3.0 }, { 5.0, 6.0, 7.0 }, { 8.0, 9.0, 10.0 } });
            // In column direction x must lie along one row, so a column of three cells is refused.
            Assert.False(Fits("button_x_01", "A1:A3"));
            Assert.True(Fits("button_x_01", "A1:C1", save: true));
            // Two rows give two samples; Yval[0,1,1] is the second sample's second point, B3,
            // which holds 9.0.
            Assert.True(Fits("button_y_02", "A2:C3", save: true));
            Assert.Equal(2, Fitting.totSamples);
            Assert.Equal(9.0, Fitting.Yval[0, 1, 1]);
        }

        [Fact]
        public void Column_names_past_Z_have_two_letters()
        {
            // GetColText is private and static, so it is reached by reflection; it takes a 1-based
            // column number, and 27 gives the first two-letter name.
            MethodInfo getColText = typeof(Fitting).GetMethod("GetColText", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal("Z", getColText.Invoke(null, new object[] { 26 }));
            Assert.Equal("AA", getColText.Invoke(null, new object[] { 27 }));
            Assert.Equal("AZ", getColText.Invoke(null, new object[] { 52 }));
            Assert.Equal("BA", getColText.Invoke(null, new object[] { 53 }));
        }
    }
}
