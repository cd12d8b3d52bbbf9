/*
 * Sets up the generic list controller for groups: its business controller, GroupModel as row type
 * and Group.xml as search configuration.
 */
using TVAMS.BusinessServices.UCController;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.PresentationServices.UIController
{
    public class UIGroupListCtrl : UIListCtrl
    {
        public UIGroupListCtrl()
        {
            _uCCtrl = new UCManageGroupCtrl();
            ObjType = typeof(GroupModel);
            _searchConfigFile = "Group.xml";
        }        
    }
}
