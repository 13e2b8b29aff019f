/*
 * Holds the settings of one dashboard sheet: name, order, panel count, title, timestamp, board
 * size, background and display flags. Every property except the three Change...Flg ones stores its
 * value through Set, which raises PropertyChanged only when the value really changes, so bound
 * tabs refresh on each assignment. Clone gives a shallow copy with no listeners attached.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// ダッシュボード（シート）情報 (dashboard_data)。タブのバインドのため変更を通知する。
    /// </summary>
    public class DashboardData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private int _id, _displayIndex, _panelCount, _boardWidth, _boardHeight;
        private string _name, _boardTitle, _timestampText;
        private Size _titleSize;
        private Font _titleFont, _timestampFont;
        private Color _titleColor, _timestampColor, _backColor;
        private Point _timestampLocation;
        private Image _backImage;
        private bool _meshFlg, _titleVisibleFlg, _timestampVisibleFlg;

        /// <summary>
        /// The static Equals handles null fields. Font, Image and the value types are compared with
        /// their own Equals, so assigning an equal value raises no event. CallerMemberName fills
        /// name with the calling property's name, for example "Name" for the Name setter.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        // シートID
        public int Id { get => _id; set => Set(ref _id, value); }
        // シート名（タブ名）
        public string Name { get => _name; set => Set(ref _name, value); }
        // 表示順（1～）
        public int DisplayIndex { get => _displayIndex; set => Set(ref _displayIndex, value); }
        public int PanelCount { get => _panelCount; set => Set(ref _panelCount, value); }

        // ボードタイトル
        public string BoardTitle { get => _boardTitle; set => Set(ref _boardTitle, value); }
        public Size TitleSize { get => _titleSize; set => Set(ref _titleSize, value); }
        public Font TitleFont { get => _titleFont; set => Set(ref _titleFont, value); }
        public Color TitleColor { get => _titleColor; set => Set(ref _titleColor, value); }
        /// <summary>
        /// This and the other Change...Flg properties are plain auto-properties, so setting them
        /// notifies no binding.
        /// </summary>
        public bool ChangeTitleColorFlg { get; set; }

        // タイムスタンプ
        public string TimestampText { get => _timestampText; set => Set(ref _timestampText, value); }
        public Point TimestampLocation { get => _timestampLocation; set => Set(ref _timestampLocation, value); }
        public Font TimestampFont { get => _timestampFont; set => Set(ref _timestampFont, value); }
        public Color TimestampColor { get => _timestampColor; set => Set(ref _timestampColor, value); }
        public bool ChangeTimeStampColorFlg { get; set; }

        // ボード
        public int BoardWidth { get => _boardWidth; set => Set(ref _boardWidth, value); }
        public int BoardHeight { get => _boardHeight; set => Set(ref _boardHeight, value); }
        public Color BackColor { get => _backColor; set => Set(ref _backColor, value); }
        public bool ChangeBackColorFlg { get; set; }
        public Image BackImage { get => _backImage; set => Set(ref _backImage, value); }

        // 表示フラグ
        public bool MeshFlg { get => _meshFlg; set => Set(ref _meshFlg, value); }
        public bool TitleVisibleFlg { get => _titleVisibleFlg; set => Set(ref _titleVisibleFlg, value); }
        public bool TimestampVisibleFlg { get => _timestampVisibleFlg; set => Set(ref _timestampVisibleFlg, value); }

        /// <summary>
        /// 複製（背景画像は参照のまま。呼び出し側で複製する）
        /// </summary>
        public DashboardData Clone()
        {
            // MemberwiseClone copies field references, so the clone shares the same Font and Image
            // objects as the original. Disposing one of them through either copy affects both.
            var clone = (DashboardData)MemberwiseClone();
            // The event field is copied along with the others, so clearing it keeps the original's
            // subscribers from hearing changes made to the clone.
            clone.PropertyChanged = null;
            return clone;
        }
    }
}
