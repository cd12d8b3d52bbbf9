using System.Data;
using DataAccessServices;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the ad types.
    /// </summary>
    public class AdType
    {
        /// <summary>
        /// The ad types, AdTypeID and Name, by name.
        /// </summary>
        public static DataTable GetAdTypeTable()
        {
            return DBAccess.CreateInstance().GetTable("SELECT AdTypeID, Name FROM AdType ORDER BY Name");
        }

        /// <summary>
        /// Whether the ad type is a popup type; an unknown type is not.
        /// </summary>
        public static bool IsPopupType(int id)
        {
            return DBAccess.CreateInstance().GetTable("SELECT 1 FROM AdType WHERE AdTypeID = @p0 AND IsPopup", id).Rows.Count > 0;
        }
    }
}
