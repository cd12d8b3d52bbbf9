/*
 * A price row valid from ValidFrom to ValidTo, with code, name and description that start as "" so
 * NULL columns read as empty.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class PriceDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public string Description { get; set; }

        public PriceDTO()
        {
            Code = Name = Description = "";
        }
    }
}
