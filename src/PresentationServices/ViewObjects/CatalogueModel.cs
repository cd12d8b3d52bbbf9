/*
 * Base for catalogue view rows: the ID and code live in plain properties, and ObjectModel's get
 * and set calls for ID and code read and write them. ID carries Browsable(false), so bound grids
 * and property grids show only Code and Name.
 */
using System;
using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A catalogue row named by a code and a name.
    /// </summary>
    public abstract class CatalogueModel : ObjectModel
    {
        [Browsable(false)]
        public Guid ID { get; set; }
        [DisplayName("Mã")]
        public string Code { get; set; }
        [DisplayName("Tên")]
        public string Name { get; set; }

        public override Guid GetID()
        {
            return ID;
        }

        public override void SetID(Guid id)
        {
            ID = id;
        }

        public override string GetCode()
        {
            return Code;
        }

        public override void SetCode(string code)
        {
            Code = code;
        }
    }
}
