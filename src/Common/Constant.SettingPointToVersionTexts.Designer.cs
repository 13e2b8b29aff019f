namespace EdgeApp.Common {
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列の検索などを行います。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Constant {
        
        /// <summary>
        ///   参照点の登録有無チェックのエラーメッセージを取得します。
        /// </summary>
        internal static string SETTING_POINT_MSG_WARNING_REFFERENCE_POINT_NOT_FOUND {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_REFFERENCE_POINT_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大レコードのチェックのエラーメッセージを取得します。
        /// </summary>
        internal static string SETTING_POINT_MSG_WARNING_SPCONS_MAX_ROCORDS {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_SPCONS_MAX_ROCORDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値の桁数チェックのエラーメッセージを取得します。
        /// </summary>
        internal static string SETTING_POINT_MSG_WARNING_SPCONS_POINT_UINT_MAX_LENGTH {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_SPCONS_POINT_UINT_MAX_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大関数チェックのエラーメッセージを取得します。
        /// </summary>
        internal static string SETTING_POINT_MSG_WARNING_TIMEZONE_MAX_ROCORDS {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_TIMEZONE_MAX_ROCORDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値の桁数チェックのエラーメッセージを取得します。
        /// </summary>
        internal static string SETTING_POINT_MSG_WARNING_TIMEZONE_TIMEZONE_MAX_VALUE {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_TIMEZONE_TIMEZONE_MAX_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御点Null チェックのエラーメッセージを取得します。
        /// </summary>
        internal static string SETTING_POINT_MSG_WARNING_TIMEZONEPOINT_NULL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_TIMEZONEPOINT_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御項目Null チェックのエラーメッセージを取得します。
        /// </summary>
        internal static string SETTING_POINT_MSG_WARNING_TIMEZONETYPE_NULL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_TIMEZONETYPE_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_POINT_MULTIPLIER_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MULTIPLIER_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   係数 を取得します。
        /// </summary>
        internal static string SETTING_POINT_MULTIPLIER_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MULTIPLIER_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用途 を取得します。
        /// </summary>
        internal static string SETTING_POINT_NAME_COLUMN {
            get {
                return ResourceManager.GetString("SETTING_POINT_NAME_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_POINT_OPERATION_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_OPERATION_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   加算減算 を取得します。
        /// </summary>
        internal static string SETTING_POINT_OPERATION_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_OPERATION_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_POINT_POINTID_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_POINTID_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御点ID を取得します。
        /// </summary>
        internal static string SETTING_POINT_POINTID_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_POINTID_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_POINT_POINTNAME_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_POINTNAME_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御点名 を取得します。
        /// </summary>
        internal static string SETTING_POINT_POINTNAME_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_POINTNAME_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御項目 を取得します。
        /// </summary>
        internal static string SETTING_POINT_POINTTYPE_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_POINTTYPE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_POINT_POINTUNIT_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_POINTUNIT_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   単位 を取得します。
        /// </summary>
        internal static string SETTING_POINT_POINTUNIT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_POINTUNIT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_POINT_PRODUCTIONPOINT_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_PRODUCTIONPOINT_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   生産点 を取得します。
        /// </summary>
        internal static string SETTING_POINT_PRODUCTIONPOINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_PRODUCTIONPOINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テスト を取得します。
        /// </summary>
        internal static string SETTING_POINT_RIBBON_PAGE_GROUP_TEST {
            get {
                return ResourceManager.GetString("SETTING_POINT_RIBBON_PAGE_GROUP_TEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_POINT_TIMEZONE_POINTTYPE_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_TIMEZONE_POINTTYPE_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_POINT_TIMEZONE_POINTUNIT_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_TIMEZONE_POINTUNIT_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_POINT_TIMEZONEPOINT_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_TIMEZONEPOINT_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御点ID を取得します。
        /// </summary>
        internal static string SETTING_POINT_TIMEZONEPOINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_TIMEZONEPOINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_POINT_TIMEZONETYPE_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_TIMEZONETYPE_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御項目 を取得します。
        /// </summary>
        internal static string SETTING_POINT_TIMEZONETYPE_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_TIMEZONETYPE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御項目 を取得します。
        /// </summary>
        internal static string SETTING_POINT_TYPE_COLUMN {
            get {
                return ResourceManager.GetString("SETTING_POINT_TYPE_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   単位 を取得します。
        /// </summary>
        internal static string SETTING_POINT_UNIT_COLUMN {
            get {
                return ResourceManager.GetString("SETTING_POINT_UNIT_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テスト を取得します。
        /// </summary>
        internal static string SETTING_POINTGROUP_RIBBON_PAGE_GROUP_TEST {
            get {
                return ResourceManager.GetString("SETTING_POINTGROUP_RIBBON_PAGE_GROUP_TEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除注意 を取得します。
        /// </summary>
        internal static string SETTING_REFERENCE_ERROR_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_REFERENCE_ERROR_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除注意 を取得します。
        /// </summary>
        internal static string SETTING_REFERENCE_ERROR_DELETE {
            get {
                return ResourceManager.GetString("SETTING_REFERENCE_ERROR_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヒント を取得します。
        /// </summary>
        internal static string SETTING_REFERENCE_ERROR_HINT {
            get {
                return ResourceManager.GetString("SETTING_REFERENCE_ERROR_HINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   低位系ID を取得します。
        /// </summary>
        internal static string SETTING_REFERENCE_ERROR_LOWSYSTEM_ID_COLUMN {
            get {
                return ResourceManager.GetString("SETTING_REFERENCE_ERROR_LOWSYSTEM_ID_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御点ID を取得します。
        /// </summary>
        internal static string SETTING_REFERENCE_ERROR_POINT_ID_COLUMN {
            get {
                return ResourceManager.GetString("SETTING_REFERENCE_ERROR_POINT_ID_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御点名 を取得します。
        /// </summary>
        internal static string SETTING_REFERENCE_ERROR_POINT_NAME_COLUMN {
            get {
                return ResourceManager.GetString("SETTING_REFERENCE_ERROR_POINT_NAME_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除注意 を取得します。
        /// </summary>
        internal static string SETTING_REFERENCE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SETTING_REFERENCE_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   追加 を取得します。
        /// </summary>
        internal static string SETTING_SPCONS_ADD_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_SPCONS_ADD_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時刻パターン追加 を取得します。
        /// </summary>
        internal static string SETTING_SPCONS_TITLE_ADDITION {
            get {
                return ResourceManager.GetString("SETTING_SPCONS_TITLE_ADDITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時刻パターン編集 を取得します。
        /// </summary>
        internal static string SETTING_SPCONS_TITLE_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_SPCONS_TITLE_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヒント を取得します。
        /// </summary>
        internal static string SETTING_SPCONS_TREELIST_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_SPCONS_TREELIST_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   適用 を取得します。
        /// </summary>
        internal static string SETTING_SYSTEM_APPLY {
            get {
                return ResourceManager.GetString("SETTING_SYSTEM_APPLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセル を取得します。
        /// </summary>
        internal static string SETTING_SYSTEM_CANCEL {
            get {
                return ResourceManager.GetString("SETTING_SYSTEM_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   破棄 を取得します。
        /// </summary>
        internal static string SETTING_SYSTEM_DISCARD {
            get {
                return ResourceManager.GetString("SETTING_SYSTEM_DISCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー を取得します。
        /// </summary>
        internal static string SETTING_SYSTEM_ERROR {
            get {
                return ResourceManager.GetString("SETTING_SYSTEM_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タブ を取得します。
        /// </summary>
        internal static string SETTING_THEME_CAPTION {
            get {
                return ResourceManager.GetString("SETTING_THEME_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヒント を取得します。
        /// </summary>
        internal static string SETTING_THEME_HINT {
            get {
                return ResourceManager.GetString("SETTING_THEME_HINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テーマ設定 を取得します。
        /// </summary>
        internal static string SETTING_THEME_TITLE {
            get {
                return ResourceManager.GetString("SETTING_THEME_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   追加 を取得します。
        /// </summary>
        internal static string SETTING_TIMEZONE_ADD_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_TIMEZONE_ADD_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時間帯追加 を取得します。
        /// </summary>
        internal static string SETTING_TIMEZONE_TITLE_ADDITION {
            get {
                return ResourceManager.GetString("SETTING_TIMEZONE_TITLE_ADDITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   時間帯編集 を取得します。
        /// </summary>
        internal static string SETTING_TIMEZONE_TITLE_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_TIMEZONE_TITLE_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヒント を取得します。
        /// </summary>
        internal static string SETTING_TIMEZONE_TREELIST_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_TIMEZONE_TREELIST_HINT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全て を取得します。
        /// </summary>
        internal static string SETTING_TREELIST_COMBO_ITEM_ALL {
            get {
                return ResourceManager.GetString("SETTING_TREELIST_COMBO_ITEM_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モデル を取得します。
        /// </summary>
        internal static string SETTING_TREELIST_COMBO_ITEM_MODEL {
            get {
                return ResourceManager.GetString("SETTING_TREELIST_COMBO_ITEM_MODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新後は下記項目の修正が必要になります。
        ///
        ///
        ///・データ一括更新　：　実績値・目標値・エリア実績値の系列ID
        ///・演算実行　：　演算式の置換え
        ///・スパシナリオ登録　：　制御量の更新
        ///・モデリング　：　学習モデルの再学習 を取得します。
        /// </summary>
        internal static string SETTING_UPDATE_AFTER_UPDATE_TEXT {
            get {
                return ResourceManager.GetString("SETTING_UPDATE_AFTER_UPDATE_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新する前に下記データをバックアップ取得してください。
        ///
        /// ・実績値(データ一括更新)
        /// ・目標値(データ一括更新)
        /// ・エリア実績値(データ一括更新)
        /// ・演算式(演算実行)
        /// ・スパシナリオ(スパシナリオ登録)
        /// ・学習モデル(モデリング) を取得します。
        /// </summary>
        internal static string SETTING_UPDATE_BEFORE_UPDATE_TEXT {
            get {
                return ResourceManager.GetString("SETTING_UPDATE_BEFORE_UPDATE_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   完了 を取得します。
        /// </summary>
        internal static string SETTING_UPDATE_COMPLETE_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_UPDATE_COMPLETE_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー を取得します。
        /// </summary>
        internal static string SETTING_UPDATE_COMPLETE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_UPDATE_COMPLETE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新されました。 を取得します。
        /// </summary>
        internal static string SETTING_UPDATE_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_UPDATE_COMPLETE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御点設定ファイルの更新に失敗しました。 を取得します。
        /// </summary>
        internal static string SETTING_UPDATE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_UPDATE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラベル を取得します。
        /// </summary>
        internal static string SETTING_UPDATE_HEADER_LABEL {
            get {
                return ResourceManager.GetString("SETTING_UPDATE_HEADER_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   系統No.の入力に失敗しました。 を取得します。
        /// </summary>
        internal static string SETTING_UPDATE_IMPORT_EXCEL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_UPDATE_IMPORT_EXCEL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新 を取得します。
        /// </summary>
        internal static string SETTING_UPDATE_UPDATE_POINT_TEXT {
            get {
                return ResourceManager.GetString("SETTING_UPDATE_UPDATE_POINT_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   停止する を取得します。
        /// </summary>
        internal static string STOP_BUTTON {
            get {
                return ResourceManager.GetString("STOP_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///    yyyy を取得します。
        /// </summary>
        internal static string TIME_FORMAT_YYYY {
            get {
                return ResourceManager.GetString("TIME_FORMAT_YYYY", resourceCulture);
            }
        }
        
        /// <summary>
        ///    yyyyMM を取得します。
        /// </summary>
        internal static string TIME_FORMAT_YYYYMM {
            get {
                return ResourceManager.GetString("TIME_FORMAT_YYYYMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   yyyyMMdd を取得します。
        /// </summary>
        internal static string TIME_FORMAT_YYYYMMDD {
            get {
                return ResourceManager.GetString("TIME_FORMAT_YYYYMMDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///    yyyyMMddHH を取得します。
        /// </summary>
        internal static string TIME_FORMAT_YYYYMMDDHH {
            get {
                return ResourceManager.GetString("TIME_FORMAT_YYYYMMDDHH", resourceCulture);
            }
        }
        
        /// <summary>
        ///    yyyyMMddHH00 を取得します。
        /// </summary>
        internal static string TIME_FORMAT_YYYYMMDDHH00 {
            get {
                return ResourceManager.GetString("TIME_FORMAT_YYYYMMDDHH00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   yyyyMMddHHmm を取得します。
        /// </summary>
        internal static string TIME_FORMAT_YYYYMMDDHHMM {
            get {
                return ResourceManager.GetString("TIME_FORMAT_YYYYMMDDHHMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///    yyyyMMddHHmmss を取得します。
        /// </summary>
        internal static string TIME_FORMAT_YYYYMMDDHHMMSS {
            get {
                return ResourceManager.GetString("TIME_FORMAT_YYYYMMDDHHMMSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///    yyyyMMddHHmmssfff を取得します。
        /// </summary>
        internal static string TIME_FORMAT_YYYYMMDDHHMMSSFFF {
            get {
                return ResourceManager.GetString("TIME_FORMAT_YYYYMMDDHHMMSSFFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信がタイムアウト時間を超えたので即時取得を中断しました。 を取得します。
        /// </summary>
        internal static string TIMEOUT_ERROR_MSG {
            get {
                return ResourceManager.GetString("TIMEOUT_ERROR_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   typeName を取得します。
        /// </summary>
        internal static string TYPENAME {
            get {
                return ResourceManager.GetString("TYPENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン を取得します。
        /// </summary>
        internal static string VERSION {
            get {
                return ResourceManager.GetString("VERSION", resourceCulture);
            }
        }
    }
}
