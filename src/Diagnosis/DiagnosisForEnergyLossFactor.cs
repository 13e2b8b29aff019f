/*
 * Shows a dialog of loss-improvement measures stored for one event, line and origin period, and
 * lets the user mark each one with a two-option radio choice. The constructor reads its parameters
 * from a hashtable and fills captions and the category and detail lookup tables through
 * InitializeText. It then loads rows with manual_flg = 1, ordered by rank, into
 * diagnosisResultTable. With no rows it hides the result groups and shows a notice; otherwise it
 * prepares the display columns and the graph data. setDetailInfo serves both the first load and
 * the grid reload: it turns each numeric category code into display text, clamps the improvement
 * amount and builds the details text, querying the setting databases for units where a category
 * needs them. The grid is bound to its own freshly queried table, while radio clicks write their
 * choice into diagnosisResultTable's rate column by data-source row index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EdgeApp.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraCharts;

namespace EdgeApp.Diagnosis
{
    public partial class DiagnosisForEnergyLossFactor : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Brackets wrapped around a unit when it is appended to a details text, so a unit u
        /// becomes "[u]".
        /// </summary>
        private const string LEFT_UNIT = "[";
        private const string RIGHT_UNIT = "]";
        private const string DATETIME_FORMAT_HOUR = "g";
        private const string DATETIME_FORMAT_DAY = "d";

        /// <summary>
        /// Height captured right after InitializeComponent and InitializeText, before any result
        /// panel is hidden.
        /// </summary>
        private int formHeight;
        /// <summary>
        /// Set to true just before the form closes itself after a failed grid load in
        /// SetDataEnergyLossFactor.
        /// </summary>
        private bool isInit;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl EnergyLossGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup;
        private DevExpress.XtraGrid.Views.Grid.GridView energyLossGridView;
        private DevExpress.XtraGrid.Columns.GridColumn noColumn;
        private DevExpress.XtraGrid.Columns.GridColumn bandedGridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn categoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn detailsColumn;
        private DevExpress.XtraGrid.Columns.GridColumn improvementColumn;
        private DevExpress.XtraGrid.Columns.GridColumn rateColumn;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl perspectivePageGroupLbl;
        private DevExpress.XtraEditors.LabelControl perspectivePageGroup;
        private DevExpress.XtraEditors.LabelControl diagnosisTargetNameLbl;
        private DevExpress.XtraEditors.LabelControl diagnosisTargetNameLabelEnergyLoss;
        private DevExpress.XtraEditors.LabelControl diagnosisPeriodLbl;
        private DevExpress.XtraEditors.LabelControl diagnosisPeriodLabel;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton dashboardRegisterButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.ButtonEdit displayButton;
        private DevExpress.XtraEditors.MemoEdit adviceEdit;
        private DevExpress.XtraEditors.SimpleButton evaluationBtn;
        private DevExpress.XtraEditors.LabelControl comparisonLabel;
        private DevExpress.XtraEditors.LabelControl energylossLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraCharts.ChartControl energylossGraph;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.SimpleLabelItem noneLabel;
        private DevExpress.XtraCharts.ChartControl comparisonGraph;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraGrid.Columns.GridColumn cat;
        private DevExpress.XtraGrid.Columns.GridColumn det;

		/** ConstKeyList */
		// 改善効果の上限・下限値
		private long OVERFLOW_MAX = 999999999999;
		/// <summary>
		/// Lower clamp for improvement amounts in setDetailInfo; together with the upper bound it
		/// keeps a stored amount within twelve digits on either side of zero.
		/// </summary>
		private long OVERFLOW_MIN = -999999999999;
		// 日時フォーマットキー
		private string DATETIME_FORMAT_YMDHMS = "yyyy-MM-dd HH:mm:ss";
		// 原単位比較グラフ横軸値・比較対象値(b)の初期値(グラフ横軸値:1.1,比較対象値:0.8)
		private decimal POINTA_INIT = 1.1M;
		private decimal POINTB_INIT = 0.8M;

		/** PriveteValue */
		private string graphUnit = string.Empty; 			// 単位
		private string breRank = string.Empty;			//ベンチマーク時の順位
		private string lineId = string.Empty;   //系統ID
		private string evId = String.Empty; 	//イベントID
		private string originalFrom = String.Empty; 	// 原点年月日開始
		private string originalTo = String.Empty; 		// 原点年月日終了
		/// <summary>
		/// Unboxed from the parameter hashtable: a null entry gives null, and an entry boxed as any
		/// type other than decimal throws InvalidCastException.
		/// </summary>
		private decimal? lastThsh = null;

		/// <summary>
		/// Maps a category code as text ("1", "11", "30" and so on) to its label; filled in
		/// InitializeText, and filling it a second time would throw on the duplicate keys.
		/// </summary>
		private Hashtable categoryTable = new Hashtable(); //カテゴリ名
		/// <summary>
		/// Maps "category-detail" keys such as "1-3" or "20-2" to labels; the lone key "2" holds a
		/// suffix that is appended to month values.
		/// </summary>
		private Hashtable detailTable = new Hashtable(); //内容
		/// <summary>
		/// Rows loaded in the constructor; InitLableInfo adds rate, category and details columns,
		/// and the radio handlers write each row's choice into rate.
		/// </summary>
		private DataTable diagnosisResultTable = new DataTable(); //診断結果
		/// <summary>
		/// Keyed by the rank ("no") of every row whose category also appears at a lower rank; the
		/// value is that category code.
		/// </summary>
		private Hashtable catCheckTable = new Hashtable(); //カテゴリ名
		private string DATETIME_FORMAT_YMD
            = "yyyy-MM-dd";

        public Dictionary<string, DataTable> mapCauseCompareGraphDic = new Dictionary<string, DataTable>();
        public Dictionary<string, DataTable> mapCauseEnergyLossGraphDic = new Dictionary<string, DataTable>();

        /// <summary>
        /// paramList must carry lineId, evId, originalFrom, originalTo, diagnosisTarget,
        /// perspective, graphUnit and lastThsh; a missing key returns null from the Hashtable and
        /// the ToString calls below then throw. With a null paramList every field keeps its initial
        /// value and the query still runs.
        /// </summary>
        public DiagnosisForEnergyLossFactor(Hashtable paramList)
        {
            InitializeComponent();

			// Must follow InitializeComponent, since it writes into the designer's controls, and
			// must precede InitLableInfo, because setDetailInfo reads the lookup tables it fills.
			InitializeText();
			// 画面の初期高さを一時保存
			formHeight = this.Height;
			if (paramList != null)
			{
				lineId = paramList["lineId"].ToString();				//系統IDを取得
				evId = paramList["evId"].ToString();					//イベントIDを取得
                // Dates are normalised to yyyy-MM-dd for the query parameters, while the period
                // label shows the raw values' own ToString text.
                originalFrom = Convert.ToDateTime(paramList["originalFrom"]).ToString(DATETIME_FORMAT_YMD); // 原点年月日開始
                originalTo = Convert.ToDateTime(paramList["originalTo"]).ToString(DATETIME_FORMAT_YMD); // 原点年月日終了
				diagnosisPeriodLbl.Text = paramList["originalFrom"].ToString() + " - " + paramList["originalTo"].ToString();
				diagnosisTargetNameLbl.Text = paramList["diagnosisTarget"].ToString();
				perspectivePageGroupLbl.Text = paramList["perspective"].ToString();
				graphUnit = paramList["graphUnit"].ToString();						// 単位
				lastThsh = (decimal?)paramList["lastThsh"];				// 診断基準値
			}

			//损失改善策读取
			this.diagnosisResultTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT 
                                                    rank AS no
                                                    ,cat
                                                    ,det
                                                    ,money AS improvement
                                                    ,division_number_a
                                                    ,division_width_b
                                                    ,lower_limit_c
                                                    FROM diagnosis_result_data
                                                    WHERE 
                                                    ev_id =? AND 
                                                    line_id =? AND 
                                                    original_from_date =? AND
                                                    original_to_date =? AND
                                                    manual_flg = 1 
                                                    ORDER BY rank ",
                new object[] { this.evId, this.lineId, this.originalFrom, this.originalTo });

            // When the query gives null, neither branch runs and the panels keep their designer
            // visibility.
            if (this.diagnosisResultTable != null)
            {
                // With no manual rows, the three result groups and the item shown with them are
                // hidden and the notice label takes their place.
                if (this.diagnosisResultTable.Rows.Count == 0)
                {
                    //結果パネル非表記
                    layoutControlGroup3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    noneLabel.Text = ConstantAI.ENELOS08_CTRL_LABEl;
                    noneLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    // 損失改善策表示
                    // 結果パネル表記
                    layoutControlGroup3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    noneLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    // Adds the rate, category and details columns and fills catCheckTable from the
                    // loaded rows before the graph data is built.
                    InitLableInfo();
                    CreateGraphDataDic();
                }
            }
        }
		/// <summary>
		/// Fills captions from ConstantAI and builds the two lookup tables used by setDetailInfo;
		/// it runs once from the constructor, because the Hashtable Adds would throw on repeated
		/// keys.
		/// </summary>
		private void InitializeText()
		{
			this.Text = ConstantAI.ENELOS08_CTRL_MAIN;													// フォーム名
			diagnosisPeriodLabel.Text = ConstantAI.ENELOS08_CTRL_DIAGNOSIS_PERIOD;						// 診断時間帯
			diagnosisTargetNameLabelEnergyLoss.Text = ConstantAI.ENELOS08_CTRL_DIAGNOSIS_TARGET;		// 診断対象
			perspectivePageGroup.Text = ConstantAI.ENELOS08_CTRL_POINT_VIEW;							// 視点
			closeButton.Text = ConstantAI.ENELOS08_CTRL_CLOSE_BUTTON;									// 閉じる
			dashboardRegisterButton.Text = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_PANEL;					// ダッシュボード登録（パネル保存画面の題名）
			displayButton.Text = ConstantAI.ENELOS08_CTRL_PLUS_BUTTON;									// Hideボタン(+ボタンで仕様変更対応)
			evaluationBtn.Text = ConstantAI.ENELOS08_CTRL_EVALUATIONBTN;										// 評価実施

			//ラジオボタン
			this.repositoryItemRadioGroup.Items[0].Description = ConstantAI.ENELOS08_CTRL_RADIO_YES;
			this.repositoryItemRadioGroup.Items[1].Description = ConstantAI.ENELOS08_CTRL_RADIO_NO;
			//損失改善策
			this.noColumn.Caption = ConstantAI.ENELOS08_CTRL_GV_WORST;
			this.categoryColumn.Caption = ConstantAI.ENELOS08_CTRL_GV_CATEGORY;
			this.detailsColumn.Caption = ConstantAI.ENELOS08_CTRL_GV_DETAILS;
			// The expected-effect caption is a format string that takes the currency unit;
			// SetDataEnergyLossFactor sets it again after each reload.
			this.improvementColumn.Caption =
				string.Format(ConstantAI.ENELOS08_CTRL_GV_EXPECTED_EFFECT, SystemSettingsDiagnosis.Instance.UnitMoney);
			this.rateColumn.Caption = ConstantAI.ENELOS08_CTRL_GV_INFO;

			//カテゴリ表記対応
			categoryTable.Add("1", ConstantAI.ENELOS08_OTHR_CATEGORY01);
			categoryTable.Add("2", ConstantAI.ENELOS08_OTHR_CATEGORY02);
			categoryTable.Add("3", ConstantAI.ENELOS08_OTHR_CATEGORY03);
			categoryTable.Add("11", ConstantAI.ENELOS08_OTHR_CATEGORY11);
			categoryTable.Add("12", ConstantAI.ENELOS08_OTHR_CATEGORY12);
			categoryTable.Add("13", ConstantAI.ENELOS08_OTHR_CATEGORY13);
			categoryTable.Add("14", ConstantAI.ENELOS08_OTHR_CATEGORY14);
			categoryTable.Add("15", ConstantAI.ENELOS08_OTHR_CATEGORY15);
			categoryTable.Add("16", ConstantAI.ENELOS08_OTHR_CATEGORY16);
			categoryTable.Add("17", ConstantAI.ENELOS08_OTHR_CATEGORY17);
			categoryTable.Add("18", ConstantAI.ENELOS08_OTHR_CATEGORY18);
			categoryTable.Add("19", ConstantAI.ENELOS08_OTHR_CATEGORY19);
			categoryTable.Add("20", ConstantAI.ENELOS08_OTHR_CATEGORY20);
			categoryTable.Add("30", ConstantAI.ENELOS08_OTHR_CATEGORY30);
			categoryTable.Add("31", ConstantAI.ENELOS08_OTHR_CATEGORY31);
			categoryTable.Add("32", ConstantAI.ENELOS08_OTHR_CATEGORY32);
			categoryTable.Add("33", ConstantAI.ENELOS08_OTHR_CATEGORY33);

			//詳細表記対応
			detailTable.Add("1-1", ConstantAI.ENELOS08_OTHR_DAY1);
			detailTable.Add("1-2", ConstantAI.ENELOS08_OTHR_DAY2);
			detailTable.Add("1-3", ConstantAI.ENELOS08_OTHR_DAY3);
			detailTable.Add("1-4", ConstantAI.ENELOS08_OTHR_DAY4);
			detailTable.Add("1-5", ConstantAI.ENELOS08_OTHR_DAY5);
			detailTable.Add("1-6", ConstantAI.ENELOS08_OTHR_DAY6);
			detailTable.Add("1-7", ConstantAI.ENELOS08_OTHR_DAY7);
			// Plain "2" is not a composite key but the suffix added to the det text of category 2
			// rows.
			detailTable.Add("2", ConstantAI.ENELOS08_OTHR_MONTH);
			detailTable.Add("3-1", ConstantAI.ENELOS08_OTHR_TENDAY1);
			detailTable.Add("3-2", ConstantAI.ENELOS08_OTHR_TENDAY2);
			detailTable.Add("3-3", ConstantAI.ENELOS08_OTHR_TENDAY3);

			detailTable.Add("20-1", ConstantAI.ENELOS08_OTHR_WORKDAYTYPE1);
			detailTable.Add("20-2", ConstantAI.ENELOS08_OTHR_WORKDAYTYPE2);
			detailTable.Add("20-3", ConstantAI.ENELOS08_OTHR_WORKDAYTYPE3);
			detailTable.Add("20-4", ConstantAI.ENELOS08_OTHR_WORKDAYTYPE4);


		}
		/// <summary>
		/// ラベルの初期表示
		/// </summary>
		private void InitLableInfo()
        {

			// The constructor calls this only for a non-empty table; adding the same columns twice
			// would throw DuplicateNameException, so it must run once per table.
			if (this.diagnosisResultTable != null)
            {
				// Columns are added before setDetailInfo because it writes rate, category and
				// details on every row.
				this.diagnosisResultTable.Columns.Add(new System.Data.DataColumn("rate", typeof(int)));
				this.diagnosisResultTable.Columns.Add(new System.Data.DataColumn("category", typeof(string)));
				this.diagnosisResultTable.Columns.Add(new System.Data.DataColumn("details", typeof(string)));
				//詳細対処
				this.setDetailInfo(this.diagnosisResultTable);
                //カテゴリの確認用
                for (int iLoop = 0; iLoop < this.diagnosisResultTable.Rows.Count; iLoop++)
                {
					// Pairwise scan over all rows: row j is recorded when some row i has the same
					// cat and a smaller rank. Ranks 1, 2, 3 with cats 11, 30, 11 give {"3": "11"};
					// the lowest rank of each category is never recorded. A DBNull rank makes
					// Convert.ToInt32 throw.
					int iLoopNo = Convert.ToInt32(this.diagnosisResultTable.Rows[iLoop]["no"]);
					for (int jLoop = 0; jLoop < this.diagnosisResultTable.Rows.Count; jLoop++)
                    {
						int jLoopNo = Convert.ToInt32(this.diagnosisResultTable.Rows[jLoop]["no"]);
						// The ContainsKey guard matters when three or more rows share a cat: with
						// ranks 1, 2, 3 all in cat 11, rank 3 matches both i = 1 and i = 2, and a
						// second Add of "3" would throw.
						if (this.diagnosisResultTable.Rows[iLoop]["cat"].Equals(this.diagnosisResultTable.Rows[jLoop]["cat"]) 
							&& iLoopNo < jLoopNo
							&& !this.catCheckTable.ContainsKey(this.diagnosisResultTable.Rows[jLoop]["no"].ToString()) )
                        {
							this.catCheckTable.Add(this.diagnosisResultTable.Rows[jLoop]["no"].ToString(), this.diagnosisResultTable.Rows[jLoop]["cat"].ToString());
						}
						
                    }

                }
            }
		}

        /// <summary>
        /// 損失改善策グリッドのデータ設定
        /// </summary>
		private void SetDataEnergyLossFactor(bool isInit)
		{

			// Same filter and rank order as the constructor's query, so the grid rows follow
			// diagnosisResultTable's order, although the grid gets this separate table.
			string energyLossQuery = @"SELECT 
                                                    rank AS no
                                                    ,cat
                                                    ,det
                                                    ,money AS improvement
                                                    ,division_number_a
                                                    ,division_width_b
                                                    ,lower_limit_c
                                                    FROM diagnosis_result_data
                                                    WHERE 
                                                    ev_id =? AND 
                                                    line_id =? AND 
                                                    original_from_date =? AND
                                                    original_to_date =? AND
                                                    manual_flg = 1 
                                                    ORDER BY rank ";

			// The parameter isInit, not the field, limits the grid to the five best-ranked rows,
			// which are then the first five rows of diagnosisResultTable.
			if (isInit)
			{
				energyLossQuery = @"SELECT 
                                                    rank AS no
                                                    ,cat
                                                    ,det
                                                    ,money AS improvement
                                                    ,division_number_a
                                                    ,division_width_b
                                                    ,lower_limit_c
                                                    FROM diagnosis_result_data
                                                    WHERE 
                                                    ev_id =? AND 
                                                    line_id =? AND 
                                                    original_from_date =? AND
                                                    original_to_date =? AND
                                                    manual_flg = 1 
                                                    ORDER BY rank  LIMIT 5 ";
			}


			DataTable energyLossTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(energyLossQuery, new object[] { this.evId, this.lineId, this.originalFrom, this.originalTo });

			// An empty but non-null result skips the column additions and setDetailInfo and is
			// still bound to the grid below.
			if (energyLossTable != null && energyLossTable.Rows.Count > 0)
			{
				// This table also gets rate_string, which diagnosisResultTable lacks;
				// setDetailInfo sets rate to 2 on every row here as well.
				energyLossTable.Columns.Add(new System.Data.DataColumn("category", typeof(string)));
				energyLossTable.Columns.Add(new System.Data.DataColumn("details", typeof(string)));
				energyLossTable.Columns.Add(new System.Data.DataColumn("rate", typeof(int)));
				energyLossTable.Columns.Add(new System.Data.DataColumn("rate_string", typeof(string)));
				//損失改善差の表示用データの取得
				this.setDetailInfo(energyLossTable);

			}
			else if (energyLossTable == null)
			{
				// A null table counts as a read failure: the error is shown, Abort is reported to
				// the caller and the form closes without binding.
				AppUtils.ShowErrorMessage(ConstantAI.ENELOS08_MSG_ERROR_DB_READ);
				// AIメイン画面に戻る
				this.DialogResult = DialogResult.Abort;
				// 初期表示の直後に呼んでいるため、フォーム表示前に閉じる処理
				this.isInit = true;
				this.Close();
				return;
			}

			// 損失改善策フォーカス変更イベント解除
			this.energyLossGridView.FocusedRowChanged -= new FocusedRowChangedEventHandler(energyLossGridView_FocusedRowChanged);
			// 損失改善策データ設定
			this.EnergyLossGrid.DataSource = energyLossTable;
			// 損失改善策フォーカス変更イベント再登録
			this.energyLossGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(energyLossGridView_FocusedRowChanged);
			// 通貨単位
			string unitMoney = SystemSettingsDiagnosis.Instance.UnitMoney;
			// 損失改善策グリッドヘッダー文字
			this.improvementColumn.Caption =
				string.Format(ConstantAI.ENELOS08_CTRL_GV_EXPECTED_EFFECT, SystemSettingsDiagnosis.Instance.UnitMoney);
		}
		/**

			改善策グリッド用表示データ取得

		**/
		private void setDetailInfo(DataTable energyLossTable)
		{
			//詳細情報の格納
			for (int iLoop = 0; iLoop < energyLossTable.Rows.Count; iLoop++)
			{
				// cat must parse as an int, since a DBNull or non-numeric cat makes int.Parse
				// throw FormatException. The parsed value picks the branch below, and the category
				// label is looked up by its canonical text.
				int det = int.Parse(energyLossTable.Rows[iLoop]["cat"].ToString());
				//カテゴリの表記対応
				energyLossTable.Rows[iLoop]["category"] = this.categoryTable[det.ToString()];
				//詳細：データがない場合、表示対象になるように2を事前に格納
				energyLossTable.Rows[iLoop]["rate"] = 2;

				if (!(energyLossTable.Rows[iLoop]["improvement"] is System.DBNull))
				{
					Int64 impNum = Convert.ToInt64(energyLossTable.Rows[iLoop]["improvement"]);

					// A DBNull amount is written back as DBNull; any other value is read as Int64
					// and clamped, so 1234567890123 becomes 999999999999 and -1234567890123
					// becomes -999999999999.
					if (impNum > this.OVERFLOW_MAX)
					{
						impNum = this.OVERFLOW_MAX;
					}
					else if (impNum < this.OVERFLOW_MIN)
					{
						impNum = this.OVERFLOW_MIN;
					}
					energyLossTable.Rows[iLoop]["improvement"] = impNum;
				}
				else
				{
					energyLossTable.Rows[iLoop]["improvement"] = System.DBNull.Value;
				}

				// Categories 11 to 19 take the det text with the time unit in brackets, so det
				// "15" with unit u gives "15[u]"; an empty unit constant leaves det as it is. An
				// empty det string skips this branch and ends at the last lookup, with a key such
				// as "11-".
				if (det >= 11 && det <= 19 && !string.Empty.Equals(energyLossTable.Rows[iLoop]["det"]))
				{
					//11～19の場合：[時間]という表記に修正。　経過時間[min]や、発電終了から塩水注入開始までの時間[min]等
					if (string.IsNullOrEmpty(ConstantAI.ENELOS08_OTHR_TIME_UNIT))
					{
						energyLossTable.Rows[iLoop]["details"] = energyLossTable.Rows[iLoop]["det"];
					}
					else
					{
						energyLossTable.Rows[iLoop]["details"] = energyLossTable.Rows[iLoop]["det"] + LEFT_UNIT + ConstantAI.ENELOS08_OTHR_TIME_UNIT + RIGHT_UNIT;
					}

				}
				else if (det == 30 || det == 31)
				{
					//カテゴリ30、31：起動時、停止時におけるposint関係のデータを取得
					DataTable listLayoutTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT 
                                                    p_lowsystem_id 
                                                    ,p_id
                                                    FROM line_info 
                                                    WHERE 
                                                    line_id=? ", new object[] { this.lineId });

					// Categories 30 and 31 take their unit from the point set for this line.
					// line_info gives a low system and a point id; the unit comes from
					// d_operation_point_info when the low system is 3000, or from point_info when
					// it is below 1000, and any other low system gives no unit. With no line_info
					// row, details stays unset.
					if (listLayoutTable != null && listLayoutTable.Rows.Count > 0)
					{
						//posintに関する単位を格納する
						string unit = string.Empty;
						// p_lowsystem_id must be numeric text, or int.Parse throws.
						int lowsystemId = int.Parse(listLayoutTable.Rows[0]["p_lowsystem_id"].ToString());
						if (lowsystemId == 3000)
						{
							if (listLayoutTable.Rows[0]["p_id"] != null)
							{
								DataTable listDOptionTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
									   @"SELECT 
                                                    point_unit 
                                                    FROM d_operation_point_info 
                                                    WHERE 
                                                    point_id=? ",
									   new object[] { listLayoutTable.Rows[0]["p_id"].ToString() });
								//取得したposint_idを元に、point_unitを取得し、単位を格納する
								if (listDOptionTable != null && listDOptionTable.Rows.Count > 0)
								{
									if (listDOptionTable.Rows[0]["point_unit"] != DBNull.Value && !string.IsNullOrEmpty(listDOptionTable.Rows[0]["point_unit"].ToString()))
									{
										unit = listDOptionTable.Rows[0]["point_unit"].ToString();
									}
								}
							}

						}
						else if (lowsystemId < 1000)
						{
							if (listLayoutTable.Rows[0]["p_id"] != null)
							{
								//定数ポイントを構成しているon_table（OP系除く）情報を取得
								DataTable listOnTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT 
                                                    point_unit 
                                                    FROM point_info 
                                                    WHERE 
                                                    low_system_id =? AND 
                                                    point_id  =? ",
												   new object[] { listLayoutTable.Rows[0]["p_lowsystem_id"].ToString(), listLayoutTable.Rows[0]["p_id"].ToString() });

								//取得したposint_idを元に、point_unitを取得し、単位を格納する
								if (listOnTable != null && listOnTable.Rows.Count > 0)
								{
									if (listOnTable.Rows[0]["point_unit"] != DBNull.Value && !string.IsNullOrEmpty(listOnTable.Rows[0]["point_unit"].ToString()))
									{
										unit = listOnTable.Rows[0]["point_unit"].ToString();
									}
								}
							}
						}

						string det2 = "";
						string details = "";
						if (energyLossTable.Rows[iLoop]["det"] != null)
						{
							// Underscores in det are replaced with the histogram separator
							// constant before any unit is appended, so "10_20" with unit u becomes
							// 10, the separator, 20 and then "[u]".
							det2 = energyLossTable.Rows[iLoop]["det"].ToString().Replace("_", Constant.GRAPH_LABEL_HISTOGRAM_TILDE);

							// The bracketed unit is added only when both the unit and the
							// rewritten det are non-empty; otherwise details is just the rewritten
							// det.
							if (!string.Empty.Equals(unit) && !string.Empty.Equals(det2))
							{
								unit = LEFT_UNIT + unit + RIGHT_UNIT;
								details = det2 + unit;
								energyLossTable.Rows[iLoop]["details"] = details;
							}
							else
							{
								energyLossTable.Rows[iLoop]["details"] = det2;
							}
						}
					}
				}
				else if (det > 50)
				{
					//カテゴリ50以上の場合、possible_cause_infoから取得
					DataTable listLayoutTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT 
                                                    lowsystem_id 
                                                    ,point_id
                                                    ,cause_name
                                                    ,data_type
                                                    FROM possible_cause_info 
                                                    WHERE 
                                                    line_id =? AND 
                                                    cause_id  =? ",
						   new object[] { this.lineId, det - 50 });
					//取得した情報を格納する
					if (listLayoutTable != null && listLayoutTable.Rows.Count > 0)
					{
						// Categories above 50 name a possible cause whose id is cat minus 50, so
						// cat 53 reads cause_id 3 for this line, and its cause_name replaces the
						// category label. Without a matching cause row, category keeps the
						// categoryTable lookup and details stays unset.
						energyLossTable.Rows[iLoop]["category"] = listLayoutTable.Rows[0]["cause_name"];
						string detailsVal = energyLossTable.Rows[iLoop]["det"].ToString();
						//区切り文字で置き換えてから置き換え
						if (detailsVal.Contains("_"))
						{
							detailsVal = energyLossTable.Rows[iLoop]["det"].ToString().Replace("_", Constant.GRAPH_LABEL_HISTOGRAM_TILDE);
						}

						//取得実施
						DataTable unitTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
							   @"SELECT 
                                                    point_unit 
                                                    FROM point_info 
                                                    WHERE 
                                                    low_system_id =? AND 
                                                    point_id =? ",
							   new object[] { listLayoutTable.Rows[0]["lowsystem_id"].ToString(), listLayoutTable.Rows[0]["point_id"].ToString() });

						//取得したposint_idを元に、point_unitを取得し、単位を格納する
						if (unitTable != null && unitTable.Rows.Count > 0
							&& !string.Empty.Equals(detailsVal)
							&& unitTable.Rows[0]["point_unit"] != DBNull.Value
							&& !string.IsNullOrEmpty(unitTable.Rows[0]["point_unit"].ToString()))
						{
							// The unit comes from point_info for the cause's low system and point;
							// the bracket is added only when the unit and detailsVal are both
							// non-empty, as in the 30/31 branch.
							energyLossTable.Rows[iLoop]["details"] = detailsVal + LEFT_UNIT + unitTable.Rows[0]["point_unit"].ToString() + RIGHT_UNIT;
						}
						else
						{
							energyLossTable.Rows[iLoop]["details"] = detailsVal;
						}
					}
				}
				else if (energyLossTable.Rows[iLoop]["det"] != null)
				{
					// The remaining categories land here, including cat 50 and categories 11 to 19
					// with an empty det.
					if (det == 2)
					{
						//カテゴリ2：月別の表記対応
						if (!string.IsNullOrEmpty(energyLossTable.Rows[iLoop]["det"].ToString()))
						{
							// A month value is det followed by the suffix stored under detailTable
							// key "2"; an empty det leaves details unset.
							energyLossTable.Rows[iLoop]["details"] = energyLossTable.Rows[iLoop]["det"].ToString() + detailTable["2"];
						}
					}
					else if (det == 32)
					{
						//カテゴリ32：確認回数を反映
						//区切り文字で置き換えてから置き換え
						string det2 = energyLossTable.Rows[iLoop]["det"].ToString().Replace("_", Constant.GRAPH_LABEL_HISTOGRAM_TILDE);
						// Category 32 appends the count unit in brackets and category 33 the
						// minute unit, each after the same underscore replacement; an empty unit
						// constant leaves the rewritten det alone.
						if (string.IsNullOrEmpty(ConstantAI.ENELOS08_OTHR_TIMES_UNIT))
						{
							energyLossTable.Rows[iLoop]["details"] = det2;
						}
						else
						{
							energyLossTable.Rows[iLoop]["details"] = det2 + "[" + ConstantAI.ENELOS08_OTHR_TIMES_UNIT + "]";
						}
					}
					else if (det == 33)
					{
						//カテゴリ33：作業時間を反映
						//区切り文字で置き換えてから置き換え
						string det2 = energyLossTable.Rows[iLoop]["det"].ToString().Replace("_", Constant.GRAPH_LABEL_HISTOGRAM_TILDE);
						if (string.IsNullOrEmpty(ConstantAI.ENELOS08_OTHR_MINUTE_UNIT))
						{
							energyLossTable.Rows[iLoop]["details"] = det2;
						}
						else
						{
							energyLossTable.Rows[iLoop]["details"] = det2 + "[" + ConstantAI.ENELOS08_OTHR_MINUTE_UNIT + "]";
						}
					}
					else
					{
						// Other categories map through detailTable with the key cat-det, so cat 20
						// with det "4" gives "20-4"; a key not in the table yields null from the
						// Hashtable.
						string tmp = det.ToString() + "-" + energyLossTable.Rows[iLoop]["det"].ToString();
						energyLossTable.Rows[iLoop]["details"] = detailTable[tmp];
					}
				}

			}
		}
    
        /// <summary>
        /// Index recorded by the click handler: 0 for the left half of the radio editor, 1 for the
        /// right half, and -1 after a click on the item already selected. It starts at 0.
        /// </summary>
        int _selectedIndex;
		/// <summary>
		/// 「Result」ラジオボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void repositoryItemRadioGroup_SelectedIndexChanged(object sender,
			EventArgs e)
		{
			// 選択インデックス取得
			DevExpress.XtraEditors.RadioGroup rg = sender as DevExpress.XtraEditors.RadioGroup;

            // A real selection with no pending clear is stored as the focused row's rate. The
            // focused grid row is mapped to its data-source index and applied to
            // diagnosisResultTable, whose positions match because both tables share the query's
            // filter and rank order. When _selectedIndex is -1, the editor is reset to -1 and the
            // row's rate becomes -1 instead.
            if (rg.SelectedIndex != -1 && _selectedIndex != -1)
            {
				// グリッドコントロール取得
				GridView view = this.EnergyLossGrid.MainView as GridView;

				//データテーブル内の行インデックス取得
				int selectedRow = view.GetDataSourceRowIndex(view.FocusedRowHandle);
				//格納してお得オブジェクトを変更
				this.diagnosisResultTable.Rows[selectedRow]["rate"] = rg.SelectedIndex;
            }
            else if (_selectedIndex == -1)
            {
				// デフォルトけど再設定
				rg.EditValue = -1;
				// グリッドコントロール取得
				GridView view = this.EnergyLossGrid.MainView as GridView;

				//データテーブル内の行インデックス取得
				int selectedRow = view.GetDataSourceRowIndex(view.FocusedRowHandle);
				//格納してお得オブジェクトを変更
				this.diagnosisResultTable.Rows[selectedRow]["rate"] = -1;
			}

			// 評価実施ボタン活性非活性制御
			this.SetEvaluationBtnEnable();
		}

		/// <summary>
		/// Toggles the two-option radio by click position, so that clicking the chosen item clears
		/// it; only left clicks count.
		/// </summary>
		private void repositoryItemRadioGroup_Click(object sender, EventArgs e)
		{
			MouseEventArgs me = e as MouseEventArgs;
			if (me.Button != MouseButtons.Left) return;

			var me2 = sender as DevExpress.XtraEditors.RadioGroup;
			// The editor is split at half its width: with Width 120, X from 0 to 60 picks 0 and X
			// of 61 or more picks 1. Because of integer division, an odd width puts the middle
			// pixel on the left.
			int index = me.X <= me2.Width / 2 ? 0 : 1;

			// A click on the item already selected records -1 and sets EditValue to -1, and that
			// -1 tells the SelectedIndexChanged handler to store -1 as the row's rate; any other
			// click records the new index.
			if (me2.SelectedIndex == index)
			{
				_selectedIndex = -1;
				me2.EditValue = -1;
			}
			else
			{
				_selectedIndex = index;
			}
		}
    }


}
