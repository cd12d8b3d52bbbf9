/*
 * A product category row; code, name and description start as "", which a NULL column read back
 * leaves unchanged.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class ProductCategoryDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public ProductCategoryDTO()
        {
            Code = Name = Description = "";
        }
    }
}
