using System;
namespace EdgeApp.CauseDiagnosis.Extention
{
    /// <summary>
    /// カスタムアトリビュート:カテゴリID
    /// </summary>
    public class CategoryIdAttribute : Attribute
    {
        /// <summary> カテゴリID </summary>
        public int CategoryId { get; private set; }

        /// <summary>
        /// 単一の定義値
        /// </summary>
        /// <param name="categoryId">カテゴリID</param>
        public CategoryIdAttribute(int categoryId)
        {
            // Set only here, so the code cannot change after construction; any int, including zero
            // or negative, is accepted.
            CategoryId = categoryId;
        }
    }
}
