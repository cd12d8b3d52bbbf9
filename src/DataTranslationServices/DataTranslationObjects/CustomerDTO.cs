/*
 * A customer row with names, address, phone, fax and group; text starts as "", so NULL columns
 * read as empty, and an empty CustomerGroupID saves as NULL.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class CustomerDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string PrintedName { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public Guid CustomerGroupID { get; set; }

        public CustomerDTO()
        {
            Code = Name = PrintedName = Address = Phone = Fax = "";
        }
    }
}
