using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Globalization; //To use CultureInfo class

namespace CurveFitter_ExcelAddIn
{
    public partial class Fitting
    {
        #region constant values 
        /// <summary>
        /// The progress bar advances in steps of 10% of SS.
        /// </summary>
        private const double cPBPercentSS= 0.1; //relative value to decide how many percentage of SS is used to draw ProgessBar
        private const int maxDataPnts = 1000; //maximum number of data points for a trial equation
        private const int maxGlobalSet = 10; // maximum number of global sets
        /// <summary>
        /// Newton Raphson runs this fixed number of iterations, so a root that has not converged by
        /// then is used as it stands.
        /// </summary>
        private const int cNRRepeat = 20; // total number of iteration done in Newton Raphson's method
        /// <summary>
        /// Starting point for every Newton Raphson solve; roots far from 1 may need more than
        /// cNRRepeat iterations.
        /// </summary>
        private const double cIniNRNValue = 1; // initial value used in Newton Raphson's method
        /// <summary>
        /// Each data set can hold at most one integral equation, so this limit also caps the data
        /// sets that use one.
        /// </summary>
        private const int maxIntegralEq = 9; // maximum number of integral equation/ maximum datasets
        /// <summary>
        /// Upper bound on the subintervals used for a numeric integral; more subintervals give a
        /// finer result but more Evaluate calls.
        /// </summary>
        private const int maxIntegralUnits = 1000; //maximum number of divided units to integrate
        /// <summary>
        /// Upper bound on the Y samples per data point that are averaged; Done_Yval is sized to
        /// match.
        /// </summary>
        private const int maxYSample = 24; //maximum number of Y value sample points to compute average
        private const int maxParameter = 8; // maximum number of fitting parameters
        /// <summary>
        /// Extra points plotted between measured points, so the fitted curve appears smooth rather
        /// than as straight segments.
        /// </summary>
        private const int NofLinePnts = 50; //number of additional data points between the given data points on a plot 
        private const string cChartTitle = "CurveFit Result";  // fixed chart title
        private const bool cHasTitle = true; // fixed chart option
        private const bool cHasXlbl = true;  // fixed chart option
        private const bool cHasYlbl = true;  // fixed chart option
        /// <summary>
        /// The fit counts as converged once the relative change in SS between two iterations falls
        /// below this ratio (one part in a billion).
        /// </summary>
        private const double ctDPRatio = 0.000000001;   //ratio of Sum of Squared residuals(SS) before and after iteration to decide 'best fit reached'
        /// <summary>
        /// With data given to 12 significant digits, for example, 12 - 8 = 4 digits are left to set
        /// the SS tolerance.
        /// </summary>
        private const int ctDeltaSS = 8;    //this number is substracted from the significanat digits of data to determine a tolerance for SS 
        /// <summary>
        /// Marquardt's factor starts at 0.1 and is then adjusted between iterations; a larger
        /// factor moves the step toward gradient descent, a smaller one toward Gauss-Newton.
        /// </summary>
        private const double cIniLamdhaM = 0.1; // default initial value of Marquadt's factor "lamdhaM"
        /// <summary>
        /// The initial factor is split into 10 steps, so each step is 0.1 / 10 = 0.01.
        /// </summary>
        private const int cLamdhaMStep = 10; // split the initial value of LamdhaM into "cLamdhaMStep" steps
        /// <summary>
        /// Application.Evaluate accepts formula strings of at most this many characters, so an
        /// equation text, after parameter values are substituted, must fit within it to be
        /// evaluated in one call.
        /// </summary>
        private const int maxEqEval_Length = 255; //Length of api Application.Evaluate(string)
        public const int ctotItems = 5;  //total number of items in the option items dialog box
        public const int ctotTutorials = 6;  //total number of tutorials
        public const int ctotExamples = 3;  //total number of examples 
        /// <summary>
        /// Must equal ctotTutorials + ctotExamples, here 6 + 3 = 9; changing either one requires
        /// updating this value too.
        /// </summary>
        public const int ctotTutPlusExamples = 9;  //total number of tutorials + examples 
        /// <summary>
        /// Stops the repeated best-fit attempts for a user-defined equation after 30 tries.
        /// </summary>
        public const int cMaxCnt = 30; // Maximum number of attempt in Best fit a used-defined equation
        #endregion
        #region example data
        /// <summary>
        /// One entry per data set giving how many x/y pairs it has; each entry matches the length
        /// of that set's x and y arrays, here 5, 4, 4 and 3.
        /// </summary>
        private static readonly int[] DataPnts_Example_1 = { 5, 4, 4, 3 };   // a number of data pair entries for each sample
        /// <summary>
        /// Parameters are the names other than x1..xn; no exponential "e" is used, so exponential
        /// terms are rewritten as powers.
        /// </summary>
        private static readonly string[] eq1_Example_1 = { "ka*x1^3+kb*2^(-x1^2)" }; //equation syntax that $in the task pane can be interpreted
        private static readonly string[] eq2_Example_1 = { "ka*x2+kb*x2/(kc+kd*x2^2)" }; // no exponential 'e' can be used
        private static readonly string[] eq3_Example_1 = { "ka*x3/(kb+0.4*x3+kc*x3^2)" }; // rather use "(ka*x1+kb)^2" in place of "kc*exp(0.7*x1+km)"
        private static readonly string[] eq4_Example_1 = { "ka+kb*x4+kc*x4^2" };
        /// <summary>
        /// The x units must agree with the integration limits used by any integral equation.
        /// </summary>
        private static readonly double[] x1_Example_1 = { 0.1, 0.5, 1.0, 5.0, 10.0 }; // unit should match with integral equation below $in the task pane
        private static readonly double[] x2_Example_1 = { 4, 10, 40, 100 };
        private static readonly double[] x3_Example_1 = { 5.1, 7.3, 9.4, 12.9 };
        private static readonly double[] x4_Example_1 = { 0.31, 10, 35 };
        private static readonly double[] y1_Example_1 = { 1.12617688545, 1.2130443510, 1.3964332989, 4.7051432198, 10.0002222440 };
        private static readonly double[] y2_Example_1 = { 1.51265, 5.61520, 12.93420, 22.52340 };
        private static readonly double[] y3_Example_1 = { 0.96652, 2.43521, 3.10349, 3.53164 };
        private static readonly double[] y4_Example_1 = { 1.02450, 7.34210, 16.01790 };
        /// <summary>
        /// Column widths applied to the example sheet, in character units, one per column of a data
        /// block.
        /// </summary>
        private static readonly int[] Col_Wd_Example_1 = { 12, 10, 10, 12, 6 };
        private static readonly string[] Title_Example_1 = { "Example 1: Three fitting equations and their resultant data points are already loaded.", "    Please click the 'Start Curve Fitting' button to run." };
        /// <summary>
        /// Parallel to Title_Example_1: the title line at index i goes to row Title_Row[i] and
        /// column Title_Col[i] (4 = column D).
        /// </summary>
        private static readonly int[] Title_Row_Example_1 = { 37, 39 };
        private static readonly int[] Title_Col_Example_1 = { 4, 4 };
        /// <summary>
        /// A border is drawn under each title row; the row in each range matches the row in
        /// Title_Row, e.g. C37:M37 for row 37.
        /// </summary>
        private static readonly string[] Border_Rg_Example_1 = { "C37:M37", "C39:M39" };
        /// <summary>
        /// The equation goes in the row just above its data; x/y data starts one row lower, at 43.
        /// </summary>
        private static readonly int[] Eq_Data_Row_Example_1 = { 42, 42, 42, 42 }; //start row
        /// <summary>
        /// Each data set takes a block five columns wide, so blocks start at columns 2, 7, 12 and
        /// 17.
        /// </summary>
        private static readonly int[] Eq_Data_Col_Example_1 = { 2, 7, 12, 17 }; //start column
        private static readonly int[] x_Data_Row_Example_1 = { 43, 43, 43, 43 };
        private static readonly int[] x_Data_Col_Example_1 = { 2, 7, 12, 17 };
        private static readonly int[] y_Data_Row_Example_1 = { 43, 43, 43, 43 };
        /// <summary>
        /// Y sits one column to the right of its x column, e.g. x in column 2 and y in column 3.
        /// </summary>
        private static readonly int[] y_Data_Col_Example_1 = { 3, 8, 13, 18 };
        private static readonly int[] DataPnts_Example_2 = { 3, 3, 3, 5 };
        private static readonly string[] eq1_Example_2 = { "a+b*x1+c*x1^2" };
        private static readonly string[] eq2_Example_2 = { "a+b*x2+c*x2^2" };
        private static readonly string[] eq3_Example_2 = { "a+b*x3+c*x3^3" };
        private static readonly string[] eq4_Example_2 = { "a+ b*x4+ c*x4^4" };
        private static readonly double[] x1_Example_2 = { 1, 2, 3 };
        private static readonly double[] x2_Example_2 = { 2, 3, 4 };
        private static readonly double[] x3_Example_2 = { 1, 2, 3 };
        private static readonly double[] x4_Example_2 = { 1, 2, 3, 4, 5 };
        private static readonly double[] y1_Example_2 = { 10.1, 20.2, 30.3 };
        private static readonly double[] y2_Example_2 = { 10.2, 20.5, 30.4 };
        private static readonly double[] y3_Example_2 = { 10.3, 20.2, 30.6 };
        private static readonly double[] y4_Example_2 = { 10.4, 20.3, 30.6, 40.7, 50.9 };
        /// <summary>
        /// One weighting factor per data set, kept as text and written to the sheet as given.
        /// </summary>
        private static readonly string[] Wt_Eq_Example_2 = { "1.00", "1.25", "0.75", "0.50" };
        private static readonly int[] Col_Wd_Example_2 = { 12, 10, 10, 10, 6 };
        private static readonly string[] Title_Example_2 = { "Example 2: Four fitting equations and their resultant data points are loaded.",
            "     Four corresponding weighting factors are also loaded.", "    Please click the 'Start Curve Fitting' button to run." };
        private static readonly int[] Title_Row_Example_2 = { 90, 92, 94 };
        private static readonly int[] Title_Col_Example_2 = { 4, 4, 4 };
        private static readonly string[] Border_Rg_Example_2 = { "C90:M90", "C92:M92", "C94:M94" };
        private static readonly int[] Eq_Data_Row_Example_2 = { 96, 96, 96, 96 };
        private static readonly int[] Eq_Data_Col_Example_2 = { 2, 7, 12, 17 };
        private static readonly int[] x_Data_Row_Example_2 = { 97, 97, 97, 97 };
        private static readonly int[] x_Data_Col_Example_2 = { 2, 7, 12, 17 };
        private static readonly int[] y_Data_Row_Example_2 = { 97, 97, 97, 97 };
        private static readonly int[] y_Data_Col_Example_2 = { 3, 8, 13, 18 };
        private static readonly int[] Wt_Row_Example_2 = { 97, 97, 97, 97 };
        /// <summary>
        /// The weight column follows the y column, so a block reads x, y, weight: columns 2, 3, 4
        /// for the first set.
        /// </summary>
        private static readonly int[] Wt_Col_Example_2 = { 4, 9, 14, 19 };
        private static readonly int[] DataPnts_Example_3 = { 2, 3, 4, 2 };
        private static readonly string[] eq1_Example_3 = { "a*x1^b" };
        private static readonly string[] eq2_Example_3 = { "a*x2^b" };
        private static readonly string[] eq3_Example_3 = { "a*x3^b" };
        private static readonly string[] eq4_Example_3 = { "a*x4^b" };
        private static readonly double[] x1_Example_3 = { 7.2, 9.4 };
        private static readonly double[] x2_Example_3 = { 2.31, 3.4, 4.9 };
        private static readonly double[] x3_Example_3 = { 12, 15.4, 18.7, 19.3 };
        private static readonly double[] x4_Example_3 = { 1, 2 };
        private static readonly double[] y1_Example_3 = { 128.08, 191.76 };
        private static readonly double[] y2_Example_3 = { 37.608, 65.792, 123.823 };
        private static readonly double[] y3_Example_3 = { 5185.44, 7801.92, 10612.8, 11060.16 };
        private static readonly double[] y4_Example_3 = { 1.2, 4.8 };
        private static readonly int[] Col_Wd_Example_3 = { 12, 10, 10, 10, 6 }; 
        private static readonly string[] Title_Example_3 = { "Example 3: Four fitting equations and their resultant data points are loaded." ,
            "    Please click the 'Start Curve Fitting' button to run." };
        private static readonly int[] Title_Row_Example_3 = { 165, 167 };
        private static readonly int[] Title_Col_Example_3 = { 4, 4 };
        private static readonly string[] Border_Rg_Example_3 = { "C165:M165", "C167:M167" };
        private static readonly int[] Eq_Data_Row_Example_3 = { 170, 170, 170, 170 };
        private static readonly int[] Eq_Data_Col_Example_3 = { 2, 7, 12, 17 };
        private static readonly int[] x_Data_Row_Example_3 = { 171, 171, 171, 171 };
        private static readonly int[] x_Data_Col_Example_3 = { 2, 7, 12, 17 };
        private static readonly int[] y_Data_Row_Example_3 = { 171, 171, 171, 171 };
        private static readonly int[] y_Data_Col_Example_3 = { 3, 8, 13, 18 };
        private static readonly int[] DataPnts_Example_4 = { 5, 5, 6, 7 };
        private static readonly string[] eq1_Example_4 = { "a*x1^b" };
        private static readonly string[] eq2_Example_4 = { "a*x2^b" };
        private static readonly string[] eq3_Example_4 = { "a*x3^b" };
        private static readonly string[] eq4_Example_4 = { "a*x4^b" };
        private static readonly double[] x1_Example_4 = { 5, 10, 15, 20, 25 };
        private static readonly double[] x2_Example_4 = { 1, 2, 3, 4, 5 };
        private static readonly double[] x3_Example_4 = { 40, 15, 45, 50, 55, 60 };
        private static readonly double[] x4_Example_4 = { 1.1, 1.3, 1.5, 1.7, 1.9, 2.0, 2.2 };
        private static readonly double[] y1_Example_4 = { 34.958634, 36.040660, 35.667755, 35.802190, 36.134248 };
        private static readonly double[] y2_Example_4 = { 37.608, 65.792, 123.823, 194.927, 272.124 };
        private static readonly double[] y3_Example_4 = { 23.1231956, 40.4583855, 28.5746604, 27.6161976, 27.6011718, 27.9394240 };
        private static readonly double[] y4_Example_4 = { 0.857606, 1.09611052, 1.24589476, 1.42812593, 1.3999204, 1.32789245, 1.47194126 };
        private static readonly int[] Col_Wd_Example_4 = { 12, 10, 10, 10, 6 }; 
        private static readonly string[] Title_Example_4 = { "Example 4: Four fitting equations and their resultant data points are loaded." ,
            "    Please click the 'Start Curve Fitting' button to run." };
        private static readonly int[] Title_Row_Example_4 = { 213, 215 };
        private static readonly int[] Title_Col_Example_4 = { 4, 4 };
        private static readonly string[] Border_Rg_Example_4 = { "C213:M213", "C215:M215" };
        private static readonly int[] Eq_Data_Row_Example_4 = { 220, 220, 220, 220 };
        private static readonly int[] Eq_Data_Col_Example_4 = { 2, 7, 12, 17 };
        private static readonly int[] x_Data_Row_Example_4 = { 221, 221, 221, 221 };
        private static readonly int[] x_Data_Col_Example_4 = { 2, 7, 12, 17 };
        private static readonly int[] y_Data_Row_Example_4 = { 221, 221, 221, 221 };
        private static readonly int[] y_Data_Col_Example_4 = { 3, 8, 13, 18 };
        private static readonly int[] DataPnts_Example_5 = { 2, 3, 4, 2 };
        /// <summary>
        /// A whole log term is handled as one equation, as the title text for this example
        /// explains.
        /// </summary>
        private static readonly string[] eq1_Example_5 = { "log(x1)" };
        private static readonly string[] eq2_Example_5 = { "log(x2)" };
        private static readonly string[] eq3_Example_5 = { "log(x3)" };
        private static readonly string[] eq4_Example_5 = { "log(x4)" };
        private static readonly double[] x1_Example_5 = { 7.2, 9.4 };
        private static readonly double[] x2_Example_5 = { 2.31, 3.4, 4.9 };
        private static readonly double[] x3_Example_5 = { 12, 15.4, 18.7, 19.3 };
        private static readonly double[] x4_Example_5 = { 1, 2 };
        private static readonly double[] y1_Example_5 = { 1.97432025, 2.24007081 };
        private static readonly double[] y2_Example_5 = { 1.20718841, 1.58848803, 2.59587995 };
        private static readonly double[] y3_Example_5 = { 2.48490665, 2.73436666, 2.92771885, 2.96044432 };
        private static readonly double[] y4_Example_5 = { 0.69314718, 1.38629436 };
        private static readonly int[] Col_Wd_Example_5 = { 12, 10, 10, 10, 6 }; 
        private static readonly string[] Title_Example_5 = { "Example 5: Four fitting equations and their resultant data points are loaded." ,
            "    Please click the 'Start Curve Fitting' button to run.", "(",
            "Curve Fitter handles logarithmic term by treating log(x1) as one term like an \"Equation\" above", ")" };
        private static readonly int[] Title_Row_Example_5 = { 259, 261 , 265, 267, 269};
        private static readonly int[] Title_Col_Example_5 = { 4, 4, 4, 4, 4 };
        private static readonly string[] Border_Rg_Example_5 = { "C259:M259", "C261:M261", "C265:M265", "C267:M267", "C269:M269" };
        private static readonly int[] Eq_Data_Row_Example_5 = { 272, 272, 272, 272 };
        private static readonly int[] Eq_Data_Col_Example_5 = { 2, 7, 12, 17 };
        private static readonly int[] x_Data_Row_Example_5 = { 273, 273, 273, 273 };
        private static readonly int[] x_Data_Col_Example_5 = { 2, 7, 12, 17 };
        private static readonly int[] y_Data_Row_Example_5 = { 273, 273, 273, 273 };
        private static readonly int[] y_Data_Col_Example_5 = { 3, 8, 13, 18 };
        private static readonly int[] DataPnts_Example_6 = { 2, 5, 8 };
        /// <summary>
        /// Several candidate equations for the first data set; the parameter names carry
        /// example-specific prefixes so they do not clash with names in other examples.
        /// </summary>
        private static readonly string[] eq1_Example_6 = { "example2611a*x1","example2611b*x1^2 + example2611c*x1 + example2611d","example2611e*x1^3 + example2611f*x1^2+ example2611g*x1 + example2611h" };
        /// <summary>
        /// "0" serves as the equation for data sets that are not fitted in this example.
        /// </summary>
        private static readonly string[] eq2_Example_6 = { "0" };
        private static readonly string[] eq3_Example_6 = { "0" };
        private static readonly string[] eq4_Example_6 = { "0" };
        private static readonly double[] x1_Example_6 = { 0.01,0.02 };
        private static readonly double[] x2_Example_6 = { 4,10,40,100,400 };
        private static readonly double[] x3_Example_6 = { 10,20,40,80,200,600,2000,10000 };
        private static readonly double[] x4_Example_6 = { 0.31 };
        private static readonly double[] y1_Example_6 = { 1.0, 4.0 };
        private static readonly double[] y2_Example_6 = { 1.12617688545, 1.2130443510, 1.3964332989, 4.7051432198, 10.0002222440 };
        private static readonly double[] y3_Example_6 = { 1.3577432459, 2.1776654865, 3.4876436094, 6.9854423750, 17.4259647921, 52.0763846126, 173.7614754880, 868.8037986854 };
        private static readonly double[] y4_Example_6 = { 0.10 };
        private static readonly int[] Col_Wd_Example_6 = { 12, 10, 10, 10, 6 }; 
        private static readonly string[] Title_Example_6 = { "Example 6: Four fitting equations and their resultant data points are loaded." ,
            "    Please click the 'Start Curve Fitting' button to run." };
        private static readonly int[] Title_Row_Example_6 = { 307, 309 };
        private static readonly int[] Title_Col_Example_6 = { 4, 4 };
        private static readonly string[] Border_Rg_Example_6 = { "C307:M307", "C309:M309" };
        private static readonly int[] Eq_Data_Row_Example_6 = { 314, 314, 314, 314 };
        private static readonly int[] Eq_Data_Col_Example_6 = { 2, 7, 12, 17 };
        private static readonly int[] x_Data_Row_Example_6 = { 315, 315, 315, 315 };
        private static readonly int[] x_Data_Col_Example_6 = { 2, 7, 12, 17 };
        private static readonly int[] y_Data_Row_Example_6 = { 315, 315, 315, 315 };
        private static readonly int[] y_Data_Col_Example_6 = { 3, 8, 13, 18 };
        private static readonly int[] DataPnts_Example_7 = { 3, 3, 3, 5 };
        private static readonly string[] eq1_Example_7 = { "a+b*x1+c*x1^2" };
        private static readonly string[] eq2_Example_7 = { "a+b*x2+c*x2^2" };
        private static readonly string[] eq3_Example_7 = { "a+b*x3+c*x3^2" };
        private static readonly string[] eq4_Example_7 = { "a+b*x4+c*x4^2" };
        private static readonly double[] x1_Example_7 = { 1, 2, 3 };
        private static readonly double[] x2_Example_7 = { 2, 3, 4 };
        private static readonly double[] x3_Example_7 = { 1, 2, 3 };
        private static readonly double[] x4_Example_7 = { 1, 2, 3, 4, 5 };
        private static readonly double[] y1_Example_7 = { 10.1, 20.2, 30.3 };
        private static readonly double[] y2_Example_7 = { 10.2, 20.5, 30.4 };
        private static readonly double[] y3_Example_7 = { 10.3, 20.2, 30.6 };
        private static readonly double[] y4_Example_7 = { 10.4, 20.3, 30.6, 40.7, 50.9 };
        private static readonly int[] Col_Wd_Example_7 = { 12, 10, 10, 10, 6 }; 
        private static readonly string[] Title_Example_7 = { "Example 7: Four fitting equations and their resultant data points are loaded." ,
            "    Please click the 'Start Curve Fitting' button to run."};
        private static readonly int[] Title_Row_Example_7 = { 352, 354 };
        private static readonly int[] Title_Col_Example_7 = { 4, 4 };
        private static readonly string[] Border_Rg_Example_7 = { "C352:M352", "C354:M354" };
        private static readonly int[] Eq_Data_Row_Example_7 = { 357, 357, 357, 357 };
        private static readonly int[] Eq_Data_Col_Example_7 = { 2, 7, 12, 17 };
        private static readonly int[] x_Data_Row_Example_7 = { 358, 358, 358, 358 };
        private static readonly int[] x_Data_Col_Example_7 = { 2, 7, 12, 17 };
        private static readonly int[] y_Data_Row_Example_7 = { 358, 358, 358, 358 };
        private static readonly int[] y_Data_Col_Example_7 = { 3, 8, 13, 18 };
        private static readonly int[] DataPnts_Example_8 = { 5, 5, 6, 7, 4, 3 };
        private static readonly string[] eq1_Example_8 = { "a*x1^b" };
        private static readonly string[] eq2_Example_8 = { "a*x2^b" };
        private static readonly string[] eq3_Example_8 = { "a*x3^b" };
        private static readonly string[] eq4_Example_8 = { "a*x4^b" };
        /// <summary>
        /// Integrate_eq6 integrates the inner expression over x5 between the limits r1 and r2, so
        /// the fit is compared with integrals over a range rather than with plain point values.
        /// </summary>
        private static readonly string[] eq5_Example_8 = { "Integrate_eq6(ex2614a*x5^ex2614b, x5, r1, r2)" };
        private static readonly string[] eq6_Example_8 = { "a*x4^b" };
        private static readonly double[] x1_Example_8 = { 5, 10, 15, 20, 25 };
        private static readonly double[] x2_Example_8 = { 1, 2, 3, 4, 5 };
        private static readonly double[] x3_Example_8 = { 40, 15, 45, 50, 55, 60 };
        private static readonly double[] x4_Example_8 = { 1.1, 1.3, 1.5, 1.7, 1.9, 2.0, 2.2 };
        private static readonly double[] x5_Example_8 = { 4, 5, 6, 7, 8 };
        private static readonly double[] x6_Example_8 = { 9, 10, 11 };
        private static readonly double[] y1_Example_8 = { 34.958634, 36.040660, 35.667755, 35.802190, 36.134248 };
        private static readonly double[] y2_Example_8 = { 37.608, 65.792, 123.823, 194.927, 272.124 };
        private static readonly double[] y3_Example_8 = { 23.1231956, 40.4583855, 28.5746604, 27.6161976, 27.6011718, 27.9394240 };
        private static readonly double[] y4_Example_8 = { 0.857606, 1.09611052, 1.24589476, 1.42812593, 1.3999204, 1.32789245, 1.47194126 };
        private static readonly double[] y5_Example_8 = { 3.0, 4.0, 5.0, 6.0, 7.0 };
        private static readonly double[] y6_Example_8 = { 6.0, 3.0, 2.0 };
        private static readonly int[] Col_Wd_Example_8 = { 14, 12, 12, 10, 6 };
        private static readonly string[] Title_Example_8 = { "Example 8: Six fitting equations and their resultant data points are loaded." ,
            "    Please click the 'Start Curve Fitting' button to run.", "(", 
            "You can integrate a fitting equation by using the equation name \"Integrate_eq6\".", 
            "This is convenient when you fit a function against integral over a range, not plain data.", ")"};
        /// <summary>
        /// Rows 412 and 413 are adjacent, unlike the other title rows, which are two apart.
        /// </summary>
        private static readonly int[] Title_Row_Example_8 = { 403, 405, 408, 410, 412, 413 };
        private static readonly int[] Title_Col_Example_8 = { 4, 4, 4, 4, 4, 4 };
        private static readonly string[] Border_Rg_Example_8 = { "C403:M403", "C405:M405", "C408:M408", "C410:M410", "C412:M412", "C413:M413" };
        private static readonly int[] Eq_Data_Row_Example_8 = { 415, 415, 415, 415, 415, 415 };
        /// <summary>
        /// Column starts keep the five-column step: 2, 7, 12 ... 32.
        /// </summary>
        private static readonly int[] Eq_Data_Col_Example_8 = { 2, 7, 12, 17, 22, 27, 32 };
        private static readonly int[] x_Data_Row_Example_8 = { 416, 416, 416, 416, 416, 416 };
        private static readonly int[] x_Data_Col_Example_8 = { 2, 7, 12, 17, 22, 27, 32 };
        private static readonly int[] y_Data_Row_Example_8 = { 416, 416, 416, 416, 416, 416 };
        private static readonly int[] y_Data_Col_Example_8 = { 3, 8, 13, 18, 23, 28, 33 };
        #endregion
        #region static global variables
        /// <summary>
        /// One shared instance is kept because in .NET Framework new Random objects created close
        /// together take the same time-based seed and return the same sequence.
        /// </summary>
        private static Random random; //Note: Never define class "Random" inside of loop.
        /// <summary>
        /// Two-dimensional copies of the per-example arrays, indexed by example and then by entry
        /// within that example.
        /// </summary>
        private static int[,] DataPnts_Example;
        private static int[,] Col_Wd_Example;
        private static string[,] Title_Example;
        private static int[,] Title_Row_Example;
        private static int[,] Title_Col_Example;
        private static string[,] Border_Rg_Example;
        private static int[,] Eq_Data_Row_Example;
        private static int[,] Eq_Data_Col_Example;
        private static int[,] x_Data_Row_Example;
        private static int[,] x_Data_Col_Example;
        private static int[,] y_Data_Row_Example;
        private static int[,] y_Data_Col_Example;
        /// <summary>
        /// Indexed by example, data set and entry.
        /// </summary>
        private static string[,,] eq_Example;
        private static double[,,] x_Example;
        private static double[,,] y_Example;
        #endregion
        #region public static variables
        #region bool variables
        /// <summary>
        /// When true, x and y values run along rows instead of down columns.
        /// </summary>
        public static bool bDataIn_RowDirection;
        public static bool bIntegralEqExist;
        /// <summary>
        /// Set while a fit runs, so the rest of the add-in can tell that fitting is in progress.
        /// </summary>
        public static bool bFittingInProgress;  
        #endregion
        #region int variables
        public static int totDataSets;
        public static int totSamples;
        public static int SelDS;
        public static int SelNRow;
        public static int SelNCol;
        public static int SelRowCount;
        public static int SelColCount;
        public static int SelRow1;
        public static int SelCol1;
        public static int SelRow2;
        public static int SelCol2;
        #endregion
        #region string variables
        public static string RangeText;
        public static string RangeText_Sheet;
        public static string RangeText_Book;
        public static string[] RangeText_Each;
        public static string[,] RgText_Sheet_Saved;
        public static string[,] RgText_Book_Saved;
        public static bool[,] bRgText_Saved;
        public static string[,] RgText_Saved;
        public static string[,,] RgText_Each_Saved;
        #endregion
        #region int array variables
        /// <summary>
        /// Count of NR equations for each data set.
        /// </summary>
        public static int[] totNREq; 
        public static int[] totIntegralEq;
        /// <summary>
        /// Sum of the data points in each data set, used to size the per-set loops.
        /// </summary>
        public static int[] totDpts; //compute the total # of data points of each dataset
        #endregion
        #region string array variables
        public static string[] Eq;
        public static string[] NREq; //Nonlinear regression equation
        #endregion
        #region string multi-dim-array variables
        public static string[,] IntegralEq;
        #endregion
        #region double multi-dim-array variables
        public static double[,] Xval;
        /// <summary>
        /// The third dimension holds the repeated Y samples that are averaged for each point.
        /// </summary>
        public static double[,,] Yval;
        #endregion
        #region string multi-dim-array variables
        public static string[,] YSample;
        #endregion
        #region double multi-dim-array variables
        /// <summary>
        /// Weight for each data set and point; its residuals are scaled by this value.
        /// </summary>
        public static double[,] Wt;
        #endregion
        #region Excel variables
        public static Microsoft.Office.Interop.Excel.Application ExApp;
        public static Microsoft.Office.Interop.Excel.Workbook ExBook;
        public static Microsoft.Office.Interop.Excel.Worksheet ExSheet;
        public static Microsoft.Office.Interop.Excel.Chart ExChart;
        #endregion
        #region XlBorderWeight variables
        public static XlBorderWeight bThic;
        public static XlBorderWeight bThin;
        #endregion
        #endregion
        #region private static variables 
        /// <summary>
        /// Cell texts read from the sheet, kept as strings until they are parsed.
        /// </summary>
        private static string[,] ExCellValue;
        #endregion
        #region bool variables
        /// <summary>
        /// Checked while fitting runs, so the user can stop a fit between iterations.
        /// </summary>
        public static bool QuitFitting;
        #endregion
        #region bool array variables
        private static bool BestFitFound;
        /// <summary>
        /// One flag per equation; IntegralEq_eq and Done_IntegralEq are loaded only after the
        /// matching flag is set.
        /// </summary>
        private static bool[] Done_Eq; //denote if compile for equations are done with rg_Eq parameter values
        private static double[] XValue_NR;
        private static bool[] Done_NREq;
        #endregion
        #region string multi-dim-array variables
        private static string[,] IntegralEq_eq; // loaded after "Done_Eq"
        #endregion
        #region double multi-dim-array variables
        private static double[,] Val_IntegralEq;
        #endregion
        #region bool multi-dim-array variables
        private static bool[,] Done_IntegralEq; // loaded after "Done_Eq"
        #endregion
        #region string multi-dim-array variables
        /// <summary>
        /// Integration lower limit, upper limit, division count and unit per equation, kept as
        /// text.
        /// </summary>
        private static string[,] rg0;
        private static string[,] rg1;
        private static string[,] rgDivCount;
        private static string[,] rgUnit;
        #endregion
        #region bool array variables
        private static bool[] Done_Xval;
        #endregion
        #region int array variables
        private static int[] totDpts_inAllDS; 
        #endregion
        #region double array variables
        private static double[] totYvalue_inAllDS;
        private static double[] minX;
        private static double[] maxX; 
        #endregion
        #region min max variables
        private static double minY;
        private static double maxY;
        #endregion
        #region bool multi-dim-array variables
        private static bool[,] Done_Yval; //maximum total number of samples is 24 (maxYSample)
        #endregion
        #region int variables
        private static int totParameters;
        #endregion
        #region double multi-dim-array variables
        /// <summary>
        /// Parameter values; one dimension separates the current values from trial values.
        /// </summary>
        private static double[,] P;
        private static double Xval_Temp;
        #endregion
        #region int variables
        private static int FitDigit;
        private static double DisplaySS;
        #endregion
        #region double multi-dim-array variables
        /// <summary>
        /// Jacobian of the residuals with respect to the parameters; ATA = J^T J and NegATfm = -J^T
        /// f make up the normal equations that are solved for each step.
        /// </summary>
        private static double[,] JC;
        private static double[,] ATA;
        /// <summary>
        /// Working copies, so a rejected step leaves ATA and NegATfm unchanged for the next try
        /// with a different Marquardt factor.
        /// </summary>
        private static double[,] TempATA;
        #endregion
        #region double array variables
        private static double[] fm;
        private static double[] NegATfm;
        private static double[] TempNegATfm;
        #endregion
        #region double multi-dim-array variables
        /// <summary>
        /// Standard deviation of each fitted parameter, taken from the normal-equation matrix after
        /// convergence.
        /// </summary>
        private static double[,] SD;
        private static double[,] totYValue;
        /// <summary>
        /// Per set and point, AveYValue = totYValue divided by the number of samples; for example,
        /// 3 samples summing to 6.3 give 2.1.
        /// </summary>
        private static double[,] AveYValue;    
        #endregion
        #region double array variables
        /// <summary>
        /// One correlation value per data set, computed from the fitted and measured Y.
        /// </summary>
        private static double[] RValue;
        #endregion
}
}
