using System;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using Microsoft.Office.Core;



namespace CurveFitter_ExcelAddIn
{
    public partial class Fitting
    {

        /// <summary>
        /// Writes one new worksheet holding, per data set and sample, parameters, SDs, R², the
        /// original data and formula-driven fit-curve columns, then builds a scatter chart of data
        /// and fit series; progress is reported along the way.
        /// </summary>
        public static void ReportResult()
        {

            int i, j, z, k, n, RS, RESL, RESL_Temp, XCol, LastCol, CSNext, ParaSdLastRow, FitStart, FitCurveStart, Start;
            bool flag = false;
            string tempString;
            string[] Val_Xrng = new string[totDataSets];
            string[,] Val_Yrng = new string[totDataSets, totSamples];
            string[] Val_XDrng = new string[maxGlobalSet];
            string[,] Val_YDrng = new string[maxGlobalSet, maxYSample];
            string[,] SampleNam = new string[maxGlobalSet, maxYSample];
            string[,] FitNam = new string[maxGlobalSet, maxYSample];

            

            ExApp.ActiveWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);  //Add New Sheet ( Xl::ActiveWorkbook.Worksheets.Add() )
           
            ExSheet = ExApp.ActiveWorkbook.ActiveSheet;                                                   //Get Reference of Active Sheet
            
            // Set Active Sheet Name
            // ***********************************      
            string SheetName;
            i = 1;
            // Tries FitData1, FitData2, … until Excel accepts a name not already taken in the
            // workbook.
            do
            {
                SheetName = "FitData" + i;
                try
                {
                    ExSheet.Name = SheetName; flag = true;
                }
                catch (Exception ex)
                { }
                i++;
            } while (flag == false);
            // **********************************

                      
            // Put Values and SD on the Sheet
            // **********************************

            UserControl1.toolStripStatusLabel1.Text = "Fitting Finished. Making FitData Sheet...";
            UserControl1.toolStripProgressBar1.Value = 15;


