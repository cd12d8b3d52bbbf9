/*
 * Reads the Chanel table directly through ObjectDT, without a BusinessRule subclass. It returns
 * either the full list ordered by Name or one channel found by code with case ignored, which is
 * null when none matches.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.DataTranslationServices.DT;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the broadcast channels.
    /// </summary>
    public class Chanel
    {
        private const string TABLE = "Chanel";

        public static IList<ObjectDTO> GetChanelList()
        {
            return ObjectDT.Select(typeof(ChanelDTO), TABLE, "ORDER BY Name");
        }

        public static ChanelDTO GetChanelByCode(string code)
        {
            // A null code is sent as an empty string.
            return (ChanelDTO)ObjectDT.Select(typeof(ChanelDTO), TABLE, "WHERE upper(Code) = upper(@p0)", code ?? "").FirstOrDefault();
        }
    }
}
