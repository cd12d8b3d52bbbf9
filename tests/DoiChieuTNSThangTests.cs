/*
 * Drives the monthly TNS comparison form through its private methods and fields, using reflection.
 * The tests book spots on channel TT19, write a TNS report as an .xls file with NPOI, then read it
 * and run the form's comparison passes. They then check the Color and "Ghi Chú" columns of the
 * form's TVAMS and TNS tables. The static StartDate and EndDate must be set before the form is
 * built, because building it already fills the TVAMS table.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TVAMS.PresentationServices.Forms;
using Xunit;

namespace TVAMS.Tests
{
    [Collection("db")]
    public class DoiChieuTNSThangTests
    {
        /// <summary>
        /// The channel name passed to ReadFromExcel along with the sheet.
        /// </summary>
        private const string Channel = "TeltaTor 19 - Vie DRAMAS";
        private static readonly DateTime Month = new DateTime(2030, 3, 1);

        /// <summary>
        /// Books one spot per kind of row on the channel, makes a TNS sheet for them and runs the
        /// form's passes.
        /// </summary>
        [Fact]
        public void PassesColourEachKindOfRow()
        {
            // key: booked day, position, ad type
            var spots = new[] { ("J1A", 5, "A", 1), ("J1B", 6, "F", 1), ("J1C", 7, "A", 1), ("J1D", 9, "A", 1), ("J1E", 10, "A", 1),
                ("J1F", 11, "A", 1), ("J1G", 12, "A", 1), ("J1H", 13, "A", 2), ("J1I", 15, "A", 1), ("J1K", 17, "E", 3) };
            foreach (var s in spots)
                new TestBooking(s.Item1, Month, "TT19", s.Item4).Spot(Month.AddDays(s.Item2 - 1), s.Item3, 1);
            // This status-2 spot is left out of the schedule, so the TVAMS table holds only the
            // ten keys above.
            new TestBooking("J1L", Month, "TT19").Spot(Month.AddDays(3), "A", 1, status: 2); // cancelled: not in the schedule

            string path = Path.Combine(Path.GetTempPath(), "tns-j1.xls");
            // Each sheet row changes one field of its booked spot, except the N/A, logo and
            // unbooked rows. Ad codes are "T" plus the key, so "TJ1DX" matches no booked spot.
            WriteSheet(path,
                (5, "TJ1A", 1, 3, "Camp J1A", "0:30"),   // correct
                (6, "TJ1B", 1, 3, "Camp J1B", "0:30"),   // wrong position
                (8, "TJ1C", 1, 3, "Camp J1C", "0:30"),   // wrong date
                (9, "TJ1DX", 1, 3, "Camp J1D", "0:30"),  // wrong ad code
                (10, "TJ1E", 1, 3, "Camp J1E2", "0:30"), // wrong campaign
                (11, "TJ1F", 1, 3, "Camp J1F", "0:20"),  // wrong duration
                (12, "N/A", 2, 3, "Camp J1G", "0:30"),   // N/A matching J1G
                (20, "N/A", 2, 3, "Camp Z", "0:30"),     // N/A matching nothing
                (13, "Logo", 1, 1, "Logo J1", "0:10"),
                (16, "TX", 1, 3, "Camp X", "0:30"),      // not in the schedule
                (17, "TJ1K", 1, 1, "Camp J1K", "0:30")); // wrong position but GẠT-QUẢNG CÁO at 1/1

            // The culture is fixed so that the form's parsing of the StartDate and EndDate strings
            // and of the sheet's values does not depend on the machine's culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            DoiChieuTNSThang.StartDate = "2030-03-01";
            DoiChieuTNSThang.EndDate = "2030-03-31";
            using (DoiChieuTNSThang form = new DoiChieuTNSThang())
            {
                ReadAndCompare(form, path);

                // The second run checks the same values after btnRefreshClick.
                for (int run = 0; run < 2; run++) // the passes, then Refresh: the same colours
                {
                    DataTable tvams = ((DataSet)Field(form, "_datasourceTVAMS")).Tables[0];
                    DataTable tns = (DataTable)Field(form, "_datasourceTNS");
                    Assert.Equal(new[] { "TJ1A", "TJ1B", "TJ1C", "TJ1D", "TJ1E", "TJ1F", "TJ1G", "TJ1H", "TJ1I", "TJ1K" },
                        tvams.Rows.Cast<DataRow>().Select(r => (string)r["AdCode"]));
                    // Going by the sheet's comments, colours 1 to 6 mark correct, wrong position,
                    // wrong date, wrong ad code, wrong campaign and wrong duration. The N/A match
                    // (J1G) and the GẠT-QUẢNG CÁO row (J1K) also count as correct with 1, and 0
                    // marks a row with no partner. On the TNS side, the N/A row that matches
                    // nothing gets 7, the logo row gets 8 (the same as J1H), and "TX" gets 0.
                    Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 1, 8, 0, 1 }, tvams.Rows.Cast<DataRow>().Select(r => (int)r["Color"]));
                    Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 1, 7, 8, 0, 1 }, tns.Rows.Cast<DataRow>().Select(r => (int)r["Color"]));
                    // TVAMS row 6 is J1G, TNS row 10 is the J1K line, and TVAMS row 8 is J1I,
                    // which has no line in the sheet.
                    Assert.Equal("lịch đúng (Adcode N/A)", tvams.Rows[6]["Ghi Chú"]);
                    Assert.Equal("lịch đúng (Gạt QC)", tns.Rows[10]["Ghi Chú"]);
                    Assert.Equal("Không có trong lịch TNS", tvams.Rows[8]["Ghi Chú"]);
                    Call(form, "btnRefreshClick");
                }
            }
        }

        [Fact]
        public void EmptyReportLeavesEachSpotUnmatched()
        {
            // The spot is booked in the month after the first test's month, so the other test's
            // spots fall outside this range.
            new TestBooking("J1M", Month.AddMonths(1), "TT19").Spot(Month.AddMonths(1).AddDays(4), "A", 1);
            string path = Path.Combine(Path.GetTempPath(), "tns-j1-empty.xls");
            // With no rows given, WriteSheet writes only the header row.
            WriteSheet(path);

            DoiChieuTNSThang.StartDate = "2030-04-01";
            DoiChieuTNSThang.EndDate = "2030-04-30";
            using (DoiChieuTNSThang form = new DoiChieuTNSThang())
            {
                ReadAndCompare(form, path);
                DataRow spot = ((DataSet)Field(form, "_datasourceTVAMS")).Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal(0, spot["Color"]);
                Assert.Equal("Không có trong lịch TNS", spot["Ghi Chú"]);
            }
        }

        [Fact]
        public void EmptyRangeGivesEmptySchedule()
        {
            // Even with empty StartDate and EndDate, building the form still gives a TVAMS table,
            // but it has no rows.
            DoiChieuTNSThang.StartDate = DoiChieuTNSThang.EndDate = "";
            using (DoiChieuTNSThang form = new DoiChieuTNSThang())
                Assert.Equal(0, ((DataSet)Field(form, "_datasourceTVAMS")).Tables[0].Rows.Count);
        }

        /// <summary>
        /// Reads the TNS sheet and runs the form's passes in the order its Load runs them.
        /// </summary>
        private static void ReadAndCompare(DoiChieuTNSThang form, string path)
        {
            // CreateSpotOrds runs first, and ReadFromExcel must report that it read the sheet for
            // the channel before any pass runs.
            Call(form, "CreateSpotOrds");
            Assert.True((bool)Call(form, "ReadFromExcel", path, Channel));
            foreach (string pass in new[] { "Compare", "checkAcodeNA", "checkCampaignAdcode", "checkAdtypeQC", "checkAcodeNAAgain" })
                Call(form, pass);
        }

        private static object Call(object form, string method, params object[] args)
        {
            // A wrong name makes GetMethod return null, so Invoke fails with a
            // NullReferenceException. An exception thrown inside the method arrives wrapped in a
            // TargetInvocationException.
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private static object Field(object form, string field)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null and
            // the call fail.
            return form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// A TNS report: a header row, then B date, C start time (a number), D ad code, E/F position,
        /// G brand, H campaign, I duration "m:ss".
        /// </summary>
        private static void WriteSheet(string path, params (int day, string code, int pos, int of, string campaign, string duration)[] rows)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("TNS");
            ICellStyle date = book.CreateCellStyle();
            date.DataFormat = book.CreateDataFormat().GetFormat("dd/mm/yyyy");
            // Column A stays empty. The header labels start in column B.
            IRow header = sheet.CreateRow(0);
            string[] names = { "Date", "Start", "Ad code", "Pos", "Of", "Brand", "Campaign", "Duration" };
            for (int c = 0; c < names.Length; c++)
                header.CreateCell(c + 1).SetCellValue(names[c]);
            for (int i = 0; i < rows.Length; i++)
            {
                IRow row = sheet.CreateRow(i + 1);
                DateTime day = Month.AddDays(rows[i].day - 1);
                ICell cell = row.CreateCell(1);
                cell.SetCellValue(day);
                cell.CellStyle = date;
                // The start time is written as an OLE Automation date number, 19:00 plus one
                // minute per row, so the third row starts at 19:02 on its day.
                row.CreateCell(2).SetCellValue(day.AddHours(19).AddMinutes(i).ToOADate());
                row.CreateCell(3).SetCellValue(rows[i].code);
                row.CreateCell(4).SetCellValue(rows[i].pos);
                row.CreateCell(5).SetCellValue(rows[i].of);
                row.CreateCell(6).SetCellValue("Brand");
                row.CreateCell(7).SetCellValue(rows[i].campaign);
                row.CreateCell(8).SetCellValue(rows[i].duration);
            }
            using (FileStream fs = new FileStream(path, FileMode.Create))
                book.Write(fs);
        }
    }
}
