using System;
using System.Collections.Generic;
using System.Linq;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the customers.
    /// </summary>
    public class Customer : BusinessRule
    {
        private const string TABLE = "Customer";

        public Customer(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static IList<ObjectDTO> GetCustomerList()
        {
            return GetList<CustomerDTO>(TABLE);
        }

        public static ObjectDTO GetCustomerByID(Guid id)
        {
            return GetByID<CustomerDTO>(TABLE, id);
        }

        public static ObjectDTO GetCustomerByCode(string code)
        {
            return GetByCode<CustomerDTO>(TABLE, code);
        }

        /// <summary>
        /// The customer who signed the contract with this code, or null.
        /// </summary>
        public static CustomerDTO GetCustomerByContractCode(string contractCode)
        {
            return (CustomerDTO)Select(typeof(CustomerDTO), TABLE, "WHERE ID IN (SELECT CustomerID FROM Contract WHERE upper(Code) = upper(@p0))", contractCode).FirstOrDefault();
        }

        public static IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return Search<CustomerDTO>(TABLE, filters);
        }

        /// <summary>
        /// msg tells why the customer could not be deleted.
        /// </summary>
        public static bool DeleteByID(Guid id, ref string msg)
        {
            return Delete(TABLE, id, ref msg);
        }
    }
}
