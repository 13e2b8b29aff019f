namespace EdgeApp.Common {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Constant {
        
        /// <summary>
        ///   常設設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FUNCTION_SETTING_SYSTEM {
            get {
                return ResourceManager.GetString("FUNCTION_SETTING_SYSTEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オプション設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FUNCTION_SETTINGGROUP {
            get {
                return ResourceManager.GetString("FUNCTION_SETTINGGROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムメンテナンス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FUNCTION_SYSTEM_MAINTENANCE {
            get {
                return ResourceManager.GetString("FUNCTION_SYSTEM_MAINTENANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FUNCTION_VERSIONINFO {
            get {
                return ResourceManager.GetString("FUNCTION_VERSIONINFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この機能は実装していません　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("GRAPH_CANCEL_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;&lt;戻る に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_BUTTON_BACK {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_BUTTON_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_BUTTON_CANCEL {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_BUTTON_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次へ&gt;&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_BUTTON_NEXT {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_BUTTON_NEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OK に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_BUTTON_OK {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_BUTTON_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ値列をまとめて分布を調べます　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_DESCRIPTION_BOX {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_DESCRIPTION_BOX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ値列をまとめて分布を調べます　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_DESCRIPTION_HISTOGRAM {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_DESCRIPTION_HISTOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不良品、不適合、クレーム等の均等にした場合の数と割合、累計割合を調べます　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_DESCRIPTION_PARETO {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_DESCRIPTION_PARETO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名称データ比較用の割合円グラフ　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_DESCRIPTION_PIE {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_DESCRIPTION_PIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不良品、不適合、クレーム等の名称と総数を調べます　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_DESCRIPTION_RANK {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_DESCRIPTION_RANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   比較用数値データ（最大２軸）を並列表示と相関を調べます　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_DESCRIPTION_SCATTER {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_DESCRIPTION_SCATTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日時データの時間差単位と数値データの時系列データを調べます　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_DESCRIPTION_TIME_SERIES {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_DESCRIPTION_TIME_SERIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すべての点 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_ITEM_ALL_POINT {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_ITEM_ALL_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時系列点の場合で、日付動作をする日　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_ITEM_COMPARISON_DATE {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_ITEM_COMPARISON_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時系列点の場合で、経過時間が同じ時間毎の点　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_ITEM_COMPARISON_POINT {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_ITEM_COMPARISON_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日単位 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_ITEM_DAY {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_ITEM_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時単位 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_ITEM_HOUR {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_ITEM_HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   候補点（サンプル） に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_ITEM_MODEL {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_ITEM_MODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   月単位 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_ITEM_MONTH {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_ITEM_MONTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   点 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_ITEM_POINT {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_ITEM_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時刻 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_ITEM_TIME {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_ITEM_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   年単位 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_ITEM_YEAR {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_ITEM_YEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   解析方法: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_ANALYSIS_METHOD {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_ANALYSIS_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X軸: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_AXIS_X {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_AXIS_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Y軸: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_AXIS_Y {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_AXIS_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   比較方法: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_COMPARISON_METHOD {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_COMPARISON_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日付の分割: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_DIVISION {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_DIVISION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ← ドラッグアンドドロップ → に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_DRAG {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_DRAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   から に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_FROM1 {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_FROM1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象間隔: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_INTERVAL {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_INTERVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ項目: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_ITEM {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_ITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ項目: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_ITEM_AXIS_X {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_ITEM_AXIS_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ位置: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_ITEM_POINT {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_ITEM_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象時間: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_PERIOD {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_PERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象期間数: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_PERIOD_NUMBER {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_PERIOD_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   範囲単位: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_RANGE {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2. データ項目制御 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_SELECTION_ITEM {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_SELECTION_ITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1. 分析方法選択 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_SELECTION_METHOD {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_SELECTION_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3. 視点設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_SELECTION_VIEWPOINT {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_SELECTION_VIEWPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象点数: に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_TARGET {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_TARGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   まで に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_LABEL_TO1 {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_LABEL_TO1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_MENU_DELETE {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_MENU_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_MENU_TYPE {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_MENU_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   操作を中断しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_MSG_CANCEL {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_MSG_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフ点、対象点数、添付最大数（調査中）の３つすべてを入力してください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_MSG_EMPTY_POINT {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_MSG_EMPTY_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフ点数と対象点数の最大数は添付最大数を取り込むため 100 にしてください。
        ///（調査中）　に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_MSG_MAX_POINT {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_MSG_MAX_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフ点数、対象点数、添付最大数の値はそれぞれ異なる値を設定してください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_MSG_SAME_POINT {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_MSG_SAME_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフ作成 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TITLE {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2. データ項目制御 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TITLE_SELECTION_ITEM {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TITLE_SELECTION_ITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1. 分析方法選択 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TITLE_SELECTION_METHOD {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TITLE_SELECTION_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3. 視点設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TITLE_SELECTION_VIEWPOINT {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TITLE_SELECTION_VIEWPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   箱型グラフ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TYPE_BOX {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TYPE_BOX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヒストグラム に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TYPE_HISTOGRAM {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TYPE_HISTOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パレート図 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TYPE_PARETO {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TYPE_PARETO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   割合比較円グラフ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TYPE_PIE {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TYPE_PIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ランキング図 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TYPE_RANK {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TYPE_RANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   散布図 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TYPE_SCATTER {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TYPE_SCATTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時系列折れ線図 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_CREATE_TYPE_TIME_SERIES {
            get {
                return ResourceManager.GetString("GRAPH_CREATE_TYPE_TIME_SERIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   平均 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_AVERAGE {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_AVERAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   階級 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_CLASS {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_CLASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   累積値 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_CUMULATIVE_VALUE {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_CUMULATIVE_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日時 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_DATETIME {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   経過日数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_DAYS_ELAPSED {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_DAYS_ELAPSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第1 四分位数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_FIRST_QUARTILE {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_FIRST_QUARTILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_MAX {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   中央値 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_MEDIAN {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_MEDIAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最小 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_MIN {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   経過月数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_MONTHS_ELAPSED {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_MONTHS_ELAPSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名称 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_NAME {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   外れ値 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_OUTLIER {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_OUTLIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   割合(％) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_PERCENTAGE {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_PERCENTAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   割合 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_RATIO {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_RATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   総計 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_SCORE {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_SCORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第3 四分位数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_THIRD_QUARTILE {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_THIRD_QUARTILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   経過時間（時間） に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_TIME_ELAPSED_HOUR {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_TIME_ELAPSED_HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   経過時間（分） に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_TIME_ELAPSED_MINUTES {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_TIME_ELAPSED_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   単位を付記 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_UNIT {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   数値 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_VALUE {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   経過年数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATA_COLUMN_YEARS_ELAPSED {
            get {
                return ResourceManager.GetString("GRAPH_DATA_COLUMN_YEARS_ELAPSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ値 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DATATAB_VALUE_COLUMN_LABEL {
            get {
                return ResourceManager.GetString("GRAPH_DATATAB_VALUE_COLUMN_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフ名称 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_EDIT_NAME {
            get {
                return ResourceManager.GetString("GRAPH_EDIT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   金 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_FRIDAY_CHECK_BOX_TEXT {
            get {
                return ResourceManager.GetString("GRAPH_FRIDAY_CHECK_BOX_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X軸 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_AXIS_FIRST {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_AXIS_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Y（左）軸 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_AXIS_SECOND {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_AXIS_SECOND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Y（右）軸 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_AXIS_THIRD {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_AXIS_THIRD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Y軸 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_AXISY_HISTOGRAM {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_AXISY_HISTOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   相関係数:${VALUE} に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_CORRELATION_COEFFICIENT {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_CORRELATION_COEFFICIENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   累積値(％) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_CUMULATIVE_VALUE {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_CUMULATIVE_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   平均値~ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_HISTOGRAM_TILDE {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_HISTOGRAM_TILDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   測定値 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_MEASURED_VALUE {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_MEASURED_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   点 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_PIECE {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_PIECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   割合 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_RATIO {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_RATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   数量 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LABEL_VOLUME {
            get {
                return ResourceManager.GetString("GRAPH_LABEL_VOLUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;&lt;&lt;戻る に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_BUTTON_CLOSE {
            get {
                return ResourceManager.GetString("GRAPH_LIST_BUTTON_CLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_BUTTON_DELETE {
            get {
                return ResourceManager.GetString("GRAPH_LIST_BUTTON_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開く に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_BUTTON_OPEN {
            get {
                return ResourceManager.GetString("GRAPH_LIST_BUTTON_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_BUTTON_SAVE {
            get {
                return ResourceManager.GetString("GRAPH_LIST_BUTTON_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新日時 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_COLUMN_DATE {
            get {
                return ResourceManager.GetString("GRAPH_LIST_COLUMN_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名称 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_COLUMN_NAME {
            get {
                return ResourceManager.GetString("GRAPH_LIST_COLUMN_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データがありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_DATA_EMPTY {
            get {
                return ResourceManager.GetString("GRAPH_LIST_DATA_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択された${PARAM}をデータベースから削除します。よろしいでしょうか。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_MSG_CONFIRM_DELETE {
            get {
                return ResourceManager.GetString("GRAPH_LIST_MSG_CONFIRM_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名称「${PARAM}」は既に存在します。　上書きしますか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_MSG_CONFIRM_OVERWRITE {
            get {
                return ResourceManager.GetString("GRAPH_LIST_MSG_CONFIRM_OVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択された${PARAM}の削除に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_MSG_FAIL_DELETE {
            get {
                return ResourceManager.GetString("GRAPH_LIST_MSG_FAIL_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ${PARAM}の読み込みに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_MSG_FAIL_LOAD {
            get {
                return ResourceManager.GetString("GRAPH_LIST_MSG_FAIL_LOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ${PARAM}の開くの動作に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_MSG_FAIL_OPEN {
            get {
                return ResourceManager.GetString("GRAPH_LIST_MSG_FAIL_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ${PARAM}の保存に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_MSG_FAIL_SAVE {
            get {
                return ResourceManager.GetString("GRAPH_LIST_MSG_FAIL_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象${PARAM}の名称を指定してください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_MSG_INPUT_NAME {
            get {
                return ResourceManager.GetString("GRAPH_LIST_MSG_INPUT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ${PARAM}は、保存時にデータが有効チェックを通過しなかったため、開くことができません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_MSG_ISVALID_POINT {
            get {
                return ResourceManager.GetString("GRAPH_LIST_MSG_ISVALID_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ${PARAM}一覧 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_TITLE {
            get {
                return ResourceManager.GetString("GRAPH_LIST_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第1軸 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_AXIS_FIRST {
            get {
                return ResourceManager.GetString("GRAPH_MENU_AXIS_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第2（左）軸 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_AXIS_SECOND {
            get {
                return ResourceManager.GetString("GRAPH_MENU_AXIS_SECOND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   軸の設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_AXIS_SETTING {
            get {
                return ResourceManager.GetString("GRAPH_MENU_AXIS_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第3（右）軸 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_AXIS_THIRD {
            get {
                return ResourceManager.GetString("GRAPH_MENU_AXIS_THIRD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   相関係数の表示 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_CORRELATION_COEFFICIENT_DISPLAY {
            get {
                return ResourceManager.GetString("GRAPH_MENU_CORRELATION_COEFFICIENT_DISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   相関係数の位置 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_CORRELATION_COEFFICIENT_POSITION {
            get {
                return ResourceManager.GetString("GRAPH_MENU_CORRELATION_COEFFICIENT_POSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   凡例の表示 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_LEGEND_DISPLAY {
            get {
                return ResourceManager.GetString("GRAPH_MENU_LEGEND_DISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   凡例の位置 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_LEGEND_POSITION {
            get {
                return ResourceManager.GetString("GRAPH_MENU_LEGEND_POSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   下 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_POSITION_BOTTOM {
            get {
                return ResourceManager.GetString("GRAPH_MENU_POSITION_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   左 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_POSITION_LEFT {
            get {
                return ResourceManager.GetString("GRAPH_MENU_POSITION_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_POSITION_MOVE {
            get {
                return ResourceManager.GetString("GRAPH_MENU_POSITION_MOVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   右 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_POSITION_RIGHT {
            get {
                return ResourceManager.GetString("GRAPH_MENU_POSITION_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   上 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_POSITION_TOP {
            get {
                return ResourceManager.GetString("GRAPH_MENU_POSITION_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフ名称の表示 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MENU_TITLE_DISPLAY {
            get {
                return ResourceManager.GetString("GRAPH_MENU_TITLE_DISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   月 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MONDAY_CHECK_BOX_TEXT {
            get {
                return ResourceManager.GetString("GRAPH_MONDAY_CHECK_BOX_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   空のグラフエリア に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MSG_EMPTY_PANELTITLE {
            get {
                return ResourceManager.GetString("GRAPH_MSG_EMPTY_PANELTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MSG_ERROR {
            get {
                return ResourceManager.GetString("GRAPH_MSG_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ項目が
        /// なにも選択されていません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MSG_ERROR_NOTHING_POINT {
            get {
                return ResourceManager.GetString("GRAPH_MSG_ERROR_NOTHING_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作成するデータ項目が
        ///割合比較円グラフで３つ以上ですので、
        ///割合比較円グラフが作成できません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MSG_ERROR_PIE {
            get {
                return ResourceManager.GetString("GRAPH_MSG_ERROR_PIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規に作成するか、作業領域にあるＥＡＰデータをキーボードからの入力して変更を確定させてください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MSG_INPUT_PANEL_NAME {
            get {
                return ResourceManager.GetString("GRAPH_MSG_INPUT_PANEL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規制ラインがグラフ点数を超えたため、グラフ点を増やすことはできません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MSG_NOT_ADD_POINT_POWER {
            get {
                return ResourceManager.GetString("GRAPH_MSG_NOT_ADD_POINT_POWER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフエリアの上限数を超えたため、グラフ点を増やすことはできませんでした に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MSG_OVER_PANEL_COUNT {
            get {
                return ResourceManager.GetString("GRAPH_MSG_OVER_PANEL_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データがないため、ヒストグラムを表示できません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MSG_ZERO_DATA_HISTOGRAM {
            get {
                return ResourceManager.GetString("GRAPH_MSG_ZERO_DATA_HISTOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ値列に数値が入力されていないか０個のため、ヒストグラムを表示できません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_MSG_ZERO_HISTOGRAM {
            get {
                return ResourceManager.GetString("GRAPH_MSG_ZERO_HISTOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テーマ変更 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_CHANGE_THEME {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_CHANGE_THEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_DAY {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   曜日 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_DAY_OF_THE_WEEK {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_DAY_OF_THE_WEEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_DELETE {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフエリア名称編集 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_EDIT_PANEL_NAME {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_EDIT_PANEL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ項目表示選択 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_GROUP_DISPLAY_ITEM {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_GROUP_DISPLAY_ITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編集 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_GROUP_EDIT {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_GROUP_EDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   期間抽出（スライサ） に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_GROUP_EXTRACTION {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_GROUP_EXTRACTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_GROUP_FILE {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_GROUP_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   経過間隔 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_GROUP_INTERVAL {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_GROUP_INTERVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象期間 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_GROUP_PERIOD {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_GROUP_PERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_HOUR {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフエリア　データ項目追加 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_ITEM_SELECTION_PANEL {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_ITEM_SELECTION_PANEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   月 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_MONTH {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_MONTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_NEW {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開く に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_OPEN {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   上書き保存 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_OVERWRITE {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_OVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   期間（終了日時） に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_PERIOD_END {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_PERIOD_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   期間（開始日時） に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_PERIOD_START {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_PERIOD_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規保存 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_SAVE {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名前を付けて保存 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_SAVE_AS {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_SAVE_AS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   年 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIBBON_YEAR {
            get {
                return ResourceManager.GetString("GRAPH_RIBBON_YEAR", resourceCulture);
            }
        }
    }
}
