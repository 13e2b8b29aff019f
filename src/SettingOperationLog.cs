/*
 * Edits the operation-log output settings held in the SystemSettings singleton: encoding,
 * delimiter, quote character, date format and years kept. ShowSettingData loads them into the
 * controls when the form is built. The OK handler checks the date format with CheckDateFormat,
 * writes every control back, saves, and closes with OK only when Save returns 0. Combo indices
 * double as indices into SPLIT_VALUES and QUOTE_VALUES, so those arrays must keep the order of the
 * combo items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EdgeApp.Common;

namespace EdgeApp
{
    /// <summary>
    /// 動作ログ出力設定
    /// </summary>
    public partial class SettingOperationLog : DevExpress.XtraEditors.XtraForm
    {
        // 選択肢の並び（コンボの表示順と同じ）
        private static readonly string[] SPLIT_VALUES = { ",", "\t", ";", " " };
        private static readonly string[] QUOTE_VALUES = { "\"", "'" };

        private GroupBox formatGroup;
        private GroupBox saveGroup;
        private Label encodingLabel;
        private Label delimiterLabel;
        private Label quotationLabel;
        private Label formatLabel;
        private Label saveLabel;
        private ComboBox encodingComboBox;
        private ComboBox delimiterComboBox;
        private ComboBox quotationComboBox;
        private TextBox formatTextBox;
        private NumericUpDown saveYearsEdit;
        private Button okButton;
        private Button cancelButton;

        public SettingOperationLog()
        {
            InitializeComponent();
            ShowSettingData();
        }

        private void InitializeComponent()
        {
            this.formatGroup = new GroupBox { Location = new Point(12, 12), Size = new Size(400, 150), Text = Constant.LOG_SETTING_FORMAT_LAYOUT };
            this.encodingLabel = new Label { Location = new Point(12, 26), Size = new Size(150, 20), Text = Constant.LOG_SETTING_ENCODING_LABEL };
            this.delimiterLabel = new Label { Location = new Point(12, 56), Size = new Size(150, 20), Text = Constant.LOG_SETTING_DELIMITER_LABEL };
            this.quotationLabel = new Label { Location = new Point(12, 86), Size = new Size(150, 20), Text = Constant.LOG_SETTING_QUOTATION_LABEL };
            this.formatLabel = new Label { Location = new Point(12, 116), Size = new Size(150, 20), Text = Constant.LOG_SETTING_FORMAT_LABEL };
            this.encodingComboBox = new ComboBox { Location = new Point(170, 23), Size = new Size(215, 22), DropDownStyle = ComboBoxStyle.DropDownList };
            this.delimiterComboBox = new ComboBox { Location = new Point(170, 53), Size = new Size(215, 22), DropDownStyle = ComboBoxStyle.DropDownList };
            this.quotationComboBox = new ComboBox { Location = new Point(170, 83), Size = new Size(215, 22), DropDownStyle = ComboBoxStyle.DropDownList };
            this.formatTextBox = new TextBox { Location = new Point(170, 113), Size = new Size(215, 22) };
            this.encodingComboBox.Items.AddRange(new object[] { Constant.ENCODING_SHIFT_JIS, Constant.ENCODING_UTF_8 });
            this.delimiterComboBox.Items.AddRange(new object[] { Constant.DELIMITER_COMMA, Constant.DELIMITER_TAB, Constant.DELIMITER_SEMICOLON, Constant.DELIMITER_SPACE });
            this.quotationComboBox.Items.AddRange(new object[] { Constant.QUOTATION_MARKS_DOUBLE, Constant.QUOTATION_MARKS_SINGLE });
            this.formatGroup.Controls.AddRange(new Control[] { encodingLabel, delimiterLabel, quotationLabel, formatLabel, encodingComboBox, delimiterComboBox, quotationComboBox, formatTextBox });

            this.saveGroup = new GroupBox { Location = new Point(12, 170), Size = new Size(400, 60), Text = Constant.LOG_SETTING_SAVE_LAYOUT };
            this.saveLabel = new Label { Location = new Point(12, 26), Size = new Size(150, 20), Text = Constant.LOG_SETTING_SAVE_LABEL };
            this.saveYearsEdit = new NumericUpDown { Location = new Point(170, 23), Size = new Size(80, 22), Minimum = 1, Maximum = 10 };
            this.saveGroup.Controls.AddRange(new Control[] { saveLabel, saveYearsEdit });

            this.okButton = new Button { Location = new Point(152, 242), Size = new Size(125, 26), Text = Constant.LOG_SETTING_OK_BUTTON };
            this.cancelButton = new Button { Location = new Point(287, 242), Size = new Size(125, 26), Text = Constant.LOG_SETTING_CANCEL_BUTTON, DialogResult = DialogResult.Cancel };
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { formatGroup, saveGroup, okButton, cancelButton });
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(424, 280);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SettingOperationLog";
            this.Text = Constant.LOG_SETTING_TITLE;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 現在の設定を表示（未知の値は先頭の選択肢）
        /// </summary>
        private void ShowSettingData()
        {
            // Anything other than the UTF-8 constant, including null, selects index 0 (Shift_JIS),
            // so pressing OK then stores Shift_JIS.
            this.encodingComboBox.SelectedIndex = SystemSettings.Instance.LogEncodeType == Constant.ENCODING_UTF_8 ? 1 : 0;
            // Array.IndexOf gives -1 for a character not in SPLIT_VALUES, and Math.Max turns that
            // into 0, so an unknown delimiter is shown and saved as a comma.
            this.delimiterComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(SPLIT_VALUES, SystemSettings.Instance.LogSplitCharacter));
            this.quotationComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(QUOTE_VALUES, SystemSettings.Instance.LogQuoteCharacter));
            this.formatTextBox.Text = SystemSettings.Instance.LogDateFormat;
            // NumericUpDown.Value throws when set outside Minimum..Maximum, so the stored value is
            // clamped first: 0 shows as 1 and 15 as 10.
            this.saveYearsEdit.Value = Math.Min(10, Math.Max(1, SystemSettings.Instance.LogSaveYearsLimit));
        }

        /// <summary>
        /// 日時書式チェック（データ出力のCSV設定と同じ規則）
        /// </summary>
        /// <param name="value">日時書式</param>
        /// <returns>誤りがある場合は警告メッセージ、正しい場合はnull</returns>
        public static string CheckDateFormat(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return Constant.ACTION_LOG_WARNING_FORMAT_ERROR_NOTHING;
            }

            // "YYYY" は1回まで、かつ "YY" との併用不可
            if (value.Contains("YYYY"))
            {
                // Every "YYYY" is removed first, and any "YY" still left means a two-digit year is
                // mixed in. For example, "YYYY/YY" leaves "/YY", whose length drops from 3 to 1
                // when "YY" is removed, so it is rejected. A value without "YYYY" skips this check
                // entirely.
                string check = value.Replace("YYYY", string.Empty);
                if (check.Length != check.Replace("YY", string.Empty).Length)
                {
                    return Constant.ACTION_LOG_WARNING_FORMAT_ERROR_WRONG;
                }
            }

            // 秒未満の書式（ms, us, ns, .s）は1種類まで
            int count = 0;
            // "mm" and "ss" are blanked so that minutes directly followed by seconds ("mmss") are
            // not taken for "ms"; "HH:mm:ss.ms" still counts once.
            if (value.Replace("mm", "  ").Replace("ss", "  ").Contains("ms")) count++;
            if (value.Contains("us")) count++;
            if (value.Contains("ns")) count++;
            if (value.Contains(".s")) count++;
            if (count > 1)
            {
                return Constant.ACTION_LOG_WARNING_FORMAT_ERROR_WRONG;
            }

            return null;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The check runs before any assignment, so a rejected format leaves the settings
            // untouched and the dialog open.
            string message = CheckDateFormat(this.formatTextBox.Text);
            if (message != null)
            {
                AppUtils.ShowMessageOK(message);
                return;
            }

            SystemSettings.Instance.LogEncodeType = this.encodingComboBox.SelectedIndex == 1 ? Constant.ENCODING_UTF_8 : Constant.ENCODING_SHIFT_JIS;
            SystemSettings.Instance.LogSplitCharacter = SPLIT_VALUES[this.delimiterComboBox.SelectedIndex];
            SystemSettings.Instance.LogQuoteCharacter = QUOTE_VALUES[this.quotationComboBox.SelectedIndex];
            SystemSettings.Instance.LogDateFormat = this.formatTextBox.Text;
            SystemSettings.Instance.LogSaveYearsLimit = (int)this.saveYearsEdit.Value;

            // A non-zero result counts as failure. The singleton already holds the new values, but
            // the dialog stays open.
            if (SystemSettings.Instance.Save() != 0)
            {
                AppUtils.ShowErrorMessage(Constant.ERRMSG_CREATE_SETTINGFILE);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
