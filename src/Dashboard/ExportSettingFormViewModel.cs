/*
 * A POCO view model for the export settings form that holds one dashboard settings object. The
 * constructor creates a new DashboardModel, so SettingData is not null before a caller assigns
 * one.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using System.Windows.Forms;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// エクスポート設定画面ViewModel
    /// 
    /// </summary>
    [POCOViewModel]
    public class ExportSettingFormViewModel
    {
        /// <summary>
        /// ダッシュボード設定
        /// </summary>
        public virtual DashboardModel SettingData { get; set; }

        /// <summary>
        /// コンストラクタ(デフォルト値設定)
        /// </summary>
        public ExportSettingFormViewModel()
        {
            SettingData = new DashboardModel();
        }
    }
}
