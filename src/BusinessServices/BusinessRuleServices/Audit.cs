using System;
using System.Collections.Generic;
using TVAMS.BusinessServices.BusinessObjects;
using TVAMS.Context;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.DataTranslationServices.DT;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// The audit trail: who created (0), updated (1) or deleted (2) which row of which catalogue.
    /// </summary>
    public class Audit
    {
        private const string TABLE = "Audit";

        /// <summary>
        /// Writes the audit row of a change of the table's row by the current user; the table's
        /// name is its Resource's code.
        /// </summary>
        public static void Write(string table, Guid objectID, int action, string description)
        {
            AuditDTO audit = new AuditDTO();
            audit.ID = Guid.NewGuid();
            audit.Time = DateTime.Now;
            audit.AccessedObject = table.Trim('"');
            audit.ObjectID = objectID;
            audit.Action = action;
            audit.ResourceID = Resource.GetResourceByCode(audit.AccessedObject).ID;
            audit.UserID = AppUser.GetUserByUserName(TVAMSContext.GetCurrentUsername()).ID;
            audit.Description = description;
            ObjectDT.Insert(TABLE, audit);
        }

        /// <summary>
        /// The audit rows, newest first.
        /// </summary>
        public static IList<ObjectDTO> GetAuditList()
        {
            return ObjectDT.Select(typeof(AuditDTO), TABLE, "ORDER BY Time DESC");
        }
    }
}
