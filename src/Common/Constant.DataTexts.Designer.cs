namespace EdgeApp.Common {
    /// <summary>
    ///   厳密に型指定されたリソースなどを検索するためのリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Constant {

        /// <summary>
        ///   DATA_EXPORT_FAILED_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_EXPORT_FAILED_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_EXPORT_FAILED_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_EXPORT_SUCCESS_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_EXPORT_SUCCESS_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_EXPORT_SUCCESS_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_FILE_COLLECT_PARTIALERROR_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_FILE_COLLECT_PARTIALERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_FILE_COLLECT_PARTIALERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_FILE_SELECTION_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_FILE_SELECTION_CAPTION {
            get {
                return ResourceManager.GetString("DATA_FILE_SELECTION_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_GET_DATA_FAILD_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_GET_DATA_FAILD_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_GET_DATA_FAILD_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_GET_LIST_FAIL_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_GET_LIST_FAIL_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_GET_LIST_FAIL_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_GRID_FILENAME_COLUMN_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_GRID_FILENAME_COLUMN_CAPTION {
            get {
                return ResourceManager.GetString("DATA_GRID_FILENAME_COLUMN_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_GRID_HEADER_AUTOFLAG_TITLE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_GRID_HEADER_AUTOFLAG_TITLE {
            get {
                return ResourceManager.GetString("DATA_GRID_HEADER_AUTOFLAG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_GRID_HEADER_ID_TITLE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_GRID_HEADER_ID_TITLE {
            get {
                return ResourceManager.GetString("DATA_GRID_HEADER_ID_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_GRID_HEADER_NAME_TITLE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_GRID_HEADER_NAME_TITLE {
            get {
                return ResourceManager.GetString("DATA_GRID_HEADER_NAME_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_GRID_LOWSYSTEMNAME_COLUMN_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_GRID_LOWSYSTEMNAME_COLUMN_CAPTION {
            get {
                return ResourceManager.GetString("DATA_GRID_LOWSYSTEMNAME_COLUMN_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_CONFIRMATION_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_IMPORT_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_DATE_DUPLICATE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_DATE_DUPLICATE {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_DATE_DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_DATE_INVALID のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_DATE_INVALID {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_DATE_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_DATE_OVERFLOW のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_DATE_OVERFLOW {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_DATE_OVERFLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_FILE_FORMAT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_FILE_FORMAT {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_FILE_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_FILE_READ のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_FILE_READ {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_FILE_READ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_POINT_DUPLICATE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_POINT_DUPLICATE {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_POINT_DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_POINT_FORMAT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_POINT_FORMAT {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_POINT_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_POINT_INVALID のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_POINT_INVALID {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_POINT_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_POINT_NOTEXIST のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_POINT_NOTEXIST {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_POINT_NOTEXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_POINT_NOTNUMBER のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_POINT_NOTNUMBER {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_POINT_NOTNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERR_POINT_OVERFLOW のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERR_POINT_OVERFLOW {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERR_POINT_OVERFLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_IMPORT_ERROR_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_IMPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_IMPORT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_INITIALIZE_CONFIRMATION_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_INITIALIZE_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_INITIALIZE_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_INPORT_FILEDIALOG_TITLE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_INPORT_FILEDIALOG_TITLE {
            get {
                return ResourceManager.GetString("DATA_INPORT_FILEDIALOG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_LONGTIME_PROCESS_MSG のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_LONGTIME_PROCESS_MSG {
            get {
                return ResourceManager.GetString("DATA_LONGTIME_PROCESS_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_LOWSYSTEM_SELECTION_DISCRIPTION_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_LOWSYSTEM_SELECTION_DISCRIPTION_TEXT {
            get {
                return ResourceManager.GetString("DATA_LOWSYSTEM_SELECTION_DISCRIPTION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_COUNTING のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_COUNTING {
            get {
                return ResourceManager.GetString("DATA_MANUAL_COUNTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_FAILED_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_FAILED_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_MANUAL_FAILED_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_FINISHING のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_FINISHING {
            get {
                return ResourceManager.GetString("DATA_MANUAL_FINISHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_INFOUPDATING のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_INFOUPDATING {
            get {
                return ResourceManager.GetString("DATA_MANUAL_INFOUPDATING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_OPERATING のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_OPERATING {
            get {
                return ResourceManager.GetString("DATA_MANUAL_OPERATING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_PARTIAL_FAILED_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_PARTIAL_FAILED_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_MANUAL_PARTIAL_FAILED_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_REGISTRATION_FAILED_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_REGISTRATION_FAILED_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_MANUAL_REGISTRATION_FAILED_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_REGISTRATION_SUCCESS_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_REGISTRATION_SUCCESS_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_MANUAL_REGISTRATION_SUCCESS_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_SPCONS のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_SPCONS {
            get {
                return ResourceManager.GetString("DATA_MANUAL_SPCONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_SUCCESS_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_SUCCESS_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_MANUAL_SUCCESS_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_TIMEZONE_COLLECTING のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_TIMEZONE_COLLECTING {
            get {
                return ResourceManager.GetString("DATA_MANUAL_TIMEZONE_COLLECTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MANUAL_TIMEZONE_COUNTING のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MANUAL_TIMEZONE_COUNTING {
            get {
                return ResourceManager.GetString("DATA_MANUAL_TIMEZONE_COUNTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MSG_ERROR_DB_READ のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MSG_ERROR_DB_READ {
            get {
                return ResourceManager.GetString("DATA_MSG_ERROR_DB_READ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MULTI_FUNCTION_BUTTON_TEXT_CALC のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MULTI_FUNCTION_BUTTON_TEXT_CALC {
            get {
                return ResourceManager.GetString("DATA_MULTI_FUNCTION_BUTTON_TEXT_CALC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_MULTI_FUNCTION_BUTTON_TEXT_EXTR のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_MULTI_FUNCTION_BUTTON_TEXT_EXTR {
            get {
                return ResourceManager.GetString("DATA_MULTI_FUNCTION_BUTTON_TEXT_EXTR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_NAME_COLUMN_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_NAME_COLUMN_CAPTION {
            get {
                return ResourceManager.GetString("DATA_NAME_COLUMN_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_NAMEINPUTDIALOG_CAPTION_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_NAMEINPUTDIALOG_CAPTION_TEXT {
            get {
                return ResourceManager.GetString("DATA_NAMEINPUTDIALOG_CAPTION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_NAMEINPUTDIALOG_EMPTYERROR_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_NAMEINPUTDIALOG_EMPTYERROR_TEXT {
            get {
                return ResourceManager.GetString("DATA_NAMEINPUTDIALOG_EMPTYERROR_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_NAMEINPUTDIALOG_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_NAMEINPUTDIALOG_TEXT {
            get {
                return ResourceManager.GetString("DATA_NAMEINPUTDIALOG_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_NO_DATA_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_NO_DATA_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_NO_DATA_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_NOT_ACQUIRED_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_NOT_ACQUIRED_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_NOT_ACQUIRED_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_NOT_LOWSYSTEM_SELECTION_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_NOT_LOWSYSTEM_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_NOT_LOWSYSTEM_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OPEN_ALERT_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OPEN_ALERT_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_OPEN_ALERT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OPEN_SELECTION_ERROR_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OPEN_SELECTION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_OPEN_SELECTION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OPEN_TITLE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OPEN_TITLE {
            get {
                return ResourceManager.GetString("DATA_OPEN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_ORVERWRITE_CONFIRMATION_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_ORVERWRITE_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_ORVERWRITE_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OTHER_EXECUTE_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OTHER_EXECUTE_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_OTHER_EXECUTE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_ERROR_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_BTN_CANCEL のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_BTN_CANCEL {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_BTN_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_BTN_OK のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_BTN_OK {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_BTN_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_CSV_FORMAT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_CSV_FORMAT {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_CSV_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_DAIALOG_MSG のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_DAIALOG_MSG {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_DAIALOG_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_DESTINNATION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_DESTINNATION {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_DESTINNATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_LBL_DATENAME のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_LBL_DATENAME {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_LBL_DATENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_LBL_DECIMAL のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_LBL_DECIMAL {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_LBL_DECIMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_LBL_DELIMETER のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_LBL_DELIMETER {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_LBL_DELIMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_LBL_DESTINATION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_LBL_DESTINATION {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_LBL_DESTINATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_LBL_ENCODE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_LBL_ENCODE {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_LBL_ENCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_LBL_FORMAT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_LBL_FORMAT {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_LBL_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_LBL_QUO のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_LBL_QUO {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_LBL_QUO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_TITLE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_TITLE {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_WARNING_DATENAME_ERROR_NOTHING のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_WARNING_DATENAME_ERROR_NOTHING {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_WARNING_DATENAME_ERROR_NOTHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_ERROR_NOTHING のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_ERROR_NOTHING {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_ERROR_NOTHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_ERROR_WRONG のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_ERROR_WRONG {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_ERROR_WRONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_SINGHUP_ERROR のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_SINGHUP_ERROR {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SETTING_WARNING_FORMAT_SINGHUP_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CSV_SUCCESS_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CSV_SUCCESS_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CSV_SUCCESS_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_CYCLE_SELECTION_DISCRIPTION_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_CYCLE_SELECTION_DISCRIPTION_TEXT {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_CYCLE_SELECTION_DISCRIPTION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_DIALOG_CSV_FILTER のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_DIALOG_CSV_FILTER {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_DIALOG_CSV_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_DIALOG_XLSX_FILTER のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_DIALOG_XLSX_FILTER {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_DIALOG_XLSX_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_LIST_TITLE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_LIST_TITLE {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_LIST_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_OUTPUT_SETTING_DESCRIPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_OUTPUT_SETTING_DESCRIPTION {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_SETTING_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_PERIOD_DESIGNATION_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_PERIOD_DESIGNATION_CAPTION {
            get {
                return ResourceManager.GetString("DATA_PERIOD_DESIGNATION_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_PERIOD_SELECTION_DISCRIPTION_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_PERIOD_SELECTION_DISCRIPTION_TEXT {
            get {
                return ResourceManager.GetString("DATA_PERIOD_SELECTION_DISCRIPTION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_POINT_SELECTION_DISCRIPTION_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_POINT_SELECTION_DISCRIPTION_TEXT {
            get {
                return ResourceManager.GetString("DATA_POINT_SELECTION_DISCRIPTION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_PROCESSING_CALC_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_PROCESSING_CALC_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_PROCESSING_CALC_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_PROCESSING_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_PROCESSING_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_PROCESSING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_REGISTER_CONFIRMATION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_REGISTER_CONFIRMATION {
            get {
                return ResourceManager.GetString("DATA_REGISTER_CONFIRMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_REGISTER_CONFIRMATION_WITH_OVER_PERIOD のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_REGISTER_CONFIRMATION_WITH_OVER_PERIOD {
            get {
                return ResourceManager.GetString("DATA_REGISTER_CONFIRMATION_WITH_OVER_PERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_REGISTRATION_BUTTON_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_REGISTRATION_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DATA_REGISTRATION_BUTTON_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_REGISTRATION_CONFIRMATION_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_REGISTRATION_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_REGISTRATION_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_REGISTRATION_FAILED_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_REGISTRATION_FAILED_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_REGISTRATION_FAILED_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_CALCULATION_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_CALCULATION_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_CALCULATION_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_COLLECTION_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_COLLECTION_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_COLLECTION_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_DATA_GROUP_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_DATA_GROUP_TEXT {
            get {
                return ResourceManager.GetString("DATA_RIBBON_DATA_GROUP_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_DELETE_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_DELETE_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_DELETE_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_EXPORT_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_EXPORT_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_EXPORT_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_EXTRACTION_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_EXTRACTION_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_EXTRACTION_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_FILE_GROUP_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_FILE_GROUP_TEXT {
            get {
                return ResourceManager.GetString("DATA_RIBBON_FILE_GROUP_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_IMPORT_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_IMPORT_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_IMPORT_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_MANUAL_EDIT_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_MANUAL_EDIT_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_MANUAL_EDIT_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_NEW_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_NEW_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_NEW_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_OPEN_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_OPEN_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_OPEN_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_ORVERWRITE_SAVE_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_ORVERWRITE_SAVE_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_ORVERWRITE_SAVE_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_OUTPUT_SETTING_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_OUTPUT_SETTING_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_OUTPUT_SETTING_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_SAVE_AS_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_SAVE_AS_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_SAVE_AS_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_SAVE_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_SAVE_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_SAVE_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_SETTING_GROUP_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_SETTING_GROUP_TEXT {
            get {
                return ResourceManager.GetString("DATA_RIBBON_SETTING_GROUP_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_RIBBON_SETTING_LIST_BUTTON_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_RIBBON_SETTING_LIST_BUTTON_CAPTION {
            get {
                return ResourceManager.GetString("DATA_RIBBON_SETTING_LIST_BUTTON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_ROUND_ERR_POINT_OVERFLOW のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_ROUND_ERR_POINT_OVERFLOW {
            get {
                return ResourceManager.GetString("DATA_ROUND_ERR_POINT_OVERFLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_SAVE_AUTOMATIC_OFF_ALERT_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_SAVE_AUTOMATIC_OFF_ALERT_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_SAVE_AUTOMATIC_OFF_ALERT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_SAVE_FAILED_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_SAVE_FAILED_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_SAVE_FAILED_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_SAVE_TITLE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_SAVE_TITLE {
            get {
                return ResourceManager.GetString("DATA_SAVE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_SELECT_GET_POINT_ERROR_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_SELECT_GET_POINT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_SELECT_GET_POINT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_SELECT_POINT_ERROR_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_SELECT_POINT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_SELECT_POINT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_SELECTION_ERROR_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_SELECTION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_SELECTION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_SETTINGLIST_TITLE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_SETTINGLIST_TITLE {
            get {
                return ResourceManager.GetString("DATA_SETTINGLIST_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_SOLECT_FILE_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_SOLECT_FILE_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_SOLECT_FILE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_SPECIFY_DISCRIPTION_TEXT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_SPECIFY_DISCRIPTION_TEXT {
            get {
                return ResourceManager.GetString("DATA_SPECIFY_DISCRIPTION_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_START_DATE_ERROR_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_START_DATE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_START_DATE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_START_TIME_LABEL のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_START_TIME_LABEL {
            get {
                return ResourceManager.GetString("DATA_START_TIME_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_TREE_LOAD_ERROR_MESSAGE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_TREE_LOAD_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_TREE_LOAD_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_TYPE_COLUMN_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_TYPE_COLUMN_CAPTION {
            get {
                return ResourceManager.GetString("DATA_TYPE_COLUMN_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATA_UNIT_COLUMN_CAPTION のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATA_UNIT_COLUMN_CAPTION {
            get {
                return ResourceManager.GetString("DATA_UNIT_COLUMN_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATETIME のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATETIME {
            get {
                return ResourceManager.GetString("DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATETIME_FORMAT_HH00 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATETIME_FORMAT_HH00 {
            get {
                return ResourceManager.GetString("DATETIME_FORMAT_HH00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATETIME_FORMAT_HHmm のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATETIME_FORMAT_HHmm {
            get {
                return ResourceManager.GetString("DATETIME_FORMAT_HHmm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATETIME_FORMAT_YYYYMM のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATETIME_FORMAT_YYYYMM {
            get {
                return ResourceManager.GetString("DATETIME_FORMAT_YYYYMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DATETIME_FORMAT_YYYYMMDDHH00 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DATETIME_FORMAT_YYYYMMDDHH00 {
            get {
                return ResourceManager.GetString("DATETIME_FORMAT_YYYYMMDDHH00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DECIMAL_SEPARATOR_COMMA のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DECIMAL_SEPARATOR_COMMA {
            get {
                return ResourceManager.GetString("DECIMAL_SEPARATOR_COMMA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DECIMAL_SEPARATOR_PERIOD のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DECIMAL_SEPARATOR_PERIOD {
            get {
                return ResourceManager.GetString("DECIMAL_SEPARATOR_PERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DELIMITER_COMMA のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DELIMITER_COMMA {
            get {
                return ResourceManager.GetString("DELIMITER_COMMA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DELIMITER_SEMICOLON のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DELIMITER_SEMICOLON {
            get {
                return ResourceManager.GetString("DELIMITER_SEMICOLON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DELIMITER_SPACE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DELIMITER_SPACE {
            get {
                return ResourceManager.GetString("DELIMITER_SPACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DELIMITER_TAB のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string DELIMITER_TAB {
            get {
                return ResourceManager.GetString("DELIMITER_TAB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ECOSERVERIII のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ECOSERVERIII {
            get {
                return ResourceManager.GetString("ECOSERVERIII", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EDGECROSS のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string EDGECROSS {
            get {
                return ResourceManager.GetString("EDGECROSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ENCODING_8859_1 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ENCODING_8859_1 {
            get {
                return ResourceManager.GetString("ENCODING_8859_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ENCODING_EUC_CN のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ENCODING_EUC_CN {
            get {
                return ResourceManager.GetString("ENCODING_EUC_CN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ENCODING_MS932 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ENCODING_MS932 {
            get {
                return ResourceManager.GetString("ENCODING_MS932", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ENCODING_SHIFT_JIS のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ENCODING_SHIFT_JIS {
            get {
                return ResourceManager.GetString("ENCODING_SHIFT_JIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ENCODING_UTF_8 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ENCODING_UTF_8 {
            get {
                return ResourceManager.GetString("ENCODING_UTF_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERRMSG_COPY_FILE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_COPY_FILE {
            get {
                return ResourceManager.GetString("ERRMSG_COPY_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERRMSG_CREATE_FOLDER のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_CREATE_FOLDER {
            get {
                return ResourceManager.GetString("ERRMSG_CREATE_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERRMSG_CREATE_SETTINGFILE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_CREATE_SETTINGFILE {
            get {
                return ResourceManager.GetString("ERRMSG_CREATE_SETTINGFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERRMSG_DATADB のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_DATADB {
            get {
                return ResourceManager.GetString("ERRMSG_DATADB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERRMSG_GETDATA のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_GETDATA {
            get {
                return ResourceManager.GetString("ERRMSG_GETDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERRMSG_LOGDB のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_LOGDB {
            get {
                return ResourceManager.GetString("ERRMSG_LOGDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERRMSG_NOPOINT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_NOPOINT {
            get {
                return ResourceManager.GetString("ERRMSG_NOPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERRMSG_SETTINGDB のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_SETTINGDB {
            get {
                return ResourceManager.GetString("ERRMSG_SETTINGDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERRMSG_SETTINGFILE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_SETTINGFILE {
            get {
                return ResourceManager.GetString("ERRMSG_SETTINGFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERROR_NOTREGIST のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_NOTREGIST {
            get {
                return ResourceManager.GetString("ERROR_NOTREGIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EXTENSION_CSV のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string EXTENSION_CSV {
            get {
                return ResourceManager.GetString("EXTENSION_CSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FONT_NAME のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FONT_NAME {
            get {
                return ResourceManager.GetString("FONT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FUNCTION_AUTOEXECUTE のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FUNCTION_AUTOEXECUTE {
            get {
                return ResourceManager.GetString("FUNCTION_AUTOEXECUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FUNCTION_DASHBOARD のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FUNCTION_DASHBOARD {
            get {
                return ResourceManager.GetString("FUNCTION_DASHBOARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FUNCTION_DATAGROUP のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FUNCTION_DATAGROUP {
            get {
                return ResourceManager.GetString("FUNCTION_DATAGROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FUNCTION_GRAPH のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FUNCTION_GRAPH {
            get {
                return ResourceManager.GetString("FUNCTION_GRAPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FUNCTION_REPORT のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FUNCTION_REPORT {
            get {
                return ResourceManager.GetString("FUNCTION_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FUNCTION_SETTING_LOWSYSTEM のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FUNCTION_SETTING_LOWSYSTEM {
            get {
                return ResourceManager.GetString("FUNCTION_SETTING_LOWSYSTEM", resourceCulture);
            }
        }
    }
}
