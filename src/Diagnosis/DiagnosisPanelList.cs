/*
 * Shows every row of panel_data in a details list, ordered by id, and lets the user delete the
 * selected one. The constructor builds the controls, labels the four columns and loads the list. A
 * confirmed delete removes that id from four tables inside one transaction and then reloads the
 * list, so after a commit the view matches what the database holds.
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
    /// 登録済み診断パネル一覧ダイアログ（一覧表示と削除）
    /// </summary>
    public partial class DiagnosisPanelList : XtraForm
    {
        private ListView panelListView;
        private SimpleButton deleteButton;
        private SimpleButton closeButton;

        public DiagnosisPanelList()
        {
            InitializeComponent();
            Text = ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_LIST_TITLE_TEXT;
            panelListView.Columns.Add("No.", 50);
            panelListView.Columns.Add(Constant.GRAPH_LIST_COLUMN_NAME, 260);
            panelListView.Columns.Add("Type", 50);
            panelListView.Columns.Add(Constant.GRAPH_LIST_COLUMN_DATE, 150);
            deleteButton.Text = Constant.GRAPH_LIST_BUTTON_DELETE;
            closeButton.Text = Constant.GRAPH_LIST_BUTTON_CLOSE;
            LoadPanelList();
        }

        private void InitializeComponent()
        {
            this.panelListView = new ListView();
            this.deleteButton = new SimpleButton();
            this.closeButton = new SimpleButton();
            this.SuspendLayout();
            this.panelListView.Location = new Point(12, 12);
            this.panelListView.Size = new Size(530, 320);
            this.panelListView.View = View.Details;
            this.panelListView.FullRowSelect = true;
            this.panelListView.MultiSelect = false;
            this.panelListView.HideSelection = false;
            this.deleteButton.Location = new Point(350, 344);
            this.deleteButton.Size = new Size(90, 26);
            this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
            this.closeButton.Location = new Point(452, 344);
            this.closeButton.Size = new Size(90, 26);
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.ClientSize = new Size(554, 382);
            this.Controls.AddRange(new Control[] { this.panelListView, this.deleteButton, this.closeButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "DiagnosisPanelList";
            this.ResumeLayout(false);
        }

        private void LoadPanelList()
        {
            panelListView.Items.Clear();
            // The SELECT column order matches the four ListView columns; the id text in the first
            // column is what deleteButton_Click later parses back into the key.
            DataTable dt = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT id, title, type, update_datetime FROM panel_data ORDER BY id");
            // A null table means the query failed: the list stays empty and the delete button
            // keeps its current Enabled state.
            if (dt == null)
            {
                AppUtils.ShowErrorMessage(Constant.GRAPH_LIST_MSG_FAIL_LOAD);
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                ListViewItem item = new ListViewItem(Convert.ToString(row["id"]));
                item.SubItems.Add(Convert.ToString(row["title"]));
                item.SubItems.Add(Convert.ToString(row["type"]));
                item.SubItems.Add(Convert.ToString(row["update_datetime"]));
                panelListView.Items.Add(item);
            }
            // With no rows the delete button is disabled, so a click always has an existing entry
            // to act on.
            deleteButton.Enabled = panelListView.Items.Count > 0;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (panelListView.SelectedItems.Count == 0) return;
            // Button2 makes No the default answer, so pressing Enter on the prompt does not
            // delete.
            if (AppUtils.ShowMessageYesNo(Constant.GRAPH_LIST_MSG_CONFIRM_DELETE, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            int id = int.Parse(panelListView.SelectedItems[0].Text);
            SQLiteDBAccess db = SQLiteDBAccess.DiagnosisSettingInstance;
            bool ok = db.TransactionStart();
            foreach (string table in new[] { "panel_data", "panel_data_worst_ranking", "panel_data_ranking", "panel_data_boxplot" })
            {
                // The && short-circuits, so once any step fails the remaining DELETEs are skipped
                // and ok stays false. A table with no matching row still returns a count of zero
                // or more, which counts as success.
                ok = ok && db.ExecuteNonQuery("DELETE FROM " + table + " WHERE id = ?", id) >= 0;
            }
            if (ok && db.Commit())
            {
                LoadPanelList();
                return;
            }
            // Reached when the transaction did not start, a DELETE failed or the commit failed;
            // the list is not reloaded, so it still shows the pre-delete rows.
            db.RollBack();
            AppUtils.ShowErrorMessage(Constant.GRAPH_LIST_MSG_FAIL_DELETE);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
