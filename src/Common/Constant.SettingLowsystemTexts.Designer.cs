namespace EdgeApp.Common {
    internal partial class Constant {

        internal static string SETTING_LOWSYSTEM_DEMAND_POINT_REGISTRATION_METHOD_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DEMAND_POINT_REGISTRATION_METHOD_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DEMAND_POINT_TIPE_LAYOUT_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DEMAND_POINT_TIPE_LAYOUT_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DOWNLOAD_MODEL_CANCEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DOWNLOAD_MODEL_CANCEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DOWNLOAD_POINT_CANCEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DOWNLOAD_POINT_CANCEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_ECOSERVER_COLLECTION_LAYOUT_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_ECOSERVER_COLLECTION_LAYOUT_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_EDGECROSS_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_EDGECROSS_HINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_EDIT_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_EDIT_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_ENCODING_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_ENCODING_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_FOLDER_DIALOG_DESCRIPTION {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_FOLDER_DIALOG_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_FOLDER_REFERENCE_LAYOUT_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_FOLDER_REFERENCE_LAYOUT_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_FORMAT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_FORMAT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_HEADER_FIRST_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_HEADER_FIRST_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_HEADER_LOWSYSTEM_ADDITION {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_HEADER_LOWSYSTEM_ADDITION", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_HEADER_LOWSYSTEM_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_HEADER_LOWSYSTEM_CHANGE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_HEADER_POINT_ADDITION {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_HEADER_POINT_ADDITION", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_HEADER_POINT_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_HEADER_POINT_CHANGE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_HEADER_POINT_MASSEDIT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_HEADER_POINT_MASSEDIT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_HEADER_SECOND_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_HEADER_SECOND_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_HOST_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_HOST_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_HOST_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_HOST_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_ID_COLUMN {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_ID_COLUMN", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_ID_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_ID_HINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_ID_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_ID_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_INTEGRATION_COMBO_DIFFERENCE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_INTEGRATION_COMBO_DIFFERENCE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_INTEGRATION_COMBO_INDICATED {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_INTEGRATION_COMBO_INDICATED", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_INTEGRATION_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_INTEGRATION_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MODEL_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MODEL_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_DELETE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_DELETE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_FILE_NOT_FOUND", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_FILEGET_WEBRESPONSE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_FILEGET_WEBRESPONSE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_HOST_NOT_MODEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_HOST_NOT_MODEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_HOST_NOTTHING_MODEL_NAME {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_HOST_NOTTHING_MODEL_NAME", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_HOST_WEBRESPONSE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_HOST_WEBRESPONSE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_ENCODING_NULL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_ENCODING_NULL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_ERR_POINTREGCSV {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_ERR_POINTREGCSV", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_ERR_POINTREGCSV_DEMAND {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_ERR_POINTREGCSV_DEMAND", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_FILEPATH_MAX {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_FILEPATH_MAX", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_FORMAT_NORMALITY {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_FORMAT_NORMALITY", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_HOST_NULL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_HOST_NULL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_ID {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_ID", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_ID_DUPLICATE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_ID_DUPLICATE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_MODEL_NULL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_MODEL_NULL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_NAME_MAX {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_NAME_MAX", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_NAME_NULL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_NAME_NULL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_PATH_MAX {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_PATH_MAX", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_PATH_NULL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_PATH_NULL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_POINTREGCSV_DIALOG {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_POINTREGCSV_DIALOG", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_PREFIX_MAX {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_PREFIX_MAX", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_PREFIX_NULL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_PREFIX_NULL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_INPUT_TYPE_NORMALIT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_INPUT_TYPE_NORMALIT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_MAX_LOWSYSTEM {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_MAX_LOWSYSTEM", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_NULL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_NULL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_MSG_VALUE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_VALUE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_NAME_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_NAME_HINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_NAME_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_NAME_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_NAVI1_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_NAVI1_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_NAVI2_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_NAVI2_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_NAVI3_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_NAVI3_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_NEXT_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_NEXT_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_NOMAL_POINT_COLECT_FOLDER_PATH_LAYOUT_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_NOMAL_POINT_COLECT_FOLDER_PATH_LAYOUT_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_NOMAL_POINT_REGISTRATION_FOLDER_PATH_LAYOUT_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_NOMAL_POINT_REGISTRATION_FOLDER_PATH_LAYOUT_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_OK_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_OK_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_PATH_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_PATH_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_POINT_REGISTRATION_DATA_FILE_LAYOUT_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_POINT_REGISTRATION_DATA_FILE_LAYOUT_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_POINT_REGISTRATION_FILE_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_POINT_REGISTRATION_FILE_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_PREFIX_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_PREFIX_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_REFERENCE_FOLDER_PATH_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_REFERENCE_FOLDER_PATH_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_REGISTAR_POINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_REGISTAR_POINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_REGISTER_COLLECT_SOURCE_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_REGISTER_COLLECT_SOURCE_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_REGISTRATION_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_REGISTRATION_MESSAGE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_RIBBON_PAGE_GROUP_TEST {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_RIBBON_PAGE_GROUP_TEST", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_ROAD_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_ROAD_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_SAVE_DB_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_SAVE_DB_ERROR_MESSAGE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_TITLE_ADDITION {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_TITLE_ADDITION", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_TITLE_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_TITLE_CHANGE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_TYPE_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_TYPE_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_MANUAL_ADD_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_MANUAL_ADD_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_MANUALPOINT_TITLE_ADDITION {
            get {
                return ResourceManager.GetString("SETTING_MANUALPOINT_TITLE_ADDITION", resourceCulture);
            }
        }

        internal static string SETTING_MANUALPOINT_TITLE_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_MANUALPOINT_TITLE_CHANGE", resourceCulture);
            }
        }

        internal static string SETTING_MSG_ASERT_AUTO_COLLECTING {
            get {
                return ResourceManager.GetString("SETTING_MSG_ASERT_AUTO_COLLECTING", resourceCulture);
            }
        }

        internal static string SETTING_MSG_ASERT_AUTO_COLLECTING_MODIFI {
            get {
                return ResourceManager.GetString("SETTING_MSG_ASERT_AUTO_COLLECTING_MODIFI", resourceCulture);
            }
        }

        internal static string SETTING_MSG_CANCEL {
            get {
                return ResourceManager.GetString("SETTING_MSG_CANCEL", resourceCulture);
            }
        }

        internal static string SETTING_MSG_ERROR_DB_READ {
            get {
                return ResourceManager.GetString("SETTING_MSG_ERROR_DB_READ", resourceCulture);
            }
        }

        internal static string SETTING_MSG_ERROR_DB_WRITE {
            get {
                return ResourceManager.GetString("SETTING_MSG_ERROR_DB_WRITE", resourceCulture);
            }
        }

        internal static string SETTING_MSG_ERROR_FILE_FORMAT {
            get {
                return ResourceManager.GetString("SETTING_MSG_ERROR_FILE_FORMAT", resourceCulture);
            }
        }

        internal static string SETTING_MSG_ERROR_FILE_READ {
            get {
                return ResourceManager.GetString("SETTING_MSG_ERROR_FILE_READ", resourceCulture);
            }
        }

        internal static string SETTING_MSG_RECORD {
            get {
                return ResourceManager.GetString("SETTING_MSG_RECORD", resourceCulture);
            }
        }

        internal static string SETTING_MSG_STOP {
            get {
                return ResourceManager.GetString("SETTING_MSG_STOP", resourceCulture);
            }
        }

        internal static string SETTING_OK_BUTTON_ADDITION {
            get {
                return ResourceManager.GetString("SETTING_OK_BUTTON_ADDITION", resourceCulture);
            }
        }

        internal static string SETTING_OK_BUTTON_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_OK_BUTTON_CHANGE", resourceCulture);
            }
        }

        internal static string SETTING_OPERATION_ADD_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_OPERATION_ADD_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_OPERATION_TITLE_ADDITION {
            get {
                return ResourceManager.GetString("SETTING_OPERATION_TITLE_ADDITION", resourceCulture);
            }
        }

        internal static string SETTING_OPERATION_TITLE_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_OPERATION_TITLE_CHANGE", resourceCulture);
            }
        }

        internal static string SETTING_OPERATION_TREELIST_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_OPERATION_TREELIST_HINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_PERIOD_CAPTION {
            get {
                return ResourceManager.GetString("SETTING_PERIOD_CAPTION", resourceCulture);
            }
        }

        internal static string SETTING_PERIOD_CYCLE {
            get {
                return ResourceManager.GetString("SETTING_PERIOD_CYCLE", resourceCulture);
            }
        }

        internal static string SETTING_PERIOD_DAY {
            get {
                return ResourceManager.GetString("SETTING_PERIOD_DAY", resourceCulture);
            }
        }

        internal static string SETTING_PERIOD_ESTIMATE {
            get {
                return ResourceManager.GetString("SETTING_PERIOD_ESTIMATE", resourceCulture);
            }
        }

        internal static string SETTING_PERIOD_HINT {
            get {
                return ResourceManager.GetString("SETTING_PERIOD_HINT", resourceCulture);
            }
        }

        internal static string SETTING_PERIOD_MONTH {
            get {
                return ResourceManager.GetString("SETTING_PERIOD_MONTH", resourceCulture);
            }
        }

        internal static string SETTING_PERIOD_TITLE {
            get {
                return ResourceManager.GetString("SETTING_PERIOD_TITLE", resourceCulture);
            }
        }

        internal static string SETTING_PERIOD_YEAR {
            get {
                return ResourceManager.GetString("SETTING_PERIOD_YEAR", resourceCulture);
            }
        }

        internal static string SETTING_POINT_COLUMNPOSITION_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_COLUMNPOSITION_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_DATATYPE_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_DATATYPE_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_DECIMAL_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_DECIMAL_HINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_DECIMALPOINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_DECIMALPOINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_DELETE_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_POINT_DELETE_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_POINT_EDIT_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_POINT_EDIT_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_POINT_ENERGYPOINT_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_ENERGYPOINT_HINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_ENERGYPOINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_ENERGYPOINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_GROUP_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_POINT_GROUP_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_POINT_ID_COLUMN {
            get {
                return ResourceManager.GetString("SETTING_POINT_ID_COLUMN", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MEASUREVALUEPOINT_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MEASUREVALUEPOINT_HINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MEASUREVALUEPOINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MEASUREVALUEPOINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_DELETE {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_DELETE", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_OPERATION_INVAILD_REFERENCE_POINT {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_OPERATION_INVAILD_REFERENCE_POINT", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_REFERENCE {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_REFERENCE", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_DECIMAL_VALUE {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_DECIMAL_VALUE", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_ENERGYPOINT_NULL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_ENERGYPOINT_NULL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_MANUAL_MAX_ROCORDS {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_MANUAL_MAX_ROCORDS", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_MEASUREVALUEPOINT_NULL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_MEASUREVALUEPOINT_NULL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_MULTIPLIER_FAILD {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_MULTIPLIER_FAILD", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_MULTIPLIER_MAX_PRECISIOIN {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_MULTIPLIER_MAX_PRECISIOIN", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_ERROR {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_ERROR", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_MAX_LENGTH {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_MAX_LENGTH", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_MAX_RECORD {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_MAX_RECORD", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_OVERFLOW {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_OPERATION_FOMULA_OVERFLOW", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_OPERATION_MAX_ROCORDS {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_OPERATION_MAX_ROCORDS", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_OPERATION_NULL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_OPERATION_NULL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_POINTID_DUPLICATE {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_POINTID_DUPLICATE", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_POINTID_MAX_VALUE {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_POINTID_MAX_VALUE", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_POINTID_NULL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_POINTID_NULL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_POINTNAME_MAX_LENGTH {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_POINTNAME_MAX_LENGTH", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_POINTNAME_NULL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_POINTNAME_NULL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_POINTUNIT_MAX_LENGTH {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_POINTUNIT_MAX_LENGTH", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_POINTUNIT_NULL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_POINTUNIT_NULL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_PRODUCTIONPOINT_NULL {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_PRODUCTIONPOINT_NULL", resourceCulture);
            }
        }

        internal static string SETTING_POINT_MSG_WARNING_REFERENCE_ERROR {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_REFERENCE_ERROR", resourceCulture);
            }
        }
    }
}
