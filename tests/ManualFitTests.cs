using System;
using System.Linq;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn.Tests
{
    public class ManualFitTests
    {
        static readonly object[] X = { 0.0, 2.0, 4.0, 6.0, 8.0, 10.0, 14.0, 20.0 };

        /// <summary>Data made from y=30*exp(-0.1*x1), its equation, and the Control Panel opened.</summary>
        internal static AddIn Exponential_Data()
        {
            AddIn addIn = new AddIn();
            addIn.Fill("A1", "y=p1*exp(-p2*x1)");
            addIn.Fill("B1", X);
            addIn.Fill("C1", X.Select(x => (object)(30 * Math.Exp(-0.1 * (double)x))).ToArray());
            addIn.Click("button_Navi1");
            return addIn;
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
                Assert.Equal("Fit Start", AddIn.Find<System.Windows.Forms.Button>(addIn.ControlPanel, "button_FitStart").Text);
            }
        }
    }
}
