// Stand-in for the host: Office's shared library (Microsoft.Office.Core), with the enums the
// add-in uses and the command bars through which a floating task pane is placed on the screen.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoFalse, msoTrue }
    public enum MsoLineDashStyle { msoLineSolid, msoLineDash, msoLineDashDot, msoLineDashDotDot, msoLineRoundDot }
    public enum MsoCTPDockPosition { msoCTPDockPositionFloating }

    /// <summary>A floating task pane's bar is found by the pane's title once the pane has been shown.</summary>
    public class CommandBars
    {
        internal static readonly Dictionary<string, CommandBar> Bars = new Dictionary<string, CommandBar>();
        public CommandBar this[object Index] => Bars[(string)Index];
    }

    public class CommandBar
    {
        readonly Form window;
        internal CommandBar(Form window) { this.window = window; }

        public int Left
        {
            get => window.Left;
            set => window.Left = value;
        }

        public int Top
        {
            get => window.Top;
            set => window.Top = value;
        }
    }
}
