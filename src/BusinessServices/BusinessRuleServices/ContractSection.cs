/*
 * Binds the ContractSection table to the BusinessRule helpers. An instance wraps one section DTO
 * for the inherited Save and Update. The static methods list, look up, search and delete sections
 * by passing the table name along with ContractSectionDTO as the row type.
 */
using System;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the contract sections.
    /// </summary>
    public class ContractSection : BusinessRule
    {
        private const string TABLE = "ContractSection";

        public ContractSection(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static IList<ObjectDTO> GetContractSectionList()
        {
            // Rows are sorted by Code only when ContractSectionDTO has a Code property.
            return GetList<ContractSectionDTO>(TABLE);
        }

        public static ObjectDTO GetContractSectionByID(Guid id)
        {
            return GetByID<ContractSectionDTO>(TABLE, id);
        }

        public static ContractSectionDTO GetContractSectionByCode(string code)
        {
            // Unlike the other lookups here, this one returns the typed ContractSectionDTO,
            // matched by code with case ignored.
            return GetByCode<ContractSectionDTO>(TABLE, code);
        }

        public static IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return Search<ContractSectionDTO>(TABLE, filters);
        }

        /// <summary>
        /// msg tells why the contract section could not be deleted.
        /// </summary>
        public static bool DeleteByID(Guid id, ref string msg)
        {
            // Returns false with msg set only when PostgreSQL raises an error.
            return Delete(TABLE, id, ref msg);
        }
    }
}
