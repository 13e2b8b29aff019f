/*
 * Exports the selected dashboard board as a PNG image plus HTML pages built from templates, and
 * handles the toolbar and checkbox events that edit a board. DashboardCapture draws the board
 * panel into index.png and returns its back color, the value the HTML writers take as their color
 * input. ExportIndividualHtml writes each board's own page, ExportAutomaticSwitchingHtml writes a
 * page in folder "99" that cycles through the boards' images, and ExportParentHtml writes the
 * top-level index with the CSS for the current language. AutoExportHTML loads the configured
 * board, refreshes its data and panels, passes the output folder to htmlExport and then disposes
 * the board's controls. The _autoExportFlg field decides whether a failure is only logged or also
 * shown in a dialog.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using EdgeApp.Common;
using Microsoft.Win32;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// ダッシュボード画面.
    /// </summary>
    public partial class Dashboard : XtraUserControl
    {
        /// <summary>
        /// ダッシュボードのキャプチャを取得しPNGで保存する.
        /// </summary>
        /// <param name="exportTabFolderPath">タブファイルパス</param>
        /// <returns>ボードのバックカラー</returns>
        private Color DashboardCapture(string exportTabFolderPath)
        {
            // bmp starts as null so the finally block can tell whether a bitmap was made.
            // boardPanel starts as a throwaway Panel and is replaced by the board found below, and
            // that board's BackColor is what the method returns.
            Bitmap bmp = null;
            Panel boardPanel = new Panel();
            try
            {
                // 指定されたパネルのリセット.
                _viewModel.ReleasePanel();
                _selectedControl = null;

                // 各パネル取得.
                Control[] allControls = AppUtils.GetAllControls(this._dashboardTab.SelectedTabPage);
                // The selected tab page must contain a control named "dashboardPanel". If there is
                // none, indexing the empty array at [0] throws. If there are several, the first in
                // GetAllControls order is used.
                boardPanel = (Panel)allControls.Where(c => c.Name == "dashboardPanel").ToArray()[0];
                Control[] edgePanels = allControls.Where(c => c.Name == "EdgePanel").ToArray();
                // Every control named "EdgePanel" must carry a PanelData in its Tag, or the cast
                // throws. Only those of type PANEL_IMAGE count as image panels, and they must also
                // be CustomPanel for the border changes below.
                Control[] imgPanels = edgePanels.Where(c => ((PanelData)c.Tag).PanelType == PanelData.DashboardPanelType.PANEL_IMAGE).ToArray();

                // 画像パネルの枠線を既定にする.
                foreach (var panel in imgPanels)
                {
                    // DoEvents pumps the message queue at each step, so pending repaints and
                    // layout from the previous change are processed before the next one.
                    Application.DoEvents();
                    ((CustomPanel)panel).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                }

                // In auto export the z-order is rebuilt and the board is drawn through
                // DrawWithChildren. Otherwise the window is captured as it stands, with buttons
                // hidden for the shot.
                if (this._autoExportFlg == true)
                {
                    // コントロールの重ね順.
                    // 最背面日付 → ボードパネルタイトル → カードパネル → グラフパネル → 診断パネル → 時刻 → 装飾パネル.

                    // 背面タイトル取得.
                    Control[] cardPanelTitles = allControls.Where(c => c.Name == "cardTitlePanel").ToArray();
                    Control[] graphPanelTitles = allControls.Where(c => c.Name == "graphTitlePanel").ToArray();
                    Control[] cardValues = allControls.Where(c => c.Name == "cardKind").ToArray();
                    Control[] diagnosisPanelTitles = allControls.Where(c => c.Name == "diagnosisTitlePanel").ToArray();

                    // 各パネルを最前面にして上から順に表示する.
                    foreach (var control in allControls)
                    {
                        Application.DoEvents();
                        // Each control is raised to the top of its own parent's z-order in turn,
                        // so the last one raised within a parent ends up in front. The final
                        // stacking therefore follows the order GetAllControls returns.
                        control.BringToFront();
                    }

                    // エコ度装飾パネルとラベルとが重なっているので、ラベルの重なり順を変更する.
                    foreach (var control in edgePanels)
                    {
                        Application.DoEvents();
                        // Within every edge panel each child is raised in turn, lifting labels
                        // above the decoration panel. The last child raised ends up in front.
                        foreach (Control childControl in control.Controls)
                        {
                            Application.DoEvents();
                            childControl.BringToFront();
                        }
                    }

                    // タイトルを適切な位置に表示.
                    foreach (var item in cardValues)
                    {
                        Application.DoEvents();
                        // SendToBack moves an item to the bottom of its parent. Where these four
                        // groups share a parent, a later group ends below an earlier one, so
                        // diagnosis titles end lowest and card values highest among them.
                        item.SendToBack();
                    }
                    foreach (var item in cardPanelTitles)
                    {
                        Application.DoEvents();
                        item.SendToBack();
                    }
                    foreach (var item in graphPanelTitles)
                    {
                        Application.DoEvents();
                        item.SendToBack();
                    }
                    foreach (var item in diagnosisPanelTitles)
                    {
                        Application.DoEvents();
                        item.SendToBack();
                    }

                    // 表示されたパネルを図にするためハンドル取得.
                    bmp = new Bitmap(boardPanel.Width, boardPanel.Height);
                    using (var g = Graphics.FromImage(bmp)) DrawWithChildren(boardPanel, g, Point.Empty);
                }
                else
                {
                    // Only controls whose exact runtime type is SimpleButton match, so subclasses
                    // of SimpleButton stay visible in the capture.
                    Control[] button = allControls.Where(c => c.GetType().Equals(typeof(SimpleButton))).ToArray();

                    // ボタンを非表示にする.
                    foreach (var control in button)
                    {
                        Application.DoEvents();
                        control.Visible = false;
                    }

                    // 指定されたパネルのハンドルを取得.
                    bmp = CaptureControl(boardPanel);

                    // 画像パネルの枠線を表示させる.
                    foreach (var panel in imgPanels)
                    {
                        ((CustomPanel)panel).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
                    }

                    // ボタンを表示させる.
                    foreach (var item in button)
                    {
                        item.Visible = true;
                    }
                }

                // PNG保存.
                var filename = "index.png";
                // CreateDirectory does nothing when the folder already exists. Because the file
                // name is fixed, each export to the same folder replaces the earlier image.
                Directory.CreateDirectory(exportTabFolderPath);
                bmp.Save(Path.Combine(exportTabFolderPath, filename));

                // 後処理.
                allControls = null;
                edgePanels = null;
                imgPanels = null;
            }
            finally
            {
                // Cleanup.
                if (bmp != null)
                {
                    // Runs on success and on failure, so the bitmap is released even when saving
                    // throws. The exception itself still propagates to the caller.
                    bmp.Dispose();
                    bmp = null;
                }
            }
            // Reached only when no exception occurred. The color is read from the board panel
            // after its bitmap has been released.
            return boardPanel.BackColor;
        }

        /// <summary>
        /// Image a control by asking it to render itself to our Bitmap.
        /// </summary>
        /// <param name="ctrl">キャプチャ画像を取得したいコントロールのパネル</param>
        /// <returns>ビットマップ</returns>
        private Bitmap CaptureControl(Control ctrl)
        {
            // The bitmap has the control's outer size, and the caller owns it and must dispose it.
            var bmp = new Bitmap(ctrl.Width, ctrl.Height);
            var gfx = Graphics.FromImage(bmp);

            // While the device context is held, the Graphics cannot be drawn on. That is why the
            // fallback path releases it before DrawWithChildren paints into the same Graphics.
            IntPtr hdc = gfx.GetHdc();
            try
            {
                // PrintWindow asks the window behind ctrl.Handle to paint itself into the bitmap's
                // device context. Reading Handle creates the window handle if it does not yet
                // exist.
                PrintWindow(ctrl.Handle, hdc, 0);
                gfx.ReleaseHdc(hdc);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // user32 が無い環境（Mono）ではコントロール自身に描画させる
                gfx.ReleaseHdc(hdc);
                // Draws into the same Graphics, so the returned bitmap is filled on either path.
                DrawWithChildren(ctrl, gfx, Point.Empty);
            }
            gfx.Dispose();

            return bmp;
        }

        /// <summary>
        /// コントロールと配下のコントロールを描画する（実行環境の DrawToBitmap は子を描かないため）
        /// </summary>
        private static void DrawWithChildren(Control ctrl, Graphics g, Point at)
        {
            // Bitmap throws for a zero width or height, so each side is at least one pixel. For
            // example, a control sized 0 × 30 is drawn from a 1 × 30 image.
            using (var own = new Bitmap(Math.Max(1, ctrl.Width), Math.Max(1, ctrl.Height)))
            {
                // Renders ctrl alone into an image of its own size, then copies that image onto g
                // at the offset at.
                ctrl.DrawToBitmap(own, new Rectangle(0, 0, own.Width, own.Height));
                g.DrawImage(own, at);
            }
            // 前面のコントロールが後に描かれるよう、Z順の逆に描く
            for (int i = ctrl.Controls.Count - 1; i >= 0; i--)
            {
                Control child = ctrl.Controls[i];
                // Offsets accumulate down the tree: a child at Left 10, Top 20 inside a panel
                // drawn at (5, 5) is drawn at (15, 25). A hidden child is skipped together with
                // all of its descendants.
                if (child.Visible) DrawWithChildren(child, g, new Point(at.X + child.Left, at.Y + child.Top));
            }
        }

        /// <summary>
        /// 個別指定ページ出力用のHtmlファイルとして出力する.
        /// </summary>
        /// <param name="exportTabFolderPath">タブファイルのパス</param>
        /// <param name="backColor">ボードのバックカラー</param>
        /// <returns>正常に終了出来た場合true、出来なかった場合false</returns>
        private bool ExportIndividualHtml(string exportTabFolderPath, Color backColor)
        {
            // Stays true unless one of the four caught exception types occurs. Any other exception
            // propagates to the caller.
            var returnFlg = true;
            // The template is read from SystemSettings.Instance.TemplatePath. If the file is
            // missing, a FileNotFoundException reaches the catch block and the method returns
            // false.
            var templatePath = Path.Combine(SystemSettings.Instance.TemplatePath, "Individual_index.html");
            var destPath = Path.Combine(exportTabFolderPath, "index.html");

            // nowFilePath tracks the path in use, so the log names the template on a read failure
            // and the output file on a write failure.
            var nowFilePath = "";
            try
            {
                nowFilePath = templatePath;
                var loadHtmlFile = File.ReadAllText(templatePath);
                // Every occurrence of %backcolor% is replaced. ToHtml gives a name for known
                // colors and a hex string otherwise; for example, RGB 18, 52, 86 becomes
                // "#123456". Alpha is dropped.
                loadHtmlFile = loadHtmlFile.Replace("%backcolor%", ColorTranslator.ToHtml(backColor));

                nowFilePath = destPath;
                // Passing false overwrites any existing index.html. The folder is not created
                // here, so it must already exist, as it does once DashboardCapture has saved the
                // PNG. A missing folder ends in the catch block with false.
                using (StreamWriter sw = new StreamWriter(destPath, false))
                {
                    sw.Write(loadHtmlFile);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is FileNotFoundException || ex is UnauthorizedAccessException || ex is SecurityException)
            {
                returnFlg = false;
                // Both branches write the same log entry. Only outside auto export is an error
                // dialog shown as well, so automatic runs stay silent.
                if (this._autoExportFlg == true)
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_READ, nowFilePath, ex.Message);
                }
                else
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_READ, nowFilePath, ex.Message);
                    AppUtils.ShowErrorMessage(EdgeApp.Common.Constant.DASHBOARD_EXPORT_ERROR_MESSAGE);
                }
            }
            return returnFlg;
        }

        /// <summary>
        /// 切替設定用のエクスポートを行う.
        /// </summary>
        /// <param name="exportFolderPath">エクスポートフォルダのパス</param>
        /// <param name="subFolders">ボードのフォルダパス配列</param>
        /// <param name="backColors">ボードのバックカラー配列</param>
        /// <returns>正常に終了出来た場合はtrue、出来なかった場合はfalse</returns>
        private bool ExportAutomaticSwitchingHtml(string exportFolderPath, string[] subFolders, System.Drawing.Color[] backColors)
        {
            var returnFlg = true;

            // The switching page lives in subfolder "99" of the export folder, which is why its
            // image paths start with "../" to reach each board's folder.
            var templatePath = Path.Combine(SystemSettings.Instance.TemplatePath, "Automatic_switching_index.html");
            var sheetFolderPath = Path.Combine(exportFolderPath, "99");
            var destPath = Path.Combine(sheetFolderPath, "index.html");

            var nowFilePath = "";
            var interval = SystemSettings.Instance.DashboardTabSwitchInterval;
            try
            {
                nowFilePath = templatePath;
                var loadHtmlFile = File.ReadAllText(templatePath);

                // ループ表示用html
                // htmlスタートファイルに一覧の画像ファイルパスとして記載し、ブラウザで起動した時に表示指定する画像ファイル群.
                StringBuilder sb = new StringBuilder();
                // Builds a comma-separated list of quoted relative paths, with no comma before the
                // first entry. Only the last path segment of each entry is used: folders ".../1"
                // and ".../2" give '../1/index.png','../2/index.png'. An empty array gives an
                // empty list.
                for (int i = 0; i < subFolders.Length; i++)
                {
                    if (i == 0)
                    {
                        sb.Append("'../");
                        sb.Append(Path.GetFileName(subFolders[i]));
                        sb.Append("/");
                        sb.Append("index.png");
                        sb.Append("'");
                    }
                    else
                    {
                        sb.Append(",'../");
                        sb.Append(Path.GetFileName(subFolders[i]));
                        sb.Append("/");
                        sb.Append("index.png");
                        sb.Append("'");
                    }
                }

                // 指定一覧の画像ファイルでループ表示するように記載.
                var imgName = sb.ToString();
                loadHtmlFile = loadHtmlFile.Replace("%imgName%", imgName);
                loadHtmlFile = loadHtmlFile.Replace("%interval%", interval.ToString());

                sb.Clear();
                // Colors are quoted the same way. Color i belongs to image i only when backColors
                // follows the same order as subFolders.
                for (int i = 0; i < backColors.Length; i++)
                {
                    if (i == 0)
                    {
                        sb.Append("'");
                        sb.Append(ColorTranslator.ToHtml(backColors[i]));
                        sb.Append("'");
                    }
                    else
                    {
                        sb.Append(",'");
                        sb.Append(ColorTranslator.ToHtml(backColors[i]));
                        sb.Append("'");
                    }
                }

                var backColor = sb.ToString();
                sb.Clear();

                loadHtmlFile = loadHtmlFile.Replace("%backcolor%", backColor);
                // %folderCount% receives the last index, not the count: three folders give "2",
                // and an empty array gives "-1".
                loadHtmlFile = loadHtmlFile.Replace("%folderCount%", (subFolders.Length - 1).ToString());

                nowFilePath = sheetFolderPath;
                // The "99" folder is created only after all template work has succeeded, and an
                // existing folder is reused.
                Directory.CreateDirectory(sheetFolderPath);

                nowFilePath = destPath;
                using (StreamWriter sw = new StreamWriter(destPath, false))
                {
                    sw.Write(loadHtmlFile);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is FileNotFoundException || ex is UnauthorizedAccessException || ex is SecurityException)
            {
                returnFlg = false;
                // Failures are reported as in ExportIndividualHtml: always logged, with a dialog
                // added only outside auto export.
                if (this._autoExportFlg == true)
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_READ, nowFilePath, ex.Message);
                }
                else
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_READ, nowFilePath, ex.Message);
                    AppUtils.ShowErrorMessage(EdgeApp.Common.Constant.DASHBOARD_EXPORT_ERROR_MESSAGE);
                }
            }
            return returnFlg;
        }

        /// <summary>
        /// 親フォルダで作るHtmlとして出力する.
        /// </summary>
        /// <param name="exportFolderPath">ボードのフォルダパス</param>
        /// <param name="subFolders">ボードのフォルダパス配列</param>
        /// <returns>正常に終了出来た場合はtrue、出来なかった場合はfalse</returns>
        private bool ExportParentHtml(string exportFolderPath, string[] subFolders)
        {
            var returnFlg = true;

            var templatePath = Path.Combine(SystemSettings.Instance.TemplatePath, "Parent_index.html");
            // CSS paths for all three supported languages are prepared up front, but only the file
            // matching SystemSettings.Instance.Language is copied.
            var templatePathJapanseCss = Path.Combine(SystemSettings.Instance.TemplatePath, "dashboard_jp.css");
            var destPathJapanseCss = Path.Combine(exportFolderPath, "dashboard_jp.css");
            var templatePathChineseCss = Path.Combine(SystemSettings.Instance.TemplatePath, "dashboard_cn.css");
            var destPathChineseCss = Path.Combine(exportFolderPath, "dashboard_cn.css");
            var templatePathEnglishCss = Path.Combine(SystemSettings.Instance.TemplatePath, "dashboard_en.css");
            var destPathEnglishCss = Path.Combine(exportFolderPath, "dashboard_en.css");
            var destPath = Path.Combine(exportFolderPath, "index.html");

            var nowFilePath = "";
            try
            {
                nowFilePath = exportFolderPath;
                // The export folder is created first, so the CSS copy and the index.html write
                // both have a target.
                Directory.CreateDirectory(exportFolderPath);

                nowFilePath = templatePath;
                var loadHtmlFile = File.ReadAllText(templatePath);
                loadHtmlFile = loadHtmlFile.Replace("%lang%", SystemSettings.Instance.Language);

                // cssをコピー・置き換え
                try
                {
                    // Language must be exactly "ja-JP", "zh-CN" or "en-US". For any other value no
                    // CSS is copied and %css_file% stays in the page as written in the template.
                    if (SystemSettings.Instance.Language == "ja-JP")
                    {
                        // Passing true overwrites a CSS file left by an earlier export.
                        File.Copy(templatePathJapanseCss, destPathJapanseCss, true);
                        loadHtmlFile = loadHtmlFile.Replace("%css_file%", "dashboard_jp.css");
                    }
                    else if (SystemSettings.Instance.Language == "zh-CN")
                    {
                        File.Copy(templatePathChineseCss, destPathChineseCss, true);
                        loadHtmlFile = loadHtmlFile.Replace("%css_file%", "dashboard_cn.css");
                    }
                    else if (SystemSettings.Instance.Language == "en-US")
                    {
                        File.Copy(templatePathEnglishCss, destPathEnglishCss, true);
                        loadHtmlFile = loadHtmlFile.Replace("%css_file%", "dashboard_en.css");
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is FileNotFoundException || ex is UnauthorizedAccessException || ex is SecurityException)
                {
                    // A copy failure logs the source and destination of that language's CSS. A
                    // second entry then names nowFilePath, which still holds the template path at
                    // this point.
                    if (SystemSettings.Instance.Language == "ja-JP")
                    {
                        ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_COPY, templatePathJapanseCss, destPathJapanseCss);
                    }
                    else if (SystemSettings.Instance.Language == "zh-CN")
                    {
                        ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_COPY, templatePathChineseCss, destPathChineseCss);
                    }
                    else if (SystemSettings.Instance.Language == "en-US")
                    {
                        ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_COPY, templatePathEnglishCss, destPathEnglishCss);
                    }
                    returnFlg = false;
                    if (this._autoExportFlg == false)
                    {
                        ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_READ, nowFilePath, ex.Message);
                        AppUtils.ShowErrorMessage(EdgeApp.Common.Constant.DASHBOARD_EXPORT_ERROR_MESSAGE);
                    }
                    else
                    {
                        ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_READ, nowFilePath, ex.Message);
                    }
                    // Returns false at once, so the remaining placeholders are never filled and
                    // index.html is not written.
                    return returnFlg;
                }

                loadHtmlFile = loadHtmlFile.Replace("%dashboard%", EdgeApp.Common.Constant.DASHBOARD_HTML_TITLE);
                loadHtmlFile = loadHtmlFile.Replace("%sheet_name%", EdgeApp.Common.Constant.DASHBOARD_HTML_SHEET_NAME_HEADER_TITLE);

                // シート一覧の表示用html.
                var pageTitle = new string[this._dashboardTab.TabPages.Count];
                for (var tabCnt = 0; tabCnt < this._dashboardTab.TabPages.Count; tabCnt++)
                {
                    pageTitle[tabCnt] = this._dashboardTab.TabPages[tabCnt].Text;
                }

                // No,シート名,ボタンを作る
                var sb = new StringBuilder();
                // Each row pairs subFolders[i] with the title of tab i, so subFolders must not
                // have more entries than there are tabs. Otherwise pageTitle[i] throws
                // IndexOutOfRangeException, which the catch filters do not include.
                for (var i = 0; i < subFolders.Length; i++)
                {
                    sb.Append("<tr class=\"list");
                    // Row classes alternate: index 0 gives "list" plus i + 1, odd indexes give
                    // "list2" and other even indexes "list1". The rows therefore read list1,
                    // list2, list1, list2.
                    if (i == 0)
                    {
                        sb.Append(i + 1);
                    }
                    else if (i % 2 != 0)
                    {
                        sb.Append("2");
                    }
                    else
                    {
                        sb.Append("1");
                    }
                    sb.Append("\"><td class=\"spcNo\">");
                    sb.Append(i + 1);
                    sb.Append("</td> <td class=\"spc\">");
                    sb.Append(pageTitle[i]);
                    sb.Append(" </td><td><button type=\"button\" class=\"button1\" onclick=\"location.href='");
                    // The button links to the board's folder relative to this page; a folder
                    // ending in "2" gives "2/index.html".
                    sb.Append(Path.GetFileName(subFolders[i]));
                    sb.Append("/");
                    sb.Append("index.html");
                    sb.Append("'\">" + EdgeApp.Common.Constant.DASHBOARD_HTML_DISPLAY_BUTTON_TEXT + "</button></td></tr>");
                }
                var sheetList = sb.ToString();
                sb.Clear();

                loadHtmlFile = loadHtmlFile.Replace("%sheet_list%", sheetList);
                loadHtmlFile = loadHtmlFile.Replace("%automatic_switching_caption%", EdgeApp.Common.Constant.DASHBOARD_HTML_AUTOMATIC_SWITCHING_TEXT);
                loadHtmlFile = loadHtmlFile.Replace("%display_interval%", EdgeApp.Common.Constant.DASHBOARD_HTML_DISPLAY_INTERVAL_LABEL_TEXT);

                // ページ切替間隔.
                var interval = SystemSettings.Instance.DashboardTabSwitchInterval;
                // The interval comes from the same setting as on the switching page, so both pages
                // show one value. The next placeholder's name contains a space and must match the
                // template exactly.
                loadHtmlFile = loadHtmlFile.Replace("%interval%", interval.ToString());
                loadHtmlFile = loadHtmlFile.Replace("%continuous display%", EdgeApp.Common.Constant.DASHBOARD_HTML_CONTINUOUS_DISPLAY_LABEL_TEXT);

                nowFilePath = destPath;
                // Overwrites index.html at the root of the export folder.
                using (StreamWriter sw = new StreamWriter(destPath, false))
                {
                    sw.Write(loadHtmlFile);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is FileNotFoundException || ex is UnauthorizedAccessException || ex is SecurityException)
            {
                returnFlg = false;
                if (this._autoExportFlg == true)
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_READ, nowFilePath, ex.Message);
                }
                else
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, EdgeApp.Common.Constant.LOG_ERROR_FILE_READ, nowFilePath, ex.Message);
                    AppUtils.ShowErrorMessage(EdgeApp.Common.Constant.DASHBOARD_EXPORT_ERROR_MESSAGE);
                }
            }
            return returnFlg;
        }
        /// <summary>
        /// ダッシュボードのHTML出力.
        /// </summary>
        /// <returns>成功の場合は0、失敗の場合-1</returns>
        public int AutoExportHTML()
        {
            // The stopwatch times the whole export, and the elapsed milliseconds are written to
            // the console at the end.
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            Console.WriteLine(string.Format("■ダッシュボードのAutoExportHTML 開始 |（{0}）", DateTime.Now));

            sw.Restart();

            // ダッシュボードHTML出力のシートNoが未設定だった場合はダッシュボードHTML出力はしない.
            if (SystemSettings.Instance.DashboardHTMLTargetNo != 0)
            {
                // Reached only for a nonzero DashboardHTMLTargetNo; a value of 0 skips everything
                // below and the method still returns 0. The split container and both list panes
                // are set visible before the tab control is built.
                _viewModel.DashboardModel.SplitContainerControlVisible = true;
                _viewModel.ChangeGraphPanelListVisible(SplitPanelVisibility.Both);
                this.CreateTabControl();
                // Load receives the configured sheet number. A result of -1 ends the export at
                // once with -1, before any refresh or folder work.
                if (_viewModel.Load(SystemSettings.Instance.DashboardHTMLTargetNo) == -1)
                {
                    return -1;
                }

                // 速報データをDBから取得.
                this._viewModel.UpdateTimeStampData();

                // 速報データ取得日時表示更新
                UpdateTimeStampView();

                // 稼働率カードパネル表示更新
                this._viewModel.UpdateCardPanel();

                // グラフパネル表示更新
                UpdateGraphPanel(false);


                // 診断パネル表示更新
                UpdateDiagnosisPanel(false);

                // The output folder is created only when it is missing. A failure is logged as a
                // write error, the view model is closed and -1 is returned.
                if (!Directory.Exists(SystemSettings.Instance.DashboardHTMLPath))
                {
                    try
                    {
                        Directory.CreateDirectory(SystemSettings.Instance.DashboardHTMLPath);
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, SystemSettings.Instance.DashboardHTMLPath, ex.Message);
                        _viewModel.Close();
                        return -1;
                    }
                }

                // htmlExport receives the output root, and any nonzero result is treated as
                // failure: the view model is closed before -1 is returned.
                if (htmlExport(SystemSettings.Instance.DashboardHTMLPath) != 0)
                {
                    _viewModel.Close();
                    return -1;
                }
                // On success the view model is closed first and the board's controls are disposed
                // afterwards. The next export rebuilds them through CreateTabControl.
                _viewModel.Close();
                // 図の保存後各パネルの図を解放する.
                allControlDispose();
            }

            Console.WriteLine(string.Format("■ダッシュボードのAutoExportHTML 終了 |（{0}）| 経過時間：{1}ミリ秒", DateTime.Now, sw.ElapsedMilliseconds));
            sw.Stop();
            return 0;
        }

        /// <summary>
        /// ダッシュボードの速報更新日時の表示.
        /// </summary>
        private void UpdateTimeStampView()
        {
            // Reads the execution date recorded for execution_type 5, and only the first returned
            // row is used.
            var sql = @"SELECT  execution_date
                                                           FROM  collection_info
                                                           WHERE execution_type = 5";

            var tbl = SQLiteDBAccess.Instance.ExecuteQuery(sql);
            // The labels are updated only when a row exists and its date is not NULL; otherwise
            // the timestamp text is left unchanged.
            if (tbl != null && tbl.Rows.Count > 0 && !(tbl.Rows[0]["execution_date"] is DBNull))
            {
                // The stored text is parsed with the current culture, and a value it cannot parse
                // throws FormatException.
                var executionDateTime = DateTime.Parse(tbl.Rows[0].Field<string>("execution_date"));
                foreach (XtraTabPage tabPage in this._dashboardTab.TabPages)
                {
                    // Every tab page must hold a control named "dashboardTimestamp". The "g"
                    // format gives the culture's short date and short time.
                    AppUtils.GetAllControls(tabPage, "dashboardTimestamp")[0].Text = string.Format(
                        EdgeApp.Common.Constant.DASHBOARD_TIMESTAMP_TEXT, executionDateTime.ToString("g")); ;
                }
            }
            // The table is disposed whether or not it had rows, and the null-conditional call
            // covers a null result.
            tbl?.Dispose();
        }

        /// <summary>
        /// キャプチャを取得するパネルに配置するコントロールのメモリ開放.
        /// </summary>
        private void allControlDispose()
        {
            // For each tab page, images are released first and the controls themselves last.
            for (var i = 0; i < this._dashboardTab.TabPages.Count; i++)
            {
                Control[] controls = AppUtils.GetAllControls(this._dashboardTab.TabPages[i]);

                // ダッシュボード背景画像メモリ開放.
                var dashboardPanels = (Panel)controls.Where(c => c.Name == "dashboardPanel").ToArray()[0];
                // The image is disposed and the property is then set to null, so the panel no
                // longer holds a disposed image.
                if (dashboardPanels.BackgroundImage != null)
                {
                    dashboardPanels.BackgroundImage.Dispose();
                    dashboardPanels.BackgroundImage = null;
                }

                // そのほかのパネルメモリ開放.
                var edgePanels = controls.Where(c => c.Name == "EdgePanel").ToArray();
                // The same Tag and CustomPanel requirements as in DashboardCapture apply here.
                var imgPanels = edgePanels.Where(c => ((PanelData)c.Tag).PanelType == PanelData.DashboardPanelType.PANEL_IMAGE).ToArray();
                foreach (var panel in imgPanels)
                {
                    if (((CustomPanel)panel).Picture.Image != null)
                    {
                        ((CustomPanel)panel).Picture.Image.Dispose();
                        ((CustomPanel)panel).Picture.Image = null;
                    }
                }
                // Disposes every control GetAllControls returned for the page, so none of them can
                // be used afterwards.
                for (var cnt = 0; cnt < controls.Count(); cnt++)
                {
                    controls[cnt].Dispose();
                }
            }
        }

        /// <summary>
        /// ダッシュボードのパネル配置をクリアボタンがクリックされた時　画像をリセットする.
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">引数</param>
        private void clearButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The board is cleared only when the user answers Yes and a tab is selected. The
            // question is asked even when no tab is selected.
            if (AppUtils.ShowMessageYesNo(EdgeApp.Common.Constant.DASHBOARD_CLEAR_MESSAGE, MessageBoxDefaultButton.Button2) == DialogResult.Yes && this._dashboardTab.SelectedTabPage != null)
            {
                _viewModel.ChangeBackImage(null);
                // The panel reads its image back from CurrentTab.BackImage after the view model
                // change, so the screen shows whatever the view model now holds.
                AppUtils.GetAllControls(this._dashboardTab.SelectedTabPage, "dashboardPanel")[0].BackgroundImage = _viewModel.CurrentTab.BackImage;
            }
        }

        /// <summary>
        /// 診断一覧ボタンクリック時.
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">引数</param>
        private void diagnosisPanelButton_DownChanged(object sender, ItemClickEventArgs e)
        {
            // Pressing the button shows both panes, reloads the list from "panel_data" and lets
            // the grid take focus. Releasing it closes the list only when the graph button is also
            // up.
            if (diagnosisPanelButton.Down)
            {
                // 診断と一覧ボタンを両方押させないため、最初に最後に使われたパネルボタンをクリックしたときの動作を考慮.
                _viewModel.ChangeDiagnosisPanelListVisible(SplitPanelVisibility.Both);
                changeGraphPanelListTitle();
                graphPanelListGridView_Load("panel_data");
                DashboardCommon.SetAllowFocus(true, this.graphPanelListGridView);
            }
            else if (!graphPanelButton.Down) // 双方選択されていない場合は、一覧を閉じる。
            {
                // Showing Panel2 alone hides the list pane.
                _viewModel.ChangeDiagnosisPanelListVisible(SplitPanelVisibility.Panel2);
            }
        }

        /// <summary>
        /// 指標一覧ボタンクリック時.
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">引数</param>
        private void graphPanelButton_DownChanged(object sender, ItemClickEventArgs e)
        {
            // Mirrors diagnosisPanelButton_DownChanged with the two buttons swapped, and both
            // reload the same "panel_data" list.
            if (graphPanelButton.Down)
            {
                // 診断と一覧ボタンを両方押させないため、最後に使われたパネルボタンをクリックしたときの動作を考慮.
                _viewModel.ChangeGraphPanelListVisible(SplitPanelVisibility.Both);
                changeGraphPanelListTitle();
                graphPanelListGridView_Load("panel_data");
                DashboardCommon.SetAllowFocus(true, this.graphPanelListGridView);
            }
            else if (!diagnosisPanelButton.Down) // 双方選択されていない場合は、一覧を閉じる。
            {
                _viewModel.ChangeGraphPanelListVisible(SplitPanelVisibility.Panel2);
            }
        }

        /// <summary>
        /// カードパネル配置ボタンクリック時.
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">引数</param>
        private void cardPanelButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Checks run in order: another operation running, the board's total panel limit, then
            // the card panel limit. The first that applies shows its message and nothing is added.
            // The limits use >=: with MaxNumDashboardAllPanel at 20, a board of 19 panels may add
            // one more, but at 20 the message appears.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(EdgeApp.Common.Constant.DATA_OTHER_EXECUTE_MESSAGE);
            }
            else if (_viewModel.CurrentTab.PanelCount >= SystemSettings.Instance.MaxNumDashboardAllPanel)
            {
                // 全体の枚数制限.
                AppUtils.ShowMessageOK(EdgeApp.Common.Constant.DASHBOARD_ADD_PANEL_ERROR_MESSAGE);
            }
            else if (_viewModel.CardPanelCount() >= SystemSettings.Instance.MaxNumDashboardCardPanel)
            {
                // カードパネルの枚数制限.
                AppUtils.ShowMessageOK(string.Format(EdgeApp.Common.Constant.DASHBOARD_ADD_CARD_PANEL_ERROR_MESSAGE,
                                                                                SystemSettings.Instance.MaxNumDashboardCardPanel));
            }
            else
            {
                // A card panel is created with PANEL_GAUGE as its type.
                CreatePanelFormIndicate((int)PanelData.DashboardPanelType.PANEL_GAUGE);
            }
        }

        /// <summary>
        /// 画像パネル配置ボタンクリック時.
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">引数</param>
        private void imagePanelButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Applies the same total and per-type limits as cardPanelButton_ItemClick, here for
            // image panels, without the check for another running operation.
            if (_viewModel.CurrentTab.PanelCount >= SystemSettings.Instance.MaxNumDashboardAllPanel)
            {
                // 全体の枚数制限.
                AppUtils.ShowMessageOK(EdgeApp.Common.Constant.DASHBOARD_ADD_PANEL_ERROR_MESSAGE);
            }
            else if (_viewModel.ImagePanelCount() >= SystemSettings.Instance.MaxNumDashboardImagePanel)
            {
                // 画像パネルの枚数制限.
                AppUtils.ShowMessageOK(string.Format(EdgeApp.Common.Constant.DASHBOARD_ADD_IMAGE_PANEL_ERROR_MESSAGE,
                                                                                SystemSettings.Instance.MaxNumDashboardImagePanel));
            }
            else
            {
                CreatePanelFormIndicate((int)PanelData.DashboardPanelType.PANEL_IMAGE);
            }
        }

        /// <summary>
        /// パネル作成のフォームを表示.
        /// </summary>
        /// <param name="panelType">パネルの種類</param>
        private void CreatePanelFormIndicate(int panelType)
        {
            // The form is disposed when the using block ends, after its PanelData has been handed
            // to the view model. Any result other than OK adds nothing.
            using (CreatePanelForm createPanelForm = new CreatePanelForm())
            {
                createPanelForm.PanelType = panelType;
                if (createPanelForm.ShowDialog() == DialogResult.OK)
                {
                    _viewModel.AddPanel(createPanelForm.PanelData);
                }
            }
        }

        /// <summary>
        /// タイトル表示チェックボックスのチェック変更時.
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">引数</param>
        private void titleVisibleChangeCheckBox_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (this._dashboardTab.SelectedTabPage != null)
            {
                // The flag is stored in the view model first, and the control then takes its
                // visibility from the stored value, keeping the two in step. The selected tab must
                // contain a "dashboardTitle" control.
                this._viewModel.CurrentTab.TitleVisibleFlg = this.titleVisibleChangeCheckBox.Checked;
                AppUtils.GetAllControls(this._dashboardTab.SelectedTabPage, "dashboardTitle")[0].Visible = this._viewModel.CurrentTab.TitleVisibleFlg;
            }
        }

        /// <summary>
        /// 更新日時表示チェックボックスのチェック変更時.
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">引数</param>
        private void timestampChangeCheckBox_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (this._dashboardTab.SelectedTabPage != null)
            {
                // Same pattern as the title checkbox; the selected tab must contain a
                // "dashboardTimestamp" control.
                this._viewModel.CurrentTab.TimestampVisibleFlg = this.timestampChangeCheckBox.Checked;
                AppUtils.GetAllControls(this._dashboardTab.SelectedTabPage, "dashboardTimestamp")[0].Visible = this._viewModel.CurrentTab.TimestampVisibleFlg;
            }
        }

        /// <summary>
        /// ダッシュボード日付・更新日時のリサイズ.
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">引数</param>
        private void DashboardTitleAndTimestamp_Resize(object sender, EventArgs e)
        {
            // Runs only when the board panel, the current tab and the selected tab page all exist.
            if (this._dashboardPanel != null && this._viewModel.CurrentTab != null && this._dashboardTab.SelectedTabPage != null)
            {
                // ボードが作る幅から更新日時の幅を引いて、動的にタイトルパネルの幅を判定.
                var width = this._viewModel.CurrentTab.BoardWidth;
                var timestampWidth = 0;
                var timestampControl = AppUtils.GetAllControls(this._dashboardPanel, "dashboardTimestamp");
                // If no timestamp control is found, its width counts as 0 and the title takes the
                // full board width.
                if (timestampControl.Count() > 0)
                {
                    timestampWidth = timestampControl[0].PreferredSize.Width;
                }
                // The height is fixed at 55. With BoardWidth 1280 and a timestamp preferring 200
                // pixels, the title becomes 1080 × 55. The timestamp is looked up in
                // _dashboardPanel, while the title is looked up in the selected tab page.
                this._viewModel.CurrentTab.TitleSize = new Size(width - timestampWidth, 55);
                AppUtils.GetAllControls(this._dashboardTab.SelectedTabPage, "dashboardTitle")[0].Size = this._viewModel.CurrentTab.TitleSize;
            }
        }
    }
}
