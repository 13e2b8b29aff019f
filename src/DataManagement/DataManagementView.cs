using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Nodes;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;

namespace EdgeApp.DataManagement
{
    /// <summary>
    /// データ管理ビュークラス。
    /// </summary>
    public partial class DataManagementView : XtraUserControl
    {
        /* ---------------- 定数 ---------------- */
        /// <summary>
        /// 一括取得対象の最大日数。
        /// </summary>
        public const int COLLECT_DAYS_LIMIT = 62;

        /// <summary>
        /// 一括取得対象の最大ファイル数。
        /// </summary>
        public const int COLLECT_FILE_LIMIT = 1488;

        /// <summary>
        /// グラフ最大点数。
        /// </summary>
        public const int MAX_POINT_NUM = 256;

        /// <summary>
        /// @~の最大日数。
        /// </summary>
		public const int MANUAL_MAXDAYS = 31;

        /// <summary>
        /// 警報タイマ周期[day]
        /// </summary>
        public const int ALERT_TERM = MANUAL_MAXDAYS;

        /// <summary>
        /// @~の最大分数。
        /// </summary>
		public const int MANUAL_MAXMINUTES = 44639;

        /// <summary>
        /// 上限値扱いの値
        /// </summary>
        public const double POSITIVE_OVERFLOW_VALUE = 999999999999.999;

        /// <summary>
        /// 下限値扱いの値
        /// </summary>
        public const double NEGATIVE_OVERFLOW_VALUE = -999999999999.999;


        /* ---------------- 定数/DataGrid列名 ---------------- */
        /// <summary>
        /// チェックボックス列名。
        /// </summary>
        private const string CHECKBOX_COLUMN_NAME = "check";
        /// <summary>
        /// 日時列名。
        /// </summary>
        private const String CSV_COLUMN_DATETIME = "DateTime";

        /* ---------------- 定数/SaveDialogFilter ---------------- */
        /// <summary>
        /// SaveDialog用filter(csv)
        /// </summary>
        private const String SAVEDIALOG_CSV_FILTER = "(*.csv)|*.csv";

        /// <summary>
        /// SaveDialog用filter(xlsx)
        /// </summary>
        private const String SAVEDIALOG_XLSX_FILTER = "(*.xlsx)|*.xlsx";

        /* ---------------- 定数/MANUALモード ---------------- */
        /// <summary>
        /// 1秒あたりのプログレスバー更新数値
        /// </summary>
        private const int MANUAL_PROGRESSVALUE_PERSECOND = 100;

        /* ---------------- 定数/Layout初期値 ---------------- */
        /// <summary>
        /// layoutControl項目「point_tree」の初期値(X=340)
        /// </summary>
        private const int DEFAULT_SPLITTER_LOCATION_X = 340;

        /// <summary>
        /// 時間edit項目の表示幅
        /// </summary>
        private const int DEFAULT_TIME_EDIT_WIDTH = 140;

        /// <summary>
        /// ~ラベル項目の表示幅。
        /// </summary>
        private const int DEFAULT_TILDE_WIDTH = 22;

        /* ---------------- メンバ変数 ---------------- */
        /// <summary>
        /// ポイントツリークラスオブジェクト。
        /// </summary>
        private PointTreeModel _pointTreeModel = new PointTreeModel();

        /// <summary>
        /// グループツリークラスオブジェクト。
        /// </summary>
        private GroupTreeModel _groupTreeModel = new GroupTreeModel();

        /// <summary>
        /// データ収集クラスオブジェクト。
        /// </summary>
        private CollectDataModel _collectDataModel = new CollectDataModel();

        /// <summary>
        /// ポイントリスト。
        /// </summary>
        private List<PointInfo> _selectedPointList = new List<PointInfo>();

        /// <summary>
        /// programloweringsystem情報
        /// </summary>
        private DataTable _lowSystemDataTable;

        /// <summary>
        /// データ出力設定モデル。
        /// </summary>
        private DataSettingModel _dataSettingModel;

        /// <summary>
        /// 低位系イベント終了日時記憶(key=low_system_id)
        /// </summary>
        private Dictionary<int, DateTime> _lastCollectionDates = new Dictionary<int, DateTime>();

        /// <summary>
        /// 低位系イベント終了日時記憶(key=low_system_id)
        /// </summary>
        private Dictionary<int, DateTime> _lastCollectionDemandDates = new Dictionary<int, DateTime>();

