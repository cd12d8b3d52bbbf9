/*
 * Connects the block-group business rules to the shared UCManageInfoCtrl management contract. Add
 * and Update wrap the incoming DTO in a BlockGroup object, and the lookups, deletion and search
 * call BlockGroup's static methods. When an operation fails, the reasons are left in the inherited
 * _validationErrors list, and the method returns false so the caller can read them.
 */
using System;
using System.Collections.Generic;
using TVAMS.BusinessServices.BusinessRuleServices;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.BusinessServices.UCController
{
    public class UCManageBlockGroupCtrl : UCManageInfoCtrl
    {
        public UCManageBlockGroupCtrl()
            : base()
        { }

        #region override methods

        public override bool Update(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.BlockGroup blockGroup = new TVAMS.BusinessServices.BusinessRuleServices.BlockGroup(obj);
            if (blockGroup.Update())
                return true;
            else
            {
                // After a failed update, _validationErrors holds whatever
                // BlockGroup.ValidationErrors returned, replacing the previous list.
                _validationErrors = blockGroup.ValidationErrors;
                return false;
            }
        }

        public override bool Add(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.BlockGroup blockGroup = new TVAMS.BusinessServices.BusinessRuleServices.BlockGroup(obj);

            if (blockGroup.Save())
                return true;
            else
            {
                _validationErrors = blockGroup.ValidationErrors;
                return false;
            }
        }

        /// <summary>
        /// Delete reports a single message, so the list is cleared first to keep errors from
        /// earlier calls out of it.
        /// </summary>
        public override bool Delete(Guid SelectedID)
        {
            string msg = "";
            // DeleteByID fills msg with the reason when it refuses the deletion.
            if (!TVAMS.BusinessServices.BusinessRuleServices.BlockGroup.DeleteByID(SelectedID, ref msg))
            {
                _validationErrors.Clear();
                _validationErrors.Add(msg);
                return false;
            }

            return true;
        }

        public override IList<ObjectDTO> GetDTOList()
        {
            return TVAMS.BusinessServices.BusinessRuleServices.BlockGroup.GetBlockGroupList();
        }

        public override ObjectDTO GetByID(Guid objID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.BlockGroup.GetBlockGroupByID(objID);
        }

        public override Type GetDTOType()
        {
            // The base controller gets the DTO type from here, and it is always BlockGroupDTO.
            return typeof(BlockGroupDTO);
        }

        public override ObjectDTO GetByCode(string objCode)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.BlockGroup.GetBlockGroupByCode(objCode);
        }

        public override IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.BlockGroup.Search(filters);
        }

        #endregion

        /// <summary>
        /// A free-text search that finds a block group returns its code and name combined by
        /// ObjectModel.ToCode; when nothing matches it returns an empty string.
        /// </summary>
        public override string GetFullCode(string txt)
        {
            BlockGroupDTO blockGroup = TVAMS.BusinessServices.BusinessRuleServices.BlockGroup.Search(txt);
            if (blockGroup != null)
                return ObjectModel.ToCode(blockGroup.Code, blockGroup.Name);
            else
                return "";
        }
    }
}
