/*
 * A resource row with code and name, both starting as empty strings, not null.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class ResourceDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public ResourceDTO()
        {
            Code = Name = "";
        }
    }
}
