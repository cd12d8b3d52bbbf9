/*
 * Looks up application users in the AppUser table, either by user name with case ignored or by ID.
 * Both methods return null when no row matches.
 */
using System;
using System.Linq;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.DataTranslationServices.DT;

namespace TVAMS.BusinessServices.BusinessObjects
{
    /// <summary>
    /// The users of the program.
    /// </summary>
    public class AppUser
    {
        private const string TABLE = "AppUser";

        public static AppUserDTO GetUserByUserName(string userName)
        {
            // A null name is sent to the query as an empty string rather than as null.
            return (AppUserDTO)ObjectDT.Select(typeof(AppUserDTO), TABLE, "WHERE upper(UserName) = upper(@p0)", userName ?? "").FirstOrDefault();
        }

        public static AppUserDTO GetAppUserByID(Guid id)
        {
            return (AppUserDTO)ObjectDT.Select(typeof(AppUserDTO), TABLE, "WHERE ID = @p0", id).FirstOrDefault();
        }
    }
}
