using System;
using TVAMS.BusinessServices.BusinessRuleServices;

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

        public bool ExistSlot(string cut, DateTime date)
        {
            throw new NotImplementedException("issue 4");
        }

        public void GetPriceOfSpot(string cut, DateTime date, char pos, out decimal price, out decimal priceNext, int priceListIndex, out int nextID, out decimal priceExtra)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool IsOverBookTime(string cut, DateTime date, decimal price, decimal priceNext, ref string msg)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool BookASpot(string cut, DateTime date, SpotPos p, string pos, ref decimal price, ref decimal priceNext, out decimal spotValue, int status, bool fixedDate)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
