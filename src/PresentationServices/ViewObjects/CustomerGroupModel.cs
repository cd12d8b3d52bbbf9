using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A customer group as the screens show it.
    /// </summary>
    public class CustomerGroupModel : CatalogueModel
    {
        [DisplayName("Mô tả")]
        public string Description { get; set; }
    }
}
