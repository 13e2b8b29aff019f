/*
 * Runs the main window: a collapsible navigation accordion on the left and a main panel that shows
 * one feature control at a time. MainForm_Load creates each feature control once and docks it to
 * fill mainPanel. Each screen handler then hides them all through AllControlInvisible, shows its
 * own control, sets the title, collapses the accordion and highlights the clicked element. The
 * accordion opens and closes through timer-driven width animations between NAVI_SHRINK_WIDTH and a
 * width measured from the menu texts, and a thin border panel follows its right edge. The form
 * also switches to a borderless full screen, runs scheduled dashboard HTML exports through Invoke,
 * and on closing asks for confirmation and replaces the settings files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EdgeApp.Common;
using EdgeApp._Demo;
using System.IO;
using System.Reflection;
using DevExpress.XtraSplashScreen;
using EdgeApp.Dashboard;
using EdgeApp.DataManagement;
using EdgeApp.Diagnosis;
using EdgeApp.ServerSetting;
using EdgeApp.Settings;
using EdgeApp.SettingDiagnosis;
using DevExpress.Utils;
using EdgeApp.Properties;
using static EdgeApp.Common.AppUtils;

namespace EdgeApp.Main
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        #region privateフィールド

        /// <summary>
        /// Reads the diagnosis element image and the window icon in InitializeComponentAdd. Field
        /// initializers run before the constructor body, so it already exists when that method is
        /// called.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));

        /// <summary>
        /// Navigation element built in code, in InitializeComponentAdd, rather than in the designer
        /// part; its Click goes to accordionDiagnosis_Click.
        /// </summary>
        private AccordionControlElement accordionDiagnosis;

        /// <summary>
        /// Settings sub-item built in InitializeComponentAdd; its Click goes to
        /// accordionDiagnosticSetting_Click.
        /// </summary>
        private AccordionControlElement accordionDiagnosticSetting;

        /// <summary>
        /// Interval in milliseconds of both the open and the close animation timers.
        /// </summary>
        private const int ANIME_STEP = 30;

        /// <summary>
        /// Collapsed accordion width. accordionOpenClose_Click treats the menu as closed only when
        /// the width equals this exactly.
        /// </summary>
        private const int NAVI_SHRINK_WIDTH = 54;
        /// <summary>
        /// Pixels added or removed per tick. For example, opening from 54 toward an expanded width
        /// of 200 goes through 74, 94, 114, 134, 154, 174 and 194, then snaps to 200 on the eighth
        /// tick, about 240 ms.
        /// </summary>
        private const int NAVI_ANIME_STEP_WIDTH = 20;

        /// <summary>
        /// Applied at the end of MainForm_Load, replacing the client size set by the designer code.
        /// </summary>
        private const int MAINFORM_DEFAULT_WIDTH = 1000;
        private const int MAINFORM_DEFAULT_HEIGHT = 700;

        /// <summary>
        /// Target of the open animation, computed in MainForm_Load from the widest top-level menu
        /// text. accordionOpenClose_Click treats the menu as open only when the width equals this
        /// exactly.
        /// </summary>
        private int _NaviExpandWidth;

        //全体固定値
        private Bitmap _bmpBackward = Resources.Backward_16x16;
        /// <summary>
        /// Show/hide element image: backward while the menu is open, forward while it is closed.
        /// </summary>
        private Bitmap _bmpForward = Resources.Forward_16x16;
        /// <summary>
        /// Background tint of the selected navigation element, applied by
        /// NaviBarButtonSelectColorChange.
        /// </summary>
        private Color _navigationButtonSelectedColor = Color.FromArgb(255, 224, 192);

        //機能部
        private Dashboard.Dashboard _dashboardControl;
        /// <summary>
        /// Dashboard created with true and never added to mainPanel. Only AutoExportHTML uses it,
        /// making it visible just for the length of one export.
        /// </summary>
        private Dashboard.Dashboard _autoExportDashboardControl;
        private SettingServerView _settingLowSystemControl;
        private Report _reportControl;
        private Diagnosis.Diagnosis _diagnosisControl;
        private Graph _graphControl;
        private SettingSystem _settingSystemControl;
        private DataManagementView _dataViewControl;
        private SystemManagement _systemManagementControl;
        private VersionInfo _versionInfoControl;
        private SettingAutoExecute _autoExeCute;
        private SettingDiagnosis.SettingDiagnosis _diagnosticSettingControl;

        /// <summary>
        /// 1 expands the settings group when the open animation reaches full width; any other value
        /// collapses it. accordionOpenClose_Click and accordionSettingGroup_Click set it just
        /// before calling navBarExpand_Click.
        /// </summary>
        private int _expandedFlg;

        /// <summary>
        /// Its automatic report output is started once, in MainForm_Load.
        /// </summary>
        private ReportOutput _reportOutput = new ReportOutput();

        /// <summary>
        /// At most one of these timers is non-null at a time. Starting one direction stops and
        /// clears the other, and each timer clears itself when it reaches its end width. While a
        /// timer is non-null, another call for the same direction does not restart it.
        /// </summary>
        private Timer _openTimer;
        private Timer _closeTimer;

        //フルサイズ表示前のWindow状態
        private bool _beforeState;

        //FormResize時の最新Formサイズを保持
        //復帰時の使用の為
        private Size _formSize;
        //最大化フラグ
        private bool _maximizedFlag;
        //dashboardControlフルサイズ化前のサイズ
        private Size _mainPanelSize;

        #endregion

        #region publicメソッド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it inserts into the element collections that
            // call fills.
            InitializeComponentAdd();
            // Overwrites the designer's literal texts with Constant and ConstantAI values. It
            // needs the two code-built elements, so it comes after InitializeComponentAdd.
            InitializeText();
            // Colours the settings sub-items for the theme active at construction; later theme
            // changes go through CustomInitializeSkins.
            InitializeItemForeColor();
        }

        /// <summary>
        /// Adds the diagnosis element and the diagnostic-setting item, then adjusts the sizes, icon
        /// and title set by the designer code. Inserting at index 1 puts diagnosis right after the
        /// show/hide element and before graph. In the settings group, diagnostic setting goes right
        /// after accordionLowSystemSetting.
        /// </summary>
        private void InitializeComponentAdd()
        {
            this.accordionDiagnosis = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionDiagnosticSetting = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            // 
            // accordionControl
            // 
            this.accordionControl.Elements.Insert(1, this.accordionDiagnosis);
            // Height 787 matches the client height set at the end of this method.
            this.accordionControl.Size = new System.Drawing.Size(NAVI_SHRINK_WIDTH, 787);
            // 
            // accordionDiagnosis
            // 
            this.accordionDiagnosis.Appearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.accordionDiagnosis.Appearance.Hovered.Options.UseBackColor = true;
            this.accordionDiagnosis.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionDiagnosis.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionDiagnosis.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image)});
            // The image key follows the element name, as for the designer-built elements.
            this.accordionDiagnosis.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionDiagnosis.ImageOptions.Image")));
            this.accordionDiagnosis.Name = "accordionDiagnosis";
            this.accordionDiagnosis.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionDiagnosis.Text = "診断";
            // MainForm_Load also calls this handler directly, so diagnosis is the first screen
            // shown.
            this.accordionDiagnosis.Click += new System.EventHandler(this.accordionDiagnosis_Click);
            // 
            // accordionSettingGroup
            // 
            this.accordionSettingGroup.Elements.Insert(1, this.accordionDiagnosticSetting);
            // 
            // accordionDiagnosticSetting
            // 
            this.accordionDiagnosticSetting.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionDiagnosticSetting.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionDiagnosticSetting.Name = "accordionDiagnosticSetting";
            this.accordionDiagnosticSetting.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionDiagnosticSetting.Text = "診断設定";
            this.accordionDiagnosticSetting.Click += new System.EventHandler(this.accordionDiagnosticSetting_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Size = new System.Drawing.Size(925, 788);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(984, 787);
            // Replaced again in MainForm_Load by the resource icon.
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            // Provisional title; accordionDiagnosis_Click sets the real one during load.
            this.Text = "EdgeApp    診断";
        }
        #endregion

        #region イベント

        /// <summary>
        /// Creates each feature control once and stacks them all in mainPanel with Dock Fill, so
        /// only Visible decides which one is seen. It then registers the scheduler observer and
        /// theme handlers, shows diagnosis, and measures the expanded menu width.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            _diagnosisControl = new Diagnosis.Diagnosis();
            _diagnosisControl.Dock = DockStyle.Fill;
            // Every control added to mainPanel here must also appear in AllControlInvisible;
            // otherwise it would stay visible underneath or on top of the next screen.
            mainPanel.Controls.Add(_diagnosisControl);

            _graphControl = new Graph();
            _graphControl.Dock = DockStyle.Fill;
            mainPanel.Controls.Add(this._graphControl);

            _dashboardControl = new Dashboard.Dashboard(false);
            _dashboardControl.Dock = DockStyle.Fill;
            mainPanel.Controls.Add(this._dashboardControl);

            // 自動HTML出力のための一時ダッシュボード
            _autoExportDashboardControl = new Dashboard.Dashboard(true);

            // スケジューラにHTML印刷を追加
            Scheduler.Instance.AddObserver("DashboardHTML", AutoExportHTML);

            // Report screen; the automatic report output is started right after it is added.
            this._reportControl = new Report();
            this._reportControl.Dock = DockStyle.Fill;
            mainPanel.Controls.Add(_reportControl);
            _reportOutput.startAutoReport();

            //データ設定
            this._dataViewControl = new DataManagementView() { Dock = DockStyle.Fill };
            // Data screen, created with an object initializer but otherwise added like the others.
            mainPanel.Controls.Add(this._dataViewControl);

            //自動実行
            this._autoExeCute = new SettingAutoExecute() { Dock = DockStyle.Fill };
            // Also read in MainForm_FormClosing, which saves its auto-run setting.
            mainPanel.Controls.Add(this._autoExeCute);

            this._settingLowSystemControl = new SettingServerView();
            this._settingLowSystemControl.Dock = DockStyle.Fill;
            mainPanel.Controls.Add(_settingLowSystemControl);


            this._settingSystemControl = new SettingSystem();
            this._settingSystemControl.Dock = DockStyle.Fill;
            mainPanel.Controls.Add(_settingSystemControl);

            this._systemManagementControl = new SystemManagement();
            this._systemManagementControl.Dock = DockStyle.Fill;
            mainPanel.Controls.Add(_systemManagementControl);

            this._versionInfoControl = new VersionInfo();
            this._versionInfoControl.Dock = DockStyle.Fill;
            mainPanel.Controls.Add(_versionInfoControl);

            this._diagnosticSettingControl = new SettingDiagnosis.SettingDiagnosis() { Dock = DockStyle.Fill };
            mainPanel.Controls.Add(this._diagnosticSettingControl);

            // タスクバーのアイコン設定
            this.Icon = Properties.Resources.EdgeAppDemoIcon;

            // テーマ変更時に色・フォント変更
            UserLookAndFeel.Default.StyleChanged += _dashboardControl.CustomInitializeSkins;
            // Both the visible dashboard and this form re-apply colours when the default
            // look-and-feel style changes.
            UserLookAndFeel.Default.StyleChanged += CustomInitializeSkins;

            // Puts the border panel at the accordion's right edge. The animation ticks move it
            // there again after every width change.
            this.border.Location = new Point(
                this.accordionControl.Location.X + this.accordionControl.Width,
                this.accordionControl.Location.Y);
            // Resize later keeps this height in step with the accordion.
            this.border.Height = this.accordionControl.Height;

            // Pane領域クリックでNavigationBar閉じる
            foreach (Control obj in GetAllControls(mainPanel))
                obj.MouseClick += new MouseEventHandler(navBarClose_Click);

            // The element is passed as sender so the cast in NaviBarButtonSelectColorChange
            // succeeds; the null EventArgs is never read.
            accordionDiagnosis_Click(this.accordionDiagnosis, null);


            // 拡大時の幅を、メニューのテキストから計算する
            var dmyBitmap = new Bitmap(300, 100);
            var dmyGraphics = Graphics.FromImage(dmyBitmap);
            float textMaxWidth = accordionControl.Elements.Max(element =>
            {
                return dmyGraphics.MeasureString(element.Text, element.Appearance.Normal.Font).Width;
            });
            dmyBitmap.Dispose();
            dmyGraphics.Dispose();
            // For example, a widest text of 80 px, a 32 px image and the 60 px margin give 172.
            textMaxWidth += this.accordionDashboard.ImageOptions.Image.Width;
            textMaxWidth += 60;  // マージン
            // The cast truncates, so 171.8 becomes 171.
            this._NaviExpandWidth = (int)textMaxWidth;

            // When this changes the size, MainForm_Resize runs and fills _formSize and
            // _mainPanelSize for the first time.
            this.Size = new System.Drawing.Size(MAINFORM_DEFAULT_WIDTH, MAINFORM_DEFAULT_HEIGHT);
        }

        /// <summary>
        /// テーマ変更時のイベントハンドラ
        /// </summary>
        private void CustomInitializeSkins(object sender, EventArgs e)
        {
            // Reapplies the theme-dependent text colours after a look-and-feel change.
            this.InitializeItemForeColor();
        }

        /// <summary>
        /// ナビゲーションバーのテキスト色をテーマに合わせる
        /// </summary>
        private void InitializeItemForeColor()
        {
            // Black takes the skin's disabled-text colour, Gray a fixed grey, and White the skin's
            // window-text colour. Any other ThemeName leaves default(Color), which is Color.Empty.
            Skin currentSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);

            Color foreColor = default(Color);
            if (SystemSettings.Instance.ThemeName == "Black")
                foreColor = currentSkin.Colors.GetColor(CommonColors.DisabledText);
            else if (SystemSettings.Instance.ThemeName == "Gray")
                foreColor = Color.FromArgb(178, 178, 178);
            else if (SystemSettings.Instance.ThemeName == "White")
                foreColor = currentSkin.Colors.GetColor(CommonColors.WindowText);

            // Only the five settings sub-items are recoloured; top-level elements keep their skin
            // colours.
            ChangeItemForeColor(this.accordionLowSystemSetting, foreColor);
            ChangeItemForeColor(this.accordionSystemSetting, foreColor);
            ChangeItemForeColor(this.accordionSystemManagement, foreColor);
            ChangeItemForeColor(this.accordionVersionInfo, foreColor);
            ChangeItemForeColor(this.accordionDiagnosticSetting, foreColor);
        }

        /// <summary>
        /// 指定した項目の色を Normal・Hovered・Pressed状態に対して変更
        /// </summary>
        /// <param name="source"></param>
        /// <param name="color"></param>
        private void ChangeItemForeColor(AccordionControlElement source, Color color)
        {
            // Setting all three states keeps the text from changing colour on hover or press.
            source.Appearance.Normal.ForeColor = color;
            source.Appearance.Hovered.ForeColor = color;
            source.Appearance.Pressed.ForeColor = color;
        }

        /// <summary>
        /// 各テキストの初期化
        /// </summary>
        private void InitializeText()
        {
            // Runs in the constructor, before MainForm_Load measures these texts for the expanded
            // width.
            this.accordionGraph.Text = Constant.FUNCTION_GRAPH;
            this.accordionDashboard.Text = Constant.FUNCTION_DASHBOARD;
            this.accordionSettingGroup.Text = Constant.FUNCTION_SETTINGGROUP;
            // The show/hide element shows only its image.
            this.accordionShowHide.Text = null;
            this.accordionLowSystemSetting.Text = Constant.FUNCTION_SETTING_LOWSYSTEM;
            this.accordionSystemSetting.Text = Constant.FUNCTION_SETTING_SYSTEM;
            this.accordionVersionInfo.Text = Constant.FUNCTION_VERSIONINFO;
            this.accordionReport.Text = Constant.FUNCTION_REPORT;
            this.accordionAutoExecute.Text = Constant.FUNCTION_AUTOEXECUTE;
            this.accordionDataView.Text = Constant.FUNCTION_DATAGROUP;
            this.accordionSystemManagement.Text = Constant.FUNCTION_SYSTEM_MAINTENANCE;
            this.accordionDiagnosis.Text = ConstantAI.FUNCTION_DIAGNOSIS;
            this.accordionDiagnosticSetting.Text = ConstantAI.FUNCTION_DIAGSETTING;
        }

        /// <summary>
        /// 設定メニュー展開
        /// </summary>
        private void accordionOpenClose_Click(object sender, EventArgs e)
        {
            // The state is read from the exact width. While an animation is part-way, neither
            // width matches and the click does nothing.
            if (this.accordionControl.Width == NAVI_SHRINK_WIDTH) {

                //設定画面表示中の場合、設定メニューを展開する
                if (_settingLowSystemControl.Visible || _settingSystemControl.Visible ||_systemManagementControl.Visible || _versionInfoControl.Visible || _diagnosticSettingControl.Visible)
                    _expandedFlg = 1;
                else
                    _expandedFlg = 0;

                this.navBarExpand_Click(sender, null);

            } else  if(this.accordionControl.Width == this._NaviExpandWidth)
                this.navBarClose_Click(sender, null);

        }

        /// <summary>
        /// 診断を表示する
        /// </summary>
        private void accordionDiagnosis_Click(object sender, EventArgs e)
        {
            //デモ版ならfunction名に「デモ版」を付加する。
            if(ClsDemo.IsDemo())
                this.Text = string.Format("{0} - {1} {2}", Constant.APP_PETNAME, ConstantAI.FUNCTION_DIAGNOSIS, ConstantAI.FUNCTION_DIAGNOSIS_SUB);
            else
                this.Text = string.Format("{0} - {1}", Constant.APP_PETNAME, ConstantAI.FUNCTION_DIAGNOSIS);

            // Every screen handler follows this order: title, hide all, show one, collapse the
            // menu, highlight the element.
            this.AllControlInvisible();
            _diagnosisControl.Visible = true;
            navBarClose_Click(sender, null);

            // The cast requires sender to be an AccordionControlElement; both the Click wiring and
            // the direct call in MainForm_Load pass one.
            NaviBarButtonSelectColorChange((AccordionControlElement)sender);

        }

        /// <summary>
        /// グラフを表示する
        /// </summary>
        private void accordionGraph_Click(object sender, EventArgs e)
        {
            this.Text = String.Format("{0} - {1}", Constant.APP_PETNAME, Constant.FUNCTION_GRAPH);

            this.AllControlInvisible();
            this._graphControl.Visible = true;
            // If the menu is already collapsed, the close timer snaps to 54 and stops on its first
            // tick.
            navBarClose_Click(sender, null);

            NaviBarButtonSelectColorChange((AccordionControlElement)sender);
        }

        /// <summary>
        /// Dashboard screen; same sequence as the other screen handlers.
        /// </summary>
        private void accordionDashboard_Click(object sender, EventArgs e)
        {
            this.Text = String.Format("{0} - {1}", Constant.APP_PETNAME, Constant.FUNCTION_DASHBOARD);

            this.AllControlInvisible();
            this._dashboardControl.Visible = true;
            navBarClose_Click(sender, null);

            NaviBarButtonSelectColorChange((AccordionControlElement)sender);

        }

        /// <summary>
        /// Report screen; same sequence as the other screen handlers.
        /// </summary>
        private void accordionReport_Click(object sender, EventArgs e)
        {
            this.Text = String.Format("{0} - {1}", Constant.APP_PETNAME, Constant.FUNCTION_REPORT);

            this.AllControlInvisible();
            this._reportControl.Visible = true;
            navBarClose_Click(sender, null);

            NaviBarButtonSelectColorChange((AccordionControlElement)sender);
        }

        /// <summary>
        /// データビュー
        /// </summary>
        private void accordionDataView_Click(object sender, EventArgs e)
        {
            this.Text = String.Format("{0} - {1}", Constant.APP_PETNAME, Constant.FUNCTION_DATAGROUP);

            this.AllControlInvisible();
            this._dataViewControl.Visible = true;
            navBarClose_Click(sender, null);

            NaviBarButtonSelectColorChange((AccordionControlElement)sender);
        }

        /// <summary>
        /// 自動実行
        /// </summary>
        private void accordionAutoExecute_Click(object sender, EventArgs e)
        {
            this.Text = String.Format("{0} - {1}", Constant.APP_PETNAME, Constant.FUNCTION_AUTOEXECUTE);
            this.AllControlInvisible();
            // Shows the auto-execute screen.
            _autoExeCute.Visible = true;
            navBarClose_Click(sender, null);

            NaviBarButtonSelectColorChange((AccordionControlElement) sender);
        }

        /// <summary>
        /// 設定メニュー
        /// </summary>
        private void accordionSettingGroup_Click(object sender, EventArgs e)
        {
            // Inverts the group's current expansion. navBarExpand_Click then always opens the
            // menu. If the menu is already fully open, the new open timer snaps on its first tick
            // and applies _expandedFlg.
            if(this.accordionSettingGroup.Expanded)
                _expandedFlg = 0;
            else
                _expandedFlg = 1;

            this.navBarExpand_Click(sender, null);
        }

        /// <summary>
        /// 低システム設定
        /// </summary>
        private void accordionLowSysytem_Click(object sender, EventArgs e)
        {
            // Title for the accordionLowSystemSetting screen.
            this.Text = string.Format("{0} - {1}", Constant.APP_PETNAME, Constant.FUNCTION_SETTING_LOWSYSTEM);

            this.AllControlInvisible();
            this._settingLowSystemControl.Visible = true;
            navBarClose_Click(sender, null);

            NaviBarButtonSelectColorChange((AccordionControlElement)sender);
        }

        /// <summary>
        /// システム設定
        /// </summary>
        private void accordionSystemSetting_Click(object sender, EventArgs e)
        {
            this.Text = String.Format("{0} - {1}", Constant.APP_PETNAME, Constant.FUNCTION_SETTING_SYSTEM);

            this.AllControlInvisible();
            // One of the settings screens that accordionOpenClose_Click checks when deciding
            // whether to pre-expand the group.
            _settingSystemControl.Visible = true;
            navBarClose_Click(sender, null);

            NaviBarButtonSelectColorChange((AccordionControlElement)sender);
        }

        /// <summary>
        /// システムメンテナンス
        /// </summary>
        private void accordionSystemManagement_Click(object sender, EventArgs e)
        {
            this.Text = String.Format("{0} - {1}", Constant.APP_PETNAME, Constant.FUNCTION_SYSTEM_MAINTENANCE);

            this.AllControlInvisible();
            // Settings-group screen; counts as a settings screen in accordionOpenClose_Click.
            _systemManagementControl.Visible = true;
            navBarClose_Click(sender, null);

            NaviBarButtonSelectColorChange((AccordionControlElement)sender);
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        private void accordionVerionInfo_Click(object sender, EventArgs e)
        {
            this.Text = String.Format("{0} - {1}", Constant.APP_PETNAME, Constant.FUNCTION_VERSIONINFO);

            this.AllControlInvisible();
            // Settings-group screen; counts as a settings screen in accordionOpenClose_Click.
            _versionInfoControl.Visible = true;
            navBarClose_Click(sender, null);

            NaviBarButtonSelectColorChange((AccordionControlElement)sender);
        }

        /// <summary>
        /// 診断設定
        /// </summary>
        private void accordionDiagnosticSetting_Click(object sender, EventArgs e)
        {
            // デモ版ならfunction名に「デモ版」を付加する。
            if (ClsDemo.IsDemo())
                this.Text = string.Format("{0} - {1} {2}", Constant.APP_PETNAME, ConstantAI.FUNCTION_DIAGSETTING, ConstantAI.FUNCTION_DIAGSETTING_SUB);
            else
                this.Text = string.Format("{0} - {1}", Constant.APP_PETNAME, ConstantAI.FUNCTION_DIAGSETTING);

            this.AllControlInvisible();
            // Settings-group screen; counts as a settings screen in accordionOpenClose_Click.
            _diagnosticSettingControl.Visible = true;

            navBarClose_Click(sender, null);

            NaviBarButtonSelectColorChange((AccordionControlElement) sender);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ESC
            if (e.KeyChar == 27)
            {
                // 27 is the Escape character. KeyPreview, set by the designer code, lets the form
                // see it before the child controls. It is forwarded only when the dashboard is
                // visible and its ShowFlg is set.
                if (_dashboardControl.Visible)
                {
                    if (_dashboardControl.ShowFlg)
                        _dashboardControl.Dashboard_KeyPress(sender, e);
                }

                // Every Escape press is marked handled, whether or not it was forwarded.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Formサイズ変更処理
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Minimizing stores nothing, so the last normal or maximized sizes survive for the
            // restore.
            if (this.WindowState == FormWindowState.Minimized)
                return;
            
            // Keeps the border as tall as the accordion, whose top and bottom anchors make it
            // follow the form height.
            this.border.Height = this.accordionControl.Height;

            // ダッシュボード名の編集中にサイズ変更があった場合は、シームレスに編集できるように調整
            if (this._dashboardControl != null && this._dashboardControl.RenameEditor != null) {
                // Moves the rename editor by the change in form height since the last stored
                // _formSize. For example, if the form went from 700 to 750 while normal,
                // _formSize.Height was 707, so y moves by 43, and the extra 7 below brings it to
                // the real 50.
                int y = this._dashboardControl.RenameEditor.Location.Y + (((MainForm)sender).Height - _formSize.Height);

                // The 7 is added only when the form is not maximized now and was not maximized at
                // the previous resize.
                if (this.WindowState != FormWindowState.Maximized && !_maximizedFlag)
                    y += 7;

                this._dashboardControl.RenameEditor.Location = new Point(this._dashboardControl.RenameEditor.Location.X, y);
            }

            // Formサイズ（通常時））の格納
            if (this.WindowState != FormWindowState.Maximized) {
                // Normal-state sizes are stored 7 taller, which is the offset the rename-editor
                // shift above relies on.
                _formSize = new Size(((MainForm)sender).Width, ((MainForm)sender).Height + 7);
                _maximizedFlag = false;
                // _beforeState records that the window is not maximized. FullScreen and
                // ReleaseScreen use it to decide whether to return to Normal.
                _beforeState = false;

                // mainPanel fills what is left of the client area beside the collapsed menu. The
                // frame's width and the scaled panel position differ between platforms and fonts,
                // so both are read rather than assumed.
                mainPanel.Size = new Size(this.ClientSize.Width - mainPanel.Left, this.ClientSize.Height - mainPanel.Top);
            // Formサイズ（最大化時）の格納
            } else {
                // Maximized sizes are stored 7 shorter, the counterpart of the +7 in the normal
                // branch.
                _formSize = new Size(((MainForm)sender).Width, ((MainForm)sender).Height - 7);
                _maximizedFlag = true;
                _beforeState = true;

                // Same panel computation as the normal branch.
                mainPanel.Size = new Size(this.ClientSize.Width - mainPanel.Left, this.ClientSize.Height - mainPanel.Top);
            }

            // ReleaseScreen restores mainPanel to this size; FullScreen overwrites it with the
            // size it captured beforehand.
            _mainPanelSize = mainPanel.Size;
        }

        /// <summary>
        /// Formのクローズ確認処理
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A restart skips both confirmations and the settings save.
            if (Program.RestartFlag) return;

            // A disabled menu (see NaviBarEnabled) adds a forced-exit question first; the default
            // button is the second one. Declining cancels the close and returns before the save.
            if (accordionControl.Enabled == false)
            {
                if ((DialogResult)ShowAlertMessageYesNo(Constant.APP_FOCED_EXIT_MESSAGE, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // General closing confirmation, also defaulting to the second button.
            if ((DialogResult)ShowAlertMessageYesNo(Constant.APP_CLOSING_MESSAGE, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }

            #region SystemSetting.xmlのバックアップ作成
            // Saves the auto-run setting. On result 0 it also saves the diagnosis copy, then
            // replaces each final file with its temp file. The diagnosis file is swapped first. A
            // nonzero diagnosis save throws and skips the system file swap, and every exception is
            // caught silently.
            try
            {
                int result = SystemSettings.Instance.SaveAutoRunSetting(this._autoExeCute.GetAutoRunSetting());
                if (result == 0)
                {
                    if (SystemSettingsDiagnosis.Instance.SaveAutoRunSettingDiagnosis(this._autoExeCute.GetAutoRunSetting()) == 0)
                    {
                        // The target is deleted first because File.Move does not overwrite an
                        // existing file.
                        File.Delete(Path.Combine(Program.GetConfigPath(), Program.GetSystemDiagnosisFileName()));
                        File.Move(Path.Combine(Program.GetConfigPath(), Program.GetSystemDiagnosisTempFileName()), Path.Combine(Program.GetConfigPath(), Program.GetSystemDiagnosisFileName()));
                    }
                    else
                        throw new Exception();
                }

                // A nonzero result from SaveAutoRunSetting leaves both files untouched.
                if (result == 0)
                {
                    File.Delete(Path.Combine(Program.GetConfigPath(), Program.GetSystemFileName()));
                    File.Move(Path.Combine(Program.GetConfigPath(), Program.GetSystemTempFileName()), Path.Combine(Program.GetConfigPath(), Program.GetSystemFileName()));
                }
            }
            catch (Exception)
            {
            }
            #endregion
        }

        #endregion

        #region ナビバーの操作(フルスクリーン・リリーススクリーン)

        /// <summary>
        /// フォームをフルスクリーンにする
        /// </summary>
        public void FullScreen()
        {
            // Records whether the window started maximized.
            bool maximized = false;

            // Captured before the Dock change and the maximize, because Resize would otherwise
            // overwrite _mainPanelSize with the full-screen size.
            Size mainPanelSize = mainPanel.Size;

            AppUtils.BeginControlUpdate(this);

            // A maximized form is first returned to Normal so that maximizing again after the
            // border is removed covers the whole screen.
            if (this.WindowState == FormWindowState.Maximized) {
                this.WindowState = FormWindowState.Normal;
                maximized = true;
            }

            mainPanel.Dock = DockStyle.Fill;
            mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Maximized;
            accordionControl.Visible = false;

            // Resize during the maximize sets _beforeState to true; this resets it when the window
            // was not maximized before, so ReleaseScreen returns to Normal.
            if (!maximized)
                _beforeState = false;

            // Writes back the pre-full-screen panel size, replacing the value Resize stored during
            // the switch.
            this._mainPanelSize = mainPanelSize;

            AppUtils.EndControlUpdate(this);
        }

        /// <summary>
        /// フルスクリーンを戻す
        /// </summary>
        public void ReleaseScreen()
        {
            // Read before any change, since the steps below fire Resize, which rewrites
            // _mainPanelSize.
            Size mainPanelSize = _mainPanelSize;
            AppUtils.BeginControlUpdate(this);

            mainPanel.Dock = DockStyle.None;
            mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            // If the window was maximized before full screen, it stays maximized, now with a
            // sizable border.
            if (!_beforeState) {
                this.WindowState = FormWindowState.Normal;
            }
            this.FormBorderStyle = FormBorderStyle.Sizable;
            accordionControl.Visible = true;
            mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Undocked with all four anchors, the panel needs its saved size set explicitly.
            mainPanel.Size = mainPanelSize;

            AppUtils.EndControlUpdate(this);
        }

        #endregion

        #region ナビバーの操作(NavigationBar 開閉による移動アニメーション)

        /// <summary>
        /// ナビバー開くアニメーション用に呼び出し
        /// </summary>
        private void navBarExpand_Click(object sender, MouseEventArgs e)
        {
            // Writes the method name to the console on each call.
            System.Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // If an open animation is already running, only the show/hide image is updated.
            if (this._openTimer == null) {
                if (this._closeTimer != null) {
                    this._closeTimer.Stop();
                    this._closeTimer = null;
                }

                this._openTimer = new Timer();
                this._openTimer.Interval = MainForm.ANIME_STEP;
                this._openTimer.Tick += (_sender, _e) => {
                    Skin currentSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);

                    // While the menu widens, the border is zero-width in the control colour. At
                    // full width it becomes a 1 px line in the disabled-text colour.
                    if (this.accordionControl.Width + NAVI_ANIME_STEP_WIDTH < this._NaviExpandWidth) {
                        this.accordionControl.Width += NAVI_ANIME_STEP_WIDTH;

                        this.border.Location = new Point(
                            this.accordionControl.Location.X + this.accordionControl.Width,
                            this.accordionControl.Location.Y);
                        this.border.Width = 0;
                        this.border.BackColor = currentSkin.Colors.GetColor(CommonColors.Control);
                    } else {
                        // Snapping to the exact width lets accordionOpenClose_Click's equality
                        // test recognise the open state.
                        this.accordionControl.Width = this._NaviExpandWidth;

                        this.border.Location = new Point(
                            this.accordionControl.Location.X + this.accordionControl.Width,
                            this.accordionControl.Location.Y);
                        this.border.Width = 1;
                        this.border.Height = this.accordionControl.Height;
                        this.border.BackColor = currentSkin.Colors.GetColor(CommonColors.DisabledText);

                        this._openTimer.Stop();
                        this._openTimer = null;

                        // 設定メニュー
                        if (this._expandedFlg == 1)
                            this.accordionSettingGroup.Expanded = true;
                        else
                            this.accordionSettingGroup.Expanded = false;
                    }
                };
                this._openTimer.Start();
            }
            this.accordionShowHide.ImageOptions.Image = this._bmpBackward;
        }

        /// <summary>
        /// ナビバー閉じるアニメーション用に呼び出し
        /// </summary>
        private void navBarClose_Click(object sender, MouseEventArgs e)
        {
            System.Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Collapses the settings group at once, before the width starts shrinking.
            this.accordionSettingGroup.Expanded = false;

            if (this._closeTimer == null) {
                if (this._openTimer != null) {
                    this._openTimer.Stop();
                    this._openTimer = null;
                }

                this._closeTimer = new Timer();
                this._closeTimer.Interval = MainForm.ANIME_STEP;
                this._closeTimer.Tick += (_sender, _e) => {
                    Skin currentSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);

                    // For example, from 172 the widths go 152, 132, 112, 92 and 72, then 72 minus
                    // 20 is 52, which is not above 54, so the width snaps to 54 on the sixth tick.
                    if (this.accordionControl.Width - NAVI_ANIME_STEP_WIDTH > NAVI_SHRINK_WIDTH) {
                        this.accordionControl.Width -= NAVI_ANIME_STEP_WIDTH;

                        this.border.Location = new Point(
                            this.accordionControl.Location.X + this.accordionControl.Width,
                            this.accordionControl.Location.Y);
                        this.border.Width = 0;
                        this.border.BackColor = currentSkin.Colors.GetColor(CommonColors.Control);
                    } else {
                        this.accordionControl.Width = MainForm.NAVI_SHRINK_WIDTH;

                        this.border.Location = new Point(
                            this.accordionControl.Location.X + this.accordionControl.Width,
                            this.accordionControl.Location.Y);
                        // When closed, the border stays zero-width.
                        this.border.Width = 0;
                        this.border.BackColor = currentSkin.Colors.GetColor(CommonColors.Control);

                        _closeTimer.Stop();
                        this._closeTimer = null;
                    }
                };
                this._closeTimer.Start();
            }
            // Set on every call, even when a close animation is already running.
            this.accordionShowHide.ImageOptions.Image = this._bmpForward;

        }

        /// <summary>
        /// 全ての画面を非表示にする
        /// </summary>
        private void AllControlInvisible()
        {
            // Must cover every control stacked in mainPanel by MainForm_Load;
            // _autoExportDashboardControl is not in mainPanel and is not listed.
            this._graphControl.Visible = false;
            this._dashboardControl.Visible = false;
            this._settingLowSystemControl.Visible = false;
            this._settingSystemControl.Visible = false;
            this._systemManagementControl.Visible = false;
            this._dataViewControl.Visible = false;
            this._reportControl.Visible = false;
            this._autoExeCute.Visible = false;
            this._versionInfoControl.Visible = false;
            this._diagnosticSettingControl.Visible = false;
            this._diagnosisControl.Visible = false;
        }

        #endregion

        /// <summary>
        /// Clears the background of all thirteen navigation elements, then tints the selected one.
        /// Selecting a settings sub-item therefore leaves the group header untinted.
        /// </summary>
        private void NaviBarButtonSelectColorChange(AccordionControlElement selectedElement)
        {
            this.accordionGraph.Appearance.Normal.BackColor = Color.Empty;
            this.accordionDashboard.Appearance.Normal.BackColor = Color.Empty;
            this.accordionSettingGroup.Appearance.Normal.BackColor = Color.Empty;
            this.accordionShowHide.Appearance.Normal.BackColor = Color.Empty;
            this.accordionLowSystemSetting.Appearance.Normal.BackColor = Color.Empty;
            this.accordionSystemSetting.Appearance.Normal.BackColor = Color.Empty;
            this.accordionVersionInfo.Appearance.Normal.BackColor = Color.Empty;
            this.accordionReport.Appearance.Normal.BackColor = Color.Empty;
            this.accordionAutoExecute.Appearance.Normal.BackColor = Color.Empty;
            this.accordionDataView.Appearance.Normal.BackColor = Color.Empty;
            this.accordionSystemManagement.Appearance.Normal.BackColor = Color.Empty;
            this.accordionDiagnosis.Appearance.Normal.BackColor = Color.Empty;
            this.accordionDiagnosticSetting.Appearance.Normal.BackColor = Color.Empty;

            selectedElement.Appearance.Normal.BackColor = this._navigationButtonSelectedColor;
        }

        /// <summary>
        /// HTML印刷エクスポート
        /// </summary>
        /// <param name="taskInfo">タスク情報</param>
        /// <param name="result">実行結果 0：正常</param>
        /// <param name="resultObj">実行結果が正常の場合、印刷結果ファイル名</param>
        private void AutoExportHTML(Scheduler.TaskInfo taskInfo, int result, object resultObj)
        {
            // The body runs through Invoke on the thread that owns the form. The hidden dashboard
            // is visible only while its export runs.
            ExportHTML eh = () =>
            {
                _autoExportDashboardControl.Visible = true;
                int ret = _autoExportDashboardControl.AutoExportHTML();
                _autoExportDashboardControl.Visible = false;

                return ret;
            };

            // The start entry is logged on each call; the end entry only when the export returns
            // 0.
            ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_DASHBOARD_HTMLFILE_OUTPUT_START, "", "");

            System.Console.WriteLine("MainFormのAutoExportHTML開始");

            // Invoke waits for the delegate and returns its int boxed as object, hence the cast
            // below.
            object resultInvoke = this.Invoke(eh);

            System.Console.WriteLine("MainFormのAutoExportHTML終了");

            if ((int)resultInvoke == 0)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_AUTO_DASHBOARD_HTMLFILE_OUTPUT_END, "", "");
            }
        }


        /// <summary>
        /// ナビゲーションバーの活性状態をコントロールします
        /// </summary>
        public void NaviBarEnabled(Boolean value)
        {
            // Besides blocking navigation, a disabled menu makes MainForm_FormClosing ask the
            // forced-exit question.
            this.accordionControl.Enabled = value;
        }
        #endregion

        #region privateメソッド

        /// <summary>
        /// HTMLエクスポート同期用
        /// </summary>
        delegate int ExportHTML();

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }


        #endregion
    }
}
