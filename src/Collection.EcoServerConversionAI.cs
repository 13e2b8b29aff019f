/*
 * Reads one hour of time-stamped rows from _AiCsvDataTable, taken through
 * Common.AppUtils.ReplaceDataTable, and stores them in the SQLite table collection_data_1min as
 * one row per minute, keyed by _lowSystemID and a formatted minute timestamp.
 * ConversionDataEcoServerAI takes the hour from the file name and moves a minute cursor forward
 * while matching each row's time of day against it. For each matched minute,
 * CreatCollectionDataEcoServer fills a value array passed by ref, and the method then updates the
 * existing minute row or inserts a new one. Progress goes into the class-level lists
 * _aiCollectionStartDateTime, _aiCollectionEndDateTime and _creationStatusAI, which this method
 * only appends to. _beforeValue is reset before each import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace EdgeApp
{
    public partial class Collection
    {
        /// <summary>
        /// Converts one hourly zone log file into per-minute rows of collection_data_1min for
        /// _lowSystemID. It returns true on success or for a skipped demand file, and false on any
        /// failure. Minutes written before a failure stay in the table.
        /// </summary>
        private Boolean ConversionDataEcoServerAI(String collectionFileName)
        {
            // The try covers the whole body, so an explicit return false and a thrown exception
            // look the same to the caller. How much has been added to the class lists depends on
            // where processing stops. A demand file, or a name that fails ParseExact, adds
            // nothing. Any later failure leaves one start entry and one end entry. Only a file
            // that reaches the last statement adds its true to _creationStatusAI. After failures,
            // the three lists can therefore hold different numbers of entries.
            try
            {
                //具体化データは保存しない
                if (collectionFileName.Contains(PREFIX_DEMAND))
                {
                    // Demand files count as success but add nothing to the start, end or status
                    // lists.
                    return true;
                }

                //値
                Double?[] objValue = new Double?[ConstDBData.PointIndex.Count];
                //少し前の値
                foreach (Int32 pos in new List<Int32>(_beforeValue.Keys))
                {
                    // The keys are copied into a list first because assigning through the indexer
                    // while enumerating Keys directly throws on .NET Framework. Clearing the
                    // values per file stops one file's earlier readings from carrying into the
                    // next.
                    _beforeValue[pos] = null;
                }

                // fileType also controls the end-time entry and the UPDATE branch further down.
                // With any value other than ZOOM_LOG_DATA, an existing minute row would be
                // counted, left unchanged and still treated as handled, because the insert runs
                // only when the count is zero. Changing the demand test above without changing
                // this one would let demand files reach that test with TYPE_NONE.
                FileType fileType = FileType.TYPE_NONE;
                // Demand files have already returned above, so every file that reaches this point
                // is treated as ZOOM_LOG_DATA.
                if (!collectionFileName.Contains(PREFIX_DEMAND))
                {
                    //『ゾーン_集計データ』
                    fileType = FileType.ZOOM_LOG_DATA;
                }

                //収集開始日時を取得
                DateTime startDateTime = DateTime.ParseExact(Path.GetFileNameWithoutExtension(collectionFileName).Replace(PREFIX_DEMAND, "").PadRight(10, '0'), "yyMMddHHmm", null);

                // The start time comes from the file name with the demand prefix removed and the
                // name right-padded with '0' to 10 characters, parsed as yyMMddHHmm. For example,
                // "24031509" becomes "2403150900", which is 09:00. A name that does not parse
                // throws before this Add, so the catch returns false with no start entry recorded.
                _aiCollectionStartDateTime.Add(startDateTime);

                //収集終了日時を取得
                if (fileType == FileType.ZOOM_LOG_DATA)
                {
                    // The end is taken before startDateTime advances minute by minute in the loop
                    // below, so it is always exactly start + 1 hour. A later failure leaves start
                    // and end entries with no matching entry in _creationStatusAI.
                    _aiCollectionEndDateTime.Add(_aiCollectionStartDateTime.Last().AddHours(1));
                }

                //指定のデータテーブルを退避
                DataTable dataTableDest = Common.AppUtils.ReplaceDataTable(_AiCsvDataTable, true);

                //1分データテーブルより指定の日時のデータを退避
                DataTable conversionDataDestTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT   value_0001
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
                                                      FROM   collection_data_1min
                                                      WHERE  low_system_id = ?
                                                      AND    date_time = ?", new object[] { _lowSystemID, startDateTime.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM) });

                // A null result from the query is treated as a database failure and abandons the
                // file.
                if (conversionDataDestTable == null)
                {
                    // Returning here leaves the start and end entries added above with no matching
                    // status entry. Nothing has been written to collection_data_1min for this file
                    // yet, so the table is unchanged. The seed query and the later per-minute
                    // COUNT query format startDateTime with the same constant, so at this point
                    // both refer to the first minute of the hour.
                    return false;
                }

                // If a row already exists for the first minute, its stored values seed objValue,
                // so points the file does not fill keep their stored value for that minute. Only
                // Rows[0] is read. Column index i maps to value_(i+1).
                if (conversionDataDestTable.Rows.Count > 0)
                {
                    // value only receives the out result of TryParse. Its starting 0 is never
                    // stored: a successful parse overwrites it, and a failed parse stores null
                    // instead. The query selects 256 columns while objValue is sized by
                    // ConstDBData.PointIndex.Count. If objValue is smaller, the loop indexes past
                    // its end, and the catch turns that into false.
                    Double value = 0;
                    // The column count of the seed row, not the length of objValue, bounds this
                    // loop.
                    for (int columnIndex = 0; columnIndex < conversionDataDestTable.Columns.Count; columnIndex++)
                    {
                        // DBNull turns into an empty string, which fails to parse and becomes
                        // null. Parsing uses the current culture.
                        if (Double.TryParse(conversionDataDestTable.Rows[0][columnIndex].ToString(), out value))
                        {
                            // Example: a seed row whose value_0003 holds 12.5 sets objValue[2] to
                            // 12.5, and a NULL value_0004 leaves objValue[3] null through the else
                            // branch. If the first table row matches the hour's first minute,
                            // these seeded entries reach CreatCollectionDataEcoServer by ref, and
                            // whatever that call leaves in them is written. Otherwise the clearing
                            // step after the first pass discards them before any write.
                            objValue[columnIndex] = value;
                        }
                        else
                        {
                            // A newly allocated array already holds nulls, but setting null here
                            // still defines every index up to the column count on each pass. A
                            // point left null here and not filled by CreatCollectionDataEcoServer
                            // is bound as NULL in the statement that follows, so a stored NULL
                            // stays NULL for that minute.
                            objValue[columnIndex] = null;
                        }
                    }
                }

                //時間データの年月日付を控えておく
                DateTime dateTimeHour = startDateTime.Date;

                //指定のデータテーブルを順に読み込み。1時間分の0分から取れるだけとる
                foreach (DataRow demandRow in dataTableDest.Rows)
                {
                    //23:23,24:24は0:23,1:24と置き換わる
                    bool addOneDay = false;
                    // Column 0 holds the row's time text, possibly carrying the SECOND_TIME
                    // marker.
                    string column0 = "";
                    // Field<string> returns null when column 0 holds DBNull, and calling Contains
                    // on that null throws. A row with an empty time cell therefore ends the whole
                    // import through the catch instead of being skipped. Contains is an ordinal,
                    // case-sensitive search, so the marker is found anywhere in the text. Example
                    // with a file starting at 23:00 on day D: an unmarked row at 23:59 is written
                    // at D 23:59, leaving the cursor at D+1 00:00. A following marked row that
                    // reads 00:00 once stripped moves dateTimeHour to D+1 and is written at D+1
                    // 00:00.
                    if (demandRow.Field<string>(0).Contains(SECOND_TIME))
                    {
                        // A marked row is a repeated time belonging to the next day. dateTimeHour
                        // is not reset between rows, so the first marked row moves all following
                        // rows one day forward, and later marked rows keep that same day.
                        addOneDay = true;
                        // Replace removes every occurrence of the marker, so the remaining text
                        // must still be a time that DateTime.TryParse accepts. The new day comes
                        // from the last start entry, which still holds the hour this file began
                        // with. It does not come from startDateTime, which earlier rows may have
                        // moved past midnight. Every marked row of a file therefore lands on the
                        // day after the file's own date, never two days later.
                        column0 = demandRow.Field<string>(0).Replace(SECOND_TIME, "");
                        //重複するので日付を+1日に設定
                        dateTimeHour = _aiCollectionStartDateTime.Last().Date.AddDays(1);
                    }
                    else
                    {
                        // Setting the flag again changes nothing, because each row starts with it
                        // false. For an unmarked row, the while loop runs only while the row's
                        // time is at or after the minute cursor. A row earlier than the cursor is
                        // skipped without error, including a second row for a minute that was just
                        // written.
                        addOneDay = false;
                        // The raw cell text is parsed as it stands. If it carries a date as well
                        // as a time, that date is dropped below and replaced by dateTimeHour. A
                        // full timestamp from some other day therefore still lands on the file's
                        // date, or on the day after once a marked row has been seen.
                        column0 = demandRow.Field<string>(0);
                    }

                    // DateTime.TryParse uses the current culture and rejects hours above 23, so a
                    // cell reading 24:24 is skipped as unparseable. Nothing in the loop stops at
                    // the end entry recorded above. A row at 10:15 in a file starting at 09:00 is
                    // still written at 10:15, as long as the rows before it left the cursor at or
                    // before that minute. When addOneDay is set, the loop also runs while the
                    // row's time is earlier than the cursor. It then advances one minute per pass
                    // until the time of day matches, which can be up to a day later.
                    DateTime outDateTime;
                    // A row whose first column does not parse as a time is skipped and writes
                    // nothing.
                    if (DateTime.TryParse(column0, out outDateTime))
                    {
                        // Only the time of day is kept from the parsed text. The date comes from
                        // dateTimeHour, which starts as the file's date.
                        outDateTime = dateTimeHour.Date.Add(outDateTime.TimeOfDay);

                        //24:24対応のため、時刻が当該日より前のデータは当該日に昇格させるためfileStartDateTimeのまま

                        //現在見ているCSV時刻が最終時刻(フラグ)、またはファイル開始日以後の場合はデータ集計を行う
                        while (addOneDay || outDateTime >= startDateTime)
                        {
                            //記録開始時間に到達してない場合、つまりファイル開始前の場合は集計しない
                            if (outDateTime.TimeOfDay == startDateTime.TimeOfDay)
                            {
                                //データ集計
                                if (!CreatCollectionDataEcoServer(demandRow, ref objValue, addOneDay, startDateTime.TimeOfDay))
                                {
                                    // A failed aggregation abandons the rest of the file. Minutes
                                    // already written are not rolled back.
                                    return false;
                                }

                                // The check runs per minute because startDateTime has moved since
                                // the seed query, so each minute decides update or insert on its
                                // own.
                                if (Int32.Parse(SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT COUNT(*)
                                                           FROM   collection_data_1min
                                                           WHERE  low_system_id = ?
                                                           AND    date_time = ?", new object[] { _lowSystemID, startDateTime.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM) }).Rows[0][0].ToString()) > 0)
                                {
                                    // The parameter array is built again for every updated minute,
                                    // so no value from an earlier minute can carry over into this
                                    // statement. Once built, it is passed to ExecuteNonQuery and
                                    // not used again.
                                    object[] objUpdateParam = null;

                                    // This branch is reached only when the COUNT query found at
                                    // least one row for this minute. The UPDATE overwrites all 256
                                    // value columns. Points that CreatCollectionDataEcoServer left
                                    // null therefore become NULL in the stored row, except where
                                    // the seed from the existing row filled them for the first
                                    // minute.
                                    if (fileType == FileType.ZOOM_LOG_DATA)
                                    {
                                        // 258 = 256 values for the SET list + low_system_id +
                                        // date_time for the WHERE clause, in the same order as the
                                        // placeholders. Copying 256 entries requires objValue to
                                        // hold at least 256 items. Null entries stay null and are
                                        // written as NULL.
                                        objUpdateParam = new object[258];
                                        // Array.Copy boxes each Double? into the object array: a
                                        // value becomes a boxed Double and a null becomes a null
                                        // reference. Only the first 256 entries are copied, so any
                                        // entries past index 255 would not reach the UPDATE, while
                                        // the insert path below copies the whole array.
                                        Array.Copy(objValue, 0, objUpdateParam, 0, 256);
                                        // Index 256 lines up with the low_system_id placeholder,
                                        // the second-to-last ? in the statement. Because the
                                        // indices are derived from Length, the two key values
                                        // always occupy the last two slots, even though the array
                                        // size is written as a literal.
                                        objUpdateParam[objUpdateParam.Length - 2] = _lowSystemID;
                                        // Index 257 binds date_time. It is formatted with the same
                                        // constant as the seed query, the COUNT query and the
                                        // insert, so all four statements compare the same text for
                                        // the same minute. A different format here would match no
                                        // row, and the update would report zero rows.
                                        objUpdateParam[objUpdateParam.Length - 1] = startDateTime.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM);
                                        // The 258 parameters bind by position. value_0001 to
                                        // value_0256 take objUpdateParam[0] to
                                        // objUpdateParam[255], which means objValue[0] lands in
                                        // value_0001, and the WHERE clause takes the two key
                                        // values. Reordering the SET list without reordering
                                        // objValue would shift points into other columns without
                                        // raising any error.
                                        if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"UPDATE collection_data_1min
                                                    SET  value_0001 = ?
                                                        ,value_0002 = ?
                                                        ,value_0003 = ?
                                                        ,value_0004 = ?
                                                        ,value_0005 = ?
                                                        ,value_0006 = ?
                                                        ,value_0007 = ?
                                                        ,value_0008 = ?
                                                        ,value_0009 = ?
                                                        ,value_0010 = ?
                                                        ,value_0011 = ?
                                                        ,value_0012 = ?
                                                        ,value_0013 = ?
                                                        ,value_0014 = ?
                                                        ,value_0015 = ?
                                                        ,value_0016 = ?
                                                        ,value_0017 = ?
                                                        ,value_0018 = ?
                                                        ,value_0019 = ?
                                                        ,value_0020 = ?
                                                        ,value_0021 = ?
                                                        ,value_0022 = ?
                                                        ,value_0023 = ?
                                                        ,value_0024 = ?
                                                        ,value_0025 = ?
                                                        ,value_0026 = ?
                                                        ,value_0027 = ?
                                                        ,value_0028 = ?
                                                        ,value_0029 = ?
                                                        ,value_0030 = ?
                                                        ,value_0031 = ?
                                                        ,value_0032 = ?
                                                        ,value_0033 = ?
                                                        ,value_0034 = ?
                                                        ,value_0035 = ?
                                                        ,value_0036 = ?
                                                        ,value_0037 = ?
                                                        ,value_0038 = ?
                                                        ,value_0039 = ?
                                                        ,value_0040 = ?
                                                        ,value_0041 = ?
                                                        ,value_0042 = ?
                                                        ,value_0043 = ?
                                                        ,value_0044 = ?
                                                        ,value_0045 = ?
                                                        ,value_0046 = ?
                                                        ,value_0047 = ?
                                                        ,value_0048 = ?
                                                        ,value_0049 = ?
                                                        ,value_0050 = ?
                                                        ,value_0051 = ?
                                                        ,value_0052 = ?
                                                        ,value_0053 = ?
                                                        ,value_0054 = ?
                                                        ,value_0055 = ?
                                                        ,value_0056 = ?
                                                        ,value_0057 = ?
                                                        ,value_0058 = ?
                                                        ,value_0059 = ?
                                                        ,value_0060 = ?
                                                        ,value_0061 = ?
                                                        ,value_0062 = ?
                                                        ,value_0063 = ?
                                                        ,value_0064 = ?
                                                        ,value_0065 = ?
                                                        ,value_0066 = ?
                                                        ,value_0067 = ?
                                                        ,value_0068 = ?
                                                        ,value_0069 = ?
                                                        ,value_0070 = ?
                                                        ,value_0071 = ?
                                                        ,value_0072 = ?
                                                        ,value_0073 = ?
                                                        ,value_0074 = ?
                                                        ,value_0075 = ?
                                                        ,value_0076 = ?
                                                        ,value_0077 = ?
                                                        ,value_0078 = ?
                                                        ,value_0079 = ?
                                                        ,value_0080 = ?
                                                        ,value_0081 = ?
                                                        ,value_0082 = ?
                                                        ,value_0083 = ?
                                                        ,value_0084 = ?
                                                        ,value_0085 = ?
                                                        ,value_0086 = ?
                                                        ,value_0087 = ?
                                                        ,value_0088 = ?
                                                        ,value_0089 = ?
                                                        ,value_0090 = ?
                                                        ,value_0091 = ?
                                                        ,value_0092 = ?
                                                        ,value_0093 = ?
                                                        ,value_0094 = ?
                                                        ,value_0095 = ?
                                                        ,value_0096 = ?
                                                        ,value_0097 = ?
                                                        ,value_0098 = ?
                                                        ,value_0099 = ?
                                                        ,value_0100 = ?
                                                        ,value_0101 = ?
                                                        ,value_0102 = ?
                                                        ,value_0103 = ?
                                                        ,value_0104 = ?
                                                        ,value_0105 = ?
                                                        ,value_0106 = ?
                                                        ,value_0107 = ?
                                                        ,value_0108 = ?
                                                        ,value_0109 = ?
                                                        ,value_0110 = ?
                                                        ,value_0111 = ?
                                                        ,value_0112 = ?
                                                        ,value_0113 = ?
                                                        ,value_0114 = ?
                                                        ,value_0115 = ?
                                                        ,value_0116 = ?
                                                        ,value_0117 = ?
                                                        ,value_0118 = ?
                                                        ,value_0119 = ?
                                                        ,value_0120 = ?
                                                        ,value_0121 = ?
                                                        ,value_0122 = ?
                                                        ,value_0123 = ?
                                                        ,value_0124 = ?
                                                        ,value_0125 = ?
                                                        ,value_0126 = ?
                                                        ,value_0127 = ?
                                                        ,value_0128 = ?
                                                        ,value_0129 = ?
                                                        ,value_0130 = ?
                                                        ,value_0131 = ?
                                                        ,value_0132 = ?
                                                        ,value_0133 = ?
                                                        ,value_0134 = ?
                                                        ,value_0135 = ?
                                                        ,value_0136 = ?
                                                        ,value_0137 = ?
                                                        ,value_0138 = ?
                                                        ,value_0139 = ?
                                                        ,value_0140 = ?
                                                        ,value_0141 = ?
                                                        ,value_0142 = ?
                                                        ,value_0143 = ?
                                                        ,value_0144 = ?
                                                        ,value_0145 = ?
                                                        ,value_0146 = ?
                                                        ,value_0147 = ?
                                                        ,value_0148 = ?
                                                        ,value_0149 = ?
                                                        ,value_0150 = ?
                                                        ,value_0151 = ?
                                                        ,value_0152 = ?
                                                        ,value_0153 = ?
                                                        ,value_0154 = ?
                                                        ,value_0155 = ?
                                                        ,value_0156 = ?
                                                        ,value_0157 = ?
                                                        ,value_0158 = ?
                                                        ,value_0159 = ?
                                                        ,value_0160 = ?
                                                        ,value_0161 = ?
                                                        ,value_0162 = ?
                                                        ,value_0163 = ?
                                                        ,value_0164 = ?
                                                        ,value_0165 = ?
                                                        ,value_0166 = ?
                                                        ,value_0167 = ?
                                                        ,value_0168 = ?
                                                        ,value_0169 = ?
                                                        ,value_0170 = ?
                                                        ,value_0171 = ?
                                                        ,value_0172 = ?
                                                        ,value_0173 = ?
                                                        ,value_0174 = ?
                                                        ,value_0175 = ?
                                                        ,value_0176 = ?
                                                        ,value_0177 = ?
                                                        ,value_0178 = ?
                                                        ,value_0179 = ?
                                                        ,value_0180 = ?
                                                        ,value_0181 = ?
                                                        ,value_0182 = ?
                                                        ,value_0183 = ?
                                                        ,value_0184 = ?
                                                        ,value_0185 = ?
                                                        ,value_0186 = ?
                                                        ,value_0187 = ?
                                                        ,value_0188 = ?
                                                        ,value_0189 = ?
                                                        ,value_0190 = ?
                                                        ,value_0191 = ?
                                                        ,value_0192 = ?
                                                        ,value_0193 = ?
                                                        ,value_0194 = ?
                                                        ,value_0195 = ?
                                                        ,value_0196 = ?
                                                        ,value_0197 = ?
                                                        ,value_0198 = ?
                                                        ,value_0199 = ?
                                                        ,value_0200 = ?
                                                        ,value_0201 = ?
                                                        ,value_0202 = ?
                                                        ,value_0203 = ?
                                                        ,value_0204 = ?
                                                        ,value_0205 = ?
                                                        ,value_0206 = ?
                                                        ,value_0207 = ?
                                                        ,value_0208 = ?
                                                        ,value_0209 = ?
                                                        ,value_0210 = ?
                                                        ,value_0211 = ?
                                                        ,value_0212 = ?
                                                        ,value_0213 = ?
                                                        ,value_0214 = ?
                                                        ,value_0215 = ?
                                                        ,value_0216 = ?
                                                        ,value_0217 = ?
                                                        ,value_0218 = ?
                                                        ,value_0219 = ?
                                                        ,value_0220 = ?
                                                        ,value_0221 = ?
                                                        ,value_0222 = ?
                                                        ,value_0223 = ?
                                                        ,value_0224 = ?
                                                        ,value_0225 = ?
                                                        ,value_0226 = ?
                                                        ,value_0227 = ?
                                                        ,value_0228 = ?
                                                        ,value_0229 = ?
                                                        ,value_0230 = ?
                                                        ,value_0231 = ?
                                                        ,value_0232 = ?
                                                        ,value_0233 = ?
                                                        ,value_0234 = ?
                                                        ,value_0235 = ?
                                                        ,value_0236 = ?
                                                        ,value_0237 = ?
                                                        ,value_0238 = ?
                                                        ,value_0239 = ?
                                                        ,value_0240 = ?
                                                        ,value_0241 = ?
                                                        ,value_0242 = ?
                                                        ,value_0243 = ?
                                                        ,value_0244 = ?
                                                        ,value_0245 = ?
                                                        ,value_0246 = ?
                                                        ,value_0247 = ?
                                                        ,value_0248 = ?
                                                        ,value_0249 = ?
                                                        ,value_0250 = ?
                                                        ,value_0251 = ?
                                                        ,value_0252 = ?
                                                        ,value_0253 = ?
                                                        ,value_0254 = ?
                                                        ,value_0255 = ?
                                                        ,value_0256 = ?
                                                    WHERE  low_system_id = ?
                                                    AND    date_time = ?", objUpdateParam) != 1)
                                        {
                                            // Anything other than exactly one updated row is
                                            // treated as failure, whether that is zero rows or
                                            // duplicate rows for the same key.
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    // The key values come first to match the column list. The
                                    // placeholder count is 258, so objValue must hold exactly 256
                                    // items for the statement to bind.
                                    object[] objInsert_param = new object[objValue.Length + 2];
                                    // The insert array is laid out in the opposite order from the
                                    // update array, with the key values at the front to match
                                    // low_system_id and date_time at the head of the column list.
                                    // Example with 256 points: the array holds 258 entries. Index
                                    // 0 is the system id, index 1 is the minute text, and indices
                                    // 2 to 257 carry the values for value_0001 to value_0256.
                                    objInsert_param[0] = _lowSystemID;
                                    // This key is formatted with the same constant as the COUNT
                                    // query just run, so the key inserted here is the one that
                                    // query found missing. A mismatch would let a later import of
                                    // the same hour miss this row in its count and insert another
                                    // row for the same minute.
                                    objInsert_param[1] = startDateTime.ToString(Common.Constant.TIME_FORMAT_YYYYMMDDHHMM);
                                    // The whole array is copied starting at index 2, with each
                                    // Double? boxed as in the update path, so nulls are bound as
                                    // NULL. The array is cleared after every minute, so a point
                                    // that CreatCollectionDataEcoServer did not set for this
                                    // minute is inserted as NULL, not as the previous minute's
                                    // value.
                                    Array.Copy(objValue, 0, objInsert_param, 2, objValue.Length);
                                    // The VALUES list holds one placeholder for each of the 258
                                    // columns named above: the two key columns and the 256 value
                                    // columns. Example: a new minute at 09:02 with two points set
                                    // by CreatCollectionDataEcoServer produces a row with those
                                    // two value columns filled and the other 254 NULL.
                                    if (SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"INSERT INTO collection_data_1min( low_system_id
                                                                             ,date_time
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
                                                                             ,value_0256)
                                                           VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", objInsert_param) != 1)
                                    {
                                        // A failure here leaves this file's earlier minutes in the
                                        // table and adds no status entry, while its start and end
                                        // entries remain. Running the same file again later finds
                                        // those earlier minutes through the COUNT query and
                                        // updates them instead of inserting them a second time.
                                        return false;
                                    }
                                }
                                // The marker only forces the loop until the first matching minute
                                // is written. After that, the normal time comparison ends the
                                // loop.
                                addOneDay = false;
                            }

                            //一分プラスして次のデータを集計する
                            startDateTime = startDateTime.AddMinutes(1);

                            //値をクリア
                            for (int count = 0; count < objValue.Count(); count++)
                            {
                                // Values are cleared after every minute, including minutes that
                                // were skipped. The seed from the existing row therefore applies
                                // only to the first minute of the file. Example: with the start at
                                // 09:00 and the first row at 09:02, the passes at 09:00 and 09:01
                                // do not match and only advance and clear. The pass at 09:02
                                // writes the row, and then 09:03 ends the loop because 09:02 is
                                // earlier than 09:03.
                                objValue[count] = null;
                            }
                        }//while
                    }
                }

                //正常終了
                _creationStatusAI.Add(true);
                // Success is recorded only here, after every row has been processed.
                return true;
            }
            catch
            {
                // Any exception, including a bad file name, a non-numeric count or an index past
                // the end of objValue, ends the import with false and records no status.
                return false;
            }
        }
    }    
} //namespace EdgeApp
