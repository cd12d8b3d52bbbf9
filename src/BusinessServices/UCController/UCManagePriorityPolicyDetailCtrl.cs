/*
 * Adapts the generic manage-info controller to priority policy details by routing each override to
 * the PriorityPolicyDetail rule class. Add and Update wrap the DTO in a new PriorityPolicyDetail
 * instance and, when its Save or Update returns false, adopt its ValidationErrors as the
 * controller's list. Delete calls the static DeleteByID and keeps only the message returned
 * through ref. The list, ID, code and search overrides return whatever the matching statics give,
 * and GetDTOType names PriorityPolicyDetailDTO.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.UCController
{
    /// <summary>
    /// Maps the generic manage-info screen operations onto the PriorityPolicyDetail business rules.
    /// </summary>
    public class UCManagePriorityPolicyDetailCtrl : UCManageInfoCtrl
    {
        public UCManagePriorityPolicyDetailCtrl()
            : base()
        { }

        #region override methods

        /// <summary>
        /// On failure _validationErrors is replaced by the PriorityPolicyDetail error list.
        /// </summary>
        public override bool Update(ObjectDTO obj)
        {
            // A new rule object is created for every update, so messages never come from a
            // previous operation.
            TVAMS.BusinessServices.BusinessRuleServices.PriorityPolicyDetail policy = new TVAMS.BusinessServices.BusinessRuleServices.PriorityPolicyDetail(obj);
            if (policy.Update())
                return true;
            // The inherited field is reassigned to the rule's list, not copied.
            _validationErrors = policy.ValidationErrors;
            return false;
        }

        public override bool Add(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.PriorityPolicyDetail policy = new TVAMS.BusinessServices.BusinessRuleServices.PriorityPolicyDetail(obj);
            // On success the controller's existing error list is left untouched.
            if (policy.Save())
                return true;
            _validationErrors = policy.ValidationErrors;
            return false;
        }

        /// <summary>
        /// The error list is cleared so that it holds only the single message DeleteByID returned.
        /// </summary>
        public override bool Delete(Guid SelectedID)
        {
            // msg starts empty; the value DeleteByID leaves in it becomes the one error.
            string msg = "";
            if (!TVAMS.BusinessServices.BusinessRuleServices.PriorityPolicyDetail.DeleteByID(SelectedID, ref msg))
            {
                // Clearing first removes earlier messages, including the list taken over by a
                // failed Add or Update.
                _validationErrors.Clear();
                _validationErrors.Add(msg);
                return false;
            }
            return true;
        }

        public override IList<ObjectDTO> GetDTOList()
        {
            // Rows are returned in whatever order GetPriorityPolicyDetailList gives them.
            return TVAMS.BusinessServices.BusinessRuleServices.PriorityPolicyDetail.GetPriorityPolicyDetailList();
        }

        public override ObjectDTO GetByID(Guid objID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.PriorityPolicyDetail.GetPriorityPolicyDetailByID(objID);
        }

        public override Type GetDTOType()
        {
            return typeof(PriorityPolicyDetailDTO);
        }

        public override ObjectDTO GetByCode(string objCode)
        {
            // The result is handed on unchanged, so a missing code reaches the caller as whatever
            // the static returns.
            return TVAMS.BusinessServices.BusinessRuleServices.PriorityPolicyDetail.GetPriorityPolicyDetailByCode(objCode);
        }

        public override IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            // The filters are passed on unchanged.
            return TVAMS.BusinessServices.BusinessRuleServices.PriorityPolicyDetail.Search(filters);
        }

        #endregion
    }
}
