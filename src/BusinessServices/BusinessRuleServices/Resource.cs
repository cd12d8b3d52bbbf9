/*
 * Reads rows of the Resource table directly through ObjectDT, either by ID or by code with case
 * ignored. Each lookup returns null when no row matches.
 */
using System;
using System.Linq;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.DataTranslationServices.DT;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// The resources (catalogues) that the audit trail names.
    /// </summary>
    public class Resource
    {
        private const string TABLE = "Resource";

        public static ResourceDTO GetResourceByID(Guid id)
        {
            return (ResourceDTO)ObjectDT.Select(typeof(ResourceDTO), TABLE, "WHERE ID = @p0", id).FirstOrDefault();
        }

        public static ResourceDTO GetResourceByCode(string code)
        {
            // A null code is passed as an empty string.
            return (ResourceDTO)ObjectDT.Select(typeof(ResourceDTO), TABLE, "WHERE upper(Code) = upper(@p0)", code ?? "").FirstOrDefault();
        }
    }
}
