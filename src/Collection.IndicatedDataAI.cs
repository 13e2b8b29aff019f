/*
 * Turns the rows of an analog CSV table into a table with one row per whole minute and one Double
 * column per point. Each CSV timestamp is first rewritten by AnalysisDateFormat into a fixed form
 * with nine fractional digits, using field positions worked out once from _format and kept in
 * _analysisResult. CreatIndicatedDataAI then loads stored rows from last_time_data that lie
 * outside the CSV's time span and maps CSV columns onto point columns. It merges the CSV rows into
 * those stored rows or replaces them, converts each value by data type and keeps the latest row in
 * each minute. It appends to _historicalFirstTime, _aiCollectionStartDateTime and
 * _aiCollectionEndDateTime and replaces _lastTimeCollectionTable, so repeated calls add entries to
 * those lists; every failure path returns null.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using EdgeApp.Common;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
using Microsoft.VisualBasic;

namespace EdgeApp
{
    public partial class Collection
    {
        /// <summary>
        /// 指定日時データ成形メソッド
        /// </summary>
        private DataTable CreatIndicatedDataAI(out DateTime createStartDate)
        {
            // The out value is set before anything can fail, so a date-format failure on the CSV
            // leaves it at DateTime.MinValue. Once the start date has been computed below, a later
            // failure returns null with createStartDate still holding that computed value.
            createStartDate = DateTime.MinValue;

            try
            {
                // The last CSV time rounded up to a cycle boundary; it is the upper bound of the
                // window of rows kept at the end.
                DateTime createEndDate;

                // Two cycles before createStartDate; it is the lower bound of that same window.
                DateTime workStartDate;

                // Result layout: the original timestamp, the rounded minute, then one Double
                // column per entry of ConstDBData.PointIndex.
                DataTable indicatedDataAI = new DataTable();

                indicatedDataAI.Columns.Add("beforedatetime", typeof(String));

                indicatedDataAI.Columns.Add("datetime", typeof(String));

                for (Int32 i = 1; i < ConstDBData.PointIndex.Count + 1; i++)
                {
                    // Names are "value_0" plus the index padded to three digits, so i = 7 gives
                    // "value_0007" and i = 256 gives "value_0256", the same names the query below
                    // reads from last_time_data.
                    indicatedDataAI.Columns.Add(string.Format("value_0{0:D3}", i), typeof(Double));
                }

                #region 【CSVから取得した生データの日時を整形】

                // Every timestamp must be normalized before any DateTime.Parse below, and the rows
                // are rewritten in place, so _AiCsvDataTable itself holds the normalized strings
                // afterwards.
                foreach (DataRow dr in this._AiCsvDataTable.Rows)
                {
                    string dateTime = null;

                    dateTime = this.AnalysisDateFormat(dr.Field<String>(0));
                    // A null means the first-call pattern check failed or extraction threw; the
                    // first bad row stops the whole conversion.
                    if (dateTime == null)
                    {
                        // This is the only failure path that logs and sets _collectionErrorType,
                        // which lets the caller tell a bad date format apart from the other null
                        // returns.
                        ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_DATETIME_FORMAT, _collectFilePath, null);
                        _collectionErrorType = CollectionErrorType.DATE_FORMAT;
                        return null;
                    }

                    // Column 0 now has the form "yyyy/MM/dd HH:mm:ss.nnnnnnnnn", e.g. "2024/01/05
                    // 10:03:07.123000000".
                    dr[0] = dateTime;
                }

                #endregion

                #region【CSVから取得した生データの最初（分単位）日時を生成】

                // A cycle of 0 minutes gives a TimeSpan of zero ticks, and the integer division
                // below then throws; the catch turns that into a null return.
                TimeSpan ts = TimeSpan.FromMinutes(SystemSettings.Instance.GetCycle);
                DateTime dt = DateTime.Parse(_AiCsvDataTable.Rows[0].Field<String>(0));
                // The first reading is recorded unrounded, before the ceiling below is applied.
                _historicalFirstTime.Add(dt);
                // Ceiling to a multiple of the cycle, counted in ticks from DateTime.MinValue:
                // adding ts.Ticks - 1 before the integer division makes it round up, not down.
                // With a 5-minute cycle, 10:02:30 becomes 10:05:00, while 10:05:00.000 stays
                // 10:05:00.
                dt = new DateTime((dt.Ticks + ts.Ticks - 1) / ts.Ticks * ts.Ticks, dt.Kind);

                // The value goes through the TIME_FORMAT_YYYYMMDDHHMM string and back, the same
                // string form used for the "datetime" column below.
                string date = dt.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);

                createStartDate = DateTime.Parse(date);

                // Stepping back one cycle always gives a boundary strictly before the first
                // reading: with a 5-minute cycle, both 10:02:30 and 10:05:00 give 10:00.
                createStartDate = createStartDate.AddMinutes(0 - SystemSettings.Instance.GetCycle);

                #endregion

                #region【CSVから取得した生データの最後（分単位）日時を生成】

                ts = TimeSpan.FromMinutes(SystemSettings.Instance.GetCycle);

                // The last CSV row holds the latest reading; the rows are used in the order in
                // which they appear.
                dt = DateTime.Parse(_AiCsvDataTable.Rows[_AiCsvDataTable.Rows.Count - 1].Field<String>(0));

                // Same ceiling as for the start, e.g. 10:17:10 becomes 10:20:00 with a 5-minute
                // cycle. No cycle is subtracted here, and dt keeps this rounded value for the
                // query parameter below.
                dt = new DateTime((dt.Ticks + ts.Ticks - 1) / ts.Ticks * ts.Ticks, dt.Kind);

                date = dt.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);

                createEndDate = DateTime.Parse(date);

                #endregion

                #region【最終実行時間内のデータ取得】

                // Loads this low system's stored rows whose date_time is at or before the first
                // normalized CSV time, or after the rounded-up end time; rows between the two are
                // not loaded, since the CSV covers that span. The lower bound is the normalized
                // CSV string and the upper bound uses LAST_TIME_DATE_FORMAT, and SQLite compares
                // them with date_time as stored, so all three must order the same way for the
                // filter to hold.
                _lastTimeCollectionTable = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT date_time
                                                     ,value_0001
                                                     ,value_0002
                                                     ,value_0003
                                                     ,value_0004
                                                     ,value_0005
                                                     ,value_0006
                                                     ,value_0007
                                                     ,value_0008
                                                     ,value_0009
                                                     ,value_0010
                                                     ,value_0011
                                                     ,value_0012
                                                     ,value_0013
                                                     ,value_0014
                                                     ,value_0015
                                                     ,value_0016
                                                     ,value_0017
                                                     ,value_0018
                                                     ,value_0019
                                                     ,value_0020
                                                     ,value_0021
                                                     ,value_0022
                                                     ,value_0023
                                                     ,value_0024
                                                     ,value_0025
                                                     ,value_0026
                                                     ,value_0027
                                                     ,value_0028
                                                     ,value_0029
                                                     ,value_0030
                                                     ,value_0031
                                                     ,value_0032
                                                     ,value_0033
                                                     ,value_0034
                                                     ,value_0035
                                                     ,value_0036
                                                     ,value_0037
                                                     ,value_0038
                                                     ,value_0039
                                                     ,value_0040
                                                     ,value_0041
                                                     ,value_0042
                                                     ,value_0043
                                                     ,value_0044
                                                     ,value_0045
                                                     ,value_0046
                                                     ,value_0047
                                                     ,value_0048
                                                     ,value_0049
                                                     ,value_0050
                                                     ,value_0051
                                                     ,value_0052
                                                     ,value_0053
                                                     ,value_0054
                                                     ,value_0055
                                                     ,value_0056
                                                     ,value_0057
                                                     ,value_0058
                                                     ,value_0059
                                                     ,value_0060
                                                     ,value_0061
                                                     ,value_0062
                                                     ,value_0063
                                                     ,value_0064
                                                     ,value_0065
                                                     ,value_0066
                                                     ,value_0067
                                                     ,value_0068
                                                     ,value_0069
                                                     ,value_0070
                                                     ,value_0071
                                                     ,value_0072
                                                     ,value_0073
                                                     ,value_0074
                                                     ,value_0075
                                                     ,value_0076
                                                     ,value_0077
                                                     ,value_0078
                                                     ,value_0079
                                                     ,value_0080
                                                     ,value_0081
                                                     ,value_0082
                                                     ,value_0083
                                                     ,value_0084
                                                     ,value_0085
                                                     ,value_0086
                                                     ,value_0087
                                                     ,value_0088
                                                     ,value_0089
                                                     ,value_0090
                                                     ,value_0091
                                                     ,value_0092
                                                     ,value_0093
                                                     ,value_0094
                                                     ,value_0095
                                                     ,value_0096
                                                     ,value_0097
                                                     ,value_0098
                                                     ,value_0099
                                                     ,value_0100
                                                     ,value_0101
                                                     ,value_0102
                                                     ,value_0103
                                                     ,value_0104
                                                     ,value_0105
                                                     ,value_0106
                                                     ,value_0107
                                                     ,value_0108
                                                     ,value_0109
                                                     ,value_0110
                                                     ,value_0111
                                                     ,value_0112
                                                     ,value_0113
                                                     ,value_0114
                                                     ,value_0115
                                                     ,value_0116
                                                     ,value_0117
                                                     ,value_0118
                                                     ,value_0119
                                                     ,value_0120
                                                     ,value_0121
                                                     ,value_0122
                                                     ,value_0123
                                                     ,value_0124
                                                     ,value_0125
                                                     ,value_0126
                                                     ,value_0127
                                                     ,value_0128
                                                     ,value_0129
                                                     ,value_0130
                                                     ,value_0131
                                                     ,value_0132
                                                     ,value_0133
                                                     ,value_0134
                                                     ,value_0135
                                                     ,value_0136
                                                     ,value_0137
                                                     ,value_0138
                                                     ,value_0139
                                                     ,value_0140
                                                     ,value_0141
                                                     ,value_0142
                                                     ,value_0143
                                                     ,value_0144
                                                     ,value_0145
                                                     ,value_0146
                                                     ,value_0147
                                                     ,value_0148
                                                     ,value_0149
                                                     ,value_0150
                                                     ,value_0151
                                                     ,value_0152
                                                     ,value_0153
                                                     ,value_0154
                                                     ,value_0155
                                                     ,value_0156
                                                     ,value_0157
                                                     ,value_0158
                                                     ,value_0159
                                                     ,value_0160
                                                     ,value_0161
                                                     ,value_0162
                                                     ,value_0163
                                                     ,value_0164
                                                     ,value_0165
                                                     ,value_0166
                                                     ,value_0167
                                                     ,value_0168
                                                     ,value_0169
                                                     ,value_0170
                                                     ,value_0171
                                                     ,value_0172
                                                     ,value_0173
                                                     ,value_0174
                                                     ,value_0175
                                                     ,value_0176
                                                     ,value_0177
                                                     ,value_0178
                                                     ,value_0179
                                                     ,value_0180
                                                     ,value_0181
                                                     ,value_0182
                                                     ,value_0183
                                                     ,value_0184
                                                     ,value_0185
                                                     ,value_0186
                                                     ,value_0187
                                                     ,value_0188
                                                     ,value_0189
                                                     ,value_0190
                                                     ,value_0191
                                                     ,value_0192
                                                     ,value_0193
                                                     ,value_0194
                                                     ,value_0195
                                                     ,value_0196
                                                     ,value_0197
                                                     ,value_0198
                                                     ,value_0199
                                                     ,value_0200
                                                     ,value_0201
                                                     ,value_0202
                                                     ,value_0203
                                                     ,value_0204
                                                     ,value_0205
                                                     ,value_0206
                                                     ,value_0207
                                                     ,value_0208
                                                     ,value_0209
                                                     ,value_0210
                                                     ,value_0211
                                                     ,value_0212
                                                     ,value_0213
                                                     ,value_0214
                                                     ,value_0215
                                                     ,value_0216
                                                     ,value_0217
                                                     ,value_0218
                                                     ,value_0219
                                                     ,value_0220
                                                     ,value_0221
                                                     ,value_0222
                                                     ,value_0223
                                                     ,value_0224
                                                     ,value_0225
                                                     ,value_0226
                                                     ,value_0227
                                                     ,value_0228
                                                     ,value_0229
                                                     ,value_0230
                                                     ,value_0231
                                                     ,value_0232
                                                     ,value_0233
                                                     ,value_0234
                                                     ,value_0235
                                                     ,value_0236
                                                     ,value_0237
                                                     ,value_0238
                                                     ,value_0239
                                                     ,value_0240
                                                     ,value_0241
                                                     ,value_0242
                                                     ,value_0243
                                                     ,value_0244
                                                     ,value_0245
                                                     ,value_0246
                                                     ,value_0247
                                                     ,value_0248
                                                     ,value_0249
                                                     ,value_0250
                                                     ,value_0251
                                                     ,value_0252
                                                     ,value_0253
                                                     ,value_0254
                                                     ,value_0255
                                                     ,value_0256
                                                     ,collection_type
                                               FROM   last_time_data
                                               WHERE  low_system_id = ?
                                               AND    (date_time <= ? OR date_time > ?)"
                                               , _lowSystemID
                                               , _AiCsvDataTable.Rows[0].Field<string>(0)
                                               , dt.ToString(LAST_TIME_DATE_FORMAT));

                // A null result ends the conversion without logging and without setting
                // _collectionErrorType.
                if (_lastTimeCollectionTable == null)
                {
                    return null;
                }

                // Keying on date_time lets Merge below match a CSV row to a stored row with the
                // same timestamp string, so that row is overwritten rather than added twice.
                _lastTimeCollectionTable.PrimaryKey = new DataColumn[] { _lastTimeCollectionTable.Columns["date_time"] };

                #endregion

                #region【CSV生データ変換】

                // Clone copies the columns and the primary key but no rows, so CSV rows take the
                // stored layout: date_time first, value_0001 to value_0256 next, then
                // collection_type.
                DataTable csvTable = _lastTimeCollectionTable.Clone();

                foreach (DataRow row in _AiCsvDataTable.Rows)
                {
                    DataRow newRow = csvTable.NewRow();
                    // Column 0 is the normalized timestamp written by the loop above.
                    newRow[0] = row[0];
                    foreach (DataRow pointRow in _pointDataTable.Rows)
                    {
                        // column_position is 1-based, and subtracting one gives the CSV column
                        // index. A null column_position becomes an empty string, int.Parse throws,
                        // and the method returns null from the catch.
                        int pointIndex = int.Parse(pointRow.Field<long?>("column_position").ToString()) - 1;

                        // A point whose column lies beyond the end of this CSV row is skipped, and
                        // its cell stays DBNull.
                        if (pointIndex < row.ItemArray.Length)
                        {
                            int pointID = Convert.ToInt32(pointRow.Field<Int64>("point_id"));

                            // The +1 skips date_time at column 0. A point_id that PointIndex
                            // cannot resolve throws, which also ends in a null return.
                            int ColumnIndex = ConstDBData.PointIndex[pointID] + 1;

                            // The raw CSV text is copied without conversion; parsing by data type
                            // happens when the result rows are built.
                            newRow[ColumnIndex] = row[pointIndex];
                        }
                    }
                    csvTable.Rows.Add(newRow);
                }

                // When the last collected file name starts with _prefix, the CSV rows are merged
                // into the stored rows. With preserveChanges false, a CSV row whose date_time
                // equals a stored one overwrites that row's values. Otherwise the stored rows are
                // dropped and only the CSV rows continue.
                if (_lastCollectedFile.StartsWith(_prefix))
                {
                    _lastTimeCollectionTable.Merge(csvTable, false);
                }
                else
                {
                    _lastTimeCollectionTable = csvTable;
                }

                #endregion

                #region【最終データ取得】

                // Stored rows and CSV rows each become one result row here; the duplicates are
                // removed later.
                foreach (DataRow dr in _lastTimeCollectionTable.Rows)
                {
                    DataRow newRow = indicatedDataAI.NewRow();

                    // The original timestamp is kept for ordering and for the last-minute check,
                    // and is removed before returning.
                    newRow["beforedatetime"] = dr.Field<String>("date_time");

                    // Rounding here is always to one minute, independent of the collection cycle.
                    ts = TimeSpan.FromMinutes(1);

                    dt = DateTime.Parse(dr.Field<String>("date_time"));

                    // Ceiling to a whole minute: 10:03:20.5 becomes 10:04 and 10:04:00.000000000
                    // stays 10:04. Each minute therefore collects the readings after the previous
                    // minute up to and including the minute itself.
                    dt = new DateTime((dt.Ticks + ts.Ticks - 1) / ts.Ticks * ts.Ticks, dt.Kind);

                    newRow["datetime"] = dt.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);

                    foreach (DataRow dt2 in _pointDataTable.Rows)
                    {
                        // The initial 0 is never stored: the cell is written only when TryParse
                        // succeeds.
                        double valueBuffer = 0;

                        #region【データ項目ID】

                        int dataItemID = Convert.ToInt32(dt2.Field<Int64>("point_id"));

                        // The header comes straight from point_id, e.g. point 12 reads
                        // "value_0012". The CSV step placed each value at column
                        // PointIndex[point_id] + 1, so a CSV value is read back here only where
                        // that column carries this header.
                        string header = string.Format("value_0{0:D3}", dataItemID);

                        #endregion

                        #region 【データ型】
                        // A null data_type fails in int.Parse the same way as a null
                        // column_position, and the method returns null.
                        int dataType = int.Parse(dt2.Field<long?>("data_type").ToString());

                        // Types 8, 9 and 10 hold hexadecimal text, so "1F" is stored as 31 in the
                        // Double column.
                        if (dataType == 8 || dataType == 9 || dataType == 10)
                        {
                            // An empty cell, including DBNull, whose ToString is empty, is skipped
                            // and stays DBNull. Non-hex text makes ulong.Parse throw, so the whole
                            // method returns null.
                            if (!dr[header].ToString().Equals(""))
                            {
                                newRow[header] = ulong.Parse(dr[header].ToString(), NumberStyles.AllowHexSpecifier);
                            }
                        }
                        else
                        {
                            // The other types go through double.TryParse with the current culture,
                            // so empty or unparsable text leaves the cell DBNull instead of
                            // failing.
                            if (double.TryParse(dr[header].ToString(), out valueBuffer))
                            {
                                newRow[header] = valueBuffer;
                            }
                        }

                        #endregion
                    }

                    // The row count here equals the combined stored and CSV row count, before any
                    // duplicate removal.
                    indicatedDataAI.Rows.Add(newRow);
                }

                #endregion

                #region【重複排除】

                // With a 5-minute cycle and createStartDate 10:00 this gives 09:50. It is passed
                // with createEndDate to AICollectDataDateTimeCanBeLeaved for every row.
                workStartDate = createStartDate.AddMinutes(0 - SystemSettings.Instance.GetCycle * 2);

                DataTable mergeTable = new DataTable();

                // Same columns as indicatedDataAI and no rows; one row per minute is imported
                // below.
                mergeTable = indicatedDataAI.Clone();

                // Rows outside the window from workStartDate to createEndDate are left out. The
                // rest are sorted by original timestamp and grouped by rounded minute. Groups are
                // imported in order of their latest original timestamp, and only the latest row of
                // each group is imported.
                foreach (var rows in indicatedDataAI.AsEnumerable().Where(row => MainModel.Instance.AICollectDataDateTimeCanBeLeaved(DateTime.Parse(row.Field<String>("beforedatetime")), workStartDate, createEndDate))
                                                            .OrderBy(row => row.Field<String>("beforedatetime"))
                                                            .GroupBy(row => row.Field<String>("datetime"))
                                                            .Select(grp => new { Records = grp, MaxTime = grp.Last().Field<String>("beforedatetime") })
                                                            .OrderBy(x => x.MaxTime)
                                                            .Select(x => new { x.MaxTime, MaxRecord = new[] { x.Records.Last() } }))
                {

                    // MaxRecord holds exactly one row, the latest in its minute. For example,
                    // 10:03:10, 10:03:50 and 10:04:00.000000000 all round to 10:04, and only the
                    // 10:04:00 row is imported. GroupBy keeps the source order inside each group,
                    // so after the OrderBy, Last() is the latest reading. Sorting the
                    // beforedatetime strings is chronological for normalized CSV times because
                    // every field has a fixed width.
                    foreach (DataRow dr in rows.MaxRecord)
                    {
                        mergeTable.ImportRow(dr);
                    }
                }

                // Column 1 is "datetime", the rounded minute of the earliest kept row. If no row
                // passed the filter, Rows[0] throws and the method returns null, and neither list
                // gets a new entry.
                _aiCollectionStartDateTime.Add(DateTime.Parse(mergeTable.Rows[0][1].ToString()));
                // The end entry starts as a copy of the start; it is replaced below if rows remain
                // after the last row is trimmed.
                _aiCollectionEndDateTime.Add(_aiCollectionStartDateTime.Last());

                #endregion

                // Original and rounded times of the last kept minute, used to decide whether that
                // minute is complete.
                string lastTime = mergeTable.Rows[mergeTable.Rows.Count - 1].Field<String>("beforedatetime");
                string preTime = mergeTable.Rows[mergeTable.Rows.Count - 1].Field<String>("datetime");

                // The last row is kept only when its original time lies exactly on a minute. A
                // normalized string ends in "00.000000000" only when its seconds and all nine
                // fractional digits are zero, and rounding then leaves the minute unchanged. For
                // example, 10:05:00.000000000 with datetime 10:05 is kept, while
                // 10:04:30.000000000, rounded to 10:05, is removed.
                if (!(lastTime.EndsWith("00.000000000") && preTime.Equals(DateTime.Parse(lastTime).ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM))))
                {
                    mergeTable.Rows.Remove(mergeTable.Rows[mergeTable.Rows.Count - 1]);
                }

                // If the trim removed the only row, the end entry keeps the start value. Either
                // way, each call that reaches this point leaves exactly one new entry in each of
                // the two lists.
                if (mergeTable.Rows.Count > 0)
                {
                    _aiCollectionEndDateTime.RemoveAt(_aiCollectionEndDateTime.Count - 1);
                    // The last remaining row's rounded minute becomes the end of this collection.
                    _aiCollectionEndDateTime.Add(DateTime.Parse(mergeTable.Rows[mergeTable.Rows.Count - 1][1].ToString()));
                }

                // The returned table starts with "datetime", followed by the value columns in the
                // order they were created.
                mergeTable.Columns.Remove("beforedatetime");

                return mergeTable;
            }
            catch
            {
                // Any exception, such as a bad hex value, an unresolved point, an empty result or
                // a failed DateTime.Parse, returns null without logging or setting
                // _collectionErrorType.
                return null;
            }
        }

        /// <summary>
        /// Builds the output from the character positions of each field in _format. The first
        /// successful call finds those positions, stores them in _analysisResult, checks the input
        /// against an anchored pattern built from _format, and sets _analysisFlag. Later calls skip
        /// both the analysis and the pattern check and cut the fields straight out by position.
        /// Returns null when the pattern does not match or when any step throws, e.g. on an input
        /// too short for Substring.
        /// </summary>
        private string AnalysisDateFormat(string beforeDateTime)
        {
            try
            {
                // The pattern starts as a copy of _format: tokens are swapped for digit classes,
                // and all other characters pass into the pattern as written.
                string regex = _format;

                if (!this._analysisFlag)
                {
                    // yearEndPos holds a length, not a position: 4 for "YYYY", 2 for "YY".
                    this._analysisResult["yearStartPos"] = this._format.IndexOf("YYYY");
                    this._analysisResult["yearEndPos"] = 4;
                    regex = Strings.Replace(regex, "YYYY", "\\d{4}", 1, 1, CompareMethod.Binary);
                    // Each token found is blanked in _format with the same number of spaces. This
                    // keeps later IndexOf results aligned with the input and stops a shorter token
                    // such as "YY" from matching characters already used. _format is a field, so
                    // it stays blanked after this call.
                    this._format = Strings.Replace(this._format, "YYYY", "    ", 1, 1, CompareMethod.Binary);
                    // IndexOf returned -1 for "YYYY", so the format falls back to a two-digit
                    // year.
                    if (this._analysisResult["yearStartPos"] < 0)
                    {
                        this._analysisResult["yearStartPos"] = this._format.IndexOf("YY");
                        this._analysisResult["yearEndPos"] = 2;
                        regex = Strings.Replace(regex, "YY", "\\d{2}", 1, 1, CompareMethod.Binary);
                        this._format = Strings.Replace(this._format, "YY", "  ", 1, 1, CompareMethod.Binary);
                    }
                    // IndexOf and the Binary comparison are both case-sensitive, so "MM" (month)
                    // and "mm" (minute) are found separately.
                    this._analysisResult["monthPos"] = this._format.IndexOf("MM");
                    regex = Strings.Replace(regex, "MM", "\\d{2}", 1, 1, CompareMethod.Binary);
                    this._format = Strings.Replace(this._format, "MM", "  ", 1, 1, CompareMethod.Binary);
                    this._analysisResult["dayPos"] = this._format.IndexOf("DD");
                    regex = Strings.Replace(regex, "DD", "\\d{2}", 1, 1, CompareMethod.Binary);
                    this._format = Strings.Replace(this._format, "DD", "  ", 1, 1, CompareMethod.Binary);
                    this._analysisResult["hourPos"] = this._format.IndexOf("hh");
                    regex = Strings.Replace(regex, "hh", "\\d{2}", 1, 1, CompareMethod.Binary);
                    this._format = Strings.Replace(this._format, "hh", "  ", 1, 1, CompareMethod.Binary);
                    this._analysisResult["minutePos"] = this._format.IndexOf("mm");
                    regex = Strings.Replace(regex, "mm", "\\d{2}", 1, 1, CompareMethod.Binary);
                    this._format = Strings.Replace(this._format, "mm", "  ", 1, 1, CompareMethod.Binary);
                    // The seconds are blanked before any fraction is looked for, so in
                    // "hh:mm:ss.sss" the first "ss" is taken as seconds and only ".sss" is left
                    // for the fraction.
                    this._analysisResult["secondsPos"] = this._format.IndexOf("ss");
                    regex = Strings.Replace(regex, "ss", "\\d{2}", 1, 1, CompareMethod.Binary);
                    this._format = Strings.Replace(this._format, "ss", "  ", 1, 1, CompareMethod.Binary);
                    // A fraction comes from the "ms", "us" or "ns" tokens (3, 6 or 9 digits), or
                    // else from a dot followed by nine down to one "s". Each later step runs only
                    // while decimalEndPos is still below zero, so the chain needs that entry to
                    // start negative.
                    this._analysisResult["decimalStartPos"] = this._format.IndexOf("ms");
                    if (this._analysisResult["decimalStartPos"] > 0)
                    {
                        this._analysisResult["decimalEndPos"] = 3;
                        regex = Strings.Replace(regex, "ms", "\\d{3}", 1, 1, CompareMethod.Binary);
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf("us");
                        if (this._analysisResult["decimalStartPos"] > 0)
                        {
                            this._analysisResult["decimalEndPos"] = 6;
                            regex = Strings.Replace(regex, "us", "\\d{6}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf("ns");
                        if (this._analysisResult["decimalStartPos"] > 0)
                        {
                            this._analysisResult["decimalEndPos"] = 9;
                            regex = Strings.Replace(regex, "ns", "\\d{9}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        // The steps go from longest to shortest because ".s" would also match the
                        // start of ".sss". IndexOf + 1 points past the dot to the first digit, and
                        // a miss gives 0, hence the test for > 1. Example: in "YYYY/MM/DD
                        // hh:mm:ss.sss", ".sss" sits at 19, which gives decimalStartPos 20 and
                        // length 3.
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf(".sssssssss") + 1;
                        if (this._analysisResult["decimalStartPos"] > 1)
                        {
                            this._analysisResult["decimalEndPos"] = 9;
                            regex = Strings.Replace(regex, ".sssssssss", ".\\d{9}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf(".ssssssss") + 1;
                        if (this._analysisResult["decimalStartPos"] > 1)
                        {
                            this._analysisResult["decimalEndPos"] = 8;
                            regex = Strings.Replace(regex, ".ssssssss", ".\\d{8}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf(".sssssss") + 1;
                        if (this._analysisResult["decimalStartPos"] > 1)
                        {
                            this._analysisResult["decimalEndPos"] = 7;
                            regex = Strings.Replace(regex, ".sssssss", ".\\d{7}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf(".ssssss") + 1;
                        if (this._analysisResult["decimalStartPos"] > 1)
                        {
                            this._analysisResult["decimalEndPos"] = 6;
                            regex = Strings.Replace(regex, ".ssssss", ".\\d{6}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf(".sssss") + 1;
                        if (this._analysisResult["decimalStartPos"] > 1)
                        {
                            this._analysisResult["decimalEndPos"] = 5;
                            regex = Strings.Replace(regex, ".sssss", ".\\d{5}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf(".ssss") + 1;
                        if (this._analysisResult["decimalStartPos"] > 1)
                        {
                            this._analysisResult["decimalEndPos"] = 4;
                            regex = Strings.Replace(regex, ".ssss", ".\\d{4}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf(".sss") + 1;
                        if (this._analysisResult["decimalStartPos"] > 1)
                        {
                            this._analysisResult["decimalEndPos"] = 3;
                            regex = Strings.Replace(regex, ".sss", ".\\d{3}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf(".ss") + 1;
                        if (this._analysisResult["decimalStartPos"] > 1)
                        {
                            this._analysisResult["decimalEndPos"] = 2;
                            regex = Strings.Replace(regex, ".ss", ".\\d{2}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    if (this._analysisResult["decimalEndPos"] < 0)
                    {
                        this._analysisResult["decimalStartPos"] = this._format.IndexOf(".s") + 1;
                        if (this._analysisResult["decimalStartPos"] > 1)
                        {
                            this._analysisResult["decimalEndPos"] = 1;
                            regex = Strings.Replace(regex, ".s", ".\\d{1}", 1, 1, CompareMethod.Binary);
                        }
                    }
                    // The anchors force the whole input to match. _analysisFlag is set only after
                    // a match, so a non-matching first input does not finish the analysis.
                    regex = "^" + regex + "$";
                    if (!Regex.IsMatch(beforeDateTime, regex))
                    {
                        return null;
                    }
                    this._analysisFlag = true;
                }
                // Substring takes a start and a length. A four-digit year is unchanged by PadLeft;
                // a two-digit "24" becomes "0024", then 24 + 2000 gives "2024".
                string year = beforeDateTime.Substring(this._analysisResult["yearStartPos"], this._analysisResult["yearEndPos"]).PadLeft(4, '0');
                if (this._analysisResult["yearEndPos"] == 2)
                {
                    year = ((int.Parse(year) + 2000).ToString());
                }
                // Month, day, hour and minute are always taken as two characters at their stored
                // positions.
                string month = beforeDateTime.Substring(this._analysisResult["monthPos"], 2).PadLeft(2, '0');
                string day = beforeDateTime.Substring(this._analysisResult["dayPos"], 2).PadLeft(2, '0');
                string hour = beforeDateTime.Substring(this._analysisResult["hourPos"], 2).PadLeft(2, '0');
                string minute = beforeDateTime.Substring(this._analysisResult["minutePos"], 2).PadLeft(2, '0');
                string convertedData = "";
                // There are three output shapes. With a fraction, "123" is padded right to
                // "123000000", giving "2024/01/05 10:03:07.123000000". With seconds only, the
                // fraction is nine zeros. Without seconds, the time ends ":00.000000000". The
                // caller's EndsWith("00.000000000") check depends on this fixed nine-digit form.
                if (this._analysisResult["decimalEndPos"] > 0)
                {
                    string seconds = beforeDateTime.Substring(this._analysisResult["secondsPos"], 2).PadLeft(2, '0');
                    string decimalized = beforeDateTime.Substring(this._analysisResult["decimalStartPos"], this._analysisResult["decimalEndPos"]);
                    decimalized = decimalized.PadRight(9, '0');
                    convertedData = year + "/" + month + "/" + day + " " + hour + ":" + minute + ":" + seconds + "." + decimalized;
                }
                else if (this._analysisResult["secondsPos"] > 0)
                {
                    // A secondsPos of 0 is treated as having no seconds field, because the test is
                    // > 0.
                    string seconds = beforeDateTime.Substring(this._analysisResult["secondsPos"], 2).PadLeft(2, '0');
                    convertedData = year + "/" + month + "/" + day + " " + hour + ":" + minute + ":" + seconds + "." + "000000000";
                }
                else
                {
                    convertedData = year + "/" + month + "/" + day + " " + hour + ":" + minute + ":" + "00" + "." + "000000000";
                }
                return convertedData;
            }
            catch
            {
                // A Substring or int.Parse failure ends here, and the caller then logs a
                // date-format error.
                return null;
            }
        }
    }
}
