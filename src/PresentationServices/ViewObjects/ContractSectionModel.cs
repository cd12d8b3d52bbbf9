using System;
using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A contract section as the screens show it; its contract is chosen by code.
    /// </summary>
    public class ContractSectionModel : CatalogueModel
    {
        [DisplayName("Hợp đồng")]
        [TypeConverter(typeof(ContractLookup))]
        public Guid ContractID { get; set; }
        [DisplayName("Mô tả")]
        public string Description { get; set; }
    }
}
