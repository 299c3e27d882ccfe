/*
 * Holds eight built-in curve-fitting examples and the shared static state the fitting code works
 * on. Each example is a set of parallel arrays: equation strings, paired x and y values, column
 * widths, title text with one-based row and column positions, border ranges in A1 notation, and
 * the starting cells for the equation, x, y and, in example 2, weight data. The lower half
 * declares tables indexed first by example slot, then workspaces indexed by global set and y
 * sample: parsed equations, data values, completion flags and least-squares matrices. Every member
 * is static, so all callers in the process share one copy.
 */
using System;

using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Excel;    // For Excel object
using Excel = Microsoft.Office.Interop.Excel; // For Excel object
using Microsoft.Office.Core;

using System.Windows.Forms; // For using MessageBox

using System.Runtime.InteropServices; // For using 'Marshal' object

namespace CurveFitter_ExcelAddIn
{
    public partial class Fitting
    {
        /// <summary>
        /// Every entry is 7, the length of x1_Example_1 and y1_Example_1, yet the array holds four
        /// entries for this example's single y column.
        /// </summary>
        public static int[] DataPnts_Example_1 = { 7, 7, 7, 7 };
        // For equations, ifunc variable(hidden column) must be next to x
        public static string[] eq1_Example_1 = { "y=p1*exp(-p2*x1)" };
        /// <summary>
        /// x1 and y1 pair by index and must keep the same length; for instance x=10 goes with
        /// y=20.2.
        /// </summary>
        public static double[] x1_Example_1 = { 0, 2, 6, 10, 18, 26, 34 };
        public static double[] y1_Example_1 = { 32.9, 30, 25.6, 20.2, 13.9, 9.6, 6.9 };
        /// <summary>
        /// The narrow width of 2 keeps column C as a thin spacer between the equation zone (A:B)
        /// and the data zone (D:E).
        /// </summary>
        public static int[] Col_Wd_Example_1 = { 10, 18, 2, 20, 20 };
        /// <summary>
        /// Titles, Title_Row and Title_Col are parallel: entry i goes in row Title_Row[i], column
        /// Title_Col[i], so "Equation" lands in A2, the x title in D2 and the y title in E2.
        /// </summary>
        public static string[] Title_Example_1 = { "Equation", "x1 values (Time)", "y values (Activity)" };
        public static int[] Title_Row_Example_1 = { 2, 2, 2 };
        public static int[] Title_Col_Example_1 = { 1, 4, 5 };
        /// <summary>
        /// D2:E9 spans title row 2 plus rows 3 to 9, exactly the seven data rows that begin at
        /// x_Data_Row 3.
        /// </summary>
        public static string[] Border_Rg_Example_1 = { "A2:B2", "D2:E9" };
        /// <summary>
        /// Row 2, column 2 puts the equation in B2, right of its title in A2.
        /// </summary>
        public static int[] Eq_Data_Row_Example_1 = { 2 };
        public static int[] Eq_Data_Col_Example_1 = { 2 };
        /// <summary>
        /// x starts at D3 and y at E3, one row under their titles in D2 and E2.
        /// </summary>
        public static int[] x_Data_Row_Example_1 = { 3 };
        public static int[] x_Data_Col_Example_1 = { 4 };
        public static int[] y_Data_Row_Example_1 = { 3 };
        public static int[] y_Data_Col_Example_1 = { 5 };


