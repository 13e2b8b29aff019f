/*
 * Computes derived point values for one period. ArithmeticCompute first loads the operation point
 * definitions from the settings SQLite database. It does this only once per instance, caching the
 * table and row list. While loading, it builds _pointInfoMap, which maps each computed point ID to
 * the points referenced in its expression. It then dispatches on _computeSpan to the minute, day,
 * month or year routine. Callers set the span, start/end times, point data and task info through
 * the setters before calling ArithmeticCompute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using static EdgeApp.Main.Scheduler;
using EdgeApp.Models;

namespace EdgeApp
{
    /// <summary>
    /// 演算機能クラス
    /// </summary>
    public partial class Compute
    {
        private int InsertCount;

        /// <summary>
        /// 演算判定の基準時間
        /// </summary>
        private ComputeDataSpan _computeSpan;

        /// <summary>
        /// 演算判定の基準時間(showFormから受ける値)
        /// </summary>
        public ComputeDataSpan ComputeSpan { set { _computeSpan = value; } }

        /// <summary>
        /// 演算開始時間
        /// </summary>
        private DateTime _computeStartDateTime;

        /// <summary>
        /// 演算開始時間(CornerManagerから受ける値)
        /// </summary>
        public DateTime ComputeStartDateTime { set { _computeStartDateTime = value; } }

        /// <summary>
        /// 演算終了時間
        /// </summary>
        private DateTime _computeEndDateTime;

        /// <summary>
        /// 演算終了時間(CornerManagerから受ける値)
        /// </summary>
        public DateTime ComputeEndDateTime { set { _computeEndDateTime = value; } }

        /// <summary>
        /// 計測点
        /// </summary>
        private DataTable _operationInfoTable;

        /// <summary>
        /// 計測点情報
        /// </summary>
        private List<DataRow> _operationInfoList;

        /// <summary>
        /// 属性
        /// </summary>
        private DataTable _referenceDataTable;

        /// <summary>
        /// 属性リスト
        /// </summary>
        private List<DataRow> _referenceDataList;

        /// <summary>
        /// 演算式に含まれる計測点を辞書配列に配置させる
        /// キー値は計測点ID(int)
        /// 値は計測点情報のリスト(PointInfo)
        /// </summary>
        private Dictionary<int, List<PointInfo>> _pointInfoMap;

        private double _resultValue;

        /// <summary>
        /// Overwritten for each row while the map is built, so after loading it holds the last
        /// row's point ID.
        /// </summary>
        private int _pointID;

        /// <summary>
        /// Like _pointID, this holds the expression of the row currently being parsed, and the last
        /// one afterwards.
        /// </summary>
        private string _expressions;

        /// <summary>
        /// 小数点以下の桁数
        /// </summary>
        private int _decimalPoint;

        /// <summary>
        /// 日付時刻型
        /// </summary>
        private String _timeFormat;

        /// <summary>
        /// computeformから受け取る計算データテーブル
        /// </summary>
        private DataTable _pointData;

        /// <summary>
        /// computeformから受け取る計算データテーブル
        /// </summary>
        public DataTable PointData { set => _pointData = value; }

        private TaskInfo _taskInfo;

        public TaskInfo TaskInfo { set => _taskInfo = value; }

        /// <summary>
        /// Returns false if loading fails or the chosen span routine fails. A span matching none of
        /// the four branches runs no computation and still returns true.
        /// </summary>
        public bool ArithmeticCompute()
        {
            // Loading must come first so that _pointInfoMap and the operation rows exist for the
            // span routines.
            if (!this.GetDatabaseOperationInfo())
            {
                return false;
            }

            // 演算周期判定
            // 分演算
            if (_computeSpan == ComputeDataSpan.SPAN_MINUTE)
            {
                if (!this.ComputeMinute())
                {
                    return false;
                }
            }
            // 日演算
            else if (_computeSpan == ComputeDataSpan.SPAN_DAY)
            {
                if (!this.ComputeDay())
                {
                    return false;
                }
            }
            // 月演算
            else if (_computeSpan == ComputeDataSpan.SPAN_MONTH)
            {
                if (!this.ComputeMonth())
                {
                    return false;
                }
            }
            // 年演算
            else if (_computeSpan == ComputeDataSpan.SPAN_YEAR)
            {
                if (!this.ComputeYear())
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// DBから演算計測点を取得する
        /// </summary>
        /// <returns>取得できた場合true</returns>
        private bool GetDatabaseOperationInfo()
        {
            //Computeだけ使う場合、_operationInfoTable,_operationInfoListが入らないため
            if (this._operationInfoTable != null && this._operationInfoList != null)
            {
                // Only when both the table and the list are already set is the query skipped, so
                // repeated calls reuse the first load.
                return true;
            }

            // Restart zeroes the shared stopwatch sw and starts timing this load.
            sw.Restart();
            Console.WriteLine("■■■データベース（演算計測点情報）取得 開始 | （" + DateTime.Now + "）");

            // Rows come back ordered by point_id. Column 0 (point_id) and column 4 (operation) are
            // read by position below, so the select order matters.
            _operationInfoTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
            @"SELECT point_id
                    ,point_name
                    ,point_unit
                    ,point_type
                    ,operation
                    ,decimal_point
                    ,1002 AS low_system_id 
            FROM     operation_point_info
            ORDER BY  point_id");

            // A null table is treated as a failed query; nothing is cached, so the next call
            // queries again.
            if (_operationInfoTable == null)
            {
                return false;
            }

            _operationInfoList = _operationInfoTable.AsEnumerable().ToList();

            //演算情報からポイントIDの正規表現での切り出し
            //辞書配列作成のためアロケーション
            _pointInfoMap = new Dictionary<int, List<PointInfo>>();

            //計測点情報をイテレート
            foreach (var row in _operationInfoList)
            {
                // SQLite integers arrive as long. Convert.ToInt32 narrows the value and throws
                // OverflowException outside the int range.
                _pointID = Convert.ToInt32(row.Field<long>(0));
                _expressions = row.Field<string>(4);
                var points = new List<string>();

                // Matches bracketed tokens of three uppercase letters or digits, an underscore and
                // four digits. For example, "[AB1_0001]*2+[XYZ_0002]" yields two matches.
                Regex r = new Regex(@"\[[A-Z0-9]{3}_[0-9]{4}\]");

                for (var m = r.Match(_expressions); m.Success; m = m.NextMatch())
                {
                    // Strips the brackets, so "[AB1_0001]" becomes "AB1_0001". A token repeated in
                    // the expression is added once per occurrence.
                    var value = m.Value.Trim('[', ']');
                    points.Add(value);
                }

                // Dictionary.Add throws ArgumentException if two rows share a point_id. An
                // expression with no tokens still gets an entry, built from an empty array.
                _pointInfoMap.Add(_pointID, PointInfo.CreatePoints(points.ToArray()));
            }

            sw.Stop();
            Console.WriteLine("■■■データベース（演算計測点情報）取得 終了 | （" + DateTime.Now + "） | 経過時間："
                + sw.ElapsedMilliseconds + "ミリ秒 | 取得件数："
                + _operationInfoTable.Rows.Count + "件");
            // Reset leaves sw stopped at zero after the elapsed time and row count have been
            // logged.
            sw.Reset();

            return true;
        }
    }
}
