/*
 * Each test drives the add-in as a user would. It fills cells of a fresh workbook, opens the
 * Control Panel with button_Navi1, selects ranges and presses the save buttons, then starts the
 * fit and reads the FitData1 sheet that the fit adds. Open_Exponential_Data and Save_And_Fit hold
 * the layout most tests share: the equation in A1, x in B1:B8 and y in C1:C8. Every test saves the
 * equation, then x, then y, before it starts the fit, and several also read the static state of
 * Fitting directly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn.Tests
{
    public class ManualFitTests
    {
        /// <summary>
        /// Eight x values, spaced unevenly up to 20; the B1:B8 and C1:C8 ranges saved below depend
        /// on this length.
        /// </summary>
        static readonly object[] X = { 0.0, 2.0, 4.0, 6.0, 8.0, 10.0, 14.0, 20.0 };

        /// <summary>Data made from y=30*exp(-0.1*x1), its equation, and the Control Panel opened.</summary>
        internal static AddIn Exponential_Data(bool resetSettings = true)
        {
            AddIn addIn = new AddIn(resetSettings);
            Open_Exponential_Data(addIn);
            return addIn;
        }

        internal static void Open_Exponential_Data(AddIn addIn)
        {
            // The y column is 30*exp(-0.1*x), e.g. x=10 gives 30/e, about 11.04, so an exact fit
            // must return p1=30 and p2=0.1.
            addIn.Fill("A1", "y=p1*exp(-p2*x1)");
            addIn.Fill("B1", X);
            addIn.Fill("C1", X.Select(x => (object)(30 * Math.Exp(-0.1 * (double)x))).ToArray());
            addIn.Click("button_Navi1");
        }

        /// <summary>
        /// Assumes Open_Exponential_Data's layout and an open Control Panel; the click on
        /// button_FitStart comes only after all three ranges are saved.
        /// </summary>
        internal static void Save_And_Fit(AddIn addIn)
        {
            addIn.Save("A1", "button_eq_00");
            addIn.Save("B1:B8", "button_x_01");
            addIn.Save("C1:C8", "button_y_02");
            addIn.Click("button_FitStart");
        }

        /// <summary>Types the equation lines down A, x down B and y down C of a new workbook, saves them from the Control Panel and fits within ms.</summary>
        static AddIn Fit(object[] equation, object[] x, object[] y, int ms)
        {
            AddIn addIn = new AddIn();
            addIn.Fill("A1", equation);
            addIn.Fill("B1", x);
            addIn.Fill("C1", y);
            addIn.Click("button_Navi1");
            // One equation line saves as the single cell A1 and several as a column range, e.g.
            // the three lines of the Newton-Raphson test give A1:A3.
            addIn.Save(equation.Length == 1 ? "A1" : "A1:A" + equation.Length, "button_eq_00");
            addIn.Save("B1:B" + x.Length, "button_x_01");
            addIn.Save("C1:C" + y.Length, "button_y_02");
            addIn.Fit_Within(ms);
            return addIn;
        }

        [Fact]
        public void Saved_equation_x_and_y_fit_to_a_FitData_sheet_with_a_chart()
        {
            using (AddIn addIn = Exponential_Data())
            {
                Save_And_Fit(addIn);

                Excel.Worksheet fit = addIn.Worksheet("FitData1");
                Assert.Equal("y=p1*exp(-p2*x1)", fit.Cells[1, 3].Value);
                Assert.Equal(30, addIn.Number(fit, 3, 3), 4);
                Assert.Equal(0.1, addIn.Number(fit, 4, 3), 6);
                Assert.Equal(1, addIn.Number(fit, 8, 3), 6);
                Excel.Chart chart = fit.Shapes.Single().Chart;
                // The data's eight y values sit in C11:C18 and the fit curve's fifty points in
                // C23:C72, so the chart holds exactly these two series.
                Assert.Equal(new[] { "=FitData1!C11:C18", "=FitData1!C23:C72" }, chart.SeriesList.Select(s => (string)s.Values));
                // The fit curve is a formula of the parameter cells.
                Assert.Equal("=C3*exp(-C4*B23)", fit.Cells[23, 3].Formula);
                // After the fit the button shows its start label again.
                Assert.Equal("Fit Start", AddIn.Find<Button>(addIn.ControlPanel, "button_FitStart").Text);
            }
        }
    

        [Fact]
        public void A_selection_that_does_not_fit_keeps_save_disabled_and_a_broken_equation_stops_the_fit()
        {
            using (AddIn addIn = Exponential_Data())
            {
                // This equation lacks its closing parenthesis; the save accepts it and the fit
                // rejects it.
                addIn.Fill("D1", "y=p1*exp(-p2*x1");
                // With only A1 selected, the test waits for the equation's save to turn on and
                // then checks that the x save stays off.
                addIn.Select("A1");
                AddIn.Until(() => AddIn.Find<Button>(addIn.ControlPanel, "button_eq_00").Enabled, "the equation's save");
                Assert.False(AddIn.Find<Button>(addIn.ControlPanel, "button_x_01").Enabled);

                addIn.Save("D1", "button_eq_00");
                addIn.Save("B1:B8", "button_x_01");
                addIn.Save("C1:C8", "button_y_02");
                addIn.Click("button_FitStart");
                // The fit ends with the one syntax message, and the workbook still has only its
                // first sheet, so no FitData sheet was added.
                Assert.Equal(new[] { "Equation Syntax Error." }, addIn.Messages);
                Assert.Equal(1, addIn.App.ActiveWorkbook.Worksheets.Count);
            }
        }

        [Fact]
        public void An_exact_fit_ends_with_its_report()
        {
            using (AddIn addIn = Fit(new object[] { "y=p1*x1" }, X, X.Select(x => (object)(5 * (double)x)).ToArray(), 10000))
            {
                // y is exactly 5*x, so p1 must come out as 5, compared with no tolerance.
                Assert.Equal(5, addIn.Number(addIn.Worksheet("FitData1"), 3, 3));
            }
        }

        [Fact]
        public void A_long_equation_is_shortened_for_Evaluate_and_still_fits()
        {
            using (AddIn addIn = Exponential_Data())
            {
                // Past 255 characters once the parameters stand in it, the text is folded piece by
                // piece: the group at its start, then "2-p1*p2", a number before a product.
                addIn.Fill("D1", "y=(p1)*exp(-p2*x1)+2-p1*p2+p1*p2-2" + string.Concat(Enumerable.Repeat("+p1-p1+p2-p2", 4)));
                // The added terms cancel, both 2-p1*p2+p1*p2-2 and each +p1-p1+p2-p2, so the model
                // is still 30*exp(-0.1*x) and the fit must find the same p1 and p2 without a
                // message.
                addIn.Save("D1", "button_eq_00");
                addIn.Save("B1:B8", "button_x_01");
                addIn.Save("C1:C8", "button_y_02");
                addIn.Click("button_FitStart");

                Excel.Worksheet fit = addIn.Worksheet("FitData1");
                Assert.Equal(30, addIn.Number(fit, 3, 3), 4);
                Assert.Equal(0.1, addIn.Number(fit, 4, 3), 6);
                Assert.Empty(addIn.Messages);
            }
        }

        [Fact]
        public void Parameters_whose_terms_never_meet_get_the_least_squares_values_and_SDs()
        {
            // p1 and p2, p1 and p3, p2 and p4 never act on the same point, which leaves zeros in the
            // normal equations that the solve and the inversion for the SDs step round.
            using (AddIn addIn = Fit(new object[] { "y=p1*MAX(0,2-x1)+p2*MAX(0,1-ABS(x1-3.5))+p3*MAX(0,1-ABS(x1-2.5))+p4*MAX(0,3-x1)" },
                new object[] { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0 }, new object[] { 12.1, 7.0, 3.4, 1.6, 0.1, -0.1 }, 30000))
            {
                Excel.Worksheet fit = addIn.Worksheet("FitData1");
                // Points x=1..4 fix the parameters exactly: 0.5*p2=1.6 gives p2=3.2,
                // 0.5*p2+0.5*p3=3.4 gives p3=3.6, 0.5*p3+p4=7 gives p4=5.2 and p1+2*p4=12.1 gives
                // p1=1.7. x=5 and 6 touch no term, so their residuals 0.1 and -0.1 give
                // s=sqrt(0.02/2)=0.1, and p2=2*y4, for example, has SD 2*0.1=0.2.
                double[] p = { 1.7, 3.2, 3.6, 5.2 }, sd = { 0.360555, 0.2, 0.282843, 0.173205 };
                for (int i = 0; i < 4; i++)
                {
                    Assert.Equal(p[i], addIn.Number(fit, 3 + i, 3), 4);
                    Assert.Equal(sd[i], addIn.Number(fit, 8 + i, 3), 4);
                }
            }
        }

        [Fact]
        public void A_Newton_Raphson_root_on_a_flat_function_feeds_an_integral()
        {
            // MAX(1-n1,0) is flat at the first guess 1, which is a root; I1 is then 0.45*n1, the left
            // sums of t1*n1 over 0..1 in steps of 0.1.
            using (AddIn addIn = Fit(new object[] { "y=p1*I1+p2*x1", "f=MAX(1-n1,0)", "I1=0:1:0.1:t1*n1" }, X, X.Select(x => (object)(9 + 3 * (double)x)).ToArray(), 60000))
            {
                Excel.Worksheet fit = addIn.Worksheet("FitData1");
                // With I1=0.45, the constant 9 in the data needs p1=9/0.45=20, and the slope 3
                // gives p2.
                Assert.Equal(20, addIn.Number(fit, 3, 3), 4);
                Assert.Equal(3, addIn.Number(fit, 4, 3), 4);
            }
        }

        [Fact]
        public void Stop_Fitting_ends_a_running_fit_without_a_report()
        {
            using (AddIn addIn = Exponential_Data())
            {
                Button fitStart = AddIn.Find<Button>(addIn.ControlPanel, "button_FitStart");
                // This Windows Forms timer ticks on the UI thread, so the test needs the fit to
                // keep the message loop running. Stop is called first so the tick runs once; it
                // checks that the button reads Stop Fitting and then clicks it.
                Timer stop = new Timer { Interval = 50 };
                stop.Tick += (s, e) => { stop.Stop(); Assert.Equal("Stop Fitting", fitStart.Text); AddIn.Click(fitStart); };
                addIn.Save("A1", "button_eq_00");
                addIn.Save("B1:B8", "button_x_01");
                addIn.Save("C1:C8", "button_y_02");
                stop.Start();
                addIn.Click("button_FitStart");
                // The stopped fit leaves the workbook with its one sheet and the button back at
                // its start label.
                Assert.Equal(1, addIn.App.ActiveWorkbook.Worksheets.Count);
                Assert.Equal("Fit Start", fitStart.Text);
            }
        }

        [Fact]
        public void Samples_with_labels_and_weights_fit_each_sample()
        {
            using (AddIn addIn = new AddIn())
            {
                addIn.Fill("A1", "y=p1*x1/(p2+x1)");
                // Row 1 holds headers, so the x and y ranges saved below start at row 2.
                addIn.Fill("B1", "x", 1.0, 2.0, 5.0, 10.0, 20.0, 50.0);
                // The first sample is not exact, so its fit is the weighted least-squares one.
                addIn.Fill("C1", "first", 2.1, 3.1, 5.1, 6.0, 7.1, 7.4);
                // The second sample is exactly 10*x/(5+x), e.g. x=5 gives 50/10=5, so its fit must
                // return p1=10 and p2=5.
                addIn.Fill("D1", "second", 10.0 / 6, 20.0 / 7, 5.0, 100.0 / 15, 8.0, 500.0 / 55);
                addIn.Fill("E1", "w", 1.0, 1.0, 2.0, 2.0, 1.0, 1.0);
                addIn.Click("button_Navi1");
                addIn.Save("A1", "button_eq_00");
                addIn.Save("B2:B7", "button_x_01");
                addIn.Save("C2:D7", "button_y_02");
                addIn.Save("C1:D1", "button_Label_03");
                // Weights of 2 fall on x=5 and x=10; the first sample's parameters 7.8966 and
                // 2.8882 are checked only to 3 decimals.
                addIn.Save("E2:E7", "button_Weight_04");
                addIn.Click("button_FitStart");

                Excel.Worksheet fit = addIn.Worksheet("FitData1");
                // The labels from C1:D1 head the two result columns, 3 and 4.
                Assert.Equal("first", fit.Cells[2, 3].Value);
                Assert.Equal("second", fit.Cells[2, 4].Value);
                Assert.Equal(7.8966, addIn.Number(fit, 3, 3), 3);
                Assert.Equal(2.8882, addIn.Number(fit, 4, 3), 3);
                Assert.Equal(10, addIn.Number(fit, 3, 4), 3);
                Assert.Equal(5, addIn.Number(fit, 4, 4), 3);
                Assert.Equal(2.0, addIn.Number(fit, 13, 1));
            }
        }

        [Fact]
        public void Global_fit_adds_and_deletes_data_sets_and_fits_them_together()
        {
            using (AddIn addIn = Exponential_Data())
            {
                // Two samples in each data set; the second set's x runs from 4.
                object[] x2 = X.Select(x => (object)((double)x + 4)).ToArray();
                // D holds the first set at twice the size, 60*exp(-0.1*x).
                addIn.Fill("D1", X.Select(x => (object)(60 * Math.Exp(-0.1 * (double)x))).ToArray());
                addIn.Fill("E1", x2.Select(x => (object)(30 * Math.Exp(-0.2 * (double)x))).ToArray());
                addIn.Fill("F1", x2.Select(x => (object)(60 * Math.Exp(-0.2 * (double)x))).ToArray());
                addIn.Fill("G1", x2);
                // With p2=0.1 this second-set equation gives exp(-0.2*x), the decay of E and F, so
                // both sets share p2=0.1, while the first set's samples keep p1=30 and 60.
                addIn.Fill("H1", "y=p1*exp(-2*p2*x1)");
                // Adding a data set stays off until the global fit box is checked.
                Assert.False(AddIn.Find<Button>(addIn.ControlPanel, "button_DS_Add").Enabled);
                addIn.Click("checkBox_Global");
                addIn.Save("A1", "button_eq_00");
                addIn.Save("B1:B8", "button_x_01");
                addIn.Save("C1:D8", "button_y_02");
                // Two adds give three tabs, and one delete leaves two.
                addIn.Click("button_DS_Add");
                addIn.Click("button_DS_Add");
                TabControl tabs = AddIn.Find<TabControl>(addIn.ControlPanel, "nm");
                Assert.Equal(new[] { "DataSet 1", "DataSet 2", "DataSet 3" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                addIn.Click("button_DS_Delete ");
                Assert.Equal(2, tabs.TabPages.Count);
                // Selecting the second tab and clicking it makes the next three saves go to
                // DataSet 2.
                tabs.SelectedIndex = 1;
                AddIn.Click(tabs);
                addIn.Save("H1", "button_eq_00");
                addIn.Save("G1:G8", "button_x_01");
                addIn.Save("E1:F8", "button_y_02");
                addIn.Click("button_FitStart");

                Excel.Worksheet fit = addIn.Worksheet("FitData1");
                // The second set's results start at column 7: its equation is in row 1, and its
                // samples are in G and H.
                Assert.Equal("y=p1*exp(-2*p2*x1)", fit.Cells[1, 7].Value);
                Assert.Equal(30, addIn.Number(fit, 3, 3), 4);
                Assert.Equal(0.1, addIn.Number(fit, 4, 3), 6);
                Assert.Equal(60, addIn.Number(fit, 3, 4), 4);
                // Each set's fit curve starts at its own smallest x.
                Assert.Equal(0, addIn.Number(fit, 23, 2));
                Assert.Equal(4, addIn.Number(fit, 23, 6));
                // The legend keeps the four data series and none of the fit curves.
                var inLegend = typeof(Excel.Series).GetField("InLegend", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal(new[] { "=FitData1!C11:C18", "=FitData1!D11:D18", "=FitData1!G11:G18", "=FitData1!H11:H18" },
                    fit.Shapes.Single().Chart.SeriesList.Where(s => (bool)inLegend.GetValue(s)).Select(s => (string)s.Values));
            }
        }

        [Fact]
        public void Add_DataSet_stops_at_the_eighth_data_set_and_comes_back_after_a_delete()
        {
            using (AddIn addIn = Exponential_Data())
            {
                addIn.Click("checkBox_Global");
                // The first set plus seven adds make eight tabs, and then Add is disabled.
                for (int i = 0; i < 7; i++) addIn.Click("button_DS_Add");
                Assert.Equal(8, AddIn.Find<TabControl>(addIn.ControlPanel, "nm").TabPages.Count);
                Assert.False(AddIn.Find<Button>(addIn.ControlPanel, "button_DS_Add").Enabled);
                // One delete leaves seven sets, and the add after it goes through again.
                addIn.Click("button_DS_Delete ");
                addIn.Click("button_DS_Add");
            }
        }

        [Fact]
        public void Saved_range_labels_select_their_range_clear_forgets_them_and_radio_buttons_turn_the_direction()
        {
            using (AddIn addIn = Exponential_Data())
            {
                addIn.Save("B1:B8", "button_x_01");
                Label saved = AddIn.Find<Label>(addIn.ControlPanel, "lblRange_x_01");
                // A saved range is shown with its sheet name.
                Assert.Equal("Sheet1!B1:B8", saved.Text);
                // After A1 is selected, a click on the label selects the saved B1:B8 again.
                addIn.Select("A1");
                AddIn.Click(saved);
                Assert.Equal("B1:B8", ((Excel.Range)addIn.App.Selection).XL.RangeAddress.ToString());

                // Clearing shows one message, empties the label and resets the x save's flag,
                // bRgText_Saved[1, 0].
                addIn.Click("button_Clear_rg");
                Assert.Single(addIn.Messages);
                Assert.Equal("", AddIn.Find<Label>(addIn.ControlPanel, "lblRange_x_01").Text);
                Assert.False(Fitting.bRgText_Saved[1, 0]);

                // D1 and E1 get numbers, so C1:E1, with C1's y value, is a full row of three
                // cells.
                addIn.Fill("D1", 1.0);
                addIn.Fill("E1", 2.0);
                // radioButton2 clears bDataIn_RowDirection, and with it the three cells C1:E1
                // saved as x give totDpts[0] a count of 3.
                addIn.Click("radioButton2");
                Assert.False(Fitting.bDataIn_RowDirection);
                addIn.Save("C1:E1", "button_x_01");
                Assert.Equal(3, Fitting.totDpts[0]);
                // radioButton1 sets the row direction back.
                addIn.Click("radioButton1");
                Assert.True(Fitting.bDataIn_RowDirection);
            }
        }
    }
}
