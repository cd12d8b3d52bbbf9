/*
 * Connects product-category business rules to the shared UCManageInfoCtrl management contract. Add
 * and Update wrap the DTO in a ProductCategory object, while the lookups, search and deletion call
 * ProductCategory's static methods. On failure each method returns false and puts the reasons in
 * the inherited _validationErrors list. GetFullCode turns free text into the code-and-name form
 * used by the shared controller.
 */
using System;
using System.Collections.Generic;
using TVAMS.BusinessServices.BusinessRuleServices;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.BusinessServices.UCController
{
    public class UCManageProductCategoryCtrl : UCManageInfoCtrl
    {
        public UCManageProductCategoryCtrl()
            : base()
        { }

        #region override methods

        public override bool Update(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.ProductCategory prCate = new TVAMS.BusinessServices.BusinessRuleServices.ProductCategory(obj);
            if (prCate.Update())
                return true;
            else
            {
                // After a failed update, the list becomes the one ProductCategory.ValidationErrors
                // returned.
                _validationErrors = prCate.ValidationErrors;
                return false;
            }
        }

        public override bool Add(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.ProductCategory prCate = new TVAMS.BusinessServices.BusinessRuleServices.ProductCategory(obj);

            if (prCate.Save())
                return true;
            else
            {
                // A failed save replaces any earlier errors with this object's validation errors.
                _validationErrors = prCate.ValidationErrors;
                return false;
            }
        }

        /// <summary>
        /// Deletion can be refused with a message, which becomes the only entry in the error list.
        /// </summary>
        public override bool Delete(Guid SelectedID)
        {
            string msg = "";
            if (!TVAMS.BusinessServices.BusinessRuleServices.ProductCategory.DeleteByID(SelectedID, ref msg))
            {
                _validationErrors.Clear();
                _validationErrors.Add(msg);
                return false;
            }
            else
                return true;
        }

        public override IList<ObjectDTO> GetDTOList()
        {
            return TVAMS.BusinessServices.BusinessRuleServices.ProductCategory.GetProductCategoryList();
        }

        public override ObjectDTO GetByID(Guid objID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.ProductCategory.GetProductCategoryByID(objID);
        }

        public override Type GetDTOType()
        {
            // The DTO type reported to the base controller is always ProductCategoryDTO.
            return typeof(ProductCategoryDTO);
        }

        public override ObjectDTO GetByCode(string objCode)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.ProductCategory.GetProductCategoryByCode(objCode);
        }

        public override IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.ProductCategory.Search(filters);
        }

        #endregion

        /// <summary>
        /// The code and name of the first category the text search returns are combined by
        /// ObjectModel.ToCode; when the search finds nothing, an empty string is returned.
        /// </summary>
        public override string GetFullCode(string txt)
        {
            ProductCategoryDTO prCate = TVAMS.BusinessServices.BusinessRuleServices.ProductCategory.Search(txt);
            if (prCate != null)
                return ObjectModel.ToCode(prCate.Code, prCate.Name);
            else
                return "";
        }
    }
}
