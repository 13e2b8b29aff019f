/*
 * Provides a DevExpress user control that drives a diagnosis screen: ribbon date edits, a
 * worst-ranking grid, a diagnosis result grid, detail graphs and dialogs. The from and to date
 * edits adjust each other so the range never runs backwards and never spans more than
 * SystemSettingsDiagnosis.Instance.MaxDayDiagnosis days. Manual extraction runs on a worker task
 * that polls ExtractState, while ManualCollectObserver writes the scheduler's result into that
 * state and into DiagnosisAnalysisState. Changing the sort order or the focused ranking row
 * reloads or redraws the result and graph views, but only once every point passes
 * AllPointValidFlg. Many per-line dictionaries keyed by line ID hold the shared data that the
 * display methods read.
 */
namespace EdgeApp.Diagnosis
{
	using DevExpress.Utils;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraLayout;
	using DevExpress.XtraLayout.Utils;
	using DevExpress.XtraTab;
	using EdgeApp.Common;
	using EdgeApp.Main;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SQLite;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows.Forms;

	/// <summary>
	///ヒートロス
	/// </summary>
	public partial class Diagnosis : DevExpress.XtraEditors.XtraUserControl
	{
		#region フィールド

		/// <summary>
		/// メッセージラベル
		/// </summary>
		private const string MESSAGELABEL_NAME = "apputilMessageLabel";
		/// <summary>
		/// グラフ5.原単位Y軸単位(%)
		/// </summary>
		private const string GV5_POINT4_UNIT = "%";
		/// <summary>
		/// 診断分析 熱エネルギー基準値手動設定 最小値
		/// </summary>
		private const double ENE_THSH_VALUE_MIN = -999999999999.999;
		/// <summary>
		/// 診断分析 熱エネルギー基準値手動設定 最大値
		/// </summary>
		private const double ENE_THSH_VALUE_MAX = 999999999999.999;
		/// <summary>
		/// 診断分析 熱エネルギー基準値手動設定 正規表現値
		/// </summary>
		public const string ENE_THSH_VALUE_REG = @"(-?[0-9]{1,12}(\.[0-9]{0,5})?)";
		/// <summary>
		/// 時間単位(graph表示用)
		/// </summary>
		private const string DATETIME_FORMAT_HOUR = "g";

		/// <summary>
		/// 日単位(graph表示用)
		/// </summary>
		private const string DATETIME_FORMAT_DAY = "d";
		/// <summary>
		/// 全断念フォーマット
		/// </summary>
		private System.Collections.Generic.List<string> dataFormatList = new System.Collections.Generic.List<string>
		{
			DATETIME_FORMAT_DAY,
			Common.Constant.TIME_FORMAT_YYYYMMDD,
			"yyyy-MM-dd HH:mm:ss"
		};

		/// <summary>
		/// グラフ1・3の愛用扇形の表示単位(kWh)
		/// </summary>
		private string GV3_POINT1_UNIT = "";

		/// <summary>
		/// グラフ1・3の熱ロス量の表示単位(kWh)
		/// </summary>
		private string GV3_POINT2_UNIT = "";

		/// <summary>
		/// グラフ1・3の受入熱量の表示単位(kWh)
		/// </summary>
		private string GV3_POINT3_UNIT = "";

		/// <summary>
		/// グラフ1・3の原単位の表示単位(%)
		/// </summary>
		private string GV3_POINT4_UNIT = "";

		/// <summary>
		/// グラフの表示単位(kwh)
		/// </summary>
		private string graphUnit = "";

		/// <summary>
		/// 共通ライン
		/// </summary>
		private const string COMMON_LINE_ID = "0";

		/// <summary>
		/// 年月日（yyyy-MM-dd）
		/// </summary>
		private string DATETIME_FORMAT_YMD = "yyyy-MM-dd";

		/// <summary>
		/// 年月日時分（yyyy-MM-dd HH:mm）
		/// </summary>
		private string DATETIME_FORMAT_YMDHM = "yyyy-MM-dd HH:mm";

		/// <summary>
		/// 年月日（yyyy/MM/dd）
		/// </summary>
		private string DATETIME_FORMAT_YMD_OBLIQUE = "yyyy/MM/dd";

