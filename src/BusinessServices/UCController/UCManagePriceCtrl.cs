/*
 * Connects the price business rules to the shared UCManageInfoCtrl management contract. Add and
 * Update build a Price object from the DTO, and the read, delete and search members call Price's
 * static methods. Each failure returns false and leaves its reasons in the inherited
 * _validationErrors list.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.BusinessServices.UCController
{
    public class UCManagePriceCtrl : UCManageInfoCtrl
    {
        public UCManagePriceCtrl()
            : base()
        { }

        #region override methods

        public override bool Update(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.Price price = new TVAMS.BusinessServices.BusinessRuleServices.Price(obj);
            if (price.Update())
                return true;
            else
            {
                // When Update fails, the list becomes the one Price.ValidationErrors returned,
                // replacing any earlier errors.
                _validationErrors = price.ValidationErrors;
                return false;
            }
        }

        public override bool Add(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.Price price = new TVAMS.BusinessServices.BusinessRuleServices.Price(obj);

            if (price.Save())
                return true;
            else
            {
                _validationErrors = price.ValidationErrors;
                return false;
            }
        }

        /// <summary>
        /// The single delete message from DeleteByID replaces any earlier errors in the list.
        /// </summary>
        public override bool Delete(Guid SelectedID)
        {
            string msg = "";
            if (!TVAMS.BusinessServices.BusinessRuleServices.Price.DeleteByID(SelectedID, ref msg))
            {
                _validationErrors.Clear();
                _validationErrors.Add(msg);
                return false;
            }

            return true;
        }

        public override IList<ObjectDTO> GetDTOList()
        {
            return TVAMS.BusinessServices.BusinessRuleServices.Price.GetPriceList();
        }

        public override ObjectDTO GetByID(Guid objID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.Price.GetPriceByID(objID);
        }

        public override Type GetDTOType()
        {
            // The DTO type reported to the base controller is always PriceDTO.
            return typeof(PriceDTO);
        }

        public override ObjectDTO GetByCode(string objCode)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.Price.GetPriceByCode(objCode);
        }

        public override IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.Price.Search(filters);
        }

        #endregion


        /// <summary>
        /// A free-text search for a price returns its code and name combined by ObjectModel.ToCode,
        /// or an empty string when nothing is found.
        /// </summary>
        public override string GetFullCode(string txt)
        {
            PriceDTO price = TVAMS.BusinessServices.BusinessRuleServices.Price.Search(txt);
            if (price != null)
                return ObjectModel.ToCode(price.Code, price.Name);
            else
                return "";
        }
    }
}
