/*
 * Holds the application's system settings as one lazily created shared object, reads them from and
 * writes them to an XML file with a SystemInfo root, and applies the chosen language and skin to
 * the running process. Load parses each known child element into its property through per-group
 * readers, marks each element it finds in a table of save flags, then range-checks the result and
 * falls back to built-in defaults on any parse or range failure. Save writes back only flagged
 * items. Auto-run flags are written only by SaveAutoRunSetting, into a temporary copy of the file,
 * and need a file path set by Load or WriteInitiaFile.
 */
using EdgeApp.Common;
using EdgeApp.Properties;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Threading;
using DevExpress.LookAndFeel;

namespace EdgeApp
{
    /// <summary>
    /// システム設定
    /// </summary>
    public class SystemSettings
    {
        /// <summary>
        /// 言語(日本語)
        /// </summary>
        public const string LANG_JA = "ja-JP";

        /// <summary>
        /// 言語(英語)
        /// </summary>
        public const string LANG_EN = "en-US";

        /// <summary>
        /// 言語(中国語)
        /// </summary>
        public const string LANG_CN = "zh-CN";

        /// <summary>
        /// テーマ(白)
        /// </summary>
        public const string THEME_WHITE = "White";

        /// <summary>
        /// テーマ(グレー)
        /// </summary>
        public const string THEME_GREY = "Gray";

        /// <summary>
        /// テーマ(黒)
        /// </summary>
        public const string THEME_BLACK = "Black";

        /// <summary>
        /// ファイルパス
        /// </summary>
        private string _filePath;

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static SystemSettings _instance;

        /// <summary>
        /// サーバーポイント最大設定数
        /// </summary>
        public int ServerLimit { get; set; }

        /// <summary>
        /// 手入力ポイント最大設定数
        /// </summary>
        public int ManualLimit { get; set; }

        /// <summary>
        /// 集約ポイント最大設定数
        /// </summary>
        public int AggLimit { get; set; }

        /// <summary>
        /// 計算ポイント最大設定数
        /// </summary>
        public int CalcLimit { get; set; }

        /// <summary>
        /// 原単位最大設定数
        /// </summary>
        public int UnitLimit { get; set; }

        /// <summary>
        /// 原単位リスト作成最大設定数
        /// </summary>
        public int UnitListLimit { get; set; }

        /// <summary>
        /// 計算定義(計算ポイント)作成最大設定数
        /// </summary>
        public int CalcPointLimit { get; set; }

        /// <summary>
        /// 計算定義(文字列操作)作成最大設定数
        /// </summary>
        public int CalcStringLimit { get; set; }

        /// <summary>
        /// データカウント開始時間
        /// </summary>
        public int DayStart { get; set; }

        /// <summary>
        /// データカウント終了時間
        /// </summary>
        public int DayEnd { get; set; }

        /// <summary>
        /// データカウント開始日
        /// </summary>
        public int MonthStart { get; set; }

        /// <summary>
        /// データカウント終了日
        /// </summary>
        public int MonthEnd { get; set; }

        /// <summary>
        /// データカウント開始月
        /// </summary>
        public int YearStart { get; set; }

        /// <summary>
        /// データカウント終了月
        /// </summary>
        public int YearEnd { get; set; }

        /// <summary>
        /// 取得周期
        /// </summary>
        public int GetCycle { get; set; }

        /// <summary>
        /// EcoAdviserサーバー収集時刻
        /// </summary>
        public int EcoServerCollectTime { get; set; }

        /// <summary>
        /// 他アプリデータ連携 収集周期
        /// </summary>
        public int EdgeCrossCollectCycle { get; set; }

        /// <summary>
        /// 保存期間周期
        /// </summary>
        public int SavePeriodCycle { get; set; }

        /// <summary>
        /// 時データ保存期間
        /// </summary>
        public int SavePeriodDay { get; set; }

        /// <summary>
        /// 日データ保存期間
        /// </summary>
        public int SavePeriodMonth { get; set; }

        /// <summary>
        /// 月データ保存期間
        /// </summary>
        public int SavePeriodYear { get; set; }

        /// <summary>
        /// 各種帳票作成最大設定数
        /// </summary>
        public int ReportLimit { get; set; }

        /// <summary>
        /// 各種帳票作成時1ページ最大表示数
        /// </summary>
        public int ReportPageEachLimit { get; set; }

        /// <summary>
        /// 日帳票作成パス
        /// </summary>
        public string ReportDailyPath { get; set; }

        /// <summary>
        /// 月帳票作成パス
        /// </summary>
        public string ReportMonthlyPath { get; set; }

        /// <summary>
        /// 年帳票作成パス
        /// </summary>
        public string ReportYearlyPath { get; set; }

        /// <summary>
        /// 日帳票自動作成時刻
        /// </summary>
        public DateTime ReportAutoCreateTimeDaily { get; set; }

        /// <summary>
        /// 月帳票自動作成日
        /// </summary>
        public int ReportAutoCreateTimeMonthly { get; set; }

        /// <summary>
        /// 年帳票自動作成月
        /// </summary>
        public int ReportAutoCreateTimeYearly { get; set; }

        /// <summary>
        /// 日帳票手動作成期間
        /// </summary>
        public int ReportManualCreateLimitDaily { get; set; }

        /// <summary>
        /// 月帳票手動作成期間
        /// </summary>
        public int ReportManualCreateLimitMonthly { get; set; }

        /// <summary>
        /// 年帳票手動作成期間
        /// </summary>
        public int ReportManualCreateLimitYearly { get; set; }

        /// <summary>
        /// CSVファイル作成設定数
        /// </summary>
        public int DataFileSettingLimit { get; set; }

        /// <summary>
        /// CSVファイルパス
        /// </summary>
        public string DataFilePath { get; set; }

        /// <summary>
        /// CSVファイル文字コード
        /// </summary>
        public string DataFileCsvEncodeType { get; set; }

        /// <summary>
        /// CSVファイル小数表記
        /// </summary>
        public string DataFileDecimalPointCharacter { get; set; }

        /// <summary>
        /// CSVファイル区切り文字
        /// </summary>
        public string DataFileCsvSplitCharacter { get; set; }

        /// <summary>
        /// CSVファイル日時形式
        /// </summary>
        public string DataFileCsvDateFormat { get; set; }

        /// <summary>
        /// CSVファイル囲み文字
        /// </summary>
        public string DataFileCsvQuoteCharacter { get; set; }

        /// <summary>
        /// CSVファイル日時カラム名
        /// </summary>
        public string DataFileCsvDateColumnName { get; set; }

        /// <summary>
        /// ログ年次保存最大期間
        /// </summary>
        public int LogSaveYearsLimit { get; set; }
        /// <summary>
        /// ログ文字コード
        /// </summary>
        public string LogEncodeType { get; set; }

        /// <summary>
        /// ログ区切り文字
        /// </summary>
        public string LogSplitCharacter { get; set; }

        /// <summary>
        /// ログ日時形式
        /// </summary>
        public string LogDateFormat { get; set; }

        /// <summary>
        /// ログ囲み文字
        /// </summary>
        public string LogQuoteCharacter { get; set; }

        /// <summary>
        /// ダッシュボードHTML作成パス
        /// </summary>
        public string DashboardHTMLPath { get; set; }

        /// <summary>
        /// ダッシュボード画面遷移定義セット
        /// </summary>
        public int DashboardHTMLTargetNo { get; set; }

        /// <summary>
        /// ダッシュボードページ切替間隔(秒)
        /// </summary>
        public int DashboardTabSwitchInterval { get; set; }

        /// <summary>
        /// 使用言語
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// 使用テーマ
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// データルートパス  
        /// DataRootPath 設定依存
        /// </summary>
        public string DataRootPath { get; set; }

        /// <summary>
        /// テンプレートファイル格納パス 
        /// 実行ファイル名、設定依存
        /// </summary>
        public string TemplatePath
        {
            get
            {
                // The folder comes from the executing assembly's location, not the working
                // directory, so the result does not depend on the folder the process was started
                // from.
                string currentPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string languageName = "";
                // Language is mapped to a folder name: ja-JP becomes "ja", en-US becomes "en", and
                // zh-CN keeps its full culture name as the folder. Any other value, including
                // null, matches no case and leaves the name empty.
                switch (Language)
                {
                    case LANG_JA:
                        languageName = "ja";
                        break;
                    case LANG_CN:
                        languageName = LANG_CN;
                        break;
                    case LANG_EN:
                        languageName = "en";
                        break;
                }

                // Path.Combine omits zero-length segments, so an unmatched language gives <exe
                // folder>\Config\Template, while en-US gives <exe folder>\Config\en\Template. The
                // path is rebuilt on every read, so it follows a change of Language at once.
                return Path.Combine(currentPath, "Config", languageName, "Template");
            }
        }