		/// <summary>
		/// 年月日時分秒（yyyy-MM-dd HH:mm:ss）
		/// </summary>
		private string DATETIME_FORMAT_YMDHMS = "yyyy-MM-dd HH:mm:ss";

		/// <summary>
		/// split分割記号
		/// </summary>
		private const string split = "\r\n";

		/// <summary>
		/// チェック済フラグ
		/// </summary>
		private bool blCheckEffectOK = false;

		/// <summary>
		/// 画面遷移
		/// </summary>
		private bool ViewSettingStartUp = false;
		/// <summary>
		/// Together with ViewSettingStartUp, these flags hold per-view display settings.
		/// DetailSettingAfter reads ViewSettingStartUp for perspective "0" and ViewSettingStopPower
		/// for perspective "1" to decide whether the factor diagnosis button and the detail graph
		/// group are shown.
		/// </summary>
		private bool ViewSettingShutDown = false;
		private bool ViewSettingUtilStartUp = false;
		private bool ViewSettingUtilShutDown = false;
		private bool ViewSettingOnRate = false;
		private bool ViewSettingSpCon = false;
		private bool ViewSettingStopPower = false;
		private bool ViewSettingUtillOffPower = false;
		private bool ViewBreakTimePower = false;
		private bool ViewSettingUtillBreakTimePower = false;

		/// <summary>
		/// System.Date.DataTimeMax
		/// </summary>
		private DateTime maxDate = Convert.ToDateTime("9999-12-31");

		/// <summary>
		/// ラインアウトデータ　テーブル
		/// </summary>
		private System.Data.DataTable lineInfoCheckEffectPage = new System.Data.DataTable();

		/// <summary>
		/// 共通ラインがあるかどうか
		/// </summary>
		private bool IsHaveGraphData = false;

		/// <summary>
		/// 選択中のラインID
		/// </summary>
		private int selectedLineId;

		/// <summary>
		/// 指定日
		/// </summary>
		private DateTime appointedDayGlobal;

		/// <summary>
		/// 前回の閾値
		/// </summary>
		private decimal? esdLastThsh;
		/// <summary>
		/// These hold the previous threshold for each view. Being nullable, they can record that no
		/// earlier threshold exists, which is different from a threshold of zero.
		/// </summary>
		private decimal? eshdLastThsh;
		private decimal? eusdLastThsh;
		private decimal? eushLastThsh;
		private decimal? onrateLastThsh;
		private decimal? spconLastThsh;

		/// <summary>
		/// データベース読込失敗フラグ
		/// </summary>
		private bool readDataBaseFailFlg;

		/// <summary>
		/// 1ページ最大表示日数
		/// </summary>
		private int MAX_PERIOD_DAY = SystemSettingsDiagnosis.Instance.MaxDayDiagnosis - 2;

		/// <summary>
		/// 診断タブFirstLoading
		/// </summary>
		private bool firstInitDiagnosisPage = true;
		/// <summary>
		/// While this is true, fromDate_EditValueChange and toDate_EditValueChange skip all
		/// clamping. Values assigned during the first display are therefore not pulled against each
		/// other before both edits hold their starting dates.
		/// </summary>
		private bool firstShowTimePeriod = true;

		/// <summary>
		/// 選択したライン名表示
		/// </summary>
		private string panelName = "";

		/// <summary>
		/// ラインテーブル
		/// </summary>
		private System.Data.DataTable lineInfoDataTable = new System.Data.DataTable();

		/// <summary>
		/// 測定ポイントテーブル
		/// </summary>
		private System.Data.DataTable worstRainkDataTable = new System.Data.DataTable();

		/// <summary>
		/// 診断結果テーブル
		/// </summary>
		private System.Data.DataTable finalDiagnosisDataTable = new System.Data.DataTable();

		/// <summary>
		/// 基本単位識別情報
		/// </summary>
		private string BASIC_UNIT = "";

		/// <summary>
		/// lineList - ViewPoint(Before)
		/// </summary>
		Dictionary<string, DataTable> dicViewPointBefore = new Dictionary<string, DataTable>();

