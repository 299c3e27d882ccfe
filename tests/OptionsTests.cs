/*
 * Drives the Options pane through its controls and checks that series styles, number boxes, the
 * chart location box and pane positions reach the stored settings, survive a restart and return to
 * their defaults. Each restart test lets the first add-in end and reloads
 * Properties.Settings.Default from disk. It then builds a new AddIn with resetSettings: false, so
 * the second add-in starts from what the first one saved rather than from defaults.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Puts the text in the box and then runs the protected Control.OnKeyUp through reflection
        /// with an Enter key, so the box's KeyUp handlers run as if the user had typed the value
        /// and pressed Enter.
        /// </summary>
        static void Key_Up(TextBox box, string text)
        {
            box.Text = text;
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>
        /// Tab page i of the Options pane's main tab control; the tests use page 0 for series
        /// styles and page 1 for pane positions, and each page has its own Default button.
        /// </summary>
        static TabPage Main_Tab(AddIn addIn, int i) => AddIn.Find<TabControl>(addIn.Options, "tabControl_Main").TabPages[i];

        [Fact]
        public void Series_styles_are_saved_restored_used_by_the_next_chart_and_reset()
        {
            using (AddIn addIn = ManualFitTests.Exponential_Data())
            {
                AddIn.Find<ComboBox>(addIn.Options, "cb_Symbol_00").SelectedIndex = 2;
                // The line colour box ending in 01 drives LineColor[0], which the chart draws on
                // its second series, as the asserts below show.
                AddIn.Find<ComboBox>(addIn.Options, "cb_Color_Line_01").SelectedIndex = 5;
                ManualFitTests.Save_And_Fit(addIn);
                Excel.Chart chart = addIn.Worksheet("FitData1").Shapes.Single().Chart;
                Assert.Equal(Excel.XlMarkerStyle.xlMarkerStyleSquare, chart.SeriesList[0].MarkerStyle);
                Assert.Equal(ColorTranslator.ToOle(Color.Red), chart.SeriesList[1].Border.Color);
            }
            // Rereads the settings that the disposed add-in left saved, so the next add-in sees
            // them.
            Properties.Settings.Default.Reload();
            using (AddIn addIn = new AddIn(resetSettings: false))
            {
                Assert.Equal(2, AddIn.Find<ComboBox>(addIn.Options, "cb_Symbol_00").SelectedIndex);
                Assert.Equal(Color.Red, Option_UserControl.LineColor[0]);
                // Default on the first tab puts the combo back to index 0, rewrites the stored
                // series string and resets the static MarkerStyle table.
                AddIn.Click(AddIn.Find<Button>(Main_Tab(addIn, 0), "button_Default"));
                Assert.Equal(0, AddIn.Find<ComboBox>(addIn.Options, "cb_Symbol_00").SelectedIndex);
                Assert.Equal("0:8:0:0:0:1.0:0:0:1.0:0:", Properties.Settings.Default.ExChart_Series0);
                Assert.Equal(Excel.XlMarkerStyle.xlMarkerStyleCircle, Option_UserControl.MarkerStyle[0]);
            }
        }

        [Fact]
        public void Size_and_weight_boxes_store_only_numbers_read_in_the_users_locale()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under de-DE a ',' marks decimals; the finally block restores the thread's culture so
            // later tests parse as before.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (AddIn addIn = new AddIn())
                {
                    // The stored "1.0" weights read as 1 where ',' marks decimals.
                    Assert.Equal(1.0, Option_UserControl.LineWeight[0]);
                    // An empty box and then "5,5", which is no whole number, are both turned away,
                    // so MarkerSize[0] keeps 8.
                    Key_Up(AddIn.Find<TextBox>(addIn.Options, "txt_Size_Symbol"), "");
                    Key_Up(AddIn.Find<TextBox>(addIn.Options, "txt_Size_Symbol"), "5,5");
                    Key_Up(AddIn.Find<TextBox>(addIn.Options, "txt_Weight_Line"), "2,5");
                    Assert.Equal(8, Option_UserControl.MarkerSize[0]);
                    Assert.Equal(2.5, Option_UserControl.LineWeight[0]);
                    // The stored string keeps '.' as its decimal mark whatever the culture, and
                    // only the line weight part changes from 1.0 to 2.5.
                    Assert.Equal("0:8:0:0:0:1.0:0:0:2.5:0:", Properties.Settings.Default.ExChart_Series0);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Chart_location_checkbox_is_saved_and_puts_the_next_chart_on_its_own_sheet()
        {
            using (AddIn addIn = new AddIn())
                AddIn.Click(AddIn.Find<CheckBox>(addIn.Options, "checkBox_ChartLocation"));
            Properties.Settings.Default.Reload();
            using (AddIn addIn = ManualFitTests.Exponential_Data(resetSettings: false))
            {
                Assert.True(AddIn.Find<CheckBox>(addIn.Options, "checkBox_ChartLocation").Checked);
                ManualFitTests.Save_And_Fit(addIn);
                // With the box checked, the chart goes to its own chart sheet, Graph-1, instead of
                // onto FitData1, and it still holds both the data series and the fit series.
                Assert.Empty(addIn.Worksheet("FitData1").Shapes);
                Excel.Chart chart = addIn.App.ActiveWorkbook.Charts["Graph-1"];
                Assert.Equal(2, chart.SeriesList.Count);
            }
        }

        [Fact]
        public void Window_positions_are_saved_for_the_next_start_and_reset()
        {
            using (AddIn addIn = new AddIn())
            {
                Key_Up(AddIn.Find<TextBox>(addIn.Options, "txt_WP0"), "400");
                // "x" is no number and is not stored, so Options keeps its top of 120 after the
                // restart.
                Key_Up(AddIn.Find<TextBox>(addIn.Options, "txt_WP5"), "x");
            }
            Properties.Settings.Default.Reload();
            using (AddIn addIn = new AddIn(resetSettings: false))
            {
                Assert.Equal(400, addIn.App.CommandBars["Control Panel"].Left);
                Assert.Equal(120, addIn.App.CommandBars["Options"].Top);
                // Default on the second tab writes 830 back into the box and saves it, as the
                // reload below shows.
                AddIn.Click(AddIn.Find<Button>(Main_Tab(addIn, 1), "button_Default"));
                Assert.Equal("830", AddIn.Find<TextBox>(addIn.Options, "txt_WP0").Text);
            }
            Properties.Settings.Default.Reload();
            Assert.Equal(830, Properties.Settings.Default.CtrlPanelPos_x);
        }
    }
}
