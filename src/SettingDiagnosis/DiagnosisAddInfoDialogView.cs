/*
 * Edits one possible_cause_info row, identified by the line ID and cause ID, in a fixed-size
 * dialog. The constructor builds the editors, fills the point list from point_info in the settings
 * database, then loads any existing row from the diagnosis settings database. Loading has to come
 * after the point list is filled, because the saved point is matched against _points by index.
 * _exists records whether a row was found and later decides between UPDATE and INSERT. On save,
 * the inputs are checked, written inside a transaction and logged, and the dialog closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp.SettingDiagnosis
{
    /// <summary>
    /// 追加情報（要因項目）編集ダイアログ：possible_cause_info の 1 行（ライン × 要因ID）を編集する
    /// </summary>
    public class DiagnosisAddInfoDialogView : XtraForm
    {
        /// <summary>
        /// These two IDs form the row key used in the SELECT, UPDATE and INSERT statements and in
        /// the action log.
        /// </summary>
        private readonly int _lineId;
        private readonly int _causeId;
        /// <summary>既存行の有無（更新 / 追加の切替）</summary>
        private bool _exists;
        /// <summary>計測点一覧（表示文字列と低位システムID・ポイントID）</summary>
        private readonly List<PointId> _points = new List<PointId>();

        private TextEdit causeNameText, excluded1Text, excluded2Text, excluded3Text, dividNumText, maxText, minText;
        private ComboBoxEdit pointCombo, dataTypeCombo, dividMethodCombo;
        private SimpleButton saveButton, cancelButton;

        public DiagnosisAddInfoDialogView(int lineId, int causeId)
        {
            _lineId = lineId;
            _causeId = causeId;
            InitializeComponent();
            LoadPoints();
            LoadCauseInfo();
        }

        #region 画面部品
        /// <summary>
        /// The row lambda captures y and adds 32 after each caption/editor pair. The header leaves
        /// y at 40, so the ten rows end at y = 360, the buttons sit at 368, and the final client
        /// height is 410.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = ConstantAI.LSTG02_EDIT_CTRL_MAIN;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(560, 420);

            int y = 12;
            Func<string, Control, Control> row = (caption, editor) =>
            {
                this.Controls.Add(new LabelControl { Text = caption, Location = new Point(12, y + 3), AutoSize = false, Size = new Size(200, 20) });
                editor.Location = new Point(220, y);
                editor.Size = new Size(320, 22);
                this.Controls.Add(editor);
                y += 32;
                return editor;
            };
            this.Controls.Add(new LabelControl { Text = ConstantAI.LSTG02_EDIT_CTRL_CAUSEID + " " + _causeId, Location = new Point(12, y), AutoSize = true });
            y += 28;
            causeNameText = (TextEdit)row(ConstantAI.LSTG02_EDIT_CTRL_POINTNAME, new TextEdit { Name = "causeNameText" });
            causeNameText.Properties.MaxLength = 30;
            pointCombo = (ComboBoxEdit)row(ConstantAI.LSTG02_EDIT_CTRL_POINT, new ComboBoxEdit { Name = "pointCombo" });
            pointCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            excluded1Text = (TextEdit)row(ConstantAI.LSTG02_EDIT_CTRL_EXCLUSION + " " + ConstantAI.LSTG02_EDIT_CTRL_VAL_1, new TextEdit { Name = "excluded1Text" });
            excluded2Text = (TextEdit)row(ConstantAI.LSTG02_EDIT_CTRL_EXCLUSION + " " + ConstantAI.LSTG02_EDIT_CTRL_VAL_2, new TextEdit { Name = "excluded2Text" });
            excluded3Text = (TextEdit)row(ConstantAI.LSTG02_EDIT_CTRL_EXCLUSION + " " + ConstantAI.LSTG02_EDIT_CTRL_VAL_3, new TextEdit { Name = "excluded3Text" });
            // data_type 1..4 = 最大 / 平均 / 最小 / 以上
            dataTypeCombo = (ComboBoxEdit)row(ConstantAI.LSTG02_EDIT_CTRL_CALCULATION_CHOICE, new ComboBoxEdit { Name = "dataTypeCombo" });
            dataTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dataTypeCombo.Properties.Items.AddRange(new[] { ConstantAI.LSTG02_EDIT_CTRL_MAXVAL, ConstantAI.LSTG02_EDIT_CTRL_AVGVAL, ConstantAI.LSTG02_EDIT_CTRL_MINVAL, ConstantAI.LSTG02_EDIT_CTRL_MOREVAL });
            // divid_method 0 = 自動、1 = 手動
            dividMethodCombo = (ComboBoxEdit)row(ConstantAI.LSTG02_EDIT_CTRL_DATA_DIVISION, new ComboBoxEdit { Name = "dividMethodCombo" });
            dividMethodCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dividMethodCombo.Properties.Items.AddRange(new[] { ConstantAI.LSTG02_EDIT_CTRL_RADIOBUTTON_AUTO, ConstantAI.LSTG02_EDIT_CTRL_RADIOBUTTON_MANUAL });
            dividMethodCombo.SelectedIndexChanged += (s, e) => EnableManualDivision();
            dividNumText = (TextEdit)row(ConstantAI.LSTG02_EDIT_CTRL_DATA_SEPARATOR, new TextEdit { Name = "dividNumText" });
            maxText = (TextEdit)row(ConstantAI.LSTG02_EDIT_CTRL_DATA_RANGE_MAX, new TextEdit { Name = "maxText" });
            minText = (TextEdit)row(ConstantAI.LSTG02_EDIT_CTRL_DATA_RANGE_MIN, new TextEdit { Name = "minText" });

            saveButton = new SimpleButton { Name = "saveButton", Text = ConstantAI.LSTG02_EDIT_CTRL_SAVE_BUTTON, Location = new Point(330, y + 8), Size = new Size(100, 28) };
            cancelButton = new SimpleButton { Name = "cancelButton", Text = ConstantAI.LSTG02_EDIT_CTRL_CANCEL_BUTTON, Location = new Point(440, y + 8), Size = new Size(100, 28), DialogResult = DialogResult.Cancel };
            saveButton.Click += saveButton_Click;
            this.Controls.Add(saveButton);
            this.Controls.Add(cancelButton);
            this.CancelButton = cancelButton;
            this.ClientSize = new Size(560, y + 50);
        }

        /// <summary>
        /// Runs on every divid_method change and once at the end of LoadCauseInfo. Only index 1
        /// (manual) enables the division count and range fields.
        /// </summary>
        private void EnableManualDivision()
        {
            bool manual = dividMethodCombo.SelectedIndex == 1;
            dividNumText.Enabled = manual;
            maxText.Enabled = manual;
            minText.Enabled = manual;
        }
        #endregion

        #region 読込
        /// <summary>計測点一覧（設定DB point_info）</summary>
        private void LoadPoints()
        {
            // The ORDER BY fixes the list order, so a combo index and a _points index always refer
            // to the same point.
            DataTable table = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                "SELECT low_system_id, point_id FROM point_info ORDER BY low_system_id, point_id");
            // When the query fails, the list stays empty, so saving will always stop at the point
            // check.
            if (table == null)
            {
                return;
            }
            List<PointInfo> points = PointInfo.CreatePoints(table.Rows.Cast<DataRow>()
                .Select(r => new PointId(Convert.ToInt32(r["low_system_id"]), Convert.ToInt32(r["point_id"]))).ToArray());
            // A null result from CreatePoints is treated as an empty list.
            foreach (PointInfo point in points ?? new List<PointInfo>())
            {
                _points.Add(point);
                pointCombo.Properties.Items.Add(point.ToString());
            }
        }

        /// <summary>possible_cause_info の読込（無ければ初期値）</summary>
        private void LoadCauseInfo()
        {
            DataTable table = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                "SELECT cause_name, lowsystem_id, point_id, excluded_data1, excluded_data2, excluded_data3, data_type, divid_method, divid_num, max, min FROM possible_cause_info WHERE line_id = ? AND cause_id = ?",
                _lineId, _causeId);
            // After a read error, _exists stays false and neither combo gets a default index.
            if (table == null)
            {
                AppUtils.ShowErrorMessage(ConstantAI.LSTG02_EDIT_MSG_READ_ERROR);
                return;
            }
            _exists = table.Rows.Count > 0;
            // Defaults are set first so they stay in place when no row exists or a stored value is
            // out of range.
            dataTypeCombo.SelectedIndex = 0;
            dividMethodCombo.SelectedIndex = 0;
            if (_exists)
            {
                DataRow r = table.Rows[0];
                causeNameText.Text = r["cause_name"].ToString();
                if (r["lowsystem_id"] != DBNull.Value && r["point_id"] != DBNull.Value)
                {
                    // FindIndex returns -1 when the stored point is no longer listed, which leaves
                    // the combo unselected and forces a new choice before saving.
                    pointCombo.SelectedIndex = _points.FindIndex(p => p.ParentId == Convert.ToInt32(r["lowsystem_id"]) && p.Id == Convert.ToInt32(r["point_id"]));
                }
                excluded1Text.Text = r["excluded_data1"].ToString();
                excluded2Text.Text = r["excluded_data2"].ToString();
                excluded3Text.Text = r["excluded_data3"].ToString();
                int dataType, dividMethod;
                // Stored values 1 to 4 map to combo indexes 0 to 3; for example, 3 selects index
                // 2. Any other value keeps index 0.
                if (int.TryParse(r["data_type"].ToString(), out dataType) && dataType >= 1 && dataType <= 4)
                {
                    dataTypeCombo.SelectedIndex = dataType - 1;
                }
                // Only a stored value of 1 selects manual; anything else stays automatic.
                if (int.TryParse(r["divid_method"].ToString(), out dividMethod) && dividMethod == 1)
                {
                    dividMethodCombo.SelectedIndex = 1;
                }
                dividNumText.Text = r["divid_num"].ToString();
                maxText.Text = r["max"].ToString();
                minText.Text = r["min"].ToString();
            }
            EnableManualDivision();
        }
        #endregion

        #region 保存
        /// <summary>空欄は null、数値でなければ false</summary>
        private static bool TryGetDouble(string text, out object value)
        {
            // A blank field counts as valid and yields DBNull, so the column is written as NULL.
            // Other text must parse under the current culture.
            double d;
            value = DBNull.Value;
            if (string.IsNullOrWhiteSpace(text))
            {
                return true;
            }
            if (!double.TryParse(text, out d))
            {
                return false;
            }
            value = d;
            return true;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            string causeName = causeNameText.Text.Trim();
            if (string.IsNullOrEmpty(causeName))
            {
                AppUtils.ShowMessageOK(ConstantAI.LSTG02_EDIT_MSG_INPUT_ERROR);
                return;
            }
            // The selected index must fall inside _points before it is used to index it.
            if (pointCombo.SelectedIndex < 0 || pointCombo.SelectedIndex >= _points.Count)
            {
                AppUtils.ShowMessageOK(ConstantAI.LSTG02_EDIT_MSG_POINT_ERROR);
                return;
            }
            PointId point = _points[pointCombo.SelectedIndex];

            object ex1, ex2, ex3, max, min;
            // The || chain stops at the first failure, so later out values may be unassigned, but
            // the method returns before using them.
            if (!TryGetDouble(excluded1Text.Text, out ex1) || !TryGetDouble(excluded2Text.Text, out ex2) || !TryGetDouble(excluded3Text.Text, out ex3))
            {
                AppUtils.ShowMessageOK(ConstantAI.LSTG02_EDIT_MSG_INPUT_ERROR);
                return;
            }
            // In automatic mode, divid_num, max and min are saved as NULL whatever the fields
            // contain.
            int dividMethod = dividMethodCombo.SelectedIndex == 1 ? 1 : 0;
            object dividNum = DBNull.Value;
            max = DBNull.Value;
            min = DBNull.Value;
            if (dividMethod == 1)
            {
                int num;
                // Manual mode needs a whole count of at least 1 and non-blank max and min. The
                // null checks also make the later double casts valid.
                if (!int.TryParse(dividNumText.Text, out num) || num < 1
                    || !TryGetDouble(maxText.Text, out max) || !TryGetDouble(minText.Text, out min)
                    || max == DBNull.Value || min == DBNull.Value)
                {
                    AppUtils.ShowMessageOK(ConstantAI.LSTG02_EDIT_MSG_INPUT_ERROR);
                    return;
                }
                // The range must be strictly increasing; for example, max 10 with min 10 is
                // rejected.
                if ((double)max <= (double)min)
                {
                    AppUtils.ShowMessageOK(ConstantAI.LSTG02_EDIT_MSG_RANGE_ERROR);
                    return;
                }
                dividNum = num;
            }
            // Combo indexes 0 to 3 become data_type 1 to 4.
            int dataType = dataTypeCombo.SelectedIndex + 1;

            var db = SQLiteDBAccess.DiagnosisSettingInstance;
            if (!db.TransactionStart())
            {
                AppUtils.ShowErrorMessage(ConstantAI.LSTG02_EDIT_MSG_WRITE_ERROR);
                return;
            }
            // The UPDATE and INSERT statements bind their parameters in different orders, so each
            // argument list must match its own placeholders.
            int result = _exists
                ? db.ExecuteNonQuery("UPDATE possible_cause_info SET cause_name = ?, lowsystem_id = ?, point_id = ?, excluded_data1 = ?, excluded_data2 = ?, excluded_data3 = ?, data_type = ?, divid_method = ?, divid_num = ?, max = ?, min = ? WHERE line_id = ? AND cause_id = ?",
                                     causeName, point.ParentId, point.Id, ex1, ex2, ex3, dataType, dividMethod, dividNum, max, min, _lineId, _causeId)
                : db.ExecuteNonQuery("INSERT INTO possible_cause_info (line_id, cause_id, cause_name, lowsystem_id, point_id, excluded_data1, excluded_data2, excluded_data3, data_type, divid_method, divid_num, max, min) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                                     _lineId, _causeId, causeName, point.ParentId, point.Id, ex1, ex2, ex3, dataType, dividMethod, dividNum, max, min);
            // Zero affected rows and a failed commit are handled the same way: roll back, then
            // report a write error.
            if (result < 1 || !db.Commit())
            {
                db.RollBack();
                AppUtils.ShowErrorMessage(ConstantAI.LSTG02_EDIT_MSG_WRITE_ERROR);
                return;
            }
            // The log detail is the cause ID and name joined by a colon, for example "3:Pump".
            DiagnosisActionLogManagement.Instance.AddLog(_lineId.ToString(), DateTime.Now, ConstantAI.LSTG02_CTRL_ENELOS_SET,
                                                         ConstantAI.LSTG02_CTRL_EDIT_BUTTON, _causeId + ":" + causeName);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
