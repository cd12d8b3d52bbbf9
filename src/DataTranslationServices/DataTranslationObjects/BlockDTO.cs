/*
 * A block row tied to a channel, day session and block group, each ID saved as NULL when empty.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class BlockDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public Guid ChanelID { get; set; }
        public Guid DaySessionID { get; set; }
        public Guid BlockGroupID { get; set; }

        public BlockDTO()
        {
            Code = Name = "";
        }
    }
}
