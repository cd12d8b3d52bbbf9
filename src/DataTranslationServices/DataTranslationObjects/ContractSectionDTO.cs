/*
 * A section of a contract, with code, name and description; an empty ContractID saves as NULL and
 * text starts as "".
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class ContractSectionDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public Guid ContractID { get; set; }
        public string Description { get; set; }

        public ContractSectionDTO()
        {
            Code = Name = Description = "";
        }
    }
}
