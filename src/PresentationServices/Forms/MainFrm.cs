/*
 * The main window opens each job from its menu and keeps one working date, which starts as today
 * and is read by the schedule items at the moment they are clicked. Catalogue items build a list
 * controller and pass it through ShowList, which gives the list form a detail controller over the
 * same business controller. Report items open the filter form in finance or advertising mode, and
 * the audit item turns audit records into models for a grid. Each click builds a new form, so
 * several copies of one window can be open at once.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TVAMS.BusinessServices.BusinessRuleServices;
using TVAMS.BusinessServices.UCController;
using TVAMS.Configurations;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms.ListFrms;
using TVAMS.PresentationServices.Forms.OtherFrms;
using TVAMS.PresentationServices.UIController;
using TVAMS.PresentationServices.ViewObjects;
using TVAMS.UTIL;

namespace TVAMS.PresentationServices.Forms
{
    /// <summary>
    /// The main window: a menu item for each job and the working date that the schedule jobs use.
    /// </summary>
    public class MainFrm : System.Windows.Forms.Form
    {
        public MainFrm()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the date editor only exists after that
            // call. Later edits by the user affect only forms opened afterwards.
            this.dateEdit_WorkingDate.DateTime = DateTime.Today;
        }

        /// <summary>
        /// The TNS check covers the month of the working date, from its first to its last day.
        /// </summary>
        private void menuItem_DoiChieuTNS_Click(object sender, EventArgs e)
        {
            // Both bounds are static members of DoiChieuTNSThang, shared by every instance and set
            // before the form is built, so each click overwrites them. Both are written as
            // yyyy-MM-dd text.
            DoiChieuTNSThang.StartDate = DateTimeUtil.GetFirstDateOfMonth(this.dateEdit_WorkingDate.DateTime).ToString("yyyy-MM-dd");
            DoiChieuTNSThang.EndDate = this.dateEdit_WorkingDate.DateTime.GetLastDateOfMonth().ToString("yyyy-MM-dd");
            // Only ObjectDisposedException is caught, and only from building and showing the form.
            // Any other error still reaches the caller.
            try
            {
                new DoiChieuTNSThang().Show();
            }
            catch (ObjectDisposedException)
            {
                // Load closes the form when no report is read (Cancel, or a file it cannot read).
            }
        }

        private void menuItem_ImportBook_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel files (*.xls)|*.xls";
            // Cancelling returns before anything is imported.
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            // Import fills msg by ref. Whatever text it holds becomes the body of the result
            // window, so an empty msg gives an empty window.
            string msg = "";
            new UCImportBookCtrl().Import(dialog.FileName, ref msg);
            // The result window is built in code with a read-only text box that fills it.
            // Show(this) makes it owned by the main window and not modal.
            Form frm = new Form { Text = "Kết quả nhập lịch book", Size = new Size(900, 600), StartPosition = FormStartPosition.CenterScreen };
            frm.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = msg });
            frm.Show(this);
        }

        private void menuItem_DailySch_Click(object sender, EventArgs e)
        {
            // DateTime is a value type, so the daily form keeps its own copy of the working date
            // and does not follow later changes to it.
            new DailySchFrm(this.dateEdit_WorkingDate.DateTime).Show(this);
        }

        private void menuItem_DailyScheduleRules_Click(object sender, EventArgs e)
        {
            // Load runs first so the editor shows the stored settings. The save runs only if
            // DetailFrm calls the callback, and ShowDialog blocks until the editor closes.
            DailyScheduleRules.Settings.Load();
            new DetailFrm("Quy tắc xếp lịch", DailyScheduleRules.Settings, () =>
            {
                DailyScheduleRules.Settings.Save();
                return "";
            }).ShowDialog(this);
        }

        private void menuItem_FinanceReports_Click(object sender, EventArgs e)
        {
            new ReportFilterFrm().DisplayFinaceReports();
        }

        private void menuItem_AdvertisingReports_Click(object sender, EventArgs e)
        {
            new ReportFilterFrm().DisplayAdvertisingReports();
        }

        private void ShowList(string title, UIListCtrl listCtrl)
        {
            // The detail controller wraps listCtrl.UCCtrl, so the list and its detail view share
            // one business controller instance.
            new ListFrm(title, listCtrl, new UIDetailCtrl(listCtrl.UCCtrl)).Show(this);
        }

        private void menuItem_Price_Click(object sender, EventArgs e)
        {
            // The generic list controller takes a business controller, the model type for its rows
            // and an XML file name. The other catalogue items follow the same pattern.
            ShowList("Bảng giá", new UIListCtrl(new UCManagePriceCtrl(), typeof(PriceModel), "Price.xml"));
        }

        private void menuItem_PriceDetail_Click(object sender, EventArgs e)
        {
            ShowList("Chi tiết bảng giá", new UIListCtrl(new UCManagePriceDetailCtrl(), typeof(PriceDetailModel), "PriceDetail.xml"));
        }

        private void menuItem_BlockGroup_Click(object sender, EventArgs e)
        {
            // Block groups, customer groups and user groups use their own list controllers, which
            // take no arguments.
            ShowList("Nhóm block", new UIBlockGroupListCtrl());
        }

        private void menuItem_ProductCategory_Click(object sender, EventArgs e)
        {
            ShowList("Nhóm sản phẩm", new UIListCtrl(new UCManageProductCategoryCtrl(), typeof(ProductCategoryModel), "ProductCategory.xml"));
        }

        private void menuItem_CustomerGroup_Click(object sender, EventArgs e)
        {
            ShowList("Nhóm khách hàng", new UICustomerGroupListCtrl());
        }

        private void menuItem_Group_Click(object sender, EventArgs e)
        {
            ShowList("Nhóm người dùng", new UIGroupListCtrl());
        }

        /// <summary>
        /// The chosen section is loaded with GetDefaultContractSection before it is edited.
        /// </summary>
        private void menuItem_ContractSection_Click(object sender, EventArgs e)
        {
            UIContractSectionCtrl detailCtrl = new UIContractSectionCtrl();
            ListFrm frm = new ListFrm("Điều khoản hợp đồng", new UIListCtrl(new UCManageContractSectionCtrl(), typeof(ContractSectionModel), "ContractSection.xml"), detailCtrl);
            // The hook is assigned before Show, so it is already in place when the form starts.
            frm.LoadDetail = detailCtrl.GetDefaultContractSection;
            frm.Show(this);
        }

        private void menuItem_PriorityPolicyDetail_Click(object sender, EventArgs e)
        {
            new ListFrm("Chính sách vị trí ưu tiên", new UIListCtrl(new UCManagePriorityPolicyDetailCtrl(), typeof(PriorityPolicyDetailModel), "PriorityPolicyDetail.xml"),
                new UIPriorityPolicyDetailCtrl()).Show(this);
        }

        private void menuItem_Audit_Click(object sender, EventArgs e)
        {
            // Each audit item is cast to AuditDTO, and an item of any other type throws
            // InvalidCastException. ToList fixes the rows at click time, so newer entries appear
            // only after the grid is reopened.
            new GridFrm("Nhật ký thay đổi", Audit.GetAuditList().Select(dto => AuditModel.FromDTO((AuditDTO)dto)).ToList()).Show(this);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Each menu item is created, given its text and hooked to its Click handler here. A new
        /// menu entry needs a field, a handler and a place in one of the four drop-down lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menu_Schedule = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Reports = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Catalogues = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_System = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_DoiChieuTNS = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_ImportBook = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_DailySch = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_DailyScheduleRules = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_FinanceReports = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_AdvertisingReports = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Price = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_PriceDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_BlockGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_ProductCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_CustomerGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Group = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_ContractSection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_PriorityPolicyDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Audit = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_WorkingDate = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_WorkingDate = new DevExpress.XtraEditors.DateEdit();
            this.menuStrip1.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Schedule,
            this.menu_Reports,
            this.menu_Catalogues,
            this.menu_System});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // menu_Schedule
            // 
            this.menu_Schedule.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_DoiChieuTNS,
            this.menuItem_ImportBook,
            this.menuItem_DailySch,
            this.menuItem_DailyScheduleRules});
            this.menu_Schedule.Name = "menu_Schedule";
            this.menu_Schedule.Text = "Lịch phát sóng";
            // 
            // menu_Reports
            // 
            this.menu_Reports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_FinanceReports,
            this.menuItem_AdvertisingReports});
            this.menu_Reports.Name = "menu_Reports";
            this.menu_Reports.Text = "Báo biểu";
            // 
            // menu_Catalogues
            // 
            this.menu_Catalogues.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Price,
            this.menuItem_PriceDetail,
            this.menuItem_BlockGroup,
            this.menuItem_ProductCategory,
            this.menuItem_CustomerGroup,
            this.menuItem_Group,
            this.menuItem_ContractSection,
            this.menuItem_PriorityPolicyDetail});
            this.menu_Catalogues.Name = "menu_Catalogues";
            this.menu_Catalogues.Text = "Danh mục";
            // 
            // menu_System
            // 
            this.menu_System.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Audit});
            this.menu_System.Name = "menu_System";
            this.menu_System.Text = "Hệ thống";
            // 
            // menuItem_DoiChieuTNS
            // 
            this.menuItem_DoiChieuTNS.Name = "menuItem_DoiChieuTNS";
            this.menuItem_DoiChieuTNS.Text = "Đối chiếu TNS tháng";
            this.menuItem_DoiChieuTNS.Click += new System.EventHandler(this.menuItem_DoiChieuTNS_Click);
            // 
            // menuItem_ImportBook
            // 
            this.menuItem_ImportBook.Name = "menuItem_ImportBook";
            this.menuItem_ImportBook.Text = "Nhập lịch book từ Excel...";
            this.menuItem_ImportBook.Click += new System.EventHandler(this.menuItem_ImportBook_Click);
            // 
            // menuItem_DailySch
            // 
            this.menuItem_DailySch.Name = "menuItem_DailySch";
            this.menuItem_DailySch.Text = "Lịch phát sóng ngày";
            this.menuItem_DailySch.Click += new System.EventHandler(this.menuItem_DailySch_Click);
            // 
            // menuItem_DailyScheduleRules
            // 
            this.menuItem_DailyScheduleRules.Name = "menuItem_DailyScheduleRules";
            this.menuItem_DailyScheduleRules.Text = "Quy tắc xếp lịch";
            this.menuItem_DailyScheduleRules.Click += new System.EventHandler(this.menuItem_DailyScheduleRules_Click);
            // 
            // menuItem_FinanceReports
            // 
            this.menuItem_FinanceReports.Name = "menuItem_FinanceReports";
            this.menuItem_FinanceReports.Text = "Báo biểu kế toán";
            this.menuItem_FinanceReports.Click += new System.EventHandler(this.menuItem_FinanceReports_Click);
            // 
            // menuItem_AdvertisingReports
            // 
            this.menuItem_AdvertisingReports.Name = "menuItem_AdvertisingReports";
            this.menuItem_AdvertisingReports.Text = "Báo biểu quảng cáo";
            this.menuItem_AdvertisingReports.Click += new System.EventHandler(this.menuItem_AdvertisingReports_Click);
            // 
            // menuItem_Price
            // 
            this.menuItem_Price.Name = "menuItem_Price";
            this.menuItem_Price.Text = "Bảng giá";
            this.menuItem_Price.Click += new System.EventHandler(this.menuItem_Price_Click);
            // 
            // menuItem_PriceDetail
            // 
            this.menuItem_PriceDetail.Name = "menuItem_PriceDetail";
            this.menuItem_PriceDetail.Text = "Chi tiết bảng giá";
            this.menuItem_PriceDetail.Click += new System.EventHandler(this.menuItem_PriceDetail_Click);
            // 
            // menuItem_BlockGroup
            // 
            this.menuItem_BlockGroup.Name = "menuItem_BlockGroup";
            this.menuItem_BlockGroup.Text = "Nhóm block";
            this.menuItem_BlockGroup.Click += new System.EventHandler(this.menuItem_BlockGroup_Click);
            // 
            // menuItem_ProductCategory
            // 
            this.menuItem_ProductCategory.Name = "menuItem_ProductCategory";
            this.menuItem_ProductCategory.Text = "Nhóm sản phẩm";
            this.menuItem_ProductCategory.Click += new System.EventHandler(this.menuItem_ProductCategory_Click);
            // 
            // menuItem_CustomerGroup
            // 
            this.menuItem_CustomerGroup.Name = "menuItem_CustomerGroup";
            this.menuItem_CustomerGroup.Text = "Nhóm khách hàng";
            this.menuItem_CustomerGroup.Click += new System.EventHandler(this.menuItem_CustomerGroup_Click);
            // 
            // menuItem_Group
            // 
            this.menuItem_Group.Name = "menuItem_Group";
            this.menuItem_Group.Text = "Nhóm người dùng";
            this.menuItem_Group.Click += new System.EventHandler(this.menuItem_Group_Click);
            // 
            // menuItem_ContractSection
            // 
            this.menuItem_ContractSection.Name = "menuItem_ContractSection";
            this.menuItem_ContractSection.Text = "Điều khoản hợp đồng";
            this.menuItem_ContractSection.Click += new System.EventHandler(this.menuItem_ContractSection_Click);
            // 
            // menuItem_PriorityPolicyDetail
            // 
            this.menuItem_PriorityPolicyDetail.Name = "menuItem_PriorityPolicyDetail";
            this.menuItem_PriorityPolicyDetail.Text = "Chính sách vị trí ưu tiên";
            this.menuItem_PriorityPolicyDetail.Click += new System.EventHandler(this.menuItem_PriorityPolicyDetail_Click);
            // 
            // menuItem_Audit
            // 
            this.menuItem_Audit.Name = "menuItem_Audit";
            this.menuItem_Audit.Text = "Nhật ký thay đổi";
            this.menuItem_Audit.Click += new System.EventHandler(this.menuItem_Audit_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl_WorkingDate);
            this.panelControl1.Controls.Add(this.dateEdit_WorkingDate);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1000, 40);
            // 
            // labelControl_WorkingDate
            // 
            this.labelControl_WorkingDate.AutoSize = true;
            this.labelControl_WorkingDate.Location = new System.Drawing.Point(12, 12);
            this.labelControl_WorkingDate.Name = "labelControl_WorkingDate";
            this.labelControl_WorkingDate.Text = "Ngày làm việc:";
            // 
            // dateEdit_WorkingDate
            // 
            this.dateEdit_WorkingDate.Location = new System.Drawing.Point(120, 8);
            this.dateEdit_WorkingDate.Name = "dateEdit_WorkingDate";
            this.dateEdit_WorkingDate.Size = new System.Drawing.Size(130, 22);
            // 
            // MainFrm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainFrm";
            this.Text = "TVAMS - Quản lý quảng cáo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menu_Schedule;
        private System.Windows.Forms.ToolStripMenuItem menu_Reports;
        private System.Windows.Forms.ToolStripMenuItem menu_Catalogues;
        private System.Windows.Forms.ToolStripMenuItem menu_System;
        private System.Windows.Forms.ToolStripMenuItem menuItem_DoiChieuTNS;
        private System.Windows.Forms.ToolStripMenuItem menuItem_ImportBook;
        private System.Windows.Forms.ToolStripMenuItem menuItem_DailySch;
        private System.Windows.Forms.ToolStripMenuItem menuItem_DailyScheduleRules;
        private System.Windows.Forms.ToolStripMenuItem menuItem_FinanceReports;
        private System.Windows.Forms.ToolStripMenuItem menuItem_AdvertisingReports;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Price;
        private System.Windows.Forms.ToolStripMenuItem menuItem_PriceDetail;
        private System.Windows.Forms.ToolStripMenuItem menuItem_BlockGroup;
        private System.Windows.Forms.ToolStripMenuItem menuItem_ProductCategory;
        private System.Windows.Forms.ToolStripMenuItem menuItem_CustomerGroup;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Group;
        private System.Windows.Forms.ToolStripMenuItem menuItem_ContractSection;
        private System.Windows.Forms.ToolStripMenuItem menuItem_PriorityPolicyDetail;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Audit;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_WorkingDate;
        /// <summary>
        /// This is the only control the click handlers read. Each handler reads its value again
        /// when it runs.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_WorkingDate;
    }
}
