using EdgeApp.Common;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace EdgeApp.Models
{
    public class PointId : NotifyPropertyChangeBase, IComparable
    {
        /// <summary>
        /// These fields are protected so PointInfo can overwrite them after a database read.
        /// </summary>
        protected int _parentId;
        protected int _id;

        public virtual int ParentId
        {
            get { return _parentId; }
        }
        public virtual int Id
        {
            get { return _id; }
            
        }

        public virtual string DBColumnName
        {
            // For example, Id 12 gives "value_0012". D4 pads to four digits but does not truncate,
            // so 12345 gives "value_12345".
            get { return string.Format("value_{0:D4}", _id); }
        }

        public virtual string IdString
        {
            get 
            {
                // Only the point id is checked here. A parent of -1 with a valid point id still
                // produces "[#REF]_0012" through LowSystemSymbol.
                if(_id == -1)
                {
                    return "[#REF]";
                }
                return string.Format("{0}_{1:D4}", LowSystemSymbol(_parentId), _id);
            }
        }

        public static string LowSystemSymbol(int lowSystemId)
        {
            if (lowSystemId == -1)
            {
                return "[#REF]";
            }
            else if (lowSystemId < 1000)
            {
                return string.Format("{0:D3}", lowSystemId);
            }
            else if (lowSystemId >= 2000 && lowSystemId <= 2000 + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis)
            {
                // For example, 2003 becomes "D03". This matches the D-prefix branch of
                // TryParseIdStringToLowsystemIdAndPointId, which adds 2000 back.
                return string.Format("D{0:D2}", lowSystemId - 2000);
            }
            else
            {
                // Reverse lookup by value in the symbol table. FirstOrDefault yields a null key
                // when nothing matches, and that null becomes "UNKNOWN".
                return _lowSystemSymbolToId.FirstOrDefault(x => x.Value == lowSystemId).Key ?? "UNKNOWN";
            }
        }

        public PointId(PointId pointId)
        {
            if (pointId == null)
            {
                throw new ArgumentNullException();
            }

            _parentId = pointId.ParentId;
            _id = pointId.Id;
        }

        public PointId(int lowSystemId, int pointId)
        {
            _parentId = lowSystemId;
            _id = pointId;
        }

        /// <summary>
        /// A failed parse may already have written one field, so both are reset to -1 here.
        /// </summary>
        public PointId(string IdString)
        {
            if (!TryParseIdStringToLowsystemIdAndPointId(IdString))
            {
                _parentId = -1;
                _id = -1;
            }
        }

        private bool TryParseIdStringToLowsystemIdAndPointId(string IdString)
        {
            if (IdString == null)
            {
                return false;
            }

            // Only the first two parts are read, so "005_0012_x" parses like "005_0012", while a
            // string without an underscore fails.
            string[] array = IdString.Split(new char[] { '_' });
            if (array.Length < 2)
            {
                return false;
            }

            // The symbol table is checked before the D prefix because "DOP" also starts with D and
            // would otherwise fail the integer parse of "OP".
            if (_lowSystemSymbolToId.ContainsKey(array[0]))
            {
                _parentId = _lowSystemSymbolToId[array[0]];
            }
            else
            {
                if (array[0].StartsWith("D"))
                {
                    // For example, "D03" drops the D, parses 3 and stores 2003.
                    if (!int.TryParse(array[0].Remove(0, 1), out _parentId))
                    {
                        return false;
                    }
                    _parentId += 2000;
                }
                else
                {
                    // A plain number such as "005" parses to 5, since leading zeros are accepted.
                    if (!int.TryParse(array[0], out _parentId))
                    {
                        return false;
                    }
                }
            }

            if (!int.TryParse(array[1], out _id))
            {
                return false;
            }

            return true;
        }

        public PointId(DataRow row)
        {
            if (row == null)
            {
                throw new ArgumentNullException();
            }

            bool error = false;

            if (row.Table.Columns.Contains("low_system_id"))
            {
                // Convert.ToInt32 of a null nullable long gives 0, so a NULL column falls into the
                // zero check below.
                _parentId = Convert.ToInt32(row.Field<long?>("low_system_id"));
            }
            else
            {
                error = true;
            }

            if (row.Table.Columns.Contains("point_id"))
            {
                _id = Convert.ToInt32(row.Field<long?>("point_id"));
            }
            else
            {
                error = true;
            }

            // A missing column, a NULL or a zero in either id turns the whole id into the -1
            // reference-error sentinel.
            if(error || _parentId == 0 || _id == 0)
            {
                _parentId = -1;
                _id = -1;
            }
        }

        /// <summary>
        /// Orders by ParentId, then by Id, using subtraction. For example, (5,10) against (5,4)
        /// returns 6, and (3,1) against (5,1) returns -2.
        /// </summary>
        public int CompareTo(object obj)
        {
            PointId pointId = obj as PointId;

            if (pointId.ParentId == this.ParentId)
            {
                return this.Id - pointId.Id;
            }
            else
            {
                return this.ParentId - pointId.ParentId;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() != typeof(PointId))
            {
                return base.Equals(obj);
            }

            PointId pointId = obj as PointId;

            if (pointId.Id == this.Id && pointId.ParentId == this.ParentId)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // For example, ParentId 3 and Id 5 give 196613, since 3 shifted left 16 bits is
            // 196608, OR 5. Ids above 65535 overlap the parent bits, which affects only hash
            // spread, not equality.
            return (ParentId << 16) | Id;
        }

        /// <summary>
        /// Maps the three-letter symbols to the non-numeric categories. Parsing looks symbols up by
        /// key, and LowSystemSymbol looks them up by value.
        /// </summary>
        protected static Dictionary<string, int> _lowSystemSymbolToId = new Dictionary<string, int>()
        {
            { "MAN", (int)ConstDBData.LowSystemID.MANUAL },
            { "OPE", (int)ConstDBData.LowSystemID.OPERATION },
            { "TIM", (int)ConstDBData.LowSystemID.TIMEZONE },
            { "SPC", (int)ConstDBData.LowSystemID.SPCONS },
            { "DOP", (int)ConstDBData.LowSystemID.D_OPERATION }
        };

        #region --- Diagnosis ---

        public virtual string DBLineColumnName
        {
            get
            {
                string result = String.Empty;

                // Maps a diagnosis point id to its column name. Ids without a case, such as 7 to 9
                // or above 19, give an empty string.
                switch(_id)
                {
                    case 1:
                        result = "ev_startup";
                        break;
                    case 2:
                        result = "ev_shutdown";
                        break;
                    case 3:
                        result = "ev_util_startup";
                        break;
                    case 4:
                        result = "ev_util_shutdown";
                        break;
                    case 5:
                        result = "ev_onrate";
                        break;
                    case 6:
                        result = "ev_spcon";
                        break;
                    case 10:
                        result = "line_standby_power";
                        break;
                    case 11:
                        result = "util_standby_power";
                        break;
                    case 12:
                        result = "breaktimesum_line_power";
                        break;
                    case 13:
                        result = "breaktimesum_util_power";
                        break;
                    case 14:
                        result = "breaktime1_line_power";
                        break;
                    case 15:
                        result = "breaktime1_util_power";
                        break;
                    case 16:
                        result = "breaktime2_line_power";
                        break;
                    case 17:
                        result = "breaktime2_util_power";
                        break;
                    case 18:
                        result = "breaktime3_line_power";
                        break;
                    case 19:
                        result = "breaktime3_util_power";
                        break;
                }

                return result;

            }
        }
        #endregion


        #region --- Comparer ---
        public class PointIdDataRowComparer : IEqualityComparer<DataRow>
        {
            /// <summary>
            /// Two null rows are not equal to each other, and each row is parsed again on every
            /// call.
            /// </summary>
            public bool Equals(DataRow x, DataRow y)
            {
                if (x == null)
                {
                    return false;
                }

                if (y == null)
                {
                    return false;
                }

                PointId pointIdX = new PointId(x);
                PointId pointIdY = new PointId(y);

                return pointIdX.Equals(pointIdY);
            }

            public int GetHashCode(DataRow x)
            {
                // Null rows hash to 0. Other rows hash like the PointId built from them, so all
                // rows with a missing or zero id share the -1 sentinel hash and compare equal.
                if(x == null)
                {
                    return 0;
                }

                PointId pointId = new PointId(x);

                return pointId.GetHashCode();
            }
        }
        #endregion
    }
}
