/*
 * A sub-block's slot on a date, with its maximum duration.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class SlotDTO : ObjectDTO
    {
        public Guid SubBlockID { get; set; }
        public DateTime SlotDate { get; set; }
        public int MaxDuration { get; set; }
    }
}
