namespace EdgeApp.DataManagement
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Collections.Generic;
    using EdgeApp.Common;
    using EdgeApp.Models;
    using DevExpress.XtraSpreadsheet;

    /// <summary>
    /// Writes point data to a workbook sheet and reads it back, checking layout, dates, point
    /// columns and value ranges; the import returns the first error found.
    /// </summary>
    internal class DataExcelExportImport
    {
        /// <summary>
        /// 31 days of 96 quarter-hour readings a day gives 31 * 96 = 2976 rows.
        /// </summary>
        private const int EXCELIMPORT_MAXROW = 2976; // 31 days *96 record(15min)
        private const string EXCEL_EXPORT_SHEETNAME = "ExportData";
        /// <summary>
        /// Column 0 holds the date and time, so the columns at indices 1 to 256 hold points.
        /// </summary>
        private const int EXCELIMPORT_MAXCOLUMN = 257; // 256 points + 1 DateTime
        private const int IMPORT_MAX_DAYS = 31;
        /// <summary>
        /// 31 * 24 * 60 = 44640 minutes, which is the same limit as IMPORT_MAX_DAYS.
        /// </summary>
        private const double IMPORT_MAX_MINUTES = 44640d; // 31 days * 24 hours * 60 minutes
        /// <summary>
        /// The range is symmetric and the bounds count as inside, so a value equal to either bound
        /// is accepted.
        /// </summary>
        private const double POINT_VALUE_MIN = -9.99999999999999e+11;
        private const double POINT_VALUE_MAX = 9.99999999999999e+11;

        /// <summary>
        /// Writes the header row itself, then binds the table below it. Returns false if the
        /// document cannot be created or the file cannot be written.
        /// </summary>
        public static bool Export(DataTable dataTable, string filePath)
        {
            SpreadsheetControl spreadsheetControl = new SpreadsheetControl();
            if (spreadsheetControl.CreateNewDocument() == false)
            {
                return false;
            }

            // The header text comes from PointInfo.ToString, so the import side has to be able to
            // split it on ':' back into the ID.
            var pointInfoList = PointInfo.GetPointInfoListFromDataTable(dataTable);
            var ws = spreadsheetControl.Document.Worksheets[0];
            ws.Name = EXCEL_EXPORT_SHEETNAME;

            int i = 0;
            ws.Cells[0, i++].Value = Constant.DATETIME;
            foreach (var item in pointInfoList)
            {
                ws.Cells[0, i++].Value = item.ToString();
            }

            // Binding starts at row 1, column 0, so the data lands under the header written at row
            // 0.
            ws.DataBindings.BindToDataSource(dataTable, 1, 0);
            try
            {
                spreadsheetControl.SaveDocument(filePath);
            }
            catch (ArgumentException argEx)
            {
                // Write failures are logged and reported as false rather than thrown.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, argEx.Message);
                return false;
            }
            catch (System.IO.IOException ioEx)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, filePath, ioEx.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Import order is :
        /// 1.Open File and read worksheet [ExportData] to DataTable (other worksheet are ignored). The first row gives the column names.
        /// 2.Delete the columns beyond 256 points if required.
        /// 3.Delete Overflow rows, if the number of rows exceeds 2976 (Max of 31days * 15 min)
        /// 4.Check the data of the DataTable and build the point list. if error return false and errorInfo have error information
        /// 5.Keep only rows inside the save period that fit the 15 minute period, ordered by date and time
        /// 6.Cut the seconds of each date and time and check for duplicate dates
        /// 7.Check if the imported data spans 31 days or more
        /// </summary>
        /// <param name="filePath">excel file path</param>
        /// <param name="dataTable">The imported data, null on failure</param>
        /// <param name="pointList">The imported points, null on failure</param>
        /// <param name="periodType">If return =-1 that means Failure and null DataTable and pointList returned</param>
        /// <param name="errorInfo">If the Import process fails, the error details are stored.</param>
        /// <returns>true if the import succeeded</returns>
        public static bool Import(string filePath, out DataTable dataTable, out List<PointInfo> pointList, out int periodType, out ImportError errorInfo)
        {
            dataTable = null;
            pointList = null;
            // -1 marks failure, and the out table and point list stay null.
            periodType = -1;

            var readTable = AppUtils.ExcelFileToDataTable(filePath, EXCEL_EXPORT_SHEETNAME, false);
            if (readTable == null)
            {
                errorInfo = new ImportError(null, 0, ImportError.Type.FILE_READ);
                return false;
            }

            if (readTable.Rows.Count > 0)
            {
                HashSet<string> colNames = new HashSet<string>();
                foreach (DataColumn col in readTable.Columns)
                {
                    // Duplicate headers are detected before any column is renamed, because
                    // DataColumnCollection rejects a second column with the same name. The failing
                    // column alone is renamed so the message can show its header.
                    if (colNames.Contains(readTable.Rows[0][col].ToString()))
                    {
                        col.ColumnName = readTable.Rows[0][col].ToString();
                        errorInfo = new ImportError(col, 0, ImportError.Type.POINT_DUPLICATE);
                        return false;
                    }
                    colNames.Add(readTable.Rows[0][col].ToString());
                }
                foreach (DataColumn col in readTable.Columns)
                {
                    col.ColumnName = readTable.Rows[0][col].ToString();
                }
                // After the header row is removed, data row numbers in error messages start at 1.
                readTable.Rows.Remove(readTable.Rows[0]);
            }

            if (readTable.Columns.Count > EXCELIMPORT_MAXCOLUMN)
            {
                List<DataColumn> delim = new List<DataColumn>();
                // Everything from index 257 onward is dropped, which keeps the date column plus
                // 256 points.
                for (int i = EXCELIMPORT_MAXCOLUMN; i < readTable.Columns.Count; i++)
                {
                    delim.Add(readTable.Columns[i]);
                }
                delim.ForEach(col => readTable.Columns.Remove(col));
            }

            if (readTable.Rows.Count > EXCELIMPORT_MAXROW)
            {
                int count = 0;
                List<DataRow> delrow = new List<DataRow>();
                // The first 2976 rows are kept in sheet order, before any date filtering or
                // sorting, so rows beyond that limit are dropped even if they would have been
                // valid.
                foreach (DataRow row in readTable.Rows)
                {
                    delrow.Add(row);
                    count++;
                    if (count == EXCELIMPORT_MAXROW)
                    {
                        break;
                    }
                }
                // CopyToDataTable builds a new table with the same schema, holding only the kept
                // rows.
                readTable = delrow.CopyToDataTable<DataRow>();
            }


            if (CheckColumnDataExcelReadTable(readTable, out var readPointList, out errorInfo) == false)
            {
                return false;
            }

            int period = 0;

            // Oldest date kept: the first day of this month, SavePeriodCycle years ago.
            var now = DateTime.Now;
            // With SavePeriodCycle 2 and a current month of May, the start is midnight on May 1
            // two years back. Older rows are dropped silently rather than reported.
            DateTime startDate = new DateTime(now.Year - SystemSettings.Instance.SavePeriodCycle, now.Month, 1, 0, 0, 0);

            // Cut out only data inside the save period that fits the period, ordered by date.
            var rows = readTable.AsEnumerable()
                          .Where(row => (DateTime)row.Field<DateTime>("date_time") >= startDate)
                          .Where(row => IsFitPeriod(row.Field<DateTime>("date_time"), period))
                          .OrderBy(row => row.Field<DateTime>("date_time")).ToList();



            System.Diagnostics.Debug.Print($"Total Rows Read {readTable.Rows.Count}");
            System.Diagnostics.Debug.Print($"Total Rows Valid {rows.Count}");


            // If DateTime was read from the cell, it is converted to only the minute element, excluding second.
            if (rows.Count > 0)
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    DateTime dt = rows[i].Field<DateTime>("date_time");
                    // Seconds and milliseconds are cut, so 10:15:40 becomes 10:15:00. The rows are
                    // sorted, which means two cells that become equal after cutting end up
                    // adjacent, and comparing each row with the one before it is enough to find
                    // every duplicate.
                    DateTime dtFitMin = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0);
                    rows[i]["date_time"] = dtFitMin;

                    if (i > 0)
                    {
                        if (rows[i - 1].Field<DateTime>("date_time") == dtFitMin)
                        {
                            errorInfo = new ImportError(null, 0, ImportError.Type.DATE_DUPLICATE);
                            return false;
                        }
                    }
                }

                DateTime firstRowDate = rows[0].Field<DateTime>("date_time");
                DateTime lastRowDate = rows[rows.Count - 1].Field<DateTime>("date_time");
                var fitedTimeSpan = new TimeSpan(lastRowDate.Ticks - firstRowDate.Ticks);
                // A span of exactly 44640 minutes is already rejected, so the data must cover less
                // than 31 days.
                if (fitedTimeSpan.TotalMinutes >= IMPORT_MAX_MINUTES)
                {
                    errorInfo = new ImportError(null, 0, ImportError.Type.DATE_OVERFLOW);
                    return false;
                }
                else
                {
                    readTable = rows.CopyToDataTable<DataRow>();
                }
            }
            else
            {
                // Clone copies the columns but no rows, so a file with no qualifying readings
                // still imports successfully as an empty table with the right schema.
                readTable = readTable.Clone();
            }

            dataTable = readTable;
            pointList = readPointList;
            periodType = period;
            errorInfo = null;

            return true;
        }


        /// <summary>
        /// Describes the first import failure. RowIndex is 1-based and is 0 when the error is not
        /// tied to a row. Col is null for the file and date-duplicate/overflow errors.
        /// </summary>
        public class ImportError
        {
            public DataColumn Col
            {
                get; set;
            }

            public int RowIndex
            {
                get; set;
            }

            public Type ErrType
            {
                get; set;
            }

            public ImportError(DataColumn column, int rowNo, ImportError.Type err)
            {
                Col = column;
                RowIndex = rowNo;
                ErrType = err;
            }

            public enum Type
            {
                FILE_READ,
                FILE_FORMAT,
                DATE_OVERFLOW,
                DATE_INVALID,
                DATE_DUPLICATE,
                POINT_NOTNUMBER,
                POINT_OVERFLOW,
                POINT_FORMAT,
                POINT_NOTEXIST,
                POINT_INVALID,
                POINT_DUPLICATE,
            }

            /// <summary>
            /// The column-specific cases read Col.ColumnName, so they rely on Col being set for
            /// those types.
            /// </summary>
            public override string ToString()
            {
                string errStr = "";
                switch (ErrType)
                {
                    case Type.FILE_READ:
                        errStr = Common.Constant.DATA_IMPORT_ERR_FILE_READ;
                        break;
                    case Type.FILE_FORMAT:
                        errStr = Common.Constant.DATA_IMPORT_ERR_FILE_FORMAT;
                        break;
                    case Type.DATE_OVERFLOW:
                        errStr = String.Format(Common.Constant.DATA_IMPORT_ERR_DATE_OVERFLOW, IMPORT_MAX_DAYS);
                        break;
                    case Type.DATE_DUPLICATE:
                        errStr = Common.Constant.DATA_IMPORT_ERR_DATE_DUPLICATE;
                        break;
                    case Type.DATE_INVALID:
                        errStr = String.Format(Common.Constant.DATA_IMPORT_ERR_DATE_INVALID, Col.ColumnName, RowIndex);
                        break;
                    case Type.POINT_NOTNUMBER:
                        errStr = String.Format(Common.Constant.DATA_IMPORT_ERR_POINT_NOTNUMBER, Col.ColumnName, RowIndex);
                        break;
                    case Type.POINT_OVERFLOW:
                        errStr = String.Format(Common.Constant.DATA_IMPORT_ERR_POINT_OVERFLOW, POINT_VALUE_MIN, POINT_VALUE_MAX, Col.ColumnName, RowIndex);
                        break;
                    case Type.POINT_FORMAT:
                        errStr = String.Format(Common.Constant.DATA_IMPORT_ERR_POINT_FORMAT, Col.ColumnName);
                        break;
                    case Type.POINT_NOTEXIST:
                        errStr = String.Format(Common.Constant.DATA_IMPORT_ERR_POINT_NOTEXIST, Col.ColumnName);
                        break;
                    case Type.POINT_INVALID:
                        errStr = String.Format(Common.Constant.DATA_IMPORT_ERR_POINT_INVALID, Col.ColumnName);
                        break;
                    case Type.POINT_DUPLICATE:
                        errStr = String.Format(Common.Constant.DATA_IMPORT_ERR_POINT_DUPLICATE, Col.ColumnName);
                        break;
                    default:
                        break;
                }
                return errStr;
            }
        }

        /// <summary>
        /// dataTable quality check
        /// 1.Check if there are at least two columns
        /// 2.Convert the first column to a date_time column. If there is an invalid format, an error and save the return value as false
        /// 3.Convert the string values of the other columns to Double, if a value can not be converted, it is an error and false is returned.
        /// 4.Check the point format and its existence[if false then not a valid point] and check its overlap.
        /// 5.Round each value to the point's decimal places and check that it lies within the allowed range.
        /// 6.Rename the column name as the point ID.
        /// 7.Remove the original string columns and order the point columns after the date column.
        /// </summary>
        /// <param name="readTable">The table read from the worksheet</param>
        /// <param name="pointList">The points found in the columns</param>
        /// <param name="errorInfo">The error details if the check fails</param>
        /// <returns>true if all columns are valid</returns>
        private static bool CheckColumnDataExcelReadTable(DataTable readTable,
            out List<PointInfo> pointList,
            out ImportError errorInfo)
        {
            pointList = null;

            // Needs the date column plus at least one point column.
            if (readTable.Columns.Count < 2)
            {
                errorInfo = new ImportError(null, 0, ImportError.Type.FILE_FORMAT);
                return false;
            }

            // colums for remove
            List<DataColumn> remove_column = new List<DataColumn>();

            // converted datetime string column.
            DataColumn datetimeToDatetimeCol = readTable.Columns[0];

            // Add new DeteTime column with DateTime type and convert value to DateTime from DateTime column.
            DataColumn clone = new DataColumn("date_time", typeof(System.DateTime));
            // The parsed dates go into a new typed column, which then replaces the text column at
            // ordinal 0.
            readTable.Columns.Add(clone);

            // DateTime error position confirmation and value insertion
            int errorRowIndex = FindErrorRowTryParseToDateTime(readTable, datetimeToDatetimeCol, clone);

            // 0 means every row parsed; any other value is the 1-based row that failed.
            if (errorRowIndex == 0)
            {
                readTable.Columns.Remove(datetimeToDatetimeCol);
                clone.SetOrdinal(0);
            }
            else
            {
                errorInfo = new ImportError(datetimeToDatetimeCol, errorRowIndex, ImportError.Type.DATE_INVALID);
                return false;
            }

            List<PointInfo> tempPointList = new List<PointInfo>();
            readTable.Columns[0].ColumnName = "date_time";
            // The count is taken before the double columns are appended, so the loop visits only
            // the original columns.
            int columnCount = readTable.Columns.Count;
            for (int i = 1; i < columnCount; i++)
            {
                DataColumn col = readTable.Columns[i];
                if (col.DataType != typeof(System.Double))
                {
                    DataColumn colDouble = new System.Data.DataColumn(col.ColumnName, typeof(double));
                    // The suffix frees the header name for the new double column, since two
                    // columns cannot share a name.
                    col.ColumnName = col.ColumnName + "_";

                    readTable.Columns.Add(colDouble);

                    if (col.DataType == typeof(System.String))
                    {
                        // Empty cells become DBNull. The first text that fails to parse stops the
                        // import with its row number.
                        int errRow = FindErrorRowTryParseToDouble(readTable, col, colDouble);
                        if (errRow > 0)
                        {
                            errorInfo = new ImportError(colDouble, errRow, ImportError.Type.POINT_NOTNUMBER);
                            return false;
                        }
                        else
                        {
                            remove_column.Add(col);
                        }
                        // From here on, the point checks, range checks and renaming apply to the
                        // double column. The text column is removed after the loop.
                        col = colDouble;
                    }
                    else
                    {
                        // A column that is neither double nor string is always rejected as not a
                        // number.
                        int errRow = FindErrorRowTryParseToDouble(readTable, col, colDouble);
                        errorInfo = new ImportError(colDouble, errRow, ImportError.Type.POINT_NOTNUMBER);
                        return false;
                    }
                }

                PointInfo point;
                if (CheckColumnPoint(col, tempPointList, out point, out errorInfo) == false)
                {
                    return false;
                }

                // The count is 1-based to match the row numbers used in the parse errors.
                int rowIndex = 1;
                foreach (DataRow row in readTable.Rows)
                {
                    if (IsOverFlow(row, col, point) == true)
                    {
                        errorInfo = new ImportError(col, rowIndex, ImportError.Type.POINT_OVERFLOW);
                        return false;
                    }
                    rowIndex++;
                }

                // The column is renamed to the point ID, so later lookups and the ordering below
                // go by ID rather than by header text.
                col.ColumnName = point.IdString;
                tempPointList.Add(point);
            }
            remove_column.ForEach(col => readTable.Columns.Remove(col));

            int ordinal = 1;
            foreach (PointInfo point in tempPointList)
            {
                // Converted columns were appended at the end, so the columns are reordered to
                // follow the point list order right after the date column.
                readTable.Columns[point.IdString].SetOrdinal(ordinal++);
            }

            errorInfo = null;
            pointList = tempPointList;
            return true;
        }

        internal static bool IsOverFlow(DataRow row, DataColumn col, PointInfo point)
        {
            // Null, meaning an empty cell, is never an overflow.
            double? value = (double?)row.Field<double?>(col);
            if (value != null)
            {
                double value2 = (double)value;
                if (point.DecimalPoint != null)
                {
                    // Rounding is done in decimal with midpoint away from zero. With 2 decimal
                    // places, 1.005 becomes 1.01 before the range check, so rounding can push a
                    // value across a bound.
                    value2 = (double)Math.Round((decimal)value2, (int)point.DecimalPoint, MidpointRounding.AwayFromZero);
                }

                if (value2 < POINT_VALUE_MIN || POINT_VALUE_MAX < value2)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool CheckColumnPoint(DataColumn col, List<PointInfo> currentList, out PointInfo point, out ImportError errorInfo)
        {
            point = null;
            // The header must contain ':'. The text before the first colon is the point ID, so
            // "12:Temp" yields "12".
            string[] pointColName = col.ColumnName.Split(':');
            if (pointColName.Length < 2)
            {
                errorInfo = new ImportError(col, 0, ImportError.Type.POINT_FORMAT);
                return false;
            }

            var temp_point = new PointInfo(pointColName[0]);

            if (temp_point.isValidInDB == false)
            {
                errorInfo = new ImportError(col, 0, ImportError.Type.POINT_NOTEXIST);
                return false;
            }

            // A parent ID above 1000 is rejected even if the point exists.
            if (temp_point.ParentId > 1000)
            {
                errorInfo = new ImportError(col, 0, ImportError.Type.POINT_INVALID);
                return false;
            }

            // Duplicates are compared by ID, so two different headers that share an ID also fail
            // here.
            if (currentList.Where(lp => lp.IdString == temp_point.IdString).Count() > 0)
            {
                errorInfo = new ImportError(col, 0, ImportError.Type.POINT_DUPLICATE);
                return false;
            }

            errorInfo = null;
            point = temp_point;
            return true;
        }

        private static int FindErrorRowTryParseToDouble(DataTable dataTable, DataColumn strCol, DataColumn doubleCol)
        {
            int index = 1;
            foreach (DataRow row in dataTable.Rows)
            {
                string value = row[strCol].ToString();
                // A null or empty cell is stored as DBNull rather than treated as an error.
                if (String.IsNullOrEmpty(value))
                {
                    row[doubleCol] = DBNull.Value;
                }
                else if (Double.TryParse(value, out double value2))
                {
                    row[doubleCol] = value2;
                }
                else
                {
                    // Returns the 1-based row of the first value that does not parse, or 0 if all
                    // rows parse.
                    return index;
                }
                index++;
            }
            return 0;
        }

        private static int FindErrorRowTryParseToDateTime(DataTable dataTable, DataColumn col, DataColumn newcol)
        {
            int rowNo = 1;
            foreach (DataRow row in dataTable.Rows)
            {
                // Parsing follows the current culture, so the same text can be accepted or
                // rejected depending on the machine settings. Empty cells also fail here.
                if (DateTime.TryParse(row[col].ToString(), out DateTime dt))
                {
                    row[newcol] = dt;
                }
                else
                {
                    return rowNo;
                }
                rowNo++;
            }
            return 0;
        }

        private static bool IsFitPeriod(DateTime dt, int periodType)
        {
            bool isFitted = false;

            // Period type 0 is the 15 minute period
            if (periodType == 0)
            {
                // Only minutes 0, 15, 30 and 45 fit. Any period type other than 0 never fits,
                // which means every row would be dropped.
                isFitted = ((dt.Minute % 15) == 0) ? true : false;
            }

            return isFitted;
        }
    }
}
