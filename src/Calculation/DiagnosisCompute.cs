/*
 * Evaluates a text formula whose operands are bracketed point tokens, and returns a rounded double
 * or null. ArithmeticCompute gets the tokens from GetOperationPoints and returns null through
 * IsPointExist when any point is not valid in the database. It then reads each point's value for
 * the target date, puts the values into the text and evaluates it with DataTable.Compute. Per-call
 * state lives in instance fields that each call resets at its start, and any failed step sets the
 * missing flag, which makes the result null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using EdgeApp.Common;
using EdgeApp.Models;
using EdgeApp.Cause;

namespace EdgeApp.Calculation
{
    public class DiagnosisCompute
    {
        /// <summary>
        /// Cleared at the start of ArithmeticCompute; set on a literal /0), an infinite or NaN
        /// result, or any exception, and a set flag makes the method return null.
        /// </summary>
        private bool _missingFlag = true;
        private bool _decimalFlag = true;

        private double _resultValue;
        private string _expressions;

        /// <summary>
        /// Digits to round to, used only while _decimalFlag stays true.
        /// </summary>
        private int _decimalPoint;

        public double? ArithmeticCompute(EnergylossCollectionDataInfo data, string targetDate, string expressions, PointInfo selfPoint)
        {
            _expressions = expressions;
            _missingFlag = false;
            _decimalFlag = true;

            var pointsArray = GetOperationPoints(_expressions);
            if (!IsPointExist(pointsArray))
            {
                return null;
            }

            // Rounding is turned off when the point has no DecimalPoint or its text does not parse
            // as an int.
            if (!(selfPoint.DecimalPoint.HasValue && int.TryParse(selfPoint.DecimalPoint.ToString(), out _decimalPoint)))
            {
                _decimalFlag = false;
            }

            var signalValueList = new Dictionary<string, double?>();

            // A point whose value is null for the target date makes the whole result null, so a
            // formula is computed only from complete data.
            foreach (var pointInfo in pointsArray)
            {
                // Duplicate Key will have some error when .Add()
                // So it's necessary to ensure have no duplicate key before .Add()
                if (!signalValueList.ContainsKey(pointInfo.IdString))
                {
                    var tempValue = data.GetPointValue(pointInfo.ParentId, targetDate, pointInfo.Id);
                    if (tempValue == null)
                    {
                        return null;
                    }

                    signalValueList.Add(pointInfo.IdString, tempValue);
                }
            }

            foreach (var keyValuePair in signalValueList)
            {
                var needReplacedFlag = string.Concat('[', keyValuePair.Key, ']');
                // The value is written with the invariant culture, so the expression text always
                // uses a dot as the decimal separator.
                var toReplaceValue = keyValuePair.Value.Value.ToString(CultureInfo.InvariantCulture);
                // Every occurrence of a token is replaced, so ([AB1_0001]+[AB1_0002])/2 with
                // values 3 and 5 becomes (3+5)/2, which Compute evaluates to 4.
                _expressions = _expressions.Replace(needReplacedFlag, toReplaceValue);
            }

            var dt = new DataTable();

            // 斷訊時，判斷式會是空的，要return null
            object retObj = null;

            try
            {
                // Only the literal text /0) is caught here, as in (8/0). Other zero divisors reach
                // Compute and are left to the infinity, NaN and exception checks below.
                if (_expressions.Contains("/0)"))
                {
                    _missingFlag = true;
                }
                else
                {
                    retObj = dt.Compute(_expressions, "");
                    // The result is parsed from its string form, so integer and decimal results
                    // from Compute both come back as double.
                    _resultValue = double.Parse(retObj.ToString());
                    if (double.IsInfinity(_resultValue))
                    {
                        _missingFlag = true;
                    }

                    if (double.IsNaN(_resultValue))
                    {
                        _missingFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _missingFlag = true;
            }

            if (!_missingFlag)
            {
               _resultValue =  DiagnosisUtils.CheckOverFlow(_resultValue);

                // 20180520 修改copy rounding .net framework 4.6.2提供之方法
                if (_decimalFlag)
                {
                    // Rounding goes through decimal, so the midpoint is exact: with _decimalPoint
                    // 2, 2.345 becomes 2.35 and -2.345 becomes -2.35.
                    _resultValue = (double)Math.Round((decimal)_resultValue, _decimalPoint, MidpointRounding.AwayFromZero);
                }
            }
            else
            {
                return null;
            }

            return _resultValue;
        }

        /// <summary>
        /// Method to get point list in filter expression
        /// </summary>
        /// <param name="expressions"></param>
        /// <returns></returns>
        public List<PointInfo> GetOperationPoints(string expressions)
        {
            var signalList = new List<string>();
            // A token is three uppercase letters or digits, an underscore and four digits inside
            // brackets, e.g. [AB1_0001]. Lowercase or other lengths do not match and stay in the
            // text, where Compute then fails.
            var regex = new Regex(@"\[[A-Z0-9]{3}_[0-9]{4}\]");
            for (var match = regex.Match(expressions); match.Success; match = match.NextMatch())
                {
                var signal = match.Value.Trim('[', ']');
                // Repeated tokens are kept here; ArithmeticCompute reads each IdString only once.
                signalList.Add(signal);
            }

            return PointInfo.CreatePoints(signalList.ToArray());
        }

        /// <summary>
        /// Both overloads return true for an empty list, so a formula without tokens passes the
        /// check.
        /// </summary>
        public bool IsPointExist(string expressions)
        {
            foreach (var pointInfo in GetOperationPoints(expressions))
            {
                if (!pointInfo.isValidInDB)
                {
                    return false;
                }
            }

            return true;
        }

        public bool IsPointExist(List<PointInfo> pointInfoList)
        {
            foreach (var pointInfo in pointInfoList)
            {
                if (!pointInfo.isValidInDB)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