		/// <summary>
		/// pointList - xxx_line_view_point(Before)
		/// </summary>
		Dictionary<int, Dictionary<string, DataTable>> dicAllLineViewPointBefore = new Dictionary<int, Dictionary<string, DataTable>>();

		/// <summary>
		/// lineList - ViewPoint(After)
		/// </summary>
		Dictionary<string, DataTable> dicViewPointAfter = new Dictionary<string, DataTable>();

		/// <summary>
		/// pointList - xxx_line_view_point(After)
		/// </summary>
		Dictionary<int, Dictionary<string, DataTable>> dicAllLineViewPointAfter = new Dictionary<int, Dictionary<string, DataTable>>();

		/// <summary>
		/// pointList – unit_name
		/// </summary>
		Dictionary<string, string> dicUnitList = new Dictionary<string, string>();

		/// <summary>
		/// pointList - unit_name
		/// </summary>
		Dictionary<int, Dictionary<string, string>> dicAllLineUnitList = new Dictionary<int, Dictionary<string, string>>();

		/// <summary>
		/// pointList - valueList
		/// </summary>
		Dictionary<string, decimal> dicValueList = new Dictionary<string, decimal>();

		/// <summary>
		/// pointList - valueList
		/// </summary>
		Dictionary<int, Dictionary<string, decimal>> dicAllLineValueList = new Dictionary<int, Dictionary<string, decimal>>();

		/// <summary>
		/// ポイント毎に 集合計(熱ロス量_増減 熱ロス量_増減率)
		/// </summary>
		Dictionary<string, decimal[]> dicSumValueList = new Dictionary<string, decimal[]>();
		/// <summary>
		/// Keyed by line ID, each entry holds that line's per-point dictionary in the same shape as
		/// dicSumValueList.
		/// </summary>
		Dictionary<int, Dictionary<string, decimal[]>> dicAllLineSumValueList = new Dictionary<int, Dictionary<string, decimal[]>>();/// ポイント毎に 集合計(熱ロス量_増減 熱ロス量_増減率)

		/// <summary>
		/// ポイント毎に 集合計集計していいかを判定
		/// trueだと、計算値がブランクの時、合計値もブランクとする
		/// falseだと、計算値はブランクの時、nullとして扱い合計計算
		/// </summary>
		Dictionary<string, bool[]> dicBLValueBlank = new Dictionary<string, bool[]>();
		/// <summary>
		/// Keyed by line ID, each entry holds that line's per-point blank flags in the same shape
		/// as dicBLValueBlank.
		/// </summary>
		Dictionary<int, Dictionary<string, bool[]>> dicAllLineBLValueBlank = new Dictionary<int, Dictionary<string, bool[]>>();


		/// <summary>
		/// pointList -  abs_value > value1 + value2が優先にfalseで表示
		/// </summary>
		Dictionary<string, int> pointList = new Dictionary<string, int>();
		/// <summary>
		/// Keyed by line ID, each entry holds that line's point dictionary in the same shape as
		/// pointList.
		/// </summary>
		Dictionary<int, Dictionary<string, int>> dicAllLinePointList = new Dictionary<int, Dictionary<string, int>>();

		/// <summary>
		/// 折線表の内容　前期間
		/// </summary>
		Dictionary<int, DataTable> dicDtPowerBeforeShow = new Dictionary<int, DataTable>();

		/// <summary>
		/// 折線表の内容　後期間
		/// </summary>
		Dictionary<int, DataTable> dicDtPowerAfterShow = new Dictionary<int, DataTable>();

		/// <summary>
		/// 折線表の単位　LineID
		/// </summary>
		Dictionary<int, string> dicUnitPower = new Dictionary<int, string>();

		/// <summary>
		/// 折線表の単位
		/// </summary>
		private string unitPower = "";

		/// <summary>
		/// blankPower
		/// </summary>
		Dictionary<int, bool[]> dicBlPowerValueBlank = new Dictionary<int, bool[]>();

		/// <summary>
		/// 各ライン　羅列する改善効果量
		/// </summary>
		Dictionary<int, decimal> dicImprovementValue = new Dictionary<int, decimal>();

