using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the price lists.
    /// </summary>
    public class Price : BusinessRule
    {
        private const string TABLE = "Price";

        public Price(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static IList<ObjectDTO> GetPriceList()
        {
            return GetList<PriceDTO>(TABLE);
        }

        public static ObjectDTO GetPriceByID(Guid id)
        {
            return GetByID<PriceDTO>(TABLE, id);
        }

        public static ObjectDTO GetPriceByCode(string code)
        {
            return GetByCode<PriceDTO>(TABLE, code);
        }

        public static IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return Search<PriceDTO>(TABLE, filters);
        }

        /// <summary>
        /// The price list whose code or name is the text, or null.
        /// </summary>
        public static PriceDTO Search(string txt)
        {
            return Find<PriceDTO>(TABLE, txt);
        }

        /// <summary>
        /// msg tells why the price list could not be deleted.
        /// </summary>
        public static bool DeleteByID(Guid id, ref string msg)
        {
            return Delete(TABLE, id, ref msg);
        }
    }
}
