/*
 * Collects report filter values from the form's controls and runs the report chosen by radio
 * button. The OK handler finds the checked report, then either runs a SQL query and shows its
 * first table in a grid, or passes Filter() to a ReportDT method and shows or prints the result.
 * Text filters come from FilterCode. Customer and block filters come from ChosenCodes.
 * Paramenterized and GetCustomersPara turn filter values into WHERE fragments, using "1=1" for a
 * filter that is off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataAccessServices;
using DevExpress.XtraEditors;
using TVAMS.BusinessServices.BusinessObjects;
using TVAMS.Context;
using TVAMS.DataTranslationServices.DT;
using TVAMS.PresentationServices.Forms.UserControls;

namespace TVAMS.PresentationServices.Forms.OtherFrms
{
    public partial class ReportFilterFrm
    {
        /// <summary>
        /// Where DisplayReports puts the next report's radio button.
        /// </summary>
        private System.Drawing.Point p = new System.Drawing.Point(15, 25);

        public ReportFilterFrm()
        {
            InitializeComponent();
        }

        public Guid UserID
        {
            // Looks the user up again from the current username on every read.
            get { return AppUser.GetUserByUserName(TVAMSContext.GetCurrentUsername()).ID; }
        }

        public DateTime FromDate
        {
            // .Date drops the time of day, so only the calendar day the editor holds is returned.
            get { return this.dateEdit_FromDate.DateTime.Date; }
        }

        public DateTime ToDate
        {
            get { return this.dateEdit_ToDate.DateTime.Date; }
        }

        public string Contract
        {
            get { return FilterCode(this.checkEdit_Contract, this.buttonEditUserCtrl_Contract); }
        }

        public string ContractSection
        {
            get { return FilterCode(this.checkEdit_ContractSection, this.buttonEditUserCtrl_ContractSection); }
        }

        public string BookSchedule
        {
            get { return FilterCode(this.checkEdit_BookSchedule, this.buttonEditUserCtrl_BookSchedule); }
        }

        public string Tape
        {
            get { return FilterCode(this.checkEdit_Tape, this.buttonEditUserCtrl_TapeCode); }
        }

        public string Product
        {
            get { return FilterCode(this.checkEdit_Product, this.buttonEditUserCtrl_ProductCode); }
        }

        private static string FilterCode(CheckEdit check, ButtonEditUserCtrl edit)
        {
            // An unchecked box yields an empty string, which Paramenterized then turns into the
            // neutral "1=1".
            return check.Checked ? edit.Code : "";
        }

        /// <summary>
        /// "1=1" for an empty value, else "column op value" with the value as an escaped SQL literal.
        /// </summary>
        private string Paramenterized(string column, string op, object value)
        {
            // A null or empty value gives "1=1", so the fragment can sit in an AND chain without
            // narrowing it.
            if (value == null || value.ToString() == "")
                return "1=1";
            // For example, ("Code", "=", "O'Neil") gives Code='O''Neil', and a DateTime value is
            // written as a yyyy-MM-dd literal.
            return column + op + Literal(value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : value.ToString());
        }

        private static string Literal(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// "column IN (...)" with the codes chosen in the customer or block chooser, "1=1" when it is off or empty.
        /// </summary>
        private string GetCustomersPara(ChooseType type, string column)
        {
            string[] codes = ChosenCodes(type);
            // For example, codes A and B with column Cus give "Cus IN ('A', 'B')", each code
            // quoted through Literal.
            return codes.Length == 0 ? "1=1" : column + " IN (" + string.Join(", ", codes.Select(Literal)) + ")";
        }

        private string[] ChosenCodes(ChooseType type)
        {
            // Any type other than Customer reads the block checkbox and chooser.
            bool on = type == ChooseType.Customer ? this.checkEdit_Customer.Checked : this.checkEdit_BlockList.Checked;
            ListChooseObjCtrl chooser = type == ChooseType.Customer ? this.listChooseObjCtrl_Customers : this.listChooseObjCtrl_Blocks;
            // A checked box with an empty chooser also gives an empty array.
            return on ? chooser.Codes.ToArray() : new string[0];
        }

        /// <summary>
        /// The filter of the new report queries, in ReportDT's parameter order.
        /// </summary>
        private object[] Filter()
        {
            // Unchecked customer or block filters arrive here as empty arrays, not null.
            return new object[] { FromDate, ToDate, Contract, ContractSection, BookSchedule, Tape, Product,
                ChosenCodes(ChooseType.Customer), ChosenCodes(ChooseType.Block) };
        }

        private DataSet Query(string sql)
        {
            DataSet ds;
            // The result comes back through the out parameter.
            DBAccess.CreateInstance().ExecuteQuery(sql, out ds);
            return ds;
        }

        private void ShowTable(string title, DataSet ds)
        {
            // Only the first table is shown, in a grid form opened without blocking this one.
            new GridFrm(title, ds.Tables[0]).Show();
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Hidden radio buttons are skipped even if checked, and the first match in control
            // order wins.
            RadioButton rpt = this.groupControl_Reports.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked && r.Visible);
            // With no report chosen, a message is shown and nothing runs.
            if (rpt == null)
            {
                XtraMessageBox.Show("Hãy chọn một báo biểu.", this.Text);
                return;
            }
            try
            {
                // The report is picked by comparing control references, and any unmatched button
                // falls to the final else message.
                if (rpt == radioButton_CusTape)
                    ShowTable(rpt.Text, Query(CusTape));
                else if (rpt == radioButton_FirstAiring)
                    ShowTable(rpt.Text, Query(FirstAiring));
                else if (rpt == radioButton_NotAirTape)
                    ShowTable(rpt.Text, Query(NotAiredTape));
                else if (rpt == radioButton_TheoDoiDiscountGRP)
                    ShowTable(rpt.Text, BonusDiscount(ContractSection));
                else if (rpt == radioButton_ThoiLuong)
                    PrintBaoCaoThoiLuong(ReportDT.GetThoiLuong(Filter()));
                else if (rpt == radioButton_TLTongHop)
                {
                    DataSet ds = ReportDT.GetTLTongHop(Filter());
                    // The data set is handed to CreateRemainingDur before it is shown, and the
                    // return value is not used.
                    CreateRemainingDur(ds);
                    ShowTable(rpt.Text, ds);
                }
                else if (rpt == radioButton_TLSD)
                    ShowTable(rpt.Text, CreateRemainingDur2(ReportDT.GetTLSD(Filter())));
                else if (rpt == radioButton_BangKeThucBook)
                    PrintPhieuDangKy(ReportDT.GetThucBook(Filter()));
                else if (rpt == radioButton_BangKeChiTietQCTH)
                    PrintCNPS(ReportDT.GetCNPS(Filter()));
                else
                    XtraMessageBox.Show("Báo biểu này chưa có.", this.Text);
            }
            catch (Exception ex)
            {
                // Any exception from a query, a ReportDT call or printing is shown as an error
                // box, and the form stays open.
                XtraMessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
