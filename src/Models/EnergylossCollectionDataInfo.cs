/*
 * Loads one-minute collection data for a target date from the diagnosis SQLite database and
 * indexes it so single values can be looked up by low system ID and timestamp text. The
 * constructor that takes a date creates the empty index and calls LoadEnergylossCollectionData at
 * once. That method works out the start and end of the window from the target date and the two
 * shift settings from DiagnosisUtils, runs one query over collection_data_1min, and files every
 * returned row into EnergylossDict. IsSuccess and IsError record the outcome, and GetPointValue
 * reads one value_NNNN column from an indexed row only while IsSuccess is true. The parameterless
 * constructor loads nothing and leaves the index unset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EdgeApp.Common;

namespace EdgeApp.Models
{
    /// <summary>
    /// 下位システムのデータ情報
    /// </summary>
    public class EnergylossCollectionDataInfo
    {
        /// <summary>
        /// 対象日付の日付型フォーマット
        /// </summary>
        public const string TIME_FORMAT_YYYYMMDDHHMM = "yyyy-MM-dd HH:mm";

        #region プロパティ

        /// <summary>
        /// 成功フラグ
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 失敗フラグ
        /// </summary>
        public bool IsError { get; set; }

        /// <summary>
        /// 計算対象年月日
        /// </summary>
        public DateTime? TargetDate { get; set; }

        /// <summary>
        /// データ取得からの対象開始日付
        /// </summary>
        public DateTime? TargetStartDate { get; set; }

        /// <summary>
        /// データ取得からの対象終了日付
        /// </summary>
        public DateTime? TargetEndDate { get; set; }

        /// <summary>
        /// 日付ごとのデータ情報辞書
        /// </summary>
        public Dictionary<int, Dictionary<string, DataRow>> EnergylossDict { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnergylossCollectionDataInfo()
        {
            // TargetDate stays null and EnergylossDict is not created here. IsSuccess keeps its
            // default false, so GetPointValue returns null without touching the dictionary, and
            // LoadEnergylossCollectionData returns at its first check while TargetDate is null.
            this.TargetDate = null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="targetDate">対象日付</param>
        public EnergylossCollectionDataInfo(DateTime targetDate)
        {
            // The date is stored and the dictionary created before the load runs, because the load
            // reads TargetDate and writes into EnergylossDict. The whole query and indexing happen
            // inside the constructor, so any exception from the database access or from a
            // duplicate row surfaces from the constructor call itself.
            this.TargetDate = targetDate;
            this.EnergylossDict = new Dictionary<int, Dictionary<string, DataRow>>();
            // The start and end console lines around the load carry the current time to the
            // millisecond, so the gap between them shows how long the whole load took.
            Console.WriteLine(string.Format("■■■▲▲▽▽  登録下位システムの1分刻みのデータ取得 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            this.LoadEnergylossCollectionData();
            Console.WriteLine(string.Format("■■■▲▲▽▽  登録下位システムの1分刻みのデータ取得 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
        }

        /// <summary>
        /// 下位システムの1分刻みのデータ取得
        /// </summary>
        public void LoadEnergylossCollectionData()
        {
            // With no target date there is no window, no query and no indexing. Only IsSuccess is
            // cleared; IsError keeps whatever value it had, and TargetStartDate and TargetEndDate
            // are left unchanged.
            if (this.TargetDate == null)
            {
                this.IsSuccess = false;
                return;
            }

            // Each step below is bracketed by a pair of timestamped console lines, so the time
            // spent on that step can be read from the gap between its two lines.
            Console.WriteLine(string.Format("■■■▲▲▽▽▲▲  タイムスタンプずれ取得 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // DB登録の時間のデータ取得ずれ CF1002で登録された設定値を取得する 
            var shiftTime = DiagnosisUtils.GetShiftTime();
            // GetShiftTime returns a pair of settings. Item1 is used below for the end of the
            // window and Item2 for its start, so exchanging these two variables would move the
            // opposite bound of the query.
            var shiftTimeFulfillment = shiftTime.Item1;
            var shiftTimeDataCollection = shiftTime.Item2;
            Console.WriteLine(string.Format("■■■▲▲▽▽▲▲  タイムスタンプずれ取得 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // 対象日付の開始日を取得する
            Console.WriteLine(string.Format("■■■▲▲▽▽▲▲  対象開始日取得 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            // TYPE_START selects the start calculation in GetTargetPeriod, and the enum is cast to
            // int because that parameter takes an int. The result becomes the lower bound of the
            // query and is shifted by the second item of the pair. TargetDate is known to be
            // non-null here, so .Value cannot throw.
            this.TargetStartDate = DiagnosisUtils.GetTargetPeriod(this.TargetDate.Value, (int)DiagnosisUtils.TargetPeriodType.TYPE_START, shiftTimeDataCollection);
            Console.WriteLine(string.Format("■■■▲▲▽▽▲▲  対象開始日取得 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // 対象日付の終了日を取得する
            Console.WriteLine(string.Format("■■■▲▲▽▽▲▲  対象終了日取得 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            // Upper bound of the query, taken from the same target date with TYPE_END and the
            // first item of the shift pair. Both bounds must be set before the query runs, because
            // the query reads them through .Value.
            this.TargetEndDate = DiagnosisUtils.GetTargetPeriod(this.TargetDate.Value, (int)DiagnosisUtils.TargetPeriodType.TYPE_END, shiftTimeFulfillment);
            Console.WriteLine(string.Format("■■■▲▲▽▽▲▲  対象終了日取得 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // 1分刻みのデータ取得
            Console.WriteLine(string.Format("■■■▲▲▽▽▲▲  登録下位システムの1分刻みのデータ取得 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            // One query returns all 256 value columns plus low_system_id for every low system in
            // the window. Both bounds are formatted as text with TIME_FORMAT_YYYYMMDDHHMM and
            // passed as positional ? parameters, and because the test uses >= and <=, rows stamped
            // exactly at the start minute or the end minute are both included. When the stored
            // date_time text uses the same fixed-width, zero-padded layout, comparing the strings
            // orders them the same way as the times they stand for. Rows come back grouped by
            // low_system_id and then in date_time order.
            DataTable collectionTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT date_time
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
                                                                    ,low_system_id
                                                                FROM   collection_data_1min
                                                                WHERE  date_time >= ? AND date_time <= ?  
                                                                ORDER BY low_system_id ASC, date_time ASC",
                                                                this.TargetStartDate.Value.ToString(TIME_FORMAT_YYYYMMDDHHMM),
                                                                this.TargetEndDate.Value.ToString(TIME_FORMAT_YYYYMMDDHHMM)
                                                                );
            // Closes the timing pair for the query; the dictionary is built in a separate timed
            // step below.
            Console.WriteLine(string.Format("■■■▲▲▽▽▲▲  登録下位システムの1分刻みのデータ取得 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // 1分刻みのデータがなかった場合は計算中止
            if (collectionTable == null)
            {
                // A null table is the only outcome marked as an error. A table with zero rows is
                // handled below as having no data but is not treated as an error.
                this.IsError = true;
                this.IsSuccess = false;
                // Nothing is indexed on this path, so EnergylossDict stays as it was before the
                // call.
                return;
            }

            // Once the query has produced a table, any error flag left by an earlier call is
            // cleared, whether or not the table has rows.
            this.IsError = false;

            // 辞書化
            Console.WriteLine(string.Format("■■■▲▲▽▽▲▲  辞書データ作成 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            // Zero rows leave IsError false and IsSuccess false. Callers can therefore tell an
            // empty window, where both flags are false, from a failed query, where IsError is
            // true.
            if (collectionTable.Rows.Count > 0)
            {
                // Every row in the table is filed, so after this loop each low system in the
                // window has one inner dictionary and each of its minutes has one entry.
                foreach (DataRow row in collectionTable.Rows)
                {
                    // Field<long> expects the id column to come back as a 64-bit integer and
                    // performs no conversion itself. Convert.ToInt32 then narrows the value and
                    // throws OverflowException for any id beyond the int range.
                    int lowSystemId = Convert.ToInt32(row.Field<long>("low_system_id"));
                    // The key is the raw date_time text from the database, not a parsed DateTime.
                    // GetPointValue therefore finds a row only when its targetDate argument
                    // matches this text character for character.
                    string dateTime = row.Field<string>("date_time");

                    // The inner dictionary for a low system is created when its first row is met,
                    // so only systems that actually have rows in the window get a key.
                    if (!this.EnergylossDict.ContainsKey(lowSystemId))
                    {
                        this.EnergylossDict.Add(lowSystemId, new Dictionary<string, DataRow>());
                    }

                    // Add rejects duplicate keys, so two rows with the same low_system_id and
                    // date_time throw ArgumentException, the exception leaves this method, and
                    // IsSuccess keeps its earlier value. The dictionary is never cleared here, so
                    // calling this method a second time on the same instance adds the same keys
                    // again and throws in the same way.
                    this.EnergylossDict[lowSystemId].Add(dateTime, row);
                }
                // Set only after every row has been indexed, so GetPointValue answers only from a
                // fully built dictionary.
                this.IsSuccess = true;
            }
            else
            {
                // An empty result leaves the dictionary empty and makes GetPointValue return null
                // for every lookup.
                this.IsSuccess = false;
            }
            // Closes the timing pair for dictionary building.
            Console.WriteLine(string.Format("■■■▲▲▽▽▲▲  辞書データ作成 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
        }

        /// <summary>
        /// 指定した下位システム、年月日、検出点IDの情報を返却する
        /// </summary>
        /// <param name="lowsystemId">下位システムID</param>
        /// <param name="targetDate">対象年月日時</param>
        /// <param name="pointId">検出点ID</param>
        /// <returns>指定した下位システム、年月日、検出点IDの情報</returns>
        public double? GetPointValue(int lowsystemId, string targetDate, int pointId)
        {
            // 存在しない場合計算中止

            if (!this.IsSuccess)
            {
                // Covers all three unsuccessful outcomes of the load: no target date, a null query
                // result, and a query that returned zero rows.
                return null;
            }

            // The column name is built from the point ID padded to four digits, so pointId 7 gives
            // "value_0007" and 256 gives "value_0256". An ID that matches none of the selected
            // columns, such as 0 or 257, makes the column lookup in Field throw ArgumentException
            // instead of returning null.
            string searchValueName = string.Format("value_{0:D4}", pointId);
            // An unknown low system and an unknown timestamp both give null. Field<double?> also
            // maps a stored NULL to null, so from the return value alone a caller cannot tell a
            // missing row from an empty cell.
            if (this.EnergylossDict.ContainsKey(lowsystemId) && this.EnergylossDict[lowsystemId].ContainsKey(targetDate))
            {
                // 存在しない場合はnullを返却する
                return this.EnergylossDict[lowsystemId][targetDate].Field<double?>(searchValueName);
            }
            else
            {
                // Reached when the low system has no rows in the window, or when it has rows but
                // none stamped with this exact text.
                return null;
            }
        }
    }
}
