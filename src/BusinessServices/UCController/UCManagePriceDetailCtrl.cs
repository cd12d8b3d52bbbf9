/*
 * Connects price-detail records to the shared UCManageInfoCtrl contract. Add and Update go through
 * a PriceDetail object and copy its validation errors on failure, and the list and ID lookups call
 * static methods. Unlike its sibling controllers, this one has no lookup by code, and Search and
 * GetFullCode are inherited from UCManageInfoCtrl.
 */
using System;
using System.Collections.Generic;
using TVAMS.BusinessServices.BusinessRuleServices;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.UCController
{
    public class UCManagePriceDetailCtrl : UCManageInfoCtrl
    {
        public UCManagePriceDetailCtrl()
            : base()
        { }

        #region override methods

        public override bool Update(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.PriceDetail priceDetail = new TVAMS.BusinessServices.BusinessRuleServices.PriceDetail(obj);
            if (priceDetail.Update())
                return true;
            else
            {
                // A failed update leaves PriceDetail's validation errors for the caller to read.
                _validationErrors = priceDetail.ValidationErrors;
                return false;
            }
        }

        public override bool Add(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.PriceDetail priceDetail = new TVAMS.BusinessServices.BusinessRuleServices.PriceDetail(obj);

            if (priceDetail.Save())
                return true;
            else
            {
                _validationErrors = priceDetail.ValidationErrors;
                return false;
            }
        }

        /// <summary>
        /// Delete returns DeleteByID's result directly and leaves _validationErrors untouched, so a
        /// false result carries no reason here.
        /// </summary>
        public override bool Delete(Guid SelectedID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.PriceDetail.DeleteByID(SelectedID);
        }

        public override IList<ObjectDTO> GetDTOList()
        {
            return TVAMS.BusinessServices.BusinessRuleServices.PriceDetail.GetPriceDetailList();
        }

        public override ObjectDTO GetByID(Guid objID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.PriceDetail.GetPriceDetailByID(objID);
        }

        public override Type GetDTOType()
        {
            // The DTO type reported to the base controller is always PriceDetailDTO.
            return typeof(PriceDetailDTO);
        }

        /// <summary>
        /// Price details have no code lookup, so any caller that resolves records by code gets
        /// NotSupportedException.
        /// </summary>
        public override ObjectDTO GetByCode(string objCode)
        {
            throw new NotSupportedException();
        }

        #endregion

    }
}
