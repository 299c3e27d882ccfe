/*
 * Builds a help panel: a tab control whose pages show rich text help loaded from resources
 * embedded in the assembly, with its last page holding a button above a nested tab control of
 * worked examples. The constructor sizes the control, builds every child through small factory
 * helpers, then calls into Fitting. Each helper adds its new control to this user control, and
 * Display_Help then moves it into a tab page or split panel. Clicking the button asks Fitting to
 * add a sheet and fill it with the example chosen by the selected example tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace CurveFitter_ExcelAddIn 
{
    public class Help_UserControl : UserControl
    {
        #region Declarations
        TabControl tabControl_Main;
        TabControl tabControl_Examples;

        string  sel_ExSheet_Name;

        Assembly _assembly;
        IContainer components;

        /// <summary>
        /// Only the first name is read, by the click handler, so every example is written to a
        /// sheet requested under that name.
        /// </summary>
        static string []Help_Example_SheetName = { "Example_1", "Example_2", "Example_3", "Example_4", "Example_5", "Example_6" };
        #endregion

        #region Help Components handling

        /// <summary>
        /// Sizes tPg_Main and must match the length of tabName_Main, since set_TabPage indexes that
        /// array by page number.
        /// </summary>
        const int cMainPage_cnt = 3;

        static string[] tabName_Main = {"General", "Syntax of Equation", "Examples" };

        SplitContainer splitContainer1;
        RichTextBox[] rtb_Examples = new RichTextBox[cExample_cnt];
        TabPage[] tPg_Main = new TabPage[cMainPage_cnt];                //! Main help tabPages
        TabPage[] tPg_Examples = new TabPage[cExample_cnt];             //! Examples Help tabPages
        Button button_FillExample;

        /// <summary>
        /// Drives both example loops; each index i pairs tabName_Examples[i] with
        /// rtb_Examples_FileName[i]. It is declared below the arrays it sizes, which C# allows for
        /// constants.
        /// </summary>
        const int cExample_cnt = 2;

        static string []rtb_Examples_FileName = { "Competitive1.rtf", "NonCompetitive1.rtf", "MultiSite1.rtf" };

        static string[] tabName_Examples = {"Competitive inhibition","Non-Competitive1 inhibition", "Double site binding" };
        
        static System.Drawing.Color clBF = System.Drawing.SystemColors.ButtonFace;
        #endregion

        /// <summary>
        /// Display_Help must run after InitializeComponent, which sets the 500 by 550 size that the
        /// docked children fill.
        /// </summary>
        public Help_UserControl()
        {
            InitializeComponent();  // initializes control
            Display_Help();
            Fitting.Initialize_Tutorial_Variables();
        }

        #region Displaying Help

        //!homemade help
        RichTextBox rtbGeneral_Help;            //! General information about this Add-In
        RichTextBox rtbEq_Syntax;               

        #region Managing help Components
        public void Display_Help()
        {
            // Must be assigned before any set_RichTextBox call, because those calls read their
            // resource streams from it.
            _assembly = System.Reflection.Assembly.GetExecutingAssembly();

            tabControl_Main = set_TabControl("tabControl_Main", 0, 0, 500, 550);
            tabControl_Examples = set_TabControl("tabControl_Examples", 0, 50, 485, 500);

            for(int i=0; i< cMainPage_cnt; i++)
            {
                tPg_Main[i]= set_TabPage(tabControl_Main, "tPg_Main", tabName_Main, i);
            }

            for (int i = 0; i < cExample_cnt; i++)
            {
                tPg_Examples[i] = set_TabPage(tabControl_Examples, " tPg_Examples", tabName_Examples, i);
            }

            button_FillExample = set_Button("button_FillExample", "Fill Sheet with selected example data", new System.Drawing.Font("Tahoma", 10F), 20, 10, 400, 30);
            button_FillExample.Enabled = true;
            button_FillExample.Click += new System.EventHandler(button_FillExample_Click);

            // Panel1 is fixed at 50 pixels to hold the button (at y 10, height 30), while Panel2
            // takes the rest for the example tabs.
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.SplitterDistance = 50;
            // Adding the button and tab control here moves them out of this.Controls, where their
            // set_ helpers first placed them, since a Windows Forms control has one parent.
            splitContainer1.Panel1.Controls.Add(button_FillExample);
            splitContainer1.Panel2.Controls.Add(tabControl_Examples);
            this.tabControl_Examples.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            // The last main page is the "Examples" tab, so the split container lands there.
            tPg_Main[cMainPage_cnt-1].Controls.Add(splitContainer1);
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.tabControl_Main);


            this.tabControl_Main.SuspendLayout();
            this.SuspendLayout();


            tabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;

            tabControl_Main.ResumeLayout(false);
            this.ResumeLayout(false);

            // Each resource name is the project namespace, the RTF_Files folder and the file name;
            // a lookup or load failure only shows a message box and leaves the box empty.
            rtbGeneral_Help = set_RichTextBox("rtbGeneral_Help", "", 0, 0, 470, 550, true, "CurveFitter_ExcelAddIn.RTF_Files.General_Help.rtf");
            tPg_Main[0].Controls.Add(rtbGeneral_Help);
            rtbGeneral_Help.Dock = System.Windows.Forms.DockStyle.Fill;
     
            rtbEq_Syntax = set_RichTextBox("rtbEq_Syntax", "", 0, 0, 470, 550, true, "CurveFitter_ExcelAddIn.RTF_Files.Syntax_of_equation.rtf");
            tPg_Main[1].Controls.Add(rtbEq_Syntax);
            rtbEq_Syntax.Dock = System.Windows.Forms.DockStyle.Fill;

            for (int i = 0; i < cExample_cnt; i++)
            {
                rtb_Examples[i] = set_RichTextBox("tbEq_Syntax", "", 0, 0, 470, 550, true, "CurveFitter_ExcelAddIn.RTF_Files."+rtb_Examples_FileName[i]);
                tPg_Examples[i].Controls.Add(rtb_Examples[i]);
                rtb_Examples[i].Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        /// <summary>
        /// The example number passed on is the selected tab index offset by Fitting.ctotTutorials,
        /// so the second tab (index 1) sends 1 + ctotTutorials. The sheet name returned by
        /// Add_ExSheet is kept in sel_ExSheet_Name.
        /// </summary>
        private void button_FillExample_Click(object sender, EventArgs e)
        {
            sel_ExSheet_Name=Fitting.Add_ExSheet(Help_Example_SheetName[0]);
            Fitting.Fill_Example(tabControl_Examples.SelectedIndex + Fitting.ctotTutorials);
               
        }


        #region Display Panel
        TabControl set_TabControl(string nm, int x, int y, int w, int h)
        {
            TabControl c = new TabControl();
            c.Name = nm;
            c.Location = new System.Drawing.Point(x, y);
            c.Size = new System.Drawing.Size(w, h);
            c.SelectedIndex = 0;
            this.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// Names the page by appending the one-based page number, so page 0 with "tPg_Main" becomes
        /// "tPg_Main1"; txt must have at least nPage + 1 entries.
        /// </summary>
        TabPage set_TabPage(TabControl tb, string nm, string[] txt, int nPage)
        {
            TabPage c = new TabPage();
            c.Name = nm + Convert.ToString(nPage + 1);
            c.Text = txt[nPage];
            tb.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// Unlike set_TabPage, takes the name and caption as given, with no page index.
        /// </summary>
        TabPage Set_TabPage(TabControl tb, string nm, string txt)
        {
            TabPage c = new TabPage();
            c.Name = nm;
            c.Text = txt;
            tb.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// Returns the button disabled, so callers must set Enabled themselves, as Display_Help
        /// does.
        /// </summary>
        Button set_Button(string nm, string txt, Font ft, int x, int y, int w, int h)
        {
            Button c = new Button();
            this.Controls.Add(c);
            c.Location = new System.Drawing.Point(x, y);
            c.Size = new System.Drawing.Size(w, h);
            c.Text = txt;
            c.UseVisualStyleBackColor = true;
            c.Name = nm;
            c.Font = ft;
            c.BackColor = clBF;
            c.Enabled = false;
            return c;
        }

        /// <summary>
        /// When bLoad is true the RTF content replaces txt; the stream is disposed as soon as
        /// LoadFile returns, and any exception from the lookup or load is swallowed after the
        /// message box.
        /// </summary>
        RichTextBox set_RichTextBox(string nm, string txt, int x, int y, int w, int h, bool bLoad, string embeddedFileName)
        {
            RichTextBox c = new RichTextBox();
            this.Controls.Add(c);
            c.Location = new System.Drawing.Point(x, y);
            c.Size = new System.Drawing.Size(w, h);
            c.Name = nm;
            c.Text = txt;
            c.BorderStyle = BorderStyle.None;
            if (bLoad)
            {
                try                 //! load file into control
                                 {
                    using (Stream rtf_File = _assembly.GetManifestResourceStream(embeddedFileName))
                        c.LoadFile(rtf_File, RichTextBoxStreamType.RichText);
                }
                catch (Exception )
                {
                    MessageBox.Show("Error accessing resources!");
                }
            }

            return c;
    }
        
        #endregion
    #endregion
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container only when called from Dispose(true), then lets the base
        /// class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Help_UserControl";
            this.Size = new System.Drawing.Size(500, 550);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
