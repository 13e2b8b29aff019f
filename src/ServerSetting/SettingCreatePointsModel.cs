/*
 * Holds the editable settings of one lower system, either EcoServerⅢ or Edgecross type, raises a
 * change notification for each property, and moves the settings to and from the system_info table
 * of the settings SQLite database. Several setters cascade into each other: a model code fixes
 * monitoring, encoding and demand collection; a type change resets the encoding; and the Edgecross
 * folder and prefix build a default point file path until that path is set directly. CheckInsertDB
 * and CheckUpdateDB stop at the first invalid input and return its message. InsertDBLowSystem and
 * UpdateDBLowSystem fill a positional parameter array for each type and wrap the write in a
 * transaction. Point definition CSV files are staged in one shared static work folder, either by
 * copying local files or through a queued HTTP download chain with a timeout, and the outcome is
 * reported through NotifyCompleteGetDataFile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Timers;
using System.Threading.Tasks;

using EdgeApp.Common;
using EdgeApp._Demo;

using System.Linq;

namespace EdgeApp.ServerSetting
{

    /// <summary>
    /// DBインスタンス挿入用プロパティのクラス
    /// </summary>
    public class SettingCreatePointsModel : NotifyPropertyChangeBase
    {

        #region 定数

        /// <summary>
        /// モデルコードの定数値
        /// </summary>
        public const string MODEL_MES3_255B = "MES3-255B";

        /// <summary>
        /// モデルコードの定数値
        /// </summary>
        public const string MODEL_MES3_255B_DM = "MES3-255B-DM";

        /// <summary>
        /// モデルコードの定数値
        /// </summary>
        public const string MODEL_MES3_255C = "MES3-255C";

        /// <summary>
        /// モデルコードの定数値
        /// </summary>
        public const string MODEL_MES3_255C_DM = "MES3-255C-DM";

        /// <summary>
        /// モデルコードの定数値
        /// </summary>
        public const string MODEL_MES3_255C_EN = "MES3-255C-EN";

        /// <summary>
        /// モデルコードの定数値
        /// </summary>
        public const string MODEL_MES3_255C_DM_EN = "MES3-255C-DM-EN";

        /// <summary>
        /// モデルコードの定数値
        /// </summary>
        public const string MODEL_MES3_255C_CN = "MES3-255C-CN";

        /// <summary>
        /// モデルコードの定数値
        /// </summary>
        public const string MODEL_MES3_255C_DM_CN = "MES3-255C-DM-CN";


        /// <summary>
        /// 低位システム名称の最大文字数
        /// </summary>
        public const int LOW_SYSTEM_NAME_MAX_LENGTH = 30;


        /// <summary>
        /// パスの最大文字数
        /// </summary>
        public const int PATH_MAX_LENGTH = 200;


        /// <summary>
        /// プレフィックスの最大文字数
        /// </summary>
        public const int PREFIX_MAX_LENGTH = 20;


        /// <summary>
        /// 読込日時書式の最大文字数
        /// </summary>
        public const int FORMAT_MAX_LENGTH = 32;


        /// <summary>
        /// ファイル名の最大文字数
        /// </summary>
        public const int FILENAME_MAX_LENGTH = 1024;

        #endregion


        #region 変数

        /// <summary>
        /// low_system_idのバックフィールド
        /// </summary>
        private int _lowSystemId;


        /// <summary>
        /// low_system_nameのバックフィールド
        /// </summary>
        private string _lowSystemName;


        /// <summary>
        /// low_system_typeのバックフィールド
        /// </summary>
        private LowSystem _lowSystemType;



        /// <summary>
        /// 取得元のバックフィールド
        /// </summary>
        private ConstDBData.Acquisition _acquisition = ConstDBData.Acquisition.HTTP;


        /// <summary>
        /// Hostのバックフィールド
        /// </summary>
        private string _hostIPAddress;


        /// <summary>
        /// path_collectionのバックフィールド
        /// </summary>
        private string _collectFolderPath;


        /// <summary>
        /// path_demandのバックフィールド
        /// </summary>
        private string _demandFolderPath;


        /// <summary>
        /// path_edgecrossのバックフィールド
        /// </summary>
        private string _edgecrossFolderPath;


        /// <summary>
        /// modelのバックフィールド
        /// </summary>
        private string _modelName = "MES3-255B";


        /// <summary>
        /// monitoringのバックフィールド
        /// </summary>
        private ConstDBData.Monitoring _demandMonitoring = ConstDBData.Monitoring.NO;



        /// <summary>
        /// encodingのバックフィールド
        /// </summary>
        private string _encoding = Constant.ENCODING_MS932;


        /// <summary>
        /// collection_pointのバックフィールド
        /// </summary>
        private ConstDBData.CollectionPoint _collectionPoint = ConstDBData.CollectionPoint.YES;


        /// <summary>
        /// collection_demandのバックフィールド
        /// </summary>
        private ConstDBData.CollectionDemand _collectionDemand = ConstDBData.CollectionDemand.NO;


        /// <summary>
        /// prefixのバックフィールド
        /// </summary>
        private string _filePrefix;


        /// <summary>
        /// formatのバックフィールド
        /// </summary>
        private string _dateFormat;


        /// <summary>
        /// 読込日時書式のバックフィールド
        /// </summary>
        private string _readFileDateFormat;


        /// <summary>
        /// integrationのバックフィールド
        /// </summary>
        private ConstDBData.Integration _integration = ConstDBData.Integration.INDICATED;


        /// <summary>
        /// ポイント登録ファイルの予測登録状態のバックフィールド
        /// </summary>
        private bool _isDemandRegDataFile = true;


        /// <summary>
        /// demand_point_timeのバックフィールド
        /// </summary>
        private int _demandTimeForRegistDB;


        /// <summary>
        /// path_point_ecoserverのバックフィールド
        /// </summary>
        private string _pointDataFilePath;


        /// <summary>
        /// path_point_demandのバックフィールド
        /// </summary>
        private string _pointDataFilePathDemand;


        /// <summary>
        /// path_point_edgecrossのバックフィールド
        /// </summary>
        private string _pointDataFilePathEdgecross;

        /// <summary>
        /// Starts true, so the Edgecross point file path follows the folder and prefix
        /// automatically. The public PointDataFilePathEdgecross setter clears it on any real
        /// change. From then on SetDefaultPointFilePathIfNeedEdgecross leaves the path alone for
        /// the rest of this instance's life, because nothing here sets the flag back to true.
        /// </summary>
        private bool _isDefaultPointDataFilePathEdgecross = true;

        /// <summary>
        /// low_system_tableのバックフィールド
        /// </summary>
        private DataTable _lowSystemDataTable;


        /// <summary>
        /// ポイントファイル取得用のWEBクライアント
        /// </summary>
        private WebClient _webClientForPointData;


        /// <summary>
        /// 上記WEBクライアントのタイムアウト確認用タイマーオブジェクト
        /// </summary>
        private System.Timers.Timer _webTimer;


        /// <summary>
        /// 取得元がHTTPの場合のコピーポイント対象
        /// </summary>
        private Queue<PointFileType> _copyTargetType = new Queue<PointFileType>();


        /// <summary>
        /// タイムアウトが発生したか否かのフラグ
        /// </summary>
        private bool _isHTTPTimeout;
        #endregion

        #region 定数変数
        /// <summary>
        /// HTTP通信のタイムアウト定数
        /// </summary>
        private const double HTTP_TIMEOUT = 30000d;


        /// <summary>
        /// Static, and built once when the type is initialized, from
        /// SystemSettings.Instance.DataRootPath. The trailing backslash lets the work file names
        /// below be appended directly. CleanWorkFile deletes this whole folder, so every instance
        /// shares one set of work files.
        /// </summary>
        private static string _temporaryDirectryPath = SystemSettings.Instance.DataRootPath + "\\Temporary\\PointDataFiles\\";


        /// <summary>
        /// ZOOM値データを格納するディレクトリのパスの定数
        /// </summary>
        private const string DATA_FILE_ZOOM_SUB_DIRECTRY = "/LogFiles/ZoomLog/";


        /// <summary>
        /// 需要予測値データを格納するディレクトリのパスの定数
        /// </summary>
        private const string DATA_FILE_DM_SUB_DIRECTRY = "/LogFiles/DmDayLog/";


        /// <summary>
        /// ZOOM値データの取得先ディレクトリに作成される日付ディレクトリの書式日付の定数
        /// </summary>
        private const string MINUTE_DATA_FILE_SUB_DIRECTRY_NAME_DATETIME_FORMAT = "yyMMdd";


        /// <summary>
        /// ZOOM値データファイル名の書式日付の定数
        /// </summary>
        private const string MINUTE_DATA_FILE_NAME_DATETIME_FORMAT = "yyMMddHH";


        /// <summary>
        /// 需要予測値データファイル名の書式日付の定数
        /// </summary>
        private const string DM_DATA_FILE_NAME_DATETIME_FORMAT = "yyMMdd";
        #endregion

        /// <summary>
        /// Callback shape used by both the HTTP download chain and the local copy methods. Result 0
        /// means every requested file was staged, -1 means a failure with a message for the user,
        /// and 1 means the HTTP download was cancelled by something other than the timeout.
        /// </summary>
        public delegate void CompleteGetDataFile(int result, string message);


        /// <summary>
        /// 低位システムのtypeに対するenum
        /// </summary>
        public enum LowSystem
        {
            /// <summary>
            /// EcoServerのenum値
            /// </summary>
            ECOSERVER,

            /// <summary>
            /// Edgecrossのenum値
            /// </summary>
            EDGECROSS
        }


        #region プロパティ

        /// <summary>
        /// ID
        /// </summary>
        public int LowSystemID
        {
            get { return _lowSystemId; }
            set
            {
                // Like every setter with a backing field in this class, it compares before
                // assigning, so NotifyPropertyChanged fires only on a real change. This guard also
                // keeps cascades such as ModelName to DemandMonitoring to CollectionDemandDataMode
                // from notifying again when the values are already equal.
                if (_lowSystemId != value)
                {
                    _lowSystemId = value;
                    // The property name is passed as a plain string literal, so renaming the
                    // property means changing this text as well.
                    this.NotifyPropertyChanged("LowSystemID");
                }
            }
        }


        /// <summary>
        /// 低位システム名称
        /// </summary>
        public string LowSystemName
        {
            get { return _lowSystemName; }
            set
            {
                // Neither emptiness nor length is checked on assignment; CheckInsertDB and
                // CheckUpdateDB are where the 1 to 30 character rule is applied.
                if (_lowSystemName != value)
                {
                    _lowSystemName = value;
                    this.NotifyPropertyChanged("LowSystemName");
                }
            }
        }


        /// <summary>
        /// 種別ID
        /// </summary>
        public LowSystem LowSystemType
        {
            get { return _lowSystemType; }
            set
            {
                if (_lowSystemType != value)
                {
                    // The new type is stored before FileEncode is cleared below, because the
                    // FileEncode setter switches on LowSystemType to pick the replacement. For
                    // ECOSERVER that replacement also reapplies the model's monitoring and demand
                    // defaults; for EDGECROSS it is ENCODING_SHIFT_JIS.
                    _lowSystemType = value;
                    this.NotifyPropertyChanged("LowSystemType");

                    // 低位システム種別をEco Server Ⅲから変更したとき、もしくはEdgecrossから変更したとき、
                    // それぞれ定義ファイル保存先エンコードが正しい値をUIに表示できるようにnullクリア
                    this.FileEncode = null;
                }
            }
        }


        /// <summary>
        /// 取得先
        /// </summary>
        public ConstDBData.Acquisition Acquisition
        {
            get { return _acquisition; }
            set
            {
                // HTTP is the initial value. CheckWrongEntryEcoServer and SetEcoserverPathParam
                // branch on this value: HTTP keeps only the host, and FOLDER keeps only the folder
                // and point file paths.
                if (_acquisition != value)
                {
                    _acquisition = value;
                    this.NotifyPropertyChanged("Acquisition");
                }
            }
        }


        /// <summary>
        /// 取得先IPアドレス
        /// </summary>
        public string HostIPAdress
        {
            get { return _hostIPAddress; }
            set
            {
                // Inserted as the host part of both HTTP point file URLs and written into the HTTP
                // error log entries. Validation only rejects null or empty, and only when
                // acquisition is HTTP.
                if (_hostIPAddress != value)
                {
                    _hostIPAddress = value;
                    this.NotifyPropertyChanged("HostIPAdress");
                }
            }
        }


        /// <summary>
        /// ZOOM値データ保存場所の起点
        /// </summary>
        public string CollectFolderPath
        {
            get { return _collectFolderPath; }
            set
            {
                // Written to path_collection only when acquisition is FOLDER and point collection
                // is YES. Validation then requires 1 to PATH_MAX_LENGTH (200) characters.
                if (_collectFolderPath != value)
                {
                    _collectFolderPath = value;
                    this.NotifyPropertyChanged("CollectFolderPath");
                }
            }
        }


        /// <summary>
        /// 未来値データ保存場所の起点
        /// </summary>
        public string DemandFolderPath
        {
            get { return _demandFolderPath; }
            set
            {
                // Written to path_demand only when acquisition is FOLDER and both DemandMonitoring
                // and CollectionDemandDataMode are YES. In every other case the column gets null.
                if (_demandFolderPath != value)
                {
                    _demandFolderPath = value;
                    this.NotifyPropertyChanged("DemandFolderPath");
                }
            }
        }


        /// <summary>
        /// Edgecrossデータ保存場所
        /// </summary>
        public string EdgecrossFolderPath
        {
            get { return _edgecrossFolderPath; }
            set
            {
                if (_edgecrossFolderPath != value)
                {
                    _edgecrossFolderPath = value;
                    this.NotifyPropertyChanged("EdgecrossFolderPath");
                    // Changing the folder may rebuild the default Edgecross point file path.
                    // FilePrefix triggers the same step, so the folder and prefix can be set in
                    // either order, and the path appears once both are non-blank.
                    SetDefaultPointFilePathIfNeedEdgecross();
                }
            }
        }

        /// <summary>
        /// Builds the Edgecross point file path as folder\DATATYPE\prefix_DATATYPE.csv while the
        /// path is still the automatic default and both parts are non-blank. For example, folder
        /// C:\Data with prefix ABC gives C:\Data\DATATYPE\ABC_DATATYPE.csv; C:\Data\ gives the same
        /// path, because the trailing backslash test avoids a doubled separator. The method writes
        /// the backing field rather than the property, so the default flag stays set.
        /// </summary>
        private void SetDefaultPointFilePathIfNeedEdgecross()
        {
            // Once the path has been set from outside, later folder or prefix changes no longer
            // overwrite it.
            if (!_isDefaultPointDataFilePathEdgecross) return;
            // A blank prefix or folder leaves the previous path untouched instead of building a
            // partial name such as \DATATYPE\_DATATYPE.csv.
            if(string.IsNullOrWhiteSpace(_filePrefix)) return;
            if(string.IsNullOrWhiteSpace(_edgecrossFolderPath)) return;
            var edgecrossDatatypeFilePath =
                _edgecrossFolderPath.EndsWith("\\")
                ? string.Format("{0}DATATYPE\\{1}_DATATYPE.csv", _edgecrossFolderPath, _filePrefix)
                : string.Format("{0}\\DATATYPE\\{1}_DATATYPE.csv", _edgecrossFolderPath, _filePrefix);
            // No notification is raised when the rebuilt path equals the current one.
            if(_pointDataFilePathEdgecross == edgecrossDatatypeFilePath) return;
            _pointDataFilePathEdgecross = edgecrossDatatypeFilePath;
            this.NotifyPropertyChanged("PointDataFilePathEdgecross");
        }

        /// <summary>
        /// モデルコード
        /// </summary>
        public string ModelName
        {
            get { return _modelName; }
            set
            {
                if (_modelName != value)
                {
                    // The value is stored before the lookup so that the fallback below can
                    // overwrite it. ChangeMonitoringDemandAndEncode then sets DemandMonitoring,
                    // FileEncode and CollectionDemandDataMode from the code, so any change of
                    // model discards earlier choices for those three.
                    _modelName = value;
                    // モデル指定を基に適応可能なオプションを検索し、共通変数へ代入。
                    // MES3の指定があるものと、ないものは変更
                    if (!ChangeMonitoringDemandAndEncode(_modelName))
                    {
                        // An unrecognized code, including null or an empty string, is replaced by
                        // MES3-255B after the default options have already been applied. The field
                        // therefore only ever holds one of the eight constants; setting XYZ, for
                        // example, leaves ModelName as MES3-255B with monitoring NO.
                        _modelName = MODEL_MES3_255B;
                    }

                    // The notification is raised after any replacement, so bound views show the
                    // code that was actually kept.
                    this.NotifyPropertyChanged("ModelName");
                }
            }
        }

        /// <summary>
        /// モデル名からオプションを検索、共通変数に代入
        /// </summary>
        /// <param name="ModelName"></param>
        /// <returns></returns>
        private bool ChangeMonitoringDemandAndEncode(string ModelName)
        {
            // Maps each of the eight model codes to its options. Codes containing _DM get
            // monitoring YES and demand collection YES; the others get NO for both. The _EN codes
            // use ENCODING_8859_1, the _CN codes use ENCODING_EUC_CN, and the rest use
            // ENCODING_MS932. Every assignment goes through a property setter, so each one raises
            // its own notification.
            switch (ModelName)
            {
                // monitoring YESは、DMアプリ使用契約を必要とするので、注意
                case MODEL_MES3_255B:
                    // DemandMonitoring is assigned before CollectionDemandDataMode because setting
                    // monitoring to NO also forces demand collection to NO. The explicit
                    // assignment that follows makes the final value the same either way.
                    this.DemandMonitoring = ConstDBData.Monitoring.NO;
                    this.FileEncode = Constant.ENCODING_MS932;
                    this.CollectionDemandDataMode = ConstDBData.CollectionDemand.NO;
                    break;
                case MODEL_MES3_255B_DM:
                    this.DemandMonitoring = ConstDBData.Monitoring.YES;
                    this.FileEncode = Constant.ENCODING_MS932;
                    this.CollectionDemandDataMode = ConstDBData.CollectionDemand.YES; // 予測値有りなので、固定
                    break;
                case MODEL_MES3_255C:
                    this.DemandMonitoring = ConstDBData.Monitoring.NO;
                    this.FileEncode = Constant.ENCODING_MS932;
                    this.CollectionDemandDataMode = ConstDBData.CollectionDemand.NO;
                    break;
                case MODEL_MES3_255C_DM:
                    this.DemandMonitoring = ConstDBData.Monitoring.YES;
                    this.FileEncode = Constant.ENCODING_MS932;
                    this.CollectionDemandDataMode = ConstDBData.CollectionDemand.YES; // 予測値有りなので、固定
                    break;
                case MODEL_MES3_255C_EN:
                    this.DemandMonitoring = ConstDBData.Monitoring.NO;
                    this.FileEncode = Constant.ENCODING_8859_1;
                    this.CollectionDemandDataMode = ConstDBData.CollectionDemand.NO;
                    break;
                case MODEL_MES3_255C_DM_EN:
                    this.DemandMonitoring = ConstDBData.Monitoring.YES;
                    this.FileEncode = Constant.ENCODING_8859_1;
                    this.CollectionDemandDataMode = ConstDBData.CollectionDemand.YES; // 予測値有りなので、固定
                    break;
                case MODEL_MES3_255C_CN:
                    this.DemandMonitoring = ConstDBData.Monitoring.NO;
                    this.FileEncode = Constant.ENCODING_EUC_CN;
                    this.CollectionDemandDataMode = ConstDBData.CollectionDemand.NO;
                    break;
                case MODEL_MES3_255C_DM_CN:
                    this.DemandMonitoring = ConstDBData.Monitoring.YES;
                    this.FileEncode = Constant.ENCODING_EUC_CN;
                    this.CollectionDemandDataMode = ConstDBData.CollectionDemand.YES; // 予測値有りなので、固定
                    break;
                // モデル名が上記以外の場合なので、アプローチは注意する必要あり
                default:
                    // An unknown code still receives the plain defaults before false is returned,
                    // so the three options are consistent even when the code is rejected.
                    this.DemandMonitoring = ConstDBData.Monitoring.NO;
                    this.FileEncode = Constant.ENCODING_MS932;
                    this.CollectionDemandDataMode = ConstDBData.CollectionDemand.NO;
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 予測監視
        /// </summary>
        public ConstDBData.Monitoring DemandMonitoring
        {
            get { return _demandMonitoring; }
            set
            {
                if (_demandMonitoring != value)
                {
                    _demandMonitoring = value;
                    this.NotifyPropertyChanged("DemandMonitoring");

                    // Turning monitoring off forces demand collection off too. Turning monitoring
                    // back on does not restore demand collection; that has to be set again.
                    if (value == ConstDBData.Monitoring.NO)
                    {
                        this.CollectionDemandDataMode = ConstDBData.CollectionDemand.NO;
                    }
                }
            }
        }


        /// <summary>
        /// 定義ファイル保存先エンコード
        /// </summary>
        public string FileEncode
        {
            get { return _encoding; }
            set
            {
                if (_encoding != value)
                {
                    // Null or empty is never stored; it is treated as a request to restore the
                    // default for the current type. For ECOSERVER, ChangeMonitoringDemandAndEncode
                    // re-enters this setter with the model's encoding and also resets monitoring
                    // and demand collection. For EDGECROSS the setter re-enters with
                    // ENCODING_SHIFT_JIS. The inner call stores the value and notifies, and the
                    // outer call then notifies once more.
                    if (string.IsNullOrEmpty(value))
                    {
                        // Null時の挙動を細かく指定
                        switch (this.LowSystemType)
                        {
                            case LowSystem.ECOSERVER:
                                // EcoServer Ⅲの場合nullが格納されることだけを想定して処理
                                // 低位システム種別を変更したとき、低位システム作成のときの処理
                                ChangeMonitoringDemandAndEncode(this.ModelName);
                                break;
                            case LowSystem.EDGECROSS:
                                // エッジクロスの場合はほとんど使われないと思われるが、一応用意
                                this.FileEncode = Constant.ENCODING_SHIFT_JIS;
                                break;
                        }
                    }
                    else
                    {
                        // A non-empty value is stored exactly as given; it is not checked against
                        // the Constant encoding names.
                        _encoding = value;
                    }
                    this.NotifyPropertyChanged("FileEncode");
                }
            }
        }


        /// <summary>
        /// 実績データ取得
        /// </summary>
        public ConstDBData.CollectionPoint CollectionPointDataMode
        {
            get { return _collectionPoint; }
            set
            {
                // YES is the initial value. With FOLDER acquisition it decides whether the
                // collection folder and the ZOOM point file are validated, stored and copied. With
                // HTTP it decides whether the ZOOM point file is queued for download.
                if (_collectionPoint != value)
                {
                    _collectionPoint = value;
                    this.NotifyPropertyChanged("CollectionPointDataMode");
                }
            }
        }


        /// <summary>
        /// 未来値取得
        /// </summary>
        public ConstDBData.CollectionDemand CollectionDemandDataMode
        {
            get { return _collectionDemand; }
            set
            {
                // Besides being forced by the model code and by DemandMonitoring, this value gates
                // the demand folder, the demand point file and the demand download. Checks and
                // storage of those also need DemandMonitoring YES; copying and downloading also
                // need IsUseDemandPointFile.
                if (_collectionDemand != value)
                {
                    _collectionDemand = value;
                    this.NotifyPropertyChanged("CollectionDemandDataMode");
                }
            }
        }


        /// <summary>
        /// プレフィックス
        /// </summary>
        public string FilePrefix
        {
            get { return _filePrefix; }
            set
            {
                if (_filePrefix != value)
                {
                    _filePrefix = value;
                    this.NotifyPropertyChanged("FilePrefix");
                    // The prefix is also part of the default Edgecross point file name. Validation
                    // limits it to PREFIX_MAX_LENGTH (20) characters.
                    SetDefaultPointFilePathIfNeedEdgecross();
                }
            }
        }


        /// <summary>
        /// ファイル名書式
        /// </summary>
        public string DateFormat
        {
            get { return _dateFormat; }
            set
            {
                if (_dateFormat != value)
                {
                    // Written to the format column only for Edgecross systems; EcoServerⅢ rows get
                    // null there.
                    _dateFormat = value;
                    this.NotifyPropertyChanged("DateFormat");
                }
            }
        }


        /// <summary>
        /// 読込日時書式
        /// </summary>
        public string ReadFileDateFormat
        {
            get { return _readFileDateFormat; }
            set
            {
                if (_readFileDateFormat != value)
                {
                    _readFileDateFormat = value;
                    this.NotifyPropertyChanged("ReadFileDateFormat");
                }
            }
        }


        /// <summary>
        /// 連携元フォルダ指定
        /// </summary>
        public ConstDBData.Integration IntegrationType
        {
            get { return _integration; }
            set
            {
                if (_integration != value)
                {
                    // INDICATED is the initial value. It is written as its int value to
                    // integration_type, and only for Edgecross systems.
                    _integration = value;
                    this.NotifyPropertyChanged("IntegrationType");
                }
            }
        }


        /// <summary>
        /// ポイント登録ファイルの予測登録状態
        /// </summary>
        public bool IsDemandRegDataFile
        {
            get { return _isDemandRegDataFile; }
            set
            {
                if (_isDemandRegDataFile != value)
                {
                    // Starts true. When false, the demand point file path is neither validated nor
                    // stored, and IsUseDemandPointFile returns false, so no demand file is copied
                    // or downloaded.
                    _isDemandRegDataFile = value;
                    this.NotifyPropertyChanged("IsDemandRegDataFile");
                }
            }
        }


        /// <summary>
        /// 需要予測値の実績登録時間
        /// </summary>
        public int DemandTimeForRegistDB
        {
            get { return _demandTimeForRegistDB; }
            set
            {
                if (_demandTimeForRegistDB != value)
                {
                    // Written to demand_point_time only for EcoServerⅢ systems; Edgecross rows get
                    // null in that column.
                    _demandTimeForRegistDB = value;
                    this.NotifyPropertyChanged("DemandTimeForRegistDB");
                }
            }
        }


        /// <summary>
        /// Eco Server Ⅲ用のポイント定義ファイルのパス
        /// </summary>
        public string PointDataFilePath
        {
            get { return _pointDataFilePath; }
            set
            {
                if (_pointDataFilePath != value)
                {
                    // The source of the ZOOM point definition file for FOLDER acquisition.
                    // CopyTemporaryCsvFileFromExplorer copies it to PointDataImportWorkFilePath.
                    _pointDataFilePath = value;
                    this.NotifyPropertyChanged("PointDataFilePath");
                }
            }
        }


        /// <summary>
        /// Eco Server Ⅲ用のポイント定義ファイルのパス（予測値用）
        /// </summary>
        public string PointDataFilePathDemand
        {
            get { return _pointDataFilePathDemand; }
            set
            {
                if (_pointDataFilePathDemand != value)
                {
                    // The source of the demand point definition file. It is copied to
                    // PointDataImportWorkFilePathDemand only when demand collection is YES and
                    // IsUseDemandPointFile holds.
                    _pointDataFilePathDemand = value;
                    this.NotifyPropertyChanged("PointDataFilePathDemand");
                }
            }
        }


        /// <summary>
        /// Edgecross用のポイント定義ファイルのパス(画面表示用)
        /// </summary>
        public string PointDataFilePathEdgecross
        {
            get { return _pointDataFilePathEdgecross; }
            set
            {
                if (_pointDataFilePathEdgecross != value)
                {
                    _pointDataFilePathEdgecross = value;
                    // Any real change made through this setter ends automatic derivation,
                    // including a value loaded from the database in
                    // SelectAndWhereDBLowSystemProperties.
                    _isDefaultPointDataFilePathEdgecross = false;
                    this.NotifyPropertyChanged("PointDataFilePathEdgecross");
                }
            }
        }


        /// <summary>
        /// 低位システム情報のデータテーブル
        /// </summary>
        public DataTable LowSystemDataTable
        {
            get { return _lowSystemDataTable; }
            set
            {
                // Comparison is by reference, so assigning the same table instance again raises no
                // notification, even if its rows changed.
                if (_lowSystemDataTable != value)
                {
                    _lowSystemDataTable = value;
                    this.NotifyPropertyChanged("LowSystemDataTable");
                }
            }
        }
        #endregion


        /// <summary>
        /// 低位システム情報のデータテーブルを設定
        /// </summary>
        public async Task<bool> LoadLowSystemDataTableFromDB()
        {
            bool resultFlag = false;
            // Clearing the table first notifies bindings, so they show no rows while the query
            // runs and stay empty if it fails.
            this.LowSystemDataTable = null;

            // The query runs on a thread-pool thread and the property is assigned there, so the
            // change notification is raised from that thread. resultFlag is captured by the lambda
            // and read only after the await completes.
            await Task.Run(() =>
            {
                // Rows come back ordered by low_system_id. Throughout this class, a null result
                // from ExecuteQuery is treated as a database read failure.
                this.LowSystemDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id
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
                                                ORDER BY low_system_id");
                if (this.LowSystemDataTable == null)
                {
                    resultFlag = false;
                }
                else
                {
                    resultFlag = true;
                }
            });

            return resultFlag;
        }


        /// <summary>
        /// 挿入用DBデータの正常性とファイルの存在の確認
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <returns></returns>
        // CA2208修正で、引数を追加し、呼出メソッドを修正
        public bool CheckInsertDB(out string message, int checkType)
        {
            // Validation runs in a fixed order and stops at the first failure, leaving its text in
            // message: capacity, ID range, duplicate ID, name, then the checks for the type.
            // CheckMaxRecord returns -1 for a read failure and 1 when the table is already full.
            int res = CheckMaxRecord();

            if (res == -1)
            {
                message = Constant.SETTING_MSG_ERROR_DB_READ;
                return false;
            }
            else if (res == 1)
            {
                message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_MAX_LOWSYSTEM, (object)SystemSettings.Instance.ServerLimit);
                return false;
            }

            // The ID must lie in 1 to ServerLimit inclusive. With a limit of 10, IDs 0 and 11 are
            // rejected and 10 is accepted.
            if (this.LowSystemID < 1 || SystemSettings.Instance.ServerLimit < this.LowSystemID)
            {
                message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_ID;
                return false;
            }
            // 低位システムIDの重複チェック
            DataTable dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT COUNT(*)
                                                      FROM   system_info
                                                      WHERE  low_system_id = ?", this.LowSystemID);
            // SQLException
            if (dt == null)
            {
                message = Constant.SETTING_MSG_ERROR_DB_READ;
                return false;
            }
            else if (int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                // COUNT(*) returns a single row, so any count above zero means the ID is already
                // taken.
                message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_ID_DUPLICATE;
                return false;
            }
            // The name must be 1 to LOW_SYSTEM_NAME_MAX_LENGTH (30) characters, counted as UTF-16
            // code units by string.Length.
            if (string.IsNullOrEmpty(this.LowSystemName))
            {
                message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_NAME_NULL;
                return false;
            }
            else if (this.LowSystemName.Length > LOW_SYSTEM_NAME_MAX_LENGTH)
            {
                message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_NAME_MAX, (object)LOW_SYSTEM_NAME_MAX_LENGTH);
                return false;
            }

            // checkType is passed through unchanged. A value of 1 only caps point file path
            // lengths; any other value also requires the point files to be given and to exist on
            // disk.
            switch (this.LowSystemType)
            {
                case LowSystem.ECOSERVER:
                    if (!CheckWrongEntryEcoServer(out message, checkType))
                    {
                        return false;
                    }
                    break;
                case LowSystem.EDGECROSS:
                    if (!CheckWrongEntryEdgeCross(out message, checkType))
                    {
                        return false;
                    }
                    break;
                // Reached only for a LowSystemType outside the two declared values, such as an
                // integer cast to the enum.
                default:
                    message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_TYPE_NORMALIT;
                    return false;
            }
            // message is null only when every check has passed.
            message = null;
            return true;
        }


        /// <summary>
        /// 更新用DBデータの正常性とファイルの存在確認
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <returns></returns>
        // CA2208修正で、引数を追加し、呼出メソッドを修正
        public bool CheckUpdateDB(out string message, int checkType)
        {
            // Unlike CheckInsertDB, this skips the capacity, ID range and duplicate checks,
            // because the update targets an existing row by LowSystemID. Only the name checks and
            // the checks for the type run.
            if (string.IsNullOrEmpty(this.LowSystemName))
            {
                message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_NAME_NULL;
                return false;
            }
            else if (this.LowSystemName.Length > LOW_SYSTEM_NAME_MAX_LENGTH)
            {
                message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_NAME_MAX, (object)LOW_SYSTEM_NAME_MAX_LENGTH);
                return false;
            }

            switch (this.LowSystemType)
            {
                case LowSystem.ECOSERVER:
                    if (!CheckWrongEntryEcoServer(out message, checkType))
                    {
                        return false;
                    }
                    break;
                case LowSystem.EDGECROSS:
                    if (!CheckWrongEntryEdgeCross(out message, checkType))
                    {
                        return false;
                    }
                    break;
            }
            message = null;
            return true;
        }


        /// <summary>
        /// Eco Server Ⅲ用入力値の正常性
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <returns></returns>
        // CA2208修正で、引数を追加し、呼出メソッドを修正
        private bool CheckWrongEntryEcoServer(out string message, int checkType)
        {
            if (string.IsNullOrEmpty(this.ModelName))
            {
                message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_MODEL_NULL;
                return false;
            }

            // For HTTP only the host is required; folder and file paths are not examined, because
            // SetEcoserverPathParam stores null for them. For FOLDER the host is not checked.
            if (this.Acquisition == ConstDBData.Acquisition.HTTP)
            {
                if (string.IsNullOrEmpty(this.HostIPAdress))
                {
                    message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_HOST_NULL;
                    return false;
                }
            }
            else if (this.Acquisition == ConstDBData.Acquisition.FOLDER)
            {
                // The collection folder and the ZOOM point file are checked only when point
                // collection is on.
                if (this.CollectionPointDataMode == ConstDBData.CollectionPoint.YES)
                {
                    // The folder path must be 1 to PATH_MAX_LENGTH (200) characters.
                    if (string.IsNullOrEmpty(this.CollectFolderPath))
                    {
                        message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_PATH_NULL;
                        return false;
                    }
                    else if (this.CollectFolderPath.Length > PATH_MAX_LENGTH)
                    {
                        message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_PATH_MAX, (object)PATH_MAX_LENGTH);
                        return false;
                    }

                    // CA2208修正で分岐を追加
                    if (checkType == 1)
                    {
                        // With checkType 1 the point file may be null or empty and is not looked
                        // up on disk. Only its length is capped, at FILENAME_MAX_LENGTH (1024).
                        if (this.PointDataFilePath != null && this.PointDataFilePath.Length > FILENAME_MAX_LENGTH)
                        {
                            message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_FILEPATH_MAX, (object)FILENAME_MAX_LENGTH);
                            return false;
                        }
                    }
                    else
                    {
                        // For any other checkType the file is required, may be at most 1024
                        // characters, and must exist. CheckCsvFileExistence also writes a log
                        // entry for a missing file.
                        if (string.IsNullOrEmpty(this.PointDataFilePath))
                        {
                            message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_ERR_POINTREGCSV;
                            return false;
                        }
                        else if (this.PointDataFilePath.Length > FILENAME_MAX_LENGTH)
                        {
                            message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_FILEPATH_MAX, (object)FILENAME_MAX_LENGTH);
                            return false;
                        }

                        if (!CheckCsvFileExistence(this.PointDataFilePath, out message))
                        {
                            return false;
                        }
                    }
                }

                // Demand paths are checked only when monitoring and demand collection are both
                // YES. That is the same condition under which SetEcoserverPathParam stores them.
                if (this.DemandMonitoring == ConstDBData.Monitoring.YES && this.CollectionDemandDataMode == ConstDBData.CollectionDemand.YES)
                {
                    // The demand folder is required whenever this branch runs, even when
                    // IsDemandRegDataFile is false.
                    if (string.IsNullOrEmpty(this.DemandFolderPath))
                    {
                        message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_PATH_NULL;
                        return false;
                    }
                    else if (this.DemandFolderPath.Length > PATH_MAX_LENGTH)
                    {
                        message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_PATH_MAX, (object)PATH_MAX_LENGTH);
                        return false;
                    }

                    // The demand point file is skipped entirely when IsDemandRegDataFile is false.
                    // Otherwise the same checkType rules apply as for the ZOOM point file, with a
                    // demand-specific message when the file is missing.
                    if (this.IsDemandRegDataFile)
                    {
                        // CA2208修正で分岐を追加（予測値用のファイルパスはpath_point_demandに格納）
                        if (checkType == 1)
                        {
                            if (this.PointDataFilePathDemand != null && this.PointDataFilePathDemand.Length > FILENAME_MAX_LENGTH)
                            {
                                message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_FILEPATH_MAX, (object)FILENAME_MAX_LENGTH);
                                return false;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(this.PointDataFilePathDemand))
                            {
                                message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_ERR_POINTREGCSV_DEMAND;
                                return false;
                            }
                            else if (this.PointDataFilePathDemand.Length > FILENAME_MAX_LENGTH)
                            {
                                message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_FILEPATH_MAX, (object)FILENAME_MAX_LENGTH);
                                return false;
                            }

                            if (!CheckCsvFileExistence(this.PointDataFilePathDemand, out message))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            message = null;
            return true;
        }


        /// <summary>
        /// Edgecross用入力値の正常性
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <returns></returns>
        // CA2208修正で、引数を追加し、呼出メソッドを修正
        private bool CheckWrongEntryEdgeCross(out string message, int checkType)
        {
            // Edgecross checks run in the order encoding, folder, prefix, point file, and stop at
            // the first failure. Acquisition, model and host are not examined for this type.
            if (string.IsNullOrEmpty(this.FileEncode))
            {
                message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_ENCODING_NULL;
                return false;
            }

            // The Edgecross folder must be 1 to 200 characters.
            if (string.IsNullOrEmpty(this.EdgecrossFolderPath))
            {
                message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_PATH_NULL;
                return false;
            }
            else if (this.EdgecrossFolderPath.Length > PATH_MAX_LENGTH)
            {
                message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_PATH_MAX, (object)PATH_MAX_LENGTH);
                return false;
            }

            // The prefix must be 1 to PREFIX_MAX_LENGTH (20) characters. It also forms part of the
            // default point file name.
            if (string.IsNullOrEmpty(this.FilePrefix))
            {
                message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_PREFIX_NULL;
                return false;
            }
            else if (this.FilePrefix.Length > PREFIX_MAX_LENGTH)
            {
                message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_PREFIX_MAX, (object)PREFIX_MAX_LENGTH);
                return false;
            }

            // CA2208修正で分岐を追加
            if (checkType == 1)
            {
                // checkType 1 allows the point file path to be absent and caps only its length, at
                // 1024 characters.
                if (this.PointDataFilePathEdgecross != null && this.PointDataFilePathEdgecross.Length > FILENAME_MAX_LENGTH)
                {
                    message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_FILEPATH_MAX, (object)FILENAME_MAX_LENGTH);
                    return false;
                }
            }
            else
            {
                // Any other checkType needs a non-empty path of at most 1024 characters that names
                // an existing file.
                if (string.IsNullOrEmpty(this.PointDataFilePathEdgecross))
                {
                    message = Constant.SETTING_LOWSYSTEM_MSG_INPUT_ERR_POINTREGCSV;
                    return false;
                }
                else if (this.PointDataFilePathEdgecross.Length > FILENAME_MAX_LENGTH)
                {
                    message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_INPUT_FILEPATH_MAX, (object)FILENAME_MAX_LENGTH);
                    return false;
                }

                if (!CheckCsvFileExistence(this.PointDataFilePathEdgecross, out message))
                {
                    return false;
                }
            }
            message = null;
            return true;
        }


        /// <summary>
        /// 新規登録ポイントのポイントIDリストを配列で作成
        /// </summary>
        public static int[] CreatePointIdArray(int lowSystemId)
        {
            // 低位システム情報の内、新規登録ポイントのポイントIDのリスト
            DataTable dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id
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
                                                    ORDER BY point_id", lowSystemId);
            // Returns null when the query fails, and an empty array when the system has no points.
            if (dt == null)
            {
                return null;
            }

            // One slot per row, filled in point_id order because of the ORDER BY. For example,
            // stored point IDs 3, 1 and 2 give [1, 2, 3].
            int[] intArray = new int[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Convert.ToInt32 accepts whichever numeric type the provider returns for the
                // column, such as long.
                intArray[i] = System.Convert.ToInt32((dt.Rows[i])["point_id"]);
            }
            return intArray;
        }


        /// <summary>
        /// 低位システムの新規登録用IDを作成する
        /// </summary>
        public static int CreateNewLowSystemID()
        {
            // Reads all rows ordered by ID to find the lowest unused ID, starting from 1.
            DataTable lowSystemDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id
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
                                                ORDER BY low_system_id");
            if (lowSystemDataTable == null)
            {
                // -1 tells the caller that the database read failed.
                return -1;
            }

            // テーブルに登録されている低位システムの個数が低位システムIDの最大値と比較して連続しているかどうかを確認
            int rownum = 0;
            // Walks the sorted IDs while row index + 1 equals the ID; the first mismatch marks a
            // gap. For IDs 1, 2, 4 the walk stops at index 2 and returns 3. For IDs 1, 2, 3 it
            // runs off the end and returns 4. For IDs starting at 2 it returns 1, and an empty
            // table also returns 1. The result is not compared with ServerLimit here.
            while (rownum < lowSystemDataTable.Rows.Count)
            {
                // int.Parse works on the text form, so it handles whichever integer type the
                // column comes back as.
                int defaultid = int.Parse(lowSystemDataTable.Rows[rownum]["low_system_id"].ToString());
                if (rownum + 1 != defaultid)
                {
                    break;
                }
                rownum++;
            }
            return rownum + 1;
        }


        /// <summary>
        /// 最大登録数のチェック
        /// </summary>
        public static int CheckMaxRecord()
        {
            // Counts every row, regardless of system type.
            DataTable dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT COUNT(*)
                                                   FROM   system_info");
            if (dt == null)
            {
                return -1;
            }

            // COUNT(*) is read as a long. With ServerLimit 10, a count of 9 gives 0 (room left),
            // and a count of 10 or more gives 1 (full).
            return Convert.ToInt32(dt.Rows[0].Field<long>(0)) >= SystemSettings.Instance.ServerLimit ? 1 : 0;
        }


        /// <summary>
        /// トランザクション外で、低位システムテーブルの設定情報を登録
        /// </summary>
        /// <returns></returns>
        public bool InsertDBLowSystemNonTransaction()
        {
            // 21 slots, one per column of the INSERT column list and in the same order. Array
            // elements start null, so any slot the filler for the type skips is written as NULL.
            object[] param = new object[21];

            // Any type other than ECOSERVER is written as Edgecross.
            if (this.LowSystemType == LowSystem.ECOSERVER)
            {
                this.InsertDBLowSystemEcoServer(param);
            }
            else
            {
                this.InsertDBLowSystemEdgeCross(param);
            }

            // The positional ? markers take param in array order. A result below zero counts as
            // failure; zero or more affected rows count as success.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"INSERT INTO system_info(
                                                         low_system_id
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
                                             ) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", param) < 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 低位システムテーブルに設定情報登録
        /// </summary>
        public bool InsertDBLowSystem()
        {
            // Wraps the insert in a transaction: a failed insert is rolled back, and a failed
            // commit returns false. InsertDBLowSystemNonTransaction performs the same insert
            // without starting or ending a transaction.
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                return false;
            }

            if (!this.InsertDBLowSystemNonTransaction())
            {
                // エラー発生
                SQLiteDBAccess.SettingInstance.RollBack();
                return false;
            }

            if (!SQLiteDBAccess.SettingInstance.Commit())
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// 低位システムテーブルにEco Server Ⅲ用の設定情報登録
        /// </summary>
        private void InsertDBLowSystemEcoServer(object[] param)
        {
            // Indices follow the INSERT column list: 0 id, 1 name, 2 type text, 3 acquisition, 4
            // host, 5 path_collection, 6 path_demand, 7 path_historical, 8 model, 9 monitoring, 10
            // encoding, 11 collection_point, 12 collection_demand, 13 prefix, 14 format, 15
            // integration_type, 16 path_point_ecoserver, 17 path_point_demand, 18
            // path_point_edgecross, 19 is_demand_point_file, 20 demand_point_time.
            param[0] = this.LowSystemID;
            param[1] = this.LowSystemName;
            // The type is stored as text. SelectAndWhereDBLowSystemProperties compares against
            // this exact string, so the two must stay identical.
            param[2] = "EcoServerⅢ";
            // Enums are stored as their int values and cast back to the enum when read.
            param[3] = (int)this.Acquisition;
            // Columns used only by Edgecross are written as NULL for this type.
            param[7] = null;
            param[8] = this.ModelName;
            param[9] = (int)this.DemandMonitoring;
            param[10] = this.FileEncode;
            param[11] = (int)this.CollectionPointDataMode;
            param[12] = (int)this.CollectionDemandDataMode;
            param[13] = null;
            param[14] = null;
            param[15] = null;
            param[18] = null;
            param[19] = this.IsDemandRegDataFile;
            param[20] = this.DemandTimeForRegistDB;

            // Slots 4, 5, 6, 16 and 17 depend on the acquisition mode and are filled by
            // SetEcoserverPathParam. The update path shares that method with different indices.
            int hostColumn = 4;
            int collectFolderColumn = 5;
            int demandFolderColumn = 6;
            int pointFileColumn = 16;
            int demandPointFileColumn = 17;

            SetEcoserverPathParam(param, hostColumn, collectFolderColumn, demandFolderColumn, pointFileColumn, demandPointFileColumn);
        }


        /// <summary>
        /// Fills the five slots that depend on acquisition, at indices given by the caller, so that
        /// insert and update can share these rules despite their different layouts. HTTP keeps only
        /// the host. FOLDER keeps the collection folder and point file only when point collection
        /// is YES, and keeps the demand folder and demand point file only when monitoring and
        /// demand collection are both YES; the demand point file also needs IsDemandRegDataFile.
        /// Any other acquisition value leaves all five slots untouched.
        /// </summary>
        private void SetEcoserverPathParam(object[] param,int HostColumn,int CollectFolderColumn,int DemandFolderColumn,int PointFileColumn,int DemandPointFileColumn)
        {
            if (this.Acquisition == ConstDBData.Acquisition.HTTP)
            {
                param[HostColumn] = this.HostIPAdress;
                param[CollectFolderColumn] = null;
                param[DemandFolderColumn] = null;
                param[PointFileColumn] = null;
                param[DemandPointFileColumn] = null;
            }
            else if (this.Acquisition == ConstDBData.Acquisition.FOLDER)
            {
                // With FOLDER the host column is cleared, even if HostIPAdress still holds a value
                // from an earlier HTTP setting.
                param[HostColumn] = null;
                if (this.CollectionPointDataMode == ConstDBData.CollectionPoint.YES)
                {
                    param[CollectFolderColumn] = this.CollectFolderPath;
                    param[PointFileColumn] = this.PointDataFilePath;
                }
                else
                {
                    param[CollectFolderColumn] = null;
                    param[PointFileColumn] = null;
                }

                if (this.DemandMonitoring == ConstDBData.Monitoring.YES && this.CollectionDemandDataMode == ConstDBData.CollectionDemand.YES)
                {
                    param[DemandFolderColumn] = this.DemandFolderPath;
                    if (this.IsDemandRegDataFile)
                    {
                        param[DemandPointFileColumn] = this.PointDataFilePathDemand;
                    }
                    else
                    {
                        param[DemandPointFileColumn] = null;
                    }
                }
                else
                {
                    param[DemandFolderColumn] = null;
                    param[DemandPointFileColumn] = null;
                }
            }
        }

        /// <summary>
        /// 低位システムテーブルにEdgecross用の設定情報登録
        /// </summary>
        private void InsertDBLowSystemEdgeCross(object[] param)
        {
            // An Edgecross row keeps only the name, the folder (in path_historical), encoding,
            // prefix, format, integration type and point file path. Every EcoServerⅢ column is set
            // to NULL explicitly.
            param[0] = this.LowSystemID;
            param[1] = this.LowSystemName;
            param[2] = "Edgecross";
            param[3] = null;
            param[4] = null;
            param[5] = null;
            param[6] = null;
            // The Edgecross folder is stored in path_historical and read back from that same
            // column.
            param[7] = this.EdgecrossFolderPath;
            param[8] = null;
            param[9] = null;
            param[10] = this.FileEncode;
            param[11] = null;
            param[12] = null;
            param[13] = this.FilePrefix;
            param[14] = this.DateFormat;
            param[15] = (int)this.IntegrationType;
            param[16] = null;
            param[17] = null;
            param[18] = this.PointDataFilePathEdgecross;
            param[19] = null;
            param[20] = null;
        }


        /// <summary>
        /// 低位システムテーブルから設定情報を検索（結果=nullでエラー）
        /// </summary>
        public bool SelectAndWhereDBLowSystemProperties(out string message)
        {
            // Loads the row whose ID equals LowSystemID into the properties. message is set only
            // on failure or when no row is found.
            DataTable dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id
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
                                                WHERE  low_system_id = ?", this.LowSystemID);
            // A missing row is reported with the same read-error message as a failed query.
            if (dt == null || dt.Rows.Count < 1)
            {
                message = Constant.SETTING_MSG_ERROR_DB_READ;
                return false;
            }

            var dataRow = dt.Rows[0];

            this.LowSystemID = Convert.ToInt32(dataRow.Field<long>("low_system_id"));
            this.LowSystemName = dataRow.Field<string>("low_system_name");
            string type = dataRow.Field<string>("low_system_type");

            // Only the exact text EcoServerⅢ selects this branch. Any other text, including NULL,
            // is loaded as Edgecross.
            if (type == "EcoServerⅢ")
            {
                // The type is assigned first. If it changes, its setter clears FileEncode, which
                // reapplies the current model's options; the stored values assigned below then
                // replace them.
                this.LowSystemType = LowSystem.ECOSERVER;
                this.Acquisition = (ConstDBData.Acquisition)Convert.ToInt32(dataRow.Field<long>("acquisition"));
                this.HostIPAdress = dataRow.Field<string>("host");
                this.CollectFolderPath = dataRow.Field<string>("path_collection");
                this.DemandFolderPath = dataRow.Field<string>("path_demand");
                // ModelName must come before monitoring, encoding and demand collection, because
                // its setter overwrites those three with the model's defaults. Assigning the
                // stored values afterwards keeps what was saved. An unknown stored model code
                // becomes MES3-255B.
                this.ModelName = dataRow.Field<string>("model");
                // Setting monitoring to NO here also forces demand collection to NO. The stored
                // collection_demand value is assigned two lines later in any case.
                this.DemandMonitoring = (ConstDBData.Monitoring)Convert.ToInt32(dataRow.Field<long>("monitoring"));
                // A NULL encoding column comes back as null from Field<string>. The setter then
                // restores the model's encoding instead of storing null.
                this.FileEncode = dataRow.Field<string>("encoding");
                this.CollectionPointDataMode = (ConstDBData.CollectionPoint)Convert.ToInt32(dataRow.Field<long>("collection_point"));
                this.CollectionDemandDataMode = (ConstDBData.CollectionDemand)Convert.ToInt32(dataRow.Field<long>("collection_demand"));
                this.PointDataFilePath = dataRow.Field<string>("path_point_ecoserver");
                this.PointDataFilePathDemand = dataRow.Field<string>("path_point_demand");
                // Field<bool> and Field<long> throw on a NULL value, so these columns must hold
                // values for EcoServerⅢ rows. The insert and update methods for EcoServerⅢ always
                // write them.
                this.IsDemandRegDataFile = dataRow.Field<bool>("is_demand_point_file");
                this.DemandTimeForRegistDB = Convert.ToInt32(dataRow.Field<long>("demand_point_time"));

                // デモ版 -->
                if (ClsDemo.IsDemo())
                {
                    // ZOOM値とポイントファイルパスを差し替える
                    this.CollectFolderPath = ClsDemo.GetDataFolderPathZoom(this.LowSystemID);
                    // The replacement paths are chosen per LowSystemID after the database values
                    // are loaded, so while ClsDemo.IsDemo() is true they take precedence over what
                    // the row holds.
                    this.DemandFolderPath = ClsDemo.GetDataFolderPathDemand(this.LowSystemID);
                    this.PointDataFilePath = ClsDemo.GetRegistFilePathZoom(this.LowSystemID);
                    this.PointDataFilePathDemand = ClsDemo.GetRegistFilePathDemand(this.LowSystemID);
                }
                // デモ版 <--
            }
            else
            {
                // The type is set first, so its FileEncode reset happens before the stored
                // encoding is assigned.
                this.LowSystemType = LowSystem.EDGECROSS;
                // The folder and prefix setters each try to rebuild the default point file path
                // while automatic derivation is on. The stored path assigned last then replaces
                // it, and if it differs from the derived one, derivation stops.
                this.EdgecrossFolderPath = dataRow.Field<string>("path_historical");
                this.FileEncode = dataRow.Field<string>("encoding");
                this.FilePrefix = dataRow.Field<string>("prefix");
                this.DateFormat = dataRow.Field<string>("format");
                this.IntegrationType = (ConstDBData.Integration)Convert.ToInt32(dataRow.Field<long>("integration_type"));
                this.PointDataFilePathEdgecross = dataRow.Field<string>("path_point_edgecross");

                // デモ版 -->
                if (ClsDemo.IsDemo())
                {
                    // Edgecross情報とポイントファイルパスを差し替える
                    this.FilePrefix = ClsDemo.GetEdgecrossFileHead(this.LowSystemID);
                    // Each replacement triggers the derived-path step again, and the point file
                    // path assigned last decides the final value.
                    this.EdgecrossFolderPath = ClsDemo.GetDataFolderPathEdgecross(this.LowSystemID);
                    this.PointDataFilePathEdgecross = ClsDemo.GetRegistFilePathEdgecross(this.LowSystemID);
                }
                // デモ版 <--
            }

            message = null;
            return true;
        }


        /// <summary>
        /// 低位システムIDと紐づく低位システムの種別を取得
        /// </summary>
        public static string GetLowSystemType(int lowSystemId)
        {
            // Returns the stored type text as written by the insert methods (EcoServerⅢ or
            // Edgecross). Returns null when the query fails or no row has that ID.
            DataTable dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT low_system_id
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
                                                WHERE  low_system_id = ?", lowSystemId);

            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0].Field<string>("low_system_type");
            }

            return null;
        }


        /// <summary>
        /// トランザクション外で、低位システムテーブルの設定情報を更新
        /// </summary>
        /// <returns></returns>
        public bool UpdateDBLowSystemNonTransaction()
        {
            // 20 slots: indices 0 to 18 follow the SET list, and index 19 is the WHERE
            // low_system_id value. The name moves from slot 1 to slot 0 and every later column
            // moves two slots down (for example host 4 to 2, path_point_ecoserver 16 to 14),
            // because low_system_id and low_system_type are not in the SET list. An existing row's
            // stored type is therefore not changed here.
            object[] param = new object[20];

            switch (this.LowSystemType)
            {
                case LowSystem.ECOSERVER:
                    this.UpdateDBLowSystemEcoServer(param);
                    break;
                case LowSystem.EDGECROSS:
                    this.UpdateDBLowSystemEdgeCross(param);
                    break;
            }

            // Zero affected rows counts as failure here, unlike the insert, so updating an ID that
            // has no row returns false.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"UPDATE system_info
                                             SET    low_system_name = ?
                                                    ,acquisition = ?
                                                    ,host = ?
                                                    ,path_collection = ?
                                                    ,path_demand = ?
                                                    ,path_historical = ?
                                                    ,model = ?
                                                    ,monitoring = ?
                                                    ,encoding = ?
                                                    ,collection_point = ?
                                                    ,collection_demand = ?
                                                    ,prefix = ?
                                                    ,format = ?
                                                    ,integration_type = ?
                                                    ,path_point_ecoserver = ?
                                                    ,path_point_demand = ?
                                                    ,path_point_edgecross = ?
                                                    ,is_demand_point_file = ?
                                                    ,demand_point_time = ?
                                             WHERE  low_system_id = ?", param) <= 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 低位システムテーブルに設定情報を更新
        /// </summary>
        public bool UpdateDBLowSystem()
        {
            // Same transaction wrapper as InsertDBLowSystem: a failed update is rolled back, and a
            // failed commit returns false.
            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                return false;
            }

            if (!this.UpdateDBLowSystemNonTransaction())
            {
                // エラー発生
                SQLiteDBAccess.SettingInstance.RollBack();
                return false;
            }

            if (!SQLiteDBAccess.SettingInstance.Commit())
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 低位システムテーブルにEco Server Ⅲ用の設定情報を更新
        /// </summary>
        private void UpdateDBLowSystemEcoServer(object[] param)
        {
            // Mirrors InsertDBLowSystemEcoServer using the shifted update layout, with the ID
            // placed last for the WHERE clause.
            param[0] = this.LowSystemName;
            param[1] = (int)this.Acquisition;
            param[5] = null;
            param[6] = this.ModelName;
            param[7] = (int)this.DemandMonitoring;
            param[8] = this.FileEncode;
            param[9] = (int)this.CollectionPointDataMode;
            param[10] = (int)this.CollectionDemandDataMode;
            param[11] = null;
            param[12] = null;
            param[13] = null;
            param[16] = null;
            param[17] = this.IsDemandRegDataFile;
            param[18] = this.DemandTimeForRegistDB;
            param[19] = this.LowSystemID;

            // The update-layout positions of host, path_collection, path_demand,
            // path_point_ecoserver and path_point_demand, passed to the shared path filler.
            int hostColumn = 2;
            int collectFolderColumn = 3;
            int demandFolderColumn = 4;
            int pointFileColumn = 14;
            int demandPointFileColumn = 15;

            SetEcoserverPathParam(param, hostColumn, collectFolderColumn, demandFolderColumn, pointFileColumn, demandPointFileColumn);
        }


        /// <summary>
        /// 低位システムテーブルにEdgecross用の設定情報を更新
        /// </summary>
        private void UpdateDBLowSystemEdgeCross(object[] param)
        {
            // Mirrors InsertDBLowSystemEdgeCross: EcoServerⅢ columns are cleared to NULL, and the
            // folder again goes to path_historical.
            param[0] = this.LowSystemName;
            param[1] = null;
            param[2] = null;
            param[3] = null;
            param[4] = null;
            param[5] = this.EdgecrossFolderPath;
            param[6] = null;
            param[7] = null;
            param[8] = this.FileEncode;
            param[9] = null;
            param[10] = null;
            param[11] = this.FilePrefix;
            param[12] = this.DateFormat;
            param[13] = (int)this.IntegrationType;
            param[14] = null;
            param[15] = null;
            param[16] = this.PointDataFilePathEdgecross;
            param[17] = null;
            param[18] = null;
            param[19] = this.LowSystemID;
        }


        /// <summary>
        /// 指定低位システムIDの低位システムに登録された情報を削除
        /// </summary>
        public static bool DeleteLowSystemDataNonTransaction(out string message, int lowSystemId)
        {
            // Runs without a transaction of its own. A result below zero is a write error, while
            // deleting zero rows (no such ID) still returns true. Only the system_info row is
            // removed here.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery("DELETE FROM system_info" + " WHERE  low_system_id = ?", lowSystemId) < 0)
            {
                message = Constant.SETTING_MSG_ERROR_DB_WRITE;
                return false;
            }

            message = null;
            return true;
        }


        #region ファイルを格納するワークフォルダ用

        /// <summary>
        /// EcoServer Ⅲのポイント定義ファイルのワークフォルダ取得用プロパティ
        /// </summary>
        public string PointDataImportWorkFilePath
        {
            // All three work files live in the shared static folder under fixed names, so each
            // copy or download overwrites the previous one.
            get { return _temporaryDirectryPath + "PointDataFileEco.csv"; }
        }


        /// <summary>
        /// EcoServer Ⅲのポイント定義（予測値用）ファイルのワークフォルダ取得用プロパティ
        /// </summary>
        public string PointDataImportWorkFilePathDemand
        {
            get { return _temporaryDirectryPath + "PointDataFileDemand.csv"; }
        }


        /// <summary>
        /// Edgecrossのポイント定義ファイルのワークフォルダ取得用プロパティ
        /// </summary>
        public string PointDataImportWorkFilePathEdgecross
        {
            get { return _temporaryDirectryPath + "PointDataFileEdgecross.csv"; }
        }


        /// <summary>
        /// ポイントファイル取得完了時のイベント通知用デリゲート
        /// </summary>
        public CompleteGetDataFile NotifyCompleteGetDataFile { get; set; }


        /// <summary>
        /// ZOOM値データのHTTP取得先URLを作成する
        /// </summary>
        public string CreateZoomUrlFromConnectionHost()
        {
            // Targets the hour before the current local time. At 10:15 the hour used is 09, so the
            // file is the yyMMddHH name for hour 09 inside the yyMMdd folder of the same day. At
            // 00:30 both parts fall on the previous day.
            DateTime target = DateTime.Now.AddHours(-1.0);
            string forMinuteDirectryPath = target.ToString(MINUTE_DATA_FILE_SUB_DIRECTRY_NAME_DATETIME_FORMAT);
            string forMinuteFileName = target.ToString(MINUTE_DATA_FILE_NAME_DATETIME_FORMAT);
            return string.Format("http://{0}{1}{2}/{3}.csv", this.HostIPAdress, DATA_FILE_ZOOM_SUB_DIRECTRY, forMinuteDirectryPath, forMinuteFileName);
        }


        /// <summary>
        /// 需要予測値データのHTTP取得先URLを作成する
        /// </summary>
        public string CreateDemandUrlFromConnectionHost()
        {
            // Also uses the hour before now, so between 00:00 and 00:59 the previous day's file is
            // requested.
            DateTime target = DateTime.Now.AddHours(-1.0);
            string forDmFileName = target.ToString(DM_DATA_FILE_NAME_DATETIME_FORMAT);
            return string.Format("http://{0}{1}dm{2}.csv", this.HostIPAdress, DATA_FILE_DM_SUB_DIRECTRY, forDmFileName);
        }


        /// <summary>
        /// ポイント定義ファイルをワークフォルダのフォルダへHTTP経由で取り込む
        /// </summary>
        public void CopyTemporaryCsvFileFromEcoServerHTTP()
        {
            // A non-null client means a download chain is still running. A second call then does
            // nothing and reports nothing.
            if (this._webClientForPointData != null)
            {
                return;
            }

            // コピー対象キューの作成
            // 実績データのコピー対象ファイル種別を記録
            this._copyTargetType.Clear();
            // The queue lists what to fetch, in order: the ZOOM point file first when point
            // collection is YES, then the demand file when demand collection is YES and
            // IsUseDemandPointFile holds.
            if (this.CollectionPointDataMode == ConstDBData.CollectionPoint.YES)
            {
                this._copyTargetType.Enqueue(PointFileType.NORMAL);
            }
            // 需要予測のコピー対象ファイル種別を記録
            if (this.CollectionDemandDataMode == ConstDBData.CollectionDemand.YES && this.IsUseDemandPointFile())
            {
                this._copyTargetType.Enqueue(PointFileType.DEMAND);
            }

            // If neither condition holds, the queue is empty and completion is reported at once
            // with result 0.
            StartOrFinishDownloadFile();
        }

        /// <summary>
        /// コピー対象キューがカラならコピー終了、カラでなければコピー開始
        /// </summary>
        private void StartOrFinishDownloadFile()
        {
            // Called once to start the chain, and again from the completion handler after each
            // successful file, so files download one after another. An empty queue ends the chain
            // with success.
            if (this._copyTargetType.Count == 0)
            {
                // コピー対象がカラになったとき処理完了
                FinishDownloadFile(0, null);
                return;
            }

            // コピー対象を１つ取り出してコピー
            PointFileType fileType = this._copyTargetType.Dequeue();

            // ワークフォルダが見つからない場合は、作成
            this.SafeCreateDirectory();
            // 取得先データファイルの確認
            this._webClientForPointData = new WebClient();
            // A new WebClient is created for each file, and the completion handler is attached
            // before the download starts.
            this._webClientForPointData.DownloadFileCompleted += this.WebClientForPointDataDownloadFileCompleted;
            string uri;
            string path;

            // コピー対象に応じて、URIとパスをセット
            if (fileType == PointFileType.NORMAL)
            {
                // 実績ポイント情報
                uri = this.CreateZoomUrlFromConnectionHost();
                path = this.PointDataImportWorkFilePath;
            }
            else
            {
                // 予測ポイント情報
                uri = this.CreateDemandUrlFromConnectionHost();
                path = this.PointDataImportWorkFilePathDemand;
            }

            // 実際に取得処理
            try
            {
                // The Uri constructor throws UriFormatException for a malformed host, which the
                // catch below reports the same way as a web error.
                Uri adress = new Uri(uri);
                // The timeout flag is reset for each file, so the completion handler can tell a
                // timeout cancel from a user cancel.
                this._isHTTPTimeout = false;
                // A new timer for each file gives every download its own HTTP_TIMEOUT limit of
                // 30000 ms (30 seconds). When it expires, HttpTimeoutTimer cancels the download.
                this._webTimer = new System.Timers.Timer();
                this._webTimer.Elapsed += new ElapsedEventHandler(this.HttpTimeoutTimer);
                this._webTimer.Interval = HTTP_TIMEOUT;
                this._webTimer.Start();
                // DownloadFileAsync returns at once. The outcome arrives in
                // WebClientForPointDataDownloadFileCompleted, which disposes the timer and decides
                // whether to continue.
                this._webClientForPointData.DownloadFileAsync(adress, path);
            }
            catch (Exception ex) when (ex is WebException || ex is UriFormatException)
            {
                // Only WebException and UriFormatException are caught. The failure is logged with
                // the host and the exception text, then the chain ends with -1 and the queue is
                // cleared.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_HTTP_COMMUNICATION, HostIPAdress, ex.Message);
                FinishDownloadFile(-1, Constant.SETTING_LOWSYSTEM_MSG_HOST_WEBRESPONSE);

                // If the exception came after the timer was started, the timer is running, so it
                // is stopped and disposed here.
                if (this._webTimer != null)
                {
                    this._webTimer.Stop();
                    this._webTimer.Dispose();
                    this._webTimer = null;
                }
            }
        }

        /// <summary>
        /// Raised on a thread-pool thread when HTTP_TIMEOUT elapses. The timer is stopped so it
        /// does not fire again, and the flag is set before cancelling so that the completion
        /// handler reports a timeout rather than a user cancel.
        /// </summary>
        private void HttpTimeoutTimer(object sender, ElapsedEventArgs e)
        {
            if (this._webTimer != null) this._webTimer.Stop();
            this._isHTTPTimeout = true;
            CancelDownloadFileAsync();
        }

        /// <summary>
        /// コピー完了処理
        /// </summary>
        /// <param name="result">処理結果</param>
        /// <param name="message">メッセージ</param>
        private void FinishDownloadFile(int result, string message)
        {
            // The callback runs first; the queue is then emptied and the client reference dropped,
            // which allows a new chain to start.
            if (NotifyCompleteGetDataFile != null) NotifyCompleteGetDataFile(result, message);
            this._copyTargetType.Clear();
            this._webClientForPointData = null;
        }



        /// <summary>
        /// ZOOM値ファイルの取得キャンセル
        /// </summary>
        public void CancelDownloadFileAsync()
        {
            // Does nothing when no download is in progress. Cancelling makes the completion
            // handler run with Cancelled set; without the timeout flag, that is reported as result
            // 1.
            if (this._webClientForPointData != null) this._webClientForPointData.CancelAsync();
        }           


        /// <summary>
        /// ポイント定義ファイルのHTTP取得に使ったWEBクライアントのオブジェクトに
        /// ファイル取得完了したときに呼ばれるコールバック関数
        /// </summary>
        private void WebClientForPointDataDownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // The timer is torn down first so it cannot fire against a finished download.
            if (this._webTimer != null)
            {
                this._webTimer.Stop();
                this._webTimer.Dispose();
                this._webTimer = null;
            }

            // The client is released before branching, so a success can start the next file with a
            // new client.
            this._webClientForPointData = null;
            // コピー失敗
            if (e.Cancelled)
            {
                // Cancelled with the timeout flag set means HttpTimeoutTimer did the cancelling.
                // That case is logged and reported as -1 with the timeout text, while a plain
                // cancel reports 1.
                if (this._isHTTPTimeout)
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_HTTP_COMMUNICATION, HostIPAdress, Constant.TIMEOUT_ERROR_MSG);
                    FinishDownloadFile(-1, string.Format(string.Format(Constant.SETTING_LOWSYSTEM_MSG_FILEGET_WEBRESPONSE, (object)Constant.TIMEOUT_ERROR_MSG)));
                }
                else
                {
                    FinishDownloadFile(1, Constant.SETTING_LOWSYSTEM_DOWNLOAD_MODEL_CANCEL);
                }
            }
            else if (e.Error == null)
            {
                // The file arrived. The chain continues with the next queued type, or finishes
                // with 0 when none are left.
                StartOrFinishDownloadFile();
            }
            else
            {
                // Any other error is logged with its message and ends the chain with -1; any files
                // still queued are dropped.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_HTTP_COMMUNICATION, this.HostIPAdress, e.Error.Message);
                FinishDownloadFile(-1, string.Format(string.Format(Constant.SETTING_LOWSYSTEM_MSG_FILEGET_WEBRESPONSE, (object)e.Error.Message)));
            }
        }


        /// <summary>
        /// ポイント定義ファイルをワークフォルダ用フォルダへ直接指定してコピーを取る
        /// </summary>
        public void CopyTemporaryCsvFileFromExplorer()
        {
            // The synchronous path for FOLDER acquisition: it copies the chosen files into the
            // work folder, overwriting earlier copies, and reports through the same callback as
            // the HTTP chain.
            this.SafeCreateDirectory();

            string message = null;

            // 実績データのコピー
            if (this.CollectionPointDataMode == ConstDBData.CollectionPoint.YES)
            {
                // A missing file stops the whole copy at once, with -1 and the message from
                // CheckCsvFileExistence.
                if (!this.CheckCsvFileExistence(this.PointDataFilePath, out message))
                {
                    if (this.NotifyCompleteGetDataFile != null) this.NotifyCompleteGetDataFile(-1, message);
                    return;
                }

                try
                {
                    // overwrite is true, so a previous work file with the same name is replaced.
                    File.Copy(this.PointDataFilePath, this.PointDataImportWorkFilePath, true);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    // IOException and UnauthorizedAccessException are logged with source and
                    // target paths and reported as a read error. Other exceptions are not caught
                    // here.
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_COPY, this.PointDataFilePath, this.PointDataImportWorkFilePath);
                    if (this.NotifyCompleteGetDataFile != null) this.NotifyCompleteGetDataFile(-1, Constant.SETTING_MSG_ERROR_FILE_READ);
                    return;
                }

            }

            // 需要予測のコピー
            bool demandFile = this.IsUseDemandPointFile();
            // The demand file is copied only when demand collection is YES, IsDemandRegDataFile is
            // set and monitoring is YES. If the ZOOM copy succeeded but this one fails, the ZOOM
            // work file stays in place.
            if (this.CollectionDemandDataMode == ConstDBData.CollectionDemand.YES
                && demandFile)
            {
                // 予測あり
                if (!this.CheckCsvFileExistence(this.PointDataFilePathDemand, out message))
                {
                    if (this.NotifyCompleteGetDataFile != null) this.NotifyCompleteGetDataFile(-1, message);
                    return;
                }

                try
                {
                    File.Copy(this.PointDataFilePathDemand, this.PointDataImportWorkFilePathDemand, true);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_COPY, this.PointDataFilePathDemand, this.PointDataImportWorkFilePathDemand);
                    if (this.NotifyCompleteGetDataFile != null) this.NotifyCompleteGetDataFile(-1, Constant.SETTING_MSG_ERROR_FILE_READ);
                    return;
                }
            }

            // Success is reported once, after every requested copy has finished.
            if (this.NotifyCompleteGetDataFile != null) this.NotifyCompleteGetDataFile(0, null);
        }


        /// <summary>
        /// Edgecrossのポイント定義ファイルをワークフォルダ用フォルダへ直接指定してコピーを取る
        /// </summary>
        public void CopyTemporaryCsvFileFromExplorerEdgecross()
        {
            // Edgecross has a single point file, and it is copied regardless of the collection
            // modes.
            this.SafeCreateDirectory();

            string message = null;

            // 実績データのコピー
            if (!this.CheckCsvFileExistence(this.PointDataFilePathEdgecross, out message))
            {
                // A missing file is logged twice: once as a read error inside
                // CheckCsvFileExistence, and once as a copy error here.
                if (this.NotifyCompleteGetDataFile != null) this.NotifyCompleteGetDataFile(-1, message);
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_COPY, this.PointDataFilePathEdgecross, this.PointDataImportWorkFilePathEdgecross);
                return;
            }

            // コピー
            try
            {
                // overwrite is true, so the previous Edgecross work file is replaced.
                File.Copy(this.PointDataFilePathEdgecross, this.PointDataImportWorkFilePathEdgecross, true);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                if (this.NotifyCompleteGetDataFile != null) this.NotifyCompleteGetDataFile(-1, Constant.SETTING_MSG_ERROR_FILE_READ);
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_COPY, this.PointDataFilePathEdgecross, this.PointDataImportWorkFilePathEdgecross);
                return;
            }


            if (this.NotifyCompleteGetDataFile != null)
            {
                this.NotifyCompleteGetDataFile(0, null);
            }
        }

        /// <summary>
        /// ワークファイルを削除
        /// </summary>
        public static void CleanWorkFile()
        {
            // Removes the whole work folder and everything in it. Failures are only written to the
            // console, so callers cannot tell whether the delete happened.
            try
            {
                if (Directory.Exists(_temporaryDirectryPath))
                {
                    Directory.Delete(_temporaryDirectryPath, true);
                }
            }
            catch (IOException e)
            {
                System.Console.WriteLine(e.Message);
            }
            catch (UnauthorizedAccessException e)
            {
                System.Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// フォルダ指定：需要予測用のポイント定義ファイルが登録されていて
        /// かつ需要監視フラグがONのとき
        /// ファイルパスを使用する
        /// </summary>
        private bool IsUseDemandPointFile()
        {
            // Requires both IsDemandRegDataFile and monitoring YES. Callers add the
            // CollectionDemandDataMode check themselves.
            return this.IsDemandRegDataFile
                   && this.DemandMonitoring == ConstDBData.Monitoring.YES;
        }

        /// <summary>
        /// ワークフォルダが見つからない場合のみ、ワークフォルダを作成する
        /// </summary>
        private void SafeCreateDirectory()
        {
            // Directory.CreateDirectory also creates any missing parent folders. Exceptions from
            // it are not caught here and propagate to the calling copy or download method.
            string path = _temporaryDirectryPath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// ファイルが存在しない場合、メッセージを返してfalseを返す
        /// </summary>
        private bool CheckCsvFileExistence(string filePath, out string message)
        {
            // File.Exists returns false for null, empty or inaccessible paths, so those are
            // reported as missing too.
            if (!File.Exists(filePath))
            {
                // The user message names the path. The log entry formats the same text with an
                // empty string in place of the path and records the path as a separate log
                // argument.
                message = string.Format(Constant.SETTING_LOWSYSTEM_MSG_FILE_NOT_FOUND, (object)filePath);

                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, filePath, string.Format(Constant.SETTING_LOWSYSTEM_MSG_FILE_NOT_FOUND, (object)""));
                return false;
            }

            message = null;
            return true;
        }


        #endregion
        /// <summary>
        /// modelNameが、存在するを確認する
        /// </summary>
        /// <param name="modelName">検索したい、モデル名</param>
        /// <returns>存在した場合に、true</returns>
        public static bool CheckContainModelType(string modelName)
        {
            // Holds the same eight codes that ChangeMonitoringDemandAndEncode accepts, so a code
            // added to one must also be added to the other.
            List<string> modelTypeNames = new List<string>(){
                MODEL_MES3_255B,
                MODEL_MES3_255B_DM,
                MODEL_MES3_255C,
                MODEL_MES3_255C_CN,
                MODEL_MES3_255C_DM,
                MODEL_MES3_255C_DM_EN,
                MODEL_MES3_255C_DM_CN,
                MODEL_MES3_255C_EN
            };

            // Matching is exact and case-sensitive; null returns false.
            if (modelTypeNames.Contains(modelName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Identifies which point file a queued HTTP download fetches: NORMAL uses the ZOOM URL and
        /// PointDataImportWorkFilePath, and DEMAND uses the demand URL and
        /// PointDataImportWorkFilePathDemand.
        /// </summary>
        private enum PointFileType
        {
            NORMAL,
            DEMAND
        }
    }
}
