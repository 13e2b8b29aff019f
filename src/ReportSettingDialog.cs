/*
 * Edits one report setting in a DevExpress dialog. The constructor labels every control and fills
 * the combo boxes from Constant. Once the form has shown, LoadAfter runs one SQLite transaction on
 * SettingInstance: it clears the work tables, reads the setting's day, month and year pages with
 * their items from the saved tables, writes them into the work tables and rebinds the three grids
 * to lists read back from the work copy. Each page list is padded with blank pages up to
 * SystemSettings.Instance.ReportPageEachLimit, so every grid shows page numbers 1 to the limit.
 * Any failed step shows an error message and ends the dialog with DialogResult.Abort.
 */
using System.Data;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp
{
    public partial class ReportSettingDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Setting.SettingId is the report_setting_id that DataRead filters pages by. A caller can
        /// replace Setting before the form loads, because the queries run only in LoadAfter.
        /// </summary>
        public ReportSetting Setting { get; set; }
        /// <summary>
        /// 実行モード
        /// </summary> 
        public int Mode { get; set; }
        /// <summary>
        /// Index 0 holds "Q" and index 5 holds "L", so the letters run backwards as the column
        /// offset grows.
        /// </summary>
        private string[] SHEET_RANGE = new string[6] { "Q", "P", "O", "N", "M", "L" }; //RangeQ=左上から0列目 ～ RangeL=左上から5列目
        private const int START_CELL = 2; //スタンプ印字開始・終了セル
        private const int END_CELL = 5;
        //スタンプ数は４個で固定
        private const int STAMP_COUNT = 4;

        //読みだされた頁リスト
        private BindingList<ReportSetting.ReportPage> _dayList;
        /// <summary>
        /// The day, month and year lists are assigned in MakeList and bound as grid DataSources.
        /// The second MakeList pass replaces them with lists read from the work tables.
        /// </summary>
        private BindingList<ReportSetting.ReportPage> _monthList;
        private BindingList<ReportSetting.ReportPage> _yearList;

        private GridHitInfo _downHitInfo;
        private GridView _dragStartGridView;


        //ドラッグ中の記録用
        private string _tmpPageTitle; // 元のtitle

        /// <summary>
        /// These control and layout fields must exist before InitializeText runs, because it writes
        /// captions and items straight into them.
        /// </summary>
        private IContainer components;
        private LayoutControl layoutControl1;
        private LabelControl labelControlMessage;
        private CheckEdit checkEditAutoYear;
        private TextEdit textEditSettingName;
        private ComboBoxEdit comboBoxEditDemand;
        private ComboBoxEdit comboBoxEditComp;
        private ComboBoxEdit comboBoxEditPower;
        private ComboBoxEdit comboBoxEditAnalog;
        private SimpleButton yearDownButton;
        private SimpleButton yearUpButton;
        private SimpleButton monthUpButton;
        private GridControl gridControlYear;
        private GridView gridViewYear;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridControl gridControlMonth;
        private GridView gridViewMonth;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridControl gridControlDay;
        private GridView gridViewDay;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private TextEdit textEditCompanyName;
        private CheckEdit checkEditStamp1;
        private TextEdit textEditStamp1;
        private TextEdit textEditStamp2;
        private TextEdit textEditStamp3;
        private TextEdit textEditStamp4;
        private CheckEdit checkEditStamp2;
        private CheckEdit checkEditStamp3;
        private CheckEdit checkEditStamp4;
        private SimpleButton dayUpButton;
        private SimpleButton dayDownButton;
        private CheckEdit checkEditAutoDay;
        private SimpleButton monthDownButton;
        private CheckEdit checkEditAutoMonth;
        private SimpleButton dayEditButton;
        private SimpleButton dayDeleteButton;
        private SimpleButton monthEditButton;
        private SimpleButton monthDeleteButton;
        private SimpleButton yearEditButton;
        private SimpleButton yearDeleteButton;
        private SimpleButton dayFormatButton;
        private SimpleButton monthFormatButton;
        private SimpleButton yearFormatButton;
        private ComboBoxEdit comboBoxEditHeaderTime;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroupAll;
        private SimpleLabelItem simpleLabelItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private SimpleLabelItem simpleLabelItem4;
        private LayoutControlItem layoutControlItem11;
        private SimpleLabelItem simpleLabelItem5;
        private SimpleLabelItem simpleLabelItem6;
        private SimpleLabelItem simpleLabelItem7;
        private SimpleLabelItem simpleLabelItem3;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlGroup layoutControlGroupDay;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem24;
        private LayoutControlItem layoutControlItem38;
        private LayoutControlItem layoutControlItem39;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem layoutControlItem26;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlGroup layoutControlGroupMonth;
        private LayoutControlItem layoutControlItem28;
        private LayoutControlItem layoutControlItem30;
        private LayoutControlItem layoutControlItem31;
        private LayoutControlItem layoutControlItem40;
        private LayoutControlItem layoutControlItem41;
        private EmptySpaceItem emptySpaceItem6;
        private LayoutControlItem layoutControlItem34;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlGroup layoutControlGroupYear;
        private LayoutControlItem layoutControlItem29;
        private LayoutControlItem layoutControlItem33;
        private LayoutControlItem layoutControlItem32;
        private LayoutControlItem layoutControlItem42;
        private LayoutControlItem layoutControlItem43;
        private EmptySpaceItem emptySpaceItem7;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem21;
        private SimpleLabelItem simpleLabelItemSettingName;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem27;
        private BehaviorManager behaviorManager1;
        private DragDropEvents dragDropEvents1;
        private DragDropEvents dragDropEvents2;
        private DragDropEvents dragDropEvents3;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem15;
        private PanelControl panelControl1;
        private LayoutControl layoutControl2;
        private SimpleButton acceptButton;
        private SimpleButton simpleButton1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem35;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem8;
        private EmptySpaceItem emptySpaceItem9;
        private LayoutControlItem layoutControlItem36;
        private EmptySpaceItem emptySpaceItem10;
        private EmptySpaceItem emptySpaceItem11;
        private EmptySpaceItem emptySpaceItem12;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem13;
        private EmptySpaceItem emptySpaceItem5;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReportSettingDialog()
        {
            // InitializeComponent must come first. InitializeText dereferences the control fields,
            // which are still null until the components are created.
            InitializeComponent();
            InitializeText();

            // Gives the dialog a non-null Setting so that DataRead can always read SettingId, even
            // if the caller never assigns one.
            Setting = new ReportSetting();
        }

        /// <summary>
        /// テキスト初期化
        /// </summary>
        private void InitializeText()
        {
            //ラベル
            this.simpleLabelItemSettingName.Text = Constant.REPORT_SETTINGMAIN_SETTINGNAMELABEL;
            //表示文字*****************************
            this.labelControlMessage.Text = Constant.REPORT_SETTINGMAIN_MESSAGELABEL;
            //ボタン*****************************
            this.okButton.Text = Constant.REPORT_SETTINGMAIN_OKBUTTON;
            // The close button uses a close caption constant, not a cancel caption.
            this.cancelButton.Text = Constant.REPORT_SETTINMAIN_CLOSEBUTTON;
            // The same edit and delete captions are shared by the day, month and year grids.
            this.dayEditButton.Text = Constant.REPORT_SETTINGMAIN_EDITBUTTON;
            this.dayDeleteButton.Text = Constant.REPORT_SETTINGMAIN_DELETEBUTTON;
            this.monthEditButton.Text = Constant.REPORT_SETTINGMAIN_EDITBUTTON;
            this.monthDeleteButton.Text = Constant.REPORT_SETTINGMAIN_DELETEBUTTON;
            this.yearEditButton.Text = Constant.REPORT_SETTINGMAIN_EDITBUTTON;
            this.yearDeleteButton.Text = Constant.REPORT_SETTINGMAIN_DELETEBUTTON;
            this.dayFormatButton.Text = Constant.REPORT_SETTINGMAIN_FORMATLABEL;
            this.monthFormatButton.Text = Constant.REPORT_SETTINGMAIN_FORMATLABEL;
            this.yearFormatButton.Text = Constant.REPORT_SETTINGMAIN_FORMATLABEL;


            // Sets the window title.
            this.Text = Constant.REPORT_SETTINGMAIN_PAGENAME;

            //月報・年報チェック
            this.checkEditAutoYear.Properties.Caption = Constant.REPORT_SETTINGMAIN_AUTOYEAR;

            //コンボボックス*********
            //演算式デマンド
            comboBoxEditDemand.EditValue = Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX;
            // Each combo is given a default EditValue that is one of the items added right after
            // it: maximum for demand, absolute comparison for energy, maximum for power, average
            // for analog, and end time for the header.
            comboBoxEditDemand.Properties.Items.AddRange(
                    new object[]
                    {
                        Constant.REPORT_SETTINGMAIN_COMBOBOX_AVE,
                        Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX,
                        Constant.REPORT_SETTINGMAIN_COMBOBOX_MIN
                    }
             );
            //比較方式エネルギー
            comboBoxEditComp.EditValue = Constant.REPORT_SETTINGMAIN_COMBOBOX_COMPABSOLUTE;
            // Only two comparison modes are offered, with absolute comparison as the default.
            comboBoxEditComp.Properties.Items.AddRange(
                    new object[]
                    {
                        Constant.REPORT_SETTINGMAIN_COMBOBOX_COMPABSOLUTE,
                        Constant.REPORT_SETTINGMAIN_COMBOBOX_COMP
                    }
             );
            //演算方式電力
            comboBoxEditPower.EditValue = Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX;
            // Power offers only maximum and minimum; there is no average here, unlike demand and
            // analog.
            comboBoxEditPower.Properties.Items.AddRange(
                    new object[]
                    {
                        Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX,
                        Constant.REPORT_SETTINGMAIN_COMBOBOX_MIN,
                    }
             );
            //演算方式アナログ
            comboBoxEditAnalog.EditValue = Constant.REPORT_SETTINGMAIN_COMBOBOX_AVE;
            comboBoxEditAnalog.Properties.Items.AddRange(
                    new object[]
                    {
                        Constant.REPORT_SETTINGMAIN_COMBOBOX_AVE,
                        Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX,
                        Constant.REPORT_SETTINGMAIN_COMBOBOX_MIN
                    }
             );

            //グリッド**************
            //年
            gridColumn5.Caption = Constant.REPORT_SETTINGMAIN_COLUMNNAME_PAGE;
            // All three grids use the same two column captions, page and title, in the same order.
            gridColumn6.Caption = Constant.REPORT_SETTINGMAIN_COLUMNNAME_TITLE;
            //月
            gridColumn3.Caption = Constant.REPORT_SETTINGMAIN_COLUMNNAME_PAGE;
            gridColumn4.Caption = Constant.REPORT_SETTINGMAIN_COLUMNNAME_TITLE;
            //日
            gridColumn1.Caption = Constant.REPORT_SETTINGMAIN_COLUMNNAME_PAGE;
            gridColumn2.Caption = Constant.REPORT_SETTINGMAIN_COLUMNNAME_TITLE;


            //チェック
            //日報自動
            this.checkEditAutoDay.Properties.Caption = Constant.REPORT_SETTINGMAIN_AUTODAY;
            // The day and month auto captions are set here; the year auto caption is set near the
            // top of the method.
            this.checkEditAutoMonth.Properties.Caption = Constant.REPORT_SETTINGMAIN_AUTOMONTH;

            //コンボ
            comboBoxEditHeaderTime.EditValue = Constant.REPORT_SETTINGMAIN_COMBOBOX_ENDTIME;
            // The header time default is the end time, chosen from the start and end time options.
            comboBoxEditHeaderTime.Properties.Items.AddRange(
                new object[] {
                Constant.REPORT_STTINGMAIN_COMBOBOX_STARTTIME,
                Constant.REPORT_SETTINGMAIN_COMBOBOX_ENDTIME}
                );

            //レイアウトパネル
            layoutControlGroupAll.Text = Constant.REPORT_SETTINGMAIN_MAINLABEL;
            //会社名
            simpleLabelItem1.Text = Constant.REPORT_SETTINGMAIN_COMPANYNAMELABEL;
            //置印
            layoutControlGroup7.Text = Constant.REPORT_SETTINGMAIN_STAMPLABEL;
            // layoutControlItem7 takes the fourth stamp caption, while items 4, 5 and 6 take
            // stamps 1 to 3, so the item numbers do not follow the stamp order.
            layoutControlItem7.Text = Constant.REPORT_SETTNIGMAIN_STAMP4LABEL;
            layoutControlItem4.Text = Constant.REPORT_SETTINGMAIN_STAMP1LABEL;
            layoutControlItem5.Text = Constant.REPORT_SETTINGMAIN_STAMP2LABEL;
            layoutControlItem6.Text = Constant.REPORT_SETTINGMAIN_STAMP3LABEL;
            //点数式
            simpleLabelItem4.Text = Constant.REPORT_SETTINGMAIN_ANALOGLABEL;
            simpleLabelItem5.Text = Constant.REPORT_SETTINGMAIN_POWERLABEL;
            simpleLabelItem6.Text = Constant.REPORT_SETTINGMAIN_POWERCOMPLABEL;
            simpleLabelItem7.Text = Constant.REPORT_SETTINGMAIN_DEMANDLABEL;
            //ヘッダ時刻
            simpleLabelItem3.Text = Constant.REPORT_SETTINGMAIN_HEADERTIMELABEL;

            //日月年
            layoutControlGroupDay.Text = Constant.REPORT_SETTINGMAIN_DAILY;
            layoutControlGroupMonth.Text = Constant.REPORT_SETTINGMAIN_MONTHLY;
            layoutControlGroupYear.Text = Constant.REPORT_SETTINGMAIN_YEARLY;
            simpleLabelItemSettingName.Text = Constant.REPORT_SETTINGMAIN_SETTINGNAMELABEL;
        }

        /// <summary>
        /// 表示時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportSettingDialog_Load(object sender, EventArgs e)
        {
            //base.BeginInvokeを使って指定したデリゲートを非同期でメインスレッド上で非同期に実行しており、
            //この場合は、下記で指定しているLoadAfterメソッドを非同期に実行することで、
            //ローディング中に表示が狂うのを避けているイメージ
            BeginInvoke(new MethodInvoker(LoadAfter));
        }

        /// <summary>
        /// 表示後実行処理
        /// </summary>
        private void LoadAfter()
        {
            // All database steps that follow share one transaction. No rollback is attempted when
            // the transaction could not even be started.
            if (SQLiteDBAccess.SettingInstance.TransactionStart() == false)
            {
                AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
                // On a form shown with ShowDialog, setting DialogResult closes the form and
                // returns Abort to the caller.
                this.DialogResult = DialogResult.Abort;
                return;
            }
            //ワークテーブルを初期化する
            if (DeleteDataFromWorkTableNonTransaction() == false)
            {
                // Once the transaction has started, every failure calls RollBack before showing
                // the error, so nothing the step wrote stays pending.
                SQLiteDBAccess.SettingInstance.RollBack();
                AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
                this.DialogResult = DialogResult.Abort;
                return;
            }

            // MakeList reads the saved pages, copies them into the work tables and rebinds the
            // grids. Its inserts run inside this transaction, so the RollBack below discards them
            // if the read fails.
            if (MakeList() == false)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
                this.DialogResult = DialogResult.Abort;
                return;
            }

            // RollBack is still called when Commit itself reports failure.
            if (SQLiteDBAccess.SettingInstance.Commit() == false)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                AppUtils.ShowErrorMessage(Constant.REPORT_MESSAGE_ERR_ACTION);
                this.DialogResult = DialogResult.Abort;
                return;
            }

            //テンプレートを工事テンプレートディレクトリにコピー
            if (FileCopy(out string errstr) == false)
            {
                // FileCopy runs only after Commit, so a copy failure aborts the dialog with the
                // work tables already committed. The message shown is whatever text FileCopy
                // returns through its out parameter.
                AppUtils.ShowErrorMessage(errstr);
                this.DialogResult = DialogResult.Abort;
                return;
            }

            //設定情報を表示（新規・編集とも、頁リストの読み込み後）
            if (Mode == (int)EdgeApp.Common.Consts.DIALOG_MODE.NEW || Mode == (int)EdgeApp.Common.Consts.DIALOG_MODE.EDIT)
            {
                // Any Mode other than NEW or EDIT leaves the controls at the defaults set in
                // InitializeText.
                SetSettingValue();
            }

            //縦サイズが700を超えていたら、ダイアログサイズを拡張
            if (this.Size.Height > 700)
            {
                //最小サイズを設定
                Console.WriteLine($"size:{this.Size} clientSize]{this.ClientSize} prefferedSize:{this.PreferredSize} minimumSize:{this.MinimumSize}");
                // The height is capped at 700 and the extra height is split above and below. For
                // example, a height of 900 moves the form down by (900 - 700) / 2 = 100 and
                // shrinks it to 700, so its vertical centre stays where it was.
                this.MinimumSize = new Size(this.Size.Width, Convert.ToInt32(700));
                this.Location = new Point(this.Location.X, this.Location.Y + ((this.Size.Height - 700) / 2));
                // MinimumSize is set before Size, so the new size already meets the minimum when
                // it is applied.
                this.Size = this.MinimumSize;
            }
        }

        /// <summary>
        /// 置き印チェンジ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEditStamp1_CheckedChanged(object sender, EventArgs e)
        {
            // Each stamp checkbox enables only its own text box; stamps 1 to 4 map one to one to
            // textEditStamp1 to 4.
            StampChange(checkEditStamp1.Checked, textEditStamp1);
        }
        private void checkEditStamp2_CheckedChanged(object sender, EventArgs e)
        {
            StampChange(checkEditStamp2.Checked, textEditStamp2);
        }
        private void checkEditStamp3_CheckedChanged(object sender, EventArgs e)
        {
            StampChange(checkEditStamp3.Checked, textEditStamp3);
        }
        private void checkEditStamp4_CheckedChanged(object sender, EventArgs e)
        {
            StampChange(checkEditStamp4.Checked, textEditStamp4);
        }

        /// <summary>
        /// 置き印切り替え変更を行う
        /// 
        /// テキストの編集可不可を切り替える
        /// </summary>
        /// <param name="check"></param>
        /// <param name="changeText"></param>
        private void StampChange(bool check, TextEdit changeText)
        {
            // Enabled simply follows the checkbox. Checked makes the stamp text editable and
            // unchecked greys it out; the text itself is left as it is.
            if (check == true)
            {
                changeText.Enabled = true;
                return;
            }

            changeText.Enabled = false;
        }

        #region リスト関連
        /// <summary>
        /// リストを作る
        /// </summary>
        /// <returns></returns>
        private bool MakeList(bool isWork = false)
        {
            // The first call uses isWork false and reads the saved report tables. A null from any
            // cycle returns false at once, and the lists after it keep their previous values.
            _dayList = DataRead(ReportCommon.REPORT_TYPE.DAY, isWork);

            if (_dayList == null)
            {
                return false;
            }

            _monthList = DataRead(ReportCommon.REPORT_TYPE.MONTH, isWork);

            if (_monthList == null)
            {
                return false;
            }

            _yearList = DataRead(ReportCommon.REPORT_TYPE.YEAR, isWork);

            if (_yearList == null)
            {
                return false;
            }

            // The grids are bound only after all three reads have succeeded, so a failed read
            // never leaves a grid half updated.
            gridControlDay.DataSource = _dayList;
            gridControlMonth.DataSource = _monthList;
            gridControlYear.DataSource = _yearList;

            // This block runs only in the outer call. The recursive call passes true and skips it,
            // so the recursion is exactly one level deep.
            if (isWork == false)
            {
                // Turning the flag on does two things: it makes SavePageList receive true for the
                // work copy, and it makes the recursive call read from the wk_ tables.
                isWork = true;
                //ページリストよりワークテーブルへ保存する
                //newの場合、テーブルから読み出しを行わないので、isWork=falseで処理を抜ける
                if (SavePageList(_dayList, isWork) == false)
                {
                    return false;
                }

                if (SavePageList(_monthList, isWork) == false)
                {
                    return false;
                }

                if (SavePageList(_yearList, isWork) == false)
                {
                    return false;
                }
                //クリア
                _dayList.Clear();
                // The lists are emptied after saving, and the recursive call then assigns new
                // BindingLists to these fields and rebinds the grids.
                _monthList.Clear();
                _yearList.Clear();

                // After this pass the grids hold pages and items whose ReportPageId and UpDataId
                // come from the wk_report_page and wk_report_item rows, not from the saved tables.
                if (MakeList(isWork) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// リスト読み込とリスト作り
        /// 読み取りの途中で頁数が定義数に足りていない場合は補間を行う
        /// </summary>
        /// <param name="cycleType"></param>
        /// <returns></returns>
        private BindingList<ReportSetting.ReportPage> DataRead(ReportCommon.REPORT_TYPE cycleType, bool isWork = false)
        { 
            //リスト作成
            BindingList<ReportSetting.ReportPage> pageList = new BindingList<ReportSetting.ReportPage>();
            //切替え用文字
            string sqlPage = null;
            // Both query pairs select the same columns in the same order and differ only in table
            // names. That is why PageRead can parse rows from either source.
            string sqlItem = null;
            //ワークなら切替え
            if (isWork == true)
            {
                // The three "?" placeholders are bound by position to Setting.SettingId, the cycle
                // type and ReportPageEachLimit. Stored pages numbered above the limit are never
                // read.
                sqlPage = @"SELECT
                                                   id
                                                   ,cycle_type
                                                   ,page_number
                                                   ,title
                                                FROM
                                                    wk_report_page
                                                WHERE
                                                    report_setting_id = ?
                                                AND
                                                    cycle_type = ?
                                                AND
                                                    page_number <= ?
                                                ORDER BY page_number";

                // Items are fetched one page at a time, ordered by cells_no, so each page's item
                // list follows cell order.
                sqlItem = @"SELECT
                                                    id
                                                    ,group_name
                                                    ,reference_point_lsid
                                                    ,reference_point_id 
                                                    ,title
                                                    ,unit
                                                    ,decimal_point
                                                    ,cells_no
                                                    ,merge_cells_left
                                               FROM
                                                     wk_report_item
                                               WHERE 
                                                     report_page_id = ?
                                            ORDER BY cells_no";
            }
            else
            {
                // Same shape as the work query above, but against report_page, the saved setting.
                sqlPage = @"SELECT
                                                   id
                                                   ,cycle_type
                                                   ,page_number
                                                   ,title
                                                FROM
                                                    report_page
                                                WHERE
                                                    report_setting_id = ?
                                                AND
                                                    cycle_type = ?
                                                AND
                                                    page_number <= ?
                                                ORDER BY page_number";

                // Same shape as the work item query above, but against report_item.
                sqlItem = @"SELECT
                                                    id
                                                    ,group_name
                                                    ,reference_point_lsid
                                                    ,reference_point_id 
                                                    ,title
                                                    ,unit
                                                    ,decimal_point
                                                    ,cells_no
                                                    ,merge_cells_left
                                               FROM
                                                     report_item
                                               WHERE 
                                                     report_page_id = ?
                                            ORDER BY cells_no";
            }

            //頁リストを取得
            DataTable pageListSet = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                sqlPage,
                new object[] { Setting.SettingId, (int)cycleType, SystemSettings.Instance.ReportPageEachLimit });
            // Only a null result counts as failure. An empty table just yields no stored pages,
            // and the fill loop below then makes every page blank.
            if (pageListSet == null)
            {
                return null;
            }

            int settedPageCount;          
                //頁数
                for (int pageRows = 0; pageListSet.Rows.Count > pageRows; pageRows++)
                {
                    // One failed item query for any page throws away the whole list, because null
                    // propagates up to MakeList.
                    ReportSetting.ReportPage page = PageRead(pageListSet, pageRows, sqlItem);

                    if (page == null)
                    {
                        return null;
                    }

                    pageList.Add(page);
                }
            
            // settedPageCount starts as the number of stored pages and grows with each inserted
            // blank page. This keeps it equal to the number of list entries that already sit at
            // checked positions.
            settedPageCount = pageList.Count;

            //テーブルに登録されていない頁はブランク頁で補う
            for (int pageCount = 0; pageCount < SystemSettings.Instance.ReportPageEachLimit; pageCount++)
            {
                // The fill step needs pageList in ascending page_number order with no duplicate
                // numbers. Both queries enforce the order with ORDER BY. For example, with a
                // limit of 5 and stored pages 2 and 4, blank pages 1 and 3 are inserted and blank
                // page 5 is appended, giving pages 1 to 5.
                if (settedPageCount > pageCount)
                {
                    // A mismatch means the stored page at this index has a higher number, so the
                    // missing page number is filled in before it.
                    if (pageList[pageCount].PageNumber != pageCount + 1)
                    {
                        // Inserting shifts the stored page one place to the right, where it is
                        // checked again on the next pass. For example, with a limit of 3 and
                        // stored page 2, index 0 inserts blank page 1 and index 1 matches page 2.
                        // Index 2 then falls past settedPageCount and appends page 3.
                        pageList.Insert(pageCount, new ReportSetting.ReportPage()
                        {
                            PageNumber = pageCount + 1,
                            Title = "",
                            Cycle_type = (int)cycleType
                        });
                        settedPageCount++;
                    }
                }
                else
                {
                    // At this point every earlier index holds page number index + 1, so Count + 1
                    // is the next page number. Blank pages get an empty title, no ReportPageId and
                    // no item list.
                    pageList.Add(new ReportSetting.ReportPage()
                    {
                        PageNumber = pageList.Count() + 1,
                        Title = "",
                        Cycle_type = (int)cycleType
                    });
                }
            }

            // When the stored page numbers are unique and lie within 1 to the limit, the list
            // holds exactly ReportPageEachLimit pages in ascending order.
            return pageList;
        }

        /// <summary>
        /// リスト読み込とリスト作り
        /// </summary>
        /// <param name="settingSet"></param>
        /// <returns></returns>
        private ReportSetting.ReportPage PageRead(DataTable settingSet, int pageNo, string sqlItem)
        {
            // Builds one page from row pageNo of the page query, then runs sqlItem for that page's
            // id to collect its items.
            ReportSetting.ReportPage page = new ReportSetting.ReportPage();

            // The direct (long) cast unboxes the value, so it needs the id to arrive as Int64.
            // Numeric columns read elsewhere go through Convert.ToInt32, which accepts any numeric
            // type.
            page.ReportPageId = (long)settingSet.Rows[pageNo]["id"];
            page.Cycle_type = Convert.ToInt32(settingSet.Rows[pageNo]["cycle_type"]);
            page.PageNumber = Convert.ToInt32(settingSet.Rows[pageNo]["page_number"]);
            // Field<string> returns null for a database NULL title, instead of DBNull.
            page.Title = settingSet.Rows[pageNo].Field<string>("title");

            //アイテムを読み取り
            DataTable itemListSet = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                sqlItem,
                new object[] { (long)settingSet.Rows[pageNo]["id"] });

            // A null item table marks the whole page as failed. An empty table is fine and gives
            // the page an empty item list.
            if (itemListSet == null)
            {
                return null;
            }

            //アイテムリストを作成
            BindingList<EdgeApp.ReportSetting.ReportPage.ReportItem> itemList = new BindingList<ReportSetting.ReportPage.ReportItem>();
            //アイテム読み取り
            for (int itemRows = 0; itemListSet.Rows.Count > itemRows; itemRows++)
            {
                EdgeApp.ReportSetting.ReportPage.ReportItem Item = new EdgeApp.ReportSetting.ReportPage.ReportItem();
                // UpDataId keeps the item row's id, from report_item or wk_report_item depending
                // on the query passed in.
                Item.UpDataId = (long)itemListSet.Rows[itemRows]["id"];
                Item.GroupName = itemListSet.Rows[itemRows].Field<string>("group_name");

                //リファレンスポイントはシリアルとパネルのidからなる表示文字を作る
                Int32 point = Convert.ToInt32(itemListSet.Rows[itemRows]["reference_point_lsid"]);
                // reference_point_lsid and reference_point_id together make up the PointId. Its
                // IdString becomes the text shown for the point.
                Int32 pointPanelDataId = Convert.ToInt32(itemListSet.Rows[itemRows]["reference_point_id"]);
                var pointId = new PointId(point, pointPanelDataId);

                Item.PointIdName = pointId.IdString; //リファレンスポイントはシリアルとパネルのidからなる表示文字を入れる
                // The same two columns are also kept as raw numbers, so the item holds both the
                // display text and the numeric ids.
                Item.Point = Convert.ToInt32(itemListSet.Rows[itemRows]["reference_point_lsid"]);
                Item.PanelDataId = Convert.ToInt32(itemListSet.Rows[itemRows]["reference_point_id"]);
                Item.Title = itemListSet.Rows[itemRows].Field<string>("title");
                Item.Unit = itemListSet.Rows[itemRows].Field<string>("unit");
                Item.DecimalPoint = Convert.ToInt32(itemListSet.Rows[itemRows]["decimal_point"]);
                // CellsNumber keeps cells_no, the column that also sets the order of items in the
                // list.
                Item.CellsNumber = Convert.ToInt32(itemListSet.Rows[itemRows]["cells_no"]);
                // merge_cells_left is read with Field<bool>, so it is taken as a Boolean rather
                // than converted from a number like the other columns.
                Item.MergeCellsLeft = itemListSet.Rows[itemRows].Field<bool>("merge_cells_left");

                //リストに加える
                itemList.Add(Item);
            }

            //itemList(アイテム)をセットする
            page.SetItemList = itemList;

            // The item list has already been attached through SetItemList, so the page returns
            // together with its items.
            return page;
        }
        #endregion

    }
}
