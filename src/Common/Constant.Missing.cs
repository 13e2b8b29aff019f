/*
 * Three localized texts are read by key from ResourceManager on every property access, using
 * resourceCulture, so a culture change takes effect on the next read because nothing is cached
 * here.
 */
namespace EdgeApp.Common {
    internal partial class Constant {
        
        internal static string DASHBOARD_REFRESH_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_REFRESH_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        internal static string PROGRESS_MESSAGE_DELETE_PROGRESS {
            get {
                return ResourceManager.GetString("PROGRESS_MESSAGE_DELETE_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SETTING_MSG_DELETE_CONFIRM {
            get {
                return ResourceManager.GetString("SETTING_MSG_DELETE_CONFIRM", resourceCulture);
            }
        }
    }
}
