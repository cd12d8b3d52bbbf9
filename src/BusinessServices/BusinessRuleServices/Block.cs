/*
 * Gives the Block catalogue its table name and passes every list, lookup, search and delete to the
 * shared BusinessRule helpers, with BlockDTO as the row type. An instance wraps one block DTO so
 * that the inherited Save or Update can validate and write it.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the blocks of a channel's day.
    /// </summary>
    public class Block : BusinessRule
    {
        private const string TABLE = "Block";

        public Block(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static IList<ObjectDTO> GetBlockList()
        {
            // Rows are sorted by Code only when BlockDTO has a Code property.
            return GetList<BlockDTO>(TABLE);
        }

        public static ObjectDTO GetBlockByID(Guid id)
        {
            return GetByID<BlockDTO>(TABLE, id);
        }

        public static ObjectDTO GetBlockByCode(string code)
        {
            return GetByCode<BlockDTO>(TABLE, code);
        }

        public static IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return Search<BlockDTO>(TABLE, filters);
        }

        /// <summary>
        /// msg tells why the block could not be deleted.
        /// </summary>
        public static bool DeleteByID(Guid id, ref string msg)
        {
            // Only a PostgresException becomes false plus a message; any other exception reaches
            // the caller.
            return Delete(TABLE, id, ref msg);
        }
    }
}
