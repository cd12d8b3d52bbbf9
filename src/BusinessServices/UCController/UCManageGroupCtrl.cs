/*
 * Adapts the generic manage-info controller to user groups. Every write builds a Group rule, whose
 * table name is quoted for SQL; failures surface through the inherited _validationErrors, which
 * Add and Update replace with the rule's list and Delete refills with one message. Listing,
 * lookups and search forward to the Group statics, and GetDTOType names GroupDTO.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.UCController
{
    /// <summary>
    /// Maps the generic manage-info screen operations onto the Group business rules.
    /// </summary>
    public class UCManageGroupCtrl : UCManageInfoCtrl
    {
        public UCManageGroupCtrl()
            : base()
        { }

        #region override methods

        /// <summary>
        /// On failure _validationErrors is replaced by the Group error list.
        /// </summary>
        public override bool Update(ObjectDTO obj)
        {
            // Update rereads the stored group first, so one removed meanwhile fails with a message
            // instead of throwing.
            TVAMS.BusinessServices.BusinessRuleServices.Group group = new TVAMS.BusinessServices.BusinessRuleServices.Group(obj);
            if (group.Update())
                return true;
            // The field now refers to the rule's own list.
            _validationErrors = group.ValidationErrors;
            return false;
        }

        public override bool Add(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.Group group = new TVAMS.BusinessServices.BusinessRuleServices.Group(obj);
            // Save writes nothing if the code is empty or duplicated with case ignored.
            if (group.Save())
                return true;
            _validationErrors = group.ValidationErrors;
            return false;
        }

        /// <summary>
        /// The error list is cleared so that it holds only the single message DeleteByID returned.
        /// </summary>
        public override bool Delete(Guid SelectedID)
        {
            // A group still referenced elsewhere fails with the foreign-key message placed in msg.
            string msg = "";
            if (!TVAMS.BusinessServices.BusinessRuleServices.Group.DeleteByID(SelectedID, ref msg))
            {
                // Clearing first keeps only the delete's message.
                _validationErrors.Clear();
                _validationErrors.Add(msg);
                return false;
            }
            return true;
        }

        public override IList<ObjectDTO> GetDTOList()
        {
            // Rows are sorted by Code when GroupDTO has one.
            return TVAMS.BusinessServices.BusinessRuleServices.Group.GetGroupList();
        }

        public override ObjectDTO GetByID(Guid objID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.Group.GetGroupByID(objID);
        }

        public override Type GetDTOType()
        {
            return typeof(GroupDTO);
        }

        public override ObjectDTO GetByCode(string objCode)
        {
            // The code is matched with case ignored, and the method returns null when none
            // matches.
            return TVAMS.BusinessServices.BusinessRuleServices.Group.GetGroupByCode(objCode);
        }

        public override IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            // Filters with empty text or naming no GroupDTO property are skipped.
            return TVAMS.BusinessServices.BusinessRuleServices.Group.Search(filters);
        }

        #endregion
    }
}
