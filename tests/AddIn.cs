using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CurveFitter_ExcelAddIn.Tests
{
    /// <summary>
    /// The add-in loaded as the host loads it, on a new workbook, with a user's hands: select
    /// cells, click controls, and answer every message box (recording its text) so none waits.
    /// </summary>
    sealed class AddIn : IDisposable
    {
        public readonly Excel.Application App = new Excel.Application();
        public readonly ThisAddIn Loaded = new ThisAddIn();
        public readonly List<string> Messages = new List<string>();
        readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 20 };

        public AddIn(bool resetSettings = true)
        {
            if (resetSettings) Properties.Settings.Default.Reset();
            App.Workbooks.Add();
            answerer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = DialogResult.Yes;
                }
            };
            answerer.Start();
            Loaded.Application = App;
            Loaded.OnStartup();
            Pump(100);
        }

        public UserControl ControlPanel => Loaded.TaskPane.Control;
        public UserControl Help => Loaded.TaskPane2.Control;
        public UserControl Options => Loaded.TaskPane3.Control;
        public Excel.Worksheet Sheet => App.ActiveSheet;

        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        public static void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Until(Func<bool> condition, string what, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < ms, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>A click as the user gives it, on an enabled control.</summary>
        public static void Click(Control control)
        {
            Assert.True(control.Enabled, control.Name + " is disabled");
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public void Click(string name) => Click(Find<Control>(ControlPanel, name));

        public void Select(string address) => Sheet.Range[address].Select();

        /// <summary>Selects the cells and waits, as the user does, for the panel to see them and light the save button.</summary>
        public void Save(string address, string button)
        {
            Select(address);
            Until(() => Fitting.RangeText == address && Find<Button>(ControlPanel, button).Enabled, button + " for " + address);
            Click(button);
        }

        /// <summary>Fills cells down from the top-left one, one value a row.</summary>
        public void Fill(string topLeft, params object[] values)
        {
            Excel.Range start = Sheet.Range[topLeft];
            for (int i = 0; i < values.Length; i++)
                Sheet.Cells[start.Row + i, start.Column].Value = values[i];
        }

        /// <summary>Presses Fit Start, and Stop Fitting when the fit still runs after ms, so a fit that never ends fails rather than hangs.</summary>
        public void Fit_Within(int ms)
        {
            Button fitStart = Find<Button>(ControlPanel, "button_FitStart");
            System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer { Interval = ms };
            stop.Tick += (s, e) => { stop.Stop(); Click(fitStart); };
            stop.Start();
            Click(fitStart);
            stop.Dispose();
        }

        public Excel.Worksheet Worksheet(string name) => App.ActiveWorkbook.Worksheets[name];

        public double Number(Excel.Worksheet sheet, int row, int col) => (double)sheet.Cells[row, col].Value;

        public void Dispose()
        {
            answerer.Dispose();
            foreach (Microsoft.Office.Tools.CustomTaskPane pane in Loaded.CustomTaskPanes)
            {
                pane.Visible = false;
                pane.Control.Dispose();
            }
        }
    }
}
