using System;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace CurveFitter_ExcelAddIn
{
    public partial class Fitting
    {
        /// <summary>
        /// Evaluates equation k for one data point and parameter set YSet, resolving the NR unknown
        /// n1 and the integrals I1..I9 first. It returns 0 and sets QuitFitting when Excel rejects
        /// an expression, and returns 0 when QuitFitting is raised during the DoEvents calls.
        /// </summary>
        static double EquationCalculation(int k, int YSet, bool bFit, int Num) //Calculate equations with integral/NR equation(s)
        {
            int i, m, j, n;
            double x1, x2, nrSlope;
            double fLow, fHigh, eqValue;
            string eqString;
            string eqString_Integral; //Integral equation string evaluated at the current integration step
            bool bComplete;
            bool bRepeat = false;
            bool[] bFinalizeXval = new bool[totDataSets];
            bool[,] bRefreshIntegral = new bool[totDataSets, maxIntegralEq];
            string eqString_NR = "";
            string[] _eqString = new string[maxIntegralEq];
            double[,] integralTrapzCounter = new double[totDataSets, maxIntegralEq];
            double[,] IntegralX = new double[totDataSets, maxIntegralEq];
            int[] totIntegralRelEq = new int[maxIntegralEq];
            bool[] bIntegralRel = new bool[maxIntegralEq];
            int[,] IntegralRel = new int[maxIntegralEq, 10];
            string[,] _rg0 = new string[totDataSets, maxIntegralEq];
            string[,] _rg1 = new string[totDataSets, maxIntegralEq];
            string eqString_NR_Template = "";
            string[] eqString_Integral_Template = new string[maxIntegralEq];

            // The first two characters of the stored equation are dropped before substitution.
            eqString = Eq[k].Substring(2); //String to store equation


            if (bFit) //If Least Squares is used for curve-fit
            {
                // With least squares, x1 takes the x value of data point Num.
                Xval_Temp = Xval[k, Num];
            }

            for (m = 0; m < totNREq[k]; m++) //Initialise NR equation string to calculate
            {
                eqString_NR = NREq[k].Substring(2);

                eqString_NR = eqString_NR.Replace("x1", Convert.ToString(Xval_Temp));

                for (i = 0; i < totParameters; i++)
                {
                    eqString_NR = eqString_NR.Replace("p" + Convert.ToString(i + 1), Convert.ToString(P[i, YSet]));
                }
            }

            for (m = 0; m < totIntegralEq[k]; m++) //Initialise integral equations
            {
                _eqString[m] = IntegralEq_eq[k, m];
                _rg0[k, m] = rg0[k, m];
                _rg1[k, m] = rg1[k, m];
                j = 0;
                bIntegralRel[m] = false;

                for (i = 0; i < _eqString[m].Length; i++)
                {
                    // A "t" followed by a digit other than this equation's own index marks a
                    // dependency on another integral's variable, so this integral must be redone
                    // once that one finishes.
                    if (_eqString[m].Substring(i, 1) == "t") //If ...t..., it should be handled in recursive operation
                    {
                        string s = _eqString[m].Substring(i + 1, 1);
                        if (s != Convert.ToString(m + 1) && IntegralRel[m, j] == 0)
                        { //If t_ is not t_m and it's the first element refering t_
                            // Convert.ToInt16 throws for a non-digit, such as the "t" in "sqrt(",
                            // and the catch skips it, so only real t# references are recorded.
                            try
                            { //It is first assumed that this is t_ #
                                IntegralRel[m, j] = Convert.ToInt16(s);
                                totIntegralRelEq[m] = j = j + 1;
                                bIntegralRel[m] = true;
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

                _eqString[m] = _eqString[m].Replace("x1", Convert.ToString(Xval_Temp));

                _rg0[k, m] = _rg0[k, m].Replace("x1", Convert.ToString(Xval_Temp));

                _rg1[k, m] = _rg1[k, m].Replace("x1", Convert.ToString(Xval_Temp));

                for (i = 0; i < totParameters; i++)
                {
                    _eqString[m] = _eqString[m].Replace("p" + Convert.ToString(i + 1), Convert.ToString(P[i, YSet]));
                }
            }

            // This can overwrite entries of P, so it runs before the ranges are evaluated. The
            // parameters are substituted into the ranges again afterwards with the values it left.
            Check_Integral_Rg_Values(_rg0, _rg1, k, YSet);

            for (i = 0; i < totParameters; i++)
            { //Replace all constants in the Range with parameter
                for (m = 0; m < totIntegralEq[k]; m++)
                {
                    _rg0[k, m] = _rg0[k, m].Replace("p" + Convert.ToString(i + 1), Convert.ToString(P[i, YSet]));

                    _rg1[k, m] = _rg1[k, m].Replace("p" + Convert.ToString(i + 1), Convert.ToString(P[i, YSet]));
                }
            }

            for (m = 0; m < totIntegralEq[k]; m++)
            {
                IntegralX[k, m] = ExApp.Evaluate(_rg0[k, m]); //Set lower bound of integrarion

                integralTrapzCounter[k, m] = 1; //This variable is used to count the number in integral value

                Val_IntegralEq[k, m] = 0;
            }

            for (m = 0; m < totNREq[k]; m++)
            {
                eqString_NR_Template = eqString_NR;
            }

            for (m = 0; m < totIntegralEq[k]; m++)
            {
                eqString_Integral_Template[m] = _eqString[m];
            }

            while (!bRepeat) //Loop calculation until every equation is finalized
            {
                if (bFinalizeXval[k]) //If bFinalizeXval, XValue of NREq is already decided
                {
                    string s = "n1";
                    string replace = Convert.ToString(XValue_NR[k]);

                    if (!bFinalizeXval[k])
                    {
                        eqString_NR = eqString_NR.Replace(s, replace);
                    }

                    for (m = 0; m < totIntegralEq[k]; m++) //Replace all n1 in all integral equations first
                    {
                        if (!bRefreshIntegral[k, m])
                        { //If not bRefreshIntegral, replace "n1" with value
                            _eqString[m] = _eqString[m].Replace(s, replace);
                        }
                    }
                }

                bComplete = true; //Reset to false while any equation still needs calculation

                if (totNREq[k] == 1 && !bFinalizeXval[k]) //There is 1 NR equation to consider
                { //---NR Algorithm---

                    // Each NR pass restarts from the guess 1.
                    XValue_NR[k] = 1; //NR first guess == 1

                    string eqString_NRL = eqString_NR.Replace("n1", Convert.ToString(XValue_NR[k]));

                    if (Calculable(eqString_NRL))
                    { //eqString_NR Calculable?
                        for (j = 0; j < cNRRepeat; j++)
                        {
                            double P0 = XValue_NR[k];
                            x1 = XValue_NR[k];

                            eqString_NRL = eqString_NR.Replace("n1", Convert.ToString(x1));
                            // Excel's Evaluate accepts only limited-length formulas, so long
                            // strings are shortened before every call.
                            if (eqString_NRL.Length > maxEqEval_Length)
                            {
                                eqString_NRL = Shorten_Eq_String(eqString_NRL);
                            }

                            try
                            {
                                fLow = ExApp.Evaluate(eqString_NRL);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Equation Syntax Error.");

                                QuitFitting = true;
                                return 0;
                            }
                            // This is a forward-difference step of 1e-9 relative to x1, and at
                            // least 1e-9, so x1 = 0 still gets a slope. With x1 = 2, x2 =
                            // 2.000000002; with x1 = 0, x2 = 1e-9.
                            x2 = XValue_NR[k] + Math.Max(Math.Abs(XValue_NR[k]), 1) * 0.000000001;

                            string eqString_NRH = eqString_NR.Replace("n1", Convert.ToString(x2));
                            if (eqString_NRH.Length > maxEqEval_Length)
                            {
                                eqString_NRH = Shorten_Eq_String(eqString_NRH);
                            }

                            try
                            {
                                fHigh = ExApp.Evaluate(eqString_NRH);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Equation Syntax Error.");

                                QuitFitting = true;
                                return 0;
                            }
                            // This is the secant slope of the NR function between x1 and x2.
                            // A flat function gives no Newton step, so n1 keeps its current value.
                            nrSlope = (fHigh - fLow) / (x2 - x1);
                            if (nrSlope == 0)
                            {
                                break;
                            }
                            // This is the Newton step x - f/f'. With f = 0.5 and slope 2, x drops
                            // by 0.25.
                            XValue_NR[k] = XValue_NR[k] - fLow / nrSlope;

                            // The search stops when the relative change is under 1e-5 and both
                            // values are positive. Setting j to cNRRepeat ends the for loop, so
                            // with a non-positive root every one of the cNRRepeat iterations runs.
                            if (XValue_NR[k] > 0 && P0 > 0 && Math.Abs(P0 - XValue_NR[k]) / P0 < 1e-5)
                            {
                                j = cNRRepeat;
                            }
                        }
                        bFinalizeXval[k] = true; //n1 is decided; later passes put it into the integrals
                    }
                    else
                    {
                        bComplete = false;
                    }
                }


                // Each pass of the while loop advances every calculable integral by one step only.
                // An integral whose string still holds an unresolved n1, I# or t# waits for a
                // later pass.
                for (m = 0; m < totIntegralEq[k]; m++)
                { //Check whole integral equations to see if they are calculable
                    if (Calculable(_eqString[m]))
                    {
                        if (!bRefreshIntegral[k, m])
                        { //If current equation is not completed, perform the next trapezoid step
                            // t is rebuilt from the lower bound rather than accumulated, so
                            // rounding does not build up. With rg0 = 0, unit 0.1 and counter 3, t
                            // = 0.2. The counter is incremented afterwards.
                            IntegralX[k, m] = ExApp.Evaluate(_rg0[k, m]) + ExApp.Evaluate(rgUnit[k, m]) * (integralTrapzCounter[k, m] - 1);
                            integralTrapzCounter[k, m]++;
                            //Next integration step

                            eqString_Integral = _eqString[m];

                            // Every t# is replaced with the current position of integral #, so
                            // coupled integrals read each other's present step.
                            for (j = 0; j < totIntegralEq[k]; j++)
                            {
                                eqString_Integral = eqString_Integral.Replace("t" + Convert.ToString(j + 1), Convert.ToString(IntegralX[k, j])); //Initialize equations to change "t" into t-value
                            }

                            // The last step uses the remaining width rg1 - t instead of a full
                            // unit, so the sum ends exactly at rg1. With rg1 = 1, t = 0.95 and
                            // unit 0.1, the width is 0.05.
                            if (ExApp.Evaluate(_rg1[k, m]) - IntegralX[k, m] <= ExApp.Evaluate(rgUnit[k, m]))
                            { //If the remaining range is within one step of the upper end of t range

                                Val_IntegralEq[k, m] += ExApp.Evaluate(eqString_Integral) * (ExApp.Evaluate(_rg1[k, m]) - IntegralX[k, m]);
                                //Add the last partial step


                                for (n = 0; n < totIntegralEq[k]; n++)
                                { //For all integral equatoins, if integral equation t valu is referenced, cancel
                                    for (j = 0; j < totIntegralRelEq[n]; j++)
                                    {
                                        if (IntegralRel[n, j] == m + 1)
                                        {
                                            IntegralRel[n, j] = 0;
                                        }
                                    }
                                    bIntegralRel[n] = false;

                                    for (j = 0; j < totIntegralRelEq[n]; j++)
                                    {
                                        if (IntegralRel[n, j] > 0)
                                        {
                                            bIntegralRel[n] = true;
                                        }
                                    }
                                }
                                bRefreshIntegral[k, m] = true; //Complete integral

                            }
                            else
                            { //Accumulate the step sums
                                // Each step adds f(t) times the unit width, with f taken at the
                                // left end of the step.
                                Val_IntegralEq[k, m] += ExApp.Evaluate(eqString_Integral) * ExApp.Evaluate(rgUnit[k, m]);
                                bComplete = false;
                            }
                        }
                    }
                    else
                    {
                        bComplete = false;
                    }

                    // This keeps Excel's UI responsive and lets a cancel set QuitFitting mid-loop.
                    Application.DoEvents();

                    if (QuitFitting)
                    {
                        return 0;
                    }
                }

                // The strings are reset to their templates on every pass, so the values for n1 and
                // I# are substituted fresh each time rather than on top of earlier replacements.
                for (m = 0; m < totNREq[k]; m++)
                { //Restore the initial NR and integral equation strings
                    eqString_NR = eqString_NR_Template;
                }
                for (m = 0; m < totIntegralEq[k]; m++)
                {
                    _eqString[m] = eqString_Integral_Template[m];
                }

                for (m = 0; m < totIntegralEq[k]; m++)
                {
                    if (bRefreshIntegral[k, m])   //If bRefreshIntegral
                    {
                        string I = "I" + Convert.ToString(m + 1);
                        string Iv = Convert.ToString(Val_IntegralEq[k, m]);

                        if (!bFinalizeXval[k])
                        {
                            eqString_NR = eqString_NR.Replace(I, Iv);
                        }

                        for (n = 0; n < totIntegralEq[k]; n++)
                        { //Loop all integral equations and replace Ix with Iv
                            _eqString[n] = _eqString[n].Replace(I, Iv);
                        }

                        if (bIntegralRel[m])
                        { //If the integral still depends on another integral, recalculate it

                            bRefreshIntegral[k, m] = false;
                            integralTrapzCounter[k, m] = 1;
                            eqString_Integral = "";
                            Val_IntegralEq[k, m] = 0;
                            bComplete = false;
                        }

                    }

                }

                if (bComplete)
                {
                    bRepeat = true; //All equations are finalized
                }

                Application.DoEvents();

                if (QuitFitting)
                {
                    return 0;
                }
            }

            // Substitution runs in the order x1, parameters, n1, then I#, mirroring the
            // preparation of the NR and integral strings.
            eqString = eqString.Replace("x1", Convert.ToString(Xval_Temp));

            for (i = 0; i < totParameters; i++)
            {
                eqString = eqString.Replace("p" + Convert.ToString(i + 1), Convert.ToString(P[i, YSet]));
            }

            eqString = eqString.Replace("n1", Convert.ToString(XValue_NR[k]));

            for (i = 0; i < totIntegralEq[k]; i++)
            {
                eqString = eqString.Replace("I" + Convert.ToString(i + 1), Convert.ToString(Val_IntegralEq[k, i]));
            }

            if (eqString.Length > maxEqEval_Length)
            {
                eqString = Shorten_Eq_String(eqString);
            }

            try
            {
                eqValue = ExApp.Evaluate(eqString);
            }
            catch (Exception)
            {
                MessageBox.Show("Equation Syntax Error.");

                QuitFitting = true;
                return 0;
            }

            return eqValue; //Return calculated equation value
        }

        /// <summary>
        /// For each parameter and integral, this redraws the parameter until the upper range bound
        /// evaluates strictly above the lower bound. It changes P in place and keeps looping as
        /// long as no draw satisfies this.
        /// </summary>
        private static void Check_Integral_Rg_Values(string[,] _rg0_temp, string[,] _rg1_temp, int k, int _YSet) //_YSet is inherited from another function
        {
            for (int i = 0; i < totParameters; i++)
            {
                for (int m = 0; m < totIntegralEq[k]; m++)
                {
                    bool end = false;
                    string Range_L_temp_P = _rg0_temp[k, m];
                    string Range_H_temp_P = _rg1_temp[k, m];
                    while (!end)
                    {
                        // Both ranges are restored from their unsubstituted copies before each
                        // attempt, so a new parameter value can be substituted again.
                        _rg0_temp[k, m] = Range_L_temp_P;
                        _rg1_temp[k, m] = Range_H_temp_P;
                        _rg0_temp[k, m] = _rg0_temp[k, m].Replace("p" + Convert.ToString(i + 1), Convert.ToString(P[i, _YSet]));
                        _rg1_temp[k, m] = _rg1_temp[k, m].Replace("p" + Convert.ToString(i + 1), Convert.ToString(P[i, _YSet]));

                        double effectiveL = ExApp.Evaluate(_rg0_temp[k, m]);
                        double effectiveH = ExApp.Evaluate(_rg1_temp[k, m]);

                        if (effectiveH > effectiveL)
                        {
                            end = true;
                        }
                        else
                        {
                            int randomValue = random.Next(100);
                            if (effectiveH > 0)
                            {
                                // With a positive upper bound, the parameter is set to a random
                                // 0–99% of it. With effectiveH = 5 and a draw of 40, the parameter
                                // becomes 2.
                                P[i, _YSet] = effectiveH * randomValue / 100;
                            }
                            else
                            {
                                // With a non-positive upper bound, the parameter is set to that
                                // bound times a random integer from 1 to 9.
                                P[i, _YSet] = effectiveH * random.Next(1, 10);
                            }
                        }
                    }
                }
            }
        }
    }
}
