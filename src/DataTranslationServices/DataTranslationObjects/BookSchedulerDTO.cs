/*
 * A booking row linking a tape, channel, contract, contract section and user, with register and
 * validity dates, status, spot count and note. Each of those IDs saves as NULL when empty; Code,
 * Name and Note start as "".
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class BookSchedulerDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public Guid ChanelID { get; set; }
        public Guid TapeID { get; set; }
        public Guid ContractSectionID { get; set; }
        public Guid ContractID { get; set; }
        public DateTime RegisterDate { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidToDate { get; set; }
        public int Status { get; set; }
        public string Note { get; set; }
        public int SpotCount { get; set; }
        public Guid UserID { get; set; }

        public BookSchedulerDTO()
        {
            Code = Name = Note = "";
        }
    }
}
