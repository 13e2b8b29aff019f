/*
 * Holds helpers for the data management view's handlers: closing the wait panel and re-enabling
 * the screen, testing a cell against the overflow limits, and setting a date edit to a rounded
 * time. AdjustDateTime reads the ribbon mode items. It rounds to 15 minutes in manual edit and to
 * the hour otherwise, keeps the collection or extraction start/end pair ordered depending on
 * barCheckCollection, and in manual edit caps the extraction range at 44639 minutes.
 */
namespace EdgeApp.DataManagement
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraTreeList;

    using EdgeApp.Common;
    using EdgeApp.Models;

    /// <summary>
    /// DataManagementViewクラス。<br/>
    /// データ管理画面のデザイナ編集用のパーシャルクラス。
    /// </summary>
    public partial class DataManagementView
    {
        /// <summary>
        /// WaitPanelを削除
        /// </summary>
        private void HideWaitPanel()
        {
            // After the wait panel is hidden, the parent form, which must be a MainForm, gets its
            // navigation bar back, and both layouts and the ribbon are re-enabled.
            AppUtils.HideWaitPanel(this);

            // 非表示化の後処理
            ((Main.MainForm)this.ParentForm).NaviBarEnabled(true);
            this.collectionLayoutControl.Enabled = true;
            this.extractionLayoutControl.Enabled = true;
            this.ribbonControl.Enabled = true;
        }

        /// <summary>
        /// 値オーバーフローの判定
        /// </summary>
        /// <param name="row">データ行</param>
        /// <param name="col">データカラム</param>
        /// <returns>判定結果</returns>
        internal static bool IsOverFlow(DataRow row, DataColumn col)
        {
            // Field<double?> yields null for DBNull, and a null value is never reported as an
            // overflow.
            double? value = row.Field<double?>(col);
            if (value != null)
            {
                double val = (double)value;

                // Only values strictly outside the two limits count; a value equal to either limit
                // is not an overflow.
                if (val < NEGATIVE_OVERFLOW_VALUE || POSITIVE_OVERFLOW_VALUE < val)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 選択された日付を調整し、デザイナーを設定します。
        /// </summary>
        /// <param name="edit">日付デザイナ</param>
        /// <param name="newTime">新規時間</param>
        private void AdjustDateTime(DevExpress.XtraEditors.DateEdit edit, DateTime newTime)
        {
            // 手動編集bar button状態による場合
            if (this.barCheckManualEdit.Checked)
            {
                // TimeEditの分刻みを15分単位で行うため、入力された時間を15分単位に調整する
                edit.EditValue = AppUtils.RoundDown(newTime, new TimeSpan(0, 15, 0));
            }
            else
            {
                // 1時間単位に設定する
                edit.DateTime = AppUtils.RoundDown(newTime, new TimeSpan(0, 60, 0));
            }

            // 収集編集bar button状態による場合
            if (this.barCheckCollection.Checked)
            {
                // 開始時間と終了時間の大小関係を逆転してしまった場合は、それぞれに新規時間を設定する
                if (this.collectionStartDateEdit.DateTime > this.collectionEndDateEdit.DateTime)
                {
                    // When the pair ends up reversed, both edits take the value just set on edit,
                    // leaving a zero-length range. Example: with end at 09:00, setting start to
                    // 10:00 gives 10:00 to 10:00.
                    this.collectionStartDateEdit.DateTime = edit.DateTime;
                    this.collectionEndDateEdit.DateTime = edit.DateTime;
                }
            }
            else
            {
                // 開始時間と終了時間の大小関係を逆転してしまった場合は、それぞれに新規時間を設定する
                if (this.extractionStartDateEdit.DateTime > this.extractionEndDateEdit.DateTime)
                {
                    this.extractionStartDateEdit.DateTime = edit.DateTime;
                    this.extractionEndDateEdit.DateTime = edit.DateTime;
                }
            }

            // 1ヶ月となるよう開始時間と終了時間を設定する
            if (this.barCheckManualEdit.Checked)
            {
                // 抽出Viewの抽出時間の開始と終了のデータを取得して、約一ヶ月であるかを判定する
                DateTime start = this.extractionStartDateEdit.DateTime;
                DateTime end = this.extractionEndDateEdit.DateTime;
                // 44639 minutes is one minute short of 31 days (31 × 1440 = 44640). When the span
                // exceeds it, the edit just set stays and the other end moves: changing start
                // pulls end to start plus 44639 minutes, and changing end pulls start back by the
                // same amount. A call for any other edit leaves the span unchanged.
                TimeSpan timeSpan = new TimeSpan(end.Ticks - start.Ticks);

                // 『開始時刻>=終了時刻＞（開始時刻+44639min）』を満たすように更新する
                if (timeSpan.TotalMinutes > 44639d)
                {
                    if (edit == this.extractionStartDateEdit)
                    {
                        this.extractionEndDateEdit.DateTime = start.AddMinutes(44639d);
                    }
                    else if (edit == this.extractionEndDateEdit)
                    {
                        this.extractionStartDateEdit.DateTime = end.AddMinutes(-44639d);
                    }
                }
            }
        }
    }
}
