/*
 * Turns 1-based column numbers into Excel column letters, rewrites an equation's placeholder
 * tokens into A1 cell references, reads and writes single cells, and draws borders. All cell
 * access goes through the shared ExSheet and ExApp objects, so both must be set before any helper
 * runs.
 */
using System;
using System.Linq;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Reflection;

namespace CurveFitter_ExcelAddIn
{
    public partial class Fitting
    {
        /// <summary>
        /// Builds a formula for row eq_Row by text replacement: x1 becomes the X column on that
        /// row, and p1 up to the totParameters count become successive rows of the parameter column
        /// from p_St_Row. For example, X_Col 1, eq_Row 5, p_Col 3 and p_St_Row 2 turn "p1*x1+p2"
        /// into "C2*A5+C3".
        /// </summary>
        private static string Replace_Eq_RangeValue(int _DS, int _Sample, string _pEqn, int X_Col, int eq_Row, int eq_Col, int p_Col, int p_St_Row, int Y_StCol, int tot_NR, int tot_Integral)
        {
            string ch = get_ExcelColumn_string(X_Col);
            string _eq = _pEqn.Replace("x1", ch + Convert.ToString(eq_Row));
            ch = get_ExcelColumn_string(p_Col);

            for (int i=0;i<totParameters;i++)
                _eq = _eq.Replace("p" + Convert.ToString(i + 1), ch + Convert.ToString(p_St_Row + i));

            if (tot_NR > 0)
            {
                for (int i = 0; i < tot_NR; i++)
                {
                    ch = get_ExcelColumn_string(Y_StCol + i);
                    _eq = _eq.Replace("n" + Convert.ToString(i+1), ch+Convert.ToString(eq_Row));
                }
            }
            if (tot_Integral > 0)
            {
                for (int i = 0; i < tot_Integral; i++)
                {
                    ch = get_ExcelColumn_string(Y_StCol + tot_NR + i);
                    _eq = _eq.Replace("I" + Convert.ToString(i + 1), ch + Convert.ToString(eq_Row));
                }
            }
            return _eq;            
        }

        /// <summary>
        /// The two-letter case works on cNum-1 so that 26 stays Z: 28 gives 27/26 = 1 -&gt; A and
        /// 27%26 = 1 -&gt; B, which is "AB". Inputs of 676 or more return message text instead of
        /// letters.
        /// </summary>
        private static string GetColText(int cNum)
        {
            if (cNum >= 676) return "Beyond acceptable range"
;
            if (cNum <= 26) return (Convert.ToString(Convert.ToChar(cNum + 64)));

            return (Convert.ToString(Convert.ToChar((cNum - 1) / 26 + 64)) + Convert.ToString(Convert.ToChar((cNum - 1) % 26 + 65)));
        }

        /// <summary>
        /// Writes one cell through a one-cell Range; Missing.Value leaves the optional data-type
        /// argument at its default.
        /// </summary>
        private static void str_rg_value(int row, int col, string s)
        {
            Excel.Range r = ExSheet.Range[ExApp.Cells[row, col], ExApp.Cells[row, col]];
            r.set_Value(Missing.Value, s);
        }

        private static void double_rg_value(int row, int col, double s)
        {
            Excel.Range r = ExSheet.Range[ExApp.Cells[row, col], ExApp.Cells[row, col]];
            r.set_Value(Missing.Value, s);
        }

        private static void int_rg_value(int row, int col, int s)
        {
            Excel.Range r = ExSheet.Range[ExApp.Cells[row, col], ExApp.Cells[row, col]];
            r.set_Value(Missing.Value, s);
        }

       /// <summary>
       /// Sets the weight on the four outer edges, and sets the inside lines only when bInsideLine
       /// is true, so it draws either a frame or a full grid.
       /// </summary>
       public static void set_borders(string rg, Excel.XlBorderWeight b_wt, bool bInsideLine)
        {
            ExSheet.Range[rg].Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = b_wt;
            ExSheet.Range[rg].Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = b_wt;
            ExSheet.Range[rg].Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = b_wt;
            ExSheet.Range[rg].Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = b_wt;
            if (bInsideLine)
            {
                ExSheet.Range[rg].Borders[Excel.XlBordersIndex.xlInsideHorizontal].Weight = b_wt;
                ExSheet.Range[rg].Borders[Excel.XlBordersIndex.xlInsideVertical].Weight = b_wt;
            }
        }

       public static void set_borders(int r1, int c1, int r2, int c2, Excel.XlBorderWeight b_wt, bool bInsideLine)
        {

            Excel.Range rg = ExSheet.Range[ExApp.Cells[r1,c1], ExApp.Cells[r2,c2]];
            rg.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = b_wt;
            rg.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = b_wt;
            rg.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = b_wt;
            rg.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = b_wt;
            if (bInsideLine)
            {
                rg.Borders[Excel.XlBordersIndex.xlInsideHorizontal].Weight = b_wt;
                rg.Borders[Excel.XlBordersIndex.xlInsideVertical].Weight = b_wt;
            }
        }

        
        /// <summary>
        /// An empty cell reads as null, which Convert.ToString returns as an empty string.
        /// </summary>
        private static string get_rg_Value(int row, int col)
        {
            Excel.Range rg = ExSheet.Range[ExApp.Cells[row, col], ExApp.Cells[row, col]];
            return (Convert.ToString(rg.get_Value(Missing.Value)));

        }
 
        /// <summary>
        /// Adding 64 maps 1..26 onto 'A'..'Z'.
        /// </summary>
        private static string get_ExcelColumn_string(int col)
        {
            StringBuilder sb = new StringBuilder("");
            int nC, nBig;
            char c1, c2, c3;

           nC = col;
            nBig = (nC - 1) / 26;           
            c1 = Convert.ToChar(nC + 64);

            if (nBig == 0) return (Convert.ToString(c1));

            // Columns below 703, the first three-letter column, take two letters. nC stays in
            // 1..26: for 52, nBig is 1 -> A and nC is 26 -> Z, giving "AZ".
            if (col < (26 * 26 + 26 + 1))
            {
                c2 = Convert.ToChar(nBig + 64);
                nC = col - nBig * 26;
                c1 = Convert.ToChar(nC + 64);
                sb.Append(c2);
                sb.Append(c1);
                return (sb.ToString());
            }
            
            // The leading letter counts blocks of 676 after the first 26 columns, and the rest is
            // split as in the two-letter case. For 703, n2, nBig and nC are all 1, giving "AAA".
            int n1, n2;
            n1= col - 26 -1;
            n2 = n1 / (26 * 26);
            c3 = Convert.ToChar(n2 + 64);
            n1 = col - ((26 * 26) * n2);
            nBig = (n1 - 1) / 26;
            c2 = Convert.ToChar(nBig + 64);
            nC = col - (26 * 26) * n2 - 26 * nBig;
            c1 = Convert.ToChar(nC + 64);
            sb.Append(c3);
            sb.Append(c2);
            sb.Append(c1);
            return (sb.ToString());
        }
     }
}
