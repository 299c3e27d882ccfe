/*
 * Runs each of the six tutorials from the Control Panel as a user would. It opens the tutorial,
 * checks the example sheet against Fitting's example tables, waits for each block the tutorial
 * highlights in yellow, saves it with the matching button and starts the fit. Steps and
 * SaveButtons together set the order: block k of a tutorial is saved with SaveButtons[k mod the
 * number of fields per data set]. Other tests stop a running tutorial fit, and edit a tutorial
 * cell to get a warning.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn.Tests
{
    public class TutorialTests
    {
        /// <summary>Each tutorial's blinking blocks, in the order it asks for them, data set after data set.</summary>
        static readonly string[][] Steps =
        {
            new[] { "B2", "D3:D9", "E3:E9", "E2" },
            new[] { "B2", "D3:D18", "E3:E18", "E2", "C3:C18" },
            new[] { "B2", "D3:D9", "E3:H9", "E2:H2" },
            new[] { "B2:B3", "D3:D12", "E3:E12", "E2" },
            new[] { "B2:B3", "D3:D12", "E3:E12", "E2", "B13:B14", "D14:D23", "E14:E23", "E13",
                    "B24:B25", "D25:D34", "E25:E34", "E24", "B35:B36", "D36:D45", "E36:E45", "E35" },
            new[] { "B2:B3", "D3:D12", "E3:E12", "E2" },
        };

        /// <summary>
        /// One button per field, in the order a data set is entered; the index matches each
        /// button's number suffix.
        /// </summary>
        static readonly string[] SaveButtons = { "button_eq_00", "button_x_01", "button_y_02", "button_Label_03", "button_Weight_04" };

        static AddIn Open_Tutorial(int n)
        {
            AddIn addIn = new AddIn();
            // Clicks, for example, button_Navi2_00 for n 0 or button_Navi7_05 for n 5, then
            // button_Navi2.
            addIn.Click("button_Navi" + (n + 2) + "_0" + n);
            addIn.Click("button_Navi2");
            return addIn;
        }

        /// <summary>The sheet holds row n of the example tables that Initialize_Tutorial_Variables filled.</summary>
        internal static void Check_Example_Sheet(Excel.Worksheet sheet, int n)
        {
            // The title tables end at the first null entry.
            for (int i = 0; Fitting.Title_Example[n, i] != null; i++)
                Assert.Equal(Fitting.Title_Example[n, i], sheet.Cells[Fitting.Title_Row_Example[n, i], Fitting.Title_Col_Example[n, i]].Value);
            Assert.Equal(Fitting.Col_Wd_Example[n, 1], sheet.Cells[1, 2].ColumnWidth);
            Excel.Range firstBorder = sheet.Range[Fitting.Border_Rg_Example[n, 0]];
            // The first bordered range must have a thin left border, read through the range's XL
            // cell.
            Assert.Equal(ClosedXML.Excel.XLBorderStyleValues.Thin, firstBorder.XL.FirstCell().Style.Border.LeftBorder);
            // There are up to eight data columns per example; a row of 0 in a table means that
            // column has no block of that kind.
            for (int j = 0; j < 8; j++)
            {
                for (int i = 0; Fitting.Eq_Data_Row_Example[n, j] != 0 && Fitting.eq_Example[n, i, j] != null; i++)
                    Assert.Equal(Fitting.eq_Example[n, i, j], sheet.Cells[Fitting.Eq_Data_Row_Example[n, j] + i, Fitting.Eq_Data_Col_Example[n, j]].Value);
                for (int i = 0; i < Fitting.DataPnts_Example[n, j]; i++)
                {
                    if (Fitting.x_Data_Row_Example[n, j] != 0)
                        Assert.Equal(Fitting.x_Example[n, i, j], sheet.Cells[Fitting.x_Data_Row_Example[n, j] + i, Fitting.x_Data_Col_Example[n, j]].Value);
                    if (Fitting.y_Data_Row_Example[n, j] != 0)
                        Assert.Equal(Fitting.y_Example[n, i, j], sheet.Cells[Fitting.y_Data_Row_Example[n, j] + i, Fitting.y_Data_Col_Example[n, j]].Value);
                }
            }
        }

        /// <summary>Saves each blinking block with the button the tutorial asks for, adding the global tutorial's data sets.</summary>
        static void Follow_Steps(AddIn addIn, int n)
        {
            // For n 1 there are five fields per data set, adding the weights in C3:C18; the others
            // have four.
            int fields = n == 1 ? 5 : 4;
            for (int step = 0; step < Steps[n].Length; step++)
            {
                string block = Steps[n][step];
                Excel.Range first = addIn.Sheet.Range[block][1, 1];
                // Waits until the block's first cell turns yellow, the sign that the tutorial now
                // asks for that block.
                AddIn.Until(() => ColorTranslator.FromOle((int)first.Interior.Color) == Color.Yellow, block + " blinking");
                addIn.Save(block, SaveButtons[step % fields]);
                // In the global tutorial another data set is added after each label step but the
                // last, at steps 3, 7 and 11. The global box is ticked only once, before the first
                // addition, so the tutorial ends with four data sets.
                if (n == 4 && step % fields == 3 && step < Steps[n].Length - 1)
                {
                    if (step == 3) addIn.Click("checkBox_Global");
                    addIn.Click("button_DS_Add");
                }
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        public void Tutorial_fills_its_sheet_leads_through_the_saves_and_fits(int n)
        {
            using (AddIn addIn = Open_Tutorial(n))
            {
                Assert.Equal("Example_" + (n + 1), addIn.Sheet.Name);
                Check_Example_Sheet(addIn.Sheet, n);
                // For n 1 the tutorial also fills C3 with a weight of 10.
                if (n == 1) Assert.Equal(10.0, addIn.Sheet.Range["C3"].Value);

                Follow_Steps(addIn, n);
                addIn.Click("button_FitStart");

                Assert.Contains("Tutorial finished", AddIn.Find<RichTextBox>(addIn.ControlPanel, "RichTextBox1").Text);
                Excel.Worksheet fit = addIn.Worksheet("FitData1");
                Assert.IsType<double>(fit.Cells[3, 3].Value);
                // Cell (8,3) of FitData1 is read as the fit's R^2 and must exceed 0.9.
                Assert.True(addIn.Number(fit, 8, 3) > 0.9, "R^2 of the fit");
                Assert.Empty(addIn.Messages);
            }
        }

        [Fact]
        public void Stop_Fitting_in_a_tutorial_says_so_and_goes_back_to_the_start_page()
        {
            using (AddIn addIn = Open_Tutorial(5))
            {
                Follow_Steps(addIn, 5);
                Button fitStart = AddIn.Find<Button>(addIn.ControlPanel, "button_FitStart");
                // The timer fires while the first click is still fitting and clicks Fit Start
                // again to interrupt it; stopping itself in the tick keeps it to one extra click.
                Timer stop = new Timer { Interval = 1 };
                stop.Tick += (s, e) => { stop.Stop(); AddIn.Click(fitStart); };
                stop.Start();
                AddIn.Click(fitStart);
                Assert.Equal(new[] { "CurveFitting Interrupted.Going Back to Start Page." }, addIn.Messages);
                Assert.Contains("six tutorials", AddIn.Find<RichTextBox>(addIn.ControlPanel, "RichTextBox1").Text);
                // The interrupted fit leaves the workbook with two worksheets.
                Assert.Equal(2, addIn.App.ActiveWorkbook.Worksheets.Count);

                // A later Fit Start fits again.
                addIn.App.ActiveWorkbook.Worksheets.Add();
                // Fitting works again after the interruption, and FitData1 C3 comes out at 30 to
                // four places.
                ManualFitTests.Open_Exponential_Data(addIn);
                ManualFitTests.Save_And_Fit(addIn);
                Assert.Equal(30, addIn.Number(addIn.Worksheet("FitData1"), 3, 3), 4);
            }
        }

        [Fact]
        public void Changed_tutorial_cells_give_a_warning()
        {
            using (AddIn addIn = Open_Tutorial(0))
            {
                addIn.Sheet.Range["B2"].Value = "p1*exp(-p2*x1)";
                // Selecting the changed cell makes the add-in compare the tutorial sheet with its
                // example and warn.
                addIn.Select("B2");
                AddIn.Until(() => addIn.Messages.Count > 0, "the warning");
                Assert.StartsWith("Values in the Current Tutorial Excel Sheet are modified.", addIn.Messages[0]);
            }
        }
    }
}
