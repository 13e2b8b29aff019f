/*
 * Turns a numeric low-system id into a display name and serves as a format provider. The
 * constructor loads system names from the settings database and line names from the diagnosis
 * database into two id-keyed dictionaries. Format parses its argument to an int and hands it to
 * LowSystemIdToString, which picks the name source by id range. Ids below 1000 are looked up among
 * system names, and ids from 2001 to 2000 plus MaxLineDiagnosis among line names after subtracting
 * 2000. Any other id is matched against a fixed set of LowSystemID members, and every miss yields
 * an empty string rather than an exception.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

using EdgeApp.Common;


namespace EdgeApp.Models
{
    /// <summary>
    /// Implementing both interfaces lets one instance be passed wherever an IFormatProvider is
    /// expected, and GetFormat hands back that same object as the custom formatter.
    /// </summary>
    class PointCategoryFormatter : IFormatProvider, ICustomFormatter
    {
        private DataTable LowSystemTable { get; set; }
        private DataTable LineTable { get; set; }

        /// <summary>
        /// Name lookups built once in the constructor. Each stays null when its query returned
        /// null, and LowSystemIdToString then answers empty strings for that whole range.
        /// </summary>
        private Dictionary<long , string> _lowSystemNameByIDDic;
        private Dictionary<long , string> _lineNameByIDDic;

        public PointCategoryFormatter() 
        {
            LowSystemTable = SQLiteDBAccess.SettingInstance.ExecuteQuery
                (@"SELECT low_system_id
                                                      ,low_system_name
                                                      ,low_system_type
                                                      ,acquisition
                                                      ,host
                                                      ,path_collection
                                                      ,path_demand
                                                      ,path_historical
                                                      ,model
                                                      ,monitoring
                                                      ,encoding
                                                      ,collection_point
                                                      ,collection_demand
                                                      ,prefix
                                                      ,format
                                                      ,integration_type
                                                      ,path_point_ecoserver
                                                      ,path_point_demand
                                                      ,path_point_edgecross
                                                      ,is_demand_point_file
                                                      ,demand_point_time
                                                FROM   system_info
                                                ORDER BY low_system_id");

            if (LowSystemTable != null)
            {
                // ToDictionary throws ArgumentException if two rows share an id, so a duplicate id
                // fails construction rather than keeping one of the names.
                _lowSystemNameByIDDic
                    = LowSystemTable.AsEnumerable().ToDictionary(row => row.Field<long>("low_system_id"), row => row.Field<string>("low_system_name"));
            }
            else
            {
                _lowSystemNameByIDDic = null;
            }

            // Line names come from the diagnosis database, not the settings database used for
            // system names above.
            LineTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery
                (@"SELECT
	                                        line_id
	                                       ,line_name
                                           FROM line_info
                                           ORDER BY line_id");

            if (LineTable != null)
            {
                _lineNameByIDDic 
                    = LineTable.AsEnumerable().ToDictionary(row => row.Field<long>("line_id"), row => row.Field<string>("line_name"));
            }
            else
            {
                _lineNameByIDDic = null;
            }

            return;
        }

        /// <summary>
        /// The format string is ignored, and may be null. Only the numeric value of arg is used.
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (format == null)
            {
                format = string.Empty;
            }

            if (arg == null)
            {
                throw new ArgumentNullException();
            }

            if (formatProvider == null)
            {
                throw new ArgumentNullException();
            }

            int systemId = 0;
            // Parsing goes through ToString, so an int 7 and the string "7" both give 7. "7.5",
            // "abc" or a value beyond int range fall back to 0, which is then looked up as an
            // ordinary system id below 1000.
            try
            {
                systemId = Convert.ToInt32(arg.ToString());
            }
            catch (FormatException)
            {
                systemId = 0;
            }
            catch (OverflowException)
            {
                systemId = 0;
            }

            return LowSystemIdToString(systemId);
        }

        public object GetFormat(Type formatType)
        {
            if (formatType == null)
            {
                throw new ArgumentNullException();
            }

            // Any non-null format type gets this same instance back, whichever type was requested.
            return this;
        }

        public string LowSystemIdToString(int lowSystemId)
        {
            if (lowSystemId < 1000)
            {
                if (_lowSystemNameByIDDic != null)
                {
                    // The int id widens to long to match the long-keyed dictionary.
                    if (_lowSystemNameByIDDic.ContainsKey(lowSystemId))
                    {
                        return _lowSystemNameByIDDic[lowSystemId];
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            else if (lowSystemId > 2000 && lowSystemId <= 2000 + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis)
            {
                long lineId = lowSystemId - 2000;

                if (_lineNameByIDDic != null)
                {
                    if (_lineNameByIDDic.ContainsKey(lineId))
                    {
                        return _lineNameByIDDic[lineId];
                    }
                    else
                    {
                        return "";
                    }

                }
                else
                {
                    return "";
                }
            }
            else
            {
                // Ids of 1000 and above that match no case, including line ids beyond
                // MaxLineDiagnosis, return an empty string.
                switch ((ConstDBData.LowSystemID)lowSystemId)
                {
                    case ConstDBData.LowSystemID.MANUAL:
                        return Constant.POINT_NAME_MANUAL;

                    case ConstDBData.LowSystemID.TIMEZONE:
                        return Constant.POINT_NAME_TIMEZONE;

                    case ConstDBData.LowSystemID.OPERATION:
                        return Constant.POINT_NAME_CALCULATION;

                    case ConstDBData.LowSystemID.SPCONS:
                        return Constant.POINT_NAME_SPCONS;

                    case ConstDBData.LowSystemID.D_OPERATION:
                        return EdgeApp.Common.ConstantAI.POINT_NAME_D_OPERATION;

                    default:
                        return "";
                }
            }
        }
    }


}
