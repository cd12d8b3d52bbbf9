/*
 * Imports booking sheets for next month through UCImportBookCtrl and checks the stored spots, the
 * message log, the over-time check and the refusal of a second import. Sheet writes the layout the
 * import reads, and Import returns only the log.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TVAMS.BusinessServices.UCController;
using Xunit;

namespace TVAMS.Tests
{
    [Collection("db")]
    public class ImportBookTests
    {
        /// <summary>
        /// The first day of the month after today. AddMonths rolls a December run over into January
        /// of the next year.
        /// </summary>
        private static readonly DateTime Month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);

        /// <summary>
        /// A booking sheet for next month; a row is "CUT|day 1|day 2|...".
        /// </summary>
        private static string Sheet(string key, string section, params string[] rows)
        {
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            // Row 0 holds "CH" plus the key, "S1", the year and the month in columns A to D. Row 1
            // holds the section code in column B, and row 2 holds "T" plus the key in column A.
            IRow head = sheet.CreateRow(0);
            head.CreateCell(0).SetCellValue("CH" + key);
            head.CreateCell(1).SetCellValue("S1");
            head.CreateCell(2).SetCellValue(Month.Year);
            head.CreateCell(3).SetCellValue(Month.Month);
            sheet.CreateRow(1).CreateCell(1).SetCellValue(section);
            sheet.CreateRow(2).CreateCell(0).SetCellValue("T" + key);
            // Each later row puts its CUT in column A and day n's positions in column n + 3, with
            // empty cells skipped. So "cutIB|A|AZ|A" books A on day 1, A and Z on day 2, and A on
            // day 3.
            for (int r = 0; r < rows.Length; r++)
            {
                string[] cells = rows[r].Split('|');
                IRow row = sheet.CreateRow(r + 3);
                for (int c = 0; c < cells.Length; c++)
                    if (cells[c] != "")
                        row.CreateCell(c == 0 ? 0 : c + 3).SetCellValue(cells[c]);
            }
            // The file is named after the key in the temp folder and is overwritten on every run.
            string file = Path.Combine(Path.GetTempPath(), key + ".xls");
            using (FileStream fs = File.Create(file))
                book.Write(fs);
            return file;
        }

        private static string Import(string file)
        {
            string msg = "";
            new UCImportBookCtrl().Import(file, ref msg);
            return msg;
        }

        [Fact]
        public void ImportBooksTheSheetsSpotsAndReportsErrors()
        {
            TestBooking tb = new TestBooking("IB", Month);
            // The existing spot takes Ord 1 on day 1, so the imported day-1 spot gets Ord 2.
            tb.Spot(Month, "A", 1); // another booking's spot: the import's spot on day 1 comes second
            // With day 3's slot removed, the day-3 booking fails.
            TestData.Exec("DELETE FROM Slot WHERE SubBlockID = @p0 AND SlotDate = @p1", tb.SubBlock, Month.AddDays(2));
            // Position Z carries 20 percent, so the day-2 Z spot gets a PriorityAmount of 200000,
            // which is 20 percent of 1000000.
            TestData.Insert("PriorityPolicyDetail", "Code, Name, Position, Percentage", "PPIB", "Ưu tiên Z", "Z", 20m);
            string file = Sheet("IB", "dkib", "cutIB|A|AZ|A", "NOCUT|A");

            string msg = "";
            Assert.True(new UCImportBookCtrl().Import(file, ref msg));

            // Each spot is flattened to comma-separated text, with dates shortened to their day of
            // the month.
            var spots = TestData.Table(@"SELECT sp.BookDate, sp.Position, sp.Ord, sp.Amount, sp.PriorityAmount, sl.SubBlockID, sl.SlotDate, b.SpotCount
                FROM Spot sp JOIN Slot sl ON sl.ID = sp.SlotID JOIN BookScheduler b ON b.ID = sp.BookScheudlerID
                WHERE b.Code = 'KHIB-S1' ORDER BY sp.BookDate, sp.Ord").Rows.Cast<System.Data.DataRow>()
                .Select(r => string.Join(",", r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("dd") : v.ToString()))).ToArray();
            string rest = "," + tb.SubBlock;
            Assert.Equal(new[] { "01,A,2,1000000.00,0.00" + rest + ",01,3", "02,A,1,1000000.00,0.00" + rest + ",02,3",
                "02,Z,2,1000000.00,200000.00" + rest + ",02,3" }, spots);
            // The three spots are reported as successes. The missing day-3 slot and the unknown
            // NOCUT are the two errors in the summary.
            foreach (var d in new[] { (1, 'A'), (2, 'A'), (2, 'Z') })
                Assert.Contains($"spot [CUT: CUTIB, ngày: {Month.AddDays(d.Item1 - 1):dd/MM/yyyy}, vị trí: {d.Item2}: --> Nhập thành công.", msg);
            Assert.Contains($"CUT: CUTIB không cho phép book vào ngày {Month.AddDays(2):dd/MM/yyyy}", msg);
            Assert.Contains("không tồn tại CUT: NOCUT", msg);
            Assert.EndsWith("--- Tổng kết: nhập được 3 thành công, bị lỗi 2", msg.TrimEnd());

            // Day 2 holds 60 s; a maximum of 70 s leaves no room for the tape's 30 s.
            TestData.Exec("UPDATE Slot SET MaxDuration = 70 WHERE SubBlockID = @p0 AND SlotDate = @p1", tb.SubBlock, Month.AddDays(1));
            Guid book = (Guid)TestData.Table("SELECT ID FROM BookScheduler WHERE Code = 'KHIB-S1'").Rows[0][0];
            string over = "";
            Assert.True(new UCBookCtrl(book).IsOverBookTime("CUTIB", Month.AddDays(1), 0, 0, ref over));
            Assert.Contains("là 20 giây", over);

            // Importing the same file again is refused because the booking code already exists.
            // COUNT(*) comes back as a long, and the count stays at 3.
            Assert.StartsWith("Lịch book [KHIB-S1] đã tồn tại", Import(file));
            Assert.Equal(3L, TestData.Table("SELECT COUNT(*) FROM Spot sp JOIN BookScheduler b ON b.ID = sp.BookScheudlerID WHERE b.Code = 'KHIB-S1'").Rows[0][0]);
        }

        [Fact]
        public void UnknownSectionOrNoMonthStopsTheImport()
        {
            new TestBooking("IBX", Month);
            // A section code that no row has stops the import.
            Assert.StartsWith("Không tìm thấy điều khoản [NOSUCH]", Import(Sheet("IBX", "nosuch", "CUTIBX|A")));

            string file = Sheet("IBX", "dkibx", "CUTIBX|A");
            IWorkbook book;
            using (FileStream fs = File.OpenRead(file))
                book = new HSSFWorkbook(fs);
            // Blanking the month cell in column D of the header row makes the import stop and show
            // its message box.
            book.GetSheetAt(0).GetRow(0).GetCell(3).SetBlank();
            using (FileStream fs = File.Create(file))
                book.Write(fs);
            // The import's "Vui lòng điền lại ngày tháng book" box is closed as soon as it shows.
            using (Timer timer = new Timer { Interval = 300, Enabled = true })
            {
                // A WinForms Timer ticks on the UI thread, and it can do so while the message
                // box's modal loop is pumping messages. It then closes every open form, so Import
                // can return.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                string msg = "";
                Assert.False(new UCImportBookCtrl().Import(file, ref msg));
            }
            // No booking with a "KHIBX" code may exist after either refused import.
            Assert.Equal(0, TestData.Table("SELECT ID FROM BookScheduler WHERE Code LIKE 'KHIBX%'").Rows.Count);
        }
    }
}
