using System;
using System.Data;

namespace TVAMS.DataTranslationServices.DT
{
    /// <summary>
    /// Reads the broadcast schedule of a channel: a day's spots as rows of text, a month's as a table.
    /// </summary>
    public class DailySchOrdDT
    {
        public static void GetDailySch(string chanel, string date, out string[][] table)
        {
            throw new NotImplementedException("issue 5");
        }

        public static void GetDailySchPopupType(string chanel, string date, string adStyle, out string[][] table)
        {
            throw new NotImplementedException("issue 5");
        }

        public static DataSet GetMonthSch(string chanelName, string startDate, string endDate)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
