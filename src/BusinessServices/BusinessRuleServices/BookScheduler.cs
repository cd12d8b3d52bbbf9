using System;
using TVAMS.DataTranslationServices.DataTranslationObjects;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the bookings: a tape of a contract section booked on a channel for a month.
    /// </summary>
    public class BookScheduler : BusinessRule
    {
        private const string TABLE = "BookScheduler";

        public BookScheduler(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        /// <summary>
        /// The booking code of a customer's sheet: the customer code, a dash, the sheet code.
        /// </summary>
        public static string GetCode(string customerCode, string code)
        {
            return string.Format("{0}-{1}", customerCode, code).ToUpper();
        }

        public static BookSchedulerDTO GetBookSchedulerByCode(string code)
        {
            return GetByCode<BookSchedulerDTO>(TABLE, code);
        }
    }
}