        /// <summary>
        /// Sixteen points, matching x1_Example_2, y1_Example_2 and rows 3 to 18 inside border
        /// C2:E18.
        /// </summary>
        public static int[] DataPnts_Example_2 = { 16, 16, 16, 16 };
        public static string[] eq1_Example_2 = { "y=p1*x1/(p2+x1)" };
        public static double[] x1_Example_2 = { 0, 1.7, 2.6, 3.9, 5.8, 8.7, 13, 19.5, 29.3, 43.9, 65.8, 98.8, 148.1, 222.2, 333.3, 500 };
        public static double[] y1_Example_2 = { 0.1, 1.35, 1.98, 3.09, 4.75, 6.64, 9.6, 14.4, 21, 28.3, 38.7, 50.4, 63.9, 71.8, 83.9, 98.1 };
        /// <summary>
        /// One Excel formula per point, each the reciprocal of the y cell in the same row: y starts
        /// at E3 (row 3, column 5), so the first weight is =1/E3 and the sixteenth =1/E18, the last
        /// data row. With y1 = 0.1 the first weight evaluates to 10.
        /// </summary>
        public static string[] Wt_Eq_Example_2 = { "=1/E3", "=1/E4", "=1/E5", "=1/E6", "=1/E7", "=1/E8", "=1/E9", "=1/E10", "=1/E11", "=1/E12", "=1/E13", "=1/E14", "=1/E15", "=1/E16", "=1/E17", "=1/E18" };
        /// <summary>
        /// Column C is 14 wide here rather than a thin spacer, because it holds the weight column.
        /// </summary>
        public static int[] Col_Wd_Example_2 = { 10, 18, 14, 14, 14 };
        public static string[] Title_Example_2 = { "Equation", "Wieght", "x1 values (A)", "y values (AB)" };
        public static int[] Title_Row_Example_2 = { 2, 2, 2, 2 };
        /// <summary>
        /// Columns 1, 3, 4 and 5 put the weight title in C2, above the weights that start at C3.
        /// </summary>
        public static int[] Title_Col_Example_2 = { 1, 3, 4, 5 };
        public static string[] Border_Rg_Example_2 = { "A2:B2", "C2:E18" };
        public static int[] Eq_Data_Row_Example_2 = { 2 };
        public static int[] Eq_Data_Col_Example_2 = { 2 };
        public static int[] x_Data_Row_Example_2 = { 3 };
        public static int[] x_Data_Col_Example_2 = { 4 };
        public static int[] y_Data_Row_Example_2 = { 3 };
        public static int[] y_Data_Col_Example_2 = { 5 };
        /// <summary>
        /// Weights start at C3, the same row as the first x and y values, so weight i, x i and y i
        /// share one row.
        /// </summary>
        public static int[] Wt_Row_Example_2 = { 3 };
        public static int[] Wt_Col_Example_2 = { 3 };


        /// <summary>
        /// Same seven points and equation as example 1, but four y columns share the single x
        /// column.
        /// </summary>
        public static int[] DataPnts_Example_3 = { 7, 7, 7, 7 };
        // For equations, ifunc variable(hidden column) must be next to x
        public static string[] eq1_Example_3 = { "y=p1*exp(-p2*x1)" };
        public static double[] x1_Example_3 = { 0, 2, 6, 10, 18, 26, 34 };
        public static double[] y1_Example_3 = { 32.9, 30, 25.6, 20.2, 13.9, 9.6, 6.9 };
        /// <summary>
        /// y2, y3 and y4 pair with x1 by index just as y1 does, each with seven values.
        /// </summary>
        public static double[] y2_Example_3 = { 34.3, 33.6, 32.1, 30.7, 28, 25.6, 23.3 };
        public static double[] y3_Example_3 = { 35.8, 27.3, 16, 9.3, 3.2, 1.1, 0.4 };
        public static double[] y4_Example_3 = { 32.2, 31.9, 31.2, 30.5, 29.1, 27.9, 26.6 };
        /// <summary>
        /// Eight widths for columns A to H: the equation zone, spacer C, x in D and the four y
        /// columns E to H.
        /// </summary>
        public static int[] Col_Wd_Example_3 = { 10, 18, 2, 14, 14, 14, 14, 14 };
        public static string[] Title_Example_3 = { "Equation", "x1 values (Time)", "y (Sample 1)", "y (Sample 2)", "y (Sample 3)", "y (Sample 4)" };
        public static int[] Title_Row_Example_3 = { 2, 2, 2, 2, 2, 2 };
        public static int[] Title_Col_Example_3 = { 1, 4, 5, 6, 7, 8 };
        /// <summary>
        /// D2:H9 widens the data border to cover the x column and all four y columns.
        /// </summary>
        public static string[] Border_Rg_Example_3 = { "A2:B2", "D2:H9" };
        public static int[] Eq_Data_Row_Example_3 = { 2 };
        public static int[] Eq_Data_Col_Example_3 = { 2 };
        public static int[] x_Data_Row_Example_3 = { 3 };
        public static int[] x_Data_Col_Example_3 = { 4 };
        /// <summary>
        /// One entry per y column: column k starts at row y_Data_Row[k], column y_Data_Col[k], so
        /// the third sample starts at G3.
        /// </summary>
        public static int[] y_Data_Row_Example_3 = { 3, 3, 3, 3 };
        public static int[] y_Data_Col_Example_3 = { 5, 6, 7, 8 };


