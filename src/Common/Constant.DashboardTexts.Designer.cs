namespace EdgeApp.Common {
    internal partial class Constant {
        
        internal static string DASHBOARD_GRID_HEADER_GRAPHPANEL_NAME_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRID_HEADER_GRAPHPANEL_NAME_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_GRID_HEADER_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("DASHBOARD_GRID_HEADER_NUMBER_TITLE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_GRID_HEADER_UPDATE_TITLE {
            get {
                return ResourceManager.GetString("DASHBOARD_GRID_HEADER_UPDATE_TITLE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_GRIG_HEADER_DASHBOARDNAME_TITLE {
            get {
                return ResourceManager.GetString("DASHBOARD_GRIG_HEADER_DASHBOARDNAME_TITLE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_HTML_AUTOMATIC_SWITCHING_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_HTML_AUTOMATIC_SWITCHING_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_HTML_CONTINUOUS_DISPLAY_LABEL_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_HTML_CONTINUOUS_DISPLAY_LABEL_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_HTML_DISPLAY_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_HTML_DISPLAY_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_HTML_DISPLAY_INTERVAL_LABEL_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_HTML_DISPLAY_INTERVAL_LABEL_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_HTML_FOLDER_CAPTION_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_HTML_FOLDER_CAPTION_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_HTML_OUTPUT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_HTML_OUTPUT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_HTML_SHEET_NAME_HEADER_TITLE {
            get {
                return ResourceManager.GetString("DASHBOARD_HTML_SHEET_NAME_HEADER_TITLE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_HTML_TITLE {
            get {
                return ResourceManager.GetString("DASHBOARD_HTML_TITLE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_IMAGE_FILTER_ALL {
            get {
                return ResourceManager.GetString("DASHBOARD_IMAGE_FILTER_ALL", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_IMAGE_FORM_CANCEL_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_IMAGE_FORM_CANCEL_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_IMAGE_FORM_CAPTION_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_IMAGE_FORM_CAPTION_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_IMAGE_FORM_NO_IMAGE_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_IMAGE_FORM_NO_IMAGE_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_IMAGE_FORM_OK_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_IMAGE_FORM_OK_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_IMAGE_FORM_TITLE {
            get {
                return ResourceManager.GetString("DASHBOARD_IMAGE_FORM_TITLE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_IMAGE_PANEL_ANIMATION_GIF_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_IMAGE_PANEL_ANIMATION_GIF_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_IMAGE_SELECT_FILE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_IMAGE_SELECT_FILE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_LEFT_ALIGN_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_LEFT_ALIGN_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_LIST_DATA_EMPTY {
            get {
                return ResourceManager.GetString("DASHBOARD_LIST_DATA_EMPTY", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_LOAD_DATA_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_LOAD_DATA_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_LOAD_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_LOAD_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_LOAD_FAILED_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_LOAD_FAILED_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_MAX_FILEPATH_LENGTH_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_MAX_FILEPATH_LENGTH_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_MOVE_BACK_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_MOVE_BACK_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_MOVE_FRONT_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_MOVE_FRONT_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_MOVE_FRONTMOST_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_MOVE_FRONTMOST_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_MOVE_SENDTOBACK_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_MOVE_SENDTOBACK_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_NOT_SELECT_IMAGE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_NOT_SELECT_IMAGE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_OPEN_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_OPEN_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_OPEN_WINDOW_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_OPEN_WINDOW_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_OVERWRITE_SAVE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_OVERWRITE_SAVE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_PANEL_DELETE_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_PANEL_DELETE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_PANEL_DISPLAY_NO_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_PANEL_DISPLAY_NO_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_PANEL_DISPLAY_YES_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_PANEL_DISPLAY_YES_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_PANEL_TITLE_DISPLAY_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_PANEL_TITLE_DISPLAY_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_PANEL_TITLE_FORMAT_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_PANEL_TITLE_FORMAT_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_REORDER_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_REORDER_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_ARRANGEMENT_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_ARRANGEMENT_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_AUTOMATIC_UPDATE_CHECKBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_AUTOMATIC_UPDATE_CHECKBOX_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_AUTOSWITCH_CHECKBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_AUTOSWITCH_CHECKBOX_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_BACKCOLOR_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_BACKCOLOR_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_BACKIMAGE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_BACKIMAGE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_CLEAR_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_CLEAR_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_CLOSE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_CLOSE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_DELETE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_DELETE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_DISPLAY_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_DISPLAY_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_EXPORT_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_EXPORT_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_FITSIZE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_FITSIZE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_FULLSCREEN_CHECKBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_FULLSCREEN_CHECKBOX_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_GRAPHPANEL_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_GRAPHPANEL_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_GRID_CHECKBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_GRID_CHECKBOX_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_IMAGE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_IMAGE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_INTERVAL_COMBOBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_INTERVAL_COMBOBOX_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_NEW_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_NEW_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_OPEN_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_OPEN_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_SAVE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_SAVE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_SETTING_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_SETTING_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_SIZE_COMBOBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_SIZE_COMBOBOX_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_TAB_CHECKBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_TAB_CHECKBOX_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_TIMESTAMP_DISPLAY_CHECKBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_TIMESTAMP_DISPLAY_CHECKBOX_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBON_TITLE_CHECKBOX_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_TITLE_CHECKBOX_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPAGE_DISPLAY_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPAGE_DISPLAY_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPAGE_FILE_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPAGE_FILE_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPAGE_LAYOUT_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPAGE_LAYOUT_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPAGEGROUP_ADD_PANEL_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPAGEGROUP_ADD_PANEL_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPAGEGROUP_ARRANGEMENT_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPAGEGROUP_ARRANGEMENT_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPAGEGROUP_DASHBOARD_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPAGEGROUP_DASHBOARD_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPAGEGROUP_DISPLAY_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPAGEGROUP_DISPLAY_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPAGEGROUP_EXPORT_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPAGEGROUP_EXPORT_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPAGEGROUP_FILE_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPAGEGROUP_FILE_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPAGEGROUP_SETTING_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPAGEGROUP_SETTING_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBBONPANGEGROUP_FORMAT_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBONPANGEGROUP_FORMAT_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIBOON_CARD_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBOON_CARD_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_RIGHT_ALIGN_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIGHT_ALIGN_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SAVE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_SAVE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SAVE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_SAVE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SAVE_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_SAVE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SAVE_QUESTION_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_SAVE_QUESTION_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SAVE_TITLE {
            get {
                return ResourceManager.GetString("DASHBOARD_SAVE_TITLE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SAVE_WINDOW_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_SAVE_WINDOW_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SAVEAS_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_SAVEAS_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SAVEAS_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_SAVEAS_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SELECT_FAILD_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_SELECT_FAILD_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SETTING_AUTOEXPORTTARGET_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_SETTING_AUTOEXPORTTARGET_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SETTING_AUTOSWITCHINGINTERVAL_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_SETTING_AUTOSWITCHINGINTERVAL_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SETTING_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_SETTING_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SETTING_FOLDERPATH_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_SETTING_FOLDERPATH_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SETTING_POINT_INFO_CHANGE_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_SETTING_POINT_INFO_CHANGE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SETTING_TITLE {
            get {
                return ResourceManager.GetString("DASHBOARD_SETTING_TITLE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SHEET_COPY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_SHEET_COPY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_SIZE_CHANGE_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_SIZE_CHANGE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_TAB_COPY_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_TAB_COPY_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_TIMESTAMP_FORMT_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_TIMESTAMP_FORMT_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_TIMESTAMP_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_TIMESTAMP_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_TITLE_FORMAT_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_TITLE_FORMAT_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_UPDATING_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_UPDATING_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_ALREADY_COLLECTED_ORVERWRITE_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_ALREADY_COLLECTED_ORVERWRITE_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_CALC_FAILED_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_CALC_FAILED_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_CALC_LIMIT_DAYS_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_CALC_LIMIT_DAYS_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_CALC_SELECT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_CALC_SELECT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_CALC_SUCCESS_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_CALC_SUCCESS_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_CANCEL_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DATA_CANCEL_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_CANCEL_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_CANCEL_COMPLETE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_CANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_CANCEL_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_CLOSE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DATA_CLOSE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COLLECT_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DATA_COLLECT_BUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COLLECT_LIMIT_DAYS_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_COLLECT_LIMIT_DAYS_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_COLLECTION_BUTTON_TEXT_COLL {
            get {
                return ResourceManager.GetString("DATA_COLLECTION_BUTTON_TEXT_COLL", resourceCulture);
            }
        }
        
        internal static string DATA_COLLECTION_BUTTON_TEXT_FILE {
            get {
                return ResourceManager.GetString("DATA_COLLECTION_BUTTON_TEXT_FILE", resourceCulture);
            }
        }
        
        internal static string DATA_COLLECTION_DATA_FILE_TEXT {
            get {
                return ResourceManager.GetString("DATA_COLLECTION_DATA_FILE_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COLLECTION_DEMAND_DATA_FILE_TEXT {
            get {
                return ResourceManager.GetString("DATA_COLLECTION_DEMAND_DATA_FILE_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COMBO_BOX_ALL_TEXT {
            get {
                return ResourceManager.GetString("DATA_COMBO_BOX_ALL_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COMBO_BOX_MODEL_TEXT {
            get {
                return ResourceManager.GetString("DATA_COMBO_BOX_MODEL_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COMBO_ITEM_24HOURS_TEXT {
            get {
                return ResourceManager.GetString("DATA_COMBO_ITEM_24HOURS_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COMBO_ITEM_DAY_TEXT {
            get {
                return ResourceManager.GetString("DATA_COMBO_ITEM_DAY_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COMBO_ITEM_HALF_TEXT {
            get {
                return ResourceManager.GetString("DATA_COMBO_ITEM_HALF_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COMBO_ITEM_HOUR_TEXT {
            get {
                return ResourceManager.GetString("DATA_COMBO_ITEM_HOUR_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COMBO_ITEM_MONTH_TEXT {
            get {
                return ResourceManager.GetString("DATA_COMBO_ITEM_MONTH_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COMBO_ITEM_QUARTER_TEXT {
            get {
                return ResourceManager.GetString("DATA_COMBO_ITEM_QUARTER_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COMBO_ITEM_TIME_TEXT {
            get {
                return ResourceManager.GetString("DATA_COMBO_ITEM_TIME_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_COMBO_ITEM_YEAR_TEXT {
            get {
                return ResourceManager.GetString("DATA_COMBO_ITEM_YEAR_TEXT", resourceCulture);
            }
        }
        
        internal static string DATA_DATAOUTPUT_BUTTON_TEXT_OUTPUT {
            get {
                return ResourceManager.GetString("DATA_DATAOUTPUT_BUTTON_TEXT_OUTPUT", resourceCulture);
            }
        }
        
        internal static string DATA_DATAOUTPUT_BUTTON_TEXT_REGIST {
            get {
                return ResourceManager.GetString("DATA_DATAOUTPUT_BUTTON_TEXT_REGIST", resourceCulture);
            }
        }
        
        internal static string DATA_DB_READ_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_DB_READ_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_DELETE_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_DELETE_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_DELETE_FAILED_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_DELETE_FAILED_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_DELETE_SELECTION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_DELETE_SELECTION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_DELETE_TITLE {
            get {
                return ResourceManager.GetString("DATA_DELETE_TITLE", resourceCulture);
            }
        }
        
        internal static string DATA_DISCARDED_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_DISCARDED_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_DONT_FOUND_FILE_FOR_NOTCOLLECTION_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_DONT_FOUND_FILE_FOR_NOTCOLLECTION_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_DONT_FOUND_FILE_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_DONT_FOUND_FILE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_DONT_FOUND_FILE_WITHERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_DONT_FOUND_FILE_WITHERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_EDITING_DATA_REGISTERING_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_EDITING_DATA_REGISTERING_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_EMPTY_FILENAME_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_EMPTY_FILENAME_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_END_TIME_LABEL {
            get {
                return ResourceManager.GetString("DATA_END_TIME_LABEL", resourceCulture);
            }
        }
        
        internal static string DATA_EXPORT_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DATA_EXPORT_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DATA_EXPORT_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("DATA_EXPORT_DIALOG_TITLE", resourceCulture);
            }
        }
    }
}
