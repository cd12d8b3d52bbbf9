/*
 * Adapts the generic manage-info controller to customer groups. Add and Update build a
 * CustomerGroup rule, which validates the code and writes with an audit row; on failure the
 * controller adopts that rule's error list. Delete calls the static DeleteByID and stores its one
 * message, and the remaining overrides forward to the CustomerGroup statics with CustomerGroupDTO
 * as the row type.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.UCController
{
    /// <summary>
    /// Maps the generic manage-info screen operations onto the CustomerGroup business rules.
    /// </summary>
    public class UCManageCustomerGroupCtrl : UCManageInfoCtrl
    {
        public UCManageCustomerGroupCtrl()
            : base()
        { }

        #region override methods

        /// <summary>
        /// On failure _validationErrors is replaced by the CustomerGroup error list.
        /// </summary>
        public override bool Update(ObjectDTO obj)
        {
            // A fresh rule per call means its error list holds only this update's messages.
            TVAMS.BusinessServices.BusinessRuleServices.CustomerGroup customerGroup = new TVAMS.BusinessServices.BusinessRuleServices.CustomerGroup(obj);
            if (customerGroup.Update())
                return true;
            // The field now refers to the rule's list itself, not to a copy.
            _validationErrors = customerGroup.ValidationErrors;
            return false;
        }

        public override bool Add(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.CustomerGroup customerGroup = new TVAMS.BusinessServices.BusinessRuleServices.CustomerGroup(obj);
            // Save rejects an empty code, or one used by another group with case ignored, before
            // any insert.
            if (customerGroup.Save())
                return true;
            _validationErrors = customerGroup.ValidationErrors;
            return false;
        }

        /// <summary>
        /// The error list is cleared so that it holds only the single message DeleteByID returned.
        /// </summary>
        public override bool Delete(Guid SelectedID)
        {
            // msg is filled by DeleteByID only on a PostgreSQL error.
            string msg = "";
            if (!TVAMS.BusinessServices.BusinessRuleServices.CustomerGroup.DeleteByID(SelectedID, ref msg))
            {
                // Clearing first leaves exactly one message, whatever an earlier Add or Update had
                // put there.
                _validationErrors.Clear();
                _validationErrors.Add(msg);
                return false;
            }
            return true;
        }

        public override IList<ObjectDTO> GetDTOList()
        {
            // Rows are sorted by Code when CustomerGroupDTO has one.
            return TVAMS.BusinessServices.BusinessRuleServices.CustomerGroup.GetCustomerGroupList();
        }

        public override ObjectDTO GetByID(Guid objID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.CustomerGroup.GetCustomerGroupByID(objID);
        }

        public override Type GetDTOType()
        {
            return typeof(CustomerGroupDTO);
        }

        public override ObjectDTO GetByCode(string objCode)
        {
            // The code is matched with case ignored, and the method returns null when none
            // matches.
            return TVAMS.BusinessServices.BusinessRuleServices.CustomerGroup.GetCustomerGroupByCode(objCode);
        }

        public override IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            // Each non-empty filter on a known field narrows the result with AND.
            return TVAMS.BusinessServices.BusinessRuleServices.CustomerGroup.Search(filters);
        }

        #endregion
    }
}
