/*
 * Lets the user edit the CSV output settings and the output folder, and writes them to
 * SystemSettings.Instance. The constructor fills the label texts and combo lists from Constant,
 * and Load maps the stored characters back to display items. OK runs CheckData, then SaveData
 * inside a OneShotTask behind a wait panel. Load maps stored values by matching them, but SaveData
 * maps back by SelectedIndex, so the item order in InitializeText must match the index cases in
 * SaveData. Any close other than a successful save goes through a confirmation prompt in
 * FormClosing.
 */
namespace EdgeApp.DataManagement
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using EdgeApp.Common;
    using EdgeApp.Main;
    using System.ComponentModel;

    /// <summary>
    /// DataOutputSettingCSVFrom
    /// </summary>
    public partial class DataOutputSettingCSVFrom : XtraForm
    {
        private IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public DataOutputSettingCSVFrom()
        {
            // InitializeComponent must run first, because InitializeText overwrites the texts it
            // sets and clears and refills the combo items it creates.
            this.InitializeComponent();
            this.InitializeText();
        }

        /// <summary>
        /// DataOutputSettingCSVFrom_Load
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void DataOutputSettingCSVFrom_Load(object sender, EventArgs e)
        {
            // Runs before the form is first shown, so the stored settings replace the designer's
            // default EditValues.
            this.ShowCSVSettingData();
        }

        /// <summary>
        /// simpleButtonFolder_Click
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void simpleButtonFolder_Click(object sender, EventArgs e)
        {
            this.outputFolderDialog.Description = Constant.DATA_OUTPUT_CSV_SETTING_DAIALOG_MSG;
            // Seeds the dialog with a path derived from the current folder text.
            this.outputFolderDialog.SelectedPath = AppUtils.GetInitialPath(this.textEditFolder.Text);
            // Cancelling the dialog leaves the folder text unchanged.
            if (this.outputFolderDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // textEditFolder is read-only, so this dialog is the only way to change the output
            // folder.
            this.textEditFolder.Text = this.outputFolderDialog.SelectedPath;
        }

        /// <summary>
        /// okButton_Click
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private async void okButton_Click(object sender, EventArgs e)
        {
            // Validation runs before the wait panel appears, so a rejected input only shows its
            // message and keeps the form open.
            if (!this.CheckData())
            {
                return;
            }

            OneShotTask saveTask = new OneShotTask();
            // The wait panel's cancel callback cancels the same task that runs SaveData.
            AppUtils.ShowWaitPanel(this, (obj, ev) =>
            {
                saveTask.Cancel();
            }, false);

            // SaveData returns 0 on success and -1 when SystemSettings.Save fails; a result of 1
            // is handled as a cancelled run.
            int result = await saveTask.Start("DataOutputSettingCSVFrom", this.SaveData, null);
            // The panel is hidden for all three results before any message is shown.
            AppUtils.HideWaitPanel(this);
            if (result == -1)
            {
                // On a save failure the form stays open with the user's edits intact.
                AppUtils.ShowErrorMessage(Constant.DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_SINGHUP_ERROR);
                return;
            }
            else if (result == 1)
            {
                // After a cancelled save the form stays open and DialogResult is not set.
                AppUtils.ShowMessageOK(Constant.DATA_CANCEL_COMPLETE_MESSAGE);
            }
            else
            {
                // DialogResult must be OK before Close, so that FormClosing skips the discard
                // confirmation.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// cancleButton_Click
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void cancleButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which asks for confirmation because DialogResult is not OK
            // here.
            this.Close();
        }

        /// <summary>
        /// DataOutputSettingCSVFrom_FormClosing
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void DataOutputSettingCSVFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A successful save closes without asking.
            if (this.DialogResult == DialogResult.OK)
            {
                return;
            }

            // Button2 is the default, so pressing Enter takes the second option; any answer other
            // than Yes keeps the form open.
            if (AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }

            // Reached whenever the close is not after a save, and marks the result as Cancel
            // whether or not the close goes ahead.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// initializeText
        /// </summary>
        private void InitializeText()
        {
            // Constant texts replace the literal texts set in the designer.
            this.Text = Constant.DATA_OUTPUT_CSV_SETTING_TITLE;

            this.csvformat.Text = Constant.DATA_OUTPUT_CSV_SETTING_CSV_FORMAT;
            this.outputFolder.Text = Constant.DATA_OUTPUT_CSV_SETTING_DESTINNATION;

            //
            // label
            //
            this.simpleLabelItemEncode.Text = Constant.DATA_OUTPUT_CSV_SETTING_LBL_ENCODE;
            this.simpleLabelItemDecimal.Text = Constant.DATA_OUTPUT_CSV_SETTING_LBL_DECIMAL;
            this.simpleLabelItemSplit.Text = Constant.DATA_OUTPUT_CSV_SETTING_LBL_DELIMETER;
            this.simpleLabelItemTimeFormat.Text = Constant.DATA_OUTPUT_CSV_SETTING_LBL_FORMAT;
            this.simpleLabelItemQuote.Text = Constant.DATA_OUTPUT_CSV_SETTING_LBL_QUO;
            this.simpleLabelItemDateName.Text = Constant.DATA_OUTPUT_CSV_SETTING_LBL_DATENAME;
            this.simpleLabelItemFolder.Text = Constant.DATA_OUTPUT_CSV_SETTING_LBL_DESTINATION;

            //
            // button
            //
            this.okButton.Text = Constant.DATA_OUTPUT_CSV_SETTING_BTN_OK;
            this.cancleButton.Text = Constant.DATA_OUTPUT_CSV_SETTING_BTN_CANCEL;

            //
            // comboBoxEditEncode
            //
            this.comboBoxEditEncode.Properties.Items.Clear();
            // The encoding is stored as the item text itself, so the order of these items does not
            // matter for saving.
            this.comboBoxEditEncode.Properties.Items.Add(Constant.ENCODING_SHIFT_JIS);
            this.comboBoxEditEncode.Properties.Items.Add(Constant.ENCODING_UTF_8);

            //
            // comboBoxEditDecimal
            //
            this.comboBoxEditDecimal.Properties.Items.Clear();
            // Index 0 is period and index 1 is comma, matching the cases in SaveData.
            this.comboBoxEditDecimal.Properties.Items.Add(Constant.DECIMAL_SEPARATOR_PERIOD);
            this.comboBoxEditDecimal.Properties.Items.Add(Constant.DECIMAL_SEPARATOR_COMMA);

            //
            // comboBoxEditSplit
            //
            this.comboBoxEditSplit.Properties.Items.Clear();
            // Indices 0 to 3 are comma, tab, semicolon and space, matching SaveData.
            this.comboBoxEditSplit.Properties.Items.Add(Constant.DELIMITER_COMMA);
            this.comboBoxEditSplit.Properties.Items.Add(Constant.DELIMITER_TAB);
            this.comboBoxEditSplit.Properties.Items.Add(Constant.DELIMITER_SEMICOLON);
            this.comboBoxEditSplit.Properties.Items.Add(Constant.DELIMITER_SPACE);

            //
            // comboBoxEditQuote
            //
            this.comboBoxEditQuote.Properties.Items.Clear();
            // Indices 0 to 2 are none, double and single, matching SaveData.
            this.comboBoxEditQuote.Properties.Items.Add(Constant.QUOTATION_MARKS_NOTHING);
            this.comboBoxEditQuote.Properties.Items.Add(Constant.QUOTATION_MARKS_DOUBLE);
            this.comboBoxEditQuote.Properties.Items.Add(Constant.QUOTATION_MARKS_SINGLE);
        }

        /// <summary>
        /// ShowCSVSettingData
        /// </summary>
        private void ShowCSVSettingData()
        {
            // The stored encoding name is the display text itself, so no mapping is needed.
            this.comboBoxEditEncode.Text = SystemSettings.Instance.DataFileCsvEncodeType;

            // An unrecognised stored character falls back to period; for example, a stored "x"
            // displays as period.
            string decimalValue = Constant.DECIMAL_SEPARATOR_PERIOD;
            switch (SystemSettings.Instance.DataFileDecimalPointCharacter)
            {
                case ".":
                    decimalValue = Constant.DECIMAL_SEPARATOR_PERIOD;
                    break;
                case ",":
                    decimalValue = Constant.DECIMAL_SEPARATOR_COMMA;
                    break;
            }

            this.comboBoxEditDecimal.Text = decimalValue;

            // An unrecognised separator falls back to comma.
            string spiltValue = Constant.DELIMITER_COMMA;
            switch (SystemSettings.Instance.DataFileCsvSplitCharacter)
            {
                case ",":
                    spiltValue = Constant.DELIMITER_COMMA;
                    break;
                case "\t":
                    spiltValue = Constant.DELIMITER_TAB;
                    break;
                case ";":
                    spiltValue = Constant.DELIMITER_SEMICOLON;
                    break;
                case " ":
                    spiltValue = Constant.DELIMITER_SPACE;
                    break;
            }

            this.comboBoxEditSplit.Text = spiltValue;

            this.textEditTimeFormat.Text = SystemSettings.Instance.DataFileCsvDateFormat;

            // An empty stored string means no quoting, and anything unrecognised falls back to
            // double.
            string quotevalue = Constant.QUOTATION_MARKS_DOUBLE;
            switch (SystemSettings.Instance.DataFileCsvQuoteCharacter)
            {
                case "":
                    quotevalue = Constant.QUOTATION_MARKS_NOTHING;
                    break;
                case "\"":
                    quotevalue = Constant.QUOTATION_MARKS_DOUBLE;
                    break;
                case "'":
                    quotevalue = Constant.QUOTATION_MARKS_SINGLE;
                    break;
            }

            this.comboBoxEditQuote.Text = quotevalue;

            this.textEditDateName.Text = SystemSettings.Instance.DataFileCsvDateColumnName;
            this.textEditFolder.Text = SystemSettings.Instance.DataFilePath;
        }

        private bool CheckData()
        {
            //
            // Format check
            //
            if (this.textEditTimeFormat.Text.Length <= 0)
            {
                AppUtils.ShowMessageOK(Constant.DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_ERROR_NOTHING);
                return false;
            }

            string value = this.textEditTimeFormat.Text;
            if (value.Contains("YYYY"))
            {
                // Removes every "YYYY" and rejects the format if a "YY" remains. For example,
                // "YYYY/MM YY" leaves "/MM YY" and is rejected, while "YYYYY" leaves "Y" and
                // passes. Without "YYYY" in the format, this check is skipped.
                string check = value.Replace("YYYY", string.Empty);
                if (check.Length != check.Replace("YY", string.Empty).Length)
                {
                    AppUtils.ShowMessageOK(Constant.DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_ERROR_WRONG);
                    return false;
                }
            }

            int count = 0;
            // Each "mm" and "ss" is blanked before the "ms" test, so "hh:mmss" does not count as
            // milliseconds. The "us", "ns" and ".s" tests use the raw text.
            if (value.Replace("mm", "  ").Replace("ss", "  ").Contains("ms"))
            {
                count++;
            }

            if (value.Contains("us"))
            {
                count++;
            }

            if (value.Contains("ns"))
            {
                count++;
            }

            if (value.Contains(".s"))
            {
                count++;
            }

            // At most one sub-second token may appear; for example, "hh:mm:ss.ms us" counts 2 and
            // is rejected.
            if (count > 1)
            {
                AppUtils.ShowMessageOK(Constant.DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_ERROR_WRONG);
                return false;
            }

            //
            // Date name check
            //
            value = this.textEditDateName.Text;
            // The designer limits this field to 32 characters, so only the empty case is checked
            // here.
            if (value.Length <= 0)
            {
                AppUtils.ShowMessageOK(Constant.DATA_OUTPUT_CSV_SETTING_WARNING_DATENAME_ERROR_NOTHING);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs under OneShotTask and reads the controls directly; it returns 0 on success and -1
        /// on a save failure. userData is not used.
        /// </summary>
        private int SaveData(OneShotTask task, object[] userData)
        {
            // Stored as the selected text, which ShowCSVSettingData shows again without mapping.
            SystemSettings.Instance.DataFileCsvEncodeType = this.comboBoxEditEncode.Text;

            string decimaltext = ".";
            // An index outside the cases keeps the default ".".
            switch (this.comboBoxEditDecimal.SelectedIndex)
            {
                case 0:
                    decimaltext = ".";
                    break;
                case 1:
                    decimaltext = ",";
                    break;
            }

            SystemSettings.Instance.DataFileDecimalPointCharacter = decimaltext;

            // data file csv split char
            string spiltValue = ",";
            switch (this.comboBoxEditSplit.SelectedIndex)
            {
                case 0:
                    spiltValue = ",";
                    break;
                case 1:
                    spiltValue = "\t";
                    break;
                case 2:
                    spiltValue = ";";
                    break;
                case 3:
                    spiltValue = " ";
                    break;
            }

            SystemSettings.Instance.DataFileCsvSplitCharacter = spiltValue;

            // csvdatas date format
            SystemSettings.Instance.DataFileCsvDateFormat = this.textEditTimeFormat.Text;

            // data file csv quote character
            string quotevalue = "\"";
            switch (this.comboBoxEditQuote.SelectedIndex)
            {
                case 0:
                    // An empty string means no quoting, and ShowCSVSettingData maps it back to the
                    // none item.
                    quotevalue = string.Empty;
                    break;
                case 1:
                    quotevalue = "\"";
                    break;
                case 2:
                    quotevalue = "'";
                    break;
            }

            SystemSettings.Instance.DataFileCsvQuoteCharacter = quotevalue;

            // csvdatas date name
            SystemSettings.Instance.DataFileCsvDateColumnName = this.textEditDateName.Text;

            SystemSettings.Instance.DataFilePath = this.textEditFolder.Text;

            // Every property is assigned before Save is called; a nonzero result becomes -1, which
            // okButton_Click reports as an error.
            if (SystemSettings.Instance.Save() != 0)
            {
                return -1;
            }

            return 0;
        }
    }
}
