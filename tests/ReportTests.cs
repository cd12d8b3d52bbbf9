/*
 * Tests the report code of ReportFilterFrm against one set of bookings that is inserted once. Each
 * report test fetches a DataSet through ReportDT with the same filter. It then either hands the
 * DataSet to a private print method by reflection and reads the rows back from the preview form
 * that opens, or reshapes it with a public static method. The last test builds SQL filter
 * fragments through private helpers and the form's private controls. The "db" collection keeps
 * these tests from running in parallel with others in that collection.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TVAMS.DataTranslationServices.DT;
using TVAMS.PresentationServices.Forms.OtherFrms;
using TVAMS.PresentationServices.Forms.UserControls;
using Xunit;

namespace TVAMS.Tests
{
    /// <summary>
    /// The reports of the chooser: each new query through the code that reshapes its rows, and the filters of the given SQL.
    /// Customer KHRP books in January 2031: BKRP (tape TRP, 30 s) days 1 and 2, BKRP2 (TRP) days 2 and 31, BKRP3 (tape T15RP, 15 s) day 1.
    /// </summary>
    [Collection("db")]
    public class ReportTests
    {
        private static readonly DateTime Jan = new DateTime(2031, 1, 1);
        /// <summary>
        /// Static because xUnit builds a new instance for every test, so only the first constructor
        /// inserts the bookings.
        /// </summary>
        private static bool _booked;
        private readonly ReportFilterFrm _frm = new ReportFilterFrm();

        public ReportTests()
        {
            if (_booked)
                return;
            _booked = true;
            TestBooking b = new TestBooking("RP", Jan);
            b.Spot(Jan, "1", 1);
            b.Spot(Jan.AddDays(1), "A", 1);
            // Changing Key and clearing Book makes the following spots go to a new booking, BKRP2
            // and then BKRP3 in the summary.
            b.Key = "RP2";
            b.Book = Guid.Empty;
            b.Spot(Jan.AddDays(1), "B", 2);
            b.Spot(Jan.AddDays(30), "A", 1);
            b.Key = "RP3";
            b.Book = Guid.Empty;
            // A separate 15-second tape for the same product, so BKRP3's spot counts as 15 s and
            // not 30 s.
            b.Tape = TestData.Insert("Tape", "Code, Name, Duration, ProductID", "T15RP", "Băng 15", 15, b.Product);
            b.Spot(Jan, "A", 2);
        }

        private static object[] Filter(string contract = "")
        {
            // The range runs from day 1 to day 31. The contract slot is the only one a test
            // changes, and the customer list holds only KHRP.
            return new object[] { Jan, Jan.AddDays(30), contract, "", "", "", "", new[] { "KHRP" }, new string[0] };
        }

        private object Call(string method, params object[] args)
        {
            // Both Static and Instance flags are passed, so one helper reaches private methods of
            // either kind; Invoke ignores _frm for static ones.
            return typeof(ReportFilterFrm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).Invoke(_frm, args);
        }

        private static DataTable Preview(string report)
        {
            // Takes the newest form with the report's title and expects its first control to be
            // the grid.
            Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Text == report);
            DataTable table = (DataTable)((DataGridView)preview.Controls[0]).DataSource;
            // Closing it means a later lookup for the same title cannot find this form.
            preview.Close();
            return table;
        }

        [Fact]
        public void ThoiLuong_MergesTheCustomersTapes()
        {
            Call("PrintBaoCaoThoiLuong", ReportDT.GetThoiLuong(Filter()));
            DataRow row = Preview("rptThoiLuongTheoKH").Rows.Cast<DataRow>().Single();
            // Spot30 4 counts BKRP days 1 and 2 plus BKRP2 days 2 and 31, all on TRP; Spot15 1 is
            // BKRP3 on T15RP.
            Assert.Equal(new object[] { "Khách RP", 4, 1, 0, 5000000L }, new[] { row["Customer"], row["Spot30"], row["Spot15"], row["Popup"], row["Amount"] });
            // The contract code HDXX matches no booking, so the query gives no rows.
            Assert.Empty(ReportDT.GetThoiLuong(Filter("HDXX")).Tables[0].Rows);
        }

        [Fact]
        public void TLTongHop_GivesTheCutsRemainingSeconds()
        {
            DataSet ds = ReportDT.GetTLTongHop(Filter());
            ReportFilterFrm.CreateRemainingDur(ds);
            // Remaining seconds carry over from row to row: 3720 − 15 = 3705, then 3705 − 4 × 30 =
            // 3585.
            Assert.Equal(new[] { "CUTRP 15 1 3720 3705", "CUTRP 30 4 3720 3585" },
                ds.Tables[0].Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        }

        [Fact]
        public void TLSD_GivesEachDaysRemainingSeconds()
        {
            DataTable t = ReportFilterFrm.CreateRemainingDur2(ReportDT.GetTLSD(Filter())).Tables[0];
            // Remaining seconds are 120 minus each day's use: day 1 uses 30 + 15 = 45 and leaves
            // 75, day 2 uses 60, day 31 uses 30 and leaves 90.
            Assert.Equal(new[] { "01 Thứ 4 45 75", "02 Thứ 5 60 60", "31 Thứ 6 30 90" },
                t.Rows.Cast<DataRow>().Select(r => ((DateTime)r["Ngày"]).ToString("dd") + " " + r["Thứ"] + " " + r["T/L sử dụng"] + " " + r["T/L còn lại"]));
            Assert.Equal("19:00-19:05", t.Rows[0]["T/g PS"]);
        }

        [Fact]
        public void ThucBook_MergesTheTapesBookings()
        {
            Call("PrintPhieuDangKy", ReportDT.GetThucBook(Filter()));
            DataTable t = Preview("rptPhieuDangKyQuangCao");
            // The TRP row joins both bookings: day 2 "AB" comes from BKRP's "A" and BKRP2's "B".
            // T15RP has nothing on days 2 and 31, hence the empty fields.
            Assert.Equal(new[] { "T15RP BKRP3 A   1 0", "TRP BKRP,BKRP2 1 AB A 4 2" },
                t.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["TapeCode"], r["Book"], r["date1"], r["date2"], r["date31"], r["SpotNum"], r["PriorityNum"])));
        }

        [Fact]
        public void CNPS_MergesTheCutsBookingsUpToDay31()
        {
            Call("PrintCNPS", ReportDT.GetCNPS(Filter()));
            DataTable t = Preview("rptCNPS");
            Assert.Equal(new[] { "Băng 15 CUTRP A  ", "Băng RP CUTRP 1 AB A" },
                t.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["TapeName"], r["CUT"], r["date1"], r["date2"], r["date31"])));
        }

        [Fact]
        public void GivenSqlFilters_AreEscapedLiteralsOrNone()
        {
            // An empty value gives no condition at all, only 1=1.
            Assert.Equal("1=1", Call("Paramenterized", "ct.Code", "=", ""));
            // The single quote in the value is doubled.
            Assert.Equal("ct.Code='O''H'", Call("Paramenterized", "ct.Code", "=", "O'H"));
            // A date is written as a yyyy-MM-dd literal, and the spacing around the operator is
            // kept as given.
            Assert.Equal("d >= '2031-01-05'", Call("Paramenterized", "d", " >= ", new DateTime(2031, 1, 5)));

            ListChooseObjCtrl chooser = (ListChooseObjCtrl)typeof(ReportFilterFrm).GetField("listChooseObjCtrl_Customers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_frm);
            ((ListBox)chooser.GetType().GetField("listBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chooser)).Items.AddRange(new object[] { "A'1", "B" });
            // The box is still unchecked, so the listed codes are ignored.
            Assert.Equal("1=1", Call("GetCustomersPara", ChooseType.Customer, "cus.Code"));
            CheckBox check = (CheckBox)typeof(ReportFilterFrm).GetField("checkEdit_Customer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_frm);
            check.Checked = true;
            Assert.True(chooser.Enabled);
            // The codes are quoted and joined with commas, and the quote in A'1 is doubled.
            Assert.Equal("cus.Code IN ('A''1', 'B')", Call("GetCustomersPara", ChooseType.Customer, "cus.Code"));
            // Block does not read the customer chooser, so nothing is filtered.
            Assert.Equal("1=1", Call("GetCustomersPara", ChooseType.Block, "bl.Code"));
        }
    }
}