		/// <summary>
		/// 各ライン　羅列する改善効果量（期間状態）
		/// </summary>
		Dictionary<int, decimal[]> dicImprovementSumValue = new Dictionary<int, decimal[]>();

		/// <summary>
		/// 診断範囲　開始日
		/// </summary>
		private DateTime diagnosisStartDate;

		/// <summary>
		/// 診断範囲　終了日
		/// </summary>
		private DateTime diagnosisEndDate;

		/// <summary>
		/// 診断日数
		/// </summary>
		private int diagnosisDay;

		/// <summary>
		/// 保存用パネルID
		/// </summary>
		private int panelID;

		/// <summary>
		/// 選択項目
		/// </summary>
		private string choiceResult;

		/// <summary>
		/// 入力項目
		/// </summary>
		private string inputResult;

		/// <summary>
		/// 前期間開始日
		/// </summary>
		private DateTime fromDateBefore;

		/// <summary>
		/// 前期間終了日
		/// </summary>
		private DateTime toDateBefore;

		/// <summary>
		/// 後期間開始日
		/// </summary>
		private DateTime fromDateAfter;

		/// <summary>
		/// 後期間終了日
		/// </summary>
		private DateTime toDateAfter;

		/// <summary>
		/// ダッシュボード用６パタンデータ収集
		/// </summary>
		public int PanelID
		{
			get
			{
				return this.panelID;
			}
			set
			{
				this.panelID = value;
			}
		}

		/// <summary>
		/// ダッシュボード用６パタンデータ収集
		/// </summary>
		public string PanelName
		{
			get
			{
				return this.panelName;
			}
			set
			{
				this.panelName = value;
			}
		}

		/// <summary>
		/// ダッシュボード用６パタンデータ収集
		/// </summary>
		public string ChoiceResult
		{
			get
			{
				return this.choiceResult;
			}
			set
			{
				this.choiceResult = value;
			}
		}

		/// <summary>
		/// ダッシュボード用６パタンデータ収集
		/// </summary>
		public string InputResult
		{
			get
			{
				return this.inputResult;
			}
			set
			{
				this.inputResult = value;
			}
		}

		/// <summary>
		/// 手動収集の状態
		/// </summary>
		public int ExtractState { get; set; }

		/// <summary>
		/// 診断分析の状態
		/// </summary>
		public int DiagnosisAnalysisState { get; set; }

		/// <summary>
		/// 対策前 -対策後の見方画面のチェック済フラグ（診対比用）
		/// </summary>
		private int lineIDCheckEffectPage;
		#endregion

