/*
 * Detail controller for contract sections. GetDefaultContractSection loads one record by ID
 * through the business controller and maps it into ObjModel; if nothing is found, ObjModel is left
 * unchanged.
 */
using System;
using TVAMS.BusinessServices.UCController;
using TVAMS.PresentationServices.ViewObjects;
using TVAMS.DataMapper;

namespace TVAMS.PresentationServices.UIController
{
    class UIContractSectionCtrl : UIDetailCtrl
    {
        public UIContractSectionCtrl()
        {
            _uCCtrl = new UCManageContractSectionCtrl();
        }
        public void GetDefaultContractSection(Guid typeID)
        {
            DataTranslationServices.DataTranslationObjects.ObjectDTO dto = _uCCtrl.GetByID(typeID);
            if (dto != null)
            {
                ObjModel = DataMapper.Mapper.FromDTO(dto);
            }
        }
    }
}
