using TVAMS.BusinessServices.UCController;
using TVAMS.PresentationServices.UIController;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.PresentationServices.Forms.ListFrms
{
    /// <summary>
    /// The list of the blocks, searched by the fields of Block.xml.
    /// </summary>
    public class BlockListFrm : ListFrm
    {
        public BlockListFrm()
            : base("Danh sách block", new UIListCtrl(new UCManageBlockCtrl(), typeof(BlockModel), "Block.xml"), new UIDetailCtrl(new UCManageBlockCtrl()))
        {
        }
    }
}
