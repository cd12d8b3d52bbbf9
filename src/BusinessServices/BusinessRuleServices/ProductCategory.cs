using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the product categories.
    /// </summary>
    public class ProductCategory : BusinessRule
    {
        private const string TABLE = "ProductCategory";

        public ProductCategory(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static IList<ObjectDTO> GetProductCategoryList()
        {
            return GetList<ProductCategoryDTO>(TABLE);
        }

        public static ObjectDTO GetProductCategoryByID(Guid id)
        {
            return GetByID<ProductCategoryDTO>(TABLE, id);
        }

        public static ObjectDTO GetProductCategoryByCode(string code)
        {
            return GetByCode<ProductCategoryDTO>(TABLE, code);
        }

        public static IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return Search<ProductCategoryDTO>(TABLE, filters);
        }

        /// <summary>
        /// The product category whose code or name is the text, or null.
        /// </summary>
        public static ProductCategoryDTO Search(string txt)
        {
            return Find<ProductCategoryDTO>(TABLE, txt);
        }

        /// <summary>
        /// msg tells why the product category could not be deleted.
        /// </summary>
        public static bool DeleteByID(Guid id, ref string msg)
        {
            return Delete(TABLE, id, ref msg);
        }
    }
}
