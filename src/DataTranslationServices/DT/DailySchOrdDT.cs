using System;
using System.Data;

namespace TVAMS.DataTranslationServices.DT
{
    /// <summary>
    /// Reads the broadcast schedule of a channel: a day's spots as rows of text, a month's as a table.
    /// </summary>
    public class DailySchOrdDT
    {
        /// <summary>
        /// The booked spots of the channel (by name) on the date, of every ad type.
        /// </summary>
        public static void GetDailySch(string chanel, string date, out string[][] table)
        {
            GetDailySchPopupType(chanel, date, null, out table);
        }

        /// <summary>
        /// The booked spots (status 0, 1, 4) of the channel (by name) on the date (as DateTime.ToString() gives it) and of the
        /// ad type (null: any), by the CUT's start, CUT and order, in the columns DailySchOrd.UnPackFromStringArray reads.
        /// Column 30 and the counts 34, 35 that GetDailySchOrdsOfDate fills hold the book date, status and fixed-time flag.
        /// </summary>
        public static void GetDailySchPopupType(string chanel, string date, string adStyle, out string[][] table)
        {
            const string sql = @"SELECT sb.StartTime, sb.EndTime, pr.Name, t.Campaign, at.Name, pc.Name, ds.Name, bl.Name, sb.Name, ct.Code, cs.Code, bs.Code,
                sp.ID, sp.Pending, sp.Position, sp.IsBroadcasted, sp.Description, COALESCE(sp.ScheduleTime, sb.StartTime), sp.BroadcastTime, t.Duration, sp.Ord,
                t.Code, bs.Note, cus.PrintedName, sp.Amount, sp.PriorityAmount, sp.SlotID, t.AddTypeID, t.Name, (SELECT bn.Name FROM BlockNames bn
                WHERE bn.BlockID = bl.ID AND @p1 BETWEEN bn.StartDate AND bn.EndDate ORDER BY bn.StartDate DESC LIMIT 1), sp.BookDate, cus.Name, bs.ID,
                bs.SpotCount, sp.Status, sp.FixedTime, pr.BrandName, t.BrandName, t.Description
                FROM Spot sp JOIN BookScheduler bs ON bs.ID = sp.BookScheudlerID JOIN Chanel ch ON ch.ID = bs.ChanelID JOIN Tape t ON t.ID = bs.TapeID
                LEFT JOIN Product pr ON pr.ID = t.ProductID LEFT JOIN ProductCategory pc ON pc.ID = pr.ProductCategoryID LEFT JOIN AdType at ON at.AdTypeID = t.AddTypeID
                JOIN Contract ct ON ct.ID = bs.ContractID JOIN Customer cus ON cus.ID = ct.CustomerID JOIN ContractSection cs ON cs.ID = bs.ContractSectionID
                JOIN Slot sl ON sl.ID = sp.SlotID JOIN SubBlock sb ON sb.ID = sl.SubBlockID JOIN Block bl ON bl.ID = sb.BlockID
                LEFT JOIN DaySession ds ON ds.ID = bl.DaySessionID WHERE sp.Status IN (0, 1, 4) AND ch.Name = @p0 AND sp.BookDate = @p1 ";
            const string order = "ORDER BY sb.StartTime, sb.Name, sp.Ord";
            DateTime day = DateTime.Parse(date).Date;
            table = adStyle == null ? BookSchedulerDT.GetRows(sql + order, chanel, day)
                : BookSchedulerDT.GetRows(sql + "AND t.AddTypeID = @p2 " + order, chanel, day, int.Parse(adStyle));
        }

        /// <summary>
        /// One table, a row per booked spot (status 0, 1, 4) of the channel between the two dates
        /// ("yyyy-MM-dd"; an empty date gives no rows), by date, CUT and order. SpotOrd is 0 here:
        /// DoiChieuTNSThang fills it.
        /// </summary>
        public static DataSet GetMonthSch(string chanelName, string startDate, string endDate)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(DataAccessServices.DBAccess.CreateInstance().GetTable(
                @"SELECT at.Name AS ""Loại QC"", t.Code AS ""AdCode"", t.Campaign AS ""Campaign"", sp.BookDate AS ""BookDate"",
                    sp.Position::text AS ""Position"", 0 AS ""SpotOrd"", t.Duration AS ""Duration"", t.Code AS ""TapeCode""
                FROM Spot sp JOIN BookScheduler bs ON bs.ID = sp.BookScheudlerID JOIN Chanel ch ON ch.ID = bs.ChanelID
                    JOIN Tape t ON t.ID = bs.TapeID LEFT JOIN AdType at ON at.AdTypeID = t.AddTypeID
                    JOIN Slot sl ON sl.ID = sp.SlotID JOIN SubBlock sb ON sb.ID = sl.SubBlockID
                WHERE ch.Name = @p0 AND sp.Status IN (0, 1, 4) AND sp.BookDate BETWEEN NULLIF(@p1, '')::date AND NULLIF(@p2, '')::date
                ORDER BY sp.BookDate, sb.StartTime, sb.Name, sp.Ord", chanelName, startDate ?? "", endDate ?? ""));
            return ds;
        }
    }
}
