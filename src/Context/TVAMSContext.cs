using System;
using System.Configuration;

namespace TVAMS.Context
{
    /// <summary>
    /// Who uses the program and when: the user is the UserName setting of App.config.
    /// </summary>
    public class TVAMSContext
    {
        public static string GetCurrentUsername()
        {
            return ConfigurationManager.AppSettings["UserName"];
        }

        public static DateTime GetToday()
        {
            return DateTime.Today;
        }
    }
}
