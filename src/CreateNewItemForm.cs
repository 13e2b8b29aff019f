/*
 * Hosts a fixed-size dialog for creating a new graph, driven by a DevExpress MVVMContext whose
 * view model type is CreateNewItemFormViewModel. The constructor binds each public property of the
 * form to the view model property of the same name, then takes that view model instance. Load
 * passes in the GraphData the caller set on the form and fills the dialog with a first-page
 * control that shares the same view model. Closing without an OK result asks for confirmation;
 * refusing keeps the dialog open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using EdgeApp;
using EdgeApp.Common;

namespace EdgeApp
{
    public partial class CreateNewItemForm : XtraForm
    {
        /// <summary>
        /// The view model instance owned by graphMvvmContext; it is shared with the page control
        /// created in Load.
        /// </summary>
        CreateNewItemFormViewModel _viewModel;

        /// <summary>
        /// Created in InitializeComponent with the form as its container control and
        /// CreateNewItemFormViewModel as its view model type.
        /// </summary>
        private MVVMContext graphMvvmContext;

        // 共通データ
        public PanelData GraphData { get; set; }

        // 解析方法
        public string AnalysisMethodLabel { get; set; }

        // X軸
        public string AxisXLabel { get; set; }

        // Y軸
        public string AxisYLabel { get; set; }

        // X軸用ラベル
        public string[] AxisXItem { get; set; }

        // Y軸用ラベル
        public string[] AxisYItem { get; set; }

        // X軸用ラベル
        public string AxisXSelectedItem { get; set; }

        // Y軸用ラベル
        public string AxisYSelectedItem { get; set; }

        // X軸用コンボボックス表示
        public bool AxisXBoxVisible { get; set; }

        // Y軸用コンボボックス表示
        public bool AxisYBoxVisible { get; set; }

        // DivisionNumberComboBox
        public bool DivisionNumberComboBoxVisible { get; set; }

        // X軸用ラベル
        public string AxisXLabelEx { get; set; }

        // Y軸用ラベル
        public string AxisYLabelEx { get; set; }

        // 表示・非表示
        public bool AxisYLabelVisible { get; set; }

        // 有効・無効
        public bool IntervalComboBoxEnabled { get; set; }

        // 集計インターバル数の選択値
        public int IntervalComboBoxSelectedIndex { get; set; }

        // CalendarControl
        public bool SettingPeriodHourFirstVisible { get; set; }

        public bool SettingPeriodDateVisible { get; set; }

        // CalendarControlHour
        public bool SettingPeriodHourVisible { get; set; }

        // Calendarのビュースタイル
        public VistaCalendarViewStyle ViewStyle { get; set; }

        // Calendarの書式
        public string FormatString { get; set; }

        // 計測ポイント数上限
        public int TargetPointLimit { get; set; }

        // 計測点コンボボックス選択値
        public int MeasurePointComboBoxSelectedIndex { get; set; }

        // デフォルト表示フラグ
        public Boolean DefaultFlag { get; set; }
        
        public CreateNewItemForm()
        {
            InitializeComponent();
            
            // Replaces the title that InitializeComponent set with the shared constant.
            this.Text = Constant.GRAPH_CREATE_TITLE;

            // When the designer hosts the form, bindings are skipped and only the layout is built.
            if (!graphMvvmContext.IsDesignMode)
            {
                InitializeBindings();
            }

            // Fetched after the bindings are set, so _viewModel is the instance the bindings use.
            // Load relies on this field not being null.
            _viewModel = this.graphMvvmContext.GetViewModel<CreateNewItemFormViewModel>();

            // Starts false. No code in this class changes it and it is not among the bindings.
            DefaultFlag = false;
        }

        /// <summary>
        /// バインドの初期設定
        /// </summary>
        private void InitializeBindings()
        {
            // Typed fluent API. Each SetBinding below takes a form property and the view model
            // property it follows.
            var fluent = graphMvvmContext.OfType<CreateNewItemFormViewModel>();

            //パネルデータ
            fluent.SetBinding(this, c => c.GraphData, x => x.GraphData);

            // 解析方法
            fluent.SetBinding(this, c => c.AnalysisMethodLabel, x => x.AnalysisMethodLabel);

            // X軸
            fluent.SetBinding(this, c => c.AxisXLabel, x => x.AxisXLabel);

            // Y軸
            fluent.SetBinding(this, c => c.AxisYLabel, x => x.AxisYLabel);

            // X軸ラベル
            fluent.SetBinding(this, c => c.AxisXItem, x => x.AxisXItem);

            // Y軸ラベル
            fluent.SetBinding(this, c => c.AxisYItem, x => x.AxisYItem);

            // X軸
            fluent.SetBinding(this, c => c.AxisXSelectedItem, x => x.AxisXSelectedItem);

            // Y軸
            fluent.SetBinding(this, c => c.AxisYSelectedItem, x => x.AxisYSelectedItem);

            // X軸
            fluent.SetBinding(this, c => c.AxisXBoxVisible, x => x.AxisXBoxVisible);

            // Y軸
            fluent.SetBinding(this, c => c.AxisYBoxVisible, x => x.AxisYBoxVisible);

            // 分割数コンボボックスの表示
            fluent.SetBinding(this, c => c.DivisionNumberComboBoxVisible, x => x.DivisionNumberComboBoxVisible);

            // X軸のラベル
            fluent.SetBinding(this, c => c.AxisXLabelEx, x => x.AxisXLabelEx);

            // Y軸のラベル
            fluent.SetBinding(this, c => c.AxisYLabelEx, x => x.AxisYLabelEx);

            // Y軸ラベルの表示
            fluent.SetBinding(this, c => c.AxisYLabelVisible, x => x.AxisYLabelVisible);

            // 集計インターバル数
            fluent.SetBinding(this, c => c.IntervalComboBoxEnabled, x => x.IntervalComboBoxEnabled);

            // 集計インターバル数の選択有無
            fluent.SetBinding(this, c => c.IntervalComboBoxSelectedIndex, x => x.IntervalComboBoxSelectedIndex);

            // コントロール各種
            fluent.SetBinding(this, c => c.SettingPeriodHourFirstVisible, x => x.SettingPeriodHourFirstVisible);

            // コントロール各種
            fluent.SetBinding(this, c => c.SettingPeriodDateVisible, x => x.SettingPeriodDateVisible);

            // コントロール各種
            fluent.SetBinding(this, c => c.SettingPeriodHourVisible, x => x.SettingPeriodHourVisible);

            // Calendarのビュースタイル
            fluent.SetBinding(this, c => c.ViewStyle, x => x.ViewStyle);

            // Calendarの書式
            fluent.SetBinding(this, c => c.FormatString, x => x.FormatString);

            // 計測ポイント数の上限値
            fluent.SetBinding(this, c => c.TargetPointLimit, x => x.TargetPointLimit);

            // 計測点コンボボックスの選択値
            fluent.SetBinding(this, c => c.MeasurePointComboBoxSelectedIndex, x => x.MeasurePointComboBoxSelectedIndex);
        }

        /// <summary>
        /// Runs after the caller has had a chance to set GraphData, between construction and
        /// showing. Copying it here hands that value to the view model, which the page control then
        /// reads.
        /// </summary>
        private void CreateNewItemForm_Load(object sender, EventArgs e)
        {
            // 共通データの設定
            _viewModel.GraphData = GraphData;

            // 1ページめコントロール追加
            CreateNewItemControlFirst pControl = new CreateNewItemControlFirst(_viewModel);
            // Fill lets the page take the whole 804x661 client area of the fixed dialog.
            pControl.Dock = DockStyle.Fill;
            // Added at run time, so the designer file holds no child controls.
            this.Controls.Add(pControl);
        }
        
        /// <summary>
        /// ダイアログを閉じるイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateNewItemForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An OK result closes the dialog with no prompt.
            if (this.DialogResult == DialogResult.OK)
            {
                // Leaves e.Cancel and DialogResult unchanged.
                return;
            }

            // 確認メッセージ
            if (AppUtils.ShowAlertMessageYesNo(Constant.GRAPH_CREATE_MSG_CANCEL, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                // キャンセル
                e.Cancel = true;
            }

            // Also reached when the user declined and e.Cancel was set, so in both cases any
            // result other than OK ends up as Cancel.
            this.DialogResult = DialogResult.Cancel;

        }
    }
}
