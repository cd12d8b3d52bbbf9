/*
 * Binds the user-group table to the BusinessRule helpers. An instance wraps one GroupDTO for the
 * inherited Save and Update, while the static methods list, fetch, search and delete groups by
 * passing the quoted table name.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the user groups.
    /// </summary>
    public class Group : BusinessRule
    {
        /// <summary>
        /// The name is double-quoted because GROUP is a reserved word in SQL. The quoted form
        /// reaches every query and the audit row as written.
        /// </summary>
        private const string TABLE = "\"Group\"";

        public Group(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static IList<ObjectDTO> GetGroupList()
        {
            return GetList<GroupDTO>(TABLE);
        }

        public static ObjectDTO GetGroupByID(Guid id)
        {
            return GetByID<GroupDTO>(TABLE, id);
        }

        public static ObjectDTO GetGroupByCode(string code)
        {
            // The code is matched with case ignored, and the method returns null when none
            // matches.
            return GetByCode<GroupDTO>(TABLE, code);
        }

        public static IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return Search<GroupDTO>(TABLE, filters);
        }

        /// <summary>
        /// msg tells why the group could not be deleted.
        /// </summary>
        public static bool DeleteByID(Guid id, ref string msg)
        {
            // Only a PostgresException is turned into false and a message.
            return Delete(TABLE, id, ref msg);
        }
    }
}
