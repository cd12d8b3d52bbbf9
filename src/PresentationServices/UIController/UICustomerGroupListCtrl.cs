/*
 * Sets up the generic list controller for customer groups: its business controller,
 * CustomerGroupModel as row type and CustomerGroup.xml as search configuration.
 */
using TVAMS.BusinessServices.UCController;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.PresentationServices.UIController
{
    public class UICustomerGroupListCtrl : UIListCtrl
    {
        public UICustomerGroupListCtrl()
        {
            _uCCtrl = new UCManageCustomerGroupCtrl();
            ObjType = typeof(CustomerGroupModel);
            _searchConfigFile = "CustomerGroup.xml";
        }        
    }
}