		#region コントロール

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlEnergyLoss;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup diagnosisPageGroup;
		private DevExpress.XtraBars.BarButtonItem diagnosisButton;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup perspectivePageGroup;
		/// <summary>
		/// Its EditValue is converted to a string by DetailSettingAfter, which acts only on "0" and
		/// "1".
		/// </summary>
		private DevExpress.XtraBars.BarEditItem changePerspectiveGroup;
		private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
		private DevExpress.XtraBars.BarButtonItem advancedSettingButton;
		/// <summary>
		/// This edit and toDateEdit clamp each other in their change handlers so the range stays
		/// ordered and within the maximum day count.
		/// </summary>
		private DevExpress.XtraBars.BarEditItem fromDateEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup diagnosisPeriodPageGroupEnergyLoss;
		private DevExpress.XtraBars.BarEditItem toDateEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
		private DevExpress.XtraBars.BarButtonItem checkCollectionStatusButton;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup diagnosticSourcePageGroup;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup panelManagementPageGroupEnergyLoss;
		private DevExpress.XtraBars.BarButtonItem diagnosticPanelButtonEnergyLoss;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraLayout.LayoutControl layoutControlLeftEnergyLoss;
		private DevExpress.XtraEditors.LabelControl worstRankingLabel;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraGrid.GridControl worstRankingDataGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView worstRankingDataGridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraEditors.SimpleButton dashboardRegisterButton1;
		/// <summary>
		/// Changing the selection reloads the worst-ranking data through
		/// sortTypeComboBox_SelectedValueChange.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit sortTypeComboBox;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControl layoutControlRightEnergyLoss;
		private DevExpress.XtraLayout.LayoutControl layoutControl3;
		private DevExpress.XtraEditors.SimpleButton manualThresholdSaveButton;
		private DevExpress.XtraEditors.TextEdit manualThresholdTextEdit;
		private DevExpress.XtraEditors.CheckEdit manualThresholdCheckEdit;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem18;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
		private DevExpress.XtraLayout.LayoutControl layoutControl2;
		private DevExpress.XtraEditors.ComboBoxEdit automaticThresholdComboBox;
		private DevExpress.XtraEditors.CheckEdit automaticThresholdCheckEdit;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem17;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.LabelControl perspectiveLabelEnergyLoss;
		/// <summary>
		/// Enabled or disabled by DetailSettingAfter with the same flag that expands
		/// detailedGraphGroup.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton factorDiagnosisButton;
		/// <summary>
		/// DetailSettingAfter changes nothing unless this combo box's SelectedIndex is 0.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit perspectiveComboBoxEnergyLoss;
		private DevExpress.XtraEditors.LabelControl diagnosisTargetEnergyLoss;
		private DevExpress.XtraEditors.LabelControl diagnosisPeriod;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl diagnosisTargetNameLabelEnergyLoss;
		private DevExpress.XtraEditors.LabelControl diagnosisPeriodLabel;
		private DevExpress.XtraGrid.GridControl diagnosisDataGrid;
		private DevExpress.XtraEditors.SimpleButton dashboardRegisterButton2;
		/// <summary>
		/// Hidden when the focused worst-ranking row has an empty line_id, so no result group is
		/// shown for a row without a line.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
		/// <summary>
		/// DetailSettingAfter sets its expand button visibility and its expanded state together
		/// from one flag. A disabled view is therefore both collapsed and unable to be expanded by
		/// the user.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlGroup detailedGraphGroup;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlItem automaticThresholdLCI;
		private DevExpress.XtraLayout.LayoutControlItem manualThresholdLCI;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.LabelControl reductionAdvices;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.LabelControl reductionEffectComments;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlImprovement;
		private DevExpress.XtraBars.BarButtonItem checkEffectButton;
		private DevExpress.XtraBars.BarEditItem fromDateEditBefore;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
		private DevExpress.XtraBars.BarEditItem toDateEditBefore;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
		private DevExpress.XtraBars.BarStaticItem barStaticItem2;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup checkEffectPageGroup;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup diagnosisPeriodPageGroupImprovement;
		private DevExpress.XtraBars.BarEditItem barEditItem4;
		private DevExpress.XtraBars.BarEditItem fromDateEditAfter;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit5;
		private DevExpress.XtraBars.BarEditItem toDateEditAfter;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit6;
		private DevExpress.XtraBars.BarStaticItem barStaticItem3;
		private DevExpress.XtraBars.BarButtonItem diagnosticPanelButtonImprovement;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup panelManagementPageGroupImprovement;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private DevExpress.XtraLayout.LayoutControl layoutControlLeftImprovement;
		private DevExpress.XtraEditors.LabelControl diagnosisTargetLabel;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
		private DevExpress.XtraGrid.GridControl diagnosisTargetGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView diagnosisTargetDataGridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
		private DevExpress.XtraLayout.LayoutControl layoutControlRightImprovement;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
		private DevExpress.XtraEditors.LabelControl diagnosisTargetImprovement;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl diagnosisTargetNameLabelImprovement;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
		private DevExpress.XtraEditors.SimpleButton dashboardRegisterButton3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
		private DevExpress.XtraEditors.LabelControl powerConsumptionLabel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
		private ImprovementChartPanel powerConsumptionChartPanel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.SimpleButton dashboardRegisterButton4;
		private DevExpress.XtraEditors.LabelControl perspectiveLabelImprovement;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
		private DevExpress.XtraEditors.ComboBoxEdit perspectiveComboBoxImprovement;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
		private ImprovementChartPanel improvementChartPanel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
		private DevExpress.XtraCharts.ChartControl detailedGraph;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
		private DevExpress.XtraGrid.Views.Grid.GridView diagnosisDataGridView;
		private DevExpress.XtraGrid.Columns.GridColumn AnlyzColumnDate;
		private DevExpress.XtraGrid.Columns.GridColumn AnlyzColumnDateButton;
		private DevExpress.XtraGrid.Columns.GridColumn AnlyzColumnFacilityUp;
		private DevExpress.XtraGrid.Columns.GridColumn AnlyzColumnFacilityDown;
		private DevExpress.XtraGrid.Columns.GridColumn AnlyzColumnUtilityUp;
		private DevExpress.XtraGrid.Columns.GridColumn AnlyzColumnUtilityDown;
		private DevExpress.XtraBars.BarStaticItem changePerspectiveLabel;
		private DevExpress.Utils.ImageCollection imageCollection;
		private DevExpress.XtraEditors.LabelControl viewPointValidLC;
		/// <summary>
		/// The row-focus and sort handlers set this to LayoutVisibility.Never once AllPointValidFlg
		/// returns true. When it returns false, AllPointValidePageShow runs instead and the
		/// handlers stop there.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlItem viewPointValidLCI;
		private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit colounItemRichTextEdit;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Diagnosis()
		{
			// InitializeComponent runs first, then InitializeText and ContentsInitilize, and then
			// PageMonitorChange. Each later call can then use the control fields that are assigned
			// by the calls before it.
			this.InitializeComponent();
			this.InitializeText();
			this.ContentsInitilize();
			PageMonitorChange();
		}

