/*
 * A contract row of a customer; an empty CustomerID saves as NULL, and text starts as "".
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class ContractDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public Guid CustomerID { get; set; }

        public ContractDTO()
        {
            Code = Name = "";
        }
    }
}
