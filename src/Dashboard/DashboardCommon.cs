/*
 * Stores dashboard sheet images as PNG files in a per-book folder under the user's Personal folder
 * and reads them back fully into memory. It also replaces a book folder by first moving the old
 * one aside. DeleteFolderTran moves root\{id:D4} to root\tmp{id:D4}, and the caller then writes
 * the new folder. The caller finishes with CommitFolder, which drops the moved copy, or
 * RollbackFolder, which deletes the new folder and moves the copy back. Image read failures and
 * failures while moving the folder aside are logged through ActionLogManagement and reported as
 * null or -1; the other methods let exceptions through.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using EdgeApp.Common;
using EdgeApp._Demo;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// ダッシュボード共通処理（画像ファイル、フォルダのトランザクション）
    /// </summary>
    public static class DashboardCommon
    {
        // データフォルダ名
        public static string DIR_MES3_EAP => ClsDemo.DIR_MES3_EAP;

        // 画像選択ダイアログのフィルタ
        public static string IMAGE_SELECT_FILTER => Constant.DASHBOARD_IMAGE_FILTER_ALL + "|*.jpg;*.png;*.bmp;*.gif";

        // 画像の保存先: Personal\<DIR_MES3_EAP>\Config\DashboardConfig\{bookId:D4}\{sheetId}_{index}.png
        public static string ImageRootPath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DIR_MES3_EAP, "Config", "DashboardConfig");

        /// <summary>
        /// The book id is zero-padded to four digits and the file is named by sheet and index. For
        /// example, book 7, sheet 3, index 2 gives ...\DashboardConfig\0007\3_2.png, and a book id
        /// above 9999 simply gets more digits.
        /// </summary>
        private static string ImagePath(int bookId, int sheetId, int index) =>
            Path.Combine(ImageRootPath, string.Format("{0:D4}", bookId), string.Format("{0}_{1}.png", sheetId, index));

        /// <summary>
        /// 画像を読み込む（ファイルはロックしない）。無い場合はnull
        /// </summary>
        public static Image LoadImage(int bookId, int sheetId, int? index)
        {
            // A null index means the slot has no image, so no path is built and nothing is read.
            if (index == null) return null;
            string path = ImagePath(bookId, sheetId, index.Value);
            if (!File.Exists(path)) return null;
            try
            {
                // All bytes are read first and the image is decoded from memory, so the file
                // handle is closed at once. This lets SaveImage or the folder moves replace or
                // move the file while the image is still shown.
                using (var ms = new MemoryStream(File.ReadAllBytes(path)))
                using (var img = Image.FromStream(ms))
                {
                    // Copying into a new Bitmap detaches the result from the stream and source
                    // image, which are disposed when the using blocks end. The caller owns and
                    // disposes the returned image.
                    return new Bitmap(img);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                // ArgumentException also covers bytes that are not a readable image. Such a file
                // is logged and treated the same as a missing image.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, path, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 画像をPNGで保存する
        /// </summary>
        public static void SaveImage(Image image, int bookId, int sheetId, int index)
        {
            string path = ImagePath(bookId, sheetId, index);
            // Creates the book folder when it is missing. A file already at the path is
            // overwritten by the save below, and no exception from this method is caught.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Saving through a fresh Bitmap copy writes a new image, so the source image is saved
            // as PNG whatever format it was loaded from.
            using (var bmp = new Bitmap(image))
            {
                bmp.Save(path, ImageFormat.Png);
            }
        }

        /// <summary>
        /// root\{id:D4} を root\tmp{id:D4} に退避する（無ければ何もしない）
        /// </summary>
        /// <returns>0:正常 -1:異常</returns>
        public static int DeleteFolderTran(int id, string root)
        {
            string dir = Path.Combine(root, string.Format("{0:D4}", id));
            string tmp = Path.Combine(root, string.Format("tmp{0:D4}", id));
            try
            {
                // A tmp folder left by an earlier unfinished transaction is removed first, because
                // Directory.Move fails when the target already exists.
                if (Directory.Exists(tmp)) Directory.Delete(tmp, true);
                // When dir is absent this still returns 0. A later rollback then only deletes the
                // newly written folder and has nothing to move back.
                if (Directory.Exists(dir)) Directory.Move(dir, tmp);
                return 0;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, dir, ex.Message);
                // On -1 the caller should stop, because the old folder may still sit at dir.
                return -1;
            }
        }

        /// <summary>
        /// 退避したフォルダを削除する
        /// </summary>
        public static void CommitFolder(int id, string root)
        {
            string tmp = Path.Combine(root, string.Format("tmp{0:D4}", id));
            // Only the moved-aside copy is deleted, and the new folder is left as the current one.
            // Exceptions are not caught here or in RollbackFolder.
            if (Directory.Exists(tmp)) Directory.Delete(tmp, true);
        }

        /// <summary>
        /// 新しいフォルダを削除し、退避したフォルダを戻す
        /// </summary>
        public static void RollbackFolder(int id, string root)
        {
            string dir = Path.Combine(root, string.Format("{0:D4}", id));
            string tmp = Path.Combine(root, string.Format("tmp{0:D4}", id));
            // The new folder must be deleted before the move, because Directory.Move fails when
            // dir already exists.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            if (Directory.Exists(tmp)) Directory.Move(tmp, dir);
        }

        /// <summary>
        /// 一覧グリッドのフォーカス表示の可否
        /// </summary>
        public static void SetAllowFocus(bool allow, GridView view)
        {
            view.OptionsSelection.EnableAppearanceFocusedRow = allow;
            view.OptionsSelection.EnableAppearanceFocusedCell = allow;
            // Turning off AllowFocus on every column also stops cells from taking keyboard focus,
            // not only the focused-row and focused-cell highlighting.
            foreach (GridColumn column in view.Columns)
            {
                column.OptionsColumn.AllowFocus = allow;
            }
        }

        /// <summary>
        /// コントロール配下の全コントロール（名前指定可）
        /// </summary>
        public static Control[] GetAllControls(this Control top, string controlName = null)
        {
            return AppUtils.GetAllControls(top, controlName);
        }
    }
}
