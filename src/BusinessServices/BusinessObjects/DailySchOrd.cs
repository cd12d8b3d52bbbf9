/*
 * Builds the list of daily schedule orders for one channel and date from database rows of strings.
 * GetDailySchOrdsOfDate picks the popup or regular query by ad style. It then fills columns 34 and
 * 35 of each row with counts of matching entries from two more tables, matched on column 32, and
 * passes the table to UnPackFromStringArray. That method maps each column position to a model
 * property, turns times into H:mm text and derives a percentage from the two counts. Failures are
 * written to the console and give an empty list or a dropped row instead of an exception.
 */
using System;
using System.Collections.Generic;
using DataTranslationServices;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.BusinessServices.BusinessObjects
{
    /// <summary>
    /// Only static helpers with no state, chained so that GetDailySchOrdsOfDate prepares the raw
    /// table that UnPackFromStringArray then reads by fixed column positions.
    /// </summary>
    class DailySchOrd
    {
        /// <summary>
        /// Maps each row by position: column n is read only when the row has more than n entries,
        /// so short rows give models whose other properties keep their defaults. A row of length
        /// zero or one still adds a model with nothing set. Null rows are skipped, and a row whose
        /// conversion throws is logged and left out, so the result may be shorter than the table;
        /// it is never null.
        /// </summary>
        public static IList<DailySchedulerOrderModel> UnPackFromStringArray(string[][] table)
        {
            IList<DailySchedulerOrderModel> list = new List<DailySchedulerOrderModel>();
            if (table == null || table.Length == 0)
            {
                Console.WriteLine("Table is null or empty. Returning an empty list.");
                return list;
            }

            for (int i = 0; i < table.Length; i++)
            {
                try
                {
                    DailySchedulerOrderModel dsc = new DailySchedulerOrderModel();
                    if (table[i] == null)
                    {
                        Console.WriteLine($"Row {i} is null. Skipping.");
                        continue;
                    }

                    int rowLength = table[i].Length;
                    Console.WriteLine($"Row {i} length: {rowLength}");

                    if (rowLength > 1)
                    {
                        // Columns 0 and 1 form a time range with an unpadded hour and two-digit
                        // minutes, so a start of 9:05 and an end of 14:30 give "9:05 - 14:30"; the
                        // date part is dropped.
                        DateTime date1 = DBToVarConverter.ToDateTime(table[i][0]);
                        DateTime date2 = DBToVarConverter.ToDateTime(table[i][1]);
                        dsc.Start_end_Time = string.Format("{0:0}:{1:00} - {2:0}:{3:00}", date1.Hour, date1.Minute, date2.Hour, date2.Minute);
                    }
                    if (rowLength > 2)
                    {
                        dsc.ProductName = DBToVarConverter.ToString(table[i][2]);
                    }
                    if (rowLength > 3)
                    {
                        dsc.Campaign = DBToVarConverter.ToString(table[i][3]);
                    }
                    if (rowLength > 4)
                    {
                        dsc.AdStyle = DBToVarConverter.ToString(table[i][4]);
                    }
                    if (rowLength > 5)
                    {
                        dsc.ProductCategory = DBToVarConverter.ToString(table[i][5]);
                    }
                    if (rowLength > 6)
                    {
                        dsc.DaySession = DBToVarConverter.ToString(table[i][6]);
                    }
                    if (rowLength > 7)
                    {
                        dsc.Block = DBToVarConverter.ToString(table[i][7]);
                    }
                    if (rowLength > 8)
                    {
                        dsc.SubBlockCode = DBToVarConverter.ToString(table[i][8]);
                    }
                    if (rowLength > 9)
                    {
                        dsc.ContractCode = DBToVarConverter.ToString(table[i][9]);
                    }
                    if (rowLength > 10)
                    {
                        dsc.ContractSessionCode = DBToVarConverter.ToString(table[i][10]);
                    }
                    if (rowLength > 11)
                    {
                        dsc.BookCode = DBToVarConverter.ToString(table[i][11]);
                    }
                    if (rowLength > 12)
                    {
                        dsc.SpotID = DBToVarConverter.ToGuid(table[i][12]);
                    }
                    if (rowLength > 13)
                    {
                        dsc.Pending = DBToVarConverter.ToBoolean(table[i][13]);
                    }
                    if (rowLength > 14)
                    {
                        dsc.Pos = DBToVarConverter.ToAnsiStringFixedLength(table[i][14]);
                    }
                    if (rowLength > 15)
                    {
                        dsc.IsBroadcasted = DBToVarConverter.ToBoolean(table[i][15]);
                    }
                    if (rowLength > 16)
                    {
                        dsc.Description = DBToVarConverter.ToString(table[i][16]);
                    }
                    if (rowLength > 17)
                    {
                        DateTime date3 = DBToVarConverter.ToDateTime(table[i][17]);
                        // Only the time of day is kept, with an unpadded hour, as in "7:03:09";
                        // column 18 is formatted the same way.
                        dsc.ScheduleTime = string.Format("{0:0}:{1:00}:{2:00}", date3.Hour, date3.Minute, date3.Second);
                    }
                    if (rowLength > 18)
                    {
                        DateTime date4 = DBToVarConverter.ToDateTime(table[i][18]);
                        dsc.BroadcastTime = string.Format("{0:0}:{1:00}:{2:00}", date4.Hour, date4.Minute, date4.Second);
                    }
                    if (rowLength > 19)
                    {
                        dsc.Duration = DBToVarConverter.ToInt32(table[i][19]);
                    }
                    if (rowLength > 20)
                    {
                        dsc.Ord = DBToVarConverter.ToInt32(table[i][20]);
                    }
                    if (rowLength > 21)
                    {
                        dsc.TapeCode = DBToVarConverter.ToString(table[i][21]);
                    }
                    if (rowLength > 22)
                    {
                        dsc.BookNote = DBToVarConverter.ToString(table[i][22]);
                    }
                    if (rowLength > 23)
                    {
                        dsc.PrintedName = DBToVarConverter.ToString(table[i][23]);
                    }
                    if (rowLength > 24)
                    {
                        dsc.Amount = DBToVarConverter.ToDecimal(table[i][24]);
                    }
                    if (rowLength > 25)
                    {
                        dsc.PriorityAmount = DBToVarConverter.ToDecimal(table[i][25]);
                    }
                    if (rowLength > 26)
                    {
                        dsc.SlotID = DBToVarConverter.ToGuid(table[i][26]);
                    }
                    if (rowLength > 27)
                    {
                        dsc.IntAdStyle = DBToVarConverter.ToInt32(table[i][27]);
                    }
                    if (rowLength > 28)
                    {
                        dsc.TapeName = DBToVarConverter.ToString(table[i][28]);
                    }
                    if (rowLength > 29)
                    {
                        dsc.Program = DBToVarConverter.ToString(table[i][29]);
                    }
                    // Column 30 is not read by any branch.
                    if (rowLength > 31)
                    {
                        dsc.Advertiser = DBToVarConverter.ToString(table[i][31]);
                    }
                    if (rowLength > 32)
                    {
                        dsc.BookSchedulerID = DBToVarConverter.ToString(table[i][32]);
                    }
                    // Each block writes its own property, so checking columns 36, 33 and 37 out of
                    // order gives the same result as ascending order.
                    if (rowLength > 36)
                    {
                        dsc.BrandName = DBToVarConverter.ToString(table[i][36]);
                    }
                    if (rowLength > 33)
                    {
                        dsc.SpotCount = DBToVarConverter.ToInt32(table[i][33]);
                    }
                    if (rowLength > 37)
                    {
                        dsc.BrandName_BC = DBToVarConverter.ToString(table[i][37]);
                    }
                    if (rowLength > 38)
                    {
                        dsc.TapeDescription = DBToVarConverter.ToString(table[i][38]);
                    }
                    // Columns 34 and 35 hold the counts that GetDailySchOrdsOfDate writes, and
                    // both need the row to exceed 35 entries. SpotCount is read again from column
                    // 33, so the percentage uses the same denominator.
                    if (rowLength > 35)
                    {
                        dsc.SpotUT = DBToVarConverter.ToInt32(table[i][34]);
                        dsc.SpotUTF = DBToVarConverter.ToInt32(table[i][35]);
                        dsc.SpotCount = DBToVarConverter.ToInt32(table[i][33]);
                        // A count of zero or less gives "0%" instead of dividing; otherwise counts
                        // of 1 and 1 against 4 spots give 200 / 4, shown as "50%".
                        if (dsc.SpotCount > 0)
                        {
                            dsc.Phantramspotuutien = (dsc.SpotUT + dsc.SpotUTF) * 100 / dsc.SpotCount + "%";
                        }
                        else
                        {
                            dsc.Phantramspotuutien = "0%";
                        }
                    }
                    list.Add(dsc);
                }
                catch (Exception ex)
                {
                    // The partly built model is discarded and the loop goes on with the next row.
                    Console.WriteLine($"Error processing row {i}: {ex.Message}");
                }
            }
            return list;
        }

        /// <summary>
        /// Loads the raw schedule for a channel and date, writes per-row counts of matching entries
        /// from the SpotUT and SpotUTF tables, then unpacks the rows. The date is passed as
        /// date.ToString(), so its text follows the current culture. Any exception raised here is
        /// logged with its stack trace and turns into an empty list.
        /// </summary>
        public static IList<DailySchedulerOrderModel> GetDailySchOrdsOfDate(string chanel, DateTime date, int adStyle)
        {
            string[][] table = null;
            try
            {
                // Popup ad styles use a query that also takes the ad style; other styles use the
                // channel-and-date query, which does not take adStyle.
                if (BusinessRuleServices.AdType.IsPopupType(adStyle))
                {
                    DataTranslationServices.DT.DailySchOrdDT.GetDailySchPopupType(chanel, date.ToString(), adStyle.ToString(), out table);
                }
                else
                {
                    DataTranslationServices.DT.DailySchOrdDT.GetDailySch(chanel, date.ToString(), out table);
                }

                // With no rows there is nothing to count, so the two extra lookups are skipped and
                // an empty list is returned.
                if (table == null || table.Length == 0)
                {
                    Console.WriteLine("Error: table is null or empty.");
                    return new List<DailySchedulerOrderModel>();
                }

                string[][] SpotUT, SpotUTF;
                DataTranslationServices.DT.BookSchedulerDT.getSpotUT(out SpotUT);
                DataTranslationServices.DT.BookSchedulerDT.getSpotUTF(out SpotUTF);
                // A null result from either lookup is treated as an empty table, so the loops
                // below find no matches.
                SpotUT = SpotUT ?? new string[0][];
                SpotUTF = SpotUTF ?? new string[0][];

                for (int i = 0; i < table.Length; i++)
                {
                    // Rows too short to hold column 35 are not counted but stay in the table, so
                    // UnPackFromStringArray still maps their other columns.
                    if (table[i] == null || table[i].Length <= 35)
                    {
                        Console.WriteLine($"Error: table[{i}] is null or does not have enough columns.");
                        continue;
                    }

                    // Both count columns are set to "0" first, replacing what the query returned
                    // there, so rows with no match report zero.
                    int spotUT = 0, spotUTF = 0;
                    table[i][34] = spotUT.ToString();
                    table[i][35] = spotUTF.ToString();

                    // Counts each SpotUT row whose first column equals this row's column 32, which
                    // UnPackFromStringArray reads as BookSchedulerID; three matching rows leave
                    // "3" in column 34. The comparison is exact, case-sensitive string equality,
                    // and every row scans the whole lookup table.
                    for (int iUT = 0; iUT < SpotUT.Length; iUT++)
                    {
                        if (SpotUT[iUT] != null && SpotUT[iUT].Length > 0 && table[i][32] == SpotUT[iUT][0])
                        {
                            spotUT++;
                            table[i][34] = spotUT.ToString();
                        }
                    }

                    // The same count against SpotUTF, stored in column 35.
                    for (int iUTF = 0; iUTF < SpotUTF.Length; iUTF++)
                    {
                        if (SpotUTF[iUTF] != null && SpotUTF[iUTF].Length > 0 && table[i][32] == SpotUTF[iUTF][0])
                        {
                            spotUTF++;
                            table[i][35] = spotUTF.ToString();
                        }
                    }
                }

                // The changed table is unpacked, where columns 33 to 35 become the spot counts and
                // the percentage.
                return UnPackFromStringArray(table);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Exception occurred: {ex.Message}");
                Console.WriteLine(ex.StackTrace);
                return new List<DailySchedulerOrderModel>();
            }
        }


    }
}