        /// <summary>
        /// Ten points; border D2:E12 covers title row 2 plus data rows 3 to 12.
        /// </summary>
        public static int[] DataPnts_Example_4 = { 10, 10, 10, 10 };
        // For equations, ifunc variable(hidden column) must be next to x
        public static string[] eq1_Example_4 = { "y=40*n1/(p1+n1)", "f=20-n1-40*n1/(p1+n1)-x1*n1/(p2+n1)" };
        public static double[] x1_Example_4 = { 0, 4.6, 8.2, 14.7, 26.4, 47.6, 85.7, 154.3, 277.8, 500 };
        public static double[] y1_Example_4 = { 9.25, 8.96, 8.81, 8.74, 8.18, 7.77, 6.57, 5.57, 4.26, 3.03 };
        /// <summary>
        /// Column B, which holds the equations, is 35 wide here against 18 in example 1.
        /// </summary>
        public static int[] Col_Wd_Example_4 = { 10, 35, 2, 14, 14 };
        public static string[] Title_Example_4 = { "Equation", "x1 values (I)", "y values (AB)" };
        public static int[] Title_Row_Example_4 = { 2, 2, 2 };
        public static int[] Title_Col_Example_4 = { 1, 4, 5 };
        /// <summary>
        /// A2:B3 spans rows 2 and 3, one row for each of the two equation strings, while
        /// Eq_Data_Row still gives only the starting row 2.
        /// </summary>
        public static string[] Border_Rg_Example_4 = { "A2:B3", "D2:E12" };
        public static int[] Eq_Data_Row_Example_4 = { 2 };
        public static int[] Eq_Data_Col_Example_4 = { 2 };
        public static int[] x_Data_Row_Example_4 = { 3 };
        public static int[] x_Data_Col_Example_4 = { 4 };
        public static int[] y_Data_Row_Example_4 = { 3 };
        public static int[] y_Data_Col_Example_4 = { 5 };

        /// <summary>
        /// Four separate datasets, one per block, each with ten points.
        /// </summary>
        public static int[] DataPnts_Example_5 = { 10, 10, 10, 10 };
        // For equations, ifunc variable(hidden column) must be next to x
        public static string[] eq1_Example_5 = { "y=20*n1/(p1+n1)", "f=20-n1-20*n1/(p1+n1)-x1*n1/(p2+n1)" };
        /// <summary>
        /// eq1 to eq4 differ only in the constant 20, 40, 60 or 80, which appears in both the y and
        /// the f string.
        /// </summary>
        public static string[] eq2_Example_5 = { "y=40*n1/(p1+n1)", "f=20-n1-40*n1/(p1+n1)-x1*n1/(p2+n1)" };
        public static string[] eq3_Example_5 = { "y=60*n1/(p1+n1)", "f=20-n1-60*n1/(p1+n1)-x1*n1/(p2+n1)" };
        public static string[] eq4_Example_5 = { "y=80*n1/(p1+n1)", "f=20-n1-80*n1/(p1+n1)-x1*n1/(p2+n1)" };
        /// <summary>
        /// Four identical x arrays, one for each block's own x column.
        /// </summary>
        public static double[] x1_Example_5 = { 0, 4.6, 8.2, 14.7, 26.4, 47.6, 85.7, 154.3, 277.8, 500 };
        public static double[] x2_Example_5 = { 0, 4.6, 8.2, 14.7, 26.4, 47.6, 85.7, 154.3, 277.8, 500 };
        public static double[] x3_Example_5 = { 0, 4.6, 8.2, 14.7, 26.4, 47.6, 85.7, 154.3, 277.8, 500 };
        public static double[] x4_Example_5 = { 0, 4.6, 8.2, 14.7, 26.4, 47.6, 85.7, 154.3, 277.8, 500 };
        /// <summary>
        /// Block k holds eqk, xk and yk, so yk pairs by index with xk.
        /// </summary>
        public static double[] y1_Example_5 = { 4.47, 4.53, 4.39, 4.35, 4.07, 3.74, 3.38, 2.75, 2.1, 1.46 };
        public static double[] y2_Example_5 = { 7.68, 7.54, 7.51, 7.21, 7.01, 6.61, 5.78, 5.05, 3.91, 2.74 };
        public static double[] y3_Example_5 = { 9.9, 9.55, 9.43, 9.3, 8.89, 8.46, 7.77, 6.68, 5.24, 3.85 };
        public static double[] y4_Example_5 = { 11.48, 11.38, 11.0, 10.71, 10.78, 10.19, 9.27, 7.97, 6.52, 4.91 };
        public static int[] Col_Wd_Example_5 = { 10, 35, 2, 10, 10 };
        /// <summary>
        /// Twelve titles in four groups of three, one group per block, matching the twelve entries
        /// of Title_Row_Example_5 and Title_Col_Example_5.
        /// </summary>
        public static string[] Title_Example_5 = { "Equation 1", "x1 (I)", "y_1(AB)", "Equation 2", "x1 (I)", "y_2(AB)",
                                            "Equation 3", "x1 (I)", "y_3(AB)", "Equation 4", "x1 (I)", "y_4(AB)" };
        /// <summary>
        /// Blocks repeat every 11 rows: one title row plus ten data rows.
        /// </summary>
        public static int[] Title_Row_Example_5 = { 2, 2, 2, 13, 13, 13, 24, 24, 24, 35, 35, 35 };
        /// <summary>
        /// The column pattern 1, 4, 5 repeats, so each block's titles sit in A, D and E of its own
        /// title row.
        /// </summary>
        public static int[] Title_Col_Example_5 = { 1, 4, 5, 1, 4, 5, 1, 4, 5, 1, 4, 5 };
        /// <summary>
        /// Eight ranges, an equation border and a data border per block; the equation borders
        /// A2:B3, A13:B14, A24:B25 and A35:B36 each take two rows for the y and f strings.
        /// </summary>
        public static string[] Border_Rg_Example_5 = { "A2:B3", "D2:E12", "A13:B14", "D13:E25", "A24:B25", "D24:E34", "A35:B36", "D35:E45" };
        /// <summary>
        /// Equation rows equal the block title rows.
        /// </summary>
        public static int[] Eq_Data_Row_Example_5 = { 2, 13, 24, 35 };
        /// <summary>
        /// Every block keeps its equation in column B.
        /// </summary>
        public static int[] Eq_Data_Col_Example_5 = { 2, 2, 2, 2 };
        // y indexes should be in order
        public static int[] x_Data_Row_Example_5 = { 3, 14, 25, 36 };
        public static int[] x_Data_Col_Example_5 = { 4, 4, 4, 4 };
        public static int[] y_Data_Row_Example_5 = { 3, 14, 25, 36 };
        public static int[] y_Data_Col_Example_5 = { 5, 5, 5, 5 };

