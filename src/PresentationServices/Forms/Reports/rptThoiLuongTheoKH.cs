using DevExpress.XtraReports.UI;

namespace TVAMS.PresentationServices.Forms.Reports
{
    /// <summary>
    /// The durations booked by each customer. Its printed layout is missing art: the report shows its rows as they are.
    /// </summary>
    public class rptThoiLuongTheoKH : XtraReport
    {
    }
}
