/*
 * Builds a read-only grid showing, for each date, which low-level systems have collected state
 * data. When the form loads, the low systems listed in the settings database each become one
 * checkbox column named state_ plus the id padded to three digits. Those same names then form the
 * select list for the diagnosis database query, so query columns and table columns match by name.
 * The grid gets a data source only when both the system list and the status rows are non-empty;
 * otherwise it shows the column headers alone.
 */
using System;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using EdgeApp.Common;

namespace EdgeApp.Diagnosis
{
    public partial class DiagnosisDataCollectionStatus : DevExpress.XtraEditors.XtraForm
    { 
        public DiagnosisDataCollectionStatus()
        {
            // Controls must exist before InitializeText overwrites their designer captions.
            InitializeComponent();
            InitializeText();
        }

        /// <summary>
        /// 初期化テキスト
        /// </summary>
        private void InitializeText()
        {
            this.Text = ConstantAI.ENELOS04_CTRL_MAIN;
            this.collectedEdit.Text = " : " + ConstantAI.ENELOS04_CTRL_COLLECTED;
            this.notCollectedEdit.Text = " : " + ConstantAI.ENELOS04_CTRL_NOT_COLLECTED;
            this.closeButton.Text = ConstantAI.ENELOS04_CTRL_CLOSE_BUTTON;
        }

        /// <summary>
        /// 収集データ状況リスト設定
        /// </summary>
        private void InitCollectionData()
        {
            //表示属性
            this.collecttionDataGridView.OptionsBehavior.Editable = false; //編集可能にするかどうか
            this.collecttionDataGridView.ColumnPanelRowHeight = 35; //列ヘッダーの高さを設定
            this.collecttionDataGridView.OptionsView.ColumnAutoWidth = false; //全体画面に合わせて調整するかどうか：false
            this.collecttionDataGridView.BestFitColumns();             //各列の内容の幅に合わせて調整

            // int values, matching the int type of the state columns bound to this editor.
            this.stateRepositoryItemCheckEdit.ValueChecked = 1;
            this.stateRepositoryItemCheckEdit.ValueUnchecked = 0;
            DataTable table = new DataTable();
            //「状態データ」テーブルに「日付時間」列追加                                                          
            table.Columns.Add(new DataColumn("date_time", typeof(string)));
            //「状態データ」テーブルに「日付時間」列の設定を追加                    
            DevExpress.XtraGrid.Columns.GridColumn ctrlMain = new DevExpress.XtraGrid.Columns.GridColumn();
            ctrlMain.Caption = ConstantAI.ENELOS04_CTRL_GRIDCOLOUMN_NAME;
            ctrlMain.OptionsColumn.AllowSort = DefaultBoolean.True;
            ctrlMain.OptionsColumn.AllowEdit = false;
            ctrlMain.OptionsColumn.AllowMove = false;
            ctrlMain.VisibleIndex = 0;
            // Binding by index relies on VisibleIndex matching the DataTable column order:
            // date_time is column 0.
            ctrlMain.FieldName = table.Columns[ctrlMain.VisibleIndex].ColumnName;
            ctrlMain.Visible = true;
            ctrlMain.BestFit();
            ctrlMain.MinWidth = 100;
            ctrlMain.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.collecttionDataGridView.Columns.Add(ctrlMain);

            // Collects a leading-comma list of state column names for the SQL select clause.
            string selectColumn = "";
            //low_system_idを回す
            DataTable subsystemTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id,low_system_name
                                                                      from system_info
                                                                      order by low_system_id asc");
            // With no systems the grid keeps only the date column and no query runs.
            if (subsystemTable != null && subsystemTable.Rows.Count > 0)
            {
                for (int i = 0; i < subsystemTable.Rows.Count; i++)
                {
                    // low_system_idで状態データを格納するため、列動的生成
                    table.Columns.Add(new DataColumn(string.Format(@"state_{0}", subsystemTable.Rows[i]["low_system_id"].ToString().PadLeft(3, '0')), typeof(int)));
                    //状態データのSQLIT分
                    selectColumn = selectColumn + ',' + string.Format(@"state_{0}", subsystemTable.Rows[i]["low_system_id"].ToString().PadLeft(3, '0'));

                    //状態データを格納する列の設定
                    DevExpress.XtraGrid.Columns.GridColumn ctrl = new DevExpress.XtraGrid.Columns.GridColumn();
                    // The caption holds the id and name on separate lines, which header word wrap
                    // and HTML header drawing at the end of this method can show.
                    ctrl.Caption = subsystemTable.Rows[i]["low_system_id"].ToString() + ",\r\n" + subsystemTable.Rows[i]["low_system_name"];

                    ctrl.OptionsColumn.AllowSort = DefaultBoolean.True;
                    ctrl.OptionsColumn.AllowEdit = false;
                    ctrl.OptionsColumn.AllowMove = false;
                    ctrl.VisibleIndex = i + 1;
                    // The state column added just above is at table index i + 1, the same as this
                    // VisibleIndex.
                    ctrl.FieldName = table.Columns[ctrl.VisibleIndex].ColumnName;
                    ctrl.Visible = true;
                    ctrl.ColumnEdit = this.stateRepositoryItemCheckEdit;
                    ctrl.BestFit();
                    ctrlMain.MinWidth = 100;
                    this.collecttionDataGridView.Columns.Add(ctrl);
                }
            }
            // Substring(1) drops the leading comma: ",state_001,state_012" becomes
            // "state_001,state_012".
            if (selectColumn != "")
            {
                //状態データを取得
                string diagnosisDataQuerySql = String.Format(
                                                @"SELECT strftime('%Y/%m/%d', date_time) as date_time,
                                                  {0}
                                            FROM lowsystem_status_data 
                                            ORDER BY datetime(date_time) asc", selectColumn.Substring(1));

                // SQLite formats date_time as yyyy/mm/dd and sorts rows oldest first.
                DataTable diagnosisTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(diagnosisDataQuerySql);
                if (diagnosisTable != null && diagnosisTable.Rows.Count > 0)
                {
                    //状態データGridのData設定
                    int diagnosisRowCount = diagnosisTable.Rows.Count;
                    for (int i = 0; i < diagnosisRowCount; i++)
                    {
                        DataRow row = table.NewRow();

                        // Parses the yyyy/mm/dd text back to a date and reformats it as a short
                        // date in the current culture.
                        row["date_time"] = Convert.ToDateTime(diagnosisTable.Rows[i]["date_time"]).ToString("d");
                        // Starts at 1 to skip the date column and copies each state value by name,
                        // which works because both tables use the same state column names.
                        for (int j = 1; j < diagnosisTable.Columns.Count; j++)
                        {
                            string columnName = diagnosisTable.Columns[j].ColumnName;
                            row[columnName] = diagnosisTable.Rows[i][columnName];
                        }
                        table.Rows.Add(row);
                    }
                    // Columns is looked up by field name here, so this is the date column created
                    // first.
                    this.collecttionDataGridView.Columns["date_time"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    // Bound only when status rows exist, so an empty status table leaves the grid
                    // without data.
                    this.collecttionDataGrid.DataSource = table;
                    
                }
            }
            //Grid DrawHTML有効化
            this.collecttionDataGridView.OptionsView.AllowHtmlDrawHeaders = true;
            // Header text options apply only when UseTextOptions is true, so wrapping needs both
            // settings.
            this.collecttionDataGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.collecttionDataGridView.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
        }

        private void DiagnosisDataCollectionStatus_Load(object sender, EventArgs e)
        {
            // The grid is filled on Load rather than in the constructor, so both database queries
            // run each time the form is shown.
            InitCollectionData();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
