/*
 * Detail controller for priority policy details; it only supplies the matching business
 * controller.
 */
using TVAMS.BusinessServices.UCController;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.PresentationServices.UIController
{
    class UIPriorityPolicyDetailCtrl : UIDetailCtrl
    {
        public UIPriorityPolicyDetailCtrl()
        {
            _uCCtrl = new UCManagePriorityPolicyDetailCtrl();
        }
    }
}