        /// <summary>
        /// One dataset of ten points with x spaced evenly by 10.
        /// </summary>
        public static int[] DataPnts_Example_6 = { 10, 10, 10, 10 };
        // For equations, ifunc variable(hidden column) must be next to x
        public static string[] eq1_Example_6 = { "y=p1*x1+I1", "I1=x1:100:1:exp(-p2*t1)" };
        public static double[] x1_Example_6 = { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90 };
        public static double[] y1_Example_6 = { 44.2, 47.2, 57, 61.7, 71, 82, 91.1, 106.1, 113.1, 131.5 };
        public static int[] Col_Wd_Example_6 = { 10, 25, 2, 12, 12 };
        public static string[] Title_Example_6 = { "Equation", "x1 values", "y values" };
        public static int[] Title_Row_Example_6 = { 2, 2, 2 };
        public static int[] Title_Col_Example_6 = { 1, 4, 5 };
        /// <summary>
        /// A2:B3 again spans two rows for the two strings.
        /// </summary>
        public static string[] Border_Rg_Example_6 = { "A2:B3", "D2:E12" };
        public static int[] Eq_Data_Row_Example_6 = { 2 };
        public static int[] Eq_Data_Col_Example_6 = { 2 };
        public static int[] x_Data_Row_Example_6 = { 3 };
        public static int[] x_Data_Col_Example_6 = { 4 };
        public static int[] y_Data_Row_Example_6 = { 3 };
        public static int[] y_Data_Col_Example_6 = { 5 };

