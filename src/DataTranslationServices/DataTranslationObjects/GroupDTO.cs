/*
 * A group row with code, name and description; its text starts as "" rather than null, including
 * when the column is NULL.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class GroupDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public GroupDTO()
        {
            Code = Name = Description = "";
        }
    }
}