        /// <summary>
        /// リソースファイル格納パス 
        /// 実行ファイル名、設定依存
        /// </summary>
        public string ResourcesPath
        {
            get
            {
                // This uses the same language-to-folder mapping as TemplatePath, written out
                // separately, so a change to one mapping leaves the other as it is.
                string currentPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string languageName = "";
                switch (Language)
                {
                    case LANG_JA:
                        languageName = "ja";
                        break;
                    case LANG_CN:
                        languageName = LANG_CN;
                        break;
                    case LANG_EN:
                        languageName = "en";
                        break;
                }

                // Only the last segment differs from TemplatePath: for example, zh-CN gives <exe
                // folder>\Config\zh-CN\Resources and ja-JP gives <exe folder>\Config\ja\Resources.
                return Path.Combine(currentPath, "Config", languageName, "Resources");
            }
        }

        /// <summary>
        /// Dashboard Allパネル最大作成数
        /// </summary>
        public int MaxNumDashboardAllPanel { get; set; }

        /// <summary>
        /// Dashboard Imageパネル最大作成数
        /// </summary>
        public int MaxNumDashboardImagePanel { get; set; }

        /// <summary>
        /// Dashboard Cardパネル最大作成数
        /// </summary>
        public int MaxNumDashboardCardPanel { get; set; }

        /// <summary>
        /// Dashboard Graphパネル最大作成数
        /// </summary>
        public int MaxNumDashboardGraphPanel { get; set; }

        /// <summary>
        /// 箱ひげ図加工項目日付パターン最大数
        /// </summary>
        public int MaxNumGraphBoxPlotDateComp { get; set; }

        /// <summary>
        /// 自動実行設定の自動収集実行定期
        /// </summary>
        public bool AutoRunSettingAutoCollect { get; set; }
        /// <summary>
        /// 自動実行設定の帳票ファイル出力設定
        /// </summary>
        public bool AutoRunSettingExportReport { get; set; }
        /// <summary>
        /// 自動実行設定のCSVファイル出力設定
        /// </summary>
        public bool AutoRunSettingExportDataFile { get; set; }
        /// <summary>
        /// 自動実行設定のダッシュボードHTML出力設定
        /// </summary>
        public bool AutoRunSettingExportHTMLDashboard { get; set; }
        /// <summary>
        /// 自動実行設定のダッシュボードソフト設定
        /// </summary>
        public bool AutoRunSettingUpdateDashboard { get; set; }

        /// <summary>
        /// シングルトンインスタンスの取得を行う
        /// </summary>
        public static SystemSettings Instance
        {
            get
            {
                // The first read builds the object through the public constructor, which fills in
                // the defaults; later reads return that same object. Other instances can still be
                // created, but AssignLanguage and AssignTheme read this shared one whichever
                // instance they are called on.
                _instance = _instance ?? new SystemSettings();
                return _instance;
            }

        }
        /// <summary>
        /// 保存対象項目情報の[key:項目名, value:対象有無]
        /// </summary>
        private Dictionary<string, bool> _isSaveTarget = new Dictionary<string, bool>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemSettings()
        {
            // A new object starts from the built-in defaults and a fresh save-flag table; no file
            // is read, and the file path stays unset until Load or WriteInitiaFile sets it.
            RevertToInternalInitialValue();
        }

        /// <summary>
        /// システム設定ファイルの値を初期化を行う
        /// </summary>
        public virtual void RevertToInternalInitialValue()
        {
            // Values are reset before flags. A revert forgets both the loaded values and which
            // elements the last file contained, but it keeps _filePath, so a later Save still
            // targets the same file.
            ResetData();
            // Rebuilding the table clears flags that an earlier Load switched on, so a following
            // Save writes only the items flagged true in ResetSaveTarget again.
            ResetSaveTarget();
        }

        /// <summary>
        /// システム設定ファイルを読み込む
        /// </summary>
        /// <param name="filePath">Load対象システム設定ファイルパス</param>
        /// <returns>0:システム設定ファイルの読み込み成功 -1:システム設定ファイルの読み込み失敗</returns>
        public virtual int Load(string filePath)
        {
            // A null path is rejected before anything changes. The path is stored before reading
            // and stays stored even when the load then fails.
            if (filePath == null) { throw new ArgumentNullException(); }
            _filePath = filePath;

            XmlDocument doc = new XmlDocument();
            // Keeping whitespace lets an element whose only text is a space or a tab read back as
            // that character instead of as empty text, and the separator checks in CheckLoadData
            // accept both characters.
            doc.PreserveWhitespace = true;      //要素間のスペースと改行は残す

            try
            {
                // XmlDocument.Load throws for a missing file or for malformed XML, and the catch
                // below turns either case into a full revert and a return of -1.
                doc.Load(filePath);
                // The query runs on the document node, so it matches only a root element named
                // SystemInfo. A file with another root reads nothing and is then checked with the
                // values this object already held.
                foreach (XmlNode node in doc.SelectNodes("SystemInfo"))
                {
                    // Reading works on top of the current values. Elements absent from the file
                    // keep what this object held before Load, and their save flags keep their
                    // earlier state.
                    DeserializeSystemInfo(node);
                }
            }
            catch
            {
                // Any exception raised while reading, such as Int32.Parse on non-numeric text or
                // bool.Parse on text other than True or False, discards every value already read
                // from this file, not just the bad one.
                RevertToInternalInitialValue();
                return -1;
            }

            // The whole set is checked only after every group has been read. One out-of-range
            // item, for example GetCycle 20, makes CheckLoadData return -1, and then all settings
            // fall back to the defaults.
            if (CheckLoadData() != 0)
            {
                RevertToInternalInitialValue();
                return -1;
            }

            // 0 means the file parsed and every checked value lies in range. Items that
            // CheckLoadData does not check, such as the creation limits and the manual report
            // periods, are accepted exactly as parsed.
            return 0;
        }

        /// <summary>
        /// システム設定ファイルを保存する
        /// </summary>
        /// <returns>0:システム設定ファイルの保存成功 -1:保存失敗</returns>
        public virtual int Save()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // Indentation changes only the layout between elements. Text inside an element, such
            // as a single-space separator, is written as given.
            settings.Indent = true;
            settings.IndentChars = "  ";
            settings.Encoding = new UTF8Encoding(false);      //BOMなしのUTF8

