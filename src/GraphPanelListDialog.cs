/*
 * Shows a fixed list of 300 numbered panel slots backed by the settings database, and lets the
 * user open, save into or delete slots depending on the mode passed in. Load sets the button text,
 * then queues loadSub, which first fills _panelList from the panel_data and panel_point tables and
 * then binds a 300-row table to the grid. The OK button and a double click both dispatch on _mode
 * to Open, Save or Delete. _panelList is shared by Open, Delete and the cell-draw handler, so it
 * must be filled before the grid is bound. GraphData is both the result of Open and the input of
 * Save.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using EdgeApp.Common;
using EdgeApp.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace EdgeApp
{
    /// <summary>
    /// グラフパネル一覧ダイアログ
    /// </summary>
    public partial class GraphPanelListDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Selects the OK button caption, whether several rows can be selected, and which of Open,
        /// Save or Delete runs on OK or double click.
        /// </summary>
        public enum Mode
        {
            OPEN,
            SAVE,
            DELETE,
        };
        /// <summary>
        /// With the parameterless constructor this stays at its default, OPEN, and _viewModel stays
        /// null, so Save and Delete need the two-argument constructor.
        /// </summary>
        private Mode _mode;
        private GraphViewModel _viewModel;
        /// <summary>
        /// In OPEN mode Open sets this to the chosen panel; in SAVE mode it must be set before Save
        /// runs, because Save reads its GraphName and then writes PanelId and PanelName back into
        /// it.
        /// </summary>
        public PanelData GraphData { get; set; }
        /// <summary>
        /// Delete appends the grid row handles of deleted rows, and Save drops the entry equal to
        /// the slot number minus one, so the two match while row handle i shows No. i+1.
        /// </summary>
        public List<int> DeleteId { get; set; }

        /// <summary>
        /// CreateData always makes exactly this many rows, numbered 1 to 300; records with an id
        /// above 300 get no row.
        /// </summary>
        private const int MAX_PANEL_COUNT = 300;
        private const int MAX_TITLE_LENGTH = 32;
        /// <summary>
        /// Name of the slot-number column, used both to build the table and to read the slot number
        /// back from the focused or selected row.
        /// </summary>
        private const string COLUMN_NO = "No.";
        private const string DEFAULT_PANEL_NAME = "Panel";
        private const string DEFAULT_PALETTE_NAME = "ecoServer";

        /// <summary>
        /// Both raw query results are replaced on every setPanelList call and may be null when a
        /// query returns nothing.
        /// </summary>
        private DataTable _panelDataTable;
        private DataTable _pointDataTable;
        /// <summary>
        /// Rebuilt by setPanelList; if parsing throws, it keeps only the panels added before the
        /// failing row.
        /// </summary>
        private List<PanelData> _panelList;
        /// <summary>
        /// InitializeText must follow InitializeComponent because it writes to the buttons the
        /// designer creates.
        /// </summary>
        public GraphPanelListDialog()
        {
            InitializeComponent();
            InitializeText();
            _panelList = new List<PanelData>();
        }
        /// <summary>
        /// The view model is required because Save and Delete write to and delete from the database
        /// through it.
        /// </summary>
        public GraphPanelListDialog(Mode mode, GraphViewModel viewModel)
            : this()
        {
            if(viewModel == null)
            {
                throw new ArgumentNullException();
            }
            _mode = mode;
            _viewModel = viewModel;
        }

        /// <summary>
        /// Only prepares captions and selection mode here; the database reads are queued with
        /// BeginInvoke, so they run after Load returns and the dialog can appear first.
        /// </summary>
        private void GraphPanelListDialog_Load(object sender, EventArgs e)
        {
            // モード
            if (_mode == Mode.OPEN)
            {
                okButton.Text = Constant.GRAPH_LIST_BUTTON_OPEN;
            }
            else if (_mode == Mode.SAVE)
            {
                okButton.Text = Constant.GRAPH_LIST_BUTTON_SAVE;
            }
            else
            {
                okButton.Text = Constant.GRAPH_LIST_BUTTON_DELETE;
                // Delete mode alone allows multi-select, so GetSelectedRows in Delete can return
                // several row handles.
                graphPanelListGridView.OptionsSelection.MultiSelect = true;
            }

            // 表示遅延
            BeginInvoke(new MethodInvoker(() => loadSub()));
        }

        /// <summary>
        /// setPanelList must run before the DataSource is set, because the grid's cell-draw handler
        /// reads _panelList to pick each row's icon. The Console lines print elapsed milliseconds
        /// at each stage.
        /// </summary>
        private void loadSub()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            setPanelList(); //パネル情報読込

            Console.WriteLine(string.Format("1:{0}ms", sw.ElapsedMilliseconds));

            graphPanelListGridControl.DataSource = CreateData(); //グリッドにセット

            Console.WriteLine(string.Format("2:{0}ms", sw.ElapsedMilliseconds));

            // Focusing the first visible row gives Open, Save and Delete a focused row to read,
            // even if the user clicks OK without selecting anything.
            graphPanelListGridView.FocusedRowHandle = graphPanelListGridView.GetVisibleRowHandle(0);

            Console.WriteLine(string.Format("3:{0}ms", sw.ElapsedMilliseconds));

            //日付列の表示フォーマットを調整
            DevExpress.XtraEditors.Repository.RepositoryItemDateEdit itemDateEdit =
                new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            // Mask "G" is the general date and long time pattern; with UseMaskAsDisplayFormat the
            // date column shows values in that form. The column lookup by name only works after
            // CreateData has added it.
            itemDateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            itemDateEdit.Mask.EditMask = "G";
            itemDateEdit.Mask.UseMaskAsDisplayFormat = true;
            graphPanelListGridControl.RepositoryItems.Add(itemDateEdit);
            graphPanelListGridView.Columns[Constant.GRAPH_LIST_COLUMN_DATE].ColumnEdit = itemDateEdit;
            // Best fit runs first and then the No. column is set to 50, so the fixed width is not
            // replaced by the fitted one.
            graphPanelListGridView.BestFitColumns();
            //列「No.」の幅を調整
            graphPanelListGridView.Columns[0].Width = 50;
        }
        /// <summary>
        /// A left double click runs the same action as the OK button for the current mode.
        /// </summary>
        private void graphPanelListGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                if (_mode == Mode.OPEN)
                {
                    Open();
                }
                else if (_mode == Mode.SAVE)
                {
                    Save();
                }
                else
                {
                    Delete();
                }
            }
        }

        // OKボタン
        private void okButton_Click(object sender, EventArgs e)
        {
            if (_mode == Mode.OPEN)
            {
                Open();
            }
            else if (_mode == Mode.SAVE)
            {
                Save();
            }
            else
            {
                Delete();
            }
        }

        // 閉じるボタン
        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Builds the grid table by walking slots 1 to 300 alongside the records, filling a slot
        /// when the next record's id equals it. The walk needs records in ascending id order: for
        /// ids 2 and 5, slot 1 is empty, slot 2 is filled, slots 3 and 4 are empty, slot 5 is
        /// filled and slots 6 to 300 are empty. A record whose id is lower than the slot it is
        /// compared against never matches again.
        /// </summary>
        private DataTable CreateData()
        {
            DataTable table = new DataTable();
            // Column order matters: rows are filled by index 0 to 2, and loadSub sets the width of
            // Columns[0].
            table.Columns.Add(COLUMN_NO, Type.GetType("System.Int32"));
            table.Columns.Add(Constant.GRAPH_LIST_COLUMN_NAME, Type.GetType("System.String"));
            table.Columns.Add(Constant.GRAPH_LIST_COLUMN_DATE, Type.GetType("System.DateTime"));
            DataTable records = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT
                                                     id
                                                    ,panel_name
                                                    ,update_datetime
                                                    ,graph_title
                                                    ,graph_title_visible
                                                    ,graph_name
                                                    ,graph_type
                                                    ,axis_x
                                                    ,axis_y
                                                    ,display_interval
                                                    ,from_date1
                                                    ,to_date1
                                                    ,from_date2
                                                    ,to_date2
                                                    ,from_date3
                                                    ,to_date3
                                                    ,exist_date1
                                                    ,exist_date2
                                                    ,exist_date3
                                                    ,agg_year_start
                                                    ,agg_year_end
                                                    ,agg_month_start
                                                    ,agg_month_end
                                                    ,agg_day_start
                                                    ,agg_day_end
                                                    ,histogram_division
                                                    ,legend_position
                                                    ,legend_visible
                                                    ,extraction_dayofweeks
                                                    ,color_pallete_index
                                                    ,color_pallete_name
                                            FROM  panel_data"
                                                );
            // With no query result every slot is empty. The null date becomes DBNull in the table,
            // which is how Open, Save and Delete recognise an empty slot.
            if (records == null)
            {
                for (int i = 0; i < MAX_PANEL_COUNT; i++)
                {
                    table.Rows.Add(i + 1, Constant.GRAPH_LIST_DATA_EMPTY, null);
                }
            }
            else
            {
                int matchIndex = 0;
                int record = records.Rows.Count;
                for (int i = 0; i < MAX_PANEL_COUNT; i++)
                {
                    if (matchIndex < record)
                    {
                        // Only the record at matchIndex is compared, so matchIndex moves forward
                        // only when a slot is filled.
                        if (i + 1 == Convert.ToInt32(records.Rows[matchIndex]["id"]))
                        {
                            DataRow dr = table.NewRow(); //新しい行を作る。
                            dr[0] = i + 1; 
                            dr[1] = records.Rows[matchIndex]["panel_name"];
                            dr[2] = records.Rows[matchIndex]["update_datetime"];
                            table.Rows.Add(dr); 
                            matchIndex++;
                        }
                        else
                        {
                            table.Rows.Add(i + 1, Constant.GRAPH_LIST_DATA_EMPTY, null);
                        }
                    }
                    else
                    {
                        table.Rows.Add(i + 1, Constant.GRAPH_LIST_DATA_EMPTY, null);
                    }
                }
            }
            return table;
        }
        /// <summary>
        /// Rebuilds _panelList from both tables, attaching to each panel every panel_point row
        /// whose panel_data_id equals its id. Each panel scans the whole point table, so work grows
        /// with panels times points. Nothing is added when either query returns null.
        /// </summary>
        private void setPanelList()
        {
            _panelList.Clear();
            Stopwatch sw = new Stopwatch();
            sw.Start();

            _panelDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT
                                                     id
                                                    ,panel_name
                                                    ,update_datetime
                                                    ,graph_title
                                                    ,graph_title_visible
                                                    ,graph_name
                                                    ,graph_type
                                                    ,axis_x
                                                    ,axis_y
                                                    ,display_interval
                                                    ,from_date1
                                                    ,to_date1
                                                    ,from_date2
                                                    ,to_date2
                                                    ,from_date3
                                                    ,to_date3
                                                    ,exist_date1
                                                    ,exist_date2
                                                    ,exist_date3
                                                    ,agg_year_start
                                                    ,agg_year_end
                                                    ,agg_month_start
                                                    ,agg_month_end
                                                    ,agg_day_start
                                                    ,agg_day_end
                                                    ,histogram_division
                                                    ,legend_position
                                                    ,legend_visible
                                                    ,extraction_dayofweeks
                                                    ,color_pallete_index
                                                    ,color_pallete_name
                                            FROM  panel_data"
                                                );

            _pointDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                @"SELECT
                                                     panel_data_id
                                                    ,point_id
                                                    ,low_system_id
                                                    ,name
                                                    ,graph_type
                                                    ,graph_color_rgb
                                                    ,graph_pattern
                                                    ,axis
                                            FROM panel_point"
                                                );
            // Any bad value in a row, such as a null or unparsable date, a non-numeric id or a
            // null day-of-week string, jumps to the catch, shows the load-failure message and
            // stops with a partial list.
            try
            {
                if (_panelDataTable != null && _pointDataTable != null)
                {
                    foreach (DataRow row in _panelDataTable.Rows)
                    {
                        PanelData panelData = new PanelData();
                        panelData.PanelId = Convert.ToInt32(row["id"]);
                        panelData.PanelName = row.Field<string>("panel_name");
                        // Dates are stored as text and parsed with the current culture; a null
                        // text throws and is caught below.
                        panelData.UpdateDateTime = DateTime.Parse(row.Field<string>("update_datetime"));
                        panelData.GraphTitle = row.Field<string>("graph_title");
                        // A null flag counts as true; the same default applies to the exist_date
                        // and legend_visible flags.
                        panelData.GraphTitleVisible = row.Field<bool?>("graph_title_visible") ?? true;
                        panelData.GraphName = row.Field<string>("graph_name");
                        // Enum.ToObject does not reject numbers that have no enum member, so any
                        // stored integer is kept as is.
                        panelData.Graph = (PanelData.GraphType)Enum.ToObject(typeof(PanelData.GraphType), Convert.ToInt32(row["graph_type"]));
                        panelData.AxisX = (PanelData.Axis)Enum.ToObject(typeof(PanelData.Axis), Convert.ToInt32(row["axis_x"])); 
                        panelData.AxisY = (PanelData.Axis)Enum.ToObject(typeof(PanelData.Axis), Convert.ToInt32(row["axis_y"])); 
                        panelData.DisplayInterval = (PanelData.Interval)Enum.ToObject(typeof(PanelData.Interval), Convert.ToInt32(row["display_interval"])); 
                        panelData.FromDate1 = DateTime.Parse(row.Field<string>("from_date1"));
                        panelData.ToDate1 = DateTime.Parse(row.Field<string>("to_date1")); 
                        panelData.FromDate2 = DateTime.Parse(row.Field<string>("from_date2")); 
                        panelData.ToDate2 = DateTime.Parse(row.Field<string>("to_date2")); 
                        panelData.FromDate3 = DateTime.Parse(row.Field<string>("from_date3")); 
                        panelData.ToDate3 = DateTime.Parse(row.Field<string>("to_date3")); 
                        panelData.ExistDate1 = row.Field<bool?>("exist_date1") ?? true; 
                        panelData.ExistDate2 = row.Field<bool?>("exist_date2") ?? true;
                        panelData.ExistDate3 = row.Field<bool?>("exist_date3") ?? true;
                        panelData.ColorPaletteName = row.Field<string>("color_pallete_name");
                        //棒グラフ時間単位表示開始年月日
                        //棒グラフ時間単位表示終了年月日
                        String startYear = "0001/" + row["agg_year_start"].ToString() + "/" + row["agg_month_start"].ToString()
                            + " " + row["agg_day_start"].ToString() + ":00:00";
                        String endYear = "0001/" + row["agg_year_end"].ToString() + "/" + row["agg_month_end"].ToString()
                            + " " + row["agg_day_end"].ToString() + ":00:00";
                        // The three agg columns fill the month, day and hour positions of a date
                        // in year 0001: for agg_year_start 4, agg_month_start 15 and agg_day_start
                        // 9 the text is "0001/4/15 9:00:00", which parses as 15 April, 9:00 under
                        // a year/month/day culture.
                        panelData.AggStartDate = DateTime.Parse(startYear);
                        panelData.AggEndDate = DateTime.Parse(endYear);
                        panelData.DivisionNumber = (PanelData.Division)Enum.ToObject(typeof(PanelData.Division), Convert.ToInt32(row["histogram_division"]));
                        panelData.Legend = (PanelData.LegendPosition)Enum.ToObject(typeof(PanelData.LegendPosition), Convert.ToInt32(row["legend_position"]));
                        // A true or null flag gives Default, leaving legend visibility to the
                        // chart; only false gives False.
                        if (row.Field<bool?>("legend_visible") ?? true)
                        {
                            panelData.LegendExist = DevExpress.Utils.DefaultBoolean.Default;
                        }
                        else
                        {
                            panelData.LegendExist = DevExpress.Utils.DefaultBoolean.False;
                        }
                        //抽出対象曜日設定リスト
                        String weeks = row.Field<string>("extraction_dayofweeks");
                        List<DayOfWeek> result = new List<DayOfWeek>();
                        // The text is a comma-separated list of DayOfWeek numbers, so "1,3" gives
                        // Monday and Wednesday and an empty string gives an empty list.
                        if (weeks.Length > 0)
                        {
                            string[] array = weeks.Split(',');
                            foreach (string week in array)
                            {
                                result.Add((DayOfWeek)Convert.ToInt32(week));
                            }
                        }
                        panelData.ExtractionDayOfWeekList = result;

                        //未選択のポイント情報は保存しないため、テーブルから読込んで使用する
                        for (int n = 0; n < _pointDataTable.Rows.Count; n++) //ポイント情報テーブルを回す
                        {
                            // Column 0 is panel_data_id, the id of the panel the point belongs to.
                            if (Convert.ToInt32(_pointDataTable.Rows[n][0]) == panelData.PanelId) //IDが一緒ならば
                            {
                                // The values go through ToString and int.Parse, so a null cell
                                // becomes an empty string and throws.
                                int lowSystemId = int.Parse(_pointDataTable.Rows[n]["low_system_id"].ToString());
                                int pointId = int.Parse(_pointDataTable.Rows[n]["point_id"].ToString());
                                PointInfo pointInfo = new PointInfo(lowSystemId, pointId);
                                // ポイント情報を取得
                                pointInfo.FillInfo(false);

                                PanelData.PointData pointData = new PanelData.PointData(pointInfo);
                                pointData.Graph = (PanelData.GraphType)Enum.ToObject(typeof(PanelData.GraphType), Convert.ToInt32(_pointDataTable.Rows[n]["graph_type"]));
                                pointData.Color = AppUtils.ColorWithARGB(Convert.ToInt32(_pointDataTable.Rows[n]["graph_color_rgb"]));
                                pointData.Pattern = Convert.ToInt32(_pointDataTable.Rows[n]["graph_pattern"]);
                                pointData.Axis = Convert.ToInt32(_pointDataTable.Rows[n]["axis"]);
                                // Only selected points are stored, so every loaded point is marked
                                // as selected.
                                pointData.Check = true;
                                panelData.PointList.Add(pointData);
                            }
                        }
                        _panelList.Add(panelData);
                    }
                }
            }
            catch(Exception)
            {
                AppUtils.ShowMessageOK(Constant.GRAPH_LIST_MSG_FAIL_LOAD);
                return;
            }
            // Reached only without an exception; the catch returns before the timing output.
            sw.Stop();
            Console.WriteLine(string.Format("リスト取得:{0}", sw.ElapsedMilliseconds));
        }

        /// <summary>
        /// Rejects an empty slot, then looks up the focused slot number in _panelList. The loop
        /// does not stop at a match, so with duplicate ids the last one wins; with no match
        /// GraphData keeps its earlier value while the dialog still closes with OK.
        /// </summary>
        private void Open()
        {
            if (graphPanelListGridView.GetFocusedRowCellValue(Constant.GRAPH_LIST_COLUMN_DATE) is DBNull)
            {
                AppUtils.ShowMessageOK(Constant.GRAPH_LIST_MSG_FAIL_OPEN);
                return;
            }
            foreach(PanelData panelData in _panelList)
            {
                if(panelData.PanelId == (int)graphPanelListGridView.GetFocusedRowCellValue(COLUMN_NO))
                {
                    GraphData = panelData;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// An empty slot saves directly after a name is entered; a filled slot first asks to
        /// overwrite, then deletes the old record and saves anew under the same slot number. In
        /// both paths the name dialog starts from GraphData.GraphName, and on success PanelId and
        /// PanelName are copied into GraphData and the dialog closes with OK. On failure the error
        /// is shown and the dialog stays open.
        /// </summary>
        private void Save()
        {
            //新規保存
            if (graphPanelListGridView.GetFocusedRowCellValue(Constant.GRAPH_LIST_COLUMN_DATE) is DBNull)
            {
                NameInputDialog dialog = new NameInputDialog();
                dialog.Text = Constant.GRAPH_LIST_BUTTON_SAVE;
                dialog.CaptionText = Constant.GRAPH_LIST_MSG_INPUT_NAME;
                dialog.EmptyErrorMassage = Constant.GRAPH_MSG_EMPTY_PANELTITLE;
                dialog.MaxLength = MAX_TITLE_LENGTH;
                dialog.DefaultText = GraphData.GraphName;

                if(dialog.ShowDialog() == DialogResult.OK){
                    if (_viewModel.SavePanelData(GraphData, (int)graphPanelListGridView.GetFocusedRowCellValue(COLUMN_NO), dialog.InputName, DateTime.Now))
                    {
                        GraphData.PanelId = (int)graphPanelListGridView.GetFocusedRowCellValue(COLUMN_NO);
                        GraphData.PanelName = dialog.InputName;
                        // 削除対象から除外
                        if (DeleteId != null)
                        {
                            // Matches entries equal to the slot number minus one: saving into slot
                            // 7 removes the first entry 6, so that row is no longer listed as
                            // deleted.
                            if (DeleteId.Exists(delegate (int n) { return n + 1 == (int)graphPanelListGridView.GetFocusedRowCellValue(COLUMN_NO); })){
                                DeleteId.RemoveAt(DeleteId.FindIndex(delegate (int n) { return n + 1 == (int)graphPanelListGridView.GetFocusedRowCellValue(COLUMN_NO); }));
                            }
                        }
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        AppUtils.ShowErrorMessage(Constant.GRAPH_LIST_MSG_FAIL_SAVE);
                    }
                }
            }
            //上書き保存
            else
            {
                // Button1 makes Yes the default answer for the overwrite question; this path
                // leaves DeleteId unchanged.
                if (AppUtils.ShowMessageYesNo(Constant.GRAPH_LIST_MSG_CONFIRM_OVERWRITE, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    NameInputDialog dialog = new NameInputDialog();
                    dialog.Text = Constant.GRAPH_LIST_BUTTON_SAVE;
                    dialog.CaptionText = Constant.GRAPH_LIST_MSG_INPUT_NAME;
                    dialog.EmptyErrorMassage = Constant.GRAPH_MSG_EMPTY_PANELTITLE;
                    dialog.MaxLength = MAX_TITLE_LENGTH;
                    dialog.DefaultText = GraphData.GraphName;

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The old record is deleted before the new one is saved; if the save then
                        // fails, the delete has already happened and only the error is shown.
                        if (_viewModel.DeletePanelData((int)graphPanelListGridView.GetFocusedRowCellValue(COLUMN_NO)))
                        {
                            if (_viewModel.SavePanelData(GraphData, (int)graphPanelListGridView.GetFocusedRowCellValue(COLUMN_NO), dialog.InputName, DateTime.Now))
                            {
                                GraphData.PanelId = (int)graphPanelListGridView.GetFocusedRowCellValue(COLUMN_NO);
                                GraphData.PanelName = dialog.InputName;
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                            else
                            {
                                AppUtils.ShowErrorMessage(Constant.GRAPH_LIST_MSG_FAIL_SAVE);
                            }
                        }
                        else
                        {
                            AppUtils.ShowErrorMessage(Constant.GRAPH_LIST_MSG_FAIL_SAVE);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only the focused row is checked for being empty; every selected row then goes to
        /// DeletePanelData. After confirmation the loop stops at the first failed delete, leaving
        /// earlier deletions done and the grid not reloaded. The dialog stays open afterwards.
        /// </summary>
        private void Delete()
        {
            if (graphPanelListGridView.GetFocusedRowCellValue(Constant.GRAPH_LIST_COLUMN_DATE) is DBNull)
            {
                AppUtils.ShowMessageOK(Constant.GRAPH_LIST_MSG_FAIL_OPEN);
                return;
            }
            // Row handles of the selected rows; in multi-select mode this can be several,
            // otherwise the focused row.
            int[] selectedRows = graphPanelListGridView.GetSelectedRows();

            // Button2 makes No the default answer, so pressing Enter does not delete.
            if (AppUtils.ShowMessageYesNo(Constant.GRAPH_LIST_MSG_CONFIRM_DELETE, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                foreach (int index in selectedRows)
                {
                    if (!_viewModel.DeletePanelData((int)graphPanelListGridView.GetRowCellValue(index, graphPanelListGridView.Columns[COLUMN_NO])))
                    {
                        AppUtils.ShowErrorMessage(Constant.GRAPH_LIST_MSG_FAIL_DELETE);
                        return;
                    }
                    if (DeleteId != null)
                    {
                        // An existing equal handle is removed before the Add below, so each handle
                        // appears in DeleteId at most once.
                        if (DeleteId.Exists(delegate (int n) { return n == index; }))
                        {
                            DeleteId.RemoveAt(DeleteId.FindIndex(delegate (int n) { return n == index; }));
                        }
                    }else
                    {
                        DeleteId = new List<int>();
                    }
                    DeleteId.Add(index);
                }
                // Reloads _panelList before rebinding so the cell-draw handler sees the remaining
                // panels.
                setPanelList();
                graphPanelListGridControl.DataSource = CreateData(); //グリッドにセット

                _viewModel.ChangeFileButtonEnabled();
            }
        }

        /// <summary>
        /// For the No. column only, puts the panel's graph-type icon into the cell, using the
        /// GraphType value as the index into graphImageCollection. Each panel with a lower id
        /// clears the image, and the matching one sets it, so the result depends on _panelList
        /// being in ascending id order. With panels 3 and 8: cell 8 is cleared by panel 3 and then
        /// set by panel 8; cell 5 is cleared by panel 3 and left alone by panel 8.
        /// </summary>
        private void graphPanelListGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == COLUMN_NO)
            {
                // ViewInfo is null when the cell's editor info is not a text editor, and every
                // change below is skipped then.
                DevExpress.XtraEditors.ViewInfo.TextEditViewInfo ViewInfo = (e.Cell as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo).ViewInfo as DevExpress.XtraEditors.ViewInfo.TextEditViewInfo;

                //グラフパネル情報なしの場合は画像を非表示
                if (_panelList.Count == 0 
                    && ViewInfo != null
                    && ViewInfo.ContextImage != null) {
                    ViewInfo.ContextImage = null;
                    // CalcViewInfo recalculates the cell layout so the added or removed image is
                    // reflected when drawn.
                    ViewInfo.CalcViewInfo();
                }

                foreach (PanelData panelData in _panelList)
                {
                    //IDが一致する行のみ画像を表示
                    if (panelData.PanelId == (int)e.CellValue)
                    {
                        if (ViewInfo != null)
                        {
                            ViewInfo.ContextImage = graphImageCollection.Images[(int)panelData.Graph];
                            ViewInfo.CalcViewInfo();
                        }
                    }else if (panelData.PanelId < (int)e.CellValue)
                    {
                        if(ViewInfo != null && ViewInfo.ContextImage != null)
                        {
                            ViewInfo.ContextImage = null;
                            ViewInfo.CalcViewInfo();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the designer's title and Close caption with the strings from Constant; the OK
        /// caption is set per mode in Load.
        /// </summary>
        private void InitializeText()
        {
            Text = Constant.GRAPH_LIST_TITLE;
            closeButton.Text = Constant.GRAPH_LIST_BUTTON_CLOSE;
        }
    }
}
