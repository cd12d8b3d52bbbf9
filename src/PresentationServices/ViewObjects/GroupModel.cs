using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A user group as the screens show it.
    /// </summary>
    public class GroupModel : CatalogueModel
    {
        [DisplayName("Mô tả")]
        public string Description { get; set; }
    }
}
