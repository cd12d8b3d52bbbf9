/*
 * Builds report queries from the form's filter values and reshapes their result tables for
 * DevExpress report previews. SQL is either run at once (BonusDiscount) or returned as text from
 * the CusTape, FirstAiring and NotAiredTape getters, which rebuild the string on every read from
 * the current filters. The Print helpers and CreateRemainingDur2 copy the schema of a source table
 * and fold consecutive rows that share key columns into one row, by summing counts or joining the
 * date1..date31 strings. Only adjacent rows are folded, so the source rows must already be sorted
 * by those keys. DisplayFinaceReports and DisplayAdvertisingReports set the title, stack the radio
 * buttons for their report set, then show the form, which fires the Load handler.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TVAMS.PresentationServices.Forms.ListFrms;
using TVAMS.PresentationServices.Forms.UserControls;
using TVAMS.UTIL;
using System.Data;
using TVAMS.PresentationServices.Forms.Reports;
using DevExpress.XtraReports.UI;
using DataAccessServices;

namespace TVAMS.PresentationServices.Forms.OtherFrms
{
    public partial class ReportFilterFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs a query for the given contract section code and returns one BonusDiscount value per
        /// group of active booked spots. A null code becomes an empty string, and single quotes are
        /// doubled so the code stays inside one SQL string literal. The grouping includes year and
        /// month of the booking date (the day-level column is commented out), so a section booked
        /// across three months returns at least three rows.
        /// </summary>
        public DataSet BonusDiscount( string ContracSection)
        {
            // The date filter is widened to whole months. For example, FromDate 15 March and
            // ToDate 10 May select bookings from the first day of March through the last day of
            // May. Only spots with status 0, 1 or 4 are counted.
            string sql = "select [dbo].[ToMoney](" + UserID + ", c.CS_ID, c.CS_BonusDiscount, 0) as BonusDiscount from dbo.vwBooking b INNER JOIN\r\n" +
            "\t\t\tdbo.vwContract c ON b.BS_ContractSectionID = c.CS_ID INNER JOIN\r\n" +
            "\t\t\tCustomer cus ON cus.Code = c.Cus_Code INNER JOIN\r\n" +
            "\t\t\tdbo.vwTape t ON b.BS_TapeID = t.T_ID INNER JOIN\r\n" +
            "\t\t\tdbo.vwBlock bl ON b.S_SubBlockID = bl.SB_ID and b.SP_BookDate between bl.BN_StartDate and bl.BN_EndDate INNER JOIN\r\n" +
            "\t\t\tdbo.DaySession dp ON bl.B_DaySessionID = dp.ID LEFT JOIN\r\n" +
            "\t\t\tdbo.Chanel cn ON b.BS_ChanelID = cn.ID\t\r\n" +
            "    where b.SP_Status in (0, 1, 4) and " + Paramenterized("b.SP_BookDate", " >= ", DateTimeUtil.GetFirstDateOfMonth(FromDate)) + " and " + Paramenterized("b.SP_BookDate", " <= ", DateTimeUtil.GetLastDateOfMonth(ToDate)) + " and c.CS_Code='" + (ContracSection ?? "").Replace("'", "''") + @"' GROUP BY c.CT_Code, c.C_Code, c.CS_Code,
			c.Cus_Name, c.C_ID, c.CS_BookPolicy, c.CS_Value, 
			t.T_Code, 
			t.P_Name,
			t.T_Name,			
			t.T_Duration, 
            bl.SB_Order,		
			bl.SB_Name,
            bl.SB_StartTime,
            bl.BN_Name,
			b.SP_GrossAmount,
			c.CS_Discount, c.CS_PriorityDiscount,	b.P_Discount, b.P_PriorityDiscount, c.CS_BonusDiscount,
            year(b.SP_BookDate),
            month(b.SP_BookDate),
            --b.SP_BookDate,
			b.SP_GrossPriorityAmount,	
			cus.PrintedName, 
			cus.Address,
			cus.Phone,
			cus.Fax,		
            bl.BN_StartTime, 	
			bl.BN_BroadcastTime,c.CS_ID
	    ORDER BY c.CT_Code, c.C_Code, c.CS_Code,
			c.Cus_Name,
            --bl.SB_StartTime,
            --bl.SB_Name,
            --bl.BN_Name,
            t.P_Name,	
            t.T_Name,	
			t.T_Code, 	
			t.T_Duration,
            bl.BN_StartTime, 
            bl.BN_BroadcastTime,
            bl.SB_Order
		--		WHERE (@sectionID <= 0 OR b.SectionID = @sectionID) AND
		--(@contractID < 400 OR c.ContractID = @contractID)AND
		--(@Customer = 0 OR c.CustomerCode = @Customer) AND
		--b.SpotDate BETWEEN @FromDate AND @ToDate
  --      and b.Isstatus in (0,1,4)";

            // A new access object is created per call; nothing here keeps a connection between
            // calls.
            DBAccess db = DBAccess.CreateInstance();
            DataSet ds = new DataSet();
            // ds is an out argument, so ExecuteQuery must assign it and the caller gets whatever
            // DataSet it sets.
            db.ExecuteQuery(sql, out ds);
            return ds;
        }

        /// <summary>
        /// Adds a "T/L còn lại" column to the first table in place and fills it with a running
        /// remainder that restarts whenever CUT changes. Rows with the same CUT must be adjacent,
        /// or one CUT is split into several runs that each start from a full cap. For example, for
        /// CUT X with "T/L tối đa" 100, rows (T/L băng 15, Số spot 2) then (30, 1) get 100-30=70
        /// and 100-60=40. Every cell read is cast straight to int, so a DBNull or a non-int cell
        /// throws.
        /// </summary>
        public static void CreateRemainingDur(DataSet ds)
        {
            // Adding a column that already exists throws, so this must run only once per DataSet.
            ds.Tables[0].Columns.Add("T/L còn lại", typeof(int));
            string CUT = "";
            int SumDur = 0;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // A change in CUT starts a new run and resets the accumulated usage.
                if (CUT != ds.Tables[0].Rows[i]["CUT"].ToString())
                {
                    CUT = ds.Tables[0].Rows[i]["CUT"].ToString();
                    SumDur = 0;
                }
                // Usage is duration times spot count, accumulated over all earlier rows of the
                // same run.
                SumDur = SumDur + (int)ds.Tables[0].Rows[i]["T/L băng"] * (int)ds.Tables[0].Rows[i]["Số spot"];
                // The cap is read from the current row, and the result goes negative once usage
                // exceeds it.
                ds.Tables[0].Rows[i]["T/L còn lại"] = (int)ds.Tables[0].Rows[i]["T/L tối đa"] - SumDur;
            }
        }

        /// <summary>
        /// Returns a new DataSet whose single table has one row for each run of input rows with the
        /// same CUT and the same "Ngày". "T/L sử dụng" is summed, and "T/L còn lại" is the first
        /// row's cap minus that sum. For example, (A, day 1, cap 60, used 10), (A, day 1, used 20),
        /// (A, day 2, used 5) give (A, day 1, 60, 30, 30) and (A, day 2, 60, 5, 55). Input must be
        /// ordered by CUT and then date. A date that comes back after a different date starts a new
        /// row.
        /// </summary>
        public static DataSet CreateRemainingDur2(DataSet ds)
        {
            DataSet result = new DataSet();
            // The unnamed table is the only table, so result.Tables[0] below refers to this same
            // dtable.
            DataTable dtable = result.Tables.Add();
            dtable.Columns.Add("T/g PS", typeof(string));
            dtable.Columns.Add("Năm", typeof(int));
            dtable.Columns.Add("Tháng", typeof(int));
            dtable.Columns.Add("Ngày", typeof(DateTime));
            dtable.Columns.Add("Thứ", typeof(string));
            dtable.Columns.Add("Quý", typeof(int));
            dtable.Columns.Add("CUT", typeof(string));
            dtable.Columns.Add("T/L tối đa", typeof(int));
            dtable.Columns.Add("T/L sử dụng", typeof(int));
            dtable.Columns.Add("T/L còn lại", typeof(int));

            string CUT = "";
            int remain = 0;
            int sum = 0;
            // j indexes the last row appended to dtable. Starting at -1 makes the first append
            // index 0.
            int j = -1;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // A new CUT always opens a new output row, whatever its date.
                if (CUT != ds.Tables[0].Rows[i]["CUT"].ToString())
                {
                    remain = 0;
                    sum = 0;
                    j++;
                    CUT = ds.Tables[0].Rows[i]["CUT"].ToString();
                    sum = (int)ds.Tables[0].Rows[i]["T/L sử dụng"];
                    // The starting remainder is this row's cap minus its own usage. Later rows of
                    // the same run subtract from it.
                    remain = (int)ds.Tables[0].Rows[i]["T/L tối đa"] - (int)ds.Tables[0].Rows[i]["T/L sử dụng"];

                    DataRow dr = dtable.NewRow();
                    dr["T/g PS"] = ds.Tables[0].Rows[i]["T/g PS"].ToString();
                    dr["Năm"] = (int)ds.Tables[0].Rows[i]["Năm"];
                    dr["Tháng"] = (int)ds.Tables[0].Rows[i]["Tháng"];
                    dr["Ngày"] = (DateTime)ds.Tables[0].Rows[i]["Ngày"];
                    dr["Thứ"] = ds.Tables[0].Rows[i]["Thứ"].ToString();
                    dr["Quý"] = ds.Tables[0].Rows[i]["Quý"].ToString();
                    dr["CUT"] = ds.Tables[0].Rows[i]["CUT"].ToString();
                    dr["T/L tối đa"] = (int)ds.Tables[0].Rows[i]["T/L tối đa"];
                    dr["T/L sử dụng"] = sum;
                    dr["T/L còn lại"] = remain;
                    dtable.Rows.Add(dr);
                }
                else
                {
                    // Same CUT: only the date of the current output row is compared, so a
                    // different date opens a new row with a fresh cap.
                    if ((DateTime)result.Tables[0].Rows[j]["Ngày"] != (DateTime)ds.Tables[0].Rows[i]["Ngày"])
                    {
                        remain = 0;
                        sum = 0;
                        j++;
                        CUT = ds.Tables[0].Rows[i]["CUT"].ToString();
                        sum = (int)ds.Tables[0].Rows[i]["T/L sử dụng"];
                        remain = (int)ds.Tables[0].Rows[i]["T/L tối đa"] - (int)ds.Tables[0].Rows[i]["T/L sử dụng"];

                        DataRow dr = dtable.NewRow();
                        dr["T/g PS"] = ds.Tables[0].Rows[i]["T/g PS"].ToString();
                        dr["Năm"] = (int)ds.Tables[0].Rows[i]["Năm"];
                        dr["Tháng"] = (int)ds.Tables[0].Rows[i]["Tháng"];
                        dr["Ngày"] = (DateTime)ds.Tables[0].Rows[i]["Ngày"];
                        dr["Thứ"] = ds.Tables[0].Rows[i]["Thứ"].ToString();
                        dr["Quý"] = ds.Tables[0].Rows[i]["Quý"].ToString();
                        dr["CUT"] = ds.Tables[0].Rows[i]["CUT"].ToString();
                        dr["T/L tối đa"] = (int)ds.Tables[0].Rows[i]["T/L tối đa"];
                        dr["T/L sử dụng"] = sum;
                        dr["T/L còn lại"] = remain;
                        dtable.Rows.Add(dr);
                    }
                    else
                    {
                        // Same CUT and same date: the usage is folded into the existing row. The
                        // cap of that row is never read again, so a differing cap on later rows is
                        // ignored.
                        result.Tables[0].Rows[j]["T/L sử dụng"] = (int)result.Tables[0].Rows[j]["T/L sử dụng"] + (int)ds.Tables[0].Rows[i]["T/L sử dụng"];
                        result.Tables[0].Rows[j]["T/L còn lại"] = (int)result.Tables[0].Rows[j]["T/L còn lại"] - (int)ds.Tables[0].Rows[i]["T/L sử dụng"];
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Merges consecutive rows with the same Product and TapeCode into one numbered row (STT 1,
        /// 2, ...). It joins each day string, counts every character as a spot and every non-"A"
        /// character as a priority spot, and gathers the distinct Book values into a
        /// comma-separated list. The result is then previewed with rptPhieuDangKyQuangCao.
        /// </summary>
        private void PrintPhieuDangKy(DataSet ds)
        {
            rptPhieuDangKyQuangCao rptBooking = new rptPhieuDangKyQuangCao();
            DataTable dt = ds.Tables[0];

            DataTable dt1 = new DataTable();
            // dt1 gets the source columns in the same order, so the copy by column index below
            // lines up. The three extra columns are appended after them and shift no index.
            CopyTable(dt, dt1);
            dt1.Columns.Add(new DataColumn("STT", typeof(int)));
            dt1.Columns.Add(new DataColumn("SpotNum", typeof(int)));
            dt1.Columns.Add(new DataColumn("PriorityNum", typeof(int)));

            // count supplies STT and grows by one per merged group, not per source row.
            int count = 1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt1.NewRow();
                dt1.Rows.Add(dr);
                int row = dt1.Rows.Count - 1;
                for (int col = 0; col < dt.Columns.Count; col++)
                {
                    dt1.Rows[row][col] = dt.Rows[i][col];
                }
                dt1.Rows[row]["STT"] = count;
                // j is declared outside the loop because its final value tells the outer loop
                // where the next group starts.
                int j;
                // The first row's own spots are counted too; its dates are already in the copy.
                for (j = i; j < dt.Rows.Count && dt.Rows[j]["Product"].ToString() == dt1.Rows[row]["Product"].ToString() &&
                    dt.Rows[j]["TapeCode"].ToString() == dt1.Rows[row]["TapeCode"].ToString(); j++)
                {                    
                    // Reads columns date1 through date31; a table missing any of them throws here.
                    for (int l = 1; l <= 31; l++)
                    {
                        // For the group's first row (j == i) the day strings are already in the
                        // copy, so only later rows are appended.
                        if (j > i)
                            dt1.Rows[row]["date" + l] = dt1.Rows[row]["date" + l].ToString() + dt.Rows[j]["date" + l].ToString();
                        string b = dt.Rows[j]["date" + l].ToString();
                        int priortyNum = 0;
                        // Each character is one spot. For example, "AAB" adds 3 to SpotNum and 1
                        // to PriorityNum.
                        foreach (char c in b)
                        {
                            if (c.ToString() != "A")
                            {
                                priortyNum++;
                            }
                        }
                        // The new columns start as DBNull. GetValue turns that into 0 because
                        // parsing its empty text fails.
                        dt1.Rows[row]["PriorityNum"] = GetValue(dt1.Rows[row]["PriorityNum"]) + priortyNum;
                        dt1.Rows[row]["SpotNum"] = GetValue(dt1.Rows[row]["SpotNum"]) + b.Length;

                        // ExistBook runs once per day column, but only the first check can add a
                        // value. For j == i the row's own Book is already present, so it is never
                        // repeated.
                        if (!ExistBook(dt1.Rows[row]["Book"].ToString(), dt.Rows[j]["Book"].ToString()))
                        {
                            dt1.Rows[row]["Book"] = dt1.Rows[row]["Book"].ToString() + "," + dt.Rows[j]["Book"].ToString();
                        }
                    }
                }

                // The inner loop always takes at least row i, since a row matches its own copy.
                // Setting i to j-1 lets the outer i++ land on the first row of the next group.
                i = j - 1;
                count++;
            }
            rptBooking.DataSource = dt1;
            rptBooking.ShowPreview();
        }

        /// <summary>
        /// Checks for an exact match against each comma-separated entry. A null list gives false,
        /// and entries are not trimmed, so " X" does not match "X".
        /// </summary>
        private bool ExistBook(string books, string nbook)
        {
            if (books == null)
                return false;
            string[] bs = books.Split(',');
            foreach (string b in bs)
            {
                if (b == nbook)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Merges consecutive rows of the same Customer by summing the Spot1800..Spot5, Popup and
        /// Amount columns. All other columns keep the first row's values. The result is previewed
        /// with rptThoiLuongTheoKH.
        /// </summary>
        private void PrintBaoCaoThoiLuong(DataSet ds)
        {
            rptThoiLuongTheoKH rpt = new rptThoiLuongTheoKH();
            DataTable dt = ds.Tables[0];
            DataTable dt1 = new DataTable();
            CopyTable(dt, dt1);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt1.NewRow();
                dt1.Rows.Add(dr);
                int row = dt1.Rows.Count - 1;
                for (int col = 0; col < dt.Columns.Count; col++)
                {
                    dt1.Rows[row][col] = dt.Rows[i][col];
                }
                int j;
                // The inner loop starts at i+1 because row i is already copied, and it stops at
                // the first different Customer.
                for (j = i + 1; j < dt.Rows.Count && dt.Rows[j]["Customer"].ToString() == dt1.Rows[row]["Customer"].ToString(); j++)
                {
                    // Every addend goes through GetValue, so any value int.Parse rejects, such as
                    // DBNull or text with a decimal point, counts as 0.
                    dt1.Rows[row]["Spot1800"] = GetValue(dt1.Rows[row]["Spot1800"]) + GetValue(dt.Rows[j]["Spot1800"]);
                    dt1.Rows[row]["Spot600"] = GetValue(dt1.Rows[row]["Spot600"]) + GetValue(dt.Rows[j]["Spot600"]);
                    dt1.Rows[row]["Spot300"] = GetValue(dt1.Rows[row]["Spot300"]) + GetValue(dt.Rows[j]["Spot300"]);
                    dt1.Rows[row]["Spot180"] = GetValue(dt1.Rows[row]["Spot180"]) + GetValue(dt.Rows[j]["Spot180"]);
                    dt1.Rows[row]["Spot60"] = GetValue(dt1.Rows[row]["Spot60"]) + GetValue(dt.Rows[j]["Spot60"]);
                    dt1.Rows[row]["Spot45"] = GetValue(dt1.Rows[row]["Spot45"]) + GetValue(dt.Rows[j]["Spot45"]);
                    dt1.Rows[row]["Spot30"] = GetValue(dt1.Rows[row]["Spot30"]) + GetValue(dt.Rows[j]["Spot30"]);
                    dt1.Rows[row]["Spot15"] = GetValue(dt1.Rows[row]["Spot15"]) + GetValue(dt.Rows[j]["Spot15"]);
                    dt1.Rows[row]["Spot5"] = GetValue(dt1.Rows[row]["Spot5"]) + GetValue(dt.Rows[j]["Spot5"]);
                    dt1.Rows[row]["Popup"] = GetValue(dt1.Rows[row]["Popup"]) + GetValue(dt.Rows[j]["Popup"]);
                    dt1.Rows[row]["Amount"] = GetValue(dt1.Rows[row]["Amount"]) + GetValue(dt.Rows[j]["Amount"]);
                }
                // Moves the outer loop to the first row after this customer's run.
                i = j - 1;
            }
            rpt.DataSource = dt1;
            rpt.ShowPreview();
        }

        /// <summary>
        /// Turns zero into an empty string and any other value into its decimal text, e.g. 0 gives
        /// "" and -3 gives "-3".
        /// </summary>
        private String GetCell(int value)
        {
            if (value == 0)
                return "";
            return value.ToString();
        }

        /// <summary>
        /// Parses the value's text as an int. Null, empty text, non-numeric text and numbers
        /// outside the int range all return 0.
        /// </summary>
        private int GetValue(object obj)
        {
            if (obj == null)
                return 0;
            try
            {
                return int.Parse(obj.ToString());
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Merges consecutive rows that match on Customer, SectionCode, Product, TapeName, TapeCode
        /// and CUT by joining their date1..date31 strings in row order, e.g. "A" then "B" gives
        /// "AB". The result is previewed with rptCNPS.
        /// </summary>
        private static void PrintCNPS(DataSet ds)
        {
            rptCNPS rpt = new rptCNPS();
            DataTable dt = ds.Tables[0];
            DataTable dt1 = new DataTable();
            CopyTable(dt, dt1);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt1.NewRow();
                dt1.Rows.Add(dr);
                int row = dt1.Rows.Count - 1;
                for (int col = 0; col < dt.Columns.Count; col++)
                {
                    dt1.Rows[row][col] = dt.Rows[i][col];
                }
                int j;
                for (j = i + 1; j < dt.Rows.Count && dt.Rows[j]["Customer"].ToString() == dt1.Rows[row]["Customer"].ToString() &&
                    dt.Rows[j]["SectionCode"].ToString() == dt1.Rows[row]["SectionCode"].ToString() &&
                    dt.Rows[j]["Product"].ToString() == dt1.Rows[row]["Product"].ToString() &&
                    dt.Rows[j]["TapeName"].ToString() == dt1.Rows[row]["TapeName"].ToString() &&
                    dt.Rows[j]["TapeCode"].ToString() == dt1.Rows[row]["TapeCode"].ToString() &&
                    dt.Rows[j]["CUT"].ToString() == dt1.Rows[row]["CUT"].ToString(); j++)
                {
                    for (int k = 1; k <= 31; k++)
                    {
                        string date = "date" + k;
                        dt1.Rows[row][date] = dt1.Rows[row][date].ToString() + dt.Rows[j][date].ToString();
                    }
                }
                // Skips the rows that were just merged into this group.
                i = j - 1;
            }
            rpt.DataSource = dt1;
            rpt.ShowPreview();
        }

        /// <summary>
        /// Adds columns with the same names and types, in the same order, to dt. No rows, keys or
        /// constraints are copied, and a name already in dt throws.
        /// </summary>
        private static void CopyTable(DataTable source, DataTable dt)
        {
            for (int i = 0; i < source.Columns.Count; i++)
            {
                dt.Columns.Add(source.Columns[i].ColumnName, source.Columns[i].DataType);
            }
        }

        private void checkEdit_Block_CheckedChanged(object sender, EventArgs e)
        {
            // The from and to block code editors are always enabled or disabled together.
            this.buttonEditUserCtrl_BlockCodeFrom.Enabled = this.checkEdit_Block.Checked;
            this.buttonEditUserCtrl_BlockCodeTo.Enabled = this.checkEdit_Block.Checked;
        }

        /// <summary>
        /// Does nothing; the customer list is toggled in checkEdit_Customer_CheckedChanged_1.
        /// </summary>
        private void checkEdit_Customer_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkEdit_Contract_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonEditUserCtrl_Contract.Enabled = this.checkEdit_Contract.Checked;
        }

        private void checkEdit_ContractSection_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonEditUserCtrl_ContractSection.Enabled = this.checkEdit_ContractSection.Checked;
        }

        private void checkEdit_Product_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonEditUserCtrl_ProductCode.Enabled = this.checkEdit_Product.Checked;
        }

        private void checkEdit_Tape_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonEditUserCtrl_TapeCode.Enabled = this.checkEdit_Tape.Checked;
        }

        private void simpleButton_Up_Click(object sender, EventArgs e)
        {
        }

        private void simpleButton_Down_Click(object sender, EventArgs e)
        {
        }

        private void listBox_Order_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void checkEdit_BookSchedule_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonEditUserCtrl_BookSchedule.Enabled = this.checkEdit_BookSchedule.Checked;
        }

        /// <summary>
        /// Sets the default filters: the date range runs from the first day of this month to today,
        /// and the month, year and quarter pickers show the current period.
        /// </summary>
        private void ReportFilterFrm_Load(object sender, EventArgs e)
        {
            dateEdit_FromDate.DateTime = DateTimeUtil.GetFirstDateOfMonth(DateTime.Today);
            dateEdit_ToDate.DateTime = DateTime.Today;
            dateEdit_FromMonth.DateTime = DateTime.Today;
            dateEdit_ToMonth.DateTime = DateTime.Today;
            dateEdit_FromYear.DateTime = DateTime.Today;
            dateEdit_ToYear.DateTime = DateTime.Today;

            // (Month + 2) / 3 with integer division maps a month to its quarter, e.g. May gives
            // 7/3 = 2 and December gives 14/3 = 4.
            this.comboBoxEdit_FromQuarter.Text = string.Format("{0}", (DateTime.Today.Month + 2)/3);
            this.comboBoxEdit_ToQuarter.Text = string.Format("{0}", (DateTime.Today.Month + 2) / 3);
            this.listChooseObjCtrl_Customers.buttonEditUserCtrl1.ListFrm = new CustomerListFrm();
            this.listChooseObjCtrl_Blocks.buttonEditUserCtrl1.ListFrm = new BlockListFrm();
            // Load fires on the first Show, after the Display methods have set Text, so the extra
            // button appears only when DisplayAdvertisingReports opened the form.
            if (this.Text == "Báo biểu quảng cáo")
            {
                this.radioButton_TKgiablock.Visible = true;
            }
            else
            {
                this.radioButton_TKgiablock.Visible = false;
            }
        }

        private void checkEdit_Customer_CheckedChanged_1(object sender, EventArgs e)
        {
            this.listChooseObjCtrl_Customers.Enabled = this.checkEdit_Customer.Checked;
        }

        private void checkEdit_BlockList_CheckedChanged(object sender, EventArgs e)
        {
            this.listChooseObjCtrl_Blocks.Enabled = this.checkEdit_BlockList.Checked;
        }

        /// <summary>
        /// Stores nothing of its own; reading and writing go straight to the title label.
        /// </summary>
        public string Title
        {
            get
            {
                return this.labelControl_Title.Text;
            }
            set
            {
                this.labelControl_Title.Text = value;
            }
        }

        private void labelControl_Title_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Places the button at the current position, then moves the position 20 units down. The
        /// order of calls therefore fixes the top-to-bottom order of the buttons.
        /// </summary>
        private void DisplayReports(RadioButton rpt)
        {
            rpt.Location = p;
            p.Y += 20;
            rpt.Visible = true;
        }

        public void DisplayFinaceReports()
        {
            this.Title = "Báo biểu kế toán";
            // Text is copied from Title so that the title comparison in the Load handler sees it.
            this.Text = this.Title;

            // Accounting report set: fifteen buttons, stacked in this order.
            DisplayReports(radioButton_BangGiaPS);
            DisplayReports(radioButton_BangKeHD);
            DisplayReports(radioButton_BangKeGRP);
            DisplayReports(radioButton_BangKeTraQuyenLoi);
            DisplayReports(radioButton_BangKeThucBook);
            DisplayReports(radioButton_TheoDoiDiscountGRP);
            DisplayReports(radioButton_BangTongKetQuangCaoVaViTriUT);
            DisplayReports(radioButton_ChiTietDoanhThuGRP);
            DisplayReports(radioButton_CusTape);
            DisplayReports(radioButton_DoanhThuPS);
            DisplayReports(radioButton_DoanhThuPSTH);
            DisplayReports(radioButton_TinhHinhTraQuyenLoi);
            DisplayReports(radioButton_DoanhsoLichhuy);
            DisplayReports(radioButton_ThoiLuong);
            DisplayReports(radioButton_TLTongHop);

            this.Show();
        }

        public void DisplayAdvertisingReports()
        {
            // This exact string is what the Load handler compares against.
            this.Title = "Báo biểu quảng cáo";
            this.Text = this.Title;

            // Advertising report set: eighteen buttons, stacked in this order.
            DisplayReports(radioButton_BangGiaPS);
            DisplayReports(radioButton_NotBroadcastYet);
            DisplayReports(radioButton_BangKeChiTietQCTH);
            DisplayReports(radioButton_BangKeHD);
            DisplayReports(radioButton_BangKeGRP);
            DisplayReports(radioButton_BangKeQC);
            DisplayReports(radioButton_BangKeVTUT);
            DisplayReports(radioButton_BangKeThucBook);
            DisplayReports(radioButton_BangTongKetQuangCaoVaViTriUT);
            DisplayReports(radioButton_ChiTietDoanhThuGRP);
            DisplayReports(radioButton_CusTape);
            DisplayReports(radioButton_DoanhThuPS);
            DisplayReports(radioButton_TinhHinhTraQuyenLoi);
            DisplayReports(radioButton_ThoiLuong);
            DisplayReports(radioButton_TLTongHop);
            DisplayReports(radioButton_FirstAiring);
            DisplayReports(radioButton_NotAirTape);
            DisplayReports(radioButton_TLSD);

            this.Show();
        }

        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns SQL, without running it, for the distinct customer, tape, product and
        /// contract-section combinations on book schedules. The eight filters fill {0} through {7}.
        /// </summary>
        public string CusTape
        {
            get
            {
                string sql = @"select cus.Name as [Tên khách hàng], cus.Code as [Mã khách hàng], cus.PrintedName as[Khách hàng], 
                            t.Code as [Mã băng], t.Name as [Tên băng], t.Duration as [Thời lượng], 
                            pr.Code as [Mã sản phẩm], pr.Name as [Tên sản phẩm]--, MONTH(bs.ValidFrom) as [Tháng book], YEAR(bs.ValidFrom) as [Năm]
                            ,cs.Code as [Điều khoản]
                            from BookScheduler bs inner join Tape t on bs.TapeID = t.ID
                            inner join ContractSection cs on bs.ContractSectionID = cs.ID
                            inner join Contract ct on cs.ContractID = ct.ID
                            inner join Customer cus on ct.CustomerID = cus.ID
                            inner join Product pr on t.ProductID = pr.ID
                            where {0} AND {1} AND {2} AND {3} and {4} and {5} and {6} and {7}
                            group by cus.Name,cs.Code, cus.Code, cus.PrintedName, t.Code, t.Name, t.Duration, pr.Code, pr.Name--, MONTH(bs.ValidFrom), YEAR(bs.ValidFrom)
                        ";

                // The argument order must match the placeholders: customers, contract, section,
                // book schedule, tape, product, then the lower and upper ValidFrom bounds.
                string sql1 = string.Format(sql, GetCustomersPara(ChooseType.Customer, "cus.Code"), Paramenterized("ct.Code", "=", this.Contract), 
                    Paramenterized("cs.Code", "=", this.ContractSection), Paramenterized("bs.Code", "=", BookSchedule),
                    Paramenterized("t.Code", "=", this.Tape), Paramenterized("pr.Code", "=", this.Product), Paramenterized("bs.ValidFrom", ">=", this.FromDate), 
                    Paramenterized("bs.ValidFrom", "<=", this.ToDate));

                return sql1;
            }
        }

        /// <summary>
        /// Returns SQL for active spots in the date range that fall on their tape's earliest active
        /// booking date. The NOT EXISTS check looks at all dates, so a tape first booked before
        /// FromDate returns no rows. Several spots on the same first date are all listed.
        /// </summary>
        public string FirstAiring
        {
            get
            {
                // Style 14 cut to five characters gives zero-padded "hh:mi", so sorting the
                // "start-end" text sorts by start time.
                String sql = string.Format(@"select 
        year(sp.BookDate) AS [Năm], 
    month(sp.BookDate) AS [Tháng], 
    sp.BookDate AS [Ngày], 
    dbo.myWeekDay(sp.BookDate) AS [Thứ]
    ,t.Name [Tên băng], t.Code [Mã băng], sp.BookDate [Ngày phát]
	, sb.Name [Mã giờ], bn.Name [Block], CONVERT(varchar(5), bn.StartTime, 14) + '-' + CONVERT(varchar(5), bn.EndTime, 14) as [Thời gian PS]
    , cus.Code [Mã khách], cus.Name [Tên khách], c.Code as [Hợp đồng], cs.Code as [Điều khoản]
from Tape t inner join BookScheduler bs on bs.TapeID = t.ID
	inner join Spot sp on sp.BookScheudlerID = bs.ID
    inner join Contract c on bs.ContractID = c.ID
    inner join ContractSection cs on bs.ContractSectionID = cs.ID
    inner join Customer cus on c.CustomerID = cus.ID
	inner join Slot sl on sl.ID = sp.SlotID
	inner join SubBlock sb on sb.ID = sl.SubBlockID
	inner join Block bl on bl.ID = sb.BlockID
	inner join BlockNames bn on bl.ID = bn.BlockID and bn.StartDate <= sp.BookDate and bn.EndDate >= sp.BookDate
where 
	sp.Status in (0, 1, 4) and {0} and {1} and 
	not exists 
		(select t1.ID from Tape t1 inner join BookScheduler bs1 on bs1.TapeID = t1.ID
								inner join Spot sp1 on sp1.BookScheudlerID = bs1.ID
					where sp1.Status in (0, 1, 4) and sp1.BookDate < sp.BookDate and t1.ID = t.ID)
	order by [Thời gian PS]
                        ", Paramenterized("sp.BookDate", ">=", this.FromDate), Paramenterized("sp.BookDate", "<=", this.ToDate));

                return sql;
            }
        }

        /// <summary>
        /// Returns SQL for every tape with no active spot (status 0, 1 or 4) booked in the date
        /// range. The left joins keep tapes with no ad type or product, and a status outside 0 to 3
        /// shows as NULL.
        /// </summary>
        public string NotAiredTape
        {
            get
            {
                // The two placeholders fill the date bounds inside the subquery, so they limit
                // only which spots count as aired, not which tapes are listed.
                String sql = string.Format(@"select 
        t.Name as [Tên], t.Code as [Mã], t.Duration as [Thời lượng], t.Campaign as [Chiến dịch], 
        case when t.Status = 1 then 'Mặc định'
            when t.Status = 0 then N'Không sử dụng'
            when t.Status = 2 then N'Băng hỏng'
            when t.Status = 3 then N'Đã trả khách' end as [Trạng thái],
        t.ModifiedTime as [Ngày cập nhật],
        t.ValidFrom as [Hiệu lực từ],
        t.ValidTo as [Hiệu lực đến],
        at.Name as [Loại quảng cáo],
		p.Name as [Sản phẩm]
        from [tape] t
        left join dbo.AdType at on t.AddTypeID = at.AdTypeID
		left join dbo.Product p on t.ProductID = p.ID 
where   t.ID not in 
			(select t1.ID from Tape t1 inner join BookScheduler bs1 on bs1.TapeID = t1.ID
								inner join Spot sp on sp.BookScheudlerID = bs1.ID
					where sp.Status in (0, 1, 4) and {0} and {1})
                        ", Paramenterized("sp.BookDate", ">=", this.FromDate), Paramenterized("sp.BookDate", "<=", this.ToDate));

                return sql;
            }
        }
    }
}