        /// <summary>
        /// Same four-block, ten-point layout as example 5.
        /// </summary>
        public static int[] DataPnts_Example_7 = { 10, 10, 10, 10 };
        // For equations, ifunc variable(hidden column) must be next to x
        public static string[] eq1_Example_7 = { "y=p3*20*n1/(p1+n1)+p4*x1*n1/(p2+n1)", "f=20-n1-20*n1/(p1+n1)-x1*n1/(p2+n1)" };
        /// <summary>
        /// As in example 5, the blocks differ only in the constant 20, 40, 60 or 80.
        /// </summary>
        public static string[] eq2_Example_7 = { "y=p3*40*n1/(p1+n1)+p4*x1*n1/(p2+n1)", "f=20-n1-40*n1/(p1+n1)-x1*n1/(p2+n1)" };
        public static string[] eq3_Example_7 = { "y=p3*60*n1/(p1+n1)+p4*x1*n1/(p2+n1)", "f=20-n1-60*n1/(p1+n1)-x1*n1/(p2+n1)" };
        public static string[] eq4_Example_7 = { "y=p3*80*n1/(p1+n1)+p4*x1*n1/(p2+n1)", "f=20-n1-80*n1/(p1+n1)-x1*n1/(p2+n1)" };
        public static double[] x1_Example_7 = { 0, 4.6, 8.2, 14.7, 26.4, 47.6, 85.7, 154.3, 277.8, 500 };
        public static double[] x2_Example_7 = { 0, 4.6, 8.2, 14.7, 26.4, 47.6, 85.7, 154.3, 277.8, 500 };
        public static double[] x3_Example_7 = { 0, 4.6, 8.2, 14.7, 26.4, 47.6, 85.7, 154.3, 277.8, 500 };
        public static double[] x4_Example_7 = { 0, 4.6, 8.2, 14.7, 26.4, 47.6, 85.7, 154.3, 277.8, 500 };
        /// <summary>
        /// yk pairs by index with xk and belongs to the block of eqk.
        /// </summary>
        public static double[] y1_Example_7 = { 23.09, 22.62, 22.18, 21.87, 20.79, 19.7, 18.43, 15.95, 12.71, 10.36 };
        public static double[] y2_Example_7 = { 38.15, 37.50, 37.76, 35.96, 34.20, 32.53, 29.46, 24.94, 19.50, 13.74 };
        public static double[] y3_Example_7 = { 48.93, 47.56, 48.55, 47.02, 45.68, 42.15, 39.01, 32.87, 26.60, 19.47 };
        public static double[] y4_Example_7 = { 55.66, 55.23, 54.62, 55.48, 53.57, 49.82, 46.98, 40.71, 32.68, 24.41 };
        public static int[] Col_Wd_Example_7 = { 10, 35, 2, 10, 10 };
        public static string[] Title_Example_7 = { "Equation 1", "x1 (I)", "y_1(AB)", "Equation 2", "x1 (I)", "y_2(AB)",
                                            "Equation 3", "x1 (I)", "y_3(AB)", "Equation 4", "x1 (I)", "y_4(AB)" };
        /// <summary>
        /// These layout arrays repeat example 5's values as separate literals, so a change to one
        /// example does not carry to the other.
        /// </summary>
        public static int[] Title_Row_Example_7 = { 2, 2, 2, 13, 13, 13, 24, 24, 24, 35, 35, 35 };
        public static int[] Title_Col_Example_7 = { 1, 4, 5, 1, 4, 5, 1, 4, 5, 1, 4, 5 };
        public static string[] Border_Rg_Example_7 = { "A2:B3", "D2:E12", "A13:B14", "D13:E25", "A24:B25", "D24:E34", "A35:B36", "D35:E45" };
        public static int[] Eq_Data_Row_Example_7 = { 2, 13, 24, 35 };
        public static int[] Eq_Data_Col_Example_7 = { 2, 2, 2, 2 };
        // y indexes should be in order
        public static int[] x_Data_Row_Example_7 = { 3, 14, 25, 36 };
        public static int[] x_Data_Col_Example_7 = { 4, 4, 4, 4 };
        public static int[] y_Data_Row_Example_7 = { 3, 14, 25, 36 };
        public static int[] y_Data_Col_Example_7 = { 5, 5, 5, 5 };

        /// <summary>
        /// Six entries of 8, one per block, where earlier examples used four entries.
        /// </summary>
        public static int[] DataPnts_Example_8 = { 8, 8, 8, 8, 8, 8 };
        // For equations, ifunc variable(hidden column) must be next to x
        public static string[] eq1_Example_8 = { "f=10-n1-n1*5/(p1+n1)-n1*x1/(p2+n1)+(n1/(p1+n1)+n1/(p2+n1)-1)*(5+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((5+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*5))/2",
                                            "y=p4*n1*5/(p1+n1)+p6*n1*x1/(p2+n1)+(p5-p4*n1/(p1+n1)-p6*n1/(p2+n1))*(5+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((5+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*5))/2" };
        /// <summary>
        /// Unlike examples 4, 5 and 7, each pair lists the f string before the y string. Across eq1
        /// to eq6 only the constant 5, 10, 15, 20, 30 or 40 changes, recurring in the n1 term and
        /// inside the square root.
        /// </summary>
        public static string[] eq2_Example_8 = { "f=10-n1-n1*10/(p1+n1)-n1*x1/(p2+n1)+(n1/(p1+n1)+n1/(p2+n1)-1)*(10+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((10+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*10))/2",
                                            "y=p4*n1*10/(p1+n1)+p6*n1*x1/(p2+n1)+(p5-p4*n1/(p1+n1)-p6*n1/(p2+n1))*(10+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((10+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*10))/2" };
        /// <summary>
        /// These strings use sqrt and the ^ operator, which no other example uses, and their
        /// parameters run from p1 to p6.
        /// </summary>
        public static string[] eq3_Example_8 = { "f=10-n1-n1*15/(p1+n1)-n1*x1/(p2+n1)+(n1/(p1+n1)+n1/(p2+n1)-1)*(15+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((15+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*15))/2",
                                            "y=p4*n1*15/(p1+n1)+p6*n1*x1/(p2+n1)+(p5-p4*n1/(p1+n1)-p6*n1/(p2+n1))*(15+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((15+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*15))/2" };
        public static string[] eq4_Example_8 = { "f=10-n1-n1*20/(p1+n1)-n1*x1/(p2+n1)+(n1/(p1+n1)+n1/(p2+n1)-1)*(20+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((20+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*20))/2",
                                            "y=p4*n1*20/(p1+n1)+p6*n1*x1/(p2+n1)+(p5-p4*n1/(p1+n1)-p6*n1/(p2+n1))*(20+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((20+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*20))/2" };
        public static string[] eq5_Example_8 = { "f=10-n1-n1*30/(p1+n1)-n1*x1/(p2+n1)+(n1/(p1+n1)+n1/(p2+n1)-1)*(30+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((30+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*30))/2",
                                            "y=p4*n1*30/(p1+n1)+p6*n1*x1/(p2+n1)+(p5-p4*n1/(p1+n1)-p6*n1/(p2+n1))*(30+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((30+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*30))/2" };
        public static string[] eq6_Example_8 = { "f=10-n1-n1*40/(p1+n1)-n1*x1/(p2+n1)+(n1/(p1+n1)+n1/(p2+n1)-1)*(40+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((40+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*40))/2",
                                            "y=p4*n1*40/(p1+n1)+p6*n1*x1/(p2+n1)+(p5-p4*n1/(p1+n1)-p6*n1/(p2+n1))*(40+x1+p3*(p1/n1+1)*(n1/p2+1)-sqrt((40+x1+p3*(p1/n1+1)*(n1/p2+1))^2-4*x1*40))/2" };

