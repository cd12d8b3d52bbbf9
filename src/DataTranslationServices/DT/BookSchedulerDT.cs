using System;
using System.Data;
using DataAccessServices;

namespace TVAMS.DataTranslationServices.DT
{
    /// <summary>
    /// Reads the booked spots (status 0, 1, 4) of the bookings.
    /// </summary>
    public class BookSchedulerDT
    {
        /// <summary>
        /// The booking ids of the spots at a digit position, one row per spot.
        /// </summary>
        public static void getSpotUT(out string[][] table)
        {
            table = GetRows("SELECT BookScheudlerID FROM Spot WHERE Status IN (0, 1, 4) AND Position ~ '^[0-9]$'");
        }

        /// <summary>
        /// The booking ids of the spots at a letter position other than 'A', one row per spot.
        /// </summary>
        public static void getSpotUTF(out string[][] table)
        {
            table = GetRows("SELECT BookScheudlerID FROM Spot WHERE Status IN (0, 1, 4) AND upper(Position) ~ '^[B-Z]$'");
        }

        /// <summary>
        /// The rows of the query as text in the current culture, as DBToVarConverter reads it back; NULL gives "".
        /// </summary>
        internal static string[][] GetRows(string sql, params object[] args)
        {
            DataTable dt = DBAccess.CreateInstance().GetTable(sql, args);
            string[][] table = new string[dt.Rows.Count][];
            for (int i = 0; i < table.Length; i++)
                table[i] = Array.ConvertAll(dt.Rows[i].ItemArray, Convert.ToString);
            return table;
        }
    }
}
