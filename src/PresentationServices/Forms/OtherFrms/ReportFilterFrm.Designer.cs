namespace TVAMS.PresentationServices.Forms.OtherFrms
{
    partial class ReportFilterFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControl_Title = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Reports = new DevExpress.XtraEditors.GroupControl();
            this.radioButton_BangGiaPS = new System.Windows.Forms.RadioButton();
            this.radioButton_BangKeHD = new System.Windows.Forms.RadioButton();
            this.radioButton_BangKeGRP = new System.Windows.Forms.RadioButton();
            this.radioButton_BangKeTraQuyenLoi = new System.Windows.Forms.RadioButton();
            this.radioButton_BangKeThucBook = new System.Windows.Forms.RadioButton();
            this.radioButton_TheoDoiDiscountGRP = new System.Windows.Forms.RadioButton();
            this.radioButton_BangTongKetQuangCaoVaViTriUT = new System.Windows.Forms.RadioButton();
            this.radioButton_ChiTietDoanhThuGRP = new System.Windows.Forms.RadioButton();
            this.radioButton_CusTape = new System.Windows.Forms.RadioButton();
            this.radioButton_DoanhThuPS = new System.Windows.Forms.RadioButton();
            this.radioButton_DoanhThuPSTH = new System.Windows.Forms.RadioButton();
            this.radioButton_TinhHinhTraQuyenLoi = new System.Windows.Forms.RadioButton();
            this.radioButton_DoanhsoLichhuy = new System.Windows.Forms.RadioButton();
            this.radioButton_ThoiLuong = new System.Windows.Forms.RadioButton();
            this.radioButton_TLTongHop = new System.Windows.Forms.RadioButton();
            this.radioButton_NotBroadcastYet = new System.Windows.Forms.RadioButton();
            this.radioButton_BangKeChiTietQCTH = new System.Windows.Forms.RadioButton();
            this.radioButton_BangKeQC = new System.Windows.Forms.RadioButton();
            this.radioButton_BangKeVTUT = new System.Windows.Forms.RadioButton();
            this.radioButton_FirstAiring = new System.Windows.Forms.RadioButton();
            this.radioButton_NotAirTape = new System.Windows.Forms.RadioButton();
            this.radioButton_TLSD = new System.Windows.Forms.RadioButton();
            this.radioButton_TKgiablock = new System.Windows.Forms.RadioButton();
            this.groupControl_Filter = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Date = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_FromDate = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_ToDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_Month = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_FromMonth = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_ToMonth = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_Year = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_FromYear = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_ToYear = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_Quarter = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_FromQuarter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_ToQuarter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Contract = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditUserCtrl_Contract = new UserControls.ButtonEditUserCtrl();
            this.checkEdit_ContractSection = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditUserCtrl_ContractSection = new UserControls.ButtonEditUserCtrl();
            this.checkEdit_BookSchedule = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditUserCtrl_BookSchedule = new UserControls.ButtonEditUserCtrl();
            this.checkEdit_Tape = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditUserCtrl_TapeCode = new UserControls.ButtonEditUserCtrl();
            this.checkEdit_Product = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditUserCtrl_ProductCode = new UserControls.ButtonEditUserCtrl();
            this.checkEdit_Block = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditUserCtrl_BlockCodeFrom = new UserControls.ButtonEditUserCtrl();
            this.buttonEditUserCtrl_BlockCodeTo = new UserControls.ButtonEditUserCtrl();
            this.checkEdit_Customer = new DevExpress.XtraEditors.CheckEdit();
            this.listChooseObjCtrl_Customers = new UserControls.ListChooseObjCtrl();
            this.checkEdit_BlockList = new DevExpress.XtraEditors.CheckEdit();
            this.listChooseObjCtrl_Blocks = new UserControls.ListChooseObjCtrl();
            this.labelControl_Order = new DevExpress.XtraEditors.LabelControl();
            this.listBox_Order = new System.Windows.Forms.ListBox();
            this.simpleButton_Up = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Down = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Reports.SuspendLayout();
            this.groupControl_Filter.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Title
            // 
            this.labelControl_Title.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl_Title.AutoSize = true;
            this.labelControl_Title.Location = new System.Drawing.Point(12, 10);
            this.labelControl_Title.Text = "Báo biểu";
            this.labelControl_Title.Click += new System.EventHandler(this.labelControl_Title_Click);
            // 
            // groupControl_Reports
            // 
            this.groupControl_Reports.Location = new System.Drawing.Point(12, 44);
            this.groupControl_Reports.Size = new System.Drawing.Size(370, 415);
            this.groupControl_Reports.Text = "Báo biểu";
            this.groupControl_Reports.Controls.Add(this.radioButton_BangGiaPS);
            this.groupControl_Reports.Controls.Add(this.radioButton_BangKeHD);
            this.groupControl_Reports.Controls.Add(this.radioButton_BangKeGRP);
            this.groupControl_Reports.Controls.Add(this.radioButton_BangKeTraQuyenLoi);
            this.groupControl_Reports.Controls.Add(this.radioButton_BangKeThucBook);
            this.groupControl_Reports.Controls.Add(this.radioButton_TheoDoiDiscountGRP);
            this.groupControl_Reports.Controls.Add(this.radioButton_BangTongKetQuangCaoVaViTriUT);
            this.groupControl_Reports.Controls.Add(this.radioButton_ChiTietDoanhThuGRP);
            this.groupControl_Reports.Controls.Add(this.radioButton_CusTape);
            this.groupControl_Reports.Controls.Add(this.radioButton_DoanhThuPS);
            this.groupControl_Reports.Controls.Add(this.radioButton_DoanhThuPSTH);
            this.groupControl_Reports.Controls.Add(this.radioButton_TinhHinhTraQuyenLoi);
            this.groupControl_Reports.Controls.Add(this.radioButton_DoanhsoLichhuy);
            this.groupControl_Reports.Controls.Add(this.radioButton_ThoiLuong);
            this.groupControl_Reports.Controls.Add(this.radioButton_TLTongHop);
            this.groupControl_Reports.Controls.Add(this.radioButton_NotBroadcastYet);
            this.groupControl_Reports.Controls.Add(this.radioButton_BangKeChiTietQCTH);
            this.groupControl_Reports.Controls.Add(this.radioButton_BangKeQC);
            this.groupControl_Reports.Controls.Add(this.radioButton_BangKeVTUT);
            this.groupControl_Reports.Controls.Add(this.radioButton_FirstAiring);
            this.groupControl_Reports.Controls.Add(this.radioButton_NotAirTape);
            this.groupControl_Reports.Controls.Add(this.radioButton_TLSD);
            this.groupControl_Reports.Controls.Add(this.radioButton_TKgiablock);
            // 
            // radioButton_BangGiaPS
            // 
            this.radioButton_BangGiaPS.AutoSize = true;
            this.radioButton_BangGiaPS.Text = "Bảng giá phát sinh";
            this.radioButton_BangGiaPS.Visible = false;
            // 
            // radioButton_BangKeHD
            // 
            this.radioButton_BangKeHD.AutoSize = true;
            this.radioButton_BangKeHD.Text = "Bảng kê hợp đồng";
            this.radioButton_BangKeHD.Visible = false;
            // 
            // radioButton_BangKeGRP
            // 
            this.radioButton_BangKeGRP.AutoSize = true;
            this.radioButton_BangKeGRP.Text = "Bảng kê GRP";
            this.radioButton_BangKeGRP.Visible = false;
            // 
            // radioButton_BangKeTraQuyenLoi
            // 
            this.radioButton_BangKeTraQuyenLoi.AutoSize = true;
            this.radioButton_BangKeTraQuyenLoi.Text = "Bảng kê trả quyền lợi";
            this.radioButton_BangKeTraQuyenLoi.Visible = false;
            // 
            // radioButton_BangKeThucBook
            // 
            this.radioButton_BangKeThucBook.AutoSize = true;
            this.radioButton_BangKeThucBook.Text = "Bảng kê thực book (phiếu đăng ký quảng cáo)";
            this.radioButton_BangKeThucBook.Visible = false;
            // 
            // radioButton_TheoDoiDiscountGRP
            // 
            this.radioButton_TheoDoiDiscountGRP.AutoSize = true;
            this.radioButton_TheoDoiDiscountGRP.Text = "Theo dõi discount GRP";
            this.radioButton_TheoDoiDiscountGRP.Visible = false;
            // 
            // radioButton_BangTongKetQuangCaoVaViTriUT
            // 
            this.radioButton_BangTongKetQuangCaoVaViTriUT.AutoSize = true;
            this.radioButton_BangTongKetQuangCaoVaViTriUT.Text = "Bảng tổng kết quảng cáo và vị trí ưu tiên";
            this.radioButton_BangTongKetQuangCaoVaViTriUT.Visible = false;
            // 
            // radioButton_ChiTietDoanhThuGRP
            // 
            this.radioButton_ChiTietDoanhThuGRP.AutoSize = true;
            this.radioButton_ChiTietDoanhThuGRP.Text = "Chi tiết doanh thu GRP";
            this.radioButton_ChiTietDoanhThuGRP.Visible = false;
            // 
            // radioButton_CusTape
            // 
            this.radioButton_CusTape.AutoSize = true;
            this.radioButton_CusTape.Text = "Danh sách băng của khách hàng";
            this.radioButton_CusTape.Visible = false;
            // 
            // radioButton_DoanhThuPS
            // 
            this.radioButton_DoanhThuPS.AutoSize = true;
            this.radioButton_DoanhThuPS.Text = "Doanh thu phát sinh";
            this.radioButton_DoanhThuPS.Visible = false;
            // 
            // radioButton_DoanhThuPSTH
            // 
            this.radioButton_DoanhThuPSTH.AutoSize = true;
            this.radioButton_DoanhThuPSTH.Text = "Doanh thu phát sinh tổng hợp";
            this.radioButton_DoanhThuPSTH.Visible = false;
            // 
            // radioButton_TinhHinhTraQuyenLoi
            // 
            this.radioButton_TinhHinhTraQuyenLoi.AutoSize = true;
            this.radioButton_TinhHinhTraQuyenLoi.Text = "Tình hình trả quyền lợi";
            this.radioButton_TinhHinhTraQuyenLoi.Visible = false;
            // 
            // radioButton_DoanhsoLichhuy
            // 
            this.radioButton_DoanhsoLichhuy.AutoSize = true;
            this.radioButton_DoanhsoLichhuy.Text = "Doanh số lịch hủy";
            this.radioButton_DoanhsoLichhuy.Visible = false;
            // 
            // radioButton_ThoiLuong
            // 
            this.radioButton_ThoiLuong.AutoSize = true;
            this.radioButton_ThoiLuong.Text = "Thời lượng theo khách hàng";
            this.radioButton_ThoiLuong.Visible = false;
            // 
            // radioButton_TLTongHop
            // 
            this.radioButton_TLTongHop.AutoSize = true;
            this.radioButton_TLTongHop.Text = "Thời lượng tổng hợp theo CUT";
            this.radioButton_TLTongHop.Visible = false;
            // 
            // radioButton_NotBroadcastYet
            // 
            this.radioButton_NotBroadcastYet.AutoSize = true;
            this.radioButton_NotBroadcastYet.Text = "Quảng cáo chưa phát sóng";
            this.radioButton_NotBroadcastYet.Visible = false;
            // 
            // radioButton_BangKeChiTietQCTH
            // 
            this.radioButton_BangKeChiTietQCTH.AutoSize = true;
            this.radioButton_BangKeChiTietQCTH.Text = "Bảng kê chi tiết quảng cáo thực hiện";
            this.radioButton_BangKeChiTietQCTH.Visible = false;
            // 
            // radioButton_BangKeQC
            // 
            this.radioButton_BangKeQC.AutoSize = true;
            this.radioButton_BangKeQC.Text = "Bảng kê quảng cáo";
            this.radioButton_BangKeQC.Visible = false;
            // 
            // radioButton_BangKeVTUT
            // 
            this.radioButton_BangKeVTUT.AutoSize = true;
            this.radioButton_BangKeVTUT.Text = "Bảng kê vị trí ưu tiên";
            this.radioButton_BangKeVTUT.Visible = false;
            // 
            // radioButton_FirstAiring
            // 
            this.radioButton_FirstAiring.AutoSize = true;
            this.radioButton_FirstAiring.Text = "Băng phát sóng lần đầu";
            this.radioButton_FirstAiring.Visible = false;
            // 
            // radioButton_NotAirTape
            // 
            this.radioButton_NotAirTape.AutoSize = true;
            this.radioButton_NotAirTape.Text = "Băng chưa phát sóng";
            this.radioButton_NotAirTape.Visible = false;
            // 
            // radioButton_TLSD
            // 
            this.radioButton_TLSD.AutoSize = true;
            this.radioButton_TLSD.Text = "Thời lượng sử dụng theo ngày";
            this.radioButton_TLSD.Visible = false;
            // 
            // radioButton_TKgiablock
            // 
            this.radioButton_TKgiablock.Location = new System.Drawing.Point(15, 385);
            this.radioButton_TKgiablock.AutoSize = true;
            this.radioButton_TKgiablock.Text = "Thống kê giá block";
            this.radioButton_TKgiablock.Visible = false;
            // 
            // groupControl_Filter
            // 
            this.groupControl_Filter.Location = new System.Drawing.Point(392, 44);
            this.groupControl_Filter.Size = new System.Drawing.Size(420, 530);
            this.groupControl_Filter.Text = "Điều kiện";
            this.groupControl_Filter.Controls.Add(this.labelControl_Date);
            this.groupControl_Filter.Controls.Add(this.dateEdit_FromDate);
            this.groupControl_Filter.Controls.Add(this.dateEdit_ToDate);
            this.groupControl_Filter.Controls.Add(this.labelControl_Month);
            this.groupControl_Filter.Controls.Add(this.dateEdit_FromMonth);
            this.groupControl_Filter.Controls.Add(this.dateEdit_ToMonth);
            this.groupControl_Filter.Controls.Add(this.labelControl_Year);
            this.groupControl_Filter.Controls.Add(this.dateEdit_FromYear);
            this.groupControl_Filter.Controls.Add(this.dateEdit_ToYear);
            this.groupControl_Filter.Controls.Add(this.labelControl_Quarter);
            this.groupControl_Filter.Controls.Add(this.comboBoxEdit_FromQuarter);
            this.groupControl_Filter.Controls.Add(this.comboBoxEdit_ToQuarter);
            this.groupControl_Filter.Controls.Add(this.checkEdit_Contract);
            this.groupControl_Filter.Controls.Add(this.buttonEditUserCtrl_Contract);
            this.groupControl_Filter.Controls.Add(this.checkEdit_ContractSection);
            this.groupControl_Filter.Controls.Add(this.buttonEditUserCtrl_ContractSection);
            this.groupControl_Filter.Controls.Add(this.checkEdit_BookSchedule);
            this.groupControl_Filter.Controls.Add(this.buttonEditUserCtrl_BookSchedule);
            this.groupControl_Filter.Controls.Add(this.checkEdit_Tape);
            this.groupControl_Filter.Controls.Add(this.buttonEditUserCtrl_TapeCode);
            this.groupControl_Filter.Controls.Add(this.checkEdit_Product);
            this.groupControl_Filter.Controls.Add(this.buttonEditUserCtrl_ProductCode);
            this.groupControl_Filter.Controls.Add(this.checkEdit_Block);
            this.groupControl_Filter.Controls.Add(this.buttonEditUserCtrl_BlockCodeFrom);
            this.groupControl_Filter.Controls.Add(this.buttonEditUserCtrl_BlockCodeTo);
            this.groupControl_Filter.Controls.Add(this.checkEdit_Customer);
            this.groupControl_Filter.Controls.Add(this.listChooseObjCtrl_Customers);
            this.groupControl_Filter.Controls.Add(this.checkEdit_BlockList);
            this.groupControl_Filter.Controls.Add(this.listChooseObjCtrl_Blocks);
            // 
            // labelControl_Date
            // 
            this.labelControl_Date.Location = new System.Drawing.Point(10, 28);
            this.labelControl_Date.Size = new System.Drawing.Size(110, 20);
            this.labelControl_Date.Text = "Ngày (từ - đến)";
            // 
            // dateEdit_FromDate
            // 
            this.dateEdit_FromDate.Location = new System.Drawing.Point(125, 25);
            this.dateEdit_FromDate.Size = new System.Drawing.Size(137, 20);
            // 
            // dateEdit_ToDate
            // 
            this.dateEdit_ToDate.Location = new System.Drawing.Point(270, 25);
            this.dateEdit_ToDate.Size = new System.Drawing.Size(137, 20);
            // 
            // labelControl_Month
            // 
            this.labelControl_Month.Location = new System.Drawing.Point(10, 58);
            this.labelControl_Month.Size = new System.Drawing.Size(110, 20);
            this.labelControl_Month.Text = "Tháng (từ - đến)";
            // 
            // dateEdit_FromMonth
            // 
            this.dateEdit_FromMonth.CustomFormat = "MM/yyyy";
            this.dateEdit_FromMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEdit_FromMonth.Location = new System.Drawing.Point(125, 55);
            this.dateEdit_FromMonth.Size = new System.Drawing.Size(137, 20);
            // 
            // dateEdit_ToMonth
            // 
            this.dateEdit_ToMonth.CustomFormat = "MM/yyyy";
            this.dateEdit_ToMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEdit_ToMonth.Location = new System.Drawing.Point(270, 55);
            this.dateEdit_ToMonth.Size = new System.Drawing.Size(137, 20);
            // 
            // labelControl_Year
            // 
            this.labelControl_Year.Location = new System.Drawing.Point(10, 88);
            this.labelControl_Year.Size = new System.Drawing.Size(110, 20);
            this.labelControl_Year.Text = "Năm (từ - đến)";
            // 
            // dateEdit_FromYear
            // 
            this.dateEdit_FromYear.CustomFormat = "yyyy";
            this.dateEdit_FromYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEdit_FromYear.Location = new System.Drawing.Point(125, 85);
            this.dateEdit_FromYear.Size = new System.Drawing.Size(137, 20);
            // 
            // dateEdit_ToYear
            // 
            this.dateEdit_ToYear.CustomFormat = "yyyy";
            this.dateEdit_ToYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEdit_ToYear.Location = new System.Drawing.Point(270, 85);
            this.dateEdit_ToYear.Size = new System.Drawing.Size(137, 20);
            // 
            // labelControl_Quarter
            // 
            this.labelControl_Quarter.Location = new System.Drawing.Point(10, 118);
            this.labelControl_Quarter.Size = new System.Drawing.Size(110, 20);
            this.labelControl_Quarter.Text = "Quý (từ - đến)";
            // 
            // comboBoxEdit_FromQuarter
            // 
            this.comboBoxEdit_FromQuarter.Items.AddRange(new object[] { "1", "2", "3", "4" });
            this.comboBoxEdit_FromQuarter.Location = new System.Drawing.Point(125, 115);
            this.comboBoxEdit_FromQuarter.Size = new System.Drawing.Size(137, 20);
            // 
            // comboBoxEdit_ToQuarter
            // 
            this.comboBoxEdit_ToQuarter.Items.AddRange(new object[] { "1", "2", "3", "4" });
            this.comboBoxEdit_ToQuarter.Location = new System.Drawing.Point(270, 115);
            this.comboBoxEdit_ToQuarter.Size = new System.Drawing.Size(137, 20);
            // 
            // checkEdit_Contract
            // 
            this.checkEdit_Contract.Location = new System.Drawing.Point(10, 150);
            this.checkEdit_Contract.Size = new System.Drawing.Size(110, 22);
            this.checkEdit_Contract.Text = "Hợp đồng";
            this.checkEdit_Contract.CheckedChanged += new System.EventHandler(this.checkEdit_Contract_CheckedChanged);
            // 
            // buttonEditUserCtrl_Contract
            // 
            this.buttonEditUserCtrl_Contract.Enabled = false;
            this.buttonEditUserCtrl_Contract.Location = new System.Drawing.Point(125, 150);
            this.buttonEditUserCtrl_Contract.Size = new System.Drawing.Size(280, 22);
            // 
            // checkEdit_ContractSection
            // 
            this.checkEdit_ContractSection.Location = new System.Drawing.Point(10, 180);
            this.checkEdit_ContractSection.Size = new System.Drawing.Size(110, 22);
            this.checkEdit_ContractSection.Text = "Điều khoản";
            this.checkEdit_ContractSection.CheckedChanged += new System.EventHandler(this.checkEdit_ContractSection_CheckedChanged);
            // 
            // buttonEditUserCtrl_ContractSection
            // 
            this.buttonEditUserCtrl_ContractSection.Enabled = false;
            this.buttonEditUserCtrl_ContractSection.Location = new System.Drawing.Point(125, 180);
            this.buttonEditUserCtrl_ContractSection.Size = new System.Drawing.Size(280, 22);
            // 
            // checkEdit_BookSchedule
            // 
            this.checkEdit_BookSchedule.Location = new System.Drawing.Point(10, 210);
            this.checkEdit_BookSchedule.Size = new System.Drawing.Size(110, 22);
            this.checkEdit_BookSchedule.Text = "Đăng ký";
            this.checkEdit_BookSchedule.CheckedChanged += new System.EventHandler(this.checkEdit_BookSchedule_CheckedChanged);
            // 
            // buttonEditUserCtrl_BookSchedule
            // 
            this.buttonEditUserCtrl_BookSchedule.Enabled = false;
            this.buttonEditUserCtrl_BookSchedule.Location = new System.Drawing.Point(125, 210);
            this.buttonEditUserCtrl_BookSchedule.Size = new System.Drawing.Size(280, 22);
            // 
            // checkEdit_Tape
            // 
            this.checkEdit_Tape.Location = new System.Drawing.Point(10, 240);
            this.checkEdit_Tape.Size = new System.Drawing.Size(110, 22);
            this.checkEdit_Tape.Text = "Băng";
            this.checkEdit_Tape.CheckedChanged += new System.EventHandler(this.checkEdit_Tape_CheckedChanged);
            // 
            // buttonEditUserCtrl_TapeCode
            // 
            this.buttonEditUserCtrl_TapeCode.Enabled = false;
            this.buttonEditUserCtrl_TapeCode.Location = new System.Drawing.Point(125, 240);
            this.buttonEditUserCtrl_TapeCode.Size = new System.Drawing.Size(280, 22);
            // 
            // checkEdit_Product
            // 
            this.checkEdit_Product.Location = new System.Drawing.Point(10, 270);
            this.checkEdit_Product.Size = new System.Drawing.Size(110, 22);
            this.checkEdit_Product.Text = "Sản phẩm";
            this.checkEdit_Product.CheckedChanged += new System.EventHandler(this.checkEdit_Product_CheckedChanged);
            // 
            // buttonEditUserCtrl_ProductCode
            // 
            this.buttonEditUserCtrl_ProductCode.Enabled = false;
            this.buttonEditUserCtrl_ProductCode.Location = new System.Drawing.Point(125, 270);
            this.buttonEditUserCtrl_ProductCode.Size = new System.Drawing.Size(280, 22);
            // 
            // checkEdit_Block
            // 
            this.checkEdit_Block.Location = new System.Drawing.Point(10, 300);
            this.checkEdit_Block.Size = new System.Drawing.Size(110, 22);
            this.checkEdit_Block.Text = "Block từ / đến";
            this.checkEdit_Block.CheckedChanged += new System.EventHandler(this.checkEdit_Block_CheckedChanged);
            // 
            // buttonEditUserCtrl_BlockCodeFrom
            // 
            this.buttonEditUserCtrl_BlockCodeFrom.Enabled = false;
            this.buttonEditUserCtrl_BlockCodeFrom.Location = new System.Drawing.Point(125, 300);
            this.buttonEditUserCtrl_BlockCodeFrom.Size = new System.Drawing.Size(137, 22);
            // 
            // buttonEditUserCtrl_BlockCodeTo
            // 
            this.buttonEditUserCtrl_BlockCodeTo.Enabled = false;
            this.buttonEditUserCtrl_BlockCodeTo.Location = new System.Drawing.Point(268, 300);
            this.buttonEditUserCtrl_BlockCodeTo.Size = new System.Drawing.Size(137, 22);
            // 
            // checkEdit_Customer
            // 
            this.checkEdit_Customer.Location = new System.Drawing.Point(10, 330);
            this.checkEdit_Customer.Size = new System.Drawing.Size(110, 22);
            this.checkEdit_Customer.Text = "Khách hàng";
            this.checkEdit_Customer.CheckedChanged += new System.EventHandler(this.checkEdit_Customer_CheckedChanged_1);
            // 
            // listChooseObjCtrl_Customers
            // 
            this.listChooseObjCtrl_Customers.Enabled = false;
            this.listChooseObjCtrl_Customers.Location = new System.Drawing.Point(125, 330);
            this.listChooseObjCtrl_Customers.Size = new System.Drawing.Size(206, 88);
            // 
            // checkEdit_BlockList
            // 
            this.checkEdit_BlockList.Location = new System.Drawing.Point(10, 425);
            this.checkEdit_BlockList.Size = new System.Drawing.Size(110, 22);
            this.checkEdit_BlockList.Text = "Các block";
            this.checkEdit_BlockList.CheckedChanged += new System.EventHandler(this.checkEdit_BlockList_CheckedChanged);
            // 
            // listChooseObjCtrl_Blocks
            // 
            this.listChooseObjCtrl_Blocks.Enabled = false;
            this.listChooseObjCtrl_Blocks.Location = new System.Drawing.Point(125, 425);
            this.listChooseObjCtrl_Blocks.Size = new System.Drawing.Size(206, 88);
            // 
            // labelControl_Order
            // 
            this.labelControl_Order.Location = new System.Drawing.Point(12, 467);
            this.labelControl_Order.Size = new System.Drawing.Size(120, 20);
            this.labelControl_Order.Text = "Thứ tự sắp xếp";
            // 
            // listBox_Order
            // 
            this.listBox_Order.Location = new System.Drawing.Point(12, 487);
            this.listBox_Order.Size = new System.Drawing.Size(280, 62);
            this.listBox_Order.SelectedIndexChanged += new System.EventHandler(this.listBox_Order_SelectedIndexChanged);
            // 
            // simpleButton_Up
            // 
            this.simpleButton_Up.Location = new System.Drawing.Point(302, 487);
            this.simpleButton_Up.Size = new System.Drawing.Size(80, 25);
            this.simpleButton_Up.Text = "Lên";
            this.simpleButton_Up.Click += new System.EventHandler(this.simpleButton_Up_Click);
            // 
            // simpleButton_Down
            // 
            this.simpleButton_Down.Location = new System.Drawing.Point(302, 518);
            this.simpleButton_Down.Size = new System.Drawing.Size(80, 25);
            this.simpleButton_Down.Text = "Xuống";
            this.simpleButton_Down.Click += new System.EventHandler(this.simpleButton_Down_Click);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Location = new System.Drawing.Point(626, 590);
            this.simpleButton_OK.Size = new System.Drawing.Size(90, 28);
            this.simpleButton_OK.Text = "Xem báo biểu";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Exit
            // 
            this.simpleButton_Exit.Location = new System.Drawing.Point(722, 590);
            this.simpleButton_Exit.Size = new System.Drawing.Size(90, 28);
            this.simpleButton_Exit.Text = "Thoát";
            this.simpleButton_Exit.Click += new System.EventHandler(this.simpleButton_Exit_Click);
            // 
            // ReportFilterFrm
            // 
            this.ClientSize = new System.Drawing.Size(824, 630);
            this.Controls.Add(this.labelControl_Title);
            this.Controls.Add(this.groupControl_Reports);
            this.Controls.Add(this.groupControl_Filter);
            this.Controls.Add(this.labelControl_Order);
            this.Controls.Add(this.listBox_Order);
            this.Controls.Add(this.simpleButton_Up);
            this.Controls.Add(this.simpleButton_Down);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Exit);
            this.Name = "ReportFilterFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Báo biểu";
            this.Load += new System.EventHandler(this.ReportFilterFrm_Load);
            this.groupControl_Reports.ResumeLayout(false);
            this.groupControl_Filter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Title;
        private DevExpress.XtraEditors.GroupControl groupControl_Reports;
        private System.Windows.Forms.RadioButton radioButton_BangGiaPS;
        private System.Windows.Forms.RadioButton radioButton_BangKeHD;
        private System.Windows.Forms.RadioButton radioButton_BangKeGRP;
        private System.Windows.Forms.RadioButton radioButton_BangKeTraQuyenLoi;
        private System.Windows.Forms.RadioButton radioButton_BangKeThucBook;
        private System.Windows.Forms.RadioButton radioButton_TheoDoiDiscountGRP;
        private System.Windows.Forms.RadioButton radioButton_BangTongKetQuangCaoVaViTriUT;
        private System.Windows.Forms.RadioButton radioButton_ChiTietDoanhThuGRP;
        private System.Windows.Forms.RadioButton radioButton_CusTape;
        private System.Windows.Forms.RadioButton radioButton_DoanhThuPS;
        private System.Windows.Forms.RadioButton radioButton_DoanhThuPSTH;
        private System.Windows.Forms.RadioButton radioButton_TinhHinhTraQuyenLoi;
        private System.Windows.Forms.RadioButton radioButton_DoanhsoLichhuy;
        private System.Windows.Forms.RadioButton radioButton_ThoiLuong;
        private System.Windows.Forms.RadioButton radioButton_TLTongHop;
        private System.Windows.Forms.RadioButton radioButton_NotBroadcastYet;
        private System.Windows.Forms.RadioButton radioButton_BangKeChiTietQCTH;
        private System.Windows.Forms.RadioButton radioButton_BangKeQC;
        private System.Windows.Forms.RadioButton radioButton_BangKeVTUT;
        private System.Windows.Forms.RadioButton radioButton_FirstAiring;
        private System.Windows.Forms.RadioButton radioButton_NotAirTape;
        private System.Windows.Forms.RadioButton radioButton_TLSD;
        private System.Windows.Forms.RadioButton radioButton_TKgiablock;
        private DevExpress.XtraEditors.GroupControl groupControl_Filter;
        private DevExpress.XtraEditors.LabelControl labelControl_Date;
        private DevExpress.XtraEditors.DateEdit dateEdit_FromDate;
        private DevExpress.XtraEditors.DateEdit dateEdit_ToDate;
        private DevExpress.XtraEditors.LabelControl labelControl_Month;
        private DevExpress.XtraEditors.DateEdit dateEdit_FromMonth;
        private DevExpress.XtraEditors.DateEdit dateEdit_ToMonth;
        private DevExpress.XtraEditors.LabelControl labelControl_Year;
        private DevExpress.XtraEditors.DateEdit dateEdit_FromYear;
        private DevExpress.XtraEditors.DateEdit dateEdit_ToYear;
        private DevExpress.XtraEditors.LabelControl labelControl_Quarter;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FromQuarter;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ToQuarter;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Contract;
        private UserControls.ButtonEditUserCtrl buttonEditUserCtrl_Contract;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ContractSection;
        private UserControls.ButtonEditUserCtrl buttonEditUserCtrl_ContractSection;
        private DevExpress.XtraEditors.CheckEdit checkEdit_BookSchedule;
        private UserControls.ButtonEditUserCtrl buttonEditUserCtrl_BookSchedule;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Tape;
        private UserControls.ButtonEditUserCtrl buttonEditUserCtrl_TapeCode;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Product;
        private UserControls.ButtonEditUserCtrl buttonEditUserCtrl_ProductCode;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Block;
        private UserControls.ButtonEditUserCtrl buttonEditUserCtrl_BlockCodeFrom;
        private UserControls.ButtonEditUserCtrl buttonEditUserCtrl_BlockCodeTo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Customer;
        private UserControls.ListChooseObjCtrl listChooseObjCtrl_Customers;
        private DevExpress.XtraEditors.CheckEdit checkEdit_BlockList;
        private UserControls.ListChooseObjCtrl listChooseObjCtrl_Blocks;
        private DevExpress.XtraEditors.LabelControl labelControl_Order;
        private System.Windows.Forms.ListBox listBox_Order;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Up;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Down;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
    }
}
