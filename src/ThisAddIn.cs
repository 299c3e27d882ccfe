using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace CurveFitter_ExcelAddIn
{
    /// <summary>
    /// The add-in as the host loads it: the host sets Application and raises Startup, which opens
    /// the Control Panel, Help and Options as floating task panes at their saved positions.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        public Excel.Application Application;
        public Microsoft.Office.Tools.CustomTaskPane TaskPane;   // Control Panel
        public Microsoft.Office.Tools.CustomTaskPane TaskPane2;  // Help
        public Microsoft.Office.Tools.CustomTaskPane TaskPane3;  // Options

        public ThisAddIn()
        {
            this.Startup += new EventHandler(ThisAddIn_Startup);
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            // The panes' constructors reach the host through Globals, so it is set first.
            Globals.ThisAddIn = this;

            TaskPane = Add_TaskPane(new UserControl1(), "Control Panel", Properties.Settings.Default.CtrlPanelPos_x, Properties.Settings.Default.CtrlPanelPos_y);
            TaskPane2 = Add_TaskPane(new Help_UserControl(), "Help", Properties.Settings.Default.Help_x, Properties.Settings.Default.Help_y);
            TaskPane3 = Add_TaskPane(new Option_UserControl(), "Options", Properties.Settings.Default.Option_x, Properties.Settings.Default.Option_y);
        }

        private Microsoft.Office.Tools.CustomTaskPane Add_TaskPane(UserControl control, string title, int x, int y)
        {
            Microsoft.Office.Tools.CustomTaskPane pane = this.CustomTaskPanes.Add(control, title);
            pane.DockPosition = Office.MsoCTPDockPosition.msoCTPDockPositionFloating;
            pane.Width = 520;
            pane.Height = 620;
            pane.Visible = true;
            // A floating pane is placed through the command bar that bears its title.
            Application.CommandBars[title].Left = x;
            Application.CommandBars[title].Top = y;
            return pane;
        }
    }

    internal sealed partial class Globals
    {
        internal static ThisAddIn ThisAddIn;
    }
}
