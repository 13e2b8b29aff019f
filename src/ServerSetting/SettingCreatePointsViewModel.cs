using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Net;
using System.Timers;
using System.Net.Sockets;
using EdgeApp.Common;
using System.ComponentModel;
using System.Data;
using EdgeApp.Main;
using EdgeApp.Models;
using Constant = EdgeApp.Common.Constant;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// DevExpress POCO view model: virtual auto-properties get change notification from the
    /// generated proxy, and the RaisePropertyChanged calls below rely on the instance being created
    /// that way.
    /// </summary>
    [POCOViewModel()]
    public class SettingCreatePointsViewModel
    {
        /// <summary>
        /// ADDITION inserts a new low system and CHANGE updates an existing one;
        /// LaunchingFormStatus picks which model methods the check and execute methods call.
        /// </summary>
        public enum Mode
        {
            ADDITION,
            CHANGE
        }

        /// <summary>
        /// Non-null while a model-name request is in flight; GetEcoServerModel returns early while
        /// it is set, so only one request runs at a time. It is cleared in the completed handler or
        /// in the catch.
        /// </summary>
        private WebClient _webClient;
        /// <summary>
        /// Timeout timer for the model-name request; it is created per request and is stopped and
        /// disposed by whichever path finishes the request first.
        /// </summary>
        private System.Timers.Timer _webTimer;
        /// <summary>
        /// Set by the timer just before it cancels, so the completed handler can tell a timeout
        /// from a cancel made through CancelDownloadAsync.
        /// </summary>
        private bool _isHTTPTimeout;
        /// <summary>
        /// Milliseconds, so the request may run for 30 seconds before the timer cancels it.
        /// </summary>
        private const double HTTP_TIMEOUT = 30000d;

        /// <summary>
        /// All four start enabled or visible. LaunchingFormStatus clears the first two in CHANGE
        /// mode, and ChangeVisibility sets EcoServerUserControlVisible and HostEnabled.
        /// </summary>
        public virtual bool LowSystemIdTextEnabled { get; set; } = true;
        public virtual bool LowSystemTypeComboEnabled { get; set; } = true;
        public virtual bool EcoServerUserControlVisible { get; set; } = true;
        public virtual bool HostEnabled { get; set; } = true;

        /// <summary>
        /// Optional callbacks that ModelPropertyChanged invokes around each forwarded change,
        /// including the ChangeVisibility pass. This lets the view group the resulting
        /// notifications; both run even for property names the switch does not list.
        /// </summary>
        public Action BeginUpdateProperty { get; set; }
        public Action EndUpdateProperty { get; set; }

        /// <summary>
        /// _model backs every settings property below, and _pointModel backs the DataTables and
        /// point arrays. LowSystemIdText writes the ID to both so they stay in step.
        /// </summary>
        private SettingCreatePointsModel _model = new SettingCreatePointsModel();
        private SettingLowSystemPointModel _pointModel = new SettingLowSystemPointModel();

        /// <summary>
        /// The third subscription routes the model's file-fetch completion straight into
        /// CompleteGetFileAndReadFileToModel; InitializeDataSource depends on this wiring.
        /// </summary>
        public SettingCreatePointsViewModel()
        {
            _model.PropertyChanged += ModelPropertyChanged;
            _pointModel.PropertyChanged += PointModelPropertyChanged;
            _model.NotifyCompleteGetDataFile += CompleteGetFileAndReadFileToModel;
        }

        /// <summary>
        /// Maps the point model's three table names to the view's table properties so bound grids
        /// re-read them. Other names are ignored, and unlike ModelPropertyChanged there is no
        /// Begin/End wrapping or visibility pass here.
        /// </summary>
        private void PointModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "PointDataNowInDB":
                    this.RaisePropertyChanged(x => x.BeforePointData);
                    break;
                case "PointDataNew":
                    this.RaisePropertyChanged(x => x.LoadNewPointData);
                    break;
                case "PointDataResult":
                    this.RaisePropertyChanged(x => x.AfterPointData);
                    break;
            }
        }

        /// <summary>
        /// Translates model property names to view property names, several of which differ
        /// (HostIPAdress to HostText, DemandMonitoring to Monitoring, FileEncode to Encoding).
        /// Names with no case still lead to ChangeVisibility.
        /// </summary>
        private void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            BeginUpdateProperty?.Invoke();
            switch (e.PropertyName)
            {
                case "LowSystemID":
                    this.RaisePropertyChanged(x => x.LowSystemIdText);
                    break;
                case "LowSystemName":
                    this.RaisePropertyChanged(x => x.LowSystemNameText);
                    break;
                case "LowSystemType":
                    this.RaisePropertyChanged(x => x.LowSystemType);
                    break;
                case "Acquisition":
                    this.RaisePropertyChanged(x => x.Acquisition);
                    break;
                case "HostIPAdress":
                    this.RaisePropertyChanged(x => x.HostText);
                    break;
                case "CollectFolderPath":
                    this.RaisePropertyChanged(x => x.CollectPathText);
                    break;
                case "DemandFolderPath":
                    this.RaisePropertyChanged(x => x.DemandPathText);
                    break;
                case "EdgecrossFolderPath":
                    this.RaisePropertyChanged(x => x.EdgecrossPathText);
                    break;
                case "ModelName":
                    this.RaisePropertyChanged(x => x.ModelName);
                    break;
                case "DemandMonitoring":
                    this.RaisePropertyChanged(x => x.Monitoring);
                    break;
                case "CollectionPointDataMode":
                    this.RaisePropertyChanged(x => x.CollectionPoint);
                    break;
                case "CollectionDemandDataMode":
                    this.RaisePropertyChanged(x => x.CollectionDemand);
                    break;
                case "FileEncode":
                    this.RaisePropertyChanged(x => x.Encoding);
                    break;
                case "DateFormat":
                    this.RaisePropertyChanged(x => x.Format);
                    break;
                case "ReadFileDateFormat":
                    this.RaisePropertyChanged(x => x.ReadFileDateFormat);
                    break;
                case "FilePrefix":
                    this.RaisePropertyChanged(x => x.Prefix);
                    break;
                case "IntegrationType":
                    this.RaisePropertyChanged(x => x.Integration);
                    break;
                case "IsDemandRegDataFile":
                    this.RaisePropertyChanged(x => x.IsDemandRegDataFile);
                    // IsDemandRegDataTime has no backing value of its own and is computed from
                    // IsDemandRegDataFile, so it has to be raised here too.
                    this.RaisePropertyChanged(x => x.IsDemandRegDataTime);
                    break;
                case "DemandTimeForRegistDB":
                    this.RaisePropertyChanged(x => x.DemandTimeForRegistDB);
                    break;
                case "PointDataFilePath":
                    this.RaisePropertyChanged(x => x.PointDataFilePath);
                    break;
                case "PointDataFilePathDemand":
                    this.RaisePropertyChanged(x => x.PointDataFilePathDemand);
                    break;
                case "PointDataFilePathEdgecross":
                    this.RaisePropertyChanged(x => x.PointDataFilePathEdgecross);
                    break;
            }
            // The enable flags depend on several values at once (type, acquisition, collection
            // modes, monitoring, demand file flag, host), so they are recomputed after any change.
            ChangeVisibility();
            EndUpdateProperty?.Invoke();
        }

        public virtual bool HostButtonEnabled { get; set; }
        public virtual bool EdgeCrossUserControlVisible { get; set; }
        public virtual bool CollectPathEnabled { get; set; }
        public virtual bool DemandPathEnabled { get; set; }
        public virtual bool DemandPointPathEnabled { get; set; }

        /// <summary>
        /// Starts as ADDITION, the enum's first member.
        /// </summary>
        private Mode _LaunchingFormStatus;
        public Mode LaunchingFormStatus
        {
            get
            {
                return _LaunchingFormStatus;
            }
            // Only CHANGE alters the flags; setting ADDITION leaves them at whatever values they
            // hold.
            set
            {
                _LaunchingFormStatus = value;
                if(_LaunchingFormStatus == Mode.CHANGE)
                {
                    LowSystemIdTextEnabled = false;
                    LowSystemTypeComboEnabled = false;
                }
            }
        }

        private void CheckEcoserverIPAddress()
        {
            System.Net.IPAddress address;
            if (System.Net.IPAddress.TryParse(this.HostText, out address) != false)
            {
                this.HostButtonEnabled = true;
            }
            else
            {
                this.HostButtonEnabled = false;
                return;
            }
        }

        /// <summary>
        /// Index 0 of LowSystemType is EcoServer and index 1 is Edgecross; for Acquisition, 0 is
        /// HTTP and 1 is folder. Trace: EcoServer, folder, CollectionPoint 0, Monitoring YES,
        /// CollectionDemand 0, IsDemandRegDataFile false gives host and host button off, collect
        /// path on, demand path on and demand point path off. The Edgecross branch changes only the
        /// two visibility flags and leaves the enable flags as they were.
        /// </summary>
        private void ChangeVisibility()
        {

            if (LowSystemType == 0)
            {
                EcoServerUserControlVisible = true;
                EdgeCrossUserControlVisible = false;
                // HTTP: host entry is on, the button depends on the IP parse, and every folder
                // path is off.
                if (Acquisition == 0) // http
                {
                    CheckEcoserverIPAddress();
                    HostEnabled = true;
                    CollectPathEnabled = false;
                    DemandPathEnabled = false;
                    DemandPointPathEnabled = false;
                }
                else // folder
                {
                    HostEnabled = false;
                    HostButtonEnabled = false;
                    // Index 0 corresponds to CollectionPoint.YES in the model, meaning point data
                    // is taken from a file chosen in the explorer.
                    if(CollectionPoint == 0) // Explorer
                    {
                        CollectPathEnabled = true;
                    }
                    else
                    {
                        CollectPathEnabled = false;
                    }
                    // The demand folder is editable only with monitoring on and demand collection
                    // at index 0. The demand point file path additionally needs file-based
                    // registration.
                    if(Monitoring == ConstDBData.Monitoring.YES && CollectionDemand == 0)
                    {
                        DemandPathEnabled = true;
                        if(IsDemandRegDataFile)
                        {
                            DemandPointPathEnabled = true;
                        }
                        else
                        {
                            DemandPointPathEnabled = false;
                        }
                    }
                    else
                    {
                        DemandPathEnabled = false;
                        DemandPointPathEnabled = false;
                    }
                }
            }
            else
            {
                EcoServerUserControlVisible = false;
                EdgeCrossUserControlVisible = true;
            }
        }

        /// <summary>
        /// The getter formats the model's int, and the setter parses with Convert.ToInt32 and
        /// writes both models. Non-numeric input such as "12a" or "" throws FormatException, which
        /// is caught; re-raising the change makes the view read back the previous ID. A null value
        /// converts to 0.
        /// </summary>
        public virtual string LowSystemIdText
        {
            get { return _model.LowSystemID.ToString(); }
            set
            {
                try
                {
                    _model.LowSystemID = Convert.ToInt32(value);
                    _pointModel.LowSystemID = Convert.ToInt32(value);
                }
                catch(System.FormatException)
                {
                    this.RaisePropertyChanged(x => x.LowSystemIdText);
                }
            }
        }

        public virtual string LowSystemNameText
        {
            get { return _model.LowSystemName; }
            set
            {
                _model.LowSystemName = value;
            }
        }

        /// <summary>
        /// Maps the model enum to a combo index, with any other enum value read as 0. The setter
        /// ignores indices other than 0 and 1 (for example -1), so the model keeps its value.
        /// </summary>
        public virtual int LowSystemType
        {
            get
            {
                switch (_model.LowSystemType)
                {
                    case SettingCreatePointsModel.LowSystem.ECOSERVER:
                        return 0;
                    case SettingCreatePointsModel.LowSystem.EDGECROSS:
                        return 1;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _model.LowSystemType = SettingCreatePointsModel.LowSystem.ECOSERVER;
                        break;
                    case 1:
                        _model.LowSystemType = SettingCreatePointsModel.LowSystem.EDGECROSS;
                        break;
                }
            }
        }

        /// <summary>
        /// Same index mapping as LowSystemType: 0 is HTTP, 1 is FOLDER, and an unknown model value
        /// reads as HTTP.
        /// </summary>
        public virtual int Acquisition
        {
            get
            {
                switch (_model.Acquisition)
                {
                    case ConstDBData.Acquisition.HTTP:
                        return 0;
                    case ConstDBData.Acquisition.FOLDER:
                        return 1;
                    default:
                        return 0; // default is http
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _model.Acquisition = ConstDBData.Acquisition.HTTP;
                        break;
                    case 1:
                        _model.Acquisition = ConstDBData.Acquisition.FOLDER;
                        break;
                }
            }
        }

        public virtual string HostText
        {
            get { return _model.HostIPAdress; }
            set
            {
                _model.HostIPAdress = value;
            }
        }

        public virtual string CollectPathText
        {
            get { return _model.CollectFolderPath; }
            set
            {
                _model.CollectFolderPath = value;
            }
        }

        public virtual string DemandPathText
        {
            get { return _model.DemandFolderPath; }
            set
            {
                _model.DemandFolderPath = value;
            }
        }

        public virtual string EdgecrossPathText
        {
            get { return _model.EdgecrossFolderPath; }
            set
            {
                _model.EdgecrossFolderPath = value;
            }
        }

        public virtual string ModelName
        {
            get { return _model.ModelName; }
            set
            {
                _model.ModelName = value;
            }
        }

        /// <summary>
        /// Exposed as the enum itself rather than an index; ChangeVisibility and
        /// ReadCsvDataFileInDataTable compare it with Monitoring.YES.
        /// </summary>
        public virtual ConstDBData.Monitoring Monitoring
        {
            get { return _model.DemandMonitoring; }
            set
            {
                _model.DemandMonitoring = value;
            }
        }

        /// <summary>
        /// Text encoding name handed to each CSV loader in ReadCsvDataFileInDataTable.
        /// </summary>
        public virtual string Encoding
        {
            get { return _model.FileEncode; }
            set
            {
                _model.FileEncode = value;
            }
        }

        /// <summary>
        /// Index 0 is YES and 1 is NO, and an unknown model value reads as 0. When 0,
        /// ReadCsvDataFileInDataTable loads EcoServer points from the work file.
        /// </summary>
        public virtual int CollectionPoint
        {
            get
            {
                switch (_model.CollectionPointDataMode)
                {
                    case ConstDBData.CollectionPoint.YES:
                        return 0;
                    case ConstDBData.CollectionPoint.NO:
                        return 1;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _model.CollectionPointDataMode = ConstDBData.CollectionPoint.YES;
                        break;
                    case 1:
                        _model.CollectionPointDataMode = ConstDBData.CollectionPoint.NO;
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike the other mappings, an unknown model value reads as 1 (NO), which keeps the
        /// demand paths disabled and demand loading skipped.
        /// </summary>
        public virtual int CollectionDemand
        {
            get
            {
                switch (_model.CollectionDemandDataMode)
                {
                    case ConstDBData.CollectionDemand.YES:
                        return 0;
                    case ConstDBData.CollectionDemand.NO:
                        return 1;
                    default:
                        return 1;
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _model.CollectionDemandDataMode = ConstDBData.CollectionDemand.YES;
                        break;
                    case 1:
                        _model.CollectionDemandDataMode = ConstDBData.CollectionDemand.NO;
                        break;
                }
            }
        }

        public virtual string Prefix
        {
            get { return _model.FilePrefix; }
            set
            {
                _model.FilePrefix = value;
            }
        }

        public virtual string Format
        {
            get { return _model.DateFormat; }
            set
            {
                _model.DateFormat = value;
            }
        }

        /// <summary>
        /// Overwritten by ReadCsvDataFileInDataTable with the format the Edgecross loader detects.
        /// </summary>
        public virtual string ReadFileDateFormat
        {
            get { return _model.ReadFileDateFormat; }
            set
            {
                _model.ReadFileDateFormat = value;
            }
        }

        /// <summary>
        /// Index 0 is INDICATED and 1 is DIFFERENCE; an unknown model value reads as 0, and other
        /// indices are ignored by the setter.
        /// </summary>
        public virtual int Integration
        {
            get
            {
                switch (_model.IntegrationType)
                {
                    case ConstDBData.Integration.INDICATED:
                        return 0;
                    case ConstDBData.Integration.DIFFERENCE:
                        return 1;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _model.IntegrationType = ConstDBData.Integration.INDICATED;
                        break;
                    case 1:
                        _model.IntegrationType = ConstDBData.Integration.DIFFERENCE;
                        break;
                }
            }
        }

        /// <summary>
        /// True sends demand points through LoadDemandPointDataFromCsvFile; false loads them from
        /// the DB using DemandTimeForRegistDB. This property and those below are not virtual, so
        /// their notifications come only from ModelPropertyChanged.
        /// </summary>
        public bool IsDemandRegDataFile
        {
            get { return _model.IsDemandRegDataFile; }
            set { _model.IsDemandRegDataFile = value; }
        }

        /// <summary>
        /// Read-only complement of IsDemandRegDataFile, refreshed when that property changes.
        /// </summary>
        public bool IsDemandRegDataTime {
            get { return !_model.IsDemandRegDataFile; }
        }

        /// <summary>
        /// Passed to LoadEcoServerDemandPointDataFromDB when IsDemandRegDataFile is false.
        /// </summary>
        public int DemandTimeForRegistDB {
            get { return _model.DemandTimeForRegistDB; }
            set
            {
                _model.DemandTimeForRegistDB = value;
            }
        }

        public string PointDataFilePath
        {
            get
            {
                return _model.PointDataFilePath;
            }
            set
            {
                _model.PointDataFilePath = value;
            }
        }

        public string PointDataFilePathDemand
        {
            get
            {
                return _model.PointDataFilePathDemand;
            }
            set
            {
                _model.PointDataFilePathDemand = value;
            }
        }

        public string PointDataFilePathEdgecross
        {
            get
            {
                return _model.PointDataFilePathEdgecross;
            }
            set
            {
                _model.PointDataFilePathEdgecross = value;
            }
        }

        /// <summary>
        /// Passes the model's result and message through unchanged.
        /// </summary>
        public bool SelectDBLowSystem(out string message)
        {
            if(!_model.SelectAndWhereDBLowSystemProperties(out message))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Receives 0 with null after ModelName is set, -1 with a message on any failure or
        /// timeout, and 1 with null after a cancel made through CancelDownloadAsync.
        /// </summary>
        public CompleteGetModelMessage NotifiCompleteGetModel { get; set; }

        public void GetEcoServerModel()
        {
            // HostText goes into the URL unchecked. A value that does not form a valid URI makes
            // the Uri constructor throw inside the try below, which reports it like a web error
            // and clears _webClient so later calls can run again.
            string url = "http://" + HostText + "/AppInformation";

            // A call made while a request is pending is dropped without any callback.
            if (_webClient != null)
            {
                return;
            }

            _webClient = new WebClient();
            // The handler is attached before the download starts so the completion cannot be
            // missed.
            _webClient.DownloadStringCompleted += this.WebClientDownloadStringCompleted;

            try
            {
                Uri statusUri = new Uri(url);
                // Cleared so a timeout from an earlier request does not mislabel this one.
                this._isHTTPTimeout = false;

                _webTimer = new System.Timers.Timer();
                _webTimer.Elapsed += this.HttpTimeoutTimer;
                _webTimer.Interval = HTTP_TIMEOUT;

                // The timer starts before the download so the 30 seconds covers the whole request.
                _webTimer.Start();
                _webClient.DownloadStringAsync(statusUri);
            }
            catch (Exception ex) when (ex is WebException || ex is UriFormatException)
            {
                // Clearing the client lets the next call start a new request. The timer, if it was
                // created, is torn down so it cannot cancel a later request.
                _webClient = null;
                ActionLogManagement.Instance.AddLog(System.DateTime.Now, Constant.LOG_ERROR_HTTP_COMMUNICATION, HostText, ex.Message);
                NotifiCompleteGetModel?.Invoke(-1, string.Format(Constant.SETTING_LOWSYSTEM_MSG_HOST_WEBRESPONSE, ex.Message));
                if (_webTimer != null)
                {
                    _webTimer.Stop();
                    _webTimer.Dispose();
                    _webTimer = null;
                }
            }
        }

        /// <summary>
        /// Sets the flag before cancelling so the completed handler, raised by the cancel, already
        /// sees the timeout and reports -1 instead of 1.
        /// </summary>
        private void HttpTimeoutTimer(object sender, ElapsedEventArgs e)
        {
            _webTimer?.Stop();
            this._isHTTPTimeout = true;
            CancelDownloadAsync();
        }

        /// <summary>
        /// Tears down the timer first so it cannot fire after completion, then clears the client so
        /// GetEcoServerModel may run again. The outcome is checked in order: cancelled, error, then
        /// the response body.
        /// </summary>
        private void WebClientDownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (_webTimer != null)
            {
                _webTimer.Stop();
                _webTimer.Dispose();
                _webTimer = null;
            }

            this._webClient = null;

            if (e.Cancelled)
            {
                // A timeout is logged and reported as an error; any other cancel returns 1 with no
                // log entry.
                if (this._isHTTPTimeout)
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_HTTP_COMMUNICATION, HostText, Constant.TIMEOUT_ERROR_MSG);
                    NotifiCompleteGetModel?.Invoke(-1, string.Format(Constant.SETTING_LOWSYSTEM_MSG_HOST_WEBRESPONSE, Constant.TIMEOUT_ERROR_MSG));
                    return;
                }
                NotifiCompleteGetModel?.Invoke(1, null);
                return;
            }

            if (e.Error != null)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_HTTP_COMMUNICATION, HostText, e.Error.Message);
                NotifiCompleteGetModel?.Invoke(-1, string.Format(Constant.SETTING_LOWSYSTEM_MSG_HOST_WEBRESPONSE, e.Error.Message));
                return;
            }

            string message = e.Result;

            // Takes the first "ModelName=" followed by word characters or hyphens; in
            // "...ModelName=ABC-100&x=1" the capture is "ABC-100" and it stops at '&'. The name is
            // accepted only if CheckContainModelType knows it.
            Regex r = new Regex(@"ModelName=(?<name>[\w-]+)");
            Match m = r.Match(message);

            if (m.Success)
            {
                string modelname = m.Groups["name"].ToString();
                if (SettingCreatePointsModel.CheckContainModelType(modelname))
                {
                    // Writing the model raises its PropertyChanged, which ModelPropertyChanged
                    // forwards to the view before the success callback.
                    ModelName = modelname;
                    NotifiCompleteGetModel?.Invoke(0, null);
                }
                else
                {
                    NotifiCompleteGetModel?.Invoke(-1, Constant.SETTING_LOWSYSTEM_MSG_HOST_NOT_MODEL);
                }
            }
            else
            {
                NotifiCompleteGetModel?.Invoke(-1, Constant.SETTING_LOWSYSTEM_MSG_HOST_NOTTHING_MODEL_NAME);
            }
        }

        /// <summary>
        /// Does nothing when no request is pending. Otherwise the completed handler runs with
        /// Cancelled set, and it reports 1 unless the timer set the timeout flag.
        /// </summary>
        public void CancelDownloadAsync()
        {
            _webClient?.CancelAsync();
        }

        /// <summary>
        /// checkType goes to the model's insert or update check according to the mode. On success,
        /// message is set to null; on failure, it holds the model's text.
        /// </summary>
        public bool CheckInsertOrUpdateDB(out string message, int checkType)
        {
            switch(LaunchingFormStatus)
            {
                case Mode.ADDITION:
                    if(!_model.CheckInsertDB(out message, checkType))
                    {
                        return false;
                    }
                    break;
                case Mode.CHANGE:
                    if (!_model.CheckUpdateDB(out message, checkType))
                    {
                        return false;
                    }
                    break;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Runs the insert or update through OneShotTask and returns true only when the task yields
        /// 0. ConfigureAwait(true) resumes on the captured context.
        /// </summary>
        public async Task<bool> ExcuteInsertOrUpdateDB()
        {
            OneShotTask task = new OneShotTask();
            int result = await task.Start(nameof(SettingCreatePointsViewModel), ExcuteInsertOrUpdateDBTask, new object[0]).ConfigureAwait(true);
            if (result != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the model's transactional insert or update and maps failure to -1, the value
        /// ExcuteInsertOrUpdateDB treats as failure.
        /// </summary>
        private int ExcuteInsertOrUpdateDBTask(OneShotTask task, object[] userParams)
        {
            switch (LaunchingFormStatus)
            {
                case Mode.ADDITION:
                    if (!_model.InsertDBLowSystem())
                    {
                        return -1;
                    }
                    break;
                case Mode.CHANGE:
                    if (!_model.UpdateDBLowSystem())
                    {
                        return -1;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Same dispatch without its own transaction, so the caller owns the transaction. message
        /// is set to null at the start and is not changed on either outcome.
        /// </summary>
        public bool ExcuteInsertOrUpdateDBNonTransaction(out string message)
        {
            message = null;
            switch (LaunchingFormStatus)
            {
                case Mode.ADDITION:
                    if (!_model.InsertDBLowSystemNonTransaction())
                    {
                        return false;
                    }
                    break;
                case Mode.CHANGE:
                    if (!_model.UpdateDBLowSystemNonTransaction())
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Points read from the new file; refreshed through PointModelPropertyChanged.
        /// </summary>
        public virtual DataTable LoadNewPointData {
            get {
                return _pointModel.PointDataNew;
            }
        }

        /// <summary>
        /// Points currently stored in the DB, loaded by InitializeDataSource.
        /// </summary>
        public virtual DataTable BeforePointData
        {
            get {
                return _pointModel.PointDataNowInDB;
            }
        }

        /// <summary>
        /// Result table built by CreateResultPointDataFromDataFile or its Edgecross variant.
        /// </summary>
        public virtual DataTable AfterPointData
        {
            get {
                return _pointModel.PointDataResult;
            }
        }

        /// <summary>
        /// These three arrays have no case in PointModelPropertyChanged, so the point model's
        /// events do not refresh their bindings.
        /// </summary>
        public virtual PointId[] RemovePoints
        {
            get { return _pointModel.RemovePoints; }
        }

        public virtual PointId[] AddPoints
        {
            get { return _pointModel.AddPoints; }
        }

        public virtual PointId[] EditPoints
        {
            get { return _pointModel.EditPoints; }
        }

        /// <summary>
        /// The argument order in the object array must match the casts in
        /// RegistServerAndAfterPointDataTask: error rows first, removed points second.
        /// </summary>
        public async Task<bool> RegistServerAndAfterPointData(List<DataRow> refErrorDataRows, List<PointId> removePoints)
        {
            OneShotTask task = new OneShotTask();
            int result = await task.StartAsync(nameof(SettingCreatePointsViewModel), RegistServerAndAfterPointDataTask, new object[] { refErrorDataRows, removePoints }).ConfigureAwait(true);
            if (result != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both lists must be non-null or ArgumentNullException is thrown before any DB work. The
        /// work runs on Task.Run inside one SQLite transaction: write the settings row, register
        /// the result points under _model.LowSystemID, update the error references for each removed
        /// point, remove the points from groups, then commit. Any failed step rolls back and
        /// returns -1.
        /// </summary>
        public async Task<int> RegistServerAndAfterPointDataTask(OneShotTask task, object[] userParams)
        {
            List<DataRow> refErrorDataRows = (List<DataRow>)userParams[0];
            List<PointId> removePoints = (List<PointId>)userParams[1];

            if (refErrorDataRows == null || removePoints == null)
            {
                throw new ArgumentNullException();
            }

            int Temp = await Task.Run(() =>
            {
                if (!SQLiteDBAccess.SettingInstance.TransactionStart())
                {
                    return -1;
                }
                // Do not modify the execution order
                string message;
                if (!ExcuteInsertOrUpdateDBNonTransaction(out message))
                {
                    SQLiteDBAccess.SettingInstance.RollBack();
                    return -1;
                }
                if (!_pointModel.RegistAfterPointDataNonTransaction(_model.LowSystemID))
                {
                    SQLiteDBAccess.SettingInstance.RollBack();
                    return -1;
                }

                // Error rows are split by the low_system_id column into three arrays, and each
                // array goes only to the model paired with it in the loop below (1001 to timezone,
                // 1003 to spcons, 1002 to operation).
                DataRow[] rowTimezoneList = refErrorDataRows.Where(row => row.Field<long>("low_system_id") == 1001L).ToArray();
                DataRow[] rowSpconsRegister = refErrorDataRows.Where(row => row.Field<long>("low_system_id") == 1003L).ToArray();
                DataRow[] rowOperationMonitor = refErrorDataRows.Where(row => row.Field<long>("low_system_id") == 1002L).ToArray();
                // Each removed point, identified by ParentId and Id, is applied to all three
                // reference sets, and the first failure rolls back everything written so far.
                foreach (var p in removePoints)
                {
                    if (!SettingTimezonePointModel.UpdateRelatedErrorPointNonTransaction(rowTimezoneList, p.ParentId, p.Id))
                    {
                        SQLiteDBAccess.SettingInstance.RollBack();
                        return -1;
                    }
                    if (!SettingSpconsPointModel.UpdateRelatedErrorPointNonTransaction(rowSpconsRegister, p.ParentId, p.Id))
                    {
                        SQLiteDBAccess.SettingInstance.RollBack();
                        return -1;
                    }
                    if (!SettingOperationPointModel.UpdateRelatedErrorPointNonTransaction(rowOperationMonitor, p.ParentId, p.Id))
                    {
                        SQLiteDBAccess.SettingInstance.RollBack();
                        return -1;
                    }
                }
                // Group removal runs after the reference updates, using the same removed points.
                if (!SettingGroupModel.RemovePointsNonTransaction(removePoints.ToArray()))
                {
                    SQLiteDBAccess.SettingInstance.RollBack();
                    return -1;
                }
                // A failed commit returns -1 without calling RollBack here.
                if (!SQLiteDBAccess.SettingInstance.Commit())
                {
                    return -1;
                }
                return 0;
            }).ConfigureAwait(true);

            return Temp;
        }

        /// <summary>
        /// Throws on a null list and otherwise returns the utility's result unchanged.
        /// </summary>
        public async Task<List<DataRow>> CheckRemovedPointsRefferenceError(List<PointId> removePoints)
        {
            if (removePoints == null)
            {
                throw new ArgumentNullException();
            }

            return await SettingPointUtility.CheckRemovedPointsRefferenceError(removePoints).ConfigureAwait(true);
        }

        /// <summary>
        /// Invoked without a null check in CompleteGetFileAndReadFileToModel, so it must be set
        /// before InitializeDataSource runs.
        /// </summary>
        public CompleteGetDataFile NotifyCompleteGetDataFile { get; set; }

        /// <summary>
        /// Resets the point tables and loads the stored points first. A DB read failure is reported
        /// through the normal completion path, which also cleans the work file. Otherwise the model
        /// copies the CSV for the current type, and its completion event, wired in the constructor,
        /// continues the flow.
        /// </summary>
        public void InitializeDataSource()
        {
            _pointModel.InitializePointDataSource();

            if (!_pointModel.LoadLowSystemPointInfoFromDB())
            {
                CompleteGetFileAndReadFileToModel(-1, Constant.SETTING_MSG_ERROR_DB_READ);
                return;
            }

            if (LowSystemType == 0) // EcoServer
            {
                ReadCsvDataFileFromEcoServer();
            }
            else
            {
                ReadCsvDataFileFromEdgecross();
            }
        }

        public void CancelDownloadFileAsync()
        {
            _model.CancelDownloadFileAsync();
        }

        /// <summary>
        /// In demo mode the explorer copy is used whatever the acquisition setting; otherwise index
        /// 0 fetches over HTTP and 1 copies from the folder.
        /// </summary>
        private void ReadCsvDataFileFromEcoServer()
        {
            if (EdgeApp._Demo.ClsDemo.IsDemo())
            {
                _model.CopyTemporaryCsvFileFromExplorer();
                return;
            }

            if (Acquisition == 0) // HTTP
            {   
                _model.CopyTemporaryCsvFileFromEcoServerHTTP();
            }
            else // File explorer
            {
                _model.CopyTemporaryCsvFileFromExplorer();
            }
        }

        private void ReadCsvDataFileFromEdgecross()
        {
            _model.CopyTemporaryCsvFileFromExplorerEdgecross();
        }

        /// <summary>
        /// Result 0 means success with a null message; other values carry a message to show.
        /// </summary>
        public delegate void CompleteGetDataFile(int result, string message);

        public delegate void CompleteGetModelMessage(int result, string message);

        /// <summary>
        /// On 0, reads the work file into tables and builds the result table for the current type,
        /// then reports 0 or the reader's -1 and message. A nonzero incoming result is passed on
        /// unchanged. CleanWorkFile runs after the notification on every path.
        /// </summary>
        public void CompleteGetFileAndReadFileToModel(int result, string message)
        {
            if (result == 0)
            {
                bool readDataTableResult;
                // Read csv in DataTable
                ReadCsvDataFileInDataTable(out readDataTableResult, out message);
                if (readDataTableResult)
                {
                    if (LowSystemType == 0)
                    {
                        _pointModel.CreateResultPointDataFromDataFile();
                    }
                    else
                    {
                        _pointModel.CreateResultPointDataFromDataFileForEdgecross();
                    }
                    NotifyCompleteGetDataFile(0, null);
                }
                else
                {
                    NotifyCompleteGetDataFile(-1, message);
                }
            }
            else
            {
                NotifyCompleteGetDataFile(result, message);
            }
            SettingCreatePointsModel.CleanWorkFile();
        }

        /// <summary>
        /// PointDataNew is cleared first so data from an earlier read is not left in place if this
        /// read fails. Each loader sets result and message, and a failure returns at once with
        /// them. An EcoServer setup with CollectionPoint 1 and demand collection off loads nothing
        /// and still returns true.
        /// </summary>
        private void ReadCsvDataFileInDataTable(out bool result, out string message)
        {

            _pointModel.PointDataNew = null;
 
            if (LowSystemType == 0) // EcoServer
            {
                if (CollectionPoint == 0) // Explorer
                {
                    _pointModel.LoadEcoServerPointDataFromCsvFile(_model.PointDataImportWorkFilePath, Encoding, out result, out message);
                    if (!result)
                    {
                        return;
                    }
                }
                // Demand points are read only under the same conditions that enable the demand
                // path in ChangeVisibility.
                if (Monitoring == ConstDBData.Monitoring.YES && CollectionDemand == 0) // Explorer
                {
                    if (IsDemandRegDataFile)
                    {
                        _pointModel.LoadDemandPointDataFromCsvFile(_model.PointDataImportWorkFilePathDemand, ModelName, Encoding, out result, out message);
                        if (!result)
                        {
                            return;
                        }
                    }
                    else
                    {
                        _pointModel.LoadEcoServerDemandPointDataFromDB(ModelName, DemandTimeForRegistDB, out result, out message);
                        if (!result)
                        {
                            return;
                        }
                    }

                }
            }
            else // EdgeCross
            {
                string readFormat;
                // The loader also returns the date format it found in the file.
                _pointModel.LoadEdgecrossPointDataFromCsvFile(_model.PointDataImportWorkFilePathEdgecross, Encoding, out result, out message, out readFormat);
                // Stored before the result check, so the detected format is kept even when loading
                // fails; these model writes reach the view through ModelPropertyChanged.
                _model.ReadFileDateFormat = readFormat;
                if (!result)
                {
                    return;
                }
                // DateFormat is changed only after a successful read.
                _model.DateFormat = readFormat;
            }

            result = true;
            message = null;
        }
    }
}