        /// <summary>
        /// 低位系イベントファイルパス記憶(key=low_system_id)
        /// </summary>
        private Dictionary<int, string> _lastCollectionFiles = new Dictionary<int, string>();

        /// <summary>
        /// データ取得で使用/参照するファイル情報
        /// </summary>
        private DataFileModel _dataFileModel = new DataFileModel();

        /// <summary>
        /// タスク排他用ロックオブジェクト。
        /// </summary>
        private readonly object _taskLockObject = new object();

        /// <summary>
        /// 自動データ取得で取得対象のテーブルタイプ。
        /// </summary>
        private CollectDataModel.PeriodType[] _collectTableType =
        {
            CollectDataModel.PeriodType.TIME,
            CollectDataModel.PeriodType.DAY,
            CollectDataModel.PeriodType.MONTH,
            CollectDataModel.PeriodType.YEAR,
        };

        /// <summary>
        /// 監視対象テーブル（＋カラム）
        /// </summary>
        private string[] _monitoringTables =
        {
            "system_info",
            "point_info",
            "manual_point_info",
            "spcons_point_info",
            "timezone_point_info",
            "operation_point_info",
            "point_group_member"
        };

        /// <summary>
        /// AIモニター監視対象テーブル
        /// </summary>
        private string[] _monitoringTablesAI =
        {
            "line_info",
            "line_point_info"
        };

        /// <summary>
        /// 保存済み設定件数
        /// </summary>
        private int _dataCount;

        /// <summary>
        /// ボタン/collect_file_btnの押下状態。
        /// </summary>
		private int _fileCollectResult;

        /// <summary>
        /// スレッド処理結果/manual時の取得状態
        /// </summary>
        private int _manualCollectResult;

        /// <summary>
        /// manual取得の状態
        /// </summary>
        private int _manualCollectState;

        /// <summary>
        /// プログレスバー表示モード
        /// </summary>
        private int _progressMode;

        /// <summary>
        /// manual演算/取得の状態
        /// </summary>
        private int _manualComputeState;

        /// <summary>
        /// manual取得の１ステップ上限値記憶
        /// </summary>
        private int _maxValuePerStep;

        /// <summary>
        /// manual取得の１ステップ最大値の比率
        /// </summary>
        private int _curValuePerStep;

        /// <summary>
        /// manual取得の状態通知値
        /// </summary>
        private int _reportedCurrentValue;

        /// <summary>
        /// manual編集データ登録状態
        /// </summary>
        private int _manualEditDataRegistrationState;

