using System;
using System.ComponentModel;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// One spot of the daily schedule, as DailySchOrd unpacks it, with its booking's priority counts.
    /// </summary>
    public class DailySchedulerOrderModel
    {
        [DisplayName("Giờ")]
        public string Start_end_Time { get; set; }
        [DisplayName("Sản phẩm")]
        public string ProductName { get; set; }
        [DisplayName("Chiến dịch")]
        public string Campaign { get; set; }
        [DisplayName("Loại QC")]
        public string AdStyle { get; set; }
        [DisplayName("Nhóm sản phẩm")]
        public string ProductCategory { get; set; }
        [DisplayName("Buổi")]
        public string DaySession { get; set; }
        [DisplayName("Block")]
        public string Block { get; set; }
        [DisplayName("CUT")]
        public string SubBlockCode { get; set; }
        [DisplayName("Hợp đồng")]
        public string ContractCode { get; set; }
        [DisplayName("Điều khoản")]
        public string ContractSessionCode { get; set; }
        [DisplayName("Lịch book")]
        public string BookCode { get; set; }
        [Browsable(false)]
        public Guid SpotID { get; set; }
        /// <summary>
        /// Bool properties like this one are shown as check box columns by an auto-generating
        /// DataGridView.
        /// </summary>
        [DisplayName("Chờ")]
        public bool Pending { get; set; }
        [DisplayName("Vị trí")]
        public string Pos { get; set; }
        [DisplayName("Đã phát")]
        public bool IsBroadcasted { get; set; }
        [DisplayName("Ghi chú")]
        public string Description { get; set; }
        [DisplayName("Giờ lịch")]
        public string ScheduleTime { get; set; }
        [DisplayName("Giờ phát")]
        public string BroadcastTime { get; set; }
        [DisplayName("Thời lượng")]
        public int Duration { get; set; }
        [DisplayName("Thứ tự")]
        public int Ord { get; set; }
        [DisplayName("Mã băng")]
        public string TapeCode { get; set; }
        [DisplayName("Ghi chú book")]
        public string BookNote { get; set; }
        [DisplayName("Tên in")]
        public string PrintedName { get; set; }
        [DisplayName("Thành tiền")]
        public decimal Amount { get; set; }
        [DisplayName("Tiền ưu tiên")]
        public decimal PriorityAmount { get; set; }
        [Browsable(false)]
        public Guid SlotID { get; set; }
        /// <summary>
        /// A numeric counterpart of the AdStyle text. It is hidden from grids, so code can filter
        /// or compare on it without showing it.
        /// </summary>
        [Browsable(false)]
        public int IntAdStyle { get; set; }
        [DisplayName("Tên băng")]
        public string TapeName { get; set; }
        [DisplayName("Chương trình")]
        public string Program { get; set; }
        [DisplayName("Khách hàng")]
        public string Advertiser { get; set; }
        /// <summary>
        /// Unlike SpotID and SlotID this identifier is a string, so comparing it with a Guid needs
        /// a conversion first.
        /// </summary>
        [Browsable(false)]
        public string BookSchedulerID { get; set; }
        [DisplayName("Nhãn hiệu")]
        public string BrandName { get; set; }
        [DisplayName("Số spot")]
        public int SpotCount { get; set; }
        [DisplayName("Nhãn hiệu phát")]
        public string BrandName_BC { get; set; }
        [DisplayName("Mô tả băng")]
        public string TapeDescription { get; set; }
        [DisplayName("Spot UT")]
        public int SpotUT { get; set; }
        [DisplayName("Spot UTF")]
        public int SpotUTF { get; set; }
        /// <summary>
        /// The percentage is held as preformatted text, so a column bound to it sorts as text: "9"
        /// comes after "10".
        /// </summary>
        [DisplayName("% spot ưu tiên")]
        public string Phantramspotuutien { get; set; }
    }
}
