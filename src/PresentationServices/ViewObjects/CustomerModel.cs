/*
 * Describes a customer row for the screens: four text fields with Vietnamese display captions,
 * plus a customer group ID that views honouring Browsable leave hidden.
 */
using System;
using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A customer as the screens show it.
    /// </summary>
    public class CustomerModel : CatalogueModel
    {
        [DisplayName("Tên in")]
        public string PrintedName { get; set; }
        [DisplayName("Địa chỉ")]
        public string Address { get; set; }
        [DisplayName("Điện thoại")]
        public string Phone { get; set; }
        [DisplayName("Fax")]
        public string Fax { get; set; }
        /// <summary>
        /// Still copied to and from the DTO by name, though never shown.
        /// </summary>
        [Browsable(false)]
        public Guid CustomerGroupID { get; set; }
    }
}