        #region コントロール
        /// <summary>
        /// Designer-owned container for the components below; the controls themselves are created
        /// in InitializeComponent, so none of them may be touched before that call in the
        /// constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonFileGroup;
        private DevExpress.XtraBars.BarButtonItem barButtonImport;
        private DevExpress.XtraBars.BarButtonItem barButtonExport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonDataGroup;
        /// <summary>
        /// The Checked state of barCheckExtraction and barCheckManualEdit decides which redisplay
        /// the table-change handler runs after it removes deleted points from the extraction grid.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckExtraction;
        private DevExpress.XtraBars.BarCheckItem barCheckManualEdit;
        private DevExpress.XtraBars.BarCheckItem barCheckCollection;
        private DevExpress.XtraLayout.LayoutControl collectionLayoutControl;
        private DevExpress.XtraEditors.SimpleButton collectionButton;
        private DevExpress.XtraEditors.DateEdit collectionStartDateEdit;
        private DevExpress.XtraEditors.DateEdit collectionEndDateEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup collectionPeriodLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem collectionStartTimePeriodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem collectionEndTimePeriodLayoutControlItem;
        private DevExpress.XtraLayout.SplitterItem collectionSplitterItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup collectionLowsytemGridLayoutGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.LabelControl collectionNamisenLabel;
        private DevExpress.XtraLayout.LayoutControlItem collectionTildeLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl collectionEndTimeLabel;
        private DevExpress.XtraEditors.LabelControl collectionStartTimeLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton collectionDataCollectButton;
        private DevExpress.XtraLayout.LayoutControlItem collectionStartButtonLayoutItem;
        private DevExpress.XtraLayout.LayoutControl extractionLayoutControl;
        private DevExpress.XtraEditors.SimpleButton multiFunctionButton;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlGroup extractionPointTreeLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.SplitterItem extractionSplitterItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        /// <summary>
        /// The period and file check edits choose how collection is specified; while
        /// collectionByFileCheckEdit is checked, the change handler checks whether the file grids
        /// still belong to a low system that exists.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit collectionByPeriodCheckEdit;
        private DevExpress.XtraEditors.CheckEdit collectionByFileCheckEdit;
        private DevExpress.XtraLayout.LayoutControlGroup collectionMethodLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonSettinNew;
        private DevExpress.XtraBars.BarButtonItem barButtonSettingDelete;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonSettingGroup;
        private DevExpress.XtraBars.BarButtonItem barButtonSettingOpen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.DateEdit extractionStartDateEdit;
        private DevExpress.XtraEditors.DateEdit extractionEndDateEdit;
        private DevExpress.XtraEditors.LabelControl extractionNamisenLabel;
        private DevExpress.XtraEditors.LabelControl extractionStartTimeLabel;
        private DevExpress.XtraEditors.LabelControl extractionEndTimeLabel;
        private DevExpress.XtraLayout.LayoutControlGroup extractionPeriodLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem startTimePeriodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem endTimePeriodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem tildeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlGroup extractionIntervalLayoutGroup;
        private DevExpress.XtraEditors.ComboBoxEdit extractionIntervalComboBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.ComboBoxEdit pointTreeDataComboBox;
        private DevExpress.XtraLayout.LayoutControlItem pointTreeDataComboLayoutItem;
        private EdgeApp.Common.CustomTreeList extractionPointTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn typeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn unitColumn;
        private DevExpress.XtraLayout.LayoutControlItem extractionPoint;
        private DevExpress.XtraEditors.SimpleButton dataOutputButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem dataOutputButtonLayout;
        private DevExpress.XtraBars.BarSubItem barSubSave;
        private DevExpress.XtraBars.BarButtonItem barButtonSave;
        private DevExpress.XtraBars.BarButtonItem barButtonSaveAs;
        private DevExpress.XtraBars.BarCheckItem barCheckCalculation;
        /// <summary>
        /// This grid is shared by extraction and manual edit: its DataTable has a "date_time"
        /// column plus one column per selected point, and the change handler redisplays it with
        /// either UpdateExtractionDataGrid or UpdateGridViewToEdit.
        /// </summary>
        private DevExpress.XtraGrid.GridControl extractionDataGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView extractionDataGridView;
        private DevExpress.XtraLayout.LayoutControlItem extractionDataGridLayout;
        private DevExpress.XtraGrid.GridControl collectionLowsystemGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView collectionLowsystemGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.BarButtonItem outputFormatSettingBarItem;
        private DevExpress.XtraTreeList.TreeList extractionGroupTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn groupNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn groupTypeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn groupUnitColumn;
        private DevExpress.XtraLayout.LayoutControlItem groupTree;
        private System.Windows.Forms.SaveFileDialog outputDataFileDialog;
        private System.Windows.Forms.SaveFileDialog exportXlsxDialog;
        private System.Windows.Forms.OpenFileDialog importXlsxDialog;
        /// <summary>
        /// The demand-file grid and the plain file grid sit in separate layout groups; when the
        /// demand data is cleared, the plain group is set back to Always and the demand group to
        /// Never, so one replaces the other.
        /// </summary>
        private DevExpress.XtraGrid.GridControl collectionDemandFileGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView collectionDemandFileGridView;
        private DevExpress.XtraGrid.GridControl collectionFileGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView collectionFileGridView;
        private DevExpress.XtraLayout.LayoutControlGroup collectionFileGridLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem collectionFileGridLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup collectionDemandFileGridLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem collectionDemandFileGridLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup collectionStartButtonLayoutGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.LayoutControlGroup collectionGridLayoutGroup;
        private DevExpress.XtraLayout.SplitterItem collectionSplitterInGrids;
        private DevExpress.XtraBars.BarButtonItem barButtonSettingList;
        #endregion コントロール

        #region 画面制御
        /// <summary>
        /// テーブル監視を開始します。
        /// </summary>
        private void StartTableMonitoring()
        {
            // Each general table name is registered with the settings database instance, so
            // changes to it raise the observer added below.
            foreach (var table in _monitoringTables)
            {
                SQLiteDBAccess.SettingInstance.AddMonitorTable(table);
            }

            // The AI monitor tables live in the diagnosis settings database, so they are
            // registered on that instance rather than on the settings one.
            foreach (var table in _monitoringTablesAI)
            {
                SQLiteDBAccess.DiagnosisSettingInstance.AddMonitorTable(table);
            }

            // The same callback is added to both instances, which is why updateTables checks a
            // table name against both lists.
            SQLiteDBAccess.SettingInstance.AddObserver(updateTables);
            SQLiteDBAccess.DiagnosisSettingInstance.AddObserver(updateTables);

        }

