namespace EdgeApp.Common {
    internal partial class Constant {
        
        internal static string GRAPH_SATURDAY_CHECK_BOX_TEXT {
            get {
                return ResourceManager.GetString("GRAPH_SATURDAY_CHECK_BOX_TEXT", resourceCulture);
            }
        }
        
        internal static string GRAPH_SUNDAY_CHECK_BOX_TEXT {
            get {
                return ResourceManager.GetString("GRAPH_SUNDAY_CHECK_BOX_TEXT", resourceCulture);
            }
        }
        
        internal static string GRAPH_TAB_DATA {
            get {
                return ResourceManager.GetString("GRAPH_TAB_DATA", resourceCulture);
            }
        }
        
        internal static string GRAPH_TAB_GRAPH {
            get {
                return ResourceManager.GetString("GRAPH_TAB_GRAPH", resourceCulture);
            }
        }
        
        internal static string GRAPH_TABDDATA_COPY_BUTTON {
            get {
                return ResourceManager.GetString("GRAPH_TABDDATA_COPY_BUTTON", resourceCulture);
            }
        }
        
        internal static string GRAPH_THURSDAY_CHECK_BOX_TEXT {
            get {
                return ResourceManager.GetString("GRAPH_THURSDAY_CHECK_BOX_TEXT", resourceCulture);
            }
        }
        
