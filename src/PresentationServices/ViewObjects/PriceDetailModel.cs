using System;
using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A price detail as the screens show it: the amount of a block group and a duration in a
    /// price list, both chosen by code. It has no code of its own.
    /// </summary>
    public class PriceDetailModel : ObjectModel
    {
        [Browsable(false)]
        public Guid ID { get; set; }
        [DisplayName("Bảng giá")]
        [TypeConverter(typeof(PriceLookup))]
        public Guid PriceID { get; set; }
        [DisplayName("Nhóm block")]
        [TypeConverter(typeof(BlockGroupLookup))]
        public Guid BlockGroupID { get; set; }
        [DisplayName("Thời lượng")]
        public int Duration { get; set; }
        [DisplayName("Giá")]
        public decimal Amount { get; set; }

        public override Guid GetID()
        {
            return ID;
        }

        public override void SetID(Guid id)
        {
            ID = id;
        }

        public override string GetCode()
        {
            throw new NotSupportedException();
        }

        public override void SetCode(string code)
        {
            throw new NotSupportedException();
        }
    }
}
