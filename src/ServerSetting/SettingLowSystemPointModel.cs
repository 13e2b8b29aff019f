/*
 * Holds one point's editable fields together with the DataTables and SQLite calls behind a screen
 * that edits the point list of a lower-level system. Import flows start by loading the stored rows
 * into PointDataNowInDB. They then read a CSV file or an Excel sheet into PointDataNew. One of the
 * CreateResult methods or CreateAfterDataByExcelInport builds PointDataResult, and
 * CreateAddRemoveEditPointList fills AddPoints, RemovePoints and EditPoints by comparing point_id
 * sets. RegistAfterPointData then replaces every point_info row of the system with PointDataResult
 * inside one transaction. Separately, the validators check a single instance against the
 * ECOSERVER_ and EDGECROSS_ ranges, the static exporters bind query results to a worksheet, and
 * DeleteLowSystems deletes whole systems across three databases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.VisualBasic.FileIO;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;

namespace EdgeApp.ServerSetting
{
    using static ConstDBData;

    /// <summary>
    /// One instance serves two roles: a single point record (the scalar properties, used by the
    /// validators and by UpdateDBPointInfomation) and the state holder for the import screen (the
    /// three tables and the three id arrays). The table setters raise change notifications through
    /// the base class, so assigning a new table refreshes anything bound to these properties.
    /// </summary>
    public class SettingLowSystemPointModel : NotifyPropertyChangeBase
    {
        /// <summary>
        /// 上位間システム追加で選択中のシステムID
        /// </summary>
        public int LowSystemID { get; set; }

        /// <summary>
        /// 点番号
        /// </summary>
        public int PointID { get; set; }

        /// <summary>
        /// 点名称
        /// </summary>
        public string PointName { get; set; }

        /// <summary>
        /// 点タイプ
        /// </summary>
        public PointType PointType { get; set; }

        /// <summary>
        /// 点単位
        /// </summary>
        public string PointUnit { get; set; }

        /// <summary>
        /// 小数点桁数
        /// </summary>
        public int? DecimalPoint { get; set; }

        /// <summary>
        /// The point's column in a measurement file. The CSV import stores it 1-based, as row index
        /// + 1 of the transposed table, and derives point_id from it. Null when the row in the DB
        /// holds no position.
        /// </summary>
        public int? ColumnPosition { get; set; }

        /// <summary>
        /// Null means no multiplier is set. CheckEdgecrossPointInfomation accepts null for every
        /// data type and rejects any non-null value for a type that takes no multiplier.
        /// </summary>
        public double? Multiplier { get; set; }

        /// <summary>
        /// Nullable so that a stored row with a NULL data_type maps to null rather than to an enum
        /// member. SwitchMultiplierSetType then treats null as DISABLED.
        /// </summary>
        public DataType? DataType { get; set; }

        /// <summary>
        /// The range class for the multiplier check. INT and DINT each have their own pair of
        /// minimum and maximum constants, and DISABLED makes CheckMultiplierValue accept any value.
        /// </summary>
        public enum MultiplierSetType
        {
           INT = 1,
           DINT = 2,
           DISABLED = 3,
        }

        #region ポイント情報の管理
        /// <summary>
        /// Holds the point_info rows of every system, ordered by point_id, after
        /// LoadLowSystemPointInfo. When that query fails, the property is left null.
        /// </summary>
        public DataTable LowSystemPointDataTable { get; set; }

        /// <summary>
        /// ecoServer 基器の接続最大台数
        /// </summary>
        public const int ECOSERVER_POINT_MAX_RECORDS = 255;

        /// <summary>
        /// ecoServer デマンドポイントの最大数
        /// </summary>
        public const int ECOSERVER_DEMAND_POINT_MAX_RECORDS = 29;

        /// <summary>
        /// ecoServer デマンドポイント番号の開始値
        /// </summary>
        public const int ECOSERVER_DEMAND_POINT_ID_START = 1001;

        /// <summary>
        /// ecoServer デマンドポイント番号の終了値
        /// </summary>
        public const int ECOSERVER_DEMAND_POINT_ID_END = 1255;

        /// <summary>
        /// edgecross 基器の接続最大台数
        /// </summary>
        public const int EDGECROSS_POINT_MAX_RECORDS = 256;

        /// <summary>
        /// edgecross 乗数最大指定桁数
        /// </summary>
        public const int EDGECROSS_MULTIPLIER_MAX_PRECISION = 5;

        /// <summary>
        /// edgecross 小数点最大桁数
        /// </summary>
        public const int EDGECROSS_DECIMAL_POINT_MAX_VALUE = 16;

        /// <summary>
        /// edgecross 乗数 int型 の最小値
        /// </summary>
        public const double EDGECROSS_MULTIPLIER_INT_START = 0.00001;

        /// <summary>
        /// edgecross 乗数 int型 の最大値
        /// </summary>
        public const double EDGECROSS_MULTIPLIER_INT_END = 99999;

        /// <summary>
        /// edgecross 乗数 dint型 の最小値
        /// </summary>
        public const double EDGECROSS_MULTIPLIER_DINT_START = 0.00001;

        /// <summary>
        /// edgecross 乗数 dint型 の最大値
        /// </summary>
        public const double EDGECROSS_MULTIPLIER_DINT_END = 1;

        /// <summary>
        /// CSVのポイント番号の列
        /// </summary>
        private const int ECOSERVER_CSV_POINT_ID_COLUMN = 1;

        /// <summary>
        /// CSVの端末格納名称の列
        /// </summary>
        private const int ECOSERVER_CSV_TERMINAL_NAME_COLUMN = 2;

        /// <summary>
        /// CSVの端末型式番号の列
        /// </summary>
        private const int ECOSERVER_CSV_TERMINAL_MODEL_COLUMN = 3;

        /// <summary>
        /// CSVのポイント格納名称の列
        /// </summary>
        private const int ECOSERVER_CSV_POINT_NAME_COLUMN = 4;

        /// <summary>
        /// CSVのポイント単位の列
        /// </summary>
        private const int ECOSERVER_CSV_POINT_UNIT_COLUMN = 5;

        /// <summary>
        /// CSVの計測データの開始列
        /// </summary>
        private const int ECOSERVER_CSV_DATA_COLUMN_START = 6;

        /// <summary>
        /// edgecross CSVのデータタイプの行
        /// </summary>
        private const int EDGECROSS_CSV_DATA_TYPE_ROW = 2;

        /// <summary>
        /// edgecross CSVのデータ名称の行
        /// </summary>
        private const int EDGECROSS_CSV_DATA_NAME_ROW = 3;

        /// <summary>
        /// edgecross CSVのデータタイプの日にちの列
        /// </summary>
        private const int EDGECROSS_CSV_DATA_TYPE_DATE_COLUMN = 1;

        /// <summary>
        /// edgecross CSVのデータタイプの項目実番の列
        /// </summary>
        private const int EDGECROSS_CSV_DATA_TYPE_INDEX_COLUMN = 2;

        /// <summary>
        /// edgecross CSVのデータタイプのデータタイプの列
        /// </summary>
        private const int EDGECROSS_CSV_DATA_TYPE_DATA_TYPE_COLUMN_START = 3;

        /// <summary>
        /// edgecross CSVのデータ名称の日にちの列
        /// </summary>
        private const int EDGECROSS_CSV_DATA_NAME_DATE_COLUMN = 1;

        /// <summary>
        /// edgecross CSVのデータ名称の項目実番の列
        /// </summary>
        private const int EDGECROSS_CSV_DATA_NAME_INDEX_COLUMN = 2;

        /// <summary>
        /// edgecross CSVのデータ名称のデータ名称の列
        /// </summary>
        private const int EDGECROSS_CSV_DATA_NAME_DATA_NAME_COLUMN_START = 3;

        /// <summary>
        /// CSVから作成したポイント情報の元列名称（接頭子)
        /// </summary>
        private const string TEMP_COLUMN_NAME_PREFIX = "TempColumn";

        /// <summary>
        /// CSVから作成したポイント情報の元列名称（ポイント番号）
        /// </summary>
        private const string TEMP_COLUMN_NAME_ID = "TempColumnID";

        /// <summary>
        /// CSVから作成したポイント情報の元列名称（接頭子 計測値）
        /// </summary>
        private const string TEMP_COLUMN_NAME_DATA_PREFIX = "TempColumnData";

        /// <summary>
        /// エクセルファイルのシート名
        /// </summary>
        private const string EXCEL_EXPORT_SHEETNAME = "PointList";

        /// <summary>
        /// DB上に保存されているポイント情報
        /// </summary>
        private DataTable _pointDataNowInDB;
        /// <summary>
        /// The setter raises a notification even when the same table instance is assigned again.
        /// The other two table properties return early on reference equality instead.
        /// </summary>
        public DataTable PointDataNowInDB
        {
            get
            {
                return _pointDataNowInDB;
            }
            set
            {
                _pointDataNowInDB = value;
                NotifyPropertyChanged("PointDataNowInDB");
            }
        }

        /// <summary>
        /// 計測データから作成した表 または　画面編集後の表
        /// </summary>
        private DataTable _pointDataNew;
        /// <summary>
        /// The CSV loaders merge into this table by point_id, so a second file adds rows or
        /// overwrites rows with the same id instead of starting over. The Excel loaders replace the
        /// table outright.
        /// </summary>
        public DataTable PointDataNew
        {
            get
            {
                return _pointDataNew;
            }
            set
            {
                // This is a reference comparison. Assigning the same instance raises no
                // notification, so edits made in place to the current table are not signalled
                // through this setter.
                if (_pointDataNew == value)
                {
                    return;
                }
                _pointDataNew = value;
                NotifyPropertyChanged("PointDataNew");
            }
        }

        /// <summary>
        /// 上下間システム追加で画面に表示する結果表
        /// </summary>
        private DataTable _pointDataResult;
        /// <summary>
        /// RegistAfterPointDataNonTransaction writes this table to point_info. While it is null,
        /// registration deletes nothing and reports success.
        /// </summary>
        public DataTable PointDataResult
        {
            get
            {
                return _pointDataResult;
            }
            set
            {
                if (_pointDataResult == value)
                {
                    return;
                }
                _pointDataResult = value;
                NotifyPropertyChanged("PointDataResult");
            }
        }
        /// <summary>
        /// DBから削除するpoint_idの一覧
        /// </summary>
        public PointId[] RemovePoints { get; set; }

        /// <summary>
        /// Modelから追加するpoint_idの一覧
        /// </summary>
        public PointId[] AddPoints { get; set; }

        /// <summary>
        /// Modelから編集するpoint_idの一覧
        /// </summary>
        public PointId[] EditPoints { get; set; }

        /// <summary>
        /// Runs the query on a thread-pool task and returns the outcome through a captured flag.
        /// True means the table was set, even if it holds no rows.
        /// </summary>
        public async Task<bool> LoadLowSystemPointInfo()
        {
            bool resultLoadFlag = false;
            await Task.Run(() =>
            {
                LowSystemPointDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                    @"SELECT low_system_id
                                                   ,point_id
                                                   ,point_name
                                                   ,point_unit
                                                   ,point_type
                                                   ,decimal_point
                                                   ,multiplier
                                                   ,column_position
                                                   ,data_type
                                            FROM    point_info
                                            ORDER BY point_id");

                // ExecuteQuery returns null for a failed query. An empty result is not a failure
                // here.
                if (LowSystemPointDataTable == null)
                {
                    resultLoadFlag = false;
                    return;
                }

                resultLoadFlag = true;
            });

            return resultLoadFlag;
        }

        /// <summary>
        /// 指定したポイント情報をDBから読み込んだインスタンスを取得する
        /// </summary>
        /// <param name="lowSystemId"></param>
        /// <param name="editPointId"></param>
        public static SettingLowSystemPointModel GetInstanceLoadedPointInfo(int lowSystemId, int editPointId)
        {
            // Created before the query so it can be filled field by field. It is discarded when
            // the lookup fails.
            SettingLowSystemPointModel resultInstance = new SettingLowSystemPointModel();

            DataTable resultTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT low_system_id
                                                                    ,point_id
                                                                    ,point_name
                                                                    ,point_unit
                                                                    ,point_type
                                                                    ,decimal_point
                                                                    ,multiplier
                                                                    ,column_position
                                                                    ,data_type
                                                             FROM    point_info
                                                             WHERE   low_system_id = ?
                                                             AND     point_id = ?", lowSystemId, editPointId);

            if (resultTable == null)
            {
                return null;
            }

            // A failed query and a missing row both return null, so callers cannot tell the two
            // apart.
            if (resultTable.Rows.Count < 1)
            {
                return null;
            }

            resultInstance.PointID = editPointId;
            resultInstance.LowSystemID = lowSystemId;
            resultInstance.PointName = resultTable.Rows[0]["point_name"].ToString();
            // Expects point_type to hold an integer: a NULL cell becomes an empty string, which
            // int.Parse rejects with an exception. The parsed value is cast to PointType without a
            // range check.
            resultInstance.PointType = (PointType)int.Parse(resultTable.Rows[0]["point_type"].ToString());
            resultInstance.PointUnit = resultTable.Rows[0]["point_unit"].ToString();
            // SQLite integers arrive as long, so the nullable long is narrowed to int only when
            // present. For example, 3 becomes 3 and DBNull becomes null.
            resultInstance.DecimalPoint = resultTable.Rows[0].Field<long?>("decimal_point") == null ? (int?)null : (int)resultTable.Rows[0].Field<long?>("decimal_point");
            resultInstance.Multiplier = resultTable.Rows[0].Field<double?>("multiplier");
            resultInstance.ColumnPosition = resultTable.Rows[0].Field<long?>("column_position") == null ? (int?)null : (int)resultTable.Rows[0].Field<long?>("column_position");
            // The stored number is cast straight to the enum, so a value outside the named
            // DataType members still becomes a DataType.
            resultInstance.DataType = resultTable.Rows[0].Field<long?>("data_type") == null ? (DataType?)null : (DataType)resultTable.Rows[0].Field<long?>("data_type");

            return resultInstance;
        }

        /// <summary>
        /// The checks run in a fixed order and the first failure is returned. A record with both a
        /// bad id and a missing name therefore reports only POINT_ID. A default CheckErrorInfo,
        /// whose ErrorCode callers compare with NONE, means every check passed.
        /// </summary>
        public CheckErrorInfo CheckEcoSerrerPointInfomation()
        {
            // 0 < ポイント番号 <= 255 or 1001 <= ポイント番号 <= 1255
            if (PointID <= 0 || ECOSERVER_POINT_MAX_RECORDS < PointID
                             && PointID < ECOSERVER_DEMAND_POINT_ID_START || ECOSERVER_DEMAND_POINT_ID_END < PointID)
            {
                // && binds tighter than ||, so the test reads as: id <= 0, or 255 < id < 1001, or
                // id > 1255. For example, 300 fails, 1001 passes and 1256 fails.
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.POINT_ID };
            }

            // 名称は必須
            if (string.IsNullOrEmpty(PointName))
            {
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.NULL, ErrorColumn = CheckErrorInfo.ErrorColumnType.NAME };
            }

            // 名称は30文字以内
            if (PointName.Length > 30)
            {
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.NAME };
            }

            // 種類はPULSE,ANALOG,POWER,CONTACTのいずれか
            if (!Enum.IsDefined(typeof(PointType), PointType))
            {
                // Enum.IsDefined accepts only named members, so a number cast to PointType (as
                // done when reading a file) is rejected unless the enum defines it.
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.TYPE };
            }

            // 単位は8文字以内
            if (!string.IsNullOrEmpty(PointUnit) && PointUnit.Length > 8)
            {
                // A null or empty unit passes. Only a unit longer than eight characters is an
                // error.
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.UNIT };
            }

            // 小数点桁数は0 ~ 5
            if (DecimalPoint < 0 || 5 < DecimalPoint)
            {
                // A lifted comparison with a null DecimalPoint is false, so null passes this
                // check. The upper bound here is 5, not EDGECROSS_DECIMAL_POINT_MAX_VALUE.
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.DECIMAL };
            }

            return new CheckErrorInfo();
        }

        /// <summary>
        /// edgecrossのポイント情報の入力値が正しいか
        /// </summary>
        public CheckErrorInfo CheckEdgecrossPointInfomation()
        {
            //　　0 < ポイント番号 <= 256
            if (PointID <= 0 || EDGECROSS_POINT_MAX_RECORDS < PointID)
            {
                // The id range is 1..256, with no second demand range as in the EcoServer check.
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.POINT_ID };
            }

            // 格納名称は必須
            if (string.IsNullOrEmpty(PointName))
            {
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.NULL, ErrorColumn = CheckErrorInfo.ErrorColumnType.NAME };
            }

            // 格納名称は30文字以内
            if (PointName.Length > 30)
            {
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.NAME };
            }

            // 種類は必須
            if (PointType != PointType.PULSE && PointType != PointType.ANALOG && PointType != PointType.POWER && PointType != PointType.CONTACT)
            {
                // Only the four listed types pass. Unlike the EcoServer check, Enum.IsDefined is
                // not used, so any other defined PointType member fails here.
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.TYPE };
            }

            // 単位は8文字以内
            if (PointUnit.Length > 8)
            {
                // PointUnit is read without a null test, so callers must supply a string. The
                // Excel checker passes the cell's ToString(), which turns DBNull into an empty
                // string.
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.UNIT };
            }

            // 0 <= 小数点有効桁数 <= 16
            if (DecimalPoint == null)
            {
                // A null value is reported as NULL, separately from an out-of-range VALUE. The
                // EcoServer check lets null through instead.
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.NULL, ErrorColumn = CheckErrorInfo.ErrorColumnType.DECIMAL };
            }
            if (DecimalPoint < 0 || EDGECROSS_DECIMAL_POINT_MAX_VALUE < DecimalPoint)
            {
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.DECIMAL };
            }

            // データタイプの値がINVALIDTYPEなら
            if (!Enum.IsDefined(typeof(DataType), DataType) || DataType == ConstDBData.DataType.INVALIDTYPE)
            {
                // Rejects numbers that are not DataType members as well as the INVALIDTYPE member
                // itself.
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.DATATYPE };
            }

            // 乗数が設定できる型式の場合，各種データタイプの最小値と最大値以外はNGとする
            if (CheckValidityMultiplier())
            {
                // Only data types that take a multiplier get a range check. INT_DEC and UINT_DEC
                // use 0.00001..99999, and DINT_DEC and UDINT_DEC use 0.00001..1. For example, 2.5
                // passes for INT_DEC but fails for DINT_DEC.
                if (!CheckMultiplierValue(SwitchMultiplierSetType(DataType)))
                {
                    return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.MULTIPLIER };
                }
            }
            else
            {
                // When the type takes no multiplier, any value is an error, 0 included. The Excel
                // checker maps unparsable text to -1, which fails here or in the range check.
                if (Multiplier != null)
                {
                    return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.MULTIPLIER };
                }
            }

            return new CheckErrorInfo();
        }

        /// <summary>
        /// 現在の乗数が入力可能な範囲か調べる
        /// </summary>
        private bool CheckMultiplierValue(MultiplierSetType setType)
        {
            // With a null Multiplier both lifted comparisons are false, so null passes either
            // range. DISABLED accepts every value.
            switch (setType)
            {
                case MultiplierSetType.INT:
                    if (Multiplier < EDGECROSS_MULTIPLIER_INT_START || EDGECROSS_MULTIPLIER_INT_END < Multiplier)
                    {
                        return false;
                    }
                    break;

                case MultiplierSetType.DINT:
                    if (Multiplier < EDGECROSS_MULTIPLIER_DINT_START || EDGECROSS_MULTIPLIER_DINT_END < Multiplier)
                    {
                        return false;
                    }
                    break;

                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Groups the signed and unsigned variants: INT_DEC/UINT_DEC map to INT, DINT_DEC/UDINT_DEC
        /// map to DINT, and everything else, null included, maps to DISABLED.
        /// </summary>
        public static MultiplierSetType SwitchMultiplierSetType(DataType? dataType)
        {
            if (dataType == ConstDBData.DataType.INT_DEC || dataType == ConstDBData.DataType.UINT_DEC)
            {
                return MultiplierSetType.INT;
            }
            if (dataType == ConstDBData.DataType.DINT_DEC || dataType == ConstDBData.DataType.UDINT_DEC)
            {
                return MultiplierSetType.DINT;
            }
            return MultiplierSetType.DISABLED;
        }

        /// <summary>
        /// A CONTACT point never takes a multiplier, whatever its data type. Otherwise only the
        /// four integer decimal types do, which are the same types that SwitchMultiplierSetType
        /// gives a range to.
        /// </summary>
        public bool CheckValidityMultiplier()
        {
            if (PointType == PointType.CONTACT)
            {
                return false;
            }

            if (DataType == ConstDBData.DataType.INT_DEC)
            {
                return true;
            }
            if (DataType == ConstDBData.DataType.UINT_DEC)
            {
                return true;
            }
            if (DataType == ConstDBData.DataType.DINT_DEC)
            {
                return true;
            }
            if (DataType == ConstDBData.DataType.UDINT_DEC)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ポイント情報をDBの更新
        /// </summary>
        public async Task<bool> UpdateDBPointInfomation()
        {
            // The OneShotTask runs UpdateDBPointInfomationTask, and only its SUCCESS code becomes
            // true.
            var task = new OneShotTask();

            int result = await task.Start(nameof(SettingLowSystemPointModel), UpdateDBPointInfomationTask);

            if (result != (int)OneShotTaskResult.SUCCESS)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ポイント情報をDBの更新
        /// </summary>
        private int UpdateDBPointInfomationTask(OneShotTask task, object[] userParams)
        {
            // The single UPDATE runs in a setting-database transaction so that an update hitting
            // no row can be rolled back.
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                return (int)OneShotTaskResult.FAILURE;
            }

            // Updates only the name, unit, type, multiplier and decimal digits, so column_position
            // and data_type keep their stored values. A count below one, meaning no row with this
            // system and id or an error, is a failure.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(
                @"UPDATE point_info
                                                     SET     point_name = ?
                                                            ,point_unit = ?
                                                            ,point_type = ?
                                                            ,multiplier = ?
                                                            ,decimal_point = ?
                                                     WHERE   low_system_id = ?
                                                     AND     point_id = ?", PointName, PointUnit, (int)PointType, Multiplier, DecimalPoint, LowSystemID, PointID) < 1)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return (int)OneShotTaskResult.FAILURE;
            }

            if (!SQLiteDBAccess.SettingInstance.Commit())
            {
                return (int)OneShotTaskResult.FAILURE;
            }

            return (int)OneShotTaskResult.SUCCESS;
        }

        /// <summary>
        /// ポイントテーブルの削除
        /// </summary>
        public static bool DeletePointsDataFromDB(int lowSystemId, int pointId)
        {
            // Exactly one deleted row is required, so deleting a point that does not exist returns
            // false.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(
                @"DELETE FROM point_info
                                                             WHERE       low_system_id = ?
                                                             AND         point_id = ?", lowSystemId, pointId) != 1)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region ポイント情報の取込・追加イベント
        /// <summary>
        /// ポイント情報の取込・追加イベントの初期化
        /// </summary>
        public void InitializePointDataSource()
        {
            // Clears all three tables and empties the id arrays so that a new import starts with
            // no diff. The CreateResult methods throw if PointDataNowInDB has not been loaded
            // again afterwards.
            PointDataNowInDB = null;
            PointDataNew = null;
            PointDataResult = null;
            AddPoints = new PointId[0];
            RemovePoints = new PointId[0];
            EditPoints = new PointId[0];
        }

        /// <summary>
        /// DBから現在のポイント情報の読み込み
        /// </summary>
        public bool LoadLowSystemPointInfoFromDB()
        {
            // Loads only the points of the current LowSystemID, ordered by point_id, as the
            // baseline for every import comparison.
            DataTable pointDataLoadedDB = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT low_system_id
                                                            ,point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,decimal_point
                                                            ,multiplier
                                                            ,column_position
                                                            ,data_type
                                                    FROM     point_info
                                                    WHERE    low_system_id = ?
                                                    ORDER BY point_id", LowSystemID);

            if (pointDataLoadedDB == null)
            {
                return false;
            }

            // Keying on point_id lets Merge match these rows with imported tables that use the
            // same key. Setting the key requires every point_id of the system to be distinct.
            pointDataLoadedDB.PrimaryKey = new DataColumn[] { pointDataLoadedDB.Columns["point_id"] };

            // Adds the display column data_type_str, built from data_type and decimal_point. For
            // example, REAL_DEC with 2 becomes REAL[DEC.2].
            CreateDataTypeStr(pointDataLoadedDB);

            PointDataNowInDB = pointDataLoadedDB;

            return true;
        }

        /// <summary>
        /// CSVファイルから取込 (EcoServer)
        /// </summary>
        public void LoadEcoServerPointDataFromCsvFile(string csvFilePath, string fileEncode, out bool result, out string message)
        {
            // An empty path or encoding throws before any state changes.
            if (string.IsNullOrEmpty(csvFilePath) || string.IsNullOrEmpty(fileEncode))
            {
                throw new ArgumentNullException();

            }

            // Created only on first use, so that successive imports merge into the same table.
            PointDataNew = PointDataNew ?? new DataTable();

            // CSV読込
            DataTable originalDataTable = LoadCsvFileForEcoServer(csvFilePath, fileEncode, out message);
            // On failure, message keeps what the reader set (read error or format error).
            // ResetDataSourceTable clears all three tables, the DB snapshot included, so it must
            // be loaded again before comparing.
            if (originalDataTable == null)
            {
                // ファイルの入力が正常ではない
                ResetDataSourceTable();
                result = false;
                return;
            }

            // isDemand false takes the general path: names are cut after the last ':' and types
            // are looked up from point_unit_info.
            DataTable newPointDataTable = VisualizationDataTableForEcoServer(originalDataTable, false, null);
            if (newPointDataTable == null)
            {
                result = false;
                ResetDataSourceTable();
                message = Constant.SETTING_MSG_ERROR_FILE_FORMAT;
                return;
            }

            // point_id が 1以上255以下でないレコードは削除
            var removedRows = newPointDataTable.AsEnumerable().Where(row => 1 <= row.Field<long>("point_id") && row.Field<long>("point_id") <= ECOSERVER_POINT_MAX_RECORDS);
            // Clone copies the schema and the primary key but no rows, so the kept rows are copied
            // in through ItemArray.
            DataTable resulttable = newPointDataTable.Clone();
            foreach (var v in removedRows)
            {
                DataRow newRow = resulttable.NewRow();
                newRow.ItemArray = v.ItemArray;
                resulttable.Rows.Add(newRow);
            }

            // The following Merge matches on point_id: it overwrites rows already in PointDataNew
            // that have the same id and appends the new ones.
            result = true;
            message = null;
            // 計測データの表 ⇒ 画面表示に使用するポイント情報の表を生成する
            PointDataNew.Merge(resulttable);
        }

        /// <summary>
        /// CSVファイルから取込 (EcoServer)
        /// </summary>
        public void LoadDemandPointDataFromCsvFile(string csvFilePath, string modelName, string fileEncode, out bool result, out string message)
        {
            // modelName is required as well, because it selects the demand pattern.
            if (string.IsNullOrEmpty(csvFilePath) || string.IsNullOrEmpty(fileEncode) || string.IsNullOrEmpty(modelName))
            {
                throw new ArgumentNullException();
            }

            // デマンド機器の計測周期を取得
            int cycleTime = DemandTimeFromDemandDataFile(csvFilePath, fileEncode);
            // -2 means the file could not be opened. -1 means its first line has no recognised
            // interval in the second field. 0, 1 and 2 are interval indices.
            if (cycleTime == -2)
            {
                result = false;
                ResetDataSourceTable();
                message = Constant.SETTING_MSG_ERROR_FILE_READ;
                return;
            }
            else if (cycleTime == -1)
            {
                result = false;
                ResetDataSourceTable();
                message = Constant.SETTING_MSG_ERROR_FILE_FORMAT;
                return;
            }

            // Reads the template points for this model and interval. The current LowSystemID is
            // selected as a constant so the rows fit the point_info shape.
            DataTable demandPointType = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT
                                                ? AS low_system_id
                                                ,point_id       
                                                ,point_name     
                                                ,point_unit     
                                                ,point_type
                                                FROM point_info_dm
                                                WHERE demand_pattern = ?;", LowSystemID, GetDemandPattern(modelName, cycleTime));

            // Zero template rows is reported as a DB read error whatever the pattern was,
            // including the -1 that GetDemandPattern returns for an unknown model. The tables are
            // cleared as well.
            if (demandPointType == null || demandPointType.Rows.Count == 0)
            {
                result = false;
                ResetDataSourceTable();
                message = Constant.SETTING_MSG_ERROR_DB_READ;
                return;
            }

            PointDataNew = PointDataNew ?? new DataTable();

            // CSV読込
            DataTable originalDataTable = LoadCsvFileForEcoServer(csvFilePath, fileEncode, out message);
            if (originalDataTable == null)
            {
                result = false;
                ResetDataSourceTable();
                return;
            }

            // The template supplies fallback names and units and every point type. CSV rows whose
            // id has no template row are removed inside.
            DataTable newPointDataTable = VisualizationDataTableForEcoServer(originalDataTable, true, demandPointType);
            if (newPointDataTable == null)
            {
                result = false;
                ResetDataSourceTable();
                message = Constant.SETTING_MSG_ERROR_FILE_FORMAT;
                return;
            }

            // point_id が 1001以上1255以下でないレコードは削除
            var removedRows = newPointDataTable.AsEnumerable().Where(row => ECOSERVER_DEMAND_POINT_ID_START <= row.Field<long>("point_id") && row.Field<long>("point_id") <= ECOSERVER_DEMAND_POINT_ID_END);
            DataTable resultData = newPointDataTable.Clone();
            foreach (var v in removedRows)
            {
                DataRow newRow = resultData.NewRow();
                newRow.ItemArray = v.ItemArray;
                resultData.Rows.Add(newRow);
            }

            result = true;
            message = null;
            // 計測データの表 ⇒ 画面表示に使用するポイント情報の表を生成する
            PointDataNew.Merge(resultData);
        }

        /// <summary>
        /// デマンドデータファイルから計測間隔を取得
        /// </summary>
        private int DemandTimeFromDemandDataFile(string fileName, string fileEncode)
        {
            Encoding inputFileByteEncode = AppUtils.FileEncodeToEncoding(fileEncode);
            StreamReader reader;
            try
            {
                // Only an IOException maps to -2. Other exceptions raised while opening, such as
                // UnauthorizedAccessException, propagate to the caller.
                reader = new StreamReader(fileName, inputFileByteEncode);
            }
            catch (IOException)
            {
                return -2;
            }

            // The using block disposes the reader on every return path inside it.
            using (reader)
            {
                if (!reader.EndOfStream)
                {
                    // Only the first line is read, and its second comma-separated field names the
                    // interval. For example, 'x,Time(30),y' yields 1. A plain Split is used, so
                    // quoted commas are not treated specially.
                    var columns = reader.ReadLine().Split(',');
                    if (columns.Length < 2)
                    {
                        return -1;
                    }
                    // The text must match exactly. Any other text falls through to -1, as does an
                    // empty file.
                    switch (columns[1])
                    {
                        case "Time(15)":
                            return 0;
                        case "Time(30)":
                            return 1;
                        case "Time(60)":
                            return 2;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 機器の種類と計測間隔からデマンドパターンを取得
        /// </summary>
        private int GetDemandPattern(string typeName, int demandTime)
        {
            // Each model name has a base pattern, which is offset by the interval index. A model
            // mapped to 4 with Time(60) (index 2) gives pattern 6, and one mapped to 1 with
            // Time(15) gives 1.
            var baseIndexDictionary = new Dictionary<string, int>()
            {
                { "MES3-255B-DM", 1 },
                { "MES3-255C-DM", 1 },
                { "MES3-255C-DM-EN", 4 },
                { "MES3-255C-DM-CN", 7 },
            };

            // An interval outside 0..2 or an unknown model name returns -1 instead of throwing.
            if (0 <= demandTime && demandTime <= 2 && baseIndexDictionary.ContainsKey(typeName))
            {
                return baseIndexDictionary[typeName] + demandTime;
            }

            return -1;
        }

        /// <summary>
        /// DBから読込 (EcoServer)
        /// </summary>
        public void LoadEcoServerDemandPointDataFromDB(string modelName, int demandTime, out bool result, out string message)
        {
            // Builds demand points from the template alone, without a CSV file. demandTime is the
            // same 0..2 interval index that DemandTimeFromDemandDataFile returns.
            if (modelName == null)
            {
                throw new ArgumentNullException();
            }

            PointDataNew = PointDataNew ?? new DataTable();

            DataTable demandPointType = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT
                                                ? AS low_system_id
                                                ,point_id       
                                                ,point_name     
                                                ,point_unit     
                                                ,point_type
                                                FROM point_info_dm
                                                WHERE demand_pattern = ?;", LowSystemID, GetDemandPattern(modelName, demandTime));

            if (demandPointType == null || demandPointType.Rows.Count == 0)
            {
                result = false;
                message = Constant.SETTING_MSG_ERROR_DB_READ;
                return;
            }

            // The primary key lets Merge match on point_id. decimal_point is added empty so that
            // the merged table has the column, with null values.
            demandPointType.PrimaryKey = new DataColumn[] { demandPointType.Columns["point_id"] };
            demandPointType.Columns.Add("decimal_point", typeof(long));

            // Rows already in PointDataNew with the same point_id take the template's values, and
            // new ids are appended.
            PointDataNew.Merge(demandPointType);

            result = true;
            message = null;
        }

        /// <summary>
        /// CSVから取り込み
        /// </summary>
        public void LoadEdgecrossPointDataFromCsvFile(string csvFilePath, string fileEncode, out bool result, out string message, out string format)
        {
            // A null or empty path or encoding throws before anything is read.
            if (string.IsNullOrEmpty(csvFilePath) || string.IsNullOrEmpty(fileEncode))
            {
                throw new ArgumentNullException();
            }

            PointDataNew = PointDataNew ?? new DataTable();
            // The out parameter must be set on every path. It stays null unless the file's first
            // cell carries a DATETIME[...] pattern.
            format = null;

            // CSV読込
            DataTable originalDataTable = LoadCsvFileForEdgecross(csvFilePath, fileEncode, out message);
            // Unlike the EcoServer loaders, a failure here leaves all three tables as they were.
            if (originalDataTable == null)
            {
                result = false;
                return;
            }

            // Transposes the file so that each data column becomes a point row, and extracts the
            // date pattern into format.
            DataTable newPointDataTable = VisualizationDataTableForEdgecross(originalDataTable, out format);
            if (newPointDataTable == null)
            {
                result = false;
                message = Constant.SETTING_MSG_ERROR_FILE_FORMAT;
                return;
            }
            // The date pattern must name year, month, day, hour and minute. Otherwise the file is
            // refused and the refusal is logged with the file path.
            if (!CheckFormatContainDataTime(format))
            {
                ActionLogManagement.Instance.AddLog(
                    DateTime.Now,
                    Constant.LOG_ERROR_DATETIME_FORMAT,
                    csvFilePath,
                    null);

                result = false;
                message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_FORMAT_NORMALITY;
                return;
            }

            // point_id が 1以上256以下でないレコードは削除
            var removedRows = newPointDataTable.AsEnumerable().Where(row => 1 <= row.Field<long>("point_id") && row.Field<long>("point_id") <= EDGECROSS_POINT_MAX_RECORDS);
            DataTable resultTable = newPointDataTable.Clone();
            foreach (var v in removedRows)
            {
                DataRow newRow = resultTable.NewRow();
                newRow.ItemArray = v.ItemArray;
                resultTable.Rows.Add(newRow);
            }

            // 計測データの表 ⇒ 画面表示に使用するポイント情報の表を生成する
            PointDataNew.Merge(resultTable);
            result = true;
            message = null;
        }

        /// <summary>
        /// ポイント情報の取込・追加イベント　- 取込実行
        /// </summary>
        public void CreateResultPointDataFromDataFile()
        {
            // LoadLowSystemPointInfoFromDB must have run first, because the stored rows are the
            // baseline for the diff.
            if (PointDataNowInDB == null)
            {
                throw new NullReferenceException();
            }

            // Without an import, the result is cleared but the id arrays keep their previous
            // contents.
            if (PointDataNew == null)
            {
                PointDataResult = null;
                return;
            }

            // In this flow the result is the import as it stands. Stored points that are absent
            // from the import end up in RemovePoints and are gone after registration.
            PointDataResult = PointDataNew.Copy();

            // The comparator reports a row as unchanged only when name, type, unit and decimal
            // digits all match. Multiplier, column_position and data_type are not compared in this
            // flow.
            CreateAddRemoveEditPointList(PointDataNowInDB, PointDataNew, (oldRow, newRow) =>
            {
                // Field<long?> reads DBNull as null, so null against null counts as equal, while
                // null against 0 counts as a change.
                if (oldRow.Field<string>("point_name") != newRow.Field<string>("point_name") ||
                    oldRow.Field<long?>("point_type") != newRow.Field<long?>("point_type") ||
                    oldRow.Field<string>("point_unit") != newRow.Field<string>("point_unit") ||
                    oldRow.Field<long?>("decimal_point") != newRow.Field<long?>("decimal_point"))
                {
                    return false;
                }
                return true;
            });
        }

        /// <summary>
        /// ポイント情報の取込・追加イベント　- 取込実行
        /// </summary>
        public void CreateResultPointDataFromDataFileForEdgecross()
        {
            if (PointDataNowInDB == null)
            {
                throw new NullReferenceException();
            }

            if (PointDataNew == null)
            {
                PointDataResult = null;
                return;
            }

            // Works on copies so that PointDataNowInDB and PointDataNew are still intact for the
            // diff at the end.
            DataTable dataTableBeforePointInfo = PointDataNowInDB.Copy();
            DataTable dataTableAfterPointInfo = PointDataNew.Copy();
            // A third copy is cut down to the columns the file can supply. The final Merge then
            // overlays only those columns, and stored unit, type and multiplier survive.
            DataTable dataTableAfterPointInfoWork = PointDataNew.Copy();

            // 作成用の一時的な項目を外す
            List<DataColumn> deletecolumn = new List<DataColumn>();
            // The columns are collected first and removed after the loop, because removing from
            // Columns while enumerating it would break the enumeration.
            foreach (DataColumn column in dataTableAfterPointInfoWork.Columns)
            {
                if (column.ColumnName != "low_system_id" &&
                    column.ColumnName != "point_id" &&
                    column.ColumnName != "point_name" &&
                    column.ColumnName != "column_position" &&
                    column.ColumnName != "data_type" &&
                    column.ColumnName != "data_type_str" &&
                    column.ColumnName != "decimal_point")
                {
                    deletecolumn.Add(column);
                }
            }
            foreach (DataColumn dc in deletecolumn)
            {
                dataTableAfterPointInfoWork.Columns.Remove(dc);
            }

            // 変更に伴い削除したポイント情報抽出
            var removedRows = dataTableBeforePointInfo.AsEnumerable().Except(dataTableAfterPointInfo.AsEnumerable(), new PointId.PointIdDataRowComparer()).ToArray();
            // 変更に伴い追加したポイント情報抽出
            var addedRows = dataTableAfterPointInfo.AsEnumerable().Except(dataTableBeforePointInfo.AsEnumerable(), new PointId.PointIdDataRowComparer()).ToArray();

            // DataRowを削除
            foreach (DataRow row in removedRows)
            {
                // Removes the stored points whose point_id, as judged by
                // PointId.PointIdDataRowComparer, no longer appears in the imported table.
                dataTableBeforePointInfo.Rows.Remove(row);
            }

            // DataRowをmergeするならDataTableに作り直す
            if (addedRows.Length != 0)
            {
                // Except returns rows still owned by the imported table, so CopyToDataTable gives
                // Merge a table of its own. New points arrive with every imported column,
                // including ANALOG type and empty unit and multiplier.
                DataTable tmpDataTable = addedRows.CopyToDataTable();
                dataTableBeforePointInfo.Merge(tmpDataTable);
            }

            // 計測ビューのためにDataTableを再度取り込むという非効率な流れになったが
            // 取込実行ボタン押下時に更新結果を表示する必要性から、どうしてもこの方法を取らざるを得ない
            dataTableBeforePointInfo.Merge(dataTableAfterPointInfoWork);

            // Merge appends new rows at the end, so sorting by point_id restores the order.
            // CopyToDataTable throws on an empty sequence, which is why an empty result falls back
            // to Clone.
            var result = dataTableBeforePointInfo.AsEnumerable().OrderBy(x => x.Field<long>("point_id"));
            if (result.Count() > 0)
            {
                PointDataResult = result.CopyToDataTable();
            }
            else
            {
                PointDataResult = dataTableBeforePointInfo.Clone();
            }

            // Here an edit is judged by name, column position, data type and decimal digits, which
            // are the fields this file can change. Unit, type and multiplier are ignored.
            CreateAddRemoveEditPointList(PointDataNowInDB, PointDataNew, (oldRow, newRow) =>
            {
                if (oldRow.Field<string>("point_name") != newRow.Field<string>("point_name") ||
                    oldRow.Field<long?>("column_position") != newRow.Field<long?>("column_position") ||
                    oldRow.Field<long?>("data_type") != newRow.Field<long?>("data_type") ||
                    oldRow.Field<long?>("decimal_point") != newRow.Field<long?>("decimal_point"))
                {
                    return false;
                }
                return true;
            });
        }

        /// <summary>
        /// 下位システムの機器種別取得
        /// </summary>
        public static string GetLowSystemTypeFromDB(int lowsystemID)
        {
            // Selects every system_info column, but only low_system_type is read.
            DataTable deleteLowSystemTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT low_system_id
                                                      ,low_system_name
                                                      ,low_system_type
                                                      ,acquisition
                                                      ,host
                                                      ,path_collection
                                                      ,path_demand
                                                      ,path_historical
                                                      ,model
                                                      ,monitoring
                                                      ,encoding
                                                      ,collection_point
                                                      ,collection_demand
                                                      ,prefix
                                                      ,format
                                                      ,integration_type
                                                      ,path_point_ecoserver
                                                      ,path_point_demand
                                                      ,path_point_edgecross
                                                      ,is_demand_point_file
                                                      ,demand_point_time
                                                FROM   system_info 
                                                WHERE  low_system_id = ?", lowsystemID);

            // null marks a failed query and an empty string marks a missing system, so callers can
            // tell the two apart. The Excel exporter treats both as an unknown type.
            if (deleteLowSystemTable == null)
            {
                return null;
            }

            if (deleteLowSystemTable.Rows.Count == 0)
            {
                return string.Empty;
            }

            return deleteLowSystemTable.Rows[0].Field<string>("low_system_type");
        }
        #endregion

        #region 上位システム追加イベント
        /// <summary>
        /// DBから読み込んだ計測データををColumnsを含めた形式に変換した計測データの作成
        /// </summary>
        /// <param name="row">DB上のデータ</param>
        private static string DataTypeStrWithDataRow(DataRow row)
        {
            // Convert.ToInt32 turns a null value into 0, so a NULL data_type becomes enum value 0
            // and a NULL decimal_point becomes 0, never null.
            DataType dbDataType = (DataType)Convert.ToInt32(row.Field<long?>("data_type"));
            int? intDecimalPoint = Convert.ToInt32(row.Field<long?>("decimal_point"));
            // For example, REAL_DEC with 3 becomes REAL[DEC.3]. Types without digits ignore the
            // second argument.
            return ConvertDBDataTypeToDataTypeStr(dbDataType, intDecimalPoint);
        }

        /// <summary>
        /// どこから追加されたか、削除されたか、更新されたかの情報を作成する
        /// </summary>
        public void CreateAddRemoveEditPointList(DataTable oldTbl, DataTable newTbl, Func<DataRow, DataRow, bool> rowComparator)
        {
            // All three arguments are required. The comparator receives the old and new row of the
            // same point and returns true when it counts as unchanged.
            if (oldTbl == null || newTbl == null || rowComparator == null)
            {
                throw new ArgumentNullException();
            }

            // Works on a copy so that oldTbl, normally the DB snapshot, is left untouched.
            DataTable oldTblCopy = oldTbl.Copy();

            // 変更に伴い削除したポイント情報抽出
            var removedRows = oldTblCopy.AsEnumerable().Except(newTbl.AsEnumerable(),
                new PointId.PointIdDataRowComparer()).ToArray();
            // RemovePoints gets the ids present in old but not in new, and AddPoints gets the ids
            // present in new but not in old. For old ids {1,2,3} and new ids {2,3,4}, Remove is
            // {1} and Add is {4}.
            RemovePoints = removedRows.AsEnumerable().Select(row => new PointId(row)).ToArray();
            // 変更に伴い追加したポイント情報抽出
            var addedRows = newTbl.AsEnumerable().Except(oldTblCopy.AsEnumerable(),
                new PointId.PointIdDataRowComparer()).ToArray();
            AddPoints = addedRows.AsEnumerable().Select(row => new PointId(row)).ToArray();

            // DataRowを削除
            foreach (DataRow row in removedRows)
            {
                // After deleted ids are removed and added rows merged in, the copy should hold the
                // same id set as newTbl, which the pairwise walk below depends on.
                oldTblCopy.Rows.Remove(row);
            }

            // DataRowをmergeするならDataTableに作り直す
            if (addedRows.Length != 0)
            {
                DataTable tmpDataTable = addedRows.CopyToDataTable();
                oldTblCopy.Merge(tmpDataTable);
            }

            // 要素数の違うテーブルが渡された
            if (oldTblCopy.Rows.Count != newTbl.Rows.Count)
            {
                // 一致しているはずのテーブルの要素数が異なる時点で何かがおかしい
                return;
            }

            // Both sides are sorted by point_id so that row i on each side belongs to the same
            // point.
            var oldTableOrdered = oldTblCopy.AsEnumerable().OrderBy(x => x.Field<long>("point_id"));
            if (oldTableOrdered.Count() > 0)
            {
                oldTblCopy = oldTableOrdered.CopyToDataTable();
            }

            var newTableOrdered = newTbl.AsEnumerable().OrderBy(x => x.Field<long>("point_id"));
            DataTable newTblCopy;
            // CopyToDataTable throws on an empty sequence, so an empty table is copied as it
            // stands.
            if (newTableOrdered.Count() > 0)
            {
                newTblCopy = newTableOrdered.CopyToDataTable();
            }
            else
            {
                newTblCopy = newTbl.Copy();
            }

            List<PointId> editedRows = new List<PointId>();
            // In the example above, ids 2, 3 and 4 are paired. Id 4 was merged in from newTbl, so
            // it compares equal to itself and is never reported as an edit.
            for (int i = 0; i < oldTblCopy.Rows.Count; i++)
            {
                DataRow oldRow = oldTblCopy.Rows[i];
                DataRow newRow = newTblCopy.Rows[i];

                // A mismatched pair ends the walk and leaves EditPoints as it was, while AddPoints
                // and RemovePoints are already set. The count check above ends the same way.
                if (oldRow.Field<long>("point_id") != newRow.Field<long>("point_id"))
                {
                    return;
                }

                if (!rowComparator(oldRow, newRow))
                {
                    // The PointId is built from the stored row of the pair.
                    editedRows.Add(new PointId(oldRow));
                }
            }
            EditPoints = editedRows.ToArray();
        }
        #endregion

        #region ポイント情報取り込みでの、エクセル出力、エクセル取込関連
        /// <summary>
        /// エクセルファイルにポイント情報を出力（エクセルファイルは別途作成しておく）
        /// </summary>
        public static bool ExportLowSystemPointToExcelFile(string filePath, int lowsystemID)
        {
            // Only a null or empty path is rejected here. Other path problems surface as
            // SaveDocument exceptions.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException();
            }

            // 対象低位システムの機器種別を確認する。
            string lowSystemType = GetLowSystemTypeFromDB(lowsystemID);

            // A failed point query aborts with false, whereas the system type lookup above only
            // steers the layout.
            DataTable pointDataTbl = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT low_system_id
                                                            ,point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,decimal_point
                                                            ,multiplier
                                                            ,column_position
                                                            ,data_type
                                                    FROM     point_info
                                                    WHERE    low_system_id = ?
                                                    ORDER BY point_id", lowsystemID);

            if (pointDataTbl == null)
            {
                return false;
            }

            // The DevExpress control serves as a document engine: a new workbook whose first sheet
            // is renamed PointList, the sheet name the Excel importers read.
            SpreadsheetControl control = new SpreadsheetControl();

            if (!control.CreateNewDocument())
            {
                return false;
            }

            // Worksheet 取得
            Worksheet ws = control.Document.Worksheets[0];

            ws.Name = EXCEL_EXPORT_SHEETNAME;

            // 下位システムの機器によって出力形式が異なる
            if (lowSystemType == "EcoServerⅢ")
            {
                // Any other type, including the null or empty result of a failed lookup, saves a
                // sheet with neither headers nor data.
                ExportEcoserverPointToExcelSheet(pointDataTbl, ws);
            }
            else if (lowSystemType == "Edgecross")
            {
                ExportEdgecrossPointToExcelSheet(pointDataTbl, ws);
            }

            // excel に出力
            try
            {
                // Only ArgumentException and IOException are logged and turned into false. Other
                // exceptions from SaveDocument propagate.
                control.SaveDocument(filePath);
            }
            catch (ArgumentException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, e.Message);

                return false;
            }
            catch (IOException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, e.Message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// DBから取得した低位システム情報をEcoServerの出力形式に変えて出力
        /// </summary>
        private static void ExportEcoserverPointToExcelSheet(DataTable pointDataTbl, Worksheet worksheet)
        {
            // 最大255ポイント分のみエクセルに出力
            if (pointDataTbl.Rows.Count > 0)
            {
                // Keeps ids 1..255 and 1001..1255. The filter runs only when there are rows,
                // because CopyToDataTable throws on an empty source.
                pointDataTbl = pointDataTbl.AsEnumerable().Where(row => (1 <= row.Field<long>("point_id") && row.Field<long>("point_id") <= ECOSERVER_POINT_MAX_RECORDS) || (ECOSERVER_DEMAND_POINT_ID_START <= row.Field<long>("point_id") && row.Field<long>("point_id") <= ECOSERVER_DEMAND_POINT_ID_END)).CopyToDataTable();
            }
            // Headers go in row 0. BindToDataSource starts at row 1, column 0, so the column order
            // set below must match these headers.
            worksheet.Cells[0, 0].Value = Constant.POINT_LOWSYSTEM_ID;
            worksheet.Cells[0, 1].Value = Constant.POINT_ID;
            worksheet.Cells[0, 2].Value = Constant.POINT_NAME;
            worksheet.Cells[0, 3].Value = Constant.POINT_TYPE;
            worksheet.Cells[0, 4].Value = Constant.POINT_UNIT;
            worksheet.Cells[0, 5].Value = Constant.POINT_DECIMALPOINT;

            // SetOrdinal lines the table up with the headers, and removing the Edgecross-only
            // columns keeps them out of the sheet.
            pointDataTbl.Columns["low_system_id"].SetOrdinal(0);
            pointDataTbl.Columns["point_id"].SetOrdinal(1);
            pointDataTbl.Columns["point_name"].SetOrdinal(2);
            pointDataTbl.Columns["point_type"].SetOrdinal(3);
            pointDataTbl.Columns["point_unit"].SetOrdinal(4);
            pointDataTbl.Columns["decimal_point"].SetOrdinal(5);

            pointDataTbl.Columns.Remove("multiplier");
            pointDataTbl.Columns.Remove("column_position");
            pointDataTbl.Columns.Remove("data_type");
            worksheet.DataBindings.BindToDataSource(pointDataTbl, 1, 0);
        }

        /// <summary>
        /// DBから取得した低位システム情報をEdgecrossの出力形式に変えて出力
        /// </summary>
        private static void ExportEdgecrossPointToExcelSheet(DataTable pointDataTbl, Worksheet worksheet)
        {
            // Only ids 1..256 are exported. The filter is skipped for an empty table, because
            // CopyToDataTable throws on an empty source.
            if (pointDataTbl.Rows.Count > 0)
            {
                // 最大256ポイント分のみエクセルに出力
                pointDataTbl = pointDataTbl.AsEnumerable().Where(row => 1 <= row.Field<long>("point_id") && row.Field<long>("point_id") <= EDGECROSS_POINT_MAX_RECORDS).CopyToDataTable();
            }

            // データタイプだけ定型文で出力する
            CreateDataTypeStr(pointDataTbl);

            // Nine headers for nine bound columns. The sheet shows data_type_str in place of the
            // numeric data_type, and the importer takes data types from the DB by point id rather
            // than from this text.
            worksheet.Cells[0, 0].Value = Constant.POINT_LOWSYSTEM_ID;
            worksheet.Cells[0, 1].Value = Constant.POINT_ID;
            worksheet.Cells[0, 2].Value = Constant.POINT_COLUMN_POSITION;
            worksheet.Cells[0, 3].Value = Constant.POINT_DATA_TYPE;
            worksheet.Cells[0, 4].Value = Constant.POINT_NAME;
            worksheet.Cells[0, 5].Value = Constant.POINT_TYPE;
            worksheet.Cells[0, 6].Value = Constant.POINT_UNIT;
            worksheet.Cells[0, 7].Value = Constant.POINT_MULTIPLIER;
            worksheet.Cells[0, 8].Value = Constant.POINT_DECIMALPOINT;

            pointDataTbl.Columns["low_system_id"].SetOrdinal(0);
            pointDataTbl.Columns["point_id"].SetOrdinal(1);
            pointDataTbl.Columns["column_position"].SetOrdinal(2);
            pointDataTbl.Columns["data_type_str"].SetOrdinal(3);
            pointDataTbl.Columns["point_name"].SetOrdinal(4);
            pointDataTbl.Columns["point_type"].SetOrdinal(5);
            pointDataTbl.Columns["point_unit"].SetOrdinal(6);
            pointDataTbl.Columns["multiplier"].SetOrdinal(7);
            pointDataTbl.Columns["decimal_point"].SetOrdinal(8);

            pointDataTbl.Columns.Remove("data_type");
            worksheet.DataBindings.BindToDataSource(pointDataTbl, 1, 0);
        }

        /// <summary>
        /// エクセルファイルに下位システム登録情報を出力（エクセルファイルは別途作成しておく）
        /// </summary>
        public static bool ExportManualPointToExcelFile(string filePath)
        {
            // Only null is rejected. An empty path reaches SaveDocument and its catch blocks.
            if (filePath == null)
            {
                throw new ArgumentNullException();
            }

            // The constant low_system_id column is selected and then removed before binding, so it
            // never reaches the sheet.
            DataTable pointDataTbl = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT point_id
                                                        ,point_name
                                                        ,point_unit
                                                        ,point_type
                                                        ,decimal_point
                                                        ,1000 AS low_system_id 
                                                  FROM     manual_point_info
                                                  ORDER BY point_id");

            if (pointDataTbl == null)
            {
                return false;
            }

            SpreadsheetControl control = new SpreadsheetControl();

            if (!control.CreateNewDocument())
            {
                return false;
            }

            // Worksheet 取得
            Worksheet ws = control.Document.Worksheets[0];
            ws.Name = EXCEL_EXPORT_SHEETNAME;

            // Five headers for the five columns left after the ordinals and the removal below.
            ws.Cells[0, 0].Value = Constant.POINT_ID;
            ws.Cells[0, 1].Value = Constant.POINT_NAME;
            ws.Cells[0, 2].Value = Constant.POINT_TYPE;
            ws.Cells[0, 3].Value = Constant.POINT_UNIT;
            ws.Cells[0, 4].Value = Constant.POINT_DECIMALPOINT;

            pointDataTbl.Columns["point_id"].SetOrdinal(0);
            pointDataTbl.Columns["point_name"].SetOrdinal(1);
            pointDataTbl.Columns["point_type"].SetOrdinal(2);
            pointDataTbl.Columns["point_unit"].SetOrdinal(3);
            pointDataTbl.Columns["decimal_point"].SetOrdinal(4);
            pointDataTbl.Columns.Remove("low_system_id");
            ws.DataBindings.BindToDataSource(pointDataTbl, 1, 0);

            // excel に出力
            try
            {
                control.SaveDocument(filePath);
            }
            catch (ArgumentException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, e.Message);

                return false;
            }
            catch (IOException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, e.Message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// エクセルファイルに下位システム登録情報を出力（エクセルファイルは別途作成しておく）
        /// </summary>
        public static bool ExportTimeZonePointToExcelFile(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException();
            }

            DataTable pointDataTbl = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,point_value_lsid
                                                            ,point_value
                                                            ,timezone_point_lsid
                                                            ,timezone_point
                                                            ,timezone_type
                                                            ,decimal_point
                                                            ,1001 AS low_system_id 
                                                    FROM     timezone_point_info
                                                    ORDER BY point_id");

            if (pointDataTbl == null)
            {
                return false;
            }

            //ポイント番号を文字列型に変換する
            pointDataTbl.Columns.Add("point_value_str", typeof(string));
            // Each pair of system id and point number is turned into one display string through
            // PointId.IdString.
            pointDataTbl.Columns.Add("timezone_point_str", typeof(string));
            foreach (DataRow row in pointDataTbl.Rows)
            {
                // Field<long> throws on DBNull, so both referenced system ids and both points must
                // be present in every row.
                PointId pointValue = new PointId(Convert.ToInt32(row.Field<long>("point_value_lsid")), Convert.ToInt32(row.Field<long>("point_value")));
                PointId pointTimezone = new PointId(Convert.ToInt32(row.Field<long>("timezone_point_lsid")), Convert.ToInt32(row.Field<long>("timezone_point")));
                row["point_value_str"] = pointValue.IdString;
                row["timezone_point_str"] = pointTimezone.IdString;
            }

            SpreadsheetControl control = new SpreadsheetControl();

            if (!control.CreateNewDocument())
            {
                return false;
            }

            // Worksheet 取得
            Worksheet ws = control.Document.Worksheets[0];
            ws.Name = EXCEL_EXPORT_SHEETNAME;

            ws.Cells[0, 0].Value = Constant.POINT_ID;
            ws.Cells[0, 1].Value = Constant.POINT_NAME;
            ws.Cells[0, 2].Value = Constant.POINT_TYPE;
            ws.Cells[0, 3].Value = Constant.POINT_UNIT;
            ws.Cells[0, 4].Value = Constant.POINT_DECIMALPOINT;
            ws.Cells[0, 5].Value = Constant.POINT_MEASUREVALUEPOINT;
            ws.Cells[0, 6].Value = Constant.POINT_TIMEZONEPOINT;
            ws.Cells[0, 7].Value = Constant.POINT_TIMEZONETYPE;

            pointDataTbl.Columns["point_id"].SetOrdinal(0);
            pointDataTbl.Columns["point_name"].SetOrdinal(1);
            pointDataTbl.Columns["point_type"].SetOrdinal(2);
            pointDataTbl.Columns["point_unit"].SetOrdinal(3);
            pointDataTbl.Columns["decimal_point"].SetOrdinal(4);
            pointDataTbl.Columns["point_value_str"].SetOrdinal(5);
            pointDataTbl.Columns["timezone_point_str"].SetOrdinal(6);
            pointDataTbl.Columns["timezone_type"].SetOrdinal(7);

            // The raw id pairs and the constant system id are dropped once their display strings
            // exist.
            pointDataTbl.Columns.Remove("low_system_id");
            pointDataTbl.Columns.Remove("point_value_lsid");
            pointDataTbl.Columns.Remove("point_value");
            pointDataTbl.Columns.Remove("timezone_point_lsid");
            pointDataTbl.Columns.Remove("timezone_point");

            ws.DataBindings.BindToDataSource(pointDataTbl, 1, 0);

            // excel に出力
            try
            {
                control.SaveDocument(filePath);
            }
            catch (ArgumentException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, e.Message);

                return false;
            }
            catch (IOException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, e.Message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// エクセルファイルに下位システム登録情報を出力（エクセルファイルは別途作成しておく）
        /// </summary>
        public static bool ExportSpConsPointToExcelFile(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException();
            }

            DataTable pointDataTbl = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT point_id
                                                        ,point_name
                                                        ,point_unit
                                                        ,energy_point_lsid
                                                        ,energy_point
                                                        ,production_point_lsid
                                                        ,production_point
                                                        ,decimal_point
                                                        ,1003 AS low_system_id 
                                                  FROM     spcons_point_info
                                                  ORDER BY point_id");

            if (pointDataTbl == null)
            {
                return false;
            }

            //ポイント番号を文字列型に変換する
            pointDataTbl.Columns.Add("energy_point_str", typeof(string));
            pointDataTbl.Columns.Add("production_point_str", typeof(string));
            foreach (DataRow row in pointDataTbl.Rows)
            {
                // The same pair-to-string conversion as in the time-zone export. Both pairs must
                // be non-null in every row.
                PointId pointEnergy = new PointId(Convert.ToInt32(row.Field<long>("energy_point_lsid")), Convert.ToInt32(row.Field<long>("energy_point")));
                PointId pointProduction = new PointId(Convert.ToInt32(row.Field<long>("production_point_lsid")), Convert.ToInt32(row.Field<long>("production_point")));
                row["energy_point_str"] = pointEnergy.IdString;
                row["production_point_str"] = pointProduction.IdString;
            }

            SpreadsheetControl control = new SpreadsheetControl();
            if (!control.CreateNewDocument())
            {
                return false;
            }

            // Worksheet 取得
            Worksheet ws = control.Document.Worksheets[0];
            ws.Name = EXCEL_EXPORT_SHEETNAME;

            ws.Cells[0, 0].Value = Constant.POINT_ID;
            ws.Cells[0, 1].Value = Constant.POINT_NAME;
            ws.Cells[0, 2].Value = Constant.POINT_UNIT;
            ws.Cells[0, 3].Value = Constant.POINT_DECIMALPOINT;
            ws.Cells[0, 4].Value = Constant.POINT_ENERGYPOINT;
            ws.Cells[0, 5].Value = Constant.POINT_PRODUCTIONPOINT;

            pointDataTbl.Columns["point_id"].SetOrdinal(0);
            pointDataTbl.Columns["point_name"].SetOrdinal(1);
            pointDataTbl.Columns["point_unit"].SetOrdinal(2);
            pointDataTbl.Columns["decimal_point"].SetOrdinal(3);
            pointDataTbl.Columns["energy_point_str"].SetOrdinal(4);
            pointDataTbl.Columns["production_point_str"].SetOrdinal(5);

            // Only the six bound columns remain, in the header order set above.
            pointDataTbl.Columns.Remove("low_system_id");
            pointDataTbl.Columns.Remove("energy_point_lsid");
            pointDataTbl.Columns.Remove("energy_point");
            pointDataTbl.Columns.Remove("production_point_lsid");
            pointDataTbl.Columns.Remove("production_point");

            ws.DataBindings.BindToDataSource(pointDataTbl, 1, 0);
            // excel に出力
            try
            {
                control.SaveDocument(filePath);
            }
            catch (ArgumentException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, e.Message);

                return false;
            }
            catch (IOException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, e.Message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// エクセルファイルに演算点情報を出力（エクセルファイルは別途作成しておく）
        /// </summary>
        public static bool ExportOperationPointToExcelFile(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException();
            }

            // The constant low_system_id is selected and removed again before binding.
            DataTable pointDataTbl = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,operation
                                                            ,decimal_point
                                                            ,1002 AS low_system_id 
                                                    FROM     operation_point_info
                                                   ORDER BY  point_id");

            if (pointDataTbl == null)
            {
                return false;
            }

            SpreadsheetControl control = new SpreadsheetControl();

            if (!control.CreateNewDocument())
            {
                return false;
            }

            // Worksheet 取得
            Worksheet ws = control.Document.Worksheets[0];
            ws.Name = EXCEL_EXPORT_SHEETNAME;

            ws.Cells[0, 0].Value = Constant.POINT_ID;
            ws.Cells[0, 1].Value = Constant.POINT_NAME;
            ws.Cells[0, 2].Value = Constant.POINT_TYPE;
            ws.Cells[0, 3].Value = Constant.POINT_UNIT;
            ws.Cells[0, 4].Value = Constant.POINT_DECIMALPOINT;
            ws.Cells[0, 5].Value = Constant.POINT_OPERATION;

            pointDataTbl.Columns["point_id"].SetOrdinal(0);
            pointDataTbl.Columns["point_name"].SetOrdinal(1);
            pointDataTbl.Columns["point_type"].SetOrdinal(2);
            pointDataTbl.Columns["point_unit"].SetOrdinal(3);
            pointDataTbl.Columns["decimal_point"].SetOrdinal(4);
            pointDataTbl.Columns["operation"].SetOrdinal(5);
            // Six bound columns remain, in the header order set above.
            pointDataTbl.Columns.Remove("low_system_id");
            ws.DataBindings.BindToDataSource(pointDataTbl, 1, 0);

            // excelに出力
            try
            {
                control.SaveDocument(filePath);
            }
            catch (ArgumentException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, e.Message);

                return false;
            }
            catch (IOException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, e.Message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// エクセルファイルからポイント番号取り込み(EcoServer)
        /// </summary>
        public CheckErrorInfo LoadEcoServerPointDataFromExcelFile(string filePath, int lowSystemID)
        {
            // A null or empty path throws before the workbook is read.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException();
            }

            // DB上にポイント情報が無い場合は、読込できない
            if (PointDataNowInDB == null)
            {
                // The DB snapshot is needed for the duplicate and range checks, so
                // LoadLowSystemPointInfoFromDB must run first.
                throw new NullReferenceException();
            }

            // エクセルファイル読込
            DataTable originalDataTable = AppUtils.ExcelFileToDataTable(filePath, EXCEL_EXPORT_SHEETNAME, true);
            // null means the PointList sheet could not be read into a table.
            if (originalDataTable == null)
            {
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.READ };
            }

            // エクセルデータチェック
            CheckErrorInfo result = CheckEcoServerPointFtomExcelFile(originalDataTable, lowSystemID, PointDataNowInDB);
            // The checker also removes unusable rows from originalDataTable, so only validated
            // rows reach the renaming below.
            if (result.ErrorCode != CheckErrorInfo.ErrorCodeType.NONE)
            {
                return result;
            }

            // 列名変更
            originalDataTable.Columns[0].ColumnName = "low_system_id_tmp";
            // Columns are addressed by position, so the sheet must keep the export order: system
            // id, point id, name, type, unit, decimal digits.
            originalDataTable.Columns[1].ColumnName = "point_id_tmp";
            originalDataTable.Columns[2].ColumnName = "point_name_tmp";
            originalDataTable.Columns[3].ColumnName = "point_type";
            originalDataTable.Columns[4].ColumnName = "point_unit";
            originalDataTable.Columns[5].ColumnName = "decimal_point";

            // 拡張列追加
            originalDataTable.Columns.Add("low_system_id", typeof(long));
            // Typed long and string columns are rebuilt from the sheet values through Convert, so
            // that point_id compares with the DB's long keys.
            originalDataTable.Columns.Add("point_id", typeof(long));
            originalDataTable.Columns.Add("point_name", typeof(string));
            foreach (DataRow row in originalDataTable.Rows)
            {
                long resultLowSystemId = Convert.ToInt64(row["low_system_id_tmp"]);

                row["low_system_id"] = resultLowSystemId;
                row["point_id"] = Convert.ToInt64(row["point_id_tmp"]);
                // A DataRow value is DBNull rather than null, so ?? keeps the cell value as it is.
                row["point_name"] = row["point_name_tmp"] ?? DBNull.Value;
            }

            // テンポラリ用の列削除
            originalDataTable.Columns.Remove("low_system_id_tmp");
            // Only system id, point id and name remain. Type, unit and digits from the sheet are
            // dropped, so after CreateAfterDataByExcelInport merges the table into the DB copy,
            // only names change.
            originalDataTable.Columns.Remove("point_id_tmp");
            originalDataTable.Columns.Remove("point_type");
            originalDataTable.Columns.Remove("point_unit");
            originalDataTable.Columns.Remove("decimal_point");
            originalDataTable.Columns.Remove("point_name_tmp");

            // originalDataTableに対しPrimaryKeyを設定する(CreateResultPointDataFromDataFileの列名"point_id"が必須なため)
            originalDataTable.PrimaryKey = new DataColumn[] { originalDataTable.Columns["point_id"] };

            // Replaces any earlier import instead of merging with it.
            PointDataNew = originalDataTable;

            return new CheckErrorInfo();
        }

        /// <summary>
        /// <para>エクセルファイルからポイント番号取り込み(EcoServer)</para>
        /// <para>正常に取り込めた場合はCheckErrorInfo.ErrorCodeType.NONEが返る</para>        
        /// </summary>
        private CheckErrorInfo CheckEcoServerPointFtomExcelFile(DataTable excelDataTable, int changeLowSystemId, DataTable ecoServerDataTable)
        {

            // 正しくexceldataかチェック
            if (excelDataTable.Columns.Count < 6)
            {
                // A table with fewer than six columns cannot match the export layout.
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.READ };
            }

            // 既にループ上で処理したポイント番号格納用リスト
            List<int> updatedPointIds = new List<int>();

            // nullだから削除
            List<DataRow> needToRemoveRows = excelDataTable.AsEnumerable().Skip(284).ToList();

            // ポイント情報(ecoServerDataTable)の矛盾チェック
            var excelRows = excelDataTable.AsEnumerable().Select((row, index) => new { row, index });
            // Rows past the skipped count are pre-marked for removal and never checked. Rows whose
            // system id or point id cell is empty or not an integer are also marked and skipped
            // rather than reported.
            foreach (var dat in excelRows)
            {
                if (needToRemoveRows.Contains(dat.row))
                {
                    continue;
                }

                int parsedLowSystemId;
                if (dat.row.IsNull(0) || !int.TryParse(dat.row[0].ToString(), out parsedLowSystemId))
                {
                    needToRemoveRows.Add(dat.row);
                    continue;
                }

                int parsedPointId;
                if (dat.row.IsNull(1) || !int.TryParse(dat.row[1].ToString(), out parsedPointId))
                {
                    needToRemoveRows.Add(dat.row);
                    continue;
                }

                // 255を超える数値が指定されている場合は処理終了
                if (parsedPointId < 1 || ECOSERVER_POINT_MAX_RECORDS < parsedPointId)
                {
                    // 1001以上1255以下の場合はチェック回避
                    if (parsedPointId < ECOSERVER_DEMAND_POINT_ID_START || ECOSERVER_DEMAND_POINT_ID_END < parsedPointId)
                    {
                        // ErrorRow is the zero-based data index + 2, which is the sheet row when
                        // the header sits in row 1. The third data row (index 2) reports row 4.
                        return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.POINT_ID, ErrorRow = dat.index + 2 };
                    }
                }

                // 下位システムIDの不一致
                if (parsedLowSystemId != changeLowSystemId)
                {
                    // Every kept row must belong to the system being edited.
                    return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.MISMATCH, ErrorColumn = CheckErrorInfo.ErrorColumnType.LOWSYS_ID, ErrorRow = dat.index + 2 };
                }

                // The duplicate check sees every id recorded below, whether or not it already
                // exists in the DB.
                if (updatedPointIds.Contains(parsedPointId))
                {
                    return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.DUPRICATE, ErrorColumn = CheckErrorInfo.ErrorColumnType.POINT_ID, ErrorRow = dat.index + 2 };
                }

                // 名前がnullならエラー
                if (dat.row.IsNull(2))
                {
                    // The name cell is checked before the generic validator, so an empty cell is
                    // reported as NULL with its row.
                    return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.NULL, ErrorColumn = CheckErrorInfo.ErrorColumnType.NAME, ErrorRow = dat.index + 2 };
                }

                string name = dat.row[2].ToString();
                // Reuses the single-point validator on a throwaway instance. Type and unit get
                // fixed values that pass, and DecimalPoint stays null, so in effect only the id
                // and the name are tested.
                CheckErrorInfo checkResult = new SettingLowSystemPointModel()
                {
                    LowSystemID = parsedLowSystemId,
                    PointID = parsedPointId,
                    PointName = name,
                    PointType = ConstDBData.PointType.PULSE,
                    PointUnit = "model"
                }.CheckEcoSerrerPointInfomation();

                if (checkResult.ErrorCode != CheckErrorInfo.ErrorCodeType.NONE)
                {
                    // The validator knows nothing about rows, so the sheet row is filled in here.
                    checkResult.ErrorRow = dat.index + 2;
                    return checkResult;
                }

                // ecoServerDataTableに有る要素の場合は処理済みとして記録
                if (ecoServerDataTable.AsEnumerable().Where(x => x.Field<long>("point_id") == parsedPointId).Count() >= 1)
                {
                    updatedPointIds.Add(parsedPointId);
                }
                else
                {
                    updatedPointIds.Add(parsedPointId);
                }
            }

            // ループ上で使用したため削除出来なかったnull文字のセルを含む行を削除する
            needToRemoveRows.ForEach(dat => excelDataTable.Rows.Remove(dat));

            // 正常に終了
            return new CheckErrorInfo();
        }
        #endregion

        #region エクセルファイルからポイント情報を取り込み(Edgecross)
        /// <summary>
        /// エクセルファイルからポイント番号取り込み(Edgecross)
        /// </summary>
        public CheckErrorInfo LoadEdgecrossPointDataFromExcelFile(string filePath, int lowSystemID)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException();
            }

            // DB上にポイント情報が無い場合は、読込できない
            if (PointDataNowInDB == null)
            {
                throw new NullReferenceException();
            }

            // エクセルファイル読込
            DataTable originalDataTable = AppUtils.ExcelFileToDataTable(filePath, EXCEL_EXPORT_SHEETNAME, true);
            if (originalDataTable == null)
            {
                return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.READ };
            }

            // エクセルデータチェック
            CheckErrorInfo result = CheckEdgecrossPointFtomExcelFile(originalDataTable, lowSystemID, PointDataNowInDB);
            if (result.ErrorCode != CheckErrorInfo.ErrorCodeType.NONE)
            {
                return result;
            }

            // 列名変更
            originalDataTable.Columns[0].ColumnName = "low_system_id_tmp";
            // The positions follow ExportEdgecrossPointToExcelSheet: system id, point id, column
            // position, data type text, name, type, unit, multiplier, digits.
            originalDataTable.Columns[1].ColumnName = "point_id_tmp";
            originalDataTable.Columns[2].ColumnName = "column_position";
            originalDataTable.Columns[3].ColumnName = "data_type";
            originalDataTable.Columns[4].ColumnName = "point_name_tmp";
            originalDataTable.Columns[5].ColumnName = "point_type_tmp";
            originalDataTable.Columns[6].ColumnName = "point_unit_tmp";
            originalDataTable.Columns[7].ColumnName = "multiplier_tmp";
            originalDataTable.Columns[8].ColumnName = "decimal_point";

            // 拡張列追加
            originalDataTable.Columns.Add("low_system_id", typeof(long));
            originalDataTable.Columns.Add("point_id", typeof(long));
            originalDataTable.Columns.Add("point_name", typeof(string));
            originalDataTable.Columns.Add("point_type", typeof(long));
            originalDataTable.Columns.Add("point_unit", typeof(string));
            originalDataTable.Columns.Add("multiplier", typeof(double));
            // Rebuilds typed columns from the sheet values so that merging with the DB rows
            // matches types and keys.
            foreach (DataRow row in originalDataTable.Rows)
            {
                long resultLowSystemId = Convert.ToInt64(row["low_system_id_tmp"]);

                row["low_system_id"] = resultLowSystemId;
                row["point_id"] = Convert.ToInt64(row["point_id_tmp"]);
                // Reads the type cell as a double and lets Convert.ToInt64 round it, so 2.0
                // becomes 2. The checker has already required the cell to be non-empty.
                row["point_type"] = Convert.ToInt64(row.Field<double>("point_type_tmp"));
                row["point_name"] = row["point_name_tmp"] ?? DBNull.Value;
                row["point_unit"] = row["point_unit_tmp"] ?? DBNull.Value;
                row["multiplier"] = row["multiplier_tmp"] ?? DBNull.Value;
            }

            // テンポラリ用の列削除
            originalDataTable.Columns.Remove("low_system_id_tmp");
            originalDataTable.Columns.Remove("point_id_tmp");
            originalDataTable.Columns.Remove("point_type_tmp");
            originalDataTable.Columns.Remove("point_unit_tmp");
            originalDataTable.Columns.Remove("multiplier_tmp");
            // column_position, data_type and decimal_point from the sheet are dropped, so they
            // keep their DB values after merging. Only name, type, unit and multiplier come from
            // the sheet.
            originalDataTable.Columns.Remove("column_position");
            originalDataTable.Columns.Remove("data_type");
            originalDataTable.Columns.Remove("decimal_point");
            originalDataTable.Columns.Remove("point_name_tmp");

            // originalDataTableに対しPrimaryKeyを設定する(CreateResultPointDataFromDataFileの列名"point_id"が必須なため)
            originalDataTable.PrimaryKey = new DataColumn[] { originalDataTable.Columns["point_id"] };

            // Replaces any earlier import, as the EcoServer Excel loader does.
            PointDataNew = originalDataTable;

            return new CheckErrorInfo();
        }

        /// <summary>
        /// <para>エクセルファイルからポイント話番号取り込み(Edgecross)</para>
        /// <para>正常に取り込めた場合はCheckErrorInfo.ErrorCodeType.NONEを返す</para>
        /// </summary>
        private CheckErrorInfo CheckEdgecrossPointFtomExcelFile(DataTable excelDataTable, int changeLowSystemId, DataTable nowDBDataTable)
        {
            // 正しくexceldataかチェック
            if (excelDataTable.Columns.Count < 9)
            {
                // Nine columns are needed to match the export layout.
                return new CheckErrorInfo() { ErrorCode= CheckErrorInfo.ErrorCodeType.READ };
            }

            // 現在のDB上のデータ型保存
            Dictionary<int, DataType> pointIdToDataType = CreateDataTypeDictionary(nowDBDataTable);

            // 既に更新したポイント情報チェック用
            List<int> updatedPointIds = new List<int>();

            // エクセルの出力形式にしているデータの空白列部分対かのために事前に削除用リストを作成しておく
            List<DataRow> needToRemoveRows = excelDataTable.AsEnumerable()
                .Skip(EDGECROSS_POINT_MAX_RECORDS).ToList();

            // ポイント情報(nowDBDataTable)の矛盾チェック
            var excelRows = excelDataTable.AsEnumerable().Select((row, index) => new { row, index });
            // Rows beyond the first 256 are pre-marked and ignored. Rows with empty or non-numeric
            // ids are dropped without error, and ids not stored in the DB are dropped too, so this
            // import can edit points but never add them.
            foreach (var dat in excelRows)
            {
                // 削除対象になっていたら除外
                if (needToRemoveRows.Contains(dat.row))
                {
                    continue;
                }

                // 機器識別子がnullなら削除
                int parsedLowSystemId;
                if (dat.row.IsNull(0) || !int.TryParse(dat.row[0].ToString(), out parsedLowSystemId))
                {
                    needToRemoveRows.Add(dat.row);
                    continue;
                }

                // ポイント識別子がnullなら削除
                int parsedPointId;
                if (dat.row.IsNull(1) || !int.TryParse(dat.row[1].ToString(), out parsedPointId))
                {
                    needToRemoveRows.Add(dat.row);
                    continue;
                }

                // 256を超える数値が指定されている場合は処理終了
                if (parsedPointId < 1 || EDGECROSS_POINT_MAX_RECORDS < parsedPointId)
                {
                    // The id must be 1..256. The EcoServer demand range does not apply here.
                    return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.VALUE, ErrorColumn = CheckErrorInfo.ErrorColumnType.POINT_ID, ErrorRow = dat.index + 2 };
                }

                // 下位システムIDの不一致なら処理終了(使用者のミス)
                if (parsedLowSystemId != changeLowSystemId)
                {
                    return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.MISMATCH, ErrorColumn = CheckErrorInfo.ErrorColumnType.LOWSYS_ID, ErrorRow = dat.index + 2 };
                }

                // 既に更新したポイント情報と同じだった場合は処理終了
                if (updatedPointIds.Contains(parsedPointId))
                {
                    return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.DUPRICATE, ErrorColumn = CheckErrorInfo.ErrorColumnType.POINT_ID, ErrorRow = dat.index + 2 };
                }

                // 名前がnullならエラー
                if (dat.row.IsNull(4))
                {
                    return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.NULL, ErrorColumn = CheckErrorInfo.ErrorColumnType.NAME, ErrorRow = dat.index + 2 };
                }

                // プロパティがnullならエラー
                if (dat.row.IsNull(5))
                {
                    return new CheckErrorInfo() { ErrorCode = CheckErrorInfo.ErrorCodeType.NULL, ErrorColumn = CheckErrorInfo.ErrorColumnType.TYPE, ErrorRow = dat.index + 2 };
                }

                // 現在のポイント情報内容をDictionaryで保存しているので
                // DBに登録されていないlow_system_idとpoint_idの組み合わせであれば処理対象から外す
                if (!pointIdToDataType.Keys.Contains(parsedPointId))
                {
                    // Unknown ids are marked only after the name and type checks, so such a row
                    // still fails when those cells are empty.
                    needToRemoveRows.Add(dat.row);
                    continue;
                }

                int parsedPointType;
                // Type text that is not an integer becomes 0 and is left to the validator to
                // judge.
                parsedPointType = int.TryParse(dat.row[5].ToString(), out parsedPointType) ? parsedPointType : 0;

                double? parsedMultiplier = null;
                // An empty multiplier stays null. Text that does not parse becomes -1, which is
                // below both minimums and non-null, so the validator reports MULTIPLIER for any
                // data type.
                if (!dat.row.IsNull(7))
                {
                    double resultDoubleMultiplier;
                    if (double.TryParse(dat.row[7].ToString(), out resultDoubleMultiplier))
                    {
                        parsedMultiplier = resultDoubleMultiplier;
                    }
                    else
                    {
                        // doubleに変更できない値が入っている
                        parsedMultiplier = -1;
                    }
                }

                // 不正な値が入っていたら処理を終了する
                CheckErrorInfo checkResult = new SettingLowSystemPointModel()
                {
                    LowSystemID = parsedLowSystemId,
                    PointID = parsedPointId,
                    PointName = dat.row[4].ToString(),
                    PointType = (ConstDBData.PointType)parsedPointType,
                    PointUnit = dat.row[6].ToString(),
                    DecimalPoint = 0,
                    DataType = pointIdToDataType[parsedPointId],
                    Multiplier = parsedMultiplier
                }.CheckEdgecrossPointInfomation();

                // DecimalPoint is fixed at 0 and DataType comes from the DB, so this validates
                // name, type, unit and multiplier against the stored data type.
                if (checkResult.ErrorCode != CheckErrorInfo.ErrorCodeType.NONE)
                {
                    checkResult.ErrorRow = dat.index + 2;
                    return checkResult;
                }

                // 正常に更新したポイント情報
                updatedPointIds.Add(parsedPointId);
            }

            // ループ上で使用したため削除出来なかったnull文字のセルを含む行を削除する
            needToRemoveRows.ForEach(dat => excelDataTable.Rows.Remove(dat));

            // 正常に終了
            return new CheckErrorInfo();
        }

        /// <summary>
        /// 編集中のポイント情報を取り込む
        /// </summary>
        public bool CreateAfterDataByExcelInport()
        {
            // Both PointDataNowInDB and PointDataNew must be set, since both are copied without a
            // null check.
            DataTable dataTableOrigianl = PointDataNowInDB.Copy();
            DataTable dataTableFromExcel = PointDataNew.Copy();

            // Drops sheet rows whose id is not stored, so the result keeps exactly the DB's id
            // set.
            var remove = dataTableFromExcel.AsEnumerable().Except(dataTableOrigianl.AsEnumerable(), new PointId.PointIdDataRowComparer()).ToArray();
            foreach (DataRow row in remove)
            {
                dataTableFromExcel.Rows.Remove(row);
            }

            // Merge on point_id overwrites only the columns the sheet table carries, so the other
            // stored columns keep their DB values.
            dataTableOrigianl.Merge(dataTableFromExcel);   // データのマージ

            var result = dataTableOrigianl.AsEnumerable().OrderBy(x => x.Field<long>("point_id"));
            // The row count guards CopyToDataTable, which throws on an empty sequence.
            if (dataTableOrigianl.Rows.Count > 0)
            {
                dataTableOrigianl = result.CopyToDataTable();
            }
            PointDataResult = dataTableOrigianl;

            return true;
        }
        #endregion

        #region ポイント情報削除イベント用のメソッド
        /// <summary>
        /// Cancels the running delete task, if there is one. The delete routine checks IsCanceled
        /// before each system and before each collection-table delete, so cancellation takes effect
        /// at those points.
        /// </summary>
        public virtual void CancelDelete()
        {
            _lowSystemDeleteTask?.Cancel();
        }
        /// <summary>
        /// タスク実行中のシステム削除イベントオブジェクト
        /// </summary>
        private OneShotTask _lowSystemDeleteTask;

        /// <summary>
        /// ポイント情報削除イベントの実行
        /// </summary>
        public async Task<int> DeleteLowSystems(int[] deleteLowSystemsId, List<PointId> pointIds)
        {
            // Both arguments are required, but either may be empty.
            if ((deleteLowSystemsId == null) || (pointIds == null))
            {
                throw new ArgumentNullException();
            }

            // Each id must be 1..ServerLimit. One bad id throws before any transaction is opened.
            foreach (int element in deleteLowSystemsId)
            {
                if (element < 1 || SystemSettings.Instance.ServerLimit < element)
                {
                    throw new ArgumentOutOfRangeException();
                }
            }

            // Opens a transaction on each of the three connections. If a later one cannot start,
            // the ones already open are rolled back, so either all three are open or none.
            if (!SQLiteDBAccess.SettingInstance.TransactionStart()) { return (int)OneShotTaskResult.FAILURE; }
            if (!SQLiteDBAccess.Instance.TransactionStart())
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return (int)OneShotTaskResult.FAILURE;
            }
            if (!SQLiteDBAccess.DiagnosisInstance.TransactionStart())
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                SQLiteDBAccess.Instance.RollBack();
                return (int)OneShotTaskResult.FAILURE;
            }

            // Kept in the field so that CancelDelete can reach it while the await is pending, and
            // cleared once the task ends.
            _lowSystemDeleteTask = new OneShotTask();

            // The routine's deletes run inside the three open transactions. Its result code,
            // CANCELED included, is returned after rollback.
            int deleteLowSystemPointresult = await _lowSystemDeleteTask.StartAsync(
                "DeleteLowSystem", DeleteLowSystemAndRelatedData, deleteLowSystemsId, pointIds);

            _lowSystemDeleteTask = null;

            // Any result other than SUCCESS rolls back all three databases.
            if ((OneShotTaskResult)deleteLowSystemPointresult != OneShotTaskResult.SUCCESS)
            {
                SQLiteDBAccess.Instance.RollBack();
                SQLiteDBAccess.SettingInstance.RollBack();
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return deleteLowSystemPointresult;
            }

            // Commits run in the order setting, main, diagnosis. A failure rolls back only the
            // connections not yet committed, so earlier commits remain.
            if (!SQLiteDBAccess.SettingInstance.Commit())
            {
                SQLiteDBAccess.Instance.RollBack();
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return (int)OneShotTaskResult.FAILURE;
            }

            if (!SQLiteDBAccess.Instance.Commit())
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return (int)OneShotTaskResult.FAILURE;
            }

            if (!SQLiteDBAccess.DiagnosisInstance.Commit())
            {
                return (int)OneShotTaskResult.FAILURE;
            }

            return (int)OneShotTaskResult.SUCCESS;
        }

        /// <summary>
        /// 指定したシステム及びポイントの削除
        /// </summary>
        private async static Task<int> DeleteLowSystemAndRelatedData(OneShotTask task, object[] userDatas)
        {
            // The stopwatch only feeds the console timing output.
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            Console.WriteLine(sw.Elapsed);
            // userDatas arrives in the order given to StartAsync: the id array first, then the
            // point list.
            int[] lowSystemIds = (int[])userDatas[0];
            List<PointId> pointIdList = (List<PointId>)userDatas[1];

            // 下位システムで削除するポイントを監視ポイントに指定しているか確認する
            List<DataRow> editGroupPointTable = await SettingPointUtility.CheckRemovedPointsRefferenceError(pointIdList);

            // 監視グループに登録されているポイント情報取得
            if (editGroupPointTable == null)
            {
                // A null result from the reference check aborts before anything is deleted.
                return (int)OneShotTaskResult.FAILURE;
            }

            Console.WriteLine(sw.Elapsed);
            foreach (int lowSystemId in lowSystemIds)
            {
                // Cancellation is checked once per system, before that system's deletes.
                if (task.IsCanceled)
                {
                    return (int)OneShotTaskResult.CANCELED;
                }
                // 低位装置のポイント情報作成
                if (SettingCreatePointsModel.CreatePointIdArray(lowSystemId) == null)
                {
                    // Only a null result from CreatePointIdArray matters here.
                    return (int)OneShotTaskResult.FAILURE;
                }
                // 低位装置のポイント情報削除
                string message;
                // The NonTransaction helpers run inside the transactions that DeleteLowSystems
                // opened.
                if (!SettingCreatePointsModel.DeleteLowSystemDataNonTransaction(out message, lowSystemId))
                {
                    return (int)OneShotTaskResult.FAILURE;
                }
                // 指定した下位システムの情報をcollection_infoから削除
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                    @"DELETE FROM  collection_info
                                                       WHERE low_system_id = ?", lowSystemId) < 0)
                {
                    // Only a negative count is a failure. Deleting zero rows is fine for a system
                    // with no data.
                    return (int)OneShotTaskResult.FAILURE;
                }
                // 指定した下位システムの直前値をlast_time_dataから削除
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                    @"DELETE FROM  last_time_data
                                                      WHERE low_system_id = ?", lowSystemId) < 0)
                {
                    return (int)OneShotTaskResult.FAILURE;
                }
                // 指定した下位システムのcollection_data_1minから削除
                if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                    @"DELETE FROM  collection_data_1min
                                                         WHERE low_system_id = ?", lowSystemId) < 0)
                {
                    return (int)OneShotTaskResult.FAILURE;
                }
                // 指定した下位システムのlowsystem_status_dataの状態値を全て0にする
                string status = string.Format("state_{0:D3}", lowSystemId);
                // The column name cannot be an SQL parameter, so it is built from the id padded to
                // three digits (system 7 gives state_007), and that column is set to '0' in every
                // row.
                string query = string.Format("UPDATE lowsystem_status_data SET {0} = '0'", status);
                if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(query) < 0)
                {
                    return (int)OneShotTaskResult.FAILURE;
                }
            }
            Console.WriteLine(sw.Elapsed);
            // 対象の下位システムで使用していた計測データを削除
            int deleteEventPointfResult = DeleteLowSystemDataNontransaction(lowSystemIds, task);
            // CANCELED or FAILURE from the collection-table deletes is passed on unchanged.
            if (deleteEventPointfResult != (int)OneShotTaskResult.SUCCESS)
            {
                return deleteEventPointfResult;
            }

            // 削除した下位システムが監視イベントポイントに使われていた場合は、代わりのポイントを選ぶ
            if (!SettingPointUtility.DeleteAndChangeErrorPoint(editGroupPointTable, pointIdList))
            {
                // Replaces event points that referred to the deleted points, using the rows
                // collected before the deletes.
                return (int)OneShotTaskResult.FAILURE;
            }
            // 削除した下位システムが各グループの監視点に登録していた場合は、設定フラグを0(未使用)にする
            if (!SettingGroupModel.RemovePointsNonTransaction(pointIdList.ToArray()))
            {
                // Group references to the deleted points are cleared last, once their data is
                // gone.
                return (int)OneShotTaskResult.FAILURE;
            }

            sw.Stop();
            Console.WriteLine($"下位システム削除経過時間:{sw.ElapsedMilliseconds}");

            return (int)OneShotTaskResult.SUCCESS;
        }

        /// <summary>
        /// 下位システムのポイントに関連するタイマデータ、30分区切りのトレンドを削除
        /// </summary>
        private static int DeleteLowSystemDataNontransaction(int[] lowSystemIds, OneShotTask task)
        {
            // For each system, deletes from CollectionTables entries 1 through 4 on the main
            // connection. Cancellation is checked before each table, and the caller rolls back
            // whatever was done.
            foreach (int lowSystemId in lowSystemIds)
            {
                // システムとその末端にある計測データを削除する
                for (int collectionType = 1; collectionType <= 4; collectionType++)
                {
                    if (task.IsCanceled)
                    {
                        return (int)OneShotTaskResult.CANCELED;
                    }

                    // The table name is formatted into the SQL because names cannot be parameters,
                    // while the id stays a parameter.
                    string deletequery =
                        string.Format(
                            @"DELETE FROM {0}
                                                            WHERE  low_system_id = ?",
                            CollectDataModel.CollectionTables[collectionType]);

                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(deletequery, lowSystemId) < 0)
                    {
                        return (int)OneShotTaskResult.FAILURE;
                    }
                }
            }
            return (int)OneShotTaskResult.SUCCESS;
        }
        #endregion

        #region 上位システム追加イベントからのポイント情報の登録
        /// <summary>
        /// 取込後のポイント情報の登録（DELETE　⇒　INSERT)
        /// </summary>
        public async Task<bool> RegistAfterPointData(int lowSystemId)
        {
            var task = new OneShotTask();

            // lowSystemId travels through the task's parameter array into
            // RegistAfterPointDataTask.
            int result = await task.Start(nameof(SettingLowSystemPointModel), RegistAfterPointDataTask, lowSystemId);

            if (result != (int)OneShotTaskResult.SUCCESS)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 取込後のポイント情報の登録（DELETE　⇒　INSERT)
        /// </summary>
        private int RegistAfterPointDataTask(OneShotTask task, object[] userParams)
        {
            // The first user parameter is the system id passed by RegistAfterPointData.
            int lowSystemId = (int)userParams[0];

            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                return (int)OneShotTaskResult.FAILURE;
            }

            // The delete and all inserts share one transaction, so a failed insert restores the
            // previous point list.
            if (!RegistAfterPointDataNonTransaction(lowSystemId))
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return (int)OneShotTaskResult.FAILURE;
            }

            if (!SQLiteDBAccess.SettingInstance.Commit())
            {
                return (int)OneShotTaskResult.FAILURE;
            }

            return (int)OneShotTaskResult.SUCCESS;
        }

        /// <summary>
        /// 取込後のポイント情報の登録（DELETE　⇒　INSERT)
        /// </summary>
        public bool RegistAfterPointDataNonTransaction(int lowSystemId)
        {
            // Reads the field directly. null means there is nothing to register and counts as
            // success, with no delete.
            if (_pointDataResult == null) return true;

            // A full replace: every stored point of the system is deleted and each result row is
            // inserted, so points missing from PointDataResult are gone afterwards.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(
                @"DELETE FROM point_info
                                                     WHERE   low_system_id = ?", lowSystemId) < 0)
            {
                return false;
            }

            foreach (DataRow row in _pointDataResult.Rows)
            {
                // The parameter is overwritten by each row's own low_system_id, so rows are
                // inserted under the id they carry, while the DELETE above used the argument.
                lowSystemId = Convert.ToInt32(row.Field<long>("low_system_id"));
                long pointId = row.Field<long>("point_id");
                string pointName = null;
                string pointUnit = null;
                long? pointType = null;
                long? decimalPoint = null;
                double? multiplier = null;
                long? columnPosition = null;
                long? dataType = null;

                // Result tables differ in columns by flow (the EcoServer CSV table has no
                // multiplier, column_position or data_type), so each optional column is read only
                // when present and otherwise stored as NULL.
                if (row.Table.Columns.Contains("point_name"))
                {
                    pointName = row.Field<string>("point_name");
                }

                if (row.Table.Columns.Contains("point_unit"))
                {
                    pointUnit = row.Field<string>("point_unit");
                }

                if (row.Table.Columns.Contains("point_type"))
                {
                    pointType = row.Field<long?>("point_type");
                }

                if (row.Table.Columns.Contains("decimal_point"))
                {
                    decimalPoint = row.Field<long?>("decimal_point");
                }

                if (row.Table.Columns.Contains("multiplier"))
                {
                    multiplier = row.Field<double?>("multiplier");
                }

                if (row.Table.Columns.Contains("column_position"))
                {
                    columnPosition = row.Field<long?>("column_position");
                }

                if (row.Table.Columns.Contains("data_type"))
                {
                    dataType = row.Field<long?>("data_type");
                }

                // Any count other than one inserted row stops the loop, and the caller rolls back.
                if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(
                    @"INSERT INTO point_info( low_system_id
                                                                    ,point_id
                                                                    ,point_name
                                                                    ,point_unit
                                                                    ,point_type
                                                                    ,decimal_point
                                                                    ,multiplier
                                                                    ,column_position
                                                                    ,data_type )
                                                    VALUES  (?,?,?,?,?,?,?,?,?)", lowSystemId, pointId, pointName, pointUnit, pointType, decimalPoint, multiplier, columnPosition, dataType) != 1)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region CSVから低位システム情報を取込
        /// <summary>
        /// 読込データを計測データの表を元にポイント情報に見せるための処理(EcoServer)
        /// </summary>
        private DataTable VisualizationDataTableForEcoServer(DataTable originalDataTable, bool isDemand, DataTable demandTable = null)
        {
            // 左からポイント番号、端末格納名称、端末型式番号、ポイント格納名称、ポイント単位
            // DBとデータ型が違うが不正な値の入力によるエラーは出てこないのでこのままで良い.見栄えどうにかしたい
            if (originalDataTable.Columns.Count <= 6)
            {
                // At least seven columns are needed: the five leading fields and at least two data
                // columns.
                return null;
            }

            // テンポラリ用の列名を変更
            originalDataTable.Columns[0].ColumnName = TEMP_COLUMN_NAME_ID;
            // Zero-based positions: 0 holds the point id, 3 the name, 4 the unit. Columns 1 and 2
            // keep their TempColumn names and are dropped later together with the data columns.
            originalDataTable.Columns[3].ColumnName = "point_name";
            originalDataTable.Columns[4].ColumnName = "point_unit";

            for (int i = 5; i < originalDataTable.Columns.Count; i++)
            {
                // Data columns are renamed to TempColumnData plus a four-digit index, so column 5
                // becomes TempColumnData0005. The shared TempColumn prefix lets
                // RemoveMeasureDataColumn remove them all.
                originalDataTable.Columns[i].ColumnName = string.Format("{0}{1:D4}", TEMP_COLUMN_NAME_DATA_PREFIX, i);
            }

            // One row whose id cell is not an integer rejects the whole file.
            if (!CreatePointIDByPointID(originalDataTable))
            {
                return null;
            }

            // Demand rows take unit and name from the template only when blank, take their type
            // from the template always, and are removed when the template lacks their id.
            if (isDemand)
            {
                CreatePointUnitDemand(originalDataTable, demandTable);
                CreatePointNameDemand(originalDataTable, demandTable);
                CreateDemandPointTypeByPointID(originalDataTable, demandTable);
            }
            else
            {
                // General rows have their name cut after the last ':' and their type looked up by
                // unit. A failed lookup query rejects the file.
                PickupPointNameInGroupName(originalDataTable);

                if (!CreatePointTypeByPointUnit(originalDataTable))
                {
                    return null;
                }
            }

            // Decimal digits are read from the measurement values, so this step must run before
            // RemoveMeasureDataColumn.
            CreateDecimalByData(originalDataTable);
            CreateLowSystemID(originalDataTable);

            RemoveMeasureDataColumn(originalDataTable);

            try
            {
                // Setting the key throws ArgumentException when two rows share a point_id, so a
                // file with duplicate ids is rejected.
                originalDataTable.PrimaryKey = new DataColumn[] { originalDataTable.Columns["point_id"] };
            }
            catch (System.ArgumentException)
            {
                // 主キー列に重複があった場合
                return null;
            }


            return originalDataTable;
        }

        /// <summary>
        /// 不要になった計測データの列を削除
        /// </summary>
        private void RemoveMeasureDataColumn(DataTable originalDataTable)
        {
            // Walks backwards so that a removal does not shift the columns still to visit. Every
            // name containing TempColumn goes, TempColumnID included.
            for (int i = originalDataTable.Columns.Count - 1; i >= 0; i--)
            {
                if (originalDataTable.Columns[i].ColumnName.Contains(TEMP_COLUMN_NAME_PREFIX))
                {
                    originalDataTable.Columns.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// ポイント番号を設定できないデータを除去した上でポイント番号と同じ値を点番号として転記する
        /// </summary>
        private bool CreatePointIDByPointID(DataTable originalDataTable)
        {
            originalDataTable.Columns.Add("point_id", typeof(long));

            for (int i = 0; i < originalDataTable.Rows.Count; i++)
            {
                int pointId;
                // Field<string> works because every CSV column is typed string. An empty or
                // non-numeric cell fails TryParse and rejects the file.
                if (int.TryParse(originalDataTable.Rows[i].Field<string>(TEMP_COLUMN_NAME_ID), out pointId))
                {
                    originalDataTable.Rows[i]["point_id"] = pointId;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 格納名称からグループ名称を除去し、ポイント名あるいはポイントだけを抽出する処理
        /// </summary>
        private void PickupPointNameInGroupName(DataTable originalDataTable)
        {
            for (int i = 0; i < originalDataTable.Rows.Count; i++)
            {
                // Keeps the text after the last ':', so 'Hall:Floor1:Meter' becomes 'Meter'. A
                // name without ':' is unchanged.
                string value = originalDataTable.Rows[i][3].ToString().Split(':').Last();
                originalDataTable.Rows[i][3] = value;
            }
        }

        /// <summary>
        /// デマンドポイントの名称を定義する
        /// </summary>
        private void CreatePointNameDemand(DataTable originalDataTable, DataTable demandTable)
        {
            foreach (DataRow row in originalDataTable.Rows)
            {
                // Column 3 is point_name after renaming. A blank name falls back to the template
                // name for the same id and stays blank when there is none.
                string name = row.Field<string>(3);

                if (string.IsNullOrEmpty(name))
                {
                    long id = row.Field<long>("point_id");

                    var arrayRows = demandTable.AsEnumerable().Where(r => r.Field<long>("point_id") == id).ToArray();
                    if (arrayRows.Length != 0)
                    {
                        name = arrayRows[0].Field<string>("point_name");
                    }
                }
                row[3] = name;
            }
        }

        /// <summary>
        /// デマンドポイントの単位を定義する
        /// </summary>
        private void CreatePointUnitDemand(DataTable originalDataTable, DataTable demandTable)
        {
            foreach (DataRow row in originalDataTable.Rows)
            {
                // Like the name step, a blank unit is filled from the template row with the same
                // id, and a unit already present is kept.
                if (string.IsNullOrEmpty(row.Field<string>("point_unit")))
                {
                    long id = row.Field<long>("point_id");

                    var arrayRows = demandTable.AsEnumerable().Where(r => r.Field<long>("point_id") == id).ToArray();
                    if (arrayRows.Length != 0)
                    {
                        row["point_unit"] = arrayRows[0].Field<string>("point_unit");
                    }
                }
            }
        }


        /// <summary>
        /// ポイント名称のテキスト部分からポイントタイプの判別
        /// </summary>
        private bool CreatePointTypeByPointUnit(DataTable originalDataTable)
        {
            originalDataTable.Columns.Add("point_type", typeof(long));

            // Only point_unit and point_type are used from this lookup.
            var pointTypeDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT point_unit
                                                      ,point_type
                                                      ,language
                                                      ,change_flag
                                                      ,rank
                                                FROM   point_unit_info");

            if (pointTypeDataTable == null)
            {
                return false;
            }

            for (int i = 0; i < originalDataTable.Rows.Count; i++)
            {
                string pointUnitData = originalDataTable.Rows[i]["point_unit"].ToString();
                // The match is exact and case-sensitive on the unit text. With several matches,
                // the first returned row wins.
                var matchPointType = (from DataRow row in pointTypeDataTable.AsEnumerable()
                                      where row.Field<string>("point_unit") == pointUnitData
                                      select row).ToArray();

                PointType pointTypeAsEnum;
                if (matchPointType.Length == 0)
                {
                    // Units that are not in the lookup table default to ANALOG.
                    pointTypeAsEnum = PointType.ANALOG;
                }
                else
                {
                    // Index 1 is point_type in the SELECT order above.
                    pointTypeAsEnum = (PointType)Convert.ToInt32(matchPointType[0][1]);
                }

                originalDataTable.Rows[i]["point_type"] = (int)pointTypeAsEnum;
            }

            return true;
        }

        /// <summary>
        /// デマンドポイントに対しポイント情報を作成する
        /// </summary>
        private void CreateDemandPointTypeByPointID(DataTable originalDataTable, DataTable demandTable)
        {
            DataColumn column = new DataColumn();
            column.ColumnName = "point_type";
            column.DataType = typeof(long);
            originalDataTable.Columns.Add(column);

            // Rows are collected and removed after the loop, because removing during foreach over
            // Rows would invalidate the enumeration.
            List<DataRow> removeRows = new List<DataRow>();
            foreach (DataRow row in originalDataTable.Rows)
            {
                long id = row.Field<long>("point_id");

                var arrayRows = demandTable.AsEnumerable().Where(r => r.Field<long>("point_id") == id).ToArray();
                if (arrayRows.Length == 0)
                {
                    removeRows.Add(row);
                    continue;
                }

                // The type always comes from the template, replacing nothing since the column was
                // just added.
                row["point_type"] = Convert.ToInt32(arrayRows[0].Field<long>("point_type"));
            }

            foreach (DataRow row in removeRows)
            {
                originalDataTable.Rows.Remove(row);
            }
        }

        /// <summary>
        /// 小数点桁数の作成
        /// </summary>
        private void CreateDecimalByData(DataTable originalDataTable)
        {
            DataColumn column = new DataColumn();
            column.ColumnName = "decimal_point";
            column.DataType = typeof(long);
            originalDataTable.Columns.Add(column);

            for (int i = 0; i < originalDataTable.Rows.Count; i++)
            {
                // 一番最初に見つけたデータを使用する
                string data = "";
                // Scans data columns left to right and stops at the first non-blank value. With
                // values '' and '12.345', the second column gives 3 digits.
                foreach (DataColumn item in originalDataTable.Columns)
                {
                    if (item.ColumnName.Contains(TEMP_COLUMN_NAME_DATA_PREFIX))
                    {
                        data = originalDataTable.Rows[i].Field<string>(item);
                        if (!string.IsNullOrWhiteSpace(data))
                        {
                            break;
                        }
                    }
                }

                // データなしならnull
                if (string.IsNullOrWhiteSpace(data))
                {
                    originalDataTable.Rows[i]["decimal_point"] = DBNull.Value;
                    continue;
                }

                // .なしならdecimal_point =0
                string[] splitData = data.Split('.');
                // A value with no '.', such as '120', gives 0 digits. For '1.2.3', only the part
                // after the first '.' counts.
                if (splitData.Length < 2)
                {
                    originalDataTable.Rows[i]["decimal_point"] = 0;
                    continue;
                }

                // 小数点以下のlengthを格納
                originalDataTable.Rows[i]["decimal_point"] = splitData[1].Length;
            }
        }

        /// <summary>
        /// CSVファイルを読み込んだDataTable
        /// </summary>
        private DataTable LoadCsvFileForEcoServer(string csvFilePath, string fileEncode, out string message)
        {
            // message starts as the format error, so every null return after opening carries a
            // message.
            message = Constant.SETTING_MSG_ERROR_FILE_FORMAT;

            DataTable resultDataTable = null;

            var inputFileByteEncode = EdgeApp.Common.AppUtils.FileEncodeToEncoding(fileEncode);
            TextFieldParser parser = null;

            try
            {
                // TextFieldParser handles quoted fields. Only an IOException while opening maps to
                // the read-error message.
                parser = new TextFieldParser(csvFilePath, inputFileByteEncode);
            }
            catch (System.IO.IOException)
            {
                message = Constant.SETTING_MSG_ERROR_FILE_READ;
                return null;
            }

            using (parser)
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                // Whitespace is kept, so the unit text must match point_unit_info exactly, spaces
                // included.
                parser.TrimWhiteSpace = false;
                try
                {
                    // The first record only sets the column count (TempColumn0, TempColumn1, and
                    // so on) and its text is discarded. The inner loop consumes the rest, so the
                    // outer loop runs once.
                    while (!parser.EndOfData)
                    {

                        if (parser.EndOfData) break;

                        resultDataTable = new DataTable();
                        DataColumn[] columns = new DataColumn[parser.ReadFields().Length];

                        for (int i = 0; i < columns.Length; i++)
                        {
                            string columnName = TEMP_COLUMN_NAME_PREFIX + i;
                            columns[i] = new DataColumn(columnName, typeof(string));
                        }

                        resultDataTable.Columns.AddRange(columns);

                        while (!parser.EndOfData)
                        {
                            string[] rowsString = parser.ReadFields();
                            DataRow row = resultDataTable.NewRow();
                            // A line with more fields than columns makes ItemArray throw
                            // ArgumentException, which is caught below. A shorter line leaves the
                            // remaining cells at their default.
                            row.ItemArray = rowsString;            // 一行読み込み
                            resultDataTable.Rows.Add(row);          // DataTableに取り込み
                        }
                    }
                }
                catch (ArgumentException e)
                {
                    ActionLogManagement.Instance.AddLog(
                        DateTime.Now,
                        Constant.LOG_ERROR_FILE_READ,
                        csvFilePath,
                        e.Message);

                    message = Constant.SETTING_MSG_ERROR_FILE_FORMAT;
                    return null;
                }
                catch (MalformedLineException e)
                {
                    // TextFieldParser raises MalformedLineException for a line it cannot parse,
                    // such as one with an unclosed quote.
                    ActionLogManagement.Instance.AddLog(
                        DateTime.Now,
                        Constant.LOG_ERROR_FILE_READ,
                        csvFilePath,
                        e.Message);

                    message = Constant.SETTING_MSG_ERROR_FILE_FORMAT;
                    return null;
                }
            }

            // An empty file returns null with the format-error message.
            return resultDataTable;
        }

        /// <summary>
        /// 読込データを元のDataTableの作り方から見栄えを変形させる処理（edgecross）
        /// </summary>
        private DataTable VisualizationDataTableForEdgecross(DataTable originalDataTable, out string format)
        {
            // 行数と列数を出て使用し配列の形を変更する
            DataTable swapDataTable = AppUtils.ReplaceDataTable(originalDataTable, false);
            // After the transpose, each column of the file is one row. null from the transpose
            // ends the import as a format error.
            if (swapDataTable == null)
            {
                format = null;
                return null;
            }

            // 2列未満なら意味はないので処理終了
            if (swapDataTable.Columns.Count < 2)
            {
                format = null;
                return null;
            }

            // The number of leading rows before the first point. It becomes 2 when row 1, column 0
            // reads INDEX.
            int deleteRowCount = 1;

            // 2行目がindexならタグ番号対応なし
            if (swapDataTable.Rows.Count > 1 && swapDataTable.Rows[1][0].Equals("INDEX"))
            {
                deleteRowCount = 2;
            }

            // データタイプは一時的に退避
            swapDataTable.Columns[1].ColumnName = "point_name";
            // After the transpose, column 0 holds each item's data-type text and column 1 its
            // name.
            swapDataTable.Columns[0].ColumnName = "data_type_str";

            // CreateColumnPositionはpoint_idを参照するため先に指定する必要がある
            CreateColumnPosition(swapDataTable, deleteRowCount);
            // point_id = column_position - offset. With offset 1, the row at index 1 gets position
            // 2 and id 1. With offset 2, index 2 gets position 3 and id 1.
            CreatePointIDByColumn(swapDataTable, deleteRowCount);

            // CreateDataTypeByDataTypeはpoint_idを参照して実装されているため先に指定する必要がある
            CreateDataTypeByDataType(swapDataTable, deleteRowCount);

            // A REAL type whose digit count cannot be read rejects the whole file.
            if (!CreateDecimalByDataType(swapDataTable, deleteRowCount))
            {
                format = null;
                return null;
            }

            // New points get ANALOG, no unit and no multiplier. CreateLowSystemID fills every row,
            // offset rows included, before those rows are removed.
            CreatePointType(swapDataTable, deleteRowCount);
            CreateMultiplier(swapDataTable, deleteRowCount);
            CreatePointUnit(swapDataTable, deleteRowCount);
            CreateLowSystemID(swapDataTable);

            // The date pattern comes from the first cell of the untransposed table, read before
            // the offset rows are removed.
            format = PickupDateFormatByDataType(originalDataTable);
            // Drops the data columns and then the offset rows, so only point rows remain under the
            // primary key set next.
            RemoveUnnecessaryColumnsEdgecross(swapDataTable, deleteRowCount);

            // DBから取得したポイント情報のDataTableと同一高位システム、同一ポイント番号でマージするためPrimaryKeyの設定が必要
            swapDataTable.PrimaryKey = new DataColumn[] { swapDataTable.Columns["point_id"] };

            return swapDataTable;
        }

        /// <summary>
        /// 不要になった計測データの列を削除（edgecross）
        /// </summary>
        private void RemoveUnnecessaryColumnsEdgecross(DataTable originalDataTable, int offsetRow)
        {
            // 計測データの行を削除する
            RemoveMeasureDataColumn(originalDataTable);

            // 作成の際に不足していた行を削除
            for (int i = offsetRow - 1; i >= 0; i--)
            {
                // Removes from the end of the offset block downward so the indices stay valid.
                // Offset 2 removes index 1, then index 0.
                originalDataTable.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// DataTypeを作成する(エクセルファイルからの取り込み時にフォーマットの文字列をDBデータに変換する)
        /// </summary>
        private void CreateDataTypeByDataType(DataTable originalDataTable, int offsetRow)
        {
            originalDataTable.Columns.Add("data_type", typeof(long));

            List<DataRow> removerows = new List<DataRow>();
            for (int i = offsetRow; i < originalDataTable.Rows.Count; i++)
            {
                DataRow row = originalDataTable.Rows[i];

                DataType data_type = ConvertDataTypeFromDBDataType(row.Field<string>("data_type_str"));

                // 64-bit integers, strings, dates, the INDEX item and unknown text are not kept as
                // points. Ids keep their column-based value, so removed rows leave gaps: ids 1 and
                // 3 if column 2 was a STRING.
                if (data_type == ConstDBData.DataType.LINT_DEC || data_type == ConstDBData.DataType.ULINT_DEC || data_type == ConstDBData.DataType.ULINT_HEX
                    || data_type == ConstDBData.DataType.STRING || data_type == ConstDBData.DataType.WSTRING || data_type == ConstDBData.DataType.DATETIME
                    || data_type == ConstDBData.DataType.INDEX || data_type == ConstDBData.DataType.INVALIDTYPE)
                {
                    removerows.Add(row);
                    continue;
                }

                originalDataTable.Rows[i]["data_type"] = (int)data_type;
            }

            // Removal is deferred to after the loop, because removing inside it would shift the
            // indices being walked.
            foreach (DataRow row in removerows)
            {
                originalDataTable.Rows.Remove(row);
            }
        }

        /// <summary>
        /// point_info_manualを元にDataTypeのstringデータ列を作成する
        /// </summary>
        private static void CreateDataTypeStr(DataTable dataTable)
        {
            // Every row gets the text form from DataTypeStrWithDataRow. The column serves both the
            // screen and the Edgecross export.
            dataTable.Columns.Add("data_type_str", typeof(string));
            foreach (DataRow row in dataTable.Rows)
            {
                row["data_type_str"] = DataTypeStrWithDataRow(row);
            }
        }

        /// <summary>
        /// 日付の書式を取得する
        /// </summary>
        private string PickupDateFormatByDataType(DataTable originalDataTable)
        {
            string resultFormat = null;
            // Reads cell [0][0] of the untransposed table. 'DATETIME[YYYY/MM/DD hh:mm]' yields
            // 'YYYY/MM/DD hh:mm', since the lazy group stops at the first ']'. Without a match the
            // result is null.
            string data_type = originalDataTable.Rows[0][0].ToString();

            Regex regex = new Regex("DATETIME\\[(?<dateTimeFormat>.+?)\\]");
            Match match = regex.Match(data_type);

            if (match.Success)
            {
                resultFormat = match.Groups["dateTimeFormat"].Value;
            }

            return resultFormat;
        }

        /// <summary>
        /// データタイプから小数点桁数を抽出する
        /// </summary>
        private bool CreateDecimalByDataType(DataTable originalDataTable, int offsetRow)
        {
            originalDataTable.Columns.Add("decimal_point", typeof(long));
            for (int i = offsetRow; i < originalDataTable.Rows.Count; i++)
            {
                // Non-REAL types give 0 digits. A REAL type with unreadable digits stops the loop
                // with false.
                string data_type_str = originalDataTable.Rows[i].Field<string>("data_type_str");
                int decimalvalue;

                if (!ConvertDecimalFromDataType(out decimalvalue, data_type_str))
                {
                    return false;
                }
                originalDataTable.Rows[i]["decimal_point"] = decimalvalue;
            }
            return true;
        }

        /// <summary>
        /// PointTypeを作成する
        /// </summary>
        private void CreatePointType(DataTable originalDataTable, int offsetRow)
        {
            DataColumn column = new DataColumn();
            column.ColumnName = "point_type";
            column.DataType = typeof(long);
            originalDataTable.Columns.Add(column);

            for (int i = offsetRow; i < originalDataTable.Rows.Count; i++)
            {
                // Only rows from the offset on get a type; the offset rows are removed later.
                originalDataTable.Rows[i]["point_type"] = PointType.ANALOG;
            }
        }

        /// <summary>
        /// LowSystemIDを作成する
        /// </summary>
        private void CreateLowSystemID(DataTable originalDataTable)
        {
            DataColumn column = new DataColumn();
            column.ColumnName = "low_system_id";
            column.DataType = typeof(long);
            originalDataTable.Columns.Add(column);

            // Every row, offset rows included, takes the current LowSystemID.
            for (int i = 0; i < originalDataTable.Rows.Count; i++)
            {
                originalDataTable.Rows[i]["low_system_id"] = LowSystemID;
            }
        }

        /// <summary>
        /// PointUnitを作成する
        /// </summary>
        private void CreatePointUnit(DataTable originalDataTable, int offsetRow)
        {
            DataColumn column = new DataColumn();
            column.ColumnName = "point_unit";
            // The column keeps the default string type, and the point rows are set to DBNull.
            originalDataTable.Columns.Add(column);

            for (int i = offsetRow; i < originalDataTable.Rows.Count; i++)
            {
                originalDataTable.Rows[i]["point_unit"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Multiplierを作成する
        /// </summary>
        private void CreateMultiplier(DataTable originalDataTable, int offsetRow)
        {
            DataColumn column = new DataColumn();
            column.ColumnName = "multiplier";
            column.DataType = typeof(double);
            originalDataTable.Columns.Add(column);

            for (int i = offsetRow; i < originalDataTable.Rows.Count; i++)
            {
                // Point rows start with no multiplier. The Excel import or the edit screen
                // supplies one later.
                originalDataTable.Rows[i]["multiplier"] = DBNull.Value;
            }
        }

        /// <summary>
        /// column_positionを作成する
        /// </summary>
        private void CreateColumnPosition(DataTable originalDataTable, int offsetRow)
        {
            DataColumn column = new DataColumn();
            column.ColumnName = "column_position";
            column.DataType = typeof(long);
            originalDataTable.Columns.Add(column);

            // i counts rows including the offset rows, so the first point row after one offset row
            // gets 2.
            for (int i = offsetRow; i < originalDataTable.Rows.Count; i++)
            {
                // DBの値として列位置は1origin
                originalDataTable.Rows[i]["column_position"] = i + 1;
            }
        }

        /// <summary>
        /// point_idを作成する（対象数値の列位置と同じ値として列を作成する）
        /// </summary>
        private void CreatePointIDByColumn(DataTable originalDataTable, int offsetRow)
        {
            DataColumn column = new DataColumn();
            column.ColumnName = "point_id";
            column.DataType = typeof(long);
            originalDataTable.Columns.Add(column);

            for (int i = offsetRow; i < originalDataTable.Rows.Count; i++)
            {
                // The subtraction makes the first point row id 1 whatever the offset.
                originalDataTable.Rows[i]["point_id"] = originalDataTable.Rows[i].Field<long>("column_position") - offsetRow;
            }
        }

        /// <summary>
        /// データタイプから小数点桁数を取得する（edgecross）
        /// </summary>
        private static bool ConvertDecimalFromDataType(out int decimalValue, string dataType)
        {
            Regex regexp = null;
            // Contains is used rather than StartsWith, so LREAL[DEC.n] also matches here and its n
            // is read the same way.
            if (dataType.Contains("REAL[DEC."))
            {
                regexp = new Regex("REAL\\[DEC\\.(?<decimalValue>.+?)\\]");
            }
            else if (dataType.Contains("REAL[EXP."))
            {
                regexp = new Regex("REAL\\[EXP\\.(?<decimalValue>.+?)\\]");
            }
            else
            {
                // Non-REAL types report 0 digits and succeed.
                decimalValue = 0;
                return true;
            }

            Match match = regexp.Match(dataType);
            if (!match.Success)
            {
                // 不正な文字列
                decimalValue = 0;
                return false;
            }
            // 'REAL[DEC.2]' gives 2. 'REAL[DEC.x]' matches the pattern, but TryParse fails, so the
            // result is false with 0.
            return int.TryParse(match.Groups["decimalValue"].Value, out decimalValue);
        }

        /// <summary>
        /// DBに取り込むデータへの変換（edgecross）
        /// </summary>
        /// <param name="dataType">DataType文字列表現</param>
        private static DataType ConvertDataTypeFromDBDataType(string dataType)
        {
            DataType result = ConstDBData.DataType.INVALIDTYPE;

            // Integer and hex forms need the exact text. REAL, LREAL, STRING, WSTRING and DATETIME
            // match by prefix, so any bracket contents are accepted. Because StartsWith is used,
            // LREAL text never lands in a REAL branch.
            if (dataType == "INDEX")
            {
                result = ConstDBData.DataType.INDEX;
            }
            else if (dataType == "BOOL[1;0]")
            {
                result = ConstDBData.DataType.BOOL;
            }
            else if (dataType == "INT[DEC.0]")
            {
                result = ConstDBData.DataType.INT_DEC;
            }
            else if (dataType == "UINT[DEC.0]")
            {
                result = ConstDBData.DataType.UINT_DEC;
            }
            else if (dataType == "DINT[DEC.0]")
            {
                result = ConstDBData.DataType.DINT_DEC;
            }
            else if (dataType == "UDINT[DEC.0]")
            {
                result = ConstDBData.DataType.UDINT_DEC;
            }
            else if (dataType == "LINT[DEC.0]")
            {
                result = ConstDBData.DataType.LINT_DEC;
            }
            else if (dataType == "ULINT[DEC.0]")
            {
                result = ConstDBData.DataType.ULINT_DEC;
            }
            else if (dataType == "UINT[HEX]")
            {
                result = ConstDBData.DataType.UINT_HEX;
            }
            else if (dataType == "UDINT[HEX]")
            {
                result = ConstDBData.DataType.UDINT_HEX;
            }
            else if (dataType == "ULINT[HEX]")
            {
                result = ConstDBData.DataType.ULINT_HEX;
            }
            else if (dataType.StartsWith("REAL[DEC"))
            {
                result = ConstDBData.DataType.REAL_DEC;
            }
            else if (dataType.StartsWith("REAL[EXP"))
            {
                result = ConstDBData.DataType.REAL_EXP;
            }
            else if (dataType.StartsWith("LREAL[DEC"))
            {
                result = ConstDBData.DataType.LREAL_DEC;
            }
            else if (dataType.StartsWith("LREAL[EXP"))
            {
                result = ConstDBData.DataType.LREAL_EXP;
            }
            else if (dataType.StartsWith("STRING["))
            {
                result = ConstDBData.DataType.STRING;
            }
            else if (dataType.StartsWith("WSTRING["))
            {
                result = ConstDBData.DataType.WSTRING;
            }
            else if (dataType.StartsWith("DATETIME["))
            {
                result = ConstDBData.DataType.DATETIME;
            }
            else
            {
                result = ConstDBData.DataType.INVALIDTYPE;
            }

            return result;
        }

        /// <summary>
        /// データベースからのデータタイプをDataGridの拡張されたDataType文字列にする
        /// </summary>
        public static string ConvertDBDataTypeToDataTypeStr(DataType dataType, int? decimalPoint)
        {
            string storeDataType;
            // The reverse direction, for display and export. REAL forms include the digits, so
            // (LREAL_EXP, 4) gives LREAL[EXP.4], and a null decimalPoint formats as empty, giving
            // REAL[DEC.].
            switch (dataType)
            {
                case ConstDBData.DataType.INDEX:
                    storeDataType = "INDEX";
                    break;

                case ConstDBData.DataType.BOOL:
                    storeDataType = "BOOL[1;0]";
                    break;

                case ConstDBData.DataType.INT_DEC:
                    storeDataType = "INT[DEC.0]";
                    break;

                case ConstDBData.DataType.UINT_DEC:
                    storeDataType = "UINT[DEC.0]";
                    break;

                case ConstDBData.DataType.DINT_DEC:
                    storeDataType = "DINT[DEC.0]";
                    break;

                case ConstDBData.DataType.UDINT_DEC:
                    storeDataType = "UDINT[DEC.0]";
                    break;

                case ConstDBData.DataType.LINT_DEC:
                    storeDataType = "LINT[DEC.0]";
                    break;

                case ConstDBData.DataType.ULINT_DEC:
                    storeDataType = "ULINT[DEC.0]";
                    break;

                case ConstDBData.DataType.UINT_HEX:
                    storeDataType = "UINT[HEX]";
                    break;

                case ConstDBData.DataType.UDINT_HEX:
                    storeDataType = "UDINT[HEX]";
                    break;

                case ConstDBData.DataType.ULINT_HEX:
                    storeDataType = "ULINT[HEX]";
                    break;

                case ConstDBData.DataType.REAL_DEC:
                    storeDataType = string.Format("REAL[DEC.{0}]", decimalPoint);
                    break;

                case ConstDBData.DataType.REAL_EXP:
                    storeDataType = string.Format("REAL[EXP.{0}]", decimalPoint);
                    break;

                case ConstDBData.DataType.LREAL_DEC:
                    storeDataType = string.Format("LREAL[DEC.{0}]", decimalPoint);
                    break;

                case ConstDBData.DataType.LREAL_EXP:
                    storeDataType = string.Format("LREAL[EXP.{0}]", decimalPoint);
                    break;

                case ConstDBData.DataType.STRING:
                    storeDataType = "STRING";
                    break;

                case ConstDBData.DataType.WSTRING:
                    storeDataType = "WSTRING";
                    break;

                case ConstDBData.DataType.DATETIME:
                    storeDataType = "DATETIME";
                    break;

                case ConstDBData.DataType.INVALIDTYPE:
                default:
                    storeDataType = "";
                    break;
            }

            return storeDataType;
        }

        /// <summary>
        /// CSVファイルを読み込んだDataTable（Edgecross用）
        /// </summary>
        private DataTable LoadCsvFileForEdgecross(string csvFilePath, string fileEncode, out string message)
        {
            message = Constant.SETTING_MSG_ERROR_FILE_FORMAT;

            var inputFileByteEncode = EdgeApp.Common.AppUtils.FileEncodeToEncoding(fileEncode);
            DataTable resultDataTable = null;
            TextFieldParser parser = null;

            try
            {
                parser = new TextFieldParser(csvFilePath, inputFileByteEncode);
            }
            catch (IOException)
            {
                message = Constant.SETTING_MSG_ERROR_FILE_READ;
                return null;
            }

            using (parser)
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = false;
                try
                {
                    while (!parser.EndOfData)
                    {
                        if (parser.EndOfData) break;
                        // The first line is read and discarded. The second line sets the column
                        // count and, unlike in the EcoServer reader, is kept as row 0.
                        parser.ReadFields();
                        // A file with only one line breaks out here and returns null.
                        if (parser.EndOfData) break;

                        resultDataTable = new DataTable();
                        string[] larr = parser.ReadFields();
                        DataColumn[] columns = new DataColumn[larr.Length];
                        for (int i = 0; i < columns.Length; i++)
                        {
                            string columnName = TEMP_COLUMN_NAME_PREFIX + i;
                            columns[i] = new DataColumn(columnName, typeof(string));
                        }

                        resultDataTable.Columns.AddRange(columns);
                        DataRow row0 = resultDataTable.NewRow();
                        row0.ItemArray = larr;
                        resultDataTable.Rows.Add(row0);

                        while (!parser.EndOfData)
                        {
                            string[] rowsString = parser.ReadFields();
                            DataRow row = resultDataTable.NewRow();
                            row.ItemArray = rowsString;            // 一行読み込み
                            resultDataTable.Rows.Add(row);          // DataTableに取り込み
                        }
                    }
                }
                catch (ArgumentException e)
                {
                    ActionLogManagement.Instance.AddLog(
                        DateTime.Now,
                        Constant.LOG_ERROR_FILE_READ,
                        csvFilePath,
                        e.Message);

                    message = Constant.SETTING_MSG_ERROR_FILE_FORMAT;
                    return null;
                }
                catch (MalformedLineException e)
                {
                    ActionLogManagement.Instance.AddLog(
                        DateTime.Now,
                        Constant.LOG_ERROR_FILE_READ,
                        csvFilePath,
                        e.Message);

                    message = Constant.SETTING_MSG_ERROR_FILE_FORMAT;
                    return null;
                }
            }

            return resultDataTable;
        }

        /// <summary>
        /// DateTimeの形式に日付及び時刻が含まれていることを調べる
        /// </summary>
        /// <param name="dateFormat">書式</param>
        private static bool CheckFormatContainDataTime(string dateFormat)
        {
            if (string.IsNullOrEmpty(dateFormat))
            {
                return false;
            }

            // Patterns longer than 32 characters are refused.
            if (dateFormat.Length > 32)
            {
                return false;
            }

            // Each match is a run of one letter repeated. Only exact runs count: 'YYYY/MM/DD
            // hh:mm' sets every flag, while 'YYY' or a single 'M' sets none.
            Regex regex = new Regex("(Y+|M+|D+|h+|m+)");
            Match match = regex.Match(dateFormat);
            bool y1 = false;
            bool y2 = false;
            bool m = false;
            bool d = false;
            bool h = false;
            bool i = false;
            while (match.Success)
            {
                if (match.Value == "YY") y1 = true;
                if (match.Value == "YYYY") y2 = true;
                if (match.Value == "MM") m = true;
                if (match.Value == "DD") d = true;
                if (match.Value == "hh") h = true;
                if (match.Value == "mm") i = true;
                match = match.NextMatch();
            }

            // YYYYはC#の書式に定義がないが含まれていても良いものとして判定しておく
            // C#のY指定は全て1つ以上のYが含まれていれば判定可能
            if ((y1 || y2) && m && d && h && i)
            {
                // Either year form satisfies the year requirement, and month, day, hour and minute
                // are all required.
                return true;
            }

            return false;
        }
        #endregion

        #region 共通メソッド
        /// <summary>
        /// IDとDataTypeの変換用にポイントIDをKeyにデータタイプをValueに格納したDictionary作成
        /// </summary>
        private static Dictionary<int, DataType> CreateDataTypeDictionary(DataTable edgecrossPointDataTable)
        {
            // ToDictionary throws on a repeated point_id, and Field<long> throws on a NULL
            // data_type. Every stored row of the system must therefore carry a unique id and a
            // data type.
            return edgecrossPointDataTable.AsEnumerable().ToDictionary(
                pointId => (int)pointId.Field<long>("point_id"),
                dataType => (DataType)dataType.Field<long>("data_type"));
        }

        /// <summary> 
        /// ページ離脱時にポイント情報を初期化する
        /// </summary> 
        private void ResetDataSourceTable()
        {
            // Clears all three tables but leaves the id arrays and the scalar properties as they
            // are.
            PointDataNowInDB = null;
            PointDataNew = null;
            PointDataResult = null;
        }
        #endregion
    }
}
