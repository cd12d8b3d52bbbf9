using System;
using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A block of a channel's day as the screens show it.
    /// </summary>
    public class BlockModel : CatalogueModel
    {
        [Browsable(false)]
        public Guid ChanelID { get; set; }
        [Browsable(false)]
        public Guid DaySessionID { get; set; }
        [Browsable(false)]
        public Guid BlockGroupID { get; set; }
    }
}
