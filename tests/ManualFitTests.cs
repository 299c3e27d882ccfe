using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn.Tests
{
    public class ManualFitTests
    {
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
            addIn.Fill("A1", "y=p1*exp(-p2*x1)");
            addIn.Fill("B1", X);
            addIn.Fill("C1", X.Select(x => (object)(30 * Math.Exp(-0.1 * (double)x))).ToArray());
            addIn.Click("button_Navi1");
        }

        internal static void Save_And_Fit(AddIn addIn)
        {
            addIn.Save("A1", "button_eq_00");
            addIn.Save("B1:B8", "button_x_01");
            addIn.Save("C1:C8", "button_y_02");
            addIn.Click("button_FitStart");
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
                Assert.Equal(new[] { "=FitData1!C11:C18", "=FitData1!C23:C72" }, chart.SeriesList.Select(s => (string)s.Values));
                // The fit curve is a formula of the parameter cells.
                Assert.Equal("=C3*exp(-C4*B23)", fit.Cells[23, 3].Formula);
                Assert.Equal("Fit Start", AddIn.Find<Button>(addIn.ControlPanel, "button_FitStart").Text);
            }
        }
    

        [Fact]
        public void A_selection_that_does_not_fit_keeps_save_disabled_and_a_broken_equation_stops_the_fit()
        {
            using (AddIn addIn = Exponential_Data())
            {
                addIn.Fill("D1", "y=p1*exp(-p2*x1");
                addIn.Select("A1");
                AddIn.Until(() => AddIn.Find<Button>(addIn.ControlPanel, "button_eq_00").Enabled, "the equation's save");
                Assert.False(AddIn.Find<Button>(addIn.ControlPanel, "button_x_01").Enabled);

                addIn.Save("D1", "button_eq_00");
                addIn.Save("B1:B8", "button_x_01");
                addIn.Save("C1:C8", "button_y_02");
                addIn.Click("button_FitStart");
                Assert.Equal(new[] { "Equation Syntax Error." }, addIn.Messages);
                Assert.Equal(1, addIn.App.ActiveWorkbook.Worksheets.Count);
            }
        }

        [Fact]
        public void Stop_Fitting_ends_a_running_fit_without_a_report()
        {
            using (AddIn addIn = Exponential_Data())
            {
                Button fitStart = AddIn.Find<Button>(addIn.ControlPanel, "button_FitStart");
                Timer stop = new Timer { Interval = 50 };
                stop.Tick += (s, e) => { stop.Stop(); Assert.Equal("Stop Fitting", fitStart.Text); AddIn.Click(fitStart); };
                addIn.Save("A1", "button_eq_00");
                addIn.Save("B1:B8", "button_x_01");
                addIn.Save("C1:C8", "button_y_02");
                stop.Start();
                addIn.Click("button_FitStart");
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
                addIn.Fill("B1", "x", 1.0, 2.0, 5.0, 10.0, 20.0, 50.0);
                // The first sample is not exact, so its fit is the weighted least-squares one.
                addIn.Fill("C1", "first", 2.1, 3.1, 5.1, 6.0, 7.1, 7.4);
                addIn.Fill("D1", "second", 10.0 / 6, 20.0 / 7, 5.0, 100.0 / 15, 8.0, 500.0 / 55);
                addIn.Fill("E1", "w", 1.0, 1.0, 2.0, 2.0, 1.0, 1.0);
                addIn.Click("button_Navi1");
                addIn.Save("A1", "button_eq_00");
                addIn.Save("B2:B7", "button_x_01");
                addIn.Save("C2:D7", "button_y_02");
                addIn.Save("C1:D1", "button_Label_03");
                addIn.Save("E2:E7", "button_Weight_04");
                addIn.Click("button_FitStart");

                Excel.Worksheet fit = addIn.Worksheet("FitData1");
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
                addIn.Fill("D1", "y=p1*exp(-2*p2*x1)");
                addIn.Fill("E1", X.Select(x => (object)(30 * Math.Exp(-0.2 * (double)x))).ToArray());
                Assert.False(AddIn.Find<Button>(addIn.ControlPanel, "button_DS_Add").Enabled);
                addIn.Click("checkBox_Global");
                addIn.Save("A1", "button_eq_00");
                addIn.Save("B1:B8", "button_x_01");
                addIn.Save("C1:C8", "button_y_02");
                addIn.Click("button_DS_Add");
                addIn.Click("button_DS_Add");
                TabControl tabs = AddIn.Find<TabControl>(addIn.ControlPanel, "nm");
                Assert.Equal(new[] { "DataSet 1", "DataSet 2", "DataSet 3" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                addIn.Click("button_DS_Delete ");
                Assert.Equal(2, tabs.TabPages.Count);
                tabs.SelectedIndex = 1;
                AddIn.Click(tabs);
                addIn.Save("D1", "button_eq_00");
                addIn.Save("B1:B8", "button_x_01");
                addIn.Save("E1:E8", "button_y_02");
                addIn.Click("button_FitStart");

                Excel.Worksheet fit = addIn.Worksheet("FitData1");
                Assert.Equal("y=p1*exp(-2*p2*x1)", fit.Cells[1, 6].Value);
                Assert.Equal(30, addIn.Number(fit, 3, 3), 4);
                Assert.Equal(0.1, addIn.Number(fit, 4, 3), 6);
            }
        }

        [Fact]
        public void Saved_range_labels_select_their_range_clear_forgets_them_and_radio_buttons_turn_the_direction()
        {
            using (AddIn addIn = Exponential_Data())
            {
                addIn.Save("B1:B8", "button_x_01");
                Label saved = AddIn.Find<Label>(addIn.ControlPanel, "lblRange_x_01");
                Assert.Equal("Sheet1!B1:B8", saved.Text);
                addIn.Select("A1");
                AddIn.Click(saved);
                Assert.Equal("B1:B8", ((Excel.Range)addIn.App.Selection).XL.RangeAddress.ToString());

                addIn.Click("button_Clear_rg");
                Assert.Single(addIn.Messages);
                Assert.Equal("", AddIn.Find<Label>(addIn.ControlPanel, "lblRange_x_01").Text);
                Assert.False(Fitting.bRgText_Saved[1, 0]);

                addIn.Fill("D1", 1.0);
                addIn.Fill("E1", 2.0);
                addIn.Click("radioButton2");
                Assert.False(Fitting.bDataIn_RowDirection);
                addIn.Save("C1:E1", "button_x_01");
                Assert.Equal(3, Fitting.totDpts[0]);
                addIn.Click("radioButton1");
                Assert.True(Fitting.bDataIn_RowDirection);
            }
        }
    }
}
