/*
 * Checks the daily schedule that DailySchOrd builds for one channel and date from booked spots,
 * and checks that DailyScheduleRules keeps its flags across Save and Load. Spots of two test
 * bookings, one made with ad type 2, are spread over three days with different positions and
 * statuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TVAMS.BusinessServices.BusinessObjects;
using TVAMS.Configurations;
using TVAMS.PresentationServices.ViewObjects;
using Xunit;

namespace TVAMS.Tests
{
    [Collection("db")]
    public class DailyScheduleTests
    {
        [Fact]
        public void DailyScheduleShowsTheDatesSpotsWithPriorityCounts()
        {
            DateTime day = new DateTime(2030, 5, 10);
            TestBooking plain = new TestBooking("DS", new DateTime(2030, 5, 1));
            TestBooking popup = new TestBooking("DSP", new DateTime(2030, 5, 1), "CHDS", adType: 2);
            // The first spot's ID is kept so the first row of the schedule can be matched to it.
            Guid first = plain.Spot(day, "1", 1);
            plain.Spot(day, "B", 2);
            plain.Spot(day, "A", 3);
            plain.Spot(day.AddDays(1), "2", 1);
            plain.Spot(day.AddDays(1), "A", 2);
            // This spot has status 4 and is on a later day, so it only takes part in the
            // booking-wide counts.
            plain.Spot(day.AddDays(2), "A", 1, status: 4);
            popup.Spot(day, "A", 1);
            // A status-2 spot never shows in either result for the date.
            popup.Spot(day, "C", 2, status: 2);

            // With 1 as the third argument, both bookings' live spots on the date come back. The
            // popup booking's status-2 spot and the spots on other days are left out.
            List<DailySchedulerOrderModel> all = DailySchOrd.GetDailySchOrdsOfDate("Kênh DS", day, 1).ToList();
            Assert.Equal(new[] { "1", "B", "A", "A" }, all.Select(m => m.Pos));
            DailySchedulerOrderModel m0 = all[0];
            Assert.Equal(first, m0.SpotID);
            Assert.Equal("19:00 - 19:05", m0.Start_end_Time);
            Assert.Equal("19:00:00", m0.ScheduleTime);
            Assert.Equal(new[] { "Sản phẩm DS", "Camp DS", "QUANG CAO", "CUTDS", "HDDS", "DKDS", "BKDS", "TDS", "KHÁCH DS", "Băng DS", "Phim DS", "Khách DS", "Brand DS" },
                new[] { m0.ProductName, m0.Campaign, m0.AdStyle, m0.SubBlockCode, m0.ContractCode, m0.ContractSessionCode, m0.BookCode, m0.TapeCode,
                    m0.PrintedName, m0.TapeName, m0.Program, m0.Advertiser, m0.BrandName });
            Assert.Equal(30, m0.Duration);
            Assert.Equal(1000000m, m0.Amount);
            Assert.Equal(1, m0.IntAdStyle);
            // A SpotCount of 6 is every spot of the plain booking, over all three days, so these
            // counts cover the whole booking and not just the date. The popup booking's row shows
            // "0%".
            Assert.All(all.Take(3), m => Assert.Equal(new object[] { 6, 2, 1, "50%" }, new object[] { m.SpotCount, m.SpotUT, m.SpotUTF, m.Phantramspotuutien }));
            Assert.Equal("0%", all[3].Phantramspotuutien);

            // With 2 as the third argument, only the popup booking's live spot comes back, and its
            // AdStyle gets the "Popup-" prefix. A date with no spots gives an empty list.
            IList<DailySchedulerOrderModel> popups = DailySchOrd.GetDailySchOrdsOfDate("Kênh DS", day, 2);
            Assert.Equal("Popup-QUANG CAO", Assert.Single(popups).AdStyle);
            Assert.Empty(DailySchOrd.GetDailySchOrdsOfDate("Kênh DS", day.AddDays(5), 1));
        }

        [Fact]
        public void DailyScheduleRulesSurviveANewLoad()
        {
            // Settings is one shared instance. Load overwrites its in-memory flags with the stored
            // ones, so the values set after Save are discarded.
            DailyScheduleRules rules = DailyScheduleRules.Settings;
            rules.AllowMoveSpotsInBlock = rules.Allow2NearSpotsSameTape = rules.Allow2NearSpotsSameProductCategory = true;
            rules.Save();
            rules.AllowMoveSpotsInBlock = rules.Allow2NearSpotsSameTape = rules.Allow2NearSpotsSameProductCategory = false;
            rules.Load();
            Assert.True(rules.AllowMoveSpotsInBlock && rules.Allow2NearSpotsSameTape && rules.Allow2NearSpotsSameProductCategory);

            // Saving again with one flag cleared stores that change and leaves the other stored
            // flags as they were.
            rules.Allow2NearSpotsSameTape = false;
            rules.Save();
            rules.Allow2NearSpotsSameTape = true;
            rules.Load();
            Assert.False(rules.Allow2NearSpotsSameTape);
            Assert.True(rules.AllowMoveSpotsInBlock);
        }
    }
}
