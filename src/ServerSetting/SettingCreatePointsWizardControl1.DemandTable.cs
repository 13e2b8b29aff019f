using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EdgeApp.ServerSetting
{
    public partial class SettingCreatePointsWizardControl1 : XtraUserControl
    {

        /// <summary>
        /// デマンドレプリケートで必要な情報をDBにingsertする
        /// １）createDemandTable：[DEMAND_PATTERN]_point_info_dm テーブルを CREATEする
        /// </summary>
        private void createDemandTable()
        {
            string sqlCmd = @"CREATE TABLE IF NOT EXISTS ""point_info_dm"" (
                                    [demand_pattern] INTEGER, -- デマンドタイプ
                                    [point_id] INTEGER, --計測点ID
                                    [point_name] TEXT NOT NULL, --計測点名称
                                    [point_unit] TEXT NOT NULL, --計測点単位
                                    [point_type] INTEGER NOT NULL, --計測種別
                                    UNIQUE([demand_pattern],[point_id]),
                                    PRIMARY KEY([demand_pattern], [point_id])
            );";


            demandPointRegistInfo[] demandPointRegist = new demandPointRegistInfo[]
            {
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1001,
                    point_name = "積算電力量（全日）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },

                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1032,
                    point_name = "積算電力量（時間帯1）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1033,
                    point_name = "積算電力量（時間帯2）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1034,
                    point_name = "積算電力量（時間帯3）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1035,
                    point_name = "積算電力量（時間帯4）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1036,
                    point_name = "積算電力量（時間帯5）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1037,
                    point_name = "積算電力量（時間帯6）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1038,
                    point_name = "積算電力量（時間帯7）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1039,
                    point_name = "積算電力量（時間帯8）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1040,
                    point_name = "積算電力量（時間帯9）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1041,
                    point_name = "積算電力量（時間帯10）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1183,
                    point_name = "目標デマンド"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1186,
                    point_name = "固定警報値"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1235,
                    point_name = "15分デマンド(0-15)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1236,
                    point_name = "15分デマンド(15-30)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1237,
                    point_name = "15分デマンド(30-45)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1238,
                    point_name = "15分デマンド(45-0)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1241,
                    point_name = "15分デマンド（全日）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1242,
                    point_name = "15分デマンド（時間帯1）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1243,
                    point_name = "15分デマンド（時間帯2）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1244,
                    point_name = "15分デマンド（時間帯3）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1245,
                    point_name = "15分デマンド（時間帯4）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1246,
                    point_name = "15分デマンド（時間帯5）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1247,
                    point_name = "15分デマンド（時間帯6）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1248,
                    point_name = "15分デマンド（時間帯7）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1249,
                    point_name = "15分デマンド（時間帯8）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1250,
                    point_name = "15分デマンド（時間帯9）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1251,
                    point_name = "15分デマンド（時間帯10）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 1,
                    pointId = 1255,
                    point_name = "15分デマンド（該当時間帯）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },

                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1001,
                    point_name = "積算電力量（全日）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },

                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1032,
                    point_name = "積算電力量（時間帯1）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1033,
                    point_name = "積算電力量（時間帯2）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1034,
                    point_name = "積算電力量（時間帯3）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1035,
                    point_name = "積算電力量（時間帯4）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1036,
                    point_name = "積算電力量（時間帯5）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1037,
                    point_name = "積算電力量（時間帯6）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1038,
                    point_name = "積算電力量（時間帯7）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1039,
                    point_name = "積算電力量（時間帯8）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1040,
                    point_name = "積算電力量（時間帯9）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1041,
                    point_name = "積算電力量（時間帯10）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1183,
                    point_name = "目標デマンド"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1186,
                    point_name = "固定警報値"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1241,
                    point_name = "30分デマンド（全日）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1242,
                    point_name = "30分デマンド（時間帯1）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1243,
                    point_name = "30分デマンド（時間帯2）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1244,
                    point_name = "30分デマンド（時間帯3）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1245,
                    point_name = "30分デマンド（時間帯4）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1246,
                    point_name = "30分デマンド（時間帯5）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1247,
                    point_name = "30分デマンド（時間帯6）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1248,
                    point_name = "30分デマンド（時間帯7）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1249,
                    point_name = "30分デマンド（時間帯8）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1250,
                    point_name = "30分デマンド（時間帯9）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1251,
                    point_name = "30分デマンド（時間帯10）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1253,
                    point_name = "30分デマンド（前半）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_30
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1254,
                    point_name = "30分デマンド（後半）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_30
                },
                new demandPointRegistInfo()
                {
                    pattern = 2,
                    pointId = 1255,
                    point_name = "30分デマンド（該当時間帯）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },

                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1001,
                    point_name = "積算電力量（全日）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },

                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1032,
                    point_name = "積算電力量（時間帯1）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1033,
                    point_name = "積算電力量（時間帯2）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1034,
                    point_name = "積算電力量（時間帯3）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1035,
                    point_name = "積算電力量（時間帯4）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1036,
                    point_name = "積算電力量（時間帯5）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1037,
                    point_name = "積算電力量（時間帯6）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1038,
                    point_name = "積算電力量（時間帯7）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1039,
                    point_name = "積算電力量（時間帯8）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1040,
                    point_name = "積算電力量（時間帯9）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1041,
                    point_name = "積算電力量（時間帯10）"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1183,
                    point_name = "目標デマンド"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1186,
                    point_name = "固定警報値"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1241,
                    point_name = "60分デマンド（全日）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1242,
                    point_name = "60分デマンド（時間帯1）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1243,
                    point_name = "60分デマンド（時間帯2）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1244,
                    point_name = "60分デマンド（時間帯3）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1245,
                    point_name = "60分デマンド（時間帯4）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1246,
                    point_name = "60分デマンド（時間帯5）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1247,
                    point_name = "60分デマンド（時間帯6）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1248,
                    point_name = "60分デマンド（時間帯7）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1249,
                    point_name = "60分デマンド（時間帯8）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1250,
                    point_name = "60分デマンド（時間帯9）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1251,
                    point_name = "60分デマンド（時間帯10）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 3,
                    pointId = 1255,
                    point_name = "60分デマンド（該当時間帯）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },

                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1001,
                    point_name = "Integrated value of Consumption (Whole day)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },

                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1032,
                    point_name = "Integrated value of Consumption (Time zone1)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1033,
                    point_name = "Integrated value of Consumption (Time zone2)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1034,
                    point_name = "Integrated value of Consumption (Time zone3)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1035,
                    point_name = "Integrated value of Consumption (Time zone4)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1036,
                    point_name = "Integrated value of Consumption (Time zone5)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1037,
                    point_name = "Integrated value of Consumption (Time zone6)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1038,
                    point_name = "Integrated value of Consumption (Time zone7)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1039,
                    point_name = "Integrated value of Consumption (Time zone8)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1040,
                    point_name = "Integrated value of Consumption (Time zone9)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1041,
                    point_name = "Integrated value of Consumption (Time zone10)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1183,
                    point_name = "Target demand value (Corresponding time zone)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1186,
                    point_name = "Fixed alarm value (Corresponding time zone)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1235,
                    point_name = "Demand(0-15)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1236,
                    point_name = "Demand(15-30)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1237,
                    point_name = "Demand(30-45)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1238,
                    point_name = "Demand(45-0)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1241,
                    point_name = "Former demand(Whole day)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1242,
                    point_name = "Former demand(Time zone 1)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1243,
                    point_name = "Former demand(Time zone 2)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1244,
                    point_name = "Former demand(Time zone 3)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1245,
                    point_name = "Former demand(Time zone 4)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1246,
                    point_name = "Former demand(Time zone 5)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1247,
                    point_name = "Former demand(Time zone 6)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1248,
                    point_name = "Former demand(Time zone 7)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1249,
                    point_name = "Former demand(Time zone 8)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1250,
                    point_name = "Former demand(Time zone 9)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1251,
                    point_name = "Former demand(Time zone 10)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 4,
                    pointId = 1255,
                    point_name = "Demand",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },

                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1001,
                    point_name = "Integrated value of Consumption (Whole day)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1032,
                    point_name = "Integrated value of Consumption (Time zone1)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1033,
                    point_name = "Integrated value of Consumption (Time zone2)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1034,
                    point_name = "Integrated value of Consumption (Time zone3)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1035,
                    point_name = "Integrated value of Consumption (Time zone4)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1036,
                    point_name = "Integrated value of Consumption (Time zone5)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1037,
                    point_name = "Integrated value of Consumption (Time zone6)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1038,
                    point_name = "Integrated value of Consumption (Time zone7)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1039,
                    point_name = "Integrated value of Consumption (Time zone8)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1040,
                    point_name = "Integrated value of Consumption (Time zone9)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1041,
                    point_name = "Integrated value of Consumption (Time zone10)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1183,
                    point_name = "Target demand value (Corresponding time zone)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1186,
                    point_name = "Fixed alarm value (Corresponding time zone)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1241,
                    point_name = "Former demand(Whole day)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1242,
                    point_name = "Former demand(Time zone 1)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1243,
                    point_name = "Former demand(Time zone 2)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1244,
                    point_name = "Former demand(Time zone 3)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1245,
                    point_name = "Former demand(Time zone 4)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1246,
                    point_name = "Former demand(Time zone 5)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1247,
                    point_name = "Former demand(Time zone 6)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1248,
                    point_name = "Former demand(Time zone 7)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1249,
                    point_name = "Former demand(Time zone 8)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1250,
                    point_name = "Former demand(Time zone 9)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1251,
                    point_name = "Former demand(Time zone 10)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1253,
                    point_name = "Demand(First half)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_30
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1254,
                    point_name = "Demand(Second half)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_30
                },
                new demandPointRegistInfo()
                {
                    pattern = 5,
                    pointId = 1255,
                    point_name = "Demand",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },

                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1001,
                    point_name = "Integrated value of Consumption (Whole day)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },

                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1032,
                    point_name = "Integrated value of Consumption (Time zone1)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1033,
                    point_name = "Integrated value of Consumption (Time zone2)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1034,
                    point_name = "Integrated value of Consumption (Time zone3)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1035,
                    point_name = "Integrated value of Consumption (Time zone4)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1036,
                    point_name = "Integrated value of Consumption (Time zone5)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1037,
                    point_name = "Integrated value of Consumption (Time zone6)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1038,
                    point_name = "Integrated value of Consumption (Time zone7)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1039,
                    point_name = "Integrated value of Consumption (Time zone8)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1040,
                    point_name = "Integrated value of Consumption (Time zone9)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1041,
                    point_name = "Integrated value of Consumption (Time zone10)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1183,
                    point_name = "Target demand value (Corresponding time zone)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1186,
                    point_name = "Fixed alarm value (Corresponding time zone)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1241,
                    point_name = "Former demand(Whole day)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1242,
                    point_name = "Former demand(Time zone 1)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1243,
                    point_name = "Former demand(Time zone 2)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1244,
                    point_name = "Former demand(Time zone 3)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1245,
                    point_name = "Former demand(Time zone 4)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1246,
                    point_name = "Former demand(Time zone 5)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1247,
                    point_name = "Former demand(Time zone 6)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1248,
                    point_name = "Former demand(Time zone 7)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1249,
                    point_name = "Former demand(Time zone 8)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1250,
                    point_name = "Former demand(Time zone 9)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1251,
                    point_name = "Former demand(Time zone 10)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 6,
                    pointId = 1255,
                    point_name = "Demand",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },

                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1001,
                    point_name = "累计电能(全天)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },

                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1032,
                    point_name = "累计电能(时间段1)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1033,
                    point_name = "累计电能(时间段2)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1034,
                    point_name = "累计电能(时间段3)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1035,
                    point_name = "累计电能(时间段4)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1036,
                    point_name = "累计电能(时间段5)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1037,
                    point_name = "累计电能(时间段6)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1038,
                    point_name = "累计电能(时间段7)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1039,
                    point_name = "累计电能(时间段8)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1040,
                    point_name = "累计电能(时间段9)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1041,
                    point_name = "累计电能(时间段10)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1183,
                    point_name = "目标需求(适当的时区)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1186,
                    point_name = "固定警报值(适当的时区)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1235,
                    point_name = "需求(0-15)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1236,
                    point_name = "需求(15-30)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1237,
                    point_name = "需求(30-45)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1238,
                    point_name = "需求(45-0)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_15
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1241,
                    point_name = "前次需求（全日）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1242,
                    point_name = "前次需求（时间段1）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1243,
                    point_name = "前次需求（时间段2）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1244,
                    point_name = "前次需求（时间段3）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1245,
                    point_name = "前次需求（时间段4）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1246,
                    point_name = "前次需求（时间段5）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1247,
                    point_name = "前次需求（时间段6）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1248,
                    point_name = "前次需求（时间段7）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1249,
                    point_name = "前次需求（时间段8）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1250,
                    point_name = "前次需求（时间段9）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1251,
                    point_name = "前次需求（时间段10）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 7,
                    pointId = 1255,
                    point_name = "需求",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },

                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1001,
                    point_name = "累计电能(全天)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },

                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1032,
                    point_name = "累计电能(时间段1)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1033,
                    point_name = "累计电能(时间段2)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1034,
                    point_name = "累计电能(时间段3)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1035,
                    point_name = "累计电能(时间段4)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1036,
                    point_name = "累计电能(时间段5)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1037,
                    point_name = "累计电能(时间段6)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1038,
                    point_name = "累计电能(时间段7)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1039,
                    point_name = "累计电能(时间段8)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1040,
                    point_name = "累计电能(时间段9)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1041,
                    point_name = "累计电能(时间段10)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1183,
                    point_name = "目标需求(适当的时区)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1186,
                    point_name = "固定警报值(适当的时区)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1241,
                    point_name = "前次需求（全日）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1242,
                    point_name = "前次需求（时间段1）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1243,
                    point_name = "前次需求（时间段2）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1244,
                    point_name = "前次需求（时间段3）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1245,
                    point_name = "前次需求（时间段4）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1246,
                    point_name = "前次需求（时间段5）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1247,
                    point_name = "前次需求（时间段6）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1248,
                    point_name = "前次需求（时间段7）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1249,
                    point_name = "前次需求（时间段8）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1250,
                    point_name = "前次需求（时间段9）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1251,
                    point_name = "前次需求（时间段10）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1253,
                    point_name = "需求(前半)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_30
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1254,
                    point_name = "需求(后半)",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND_30
                },
                new demandPointRegistInfo()
                {
                    pattern = 8,
                    pointId = 1255,
                    point_name = "需求",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },

                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1001,
                    point_name = "累计电能(全天)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },

                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1032,
                    point_name = "累计电能(时间段1)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1033,
                    point_name = "累计电能(时间段2)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1034,
                    point_name = "累计电能(时间段3)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1035,
                    point_name = "累计电能(时间段4)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1036,
                    point_name = "累计电能(时间段5)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1037,
                    point_name = "累计电能(时间段6)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1038,
                    point_name = "累计电能(时间段7)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1039,
                    point_name = "累计电能(时间段8)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1040,
                    point_name = "累计电能(时间段9)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1041,
                    point_name = "累计电能(时间段10)"    ,
                    point_unit = "kWh",
                    point_type = ConstDBData.PointType.PULSE
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1183,
                    point_name = "目标需求(适当的时区)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1186,
                    point_name = "固定警报值(适当的时区)"    ,
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1241,
                    point_name = "前次需求（全日）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1242,
                    point_name = "前次需求（时间段1）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1243,
                    point_name = "前次需求（时间段2）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1244,
                    point_name = "前次需求（时间段3）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1245,
                    point_name = "前次需求（时间段4）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1246,
                    point_name = "前次需求（时间段5）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1247,
                    point_name = "前次需求（时间段6）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1248,
                    point_name = "前次需求（时间段7）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1249,
                    point_name = "前次需求（时间段8）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1250,
                    point_name = "前次需求（时间段9）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1251,
                    point_name = "前次需求（时间段10）",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
                new demandPointRegistInfo()
                {
                    pattern = 9,
                    pointId = 1255,
                    point_name = "需求",
                    point_unit = "kW",
                    point_type = ConstDBData.PointType.DEMAND
                },
            };


            if (!SQLiteDBAccess.SettingInstance.TransactionStart())
            {
                return;
            }

            SQLiteDBAccess.SettingInstance.ExecuteNonQuery(sqlCmd);


            //適切な管理情報が登録されていないかをトレース。
            string sqlCmdTrace = @"SELECT
                                                ? AS low_system_id
                                                ,point_id       
                                                ,point_name     
                                                ,point_unit     
                                                ,point_type
                                                FROM point_info_dm
                                                WHERE demand_pattern = ?;";

            DataTable tableTrace = SQLiteDBAccess.SettingInstance.ExecuteQuery(sqlCmdTrace, 0, 1);

            int registedRow = tableTrace.Rows.Count;

            //初回のみポイント情報登録
            if (registedRow == 0)
            {
                foreach (demandPointRegistInfo i in demandPointRegist)
                {
                    string sqlCmdRecorder = @"INSERT INTO point_info_dm (
                                                 demand_pattern
                                                ,point_id       
                                                ,point_name     
                                                ,point_unit     
                                                ,point_type   )  
                                                VALUES (?, ?, ?, ?, ?);";

                    int ret = SQLiteDBAccess.SettingInstance.ExecuteNonQuery(sqlCmdRecorder, i.pattern, i.pointId, i.point_name, i.point_unit, (int)i.point_type);

                    if (ret != 1)
                    {
                        SQLiteDBAccess.SettingInstance.RollBack();
                        return;
                    }

                }
            }

            SQLiteDBAccess.SettingInstance.Commit();
            return;

    }
}
}
