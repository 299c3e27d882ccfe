/*
 * Fills the help pane's example sheet, then saves its four data sets one by one on the Control
 * Panel as a global fit, and checks the fit's R^2 on FitData1.
 */
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn.Tests
{
    public class HelpExampleTests
    {
        [Fact]
        public void Fill_Sheet_writes_the_selected_example_and_it_fits_from_the_Control_Panel()
        {
            using (AddIn addIn = new AddIn())
            {
                AddIn.Click(AddIn.Find<Button>(addIn.Help, "button_FillExample"));
                Excel.Worksheet sheet = addIn.Sheet;
                Assert.Equal("Example_1", sheet.Name);
                TutorialTests.Check_Example_Sheet(sheet, 6);

                // A global fit of the example's four data sets, saved by hand.
                addIn.Click("button_Navi1");
                for (int ds = 0; ds < 4; ds++)
                {
                    // Each data set spans 11 rows. For ds=0 the equation is B2:B3, x is D3:D12 and
                    // y is E3:E12, and for ds=3 they start at row 35.
                    int row = 2 + 11 * ds;
                    addIn.Save("B" + row + ":B" + (row + 1), "button_eq_00");
                    addIn.Save("D" + (row + 1) + ":D" + (row + 10), "button_x_01");
                    addIn.Save("E" + (row + 1) + ":E" + (row + 10), "button_y_02");
                    // Global is checked once, after the first set is saved, and only three adds
                    // run, one between each pair of sets.
                    if (ds == 0) addIn.Click("checkBox_Global");
                    if (ds < 3) addIn.Click("button_DS_Add");
                }
                addIn.Click("button_FitStart");
                // R^2 about the mean of all four data sets.
                Assert.Equal(0.997802, addIn.Number(addIn.Worksheet("FitData1"), 12, 3), 6);
            }
        }
    }
}
