using System;

namespace TVAMS.DataTranslationServices.DT
{
    /// <summary>
    /// Reads the booked spots of the bookings.
    /// </summary>
    public class BookSchedulerDT
    {
        public static void getSpotUT(out string[][] table)
        {
            throw new NotImplementedException("issue 5");
        }

        public static void getSpotUTF(out string[][] table)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