            // XCol is the column of the fit-curve x values for the current data set; it moves past
            // all columns written for the previous set.
            RESL = 1; XCol = RESL + 1; RESL_Temp = 1;
            for (j = 0; j < totDataSets; j++)
            {
                // RESL holds the next free column; each data set starts its block there.
                RESL_Temp = RESL;


                ExSheet.get_Range(ExSheet.Cells[1, RESL_Temp], ExSheet.Cells[1, RESL_Temp]).EntireColumn.ColumnWidth = 15;
                ExSheet.get_Range(ExSheet.Cells[1, RESL_Temp], ExSheet.Cells[1, RESL_Temp]).RowHeight = 50;
                ExSheet.get_Range(ExSheet.Cells[1, RESL_Temp], ExSheet.Cells[1, RESL_Temp]).WrapText = true;

                ExSheet.get_Range(ExSheet.Cells[1, RESL_Temp + 1], ExSheet.Cells[1, RESL_Temp + 1]).EntireColumn.ColumnWidth = 10;


                for (k = 0; k < totSamples; k++)
                    ExSheet.get_Range(ExSheet.Cells[1, RESL_Temp + 2 + k], ExSheet.Cells[1, RESL_Temp + 2 + k]).EntireColumn.ColumnWidth = 18;

                
                
                // Left label column layout: parameter rows, SD rows, R² row, original data with
                // weights, then fit-curve point numbers.
                RS = 2;

                // ParaSdLastRow is the row of the parameter header; the sample name goes on that
                // row above its parameter values.
                ParaSdLastRow = RS;
                Cell_Format(RS, RESL_Temp, "Parameter Values", true, Excel.XlHAlign.xlHAlignLeft, true);

                // Leaves totParameters rows for the values plus one gap before the SD block.
                RS += totParameters + 1;
                Cell_Format(RS, RESL_Temp, "Standard Deviations (SDs)", true, Excel.XlHAlign.xlHAlignLeft, true);

                RS += totParameters + 1;
                Cell_Format(RS, RESL_Temp, "Correlation Coefficient (R^2)", true, Excel.XlHAlign.xlHAlignLeft, true);
           
                RS++;
                 FitStart = RS;
                Cell_Format(RS, RESL_Temp, "Original Data Values: ", true, Excel.XlHAlign.xlHAlignLeft, true);

                        RS++;
                        Cell_Format(RS, RESL_Temp, "Weight", true, Excel.XlHAlign.xlHAlignCenter, false);
                        RS++;

                        for (k = 0; k < totDpts[j]; k++)
                        {
                            Cell_Format(RS, RESL_Temp, Convert.ToString(Wt[j,k]), false, Excel.XlHAlign.xlHAlignRight, false);
                            RS++;
                        }      
                                
                RS+=2;
                FitCurveStart = RS;

                Cell_Format(RS, RESL_Temp, "Fit-Curve Values: ", true, Excel.XlHAlign.xlHAlignLeft, true);

                RS += 2;
                
                
                for (k = 0; k < NofLinePnts; k++)
                {
                    Cell_Format(RS, RESL_Temp, Convert.ToString(k+1), false, Excel.XlHAlign.xlHAlignRight, false);
                    RS++;
                }
               

               RS = 1;
               // Moves to the x column, which holds the row labels and x values for this data set.
               RESL_Temp = RESL_Temp + 1;

               set_borders(RS, RESL_Temp, RS, RESL_Temp+1, bThin,true);
               Cell_Format(RS, RESL_Temp, "Equation", false, Excel.XlHAlign.xlHAlignLeft, false);
               
               RS = ParaSdLastRow + 1;

               set_borders(RS, RESL_Temp, RS + totParameters-1, RESL_Temp + totSamples, bThin,true);
               for (k = 0; k < totParameters; k++)
               {
                   Cell_Format(RS, RESL_Temp, "p" + Convert.ToString(k + 1), false, Excel.XlHAlign.xlHAlignCenter, false);
                   RS++;
               }

               RS++;

               set_borders(RS, RESL_Temp, RS + totParameters-1, RESL_Temp + totSamples, bThin,true);
               for (k = 0; k < totParameters; k++)
               {
                   Cell_Format(RS, RESL_Temp, "SD" + Convert.ToString(k + 1), false, Excel.XlHAlign.xlHAlignCenter, false);
                   RS++;
               }


                RS = FitStart + 1;

                set_borders(RS, RESL_Temp, RS + totDpts[j], RESL_Temp + totSamples, bThin,true);
                Cell_Format(RS, RESL_Temp, "x1 Data", false, Excel.XlHAlign.xlHAlignCenter, false);
                RS++;
                // Full sheet-qualified address of the data x values, used later as the XValues of
                // every data series of this set.
                Val_XDrng[j] = ExSheet.Name + "!" + GetColText(RESL_Temp) + RS.ToString() + ":" + GetColText(RESL_Temp) + Convert.ToString(RS + totDpts[j] - 1);

                for (k = 0; k < totDpts[j]; k++)
                {
                    Cell_Format(RS, RESL_Temp, Convert.ToString(Xval[j,k]), false, Excel.XlHAlign.xlHAlignRight, false);
                    RS++;
                }


                RS = FitCurveStart + 1;

                set_borders(RS, RESL_Temp, RS + NofLinePnts, RESL_Temp + totSamples, bThin,true);
                Cell_Format(RS, RESL_Temp, "x1", false, Excel.XlHAlign.xlHAlignCenter, false);
                RS++;
                Val_Xrng[j] = ExSheet.Name + "!" + GetColText(RESL_Temp) + RS.ToString() + ":" + GetColText(RESL_Temp) + Convert.ToString(RS + NofLinePnts - 1);

                for (k = 0; k < NofLinePnts; k++)
                {
                    ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, minX[j] + ((maxX[j] - minX[j]) / NofLinePnts * k));
                    RS++;
                }

                           
                RESL_Temp++;

                // Each sample gets its own column, with helper columns added only in the fit-curve
                // rows.
                for (i = 0; i < totSamples; i++)
                {
                    Start = RESL_Temp;

                    RS = 1;
                    ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, Eq[j]);


