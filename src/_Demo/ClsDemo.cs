/*
 * Supplies the demo-mode settings as static members with no shared mutable state. A demo switch
 * picks the documents folder name. A copy routine moves bundled demo data from beside the running
 * assembly into the user's personal folder. Path builders locate per-system demo data files under
 * the current language. Fixed default date ranges are given for the graph, report, extraction,
 * diagnosis and analysis screens. Copying runs CopyDemoDataFileCommon or CopyDemoDataFile, then
 * CopyFolder, and each level reduces any failure to a false result.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System.Windows;

namespace EdgeApp._Demo
{
    /// <summary>
    /// Every member is static, and all paths are rebuilt from the assembly location on each call,
    /// so nothing is cached between calls.
    /// </summary>
    public class ClsDemo
    {
        #region デモIDモード判定

        public static bool IsDemo()
        {
            // Returns a constant true, so every caller takes the demo branch, and DIR_MES3_EAP
            // always resolves to the AI-DEMO folder name.
            return true;
        }
        #endregion

        #region ディレクトリ（定数）
        private const string _DIR_MES3_EAP = "MES3-EAP1";
        private const string _DIR_MES3_EAP_AI_DEMO = "MES3-EAP1-AI-DEMO";

        #endregion

        #region ディレクトリパス（プロパティ）
        /// <summary>
        /// Gives only a folder name, not a full path; CopyDemoDataFile joins it under the personal
        /// folder to form the copy destination.
        /// </summary>
        public static string DIR_MES3_EAP
        {
            get
            {
                if (IsDemo())
                {
                    return _DIR_MES3_EAP_AI_DEMO;
                }
                return _DIR_MES3_EAP;
            }
        }
        #endregion

        #region MES3-EAP1 ファイルコピー

        // 共通
        private const string DIR_DEMO_DATA = "_DemoData";
        /// <summary>
        /// The subfolder under each language folder whose contents are copied; the copy takes this
        /// folder's contents, not the folder itself.
        /// </summary>
        private const string DIR_DEMO_USER = "document";
        /// <summary>
        /// Passed in the language position of CopyDemoDataFile, so language-neutral data sits
        /// beside the per-language folders.
        /// </summary>
        private const string DIR_DEMO_USER_COMMON = "Common";

        /// <summary>
        /// ファイル・フォルダコピー
        /// </summary>
        /// <returns>true:正常/false:エラー</returns>
        public static bool CopyDemoDataFileCommon()
        {
            // The source therefore becomes <assembly folder>\_DemoData\Common\document, and the
            // result is passed through unchanged.
            if(!CopyDemoDataFile(DIR_DEMO_USER_COMMON))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイル・フォルダコピー
        /// </summary>
        /// <param name="lang">言語</param>
        /// <returns>true:正常/false:エラー</returns>
        public static bool CopyDemoDataFile(String lang)
        {
            // Builds the source <assembly folder>\_DemoData\<lang>\document and the destination
            // <Personal>\MES3-EAP1-AI-DEMO. For example, lang "en" copies _DemoData\en\document
            // into the demo folder under the user's documents.
            try
            {
                // コピー元
                String path_src = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    DIR_DEMO_DATA, lang, DIR_DEMO_USER);

                // コピー先は、マイドキュメント下とする
                String path_dest = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                    DIR_MES3_EAP);

                // A missing source folder counts as success: the method returns true without
                // copying, so a language with no bundled demo data passes silently.
                if (System.IO.Directory.Exists(path_src))
                {
                    // フォルダコピー
                    if (!CopyFolder(path_src, path_dest))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions raised while building the paths, such as Path.Combine rejecting a
                // null lang, are only written to the console. Unlike a failure inside CopyFolder,
                // no dialog is shown.
                System.Console.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// フォルダ（ファイル）コピー
        /// </summary>
        /// <param name="srcFolder">コピー元フォルダパス</param>
        /// <param name="desFolder">コピー先フォルダパス</param>
        /// <returns>true:正常/false:エラー</returns>
        private static bool CopyFolder(String srcFolder, String desFolder)
        {
            // Starts as true, so the method returns true unless CopyDirectory throws.
            bool retn = true;
            try
            {
                // Merges the contents into desFolder and creates it if needed. OnlyErrorDialogs
                // shows shell dialogs only on errors. UICancelOption.DoNothing makes a user cancel
                // return without an exception, so a cancel still yields true.
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(srcFolder, desFolder, UIOption.OnlyErrorDialogs, UICancelOption.DoNothing);
            }
            catch
            {
                // Any exception from the copy is turned into a dialog that names both paths, and
                // the method then returns false instead of rethrowing.
                EdgeApp.Common.AppUtils.ShowErrorMessage(string.Format(EdgeApp.Common.Constant.ERRMSG_COPY_FILE, srcFolder, desFolder));
                retn = false;
            }
            return retn;

        }

        /// <summary>
        /// システム設定の言語を返却する
        /// </summary>
        public static String Language
        {
            // Read from the settings singleton on every access, so each path built below follows
            // the language that is current at call time.
            get { return EdgeApp.SystemSettings.Instance.Language; }
        }

        // データ取れる機器 MES3-EAP1-AI-DEMO
        private const String DIR_DATA = "data";
        private const String DIR_ZOOM = "zoom";
        private const String DIR_DEMAND = "demand";             //エッジAIエンジンアプリデモ用
        private const String DIR_EDGECROSS = "datafile";        //差分収集確認エッジアプリデモ用
        /// <summary>
        /// An extra level under the datafile folder that holds the registered log file.
        /// </summary>
        private const String DIR_EDGECROSS_DATATYPE = "DATATYPE";

        /// <summary>
        /// カレント言語のフォルダパス
        /// </summary>
        private static String GetDataFolderPath(int lowSystemId, String dataName)
        {
            // Builds <assembly folder>\_DemoData\<Language>\data\<lowSystemId>\<dataName>. For
            // example, Language "en", id 3 and "zoom" give ...\_DemoData\en\data\3\zoom. Nothing
            // checks that the folder exists. An exception is logged to the console and returned as
            // null.
            try
            {
                return System.IO.Path.Combine(
                    System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                        DIR_DEMO_DATA), Language), DIR_DATA, lowSystemId.ToString(), dataName);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
                return null;
            }
        }

        /// <summary>
        /// 生産管理(ズーム)アプリのフォルダパスを返却する
        /// </summary>
        public static String GetDataFolderPathZoom(int lowSystemId)
        {
            // Returns only the folder; the file inside it comes from GetRegistFilePathZoom.
            return GetDataFolderPath(lowSystemId, DIR_ZOOM);
        }

        /// <summary>
        /// 需要予測エンジンアプリのフォルダパスを返却する
        /// </summary>
        public static String GetDataFolderPathDemand(int lowSystemId)
        {
            return GetDataFolderPath(lowSystemId, DIR_DEMAND);
        }

        /// <summary>
        /// 差分収集確認エッジアプリのフォルダパスを返却する
        /// </summary>
        public static String GetDataFolderPathEdgecross(int lowSystemId)
        {
            return GetDataFolderPath(lowSystemId, DIR_EDGECROSS);
        }

        /// <summary>
        /// 生産管理(ズーム)アプリの登録データパスを返却する
        /// </summary>
        private const String FILE_REG_ZOOM = "datafile.csv";
        public static String GetRegistFilePathZoom(int lowSystemId)
        {
            // Appends the file name to the zoom folder; id 3 gives ...\data\3\zoom\datafile.csv.
            return System.IO.Path.Combine(GetDataFolderPath(lowSystemId, DIR_ZOOM), FILE_REG_ZOOM);
        }

        /// <summary>
        /// 需要予測エンジンアプリの登録データパスを返却する
        /// </summary>
        private const String FILE_REG_DEMAND = "datafile.csv";
        public static String GetRegistFilePathDemand(int lowSystemId)
        {
            // Uses the same file name as the zoom path, so the two files differ only in the data
            // folder they sit in.
            return System.IO.Path.Combine(GetDataFolderPath(lowSystemId, DIR_DEMAND), FILE_REG_DEMAND);
        }

        /// <summary>
        /// 差分収集確認エッジアプリの登録データパスを返却する
        /// </summary>
        private const String FILE_REG_EDGECROSS = "log_DATATYPE.csv";
        public static String GetRegistFilePathEdgecross(int lowSystemId)
        {
            // Adds the DATATYPE level, giving ...\data\<id>\datafile\DATATYPE\log_DATATYPE.csv.
            return System.IO.Path.Combine(GetDataFolderPath(lowSystemId, DIR_EDGECROSS), DIR_EDGECROSS_DATATYPE, FILE_REG_EDGECROSS);
        }

        /// <summary>
        /// 差分収集確認エッジアプリのログファイルヘッダーを返却する
        /// </summary>
        private const String FILE_EDGECROSS_HEAD = "log";
        /// <summary>
        /// Ignores lowSystemId and returns the same prefix for every system.
        /// </summary>
        public static String GetEdgecrossFileHead(int lowSystemId)
        {
            return FILE_EDGECROSS_HEAD;
        }

        #endregion

        #region DIAGNOSIS

        /// <summary>
        /// FromDate
        /// </summary>
        public static DateTime DIAGNOSIS_FROMDATEEDIT
        {
            // Each access builds a new DateTime with Kind Unspecified, so the value carries no
            // time zone. This pair sets the fixed diagnosis window.
            get { return new DateTime(2020, 7, 1); }
        }

        /// <summary>
        /// ToDate
        /// </summary>
        public static DateTime DIAGNOSIS_TODATEEDIT
        {
            get { return new DateTime(2020, 9, 30); }
        }

        #endregion

        #region グラフ表示

        /// <summary>
        /// グラフデフォルト表示日時（日単位）From
        /// </summary>
        public static DateTime GRAPH_FROMDATE_DATE
        {
            get { return new DateTime(2021, 3, 1); }
        }

        /// <summary>
        /// グラフデフォルト表示日時（日単位）To
        /// </summary>
        public static DateTime GRAPH_TODATE_DATE
        {
            // The day range for graphs covers one whole calendar month, day by day.
            get { return new DateTime(2021, 3, 31); }
        }

        /// <summary>
        /// グラフデフォルト表示日時（月単位）From
        /// </summary>
        public static DateTime GRAPH_FROMDATE_MONTH
        {
            get { return new DateTime(2020, 4, 1); }
        }

        /// <summary>
        /// グラフデフォルト表示日時（月単位）To
        /// </summary>
        public static DateTime GRAPH_TODATE_MONTH
        {
            // Month and year To values are the first day of their period. The range ends at the
            // start of the last month or year shown, not at its end.
            get { return new DateTime(2021, 3, 1); }
        }

        /// <summary>
        /// グラフデフォルト表示日時（年単位）From
        /// </summary>
        public static DateTime GRAPH_FROMDATE_YEAR
        {
            get { return new DateTime(2019, 1, 1); }
        }

        /// <summary>
        /// グラフデフォルト表示日時（年単位）To
        /// </summary>
        public static DateTime GRAPH_TODATE_YEAR
        {
            get { return new DateTime(2021, 1, 1); }
        }

        /// <summary>
        /// グラフデフォルト表示日時（時間単位）From
        /// </summary>
        public static DateTime GRAPH_FROMDATE_HOUR
        {
            // The hour pair runs from midnight to the next midnight, a 24-hour window. The
            // extraction and analysis hour pairs use the same values.
            get { return new DateTime(2021, 3, 30, 0, 0, 0); }
        }

        /// <summary>
        /// グラフデフォルト表示日時（時間単位）To
        /// </summary>
        public static DateTime GRAPH_TODATE_HOUR
        {
            get { return new DateTime(2021, 3, 31, 0, 0, 0); }
        }

        #endregion

        #region レポート印刷

        /// <summary>
        /// レポート印刷デフォルト表示日時（日単位）From
        /// </summary>
        public static DateTime REPORT_FROMDATE_DATE
        {
            get { return new DateTime(2020, 4, 1); }
        }

        /// <summary>
        /// レポート印刷デフォルト表示日時（日単位）To
        /// </summary>
        public static DateTime REPORT_TODATE_DATE
        {
            // The daily report range spans five days.
            get { return new DateTime(2020, 4, 6); }
        }

        /// <summary>
        /// レポート印刷デフォルト表示日時（月単位）From
        /// </summary>
        public static DateTime REPORT_FROMDATE_MONTH
        {
            get { return new DateTime(2020, 4, 1); }
        }

        /// <summary>
        /// レポート印刷デフォルト表示日時（月単位）To
        /// </summary>
        public static DateTime REPORT_TODATE_MONTH
        {
            // The monthly report range is one month; the yearly pair that follows is one year.
            get { return new DateTime(2020, 5, 1); }
        }

        /// <summary>
        /// レポート印刷デフォルト表示日時（年単位）From
        /// </summary>
        public static DateTime REPORT_FROMDATE_YEAR
        {
            get { return new DateTime(2019, 1, 1); }
        }

        /// <summary>
        /// レポート印刷デフォルト表示日時（年単位）To
        /// </summary>
        public static DateTime REPORT_TODATE_YEAR
        {
            get { return new DateTime(2020, 1, 1); }
        }

        #endregion

        #region データ抽出

        /// <summary>
        /// データ抽出デフォルト表示日時（日単位）From
        /// </summary>
        public static DateTime DATA_FROMDATE_DATE
        {
            // The extraction defaults repeat the graph defaults for the day, month, year and hour
            // units.
            get { return new DateTime(2021, 3, 1); }
        }

        /// <summary>
        /// データ抽出デフォルト表示日時（日単位）To
        /// </summary>
        public static DateTime DATA_TODATE_DATE
        {
            get { return new DateTime(2021, 3, 31); }
        }

        /// <summary>
        /// データ抽出デフォルト表示日時（月単位）From
        /// </summary>
        public static DateTime DATA_FROMDATE_MONTH
        {
            get { return new DateTime(2020, 4, 1); }
        }

        /// <summary>
        /// データ抽出デフォルト表示日時（月単位）To
        /// </summary>
        public static DateTime DATA_TODATE_MONTH
        {
            get { return new DateTime(2021, 3, 1); }
        }

        /// <summary>
        /// データ抽出デフォルト表示日時（年単位）From
        /// </summary>
        public static DateTime DATA_FROMDATE_YEAR
        {
            get { return new DateTime(2019, 1, 1); }
        }

        /// <summary>
        /// データ抽出デフォルト表示日時（年単位）To
        /// </summary>
        public static DateTime DATA_TODATE_YEAR
        {
            get { return new DateTime(2021, 1, 1); }
        }

        /// <summary>
        /// データ抽出デフォルト表示日時（時間単位）From
        /// </summary>
        public static DateTime DATA_FROMDATE_HOUR
        {
            get { return new DateTime(2021, 3,30, 0, 0, 0); }
        }

        /// <summary>
        /// データ抽出デフォルト表示日時（時間単位）To
        /// </summary>
        public static DateTime DATA_TODATE_HOUR
        {
            get { return new DateTime(2021, 3, 31, 0, 0, 0); }
        }

        #endregion

        #region データ分析

        /// <summary>
        /// データ分析デフォルト表示日時（時間単位）From
        /// </summary>
        public static DateTime CALC_FROMDATE_HOUR
        {
            // Only an hour unit is defined for analysis, with the same window as the graph and
            // extraction hour pairs.
            get { return new DateTime(2021, 3, 30, 0, 0, 0); }
        }

        /// <summary>
        /// データ分析デフォルト表示日時（時間単位）To
        /// </summary>
        public static DateTime CALC_TODATE_HOUR
        {
            get { return new DateTime(2021, 3, 31, 0, 0, 0); }
        }

        #endregion
    }
}
