/*
 * A block group row with code, name and description, all starting as "" so NULL columns read as
 * empty text.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class BlockGroupDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public BlockGroupDTO()
        {
            Code = Name = Description = "";
        }
    }
}
