using System;
using TVAMS.DataTranslationServices.DataTranslationObjects;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules of the tapes (the ad films) and their campaigns.
    /// </summary>
    public class Tape : BusinessRule
    {
        private const string TABLE = "Tape";

        public Tape(ObjectDTO obj)
            : base(obj, TABLE)
        { }

        public static TapeDTO GetTapeByCode(string code)
        {
            return GetByCode<TapeDTO>(TABLE, code);
        }
    }
}
