namespace EdgeApp.Common {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Constant {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Constant() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EdgeApp.Common.Constant", typeof(Constant).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_CAPTION {
            get {
                return ResourceManager.GetString("ACTION_LOG_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_END {
            get {
                return ResourceManager.GetString("ACTION_LOG_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DBからNULLが返却された時のエラー メッセージの挿入 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_ERROR_READ_DB_NULL {
            get {
                return ResourceManager.GetString("ACTION_LOG_ERROR_READ_DB_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_EXPORT_CSV_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("ACTION_LOG_EXPORT_CSV_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_EXTACTION {
            get {
                return ResourceManager.GetString("ACTION_LOG_EXTACTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_FILE_DATETIME {
            get {
                return ResourceManager.GetString("ACTION_LOG_FILE_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_FILE_EVENT_CONTENT {
            get {
                return ResourceManager.GetString("ACTION_LOG_FILE_EVENT_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作業ログ.csv に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_FILE_OUTPUT {
            get {
                return ResourceManager.GetString("ACTION_LOG_FILE_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み込んだデータ内に明らかにおかしな値があります。\r\n(負値, 小数値, 0以下, 99999999など) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_INFO_1 {
            get {
                return ResourceManager.GetString("ACTION_LOG_INFO_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不足データは線形補完しています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_INFO_2 {
            get {
                return ResourceManager.GetString("ACTION_LOG_INFO_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_OUTPUT_PERIOD {
            get {
                return ResourceManager.GetString("ACTION_LOG_OUTPUT_PERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_SAVEDIALOG_CSV_FILTER {
            get {
                return ResourceManager.GetString("ACTION_LOG_SAVEDIALOG_CSV_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_SETTING {
            get {
                return ResourceManager.GetString("ACTION_LOG_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_START {
            get {
                return ResourceManager.GetString("ACTION_LOG_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_TITLE {
            get {
                return ResourceManager.GetString("ACTION_LOG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計対象のデータがありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_WARNING_FORMAT_ERROR_NOTHING {
            get {
                return ResourceManager.GetString("ACTION_LOG_WARNING_FORMAT_ERROR_NOTHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   形式が誤っているCSVデータがあります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_WARNING_FORMAT_ERROR_WRONG {
            get {
                return ResourceManager.GetString("ACTION_LOG_WARNING_FORMAT_ERROR_WRONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み込んだデータ内に取得時間の間隔にずれが見られます。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_WARNING_FORMAT_SINGHUP_ERROR {
            get {
                return ResourceManager.GetString("ACTION_LOG_WARNING_FORMAT_SINGHUP_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DBから返却された値が0なのでメッセージに出力できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ACTION_LOG_WARNING_READ_DB_NO_VALUE {
            get {
                return ResourceManager.GetString("ACTION_LOG_WARNING_READ_DB_NO_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バックアップファイルのフォーマットが異なります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AI_BACKUP_FILE_ERROR {
            get {
                return ResourceManager.GetString("AI_BACKUP_FILE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string APP_CLOSING_MESSAGE {
            get {
                return ResourceManager.GetString("APP_CLOSING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   著作権表示の文字列を検索します。
        /// </summary>
        internal static string APP_COPYRIGHT {
            get {
                return ResourceManager.GetString("APP_COPYRIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string APP_FOCED_EXIT_MESSAGE {
            get {
                return ResourceManager.GetString("APP_FOCED_EXIT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AIパック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APP_PETNAME {
            get {
                return ResourceManager.GetString("APP_PETNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AIパック (V0.9.0) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APP_PRODUCTNAME {
            get {
                return ResourceManager.GetString("APP_PRODUCTNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string APP_SUBTITLE {
            get {
                return ResourceManager.GetString("APP_SUBTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string APP_TYPENAME {
            get {
                return ResourceManager.GetString("APP_TYPENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   V0.9.0 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APP_VERSION {
            get {
                return ResourceManager.GetString("APP_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全てのDBファイルをバックアップする に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_CHECK_ALL {
            get {
                return ResourceManager.GetString("BACKUP_CHECK_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_CHECK_SETTING {
            get {
                return ResourceManager.GetString("BACKUP_CHECK_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存フォルダのバックアップの内容： に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_CONTENTS_LABEL {
            get {
                return ResourceManager.GetString("BACKUP_CONTENTS_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メッセージ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("BACKUP_DIALOG_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   連続したデータベースバックアップを行うボタン〈ボタン〉 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_EXECUTION_BUTTON {
            get {
                return ResourceManager.GetString("BACKUP_EXECUTION_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次の内容でバックアップを実行しますよろしいですか に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_EXECUTION_MESSAGE {
            get {
                return ResourceManager.GetString("BACKUP_EXECUTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バックアップに失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_FAIL_MESSAGE {
            get {
                return ResourceManager.GetString("BACKUP_FAIL_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存フォルダが存在しない If not backup files folder exists に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_NG_FOLDER {
            get {
                return ResourceManager.GetString("BACKUP_NG_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DB内にあるデータ をバックアップフォルダにある DB内にあるデータ に上書きしてもよろしいですか に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_OVERWRITE_MESSAGE {
            get {
                return ResourceManager.GetString("BACKUP_OVERWRITE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存先： に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_PATH_LABEL {
            get {
                return ResourceManager.GetString("BACKUP_PATH_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   必要な空き容量 If free space needed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_REQUIRED_FREE_SPACE {
            get {
                return ResourceManager.GetString("BACKUP_REQUIRED_FREE_SPACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リストア に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_RESTORE_CAPTION {
            get {
                return ResourceManager.GetString("BACKUP_RESTORE_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リストア に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_RESTORE_TITLE {
            get {
                return ResourceManager.GetString("BACKUP_RESTORE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存先の空き容量 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_STORAGE_FREE_SPACE {
            get {
                return ResourceManager.GetString("BACKUP_STORAGE_FREE_SPACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バックアップを行いました。\r\n * なおバックアップファイルの暗号は行っておりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_SUCCESS_MESSAGE {
            get {
                return ResourceManager.GetString("BACKUP_SUCCESS_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バックアップ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BACKUP_TITLE {
            get {
                return ResourceManager.GetString("BACKUP_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   色設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COLOR_PICK_DIALOG_GROUP_TITLE {
            get {
                return ResourceManager.GetString("COLOR_PICK_DIALOG_GROUP_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   さまざまな文字列を検索します。
        /// </summary>
        internal static string COMMON_LIST_DATA_EMPTY {
            get {
                return ResourceManager.GetString("COMMON_LIST_DATA_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カードパネル追加処理中にエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_ADD_CARD_PANEL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_ADD_CARD_PANEL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフパネル追加処理中にエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_ADD_GRAPH_PANEL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_ADD_GRAPH_PANEL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画像パネル追加処理中にエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_ADD_IMAGE_PANEL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_ADD_IMAGE_PANEL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パネル追加処理中にエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_ADD_PANEL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_ADD_PANEL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   横間隔を揃える に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_ALIGN_HORIZONTALLY_BAR_BUTTON_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_ALIGN_HORIZONTALLY_BAR_BUTTON_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パネル整列処理中にエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_ALIGN_PANEL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_ALIGN_PANEL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   上揃え に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_ALIGN_TOP_BAR_BUTTON_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_ALIGN_TOP_BAR_BUTTON_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   上下間隔を揃える に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_ALIGN_UP_AND_DOWN_BAR_BUTTON_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_ALIGN_UP_AND_DOWN_BAR_BUTTON_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   自動更新機能は有効化しておらず、新しいデータは利用できません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_AUTOUPDATE_ALERT_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_AUTOUPDATE_ALERT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景画像の取得中にメモリ不足エラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_BACKIMAGE_OUTOFMEMORY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_BACKIMAGE_OUTOFMEMORY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   下揃え に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_BOTTOM_ALIGN_BAR_BUTTON_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_BOTTOM_ALIGN_BAR_BUTTON_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダッシュボードの編集情報はすべて破棄されますがよろしいですか に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_CANCEL_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全化合物 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_ALLPOINTS_COMBOBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_ALLPOINTS_COMBOBOX_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_CANCEL_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_CANCEL_BUTTON_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カードパネル設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_CAPTION_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_CAPTION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ表示期間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_DATA_DISPLAY_PERIOD_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_DATA_DISPLAY_PERIOD_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   差分(日) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_DAY_DIFFERENCE_RADIO_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_DAY_DIFFERENCE_RADIO_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_DELETE_MENU_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_DELETE_MENU_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   期間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_DIFFERENCE_PERIOD_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_DIFFERENCE_PERIOD_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   化合物名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_MEASUREMENTPOINT_COLUMN_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_MEASUREMENTPOINT_COLUMN_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   化合物一覧 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_MEASUREMENTPOINTLIST_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_MEASUREMENTPOINTLIST_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   差分(月) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_MONTHLY_DIFFERENCE_RADIO_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_MONTHLY_DIFFERENCE_RADIO_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_NOW_DATA_PERIOD_RADIO_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_NOW_DATA_PERIOD_RADIO_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_OK_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_OK_BUTTON_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   過去 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_PAST_DATA_PERIOD_RADIO_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_PAST_DATA_PERIOD_RADIO_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時刻指定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_PERIOD_DESIGNATION_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_PERIOD_DESIGNATION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象の化合物の型式が異なります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_POINTMODEL_COMBOBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_POINTMODEL_COMBOBOX_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   化合物の区分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_POINTTYPE_COLUMN_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_POINTTYPE_COLUMN_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   化合物の単位 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_POINTUNIT_COLUMN_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_POINTUNIT_COLUMN_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   単位変換上下限値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_RANGE_GROUP_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_RANGE_GROUP_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カードパネルに 10 個以上の監視データ化合物を設定することはできません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_SERECTED_POINT_MAX_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_SERECTED_POINT_MAX_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   期間指定の日付が正しくありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_SPECIFY_PERIOD_ERROR_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_SPECIFY_PERIOD_ERROR_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象の指定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_TARGET_CAPTION_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_TARGET_CAPTION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_TARGET_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_TARGET_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   差分(時) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_TIME_DIFFERENCE_RADIO_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_TIME_DIFFERENCE_RADIO_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カードパネル設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_TITLE {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   差分(年) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_FORM_YEAR_DIFFERENCE_RADIO_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_FORM_YEAR_DIFFERENCE_RADIO_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景色の変更 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_PANEL_BAKCOLOR_CHANGE_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_PANEL_BAKCOLOR_CHANGE_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   化合物情報の表示 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_PANEL_POINT_INFO_DISPLAY_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_PANEL_POINT_INFO_DISPLAY_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   化合物情報表示フォーマット に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_PANEL_POINT_INFO_FORMAT_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_PANEL_POINT_INFO_FORMAT_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値表記フォーマット に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_PANEL_VALUE_FORMAT_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_PANEL_VALUE_FORMAT_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値表記位置 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CARD_PANEL_VALUE_POSITION_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CARD_PANEL_VALUE_POSITION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   左と右の中間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CENTER_RIGHT_AND_LEFT_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CENTER_RIGHT_AND_LEFT_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   左右中央揃え に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CENTER_VERTICALLY_ALIGNED_BAR_BUTTON_ITEM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CENTER_VERTICALLY_ALIGNED_BAR_BUTTON_ITEM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダッシュボードは表示されているパネルが全て削除されます。\r\nなおタブの追加と削除はキャンセルできませんので注意が必要です。\r\n\r\nよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CLEAR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_CLEAR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   閉じる に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CLOSE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_CLOSE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセルしてレポート画面を閉じてもよろしいですか に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CLOSE_QUESTION_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_CLOSE_QUESTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   反映 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_COLOR_REFLECT_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_COLOR_REFLECT_BUTTON_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デフォルトに戻す に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_COLOR_RESTORE_DEFOULT_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_COLOR_RESTORE_DEFOULT_BUTTON_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更する色の指定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_COLOR_TITLE_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_COLOR_TITLE_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カードパネルの作成が出来ませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CREATE_CARD_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_CREATE_CARD_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作成パネルの情報を全て破棄してもよろしいですか に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CREATE_PANEL_FORM_CANCEL_ALERT_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_CREATE_PANEL_FORM_CANCEL_ALERT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作成パネルの取得中にメモリ不足エラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CREATE_PANEL_OUTOFMEMORY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_CREATE_PANEL_OUTOFMEMORY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パネル作成 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_CREATE_PANEL_TITLE {
            get {
                return ResourceManager.GetString("DASHBOARD_CREATE_PANEL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_DELETE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_DELETE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダッシュボード削除処理中にエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_DELETE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_DELETE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択されたページはHTML出力中のため、削除できません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_DELETE_ERROR_MESSAGE_ALREADY_OPENED {
            get {
                return ResourceManager.GetString("DASHBOARD_DELETE_ERROR_MESSAGE_ALREADY_OPENED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択されたページはHTML出力の対象のため、削除できません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_DELETE_ERROR_MESSAGE_HTML_TARGET {
            get {
                return ResourceManager.GetString("DASHBOARD_DELETE_ERROR_MESSAGE_HTML_TARGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新しいページを作成中のため、操作を実行できません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_DELETE_ERROR_MESSAGE_NOT_SAVE {
            get {
                return ResourceManager.GetString("DASHBOARD_DELETE_ERROR_MESSAGE_NOT_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ページを削除します。\r\nキャンセルは出来ませんのでよろしいですか に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_DELETE_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_DELETE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダッシュボードは選択されているページ内が全て削除されます。\r\gRepageを開いているHTMLページが閉じられます。\r\nよろしいですか に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_DELETE_TAB_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_DELETE_TAB_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダッシュボード の削除 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_DELETE_WINDOW_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_DELETE_WINDOW_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示モード解除 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_DISPLAYMODE_RELEASE_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_DISPLAYMODE_RELEASE_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HTML画面の出力を正常に終了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_EXPORT_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_EXPORT_COMPLETE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HTML出力中にエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力先フォルダにアクセスできません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_EXPORT_FOLDER_ACCESS_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_EXPORT_FOLDER_ACCESS_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編集した出力設定をキャンセルしてもよろしいですか。\r\nまたダッシュボードの編集はすべて破棄されます に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_EXPORT_SETTING_CANCEL_ALERT_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_EXPORT_SETTING_CANCEL_ALERT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HTML出力設定を保存しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_EXPORT_SETTING_SAVE_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_EXPORT_SETTING_SAVE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面サイズの最適化処理中にエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_FIT_SIZE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_FIT_SIZE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダッシュボードの描画処理中にエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GET_BOOK_DATA_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_GET_BOOK_DATA_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   過去(期間指定) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_NOW_FIXED_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_NOW_FIXED_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在…24時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_NOW_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_NOW_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   過去…1～30日 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_PAST_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_PAST_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフデータ表示期間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   凡例表示 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_LEGEND_DISPLAY_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_LEGEND_DISPLAY_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフの下部 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_BOTTOM_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_BOTTOM_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフの左 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_LEFT_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_LEFT_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフの右 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_RIGHT_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_RIGHT_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   凡例位置 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフの上部 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_TOP_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_TOP_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフパネルの作成時に、使用できる化合物が２種類以上ありません。  処理を中止します。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_LIST_CREATE_ERROR_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_LIST_CREATE_ERROR_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不要な相関関係は削除し   時刻とデータの相関関係が .csv ファイル内でシーケンシャルであることを確認してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_LIST_DESCRIPTION_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_LIST_DESCRIPTION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CSV時間とデータの関係は何ですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_LIST_TITLE_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_LIST_TITLE_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A 日付 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_TITLE_DAILY {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_TITLE_DAILY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A 年月 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_TITLE_MONTHLY {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_TITLE_MONTHLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A 時間 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_TITLE_TIME {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_TITLE_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A 年 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRAPH_PANEL_TITLE_YEARLY {
            get {
                return ResourceManager.GetString("DASHBOARD_GRAPH_PANEL_TITLE_YEARLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   自動出力 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DASHBOARD_GRID_HEADER_AUTO_OUTPUT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRID_HEADER_AUTO_OUTPUT", resourceCulture);
            }
        }
    }
}
