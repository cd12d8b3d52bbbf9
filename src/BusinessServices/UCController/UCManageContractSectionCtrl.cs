/*
 * Adapts the generic manage-info controller to contract sections. Add and Update build a
 * ContractSection rule around the DTO and, on failure, take over that rule's error list. Delete
 * calls the static DeleteByID and turns its single message into the error list. Lookups, listing
 * and search pass straight to the ContractSection statics, and GetDTOType names
 * ContractSectionDTO, the type those lookups build.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.UCController
{
    /// <summary>
    /// Maps the generic manage-info screen operations onto the ContractSection business rules.
    /// </summary>
    public class UCManageContractSectionCtrl : UCManageInfoCtrl
    {
        public UCManageContractSectionCtrl()
            : base()
        { }

        #region override methods

        /// <summary>
        /// On failure _validationErrors is replaced by the ContractSection error list.
        /// </summary>
        public override bool Update(ObjectDTO obj)
        {
            // Update rereads the stored section first, so one deleted meanwhile fails with a
            // message instead of throwing.
            TVAMS.BusinessServices.BusinessRuleServices.ContractSection section = new TVAMS.BusinessServices.BusinessRuleServices.ContractSection(obj);
            if (section.Update())
                return true;
            // The inherited field now refers to the rule's own list, holding its validation or
            // database messages.
            _validationErrors = section.ValidationErrors;
            return false;
        }

        public override bool Add(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.ContractSection section = new TVAMS.BusinessServices.BusinessRuleServices.ContractSection(obj);
            // Save writes nothing when the code is empty or already belongs to another section.
            if (section.Save())
                return true;
            _validationErrors = section.ValidationErrors;
            return false;
        }

        /// <summary>
        /// The error list is cleared so that it holds only the single message DeleteByID returned.
        /// </summary>
        public override bool Delete(Guid SelectedID)
        {
            // msg starts empty and is passed by ref; whatever DeleteByID leaves in it becomes the
            // only error.
            string msg = "";
            if (!TVAMS.BusinessServices.BusinessRuleServices.ContractSection.DeleteByID(SelectedID, ref msg))
            {
                // Clearing first removes messages from an earlier call. If Add or Update ran
                // before, that is the previous rule's list.
                _validationErrors.Clear();
                _validationErrors.Add(msg);
                return false;
            }
            return true;
        }

        public override IList<ObjectDTO> GetDTOList()
        {
            // Rows are sorted by Code when ContractSectionDTO has one.
            return TVAMS.BusinessServices.BusinessRuleServices.ContractSection.GetContractSectionList();
        }

        public override ObjectDTO GetByID(Guid objID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.ContractSection.GetContractSectionByID(objID);
        }

        public override Type GetDTOType()
        {
            return typeof(ContractSectionDTO);
        }

        public override ObjectDTO GetByCode(string objCode)
        {
            // The typed result returned by GetContractSectionByCode is handed on as a plain
            // ObjectDTO.
            return TVAMS.BusinessServices.BusinessRuleServices.ContractSection.GetContractSectionByCode(objCode);
        }

        public override IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            // Filters with empty text or naming no ContractSectionDTO property are skipped.
            return TVAMS.BusinessServices.BusinessRuleServices.ContractSection.Search(filters);
        }

        #endregion
    }
}
