/*
 * Builds an Excel add-in options panel entirely in code: a two-page tab control whose first page
 * edits the marker and fitting-line look of eight chart series and whose second page edits the
 * start-up positions of three windows. Each series' look is kept in the user settings as one
 * colon-separated string of ten index or number fields. Decode_Chart_Series_All splits all eight
 * strings into the sItem text table and into public static arrays typed with Excel and Office
 * enums. Encode_Chart_Series writes one changed field back and saves at once. A single set of
 * editor controls is moved onto whichever series tab is selected and refilled from sItem, with
 * bPrevChange keeping that refill from being written back. The constructor runs
 * Intialize_variables before Initialize_Controls because the picture combo boxes are filled from
 * the image lists and file-name tables it prepares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Font = System.Drawing.Font;
using Label = System.Windows.Forms.Label;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using TextBox = System.Windows.Forms.TextBox;


namespace CurveFitter_ExcelAddIn
{
    public partial class Option_UserControl : UserControl
    {
        /// <summary>
        /// Eight series, one inner tab each. It sizes the tabPage, s and sItem arrays and bounds
        /// the per-series loops. It has to stay equal to the eight ExChart_Series settings that
        /// Decode_Chart_Series_All and both Encode_Chart_Series switches name one by one.
        /// </summary>
        private const int totChartSeries = 8;
        /// <summary>
        /// Field positions in a stored series string: 0 symbol, 1 size, 2 fill flag, 3 fill color,
        /// 4 marker line color, 5 marker line weight, 6 marker line style, 7 fitting line color, 8
        /// fitting line weight, 9 fitting line style. Encode_Chart_Series writes a colon after each
        /// of the ten, so a string it writes holds exactly ten colons.
        /// </summary>
        private const int totChartDataItem = 10; // marker style, size [0,1], fill [0,1], fillcolor, linecolor, lineweight [0,1], linetyle
        private const int maxMainTabPages = 2;  // number of main tab pages
        /// <summary>
        /// Length of the public static option arrays. Series indexes 0 to totChartSeries - 1 are
        /// written into them, so this must not be smaller than totChartSeries.
        /// </summary>
        public const int maxSeriesSymbols = 8;

        #region  :: series tab 
        // tab page title of the main tab control
        private static readonly string[] tabPageMain_Text =
                            new string[] { // Tab1 = Chart Options, tab2 =  Options
                                          "Chart Options",
                                          "Window Positions at Start-up",
                                         };

        /// <summary>
        /// One default string per series in the ten-field layout. Reading the first: symbol 0
        /// (circle), size 8, fill off, fill color 0 (black), marker line color 0, marker line
        /// weight 1.0, marker line style 0 (solid), fitting line color 0, weight 1.0, style 0
        /// (continuous). Series 0 to 3 use symbols 0 to 3 unfilled, and series 4 to 7 repeat them
        /// with the fill flag set. button_Default_Click writes entry i to series i.
        /// </summary>
        private static readonly string[] s_Default =
           new string[]{   // default settings of each series
                            "0:8:0:0:0:1.0:0:0:1.0:0:",
                            "1:8:0:0:0:1.0:0:0:1.0:0:",
                            "2:8:0:0:0:1.0:0:0:1.0:0:",
                            "3:8:0:0:0:1.0:0:0:1.0:0:",

                            "0:8:1:0:0:1.0:0:0:1.0:0:",
                            "1:8:1:0:0:1.0:0:0:1.0:0:",
                            "2:8:1:0:0:1.0:0:0:1.0:0:",
                            "3:8:1:0:0:1.0:0:0:1.0:0:"
                         };

        // tab page title ,each series has a different title
        private static readonly string[] tabPage_Text = new string[] {  // DS = data series
                                                                       "DataSeries(DS)_1",  
                                                                       "DS_2",
                                                                       "DS_3",
                                                                       "DS_4",
                                                                       "DS_5",
                                                                       "DS_6",
                                                                       "DS_7",
                                                                       "DS_8"
                                                                    };
        #endregion  :: series tab


        #region : File name for picture of symbol, color and line style
        // picture file name for symbol
        private static readonly string[] Shape_Pic_FileName = new string[]
                                        {
                                           "Circle.png",
                                           "Triangle.png",
                                           "Squares.png",
                                           "diamonds.png",
                                        };
        // picture file name for color
        private static readonly string[] Col_Pic_FileName = new string[]
                                        {
                                           "Black.png",
                                           "Blue.png",
                                           "Brown.png",
                                           "Green.png",
                                           "Orange.png",
                                           "Red.png",
                                           "Yellow.png",
                                           "Grey.png"
                                        };
        // picture file name for line style
        private static readonly string[] Style_Pic_FileName = new string[]
                                        {
                                           "Continuous.png",
                                           "Dash.png",
                                           "DashDot.png",
                                           "DashDotDot.png",
                                           "Dot.png"
                                        };
        // picture name for symbol
        private static readonly string[] Shape_Pic_Text = new string[]
                                        {
                                           "Circle",
                                           "Triangle",
                                           "Square",
                                           "diamond"
                                        };
        // picture name for color
        private static readonly string[] Col_Pic_Text = new string[]
                                        {
                                           "Black",
                                           "Blue",
                                           "Brown",
                                           "Green",
                                           "Orange",
                                           "Red",
                                           "Yellow",
                                           "Grey"
                                        };
        #endregion : File name for picture of symbol, color and line style

        #region : Option - Location: {left, top, width, height}
        // control panel
        private static readonly int[] cChk_Location = new int[] {50, 10, 250, 30};    // check box (Chart in separate worksheet - ON OFF)
        /// <summary>
        /// Both reset buttons use this spot. They end up on different main tab pages, so they do
        /// not overlap on screen.
        /// </summary>
        private static readonly int[] cBt_Reset = new int[] { 300, 10, 180, 30 };    // button ( reset to the defulat)

        // elements of inner tab
        private static readonly int[] cLbl_Symbol = new int[] { lbl_Lt, _Top, lbl_Wd, 30 };   // label ( symbol)
        /// <summary>
        /// The rows step down the inner tab: symbol at 30, size at 60, fill check box at 105, fill
        /// color at 135 and marker line color at 180.
        /// </summary>
        private static readonly int[] cLbl_Size_Symbol = new int[] { lbl_Lt, 60, 100, 30 };   // label ( symbol size)
        private static readonly int[] cChk_Fill = new int[] { lbl_Lt, 105, Chk_Wd, 30 };    // check box ( symbol fill color - ON OFF)

        private static readonly int[] cLbl_Color_Fill = new int[] { lbl_Lt, 135, lbl_Wd, 30 };   // label ( color for the symbol fill)
        private static readonly int[] cLbl_Color_MLine = new int[] { lbl_Lt, 180, lbl_Wd, 30 };   // label ( marker line color)
        private static readonly int[] cLbl_Weight_MLine = new int[] { lbl_Lt, 210, lbl_Wd, 30 };   // label ( marker line weight)
        private static readonly int[] cLbl_Style_MLine = new int[] { lbl_Lt, 240, lbl_Wd, 30 };   // label ( marker line style)

        /// <summary>
        /// The fitting-line rows at 225, 255 and 285 share vertical space with the marker line
        /// weight and style rows at 210 and 240. Those four marker controls are hidden in
        /// Initialize_Controls; if shown, they would sit across the fitting-line rows.
        /// </summary>
        private static readonly int[] cLbl_Color_Line = new int[] { lbl_Lt, 225, lbl_Wd, 30 };   // label ( color for the fitting line)
        private static readonly int[] cLbl_Weight_Line = new int[] { lbl_Lt, 255, lbl_Wd, 30 };   // label ( line weight)
        private static readonly int[] cLbl_Style_Line = new int[] { lbl_Lt, 285, lbl_Wd, 30 };   // label ( line style)

        /// <summary>
        /// Each editor shares the top value of its label's row. Its left edge is data_Lt (320)
        /// against lbl_Lt (50) for the labels.
        /// </summary>
        private static readonly int[] cCb_Symbol = new int[] { data_Lt, _Top, Cb_Wd, Cb_Ht };   // combo box (symbol - circle, square, triangle and diamond)
        private static readonly int[] cTxt_Size_Symbol = new int[] { data_Lt, 60, Item_Wd, Item_Ht };   // text box ( symbol size)
        private static readonly int[] cCb_Color_Fill = new int[] { data_Lt, 135, Cb_Wd, Cb_Ht };   // combo box ( color of the symbol fill)
        private static readonly int[] cCb_Color_MLine = new int[] { data_Lt, 180, Cb_Wd, Cb_Ht };   // combo box ( color of the symbol line)
        private static readonly int[] cTxt_Weight_MLine = new int[] { data_Lt, 210, Item_Wd, Item_Ht };   // text box ( marker line weight)
        private static readonly int[] cCb_Style_MLine = new int[] { data_Lt, 240, Cb_Wd, Cb_Ht };   // combo box ( symbol line line style)

        private static readonly int[] cCb_Color_Line = new int[] { data_Lt, 225, Cb_Wd, Cb_Ht };   // combo box ( color of the fitting line)
        private static readonly int[] cTxt_Weight_Line = new int[] { data_Lt, 255, Item_Wd, Item_Ht };   // text box ( line weight)
        private static readonly int[] cCb_Style_Line = new int[] { data_Lt, 285, Cb_Wd, Cb_Ht };   // combo box ( line line style)
        #endregion : Option

        #region : Option - Window Position at Start-up

        /// <summary>
        /// Holds the control panel at (830, 120), help at (50, 120) and options at (100, 120).
        /// button_Default_WP_Click copies index k to the setting shown in txt_WP[k].
        /// </summary>
        private static readonly int[] WP_Default = new int[] {830, 120, 50, 120, 100, 120};    // x and y positions for control panel, help panel and options

        /// <summary>
        /// Rows of the picture tables: 0 symbols, 1 colors, 2 line styles. The two-digit ending of
        /// each picture combo box name is one of these row numbers, and cb_Pic_DrawItem reads it
        /// back.
        /// </summary>
        private const int tot_Title = 3;        // symbol, color and line style
        private const int tot_Shapes = 4;       // Circle, triangle, Square, Diamond
        /// <summary>
        /// tot_Colors (8) is the largest of the three counts, so it sizes the second dimension of
        /// Pic_FileName and Pic_Text. A row with more items than that would not fit those tables.
        /// </summary>
        private const int tot_Colors = 8;       // Black, blue, brown, green, orange, red, yellow and grey 
        private const int tot_Styles = 5;       // solid, dash, dashdot, dashdotdot and round dot

        /// <summary>
        /// Labels start at 50 and are lbl_Wd (250) wide, ending at 300, which leaves 20 pixels
        /// before the editors at 320. Being const, these can be used by the static layout arrays
        /// declared above them.
        /// </summary>
        private const int lbl_Lt = 50;
        private const int data_Lt = 320;

        private const int _Top = 30;    // top position for the initial time
        private const int _Top_Inc = 30;    // increment of the top position by 30 after each controls
        private const int _Top_Inc_Offset = 15;    // increment of the top position by 15 after each controls

        private const int lbl_Wd = 250;  // width of the controls which dispaly the letters only
        private const int Item_Wd = 100;   //width (text box)
        private const int Cb_Wd = 100;  //width (combo box)
        private const int Chk_Wd = 250;  //width (check box)
        private const int Cb_Ht = 40;    // height of the combo box
        private const int Item_Ht = 30;    // height of the text box

        /// <summary>
        /// Label text k describes txt_WP[k] and setting k. The same order is used by WP_Default,
        /// txt_WP_KeyUp and Intialize_TabPage_WP.
        /// </summary>
        private static readonly string[] lbl_WP_Text =
                      new string[] {
                                          "Control Panel Left Position",
                                          "Control Panel Top Position" ,
                                          "Help Left Position",
                                          "Help Top Position",
                                          "Options Left Position",
                                          "Options Top Position"
                                         };

        /// <summary>
        /// Window-position row k sits at WP_Top + WP_Interval * k, so the six rows are at 150, 185,
        /// 220, 255, 290 and 325, each 30 high with 5 pixels between.
        /// </summary>
        private const int WP_Top = 150;    // top position for the initial time
        private const int WP_Ht = 30;    // height of the text box
        private const int WP_Interval = 35;    // vertical interval between the rows

        // label - WP (window position) 
        private const int lbl_WP_Lt = 20;
        /// <summary>
        /// Labels at left 20 and 200 wide end at 220. The text boxes start further right, at
        /// txt_WP_Lt (350).
        /// </summary>
        private const int lbl_WP_Wd = 200;  // width of the controls which dispaly the letters only
        // text box - WP (window position) 
        private const int txt_WP_Lt = 350;
        private const int txt_WP_Wd = 100;  //width (text box)

        #endregion : Option - Window Position at Start-up

        #region : variables
        // picture file information
        private System.Reflection.Assembly _assembly;     // assembly holding the embedded pictures
        /// <summary>
        /// One ImageList per picture row. set_ComboBox_PicItem appends to it and cb_Pic_DrawItem
        /// reads from it by item index. The array starts with null slots, which Intialize_variables
        /// fills before any combo box is loaded.
        /// </summary>
        private ImageList[] IML = new ImageList[tot_Title];       // to get the picture from the application directory ([0] symbol, [1] color and [2] style)
        /// <summary>
        /// Row r, column k holds the embedded resource file name for item k of picture row r.
        /// Columns past tot_Items[r] stay null and are not read by the loops.
        /// </summary>
        private string[,] Pic_FileName = new string[tot_Title,tot_Colors]; // picvture file name [4] for the symbpl, [8] for the colors and [5] for the line style
        private string[,] Pic_Text = new string[tot_Title,tot_Colors];     // picvture text name, line style has no text
        /// <summary>
        /// Item count per picture row (4, 8, 5), used as the loop bound when a combo box is filled.
        /// </summary>
        private int[] tot_Items = new int[tot_Title];          // number pf item for each title
        #endregion : variables

        #region : controls
        // check box - box for changing the chart location
        private CheckBox checkBox_ChartLocation;

        // button - for the reset to default values
        private Button button_Default;    // button for setting all default values

        // stringconvert the sting variable contents into each item got seperated by ":" into a string array sItem
        private string[] s = new string[totChartSeries]; 
        /// <summary>
        /// sItem[series, field] holds the ten fields of each series as text, exactly as stored.
        /// Intialize_TabPage_Chart fills the editors from it, and Encode_Chart_Series rebuilds the
        /// stored string from it. The field s above is scratch for Decode_Chart_Series_All, which
        /// cuts each entry down field by field.
        /// </summary>
        private string[,] sItem = new string[totChartSeries, totChartDataItem];    // stringconvert the sting variable contents into each item got seperated by ":"

        // label - marker symbol/size
        private Label lbl_Symbol;   // label ( marker style)
        private Label lbl_Size_Symbol;  // label (marker size

        // label - fill color
        private Label lbl_Color_Fill; // label (fill color  )

        // label -  marker line color/weight/style
        private Label lbl_Color_MLine; // label ( marker color)
        private Label lbl_Weight_MLine; // label (market line weight)
        private Label lbl_Style_MLine; // label (market line style)

        // label - line color/width/style
        private Label lbl_Color_Line; // label ( line color)
        private Label lbl_Weight_Line; // label (line weight)
        private Label lbl_Style_Line; // label (line style)

        // combo box - market symbol
        private ComboBox cb_Symbol;  // combo box for marker symbol


        // text box - market size
        private TextBox txt_Size_Symbol;    // text box for the market size

        // check box - fill color
        private CheckBox checkBox_Fill_Color;   // check box

        // combo box - fill color
        private ComboBox cb_Color_Fill; // combo box for the fill colors

        // combo box - marker line color
        private ComboBox cb_Color_MLine; // combo box for the marker line colors

        // text box - market line weight
        private TextBox txt_Weight_MLine; // text box for the marker line weight

        // combo box - marker line style
        private ComboBox cb_Style_MLine; // combo box for the line style

        // combo box - fitting line color
        private ComboBox cb_Color_Line; // combo box for the line colors

        // text box - fitting line weight
        private TextBox txt_Weight_Line; // text box for the line weight

        // combo box - fitting line style
        private ComboBox cb_Style_Line; // combo box for the line style

        // tabpages and sub tabpages
        private TabPage[] tabPageMain = new TabPage[maxMainTabPages];  // main tabpages

        /// <summary>
        /// Filled by set_TabControl, which creates the pages inside this array.
        /// </summary>
        private TabPage[] tabPage = new TabPage[totChartSeries];  // inner tabpage = max 8 series
        private TabControl tabControl_Main;        // main tabpages
        /// <summary>
        /// After set-up, tabControl_Chart lives inside the first main tab page, and tabControl_Main
        /// sits directly on this control.
        /// </summary>
        private TabControl tabControl_Chart;        // inner tabpages

        // label for text description in options tab
        private Label lbl_WP_Title;   // label

        // label & text box for the window position
        private Label[] lbl_WP = new Label[12];   // label (label for text description)
        private TextBox[] txt_WP = new TextBox[12];   // text box for window posisions

        // final reset button in the option tag
        private Button button_Default_WP;    // button for setting all default values
        #endregion : controls

        // alignment
        private ContentAlignment alML_C = ContentAlignment.MiddleLeft;
        private ContentAlignment alMC_C = ContentAlignment.MiddleCenter;
        /// <summary>
        /// HorizontalAlignment shorthands are for set_TextBox; the ContentAlignment pair above is
        /// for set_label.
        /// </summary>
        private HorizontalAlignment alML_H = HorizontalAlignment.Left;
        private HorizontalAlignment alMC_H = HorizontalAlignment.Center;
        /// <summary>
        /// Background for the buttons made by set_Button.
        /// </summary>
        private Color clBF = SystemColors.ButtonFace;   // gray color for the backgroud

        /// <summary>
        /// Index of the series tab being shown, 0 to 7. It decides which tab page the shared
        /// editors move to and which series Encode_Chart_Series writes, so it has to match
        /// tabControl_Chart.SelectedIndex when an editor event fires.
        /// </summary>
        private int sel_Series;     // selcted inner tabpage
        /// <summary>
        /// True while Intialize_TabPage_Chart sets the combo boxes' SelectedIndex from stored
        /// values. During that time ComboBox_SelectedIndexChanged does nothing, so showing a series
        /// does not write its values back.
        /// </summary>
        private bool bPrevChange;


        #region  public: variables to be passed to the main routine
        // series options
        public static XlMarkerStyle[] MarkerStyle = new Microsoft.Office.Interop.Excel.XlMarkerStyle[maxSeriesSymbols];    // symbol of cruve
        /// <summary>
        /// These arrays are static, so all instances of the control share them.
        /// Decode_Chart_Series_All and each single-field Encode_Chart_Series call refresh them.
        /// MarkerSize and MarkerFill come from Convert.ToInt16, and MarkerFill is 1 for a filled
        /// marker and 0 otherwise, as the fill check box writes.
        /// </summary>
        public static int[] MarkerSize = new int[maxSeriesSymbols];    // size
        public static int[] MarkerFill = new int[maxSeriesSymbols];   // fill on/off
        public static System.Drawing.Color[] MarkerFillColor = new System.Drawing.Color[maxSeriesSymbols];     // marker fill color
        public static System.Drawing.Color[] MarkerLineColor = new System.Drawing.Color[maxSeriesSymbols];     // marker line color
        /// <summary>
        /// Weights are read from the stored text with the invariant culture, so that text has to
        /// use '.' as the decimal point whatever the user's locale.
        /// </summary>
        public static double[] MarkerLineWeight = new double[maxSeriesSymbols];     // marker line weight
        public static Microsoft.Office.Core.MsoLineDashStyle[] MarkerLineStyle = new Microsoft.Office.Core.MsoLineDashStyle[maxSeriesSymbols]; // marker line style

        public static System.Drawing.Color[] LineColor = new System.Drawing.Color[maxSeriesSymbols];     // fitting line color
        public static double[] LineWeight = new double[maxSeriesSymbols];     // fitting line weight
        /// <summary>
        /// Marker lines use Office's MsoLineDashStyle and fitting lines Excel's XlLineStyle. Both
        /// are chosen from the same five style indexes, by get_XlLineDashStyle and get_XlLineStyle.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.XlLineStyle[] LineStyle = new Microsoft.Office.Interop.Excel.XlLineStyle[maxSeriesSymbols]; // fitting line style

        #endregion : public: variables to be passed to the main routine

        #region : initialize

        public Option_UserControl()
        {

            InitializeComponent();

            // set_ComboBox_PicItem reads the pictures from this assembly's embedded resources, so
            // it is set before Initialize_Controls runs.
            _assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Starts on the first series, matching the SelectedIndex of 0 that set_TabControl
            // gives the chart tab control. Intialize_TabPage_Chart uses it inside
            // Initialize_Controls.
            sel_Series = 0;

            Intialize_variables();

            Initialize_Controls();   // initialize controls

            // Reads all eight stored strings into sItem and the public arrays again.
            // Initialize_Controls has already run the same parse before filling the first tab.
            Decode_Chart_Series_All();

            this.BackColor = System.Drawing.Color.White;

        }

        private void Intialize_variables()
        {
            int cnt;

            // for the match process
            for (cnt = 0; cnt < tot_Title; cnt++)
            {
                IML[cnt] = new ImageList();
            }
            // picture elements
            IML[0].ImageSize = new System.Drawing.Size(15, 15);
            IML[1].ImageSize = new System.Drawing.Size(15, 15);
            // Style pictures are 100 by 15 because they show a sample line; symbol and color
            // swatches are 15 by 15. An ImageList scales the bitmaps added to it to this size.
            IML[2].ImageSize = new System.Drawing.Size(100, 15);

            // number of control elements = items
            tot_Items[0] = tot_Shapes;
            tot_Items[1] = tot_Colors;
            tot_Items[2] = tot_Styles;

            // picture for the combo box
            for (cnt = 0; cnt < tot_Items[0]; cnt++)
            {
                // Column k follows the order of the source arrays. That order is the index stored
                // in the settings and decoded by get_XlMarkerStyle, get_SystemColor and the two
                // line-style functions; for example, color index 5 is Red.png here and Color.Red
                // there.
                Pic_FileName[0, cnt] = Shape_Pic_FileName[cnt];
                Pic_Text[0, cnt] = Shape_Pic_Text[cnt];

            }
            for (cnt = 0; cnt < tot_Items[1]; cnt++)
            {
                Pic_FileName[1, cnt] = Col_Pic_FileName[cnt];
                Pic_Text[1, cnt] = Col_Pic_Text[cnt];
            }
            for (cnt = 0; cnt < tot_Items[2]; cnt++)
            {
                Pic_FileName[2, cnt] = Style_Pic_FileName[cnt];
            }


        }

        /// <summary>
        /// Creates every control through the set_ helpers, which first add the new control to this
        /// control's own Controls. The later Controls.Add calls onto tab pages then move them,
        /// since a WinForms control has one parent. The editors' handlers are attached only after
        /// the first series has been loaded into them, so that load does not trigger them.
        /// </summary>
        private void Initialize_Controls()
        {

            // Chart location  
            checkBox_ChartLocation = set_checkBox("checkBox_ChartLocation", // name
                                                     "Chart in New WorkSheet",                 // text  
                                                     new Font("Tahoma", 10, FontStyle.Regular),  // font
                                                     Color.Black, Color.White,  // fore and back
                                                     cChk_Location[0], cChk_Location[1], cChk_Location[2], cChk_Location[3] // location
                                                     );
            // Loaded from settings before the Click handler is attached. Setting Checked raises
            // CheckedChanged, not Click, so this does not save.
            checkBox_ChartLocation.Checked = Properties.Settings.Default.Chart_Location;
            checkBox_ChartLocation.Click += new System.EventHandler(this.checkBox_ChartLocation_Click);


            // reset to default button      
            button_Default = set_Button("button_Default",   // name
                                                 "Reset to Default Values",                 // text  
                                                 new Font("Tahoma", 11, FontStyle.Regular),  // font
                                                 cBt_Reset[0], cBt_Reset[1], cBt_Reset[2], cBt_Reset[3] // location
                                                 );
            // set_Button returns buttons disabled, so each button is enabled here.
            button_Default.Enabled = true;
            button_Default.Click += new EventHandler(this.button_Default_Click);

            //===============================================
            // label - marker symbol/size
            //===============================================
            // symbol
            lbl_Symbol = set_label("lbl_Symbol",   // name
                                     "Marker",                 // text  
                                     new Font("Tahoma", 10, FontStyle.Regular),  // font
                                     Color.Black, Color.White,  // fore and back
                                     alML_C,                          // alignment
                                     cLbl_Symbol[0], cLbl_Symbol[1], cLbl_Symbol[2], cLbl_Symbol[3] // location
                                     );
            // combo box
            cb_Symbol = set_ComboBox("cb_Symbol_00",                 // name
                                      "",              // text  
                                      new Font("Tahoma", 10, FontStyle.Regular),  // font
                                      cCb_Symbol[0], cCb_Symbol[1], cCb_Symbol[2], cCb_Symbol[3]  // location
                                      );
            // Puts the four symbol pictures into the combo. Its name ends in 00, so
            // cb_Pic_DrawItem draws from the same row.
            set_ComboBox_PicItem(cb_Symbol, 0);
            cb_Symbol.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_Pic_DrawItem);

            // marker size
            lbl_Size_Symbol = set_label("lbl_Size_Symbol",   // name
                                     "Marker Size",                 // text  
                                     new Font("Tahoma", 10, FontStyle.Regular),  // font
                                     Color.Black, Color.White,  // fore and back
                                     alML_C,                          // alignment
                                     cLbl_Size_Symbol[0], cLbl_Size_Symbol[1], cLbl_Size_Symbol[2], cLbl_Size_Symbol[3] // location
                                     );

            // The initial "1.0" is replaced by the stored size when Intialize_TabPage_Chart runs
            // further down.
            txt_Size_Symbol = set_TextBox("txt_Size_Symbol",   // name
                                              "1.0",                 // text  
                                              new Font("Tahoma", 10, FontStyle.Regular),  // font
                                              Color.Black, Color.White,  // fore and back
                                              alMC_H,                          // alignment
                                              cTxt_Size_Symbol[0], cTxt_Size_Symbol[1], cTxt_Size_Symbol[2], cTxt_Size_Symbol[3] // location
                                              );

            // fill color
            checkBox_Fill_Color = set_checkBox("checkBox_Fill_Color",   // name
                                                    "Marker Filled with Color",                 // text  
                                                    new Font("Tahoma", 10, FontStyle.Regular),  // font
                                                     Color.Black, Color.White,  // fore and back
                                                     cChk_Fill[0], cChk_Fill[1], cChk_Fill[2], cChk_Fill[3] // location
                                                     );

            lbl_Color_Fill = set_label("lbl_Color_Fill",    // name
                                             "Fill Color",                   // text  
                                             new Font("Tahoma", 10, FontStyle.Regular),   // font
                                             Color.Black, Color.White,   // fore and back
                                             alML_C,                          // alignment
                                             cLbl_Color_Fill[0], cLbl_Color_Fill[1], cLbl_Color_Fill[2], cLbl_Color_Fill[3] // location
                                            );

            cb_Color_Fill = set_ComboBox("cb_Color_Fill_01",                 // name
                                              "",              // text  
                                              new Font("Tahoma", 10, FontStyle.Regular),  // font
                                              cCb_Color_Fill[0], cCb_Color_Fill[1], cCb_Color_Fill[2], cCb_Color_Fill[3]  // location
                                              );
            // Row 1 is loaded once for each of the three color combo boxes, and each call appends
            // eight more bitmaps to IML[1]. The combo items and the draw handler use indexes 0 to
            // 7, which stay the images from the first call.
            set_ComboBox_PicItem(cb_Color_Fill, 1);
            cb_Color_Fill.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_Pic_DrawItem);

            //==================================
            // combo box for marker line color
            //==================================
            lbl_Color_MLine = set_label("lbl_Color_MLine", // name
                                               "Marker Line Color", // text  
                                               new Font("Tahoma", 10, FontStyle.Regular),   // font
                                               Color.Black, Color.White,   // fore and back
                                               alML_C,                          // alignment
                                               cLbl_Color_MLine[0], cLbl_Color_MLine[1], cLbl_Color_MLine[2], cLbl_Color_MLine[3] // location
                                              );

            cb_Color_MLine = set_ComboBox("cb_Color_MLine_01",                 // name
                                                   "",                    // text  
                                                   new Font("Tahoma", 10, FontStyle.Regular),    // font
                                                   cCb_Color_MLine[0], cCb_Color_MLine[1], cCb_Color_MLine[2], cCb_Color_MLine[3]  // location
                                                  );
            set_ComboBox_PicItem(cb_Color_MLine, 1);
            cb_Color_MLine.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_Pic_DrawItem);

            // marker line weight
            lbl_Weight_MLine = set_label("lbl_Weight_MLine",   // name
                                             "Marker Line Weight",                 // text  
                                             new Font("Tahoma", 10, FontStyle.Regular),  // font
                                             Color.Black, Color.White,  // fore and back
                                             alML_C,                          // alignment
                                             cLbl_Weight_MLine[0], cLbl_Weight_MLine[1], cLbl_Weight_MLine[2], cLbl_Weight_MLine[3] // location
                                             );

            txt_Weight_MLine = set_TextBox("txt_Weight_MLine",   // name
                                           "1.0",                 // text  
                                           new Font("Tahoma", 10, FontStyle.Regular),  // font
                                           Color.Black, Color.White,  // fore and back
                                           alMC_H,                          // alignment
                                           cTxt_Weight_MLine[0], cTxt_Weight_MLine[1], cTxt_Weight_MLine[2], cTxt_Weight_MLine[3] // location
                                           );

            //==================================
            // combo box for marker  line Style
            //==================================
            lbl_Style_MLine = set_label("lbl_Style_MLine",   // name
                                     "Marker Line Style",                 // text  
                                     new Font("Tahoma", 10, FontStyle.Regular),  // font
                                     Color.Black, Color.White,  // fore and back
                                     alML_C,                          // alignment
                                     cLbl_Style_MLine[0], cLbl_Style_MLine[1], cLbl_Style_MLine[2], cLbl_Style_MLine[3]              // location
                                     );

            cb_Style_MLine = set_ComboBox("cb_Style_MLine_02",                 // name
                                      "",                    // text  
                                      new Font("Tahoma", 10, FontStyle.Regular),    // font
                                      cCb_Style_MLine[0], cCb_Style_MLine[1], cCb_Style_MLine[2], cCb_Style_MLine[3]  // location
                                     );
            // Row 2 is appended here and again for the fitting line combo; only its first five
            // entries are read.
            set_ComboBox_PicItem(cb_Style_MLine, 2);
            cb_Style_MLine.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_Pic_DrawItem);

            //==================================
            // combo box for line color
            //==================================
            lbl_Color_Line = set_label("lbl_Color_Line",   // name
                                     "Fitting Line Color",                // text  
                                     new Font("Tahoma", 10, FontStyle.Regular),  // font
                                     Color.Black, Color.White,  // fore and back
                                     alML_C,                          // alignment
                                     cLbl_Color_Line[0], cLbl_Color_Line[1], cLbl_Color_Line[2], cLbl_Color_Line[3] // location
                                     );

            cb_Color_Line = set_ComboBox("cb_Color_Line_01",                 // name
                                                   "",                    // text  
                                                   new Font("Tahoma", 10, FontStyle.Regular),    // font
                                                   cCb_Color_Line[0], cCb_Color_Line[1], cCb_Color_Line[2], cCb_Color_Line[3]  // location
                                                  );
            set_ComboBox_PicItem(cb_Color_Line, 1);
            cb_Color_Line.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_Pic_DrawItem);

            // line weight
            lbl_Weight_Line = set_label("lbl_Weight_Line",   // name
                                             "Fitting Line Weight",                 // text  
                                             new Font("Tahoma", 10, FontStyle.Regular),  // font
                                             Color.Black, Color.White,  // fore and back
                                             alML_C,                          // alignment
                                             cLbl_Weight_Line[0], cLbl_Weight_Line[1], cLbl_Weight_Line[2], cLbl_Weight_Line[3] // location
                                             );

            txt_Weight_Line = set_TextBox("txt_Weight_Line",   // name
                                           "1.0",                 // text  
                                           new Font("Tahoma", 10, FontStyle.Regular),  // font
                                           Color.Black, Color.White,  // fore and back
                                           alMC_H,                          // alignment
                                           cTxt_Weight_Line[0], cTxt_Weight_Line[1], cTxt_Weight_Line[2], cTxt_Weight_Line[3] // location
                                           );

            //==================================
            // combo box for line Style
            //==================================
            lbl_Style_Line = set_label("lbl_Style_Line",   // name
                                     "Fitting Line Style",                 // text  
                                     new Font("Tahoma", 10, FontStyle.Regular),  // font
                                     Color.Black, Color.White,  // fore and back
                                     alML_C,                          // alignment
                                     cLbl_Style_Line[0], cLbl_Style_Line[1], cLbl_Style_Line[2], cLbl_Style_Line[3] // location
                                     );

            cb_Style_Line = set_ComboBox("cb_Style_Line_02",                 // name
                                      "",                    // text  
                                      new Font("Tahoma", 10, FontStyle.Regular),    // font
                                      cCb_Style_Line[0], cCb_Style_Line[1], cCb_Style_Line[2], cCb_Style_Line[3]  // location
                                     );
            set_ComboBox_PicItem(cb_Style_Line, 2);
            cb_Style_Line.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_Pic_DrawItem);


            //===============================================
            // tab control for the series title - "Series # "
            //===============================================
            tabControl_Chart = set_TabControl("tabControl_Chart", // name
                                                tabPage,         // tab page name
                                                tabPage_Text, totChartSeries, // tab text, total series
                                                0, 60, 500, 500 // location
                                                );
            // inislize the locaiton of each item in the TabPage inside the tabControl

            Decode_Chart_Series_All();  // decode for all series
            // Decode_Chart_Series_All has to run first, because this reads sItem row sel_Series
            // (0) to set the editors. The handlers wired below are not attached yet, so setting
            // the editors writes nothing back.
            Intialize_TabPage_Chart();   // tabpages for chart

            // mouse difinitron
            tabControl_Chart.SelectedIndexChanged += new System.EventHandler(this.tabControl_Chart_Click);

            // combobox
            cb_Symbol.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            cb_Color_Fill.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            cb_Color_MLine.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            cb_Style_MLine.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            cb_Color_Line.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            cb_Style_Line.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);

            // text box
            txt_Size_Symbol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // The text boxes are wired to KeyUp rather than TextChanged, so setting Text in
            // Intialize_TabPage_Chart does not write back. Each released key that leaves parseable
            // text saves at once.
            txt_Weight_MLine.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            txt_Weight_Line.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);

            // check box
            checkBox_Fill_Color.Click += new System.EventHandler(this.checkBox_Fill_Color_Click);

            // Hiding these four controls means fields 5 and 6 cannot be edited here. Their stored
            // values are still decoded into MarkerLineWeight and MarkerLineStyle.
            lbl_Weight_MLine.Visible = false;
            txt_Weight_MLine.Visible = false;
            lbl_Style_MLine.Visible = false;
            cb_Style_MLine.Visible = false;

            //=============================================================
            //  position :: WP (window position) tab setion
            //==========================================================

            lbl_WP_Title = set_label("lbl_WP_Title",   // name
                                      "Set Window Positions at Start-up.",                 // text  
                                      new Font("Tahoma", 14, FontStyle.Regular), // font
                                      Color.DarkBlue, Color.White,  // fore and back
                                      alML_C,                          // alignment
                                      10, 50, lbl_WP_Wd + 200, 40 // location
                                      );


            // Label k and text box k share row WP_Top + WP_Interval * k. txt_WP_KeyUp and
            // Intialize_TabPage_WP map box k to its setting in the same order as lbl_WP_Text.
            lbl_WP[0] = set_label("lbl_WP0",   // name
                                      lbl_WP_Text[0],                 // text  
                                      new Font("Tahoma", 10, FontStyle.Regular), // font
                                      Color.Black, Color.White,  // fore and back
                                      alML_C,                          // alignment
                                      lbl_WP_Lt, WP_Top, lbl_WP_Wd, WP_Ht // location
                                      );
            lbl_WP[1] = set_label("lbl_WP1",   // name
                                      lbl_WP_Text[1],                 // text  
                                      new Font("Tahoma", 10, FontStyle.Regular), // font
                                      Color.Black, Color.White,  // fore and back
                                      alML_C,                          // alignment
                                      lbl_WP_Lt, (WP_Top + WP_Interval * 1), lbl_WP_Wd, WP_Ht // location              
                                      );
            lbl_WP[2] = set_label("lbl_WP2",   // name
                                      lbl_WP_Text[2],                 // text  
                                      new Font("Tahoma", 10, FontStyle.Regular), // font
                                      Color.Black, Color.White,  // fore and back
                                      alML_C,                          // alignment
                                      lbl_WP_Lt, (WP_Top + WP_Interval * 2), lbl_WP_Wd, WP_Ht // location              
                                      );
            lbl_WP[3] = set_label("lbl_WP3",   // name
                                      lbl_WP_Text[3],                 // text  
                                      new Font("Tahoma", 10, FontStyle.Regular), // font
                                      Color.Black, Color.White,  // fore and back
                                      alML_C,                          // alignment
                                      lbl_WP_Lt, (WP_Top + WP_Interval * 3), lbl_WP_Wd, WP_Ht // location              
                                      );
            lbl_WP[4] = set_label("lbl_WP4",   // name
                                      lbl_WP_Text[4],                 // text  
                                      new Font("Tahoma", 10, FontStyle.Regular), // font
                                      Color.Black, Color.White,  // fore and back
                                      alML_C,                          // alignment
                                      lbl_WP_Lt, (WP_Top + WP_Interval * 4), lbl_WP_Wd, WP_Ht // location              
                                      );
            lbl_WP[5] = set_label("lbl_WP5",   // name
                                      lbl_WP_Text[5],                 // text  
                                      new Font("Tahoma", 10, FontStyle.Regular), // font
                                      Color.Black, Color.White,  // fore and back
                                      alML_C,                          // alignment
                                      lbl_WP_Lt, (WP_Top + WP_Interval * 5), lbl_WP_Wd, WP_Ht // location              
                                      );

            // text boxes
            txt_WP[0] = set_TextBox("txt_WP0",   // name
                                       System.Convert.ToString(Properties.Settings.Default.CtrlPanelPos_x),                 // text  
                                       new Font("Tahoma", 10, FontStyle.Regular), // font
                                       Color.Black, Color.WhiteSmoke,  // fore and back
                                       alMC_H,                          // alignment
                                       txt_WP_Lt, WP_Top, txt_WP_Wd, WP_Ht // location
                                       );
            txt_WP[1] = set_TextBox("txt_WP1",   // name
                                       System.Convert.ToString(Properties.Settings.Default.CtrlPanelPos_y),                 // text  
                                       new Font("Tahoma", 10, FontStyle.Regular), // font
                                       Color.Black, Color.WhiteSmoke,  // fore and back
                                       alMC_H,                          // alignment
                                       txt_WP_Lt, (WP_Top + WP_Interval * 1), txt_WP_Wd, WP_Ht // location
                                       );
            txt_WP[2] = set_TextBox("txt_WP2",   // name
                                       System.Convert.ToString(Properties.Settings.Default.Help_x),                 // text  
                                       new Font("Tahoma", 10, FontStyle.Regular), // font
                                       Color.Black, Color.WhiteSmoke,  // fore and back
                                       alMC_H,                          // alignment
                                       txt_WP_Lt, (WP_Top + WP_Interval * 2), txt_WP_Wd, WP_Ht // location
                                       );
            txt_WP[3] = set_TextBox("txt_WP3",   // name
                                       System.Convert.ToString(Properties.Settings.Default.Help_y),                 // text  
                                       new Font("Tahoma", 10, FontStyle.Regular), // font
                                       Color.Black, Color.WhiteSmoke,  // fore and back
                                       alMC_H,                          // alignment
                                       txt_WP_Lt, (WP_Top + WP_Interval * 3), txt_WP_Wd, WP_Ht // location
                                       );
            txt_WP[4] = set_TextBox("txt_WP4",   // name
                                       System.Convert.ToString(Properties.Settings.Default.Option_x),  // text  
                                       new Font("Tahoma", 10, FontStyle.Regular), // font
                                       Color.Black, Color.WhiteSmoke,  // fore and back
                                       alMC_H,                          // alignment
                                       txt_WP_Lt, (WP_Top + WP_Interval * 4), txt_WP_Wd, WP_Ht // location
                                       );
            txt_WP[5] = set_TextBox("txt_WP5",   // name
                                       System.Convert.ToString(Properties.Settings.Default.Option_y),                 // text  
                                       new Font("Tahoma", 10, FontStyle.Regular), // font
                                       Color.Black, Color.WhiteSmoke,  // fore and back
                                       alMC_H,                          // alignment
                                       txt_WP_Lt, (WP_Top + WP_Interval * 5), txt_WP_Wd, WP_Ht // location
                                       );
            // mouse difinitron
            for (int i = 0; i < 6; i++) txt_WP[i].KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_WP_KeyUp);


            // reset to default button
            button_Default_WP = set_Button("button_Default",   // name
                                                 "Reset to Default Values",                 // text  
                                                 new Font("Tahoma", 11, FontStyle.Regular),  // font
                                                 cBt_Reset[0], cBt_Reset[1], cBt_Reset[2], cBt_Reset[3] // location
                                                 );
            // Shares its name and position with the first reset button. Its handler is attached to
            // this object rather than chosen by name, and the two buttons end up on different main
            // tab pages.
            button_Default_WP.Enabled = true;
            button_Default_WP.Click += new EventHandler(this.button_Default_WP_Click);

            // Writes the saved positions into the boxes again; the boxes were created with the
            // same values.
            Intialize_TabPage_WP();  // tab page for window position settings



            //=========================================
            // tab control for the main routine
            //=========================================
            tabControl_Main = set_TabControl("tabControl_Main", // name
                                              tabPageMain,     // tab page name
                                              tabPageMain_Text, maxMainTabPages,     // tab text, total 2 : cahrt option & options
                                              0, 0, 500, 500    // location
                                              );
            // Runs after all controls exist. It moves the chart check box, reset button and
            // tabControl_Chart onto the first main page, and the position controls onto the
            // second.
            Intialize_TabPageMain();    // tabpages

        }
        #endregion : initialize


        #region : mouse event

        //========================
        //      mouse ovents
        //========================
        private void tabControl_Chart_Click(object sender, System.EventArgs e)
        {
            // Runs on SelectedIndexChanged, so a tab chosen with the mouse or the keyboard moves
            // the editors.
            sel_Series = tabControl_Chart.SelectedIndex;
            // Moves the single set of editors onto the newly selected page and reloads them from
            // sItem for that series. The page left behind is empty.
            Intialize_TabPage_Chart();
        }

        /// <summary>
        /// Maps the combo box, found by its Name, to its field and stores the selected index as
        /// text. For example, choosing Red (index 5) in cb_Color_Fill stores "5" in field 3, which
        /// get_SystemColor turns into Color.Red. A renamed combo box needs its case changed here,
        /// and its last two characters still have to name its image row for cb_Pic_DrawItem.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // Skipped while Intialize_TabPage_Chart sets the boxes, so a displayed value is not
            // written back.
            if (!bPrevChange)
            {
                // Field numbers follow the stored layout: 0 symbol, 3 fill color, 4 marker line
                // color, 6 marker line style, 7 fitting line color, 9 fitting line style. The
                // size, fill flag and weights (1, 2, 5, 8) come from the text boxes and the check
                // box.
                switch (cb.Name)
                {
                    case "cb_Symbol_00":
                        Encode_Chart_Series(0, System.Convert.ToString(cb.SelectedIndex));
                        break;
                    case "cb_Color_Fill_01":
                        Encode_Chart_Series(3, System.Convert.ToString(cb.SelectedIndex));
                        break;
                    case "cb_Color_MLine_01":
                        Encode_Chart_Series(4, System.Convert.ToString(cb.SelectedIndex));
                        break;
                    case "cb_Style_MLine_02":
                        Encode_Chart_Series(6, System.Convert.ToString(cb.SelectedIndex));
                        break;
                    case "cb_Color_Line_01":
                        Encode_Chart_Series(7, System.Convert.ToString(cb.SelectedIndex));
                        break;
                    case "cb_Style_Line_02":
                        Encode_Chart_Series(9, System.Convert.ToString(cb.SelectedIndex));
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on every key release, so typing 12 stores 1 after the first key and 12 after the
        /// second. A colon cannot pass either parse, which keeps the stored string's separators
        /// intact.
        /// </summary>
        private void TextBox_KeyUp(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            short size;
            double weight;

            // 1 is marker size, 5 marker line weight and 8 fitting line weight. A size is stored
            // only as a whole number, a weight only as a number in the user's locale, written
            // with '.'; other text, such as an emptied box, is not stored.
            switch (tb.Name)
            {
                case "txt_Size_Symbol":
                    // The text is stored as typed, not as the parsed number. Whatever
                    // short.TryParse accepts, such as a leading sign or surrounding spaces,
                    // reaches the string and later Convert.ToInt16.
                    if (short.TryParse(tb.Text, out size)) Encode_Chart_Series(1, tb.Text);
                    break;
                case "txt_Weight_MLine":
                    // Example: in a locale with a decimal comma, typing 2,5 parses to 2.5 and is
                    // stored as "2.5".
                    if (double.TryParse(tb.Text, out weight)) Encode_Chart_Series(5, System.Convert.ToString(weight, CultureInfo.InvariantCulture));
                    break;
                case "txt_Weight_Line":
                    if (double.TryParse(tb.Text, out weight)) Encode_Chart_Series(8, System.Convert.ToString(weight, CultureInfo.InvariantCulture));
                    break;
            }
        }

        private void checkBox_ChartLocation_Click(object sender, EventArgs e)
        {
            // The check box state goes straight to the Chart_Location setting on each click and is
            // not part of the series strings.
            Properties.Settings.Default.Chart_Location = checkBox_ChartLocation.Checked;
            Properties.Settings.Default.Save();
        }

        private void checkBox_Fill_Color_Click(object sender, EventArgs e)
        {
            CheckBox chk_filled = (CheckBox)sender;
            // Click fires after the box has toggled, so Checked is the new state. Field 2 gets "1"
            // or "0", which Intialize_TabPage_Chart compares with "1". The fill color combo can be
            // used only while filling is on.
            if (chk_filled.Checked)
            {
                Encode_Chart_Series(2, "1");
                cb_Color_Fill.Enabled = true;
            }
            else
            {
                Encode_Chart_Series(2, "0");
                cb_Color_Fill.Enabled = false;
            }
        }


        /// <summary>
        /// Writes all eight default strings through the array overload of Encode_Chart_Series,
        /// whose first argument is a series index rather than a field index. It then parses them
        /// back and refreshes the visible tab. Each overload call saves, so settings are saved
        /// eight times.
        /// </summary>
        private void button_Default_Click(object sender, EventArgs e)
        {
            int i;

            // default values
            for (i = 0; i < totChartSeries; i++)
            {
                Encode_Chart_Series(i, s_Default);
            }

            // Needed because the array overload writes only the settings; without it sItem, the
            // editors and the public arrays would keep the old values.
            Decode_Chart_Series_All();
            Intialize_TabPage_Chart();
        }

        #endregion : mouse event


        #region : initialization of control

        /// <summary>
        /// Adding a control to a tab page's Controls moves it off this control, where the set_
        /// helpers first placed it. After this, tabControl_Main is the one control left directly on
        /// the user control.
        /// </summary>
        private void Intialize_TabPageMain()
        {

            // Tap 1 - Chart options
            tabPageMain[0].Controls.Add(this.checkBox_ChartLocation);    // check box = onvoff of the separate worksheet
            tabPageMain[0].Controls.Add(this.button_Default);    // button
            tabPageMain[0].Controls.Add(this.tabControl_Chart);  // chart tab

            // Tab 2 - Options
            tabPageMain[1].Controls.Add(this.lbl_WP_Title);   // label for text description
            tabPageMain[1].Controls.Add(this.button_Default_WP);   // default button

            // 2.3. controls
            // each controls
            tabPageMain[1].Controls.Add(this.lbl_WP[0]);   // label
            tabPageMain[1].Controls.Add(this.lbl_WP[1]);   // label
            tabPageMain[1].Controls.Add(this.lbl_WP[2]);   // label
            tabPageMain[1].Controls.Add(this.lbl_WP[3]);   // label
            tabPageMain[1].Controls.Add(this.lbl_WP[4]);   // label
            tabPageMain[1].Controls.Add(this.lbl_WP[5]);   // label


            // 2.4.text box
            tabPageMain[1].Controls.Add(this.txt_WP[0]);   // text box
            tabPageMain[1].Controls.Add(this.txt_WP[1]);   // text box
            tabPageMain[1].Controls.Add(this.txt_WP[2]);   // text box
            tabPageMain[1].Controls.Add(this.txt_WP[3]);   // text box
            tabPageMain[1].Controls.Add(this.txt_WP[4]);   // text box
            tabPageMain[1].Controls.Add(this.txt_WP[5]);   // text box

        }

        /// <summary>
        /// Moves the shared editors onto tabPage[sel_Series] and fills them from sItem row
        /// sel_Series. Stored indexes become SelectedIndex through Convert.ToInt16. An index beyond
        /// the combo's items throws ArgumentOutOfRangeException, and a null entry, as a failed
        /// decode can leave, becomes 0.
        /// </summary>
        private void Intialize_TabPage_Chart()
        {
            tabPage[sel_Series].Controls.Add(this.lbl_Symbol);    // label - Marker symble
            tabPage[sel_Series].Controls.Add(this.lbl_Size_Symbol); // label - marker size
            tabPage[sel_Series].Controls.Add(this.lbl_Color_Fill);
            tabPage[sel_Series].Controls.Add(this.lbl_Color_MLine);
            tabPage[sel_Series].Controls.Add(this.lbl_Weight_MLine);
            tabPage[sel_Series].Controls.Add(this.lbl_Style_MLine);
            tabPage[sel_Series].Controls.Add(this.lbl_Color_Line);
            tabPage[sel_Series].Controls.Add(this.lbl_Weight_Line);
            tabPage[sel_Series].Controls.Add(this.lbl_Style_Line);

            tabPage[sel_Series].Controls.Add(this.cb_Symbol);    // combo box symbol
            tabPage[sel_Series].Controls.Add(this.txt_Size_Symbol); // text - symbol fizze
            tabPage[sel_Series].Controls.Add(this.checkBox_Fill_Color);    // check box for filling with color
            tabPage[sel_Series].Controls.Add(this.cb_Color_Fill);    // combo box for color of the marker fill
            tabPage[sel_Series].Controls.Add(this.cb_Color_MLine);    // combo box for color of the marker line
            tabPage[sel_Series].Controls.Add(this.txt_Weight_MLine);    // text for marker line weight
            tabPage[sel_Series].Controls.Add(this.cb_Style_MLine);    // combo box for the marker line style
            tabPage[sel_Series].Controls.Add(this.cb_Color_Line);    // combo box for color of the fitting line
            tabPage[sel_Series].Controls.Add(this.txt_Weight_Line); // text for linw weight
            tabPage[sel_Series].Controls.Add(this.cb_Style_Line);   // combo box for the line style

            // If one of the assignments below throws, the flag stays true, and combo changes are
            // not stored until a later call here completes.
            bPrevChange = true;

            cb_Symbol.SelectedIndex = System.Convert.ToInt16(sItem[sel_Series, 0]);  // series symbol 
            cb_Color_Fill.SelectedIndex = System.Convert.ToInt16(sItem[sel_Series, 3]);  // color fill
            cb_Color_MLine.SelectedIndex = System.Convert.ToInt16(sItem[sel_Series, 4]);  // color marker line
            cb_Style_MLine.SelectedIndex = System.Convert.ToInt16(sItem[sel_Series, 6]);  // lime style 
            cb_Color_Line.SelectedIndex = System.Convert.ToInt16(sItem[sel_Series, 7]);  // color line
            cb_Style_Line.SelectedIndex = System.Convert.ToInt16(sItem[sel_Series, 9]);  // line style 

            bPrevChange = false;

            // The text boxes are set after the guard is cleared. Setting Text raises no KeyUp, so
            // their handler does not run.
            txt_Size_Symbol.Text = sItem[sel_Series, 1]; // series symbol size
            txt_Weight_MLine.Text = sItem[sel_Series, 5]; // / marker line weight
            txt_Weight_Line.Text = sItem[sel_Series, 8];  // line weight


            // Any value other than "1", null included, shows the marker unfilled and disables the
            // fill color combo. Setting Checked here raises no Click, so nothing is saved.
            if (sItem[sel_Series, 2] == "1")
            {
                checkBox_Fill_Color.Checked = true;
                cb_Color_Fill.Enabled = true;
            }
            else
            {
                checkBox_Fill_Color.Checked = false;
                cb_Color_Fill.Enabled = false;
            }
        }
        #endregion : initialization of control

        #region : process for picture import to combo box
        /// <summary>
        /// Loads each picture of row title from the embedded resources, named
        /// CurveFitter_ExcelAddIn.Pictures. followed by the file name, and appends it to
        /// IML[title]. The list's image at index cnt becomes the combo item. Images[cnt] relies on
        /// every earlier picture of the row having gone into the list on the row's first load;
        /// later loads append after that first set and still read from index 0 upward.
        /// </summary>
        private void set_ComboBox_PicItem(ComboBox cb, int title)
        {
            for (int cnt = 0; cnt < tot_Items[title]; cnt++)
            {
                        try
                        {
                            // A missing resource gives a null stream, so the Bitmap constructor
                            // throws. That item lands in the catch and is not added to the combo.
                            Stream myStream1 = _assembly.GetManifestResourceStream(
                                               "CurveFitter_ExcelAddIn.Pictures." + Pic_FileName[title, cnt] );
                            System.Drawing.Bitmap btm1 = new System.Drawing.Bitmap(myStream1);
                            IML[title].Images.Add(btm1);
                            // The image copy taken from the list becomes the combo item. Drawing
                            // does not use it; cb_Pic_DrawItem fetches its own image from IML.
                            cb.Items.Add(IML[title].Images[cnt]);
                        }
                        catch (Exception)
                        {
                            // Shown once per failing item, so a row with several failing pictures
                            // shows several boxes.
                            MessageBox.Show("Error accessing resources!");
                        }
                }
        }

        // paint item and ite pictures before text drawing
        private void cb_Pic_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draw handler shared by all six picture combo boxes. It draws the item's
            // picture from the image row named by the combo's last two name characters, then the
            // item's text to the right for symbols and colors. Name endings other than 00, 01 or
            // 02 would make Convert.ToInt16 throw or index outside IML.
            ComboBox cb = (ComboBox)sender;
            e.DrawBackground();
            e.DrawFocusRectangle();

            int name_num_pos; // opsition of the letter next to cb_Pic_
            int num;    // image table number , colors = 1, styles =2

            // For "cb_Color_Fill_01" (length 16) the position is 14, and Substring(14, 2) gives
            // "01", so colors come from IML[1].
            name_num_pos = cb.Name.Length - 2;

            // Index is -1 when there is no item to draw; only the background and focus rectangle
            // are drawn then.
            if (e.Index != -1)
            {
                num = System.Convert.ToInt16(cb.Name.Substring(name_num_pos, 2));
                // For row 0 and 1 the image list holds as many images as there are items. For row
                // 2, Pic_Text has no entries, so DrawString gets null text and the try/catch
                // swallows any failure.
                // The image list hands out a new copy on each call, so the copy and the brush are
                // released after drawing.
                System.Drawing.Image image = IML[num].Images[e.Index];
                // The text starts image.Width past the left edge: 15 for symbols and colors, 100
                // for line styles.
                e.Graphics.DrawImage(image, e.Bounds.Left, e.Bounds.Top + 2);
                try
                {
                    using (SolidBrush brush = new SolidBrush(e.ForeColor))
                        e.Graphics.DrawString(Pic_Text[num, e.Index], e.Font, brush,
                                          e.Bounds.Left + image.Width, e.Bounds.Top + 2);
                }
                catch (Exception)
                {
                }
                image.Dispose();
            }
        }

        #endregion : process for picture import to combo box



        #region : Options

        //==================================================================================================
        //   tabPagaWP - window position comamnds (cb. window position items, txt_WP, button default)
        //==================================================================================================
        // text
        private void txt_WP_KeyUp(object sender, EventArgs e)
        {
            // Saves one window position per key release that leaves valid text. Text that
            // Int16.TryParse rejects, such as an empty box, a number outside -32768 to 32767 or
            // one with a decimal point, returns before anything is written. The box Name picks the
            // setting, txt_WP0 to txt_WP5 as named in Initialize_Controls.
            TextBox txt = (TextBox)sender;
            short pos;
            if (!System.Int16.TryParse(txt.Text, out pos)) return;
            switch (txt.Name)
            {
                case "txt_WP0":
                    Properties.Settings.Default.CtrlPanelPos_x = pos;
                    break;
                case "txt_WP1":
                    Properties.Settings.Default.CtrlPanelPos_y = pos;
                    break;
                case "txt_WP2":
                    Properties.Settings.Default.Help_x = pos;
                    break;
                case "txt_WP3":
                    Properties.Settings.Default.Help_y = pos;
                    break;
                case "txt_WP4":
                    Properties.Settings.Default.Option_x = pos;
                    break;
                case "txt_WP5":
                    Properties.Settings.Default.Option_y = pos;
                    break;
            }
            // Saved on each accepted key, so typing 830 saves 8, then 83, then 830.
            Properties.Settings.Default.Save();
        }

        // reset to default value
        private void button_Default_WP_Click(object sender, EventArgs e)
        {
            // default values
            Properties.Settings.Default.CtrlPanelPos_x = WP_Default[0];
            // Restores the six positions from WP_Default by index, shows them in the boxes, then
            // saves. Setting Text in Intialize_TabPage_WP raises no KeyUp, so the boxes do not
            // save a second time.
            Properties.Settings.Default.CtrlPanelPos_y = WP_Default[1];
            Properties.Settings.Default.Help_x = WP_Default[2];
            Properties.Settings.Default.Help_y = WP_Default[3];
            Properties.Settings.Default.Option_x = WP_Default[4];
            Properties.Settings.Default.Option_y = WP_Default[5];
            Intialize_TabPage_WP();
            Properties.Settings.Default.Save();
        }

        // Initialize controls with the previous values
        private void Intialize_TabPage_WP()
        {
            // CtrlPanelPos, Option and Help
            txt_WP[0].Text = System.Convert.ToString(Properties.Settings.Default.CtrlPanelPos_x);
            // Box k shows setting k, in the same order that txt_WP_KeyUp writes back.
            txt_WP[1].Text = System.Convert.ToString(Properties.Settings.Default.CtrlPanelPos_y);
            txt_WP[2].Text = System.Convert.ToString(Properties.Settings.Default.Help_x);
            txt_WP[3].Text = System.Convert.ToString(Properties.Settings.Default.Help_y);
            txt_WP[4].Text = System.Convert.ToString(Properties.Settings.Default.Option_x);
            txt_WP[5].Text = System.Convert.ToString(Properties.Settings.Default.Option_y);
        }


        //=========================================================
        //  Decoding and Encoding data for series/user settings
        //=========================================================


        // decode (user settings to wk_series arrays)
        private void Decode_Chart_Series_All()
        {
            // Copies the eight stored strings into the field s. For each series it then cuts off
            // one field at a time: the text before the first colon becomes the field, and the text
            // after it becomes the new s[i]. Tracing "2:8:1:5:0:1.0:0:3:1.0:4:": field 0 is "2"
            // (square), then size "8", fill "1", fill color "5" (red), and so on, until field 9 is
            // "4" (dotted) and s[i] is left empty.
            s[0] = Properties.Settings.Default.ExChart_Series0;
            s[1] = Properties.Settings.Default.ExChart_Series1;
            s[2] = Properties.Settings.Default.ExChart_Series2;
            s[3] = Properties.Settings.Default.ExChart_Series3;
            s[4] = Properties.Settings.Default.ExChart_Series4;
            s[5] = Properties.Settings.Default.ExChart_Series5;
            s[6] = Properties.Settings.Default.ExChart_Series6;
            s[7] = Properties.Settings.Default.ExChart_Series7;

            // One try covers the whole loop, so the first bad string stops parsing there. Fields
            // already read for that series are kept. That series' later fields, and all later
            // series, keep whatever sItem and the public arrays held before. Nothing is reported.
            try
            {
                // Substring(0, index) takes the colon position as the length of the field. A string
                // with fewer than ten colons makes IndexOf return -1 and Substring throw.
                for (int i = 0; i < totChartSeries; i++)
                {
                    int index = s[i].IndexOf(":");

                    // symol 0:0:0:0:0:1.0:0:0:1.0:0
                    sItem[i, 0] = s[i].Substring(0, index);
                    // Each field is kept twice: as text in sItem for the editors, and as a typed
                    // value in its public array. The nine fields below repeat this pair.
                    MarkerStyle[i] = get_XlMarkerStyle(sItem[i, 0]);


                    // symbol size
                    s[i] = s[i].Substring(index + 1);
                    index = s[i].IndexOf(":");
                    sItem[i, 1] = s[i].Substring(0, index);
                    // Convert.ToInt16 throws on text such as "1.0", so a size has to be stored as
                    // a whole number.
                    MarkerSize[i] = System.Convert.ToInt16(sItem[i, 1]);

                    // fill
                    s[i] = s[i].Substring(index + 1);
                    index = s[i].IndexOf(":");
                    sItem[i, 2] = s[i].Substring(0, index);
                    // Intialize_TabPage_Chart tests this field only against "1", so any other
                    // number parsed here shows as unfilled in the editor.
                    MarkerFill[i] = System.Convert.ToInt16(sItem[i, 2]);

                    // fill color
                    s[i] = s[i].Substring(index + 1);
                    index = s[i].IndexOf(":");
                    sItem[i, 3] = s[i].Substring(0, index);
                    MarkerFillColor[i] = get_SystemColor(sItem[i, 3]);

                    // marker line color
                    s[i] = s[i].Substring(index + 1);
                    index = s[i].IndexOf(":");
                    sItem[i, 4] = s[i].Substring(0, index);
                    MarkerLineColor[i] = get_SystemColor(sItem[i, 4]);

                    // marker line weight
                    s[i] = s[i].Substring(index + 1);
                    index = s[i].IndexOf(":");
                    sItem[i, 5] = s[i].Substring(0, index);
                    MarkerLineWeight[i] = System.Convert.ToDouble(sItem[i, 5], CultureInfo.InvariantCulture);

                    // marker line style
                    s[i] = s[i].Substring(index + 1);
                    index = s[i].IndexOf(":");
                    sItem[i, 6] = s[i].Substring(0, index);
                    MarkerLineStyle[i] = get_XlLineDashStyle(sItem[i, 6]);

                    // line color
                    s[i] = s[i].Substring(index + 1);
                    index = s[i].IndexOf(":");
                    sItem[i, 7] = s[i].Substring(0, index);
                    LineColor[i] = get_SystemColor(sItem[i, 7]);

                    // line weight
                    s[i] = s[i].Substring(index + 1);
                    index = s[i].IndexOf(":");
                    sItem[i, 8] = s[i].Substring(0, index);
                    LineWeight[i] = System.Convert.ToDouble(sItem[i, 8], CultureInfo.InvariantCulture);

                    // line style
                    s[i] = s[i].Substring(index + 1);
                    index = s[i].IndexOf(":");
                    sItem[i, 9] = s[i].Substring(0, index);
                    LineStyle[i] = get_XlLineStyle(sItem[i, 9]);
                }
            }
            catch (Exception)
            {
            }
        }

        // encode the sting variable contents into user setting with ":"
        private void Encode_Chart_Series(int series_Item, string series_ItemValue)
        {
            // Replaces one field of the selected series, then rebuilds the stored string from all
            // ten sItem fields with a colon after each. It updates only the matching public array
            // entry, writes the string to the setting for sel_Series and saves. Example: with
            // series 2 held as "2:8:1:0:0:1.0:0:0:1.0:0:", Encode_Chart_Series(7, "5") gives
            // "2:8:1:0:0:1.0:0:5:1.0:0:" and sets LineColor[2] to Color.Red.
            int i;
            // This local s hides the field s that Decode_Chart_Series_All uses, so the scratch
            // copies there are untouched.
            string s = "";
            sItem[sel_Series, series_Item] = series_ItemValue;
            for (i = 0; i < totChartDataItem; i++)
            {
                // The colon after field 9 is what lets Decode_Chart_Series_All find the end of the
                // last field.
                s = s + sItem[sel_Series, i] + ":";
            }

            // Only the changed field is converted; the other public entries for this series are
            // left as they are.
            switch (series_Item)
            {
                case 0:
                    MarkerStyle[sel_Series] = get_XlMarkerStyle(sItem[sel_Series, series_Item]);
                    break;
                case 1:
                    MarkerSize[sel_Series] = System.Convert.ToInt16(sItem[sel_Series, series_Item]);
                    break;
                case 2:
                    MarkerFill[sel_Series] = System.Convert.ToInt16(sItem[sel_Series, series_Item]);
                    break;
                case 3:
                    MarkerFillColor[sel_Series] = get_SystemColor(sItem[sel_Series, series_Item]);
                    break;
                case 4:
                    MarkerLineColor[sel_Series] = get_SystemColor(sItem[sel_Series, series_Item]);
                    break;
                case 5:
                    MarkerLineWeight[sel_Series] = System.Convert.ToDouble(sItem[sel_Series, series_Item], CultureInfo.InvariantCulture);
                    break;
                case 6:
                    MarkerLineStyle[sel_Series] = get_XlLineDashStyle(sItem[sel_Series, series_Item]);
                    break;
                case 7:
                    LineColor[sel_Series] = get_SystemColor(sItem[sel_Series, series_Item]);
                    break;
                case 8:
                    LineWeight[sel_Series] = System.Convert.ToDouble(sItem[sel_Series, series_Item], CultureInfo.InvariantCulture);
                    break;
                case 9:
                    LineStyle[sel_Series] = get_XlLineStyle(sItem[sel_Series, series_Item]);
                    break;
            }

            // sel_Series picks the setting. A value outside 0 to 7 matches no case, so nothing is
            // stored, but Save still runs.
            switch (sel_Series)
            {
                case 0:
                    Properties.Settings.Default.ExChart_Series0 = s;
                    break;
                case 1:
                    Properties.Settings.Default.ExChart_Series1 = s;
                    break;
                case 2:
                    Properties.Settings.Default.ExChart_Series2 = s;
                    break;
                case 3:
                    Properties.Settings.Default.ExChart_Series3 = s;
                    break;
                case 4:
                    Properties.Settings.Default.ExChart_Series4 = s;
                    break;
                case 5:
                    Properties.Settings.Default.ExChart_Series5 = s;
                    break;
                case 6:
                    Properties.Settings.Default.ExChart_Series6 = s;
                    break;
                case 7:
                    Properties.Settings.Default.ExChart_Series7 = s;
                    break;
            }
            // Saved on each single-field change, so there is no separate save step for series
            // edits.
            Properties.Settings.Default.Save();
        }

        // encode the string series array value into user setting with ":"
        private void Encode_Chart_Series(int series, string[] series_ItemValue)
        {
            // Writes series_ItemValue[series] to the setting for that series and saves. sItem and
            // the public arrays are left unchanged, so a caller runs Decode_Chart_Series_All
            // afterwards, as button_Default_Click does. The array needs an entry at index series.
            switch (series)
            {
                case 0:
                    Properties.Settings.Default.ExChart_Series0 = series_ItemValue[series];
                    break;
                case 1:
                    Properties.Settings.Default.ExChart_Series1 = series_ItemValue[series];
                    break;
                case 2:
                    Properties.Settings.Default.ExChart_Series2 = series_ItemValue[series];
                    break;
                case 3:
                    Properties.Settings.Default.ExChart_Series3 = series_ItemValue[series];
                    break;
                case 4:
                    Properties.Settings.Default.ExChart_Series4 = series_ItemValue[series];
                    break;
                case 5:
                    Properties.Settings.Default.ExChart_Series5 = series_ItemValue[series];
                    break;
                case 6:
                    Properties.Settings.Default.ExChart_Series6 = series_ItemValue[series];
                    break;
                case 7:
                    Properties.Settings.Default.ExChart_Series7 = series_ItemValue[series];
                    break;
            }
            Properties.Settings.Default.Save();
        }

        #endregion : Decoding and Encoding data for series/user settings


        #region : interface for control
        /// <summary>
        /// Creates a radio button, adds it to this control and applies the given name, text, font,
        /// colors and bounds. AutoSize is off, so w and h fix its size. It starts checked, so among
        /// radio buttons sharing a parent, the most recently created is the checked one.
        /// </summary>
        private RadioButton set_radiobutton(string nm, string lbl,
                                             System.Drawing.Font ft, System.Drawing.Color fColor, System.Drawing.Color bColor,
                                             int x, int y, int w, int h)
        {
            RadioButton radiobutton1 = new RadioButton();
            this.Controls.Add(radiobutton1);
            radiobutton1.AutoSize = false;
            radiobutton1.Checked = true;
            radiobutton1.TabStop = true;
            radiobutton1.UseVisualStyleBackColor = true;
            radiobutton1.Location = new System.Drawing.Point(x, y);
            radiobutton1.Size = new System.Drawing.Size(w, h);
            radiobutton1.Text = lbl;
            radiobutton1.Name = nm;
            radiobutton1.Font = ft;
            radiobutton1.ForeColor = fColor;
            radiobutton1.BackColor = bColor;
            return radiobutton1;
        }

        /// <summary>
        /// Creates the check box, adds it to this control, then sets its name, bounds, text and
        /// colors. AutoSize is off so the given width and height hold. Callers may later move it
        /// onto a tab page.
        /// </summary>
        private CheckBox set_checkBox(string nm, string txt,
                                             System.Drawing.Font ft, System.Drawing.Color fColor, System.Drawing.Color bColor,
                                             int x, int y, int w, int h)
        {
            CheckBox checkBox1 = new CheckBox();
            this.Controls.Add(checkBox1);
            checkBox1.AutoSize = false;
            checkBox1.Name = nm;
            checkBox1.Location = new System.Drawing.Point(x, y);
            checkBox1.Size = new System.Drawing.Size(w, h);
            checkBox1.Text = txt;
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.Font = ft;
            checkBox1.ForeColor = fColor;
            checkBox1.BackColor = bColor;
            return checkBox1;
        }

        /// <summary>
        /// DropDownList blocks typed entries, so a value comes only from SelectedIndex. Owner
        /// drawing lets cb_Pic_DrawItem paint each item; the items are Image objects, whose default
        /// text would be their type name.
        /// </summary>
        private ComboBox set_ComboBox(string nm, string txt,
                                          System.Drawing.Font ft,
                                          int x, int y, int w, int h)
        {
            ComboBox comboBox1 = new ComboBox();

            this.Controls.Add(comboBox1);
            comboBox1.Name = nm;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new System.Drawing.Point(x, y);
            comboBox1.Size = new System.Drawing.Size(w, h);
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.DrawMode = DrawMode.OwnerDrawVariable;
            comboBox1.Font = ft;
            comboBox1.Text = txt;

            return comboBox1;
        }

        /// <summary>
        /// AutoSize is off, so the label keeps the given w and h and the rows in the layout tables
        /// line up.
        /// </summary>
        private Label set_label(string nm, string txt,
                                 System.Drawing.Font ft, System.Drawing.Color fColor, System.Drawing.Color bColor,
                                 ContentAlignment al,
                                 int x, int y, int w, int h)
        {
            Label label1 = new Label();
            this.Controls.Add(label1);
            label1.AutoSize = false;
            label1.Location = new System.Drawing.Point(x, y);
            label1.Size = new System.Drawing.Size(w, h);
            label1.Text = txt;
            label1.Name = nm;
            label1.Font = ft;
            label1.ForeColor = fColor;
            label1.BackColor = bColor;
            label1.TextAlign = al;
            return label1;
        }

        /// <summary>
        /// Buttons come back disabled, so a caller sets Enabled, as both reset buttons do. The
        /// background is clBF (ButtonFace).
        /// </summary>
        private Button set_Button(string nm, string txt,
                                System.Drawing.Font ft,
                                int x, int y, int w, int h)
        {
            Button button1 = new Button();
            this.Controls.Add(button1);
            button1.Location = new System.Drawing.Point(x, y);
            button1.Size = new System.Drawing.Size(w, h);
            button1.Text = txt;
            button1.UseVisualStyleBackColor = true;
            button1.Name = nm;
            button1.Font = ft;
            button1.BackColor = this.clBF;
            button1.Enabled = false; // grayout 
            return button1;
        }

        /// <summary>
        /// When bLoad is set, the box is filled from the embedded resource embeddedFileName, read
        /// as RTF, which replaces txt. The using block closes the stream. A missing resource or a
        /// stream that fails to load ends in a message box.
        /// </summary>
        private RichTextBox set_RichTextBox(string nm, string txt,
                                int x, int y, int w, int h,
                                bool bLoad, string embeddedFileName)
        {
            RichTextBox richTextBox1 = new RichTextBox();
            this.Controls.Add(richTextBox1);
            richTextBox1.Location = new System.Drawing.Point(x, y);
            richTextBox1.Size = new System.Drawing.Size(w, h);
            richTextBox1.Name = nm;
            richTextBox1.Text = txt;
            richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;

            if (bLoad)
            {
                try
                {
                    using (Stream myStream1 = _assembly.GetManifestResourceStream(embeddedFileName))
                        richTextBox1.LoadFile(myStream1, System.Windows.Forms.RichTextBoxStreamType.RichText);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error accessing resources!");
                }
            }
            return richTextBox1;
        }

        /// <summary>
        /// Properties are set between BeginInit and EndInit, the PictureBox's ISupportInitialize
        /// bracket. StretchImage scales img to w by h. This helper adds the box to Controls after
        /// setting it up, not before.
        /// </summary>
        private PictureBox set_PictureBox(string nm, System.Drawing.Image img,
                                  int x, int y, int w, int h)
        {
            PictureBox pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();

            pictureBox1.Name = nm;
            pictureBox1.Location = new System.Drawing.Point(x, y);
            pictureBox1.Size = new System.Drawing.Size(w, h);
            pictureBox1.Image = img;
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Controls.Add(pictureBox1);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();

            return pictureBox1;
        }

        private TextBox set_TextBox(string nm, string txt,
                              System.Drawing.Font ft, System.Drawing.Color fColor, System.Drawing.Color bColor,
                              HorizontalAlignment al,
                              int x, int y, int w, int h)
        {

            TextBox textBox1 = new TextBox();
            this.Controls.Add(textBox1);
            textBox1.Location = new System.Drawing.Point(x, y);
            textBox1.Size = new System.Drawing.Size(w, h);
            textBox1.Name = nm;
            textBox1.ForeColor = fColor;
            textBox1.BackColor = bColor;
            textBox1.Font = ft;
            textBox1.TextAlign = al;
            return textBox1;
        }

        /// <summary>
        /// Horizontal orientation stacks the two panels, with spl_distance as the height of the top
        /// one. The starting size comes from the add-in's TaskPane; Dock Fill then sizes the
        /// container to its parent.
        /// </summary>
        private SplitContainer set_SplitterContainer(string nm,
                                                    int spl_distance)
        {
            SplitContainer sc1 = new SplitContainer();

            this.Controls.Add(sc1);
            sc1.Dock = DockStyle.Fill;
            sc1.Location = new System.Drawing.Point(0, 0);
            sc1.Size = new System.Drawing.Size(Globals.ThisAddIn.TaskPane.Width, Globals.ThisAddIn.TaskPane.Height);
            sc1.Name = nm;
            sc1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            sc1.SplitterDistance = spl_distance;
            return sc1;
        }

        /// <summary>
        /// Width is fixed at 480; Ht sets the height.
        /// </summary>
        private StatusStrip set_StatusStrip(string nm, int Ht)
        {
            StatusStrip statusStrip1 = new StatusStrip();
            this.Controls.Add(statusStrip1);
            statusStrip1.Name = nm;
            statusStrip1.Size = new System.Drawing.Size(480, Ht);
            return statusStrip1;

        }

        /// <summary>
        /// The progress bar goes into the given strip's items, not into this control's Controls.
        /// </summary>
        private ToolStripProgressBar set_ToolStripProgressBar(StatusStrip sst, string nm,
                                                       int Wd, int Ht)
        {
            ToolStripProgressBar toolStripProgressBar1 = new ToolStripProgressBar();

            sst.Items.AddRange(new ToolStripItem[] { toolStripProgressBar1 });
            toolStripProgressBar1.Name = nm;
            toolStripProgressBar1.Size = new System.Drawing.Size(Wd, Ht);
            return toolStripProgressBar1;
        }

        /// <summary>
        /// Name and Text are both set to the fixed string toolStripStatusLabel2; Wd and Ht set the
        /// size.
        /// </summary>
        private ToolStripStatusLabel set_ToolStripStatusLabel(StatusStrip sst, string nm,
                                                       int Wd, int Ht)
        {
            ToolStripStatusLabel toolStripStatusLabel2 = new ToolStripStatusLabel();

            sst.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel2 });
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new System.Drawing.Size(Wd, Ht);
            toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            return toolStripStatusLabel2;
        }

        /// <summary>
        /// Creates Page_Count pages directly in the caller's array, so tabPage and tabPageMain hold
        /// them afterwards. Pages are named tabPage1, tabPage2 and so on, in both tab controls.
        /// Titles come from tb_txt, which needs at least Page_Count entries. SelectedIndex is set
        /// to 0 before any SelectedIndexChanged handler is attached, matching sel_Series starting
        /// at 0.
        /// </summary>
        private TabControl set_TabControl(string nm,
                                  TabPage[] tbPage, string[] tb_txt, int Page_Count,
                                  int x, int y, int w, int h)
        {
            TabControl tabControl1 = new TabControl();
            for (int page = 0; page < Page_Count; page++)
            {
                tbPage[page] = new TabPage();
                tbPage[page].Name = "tabPage" + System.Convert.ToString(page + 1);
                tbPage[page].Text = tb_txt[page];
                tbPage[page].UseVisualStyleBackColor = true;
            }
            for (int page = 0; page < Page_Count; page++)
            {
                tabControl1.Controls.Add(tbPage[page]);
            }
            tabControl1.Name = nm;
            tabControl1.Location = new System.Drawing.Point(x, y);
            tabControl1.Size = new System.Drawing.Size(w, h);
            tabControl1.SelectedIndex = 0;
            this.Controls.Add(tabControl1);
            return tabControl1;
        }
        #endregion : interface for control     

        #region : end
        /// <summary>
        /// Disposes components here. The controls built in code are children of this control and
        /// are disposed with it by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion : end

        #region function : to decode to Excel usable variables
        // get marker style to Excel usable variables
        private static XlMarkerStyle get_XlMarkerStyle(string s)
        {
            // Indexes 0 to 3 follow Shape_Pic_FileName, so the picture chosen and the Excel marker
            // match. Any other text, null or empty included, gives a circle.
            switch (s)
            {
                case "0":
                    return XlMarkerStyle.xlMarkerStyleCircle;
                case "1":
                    return XlMarkerStyle.xlMarkerStyleTriangle;
                case "2":
                    return XlMarkerStyle.xlMarkerStyleSquare;
                case "3":
                    return XlMarkerStyle.xlMarkerStyleDiamond;
                default:
                    return XlMarkerStyle.xlMarkerStyleCircle;
            }

        }

        // get color to Excel usable variables
        private static Color get_SystemColor(string s)
        {
            // Indexes follow Col_Pic_FileName; "7" is Grey.png on screen and Color.Gray here.
            // Unknown text gives black, so this returns a color for any input, though
            // Intialize_TabPage_Chart would still throw on an index beyond the combo's eight
            // items.
            switch (s)
            {
                case "0":
                    return Color.Black;
                case "1":
                    return Color.Blue;
                case "2":
                    return Color.Brown;
                case "3":
                    return Color.Green;
                case "4":
                    return Color.Orange;
                case "5":
                    return Color.Red;
                case "6":
                    return Color.Yellow;
                case "7":
                    return Color.Gray;
                default:
                    return Color.Black;
            }

        }

        // get XlLineDashStyle Excelusable variables
        private static Office.MsoLineDashStyle get_XlLineDashStyle(string s)
        {
            // Indexes follow Style_Pic_FileName; "4", shown as Dot.png, becomes msoLineRoundDot.
            // Unknown text gives a solid line.
            switch (s)
            {
                case "0":
                    return Office.MsoLineDashStyle.msoLineSolid;
                case "1":
                    return Office.MsoLineDashStyle.msoLineDash;
                case "2":
                    return Office.MsoLineDashStyle.msoLineDashDot;
                case "3":
                    return Office.MsoLineDashStyle.msoLineDashDotDot;
                case "4":
                    return Office.MsoLineDashStyle.msoLineRoundDot;
                default:
                    return Office.MsoLineDashStyle.msoLineSolid;

            }

        }

        // get XlLineStyle Excelusable variables
        private static XlLineStyle get_XlLineStyle(string s)
        {
            // Uses the same five indexes as get_XlLineDashStyle, mapped to Excel's XlLineStyle for
            // the fitting line; "4" becomes xlDot. Unknown text gives xlContinuous.
            switch (s)
            {
                case "0":
                    return XlLineStyle.xlContinuous;
                case "1":
                    return XlLineStyle.xlDash;
                case "2":
                    return XlLineStyle.xlDashDot;
                case "3":
                    return XlLineStyle.xlDashDotDot;
                case "4":
                    return XlLineStyle.xlDot;
                default:
                    return XlLineStyle.xlContinuous;
            }
        }
        #endregion : function
    }
}
