/*
 * Sets up the generic list controller for block groups: its business controller, BlockGroupModel
 * as row type and BlockGroup.xml as search configuration.
 */
using TVAMS.BusinessServices.UCController;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.PresentationServices.UIController
{
    public class UIBlockGroupListCtrl : UIListCtrl
    {
        public UIBlockGroupListCtrl()
        {
            _uCCtrl = new UCManageBlockGroupCtrl();
            ObjType = typeof(BlockGroupModel);
            _searchConfigFile = "BlockGroup.xml";
        }
    }
}
