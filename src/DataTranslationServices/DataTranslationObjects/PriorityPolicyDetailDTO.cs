/*
 * A priority policy line with a position and a percentage; code, name and position start as "" so
 * NULL columns read empty.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class PriorityPolicyDetailDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Position { get; set; }
        public decimal Percentage { get; set; }

        public PriorityPolicyDetailDTO()
        {
            Code = Name = Position = "";
        }
    }
}
