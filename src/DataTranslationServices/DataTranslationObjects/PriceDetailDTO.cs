/*
 * One amount for a price, block group and duration; an empty PriceID or BlockGroupID saves as
 * NULL.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class PriceDetailDTO : ObjectDTO
    {
        public Guid PriceID { get; set; }
        public Guid BlockGroupID { get; set; }
        public int Duration { get; set; }
        public decimal Amount { get; set; }
    }
}
