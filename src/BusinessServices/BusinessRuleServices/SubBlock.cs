using System;
using System.Linq;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.DataTranslationServices.DT;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the CUTs, the parts of a block that spots are booked in.
    /// </summary>
    public class SubBlock
    {
        private const string TABLE = "SubBlock";

        public static SubBlockDTO GetSubBlockByName(string name)
        {
            return (SubBlockDTO)ObjectDT.Select(typeof(SubBlockDTO), TABLE, "WHERE upper(Name) = upper(@p0)", name ?? "").FirstOrDefault();
        }
    }
}