        /// <summary>
        /// テーブル更新通知の画面スレッド呼び出し用デリゲート
        /// </summary>
        private delegate void updateTableDelegate(String tableName);

        /// <summary>
        /// Called from the database observers, possibly off the UI thread; it only filters the name
        /// and queues the real work, so it never touches controls directly.
        /// </summary>
        private void updateTables(String tableName)
        {
            // A name is ignored only when it is in neither list; for example "line_info" passes
            // through the AI list even though it is not in _monitoringTables.
            if (!_monitoringTables.Contains(tableName) && !_monitoringTablesAI.Contains(tableName))
            {
                return;
            }

            // BeginInvoke posts the update to the thread that owns this control and returns at
            // once, so each notification becomes its own queued call, run in order on the UI
            // thread.
            this.BeginInvoke(new updateTableDelegate(UpdateLowsystemAndPointSettingData), tableName);
        }

        /// <summary>
        /// Runs on the UI thread; a change to "point_group_member" refreshes only the group tree,
        /// while any other monitored table refreshes the low-system list, the file grids, the
        /// selected points, the point tree and the extraction grid.
        /// </summary>
        private async void UpdateLowsystemAndPointSettingData(String tableName)
        {
            //データ収集タブ
            if (tableName == "point_group_member")
            {
                //グループアイテムのみ更新
                await InitializeGroupTreeList(extractionGroupTreeList);
            }
            else
            {
                //低位系リスト
                var selectedLowsystemRow = GetSelectedLowsystem();
                // The selection captured just above is taken before the list is rebuilt, so it can
                // be handed back to SetSelectedLowsystem afterwards instead of being lost.
                InitializeLowsystemList();
                // Restoring after the rebuild keeps the user's row selected as long as it still
                // matches one in the new list.
                SetSelectedLowsystem(selectedLowsystemRow);
                //低位系リスト/別ファイル選択時の明示的GridViewのクリア処理
                if (collectionByFileCheckEdit.Checked)
                {
                    //file1/選択行が消えたら、GridViewをクリア
                    if (_dataFileModel.hasNormal)
                    {
                        // Rows[0] is read only when hasNormal is set; the low-system id of the
                        // file shown in the grid is taken from that first row.
                        int lowsystemId = LowsystemIdByRow(_dataFileModel.GridDataSource.Rows[0]);
                        // A count of zero means the reloaded _lowSystemDataTable has no row with
                        // that id; for example, with the shown file from id 3 and remaining ids 1
                        // and 2, the grid is cleared. The column is read as long and compared with
                        // the int id after promotion.
                        if (_lowSystemDataTable.AsEnumerable().Where(row => row.Field<long>("low_system_id") == lowsystemId).Count() == 0)
                        {
                            //現在、実データを表示しているので、クリア
                            ClearGridData(collectionFileGrid);
                        }
                    }

                    //file2/選択行が消えたら、GridViewをクリア
                    if (_dataFileModel.hasDemand)
                    {
                        // Same check as for the normal file, applied to the demand data source and
                        // its first row.
                        int lowsystemId = LowsystemIdByRow(_dataFileModel.GridDataSourceDemand.Rows[0]);
                        if (_lowSystemDataTable.AsEnumerable().Where(row => row.Field<long>("low_system_id") == lowsystemId).Count() == 0)
                        {
                            //現在、デマンド実データを表示しているので、クリア
                            ClearGridData(collectionDemandFileGrid);

                            //デマンド実データGridを隠し、実データGridを表示
                            collectionFileGridLayoutGroup.Visibility = LayoutVisibility.Always;
                            // Once the demand grid is cleared, its group is hidden and the normal
                            // file grid's group is shown, so the now-empty demand grid is never
                            // left as the visible one.
                            collectionDemandFileGridLayoutGroup.Visibility = LayoutVisibility.Never;
                        }
                    }
                }

                //選択ポイントの情報をDBから再取得する
                PointInfo.FillFromDB(_selectedPointList?.ToArray());

                //データ抽出タブ
                await InitializePointTreeList(extractionPointTreeList);

                //データ抽出タブ/GridViewで「選択しているがDBから消えているタグ」を除去
                DataTable gridDataSource = (DataTable)extractionDataGrid.DataSource;
                // DataSource is null after ClearGridData, so there are no point columns to
                // reconcile and this whole block is skipped.
                if (gridDataSource != null)
                {
                    //GridViewのヘッダからPointInfoListを作成
                    List<PointInfo> gridPointInfoList = new List<PointInfo>();
                    // The grid's columns are the point list for this step: every column except the
                    // timestamp is taken as a point identifier.
                    foreach (DataColumn column in gridDataSource.Columns)
                    {
                        // "date_time" is the only column name excluded, so it is never looked up
                        // or removed.
                        if (column.ColumnName != "date_time")
                        {
                            // A PointInfo is built from the column name alone; FillFromDB below
                            // fills it in and sets isValidInDB.
                            PointInfo point = new PointInfo(column.ColumnName);
                            gridPointInfoList.Add(point);
                        }
                    }
                    //ヘッダ項目のポイント情報をDBから取得
                    PointInfo.FillFromDB(gridPointInfoList.ToArray());//投入＋検証実行
                    //無効なDB情報＝DELETEされてたもの
                    PointInfo[] delTargets = gridPointInfoList.Where(p => !p.isValidInDB).ToArray();

                    // The grid is cleared only when at least one column's point no longer exists
                    // in the database; otherwise the table is redisplayed as is.
                    if (delTargets.Length != 0)
                    {
                        //抽出データ表示をクリア
                        ClearGridData(extractionDataGrid);

                        //いったん選択ポイントリストから消す
                        foreach (PointInfo delTarget in delTargets)
                        {
                            // Selected points are matched by IdString, and only the first match is
                            // removed from _selectedPointList.
                            PointInfo[] delPoints = _selectedPointList.Where(point => point.IdString == delTarget.IdString).ToArray();
                            // A point may be in the grid without being in the selected list, so
                            // removal from the list is conditional, but the column is removed
                            // either way.
                            if (delPoints.Length != 0)
                            {
                                //呼び出し時点で選択済みポイント。先に削除しておく
                                _selectedPointList.Remove(delPoints[0]);
                            }
                            //GridViewのColumnsから対象Columnを除去
                            gridDataSource.Columns.Remove(delTarget.IdString);
                        }
                    }
                    // The local gridDataSource still holds the table detached by ClearGridData, so
                    // the reduced table is shown again here; if neither mode is checked, the grid
                    // stays cleared.
                    if (barCheckExtraction.Checked)
                    {
                        // Extraction mode redisplays the table directly, while manual edit also
                        // passes the updated _selectedPointList.
                        UpdateExtractionDataGrid(gridDataSource);
                    }
                    else if (barCheckManualEdit.Checked)
                    {
                        //手入力編集タブ/選択しているがDBから消えているタグを除去して再表示
                        UpdateGridViewToEdit(gridDataSource, _selectedPointList);
                    }
                }

            }
        }

