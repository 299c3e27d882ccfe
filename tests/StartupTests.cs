using System.Windows.Forms;
using Xunit;

namespace CurveFitter_ExcelAddIn.Tests
{
    public class StartupTests
    {
        [Fact]
        public void Panes_open_at_their_saved_positions_with_the_start_page()
        {
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.Help_x = 222;
            Properties.Settings.Default.Save();
            using (AddIn addIn = new AddIn(resetSettings: false))
            {
                Assert.Equal(830, addIn.App.CommandBars["Control Panel"].Left);
                Assert.Equal(120, addIn.App.CommandBars["Control Panel"].Top);
                Assert.Equal(222, addIn.App.CommandBars["Help"].Left);
                Assert.Equal(100, addIn.App.CommandBars["Options"].Left);
                Assert.True(addIn.Loaded.TaskPane.Visible && addIn.Loaded.TaskPane2.Visible && addIn.Loaded.TaskPane3.Visible);
                Assert.Contains("six tutorials", AddIn.Find<RichTextBox>(addIn.ControlPanel, "RichTextBox1").Text);
            }
        }
    }
}