        /// <summary>
        /// Six identical x arrays of eight points, one per block; from 10 on, each value doubles up
        /// to 640.
        /// </summary>
        public static double[] x1_Example_8 = { 0, 10, 20, 40, 80, 160, 320, 640 };
        public static double[] x2_Example_8 = { 0, 10, 20, 40, 80, 160, 320, 640 };
        public static double[] x3_Example_8 = { 0, 10, 20, 40, 80, 160, 320, 640 };
        public static double[] x4_Example_8 = { 0, 10, 20, 40, 80, 160, 320, 640 };
        public static double[] x5_Example_8 = { 0, 10, 20, 40, 80, 160, 320, 640 };
        public static double[] x6_Example_8 = { 0, 10, 20, 40, 80, 160, 320, 640 };
        /// <summary>
        /// yk pairs with xk and eqk, as in examples 5 and 7.
        /// </summary>
        public static double[] y1_Example_8 = { 10.8, 11.1, 11.1, 9.4, 9.0, 7.4, 4.6, 2.9 };
        public static double[] y2_Example_8 = { 21.3, 21.3, 18.2, 17.9, 15.3, 13.3, 9.7, 6.0 };
        public static double[] y3_Example_8 = { 29.7, 28.1, 24.5, 24.4, 22.5, 18.8, 13.1, 7.8 };
        public static double[] y4_Example_8 = { 31.4, 31.7, 32.4, 31.8, 27.6, 19.5, 14.7, 9.8 };
        public static double[] y5_Example_8 = { 45.5, 39.9, 43.1, 39.0, 35.4, 24.9, 20.2, 11.9 };
        public static double[] y6_Example_8 = { 47.3, 53.0, 50.6, 47.8, 39.5, 34.0, 24.5, 15 };
        public static int[] Col_Wd_Example_8 = { 10, 35, 2, 10, 10 };
        /// <summary>
        /// Eighteen titles, three for each of six blocks.
        /// </summary>
        public static string[] Title_Example_8 = { "Equation 1", "x1 (I)", "y_1(Activity)", "Equation 2", "x1 (I)", "y_2(Activity)",
                                            "Equation 3", "x1 (I)", "y_3(Activity)", "Equation 4", "x1 (I)", "y_4(Activity)" ,
                                            "Equation 5", "x1 (I)", "y_5(Activity)", "Equation 6", "x1 (I)", "y_6(Activity)"};
        /// <summary>
        /// Six blocks of three titles, giving eighteen entries.
        /// </summary>
        public static int[] Title_Row_Example_8 = { 2, 2, 2, 13, 13, 13, 24, 24, 24, 35, 35, 35,
                                            46, 46, 46, 57, 57, 57 };
        /// <summary>
        /// The column pattern 1, 4, 5 repeats six times, one for each title row.
        /// </summary>
        public static int[] Title_Col_Example_8 = { 1, 4, 5, 1, 4, 5, 1, 4, 5, 1, 4, 5, 1, 4, 5, 1, 4, 5 };
        /// <summary>
        /// Twelve ranges, an equation and a data border per block; the 11-row step carries on to
        /// A46:B47 and A57:B58 for blocks 5 and 6.
        /// </summary>
        public static string[] Border_Rg_Example_8 = { "A2:B3", "D2:E12", "A13:B14", "D13:E25", "A24:B25", "D24:E34", "A35:B36", "D35:E45" ,
                                                        "A46:B47", "D46:E56", "A57:B58", "D57:E67" };
        /// <summary>
        /// Equation rows equal the six block title rows.
        /// </summary>
        public static int[] Eq_Data_Row_Example_8 = { 2, 13, 24, 35, 46, 57 };
        public static int[] Eq_Data_Col_Example_8 = { 2, 2, 2, 2, 2, 2 };
        // y indexes should be in order
        public static int[] x_Data_Row_Example_8 = { 3, 14, 25, 36, 47, 58 };
        public static int[] x_Data_Col_Example_8 = { 4, 4, 4, 4, 4, 4 };
        /// <summary>
        /// x and y starts sit one row below each title row, so block 6 reads from D58 and E58.
        /// </summary>
        public static int[] y_Data_Row_Example_8 = { 3, 14, 25, 36, 47, 58 };
        public static int[] y_Data_Col_Example_8 = { 5, 5, 5, 5, 5, 5 };

