/*
 * Starts the add-in under chosen stored settings and checks where its three panes open and what
 * the Control Panel first shows. It also checks that the start page can be switched off across a
 * restart, that saving one setting leaves the rest in place, and that the Help pane's tabs carry
 * their texts.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CurveFitter_ExcelAddIn.Tests
{
    public class StartupTests
    {
        [Fact]
        public void Panes_open_at_their_saved_positions_with_the_start_page()
        {
            // Reset brings every setting back to its default; only Help_x is then changed and
            // saved, so the other panes must open at their default positions.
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
    

        [Fact]
        public void Do_not_show_skips_the_start_page_after_a_restart()
        {
            using (AddIn addIn = new AddIn())
                AddIn.Click(AddIn.Find<CheckBox>(addIn.ControlPanel, "checkBox1"));
            Properties.Settings.Default.Reload();
            using (AddIn addIn = new AddIn(resetSettings: false))
            {
                // After the restart the Control Panel must reach the manual page, which holds
                // button_FitStart, and must have no start page text box.
                AddIn.Until(() => addIn.ControlPanel.Controls.Find("button_FitStart", true).Any(), "the manual page");
                Assert.Empty(addIn.ControlPanel.Controls.Find("RichTextBox1", true));
            }
        }

        [Fact]
        public void Saving_one_setting_keeps_the_others()
        {
            // A new user: no settings file yet (Mono keeps it in a folder named after the program).
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            // Deleting every user.config under a tests_ folder leaves no saved settings, so the
            // Reload below has to fall back to defaults.
            foreach (string file in System.IO.Directory.GetFiles(folder, "user.config", System.IO.SearchOption.AllDirectories).Where(f => f.Contains("/tests_")))
                System.IO.File.Delete(file);
            Properties.Settings.Default.Reload();
            Assert.Equal(830, Properties.Settings.Default.CtrlPanelPos_x);
            Assert.Equal("0:8:0:0:0:1.0:0:0:1.0:0:", Properties.Settings.Default.ExChart_Series0);
            Properties.Settings.Default.Help_x = 60;
            // After saving only Help_x, the reload must still return the default series string, so
            // the save keeps the unchanged settings.
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
            Assert.Equal(60, Properties.Settings.Default.Help_x);
            Assert.Equal("0:8:0:0:0:1.0:0:0:1.0:0:", Properties.Settings.Default.ExChart_Series0);
        }

        [Fact]
        public void Help_tabs_show_their_pages()
        {
            using (AddIn addIn = new AddIn())
            {
                TabControl tabs = AddIn.Find<TabControl>(addIn.Help, "tabControl_Main");
                Assert.Equal(new[] { "General", "Syntax of Equation", "Examples" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Contains("Global fit", AddIn.Find<RichTextBox>(tabs.TabPages[0], "rtbGeneral_Help").Text);
                Assert.Contains("I1=low:high:step:expression", AddIn.Find<RichTextBox>(tabs.TabPages[1], "rtbEq_Syntax").Text);
                TabControl examples = AddIn.Find<TabControl>(addIn.Help, "tabControl_Examples");
                Assert.Contains("competitive inhibition", ((RichTextBox)examples.TabPages[0].Controls[0]).Text);
                Assert.Contains("Six data sets", ((RichTextBox)examples.TabPages[1].Controls[0]).Text);
                // Filling the Help pane must raise no message.
                Assert.Empty(addIn.Messages);
            }
        }
    }
}
