/*
 * Implements one page of a wizard for setting up a low-level system and its point definitions,
 * built on an MVVM context that supplies a shared SettingCreatePointsViewModel. The constructor
 * builds the controls, shapes the two header labels into arrow segments, sets input length limits
 * and binds to the view model outside design mode. On Load, the header text follows the view
 * model's launch mode, and in change mode the existing low-level system is read from the database
 * afterwards. The control also subscribes to view model events so that batches of property changes
 * are wrapped in control update calls.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;

using EdgeApp.Common;
using DevExpress.Utils.MVVM;

#endregion

namespace EdgeApp.ServerSetting
{
    public partial class SettingCreatePointsWizardControl1 : XtraUserControl
    {
        #region literals

        // 低位システムID/ポイント定義IDの正規表現マスク
        private const string ID_MASK = @"([1-9]|1[0-9]|20)";


        // EcoServerのホスト
        private const string ECOSERVER_HOST_MASK = @"([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}";
        #endregion

        #region fields
        /// <summary>
        /// MVVMコンテキスト
        /// </summary>
        private MVVMContext _context = null;

        /// <summary>
        /// ビューモデル
        /// </summary>
        private SettingCreatePointsViewModel _viewModel = null;
        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        #endregion

        #region constructors/destructors
        /// <summary>
        /// Throws ArgumentNullException when the context is null, before any control is created.
        /// InitializeComponent must run before the lines below, because they use the
        /// designer-created controls.
        /// </summary>
        public SettingCreatePointsWizardControl1(MVVMContext context)
        {
            if (context == null)
                throw new ArgumentNullException();

            InitializeComponent();
            this.bodyPanel.Dock = DockStyle.Fill;

            // The view model is taken from the context, not created here, so this page shares its
            // state with anything else that uses the same context.
            _viewModel = context.GetViewModel<SettingCreatePointsViewModel>();
            _context = context;

            // 見た目の設定
            HeaderMolding();

            InitializeText();

            // 最大長の設定
            nameText.Properties.MaxLength = 30;
            ecoserverPathText.Properties.MaxLength = 200;
            ecoserverPathDemandText.Properties.MaxLength = 200;
            edgecrossPathText.Properties.MaxLength = 200;
            edgecrossPrefixText.Properties.MaxLength = 20;
            edgecrossFormatText.Properties.MaxLength = 32;
            // The CSV file and point path boxes allow 1024 characters, well above the 200 used for
            // the server paths.
            pointRegistCsvFileText.Properties.MaxLength = 1024;
            demandPointRegistCsvFileText.Properties.MaxLength = 1024;
            edgecrossPointPathText.Properties.MaxLength = 1024;
            // Bindings are skipped in design mode, so the designer can show the control without a
            // live view model.
            if (!context.IsDesignMode)
            {
                InitializeBindings();
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// ヘッダーの形成
        /// </summary>
        private void HeaderMolding()
        {
            // 長さ設定
            const int CHANGE_VALUE = 16;

            // The header strip is split into two halves. For example, a width of 400 gives length
            // 200. The first label is then 216 wide and its arrow tip is at x=211. The second
            // label starts at x=200, so the tip overlaps it.
            int length = headerEmptySpaceTop.Width / 2;
            this.headerFirstLabel.Width = length + CHANGE_VALUE;  //+16
            this.headerSecondLabel.Location = new System.Drawing.Point(length, 0);
            this.headerSecondLabel.Width = length;

            Point[] pointsFirst = new Point[] {
                new Point(0, 0),
                new Point(this.headerFirstLabel.Width - CHANGE_VALUE, 0),
                new Point(this.headerFirstLabel.Width - 5, this.headerFirstLabel.Height / 2),
                new Point(this.headerFirstLabel.Width - CHANGE_VALUE, this.headerFirstLabel.Height),
                new Point(0, this.headerFirstLabel.Height)
            };
            byte[] typesFirst = new byte[] {
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line
            };
            // The second label's shape has a notch at x=14, half way down, which fits the first
            // label's arrow tip.
            Point[] pointsSecond = new Point[] {
                new Point(3, 0),
                new Point(this.headerSecondLabel.Width, 0),
                new Point(this.headerSecondLabel.Width, this.headerSecondLabel.Height),
                new Point(3, this.headerSecondLabel.Height),
                new Point(CHANGE_VALUE - 2, this.headerSecondLabel.Height / 2)
            };
            byte[] typesSecond = new byte[] {
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line
            };

            // Each Region is built while the path is still alive, and the using block disposes the
            // path afterwards.
            using (var path = new GraphicsPath(pointsFirst, typesFirst))
            {
                //FirstLabel
                this.headerFirstLabel.Region = new Region(path);
            }

            using (var path = new GraphicsPath(pointsSecond, typesSecond))
            {
                //SecondLabel
                this.headerSecondLabel.Region = new Region(path);
            }
        }

        /// <summary>
        /// integer型の値からレイアウトコントロールの表示制御に即した列挙型の値へ変換します。
        /// </summary>
        /// <param name="value">integer型の値</param>
        /// <returns>規定値：0なら表示／0以外なら非表示</returns>
        private static DevExpress.XtraLayout.Utils.LayoutVisibility ToLayoutVisibilityFromIntValue(int value)
        {
            // Only exactly zero shows the item. Every other value, negatives included, hides it.
            if (value == 0)
            {
                return DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            return DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// 監視デモンストレーター使用フラグ型の値からレイアウトコントロールの表示制御に即した列挙型の値へ変換します。
        /// </summary>
        /// <param name="value">監視デモンストレーター使用フラグ</param>
        /// <returns>規定値：使用しないの場合は表示しない／使用するなら表示</returns>
        private static DevExpress.XtraLayout.Utils.LayoutVisibility ToLayoutVisibilityFromMonitoring(ConstDBData.Monitoring value)
        {
            // Only Monitoring.YES shows the item. Every other flag value hides it.
            if (value == ConstDBData.Monitoring.YES)
            {
                return DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            return DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        #endregion
        #region private methods
#pragma warning disable IDE0060 // 未使用のパラメーターを削除します

        private void SettingCreatePointsWizardControl1_Load(object sender, EventArgs e)
#pragma warning restore IDE0060 // 未使用のパラメーターを削除します
        {
            // デマンド監視の需要地点テンプレート(point_info_dm)を初回のみ登録する
            createDemandTable();

            // 低位システム/ポイント定義変更の場合はデータをロードする
            switch (_viewModel.LaunchingFormStatus)
            {
                case SettingCreatePointsViewModel.Mode.ADDITION:
                    this.headerFirstLabel.Text = EdgeApp.Common.Constant.SETTING_LOWSYSTEM_HEADER_LOWSYSTEM_ADDITION;
                    this.headerSecondLabel.Text = EdgeApp.Common.Constant.SETTING_LOWSYSTEM_HEADER_POINT_ADDITION;
                    break;

                case SettingCreatePointsViewModel.Mode.CHANGE:
                    this.headerFirstLabel.Text = EdgeApp.Common.Constant.SETTING_LOWSYSTEM_HEADER_LOWSYSTEM_CHANGE;
                    this.headerSecondLabel.Text = EdgeApp.Common.Constant.SETTING_LOWSYSTEM_HEADER_POINT_CHANGE;

                    // BeginInvoke queues the database load to run after this handler returns. The
                    // handlers subscribed below are therefore already attached when the load fires
                    // view model events. In any other mode the headers keep their designer text
                    // and nothing is loaded.
                    this.BeginInvoke(new MethodInvoker(LoadDataFromDB));
                    break;
            }


            // These subscriptions are made each time Load runs and are never removed in this file.
            _viewModel.NotifiCompleteGetModel += complteGetTypeName;

            _viewModel.BeginUpdateProperty += BeginUpdateProperty;
            _viewModel.EndUpdateProperty += EndUpdateProperty;
        }

        /// <summary>
        /// ビューモデルのプロパティ設定開始したとき
        /// </summary>
        private void BeginUpdateProperty()
        {
            // Called before the view model sets a batch of properties. It must be paired with
            // EndUpdateProperty, or control updates stay suspended.
            AppUtils.BeginControlUpdate(this);
        }

        /// <summary>
        /// ビューモデルのプロパティ設定終了したとき
        /// </summary>
        private void EndUpdateProperty()
        {
            AppUtils.EndControlUpdate(this);
        }

        /// <summary>
        /// 低位システムを読み込む
        /// </summary>
        private void LoadDataFromDB()
        {
            // クエリ実行
            string err;
            // On success the view model holds the loaded data and nothing more is done here. On
            // failure the error is shown and the parent form is closed with DialogResult.Abort, so
            // the caller can tell that the wizard was aborted rather than cancelled.
            if (!_viewModel.SelectDBLowSystem(out err))
            {
                AppUtils.ShowErrorMessage(err);
                this.ParentForm.DialogResult = DialogResult.Abort;
                this.ParentForm.Close();
                return;
            }
        }
        #endregion
    }
}