        /// <summary>
        /// One generator for the whole class; since it is static, every caller draws from the same
        /// sequence.
        /// </summary>
        public static Random random = new Random();

        /// <summary>
        /// Combined tables whose first index is the tutorial or example slot; as created they hold
        /// zeros, or nulls for strings. DataPnts_Example allows eight counts per slot, where the
        /// other tables use cMaxCnt.
        /// </summary>
        public static int[,] DataPnts_Example = new int[ctotTutPlusExamples, 8];        // total datapoints
        public static int[,] Col_Wd_Example = new int[ctotTutPlusExamples, cMaxCnt];               // Column widths of different zones
        public static string[,] Title_Example = new string[ctotTutPlusExamples, cMaxCnt];          // Title names of datasets
        public static int[,] Title_Row_Example = new int[ctotTutPlusExamples, cMaxCnt];
        public static int[,] Title_Col_Example = new int[ctotTutPlusExamples, cMaxCnt];
        public static string[,] Border_Rg_Example = new string[ctotTutPlusExamples, cMaxCnt];
        public static int[,] Eq_Data_Row_Example = new int[ctotTutPlusExamples, cMaxCnt];          // Row location of equation
        public static int[,] Eq_Data_Col_Example = new int[ctotTutPlusExamples, cMaxCnt];          // Col location of equation
        public static int[,] x_Data_Row_Example = new int[ctotTutPlusExamples, cMaxCnt];           // Row location of x data
        public static int[,] x_Data_Col_Example = new int[ctotTutPlusExamples, cMaxCnt];           // Col location of x data
        public static int[,] y_Data_Row_Example = new int[ctotTutPlusExamples, cMaxCnt];           // Row location of y data
        public static int[,] y_Data_Col_Example = new int[ctotTutPlusExamples, cMaxCnt];           // Col location of y data
        public static string[,,] eq_Example = new string[ctotTutPlusExamples, cMaxCnt, 8];      // Equation
        public static double[,,] x_Example = new double[ctotTutPlusExamples, cMaxCnt, 8];       // X 
        public static double[,,] y_Example = new double[ctotTutPlusExamples, cMaxCnt, 8];       // Y

        /// <summary>
        /// Static flags with these starting values; they keep whatever value was last assigned for
        /// the life of the process.
        /// </summary>
        public static bool bDataIn_RowDirection = true;
        public static bool bIntegralEqExist = false;
        public static bool bFittingInProgress = false;

        /// <summary>
        /// One range string per y sample, sized by maxYSample.
        /// </summary>
        public static string[] RangeText_Each = new string[maxYSample]; // To store the necessary cells for Yi in Ric1_Sample1 
        /// <summary>
        /// Saved range text is indexed by item and global set; RgText_Each_Saved adds a y-sample
        /// index so one saved selection can hold a range per sample.
        /// </summary>
        public static string[,] RgText_Sheet_Saved = new string[ctotItems, maxGlobalSet];
        public static string[,] RgText_Book_Saved = new string[ctotItems, maxGlobalSet];
        public static bool[,] bRgText_Saved = new bool[ctotItems, maxGlobalSet];
        public static string[,] RgText_Saved = new string[ctotItems, maxGlobalSet];
        public static string[,,] RgText_Each_Saved = new string[ctotItems, maxGlobalSet, maxYSample];

        /// <summary>
        /// Per-set counts whose index matches the first index of Eq, NREq, IntegralEq, Xval and
        /// Yval.
        /// </summary>
        public static int[] totNREq = new int[maxGlobalSet];
        public static int[] totIntegralEq = new int[maxGlobalSet];  // Total # of definite integral equations involved
        public static int[] totDpts = new int[maxGlobalSet];