            try
            {
                // XmlWriter.Create creates or truncates the file at _filePath. A null path or an
                // I/O error is caught below and reported as -1, and the using block closes the
                // file even if writing throws.
                using (XmlWriter w = XmlWriter.Create(_filePath, settings))
                {
                    w.WriteStartDocument();
                    // The root name has to match the SelectNodes query in Load; a file written
                    // under another root name would load no values.
                    w.WriteStartElement("SystemInfo");

                    // Only items whose save flag is set are written here, and the auto-run flags
                    // are never included. Those flags appear only in the temporary file written by
                    // SaveAutoRunSetting.
                    SerializeSystemInfo(w);

                    w.WriteEndElement();
                }
            }
            catch
            {
                // A failed write leaves the in-memory settings unchanged; only the return value
                // reports the failure.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// システム設定ファイルの自動実行フラグを一時ファイルに保存する
        /// </summary>
        /// <param name="paraList">自動実行フラグ</param>
        /// <returns>0:保存成功 -1:保存失敗</returns>
        public virtual int SaveAutoRunSetting(Hashtable paraList)
        {
            // The writer settings match those in Save, so both files share the same layout and
            // BOM-less UTF-8 encoding.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "  ";
            settings.Encoding = new UTF8Encoding(false);      //BOMなしのUTF8

            // The temporary path is _filePath with the system file name replaced by the temporary
            // file name, so the file lands in the same folder. This line runs before the try
            // block, so an unset path throws to the caller instead of returning -1.
            string _tempfilePath = _filePath.Replace(Program.GetSystemFileName(), Program.GetSystemTempFileName());
            try
            {
                // 一時ファイル作成
                File.Copy(_filePath, _tempfilePath, true);
                // The File.Copy above needs the settings file to exist and returns -1 through the
                // catch when it does not. Creating the writer then truncates the copy, so the
                // temporary file holds only what is written below.
                using (XmlWriter w = XmlWriter.Create(_tempfilePath, settings))
                {
                    w.WriteStartDocument();
                    w.WriteStartElement("SystemInfo");

                    // The same flagged items as in Save are written, followed by all five auto-run
                    // elements taken from paraList, whatever their save flags say.
                    AutoRunSerializeSystemInfo(w, paraList);

                    w.WriteEndElement();
                }
            }
            catch
            {
                // A key missing from paraList throws while the flags are being written and also
                // ends here, after part of the temporary file may already have been written.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// システム設定の初期ファイルを作成(Save)
        /// 初期SystemSettingsファイルを作成する際に使用する
        /// </summary>
        /// <param name="filePath">SystemInfo.xmlフルパス</param>
        /// <param name="selectLanguage">初期設定の言語設定</param>
        /// <returns>0:システム設定ファイルの保存成功 -1:システム設定ファイルの保存失敗</returns>
        public virtual int WriteInitiaFile(string filePath, string selectLanguage)
        {
            // Both arguments are required. selectLanguage is stored without the language check
            // that Load applies, so any string reaches the file.
            if (filePath == null) { throw new ArgumentNullException(); }
            if (selectLanguage == null) { throw new ArgumentNullException(); }

            // Starting from the defaults drops any values and flags from an earlier Load, so the
            // initial file holds only the items flagged true in ResetSaveTarget.
            RevertToInternalInitialValue();
            _filePath = filePath;

            Language = selectLanguage;
            // The language picks both encodings: ja-JP gets the Shift-JIS constant, and en-US,
            // zh-CN or any other value gets the UTF-8 constant. Load applies the same rule when it
            // reads a Language element.
            DataFileCsvEncodeType = Language == LANG_JA ? Constant.ENCODING_SHIFT_JIS : Constant.ENCODING_UTF_8;
            LogEncodeType = Language == LANG_JA ? Constant.ENCODING_SHIFT_JIS : Constant.ENCODING_UTF_8;
            // The result is that of Save: 0 when the file was written and -1 otherwise.
            return Save();
        }

        /// <summary>
        /// 選択言語を設定する
        /// </summary>
        public virtual void AssignLanguage()
        {
            // 言語設定
            CultureInfo cultureInfo = CultureInfo.CreateSpecificCulture(Instance.Language);
            // The culture is built from Instance.Language, not from this object's Language, and
            // CreateSpecificCulture throws for a name that is not a known culture. Both cultures
            // of the current thread change together, so number and date formatting and resource
            // lookup switch at the same time.
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            // The process-wide defaults apply to threads that have not set their own culture, such
            // as threads started after this call.
            CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
            // Setting Resources.Culture makes the generated resource class look up strings in this
            // culture instead of the thread's UI culture.
            Resources.Culture = cultureInfo;
            Constant.Culture = cultureInfo;
        }

        /// <summary>
        /// 選択テーマを設定する
        /// </summary>
        public virtual void AssignTheme()
        {
            //表示設定 テーマ設定
            switch (Instance.ThemeName)
            {
                // The theme is read from Instance.ThemeName. The Gray value maps to the dark
                // Office 2016 skin and White maps to the Colorful one.
                case THEME_GREY:
                    UserLookAndFeel.Default.SkinName = "Office 2016 Dark";
                    break;
                case THEME_WHITE:
                    UserLookAndFeel.Default.SkinName = "Office 2016 Colorful";
                    break;
                case THEME_BLACK:
                // Black and any unrecognised name share the Black skin, so even a theme value that
                // never passed CheckLoadData still produces a skin name.
                default:
                    UserLookAndFeel.Default.SkinName = "Office 2016 Black";
                    break;
            }
        }


        #region private メソッド


        /// <summary>
        /// システム設定の初期化
        /// </summary>
        private void ResetData()
        {
            // DataRootPath is the user's Documents (Personal) folder joined with DIR_DATA. It has
            // no save flag and no reader, so it is recomputed here on every reset and never read
            // from or written to the file.
            DataRootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DIR_DATA);

            // English and the Black theme are the values a failed Load falls back to.
            // WriteInitiaFile replaces the language right after its own reset.
            Language = LANG_EN;
            ThemeName = THEME_BLACK;

            // The creation limits that follow start with a false save flag, so a new file does not
            // contain them. These numbers apply unless a loaded file supplies its own.
            ServerLimit = 20;
            ManualLimit = 256;
            AggLimit = 256;
            CalcLimit = 256;
            UnitLimit = 256;
            UnitListLimit = 100;
            CalcPointLimit = 200;
            CalcStringLimit = 4000;
            // The counting boundaries are checked on load as hours 0-23 for the day, days 1-31 for
            // the month and months 1-12 for the year. The defaults 0/0, 1/31 and 1/12 lie within
            // those ranges.
            DayStart = 0;
            DayEnd = 0;
            MonthStart = 1;
            MonthEnd = 31;
            YearStart = 1;
            YearEnd = 12;
            // Each of the three collection timings must be one member of a fixed set in
            // CheckLoadData: 15/30/60, 10 to 50 in steps of 10, and 5/10/15/30/60. Each default is
            // the first member of its set.
            GetCycle = 15;
            EcoServerCollectTime = 10;
            EdgeCrossCollectCycle = 5;
            // Every save period must lie in 2-10 on load, and the defaults use the top of that
            // range.
            SavePeriodCycle = 10;
            SavePeriodDay = 10;
            SavePeriodMonth = 10;
            SavePeriodYear = 10;
            ReportLimit = 24;
            ReportPageEachLimit = 20;
            // The report paths are plain concatenations with backslashes onto the DataRootPath
            // computed above, for example <Documents>\<DIR_DATA>\Report\DailyReport. They do not
            // follow later changes to DataRootPath.
            ReportDailyPath = DataRootPath + "\\Report\\DailyReport";
            ReportMonthlyPath = DataRootPath + "\\Report\\MonthlyReport";
            ReportYearlyPath = DataRootPath + "\\Report\\YearlyReport";
            // Only the time of day carries meaning. The date stays at 0001-01-01 because
            // CheckLoadData rejects any value later than 23:59 on that date. The default time is
            // 00:15.
            ReportAutoCreateTimeDaily = new DateTime(1, 1, 1, 0, 15, 0);
            // Day 1 of the month and month 1 of the year lie within the 1-31 and 1-12 ranges
            // checked on load.
            ReportAutoCreateTimeMonthly = 1;
            ReportAutoCreateTimeYearly = 1;
            ReportManualCreateLimitDaily = 7;
            ReportManualCreateLimitMonthly = 3;
            ReportManualCreateLimitYearly = 3;
            DataFileSettingLimit = 30;
            DataFilePath = DataRootPath + "\\DataFileOut";
            // UTF-8 is the starting encoding. Load, when it reads a Language element, and
            // WriteInitiaFile both switch the CSV and log encodings to Shift-JIS for ja-JP.
            DataFileCsvEncodeType = Constant.ENCODING_UTF_8;
            DataFileDecimalPointCharacter = ".";
            DataFileCsvSplitCharacter = ",";
            // The date formats are kept as the text shown here; the only load check on them is
            // that they are not empty.
            DataFileCsvDateFormat = "YYYY/MM/DD hh:mm";
            // An empty quote is valid for data files but not for logs, whose check accepts only a
            // double or a single quote. The log default below is a double quote.
            DataFileCsvQuoteCharacter = "";
            DataFileCsvDateColumnName = "DateTime";
            // The number of log years must be 1-10 when a file is loaded.
            LogSaveYearsLimit = 10;
            LogEncodeType = Constant.ENCODING_UTF_8;
            LogSplitCharacter = ",";
            LogDateFormat = "YYYY/MM/DD hh:mm:ss";
            LogQuoteCharacter = "\"";
            DashboardHTMLPath = DataRootPath + "\\Dashboard";
            DashboardHTMLTargetNo = 0;
            DashboardTabSwitchInterval = 10;
            // The dashboard panel limits and the box-plot limit start with false save flags, like
            // the other creation limits, and are not range-checked on load.
            MaxNumDashboardAllPanel = 30;
            MaxNumDashboardImagePanel = 5;
            MaxNumDashboardCardPanel = 15;
            MaxNumDashboardGraphPanel = 10;
            MaxNumGraphBoxPlotDateComp = 31;

            // 自動実行設定
            AutoRunSettingAutoCollect = false;
            // All auto-run flags start off. Save never writes them, so only a Load of a file that
            // contains these elements, or a direct property set, can turn them on.
            AutoRunSettingExportReport = false;
            AutoRunSettingExportDataFile = false;
            AutoRunSettingExportHTMLDashboard = false;
            AutoRunSettingUpdateDashboard = false;
        }

        /// <summary>
        /// システム設定の保存対象項目の初期化
        /// </summary>
        private void ResetSaveTarget()
        {
            // The table is cleared first because Add throws on a duplicate key and this method
            // runs on every revert. A true flag means Save always writes the item. A false flag
            // means the item is written only after Load has found that element in a file.
            _isSaveTarget.Clear();

            // 設定画面項目
            _isSaveTarget.Add("ServerLimit", false);
            // Each key here must be spelled exactly as in the matching reader and writer. The
            // writers index the dictionary directly and throw KeyNotFoundException for a key that
            // was never added.
            _isSaveTarget.Add("ManualLimit", false);
            _isSaveTarget.Add("AggLimit", false);
            _isSaveTarget.Add("CalcLimit", false);
            _isSaveTarget.Add("UnitLimit", false);
            _isSaveTarget.Add("UnitListLimit", false);
            _isSaveTarget.Add("CalcPointLimit", false);
            _isSaveTarget.Add("CalcStringLimit", false);
            // The counting, collection, retention, path, format, log and dashboard items are
            // always saved, so a new file written by WriteInitiaFile carries them with their
            // defaults.
            _isSaveTarget.Add("DayStart", true);
            _isSaveTarget.Add("DayEnd", true);
            _isSaveTarget.Add("MonthStart", true);
            _isSaveTarget.Add("MonthEnd", true);
            _isSaveTarget.Add("YearStart", true);
            _isSaveTarget.Add("YearEnd", true);
            _isSaveTarget.Add("GetCycle", true);
            _isSaveTarget.Add("EcoServerCollectTime", true);
            _isSaveTarget.Add("EdgeCrossCollectCycle", true);
            _isSaveTarget.Add("SavePeriodCycle", true);
            _isSaveTarget.Add("SavePeriodDay", true);
            _isSaveTarget.Add("SavePeriodMonth", true);
            _isSaveTarget.Add("SavePeriodYear", true);
            _isSaveTarget.Add("ReportLimit", false);
            _isSaveTarget.Add("ReportPageEachLimit", false);
            _isSaveTarget.Add("ReportDailyPath", true);
            _isSaveTarget.Add("ReportMonthlyPath", true);
            _isSaveTarget.Add("ReportYearlyPath", true);
            _isSaveTarget.Add("ReportAutoCreateTimeDaily", true);
            _isSaveTarget.Add("ReportAutoCreateTimeMonthly", true);
            _isSaveTarget.Add("ReportAutoCreateTimeYearly", true);
            // The manual creation periods and, further down, the data-file setting limit are saved
            // only when a loaded file already contained them.
            _isSaveTarget.Add("ReportManualCreateLimitDaily", false);
            _isSaveTarget.Add("ReportManualCreateLimitMonthly", false);
            _isSaveTarget.Add("ReportManualCreateLimitYearly", false);
            _isSaveTarget.Add("DataFileSettingLimit", false);
            _isSaveTarget.Add("DataFilePath", true);
            _isSaveTarget.Add("DataFileCsvEncodeType", true);
            _isSaveTarget.Add("DataFileDecimalPointCharacter", true);
            _isSaveTarget.Add("DataFileCsvSplitCharacter", true);
            _isSaveTarget.Add("DataFileCsvDateFormat", true);
            _isSaveTarget.Add("DataFileCsvQuoteCharacter", true);
            _isSaveTarget.Add("DataFileCsvDateColumnName", true);
            _isSaveTarget.Add("LogSaveYearsLimit", true);
            _isSaveTarget.Add("LogEncodeType", true);
            _isSaveTarget.Add("LogSplitCharacter", true);
            _isSaveTarget.Add("LogDateFormat", true);
            _isSaveTarget.Add("LogQuoteCharacter", true);
            _isSaveTarget.Add("DashboardHTMLPath", true);
            _isSaveTarget.Add("DashboardHTMLTargetNo", true);
            _isSaveTarget.Add("DashboardTabSwitchInterval", true);
            // Language and theme are always saved, so the language chosen in WriteInitiaFile
            // reaches the new file.
            _isSaveTarget.Add("Language", true);
            _isSaveTarget.Add("ThemeName", true);

            // The dashboard and box-plot limits stay out of saved files unless a loaded file
            // listed them.
            _isSaveTarget.Add("MaxNumDashboardAllPanel", false);
            _isSaveTarget.Add("MaxNumDashboardImagePanel", false);
            _isSaveTarget.Add("MaxNumDashboardCardPanel", false);
            _isSaveTarget.Add("MaxNumDashboardGraphPanel", false);
            _isSaveTarget.Add("MaxNumGraphBoxPlotDateComp", false);

            // 自動実行設定の実行定期
            _isSaveTarget.Add("AutoRunSettingAutoCollect", false);
            _isSaveTarget.Add("AutoRunSettingExportReport", false);
            _isSaveTarget.Add("AutoRunSettingExportDataFile", false);
            _isSaveTarget.Add("AutoRunSettingExportHTMLDashboard", false);
            _isSaveTarget.Add("AutoRunSettingUpdateDashboard", false);
        }

        /// <summary>
        /// システム設定ファイルを実体オブジェクトにデシリアライズを行う
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfo(XmlNode node)
        {
            // The app settings are read first because a Language element resets both encodings.
            // The data-file and log readers run later, so explicit encoding elements in the file
            // win. For example, Language ja-JP together with a LogEncodeType holding the UTF-8
            // value ends with a UTF-8 log encoding.
            DeserializeSystemInfoApp(node);
            DeserializeSystemInfoPoint(node);
            DeserializeSystemInfoCalc(node);
            DeserializeSystemInfoCounter(node);
            DeserializeSystemInfoCollect(node);
            DeserializeSystemInfoPeriod(node);
            DeserializeSystemInfoReport(node);
            DeserializeSystemInfoDataFile(node);
            DeserializeSystemInfoLog(node);
            DeserializeSystemInfoDashboard(node);
            // The order of the other groups does not affect the values, because each reader looks
            // up its own elements by name wherever they sit in the file.
            DeserializeSystemInfoMaxNum(node);
            // 自動実行設定を下記メソッド内で行う
            DeserializeSystemInfoAutoRunSetting(node);
        }

        /// <summary>
        /// ポイント設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoPoint(XmlNode node)
        {
            // node[name] returns the first child element with that name, and SelectSingleNode
            // fetches the same element for its text. The save flag is set before parsing, so a
            // failed parse leaves it set until the catch in Load reverts everything.
            if (node["ServerLimit"] != null)
            {
                _isSaveTarget["ServerLimit"] = true;
                // Int32.Parse accepts surrounding whitespace and an optional sign. It throws on
                // empty or non-numeric text and on values beyond int range, and Load turns any of
                // these into a full revert. The point limits are not range-checked afterwards.
                ServerLimit = Int32.Parse(node.SelectSingleNode("ServerLimit").InnerText);
            }
            if (node["ManualLimit"] != null)
            {
                _isSaveTarget["ManualLimit"] = true;
                ManualLimit = Int32.Parse(node.SelectSingleNode("ManualLimit").InnerText);
            }
            if (node["AggLimit"] != null)
            {
                _isSaveTarget["AggLimit"] = true;
                AggLimit = Int32.Parse(node.SelectSingleNode("AggLimit").InnerText);
            }
            if (node["CalcLimit"] != null)
            {
                _isSaveTarget["CalcLimit"] = true;
                CalcLimit = Int32.Parse(node.SelectSingleNode("CalcLimit").InnerText);
            }
            if (node["UnitLimit"] != null)
            {
                _isSaveTarget["UnitLimit"] = true;
                UnitLimit = Int32.Parse(node.SelectSingleNode("UnitLimit").InnerText);
            }
            if (node["UnitListLimit"] != null)
            {
                _isSaveTarget["UnitListLimit"] = true;
                UnitListLimit = Int32.Parse(node.SelectSingleNode("UnitListLimit").InnerText);
            }
        }

        /// <summary>
        /// 計算定義設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoCalc(XmlNode node)
        {
            if (node["CalcPointLimit"] != null)
            {
                _isSaveTarget["CalcPointLimit"] = true;
                // Like the point limits, both calculation limits are taken as parsed, and
                // CheckLoadData does not bound them.
                CalcPointLimit = Int32.Parse(node.SelectSingleNode("CalcPointLimit").InnerText);
            }
            if (node["CalcStringLimit"] != null)
            {
                _isSaveTarget["CalcStringLimit"] = true;
                CalcStringLimit = Int32.Parse(node.SelectSingleNode("CalcStringLimit").InnerText);
            }
        }

        /// <summary>
        /// 集計タイミング設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoCounter(XmlNode node)
        {
            if (node["DayStart"] != null)
            {
                _isSaveTarget["DayStart"] = true;
                // These values are checked after parsing: hours 0-23 here, then days 1-31 and
                // months 1-12 below. Start and end are checked separately, so an end value below
                // its start still passes.
                DayStart = Int32.Parse(node.SelectSingleNode("DayStart").InnerText);
            }
            if (node["DayEnd"] != null)
            {
                _isSaveTarget["DayEnd"] = true;
                DayEnd = Int32.Parse(node.SelectSingleNode("DayEnd").InnerText);
            }
            if (node["MonthStart"] != null)
            {
                _isSaveTarget["MonthStart"] = true;
                MonthStart = Int32.Parse(node.SelectSingleNode("MonthStart").InnerText);
            }
            if (node["MonthEnd"] != null)
            {
                _isSaveTarget["MonthEnd"] = true;
                MonthEnd = Int32.Parse(node.SelectSingleNode("MonthEnd").InnerText);
            }
            if (node["YearStart"] != null)
            {
                _isSaveTarget["YearStart"] = true;
                YearStart = Int32.Parse(node.SelectSingleNode("YearStart").InnerText);
            }
            if (node["YearEnd"] != null)
            {
                _isSaveTarget["YearEnd"] = true;
                YearEnd = Int32.Parse(node.SelectSingleNode("YearEnd").InnerText);
            }
        }

        /// <summary>
        /// 収集周期設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoCollect(XmlNode node)
        {
            if (node["GetCycle"] != null)
            {
                _isSaveTarget["GetCycle"] = true;
                // Any integer is read here, but only 15, 30 or 60 survives CheckLoadData.
                GetCycle = Int32.Parse(node.SelectSingleNode("GetCycle").InnerText);
            }
            if (node["EcoServerCollectTime"] != null)
            {
                _isSaveTarget["EcoServerCollectTime"] = true;
                // EcoServerCollectTime must end up as 10, 20, 30, 40 or 50, and
                // EdgeCrossCollectCycle as 5, 10, 15, 30 or 60; any other number fails the whole
                // Load.
                EcoServerCollectTime = Int32.Parse(node.SelectSingleNode("EcoServerCollectTime").InnerText);
            }
            if (node["EdgeCrossCollectCycle"] != null)
            {
                _isSaveTarget["EdgeCrossCollectCycle"] = true;
                EdgeCrossCollectCycle = Int32.Parse(node.SelectSingleNode("EdgeCrossCollectCycle").InnerText);
            }
        }

        /// <summary>
        /// 保存期間設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoPeriod(XmlNode node)
        {
            if (node["SavePeriodCycle"] != null)
            {
                _isSaveTarget["SavePeriodCycle"] = true;
                // Each period is bounded to 2-10 after loading. For example, a saved 12 for any
                // one of the four periods fails the whole Load.
                SavePeriodCycle = Int32.Parse(node.SelectSingleNode("SavePeriodCycle").InnerText);
            }

            if (node["SavePeriodDay"] != null)
            {
                _isSaveTarget["SavePeriodDay"] = true;
                SavePeriodDay = Int32.Parse(node.SelectSingleNode("SavePeriodDay").InnerText);
            }

            if (node["SavePeriodMonth"] != null)
            {
                _isSaveTarget["SavePeriodMonth"] = true;
                SavePeriodMonth = Int32.Parse(node.SelectSingleNode("SavePeriodMonth").InnerText);
            }

            if (node["SavePeriodYear"] != null)
            {
                _isSaveTarget["SavePeriodYear"] = true;
                SavePeriodYear = Int32.Parse(node.SelectSingleNode("SavePeriodYear").InnerText);
            }
        }

        /// <summary>
        /// 自動集計設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoReport(XmlNode node)
        {
            if (node["ReportLimit"] != null)
            {
                _isSaveTarget["ReportLimit"] = true;
                ReportLimit = Int32.Parse(node.SelectSingleNode("ReportLimit").InnerText);
            }
            if (node["ReportPageEachLimit"] != null)
            {
                _isSaveTarget["ReportPageEachLimit"] = true;
                ReportPageEachLimit = Int32.Parse(node.SelectSingleNode("ReportPageEachLimit").InnerText);
            }
            if (node["ReportDailyPath"] != null)
            {
                _isSaveTarget["ReportDailyPath"] = true;
                // Path text is taken as it stands, including any surrounding whitespace. The only
                // later check is that it is not empty, so an element with no text fails Load.
                ReportDailyPath = node.SelectSingleNode("ReportDailyPath").InnerText;
            }
            if (node["ReportMonthlyPath"] != null)
            {
                _isSaveTarget["ReportMonthlyPath"] = true;
                ReportMonthlyPath = node.SelectSingleNode("ReportMonthlyPath").InnerText;
            }
            if (node["ReportYearlyPath"] != null)
            {
                _isSaveTarget["ReportYearlyPath"] = true;
                ReportYearlyPath = node.SelectSingleNode("ReportYearlyPath").InnerText;
            }
            if (node["ReportAutoCreateTimeDaily"] != null)
            {
                _isSaveTarget["ReportAutoCreateTimeDaily"] = true;
                // Save writes this value with ToString() in the culture active at save time, which
                // need not be the culture active now. The invariant culture reads the default
                // formats of all three languages; other text is parsed with the current culture.
                // A parse failure sends the whole Load back to defaults.
                string dailyText = node.SelectSingleNode("ReportAutoCreateTimeDaily").InnerText;
                DateTime dailyTime;
                // Either parse takes the date part from the text when the text has one. A
                // time-only string would get today's date and fail the check against 23:59 on
                // 0001-01-01. For example, en-US saves 1/1/0001 12:15:00 AM, which the invariant
                // parse reads back as 00:15.
                ReportAutoCreateTimeDaily = DateTime.TryParse(dailyText, CultureInfo.InvariantCulture, DateTimeStyles.None, out dailyTime) ? dailyTime : DateTime.Parse(dailyText);
            }
            if (node["ReportAutoCreateTimeMonthly"] != null)
            {
                _isSaveTarget["ReportAutoCreateTimeMonthly"] = true;
                // On load the day of month must be 1-31 and the month 1-12.
                ReportAutoCreateTimeMonthly = Int32.Parse(node.SelectSingleNode("ReportAutoCreateTimeMonthly").InnerText);
            }
            if (node["ReportAutoCreateTimeYearly"] != null)
            {
                _isSaveTarget["ReportAutoCreateTimeYearly"] = true;
                ReportAutoCreateTimeYearly = Int32.Parse(node.SelectSingleNode("ReportAutoCreateTimeYearly").InnerText);
            }
            if (node["ReportManualCreateLimitDaily"] != null)
            {
                _isSaveTarget["ReportManualCreateLimitDaily"] = true;
                // The manual creation periods are not range-checked on load, so any parsable
                // integer is kept.
                ReportManualCreateLimitDaily = Int32.Parse(node.SelectSingleNode("ReportManualCreateLimitDaily").InnerText);
            }
            if (node["ReportManualCreateLimitMonthly"] != null)
            {
                _isSaveTarget["ReportManualCreateLimitMonthly"] = true;
                ReportManualCreateLimitMonthly = Int32.Parse(node.SelectSingleNode("ReportManualCreateLimitMonthly").InnerText);
            }
            if (node["ReportManualCreateLimitYearly"] != null)
            {
                _isSaveTarget["ReportManualCreateLimitYearly"] = true;
                ReportManualCreateLimitYearly = Int32.Parse(node.SelectSingleNode("ReportManualCreateLimitYearly").InnerText);
            }
        }

        /// <summary>
        /// ファイル出力設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoDataFile(XmlNode node)
        {
            if (node["DataFileSettingLimit"] != null)
            {
                _isSaveTarget["DataFileSettingLimit"] = true;
                DataFileSettingLimit = Int32.Parse(node.SelectSingleNode("DataFileSettingLimit").InnerText);
            }
            if (node["DataFilePath"] != null)
            {
                _isSaveTarget["DataFilePath"] = true;
                DataFilePath = node.SelectSingleNode("DataFilePath").InnerText;
            }
            if (node["DataFileCsvEncodeType"] != null)
            {
                _isSaveTarget["DataFileCsvEncodeType"] = true;
                // The encoding text must equal one of the two Constant encoding values exactly,
                // compared ordinally and so with letter case, to pass CheckLoadData.
                DataFileCsvEncodeType = node.SelectSingleNode("DataFileCsvEncodeType").InnerText;
            }
            if (node["DataFileDecimalPointCharacter"] != null)
            {
                _isSaveTarget["DataFileDecimalPointCharacter"] = true;
                // Only a comma or a full stop passes the check as the decimal mark.
                DataFileDecimalPointCharacter = node.SelectSingleNode("DataFileDecimalPointCharacter").InnerText;
            }

            if (node["DataFileCsvSplitCharacter"] != null)
            {
                _isSaveTarget["DataFileCsvSplitCharacter"] = true;
                // The accepted separators are a comma, a tab, a semicolon and a single space. The
                // space and the tab survive reading because the document preserves whitespace.
                DataFileCsvSplitCharacter = node.SelectSingleNode("DataFileCsvSplitCharacter").InnerText;
            }
            if (node["DataFileCsvDateFormat"] != null)
            {
                _isSaveTarget["DataFileCsvDateFormat"] = true;
                DataFileCsvDateFormat = node.SelectSingleNode("DataFileCsvDateFormat").InnerText;
            }
            if (node["DataFileCsvQuoteCharacter"] != null)
            {
                _isSaveTarget["DataFileCsvQuoteCharacter"] = true;
                // Empty text is a valid setting here, meaning the element exists with no content;
                // a double or a single quote also passes.
                DataFileCsvQuoteCharacter = node.SelectSingleNode("DataFileCsvQuoteCharacter").InnerText;
            }
            if (node["DataFileCsvDateColumnName"] != null)
            {
                _isSaveTarget["DataFileCsvDateColumnName"] = true;
                // The column name must be 1 to 32 characters long after loading.
                DataFileCsvDateColumnName = node.SelectSingleNode("DataFileCsvDateColumnName").InnerText;
            }
        }

        /// <summary>
        /// ログ設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoLog(XmlNode node)
        {
            if (node["LogSaveYearsLimit"] != null)
            {
                _isSaveTarget["LogSaveYearsLimit"] = true;
                // The number of log years must be 1-10, the same range as the default allows.
                LogSaveYearsLimit = Int32.Parse(node.SelectSingleNode("LogSaveYearsLimit").InnerText);
            }
            if (node["LogEncodeType"] != null)
            {
                _isSaveTarget["LogEncodeType"] = true;
                LogEncodeType = node.SelectSingleNode("LogEncodeType").InnerText;
            }
            if (node["LogSplitCharacter"] != null)
            {
                _isSaveTarget["LogSplitCharacter"] = true;
                LogSplitCharacter = node.SelectSingleNode("LogSplitCharacter").InnerText;
            }

            if (node["LogDateFormat"] != null)
            {
                _isSaveTarget["LogDateFormat"] = true;
                LogDateFormat = node.SelectSingleNode("LogDateFormat").InnerText;
            }
            if (node["LogQuoteCharacter"] != null)
            {
                _isSaveTarget["LogQuoteCharacter"] = true;
                // Unlike the data-file quote, empty text here fails Load; only a double or a
                // single quote passes.
                LogQuoteCharacter = node.SelectSingleNode("LogQuoteCharacter").InnerText;
            }
        }

        /// <summary>
        /// ダッシュボード設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoDashboard(XmlNode node)
        {
            if (node["DashboardHTMLPath"] != null)
            {
                _isSaveTarget["DashboardHTMLPath"] = true;
                // The dashboard output path must not be empty after loading.
                DashboardHTMLPath = node.SelectSingleNode("DashboardHTMLPath").InnerText;
            }
            if (node["DashboardHTMLTargetNo"] != null)
            {
                _isSaveTarget["DashboardHTMLTargetNo"] = true;
                // The target number and the tab switch interval are not range-checked, so any
                // parsable integer is kept.
                DashboardHTMLTargetNo = Int32.Parse(node.SelectSingleNode("DashboardHTMLTargetNo").InnerText);
            }
            if (node["DashboardTabSwitchInterval"] != null)
            {
                _isSaveTarget["DashboardTabSwitchInterval"] = true;
                DashboardTabSwitchInterval = Int32.Parse(node.SelectSingleNode("DashboardTabSwitchInterval").InnerText);
            }
        }

        /// <summary>
        /// アプリ設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoApp(XmlNode node)
        {
            if (node["Language"] != null)
            {
                _isSaveTarget["Language"] = true;
                // The language text is not checked here. CheckLoadData accepts only ja-JP, en-US
                // or zh-CN, compared case-sensitively, so ja-jp fails Load.
                Language = node.SelectSingleNode("Language").InnerText;
                // Any Language element resets both encodings: ja-JP gets the Shift-JIS constant
                // and any other value gets the UTF-8 constant. The data-file and log readers run
                // later and may replace them.
                DataFileCsvEncodeType = Language == LANG_JA ? Constant.ENCODING_SHIFT_JIS : Constant.ENCODING_UTF_8;
                LogEncodeType = Language == LANG_JA ? Constant.ENCODING_SHIFT_JIS : Constant.ENCODING_UTF_8;
            }

            if (node["ThemeName"] != null)
            {
                _isSaveTarget["ThemeName"] = true;
                // The theme must be exactly White, Gray or Black to pass the load check.
                ThemeName = node.SelectSingleNode("ThemeName").InnerText;
            }
        }

        /// <summary>
        /// 作成制限設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoMaxNum(XmlNode node)
        {
            if (node["MaxNumDashboardAllPanel"] != null)
            {
                _isSaveTarget["MaxNumDashboardAllPanel"] = true;
                // The panel limits and the box-plot limit are taken as parsed, with no range
                // checks.
                MaxNumDashboardAllPanel = Int32.Parse(node.SelectSingleNode("MaxNumDashboardAllPanel").InnerText);
            }
            if (node["MaxNumDashboardImagePanel"] != null)
            {
                _isSaveTarget["MaxNumDashboardImagePanel"] = true;
                MaxNumDashboardImagePanel = Int32.Parse(node.SelectSingleNode("MaxNumDashboardImagePanel").InnerText);
            }
            if (node["MaxNumDashboardCardPanel"] != null)
            {
                _isSaveTarget["MaxNumDashboardCardPanel"] = true;
                MaxNumDashboardCardPanel = Int32.Parse(node.SelectSingleNode("MaxNumDashboardCardPanel").InnerText);
            }
            if (node["MaxNumDashboardGraphPanel"] != null)
            {
                _isSaveTarget["MaxNumDashboardGraphPanel"] = true;
                MaxNumDashboardGraphPanel = Int32.Parse(node.SelectSingleNode("MaxNumDashboardGraphPanel").InnerText);
            }
            if (node["MaxNumGraphBoxPlotDateComp"] != null)
            {
                _isSaveTarget["MaxNumGraphBoxPlotDateComp"] = true;
                MaxNumGraphBoxPlotDateComp = Int32.Parse(node.SelectSingleNode("MaxNumGraphBoxPlotDateComp").InnerText);
            }
        }

        /// <summary>
        /// 自動実行設定
        /// </summary>
        /// <param name="node">システム設定ファイルXMLノード</param>
        private void DeserializeSystemInfoAutoRunSetting(XmlNode node)
        {
            // In demo mode the auto-run elements are not read at all. The flags keep their current
            // values, and their save flags stay as they were.
            if(_Demo.ClsDemo.IsDemo())
            {
                return;
            }

            if (node["AutoRunSettingAutoCollect"] != null)
            {
                _isSaveTarget["AutoRunSettingAutoCollect"] = true;
                // bool.Parse accepts True or False in any letter case, with surrounding
                // whitespace, and throws on anything else, which makes Load fail. AutoCollect is
                // read first because the other four flags depend on it.
                AutoRunSettingAutoCollect = bool.Parse(node.SelectSingleNode("AutoRunSettingAutoCollect").InnerText);

            }
            if (node["AutoRunSettingExportReport"] != null)
            {
                _isSaveTarget["AutoRunSettingExportReport"] = true;

                // The four dependent flags are honoured only when AutoCollect is true at this
                // point. If the file has no AutoCollect element, the value held before Load
                // decides. For example, AutoCollect False with ExportReport True loads
                // ExportReport as false.
                if (AutoRunSettingAutoCollect)
                {
                    AutoRunSettingExportReport = bool.Parse(node.SelectSingleNode("AutoRunSettingExportReport").InnerText);
                }
                else
                {
                    // The element's text is not parsed in this branch, so even text that
                    // bool.Parse would reject is accepted while AutoCollect is off.
                    AutoRunSettingExportReport = false;
                }
            }
            if (node["AutoRunSettingExportDataFile"] != null)
            {
                _isSaveTarget["AutoRunSettingExportDataFile"] = true;
                if (AutoRunSettingAutoCollect)
                {
                    AutoRunSettingExportDataFile = bool.Parse(node.SelectSingleNode("AutoRunSettingExportDataFile").InnerText);
                }
                else
                {
                    AutoRunSettingExportDataFile = false;
                }
            }
            if (node["AutoRunSettingExportHTMLDashboard"] != null)
            {
                _isSaveTarget["AutoRunSettingExportHTMLDashboard"] = true;
                // The same AutoCollect rule applies here and to the last flag: the stored text is
                // used only while AutoCollect is true.
                if (AutoRunSettingAutoCollect)
                {
                    AutoRunSettingExportHTMLDashboard = bool.Parse(node.SelectSingleNode("AutoRunSettingExportHTMLDashboard").InnerText);
                }
                else
                {
                    AutoRunSettingExportHTMLDashboard = false;
                }
            }
            if (node["AutoRunSettingUpdateDashboard"] != null)
            {
                _isSaveTarget["AutoRunSettingUpdateDashboard"] = true;
                if (AutoRunSettingAutoCollect)
                {
                    AutoRunSettingUpdateDashboard = bool.Parse(node.SelectSingleNode("AutoRunSettingUpdateDashboard").InnerText);
                }
                else
                {
                    AutoRunSettingUpdateDashboard = false;
                }
            }
        }

        /// <summary>
        /// システム設定情報を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfo(XmlWriter textWriter)
        {
            // The write order is fixed, with the app settings after the dashboard items, while
            // Load reads the app settings first. Load looks elements up by name, so the order in
            // the file does not affect reading.
            SerializeSystemInfoPoint(textWriter);
            SerializeSystemInfoCalc(textWriter);
            SerializeSystemInfoCounter(textWriter);
            SerializeSystemInfoCollect(textWriter);
            SerializeSystemInfoPeriod(textWriter);
            SerializeSystemInfoReport(textWriter);
            SerializeSystemInfoDataFile(textWriter);
            SerializeSystemInfoLog(textWriter);
            SerializeSystemInfoDashboard(textWriter);
            SerializeSystemInfoApp(textWriter);
            SerializeSystemInfoMaxNum(textWriter);
        }

        /// <summary>
        /// 自動実行設定の場合の保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        /// <param name="paraList">自動実行フラグ</param>
        private void AutoRunSerializeSystemInfo(XmlWriter textWriter, Hashtable paraList)
        {
            // The auto-run elements follow all the ordinary items inside the same root, so the
            // temporary file holds the flagged settings plus the five flags.
            SerializeSystemInfo(textWriter);
            SerializeSystemInfoAutoRunSetting(textWriter, paraList);
        }
        /// <summary>
        /// ポイント設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoPoint(XmlWriter textWriter)
        {
            // Each item is written only when its save flag is set. An item left out of the file
            // gets the built-in default when a fresh object loads that file.
            if (_isSaveTarget["ServerLimit"])
            {
                textWriter.WriteStartElement("ServerLimit");
                // int.ToString uses the current culture, which for the three supported cultures
                // gives plain digits with a leading minus sign, and Int32.Parse reads that back.
                textWriter.WriteString(ServerLimit.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ManualLimit"])
            {
                textWriter.WriteStartElement("ManualLimit");
                textWriter.WriteString(ManualLimit.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["AggLimit"])
            {
                textWriter.WriteStartElement("AggLimit");
                textWriter.WriteString(AggLimit.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["CalcLimit"])
            {
                textWriter.WriteStartElement("CalcLimit");
                textWriter.WriteString(CalcLimit.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["UnitLimit"])
            {
                textWriter.WriteStartElement("UnitLimit");
                textWriter.WriteString(UnitLimit.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["UnitListLimit"])
            {
                textWriter.WriteStartElement("UnitListLimit");
                textWriter.WriteString(UnitListLimit.ToString());
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// 計算定義設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoCalc(XmlWriter textWriter)
        {
            if (_isSaveTarget["CalcPointLimit"])
            {
                textWriter.WriteStartElement("CalcPointLimit");
                textWriter.WriteString(CalcPointLimit.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["CalcStringLimit"])
            {
                textWriter.WriteStartElement("CalcStringLimit");
                textWriter.WriteString(CalcStringLimit.ToString());
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// 集計タイミング設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoCounter(XmlWriter textWriter)
        {
            if (_isSaveTarget["DayStart"])
            {
                textWriter.WriteStartElement("DayStart");
                textWriter.WriteString(DayStart.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["DayEnd"])
            {
                textWriter.WriteStartElement("DayEnd");
                textWriter.WriteString(DayEnd.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["MonthStart"])
            {
                textWriter.WriteStartElement("MonthStart");
                textWriter.WriteString(MonthStart.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["MonthEnd"])
            {
                textWriter.WriteStartElement("MonthEnd");
                textWriter.WriteString(MonthEnd.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["YearStart"])
            {
                textWriter.WriteStartElement("YearStart");
                textWriter.WriteString(YearStart.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["YearEnd"])
            {
                textWriter.WriteStartElement("YearEnd");
                textWriter.WriteString(YearEnd.ToString());
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// 収集周期設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoCollect(XmlWriter textWriter)
        {
            if (_isSaveTarget["GetCycle"])
            {
                textWriter.WriteStartElement("GetCycle");
                textWriter.WriteString(GetCycle.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["EcoServerCollectTime"])
            {
                textWriter.WriteStartElement("EcoServerCollectTime");
                textWriter.WriteString(EcoServerCollectTime.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["EdgeCrossCollectCycle"])
            {
                textWriter.WriteStartElement("EdgeCrossCollectCycle");
                textWriter.WriteString(EdgeCrossCollectCycle.ToString());
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// 保存期間設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoPeriod(XmlWriter textWriter)
        {
            if (_isSaveTarget["SavePeriodCycle"])
            {
                textWriter.WriteStartElement("SavePeriodCycle");
                textWriter.WriteString(SavePeriodCycle.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["SavePeriodDay"])
            {
                textWriter.WriteStartElement("SavePeriodDay");
                textWriter.WriteString(SavePeriodDay.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["SavePeriodMonth"])
            {
                textWriter.WriteStartElement("SavePeriodMonth");
                textWriter.WriteString(SavePeriodMonth.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["SavePeriodYear"])
            {
                textWriter.WriteStartElement("SavePeriodYear");
                textWriter.WriteString(SavePeriodYear.ToString());
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// 自動集計設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoReport(XmlWriter textWriter)
        {
            if (_isSaveTarget["ReportLimit"])
            {
                textWriter.WriteStartElement("ReportLimit");
                textWriter.WriteString(ReportLimit.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["ReportPageEachLimit"])
            {
                textWriter.WriteStartElement("ReportPageEachLimit");
                textWriter.WriteString(ReportPageEachLimit.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["ReportDailyPath"])
            {
                textWriter.WriteStartElement("ReportDailyPath");
                textWriter.WriteString(ReportDailyPath);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["ReportMonthlyPath"])
            {
                textWriter.WriteStartElement("ReportMonthlyPath");
                textWriter.WriteString(ReportMonthlyPath);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["ReportYearlyPath"])
            {
                textWriter.WriteStartElement("ReportYearlyPath");
                textWriter.WriteString(ReportYearlyPath);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["ReportAutoCreateTimeDaily"])
            {
                textWriter.WriteStartElement("ReportAutoCreateTimeDaily");
                // ToString writes the date and time in the current culture's general format, for
                // example 0001/01/01 0:15:00 under ja-JP. The reader therefore tries the invariant
                // culture first and the current culture second.
                textWriter.WriteString(ReportAutoCreateTimeDaily.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["ReportAutoCreateTimeMonthly"])
            {
                textWriter.WriteStartElement("ReportAutoCreateTimeMonthly");
                textWriter.WriteString(ReportAutoCreateTimeMonthly.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["ReportAutoCreateTimeYearly"])
            {
                textWriter.WriteStartElement("ReportAutoCreateTimeYearly");
                textWriter.WriteString(ReportAutoCreateTimeYearly.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["ReportManualCreateLimitDaily"])
            {
                textWriter.WriteStartElement("ReportManualCreateLimitDaily");
                textWriter.WriteString(ReportManualCreateLimitDaily.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["ReportManualCreateLimitMonthly"])
            {
                textWriter.WriteStartElement("ReportManualCreateLimitMonthly");
                textWriter.WriteString(ReportManualCreateLimitMonthly.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["ReportManualCreateLimitYearly"])
            {
                textWriter.WriteStartElement("ReportManualCreateLimitYearly");
                textWriter.WriteString(ReportManualCreateLimitYearly.ToString());
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// ファイル出力設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoDataFile(XmlWriter textWriter)
        {
            if (_isSaveTarget["DataFileSettingLimit"])
            {
                textWriter.WriteStartElement("DataFileSettingLimit");
                textWriter.WriteString(DataFileSettingLimit.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["DataFilePath"])
            {
                textWriter.WriteStartElement("DataFilePath");
                textWriter.WriteString(DataFilePath);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["DataFileCsvEncodeType"])
            {
                textWriter.WriteStartElement("DataFileCsvEncodeType");
                // The value is written as held, so a value set in code is saved even if it would
                // fail CheckLoadData on the next Load.
                textWriter.WriteString(DataFileCsvEncodeType);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["DataFileDecimalPointCharacter"])
            {
                textWriter.WriteStartElement("DataFileDecimalPointCharacter");
                textWriter.WriteString(DataFileDecimalPointCharacter);
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["DataFileCsvSplitCharacter"])
            {
                textWriter.WriteStartElement("DataFileCsvSplitCharacter");
                textWriter.WriteString(DataFileCsvSplitCharacter);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["DataFileCsvDateFormat"])
            {
                textWriter.WriteStartElement("DataFileCsvDateFormat");
                textWriter.WriteString(DataFileCsvDateFormat);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["DataFileCsvQuoteCharacter"])
            {
                textWriter.WriteStartElement("DataFileCsvQuoteCharacter");
                textWriter.WriteString(DataFileCsvQuoteCharacter);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["DataFileCsvDateColumnName"])
            {
                textWriter.WriteStartElement("DataFileCsvDateColumnName");
                textWriter.WriteString(DataFileCsvDateColumnName);
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// ログ設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoLog(XmlWriter textWriter)
        {
            if (_isSaveTarget["LogSaveYearsLimit"])
            {
                textWriter.WriteStartElement("LogSaveYearsLimit");
                textWriter.WriteString(LogSaveYearsLimit.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["LogEncodeType"])
            {
                textWriter.WriteStartElement("LogEncodeType");
                textWriter.WriteString(LogEncodeType);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["LogSplitCharacter"])
            {
                textWriter.WriteStartElement("LogSplitCharacter");
                textWriter.WriteString(LogSplitCharacter);
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["LogDateFormat"])
            {
                textWriter.WriteStartElement("LogDateFormat");
                textWriter.WriteString(LogDateFormat);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["LogQuoteCharacter"])
            {
                textWriter.WriteStartElement("LogQuoteCharacter");
                textWriter.WriteString(LogQuoteCharacter);
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// ダッシュボード設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoDashboard(XmlWriter textWriter)
        {
            if (_isSaveTarget["DashboardHTMLPath"])
            {
                textWriter.WriteStartElement("DashboardHTMLPath");
                textWriter.WriteString(DashboardHTMLPath);
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["DashboardHTMLTargetNo"])
            {
                textWriter.WriteStartElement("DashboardHTMLTargetNo");
                textWriter.WriteString(DashboardHTMLTargetNo.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["DashboardTabSwitchInterval"])
            {
                textWriter.WriteStartElement("DashboardTabSwitchInterval");
                textWriter.WriteString(DashboardTabSwitchInterval.ToString());
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// アプリ設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoApp(XmlWriter textWriter)
        {
            if (_isSaveTarget["Language"])
            {
                textWriter.WriteStartElement("Language");
                textWriter.WriteString(Language);
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ThemeName"])
            {
                textWriter.WriteStartElement("ThemeName");
                textWriter.WriteString(ThemeName);
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// 作成制限設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        private void SerializeSystemInfoMaxNum(XmlWriter textWriter)
        {
            if (_isSaveTarget["MaxNumDashboardAllPanel"])
            {
                textWriter.WriteStartElement("MaxNumDashboardAllPanel");
                textWriter.WriteString(MaxNumDashboardAllPanel.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["MaxNumDashboardImagePanel"])
            {
                textWriter.WriteStartElement("MaxNumDashboardImagePanel");
                textWriter.WriteString(MaxNumDashboardImagePanel.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["MaxNumDashboardCardPanel"])
            {
                textWriter.WriteStartElement("MaxNumDashboardCardPanel");
                textWriter.WriteString(MaxNumDashboardCardPanel.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["MaxNumDashboardGraphPanel"])
            {
                textWriter.WriteStartElement("MaxNumDashboardGraphPanel");
                textWriter.WriteString(MaxNumDashboardGraphPanel.ToString());
                textWriter.WriteEndElement();
            }
            if (_isSaveTarget["MaxNumGraphBoxPlotDateComp"])
            {
                textWriter.WriteStartElement("MaxNumGraphBoxPlotDateComp");
                textWriter.WriteString(MaxNumGraphBoxPlotDateComp.ToString());
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        ///自動実行設定を保存する
        /// </summary>
        /// <param name="textWriter">ファイル保存オブジェクト</param>
        /// <param name="autoFlagList">自動実行フラグ</param>
        private void SerializeSystemInfoAutoRunSetting(XmlWriter textWriter, Hashtable autoFlagList)
        {
            // 自動実行設定
            textWriter.WriteStartElement("AutoRunSettingAutoCollect");
            // Each value comes from the caller's table under a short key without the
            // AutoRunSetting prefix. ToString on a bool gives True or False, which bool.Parse
            // reads back; a missing key yields null and throws here.
            textWriter.WriteString(autoFlagList["AutoCollect"].ToString());
            textWriter.WriteEndElement();
            // These four are written as given even when AutoCollect is False. Load is what forces
            // them off in that case.
            textWriter.WriteStartElement("AutoRunSettingExportReport");
            textWriter.WriteString(autoFlagList["ExportReport"].ToString());
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("AutoRunSettingExportDataFile");
            textWriter.WriteString(autoFlagList["ExportDataFile"].ToString());
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("AutoRunSettingExportHTMLDashboard");
            textWriter.WriteString(autoFlagList["ExportHTMLDashboard"].ToString());
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("AutoRunSettingUpdateDashboard");
            textWriter.WriteString(autoFlagList["UpdateDashboard"].ToString());
            textWriter.WriteEndElement();
        }


        /// <summary>
        /// 取得したシステム設定情報チェック
        /// </summary>
        /// <returns>0:OK -1:NG</returns>
        private int CheckLoadData()
        {
            // rtn is never changed, so the method returns -1 at the first failed check and 0 only
            // when every check passes.
            int rtn = 0;

            // The hour of day must be 0-23 for both the start and the end.
            if (DayStart < 0 || DayStart > 23)
            {
                return -1;
            }

            if (DayEnd < 0 || DayEnd > 23)
            {
                return -1;
            }

            if (MonthStart < 1 || MonthStart > 31)
            {
                return -1;
            }

            if (MonthEnd < 1 || MonthEnd > 31)
            {
                return -1;
            }

            if (YearStart < 1 || YearStart > 12)
            {
                return -1;
            }

            if (YearEnd < 1 || YearEnd > 12)
            {
                return -1;
            }

            // For example, GetCycle 30 passes, while 45 fails and makes Load revert every setting.
            if (GetCycle != 15 && GetCycle != 30 && GetCycle != 60)
            {
                return -1;
            }

            if (EcoServerCollectTime != 10 && EcoServerCollectTime != 20 && EcoServerCollectTime != 30 && EcoServerCollectTime != 40 && EcoServerCollectTime != 50)
            {
                return -1;
            }

            if (EdgeCrossCollectCycle != 5 && EdgeCrossCollectCycle != 10 && EdgeCrossCollectCycle != 15 && EdgeCrossCollectCycle != 30 && EdgeCrossCollectCycle != 60)
            {
                return -1;
            }

            // Each of the four save periods must be 2-10 inclusive.
            if (SavePeriodCycle < 2 || SavePeriodCycle > 10)
            {
                return -1;
            }

            if (SavePeriodDay < 2 || SavePeriodDay > 10)
            {
                return -1;
            }

            if (SavePeriodMonth < 2 || SavePeriodMonth > 10)
            {
                return -1;
            }

            if (SavePeriodYear < 2 || SavePeriodYear > 10)
            {
                return -1;
            }

            // The paths only need to be non-empty; whether the folders exist is not checked.
            if (string.IsNullOrEmpty(ReportDailyPath))
            {
                return -1;
            }

            if (string.IsNullOrEmpty(ReportMonthlyPath))
            {
                return -1;
            }

            if (string.IsNullOrEmpty(ReportYearlyPath))
            {
                return -1;
            }

            // The whole DateTime is compared, so both date and time count. 0001-01-01 23:59:00
            // passes, 23:59:30 on that date fails, and any later date fails.
            if (ReportAutoCreateTimeDaily > new DateTime(1, 1, 1, 23, 59, 0))
            {
                return -1;
            }

            // The day of month is checked against 31 whatever the month's length; the month must
            // be 1-12.
            if (ReportAutoCreateTimeMonthly < 1 || ReportAutoCreateTimeMonthly > 31)
            {
                return -1;
            }

            if (ReportAutoCreateTimeYearly < 1 || ReportAutoCreateTimeYearly > 12)
            {
                return -1;
            }

            if (string.IsNullOrEmpty(DataFilePath))
            {
                return -1;
            }

            // Equals compares ordinally, so the encoding name must match the Constant value
            // exactly, letter case included.
            if (!DataFileCsvEncodeType.Equals(Constant.ENCODING_UTF_8) && !DataFileCsvEncodeType.Equals(Constant.ENCODING_SHIFT_JIS))
            {
                return -1;
            }

            if (!DataFileDecimalPointCharacter.Equals(",") && !DataFileDecimalPointCharacter.Equals("."))
            {
                return -1;
            }

            // The allowed separators are a comma, a tab, a semicolon and a single space; a pipe or
            // two spaces fail.
            if (!DataFileCsvSplitCharacter.Equals(",") && !DataFileCsvSplitCharacter.Equals("\t") && !DataFileCsvSplitCharacter.Equals(";") && !DataFileCsvSplitCharacter.Equals(" "))
            {
                return -1;
            }

            if (string.IsNullOrEmpty(DataFileCsvDateFormat))
            {
                return -1;
            }

            // The data-file quote may be empty, a double quote or a single quote.
            if (!DataFileCsvQuoteCharacter.Equals("") && !DataFileCsvQuoteCharacter.Equals("\"") && !DataFileCsvQuoteCharacter.Equals("'"))
            {
                return -1;
            }

            // For example, a 33-character column name fails, while a 32-character one passes.
            if (string.IsNullOrEmpty(DataFileCsvDateColumnName) || DataFileCsvDateColumnName.Length > 32)
            {
                return -1;
            }

            if (LogSaveYearsLimit < 1 || LogSaveYearsLimit > 10)
            {
                return -1;
            }

            if (!LogEncodeType.Equals(Constant.ENCODING_UTF_8) && !LogEncodeType.Equals(Constant.ENCODING_SHIFT_JIS))
            {
                return -1;
            }

            if (!LogSplitCharacter.Equals(",") && !LogSplitCharacter.Equals("\t") && !LogSplitCharacter.Equals(";") && !LogSplitCharacter.Equals(" "))
            {
                return -1;
            }

            if (string.IsNullOrEmpty(LogDateFormat))
            {
                return -1;
            }

            // The log quote has no empty option; only a double or a single quote passes.
            if (!LogQuoteCharacter.Equals("\"") && !LogQuoteCharacter.Equals("'"))
            {
                return -1;
            }

            if (string.IsNullOrEmpty(DashboardHTMLPath))
            {
                return -1;
            }

            // Language and theme must match the class constants exactly, so after a successful
            // Load, AssignLanguage and AssignTheme see only these values.
            if (!Language.Equals(LANG_JA) && !Language.Equals(LANG_EN) && !Language.Equals(LANG_CN))
            {
                return -1;
            }

            if (!ThemeName.Equals(THEME_WHITE) && !ThemeName.Equals(THEME_GREY) && !ThemeName.Equals(THEME_BLACK))
            {
                return -1;
            }

            return rtn;

        }

        #endregion
        /// <summary>
        /// This static field is set from the demo class when the type is initialised, before the
        /// first SystemSettings object is built, so ResetData sees its initialised value. It is
        /// public and writable, and a change affects DataRootPath and the default output paths only
        /// at the next reset.
        /// </summary>
        public static string DIR_DATA = _Demo.ClsDemo.DIR_MES3_EAP;

    }

}
