using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A product category as the screens show it.
    /// </summary>
    public class ProductCategoryModel : CatalogueModel
    {
        [DisplayName("Mô tả")]
        public string Description { get; set; }
    }
}