        internal static string GRAPH_TUESDAY_CHECK_BOX_TEXT {
            get {
                return ResourceManager.GetString("GRAPH_TUESDAY_CHECK_BOX_TEXT", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_SELECT_BAR {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_SELECT_BAR", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_SELECT_CANCEL {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_SELECT_CANCEL", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_SELECT_FULLSTACK {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_SELECT_FULLSTACK", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_SELECT_LINE {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_SELECT_LINE", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_SELECT_STACK {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_SELECT_STACK", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_SELECT_TITLE {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_SELECT_TITLE", resourceCulture);
            }
        }
        
        internal static string GRAPH_WEDNESDAY_CHECK_BOX_TEXT {
            get {
                return ResourceManager.GetString("GRAPH_WEDNESDAY_CHECK_BOX_TEXT", resourceCulture);
            }
        }
        
        internal static string GRAPH_WEEK_FRIDAY {
            get {
                return ResourceManager.GetString("GRAPH_WEEK_FRIDAY", resourceCulture);
            }
        }
        
        internal static string GRAPH_WEEK_MONDAY {
            get {
                return ResourceManager.GetString("GRAPH_WEEK_MONDAY", resourceCulture);
            }
        }
        
        internal static string GRAPH_WEEK_SATURDAY {
            get {
                return ResourceManager.GetString("GRAPH_WEEK_SATURDAY", resourceCulture);
            }
        }
        
        internal static string GRAPH_WEEK_SUNDAY {
            get {
                return ResourceManager.GetString("GRAPH_WEEK_SUNDAY", resourceCulture);
            }
        }
        
        internal static string GRAPH_WEEK_THURSDAY {
            get {
                return ResourceManager.GetString("GRAPH_WEEK_THURSDAY", resourceCulture);
            }
        }
        
        internal static string GRAPH_WEEK_TUESDAY {
            get {
                return ResourceManager.GetString("GRAPH_WEEK_TUESDAY", resourceCulture);
            }
        }
        
        internal static string GRAPH_WEEK_WEDNESDAY {
            get {
                return ResourceManager.GetString("GRAPH_WEEK_WEDNESDAY", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_COLLECTION_END {
            get {
                return ResourceManager.GetString("LOG_AUTO_COLLECTION_END", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_COLLECTION_START {
            get {
                return ResourceManager.GetString("LOG_AUTO_COLLECTION_START", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_DASHBOARD_DISPLAY_UPDATE_END {
            get {
                return ResourceManager.GetString("LOG_AUTO_DASHBOARD_DISPLAY_UPDATE_END", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_DASHBOARD_DISPLAY_UPDATE_START {
            get {
                return ResourceManager.GetString("LOG_AUTO_DASHBOARD_DISPLAY_UPDATE_START", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_DASHBOARD_HTMLFILE_OUTPUT_END {
            get {
                return ResourceManager.GetString("LOG_AUTO_DASHBOARD_HTMLFILE_OUTPUT_END", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_DASHBOARD_HTMLFILE_OUTPUT_START {
            get {
                return ResourceManager.GetString("LOG_AUTO_DASHBOARD_HTMLFILE_OUTPUT_START", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_DATAFILE_OUTPUT_END {
            get {
                return ResourceManager.GetString("LOG_AUTO_DATAFILE_OUTPUT_END", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_DATAFILE_OUTPUT_START {
            get {
                return ResourceManager.GetString("LOG_AUTO_DATAFILE_OUTPUT_START", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_REPORT_DAY_CREATE_END {
            get {
                return ResourceManager.GetString("LOG_AUTO_REPORT_DAY_CREATE_END", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_REPORT_DAY_CREATE_START {
            get {
                return ResourceManager.GetString("LOG_AUTO_REPORT_DAY_CREATE_START", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_REPORT_MONTH_CREATE_END {
            get {
                return ResourceManager.GetString("LOG_AUTO_REPORT_MONTH_CREATE_END", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_REPORT_MONTH_CREATE_START {
            get {
                return ResourceManager.GetString("LOG_AUTO_REPORT_MONTH_CREATE_START", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_REPORT_YEAR_CREATE_END {
            get {
                return ResourceManager.GetString("LOG_AUTO_REPORT_YEAR_CREATE_END", resourceCulture);
            }
        }
        
        internal static string LOG_AUTO_REPORT_YEAR_CREATE_START {
            get {
                return ResourceManager.GetString("LOG_AUTO_REPORT_YEAR_CREATE_START", resourceCulture);
            }
        }
        
        internal static string LOG_ERROR_DATABASE_ACCESS {
            get {
                return ResourceManager.GetString("LOG_ERROR_DATABASE_ACCESS", resourceCulture);
            }
        }
        
        internal static string LOG_ERROR_DATABASE_READ {
            get {
                return ResourceManager.GetString("LOG_ERROR_DATABASE_READ", resourceCulture);
            }
        }
        
        internal static string LOG_ERROR_DATABASE_WRITE {
            get {
                return ResourceManager.GetString("LOG_ERROR_DATABASE_WRITE", resourceCulture);
            }
        }
        
        internal static string LOG_ERROR_DATETIME_FORMAT {
            get {
                return ResourceManager.GetString("LOG_ERROR_DATETIME_FORMAT", resourceCulture);
            }
        }
        
        internal static string LOG_ERROR_FILE_COPY {
            get {
                return ResourceManager.GetString("LOG_ERROR_FILE_COPY", resourceCulture);
            }
        }
        
        internal static string LOG_ERROR_FILE_READ {
            get {
                return ResourceManager.GetString("LOG_ERROR_FILE_READ", resourceCulture);
            }
        }
        
        internal static string LOG_ERROR_FILE_WRITE {
            get {
                return ResourceManager.GetString("LOG_ERROR_FILE_WRITE", resourceCulture);
            }
        }
        
        internal static string LOG_ERROR_HTTP_COMMUNICATION {
            get {
                return ResourceManager.GetString("LOG_ERROR_HTTP_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string LOG_ERROR_NO_EXCEL {
            get {
                return ResourceManager.GetString("LOG_ERROR_NO_EXCEL", resourceCulture);
            }
        }
        
        internal static string LOG_ERROR_NO_FILE_USER_FORM_TEMPLATE {
            get {
                return ResourceManager.GetString("LOG_ERROR_NO_FILE_USER_FORM_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string LOG_MANUAL_CALCULATION_END {
            get {
                return ResourceManager.GetString("LOG_MANUAL_CALCULATION_END", resourceCulture);
            }
        }
        
        internal static string LOG_MANUAL_CALCULATION_START {
            get {
                return ResourceManager.GetString("LOG_MANUAL_CALCULATION_START", resourceCulture);
            }
        }
        
        internal static string LOG_MANUAL_COLLECTION_END {
            get {
                return ResourceManager.GetString("LOG_MANUAL_COLLECTION_END", resourceCulture);
            }
        }
        
        internal static string LOG_MANUAL_COLLECTION_START {
            get {
                return ResourceManager.GetString("LOG_MANUAL_COLLECTION_START", resourceCulture);
            }
        }
        
        internal static string LOG_MANUAL_INPUT_DATA_SAVE_END {
            get {
                return ResourceManager.GetString("LOG_MANUAL_INPUT_DATA_SAVE_END", resourceCulture);
            }
        }
        
        internal static string LOG_MANUAL_INPUT_DATA_SAVE_START {
            get {
                return ResourceManager.GetString("LOG_MANUAL_INPUT_DATA_SAVE_START", resourceCulture);
            }
        }
        
        internal static string LOG_SETTING_CANCEL_BUTTON {
            get {
                return ResourceManager.GetString("LOG_SETTING_CANCEL_BUTTON", resourceCulture);
            }
        }
        
        internal static string LOG_SETTING_DELIMITER_LABEL {
            get {
                return ResourceManager.GetString("LOG_SETTING_DELIMITER_LABEL", resourceCulture);
            }
        }
        
        internal static string LOG_SETTING_ENCODING_LABEL {
            get {
                return ResourceManager.GetString("LOG_SETTING_ENCODING_LABEL", resourceCulture);
            }
        }
        
        internal static string LOG_SETTING_FORMAT_LABEL {
            get {
                return ResourceManager.GetString("LOG_SETTING_FORMAT_LABEL", resourceCulture);
            }
        }
        
        internal static string LOG_SETTING_FORMAT_LAYOUT {
            get {
                return ResourceManager.GetString("LOG_SETTING_FORMAT_LAYOUT", resourceCulture);
            }
        }
        
        internal static string LOG_SETTING_OK_BUTTON {
            get {
                return ResourceManager.GetString("LOG_SETTING_OK_BUTTON", resourceCulture);
            }
        }
        
        internal static string LOG_SETTING_QUOTATION_LABEL {
            get {
                return ResourceManager.GetString("LOG_SETTING_QUOTATION_LABEL", resourceCulture);
            }
        }
        
        internal static string LOG_SETTING_SAVE_LABEL {
            get {
                return ResourceManager.GetString("LOG_SETTING_SAVE_LABEL", resourceCulture);
            }
        }
        
        internal static string LOG_SETTING_SAVE_LAYOUT {
            get {
                return ResourceManager.GetString("LOG_SETTING_SAVE_LAYOUT", resourceCulture);
            }
        }
        
        internal static string LOG_SETTING_TITLE {
            get {
                return ResourceManager.GetString("LOG_SETTING_TITLE", resourceCulture);
            }
        }
        
        internal static string LOG_SOFTWARE_ACTIVATION {
            get {
                return ResourceManager.GetString("LOG_SOFTWARE_ACTIVATION", resourceCulture);
            }
        }
        
        internal static string LOG_SOFTWARE_SHUTDOWN {
            get {
                return ResourceManager.GetString("LOG_SOFTWARE_SHUTDOWN", resourceCulture);
            }
        }
        
        internal static string MSG_EXCEL_NOT_INSTALLED {
            get {
                return ResourceManager.GetString("MSG_EXCEL_NOT_INSTALLED", resourceCulture);
            }
        }
        
        internal static string NAME_INPUT_DIALOG_CANCEL_BUTTON {
            get {
                return ResourceManager.GetString("NAME_INPUT_DIALOG_CANCEL_BUTTON", resourceCulture);
            }
        }
        
        internal static string NAME_INPUT_DIALOG_ERROR_TEXT {
            get {
                return ResourceManager.GetString("NAME_INPUT_DIALOG_ERROR_TEXT", resourceCulture);
            }
        }
        
        internal static string NAME_INPUT_DIALOG_OK_BUTTON {
            get {
                return ResourceManager.GetString("NAME_INPUT_DIALOG_OK_BUTTON", resourceCulture);
            }
        }
        
        internal static string POINT_COLUMN_POSITION {
            get {
                return ResourceManager.GetString("POINT_COLUMN_POSITION", resourceCulture);
            }
        }
        
        internal static string POINT_DATA_TYPE {
            get {
                return ResourceManager.GetString("POINT_DATA_TYPE", resourceCulture);
            }
        }
        
        internal static string POINT_DECIMALPOINT {
            get {
                return ResourceManager.GetString("POINT_DECIMALPOINT", resourceCulture);
            }
        }
        
        internal static string POINT_ENERGYPOINT {
            get {
                return ResourceManager.GetString("POINT_ENERGYPOINT", resourceCulture);
            }
        }
        
        internal static string POINT_ID {
            get {
                return ResourceManager.GetString("POINT_ID", resourceCulture);
            }
        }
        
        internal static string POINT_LOWSYSTEM_ID {
            get {
                return ResourceManager.GetString("POINT_LOWSYSTEM_ID", resourceCulture);
            }
        }
        
        internal static string POINT_MEASUREVALUEPOINT {
            get {
                return ResourceManager.GetString("POINT_MEASUREVALUEPOINT", resourceCulture);
            }
        }
        
        internal static string POINT_MULTIPLIER {
            get {
                return ResourceManager.GetString("POINT_MULTIPLIER", resourceCulture);
            }
        }
        
        internal static string POINT_NAME {
            get {
                return ResourceManager.GetString("POINT_NAME", resourceCulture);
            }
        }
        
        internal static string POINT_NAME_CALCULATION {
            get {
                return ResourceManager.GetString("POINT_NAME_CALCULATION", resourceCulture);
            }
        }
        
        internal static string POINT_NAME_MANUAL {
            get {
                return ResourceManager.GetString("POINT_NAME_MANUAL", resourceCulture);
            }
        }
        
        internal static string POINT_NAME_SPCONS {
            get {
                return ResourceManager.GetString("POINT_NAME_SPCONS", resourceCulture);
            }
        }
        
        internal static string POINT_NAME_TIMEZONE {
            get {
                return ResourceManager.GetString("POINT_NAME_TIMEZONE", resourceCulture);
            }
        }
        
        internal static string POINT_OPERATION {
            get {
                return ResourceManager.GetString("POINT_OPERATION", resourceCulture);
            }
        }
        
        internal static string POINT_PRODUCTIONPOINT {
            get {
                return ResourceManager.GetString("POINT_PRODUCTIONPOINT", resourceCulture);
            }
        }
        
        internal static string POINT_REF_ERROR {
            get {
                return ResourceManager.GetString("POINT_REF_ERROR", resourceCulture);
            }
        }
        
        internal static string POINT_TIMEZONEPOINT {
            get {
                return ResourceManager.GetString("POINT_TIMEZONEPOINT", resourceCulture);
            }
        }
        
        internal static string POINT_TIMEZONETYPE {
            get {
                return ResourceManager.GetString("POINT_TIMEZONETYPE", resourceCulture);
            }
        }
        
        internal static string POINT_TYPE {
            get {
                return ResourceManager.GetString("POINT_TYPE", resourceCulture);
            }
        }
        
        internal static string POINT_TYPE_ANALOG {
            get {
                return ResourceManager.GetString("POINT_TYPE_ANALOG", resourceCulture);
            }
        }
        
        internal static string POINT_TYPE_CONTACT {
            get {
                return ResourceManager.GetString("POINT_TYPE_CONTACT", resourceCulture);
            }
        }
        
        internal static string POINT_TYPE_DEMAND {
            get {
                return ResourceManager.GetString("POINT_TYPE_DEMAND", resourceCulture);
            }
        }
        
        internal static string POINT_TYPE_DEMAND15 {
            get {
                return ResourceManager.GetString("POINT_TYPE_DEMAND15", resourceCulture);
            }
        }
        
        internal static string POINT_TYPE_DEMAND30 {
            get {
                return ResourceManager.GetString("POINT_TYPE_DEMAND30", resourceCulture);
            }
        }
        
        internal static string POINT_TYPE_POWER {
            get {
                return ResourceManager.GetString("POINT_TYPE_POWER", resourceCulture);
            }
        }
        
        internal static string POINT_TYPE_PULSE {
            get {
                return ResourceManager.GetString("POINT_TYPE_PULSE", resourceCulture);
            }
        }
        
        internal static string POINT_UNIT {
            get {
                return ResourceManager.GetString("POINT_UNIT", resourceCulture);
            }
        }
        
        internal static string QUOTATION_MARKS_DOUBLE {
            get {
                return ResourceManager.GetString("QUOTATION_MARKS_DOUBLE", resourceCulture);
            }
        }
        
        internal static string QUOTATION_MARKS_NOTHING {
            get {
                return ResourceManager.GetString("QUOTATION_MARKS_NOTHING", resourceCulture);
            }
        }
        
        internal static string QUOTATION_MARKS_SINGLE {
            get {
                return ResourceManager.GetString("QUOTATION_MARKS_SINGLE", resourceCulture);
            }
        }
        
        internal static string REPORT_DATA_SELECT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("REPORT_DATA_SELECT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string REPORT_DELETE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("REPORT_DELETE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string REPORT_DELETE_TEMPLATE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("REPORT_DELETE_TEMPLATE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMMAIN_BUTTONCANCEL {
            get {
                return ResourceManager.GetString("REPORT_ITEMMAIN_BUTTONCANCEL", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMMAIN_BUTTONOK {
            get {
                return ResourceManager.GetString("REPORT_ITEMMAIN_BUTTONOK", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMMAIN_PAGE {
            get {
                return ResourceManager.GetString("REPORT_ITEMMAIN_PAGE", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMMAIN_WINDOWNAME {
            get {
                return ResourceManager.GetString("REPORT_ITEMMAIN_WINDOWNAME", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_BAND_DATASETTING {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_BAND_DATASETTING", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_BAND_HEADERSETTING {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_BAND_HEADERSETTING", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_BUTTONDELETE {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_BUTTONDELETE", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_COL_CELLMERGE {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_COL_CELLMERGE", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_COL_COLUMN {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_COL_COLUMN", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_COL_DECIMALPOINT {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_COL_DECIMALPOINT", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_COL_GROUPNAME {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_COL_GROUPNAME", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_COL_REFERENCEPOINT {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_COL_REFERENCEPOINT", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_COL_TITLE {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_COL_TITLE", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_COL_UNIT {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_COL_UNIT", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_COMBOEDIT_ALLPOINT {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_COMBOEDIT_ALLPOINT", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_COMBOEDIT_POINTGROUP {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_COMBOEDIT_POINTGROUP", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_COMBOMESSAGE_SAMEGROUP {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_COMBOMESSAGE_SAMEGROUP", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_LAYOUT_POINTLIST {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_LAYOUT_POINTLIST", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_LAYOUT_PUTPUTSETTING {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_LAYOUT_PUTPUTSETTING", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_MESSAGE_CANCEL {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_MESSAGE_CANCEL", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_MESSAGE_DRAGDROPLABEL {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_MESSAGE_DRAGDROPLABEL", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_TAITLELABEL {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_TAITLELABEL", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_TREELIST_COLPOINT {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_TREELIST_COLPOINT", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_TREELIST_COLUNIT {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_TREELIST_COLUNIT", resourceCulture);
            }
        }
        
        internal static string REPORT_ITEMVIEW_TREELIST_ITEMLIST {
            get {
                return ResourceManager.GetString("REPORT_ITEMVIEW_TREELIST_ITEMLIST", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINPAGE_BUTTON_PREVIEW {
            get {
                return ResourceManager.GetString("REPORT_MAINPAGE_BUTTON_PREVIEW", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_DATEEND {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_DATEEND", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_DATESTARTLABEL {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_DATESTARTLABEL", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_ERR_SETTINGSET {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_ERR_SETTINGSET", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_LABEL_CANCELING {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_LABEL_CANCELING", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_LABEL_OUTPUTTING {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_LABEL_OUTPUTTING", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_MESSAGE_DATELABEL {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_MESSAGE_DATELABEL", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_MESSAGE_FAIL {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_MESSAGE_FAIL", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_MESSAGE_NOT_FOUND_DIRECTORY {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_MESSAGE_NOT_FOUND_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_MESSAGE_OUTPUTCANCEL {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_MESSAGE_OUTPUTCANCEL", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_MESSAGE_SELECTREPORTTYPE {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_MESSAGE_SELECTREPORTTYPE", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_MESSAGE_SELECTSETTING {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_MESSAGE_SELECTSETTING", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_MESSAGE_SETTINGSET {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_MESSAGE_SETTINGSET", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_MESSAGE_SHEET {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_MESSAGE_SHEET", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_MESSAGE_SUCCESS {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_MESSAGE_SUCCESS", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_MESSAGE_TASKACT {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_MESSAGE_TASKACT", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_OUTPUTFILE {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_OUTPUTFILE", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_OUTPUTREPORT {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_OUTPUTREPORT", resourceCulture);
            }
        }
        
        internal static string REPORT_MAINVIEW_OUTPUTSETTING {
            get {
                return ResourceManager.GetString("REPORT_MAINVIEW_OUTPUTSETTING", resourceCulture);
            }
        }
        
        internal static string REPORT_MESSAGE_ASERT_POINT_NULL {
            get {
                return ResourceManager.GetString("REPORT_MESSAGE_ASERT_POINT_NULL", resourceCulture);
            }
        }
        
        internal static string REPORT_MESSAGE_ASERT_POINTNAME_NULL {
            get {
                return ResourceManager.GetString("REPORT_MESSAGE_ASERT_POINTNAME_NULL", resourceCulture);
            }
        }
        
        internal static string REPORT_MESSAGE_ASSERT_FILE_WRITE_FAILED {
            get {
                return ResourceManager.GetString("REPORT_MESSAGE_ASSERT_FILE_WRITE_FAILED", resourceCulture);
            }
        }
        
        internal static string REPORT_MESSAGE_DELETE {
            get {
                return ResourceManager.GetString("REPORT_MESSAGE_DELETE", resourceCulture);
            }
        }
        
        internal static string REPORT_MESSAGE_ERR_ACTION {
            get {
                return ResourceManager.GetString("REPORT_MESSAGE_ERR_ACTION", resourceCulture);
            }
        }
        
        internal static string REPORT_MESSAGE_ERR_SAVE {
            get {
                return ResourceManager.GetString("REPORT_MESSAGE_ERR_SAVE", resourceCulture);
            }
        }
        
        internal static string REPORT_MESSAGE_ERROR_NO_FILE {
            get {
                return ResourceManager.GetString("REPORT_MESSAGE_ERROR_NO_FILE", resourceCulture);
            }
        }
        
        internal static string REPORT_MESSAGE_MASTERTTEMPLATE {
            get {
                return ResourceManager.GetString("REPORT_MESSAGE_MASTERTTEMPLATE", resourceCulture);
            }
        }
        
        internal static string REPORT_MESSAGE_NOTEMPLATE {
            get {
                return ResourceManager.GetString("REPORT_MESSAGE_NOTEMPLATE", resourceCulture);
            }
        }
        
        internal static string REPORT_MESSAGE_SAVED {
            get {
                return ResourceManager.GetString("REPORT_MESSAGE_SAVED", resourceCulture);
            }
        }
        
        internal static string REPORT_MULTISELECT_MOVE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("REPORT_MULTISELECT_MOVE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string REPORT_OPEN_FOLDER_BUTTON_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("REPORT_OPEN_FOLDER_BUTTON_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string REPORT_OUTPUT_BUTTON_SAVE {
            get {
                return ResourceManager.GetString("REPORT_OUTPUT_BUTTON_SAVE", resourceCulture);
            }
        }
        
        internal static string REPORT_OUTPUT_HEADER_OUTSETTING {
            get {
                return ResourceManager.GetString("REPORT_OUTPUT_HEADER_OUTSETTING", resourceCulture);
            }
        }
        
        internal static string REPORT_OUTPUT_HEADER_OUTTIME {
            get {
                return ResourceManager.GetString("REPORT_OUTPUT_HEADER_OUTTIME", resourceCulture);
            }
        }
        
        internal static string REPORT_OUTPUT_MESSAGE_ERR {
            get {
                return ResourceManager.GetString("REPORT_OUTPUT_MESSAGE_ERR", resourceCulture);
            }
        }
        
        internal static string REPORT_OUTPUT_OUT_DAY {
            get {
                return ResourceManager.GetString("REPORT_OUTPUT_OUT_DAY", resourceCulture);
            }
        }
        
        internal static string REPORT_OUTPUT_OUT_MONTH {
            get {
                return ResourceManager.GetString("REPORT_OUTPUT_OUT_MONTH", resourceCulture);
            }
        }
    }
}
