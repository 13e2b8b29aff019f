/*
 * Loads the point_unit_info rows from the settings database and selects the units that fit a point
 * type and the current display language. LoadDataTablePointUnitFromDB must succeed before
 * filtering; until then FillLanguageAndPointType returns null. A row is kept when its type matches
 * and its language is either NONE or the configured language.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using EdgeApp.Common;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// 設定値単位制御を決定する際に必要な情報を格納します。
    /// </summary>
    public class SettingUnitModel
    {
        /// <summary>
        /// Gets the language in use. (default language)
        /// </summary>
        private ConstDBData.Language UseLanguage
        {
            get
            {
                // Maps the configured culture name to a language code.
                switch (SystemSettings.Instance.Language)
                {
                    case "en-US":
                        return ConstDBData.Language.ENGLISH;
                    case "zh-CN":
                        return ConstDBData.Language.CHINESE;
                    case "ja-JP":
                        return ConstDBData.Language.JAPANESE;
                }

                // Any other culture name falls back to ENGLISH.
                return ConstDBData.Language.ENGLISH;
            }
        }

        /// <summary>
        /// DBから取得した単位情報
        /// </summary>
        public DataTable PointUnitDataTable { get; set; }

        #region method

        /// <summary>
        /// DBから、単位情報を取得する。
        /// </summary>
        /// <returns>処理の成否</returns>
        public async Task<bool> LoadDataTablePointUnitFromDB()
        {
            // Runs the query on the thread pool. It returns false only when ExecuteQuery returns
            // null; an empty table is success.
            var isSucceed = await Task.Run(() =>
            {
                this.PointUnitDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                    "SELECT point_unit"
                     + "      ,point_type"
                     + "      ,language"
                     + "      ,change_flag"
                     + "      ,rank"
                     + " FROM   point_unit_info");
                if (this.PointUnitDataTable == null)
                {
                    return false;
                }

                return true;
            });

            return isSucceed;
        }

        /// <summary>
        /// 言語、ポイント種別で、対象単位情報のフィルター処理
        /// </summary>
        /// <param name="selectedPointType">ポイントの種別</param>
        /// <returns>（フィルター処理された列を戻す）</returns>
        public DataRow[] FillLanguageAndPointType(ConstDBData.PointType selectedPointType)
        {
            // An undefined PointType value throws before the table is checked, even if nothing has
            // been loaded.
            if (!Enum.IsDefined(typeof(ConstDBData.PointType), selectedPointType))
            {
                throw new InvalidEnumArgumentException();
            }

            if (this.PointUnitDataTable == null)
            {
                return null;
            }

            // May return an empty array when no row matches.
            return this.PointUnitDataTable.AsEnumerable().Where(x => this.IsFiltterPoint(x, selectedPointType)).ToArray();
        }
        #endregion

        #region privateMethod

        /// <summary>
        /// ポイントの言語、種別のフィルター処理<see cref="FillLanguageAndPointType(ConstDBData.PointType)"/>
        /// </summary>
        /// <param name="row">フィルター処理未の列</param>
        /// <param name="selectPointType">入るポイント</param>
        /// <returns>(trueの場合は、指定された行がフィルター処理されません。）</returns>
        private bool IsFiltterPoint(DataRow row, ConstDBData.PointType selectPointType)
        {
            // For example, with the setting "ja-JP", rows of the given type whose language is NONE
            // or JAPANESE are kept, and ENGLISH rows are dropped.
            if (row.Field<Int64>("point_type") != (int)selectPointType)
            {
                return false;
            }

            if (row.Field<Int64>("language") == (int)ConstDBData.Language.NONE)
            {
                return true;
            }

            if (row.Field<Int64>("language") == (int)this.UseLanguage)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
