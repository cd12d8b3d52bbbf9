using System.Data;
using DataAccessServices;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Settings of the program kept in the database: a value under a key; keys compare without case.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// The value under the key, or defaultValue when there is none.
        /// </summary>
        public static string GetValue(string key, string defaultValue)
        {
            DataTable table = DBAccess.CreateInstance().GetTable("SELECT Value FROM Configuration WHERE upper(Key) = upper(@p0)", key);
            return table.Rows.Count > 0 ? (string)table.Rows[0][0] : defaultValue;
        }

        public static void Save(string key, string description, string value)
        {
            DBAccess db = DBAccess.CreateInstance();
            if (db.ExecuteNonQuery("UPDATE Configuration SET Description = @p1, Value = @p2 WHERE upper(Key) = upper(@p0)", key, description, value) == 0)
            {
                db.ExecuteNonQuery("INSERT INTO Configuration (Key, Description, Value) VALUES (@p0, @p1, @p2)", key, description, value);
            }
        }
    }
}
