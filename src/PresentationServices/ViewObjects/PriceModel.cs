using System;
using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A price list as the screens show it.
    /// </summary>
    public class PriceModel : CatalogueModel
    {
        [DisplayName("Hiệu lực từ")]
        public DateTime ValidFrom { get; set; }
        [DisplayName("Hiệu lực đến")]
        public DateTime ValidTo { get; set; }
        [DisplayName("Mô tả")]
        public string Description { get; set; }
    }
}
