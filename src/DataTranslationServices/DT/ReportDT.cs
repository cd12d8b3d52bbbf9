using System.Data;
using System.Linq;
using DataAccessServices;

namespace TVAMS.DataTranslationServices.DT
{
    /// <summary>
    /// The rows of the reports run from the report chooser, in the columns that each report's code reads.
    /// The booked spots (status 0, 1, 4) are filtered by args: @p0, @p1 the dates; @p2 contract, @p3 contract
    /// section, @p4 booking, @p5 tape, @p6 product codes ("" = any); @p7 customer, @p8 block codes (string[], empty = any).
    /// </summary>
    public class ReportDT
    {
        private const string FROM = @" FROM Spot sp JOIN BookScheduler bs ON bs.ID = sp.BookScheudlerID JOIN Tape t ON t.ID = bs.TapeID
            LEFT JOIN Product pr ON pr.ID = t.ProductID LEFT JOIN AdType at ON at.AdTypeID = t.AddTypeID
            JOIN ContractSection cs ON cs.ID = bs.ContractSectionID JOIN Contract ct ON ct.ID = bs.ContractID JOIN Customer cus ON cus.ID = ct.CustomerID
            JOIN Slot sl ON sl.ID = sp.SlotID JOIN SubBlock sb ON sb.ID = sl.SubBlockID JOIN Block bl ON bl.ID = sb.BlockID
            WHERE sp.Status IN (0, 1, 4) AND sp.BookDate BETWEEN @p0 AND @p1 AND (@p2 = '' OR ct.Code = @p2) AND (@p3 = '' OR cs.Code = @p3)
            AND (@p4 = '' OR bs.Code = @p4) AND (@p5 = '' OR t.Code = @p5) AND (@p6 = '' OR pr.Code = @p6)
            AND (cardinality(@p7) = 0 OR cus.Code = ANY(@p7)) AND (cardinality(@p8) = 0 OR bl.Code = ANY(@p8)) ";

        /// <summary>
        /// "date1" .. "date31": the positions of the spots booked on that day of the month.
        /// </summary>
        private static readonly string Days = string.Join(", ", Enumerable.Range(1, 31).Select(d =>
            "string_agg(sp.Position, '' ORDER BY sp.Ord) FILTER (WHERE extract(day FROM sp.BookDate) = " + d + ") AS \"date" + d + "\""));

        /// <summary>
        /// Per customer and tape: the spots in each duration class (Spot5: up to 5 s ... Spot1800: over 600 s),
        /// the popup spots apart, and the amount.
        /// </summary>
        public static DataSet GetThoiLuong(params object[] args)
        {
            int[] classes = { 1800, 600, 300, 180, 60, 45, 30, 15, 5 };
            string spots = string.Join("", classes.Select((c, i) => "count(*) FILTER (WHERE at.IsPopup IS NOT TRUE AND t.Duration > " +
                (i + 1 < classes.Length ? classes[i + 1] : 0) + (i == 0 ? "" : " AND t.Duration <= " + c) + ")::int4 AS \"Spot" + c + "\", "));
            return Get("cus.Name AS \"Customer\", " + spots + "count(*) FILTER (WHERE at.IsPopup)::int4 AS \"Popup\", sum(sp.Amount + sp.PriorityAmount)::int8 AS \"Amount\"",
                "GROUP BY cus.Name, cus.Code, t.ID ORDER BY cus.Name, cus.Code", args);
        }

        /// <summary>
        /// Per CUT and tape duration: the spots, and the CUT's maximum seconds over the dates' slots.
        /// </summary>
        public static DataSet GetTLTongHop(params object[] args)
        {
            return Get("sb.Name AS \"CUT\", t.Duration AS \"T/L băng\", count(*)::int4 AS \"Số spot\", (SELECT sum(s.MaxDuration) FROM Slot s " +
                "WHERE s.SubBlockID = sb.ID AND s.SlotDate BETWEEN @p0 AND @p1)::int4 AS \"T/L tối đa\"", "GROUP BY sb.ID, sb.Name, t.Duration ORDER BY 1, 2", args);
        }

        /// <summary>
        /// Per CUT, date and booking: the slot's maximum and the seconds booked.
        /// </summary>
        public static DataSet GetTLSD(params object[] args)
        {
            return Get("to_char(sb.StartTime, 'HH24:MI') || '-' || to_char(sb.EndTime, 'HH24:MI') AS \"T/g PS\", extract(year FROM sp.BookDate)::int4 AS \"Năm\", " +
                "extract(month FROM sp.BookDate)::int4 AS \"Tháng\", sp.BookDate AS \"Ngày\", CASE WHEN extract(isodow FROM sp.BookDate) = 7 THEN 'Chủ nhật' " +
                "ELSE 'Thứ ' || (extract(isodow FROM sp.BookDate)::int4 + 1) END AS \"Thứ\", extract(quarter FROM sp.BookDate)::int4 AS \"Quý\", sb.Name AS \"CUT\", " +
                "sl.MaxDuration AS \"T/L tối đa\", sum(t.Duration)::int4 AS \"T/L sử dụng\"",
                "GROUP BY sb.StartTime, sb.EndTime, sp.BookDate, sb.Name, sl.MaxDuration, bs.ID ORDER BY sb.Name, sp.BookDate", args);
        }

        /// <summary>
        /// Per product, tape and booking: the positions booked on each day.
        /// </summary>
        public static DataSet GetThucBook(params object[] args)
        {
            return Get("pr.Name AS \"Product\", t.Code AS \"TapeCode\", bs.Code AS \"Book\", " + Days, "GROUP BY pr.Name, t.Code, bs.Code ORDER BY 1, 2, 3", args);
        }

        /// <summary>
        /// Per customer, contract section, product, tape, CUT and booking: the positions booked on each day.
        /// </summary>
        public static DataSet GetCNPS(params object[] args)
        {
            return Get("cus.Name AS \"Customer\", cs.Code AS \"SectionCode\", pr.Name AS \"Product\", t.Name AS \"TapeName\", t.Code AS \"TapeCode\", sb.Name AS \"CUT\", " + Days,
                "GROUP BY cus.Name, cs.Code, pr.Name, t.Name, t.Code, sb.Name, bs.Code ORDER BY 1, 2, 3, 4, 5, 6, bs.Code", args);
        }

        private static DataSet Get(string select, string groupOrder, object[] args)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(DBAccess.CreateInstance().GetTable("SELECT " + select + FROM + groupOrder, args));
            return ds;
        }
    }
}