        /// <summary>
        /// DataViewコンストラクタ。
        /// </summary>
        public DataManagementView()
        {
            // InitializeComponent must run first because every later step sets properties on the
            // designer controls it creates.
            InitializeComponent();
            // Captions are set before CustomInitializeComponent, which selects index 0 of the
            // point combo that InitializeText fills.
            InitializeText();
            CustomInitializeComponent();
            // Monitoring starts after the controls exist, because its callbacks post work that
            // reads and rebuilds them.
            StartTableMonitoring();
            // Disposed removes the scheduler observer registered on the next line, using the same
            // key and method.
            Disposed += DataView_Disposed;

            // "DataOutput" is the key AutoDataOutput is registered under; DataView_Disposed
            // removes it with the same key.
            Scheduler.Instance.AddObserver("DataOutput", AutoDataOutput);
        }

        /// <summary>
        /// textを初期化します。
        /// </summary>
        private void InitializeText()
        {
            // Every caption comes from Constant, so display text is changed there rather than in
            // the designer.
            barButtonExport.Caption = Constant.DATA_RIBBON_EXPORT_BUTTON_CAPTION;
            barCheckExtraction.Caption = Constant.DATA_RIBBON_EXTRACTION_BUTTON_CAPTION;
            barCheckManualEdit.Caption = Constant.DATA_RIBBON_MANUAL_EDIT_BUTTON_CAPTION;
            barCheckCollection.Caption = Constant.DATA_RIBBON_COLLECTION_BUTTON_CAPTION;
            barButtonSettinNew.Caption = Constant.DATA_RIBBON_NEW_BUTTON_CAPTION;
            barButtonSettingDelete.Caption = Constant.DATA_RIBBON_DELETE_BUTTON_CAPTION;
            barButtonSettingOpen.Caption = Constant.DATA_RIBBON_OPEN_BUTTON_CAPTION;
            barButtonImport.Caption = Constant.DATA_RIBBON_IMPORT_BUTTON_CAPTION;
            barSubSave.Caption = Constant.DATA_RIBBON_SAVE_BUTTON_CAPTION;
            barButtonSave.Caption = Constant.DATA_RIBBON_ORVERWRITE_SAVE_BUTTON_CAPTION;
            barButtonSaveAs.Caption = Constant.DATA_RIBBON_SAVE_AS_BUTTON_CAPTION;
            barCheckCalculation.Caption = Constant.DATA_RIBBON_CALCULATION_BUTTON_CAPTION;
            outputFormatSettingBarItem.Caption = Constant.DATA_RIBBON_OUTPUT_SETTING_BUTTON_CAPTION;
            barButtonSettingList.Caption = Constant.DATA_RIBBON_SETTING_LIST_BUTTON_CAPTION;

            // Ribbon group titles are set separately from the item captions above.
            ribbonDataGroup.Text = Constant.DATA_RIBBON_DATA_GROUP_TEXT;
            ribbonSettingGroup.Text = Constant.DATA_RIBBON_SETTING_GROUP_TEXT;
            ribbonFileGroup.Text = Constant.DATA_RIBBON_FILE_GROUP_TEXT;

            //データ収集時刻指定のテキスト
            collectionEndTimeLabel.Text = Constant.DATA_END_TIME_LABEL;
            // The collection start and end labels use the same constants as the extraction labels
            // set further down.
            collectionStartTimeLabel.Text = Constant.DATA_START_TIME_LABEL;
            collectionDataCollectButton.Text = Constant.DATA_COLLECT_BUTTON_TEXT;
            //データ取得方法指定のテキスト
            collectionByPeriodCheckEdit.Properties.Caption = Constant.DATA_PERIOD_DESIGNATION_CAPTION;
            // Captions are set on the CheckEdit's Properties, which is where DevExpress keeps the
            // displayed text for these check boxes.
            collectionByFileCheckEdit.Properties.Caption = Constant.DATA_FILE_SELECTION_CAPTION;
            collectionMethodLayoutGroup.Text = Constant.DATA_SPECIFY_DISCRIPTION_TEXT;
            collectionLowsytemGridLayoutGroup.Text = Constant.DATA_LOWSYSTEM_SELECTION_DISCRIPTION_TEXT;
            collectionFileGridLayoutGroup.Text = Constant.DATA_COLLECTION_DATA_FILE_TEXT;
            collectionDemandFileGridLayoutGroup.Text = Constant.DATA_COLLECTION_DEMAND_DATA_FILE_TEXT;
            collectionPeriodLayoutGroup.Text = Constant.DATA_PERIOD_SELECTION_DISCRIPTION_TEXT;

            //データ抽出grid
            nameColumn.Caption = Constant.DATA_NAME_COLUMN_CAPTION;
            // The point tree column captions are reused for the group tree columns below, so both
            // trees show the same headers.
            typeColumn.Caption = Constant.DATA_TYPE_COLUMN_CAPTION;
            unitColumn.Caption = Constant.DATA_UNIT_COLUMN_CAPTION;

            //data-out Point選択combo
            pointTreeDataComboBox.Properties.Items.Clear();
            // The items are cleared first so that a repeated call does not add them twice; index 0
            // is the ALL text, which CustomInitializeComponent selects.
            pointTreeDataComboBox.Properties.Items.AddRange(new object[] {
                Constant.DATA_COMBO_BOX_ALL_TEXT,
                Constant.DATA_COMBO_BOX_MODEL_TEXT
				});

            //データ抽出開始終了日時のテキスト
            extractionStartTimeLabel.Text = Constant.DATA_START_TIME_LABEL;
            // The extraction period labels use the same start and end constants as the collection
            // labels.
            extractionEndTimeLabel.Text = Constant.DATA_END_TIME_LABEL;
            //グループgrid
            groupNameColumn.Caption = Constant.DATA_NAME_COLUMN_CAPTION;
            // Same captions as the point tree columns.
            groupTypeColumn.Caption = Constant.DATA_TYPE_COLUMN_CAPTION;
            groupUnitColumn.Caption = Constant.DATA_UNIT_COLUMN_CAPTION;

            //データ抽出レイアウト名用文言を設定
            extractionPointTreeLayoutGroup.Text = Constant.DATA_POINT_SELECTION_DISCRIPTION_TEXT;
            // CustomizationFormText is set as well as Text, so the group shows the same name in
            // the layout customization form.
            extractionPeriodLayoutGroup.CustomizationFormText = Constant.DATA_PERIOD_SELECTION_DISCRIPTION_TEXT;
            extractionPeriodLayoutGroup.Text = Constant.DATA_PERIOD_SELECTION_DISCRIPTION_TEXT;
            extractionIntervalLayoutGroup.Text = Constant.DATA_OUTPUT_CYCLE_SELECTION_DISCRIPTION_TEXT;
        }

