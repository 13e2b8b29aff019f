/*
 * Collects one batch of measurement data for a low-level system and loads it into in-memory
 * tables. CollectData first reads the system's settings row and its point list from SQLite. It
 * then branches on system type, acquisition mode and auto/manual mode. The CSV is either
 * downloaded over HTTP or copied from a folder into one fixed temporary file, and
 * DataSourceFromCsv parses it into _csvDataTable and a copy, _AiCsvDataTable. The name of the file
 * just collected is passed to the standard and AI conversion steps. Collected file names and paths
 * build up in shared lists that callers read after CollectData returns. A failure at any step ends
 * the sequence with false, and most failure paths record a CollectionErrorType first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using EdgeApp.Common;
using Microsoft.VisualBasic.FileIO;
using Timer = System.Timers.Timer;

namespace EdgeApp
{
    /// <summary>
    /// 収集情報
    /// </summary>
    public partial class Collection
    {
        #region 定数

        /// <summary>
        /// 一時格納用フォルダ
        /// </summary>
        private const string TEMP_FOLDER_NAME = "Temporary";

        /// <summary>
        /// 一時格納用ファイル
        /// </summary>
        private const string TEMP_FILE_NAME = "Provisional.csv";

        /// <summary>
        /// 年月日の書式
        /// </summary>
        private const string TIME_NAME_FORMAT_YYMMDD = "yyMMdd";

        /// <summary>
        /// 年月日時の書式
        /// </summary>
        private const string TIME_NAME_FORMAT_YYMMDDHH = "yyMMddHH";

        /// <summary>
        /// CSVファイルをインポートする際の「MS932」の文字コード
        /// </summary>
        private const int ENCODING_MS932_ID = 932;

        /// <summary>
        /// CSVファイルをインポートする際の「ISO-8859-1」の文字コード
        /// </summary>
        private const int ENCODING_8859_1_ID = 28591;

        /// <summary>
        /// CSVファイルをインポートする際の「EUC-CN」の文字コード
        /// </summary>
        private const int ENCODING_EUC_CN_ID = 51936;

        /// <summary>
        /// CSVファイルをインポートする際の「SHIFT_JIS」の文字コード
        /// </summary>
        private const int ENCODING_SHIFT_JIS_ID = 932;

        /// <summary>
        /// CSVファイルをインポートする際の「UTF-8」の文字コード
        /// </summary>
        private const int ENCODING_UTF_8_ID = 65001;

        /// <summary>
        /// ダウンロードURL(1分Zoomログ)
        /// </summary>
        private const string URL_DOWNLOAD_1ZOOM = "http://{0}/LogFiles/ZoomLog/{1}/{2}";

        /// <summary>
        /// ダウンロードURL(デマンド)
        /// </summary>
        private const string URL_DOWNLOAD_DEMAND = "http://{0}/LogFiles/DmDayLog/{1}";

        /// <summary>
        /// ファイル名の接頭辞(デマンド)
        /// </summary>
        private const string PREFIX_DEMAND = "dm";

        /// <summary>
        /// 補正記録用フォルダ内の最小ファイル名
        /// </summary>
        private const string HISTORICAL_FILENAME_MIN = "00000001.csv";

        /// <summary>
        /// 補正記録用ファイル最大ファイル名
        /// </summary>
        private const string HISTORICAL_FILENAME_MAX = "FFFFFFFF.csv";

        /// <summary>
        /// 補正記録用ファイル書式
        /// </summary>
        private const string HISTORICAL_FILENAME_FORMAT = "{0,0:X8}";

        /// <summary>
        /// アクセスログの更新日時の「秒まで+小数点以降は9桁」の書式
        /// </summary>
        private const string LAST_TIME_DATE_FORMAT = "yyyy/MM/dd HH:mm:ss.000000000";

        /// <summary>
        /// httpアクセスタイムアウト
        /// </summary>
        private const double HTTP_TIMEOUT = 30000;

        #endregion

        #region フィールド

        /// <summary>
        /// 取得データ
        /// </summary>
        private DataTable _csvDataTable;

        /// <summary>
        /// AI用の取得データ
        /// </summary>
        private DataTable _AiCsvDataTable;

        /// <summary>
        /// 収集履歴情報
        /// </summary>
        private DataTable _lastTimeCollectionTable;

        /// <summary>
        /// ポイント情報
        /// </summary>
        private DataTable _pointDataTable;

        /// <summary>
        /// 実行日時
        /// </summary>
        private DateTime _executeTime;

        /// <summary>
        /// データ収集手段
        /// </summary>
        private Acquisition _acquisition;

        /// <summary>
        /// 積算日時/指示値日時区分
        /// </summary>
        private Integration _integrationType;

        /// <summary>
        /// 分析有無
        /// </summary>
        private bool _analysisFlag;

        /// <summary>
        /// 収集エラー発生理由
        /// </summary>
        private CollectionErrorType _collectionErrorType;

        /// <summary>
        /// http通信クライアント
        /// </summary>
        private WebClient _downloadClient;

        /// <summary>
        /// タイムアウト計測用タイマー
        /// </summary>
        private Timer _webTimer;

        /// <summary>
        /// httpアクセス状態
        ///  0:正常終了
        ///  2:通信中
        /// -1:エラー発生
        /// </summary>
        private int _httpState;

        #endregion

        #region プロパティ

        /// <summary>
        /// httpアクセスステータス
        /// </summary>
        private int HttpState
        {
            // Reads the state under _lockObject because the value is written by the WebClient
            // completion callback and polled from a background task in StartDownloadFile, which
            // run on different threads. The -1 start value is always replaced by the locked read.
            get
            {
                var state = -1;

                lock (_lockObject)
                {
                    state = _httpState;
                }

                return state;
            }

            set
            {
                // Writes take the same lock, so the polling loop sees a value set from the
                // completion callback.
                lock (_lockObject)
                {
                    _httpState = value;
                }
            }
        }

        /// <summary>
        /// データ収集手段
        /// </summary>
        public CollectionType CollectType
        {
            // Write-only. CollectData branches on this value. In the EcoServerⅢ branches, a value
            // other than AUTO or MANUAL runs no collection, yet CollectData still returns true.
            set => _collectType = value;
        }

        /// <summary>
        /// 低位装置システムID
        /// </summary>
        public int LowSystemID
        {
            // Write-only key used to filter both settings queries and the collection history
            // query. It must be set before CollectData.
            set => _lowSystemID = value;
        }

        /// <summary>
        /// 参照フォルダ
        /// </summary>
        public string CollectFilePath
        {
            // Manual folder collection reads this path as given. Automatic collection overwrites
            // it with the path it builds or finds, so after a run it holds the last source path
            // used.
            get => _collectFilePath;
            set => _collectFilePath = value;
        }

        /// <summary>
        /// 参照フォルダリスト
        /// </summary>
        public List<string> CollectFilePathList => _collectFilePathList;

        /// <summary>
        /// 収集ファイル名リスト
        /// </summary>
        public List<string> CollectFileName => _collectFileName;

        /// <summary>
        /// ダウンロードURL
        /// </summary>
        public string DownLoadURL
        {
            // Only manual HTTP collection uses this. The whole string becomes the download URL,
            // and its last path segment becomes the collected file name.
            set => _downLoadURL = value;
        }

        /// <summary>
        /// 処理実行時の日時
        /// </summary>
        public DateTime ExecuteTime
        {
            // Automatic collection names files from this time minus one hour, so it should be set
            // before CollectData. For example, an execute time of 00:05 selects the previous day's
            // hour-23 Zoom file and the previous day's demand log.
            get => _executeTime;
            set => _executeTime = value;
        }

        /// <summary>
        /// 収集開始日時リスト
        /// </summary>
        public List<DateTime> CollectionStartDateTime => _collectionStartDateTime;

        /// <summary>
        /// 収集終了日時リスト
        /// </summary>
        public List<DateTime> CollectionEndDateTime => _collectionEndDateTime;

        /// <summary>
        /// 収集開始日時リスト(AI)
        /// </summary>
        public List<DateTime> AICollectionStartDateTime => _aiCollectionStartDateTime;

        /// <summary>
        /// 収集終了日時リスト(AI)
        /// </summary>
        public List<DateTime> AICollectionEndDateTime => _aiCollectionEndDateTime;

        /// <summary>
        /// 補正記録用ファイルの最古のファイルの日時リスト
        /// </summary>
        public List<DateTime> HistoricalFirstTime => _historicalFirstTime;

        /// <summary>
        /// 収集エラー発生理由
        /// </summary>
        public CollectionErrorType CollectErrorType => _collectionErrorType;

        /// <summary>
        /// 作成完了リスト
        /// </summary>
        public List<bool> CreationStatus => _creationStatus;

        /// <summary>
        /// 作成完了リスト
        /// </summary>
        public List<bool> CreationStatusAI => _creationStatusAI;

        /// <summary>
        /// 前回収集ファイル名
        /// </summary>
        public string LastCollectedFile
        {
            // Automatic Edgecross collection refuses a file whose name equals this one. When it is
            // empty, GetDatabaseCollectionInfo fills it from the newest collection_info record for
            // the system.
            get => _lastCollectedFile;
            set => _lastCollectedFile = value;
        }

        #endregion

        #region パブリック/メソッド

        /// <summary>
        /// データ収集処理
        /// </summary>
        /// <returns></returns>
        public bool CollectData()
        {
            // 設定情報取得
            if (!GetDatabaseCollectionInfo())
            {
                // A null query result returns here with the error type unchanged. Only a missing
                // system row is marked OTHER inside GetDatabaseCollectionInfo.
                return false;
            }

            // ポイント情報取得
            if (!GetDatabasepointInfo())
            {
                // Collection does not go on without at least one point row. GetDatabasepointInfo
                // itself marks an empty point list as OTHER.
                return false;
            }

            // EcoServerⅢ
            if (_lowSystemType.Equals("EcoServerⅢ"))
            {
                // HTTP通信
                if (_acquisition.Equals(Acquisition.HTTP_COMMUNICATION))
                {
                    // 自動データ取得
                    if (_collectType == CollectionType.AUTO)
                    {

                        // ポイント収集制御有りの場合
                        if (_collectionPoint)
                        {
                            // ポイント定時収集
                            // 1分Zoomログ収集
                            if (!CollectionEcoserverByHttp(FileType.ZOOM_LOG_DATA))
                            {
                                // Returning here also skips the demand pass, even when demand
                                // collection is enabled.
                                return false;
                            }

                            // データ変換
                            if (!ConversionDataEcoServer(_collectFileName.Last()))
                            {
                                return false;
                            }

                            // The AI conversion runs second, on the same file name as the standard
                            // conversion. A failure in either one stops CollectData before the
                            // demand pass starts.
                            if (!ConversionDataEcoServerAI(_collectFileName.Last()))
                            {
                                return false;
                            }
                        }

                        // デマンド収集制御有りの場合
                        if (_collectionDemand)
                        {
                            // デマンド定時収集
                            // デマンドログ収集
                            if (!CollectionEcoserverByHttp(FileType.DEMAND_LOG_DATA))
                            {
                                // When both point and demand collection are enabled, this runs
                                // after the Zoom pass. _collectFileName then holds two names, and
                                // Last() picks the demand file for the conversions below.
                                return false;
                            }

                            // データ変換
                            if (!ConversionDataEcoServer(_collectFileName.Last()))
                            {
                                return false;
                            }

                            if (!ConversionDataEcoServerAI(_collectFileName.Last()))
                            {
                                return false;
                            }
                        }
                    }
                    // 手動データ取得
                    else if (_collectType == CollectionType.MANUAL)
                    {
                        // 1分Zoomログ、デマンドログ収集
                        if (!CollectionEcoserverByHttp(FileType.TYPE_NONE))
                        {
                            // TYPE_NONE is passed because manual HTTP collection takes its URL
                            // from DownLoadURL and does not build one from the file type.
                            return false;
                        }

                        // データ変換
                        if (!ConversionDataEcoServer(_collectFileName.Last()))
                        {
                            return false;
                        }

                        if (!ConversionDataEcoServerAI(_collectFileName.Last()))
                        {
                            return false;
                        }
                    }
                }
                // フォルダ参照
                else if (_acquisition.Equals(Acquisition.FOLDER_REFERENCE))
                {
                    // 自動データ取得
                    if (_collectType == CollectionType.AUTO)
                    {
                        // ポイント収集制御有りの場合
                        if (_collectionPoint)
                        {
                            // ポイント定時収集
                            // 1分Zoomログ収集
                            if (!CollectionEcoserverByFolder(FileType.ZOOM_LOG_DATA))
                            {
                                // Folder collection follows the same order as the HTTP branch, but
                                // copies from the configured folders instead of downloading.
                                return false;
                            }

                            // データ変換
                            if (!ConversionDataEcoServer(_collectFileName.Last()))
                            {
                                return false;
                            }

                            if (!ConversionDataEcoServerAI(_collectFileName.Last()))
                            {
                                return false;
                            }
                        }

                        // デマンド収集制御有りの場合
                        if (_collectionDemand)
                        {
                            // デマンド定時収集
                            // デマンドログ収集
                            if (!CollectionEcoserverByFolder(FileType.DEMAND_LOG_DATA))
                            {                            
                                // Each automatic folder pass also appends one entry to
                                // _collectFilePathList, so with both passes enabled that list
                                // gains two paths.
                                return false;
                            }

                            // データ変換
                            if (!ConversionDataEcoServer(_collectFileName.Last()))
                            {
                                return false;
                            }

                            if (!ConversionDataEcoServerAI(_collectFileName.Last()))
                            {
                                return false;
                            }
                        }
                    }
                    // 手動データ取得
                    else if (_collectType == CollectionType.MANUAL)
                    {
                        // 1分Zoomログ、デマンドログ収集
                        if (!CollectionEcoserverByFolder(FileType.TYPE_NONE))
                        {
                            // Manual folder collection takes the file from CollectFilePath, which
                            // the caller must set before calling CollectData.
                            return false;
                        }

                        // データ変換
                        if (!ConversionDataEcoServer(_collectFileName.Last()))
                        {
                            return false;
                        }

                        if (!ConversionDataEcoServerAI(_collectFileName.Last()))
                        {
                            return false;
                        }
                    }
                }
            }
            // エッジクロス
            else if (_lowSystemType.Equals("Edgecross"))
            {
                // エッジクロス収集はフォルダ参照でのみのため処理分岐なし
                // データ収集
                if (!CollectionEdgecrossByFolder())
                {
                    // The auto/manual choice for Edgecross is made inside
                    // CollectionEdgecrossByFolder, not here.
                    return false;
                }

                // データ変換
                if (!ConversionDataEdgecross())
                {
                    return false;
                }

                // As on the EcoServer paths, the AI conversion runs only after the standard
                // conversion succeeds.
                if (!ConversionDataEdgecrossAI())
                {
                    return false;
                }
            }

            // Also reached when the system type is neither EcoServerⅢ nor Edgecross, or when the
            // acquisition value matched neither mode. In those cases nothing is collected and true
            // is returned.
            return true;
        }

        #endregion

        #region プライベート/メソッド

        /// <summary>
        /// EcoServerIII HTTP通信取得処理
        /// </summary>
        /// <param name="collectFileType">ファイルタイプ</param>
        /// <returns></returns>
        private bool CollectionEcoserverByHttp(FileType collectFileType)
        {
            var result = true;
            // Declared before the try so that the cleanup after the catch can use it. It stays
            // empty if the UriFormatException is thrown before the path is built.
            var tempFilePath = "";
            var downloadURLPath = "";

            // Only UriFormatException is caught here. Download failures are not thrown; the
            // completion callback reports them through HttpState.
            try
            {
                // 一時フォルダパス生成
                var tempFolderPath = Path.Combine(SystemSettings.Instance.DataRootPath, TEMP_FOLDER_NAME);

                // 一時フォルダが存在しない場合は作成
                var tempFolder = new DirectoryInfo(tempFolderPath);
                // DirectoryInfo.Create does nothing when the folder already exists, so it can run
                // on every collection.
                tempFolder.Create();

                // 一時格納用ファイルパスの作成
                tempFilePath = Path.Combine(tempFolderPath, TEMP_FILE_NAME);

                // 自動取得の場合
                if (_collectType == CollectionType.AUTO)
                {
                    // 1分Zoomログの場合
                    if (collectFileType == FileType.ZOOM_LOG_DATA)
                    {
                        // The previous hour is collected. With an execute time of 14:05, the
                        // folder is that day's yyMMdd and the file is that day's yyMMdd followed
                        // by 13 and Constant.EXTENSION_CSV. At 00:05, both the folder and the file
                        // fall on the previous day.
                        var zoomFolderName = _executeTime.AddHours(-1).ToString(TIME_NAME_FORMAT_YYMMDD);

                        _collectFileName.Add(_executeTime.AddHours(-1).ToString(TIME_NAME_FORMAT_YYMMDDHH) + Constant.EXTENSION_CSV);

                        downloadURLPath = string.Format(URL_DOWNLOAD_1ZOOM, _host, zoomFolderName, _collectFileName.Last());
                    }
                    // デマンドログの場合
                    else if (collectFileType == FileType.DEMAND_LOG_DATA)
                    {
                        // The demand log is one file per day: dm plus the date of the previous
                        // hour. Every run in a day fetches the same name except the 00 o'clock
                        // run, which fetches the previous day's file.
                        _collectFileName.Add(PREFIX_DEMAND + _executeTime.AddHours(-1).ToString(TIME_NAME_FORMAT_YYMMDD) + Constant.EXTENSION_CSV);

                        // URL_DOWNLOAD_DEMAND takes only the host and the file name. Unlike the
                        // Zoom log, it uses no date folder.
                        downloadURLPath = string.Format(URL_DOWNLOAD_DEMAND, _host, _collectFileName.Last());
                    }
                }
                // 手動取得の場合
                else if (_collectType == CollectionType.MANUAL)
                {
                    // 入力フォルダ へ パスを代入
                    downloadURLPath = _downLoadURL;

                    // ファイル名を取るためにパスを代入
                    _collectFileName.Add(Path.GetFileName(_downLoadURL));
                }

                // ダウンロードURL取得
                var downloadURL = new Uri(downloadURLPath);

                // ファイルダウンロード
                StartDownloadFile(downloadURL, tempFilePath).Wait();

                // Wait() blocks until the poll in StartDownloadFile sees HttpState leave 2, so the
                // value read here is the final 0 or -1. On -1, the completion callback has already
                // set the error type.
                if (HttpState == 0)
                {
                    // データテーブル取り込み
                    if (!DataSourceFromCsv(tempFilePath, downloadURLPath))
                    {
                        // The source URL is passed instead of the temp path, so read errors are
                        // logged against where the data came from.
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (UriFormatException ex)
            {
                // Also reached when downloadURLPath is still empty, for example an automatic call
                // with a file type other than the two log types, because new Uri rejects an empty
                // string.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_HTTP_COMMUNICATION, _host, ex.Message);
                _collectionErrorType = CollectionErrorType.HTTP_COMMUNICATION;
                result = false;
            }

            // The temporary file is removed whether the import succeeded or failed, because every
            // collection reuses the same fixed name.
            DeleteTempFile(tempFilePath);

            return result;
        }

        /// <summary>
        /// ファイルダウンロード(http)
        /// </summary>
        /// <param name="downloadURL">IP入力URL</param>
        /// <param name="tempFilePath">ダウンロード先パス</param>
        /// <returns></returns>
        private async Task<int> StartDownloadFile(Uri downloadURL, string tempFilePath)
        {
            // Turns WebClient's event-based download into an awaitable. It sets HttpState to 2,
            // starts a timeout timer, and polls every 10 ms on a pool thread until the completion
            // callback sets 0 or -1.
            try
            {
                // The client is kept in a field so HttpTimeoutTimer can cancel it. The using block
                // disposes it only after the polling loop has finished.
                using (_downloadClient = new WebClient())
                {
                    _downloadClient.DownloadFileCompleted += WebClientDownloadFileCompleted;

                    // Set to 2 before the download starts, so the loop below cannot see a stale 0
                    // or -1 from an earlier download and return at once.
                    HttpState = 2;

                    _webTimer = new Timer();
                    _webTimer.Elapsed += HttpTimeoutTimer;
                    // HTTP_TIMEOUT is in milliseconds, so the timer fires after 30 seconds. It
                    // then cancels the download, which completes with Cancelled set.
                    _webTimer.Interval = HTTP_TIMEOUT;
                    _webTimer.Start();

                    // Returns at once. The outcome arrives later through
                    // WebClientDownloadFileCompleted, which sets HttpState.
                    _downloadClient.DownloadFileAsync(downloadURL, tempFilePath);

                    await Task.Run(() =>
                    {
                        while (HttpState == 2)
                        {
                            // The 10 ms sleep keeps the wait loop from spinning. Within the 30
                            // second timeout it polls roughly 3000 times at most.
                            Thread.Sleep(10);
                        }
                    });

                    // Returns the final state: 0 for a finished download or -1 for a failure or
                    // timeout.
                    return HttpState;
                }
            }
            finally
            {
                // Clearing the fields in finally means a late timer event finds null and does
                // nothing, and the next download starts with new objects.
                _downloadClient = null;
                _webTimer?.Stop();
                _webTimer?.Dispose();
                _webTimer = null;
            }
        }

        /// <summary>
        /// httpタイムアウト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HttpTimeoutTimer(object sender, ElapsedEventArgs e)
        {
            // Stops the timer first so the timeout fires only once, because a System.Timers.Timer
            // repeats by default.
            _webTimer?.Stop();
            // CancelAsync makes the pending download finish with Cancelled set. The completion
            // handler turns that into a timeout log entry and HttpState -1.
            _downloadClient?.CancelAsync();
        }

        /// <summary>
        /// Webクライアント ファイルダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WebClientDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Returns without touching HttpState when the sender is not a WebClient.
            var client = sender as WebClient;

            if (client == null)
            {
                return;
            }

            client.DownloadStringCompleted -= WebClientDownloadFileCompleted;

            // In this class, CancelAsync is called only by HttpTimeoutTimer, so a cancellation is
            // logged with TIMEOUT_ERROR_MSG as a communication error.
            if (e.Cancelled)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_HTTP_COMMUNICATION, _host, Constant.TIMEOUT_ERROR_MSG);
                _collectionErrorType = CollectionErrorType.HTTP_COMMUNICATION;
                HttpState = -1;
                return;
            }

            if (e.Error != null)
            {
                var webEx = (WebException)e.Error;
                var httpWebResponse = (HttpWebResponse)webEx.Response;

                // ファイルが存在しない場合の例外
                if (httpWebResponse != null
                    && webEx.Status == WebExceptionStatus.ProtocolError
                    && httpWebResponse.StatusCode == HttpStatusCode.NotFound)
                {
                    // A 404 is recorded as HTTP_FILE_NOT_FOUND without an action log entry. This
                    // keeps a file the server has not produced yet apart from communication
                    // failures.
                    _collectionErrorType = CollectionErrorType.HTTP_FILE_NOT_FOUND;
                }
                // ファイルが存在しない場合以外の例外
                else
                {
                    // Other failures, such as refused connections or status codes other than 404,
                    // are logged with the host and the exception message.
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_HTTP_COMMUNICATION, _host, webEx.Message);
                    _collectionErrorType = CollectionErrorType.HTTP_COMMUNICATION;
                }
                HttpState = -1;
                return;
            }

            // Set to 0 only when the download was neither cancelled nor failed. This lets
            // CollectionEcoserverByHttp go on to import the file.
            HttpState = 0;
        }

        /// <summary>
        /// EcoServerIII フォルダ参照取得処理
        /// </summary>
        /// <param name="collectFileType">ファイルタイプ</param>
        /// <returns></returns>
        private bool CollectionEcoserverByFolder(FileType collectFileType)
        {
            var result = true;
            var tempFilePath = "";

            // The bare catch turns any exception in this block into a FILE_COPY error. That
            // includes exceptions from DataSourceFromCsv other than the two it handles itself.
            try
            {
                // 一時フォルダパス生成
                var tempFolderPath = Path.Combine(SystemSettings.Instance.DataRootPath, TEMP_FOLDER_NAME);

                // 一時フォルダが存在しない場合は作成
                var tempFolder = new DirectoryInfo(tempFolderPath);
                tempFolder.Create();

                // 一時格納用ファイルパスの作成
                tempFilePath = Path.Combine(tempFolderPath, TEMP_FILE_NAME);

                // 自動取得の場合
                if (_collectType == CollectionType.AUTO)
                {
                    // 1分Zoomログの場合
                    if (collectFileType == FileType.ZOOM_LOG_DATA)
                    {
                        // The name is added before the folder check, so CollectData's conversions
                        // still receive it even when no input folder is configured and no copy is
                        // made.
                        _collectFileName.Add(_executeTime.AddHours(-1).ToString(TIME_NAME_FORMAT_YYMMDDHH) + Constant.EXTENSION_CSV);

                        // 入力フォルダが設定されている場合
                        if (!string.IsNullOrEmpty(_referencePathCollection))
                        {
                            // 入力フォルダと1分Zoomログファイル名をつなげる
                           _collectFilePath = Path.Combine(_referencePathCollection, _collectFileName.Last());

                            // 一時フォルダにコピー
                            File.Copy(_collectFilePath, tempFilePath, true);
                        }
                    }
                    // デマンドログの場合
                    else if (collectFileType == FileType.DEMAND_LOG_DATA)
                    {
                        // Uses the same daily dm file name as the HTTP path, but reads it from the
                        // demand folder instead of the collection folder.
                        _collectFileName.Add(PREFIX_DEMAND + _executeTime.AddHours(-1).ToString(TIME_NAME_FORMAT_YYMMDD) + Constant.EXTENSION_CSV);

                        // 入力フォルダが設定されている場合
                        if (!string.IsNullOrEmpty(_referencePathDemand))
                        {
                            // 入力フォルダとデマンドログファイル名をつなげる
                            _collectFilePath = Path.Combine(_referencePathDemand, _collectFileName.Last());

                            // 一時フォルダにコピー
                            File.Copy(_collectFilePath, tempFilePath, true);
                        }
                    }

                    // 収集フォルダリストに追加
                    _collectFilePathList.Add(_collectFilePath);
                }
                // 手動取得の場合
                else if (_collectType == CollectionType.MANUAL)
                {
                    // 入力フォルダ内のファイル名を取るために代入
                    _collectFileName.Add(Path.GetFileName(_collectFilePath));

                    // 収集フォルダリストに追加
                    _collectFilePathList.Add(_collectFilePath);

                    // 一時フォルダにコピー
                    File.Copy(_collectFilePath, tempFilePath, true);
                }

                // データテーブル取り込み
                if (!DataSourceFromCsv(tempFilePath, _collectFilePath))
                {
                    // DataSourceFromCsv sets its own error type when the import fails, so none is
                    // set here.
                    result = false;
                }
            }
            catch
            {
                // Logs the source and temp paths. In automatic mode, _collectFilePath is either
                // the path built above or the value left from an earlier run if the failure came
                // before it was built.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_COPY, _collectFilePath, tempFilePath);
                _collectionErrorType = CollectionErrorType.FILE_COPY;
                result = false;
            }

            // 一時ファイル削除
            DeleteTempFile(tempFilePath);

            return result;
        }

        /// <summary>
        /// エッジクロス フォルダ参照取得処理
        /// </summary>
        /// <returns></returns>
        private bool CollectionEdgecrossByFolder()
        {
            var result = true;
            var tempFilePath = "";

            // Automatic mode picks the newest history file and stops if it was already collected.
            // Manual mode copies CollectFilePath as given.
            try
            {
                // 一時フォルダパス生成
                var tempFolderPath = Path.Combine(SystemSettings.Instance.DataRootPath, TEMP_FOLDER_NAME);

                // 一時フォルダが存在しない場合は作成
                var tempFolder = new DirectoryInfo(tempFolderPath);
                tempFolder.Create();

                // 一時格納用ファイルパスの作成
                tempFilePath = Path.Combine(tempFolderPath, TEMP_FILE_NAME);

                // 自動取得の場合
                if (_collectType == CollectionType.AUTO)
                {
                    // 新規取得ファイルパス取得
                    _collectFilePath = GetNewFilePathForEdgecross();

                    // 新規取得ファイルパスがナルの場合
                    if (string.IsNullOrEmpty(_collectFilePath))
                    {
                        // A missing folder and a folder with no matching file both end here. The
                        // failure is logged against the history folder as a copy error.
                        ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_COPY, _referencePathHistorical, tempFilePath);
                        _collectionErrorType = CollectionErrorType.FILE_COPY;
                        return false;
                    }

                    // 取得ファイルパスと最終収集済みパスが同じ名前だった場合
                    if (Path.GetFileName(_collectFilePath).Equals(Path.GetFileName(_lastCollectedFile)))
                    {
                        // A name equal to the last collected file means nothing new was written,
                        // so OTHER is set and nothing is copied. Only file names are compared, so
                        // a file with that name in another folder also counts as collected.
                        _collectionErrorType = CollectionErrorType.OTHER;
                        return false;
                    }

                    // 一時フォルダにコピー
                    File.Copy(_collectFilePath, tempFilePath, true);

                    // 入力フォルダ内のファイル名
                    _collectFileName.Add(Path.GetFileName(_collectFilePath));

                    // 収集フォルダリストに追加
                    _collectFilePathList.Add(_collectFilePath);
                }
                // 手動取得の場合
                else if (_collectType == CollectionType.MANUAL)
                {
                    // 一時フォルダにコピー
                    File.Copy(_collectFilePath, tempFilePath, true);

                    // 入力フォルダ内のファイル名
                    _collectFileName.Add(Path.GetFileName(_collectFilePath));

                    // 収集フォルダリストに追加
                    _collectFilePathList.Add(_collectFilePath);
                }

                // データテーブル取り込み
                if (!DataSourceFromCsv(tempFilePath, _collectFilePath))
                {
                    result = false;
                }
            }
            catch
            {
                // Any exception from the copy or the import ends here with the source and temp
                // paths logged.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_COPY, _collectFilePath, tempFilePath);
                _collectionErrorType = CollectionErrorType.FILE_COPY;
                result = false;
            }

            // Runs after success and after a caught failure. The two early returns above exit
            // before this run copies anything.
            DeleteTempFile(tempFilePath);

            return result;
        }

        /// <summary>
        /// 収集アドレス取得
        /// </summary>
        /// <returns></returns>
        private bool GetDatabaseCollectionInfo()
        {
            // Reads the settings row for this system from the settings database, filtered by
            // _lowSystemID.
            var systemInfoTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id
                                                                                      ,low_system_name
                                                                                      ,low_system_type
                                                                                      ,acquisition
                                                                                      ,host
                                                                                      ,path_collection
                                                                                      ,path_demand
                                                                                      ,path_historical
                                                                                      ,model
                                                                                      ,monitoring
                                                                                      ,encoding
                                                                                      ,collection_point
                                                                                      ,collection_demand
                                                                                      ,prefix
                                                                                      ,format
                                                                                      ,integration_type
                                                                                      ,path_point_ecoserver
                                                                                      ,path_point_demand
                                                                                      ,path_point_edgecross
                                                                                      ,is_demand_point_file
                                                                                      ,demand_point_time
                                                                                FROM   system_info 
                                                                                WHERE  low_system_id = ?", _lowSystemID);

            // A null result is treated as a query failure and returns without setting an error
            // type.
            if (systemInfoTable == null)
            {
                return false;
            }

            if (systemInfoTable.Rows.Count <= 0)
            {
                _collectionErrorType = CollectionErrorType.OTHER;
                return false;
            }

            // Only the first row is used, since low_system_id is expected to identify a single
            // system.
            _lowSystemType = systemInfoTable.Rows[0].Field<string>("low_system_type");
            _referencePathCollection = systemInfoTable.Rows[0].Field<string>("path_collection");
            _referencePathDemand = systemInfoTable.Rows[0].Field<string>("path_demand");
            _referencePathHistorical = systemInfoTable.Rows[0].Field<string>("path_historical");

            // 文字コード
            if (systemInfoTable.Rows[0].Field<string>("encoding").Equals(Constant.ENCODING_MS932))
            {
                // MS932 and SHIFT_JIS both map to code page 932. A value that matches none of the
                // five constants leaves _encoding as it was before this call.
                _encoding = ENCODING_MS932_ID;
            }
            else if (systemInfoTable.Rows[0].Field<string>("encoding").Equals(Constant.ENCODING_8859_1))
            {
                _encoding = ENCODING_8859_1_ID;
            }
            else if (systemInfoTable.Rows[0].Field<string>("encoding").Equals(Constant.ENCODING_EUC_CN))
            {
                _encoding = ENCODING_EUC_CN_ID;
            }
            else if (systemInfoTable.Rows[0].Field<string>("encoding").Equals(Constant.ENCODING_SHIFT_JIS))
            {
                _encoding = ENCODING_SHIFT_JIS_ID;
            }
            else if (systemInfoTable.Rows[0].Field<string>("encoding").Equals(Constant.ENCODING_UTF_8))
            {
                _encoding = ENCODING_UTF_8_ID;
            }

            if (_lowSystemType == "EcoServerⅢ")
            {
                // http通信
                if (systemInfoTable.Rows[0].Field<long?>("acquisition").ToString().Equals((1).ToString()))
                {
                    // acquisition is compared as text, so a null column becomes an empty string
                    // and matches neither 1 nor 2, which leaves _acquisition unchanged.
                    _acquisition = Acquisition.HTTP_COMMUNICATION;
                }
                // フォルダ参照
                else if (systemInfoTable.Rows[0].Field<long?>("acquisition").ToString().Equals((2).ToString()))
                {
                    _acquisition = Acquisition.FOLDER_REFERENCE;
                }

                // ホストアドレス
                _host = systemInfoTable.Rows[0].Field<string>("host");

                // ポイント収集制御
                if (systemInfoTable.Rows[0].Field<long?>("collection_point").ToString().Equals((1).ToString()))
                {
                    // 1 enables and 2 disables point collection. Any other value, including null,
                    // keeps the earlier setting. The demand flag below follows the same rule.
                    _collectionPoint = true;
                }
                else if (systemInfoTable.Rows[0].Field<long?>("collection_point").ToString().Equals((2).ToString()))
                {
                    _collectionPoint = false;
                }

                // デマンド収集制御
                if (systemInfoTable.Rows[0].Field<long?>("collection_demand").ToString().Equals((1).ToString()))
                {
                    _collectionDemand = true;
                }
                else if (systemInfoTable.Rows[0].Field<long?>("collection_demand").ToString().Equals((2).ToString()))
                {
                    _collectionDemand = false;
                }
            }
            else if (_lowSystemType == "Edgecross")
            {
                // An underscore is appended, so a prefix value of AB gives history file names such
                // as AB_0000002A.csv.
                _prefix = systemInfoTable.Rows[0].Field<string>("prefix") + "_";

                _format = systemInfoTable.Rows[0].Field<string>("format");

                // 指示値日時
                if (systemInfoTable.Rows[0].Field<long?>("integration_type").ToString().Equals((1).ToString()))
                {
                    // 1 selects indicated-value timing and 2 difference-value timing. Other values
                    // leave _integrationType unchanged.
                    _integrationType = Integration.INDICATED_VALUE;
                }
                // 差分値日時
                else if (systemInfoTable.Rows[0].Field<long?>("integration_type").ToString().Equals((2).ToString()))
                {
                    _integrationType = Integration.DIFFERENCE_VALUE;
                }

                // 収集済みの最終ファイルが未指定の場合
                if (string.IsNullOrEmpty(_lastCollectedFile))
                {
                    // The history is read only when no last file is known, so a value set through
                    // LastCollectedFile beforehand takes precedence. This query uses
                    // SQLiteDBAccess.Instance, not SettingInstance.
                    var collectionInfo = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT low_system_id
                                                                                      ,execution_type
                                                                                      ,execution_date
                                                                                      ,collection_date
                                                                                      ,collection_file
                                                                                FROM   collection_info 
                                                                                WHERE  low_system_id = ?", _lowSystemID);

                    if (collectionInfo == null)
                    {
                        return false;
                    }

                    if (collectionInfo.Rows.Count > 0)
                    {
                        // DataTable.Select with MAX returns the rows holding the latest
                        // execution_date, and the first of them supplies the last collected file
                        // name.
                        var drrCollectionInfo = collectionInfo.Select("execution_date = MAX(execution_date)");

                        _lastCollectedFile = drrCollectionInfo[0].Field<string>("collection_file");
                    }
                }
            }

            // Returns true even when the system type is neither EcoServerⅢ nor Edgecross.
            // CollectData then collects nothing for that system.
            return true;
        }

        /// <summary>
        /// 取得ポイント情報取得
        /// </summary>
        /// <returns></returns>
        private bool GetDatabasepointInfo()
        {
            // Rows are stored in point_id order in _pointDataTable.
            _pointDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id
                                                                                    ,point_id
                                                                                    ,point_name
                                                                                    ,point_unit
                                                                                    ,point_type
                                                                                    ,decimal_point
                                                                                    ,multiplier
                                                                                    ,column_position
                                                                                    ,data_type
                                                                            FROM     point_info
                                                                            WHERE    low_system_id = ?
                                                                            ORDER BY point_id", _lowSystemID);
            if (_pointDataTable == null)
            {
                return false;
            }

            if (_pointDataTable.Rows.Count <= 0)
            {
                // A system with no configured points is reported as OTHER.
                _collectionErrorType = CollectionErrorType.OTHER;
                return false;
            }

            return true;
        }

        /// <summary>
        /// エッジクロス新規取得ファイルパス取得
        /// </summary>
        /// <returns></returns>
        private string GetNewFilePathForEdgecross()
        {
            // 参照フォルダが存在しない場合
            if (!Directory.Exists(_referencePathHistorical))
            {
                // Returns null when the history folder is missing. The caller logs this as a copy
                // error.
                return null;
            }

            // 補正記録用ファイルの探索パターン作成
            var searchPattern = $"{_prefix}????????{Constant.EXTENSION_CSV}";

            // 収集除外ファイルの探索パターン作成
            var exclusionFilename = $"{_prefix}00000000";

            // 正規表現パターン(接頭辞+16進8桁)
            var pattern = new Regex("^" + _prefix + "[0-9A-F]{8}");

            // 指定した検索パターンにマッチする補正記録用ファイルを取得
            var matchedFiles = Directory
                .GetFiles(_referencePathHistorical, searchPattern, System.IO.SearchOption.TopDirectoryOnly)
                .Where(x => Path.GetFileName(x).Length == searchPattern.Length             // 探索パターン
                            && pattern.IsMatch(Path.GetFileName(x))          // 正規表現パターン
                            && !Path.GetFileName(x).StartsWith(exclusionFilename)) // 検索除外ファイル
                .OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal)
                .ToArray();

            // ファイルが確認できなかった場合
            if (matchedFiles.Length == 0)
            {
                // Empty when the folder holds no file made of exactly the prefix, eight uppercase
                // hex digits and the extension, other than the excluded 00000000 file. For
                // example, with prefix AB_, AB_0000001a.csv is dropped by the regex.
                return null;
            }

            // ファイル情報
            FileInfo newTargetFile = null;

            // ローテーション済みかどうか
            var isFullFiles = false;
            // isFullFiles records that FFFFFFFF exists and isFinalFile that 00000001 exists. Only
            // when both are found is the set treated as wrapped.
            var isFinalFile = false;

            foreach (var matchedFile in matchedFiles)
            {
                // The name-length filter above has already fixed the file name length, so EndsWith
                // on the full path matches only prefix plus FFFFFFFF.
                if (matchedFile.EndsWith($"{_prefix}{HISTORICAL_FILENAME_MAX}"))
                {
                    isFullFiles = true;
                }
                else if (matchedFile.EndsWith($"{_prefix}{HISTORICAL_FILENAME_MIN}"))
                {
                    isFinalFile = true;
                }
            }

            // Both FFFFFFFF.csv and 00000001.csv present means the numbering has wrapped, so the
            // highest name is not the newest; instead the files are walked in name order
            // and a match is taken only while each name equals the running counter 00000001,
            // 00000002, ..., keeping the last match.
            if (isFullFiles && isFinalFile)
            {
                // ファイル名の接頭辞
                var filenameBasis = _prefix;

                // ファイル名の16進8桁
                var lastFileNumber = 1;
                // The counter advances once per file whether or not it matched, so the result
                // depends on the name order above; a file counts only if it sits at the
                // position its number names, e.g. the third file counts only if it is named
                // prefix_00000003.csv.
                foreach (var matchedFile in matchedFiles)
                {
                    var fileInfo = new FileInfo(matchedFile);

                    // Builds the expected name for this position. For example, counter 26 with
                    // prefix AB_ gives AB_0000001A.csv through the X8 format.
                    var filenameForComparison =
                        filenameBasis + string.Format(HISTORICAL_FILENAME_FORMAT, lastFileNumber) + Constant.EXTENSION_CSV;

                    // In the run 00000001, 00000002, 00000005, FFFFFFFF, the first two names equal
                    // their positions and the third expects 00000003. The chosen file is therefore
                    // 00000002.
                    if (string.Compare(fileInfo.Name, filenameForComparison) == 0)
                    {
                        newTargetFile = fileInfo;
                    }

                    ++lastFileNumber;
                }
            }
            else
            {
                // Without wrap-around, the newest file is the one with the greatest name. For
                // example, between 0000000A and 0000000B, the B file is chosen.
                foreach (var matchedFile in matchedFiles)
                {
                    var fileInfo = new FileInfo(matchedFile);

                    // The first file seeds the choice. Each later file replaces it only if
                    // string.Compare ranks its name higher.
                    if (newTargetFile == null)
                    {
                        newTargetFile = fileInfo;
                    }
                    else if (string.Compare(fileInfo.Name, newTargetFile.Name) > 0)
                    {
                        newTargetFile = fileInfo;
                    }

                }
            }

            // matchedFiles is non-empty here, and in the wrapped branch the first file in name
            // order is 00000001, which lines up with its counter position.
            return newTargetFile.FullName;
        }

        /// <summary>
        /// CSVファイルのデーテーブル取り込み
        /// </summary>
        /// <param name="filePath">取込元CSVファイルパス</param>
        /// <param name="originalFilePath">CSVファイルのオリジナルのファイルパス</param>
        /// <returns></returns>
        private bool DataSourceFromCsv(string filePath, string originalFilePath)
        {
            //CSVファイルから読み込む
            try
            {
                // TextFieldParser decodes the file with the code page chosen in
                // GetDatabaseCollectionInfo. The first record becomes the column names and each
                // later record a row.
                using (var reader = new TextFieldParser(filePath, Encoding.GetEncoding(_encoding)))
                {
                    reader.TextFieldType = FieldType.Delimited;
                    reader.Delimiters = new[] { "," };

                    // A new table replaces the previous one on every import, so only the latest
                    // file's data is held.
                    _csvDataTable = new DataTable();

                    // 列の取得
                    if (!reader.EndOfData)
                    {
                        var fields = reader.ReadFields();
                        var numFields = fields.Length;

                        // 全列単位処理
                        for (var i = 0; i < numFields; ++i)
                        {
                            // 列名が重複した場合は列名末尾に日時算出用文字列を付与
                            // 0時の列名の場合にも列名末尾に日時算出用文字列を付与
                            if (_csvDataTable.Columns.Contains(fields[i]))
                            {
                                // A repeated header gets SECOND_TIME appended, so DataTable
                                // accepts it as a separate column.
                                _csvDataTable.Columns.Add(new DataColumn(fields[i] + SECOND_TIME));
                            }
                            else
                            {
                                // From the eighth column on (index 7), a 0:00 or 00:00 header is
                                // suffixed even when it is the first of its name. Midnight columns
                                // are therefore named the same way as repeated ones.
                                if (i >= 7)
                                {
                                    if (fields[i].Equals("0:00") | fields[i].Equals("00:00"))
                                    {
                                        _csvDataTable.Columns.Add(new DataColumn(fields[i] + SECOND_TIME));

                                        // continue skips the plain Add below, so each header adds
                                        // exactly one column.
                                        continue;
                                    }

                                }
                                _csvDataTable.Columns.Add(new DataColumn(fields[i]));
                            }
                        }
                    }

                    // 行の取得
                    while (!reader.EndOfData)
                    {
                        // Each field goes to the column at the same index. Fewer fields than
                        // headers leave the remaining cells DBNull, while more fields throw
                        // IndexOutOfRangeException, which is caught below.
                        var fields = reader.ReadFields();
                        var newRow = _csvDataTable.NewRow();

                        for (var i = 0; i < fields.Length; ++i)
                        {
                            newRow[i] = fields[i];
                        }

                        _csvDataTable.Rows.Add(newRow);
                    }
                } // using

                // データが取得できていない場合
                if (_csvDataTable.Rows.Count <= 0)
                {
                    // A header-only or empty file gives no rows and is reported as OTHER, not as a
                    // read error.
                    _collectionErrorType = CollectionErrorType.OTHER;
                    return false;
                }

                // 取得データ複製
                _AiCsvDataTable = _csvDataTable.Copy();
            }
            // 不正な列位置を指定されて取り込んでしまった場合(データ型変換で例外が発生してしまうため)
            catch (IndexOutOfRangeException e)
            {
                // Logged against the original path, so the message names the source file instead
                // of the temp copy.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, originalFilePath, e.Message);

                _collectionErrorType = CollectionErrorType.FILE_READ;
                return false;
            }
            catch (MalformedLineException e)
            {
                // TextFieldParser throws MalformedLineException when a line cannot be parsed, for
                // example one with an unclosed quote.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, originalFilePath, e.Message);

                _collectionErrorType = CollectionErrorType.FILE_READ;
                return false;
            }

            return true;
        }

        #endregion
    }
}
