/*
 * Holds one row of the datafile_output_setting table and writes it back to the settings SQLite
 * database. The DataRow constructor maps the id, name, data_output, data_period and points columns
 * onto the properties. SaveToDBWithTransaction opens a transaction on
 * SQLiteDBAccess.SettingInstance, deletes the row with the same id, and reinserts it through
 * SaveToDBNonTransaction. It rolls back if either step fails. SaveToDBNonTransaction only inserts
 * and opens no transaction of its own.
 */
namespace EdgeApp
{
    using System.Data;

    using EdgeApp.Main;

    public class DataSettingModel
    {
        #region // デリゲート宣言


        #endregion

        #region // パブリック定数

        public const int SETTING_NAME_MAX_LENGTH = 30;
        #endregion

        #region // パブリックフィールド

        #endregion

        #region // プロパティ

        public int No { get; set; }
        public string Name { get; set; }
        public bool IsAuto { get; set; }
        public int DataPeriod { get; set; }
        public string Points { get; set; }

        #endregion

        #region // プライベートフィールド

        
        #endregion

        #region // コンストラクタ/デストラクタ
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataSettingModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">DBから取得した情報</param>
        public DataSettingModel(DataRow row)
        {
            // The id and data_period columns are read as long and narrowed with Convert.ToInt32,
            // which throws OverflowException for values outside the int range.
            No = System.Convert.ToInt32(row.Field<long>("id"));
            Name = row.Field<string>("name");
            // The data_output column is stored in IsAuto.
            IsAuto = row.Field<bool>("data_output");
            DataPeriod = System.Convert.ToInt32(row.Field<long>("data_period"));
            Points = row.Field<string>("points");
        }

        #endregion

        #region // パブリックプロパティ（必要な場合のみ。詳細規約16.を参照）

        #endregion

        #region // パブリックメソッド

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="task">ワンショットのタスク</param>
        /// <param name="userData">引数（GUIデータは初めのときのみ取得する）</param>
        /// <returns>int 0:成功、0以外:失敗</returns>
        public int SaveToDBWithTransaction(OneShotTask task, object[] userData)
        {
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                return -1;
            }

            // Deleting by No before inserting turns the save into a replace. An existing row is
            // overwritten, and for a new No the delete matches nothing and still succeeds, since
            // only a negative result counts as failure.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"DELETE FROM datafile_output_setting
                                                                WHERE  id = ?",
                                                                No
                                                                ) < 0)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return -1;
            }

            // Only -1 is treated as failure here, which is the only non-zero value
            // SaveToDBNonTransaction returns.
            int retry = SaveToDBNonTransaction();
            if(retry == -1)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return -1;
            }

            if(!SQLiteDBAccess.SettingInstance.Commit())
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// DB登録
        /// </summary>
        /// <returns>int 0:成功、0以外:失敗</returns>
        public int SaveToDBNonTransaction()
        {
            // Values bind positionally to the five placeholders, so their order must match the
            // column list above.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"INSERT INTO datafile_output_setting(
                                                        id
                                                       ,name
                                                       ,data_output
                                                       ,data_period
                                                       ,points)
                                               VALUES  (?,?,?,?,?)",
                                               No,
                                               Name,
                                               IsAuto,
                                               DataPeriod,
                                               Points
                                               ) < 0)
            {
                return -1;
            }
            return 0;
        }

        #endregion

        #region // プライベートメソッド

        #endregion
    }
}
