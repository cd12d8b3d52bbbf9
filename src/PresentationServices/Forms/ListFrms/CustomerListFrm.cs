using TVAMS.BusinessServices.UCController;
using TVAMS.PresentationServices.UIController;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.PresentationServices.Forms.ListFrms
{
    /// <summary>
    /// The list of the customers, searched by the fields of Customer.xml.
    /// </summary>
    public class CustomerListFrm : ListFrm
    {
        public CustomerListFrm()
            : base("Danh sách khách hàng", new UIListCtrl(new UCManageCustomerCtrl(), typeof(CustomerModel), "Customer.xml"), new UIDetailCtrl(new UCManageCustomerCtrl()))
        {
        }
    }
}
