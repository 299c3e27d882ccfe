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
        private static readonly string[] eq2_Example_1 = { "ka*x2+kb*x2/(kc+kd*x2^2)" }; // no exponential 'e' can be used
        private static readonly string[] eq3_Example_1 = { "ka*x3/(kb+0.4*x3+kc*x3^2)" }; // rather use "(ka*x1+kb)^2" in place of "kc*exp(0.7*x1+km)"
        private static readonly string[] eq4_Example_1 = { "ka+kb*x4+kc*x4^2" };
        private static readonly double[] x2_Example_1 = { 4, 10, 40, 100 };
        private static readonly double[] x3_Example_1 = { 5.1, 7.3, 9.4, 12.9 };
        private static readonly double[] x4_Example_1 = { 0.31, 10, 35 };
        private static readonly double[] y2_Example_1 = { 1.51265, 5.61520, 12.93420, 22.52340 };
        private static readonly double[] y3_Example_1 = { 0.96652, 2.43521, 3.10349, 3.53164 };
        private static readonly double[] y4_Example_1 = { 1.02450, 7.34210, 16.01790 };
        private static readonly string[] eq2_Example_2 = { "a+b*x2+c*x2^2" };
        private static readonly string[] eq3_Example_2 = { "a+b*x3+c*x3^3" };
        private static readonly string[] eq4_Example_2 = { "a+ b*x4+ c*x4^4" };
        private static readonly double[] x2_Example_2 = { 2, 3, 4 };
        private static readonly double[] x3_Example_2 = { 1, 2, 3 };
        private static readonly double[] x4_Example_2 = { 1, 2, 3, 4, 5 };
        private static readonly double[] y2_Example_2 = { 10.2, 20.5, 30.4 };
        private static readonly double[] y3_Example_2 = { 10.3, 20.2, 30.6 };
        private static readonly double[] y4_Example_2 = { 10.4, 20.3, 30.6, 40.7, 50.9 };
        private static readonly string[] eq2_Example_3 = { "a*x2^b" };
        private static readonly string[] eq3_Example_3 = { "a*x3^b" };
        private static readonly string[] eq4_Example_3 = { "a*x4^b" };
        private static readonly double[] x2_Example_3 = { 2.31, 3.4, 4.9 };
        private static readonly double[] x3_Example_3 = { 12, 15.4, 18.7, 19.3 };
        private static readonly double[] x4_Example_3 = { 1, 2 };
        private static readonly string[] eq2_Example_4 = { "a*x2^b" };
        private static readonly string[] eq3_Example_4 = { "a*x3^b" };
        private static readonly string[] eq4_Example_4 = { "a*x4^b" };
        private static readonly double[] x2_Example_4 = { 1, 2, 3, 4, 5 };
        private static readonly double[] x3_Example_4 = { 40, 15, 45, 50, 55, 60 };
        private static readonly double[] x4_Example_4 = { 1.1, 1.3, 1.5, 1.7, 1.9, 2.0, 2.2 };
        private static readonly double[] y2_Example_4 = { 37.608, 65.792, 123.823, 194.927, 272.124 };
        private static readonly double[] y3_Example_4 = { 23.1231956, 40.4583855, 28.5746604, 27.6161976, 27.6011718, 27.9394240 };
        private static readonly double[] y4_Example_4 = { 0.857606, 1.09611052, 1.24589476, 1.42812593, 1.3999204, 1.32789245, 1.47194126 };
        /// <summary>
        /// "0" serves as the equation for data sets that are not fitted in this example.
        /// </summary>
        private static readonly string[] eq2_Example_6 = { "0" };
        private static readonly string[] eq3_Example_6 = { "0" };
        private static readonly string[] eq4_Example_6 = { "0" };
        private static readonly double[] x2_Example_6 = { 4,10,40,100,400 };
        private static readonly double[] x3_Example_6 = { 10,20,40,80,200,600,2000,10000 };
        private static readonly double[] x4_Example_6 = { 0.31 };
        private static readonly double[] y2_Example_6 = { 1.12617688545, 1.2130443510, 1.3964332989, 4.7051432198, 10.0002222440 };
        private static readonly double[] y3_Example_6 = { 1.3577432459, 2.1776654865, 3.4876436094, 6.9854423750, 17.4259647921, 52.0763846126, 173.7614754880, 868.8037986854 };
        private static readonly double[] y4_Example_6 = { 0.10 };
        #endregion
        #region public static variables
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
        #endregion
        #region Excel variables
        public static Microsoft.Office.Interop.Excel.Application ExApp;
        public static Microsoft.Office.Interop.Excel.Workbook ExBook;
        public static Microsoft.Office.Interop.Excel.Worksheet ExSheet;
        public static Microsoft.Office.Interop.Excel.Chart ExChart;
        #endregion
        #endregion
        #region bool variables
        /// <summary>
        /// Checked while fitting runs, so the user can stop a fit between iterations.
        /// </summary>
        public static bool QuitFitting;
        #endregion
        #region bool array variables
        private static bool BestFitFound;
        #endregion
        #region min max variables
        private static double minY;
        private static double maxY;
        #endregion
        #region int variables
        private static int totParameters;
        #endregion
        #region double multi-dim-array variables
        private static double Xval_Temp;
        #endregion
        #region int variables
        private static int FitDigit;
        private static double DisplaySS;
        #endregion
}
}
