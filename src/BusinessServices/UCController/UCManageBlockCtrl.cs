/*
 * Adapts the generic manage-info controller to blocks. Each override either creates a Block rule
 * or calls its static helpers, and failures are reported through the inherited _validationErrors.
 * Add and Update hand over the rule object's own error list, while Delete rebuilds the list from a
 * single message. A new Block instance is built for every call, so no errors carry over from an
 * earlier write.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.UCController
{
    /// <summary>
    /// Maps the generic manage-info screen operations onto the Block business rules.
    /// </summary>
    public class UCManageBlockCtrl : UCManageInfoCtrl
    {
        public UCManageBlockCtrl()
            : base()
        { }

        #region override methods

        /// <summary>
        /// On failure _validationErrors is replaced by the Block error list.
        /// </summary>
        public override bool Update(ObjectDTO obj)
        {
            // Update first rereads the stored row, so a block deleted meanwhile fails with a
            // message instead of throwing.
            TVAMS.BusinessServices.BusinessRuleServices.Block block = new TVAMS.BusinessServices.BusinessRuleServices.Block(obj);
            if (block.Update())
                return true;
            // The field now refers to the rule's list itself, holding the validation or database
            // messages in the order they were added.
            _validationErrors = block.ValidationErrors;
            return false;
        }

        public override bool Add(ObjectDTO obj)
        {
            TVAMS.BusinessServices.BusinessRuleServices.Block block = new TVAMS.BusinessServices.BusinessRuleServices.Block(obj);
            // Save checks the code before inserting, so an empty or duplicate code stops here with
            // nothing written.
            if (block.Save())
                return true;
            _validationErrors = block.ValidationErrors;
            return false;
        }

        /// <summary>
        /// The error list is cleared so that it holds only the single message DeleteByID returned.
        /// </summary>
        public override bool Delete(Guid SelectedID)
        {
            string msg = "";
            if (!TVAMS.BusinessServices.BusinessRuleServices.Block.DeleteByID(SelectedID, ref msg))
            {
                // Clearing drops messages left from an earlier Add or Update. Since those calls
                // assign the rule's list to the field, that same list object is emptied.
                _validationErrors.Clear();
                _validationErrors.Add(msg);
                return false;
            }
            return true;
        }

        public override IList<ObjectDTO> GetDTOList()
        {
            // Rows come sorted by Code when BlockDTO has one.
            return TVAMS.BusinessServices.BusinessRuleServices.Block.GetBlockList();
        }

        public override ObjectDTO GetByID(Guid objID)
        {
            return TVAMS.BusinessServices.BusinessRuleServices.Block.GetBlockByID(objID);
        }

        public override Type GetDTOType()
        {
            return typeof(BlockDTO);
        }

        public override ObjectDTO GetByCode(string objCode)
        {
            // The code comparison ignores case.
            return TVAMS.BusinessServices.BusinessRuleServices.Block.GetBlockByCode(objCode);
        }

        public override IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            // Filters that name no BlockDTO property, or that have empty text, are ignored.
            return TVAMS.BusinessServices.BusinessRuleServices.Block.Search(filters);
        }

        #endregion
    }
}
