/*
 * An audit row with time, accessed object, action code, and user and resource IDs. An empty
 * ObjectID, ResourceID or UserID saves as NULL; its text starts as "".
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class AuditDTO : ObjectDTO
    {
        public DateTime Time { get; set; }
        public string AccessedObject { get; set; }
        public Guid ObjectID { get; set; }
        public int Action { get; set; }
        public Guid ResourceID { get; set; }
        public Guid UserID { get; set; }
        public string Description { get; set; }

        public AuditDTO()
        {
            AccessedObject = Description = "";
        }
    }
}
