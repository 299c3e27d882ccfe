/*
 * Builds the report for a finished fit. It adds a worksheet and writes each data set into a block
 * of columns: parameters, standard deviations, R^2, weights, the original data, and a grid of live
 * fit-curve formulas. It then draws a scatter chart from those cells. The sheet pass records cell
 * references in local arrays (x and y data ranges, sample and fit name cells), and the chart pass
 * builds every series from them, so the sheet must be complete before the chart is made. All
 * inputs come from static fields of Fitting, and progress is shown on UserControl1's status strip.
 */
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
        /// Takes no arguments and reads everything from the class's static fields, so those fields
        /// must already hold the results of a fit. The sheet and chart it creates are left in
        /// ExSheet and ExChart.
        /// </summary>
        public static void ReportResult()
        {

            // The counters are reused. i first counts sheet names and later indexes samples. j
            // indexes data sets in the sheet pass but marker and line style slots in the chart
            // pass.
            int i, j, z, k, n, curRow, nextCol, curCol, XCol, LastCol, graphNum, paraTitleRow, FitStart, FitCurveStart, sampleCol;
            bool flag = false;
            string tempString;
            // Val_Xrng and Val_Yrng hold the fit-curve x and y ranges, and Val_XDrng and Val_YDrng
            // the original data ranges, as Sheet!A1:A9 style text. The D arrays are sized by
            // maxGlobalSet and maxYSample but indexed by data set and sample, so totDataSets and
            // totSamples must not exceed those sizes.
            string[] Val_Xrng = new string[totDataSets];
            string[,] Val_Yrng = new string[totDataSets, totSamples];
            string[] Val_XDrng = new string[maxGlobalSet];
            string[,] Val_YDrng = new string[maxGlobalSet, maxYSample];
            // SampleNam and FitNam hold single-cell references to the header cells whose text
            // becomes each chart series name.
            string[,] SampleNam = new string[maxGlobalSet, maxYSample];
            string[,] FitNam = new string[maxGlobalSet, maxYSample];

            

            // The added sheet becomes the active one, which the next line relies on to get its
            // reference.
            ExApp.ActiveWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);  //Add New Sheet ( Xl::ActiveWorkbook.Worksheets.Add() )
           
            ExSheet = ExApp.ActiveWorkbook.ActiveSheet;                                                   //Get Reference of Active Sheet
            
            // Set Active Sheet Name
            // ***********************************      
            string SheetName;
            i = 1;
            // Assigning a name already used in the workbook throws, so the loop tries FitData1,
            // FitData2 and so on until one is accepted. For example, with FitData1 and FitData2
            // taken, the sheet becomes FitData3.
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


            // XCol is the column of generated x values that the fit formulas reference. For the
            // first block curCol is 1, so XCol is 2, and every block's x column sits one right of
            // its label column.
            nextCol = 1; XCol = nextCol + 1; curCol = 1;
            for (j = 0; j < totDataSets; j++)
            {
                // nextCol holds the next free column; each data set starts its block there.
                curCol = nextCol;


                // Row 1 is made tall and wrapping because row 1 of each sample column holds the
                // full equation text.
                ExSheet.get_Range(ExSheet.Cells[1, curCol], ExSheet.Cells[1, curCol]).EntireColumn.ColumnWidth = 15;
                ExSheet.get_Range(ExSheet.Cells[1, curCol], ExSheet.Cells[1, curCol]).RowHeight = 50;
                ExSheet.get_Range(ExSheet.Cells[1, curCol], ExSheet.Cells[1, curCol]).WrapText = true;

                ExSheet.get_Range(ExSheet.Cells[1, curCol + 1], ExSheet.Cells[1, curCol + 1]).EntireColumn.ColumnWidth = 10;


                for (k = 0; k < totSamples; k++)
                    ExSheet.get_Range(ExSheet.Cells[1, curCol + 2 + k], ExSheet.Cells[1, curCol + 2 + k]).EntireColumn.ColumnWidth = 18;

                
                
                curRow = 2;

                // paraTitleRow is the row of the parameter header; the sample name goes on that
                // row above its parameter values.
                paraTitleRow = curRow;
                // With totParameters = 3, the labels fall on row 2 (values in rows 3-5), row 6
                // (SDs in rows 7-9) and row 10 (R^2). The value columns below use the same
                // offsets, so both must change together.
                Cell_Format(curRow, curCol, "Parameter Values", true, Excel.XlHAlign.xlHAlignLeft, true);

                curRow += totParameters + 1;
                Cell_Format(curRow, curCol, "Standard Deviations (SDs)", true, Excel.XlHAlign.xlHAlignLeft, true);

                curRow += totParameters + 1;
                Cell_Format(curRow, curCol, "Correlation Coefficient (R^2)", true, Excel.XlHAlign.xlHAlignLeft, true);
           
                curRow++;
                 // FitStart marks the original-data block. The x column and the sample columns put
                 // their headers at FitStart + 1 and their data from FitStart + 2, level with the
                 // weights, so each row holds one data point across all columns.
                 FitStart = curRow;
                Cell_Format(curRow, curCol, "Original Data Values: ", true, Excel.XlHAlign.xlHAlignLeft, true);

                        curRow++;
                        Cell_Format(curRow, curCol, "Weight", true, Excel.XlHAlign.xlHAlignCenter, false);
                        curRow++;

                        for (k = 0; k < totDpts[j]; k++)
                        {
                            Cell_Format(curRow, curCol, Convert.ToString(Wt[j,k]), false, Excel.XlHAlign.xlHAlignRight, false);
                            curRow++;
                        }      
                                
                // Two rows are skipped after the weights. FitCurveStart is reused by the x column
                // and every sample column, which put their headers at FitCurveStart + 1.
                curRow+=2;
                FitCurveStart = curRow;

                Cell_Format(curRow, curCol, "Fit-Curve Values: ", true, Excel.XlHAlign.xlHAlignLeft, true);

                curRow += 2;
                
                
                // Numbers the fit-curve points 1 to NofLinePnts from FitCurveStart + 2, level with
                // the generated x values and the fit formulas.
                for (k = 0; k < NofLinePnts; k++)
                {
                    Cell_Format(curRow, curCol, Convert.ToString(k+1), false, Excel.XlHAlign.xlHAlignRight, false);
                    curRow++;
                }
               

               // From here curCol is the block's second column, which holds the equation label,
               // the parameter and SD names and both x columns; it equals XCol for this block.
               curRow = 1;
               curCol = curCol + 1;

               set_borders(curRow, curCol, curRow, curCol+1, bThin,true);
               Cell_Format(curRow, curCol, "Equation", false, Excel.XlHAlign.xlHAlignLeft, false);
               
               curRow = paraTitleRow + 1;

               // Each border call spans this column plus totSamples columns to its right, framing
               // the names and one value column per sample.
               set_borders(curRow, curCol, curRow + totParameters-1, curCol + totSamples, bThin,true);
               for (k = 0; k < totParameters; k++)
               {
                   Cell_Format(curRow, curCol, "p" + Convert.ToString(k + 1), false, Excel.XlHAlign.xlHAlignCenter, false);
                   curRow++;
               }

               curRow++;

               set_borders(curRow, curCol, curRow + totParameters-1, curCol + totSamples, bThin,true);
               for (k = 0; k < totParameters; k++)
               {
                   Cell_Format(curRow, curCol, "SD" + Convert.ToString(k + 1), false, Excel.XlHAlign.xlHAlignCenter, false);
                   curRow++;
               }


                curRow = FitStart + 1;

                set_borders(curRow, curCol, curRow + totDpts[j], curCol + totSamples, bThin,true);
                Cell_Format(curRow, curCol, "x1 Data", false, Excel.XlHAlign.xlHAlignCenter, false);
                curRow++;
                // The range covers the totDpts[j] x values written next. For example, starting at
                // row 13 with 5 points, it ends at row 17 (13 + 5 - 1). The data series take their
                // x values from it.
                Val_XDrng[j] = ExSheet.Name + "!" + GetColText(curCol) + curRow.ToString() + ":" + GetColText(curCol) + Convert.ToString(curRow + totDpts[j] - 1);

                for (k = 0; k < totDpts[j]; k++)
                {
                    Cell_Format(curRow, curCol, Convert.ToString(Xval[j,k]), false, Excel.XlHAlign.xlHAlignRight, false);
                    curRow++;
                }


                curRow = FitCurveStart + 1;

                set_borders(curRow, curCol, curRow + NofLinePnts, curCol + totSamples, bThin,true);
                Cell_Format(curRow, curCol, "x1", false, Excel.XlHAlign.xlHAlignCenter, false);
                curRow++;
                // Val_Xrng spans the NofLinePnts generated x values and supplies the fit series' x
                // values.
                Val_Xrng[j] = ExSheet.Name + "!" + GetColText(curCol) + curRow.ToString() + ":" + GetColText(curCol) + Convert.ToString(curRow + NofLinePnts - 1);

                for (k = 0; k < NofLinePnts; k++)
                {
                    // Points are spaced from minX[j] in steps of (maxX - minX) / NofLinePnts, so
                    // the last one falls one step below maxX. For example, minX 0, maxX 10 and 5
                    // points give 0, 2, 4, 6, 8.
                    ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, minX[j] + ((maxX[j] - minX[j]) / NofLinePnts * k));
                    curRow++;
                }

                           
                curCol++;

                // Each sample gets a column sampleCol holding the equation text, parameters, SDs,
                // R^2, original y data and fit formulas. It is followed by totNREq[j] plus
                // totIntegralEq[j] helper columns that its fit formulas use.
                for (i = 0; i < totSamples; i++)
                {
                    sampleCol = curCol;

                    curRow = 1;
                    ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, Eq[j]);


                    curRow = paraTitleRow;
                    ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, YSample[j, i]);
                    ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    curRow++;          
                    // n is the row of the first parameter value; the fit formulas use it to reach
                    // the parameter cells of this column.
                    n = curRow;                    
  
                    for (k = 0; k < totParameters; k++)
                    {
                        ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, P[k,i]);
                        curRow++;
                    }

                   

                    // Skipping one row passes the SD header and lands on the first SD row.
                    curRow++;

                    for (k = 0; k < totParameters; k++)
                    {
                        // A standard deviation of exactly zero is written as the text Infinity
                        // instead of a number.
                        if (SD[k, i] == 0)
                            ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, "Infinity");
                        else
                            ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, SD[k,i]);
                        curRow++;
                    }

                    // After the SD loop, curRow is the R^2 label row (row 10 with three
                    // parameters); only this cell gets a border.
                    ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, RValue[i]);
                    set_borders(curRow, curCol, curRow, curCol, bThin, false);


                    curRow = FitStart + 1;


                    ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, YSample[j, i]);
                                        
                    // The series name is later linked to this cell with a leading =, so the legend
                    // follows any edit to the sample header.
                    SampleNam[j, i] = ExSheet.Name + "!" + GetColText(curCol) + curRow.ToString();

                    curRow++;

                    // Val_YDrng lines up row for row with Val_XDrng, since both start at FitStart
                    // + 2 and span totDpts[j] rows.
                    Val_YDrng[j, i] = ExSheet.Name + "!" + GetColText(curCol) + curRow.ToString() + ":" + GetColText(curCol) + Convert.ToString(curRow + totDpts[j] - 1);

                    for (k = 0; k < totDpts[j]; k++)
                    {
                        Cell_Format(curRow, curCol, Convert.ToString(Yval[j,i,k]), false, Excel.XlHAlign.xlHAlignRight, false);
                        curRow++;
                    }


                    curRow = FitCurveStart + 1;
                            
                    curCol = sampleCol + 1;


                    // Helper headers n1, n2, and so on, then I1, I2, and so on, go right of the
                    // fit column. With one of each, n1 lands in sampleCol + 1 and I1 in sampleCol
                    // + 2.
                    for (k = 0; k < totNREq[j]; k++)
                    {
                        ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, "n" + Convert.ToString(k+1));
                        curCol++;
                    }


                     for (k = 0; k < totIntegralEq[j]; k++)
                     {
                         ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, "I" + Convert.ToString(k+1));
                         curCol++;
                     }
                              
                    curRow = FitCurveStart + 1;

                   // curCol is set back to the sample's fit column; the helper columns beyond
                   // it are filled inside the loop below.
                   curCol = sampleCol;


                          // The fit header is the sample name followed by " - fit", and FitNam
                          // points at it for the fit series name.
                          ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).set_Value(Type.Missing, YSample[j, i] + " - fit"); 
                          
                          FitNam[j, i] = ExSheet.Name + "!" + GetColText(curCol) + curRow.ToString();
                          
                            ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

                          curRow++;

                          // Val_Yrng covers the NofLinePnts formula rows level with the generated
                          // x values in XCol.
                          Val_Yrng[j, i] = ExSheet.Name + "!" + GetColText(curCol) + curRow.ToString() + ":" + GetColText(curCol) + Convert.ToString(curRow + NofLinePnts - 1);


                    for (k = 0; k < NofLinePnts; k++)
                    {

                        // curCol is reset on every row because writing the helper formulas moves
                        // it right.
                        curCol = sampleCol;

                        // Only when the data set has helper equations is the row's x value read
                        // into Xval_Temp and EquationCalculation run. This happens before
                        // XValue_NR[j] and Val_IntegralEq[j, z] are written into this row.
                        if ((totNREq[j] > 0)||(totIntegralEq[j] > 0))
                        {
                            Xval_Temp = ExSheet.get_Range(ExSheet.Cells[curRow, XCol], ExSheet.Cells[curRow, XCol]).get_Value(Type.Missing);
                            EquationCalculation(j, i, false, 0);
                        }
                       
                        // Substring(1) drops the first character of Eq[j]; the equation is
                        // rewritten into a cell formula pointing at the x column, the parameter
                        // cells starting at row n, and the helper columns right of sampleCol.
                        tempString = Replace_Eq_RangeValue(j, i, Eq[j].Substring(1), XCol, curRow, sampleCol, curCol, n, sampleCol + 1, totNREq[j], totIntegralEq[j]);

                        // A formula rather than a value is stored, so the fit cells recalculate
                        // when the parameter or x cells they reference change.
                        ExSheet.get_Range(ExSheet.Cells[curRow,curCol], ExSheet.Cells[curRow,curCol]).Formula = tempString;       
                        
                        
                        curCol++;

                        // Every n helper cell in a row gets the same formula text XValue_NR[j],
                        // whatever z is, while each integral column takes its own
                        // Val_IntegralEq[j, z].
                        for (z = 0; z < totNREq[j]; z++)
                        {
                            ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).Formula = XValue_NR[j];
                            curCol++;
                        }




                        for (z = 0; z < totIntegralEq[j]; z++)
                        {

                            ExSheet.get_Range(ExSheet.Cells[curRow, curCol], ExSheet.Cells[curRow, curCol]).Formula = Val_IntegralEq[j,z];
                            curCol++;

                        }

                        // After the last row, curCol sits one past the last helper column, which
                        // becomes nextCol for the next sample.
                        curRow++;
                    }

                    // The bar moves from 40 to 80 by the share of samples written over all sets.
                    UserControl1.toolStripProgressBar1.Value = 40 + ((j * totSamples + i + 1) * 40 / (totSamples * totDataSets));
                    // nextCol picks up the column after this sample's helper columns, so the next
                    // sample starts past them.
                    nextCol = curCol;
                }
                           

                // The next block starts at nextCol, so its x column is one to its right, as XCol =
                // 2 was for the first block.
                XCol = nextCol + 1;
            }
          

            // Make Graph
            // **********************************
            LastCol = curCol;
            // LastCol is the column after the last sample's helper columns; an embedded chart is
            // later placed one column right of it.
            UserControl1.toolStripStatusLabel1.Text = "Plotting Data on Chart...";


            ExApp.Charts.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
         
            ExChart = ExApp.ActiveChart;
            ExChart.ChartType = Excel.XlChartType.xlXYScatter;
            // The chart first goes to its own chart sheet and may be moved onto the FitData sheet
            // at the end.
            ExChart.Location(Excel.XlChartLocation.xlLocationAsNewSheet, Type.Missing);
           
            flag = false; graphNum = 1;
            // As with the sheet, naming retries Graph-1, Graph-2 and so on until Excel accepts a
            // name not already in use.
            do
            {
                try
                {
                    ExChart.Name = "Graph-" + graphNum;

                    flag = true;
                }
                catch (Exception ex)
                {
                }
                graphNum++;
            } while (flag == false);
                       
            flag = false;
            // Deletes the first series until SeriesCollection(1) throws because none is left, so
            // the chart holds only the series added below.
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

            
            // Adds one data series per data set and sample, in the same order the fit series use
            // later. j cycles the user's style slots and wraps at maxSeriesSymbols: with 4 slots
            // and 6 series the slots used are 0, 1, 2, 3, 0, 1.
            for (k = 0; k < totDataSets; k++)
            {
                for (i = 0; i < totSamples; i++)
                {
                    Excel.Series ExSeries = sc.NewSeries();


                    if (SampleNam[k, i] == "") ExSeries.Name = "Sample";
                    else ExSeries.Name = "=" + SampleNam[k, i];

                    ExSeries.XValues = "=" + Val_XDrng[k];
                    ExSeries.Values = "=" + Val_YDrng[k, i];
                    ExSeries.MarkerStyle = Excel.XlMarkerStyle.xlMarkerStyleNone;
                    ExSeries.Border.LineStyle = Excel.XlLineStyle.xlContinuous;
                    // The connecting line is hidden so the data show as markers only; the marker
                    // style set above is replaced by slot j's style below.
                    ExSeries.Format.Line.Visible = MsoTriState.msoFalse;

                    if(j>=Option_UserControl.maxSeriesSymbols)
                        j=0;

                    ExSeries.MarkerStyle = Option_UserControl.MarkerStyle[j];
                    ExSeries.MarkerSize = Option_UserControl.MarkerSize[j];

                    // A MarkerFill flag of 1 fills markers with the chosen colour; any other value
                    // hides the fill, leaving outlined markers.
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
            
            // j restarts at 0 so each fit series takes the same slot index as its data series,
            // pairing each line with its markers.
            j = 0;
            for (k = 0; k < totDataSets; k++)
            {
                for (i = 0; i < totSamples; i++)
                {
                    // Each fit series is appended after all existing ones. With 2 data sets of 3
                    // samples there are 6 data entries, so every new fit entry is number 7 and is
                    // deleted there, leaving only data series in the legend.
                    Excel.Series ExSeries = sc.NewSeries();

                    if (FitNam[k, i] == "") ExSeries.Name = "Sample - fit";
                    else ExSeries.Name = "=" + FitNam[k, i];

                    ExSeries.XValues = "=" + Val_Xrng[k];
                    ExSeries.Values = "=" + Val_Yrng[k, i];

                    // Fit series show lines only, drawn with slot j's line style, colour and
                    // weight.
                    ExSeries.MarkerStyle = Excel.XlMarkerStyle.xlMarkerStyleNone;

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

            // The chart title comes from cChartTitle; the axis titles are fixed text.
            ExChart.HasTitle = true;
            ExChart.ChartTitle.get_Characters(Type.Missing, Type.Missing).Text = cChartTitle;

            Excel.Axis xAxis = (Excel.Axis)ExChart.Axes(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary);
            xAxis.HasTitle = true;
            xAxis.AxisTitle.get_Characters(Type.Missing, Type.Missing).Text = "X axis";

            Excel.Axis yAxis = (Excel.Axis)ExChart.Axes(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary);
            yAxis.HasTitle = true;
            yAxis.AxisTitle.get_Characters(Type.Missing, Type.Missing).Text = "Y axis";

            // Clears the plot area's border and fill, then removes the x-axis major and minor
            // gridlines here and the value-axis major gridlines below.
            ExChart.PlotArea.Border.LineStyle = Excel.XlLineStyle.xlLineStyleNone;
            ExChart.PlotArea.Interior.ColorIndex = Excel.XlColorIndex.xlColorIndexNone;
            xAxis.HasMajorGridlines = false;
            xAxis.HasMinorGridlines = false;


            ExChart.ChartArea.Select();

            ExChart.Axes(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary).MajorGridlines.Delete();


            ExChart.Legend.Format.Line.Visible = MsoTriState.msoTrue;
                        
            // When the Chart_Location setting is false, the chart is moved as an embedded object
            // onto the FitData sheet.
            if (!Properties.Settings.Default.Chart_Location)
            {
                String objName = ExChart.Location(Excel.XlChartLocation.xlLocationAsObject, ExSheet.Name).Name;
                // The returned name begins with the sheet name and one separator character;
                // dropping them leaves a name that can match the sheet's shapes.
                objName = objName.Substring(ExSheet.Name.Length + 1);
                // The chart's corner goes at row 2, one column right of LastCol, leaving an empty
                // column between the data and the chart.
                Excel.Range chartCell = ExSheet.get_Range(ExSheet.Cells[2, LastCol + 1], ExSheet.Cells[2, LastCol + 1]);

                // Every shape with the matching name is moved to that cell's corner and sized to
                // 300 by 300 points.
                foreach (Excel.Shape shape in ExSheet.Shapes)
                {
                    if (shape.Name == objName)
                    {
                        shape.Left = Convert.ToSingle(chartCell.Left);
                        shape.Top = Convert.ToSingle(chartCell.Top);
                        shape.Width = 300;
                        shape.Height = 300;
                    }
                }
            }


            // Resets the status strip once the report is done.
            UserControl1.toolStripProgressBar1.Value = 0;
            UserControl1.toolStripStatusLabel1.Text = "Idle";
        }

       
    }
}
