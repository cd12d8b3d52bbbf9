/*
 * Holds one audit entry for display: when it happened, which object and record, what action, by
 * which user, and a description. FromDTO turns stored codes and IDs into readable text by mapping
 * the action number to a word and looking up the resource code and the user name through the
 * business layer, so each conversion makes two lookups. The Description attributes supply display
 * labels. The model is identified by its ID.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.UTIL;

namespace TVAMS.PresentationServices.ViewObjects
{
    public class AuditModel : ObjectModel
    {
        [Description("ID")]
        public Guid ID { get; set; }
        [Description("Time")]
        public DateTime Time { get; set; }
        [Description("AccessedObject")]
        public string AccessedObject { get; set; }
        [Description("ObjectID")]
        public Guid ObjectID { get; set; }
        [Description("Action")]
        public string Action { get; set; }
        /// <summary>
        /// The label reads ResourceID, but FromDTO fills this property with the resource's code,
        /// not the ID.
        /// </summary>
        [Description("ResourceID")]
        public string Object { get; set; }
        [Description("User")]
        public string User { get; set; }
        [Description("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Starts with a new ID, the current local time, an empty ObjectID and empty strings, so
        /// text properties that are never set stay non-null.
        /// </summary>
        public AuditModel()
        {
            ID = Guid.NewGuid();
            Time = DateTime.Now;
            AccessedObject = "";
            ObjectID = Guid.Empty;
            Action = "";
            Object = "";
            User = "";
            Description = "";                        
        }
        
        public static AuditModel FromDTO(AuditDTO dto)
        {
            AuditModel model = new AuditModel();
            model.ID = dto.ID;
            model.Time = dto.Time;
            model.AccessedObject = dto.AccessedObject;
            model.ObjectID = dto.ObjectID;

            // Codes other than 0, 1 and 2 leave Action as the empty string set by the constructor.
            switch (dto.Action)
            {
                case 0:
                    model.Action = "Create";
                    break;
                case 1:
                    model.Action = "Update";
                    break;
                case 2:
                    model.Action = "Delete";
                    break;
            }
            ResourceDTO resource = BusinessServices.BusinessRuleServices.Resource.GetResourceByID(dto.ResourceID);
            model.Object = resource.Code;

            AppUserDTO appUserDTO = BusinessServices.BusinessObjects.AppUser.GetAppUserByID(dto.UserID);
            model.User = appUserDTO.UserName;

            model.Description = dto.Description;
            return model;
        }

        public static AuditDTO ToDTO(AuditModel model)
        {
            AuditDTO dto = new AuditDTO();            
            return dto;
        }
        #region implemented abstract members of ObjectModel

        public override Guid GetID()
        {
            return ID;
        }

        public override void SetID(Guid id)
        {
            ID = id;
        }

        /// <summary>
        /// Audit entries have no code; GetCode and SetCode throw NotSupportedException, so callers
        /// that work by code cannot use this model.
        /// </summary>
        public override string GetCode()
        {
            throw new NotSupportedException();
        }

        public override void SetCode(string code)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
