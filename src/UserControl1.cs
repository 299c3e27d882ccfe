/*
 * Builds the curve-fitting add-in's task-pane interface in code and switches between four pages: a
 * start page, a tutorial intro page, a control panel (guided tutorial or manual), and a tutorial
 * end page. Each page change disposes every child control and rebuilds the next page through the
 * set_* factory helpers. The control panel shares one set of range buttons, labels and check
 * pictures across all DataSet tab pages, moving them onto whichever page is current. Three timers
 * drive the panel: one blinks the Excel cells a tutorial expects, one polls the user's Excel
 * selection, and one blinks the next button to press. Selections, saved ranges and fitting itself
 * go through the static Fitting class, and the mode is held in sel_tut, which is -1 for the manual
 * panel.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn
{
    /// <summary>
    /// Task-pane control. All pages are built at run time rather than by the designer, so the
    /// fields below are filled again on every page switch.
    /// </summary>
    public class UserControl1 : UserControl 
    {
        /// <summary>
        /// Executing assembly, used to read the embedded RTF pages and the check-mark picture.
        /// </summary>
        private System.Reflection.Assembly _assembly;
        /// <summary>
        /// Owns the timers. It is created again in set_Start_Page, and Dispose releases whichever
        /// container is current.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// One save button per fit item, indexed by the state enum: equation, x, y, label, weight.
        /// </summary>
        Button[] btSaveData = new Button[Fitting.ctotItems];
        /// <summary>
        /// Check-mark pictures shown beside items whose range has been saved for the current
        /// DataSet.
        /// </summary>
        PictureBox[] picSaved = new PictureBox[Fitting.ctotItems];
        /// <summary>
        /// Labels that show each item's saved range. Clicking one selects that range in Excel.
        /// </summary>
        Label[] lblRange = new Label[Fitting.ctotItems];
        Label lbl_Top_1, lbl_Top_2, lbl_Range_Main;
        Label lbl_TableTiTle_Range, lbl_TableTiTle_Saved;

        /// <summary>
        /// Slots for the DataSet tab pages. Its length of eight is also the limit that the Add
        /// DataSet handlers enforce.
        /// </summary>
        TabPage[] tabPage = new TabPage[8];

        /// <summary>
        /// Worksheet names for the six tutorial examples, indexed by sel_tut.
        /// </summary>
        private static readonly string[] tut_SheetName = new string[] { "Example_1", "Example_2", "Example_3"
            , "Example_4", "Example_5", "Example_6" };
        /// <summary>
        /// Embedded RTF intro pages, indexed by sel_tut and matching the six tutorial buttons on
        /// the start page.
        /// </summary>
        private static readonly string[] tut_RTFfile_Name = new string[] 
            { "Tutorial_basic.rtf", "Tutorial_weighting.rtf", "Tutorial_samples.rtf", "Tutorial_NR.rtf", "Tutorial_global.rtf", "Tutorial_integral.rtf" };
        /// <summary>
        /// Embedded RTF pages shown after a tutorial fit completes, indexed by sel_tut.
        /// </summary>
        private static readonly string[] tut_End_RTFfile_Name = new string[] 
            { "Tutorial_basic_End.rtf", "Tutorial_weighting_End.rtf", "Tutorial_samples_End.rtf", "Tutorial_NR_End.rtf", "Tutorial_global_End.rtf", "Tutorial_integral_End.rtf" };

        /// <summary>
        /// Selection steps in the order a tutorial asks for them. Their integer values index
        /// btSaveData and the Sel_* tables.
        /// </summary>
        private enum state { selecting_equation, selecting_x_data, selecting_y_data, selecting_Label, selecting_Weight };

        /// <summary>
        /// Per-tutorial count of item rectangles that Reset_ExCell_backColor whitens. Tutorial 1 is
        /// the weighting example and counts five, because it includes weights.
        /// </summary>
        private static readonly int[] Sel_Cell_cnt = { 4, 5, 4, 4, 4, 4 };
        /// <summary>
        /// Per-tutorial DataSet index at which the last save makes fitting ready. Tutorial 4 is the
        /// global fit and ends on its fourth data set, index 3.
        /// </summary>
        private static readonly int[] End_DS_Number = { 0,  0,  0,  0, 3,  0}; 
        /// <summary>
        /// Name of the save button whose press completes a DataSet in each tutorial. Only tutorial
        /// 1 ends on the weight button.
        /// </summary>
        private static readonly string[] End_Button_Name = { "button_Label_03", "button_Weight_04", "button_Label_03", "button_Label_03", "button_Label_03", "button_Label_03" };
        /// <summary>
        /// Rows between consecutive data sets on each tutorial sheet. Expected rows for DataSet n
        /// are shifted down by Row_offset * n.
        /// </summary>
        private static readonly int[] Row_offset = { 8, 17, 8, 11, 11, 11 };

        /// <summary>
        /// Expected selection rectangles for tutorial 0, one entry per item in enum order, as
        /// 1-based Excel row/column pairs. Zero entries mark an item the tutorial does not use. For
        /// example, the x data runs from row 3, column 4 to row 9, column 4.
        /// </summary>
        private static readonly int[] Row1_tut1 = { 2, 3, 3, 2, 0 };
        private static readonly int[] Col1_tut1 = { 2, 4, 5, 5, 0 };
        private static readonly int[] Row2_tut1 = { 2, 9, 9, 2, 0 };
        private static readonly int[] Col2_tut1 = { 2, 4, 5, 5, 0 };

        private static readonly int[] Row1_tut2 = { 2, 3, 3, 2, 3 };
        private static readonly int[] Col1_tut2 = { 2, 4, 5, 5, 3 };
        private static readonly int[] Row2_tut2 = { 2, 18, 18, 2, 18 };
        private static readonly int[] Col2_tut2 = { 2, 4, 5, 5, 3 };

        private static readonly int[] Row1_tut3 = { 2, 3, 3, 2, 0 };
        private static readonly int[] Col1_tut3 = { 2, 4, 5, 5, 0 };
        private static readonly int[] Row2_tut3 = { 2, 9, 9, 2, 0 };
        private static readonly int[] Col2_tut3 = { 2, 4, 8, 8, 0 };

        private static readonly int[] Row1_tut4 = { 2, 3, 3, 2, 0 };
        private static readonly int[] Col1_tut4 = { 2, 4, 5, 5, 0 };
        private static readonly int[] Row2_tut4 = { 3, 12, 12, 2, 0 };
        private static readonly int[] Col2_tut4 = { 2, 4, 5, 5, 0 };

        private static readonly int[] Row1_tut5 = { 2, 3, 3, 2, 0 };
        private static readonly int[] Col1_tut5 = { 2, 4, 5, 5, 0 };
        private static readonly int[] Row2_tut5 = { 3, 12, 12, 2, 0 };
        private static readonly int[] Col2_tut5 = { 2, 4, 5, 5, 0 };

        private static readonly int[] Row1_tut6 = { 2, 3, 3, 2, 0 };
        private static readonly int[] Col1_tut6 = { 2, 4, 5, 5, 0 };
        private static readonly int[] Row2_tut6 = { 3, 12, 12, 2, 0 };
        private static readonly int[] Col2_tut6 = { 2, 4, 5, 5, 0 };

        /// <summary>
        /// Tutorial-by-item tables filled from the *_tutN arrays in Initialize_Variables. The first
        /// index is sel_tut and the second is the state value.
        /// </summary>
        int[,] Sel_Row1 = new int[Fitting.ctotTutPlusExamples, Fitting.ctotItems];
        int[,] Sel_Col1 = new int[Fitting.ctotTutPlusExamples, Fitting.ctotItems];
        int[,] Sel_Row2 = new int[Fitting.ctotTutPlusExamples, Fitting.ctotItems];
        int[,] Sel_Col2 = new int[Fitting.ctotTutPlusExamples, Fitting.ctotItems];

        /// <summary>
        /// Horizontal screen DPI. It stays at 96 if reading it fails in the constructor.
        /// </summary>
        float dpi_x = 96.0f;
        /// <summary>
        /// Font-size lookup that converts a point size designed for 96 DPI into the size to use at
        /// the actual DPI. Index 0 is never filled.
        /// </summary>
        public int[] ftsize = new int[200];

        /// <summary>
        /// Layout positions and sizes in pixels for the control panel and start page.
        /// </summary>
        private const int cTitle1Tp = 5;
        private const int cTitle2Tp = 55;
        private const int cCheck_Top = 110;
        private const int cHelp_Tp = 60;
        private const int cDataSet_Top = 100;
        private const int cTab_Tp = 150;
        private const int cTableTitleTp = 10;
        private const int cGetDataTp = 35;
        private const int cRadio_Top = 400;
        private const int cCtrlButton_Top = 500;
        private const int cStartPage_Top1 = 400;
        private const int cStartPage_Top2 = 460;

        private const int cTitle1_Lt = 110;
        private const int cTitle1_Wd = 380;
        private const int cTitle1_Ht = 50;

        private const int cTitle2_Lt = 5;
        private const int cTitle2_Wd = 400;
        private const int cTitle2_Ht = 20;

        private const int cTitle2_Hlp_Lt = 410;
        private const int cTitle2_Hlp_Wd = 60;
        private const int cTitle2_Hlp_Ht = 30;

        private const int cCheck_Lt = 10;
        private const int cCheck_Wd = 160;
        private const int cCheck_Ht = 20;

        private const int cTab_Lt = 0;
        private const int cTab_Wd = 490;
        private const int cTab_Ht = 240;

        private const int cTableTitle1_Lt = 5;
        private const int cTableTitle1_Wd = 150;
        private const int cTableTitle1_Ht = 20;

        private const int cTableTitle2_Lt = 160;
        private const int cTableTitle2_Wd = 150;
        private const int cTableTitle2_Ht = 20;

        private const int cTableTitle3_Lt = 440;
        private const int cTableTitle3_Wd = 50;
        private const int cTableTitle3_Ht = 20;

        private const int cGetDataInterval = 35;
        private const int cGetDataBt_Lt = 5;
        private const int cGetDataBt_Wd = 140;
        private const int cGetDataBt_Ht = 30;

        private const int cGetDataLbl_Lt = 150;
        private const int cGetDataLbl_Wd = 280;
        private const int cGetDataLbl_Ht = 30;

        private const int cGetDataPic_Lt = 440;
        private const int cGetDataPic_Wd = 30;
        private const int cGetDataPic_Ht = 30;

        private const int cClear_rg_Lt = 370;
        private const int cClear_rg_Wd = 100;
        private const int cClear_rg_Ht = 40;

        private const int cRadio_Lt = 10;
        private const int cRadio_Wd = 350;
        private const int cRadio_Ht = 20;

        private const int cDataSet_Lbl_St = 10;
        private const int cDataSet_Lbl_Wd = 150;
        private const int cDataSet_Lbl_Ht = 40;

        private const int cDataSet_Bt1_St = 175;
        private const int cDataSet_Bt1_Wd = 80;
        private const int cDataSet_Bt1_Ht = 40;

        private const int cDataSet_Bt2_St = 260;
        private const int cDataSet_Bt2_Wd = 80;
        private const int cDataSet_Bt2_Ht = 40;

        private const int cCtrlButton_Left = 50;

        private const int cStartPage_Bt_Lt0 = 150;
        private const int cStartPage_Bt_Wd0 = 200;
        private const int cStartPage_Bt_Ht0 = 50;

        private const int cStartPage_Bt_Lt1 = 1;
        private const int cStartPage_Bt_Lt2 = 82;
        private const int cStartPage_Bt_Lt3 = 164;
        private const int cStartPage_Bt_Lt4 = 246;
        private const int cStartPage_Bt_Lt5 = 328;
        private const int cStartPage_Bt_Lt6 = 410;
        private const int cStartPage_Bt_Wd = 80;
        private const int cStartPage_Bt_Ht = 60;

        /// <summary>
        /// Instruction texts shown in lbl_Top_1. The first group is used by the guided tutorial and
        /// the _Manu ones by the manual panel.
        /// </summary>
        private const string st_Cur_CellRange = "Current Range: ";
        private const string st_min_requirement = "Required Information: Equation, x Data, y Data.";

        private const string st_Cell = "Select (Click/Drag Select) Brinking (Yellow) Cell(s).";
        private const string st_Save = "Press Brinking Button to Save.";
        private const string st_CheckBox = "Click on CheckBox.";
        private const string st_DataSet = "Press 'Add DataSet' button";
        private const string st_NextDS = "Press 'Next  DataSet' button";
        private const string st_FitReady = "Press 'Fit Start' button";

        private const string st_Cell_Manu = "Select Cell(s) then Press Appropriate Save Button.";
        private const string st_Save_Manu = "Press Appropriate Save Button.";
        private const string st_FitReady_Manu = "Minimun Required Information Saved! FITTING IS READY.";
        
        /// <summary>
        /// Navigation buttons are reused across pages. Which handler each one has depends on the
        /// page that created it.
        /// </summary>
        Button button_FitStart, button_Navi1, button_Navi2, button_Navi3, button_Navi4;
        Button button_Navi5, button_Navi6, button_Navi7, button_Help, button_Clear_rg;
        Button button_DS_Add, button_DS_Delete;
        CheckBox checkBox_Global;
        TabControl tabControl;
        Button sel_Button;
        System.Windows.Forms.Timer timer_St;

        String sel_ExSheet_Name;
        /// <summary>
        /// Selected tutorial index 0–5, taken from the start-page button name. The manual panel
        /// sets it to -1.
        /// </summary>
        public int sel_tut;

        /// <summary>
        /// timer1 blinks expected cells, timer2 polls the Excel selection, and timer3 blinks the
        /// button or checkbox to press next. All are 300 ms and are created again by
        /// Initialize_Fitting_Control.
        /// </summary>
        public System.Windows.Forms.Timer timer1, timer2, timer3;
        /// <summary>
        /// True while the tutorial's expected cells are being blinked. Start_Page_Click uses it to
        /// decide whether cell colours must be restored.
        /// </summary>
        public bool bCellBrinking = false;
        /// <summary>
        /// When true, timer3 blinks the global-fit checkbox instead of sel_Button.
        /// </summary>
        bool bCheck_Global_Brink = false;
        /// <summary>
        /// Current tutorial step. Advancing it moves which save button and which cell rectangle are
        /// targeted.
        /// </summary>
        private state _state;
        Font fnt_0, fnt_1, fnt_2, fnt_3, fnt_4;

        System.Drawing.ContentAlignment alML = ContentAlignment.MiddleLeft;
        System.Drawing.ContentAlignment alMC = ContentAlignment.MiddleCenter;

        System.Drawing.Color clBF = System.Drawing.SystemColors.ButtonFace;
        System.Drawing.Color clGIC = System.Drawing.SystemColors.GradientInactiveCaption;

        RichTextBox RichTextBox1;
        CheckBox checkBox1;

        RadioButton radioButton1, radioButton2;
        /// <summary>
        /// Set to zero by Initialize_Manu.
        /// </summary>
        int SelDS_DisplayNum = 0;

        StatusStrip statusStrip1;
        /// <summary>
        /// These are static, so code outside this instance can update fit progress without a
        /// reference to the control.
        /// </summary>
        public static ToolStripProgressBar toolStripProgressBar1;
        public static ToolStripStatusLabel toolStripStatusLabel1;

        public UserControl1()
        {
            // Designer setup runs first, so the control exists before CreateGraphics reads its
            // DPI.
            InitializeComponent();
            _assembly = System.Reflection.Assembly.GetExecutingAssembly();
            
            // Fitting needs the Excel application before any page touches worksheets.
            Fitting.ExApp = Globals.ThisAddIn.Application;
            int i;
            Graphics graphics = this.CreateGraphics();
            try
            {
                // If the DPI cannot be read, the exception is swallowed and dpi_x keeps its
                // default of 96.
                dpi_x = graphics.DpiX;
            }
            catch (Exception ex1)
            {}
            finally
            {
                graphics.Dispose();
            }

            // Each size is i*96/dpi_x, rounded by Convert.ToInt16. At 120 DPI, ftsize[12] =
            // 12*96/120 = 9.6, which becomes 10. At 96 DPI every entry equals its index.
            for (i=1; i<ftsize.Length; i++)
            {
                ftsize[i] = Convert.ToInt16(i*96/dpi_x);
            }
     
            // The tutorial tables must be filled before any tutorial page reads them.
            Initialize_Variables();
    
            set_Start_Page();
        }

        /// <summary>
        /// Copies the six per-tutorial literal arrays into rows 0–5 of the two-dimensional Sel_*
        /// tables. Each loop copies Fitting.ctotItems entries from the five-entry arrays, and the
        /// do/while body always runs at least once.
        /// </summary>
        private void Initialize_Variables()
        {
            int i;

            i = 0;  do
            {
                Sel_Row1[0, i] = Row1_tut1[i];
                Sel_Col1[0, i] = Col1_tut1[i];
                Sel_Row2[0, i] = Row2_tut1[i];
                Sel_Col2[0, i] = Col2_tut1[i];
            } while (++i < Fitting.ctotItems);


            i = 0;  do
            {
                Sel_Row1[1, i] = Row1_tut2[i];
                Sel_Col1[1, i] = Col1_tut2[i];
                Sel_Row2[1, i] = Row2_tut2[i];
                Sel_Col2[1, i] = Col2_tut2[i];
            } while (++i < Fitting.ctotItems);

            i = 0;  do
            {
                Sel_Row1[2, i] = Row1_tut3[i];
                Sel_Col1[2, i] = Col1_tut3[i];
                Sel_Row2[2, i] = Row2_tut3[i];
                Sel_Col2[2, i] = Col2_tut3[i];
            } while (++i < Fitting.ctotItems);

            i = 0;  do
            {
                Sel_Row1[3, i] = Row1_tut4[i];
                Sel_Col1[3, i] = Col1_tut4[i];
                Sel_Row2[3, i] = Row2_tut4[i];
                Sel_Col2[3, i] = Col2_tut4[i];
            } while (++i < Fitting.ctotItems);

            i = 0;  do
            {
                Sel_Row1[4, i] = Row1_tut5[i];
                Sel_Col1[4, i] = Col1_tut5[i];
                Sel_Row2[4, i] = Row2_tut5[i];
                Sel_Col2[4, i] = Col2_tut5[i];
            } while (++i < Fitting.ctotItems);

            i = 0;  do
            {
                Sel_Row1[5, i] = Row1_tut6[i];
                Sel_Col1[5, i] = Col1_tut6[i];
                Sel_Row2[5, i] = Row2_tut6[i];
                Sel_Col2[5, i] = Col2_tut6[i];
            } while (++i < Fitting.ctotItems);
        }

        /// <summary>
        /// Builds the start page. It offers one button to the manual control panel and six tutorial
        /// buttons whose names end in a two-digit tutorial index, plus the intro text and the skip
        /// checkbox.
        /// </summary>
        public void set_Start_Page() 
        {
            // Each button name ends in two digits that btTutorial_Click parses into sel_tut.
            // "button_Navi4_02" selects tutorial 2.
            button_Navi1 = set_Button("button_Navi1", "Control Panel", new Font("Tahoma", ftsize[12]), cStartPage_Bt_Lt0, cStartPage_Top1, cStartPage_Bt_Wd0, cStartPage_Bt_Ht0);

            button_Navi2 = set_Button("button_Navi2_00", "Tutorial (Basic)", new Font("Tahoma", ftsize[10]), cStartPage_Bt_Lt1, cStartPage_Top2, cStartPage_Bt_Wd, cStartPage_Bt_Ht);
            button_Navi3 = set_Button("button_Navi3_01", "Tutorial (+Weight)", new Font("Tahoma", ftsize[10]), cStartPage_Bt_Lt2, cStartPage_Top2, cStartPage_Bt_Wd, cStartPage_Bt_Ht);
            button_Navi4 = set_Button("button_Navi4_02", "Tutorial (Multi-Samples)", new Font("Tahoma", ftsize[10]), cStartPage_Bt_Lt3, cStartPage_Top2, cStartPage_Bt_Wd, cStartPage_Bt_Ht);
            button_Navi5 = set_Button("button_Navi5_03", "Tutorial (Newton Raphson)", new Font("Tahoma", ftsize[10]), cStartPage_Bt_Lt4, cStartPage_Top2, cStartPage_Bt_Wd, cStartPage_Bt_Ht);
            button_Navi6 = set_Button("button_Navi6_04", "Tutorial (Global Fit)", new Font("Tahoma", ftsize[10]), cStartPage_Bt_Lt5, cStartPage_Top2, cStartPage_Bt_Wd, cStartPage_Bt_Ht);
            button_Navi7 = set_Button("button_Navi7_05", "Tutorial (Integral Eq.)", new Font("Tahoma", ftsize[10]), cStartPage_Bt_Lt6, cStartPage_Top2, cStartPage_Bt_Wd, cStartPage_Bt_Ht);

            button_Navi1.Click += new EventHandler(btManual_Click);
            button_Navi2.Click += new EventHandler(btTutorial_Click);
            button_Navi3.Click += new EventHandler(btTutorial_Click);
            button_Navi4.Click += new EventHandler(btTutorial_Click);
            button_Navi5.Click += new EventHandler(btTutorial_Click);
            button_Navi6.Click += new EventHandler(btTutorial_Click);
            button_Navi7.Click += new EventHandler(btTutorial_Click);
            button_Navi1.Enabled = true;
            button_Navi2.Enabled = true;
            button_Navi3.Enabled = true;
            button_Navi4.Enabled = true;
            button_Navi5.Enabled = true;
            button_Navi6.Enabled = true;
            button_Navi7.Enabled = true;

            // The start text is 340 pixels high, so the checkbox at y=350 and the buttons at 400
            // and 460 sit below it.
            RichTextBox1 = set_RichTextBox("RichTextBox1", "", 0, 0, 500, 340, true, "CurveFitter_ExcelAddIn.RTF_Files.Start_Page.rtf");
       
            checkBox1 = set_checkBox("checkBox1", "Do not show this next time and go to Control Panel.", new Font("Tahoma", ftsize[11]), Color.Black, Color.White, 50, 350, 400, 30);
            checkBox1.Click += new EventHandler(checkBox1_Click);
            // The checkbox mirrors the saved ShowTutorial setting. When that setting is true,
            // timer_St skips straight to the control panel.
            checkBox1.Checked = Properties.Settings.Default.ShowTutorial;

            this.BackColor = Color.White;

            // A fresh container is created here, because each rebuilt page creates timers owned by
            // components.
            components = new System.ComponentModel.Container();
            // A 10 ms timer defers the skip check until after the start page has been built and
            // the message loop runs.
            timer_St = new System.Windows.Forms.Timer(components);
            timer_St.Interval = 10;
            timer_St.Enabled = true;
            timer_St.Tick += new EventHandler(timer_St_Tick);
            Fitting.Intialize_Values();
        }

        private void timer_St_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so the check runs once per start page.
            timer_St.Enabled = false;
            if (Properties.Settings.Default.ShowTutorial == true)
            {
                // Each Dispose removes the control from Controls, so the outer loop repeats until
                // the collection is empty before a new page is built.
                while (this.Controls.Count > 0)
                    foreach (Control ctrl in this.Controls)
                        ctrl.Dispose();

                set_Page_Manual();
            }
        }

        /// <summary>
        /// Clears the start page and opens the intro page of the tutorial encoded in the clicked
        /// button's name.
        /// </summary>
        private void btTutorial_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            while (this.Controls.Count > 0)
            foreach (Control ctrl in this.Controls)
                ctrl.Dispose();

            // The last two characters of the name give the index. "button_Navi7_05" gives 5, the
            // integral-equation tutorial.
            sel_tut = Convert.ToInt16(btn.Name.Substring(btn.Name.Length - 2, 2));
            set_Page_Tutorial_Home();
        }

        /// <summary>
        /// Replaces the start page with the manual control panel.
        /// </summary>
        private void btManual_Click(object sender, EventArgs e)
        {
            while (this.Controls.Count > 0)
            foreach (Control ctrl in this.Controls)
                ctrl.Dispose();

            set_Page_Manual();
        }

        /// <summary>
        /// Persists the skip preference as soon as the box is clicked, so the next load honours it.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.ShowTutorial = checkBox1.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Tutorial intro page: the sel_tut RTF text plus Start Page and Next buttons. Fitting
        /// state is reset here.
        /// </summary>
        private void set_Page_Tutorial_Home()
        {
            button_Navi1 = set_Button("button_Navi1", "Start Page", new Font("Tahoma", ftsize[12]), cCtrlButton_Left, cCtrlButton_Top, 100, 40);
            button_Navi2 = set_Button("button_Navi2", "Next", new Font("Tahoma", ftsize[12]), 155, cCtrlButton_Top, 100, 40);

            button_Navi1.Click += new EventHandler(Start_Page_Click);
            button_Navi2.Click += new EventHandler(Next_tut_Click);
            button_Navi1.Enabled = true;
            button_Navi2.Enabled = true;

            RichTextBox1 = set_RichTextBox("RichTextBox1", "", 0, 0, 500, 490, true,  
                "CurveFitter_ExcelAddIn.RTF_Files." + tut_RTFfile_Name[sel_tut]);

            this.BackColor = Color.White;
            Fitting.Intialize_Values();
        }

        /// <summary>
        /// Creates and fills the tutorial's example worksheet, then opens the guided control panel.
        /// The returned sheet name is kept for all later cell colouring.
        /// </summary>
        private void Next_tut_Click(object sender, EventArgs e)
        {
            while (this.Controls.Count > 0)
                foreach (Control ctrl in this.Controls)
                    ctrl.Dispose();

            sel_ExSheet_Name = Fitting.Add_ExSheet(tut_SheetName[sel_tut]);
            Fitting.Fill_Example(sel_tut);
            set_Page_Tutorial_ControlPanel();
        }

        /// <summary>
        /// Builds the shared control panel and attaches the tutorial handlers. The timers are newly
        /// created by Initialize_Fitting_Control, so each handler is attached once.
        /// </summary>
        private void set_Page_Tutorial_ControlPanel()
        {
            Initialize_Fitting_Control();

            button_Navi1 = set_Button("button_Navi1", "Start Page", new Font("Tahoma", ftsize[12]), cCtrlButton_Left, 450, 120, 40);
            button_Navi1.Click += new EventHandler(Start_Page_Click);
            button_Navi1.Enabled = true;

            int i;
            for (i=0; i<Fitting.ctotItems; i++)
                btSaveData[i].Click += new EventHandler(btSelction_Tut_Click);

            button_FitStart.Click += new EventHandler(btFitStart_Tut_Click);
            checkBox_Global.Click += new EventHandler(btCheckBox_Tut_Click);
            button_DS_Add.Click += new EventHandler(btAddDS_Tut_Click);

            statusStrip1.Visible = true;
            toolStripProgressBar1.Visible = true;
            toolStripStatusLabel1.Visible = true;

            timer1.Tick += new EventHandler(timer1_Tut_Tick);
            timer2.Tick += new EventHandler(timer2_Tut_Tick);
            timer3.Tick += new EventHandler(timer3_Tut_Tick);

            // Starts the guided loop: timer1 blinks the first expected rectangle and timer2
            // watches the user's selection.
            timer1.Enabled = true;
            bCellBrinking = true;
            timer2.Enabled = true;

            // Matches the SuspendLayout in Initialize_Fitting_Control.
            this.ResumeLayout();
            this.BackColor = Color.White;
            Fitting.Intialize_Values();
        }

        /// <summary>
        /// In a tutorial, the first click runs the whole fit. When it returns, the page shows the
        /// tutorial end page, or the start page if Fitting.QuitFitting was set. Any click while the
        /// text reads "Stop Fitting" only sets QuitFitting.
        /// </summary>
        private void btFitStart_Tut_Click(object sender, EventArgs e)
        {
            // All blinking and polling stops first, so timers do not recolour cells or buttons
            // during and after the fit.
            timer1.Enabled = false;
            timer2.Enabled = false;
            timer3.Enabled = false;

            if (button_FitStart.Text == "Fit Start")
            {
                if (!Fitting.bFittingInProgress)
                {
                    button_FitStart.Text = "Stop Fitting";
                    button_FitStart.BackColor = clBF;

                    Fitting.CurveFit();
                    // The flag is cleared after CurveFit returns, whatever its outcome.
                    Fitting.bFittingInProgress = false;

                    while (this.Controls.Count > 0)
                        foreach (Control ctrl in this.Controls)
                             ctrl.Dispose();

                    if (Fitting.QuitFitting == false)
                        set_Page_Tutorial_End();
                    else
                    {
                        MessageBox.Show("CurveFitting Interrupted.Going Back to Start Page.");
                        while (this.Controls.Count > 0)
                            foreach (Control ctrl in this.Controls)
                                ctrl.Dispose();

                        set_Start_Page();
                    }
                }
            }
            else
                Fitting.QuitFitting = true;
        }

        /// <summary>
        /// Toggles the expected rectangle for the current step between white and yellow. Rows shift
        /// by Row_offset * SelDS: in tutorial 1, DataSet 1, the x data moves from rows 3–9 to rows
        /// 20–26. Excel errors are swallowed, so a tick can fail silently.
        /// </summary>
        private void timer1_Tut_Tick(object sender, EventArgs e)
        {
            int i;

            i = (int)_state;
            try
            {
                if (Fitting.get_Cell_Color(Sel_Row1[sel_tut,i] + Row_offset[sel_tut] * Fitting.SelDS, Sel_Col1[sel_tut,i]) == Color.White)
                    Fitting.Cell_Color(sel_ExSheet_Name, Sel_Row1[sel_tut,i] + Row_offset[sel_tut] * Fitting.SelDS, Sel_Col1[sel_tut,i], Sel_Row2[sel_tut,i] + Row_offset[sel_tut] * Fitting.SelDS, Sel_Col2[sel_tut,i], Color.Yellow);
                else
                    Fitting.Cell_Color(sel_ExSheet_Name, Sel_Row1[sel_tut,i] + Row_offset[sel_tut] * Fitting.SelDS, Sel_Col1[sel_tut,i], Sel_Row2[sel_tut,i] + Row_offset[sel_tut] * Fitting.SelDS, Sel_Col2[sel_tut,i], Color.White);

            }
            catch (System.Exception ex)
            {}
        }

        /// <summary>
        /// Polls the Excel selection. When it exactly matches the rectangle for the current step
        /// and Fitting accepts its values, it stops cell blinking and blinks that step's save
        /// button. If the values no longer fit, it stops all timers and asks the user to reload. A
        /// mismatch re-enables cell blinking and disables every save button.
        /// </summary>
        private void timer2_Tut_Tick(object sender, EventArgs e)
        {
            int i;

            if (Fitting.Check_selection())
            {
                i = (int)_state;
                if (Check_Cell_Match(_state))
                {
                    if (Fitting.Evaluate_selection(btSaveData[i].Name, false))
                    {
                        // Only acts once per match. Reset_ExCell_backColor clears bCellBrinking,
                        // so later ticks with the same selection do nothing here.
                        if (bCellBrinking == true)
                        {
                            btSaveData[i].Enabled = true;
                            btSaveData[i].BackColor = Color.Yellow;
                            sel_Button = btSaveData[i];
                            lbl_Top_1.Text = st_Save;
                            Reset_ExCell_backColor();
                            timer1.Enabled = false;
                            timer3.Enabled = true;
                        }
                    }
                    else
                    {
                        timer1.Enabled = false;
                        timer2.Enabled = false;
                        timer3.Enabled = false;
                        MessageBox.Show("Values in the Current Tutorial Excel Sheet are modified.Click on 'Start Page' then reload a new Example sheet.");
                    }
                }
                else
                {
                    lbl_Range_Main.Text = st_Cur_CellRange + Fitting.RangeText;
                    for (i =0; i<Fitting.ctotItems; i++)
                    {
                        btSaveData[i].Enabled = false;
                        btSaveData[i].BackColor = clBF;
                    }
                    timer1.Enabled = true;
                    bCellBrinking = true;
                    timer3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// True only when all four corners of the Excel selection equal the expected rectangle for
        /// step s, shifted to the current DataSet.
        /// </summary>
        private bool Check_Cell_Match(UserControl1.state s)
        {
            if ((Fitting.SelRow1 == Sel_Row1[sel_tut, (int)s] + Row_offset[sel_tut] * Fitting.SelDS) && (Fitting.SelCol1 == Sel_Col1[sel_tut, (int)s]) &&
                (Fitting.SelRow2 == Sel_Row2[sel_tut, (int)s] + Row_offset[sel_tut] * Fitting.SelDS) && (Fitting.SelCol2 == Sel_Col2[sel_tut, (int)s]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Alternates the target's background between ButtonFace and yellow on each 300 ms tick.
        /// </summary>
        private void timer3_Tut_Tick(object sender, EventArgs e)
        {
            if (bCheck_Global_Brink)
            {
                if (checkBox_Global.BackColor == clBF)
                    checkBox_Global.BackColor = Color.Yellow;
                else
                    checkBox_Global.BackColor = clBF;
            }
            else
            {
                if (sel_Button.BackColor == clBF)
                    sel_Button.BackColor = Color.Yellow;
                else
                    sel_Button.BackColor = clBF;
            }
        }

        /// <summary>
        /// Saves the tutorial selection for the clicked item and advances to the next step. If this
        /// save ends the last DataSet, it blinks Fit Start. In the global-fit tutorial, ending an
        /// earlier DataSet blinks either the global checkbox (after DataSet 0) or Add DataSet.
        /// Otherwise the next rectangle starts blinking.
        /// </summary>
        private void btSelction_Tut_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // Passing true performs the save. The timer2 tick calls the same method with false
            // only to test the selection.
            if (Fitting.Evaluate_selection(b.Name, true))
            {
                int i;
                for (i=0; i<Fitting.ctotItems; i++)
                {
                    btSaveData[i].BackColor = clBF;
                    btSaveData[i].Enabled = false;
                }

                button_FitStart.Enabled = false;
                button_FitStart.BackColor = clBF;

                // Moves the enum to the next item. The expected rectangle and button follow from
                // its integer value.
                _state = _state + 1;

                lbl_Top_1.Text = st_Cell;
                Reset_ExCell_backColor();

                // true skips the manual-only Delete and Fit Start updates.
                Update_RangeChange(Fitting.SelDS, true);

                if((Fitting.SelDS == End_DS_Number[sel_tut])&&(b.Name == End_Button_Name[sel_tut]))
                {
                    timer1.Enabled = false;
                    timer2.Enabled = false;
                    timer3.Enabled = true;
                    sel_Button = button_FitStart;
                    button_FitStart.Enabled = true;
                    lbl_Top_1.Text = st_FitReady;
                }
                else if((sel_tut == 4)&&(b.Name == End_Button_Name[sel_tut]))
                {
                    timer1.Enabled = false;
                    timer2.Enabled = false;
                    timer3.Enabled = true;
                    if(Fitting.SelDS == 0)
                    {
                        lbl_Top_1.Text = st_CheckBox;
                        bCheck_Global_Brink = true;
                        checkBox_Global.Enabled = true;
                    }
                    else
                    {
                        // Back to the first item for the next DataSet, and the user is prompted to
                        // add one.
                        _state = state.selecting_equation;
                        sel_Button = button_DS_Add;
                        lbl_Top_1.Text = st_DataSet;
                        button_DS_Add.Enabled = true;
                        sel_Button.BackColor = clBF;
                    }
                }
                else
                {
                    timer1.Enabled = true;
                    bCellBrinking = true;
                    timer2.Enabled = true;
                    timer3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// After the global checkbox is ticked in tutorial 4, the target becomes Add DataSet and
        /// the checkbox is locked again.
        /// </summary>
        private void btCheckBox_Tut_Click(object sender, EventArgs e)
        {
            _state = state.selecting_equation;
            sel_Button = button_DS_Add;
            lbl_Top_1.Text = st_DataSet;
            button_DS_Add.Enabled = true;
            sel_Button.BackColor = clBF;
            bCheck_Global_Brink = false;
            checkBox_Global.Enabled = false;
            checkBox_Global.BackColor = clBF;
        }

        /// <summary>
        /// Adds the next tutorial DataSet tab and restarts cell guidance on it. With one DataSet,
        /// totDataSets becomes 2 and SelDS becomes 1, which shifts all expected rows by one
        /// Row_offset.
        /// </summary>
        private void btAddDS_Tut_Click(object sender, EventArgs e)
        {
            Fitting.totDataSets++;
            Fitting.SelDS = Fitting.totDataSets - 1;

            Add_TabPage(Fitting.SelDS);
            // The single shared set of range controls is moved onto the new page.
            Add_TabContents_To_TabPage(Fitting.SelDS);

            tabControl.SelectedIndex = Fitting.SelDS;

            lbl_Top_1.Text = st_Cell;

            button_DS_Add.Enabled = false;
            button_DS_Add.BackColor = clBF;

            Update_RangeChange(Fitting.SelDS, true);

            timer1.Enabled = true;
            bCellBrinking = true;
            timer2.Enabled = true;
            timer3.Enabled = false;
        }

        /// <summary>
        /// Paints every expected rectangle of the current tutorial and DataSet white again. The
        /// first Sel_Cell_cnt[sel_tut] items are covered, so tutorial 1 includes weights.
        /// bCellBrinking is cleared only if all colouring succeeds.
        /// </summary>
        public void Reset_ExCell_backColor()
        {
            int i;

            try
            {
                for (i = 0; i < Sel_Cell_cnt[sel_tut]; i++)
                {
                    Fitting.Cell_Color(sel_ExSheet_Name,
                        Sel_Row1[sel_tut,i] + Row_offset[sel_tut] * Fitting.SelDS, Sel_Col1[sel_tut,i],
                        Sel_Row2[sel_tut,i] + Row_offset[sel_tut] * Fitting.SelDS, Sel_Col2[sel_tut,i],
                        Color.White);
                }
                bCellBrinking = false;
            }
            catch (System.Exception ex)
            {}
        }

        /// <summary>
        /// Tutorial end page: the sel_tut closing RTF text and a Start Page button. Fitting state
        /// is reset.
        /// </summary>
        private void set_Page_Tutorial_End()
        {
            button_Navi1 = set_Button("button_Navi1", "Start Page", new Font("Tahoma", ftsize[12]), cCtrlButton_Left, cCtrlButton_Top, 120, 40);
            button_Navi1.Click += new EventHandler(Start_Page_Click);
            button_Navi1.Enabled = true;

            RichTextBox1 = set_RichTextBox("RichTextBox1", "", 0, 0, 500, 490, true,
                "CurveFitter_ExcelAddIn.RTF_Files." + tut_End_RTFfile_Name[sel_tut]);

            this.BackColor = Color.White;
            Fitting.Intialize_Values();
        }

        /// <summary>
        /// Builds the manual control panel. Here the user selects any cells and presses whichever
        /// save button lights up, data sets are added or deleted freely, and Fit Start is enabled
        /// once Fitting reports ready.
        /// </summary>
        private void set_Page_Manual()
        {
            // -1 marks manual mode for Start_Page_Click and tabControl_Click.
            sel_tut = -1;

            Initialize_Fitting_Control();

            button_FitStart.Click += new EventHandler(btFitStart_Manual_Click);

            int i;
            for (i = 0; i < Fitting.ctotItems; i++)
                btSaveData[i].Click += new EventHandler(btSelction_Manual_Click);

            checkBox_Global.Click += new EventHandler(btCheckBox_Global_Manual_Click);
            button_DS_Add.Click += new EventHandler(btAddDS_Manual_Click);
            button_DS_Delete.Click += new EventHandler(btDeleteDS_Manual_Click);

            button_Navi1 = set_Button("button_Navi1", "Start Page", new Font("Tahoma", ftsize[12]), cCtrlButton_Left, 450, 100, 40);
            button_Navi1.Click += new EventHandler(Start_Page_Click);

            statusStrip1.Visible = true;

            timer2.Tick += new EventHandler(timer2_Manual_Tick);
            button_Clear_rg.Click += new EventHandler(btClearRg_Manual_Click);

            Initialize_Manu();

            this.BackColor = Color.White;
            // Matches the SuspendLayout in Initialize_Fitting_Control.
            this.ResumeLayout();

            Fitting.Intialize_Values();
        }

        /// <summary>
        /// Sets manual-panel controls to their starting state: polling on, save buttons and
        /// data-set buttons off, and no saved ranges shown.
        /// </summary>
        private void Initialize_Manu()
        {
            lbl_Top_1.Text = st_Cell_Manu;
            button_DS_Add.Enabled = false;

            button_DS_Delete.Enabled = false;
            checkBox_Global.Enabled = true;
            button_Navi1.Enabled = true;
            timer2.Enabled = true;

            radioButton1.Enabled = true;
            radioButton2.Enabled = true;
            button_Clear_rg.Enabled = true;
            button_FitStart.Enabled = false;
            button_FitStart.BackColor = clBF;

            SelDS_DisplayNum = 0;

            int i;
            for (i = 0; i < Fitting.ctotItems; i++)
            {
                btSaveData[i].Enabled = false;
                btSaveData[i].BackColor = clBF;
                lblRange[i].Text = "";
                lblRange[i].Enabled = false;
                picSaved[i].Visible = false;
            }
        }

        /// <summary>
        /// Saves the current selection for the clicked item, then greys all save buttons until the
        /// next poll re-evaluates them. Labels, pictures and Fit Start readiness are then
        /// refreshed.
        /// </summary>
        private void btSelction_Manual_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            if (Fitting.Evaluate_selection(b.Name, true))
            {
                int i;
                for (i = 0; i < Fitting.ctotItems; i++)
                {
                    btSaveData[i].Enabled = false;
                    btSaveData[i].BackColor = clBF;
                }

                lbl_Top_1.Text = st_Cell_Manu;

                Update_RangeChange(Fitting.SelDS, false);
            }
        }


        /// <summary>
        /// Runs a fit from the manual panel. Polling is paused during the fit, the progress bar and
        /// status text are cleared afterwards, and polling resumes.
        /// </summary>
        private void btFitStart_Manual_Click(object sender, EventArgs e)
        {
            if (button_FitStart.Text == "Fit Start")
            {

                if (!Fitting.bFittingInProgress)
                {
                    timer2.Enabled = false;

                    button_FitStart.Text = "Stop Fitting";

                    // Integral-equation information is read before fitting so the user can be
                    // warned that it may run long.
                    Fitting.Get_IntegralEq_Information();
                    if (Fitting.bIntegralEqExist == true)
                        MessageBox.Show("Integral equation exists. Fitting may take long time. \r\nIf you want to quit fitting, press 'Stop Fitting' button.");

                    Fitting.CurveFit();

                    Fitting.bFittingInProgress = false;
                    toolStripProgressBar1.Value = 0;
                    toolStripStatusLabel1.Text  = "";

                    timer2.Enabled = true;
                }
            }
            else
                Fitting.QuitFitting = true;

            // Restores the button text whenever no fit is in progress, including after a completed
            // run.
            if (Fitting.bFittingInProgress == false)
                button_FitStart.Text = "Fit Start";
        }

        /// <summary>
        /// Every 300 ms, when the selection check succeeds, shows the current range. Each save
        /// button is enabled and yellow only if Fitting accepts the selection for that item.
        /// </summary>
        private void timer2_Manual_Tick(object sender, EventArgs e)
        {
            int i;

            if (Fitting.Check_selection())
            {
                lbl_Range_Main.Text = st_Cur_CellRange + Fitting.RangeText;

                for (i = 0; i < Fitting.ctotItems; i++)
                {
                    if (Fitting.Evaluate_selection(btSaveData[i].Name, false))
                    {
                        btSaveData[i].Enabled = true;
                        btSaveData[i].BackColor = Color.Yellow;
                    }
                    else
                    {
                        btSaveData[i].Enabled = false;
                        btSaveData[i].BackColor = clBF;
                    }
                }
            }
        }

        /// <summary>
        /// Global fitting is required to add data sets. Unticking disables both Add and Delete, and
        /// ticking enables Add only while fewer than eight data sets exist.
        /// </summary>
        private void btCheckBox_Global_Manual_Click(object sender, EventArgs e)
        {
            if (checkBox_Global.Checked == true)
            {
                button_DS_Add.Enabled = Fitting.totDataSets < tabPage.Length;
            }
            else
            {
                button_DS_Add.Enabled = false;
                button_DS_Delete.Enabled = false;
            }
        }

        /// <summary>
        /// After confirmation, resets all fitting data and rebuilds the manual panel from scratch,
        /// which also recreates the timers.
        /// </summary>
        private void btClearRg_Manual_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do you want to delete saved range information in all DataSets?","Clear Saved Range Data",MessageBoxButtons.YesNo);
            
            if (result == DialogResult.Yes)
            {
                Fitting.Intialize_Values();
                Initialize_Manu();
                timer2.Enabled = false; // the rebuilt panel polls with its own timer

                while (this.Controls.Count > 0)
                    foreach (Control ctrl in this.Controls)
                        ctrl.Dispose();

                set_Page_Manual();
            }
        }

        private void Help_Click(object sender, EventArgs e)
        {
            // Help opens a second task pane.
            Globals.ThisAddIn.TaskPane2.Visible = true;
        }

        /// <summary>
        /// Returns to the start page from any panel. In tutorial mode it stops all timers and
        /// whitens any blinking cells first, so the sheet is not left yellow.
        /// </summary>
        private void Start_Page_Click(object sender, EventArgs e)
        {
            if (sel_tut == -1) // Manual
            {
                // Leaving the control panel for the start page clears the skip flag, so the start
                // page shows on the next load, and stops its selection polling.
                timer2.Enabled = false;
                Properties.Settings.Default.ShowTutorial = false;
                Properties.Settings.Default.Save();
            }
            else
            {
                try
                {
                    // Each timer block is wrapped separately, so failures stopping them do not
                    // prevent the page change.
                    timer1.Enabled = false;
                    timer2.Enabled = false;
                    timer3.Enabled = false;
                }
                catch (System.Exception ex)
                {}

                try
                {
                    timer_St.Enabled = false;
                }
                catch (System.Exception ex)
                {}

                if (bCellBrinking == true)
                    Reset_ExCell_backColor();
            }

            while (this.Controls.Count > 0)
                foreach (Control ctrl in this.Controls)
                    ctrl.Dispose();

            set_Start_Page();
        }

        /// <summary>
        /// The label name's last two digits give the item index. "lblRange_x_01" gives 1, and the
        /// saved book, sheet and range for that item in the current DataSet are then selected.
        /// </summary>
        private void lblRange_Click(object sender, EventArgs e)
        {
            Label l = (Label)sender;
            int i = Convert.ToInt16(l.Name.Substring(l.Name.Length - 2, 2));

            Fitting.Select_Range(Fitting.RgText_Book_Saved[i,Fitting.SelDS], Fitting.RgText_Sheet_Saved[i,Fitting.SelDS], Fitting.RgText_Saved[i,Fitting.SelDS]);
        }

        /// <summary>
        /// Rewrites the five range labels and check pictures for DataSet _DS from Fitting's saved
        /// ranges. When bTut is false, it also sets Delete DataSet and Fit Start from the DataSet
        /// count and Fitting.Is_Fitting_Ready.
        /// </summary>
        private void Update_RangeChange(int _DS, bool bTut)
        {
            int i;
            StringBuilder rg_full = new StringBuilder("");

            for (i=0; i<Fitting.ctotItems; i++)
            {
                if (Fitting.bRgText_Saved[i, _DS] == true)
                {
                    rg_full.Clear();
                    // The book name is added only for ranges outside the active workbook. This
                    // gives "[Book2]Sheet1!A1:A9" rather than "Sheet1!A1:A9".
                    if (Fitting.ExApp.ActiveWorkbook.Name != Fitting.RgText_Book_Saved[i, _DS])
                        rg_full.Append("[" + Fitting.RgText_Book_Saved[i, _DS] + "]");

                    rg_full.Append(Fitting.RgText_Sheet_Saved[i, _DS] + "!");
                    rg_full.Append(Fitting.RgText_Saved[i, _DS]);
                    lblRange[i].Text = rg_full.ToString();
                    lblRange[i].Enabled = true;
                    picSaved[i].Visible = true;
                }
                else
                {
                    lblRange[i].Text = "";
                    lblRange[i].Enabled = false;
                    picSaved[i].Visible = false;
                }
            }

            if (bTut == false)
            {
                // The last remaining DataSet cannot be deleted.
                if (Fitting.totDataSets == 1)
                    button_DS_Delete.Enabled = false;
                else
                    button_DS_Delete.Enabled = true;

                if (Fitting.Is_Fitting_Ready() == true)
                {
                    button_FitStart.Enabled = true;
                    button_FitStart.BackColor = Color.Yellow;
                    lbl_Top_1.Text = st_FitReady_Manu;
                }
                else
                {
                    button_FitStart.Enabled = false;
                    button_FitStart.BackColor = clBF;
                }
            }
         }

        /// <summary>
        /// Both radio buttons share this handler. radioButton1 checked means data runs down rows.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            Fitting.bDataIn_RowDirection = radioButton1.Checked;
        }

        /// <summary>
        /// Appends a DataSet tab in the manual panel and makes it current. Add is disabled once all
        /// eight tab slots are used.
        /// </summary>
        private void btAddDS_Manual_Click(object sender, EventArgs e)
        {
            Fitting.totDataSets++;
            Fitting.SelDS = Fitting.totDataSets - 1;

            Add_TabPage(Fitting.SelDS);
            Add_TabContents_To_TabPage(Fitting.SelDS);

            tabControl.SelectedIndex = Fitting.SelDS;
            // There are tab pages for eight data sets.
            button_DS_Add.Enabled = Fitting.totDataSets < tabPage.Length;

            Update_RangeChange(Fitting.SelDS, false);
        }

        /// <summary>
        /// Removes a DataSet. The highest-numbered tab page is disposed, and Fitting.Delete_DS
        /// reorganises the data. If the selected DataSet was the last one, the shared controls are
        /// first moved to tab 0, because disposing a page disposes its child controls. When SelDS
        /// is 0, no tab is disposed here.
        /// </summary>
        private void btDeleteDS_Manual_Click(object sender, EventArgs e)
        {
            bool bFound = false;
            button_DS_Add.Enabled = true;

            if (Fitting.SelDS > 0)
            {
                if (Fitting.SelDS == (Fitting.totDataSets - 1))
                {
                    Add_TabContents_To_TabPage(0);
                    bFound = true;
                }

                tabPage[Fitting.totDataSets - 1].Dispose();
            }

            Fitting.Delete_DS();

            if (bFound == true)
                Fitting.SelDS = 0;

            Update_RangeChange(Fitting.SelDS, false);
        }

        /// <summary>
        /// Manual mode moves the shared range controls to the clicked tab and shows that DataSet's
        /// ranges. Tutorial mode snaps the selection back to the DataSet the tutorial is on.
        /// </summary>
        private void tabControl_Click(object sender, EventArgs e)
        {
            if (sel_tut == -1)
            {
                Fitting.SelDS = tabControl.SelectedIndex;
                Add_TabContents_To_TabPage(Fitting.SelDS);
                Update_RangeChange(Fitting.SelDS, false);
            }
            else
                tabControl.SelectTab(Fitting.SelDS);
        }

        /// <summary>
        /// Creates the tab page for index nPage, named and titled with a 1-based number, so index 0
        /// shows as "DataSet 1".
        /// </summary>
        private void Add_TabPage(int nPage)
        {
            tabPage[nPage] = new TabPage();
            tabPage[nPage].Name = "tabPage" + Convert.ToString(nPage+1);
            tabPage[nPage].Text = "DataSet " + Convert.ToString(nPage+1);
            tabPage[nPage].UseVisualStyleBackColor = true;
            tabPage[nPage].BackColor = clGIC;
            tabControl.Controls.Add(tabPage[nPage]);
        }

        /// <summary>
        /// A control has one parent, so adding the shared labels, buttons and pictures here moves
        /// them off whichever page held them before.
        /// </summary>
        private void Add_TabContents_To_TabPage(int nPage)
        {
            tabPage[nPage].Controls.Add(lbl_Range_Main);
            tabPage[nPage].Controls.Add(lbl_TableTiTle_Range);
            tabPage[nPage].Controls.Add(lbl_TableTiTle_Saved);

            int i;
            for (i=0; i<Fitting.ctotItems; i++)
                tabPage[nPage].Controls.Add(btSaveData[i]);

            for (i=0; i<Fitting.ctotItems; i++)
                tabPage[nPage].Controls.Add(lblRange[i]);

            for (i=0; i<Fitting.ctotItems; i++)
                tabPage[nPage].Controls.Add(picSaved[i]);
        }
        
        /// <summary>
        /// Creates every control shared by the tutorial and manual panels, the first DataSet tab,
        /// the status strip and the three timers. It also makes sure Excel has an active sheet. The
        /// caller must finish with ResumeLayout.
        /// </summary>
        private void Initialize_Fitting_Control()
        {
            this.SuspendLayout();

            button_FitStart = set_Button("button_FitStart", "Fit Start", new Font("Tahoma", ftsize[12]), 5, 5, 100, 30);

            lbl_Top_1 = set_label("lbl_Top_1", st_Cell, new Font("Tahoma", ftsize[11]), Color.Red, Color.White, alML, cTitle1_Lt, cTitle1Tp, cTitle1_Wd, cTitle1_Ht);
            lbl_Top_2 = set_label("lbl_Top_2", st_min_requirement, new Font("Tahoma", ftsize[11]), Color.Blue, Color.White, alML, cTitle2_Lt, cTitle2Tp, cTitle2_Wd, cTitle2_Ht);
            button_Help = set_Button("button_Help", "Help", new Font("Tahoma", ftsize[11]), cTitle2_Hlp_Lt, cHelp_Tp, cTitle2_Hlp_Wd, cTitle2_Hlp_Ht);
            button_Help.Enabled = true;
            button_Help.Click += new EventHandler(Help_Click);

            checkBox_Global = set_checkBox("checkBox_Global", "Global fit enabled.", new Font("Tahoma", ftsize[11]), Color.Black, Color.White, cCheck_Lt, cCheck_Top, cCheck_Wd, cCheck_Ht);
            checkBox_Global.Enabled = false;

            button_DS_Add = set_Button("button_DS_Add", "Add DataSet", new Font("Tahoma", ftsize[10]), cDataSet_Bt1_St, cDataSet_Top, cDataSet_Bt1_Wd, cDataSet_Bt1_Ht);
            button_DS_Delete = set_Button("button_DS_Delete ", "Delete DataSet", new Font("Tahoma", ftsize[10]), cDataSet_Bt2_St, cDataSet_Top, cDataSet_Bt2_Wd, cDataSet_Bt2_Ht);
            button_Clear_rg = set_Button("button_Clear_rg", "Clear Saved Range Values", new Font("Tahoma", ftsize[10]), cClear_rg_Lt, cDataSet_Top, cClear_rg_Wd, cClear_rg_Ht);
            button_Clear_rg.Enabled = false;

            lbl_Range_Main = set_label("lbl_Range_Main", st_Cur_CellRange, new Font("Tahoma", ftsize[10]), Color.Blue, clGIC, alML, cTableTitle1_Lt, cTableTitleTp, cTableTitle1_Wd, cTableTitle1_Ht);
            lbl_TableTiTle_Range = set_label("lbl_TableTiTle_Range", "Cell Range", new Font("Tahoma", ftsize[10]), Color.Black, clGIC, alMC, cTableTitle2_Lt, cTableTitleTp, cTableTitle2_Wd, cTableTitle2_Ht);
            lbl_TableTiTle_Saved = set_label("lbl_TableTiTle_Saved", "Saved", new Font("Tahoma", ftsize[10]), Color.Black, clGIC, alML, cTableTitle3_Lt, cTableTitleTp, cTableTitle3_Wd, cTableTitle3_Ht);

            // Button names end in the item index. Fitting.Evaluate_selection receives these names,
            // and End_Button_Name compares against them.
            btSaveData[0] = set_Button("button_eq_00", "Save Equation", new Font("Tahoma", ftsize[10]), cGetDataBt_Lt, cGetDataTp, cGetDataBt_Wd, cGetDataBt_Ht);
            btSaveData[1] = set_Button("button_x_01", "Save x Data Values", new Font("Tahoma", ftsize[10]), cGetDataBt_Lt, cGetDataTp + cGetDataInterval * 1, cGetDataBt_Wd, cGetDataBt_Ht);
            btSaveData[2] = set_Button("button_y_02", "Save y Data Values", new Font("Tahoma", ftsize[10]), cGetDataBt_Lt, cGetDataTp + cGetDataInterval * 2, cGetDataBt_Wd, cGetDataBt_Ht);
            btSaveData[3] = set_Button("button_Label_03", "Save Data Label (optional)", new Font("Tahoma", ftsize[8]), cGetDataBt_Lt, cGetDataTp + cGetDataInterval * 3, cGetDataBt_Wd, cGetDataBt_Ht);
            btSaveData[4] = set_Button("button_Weight_04", "Save Weight Values (optional)", new Font("Tahoma", ftsize[8]), cGetDataBt_Lt, cGetDataTp + cGetDataInterval * 4, cGetDataBt_Wd, cGetDataBt_Ht);

            lblRange[0] = set_label("lblRange_eq_00", "", new Font("Tahoma", ftsize[10]), Color.Black, Color.WhiteSmoke, alML, cGetDataLbl_Lt, cGetDataTp, cGetDataLbl_Wd, cGetDataLbl_Ht);
            lblRange[1] = set_label("lblRange_x_01", "", new Font("Tahoma", ftsize[10]), Color.Black, Color.WhiteSmoke, alML, cGetDataLbl_Lt, cGetDataTp + cGetDataInterval * 1, cGetDataLbl_Wd, cGetDataLbl_Ht);
            lblRange[2] = set_label("lblRange_y_02", "", new Font("Tahoma", ftsize[10]), Color.Black, Color.WhiteSmoke, alML, cGetDataLbl_Lt, cGetDataTp + cGetDataInterval * 2, cGetDataLbl_Wd, cGetDataLbl_Ht);
            lblRange[3] = set_label("lblRange_Label_03", "", new Font("Tahoma", ftsize[10]), Color.Black, Color.WhiteSmoke, alML, cGetDataLbl_Lt, cGetDataTp + cGetDataInterval * 3, cGetDataLbl_Wd, cGetDataLbl_Ht);
            lblRange[4] = set_label("lblRange_Weight_04", "", new Font("Tahoma", ftsize[10]), Color.Black, Color.WhiteSmoke, alML, cGetDataLbl_Lt, cGetDataTp + cGetDataInterval * 4, cGetDataLbl_Wd, cGetDataLbl_Ht);

            int i;
            for (i=0; i<Fitting.ctotItems; i++)
                lblRange[i].Click += new EventHandler(lblRange_Click);

            try
            {
                // One embedded check-mark bitmap is shared by all five picture boxes.
                Stream myStream = _assembly.GetManifestResourceStream("CurveFitter_ExcelAddIn.Pictures.check.jpg");
                Bitmap check = new Bitmap(myStream);

                picSaved[0] = set_PictureBox("picSaved_eq_00", check, cGetDataPic_Lt, cGetDataTp, cGetDataPic_Wd, cGetDataPic_Ht);
                picSaved[1] = set_PictureBox("picSaved_x_01", check, cGetDataPic_Lt, cGetDataTp + cGetDataInterval * 1, cGetDataPic_Wd, cGetDataPic_Ht);
                picSaved[2] = set_PictureBox("picSaved_y_02", check, cGetDataPic_Lt, cGetDataTp + cGetDataInterval * 2, cGetDataPic_Wd, cGetDataPic_Ht);
                picSaved[3] = set_PictureBox("picSaved_Label_03", check, cGetDataPic_Lt, cGetDataTp + cGetDataInterval * 3, cGetDataPic_Wd, cGetDataPic_Ht);
                picSaved[4] = set_PictureBox("picSaved_Weight_04", check, cGetDataPic_Lt, cGetDataTp + cGetDataInterval * 4, cGetDataPic_Wd, cGetDataPic_Ht);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error accessing resources!");
            }
            
            for (i=0; i<Fitting.ctotItems; i++)
                picSaved[i].Visible = false;

            tabControl = set_TabControl("tabControl", 1, cTab_Lt, cTab_Tp, cTab_Wd, cTab_Ht);
            tabControl.Click += new EventHandler(tabControl_Click);
            Add_TabPage(0);
            Add_TabContents_To_TabPage(0);

            // Each set_radiobutton call checks the new button, so radioButton1 is checked
            // explicitly afterwards. Direction defaults to rows and matches
            // Fitting.bDataIn_RowDirection.
            radioButton1 = set_radiobutton("radioButton1", "Data cells exist in row direction (top to bottom).", new Font("Tahoma", ftsize[10]), Color.Black, Color.White, cRadio_Lt, cRadio_Top, cRadio_Wd, cRadio_Ht);
            radioButton2 = set_radiobutton("radioButton2", "Data cells exist in column direction (left to right).", new Font("Tahoma", ftsize[10]), Color.Black, Color.White, cRadio_Lt, cRadio_Top + cRadio_Ht, cRadio_Wd, cRadio_Ht);
            radioButton1.Checked = true;
            radioButton1.Enabled = false;
            radioButton2.Enabled = false;
            Fitting.bDataIn_RowDirection = true;
            radioButton1.Click += new EventHandler(radioButton_Click);
            radioButton2.Click += new EventHandler(radioButton_Click);

            statusStrip1 = set_StatusStrip("statusStrip1", 25);
            toolStripProgressBar1 = set_ToolStripProgressBar(statusStrip1, "toolStripProgressBar1", 150, 22);
            toolStripStatusLabel1 = set_ToolStripStatusLabel(statusStrip1, "toolStripStatusLabel1", 150, 22);
            // This overwrites the placeholder text given by set_ToolStripStatusLabel.
            toolStripStatusLabel1.Text = "Idle"; 
            statusStrip1.Visible = false;

            // The timers are added to components, so disposing the control disposes them.
            timer1 = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            timer3 = new System.Windows.Forms.Timer(components);

            timer1.Interval = 300;
            timer1.Enabled = false;

            timer2.Interval = 300;
            timer2.Enabled = false;

            timer3.Interval = 300;
            timer3.Enabled = false;

            _state = state.selecting_equation;
            sel_Button = btSaveData[0];

            // With no sheet open, the user may add a workbook. Fitting.ExSheet is then set from
            // whatever sheet is active, which can still be none if they decline.
            if (Fitting.ExApp.ActiveSheet == null)
            {
                DialogResult dr = MessageBox.Show("No active Excel WorkBook is open.\n\rDo you want to add a new Excel WorkBook?", "WorkSheet Access Error", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                    Fitting.ExApp.Workbooks.Add(System.Reflection.Missing.Value);

                Fitting.ExSheet = Fitting.ExApp.ActiveSheet;
            }
        }

        /// <summary>
        /// Factory helpers: each creates a control, adds it to this control's Controls, and applies
        /// position, size, text and colours.
        /// </summary>
        private RadioButton set_radiobutton(string nm, string lbl, Font ft, Color fColor, Color bColor, int x, int y, int w, int h)
        {
            RadioButton radiobutton = new RadioButton();
            this.Controls.Add(radiobutton);

            radiobutton.AutoSize = false;
            radiobutton.Checked = true;
            radiobutton.TabStop = true;
            radiobutton.UseVisualStyleBackColor = true;
            radiobutton.Location = new Point(x, y);
            radiobutton.Size = new Size(w, h);
            radiobutton.Text = lbl;
            radiobutton.Name = nm;
            radiobutton.Font = ft;
            radiobutton.ForeColor = fColor;
            radiobutton.BackColor = bColor;

            return radiobutton;
        }

        private CheckBox set_checkBox(string nm, string txt, Font ft, Color fColor, Color bColor, int x, int y, int w, int h)
        {
            CheckBox checkbox = new CheckBox();
            this.Controls.Add(checkbox);

            checkbox.AutoSize = false;
            checkbox.Name = nm;
            checkbox.Location = new Point(x, y);
            checkbox.Size = new Size(w, h);
            checkbox.Text = txt;
            checkbox.UseVisualStyleBackColor = true;

            checkbox.Font = ft;
            checkbox.ForeColor = fColor;
            checkbox.BackColor = bColor;

            return checkbox;
        }

        private Label set_label(string nm, string txt, Font ft, Color fColor, Color bColor, ContentAlignment al, int x, int y, int w, int h)
        {
            Label lbl = new Label();
            this.Controls.Add(lbl);

            lbl.AutoSize = false;
            lbl.Location = new Point(x, y);
            lbl.Size = new Size(w, h);
            lbl.Text = txt;
            lbl.Name = nm;
           
            lbl.Font = ft;
            lbl.ForeColor = fColor;
            lbl.BackColor = bColor;
            lbl.TextAlign = al;

            return lbl;
        }

        /// <summary>
        /// Buttons start disabled with ButtonFace colour. Each page enables the ones it needs.
        /// </summary>
        private Button set_Button(string nm, string txt, Font ft, int x, int y, int w, int h)
        {
            Button btn = new Button();
            this.Controls.Add(btn);

            btn.Location = new Point(x, y);
            btn.Size = new Size(w, h);
            btn.Text = txt;
            btn.UseVisualStyleBackColor = true;
            btn.Name = nm;

            btn.Font = ft;
            btn.BackColor = clBF;
            btn.Enabled = false;

            return btn;
        }

        /// <summary>
        /// Creates a borderless RichTextBox, optionally filled from an embedded RTF resource. Above
        /// 96 DPI the "_HR" variant is used: "…Start_Page.rtf" becomes "…Start_Page_HR.rtf". A
        /// missing resource shows an error message and leaves the box with txt.
        /// </summary>
        private RichTextBox set_RichTextBox(string nm, string txt, int x, int y, int w, int h, bool bLoad, string embeddedFileName)
        {
            RichTextBox rtb = new RichTextBox();
            this.Controls.Add(rtb);

            rtb.Location = new Point(x, y);
            rtb.Size = new Size(w, h);
            rtb.Name = nm;
            rtb.Text = txt;
            rtb.BorderStyle = BorderStyle.None;

            if (bLoad)
            {
                try
                {
                    Stream myStream;
                    if (dpi_x > 96.0f)
                        myStream = _assembly.GetManifestResourceStream(embeddedFileName.Substring(0,embeddedFileName.Length-4)+ "_HR.rtf");
                    else
                        myStream = _assembly.GetManifestResourceStream(embeddedFileName);
                    // The using block closes the resource stream after loading.
                    using (myStream) rtb.LoadFile(myStream, RichTextBoxStreamType.RichText);
                }
                catch (System.Exception ex)
                { MessageBox.Show("Error accessing resources!"); }
            }
            return rtb;
        }

        /// <summary>
        /// Properties are set between BeginInit and EndInit, and the picture stretches to fit its
        /// box.
        /// </summary>
        private PictureBox set_PictureBox(string nm, System.Drawing.Image img, int x, int y, int w, int h)
        {
            PictureBox pc = new PictureBox();
            ((System.ComponentModel.ISupportInitialize) (pc)).BeginInit();
            pc.Name = nm;
            pc.Location = new Point(x, y);
            pc.Size = new Size(w, h);
            pc.Image = img;
            pc.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Controls.Add(pc);
            ((System.ComponentModel.ISupportInitialize) (pc)).EndInit();

            return pc;
        }

        /// <summary>
        /// Creates a positioned TextBox and adds it to this control.
        /// </summary>
        private TextBox set_TextBox(string nm, string txt, int x, int y, int w, int h)
        {
            TextBox tb = new TextBox();
            this.Controls.Add(tb);

            tb.Location = new Point(x, y);
            tb.Size = new Size(w, h);
            tb.Name = nm;

            return tb;
        }

        /// <summary>
        /// Creates a horizontal SplitContainer that fills the control, sized to the add-in's task
        /// pane, with the given splitter distance.
        /// </summary>
        private SplitContainer set_SplitterContainer(string nm, int spl_distance)
        {
            SplitContainer sc = new SplitContainer();
            this.Controls.Add(sc);

            sc.Dock = System.Windows.Forms.DockStyle.Fill;
            sc.Location = new System.Drawing.Point(0, 0);
            sc.Size = new System.Drawing.Size(Globals.ThisAddIn.TaskPane.Width, Globals.ThisAddIn.TaskPane.Height);
            sc.Name = nm;
            sc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            sc.SplitterDistance = spl_distance;

            return sc;
        }

        /// <summary>
        /// Creates a 480-pixel-wide status strip and adds it to this control.
        /// </summary>
        private StatusStrip set_StatusStrip(string nm, int Ht)
        {
            StatusStrip sst = new StatusStrip();
            this.Controls.Add(sst);

            sst.Name = nm;
            sst.Size = new System.Drawing.Size(480, Ht);

            return sst;
        }

        /// <summary>
        /// Adds a progress bar item of the given size to the strip.
        /// </summary>
        private ToolStripProgressBar set_ToolStripProgressBar(StatusStrip sst, string nm, int Wd, int Ht)
        {
            ToolStripProgressBar tspb = new ToolStripProgressBar();
            sst.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tspb });

            tspb.Name = nm;
            tspb.Size = new Size(Wd, Ht);

            return tspb;
        }

        /// <summary>
        /// Adds a status label item with a fixed name and placeholder text. The caller then sets
        /// the text it shows.
        /// </summary>
        private ToolStripStatusLabel set_ToolStripStatusLabel(StatusStrip sst, string nm, int Wd, int Ht)
        {
            ToolStripStatusLabel tssl = new ToolStripStatusLabel();
            sst.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tssl });

            tssl.Name = "toolStripStatusLabel2";
            tssl.Size = new Size(Wd, Ht);
            tssl.Text = "toolStripStatusLabel2";
             
            return tssl;
        }

        /// <summary>
        /// Creates the DataSet tab control, positioned and sized as given, without any pages. Pages
        /// are added later by Add_TabPage.
        /// </summary>
        private TabControl set_TabControl(string nm, int Page_Count, int x, int y, int w, int h)
        {
            TabControl tc;

            tc = new TabControl();
            tc.Name = "nm";
            tc.Location = new Point(x, y);
            tc.Size = new Size(w, h);
            tc.SelectedIndex = 0;

            this.Controls.Add(tc);
            return tc;
        }

        /// <summary>
        /// Releases the timers held by components before the base control's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated base setup: font-based autoscaling and the initial size and
        /// background.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(324, 346);
            this.ResumeLayout(false);
        }
    }
}
