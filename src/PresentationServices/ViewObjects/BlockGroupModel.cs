using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A block group as the screens show it.
    /// </summary>
    public class BlockGroupModel : CatalogueModel
    {
        [DisplayName("Mô tả")]
        public string Description { get; set; }
    }
}
