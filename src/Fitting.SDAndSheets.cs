/*
 * Fits parameter standard deviations and drives Excel output through shared static state. GetSD
 * inverts the shared ATA matrix in place with Gauss-Jordan elimination and writes one standard
 * deviation per parameter into SD. The cell helpers all act on ExSheet, which Add_ExSheet assigns,
 * so a sheet must be added before they are called.
 */
using System;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn
{
    public partial class Fitting
    {
        /// <summary>
        /// ATA is overwritten: it ends as the identity, or near it when a pivot is zero. Run the
        /// fit again before calling this a second time.
        /// </summary>
        public static void GetSD(double SS, int YSet)
        {
            double elimFactor, swapTemp;
            // CoV starts as the identity and receives every row operation done on ATA, so it ends
            // as the inverse of ATA.
            double[,] CoV = new double[totParameters, totParameters]; //Covariance Variance

            for (int i = 0; i < totParameters; i++){
                for (int j = 0; j < totParameters; j++){
                    if (j == i) CoV[j, i] = 1;
                }
            }
            // upper triangular
            for (int i = 0; i < totParameters - 1; i++){
                // Works bottom-up, clearing column i in row j with the adjacent row j-1. This
                // leaves the matrix upper triangular.
                for (int j = totParameters - 1; j > i; j--){
                    if (ATA[j, i] != 0){
                        // If row j-1 has a zero here, swapping the two rows moves that zero into
                        // row j, which clears the entry without dividing by zero.
                        if (ATA[j - 1, i] == 0){// swap lines
                            for (int k = 0; k < totParameters; k++){
                                swapTemp = ATA[j, k];
                                ATA[j, k] = ATA[j - 1, k];
                                ATA[j - 1, k] = swapTemp;
                                swapTemp = CoV[j, k];
                                CoV[j, k] = CoV[j-1, k];
                                CoV[j-1, k] = swapTemp;
                            }
                        }
                        else{
                            elimFactor = ATA[j, i] / ATA[j - 1, i];
                            for (int k = 0; k < totParameters; k++){
                                ATA[j, k] = ATA[j, k] - elimFactor * ATA[j - 1, k];
                                CoV[j, k] = CoV[j, k] - elimFactor * CoV[j-1, k];
                            }
                            // Sets the entry to an exact zero so rounding residue cannot trigger
                            // later passes.
                            ATA[j, i] = 0;
                        }
                    }
                }
            }

            // reverse elimination to lower triangular matrix: row i, the pivot row, clears column i above it
            for (int i = totParameters - 1; i > 0; i--){
                for (int j = 0; j < i; j++){
                    if (ATA[j, i] != 0){
                        if (ATA[i, i] == 0){// swap lines
                            for (int k = 0; k < totParameters; k++){
                                swapTemp = ATA[j, k];
                                ATA[j, k] = ATA[j + 1, k];
                                ATA[j + 1, k] = swapTemp;
                                swapTemp = CoV[j, k];
                                CoV[j, k] = CoV[j + 1, k];
                                CoV[j + 1, k] = swapTemp;
                            }
                        }
                        else{
                            elimFactor = ATA[j, i] / ATA[i, i];
                            for (int k = 0; k < totParameters; k++){
                                ATA[j, k] = ATA[j, k] - elimFactor * ATA[i, k];
                                CoV[j, k] = CoV[j, k] - elimFactor * CoV[i, k];
                            }
                            ATA[j, i] = 0;
                        }
                    }
                }
            }

            //  make diagonal = 1
            for (int j = 0; j < totParameters; j++){
                elimFactor = ATA[j, j];
                // A zero pivot gives the parameter a variance of zero, so its SD comes out as 0.
                if (elimFactor == 0) {
                    CoV[j, j] = 0;
                }
                else{
                    for (int i = 0; i < totParameters; i++){
                        ATA[j, i] = ATA[j, i] / elimFactor;
                        CoV[j, i] = CoV[j, i] / elimFactor;
                     }
                }
            }
            for (int i = 0; i < totParameters; i++) {
                // With no residual degrees of freedom (n <= p), SD is set to 0, which avoids
                // dividing by zero or by a negative count.
                if (totDpts_inAllDS[YSet] <= totParameters){
                    SD[i, YSet] = 0;
                }
                else{
                    // SD = sqrt(SS/(n-p) * |CoV_ii|). For example, SS=8, n=10, p=2 and CoV_ii=0.5
                    // give sqrt(1*0.5), about 0.707.
                    SD[i, YSet] = Math.Sqrt(SS / (totDpts_inAllDS[YSet] - totParameters) * Math.Abs(CoV[i, i]));
                }
            }
            
        }

        public static void Cell_Format(int row, int col, string lbl,
                bool bBold, Excel.XlHAlign al, bool bMerge)
        {
            Excel.Range r = ExSheet.Range[ExApp.Cells[row, col], ExApp.Cells[row, col]];
            r.Value = lbl;
            r.Font.Bold = bBold;
            r.HorizontalAlignment = al;
            if (bMerge) {
                // Merges the cell with its right-hand neighbour, so a label can span two columns.
                ExSheet.Range[ExApp.Cells[row, col], ExApp.Cells[row, col + 1]].Merge();
            }
        }


        public static void Cell_Color(string s, int row1, int col1,
            int row2, int col2, Color c)
        {
            // Colours only when the named sheet is active, because the range is taken from
            // ExSheet.
            if (ExApp.ActiveSheet.Name == s){
                Excel.Range r = ExSheet.Range[ExApp.Cells[row1, col1], ExApp.Cells[row2, col2]];
                r.Interior.Color = c;
            }
        }


        public static Color get_Cell_Color(int row, int col){
            Excel.Range r = ExSheet.Range[ExApp.Cells[row, col], ExApp.Cells[row, col]];
            // Excel reports the interior colour as an OLE colour value, which is converted to a
            // System.Drawing Color.
            return ColorTranslator.FromOle((int)r.Interior.Color);
        }

        public static string Add_ExSheet(string name)
        {
            int suffixNum = 1;
            string new_name = name;

            ExApp = Globals.ThisAddIn.Application;
            try
            {
                ExApp.ActiveWorkbook.Worksheets.Add();
                ExSheet = ExApp.ActiveWorkbook.ActiveSheet;
            }
            catch
            {
                ExApp.Workbooks.Add();
                ExApp.ActiveWorkbook.Worksheets.Add();
                ExSheet = ExApp.ActiveWorkbook.ActiveSheet;
            }

            // Renames until Excel accepts a name. If "Fit" and "Fit_1" are taken, the loop tries
            // "Fit_1" and then settles on "Fit_2". Setting suffixNum to 0 ends the loop.
            while (suffixNum > 0){
                try{
                    ExSheet.Name = new_name;
                    suffixNum = 0;
                }
                catch (Exception){
                    new_name = name + "_" + suffixNum;
                    suffixNum++;
                }
            }
            return new_name;
        }
    }
}
