/*
 * Binds the CustomerGroup table to the BusinessRule helpers. An instance wraps one group DTO for
 * the inherited Save and Update, which check its code before writing. The static methods list,
 * fetch, search and delete customer groups with CustomerGroupDTO as the row type.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the customer groups.
    /// </summary>
    public class CustomerGroup : BusinessRule
    {
        private const string TABLE = "CustomerGroup";

        public CustomerGroup(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static IList<ObjectDTO> GetCustomerGroupList()
        {
            // Rows are sorted by Code only when CustomerGroupDTO has a Code property.
            return GetList<CustomerGroupDTO>(TABLE);
        }

        public static ObjectDTO GetCustomerGroupByID(Guid id)
        {
            return GetByID<CustomerGroupDTO>(TABLE, id);
        }

        public static ObjectDTO GetCustomerGroupByCode(string code)
        {
            // The code is matched with case ignored, and the method returns null when none
            // matches.
            return GetByCode<CustomerGroupDTO>(TABLE, code);
        }

        public static IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return Search<CustomerGroupDTO>(TABLE, filters);
        }

        /// <summary>
        /// msg tells why the customer group could not be deleted.
        /// </summary>
        public static bool DeleteByID(Guid id, ref string msg)
        {
            // A row that other rows still reference fails with the dedicated foreign-key message.
            return Delete(TABLE, id, ref msg);
        }
    }
}
