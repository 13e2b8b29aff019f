/*
 * Imports measurement points for one lower system from an Excel file and shows three grids: the
 * points now in the database, the points read from the file, and the resulting points, with rows
 * to be updated highlighted. After the control loads, LoadImportData reads the database points,
 * chooses the EcoServer or Edgecross reader by system type, and builds the result and
 * add/remove/edit lists on SettingLowSystemPointModel before filling the grids. Complete is
 * enabled only after that succeeds. It asks for confirmation, registers the result and closes the
 * parent form with OK, while a load error closes it with Abort and cancel closes it with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// 計測点一括変更（エクセル取込）ウィザード
    /// エクセルファイル(PointList)を読込み、登録前・取込・登録後の計測点を表示して、完了で登録する
    /// </summary>
    public class SettingImportPointsWizarControl : XtraUserControl
    {
        private readonly int _lowSystemId;
        private readonly string _importFilePath;
        private readonly SettingLowSystemPointModel _pointModel = new SettingLowSystemPointModel();
        /// <summary>
        /// This stays true until LoadImportData reads the system type. It decides which reader is
        /// used and which extra columns are shown.
        /// </summary>
        private bool _isEcoServer = true;

        internal GridView beforePointGridView, loadPointGridView, afterPointGridView;
        internal SimpleButton completeButton, cancelButton;
        private PanelControl footerPanel;

        public SettingImportPointsWizarControl(int lowSystemId, string importFilePath)
        {
            _lowSystemId = lowSystemId;
            _importFilePath = importFilePath;
            InitializeComponent();
        }

        /// <summary>
        /// 取込結果のモデル
        /// </summary>
        internal SettingLowSystemPointModel PointModel { get { return _pointModel; } }

        /// <summary>
        /// The three grids share the width equally. Only the before and after grids get the update
        /// highlighting, because the imported grid is not checked against EditPoints.
        /// </summary>
        private void InitializeComponent()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
            for (int i = 0; i < 3; i++) table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            beforePointGridView = AddGrid(table, 0, Constant.SETTING_LOWSYSTEM_BEFORE_TEXT);
            loadPointGridView = AddGrid(table, 1, Constant.SETTING_LOWSYSTEM_ROAD_TEXT);
            afterPointGridView = AddGrid(table, 2, Constant.SETTING_LOWSYSTEM_AFTER_TEXT);
            beforePointGridView.RowStyle += PointGridView_RowStyle;
            afterPointGridView.RowStyle += PointGridView_RowStyle;

            footerPanel = new PanelControl { Dock = DockStyle.Bottom, Height = 52 };
            completeButton = new SimpleButton { Text = Constant.SETTING_LOWSYSTEM_OK_BUTTON, Size = new Size(116, 22), Anchor = AnchorStyles.Right, Enabled = false };
            cancelButton = new SimpleButton { Text = Constant.SETTING_CANCEL_BUTTON, Size = new Size(116, 22), Anchor = AnchorStyles.Right };
            completeButton.Click += completeButton_Click;
            cancelButton.Click += cancelButton_Click;
            footerPanel.Controls.Add(completeButton);
            footerPanel.Controls.Add(cancelButton);
            footerPanel.Resize += (s, e) =>
            {
                cancelButton.Location = new Point(footerPanel.Width - 130, 15);
                completeButton.Location = new Point(footerPanel.Width - 256, 15);
            };

            this.Controls.Add(table);
            this.Controls.Add(footerPanel);
            this.Load += SettingImportPointsWizarControl_Load;
        }

        /// <summary>
        /// Each grid sits inside a captioned GroupControl placed in the given column of row 0. The
        /// view is returned so the caller can bind data and columns to it.
        /// </summary>
        private static GridView AddGrid(TableLayoutPanel table, int column, string caption)
        {
            var group = new GroupControl { Dock = DockStyle.Fill, Text = caption, Padding = new Padding(10) };
            var grid = new GridControl { Dock = DockStyle.Fill };
            var view = new GridView();
            view.GridControl = grid;
            grid.MainView = view;
            grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { view });
            ServerSettingViewCommon.InitGridViewOption(view);
            group.Controls.Add(grid);
            table.Controls.Add(group, column, 0);
            return view;
        }

        /// <summary>
        /// BeginInvoke posts the load to the message queue, so the Load handler returns and the
        /// control can show before the Excel file is read.
        /// </summary>
        private void SettingImportPointsWizarControl_Load(object sender, EventArgs e)
        {
            // 画面描画後に読込む
            BeginInvoke(new MethodInvoker(() =>
            {
                string message = LoadImportData();
                if (message != null)
                {
                    AppUtils.ShowMessageOK(message);
                    // 読込失敗は確認なしで閉じる
                    this.ParentForm.DialogResult = DialogResult.Abort;
                    this.ParentForm.Close();
                }
            }));
        }

        /// <summary>
        /// エクセルファイルを読込み、取込後の計測点を作成する
        /// </summary>
        /// <returns>null:成功、それ以外:エラーメッセージ</returns>
        internal string LoadImportData()
        {
            // The model is reset for this lower system before any read, so repeated loads do not
            // mix data.
            _pointModel.LowSystemID = _lowSystemId;
            _pointModel.InitializePointDataSource();

            // An unknown type or a database read failure is reported as a read error, and no file
            // is opened.
            string type = SettingCreatePointsModel.GetLowSystemType(_lowSystemId);
            if (type == null || !_pointModel.LoadLowSystemPointInfoFromDB())
            {
                return Constant.SETTING_MSG_ERROR_DB_READ;
            }
            // Any type other than "Edgecross" uses the EcoServer layout and reader.
            _isEcoServer = type != "Edgecross";

            CheckErrorInfo info = _isEcoServer
                ? _pointModel.LoadEcoServerPointDataFromExcelFile(_importFilePath, _lowSystemId)
                : _pointModel.LoadEdgecrossPointDataFromExcelFile(_importFilePath, _lowSystemId);
            if (info.ErrorCode != CheckErrorInfo.ErrorCodeType.NONE)
            {
                return CreateErrorMessage(info);
            }

            _pointModel.CreateAfterDataByExcelInport();
            string[] compared = { "point_name", "point_type", "point_unit", "multiplier", "decimal_point" };
            // A point counts as unchanged when each compared column that exists in the old table
            // is equal in both rows. Columns missing from the old table are skipped. Equals
            // compares boxed values, so the same number stored under different column types counts
            // as a change.
            _pointModel.CreateAddRemoveEditPointList(_pointModel.PointDataNowInDB, _pointModel.PointDataResult,
                (oldRow, newRow) => compared.All(c => !oldRow.Table.Columns.Contains(c) || Equals(oldRow[c], newRow[c])));

            SetGridData(beforePointGridView, _pointModel.PointDataNowInDB);
            SetGridData(loadPointGridView, _pointModel.PointDataNew);
            SetGridData(afterPointGridView, _pointModel.PointDataResult);
            // Complete stays disabled unless every step above succeeded.
            completeButton.Enabled = true;
            return null;
        }

        /// <summary>
        /// 取込エラーの表示文字列
        /// </summary>
        internal static string CreateErrorMessage(CheckErrorInfo info)
        {
            // Unknown error codes fall back to the general read message, and unknown columns give
            // an empty column name.
            string code;
            switch (info.ErrorCode)
            {
                case CheckErrorInfo.ErrorCodeType.NULL: code = Constant.SETTING_IMPORT_MSG_NULL; break;
                case CheckErrorInfo.ErrorCodeType.VALUE: code = Constant.SETTING_IMPORT_MSG_VALUE; break;
                case CheckErrorInfo.ErrorCodeType.DUPRICATE: code = Constant.SETTING_IMPORT_MSG_DUPRICATE; break;
                case CheckErrorInfo.ErrorCodeType.CAST: code = Constant.SETTING_IMPORT_MSG_CAST; break;
                case CheckErrorInfo.ErrorCodeType.MISMATCH: code = Constant.SETTING_IMPORT_MSG_MISMATCH; break;
                default: code = Constant.SETTING_IMPORT_MSG_READ; break;
            }
            string column;
            switch (info.ErrorColumn)
            {
                case CheckErrorInfo.ErrorColumnType.LOWSYS_ID: column = Constant.POINT_LOWSYSTEM_ID; break;
                case CheckErrorInfo.ErrorColumnType.POINT_ID: column = Constant.POINT_ID; break;
                case CheckErrorInfo.ErrorColumnType.NAME: column = Constant.POINT_NAME; break;
                case CheckErrorInfo.ErrorColumnType.TYPE: column = Constant.POINT_TYPE; break;
                case CheckErrorInfo.ErrorColumnType.UNIT: column = Constant.POINT_UNIT; break;
                case CheckErrorInfo.ErrorColumnType.DECIMAL: column = Constant.POINT_DECIMALPOINT; break;
                case CheckErrorInfo.ErrorColumnType.COLUMN: column = Constant.POINT_COLUMN_POSITION; break;
                case CheckErrorInfo.ErrorColumnType.MULTIPLIER: column = Constant.POINT_MULTIPLIER; break;
                case CheckErrorInfo.ErrorColumnType.DATATYPE: column = Constant.POINT_DATA_TYPE; break;
                default: column = string.Empty; break;
            }
            // {0}:列名 {1}:行番号
            return string.Format(code, column, info.ErrorRow);
        }

        /// <summary>
        /// A null caption hides that column for EcoServer. Shown columns are numbered from visible
        /// index 1 in list order, and columns absent from the data are skipped.
        /// </summary>
        private void SetGridData(GridView view, DataTable data)
        {
            view.GridControl.DataSource = data;
            // 表示列（Edgecrossは列位置・データタイプ・倍率も表示）
            var columns = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("point_id", Constant.POINT_ID),
                new KeyValuePair<string, string>("column_position", _isEcoServer ? null : Constant.POINT_COLUMN_POSITION),
                new KeyValuePair<string, string>("data_type_str", _isEcoServer ? null : Constant.POINT_DATA_TYPE),
                new KeyValuePair<string, string>("point_name", Constant.POINT_NAME),
                new KeyValuePair<string, string>("point_type", Constant.POINT_TYPE),
                new KeyValuePair<string, string>("point_unit", Constant.POINT_UNIT),
                new KeyValuePair<string, string>("multiplier", _isEcoServer ? null : Constant.POINT_MULTIPLIER),
                new KeyValuePair<string, string>("decimal_point", Constant.POINT_DECIMALPOINT),
            };
            ServerSettingViewCommon.InitGridViewColumns(view, gv =>
            {
                int index = 1;
                foreach (var col in columns.Where(c => c.Value != null && gv.Columns[c.Key] != null))
                {
                    gv.Columns[col.Key].Visible = true;
                    gv.Columns[col.Key].VisibleIndex = index++;
                    gv.Columns[col.Key].Caption = col.Value;
                }
            });
        }

        private void PointGridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            // Header and group rows have negative handles and are skipped. Rows are also skipped
            // before EditPoints exists, which is before a successful load.
            if (view == null || e.RowHandle < 0 || _pointModel.EditPoints == null)
            {
                return;
            }
            // The key is built from the row's low_system_id and point_id cells and matched against
            // EditPoints.
            PointId target = new PointId(Convert.ToInt32(view.GetRowCellValue(e.RowHandle, view.Columns["low_system_id"])),
                Convert.ToInt32(view.GetRowCellValue(e.RowHandle, view.Columns["point_id"])));
            // 更新する計測点
            if (_pointModel.EditPoints.Contains(target))
            {
                e.Appearance.BackColor = Color.DarkGoldenrod;
                e.Appearance.ForeColor = Color.White;
            }
        }

        private async void completeButton_Click(object sender, EventArgs e)
        {
            // Registration proceeds only when the user answers Yes.
            if (AppUtils.ShowMessageYesNo(Constant.SETTING_LOWSYSTEM_COMPLETE_MESSAGE, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            // The control is disabled during registration so it cannot be started twice. On
            // failure the dialog stays open so the user can retry or cancel.
            this.Enabled = false;
            bool result = await _pointModel.RegistAfterPointData(_lowSystemId);
            this.Enabled = true;
            if (!result)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_LOWSYSTEM_SAVE_DB_ERROR_MESSAGE);
                return;
            }
            this.ParentForm.DialogResult = DialogResult.OK;
            this.ParentForm.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.ParentForm.DialogResult = DialogResult.Cancel;
            this.ParentForm.Close();
        }
    }
}
