/*
 * Fits the values in P to measured Y data by damped Gauss-Newton least squares. It also shortens
 * long equation text by evaluating parts of it through ExApp.Evaluate until the text is shorter
 * than maxEqEval_Length. CurveFit gathers data statistics and seeds each sample's parameters by a
 * coarse search. It then repeats GetJacobian and a damped solve of the normal equations, with a
 * line-search fallback, until the sum of squares barely changes. The Jacobian, residual and
 * normal-equation arrays are shared static members, and Application.DoEvents with QuitFitting lets
 * the interface stop a fit.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace CurveFitter_ExcelAddIn
{    
    public partial class Fitting
    {
        /// <summary>
        /// Reduces the equation text stage by stage and returns as soon as it is shorter than
        /// maxEqEval_Length. Parenthesised groups go first, innermost first: each is evaluated
        /// through ExApp.Evaluate and its value spliced back. Then come ^, * and / terms, then
        /// merging of sign pairs, then + and - terms folded from the left. Text with no ')' goes
        /// straight to the operator stages, and the result can still exceed the limit after the
        /// last stage.
        /// </summary>
        private static string Shorten_Eq_String(string _pEq)
        {
            string aExp;
            string bExp;
            string cExp;
            string aCal;
            string cExp2;

            int RightP, LeftP;

            bool LayerStop = false;
            while (!LayerStop)
            {                
                // The first ')' always closes an innermost group, because the last '(' before it
                // has no ')' between them. Example: in 2*(3+4)-EXP(1) the first ')' is at index 6
                // and its '(' at index 2.
                RightP = _pEq.IndexOf(')');

                if (RightP == -1)
                {
                    LayerStop = true;
                }
                else
                {
                    aExp = _pEq.Substring(0, RightP + 1);

                    LeftP = aExp.LastIndexOf('(');

                    // Extends the group leftward over any function name in front of '(', such as
                    // EXP(, up to the preceding operator or '(', or to the start of the text.
                    while ((LeftP > 0) && (aExp.Substring(LeftP - 1, 1) != "+") && 
                        (aExp.Substring(LeftP - 1, 1) != "-") && 
                        (aExp.Substring(LeftP - 1, 1) != "*") && 
                        (aExp.Substring(LeftP - 1, 1) != "/") && 
                        (aExp.Substring(LeftP - 1, 1) != "^") && 
                        (aExp.Substring(LeftP - 1, 1) != "("))
                    {
                        LeftP--;
                    }

                    // Trace for 2*(3+4)-EXP(1): bExp is 2*, cExp is (3+4), which evaluates to 7,
                    // and the tail is -EXP(1), giving 2*7-EXP(1). On the next pass the leftward
                    // walk takes in EXP, so EXP(1) is evaluated as a whole.
                    bExp = _pEq.Substring(0, LeftP);

                    cExp = aExp.Substring(LeftP);

                    // The value comes back as text and can be in scientific notation such as
                    // 1E-05. Shorten_AS_Operator allows for this by skipping a sign right after
                    // 'E'.
                    aCal = Convert.ToString(ExApp.Evaluate(cExp));

                    try
                    {
                        // When ')' is the last character, Substring(RightP + 1) returns an empty
                        // string, so the tail is simply empty.
                        cExp2 = _pEq.Substring(RightP + 1);
                    }
                    catch (Exception)
                    {
                        cExp2 = "";
                    }

                    _pEq = bExp + aCal + cExp2;
                    
                    // Checked after every group, so the remaining groups stay unevaluated once the
                    // text is short enough.
                    if (_pEq.Length < maxEqEval_Length)
                    {
                        return _pEq; 
                    }
                }
            }

            // The operator stages run in the order ^, *, /, then + and -, and each stage is
            // followed by a length check that can end the method early.
            _pEq = Shorten_PMD_Operator(_pEq, '^');

            if (_pEq.Length < maxEqEval_Length)
            {
                return _pEq;
            }

            _pEq = Shorten_PMD_Operator(_pEq, '*');

            if (_pEq.Length < maxEqEval_Length)
            {
                return _pEq;
            }

            _pEq = Shorten_PMD_Operator(_pEq, '/');

            if (_pEq.Length < maxEqEval_Length)
            {
                return _pEq;
            }

            // Sign pairs such as +- left by splicing are merged here, before the sum stage, which
            // splits only on single signs.
            _pEq = Erase_PlusMinus(_pEq);

            _pEq = Shorten_AS_Operator(_pEq, '+');

            if (_pEq.Length < maxEqEval_Length)
            {
                return _pEq;
            }

            _pEq = Shorten_AS_Operator(_pEq, '-');

            return _pEq;
        }

        /// <summary>
        /// Repeatedly takes the first occurrence of op, finds its left and right operands,
        /// evaluates that single term through ExApp.Evaluate and splices the value back. It stops
        /// when op no longer appears or the text is short enough. Operands end at + - * /, and ^ is
        /// not a boundary. Trace for 2^3+1 with op '^': the left operand starts at index 0 and the
        /// right operand is 3. So 2^3 is evaluated to 8 and the text becomes 8+1.
        /// </summary>
        private static string Shorten_PMD_Operator(string _pEq, char op)
        {
            string aExp;
            string bExp;
            string aCal;
            string iExp;

            int RightP, LeftP;

            bool LayerStop = false;
            while ((_pEq.IndexOf(op) != -1))
            {                
                // RightP is the operator position, and LeftP walks back from it over the left
                // operand.
                RightP = _pEq.IndexOf(op);
                LeftP = RightP;

                aExp = _pEq.Substring(0, RightP);

                LayerStop = false;
                while (!LayerStop)
                {
                    // Reaching index 1 ends the walk, so the first character of the text is taken
                    // into the left operand.
                    if (LeftP - 1 == 0)
                    {
                        LayerStop = true;
                    }
                    else if ((aExp.Substring(LeftP - 1, 1) != "+") && 
                        (aExp.Substring(LeftP - 1, 1) != "-") && 
                        (aExp.Substring(LeftP - 1, 1) != "*") && 
                        (aExp.Substring(LeftP - 1, 1) != "/"))
                    {
                        LeftP--;
                    }
                    else
                    {
                        LayerStop = true;
                    }
                }
                // A '-' or '+' in front of the left operand is kept with the operand and stands as
                // '+' in the prefix, so a result such as -3 joins as "...+-3". Erase_PlusMinus later
                // tidies that sequence.
                if ((aExp.Substring(LeftP - 1, 1) == "-") || (aExp.Substring(LeftP - 1, 1) == "+"))
                {
                    try
                    {
                        bExp = _pEq.Substring(0, LeftP - 1) + "+";
                    } 
                    catch (Exception)
                    {
                        bExp = "";
                    }
                    _pEq = _pEq.Substring(LeftP - 1);
                }
                else
                {
                    bExp = _pEq.Substring(0, LeftP - 1);
                    _pEq = _pEq.Substring(LeftP - 1);
                }

                // From here _pEq starts at the left operand, so op is found again at its new
                // position.
                RightP = _pEq.IndexOf(op);

                aExp = _pEq.Substring(RightP + 1);

                // The right operand is scanned from just past the operator, and a leading '-'
                // counts as its sign, so 2*-3 is evaluated as one term.
                LeftP = 0;
                LayerStop = false;
                while (!LayerStop)
                {
                    if (LeftP == aExp.Length)
                    {
                        LayerStop = true;
                    }
                    else if ((LeftP == 0) &&
                        (aExp.Substring(LeftP, 1) == "-"))
                    {
                        LeftP++;
                    }
                    else if ((aExp.Substring(LeftP, 1) != "+") && 
                        (aExp.Substring(LeftP, 1) != "-") && 
                        (aExp.Substring(LeftP, 1) != "*") && 
                        (aExp.Substring(LeftP, 1) != "/"))
                    {
                        LeftP++;
                    }
                    else
                    {
                        LayerStop = true;
                    }
                }

                // The evaluated span runs from the start of the left operand to the end of the
                // right one. Trace for 5-2*3: the prefix is 5+ and the span -2*3 gives -6. The
                // text becomes 5+-6, which Erase_PlusMinus turns into 5-6.
                aCal = Convert.ToString(ExApp.Evaluate(_pEq.Substring(0, RightP + LeftP + 1)));

                iExp = _pEq.Substring(RightP + LeftP + 1);

                _pEq = bExp + aCal + iExp;

                // Checked after each term, so later occurrences of op can remain in the returned
                // text.
                if (_pEq.Length < maxEqEval_Length)
                {
                    return _pEq;
                }
            }
            return _pEq;
        }

        /// <summary>
        /// Rewrites each +- as - and then each -- as +, so a spliced negative value in 5+-6 reads
        /// 5-6 and 5--6 reads 5+6. Each loop runs only while the first match lies past index 0. A
        /// match at the very start ends that loop and stays in place.
        /// </summary>
        private static string Erase_PlusMinus(string _pEq)
        {            
            string aExp;
            string bExp;
            string cExp;

            int LeftP;
            while (_pEq.IndexOf("+-") > 0)
            {
                LeftP = _pEq.IndexOf("+-");
                bExp = _pEq.Substring(0, LeftP);
                cExp = "-";
                aExp = _pEq.Substring(LeftP + 2);
                _pEq = bExp + cExp + aExp;
            }

            while (_pEq.IndexOf("--") > 0)
            {
                LeftP = _pEq.IndexOf("--");
                bExp = _pEq.Substring(0, LeftP);
                cExp = "+";
                aExp = _pEq.Substring(LeftP + 2);
                _pEq = bExp + cExp + aExp;
            }
            return _pEq;
        }

        /// <summary>
        /// Folds the expression from the left, one term at a time, while it is longer than
        /// maxEqEval_Length. The first operand and the operator after it are joined with the next
        /// operand and evaluated by ExApp.Evaluate. The value then replaces them, and + and - are
        /// both treated as operators on every pass.
        /// </summary>
        private static string Shorten_AS_Operator(string _pEq, char op)
        {
            string aExp;
            string bExp;
            string aCal;
            string cExp;
            
            int RightP, LeftP, tP;

            while (_pEq.Length > maxEqEval_Length)
            {
                // A sign directly after the first 'E' belongs to an exponent, as in 1.5E-3, and is
                // skipped. Only the first 'E' in the text is checked.
                tP = _pEq.IndexOf('E');
                LeftP = _pEq.IndexOf('+');
                RightP = _pEq.IndexOf('-');

                if (tP != -1)
                {
                    if (LeftP == tP + 1)
                    {
                        LeftP = _pEq.IndexOf('+', LeftP + 1);
                    }
                    if (RightP == tP + 1)
                    {
                        RightP = _pEq.IndexOf('-', RightP + 1);
                    }
                }
                // With no operator left, the text cannot be folded further and is returned even if
                // still too long.
                if ((LeftP == -1) && (RightP == -1))
                {
                    return _pEq;
                }

                // tP becomes the position of whichever of + and - comes first.
                if ((LeftP == -1) || (RightP == -1))
                {
                    if (LeftP == -1)
                    {
                        tP = RightP;
                    }
                    else
                    {
                        tP = LeftP;
                    }
                }
                else
                {
                    if (LeftP < RightP)
                    {
                        tP = LeftP;
                    }
                    else
                    {
                        tP = RightP;
                    }
                }

                // A sign at index 0 belongs to the first operand, as in -3+2, so the search
                // restarts from index 1.
                if (tP == 0)
                {
                    LeftP = _pEq.IndexOf('+', 1);
                    RightP = _pEq.IndexOf('-', 1);
                    if ((LeftP == -1) && (RightP == -1))
                    {
                        return _pEq;
                    }

                    if ((LeftP == -1) || (RightP == -1))
                    {
                        if (LeftP == -1)
                        {
                            tP = RightP;
                        }
                        else
                        {
                            tP = LeftP;
                        }
                    }
                    else
                    {
                        if (LeftP < RightP)
                        {
                            tP = LeftP;
                        }
                        else
                        {
                            tP = RightP;
                        }
                    }
                }

                // bExp is the first operand with its trailing operator, and aExp is the rest,
                // which is searched for the end of the second operand.
                bExp = _pEq.Substring(0, tP + 1);
                aExp = _pEq.Substring(tP + 1);
                
                tP = aExp.IndexOf('E');
                LeftP = aExp.IndexOf('+');
                RightP = aExp.IndexOf('-');

                if (tP != -1)
                {
                    if (LeftP == tP + 1)
                    {
                        LeftP = aExp.IndexOf('+', LeftP + 1);
                    }
                    if (RightP == tP + 1)
                    {
                        RightP = aExp.IndexOf('-', RightP + 1);
                    }
                }

                // With no further sign, bExp plus aExp is one sum and is evaluated at once.
                // Otherwise only the part up to the next sign is evaluated.
                if ((LeftP == -1) && (RightP == -1))
                {
                    aCal = Convert.ToString(ExApp.Evaluate(bExp + aExp));
                    cExp = "";
                }
                else
                {
                    if ((LeftP == - 1) || (RightP == - 1))
                    {
                        if (LeftP == -1)
                        {
                            tP = RightP;
                        }
                        else
                        {
                            tP = LeftP;
                        }
                    }
                    else
                    {
                        if (LeftP < RightP)
                        {
                            tP = LeftP;
                        }
                        else
                        {
                            tP = RightP;
                        }
                    }

                    // Trace for 1.5E-3+2-4: the '-' at index 4 follows 'E' and is skipped, so the
                    // operator is the '+' at index 6. The second operand ends at the '-' in 2-4,
                    // so 1.5E-3+2 is evaluated to 2.0015 and the text becomes 2.0015-4.
                    aCal = Convert.ToString(ExApp.Evaluate(bExp + aExp.Substring(0, tP)));
                    cExp = aExp.Substring(tP);
                }

                // The loop ends when the text fits the limit or no operator can be found.
                _pEq = aCal + cExp;
            }

            return _pEq;
        }

        /// <summary>
        /// Returns false when 'Y', 'n' or 'I' appears past the first character of the text, and
        /// true otherwise. Each test is IndexOf(...) &gt; 0, so a match at index 0 is not counted.
        /// The tests are case-sensitive.
        /// </summary>
        public static bool Calculable(string pEq)
        {
            if (pEq.IndexOf("Y") > 0)
            {
                return false;
            }
            if (pEq.IndexOf("n") > 0)
            {
                return false;
            }
            if (pEq.IndexOf("I") > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the weighted least-squares system for sample YSet at the current values in P. Row
        /// m of JC and entry m of fm run over every point of every data set in turn, so m counts up
        /// to totDpts_inAllDS[YSet]. Each row is scaled by the square root of the point's weight,
        /// which makes DisplaySS the weighted sum of squared residuals. ATA becomes JC transposed
        /// times JC, and NegATfm becomes minus JC transposed times fm. NegATfm is accumulated, so
        /// the caller zeroes it first.
        /// </summary>
        private static void GetJacobian(int YSet)
        {
            // DisplaySS is rebuilt from zero on every call.
            DisplaySS = 0;

            int j;
            double f0, f1, pTemp;
                        
            int i, k, x;
            int m = 0;

            for (x = 0; x < totDataSets; x++)
            {
                for (i = 0; i < totDpts[x]; i++)
                {
                    // f0 is the model value at the unperturbed parameters and is shared by every
                    // column of this row.
                    f0 = EquationCalculation(x, YSet, true, i);

                    // Application here is the Windows Forms class. DoEvents lets the interface
                    // handle pending messages, so a stop request can set QuitFitting
                    // mid-calculation. The method then returns with the arrays only partly filled.
                    Application.DoEvents();
                    if (QuitFitting)
                    {
                        return;
                    }

                    for (j = 0; j < totParameters; j++)
                    {
                        pTemp = P[j, YSet];
                        // Forward-difference derivative. The parameter is raised by the factor
                        // 1.000000001 and restored before the next parameter, so every column sees
                        // the other parameters at their base values.
                        P[j, YSet] *= 1.000000001;
                        f1 = EquationCalculation(x, YSet, true, i);

                        Application.DoEvents();
                        if (QuitFitting)
                        {
                            return;
                        }

                        P[j, YSet] = pTemp;

                        // The divisor uses the restored value, so it equals the size of the step.
                        // Example: P = 2 is raised to 2.000000002, a step of 2E-9. The entry is
                        // then (f1 - f0) / 2E-9 times the root of the weight.
                        JC[m, j] = (f1 - f0) / (P[j, YSet] * 0.000000001) * Math.Sqrt(Wt[x, i]);
                    }
                    // The residual is model minus data, weighted like the Jacobian row. Example:
                    // f0 = 5.2, Y = 5.0 and weight 4 give fm = 0.2 * 2 = 0.4, which adds 0.16 to
                    // DisplaySS.
                    fm[m] = (f0 - Yval[x, YSet, i]) * Math.Sqrt(Wt[x, i]);
                    DisplaySS += Math.Pow(fm[m], 2);
                    
                    m++;
                }
            }

            // ATA is cleared over its full maxParameter size before the product is accumulated
            // into its first totParameters rows and columns.
            for (i = 0; i < maxParameter; i++)
            {
                for (k = 0; k < maxParameter; k++)
                {
                    ATA[i, k] = 0;
                }
            }
            for (i = 0; i < totParameters; i++)
            {
                for (k = 0; k < totParameters; k++)
                {
                    for (x = 0; x < totDpts_inAllDS[YSet]; x++)
                    {
                        ATA[i, k] += (JC[x, i]) * JC[x, k];
                    }
                }
            }

            for (i = 0; i < totParameters; i++)
            {
                for (x = 0; x < totDpts_inAllDS[YSet]; x++)
                {
                    NegATfm[i] += JC[x, i] * fm[x];
                }
                // The sign is flipped so that solving ATA times the step equals NegATfm gives a
                // step that lowers the sum of squares.
                NegATfm[i] = -NegATfm[i];
            }
        }

        /// <summary>
        /// Base-10 logarithm through natural logarithms. An input of 0 is replaced by 1E-13, so the
        /// result is about -13 instead of negative infinity, while a negative X still gives NaN.
        /// </summary>
        private static double Log10(double X) 
        {
            if (X == 0)
            {
                X = 0.0000000000001;
            }
            return Math.Log(X) / Math.Log(10);
        }

        /// <summary>
        /// Runs the whole fit for each sample n in turn and reports the results at the end. For
        /// each sample it seeds the parameters, then alternates GetJacobian with a damped solve
        /// until the relative change of the sum of squares is tiny. Finally it calls GetSD and
        /// computes RValue[n]. On a stop request the method returns at once, skipping ReportResult
        /// and leaving bFittingInProgress set.
        /// </summary>
        public static void CurveFit()
        {
            int j, k, n, x, i, y;
            double SumSquare, DelSS, LastSS, elimFactor, prevP;
            double sTemp;  double barFraction;
            long iterationCount;
            bool bStopping, bSwapChecked, mStarting;

            double[] mA = new double[totParameters];
            double[] mD = new double[totParameters];
            double[] tP = new double[totParameters];
            double StartLogSS = 0;
            double maxBarFraction = 0;
            Random random = new Random();         
            
            Fitting.bFittingInProgress = true;
            Fitting.QuitFitting = false;

            bSwapChecked = false;
            
            FitDigit = 8;
            BestFitFound = false;
            mStarting = false;

            // The progress bar moves in steps of 3 during seeding, and is later set between 10 and
            // 100 from the fit's progress.
            UserControl1.toolStripProgressBar1.Value = 3;
            UserControl1.toolStripStatusLabel1.Text = "Fitting in Progress...";                        

            Get_IntegralEq_Information();
            for (y = 0; y < totDataSets; y++)
            {
                for (x = 0; x < totDpts[y]; x++)
                {
                    // minX and maxX are seeded from the first point of each data set.
                    if (x == 0)
                    {
                        minX[y] = Xval[y, 0];
                        maxX[y] = minX[y];
                    }
                    if (minX[y] > Xval[y, x])
                    {
                        minX[y] = Xval[y, x];
                    }
                    if (maxX[y] < Xval[y, x])
                    {
                        maxX[y] = Xval[y, x];
                    }

                    // A weight of 0 is taken as 1, so each such point still counts in the fit with
                    // a root weight of 1 in GetJacobian.
                    if (Wt[y, x] == 0)
                    {
                        Wt[y, x] = 1;
                    }
                }
            }

            for (k = 0; k < totSamples; k++)
            {
                totDpts_inAllDS[k] = 0;
            }
            // Every sample uses all data sets, so each totDpts_inAllDS[k] is the same total.
            // Example: data sets of 10 and 15 points give 25 for every sample, matching the rows
            // GetJacobian writes.
            for (k = 0; k < totSamples; k++)
            {
                for (x = 0; x < totDataSets; x++)
                {
                    totDpts_inAllDS[k] += totDpts[x];
                }
            }

            for (k = 0; k < totSamples; k++)
            {
                for (x = 0; x < totDataSets; x++)
                {
                    totYValue[x, k] = 0;
                }
                totYvalue_inAllDS[k] = 0;
            }

            // minY and maxY span all samples and data sets and are seeded from the first Y value.
            minY = Yval[0, 0, 0];
            maxY = Yval[0, 0, 0];
            for (k = 0; k < totSamples; k++)
            {
                for (x = 0; x < totDataSets; x++)
                for (i = 0; i < totDpts[x]; i++)
                {
                    if (minY > Yval[x, k, i])
                    {
                        minY = Yval[x, k, i];
                    }
                    if (maxY < Yval[x, k, i])
                    {
                        maxY = Yval[x, k, i];
                    }
                    
                    totYValue[x, k] += Yval[x, k, i];
                }
            }
            for (k = 0; k < totSamples; k++)
            {
                for (x = 0; x < totDataSets; x++)
                {
                    totYvalue_inAllDS[k] += totYValue[x, k];
                }
            }
            for (k = 0; k < totSamples; k++)
            {
                for (x = 0; x < totDataSets; x++)
                {
                    AveYValue[x, k] = totYValue[x, k] / totDpts[x];
                }
            }

            for (k = 0; k < totSamples; k++)
            {
                for (x = 0; x < totParameters; x++)
                {
                    if (P[x, k] == 0)
                    {
                        P[x, k] = 1;
                    }
                }
            }            

            for (n = 0; n < totSamples; n++)
            {
                double minSS, currentSS;

                SumSquare = 0;
                currentSS = 0;
                // minSS starts at 1E25 so the first trial replaces it. It only feeds the status
                // text.
                minSS = Math.Pow(10, 25);

                for (j = 0; j < totParameters; j++)
                {
                    // The seeding search for each sample starts from all parameters at 1.
                    P[j, n] = 1;
                }

                int initTestVal;

                // Coarse seeding: each parameter in turn tries 5 to the power -1 to 3 (0.2, 1, 5,
                // 25, 125) while the others are held. The trial at 0.2 is always kept and sets the
                // reference sum of squares. Each later value is kept only if the sum does not
                // rise. Example: sums of 40, 12, 9, 15, 30 leave the parameter at 5.
                for (j = 0; j < totParameters; j++)
                {
                    for (initTestVal = -1; initTestVal < 4; initTestVal++)
                    {
                        prevP = P[j, n];
                        P[j, n] = Math.Pow(5, initTestVal);

                        currentSS = GetSumSquare(n);

                        if (QuitFitting)
                        {
                            return;
                        }

                        if (initTestVal == -1)
                        {
                            SumSquare = currentSS;
                        }
                        else if (currentSS > SumSquare)
                        {
                            P[j, n] = prevP;
                        }
                        else
                        {
                            SumSquare = currentSS;
                        }

                        if (currentSS < minSS)
                        {
                            minSS = currentSS;
                        }

                        UserControl1.toolStripStatusLabel1.Text = "Fitting in Progress...SS = " + minSS;
                    }
                }
                UserControl1.toolStripProgressBar1.Value += 3;

                // The same search runs again from the last parameter back to the first, so each
                // parameter is retuned after the others have moved. Each one restarts at 0.2, and
                // that trial becomes the new reference.
                for (j = totParameters - 1; j > -1; j--)
                {
                    for (initTestVal = -1; initTestVal < 4; initTestVal++)
                    {
                        prevP = P[j, n];
                        P[j, n] = Math.Pow(5, initTestVal);

                        currentSS = GetSumSquare(n);

                        if (QuitFitting)
                        {
                            return;
                        }

                        if (initTestVal == -1)
                        {
                            SumSquare = currentSS;
                        }
                        else if (currentSS > SumSquare)
                        {
                            P[j, n] = prevP;
                        }
                        else
                        {
                            SumSquare = currentSS;
                        }

                        if (currentSS < minSS)
                        {
                            minSS = currentSS;
                        }

                        UserControl1.toolStripStatusLabel1.Text = "Fitting in Progress...SS = " + minSS;
                    }
                }
                UserControl1.toolStripProgressBar1.Value += 3;

                // iterationCount counts outer passes and is read by the progress calculation
                // below.
                iterationCount = 1;
                QuitFitting = false;

                bStopping = false;
                DelSS = 0;

                while (!bStopping)
                {
                    // The work arrays are cleared before GetJacobian, which accumulates into
                    // NegATfm.
                    for (j = 0; j < totDpts_inAllDS[n]; j++)
                    {
                        for (k = 0; k < totParameters; k++)
                        {
                            JC[j, k] = 0;
                        }
                    }

                    for (j = 0; j < totParameters; j++)
                    {
                        for (k = 0; k < totParameters; k++)
                        {
                            ATA[j, k] = 0;
                        }
                    }

                    for (j = 0; j < totParameters; j++)
                    {
                        for (k = 0; k < totParameters; k++)
                        {
                            TempATA[j, k] = 0;
                        }
                    }

                    for (j = 0; j < totDpts_inAllDS[n]; j++)
                    {
                        fm[j] = 0;
                    }

                    for (j = 0; j < totParameters; j++)
                    {
                        NegATfm[j] = 0;
                    }

                    for (j = 0; j < totParameters; j++)
                    {
                        TempNegATfm[j] = 0;
                    }

                    GetJacobian(n);

                    if (QuitFitting)
                    {
                        return;
                    }

                    // Copies of ATA, NegATfm and P are kept so a rejected step can be retried from
                    // the same undamped system with larger damping.
                    for (j = 0; j < totParameters; j++)
                    {
                        for (k = 0; k < totParameters; k++)
                        {
                            TempATA[j, k] = ATA[j, k];
                        }
                        TempNegATfm[j] = NegATfm[j];
                        tP[j] = P[j, n];
                    }
                    SumSquare = DisplaySS;

                    // An exact fit ends this sample without taking a step.
                    if (SumSquare == 0)
                    {
                        bStopping = true;
                    }

                    LastSS = SumSquare;
                    UserControl1.toolStripStatusLabel1.Text = "Fitting in Progress...SS = " + SumSquare;

                    // Inner loop: solves and tries the step. On a worse sum of squares it raises
                    // DelSS and retries from the saved copies, until a step is accepted or the
                    // line search ends.
                    while (!bStopping)
                    {
                        for (j = 0; j < totParameters; j++)
                        {
                            for (k = 0; k < totParameters; k++)
                            {
                                // DelSS is added to the diagonal of ATA as a damping term. It is 0
                                // on the first pass, which leaves the normal equations undamped.
                                if (j == k) ATA[j, k] = ATA[j, k] + DelSS;
                            }
                        }

                        // Forward elimination to upper-triangular form works up each column from
                        // the bottom, reducing each row against the row directly above it. Example
                        // with two parameters: ATA = [[4, 2], [2, 3]] and right side [6, 5]. The
                        // factor is 2 / 4 = 0.5, so row 2 becomes [0, 2] with right side 5 - 3 =
                        // 2.
                        for (k = 0; k < (totParameters - 1); k++)
                        {
                            for (j = (totParameters - 1); j > k; j--)
                            {
                                if (ATA[j, k] != 0)
                                {
                                    // A row above with 0 in this column cannot eliminate, so the
                                    // two rows trade places from column k onward. Entries left of
                                    // k are already 0 in both rows.
                                    if (ATA[j - 1, k] == 0)
                                    {
                                        for (x = 0; x < (totParameters - k); x++)
                                        {
                                            sTemp = ATA[j, k + x];
                                            ATA[j, k + x] = ATA[j - 1, k + x];
                                            ATA[j - 1, k + x] = sTemp;
                                        }
                                        // The right-hand side is exchanged with the rows.
                                        sTemp = NegATfm[j];
                                        NegATfm[j] = NegATfm[j - 1];
                                        NegATfm[j - 1] = sTemp;
                                    }
                                    else
                                    {
                                        elimFactor = ATA[j, k] / ATA[j - 1, k];
                                        ATA[j, k] = 0;
                                        for (x = 1; x < (totParameters - k); x++)
                                        {
                                            ATA[j, k + x] = ATA[j, k + x] - (ATA[j - 1, k + x] * elimFactor);
                                        }
                                        NegATfm[j] = NegATfm[j] - (NegATfm[j - 1] * elimFactor);
                                    }
                                }
                            }
                        }                        

                        // mD is zeroed so the back substitution can sum over every k from j
                        // upward, including j itself, without a separate bound.
                        for (j = 0; j < totParameters; j++)
                        {
                            mD[j] = 0;
                        }
                                               
                        // Back substitution from the last row upward overwrites NegATfm in place.
                        // Continuing the example, mD[1] = 2 / 2 = 1 and mD[0] = (6 - 2 * 1) / 4 =
                        // 1.
                        for (j = totParameters - 1; j > -1; j--)
                        {
                            for (k = totParameters - 1; k > j - 1; k--)
                            {
                                NegATfm[j] = NegATfm[j] - (ATA[j, k] * mD[k]);
                            }

                            // On a zero pivot, every parameter is reset to 10 to the power
                            // (random.Next(100) / 50 - 1). With integer division that is 0.1 or 1.
                            // The step is also cleared, and setting j to -1 ends the back
                            // substitution.
                            if (ATA[j, j] == 0)
                            {
                                for (k = 0; k < totParameters; k++)
                                {
                                    P[k, n] = Math.Pow(10, random.Next(100) / 50 - 1);
                                    mD[k] = 0;
                                }
                                j = -1;
                            }

                            // The empty catch absorbs the index exception raised by mD[-1] after
                            // that reset.
                            try
                            {
                                mD[j] = NegATfm[j] / ATA[j, j];
                            }
                            catch (Exception)
                            {                            
                            }
                        }

                        // A damping above 1 switches to a line search. The step is scaled by 0.1,
                        // then 0.01 and so on, until the sum of squares does not rise. Below 1E-10
                        // no step lowers it: the parameters go back to mA and the fit has converged.
                        if (DelSS > 1)
                        {
                            double stepScale = 0.1;
                            
                            for (j = 0; j < totParameters; j++)
                            {
                                // mA holds the parameters the line search starts from and returns
                                // to if no step helps.
                                mA[j] = P[j, n];
                            }
                            while (!bStopping)
                            {
                                for (j = 0; j < totParameters; j++)
                                {
                                    // mD shrinks cumulatively: stepScale is 0.1, then 0.01, then
                                    // 0.001. So the applied step is 0.1, then 0.001, then 1E-6 of
                                    // the solved one.
                                    mD[j] = mD[j] * stepScale;
                                    P[j, n] = mA[j] + mD[j];

                                    // This inner loop always runs exactly once; bStopping is reset
                                    // right after it so the outer search keeps going.
                                    while (!bStopping)
                                    {
                                        // A negative trial value is replaced by 90% of its
                                        // starting value.
                                        if (P[j, n] < 0)
                                        {
                                            P[j, n] = mA[j] * 0.9;
                                        }
                                        bStopping = true;
                                    }
                                    bStopping = false;
                                }

                                SumSquare = GetSumSquare(n);

                                if (QuitFitting)
                                {
                                    return;
                                }

                                if (SumSquare <= LastSS)
                                {
                                    // An accepted step sets DelSS to 0.1, so the next outer pass
                                    // uses the damped solve again instead of the line search.
                                    DelSS = 0.1;
                                    bStopping = true;
                                }

                                if (!bStopping)
                                {
                                    if (stepScale < (1.0E-10))
                                    {
                                        for (j = 0; j < totParameters; j++)
                                        {
                                            P[j, n] = mA[j];
                                        }
                                        SumSquare = LastSS;
                                        bStopping = true;
                                    }
                                    else if (QuitFitting == true)
                                    {
                                        bStopping = true;
                                    }
                                    else
                                    {
                                        stepScale /= 10;
                                    }
                                }
                            }
                            // The line search always ends the inner loop, whether it found a lower
                            // sum of squares or restored mA.
                            bStopping = true;
                        }
                        else
                        {
                            if (QuitFitting == true)
                            {
                                bStopping = true;
                            }

                            if (!bStopping)
                            {
                                // Parameters are stepped from the last to the first. A step that
                                // would leave a parameter at 0 or below is divided by 2, 3 and so
                                // on up to 99 until the result is positive; if none is, the
                                // parameter keeps its value. Example: P = 1 and mD = -3 fail at
                                // divisors 1, 2 and 3, the last giving exactly 0, and succeed at 4
                                // with 0.25.
                                for (j = totParameters - 1; j > -1; j--)
                                {
                                    if ((P[j, n] + mD[j]) > 0)
                                    {
                                        P[j, n] = P[j, n] + mD[j];
                                    }
                                    else
                                    {
                                        for (k = 1; k < 100; k++)
                                        {
                                            if ((P[j, n] + (mD[j] / k)) > 0)
                                            {
                                                P[j, n] = P[j, n] + (mD[j] / k);
                                                // Setting k to 100 ends the divisor loop after the
                                                // first success.
                                                k = 100;
                                            }
                                        }
                                    }
                                }

                                SumSquare = GetSumSquare(n);
                                // A sum equal to LastSS counts as success, and the damping is then
                                // cut tenfold for the next pass.
                                if (SumSquare <= LastSS)
                                {
                                    DelSS /= 10;
                                    bStopping = true;
                                }

                                if (!bStopping)
                                {
                                    // On failure DelSS rises from 0 to 0.1, 1 and then 10. Once it
                                    // passes 1, the next inner pass uses the line search.
                                    if (DelSS == 0)
                                    {
                                        DelSS = 0.1;
                                    }
                                    else
                                    {
                                        DelSS *= 10;
                                    }

                                    // P and the undamped system are restored, because the solve
                                    // overwrote ATA and NegATfm and the diagonal is damped afresh
                                    // on each pass.
                                    for (j = 0; j < totParameters; j++)
                                    {
                                        P[j, n] = tP[j];
                                    }

                                    for (j = 0; j < totParameters; j++)
                                    {
                                        for (k = 0; k < totParameters; k++)
                                        {
                                            ATA[j, k] = TempATA[j, k];
                                        }
                                        NegATfm[j] = TempNegATfm[j];
                                    }
                                }
                            }
                        }
                    }

                    // bStopping is cleared so the inner loop's exit does not also end the outer
                    // loop. Only the checks below set it again.
                    bStopping = false;

                    // Runs once per fit, on the first outer pass only, because bSwapChecked is never
                    // cleared. It swaps parameter pairs and compares results on data set 1, then
                    // restores P from mA. Nothing outside this loop reads the comparison.
                    if ((QuitFitting == false) && (bSwapChecked == false))
                    {
                        for (j = 0; j < totParameters; j++)
                        {
                            mA[j] = P[j, n];
                        }

                        for (j = 0; j < totParameters; j++)
                        {
                            for (k = j + 1; k < totParameters; k++)
                            {
                                for (y = 0; y < totDpts[1]; y++)
                                {
                                    double swapValue;  double fBeforeSwap;
                                    fBeforeSwap = EquationCalculation(1, n, true, y);
                                    swapValue = P[j, n];
                                    P[j, n] = P[k, n];
                                    P[k, n] = swapValue;                                    

                                    swapValue = EquationCalculation(1, n, true, y);
                                    if (fBeforeSwap != swapValue)
                                    {
                                        y = totDpts[1];
                                    }
                                }
                            }
                        }
                        
                        for (j = 0; j < totParameters; j++)
                        {
                            P[j, n] = mA[j];
                        }
                        bSwapChecked = true;
                    }

                    if (QuitFitting == true)
                    {
                        bStopping = true;
                    }

                    iterationCount++;

                    UserControl1.toolStripStatusLabel1.Text = "Fitting in Progress...SS = " + SumSquare;

                    // mStarting is set to false above and not changed in this method, so this
                    // block runs on every outer pass.
                    if (mStarting == false)
                    {
                        // Relative change of the sum of squares between this step and the step
                        // before it. When LastSS is 0, an exact fit, this is NaN, and the fit has
                        // converged.
                        double badFittingCheck = Math.Abs(SumSquare - LastSS) / LastSS;

                        // BestSS of -8 is the log10 of the convergence threshold below, the point
                        // at which the bar counts as full.
                        double BestSS = -8;
                        double LogBestSS = Math.Log10(badFittingCheck);
                        if (iterationCount == 2)
                        {
                            // iterationCount starts at 1 and is incremented once before this point, so the
                            // starting log value is captured on the first pass only.
                            StartLogSS = Math.Log10(badFittingCheck);
                        }
                        // The fraction measures how far log10 of the relative change has moved
                        // from its first value toward -8. Example: a start of -2 and a current -5
                        // give (-2 + 5) / (-2 + 8) = 0.5. Raised to the power 0.3, that is about
                        // 0.81, which lifts early progress.
                        barFraction = (StartLogSS - LogBestSS) / (StartLogSS - BestSS);
                        barFraction = Math.Pow(barFraction, 0.3);
                        if (barFraction > 1)
                        {
                            barFraction = 1;
                        }
                        // maxBarFraction only ever rises, so the progress bar never moves backwards within a
                        // sample.
                        if (barFraction > maxBarFraction)
                        {
                            maxBarFraction = barFraction;
                            // Each sample gets an equal share of the 90 units above a base of 10,
                            // and 90 / totSamples is integer division. Example: one sample at a
                            // fraction of 0.81 gives about 0 + 10 + 73.1 = 83.1, which
                            // Convert.ToInt16 rounds to 83.
                            UserControl1.toolStripProgressBar1.Value = Convert.ToInt16(((90) * n) / totSamples + 10 + (90 / totSamples) * barFraction);
                        }
                        // The fit is taken as converged when the relative change of the sum of squares falls below 1E-8
                        if ((badFittingCheck < (Math.Pow(10, -8))) || (LastSS == 0))
                        {
                            BestFitFound = true;
                            bStopping = true;
                        }
                    }
                    if (QuitFitting == true)
                    {
                        bStopping = true;
                    }
                }

                // A last GetJacobian at the final parameters refreshes DisplaySS, which GetSD then
                // receives.
                GetJacobian(n);                

                if (QuitFitting == true)
                {
                    return;
                }

                GetSD(DisplaySS, n);

                double totY2, resSS;
                totY2 = 0;
                resSS = 0;

                for (x = 0; x < totDataSets; x++)
                {
                    for (i = 0; i < totDpts[x]; i++)
                    {
                        // totY2 sums squared deviations from this sample's mean over all data
                        // sets. resSS sums residuals multiplied by the weight itself before
                        // squaring.
                        double aTotY2 = Math.Pow((((totYvalue_inAllDS[n]) / (totDpts_inAllDS[n]))) - Yval[x, n, i], 2);
                        double aResSS = Math.Pow(Wt[x, i] * ((EquationCalculation(x, n, true, i)) - Yval[x, n, i]), 2);
                        totY2 += aTotY2;
                        resSS += aResSS;
                    }
                }
                // Example: totY2 = 50 and resSS = 2 give 0.96. When every Y equals the mean, totY2
                // is 0 and the double division gives a non-finite value.
                RValue[n] = 1 - (resSS / totY2);
                // After sample n the bar sits at the end of that sample's share, so the last
                // sample brings it to 100.
                UserControl1.toolStripProgressBar1.Value = (((90) * (n + 1)) / totSamples + 10);
            }

            // The bar is cleared once every sample has been fitted.
            UserControl1.toolStripProgressBar1.Value = 0;

            if (QuitFitting == false)
            {
                ReportResult();
            }

            if (QuitFitting == true)
            {
                return;
            }
            else
            {
                // Cleared only here, so any early return on a stop request leaves the flag set.
                bFittingInProgress = false;
            }
        }
    }
}
