using System;
using System.Data;
using DataAccessServices;

namespace TVAMS.Tests
{
    /// <summary>
    /// Rows for bookings made straight in the test database. A TestBooking holds a customer,
    /// contract, section, product, tape, block group, block and CUT named after its key, a slot
    /// of 120 s on every day of its month, a price list of 1 000 000 for the tape's duration, and
    /// a booking that Spot adds spots to.
    /// </summary>
    public class TestData
    {
        public static int Exec(string sql, params object[] args)
        {
            return DBAccess.CreateInstance().ExecuteNonQuery(sql, args);
        }

        public static DataTable Table(string sql, params object[] args)
        {
            return DBAccess.CreateInstance().GetTable(sql, args);
        }

        public static Guid Insert(string table, string columns, params object[] values)
        {
            Guid id = Guid.NewGuid();
            object[] args = new object[values.Length + 1];
            args[0] = id;
            values.CopyTo(args, 1);
            string[] p = new string[args.Length];
            for (int i = 0; i < p.Length; i++)
                p[i] = "@p" + i;
            Exec(string.Format("INSERT INTO {0} (ID, {1}) VALUES ({2})", table, columns, string.Join(", ", p)), args);
            return id;
        }

        public static Guid ChanelID(string code)
        {
            return (Guid)Table("SELECT ID FROM Chanel WHERE Code = @p0", code).Rows[0][0];
        }
    }

    public class TestBooking
    {
        public string Key;
        public Guid Chanel, Customer, Contract, Section, Product, Tape, BlockGroup, Block, SubBlock, Price, Book;

        public TestBooking(string key, DateTime month, string chanelCode = null, int adType = 1, int duration = 30)
        {
            Key = key;
            Chanel = chanelCode != null ? TestData.ChanelID(chanelCode) : TestData.Insert("Chanel", "Code, Name", "CH" + key, "Kênh " + key);
            Customer = TestData.Insert("Customer", "Code, Name, PrintedName", "KH" + key, "Khách " + key, "KHÁCH " + key);
            Contract = TestData.Insert("Contract", "Code, Name, CustomerID", "HD" + key, "Hợp đồng " + key, Customer);
            Section = TestData.Insert("ContractSection", "Code, Name, ContractID", "DK" + key, "Điều khoản " + key, Contract);
            Product = TestData.Insert("Product", "Code, Name, BrandName", "SP" + key, "Sản phẩm " + key, "Brand " + key);
            Tape = TestData.Insert("Tape", "Code, Name, Duration, Campaign, AddTypeID, ProductID", "T" + key, "Băng " + key, duration, "Camp " + key, adType, Product);
            BlockGroup = TestData.Insert("BlockGroup", "Code, Name", "BG" + key, "Nhóm " + key);
            Block = TestData.Insert("Block", "Code, Name, ChanelID, BlockGroupID", "B" + key, "Block " + key, Chanel, BlockGroup);
            TestData.Insert("BlockNames", "BlockID, Name, StartDate, EndDate, StartTime, EndTime", Block, "Phim " + key, month, month.AddMonths(1).AddDays(-1),
                new TimeSpan(19, 0, 0), new TimeSpan(19, 15, 0));
            SubBlock = TestData.Insert("SubBlock", "BlockID, Name, Ord, StartTime, EndTime", Block, "CUT" + key, 1, new TimeSpan(19, 0, 0), new TimeSpan(19, 5, 0));
            TestData.Exec("INSERT INTO Slot (ID, SubBlockID, SlotDate, MaxDuration) SELECT gen_random_uuid(), @p0, d, 120 FROM generate_series(@p1::date, @p2::date, '1 day') d",
                SubBlock, month, month.AddMonths(1).AddDays(-1));
            Price = TestData.Insert("Price", "Code, Name, ValidFrom, ValidTo", "G" + key, "Giá " + key, month, month.AddMonths(1).AddDays(-1));
            TestData.Insert("PriceDetail", "PriceID, BlockGroupID, Duration, Amount", Price, BlockGroup, duration, 1000000m);
        }

        /// <summary>
        /// Makes the booking of the tape (with no spot) when it is not made yet.
        /// </summary>
        public Guid Booking()
        {
            if (Book == Guid.Empty)
                Book = TestData.Insert("BookScheduler", "Code, Name, ChanelID, TapeID, ContractSectionID, ContractID, RegisterDate, ValidFrom, ValidToDate, UserID",
                    "BK" + Key, "BK" + Key, Chanel, Tape, Section, Contract, DateTime.Today, DateTime.Today, DateTime.Today,
                    TestData.Table("SELECT ID FROM AppUser").Rows[0][0]);
            return Book;
        }

        /// <summary>
        /// Books a spot of the tape in the CUT's slot of that date, at the position and order given.
        /// </summary>
        public Guid Spot(DateTime date, string position, int ord, int status = 0)
        {
            Guid slot = (Guid)TestData.Table("SELECT ID FROM Slot WHERE SubBlockID = @p0 AND SlotDate = @p1", SubBlock, date).Rows[0][0];
            Guid spot = TestData.Insert("Spot", "BookScheudlerID, SlotID, BookDate, Position, Ord, Amount, PriorityAmount, Status", Booking(), slot, date, position, ord,
                1000000m, 0m, status);
            TestData.Exec("UPDATE BookScheduler SET SpotCount = SpotCount + 1 WHERE ID = @p0", Book);
            return spot;
        }
    }
}