        public static string[] Eq = new string[maxGlobalSet];
        public static string[] NREq = new string[maxGlobalSet];
        /// <summary>
        /// Up to maxIntegralEq integral strings per global set.
        /// </summary>
        public static string[,] IntegralEq = new string[maxGlobalSet, maxIntegralEq];
        /// <summary>
        /// Xval holds one x per point per set; Yval inserts a sample index, so several y samples
        /// share one x series, as example 3 does with its four y columns.
        /// </summary>
        public static double[,] Xval = new double[maxGlobalSet, maxDataPnts];
        public static double[,,] Yval = new double[maxGlobalSet, maxYSample, maxDataPnts];
        public static string[,] YSample = new string[maxGlobalSet, maxYSample];
        /// <summary>
        /// Weights are indexed like Xval, one per point per set and not per y sample; example 2
        /// supplies them as 1/y formulas.
        /// </summary>
        public static double[,] Wt = new double[maxGlobalSet, maxDataPnts];

        /// <summary>
        /// Two Excel border weights, thick and thin, held in short-named fields.
        /// </summary>
        public static Excel.XlBorderWeight bThic = Excel.XlBorderWeight.xlThick;
        public static Excel.XlBorderWeight bThin = Excel.XlBorderWeight.xlThin;

        /// <summary>
        /// Square string grid with both dimensions set to maxDataPnts.
        /// </summary>
        public static string[,] ExCellValue = new string[maxDataPnts, maxDataPnts]; // To handle data

        /// <summary>
        /// Flags per global set; bool arrays start false.
        /// </summary>
        public static bool[] Done_Eq = new bool[maxGlobalSet];
        public static double[] XValue_NR = new double[maxGlobalSet];     // For Newton Raphson's Method
        public static bool[] Done_NREq = new bool[maxGlobalSet];

        /// <summary>
        /// Integral workspace parallel to IntegralEq: index [set, integral] addresses the string,
        /// its value, its done flag and the four range strings below.
        /// </summary>
        public static string[,] IntegralEq_eq = new string[maxGlobalSet, maxIntegralEq];   // To integrate
        public static double[,] Val_IntegralEq = new double[maxGlobalSet, maxIntegralEq];
        public static bool[,] Done_IntegralEq = new bool[maxGlobalSet, maxIntegralEq];
        public static string[,] rg0 = new string[maxGlobalSet, maxIntegralEq];          // For Newton Raphson
        public static string[,] rg1 = new string[maxGlobalSet, maxIntegralEq];
        public static string[,] rgDivCount = new string[maxGlobalSet, maxIntegralEq];
        public static string[,] rgUnit = new string[maxGlobalSet, maxIntegralEq];     // For numeric integration
        /// <summary>
        /// Done_Xval and Done_Yval start false, and Done_Yval adds a sample index like Yval.
        /// </summary>
        public static bool[] Done_Xval = new bool[maxGlobalSet];
        /// <summary>
        /// Totals across all datasets, kept per y sample.
        /// </summary>
        public static int[] totDpts_inAllDS = new int[maxYSample];
        public static double[] totYvalue_inAllDS = new double[maxYSample];
        /// <summary>
        /// One x minimum and maximum per global set.
        /// </summary>
        public static double[] minX = new double[maxGlobalSet];
        public static double[] maxX = new double[maxGlobalSet];
        public static bool[,] Done_Yval = new bool[maxGlobalSet, maxYSample];
        /// <summary>
        /// One column of parameter values per y sample, so each sample carries its own parameter
        /// set; SD has the same shape.
        /// </summary>
        public static double[,] P = new double[maxParameter, maxYSample];

        /// <summary>
        /// JC and fm share a capacity of 10000 rows, and JC has one column per parameter. ATA is
        /// parameter by parameter and NegATfm has one entry per parameter, the shapes of JC
        /// transposed times JC and of minus JC transposed times fm.
        /// </summary>
        public static double[,] JC = new double[10000, maxParameter];
        public static double[,] ATA = new double[maxParameter, maxParameter];     // ATA Matrix
        /// <summary>
        /// The Temp arrays match ATA and NegATfm in shape.
        /// </summary>
        public static double[,] TempATA = new double[maxParameter, maxParameter];
        public static double[] fm = new double[10000];
        public static double[] NegATfm = new double[maxParameter];   // -ATfm Matrix
        public static double[] TempNegATfm = new double[maxParameter];
        public static double[,] SD = new double[maxParameter, maxYSample];          // For change in P value
        /// <summary>
        /// Sums and averages of y, kept per global set and per y sample.
        /// </summary>
        public static double[,] totYValue = new double[maxGlobalSet, maxYSample];
        public static double[,] AveYValue = new double[maxGlobalSet, maxYSample];
        public static double[] RValue = new double[maxYSample];         // R
    }
}
