using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A priority policy detail as the screens show it: the extra percentage of a position.
    /// </summary>
    public class PriorityPolicyDetailModel : CatalogueModel
    {
        [DisplayName("Vị trí")]
        public string Position { get; set; }
        [DisplayName("Phần trăm")]
        public decimal Percentage { get; set; }
    }
}
