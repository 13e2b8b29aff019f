/*
 * Holds the dashboard screen's bindable state: ribbon page visibility, enabled states of file and
 * layout buttons, pressed states of the panel-list buttons, display mode checks and the HTML
 * auto-export settings. Every setter goes through Set, which stores the value and raises
 * PropertyChanged with the property's name only when the value differs. The form can therefore
 * update controls by assigning properties here. Flags start false, numbers 0 and strings null,
 * except the split panel visibility, which starts as Both.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// ダッシュボード画面のリボン状態と自動出力設定（バインド用）
    /// </summary>
    public class DashboardModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool _layoutRibbonPageVisible, _displayRibbonPageVisible;
        private bool _closeButtonEnabled, _openButtonEnabled, _saveButtonEnabled, _orverwriteSaveButtonEnabled, _deleteButtonEnabled, _settingButtonEnabled, _htmlExportButtonEnabled;
        private bool _moveFrontButtonEnabled, _moveBackButtonEnabled, _sameSizeButtonEnabled, _arrangementButtonEnable, _alignHorizontallyBarButtonEnabled, _alignUpAndDownBarButtonEnabled;
        private bool _diagnosisPanelButtonDownStatus, _graphPanelButtonDownStatus, _splitContainerControlVisible;
        private bool _autoUpdateChecked, _automaticSwitchingChecked, _fullScreenChecked, _tabVisibleChecked;
        /// <summary>
        /// Initialised to Both so that, before anything is assigned, a control bound to it shows
        /// both split panels.
        /// </summary>
        private SplitPanelVisibility _splitContainerControlPanelVisible = SplitPanelVisibility.Both;
        private string _sizeChangeComboBoxEditValue, _exportFolderPath;
        private int _targetNo, _automaticSwitchingInterval;

        /// <summary>
        /// For example, setting TargetNo to 3 when it already holds 3 raises nothing, so a two-way
        /// bound control that writes back its own value does not trigger another update.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        // リボンページ
        public bool LayoutRibbonPageVisible { get => _layoutRibbonPageVisible; set => Set(ref _layoutRibbonPageVisible, value); }
        public bool DisplayRibbonPageVisible { get => _displayRibbonPageVisible; set => Set(ref _displayRibbonPageVisible, value); }

        // ファイル操作ボタン
        public bool CloseButtonEnabled { get => _closeButtonEnabled; set => Set(ref _closeButtonEnabled, value); }
        public bool OpenButtonEnabled { get => _openButtonEnabled; set => Set(ref _openButtonEnabled, value); }
        public bool SaveButtonEnabled { get => _saveButtonEnabled; set => Set(ref _saveButtonEnabled, value); }
        public bool OrverwriteSaveButtonEnabled { get => _orverwriteSaveButtonEnabled; set => Set(ref _orverwriteSaveButtonEnabled, value); }
        public bool DeleteButtonEnabled { get => _deleteButtonEnabled; set => Set(ref _deleteButtonEnabled, value); }
        public bool SettingButtonEnabled { get => _settingButtonEnabled; set => Set(ref _settingButtonEnabled, value); }
        public bool HtmlExportButtonEnabled { get => _htmlExportButtonEnabled; set => Set(ref _htmlExportButtonEnabled, value); }

        // 配置ボタン
        public bool MoveFrontButtonEnabled { get => _moveFrontButtonEnabled; set => Set(ref _moveFrontButtonEnabled, value); }
        public bool MoveBackButtonEnabled { get => _moveBackButtonEnabled; set => Set(ref _moveBackButtonEnabled, value); }
        public bool SameSizeButtonEnabled { get => _sameSizeButtonEnabled; set => Set(ref _sameSizeButtonEnabled, value); }
        public bool ArrangementButtonEnable { get => _arrangementButtonEnable; set => Set(ref _arrangementButtonEnable, value); }
        public bool AlignHorizontallyBarButtonEnabled { get => _alignHorizontallyBarButtonEnabled; set => Set(ref _alignHorizontallyBarButtonEnabled, value); }
        public bool AlignUpAndDownBarButtonEnabled { get => _alignUpAndDownBarButtonEnabled; set => Set(ref _alignUpAndDownBarButtonEnabled, value); }

        // パネル一覧
        public bool DiagnosisPanelButtonDownStatus { get => _diagnosisPanelButtonDownStatus; set => Set(ref _diagnosisPanelButtonDownStatus, value); }
        public bool GraphPanelButtonDownStatus { get => _graphPanelButtonDownStatus; set => Set(ref _graphPanelButtonDownStatus, value); }
        public bool SplitContainerControlVisible { get => _splitContainerControlVisible; set => Set(ref _splitContainerControlVisible, value); }
        public SplitPanelVisibility SplitContainerControlPanelVisible { get => _splitContainerControlPanelVisible; set => Set(ref _splitContainerControlPanelVisible, value); }

        // 表示モード
        public bool AutoUpdateChecked { get => _autoUpdateChecked; set => Set(ref _autoUpdateChecked, value); }
        public bool AutomaticSwitchingChecked { get => _automaticSwitchingChecked; set => Set(ref _automaticSwitchingChecked, value); }
        public bool FullScreenChecked { get => _fullScreenChecked; set => Set(ref _fullScreenChecked, value); }
        public bool TabVisibleChecked { get => _tabVisibleChecked; set => Set(ref _tabVisibleChecked, value); }
        public string SizeChangeComboBoxEditValue { get => _sizeChangeComboBoxEditValue; set => Set(ref _sizeChangeComboBoxEditValue, value); }

        // HTML自動出力設定
        public int TargetNo { get => _targetNo; set => Set(ref _targetNo, value); }
        public int AutomaticSwitchingInterval { get => _automaticSwitchingInterval; set => Set(ref _automaticSwitchingInterval, value); }
        public string ExportFolderPath { get => _exportFolderPath; set => Set(ref _exportFolderPath, value); }
    }
}
