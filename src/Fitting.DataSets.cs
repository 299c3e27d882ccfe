/*
 * Keeps the per-data-set state of the curve fitter, which lives in static arrays indexed by data
 * set and counted by totDataSets. Delete_DS removes the selected set SelDS by shifting every later
 * set down one slot and clearing the freed last slot. Intialize_Values resets the counters and
 * reallocates those arrays at their maximum sizes, and Delete_DS calls it when only one set
 * remains. GetSumSquare returns the weighted residual sum for one sample over all sets.
 * Get_IntegralEq_Information splits each stored integral equation string into two ranges, a unit
 * and the expression.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel; 

namespace CurveFitter_ExcelAddIn
{
    public partial class Fitting
    {

        #region "Module level Methods"


        /// <summary>
        /// Removes data set SelDS; every count and flag belonging to a later set moves to index one
        /// lower.
        /// </summary>
        public static void Delete_DS()
        {    //  delete data set

            // A lone data set is not shifted but reset to a fresh single empty set, which also
            // resets every parameter in P to 1.
            if (totDataSets == 1) { Intialize_Values(); return; }

            int i;
            // Moves each slot from SelDS to the second-to-last down by one. With totDataSets 4 and
            // SelDS 1, slots 2 and 3 move to 1 and 2, and slot 3 is cleared below.
            for (int j = SelDS; j < totDataSets - 1; j++)
            {

                Eq[j] = Eq[j + 1];
                NREq[j] = NREq[j + 1];
                totDpts[j] = totDpts[j + 1];
                totNREq[j] = totNREq[j + 1];
                totIntegralEq[j] = totIntegralEq[j + 1];
                Done_Eq[j] = Done_Eq[j + 1];
                Done_NREq[j] = Done_NREq[j + 1];
                Done_Xval[j] = Done_Xval[j + 1];
                // totIntegralEq[j] and totDpts[j] already hold the next set's counts here, so
                // exactly that set's entries are copied.
                for (i = 0; i < totIntegralEq[j]; i++)
                {
                    Done_IntegralEq[j, i] = Done_IntegralEq[j + 1, i];
                    IntegralEq[j, i] = IntegralEq[j + 1, i];
                }
                for (i = 0; i < totDpts[j]; i++)
                {
                    Xval[j, i] = Xval[j + 1, i];
                    Wt[j, i] = Wt[j + 1, i];
                }

                for (int k = 0; k < totSamples; k++)
                {
                    for (i = 0; i < totDpts[j]; i++)
                    {
                        Yval[j, k, i] = Yval[j + 1, k, i];
                    }
                }

                for (int k = 0; k < totSamples; k++)
                {
                    Done_Yval[j, k] = Done_Yval[j + 1, k];
                    YSample[j, k] = YSample[j + 1, k];
                }

                // The range-text arrays keep the data set in the second index, not the first, so j
                // moves there.
                for (i = 0; i < ctotItems; i++)
                {
                    bRgText_Saved[i, j] = bRgText_Saved[i, j + 1];
                    RgText_Saved[i, j] = RgText_Saved[i, j + 1];
                    RgText_Sheet_Saved[i, j] = RgText_Sheet_Saved[i, j + 1];
                    RgText_Book_Saved[i, j] = RgText_Book_Saved[i, j + 1];
                }

                for (int k = 0; k < totSamples; k++)
                {
                    for (i = 0; i < ctotItems; i++)
                    {
                        RgText_Each_Saved[i, j, k] = RgText_Each_Saved[i, j + 1, k];
                    }
                }
            }

            //  delete the last data set

            int j1 = totDataSets - 1;
            // After the shift, the last slot holds a duplicate of the set before it and is reset
            // to empty defaults.
            Eq[j1] = ""; NREq[j1] = "";
            totDpts[j1] = 0;
            totNREq[j1] = 0;
            totIntegralEq[j1] = 0;
            Done_Eq[j1] = false;
            Done_NREq[j1] = false;
            Done_Xval[j1] = false;
            for (i = 0; i < totIntegralEq[j1]; i++)
            {
                Done_IntegralEq[j1, i] = false;
                IntegralEq[j1, i] = "";
            }
            for (i = 0; i < totDpts[j1]; i++)
            {
                Xval[j1, i] = 0;
                Wt[j1, i] = 1;
            }

            for (int k = 0; k < totSamples; k++)
            {
                for (i = 0; i < totDpts[j1]; i++)
                {
                    Yval[j1, k, i] = 0;
                }
            }

            for (int k = 0; k < totSamples; k++)
            {
                Done_Yval[j1, k] = false;
                YSample[j1, k] = "";
            }

            for (i = 0; i < ctotItems; i++)
            {
                bRgText_Saved[i, j1] = false;
                RgText_Saved[i, j1] = "";
                RgText_Sheet_Saved[i, j1] = "";
                RgText_Book_Saved[i, j1] = "";
            }

            for (int k = 0; k < totSamples; k++)
            {
                for (i = 0; i < ctotItems; i++)
                {
                    RgText_Each_Saved[i, j1, k] = "";
                }
            }
            // Done last, so all loops above use the old count.
            totDataSets -= 1;
        }

        /// <summary>
        /// Gives fresh arrays sized to the maxima, so all earlier data is discarded and one empty
        /// data set with one sample and no parameters remains.
        /// </summary>
        public static void Intialize_Values()
        {    //  intialize the global and local values
            totDataSets = 1;
            SelDS = 0;
            totSamples = 1;
            totParameters = 0;

            // P is not reallocated; every entry up to maxYSample by maxParameter is reset to 1.
            for (int k = 0; k < maxYSample; k++)
            {
                for (int i = 0; i < maxParameter; i++) P[i, k] = 1;
            }

            RgText_Sheet_Saved = new string[ctotItems, maxGlobalSet];
            RgText_Book_Saved = new string[ctotItems, maxGlobalSet];
            bRgText_Saved = new bool[ctotItems, maxGlobalSet];
            RgText_Saved = new string[ctotItems, maxGlobalSet];
            RgText_Each_Saved = new string[ctotItems, maxGlobalSet, maxYSample];

            totNREq = new int[maxGlobalSet];
            totIntegralEq = new int[maxGlobalSet];
            totDpts = new int[maxGlobalSet];

            Eq = new string[maxGlobalSet];
            NREq = new string[maxGlobalSet];

            IntegralEq = new string[maxGlobalSet, maxIntegralEq];
            Wt = new double[maxGlobalSet, maxDataPnts];
            Xval = new double[maxGlobalSet, maxDataPnts];
            Yval = new double[maxGlobalSet, maxYSample, maxDataPnts];
            YSample = new string[maxGlobalSet, maxYSample];

            Done_Eq = new bool[maxGlobalSet];
            Done_NREq = new bool[maxGlobalSet];
            Done_IntegralEq = new bool[maxGlobalSet, maxIntegralEq];
            Done_Xval = new bool[maxGlobalSet];
            Done_Yval = new bool[maxGlobalSet, maxYSample];
        }

        #endregion

        #region "Fitting"

        #region "Sum of Squared Residual"

        /// <summary>
        /// Sums Wt times the squared difference between calculated and measured y over every point
        /// of every data set, for sample YSet only.
        /// </summary>
        private static double GetSumSquare(int YSet)
        {   //  current sum of squares 
            int i, j;
            double sum, pt;

            // Only the YSet layer of this scratch array is written.
            double[,,] Ycal = new double[totDataSets, maxDataPnts, totSamples];


            sum = 0;
            for (j = 0; j < totDataSets; j++)
            {
                for (i = 0; i < totDpts[j]; i++)
                {

                    try
                    {
                        Ycal[j, i, YSet] = EquationCalculation(j, YSet, true, i);
                    }
                    catch
                    {
                        // A point whose equation evaluation throws is scored as if the model gave
                        // 0 there, so it still adds its weighted squared y value.
                        Ycal[j, i, YSet] = 0;
                    }

                    finally
                    {
                        // For example, Wt 2, calculated 3 and measured 1 give 2 * (3 - 1)^2 = 8.
                        pt = Wt[j, i] * Math.Pow(Ycal[j, i, YSet] - Yval[j, YSet, i], 2);
                        sum += pt;
                    }//  squared residual

                    // Pumps Windows messages after each point so a key press can set QuitFitting
                    // while the loop runs; the partial sum is then returned.
                    System.Windows.Forms.Application.DoEvents();
                    if (QuitFitting) return sum;  //  quit by pressing the ESC key
                }
            }

            return sum;
        }

        #endregion
        /// <summary>
        /// Sets bIntegralEqExist when any data set has at least one integral equation, and fills
        /// rg0, rg1, rgUnit and IntegralEq_eq for each one.
        /// </summary>
        public static void Get_IntegralEq_Information()
        {   //  parse the IntegralEq string array

            int j, i, k;
            bIntegralEqExist = false;

            string strTemp = "";

            for (j = 0; j < totDataSets; j++)
            {

                if (totIntegralEq[j] > 0) bIntegralEqExist = true;
                for (i = 0; i < totIntegralEq[j]; i++)
                {
                    // The first three characters are skipped, so each string needs at least three
                    // characters.
                    IntegralEq_eq[j, i] = IntegralEq[j, i].Substring(3);
                    strTemp = IntegralEq[j, i].Substring(3);
                    // Takes three colon-terminated fields in order. If the text after the skipped
                    // prefix is "A1:A9:s:x^2", then rg0 is "A1", rg1 is "A9", rgUnit is "s", and
                    // "x^2" remains. A missing colon makes IndexOf return -1 and Substring throw.
                    for (int m = 0; m < 3; m++)
                    {
                        k = strTemp.IndexOf(":");

                        switch (m)
                        {
                            case 0:
                                rg0[j, i] = strTemp.Substring(0, k);
                                strTemp = strTemp.Substring(k + 1);
                                break;
                            case 1:
                                rg1[j, i] = strTemp.Substring(0, k);
                                strTemp = strTemp.Substring(k + 1);
                                break;
                            case 2:
                                rgUnit[j, i] = strTemp.Substring(0, k);
                                strTemp = strTemp.Substring(k + 1);
                                break;
                        }//  switch

                    }//  m, range0, range1, unit

                    // The text left after the third colon is stored as the equation.
                    IntegralEq_eq[j, i] = strTemp;

                }// i
            }
        }//  Get_IntegralEq_Information

        #endregion
    }
}
