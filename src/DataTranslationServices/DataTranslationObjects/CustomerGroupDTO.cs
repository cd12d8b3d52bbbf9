/*
 * A customer group row with code, name and description, each starting as "" so a NULL column reads
 * as empty.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class CustomerGroupDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public CustomerGroupDTO()
        {
            Code = Name = Description = "";
        }
    }
}