		/// <summary>
		/// サイズ変更時
		/// </summary>
		private void Diagnosis_Resize(object sender, EventArgs e)
		{
			// Runs on every resize so the wait panel position follows this control's current size.
			AppUtils.CenteringWaitPanel(this);
		}
		#endregion

		/// <summary>
		/// 手動エネルギーロス抽出
		/// </summary>
		private async Task<int> StartmanualEnergylossExtract()
		{
			// The observer is registered before the extraction starts, so a result reported under
			// "ManualEnergylossExtract" reaches ManualCollectObserver while the worker is still
			// waiting for it.
			Scheduler.Instance.AddObserver("ManualEnergylossExtract", this.ManualCollectObserver);
			// Task.Run moves the start call and the polling loop onto a pool thread, so the UI
			// thread is not blocked. The await resumes this method after the loop ends.
			int extractResult = await Task.Run(() =>
			{
				// The value 2 marks the extraction as pending. It is set before the start call
				// because ManualCollectObserver overwrites ExtractState only while it still equals
				// 2.
				ExtractState = 2;
				EdgeScheduler.StartmanualEnergylossExtract(this.diagnosisStartDate, this.diagnosisEndDate);
				// Checks every 10 ms until the observer replaces 2 with the reported result. For
				// example, a reported 0 ends the loop on the next check and is returned.
				while (ExtractState == 2)
				{
					Thread.Sleep(10);
				}
				// Returns whatever result value the observer wrote into ExtractState.
				return ExtractState;
			});
			// Removed after the wait, so ManualCollectObserver is attached only for the span of
			// one manual extraction started here.
			Scheduler.Instance.RemoveObserver("ManualEnergylossExtract", this.ManualCollectObserver);
			return extractResult;
		}

		/// <summary>
		/// 手動処理の結果受信
		/// </summary>
		private void ManualCollectObserver(Scheduler.TaskInfo taskInfo, int result, object resultObject)
		{
			// Each task name updates only its own state. The state is updated only while it still
			// holds its pending value: 2 for extraction and 1 for diagnosis. For example, with
			// ExtractState at 2, a result of 0 sets it to 0. A later notification of -1 is then
			// ignored because the state is no longer 2, so the first reported result wins.
			if (taskInfo.TaskName == "ManualEnergylossExtract")
			{
				if (this.ExtractState == 2)
				{
					this.ExtractState = result;
				}
			}
			else if (taskInfo.TaskName == "ManualDiagnosis")
			{
				// The pending marker for diagnosis is 1, unlike the extraction marker, which is 2.
				if (this.DiagnosisAnalysisState == 1)
				{
					this.DiagnosisAnalysisState = result;
				}
			}
		}

