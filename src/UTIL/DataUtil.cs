using System.Globalization;
using System.Linq;
using System.Text;

namespace TVAMS.UTIL
{
    /// <summary>
    /// Helpers for comparing texts typed in different ways.
    /// </summary>
    public class DataUtil
    {
        /// <summary>
        /// The text trimmed, its Vietnamese letters folded to plain ASCII (Đ to D) and upper-cased:
        /// "Gạt-Quảng cáo" gives "GAT-QUANG CAO".
        /// </summary>
        public static string FromatToNormal(string text)
        {
            string decomposed = (text ?? "").Trim().Replace('Đ', 'D').Replace('đ', 'd').Normalize(NormalizationForm.FormD);
            return new string(decomposed.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray())
                .Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
