using DevExpress.XtraReports.UI;

namespace TVAMS.PresentationServices.Forms.Reports
{
    /// <summary>
    /// The detail of the aired ads. Its printed layout is missing art: the report shows its rows as they are.
    /// </summary>
    public class rptCNPS : XtraReport
    {
    }
}
