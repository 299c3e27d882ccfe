// Stand-in for the host: the task-pane runtime (Microsoft.Office.Tools). A custom task pane is
// shown as a floating window that holds the add-in's control.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools
{
    /// <summary>The add-in's base class: the host builds the add-in, then calls OnStartup.</summary>
    public class AddInBase
    {
        public CustomTaskPaneCollection CustomTaskPanes { get; } = new CustomTaskPaneCollection();
        public event EventHandler Startup;
        public void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
    }

    public class CustomTaskPaneCollection : List<CustomTaskPane>
    {
        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title);
            Add(pane);
            return pane;
        }
    }

    public class CustomTaskPane
    {
        Form window;
        int width = 300, height = 400;

        internal CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; }
        public string Title { get; }
        public MsoCTPDockPosition DockPosition { get; set; }

        public int Width
        {
            get => width;
            set { width = value; if (window != null) window.Width = value; }
        }

        public int Height
        {
            get => height;
            set { height = value; if (window != null) window.Height = value; }
        }

        /// <summary>Closing the window only hides the pane, so it can be shown again.</summary>
        public bool Visible
        {
            get => window != null && window.Visible;
            set
            {
                if (window == null && value)
                {
                    window = new Form { Text = Title, StartPosition = FormStartPosition.Manual, Width = width, Height = height };
                    Control.Dock = DockStyle.Fill;
                    window.Controls.Add(Control);
                    window.FormClosing += (s, e) => { e.Cancel = true; window.Hide(); };
                    CommandBars.Bars[Title] = new CommandBar(window);
                }
                if (window != null) window.Visible = value;
            }
        }
    }
}
