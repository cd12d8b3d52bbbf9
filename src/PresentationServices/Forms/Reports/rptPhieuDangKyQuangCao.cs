using DevExpress.XtraReports.UI;

namespace TVAMS.PresentationServices.Forms.Reports
{
    /// <summary>
    /// The advertising registration sheet. Its printed layout is missing art: the report shows its rows as they are.
    /// </summary>
    public class rptPhieuDangKyQuangCao : XtraReport
    {
    }
}
