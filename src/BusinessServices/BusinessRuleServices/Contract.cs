/*
 * Reads contracts straight from the Contract table through ObjectDT: either all rows ordered by
 * Code, or the single row with a given ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.DataTranslationServices.DT;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the contracts.
    /// </summary>
    public class Contract
    {
        private const string TABLE = "Contract";

        public static IList<ObjectDTO> GetContractList()
        {
            return ObjectDT.Select(typeof(ContractDTO), TABLE, "ORDER BY Code");
        }

        public static ContractDTO GetContractByID(Guid id)
        {
            // FirstOrDefault turns an empty result into null, so an unknown ID yields null rather
            // than an exception.
            return (ContractDTO)ObjectDT.Select(typeof(ContractDTO), TABLE, "WHERE ID = @p0", id).FirstOrDefault();
        }
    }
}
