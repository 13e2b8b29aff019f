/*
 * Static helpers shared by the application's Windows Forms screens: dumping DataTables to the
 * console, merging them on a date_time column and transposing them, loading an Excel sheet into a
 * DataTable, converting fonts, colors and encodings, and showing DevExpress message boxes, most
 * captioned with the application name. The wait panel and warning label helpers share state only
 * through fixed child control names. ShowWaitPanel adds a named panel to a parent,
 * ChangeProgressWaitPanel finds that panel by name to update its label and bar, and HideWaitPanel
 * removes and disposes it through RemoveNamedChild. BeginControlUpdate and EndControlUpdate send
 * WM_SETREDRAW and are meant to be called as a pair on the same control. Other helpers toggle a
 * grid's checkbox column across selected rows, resize images, round times down and pick an initial
 * folder.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Native.Excel;
using System.ComponentModel;
using System.IO;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using DevExpress.Utils;
using DevExpress.XtraWaitForm;
using System.Collections;
using Microsoft.VisualBasic;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.InteropServices;

namespace EdgeApp.Common
{
    /// <summary>
    /// アプリケーションユーティリティ
    /// </summary>
    public static class AppUtils
    {
        /// <summary>
        /// 処理中メッセージ(画面)コントロール名
        /// </summary>
        private const string WAITPANEL_NAME = "apputilWaitPanel";

        /// <summary>
        /// 処理中メッセージ(画面)プログレスバーコントロール名
        /// </summary>
        private const string WAITPANEL_PROGRESSBAR = "apputilWaitBar";

        /// <summary>
        /// 処理中メッセージ(画面)プログレスメッセージコントロール名
        /// </summary>
        private const string WAITPANEL_PROGRESSTEXT = "apputilWaitText";

        /// <summary>
        /// 警告メッセージ表示コントロール名
        /// </summary>
        private const string MESSAGELABEL_NAME = "apputilMessageLabel";

        /// <summary>
        /// ファイル格納ディレクトリ(MES3/EAP)
        /// </summary>
        private const string DIR_MES3_EAP = "MES3-EAP1";

        /// <summary>
        /// ファイル格納ファイル名(設定情報)
        /// </summary>
        private const string FILE_SETTING = "EcoAdviserSettings.db";

        /// <summary>
        /// コントロールの再描画ON/OFF設定
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;

        /// <summary>
        /// 指定されたウィンドウを1つまたは1つ以上のメッセージハンドラにメッセージを送信します
        /// </summary>
        /// <param name="hWnd">送信先ウィンドウハンドラ</param>
        /// <param name="msg">実行メッセージ</param>
        /// <param name="wParam">パラメータ１</param>
        /// <param name="lParam">パラメータ２</param>
        /// <returns>メッセージハンドラによって返される値</returns>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);

        ///<summary>
        ///指定テーブル内のデータを表示
        ///</summary>
        ///<param name='tbl'>データを表示するテーブル</param>
        ///<param name='title'>テーブル名の代わりに表示される文字列</param>
        public static void DumpDataTable(DataTable tbl, string title = null)
        {
            // Only the table itself is checked; a null title is allowed and simply prints as an
            // empty slot in the banner.
            if (tbl == null)
            {
                throw new ArgumentNullException();
            }

            Console.WriteLine(string.Format("**** DataTable Dump {0} ***", title));

            // Primary key columns are listed first, one line each, so the key can be read before
            // the data.
            foreach (DataColumn col in tbl.PrimaryKey)
            {
                Console.WriteLine(string.Format("PrimaryKey{0}", col.ColumnName));
            }

            // The header is written on one line as name:caption(type) segments, each closed by a
            // bar.
            for (int i = 0; i < tbl.Columns.Count; i++)
            {
                Console.Write(string.Format("{0}:{1}({2}) |", tbl.Columns[i].ColumnName, tbl.Columns[i].Caption, tbl.Columns[i].DataType));
            }

            Console.WriteLine("");
            foreach(DataRow row in tbl.Rows)
            {
                // Each cell is written through ToString followed by a bar, so DBNull values appear
                // as empty segments between bars.
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    Console.Write(row[i].ToString() + "|");
                }
                Console.WriteLine("");

            }
            Console.WriteLine("");
        }

        /// <summary>
        /// date_time列キーで２つのテーブルを結合する
        /// </summary>
        /// <param name='baseTbl'>データを結合する基準テーブル</param>
        /// <param name='addTbl'>結合するテーブル</param>
        /// <returns>結合したDataTable(結合失敗時にはnullを返却)</returns>
        public static DataTable MergeDataTableByDateTimeKey(DataTable baseTbl, DataTable addTbl)
        {
            // Both tables must contain a DateTime column named date_time; Field<DateTime> throws
            // if it is missing or holds DBNull.
            if (baseTbl == null || addTbl == null)
            {
                throw new ArgumentNullException();
            }

            DataTable newTbl;
            // CopyToDataTable throws on a sequence with no rows, so an empty table is cloned
            // instead, which keeps its schema without data.
            if (baseTbl.Rows.Count > 0)
            {
                // Sorting both inputs by date_time lets the loop below walk them together in a
                // single forward pass.
                newTbl = baseTbl.AsEnumerable().OrderBy(row => row.Field<DateTime>("date_time")).CopyToDataTable();
            }
            else
            {
                newTbl = baseTbl.Clone();
            }
            DataTable compareTbl;
            if (addTbl.Rows.Count > 0)
            {
                compareTbl = addTbl.AsEnumerable().OrderBy(row => row.Field<DateTime>("date_time")).CopyToDataTable();
            }
            else
            {
                compareTbl = addTbl.Clone();
            }

            //追加テーブルに追加されたCH列を反映させる
            foreach (DataColumn column in compareTbl.Columns)
            {
                // Columns that exist only in the added table are appended with the same name and
                // type, so every value copied below has a target column.
                if (!newTbl.Columns.Contains(column.ColumnName))
                {
                    DataColumn replacementColumn = new DataColumn();
                    replacementColumn.ColumnName = column.ColumnName;
                    replacementColumn.DataType = column.DataType;
                    newTbl.Columns.Add(replacementColumn);
                }
            }

            //date_timeでループ 
            int i = 0;
            // This is a sorted merge: the cursor i into the base rows is not reset per added row,
            // so each base row is scanned at most once across the whole loop.
            for (int j = 0; j < compareTbl.Rows.Count; j++)
            {
                DataRow compareRow = compareTbl.Rows[j];
                DataRow groupRow = null;

                for (; i < newTbl.Rows.Count; i++)
                {
                    DateTime groupTargetDateTime = newTbl.Rows[i].Field<DateTime>("date_time");
                    DateTime compareDateTime = compareRow.Field<DateTime>("date_time");

                    // On an equal time the base row is reused and the cursor moves past it; on a
                    // later base time the scan stops, because the sorted order means no match can
                    // follow.
                    if (groupTargetDateTime == compareDateTime)
                    {
                        groupRow = newTbl.Rows[i];
                        i++;
                        break;
                    }
                    else if (groupTargetDateTime > compareDateTime)
                    {
                        // Example: base times 10:00 and 10:02 with an added time of 10:01. The
                        // scan passes 10:00, stops at 10:02, and finds no match, so a new 10:01
                        // row is appended.
                        break;
                    }

                }

                //該当なしが時には行追加
                if (groupRow == null)
                {
                    // Rows created here go to the end of the table, out of time order, which is
                    // why the result is sorted again after the loop.
                    groupRow = newTbl.NewRow();

                    groupRow["date_time"] = (DateTime)compareRow["date_time"];

                    newTbl.Rows.Add(groupRow);
                }

                //行へ値設定
                foreach (DataColumn targetColumn in addTbl.Columns)
                {
                    // Every column of the added table is copied by name, date_time included, so
                    // for matched rows the added table's values overwrite the base values in
                    // shared columns.
                    groupRow[targetColumn.ColumnName] = compareRow[targetColumn.ColumnName];
                }
            }

            // The final sort puts appended rows into place. In the example above, the result is
            // 10:00, 10:01, 10:02, with the 10:02 row holding values from both tables.
            if (newTbl.Rows.Count > 0)
            {
                newTbl = newTbl.AsEnumerable().OrderBy(row => row.Field<DateTime>("date_time")).CopyToDataTable();
            }

            return newTbl;
        }

        /// <summary>
        /// テーブルの縦横を入れ替える
        /// </summary>
        /// <param name='sourceTable'>元のテーブル</param>
        /// <param name='colSetFlag'>1列目をカラムに追加するフラグ</param>
        /// <returns>入れ替えたデータテーブル(入替出来ないときはNullを返す)</returns>
        public static DataTable ReplaceDataTable(DataTable sourceTable, bool colSetFlag = false)
        {
            // The first column's cells become the new column names. Each source column becomes one
            // new row, so an n-row, m-column table turns into an m-row table.
            if (sourceTable == null)
            {
                throw new ArgumentNullException();
            }

            DataTable retTable = new DataTable();
            DataRow newRow = null;

            // With the flag set, an extra leading column, named after the source's first column,
            // holds each source column name as a row label.
            if (colSetFlag)
            {
                retTable.Columns.Add(sourceTable.Columns[0].ColumnName, typeof(String));
            }

            for (int i = 0; i < sourceTable.Rows.Count; i++)
            {
                string colName = sourceTable.Rows[i].Field<String>(0);

                // A missing or empty name in the first column cannot become a column name, so the
                // whole transpose is abandoned with null.
                if (colName == null || colName == String.Empty)
                {
                    return null;
                }

                try
                {
                    // Repeated first-column values, or one equal to the leading column's name when
                    // the flag is set, raise DuplicateNameException, which also yields null.
                    retTable.Columns.Add(colName, typeof(String));
                }
                catch (System.Data.DuplicateNameException)
                {
                    return null;
                }

            }

            // Example: columns item, A, B with rows (x,1,2) and (y,3,4), flag set. The result has
            // columns item, x, y and rows (item,x,y), (A,1,3), (B,2,4). The first row echoes the
            // source's first column.
            for (int i = 0; i < sourceTable.Columns.Count; i++)
            {
                newRow = retTable.NewRow();

                if (colSetFlag)
                {
                    newRow[sourceTable.Columns[0].ColumnName] = sourceTable.Columns[i].ColumnName;
                }

                for (int j = 0; j < sourceTable.Rows.Count; j++)
                {
                    string colName = sourceTable.Rows[j].Field<String>(0);
                    // Cells are read as strings, so every column of the source is expected to hold
                    // string values.
                    newRow[colName] = sourceTable.Rows[j].Field<String>(i);
                }

                retTable.Rows.Add(newRow);
            }

            return retTable;
        }

        /// <summary>
        /// ARGB値で色情報を設定します
        /// </summary>
        /// <param name='argb'>ARGB値</param>
        /// <returns>設定したColor構造体</returns>
        public static Color ColorWithARGB(int argb)
        {
            return Color.FromArgb(argb);
        }

        /// <summary>
        /// 色情報からARGB値を取得します
        /// </summary>
        /// <param name='color'>色情報</param>
        /// <returns>色情報から取得したARGB値</returns>
        public static int ARGBWithColor(Color color)
        {
            return color.ToArgb();
        }

        /// <summary>
        /// フォント(文字列、サイズ)指定によるフォント情報返却
        /// </summary>
        /// <param name='fontName'>フォント名</param>
        /// <param name='fontSize'>フォントサイズ</param>
        /// <param name='fontStyle'>フォントスタイル</param>
        /// <returns>Font構造体</returns>
        public static System.Drawing.Font FontWithNameAndSize(string fontName, float fontSize, FontStyle fontStyle)
        {
            if (fontName == null)
            {
                throw new ArgumentNullException();
            }

            // Without an explicit unit, the size is taken in points.
            return new System.Drawing.Font(fontName, fontSize, fontStyle);
        }

        /// <summary>
        /// フォント(文字列、サイズ、GDIキャラクタセット)指定によるフォント情報返却
        /// </summary>
        /// <param name='fontName'>フォント名</param>
        /// <param name='fontSize'>フォントサイズ</param>
        /// <param name='fontStyle'>フォントスタイル</param>
        /// <param name='gdiCharSet'>GDIキャラクタセット値</param>
        /// <returns>Font構造体</returns>
        public static System.Drawing.Font FontWithNameAndSizeAndFdiCharSet(string fontName, float fontSize, FontStyle fontStyle, byte gdiCharSet)
        {
            if (fontName == null)
            {
                throw new ArgumentNullException();
            }
            //GDIキャラクタセットで上書きする
            return new System.Drawing.Font(fontName, fontSize, fontStyle, GraphicsUnit.Point, gdiCharSet);
        }

        /// <summary>
        /// Font構造体からフォント情報(文字列、サイズ、GDIキャラクタセット)を取得
        /// </summary>
        /// <param name='font'>Font構造体</param>
        /// <param name='fontName'>(out)フォント名</param>
        /// <param name='fontSize'>(out)フォントサイズ</param>
        /// <param name='gdiCharSet'>(out)GDIキャラクタセット値</param>
        public static void FontNameAndSizeAndGdiCharSetWithFont(System.Drawing.Font font, out string fontName, out float fontSize, out int gdiCharSet)
        {
            if (font == null)
            {
                throw new ArgumentNullException();
            }

            // The size is returned in the font's own unit, which is not converted here.
            fontName = font.FontFamily.Name;
            fontSize = font.Size;
            // GdiCharSet is a byte; it is widened to int for the out parameter.
            gdiCharSet = Convert.ToInt32(font.GdiCharSet);
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name='message'>表示するメッセージ文字列</param>
        public static void ShowErrorMessage(string message)
        {
            if (message == null)
            {
                throw new ArgumentNullException();
            }

            XtraMessageBox.Show(message, Constant.APP_PETNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 標準メッセージ表示
        /// </summary>
        /// <param name='message'>表示するメッセージ文字列</param>
        /// <param name='defaultButton'>フォーカスを合わせるダイアログ初期設定</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult ShowMessage(string message, MessageBoxDefaultButton defaultButton)
        {
            if (message == null)
            {
                throw new ArgumentNullException();
            }

            // Yes/No/Cancel with no icon; the caller chooses which button has initial focus.
            return XtraMessageBox.Show(message, Constant.APP_PETNAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, defaultButton);
        }

        /// <summary>
        /// OKダイアログメッセージ表示
        /// </summary>
        /// <param name='message'>表示するメッセージ文字列</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult ShowMessageOK(string message)
        {
            if (message == null)
            {
                throw new ArgumentNullException();
            }

            return XtraMessageBox.Show(message, Constant.APP_PETNAME, MessageBoxButtons.OK);
        }

        /// <summary>
        /// YesNoダイアログメッセージ表示
        /// </summary>
        /// <param name='message'>表示するメッセージ文字列</param>
        /// <param name='defaultButton'>フォーカスを合わせるダイアログ初期設定</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult ShowMessageYesNo(string message, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            if (message == null)
            {
                throw new ArgumentNullException();
            }

            return XtraMessageBox.Show(message, Constant.APP_PETNAME, MessageBoxButtons.YesNo, MessageBoxIcon.None, defaultButton);
        }

        /// <summary>
        /// 注意メッセージ表示
        /// </summary>
        /// <param name='message'>表示するメッセージ文字列</param>
        /// <param name='defaultButton'>フォーカスを合わせるダイアログ初期設定</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult ShowAlertMessage(string message, MessageBoxDefaultButton defaultButton)
        {
            if (message == null)
            {
                throw new ArgumentNullException();
            }

            return XtraMessageBox.Show(message, Constant.APP_PETNAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, defaultButton);
        }

        /// <summary>
        /// 注意YesNoメッセージ表示
        /// </summary>
        /// <param name='message'>表示するメッセージ文字列</param>
        /// <param name='defaultButton'>フォーカスを合わせるダイアログ初期設定</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult ShowAlertMessageYesNo(string message, MessageBoxDefaultButton defaultButton)
        {
            if (message == null)
            {
                throw new ArgumentNullException();
            }

            return XtraMessageBox.Show(message, Constant.APP_PETNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, defaultButton);
        }

        /// <summary>
        /// 注意OKメッセージ表示
        /// </summary>
        /// <param name='message'>表示するメッセージ文字列</param>
        public static void ShowAlertMessageOK(string message)
        {
            if (message == null)
            {
                throw new ArgumentNullException();
            }

            XtraMessageBox.Show(message, Constant.APP_PETNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 情報メッセージ表示
        /// </summary>
        /// <param name='message'>表示するメッセージ文字列</param>
        /// <param name='title'>タイトル</param>
        public static void ShowInformationMessage(string message, string title)
        {
            if (message == null)
            {
                throw new ArgumentNullException();
            }

            // Unlike the other dialogs, the caption is the caller's title rather than the
            // application name, and the title is not null-checked.
            XtraMessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 確認YesNoメッセージ表示
        /// </summary>
        /// <param name='message'>表示するメッセージ文字列</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult ShowConfirmMessageYesNo(string message)
        {
            if (message == null)
            {
                throw new ArgumentNullException();
            }

            // Focus starts on the second button, No, so pressing Enter does not confirm by
            // accident.
            return XtraMessageBox.Show(message, Constant.APP_PETNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// 処理結果コードを判定し、失敗時はエラーメッセージを表示する
        /// </summary>
        /// <param name='resultCode'>EdgeApp.Main.ProcessCode の値</param>
        /// <returns>正常終了の場合はTrue</returns>
        public static bool CheckResultCode(int resultCode)
        {
            // The int is cast to the enum without validation, so any code that is not NO_ERROR or
            // FAILED_SELECT, including undefined values, shows the write-error message.
            switch ((EdgeApp.Main.ProcessCode)resultCode)
            {
                case EdgeApp.Main.ProcessCode.NO_ERROR:
                    return true;
                case EdgeApp.Main.ProcessCode.FAILED_SELECT:
                    ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                    return false;
                default:
                    ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                    return false;
            }
        }

        /// <summary>
        /// ExcelファイルからDataTableを読み込みます。
        /// </summary>
        /// <param name='filePath'>ファイルパス</param>
        /// <param name='sheetName'>シート名</param>
        /// <param name='useFirstRowAsHeaderFlg'>1行目を強制的にデータにして読み込む場合は、この値をfalseにします</param>
        /// <returns>設定に即時して読み出したExcelのDataTable</returns>
        public static DataTable ExcelFileToDataTable(string filePath, string sheetName, bool useFirstRowAsHeaderFlg = true)
        {
            // Both file-not-found and load errors return null after logging, so callers must check
            // the result for null rather than expect an exception.
            if (filePath == null || sheetName == null)
            {
                throw new ArgumentNullException();
            }

            //ファイルチェック
            if (!File.Exists(filePath))
            {
                Console.WriteLine($"ファイル:{filePath} が見つかりません");
                // The failure is recorded in the action log with the path as its detail and an
                // empty message.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, filePath, "");
                return null;
            }

            try
            {

                ExcelDataSource excelDataSource = new ExcelDataSource();

                ExcelSourceOptions options = new ExcelSourceOptions(new ExcelWorksheetSettings(sheetName));
                // Hidden columns, hidden rows and empty rows are left out, so the table's row
                // count can be lower than the sheet's used range.
                options.SkipHiddenColumns = true;
                options.SkipHiddenRows = true;
                options.SkipEmptyRows = true;
                // When false, the first row is read as data and the column names come from the
                // data source instead of the sheet.
                options.UseFirstRowAsHeader = useFirstRowAsHeaderFlg;
                excelDataSource.SourceOptions = options;
                excelDataSource.FileName = filePath;
                // Fill reads the workbook now; any exception it throws is caught below.
                excelDataSource.Fill();

                // The filled source is turned into an ordinary DataTable, so the result does not
                // depend on the Excel data source.
                return ExcelDataSourceToDataTable(excelDataSource);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Excelファイルの読み込み失敗\n{ex.Message}");
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, filePath, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// ExcelDataSourceをDataTableに変換
        /// </summary>
        /// <param name='excelDataSource'>ExcelDataSource</param>
        /// <returns>設定に即時して読み出したExcelのDataTable</returns>
        public static DataTable ExcelDataSourceToDataTable(ExcelDataSource excelDataSource)
        {
            if (excelDataSource == null)
            {
                throw new ArgumentNullException();
            }

            // The list from IListSource is the data source's own view; its columns are
            // PropertyDescriptors that read values out of each ViewRow.
            IList dataView = ((IListSource)excelDataSource).GetList();

            var viewProps = ((DevExpress.DataAccess.Native.Excel.DataView)dataView).Columns.ToList();

            DataTable dataTable = new DataTable();

            for (int i = 0; i < viewProps.Count; i++)
            {
                PropertyDescriptor prop = viewProps[i];
                // Column names and types come from the descriptors, so each DataTable column
                // matches the type the Excel source inferred.
                dataTable.Columns.Add(prop.Name, prop.PropertyType);
            }

            // One buffer is reused for every row; Rows.Add copies its values into a new DataRow,
            // so overwriting it on the next pass does not change earlier rows.
            object[] values = new object[viewProps.Count];
            foreach (ViewRow row in dataView)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = viewProps[i].GetValue(row);
                }

                dataTable.Rows.Add(values);
            }

            return dataTable;
        }

        /// <summary>
        /// 文字コードから文字エンコード情報に変更
        /// </summary>
        /// <param name='fileEncode'>文字コード</param>
        /// <returns>文字エンコード</returns>
        public static Encoding FileEncodeToEncoding(string fileEncode)
        {
            if (fileEncode == null)
            {
                throw new ArgumentNullException();
            }


            // Both the MS932 and the Shift_JIS constants map to code page 932.
            if (fileEncode == Constant.ENCODING_MS932)
            {
                return Encoding.GetEncoding(932);
            }
            else if (fileEncode == Constant.ENCODING_SHIFT_JIS)
            {
                return Encoding.GetEncoding(932);
            }
            else if (fileEncode == Constant.ENCODING_8859_1)
            {
                return Encoding.GetEncoding(28591);
            }
            else if (fileEncode == Constant.ENCODING_EUC_CN)
            {
                return Encoding.GetEncoding(51936);
            }
            else if (fileEncode == Constant.ENCODING_UTF_8)
            {
                return Encoding.GetEncoding(65001);
            }

            //該当なしはシフトJIS
            return Encoding.GetEncoding(932);
        }

        /// <summary>
        /// 指定したコントロールの再描画を止めます。
        /// </summary>
        /// <param name="control">再描画を止めるコントローラ</param>
        public static void BeginControlUpdate(Control control)
        {
            if (control == null)
            {
                return;
            }

            // Sending wParam 0 turns off painting for the control and its children. Reading Handle
            // creates the window handle if it does not exist yet.
            SendMessage(new HandleRef(control, control.Handle), WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);

        }

        /// <summary>
        /// 指定したコントロールの再描画を再開します
        /// </summary>
        /// <param name="control">再描画を開始するコンロトローラ</param>
        public static void EndControlUpdate(Control control)
        {
            if (control == null)
            {
                return;
            }

            // wParam 1 turns painting back on. Invalidate(true) then repaints the control and its
            // children, because changes made while redraw was off were not painted.
            SendMessage(new HandleRef(control, control.Handle), WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            control.Invalidate(true);

        }

        /// <summary>
        /// 親コントロールの真ん中に配置する
        /// </summary>
        /// <param name='control'>配置対象のコントロール</param>
        /// <returns>なし</returns>
        public static void CenteringToParent(Control control)
        {
            if (control == null || control.Parent == null)
            {
                return;
            }
            // Integer division centers within the parent's size. Example: an 800x600 parent and a
            // 250x63 child give (275, 268). A child larger than its parent gets a negative offset.
            control.Location = new Point((control.Parent.Width - control.Width) / 2, (control.Parent.Height - control.Height) / 2);
        }

        /// <summary>
        /// 指定コントロール配下すべてのコントロールのリストを取得
        /// </summary>
        /// <param name='top'>配下コントロールの最上位階層</param>
        /// <param name='controlName'>指定するコントロール名(とそれに付属するコントロール)のみ取得する場合のみ指定(指定しない場合は全てのコントロー)</param>
        /// <returns>コントロールリスト</returns>
        public static Control[] GetAllControls(Control top, string controlName = null)
        {

            if (top == null)
            {
                throw new ArgumentNullException();
            }

            ArrayList allControls = new ArrayList();

            foreach (Control control in top.Controls)
            {
                // Only the name is filtered. The children of non-matching controls are still
                // searched, so nested matches are found at any depth.
                if (controlName == null || control.Name == controlName)
                {
                    allControls.Add(control);
                }

                // The recursion is depth-first, and each control is listed before its own
                // descendants.
                allControls.AddRange(GetAllControls(control, controlName));
            }

            // ArrayList.ToArray with a type produces a typed array that can be cast to Control[].
            return (Control[])allControls.ToArray(typeof(Control));
        }

        /// <summary>
        /// Excelのインストール確認
        /// </summary>
        /// <returns>true:Excelあり、false:Excelなし</returns>
        public static bool CheckExcelInstalled()
        {
            try
            {
                // A registered ProgID for Excel is taken to mean Excel is installed; no instance
                // is created on this path.
                if (Type.GetTypeFromProgID("Excel.Application") != null)
                {
                    return true;
                }
            }
            catch (NotImplementedException)
            {
                // ProgID の登録簿がない環境（Mono）では CreateObject で探す
                try { return Microsoft.VisualBasic.Interaction.CreateObject("Excel.Application") != null; }
                catch (Exception) { }
            }
            // Reached when the ProgID is not registered or the fallback throws.
            return false;
        }

        /// <summary>
        /// 処理中メッセージ表示（メッセージ付き、取消ボタンなし）
        /// </summary>
        /// <param name='parent'>表示を置くペアレントコントロール</param>
        /// <param name='message'>表示するメッセージ</param>
        /// <returns>表示した処理中画面</returns>
        public static PanelControl ShowWaitPanel(Control parent, string message)
        {
            // Bar mode is requested so that the panel has a text label for the message; without it
            // ChangeProgressWaitPanel would find nothing to set.
            PanelControl panel = ShowWaitPanel(parent, null, true);
            // The two nulls leave the bar's maximum and position at their defaults, so only the
            // message changes.
            ChangeProgressWaitPanel(parent, null, null, message);
            return panel;
        }

        /// <summary>
        /// 処理中メッセージ表示
        /// </summary>
        /// <param name='parent'>表示を置くペアレントコントロール</param>
        /// <param name='cancelEvent'>取消ボタン押下のイベント処理(nullや指定ない場合は表示しない)</param>
        /// <param name='barMode'>プログレスバーで表示する場合はtrue(値設定はChangeProgressWaitPanel、falseクルクル表示)</param>
        /// <returns>表示した処理中画面</returns>
        public static PanelControl ShowWaitPanel(Control parent, Action<object, EventArgs> cancelEvent = null, bool barMode = false)
        {
            if (parent == null)
            {
                throw new ArgumentNullException();
            }

            //重複しないように消しておく
            HideWaitPanel(parent);

            //処理中部分のサイズ
            int AnimationWidth = 80;
            //メッセージ部分のサイズ
            int MessageWidth = 200;
            //ゲージ部分のサイズ
            int BarWidth = 250;
            //全体の高さ
            int totalHeight = 60;
            //中断ボタン部分の高さ
            int buttonHeight = 25;
            //メッセージ部分の高さ
            int messageHeight = 15;
            //中断ボタン部分の横
            int buttonWidth = 120;
            //IF間隔マージン
            int marginInterval = 10;

            // Width and height start at zero and grow as each section is laid out; the panel is
            // resized to the totals at the end.
            int width = 0;
            int height = 0;
            PanelControl panel = new PanelControl();
            panel.Name = WAITPANEL_NAME;
            panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            panel.Size = new Size(width, totalHeight);

            // Bar mode stacks a margin, the message label, a margin, an 18-pixel bar and a final
            // margin. If the label keeps its 15-pixel height, the panel is 250 wide and
            // 10+15+10+18+10 = 63 tall.
            if (barMode)
            {
                //ゲージ部分
                width = BarWidth;
                height += marginInterval;
                LabelControl label = new LabelControl();
                label.Name = WAITPANEL_PROGRESSTEXT;
                label.Location = new Point(marginInterval, height);
                // The label and bar are 250 - 2*10 = 230 wide, which leaves a 10-pixel margin on
                // each side.
                label.Size = new Size(BarWidth - marginInterval * 2, messageHeight);
                label.Text = "";
                panel.Controls.Add(label);
                height += label.Height;
                height += marginInterval;


                DevExpress.XtraEditors.ProgressBarControl progressBar = new DevExpress.XtraEditors.ProgressBarControl();
                // The fixed names let ChangeProgressWaitPanel find this bar and the label later
                // without holding a reference to them.
                progressBar.Name = WAITPANEL_PROGRESSBAR;
                progressBar.Properties.Minimum = 0;
                progressBar.Properties.Step = 1;
                progressBar.Location = new Point(marginInterval, height);
                progressBar.Size = new Size(BarWidth - marginInterval * 2, 18);
                panel.Controls.Add(progressBar);
                height += progressBar.Height;
                height += marginInterval;


            }
            else
            {
                //処理中部分
                width = AnimationWidth;
                // Animation mode has no label or bar, so ChangeProgressWaitPanel has nothing to
                // update here. The panel is 80 wide and, with the 60-pixel animation, 70 tall.
                DevExpress.XtraWaitForm.ProgressPanel animation = new DevExpress.XtraWaitForm.ProgressPanel();
                animation.ShowCaption = false;
                animation.ShowDescription = false;
                animation.Appearance.BackColor = Color.Transparent;
                animation.Appearance.Options.UseBackColor = true;
                animation.BarAnimationElementThickness = 2;
                animation.ContentAlignment = ContentAlignment.MiddleCenter;
                animation.Size = new Size(width, totalHeight);
                animation.Dock = DockStyle.Top;
                height += animation.Height;
                height += marginInterval;

                //panelに貼り付け

                panel.Controls.Add(animation);
            }

            if (cancelEvent != null)
            {
                // The panel is widened to at least 200 so the 120-pixel button fits. Animation
                // mode grows from 80 to 200 and centers the button at x 40; bar mode stays at 250
                // with the button at x 65.
                width = Math.Max(width, MessageWidth);
                //中断ボタン部分
                DevExpress.XtraEditors.SimpleButton button = new DevExpress.XtraEditors.SimpleButton();
                button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                button.ShowFocusRectangle = DefaultBoolean.False;
                button.Location = new Point((width - buttonWidth) / 2, height);
                button.Text = Constant.STOP_BUTTON;
                button.Size = new Size(buttonWidth, buttonHeight);
                // The handler is wrapped in a delegate over cancelEvent.Invoke, and the same
                // action is kept in Tag so ButtonDisposed can build an equal delegate and detach
                // it.
                button.Click += cancelEvent.Invoke;
                button.Disposed += ButtonDisposed;
                //ボタンのイベントにイベント関数を保持しておく
                button.Tag = cancelEvent;
                // The button adds 25 plus a 10-pixel margin, so an animation panel with a button
                // is 70 + 35 = 105 tall.
                height += button.Height;
                height += marginInterval;

                panel.Controls.Add(button);
            }

            panel.Size = new Size(width, height);

            // The panel must be added before centering, because CenteringToParent does nothing
            // while Parent is null.
            parent.Controls.Add(panel);
            CenteringToParent(panel);
            // BringToFront keeps the panel above the parent's other children while it is shown.
            panel.BringToFront();

            return panel;
        }

        /// <summary>
        /// 処理中メッセージ非表示
        /// </summary>
        /// <param name='parent'>表示を置くペアレントコントロール</param>
        /// <returns>なし</returns>
        public static void HideWaitPanel(Control parent)
        {
            if (parent == null)
            {
                return;
            }

            // The panel is removed and disposed, so its child button is disposed as well and
            // ButtonDisposed unhooks the cancel handler.
            RemoveNamedChild(parent, WAITPANEL_NAME);
        }

        /// <summary>
        /// 処理中メッセージ中央寄せ
        /// </summary>
        /// <param name='parent'>表示を置くペアレントコントロール</param>
        /// <returns>なし</returns>
        public static void CenteringWaitPanel(Control parent)
        {
            if (parent == null)
            {
                return;
            }

            // Only direct children are searched, so call this on the same parent that was passed
            // to ShowWaitPanel, for example after that parent is resized.
            CenteringNamedChild(parent, WAITPANEL_NAME);
        }

        /// <summary>
        /// 処理中メッセージ変更(バー表示時のみ有効)
        /// </summary>
        /// <param name='parent'>変更する対象のペアレントコントロール</param>
        /// <param name='currentValue'>プログレスバーが表示する現在値(null指定無変更)</param>
        /// <param name='maxValue'>プログレスバーが表示する最大値(null指定無変更)</param>
        /// <param name='message'>処理中メッセージ（null指定無変更)</param>
        public static void ChangeProgressWaitPanel(Control parent, int? currentValue, int? maxValue, string message)
        {
            if (parent == null)
            {
                return;
            }

            // Only direct children are searched, so the parent must be the one passed to
            // ShowWaitPanel. If no panel is shown, the call does nothing.
            foreach (Control waitPanel in parent.Controls.Find(WAITPANEL_NAME, false))
            {
                Control[] waitPanelText = waitPanel.Controls.Find(WAITPANEL_PROGRESSTEXT, false);
                Control[] waitPanelBar = waitPanel.Controls.Find(WAITPANEL_PROGRESSBAR, false);

                // The label and bar exist only in bar mode; in animation mode both arrays are
                // empty and the call has no effect.
                if (waitPanelText.Length > 0)
                {
                    DevExpress.XtraEditors.LabelControl label = waitPanelText[0] as DevExpress.XtraEditors.LabelControl;

                    if (message != null)
                    {
                        label.Text = message;
                    }
                }

                if (waitPanelBar.Length > 0)
                {
                    DevExpress.XtraEditors.ProgressBarControl probreBar = waitPanelBar[0] as DevExpress.XtraEditors.ProgressBarControl;

                    // A null argument leaves that property unchanged, so the maximum can be set
                    // once and the position advanced on later calls.
                    if (maxValue != null)
                    {
                        probreBar.Properties.Maximum = (int)maxValue;
                    }

                    if (currentValue != null)
                    {
                        probreBar.Position = (int)currentValue;
                    }
                }
            }
        }

        /// <summary>
        /// 警告メッセージ追加
        /// </summary>
        /// <param name='parent'>変更する対象のペアレントコントロール</param>
        /// <param name='message'>表示するメッセージ</param>
        /// <returns>作成したLabelControl</returns>
        public static LabelControl AddMessageLabel(Control parent, string message)
        {
            if (parent == null)
            {
                return null;
            }

            // Any earlier message label is disposed first, so a parent shows at most one.
            RemoveNamedChild(parent, MESSAGELABEL_NAME);

            DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
            label.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            label.Name = MESSAGELABEL_NAME;
            label.Text = message;
            // The label is 90% as wide as the parent, so a 500-pixel parent gives a 450-pixel
            // label; it keeps its current height.
            label.Size = new Size((int)(parent.Width * 0.9), label.Height);

            parent.Controls.Add(label);
            label.BringToFront();
            // The label is centered after it is added, because centering needs the parent to be
            // set.
            CenteringToParent(label);

            return label;
        }

        /// <summary>
        /// 警告メッセージ削除
        /// </summary>
        /// <param name='parent'>変更する対象のペアレントコントロール</param>
        /// <returns>なし</returns>
        public static void RemoveMessageLabel(Control parent)
        {
            if (parent == null)
            {
                return;
            }

            // The removal also calls Focus on the parent, as RemoveNamedChild does in every case.
            RemoveNamedChild(parent, MESSAGELABEL_NAME);
        }

        /// <summary>
        /// 警告メッセージを中央寄せ
        /// </summary>
        /// <param name='parent'>変更する対象のペアレントコントロール</param>
        /// <returns>なし</returns>
        public static void CenteringMessageLabel(Control parent)
        {
            if (parent == null)
            {
                return;
            }

            CenteringNamedChild(parent, MESSAGELABEL_NAME);
        }

        /// <summary>
        /// labelControlにツールチップを追加
        /// </summary>        
        /// <param name='labelControl'>変更する対象のラベルコントロール</param>
        /// <param name='setToolTipImagePath'>設定するツールチップのパス</param>
        /// <returns>なし</returns>
        public static void AddToolTipItem(DevExpress.XtraEditors.LabelControl labelControl, string setToolTipImagePath)
        {
            if (labelControl == null || setToolTipImagePath == null)
            {
                throw new ArgumentNullException();
            }


            ToolTipItem toolTipItem = new ToolTipItem();

            try
            {
                // Only a missing file is caught, and the method then returns with the label
                // unchanged. Other load failures, such as an invalid image format, propagate to
                // the caller.
                toolTipItem.ImageOptions.Image = Image.FromFile(setToolTipImagePath);
            }
            catch (FileNotFoundException)
            {
                return;
            }

            SuperToolTip superToolTip = new SuperToolTip();
            superToolTip.Items.Add(toolTipItem);
            // The negative padding pulls the tooltip's frame in around the image.
            superToolTip.Padding = new Padding(-8, -5, -22, -10);

            labelControl.SuperTip = superToolTip;
            // Each call gives the label its own new ToolTipController, so the delay setting
            // affects only this label.
            labelControl.ToolTipController = new ToolTipController();
            // AutoPopDelay is in milliseconds, so the tooltip stays up for 60 seconds.
            labelControl.ToolTipController.AutoPopDelay = 60000;
        }

        /// <summary>
        /// チェックボックスのある項目列で複数選択された場合のクリックで動作を設定します
        /// チェックボックスのある列でクリックかつ複数選択中の場合に、先に選択反転状態を確認し、選択された画面の状態がすべて同じであれば、
        /// 選択された他の行のチェック状態を一斉に反転、同じでなければ、一斉にONにする動作を行う
        /// 取得出来る値がboolのNull許可型であり、nullを取得した行に対しては変更をしない
        /// </summary>
        /// <param name='gridView'>対象のグリットビュー</param>
        /// <param name='location'>MouseEventArgsのmouseEvent.Locationを設定</param>
        /// <param name='checkBoxFieldName'>複数反転化の対象となるチェックボックスのある列</param>
        /// <param name='dataExistCheckFieldName'>データが存在するかを確認する列名(なくても良いが指定するのが望ましい)</param>
        /// <returns>複数変更を行ったときはtrue しなかったときはfalse</returns>
        public static bool GridViewMultiCheckSelectedRow(GridView gridView, Point location, string checkBoxFieldName, string dataExistCheckFieldName = null)
        {
            if (gridView == null || checkBoxFieldName == null)
            {
                throw new ArgumentNullException();
            }
            // Obtain information about a clicked header element.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView.CalcHitInfo(location);


            // Check whether multiple rows are selected, and if the processed header is in fact a column.
            if (gridView.SelectedRowsCount > 1 &&
                hitInfo.InRowCell && hitInfo.Column.FieldName == checkBoxFieldName &&
                gridView.IsRowSelected(hitInfo.RowHandle)) // Check whether the row where the mouse click was made is selected.
            {
                // Access the required column.

                DevExpress.XtraGrid.Columns.GridColumn changeCol = gridView.Columns[checkBoxFieldName];

                //対象の反転行と末尾値のセットを造る
                List<int> flgParameterRow = new List<int>();

                //反転対象文字列を探す(初期値の未チェック)
                bool targetChangeState = false;

                // Row indices from 0 to RowCount are used as row handles, so only the rows
                // currently visible in the view are considered.
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    if (gridView.IsRowSelected(i))
                    {
                        // Rows whose data-existence cell is null are skipped, and so are rows
                        // whose checkbox cell is not a bool.
                        if (dataExistCheckFieldName == null || gridView.GetRowCellValue(i, gridView.Columns[dataExistCheckFieldName]) != null)
                        {
                            bool? cellState = gridView.GetRowCellValue(i, changeCol) as bool?;
                            if (cellState == null)
                            {
                                continue;
                            }

                            //実行フラグのセットを作る
                            flgParameterRow.Add(i);

                            //最初の値を取って置く
                            if (!targetChangeState)
                            {
                                // Rows whose checkbox value is null were skipped above.
                                targetChangeState = !cellState.Value;
                            }
                        }
                    }
                }

                //反転対象列リスト作成
                foreach (int changeRow in flgParameterRow)
                {
                    // Only rows collected above are changed, so rows with a null checkbox or
                    // missing data keep their value.
                    gridView.SetRowCellValue(changeRow, changeCol, targetChangeState);
                }
                // True is returned whenever the click qualified, even if no rows were collected,
                // so callers can suppress the default single-row toggle.
                return true;
            }
            return false;
        }

        /// <summary>
        /// ReadonlyグリットView初期化
        /// </summary>
        /// <param name='grid'>対象の読み込み専用グリッド</param>
        public static void InitReadOnlyGrid(DevExpress.XtraGrid.GridControl grid)
        {
            if (grid == null)
            {
                return;
            }

            // MainView is cast directly, so a grid whose main view is not a GridView throws
            // InvalidCastException.
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            view.OptionsMenu.EnableColumnMenu = false;

            view.OptionsCustomization.AllowColumnMoving = false;
            view.OptionsCustomization.AllowColumnResizing = true;

            view.OptionsSelection.EnableAppearanceFocusedCell = false;
            view.OptionsSelection.EnableAppearanceFocusedRow = true;
            // Multi-select lets several rows be selected at once, which
            // GridViewMultiCheckSelectedRow requires.
            view.OptionsSelection.MultiSelect = true;

            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ShowIndicator = false;

            view.OptionsFind.AllowFindPanel = false;
        }

        /// <summary>
        /// 初期パス設定
        /// </summary>
        /// <param name='inPath'>初期指定パス</param>
        public static string GetInitialPath(this string inPath)
        {
            string initPath;
            // Directory.Exists returns false for null or empty input as well, so those cases also
            // fall back to the personal documents folder.
            if (!System.IO.Directory.Exists(inPath))
            {
                //対象パスが見つからないときは、My Documents（マイドキュメント）のダイアログを表示
                initPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                //MES3/EAPのパスをセットする
                initPath = inPath;
            }
            // An existing directory is returned unchanged; nothing checks that it is the MES3/EAP
            // folder.
            return initPath;
        }

        /// <summary>
        /// 名称が一致したコントロールを中央寄せ
        /// </summary>
        /// <param name='parent'>配下から探すペアレントコントロール</param>
        /// <param name='childName'>指定するコントロール名</param>
        /// <returns>なし</returns>
        private static void CenteringNamedChild(System.Windows.Forms.Control parent, string childName)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls.Find(childName, false))
            {
                CenteringToParent(child);
            }
        }

        /// <summary>
        /// 名称が一致したコントロールを削除
        /// </summary>
        /// <param name='parent'>配下から探すペアレントコントロール</param>
        /// <param name='childName'>指定するコントロール名</param>
        /// <returns>なし</returns>
        private static void RemoveNamedChild(System.Windows.Forms.Control parent, string childName)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls.Find(childName, false))
            {
                // The child is removed from the parent before it is disposed, so the parent's
                // collection never holds a disposed control.
                parent.Controls.Remove(child);
                child.Dispose();
            }

            // Focus goes back to the parent even when no child was found.
            parent.Focus();
        }

        /// <summary>
        /// ボタンの終了時に呼び出されるイベント処理
        /// </summary>
        /// <param name='sender'>呼び出し元オブジェクト</param>
        /// <param name='e'>引数</param>
        /// <returns>なし</returns>
        private static void ButtonDisposed(object sender, EventArgs e)
        {
            Control button = sender as DevExpress.XtraEditors.SimpleButton;
            // The Tag holds the same action that ShowWaitPanel subscribed. Delegates over the same
            // target and method compare equal, which lets the unsubscribe below match the
            // original.
            Action<object, EventArgs> cancelEvent = button.Tag as Action<object, EventArgs>;

            //イベントを削除する
            button.Click -= cancelEvent.Invoke;
        }

        /// <summary>
        /// 横幅1920pixelで画像を圧縮する
        /// </summary> 
        /// <param name='originalImage'>圧縮前の画像</param>
        /// <returns>圧縮後の画像</returns>
        public static Image CompressionImage(Image originalImage)
        {
            //横幅pixel数を指定
            int pixelSize = 1920; //フルHD(1080p解像度)

            //横幅を変更する倍率をかけて縦幅を計算
            var pixelHeight = (int)(originalImage.Height * ((double)pixelSize / originalImage.Width));

            //Bitmapの生成
            var image = new Bitmap(pixelSize, pixelHeight);

            //空のBitmap画像を書き込むGraphicsを生成  
            var graphics = Graphics.FromImage(image);

            //補間方法
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            //既に生成した画像を指定した座標・倍率で設定  
            graphics.DrawImage(originalImage, 0, 0, pixelSize, pixelHeight);

            //リソースの解放       
            graphics.Dispose();

            // The width is always set to 1920 and the height scaled by the same ratio, so smaller
            // images are enlarged. Example: 3840x2160 becomes 1920x1080, and 1280x720 also becomes
            // 1920x1080. The caller owns the returned Bitmap.
            return image;
        }

        /// <summary>
        /// 指定した時刻を於時refTimeで丸め込む
        /// </summary>
        /// <param name='input'>丸め込み対象timespan</param>
        /// <param name='interval'>丸め込み時間</param>
        /// <returns>計算式 ((input.Ticks + interval.Ticks) / interval.Ticks - 1) * interval.Ticks, input.Kind</returns>
        public static DateTime RoundDown(DateTime input, TimeSpan interval)
        {
            // Integer division gives floor(ticks / interval) * interval for non-negative ticks.
            // Example: ticks 27 with interval 10 gives (37 / 10 - 1) * 10 = 20. A zero interval
            // throws DivideByZeroException. The input's Kind is kept.
            return new DateTime(((input.Ticks + interval.Ticks) / interval.Ticks - 1) * interval.Ticks, input.Kind); //EAPの5ms, 10msの挙動を取る
        }
    }
}
