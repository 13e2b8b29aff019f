/*
 * Turns a wide table of readings into a long table with one row per time and point, then merges
 * those values into SQLite rows keyed by low system id and time. The input has a date_time column
 * plus one column per point. A caller sets BeforeData and calls SaveData, which first builds
 * _afterData through ConvertDataTable. SaveData then calls SaveDataRecord once for each distinct
 * low system id and time. SaveDataRecord reads the stored row, overlays the new values at the
 * slots given by ConstDBData.PointIndex, deletes the stored row and inserts the merged one. The id
 * 1000 uses manual_data keyed by time alone, and every other id uses collection_data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp
{
    /// <summary>
    /// section/term data convert
    /// </summary>
    class UpdateCollectionData
    {
        /// <summary> data before convert </summary>
        DataTable _beforeData;

        /// <summary> data after convert </summary>
        DataTable _afterData;

        /// <summary>
        /// Write-only input that must be set before SaveData runs, because ConvertDataTable reads
        /// its columns and rows directly and a null table makes that first access throw. The table
        /// needs a column named date_time holding DateTime values and one more column per point,
        /// each named so that a PointId can be built from the name. Only the reference is stored,
        /// so any change the caller makes to the table before calling SaveData is seen by the
        /// conversion.
        /// </summary>
        public DataTable BeforeData { set { _beforeData = value; } }
        /// <summary>
        /// Read-only result of the last conversion. It is null until SaveData has run
        /// ConvertDataTable, and after that it holds a table with the columns date_time (string),
        /// low_system_id, point_id and val. Each SaveData call replaces it with a newly built table
        /// rather than adding rows to the previous one. A caller reading it afterwards therefore
        /// sees only the rows of the latest BeforeData, even when SaveData returned false during
        /// the database step.
        /// </summary>
        public DataTable AfterData { get { return _afterData; } }

        /// <summary>
        /// save collection data  
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            // convert data
            ConvertDataTable();

            // data check
            DataTable tltLowSystemIDs = _afterData.DefaultView.ToTable(true, "low_system_id");
            // ToTable with distinct set to true keeps one row per value, so these two tables hold
            // the distinct low system ids and the distinct formatted times of the converted data.
            // They are built separately, and the loops below pair every id with every time, not
            // only pairs that occur together in a row. With ids 5 and 7 and times t1 and t2 this
            // gives four calls: (5,t1), (5,t2), (7,t1), (7,t2). A pair with no converted rows
            // still goes through the read, delete and insert in SaveDataRecord. That rewrites the
            // stored values unchanged, or inserts a row of nulls when none was stored.
            DataTable tltRowDateTimes = _afterData.DefaultView.ToTable(true, "date_time");

            // save data
            foreach (DataRow LowSystemRow in tltLowSystemIDs.Rows)
            {
                // The id column is long in _afterData, but the database helpers take an int, so
                // the value is narrowed here. Convert.ToInt32 throws OverflowException for a value
                // outside the int range instead of wrapping, and that exception leaves SaveData
                // without a result. The narrowed value is compared against 1000 in each database
                // helper to choose between the manual_data and collection_data tables.
                int lowSystemID = Convert.ToInt32(LowSystemRow.Field<long>("low_system_id"));
                // The time loop runs inside the id loop, so all times for one low system id are
                // written before the next id starts. If a pair fails, earlier ids are fully
                // processed, the current id is partly processed, and later ids are untouched.
                foreach (DataRow dateRow in tltRowDateTimes.Rows)
                {
                    // This is the string produced in ConvertDataTable with
                    // Constant.TIME_FORMAT_YYYYMMDDHHMM. It is used both as the database key and
                    // for matching rows in SaveDataRecord, so both sides compare the same
                    // formatted text rather than DateTime values. Two source times that format to
                    // the same string fall into a single pair and are merged into one stored row.
                    string rowDateTime = dateRow.Field<string>("date_time");

                    // insert collection data
                    if (!SaveDataRecord(lowSystemID, rowDateTime))
                    {
                        // The first failed pair ends the whole run. Pairs handled earlier keep
                        // what was written for them, because each pair's delete and insert are
                        // issued separately, and the remaining pairs are never attempted. The
                        // caller only receives false and cannot tell from the result which pair
                        // failed or how many were already written.
                        return false;
                    }
                }
            }

            // Reached only after every id and time pair returned true. When the converted table is
            // empty, as with a BeforeData that has no rows or no columns besides date_time, both
            // loops run zero times. The method then returns true without touching the database.
            return true;
        }

        /// <summary>
        /// convert table Format
        /// </summary>
        private void ConvertDataTable()
        {
            // 新しい入力データ用
            DataTable afterData = new DataTable();

            // The time is stored as formatted text rather than DateTime. This way the
            // distinct-value step in SaveData and the string equality in SaveDataRecord both match
            // exactly the value passed to the database as the key.
            afterData.Columns.Add("date_time", typeof(string));
            // Receives PointId.ParentId, the low system the point is grouped under. SaveData takes
            // distinct values of this column and SaveDataRecord filters on it with Field<long>, so
            // whatever ParentId yields must be convertible to long when it is assigned.
            afterData.Columns.Add("low_system_id", typeof(long));
            // Receives PointId.Id. SaveDataRecord later narrows it to int and uses it as the key
            // into ConstDBData.PointIndex to find which slot, and so which database column, the
            // reading belongs to.
            afterData.Columns.Add("point_id", typeof(long));
            // Double column for the reading. The DataRow setter converts each value assigned from
            // the source table to double, so a source cell holding text that is not a number makes
            // the assignment throw and stops the conversion.
            afterData.Columns.Add("val", typeof(double));
            // A missing reading is kept here as DBNull and comes back as null through
            // Field<double?> in SaveDataRecord. There it overwrites the slot with null rather than
            // being skipped.
            afterData.Columns["val"].AllowDBNull = true;

            // 現在の入力IDを取得
            List<PointId> pointIDList = new List<PointId>();
            // The order of the source columns sets the order of pointIDList, and therefore the
            // order in which the output rows for one source row are added. SaveDataRecord applies
            // matching rows in table order, so if two rows ever fill the same slot, the later one
            // wins.
            foreach (DataColumn column in _beforeData.Columns)
            {
                // Except date_time
                if (!column.ColumnName.Equals("date_time"))
                {
                    // Every column other than date_time is taken as a point. The comparison is the
                    // ordinal, case-sensitive string Equals, so a column whose name differs from
                    // date_time only in casing is treated as a point and handed to PointId. Each
                    // PointId is built once per column and reused for every source row.
                    pointIDList.Add(new PointId(column.ColumnName));
                }
            }

            // RowData in CSV
            foreach (DataRow row in _beforeData.Rows)
            {
                // The source date_time column must hold DateTime values. Field<DateTime> throws
                // InvalidCastException on DBNull or on a value of another type, which aborts the
                // whole conversion before _afterData is replaced.
                DateTime date = row.Field<DateTime>("date_time");

                // ColData in CSV
                for (int Col = 0; Col < pointIDList.Count; Col++)
                {
                    // The inner loop emits one output row per point for each source row, so the
                    // result has rows × points entries. For example, three source rows with four
                    // point columns produce twelve rows, three for each point, ordered by source
                    // row first and column second.
                    PointId pointID = pointIDList[Col];

                    // NewRow only creates a row with afterData's schema. The row is not part of
                    // the table until the Rows.Add below, so every cell can be filled and
                    // converted before it joins the table.
                    DataRow csvRow = afterData.NewRow();

                    // DateTime
                    csvRow["date_time"] = row.Field<DateTime>("date_time").ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);

                    // L-SystemID
                    csvRow["low_system_id"] = pointID.ParentId;

                    // PointID
                    csvRow["point_id"] = pointID.Id;

                    // Val
                    csvRow["val"] = row[pointID.IdString]; // null is "" on DataTable

                    // add Row
                    afterData.Rows.Add(csvRow);
                }
            }

            // The new table is assigned only after it is fully built. If any read or conversion
            // above throws, _afterData keeps the table from the previous call, or stays null on
            // the first call.
            _afterData = afterData;
        }


        /// <summary>
        /// data save to DB
        /// </summary>
        /// <param name="lowSystemID"></param>
        /// <param name="rowDateTime"></param>
        /// <returns></returns>
        private bool SaveDataRecord(int lowSystemID, string rowDateTime)
        {
            // DBから既存データを取得
            DataTable dtDBCollectionData = GetDatabaseCollectionData(lowSystemID,  rowDateTime);
            // A null result from the query helper counts as failure. The method stops before any
            // delete is issued, so the stored row for this pair is left exactly as it was.
            if (dtDBCollectionData == null)
            {
                // This false travels back to SaveData and ends the whole run, including all pairs
                // not yet processed.
                return false;
            }

            // One slot per entry in ConstDBData.PointIndex, each starting as null. A slot that
            // receives neither a stored value nor a new one is written as NULL by the insert. The
            // length matters later: the collection_data insert passes every slot plus two key
            // values against 289 parameter markers, so it needs exactly 287 slots. The manual_data
            // insert copies only the first 256 slots.
            double?[] pointValue = new double?[ConstDBData.PointIndex.Count];

            // With no stored row, the merge starts from all nulls. With one or more rows, only the
            // first row is read, while the delete below removes every row that matches the key.
            if (dtDBCollectionData.Rows.Count > 0)
            {
                // DBにデータがある場合
                for (int i = 0; i < dtDBCollectionData.Columns.Count; i++)
                {
                    // Slot i takes the i-th selected column, so the slot order equals the column
                    // order of the SELECT: 287 columns for collection_data and 256 for
                    // manual_data. PointIndex must map point ids into that same order so that
                    // stored and new values line up. The array must also be at least as long as
                    // the column count, otherwise the index runs past its end. Field<double?>
                    // turns a stored NULL into null.
                    pointValue[i] = dtDBCollectionData.Rows[0].Field<double?>(i);
                }
            }

            // 行データのPointValueを作成する
            var thisAfterData = _afterData.AsEnumerable().Where(row => row.Field<long>("low_system_id") == lowSystemID && row.Field<string>("date_time")
                                                                    == rowDateTime).ToArray();
            // The rows selected above are those whose low_system_id equals this id and whose
            // date_time string equals this time exactly; comparing the long column to the int
            // widens the int, so nothing is narrowed in the filter. Each match overwrites one
            // slot. New values therefore replace stored ones point by point, while points absent
            // from the input keep the values read from the database.
            foreach (DataRow row in thisAfterData)
            {
                // point_id is narrowed to int for the PointIndex lookup. Convert.ToInt32 throws
                // OverflowException for an id outside the int range.
                int Id = Convert.ToInt32(row.Field<long>("point_id"));
                // PointIndex must have an entry for every point id found among the source columns.
                // The value it returns is the slot, and therefore the column position, used in
                // both the SELECT and the INSERT for this table.
                int index = ConstDBData.PointIndex[Id];

                // A DBNull reading becomes null here and clears any stored value for that point,
                // so an empty input cell is written as NULL instead of keeping the old value. For
                // example, a stored value of 12.5 with DBNull in the input for the same point
                // gives NULL in the new row. A reading of 3.0 in the input gives 3.0 whatever was
                // stored.
                pointValue[index] = row.Field<double?>("val");
            }

            // DELETE
            if (!DeleteDatabaseCollectionData(lowSystemID,  rowDateTime))
            {
                // If the delete fails, no insert is tried and the stored row stays as read. The
                // delete runs first so that the following insert creates the only row for this
                // key. From this point on, the merged values carried over from the stored row
                // exist only in pointValue.
                return false;
            }

            // INSERT
            return SaveDatabaseCollectionData(lowSystemID,  rowDateTime, pointValue);
        }

        /// <summary>
        /// get data from DB
        /// </summary>
        /// <param name="lowSystemID"></param>
        /// <param name="strDateTime"></param>
        /// <returns></returns>
        private DataTable GetDatabaseCollectionData(int lowSystemID, string strDateTime)
        {
            // Both branches below assign this variable, so null is returned only when the query
            // helper itself returns null. SaveDataRecord treats that as a failure.
            DataTable dtResultDB = null;

            // The id 1000 is routed to manual_data, which is looked up by date_time alone and has
            // only the 256 columns value_0001 to value_0256. Every other id reads collection_data
            // by low_system_id and date_time, with those 256 columns plus 31 more, 287 in all. The
            // same split is repeated in the delete and the insert, so all three must be changed
            // together. Values are bound to the ? markers in order: id then time, or time alone.
            if (lowSystemID != 1000)
            {
                // DBから引数のデータ取得
                dtResultDB = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   value_0001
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
                                                                 ,value_1001
                                                                 ,value_1032
                                                                 ,value_1033
                                                                 ,value_1034
                                                                 ,value_1035
                                                                 ,value_1036
                                                                 ,value_1037
                                                                 ,value_1038
                                                                 ,value_1039
                                                                 ,value_1040
                                                                 ,value_1041
                                                                 ,value_1183
                                                                 ,value_1186
                                                                 ,value_1235
                                                                 ,value_1236
                                                                 ,value_1237
                                                                 ,value_1238
                                                                 ,value_1241
                                                                 ,value_1242
                                                                 ,value_1243
                                                                 ,value_1244
                                                                 ,value_1245
                                                                 ,value_1246
                                                                 ,value_1247
                                                                 ,value_1248
                                                                 ,value_1249
                                                                 ,value_1250
                                                                 ,value_1251
                                                                 ,value_1253
                                                                 ,value_1254
                                                                 ,value_1255
                                                         FROM     collection_data
                                                         WHERE    low_system_id = ?
                                                           AND    date_time = ?"
                                                                , new object[] { lowSystemID, strDateTime });
            }
            else
            {
                // DBから引数のデータ取得
                dtResultDB = SQLiteDBAccess.Instance.ExecuteQuery(@"SELECT   value_0001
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
                                                     FROM     manual_data
                                                     WHERE    date_time = ?"
                                                                        , new object[] { strDateTime });
            }

            // The table has zero rows when nothing is stored for the key. In that case
            // SaveDataRecord merges the new values into an all-null array.
            return dtResultDB;
        }

        /// <summary>
        /// delete data 
        /// </summary>
        /// <param name="lowSystemID"></param>
        /// <param name="strDateTime"></param>
        /// <returns></returns>
        private bool DeleteDatabaseCollectionData(int lowSystemID, string strDateTime)
        {
            // Both branches overwrite this, so the starting zero is never the value that gets
            // checked.
            int resultDb = 0;

            // This uses the same 1000 split as the query. The manual_data statement deletes by
            // date_time alone and never uses low_system_id, so for that id every manual_data row
            // with this time is removed.
            if (lowSystemID != 1000)
            {
                // DBから引数のデータ削除
                resultDb = SQLiteDBAccess.Instance.ExecuteNonQuery(@"DELETE FROM  collection_data
                                                         WHERE low_system_id = ?
                                                         AND   date_time = ?"
                                                                , new object[] { lowSystemID, strDateTime });
            }
            else
            {
                // DBから引数のデータ削除
                resultDb = SQLiteDBAccess.Instance.ExecuteNonQuery(@"DELETE FROM manual_data
                                                            WHERE date_time = ?"
                                                                , new object[] { strDateTime });
            }

            // Only a negative result counts as failure. Zero affected rows is the normal case when
            // nothing was stored for this key, and it counts as success, so the insert still runs.
            if (resultDb < 0)
            {
                // Returning false here makes SaveDataRecord skip the insert and report failure to
                // SaveData.
                return false;
            }

            // A result of zero or more means the key is now free for the insert that follows.
            return true;
        }

        /// <summary>
        /// insert  collection data
        /// </summary>
        /// <param name="lowSystemID"></param>
        /// <param name="strDateTime"></param>
        /// <param name="pointValue"></param>
        /// <returns></returns>
        private bool SaveDatabaseCollectionData(int lowSystemID, string strDateTime, double?[] pointValue)
        {
            // Both branches overwrite this before the check at the end.
            int resultDb = 0;

            // collection_data takes the low system id and the time as its first two columns,
            // followed by 287 value columns. manual_data takes the time followed by 256 value
            // columns.
            if (lowSystemID != 1000)
            {
                // Parameters follow the column order of the INSERT: id, time, then every slot. The
                // statement has 289 ? markers. This array, pointValue.Length + 2 long, matches
                // that count only when pointValue has 287 entries, which is the value of
                // ConstDBData.PointIndex.Count.
                object[] insertCommandParameter = new object[pointValue.Length + 2];
                // The id binds to low_system_id, the first column in the INSERT list.
                insertCommandParameter[0] = lowSystemID;
                // The formatted time string binds to date_time, the second column, the same text
                // used to look the row up and delete it.
                insertCommandParameter[1] = strDateTime;
                // Array.Copy boxes each double? into the object array, and a null slot becomes a
                // null reference for that column. Slot k lands at parameter k + 2. So slot 0 goes
                // to value_0001, slot 255 to value_0256 and slot 256 to value_1001.
                Array.Copy(pointValue, 0, insertCommandParameter, 2, pointValue.Length);

                // The value columns are listed in the same order as in the collection_data SELECT.
                // A value read from slot i of the stored row therefore goes back into the same
                // column.
                resultDb = SQLiteDBAccess.Instance.ExecuteNonQuery(@"INSERT INTO collection_data( low_system_id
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
                                                                             ,value_0256
                                                                             ,value_1001
                                                                             ,value_1032
                                                                             ,value_1033
                                                                             ,value_1034
                                                                             ,value_1035
                                                                             ,value_1036
                                                                             ,value_1037
                                                                             ,value_1038
                                                                             ,value_1039
                                                                             ,value_1040
                                                                             ,value_1041
                                                                             ,value_1183
                                                                             ,value_1186
                                                                             ,value_1235
                                                                             ,value_1236
                                                                             ,value_1237
                                                                             ,value_1238
                                                                             ,value_1241
                                                                             ,value_1242
                                                                             ,value_1243
                                                                             ,value_1244
                                                                             ,value_1245
                                                                             ,value_1246
                                                                             ,value_1247
                                                                             ,value_1248
                                                                             ,value_1249
                                                                             ,value_1250
                                                                             ,value_1251
                                                                             ,value_1253
                                                                             ,value_1254
                                                                             ,value_1255)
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
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?)"
                                                                  , insertCommandParameter);
            }
            else
            {
                // manual_data takes 257 parameters: the time followed by value_0001 to value_0256.
                // The length is fixed instead of derived from pointValue and matches the 257 ?
                // markers of the statement.
                object[] insertCommandParameter = new object[257];
                // The time string binds to date_time, the first column; no low system id is stored
                // in this table.
                insertCommandParameter[0] = strDateTime;
                // Only the first 256 slots are copied, in value column order, so pointValue must
                // hold at least 256 entries. Any slots from index 256 on, even if filled from the
                // input, are not written to this table.
                Array.Copy(pointValue, 0, insertCommandParameter, 1, 256);

                // The column list matches the manual_data SELECT, so every value read from the
                // stored row returns to the column it came from.
                resultDb = SQLiteDBAccess.Instance.ExecuteNonQuery(@"INSERT INTO manual_data( date_time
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
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)"
                                                         , insertCommandParameter);
            }

            // As with the delete, only a negative result counts as failure. SaveDataRecord returns
            // this result directly to SaveData, which stops at the first false.
            if (resultDb < 0)
            {
                // The delete for this key has already run, so at this point the key may have no
                // row in the table.
                return false;
            }

            // A result of zero or more is reported as success for this id and time pair.
            return true;
        }
    }
}