        /// <summary>
        /// 画面Disposed処理。
        /// </summary>
        /// <param name="sender">Disposedイベント情報。</param>
        /// <param name="e">Disposedイベントハンドラ。</param>
        private void DataView_Disposed(object sender, EventArgs e)
        {
            // The removal pairs with the AddObserver call in the constructor; without it the
            // scheduler would keep calling AutoDataOutput on a disposed view.
            Scheduler.Instance.RemoveObserver("DataOutput", AutoDataOutput);
        }

        /// <summary>
        /// 独自設定を行う。
        /// </summary>
        private void CustomInitializeComponent()
        {
            //dockをfillに
            collectionLayoutControl.Dock = DockStyle.Fill;
            extractionLayoutControl.Dock = DockStyle.Fill;

            //visibleをtrueに
            collectionLayoutControl.Visible = true;
            extractionLayoutControl.Visible = false;

            //日時初期化
            DateTime baseTime = Common.AppUtils.RoundDown(DateTime.Now, new TimeSpan(0, 15, 0));
            collectionStartDateEdit.DateTime = baseTime;
            collectionEndDateEdit.DateTime = baseTime;
            extractionStartDateEdit.DateTime = baseTime;
            extractionEndDateEdit.DateTime = baseTime;

            //データ抽出タブ/取得データ指定コンボをALLに初期化
            pointTreeDataComboBox.SelectedIndex = 0;

            // 表示初期化
            collectionStartDateEdit.Properties.CalendarTimeEditing = DefaultBoolean.True;
            collectionStartDateEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.MonthView | VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.CenturyView;
            collectionStartDateEdit.Properties.DisplayFormat.FormatString = "g";
            collectionStartDateEdit.Properties.EditMask = "g";
            collectionEndDateEdit.Properties.CalendarTimeEditing = DefaultBoolean.True;
            collectionEndDateEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.MonthView | VistaCalendarViewStyle.YearView | VistaCalendarViewStyle.CenturyView;
            collectionEndDateEdit.Properties.DisplayFormat.FormatString = "g";
            collectionEndDateEdit.Properties.EditMask = "g";

            //gridはアクティブセルの不要な不可シーングリッドにしておく
            Common.AppUtils.InitReadOnlyGrid(collectionFileGrid);
            Common.AppUtils.InitReadOnlyGrid(collectionDemandFileGrid);

            ClearGridData(collectionFileGrid);
            ClearGridData(collectionDemandFileGrid);

            ClearGridData(extractionDataGrid);

            //RibbonControlのAltキー対応
            this.ribbonControl.Manager.UseF10KeyForMenu = false;
            this.ribbonControl.Manager.UseAltKeyForMenu = false;
        }

