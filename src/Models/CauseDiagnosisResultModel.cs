/*
 * Plain data holders for cause diagnosis that pass a cause category along with DataTable cause
 * lists, per-condition diagnosis results and interval scopes. CauseTrustDegreeModel carries a
 * CauseScopeModel, which holds a list of IntervalModel bounds. ScopesRequestModel extends
 * CauseQuantityModel with a split count. The only logic is in CauseDiagnosisResultModel, which
 * derives its screen-side IDs from its own condition fields.
 */
using System.Collections.Generic;
using System.Data;

namespace EdgeApp.Models
{
    public class CauseDetemineObjectModel
    {
        public Cause.CauseDiagnosis.CauseCategoryType CauseCategory { get; set; }
        public DataTable CauseList { get; set; }
        public string CauseCategoryDetail { get; set; }
        public bool IsQuality { get; set; }
    }

    /// <summary>
    /// One diagnosis result row; its stored fields come from the caller, and CauseId and CauseDetId
    /// are read-only views over EnergyLoseCondition and EnergyLoseConditionId.
    /// </summary>
    public class CauseDiagnosisResultModel
    {
        public int Order { get; set; }
        public Cause.CauseDiagnosis.CauseCategoryType EnergyLoseCondition { get; set; }
        public string EnergyLoseConditionId { get; set; }
        public string ImproveEffectMoney { get; set; }
        public int DataParamter { get; set; }
        public int EnergyLoseCategoryOrder { get; set; }
        public decimal EvValue { get; set; }
        public int? DivNumberA { get; set; }
        public decimal? DivWidthB { get; set; }
        public decimal? LowLimitC { get; set; }

        // 画面側の呼び名（原因ID＝カテゴリID、原因詳細ID＝条件値）
        public int CauseId => System.Convert.ToInt32(EdgeApp.CauseDiagnosis.Extention.EnumExtention.GetCategoryId(EnergyLoseCondition));
        /// <summary>
        /// Returns the same string as EnergyLoseConditionId, so setting that property also sets
        /// this one.
        /// </summary>
        public string CauseDetId => EnergyLoseConditionId;
        public bool IsEnable { get; set; }
        public int SubCause { get; set; }
    }

    public class CauseQuantityModel
    {
        public Cause.CauseDiagnosis.CauseCategoryType CauseCategory { get; set; }
        public DataTable CauseList { get; set; }
        public DataTable CauseInfo { get; set; }
        public Cause.CauseDiagnosis.DivMethod IsAuto { get; set; }

    }

    /// <summary>
    /// Request form of CauseQuantityModel that adds the split count, kept as a string.
    /// </summary>
    public class ScopesRequestModel : CauseQuantityModel
    {
        public string SplitNum { get; set; }
    }

    public class CauseScopeModel
    {
        private Cause.CauseDiagnosis.CauseCategoryType _causeCategory;
        public Cause.CauseDiagnosis.CauseCategoryType CauseCategory
        {
            set { this._causeCategory = value; }
        }

        public List<IntervalModel> IntervalList { get; set; } 
    }

    public class IntervalModel
    {
        /// <summary>
        /// Either bound may be null, so readers must handle a missing Max or Min.
        /// </summary>
        public decimal? Max { get; set; }
        public decimal? Min { get; set; }
    }

    public class CauseTrustDegreeModel
    {
        public Cause.CauseDiagnosis.CauseCategoryType CauseCategory { get; set; }
        public CauseScopeModel Scopes { get; set; }
        public DataTable CauseList { get; set; }
        public bool IsQuality { get; set; }
    }
}
