/*
 * Turns one collection file, already read into _csvDataTable, into collection_data rows for
 * _lowSystemID, with one row per sampling slot. The file name sets the file type and the first
 * slot. The span the file covers is appended to _collectionStartDateTime and
 * _collectionEndDateTime, and _creationStatus gets an entry only on full success. Any stored row
 * for the first slot is loaded, and then the CSV rows are walked in order while a slot pointer
 * advances by the configured cycle. Each slot is updated or inserted after a COUNT check: matching
 * slots are filled through CreatCollectionDataEcoServer, and skipped slots are written with their
 * keys only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using EdgeApp.Common;
using static EdgeApp.Common.Constant;

namespace EdgeApp
{
    public partial class Collection
    {
        
        /// <summary>
        /// Conversion data from Collection file receive from ecoSever to collection data for save to DB
        /// </summary>
        /// <param name="collectionFileName">File name of Collection file</param>
        private bool ConversionDataEcoServer(string collectionFileName)
        {
            // The whole conversion runs inside this try, so a failure never escapes as an
            // exception. Database writes made before a failure are not undone here.
            try
            {
                // There is one slot per point index. It stays null unless a stored value or a CSV
                // value fills it.
                Nullable<double>[] value = new Nullable<double>[ConstDBData.PointIndex.Count];
                
                // The keys are copied into a new list first, because changing a dictionary value
                // while enumerating its Keys directly would throw.
                foreach (int index in new List<int>(_beforeValue.Keys))
                {
                    // Only the values change. Every key already in _beforeValue stays and holds
                    // null afterwards, and no key is added or removed.
                    _beforeValue[index] = default(Nullable<double>);
                }

                // TYPE_NONE is only an initial value. The branch below always replaces it with one
                // of the two log types, so no later check ever sees it.
                FileType fileType = FileType.TYPE_NONE;
                // Any name containing the demand prefix is treated as a daily demand log. Every
                // other name is treated as an hourly log.
                if (collectionFileName.Contains(PREFIX_DEMAND))
                {
                    // A demand file later updates only the 31 columns from value_1001 onward, and
                    // its span is one day.
                    fileType = FileType.DEMAND_LOG_DATA;
                }
                else
                {
                    // Every other name, whatever it contains, is treated as hourly. Such a file
                    // later updates only value_0001 to value_0256, and its span is one hour.
                    fileType = FileType.ZOOM_LOG_DATA;
                }

                // The file name, minus the demand prefix, is read as yyMMddHHmm and right-padded
                // with zeros, so a name that stops at the hour gets two zeros appended and starts
                // on minute 00. Any name that is still not ten valid digits makes ParseExact
                // throw, and the catch below turns that into a false return.
                DateTime collectionFileDate = DateTime.ParseExact(Path.GetFileNameWithoutExtension(collectionFileName).Replace(PREFIX_DEMAND, "").PadRight(10, '0'), "yyMMddHHmm", null);
                // The start is appended before the end is computed, because the next statement and
                // the SECOND_TIME handling below both read it back through Last(). Each list grows
                // by one entry on every call that gets this far, even if the method later returns
                // false, so the two lists stay index-aligned with each other but not with
                // _creationStatus.
                _collectionStartDateTime.Add(collectionFileDate);

                if (fileType == FileType.ZOOM_LOG_DATA)
                {
                    // An hourly log spans one hour from its start time, and a demand log spans one
                    // day.
                    _collectionEndDateTime.Add(_collectionStartDateTime.Last().AddHours(1));
                }
                else
                {
                    // For example, a demand file starting at 00:00 ends at 00:00 on the next day,
                    // while an hourly file starting at 10:00 ends at 11:00.
                    _collectionEndDateTime.Add(_collectionStartDateTime.Last().AddDays(1));
                }
                

                // The CSV table is converted before use. Its rows are walked in order, because
                // currentDate depends on the rows that came before.
                DataTable collectionData = AppUtils.ReplaceDataTable(_csvDataTable, true);
                // The key is formatted with TIME_FORMAT_YYYYMMDDHHMM here and in every later
                // COUNT, UPDATE and INSERT, so a stored row is matched only when both sides
                // produce the same text. The 287 columns (256 detailed plus 31 demand) are listed
                // in the order that value is later copied into the UPDATE and INSERT parameters.
                DataTable selectResult = SQLiteDBAccess.Instance.ExecuteQuery(" SELECT   " +
                                                                                 "value_0001,value_0002,value_0003,value_0004,value_0005,value_0006,value_0007,value_0008,value_0009,value_0010," +
                                                                                 "value_0011,value_0012,value_0013,value_0014,value_0015,value_0016,value_0017,value_0018,value_0019,value_0020," +
                                                                                 "value_0021,value_0022,value_0023,value_0024,value_0025,value_0026,value_0027,value_0028,value_0029,value_0030," +
                                                                                 "value_0031,value_0032,value_0033,value_0034,value_0035,value_0036,value_0037,value_0038,value_0039,value_0040," +
                                                                                 "value_0041,value_0042,value_0043,value_0044,value_0045,value_0046,value_0047,value_0048,value_0049,value_0050," +
                                                                                 "value_0051,value_0052,value_0053,value_0054,value_0055,value_0056,value_0057,value_0058,value_0059,value_0060," +
                                                                                 "value_0061,value_0062,value_0063,value_0064,value_0065,value_0066,value_0067,value_0068,value_0069,value_0070," +
                                                                                 "value_0071,value_0072,value_0073,value_0074,value_0075,value_0076,value_0077,value_0078,value_0079,value_0080," +
                                                                                 "value_0081,value_0082,value_0083,value_0084,value_0085,value_0086,value_0087,value_0088,value_0089,value_0090," +
                                                                                 "value_0091,value_0092,value_0093,value_0094,value_0095,value_0096,value_0097,value_0098,value_0099,value_0100," +
                                                                                 "value_0101,value_0102,value_0103,value_0104,value_0105,value_0106,value_0107,value_0108,value_0109,value_0110," +
                                                                                 "value_0111,value_0112,value_0113,value_0114,value_0115,value_0116,value_0117,value_0118,value_0119,value_0120," +
                                                                                 "value_0121,value_0122,value_0123,value_0124,value_0125,value_0126,value_0127,value_0128,value_0129,value_0130," +
                                                                                 "value_0131,value_0132,value_0133,value_0134,value_0135,value_0136,value_0137,value_0138,value_0139,value_0140," +
                                                                                 "value_0141,value_0142,value_0143,value_0144,value_0145,value_0146,value_0147,value_0148,value_0149,value_0150," +
                                                                                 "value_0151,value_0152,value_0153,value_0154,value_0155,value_0156,value_0157,value_0158,value_0159,value_0160," +
                                                                                 "value_0161,value_0162,value_0163,value_0164,value_0165,value_0166,value_0167,value_0168,value_0169,value_0170," +
                                                                                 "value_0171,value_0172,value_0173,value_0174,value_0175,value_0176,value_0177,value_0178,value_0179,value_0180," +
                                                                                 "value_0181,value_0182,value_0183,value_0184,value_0185,value_0186,value_0187,value_0188,value_0189,value_0190," +
                                                                                 "value_0191,value_0192,value_0193,value_0194,value_0195,value_0196,value_0197,value_0198,value_0199,value_0200," +
                                                                                 "value_0201,value_0202,value_0203,value_0204,value_0205,value_0206,value_0207,value_0208,value_0209,value_0210," +
                                                                                 "value_0211,value_0212,value_0213,value_0214,value_0215,value_0216,value_0217,value_0218,value_0219,value_0220," +
                                                                                 "value_0221,value_0222,value_0223,value_0224,value_0225,value_0226,value_0227,value_0228,value_0229,value_0230," +
                                                                                 "value_0231,value_0232,value_0233,value_0234,value_0235,value_0236,value_0237,value_0238,value_0239,value_0240," +
                                                                                 "value_0241,value_0242,value_0243,value_0244,value_0245,value_0246,value_0247,value_0248,value_0249,value_0250," +
                                                                                 "value_0251,value_0252,value_0253,value_0254,value_0255,value_0256," +
                                                                                 "value_1001,value_1032,value_1033,value_1034,value_1035,value_1036,value_1037,value_1038,value_1039,value_1040," +
                                                                                 "value_1041,value_1183,value_1186,value_1235,value_1236,value_1237,value_1238,value_1241,value_1242,value_1243," +
                                                                                 "value_1244,value_1245,value_1246,value_1247,value_1248,value_1249,value_1250,value_1251,value_1253,value_1254," +
                                                                                 "value_1255" +
                                                                                 "     FROM   collection_data " +
                                                                                 "     WHERE  low_system_id = ? " +
                                                                                 "     AND    date_time = ?", _lowSystemID, collectionFileDate.ToString(TIME_FORMAT_YYYYMMDDHHMM));
                // A null result means the query itself failed, so the file is not converted. An
                // empty result only means there is no row yet.
                if(selectResult == null)
                {
                    // Returning here leaves the start and end times already added to the shared
                    // lists, but nothing has been written to collection_data yet.
                    return false;
                }

                // Only the first returned row is read, so other rows with the same key would not
                // affect value. When no row exists, every slot of value stays null.
                if (selectResult.Rows.Count > 0)
                {
                    // result is reused for each column. After a failed TryParse it holds 0, but
                    // that 0 is never stored, because the else branch writes null.
                    double result = 0;
                    // This relies on the column order of the SELECT matching the layout of value.
                    // Non-numeric or DBNull cells become null.
                    for (int i = 0; i < selectResult.Columns.Count; i++)
                    {
                        // A DBNull cell turns into an empty string, which TryParse rejects, so
                        // that slot stays null. If the query returned more columns than value has
                        // slots, indexing past its end would throw, and the catch would turn that
                        // into false.
                        if (Double.TryParse(selectResult.Rows[0][i].ToString(), out result))
                            value[i] = result;
                        else
                            value[i] = default(Nullable<double>);
                    }
                }

                // The tracked date starts at midnight of the file's start day, so clock times read
                // from rows are placed on that day until a SECOND_TIME row moves it forward.
                DateTime currentDate = collectionFileDate.Date;
                // collectionFileDate serves as the slot pointer across all rows, so each row fills
                // slots from where the previous row stopped. An unflagged row whose time is
                // already behind the pointer enters no loop pass and changes nothing. For example,
                // if the cycle were 30 minutes and the pointer stood at 10:00, a row timed 11:00
                // would write key-only rows for 10:00 and 10:30, fill 11:00 from itself, and leave
                // the pointer at 11:30.
                foreach (DataRow row in collectionData.Rows)
                {
                    // The flag is reset for every row, so a marker affects only the row that
                    // carries it, apart from its lasting change to currentDate.
                    bool plusHaftHour = false;
                    string time = "";
                    // Column 0 of each converted CSV row holds the time text. It may include the
                    // SECOND_TIME marker, which is removed before parsing.
                    if (row.Field<string>(0).Contains(SECOND_TIME))
                    {
                        // Besides marking the row, the flag forces at least one loop pass, even
                        // when the row's time is not ahead of the pointer. Trace with a 30-minute
                        // cycle on an hourly file starting at 23:00: rows 23:00 and 23:30 fill
                        // their slots and leave the pointer at 00:00 of the next day. A marked row
                        // at 00:00 is then placed on that next day, matches the pointer exactly,
                        // and is filled. The flag is then cleared and the pointer moves to 00:30,
                        // so the loop ends.
                        plusHaftHour = true;
                        // Replace removes every occurrence of the marker, not only a leading one,
                        // before the remaining text is parsed.
                        time = row.Field<string>(0).Replace(SECOND_TIME, "");
                        // A row marked with SECOND_TIME belongs to the following day. currentDate
                        // is moved forward permanently, so every later row is also dated on that
                        // new day.
                        currentDate = _collectionStartDateTime.Last().Date.AddDays(1);
                    }
                    else
                    {
                        plusHaftHour = false;
                        time = row.Field<string>(0);
                    }

                    // The parse follows the current culture's rules. Only the time of day of the
                    // result is kept, because the next step discards any date that the text
                    // carried.
                    DateTime currentTime;
                    // A row whose time text does not parse is skipped, and no slot is written for
                    // it.
                    if (DateTime.TryParse(time, out currentTime))
                    {
                        // The parsed clock time is placed on the tracked date, so rows after a day
                        // change compare against the new day.
                        currentTime = currentDate.Date.Add(currentTime.TimeOfDay);

                        // This loop moves the slot time collectionFileDate forward by one sampling
                        // cycle on each pass. It keeps going while the row's time has not yet been
                        // passed, so a single CSV row can fill every slot from the current slot up
                        // to its own time. A row flagged by SECOND_TIME always gets at least one
                        // pass. The cycle must be positive; a zero cycle would never move
                        // collectionFileDate forward, and the loop would not end.
                        while (plusHaftHour || currentTime >= collectionFileDate)
                        {
                            // Only the time of day is compared here, not the date. That is why
                            // rows flagged by SECOND_TIME, which carry a bare clock time, can
                            // still land on the slot even though their date was moved forward.
                            if (TimeSpan.Compare(currentTime.TimeOfDay, collectionFileDate.TimeOfDay) == 0)
                            {
                                // This fills value from the CSV row for the current slot. A
                                // failure stops the whole file with false, and any rows already
                                // written stay in the database.
                                if (!CreatCollectionDataEcoServer(row, ref value, plusHaftHour, collectionFileDate.TimeOfDay))
                                {
                                    return false;
                                }

                                // The row for this system and slot is checked again on every slot.
                                // Earlier passes of this same loop may already have inserted it,
                                // so the first SELECT's answer cannot be reused.
                                if(Int32.Parse(SQLiteDBAccess.Instance.ExecuteQuery(" SELECT COUNT(*)" +
                                                                                    "FROM   collection_data " +
                                                                                    "WHERE  low_system_id = ? " +
                                                                                    "AND    date_time = ?", _lowSystemID, collectionFileDate.ToString(TIME_FORMAT_YYYYMMDDHHMM)).Rows[0][0].ToString()) > 0)
                                {
                                    // fileType is always one of the two log types by this point,
                                    // so exactly one of the two UPDATE branches below runs.
                                    object[] updateParameters = null;
                                    if (fileType == FileType.ZOOM_LOG_DATA)
                                    {
                                        // This holds the 256 detailed values followed by the two
                                        // WHERE arguments, in the same order as the placeholders
                                        // below: 256 + 2 = 258.
                                        updateParameters = new object[258];
                                        
                                        // value is laid out in SELECT column order. Indexes 0 to
                                        // 255 are value_0001 to value_0256, and indexes 256 onward
                                        // are the demand columns.
                                        Array.Copy(value, 0, updateParameters, 0, 256);

                                        // The WHERE arguments sit at indexes 256 and 257, right
                                        // after the copied values, matching the last two
                                        // placeholders.
                                        updateParameters[updateParameters.Length - 2] = _lowSystemID;
                                        // The key is rebuilt from the pointer on every pass, so it
                                        // names the slot being written, not the file's start time.
                                        updateParameters[updateParameters.Length - 1] = collectionFileDate.ToString(TIME_FORMAT_YYYYMMDDHHMM);

                                        // The update must touch exactly one row. Any other count
                                        // is treated as a failure for the file.
                                        if (SQLiteDBAccess.Instance.ExecuteNonQuery(" UPDATE collection_data" +
                                                                                    " SET    " +
                                                                                    "value_0001 = ?,value_0002 = ?,value_0003 = ?,value_0004 = ?,value_0005 = ?,value_0006 = ?,value_0007 = ?,value_0008 = ?,value_0009 = ?,value_0010 = ?," +
                                                                                    "value_0011 = ?,value_0012 = ?,value_0013 = ?,value_0014 = ?,value_0015 = ?,value_0016 = ?,value_0017 = ?,value_0018 = ?,value_0019 = ?,value_0020 = ?," +
                                                                                    "value_0021 = ?,value_0022 = ?,value_0023 = ?,value_0024 = ?,value_0025 = ?,value_0026 = ?,value_0027 = ?,value_0028 = ?,value_0029 = ?,value_0030 = ?," +
                                                                                    "value_0031 = ?,value_0032 = ?,value_0033 = ?,value_0034 = ?,value_0035 = ?,value_0036 = ?,value_0037 = ?,value_0038 = ?,value_0039 = ?,value_0040 = ?," +
                                                                                    "value_0041 = ?,value_0042 = ?,value_0043 = ?,value_0044 = ?,value_0045 = ?,value_0046 = ?,value_0047 = ?,value_0048 = ?,value_0049 = ?,value_0050 = ?," +
                                                                                    "value_0051 = ?,value_0052 = ?,value_0053 = ?,value_0054 = ?,value_0055 = ?,value_0056 = ?,value_0057 = ?,value_0058 = ?,value_0059 = ?,value_0060 = ?," +
                                                                                    "value_0061 = ?,value_0062 = ?,value_0063 = ?,value_0064 = ?,value_0065 = ?,value_0066 = ?,value_0067 = ?,value_0068 = ?,value_0069 = ?,value_0070 = ?," +
                                                                                    "value_0071 = ?,value_0072 = ?,value_0073 = ?,value_0074 = ?,value_0075 = ?,value_0076 = ?,value_0077 = ?,value_0078 = ?,value_0079 = ?,value_0080 = ?," +
                                                                                    "value_0081 = ?,value_0082 = ?,value_0083 = ?,value_0084 = ?,value_0085 = ?,value_0086 = ?,value_0087 = ?,value_0088 = ?,value_0089 = ?,value_0090 = ?," +
                                                                                    "value_0091 = ?,value_0092 = ?,value_0093 = ?,value_0094 = ?,value_0095 = ?,value_0096 = ?,value_0097 = ?,value_0098 = ?,value_0099 = ?,value_0100 = ?," +
                                                                                    "value_0101 = ?,value_0102 = ?,value_0103 = ?,value_0104 = ?,value_0105 = ?,value_0106 = ?,value_0107 = ?,value_0108 = ?,value_0109 = ?,value_0110 = ?," +
                                                                                    "value_0111 = ?,value_0112 = ?,value_0113 = ?,value_0114 = ?,value_0115 = ?,value_0116 = ?,value_0117 = ?,value_0118 = ?,value_0119 = ?,value_0120 = ?," +
                                                                                    "value_0121 = ?,value_0122 = ?,value_0123 = ?,value_0124 = ?,value_0125 = ?,value_0126 = ?,value_0127 = ?,value_0128 = ?,value_0129 = ?,value_0130 = ?," +
                                                                                    "value_0131 = ?,value_0132 = ?,value_0133 = ?,value_0134 = ?,value_0135 = ?,value_0136 = ?,value_0137 = ?,value_0138 = ?,value_0139 = ?,value_0140 = ?," +
                                                                                    "value_0141 = ?,value_0142 = ?,value_0143 = ?,value_0144 = ?,value_0145 = ?,value_0146 = ?,value_0147 = ?,value_0148 = ?,value_0149 = ?,value_0150 = ?," +
                                                                                    "value_0151 = ?,value_0152 = ?,value_0153 = ?,value_0154 = ?,value_0155 = ?,value_0156 = ?,value_0157 = ?,value_0158 = ?,value_0159 = ?,value_0160 = ?," +
                                                                                    "value_0161 = ?,value_0162 = ?,value_0163 = ?,value_0164 = ?,value_0165 = ?,value_0166 = ?,value_0167 = ?,value_0168 = ?,value_0169 = ?,value_0170 = ?," +
                                                                                    "value_0171 = ?,value_0172 = ?,value_0173 = ?,value_0174 = ?,value_0175 = ?,value_0176 = ?,value_0177 = ?,value_0178 = ?,value_0179 = ?,value_0180 = ?," +
                                                                                    "value_0181 = ?,value_0182 = ?,value_0183 = ?,value_0184 = ?,value_0185 = ?,value_0186 = ?,value_0187 = ?,value_0188 = ?,value_0189 = ?,value_0190 = ?," +
                                                                                    "value_0191 = ?,value_0192 = ?,value_0193 = ?,value_0194 = ?,value_0195 = ?,value_0196 = ?,value_0197 = ?,value_0198 = ?,value_0199 = ?,value_0200 = ?," +
                                                                                    "value_0201 = ?,value_0202 = ?,value_0203 = ?,value_0204 = ?,value_0205 = ?,value_0206 = ?,value_0207 = ?,value_0208 = ?,value_0209 = ?,value_0210 = ?," +
                                                                                    "value_0211 = ?,value_0212 = ?,value_0213 = ?,value_0214 = ?,value_0215 = ?,value_0216 = ?,value_0217 = ?,value_0218 = ?,value_0219 = ?,value_0220 = ?," +
                                                                                    "value_0221 = ?,value_0222 = ?,value_0223 = ?,value_0224 = ?,value_0225 = ?,value_0226 = ?,value_0227 = ?,value_0228 = ?,value_0229 = ?,value_0230 = ?," +
                                                                                    "value_0231 = ?,value_0232 = ?,value_0233 = ?,value_0234 = ?,value_0235 = ?,value_0236 = ?,value_0237 = ?,value_0238 = ?,value_0239 = ?,value_0240 = ?," +
                                                                                    "value_0241 = ?,value_0242 = ?,value_0243 = ?,value_0244 = ?,value_0245 = ?,value_0246 = ?,value_0247 = ?,value_0248 = ?,value_0249 = ?,value_0250 = ?," +
                                                                                    "value_0251 = ?,value_0252 = ?,value_0253 = ?,value_0254 = ?,value_0255 = ?,value_0256 = ?" +
                                                                                    " WHERE  low_system_id = ?" +
                                                                                    " AND    date_time = ?", updateParameters) != 1)
                                        {
                                            return false;
                                        }
                                    }
                                    else if (fileType == FileType.DEMAND_LOG_DATA)
                                    {
                                        // This holds the 31 demand values, value_1001 to
                                        // value_1255, followed by the two WHERE arguments: 31 + 2
                                        // = 33.
                                        updateParameters = new object[33];

                                        // The demand columns begin at index 256 of value. Each
                                        // file type updates only its own group of columns, so the
                                        // other group stays as stored.
                                        Array.Copy(value, 256, updateParameters, 0, 31);

                                        // Here the WHERE arguments land at indexes 31 and 32,
                                        // after the 31 copied demand values.
                                        updateParameters[updateParameters.Length - 2] = _lowSystemID;
                                        updateParameters[updateParameters.Length - 1] = collectionFileDate.ToString(TIME_FORMAT_YYYYMMDDHHMM);

                                        // As in the hourly branch, this must report exactly one
                                        // changed row, or the whole file is treated as failed.
                                        if (SQLiteDBAccess.Instance.ExecuteNonQuery(" UPDATE collection_data" +
                                                                                    " SET    " +
                                                                                    "value_1001 = ?,value_1032 = ?,value_1033 = ?,value_1034 = ?,value_1035 = ?,value_1036 = ?,value_1037 = ?,value_1038 = ?,value_1039 = ?,value_1040 = ?," +
                                                                                    "value_1041 = ?,value_1183 = ?,value_1186 = ?,value_1235 = ?,value_1236 = ?,value_1237 = ?,value_1238 = ?,value_1241 = ?,value_1242 = ?,value_1243 = ?," +
                                                                                    "value_1244 = ?,value_1245 = ?,value_1246 = ?,value_1247 = ?,value_1248 = ?,value_1249 = ?,value_1250 = ?,value_1251 = ?,value_1253 = ?,value_1254 = ?," +
                                                                                    "value_1255 = ?" +
                                                                                    " WHERE  low_system_id = ?" +
                                                                                    " AND    date_time = ?", updateParameters) != 1)
                                        {
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    // The two key columns come first, then every value. The
                                    // placeholder list below has 14 × 20 + 9 = 289 question marks,
                                    // which is 2 + 256 + 31, so value must hold exactly 287
                                    // entries.
                                    object[] insertParameters = new object[value.Length + 2];
                                    // This branch runs only when no row exists for the slot, so
                                    // value holds nothing loaded from the database. Its entries
                                    // are whatever CreatCollectionDataEcoServer set, and every
                                    // other entry is still null from the last clearing or from the
                                    // array's creation.
                                    insertParameters[0] = _lowSystemID;
                                    // Index 1 carries the pointer's current slot, so each pass of
                                    // the loop inserts under a different key.
                                    insertParameters[1] = collectionFileDate.ToString(TIME_FORMAT_YYYYMMDDHHMM);

                                    // The values go in after the two key parameters, so value[0]
                                    // lines up with value_0001.
                                    Array.Copy(value, 0, insertParameters, 2, value.Length);

                                    // Unlike the UPDATEs, this INSERT writes both column groups at
                                    // once. An hourly file that creates a row therefore also
                                    // writes the demand columns from value, and a demand file also
                                    // writes value_0001 to value_0256.
                                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(" INSERT INTO collection_data(" +
                                                                                "low_system_id,date_time," +
                                                                                "value_0001,value_0002,value_0003,value_0004,value_0005,value_0006,value_0007,value_0008,value_0009,value_0010," +
                                                                                "value_0011,value_0012,value_0013,value_0014,value_0015,value_0016,value_0017,value_0018,value_0019,value_0020," +
                                                                                "value_0021,value_0022,value_0023,value_0024,value_0025,value_0026,value_0027,value_0028,value_0029,value_0030," +
                                                                                "value_0031,value_0032,value_0033,value_0034,value_0035,value_0036,value_0037,value_0038,value_0039,value_0040," +
                                                                                "value_0041,value_0042,value_0043,value_0044,value_0045,value_0046,value_0047,value_0048,value_0049,value_0050," +
                                                                                "value_0051,value_0052,value_0053,value_0054,value_0055,value_0056,value_0057,value_0058,value_0059,value_0060," +
                                                                                "value_0061,value_0062,value_0063,value_0064,value_0065,value_0066,value_0067,value_0068,value_0069,value_0070," +
                                                                                "value_0071,value_0072,value_0073,value_0074,value_0075,value_0076,value_0077,value_0078,value_0079,value_0080," +
                                                                                "value_0081,value_0082,value_0083,value_0084,value_0085,value_0086,value_0087,value_0088,value_0089,value_0090," +
                                                                                "value_0091,value_0092,value_0093,value_0094,value_0095,value_0096,value_0097,value_0098,value_0099,value_0100," +
                                                                                "value_0101,value_0102,value_0103,value_0104,value_0105,value_0106,value_0107,value_0108,value_0109,value_0110," +
                                                                                "value_0111,value_0112,value_0113,value_0114,value_0115,value_0116,value_0117,value_0118,value_0119,value_0120," +
                                                                                "value_0121,value_0122,value_0123,value_0124,value_0125,value_0126,value_0127,value_0128,value_0129,value_0130," +
                                                                                "value_0131,value_0132,value_0133,value_0134,value_0135,value_0136,value_0137,value_0138,value_0139,value_0140," +
                                                                                "value_0141,value_0142,value_0143,value_0144,value_0145,value_0146,value_0147,value_0148,value_0149,value_0150," +
                                                                                "value_0151,value_0152,value_0153,value_0154,value_0155,value_0156,value_0157,value_0158,value_0159,value_0160," +
                                                                                "value_0161,value_0162,value_0163,value_0164,value_0165,value_0166,value_0167,value_0168,value_0169,value_0170," +
                                                                                "value_0171,value_0172,value_0173,value_0174,value_0175,value_0176,value_0177,value_0178,value_0179,value_0180," +
                                                                                "value_0181,value_0182,value_0183,value_0184,value_0185,value_0186,value_0187,value_0188,value_0189,value_0190," +
                                                                                "value_0191,value_0192,value_0193,value_0194,value_0195,value_0196,value_0197,value_0198,value_0199,value_0200," +
                                                                                "value_0201,value_0202,value_0203,value_0204,value_0205,value_0206,value_0207,value_0208,value_0209,value_0210," +
                                                                                "value_0211,value_0212,value_0213,value_0214,value_0215,value_0216,value_0217,value_0218,value_0219,value_0220," +
                                                                                "value_0221,value_0222,value_0223,value_0224,value_0225,value_0226,value_0227,value_0228,value_0229,value_0230," +
                                                                                "value_0231,value_0232,value_0233,value_0234,value_0235,value_0236,value_0237,value_0238,value_0239,value_0240," +
                                                                                "value_0241,value_0242,value_0243,value_0244,value_0245,value_0246,value_0247,value_0248,value_0249,value_0250," +
                                                                                "value_0251,value_0252,value_0253,value_0254,value_0255,value_0256," +
                                                                                "value_1001,value_1032,value_1033,value_1034,value_1035,value_1036,value_1037,value_1038,value_1039,value_1040," +
                                                                                "value_1041,value_1183,value_1186,value_1235,value_1236,value_1237,value_1238,value_1241,value_1242,value_1243," +
                                                                                "value_1244,value_1245,value_1246,value_1247,value_1248,value_1249,value_1250,value_1251,value_1253,value_1254," +
                                                                                "value_1255)" +
                                                                                "VALUES(" +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?)", insertParameters) != 1)
                                    {
                                        return false;
                                    }
                                }
                                
                                // This clears the flag so the loop ends once collectionFileDate
                                // has moved past the row's time.
                                plusHaftHour = false;
                            }
                            else if (plusHaftHour || TimeSpan.Compare(currentTime.TimeOfDay, collectionFileDate.TimeOfDay) > 0)
                            {
                                // This branch handles slots that fall between the previous row and
                                // this row's time. It writes the slot row with parameters that
                                // carry only the key, and the 31 demand placeholders stay unset in
                                // the array.
                                if (Int32.Parse(SQLiteDBAccess.Instance.ExecuteQuery(" SELECT COUNT(*)" +
                                                                                    "FROM   collection_data " +
                                                                                    "WHERE  low_system_id = ? " +
                                                                                    "AND    date_time = ?", _lowSystemID, collectionFileDate.ToString(TIME_FORMAT_YYYYMMDDHHMM)).Rows[0][0].ToString()) > 0)
                                {
                                    // Only the two key entries at indexes 31 and 32 are assigned
                                    // below, so the 31 entries before them remain null.
                                    object[] updateParameters = null;

                                    updateParameters = new object[33];

                                    updateParameters[updateParameters.Length - 2] = _lowSystemID;
                                    updateParameters[updateParameters.Length - 1] = collectionFileDate.ToString(TIME_FORMAT_YYYYMMDDHHMM);

                                    // For an hourly file the && stops before the UPDATE runs, so
                                    // an existing row for a skipped slot is left as it is and the
                                    // loop goes on without failing. For a demand file the UPDATE
                                    // runs with the null entries, and it must still change exactly
                                    // one row or the file fails.
                                    if (fileType == FileType.DEMAND_LOG_DATA && SQLiteDBAccess.Instance.ExecuteNonQuery(" UPDATE collection_data" +
                                                                                " SET    " +
                                                                                "value_1001 = ?,value_1032 = ?,value_1033 = ?,value_1034 = ?,value_1035 = ?,value_1036 = ?,value_1037 = ?,value_1038 = ?,value_1039 = ?,value_1040 = ?," +
                                                                                "value_1041 = ?,value_1183 = ?,value_1186 = ?,value_1235 = ?,value_1236 = ?,value_1237 = ?,value_1238 = ?,value_1241 = ?,value_1242 = ?,value_1243 = ?," +
                                                                                "value_1244 = ?,value_1245 = ?,value_1246 = ?,value_1247 = ?,value_1248 = ?,value_1249 = ?,value_1250 = ?,value_1251 = ?,value_1253 = ?,value_1254 = ?," +
                                                                                "value_1255 = ?" +
                                                                                " WHERE  low_system_id = ?" +
                                                                                " AND    date_time = ?", updateParameters) != 1)
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    // This is sized like the full insert: 2 key columns plus one
                                    // parameter per point index. Only the key entries are filled
                                    // in.
                                    object[] insertParameters = new object[ConstDBData.PointIndex.Count + 2];
                                    // ConstDBData.PointIndex.Count is also the length of value, so
                                    // this array matches the full insert's parameter count. Every
                                    // entry after the two keys is null, so the new row carries
                                    // only its low_system_id and date_time.
                                    insertParameters[0] = _lowSystemID;
                                    insertParameters[1] = collectionFileDate.ToString(TIME_FORMAT_YYYYMMDDHHMM);

                             
                                    // The statement text is the same as the full INSERT above, so
                                    // a column added to one must also be added to the other. Here
                                    // every value column is given a null entry.
                                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(" INSERT INTO collection_data(" +
                                                                                "low_system_id,date_time," +
                                                                                "value_0001,value_0002,value_0003,value_0004,value_0005,value_0006,value_0007,value_0008,value_0009,value_0010," +
                                                                                "value_0011,value_0012,value_0013,value_0014,value_0015,value_0016,value_0017,value_0018,value_0019,value_0020," +
                                                                                "value_0021,value_0022,value_0023,value_0024,value_0025,value_0026,value_0027,value_0028,value_0029,value_0030," +
                                                                                "value_0031,value_0032,value_0033,value_0034,value_0035,value_0036,value_0037,value_0038,value_0039,value_0040," +
                                                                                "value_0041,value_0042,value_0043,value_0044,value_0045,value_0046,value_0047,value_0048,value_0049,value_0050," +
                                                                                "value_0051,value_0052,value_0053,value_0054,value_0055,value_0056,value_0057,value_0058,value_0059,value_0060," +
                                                                                "value_0061,value_0062,value_0063,value_0064,value_0065,value_0066,value_0067,value_0068,value_0069,value_0070," +
                                                                                "value_0071,value_0072,value_0073,value_0074,value_0075,value_0076,value_0077,value_0078,value_0079,value_0080," +
                                                                                "value_0081,value_0082,value_0083,value_0084,value_0085,value_0086,value_0087,value_0088,value_0089,value_0090," +
                                                                                "value_0091,value_0092,value_0093,value_0094,value_0095,value_0096,value_0097,value_0098,value_0099,value_0100," +
                                                                                "value_0101,value_0102,value_0103,value_0104,value_0105,value_0106,value_0107,value_0108,value_0109,value_0110," +
                                                                                "value_0111,value_0112,value_0113,value_0114,value_0115,value_0116,value_0117,value_0118,value_0119,value_0120," +
                                                                                "value_0121,value_0122,value_0123,value_0124,value_0125,value_0126,value_0127,value_0128,value_0129,value_0130," +
                                                                                "value_0131,value_0132,value_0133,value_0134,value_0135,value_0136,value_0137,value_0138,value_0139,value_0140," +
                                                                                "value_0141,value_0142,value_0143,value_0144,value_0145,value_0146,value_0147,value_0148,value_0149,value_0150," +
                                                                                "value_0151,value_0152,value_0153,value_0154,value_0155,value_0156,value_0157,value_0158,value_0159,value_0160," +
                                                                                "value_0161,value_0162,value_0163,value_0164,value_0165,value_0166,value_0167,value_0168,value_0169,value_0170," +
                                                                                "value_0171,value_0172,value_0173,value_0174,value_0175,value_0176,value_0177,value_0178,value_0179,value_0180," +
                                                                                "value_0181,value_0182,value_0183,value_0184,value_0185,value_0186,value_0187,value_0188,value_0189,value_0190," +
                                                                                "value_0191,value_0192,value_0193,value_0194,value_0195,value_0196,value_0197,value_0198,value_0199,value_0200," +
                                                                                "value_0201,value_0202,value_0203,value_0204,value_0205,value_0206,value_0207,value_0208,value_0209,value_0210," +
                                                                                "value_0211,value_0212,value_0213,value_0214,value_0215,value_0216,value_0217,value_0218,value_0219,value_0220," +
                                                                                "value_0221,value_0222,value_0223,value_0224,value_0225,value_0226,value_0227,value_0228,value_0229,value_0230," +
                                                                                "value_0231,value_0232,value_0233,value_0234,value_0235,value_0236,value_0237,value_0238,value_0239,value_0240," +
                                                                                "value_0241,value_0242,value_0243,value_0244,value_0245,value_0246,value_0247,value_0248,value_0249,value_0250," +
                                                                                "value_0251,value_0252,value_0253,value_0254,value_0255,value_0256," +
                                                                                "value_1001,value_1032,value_1033,value_1034,value_1035,value_1036,value_1037,value_1038,value_1039,value_1040," +
                                                                                "value_1041,value_1183,value_1186,value_1235,value_1236,value_1237,value_1238,value_1241,value_1242,value_1243," +
                                                                                "value_1244,value_1245,value_1246,value_1247,value_1248,value_1249,value_1250,value_1251,value_1253,value_1254," +
                                                                                "value_1255)" +
                                                                                "VALUES(" +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," +
                                                                                "?,?,?,?,?,?,?,?,?)", insertParameters) != 1)
                                    {
                                        return false;
                                    }
                                }

                                // This clears the flag in the same way as the exact-match branch,
                                // so the next pass is decided by time alone.
                                plusHaftHour = false;
                            }

                            // This advances to the next slot. The same step also moves the key
                            // that the COUNT, UPDATE and INSERT statements use on the next pass.
                            collectionFileDate = collectionFileDate.AddMinutes((double)SystemSettings.Instance.GetCycle);

                            // The values are cleared after each slot so that nothing from one slot
                            // is written into the next. The values loaded from the database only
                            // ever apply to the first slot.
                            for (int i = 0; i < value.Count(); i++)
                            {
                                // When neither branch above matched, the slot is passed with no
                                // write, and value is still cleared. That happens when the row's
                                // clock time is earlier than the pointer's while its full date and
                                // time is later, which needs the row and the pointer to be on
                                // different days. Because clearing also follows gap slots, values
                                // loaded from the database for the first slot are discarded unused
                                // when that first slot is a gap slot.
                                value[i] = default(Nullable<double>);
                            }
                        }
                    }
                }

                // This is recorded only after every row has been processed. Any early return
                // leaves _creationStatus without an entry, while the start and end times added
                // above stay in their lists.
                _creationStatus.Add(true);
                // A file whose CSV table has no rows, or whose rows all fail to parse or lie
                // behind the pointer, writes nothing and still returns true with a status entry.
                return true;
            }
            catch
            {
                // Any exception, including a failed parse of the file name or a failed COUNT
                // result, is reported only as false.
                return false;
            }
        }
    }
}
