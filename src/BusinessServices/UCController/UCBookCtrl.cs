using System;
using System.Data;
using DataAccessServices;
using Npgsql;
using TVAMS.BusinessServices.BusinessRuleServices;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.DataTranslationServices.DT;

namespace TVAMS.BusinessServices.UCController
{
    /// <summary>
    /// Books the spots of one booking into the slots of its CUTs.
    /// </summary>
    class UCBookCtrl
    {
        private Guid _bookID;

        public UCBookCtrl(Guid bookID)
        {
            _bookID = bookID;
        }

        /// <summary>
        /// The CUT's slot on the date, or null: id, maxduration, booked (seconds of the tapes of its
        /// booked spots, status 0, 1, 4), duration (this booking's tape) and nextord (the order a new
        /// spot takes).
        /// </summary>
        private DataRow GetSlot(string cut, DateTime date)
        {
            DataTable table = DBAccess.CreateInstance().GetTable(@"SELECT sl.ID, sl.MaxDuration,
                    COALESCE(SUM(CASE WHEN sp.Status IN (0, 1, 4) THEN t.Duration END), 0) AS booked, COALESCE(MAX(sp.Ord), 0) + 1 AS nextord,
                    (SELECT t2.Duration FROM BookScheduler b2 JOIN Tape t2 ON t2.ID = b2.TapeID WHERE b2.ID = @p2) AS duration
                FROM Slot sl JOIN SubBlock sb ON sb.ID = sl.SubBlockID LEFT JOIN Spot sp ON sp.SlotID = sl.ID
                    LEFT JOIN BookScheduler b ON b.ID = sp.BookScheudlerID LEFT JOIN Tape t ON t.ID = b.TapeID
                WHERE upper(sb.Name) = upper(@p0) AND sl.SlotDate = @p1 GROUP BY sl.ID", cut, date, _bookID);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        public bool ExistSlot(string cut, DateTime date)
        {
            return GetSlot(cut, date) != null;
        }

        /// <summary>
        /// price: the amount for the CUT's block group and the tape's duration in the price list
        /// (priceListIndex-th, newest first) valid on the date; priceExtra: the priority policy's
        /// percentage of price for the position ('A': none); priceNext = price + priceExtra.
        /// </summary>
        public void GetPriceOfSpot(string cut, DateTime date, char pos, out decimal price, out decimal priceNext, int priceListIndex, out int nextID, out decimal priceExtra)
        {
            DataTable table = DBAccess.CreateInstance().GetTable(@"SELECT d.Amount FROM PriceDetail d JOIN Price p ON p.ID = d.PriceID
                    JOIN Block bl ON bl.BlockGroupID = d.BlockGroupID JOIN SubBlock sb ON sb.BlockID = bl.ID
                    JOIN BookScheduler b ON b.ID = @p2 JOIN Tape t ON t.ID = b.TapeID
                WHERE upper(sb.Name) = upper(@p0) AND d.Duration = t.Duration AND @p1 BETWEEN p.ValidFrom AND p.ValidTo
                ORDER BY p.ValidFrom DESC LIMIT 1 OFFSET @p3", cut, date, _bookID, priceListIndex);
            price = table.Rows.Count > 0 ? (decimal)table.Rows[0][0] : 0m;
            table = DBAccess.CreateInstance().GetTable("SELECT Percentage FROM PriorityPolicyDetail WHERE Position = @p0 LIMIT 1", pos.ToString());
            priceExtra = pos != 'A' && table.Rows.Count > 0 ? price * (decimal)table.Rows[0][0] / 100 : 0m;
            priceNext = price + priceExtra;
            DataRow slot = GetSlot(cut, date);
            nextID = slot == null ? 1 : Convert.ToInt32(slot["nextord"]);
        }

        /// <summary>
        /// The slot's booked seconds plus the tape's exceed its maximum; msg then tells by how much.
        /// </summary>
        public bool IsOverBookTime(string cut, DateTime date, decimal price, decimal priceNext, ref string msg)
        {
            DataRow slot = GetSlot(cut, date);
            int booked = Convert.ToInt32(slot["booked"]), duration = Convert.ToInt32(slot["duration"]), max = Convert.ToInt32(slot["maxduration"]);
            if (booked + duration <= max)
                return false;
            msg = string.Format("CUT [{0}] ngày {1:dd/MM/yyyy} đã book {2} giây, thêm {3} giây sẽ vượt thời lượng tối đa {4} giây là {5} giây",
                cut, date, booked, duration, max, booked + duration - max);
            return true;
        }

        /// <summary>
        /// Inserts the spot at the slot's next order with the amounts given and adds it to the
        /// booking's SpotCount; spotValue is its amount.
        /// </summary>
        public bool BookASpot(string cut, DateTime date, SpotPos p, string pos, ref decimal price, ref decimal priceNext, out decimal spotValue, int status, bool fixedDate)
        {
            spotValue = 0m;
            DataRow slot = GetSlot(cut, date);
            if (slot == null)
                return false;
            SpotDTO spot = new SpotDTO
            {
                ID = Guid.NewGuid(), BookScheudlerID = _bookID, SlotID = (Guid)slot["id"], BookDate = date, Position = Spot.PostionToChar(p).ToString(),
                Ord = Convert.ToInt32(slot["nextord"]), Amount = price, PriorityAmount = priceNext - price, Status = status, FixedTime = !fixedDate
            };
            try
            {
                ObjectDT.Insert("Spot", spot);
                DBAccess.CreateInstance().ExecuteNonQuery("UPDATE BookScheduler SET SpotCount = SpotCount + 1 WHERE ID = @p0", _bookID);
            }
            catch (PostgresException)
            {
                return false;
            }
            spotValue = spot.Amount;
            return true;
        }
    }
}
