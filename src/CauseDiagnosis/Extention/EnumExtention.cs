/*
 * Reads the CategoryIdAttribute on an enum value's field through reflection and returns its number
 * as a decimal string.
 */
using System;
using System.Linq;

namespace EdgeApp.CauseDiagnosis.Extention
{
    /// <summary>
    /// Enum拡張クラス
    /// </summary>
    public static class EnumExtention
    {
        /// <summary>
        /// 値に対応したカテゴリIDを返します。
        /// </summary>
        /// <param name="enumSource">値</param>
        /// <returns>カテゴリID</returns>
        public static string GetCategoryId(this Enum enumSource)
        {
            Type eType = enumSource.GetType();
            string name = Enum.GetName(eType, enumSource);
            // Only an exact CategoryIdAttribute type matches, so subclasses are skipped; a member
            // without one gives null here and throws on CategoryId.
            return (eType.GetField(name).GetCustomAttributes(false)
                .FirstOrDefault(p => p.GetType().Equals(typeof(CategoryIdAttribute))) as CategoryIdAttribute).CategoryId.ToString();
        }
    }
}
