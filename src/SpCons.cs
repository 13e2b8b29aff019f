/*
 * Computes specific consumption for one calculation span. Callers set the span, the time range,
 * point data and task info through write-only properties, then call CalculationSpCons. That method
 * loads the spcons point settings from the SQLite settings database and keeps them in fields for
 * later calls. It then runs the minute, day, month or year calculation that matches the span, and
 * any step that fails makes it return false.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using static EdgeApp.Main.Scheduler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;

namespace EdgeApp
{
    public partial class SpCons
    {
        #region _PRIVATE_MEMBER_VARIABLES
        private int InsertCount;
        private CalculationDataSpan _calculationSpan;
        private DateTime _calculationStartDateTime;
        private DateTime _calculationEndDateTime;
        /// <summary>
        /// Raw result of the settings query. Together with _spConsInfoList it is loaded once,
        /// because GetDatabaseSpConsInfo skips the query when both are non-null.
        /// </summary>
        private DataTable _spConsInfoTable;
        private List<DataRow> _spConsInfoList;
        private DataTable _referenceDataTable;
        private List<DataRow> _referenceDataList;
        private double _resultValue;
        private int _pointID;
        private int _energyLowSystemID;
        private int _energyPointID;
        private int _productionLowSystemID;
        private int _productionPointID;
        private int _decimalPoint;
        private string _timeFormat;
        private DataTable _pointData;
        private TaskInfo _taskInfo;
        #endregion

        #region _PRIVATE_PROPERTY
        /// <summary>
        /// These setters are write-only. The values must be assigned before CalculationSpCons runs,
        /// because that method reads the stored fields directly.
        /// </summary>
        public CalculationDataSpan CalculationSpan
        {
            set
            {
                _calculationSpan = value;
            }
        }

        public DateTime CalculationStartDateTime
        {
            set
            {
                _calculationStartDateTime = value;
            }
        }

        public DateTime CalculationEndDateTime
        {
            set
            {
                _calculationEndDateTime = value;
            }
        }

        public DataTable PointData
        {
            set
            {
                _pointData = value;
            }
        }

        public TaskInfo TaskInfo
        {
            set
            {
                _taskInfo = value;
            }
        }
        #endregion

        /// <summary>
        /// 비생산 에너지 계산
        /// </summary>
        public bool CalculationSpCons()
        {
            if (!GetDatabaseSpConsInfo())
            {
                return false;
            }

            // A span other than the four handled values matches no branch, so the method returns
            // true without calculating anything.
            if (_calculationSpan == CalculationDataSpan.SPAN_MINUTE)
            {
                if (!CalculationMinute())
                {
                    return false;
                }
            }
            else if (_calculationSpan == CalculationDataSpan.SPAN_DAY)
            {
                if (!CalculationDay())
                {
                    return false;
                }
            }

            else if (_calculationSpan == CalculationDataSpan.SPAN_MONTH)
            {
                if (!CalculationMonth())
                {
                    return false;
                }
            }
            else if (_calculationSpan == CalculationDataSpan.SPAN_YEAR)
            {
                if (!CalculationYear())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Database : Specific Consumption (비생산 에너지, 비생산 에너지 대상 정보) 조회
        /// </summary>
        private bool GetDatabaseSpConsInfo()
        {
            // Rows from an earlier successful load are reused, so edits made to spcons_point_info
            // after that load are not seen by this instance.
            if (_spConsInfoTable != null && _spConsInfoList != null)
            {
                return true;
            }

            sw.Start();
            // Rows come back ordered by point_id. Each row carries the same constant low_system_id
            // column next to the point's energy and production point references and its
            // decimal_point setting.
            _spConsInfoTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                "SELECT point_id\r\n" +
                "                                                        ,point_name\r\n" +
                "                                                        ,point_unit\r\n" +
                "                                                        ,energy_point_lsid\r\n" +
                "                                                        ,energy_point\r\n" +
                "                                                        ,production_point_lsid\r\n" +
                "                                                        ,production_point\r\n" +
                "                                                        ,decimal_point\r\n" +
                "                                                        ,1003 AS low_system_id \r\n" +
                "                                                  FROM     spcons_point_info\r\n" +
                "                                                  ORDER BY point_id");

            // A null table fails the check at the top of this method, so the next call runs the
            // query again instead of reusing an empty result.
            if (_spConsInfoTable == null)
            {
                return false;
            }

            // The row references are placed in a list so that later code can index them without
            // enumerating the table again.
            _spConsInfoList = _spConsInfoTable.AsEnumerable().ToList();
            sw.Stop();

            return true;
        }
    }
}
