/*
 * A sub-block of a block, with an Ord number and a StartTime-to-EndTime span; an empty BlockID
 * saves as NULL and Name starts as "".
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class SubBlockDTO : ObjectDTO
    {
        public Guid BlockID { get; set; }
        public string Name { get; set; }
        public int Ord { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }

        public SubBlockDTO()
        {
            Name = "";
        }
    }
}
