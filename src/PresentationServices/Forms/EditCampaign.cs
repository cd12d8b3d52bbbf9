using System;
using System.Collections.Generic;

namespace TVAMS.PresentationServices.Forms
{
    /// <summary>
    /// Changes the campaign of a tape to one of the campaigns of the TNS report.
    /// </summary>
    public class EditCampaign : System.Windows.Forms.Form
    {
        public string txtoldCampagin;
        public List<string> _dataCampaignTNS;
        public string tapeCode;

        public EditCampaign()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
