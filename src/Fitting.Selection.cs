using System;
using System.Text.RegularExpressions;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn
{
    public partial class Fitting
    {
        /// <summary>
        /// Reads the host's current selection: its corners, counts, address with sheet and book,
        /// each column's address and its cell texts (at most 1000 by 1000). Returns false when the
        /// selection is not a cell range.
        /// </summary>
        public static bool Check_selection()
        {
            Excel.Range rg = ExApp.Selection as Excel.Range;
            if (rg == null) return false;

            ExSheet = rg.Worksheet;
            SelRow1 = rg.Row;
            SelCol1 = rg.Column;
            SelRowCount = rg.Rows.Count;
            SelColCount = rg.Columns.Count;
            SelRow2 = SelRow1 + SelRowCount - 1;
            SelCol2 = SelCol1 + SelColCount - 1;

            RangeText = Get_RangeText(SelRow1, SelCol1, SelRow2, SelCol2);
            RangeText_Sheet = ExSheet.Name;
            RangeText_Book = ExApp.ActiveWorkbook.Name;

            for (int j = 0; j < Math.Min(SelColCount, maxYSample); j++)
                RangeText_Each[j] = Get_RangeText(SelRow1, SelCol1 + j, SelRow2, SelCol1 + j);

            for (int i = 0; i < Math.Min(SelRowCount, maxDataPnts); i++)
                for (int j = 0; j < Math.Min(SelColCount, maxDataPnts); j++)
                    ExCellValue[i, j] = get_rg_Value(SelRow1 + i, SelCol1 + j);

            return true;
        }

        private static string Get_RangeText(int row1, int col1, int row2, int col2)
        {
            string first = get_ExcelColumn_string(col1) + row1;
            if ((row1 == row2) && (col1 == col2)) return first;
            return first + ":" + get_ExcelColumn_string(col2) + row2;
        }

        /// <summary>
        /// Tells whether the last checked selection fits the field named by the ending of the save
        /// button's name (00 equation, 01 x, 02 y, 03 sample labels, 04 weights) for data set
        /// SelDS; with bSave the field and its range texts are stored. Points run down the rows
        /// and samples across the columns, or the other way round when bDataIn_RowDirection is
        /// false.
        /// </summary>
        public static bool Evaluate_selection(string buttonName, bool bSave)
        {
            int field = Convert.ToInt16(buttonName.Substring(buttonName.Length - 2, 2));
            int nPnts = bDataIn_RowDirection ? SelRowCount : SelColCount;
            int nLines = bDataIn_RowDirection ? SelColCount : SelRowCount;
            int i, k;

            if ((nPnts > maxDataPnts) || (nLines > maxDataPnts)) return false;

            if (field == 0)
            {
                if (!Evaluate_Equation(bSave)) return false;
            }
            else
            {
                string[,] cell = new string[nLines, nPnts];
                double[,] val = new double[nLines, nPnts];
                bool bNumeric = true, bText = true;
                for (k = 0; k < nLines; k++)
                    for (i = 0; i < nPnts; i++)
                    {
                        cell[k, i] = bDataIn_RowDirection ? ExCellValue[i, k] : ExCellValue[k, i];
                        bool bNum = double.TryParse(cell[k, i], out val[k, i]);
                        bNumeric &= bNum;
                        bText &= !bNum && !string.IsNullOrEmpty(cell[k, i]);
                    }

                switch (field)
                {
                    case 1:     // x: one line of numbers
                        if (!bNumeric || (nLines != 1)) return false;
                        if (bSave)
                        {
                            for (i = 0; i < nPnts; i++) Xval[SelDS, i] = val[0, i];
                            totDpts[SelDS] = nPnts;
                        }
                        break;
                    case 2:     // y: one line of numbers per sample, as many points as x
                        if (!bNumeric || (nPnts != totDpts[SelDS]) || (nLines > maxYSample)) return false;
                        if (bSave)
                        {
                            for (k = 0; k < nLines; k++)
                            {
                                for (i = 0; i < nPnts; i++) Yval[SelDS, k, i] = val[k, i];
                                Done_Yval[SelDS, k] = true;
                            }
                            totSamples = nLines;
                        }
                        break;
                    case 3:     // sample labels: one text per sample
                        if (!bText || (nPnts != 1) || (nLines != totSamples)) return false;
                        if (bSave)
                            for (k = 0; k < nLines; k++) YSample[SelDS, k] = cell[k, 0];
                        break;
                    case 4:     // weights: one number per point
                        if (!bNumeric || (nLines != 1) || (nPnts != totDpts[SelDS])) return false;
                        if (bSave)
                            for (i = 0; i < nPnts; i++) Wt[SelDS, i] = val[0, i];
                        break;
                    default:
                        return false;
                }
            }

            if (bSave)
            {
                RgText_Saved[field, SelDS] = RangeText;
                RgText_Sheet_Saved[field, SelDS] = RangeText_Sheet;
                RgText_Book_Saved[field, SelDS] = RangeText_Book;
                bRgText_Saved[field, SelDS] = true;
                for (k = 0; k < Math.Min(SelColCount, maxYSample); k++)
                    RgText_Each_Saved[field, SelDS, k] = RangeText_Each[k];
            }
            return true;
        }

        /// <summary>
        /// The equation cells hold one "y=" line, at most one "f=" line (solved for n1) and the
        /// integral lines "I1=", "I2=" ... in that order, up to I9, using parameters p1 to p8.
        /// </summary>
        private static bool Evaluate_Equation(bool bSave)
        {
            string y = null, f = null;
            string[] integral = new string[maxIntegralEq];
            int nIntegral = 0;

            for (int i = 0; i < SelRowCount; i++)
                for (int j = 0; j < SelColCount; j++)
                {
                    string s = ExCellValue[i, j] ?? "";
                    if (s.StartsWith("y=") && (y == null)) y = s;
                    else if (s.StartsWith("f=") && (f == null)) f = s;
                    else if ((nIntegral < maxIntegralEq) && s.StartsWith("I" + (nIntegral + 1) + "=")) integral[nIntegral++] = s;
                    else return false;
                }

            if ((y == null) || (Highest_Parameter(y + " " + f + " " + string.Join(" ", integral)) > maxParameter)) return false;

            if (bSave)
            {
                Eq[SelDS] = y;
                NREq[SelDS] = f ?? "";
                totNREq[SelDS] = (f == null) ? 0 : 1;
                for (int m = 0; m < nIntegral; m++) IntegralEq[SelDS, m] = integral[m];
                totIntegralEq[SelDS] = nIntegral;

                // The parameters are shared by every data set, so their count is the highest pN
                // used in any set's equations.
                totParameters = 0;
                for (int ds = 0; ds < totDataSets; ds++)
                {
                    string all = Eq[ds] + " " + NREq[ds];
                    for (int m = 0; m < totIntegralEq[ds]; m++) all += " " + IntegralEq[ds, m];
                    totParameters = Math.Max(totParameters, Highest_Parameter(all));
                }
            }
            return true;
        }

        private static int Highest_Parameter(string s)
        {
            int highest = 0;
            foreach (Match m in Regex.Matches(s, @"p(\d+)"))
                highest = Math.Max(highest, Convert.ToInt32(m.Groups[1].Value));
            return highest;
        }

        /// <summary>
        /// Fitting can start once the equation, x and y are saved for every data set.
        /// </summary>
        public static bool Is_Fitting_Ready()
        {
            for (int ds = 0; ds < totDataSets; ds++)
                if (!(bRgText_Saved[0, ds] && bRgText_Saved[1, ds] && bRgText_Saved[2, ds])) return false;
            return true;
        }

        /// <summary>
        /// Activates the workbook and sheet of a saved range and selects the range.
        /// </summary>
        public static void Select_Range(string book, string sheet, string range)
        {
            Excel.Workbook wb = ExApp.Workbooks[book];
            wb.Activate();
            Excel.Worksheet ws = wb.Worksheets[sheet];
            ws.Activate();
            ws.Range[range].Select();
        }

        /// <summary>
        /// Fills the active example sheet with row n of the example tables: column widths, titles,
        /// borders, every data set's equation lines and the x and y values of each slot whose row
        /// is set, and for the weighting tutorial (n = 1) the weight formulas.
        /// </summary>
        public static void Fill_Example(int n)
        {
            int i, j;

            for (i = 0; (i < cMaxCnt) && (Col_Wd_Example[n, i] > 0); i++)
                ExSheet.get_Range(ExSheet.Cells[1, i + 1], ExSheet.Cells[1, i + 1]).EntireColumn.ColumnWidth = Col_Wd_Example[n, i];

            for (i = 0; (i < cMaxCnt) && (Title_Example[n, i] != null); i++)
                str_rg_value(Title_Row_Example[n, i], Title_Col_Example[n, i], Title_Example[n, i]);

            for (i = 0; (i < cMaxCnt) && (Border_Rg_Example[n, i] != null); i++)
                set_borders(Border_Rg_Example[n, i], bThin, true);

            for (j = 0; j < DataPnts_Example.GetLength(1); j++)
            {
                if (Eq_Data_Row_Example[n, j] != 0)
                    for (i = 0; (i < cMaxCnt) && (eq_Example[n, i, j] != null); i++)
                        str_rg_value(Eq_Data_Row_Example[n, j] + i, Eq_Data_Col_Example[n, j], eq_Example[n, i, j]);

                for (i = 0; i < DataPnts_Example[n, j]; i++)
                {
                    if (x_Data_Row_Example[n, j] != 0)
                        double_rg_value(x_Data_Row_Example[n, j] + i, x_Data_Col_Example[n, j], x_Example[n, i, j]);
                    if (y_Data_Row_Example[n, j] != 0)
                        double_rg_value(y_Data_Row_Example[n, j] + i, y_Data_Col_Example[n, j], y_Example[n, i, j]);
                }
            }

            if (n == 1)
                for (i = 0; i < Wt_Eq_Example_2.Length; i++)
                    str_rg_value(Wt_Row_Example_2[0] + i, Wt_Col_Example_2[0], Wt_Eq_Example_2[i]);
        }
    }
}
