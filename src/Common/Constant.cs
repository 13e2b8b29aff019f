/*
 * Exposes localized text as read-only static string properties. Each property looks up one entry
 * by a fixed key, using the static ResourceManager and resourceCulture that the partial Constant
 * class refers to. Every getter does the lookup again on each read and stores nothing, so the
 * result follows whatever resourceCulture and the resource data hold at that moment. In every case
 * the key passed to GetString is exactly the property's own name, and that string is the only link
 * between a property access and its resource entry. The properties have no setters and take no
 * arguments, so their text can only change through the resources or the culture.
 */
namespace EdgeApp.Common {
    internal partial class Constant {

        /// <summary>
        /// Like every property below, this getter only passes the value through: it returns
        /// whatever GetString yields for its key under resourceCulture, adding no default text,
        /// trimming or formatting. Since nothing is cached, two reads that resourceCulture changes
        /// between can return text in different languages.
        /// </summary>
        internal static string REPORT_OUTPUT_OUT_TIME {
            get {
                return ResourceManager.GetString("REPORT_OUTPUT_OUT_TIME", resourceCulture);
            }
        }

        internal static string REPORT_OUTPUT_TITLE_FOLDER {
            get {
                return ResourceManager.GetString("REPORT_OUTPUT_TITLE_FOLDER", resourceCulture);
            }
        }

        /// <summary>
        /// The key keeps the spelling ERROE exactly as written. If the property is renamed and the
        /// string is not, or the reverse, the lookup points at a different entry than the resources
        /// hold.
        /// </summary>
        internal static string REPORT_PAGE_COPY_ERROE_MESSAGE {
            get {
                return ResourceManager.GetString("REPORT_PAGE_COPY_ERROE_MESSAGE", resourceCulture);
            }
        }

