/*
 * Imports one month of bookings from an Excel sheet through Office interop. Row 1 supplies the
 * channel, the book code, the year and the month. B2 and A3 supply the contract section and tape
 * codes, and each is checked against the system before a new book schedule is saved. Rows from 4
 * down are then read one per cut, with one column per day of the month, and each position letter
 * in a day cell is booked through a UCBookCtrl bound to the new book. A line-by-line report is
 * built in msg, and Excel is closed and the thread culture restored on every path that returns
 * after Excel is started.
 */
using System;
using System.Globalization;
using System.Text;
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using TVAMS.BusinessServices.BusinessObjects;
using TVAMS.BusinessServices.BusinessRuleServices;
using TVAMS.Context;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.UTIL;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace TVAMS.BusinessServices.UCController
{
    /// <summary>
    /// Holds no state; each Import call starts its own Excel instance and releases it before
    /// returning.
    /// </summary>
    class UCImportBookCtrl
    {
        /// <summary>
        /// Returns true once the book is saved and every row has been walked, even if some spots
        /// failed; msg then holds the report and totals. On any earlier failure it returns false
        /// and msg holds the reason, or stays empty when the reason was shown in a message box.
        /// </summary>
        internal bool Import(string filePath, ref string msg)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                msg = "Không tìm thấy file chứa lịch book, vui lòng kiểm tra lại đường dẫn";
                return false;
            }
            msg = "";

            // Excel starts here, so every return from this point on first calls Quit, either
            // directly or through the finally block further down.
            Application xlApp = new Application();
            Workbook xlWorkBook = null;
            bool success = true;
            // The caller's culture is kept so that it can be put back on each exit path.
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {
                // The culture is set to en-US before the workbook is opened, so that Excel values
                // are converted in that culture; the caller's culture is put back when Excel quits.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // The workbook is opened read-only (the third argument), so the import never
                // writes back to the file.
                xlWorkBook = xlApp.Workbooks.Open(filePath, 0, true, 5, "", "", true, XlPlatform.xlWindows, "\t", false, false, 0,
                            true, 1, 0);


            }
            catch (Exception ex)
            {
                success = false;
                // An open failure is shown in a message box rather than put in msg, and Excel is
                // quit before returning.
                System.Windows.Forms.MessageBox.Show("Không mở được file: " + ex.ToString());
                xlApp.Quit();
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                return false;
            }

            Worksheet xlWorkSheet = null;

            try
            {
                // Only the sheet that was active when the file was saved is read.
                xlWorkSheet = (Worksheet)xlWorkBook.ActiveSheet;
            }
            catch (Exception ex)
            {
                msg = "Không đọc được sheet của file: " + ex.Message;
                xlWorkBook.Close();
                xlApp.Quit();
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                return false;
            }


            if (success)
            {
                try
                {
                    int spot_ok = 0;
                    int spot_error = 0;

                    string cut = "";
                    string pos = "";

                    // A multi-cell Value comes back as a 1-based two-dimensional array, so
                    // GetValue(1, 2) is B1; an empty cell becomes "" through Convert.ToString.
                    Range cellHeaderRange = xlWorkSheet.get_Range("A1", "f1");
                    Array headerValues = (Array)cellHeaderRange.Cells.Value;

                    string code = Convert.ToString(headerValues.GetValue(1, 2));
                    string chanelCode = Convert.ToString(headerValues.GetValue(1, 1));
                    string month = Convert.ToString(headerValues.GetValue(1, 4));
                    string year = Convert.ToString(headerValues.GetValue(1, 3));

                    int days = 0;
                    DateTime validFrom = DateTime.Today;
                    DateTime validToDate = DateTime.Today;
                    try
                    {
                        // A non-numeric or out-of-range year or month lands in the catch below,
                        // which stops the import before anything is saved.
                        days = DateTime.DaysInMonth(int.Parse(year), int.Parse(month));
                        validFrom = new DateTime(int.Parse(year), int.Parse(month), 1);
                        validToDate = validFrom.GetLastDateOfMonth();
                    }
                    catch (Exception ex)
                    {
                        // The reason goes to a message box and msg stays empty; the finally block
                        // below still closes Excel.
                        System.Windows.Forms.MessageBox.Show("Vui lòng điền lại ngày tháng book");
                        return false;
                    }

                    // Contract rule
                    Range cellSectionRange = xlWorkSheet.get_Range("A2", "B2");
                    Array sectionValues = (Array)cellSectionRange.Cells.Value;

                    // Only B2, the contract section code, is looked up below; both cells are
                    // upper-cased before use.
                    string strA2 = Convert.ToString(sectionValues.GetValue(1, 1)).ToUpper();
                    string strB2 = Convert.ToString(sectionValues.GetValue(1, 2)).ToUpper();

                    //cell value A3 - 
                    Range cellTapeRange = xlWorkSheet.get_Range("A3", "E3");
                    Array tapeValues = (Array)cellTapeRange.Cells.Value;

                    // A3 holds the tape code.
                    string strA3 = Convert.ToString(tapeValues.GetValue(1, 1)).ToUpper();

                    // The lookups run in a fixed order: section, then its contract, then that
                    // contract's customer, then tape, then channel. The first one that is missing
                    // sets msg and returns false, and nothing has been saved yet.
                    ContractSectionDTO contractSection = ContractSection.GetContractSectionByCode(strB2);
                    if (contractSection == null)
                    {
                        msg = string.Format("Không tìm thấy điều khoản [{0}] trong hệ thống, vui lòng kiểm tra lại dữ liệu import phần Contract Rule", strB2);
                        return false;
                    }
                    ContractDTO contract = Contract.GetContractByID(contractSection.ContractID);
                    if (contract == null)
                    {
                        msg = string.Format("Điều khoản [{0}] không thuộc bất cứ hợp đồng nào trong hệ thống", strB2);
                        return false;
                    }
                    CustomerDTO cus = Customer.GetCustomerByContractCode(contract.Code);
                    if (cus == null)
                    {
                        msg = string.Format("Hợp đồng [{0}] không thuộc bất cứ khách hàng nào trong hệ thống", contract.Code);
                        return false;
                    }
                    // kiem tra tape_code
                    TapeDTO tape = Tape.GetTapeByCode(strA3);
                    if (tape == null)
                    {
                        msg = string.Format("Không tìm thấy băng hình [{0}] trong hệ thống, vui lòng kiểm tra lại dữ liệu import phần Tape Code", strA3);
                        return false;
                    }
                    ChanelDTO chan = Chanel.GetChanelByCode(chanelCode);
                    if (chan == null)
                    {
                        msg = string.Format("Không tìm thấy kênh phát sóng [{0}] trong hệ thống, vui lòng kiểm tra lại dữ liệu import phần kênh", chanelCode);
                        return false;
                    }

                    // The book code is built from the customer code and the B1 code, so the same
                    // sheet imported twice is rejected by the existence check below.
                    string bookCode = BookScheduler.GetCode(cus.Code, code);
                    BookSchedulerDTO book = BookScheduler.GetBookSchedulerByCode(bookCode);
                    if (book != null)
                    {
                        msg = string.Format("Lịch book [{0}] đã tồn tại trong hệ thống, để book lại bạn vui lòng xóa lịch đang có hiện tại trong hệ thống ra", bookCode);
                        return false;
                    }
                    AppUserDTO appUser = AppUser.GetUserByUserName(TVAMSContext.GetCurrentUsername());
                    if (appUser == null)
                    {
                        msg = string.Format("Người dùng [{0}] không tồn tại trong hệ thống", TVAMSContext.GetCurrentUsername());
                        return false;
                    }

                    // The new book covers the whole month from validFrom to validToDate and starts
                    // with status 0 and no spots.
                    book = new BookSchedulerDTO();
                    book.ID = Guid.NewGuid();
                    book.ChanelID = chan.ID;
                    book.TapeID = tape.ID;
                    book.ContractSectionID = contractSection.ID;
                    book.ContractID = contract.ID;
                    book.Code = bookCode;
                    book.RegisterDate = TVAMSContext.GetToday();
                    book.ValidFrom = validFrom;
                    book.ValidToDate = validToDate;
                    book.Name = bookCode;
                    book.Status = 0;
                    book.Note = "";
                    book.SpotCount = 0;
                    book.UserID = appUser.ID;

                    BookScheduler bkScheduler = new BookScheduler(book);
                    if (!bkScheduler.Save())
                    {
                        // Validation errors are joined with no separator between them.
                        for (int i = 0; i < bkScheduler.ValidationErrors.Count; i++)
                        {
                            msg += bkScheduler.ValidationErrors[i];
                        }
                        return false;
                    }

                    // msg is still empty at this point, so the report starts with the success
                    // line.
                    StringBuilder sbMsg = new StringBuilder(msg);
                    sbMsg.AppendLine(string.Format("Đã thêm thành công lịch book [{0}]", book.Code));

                    string strCharac = "";
                    string strEndCharac = "";
                    // Day i sits in column i + 4, so the row range ends at column days + 4. For
                    // example, 28 days ends at index 32 (AF) and 31 days ends at index 35 (AI).
                    if (days == 28)
                    {
                        strCharac = "A";
                        strEndCharac = "AF";
                    }
                    if (days == 29)
                    {
                        strCharac = "A";
                        strEndCharac = "AG";
                    }
                    if (days == 30)
                    {
                        strCharac = "A";
                        strEndCharac = "AH";
                    }
                    if (days == 31)
                    {
                        strCharac = "A";
                        strEndCharac = "AI";
                    }

                    UCBookCtrl ctrl = new UCBookCtrl(book.ID);
                    // Rows are read from 4 downward and the walk stops at the first row whose
                    // column A is empty.
                    for (int row = 4; (xlWorkSheet.Cells[row, 1] as Range).Value2 != null; row++)
                    {
                        Range xlRange = xlWorkSheet.get_Range(strCharac + row.ToString(), strEndCharac + row.ToString());

                        Array rowValues = (Array)xlRange.Cells.Value;



                        // Column A names the cut. Whether a sub-block of that name exists decides
                        // allowBook.
                        cut = Convert.ToString(rowValues.GetValue(1, 1)).ToUpper();



                        bool allowBook = SubBlock.GetSubBlockByName(cut) != null;

                        for (int i = 1; i < days + 1; i++)
                        {
                            // A day cell may hold several position letters, and each letter
                            // becomes one spot on that date.
                            pos = Convert.ToString(rowValues.GetValue(1, i + 4)).ToUpper();

                            DateTime date = new DateTime(validFrom.Year, validFrom.Month, i);


                            decimal price = 0.0m;
                            decimal priceNext = 0.0m;

                            if (!string.IsNullOrEmpty(pos))
                            {
                                foreach (char c in pos)
                                {
                                    // The position is offset from PosA by the letter's distance
                                    // from 'A'; for example, 'C' gives PosA + 2.
                                    SpotPos p = SpotPos.PosA + (c - 'A');
                                    if (c != 'A' && string.IsNullOrEmpty(pos))
                                    {
                                        pos = c.ToString();
                                    }

                                    // A spot is tried only when its position is not None and the
                                    // cut has a slot on that date; otherwise the else branch logs
                                    // an error.
                                    if (p != SpotPos.None && ctrl.ExistSlot(cut, date))
                                    {
                                        int nextID = 0;
                                        decimal priceExtra;
                                        // The prices found here are passed by ref into BookASpot
                                        // below.
                                        ctrl.GetPriceOfSpot(cut, date, c, out price, out priceNext, 0, out nextID, out priceExtra);
                                        bool bookSpot = allowBook;
                                        // Dates before today are refused outright. For later
                                        // dates, an over-time check asks the user, and the Yes/No
                                        // answer replaces allowBook.
                                        if (date < TVAMSContext.GetToday())
                                        {
                                            bookSpot = false;
                                            msg = "Thời gian book của spot nhỏ hơn thời gian hiện tại";

                                        }
                                        else
                                        {
                                            if (ctrl.IsOverBookTime(cut, date, price, priceNext, ref msg))
                                            {
                                                bookSpot = DevExpress.XtraEditors.XtraMessageBox.Show(msg, "Cho phép book book tiếp?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes;
                                            }
                                        }
                                        if (bookSpot)
                                        {
                                            decimal spotValue;
                                            // When BookASpot returns false, no report line is
                                            // added and neither counter changes.
                                            if (ctrl.BookASpot(cut, date, p, pos, ref price, ref priceNext, out spotValue, 0,DateTimeUtil.FixedDate))
                                            {
                                                sbMsg.AppendLine(string.Format("\r\nspot [CUT: {0}, ngày: {1:dd/MM/yyyy}, vị trí: {2}: --> Nhập thành công.", cut, date, Spot.PostionToChar(p)));
                                                spot_ok++;
                                            }
                                        }
                                        else
                                        {
                                            sbMsg.AppendLine(string.Format("\r\nspot [CUT: {0}, ngày: {1:dd/MM/yyyy}, vị trí: {2}]: Lỗi: {3}.", cut, date, Spot.PostionToChar(p), msg));
                                            spot_error++;
                                        }
                                    }
                                    else
                                    {
                                        if (!allowBook)
                                        {
                                            // msg is assigned inside the call, so the short line
                                            // and the detailed line below both carry the same
                                            // text.
                                            sbMsg.AppendLine(msg = string.Format("không tồn tại CUT: {0}", cut));
                                        }
                                        else
                                        {
                                            sbMsg.AppendLine(msg = string.Format("CUT: {0} không cho phép book vào ngày {1:dd/MM/yyyy}", cut, date));
                                        }
                                        sbMsg.AppendLine(string.Format("\r\nspot [CUT: {0}, ngày: {1:dd/MM/yyyy}, vị trí: {2}]: Lỗi: {3}.", cut, date, Spot.PostionToChar(p), msg));
                                        spot_error++;
                                    }
                                }
                            }
                        }
                    }
                    // The summary line comes last; on an exception msg tells its cause instead.
                    sbMsg.AppendLine(String.Format("--- Tổng kết: nhập được {0} thành công, bị lỗi {1}", spot_ok, spot_error));
                    // On success the whole report replaces msg.
                    msg = sbMsg.ToString();

                }
                catch (Exception ex)
                {
                    // Any exception in the walk discards the report built so far, and the method
                    // returns false.
                    success = false;
                    msg = "Lỗi khi nhập lịch book: " + ex.Message;
                }
                finally
                {
                    // Because the validation returns above sit inside this try, this block closes
                    // Excel and restores the culture for them as well.
                    xlWorkBook.Close();
                    xlApp.Quit();
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
            }

            return success;
        }
    }
}
