/*
 * Writes a DataTable of timestamped point values to a delimited text file. The encoding,
 * delimiter, quote character, decimal-point character, date column header and date format all come
 * from SystemSettings.Instance. OutPutDataFile builds one header line from the point list derived
 * from the table, then writes one line per row. ConvertDateFormat renders each row's date_time,
 * and ConvertCSVData wraps every cell in the quote character. I/O and access errors are logged and
 * turned into a -1 return instead of propagating.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Text;
using EdgeApp.Common;

namespace EdgeApp.DataManagement
{
    /// <summary>
    /// DataFile出力クラス
    /// </summary>
    internal static class DataCSVFileOutput
    {

        /// <summary>
        /// Windows code page numbers for Shift_JIS (932) and UTF-8 (65001), handed to
        /// Encoding.GetEncoding to pick the output encoding.
        /// </summary>
        private const int ENCODING_SHIFT_JIS_ID = 932;
        private const int ENCODING_UTF_8_ID = 65001;

        #region
        /// <summary>
        /// 出力するデータファイル内容セット関数
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="outputDataTable"></param>
        /// <returns>正常終了：0　異常終了：-1</returns>
        internal static int OutPutDataFile(string fileName, DataTable outputDataTable)
        {
            //nullが設定されていれば例外
            if (fileName == null || outputDataTable == null)
            {
                // Thrown before the try block, so a null argument reaches the caller as an
                // exception rather than becoming the -1 result.
                throw new ArgumentNullException();
            }

            System.Text.Encoding sjisEnc;
            // Only an exact match with Constant.ENCODING_SHIFT_JIS selects Shift_JIS; any other
            // setting value, including an unexpected one, falls through to UTF-8.
            if (SystemSettings.Instance.DataFileCsvEncodeType.Equals(Constant.ENCODING_SHIFT_JIS))
            {
                sjisEnc = System.Text.Encoding.GetEncoding(ENCODING_SHIFT_JIS_ID);
            }
            else
            {
                sjisEnc = System.Text.Encoding.GetEncoding(ENCODING_UTF_8_ID);
            }

            try
            {
                // The target folder is created on demand, so callers can pass a path whose
                // directories do not exist yet.
                string dirPath = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                // One builder is reused for the header and for every row, and is cleared after
                // each write, so it only ever holds a single line.
                StringBuilder resultStr = new StringBuilder();
                //ファイル書き込みハンドラのオープン
                using (StreamWriter sw = new StreamWriter(fileName, false, sjisEnc))
                {
                    //カラム名の文字列を作成する
                    List<Models.PointInfo> pointDataList = Models.PointInfo.GetPointInfoListFromDataTable(outputDataTable);

                    // The header starts with the configured date column title; isValue is false
                    // here, so a '.' in the title is not swapped for the decimal character.
                    resultStr.Append(ConvertCSVData(SystemSettings.Instance.DataFileCsvDateColumnName, false));
                    foreach (Models.PointInfo point in pointDataList)
                    {
                        // Points not valid in the database still get an empty quoted header cell,
                        // so the header has the same column count as the data rows, which also
                        // emit an empty cell for them. With quote `"` and delimiter `,`, a table
                        // with one valid point and one invalid point gives `"Time","Temp[C]",""`.
                        if (!point.isValidInDB)
                        {
                            resultStr.Append(SystemSettings.Instance.DataFileCsvSplitCharacter + ConvertCSVData("", false));
                        }
                        else
                        {
                            resultStr.Append(SystemSettings.Instance.DataFileCsvSplitCharacter + ConvertCSVData(point.Name + "[" + point.Unit + "]", false));
                        }
                    }
                    // Line endings are always CRLF; they are not taken from settings.
                    resultStr.Append("\r\n");
                    sw.Write(resultStr.ToString());

                    resultStr.Clear();

                    //データテーブルの行数分ループ
                    foreach (DataRow row in outputDataTable.Rows)
                    {

                        //各POINTの値をセット　時間フォーマットはコンフィグでの設定によって変化
                        //行ごとの文字列にデータセットする内容の文字列を代入
                        //時間だけ2種類ある可能性がある
                        string feildDateTime = ConvertDateFormat(row.Field<DateTime>("date_time"));
                        // Date cells pass isValue false, so the '.' before fractional seconds
                        // survives even when the decimal character is configured differently.
                        resultStr.Append(ConvertCSVData(feildDateTime, false));

                        foreach (Models.PointInfo point in pointDataList)
                        {
                            //SystemConfigで設定された管理対象だが
                            //データベース側で何らかの理由で設定されていないもの
                            //現時点で管理のもとでは存在しないのであるが、
                            //存在しないものも抽出の列に含まれている場合がある

                            //値がある場合には　小数点位置
                            string columntData = "";

                            // For points not valid in the database, the row is never read, and
                            // columntData stays empty.
                            if (point.isValidInDB)
                            {
                                // Field<Object> yields null for a DBNull cell, so database nulls
                                // are written as an empty quoted cell.
                                var dbPointData = row.Field<Object>(point.IdString);
                                if (dbPointData != null)
                                {
                                    //小数点がある場合には、小数点位置を気にしてフォーマット操作
                                    if (point.DecimalPoint != null)
                                    {
                                        //小数点位置
                                        var decimalPointPosition = (int)point.DecimalPoint;

                                        // Builds a custom format from DecimalPoint, formatted with
                                        // the current culture. For example, DecimalPoint 2 gives
                                        // "{0:0.00}", so 3.14159 becomes "3.14" and 5 becomes
                                        // "5.00".
                                        columntData = String.Format("{0:0." + new string('0', decimalPointPosition) + "}", dbPointData);
                                    }
                                    else
                                    {
                                        // Without a DecimalPoint, the value's own ToString text is
                                        // written unchanged.
                                        columntData = dbPointData.ToString();
                                    }
                                }
                            }
                            // isValue is true for point values, so "3.14" is written as "3,14"
                            // when the configured decimal character is ','.
                            resultStr.Append(SystemSettings.Instance.DataFileCsvSplitCharacter +
                                ConvertCSVData(columntData, true));
                        }
                        resultStr.Append("\r\n");
                        // Each row is written as soon as it is built, rather than building the
                        // whole file in memory.
                        sw.Write(resultStr.ToString());
                        resultStr.Clear();
                    }

                }
                // Reached only after the using block has disposed the writer, which flushes the
                // file.
                return 0;
            }
            catch (IOException e)
            {
                // Only IOException and UnauthorizedAccessException are caught; any other exception
                // from the loop propagates to the caller.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, fileName, e.Message);

                return -1;
            }
            catch (UnauthorizedAccessException e)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, fileName, e.Message);

                return -1;
            }
        }

        /// <summary>
        /// 日付フォーマットをコンバートする
        /// </summary>
        /// <returns></returns>
        private static string ConvertDateFormat(DateTime dataDate)
        {
            //歯抜けな文字が出る可能性を残しているために、
            //置換を行ったときには初期化を行わずにごそっと全体を書き換えてしまう

            //ミリ秒形式が3より大きいものに対してのフォーマットもある、そこまで考慮してあげるのがめんどくさいので
            //擬似的に生成した分の000添付で表示させているが、意味はない

            //秒未満合成変換
            return SystemSettings.Instance.DataFileCsvDateFormat.
                Replace(".sssssssss", "." + dataDate.Millisecond.ToString("000") + "000000").
                Replace(".ssssssss", "." + dataDate.Millisecond.ToString("000") + "00000").
                Replace(".sssssss", "." + dataDate.Millisecond.ToString("000") + "0000").
                Replace(".ssssss", "." + dataDate.Millisecond.ToString("000") + "000").
                Replace(".sssss", "." + dataDate.Millisecond.ToString("000") + "00").
                Replace(".ssss", "." + dataDate.Millisecond.ToString("000") + "0").
                Replace(".sss", "." + dataDate.Millisecond.ToString("000")).
                Replace(".ss", "." + (dataDate.Millisecond / 10).ToString("00")).
                Replace(".s", "." + (dataDate.Millisecond / 100).ToString("0")).
                 //日レベル合成変換
                Replace("YYYY", dataDate.Year.ToString("0000")).
                Replace("YY", (dataDate.Year % 100).ToString("00")).
                Replace("MM", dataDate.Month.ToString("00")).
                Replace("DD", dataDate.Day.ToString("00")).
                Replace("hh", dataDate.Hour.ToString("00")).
                Replace("mm", dataDate.Minute.ToString("00")).
                Replace("ss", dataDate.Second.ToString("00")).
                Replace("ms", dataDate.Millisecond.ToString("000")).
                Replace("us", dataDate.Millisecond.ToString("000") + "000").
                Replace("ns", dataDate.Millisecond.ToString("000") + "000000");
        }

        /// <summary>
        /// クオート文字などを適用する
        /// </summary>
        /// <param name="columnData"></param>
        /// <returns></returns>
        private static string ConvertCSVData(string columnData, bool isValue)
        {
            //元の値がnullの場合には
            //比較による例外を防ぐため
            string orgData = "";
            // Null and empty input both become "", so the later Replace calls never run on null,
            // and the cell renders as just two quote characters.
            if (!string.IsNullOrEmpty(columnData))
            {
                orgData = columnData;
            }

            //クオート文字列付きの加工済みのデータが帰ってくる
            StringBuilder resultStr = new StringBuilder();

            //クォート文字を先頭に付ける
            resultStr.Append(SystemSettings.Instance.DataFileCsvQuoteCharacter);

            //クォート文字を含んでいる場合には、クォート文字をクォート文字で二重化
            string changeString = orgData;
            // The check is needed because String.Replace throws on an empty search string; with no
            // quote character configured, cells are written bare.
            if (SystemSettings.Instance.DataFileCsvQuoteCharacter != "")
            {
                // Doubles embedded quotes. With quote `"`, the value `a"b` becomes `a""b` and is
                // finally written as `"a""b"`.
                changeString = orgData.Replace(SystemSettings.Instance.DataFileCsvQuoteCharacter,
                    SystemSettings.Instance.DataFileCsvQuoteCharacter +
                    SystemSettings.Instance.DataFileCsvQuoteCharacter);
            }

            // Runs after quote doubling, and only for point values; header titles and dates keep
            // their '.'.
            if (isValue)
            {
                //小数点文字を変更
                changeString = changeString.Replace(".", SystemSettings.Instance.DataFileDecimalPointCharacter);
            }

            resultStr.Append(changeString);

            //クォート文字を終端文字にも含める
            resultStr.Append(SystemSettings.Instance.DataFileCsvQuoteCharacter);

            // The result is the opening quote, the escaped text and the closing quote.
            return resultStr.ToString();
        }
        #endregion
    }
}