        internal static string REPORT_PAGE_SETTING_DELETE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("REPORT_PAGE_SETTING_DELETE_ERROR_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The property name and the key string are separate literals that happen to match. The
        /// compiler never checks that they agree, so any rename must change both, and the resource
        /// entry as well.
        /// </summary>
        internal static string REPORT_REGISTRATION_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("REPORT_REGISTRATION_COMPLETE_MESSAGE", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGDIALOG_CLOSE_MESSAGE {
            get {
                return ResourceManager.GetString("REPORT_SETTINGDIALOG_CLOSE_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// The REPORT_SETTINGLIST_ keys start here and run down to
        /// REPORT_SETTINGLIST_MESSAGE_SETTINGEMPTY. Adding a new one means adding both a property
        /// and a resource entry under the identical key, because nothing here derives one from the
        /// other.
        /// </summary>
        internal static string REPORT_SETTINGLIST_BAND_AUTOEXPORT {
            get {
                return ResourceManager.GetString("REPORT_SETTINGLIST_BAND_AUTOEXPORT", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGLIST_BAND_SETTINGDATA {
            get {
                return ResourceManager.GetString("REPORT_SETTINGLIST_BAND_SETTINGDATA", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGLIST_BUTTON_NEWPAGE {
            get {
                return ResourceManager.GetString("REPORT_SETTINGLIST_BUTTON_NEWPAGE", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGLIST_COL_NUMBER {
            get {
                return ResourceManager.GetString("REPORT_SETTINGLIST_COL_NUMBER", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGLIST_COL_SETTINGNAME {
            get {
                return ResourceManager.GetString("REPORT_SETTINGLIST_COL_SETTINGNAME", resourceCulture);
            }
        }

        /// <summary>
        /// COL_ and COLUMN_ are distinct prefixes, not aliases. REPORT_SETTINGLIST_COLUMN_EMPTY is
        /// its own entry, separate from the two REPORT_SETTINGLIST_COL_ keys above it.
        /// </summary>
        internal static string REPORT_SETTINGLIST_COLUMN_EMPTY {
            get {
                return ResourceManager.GetString("REPORT_SETTINGLIST_COLUMN_EMPTY", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGLIST_FORMNAME {
            get {
                return ResourceManager.GetString("REPORT_SETTINGLIST_FORMNAME", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGLIST_MESSAGE_SETTINGEMPTY {
            get {
                return ResourceManager.GetString("REPORT_SETTINGLIST_MESSAGE_SETTINGEMPTY", resourceCulture);
            }
        }

        /// <summary>
        /// Most of the REPORT_SETTINGMAIN_ keys begin here. Three related keys further down use the
        /// prefixes REPORT_SETTINMAIN_, REPORT_SETTNIGMAIN_ and REPORT_STTINGMAIN_ instead, so a
        /// search by the REPORT_SETTINGMAIN_ prefix alone will not find them.
        /// </summary>
        internal static string REPORT_SETTINGMAIN_ANALOGLABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_ANALOGLABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_AUTODAY {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_AUTODAY", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_AUTOMONTH {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_AUTOMONTH", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_AUTOYEAR {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_AUTOYEAR", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_COLUMNNAME_PAGE {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_COLUMNNAME_PAGE", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_COLUMNNAME_TITLE {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_COLUMNNAME_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// The REPORT_SETTINGMAIN_COMBOBOX_ keys are AVE, COMP, COMPABSOLUTE, ENDTIME, MAX and MIN.
        /// The STARTTIME counterpart sits apart under REPORT_STTINGMAIN_COMBOBOX_STARTTIME, near
        /// the end of the REPORT_ properties.
        /// </summary>
        internal static string REPORT_SETTINGMAIN_COMBOBOX_AVE {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_COMBOBOX_AVE", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_COMBOBOX_COMP {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_COMBOBOX_COMP", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_COMBOBOX_COMPABSOLUTE {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_COMBOBOX_COMPABSOLUTE", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_COMBOBOX_ENDTIME {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_COMBOBOX_ENDTIME", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_COMBOBOX_MAX {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_COMBOBOX_MAX", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_COMBOBOX_MIN {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_COMBOBOX_MIN", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_COMPANYNAMELABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_COMPANYNAMELABEL", resourceCulture);
            }
        }

        /// <summary>
        /// DAILY, MONTHLY and YEARLY here are separate keys from AUTODAY, AUTOMONTH and AUTOYEAR
        /// above. Changing the text of one set leaves the other unchanged.
        /// </summary>
        internal static string REPORT_SETTINGMAIN_DAILY {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_DAILY", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_DELETEBUTTON {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_DELETEBUTTON", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_DEMANDLABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_DEMANDLABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_EDITBUTTON {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_EDITBUTTON", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_ERR_SETTINGNAME {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_ERR_SETTINGNAME", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_FORMATLABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_FORMATLABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_HEADERTIMELABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_HEADERTIMELABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_MAINLABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_MAINLABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_MESSAGE_ACTION {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_MESSAGE_ACTION", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_MESSAGE_OVERWRITE {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_MESSAGE_OVERWRITE", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_MESSAGELABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_MESSAGELABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_MONTHLY {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_MONTHLY", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_OKBUTTON {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_OKBUTTON", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_PAGENAME {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_PAGENAME", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_POWERCOMPLABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_POWERCOMPLABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_POWERLABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_POWERLABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_SETTINGNAMELABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_SETTINGNAMELABEL", resourceCulture);
            }
        }

        /// <summary>
        /// STAMP1LABEL through STAMP3LABEL and STAMPLABEL share the REPORT_SETTINGMAIN_ prefix. The
        /// fourth numbered stamp key is REPORT_SETTNIGMAIN_STAMP4LABEL, so code that builds these
        /// names from a number and a single prefix would not reach it.
        /// </summary>
        internal static string REPORT_SETTINGMAIN_STAMP1LABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_STAMP1LABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_STAMP2LABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_STAMP2LABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_STAMP3LABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_STAMP3LABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_STAMPLABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_STAMPLABEL", resourceCulture);
            }
        }

        internal static string REPORT_SETTINGMAIN_YEARLY {
            get {
                return ResourceManager.GetString("REPORT_SETTINGMAIN_YEARLY", resourceCulture);
            }
        }

        /// <summary>
        /// This key uses the prefix REPORT_SETTINMAIN_, not the REPORT_SETTINGMAIN_ of its
        /// neighbours. The resource entry must carry this exact spelling for the lookup to find it.
        /// </summary>
        internal static string REPORT_SETTINMAIN_CLOSEBUTTON {
            get {
                return ResourceManager.GetString("REPORT_SETTINMAIN_CLOSEBUTTON", resourceCulture);
            }
        }

        /// <summary>
        /// This key uses the prefix REPORT_SETTNIGMAIN_. It is the only numbered stamp key outside
        /// the REPORT_SETTINGMAIN_ group, and its resource entry must match this spelling.
        /// </summary>
        internal static string REPORT_SETTNIGMAIN_STAMP4LABEL {
            get {
                return ResourceManager.GetString("REPORT_SETTNIGMAIN_STAMP4LABEL", resourceCulture);
            }
        }

        /// <summary>
        /// This key uses the prefix REPORT_STTINGMAIN_ and pairs with
        /// REPORT_SETTINGMAIN_COMBOBOX_ENDTIME in name only. Nothing in the code ties the two
        /// together.
        /// </summary>
        internal static string REPORT_STTINGMAIN_COMBOBOX_STARTTIME {
            get {
                return ResourceManager.GetString("REPORT_STTINGMAIN_COMBOBOX_STARTTIME", resourceCulture);
            }
        }

        /// <summary>
        /// From here the keys switch to the RESTORE_ prefix. Like all the others, they read the
        /// single shared resourceCulture, so texts read one after another come from the same
        /// culture as long as nothing changes it in between.
        /// </summary>
        internal static string RESTORE_CHECK_ALL {
            get {
                return ResourceManager.GetString("RESTORE_CHECK_ALL", resourceCulture);
            }
        }

        internal static string RESTORE_CHECK_SETTING {
            get {
                return ResourceManager.GetString("RESTORE_CHECK_SETTING", resourceCulture);
            }
        }

        internal static string RESTORE_CONTENTS_LABEL {
            get {
                return ResourceManager.GetString("RESTORE_CONTENTS_LABEL", resourceCulture);
            }
        }

        internal static string RESTORE_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("RESTORE_DIALOG_MESSAGE", resourceCulture);
            }
        }

        internal static string RESTORE_EXECUTION_BUTTON {
            get {
                return ResourceManager.GetString("RESTORE_EXECUTION_BUTTON", resourceCulture);
            }
        }

        internal static string RESTORE_EXECUTION_MESSAGE {
            get {
                return ResourceManager.GetString("RESTORE_EXECUTION_MESSAGE", resourceCulture);
            }
        }

        internal static string RESTORE_FAIL_MESSAGE {
            get {
                return ResourceManager.GetString("RESTORE_FAIL_MESSAGE", resourceCulture);
            }
        }

        internal static string RESTORE_FILE_ERROR {
            get {
                return ResourceManager.GetString("RESTORE_FILE_ERROR", resourceCulture);
            }
        }

        internal static string RESTORE_NG_FOLDER {
            get {
                return ResourceManager.GetString("RESTORE_NG_FOLDER", resourceCulture);
            }
        }

        internal static string RESTORE_NOT_FILES {
            get {
                return ResourceManager.GetString("RESTORE_NOT_FILES", resourceCulture);
            }
        }

        internal static string RESTORE_PATH_LABEL {
            get {
                return ResourceManager.GetString("RESTORE_PATH_LABEL", resourceCulture);
            }
        }

        /// <summary>
        /// RESTORE_REQUIRED_FREE_SPACE and RESTORE_STORAGE_FREE_SPACE are two independent entries.
        /// Any number shown next to them is not produced by these getters, which return only the
        /// stored text.
        /// </summary>
        internal static string RESTORE_REQUIRED_FREE_SPACE {
            get {
                return ResourceManager.GetString("RESTORE_REQUIRED_FREE_SPACE", resourceCulture);
            }
        }

        internal static string RESTORE_STORAGE_FREE_SPACE {
            get {
                return ResourceManager.GetString("RESTORE_STORAGE_FREE_SPACE", resourceCulture);
            }
        }

        internal static string RESTORE_SUCCESS_MESSAGE {
            get {
                return ResourceManager.GetString("RESTORE_SUCCESS_MESSAGE", resourceCulture);
            }
        }

        internal static string RESTORE_TITLE {
            get {
                return ResourceManager.GetString("RESTORE_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// SELECT_LANGUAGE_CAPTION, HINT and TITLE parallel the SETTING_LANGUAGE_ CAPTION, HINT and
        /// TITLE keys further down. They are separate entries, so editing the text of one set does
        /// not change the other.
        /// </summary>
        internal static string SELECT_LANGUAGE_CAPTION {
            get {
                return ResourceManager.GetString("SELECT_LANGUAGE_CAPTION", resourceCulture);
            }
        }

        internal static string SELECT_LANGUAGE_HINT {
            get {
                return ResourceManager.GetString("SELECT_LANGUAGE_HINT", resourceCulture);
            }
        }

        internal static string SELECT_LANGUAGE_TITLE {
            get {
                return ResourceManager.GetString("SELECT_LANGUAGE_TITLE", resourceCulture);
            }
        }

        internal static string SETTING_AGGREGATION_PERIOD {
            get {
                return ResourceManager.GetString("SETTING_AGGREGATION_PERIOD", resourceCulture);
            }
        }

        internal static string SETTING_AUTO_COLLECT {
            get {
                return ResourceManager.GetString("SETTING_AUTO_COLLECT", resourceCulture);
            }
        }

        internal static string SETTING_AUTO_DATA {
            get {
                return ResourceManager.GetString("SETTING_AUTO_DATA", resourceCulture);
            }
        }

        internal static string SETTING_AUTO_EXECUTE {
            get {
                return ResourceManager.GetString("SETTING_AUTO_EXECUTE", resourceCulture);
            }
        }

        internal static string SETTING_AUTO_HTML {
            get {
                return ResourceManager.GetString("SETTING_AUTO_HTML", resourceCulture);
            }
        }

        /// <summary>
        /// SETTING_AUTO_MSG_ALL_OFF and SETTING_AUTO_MSG_COLLECT_ON are the only SETTING_AUTO_MSG_
        /// keys. The remaining SETTING_AUTO_ properties use single-word suffixes.
        /// </summary>
        internal static string SETTING_AUTO_MSG_ALL_OFF {
            get {
                return ResourceManager.GetString("SETTING_AUTO_MSG_ALL_OFF", resourceCulture);
            }
        }

        internal static string SETTING_AUTO_MSG_COLLECT_ON {
            get {
                return ResourceManager.GetString("SETTING_AUTO_MSG_COLLECT_ON", resourceCulture);
            }
        }

        internal static string SETTING_AUTO_REPORT {
            get {
                return ResourceManager.GetString("SETTING_AUTO_REPORT", resourceCulture);
            }
        }

        internal static string SETTING_AUTO_UPDATE {
            get {
                return ResourceManager.GetString("SETTING_AUTO_UPDATE", resourceCulture);
            }
        }

        internal static string SETTING_BACK_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_BACK_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_CANCEL_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_CANCEL_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_CLOSE_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_CLOSE_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_COLLECTION_CAPTION {
            get {
                return ResourceManager.GetString("SETTING_COLLECTION_CAPTION", resourceCulture);
            }
        }

        internal static string SETTING_COLLECTION_DATA {
            get {
                return ResourceManager.GetString("SETTING_COLLECTION_DATA", resourceCulture);
            }
        }

        /// <summary>
        /// The ECOSERVER_TIME and EDGECROSS_CYCLE collection keys have separate TITLE_CHANGE
        /// siblings further down under SETTING_ECOSERVER_ and SETTING_EDGECROSS_. The two families
        /// are not linked by the code.
        /// </summary>
        internal static string SETTING_COLLECTION_ECOSERVER_TIME {
            get {
                return ResourceManager.GetString("SETTING_COLLECTION_ECOSERVER_TIME", resourceCulture);
            }
        }

        internal static string SETTING_COLLECTION_EDGECROSS_CYCLE {
            get {
                return ResourceManager.GetString("SETTING_COLLECTION_EDGECROSS_CYCLE", resourceCulture);
            }
        }

        internal static string SETTING_COLLECTION_GETCYCLE {
            get {
                return ResourceManager.GetString("SETTING_COLLECTION_GETCYCLE", resourceCulture);
            }
        }

        internal static string SETTING_COLLECTION_GETDAY {
            get {
                return ResourceManager.GetString("SETTING_COLLECTION_GETDAY", resourceCulture);
            }
        }

        internal static string SETTING_COLLECTION_GETMONTH {
            get {
                return ResourceManager.GetString("SETTING_COLLECTION_GETMONTH", resourceCulture);
            }
        }

        internal static string SETTING_COLLECTION_GETYEAR {
            get {
                return ResourceManager.GetString("SETTING_COLLECTION_GETYEAR", resourceCulture);
            }
        }

        internal static string SETTING_COLLECTION_HINT {
            get {
                return ResourceManager.GetString("SETTING_COLLECTION_HINT", resourceCulture);
            }
        }

        internal static string SETTING_COLLECTION_TITLE {
            get {
                return ResourceManager.GetString("SETTING_COLLECTION_TITLE", resourceCulture);
            }
        }

        internal static string SETTING_ECOSERVER_TITLE_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_ECOSERVER_TITLE_CHANGE", resourceCulture);
            }
        }

        internal static string SETTING_EDGECROSS_TITLE_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_EDGECROSS_TITLE_CHANGE", resourceCulture);
            }
        }

        /// <summary>
        /// SETTING_ERROR_LIST_ and SETTING_ERRORLIST_ differ only by an underscore, and both are
        /// exact keys. Writing one where the other is meant looks up a different entry.
        /// </summary>
        internal static string SETTING_ERROR_LIST_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_ERROR_LIST_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_ERRORLIST_RIBBON_PAGE_GROUP_TEST {
            get {
                return ResourceManager.GetString("SETTING_ERRORLIST_RIBBON_PAGE_GROUP_TEST", resourceCulture);
            }
        }

        internal static string SETTING_EXPORT_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_EXPORT_BUTTON", resourceCulture);
            }
        }

        /// <summary>
        /// Each getter returns the whole stored string unchanged, so any structure inside this
        /// filter text comes only from the resource data.
        /// </summary>
        internal static string SETTING_EXPORT_DIALOG_FILTER {
            get {
                return ResourceManager.GetString("SETTING_EXPORT_DIALOG_FILTER", resourceCulture);
            }
        }

        internal static string SETTING_EXPORT_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("SETTING_EXPORT_DIALOG_TITLE", resourceCulture);
            }
        }

        internal static string SETTING_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }

        internal static string SETTING_EXPORT_EXCEL_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_EXPORT_EXCEL_COMPLETE_MESSAGE", resourceCulture);
            }
        }

        internal static string SETTING_EXPORT_EXCEL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_EXPORT_EXCEL_ERROR_MESSAGE", resourceCulture);
            }
        }

        internal static string SETTING_EXPORT_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_EXPORT_MESSAGE", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_BUTTON_ADDITION {
            get {
                return ResourceManager.GetString("SETTING_GROUP_BUTTON_ADDITION", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_BUTTON_CANCEL {
            get {
                return ResourceManager.GetString("SETTING_GROUP_BUTTON_CANCEL", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_BUTTON_DELETE {
            get {
                return ResourceManager.GetString("SETTING_GROUP_BUTTON_DELETE", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_BUTTON_EDIT {
            get {
                return ResourceManager.GetString("SETTING_GROUP_BUTTON_EDIT", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_BUTTON_SAVE {
            get {
                return ResourceManager.GetString("SETTING_GROUP_BUTTON_SAVE", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_GROUP_HINT_LABEL", resourceCulture);
            }
        }

        /// <summary>
        /// The five SETTING_GROUP_MSG_ASERT_ keys and SETTING_GROUP_MSG_MAX_RECORDS_REF keep the
        /// spelling ASERT exactly. A resource entry spelled any other way is never reached through
        /// these properties.
        /// </summary>
        internal static string SETTING_GROUP_MSG_ASERT_GROUP_IN_MAX_RECORDS {
            get {
                return ResourceManager.GetString("SETTING_GROUP_MSG_ASERT_GROUP_IN_MAX_RECORDS", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_MSG_ASERT_GROUP_MAX_RECORDS {
            get {
                return ResourceManager.GetString("SETTING_GROUP_MSG_ASERT_GROUP_MAX_RECORDS", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_MSG_ASERT_MAX_LEVEL {
            get {
                return ResourceManager.GetString("SETTING_GROUP_MSG_ASERT_MAX_LEVEL", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_MSG_ASERT_NAME_MAX_LENGTH {
            get {
                return ResourceManager.GetString("SETTING_GROUP_MSG_ASERT_NAME_MAX_LENGTH", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_MSG_ASERT_POINT_MAX_RECORDS {
            get {
                return ResourceManager.GetString("SETTING_GROUP_MSG_ASERT_POINT_MAX_RECORDS", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_MSG_MAX_RECORDS_REF {
            get {
                return ResourceManager.GetString("SETTING_GROUP_MSG_MAX_RECORDS_REF", resourceCulture);
            }
        }

        internal static string SETTING_GROUP_TITLE {
            get {
                return ResourceManager.GetString("SETTING_GROUP_TITLE", resourceCulture);
            }
        }

        internal static string SETTING_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_HINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_IMPORT_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_IMPORT_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_IMPORT_DIALOG_FILTER {
            get {
                return ResourceManager.GetString("SETTING_IMPORT_DIALOG_FILTER", resourceCulture);
            }
        }

        internal static string SETTING_IMPORT_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("SETTING_IMPORT_DIALOG_TITLE", resourceCulture);
            }
        }

        internal static string SETTING_IMPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_IMPORT_ERROR_MESSAGE", resourceCulture);
            }
        }

        internal static string SETTING_IMPORT_MSG_CAST {
            get {
                return ResourceManager.GetString("SETTING_IMPORT_MSG_CAST", resourceCulture);
            }
        }

        /// <summary>
        /// The key keeps the spelling DUPRICATE. The resource entry must match it character for
        /// character for this getter to find its text.
        /// </summary>
        internal static string SETTING_IMPORT_MSG_DUPRICATE {
            get {
                return ResourceManager.GetString("SETTING_IMPORT_MSG_DUPRICATE", resourceCulture);
            }
        }

        internal static string SETTING_IMPORT_MSG_MISMATCH {
            get {
                return ResourceManager.GetString("SETTING_IMPORT_MSG_MISMATCH", resourceCulture);
            }
        }

        internal static string SETTING_IMPORT_MSG_NULL {
            get {
                return ResourceManager.GetString("SETTING_IMPORT_MSG_NULL", resourceCulture);
            }
        }

        internal static string SETTING_IMPORT_MSG_READ {
            get {
                return ResourceManager.GetString("SETTING_IMPORT_MSG_READ", resourceCulture);
            }
        }

        internal static string SETTING_IMPORT_MSG_VALUE {
            get {
                return ResourceManager.GetString("SETTING_IMPORT_MSG_VALUE", resourceCulture);
            }
        }

        /// <summary>
        /// SETTING_LANGUAGE_CHANGE has no SELECT_LANGUAGE_ counterpart. The other three
        /// SETTING_LANGUAGE_ keys mirror the SELECT_LANGUAGE_ ones above.
        /// </summary>
        internal static string SETTING_LANGUAGE_CAPTION {
            get {
                return ResourceManager.GetString("SETTING_LANGUAGE_CAPTION", resourceCulture);
            }
        }

        internal static string SETTING_LANGUAGE_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_LANGUAGE_CHANGE", resourceCulture);
            }
        }

        internal static string SETTING_LANGUAGE_HINT {
            get {
                return ResourceManager.GetString("SETTING_LANGUAGE_HINT", resourceCulture);
            }
        }

        internal static string SETTING_LANGUAGE_TITLE {
            get {
                return ResourceManager.GetString("SETTING_LANGUAGE_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// This key uses the prefix SETTING_LOESYSTEM_, unlike the SETTING_LOWSYSTEM_ keys that
        /// follow. A search for SETTING_LOWSYSTEM_ will not find it, and its resource entry must
        /// match this spelling.
        /// </summary>
        internal static string SETTING_LOESYSTEM_NAME_COLUMN {
            get {
                return ResourceManager.GetString("SETTING_LOESYSTEM_NAME_COLUMN", resourceCulture);
            }
        }

        /// <summary>
        /// The SETTING_LOWSYSTEM_ keys begin here and run to the last property in the class. Each
        /// remains an independent lookup with no shared prefix handling.
        /// </summary>
        internal static string SETTING_LOWSYSTEM_ACQUISITION_COMBO_FOLDER {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_ACQUISITION_COMBO_FOLDER", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_ACQUISITION_COMBO_HTTP {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_ACQUISITION_COMBO_HTTP", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_ACQUISITION_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_ACQUISITION_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_ADD_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_ADD_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_AFTER_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_AFTER_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_BEFORE_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_BEFORE_TEXT", resourceCulture);
            }
        }

        /// <summary>
        /// SETTING_LOWSYSTEM_COLLECTION_COMBO_NO and its YES sibling are separate entries. Their
        /// text is whatever the resources hold, and these getters never produce a boolean or an
        /// index.
        /// </summary>
        internal static string SETTING_LOWSYSTEM_COLLECTION_COMBO_NO {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_COLLECTION_COMBO_NO", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_COLLECTION_COMBO_YES {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_COLLECTION_COMBO_YES", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_COLLECTION_DEMAND_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_COLLECTION_DEMAND_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_COLLECTION_POINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_COLLECTION_POINT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_COMPLETE_MESSAGE", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DATA_COLLECTION_ABSENCE_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DATA_COLLECTION_ABSENCE_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DATA_DIALOG_FILTER {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DATA_DIALOG_FILTER", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DATA_FILE_REGISTRATION_CHECKBOX_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DATA_FILE_REGISTRATION_CHECKBOX_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DATE_FORMAT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DATE_FORMAT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DELETE_BUTTON {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DELETE_BUTTON", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DEMAND_COLLECTION_LAYOUT_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DEMAND_COLLECTION_LAYOUT_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DEMAND_LIMIT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DEMAND_LIMIT_LABEL", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DEMAND_LIMIT_REGISTRATION_CHECKBOX_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DEMAND_LIMIT_REGISTRATION_CHECKBOX_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DEMAND_PATH_LAYOUT_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DEMAND_PATH_LAYOUT_TEXT", resourceCulture);
            }
        }

        internal static string SETTING_LOWSYSTEM_DEMAND_POINT_FILE_LAYOUT_TEXT {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DEMAND_POINT_FILE_LAYOUT_TEXT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last property of this part of the class. It follows the same pattern of one
        /// fresh lookup per read, with the key equal to the property name.
        /// </summary>
        internal static string SETTING_LOWSYSTEM_DEMAND_POINT_REGISTRATION_FILE_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_DEMAND_POINT_REGISTRATION_FILE_LABEL", resourceCulture);
            }
        }
    }
}
