/*
 * Second wizard page: it shows the measurement points before registration, the points loaded from
 * the source, and the points after registration in three grids bound to the view model, then saves
 * the result. The constructor builds the UI, binds the grids and subscribes
 * CompleteInitializeGridViewData to NotifyCompleteGetDataFile. InitializeControlData shows a wait
 * panel, freezes the three grids and starts the view-model load. The completion callback then
 * configures the columns, unfreezes the grids and hides the panel. While a wait panel is up, the
 * body and footer are disabled and the parent wizard form cannot close; HideWaitPanel undoes all
 * three.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EdgeApp.Common;
using EdgeApp.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace EdgeApp.ServerSetting
{
	public partial class SettingCreatePointsWizardControl2 : XtraUserControl
	{
        /// <summary>
        /// MVVM context passed in by the host; bindings and the view model both come from it.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _context;
        /// <summary>
        /// View model that owns the grid data, the point sets used for row colouring (EditPoints,
        /// RemovePoints, AddPoints), and the load and register operations.
        /// </summary>
        private SettingCreatePointsViewModel _viewModel;

        public SettingCreatePointsWizardControl2(DevExpress.Utils.MVVM.MVVMContext context)
        {
            // A null context is rejected before any control is built, because bindings and the
            // view model lookup both depend on it.
            if (context == null)
            {
                throw new ArgumentNullException();
            }

            // Designer controls must exist before the custom grid options, header shaping and text
            // overrides below touch them.
            InitializeComponent();
            CustomInitializeComponent();

            // The designer places bodyPanel at a fixed spot. Filling makes it take whatever space
            // the docked header and footer leave, because WinForms docks the later-added header
            // and footer first.
            bodyPanel.Dock = DockStyle.Fill;

            _context = context;
            // Header shaping reads headerEmptySpaceTop's width, so it runs only after the layout
            // control has been created.
            this.HeaderMolding();
            this.InitializeText();	
			
			// Bindings are skipped at design time, where no live view model drives them.
			if(!context.IsDesignMode)
			{
				this.InitializeBindings();
			}

			// Wait for the data-load completion event; the grids stay frozen by BeginUpdate until
			// it fires.
			_viewModel = context.GetViewModel<SettingCreatePointsViewModel>();

			_viewModel.NotifyCompleteGetDataFile += this.CompleteInitializeGridViewData;
        }

		/// <summary>
		/// Applies the shared grid options to each of the three grid views before any data or
		/// columns arrive.
		/// </summary>
		void CustomInitializeComponent()
		{
			ServerSettingViewCommon.InitGridViewOption( this.beforePointGridView );
			ServerSettingViewCommon.InitGridViewOption( this.loadPointGridView );
			ServerSettingViewCommon.InitGridViewOption( this.afterPointGridView );

		}

		/// <summary>
		/// Splits the header into two touching labels and clips them into an arrow and a notched
		/// tail. Example with a top spacer 847 wide: width is 423, the first label becomes 439 wide
		/// with its tip at x=434 mid-height, and the second label starts at x=423 with its notch
		/// reaching in to absolute x=437.
		/// </summary>
		void HeaderMolding()
		{
            // Half the spacer width; the first label gets 16 extra pixels so its arrow tip reaches
            // under the second label's notch.
            int width = this.headerEmptySpaceTop.Width / 2;

            // 最初の項目
            this.headerFirstLabel.Width = width + 16;

            // ２つ目の項目
            this.headerSecondLabel.Location = new Point(width, 0);
            this.headerSecondLabel.Width = width;

            using (GraphicsPath gp1 = new GraphicsPath(new Point[]
                    {
                        new Point(0,0),
                        new Point(headerFirstLabel.Width - 16, 0),
                        new Point(headerFirstLabel.Width -  5, headerFirstLabel.Height / 2),
                        new Point(headerFirstLabel.Width - 16, headerFirstLabel.Height),
                        new Point(0, headerFirstLabel.Height),
                    },
                    new byte[]
                    {
                        (byte)PathPointType.Line,
                        (byte)PathPointType.Line,
                        (byte)PathPointType.Line,
                        (byte)PathPointType.Line,
                        (byte)PathPointType.Line
                    })) {
                // Only the polygon area of the first label is drawn and hit-tested: a rectangle
                // ending in a point on the right.
                headerFirstLabel.Region = new Region(gp1);
            }

            using (GraphicsPath gp2 = new GraphicsPath(new Point[]
                {
                    new Point( 3,                      0 ),
                    new Point(headerSecondLabel.Width, 0),
                    new Point(headerSecondLabel.Width, headerSecondLabel.Height),
                    new Point( 3,                      headerSecondLabel.Height),
                    new Point(14,                      headerSecondLabel.Height / 2),
                },
                new byte[] {
                    (byte)PathPointType.Line,
                    (byte)PathPointType.Line,
                    (byte)PathPointType.Line,
                    (byte)PathPointType.Line,
                    (byte)PathPointType.Line,
                })
            ) {
                // Clips the second label so its left edge is cut by an inward V, and the first
                // label's tip fits into it.
                headerSecondLabel.Region = new Region( gp2 );
            }
        }

		/// <summary>
		/// On load, the header texts are replaced according to the launch mode. Modes other than
		/// ADDITION and CHANGE keep the texts set in InitializeText.
		/// </summary>
		private void SettingCreatePointsWizardControl2_Load(object sender, EventArgs e)
		{
			switch(this._viewModel.LaunchingFormStatus)
			{
				case SettingCreatePointsViewModel.Mode.ADDITION:
					this.headerFirstLabel.Text = Constant.SETTING_LOWSYSTEM_HEADER_LOWSYSTEM_ADDITION;
					this.headerSecondLabel.Text = Constant.SETTING_LOWSYSTEM_HEADER_POINT_ADDITION;
					break;
				case SettingCreatePointsViewModel.Mode.CHANGE:					
					this.headerFirstLabel.Text = Constant.SETTING_LOWSYSTEM_HEADER_LOWSYSTEM_CHANGE;
					this.headerSecondLabel.Text = Constant.SETTING_LOWSYSTEM_HEADER_POINT_CHANGE;
					break;
			}
			// Clears any wait panel and re-enables the body, the footer and closing the form.
			HideWaitPanel();

        }

        /// <summary>
        /// Converter for the date-format group: only LowSystemType 1 shows it; every other value
        /// hides it.
        /// </summary>
        private static DevExpress.XtraLayout.Utils.LayoutVisibility ToLayoutVisibilityFromLowSystemType(int lowSystemType)
        {
            return lowSystemType == 1 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// One-way bindings from view-model properties to the controls; the three grids get their
        /// data only through these DataSource bindings.
        /// </summary>
        private void InitializeBindings()
        {
            var fluent = this._context.OfType<SettingCreatePointsViewModel>();
			fluent.SetBinding
			(
				timeFormatLayoutGroup,
				c => c.Visibility,
				x => x.LowSystemType,
				ToLayoutVisibilityFromLowSystemType
			);

			// The bound date format replaces the designer's placeholder text in the label.
			fluent.SetBinding
			(
				timeFormatLabel,
				c => c.Text,
				x => x.ReadFileDateFormat
			);


			// Rows here are coloured by beforePointGridView_RowStyle, using EditPoints and
			// RemovePoints.
			fluent.SetBinding
			(
				this.beforePointGridControl,
				c => c.DataSource,
				x => x.BeforePointData
			);

            // Points loaded from the source; coloured by LoadAndAfterPointGridView_RowStyle.
            fluent.SetBinding
            (
                this.loadPointGridControl,
                c => c.DataSource,
                x => x.LoadNewPointData
            );

            // The complete button reads this grid's DataSource to choose its confirmation text.
            fluent.SetBinding
            (
                this.afterPointGridControl,
                c => c.DataSource,
                x => x.AfterPointData
            );
        }

        /// <summary>
        /// Rebuilds the header fonts with the configured font name, keeping the designer's size and
        /// style. It also replaces every designer caption with its Constant text.
        /// </summary>
        private void InitializeText()
        {
            headerFirstLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, headerFirstLabel.Appearance.Font.Size,headerFirstLabel.Appearance.Font.Style);
            headerSecondLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, headerSecondLabel.Appearance.Font.Size, headerSecondLabel.Appearance.Font.Style);
            backButton.Text = Constant.SETTING_BACK_BUTTON;
			this.nextButton.Text = Constant.SETTING_LOWSYSTEM_NEXT_BUTTON;
			this.cancelButton.Text = Constant.SETTING_CANCEL_BUTTON;
			this.completeButton.Text = Constant.SETTING_LOWSYSTEM_OK_BUTTON;
			this.dateFormatTitleLabel.Text = Constant.SETTING_LOWSYSTEM_DATE_FORMAT_LABEL;
			this.loadGroupControl.Text = Constant.SETTING_LOWSYSTEM_ROAD_TEXT;
			this.afterGroupControl.Text = Constant.SETTING_LOWSYSTEM_AFTER_TEXT;
			this.beforGroupControl.Text = Constant.SETTING_LOWSYSTEM_BEFORE_TEXT;
			this.headerFirstLabel.Text = Constant.SETTING_LOWSYSTEM_REGISTER_COLLECT_SOURCE_LABEL;
			this.headerSecondLabel.Text = Constant.SETTING_LOWSYSTEM_REGISTAR_POINT_LABEL;
        }       

        /// <summary>
        /// Label widths come from the spacer width, so the header is reshaped on every resize. The
        /// wait panel is also re-centred.
        /// </summary>
        private void SettingCreatePointsWizardControl2_SizeChanged(object sender, EventArgs e)
        {
            HeaderMolding();
            AppUtils.CenteringWaitPanel(this);
        }


        /// <summary>
        /// Save flow: validate, confirm, check references to the points being removed, optionally
        /// confirm again, register, then close the wizard with OK. The wait panel stays shown
        /// across the dialogs, and every exit path hides it.
        /// </summary>
        private async void completeButton_Click(object sender, EventArgs e)
		{
            //登録メッセージを変更させる
            string comp_message;
            // An empty after-grid selects the registration wording; an existing one selects the
            // completion wording.
            if (this.afterPointGridControl.DataSource == null)
            {
                comp_message = Constant.SETTING_LOWSYSTEM_REGISTRATION_MESSAGE;
            }
            else
            {
                comp_message = Constant.SETTING_LOWSYSTEM_COMPLETE_MESSAGE;
            }

            // The DB wait panel goes up before validation, so the body and footer are locked and
            // the form cannot close while the check runs.
            this.ShowDBWaitPanel();
            // On failure, str holds the message shown to the user and nothing is saved.
            if (!this._viewModel.CheckInsertOrUpdateDB(out string str, 1))
			{
				this.HideWaitPanel();
				AppUtils.ShowMessageOK(str);

				return;
			}

			// 登録実行確認
			if(AppUtils.ShowMessageYesNo
            (
				comp_message,
				MessageBoxDefaultButton.Button1
			) != System.Windows.Forms.DialogResult.Yes)
			{
				// Answering anything but Yes aborts without saving and unlocks the page.
				this.HideWaitPanel();
				return;
			}

			// 削除計測点
			List< PointId > remove_points = this._viewModel.RemovePoints.ToList();

			// 削除計測点参照エラーチェック
			List< DataRow > error_data = await this._viewModel.CheckRemovedPointsRefferenceError( remove_points );
			// A null result means the reference check could not read the database. This is
			// distinct from an empty list, which means no references.
			if(error_data == null)
			{
                this.HideWaitPanel();
                AppUtils.ShowErrorMessage( Constant.SETTING_MSG_ERROR_DB_READ);
                return;
			}

			// Each referencing row becomes a PointInfo and is listed one per line in the warning.
			// Only Yes continues the save.
			if(error_data.Count > 0)
			{
				// 参照エラーが存在した場合

				// 問題の計測点
				PointInfo[] problem_points = error_data.Select
				(
					( DataRow row ) =>{return new PointInfo( row );}
				).ToArray();

				// Joins using PointInfo's string form, one point per line.
				string point_str = string.Join<PointInfo>("\n", problem_points);

				// 警告のメッセージ
				if(AppUtils.ShowAlertMessageYesNo
					(
						string.Format( Constant.SETTING_POINT_MSG_REFERENCE, point_str ),
						MessageBoxDefaultButton.Button1
					) != System.Windows.Forms.DialogResult.Yes)
				{
					this.HideWaitPanel();
					return;
				}
			}

			// Both the reference rows (possibly empty) and the removal list go to the save, so the
			// view model can handle the referenced points.
			bool is_success = await this._viewModel.RegistServerAndAfterPointData
			(
				error_data, remove_points
			);

			// A failed save leaves the wizard open, so the user can retry or cancel.
			if( !is_success )
			{
				this.HideWaitPanel();
				AppUtils.ShowErrorMessage(Constant.SETTING_LOWSYSTEM_SAVE_DB_ERROR_MESSAGE);

				return;
			}
			// The panel is hidden first, so the parent's CanClose is true again before Close is
			// called.
			this.HideWaitPanel();
			this.ParentForm.DialogResult = DialogResult.OK;
			this.ParentForm.Close();
		}

		/// <summary>
		/// Closes the wizard with Cancel; nothing from this page is saved.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.ParentForm.DialogResult = DialogResult.Cancel;
			this.ParentForm.Close();
		}

		/// <summary>
		/// Requires the parent form to be a SettingCreatePointsWizardForm; the cast is not checked.
		/// </summary>
		private void backButton_Click(object sender, EventArgs e)
		{
			((SettingCreatePointsWizardForm)this.ParentForm).SwitchToFirstView();
		}

		/// <summary>
		///  中止ボタンクリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void stopButton_Click(object sender, EventArgs e)
		{
			// Callback for the stop button on the network wait panel; it asks the view model to
			// cancel the file download.
			this._viewModel.CancelDownloadFileAsync();
		}

		/// <summary>
		/// Colours rows in the before grid by membership of the (low_system_id, point_id) key. The
		/// removal check runs second, so a point in both sets shows the removal colour.
		/// </summary>
		private void beforePointGridView_RowStyle(object sender, RowStyleEventArgs e)
		{
			GridView view = sender as GridView;
			if(view == null)
			{
				return;
			}

			// Negative handles are not data rows and have no point cells to read.
			if(e.RowHandle < 0)
			{
				return;
			}
			int point_id = Convert.ToInt32(view.GetRowCellValue(e.RowHandle, view.Columns["point_id"]));
			PointId target = new PointId( Convert.ToInt32(view.GetRowCellValue(e.RowHandle, view.Columns["low_system_id"])), point_id);

			// 更新する計測点
			if(this._viewModel.EditPoints.Contains(target))
			{
				e.Appearance.BackColor = Color.DarkGoldenrod;
				e.Appearance.ForeColor = Color.White;
			}

			// 削除する計測点
			if(this._viewModel.RemovePoints.Contains(target))
			{
				e.Appearance.BackColor = Color.DarkMagenta;
				e.Appearance.ForeColor = Color.White;
			}
		}

		/// <summary>
		/// Shared by the loaded and after grids. The add check runs after the edit check, so a
		/// point in both sets shows the add colour.
		/// </summary>
		private void LoadAndAfterPointGridView_RowStyle(object sender, RowStyleEventArgs e)
		{
			GridView view = sender as GridView;
			if(view == null)
			{
				return;
			}

			if(e.RowHandle < 0)
			{
				return;
			}
			int point_id = Convert.ToInt32(view.GetRowCellValue(e.RowHandle, view.Columns["point_id"]));
			PointId target = new PointId( Convert.ToInt32(view.GetRowCellValue(e.RowHandle, view.Columns["low_system_id"])), point_id);

			// 更新する計測点
			if(this._viewModel.EditPoints.Contains(target))
			{
				e.Appearance.BackColor = Color.DarkGoldenrod;
				e.Appearance.ForeColor = Color.White;
			}

			// 新規追加する計測点
			if(this._viewModel.AddPoints.Contains(target))
			{
				e.Appearance.BackColor = Color.DarkSlateBlue;
				e.Appearance.ForeColor = Color.White;
			}
		}

		/// <summary>
		/// Netワーク読込中用待機パネルを表示する
		/// </summary>
		private void ShowNetWaitPanel()
		{
			// Same lock as the DB panel, but the panel gets stopButton_Click, so the user can
			// cancel a network download.
			AppUtils.ShowWaitPanel(this,(Action<object,EventArgs>)stopButton_Click, false);
			this.bodyPanel.Enabled = false;
			this.footerPanel.Enabled = false;
			((SettingCreatePointsWizardForm)this.ParentForm).CanClose = false;
		}

		/// <summary>
		/// DB読込中用待機パネルを表示する
		/// </summary>
		private void ShowDBWaitPanel()
		{
			// No stop callback is passed, so a DB wait cannot be cancelled from the panel.
			AppUtils.ShowWaitPanel(this,null, false);
			this.bodyPanel.Enabled = false;
			this.footerPanel.Enabled = false;
			((SettingCreatePointsWizardForm)this.ParentForm).CanClose = false;
		}

		/// <summary>
		/// 待機パネルを隠すメゾット
		/// </summary>
		private void HideWaitPanel()
		{
			// The parent may be null here, unlike in the Show methods, since it also runs from
			// Load.
			AppUtils.HideWaitPanel(this);
			this.bodyPanel.Enabled = true;
			this.footerPanel.Enabled = true;
			SettingCreatePointsWizardForm parent = (SettingCreatePointsWizardForm)this.ParentForm;
			if(parent != null)
			{
				parent.CanClose = true;
			}
		}

		/// <summary>
		/// コントロールデータを初期化する
		/// </summary>
		public void InitializeControlData()
		{
			// Removes the message labels left by a previous failed or empty load before reloading.
			AppUtils.RemoveMessageLabel(this.beforePointGridView.GridControl );
			AppUtils.RemoveMessageLabel(this.loadPointGridView.GridControl );
			AppUtils.RemoveMessageLabel(this.afterPointGridView.GridControl );

			// 収集方法がNetの場合はNetワーク読込中、DBの場合はDB読込中のメッセージを表示
			if(this._viewModel.LowSystemType == 0 && this._viewModel.Acquisition == 0)
			{
				// 接続通信方法取得にNetで指定している場合
				
				// Netワーク読込中用待機バーを表示する。
				this.ShowNetWaitPanel();

			}else{

				// DB読込中用待機バーを表示する。
				this.ShowDBWaitPanel();
			}

			// All three grids stay frozen until CompleteInitializeGridViewData calls EndUpdate,
			// which it does on every result. Each call here therefore needs one completion event.
			this.beforePointGridView.BeginUpdate();
			this.loadPointGridView.BeginUpdate();
			this.afterPointGridView.BeginUpdate();
			// Starts the asynchronous load; its result arrives through NotifyCompleteGetDataFile.
			this._viewModel.InitializeDataSource();
		}

		/// <summary>
		/// GridViewデータ初期化完了時のイベント処理
		/// </summary>
		/// <param name="result"></param>
		/// <param name="message"></param>
		public void CompleteInitializeGridViewData(int result, string message)
		{
			// Result codes: 0 means success, -1 means an error with a message, and 1 means the
			// user cancelled. Any other non-zero value takes the failure path without a dialog.
			HideWaitPanel();
			if(result == 0)
			{
				// LowSystemType 0 uses one column layout for all three grids. Other types use a
				// wider layout for before and after and a shorter one for the loaded grid.
				if(this._viewModel.LowSystemType == 0)
				{
					InitializeGridViewForEcoserver(this.beforePointGridView);
					InitializeGridViewForEcoserver(this.loadPointGridView);
					InitializeGridViewForEcoserver(this.afterPointGridView);

				}else{
					InitializeGridViewForEdecrossBeforeAndAfter(this.beforePointGridView);
					InitializeGridViewForEdecrossLoad(this.loadPointGridView);
					InitializeGridViewForEdecrossBeforeAndAfter(this.afterPointGridView);
				}
				// Saving is possible only after a successful load; every failure path disables it.
				this.completeButton.Enabled = true;
			}else
			{
				if(result == -1)
				{
					AppUtils.ShowErrorMessage(message);

				}else if(result == 1){
					// キャンセル
					AppUtils.ShowMessageOK(Constant.SETTING_LOWSYSTEM_DOWNLOAD_POINT_CANCEL);
				}

				// Columns are reset with no customization, so stale columns from an earlier load
				// do not stay visible.
				ServerSettingViewCommon.InitGridViewColumns
				(
					this.beforePointGridView,
					gv => {}
				);

				ServerSettingViewCommon.InitGridViewColumns
				(
					this.loadPointGridView,
					gv => {}
				);

				ServerSettingViewCommon.InitGridViewColumns
				(
					this.afterPointGridView,
					gv => {}
				);

				// A null text is passed for the failure message label.
				AppUtils.AddMessageLabel(this.beforePointGridView.GridControl, null);
				AppUtils.AddMessageLabel(this.loadPointGridView.GridControl, null);
				AppUtils.AddMessageLabel(this.afterPointGridView.GridControl, null);

				this.completeButton.Enabled = false;

			}
			this.beforePointGridView.EndUpdate();
			this.loadPointGridView.EndUpdate();
			this.afterPointGridView.EndUpdate();
		}

		/// <summary>
		/// Ecoserver用の計測点情報を表示するGridView初期化処理
		/// </summary>
		private static void InitializeGridViewForEcoserver(GridView gridView)
		{
			// Shows a fixed column set in this order. Each named column must exist in the bound
			// data, because the lambda indexes Columns by name.
			ServerSettingViewCommon.InitGridViewColumns
			(
				gridView,

				( GridView gv ) => {

					gv.Columns["point_id"].Visible = true;
					gv.Columns["point_id"].VisibleIndex = 1;
					gv.Columns["point_id"].Caption = Constant.POINT_ID;

					gv.Columns["point_name"].Visible = true;
					gv.Columns["point_name"].VisibleIndex = 2;
					gv.Columns["point_name"].Caption = Constant.POINT_NAME;

					gv.Columns["point_type"].Visible = true;
					gv.Columns["point_type"].VisibleIndex = 3;
					gv.Columns["point_type"].Caption = Constant.POINT_TYPE;
					// Filtering on point_type uses the displayed text rather than the raw value.
					gv.Columns["point_type"].FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
					gv.Columns["point_type"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

					gv.Columns["point_unit"].Visible = true;
					gv.Columns["point_unit"].VisibleIndex = 4;
					gv.Columns["point_unit"].Caption =Constant.POINT_UNIT;

					gv.Columns["decimal_point"].Visible = true;
					gv.Columns["decimal_point"].VisibleIndex = 5;
					gv.Columns["decimal_point"].Caption = Constant.POINT_DECIMALPOINT;
				}
			);

			// データソースがない場合は、未登録のメッセージを表示
			if(gridView.GridControl.DataSource == null)
			{
				// Only this layout adds the not-registered label when a grid has no data source.
				AppUtils.AddMessageLabel(gridView.GridControl, Constant.ERROR_NOTREGIST);
			}
			
		}

		/// <summary>
		/// EDecross用の計測点情報を表示するGridView初期化処理（登録前・登録後）
		/// </summary>
		private static void InitializeGridViewForEdecrossBeforeAndAfter(GridView gridView)
		{
			// Adds column position, data type and multiplier columns to the shared point columns.
			ServerSettingViewCommon.InitGridViewColumns
			(
				gridView,

				( GridView gv ) => {
					gv.Columns["point_id"].Visible = true;
					gv.Columns["point_id"].VisibleIndex = 1;
					gv.Columns["point_id"].Caption = Constant.POINT_ID;

					gv.Columns["column_position"].Visible = true;
					gv.Columns["column_position"].VisibleIndex = 2;
					gv.Columns["column_position"].Caption = Constant.POINT_COLUMN_POSITION;

					gv.Columns["data_type_str"].Visible = true;
					gv.Columns["data_type_str"].VisibleIndex = 3;
					gv.Columns["data_type_str"].Caption = Constant.POINT_DATA_TYPE;

					gv.Columns["point_name"].Visible = true;
					gv.Columns["point_name"].VisibleIndex = 4;
					gv.Columns["point_name"].Caption = Constant.POINT_NAME;

					gv.Columns["point_type"].Visible = true;
					gv.Columns["point_type"].VisibleIndex = 5;
					gv.Columns["point_type"].Caption = Constant.POINT_TYPE;
					gv.Columns["point_type"].FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
					gv.Columns["point_type"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

					gv.Columns["point_unit"].Visible = true;
					gv.Columns["point_unit"].VisibleIndex = 6;
					gv.Columns["point_unit"].Caption =Constant.POINT_UNIT;

					gv.Columns["multiplier"].Visible = true;
					gv.Columns["multiplier"].VisibleIndex = 7;
					gv.Columns["multiplier"].Caption = Constant.POINT_MULTIPLIER;

					gv.Columns["decimal_point"].Visible = true;
					gv.Columns["decimal_point"].VisibleIndex = 8;
					gv.Columns["decimal_point"].Caption = Constant.POINT_DECIMALPOINT;
				}
			);

		}

		/// <summary>
		/// EDecross用の計測点情報を表示するGridView初期化処理（登録計測点）
		/// </summary>
		private static void InitializeGridViewForEdecrossLoad(GridView gridView)
		{
			// The loaded grid omits point_type, point_unit and multiplier, which the before and
			// after grids show.
			ServerSettingViewCommon.InitGridViewColumns
			(
				gridView,

				( GridView gv ) => {
					gv.Columns["point_id"].Visible = true;
					gv.Columns["point_id"].VisibleIndex = 1;
					gv.Columns["point_id"].Caption = Constant.POINT_ID;

					gv.Columns["column_position"].Visible = true;
					gv.Columns["column_position"].VisibleIndex = 2;
					gv.Columns["column_position"].Caption = Constant.POINT_COLUMN_POSITION;

					gv.Columns["data_type_str"].Visible = true;
					gv.Columns["data_type_str"].VisibleIndex = 3;
					gv.Columns["data_type_str"].Caption = Constant.POINT_DATA_TYPE;

					gv.Columns["point_name"].Visible = true;
					gv.Columns["point_name"].VisibleIndex = 4;
					gv.Columns["point_name"].Caption = Constant.POINT_NAME;

					gv.Columns["decimal_point"].Visible = true;
					gv.Columns["decimal_point"].VisibleIndex = 5;
					gv.Columns["decimal_point"].Caption = Constant.POINT_DECIMALPOINT;
				}
			);
		}

		/// <summary>
		/// 計測点のGridControlのサイズが変更された時の処理
		/// </summary>
		private void PointGridControl_SizeChanged(object sender, EventArgs e)
		{
			// Re-centres the message label in all three grids whichever one resized, since one
			// splitter drag resizes neighbouring grids too.
			AppUtils.CenteringMessageLabel(this.beforePointGridView.GridControl);
			AppUtils.CenteringMessageLabel(this.loadPointGridView.GridControl);
			AppUtils.CenteringMessageLabel(this.afterPointGridView.GridControl);
		}

		/// <summary>
		/// Disposing also asks the view model to cancel both download operations, so pending work
		/// is stopped when the page goes away.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (this._viewModel != null)
				{
					this._viewModel.CancelDownloadFileAsync();
					this._viewModel.CancelDownloadAsync();
				}
			}
			base.Dispose(disposing);
		}

    }
}
