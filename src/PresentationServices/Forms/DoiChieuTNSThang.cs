/*
 * Reconciles a month of schedule rows for one channel, fetched through DailySchOrdDT.GetMonthSch,
 * against broadcast rows read from a user-chosen Excel sheet, and shows both sets side by side in
 * two colour-coded grids. On load the schedule rows get spot numbers per AdCode run, and
 * ReadFromExcel fills the TNS table. Compare and four follow-up passes then run in a fixed order,
 * each taking only rows that earlier passes left with particular Color codes. Each pass writes the
 * same note, flags and Color code to both rows of a pair, and the RowStyle handlers paint rows
 * from that code. Refresh fetches the schedule again and reruns every pass on the Excel rows
 * already read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Threading;
using TVAMS.DataTranslationServices.DT;
using TVAMS.UTIL;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace TVAMS.PresentationServices.Forms
{
    /// <summary>
    /// Result codes in the Color column are 0 unmatched, 1 correct, 2 wrong position, 3 wrong
    /// BookDate, 4 wrong AdCode, 5 wrong Campaign, 6 wrong Duration, 7 AdCode N/A and 8 pop-up. The
    /// legend labels and both RowStyle handlers use this same code-to-colour mapping.
    /// </summary>
    public class DoiChieuTNSThang : System.Windows.Forms.Form
    {
        /// <summary>
        /// These are read by the field initializer of _datasourceTVAMS when the form is
        /// constructed, and again on refresh, so both must be set before the form is created. They
        /// also fill the title text.
        /// </summary>
        public static string StartDate = "";
        public static string EndDate = "";

        /// <summary>
        /// Runs at construction, before InitializeComponent, with whatever dates the static fields
        /// hold at that moment. Only Tables[0] is used, and the passes read its AdCode, Campaign,
        /// BookDate, Position, SpotOrd, Duration and Loại QC columns.
        /// </summary>
        private DataSet _datasourceTVAMS = DailySchOrdDT.GetMonthSch("TeltaTor 19 - Vie DRAMAS", StartDate, EndDate);
        /// <summary>
        /// Gets its columns from setColumsSourcTNS and its rows from ReadFromExcel. It is kept
        /// across refreshes, which only reset its status columns.
        /// </summary>
        private DataTable _datasourceTNS = new DataTable();
        /// <summary>
        /// The culture name is captured at construction, before ReadFromExcel switches the thread
        /// to en-US, so that Load can restore it afterwards.
        /// </summary>
        private string langue = Thread.CurrentThread.CurrentCulture.ToString();
        /// <summary>
        /// Scratch value shared by both RowStyle handlers; it holds whichever colour was assigned
        /// last.
        /// </summary>
        private Color rowColor;

        public DoiChieuTNSThang()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole reconciliation once. Spot numbering must come before Compare because
        /// IsSamePosType reads SpotOrd. Cancelling the file dialog, or a failed read, closes the
        /// form.
        /// </summary>
        private void DoiChieuTNSThang_Load(object sender, EventArgs e)
        {
            gridControl1.ContextMenuStrip = contextMenuStrip1;
            gridControl2.ContextMenuStrip = contextMenuStrip2;

            CreateSpotOrds();
            // Each label shows the colour the RowStyle handlers use for its code: Yellow 0, White
            // 1, light blue 2, Silver 7, Green 4, Salmon 5, SlateBlue 3, GreenYellow 6,
            // SaddleBrown 8.
            lblKhongTonTai.BackColor = Color.Yellow;
            lblDung.BackColor = Color.White;
            lblPosition.BackColor = Color.FromArgb(51, 204, 255);
            lblLichNA.BackColor = Color.Silver;
            lblAdcode.BackColor = Color.Green;
            lblCampaign.BackColor = Color.Salmon;
            lblBookDate.BackColor = Color.SlateBlue;
            lblDuration.BackColor = Color.GreenYellow;
            lblPopup.BackColor = Color.SaddleBrown;
            lblTitle.Text = "Đối Chiếu lịch từ ngày " + StartDate + " Đến Ngày " + EndDate;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel files (*.xls)|*.xls";
            dialog.DefaultExt = "xls";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lblPleaseWait.Visible = true;
                // The call returns false when the path is empty, when the workbook cannot be
                // opened, or when any row fails to read.
                if (this.ReadFromExcel(dialog.FileName, "TeltaTor 19 - Vie DRAMAS"))
                {
                    Compare();
                    // Order matters. checkAcodeNA pairs AdCode N/A broadcast rows (code 7) with
                    // schedule rows still at 0 before checkCampaignAdcode labels the remaining 0
                    // rows as mismatches. checkAdtypeQC then turns some position mismatches (code
                    // 2) into matches, and checkAcodeNAAgain handles the code-7 rows nothing else
                    // took.
                    checkAcodeNA();
                    checkCampaignAdcode();
                    checkAdtypeQC();
                    checkAcodeNAAgain();
                    // Binding happens only after all passes, so the grids first show the final
                    // codes.
                    gridControl2.DataSource = _datasourceTNS;
                    gridControl1.DataSource = _datasourceTVAMS.Tables[0];
                    lblPleaseWait.Visible = false;

                    // The culture is restored once the passes are done, or before a failed read
                    // closes the form.
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(langue);
                    // The counts include pop-up and N/A rows, since no pass removes rows.
                    gridView1.ViewCaption = "Danh Sách Lịch TVAMS (" + _datasourceTVAMS.Tables[0].Rows.Count + " Spot) ";
                    gridView2.ViewCaption = "Danh Sách Lịch TNS (" + _datasourceTNS.Rows.Count + " Spot) ";
                }
                else
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(langue);
                    Close();
                }
            }
            else
            {
                // Cancelling closes the form; the culture has not been changed at this point.
                Close();
            }
        }

        /// <summary>
        /// The first pass resets each schedule row to unmatched (code 0) and numbers it. It then
        /// looks for the first unclaimed broadcast row with the same AdCode, Campaign and BookDate
        /// date. A found pair is always settled on that row as correct (1), wrong position (2) or
        /// wrong duration (6), and the scan stops there. Broadcast rows that are never paired keep
        /// the code ReadFromExcel gave them.
        /// </summary>
        private void Compare()
        {

            // With no broadcast rows every schedule row stays unmatched (colour 0) or pop-up.
            if (_datasourceTVAMS.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < _datasourceTVAMS.Tables[0].Rows.Count; i++)
                {
                    _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Không có trong lịch TNS";
                    _datasourceTVAMS.Tables[0].Rows[i]["Đúng"] = false;
                    _datasourceTVAMS.Tables[0].Rows[i]["Có Phát"] = false;
                    _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 0;
                    // STT is a 1-based display number that follows the schedule table's row order.
                    _datasourceTVAMS.Tables[0].Rows[i]["STT"] = i + 1;
                    // Pop-up schedule rows get code 8 and are never paired, so they cannot claim a
                    // broadcast row.
                    if (_datasourceTVAMS.Tables[0].Rows[i]["Loại QC"].ToString().Trim() == "Popup-QUANG CAO")
                    {
                        _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 8;
                        _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Lịch Popup";
                    }
                    else
                    {
                        for (int j = 0; j < _datasourceTNS.Rows.Count; j++)
                        {
                            // isCheck holds "true" for broadcast rows that must not be paired
                            // again: rows claimed here, AdCode N/A rows and pop-up rows.
                            if (_datasourceTNS.Rows[j]["isCheck"] != "true")
                            {
                                // All three keys (AdCode, Campaign and BookDate) go through
                                // DataUtil.FromatToNormal on both sides before they are compared.
                                if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["AdCode"].ToString()) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["AdCode"].ToString()))
                                {
                                    if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["Campaign"].ToString()) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["Campaign"].ToString()))
                                    {

                                        // Only the text before the first space is compared, so any
                                        // time part after the date text is ignored.
                                        if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["BookDate"].ToString().Split(' ')[0]) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["BookDate"].ToString().Split(' ')[0]))
                                        {
                                            // The pair is claimed and marked as aired before its
                                            // details are judged, so even a mismatched pair keeps
                                            // this broadcast row out of later pairing in this
                                            // loop.
                                            _datasourceTNS.Rows[j]["isCheck"] = "true";
                                            _datasourceTNS.Rows[j]["Có Phát"] = true;
                                            _datasourceTVAMS.Tables[0].Rows[i]["Có Phát"] = true;

                                            // The arguments are the schedule Position as one
                                            // character (char.Parse throws unless it trims to
                                            // exactly one character), SpotOrd minus one, and the
                                            // broadcast "x/y" position text.
                                            if (IsSamePosType(char.Parse(_datasourceTVAMS.Tables[0].Rows[i]["Position"].ToString().Trim()), int.Parse(_datasourceTVAMS.Tables[0].Rows[i]["SpotOrd"].ToString().Trim()) - 1, _datasourceTNS.Rows[j]["Position"].ToString().Trim()) && IsDurationType(_datasourceTVAMS.Tables[0].Rows[i]["Duration"].ToString().Trim(), _datasourceTNS.Rows[j]["Duration"].ToString().Trim()))
                                            {
                                                _datasourceTNS.Rows[j]["Đúng"] = true;
                                                _datasourceTVAMS.Tables[0].Rows[i]["Đúng"] = true;

                                                _datasourceTNS.Rows[j]["Ghi Chú"] = "lịch đúng";
                                                _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "lịch đúng";

                                                _datasourceTNS.Rows[j]["Color"] = 1;
                                                _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 1;
                                                break;
                                            }
                                            // This is reached only when position or duration
                                            // differs. Position is tested first, so a pair that is
                                            // wrong in both is reported as a position error.
                                            if (!IsSamePosType(char.Parse(_datasourceTVAMS.Tables[0].Rows[i]["Position"].ToString().Trim()), int.Parse(_datasourceTVAMS.Tables[0].Rows[i]["SpotOrd"].ToString().Trim()) - 1, _datasourceTNS.Rows[j]["Position"].ToString().Trim()))
                                            {
                                                _datasourceTNS.Rows[j]["Ghi Chú"] = "Sai vị trí";
                                                _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Sai vị trí";

                                                _datasourceTNS.Rows[j]["Color"] = 2;
                                                _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 2;
                                                break;
                                            }
                                            if (!IsDurationType(_datasourceTVAMS.Tables[0].Rows[i]["Duration"].ToString().Trim(), _datasourceTNS.Rows[j]["Duration"].ToString().Trim()))
                                            {
                                                _datasourceTNS.Rows[j]["Ghi Chú"] = "Sai Duration";
                                                _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Sai Duration";

                                                _datasourceTNS.Rows[j]["Color"] = 6;
                                                _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 6;
                                                break;
                                            }
                                        }

                                    }
                                }
                            }
                        }

                    }
                }
            }


        }

        /// <summary>
        /// Compares a schedule duration in whole seconds (dr1) with a broadcast duration in "m:s"
        /// form (dr2). For example, dr1 "30" with dr2 "0:30" gives 30 against 0*60+30 = 30, so the
        /// result is true. Text without a colon, or with non-numeric parts, fails to parse, shows a
        /// message box and returns false, so each failing call raises its own dialog.
        /// </summary>
        private bool IsDurationType(string dr1, string dr2)
        {
            try
            {
                string[] dr2s = dr2.Split(':');
                int durationTns = 0;
                int durationTvams = 0;
                try
                {
                    durationTns = int.Parse(dr2s[0]) * 60 + int.Parse(dr2s[1]);
                    durationTvams = int.Parse(dr1);
                }
                catch
                {
                    // The inner catch handles parse and index errors. The outer catch covers the
                    // rest, such as a null dr2 failing in Split.
                    MessageBox.Show("Lỗi convert duration", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (durationTvams == durationTns)
                {
                    return true;
                }
                else
                {
                    return false;
                }


            }
            catch
            {
                MessageBox.Show("loi IsDurationType");
                return false;
            }
        }

        /// <summary>
        /// Compares ps1 with the first number of an "a/b" string after integer parsing. Because
        /// int.Parse drops the leading zero, "3" matches "03/5". Both parts must parse, and a
        /// missing '/' also fails; any failure shows a message and returns false.
        /// </summary>
        private bool IsSamePosType1(string ps1, string ps2)
        {
            try
            {
                string[] pss = ps2.Split('/');
                int s1 = int.Parse(pss[0]);
                int s2 = int.Parse(pss[1]);

                if (ps1.Trim() == s1.ToString().Trim())
                {
                    return true;
                }
                else
                {
                    return false;
                }


            }
            catch
            {
                MessageBox.Show("Lỗi convert Position", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Every column except Color is added as string, so the booleans written later into Có
        /// Phát, Đúng and isCheck are stored as text. isCheck and Color are given
        /// MappingType.Hidden. Adding a name that already exists throws, so this can run only once
        /// per table.
        /// </summary>
        private void setColumsSourcTNS()
        {
            _datasourceTNS.Columns.Add("STT");
            _datasourceTNS.Columns.Add("Campaign");
            _datasourceTNS.Columns.Add("AdCode");
            _datasourceTNS.Columns.Add("BookDate");
            _datasourceTNS.Columns.Add("Position");
            _datasourceTNS.Columns.Add("Brand");
            _datasourceTNS.Columns.Add("Duration");
            _datasourceTNS.Columns.Add("Có Phát");
            _datasourceTNS.Columns.Add("isCheck");
            _datasourceTNS.Columns.Add("Ghi Chú");
            _datasourceTNS.Columns.Add("Start Time");

            _datasourceTNS.Columns.Add("Color", typeof(int));
            _datasourceTNS.Columns.Add("Đúng");

            _datasourceTNS.Columns["isCheck"].ColumnMapping = MappingType.Hidden;
            _datasourceTNS.Columns["Color"].ColumnMapping = MappingType.Hidden;
        }

        /// <summary>
        /// Adds the result columns to the schedule table. If a column already exists, Add throws,
        /// the catch swallows the exception and the remaining adds are skipped.
        /// </summary>
        private void setColumsSourcTVAMS()
        {
            try
            {
                _datasourceTVAMS.Tables[0].Columns.Add("STT");
                _datasourceTVAMS.Tables[0].Columns.Add("Có Phát");
                _datasourceTVAMS.Tables[0].Columns.Add("Color", typeof(int));
                _datasourceTVAMS.Tables[0].Columns.Add("Ghi Chú");
                _datasourceTVAMS.Tables[0].Columns.Add("Đúng");
                _datasourceTVAMS.Tables[0].Columns["Color"].ColumnMapping = MappingType.Hidden;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Fills the TNS table from the active sheet of the chosen workbook through Excel interop,
        /// with the workbook opened read-only. Sheet row 1 is skipped as a header. The thread
        /// culture is switched to en-US here and left that way; the caller restores it.
        /// </summary>
        private bool ReadFromExcel(string filePath, string channelCode)
        {
            // The columns are set up before the path check, so both tables have their extra
            // columns even when this returns false.
            setColumsSourcTNS();
            setColumsSourcTVAMS();

            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }
            Excel.Application excelApp = new Excel.Application();

            // The en-US format also shapes the Start Time split below, which expects the date, the
            // time and AM/PM separated by spaces.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US"); // cai dat dau format la . , dau ngan cach hang nghin la ,

            Excel.Workbook wb;
            try
            {
                wb = excelApp.Workbooks.Open(filePath, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
            }

            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Không mở được file" + ex.Message);
                excelApp.Quit();
                return false;
            }
            // The sheet that is active when the workbook opens is the one read, whatever its name.
            Excel.Worksheet ws = (Excel.Worksheet)wb.ActiveSheet;
            try
            {
                string range1 = "B";
                string range2 = "L";
                // Clear removes any earlier rows but keeps the columns.
                _datasourceTNS.Clear();
                // Sheet row 2 is the first data row. Reading stops at the first empty cell in
                // column H, so a gap in that column ends the read even if rows follow it.
                for (int row = 2; ((Excel.Range)ws.Cells[row, 8]).Value2 != null; row++)
                {
                    Excel.Range range = ws.get_Range(range1 + row, range2 + row);
                    // The two-dimensional result is indexed as [1, column], with column 1 being B.
                    // So 1 is B (BookDate), 2 is C (start time), 3 is D (AdCode), 4 and 5 are E
                    // and F (position parts), 6 is G (Brand), 7 is H (Campaign) and 8 is I
                    // (Duration).
                    System.Array myvalues = (System.Array)range.Cells.get_Value(System.Reflection.Missing.Value);
                    // A row whose H value reads back null is skipped, but its sheet row still
                    // counts in the STT of later rows.
                    if (myvalues.GetValue(1, 7) != null)
                    {
                        DataRow drNew = _datasourceTNS.NewRow();

                        // STT is the sheet row minus one, so sheet row 2 gives 1.
                        drNew["STT"] = row - 1;
                        // AdCode "N/A" rows get code 7 and isCheck "true", so Compare never pairs
                        // them. checkAcodeNA and checkAcodeNAAgain match them by Campaign and date
                        // instead.
                        if (myvalues.GetValue(1, 3) != null && myvalues.GetValue(1, 3).ToString().Trim() == "N/A")
                        {
                            drNew["Ghi Chú"] = "AdCode N/A";
                            drNew["isCheck"] = "true";
                            drNew["Color"] = 7;
                        }
                        else
                        {
                            drNew["Ghi Chú"] = "Không có trong lịch TVAMS";
                            drNew["isCheck"] = false;
                            drNew["Color"] = 0;
                        }


                        drNew["Có Phát"] = false;
                        drNew["Đúng"] = false;
                        if (myvalues.GetValue(1, 3) != null)
                        {
                            // These four AdCodes mark pop-up rows. They get code 8 and isCheck
                            // "true", so no pass pairs them.
                            if (myvalues.GetValue(1, 3).ToString().Trim() == "Logo" || myvalues.GetValue(1, 3).ToString().Trim() == "LGt" || myvalues.GetValue(1, 3).ToString().Trim() == "LGc" || myvalues.GetValue(1, 3).ToString().Trim() == "LGs")
                            {
                                drNew["Color"] = 8;
                                drNew["Ghi Chú"] = "Lịch Popup";
                                drNew["isCheck"] = "true";
                            }
                        }

                        drNew["Brand"] = myvalues.GetValue(1, 6);
                        drNew["Duration"] = myvalues.GetValue(1, 8);
                        drNew["BookDate"] = myvalues.GetValue(1, 1);
                        // A blank AdCode is stored as an empty string, so later ToString
                        // comparisons see "".
                        drNew["AdCode"] = myvalues.GetValue(1, 3) == null ? "" : myvalues.GetValue(1, 3);
                        // Position is built as "E/F", so 2 and 5 give "2/5"; IsSamePosType splits
                        // it back on '/'.
                        drNew["Position"] = myvalues.GetValue(1, 4) + "/" + myvalues.GetValue(1, 5);
                        drNew["Campaign"] = myvalues.GetValue(1, 7);
                        // The (double) unbox throws unless the column C value comes back as a
                        // double, and that fails the whole read. Under en-US the text splits into
                        // date, time and AM/PM, so start[1]+" "+start[2] keeps, for example,
                        // "8:05:00 PM".
                        string[] start = DateTime.FromOADate((double)myvalues.GetValue(1, 2)).ToString().Split(' ');
                        drNew["Start Time"] = start[1]+" "+start[2];
                        _datasourceTNS.Rows.Add(drNew);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading rows ends the read with false, and the rows added so
                // far stay in the table.
                MessageBox.Show("Không mở được file excel");
                excelApp.Quit();
                Console.WriteLine(ex.Message);
                return false;
            }

            // Excel is quit on every path. The workbook is closed only on success.
            wb.Close();
            excelApp.Quit();
            return true;
        }

        /// <summary>
        /// Hooked to RowCellStyle but styles nothing; schedule row colours come from
        /// gridView1_RowStyle.
        /// </summary>
        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }

        /// <summary>
        /// Paints each schedule row from its Color code. GetDataSourceRowIndex turns the grid row
        /// handle, which changes with sorting and filtering, into the DataTable index. Group and
        /// filter rows give a negative index and keep their default look. Any exception, such as
        /// from a null Color, is swallowed and leaves the row unchanged.
        /// </summary>
        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                int index = gridView1.GetDataSourceRowIndex(e.RowHandle);
                if (index < 0)
                {
                    return;
                }

                if (int.Parse(_datasourceTVAMS.Tables[0].Rows[index]["Color"].ToString()) == 0)
                {
                    rowColor = Color.Yellow;
                }
                else if (int.Parse(_datasourceTVAMS.Tables[0].Rows[index]["Color"].ToString()) == 1)
                {
                    rowColor = Color.White;
                }
                else if (int.Parse(_datasourceTVAMS.Tables[0].Rows[index]["Color"].ToString()) == 2)
                {
                    rowColor = Color.FromArgb(51, 204, 255);
                }
                else if (int.Parse(_datasourceTVAMS.Tables[0].Rows[index]["Color"].ToString()) == 3)
                {
                    rowColor = Color.SlateBlue;
                }
                else if (int.Parse(_datasourceTVAMS.Tables[0].Rows[index]["Color"].ToString()) == 4)
                {
                    rowColor = Color.Green;
                }
                else if (int.Parse(_datasourceTVAMS.Tables[0].Rows[index]["Color"].ToString()) == 5)
                {
                    rowColor = Color.Salmon;
                }
                else if (int.Parse(_datasourceTVAMS.Tables[0].Rows[index]["Color"].ToString()) == 6)
                {
                    rowColor = Color.GreenYellow;

                }
                else if (int.Parse(_datasourceTVAMS.Tables[0].Rows[index]["Color"].ToString()) == 7)
                {
                    rowColor = Color.Silver;

                }
                else if (int.Parse(_datasourceTVAMS.Tables[0].Rows[index]["Color"].ToString()) == 8)
                {
                    rowColor = Color.SaddleBrown;

                }
                // rowColor is a shared field, so a code outside 0 to 8 keeps the colour of the
                // previously styled row.
                e.Appearance.BackColor = rowColor;

            }
            catch
            {

            }

        }

        /// <summary>
        /// Same code-to-colour mapping as gridView1_RowStyle, applied to the broadcast table
        /// through gridView2's row handles.
        /// </summary>
        private void gridView2_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                int index = gridView2.GetDataSourceRowIndex(e.RowHandle);
                if (index < 0)
                {
                    return;
                }
                if (int.Parse(_datasourceTNS.Rows[index]["Color"].ToString()) == 0)
                {
                    rowColor = Color.Yellow;
                }
                else if (int.Parse(_datasourceTNS.Rows[index]["Color"].ToString()) == 1)
                {
                    rowColor = Color.White;
                }
                else if (int.Parse(_datasourceTNS.Rows[index]["Color"].ToString()) == 2)
                {
                    rowColor = Color.FromArgb(51, 204, 255);
                }
                else if (int.Parse(_datasourceTNS.Rows[index]["Color"].ToString()) == 3)
                {
                    rowColor = Color.SlateBlue;
                }
                else if (int.Parse(_datasourceTNS.Rows[index]["Color"].ToString()) == 4)
                {
                    rowColor = Color.Green;
                }
                else if (int.Parse(_datasourceTNS.Rows[index]["Color"].ToString()) == 5)
                {
                    rowColor = Color.Salmon;
                }
                else if (int.Parse(_datasourceTNS.Rows[index]["Color"].ToString()) == 6)
                {
                    rowColor = Color.GreenYellow;

                }
                else if (int.Parse(_datasourceTNS.Rows[index]["Color"].ToString()) == 7)
                {
                    rowColor = Color.Silver;

                }
                else if (int.Parse(_datasourceTNS.Rows[index]["Color"].ToString()) == 8)
                {
                    rowColor = Color.SaddleBrown;

                }
                e.Appearance.BackColor = rowColor;

            }
            catch
            {

            }
        }

        /// <summary>
        /// Numbers each schedule row within its run of consecutive rows that share an AdCode,
        /// restarting at 1 when the code changes. For example, AdCodes A, A, A, B, A give 1, 2, 3,
        /// 1, 1. The result depends on the table's row order, not on grid sorting, and it must
        /// exist before the passes run because IsSamePosType compares Position against SpotOrd
        /// minus one.
        /// </summary>
        private void CreateSpotOrds()
        {
            if (_datasourceTVAMS.Tables[0].Rows.Count > 0)
            {
                int index = 1;
                _datasourceTVAMS.Tables[0].Rows[0]["SpotOrd"] = index;
                string adCode = GetAdCode(0);
                for (int i = 1; i < _datasourceTVAMS.Tables[0].Rows.Count; i++)
                {
                    if (GetAdCode(i) == adCode)
                    {
                        index++;
                    }
                    else
                    {
                        index = 1;
                        adCode = GetAdCode(i);
                    }
                    _datasourceTVAMS.Tables[0].Rows[i]["SpotOrd"] = index;
                }
                // On the first load gridControl1 has no data source yet; on refresh this updates
                // the bound view.
                gridView1.RefreshData();
            }
        }
        /// <summary>
        /// A numbering variant in which the second row of each run gets 1 instead of 2, and the
        /// last row of a run (the next AdCode differs) is also forced to 1. Trace for A, A, A, A,
        /// B: row 1 drops from 2 to 1 and clears t, row 2 gets 2, row 3 reaches 3 but the next code
        /// is B so it becomes 1, and B gets 1. The result is 1, 1, 2, 1, 1.
        /// </summary>
        private void CreateSpotOrds1()
        {
            if (_datasourceTVAMS.Tables[0].Rows.Count > 0)
            {
                int index = 1;
                // t stays true until the run's first repeat has been folded back to 1, and it is
                // set again when a new run starts.
                bool t = true;
                _datasourceTVAMS.Tables[0].Rows[0]["SpotOrd"] = index;
                string adCode = GetAdCode(0);
                for (int i = 1; i < _datasourceTVAMS.Tables[0].Rows.Count; i++)
                {
                    if (GetAdCode(i) == adCode)
                    {
                        index++;
                        if (index == 2)
                        {
                            if (t == true)
                            {
                                index = 1;
                                t = false;
                            }
                        }

                    }
                    else
                    {
                        index = 1;
                        adCode = GetAdCode(i);
                        t = true;
                    }
                    if (i + 1 < _datasourceTVAMS.Tables[0].Rows.Count)
                    {
                        if (GetAdCode(i + 1) != adCode)
                        {
                            index = 1;
                        }
                    }

                    _datasourceTVAMS.Tables[0].Rows[i]["SpotOrd"] = index;
                }
                gridView1.RefreshData();
            }
        }
        /// <summary>
        /// The argument is used as a DataTable row index, so grid sorting does not affect which row
        /// it reads.
        /// </summary>
        private string GetAdCode(int rowHandle)
        {
            return _datasourceTVAMS.Tables[0].Rows[rowHandle]["AdCode"].ToString();
        }

        /// <summary>
        /// Decides whether a schedule position code p fits a broadcast position "x/y" for a spot
        /// numbered pos+1 in its AdCode run. The checks run in order. 'A' fits anything. p fits
        /// when p - '1' equals pos, so '2' with SpotOrd 2 gives 1 = pos. p fits when it equals x.
        /// Last, p - 'F' must equal x - y, so 'F' fits "5/5" and 'E' fits "4/5". Numbers that fail
        /// to parse give false.
        /// </summary>
        private bool IsSamePosType(char p, int pos, string PIB)
        {
            if (p == 'A')
            {
                return true;
            }
            if (p - '1' == pos)
            {
                return true;

            }

            string[] pib = new string[0];
            try
            {
                pib = PIB.Split('/');
            }
            catch
            {
                MessageBox.Show("xin chào");
            }
            // This comparison is textual after trimming, so '3' does not match "03/5".
            if (p.ToString().Trim() == pib[0].Trim())
            {
                return true;
            }
            try
            {
                // With no '/', pib has one element, pib[1] throws, and the catch returns false.
                if (p - 'F' == (int.Parse(pib[0]) - int.Parse(pib[1])))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        private void btnGridControl1_Click(object sender, EventArgs e)
        {

        }

        private void btnGridControl2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exports the broadcast grid (gridControl2) through DevExpress ExportToXls. It is reached
        /// from contextMenuStrip2, and any failure, including a write error, shows a generic error.
        /// </summary>
        private void exportExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dialog.Filter = "Tập Tin mở rộng (*.xls)|*.xlsx|All Files (*.*)|*.*";
                dialog.FilterIndex = 1;
                dialog.FileName = "Danh-sach-lich-tns.xls";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    gridControl2.ExportToXls(dialog.FileName);
                }
            }
            catch
            {
                MessageBox.Show("Error!");
            }
        }

        /// <summary>
        /// Counterpart for the schedule grid (gridControl1), reached from contextMenuStrip1.
        /// </summary>
        private void exportExelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dialog.Filter = "Tập Tin mở rộng (*.xls)|*.xlsx|All Files (*.*)|*.*";
                dialog.FilterIndex = 1;
                dialog.FileName = "Danh-sach-lich-tvams.xls";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    gridControl1.ExportToXls(dialog.FileName);
                }
            }
            catch
            {
                MessageBox.Show("Error!");
            }
        }

        /// <summary>
        /// Turns some position mismatches into matches. A schedule row at code 2 whose normalized
        /// Loại QC is "GAT-QUANG CAO" is paired with the first broadcast row, also at code 2, whose
        /// position is exactly "1/1" and whose Campaign and BookDate date are the same. AdCode is
        /// not compared, and isCheck is not consulted; the code-2 filter alone picks the
        /// candidates. Both rows become code 1 with their own note.
        /// </summary>
        private void checkAdtypeQC()
        {
            if (_datasourceTVAMS.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < _datasourceTVAMS.Tables[0].Rows.Count; i++)
                {
                    if (int.Parse(_datasourceTVAMS.Tables[0].Rows[i]["Color"].ToString()) == 2)
                    {
                        if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["Loại QC"].ToString()) == "GAT-QUANG CAO")
                        {

                            for (int j = 0; j < _datasourceTNS.Rows.Count; j++)
                            {
                                if (int.Parse(_datasourceTNS.Rows[j]["Color"].ToString()) == 2)
                                {
                                    if (_datasourceTNS.Rows[j]["Position"].ToString().Trim() == "1/1")
                                    {
                                        if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["Campaign"].ToString()) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["Campaign"].ToString()))
                                        {

                                            if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["BookDate"].ToString().Split(' ')[0]) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["BookDate"].ToString().Split(' ')[0]))
                                            {
                                                _datasourceTNS.Rows[j]["Đúng"] = true;
                                                _datasourceTVAMS.Tables[0].Rows[i]["Đúng"] = true;

                                                _datasourceTNS.Rows[j]["Ghi Chú"] = "lịch đúng (Gạt QC)";
                                                _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "lịch đúng (Gạt QC)";

                                                _datasourceTNS.Rows[j]["Color"] = 1;
                                                _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 1;
                                                break;
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Labels the schedule rows still unmatched (code 0) against broadcast rows at 0 or 5,
        /// using normalized AdCode, Campaign and BookDate date. Same AdCode and Campaign on another
        /// date gives 3. Another AdCode with the same Campaign and date gives 4. Same AdCode and
        /// date with another Campaign gives 5. The schedule row's code is tested once before the
        /// inner loop, so a later broadcast row can overwrite an earlier label, and the last
        /// matching pair wins.
        /// </summary>
        private void checkCampaignAdcode()
        {
            if (_datasourceTVAMS.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < _datasourceTVAMS.Tables[0].Rows.Count; i++)
                {
                    if (int.Parse(_datasourceTVAMS.Tables[0].Rows[i]["Color"].ToString()) == 0)
                    {
                        for (int j = 0; j < _datasourceTNS.Rows.Count; j++)
                        {
                            // Broadcast rows at 5 stay eligible, so a later schedule row can
                            // relabel them.
                            if (int.Parse(_datasourceTNS.Rows[j]["Color"].ToString()) == 0 || int.Parse(_datasourceTNS.Rows[j]["Color"].ToString()) == 5)
                            {
                                if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["AdCode"].ToString()) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["AdCode"].ToString()))
                                {
                                    if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["Campaign"].ToString()) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["Campaign"].ToString()))
                                    {


                                        if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["BookDate"].ToString().Split(' ')[0]) != DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["BookDate"].ToString().Split(' ')[0]))
                                        {
                                            _datasourceTNS.Rows[j]["Ghi Chú"] = "Sai BookDate";
                                            _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Sai BookDate";

                                            _datasourceTNS.Rows[j]["Color"] = 3;
                                            _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 3;
                                            // continue skips the other two tests for this
                                            // broadcast row, and the scan goes on with the next
                                            // one.
                                            continue;
                                        }
                                    }
                                }
                                // Reached when the first test did not fire. A pair that is equal
                                // in all three keys falls through every test and is left
                                // unlabelled.
                                if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["AdCode"].ToString()) != DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["AdCode"].ToString()))
                                {
                                    if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["Campaign"].ToString()) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["Campaign"].ToString()))
                                    {
                                       
                                        if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["BookDate"].ToString().Split(' ')[0]) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["BookDate"].ToString().Split(' ')[0]))
                                        {
                                            _datasourceTNS.Rows[j]["Ghi Chú"] = "Sai Adcode";
                                            _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Sai Adcode";

                                            _datasourceTNS.Rows[j]["Color"] = 4;
                                            _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 4;
                                            continue;
                                        }
                                    }
                                }
                                if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["AdCode"].ToString()) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["AdCode"].ToString()))
                                {
                                    if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["Campaign"].ToString()) != DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["Campaign"].ToString()))
                                    {
                                        if (DataUtil.FromatToNormal(_datasourceTVAMS.Tables[0].Rows[i]["BookDate"].ToString().Split(' ')[0]) == DataUtil.FromatToNormal(_datasourceTNS.Rows[j]["BookDate"].ToString().Split(' ')[0]))
                                        {
                                            _datasourceTNS.Rows[j]["Ghi Chú"] = "Sai Campaign";
                                            _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Sai Campaign";

                                            _datasourceTNS.Rows[j]["Color"] = 5;
                                            _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 5;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Pairs unmatched schedule rows (code 0) with AdCode N/A broadcast rows (code 7) on
        /// trimmed Campaign and BookDate date only, without DataUtil.FromatToNormal, then judges
        /// position and duration as Compare does. A hit first marks both rows as aired; the outcome
        /// is 1 correct, 2 wrong position or 6 wrong duration, and the scan stops. A recoded
        /// broadcast row leaves the code-7 pool, since isCheck is not used here.
        /// </summary>
        private void checkAcodeNA()
        {
            if (_datasourceTVAMS.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < _datasourceTVAMS.Tables[0].Rows.Count; i++)
                {
                    if (int.Parse(_datasourceTVAMS.Tables[0].Rows[i]["Color"].ToString()) == 0)
                    {
                        for (int j = 0; j < _datasourceTNS.Rows.Count; j++)
                        {
                            if (int.Parse(_datasourceTNS.Rows[j]["Color"].ToString()) == 7)
                            {
                                if (_datasourceTVAMS.Tables[0].Rows[i]["Campaign"].ToString().Trim() == _datasourceTNS.Rows[j]["Campaign"].ToString().Trim())
                                {

                                    if (_datasourceTVAMS.Tables[0].Rows[i]["BookDate"].ToString().Split(' ')[0].Trim() == _datasourceTNS.Rows[j]["BookDate"].ToString().Split(' ')[0].Trim())
                                    {
                                        _datasourceTNS.Rows[j]["Có Phát"] = true;
                                        _datasourceTVAMS.Tables[0].Rows[i]["Có Phát"] = true;

                                        if (IsSamePosType(char.Parse(_datasourceTVAMS.Tables[0].Rows[i]["Position"].ToString().Trim()), int.Parse(_datasourceTVAMS.Tables[0].Rows[i]["SpotOrd"].ToString().Trim()) - 1, _datasourceTNS.Rows[j]["Position"].ToString().Trim()) && IsDurationType(_datasourceTVAMS.Tables[0].Rows[i]["Duration"].ToString().Trim(), _datasourceTNS.Rows[j]["Duration"].ToString().Trim()))
                                        {
                                            _datasourceTNS.Rows[j]["Đúng"] = true;
                                            _datasourceTVAMS.Tables[0].Rows[i]["Đúng"] = true;

                                            _datasourceTNS.Rows[j]["Ghi Chú"] = "lịch đúng (Adcode N/A)";
                                            _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "lịch đúng (Adcode N/A)";

                                            _datasourceTNS.Rows[j]["Color"] = 1;
                                            _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 1;
                                            break;
                                        }
                                        // When both position and duration are wrong the scan stops
                                        // with the codes left at 0 and 7, so the rows stay open to
                                        // later passes, though both are already marked as aired.
                                        if (!IsSamePosType(char.Parse(_datasourceTVAMS.Tables[0].Rows[i]["Position"].ToString().Trim()), int.Parse(_datasourceTVAMS.Tables[0].Rows[i]["SpotOrd"].ToString().Trim()) - 1, _datasourceTNS.Rows[j]["Position"].ToString().Trim()) && !IsDurationType(_datasourceTVAMS.Tables[0].Rows[i]["Duration"].ToString().Trim(), _datasourceTNS.Rows[j]["Duration"].ToString().Trim()))
                                        {
                                            break;
                                        }
                                        if (!IsSamePosType(char.Parse(_datasourceTVAMS.Tables[0].Rows[i]["Position"].ToString().Trim()), int.Parse(_datasourceTVAMS.Tables[0].Rows[i]["SpotOrd"].ToString().Trim()) - 1, _datasourceTNS.Rows[j]["Position"].ToString().Trim()))
                                        {
                                            _datasourceTNS.Rows[j]["Ghi Chú"] = "Sai vị trí (Adcode N/A)";
                                            _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Sai vị trí (Adcode N/A)";

                                            _datasourceTNS.Rows[j]["Color"] = 2;
                                            _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 2;
                                            break;
                                        }
                                        if (!IsDurationType(_datasourceTVAMS.Tables[0].Rows[i]["Duration"].ToString().Trim(), _datasourceTNS.Rows[j]["Duration"].ToString().Trim()))
                                        {
                                            _datasourceTNS.Rows[j]["Ghi Chú"] = "Sai Duration (Adcode N/A)";
                                            _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Sai Duration (Adcode N/A)";

                                            _datasourceTNS.Rows[j]["Color"] = 6;
                                            _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 6;
                                            break;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Last pass over schedule rows still at 0 and N/A broadcast rows still at 7, on trimmed
        /// text. A different Campaign on the same date gives 5; the same Campaign on another date
        /// gives 3. A recoded broadcast row drops out of the code-7 pool for later schedule rows.
        /// The schedule row keeps scanning and takes the code of the last pair that matched.
        /// </summary>
        private void checkAcodeNAAgain()
        {
            if (_datasourceTVAMS.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < _datasourceTVAMS.Tables[0].Rows.Count; i++)
                {
                    if (int.Parse(_datasourceTVAMS.Tables[0].Rows[i]["Color"].ToString()) == 0)
                    {
                        for (int j = 0; j < _datasourceTNS.Rows.Count; j++)
                        {
                            if (int.Parse(_datasourceTNS.Rows[j]["Color"].ToString()) == 7)
                            {
                                if (_datasourceTVAMS.Tables[0].Rows[i]["Campaign"].ToString().Trim() != _datasourceTNS.Rows[j]["Campaign"].ToString().Trim())
                                {
                                    if (_datasourceTVAMS.Tables[0].Rows[i]["BookDate"].ToString().Split(' ')[0].Trim() == _datasourceTNS.Rows[j]["BookDate"].ToString().Split(' ')[0].Trim())
                                    {
                                        _datasourceTNS.Rows[j]["Ghi Chú"] = "Sai Campaign (Adcode N/A)";
                                        _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Sai Campaign (Adcode N/A)";

                                        _datasourceTNS.Rows[j]["Color"] = 5;
                                        _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 5;
                                        continue;
                                    }

                                }
                                if (_datasourceTVAMS.Tables[0].Rows[i]["BookDate"].ToString().Split(' ')[0].Trim() != _datasourceTNS.Rows[j]["BookDate"].ToString().Split(' ')[0].Trim())
                                {
                                    if (_datasourceTVAMS.Tables[0].Rows[i]["Campaign"].ToString().Trim() == _datasourceTNS.Rows[j]["Campaign"].ToString().Trim())
                                    {
                                        _datasourceTNS.Rows[j]["Ghi Chú"] = "Sai BookDate (Adcode N/A)";
                                        _datasourceTVAMS.Tables[0].Rows[i]["Ghi Chú"] = "Sai BookDate (Adcode N/A)";

                                        _datasourceTNS.Rows[j]["Color"] = 3;
                                        _datasourceTVAMS.Tables[0].Rows[i]["Color"] = 3;
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            btnRefreshClick();

        }

        /// <summary>
        /// Reruns the reconciliation without reading Excel again. It fetches the schedule with the
        /// current static dates, re-adds the result columns and renumbers the spots. It then resets
        /// each broadcast row to the state ReadFromExcel gave it (N/A 7, pop-up 8, otherwise 0 and
        /// unclaimed) and runs the five passes in the same order as Load.
        /// </summary>
        private void btnRefreshClick()
        {
            _datasourceTVAMS.Clear();
            _datasourceTVAMS = DailySchOrdDT.GetMonthSch("TeltaTor 19 - Vie DRAMAS", StartDate, EndDate);
            setColumsSourcTVAMS();
            CreateSpotOrds();
            for (int i = 0; i < _datasourceTNS.Rows.Count; i++)
            {

                if (_datasourceTNS.Rows[i]["AdCode"].ToString().Trim() == "N/A")
                {
                    _datasourceTNS.Rows[i]["Ghi Chú"] = "AdCode N/A";
                    _datasourceTNS.Rows[i]["isCheck"] = "true";
                    _datasourceTNS.Rows[i]["Color"] = 7;
                }
                else
                {
                    _datasourceTNS.Rows[i]["Ghi Chú"] = "Không có trong lịch TVAMS";
                    _datasourceTNS.Rows[i]["isCheck"] = false;
                    _datasourceTNS.Rows[i]["Color"] = 0;
                }
                // The same four pop-up AdCodes as in ReadFromExcel. They are checked after the N/A
                // test, so a pop-up code always ends at 8.
                if (new[] { "Logo", "LGt", "LGc", "LGs" }.Contains(_datasourceTNS.Rows[i]["AdCode"].ToString().Trim()))
                {
                    _datasourceTNS.Rows[i]["Ghi Chú"] = "Lịch Popup";
                    _datasourceTNS.Rows[i]["isCheck"] = "true";
                    _datasourceTNS.Rows[i]["Color"] = 8;
                }
                _datasourceTNS.Rows[i]["Có Phát"] = false;
                _datasourceTNS.Rows[i]["Đúng"] = false;
            }
            Compare();
            checkAcodeNA();
            checkCampaignAdcode();
            checkAdtypeQC();
            checkAcodeNAAgain();

            // Rebinding is needed because _datasourceTVAMS now refers to a new DataSet. Only the
            // schedule caption is rebuilt, since a refresh does not change the broadcast row
            // count.
            gridControl2.DataSource = _datasourceTNS;
            gridControl1.DataSource = _datasourceTVAMS.Tables[0];
            gridControl1.Refresh();
            gridControl2.Refresh();
            gridView1.ViewCaption = "Danh Sách Lịch TVAMS (" + _datasourceTVAMS.Tables[0].Rows.Count + " Spot) ";
        }

        /// <summary>
        /// Collects the Campaign text of every broadcast row at code 5 (wrong campaign), in table
        /// order with duplicates kept. The list is empty when there are none.
        /// </summary>
        private  List<string> getCampaignTNSfalse()
        {
            List<string> campaign = new List<string>();
            for (var j = 0; j < _datasourceTNS.Rows.Count; j++)
            {
                if (int.Parse(_datasourceTNS.Rows[j]["Color"].ToString()) == 5)
                {
                    campaign.Add(_datasourceTNS.Rows[j]["Campaign"].ToString());
                }
            }
            return campaign;
        }

        /// <summary>
        /// Read after the EditCampaign dialog closes; nothing in this form assigns it after its
        /// initializer.
        /// </summary>
        public static bool isSuccess = false;
        /// <summary>
        /// Opens EditCampaign for the focused schedule row, passing its Campaign, its TapeCode and
        /// the wrong-campaign list, and refreshes only if isSuccess is true once the modal dialog
        /// returns. With no focused row the cell value is null and ToString throws. The catch then
        /// shows the select-a-spot message, and it shows the same message for any other exception,
        /// including one from the refresh.
        /// </summary>
        private void editCampaigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string oldCampaign = gridView1.GetFocusedRowCellValue("Campaign").ToString();
                string tapeCode = gridView1.GetFocusedRowCellValue("TapeCode").ToString();
                EditCampaign f = new EditCampaign();
                f.txtoldCampagin = oldCampaign;
                
                f._dataCampaignTNS = getCampaignTNSfalse();
                f.tapeCode = tapeCode;
                f.ShowDialog();
                if (isSuccess)
                {
                    btnRefreshClick();

                }

            }
            catch
            {
                MessageBox.Show("Vui lòng chọn một Spot", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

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

        /// <summary>
        /// Designer-built layout: a top panel holds the title, the wait label and the colour
        /// legend, and a split container holds the schedule grid beside the broadcast grid. Both
        /// Refresh items go to btnRefresh_Click, and the context menus are attached to the grids in
        /// Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoiChieuTNSThang));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.grctColor = new DevExpress.XtraEditors.GroupControl();
            this.lblPopup = new System.Windows.Forms.Label();
            this.lblAdcode = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblBookDate = new System.Windows.Forms.Label();
            this.lblCampaign = new System.Windows.Forms.Label();
            this.lblKhongTonTai = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblLichNA = new System.Windows.Forms.Label();
            this.lblDung = new System.Windows.Forms.Label();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportExelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editCampaigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grctColor)).BeginInit();
            this.grctColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.grctColor);
            this.panelControl1.Controls.Add(this.lblPleaseWait);
            this.panelControl1.Controls.Add(this.lblTitle);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(2141, 212);
            this.panelControl1.TabIndex = 0;
            // 
            // grctColor
            // 
            this.grctColor.Controls.Add(this.lblPopup);
            this.grctColor.Controls.Add(this.lblAdcode);
            this.grctColor.Controls.Add(this.lblDuration);
            this.grctColor.Controls.Add(this.lblBookDate);
            this.grctColor.Controls.Add(this.lblCampaign);
            this.grctColor.Controls.Add(this.lblKhongTonTai);
            this.grctColor.Controls.Add(this.lblPosition);
            this.grctColor.Controls.Add(this.lblLichNA);
            this.grctColor.Controls.Add(this.lblDung);
            this.grctColor.Dock = System.Windows.Forms.DockStyle.Right;
            this.grctColor.Location = new System.Drawing.Point(819, 2);
            this.grctColor.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.grctColor.Name = "grctColor";
            this.grctColor.Size = new System.Drawing.Size(1320, 208);
            this.grctColor.TabIndex = 2;
            this.grctColor.Text = "Chú Thích";
            // 
            // lblPopup
            // 
            this.lblPopup.AutoSize = true;
            this.lblPopup.Location = new System.Drawing.Point(1091, 62);
            this.lblPopup.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblPopup.Name = "lblPopup";
            this.lblPopup.Size = new System.Drawing.Size(158, 32);
            this.lblPopup.TabIndex = 2;
            this.lblPopup.Text = "Lịch Popup";
            // 
            // lblAdcode
            // 
            this.lblAdcode.AutoSize = true;
            this.lblAdcode.Location = new System.Drawing.Point(845, 131);
            this.lblAdcode.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblAdcode.Name = "lblAdcode";
            this.lblAdcode.Size = new System.Drawing.Size(161, 32);
            this.lblAdcode.TabIndex = 1;
            this.lblAdcode.Text = "Sai Adcode";
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(616, 131);
            this.lblDuration.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(172, 32);
            this.lblDuration.TabIndex = 1;
            this.lblDuration.Text = "Sai Duration";
            // 
            // lblBookDate
            // 
            this.lblBookDate.AutoSize = true;
            this.lblBookDate.Location = new System.Drawing.Point(845, 62);
            this.lblBookDate.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblBookDate.Name = "lblBookDate";
            this.lblBookDate.Size = new System.Drawing.Size(189, 32);
            this.lblBookDate.TabIndex = 1;
            this.lblBookDate.Text = "Sai BookDate";
            // 
            // lblCampaign
            // 
            this.lblCampaign.AutoSize = true;
            this.lblCampaign.Location = new System.Drawing.Point(616, 62);
            this.lblCampaign.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblCampaign.Name = "lblCampaign";
            this.lblCampaign.Size = new System.Drawing.Size(194, 32);
            this.lblCampaign.TabIndex = 1;
            this.lblCampaign.Text = "Sai Campaign";
            // 
            // lblKhongTonTai
            // 
            this.lblKhongTonTai.AutoSize = true;
            this.lblKhongTonTai.Location = new System.Drawing.Point(261, 131);
            this.lblKhongTonTai.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblKhongTonTai.Name = "lblKhongTonTai";
            this.lblKhongTonTai.Size = new System.Drawing.Size(261, 32);
            this.lblKhongTonTai.TabIndex = 0;
            this.lblKhongTonTai.Text = "Lịch Không Tồn Tại";
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(37, 131);
            this.lblPosition.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(167, 32);
            this.lblPosition.TabIndex = 0;
            this.lblPosition.Text = "Sai Position";
            // 
            // lblLichNA
            // 
            this.lblLichNA.AutoSize = true;
            this.lblLichNA.Location = new System.Drawing.Point(261, 62);
            this.lblLichNA.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblLichNA.Name = "lblLichNA";
            this.lblLichNA.Size = new System.Drawing.Size(263, 32);
            this.lblLichNA.TabIndex = 0;
            this.lblLichNA.Text = "Lịch có Adcode N/A";
            // 
            // lblDung
            // 
            this.lblDung.AutoSize = true;
            this.lblDung.Location = new System.Drawing.Point(37, 55);
            this.lblDung.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblDung.Name = "lblDung";
            this.lblDung.Size = new System.Drawing.Size(143, 32);
            this.lblDung.TabIndex = 0;
            this.lblDung.Text = "Lịch Đúng";
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoSize = true;
            this.lblPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblPleaseWait.Location = new System.Drawing.Point(59, 136);
            this.lblPleaseWait.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(383, 65);
            this.lblPleaseWait.TabIndex = 1;
            this.lblPleaseWait.Text = "Please wait...";
            this.lblPleaseWait.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTitle.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.Location = new System.Drawing.Point(35, 31);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(471, 59);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Đối Chiếu lịch TNS";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 212);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.AutoScroll = true;
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.AutoScroll = true;
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(2141, 942);
            this.splitContainerControl1.SplitterPosition = 427;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(427, 942);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", ((DevExpress.XtraGrid.Columns.GridColumn)(null)), "")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsDetail.EnableDetailToolTip = true;
            this.gridView1.OptionsFilter.ShowAllTableValuesInFilterPopup = true;
            this.gridView1.OptionsFilter.UseNewCustomFilterDialog = true;
            this.gridView1.OptionsLayout.Columns.AddNewColumns = false;
            this.gridView1.OptionsLayout.Columns.RemoveOldColumns = false;
            this.gridView1.OptionsLayout.Columns.StoreAllOptions = true;
            this.gridView1.OptionsView.AllowHtmlDrawHeaders = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupedColumns = true;
            this.gridView1.OptionsView.ShowViewCaption = true;
            this.gridView1.ViewCaption = "Danh Sách TVAMS";
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(1708, 942);
            this.gridControl2.TabIndex = 0;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", ((DevExpress.XtraGrid.Columns.GridColumn)(null)), "", 1)});
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsBehavior.FocusLeaveOnTab = true;
            this.gridView2.OptionsBehavior.ReadOnly = true;
            this.gridView2.OptionsBehavior.SummariesIgnoreNullValues = true;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.ShowAutoFilterRow = true;
            this.gridView2.OptionsView.ShowChildrenInGroupPanel = true;
            this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            this.gridView2.OptionsView.ShowFooter = true;
            this.gridView2.OptionsView.ShowGroupedColumns = true;
            this.gridView2.OptionsView.ShowViewCaption = true;
            this.gridView2.ViewCaption = "Danh Sách Lịch TNS";
            this.gridView2.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView2_RowStyle);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportExelToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.editCampaigToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(290, 142);
            // 
            // exportExelToolStripMenuItem
            // 
            this.exportExelToolStripMenuItem.Name = "exportExelToolStripMenuItem";
            this.exportExelToolStripMenuItem.Size = new System.Drawing.Size(289, 46);
            this.exportExelToolStripMenuItem.Text = "Export Exel";
            this.exportExelToolStripMenuItem.Click += new System.EventHandler(this.exportExelToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(289, 46);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // editCampaigToolStripMenuItem
            // 
            this.editCampaigToolStripMenuItem.Name = "editCampaigToolStripMenuItem";
            this.editCampaigToolStripMenuItem.Size = new System.Drawing.Size(289, 46);
            this.editCampaigToolStripMenuItem.Text = "Edit Campaign";
            this.editCampaigToolStripMenuItem.Click += new System.EventHandler(this.editCampaigToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportExcelToolStripMenuItem,
            this.refreshToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(256, 96);
            // 
            // exportExcelToolStripMenuItem
            // 
            this.exportExcelToolStripMenuItem.Name = "exportExcelToolStripMenuItem";
            this.exportExcelToolStripMenuItem.Size = new System.Drawing.Size(255, 46);
            this.exportExcelToolStripMenuItem.Text = "Export Excel";
            this.exportExcelToolStripMenuItem.Click += new System.EventHandler(this.exportExcelToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem1
            // 
            this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
            this.refreshToolStripMenuItem1.Size = new System.Drawing.Size(255, 46);
            this.refreshToolStripMenuItem1.Text = "Refresh";
            this.refreshToolStripMenuItem1.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // DoiChieuTNSThang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2141, 1154);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "DoiChieuTNSThang";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TeltaTor19 - Đối Chiếu TNS Tháng";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DoiChieuTNSThang_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grctColor)).EndInit();
            this.grctColor.ResumeLayout(false);
            this.grctColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Broadcast grid, bound to _datasourceTNS and styled by gridView2_RowStyle.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.Label lblTitle;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lblPleaseWait;
        private DevExpress.XtraEditors.GroupControl grctColor;
        private System.Windows.Forms.Label lblKhongTonTai;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Label lblLichNA;
        private System.Windows.Forms.Label lblDung;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exportExelToolStripMenuItem;
        /// <summary>
        /// Schedule grid, bound to Tables[0] of _datasourceTVAMS and styled by gridView1_RowStyle.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem exportExcelToolStripMenuItem;
        private System.Windows.Forms.Label lblAdcode;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Label lblBookDate;
        private System.Windows.Forms.Label lblCampaign;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem1;
        private System.Windows.Forms.Label lblPopup;
        private System.Windows.Forms.ToolStripMenuItem editCampaigToolStripMenuItem;
    }

}
