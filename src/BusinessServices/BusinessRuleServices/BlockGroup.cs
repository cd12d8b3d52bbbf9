using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the block groups, which price the blocks.
    /// </summary>
    public class BlockGroup : BusinessRule
    {
        private const string TABLE = "BlockGroup";

        public BlockGroup(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static IList<ObjectDTO> GetBlockGroupList()
        {
            return GetList<BlockGroupDTO>(TABLE);
        }

        public static ObjectDTO GetBlockGroupByID(Guid id)
        {
            return GetByID<BlockGroupDTO>(TABLE, id);
        }

        public static ObjectDTO GetBlockGroupByCode(string code)
        {
            return GetByCode<BlockGroupDTO>(TABLE, code);
        }

        public static IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return Search<BlockGroupDTO>(TABLE, filters);
        }

        /// <summary>
        /// The block group whose code or name is the text, or null.
        /// </summary>
        public static BlockGroupDTO Search(string txt)
        {
            return Find<BlockGroupDTO>(TABLE, txt);
        }

        /// <summary>
        /// msg tells why the block group could not be deleted.
        /// </summary>
        public static bool DeleteByID(Guid id, ref string msg)
        {
            return Delete(TABLE, id, ref msg);
        }
    }
}