		/// <summary>
		/// 詳細設定後の表示切替
		/// </summary>
		private void DetailSettingAfter()
		{
			// Only the first perspective entry has detail settings. For any other index, the
			// button and graph group keep their current state.
			if (this.perspectiveComboBoxEnergyLoss.SelectedIndex != 0)
			{
				return;
			}

			// Convert.ToString turns a null EditValue into an empty string. That value matches
			// neither "0" nor "1", so it leads to the early return below and leaves the controls
			// unchanged.
			string perspective = Convert.ToString(this.changePerspectiveGroup.EditValue);
			bool detailEnabled;
			if (perspective.Equals("0"))
			{
				detailEnabled = this.ViewSettingStartUp;
			}
			else if (perspective.Equals("1"))
			{
				detailEnabled = this.ViewSettingStopPower;
			}
			else
			{
				return;
			}

			// One flag drives all three properties, so the factor diagnosis button, the expand
			// button and the expanded state always agree.
			this.factorDiagnosisButton.Enabled = detailEnabled;
			this.detailedGraphGroup.ExpandButtonVisible = detailEnabled;
			this.detailedGraphGroup.Expanded = detailEnabled;
		}

		/// <summary>
		/// 詳細設定ボタンクリック
		/// </summary>
		private void advancedSettingButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			// ShowDialog blocks until the settings dialog closes. Its dialog result is not
			// examined here.
			DiagnosisForEnergyViewpointDetailSetting setting = new DiagnosisForEnergyViewpointDetailSetting();
			setting.ShowDialog();
		}

		/// <summary>
		/// Runs on every from-date change once firstShowTimePeriod is false. Only the date part of
		/// each edit value is compared.
		/// </summary>
		private void fromDate_EditValueChange(object sender, EventArgs e)
		{
			bool flag = !this.firstShowTimePeriod;
			if (flag)
			{
				DateTime dateTime = Convert.ToDateTime(this.fromDateEdit.EditValue).Date;
				DateTime dateTime2 = Convert.ToDateTime(this.toDateEdit.EditValue).Date;

				// A from date later than the to date pulls the to date up to the from date, which
				// leaves a one-day range.
				if (dateTime.CompareTo(dateTime2) > 0)
				{
					this.toDateEdit.EditValue = dateTime;
				}

				// MaxDayDiagnosis minus one because both end dates count as days. For example,
				// with MaxDayDiagnosis 31 the limit is 30, so from day 1 and to day 40 (a
				// difference of 39) moves the to date to day 31, giving 31 days inclusive.
				int count = SystemSettingsDiagnosis.Instance.MaxDayDiagnosis - 1;
				if (dateTime2.Subtract(dateTime).Days > count)
				{
					this.toDateEdit.EditValue = dateTime.AddDays(count);
				}
			}
		}

		/// <summary>
		/// Mirrors the from-date handler. Here the from date is the one that moves, so the date the
		/// user just edited stays as entered.
		/// </summary>
		private void toDate_EditValueChange(object sender, EventArgs e)
		{
			if (this.firstShowTimePeriod == false)
			{
				DateTime fromEditDateTime = Convert.ToDateTime(this.fromDateEdit.EditValue).Date;
				DateTime toEditDateTime = Convert.ToDateTime(this.toDateEdit.EditValue).Date;

				// A to date earlier than the from date pulls the from date back to the to date.
				if (toEditDateTime.CompareTo(fromEditDateTime) < 0)
				{
					this.fromDateEdit.EditValue = toEditDateTime;
				}

				int iMaxDays = SystemSettingsDiagnosis.Instance.MaxDayDiagnosis - 1;
				if (toEditDateTime.Subtract(fromEditDateTime).Days > iMaxDays)
				{
					// For example, with MaxDayDiagnosis 31 the limit is 30, so a to date on day 40
					// and a from date on day 1 moves the from date to day 10, giving 31 days
					// inclusive.
					this.fromDateEdit.EditValue = toEditDateTime.AddDays(-iMaxDays);
				}
			}
		}

