/*
 * A tape row with code, name, duration, campaign, brand, status, product, and optional times and
 * AddTypeID. Nullable fields stay null on NULL columns; an empty ProductID saves as NULL, but
 * AddTypeID, not being a Guid, is saved as it is.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class TapeDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int Duration { get; set; }
        public string Campaign { get; set; }
        public string BrandName { get; set; }
        public string Description { get; set; }
        public int Status { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public int? AddTypeID { get; set; }
        public Guid ProductID { get; set; }

        public TapeDTO()
        {
            Code = Name = Campaign = BrandName = Description = "";
        }
    }
}
