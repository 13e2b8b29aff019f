/*
 * Finds likely causes of a worsened evaluation value for one line and one EV type by
 * association-rule scoring. DiagnosisAnalysis loads rows with candidate cause columns
 * (GetCauseDignosisDT), flags rows at or above the stored threshold (UpdateThshFlg), and builds
 * one projected row list per category. It then scores each category value, or each numeric
 * interval found by QuantitySplit and MakeScopes, by support, confidence and lift. Candidates need
 * a lift and an evaluation value of at least 1.2 and must pass DetermineObject's count floors.
 * Survivors get an improvement amount and a rank, and may replace the stored rows in
 * diagnosis_result_data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EdgeApp.Models;
using EdgeApp.Common;
using System.Runtime.Versioning;
using static EdgeApp.Main.EdgeScheduler;
using EdgeApp.CauseDiagnosis.Extention;

namespace EdgeApp.Cause
{
/// <summary>
/// 原因診断のモジュール
/// </summary>
public class CauseDiagnosis
{
    #region Enum

    /// <summary>
    /// EV種別
    /// </summary>
    public enum EvType
    {
        /// <summary>Line Start Up Time</summary>
        LINE_STRTUP_TIME = 1,

        /// <summary>Line Shut Down Time </summary>
        LINE_SHTDOWN_TIME = 2,

        /// <summary>Utility Start Up Time</summary>
        UTIL_STRTUP_TIME = 3,

        /// <summary>Utility Shut Down Time</summary>
        UTIL_SHTDOWN_TIME = 4,

        /// <summary>Occupancy Rate</summary>
        OCCUPANCY_RATE = 5,

        /// <summary> SpCons</summary>
        SPCONS = 6,
    }

    /// <summary>
    /// ⑦原因カテゴリ
    /// </summary>
    public enum CauseCategoryType
    {
        /// <summary>(ライン/ラインの)ライン開始時間帯</summary>
        [CategoryId(11)]
        strtup_hour = 1,

        /// <summary>(ライン/ラインの)ライン終了時間帯</summary>
        [CategoryId(12)]
        shtdwn_hour = 2,

        /// <summary>(ライン/ラインの)生産開始時間帯</summary>
        [CategoryId(13)]
        prdct_strt_hour = 3,
        
        /// <summary>(ライン/ラインの)生産終了時間帯</summary>
        [CategoryId(14)]
        prdct_end_hour = 4,

        /// <summary>(ライン/ラインの)前日生産終了時間帯</summary>
        [CategoryId(15)]
        prdct_end_hour_yst = 5,
        
        /// <summary>(ライン/ライン×ユーティリティの)ユーティリティ開始時間帯</summary>
        [CategoryId(16)]
        util_strtup_hour = 6,

        /// <summary>(ライン/ライン×ユーティリティの)ユーティリティ終了時間帯</summary>
        [CategoryId(17)]
        util_shtdwn_hour = 7,

        /// <summary>(ライン/稼働率)最悪日時間帯</summary>
        [CategoryId(18)]
        onrate_worst_hour = 8,
        
        /// <summary>(ライン/原単位)最悪日時間帯</summary>
        [CategoryId(19)]
        spcon_worst_hour = 9,

        /// <summary>共通/曜日</summary>
        [CategoryId(1)]
        day_of_week = 10,

        /// <summary>共通/日符号</summary>
        [CategoryId(20)]
        day_type = 11,

        /// <summary>共通/旬</summary>
        [CategoryId(3)]
        ten_days = 12,

        /// <summary>共通/月</summary>
        [CategoryId(2)]
        month = 13,

        /// <summary>共通/生産数(前日)</summary>
        [CategoryId(30)]
        prdctnum_yest = 14,
        
        /// <summary>共通/生産数(当日)</summary>
        [CategoryId(31)]
        prdctnum = 15,
        
        /// <summary>固有情報/情報分類１～２０ 情報分類１</summary>
        [CategoryId(51)]
        value_usr_001 = 16,
        
        /// <summary>固有情報/情報分類１～２０ 情報分類２</summary>
        [CategoryId(52)]
        value_usr_002 = 17,//=	 情報分類２			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類３</summary>
        [CategoryId(53)]
        value_usr_003 = 18,//=	 情報分類３			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類４</summary>
        [CategoryId(54)]
        value_usr_004 = 19,//=	 情報分類４			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類５</summary>
        [CategoryId(55)]
        value_usr_005 = 20,//=	 情報分類５			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類６</summary>
        [CategoryId(56)]
        value_usr_006 = 21,//=	 情報分類６			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類７</summary>
        [CategoryId(57)]
        value_usr_007 = 22,//=	 情報分類７			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類８</summary>
        [CategoryId(58)]
        value_usr_008 = 23,//=	 情報分類８			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類９</summary>
        [CategoryId(59)]
        value_usr_009 = 24,//=	 情報分類９			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類１０</summary>
        [CategoryId(60)]
        value_usr_010 = 25,////=	 情報分類１０			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類１１</summary>
        [CategoryId(61)]
        value_usr_011 = 26,//=	 情報分類１１			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類１２</summary>
        [CategoryId(62)]
        value_usr_012 = 27,//=	 情報分類１２			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類１３</summary>
        [CategoryId(63)]
        value_usr_013 = 28,//=	 情報分類１３			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類１４</summary>
        [CategoryId(64)]
        value_usr_014 = 29,//=	 情報分類１４			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類１５</summary>
        [CategoryId(65)]
        value_usr_015 = 30,//=	 情報分類１５			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類１６</summary>
        [CategoryId(66)]
        value_usr_016 = 31,//=	 情報分類１６			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類１７</summary>
        [CategoryId(67)]
        value_usr_017 = 32,//=	 情報分類１７			
                         
        /// <summary>固有情報/情報分類１～２０ 情報分類１８</summary>
        [CategoryId(68)]
        value_usr_018 = 33,//=	 情報分類１８			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類１９</summary>
        [CategoryId(69)]
        value_usr_019 = 34,//=	 情報分類１９			
        
        /// <summary>固有情報/情報分類１～２０ 情報分類２０</summary>
        [CategoryId(70)]
        value_usr_020 = 35,//=	 情報分類２０

        /// <summary>共通/生産停止回数</summary>
        [CategoryId(32)]
        stop_production_number = 36,
        
        /// <summary>共通/生産停止時間:分</summary>
        [CategoryId(33)]
        stop_production_minutes = 37,
    }

    /// <summary>
    ///自動と手動のオプション
    /// </summary>
    public enum DivMethod 
    {
        /// <summary>自動</summary>
        Auto =0,
        /// <summary>手動</summary>
        Manual =1,
    }

    #endregion
    #region Public Methods
    /// <summary>
    /// 手動の診断
    /// </summary>
    public List<CauseDiagnosisResultModel> DiagnosisAnalysis(ManualDiagnosisData diagnosisData)
    {
        // A null request yields an empty list before any query runs, so rows already stored in
        // diagnosis_result_data stay as they were.
        if (diagnosisData == null)
        {
            return new List<CauseDiagnosisResultModel>();
        }
        Console.WriteLine($"／／／／ 要因診断 設備ID:{diagnosisData.LineId.ToString()} / 診断期間:{diagnosisData.StartDate.ToString()}～{diagnosisData.EndDate.ToString()} ／／／／");
        // Rows come back in ascending evaluation value order with singular_point set to '0'. An
        // EvId outside the six known types gives an empty table, and the next check then returns
        // an empty list without clearing stored rows.
        var causeDiagnosisDT = GetCauseDignosisDT(diagnosisData);
        if ( causeDiagnosisDT ==null || causeDiagnosisDT.Rows.Count <=0)
        {
            return new List<CauseDiagnosisResultModel>();
        }
        double? compareValue;
        // This must run before the maps are built, because the projections copy singular_point at
        // the moment they are made and would not see flags set later. compareValue is the stored
        // threshold, or null when none exists. With no threshold nothing is flagged, every flagged
        // count is 0, every lift stays 0 and no candidate survives, although the storage step
        // below still runs.
        causeDiagnosisDT = UpdateThshFlg(diagnosisData, causeDiagnosisDT, out compareValue);

        #region 想定原因（詳細）

        Dictionary<CauseCategoryType, List<DataRow>> filterMapData = new Dictionary<CauseCategoryType, List<DataRow>>();
        var tableView = causeDiagnosisDT.DefaultView;
        var tableCount = causeDiagnosisDT.Rows.Count;
        // Keys are the candidate categories for this EvType. Each list holds projection rows whose
        // first column is the category value, followed by evaluation_value and singular_point,
        // plus any extra columns of the occupancy-rate or unit-consumption projections.
        MakeCauseDiagnosisMaps(diagnosisData, causeDiagnosisDT, out filterMapData);
        #endregion 想定原因（詳細）

        List<CauseDiagnosisResultModel> resultList = new List<CauseDiagnosisResultModel>();
        // Each category is scored on its own. Results from all categories are collected in
        // resultList and ranked together after the loop, so the order of dictionary keys does not
        // decide the final ranking.
        foreach (var key in filterMapData.Keys)
        {
            // Per-category outputs are reset on each pass. For a categorical category, caseScopes
            // remains the empty model created here.
            CauseScopeModel caseScopes = new CauseScopeModel();
            Dictionary<CauseCategoryType, List<DataRow>> HabitudeData = new Dictionary<CauseCategoryType, List<DataRow>>();
            DataTable possibleTableAll =new DataTable();
            bool IsQuanlity = false;
            // Decides whether the category is numeric (IsQuanlity true). For a numeric category it
            // also fills caseScopes with the interval set chosen by QuantitySplit, which works on
            // the rows of causeDiagnosisDT rather than on the projections.
            MakeCauseDignosisDetailCollection( causeDiagnosisDT, diagnosisData, filterMapData,key,out HabitudeData,out caseScopes,out IsQuanlity,out possibleTableAll);

            var totalRows = tableView.Count;
            var condotionRow = tableView.Sort = "singular_point";
            var deterioationTotalRows = RowExtention.FindRowCollection(tableView, tableView.Sort, "1").Count;

            #region 量的データ
            // Numeric categories are scored once per interval using range filters. Categorical
            // ones are scored once per distinct value using the grouped projection rows.
            if (IsQuanlity)
            {
                 Console.WriteLine(string.Format("／／／／ 量的データ処理 開始 | （{0}）"
                                , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

                // A null or empty interval list means no split passed the checks in QuantitySplit,
                // so this category contributes no result.
                if (caseScopes != null && caseScopes.IntervalList != null && caseScopes.IntervalList.Count > 0)
                {
                  
                    // Alpha, dataWidth and dataMin describe the split that is stored with each
                    // numeric result: the number of bounded intervals, their common width and the
                    // lower limit.
                    int Alpha = 0;
                    decimal? dataWidth;
                    decimal? dataMin;
                    // These values are read back from the interval layout made by MakeScopes: n+2
                    // intervals, made of an open lower interval ending at the lower limit, n
                    // bounded intervals of equal width, and an open upper interval. For example,
                    // lower limit 10 and width 20 with n 3 give
                    // (-,10),(10,30),(30,50),(50,70),(70,-), so Alpha is 5-2=3, the width is
                    // 30-10=20 and dataMin is 10.
                    if (caseScopes.IntervalList.Count > 2)
                    {
                        Alpha = caseScopes.IntervalList.Count-2;
                        dataWidth = caseScopes.IntervalList[1].Max - caseScopes.IntervalList[1].Min;
                        dataMin = caseScopes.IntervalList[0].Max;
                    }
                    else
                    {
                        // Short lists, such as the single open interval MakeScopes builds when the
                        // lower and upper limits are equal, have no width. Alpha and the width are
                        // then 0, and the lower limit is taken from that interval's Min.
                        Alpha = 0;
                        dataWidth = 0;
                        dataMin = caseScopes.IntervalList[0].Min;
                    }
                    foreach (IntervalModel scopes in caseScopes.IntervalList)
                    {
                        // TEMP is the interval key "min_max" built from the nullable bounds, where
                        // a null bound gives an empty side, such as "_10", "10_30" or "70_". The
                        // same text is stored as det, used as cause_det_id for the fbpB lookup,
                        // and split back into bounds by DetermineObject.
                        string TEMP = scopes.Min + "_" + scopes.Max;
                        // Open sides become plus or minus 999999999999.999 so the range tests can
                        // compare plain decimals. A row belongs to the interval when minRange <=
                        // value < maxRange, so each value falls in exactly one interval.
                        decimal maxRange = scopes.Max ==null ? System.Convert.ToDecimal(999999999999.999) : scopes.Max.Value;
                        decimal minRange = scopes.Min == null ? System.Convert.ToDecimal(-999999999999.999) : scopes.Min.Value;

                        var totalNum= 0;
                        var conditionNum = 0;
                        var deterioationItemNum = 0;
                        decimal SD = 0;
                        decimal TD = 0;
                        decimal L = 0;
                        // The out arguments bind by position. conditionNum receives the rows
                        // inside the range, deterioationItemNum receives the flagged rows of the
                        // whole table, and totalNum receives the flagged rows inside the range.
                        CalcTrustDegreeAndLift(causeDiagnosisDT, key, IsQuanlity, maxRange, minRange, null, out conditionNum, out deterioationItemNum, out totalNum, out SD, out TD, out L);

                        // With no flagged row inside the range, CalcTrustDegreeAndLift has already
                        // left the lift at 0, so nothing in this interval can pass.
                        if (totalNum != 0)
                        {
                            decimal EV = 0;

                            // There are two gates at 1.2. The raw lift is tested first, then the
                            // lift weighted by user points in CalcEvaluationValue. The points
                            // default to 1 when no point row exists, so by default EV equals L.
                            if ( L >= System.Convert.ToDecimal(1.2))
                            {
                                EV = CalcEvaluationValue(System.Int32.Parse(diagnosisData.LineId), diagnosisData.EvId, key, L, IsQuanlity,TEMP);

                                if ( EV >= System.Convert.ToDecimal(1.2))
                                {
                                    CauseDetemineObjectModel causeDetemineObject = new CauseDetemineObjectModel
                                    {
                                        CauseCategory = key,
                                        CauseCategoryDetail = TEMP,
                                        CauseList = causeDiagnosisDT,
                                        IsQuality = IsQuanlity,
                                    };
                                    // DetermineObject still drops ranges whose flagged rows number
                                    // fewer than max(2, ceil(2% of rows)), or whose rows overall
                                    // number fewer than max(3, ceil(3% of rows)).
                                    if (DetermineObject(causeDetemineObject))
                                    {
                                        // The amount is computed from this category's projection
                                        // rows that fall in the range, compared against the stored
                                        // threshold. Dates that do not parse fall back to
                                        // DateTime.MinValue and MaxValue, so the period stays open
                                        // on that side. LineId is parsed as an int here, and text
                                        // that is not a whole number throws a FormatException.
                                        var money = MakeImprovementMoneyQuanlity(filterMapData[key], key, maxRange, minRange, compareValue, System.Int32.Parse(diagnosisData.LineId), diagnosisData.EvId, ParseDateOr(diagnosisData.StartDate, DateTime.MinValue), ParseDateOr(diagnosisData.EndDate, DateTime.MaxValue));
                                        // DataParamter holds the number of rows inside the range
                                        // and breaks ties in the ranking. DivNumberA, DivWidthB
                                        // and LowLimitC carry the split layout into the stored
                                        // row.
                                        resultList.Add(new CauseDiagnosisResultModel
                                        { EnergyLoseCondition = key, 
                                            EnergyLoseConditionId = TEMP, 
                                            ImproveEffectMoney = money.ToString(), 
                                            DataParamter = conditionNum,
                                            EnergyLoseCategoryOrder = (int)key, 
                                            EvValue = EV, 
                                            DivNumberA = Alpha, 
                                            DivWidthB = dataWidth, 
                                            LowLimitC = dataMin });
                                    }
                                }
                            }
                        }
                    }
                 }
                
                Console.WriteLine(string.Format("／／／／ 量的データ処理 終了 | （{0}）"
                                    , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            }
            #endregion
            #region 質的データ
            else
            {
                Console.WriteLine(string.Format("／／／／ 質的データ処理 開始 | （{0}）"
                                    , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                // RowFilter on the table's DefaultView, copied out with ToTable, keeps only rows
                // where this category has a value. The counts and the lift baseline below
                // therefore ignore rows with no value for it. The filter stays on that view until
                // the next categorical key replaces it.
                var rowView = causeDiagnosisDT.DefaultView;
                rowView.RowFilter = key.ToString() + " is not null";

                var filterRows = rowView.ToTable();
                // Grouping uses row[0], which in every projection is the category column. DBNull
                // converts to an empty key, and the check below skips empty keys. Each distinct
                // non-empty value becomes one candidate, and its group size is the number of rows
                // carrying it.
                foreach (var item in filterMapData[key].GroupBy(row => row[0].ToString()).ToList())
                {
                    // Empty keys come from DBNull or from empty text in the category column, and
                    // they are never scored.
                    if (!string.IsNullOrEmpty(item.Key))
                    {
                        int totalNum = 0;
                        var conditionNum = 0;
                        var deterioationItemNum = 0;
                        decimal SD = 0;
                        decimal TD = 0;
                        decimal L = 0;
                        // Here the table is the filtered copy, so causeCount in the lift baseline
                        // counts only rows that have a value. As in the numeric branch, the outs
                        // bind by position, and totalNum is the number of flagged rows carrying
                        // this value.
                        CalcTrustDegreeAndLift(filterRows, key, IsQuanlity, null, null, item, out conditionNum, out deterioationItemNum, out totalNum, out SD, out TD, out L);

                        if (totalNum != 0)
                        {
                            decimal EV = 0;

                            if (L >= System.Convert.ToDecimal(1.2))
                            {
                                // item.Key is passed as the detail id. Categorical categories
                                // always query user_fbpB_data, so fbpB points apply per category
                                // value.
                                EV = CalcEvaluationValue(System.Int32.Parse(diagnosisData.LineId), diagnosisData.EvId, key, L, IsQuanlity,item.Key);
                                   
                                if (EV >= System.Convert.ToDecimal(1.2))
                                {
                                    CauseDetemineObjectModel causeDetemineObject = new CauseDetemineObjectModel
                                    {
                                        CauseCategory = key,
                                        CauseCategoryDetail = item.Key,
                                        CauseList = filterRows,
                                        IsQuality = IsQuanlity,
                                    };
                                    // DetermineObject compares the category column as text with
                                    // item.Key over filterRows. Both of its percentage floors are
                                    // therefore taken over the rows that have a value for this
                                    // category.
                                    if (DetermineObject(causeDetemineObject))
                                    {
                                        // The amount is computed from the group's own rows rather
                                        // than from a range filter, and the full projection list
                                        // of the category is passed beside them.
                                        var money = MakeImprovementMoney(filterMapData[key], item.ToList(), key, compareValue, System.Int32.Parse(diagnosisData.LineId), diagnosisData.EvId, ParseDateOr(diagnosisData.StartDate, DateTime.MinValue), ParseDateOr(diagnosisData.EndDate, DateTime.MaxValue));
                                        // For categorical results, DivNumberA, DivWidthB and
                                        // LowLimitC are not set and keep whatever defaults the
                                        // model gives them.
                                        resultList.Add(new CauseDiagnosisResultModel { EnergyLoseCondition = key, EnergyLoseConditionId = item.Key, ImproveEffectMoney = money.ToString(), DataParamter = conditionNum,EnergyLoseCategoryOrder = (int)key, EvValue = EV });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion 
            Console.WriteLine(string.Format("／／／／ 質的データ処理 終了 | （{0}）"
                                 , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
        }

        // Results are ranked by highest EV first, then by more supporting rows (DataParamter),
        // then by the lower CauseCategoryType value. For example, A with EV 2.0 and 3 rows, B with
        // EV 2.0 and 5 rows, and C with EV 1.5 get ranks B=1, A=2, C=3.
        resultList = resultList.OrderByDescending(x => x.EvValue).ThenByDescending(x => x.DataParamter).ThenBy(x => x.EnergyLoseCategoryOrder).ToList();
        for (int j = 0; j < resultList.Count; j++)
        {
            // Order is the 1-based rank written to the rank column.
            resultList[j].Order = (j + 1);
        }
        // A manual caller that does not ask to store (the factor dialog re-running the diagnosis
        // for its rating points inside its own transaction) gets the list only; the daily
        // automatic diagnosis always stores.
        if (!diagnosisData.IsInsertDB && diagnosisData.IsAuto == DivMethod.Manual)
        {
            return resultList;
        }
        // The delete and the inserts share one transaction, so the stored result set for a line,
        // EV type and manual flag is replaced as a whole. An empty resultList still clears it.
        SQLiteDBAccess.DiagnosisInstance.TransactionStart();
        try
        {
            // Rows are deleted by line, EV type and manual flag only. A run therefore replaces
            // earlier results of the same flag whatever their date range, and never touches rows
            // stored under the other flag.
            SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"delete from diagnosis_result_data
                                    where
                                    line_id=? and                   
                                    ev_id=? and                     
                                    manual_flg=?"
                                        , diagnosisData.LineId
                                        , (int)diagnosisData.EvId
                                        , (int)diagnosisData.IsAuto);
            // Rows are inserted in rank order, one statement per result, with the request's own
            // start and end text stored as the original period.
            foreach (var cat in resultList)
            {
                // cat stores the CategoryId attribute value of the enum member, not its numeric
                // value. det stores the category value or the "min_max" range key. The three split
                // columns carry values only for numeric categories.
                SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"insert into diagnosis_result_data
                                                      (line_id,
                                                      ev_id,
                                                      manual_flg,
                                                      original_from_date,
                                                      original_to_date,
                                                      rank,
                                                      cat,
                                                      det,
                                                      money,
                                                      division_number_a,
                                                      division_width_b,
                                                      lower_limit_c)values
                                                      (?,?,?,?,?,?,?,?,?,?,?,?)"
                                                        , diagnosisData.LineId
                                                        , (int)diagnosisData.EvId
                                                        , (int)diagnosisData.IsAuto
                                                        , diagnosisData.StartDate
                                                        , diagnosisData.EndDate
                                                        , cat.Order
                                                        , EnumExtention.GetCategoryId(cat.EnergyLoseCondition)
                                                        , cat.EnergyLoseConditionId
                                                        , cat.ImproveEffectMoney
                                                        , cat.DivNumberA
                                                        , cat.DivWidthB
                                                        , cat.LowLimitC);
            }

            // A failed commit rolls back. The caller receives the same list either way and gets no
            // sign of whether it was stored.
            if (!SQLiteDBAccess.DiagnosisInstance.Commit())
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
            }

        }
        catch(Exception)
        {
            // An exception from any statement is swallowed after the rollback, so a storage
            // failure shows only as missing rows while the ranked list is still returned.
            SQLiteDBAccess.DiagnosisInstance.RollBack();
        }
        return resultList;
    }
        /// <summary>
        ///量化変数データ分割画面情報を取得
        /// </summary>
    public CauseScopeModel QuantitySplit(CauseQuantityModel quantityData)
    {
        // max_c holds the best confidence found so far, as text. Because it starts at "0", a split
        // wins only with a confidence above zero.
        string max_c = "0";
        CauseScopeModel seachResult = new CauseScopeModel { IntervalList = new List<IntervalModel>() };

        // The manual path needs a user category whose first CauseInfo row has divid_method text
        // equal to DivMethod.Manual.GetHashCode(), which is the enum's underlying value 1. The
        // fixed numeric categories fail the first test, so their null CauseInfo is never read.
        if (UsersCauseCategoryList.Contains(quantityData.CauseCategory) && (quantityData.CauseInfo.Rows[0]["divid_method"]).ToString() == DivMethod.Manual.GetHashCode().ToString())
        {
            ScopesRequestModel scopesRequestData = new ScopesRequestModel
            {
                CauseCategory = quantityData.CauseCategory,
                CauseList = quantityData.CauseList,
                CauseInfo = quantityData.CauseInfo,
                IsAuto = DivMethod.Manual,
                SplitNum = null,
            };
            // A manual split uses the stored min, max and divid_num once, with no search over
            // split counts and no confidence check.
            seachResult = MakeScopes(scopesRequestData);
        }
        else
        {
            // Enumerable.Range(3, 7) yields split counts 3 through 9. Each count builds its own
            // interval set, and the set whose best qualifying interval has the highest confidence
            // is kept. The test is strictly greater, so on a tie the smaller count wins.
            var SplitRange = Enumerable.Range(3, 7);
            foreach (var SplitNum in SplitRange)
            {
                ScopesRequestModel scopesRequestData = new ScopesRequestModel
                {
                    CauseCategory = quantityData.CauseCategory,
                    CauseList = quantityData.CauseList,
                    CauseInfo = quantityData.CauseInfo,
                    IsAuto = DivMethod.Auto,
                    SplitNum = SplitNum.ToString(),
                };
                var scopesResult = MakeScopes(scopesRequestData);

                // Sets with fewer than three intervals are not considered, such as the single open
                // interval built when the two limits are equal.
                if (scopesResult.IntervalList != null && scopesResult.IntervalList.Count() >= SplitRange.First())
                {
                    CauseTrustDegreeModel trustDegreeData = new CauseTrustDegreeModel
                    {
                        CauseCategory = quantityData.CauseCategory,
                        Scopes = scopesResult,
                        CauseList = quantityData.CauseList,
                        IsQuality = true,
                    };
                    // MakeTrustDegree returns the highest confidence among this set's intervals
                    // that pass DetermineObject, or "0" when none passes.
                    var result = MakeTrustDegree(trustDegreeData);
                    if (double.Parse(result) > double.Parse(max_c))
                    {
                        max_c = result;
                        seachResult = scopesResult;
                    }
                }
            }
        }

        // When no split qualified, this returns the initial model with an empty interval list,
        // which DiagnosisAnalysis treats as giving no result.
        return seachResult;
    }
        /// <summary>
        /// 変数の上限値、下限値を設定し,定数アルファを作る
        /// </summary>
    public CauseScopeModel MakeScopes(ScopesRequestModel quantityData)
    {
        // A null request, a null table or a table with no rows gives an empty interval list rather
        // than null.
        CauseScopeModel result = new CauseScopeModel { IntervalList = new List<IntervalModel>() };

        //区間設定
        if (quantityData == null || quantityData.CauseList == null || quantityData.CauseList.Rows.Count == 0)
        {
             return result;
        }

        decimal? minValue = new decimal(0);//X１
        decimal? maxValue = new decimal(0);//X２
        DataTable newCauseList;
        int count;
        DataRow[] dRow;
        decimal? perNum;
        decimal? perMinNum;
        CauseCategoryType e;
        int j, i;
        double minNum, maxNum;

        if (quantityData.IsAuto == DivMethod.Auto)
        {
            // Auto limits come from the data. A copy of the table is sorted ascending by the
            // category column and materialised with ToTable, so the percentile helper can read
            // ranks by position without reordering the caller's table.
            newCauseList = quantityData.CauseList.Copy();
            DataView dv = newCauseList.DefaultView;
            e = quantityData.CauseCategory;
            dv.Sort = e.ToString() + " ASC";
            newCauseList = newCauseList.DefaultView.ToTable();
            count = 0;

            // The sorted copy is read twice. The first pass counts rows that have both a category
            // value and an evaluation value, to size the array. The second pass fills the array in
            // the same ascending order.
            for (i = 0; i < newCauseList.Rows.Count; i++)
            {
                DataRow drTemp = newCauseList.Rows[i];
                e = quantityData.CauseCategory;
                if (drTemp[e.ToString()] != DBNull.Value && newCauseList.Rows[i]["evaluation_value"] != DBNull.Value)
                {
                    count += 1;
                }
            }

            // With no usable row no limits can be derived, so the empty interval list is returned.
            if (count <= 0) 
            {
                return result;
            }

            j = 0;
            dRow = new DataRow[count];

            for (i = 0; i < newCauseList.Rows.Count; i++)
            {
                DataRow drTemp = newCauseList.Rows[i];
                e = quantityData.CauseCategory;
                if (drTemp[e.ToString()] != DBNull.Value && newCauseList.Rows[i]["evaluation_value"] != DBNull.Value)
                {
                    dRow[j] = newCauseList.Rows[i];
                    j += 1;
                }
            }
            e = quantityData.CauseCategory;
            // The 5th and 95th percentiles become the lower and upper limits, so extreme values do
            // not stretch the interval width. A null percentile falls back to 0 for the lower
            // limit and to 999999999999.999 for the upper limit.
            perNum = calcPercentile(dRow.ToList(), e.ToString(), new decimal(0.05));
            minValue = perNum ?? 0;
            e = quantityData.CauseCategory;
            perMinNum = calcPercentile(dRow.ToList(), e.ToString(), new decimal(0.95));
            maxValue = perMinNum ?? System.Convert.ToDecimal(999999999999.999);
        }
        else
        {
            // Manual limits come from the min and max columns of the first CauseInfo row. A null
            // or unparsable value becomes 0.
            minNum = 0;
            if (quantityData.CauseInfo.Rows[0]["min"] == DBNull.Value)
            {
                minNum= 0;
            }
            else if (!double.TryParse(quantityData.CauseInfo.Rows[0]["min"].ToString(), out minNum))
            {
                minNum = 0;
            }
            minValue = System.Convert.ToDecimal(minNum);

            maxNum = 0;
            if (quantityData.CauseInfo.Rows[0]["max"] == DBNull.Value)
            {
                maxNum = 0;
            }
            else if (!double.TryParse(quantityData.CauseInfo.Rows[0]["max"].ToString(), out maxNum))
            {
                maxNum = 0;
            }
            maxValue = System.Convert.ToDecimal(maxNum);

        }

        int keta = 0;

        decimal? dataWidth;
        decimal? dataMin;
        // CalcDataSeparateParam returns the rounded width, the rounded lower limit and, through
        // its last out argument, the number of bounded intervals. That count lands in keta here,
        // not a digit scale.
        CalcDataSeparateParam(minValue, maxValue, quantityData.CauseInfo,quantityData.IsAuto,quantityData.SplitNum, out dataWidth, out dataMin, out keta);
        // Intervals are built only when both parameters exist and the limits differ. Equal limits
        // give one interval from that value upward. Missing parameters with different limits
        // return a new CauseScopeModel instead of the prepared empty list.
        if (dataWidth != null && dataMin != null && minValue != maxValue)
        {
            result.CauseCategory = quantityData.CauseCategory;
            result.IntervalList = new List<IntervalModel>();
            decimal? scopeMax = dataMin;
            decimal? scopeMin = null;
            // With keta = n the loop adds n+2 intervals: the open lower interval (null, dataMin),
            // then n bounded intervals each dataWidth wide, then the open upper interval. For
            // example, dataMin 10, width 20 and n 3 give
            // (null,10),(10,30),(30,50),(50,70),(70,null). Each interval's Max is the next
            // interval's Min.
            for (int h = 0; h <= keta; h++)
            {
                // On the last pass the remaining bounded interval is added together with the open
                // upper interval that starts where it ends, and the loop then stops.
                if (h == keta)
                {
                    result.IntervalList.Add(new IntervalModel
                    {
                        Max = scopeMax,
                        Min = scopeMin,
                    });

                    scopeMin = scopeMax;
                    result.IntervalList.Add(new IntervalModel
                    {
                        Max = null,
                        Min = scopeMin,
                    });
                    break;

                }

                result.IntervalList.Add(new IntervalModel
                {
                    Max = scopeMax,
                    Min = scopeMin,
                });
                scopeMin = scopeMax;

                scopeMax = (scopeMax != null && dataWidth != null) ? (scopeMax + dataWidth) : null;

                // Upper bounds are capped at 999999999999.999, the same ceiling used for open
                // sides elsewhere in this class.
                if (scopeMax > System.Convert.ToDecimal(999999999999.999))
                {
                    scopeMax = System.Convert.ToDecimal(999999999999.999);
                }
            }
        }
        else if( minValue == maxValue)
        {
            result.CauseCategory = quantityData.CauseCategory;
            result.IntervalList = new List<IntervalModel>();
            result.IntervalList.Add(new IntervalModel { Max = null, Min = maxValue, });
        }
        else
        {
            return new CauseScopeModel();
        }

        return result;
    }
    /// <summary>
    /// クンタイル点
    /// </summary>
    public static decimal? calcPercentile(List<DataRow> referenceDataList, String columnName, decimal per, Int32? keta = null)
    {
        // Computes a linear-interpolation percentile. rank = 1 + (count-1)*per is a 1-based
        // position, and the result interpolates between the rows at the floor and ceiling of that
        // rank. For example, 10 rows at per 0.95 give rank 9.55, so the result is v9 + (v10 -
        // v9)*0.55. The list must already be sorted ascending by columnName, because this method
        // does not sort.
        decimal? result = null;

        // Null or empty input returns null, which MakeScopes replaces with its default limits.
        if (referenceDataList == null || referenceDataList.Count == 0)
        {
            return null;
        }

        var count = referenceDataList.Count;
        var rank = new decimal(1) + (count - 1) * per;
        var inCeiling = (int)Math.Ceiling(rank);
        var inFloor = (int)Math.Floor(rank);

        // inFloor is 0 or less only when per is negative, and then the first row is used.
        if (inFloor <= 0)
        {
            if (referenceDataList[0][columnName] == DBNull.Value)
            {
                result = null;
            }
            else if (keta != null)
            {
                result = Convert.ToDecimal(Math.Round(Convert.ToDouble(referenceDataList[0][columnName]), keta.Value, MidpointRounding.AwayFromZero));
            }
            else
            {
                result = Convert.ToDecimal(Convert.ToDouble(referenceDataList[0][columnName]));
            }
        }
        else if (inFloor >= count)
        {
            // This branch is reached when the rank is count or more, for example at per 1.0 or
            // with a single row (rank 1, count 1), and then the last row's value is used.
            if (referenceDataList[count - 1][columnName] == DBNull.Value)
            {
                result = null;
            }
            else if (keta != null)
            {
                result = Convert.ToDecimal(Math.Round(Convert.ToDouble(referenceDataList[count - 1][columnName]), keta.Value, MidpointRounding.AwayFromZero));
            }
            else
            {
                result = Convert.ToDecimal(Convert.ToDouble(referenceDataList[count - 1][columnName]));
            }
        }
        else
        {
            // A null value at either neighbouring rank makes the whole percentile null, instead of
            // the null row being skipped.
            if (referenceDataList[inCeiling - 1][columnName] == DBNull.Value ||
                referenceDataList[inFloor - 1][columnName] == DBNull.Value)
            {
                result = null;
            }
            else
            {
                var evalCeiling = Convert.ToDecimal(referenceDataList[inCeiling - 1][columnName]);
                var evalFloor = Convert.ToDecimal(referenceDataList[inFloor - 1][columnName]);

                // A whole-number rank makes floor and ceiling the same row, and that row's value
                // is returned unchanged. For example, 21 rows at per 0.05 give rank 2, so the
                // second row is used.
                if (inFloor < inCeiling)
                {
                    // When keta is given, it rounds half away from zero to that many decimals.
                    // MakeScopes calls this without keta.
                    if (keta != null)
                    {
                        result = Convert.ToDecimal(Math.Round(evalFloor + (evalCeiling - evalFloor) * (rank - inFloor) / (decimal)(inCeiling - inFloor), keta.Value, MidpointRounding.AwayFromZero));
                    }
                    else
                    {
                        result = Convert.ToDecimal(evalFloor + (evalCeiling - evalFloor) * (rank - inFloor) / (decimal)(inCeiling - inFloor));
                    }
                }
                else
                {
                    if (keta != null)
                    {
                        result = Convert.ToDecimal(Math.Round(evalFloor, keta.Value, MidpointRounding.AwayFromZero));
                    }
                    else
                    {
                        result = evalFloor;
                    }
                }
            }
        }

        // The result is clamped to plus or minus 999999999999.999, so it stays inside the bounds
        // used for open intervals.
        if (result > System.Convert.ToDecimal(999999999999.999))
        {
            result = System.Convert.ToDecimal(999999999999.999);
        }

        if (result < System.Convert.ToDecimal(-999999999999.999))
        {
            result = System.Convert.ToDecimal(-999999999999.999);
        }

        return result;
    }
    /// <summary>
    /// 原因要因の残留初期判定
    /// </summary>
    public bool DetermineObject(CauseDetemineObjectModel detemineObjectData)
    {

        // Both tests must pass. Enough flagged rows must carry this value or range, and enough
        // rows overall must carry it.
        bool bl_01 = false;
        bool bl_02 = false;
        Int32 allRowCount = detemineObjectData.CauseList.Rows.Count;
        decimal? min = new decimal(0);
        decimal? max = new decimal(0);
        //1:要因の一覧には、当該する項目が２％以上存在する
        string[] tempList = detemineObjectData.CauseCategoryDetail.Split('_');
        // CauseCategoryDetail is "min_max" for numeric ranges. An empty or unparsable left part
        // becomes 0, so the open lower interval "_10" is tested as [0, 10). An empty or unparsable
        // right part becomes 999999999999.999. For a categorical value with no underscore, max
        // stays 0, but the categorical tests never read either bound.
        if (tempList.Count() > 0)
        {
            double tempMin = 0;
            if (string.IsNullOrEmpty(tempList[0]))
            {
                tempMin = 0;
            }
            else if (!double.TryParse(tempList[0],out tempMin))
            {
                tempMin = 0;
            }
            min = System.Convert.ToDecimal(tempMin);
        }
        if (tempList.Count() > 1)
        {
            double tempMax = 0;
            if (string.IsNullOrEmpty(tempList[1]))
            {
                max = System.Convert.ToDecimal(999999999999.999);
            }
            else if (!double.TryParse(tempList[1], out tempMax))
            {
                max = System.Convert.ToDecimal(999999999999.999);
            }
            else
            {
                max = System.Convert.ToDecimal(tempMax);
            }
        }
        int caseRowCount = 0;
        decimal tempRowCount = 0;
        if (detemineObjectData.IsQuality)
        {
            // The numeric test counts flagged rows whose category value parses and lies in [min,
            // max). singular_point is read with Field<string>, so that column must hold strings
            // for this path.
            caseRowCount = ((DataTable)detemineObjectData.CauseList).Rows.Cast<DataRow>().ToList().Where(x => "1".Equals(x.Field<string>("singular_point")) && double.TryParse(x[detemineObjectData.CauseCategory.ToString()].ToString(), out double val) && System.Convert.ToDecimal(val) >= min.Value && System.Convert.ToDecimal(val) < max.Value).Count();
        }
        else
        {
            // The categorical test compares the text of the category column with the detail
            // exactly, so the value's text form must match the group key.
            caseRowCount = ((DataTable)detemineObjectData.CauseList).Rows.Cast<DataRow>().ToList().Where(x => x["singular_point"].ToString() == "1" && x[detemineObjectData.CauseCategory.ToString()].ToString() == detemineObjectData.CauseCategoryDetail).Count();
        }
        // The floor for the first test is 2% of all rows rounded up, with a minimum of 2. For
        // example, 80 rows give 1.6, so 2 flagged rows are needed, and 150 rows give 3.0, so 3 are
        // needed.
        tempRowCount = new decimal(0.02);
        tempRowCount = allRowCount * tempRowCount;
        if (tempRowCount <= new Decimal(2))
        {
            tempRowCount = new Decimal(2);
        }
        else
        {
            tempRowCount = Math.Ceiling(tempRowCount);
        }
        if (caseRowCount >= tempRowCount)
        {
            bl_01 = true;
        }
        else
        {
            // A failed first test returns at once, without counting for the second test.
            return false;
        }

        //2:要因の一覧には、当該する項目が３％以上存在する
        int allRowCase = 0;
        allRowCount = ((DataTable)detemineObjectData.CauseList).Rows.Count;
        if (detemineObjectData.IsQuality)
        {
            // The second test counts every row carrying the value or range, flagged or not.
            allRowCase = ((DataTable)detemineObjectData.CauseList).Rows.Cast<DataRow>().ToList().Where(x => double.TryParse(x[detemineObjectData.CauseCategory.ToString()].ToString(), out double val) && System.Convert.ToDecimal(val) >= min.Value && System.Convert.ToDecimal(val) < max.Value).Count();
        }
        else
        {
            allRowCase = ((DataTable)detemineObjectData.CauseList).Rows.Cast<DataRow>().ToList().Where(x => x[detemineObjectData.CauseCategory.ToString()].ToString() == detemineObjectData.CauseCategoryDetail).Count();
        }

        // The floor for the second test is 3% of all rows rounded up, with a minimum of 3. For
        // example, 150 rows give 4.5, so 5 rows are needed.
        tempRowCount = new decimal(0.03);
        tempRowCount = allRowCount * tempRowCount;
        if (tempRowCount <= new Decimal(3))
        {
            tempRowCount = new Decimal(3);
        }
        else
        {
            tempRowCount = Math.Ceiling(tempRowCount);
        }
        if (allRowCase >= tempRowCount)
        {
            bl_02 = true;
        }
        return bl_01 && bl_02;
    }
    /// <summary>
    /// 定数アルファを作る
    /// </summary>
    private void CalcDataSeparateParam(decimal? minValue, decimal? maxValue, DataTable CauseInfo, DivMethod IsAuto,String splitNum,out decimal? dataWidthB, out decimal? dataMinC, out Int32 alpha)
    {
        // keta here is the digit scale of a third of the range, from GetKeta. It decides how
        // coarsely GetDecimal rounds both the width and the lower limit.
        var keta = GetKeta(minValue ?? 0, maxValue ?? 0);

        alpha = 0;
        // The split count alpha comes from splitNum in auto mode and from divid_num in manual
        // mode. A manual row with empty divid_num returns null width and lower limit, and
        // MakeScopes then builds no intervals. int.Parse throws on text that is not a whole
        // number.
        if (IsAuto == DivMethod.Auto)
        {
            alpha =int.Parse(splitNum);
        }
        else if (!string.IsNullOrEmpty(CauseInfo.Rows[0]["divid_num"].ToString()))
        {
            alpha = Int32.Parse(CauseInfo.Rows[0]["divid_num"].ToString());
        }
        else
        {
            dataWidthB = null;
            dataMinC = null;

            return;
        }

        // The width is |max - min| / alpha, then rounded. The lower limit is min rounded the same
        // way. For example, min 10, max 70 and alpha 3: GetKeta gives 2 because 60/3 = 20, the
        // width is 20 and the lower limit stays 10. An alpha of 0 throws DivideByZeroException.
        Decimal tmpWidth = Math.Abs((maxValue ?? 0) - (minValue ?? 0)) / (decimal)alpha;
        dataWidthB = GetDecimal(tmpWidth, keta);

        dataMinC = GetDecimal(minValue ?? 0, keta);

        return;
    }
    /// <summary>
    /// ビット計算
    /// </summary>
    private Int32 GetKeta(decimal? minValue, decimal? maxValue)
    {
        // Returns a signed digit scale of |max - min| / 3. For values of 1 or more it is the digit
        // count of the integer part, so 1234.5 gives 4. Below 1 it is minus the number of zeros
        // right after the decimal point, so 0.0042 gives -2, or 0 when the first decimal digit is
        // non-zero, as with 0.5.
        int result = 0;

        decimal calcRange = Math.Abs((decimal)maxValue - (decimal)minValue) / 3;

        if (calcRange >= 1)
        {
            result = decimal.Truncate(calcRange).ToString().Length;
        }
        else
        {
            // The fraction digits are read from the decimal's text split on '.'. A zero range
            // prints without a point and gives 0.
            var diffArr = calcRange.ToString().Split('.');

            if (diffArr.Length >= 2)
            {
                string diffStr = diffArr[1].ToString();

                for (var i = 0; i < diffStr.Length; i++)
                {
                    if (diffStr.Substring(i, 1) == "0")
                    {
                        result += 1;
                    }
                    else
                    {
                        if (result > 0)
                        {
                            return -result;
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
            }
        }

        return result;
    }
    /// <summary>
    /// 10進数変換
    /// </summary>
    private Decimal? GetDecimal(decimal source, Int32 keta)
    {
        decimal result = 0;

       // setKeta = keta - 3 chooses a rounding step that keeps about two significant digits of a
       // third of the range. A keta of 3 or more rounds to a multiple of 10^(keta-2), so keta 4
       // turns 1234.5 into 1200. Below 3 it rounds to |keta-3|-1 decimals: keta 2 keeps none, keta
       // 0 keeps two and keta -2 keeps four.
       int setKeta = keta - 3;

        if (setKeta >= 0)
        {
            double roundBase = Math.Pow(10, setKeta + 1);
            // Rounding is half away from zero in both branches. For example, 1250 with base 100
            // becomes 1300.
            result = Math.Round(source / (decimal)roundBase, 0, MidpointRounding.AwayFromZero) * (decimal)roundBase;
        }
        else
        {
            result = Math.Round(source, Math.Abs(setKeta) - 1, MidpointRounding.AwayFromZero);
        }

        return result;
    }
    /// <summary>
    /// グループの所属率と支持率計算
    /// </summary>
    public string MakeTrustDegree(CauseTrustDegreeModel trustDegreeData)
    {
        // Scores an interval set by the best confidence among its intervals that pass
        // DetermineObject. The score is returned as decimal text, which QuantitySplit parses and
        // compares.
        int totalRows = 0;
        int conditionRows = 0;
        int deterioationItemRows = 0;
        decimal SD_type = 0;
        decimal TD_type = 0;
        decimal L_type = 0;
        decimal result = 0;
        // A missing scope model or interval list scores "0".
        if (trustDegreeData.Scopes == null || trustDegreeData.Scopes.IntervalList == null) 
        {
            return result.ToString();
        }

        foreach (IntervalModel scopes in trustDegreeData.Scopes.IntervalList)
        {

            // Open sides become plus or minus 999999999999.999. A row is taken when its value
            // parses and lies in [min, max).
            decimal maxNum = scopes.Max ?? System.Convert.ToDecimal(999999999999.999);
            decimal minNum = scopes.Min ?? System.Convert.ToDecimal(-999999999999.999);

            var Data_Eva = ((DataTable)trustDegreeData.CauseList).Rows.Cast<DataRow>().ToList()
            .Where(x => double.TryParse(x[trustDegreeData.CauseCategory.ToString()].ToString(), out double val) &&  System.Convert.ToDecimal(val) >= minNum && System.Convert.ToDecimal(val) < maxNum).ToList();
            // Matching rows are copied into a clone of their table so CalcTrustDegreeAndLift sees
            // only this interval. With no match the table has no rows and every output is 0.
            var tempTable = new DataTable();
            if (Data_Eva.Count > 0)
            {
                tempTable = Data_Eva.First().Table.Clone();

                Data_Eva.ForEach(x =>
                {
                    tempTable.ImportRow(x);
                });
            }
            // Because the table holds only the interval's rows, TD_type is the flagged share of
            // that interval. For example, 4 flagged out of 10 rows gives 0.4. The lift here is
            // always 1 or 0, so only TD_type is used.
            CalcTrustDegreeAndLift(tempTable, trustDegreeData.CauseCategory, true, maxNum, minNum, null, out conditionRows, out deterioationItemRows, out totalRows, out SD_type, out TD_type, out L_type);

            // DetermineObject runs on the full CauseList with the bounds as text, such as
            // "-999999999999.999_10", so both of its percentage floors refer to all rows.
            CauseDetemineObjectModel causeDetemineObject = new CauseDetemineObjectModel
            {
                CauseList = trustDegreeData.CauseList,
                CauseCategory = trustDegreeData.CauseCategory,
                CauseCategoryDetail = string.Format("{0}_{1}", minNum, maxNum),
                IsQuality = trustDegreeData.IsQuality,
            };
            // Only an interval that passes both count tests can raise the score, and only with a
            // strictly higher confidence.
            if (DetermineObject(causeDetemineObject) && result < TD_type)
            {
                result = TD_type;
            }

        }
        return result.ToString();
    }
    #endregion Public Methods
    #region Private Methods
    /// <summary>
    /// 【稼働率悪化】要因診断SQL抽出 ライン起動時間
    /// </summary>
    private DataTable LineStartUpTimeBussiness(ManualDiagnosisData diagnosisData)
    {
        // Parameters are positional: the line id first, then the optional start and end dates in
        // the order their clauses are appended.
        List<object> parameters = new List<object> { diagnosisData.LineId };
        // Each start-up event is joined to the daily cause row of its production day. An event
        // whose time of day is at or before the day-start hour belongs to the previous date, so
        // with day start 6 an event at 05:30 joins the prior day and one at 06:30 joins its own.
        // The selected column names must match CauseCategoryType member names, which later code
        // uses as column keys.
        string sql = string.Format(@"select        
                                                        el_startup_data.evaluation_value             
                                                        ,'0' as  singular_point                      
                                                        ,el_startup_data.strtup_hour                 	
                                                        ,el_startup_data.prdct_strt_hour             
                                                        ,el_startup_data.prdct_end_hour              
                                                        ,el_day_cause_data.prdct_end_hour_yst        
                                                        ,el_day_cause_data_cmn.day_of_week           
                                                        ,el_day_cause_data.day_type                  
                                                        ,el_day_cause_data_cmn.ten_days              
                                                        ,el_day_cause_data_cmn.month                 
                                                        ,el_day_cause_data.prdctnum_yest             
                                                        ,el_day_cause_data.prdctnum                  
                                                        ,el_startup_data.value_usr_001               
                                                        ,el_startup_data.value_usr_002               
                                                        ,el_startup_data.value_usr_003               
                                                        ,el_startup_data.value_usr_004               
                                                        ,el_startup_data.value_usr_005               
                                                        ,el_startup_data.value_usr_006               
                                                        ,el_startup_data.value_usr_007               
                                                        ,el_startup_data.value_usr_008               
                                                        ,el_startup_data.value_usr_009               
                                                        ,el_startup_data.value_usr_010               
                                                        ,el_startup_data.value_usr_011               
                                                        ,el_startup_data.value_usr_012               
                                                        ,el_startup_data.value_usr_013               
                                                        ,el_startup_data.value_usr_014               
                                                        ,el_startup_data.value_usr_015               
                                                        ,el_startup_data.value_usr_016               
                                                        ,el_startup_data.value_usr_017               
                                                        ,el_startup_data.value_usr_018               
                                                        ,el_startup_data.value_usr_019               
                                                        ,el_startup_data.value_usr_020               
                                                        from el_startup_data,el_day_cause_data,el_day_cause_data_cmn
                                                        where
                                                        el_startup_data.line_id=? and                                                                    
                                                        el_startup_data.line_id=el_day_cause_data.line_id and                                             
                                                        el_day_cause_data.date_time = (case when strftime('%H:%M', el_startup_data.date_time)<='{0}' then strftime('%Y-%m-%d', el_startup_data.date_time,'-1 day')                               
                                                        else strftime('%Y-%m-%d', el_startup_data.date_time) end) and
                                                        el_day_cause_data_cmn.date_time = el_day_cause_data.date_time "
                                                                , GetTimeStr(SystemSettings.Instance.DayStart));

        // A date bound is added only when the text parses as a date. The request string itself is
        // bound, not the parsed value, and it is compared with el_day_cause_data.date_time.
        if (!string.IsNullOrEmpty(diagnosisData.StartDate) && DateTime.TryParse(diagnosisData.StartDate, out DateTime dt_start))
        {
            sql += " And  el_day_cause_data.date_time>=? ";
            parameters.Add(diagnosisData.StartDate);
        }
        if (!string.IsNullOrEmpty(diagnosisData.EndDate) && DateTime.TryParse(diagnosisData.EndDate, out DateTime dt_end))
        {
            sql += "  And el_day_cause_data.date_time<=? ";
            parameters.Add(diagnosisData.EndDate);
        }

        // Ascending evaluation value order is the order the rows keep through the flag step and
        // the projections, and MakeScopes depends on none of it because it re-sorts.
        sql += "  ORDER BY el_startup_data.evaluation_value  asc ";

        return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
    }
    /// <summary>
    /// 【稼働率悪化】要因診断SQL抽出 ライン終了時間
    /// </summary>
    private DataTable LineShutDownTimeBussiness(ManualDiagnosisData diagnosisData)
    {
        List<object> parameters = new List<object> { diagnosisData.LineId };
        // Same shape as the start-up query, for shutdown events with shtdwn_hour, and with the
        // same day-start shift mapping late-night events to the previous production day.
        string sql = string.Format(@"select        
                                                         el_shutdown_data.evaluation_value              
                                                         ,'0' as  singular_point                        
                                                         ,el_shutdown_data.shtdwn_hour                  
                                                         ,el_shutdown_data.prdct_strt_hour              
                                                         ,el_shutdown_data.prdct_end_hour               
                                                         ,el_day_cause_data.prdct_end_hour_yst          
                                                         ,el_day_cause_data_cmn.day_of_week             
                                                         ,el_day_cause_data.day_type                    
                                                         ,el_day_cause_data_cmn.ten_days                
                                                         ,el_day_cause_data_cmn.month                   
                                                         ,el_day_cause_data.prdctnum_yest               
                                                         ,el_day_cause_data.prdctnum                    
                                                         ,el_shutdown_data.value_usr_001                
                                                         ,el_shutdown_data.value_usr_002                
                                                         ,el_shutdown_data.value_usr_003                
                                                         ,el_shutdown_data.value_usr_004                
                                                         ,el_shutdown_data.value_usr_005                
                                                         ,el_shutdown_data.value_usr_006                
                                                         ,el_shutdown_data.value_usr_007                
                                                         ,el_shutdown_data.value_usr_008                
                                                         ,el_shutdown_data.value_usr_009                
                                                         ,el_shutdown_data.value_usr_010                
                                                         ,el_shutdown_data.value_usr_011                
                                                         ,el_shutdown_data.value_usr_012                
                                                         ,el_shutdown_data.value_usr_013                
                                                         ,el_shutdown_data.value_usr_014                
                                                         ,el_shutdown_data.value_usr_015                
                                                         ,el_shutdown_data.value_usr_016                
                                                         ,el_shutdown_data.value_usr_017                
                                                         ,el_shutdown_data.value_usr_018                
                                                         ,el_shutdown_data.value_usr_019                
                                                         ,el_shutdown_data.value_usr_020                
                                                         from el_shutdown_data,el_day_cause_data,el_day_cause_data_cmn
                                                         where
                                                         el_shutdown_data.line_id=? and                                                                        
                                                         el_shutdown_data.line_id=el_day_cause_data.line_id and                                                 
                                                         el_day_cause_data.date_time = (case when strftime('%H:%M', el_shutdown_data.date_time)<='{0}' then strftime('%Y-%m-%d', el_shutdown_data.date_time,'-1 day')
                                                         else strftime('%Y-%m-%d', el_shutdown_data.date_time) end) and
                                                         el_day_cause_data_cmn.date_time = el_day_cause_data.date_time "
                                                                 , GetTimeStr(SystemSettings.Instance.DayStart));
        if (!string.IsNullOrEmpty(diagnosisData.StartDate) && DateTime.TryParse(diagnosisData.StartDate, out DateTime dt_start))
        {
            sql += " And  el_day_cause_data.date_time>=? ";
            parameters.Add(diagnosisData.StartDate);
        }
        if (!string.IsNullOrEmpty(diagnosisData.EndDate) && DateTime.TryParse(diagnosisData.EndDate, out DateTime dt_end))
        {
            sql += "  And el_day_cause_data.date_time<=? ";
            parameters.Add(diagnosisData.EndDate);
        }

        sql += "  ORDER BY el_shutdown_data.evaluation_value  asc";
        return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
    }
    /// <summary>
    /// 【稼働率悪化】要因診断SQL抽出 ユーティリティ起動時間
    /// </summary>
    private DataTable UtilityStartUpTimeussiness(ManualDiagnosisData diagnosisData)
    {
        List<object> parameters = new List<object> { diagnosisData.LineId };
        // Utility start-up rows carry both the line start hour and util_strtup_hour, and use the
        // same production-day mapping as the line event queries.
        string sql = string.Format(@"select        
                                                            el_util_startup_data.evaluation_value              
                                                            ,'0' as  singular_point                            
                                                            ,el_util_startup_data.strtup_hour                  
                                                            ,el_util_startup_data.prdct_strt_hour              
                                                            ,el_util_startup_data.prdct_end_hour               
                                                            ,el_day_cause_data.prdct_end_hour_yst              
                                                            ,el_util_startup_data.util_strtup_hour             
                                                            ,el_day_cause_data_cmn.day_of_week                 
                                                            ,el_day_cause_data.day_type                        
                                                            ,el_day_cause_data_cmn.ten_days                    
                                                            ,el_day_cause_data_cmn.month                       
                                                            ,el_day_cause_data.prdctnum_yest                   
                                                            ,el_day_cause_data.prdctnum                        
                                                            ,el_util_startup_data.value_usr_001                
                                                            ,el_util_startup_data.value_usr_002                
                                                            ,el_util_startup_data.value_usr_003                
                                                            ,el_util_startup_data.value_usr_004                
                                                            ,el_util_startup_data.value_usr_005                
                                                            ,el_util_startup_data.value_usr_006                
                                                            ,el_util_startup_data.value_usr_007                
                                                            ,el_util_startup_data.value_usr_008                
                                                            ,el_util_startup_data.value_usr_009                
                                                            ,el_util_startup_data.value_usr_010                
                                                            ,el_util_startup_data.value_usr_011                
                                                            ,el_util_startup_data.value_usr_012                
                                                            ,el_util_startup_data.value_usr_013                
                                                            ,el_util_startup_data.value_usr_014                
                                                            ,el_util_startup_data.value_usr_015                
                                                            ,el_util_startup_data.value_usr_016                
                                                            ,el_util_startup_data.value_usr_017                
                                                            ,el_util_startup_data.value_usr_018                
                                                            ,el_util_startup_data.value_usr_019                
                                                            ,el_util_startup_data.value_usr_020                
                                                            from el_util_startup_data,el_day_cause_data,el_day_cause_data_cmn
                                                            where
                                                            el_util_startup_data.line_id=? and                                                                           
                                                            el_util_startup_data.line_id=el_day_cause_data.line_id and                                                    
                                                            el_day_cause_data.date_time = (case when strftime('%H:%M', el_util_startup_data.date_time)<='{0}' then strftime('%Y-%m-%d', el_util_startup_data.date_time,'-1 day')
                                                            else strftime('%Y-%m-%d', el_util_startup_data.date_time) end) and
                                                            el_day_cause_data_cmn.date_time = el_day_cause_data.date_time "
                                                                 , GetTimeStr(SystemSettings.Instance.DayStart));
        if (!string.IsNullOrEmpty(diagnosisData.StartDate) && DateTime.TryParse(diagnosisData.StartDate, out DateTime dt_start))
        {
            sql += " And  el_day_cause_data.date_time>=? ";
            parameters.Add(diagnosisData.StartDate);
        }
        if (!string.IsNullOrEmpty(diagnosisData.EndDate) && DateTime.TryParse(diagnosisData.EndDate, out DateTime dt_end))
        {
            sql += "  And el_day_cause_data.date_time<=? ";
            parameters.Add(diagnosisData.EndDate);
        }

        sql += "  ORDER BY el_util_startup_data.evaluation_value  asc";
        return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
    }
    /// <summary>
    /// 【稼働率悪化】要因診断SQL抽出 ユーティリティ終了時間
    /// </summary>
    private DataTable UtilityShutDownTimeBussiness(ManualDiagnosisData diagnosisData)
    {
        List<object> parameters = new List<object> { diagnosisData.LineId };
        // Utility shutdown rows carry shtdwn_hour and util_shtdwn_hour. evaluation_value is
        // aliased explicitly, and the day-start shift matches the other event queries.
        string sql = string.Format(@"select        
                                                             el_util_shutdown_data.evaluation_value    as evaluation_value        
                                                             ,'0' as  singular_point                             
                                                             ,el_util_shutdown_data.shtdwn_hour                  
                                                             ,el_util_shutdown_data.prdct_strt_hour              
                                                             ,el_util_shutdown_data.prdct_end_hour               
                                                             ,el_day_cause_data.prdct_end_hour_yst               
                                                             ,el_util_shutdown_data.util_shtdwn_hour             
                                                             ,el_day_cause_data_cmn.day_of_week                  
                                                             ,el_day_cause_data.day_type                         
                                                             ,el_day_cause_data_cmn.ten_days                     
                                                             ,el_day_cause_data_cmn.month                        
                                                             ,el_day_cause_data.prdctnum_yest                    
                                                             ,el_day_cause_data.prdctnum                         
                                                             ,el_util_shutdown_data.value_usr_001                
                                                             ,el_util_shutdown_data.value_usr_002                
                                                             ,el_util_shutdown_data.value_usr_003                
                                                             ,el_util_shutdown_data.value_usr_004                
                                                             ,el_util_shutdown_data.value_usr_005                
                                                             ,el_util_shutdown_data.value_usr_006                
                                                             ,el_util_shutdown_data.value_usr_007                
                                                             ,el_util_shutdown_data.value_usr_008                
                                                             ,el_util_shutdown_data.value_usr_009                
                                                             ,el_util_shutdown_data.value_usr_010                
                                                             ,el_util_shutdown_data.value_usr_011                
                                                             ,el_util_shutdown_data.value_usr_012                
                                                             ,el_util_shutdown_data.value_usr_013                
                                                             ,el_util_shutdown_data.value_usr_014                
                                                             ,el_util_shutdown_data.value_usr_015                
                                                             ,el_util_shutdown_data.value_usr_016                
                                                             ,el_util_shutdown_data.value_usr_017                
                                                             ,el_util_shutdown_data.value_usr_018                
                                                             ,el_util_shutdown_data.value_usr_019                
                                                             ,el_util_shutdown_data.value_usr_020                
                                                             from el_util_shutdown_data,el_day_cause_data,el_day_cause_data_cmn
                                                             where
                                                             el_util_shutdown_data.line_id=? and                                                                                
                                                             el_util_shutdown_data.line_id=el_day_cause_data.line_id and                                                         
                                                             el_day_cause_data.date_time = (case when strftime('%H:%M',el_util_shutdown_data.date_time)<='{0}' then strftime('%Y-%m-%d', el_util_shutdown_data.date_time,'-1 day')
                                                             else strftime('%Y-%m-%d', el_util_shutdown_data.date_time) end) and      
                                                             el_day_cause_data_cmn.date_time = el_day_cause_data.date_time "
                                                                   , GetTimeStr(SystemSettings.Instance.DayStart));
        if (!string.IsNullOrEmpty(diagnosisData.StartDate) && DateTime.TryParse(diagnosisData.StartDate, out DateTime dt_start))
        {
            sql += " And  el_day_cause_data.date_time>=? ";
            parameters.Add(diagnosisData.StartDate);
        }
        if (!string.IsNullOrEmpty(diagnosisData.EndDate) && DateTime.TryParse(diagnosisData.EndDate, out DateTime dt_end))
        {
            sql += "  And el_day_cause_data.date_time<=? ";
            parameters.Add(diagnosisData.EndDate);
        }

        sql += "  ORDER BY el_util_shutdown_data.evaluation_value  asc";
        return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
    }
    /// <summary>
    /// 【稼働率悪化】SQL抽出 稼働率
    /// </summary>
    private DataTable OccupancyRateBussiness(ManualDiagnosisData diagnosisData)
    {
        List<object> parameters = new List<object> { diagnosisData.LineId };
        // For the daily occupancy rate, el_day_data joins the cause data on line and on the same
        // date, with no day-start shift. evaluation_value is aliased from the occupancy-rate
        // column. work_minutes and wait_minutes are selected so that MakeOnRateDic can carry them.
        string sql = @"select        
                                                    el_day_data.evaluation_value_onrate  as evaluation_value        
                                                    ,'0' as  singular_point                
                                                    ,el_day_cause_data.strtup_hour          
                                                    ,el_day_cause_data.shtdwn_hour         
                                                    ,el_day_cause_data.prdct_strt_hour     
                                                    ,el_day_cause_data.prdct_end_hour      
                                                    ,el_day_cause_data.prdct_end_hour_yst  
                                                    ,el_day_cause_data.onrate_worst_hour   
                                                    ,el_day_cause_data_cmn.day_of_week     
                                                    ,el_day_cause_data.day_type            
                                                    ,el_day_cause_data_cmn.ten_days        
                                                    ,el_day_cause_data_cmn.month           
                                                    ,el_day_cause_data.prdctnum_yest       
                                                    ,el_day_cause_data.prdctnum            
                                                    ,el_day_cause_data.value_usr_001       
                                                    ,el_day_cause_data.value_usr_002       
                                                    ,el_day_cause_data.value_usr_003       
                                                    ,el_day_cause_data.value_usr_004       
                                                    ,el_day_cause_data.value_usr_005       
                                                    ,el_day_cause_data.value_usr_006       
                                                    ,el_day_cause_data.value_usr_007       
                                                    ,el_day_cause_data.value_usr_008       
                                                    ,el_day_cause_data.value_usr_009       
                                                    ,el_day_cause_data.value_usr_010       
                                                    ,el_day_cause_data.value_usr_011       
                                                    ,el_day_cause_data.value_usr_012       
                                                    ,el_day_cause_data.value_usr_013       
                                                    ,el_day_cause_data.value_usr_014       
                                                    ,el_day_cause_data.value_usr_015       
                                                    ,el_day_cause_data.value_usr_016       
                                                    ,el_day_cause_data.value_usr_017       
                                                    ,el_day_cause_data.value_usr_018       
                                                    ,el_day_cause_data.value_usr_019       
                                                    ,el_day_cause_data.value_usr_020
                                                    ,el_day_cause_data.stop_production_number
                                                    ,el_day_cause_data.stop_production_minutes
                                                    ,el_day_data.work_minutes
                                                    ,el_day_data.wait_minutes
                                                    from el_day_data,el_day_cause_data,el_day_cause_data_cmn
                                                    where
                                                    el_day_cause_data.line_id=? and                                              
                                                    el_day_cause_data.line_id=el_day_data.line_id and                       
                                                    el_day_cause_data_cmn.date_time = el_day_data.date_time and                   
                                                    el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        if (!string.IsNullOrEmpty(diagnosisData.StartDate) && DateTime.TryParse(diagnosisData.StartDate, out DateTime dt_start))
        {
            sql += " And  el_day_cause_data.date_time>=? ";
            parameters.Add(diagnosisData.StartDate);
        }
        if (!string.IsNullOrEmpty(diagnosisData.EndDate) && DateTime.TryParse(diagnosisData.EndDate, out DateTime dt_end))
        {
            sql += "  And el_day_cause_data.date_time<=? ";
            parameters.Add(diagnosisData.EndDate);
        }

        sql += "  ORDER BY el_day_data.evaluation_value_onrate asc";
        return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
    }
    /// <summary>
    /// 【稼働率悪化】SQL抽出 原単位
    /// </summary>
    private DataTable SpconsBussiness(ManualDiagnosisData diagnosisData)
    {
        List<object> parameters = new List<object> { diagnosisData.LineId };
        // For daily unit consumption the join is the same as for the occupancy rate, but
        // evaluation_value is aliased from evaluation_value_spcon and prdct_num is selected for
        // MakeSpConDic's projections.
        string sql = @"select        
                                                                   el_day_data.evaluation_value_spcon    as evaluation_value   
                                                                   ,'0' as  singular_point               
                                                                   ,el_day_cause_data.strtup_hour        
                                                                   ,el_day_cause_data.shtdwn_hour        
                                                                   ,el_day_cause_data.prdct_strt_hour    
                                                                   ,el_day_cause_data.prdct_end_hour     
                                                                   ,el_day_cause_data.prdct_end_hour_yst 
                                                                   ,el_day_cause_data.spcon_worst_hour   
                                                                   ,el_day_cause_data_cmn.day_of_week    
                                                                   ,el_day_cause_data.day_type           
                                                                   ,el_day_cause_data_cmn.ten_days       
                                                                   ,el_day_cause_data_cmn.month          
                                                                   ,el_day_cause_data.prdctnum_yest      
                                                                   ,el_day_cause_data.prdctnum           
                                                                   ,el_day_cause_data.value_usr_001      
                                                                   ,el_day_cause_data.value_usr_002      
                                                                   ,el_day_cause_data.value_usr_003      
                                                                   ,el_day_cause_data.value_usr_004      
                                                                   ,el_day_cause_data.value_usr_005      
                                                                   ,el_day_cause_data.value_usr_006      
                                                                   ,el_day_cause_data.value_usr_007      
                                                                   ,el_day_cause_data.value_usr_008      
                                                                   ,el_day_cause_data.value_usr_009      
                                                                   ,el_day_cause_data.value_usr_010      
                                                                   ,el_day_cause_data.value_usr_011      
                                                                   ,el_day_cause_data.value_usr_012      
                                                                   ,el_day_cause_data.value_usr_013      
                                                                   ,el_day_cause_data.value_usr_014      
                                                                   ,el_day_cause_data.value_usr_015      
                                                                   ,el_day_cause_data.value_usr_016      
                                                                   ,el_day_cause_data.value_usr_017      
                                                                   ,el_day_cause_data.value_usr_018      
                                                                   ,el_day_cause_data.value_usr_019      
                                                                   ,el_day_cause_data.value_usr_020
                                                                   ,el_day_cause_data.stop_production_number
                                                                   ,el_day_cause_data.stop_production_minutes
                                                                   ,el_day_data.prdct_num
                                                                   from el_day_data,el_day_cause_data,el_day_cause_data_cmn
                                                                   where
                                                                   el_day_cause_data.line_id=? and                                           
                                                                   el_day_cause_data.line_id=el_day_data.line_id and                    
                                                                   el_day_cause_data_cmn.date_time = el_day_data.date_time and                
                                                                   el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        if (!string.IsNullOrEmpty(diagnosisData.StartDate) && DateTime.TryParse(diagnosisData.StartDate, out DateTime dt_start))
        {
            sql += " And  el_day_cause_data.date_time>=? ";
            parameters.Add(diagnosisData.StartDate);
        }
        if (!string.IsNullOrEmpty(diagnosisData.EndDate) && DateTime.TryParse(diagnosisData.EndDate, out DateTime dt_end))
        {
            sql += "  And el_day_cause_data.date_time<=? ";
            parameters.Add(diagnosisData.EndDate);
        }

        sql += "  ORDER BY el_day_data.evaluation_value_spcon  asc";
        return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sql, parameters.ToArray());
    }
    /// <summary>
    /// ライン起動時間
    /// </summary>
    private static Dictionary<CauseCategoryType, List<DataRow>> MakeStartUpDataDic(Int32 rowCount, DataView dataView)
    {
        //行数 Dictionary
        Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();

        // This list fixes which categories are candidates for line start-up and in what order they
        // are added. Each name must exist as a column of the start-up query, or DataView.ToTable
        // throws.
        List<CauseCategoryType> hashList = new List<CauseCategoryType>();
        hashList.Add(CauseCategoryType.strtup_hour);
        hashList.Add(CauseCategoryType.prdct_strt_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour_yst);
        hashList.Add(CauseCategoryType.day_of_week);
        hashList.Add(CauseCategoryType.day_type);
        hashList.Add(CauseCategoryType.ten_days);
        hashList.Add(CauseCategoryType.month);
        hashList.Add(CauseCategoryType.prdctnum_yest);
        hashList.Add(CauseCategoryType.prdctnum);
        hashList.Add(CauseCategoryType.value_usr_001);
        hashList.Add(CauseCategoryType.value_usr_002);
        hashList.Add(CauseCategoryType.value_usr_003);
        hashList.Add(CauseCategoryType.value_usr_004);
        hashList.Add(CauseCategoryType.value_usr_005);
        hashList.Add(CauseCategoryType.value_usr_006);
        hashList.Add(CauseCategoryType.value_usr_007);
        hashList.Add(CauseCategoryType.value_usr_008);
        hashList.Add(CauseCategoryType.value_usr_009);
        hashList.Add(CauseCategoryType.value_usr_010);
        hashList.Add(CauseCategoryType.value_usr_011);
        hashList.Add(CauseCategoryType.value_usr_012);
        hashList.Add(CauseCategoryType.value_usr_013);
        hashList.Add(CauseCategoryType.value_usr_014);
        hashList.Add(CauseCategoryType.value_usr_015);
        hashList.Add(CauseCategoryType.value_usr_016);
        hashList.Add(CauseCategoryType.value_usr_017);
        hashList.Add(CauseCategoryType.value_usr_018);
        hashList.Add(CauseCategoryType.value_usr_019);
        hashList.Add(CauseCategoryType.value_usr_020);
        DataRow[] datArray = new DataRow[rowCount];

        foreach (CauseCategoryType item in hashList)
        {
            datArray = new DataRow[rowCount];
            // Each category gets its own projection table with the category column first, so
            // callers read the value as row[0]. The rows belong to these new tables, not to the
            // query table, and carry the flags set before the call. rowCount must equal the view's
            // row count: a smaller one makes CopyTo throw, a larger one leaves null slots.
            dataView.ToTable(false, new string[] { item.ToString(), "evaluation_value", "singular_point" }).Rows.CopyTo(datArray, 0);
            result.Add(item, datArray.ToList());
        }

        return result;
    }
    /// <summary>
    /// ライン終了時間
    /// </summary>
    private static Dictionary<CauseCategoryType, List<DataRow>> MakeShutDownDataDic(Int32 rowCount, DataView dataView)
    {
        //行数 Dictionary
        Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();

        List<CauseCategoryType> hashList = new List<CauseCategoryType>();
        // The shutdown candidates use shtdwn_hour in place of strtup_hour, and are otherwise the
        // start-up set.
        hashList.Add(CauseCategoryType.shtdwn_hour);
        hashList.Add(CauseCategoryType.prdct_strt_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour_yst);
        hashList.Add(CauseCategoryType.day_of_week);
        hashList.Add(CauseCategoryType.day_type);
        hashList.Add(CauseCategoryType.ten_days);
        hashList.Add(CauseCategoryType.month);
        hashList.Add(CauseCategoryType.prdctnum_yest);
        hashList.Add(CauseCategoryType.prdctnum);
        hashList.Add(CauseCategoryType.value_usr_001);
        hashList.Add(CauseCategoryType.value_usr_002);
        hashList.Add(CauseCategoryType.value_usr_003);
        hashList.Add(CauseCategoryType.value_usr_004);
        hashList.Add(CauseCategoryType.value_usr_005);
        hashList.Add(CauseCategoryType.value_usr_006);
        hashList.Add(CauseCategoryType.value_usr_007);
        hashList.Add(CauseCategoryType.value_usr_008);
        hashList.Add(CauseCategoryType.value_usr_009);
        hashList.Add(CauseCategoryType.value_usr_010);
        hashList.Add(CauseCategoryType.value_usr_011);
        hashList.Add(CauseCategoryType.value_usr_012);
        hashList.Add(CauseCategoryType.value_usr_013);
        hashList.Add(CauseCategoryType.value_usr_014);
        hashList.Add(CauseCategoryType.value_usr_015);
        hashList.Add(CauseCategoryType.value_usr_016);
        hashList.Add(CauseCategoryType.value_usr_017);
        hashList.Add(CauseCategoryType.value_usr_018);
        hashList.Add(CauseCategoryType.value_usr_019);
        hashList.Add(CauseCategoryType.value_usr_020);
        DataRow[] datArray = new DataRow[rowCount];

        foreach (CauseCategoryType item in hashList)
        {
            datArray = new DataRow[rowCount];
            dataView.ToTable(false, new string[] { item.ToString(), "evaluation_value", "singular_point" }).Rows.CopyTo(datArray, 0);
            result.Add(item, datArray.ToList());
        }

        return result;
    }
    /// <summary>
    /// ユーティリティ起動時間
    /// </summary>
    private static Dictionary<CauseCategoryType, List<DataRow>> MakeUtilStartUpDataDic(Int32 rowCount, DataView dataView)
    {
        //行数 Dictionary
        Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();

        List<CauseCategoryType> hashList = new List<CauseCategoryType>();
        hashList.Add(CauseCategoryType.strtup_hour);
        hashList.Add(CauseCategoryType.prdct_strt_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour_yst);
        // Utility start-up adds util_strtup_hour to the line start-up set.
        hashList.Add(CauseCategoryType.util_strtup_hour);
        hashList.Add(CauseCategoryType.day_of_week);
        hashList.Add(CauseCategoryType.day_type);
        hashList.Add(CauseCategoryType.ten_days);
        hashList.Add(CauseCategoryType.month);
        hashList.Add(CauseCategoryType.prdctnum_yest);
        hashList.Add(CauseCategoryType.prdctnum);
        hashList.Add(CauseCategoryType.value_usr_001);
        hashList.Add(CauseCategoryType.value_usr_002);
        hashList.Add(CauseCategoryType.value_usr_003);
        hashList.Add(CauseCategoryType.value_usr_004);
        hashList.Add(CauseCategoryType.value_usr_005);
        hashList.Add(CauseCategoryType.value_usr_006);
        hashList.Add(CauseCategoryType.value_usr_007);
        hashList.Add(CauseCategoryType.value_usr_008);
        hashList.Add(CauseCategoryType.value_usr_009);
        hashList.Add(CauseCategoryType.value_usr_010);
        hashList.Add(CauseCategoryType.value_usr_011);
        hashList.Add(CauseCategoryType.value_usr_012);
        hashList.Add(CauseCategoryType.value_usr_013);
        hashList.Add(CauseCategoryType.value_usr_014);
        hashList.Add(CauseCategoryType.value_usr_015);
        hashList.Add(CauseCategoryType.value_usr_016);
        hashList.Add(CauseCategoryType.value_usr_017);
        hashList.Add(CauseCategoryType.value_usr_018);
        hashList.Add(CauseCategoryType.value_usr_019);
        hashList.Add(CauseCategoryType.value_usr_020);
        DataRow[] datArray = new DataRow[rowCount];

        foreach (CauseCategoryType item in hashList)
        {
            datArray = new DataRow[rowCount];
            dataView.ToTable(false, new string[] { item.ToString(), "evaluation_value", "singular_point" }).Rows.CopyTo(datArray, 0);
            result.Add(item, datArray.ToList());
        }

        return result;
    }
    /// <summary>
    /// ユーティリティ終了時間
    /// </summary>
    private static Dictionary<CauseCategoryType, List<DataRow>> MakeUtilShutDownDataDic(Int32 rowCount, DataView dataView)
    {
        //行数 Dictionary
        Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();

        List<CauseCategoryType> hashList = new List<CauseCategoryType>();
        hashList.Add(CauseCategoryType.shtdwn_hour);
        hashList.Add(CauseCategoryType.prdct_strt_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour_yst);
        // Utility shutdown adds util_shtdwn_hour to the line shutdown set.
        hashList.Add(CauseCategoryType.util_shtdwn_hour);
        hashList.Add(CauseCategoryType.day_of_week);
        hashList.Add(CauseCategoryType.day_type);
        hashList.Add(CauseCategoryType.ten_days);
        hashList.Add(CauseCategoryType.month);
        hashList.Add(CauseCategoryType.prdctnum_yest);
        hashList.Add(CauseCategoryType.prdctnum);
        hashList.Add(CauseCategoryType.value_usr_001);
        hashList.Add(CauseCategoryType.value_usr_002);
        hashList.Add(CauseCategoryType.value_usr_003);
        hashList.Add(CauseCategoryType.value_usr_004);
        hashList.Add(CauseCategoryType.value_usr_005);
        hashList.Add(CauseCategoryType.value_usr_006);
        hashList.Add(CauseCategoryType.value_usr_007);
        hashList.Add(CauseCategoryType.value_usr_008);
        hashList.Add(CauseCategoryType.value_usr_009);
        hashList.Add(CauseCategoryType.value_usr_010);
        hashList.Add(CauseCategoryType.value_usr_011);
        hashList.Add(CauseCategoryType.value_usr_012);
        hashList.Add(CauseCategoryType.value_usr_013);
        hashList.Add(CauseCategoryType.value_usr_014);
        hashList.Add(CauseCategoryType.value_usr_015);
        hashList.Add(CauseCategoryType.value_usr_016);
        hashList.Add(CauseCategoryType.value_usr_017);
        hashList.Add(CauseCategoryType.value_usr_018);
        hashList.Add(CauseCategoryType.value_usr_019);
        hashList.Add(CauseCategoryType.value_usr_020);
        DataRow[] datArray = new DataRow[rowCount];

        foreach (CauseCategoryType item in hashList)
        {
            datArray = new DataRow[rowCount];
            dataView.ToTable(false, new string[] { item.ToString(), "evaluation_value", "singular_point" }).Rows.CopyTo(datArray, 0);
            result.Add(item, datArray.ToList());
        }

        return result;
    }
    /// <summary>
    /// 稼働率
    /// </summary>
    private static Dictionary<CauseCategoryType, List<DataRow>> MakeOnRateDic(Int32 rowCount, DataView dataView)
    {
        //行数 Dictionary
        Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();

        List<CauseCategoryType> hashList = new List<CauseCategoryType>();
        hashList.Add(CauseCategoryType.strtup_hour);
        hashList.Add(CauseCategoryType.shtdwn_hour);
        hashList.Add(CauseCategoryType.prdct_strt_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour_yst);
        // The occupancy-rate candidates include both line hours, the occupancy worst-hour column
        // and, via the two entries at the end, the stop-production count and minutes.
        hashList.Add(CauseCategoryType.onrate_worst_hour);
        hashList.Add(CauseCategoryType.day_of_week);
        hashList.Add(CauseCategoryType.day_type);
        hashList.Add(CauseCategoryType.ten_days);
        hashList.Add(CauseCategoryType.month);
        hashList.Add(CauseCategoryType.prdctnum_yest);
        hashList.Add(CauseCategoryType.prdctnum);
        hashList.Add(CauseCategoryType.value_usr_001);
        hashList.Add(CauseCategoryType.value_usr_002);
        hashList.Add(CauseCategoryType.value_usr_003);
        hashList.Add(CauseCategoryType.value_usr_004);
        hashList.Add(CauseCategoryType.value_usr_005);
        hashList.Add(CauseCategoryType.value_usr_006);
        hashList.Add(CauseCategoryType.value_usr_007);
        hashList.Add(CauseCategoryType.value_usr_008);
        hashList.Add(CauseCategoryType.value_usr_009);
        hashList.Add(CauseCategoryType.value_usr_010);
        hashList.Add(CauseCategoryType.value_usr_011);
        hashList.Add(CauseCategoryType.value_usr_012);
        hashList.Add(CauseCategoryType.value_usr_013);
        hashList.Add(CauseCategoryType.value_usr_014);
        hashList.Add(CauseCategoryType.value_usr_015);
        hashList.Add(CauseCategoryType.value_usr_016);
        hashList.Add(CauseCategoryType.value_usr_017);
        hashList.Add(CauseCategoryType.value_usr_018);
        hashList.Add(CauseCategoryType.value_usr_019);
        hashList.Add(CauseCategoryType.value_usr_020);
        hashList.Add(CauseCategoryType.stop_production_number);
        hashList.Add(CauseCategoryType.stop_production_minutes);
        DataRow[] datArray = new DataRow[rowCount];

        foreach (CauseCategoryType item in hashList)
        {
            datArray = new DataRow[rowCount];
            // work_minutes and wait_minutes ride along beside the first three columns, so the rows
            // handed to the improvement calculation include them.
            dataView.ToTable(false, new string[] { item.ToString(), "evaluation_value", "singular_point", "work_minutes", "wait_minutes" }).Rows.CopyTo(datArray, 0);
            result.Add(item, datArray.ToList());
        }

        return result;
    }
    /// <summary>
    /// 原単位
    /// </summary>
    private static Dictionary<CauseCategoryType, List<DataRow>> MakeSpConDic(Int32 rowCount, DataView dataView)
    {
        //行数 Dictionary
        Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();

        List<CauseCategoryType> hashList = new List<CauseCategoryType>();
        hashList.Add(CauseCategoryType.strtup_hour);
        hashList.Add(CauseCategoryType.shtdwn_hour);
        hashList.Add(CauseCategoryType.prdct_strt_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour);
        hashList.Add(CauseCategoryType.prdct_end_hour_yst);
        // The unit-consumption candidates mirror the occupancy-rate set, with spcon_worst_hour in
        // place of the occupancy worst hour.
        hashList.Add(CauseCategoryType.spcon_worst_hour);
        hashList.Add(CauseCategoryType.day_of_week);
        hashList.Add(CauseCategoryType.day_type);
        hashList.Add(CauseCategoryType.ten_days);
        hashList.Add(CauseCategoryType.month);
        hashList.Add(CauseCategoryType.prdctnum_yest);
        hashList.Add(CauseCategoryType.prdctnum);
        hashList.Add(CauseCategoryType.value_usr_001);
        hashList.Add(CauseCategoryType.value_usr_002);
        hashList.Add(CauseCategoryType.value_usr_003);
        hashList.Add(CauseCategoryType.value_usr_004);
        hashList.Add(CauseCategoryType.value_usr_005);
        hashList.Add(CauseCategoryType.value_usr_006);
        hashList.Add(CauseCategoryType.value_usr_007);
        hashList.Add(CauseCategoryType.value_usr_008);
        hashList.Add(CauseCategoryType.value_usr_009);
        hashList.Add(CauseCategoryType.value_usr_010);
        hashList.Add(CauseCategoryType.value_usr_011);
        hashList.Add(CauseCategoryType.value_usr_012);
        hashList.Add(CauseCategoryType.value_usr_013);
        hashList.Add(CauseCategoryType.value_usr_014);
        hashList.Add(CauseCategoryType.value_usr_015);
        hashList.Add(CauseCategoryType.value_usr_016);
        hashList.Add(CauseCategoryType.value_usr_017);
        hashList.Add(CauseCategoryType.value_usr_018);
        hashList.Add(CauseCategoryType.value_usr_019);
        hashList.Add(CauseCategoryType.value_usr_020);
        hashList.Add(CauseCategoryType.stop_production_number);
        hashList.Add(CauseCategoryType.stop_production_minutes);
        DataRow[] datArray = new DataRow[rowCount];

        foreach (CauseCategoryType item in hashList)
        {
            datArray = new DataRow[rowCount];
            // prdct_num rides along in each projection, so the rows handed to the improvement
            // calculation include it.
            dataView.ToTable(false, new string[] { item.ToString(), "evaluation_value", "singular_point", "prdct_num" }).Rows.CopyTo(datArray, 0);
            result.Add(item, datArray.ToList());
        }

        return result;
    }
    /// <summary>
    ///  量的データ&質的データ
    /// </summary>
    private Boolean IsQuanlity(String lineId, DivMethod isAuto, CauseCategoryType causeCategoryType, out DataTable possibleTableAll)
    {
        // possibleTableAll starts as an empty table, so the fixed numeric categories hand back an
        // empty one. For other categories it is replaced by the lookup result, which is null for
        // categories outside UsersCauseCategoryList.
        possibleTableAll = new DataTable();
        // Production counts for the day and the day before, and the stop-production count and
        // minutes, are always numeric, and no settings are read for them.
        if (new CauseCategoryType[] { CauseCategoryType.prdctnum_yest
            , CauseCategoryType.prdctnum
            , CauseCategoryType.stop_production_number
            , CauseCategoryType.stop_production_minutes}.Contains(causeCategoryType))
        {
            return true;
        }

        possibleTableAll = GetAllValueUserPossibleDT(lineId, causeCategoryType);
        if (possibleTableAll != null && possibleTableAll.Rows.Count > 0)
        {
            // The user category number is taken from the member name, so value_usr_007 gives 7,
            // and it is compared with cause_id as text.
            var usersno = Int32.Parse(Enum.GetName(typeof(CauseCategoryType), causeCategoryType).Replace("value_usr_", ""));

            foreach (DataRow row in possibleTableAll.Rows)
            {
                // The first row with that cause_id decides: data_type 1, 2 or 3 means numeric, and
                // any other type means categorical. No matching row also means categorical.
                if (row["cause_id"].ToString() == usersno.ToString())
                {
                    if (new int[] { 1, 2, 3 }.Contains(Int32.Parse(row["data_type"].ToString())))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        return false;
    }

    private DataTable GetAllValueUserPossibleDT(String lineId, CauseCategoryType causeCategoryType)
    {
        // Only user categories consult possible_cause_info. All setting rows for the line are
        // returned, and the caller picks the cause_id. Other categories get null.
        if (UsersCauseCategoryList.Contains(causeCategoryType))
        {
            return SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"select
                                                         data_type                 
                                                         ,divid_num                
                                                         ,max                      
                                                         ,min
                                                         ,cause_id
                                                         ,line_id 
                                                         ,divid_method                      
                                                         from possible_cause_info
                                                         where
                                                         line_id=?"
                                                       ,lineId);
        }
        return null;
    }
    /// <summary>
    /// 時間を文字列に変換
    /// </summary>
    private string GetTimeStr(Int32 dayStart)
    {
        var result = string.Empty;
        // Formats the day-start hour as zero-padded "HH:00", so 6 gives "06:00". That text
        // compares correctly with strftime('%H:%M') output in the event queries.
        result = dayStart.ToString().PadLeft(2, '0') + ":00";
        return result;
    }
    /// <summary>
    /// Parses a date, or returns the fallback when the text is empty or not a date.
    /// </summary>
    private static DateTime ParseDateOr(string value, DateTime fallback)
    {
        // Used for the period passed to the improvement calculation, where MinValue and MaxValue
        // leave that side of the period unbounded.
        return DateTime.TryParse(value, out DateTime parsed) ? parsed : fallback;
    }
    /// <summary>
    /// 評価値
    /// </summary>
    private decimal CalcEvaluationValue(int lineId, EvType evid, CauseCategoryType causeCategoryType, decimal lift, bool isQulity, String itemValue)
    {
        // The evaluation value is lift × fbpA × fbpB, and both factors default to 1 when no point
        // row exists. For example, lift 1.5 with fbpA 0.8 and no fbpB row gives 1.2, which just
        // passes the caller's 1.2 gate.
        var fbpA = 1.00M;
        var fbpB = 1.00M;
        // The point tables are keyed by the CategoryId attribute value, parsed as an int, not by
        // the enum's numeric value.
        var causeCategory = System.Int32.Parse(EnumExtention.GetCategoryId(causeCategoryType));
        
        DataTable tempTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"select 
                                                           point               
                                                           from user_fbpA_data
                                                           where
                                                           line_id=? and      
                                                           ev_type=? and      
                                                           cause_id=? "
                                                                 , lineId
                                                                 , (int)evid
                                                                 , causeCategory);

        if (tempTable != null && tempTable.Rows.Count > 0)
        {
            double fbpA_temp = 0;
            // A stored point that does not parse becomes 0, which makes the evaluation value 0 and
            // drops the candidate.
            if (!double.TryParse(tempTable.Rows[0]["point"].ToString(), out fbpA_temp))
            {
                fbpA_temp = 0;
            }

            fbpA = System.Convert.ToDecimal(fbpA_temp);
        }

        bool containData = false;
        DataTable numTable = new DataTable();
        // fbpB is looked up only for categorical values and for user categories whose divid_method
        // is manual. For numeric categories split automatically it stays 1.
        if (UsersCauseCategoryList.Contains(causeCategoryType))
        {
            var usersno = System.Int32.Parse(Enum.GetName(typeof(CauseCategoryType), causeCategoryType).Replace("value_usr_", ""));

            DataTable UsersCauseCategory = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"select
                                                              divid_method              
                                                              from possible_cause_info
                                                              where
                                                              line_id=? and            
                                                              cause_id=?"
                                                                 , lineId
                                                                 , usersno);
            if (UsersCauseCategory != null && UsersCauseCategory.Rows.Count > 0)
            {
                if (UsersCauseCategory.Rows[0]["divid_method"].ToString() == DivMethod.Manual.GetHashCode().ToString())
                {
                    containData = true;
                }
            }
        }


        if (containData || !isQulity)
        {
            // cause_det_id matches either the category value text or the "min_max" range key,
            // exactly as the caller passes it.
            numTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"select
                                                         point               
                                                         from user_fbpB_data
                                                         where
                                                         line_id=? and      
                                                         ev_type=? and      
                                                         cause_id=? and     
                                                         cause_det_id=?"
                                                                 , lineId
                                                                 , (int)evid
                                                                 , causeCategory
                                                                 , itemValue);
        }

        if (numTable != null && numTable.Rows.Count > 0)
        {
            double fbpB_temp = 0;
            if (!double.TryParse(numTable.Rows[0]["point"].ToString(), out fbpB_temp))
            {
                fbpB_temp = 0;
            }
            fbpB = System.Convert.ToDecimal(fbpB_temp);
        }

        // The product is clamped to plus or minus 999999999999.999, the same bounds used for lift
        // and percentiles.
        decimal evalResult = lift * fbpA * fbpB;
        if (evalResult > System.Convert.ToDecimal(999999999999.999))
        {
            evalResult = System.Convert.ToDecimal(999999999999.999);
        }
        if (evalResult < System.Convert.ToDecimal(-999999999999.999))
        {
            evalResult = System.Convert.ToDecimal(-999999999999.999);
        }

        return evalResult;
    }

    /// <summary>
    /// 量的データの改善効果金額
    /// </summary>
    private double MakeImprovementMoneyQuanlity( List<DataRow> allRows,CauseCategoryType key, decimal rangeMax, decimal rangeMin, double? compareValue, int lineId, EvType evtype, DateTime startDate, DateTime endDate)
    {
        // Selects this category's projection rows in [rangeMin, rangeMax). An empty or unparsable
        // value counts as 0, so such rows fall into whichever range contains 0.
        List<DataRow> currentRows = allRows.Where(x => {
            double val;

            // 該当項目のとき
            if (string.IsNullOrEmpty(x[key.ToString()].ToString()))
            {
                val = 0;
            }
            else if (!double.TryParse(x[key.ToString()].ToString(), out val))
            {
                val = 0;
            }
            var decTemp = System.Convert.ToDecimal(val);
            return (decTemp >= rangeMin && decTemp  < rangeMax);
        }).ToList();

        currentRows.Where(x => x["singular_point"].ToString() != "1").ToList();

        List<double> evaValues = null;
        double compValue = 0;

        // For occupancy rate and unit consumption no per-row values are passed, and evaValues
        // stays null. For the four event types the selected rows' evaluation values are passed. In
        // both cases the comparison value is the stored threshold, or 0 when none exists.
        if (evtype == EvType.OCCUPANCY_RATE || evtype == EvType.SPCONS)
        {
            compValue = compareValue ?? 0;
        }
        else
        {
            evaValues = currentRows.Select(x => {
                return System.Convert.ToDouble(x["evaluation_value"]);
            }).ToList();
            compValue = compareValue ?? 0;
        }

        // compareValue is passed both as the nullable threshold and, defaulted to 0, as the
        // averaging value, together with the selected rows.
        return this.CalcImprovement(evaValues, compareValue, compValue, lineId, evtype, startDate, endDate, currentRows);
    }


    /// <summary>
    /// 質的データの改善効果金額
    /// </summary>
    private double MakeImprovementMoney(List<DataRow> allRows, List<DataRow> currentRows, CauseCategoryType key, double? compareValue, int lineId, EvType evtype, DateTime startDate, DateTime endDate)
    {
        allRows.Where(x => x["singular_point"].ToString() != "1").ToList();

        // Same split as the numeric version: no per-row values for occupancy rate and unit
        // consumption, and the group rows' evaluation values for the event types.
        List<double> evaValues = null;
        double compValue = 0;

        if (evtype == EvType.OCCUPANCY_RATE || evtype == EvType.SPCONS)
        {
            compValue = compareValue ?? 0;
        }
        else
        {
            evaValues = currentRows.Select(x => {
                return System.Convert.ToDouble(x["evaluation_value"]);
            }).ToList();
            compValue = compareValue ?? 0;
        }

        return this.CalcImprovement(evaValues, compareValue, compValue, lineId, evtype, startDate, endDate,currentRows);
    }

    /// <summary>
    /// 改善効果金額
    /// </summary>
    private double CalcImprovement( List<double> evaValues, double? threshold, double averangeValue, Int32 lineId, EvType evtype, DateTime startDate, DateTime endDate,List<DataRow> evaValueDate)
    {
        // 重点KPI取得
        ConstDBData.ViewPoint viewPoint = ConstDBData.ViewPoint.EMPHASISPOINT1;
        // Maps each EvType to its emphasis view point, and any other value falls back to the first
        // one. The amount itself is computed by DiagnosisUtils.ImprovementEffect.
        switch (evtype)
        {
            case EvType.LINE_STRTUP_TIME:
                viewPoint = ConstDBData.ViewPoint.EMPHASISPOINT1;
                break;
            case EvType.LINE_SHTDOWN_TIME:
                viewPoint = ConstDBData.ViewPoint.EMPHASISPOINT2;
                break;
            case EvType.UTIL_STRTUP_TIME:
                viewPoint = ConstDBData.ViewPoint.EMPHASISPOINT31;
                break;
            case EvType.UTIL_SHTDOWN_TIME:
                viewPoint = ConstDBData.ViewPoint.EMPHASISPOINT32;
                break;
            case EvType.OCCUPANCY_RATE:
                viewPoint = ConstDBData.ViewPoint.EMPHASISPOINT4;
                break;
            case EvType.SPCONS:
                viewPoint = ConstDBData.ViewPoint.EMPHASISPOINT5;
                break;
            default:
                viewPoint = ConstDBData.ViewPoint.EMPHASISPOINT1;
                break;
        }
        return EdgeApp.Common.DiagnosisUtils.ImprovementEffect(lineId, viewPoint, threshold, averangeValue, startDate, endDate, evaValues, evaValueDate);
    }

    /// <summary>
    /// 信頼度の計算
    /// </summary>
    ///  <param name="causeDiagnosisDT">【原因診断】SQL抽出</param>
    ///  <param name="key">筆要因の種別</param>
    ///  <param name="isQuality">量的データの場合、true</param>
    /// <param name="max">上限値</param>
    /// <param name="min">下限値</param>
    /// <param name="groupItem">質的データのグループ</param>
    /// <param name="conditionNum">当該する項目の件数</param>
    /// <param name="deterioationTotalNum">悪化内容の件数</param>
    /// <param name="deterioationItemNum">悪化内容かつ当項目数</param>
    /// <param name="supportDegree">支持度</param>
    /// <param name="truestDegree">確信度</param>
    /// <param name="liftPercent">リフト値</param>
    private void CalcTrustDegreeAndLift(
                                    DataTable causeDiagnosisDT,
                                    CauseCategoryType key,
                                    Boolean isQuality,
                                    decimal? max,
                                    decimal? min,
                                    IGrouping<String, DataRow> groupItem,
                                    out Int32 conditionNum,
                                    out Int32 deterioationTotalNum,
                                    out Int32 deterioationItemNum,
                                    out Decimal supportDegree,
                                    out Decimal truestDegree,
                                    out Decimal liftPercent)
    {
        Console.WriteLine(string.Format("■■■■■ 信頼度算出 開始 | （{0}）"
                                                        , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
        // All outputs start at 0. They stay 0 on an empty table or when any count is zero, so
        // callers see lift 0 and skip the candidate. These early returns skip the closing log
        // line.
        supportDegree = 0;
        truestDegree = 0;
        liftPercent = 0;
        conditionNum = 0;
        deterioationTotalNum = 0;
        deterioationItemNum = 0;

        if (causeDiagnosisDT == null || causeDiagnosisDT.Rows.Count <= 0)
        {
            return;
        }

        // causeCount, the base of the support and of the baseline rate, is the row count of the
        // table passed in. That is the whole query table for numeric categories in
        // DiagnosisAnalysis, only the rows having a value for categorical ones, and one interval's
        // rows when called from MakeTrustDegree.
        var causeCount = causeDiagnosisDT.Rows.Count;

        //支持度 = Af ÷ As
        if (isQuality)
        {
            //診断検索して条件結果全体件数は（当該する項目内の悪化内容の件数）を抽出
            deterioationTotalNum = ((DataTable)causeDiagnosisDT).Rows.Cast<DataRow>().ToList().Where(x => x["singular_point"].ToString() == "1").Count();

            //診断検索して当該する項目の値は悪化内容の件数を抽出
            conditionNum = ((DataTable)causeDiagnosisDT).Rows.Cast<DataRow>().ToList().Where(x => double.TryParse(x[Enum.GetName(typeof(CauseCategoryType), key)].ToString(), out double val) && System.Convert.ToDecimal(val) >= min.Value && System.Convert.ToDecimal(val) < max.Value).Count();

            //原因診断して悪化内容かつ当項目の件数は（悪化内容の件数）を抽出
            deterioationItemNum = ((DataTable)causeDiagnosisDT).Rows.Cast<DataRow>().ToList().Where(x => {
                if (!"1".Equals(x["singular_point"].ToString()))
                {
                    return false;
                }

                double val;
                // 該当項目のとき
                if (!double.TryParse(x[Enum.GetName(typeof(CauseCategoryType), key)].ToString(), out val))
                {
                    return false;
                }

                var decTemp = System.Convert.ToDecimal(val);
                return decTemp >= min.Value && decTemp < max.Value;
            }).Count();

            if (conditionNum == 0 || deterioationTotalNum == 0 || deterioationItemNum == 0)
            {
                return;
            }
            // Support is flagged-in-range divided by all rows, confidence is flagged-in-range
            // divided by rows in range, and lift is confidence divided by (flagged divided by all
            // rows). For example, 100 rows, 20 flagged and 25 in range of which 10 are flagged
            // give support 0.1, confidence 0.4, baseline 0.2 and lift 2.0.
            supportDegree = System.Convert.ToDecimal((decimal)deterioationItemNum / (decimal)causeCount);
            //確信度   ＝＝＝     Af ÷ g1
            truestDegree = System.Convert.ToDecimal((decimal)deterioationItemNum / (decimal)conditionNum);
            //リフト値  ＝＝＝     確信度 ÷ At
            liftPercent = System.Convert.ToDecimal(truestDegree / ((decimal)deterioationTotalNum / (decimal)causeCount));

            // The lift is clamped to plus or minus 999999999999.999 before it reaches the 1.2
            // gate.
            if (liftPercent > System.Convert.ToDecimal(999999999999.999))
            {
                liftPercent = System.Convert.ToDecimal(999999999999.999);
            }

            if (liftPercent < System.Convert.ToDecimal(-999999999999.999))
            {
                liftPercent = System.Convert.ToDecimal(-999999999999.999);
            }
        }
        else
        {
            // The categorical path counts through the table's DefaultView, sorted to suit
            // RowExtention.FindRowCollection, and the Sort set here stays on that view.
            DataView temoView = causeDiagnosisDT.DefaultView;

            // conditionNum is the size of the group passed in, and that group comes from the
            // category projection rather than from this table.
            conditionNum = groupItem.ToList().Count;
            deterioationTotalNum = 0;
            temoView.Sort = "singular_point";
            deterioationTotalNum = RowExtention.FindRowCollection(temoView, temoView.Sort, "1").Count;

            // A non-empty value is counted with a two-key lookup on singular_point and the
            // category column. An empty value is counted by a row scan that treats DBNull as empty
            // text.
            if (groupItem.Key != "")
            {
                temoView.Sort = "singular_point," + Enum.GetName(typeof(CauseCategoryType), key);
                deterioationItemNum = RowExtention.FindRowCollection(temoView, temoView.Sort, "1", groupItem.Key).Count;
            }
            else
            {
                deterioationItemNum = 0;
                for (int j = 0; j < causeDiagnosisDT.Rows.Count; j++)
                {
                    String columnValue = "";

                    if (causeDiagnosisDT.Rows[j][Enum.GetName(typeof(CauseCategoryType), key)] != DBNull.Value)
                    {
                        columnValue = Convert.ToString(causeDiagnosisDT.Rows[j][Enum.GetName(typeof(CauseCategoryType), key)]);
                    }

                    if (columnValue == groupItem.Key && Convert.ToString(causeDiagnosisDT.Rows[j]["singular_point"]) == "1")
                    {
                        deterioationItemNum = deterioationItemNum + 1;
                    }
                }
            }

            if (conditionNum == 0 || deterioationTotalNum == 0 || deterioationItemNum == 0)
            {
                return;
            }

            // Same formulas as the numeric path. For example, 50 rows with a value, 10 of them
            // flagged, and a group of 8 with 4 flagged give confidence 0.5 and lift 0.5 / 0.2 =
            // 2.5.
            supportDegree = System.Convert.ToDecimal((decimal)deterioationItemNum / (decimal)causeCount);
            //確信度   ＝＝＝     Af ÷ g1
            truestDegree = System.Convert.ToDecimal((decimal)deterioationItemNum / (decimal)conditionNum);
            //リフト値  ＝＝＝     確信度 ÷ At
            liftPercent = System.Convert.ToDecimal(truestDegree / ((decimal)deterioationTotalNum / (decimal)causeCount));

            if (liftPercent > System.Convert.ToDecimal(999999999999.999))
            {
                liftPercent = System.Convert.ToDecimal(999999999999.999);
            }

            if (liftPercent < System.Convert.ToDecimal(-999999999999.999))
            {
                liftPercent = System.Convert.ToDecimal(-999999999999.999);
            }
        }

        Console.WriteLine(string.Format("■■■■■ 信頼度算出 終了 | （{0}）"
                                             , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

        return;
    }
    #endregion Private Methods
    #region Making Table

    /// <summary>
    /// The twenty user-defined categories. Membership decides whether possible_cause_info is read
    /// for the numeric check, the manual split and the fbpB lookup. The number in each member name
    /// is the cause_id used in those settings.
    /// </summary>
    public List<CauseCategoryType> UsersCauseCategoryList = new List<CauseCategoryType>
        {
            // 	 情報分類１
            CauseCategoryType.value_usr_001,
            // 	 情報分類２
            CauseCategoryType.value_usr_002,
            // 	 情報分類３
            CauseCategoryType.value_usr_003,
            // 	 情報分類４
            CauseCategoryType.value_usr_004,
            // 	 情報分類５
            CauseCategoryType.value_usr_005,
            //  情報分類６
            CauseCategoryType.value_usr_006,
            // 	 情報分類７
            CauseCategoryType.value_usr_007,
            // 	 情報分類８
            CauseCategoryType.value_usr_008,
            // 	 情報分類９
            CauseCategoryType.value_usr_009,
            // 	 情報分類１０
            CauseCategoryType.value_usr_010,
            // 	 情報分類１１
            CauseCategoryType.value_usr_011,
            // 	 情報分類１２
            CauseCategoryType.value_usr_012,
            // 	 情報分類１３
            CauseCategoryType.value_usr_013,
            // 	 情報分類１４
            CauseCategoryType.value_usr_014,
            // 	 情報分類１５
            CauseCategoryType.value_usr_015,
            // 	 情報分類１６
            CauseCategoryType.value_usr_016,
            // 	 情報分類１７
            CauseCategoryType.value_usr_017,
            // 	 情報分類１８
            CauseCategoryType.value_usr_018,
             // 	 情報分類１９
            CauseCategoryType.value_usr_019,
             // 	 情報分類２０
            CauseCategoryType.value_usr_020,
        };

    #endregion

    #region 診断修飾

    #region 診断元データ
    /// <summary>
    /// 診断元データを取得
    /// </summary>
    private DataTable GetCauseDignosisDT(ManualDiagnosisData diagnosisData)
    {
       Console.WriteLine(string.Format("■■■原因診断元データ 開始 | （{0}）"
                                                        , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
        // Picks the query by EvId. An unknown value returns the empty table at once, without the
        // closing log line.
        DataTable causeDiagnosisDT = new DataTable();
        switch (diagnosisData.EvId)
        {
            case EvType.LINE_STRTUP_TIME:
                // 【稼働率悪化】要因診断 SQL抽出 ライン起動時間
                causeDiagnosisDT = LineStartUpTimeBussiness(diagnosisData);
                break;
            case EvType.LINE_SHTDOWN_TIME:
                // 【稼働率悪化】要因診断 SQL抽出 ライン終了時間
                causeDiagnosisDT = LineShutDownTimeBussiness(diagnosisData);
                break;
            case EvType.UTIL_STRTUP_TIME:
                // 【稼働率悪化】要因診断 ユーティリティ起動時間
                causeDiagnosisDT = UtilityStartUpTimeussiness(diagnosisData);
                break;
            case EvType.UTIL_SHTDOWN_TIME:
                // 【稼働率悪化】要因診断 抽出 ユーティリティ終了時間
                causeDiagnosisDT = UtilityShutDownTimeBussiness(diagnosisData);
                break;
            case EvType.OCCUPANCY_RATE:
                // 【稼働率悪化】要因診断 抽出 稼働率
                causeDiagnosisDT = OccupancyRateBussiness(diagnosisData);
                break;
            case EvType.SPCONS:
                // 【稼働率悪化】要因診断 抽出 原単位
                causeDiagnosisDT = SpconsBussiness(diagnosisData);
                break;
            default:
                return causeDiagnosisDT;
        }

        Console.WriteLine(string.Format("■■■原因診断元データ 終了 | （{0}）"
                                            , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
        return causeDiagnosisDT;
    }

    /// <summary>
    /// 悪化判定閾値を取得,悪化フラグを更新
    /// </summary>
    private DataTable UpdateThshFlg(ManualDiagnosisData diagnosisData, DataTable causeDiagnosisDT, out double? compareValue)
    {
        Console.WriteLine(string.Format("■■■悪化箇所フラグ更新 開始 | （{0}）"
                                                        , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

        // The threshold is stored per line, EV type and manual flag, so manual and automatic runs
        // can flag rows against different thresholds.
        DataTable tempTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"select 
                                                    last_thsh             
                                                    from last_thsh_data   
                                                    where 
                                                    line_id=? and        
                                                    ev_type=? and       
                                                    manual_flg=? "
                                                         , diagnosisData.LineId
                                                         , (int)diagnosisData.EvId
                                                         , (int)diagnosisData.IsAuto);

        // The array lists all six EvType members, so for any defined value only the presence of a
        // threshold decides whether flags are set.
        EvType[] evArray = new EvType[]
        {
            EvType.LINE_STRTUP_TIME,
            EvType.LINE_SHTDOWN_TIME,
            EvType.UTIL_STRTUP_TIME,
            EvType.UTIL_SHTDOWN_TIME,
            EvType.OCCUPANCY_RATE,
            EvType.SPCONS
        };

        compareValue = null;
        // A null last_thsh is treated as no threshold. A value that is present must parse as a
        // double, or Double.Parse throws.
        if (tempTable != null && tempTable.Rows.Count > 0 && tempTable.Rows[0]["last_thsh"] != DBNull.Value)
        {
            compareValue = Double.Parse(tempTable.Rows[0]["last_thsh"].ToString());
        }
        if (compareValue != null && evArray.Contains(diagnosisData.EvId))
        {
            foreach (DataRow item in causeDiagnosisDT.Rows)
            {
                if (item["evaluation_value"] != DBNull.Value)
                {
                    var temp = Double.Parse(item["evaluation_value"].ToString());
                    // A row is flagged when its value is at or above the threshold, so threshold
                    // 30 flags 30 and 45 but not 29.9. Rows with no evaluation value keep '0'.
                    if (temp >= compareValue)
                    {
                        // The flag is written into the rows of causeDiagnosisDT itself, and the
                        // projections built afterwards copy it from there.
                        item["singular_point"] = "1";
                    }

                }
            }
        }

        Console.WriteLine(string.Format("■■■悪化箇所フラグ更新 終了 | （{0}）"
                                             , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
        return causeDiagnosisDT;
    }

    #endregion

    #region 想定原因（詳細）

    /// <summary>
    /// データ作成
    /// </summary>
    private void MakeCauseDiagnosisMaps(ManualDiagnosisData diagnosisData, DataTable causeDiagnosisDT, out Dictionary<CauseCategoryType, List<DataRow>> filterMapData)
    {
        Console.WriteLine(string.Format("■■■想定原因（詳細）作成 開始 | （{0}）"
                                                , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
        var causeDiagnosisDTView = causeDiagnosisDT.DefaultView;

        // causecount is the full row count, so the view must have no row filter when the
        // projections are made, or the arrays would end in null slots.
        var causecount = causeDiagnosisDT.Rows.Count;
        filterMapData = new Dictionary<CauseCategoryType, List<DataRow>>();
        // An EvId outside the six types leaves the map empty, so no category is scored.
        if (EvType.LINE_STRTUP_TIME == diagnosisData.EvId)
        {
            //行数 Dictionary
            Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();
            result = MakeStartUpDataDic(causecount, causeDiagnosisDTView);
            filterMapData = result;
        }
        else if (EvType.LINE_SHTDOWN_TIME == diagnosisData.EvId)
        {
            //行数 Dictionary
            Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();
            result = MakeShutDownDataDic(causecount, causeDiagnosisDTView);
            filterMapData = result;

        }
        else if (EvType.UTIL_STRTUP_TIME == diagnosisData.EvId)
        {
            //行数 Dictionary
            Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();
            result = MakeUtilStartUpDataDic(causecount, causeDiagnosisDTView);
            filterMapData = result;
        }
        else if (EvType.UTIL_SHTDOWN_TIME == diagnosisData.EvId)
        {
            //行数 Dictionary
            Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();
            result = MakeUtilShutDownDataDic(causecount, causeDiagnosisDTView);
            filterMapData = result;
        }
        else if (EvType.OCCUPANCY_RATE == diagnosisData.EvId)
        {
            //行数 Dictionary
            Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();
            result = MakeOnRateDic(causecount, causeDiagnosisDTView);
            filterMapData = result;
        }
        else if (EvType.SPCONS == diagnosisData.EvId)
        {
            //行数 Dictionary
            Dictionary<CauseCategoryType, List<DataRow>> result = new Dictionary<CauseCategoryType, List<DataRow>>();
            result = MakeSpConDic(causecount, causeDiagnosisDTView);
            filterMapData = result;
        }
        Console.WriteLine(string.Format("■■■想定原因（詳細）作成 終了 | （{0}）"
                                           , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
    }

    /// <summary>
    /// 事象ごとのデータセット
    /// </summary>
    private void MakeCauseDignosisDetailCollection(DataTable causeDiagnosisDT, ManualDiagnosisData diagnosisData, Dictionary<CauseCategoryType, List<DataRow>> filterMapData, CauseCategoryType key, out Dictionary<CauseCategoryType, List<DataRow>> habitudeData, out CauseScopeModel caseScopes, out bool isQuality,out DataTable possibleTableAll)
    {
        Console.WriteLine(string.Format("■■■■■ 想定原因詳細取得 開始 | （{0}）"
                                    , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

        caseScopes = new CauseScopeModel();
        habitudeData = new Dictionary<CauseCategoryType, List<DataRow>>();
        // For numeric categories the interval set is computed here. For categorical ones, the
        // category's projection rows are placed in habitudeData.
        isQuality = IsQuanlity(diagnosisData.LineId, diagnosisData.IsAuto, key, out possibleTableAll);
        if (isQuality)
        {
            DataTable causeInfo = null;
            if (possibleTableAll != null && possibleTableAll.Rows.Count > 0)
            {
                // The setting rows for this line and cause_id are found through a view sorted by
                // line_id and cause_id, then copied into a clone. CauseInfo therefore holds only
                // this category's settings, and its first row is what QuantitySplit and MakeScopes
                // read.
                var usersno = Int32.Parse(Enum.GetName(typeof(CauseCategoryType), key).Replace("value_usr_", ""));

                var possibleView = possibleTableAll.DefaultView;
                possibleView.Sort = "line_id,cause_id";
                var filter = RowExtention.FindRowCollection(possibleView, possibleView.Sort, diagnosisData.LineId, usersno);
                var filterDT = filter.First().Table.Clone();
                filter.ToList().ForEach(dr =>
                {
                    filterDT.ImportRow(dr);
                });
                causeInfo = filterDT;
            }
            else
            {
                // The fixed numeric categories arrive here with an empty table, so CauseInfo is
                // null and QuantitySplit takes its automatic path.
                causeInfo = null;
            }

            // 5.量的データ分割
            CauseQuantityModel causeQuantityData = new CauseQuantityModel
            {
                CauseCategory = key,
                CauseList = causeDiagnosisDT,
                CauseInfo = causeInfo,
                IsAuto = diagnosisData.IsAuto,
            };
            // QuantitySplit and the methods it calls read the Rows of CauseList or a copy of it,
            // so the view state of causeDiagnosisDT does not affect the split.
            caseScopes = QuantitySplit(causeQuantityData);
        }
        else
        {
            habitudeData.Add(key, filterMapData[key]);
        }
        Console.WriteLine(string.Format("■■■■■ 想定原因詳細取得 終了 | （{0}）"
                                      , DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

    }
    #endregion 想定原因（詳細）
    #endregion 診断取得
}
}
