/*
 * A spot row tying a booking (BookScheudlerID) to a slot, with date, position, order, amounts,
 * status, flags and description. ScheduleTime and BroadcastTime stay null when their columns are
 * NULL, and an empty BookScheudlerID or SlotID saves as NULL.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class SpotDTO : ObjectDTO
    {
        public Guid BookScheudlerID { get; set; }
        public Guid SlotID { get; set; }
        public DateTime BookDate { get; set; }
        public string Position { get; set; }
        public int Ord { get; set; }
        public decimal Amount { get; set; }
        public decimal PriorityAmount { get; set; }
        public int Status { get; set; }
        public bool Pending { get; set; }
        public bool IsBroadcasted { get; set; }
        public bool FixedTime { get; set; }
        public TimeSpan? ScheduleTime { get; set; }
        public TimeSpan? BroadcastTime { get; set; }
        public string Description { get; set; }

        public SpotDTO()
        {
            Position = Description = "";
        }
    }
}
