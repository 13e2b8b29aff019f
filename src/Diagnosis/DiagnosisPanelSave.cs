/*
 * Lets the user pick a save slot for a diagnosis panel among ids 1 to 300 and give it a name. The
 * list always shows every slot, taking title and update time from panel_data where a row exists,
 * and stores in each item's Tag whether the slot is taken. Selecting an item copies its stored
 * title into the name box. OK or a double-click checks the name, asks before overwriting a taken
 * slot, then sets PanelID, PanelName, InputResult and ChoiceResult and closes with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EdgeApp.Common;

namespace EdgeApp.Diagnosis
{
    /// <summary>
    /// 診断パネル保存ダイアログ（保存先パネルIDとパネル名を選ぶ）
    /// </summary>
    public partial class DiagnosisPanelSave : XtraForm
    {
        /// <summary>
        /// Fixed slot count: the list has this many rows however many panels exist.
        /// </summary>
        private const int MAX_PANEL_COUNT = 300;
        /// <summary>
        /// Used as the text box MaxLength, so a typed name never exceeds 32 characters.
        /// </summary>
        private const int MAX_TITLE_LENGTH = 32;

        private ListView panelListView;
        private TextEdit panelNameTextEdit;
        private LabelControl panelNameLabel;
        private SimpleButton okButton;
        private SimpleButton cancelButton;

        /// <summary>保存先パネルID</summary>
        public int PanelID { get; set; }
        /// <summary>パネル名</summary>
        public string PanelName { get; set; } = "";
        /// <summary>入力結果（パネル名）</summary>
        public string InputResult { get; set; } = "";
        /// <summary>選択結果（"OK"：保存、"NG"：キャンセル）</summary>
        public string ChoiceResult { get; set; } = "NG";

        public DiagnosisPanelSave()
        {
            InitializeComponent();
            Text = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_PANEL;
            panelListView.Columns.Add("No.", 50);
            panelListView.Columns.Add(Constant.GRAPH_LIST_COLUMN_NAME, 260);
            panelListView.Columns.Add(Constant.GRAPH_LIST_COLUMN_DATE, 150);
            panelNameLabel.Text = Constant.GRAPH_LIST_MSG_INPUT_NAME;
            okButton.Text = Constant.GRAPH_LIST_BUTTON_SAVE;
            cancelButton.Text = Constant.GRAPH_LIST_BUTTON_CLOSE;
            LoadPanelList();
        }

        private void InitializeComponent()
        {
            this.panelListView = new ListView();
            this.panelNameLabel = new LabelControl();
            this.panelNameTextEdit = new TextEdit();
            this.okButton = new SimpleButton();
            this.cancelButton = new SimpleButton();
            this.SuspendLayout();
            this.panelListView.Location = new Point(12, 12);
            this.panelListView.Size = new Size(480, 300);
            this.panelListView.View = View.Details;
            this.panelListView.FullRowSelect = true;
            this.panelListView.MultiSelect = false;
            this.panelListView.HideSelection = false;
            this.panelListView.SelectedIndexChanged += new EventHandler(this.panelListView_SelectedIndexChanged);
            this.panelListView.DoubleClick += new EventHandler(this.okButton_Click);
            this.panelNameLabel.Location = new Point(12, 324);
            this.panelNameLabel.Size = new Size(480, 18);
            this.panelNameTextEdit.Location = new Point(12, 344);
            this.panelNameTextEdit.Size = new Size(480, 22);
            this.panelNameTextEdit.Properties.MaxLength = MAX_TITLE_LENGTH;
            this.okButton.Location = new Point(300, 380);
            this.okButton.Size = new Size(90, 26);
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.Location = new Point(402, 380);
            this.cancelButton.Size = new Size(90, 26);
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.ClientSize = new Size(504, 418);
            this.Controls.AddRange(new Control[] { this.panelListView, this.panelNameLabel, this.panelNameTextEdit, this.okButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "DiagnosisPanelSave";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// パネルID 1～MAX_PANEL_COUNT の一覧（登録済みのものは名称と更新日時）
        /// </summary>
        private void LoadPanelList()
        {
            // Read once without ORDER BY; each slot is then looked up by id, so the table's row
            // order does not matter.
            DataTable dt = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT id, title, update_datetime FROM panel_data");
            panelListView.BeginUpdate();
            for (int id = 1; id <= MAX_PANEL_COUNT; id++)
            {
                // A failed query (null) leaves every slot empty instead of stopping the dialog.
                // With a row id 5 titled "A", slot 5 shows "A" with Tag true, while slot 6 shows
                // the empty marker with Tag false.
                DataRow[] rows = dt == null ? new DataRow[0] : dt.Select("id = " + id);
                ListViewItem item = new ListViewItem(id.ToString()) { Tag = rows.Length > 0 };
                item.SubItems.Add(rows.Length > 0 ? Convert.ToString(rows[0]["title"]) : Constant.GRAPH_LIST_DATA_EMPTY);
                item.SubItems.Add(rows.Length > 0 ? Convert.ToString(rows[0]["update_datetime"]) : "");
                panelListView.Items.Add(item);
            }
            panelListView.EndUpdate();
            // Selecting the first slot raises SelectedIndexChanged, so the name box starts out
            // filled from slot 1.
            panelListView.Items[0].Selected = true;
        }

        private void panelListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (panelListView.SelectedItems.Count == 0) return;
            ListViewItem item = panelListView.SelectedItems[0];
            // An empty slot clears the box, so a name from a previously selected slot is not
            // carried over.
            panelNameTextEdit.Text = (bool)item.Tag ? item.SubItems[1].Text : "";
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (panelListView.SelectedItems.Count == 0) return;
            ListViewItem item = panelListView.SelectedItems[0];
            // After Trim, a name made only of spaces counts as empty and is rejected.
            string name = Convert.ToString(panelNameTextEdit.Text).Trim();
            if (name == "")
            {
                AppUtils.ShowErrorMessage(Constant.GRAPH_MSG_EMPTY_PANELTITLE);
                return;
            }
            // 登録済みのパネルは上書き確認
            if ((bool)item.Tag && AppUtils.ShowMessageYesNo(Constant.GRAPH_LIST_MSG_CONFIRM_OVERWRITE, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }
            // The result properties are set only on this path; declining the overwrite returns
            // earlier and leaves ChoiceResult at "NG".
            PanelID = int.Parse(item.Text);
            PanelName = name;
            InputResult = name;
            ChoiceResult = "OK";
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            ChoiceResult = "NG";
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
