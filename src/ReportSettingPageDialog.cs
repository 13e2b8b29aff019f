/*
 * Shows a modal dialog with one tab per report page, where each tab lazily hosts a
 * ReportPageSettings editor bound to the matching entry of the caller's page list. The constructor
 * builds the tabs, selects the requested one and fills it, and later tab switches fill further
 * tabs on first visit. OK validates every filled tab, then recalculates each item's left-merge
 * flag before closing. Closing by any path other than OK asks the user to confirm before the form
 * goes away.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EdgeApp.Common;
using System.ComponentModel;

namespace EdgeApp
{
	/// <summary>
	/// 報表設定->　頁設定Dialog
	/// </summary>
	public class ReportSettingPageDialog : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>帳票頁アイテム</summary>
		private BindingList<ReportSetting.ReportPage> _itemSet;

		/// <summary>
		/// Owns the designer-created components, such as the behavior manager, and Dispose releases
		/// them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl4;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraTab.XtraTabControl TabControl;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage17;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage18;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage19;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage20;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraLayout.LayoutControl layoutControl6;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox6;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox12;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage35;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage36;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage37;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage38;
		private DevExpress.XtraEditors.LabelControl labelControl5;

		/// <summary>設定内容</summary>
		public ReportSetting.ReportPage Page { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReportSettingPageDialog(BindingList<ReportSetting.ReportPage> pageList, int selectedIndex)
		{
			if (pageList == null)
				throw new ArgumentNullException();

			InitializeComponent();
			InitializeText();
			// Assigned before MakeTab so that the page-changed handler already has the list if it
			// runs while tabs are added or selected.
			_itemSet = pageList;
			MakeTab();
			TabControl.SelectedTabPageIndex = selectedIndex;
			var nowTab = TabControl.SelectedTabPage;
			Page = new ReportSetting.ReportPage();
			// Called directly because selecting an index that is already current may not raise
			// SelectedPageChanged, which would leave the first tab empty; the duplicate check in
			// NewTab makes a second call harmless.
			NewTab(nowTab);
		}

		/// <summary>
		/// ロード時の処理
		/// </summary>
		private void ReportSettingPageDialog_Load(object sender, EventArgs e)
		{
			// 画面の高さが700を超える場合は700に設定
			if (Size.Height > 700)
			{
				Console.WriteLine($"size:{Size} clientSize]{ClientSize} prefferedSize:{PreferredSize} minimumSize:{MinimumSize}");
				// Clamps the height to 700 and moves the window down by half the removed height so
				// its vertical centre stays put; for example, a height of 800 gives Y + 50 and a
				// height of 700.
				MinimumSize = new System.Drawing.Size(Size.Width, 700);
				Location = new System.Drawing.Point(Location.X, Location.Y + (Size.Height - 700) / 2);
				Size = MinimumSize;
			}
		}

		/// <summary>
		/// 各コントロールのTextを国語対応する
		/// </summary>
		private void InitializeText()
		{
			okButton.Text     = Constant.REPORT_ITEMMAIN_BUTTONOK;
			cancelButton.Text = Constant.REPORT_ITEMMAIN_BUTTONCANCEL;
			Text              = Constant.REPORT_ITEMMAIN_WINDOWNAME;
		}

		/// <summary>
		///確認ボタンが押された際の処理
		/// </summary>
		/// <param name="sender">イベントの引き金</param>
		/// <param name="e">イベントデータ</param>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			if (CheckInputValue(TabControl) == true)
			{
				// DialogResult is set before Close so the FormClosing handler sees OK and skips
				// the cancel confirmation.
				DialogResult = DialogResult.OK;
				// Merge flags are recalculated only after validation passes, so a rejected OK
				// leaves the items unchanged.
				CellMergeCheck();
				Close();
			}
		}

		/// <summary>
		/// 新規Tabを作る場合
		/// </summary>
		private void NewTab(DevExpress.XtraTab.XtraTabPage nowTab)
		{
			// Each tab gets its editor only once, so edits survive switching away and back.
			if (FindPageSettingsControl(nowTab) == null)
			{
				int pageIndex = TabControl.SelectedTabPageIndex;
				// The tab index picks the list entry, so the list needs an entry for each tab the
				// user can visit, or the indexer throws.
				var pageSettings = new ReportPageSettings(_itemSet[pageIndex]);
				pageSettings.Page = _itemSet[pageIndex];
				pageSettings.Dock = DockStyle.Fill;
				nowTab.Controls.Add(pageSettings);
			}
		}

		/// <summary>
		/// Tabを作成する
		/// </summary>
		private void MakeTab()
		{
			var pageLimit = SystemSettings.Instance.ReportPageEachLimit;
			// Creates ReportPageEachLimit tabs named page1, page2 and so on, with 1-based numbers
			// in the captions.
			for (int i = 0; pageLimit > i; i++)
			{
				var newTabPage = new DevExpress.XtraTab.XtraTabPage();
				newTabPage.Name = $"page{i + 1}";
				newTabPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				newTabPage.Text = string.Format(Constant.REPORT_ITEMMAIN_PAGE, i + 1);
				newTabPage.Size = new System.Drawing.Size(1094, 576);
				TabControl.TabPages.Add(newTabPage);
			}
		}

		/// <summary>
		/// Tabを変える場合
		/// </summary>
		private void TabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			var nowTab = TabControl.SelectedTabPage;
			NewTab(nowTab);
		}

		/// <summary>
		/// 指定Tabの中のReportPageSettingsを探します
		/// </summary>
		/// <param name="tabPage">探す場所</param>
		/// <returns>ReportPageSettings</returns>
		private ReportPageSettings FindPageSettingsControl(DevExpress.XtraTab.XtraTabPage tabPage)
		{
			foreach (Control c in tabPage.Controls)
			{
				// Returns the first ReportPageSettings child, or null for a tab that has never
				// been visited.
				if (c is ReportPageSettings == true)
				{
					return c as ReportPageSettings;
				}
			}
			return null;
		}

		/// <summary>
		/// 横セルを結合する判断処理
		/// </summary>
		private void CellMergeCheck()
		{
			// Only visited tabs have an editor, so items on tabs that were never opened keep their
			// existing MergeCellsLeft values.
			foreach (DevExpress.XtraTab.XtraTabPage itab in TabControl.TabPages)
			{
				var pageSettings = FindPageSettingsControl(itab);
				if (pageSettings != null)
				{
					if (pageSettings?.CellMergeChecked == true)
					{
						MergeLeftCheck(pageSettings);
					}
					else
					{
						// With merging switched off for a page, every item on it loses its
						// left-merge flag.
						foreach (ReportSetting.ReportPage.ReportItem item in pageSettings.Page.SetItemList)
							item.MergeCellsLeft = false;
					}
				}
			}
		}

		/// <summary>
		/// 横セルを結合する処理
		/// </summary>
		/// <param name="pageSetting">対象のページのデータ</param>
		private void MergeLeftCheck(ReportPageSettings pageSetting)
		{
			// An item merges left only when it spans more than one cell and its non-empty group
			// equals the previous item's group. Single-cell items never merge but still pass their
			// group on. For example, with groups G,G,G,G and cell counts 2,2,1,2, the flags are
			// false, true, false, true.
			string oldGroupName = null;
			foreach (ReportSetting.ReportPage.ReportItem item in pageSetting.Page.SetItemList)
			{
				if (item.CellsNumber == 1)
				{
					oldGroupName = item.GroupName;
					item.MergeCellsLeft = false;
					continue;
				}

				if (item.GroupName == oldGroupName && !string.IsNullOrEmpty(item.GroupName))
				{
					item.MergeCellsLeft = true;
				}
				else
				{
					item.MergeCellsLeft = false;
				}
				oldGroupName = item.GroupName;
			}
		}

		/// <summary>
		/// 入力情報が1片でもあればPointNameとPointはNullを許さないようにするチェック
		/// </summary>
		/// <returns>チェック結果を返す</returns>
		private static bool CheckInputValue(DevExpress.XtraTab.XtraTabControl tabControl)
		{
			// Stops at the first failing page. Unvisited tabs hold no editor and are not checked.
			foreach (DevExpress.XtraTab.XtraTabPage itabPage in tabControl.TabPages)
			{
				foreach (var control in itabPage.Controls)
				{
					if (control is ReportPageSettings)
					{
						if (CheckItemInputValue((ReportPageSettings)control) == false)
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Treats an item as in use when any of group, title, point or unit is filled in, and then
		/// requires both title and point. The title is checked first, so an item missing both shows
		/// only the title message. The message carries the page number, and the method returns
		/// false at the first bad item.
		/// </summary>
		private static bool CheckItemInputValue(ReportPageSettings instance)
		{
			foreach (ReportSetting.ReportPage.ReportItem item in instance.Page.SetItemList)
			{
				if (!string.IsNullOrEmpty(item.GroupName) ||
					!string.IsNullOrEmpty(item.Title) ||
					!string.IsNullOrEmpty(item.PointIdName) ||
					!string.IsNullOrEmpty(item.Unit))
				{
					if (string.IsNullOrEmpty(item.Title) == true)
					{
						AppUtils.ShowMessageOK(string.Format(Constant.REPORT_MESSAGE_ASERT_POINTNAME_NULL, instance.Page.PageNumber));
						return false;
					}
					else if (string.IsNullOrEmpty(item.PointIdName) == true)
					{
						AppUtils.ShowMessageOK(string.Format(Constant.REPORT_MESSAGE_ASERT_POINT_NULL, instance.Page.PageNumber));
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// キャンセルボタンが押された際の処理
		/// </summary>
		/// <param name="sender">イベントの引き金</param>
		/// <param name="e">イベントデータ</param>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Close still triggers the confirmation in FormClosing, because the result here is not
			// OK.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Formが閉じる警告処理
		/// </summary>
		private void ReportSettingPageDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
				return;
			// The second button is the default, and any answer other than Yes keeps the dialog
			// open, including closes from the title bar.
			if (AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL, System.Windows.Forms.MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// メモリを解放
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the components container only on an explicit dispose, then lets the base
			// class release the form.
			if (disposing == true && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed layout: the tab control on top and the OK/Cancel panel below, nested in
		/// layout controls. It wires the Load, FormClosing, tab-change and button handlers, and the
		/// page tabs themselves are added later by MakeTab.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			repositoryItemComboBox6 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			repositoryItemComboBox12 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			TabControl = new DevExpress.XtraTab.XtraTabControl();
			panelControl2 = new DevExpress.XtraEditors.PanelControl();
			layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
			okButton = new DevExpress.XtraEditors.SimpleButton();
			cancelButton = new DevExpress.XtraEditors.SimpleButton();
			layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
			emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			labelControl18 = new DevExpress.XtraEditors.LabelControl();
			xtraTabPage17 = new DevExpress.XtraTab.XtraTabPage();
			labelControl19 = new DevExpress.XtraEditors.LabelControl();
			xtraTabPage18 = new DevExpress.XtraTab.XtraTabPage();
			labelControl20 = new DevExpress.XtraEditors.LabelControl();
			xtraTabPage19 = new DevExpress.XtraTab.XtraTabPage();
			labelControl21 = new DevExpress.XtraEditors.LabelControl();
			xtraTabPage20 = new DevExpress.XtraTab.XtraTabPage();
			labelControl22 = new DevExpress.XtraEditors.LabelControl();
			emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			behaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(components);
			labelControl1 = new DevExpress.XtraEditors.LabelControl();
			xtraTabPage35 = new DevExpress.XtraTab.XtraTabPage();
			labelControl2 = new DevExpress.XtraEditors.LabelControl();
			xtraTabPage36 = new DevExpress.XtraTab.XtraTabPage();
			labelControl3 = new DevExpress.XtraEditors.LabelControl();
			xtraTabPage37 = new DevExpress.XtraTab.XtraTabPage();
			labelControl4 = new DevExpress.XtraEditors.LabelControl();
			xtraTabPage38 = new DevExpress.XtraTab.XtraTabPage();
			labelControl5 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)repositoryItemComboBox6).BeginInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemComboBox12).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControl4).BeginInit();
			layoutControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)TabControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
			panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)layoutControl6).BeginInit();
			layoutControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)behaviorManager).BeginInit();
			SuspendLayout();
			// 
			// repositoryItemComboBox6
			// 
			repositoryItemComboBox6.AutoHeight = false;
			repositoryItemComboBox6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			repositoryItemComboBox6.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5" });
			repositoryItemComboBox6.Name = "repositoryItemComboBox6";
			// 
			// repositoryItemComboBox12
			// 
			repositoryItemComboBox12.AutoHeight = false;
			repositoryItemComboBox12.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			repositoryItemComboBox12.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5" });
			repositoryItemComboBox12.Name = "repositoryItemComboBox12";
			// 
			// layoutControl4
			// 
			layoutControl4.Controls.Add(layoutControl1);
			layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl4.Location = new System.Drawing.Point(0, 0);
			layoutControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			layoutControl4.Name = "layoutControl4";
			layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1030, 152, 650, 400);
			layoutControl4.OptionsView.UseDefaultDragAndDropRendering = false;
			layoutControl4.Root = layoutControlGroup4;
			layoutControl4.Size = new System.Drawing.Size(998, 668);
			layoutControl4.TabIndex = 13;
			layoutControl4.Text = "layoutControl4";
			// 
			// layoutControl1
			// 
			layoutControl1.Controls.Add(TabControl);
			layoutControl1.Controls.Add(panelControl2);
			layoutControl1.Location = new System.Drawing.Point(12, 12);
			layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1030, 152, 650, 400);
			layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
			layoutControl1.Root = layoutControlGroup3;
			layoutControl1.Size = new System.Drawing.Size(974, 644);
			layoutControl1.TabIndex = 13;
			layoutControl1.Text = "layoutControl1";
			// 
			// TabControl
			// 
			TabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			TabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			TabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
			TabControl.Location = new System.Drawing.Point(12, 12);
			TabControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			TabControl.Name = "TabControl";
			TabControl.Size = new System.Drawing.Size(950, 571);
			TabControl.TabIndex = 0;
			TabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(TabControl_SelectedPageChanged);
			// 
			// panelControl2
			// 
			panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl2.Controls.Add(layoutControl6);
			panelControl2.Location = new System.Drawing.Point(12, 587);
			panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			panelControl2.MaximumSize = new System.Drawing.Size(0, 45);
			panelControl2.MinimumSize = new System.Drawing.Size(0, 45);
			panelControl2.Name = "panelControl2";
			panelControl2.Size = new System.Drawing.Size(950, 45);
			panelControl2.TabIndex = 2;
			// 
			// layoutControl6
			// 
			layoutControl6.Controls.Add(okButton);
			layoutControl6.Controls.Add(cancelButton);
			layoutControl6.Dock = System.Windows.Forms.DockStyle.Right;
			layoutControl6.Location = new System.Drawing.Point(615, 0);
			layoutControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			layoutControl6.Name = "layoutControl6";
			layoutControl6.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(628, 173, 650, 400);
			layoutControl6.OptionsView.UseDefaultDragAndDropRendering = false;
			layoutControl6.Root = layoutControlGroup5;
			layoutControl6.Size = new System.Drawing.Size(335, 45);
			layoutControl6.TabIndex = 30;
			layoutControl6.Text = "layoutControl6";
			// 
			// okButton
			// 
			okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			okButton.Location = new System.Drawing.Point(12, 11);
			okButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			okButton.MaximumSize = new System.Drawing.Size(0, 22);
			okButton.MinimumSize = new System.Drawing.Size(0, 22);
			okButton.Name = "okButton";
			okButton.Size = new System.Drawing.Size(135, 22);
			okButton.StyleController = layoutControl6;
			okButton.TabIndex = 0;
			okButton.Click += new System.EventHandler(okButton_Click);
			// 
			// cancelButton
			// 
			cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			cancelButton.Location = new System.Drawing.Point(171, 11);
			cancelButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			cancelButton.MaximumSize = new System.Drawing.Size(0, 22);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new System.Drawing.Size(136, 22);
			cancelButton.StyleController = layoutControl6;
			cancelButton.TabIndex = 2;
			cancelButton.Click += new System.EventHandler(cancelButton_Click);
			// 
			// layoutControlGroup5
			// 
			layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroup5.GroupBordersVisible = false;
			layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItem12,
				emptySpaceItem3,
				emptySpaceItem4,
				emptySpaceItem5,
				layoutControlItem15});
			layoutControlGroup5.Name = "Root";
			layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroup5.Size = new System.Drawing.Size(335, 45);
			layoutControlGroup5.TextLocation = DevExpress.Utils.Locations.Default;
			layoutControlGroup5.TextVisible = false;
			// 
			// layoutControlItem12
			// 
			layoutControlItem12.Control = cancelButton;
			layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem12.Location = new System.Drawing.Point(159, 11);
			layoutControlItem12.Name = "layoutControlItem12";
			layoutControlItem12.OptionsTableLayoutItem.ColumnIndex = 1;
			layoutControlItem12.OptionsTableLayoutItem.RowIndex = 1;
			layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 12, 0, 0);
			layoutControlItem12.Size = new System.Drawing.Size(160, 22);
			layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem12.TextVisible = false;
			// 
			// emptySpaceItem3
			// 
			emptySpaceItem3.AllowHotTrack = false;
			emptySpaceItem3.Location = new System.Drawing.Point(0, 0);
			emptySpaceItem3.Name = "emptySpaceItem1";
			emptySpaceItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			emptySpaceItem3.Size = new System.Drawing.Size(319, 11);
			emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem4
			// 
			emptySpaceItem4.AllowHotTrack = false;
			emptySpaceItem4.Location = new System.Drawing.Point(0, 33);
			emptySpaceItem4.Name = "emptySpaceItem2";
			emptySpaceItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			emptySpaceItem4.Size = new System.Drawing.Size(319, 12);
			emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem5
			// 
			emptySpaceItem5.AllowHotTrack = false;
			emptySpaceItem5.BestFitWeight = 10;
			emptySpaceItem5.Location = new System.Drawing.Point(319, 0);
			emptySpaceItem5.Name = "emptySpaceItem3";
			emptySpaceItem5.Size = new System.Drawing.Size(16, 45);
			emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem15
			// 
			layoutControlItem15.Control = okButton;
			layoutControlItem15.Location = new System.Drawing.Point(0, 11);
			layoutControlItem15.Name = "layoutControlItem15";
			layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 12, 0, 0);
			layoutControlItem15.Size = new System.Drawing.Size(159, 22);
			layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem15.TextVisible = false;
			// 
			// layoutControlGroup3
			// 
			layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroup3.GroupBordersVisible = false;
			layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItem11,
				layoutControlItem14});
			layoutControlGroup3.Name = "Root";
			layoutControlGroup3.Size = new System.Drawing.Size(974, 644);
			layoutControlGroup3.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			layoutControlItem11.Control = panelControl2;
			layoutControlItem11.Location = new System.Drawing.Point(0, 575);
			layoutControlItem11.Name = "layoutControlItem11";
			layoutControlItem11.Size = new System.Drawing.Size(954, 49);
			layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem11.TextVisible = false;
			// 
			// layoutControlItem14
			// 
			layoutControlItem14.Control = TabControl;
			layoutControlItem14.Location = new System.Drawing.Point(0, 0);
			layoutControlItem14.Name = "layoutControlItem14";
			layoutControlItem14.Size = new System.Drawing.Size(954, 575);
			layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem14.TextVisible = false;
			// 
			// layoutControlGroup4
			// 
			layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroup4.GroupBordersVisible = false;
			layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItem1});
			layoutControlGroup4.Name = "Root";
			layoutControlGroup4.Size = new System.Drawing.Size(998, 668);
			layoutControlGroup4.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = layoutControl1;
			layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new System.Drawing.Size(978, 648);
			layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem1.TextVisible = false;
			// 
			// labelControl18
			// 
			labelControl18.Location = new System.Drawing.Point(0, 0);
			labelControl18.Name = "labelControl18";
			labelControl18.Size = new System.Drawing.Size(75, 14);
			labelControl18.TabIndex = 0;
			// 
			// xtraTabPage17
			// 
			xtraTabPage17.Name = "xtraTabPage17";
			xtraTabPage17.Size = new System.Drawing.Size(0, 0);
			// 
			// labelControl19
			// 
			labelControl19.Location = new System.Drawing.Point(0, 0);
			labelControl19.Name = "labelControl19";
			labelControl19.Size = new System.Drawing.Size(75, 14);
			labelControl19.TabIndex = 0;
			// 
			// xtraTabPage18
			// 
			xtraTabPage18.Name = "xtraTabPage18";
			xtraTabPage18.Size = new System.Drawing.Size(0, 0);
			// 
			// labelControl20
			// 
			labelControl20.Location = new System.Drawing.Point(0, 0);
			labelControl20.Name = "labelControl20";
			labelControl20.Size = new System.Drawing.Size(75, 14);
			labelControl20.TabIndex = 0;
			// 
			// xtraTabPage19
			// 
			xtraTabPage19.Name = "xtraTabPage19";
			xtraTabPage19.Size = new System.Drawing.Size(0, 0);
			// 
			// labelControl21
			// 
			labelControl21.Location = new System.Drawing.Point(0, 0);
			labelControl21.Name = "labelControl21";
			labelControl21.Size = new System.Drawing.Size(75, 14);
			labelControl21.TabIndex = 0;
			// 
			// xtraTabPage20
			// 
			xtraTabPage20.Name = "xtraTabPage20";
			xtraTabPage20.Size = new System.Drawing.Size(0, 0);
			// 
			// labelControl22
			// 
			labelControl22.Location = new System.Drawing.Point(471, 341);
			labelControl22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			labelControl22.Name = "labelControl22";
			labelControl22.Size = new System.Drawing.Size(0, 15);
			labelControl22.TabIndex = 1;
			// 
			// emptySpaceItem2
			// 
			emptySpaceItem2.AllowHotTrack = false;
			emptySpaceItem2.CustomizationFormText = "emptySpaceItem9";
			emptySpaceItem2.Location = new System.Drawing.Point(0, 215);
			emptySpaceItem2.MinSize = new System.Drawing.Size(104, 1);
			emptySpaceItem2.Name = "emptySpaceItem2";
			emptySpaceItem2.Size = new System.Drawing.Size(926, 317);
			emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			emptySpaceItem2.Text = "emptySpaceItem9";
			emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// labelControl1
			// 
			labelControl1.Location = new System.Drawing.Point(0, 0);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new System.Drawing.Size(75, 14);
			labelControl1.TabIndex = 0;
			// 
			// xtraTabPage35
			// 
			xtraTabPage35.Name = "xtraTabPage35";
			xtraTabPage35.Size = new System.Drawing.Size(0, 0);
			// 
			// labelControl2
			// 
			labelControl2.Location = new System.Drawing.Point(0, 0);
			labelControl2.Name = "labelControl2";
			labelControl2.Size = new System.Drawing.Size(75, 14);
			labelControl2.TabIndex = 0;
			// 
			// xtraTabPage36
			// 
			xtraTabPage36.Name = "xtraTabPage36";
			xtraTabPage36.Size = new System.Drawing.Size(0, 0);
			// 
			// labelControl3
			// 
			labelControl3.Location = new System.Drawing.Point(0, 0);
			labelControl3.Name = "labelControl3";
			labelControl3.Size = new System.Drawing.Size(75, 14);
			labelControl3.TabIndex = 0;
			// 
			// xtraTabPage37
			// 
			xtraTabPage37.Name = "xtraTabPage37";
			xtraTabPage37.Size = new System.Drawing.Size(0, 0);
			// 
			// labelControl4
			// 
			labelControl4.Location = new System.Drawing.Point(471, 341);
			labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			labelControl4.Name = "labelControl4";
			labelControl4.Size = new System.Drawing.Size(147, 15);
			labelControl4.TabIndex = 1;
			// 
			// xtraTabPage38
			// 
			xtraTabPage38.Name = "xtraTabPage38";
			xtraTabPage38.Size = new System.Drawing.Size(0, 0);
			// 
			// labelControl5
			// 
			labelControl5.Location = new System.Drawing.Point(471, 341);
			labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			labelControl5.Name = "labelControl5";
			labelControl5.Size = new System.Drawing.Size(147, 15);
			labelControl5.TabIndex = 1;
			// 
			// ReportSettingPageDialog
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(998, 668);
			Controls.Add(layoutControl4);
			Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(1000, 700);
			Name = "ReportSettingPageDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(ReportSettingPageDialog_FormClosing);
			Load += new System.EventHandler(ReportSettingPageDialog_Load);
			((System.ComponentModel.ISupportInitialize)repositoryItemComboBox6).EndInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemComboBox12).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControl4).EndInit();
			layoutControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)TabControl).EndInit();
			((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
			panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)layoutControl6).EndInit();
			layoutControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)behaviorManager).EndInit();
			ResumeLayout(false);
		}
	}
}
