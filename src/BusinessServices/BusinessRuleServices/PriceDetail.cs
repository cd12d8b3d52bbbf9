using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the price details: the amount of a block group and a duration in a price list.
    /// </summary>
    public class PriceDetail : BusinessRule
    {
        private const string TABLE = "PriceDetail";

        public PriceDetail(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static IList<ObjectDTO> GetPriceDetailList()
        {
            return GetList<PriceDetailDTO>(TABLE);
        }

        public static ObjectDTO GetPriceDetailByID(Guid id)
        {
            return GetByID<PriceDetailDTO>(TABLE, id);
        }

        public static bool DeleteByID(Guid id)
        {
            string msg = "";
            return Delete(TABLE, id, ref msg);
        }
    }
}
