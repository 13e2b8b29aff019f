/*
 * Turns one imported CSV batch into a cycle-aligned table for display, optionally combined with
 * readings already stored for the same system. Control runs straight through one method. It
 * normalises timestamps in _csvDataTable, maps CSV fields onto point columns through
 * _pointDataTable and ConstDBData.PointIndex, and reads stored rows into _lastTimeCollectionTable.
 * It then merges or replaces, rounds each row to its slot, keeps the newest row per slot inside a
 * window, fills missing slots and drops an unfinished last slot. State is shared with the rest of
 * Collection through fields: this code rewrites _csvDataTable and _lastTimeCollectionTable and
 * appends to _collectionStartDateTime and _collectionEndDateTime. _lowSystemID, _prefix and
 * _lastCollectedFile must also be set before the call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using EdgeApp.Common;

namespace EdgeApp
{
    public partial class Collection
    {
        #region Method
        /// <summary>
        /// Builds the display table from the imported CSV rows, merged with stored rows when the
        /// last collected file name starts with _prefix. Columns are beforedatetime (raw
        /// timestamp), datetime (cycle slot) and one double column per point. There is one row per
        /// slot, gaps are filled and a partial final slot is dropped. Returns null on a date format
        /// error, a null query result or any exception.
        /// </summary>
        private DataTable CreatIndicatedData(out DateTime createStartDate)
        {
            // Set before the try so the out parameter has a value on every early return, including
            // the catch path. A null return can still carry a real start date once the slot step
            // below has run.
            createStartDate = DateTime.MinValue;
            // Every step of the method sits inside this one block, because failure is reported
            // only as a null return. Work done before a failure is not undone. Column 0 of
            // _csvDataTable may already be rewritten, and _lastTimeCollectionTable may hold the
            // query result, the merged table or the converted CSV rows, depending on how far the
            // code got. _csvDataTable, _pointDataTable, _lastCollectedFile and
            // SystemSettings.Instance are used without null checks, so a null in any of them also
            // ends in the catch.
            try
            {
                
                // Assigned once, from the last CSV row, and afterwards only read by the window
                // filter. Unlike createStartDate it never leaves the method. Because it comes from
                // the CSV alone, stored rows that the query returns for times after the last CSV
                // slot round to later slots and are removed by the filter.
                DateTime createEndDate;
                // Left unassigned until every merged row has been converted, because it depends
                // only on createStartDate and nothing in between reads it. The query has no lower
                // date bound for stored rows at or before the first CSV timestamp. This value, not
                // the SQL, is therefore what limits how much history reaches the result. Older
                // stored slots are still converted row by row and only then discarded by the
                // filter.
                DateTime workStartDate;

                //加工データ収集の戻り値テーブル
                DataTable creatTable = new DataTable();
                // Holds the untouched timestamp of each row. It picks the newest row per slot and
                // checks the final row, and it is removed before the table is returned.
                creatTable.Columns.Add("beforedatetime", typeof(string));
                // Holds the slot the row falls in, the timestamp rounded up to the collection
                // cycle, as a minute string.
                creatTable.Columns.Add("datetime", typeof(string));

                // Names run value_0001 upward. With the "value_0{0:D3}" pattern, 1 gives
                // value_0001 and 256 gives value_0256. The names keep the four-digit form only
                // while the point count stays at 999 or below.
                for (int count = 1; count < ConstDBData.PointIndex.Count + 1; count++)
                {
                    // Builds value_0001 up to value_0N, where N is PointIndex.Count, all typed
                    // double whatever types the stored table uses. Later steps reach these columns
                    // in two ways: the CSV mapping writes by PointIndex position into the clone,
                    // and the copy loop reads and writes by point_id. Both reach the same column
                    // only when PointIndex maps each point_id to point_id minus one and every
                    // point_id lies from 1 to N. A point_id above N names a column this table
                    // lacks, and the copy throws as soon as a value is written to it.
                    creatTable.Columns.Add(string.Format("value_0{0:D3}", count), typeof(double));
                }

                //上位画面表示日付
                foreach (DataRow dr in _csvDataTable.Rows)
                {
                    // Column 0 is read with Field<string>, so the CSV table's first column must be
                    // typed string. Any other column type throws InvalidCastException on the first
                    // row, and the method returns null through the catch before any timestamp is
                    // rewritten. The variable is scoped to one row, so nothing carries over
                    // between iterations.
                    string strDate = null;
                    // The first unparseable timestamp aborts the whole import, logs the file path
                    // and sets DATE_FORMAT. Rows before it have already been rewritten in place.
                    strDate = AnalysisDateFormat(dr.Field<string>(0));
                    // Null is the only result treated as a bad format here. Any non-null string is
                    // written back without further checks and is later parsed by DateTime.Parse in
                    // the current culture. If Parse rejects it, the exception ends in the catch
                    // with no log entry and no DATE_FORMAT code, so a malformed result of
                    // AnalysisDateFormat is reported differently from a null one.
                    if (strDate == null)
                    {
                        // The entry carries the wall-clock time of the failure and the path of the
                        // file being imported. It does not record the row position or the
                        // offending text, so locating the bad line means scanning the file again.
                        // This is the only log call in the method; every other failure path
                        // returns null without a log entry.
                        ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_DATETIME_FORMAT, _collectFilePath);
                        // This is the only assignment to _collectionErrorType in the method, and
                        // the field is not reset when the method starts. After any other null
                        // return the field still holds whatever it held before the call. Its value
                        // therefore marks a date format failure only when it held something else
                        // beforehand.
                        _collectionErrorType = CollectionErrorType.DATE_FORMAT;
                        // Returning here leaves createStartDate at DateTime.MinValue, adds nothing
                        // to _collectionStartDateTime or _collectionEndDateTime, and leaves
                        // _lastTimeCollectionTable as it was before the call. Only column 0 of the
                        // rows already visited in _csvDataTable has changed. A later pass over the
                        // same table would see normalised timestamps up to the failing row and raw
                        // text after it.
                        return null;
                    }
                    // Column 0 is overwritten with the normalised string. The slot arithmetic, the
                    // stored-row query and the merge all read this form rather than the raw CSV
                    // text.
                    dr[0] = strDate;
                }



                //日付1(文字列YYYY/MM/DD HH:MM:00形式)
                TimeSpan collectionSpan = TimeSpan.FromMinutes(SystemSettings.Instance.GetCycle);
                // Needs at least one CSV row; an empty table throws here and the method returns
                // null through the catch. The first row is taken as the earliest.
                DateTime date = DateTime.Parse(_csvDataTable.Rows[0].Field<string>(0));
                // Rounds up to the next multiple of the cycle in ticks: (t + s - 1) / s * s. With
                // a 15 minute cycle, 10:07:30 becomes 10:15 and 10:15:00 stays 10:15. When the
                // cycle divides 1440 minutes the slots fall on clock multiples of the cycle within
                // each day. A cycle of 0 gives zero ticks, the division throws, and the method
                // returns null.
                date = new DateTime((date.Ticks + collectionSpan.Ticks - 1) / collectionSpan.Ticks * collectionSpan.Ticks, date.Kind);
                // Formatting with TIME_FORMAT_YYYYMMDDHHMM and parsing back, both in the current
                // culture, drops any part of the value the format does not print. It also gives
                // the result a Kind of Unspecified whatever Kind the parsed first timestamp had.
                // The two calls must agree on separators, which holds while the culture stays the
                // same between them.
                string time = date.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);
                // Besides being handed back to the caller, this value is the base from which
                // workStartDate is derived. The window's lower edge therefore moves with the first
                // CSV row and never with the stored data, even when stored rows reach much further
                // back.
                createStartDate = DateTime.Parse(time);
                // One cycle before the first slot. With a 15 minute cycle and a first row at
                // 10:07, the slot is 10:15 and createStartDate is 10:00.
                createStartDate = createStartDate.AddMinutes(0 - SystemSettings.Instance.GetCycle);

                //日付2(文字列YYYY/MM/DD HH:MM:00形式)
                TimeSpan collectionEndSpan = TimeSpan.FromMinutes(SystemSettings.Instance.GetCycle);
                // Taken as the latest timestamp, so the CSV rows are expected in time order.
                DateTime dateEnd = DateTime.Parse(_csvDataTable.Rows[_csvDataTable.Rows.Count - 1].Field<string>(0));
                // Applies the same ceiling to the last CSV row. With a 15 minute cycle, a last row
                // at 10:52 gives 11:00, and one at 11:00:00 stays 11:00. The result is taken as
                // the latest slot without comparing it to the other rows. If the last row's slot
                // lies more than three cycles before the first row's slot, the window ends before
                // it begins. No slot then passes the filter, Rows[0] on the empty table throws,
                // and the method returns null.
                dateEnd = new DateTime((dateEnd.Ticks + collectionEndSpan.Ticks - 1) / collectionEndSpan.Ticks * collectionEndSpan.Ticks, dateEnd.Kind);
                // endTime feeds only createEndDate. The query binds dateEnd itself, formatted with
                // LAST_TIME_DATE_FORMAT, together with the first CSV timestamp in its normalised
                // text. The SQL bounds are therefore in whatever form those two produce, while the
                // in-memory window uses this minute string parsed back into a DateTime.
                string endTime = dateEnd.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);
                // The last slot is the inclusive upper bound of the window kept below. The query
                // that follows binds the first CSV timestamp and dateEnd. It loads only stored
                // rows at or before the first CSV row or after the last slot, so stored values
                // inside that span are not read.
                createEndDate = DateTime.Parse(endTime);


                // pastから最終値収集された日付を取り出す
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
                                               AND    (date_time <= ? OR date_time > ?)",
                                                                   _lowSystemID, _csvDataTable.Rows[0].Field<string>(0), dateEnd.ToString(LAST_TIME_DATE_FORMAT));

                // A null query result ends the method without setting _collectionErrorType, and
                // createStartDate is already set.
                if (_lastTimeCollectionTable == null)
                {
                    // The field is left null here rather than restored. Any other member of
                    // Collection that reads _lastTimeCollectionTable after this return sees null,
                    // not the table from an earlier import. No CSV row has been mapped yet, and
                    // the two date lists are untouched.
                    return null;
                }

                // The date_time key lets Merge match stored rows and CSV rows by timestamp. Stored
                // rows sharing a date_time make this assignment throw, and the method returns
                // null.
                _lastTimeCollectionTable.PrimaryKey = new[] { _lastTimeCollectionTable.Columns["date_time"] };
                //2022/01/26 barcode試験データ取り込み対応　START
                DataTable convertCSVDataTable = _lastTimeCollectionTable.Clone();

                // This second pass sees the normalised timestamps written by the first loop. Each
                // CSV row becomes one row of the clone. Its collection_type column, and every
                // point not matched through _pointDataTable, stay DBNull. Merge with
                // preserveChanges false copies every column of an incoming row over the matching
                // stored row. A stored row sharing a date_time with a CSV row therefore also loses
                // its collection_type and any value the CSV row leaves empty.
                foreach (DataRow dr in _csvDataTable.Rows)
                {
                    // The clone has the same columns and date_time primary key as the stored-row
                    // table, so mapped CSV rows and stored rows can be merged.
                    DataRow newRow = convertCSVDataTable.NewRow();
                    // Column 0 of the clone is date_time and receives the normalised CSV
                    // timestamp.
                    newRow[0] = dr[0];

                    // The point table is walked again for every CSV row, and column_position is
                    // parsed anew each time. Two points with the same column_position both receive
                    // that CSV field. When two points lead to the same clone column, the one later
                    // in _pointDataTable overwrites the other. A column_position of 1 points at
                    // field 0, the timestamp. A column_position of 0 gives minus one, which passes
                    // the length check and then throws on the read, returning null.
                    foreach (DataRow csvAssignRow in _pointDataTable.Rows)
                    {
                        // column_position is one-based in the point table, hence the minus one. A
                        // null column_position becomes an empty string, int.Parse throws, and the
                        // whole method returns null.
                        int csvDataPostion = int.Parse(csvAssignRow.Field<long?>("column_position").ToString()) - 1;

                        // Points whose position lies past this row's field count are skipped and
                        // stay DBNull, so short CSV rows do not abort the import.
                        if (csvDataPostion < dr.ItemArray.Length)
                        {
                            // point_id is read with the non-nullable Field<long>, so the column
                            // must be typed Int64, and a DBNull there throws. Convert.ToInt32
                            // throws OverflowException for values outside the int range. In each
                            // case the method returns null through the catch.
                            int pointId = Convert.ToInt32(csvAssignRow.Field<long>("point_id"));
                            // PointIndex[pointId] plus one is the target column, because column 0
                            // of the clone is date_time. A point_id with no entry in PointIndex
                            // throws and the method returns null.
                            int dataPos = ConstDBData.PointIndex[pointId] + 1;
                            // A CSV field is copied into a clone column whose type comes from the
                            // query result, and the DataRow converts it on assignment. A field
                            // that the column type cannot accept throws and ends the method. The
                            // projection after this loop reads every value cell back with
                            // Field<decimal>. A non-empty cell of any other type makes that read
                            // throw as well, so the method returns null.
                            newRow[dataPos] = dr[csvDataPostion];
                        }
                    }

                    // The clone carries the date_time primary key. Two CSV rows with the same
                    // normalised timestamp make this Add throw, so the method returns null.
                    convertCSVDataTable.Rows.Add(newRow);
                }
                //2022/01/26 barcode試験データ取り込み対応　END  
                //2021/12/23 barcode数値表示対応 recipe_barrel_idが同じ場合に上書きしてしまうため修正----------START
                convertCSVDataTable.AsEnumerable()
                    .Select(
                    item => new
                    {
                        date_time = item.Field<string>("date_time").Trim()
                            ,
                        value_0001 = item.IsNull("value_0001") ? "" : item.Field<decimal>("value_0001").ToString()
                            ,
                        value_0002 = item.IsNull("value_0002") ? "" : item.Field<decimal>("value_0002").ToString()
                            ,
                        value_0003 = item.IsNull("value_0003") ? "" : item.Field<decimal>("value_0003").ToString()
                            ,
                        value_0004 = item.IsNull("value_0004") ? "" : item.Field<decimal>("value_0004").ToString()
                            ,
                        value_0005 = item.IsNull("value_0005") ? "" : item.Field<decimal>("value_0005").ToString()
                            ,
                        value_0006 = item.IsNull("value_0006") ? "" : item.Field<decimal>("value_0006").ToString()
                            ,
                        value_0007 = item.IsNull("value_0007") ? "" : item.Field<decimal>("value_0007").ToString()
                            ,
                        value_0008 = item.IsNull("value_0008") ? "" : item.Field<decimal>("value_0008").ToString()
                            ,
                        value_0009 = item.IsNull("value_0009") ? "" : item.Field<decimal>("value_0009").ToString()
                            ,
                        value_0010 = item.IsNull("value_0010") ? "" : item.Field<decimal>("value_0010").ToString()
                            ,
                        value_0011 = item.IsNull("value_0011") ? "" : item.Field<decimal>("value_0011").ToString()
                            ,
                        value_0012 = item.IsNull("value_0012") ? "" : item.Field<decimal>("value_0012").ToString()
                            ,
                        value_0013 = item.IsNull("value_0013") ? "" : item.Field<decimal>("value_0013").ToString()
                            ,
                        value_0014 = item.IsNull("value_0014") ? "" : item.Field<decimal>("value_0014").ToString()
                            ,
                        value_0015 = item.IsNull("value_0015") ? "" : item.Field<decimal>("value_0015").ToString()
                            ,
                        value_0016 = item.IsNull("value_0016") ? "" : item.Field<decimal>("value_0016").ToString()
                            ,
                        value_0017 = item.IsNull("value_0017") ? "" : item.Field<decimal>("value_0017").ToString()
                            ,
                        value_0018 = item.IsNull("value_0018") ? "" : item.Field<decimal>("value_0018").ToString()
                            ,
                        value_0019 = item.IsNull("value_0019") ? "" : item.Field<decimal>("value_0019").ToString()
                            ,
                        value_0020 = item.IsNull("value_0020") ? "" : item.Field<decimal>("value_0020").ToString()
                            ,
                        value_0021 = item.IsNull("value_0021") ? "" : item.Field<decimal>("value_0021").ToString()
                            ,
                        value_0022 = item.IsNull("value_0022") ? "" : item.Field<decimal>("value_0022").ToString()
                            ,
                        value_0023 = item.IsNull("value_0023") ? "" : item.Field<decimal>("value_0023").ToString()
                            ,
                        value_0024 = item.IsNull("value_0024") ? "" : item.Field<decimal>("value_0024").ToString()
                            ,
                        value_0025 = item.IsNull("value_0025") ? "" : item.Field<decimal>("value_0025").ToString()
                            ,
                        value_0026 = item.IsNull("value_0026") ? "" : item.Field<decimal>("value_0026").ToString()
                            ,
                        value_0027 = item.IsNull("value_0027") ? "" : item.Field<decimal>("value_0027").ToString()
                            ,
                        value_0028 = item.IsNull("value_0028") ? "" : item.Field<decimal>("value_0028").ToString()
                            ,
                        value_0029 = item.IsNull("value_0029") ? "" : item.Field<decimal>("value_0029").ToString()
                            ,
                        value_0030 = item.IsNull("value_0030") ? "" : item.Field<decimal>("value_0030").ToString()
                            ,
                        value_0031 = item.IsNull("value_0031") ? "" : item.Field<decimal>("value_0031").ToString()
                            ,
                        value_0032 = item.IsNull("value_0032") ? "" : item.Field<decimal>("value_0032").ToString()
                            ,
                        value_0033 = item.IsNull("value_0033") ? "" : item.Field<decimal>("value_0033").ToString()
                            ,
                        value_0034 = item.IsNull("value_0034") ? "" : item.Field<decimal>("value_0034").ToString()
                            ,
                        value_0035 = item.IsNull("value_0035") ? "" : item.Field<decimal>("value_0035").ToString()
                            ,
                        value_0036 = item.IsNull("value_0036") ? "" : item.Field<decimal>("value_0036").ToString()
                            ,
                        value_0037 = item.IsNull("value_0037") ? "" : item.Field<decimal>("value_0037").ToString()
                            ,
                        value_0038 = item.IsNull("value_0038") ? "" : item.Field<decimal>("value_0038").ToString()
                            ,
                        value_0039 = item.IsNull("value_0039") ? "" : item.Field<decimal>("value_0039").ToString()
                            ,
                        value_0040 = item.IsNull("value_0040") ? "" : item.Field<decimal>("value_0040").ToString()
                            ,
                        value_0041 = item.IsNull("value_0041") ? "" : item.Field<decimal>("value_0041").ToString()
                            ,
                        value_0042 = item.IsNull("value_0042") ? "" : item.Field<decimal>("value_0042").ToString()
                            ,
                        value_0043 = item.IsNull("value_0043") ? "" : item.Field<decimal>("value_0043").ToString()
                            ,
                        value_0044 = item.IsNull("value_0044") ? "" : item.Field<decimal>("value_0044").ToString()
                            ,
                        value_0045 = item.IsNull("value_0045") ? "" : item.Field<decimal>("value_0045").ToString()
                            ,
                        value_0046 = item.IsNull("value_0046") ? "" : item.Field<decimal>("value_0046").ToString()
                            ,
                        value_0047 = item.IsNull("value_0047") ? "" : item.Field<decimal>("value_0047").ToString()
                            ,
                        value_0048 = item.IsNull("value_0048") ? "" : item.Field<decimal>("value_0048").ToString()
                            ,
                        value_0049 = item.IsNull("value_0049") ? "" : item.Field<decimal>("value_0049").ToString()
                            ,
                        value_0050 = item.IsNull("value_0050") ? "" : item.Field<decimal>("value_0050").ToString()
                            ,
                        value_0051 = item.IsNull("value_0051") ? "" : item.Field<decimal>("value_0051").ToString()
                            ,
                        value_0052 = item.IsNull("value_0052") ? "" : item.Field<decimal>("value_0052").ToString()
                            ,
                        value_0053 = item.IsNull("value_0053") ? "" : item.Field<decimal>("value_0053").ToString()
                            ,
                        value_0054 = item.IsNull("value_0054") ? "" : item.Field<decimal>("value_0054").ToString()
                            ,
                        value_0055 = item.IsNull("value_0055") ? "" : item.Field<decimal>("value_0055").ToString()
                            ,
                        value_0056 = item.IsNull("value_0056") ? "" : item.Field<decimal>("value_0056").ToString()
                            ,
                        value_0057 = item.IsNull("value_0057") ? "" : item.Field<decimal>("value_0057").ToString()
                            ,
                        value_0058 = item.IsNull("value_0058") ? "" : item.Field<decimal>("value_0058").ToString()
                            ,
                        value_0059 = item.IsNull("value_0059") ? "" : item.Field<decimal>("value_0059").ToString()
                            ,
                        value_0060 = item.IsNull("value_0060") ? "" : item.Field<decimal>("value_0060").ToString()
                            ,
                        value_0061 = item.IsNull("value_0061") ? "" : item.Field<decimal>("value_0061").ToString()
                            ,
                        value_0062 = item.IsNull("value_0062") ? "" : item.Field<decimal>("value_0062").ToString()
                            ,
                        value_0063 = item.IsNull("value_0063") ? "" : item.Field<decimal>("value_0063").ToString()
                            ,
                        value_0064 = item.IsNull("value_0064") ? "" : item.Field<decimal>("value_0064").ToString()
                            ,
                        value_0065 = item.IsNull("value_0065") ? "" : item.Field<decimal>("value_0065").ToString()
                            ,
                        value_0066 = item.IsNull("value_0066") ? "" : item.Field<decimal>("value_0066").ToString()
                            ,
                        value_0067 = item.IsNull("value_0067") ? "" : item.Field<decimal>("value_0067").ToString()
                            ,
                        value_0068 = item.IsNull("value_0068") ? "" : item.Field<decimal>("value_0068").ToString()
                            ,
                        value_0069 = item.IsNull("value_0069") ? "" : item.Field<decimal>("value_0069").ToString()
                            ,
                        value_0070 = item.IsNull("value_0070") ? "" : item.Field<decimal>("value_0070").ToString()
                            ,
                        value_0071 = item.IsNull("value_0071") ? "" : item.Field<decimal>("value_0071").ToString()
                            ,
                        value_0072 = item.IsNull("value_0072") ? "" : item.Field<decimal>("value_0072").ToString()
                            ,
                        value_0073 = item.IsNull("value_0073") ? "" : item.Field<decimal>("value_0073").ToString()
                            ,
                        value_0074 = item.IsNull("value_0074") ? "" : item.Field<decimal>("value_0074").ToString()
                            ,
                        value_0075 = item.IsNull("value_0075") ? "" : item.Field<decimal>("value_0075").ToString()
                            ,
                        value_0076 = item.IsNull("value_0076") ? "" : item.Field<decimal>("value_0076").ToString()
                            ,
                        value_0077 = item.IsNull("value_0077") ? "" : item.Field<decimal>("value_0077").ToString()
                            ,
                        value_0078 = item.IsNull("value_0078") ? "" : item.Field<decimal>("value_0078").ToString()
                            ,
                        value_0079 = item.IsNull("value_0079") ? "" : item.Field<decimal>("value_0079").ToString()
                            ,
                        value_0080 = item.IsNull("value_0080") ? "" : item.Field<decimal>("value_0080").ToString()
                            ,
                        value_0081 = item.IsNull("value_0081") ? "" : item.Field<decimal>("value_0081").ToString()
                            ,
                        value_0082 = item.IsNull("value_0082") ? "" : item.Field<decimal>("value_0082").ToString()
                            ,
                        value_0083 = item.IsNull("value_0083") ? "" : item.Field<decimal>("value_0083").ToString()
                            ,
                        value_0084 = item.IsNull("value_0084") ? "" : item.Field<decimal>("value_0084").ToString()
                            ,
                        value_0085 = item.IsNull("value_0085") ? "" : item.Field<decimal>("value_0085").ToString()
                            ,
                        value_0086 = item.IsNull("value_0086") ? "" : item.Field<decimal>("value_0086").ToString()
                            ,
                        value_0087 = item.IsNull("value_0087") ? "" : item.Field<decimal>("value_0087").ToString()
                            ,
                        value_0088 = item.IsNull("value_0088") ? "" : item.Field<decimal>("value_0088").ToString()
                            ,
                        value_0089 = item.IsNull("value_0089") ? "" : item.Field<decimal>("value_0089").ToString()
                            ,
                        value_0090 = item.IsNull("value_0090") ? "" : item.Field<decimal>("value_0090").ToString()
                            ,
                        value_0091 = item.IsNull("value_0091") ? "" : item.Field<decimal>("value_0091").ToString()
                            ,
                        value_0092 = item.IsNull("value_0092") ? "" : item.Field<decimal>("value_0092").ToString()
                            ,
                        value_0093 = item.IsNull("value_0093") ? "" : item.Field<decimal>("value_0093").ToString()
                            ,
                        value_0094 = item.IsNull("value_0094") ? "" : item.Field<decimal>("value_0094").ToString()
                            ,
                        value_0095 = item.IsNull("value_0095") ? "" : item.Field<decimal>("value_0095").ToString()
                            ,
                        value_0096 = item.IsNull("value_0096") ? "" : item.Field<decimal>("value_0096").ToString()
                            ,
                        value_0097 = item.IsNull("value_0097") ? "" : item.Field<decimal>("value_0097").ToString()
                            ,
                        value_0098 = item.IsNull("value_0098") ? "" : item.Field<decimal>("value_0098").ToString()
                            ,
                        value_0099 = item.IsNull("value_0099") ? "" : item.Field<decimal>("value_0099").ToString()
                            ,
                        value_0100 = item.IsNull("value_0100") ? "" : item.Field<decimal>("value_0100").ToString()
                            ,
                        value_0101 = item.IsNull("value_0101") ? "" : item.Field<decimal>("value_0101").ToString()
                            ,
                        value_0102 = item.IsNull("value_0102") ? "" : item.Field<decimal>("value_0102").ToString()
                            ,
                        value_0103 = item.IsNull("value_0103") ? "" : item.Field<decimal>("value_0103").ToString()
                            ,
                        value_0104 = item.IsNull("value_0104") ? "" : item.Field<decimal>("value_0104").ToString()
                            ,
                        value_0105 = item.IsNull("value_0105") ? "" : item.Field<decimal>("value_0105").ToString()
                            ,
                        value_0106 = item.IsNull("value_0106") ? "" : item.Field<decimal>("value_0106").ToString()
                            ,
                        value_0107 = item.IsNull("value_0107") ? "" : item.Field<decimal>("value_0107").ToString()
                            ,
                        value_0108 = item.IsNull("value_0108") ? "" : item.Field<decimal>("value_0108").ToString()
                            ,
                        value_0109 = item.IsNull("value_0109") ? "" : item.Field<decimal>("value_0109").ToString()
                            ,
                        value_0110 = item.IsNull("value_0110") ? "" : item.Field<decimal>("value_0110").ToString()
                            ,
                        value_0111 = item.IsNull("value_0111") ? "" : item.Field<decimal>("value_0111").ToString()
                            ,
                        value_0112 = item.IsNull("value_0112") ? "" : item.Field<decimal>("value_0112").ToString()
                            ,
                        value_0113 = item.IsNull("value_0113") ? "" : item.Field<decimal>("value_0113").ToString()
                            ,
                        value_0114 = item.IsNull("value_0114") ? "" : item.Field<decimal>("value_0114").ToString()
                            ,
                        value_0115 = item.IsNull("value_0115") ? "" : item.Field<decimal>("value_0115").ToString()
                            ,
                        value_0116 = item.IsNull("value_0116") ? "" : item.Field<decimal>("value_0116").ToString()
                            ,
                        value_0117 = item.IsNull("value_0117") ? "" : item.Field<decimal>("value_0117").ToString()
                            ,
                        value_0118 = item.IsNull("value_0118") ? "" : item.Field<decimal>("value_0118").ToString()
                            ,
                        value_0119 = item.IsNull("value_0119") ? "" : item.Field<decimal>("value_0119").ToString()
                            ,
                        value_0120 = item.IsNull("value_0120") ? "" : item.Field<decimal>("value_0120").ToString()
                            ,
                        value_0121 = item.IsNull("value_0121") ? "" : item.Field<decimal>("value_0121").ToString()
                            ,
                        value_0122 = item.IsNull("value_0122") ? "" : item.Field<decimal>("value_0122").ToString()
                            ,
                        value_0123 = item.IsNull("value_0123") ? "" : item.Field<decimal>("value_0123").ToString()
                            ,
                        value_0124 = item.IsNull("value_0124") ? "" : item.Field<decimal>("value_0124").ToString()
                            ,
                        value_0125 = item.IsNull("value_0125") ? "" : item.Field<decimal>("value_0125").ToString()
                            ,
                        value_0126 = item.IsNull("value_0126") ? "" : item.Field<decimal>("value_0126").ToString()
                            ,
                        value_0127 = item.IsNull("value_0127") ? "" : item.Field<decimal>("value_0127").ToString()
                            ,
                        value_0128 = item.IsNull("value_0128") ? "" : item.Field<decimal>("value_0128").ToString()
                            ,
                        value_0129 = item.IsNull("value_0129") ? "" : item.Field<decimal>("value_0129").ToString()
                            ,
                        value_0130 = item.IsNull("value_0130") ? "" : item.Field<decimal>("value_0130").ToString()
                            ,
                        value_0131 = item.IsNull("value_0131") ? "" : item.Field<decimal>("value_0131").ToString()
                            ,
                        value_0132 = item.IsNull("value_0132") ? "" : item.Field<decimal>("value_0132").ToString()
                            ,
                        value_0133 = item.IsNull("value_0133") ? "" : item.Field<decimal>("value_0133").ToString()
                            ,
                        value_0134 = item.IsNull("value_0134") ? "" : item.Field<decimal>("value_0134").ToString()
                            ,
                        value_0135 = item.IsNull("value_0135") ? "" : item.Field<decimal>("value_0135").ToString()
                            ,
                        value_0136 = item.IsNull("value_0136") ? "" : item.Field<decimal>("value_0136").ToString()
                            ,
                        value_0137 = item.IsNull("value_0137") ? "" : item.Field<decimal>("value_0137").ToString()
                            ,
                        value_0138 = item.IsNull("value_0138") ? "" : item.Field<decimal>("value_0138").ToString()
                            ,
                        value_0139 = item.IsNull("value_0139") ? "" : item.Field<decimal>("value_0139").ToString()
                            ,
                        value_0140 = item.IsNull("value_0140") ? "" : item.Field<decimal>("value_0140").ToString()
                            ,
                        value_0141 = item.IsNull("value_0141") ? "" : item.Field<decimal>("value_0141").ToString()
                            ,
                        value_0142 = item.IsNull("value_0142") ? "" : item.Field<decimal>("value_0142").ToString()
                            ,
                        value_0143 = item.IsNull("value_0143") ? "" : item.Field<decimal>("value_0143").ToString()
                            ,
                        value_0144 = item.IsNull("value_0144") ? "" : item.Field<decimal>("value_0144").ToString()
                            ,
                        value_0145 = item.IsNull("value_0145") ? "" : item.Field<decimal>("value_0145").ToString()
                            ,
                        value_0146 = item.IsNull("value_0146") ? "" : item.Field<decimal>("value_0146").ToString()
                            ,
                        value_0147 = item.IsNull("value_0147") ? "" : item.Field<decimal>("value_0147").ToString()
                            ,
                        value_0148 = item.IsNull("value_0148") ? "" : item.Field<decimal>("value_0148").ToString()
                            ,
                        value_0149 = item.IsNull("value_0149") ? "" : item.Field<decimal>("value_0149").ToString()
                            ,
                        value_0150 = item.IsNull("value_0150") ? "" : item.Field<decimal>("value_0150").ToString()
                            ,
                        value_0151 = item.IsNull("value_0151") ? "" : item.Field<decimal>("value_0151").ToString()
                            ,
                        value_0152 = item.IsNull("value_0152") ? "" : item.Field<decimal>("value_0152").ToString()
                            ,
                        value_0153 = item.IsNull("value_0153") ? "" : item.Field<decimal>("value_0153").ToString()
                            ,
                        value_0154 = item.IsNull("value_0154") ? "" : item.Field<decimal>("value_0154").ToString()
                            ,
                        value_0155 = item.IsNull("value_0155") ? "" : item.Field<decimal>("value_0155").ToString()
                            ,
                        value_0156 = item.IsNull("value_0156") ? "" : item.Field<decimal>("value_0156").ToString()
                            ,
                        value_0157 = item.IsNull("value_0157") ? "" : item.Field<decimal>("value_0157").ToString()
                            ,
                        value_0158 = item.IsNull("value_0158") ? "" : item.Field<decimal>("value_0158").ToString()
                            ,
                        value_0159 = item.IsNull("value_0159") ? "" : item.Field<decimal>("value_0159").ToString()
                            ,
                        value_0160 = item.IsNull("value_0160") ? "" : item.Field<decimal>("value_0160").ToString()
                            ,
                        value_0161 = item.IsNull("value_0161") ? "" : item.Field<decimal>("value_0161").ToString()
                            ,
                        value_0162 = item.IsNull("value_0162") ? "" : item.Field<decimal>("value_0162").ToString()
                            ,
                        value_0163 = item.IsNull("value_0163") ? "" : item.Field<decimal>("value_0163").ToString()
                            ,
                        value_0164 = item.IsNull("value_0164") ? "" : item.Field<decimal>("value_0164").ToString()
                            ,
                        value_0165 = item.IsNull("value_0165") ? "" : item.Field<decimal>("value_0165").ToString()
                            ,
                        value_0166 = item.IsNull("value_0166") ? "" : item.Field<decimal>("value_0166").ToString()
                            ,
                        value_0167 = item.IsNull("value_0167") ? "" : item.Field<decimal>("value_0167").ToString()
                            ,
                        value_0168 = item.IsNull("value_0168") ? "" : item.Field<decimal>("value_0168").ToString()
                            ,
                        value_0169 = item.IsNull("value_0169") ? "" : item.Field<decimal>("value_0169").ToString()
                            ,
                        value_0170 = item.IsNull("value_0170") ? "" : item.Field<decimal>("value_0170").ToString()
                            ,
                        value_0171 = item.IsNull("value_0171") ? "" : item.Field<decimal>("value_0171").ToString()
                            ,
                        value_0172 = item.IsNull("value_0172") ? "" : item.Field<decimal>("value_0172").ToString()
                            ,
                        value_0173 = item.IsNull("value_0173") ? "" : item.Field<decimal>("value_0173").ToString()
                            ,
                        value_0174 = item.IsNull("value_0174") ? "" : item.Field<decimal>("value_0174").ToString()
                            ,
                        value_0175 = item.IsNull("value_0175") ? "" : item.Field<decimal>("value_0175").ToString()
                            ,
                        value_0176 = item.IsNull("value_0176") ? "" : item.Field<decimal>("value_0176").ToString()
                            ,
                        value_0177 = item.IsNull("value_0177") ? "" : item.Field<decimal>("value_0177").ToString()
                            ,
                        value_0178 = item.IsNull("value_0178") ? "" : item.Field<decimal>("value_0178").ToString()
                            ,
                        value_0179 = item.IsNull("value_0179") ? "" : item.Field<decimal>("value_0179").ToString()
                            ,
                        value_0180 = item.IsNull("value_0180") ? "" : item.Field<decimal>("value_0180").ToString()
                            ,
                        value_0181 = item.IsNull("value_0181") ? "" : item.Field<decimal>("value_0181").ToString()
                            ,
                        value_0182 = item.IsNull("value_0182") ? "" : item.Field<decimal>("value_0182").ToString()
                            ,
                        value_0183 = item.IsNull("value_0183") ? "" : item.Field<decimal>("value_0183").ToString()
                            ,
                        value_0184 = item.IsNull("value_0184") ? "" : item.Field<decimal>("value_0184").ToString()
                            ,
                        value_0185 = item.IsNull("value_0185") ? "" : item.Field<decimal>("value_0185").ToString()
                            ,
                        value_0186 = item.IsNull("value_0186") ? "" : item.Field<decimal>("value_0186").ToString()
                            ,
                        value_0187 = item.IsNull("value_0187") ? "" : item.Field<decimal>("value_0187").ToString()
                            ,
                        value_0188 = item.IsNull("value_0188") ? "" : item.Field<decimal>("value_0188").ToString()
                            ,
                        value_0189 = item.IsNull("value_0189") ? "" : item.Field<decimal>("value_0189").ToString()
                            ,
                        value_0190 = item.IsNull("value_0190") ? "" : item.Field<decimal>("value_0190").ToString()
                            ,
                        value_0191 = item.IsNull("value_0191") ? "" : item.Field<decimal>("value_0191").ToString()
                            ,
                        value_0192 = item.IsNull("value_0192") ? "" : item.Field<decimal>("value_0192").ToString()
                            ,
                        value_0193 = item.IsNull("value_0193") ? "" : item.Field<decimal>("value_0193").ToString()
                            ,
                        value_0194 = item.IsNull("value_0194") ? "" : item.Field<decimal>("value_0194").ToString()
                            ,
                        value_0195 = item.IsNull("value_0195") ? "" : item.Field<decimal>("value_0195").ToString()
                            ,
                        value_0196 = item.IsNull("value_0196") ? "" : item.Field<decimal>("value_0196").ToString()
                            ,
                        value_0197 = item.IsNull("value_0197") ? "" : item.Field<decimal>("value_0197").ToString()
                            ,
                        value_0198 = item.IsNull("value_0198") ? "" : item.Field<decimal>("value_0198").ToString()
                            ,
                        value_0199 = item.IsNull("value_0199") ? "" : item.Field<decimal>("value_0199").ToString()
                            ,
                        value_0200 = item.IsNull("value_0200") ? "" : item.Field<decimal>("value_0200").ToString()
                            ,
                        value_0201 = item.IsNull("value_0201") ? "" : item.Field<decimal>("value_0201").ToString()
                            ,
                        value_0202 = item.IsNull("value_0202") ? "" : item.Field<decimal>("value_0202").ToString()
                            ,
                        value_0203 = item.IsNull("value_0203") ? "" : item.Field<decimal>("value_0203").ToString()
                            ,
                        value_0204 = item.IsNull("value_0204") ? "" : item.Field<decimal>("value_0204").ToString()
                            ,
                        value_0205 = item.IsNull("value_0205") ? "" : item.Field<decimal>("value_0205").ToString()
                            ,
                        value_0206 = item.IsNull("value_0206") ? "" : item.Field<decimal>("value_0206").ToString()
                            ,
                        value_0207 = item.IsNull("value_0207") ? "" : item.Field<decimal>("value_0207").ToString()
                            ,
                        value_0208 = item.IsNull("value_0208") ? "" : item.Field<decimal>("value_0208").ToString()
                            ,
                        value_0209 = item.IsNull("value_0209") ? "" : item.Field<decimal>("value_0209").ToString()
                            ,
                        value_0210 = item.IsNull("value_0210") ? "" : item.Field<decimal>("value_0210").ToString()
                            ,
                        value_0211 = item.IsNull("value_0211") ? "" : item.Field<decimal>("value_0211").ToString()
                            ,
                        value_0212 = item.IsNull("value_0212") ? "" : item.Field<decimal>("value_0212").ToString()
                            ,
                        value_0213 = item.IsNull("value_0213") ? "" : item.Field<decimal>("value_0213").ToString()
                            ,
                        value_0214 = item.IsNull("value_0214") ? "" : item.Field<decimal>("value_0214").ToString()
                            ,
                        value_0215 = item.IsNull("value_0215") ? "" : item.Field<decimal>("value_0215").ToString()
                            ,
                        value_0216 = item.IsNull("value_0216") ? "" : item.Field<decimal>("value_0216").ToString()
                            ,
                        value_0217 = item.IsNull("value_0217") ? "" : item.Field<decimal>("value_0217").ToString()
                            ,
                        value_0218 = item.IsNull("value_0218") ? "" : item.Field<decimal>("value_0218").ToString()
                            ,
                        value_0219 = item.IsNull("value_0219") ? "" : item.Field<decimal>("value_0219").ToString()
                            ,
                        value_0220 = item.IsNull("value_0220") ? "" : item.Field<decimal>("value_0220").ToString()
                            ,
                        value_0221 = item.IsNull("value_0221") ? "" : item.Field<decimal>("value_0221").ToString()
                            ,
                        value_0222 = item.IsNull("value_0222") ? "" : item.Field<decimal>("value_0222").ToString()
                            ,
                        value_0223 = item.IsNull("value_0223") ? "" : item.Field<decimal>("value_0223").ToString()
                            ,
                        value_0224 = item.IsNull("value_0224") ? "" : item.Field<decimal>("value_0224").ToString()
                            ,
                        value_0225 = item.IsNull("value_0225") ? "" : item.Field<decimal>("value_0225").ToString()
                            ,
                        value_0226 = item.IsNull("value_0226") ? "" : item.Field<decimal>("value_0226").ToString()
                            ,
                        value_0227 = item.IsNull("value_0227") ? "" : item.Field<decimal>("value_0227").ToString()
                            ,
                        value_0228 = item.IsNull("value_0228") ? "" : item.Field<decimal>("value_0228").ToString()
                            ,
                        value_0229 = item.IsNull("value_0229") ? "" : item.Field<decimal>("value_0229").ToString()
                            ,
                        value_0230 = item.IsNull("value_0230") ? "" : item.Field<decimal>("value_0230").ToString()
                            ,
                        value_0231 = item.IsNull("value_0231") ? "" : item.Field<decimal>("value_0231").ToString()
                            ,
                        value_0232 = item.IsNull("value_0232") ? "" : item.Field<decimal>("value_0232").ToString()
                            ,
                        value_0233 = item.IsNull("value_0233") ? "" : item.Field<decimal>("value_0233").ToString()
                            ,
                        value_0234 = item.IsNull("value_0234") ? "" : item.Field<decimal>("value_0234").ToString()
                            ,
                        value_0235 = item.IsNull("value_0235") ? "" : item.Field<decimal>("value_0235").ToString()
                            ,
                        value_0236 = item.IsNull("value_0236") ? "" : item.Field<decimal>("value_0236").ToString()
                            ,
                        value_0237 = item.IsNull("value_0237") ? "" : item.Field<decimal>("value_0237").ToString()
                            ,
                        value_0238 = item.IsNull("value_0238") ? "" : item.Field<decimal>("value_0238").ToString()
                            ,
                        value_0239 = item.IsNull("value_0239") ? "" : item.Field<decimal>("value_0239").ToString()
                            ,
                        value_0240 = item.IsNull("value_0240") ? "" : item.Field<decimal>("value_0240").ToString()
                            ,
                        value_0241 = item.IsNull("value_0241") ? "" : item.Field<decimal>("value_0241").ToString()
                            ,
                        value_0242 = item.IsNull("value_0242") ? "" : item.Field<decimal>("value_0242").ToString()
                            ,
                        value_0243 = item.IsNull("value_0243") ? "" : item.Field<decimal>("value_0243").ToString()
                            ,
                        value_0244 = item.IsNull("value_0244") ? "" : item.Field<decimal>("value_0244").ToString()
                            ,
                        value_0245 = item.IsNull("value_0245") ? "" : item.Field<decimal>("value_0245").ToString()
                            ,
                        value_0246 = item.IsNull("value_0246") ? "" : item.Field<decimal>("value_0246").ToString()
                            ,
                        value_0247 = item.IsNull("value_0247") ? "" : item.Field<decimal>("value_0247").ToString()
                            ,
                        value_0248 = item.IsNull("value_0248") ? "" : item.Field<decimal>("value_0248").ToString()
                            ,
                        value_0249 = item.IsNull("value_0249") ? "" : item.Field<decimal>("value_0249").ToString()
                            ,
                        value_0250 = item.IsNull("value_0250") ? "" : item.Field<decimal>("value_0250").ToString()
                            ,
                        value_0251 = item.IsNull("value_0251") ? "" : item.Field<decimal>("value_0251").ToString()
                            ,
                        value_0252 = item.IsNull("value_0252") ? "" : item.Field<decimal>("value_0252").ToString()
                            ,
                        value_0253 = item.IsNull("value_0253") ? "" : item.Field<decimal>("value_0253").ToString()
                            ,
                        value_0254 = item.IsNull("value_0254") ? "" : item.Field<decimal>("value_0254").ToString()
                            ,
                        value_0255 = item.IsNull("value_0255") ? "" : item.Field<decimal>("value_0255").ToString()
                            ,
                        value_0256 = item.IsNull("value_0256") ? "" : item.Field<decimal>("value_0256").ToString()
                    })
                    .ToList();
                //2021/12/23----------END

                //past取出値と収集データマージ
                if (_lastCollectedFile.StartsWith(_prefix))
                {
                    // Merge with preserveChanges false overwrites a stored row with the CSV values
                    // when the date_time strings are identical, and appends the rest. A CSV
                    // timestamp written differently from the stored one therefore sits beside it
                    // instead of replacing it.
                    _lastTimeCollectionTable.Merge(convertCSVDataTable, false);
                }
                else
                {
                    // Here stored rows are dropped entirely and only the CSV rows are used.
                    _lastTimeCollectionTable = convertCSVDataTable;
                }

                // Rows come in merge order, stored rows first and then appended ones, not time
                // order. The grouping step below sorts them.
                foreach (DataRow dr in _lastTimeCollectionTable.Rows)
                {
                    // 新しい行を定義
                    DataRow newRow = creatTable.NewRow();

                    #region 日時生成処理
                    // Kept raw so the newest reading per slot can be chosen and the final row
                    // checked.
                    newRow["beforedatetime"] = dr.Field<string>("date_time");

                    // GetCycle is read again for every merged row, as it is for the first slot,
                    // the last slot, workStartDate and each gap step. Slots, window bounds and gap
                    // steps line up only while it returns the same value throughout one call. The
                    // exact-equality test in the gap loop relies on every slot being a ceiling to
                    // that one cycle.
                    TimeSpan newCollectionSpan = TimeSpan.FromMinutes(SystemSettings.Instance.GetCycle);
                    // date_time holds the stored text for stored rows and the normalised CSV text
                    // for imported rows, and both are parsed in the current culture. A stored
                    // value that Parse rejects aborts the whole import through the catch. The
                    // value cannot be null, because setting date_time as the primary key disallows
                    // nulls, and the clone keeps that key.
                    DateTime newDate = DateTime.Parse(dr.Field<string>("date_time"));
                    // Same ceiling as for the first row. With a 5 minute cycle, 10:01 becomes
                    // 10:05, 10:05:00 stays 10:05 and 10:05:01 becomes 10:10.
                    newDate = new DateTime((newDate.Ticks + newCollectionSpan.Ticks - 1) / newCollectionSpan.Ticks * newCollectionSpan.Ticks, newDate.Kind);
                    // The slot is stored as text because it serves as the grouping key below; the
                    // filter and the gap loop parse it back into a DateTime. With a 5 minute
                    // cycle, raw times 10:01 and 10:04 both get 10:05 and compete for that slot,
                    // while beforedatetime keeps them apart.
                    newRow["datetime"] = newDate.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);

                    #endregion
                    // Only points listed in _pointDataTable are copied; any other value column
                    // stays DBNull.
                    foreach (DataRow drAgr in _pointDataTable.Rows)
                    {
                        // Serves only as the out target of TryParse. Its starting 0 is never
                        // stored, because the cell is written only when parsing succeeds. A failed
                        // parse therefore leaves DBNull, not zero.
                        double i = 0;
                        // point_id selects the column directly. It must lie from 1 to 256 for the
                        // stored-row table, which has value_0001 to value_0256, and from 1 to
                        // PointIndex.Count for creatTable. A point_id outside the first range
                        // throws when dr[colName] is read. One outside the second range throws
                        // only when a value is written to newRow. Both end in null.
                        int dataId = Convert.ToInt32(drAgr.Field<long>("point_id"));

                        // The column name comes from point_id itself, in the same value_0 plus
                        // three digits form used when the table was built.
                        string colName = string.Format(@"value_0{0:D3}", dataId);
                        // A null data_type parses as an empty string and throws, which makes the
                        // method return null.
                        int type = int.Parse(drAgr.Field<long?>("data_type").ToString());
                        // Data types 8, 9 and 10 are read as unsigned hexadecimal; all others go
                        // through double.TryParse.
                        if ((type == 8) ||
                            (type == 9) ||
                            (type == 10))
                        {
                            //2021/4/27 paar系16進数データ対応
                            if (!dr[colName].ToString().Equals(""))
                            {
                                // AllowHexSpecifier accepts bare hex digits only, so "1F" gives
                                // 31. A "0x" prefix, surrounding spaces or a non-hex character
                                // throw and abort the whole method. An empty cell is skipped and
                                // stays DBNull. Stored as double, values above 2^53 lose their low
                                // digits.
                                newRow[colName] = ulong.Parse(dr[colName].ToString(), NumberStyles.AllowHexSpecifier);
                            }
                        }
                        else if (double.TryParse(dr[colName].ToString(), out i))
                        {
                            // TryParse uses the current culture's number format. An unparseable
                            // value only leaves this cell DBNull and does not abort, unlike the
                            // hex path.
                            newRow[colName] = i;
                        }
                    }

                    // Every merged row is added here, including ones outside the display window,
                    // which the filter below removes.
                    creatTable.Rows.Add(newRow);

                }
                // Three cycles before the first slot. With a 15 minute cycle and a first row at
                // 10:07, the slot is 10:15, createStartDate is 10:00 and workStartDate is 9:30.
                // Stored slots from 9:30 on stay in the window.
                workStartDate = createStartDate.AddMinutes(0 - (SystemSettings.Instance.GetCycle * 2));
                

                //収集周期削除追加後の処理 Ver2.10.0b

                //収集データテーブルの複製
                DataTable distProduceTable = new DataTable();
                // Structure only; rows are imported slot by slot below.
                distProduceTable = creatTable.Clone();

                //重複データを最新のものに絞り込む
                var renewDatetimeRow = from cntDatetime in creatTable.AsEnumerable()
                                       where (DateTime.Compare(workStartDate, DateTime.Parse(cntDatetime.Field<string>("datetime"))) <= 0 &&
                                              DateTime.Compare(createEndDate, DateTime.Parse(cntDatetime.Field<string>("datetime"))) >= 0)
                                       orderby cntDatetime.Field<string>("datetime")
                                       group cntDatetime by cntDatetime.Field<string>("datetime") into dateTimeGroup
                                       let maxBeforeDatetime = dateTimeGroup.Max(maxRow => maxRow.Field<string>("beforedatetime"))
                                       orderby dateTimeGroup.Key
                                       select new
                                       {
                                           // Groups are keyed by the datetime string. String order
                                           // matches time order only while
                                           // TIME_FORMAT_YYYYMMDDHHMM is fixed-width and year
                                           // first.
                                           dateTimeGroup.Key
                                           ,
                                           MaxRecord = dateTimeGroup.Where(maxRow => maxRow.Field<string>("beforedatetime") == maxBeforeDatetime)
                                       };

                // Each slot keeps the row or rows whose raw beforedatetime is the greatest string
                // in the group, so the newest reading wins. Since date_time is a primary key, the
                // raw strings in a group differ, and one row per slot remains in practice.
                foreach (var row in renewDatetimeRow)
                {
                    // MaxRecord is a deferred Where over the group and is evaluated only here. The
                    // outer query is ordered by slot key, so rows reach distProduceTable in
                    // ascending slot order, which the gap loop depends on. The winner is chosen by
                    // comparing raw strings: with a 15 minute cycle, a stored 10:05 and a CSV
                    // 10:07 both fall into 10:15, and the CSV row wins as the greater string. Such
                    // a ranking follows time only when both sources write timestamps in the same
                    // fixed-width, year-first form.
                    foreach (DataRow addRow in row.MaxRecord)
                    {
                        // ImportRow copies the values, so later inserts into distProduceTable
                        // leave creatTable untouched.
                        distProduceTable.ImportRow(addRow);
                    }
                }

                //データテーブルのコピーを作成
                DataTable copyDataTable = new DataTable();
                // The loop walks a snapshot because rows are inserted into distProduceTable while
                // iterating; changing the iterated table inside foreach would throw.
                copyDataTable = distProduceTable.Copy();

                // Filling starts at the first kept slot, so nothing is added before it. If no row
                // fell inside the window, Rows[0] throws and the method returns null.
                DateTime cntDateTime = DateTime.Parse(distProduceTable.Rows[0].Field<string>("datetime"));
                // Position in distProduceTable, which runs ahead of the snapshot position by the
                // number of rows already inserted.
                int index = 0;
                // For the first snapshot row the while body never runs, because cntDateTime was
                // read from that same row. Each later row is compared with cntDateTime after its
                // datetime string is parsed, and one gap row is inserted per missing cycle until
                // the two are equal. A row gets one gap row fewer than the number of cycles
                // separating it from the previous row. With a 15 minute cycle, kept slots 10:00
                // and 11:00 receive three gap rows between them.
                foreach (DataRow cntRow in copyDataTable.Rows)
                {

                    //抜けのある時間埋める
                    while (!cntDateTime.Equals(DateTime.Parse(cntRow.Field<string>("datetime"))))
                    {
                        // The inner loop ends only because every slot is a ceiling to the same
                        // cycle and the slots are ascending, so cntDateTime always reaches the
                        // next existing slot. With a 15 minute cycle and slots 10:00, 10:15 and
                        // 10:45, one empty 10:30 row is inserted at index 2.
                        DataRow newRow = distProduceTable.NewRow();

                        // Gap rows get a slot but no beforedatetime. They are only ever inserted
                        // before an existing row, so the last row is always an imported one.
                        newRow["datetime"] = cntDateTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);
                        // Starts at 2 to leave beforedatetime and datetime alone and clear only
                        // the value columns.
                        for (int setCount = 2; setCount < distProduceTable.Columns.Count; setCount++)
                        {
                            // Gap rows carry no reading in any value column, so anything reading
                            // the result sees an empty cell for that slot rather than zero. Column
                            // indices are positional, so this loop depends on the column order set
                            // when creatTable was built, which Clone keeps.
                            newRow[setCount] = DBNull.Value;
                        }

                        // Inserting at index keeps the table in slot order.
                        distProduceTable.Rows.InsertAt(newRow, index);

                        // The step is the same cycle used for slot rounding, so with a
                        // whole-minute cycle cntDateTime moves from one slot boundary to the next.
                        // AddMinutes on these Unspecified values adds plain elapsed ticks, so a
                        // daylight-saving change in the local zone does not shift the sequence.
                        cntDateTime = cntDateTime.AddMinutes(SystemSettings.Instance.GetCycle);
                        // Moving index past the inserted row keeps it on the snapshot row still
                        // being matched. The next gap row, or the match itself, is then counted
                        // from the right place. Without this step the next InsertAt would land one
                        // row too early, ahead of the gap row just added, and reverse their order.
                        index++;
                    }
                    // Steps past the existing row just matched.
                    cntDateTime = cntDateTime.AddMinutes(SystemSettings.Instance.GetCycle);
                    // Full trace with a 15 minute cycle and kept slots 10:00, 10:15 and 10:45. The
                    // first row matches at once, so cntDateTime becomes 10:15 and index 1. The
                    // second matches, giving 10:30 and index 2. For the third, 10:30 differs, so a
                    // gap row goes in at index 2, cntDateTime becomes 10:45 and index 3. It then
                    // matches, ending at 11:00 with index 4, the row count of the filled table.
                    index++;
                }

                // Column 1 is datetime, since beforedatetime is still column 0 here. The end list
                // gets the same slot as a placeholder until the final row check below.
                _collectionStartDateTime.Add(DateTime.Parse(distProduceTable.Rows[0][1].ToString()));
                // Each call that reaches this point appends exactly one entry to each list, even
                // when the final check below removes every row, so the two lists stay paired by
                // position. Entries are only appended here, never cleared, so across calls the
                // lists grow by one pair per import that gets this far.
                _collectionEndDateTime.Add(_collectionStartDateTime.Last());
                //end

                //CSV最終行最終値不正抑止
                string lastBeforeTime = distProduceTable.Rows[distProduceTable.Rows.Count - 1].Field<string>("beforedatetime");
                // The last row is always an imported row with a beforedatetime, per the gap
                // filling above.
                string lastTime = distProduceTable.Rows[distProduceTable.Rows.Count - 1].Field<string>("datetime");
                // The last row is kept only when its raw timestamp ends in "00.000000000" and its
                // own minute string equals its slot, meaning it lies exactly on a slot boundary.
                // With a 15 minute cycle, a raw 10:07:12 in slot 10:15 is dropped as incomplete,
                // and a raw 10:15:00.000000000 is kept. The check depends on the exact text that
                // AnalysisDateFormat produces.
                if (!(lastBeforeTime.EndsWith("00.000000000") &&
                      (lastTime.Equals(DateTime.Parse(lastBeforeTime).ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)))))
                {
                    // When only one row existed, the table becomes empty here.
                    distProduceTable.Rows.Remove(distProduceTable.Rows[distProduceTable.Rows.Count - 1]);
                }

                // With an empty table, the end entry stays equal to the start entry added above.
                if (distProduceTable.Rows.Count > 0)
                {
                    // The placeholder added above is still the last entry, because nothing between
                    // the two steps touches the list. This removal and the Add below therefore
                    // replace only that entry. With a 15 minute cycle, kept slots 10:00 to 10:45
                    // and a last raw time of 10:37, the 10:45 row is dropped and the end entry
                    // becomes 10:30.
                    _collectionEndDateTime.RemoveAt(_collectionEndDateTime.Count - 1);
                    // Replaces the placeholder with the slot of the last row still in the table.
                    _collectionEndDateTime.Add(DateTime.Parse(distProduceTable.Rows[distProduceTable.Rows.Count - 1][1].ToString()));
                }
                //end
                // 画面上表示しない項目を削除
                distProduceTable.Columns.Remove("beforedatetime");
                // Returned with datetime as the first column, followed by the value columns.
                return distProduceTable;
            }
            catch
            {
                // Any exception ends the method with null, without setting _collectionErrorType.
                // createStartDate keeps whatever it held when the exception occurred.
                return null;
            }
        }
        #endregion
    }
}