        /// <summary>
        /// DataGrid表示を消去する。(メッセージ使用)
        /// </summary>
        /// <param name="grid">消去対象のデータグリッド</param>
        private void ClearGridData(GridControl grid)
        {
            //データ格納前にペイントイベントを起こさせない(チラつき防止)
            grid.BeginUpdate();

            //クリアする
            grid.DataSource = null;
            // With the source set to null, the columns are rebuilt from an empty source, so the
            // previous result's columns do not stay on screen; this runs between BeginUpdate and
            // EndUpdate so the grid repaints once.
            grid.MainView.PopulateColumns();

            //ペイント開始
            grid.EndUpdate();

            //メッセージ表示
            AppUtils.AddMessageLabel(grid, Constant.DATA_NOT_ACQUIRED_MESSAGE);
        }

        /// <summary>
        /// 画面ロード時処理。
        /// </summary>
        /// <param name="sender">Loadイベント情報。</param>
        /// <param name="e">Loadイベントハンドラ。</param>
        private async void DataManagementView_Load(object sender, EventArgs e)
        {
            // 収集設定テーブルの取得
            DataTable dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT COUNT(id) as count
                                                               FROM datafile_output_setting");

            // A null result is treated as no saved settings, giving a count of 0.
            if (dt == null)
            {
                // Zero disables the ribbon's Open, Delete and List buttons through
                // InitializeFileButton.
                _dataCount = 0;
            }
            else if (dt.Rows.Count > 0)
            {
                // COUNT returns a single row, so Rows[0]["count"] holds the number of saved output
                // settings; for example, a value of 2 enables the setting buttons.
                _dataCount = Convert.ToInt32(dt.Rows[0]["count"]);
            }
            else
            {
                // 先のifで nullならdt自体がない。dt があればrows.Countは0以上しかありえないので、この分岐で異常を拾えない
                _dataCount = 0;
            }

            // The count has to be known before this call, because it alone decides whether the
            // setting buttons are enabled.
            InitializeFileButton(_dataCount);

            // 演算式なしでポイントを取得
            await InitializePointTreeList(extractionPointTreeList);
            // グループツリー
            await InitializeGroupTreeList(extractionGroupTreeList);

            //低位系リスト
            InitializeLowsystemList();
            // The file grids start empty and show the not-acquired message until a file is
            // selected.
            ClearGridData(collectionFileGrid);
            // The demand grid starts cleared in the same way as the normal one.
            ClearGridData(collectionDemandFileGrid);

            // 取得方法の初期化
            collectionByPeriodCheckEdit.Checked = true;
            // Setting Checked to a value it already has raises no event, so the handler is called
            // directly to apply the period layout either way; it receives null event args.
            collectionByPeriodCheckEdit_CheckedChanged(collectionByPeriodCheckEdit, null);

            // Collection is enabled first, so the demo check below, which comes later, wins.
            collectionButton.Enabled = true;

            //デモバージョンの場合手動データアップデートを無効にする
            if (_Demo.ClsDemo.IsDemo())
            {
                // In demo mode the collection button stays disabled for the life of the view,
                // because nothing shown here enables it again.
                collectionButton.Enabled = false;
            }

            //スプリッター位置初期化
            InitializeSplitter();
        }

