/*
 * Adapts the generic manage-info controller to customers by routing each override to the Customer
 * rule class. Add and Update wrap the DTO in a new Customer instance and, when its Save or Update
 * returns false, take that instance's ValidationErrors as the controller's own list. Delete calls
 * the static DeleteByID and keeps only the message it returns. Listing, lookup by ID or code, and
 * search simply return what the Customer statics give.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.UCController
{
    /// <summary>
    /// Maps the generic manage-info screen operations onto the Customer business rules.
    /// </summary>
    public class UCManageCustomerCtrl : UCManageInfoCtrl
    {
        public UCManageCustomerCtrl()
            : base()
        { }

        #region override methods

        /// <summary>
        /// On failure _validationErrors is replaced by the Customer error list.
        /// </summary>
        public override bool Update(ObjectDTO obj)
        {
            // A new Customer object is built for each call, so its error list starts without
            // messages from earlier operations.
            TVAMS.BusinessServices.BusinessRuleServices.Customer customer = new TVAMS.BusinessServices.BusinessRuleServices.Customer(obj);
            if (customer.Update())
                return true;
            // The inherited field is reassigned to the rule's list rather than copied into, so
            // later changes to either are shared.
            _validationErrors = customer.ValidationErrors;
            return false;
        }

        public override bool Add(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.Customer customer = new TVAMS.BusinessServices.BusinessRuleServices.Customer(obj);
            // On success the controller's existing error list is left as it was.
            if (customer.Save())
                return true;
            _validationErrors = customer.ValidationErrors;
            return false;
        }

        /// <summary>
        /// The error list is cleared so that it holds only the single message DeleteByID returned.
        /// </summary>
        public override bool Delete(Guid SelectedID)
        {
            // msg starts empty and is passed by ref; whatever DeleteByID leaves in it becomes the
            // single error.
            string msg = "";
            if (!TVAMS.BusinessServices.BusinessRuleServices.Customer.DeleteByID(SelectedID, ref msg))
            {
                // Clearing first removes earlier messages. After a failed Add or Update, this is
                // the list taken from that Customer object.
                _validationErrors.Clear();
                _validationErrors.Add(msg);
                return false;
            }
            return true;
        }

        public override IList<ObjectDTO> GetDTOList()
        {
            // Rows are returned in whatever order GetCustomerList gives them.
            return TVAMS.BusinessServices.BusinessRuleServices.Customer.GetCustomerList();
        }

        public override ObjectDTO GetByID(Guid objID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.Customer.GetCustomerByID(objID);
        }

        public override Type GetDTOType()
        {
            // Names CustomerDTO as the row type this controller works with.
            return typeof(CustomerDTO);
        }

        public override ObjectDTO GetByCode(string objCode)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.Customer.GetCustomerByCode(objCode);
        }

        public override IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            // The filters are passed on unchanged.
            return TVAMS.BusinessServices.BusinessRuleServices.Customer.Search(filters);
        }

        #endregion
    }
}
