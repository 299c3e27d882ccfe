#pragma warning disable 1591

namespace CurveFitter_ExcelAddIn
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;
    using Office = Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;

    public partial class Fitting
    {
        /// <summary>
        /// Copies the eight built-in examples into the shared tables, each example into its own
        /// row. The row is the first index, so Example 1 lands in row 0 and Example 8 in row 7.
        /// Every table is filled by its own loop of up to cMaxCnt entries. Each loop ends, without
        /// any message, at the first index where reading the source or writing the destination
        /// throws. The destination tables therefore need a first dimension of at least 8.
        /// eq_Example, x_Example and y_Example also need a third dimension of at least 6, because
        /// Example 8 writes slots 4 and 5. Nothing here clears a table first, so any cell past the
        /// point where a copy stopped keeps the value it held before the call.
        /// </summary>
        public static void Initialize_Tutorial_Variables()
        {
            #region // To get the right equation form details, the List of examples: & lots of Memory Storage Variables

            #region // Example 1:
            // Row index into the first dimension of every destination table. It is only ever
            // increased, once before each example after the first, so each example's loops must
            // stay after the increment that selects their row.
            int iCnt_Example = 0; // Set the index to zero
            // Declared outside the loops so that every catch block can force it to cMaxCnt and end
            // its loop.
            int iInitializationCnt = 0; // Counter for variables

            // The counter is shared by every loop below and reset to zero at the start of each, so
            // a loop that ended early through its catch has no effect on the next one. The early
            // exit depends on the increment adding one to cMaxCnt, so cMaxCnt has to stay below
            // int.MaxValue. At zero or below, no loop runs and nothing is copied.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // The catch is the only way a short source ends this loop. Reading past the end of
                // DataPnts_Example_1 throws, the catch sets the counter to cMaxCnt, and the for
                // increment then takes it to cMaxCnt + 1, which fails the test. For instance, with
                // cMaxCnt at 100 and a source of 12 entries, indices 0 to 11 are copied and index
                // 12 throws. The counter goes to 100 and then 101, and columns 12 to 99 of row 0
                // are left as they were. The same throw ends the loop if the source is null, which
                // stops it at index 0 with nothing copied. It also ends the loop if the
                // destination row is shorter than the source. None of these cases can be told
                // apart from a source that is simply short. An entry that holds null or zero is
                // copied like any other and does not stop the loop; only an exception does.
                try { DataPnts_Example[iCnt_Example, iInitializationCnt] = DataPnts_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Col_Wd_Example is copied independently of DataPnts_Example, so its length in row 0
            // is set by Col_Wd_Example_1 alone. No count here ties the number of widths to the
            // number of data points.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // The try wraps both the read from Col_Wd_Example_1 and the store into
                // Col_Wd_Example, so the cell at the index that throws is never written, and only
                // columns 0 to i-1 of row 0 get new values. For instance, with Col_Wd_Example_1
                // holding 3 entries and cMaxCnt above 3, columns 0, 1 and 2 are written and the
                // read at index 3 throws. The catch then sets the counter to cMaxCnt, and the loop
                // exits with it at cMaxCnt + 1.
                try { Col_Wd_Example[iCnt_Example, iInitializationCnt] = Col_Wd_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Titles for Example 1. When Title_Example_1 holds fewer than cMaxCnt entries, the
            // loop reads one past its end, throws, and stops there.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // The catch takes every Exception, not one chosen type, so any failure of the read
                // or the store ends this loop at that index. The titles already copied into row 0
                // stay in place. Nothing is rethrown, so no failure in this method ever reaches
                // the caller.
                try { Title_Example[iCnt_Example, iInitializationCnt] = Title_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Title_Row_Example and Title_Col_Example are filled by separate loops, so each stops
            // at the end of its own source. Nothing here checks that Title_Row_Example_1 and
            // Title_Col_Example_1 have the same number of entries. If they differ, row 0 of the
            // two tables ends at different columns.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // While this block runs, iCnt_Example stays at 0, so the i-th entry of
                // Title_Row_Example_1 goes to Title_Row_Example[0, i]. The copy stops when the
                // source runs out or when the destination row is narrower than the source,
                // whichever comes first.
                try { Title_Row_Example[iCnt_Example, iInitializationCnt] = Title_Row_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // This initializer resets the counter to 0, although the loop above left it at either
            // cMaxCnt or cMaxCnt + 1. The two ways that loop can end therefore make no difference
            // to this one.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Col_Example[iCnt_Example, iInitializationCnt] = Title_Col_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Border ranges copy into row 0 like the rest. A source longer than cMaxCnt is cut at
            // cMaxCnt entries, because the loop test ends the copy before the source runs out.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // If Border_Rg_Example's second dimension is smaller than the number of entries in
                // Border_Rg_Example_1, the store at the first column past that dimension throws.
                // The catch ends the loop there, and the rest of the source is not copied into row
                // 0.
                try { Border_Rg_Example[iCnt_Example, iInitializationCnt] = Border_Rg_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // The Eq_Data, x_Data and y_Data row and column tables below follow the same rule as
            // the title pair. Each table stops at the end of its own source, independent of its
            // partner.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Eq_Data_Row_Example and Eq_Data_Col_Example take two indices, example row then
                // element, like the title tables. Only eq_Example, x_Example and y_Example carry a
                // third slot index.
                try { Eq_Data_Row_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Row_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Col_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Col_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // For instance, if x_Data_Row_Example_1 has 4 entries and x_Data_Col_Example_1 has
                // 6, this loop refreshes columns 0 to 3 of row 0 in x_Data_Row_Example. The next
                // loop refreshes columns 0 to 5 of row 0 in x_Data_Col_Example.
                try { x_Data_Row_Example[iCnt_Example, iInitializationCnt] = x_Data_Row_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Col_Example[iCnt_Example, iInitializationCnt] = x_Data_Col_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // The y pair follows the same rule as the x pair above: row 0 of each y table
                // tracks the length of its own source. No loop compares the x and y lengths, so
                // the x_Data and y_Data sources are copied as they stand, whatever their relative
                // sizes.
                try { y_Data_Row_Example[iCnt_Example, iInitializationCnt] = y_Data_Row_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // This is the last of the twelve two-dimensional tables for Example 1. Every
                // example block goes through the same twelve in the same order, from
                // DataPnts_Example to y_Data_Col_Example, and then fills the slot tables.
                try { y_Data_Col_Example[iCnt_Example, iInitializationCnt] = y_Data_Col_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // The third index of eq_Example picks the slot: eq1 goes to slot 0, eq2 to slot 1, and
            // so on, one less than the digit after "eq". Example 1 writes only slots 0 to 3, so
            // slots 4 and 5 of row 0 keep their previous contents.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // The slot index is a literal written into each statement, so every slot has its
                // own loop with its own constant. The middle index is the element index, so the
                // i-th entry of eq1_Example_1 lands at eq_Example[0, i, 0], and the middle
                // dimension must reach at least as far as the longest source that should be copied
                // in full.
                try { eq_Example[iCnt_Example, iInitializationCnt, 0] = eq1_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // eq2_Example_1 is copied only after the slot 0 loop has finished or stopped. A
                // short or failing eq1 source therefore does not change how much of eq2 reaches
                // slot 1 of row 0.
                try { eq_Example[iCnt_Example, iInitializationCnt, 1] = eq2_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 2] = eq3_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Slot 3 is the last eq slot that Example 1 writes, so eq_Example's third
                // dimension must be at least 4 for this copy to happen. With only 3, this store
                // would throw at index 0, and slot 3 of row 0 would keep its previous contents
                // while slots 0 to 2 were still filled.
                try { eq_Example[iCnt_Example, iInitializationCnt, 3] = eq4_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // x_Example uses the same slot rule as eq_Example, x1 to slot 0 through x4 to slot 3.
            // Each slot stops at its own source's end.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x1_Example_1[i] goes to x_Example[0, i, 0]. When x_Example's middle dimension is
                // shorter than x1_Example_1, the store throws at the first index past that
                // dimension, the catch ends the loop, and the remaining source entries are left
                // uncopied.
                try { x_Example[iCnt_Example, iInitializationCnt, 0] = x1_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 1] = x2_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x3_Example_1 fills slot 2 of row 0. It runs whatever became of the x1 and x2
                // copies, because each loop starts again from index 0 of its own source.
                try { x_Example[iCnt_Example, iInitializationCnt, 2] = x3_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // After this loop, row 0 of x_Example holds up to four parallel sequences in slots
                // 0 to 3, each as long as its own source allowed.
                try { x_Example[iCnt_Example, iInitializationCnt, 3] = x4_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // y_Example follows the same slot rule. y_Example[0, i, k] and x_Example[0, i, k] come
            // from separate loops, so their lengths in a slot match only if the matching y and x
            // sources have the same length.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // y1_Example_1[i] lands at y_Example[0, i, 0], the same coordinates that
                // x1_Example_1[i] took in x_Example. A reader can therefore pair the two tables
                // cell for cell, up to the index where both sources reached.
                try { y_Example[iCnt_Example, iInitializationCnt, 0] = y1_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 1] = y2_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 2] = y3_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // This loop completes the Example 1 block. Every table has had row 0 refreshed as
                // far as its source reached, and the counter's exit value is dropped by the reset
                // in the next loop.
                try { y_Example[iCnt_Example, iInitializationCnt, 3] = y4_Example_1[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }
            #endregion

            #region // Example 2:
            // Example 2 writes row 1. Moving this increment below any of the loops that follow
            // would send that loop's data into row 0, overwriting what Example 1 just placed
            // there.
            iCnt_Example++; // Increment the index to one

            // Row 1 of DataPnts_Example. If the destination's first dimension were below 2, the
            // first write would throw and the catch would end the loop at index 0. Example 2 would
            // then be skipped in this table without a message.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Every write in this block goes to row 1, and because iCnt_Example only ever
                // grows, row 0 is not touched again. If DataPnts_Example_2 is shorter than
                // DataPnts_Example_1, the columns past its end in row 1 keep their earlier values;
                // row 0 is unaffected.
                try { DataPnts_Example[iCnt_Example, iInitializationCnt] = DataPnts_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // For instance, with Col_Wd_Example_2 holding 5 entries and cMaxCnt above 5,
                // columns 0 to 4 of row 1 are written. The read at index 5 throws, and the loop
                // exits with the counter at cMaxCnt + 1.
                try { Col_Wd_Example[iCnt_Example, iInitializationCnt] = Col_Wd_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Title_Example_2 goes to row 1 of Title_Example. No step checks that it has as
                // many entries as Title_Example_1, so the two rows can end at different columns.
                try { Title_Example[iCnt_Example, iInitializationCnt] = Title_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Row_Example[iCnt_Example, iInitializationCnt] = Title_Row_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Col_Example[iCnt_Example, iInitializationCnt] = Title_Col_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Border_Rg_Example_2 is read from index 0 upward. If the first read already
                // throws, all of row 1 in Border_Rg_Example stays as it was, and the remaining
                // loops of this block still run.
                try { Border_Rg_Example[iCnt_Example, iInitializationCnt] = Border_Rg_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Row 1 of Eq_Data_Row_Example is written only from Eq_Data_Row_Example_2, and no
                // loop in this block reads back from row 0. The examples depend on each other only
                // in that they share the same destination tables.
                try { Eq_Data_Row_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Row_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Col_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Col_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Row_Example[iCnt_Example, iInitializationCnt] = x_Data_Row_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Col_Example[iCnt_Example, iInitializationCnt] = x_Data_Col_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // y_Data_Row_Example_2[i] goes to y_Data_Row_Example[1, i]. A failure here has no
                // effect on the y_Data_Col_Example copy that follows, which starts over at index
                // 0.
                try { y_Data_Row_Example[iCnt_Example, iInitializationCnt] = y_Data_Row_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Col_Example[iCnt_Example, iInitializationCnt] = y_Data_Col_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // The four eq slots for Example 2 are copied in order, 0 to 3. A failure in one slot
            // ends only that slot's loop, and the later slots are still tried.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Rows 1 to 6 get the same four eq slots as row 0. Slots 4 and 5 in those rows
                // therefore keep whatever they held before the call, and only row 7 writes them.
                try { eq_Example[iCnt_Example, iInitializationCnt, 0] = eq1_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 1] = eq2_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 2] = eq3_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // For instance, if eq4_Example_2 has 2 entries, eq_Example[1, 0, 3] and
                // eq_Example[1, 1, 3] are written, the read at index 2 throws, and the rest of
                // slot 3 in row 1 is left as it was.
                try { eq_Example[iCnt_Example, iInitializationCnt, 3] = eq4_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // x1_Example_2[i] lands at x_Example[1, i, 0]; x_Example and eq_Example share the same
            // row and slot layout.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 0] = x1_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 1] = x2_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x3_Example_2 fills slot 2 of row 1. Its length is unrelated to that of
                // eq3_Example_2, which filled slot 2 of eq_Example above.
                try { x_Example[iCnt_Example, iInitializationCnt, 2] = x3_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 3] = x4_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // The y slot loops for Example 2 come after the x slot loops. Each one resets the
                // counter, so the y copies behave the same whether the x copies ran to cMaxCnt or
                // stopped at the first entry.
                try { y_Example[iCnt_Example, iInitializationCnt, 0] = y1_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 1] = y2_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 2] = y3_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // After this loop, rows 0 and 1 are done and iCnt_Example is still 1. The
                // increment at the top of the next block is the only step that moves it on.
                try { y_Example[iCnt_Example, iInitializationCnt, 3] = y4_Example_2[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }
            #endregion

            #region // Example 3:
            // Example 3 writes row 2. Each block repeats the same loops with only the source
            // suffix changed. A table with no loop in a block keeps whatever that row held before.
            iCnt_Example++; // Increment the index to two

            // Row 2 of DataPnts_Example receives DataPnts_Example_3. If DataPnts_Example_3 is
            // empty, reading index 0 throws and row 2 keeps its previous values in every column.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { DataPnts_Example[iCnt_Example, iInitializationCnt] = DataPnts_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Col_Wd_Example[2, i] receives Col_Wd_Example_3[i]. The row comes from
                // iCnt_Example, not from anything in the source. If two example blocks were
                // swapped, their rows would swap too, and code that picks an example by row would
                // get the other example's data.
                try { Col_Wd_Example[iCnt_Example, iInitializationCnt] = Col_Wd_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Title_Example_3 goes to row 2. When cMaxCnt is below the source length, only its
                // first cMaxCnt titles are copied.
                try { Title_Example[iCnt_Example, iInitializationCnt] = Title_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Row_Example[iCnt_Example, iInitializationCnt] = Title_Row_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Col_Example[iCnt_Example, iInitializationCnt] = Title_Col_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // For instance, with Border_Rg_Example_3 holding 2 entries, Border_Rg_Example[2,
                // 0] and Border_Rg_Example[2, 1] are written, the read at index 2 throws, and the
                // loop stops.
                try { Border_Rg_Example[iCnt_Example, iInitializationCnt] = Border_Rg_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Row_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Row_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Col_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Col_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x_Data_Row_Example_3 and x_Data_Col_Example_3, in this loop and the next, each
                // fill row 2 of their own table. Each stops at its own length.
                try { x_Data_Row_Example[iCnt_Example, iInitializationCnt] = x_Data_Row_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Col_Example[iCnt_Example, iInitializationCnt] = x_Data_Col_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // y_Data_Row_Example_3[i] lands at y_Data_Row_Example[2, i], the same row that
                // every other table uses for Example 3.
                try { y_Data_Row_Example[iCnt_Example, iInitializationCnt] = y_Data_Row_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Col_Example[iCnt_Example, iInitializationCnt] = y_Data_Col_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Worked index: eq1_Example_3[i] is stored at eq_Example[2, i, 0], row 2 for Example 3
            // and slot 0 for eq1.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 0] = eq1_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // eq2_Example_3[i] is stored at eq_Example[2, i, 1], row 2 for Example 3 and slot
                // 1 for eq2.
                try { eq_Example[iCnt_Example, iInitializationCnt, 1] = eq2_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 2] = eq3_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // This is the last eq slot for Example 3. Slots 4 and 5 of row 2 are not written
                // by this method.
                try { eq_Example[iCnt_Example, iInitializationCnt, 3] = eq4_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x1_Example_3[i] lands at x_Example[2, i, 0]. Matching it with eq1_Example_3 in
                // eq_Example means using the same row and slot.
                try { x_Example[iCnt_Example, iInitializationCnt, 0] = x1_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 1] = x2_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 2] = x3_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 3] = x4_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // y1_Example_3[i] lands at y_Example[2, i, 0], which lines up with x_Example[2, i,
                // 0] for the same i.
                try { y_Example[iCnt_Example, iInitializationCnt, 0] = y1_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 1] = y2_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 2] = y3_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // This loop ends the Example 3 block. Rows 0 to 2 are done, and the loop counter's
                // exit value is not read afterwards.
                try { y_Example[iCnt_Example, iInitializationCnt, 3] = y4_Example_3[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }
            #endregion

            #region // Example 4
            // Example 4 writes row 3.
            iCnt_Example++; // Increment the index to three

            // Each of the 24 loops in this block starts at index 0 of its source and runs at most
            // cMaxCnt times. The block therefore makes at most 24 × cMaxCnt stores, for instance
            // 2400 with cMaxCnt at 100.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // DataPnts_Example[3, i] receives DataPnts_Example_4[i]. A short source stops this
                // loop alone and leaves the rest of the block to run.
                try { DataPnts_Example[iCnt_Example, iInitializationCnt] = DataPnts_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Col_Wd_Example_4 goes to row 3. Entries past its end in that row are not reset, so a
            // later reader sees whatever the row held before this call.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Col_Wd_Example[iCnt_Example, iInitializationCnt] = Col_Wd_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Title_Example_4 goes to row 3. If it is null, the first read throws and row 3 of
                // Title_Example keeps all of its previous values.
                try { Title_Example[iCnt_Example, iInitializationCnt] = Title_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Row_Example[iCnt_Example, iInitializationCnt] = Title_Row_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Col_Example[iCnt_Example, iInitializationCnt] = Title_Col_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Border_Rg_Example_4 fills row 3 of Border_Rg_Example, independently of how far
                // the title copies above got.
                try { Border_Rg_Example[iCnt_Example, iInitializationCnt] = Border_Rg_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Row_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Row_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Eq_Data_Col_Example_4 goes to row 3 and stops at its own end, whatever the
                // length of Eq_Data_Row_Example_4.
                try { Eq_Data_Col_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Col_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Row_Example[iCnt_Example, iInitializationCnt] = x_Data_Row_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x_Data_Col_Example_4[i] is stored at x_Data_Col_Example[3, i].
                try { x_Data_Col_Example[iCnt_Example, iInitializationCnt] = x_Data_Col_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Row_Example[iCnt_Example, iInitializationCnt] = y_Data_Row_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // y_Data_Col_Example_4 is the last two-dimensional copy for Example 4. The slot
                // tables follow.
                try { y_Data_Col_Example[iCnt_Example, iInitializationCnt] = y_Data_Col_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // eq1_Example_4[i] lands at eq_Example[3, i, 0].
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 0] = eq1_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // eq2_Example_4[i] lands at eq_Example[3, i, 1].
                try { eq_Example[iCnt_Example, iInitializationCnt, 1] = eq2_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 2] = eq3_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 3] = eq4_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x1_Example_4[i] lands at x_Example[3, i, 0], the same row and slot as
                // eq1_Example_4 in eq_Example.
                try { x_Example[iCnt_Example, iInitializationCnt, 0] = x1_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 1] = x2_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 2] = x3_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 3] = x4_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // y1_Example_4[i] lands at y_Example[3, i, 0], which pairs with x_Example[3, i,
                // 0].
                try { y_Example[iCnt_Example, iInitializationCnt, 0] = y1_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 1] = y2_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 2] = y3_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // This loop ends the Example 4 block, with rows 0 to 3 filled.
                try { y_Example[iCnt_Example, iInitializationCnt, 3] = y4_Example_4[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }
            #endregion

            #region // Example 5
            // Example 5 writes row 4. For instance, eq3_Example_5[i] lands at eq_Example[4, i, 2].
            iCnt_Example++; // Increment the index to four

            // A source of exactly cMaxCnt entries is copied in full. The loop then ends on its own
            // test, without going through the catch.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { DataPnts_Example[iCnt_Example, iInitializationCnt] = DataPnts_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Col_Wd_Example_5 goes to row 4. Entries past its end in that row are not reset
                // by this copy.
                try { Col_Wd_Example[iCnt_Example, iInitializationCnt] = Col_Wd_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Example[iCnt_Example, iInitializationCnt] = Title_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Title_Row_Example_5[i] is stored at Title_Row_Example[4, i]. The copy stops at
                // whichever is shorter: the source, or the destination row.
                try { Title_Row_Example[iCnt_Example, iInitializationCnt] = Title_Row_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Col_Example[iCnt_Example, iInitializationCnt] = Title_Col_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Border_Rg_Example[iCnt_Example, iInitializationCnt] = Border_Rg_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Eq_Data_Row_Example_5 fills row 4. If the first read or store throws, that row
                // keeps its previous contents in every column.
                try { Eq_Data_Row_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Row_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Col_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Col_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Row_Example[iCnt_Example, iInitializationCnt] = x_Data_Row_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Col_Example[iCnt_Example, iInitializationCnt] = x_Data_Col_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Row_Example[iCnt_Example, iInitializationCnt] = y_Data_Row_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Col_Example[iCnt_Example, iInitializationCnt] = y_Data_Col_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // eq1_Example_5[i] lands at eq_Example[4, i, 0].
                try { eq_Example[iCnt_Example, iInitializationCnt, 0] = eq1_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 1] = eq2_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 2] = eq3_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 3] = eq4_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // x1_Example_5[i] lands at x_Example[4, i, 0], the same row and slot as eq1_Example_5
            // above.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 0] = x1_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 1] = x2_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 2] = x3_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x4_Example_5 fills slot 3 of row 4, the last x slot Example 5 writes, so slots 4
                // and 5 of that row keep their earlier values.
                try { x_Example[iCnt_Example, iInitializationCnt, 3] = x4_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 0] = y1_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 1] = y2_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 2] = y3_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // This loop ends the Example 5 block, with rows 0 to 4 filled.
                try { y_Example[iCnt_Example, iInitializationCnt, 3] = y4_Example_5[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }
            #endregion

            #region // Example 6
            // Example 6 writes row 5.
            iCnt_Example++; // Increment the index to five

            // Take a source longer than cMaxCnt, say 120 entries against a cMaxCnt of 100. The
            // loop fills columns 0 to 99 of row 5 and leaves entries 100 to 119 unread.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { DataPnts_Example[iCnt_Example, iInitializationCnt] = DataPnts_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Col_Wd_Example_6[i] goes to Col_Wd_Example[5, i]. A source longer than cMaxCnt
                // is cut at cMaxCnt entries here, just as for DataPnts_Example above.
                try { Col_Wd_Example[iCnt_Example, iInitializationCnt] = Col_Wd_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Example[iCnt_Example, iInitializationCnt] = Title_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Row_Example[iCnt_Example, iInitializationCnt] = Title_Row_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Col_Example[iCnt_Example, iInitializationCnt] = Title_Col_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Border_Rg_Example_6 fills row 5. Its length is independent of the other tables
                // in this block.
                try { Border_Rg_Example[iCnt_Example, iInitializationCnt] = Border_Rg_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Row_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Row_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Col_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Col_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Row_Example[iCnt_Example, iInitializationCnt] = x_Data_Row_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Col_Example[iCnt_Example, iInitializationCnt] = x_Data_Col_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Row_Example[iCnt_Example, iInitializationCnt] = y_Data_Row_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Col_Example[iCnt_Example, iInitializationCnt] = y_Data_Col_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // eq1_Example_6[i] lands at eq_Example[5, i, 0].
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 0] = eq1_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // eq2_Example_6[i] lands at eq_Example[5, i, 1].
                try { eq_Example[iCnt_Example, iInitializationCnt, 1] = eq2_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 2] = eq3_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 3] = eq4_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x1_Example_6[i] lands at x_Example[5, i, 0].
                try { x_Example[iCnt_Example, iInitializationCnt, 0] = x1_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 1] = x2_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 2] = x3_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 3] = x4_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // y1_Example_6[i] lands at y_Example[5, i, 0], in line with x_Example[5, i, 0].
                try { y_Example[iCnt_Example, iInitializationCnt, 0] = y1_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 1] = y2_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 2] = y3_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // This loop ends the Example 6 block, with rows 0 to 5 filled.
                try { y_Example[iCnt_Example, iInitializationCnt, 3] = y4_Example_6[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }
            #endregion

            #region // Example 7
            // Example 7 writes row 6. Like Examples 1 to 6, it fills only slots 0 to 3 of
            // eq_Example, x_Example and y_Example.
            iCnt_Example++; // Increment the index to six

            // Row 6 of DataPnts_Example comes from DataPnts_Example_7. A null source here throws
            // on the first read and leaves the whole row unchanged.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { DataPnts_Example[iCnt_Example, iInitializationCnt] = DataPnts_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Col_Wd_Example_7 goes to row 6. Each table in this block stops at its own
                // source's end, as in the earlier blocks.
                try { Col_Wd_Example[iCnt_Example, iInitializationCnt] = Col_Wd_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Example[iCnt_Example, iInitializationCnt] = Title_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Row_Example[iCnt_Example, iInitializationCnt] = Title_Row_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Col_Example[iCnt_Example, iInitializationCnt] = Title_Col_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Border_Rg_Example_7[i] is stored at Border_Rg_Example[6, i].
                try { Border_Rg_Example[iCnt_Example, iInitializationCnt] = Border_Rg_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Row_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Row_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Col_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Col_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Row_Example[iCnt_Example, iInitializationCnt] = x_Data_Row_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Col_Example[iCnt_Example, iInitializationCnt] = x_Data_Col_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Row_Example[iCnt_Example, iInitializationCnt] = y_Data_Row_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Col_Example[iCnt_Example, iInitializationCnt] = y_Data_Col_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // eq1_Example_7[i] lands at eq_Example[6, i, 0]. Row 6 is the last row that gets
                // only four eq slots.
                try { eq_Example[iCnt_Example, iInitializationCnt, 0] = eq1_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 1] = eq2_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 2] = eq3_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // This is the last eq slot for Example 7. Slots 4 and 5 of row 6 are not written
                // by this method.
                try { eq_Example[iCnt_Example, iInitializationCnt, 3] = eq4_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x1_Example_7[i] lands at x_Example[6, i, 0].
                try { x_Example[iCnt_Example, iInitializationCnt, 0] = x1_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 1] = x2_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 2] = x3_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 3] = x4_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // y1_Example_7[i] lands at y_Example[6, i, 0].
                try { y_Example[iCnt_Example, iInitializationCnt, 0] = y1_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 1] = y2_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 2] = y3_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // This loop ends the Example 7 block, with rows 0 to 6 filled. The next increment
                // takes iCnt_Example to 7.
                try { y_Example[iCnt_Example, iInitializationCnt, 3] = y4_Example_7[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }
            #endregion

            #region // Example 8
            // Example 8 writes row 7, the last row this method fills. The first dimension of every
            // destination must therefore be at least 8. Otherwise each of Example 8's loops ends
            // at its first write, and nothing from it is copied.
            iCnt_Example++; // Increment the index to seven

            // Row 7 of DataPnts_Example is filled exactly as for the other examples; only the slot
            // tables below differ for Example 8.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { DataPnts_Example[iCnt_Example, iInitializationCnt] = DataPnts_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Col_Wd_Example_8[i] goes to Col_Wd_Example[7, i]. The two-dimensional tables of
                // Example 8 use the same rules as in the other blocks.
                try { Col_Wd_Example[iCnt_Example, iInitializationCnt] = Col_Wd_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Example[iCnt_Example, iInitializationCnt] = Title_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Row_Example[iCnt_Example, iInitializationCnt] = Title_Row_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Title_Col_Example[iCnt_Example, iInitializationCnt] = Title_Col_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Border_Rg_Example_8 fills row 7. Row 7 is the highest row any loop here uses, so
                // rows above it, if a table has them, are never written by this method.
                try { Border_Rg_Example[iCnt_Example, iInitializationCnt] = Border_Rg_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Row_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Row_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { Eq_Data_Col_Example[iCnt_Example, iInitializationCnt] = Eq_Data_Col_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Row_Example[iCnt_Example, iInitializationCnt] = x_Data_Row_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Data_Col_Example[iCnt_Example, iInitializationCnt] = x_Data_Col_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Row_Example[iCnt_Example, iInitializationCnt] = y_Data_Row_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Data_Col_Example[iCnt_Example, iInitializationCnt] = y_Data_Col_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Example 8's eq loops run in order from slot 0 to slot 5. A failure in one slot ends
            // only that slot's copy.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // eq1_Example_8[i] lands at eq_Example[7, i, 0]. Slots 0 to 3 of row 7 are filled
                // just as in the other rows before the two extra slots below.
                try { eq_Example[iCnt_Example, iInitializationCnt, 0] = eq1_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 1] = eq2_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 2] = eq3_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // eq4_Example_8 fills slot 3 of row 7. Whether it stops early has no effect on the
                // slot 4 and slot 5 copies that follow.
                try { eq_Example[iCnt_Example, iInitializationCnt, 3] = eq4_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Example 8 is the only example with a fifth and sixth equation: eq5_Example_8 goes to
            // slot 4 and eq6_Example_8 to slot 5. This is why eq_Example's third dimension must be
            // at least 6. If it is smaller, the first write throws and the catch ends the loop
            // with nothing copied for that slot.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 4] = eq5_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Slot 5, the highest third index used anywhere in this method.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { eq_Example[iCnt_Example, iInitializationCnt, 5] = eq6_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Row 7 of x_Example gets six slots, from x1_Example_8 in slot 0 to x6_Example_8 in
            // slot 5.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 0] = x1_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 1] = x2_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 2] = x3_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // x4_Example_8 fills slot 3 of row 7, just before the two slots that only Example
                // 8 uses.
                try { x_Example[iCnt_Example, iInitializationCnt, 3] = x4_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // x5_Example_8 fills slot 4 of row 7. As with the equations, only Example 8 uses slots
            // 4 and 5 of x_Example.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 4] = x5_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // x6_Example_8 fills slot 5 of row 7, matching eq6_Example_8 in eq_Example.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { x_Example[iCnt_Example, iInitializationCnt, 5] = x6_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // Row 7 of y_Example likewise gets six slots, y1_Example_8 in slot 0 through
            // y6_Example_8 in slot 5.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 0] = y1_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 1] = y2_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 2] = y3_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // y4_Example_8 fills slot 3 of row 7. The two y slots after it are the last copies
                // this method makes.
                try { y_Example[iCnt_Example, iInitializationCnt, 3] = y4_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            // y5 and y6 complete Example 8's six slots in y_Example, matching the six written in
            // eq_Example and x_Example above. Each of the eighteen slot loops stops at its own
            // source's end, so the six eq, x and y sources can differ in length.
            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                try { y_Example[iCnt_Example, iInitializationCnt, 4] = y5_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }

            for (iInitializationCnt = 0; iInitializationCnt < cMaxCnt; iInitializationCnt++)
            {
                // Counting every block, the method runs 198 copy loops: 24 for each of Examples 1
                // to 7 and 30 for Example 8. Each source shorter than cMaxCnt costs one caught
                // exception. With the sources unchanged, a second call writes the same values to
                // the same cells.
                try { y_Example[iCnt_Example, iInitializationCnt, 5] = y6_Example_8[iInitializationCnt]; }
                catch (Exception exp_X_Data) { iInitializationCnt = cMaxCnt; }
            }
            #endregion

            #endregion
        }
    }
}