        /// <summary>
        /// リボンメニューの初期化を行う。
        /// </summary>
        /// <param name="dataCount">保存データ数</param>
        private void InitializeFileButton(int dataCount)
        {
            // Zero disables the three setting buttons and returns early; any other value,
            // including a negative one, enables them.
            if (dataCount == 0)
            {
                barButtonSettingOpen.Enabled = false;
                barButtonSettingDelete.Enabled = false;
                barButtonSettingList.Enabled = false;
                return;
            }

            // Reached only for a nonzero count, so Open, Delete and List are enabled together.
            barButtonSettingOpen.Enabled = true;
            barButtonSettingDelete.Enabled = true;
            barButtonSettingList.Enabled = true;
        }

        /// <summary>
        /// boolからVisibilityを生成
        /// </summary>
        /// <param name="visible">表示非表示</param>
        /// <returns>Visible/Never</returns>
        public LayoutVisibility VisibilityFromBool(bool visible)
        {
            // True maps to Always and false to Never, the same pair the change handler assigns
            // when it swaps the file grids.
            return visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        /// <summary>
        /// WaitPanelを表示する
        /// </summary>
        /// <param name="cancelAction">キャンセルボタン押下時のアクション</param>
        /// <param name="barMode">プログレスバー表示フラグ</param>
        private void ShowWaitPanel(Action<object, EventArgs> cancelAction, bool barMode)
        {
            // barMode is passed through to choose a progress-bar panel; cancelAction is what the
            // panel's cancel button runs.
            AppUtils.ShowWaitPanel(this, cancelAction, barMode);
            ((MainForm)ParentForm).NaviBarEnabled(false);
            // Both layout controls and the ribbon are disabled as well, so no second collection or
            // extraction can start while the panel is shown.
            collectionLayoutControl.Enabled = false;
            extractionLayoutControl.Enabled = false;
            ribbonControl.Enabled = false;
        }
        #endregion 画面制御
    }
}
