using System.Configuration;

namespace TVAMS.Global
{
    /// <summary>
    /// Settings shared by the whole program.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// Folder of the help files, the HelpFiles setting of App.config.
        /// </summary>
        public static string HelpFiles = ConfigurationManager.AppSettings["HelpFiles"];
    }
}
