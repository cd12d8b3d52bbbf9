/*
 * A user row whose text starts empty, so NULL columns read as "", and whose empty GroupID saves as
 * NULL.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class AppUserDTO : ObjectDTO
    {
        public string UserName { get; set; }
        public string FullName { get; set; }
        public Guid GroupID { get; set; }

        public AppUserDTO()
        {
            UserName = FullName = "";
        }
    }
}