                    RS = ParaSdLastRow;
                    ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, YSample[j, i]);
                    ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    RS++;          
                    // n marks the first parameter row of this sample; the equation formula refers
                    // to parameter cells from here.
                    n = RS;                    
  
                    for (k = 0; k < totParameters; k++)
                    {
                        ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, P[k,i]);
                        RS++;
                    }

                   

                    RS++;

                    for (k = 0; k < totParameters; k++)
                    {
                        // A zero SD is written as the text "Infinity" instead of a number.
                        if (SD[k, i] == 0)
                            ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, "Infinity");
                        else
                            ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, SD[k,i]);
                        RS++;
                    }

                    ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, RValue[i]);
                    set_borders(RS, RESL_Temp, RS, RESL_Temp, bThin, false);


                    RS = FitStart + 1;


                    ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, YSample[j, i]);
                                        
                    // The name cell address becomes a formula reference, so the series name
                    // follows the cell.
                    SampleNam[j, i] = ExSheet.Name + "!" + GetColText(RESL_Temp) + RS.ToString();

                    RS++;

                    Val_YDrng[j, i] = ExSheet.Name + "!" + GetColText(RESL_Temp) + RS.ToString() + ":" + GetColText(RESL_Temp) + Convert.ToString(RS + totDpts[j] - 1);

                    for (k = 0; k < totDpts[j]; k++)
                    {
                        Cell_Format(RS, RESL_Temp, Convert.ToString(Yval[j,i,k]), false, Excel.XlHAlign.xlHAlignRight, false);
                        RS++;
                    }


                    RS = FitCurveStart + 1;
                            
                    // Helper headers are written one row up from the fit values, right of the
                    // sample's fit column.
                    RESL_Temp = Start + 1;


                    for (k = 0; k < totNREq[j]; k++)
                    {
                        ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, "n" + Convert.ToString(k+1));
                        RESL_Temp++;
                    }


                     for (k = 0; k < totIntegralEq[j]; k++)
                     {
                         ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, "I" + Convert.ToString(k+1));
                         RESL_Temp++;
                     }
                              
                    RS = FitCurveStart + 1;

                   // RESL_Temp is set back to the sample's fit column; the helper columns beyond
                   // it are filled inside the loop below.
                   RESL_Temp = Start;


                          ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).set_Value(Type.Missing, YSample[j, i] + " - fit"); 
                          
                          FitNam[j, i] = ExSheet.Name + "!" + GetColText(RESL_Temp) + RS.ToString();
                          
                            ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

                          RS++;

                          Val_Yrng[j, i] = ExSheet.Name + "!" + GetColText(RESL_Temp) + RS.ToString() + ":" + GetColText(RESL_Temp) + Convert.ToString(RS + NofLinePnts - 1);


                    for (k = 0; k < NofLinePnts; k++)
                    {

                        RESL_Temp = Start;

                        if ((totNREq[j] > 0)||(totIntegralEq[j] > 0))
                        {
                            // The x cell is read back from the sheet, so the x column of this data
                            // set must be written before this loop runs.
                            Xval_Temp = ExSheet.get_Range(ExSheet.Cells[RS, XCol], ExSheet.Cells[RS, XCol]).get_Value(Type.Missing);
                            EquationCalculation(j, i, false, 0);
                        }
                       
                        // Substring(1) drops the first character of Eq[j]; the equation is
                        // rewritten into a cell formula pointing at the x column, the parameter
                        // cells starting at row n, and the helper columns right of Start.
                        tempString = Replace_Eq_RangeValue(j, i, Eq[j].Substring(1), XCol, RS, Start, RESL_Temp, n, Start + 1, totNREq[j], totIntegralEq[j]);

                        ExSheet.get_Range(ExSheet.Cells[RS,RESL_Temp], ExSheet.Cells[RS,RESL_Temp]).Formula = tempString;       
                        
                        
                        RESL_Temp++;

                        // Helper columns for the "n" and "I" headers sit right of the fit column
                        // in the same order as their headers, so each formula lands under its own
                        // header.
                        for (z = 0; z < totNREq[j]; z++)
                        {
                            ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).Formula = XValue_NR[j];
                            RESL_Temp++;
                        }




                        for (z = 0; z < totIntegralEq[j]; z++)
                        {

                            ExSheet.get_Range(ExSheet.Cells[RS, RESL_Temp], ExSheet.Cells[RS, RESL_Temp]).Formula = Val_IntegralEq[j,z];
                            RESL_Temp++;

                        }

                        RS++;
                    }

                    // The bar moves from 40 to 80 by the share of samples written over all sets.
                    UserControl1.toolStripProgressBar1.Value = 40 + ((j * totSamples + i + 1) * 40 / (totSamples * totDataSets));
                    // RESL picks up the column after this sample's helper columns, so the next
                    // sample starts past them.
                    RESL = RESL_Temp;
                }
                           

                XCol = RESL + 1;
            }
          

            // Make Graph
            // **********************************
            LastCol = RESL_Temp;
            UserControl1.toolStripStatusLabel1.Text = "Plotting Data on Chart...";


            ExApp.Charts.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
         
            ExChart = ExApp.ActiveChart;
            ExChart.ChartType = Excel.XlChartType.xlXYScatter;
            // The chart is moved to its own sheet first; if Chart_Location is false it is moved
            // onto the data sheet at the end.
            ExChart.Location(Excel.XlChartLocation.xlLocationAsNewSheet, Type.Missing);
           
            flag = false; CSNext = 1;
            // Same naming scheme as the sheet: the first free "Graph-N" name is kept.
            do
            {
                try
                {
                    ExChart.Name = "Graph-" + CSNext;

                    flag = true;
                }
                catch (Exception ex)
                {
                }
                CSNext++;
            } while (flag == false);
                       
            flag = false;
            // Empties the new chart of the series Excel may add from the current selection; the
            // loop ends only when fetching series 1 throws because none are left.
            while (flag == false)
            {
                try
                {
                    Excel.Series series = (Excel.Series)ExChart.SeriesCollection(1); series.Delete();
                }
                catch (Exception ex)
                {
                    flag = true;
                }
            }


            Excel.SeriesCollection sc = (Excel.SeriesCollection)ExChart.SeriesCollection(Type.Missing);
            j = 0;

            
            for (k = 0; k < totDataSets; k++)
            {
                for (i = 0; i < totSamples; i++)
                {
                    Excel.Series ExSeries = sc.NewSeries();


                    // An empty address falls back to a fixed name, as an "=" reference would be
                    // invalid.
                    if (SampleNam[k, i] == "") ExSeries.Name = "Sample";
                    else ExSeries.Name = "=" + SampleNam[k, i];

                    ExSeries.XValues = "=" + Val_XDrng[k];
                    ExSeries.Values = "=" + Val_YDrng[k, i];
                    ExSeries.MarkerStyle = Excel.XlMarkerStyle.xlMarkerStyleNone;
                    ExSeries.Border.LineStyle = Excel.XlLineStyle.xlContinuous;
                    // Data series are drawn as markers only, without a connecting line.
                    ExSeries.Format.Line.Visible = MsoTriState.msoFalse;

                    // Style arrays hold 8 entries, so styles cycle every 8 series; j runs on
                    // across data sets rather than restarting per set.
                    if(j>=Option_UserControl.maxSeriesSymbols)
                        j=0;

                    ExSeries.MarkerStyle = Option_UserControl.MarkerStyle[j];
                    ExSeries.MarkerSize = Option_UserControl.MarkerSize[j];

                    if (Option_UserControl.MarkerFill[j]  == 1)
                    {
                        ExSeries.MarkerBackgroundColor = System.Drawing.ColorTranslator.ToOle(Option_UserControl.MarkerFillColor[j]);
                    }
                    else ExSeries.Format.Fill.Visible = MsoTriState.msoFalse;

                    ExSeries.MarkerForegroundColor = System.Drawing.ColorTranslator.ToOle(Option_UserControl.MarkerLineColor[j]);

                    j++;
                }


            }

            UserControl1.toolStripProgressBar1.Value = 90;
            
            j = 0;
            for (k = 0; k < totDataSets; k++)
            {
                for (i = 0; i < totSamples; i++)
                {
                    Excel.Series ExSeries = sc.NewSeries();

                    if (FitNam[k, i] == "") ExSeries.Name = "Sample - fit";
                    else ExSeries.Name = "=" + FitNam[k, i];

                    ExSeries.XValues = "=" + Val_Xrng[k];
                    ExSeries.Values = "=" + Val_Yrng[k, i];

                    // Fit series are drawn as lines with no markers.
                    ExSeries.MarkerStyle = Excel.XlMarkerStyle.xlMarkerStyleNone;

                    // Same 8-entry wrap as the data series, so a fit line takes the style index
                    // its data series had.
                    if (j >= Option_UserControl.maxSeriesSymbols)
                        j = 0;

                    ExSeries.Border.LineStyle = Option_UserControl.LineStyle[j];
                    ExSeries.Border.Color = System.Drawing.ColorTranslator.ToOle(Option_UserControl.LineColor[j]);
                    ExSeries.Format.Line.Weight = Convert.ToSingle(Option_UserControl.LineWeight[j]);


                    // Each fit series' legend entry is deleted at a fixed index,
                    // totDataSets*totSamples+1, the first fit entry after the data entries.
                    ExChart.Legend.LegendEntries(totDataSets*totSamples+1).Delete();

                    j++;
                }
            }

            UserControl1.toolStripProgressBar1.Value = 95;

            ExChart.HasTitle = true;
            ExChart.ChartTitle.get_Characters(Type.Missing, Type.Missing).Text = cChartTitle;

            Excel.Axis valueAxis = (Excel.Axis)ExChart.Axes(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary);
            valueAxis.HasTitle = true;
            valueAxis.AxisTitle.get_Characters(Type.Missing, Type.Missing).Text = "X axis";

            Excel.Axis yAxis = (Excel.Axis)ExChart.Axes(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary);
            yAxis.HasTitle = true;
            yAxis.AxisTitle.get_Characters(Type.Missing, Type.Missing).Text = "Y axis";

            ExChart.PlotArea.Border.LineStyle = Excel.XlLineStyle.xlLineStyleNone;
            ExChart.PlotArea.Interior.ColorIndex = Excel.XlColorIndex.xlColorIndexNone;
            valueAxis.HasMajorGridlines = false;
            valueAxis.HasMinorGridlines = false;


            // The chart area is selected before the gridline change that follows.
            ExChart.ChartArea.Select();

            ExChart.Axes(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary).MajorGridlines.Delete();


            ExChart.Legend.Format.Line.Visible = MsoTriState.msoTrue;
                        
            if (!Properties.Settings.Default.Chart_Location)
            {
                String objName = ExChart.Location(Excel.XlChartLocation.xlLocationAsObject, ExSheet.Name).Name;
                // The Location result name includes the sheet name and a separator; those are
                // stripped to match the shape's own name.
                objName = objName.Substring(ExSheet.Name.Length + 1);
                // The embedded chart is placed in row 2 just right of the last column written.
                Excel.Range addOut = ExSheet.get_Range(ExSheet.Cells[2, LastCol + 1], ExSheet.Cells[2, LastCol + 1]);

                foreach (Excel.Shape shape in ExSheet.Shapes)
                {
                    if (shape.Name == objName)
                    {
                        shape.Left = Convert.ToSingle(addOut.Left);
                        shape.Top = Convert.ToSingle(addOut.Top);
                        shape.Width = 300;
                        shape.Height = 300;
                    }
                }
            }


            // Resets the progress display once the report is done.
            UserControl1.toolStripProgressBar1.Value = 0;
            UserControl1.toolStripStatusLabel1.Text = "Idle";
        }

       
    }
}
