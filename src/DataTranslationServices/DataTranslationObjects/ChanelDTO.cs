/*
 * A channel row with code and name, both starting as "" rather than null.
 */
using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    public class ChanelDTO : ObjectDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public ChanelDTO()
        {
            Code = Name = "";
        }
    }
}
