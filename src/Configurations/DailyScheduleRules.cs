/*
 * Holds three on/off rules for sorting spots in the daily schedule and shows them as editable
 * properties, with grid labels and a "Sort spots" category. Their values live in static fields, so
 * the shared Settings instance and any other instance see the same state. Load reads each flag
 * from the configuration store, passing "false" as the fallback, and Save writes all three back.
 * Until Load is called, every flag is false.
 */
#region

using System.ComponentModel;
using BusinessRuleServices = TVAMS.BusinessServices.BusinessRuleServices;

#endregion

namespace TVAMS.Configurations
{
    /// <summary>
    /// Configuration for TVAMS Daily schedule
    /// </summary>
    [DefaultProperty("Daily Schedule rules")]
    internal class DailyScheduleRules : Config
    {
        /// <summary>
        /// Mac dinh spot se nam trong cung 1 Cut
        /// Bo thanh nhung spot den tu Cut khac nhung cung 1 Block
        /// </summary>
        public const string ALLOWMOVESPOTSINBLOCK = "ALLOWMOVESPOTSINBLOCK";
        public const string ALLOW2NEARSPOTSSAMETAPE = "ALLOW2NEARSPOTSSAMETAPE";     // Cho phép 2 spot kết nhau nhưng giống tape
        public const string ALLOW2NEARSPOTSSAMEPRODUCTCATEGORY = "ALLOW2NEARSPOTSSAMEPRODUCTCATEGORY"; // Cho phép 2 spot kết nhau nhưng giống category

        /// <summary>
        /// Because these fields are static, setting a property on any instance changes the value
        /// for every instance.
        /// </summary>
        private static bool _AllowMoveSpotsInBlock;
        private static bool _Allow2NearSpotsSameTape;
        private static bool _Allow2NearSpotsSameProductCategory;

        /// <summary>
        /// Fixed label for this settings group, independent of the stored values.
        /// </summary>
        public string Name
        {
            get { return "Daily Schedule rules"; }
        }

        public DailyScheduleRules()
        {
        }

        public void Load()
        {
            // bool.Parse accepts only "True" or "False" in any letter case, so any other stored
            // text throws a FormatException out of Load.
            _AllowMoveSpotsInBlock = bool.Parse(BusinessRuleServices.Configuration.GetValue("AllowMoveSpotsInBlock", "false"));
            _Allow2NearSpotsSameTape = bool.Parse(BusinessRuleServices.Configuration.GetValue("Allow2NearSpotsSameTape", "false"));
            _Allow2NearSpotsSameProductCategory = bool.Parse(BusinessRuleServices.Configuration.GetValue("Allow2NearSpotsSameProductCategory", "false"));
        }

        public void Save()
        {
            // bool.ToString writes "True" or "False", which Load can parse back; the second
            // argument is passed as an empty string each time.
            BusinessRuleServices.Configuration.Save(ALLOWMOVESPOTSINBLOCK, "", _AllowMoveSpotsInBlock.ToString());
            BusinessRuleServices.Configuration.Save(ALLOW2NEARSPOTSSAMETAPE, "", _Allow2NearSpotsSameTape.ToString());
            BusinessRuleServices.Configuration.Save(ALLOW2NEARSPOTSSAMEPRODUCTCATEGORY, "", _Allow2NearSpotsSameProductCategory.ToString());
        }

        #region "Properties"

        /// <summary>
        /// The DisplayName text is what the property grid shows, and all three flags are grouped
        /// under the same category.
        /// </summary>
        [DescriptionAttribute("Allow Move Spots In Block")]
        [DisplayName("Cho phép di chuyển spot qua CUT khác trong cùng 1 Block")]
        [CategoryAttribute("Sort spots")]
        public bool AllowMoveSpotsInBlock
        {
            get { return _AllowMoveSpotsInBlock; }
            set { _AllowMoveSpotsInBlock = value; }
        }

        [DisplayName("Cho phép 2 spot cùng mã băng sắp cạnh nhau")]
        [DescriptionAttribute("Allow 2 Near Spots are Same Tape")]
        [CategoryAttribute("Sort spots")]
        public bool Allow2NearSpotsSameTape
        {
            get { return _Allow2NearSpotsSameTape; }
            set { _Allow2NearSpotsSameTape = value; }
        }

        [DescriptionAttribute("Allow 2 Near Spots are Same Product Category")]
        [DisplayName("Cho phép 2 spot cùng nhóm sản phẩm sắp cạnh nhau")]
        [CategoryAttribute("Sort spots")]
        public bool Allow2NearSpotsSameProductCategory
        {
            get { return _Allow2NearSpotsSameProductCategory; }
            set { _Allow2NearSpotsSameProductCategory = value; }
        }

        #endregion

        /// <summary>
        /// Common settings
        /// </summary>
        public static DailyScheduleRules Settings
        {
            // Every caller shares this one instance; its values only reflect the store after Load
            // has been called on it.
            get { return _settings; }
        }
        private static DailyScheduleRules _settings = new DailyScheduleRules();
    }
}
