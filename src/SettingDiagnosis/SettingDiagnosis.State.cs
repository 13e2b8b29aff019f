/*
 * Holds the state of the setting-diagnosis user control: tooltip image file names, an upper bound
 * for holiday production counts, point-id codes, break-time grid column names, and fields for the
 * selected line, its display-time snapshot, its point identifiers and its tree data. The fields
 * are instance state shared across the class's partial declarations, so every part reads and
 * writes the same values.
 */
using System.Data;

namespace EdgeApp.SettingDiagnosis
{
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        #region ツールチップ画像ファイル名
        /// <summary>
        /// Each constant is a file name only, with no folder, so the code that loads a tooltip
        /// image must supply the location.
        /// </summary>
        private const string TOOLTIP_ADDINFO_IMAGE_FILENAME = "B2_add_info.png";
        private const string TOOLTIPBREAK_TIME_IMAGE_FILENAME = "B1_break_time.png";
        private const string TOOLTIP_PRODUCT_POINT_IMAGE_FILENAME = "B1_product_point.png";
        private const string TOOLTIP_UTILITY_POINT_IMAGE_FILENAME = "B1_utility_point.png";
        private const string TOOLTIP_TAKE_TIME_IMAGE_FILENAME = "B1_takt_time.png";
        private const string TOOLTIP_PRODUCTIONMASKTIME_AFTER_MINUTS_IMAGE_FILENAME = "B1_startup_mask_time.png";
        private const string TOOLTIP_PRODUCTIONMASKTIME_BEFORE_MINUTS_IMAGE_FILENAME = "B1_shutdown_mask_time.png";
        private const string TOOLTIP_PRODUCTION_COUNT_TIME_MINUTS_IMAGE_FILENAME = "B1_shift_time.png";
        private const string TOOLTIP_EQUIPMENT_STOP_1MINUTE_THRESHOLD_IMAGE_FILENAME = "B1_energy_threshold.png";
        private const string TOOLTIP_UTILITY_ENERGY_1MINUTS_ENE_THRESHOLD_IMAGE_FILENAME = "B1_utility_threshold.png";
        private const string TOOLTIP_NO_OPERATIONDAY_THRESHOLD_IMAGE_FILENAME = "B1_holiday_product_num.png";
        private const string TOOLTIP_EQUIPMENT_SHUTDOWN_1MINUTS_RANGE_IMAGE_FILENAME = "B1_energy_threshold_range.png";
        private const string TOOLTIP_UTILITY_ENERGY_1MINUTS_RANGE_IMAGE_FILENAME = "B1_utility_threshold_range.png";
        private const string TOOLTIP_NO_OPERATIONDAY_THRESHOLD_RANGE_IMAGE_FILENAME = "B1_holiday_product_num_range.png";
        #endregion

        /// <summary>休日稼働の生産台数の上限（入力マスク 12 桁）</summary>
        private const double HOLIDAY_PRDC_NUM_MAX = 999999999999d;

        /// <summary>line_point_info.point_id</summary>
        private enum EnmPntId
        {
            /// <summary>
            /// Every member has an explicit value, and the numbers jump from 6 to 10. A member's
            /// position in the list is therefore not its id, so a point_id converts to this enum
            /// only through these exact values.
            /// </summary>
            fromPowerTime = 1, fromPrdctTime = 2, fromSubPowerTime = 3, fromSubPrdctTime = 4, perEne = 5, perUsage = 6,
            prdctNum = 10, utilProdct = 11, fromBreakPowerTime = 12, fromSubBreakPowerTime = 13,
            fromTimeZonePwr = 14, fromSubTimeZonePwr = 15, fromTimeZonePwr2 = 16, fromSubTimeZonePwr2 = 17,
            fromTimeZonePwr3 = 18, fromSubTimeZonePwr3 = 19
        }

        /// <summary>休止時間グリッドの列名</summary>
        private static class DataColumnDefines
        {
            /// <summary>
            /// Shared constants give every reference to the break-time start and end columns the
            /// same spelling.
            /// </summary>
            public const string SYM_BREAKTIMESTART = "break_start_time";
            public const string SYM_BREAKTIMEEND = "break_end_time";
        }

        /// <summary>ライン削除タスクの状態（2: 実行中、終了後は結果コード）</summary>
        private int LineDeleteState;
        /// <summary>休止時間の最大数</summary>
        private int MaxBreakTime;

        #region 選択中ラインの情報
        /// <summary>
        /// The line id, the line name and the grid row handle are kept together, so they all
        /// describe the same focused row.
        /// </summary>
        private string _gridViewCurrentFocusLineId;
        private string _gridViewCurrentFocusLineName;
        private int _gridViewCurrentFocusRowHandle;
        /// <summary>休止時間グリッドの表示時点の内容（変更判定用）</summary>
        private DataTable _gridviewPeriodSource;
        #endregion

        #region 変更判定用の表示時点の値
        /// <summary>
        /// Enable states are captured next to the text and check values, so a change that only
        /// enables or disables a control is also recorded in the snapshot.
        /// </summary>
        private string _lineNameText;
        private string _energyPointTxt;
        private string _productionPointTxt;
        private string _utilDes;
        private string _taktTime;
        private string _startupMaskTime;
        private string _shutDownMaskTime;
        private string _shiftTime;
        private string _eneThsh;
        private string _eneThshValue;
        private string _utilThsh;
        private string _utilThshValue;
        private string _holidayPrdctNum;
        private string _startupDateEdit;
        private string _shutdownDateEdit;
        private bool _productNumExistCheckEditChecked;
        private bool _productNumNoneExistCheckEditChecked;
        private bool _productionPointTextEnable;
        private bool _startupDateEditEnable;
        private bool _shutdownDateEditEnable;
        private bool _syncDiagnosisTimeButtonEnable;
        #endregion

        #region ポイント情報
        /// <summary>
        /// The energy, production and utility points each keep their own id and low-system id, so
        /// the three kinds are tracked separately.
        /// </summary>
        private string _eneId;
        private string _lowSystemId;
        private string _pId;
        private string _plowSystemId;
        private string _pSetting;
        private string _utilId;
        private string _utilLowSystemId;
        private string _energyPointItem;
        /// <summary>
        /// Being nullable, this can hold "no value" as distinct from zero.
        /// </summary>
        private int? _energyNum;
        private string _produceNumItem;
        private string _validitem;
        #endregion

        #region 計測ポイントツリー
        /// <summary>
        /// A point tree model and a group tree model are held next to a DataTable source for the
        /// low-system tree.
        /// </summary>
        private EdgeApp.Models.PointTreeModel _treeModel;
        private EdgeApp.Models.GroupTreeModel _groupTreeModel;
        private DataTable _lowSystemTreeDataSource;
        #endregion
    }
}