		private void checkCollectionStatusButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			DiagnosisDataCollectionStatus update = new DiagnosisDataCollectionStatus();
			// The collection status dialog is modal, and nothing on this screen is refreshed after
			// it closes.
			update.ShowDialog();
		}

		/// <summary>
		/// Description: ダッシュボードの登録できるボタン（エネギーロス）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void diagnosticPanelButtonEnergyLoss_ItemClick(object sender, ItemClickEventArgs e)
		{
			DiagnosisPanelList show = new DiagnosisPanelList();
			// Opens the panel list modally. Its dialog result is not read.
			show.ShowDialog();
		}

		private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Allows only one daily graph window at a time. It scans Application.OpenForms for the
			// form name "DiagnoDailyGraph", and if one is found it shows an alert and returns
			// without opening another.
			foreach (Form f in Application.OpenForms)
			{
				if (f.Name == "DiagnoDailyGraph")
				{
					AppUtils.ShowAlertMessageOK(ConstantAI.ENELOS01_MSG__DAILYGRAPH_DISPLAYTIMES_ALARM);
					return;
				}
			}
			GridView view = this.diagnosisDataGridView;

			// The day comes from the dailyDate cell of the focused row. Convert.ToString turns a
			// null cell into an empty string, which is then passed on as the day.
			int rowNo = view.FocusedRowHandle;
			string day = Convert.ToString(view.GetRowCellValue(rowNo, "dailyDate"));

			// The graph receives the currently selected line ID together with the day string read
			// from the grid.
			var diagnoDailyGraph = new DiagnoDailyGraph(this.selectedLineId, day);

			diagnoDailyGraph.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			// Centers the form on this control's screen position. For example, a control 1000 wide
			// and a form 600 wide gives an X offset of (1000 - 600) / 2 = 200. The Y offset is
			// found the same way from the heights.
			diagnoDailyGraph.Location = new Point(this.PointToScreen(this.Location).X + (this.Width - diagnoDailyGraph.Width) / 2
								   , this.PointToScreen(this.Location).Y + (this.Height - diagnoDailyGraph.Height) / 2);

			// Show is non-modal, which is why the open-forms check above is needed to keep a
			// second window from opening.
			diagnoDailyGraph.Show();
		}

		private void sortTypeComboBox_SelectedValueChange(object sender, EventArgs e)
		{
			// The ranking is reloaded and redrawn for the new sort order before the validity
			// check. As a result, the ranking updates even when the result and graph views are
			// then replaced by the validity page.
			GetWorstRankingData();
			SetWorstRankingDataShow();
			if (AllPointValidFlg() == false)
			{
				AllPointValidePageShow();
				return;
			}
			this.viewPointValidLCI.Visibility = LayoutVisibility.Never;

			// Results are drawn before the graph. Both steps are reached only when every point is
			// valid.
			SetDiagnosisResultDataShow();
			SetGraphDataShow();
		}

		private void worstRankingDataGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (AllPointValidFlg() == false)
			{
				AllPointValidePageShow();
				return;
			}
			this.viewPointValidLCI.Visibility = LayoutVisibility.Never;

			int rowhandle = this.worstRankingDataGridView.FocusedRowHandle;
			// Convert.ToString returns an empty string for a null cell, and DBNull also converts
			// to an empty string. A row with a missing line_id is therefore treated the same as an
			// empty one, and the result group is hidden.
			if (Convert.ToString(this.worstRankingDataGridView.GetRowCellValue(rowhandle, "line_id")).Equals("") == true)
			{
				this.layoutControlGroup1.Visibility = LayoutVisibility.Never;
				return;
			}
			SetDiagnosisResultDataShow();
			SetGraphDataShow();
		}

		/// <summary>
		/// Takes the SQL text from userData[0] and runs it against the diagnosis settings database.
		/// It returns 0 when at least one row is affected and -1 otherwise, so a statement that
		/// matches no rows counts as a failed save.
		/// </summary>
		private int saveEvaluation(OneShotTask arg1, object[] userData)
		{
			string sql = userData[0].ToString();
			int executeResult = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(sql);

			if (executeResult > 0)
			{
				return 0;
			}
			else
			{
				return -1;
			}
		}
	}
}
