/*
 * Records one check failure: its kind of error, the column involved and an optional row.
 */
namespace EdgeApp.ServerSetting
{
    public class CheckErrorInfo
    {
        public enum ErrorCodeType
        {
            /// <summary>
            /// As the first member, NONE is the default value, so ErrorCode reads NONE until it is
            /// set.
            /// </summary>
            NONE,
            NULL,
            VALUE,
            DUPRICATE,
            CAST,
            READ,
            MISMATCH
        }

        public enum ErrorColumnType
        {
            NONE,
            LOWSYS_ID,
            POINT_ID,
            NAME,
            TYPE,
            UNIT,
            DECIMAL,
            COLUMN,
            MULTIPLIER,
            DATATYPE
        }

        public ErrorCodeType ErrorCode { get; set; }

        public ErrorColumnType ErrorColumn { get; set; }

        /// <summary>
        /// Null when no row applies.
        /// </summary>
        public int? ErrorRow { get; set; }
    }
}
