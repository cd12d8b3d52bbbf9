using System;
using System.Collections.Generic;
using TVAMS.BusinessServices.UCController;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.PresentationServices.UIController
{
    /// <summary>
    /// Drives a detail screen: the model of one row, new or loaded, saved through the catalogue's
    /// controller.
    /// </summary>
    public class UIDetailCtrl
    {
        protected UCManageInfoCtrl _uCCtrl;

        public ObjectModel ObjModel { get; set; }

        public UIDetailCtrl()
        {
        }

        public UIDetailCtrl(UCManageInfoCtrl uCCtrl)
        {
            _uCCtrl = uCCtrl;
        }

        public IList<string> ValidationErrors
        {
            get { return _uCCtrl.ValidationErrors; }
        }

        /// <summary>
        /// A new, empty row with a new ID.
        /// </summary>
        public void NewModel()
        {
            ObjectDTO dto = (ObjectDTO)Activator.CreateInstance(_uCCtrl.GetDTOType());
            dto.ID = Guid.NewGuid();
            ObjModel = DataMapper.Mapper.FromDTO(dto);
        }

        public void LoadModel(Guid id)
        {
            ObjModel = DataMapper.Mapper.FromDTO(_uCCtrl.GetByID(id));
        }

        /// <summary>
        /// Adds the model as a new row, or updates its row; on failure ValidationErrors tell why.
        /// </summary>
        public bool Save(bool isNew)
        {
            ObjectDTO dto = DataMapper.Mapper.ToDTO(ObjModel, _uCCtrl.GetDTOType());
            return isNew ? _uCCtrl.Add(dto) : _uCCtrl.Update(dto);
        }
    }
}
