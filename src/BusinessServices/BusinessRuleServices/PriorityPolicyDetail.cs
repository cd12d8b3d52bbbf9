using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the priority policy: the extra percentage of price for a spot position.
    /// </summary>
    public class PriorityPolicyDetail : BusinessRule
    {
        private const string TABLE = "PriorityPolicyDetail";

        public PriorityPolicyDetail(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static IList<ObjectDTO> GetPriorityPolicyDetailList()
        {
            return GetList<PriorityPolicyDetailDTO>(TABLE);
        }

        public static ObjectDTO GetPriorityPolicyDetailByID(Guid id)
        {
            return GetByID<PriorityPolicyDetailDTO>(TABLE, id);
        }

        public static ObjectDTO GetPriorityPolicyDetailByCode(string code)
        {
            return GetByCode<PriorityPolicyDetailDTO>(TABLE, code);
        }

        public static IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return Search<PriorityPolicyDetailDTO>(TABLE, filters);
        }

        /// <summary>
        /// msg tells why the priority policy detail could not be deleted.
        /// </summary>
        public static bool DeleteByID(Guid id, ref string msg)
        {
            return Delete(TABLE, id, ref msg);
        }
    }
}
