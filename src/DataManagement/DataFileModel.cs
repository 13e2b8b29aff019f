using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using EdgeApp._Demo;
using EdgeApp.Common;

namespace EdgeApp.DataManagement
{
    /// <summary>
    /// 収集対象ファイル一覧モデル。
    /// 下位システムの収集フォルダ（デモ版は_DemoData配下）から収集可能なファイルを一覧にする。
    /// </summary>
    public class DataFileModel
    {
        /// <summary>デマンド行のPARENTIDに立てるフラグ</summary>
        private const int DEMAND_FLAG = 0x40000000;

        private const string ECOSERVER = "EcoServerⅢ";
        private const string EDGECROSS = "Edgecross";
        private const string PREFIX_DEMAND = "dm";
        private const string URL_DOWNLOAD_1ZOOM = "http://{0}/LogFiles/ZoomLog/{1}/{2}";
        private const string URL_DOWNLOAD_DEMAND = "http://{0}/LogFiles/DmDayLog/{1}";

        private volatile bool _isCanceled;

        /// <summary>収集データファイル一覧</summary>
        public DataTable GridDataSource { get; private set; }

        /// <summary>デマンドデータファイル一覧</summary>
        public DataTable GridDataSourceDemand { get; private set; }

        public bool hasNormal { get { return GridDataSource != null && GridDataSource.Rows.Count > 0; } }
        public bool hasDemand { get { return GridDataSourceDemand != null && GridDataSourceDemand.Rows.Count > 0; } }
        public bool hasRecord { get { return hasNormal || hasDemand; } }
        public bool hasBoth { get { return hasNormal && hasDemand; } }

        /// <summary>
        /// 一覧作成の中断
        /// </summary>
        public void Cancel()
        {
            _isCanceled = true;
        }

        /// <summary>
        /// 一覧のクリア
        /// </summary>
        public void ClearFileListData()
        {
            GridDataSource = null;
            GridDataSourceDemand = null;
        }

        private static DataTable CreateTable()
        {
            var table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("PARENTID", typeof(int));
            table.Columns.Add("title", typeof(string));
            table.Columns.Add("systemtype", typeof(string));
            table.Columns.Add("fileDate", typeof(DateTime));
            table.Columns.Add("filepath", typeof(string));
            table.Columns.Add("urlpath", typeof(string));
            return table;
        }

        /// <summary>
        /// 収集対象ファイル一覧を作成する
        /// </summary>
        /// <param name="lowSystemIds">下位システムID</param>
        /// <param name="start">開始日時</param>
        /// <param name="end">終了日時</param>
        /// <returns>0:成功 1:キャンセル -1:失敗 3:一部のフォルダ・ファイルが不正 4:期間未指定</returns>
        public Task<int> CreateFileListData(int[] lowSystemIds, DateTime? start, DateTime? end)
        {
            _isCanceled = false;
            GridDataSource = CreateTable();
            GridDataSourceDemand = CreateTable();
            if (start == null || end == null)
            {
                return Task.FromResult(4);
            }

            var normal = GridDataSource;
            var demand = GridDataSourceDemand;
            return Task.Run(() =>
            {
                try
                {
                    int ret = 0;
                    foreach (int id in lowSystemIds)
                    {
                        DataTable dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                            @"SELECT low_system_type, acquisition, host, path_collection, path_demand, path_historical, prefix
                              FROM system_info WHERE low_system_id = ?", id);
                        if (dt == null)
                        {
                            return -1;
                        }
                        if (dt.Rows.Count == 0)
                        {
                            ret = 3;
                            continue;
                        }
                        if (!AddFiles(id, dt.Rows[0], start.Value, end.Value, normal, demand))
                        {
                            ret = 3;
                        }
                        if (_isCanceled)
                        {
                            return 1;
                        }
                    }
                    return ret;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    return -1;
                }
            });
        }

