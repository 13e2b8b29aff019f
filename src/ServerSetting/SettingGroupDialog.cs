/*
 * Lets the user build a tree of measurement-point groups. The left tree lists points from
 * PointTreeModel, and the right tree is bound to GroupTable, an in-memory table linked by
 * ID/PARENTID in which node_type marks a row as a group or as a point member. Loading fills both
 * trees and only then enables saving. The add, rename, delete and drag-drop handlers change
 * GroupTable through AddGroup, RenameGroup, DeleteNode and AddPoints, which return a message
 * string on a limit error and null otherwise. Saving flattens GroupTable into point_group_member
 * columns and runs SaveGroupDataTable in a OneShotTask, and the dialog closes with OK only when
 * that succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// 計測点グループ設定ダイアログ
    /// 左の計測点ツリーから右のグループツリーへドラッグしてグループに計測点を登録し、保存で point_group_member を置き換える
    /// </summary>
    public class SettingGroupDialog : XtraForm
    {
        /// <summary>
        /// These values are stored in node_type and saved unchanged: 0 marks a group row, 1 marks a
        /// point member that hangs under a group.
        /// </summary>
        private const long NODE_TYPE_GROUP = 0;
        private const long NODE_TYPE_POINT = 1;

        private readonly PointTreeModel _pointTreeModel = new PointTreeModel();
        private readonly GroupTreeModel _groupTreeModel = new GroupTreeModel();

        internal TreeList pointTreeList, groupTreeList;
        internal SimpleButton additionButton, editButton, deleteButton, saveButton, cancelButton;
        private LabelControl hintLabel;

        /// <summary>
        /// 編集中のグループデータ（PARENTID,ID,parent_node_rank,node_type,group_name,point_string,DISPNAME）
        /// </summary>
        internal DataTable GroupTable { get; private set; }

        public SettingGroupDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = Constant.SETTING_GROUP_TITLE;
            this.ClientSize = new Size(900, 600);
            this.MinimumSize = new Size(700, 450);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;

            hintLabel = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 52, Padding = new Padding(8),
                Text = Constant.SETTING_GROUP_HINT_LABEL + Environment.NewLine
                    + string.Format(Constant.SETTING_GROUP_MSG_MAX_RECORDS_REF, SettingGroupModel.GROUP_MAX_RECORDS, SettingGroupModel.IN_GROUP_MAX_RECORDS, SettingGroupModel.TREE_NODE_MAX_LEVEL) };

            pointTreeList = CreateTreeList();
            pointTreeList.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Single;
            groupTreeList = CreateTreeList();
            groupTreeList.AllowDrop = true;
            groupTreeList.DragEnter += groupTreeList_DragOver;
            groupTreeList.DragOver += groupTreeList_DragOver;
            groupTreeList.DragDrop += groupTreeList_DragDrop;

            additionButton = CreateButton(Constant.SETTING_GROUP_BUTTON_ADDITION, additionButton_Click);
            editButton = CreateButton(Constant.SETTING_GROUP_BUTTON_EDIT, editButton_Click);
            deleteButton = CreateButton(Constant.SETTING_GROUP_BUTTON_DELETE, deleteButton_Click);
            saveButton = CreateButton(Constant.SETTING_GROUP_BUTTON_SAVE, saveButton_Click);
            cancelButton = CreateButton(Constant.SETTING_GROUP_BUTTON_CANCEL, (s, e) => Close());
            saveButton.Enabled = false;

            var groupButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            groupButtons.Controls.AddRange(new Control[] { additionButton, editButton, deleteButton });
            var groupPanel = new Panel { Dock = DockStyle.Fill };
            groupPanel.Controls.Add(groupTreeList);
            groupPanel.Controls.Add(groupButtons);

            var body = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            body.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            body.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            body.Controls.Add(pointTreeList, 0, 0);
            body.Controls.Add(groupPanel, 1, 0);

            var footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            footer.Controls.AddRange(new Control[] { cancelButton, saveButton });

            this.Controls.Add(body);
            this.Controls.Add(footer);
            this.Controls.Add(hintLabel);
            this.Load += SettingGroupDialog_Load;
        }

        /// <summary>
        /// Both trees build their hierarchy from the ID and PARENTID columns, so any table bound to
        /// them must keep those names. Nodes cannot be edited in place, so every change goes
        /// through the buttons or drag-drop.
        /// </summary>
        private static TreeList CreateTreeList()
        {
            var tree = new TreeList { Dock = DockStyle.Fill, KeyFieldName = "ID", ParentFieldName = "PARENTID" };
            tree.OptionsBehavior.Editable = false;
            tree.OptionsView.ShowIndicator = false;
            tree.OptionsMenu.EnableColumnMenu = false;
            return tree;
        }

        private static SimpleButton CreateButton(string text, EventHandler handler)
        {
            var button = new SimpleButton { Text = text, AutoSize = true, MinimumSize = new Size(100, 24) };
            button.Click += handler;
            return button;
        }

        /// <summary>
        /// Save stays disabled when either load fails, so a partly read state can never replace
        /// point_group_member.
        /// </summary>
        private async void SettingGroupDialog_Load(object sender, EventArgs e)
        {
            if (!await LoadData())
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                return;
            }
            saveButton.Enabled = true;
        }

        /// <summary>
        /// 計測点ツリーとグループデータの読込
        /// </summary>
        internal async Task<bool> LoadData()
        {
            // 計測点なし（ダミー行）は読込エラーとしない
            bool pointLoaded = await _pointTreeModel.LoadPointList(false, false)
                || _pointTreeModel.DataSource.Rows[0]["DISPNAME"] as string != Constant.ERRMSG_GETDATA;
            // The point tree is bound even when loading fails, so the dummy row still shows. A
            // failed load only counts as an error when that row carries ERRMSG_GETDATA.
            pointTreeList.DataSource = _pointTreeModel.DataSource;
            ShowOnlyColumn(pointTreeList, "DISPNAME");

            bool groupLoaded = await _groupTreeModel.LoadGroupList();
            DataTable groups = _groupTreeModel.DataSource;
            // グループ未登録（ダミー行のみ）なら空のテーブルから始める
            if (!groupLoaded)
            {
                // A failed group load is accepted only when the table holds exactly one row with
                // the NOTHING_DATA_ID dummy ID. Anything else is a read error, and GroupTable is
                // left unset.
                if (groups.Rows.Count != 1 || (long)groups.Rows[0]["ID"] != GroupTreeModel.NOTHING_DATA_ID)
                {
                    return false;
                }
                // The dummy row is dropped so that it is never edited, counted against limits or
                // saved.
                groups = CreateEmptyGroupTable();
            }
            GroupTable = groups;
            groupTreeList.DataSource = GroupTable;
            ShowOnlyColumn(groupTreeList, "DISPNAME");
            // The result reflects the point tree only, because a group read error has already
            // returned false above.
            return pointLoaded;
        }

        /// <summary>
        /// Hides every column except fieldName and captions that column with POINT_NAME. If
        /// fieldName is absent, every column ends up hidden.
        /// </summary>
        private static void ShowOnlyColumn(TreeList tree, string fieldName)
        {
            foreach (var column in tree.Columns)
            {
                column.Visible = column.FieldName == fieldName;
            }
            if (tree.Columns[fieldName] != null)
            {
                tree.Columns[fieldName].Caption = Constant.POINT_NAME;
            }
        }

        /// <summary>
        /// The column names and types match the fields that FindRow, NewRow and CreateSaveTable
        /// read.
        /// </summary>
        private static DataTable CreateEmptyGroupTable()
        {
            var table = new DataTable();
            table.Columns.Add("PARENTID", typeof(long));
            table.Columns.Add("ID", typeof(long));
            table.Columns.Add("parent_node_rank", typeof(long));
            table.Columns.Add("node_type", typeof(long));
            table.Columns.Add("group_name", typeof(string));
            table.Columns.Add("point_string", typeof(string));
            table.Columns.Add("DISPNAME", typeof(string));
            return table;
        }

        #region グループデータの編集
        /// <summary>
        /// Scans the whole table and skips Deleted rows. It returns null for PARENTID 0 unless a
        /// row has ID 0, and that null is what ends the parent walks.
        /// </summary>
        private DataRow FindRow(long id)
        {
            return GroupTable.AsEnumerable().FirstOrDefault(r => r.RowState != DataRowState.Deleted && Convert.ToInt64(r["ID"]) == id);
        }

        /// <summary>
        /// Children(0) returns the root-level groups. The order follows the table, not
        /// parent_node_rank.
        /// </summary>
        private IEnumerable<DataRow> Children(long id)
        {
            return GroupTable.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted && Convert.ToInt64(r["PARENTID"]) == id);
        }

        private static bool IsGroupRow(DataRow row)
        {
            return Convert.ToInt64(row["node_type"]) == NODE_TYPE_GROUP;
        }

        /// <summary>
        /// グループの階層（ルート直下が1）
        /// </summary>
        private int GetLevel(DataRow row)
        {
            // Counts the row itself and then each ancestor until FindRow returns null. For
            // example, a group under a root group gives 2.
            int level = 0;
            for (DataRow r = row; r != null; r = FindRow(Convert.ToInt64(r["PARENTID"])))
            {
                level++;
            }
            return level;
        }

        private DataRow NewRow(long parentId, long nodeType, string groupName, string pointString, string dispName)
        {
            DataRow row = GroupTable.NewRow();
            // The new ID is the largest live ID plus 1, and an empty table gives 1. If the row
            // holding the largest ID is removed, its ID can be handed out again.
            long nextId = GroupTable.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted)
                                    .Select(r => Convert.ToInt64(r["ID"])).DefaultIfEmpty(0).Max() + 1;
            row["PARENTID"] = parentId;
            row["ID"] = nextId;
            // The rank is the current child count, which places the row after its siblings. For
            // example, if parent 5 has children 7 and 8, the new child gets rank 2.
            row["parent_node_rank"] = Children(parentId).Count();
            row["node_type"] = nodeType;
            row["group_name"] = (object)groupName ?? DBNull.Value;
            row["point_string"] = (object)pointString ?? DBNull.Value;
            row["DISPNAME"] = dispName;
            GroupTable.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// グループ追加（parentがnullならルート）
        /// </summary>
        /// <returns>null:成功、それ以外:エラーメッセージ</returns>
        internal string AddGroup(DataRow parent)
        {
            // When the focused node is a point member, the new group is created under that
            // member's parent group instead.
            if (parent != null && !IsGroupRow(parent))
            {
                parent = FindRow(Convert.ToInt64(parent["PARENTID"]));
            }
            // The group count covers every level, so GROUP_MAX_RECORDS caps the whole tree and not
            // just one parent.
            if (GroupTable.AsEnumerable().Count(r => r.RowState != DataRowState.Deleted && IsGroupRow(r)) >= SettingGroupModel.GROUP_MAX_RECORDS)
            {
                return string.Format(Constant.SETTING_GROUP_MSG_ASERT_GROUP_MAX_RECORDS, SettingGroupModel.GROUP_MAX_RECORDS);
            }
            // The parent's level must be below the maximum for the child to fit. With a maximum of
            // 3, a parent at level 3 is rejected because its child would sit at level 4.
            if (parent != null && GetLevel(parent) >= SettingGroupModel.TREE_NODE_MAX_LEVEL)
            {
                return string.Format(Constant.SETTING_GROUP_MSG_ASERT_MAX_LEVEL, SettingGroupModel.TREE_NODE_MAX_LEVEL);
            }
            // Point rows add null to the set, which never matches a default name.
            var names = new HashSet<string>(GroupTable.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted).Select(r => r["group_name"] as string));
            // Takes the lowest free number. If GROUP_DEFAULT_NAME+1 and +2 exist, the new group is
            // +3, and a gap left by a deleted +1 is filled first.
            int number = 1;
            while (names.Contains(SettingGroupModel.GROUP_DEFAULT_NAME + number)) number++;
            string name = SettingGroupModel.GROUP_DEFAULT_NAME + number;
            // Parent ID 0 puts the group at the root.
            NewRow(parent == null ? 0 : Convert.ToInt64(parent["ID"]), NODE_TYPE_GROUP, name, null, name);
            return null;
        }

        /// <summary>
        /// グループへ計測点を登録（登録済みの計測点は無視）
        /// </summary>
        /// <returns>null:成功、それ以外:エラーメッセージ</returns>
        internal string AddPoints(DataRow group, IEnumerable<PointInfo> points)
        {
            // A drop or call without a target group is ignored, and it reports no error.
            if (group == null)
            {
                return null;
            }
            if (!IsGroupRow(group))
            {
                // Dropping onto a point member adds the points to that member's group.
                group = FindRow(Convert.ToInt64(group["PARENTID"]));
                if (group == null) return null;
            }
            long groupId = Convert.ToInt64(group["ID"]);
            foreach (PointInfo point in points)
            {
                // Members are re-read on each pass, so points added earlier in the same drop count
                // toward the limit.
                var members = Children(groupId).Where(r => !IsGroupRow(r)).ToList();
                // An already registered point is skipped before the limit checks, so duplicates
                // never raise an error.
                if (members.Any(r => r["point_string"] as string == point.IdString))
                {
                    continue;
                }
                if (members.Count >= SettingGroupModel.IN_GROUP_MAX_RECORDS)
                {
                    // Returning here stops partway through the list. Points added earlier in this
                    // call stay in the table.
                    return string.Format(Constant.SETTING_GROUP_MSG_ASERT_GROUP_IN_MAX_RECORDS, SettingGroupModel.IN_GROUP_MAX_RECORDS);
                }
                // This limit counts point rows across all groups, not only the target group.
                if (GroupTable.AsEnumerable().Count(r => r.RowState != DataRowState.Deleted && !IsGroupRow(r)) >= SettingGroupModel.POINT_MAX_RECORDS)
                {
                    return string.Format(Constant.SETTING_GROUP_MSG_ASERT_POINT_MAX_RECORDS, SettingGroupModel.POINT_MAX_RECORDS);
                }
                // Member rows leave group_name empty and show the point's ToStringNoUnit text.
                NewRow(groupId, NODE_TYPE_POINT, null, point.IdString, point.ToStringNoUnit());
            }
            return null;
        }

        /// <summary>
        /// グループ名変更
        /// </summary>
        /// <returns>null:成功、それ以外:エラーメッセージ</returns>
        internal string RenameGroup(DataRow group, string name)
        {
            // A null row, a point row or a blank name is ignored without a message.
            if (group == null || !IsGroupRow(group) || string.IsNullOrWhiteSpace(name))
            {
                return null;
            }
            if (name.Length > SettingGroupModel.GROUP_NAME_MAX_LENGTH)
            {
                return string.Format(Constant.SETTING_GROUP_MSG_ASERT_NAME_MAX_LENGTH, SettingGroupModel.GROUP_NAME_MAX_LENGTH);
            }
            group["group_name"] = name;
            group["DISPNAME"] = name;
            return null;
        }

        /// <summary>
        /// ノード削除（配下のノードも削除）
        /// </summary>
        internal void DeleteNode(DataRow row)
        {
            // Deletion is depth-first, and children are materialised with ToList before removal so
            // the query does not enumerate a table that is changing. Rows.Remove detaches each row
            // entirely.
            if (row == null) return;
            foreach (DataRow child in Children(Convert.ToInt64(row["ID"])).ToList())
            {
                DeleteNode(child);
            }
            GroupTable.Rows.Remove(row);
        }

        /// <summary>
        /// 保存用テーブル（point_group_member の列）の作成
        /// </summary>
        internal DataTable CreateSaveTable()
        {
            var table = new DataTable();
            table.Columns.Add("node_id", typeof(long));
            table.Columns.Add("parent_node_id", typeof(long));
            table.Columns.Add("parent_node_rank", typeof(long));
            table.Columns.Add("node_type", typeof(long));
            table.Columns.Add("group_name", typeof(string));
            table.Columns.Add("point_string", typeof(string));
            // Rows are grouped by PARENTID in table order, and ranks are renumbered from 0 for
            // each parent. The stored parent_node_rank is ignored, so gaps left by deletions
            // close: children ranked 0 and 2 are saved as 0 and 1.
            foreach (var siblings in GroupTable.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted)
                                               .GroupBy(r => Convert.ToInt64(r["PARENTID"])))
            {
                long rank = 0;
                foreach (DataRow row in siblings)
                {
                    table.Rows.Add(Convert.ToInt64(row["ID"]), siblings.Key, rank++, Convert.ToInt64(row["node_type"]),
                        row["group_name"] as string, row["point_string"] as string);
                }
            }
            return table;
        }

        /// <summary>
        /// point_group_member へ保存
        /// </summary>
        internal async Task<bool> SaveAsync()
        {
            // Only the SUCCESS result code counts as saved. Every other code is treated as a write
            // failure.
            int result = await new OneShotTask().Start(nameof(SettingGroupDialog), SettingGroupModel.SaveGroupDataTable, CreateSaveTable());
            return result == (int)OneShotTaskResult.SUCCESS;
        }
        #endregion

        #region イベント
        private DataRow FocusedGroupRow()
        {
            TreeListNode node = groupTreeList.FocusedNode;
            // Returns null when nothing is focused, which AddGroup treats as a request for a root
            // group.
            return node == null ? null : groupTreeList.GetDataRow(node.Id);
        }

        private void additionButton_Click(object sender, EventArgs e)
        {
            ShowIfError(AddGroup(FocusedGroupRow()));
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            DataRow group = FocusedGroupRow();
            // Only group rows can be renamed, so a focused point member does nothing.
            if (group == null || !IsGroupRow(group))
            {
                return;
            }
            using (var dialog = new NameInputDialog
            {
                Text = Constant.SETTING_GROUP_TITLE,
                CaptionText = Constant.SETTING_GROUP_BUTTON_EDIT,
                EmptyErrorMassage = Constant.NAME_INPUT_DIALOG_ERROR_TEXT,
                MaxLength = SettingGroupModel.GROUP_NAME_MAX_LENGTH,
                DefaultText = group["group_name"] as string
            })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ShowIfError(RenameGroup(group, dialog.InputName));
                }
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Removes the focused node and its whole subtree without asking. If nothing is
            // focused, nothing happens.
            DeleteNode(FocusedGroupRow());
        }

        private async void saveButton_Click(object sender, EventArgs e)
        {
            // The form is disabled while the save runs, so edits or a second click cannot race it.
            this.Enabled = false;
            bool result = await SaveAsync();
            this.Enabled = true;
            if (!result)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private static void ShowIfError(string message)
        {
            if (message != null)
            {
                AppUtils.ShowMessageOK(message);
            }
        }

        /// <summary>
        /// ドラッグ中の計測点ツリーのノードを計測点情報へ（機器ノードなら配下の計測点すべて）
        /// </summary>
        private static List<PointInfo> DraggedPoints(TreeListNode node)
        {
            // A level-0 node in the point tree is expanded to its direct child nodes, and any
            // other node is taken on its own. Nodes for which CreatePointInfoWithNode returns null
            // are skipped.
            var points = new List<PointInfo>();
            if (node == null || node.TreeList == null) return points;
            IEnumerable<TreeListNode> nodes = node.Level == 0 ? node.Nodes.Cast<TreeListNode>() : new[] { node };
            foreach (TreeListNode n in nodes)
            {
                PointInfo point = PointTreeModel.CreatePointInfoWithNode(n);
                if (point != null) points.Add(point);
            }
            return points;
        }

        private void groupTreeList_DragOver(object sender, DragEventArgs e)
        {
            // This handler serves both DragEnter and DragOver. Copy is allowed only for nodes from
            // the point tree held over an existing group node, so points cannot be dropped at root
            // level.
            DXDragEventArgs args = groupTreeList.GetDXDragEventArgs(e);
            bool fromPointTree = args.Node != null && args.Node.TreeList == pointTreeList;
            e.Effect = fromPointTree && args.TargetNode != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void groupTreeList_DragDrop(object sender, DragEventArgs e)
        {
            DXDragEventArgs args = groupTreeList.GetDXDragEventArgs(e);
            // The drag conditions are checked again because a drop event can arrive without the
            // effect set earlier.
            if (args.Node == null || args.Node.TreeList != pointTreeList || args.TargetNode == null)
            {
                return;
            }
            ShowIfError(AddPoints(groupTreeList.GetDataRow(args.TargetNode.Id), DraggedPoints(args.Node)));
        }
        #endregion
    }
}