        /// <summary>
        /// 1下位システム分のファイルを追加する
        /// </summary>
        /// <returns>false:フォルダが存在しない</returns>
        private bool AddFiles(int id, DataRow info, DateTime start, DateTime end, DataTable normal, DataTable demand)
        {
            string type = info.Field<string>("low_system_type");
            if (type == ECOSERVER)
            {
                string zoomPath = info.Field<string>("path_collection");
                string demandPath = info.Field<string>("path_demand");
                bool isHttp = Convert.ToInt64(info["acquisition"] is DBNull ? 0 : info["acquisition"]) == 1;
                // デモ版は_DemoData配下のフォルダを参照する
                if (ClsDemo.IsDemo())
                {
                    zoomPath = ClsDemo.GetDataFolderPathZoom(id);
                    demandPath = ClsDemo.GetDataFolderPathDemand(id);
                    isHttp = false;
                }

                if (isHttp)
                {
                    // 機器上のログは1時間毎/1日毎のファイル名で参照する
                    string host = info.Field<string>("host");
                    for (var t = new DateTime(start.Year, start.Month, start.Day, start.Hour, 0, 0); t <= end && !_isCanceled; t = t.AddHours(1))
                    {
                        string name = t.ToString("yyMMddHH") + Constant.EXTENSION_CSV;
                        AddRow(normal, id, type, name, t, null, string.Format(URL_DOWNLOAD_1ZOOM, host, t.ToString("yyMMdd"), name));
                    }
                    for (var t = start.Date; t <= end && !_isCanceled; t = t.AddDays(1))
                    {
                        string name = PREFIX_DEMAND + t.ToString("yyMMdd") + Constant.EXTENSION_CSV;
                        AddRow(demand, id | DEMAND_FLAG, type, name, t, null, string.Format(URL_DOWNLOAD_DEMAND, host, name));
                    }
                    return true;
                }

                bool zoomOk = AddFolderFiles(normal, id, type, zoomPath, new Regex(@"^\d{8}\.csv$", RegexOptions.IgnoreCase), "", "yyMMddHH", start, end);
                bool demandOk = AddFolderFiles(demand, id | DEMAND_FLAG, type, demandPath, new Regex(@"^dm\d{6}\.csv$", RegexOptions.IgnoreCase), PREFIX_DEMAND, "yyMMdd", start.Date, end);
                return zoomOk || demandOk;
            }

            if (type == EDGECROSS)
            {
                string folder = info.Field<string>("path_historical");
                string prefix = info.Field<string>("prefix");
                if (ClsDemo.IsDemo())
                {
                    folder = ClsDemo.GetDataFolderPathEdgecross(id);
                    prefix = ClsDemo.GetEdgecrossFileHead(id);
                }
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                {
                    return false;
                }

                // 補正記録用ファイル(接頭辞_16進8桁.csv、00000000は除外)
                prefix += "_";
                var regex = new Regex("^" + Regex.Escape(prefix) + "[0-9A-F]{8}" + Regex.Escape(Constant.EXTENSION_CSV) + "$");
                var files = Directory.GetFiles(folder, prefix + "????????" + Constant.EXTENSION_CSV, SearchOption.TopDirectoryOnly)
                    .Where(f => regex.IsMatch(Path.GetFileName(f)) && !Path.GetFileName(f).StartsWith(prefix + "00000000"))
                    .OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal);
                foreach (var file in files)
                {
                    if (_isCanceled)
                    {
                        break;
                    }
                    AddRow(normal, id, type, Path.GetFileName(file), File.GetLastWriteTime(file), file, null);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// フォルダ内のファイル名(日時)が期間内のファイルを追加する
        /// </summary>
        private bool AddFolderFiles(DataTable table, int parentId, string type, string folder, Regex regex,
            string prefix, string dateFormat, DateTime start, DateTime end)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return false;
            }

            var files = new List<Tuple<DateTime, string>>();
            foreach (var file in Directory.GetFiles(folder, "*" + Constant.EXTENSION_CSV, SearchOption.AllDirectories))
            {
                string name = Path.GetFileName(file);
                DateTime date;
                if (!regex.IsMatch(name)
                    || !DateTime.TryParseExact(Path.GetFileNameWithoutExtension(name).Substring(prefix.Length), dateFormat,
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    continue;
                }
                if (date >= start && date <= end)
                {
                    files.Add(Tuple.Create(date, file));
                }
            }

            foreach (var file in files.OrderBy(f => f.Item1))
            {
                if (_isCanceled)
                {
                    break;
                }
                AddRow(table, parentId, type, Path.GetFileName(file.Item2), file.Item1, file.Item2, null);
            }
            return true;
        }

        private static void AddRow(DataTable table, int parentId, string type, string title, DateTime fileDate, string filePath, string urlPath)
        {
            table.Rows.Add(table.Rows.Count + 1, parentId, title, type, fileDate, filePath, urlPath);
        }

        /// <summary>
        /// 最後に収集したファイルの日時（エコサーバⅢ）
        /// </summary>
        /// <param name="lowSystemId">下位システムID</param>
        /// <param name="isDemand">true:デマンド</param>
        /// <returns>収集日時一覧(DB異常時はnull)</returns>
        public static List<DateTime> GetLastCollectionDates(int lowSystemId, bool isDemand)
        {
            DataTable dt = SQLiteDBAccess.Instance.ExecuteQuery(
                @"SELECT collection_date FROM collection_info WHERE low_system_id = ? AND execution_type = ?",
                lowSystemId, (int)(isDemand ? CollectionInfo.CollectionType.DEMAND : CollectionInfo.CollectionType.ZOOM));
            if (dt == null)
            {
                return null;
            }

            var dates = new List<DateTime>();
            foreach (DataRow row in dt.Rows)
            {
                DateTime date;
                if (DateTime.TryParseExact(row["collection_date"] as string, Constant.TIME_FORMAT_YYYYMMDDHH,
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    dates.Add(date);
                }
            }
            return dates;
        }

        /// <summary>
        /// 最後に収集したファイル名
        /// </summary>
        /// <param name="lowSystemId">下位システムID</param>
        /// <returns>ファイル名一覧(DB異常時はnull)</returns>
        public static List<string> GetLastCollectionFile(int lowSystemId)
        {
            DataTable dt = SQLiteDBAccess.Instance.ExecuteQuery(
                @"SELECT collection_file FROM collection_info WHERE low_system_id = ?", lowSystemId);
            if (dt == null)
            {
                return null;
            }

            return dt.AsEnumerable()
                .Select(row => row["collection_file"] as string)
                .Where(file => !string.IsNullOrEmpty(file))
                .Distinct()
                .ToList();
        }
    }
}
