using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

namespace EdgeApp
{
    /// <summary>
    /// 説明：Ｓ＿Ｓ＿ＳＱＬを作成したクラス
    /// </summary>
    public static class DiagConstSQL
    {
        /// <summary>
        /// 格納日
        /// </summary>
        public const string S_DATE_FOR_DIAGNOSIS = "SELECT DATE() FROM energy_data LIMIT 1";

        public const string S_DATE_FOR_DIAGNOSIS_SETTING = "SELECT DATE() FROM line_info LIMIT 1";

        /// <summary>
        /// 設定ログ(追加)
        /// </summary>
        public const string I_SETTINGLOG = @"INSERT INTO setting_log(line_id
                                                                  ,date_time
                                                                  ,setting_item1
                                                                  ,setting_item2
                                                                  ,value)
                                                           VALUES (?,?,?,?,?)";

        /// <summary>
        /// 設定ログ(30日以上前一括削除)
        /// </summary>
        public const string D_SETTINGLOG = @"DELETE FROM setting_log
                                                  WHERE date_time < ?";

        /// <summary>
        /// 設定ログ（検索）
        /// </summary>
        public const string S_SETTINGLOG = @"SELECT line_id
                                                  ,date_time
                                                  ,setting_item1
                                                  ,setting_item2
                                                  ,value
                                              FROM setting_log
                                             WHERE date_time >= ?
                                               AND date_time <= ?
                                          ORDER BY date_time,log_no";

        /// <summary>
        /// 着目設備情報テーブル
        ///  ※主キー＋手動FLG  
        /// </summary>
        public const string S_ATTENTIONLINEDATA_PK = @"SELECT rowid ,
                                                              line_id,
                                                              variation,
                                                              roomfor_kaizen_5,
                                                              roomfor_kaizen_3 
                                                        FROM attention_line_data 
                                                        where manual_flg = 1 and line_id in ({0}) 
                                                        ORDER BY {1} DESC,line_id ASC";

        /// <summary>
        /// エネルギーロス抽出履歴情報
        /// </summary>
        public const string S_ENERGYLOSSDATA_PK = @"SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '1' as dataType,
                                                          evaluation_value as evaluationValue 
                                                         from el_startup_data -- 1:設備立上げのムダ時間
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        UNION ALL
                                                        SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '2' as dataType,
                                                          evaluation_value as evaluationValue 
                                                         from el_shutdown_data -- 2:設備立下げのムダ時間
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        UNION ALL
                                                        SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '3' as dataType,
                                                          evaluation_value as evaluationValue 
                                                         from el_util_startup_data -- 3:ユーティリティのムダ時間（立上）
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        UNION ALL
                                                        SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '4' as dataType,
                                                          evaluation_value as evaluationValue 
                                                         from el_util_shutdown_data -- 4:ユーティリティのムダ時間（立下）
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        ORDER BY dailyDate ASC;";

        /// <summary>
        /// 着目データ情報（エネルギーロス診断結果、エネルギーロスと要因間相関グラフ)
        /// </summary>
        public const string S_ELDAYDATA_INFO_PK = @"SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '5' as dataType,
                                                          evaluation_value_onrate as evaluationValue 
                                                         from el_day_data -- 5:設備ON中の稼働時間割合い
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        UNION ALL
                                                        SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '6' as dataType,
                                                          evaluation_value_spcon as evaluationValue 
                                                         from el_day_data -- 6:生産中の原単位
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        ORDER BY dailyDate ASC;";

        /// <summary>
        /// 着目データ情報
        /// </summary>
        public const string S_ELDAYDATA_PK = @"SELECT 
	                                                strftime('%Y/%m/%d', date_time) as dailyDate,
	                                                line_standby_power as lStandPower, -- 1.設備停止時の電力量
	                                                util_standby_power as uStandPower, -- 2.ユーティリティOFF時の電力量
                                                    breaktime_line_power_sum as lPowerSum, -- 3.休憩時間の電力量合計値（設備）
	                                                breaktime_util_power_sum as uPowerSum, -- 4.休憩時間の電力量合計値（ユーティリティ）
	                                                breaktime_line_power_001 as linePower001, -- 5.休憩時間の電力量1（設備）
	                                                breaktime_line_power_002 as linePower002, -- 6.休憩時間の電力量2（設備）
	                                                breaktime_line_power_003 as linePower003, -- 7.休憩時間の電力量3（設備）
	                                                breaktime_util_power_001 as utilPower001, -- 8.休憩時間の電力量1（ユーティリティ）
	                                                breaktime_util_power_002 as utilPower002, -- 9.休憩時間の電力量2（ユーティリティ）
	                                                breaktime_util_power_003 as utilPower003 -- 10.休憩時間の電力量3（ユーティリティ）
	                                            from el_day_data
	                                            where line_id= {0}
	                                            and date_time >= '{1}'
	                                            and date_time <= '{2}' ORDER BY dailyDate;";

        /// <summary>
        /// 最適閾値の登録(グラフ描画情報)
        /// </summary>
        public const string S_LASTTHSHDATA_FOR_LASTTHSH = @"SELECT 
	                                                    ltd1.line_id as linId, -- 設備ID
	                                                    ltd1.last_thsh as esdLastThsh,-- 設備立上げのムダ時間の閾値
	                                                    ltd2.last_thsh as eshdLastThsh, -- 設備立下げのムダ時間の閾値
	                                                    ltd3.last_thsh as eusdLastThsh, -- ユーティリティのムダ時間（立上）の閾値
	                                                    ltd4.last_thsh as eushLastThsh, -- ユーティリティのムダ時間（立下）の閾値
	                                                    ltd5.last_thsh as onrateLastThsh, -- 設備ON中の稼働時間割合いの閾値
	                                                    ltd6.last_thsh as spconLastThsh -- 生産中の原単位の閾値
                                                    from last_thsh_data ltd1
                                                    LEFT JOIN last_thsh_data ltd2 on ltd1.line_id = ltd2.line_id and ltd2.ev_type = 2 and ltd2.manual_flg = 1
                                                    LEFT JOIN last_thsh_data ltd3 on ltd1.line_id = ltd3.line_id and ltd3.ev_type = 3 and ltd3.manual_flg = 1
                                                    LEFT JOIN last_thsh_data ltd4 on ltd1.line_id = ltd4.line_id and ltd4.ev_type = 4 and ltd4.manual_flg = 1
                                                    LEFT JOIN last_thsh_data ltd5 on ltd1.line_id = ltd5.line_id and ltd5.ev_type = 5 and ltd5.manual_flg = 1
                                                    LEFT JOIN last_thsh_data ltd6 on ltd1.line_id = ltd6.line_id and ltd6.ev_type = 6 and ltd6.manual_flg = 1
                                                    where ltd1.line_id = {0} 
                                                      and ltd1.ev_type = 1
	                                                  and ltd1.manual_flg = 1
                                                    GROUP BY ltd1.line_id ";

        /// <summary>
        /// 悪化箇所閾値情報の更新（グラフ描画情報）
        /// ※主キー
        /// </summary>
        public const string U_DETERIORATIONTHSHINFO_PK_MANUAL = @"update deterioration_thsh_info 
                                                                    set deterioration_id = {0},
                                                                    thsh = '{1}'
                                                                    where line_id = {2}
                                                                    and ev_id = {3}";

        /// <summary>
        /// 悪化箇所閾値情報の取得（グラフ描画情報）
        /// ※主キー
        /// </summary>
        public const string S_DETERIORATIONTHSHINFO_PK = @"SELECT
                                                    deterioration_id as deteriorationId,-- 悪化箇所閾値種別
                                                    thsh -- 閾値
                                                    from deterioration_thsh_info
                                                    where line_id = {0}
                                                    and ev_id = {1}";

        /// <summary>
        /// 設備立上りのムダ時間情報
        /// </summary>
        public const string S_ELSTARTDATA_EVALUATION_GRAPH = @"SELECT 
	                                                        strftime('%Y/%m/%d %H:%M', strtup_date_time) as dateTime,
	                                                        evaluation_value as evaluationValue  
                                                        from el_startup_data
                                                        where line_id= {0}
                                                            and strtup_date_time is not null
                                                            and strtup_date_time != ''
	                                                        and date_time >= '{1}'
	                                                        and date_time <= '{2}' ORDER BY {3};";

        /// <summary>
        /// 設備立下りのムダ時間情報
        /// </summary>
        public const string S_ELSHUTDOWNDATA_EVALUATION_GRAPH = @"SELECT 
	                                                            strftime('%Y/%m/%d %H:%M', shtdwn_date_time) as dateTime,
	                                                            evaluation_value as evaluationValue 
                                                            from el_shutdown_data
                                                            where line_id= {0}
                                                                and shtdwn_date_time is not null
                                                                and shtdwn_date_time != ''
	                                                            and date_time >= '{1}'
	                                                            and date_time <= '{2}' ORDER BY {3};";

        /// <summary>
        /// 設備立上りのムダ時間情報(CSV明細行データ取得用)
        /// </summary>
        public const string S_ELSTARTDATA_EVALUATION = @"SELECT 
	                                                        strftime('%Y/%m/%d %H:%M', date_time) as dateTime,
	                                                        evaluation_value as evaluationValue  
                                                        from el_startup_data
                                                        where line_id= {0}
	                                                        and date_time >= '{1}'
	                                                        and date_time <= '{2}' ORDER BY {3};";

        /// <summary>
        /// 設備立下りのムダ時間情報(CSV明細行データ取得用)
        /// </summary>
        public const string S_ELSHUTDOWNDATA_EVALUATION = @"SELECT 
	                                                            strftime('%Y/%m/%d %H:%M', date_time) as dateTime,
	                                                            evaluation_value as evaluationValue 
                                                            from el_shutdown_data
                                                            where line_id= {0}
	                                                            and date_time >= '{1}'
	                                                            and date_time <= '{2}' ORDER BY {3};";

        /// <summary>
        /// ユーティリティのムダ時間（立上）情報
        /// </summary>
        public const string S_ELUTILSTARTUPDATA_EVALUATION = @"SELECT 
	                                                            strftime('%Y/%m/%d %H:%M', date_time) as dateTime,
	                                                            evaluation_value as evaluationValue  
                                                            from el_util_startup_data
                                                            where line_id= {0}
	                                                            and date_time >= '{1}'
	                                                            and date_time <= '{2}' ORDER BY {3};";

        /// <summary>
        /// ユーティリティのムダ時間（立下）情報
        /// </summary>
        public const string S_ELUTILSHUTDOWNDATA_EVALUATION = @"SELECT 
	                                                                strftime('%Y/%m/%d %H:%M', date_time) as dateTime,
	                                                                evaluation_value as evaluationValue 
                                                                from el_util_shutdown_data
                                                                where line_id= {0}
	                                                                and date_time >= '{1}'
	                                                                and date_time <= '{2}' ORDER BY {3};";

        /// <summary>
        /// 設備ON中の稼働時間割合い
        /// </summary>
        public const string S_ELDAYDATA_ONRATE = @"SELECT 
	                                                  strftime('%Y/%m/%d', date_time) as dateTime,
                                                      evaluation_value_onrate as evaluationValue
                                                    from el_day_data
                                                    where line_id= {0}
                                                    and date_time >= '{1}'
                                                    and date_time <= '{2}' and evaluationValue is not null ORDER BY {3};";

        /// <summary>
        /// 生産中の原単位
        /// </summary>
        public const string S_ELDAYDATA_SPCON = @"SELECT 
	                                                strftime('%Y/%m/%d', date_time) as dateTime,
	                                                evaluation_value_spcon as evaluationValue
                                                from el_day_data
                                                where line_id= {0}
	                                                and date_time >= '{1}'
	                                                and date_time <= '{2}' and evaluationValue is not null ORDER BY {3};";

        /// <summary>
        /// 着目データ情報
        /// </summary>
        public const string S_ELDAYDATA_FOR_DATASUM = @"SELECT 
	                                                        sum(line_standby_power) as lineStandbyPowerSum, -- 1.設備停止時の電力量の合計
	                                                        sum(util_standby_power) as utilStandbyPowerSum, -- 2.ユーティリティOFF時の電力量の合計
	                                                        sum(breaktime_line_power_001 + breaktime_line_power_002 + breaktime_line_power_003) as breaktimeLinePowerSum, -- 3.休憩時間の電力量合計値（設備）
	                                                        sum(breaktime_util_power_001 + breaktime_util_power_002 + breaktime_util_power_003) as breaktimeUtilPowerSum -- 4.休憩時間の電力量合計値（ユーティリティ）
                                                        from el_day_data
                                                        where line_id= {0}
	                                                        and date_time >= '{1}'
	                                                        and date_time <= '{2}'
                                                        GROUP BY line_id;";

        /// <summary>
        /// パネル情報
        /// </summary>
        public const string S_PANELDATA_PK = @"SELECT * from panel_data where id = ? ";

        /// <summary>
        /// パネル孤ID生成：パネル情報新規登録
        /// </summary>
        public const string I_PANELDATA_INFO = @"insert into panel_data(
                                                    id, -- パネルID
                                                    type, -- パネルタイプ
                                                    update_datetime, -- 更新日時
                                                    title, -- パネルタイトル
                                                    original_from_date, -- オリジナルの開始日
                                                    original_to_date,-- オリジナルの終了日
                                                    worst_type -- ワーストランキング表　選択順
                                                    )
                                                    VALUES(?,?,?,?,?,?,?);";

        /// <summary>
        /// パネル孤ID生成：パネル情報VIEW：五角形の面積：新規登録
        /// </summary>
        public const string I_PANELDATA_FIVEPOINT = @"insert into panel_data(
                                                            id, -- パネルID
                                                            type, -- パネルタイプ
                                                            update_datetime, -- 更新日時
                                                            title, -- パネルタイトル
                                                            line_id, -- 設備ID
                                                            original_from_date, -- オリジナルの開始日
                                                            original_to_date,-- オリジナルの終了日
                                                            energyloss_type, -- エネルギーロス診断結果表　視点
                                                            thsh_startup,
                                                            thsh_shutdown,
                                                            thsh_util_startup,
                                                            thsh_util_shutdown,
                                                            thsh_onrate,
                                                            thsh_spcon,
                                                            startup_visible, -- 視点設定（設備立上ロス時間）
                                                            shutdown_visible, -- 視点設定（設備立下ロス時間）
                                                            utilstartup_visible, -- 視点設定（ユーティリティロス時間（立上））
                                                            utilshutdown_visible, -- 視点設定（ユーティリティロス時間（立下））
                                                            onrate_visible, -- 視点設定（設備ON中稼働時間割合）
                                                            spcon_visible, -- 視点設定（生産中原単位）
                                                            stoppower_visible, -- 視点設定（設備停止時使用電力量）
                                                            utiloffpower_visible, -- 視点設定（ユーティリティOFF時使用電力量）
                                                            breaktimepower_visible, -- 視点設定（休憩時間使用電力量（設備））
                                                            utilbreaktimepower_visible -- 視点設定（休憩時間使用電力量（ユーティリティ））
                                                            )
                                                            VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?);";

        /// <summary>
        /// パネル孤ID生成：パネル情報View：五角形の面積を除く：新規登録
        /// </summary>
        public const string I_PANELDATA_THREEPOINT = @"insert into panel_data(
                                                            id, -- パネルID
                                                            type, -- パネルタイプ
                                                            update_datetime, -- 更新日時
                                                            title, -- パネルタイトル
                                                            line_id, -- 設備ID
                                                            original_from_date, -- オリジナルの開始日
                                                            original_to_date,-- オリジナルの終了日
                                                            energyloss_type, -- エネルギーロス診断結果表　視点
                                                            startup_visible, -- 視点設定（設備立上ロス時間）
                                                            shutdown_visible, -- 視点設定（設備立下ロス時間）
                                                            utilstartup_visible, -- 視点設定（ユーティリティロス時間（立上））
                                                            utilshutdown_visible, -- 視点設定（ユーティリティロス時間（立下））
                                                            onrate_visible, -- 視点設定（設備ON中稼働時間割合）
                                                            spcon_visible, -- 視点設定（生産中原単位）
                                                            stoppower_visible, -- 視点設定（設備停止時使用電力量）
                                                            utiloffpower_visible, -- 視点設定（ユーティリティOFF時使用電力量）
                                                            breaktimepower_visible, -- 視点設定（休憩時間使用電力量（設備））
                                                            utilbreaktimepower_visible -- 視点設定（休憩時間使用電力量（ユーティリティ））
                                                            )
                                                            VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?);";


        /// <summary>
        /// パネル孤ID生成：パネル情報ワーストランキング表：新規登録
        /// </summary>
        public const string I_PANELDATAWORSTRANKING = @"INSERT into panel_data_worst_ranking(
	                                                        id, -- パネルID
	                                                        worst_rank,-- ワーストランキング表　オリジナルの順位
	                                                        line_id -- 設備ID
                                                        )
                                                        VALUES(?,?,?);";

        /// <summary>
        /// パネル孤ID生成：パネル情報ワーストランキング表：新規登録
        /// </summary>
        public const string I_PANELDATAWORSTRANKING_INFO = @"INSERT into panel_data_worst_ranking(
	                                                        id, -- パネルID
	                                                        worst_rank-- ワーストランキング表　オリジナルの順位
                                                        )
                                                        VALUES(?,?);";

        /// <summary>
        /// 計測データ単位
        /// </summary>
        public const string S_LINEPOINTINFO_POINTUNIT = @"SELECT 
                                                            point_unit as pointUnit 
                                                            FROM line_point_info
                                                            where line_id ={0} and point_id={1}";

        /// <summary>
        /// 設備情報テーブルLINEｺｰﾄﾞ取得
        /// </summary>
        public const string S_LINEINFO = @"SELECT	
                                            line_id			
	                                        ,line_name
	                                        ,ene_lowsystem_id
	                                        ,ene_id
	                                        ,p_lowsystem_id
	                                        ,p_id
	                                        ,util_lowsystem_id
	                                        ,util_id
	                                        ,ene_thsh_value
	                                        ,util_thsh_value
	                                        ,holiday_prdct_num
	                                        ,startup_mask_time
	                                        ,shutdowm_mask_time
	                                        ,shift_time
	                                        ,takt_time			
	                                        ,work_start_time			
	                                        ,work_end_time		
	                                        ,ene_thsh		
	                                        ,util_thsh		
	                                        ,p_setting			
	                                        FROM line_info";

        /// <summary>
        /// 設備情報テーブルシフト時間
        /// </summary>
        public const string S_LINEINFO_FORSHIFTTIME = @"SELECT max(shift_time) AS max_shift_time, min(shift_time) AS min_shift_time FROM line_info";

        /// <summary>
        /// 1分計測情報テーブル期間コード取得
        /// </summary>
        public const string S_COLLECTIONDATA1MIN_DATETIME = @"SELECT date_time
                                                                    ,value_0001
                                                                    ,value_0002
                                                                    ,value_0003
                                                                    ,value_0004
                                                                    ,value_0005
                                                                    ,value_0006
                                                                    ,value_0007
                                                                    ,value_0008
                                                                    ,value_0009
                                                                    ,value_0010
                                                                    ,value_0011
                                                                    ,value_0012
                                                                    ,value_0013
                                                                    ,value_0014
                                                                    ,value_0015
                                                                    ,value_0016
                                                                    ,value_0017
                                                                    ,value_0018
                                                                    ,value_0019
                                                                    ,value_0020
                                                                    ,value_0021
                                                                    ,value_0022
                                                                    ,value_0023
                                                                    ,value_0024
                                                                    ,value_0025
                                                                    ,value_0026
                                                                    ,value_0027
                                                                    ,value_0028
                                                                    ,value_0029
                                                                    ,value_0030
                                                                    ,value_0031
                                                                    ,value_0032
                                                                    ,value_0033
                                                                    ,value_0034
                                                                    ,value_0035
                                                                    ,value_0036
                                                                    ,value_0037
                                                                    ,value_0038
                                                                    ,value_0039
                                                                    ,value_0040
                                                                    ,value_0041
                                                                    ,value_0042
                                                                    ,value_0043
                                                                    ,value_0044
                                                                    ,value_0045
                                                                    ,value_0046
                                                                    ,value_0047
                                                                    ,value_0048
                                                                    ,value_0049
                                                                    ,value_0050
                                                                    ,value_0051
                                                                    ,value_0052
                                                                    ,value_0053
                                                                    ,value_0054
                                                                    ,value_0055
                                                                    ,value_0056
                                                                    ,value_0057
                                                                    ,value_0058
                                                                    ,value_0059
                                                                    ,value_0060
                                                                    ,value_0061
                                                                    ,value_0062
                                                                    ,value_0063
                                                                    ,value_0064
                                                                    ,value_0065
                                                                    ,value_0066
                                                                    ,value_0067
                                                                    ,value_0068
                                                                    ,value_0069
                                                                    ,value_0070
                                                                    ,value_0071
                                                                    ,value_0072
                                                                    ,value_0073
                                                                    ,value_0074
                                                                    ,value_0075
                                                                    ,value_0076
                                                                    ,value_0077
                                                                    ,value_0078
                                                                    ,value_0079
                                                                    ,value_0080
                                                                    ,value_0081
                                                                    ,value_0082
                                                                    ,value_0083
                                                                    ,value_0084
                                                                    ,value_0085
                                                                    ,value_0086
                                                                    ,value_0087
                                                                    ,value_0088
                                                                    ,value_0089
                                                                    ,value_0090
                                                                    ,value_0091
                                                                    ,value_0092
                                                                    ,value_0093
                                                                    ,value_0094
                                                                    ,value_0095
                                                                    ,value_0096
                                                                    ,value_0097
                                                                    ,value_0098
                                                                    ,value_0099
                                                                    ,value_0100
                                                                    ,value_0101
                                                                    ,value_0102
                                                                    ,value_0103
                                                                    ,value_0104
                                                                    ,value_0105
                                                                    ,value_0106
                                                                    ,value_0107
                                                                    ,value_0108
                                                                    ,value_0109
                                                                    ,value_0110
                                                                    ,value_0111
                                                                    ,value_0112
                                                                    ,value_0113
                                                                    ,value_0114
                                                                    ,value_0115
                                                                    ,value_0116
                                                                    ,value_0117
                                                                    ,value_0118
                                                                    ,value_0119
                                                                    ,value_0120
                                                                    ,value_0121
                                                                    ,value_0122
                                                                    ,value_0123
                                                                    ,value_0124
                                                                    ,value_0125
                                                                    ,value_0126
                                                                    ,value_0127
                                                                    ,value_0128
                                                                    ,value_0129
                                                                    ,value_0130
                                                                    ,value_0131
                                                                    ,value_0132
                                                                    ,value_0133
                                                                    ,value_0134
                                                                    ,value_0135
                                                                    ,value_0136
                                                                    ,value_0137
                                                                    ,value_0138
                                                                    ,value_0139
                                                                    ,value_0140
                                                                    ,value_0141
                                                                    ,value_0142
                                                                    ,value_0143
                                                                    ,value_0144
                                                                    ,value_0145
                                                                    ,value_0146
                                                                    ,value_0147
                                                                    ,value_0148
                                                                    ,value_0149
                                                                    ,value_0150
                                                                    ,value_0151
                                                                    ,value_0152
                                                                    ,value_0153
                                                                    ,value_0154
                                                                    ,value_0155
                                                                    ,value_0156
                                                                    ,value_0157
                                                                    ,value_0158
                                                                    ,value_0159
                                                                    ,value_0160
                                                                    ,value_0161
                                                                    ,value_0162
                                                                    ,value_0163
                                                                    ,value_0164
                                                                    ,value_0165
                                                                    ,value_0166
                                                                    ,value_0167
                                                                    ,value_0168
                                                                    ,value_0169
                                                                    ,value_0170
                                                                    ,value_0171
                                                                    ,value_0172
                                                                    ,value_0173
                                                                    ,value_0174
                                                                    ,value_0175
                                                                    ,value_0176
                                                                    ,value_0177
                                                                    ,value_0178
                                                                    ,value_0179
                                                                    ,value_0180
                                                                    ,value_0181
                                                                    ,value_0182
                                                                    ,value_0183
                                                                    ,value_0184
                                                                    ,value_0185
                                                                    ,value_0186
                                                                    ,value_0187
                                                                    ,value_0188
                                                                    ,value_0189
                                                                    ,value_0190
                                                                    ,value_0191
                                                                    ,value_0192
                                                                    ,value_0193
                                                                    ,value_0194
                                                                    ,value_0195
                                                                    ,value_0196
                                                                    ,value_0197
                                                                    ,value_0198
                                                                    ,value_0199
                                                                    ,value_0200
                                                                    ,value_0201
                                                                    ,value_0202
                                                                    ,value_0203
                                                                    ,value_0204
                                                                    ,value_0205
                                                                    ,value_0206
                                                                    ,value_0207
                                                                    ,value_0208
                                                                    ,value_0209
                                                                    ,value_0210
                                                                    ,value_0211
                                                                    ,value_0212
                                                                    ,value_0213
                                                                    ,value_0214
                                                                    ,value_0215
                                                                    ,value_0216
                                                                    ,value_0217
                                                                    ,value_0218
                                                                    ,value_0219
                                                                    ,value_0220
                                                                    ,value_0221
                                                                    ,value_0222
                                                                    ,value_0223
                                                                    ,value_0224
                                                                    ,value_0225
                                                                    ,value_0226
                                                                    ,value_0227
                                                                    ,value_0228
                                                                    ,value_0229
                                                                    ,value_0230
                                                                    ,value_0231
                                                                    ,value_0232
                                                                    ,value_0233
                                                                    ,value_0234
                                                                    ,value_0235
                                                                    ,value_0236
                                                                    ,value_0237
                                                                    ,value_0238
                                                                    ,value_0239
                                                                    ,value_0240
                                                                    ,value_0241
                                                                    ,value_0242
                                                                    ,value_0243
                                                                    ,value_0244
                                                                    ,value_0245
                                                                    ,value_0246
                                                                    ,value_0247
                                                                    ,value_0248
                                                                    ,value_0249
                                                                    ,value_0250
                                                                    ,value_0251
                                                                    ,value_0252
                                                                    ,value_0253
                                                                    ,value_0254
                                                                    ,value_0255
                                                                    ,value_0256
                                                                    ,low_system_id
                                                                FROM   collection_data_1min
                                                                WHERE  date_time >= ? AND date_time <= ?  
                                                                ORDER BY low_system_id ASC, date_time ASC";

        /// <summary>
        /// 休憩時間情報テーブルLINEID指定ＳＥＬＥＣＴ
        /// </summary>
        public const string S_BREAKTIMEINFO_LINEID = @"SELECT	
                                            break_id			
	                                        ,break_start_time
	                                        ,break_end_time
	                                        FROM break_time_info
	                                        WHERE line_id = ?
	                                        ORDER BY break_id ASC";

        /// <summary>
        /// エネルギロス抽出状態情報テーブルの抽出状態カラムからエネルギロス状態１のみをチェック
        /// </summary>
        public const string S_ENERGYLOSSSTATUSDATA_YM_STATE_DATETIME = @"SELECT SUBSTR(date_time, 0, 8) AS ym 
                                                     FROM   energyloss_status_data
                                                     WHERE  date_time >= ? AND date_time <= ? AND state_{0} = 1 
                                                     GROUP BY ym";

        /// <summary>
        /// 設備上げ日報(設備)（複数件）抽出
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME = @"SELECT line_id										
                                                         ,date_time										
                                                         ,evaluation_value_onrate										
                                                         ,evaluation_value_spcon										
                                                         ,line_standby_power										
                                                         ,util_standby_power										
                                                         ,breaktime_line_power_sum										
                                                         ,breaktime_util_power_sum										
                                                         ,breaktime_line_power_001										
                                                         ,breaktime_util_power_001										
                                                         ,breaktime_line_power_002										
                                                         ,breaktime_util_power_002										
                                                         ,breaktime_line_power_003										
                                                         ,breaktime_util_power_003										
                                                         ,wait_minutes										
                                                         ,work_minutes										
                                                         ,work_power										
                                                         ,prdct_num										
                                                         ,wait_power										
                                                         ,min_power										
                                                         ,util_on_power										
                                                         ,util_on_time										
                                                         ,util_work_power										
                                                         ,util_min_power										
                                                     FROM   el_day_data										
                                                     WHERE  date_time IN ({0}) AND line_id = ? 										
                                                             {1} ";

        /// <summary>
        /// 設備上げ日報(設備)者取得（複数件）演算用
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME_CALCULATE = @"SELECT 		
                                                                        COUNT(1) AS count,									
                                                                        MIN(min_power) AS min_power, 
                                                                        MIN(util_min_power) AS util_min_power,
                                                                        SUM(wait_minutes) AS wait_minutes,
                                                                        SUM(work_minutes) AS work_minutes
                                                                    FROM el_day_data		
                                                                    WHERE date_time IN ({0}) AND line_id = ? {1}";

        /// <summary>
        /// 設備上げ日報(設備)者取得（複数件）で複数件取得（合計用）
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME_FORSUM = @"SELECT 	
                                                                        util_on_power,
                                                                        util_on_time,
                                                                        util_work_power,
                                                                        wait_power,
                                                                        work_power
                                                                    FROM el_day_data		
                                                                    WHERE date_time IN ({0}) AND line_id = ? {1}";

        /// <summary>
        /// エネルギーデータ
        /// </summary>
        public const string S_ENERGYDATA_PK = @"SELECT line_id											
                                                , date_time											
                                                , wait_power											
                                                , util_on_power											
                                                , stop_power_thsh											
                                                , utiloff_power_thsh											
                                                FROM energy_data											
                                                WHERE  line_id = ? AND date_time = ? ";

        /// <summary>
        /// エネルギーデータ：設備・ユーティリティ閾値
        /// </summary>
        public const string U_ENERGYDATA_LINEID_DATETIME_FORTHSH = @"UPDATE energy_data 											
                                                SET   stop_power_thsh = ?											
                                                     ,utiloff_power_thsh = ?											
                                                     WHERE  line_id = ? AND date_time = ? ";

        /// <summary>
        /// エネルギーデータ：休憩時間を除く待ち時間の使用電力量・ユーティリティON時の使用電力量
        /// </summary>
        public const string U_ENERGYDATA_LINEID_DATETIME_FORWAITPOWER = @"UPDATE energy_data 									
                                                SET   wait_power = ?									
                                                     ,util_on_power = ?									
                                                     WHERE  line_id = ? AND date_time = ? ";

        /// <summary>
        /// Insert:エネルギーデータ設備・ユーティリティ閾値
        /// </summary>
        public const string I_ENERGYDATA_FORTHSH = @"INSERT INTO  energy_data (										
                                                                              line_id										
                                                                             ,date_time										
                                                                             ,stop_power_thsh										
                                                                             ,utiloff_power_thsh)										
                                                     VALUES(?,?,?,?) ";

        /// <summary>
        /// Insert:エネルギーデータ：休憩時間を除く待ち時間の使用電力量・ユーティリティON時の使用電力量
        /// </summary>
        public const string I_ENERGYDATA_FORWAITPOWER = @"INSERT INTO  energy_data (									
                                                                              line_id									
                                                                             ,date_time									
                                                                             ,wait_power									
                                                                             ,util_on_power)									
                                                     VALUES(?,?,?,?) ";


        /// <summary>
        /// 閾値データの削除
        /// </summary>
        public const string D_LASTTHSHDATA_PK = @"DELETE from last_thsh_data 
                                                    where line_id = ? 
                                                      and ev_type = ?
                                                      and manual_flg = ?";

        /// <summary>
        /// 閾値データの追加
        /// </summary>
        public const string I_LASTTHSHDATA_PK = @"insert into 
	                                                last_thsh_data(line_id,
	                                                ev_type,
	                                                manual_flg,
	                                                original_from_date,
	                                                original_to_date,
	                                                last_thsh)
                                                VALUES(?,?,?,?,?,?)";

        /// <summary>
        /// 着目データレコード数抽出
        /// </summary>
        public const string S_ATTENTIONLINEDATA_COUNT_PK = @"SELECT COUNT(1)
                                                            FROM attention_line_data 											
                                                            WHERE line_id = ?
                                                            AND manual_flg = ? ";

        /// <summary>
        /// 設備立上りのムダ時間情報の取得
        /// </summary>
        public const string S_ELSTARTUPDATA_LINEID_DATETIME = @"SELECT evaluation_value
                                                            FROM el_startup_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time";

        /// <summary>
        /// 設備立下りのムダ時間情報
        /// </summary>
        public const string S_ELSHUTDOWNDATA_LINEID_DATETIME = @"SELECT evaluation_value
                                                            FROM el_shutdown_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time";

        /// <summary>
        /// ユーティリティのムダ時間（立上）情報
        /// </summary>
        public const string S_ELUTILSTARTUPDATA_LINEID_DATETIME = @"SELECT evaluation_value
                                                            FROM el_util_startup_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time";

        /// <summary>
        /// ユーティリティのムダ時間（立下）情報
        /// </summary>
        public const string S_ELUTILSHUTDOWNDATA_LINEID_DATETIME = @"SELECT evaluation_value
                                                            FROM el_util_shutdown_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time";

        /// <summary>
        /// 設備ON中の稼働時間割合い情報の取得
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME_FORONRATE = @"SELECT evaluation_value_onrate
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time";

        /// <summary>
        /// 設備ON中の稼働時間割合い情報の稼働分と停止分のみを取得(ｴﾗｰﾁｪｯｸ用)
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME_FORONRATESUM = @"SELECT wait_minutes,
                                                            work_minutes
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            AND evaluation_value_onrate IS NOT NULL
                                                            ORDER BY date_time";

        /// <summary>
        /// 生産中の原単位情報の取得
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME_FORSPCON = @"SELECT evaluation_value_spcon
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time";

        /// <summary>
        /// 生産中の原単位情報の取得
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME_FORSPCONSUM = @"SELECT prdct_num
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            AND evaluation_value_spcon IS NOT NULL
                                                            ORDER BY date_time";


        /// <summary>
        /// 設備停止時の電力量情報の取得
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME_FORLINESTANDBYPOWER = @"SELECT line_standby_power as power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time";

        /// <summary>
        /// ユーティリティOFF時の電力量情報の取得
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME_FORUTILSTANDBYPOWER = @"SELECT util_standby_power as power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time";

        /// <summary>
        /// 休憩時間の電力量合計値（設備）情報の取得
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME_FORBREAKTIMELINEPOWERSUM = @"SELECT breaktime_line_power_sum as power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time";

        /// <summary>
        /// 休憩時間の電力量合計値（ユーティリティ）情報の取得
        /// </summary>
        public const string S_ELDAYDATA_LINEID_DATETIME_FORBREAKTIMEUTILPOWERSUM = @"SELECT breaktime_util_power_sum as power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?
                                                            ORDER BY date_time";

        /// <summary>
        /// 設備ワーストランキング用情報
        /// </summary>
        public const string S_ENERGYDATA_FORWORSTRANKINGEXTRACT = @"SELECT wait_power,util_on_power
                                                            FROM energy_data
                                                            WHERE line_id = ?
                                                            AND date_time >= ?
                                                            AND date_time <= ?";

        /// <summary>
        /// 着目データ情報作成
        /// </summary>
        public const string I_ATTENTIONLINEDATA_LINEID_MANUALFLG = @"INSERT INTO attention_line_data
                                                        (
                                                                line_id
                                                                ,manual_flg
                                                                ,original_from_date
                                                                ,original_to_date
                                                                ,stddev_startup
                                                                ,stddev_shutdown
                                                                ,stddev_util_startup
                                                                ,stddev_util_shutdown
                                                                ,stddev_onrate
                                                                ,stddev_spcon
                                                                ,kaizen_startup
                                                                ,kaizen_shutdown
                                                                ,kaizen_util_startup
                                                                ,kaizen_util_shutdown
                                                                ,kaizen_onrate
                                                                ,kaizen_spcon
                                                                ,kaizen_line_standby
                                                                ,kaizen_util_standby
                                                                ,roomfor_line_breaktime
                                                                ,roomfor_util_breaktime
                                                                ,variation
                                                                ,roomfor_kaizen_5
                                                                ,roomfor_kaizen_3
                                                        )
                                                        VALUES
                                                        (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 着目データ情報更新
        /// </summary>
        public const string U_ATTENTIONLINEDATA_LINEID_MANUALFLG = @"UPDATE attention_line_data 											
                                                            SET original_from_date = ?,
                                                                original_to_date = ?,
                                                                stddev_startup = ?,
                                                                stddev_shutdown = ?,
                                                                stddev_util_startup = ?,
                                                                stddev_util_shutdown = ?,
                                                                stddev_onrate = ?,
                                                                stddev_spcon = ?,
                                                                kaizen_startup = ?,
                                                                kaizen_shutdown = ?,
                                                                kaizen_util_startup = ?,
                                                                kaizen_util_shutdown = ?,
                                                                kaizen_onrate = ?,
                                                                kaizen_spcon = ?,
                                                                kaizen_line_standby = ?,
                                                                kaizen_util_standby = ?,
                                                                roomfor_line_breaktime = ?,
                                                                roomfor_util_breaktime = ?,
                                                                variation = ?,
                                                                roomfor_kaizen_5 = ?,
                                                                roomfor_kaizen_3 = ?
                                                            WHERE line_id = ?
                                                            AND manual_flg = ? ";

        /// <summary>
        /// エネルギーロス抽出状態情報テーブル 抽出状態項目をステータスNo:3の状態に更新
        /// </summary>
        public const string U_ENERGYLOSSSTATUSDATA_OF_ENERGYLOSSEXTRACTIONSTATUS = @"UPDATE energyloss_status_data 											
                                                                                SET {0} = 3 											
                                                                                 WHERE
                                                                                    date_time = ?
                                                                                    and {1} IN (1,2)";

        /// <summary>
        /// エネルギーロス抽出状態情報テーブルの抽出状態の状態番号取得
        /// </summary>
        public const string S_ENERGYLOSSSTATUSDATA_OF_ENERGYLOSSEXTRACTIONSTATUS = @"SELECT {0}
                                                        FROM energyloss_status_data
                                                        WHERE date_time=?";

        /// <summary>
        /// ツリーコントロール用SQL（設備情報）
        /// </summary>
        public const string S_LINEINFO_FORTREE = @"SELECT 2000 as PARENTID, 2000 + line_id as ID, printf('D%02d',line_id) || ': ' ||line_name as DISPNAME, 2000 as low_system_id FROM   line_info";

        /// <summary>
        /// ツリーコントロール用SQL（設備計測データ情報）
        /// </summary>
        public const string S_LINEPOINTINFO_FORTREE = @"SELECT 2000 + line_id as PARENTID, (2000 + line_id) * 10000 + point_id as ID, printf('D%02d',line_id) || '_' || printf('%04d',point_id) || ': ' || point_name as DISPNAME, 2000 + line_id as low_system_id, point_id, point_name, point_unit, point_type, decimal_point FROM   line_point_info WHERE  line_id IN ({0})";

        /// <summary>
        /// ツリーコントロール用SQL（設備計測データ情報）
        /// </summary>
        public const string S_DOPERATIONPOINTINFO_FORTREE = @"SELECT 3000 as PARENTID, (3000 * 10000) + point_id as ID, 'DOP_' || printf('%04d',point_id) || ': ' || point_name as DISPNAME, 3000 as low_system_id, point_id, point_name, point_unit, point_type, decimal_point FROM   d_operation_point_info ";

        /// <summary>
        /// LINENAMEだけを取得SQL
        /// </summary>
        public const string S_LINEN_INFO = @"SELECT line_name FROM line_info WHERE line_id = ?";

        /// <summary>
        /// POSSIBLE_CAUSE_INFO
        /// </summary>
        public const string S_POSSIBLE_CAUSE_INFO = @"SELECT cause_name
                                                  ,data_type
                                                  ,divid_method
                                              FROM possible_cause_info
                                              WHERE line_id = ?
                                              AND cause_id = ?";

        /// <summary>
        /// POSSIBLE_CAUSE_INFOの削除
        /// </summary>
        public const string D_POSSIBLE_CAUSE_INFO = @"DELETE FROM possible_cause_info
                                              WHERE line_id = ?
                                              AND cause_id = ?";

        /// <summary>
        /// 立上りのムダ時間情報（設備）
        /// </summary>
        public const string U_EL_STARTUP_DATA = @"UPDATE el_startup_data
                                              SET {0} = NULL
                                              WHERE line_id = {1}";

        /// <summary>
        /// 立下りのムダ時間情報（設備）
        /// </summary>
        public const string U_EL_SHUTDOWN_DATA = @"UPDATE el_shutdown_data
                                              SET {0} = NULL
                                              WHERE line_id = {1}";

        /// <summary>
        /// ユーティリティのムダ時間情報（立上）
        /// </summary>
        public const string U_EL_UTIL_START_DATA = @"UPDATE el_util_startup_data
                                              SET {0} = NULL
                                              WHERE line_id = {1}";

        /// <summary>
        /// ユーティリティのムダ時間情報（立下）
        /// </summary>
        public const string U_EL_UTIL_SHUTDOWN_DATA = @"UPDATE el_util_shutdown_data
                                              SET {0} = NULL
                                              WHERE line_id = {1}";

        /// <summary>
        /// 設備上げ日報（原因金額管理）
        /// </summary>
        public const string U_EL_DAY_CAUSE_DATA = @"UPDATE el_day_cause_data
                                              SET {0} = NULL
                                              WHERE line_id = {1}";

        #region 設定ツール用
        #region システム情報管理

        /// <summary>
        /// 設備情報テーブルのCOUNT一致確認
        /// </summary>
        public const string S_LINEINFO_COUNT = @"SELECT COUNT(1) AS count FROM line_info WHERE line_id=?";

        /// <summary>
        /// 設備情報テーブルの全行取得
        /// </summary>
        public const string S_LINEINFO_FORNAME = @"SELECT
	                                        line_id
	                                       ,line_name
                                           FROM line_info
                                           ORDER BY line_id";

        /// <summary>
        /// 設備情報全行取得
        /// </summary>
        public const string S_LINEINFO_DETAIL_PK = @"SELECT	
                                                    line_id			
	                                               ,line_name
	                                               ,ene_lowsystem_id
	                                               ,ene_id
	                                               ,p_lowsystem_id
	                                               ,p_id
	                                               ,util_lowsystem_id
	                                               ,util_id
	                                               ,ene_thsh_value
	                                               ,util_thsh_value
	                                               ,holiday_prdct_num
	                                               ,startup_mask_time
	                                               ,shutdowm_mask_time
	                                               ,shift_time
	                                               ,takt_time			
	                                               ,work_start_time			
	                                               ,work_end_time		
	                                               ,ene_thsh		
	                                               ,util_thsh		
	                                               ,p_setting			
	                                              FROM line_info				
	                                              WHERE line_id = ?";

        /// <summary>
        /// 休憩時間情報テーブルの指定行を全取得SQL
        /// </summary>
        public const string S_BREAKTIME_LINEID = @"SELECT	
                                             break_id
                                            ,break_start_time
                                            ,break_end_time
                                            FROM break_time_info	
                                            WHERE line_id = {0}	
                                            ORDER BY break_id";

        /// <summary>
        /// 休憩時間情報テーブルの指定設備の最大値取得
        /// </summary>
        public const string S_BREAKTIME_MAXID_LINEID = @"SELECT
                                                   MAX(break_id)
                                                   FROM break_time_info
                                                   WHERE line_id = {0}";

        /// <summary>
        ///　設備情報テーブルP作業時間設定未設定設備取得
        /// </summary>
        public const string S_LINEINFO_PSETTING = @"SELECT line_id from line_info  WHERE p_setting = 0";

        /// <summary>
        /// 指定した設備情報テーブルの削除
        /// </summary>
        public const string D_LINEINFO_LINEID = @"DELETE FROM line_info WHERE line_id = ?";

        /// <summary>
        /// 指定した休憩時間情報テーブルの削除
        /// </summary>
        public const string D_BREAKTIMEINFO_LINEID = @"DELETE FROM break_time_info WHERE line_id = ?";

        /// <summary>
        /// 指定した休憩時間情報テーブルの削除
        /// </summary>
        public const string D_BREAKTIMEINFO = @"DELETE FROM break_time_info";

        /// <summary>
        /// 指定した悪化箇所閾値情報の削除
        /// </summary>
        public const string D_DETERIORATIONTHSHINFO_LINEID = @"DELETE FROM deterioration_thsh_info WHERE line_id= ?";

        /// <summary>
        /// 指定した計測データ情報テーブルの削除
        /// </summary>
        public const string D_LINEPOINTINFO_LINEID = @"DELETE FROM line_point_info WHERE line_id = ?";

        /// <summary>
        /// 指定した要因項目設定情報の削除
        /// </summary>
        public const string D_POSSIBLECAUSEINFO_LINEID = @"DELETE FROM possible_cause_info WHERE line_id = ?";

        /// <summary>
        /// 指定した設備上げムダ時間情報の削除
        /// </summary>
        public const string D_STARTUPDATA_LINEID = @"DELETE FROM el_startup_data WHERE line_id =  ?";

        /// <summary>
        /// 指定した設備下げムダ時間情報の削除
        /// </summary>
        public const string D_SHUTUPDATA_LINEID = @"DELETE FROM el_shutdown_data WHERE line_id =  ?";

        /// <summary>
        /// 指定したユーティリティムダ時間（立上げ）情報の削除
        /// </summary>
        public const string D_UTILSTARTUPDATA_LINEID = @"DELETE FROM el_util_startup_data WHERE line_id =  ?";

        /// <summary>
        /// 指定したユーティリティムダ時間（立下げ）情報の削除
        /// </summary>
        public const string D_UTILSHUTUPDATA_LINEID = @"DELETE FROM el_util_shutdown_data WHERE line_id =  ?";

        /// <summary>
        /// 指定した設備上げ日報（設備）テーブルの削除
        /// </summary>
        public const string D_ELDAYDATA_LINEID = @"DELETE FROM el_day_data WHERE line_id  =  ?";

        /// <summary>
        /// 指定した設備上げ日報（原因金額管理）テーブルの削除
        /// </summary>
        public const string D_ELDAYCAUSEDATA_LINEID = @"DELETE FROM el_day_cause_data WHERE line_id=  ?";

        /// <summary>
        /// 指定した【エネルギーロス】全体ｻﾏﾘ板テーブルの削除
        /// </summary>
        public const string D_ENERGYLOSSDATA_LINEID = @"DELETE FROM energyloss_data WHERE line_id =  ?";

        /// <summary>
        /// 指定したエネルギーロス情報の削除
        /// </summary>
        public const string D_ENERGYLOSSDATADAY_LINEID = @"DELETE FROM energyloss_data_day WHERE line_id =  ?";

        /// <summary>
        /// 指定したエネルギーロス情報（月）テーブルの削除
        /// </summary>
        public const string D_ENERGYLOSSDATAMONTH_LINEID = @"DELETE FROM energyloss_data_month WHERE line_id=  ?";

        /// <summary>
        /// 指定したエネルギーロス情報（年）テーブルの削除
        /// </summary>
        public const string D_ENERGYLOSSDATAYEAR_LINEID = @"DELETE FROM energyloss_data_yearly WHERE line_id=  ?";

        /// <summary>
        /// 指定した着目設備情報テーブルの削除
        /// </summary>
        public const string D_ATTENTIONLINEDATA_LINEID = @"DELETE FROM attention_line_data WHERE line_id =  ?";

        /// <summary>
        /// 指定した診断結果一時情報テーブルの削除
        /// </summary>
        public const string D_DIAGNOSISRESULTDATA_LINEID = @"DELETE FROM diagnosis_result_data WHERE line_id =  ?";

        /// <summary>
        /// 指定した要因詳細分類（詳細ｹﾞｰｼﾞ情報）テーブルの削除
        /// </summary>
        public const string D_USERFBPADATA_LINEID = @"DELETE FROM user_fbpA_data WHERE line_id =  ?";

        /// <summary>
        /// 指定した要因詳細分類（詳細ﾃﾞｰﾀ部分情報）テーブルの削除
        /// </summary>
        public const string D_USERFBPBDATA_LINEID = @"DELETE FROM user_fbpB_data WHERE line_id =  ?";

        /// <summary>
        /// 指定したエネルギーデータの削除
        /// </summary>
        public const string D_ENERGYDATA_LINEID = @"DELETE FROM energy_data WHERE line_id =  ?";

        /// <summary>
        /// 閾値データを削除
        /// </summary>
        public const string D_LAST_THSH_DATA_LINEID = @"DELETE FROM last_thsh_data WHERE line_id = ?";

        /// <summary>
        /// 【ライン遠隔監視】最新状態情報の更新
        /// </summary>
        public const string U_LINEDATALASTAST = @"UPDATE line_data_latest SET {0} = NULL, {1} = NULL, {2} = NULL";

        /// <summary>
        /// データ採取状態情報テーブル更新
        /// </summary>
        public const string U_LOWSYSTEMSTATUSDATA = @"UPDATE lowsystem_status_data SET {0} = '0'";

        /// <summary>
        /// 設備情報テーブル
        /// </summary>
        public const string U_LINEINFO_WORKTIME = @"UPDATE line_info SET work_start_time = ?, work_end_time = ? WHERE p_setting = 0";

        /// <summary>
        /// 休憩時間
        /// </summary>
        public const string I_BREAKTIMEINFO = @"INSERT INTO break_time_info (line_id, break_id, break_start_time, break_end_time) values(?,?,?,?)";

        /// <summary>
        /// 更新SQL
        /// </summary>
        public const string U_LINEINFO_PK = @"UPDATE line_info SET
                                              line_name = ?,
                                              ene_lowsystem_id =  ?,
                                              ene_id =  ?,
                                              p_setting =  ?,
                                              p_lowsystem_id =  ?,
                                              p_id =  ?,
                                              work_start_time =  ?,
                                              work_end_time = ?,
                                              util_lowsystem_id =  ?,
                                              util_id =  ?,
                                              takt_time =  ?,
                                              startup_mask_time = ?,
                                              shutdowm_mask_time =  ?,
                                              shift_time =  ? * (-1),
                                              ene_thsh =  ?,
                                              ene_thsh_value = ?,
                                              util_thsh =  ?,
                                              util_thsh_value =  ?,
                                              holiday_prdct_num = ? 
                                              WHERE line_id = ?";

        public const string I_LINEINFO = @"INSERT INTO line_info (
                                            line_id,
                                            line_name,
                                            ene_lowsystem_id,
                                            ene_id,
                                            p_lowsystem_id,
                                            p_id,
                                            util_lowsystem_id,
                                            util_id,
                                            ene_thsh,
                                            ene_thsh_value,
                                            util_thsh,
                                            util_thsh_value,
                                            p_setting,
                                            holiday_prdct_num,
                                            startup_mask_time,
                                            shutdowm_mask_time,
                                            shift_time,
                                            takt_time,
                                            work_start_time,
                                            work_end_time)
                                            VALUES (
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ?,
                                            ? * (-1),
                                            ?,
                                            ?,
                                            ?
                                            )";

        public const string I_LINEPOINTINFO = @"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)";

        public const string I_DETERIORATIONTHSHINFO = @"INSERT INTO deterioration_thsh_info (
                                                        line_id,
                                                        ev_id,
                                                        deterioration_id,
                                                        thsh
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)";

        public const string I_DETERIORATIONTHSHINFO_PK = @"INSERT INTO deterioration_thsh_info (
                                                        line_id,
                                                        ev_id,
                                                        deterioration_id,
                                                        thsh
                                                        ) VALUES (
                                                        {0},
                                                        {1},
                                                        {2},
                                                        '{3}')";

        public const string S_DETERIORATIONTHSHINFO_COUNT_LINEID_EVID = @"SELECT COUNT(*)
                                                           FROM   deterioration_thsh_info
                                                           WHERE  line_id = ?
                                                           AND    ev_id = ?";

        public const string D_DETERIORATIONTHSHINFO_LINEID_EVID = @"DELETE 
                                                           FROM   deterioration_thsh_info
                                                           WHERE  line_id = ?
                                                           AND    ev_id = ?";
        #endregion
        #region 計測データ情報管理

        /// <summary>
        /// [計測データ情報テーブル] 計測データ情報の取得
        /// </summary>
        public const string S_OPERATIONPOINTINFO_PK_COUNT = @"SELECT 1
                                                            FROM d_operation_point_info
                                                            WHERE point_id = ?";

        /// <summary>
        /// [システム情報テーブル] システム情報参照
        /// </summary>
        public const string S_POINTINFO_LOWSYSTEMID_POINTID = @"SELECT *		
                                                                FROM point_info		
                                                                WHERE low_system_id = ?		
                                                                AND point_id = ?";

        /// <summary>
        /// 設備エネルギーの抽出状態の初期化
        /// </summary>
        public const string U_ENERGYLOSSSTATUSDATA = @"update energyloss_status_data set state_0{0} = '0'";

        /// <summary>
        /// [1分計測データ情報] データ期間以外の件数
        /// </summary>
        public const string S_COLLECTIONDATA1MIN_COUNT_DATETIME = @"SELECT COUNT(*) 
                                                             FROM collection_data_1min
                                                              WHERE date_time < ? OR date_time > ?";

        /// <summary>
        /// [1分計測データ情報] データ期間以外を削除
        /// </summary>
        public const string D_COLLECTIONDATA1MIN_DATETIME = @"DELETE FROM collection_data_1min
                                                                WHERE date_time < ? OR date_time > ?";

        /// <summary>
        //[エネルギロス抽出状態情報] データ期間以外の件数
        /// </summary>
        public const string S_ENERGYLOSSSTATUSDATA_DATETIME = @"SELECT COUNT(*) 
                                                                FROM energyloss_status_data
                                                                WHERE date_time < ? OR date_time >= ?";

        /// <summary>
        //[エネルギロス抽出状態情報] データ期間以外を削除
        /// </summary>
        public const string D_ENERGYLOSSSTATUSDATA_DATETIME = @"DELETE FROM energyloss_status_data
                                                                WHERE date_time < ? OR date_time >= ?";

        /// <summary>
        //[計測データ収集状態情報] データ期間以外の件数
        /// </summary>
        public const string S_LOWSYSTEMSTATUSDATA_DATETIME = @"SELECT COUNT(*) 
                                                               FROM lowsystem_status_data
                                                               WHERE date_time < ? OR date_time >= ?";

        /// <summary>
        //[計測データ収集状態情報] データ期間以外を削除
        /// </summary>
        public const string D_LOWSYSTEMSTATUSDATA_DATETIME = @"DELETE FROM lowsystem_status_data
                                                                WHERE date_time < ? OR date_time >= ?";

        /// <summary>
        //[設備上げ日報（設備）] 件数取得
        /// </summary>
        public const string S_ELDAYDATA_DATETIME = @"SELECT   COUNT(*)
                                                      FROM     el_day_data
                                                      WHERE    date_time < ?";

        /// <summary>
        //[設備上げ日報（設備）] 削除
        /// </summary>
        public const string D_ELDAYDATA_DATETIME = @"DELETE FROM el_day_data
                                                    WHERE date_time < ?";

        /// <summary>
        //[設備上げ日報（原因金額管理）] 件数取得
        /// </summary>
        public const string S_ELDAYCAUSEDATA_DATETIME = @"SELECT   COUNT(*)
                                                        FROM     el_day_cause_data
                                                        WHERE    date_time < ?";

        /// <summary>
        //[設備上げ日報（原因金額管理）] 削除
        /// </summary>
        public const string D_ELDAYCAUSEDATA_DATETIME = @"DELETE FROM el_day_cause_data
                                                        WHERE date_time < ?";

        /// <summary>
        //[設備上げ日報（原因金額管理共通）] 件数取得
        /// </summary>
        public const string S_ELDAYCAUSEDATACMN_DATETIME = @"SELECT   COUNT(*)
                                                            FROM     el_day_cause_data_cmn
                                                            WHERE    date_time < ?";

        /// <summary>
        //[設備上げ日報（原因金額管理共通）] 削除
        /// </summary>
        public const string D_ELDAYCAUSEDATACMN_DATETIME = @"DELETE FROM el_day_cause_data_cmn
                                                            WHERE date_time < ?";

        /// <summary>
        //[立上りのムダ時間情報（設備）] 件数取得
        /// </summary>
        public const string S_ELSTARTUPDATA_DATETIME = @"SELECT   COUNT(*)
                                                            FROM     el_startup_data
                                                            WHERE    date_time < ?";

        /// <summary>
        //[立上りのムダ時間情報（設備）] 削除
        /// </summary>
        public const string D_ELSTARTUPDATA_DATETIME = @"DELETE FROM el_startup_data
                                                            WHERE date_time < ?";

        /// <summary>
        //[立下りのムダ時間情報（設備）] 件数取得
        /// </summary>
        public const string S_ELSHUTDOWNDATA_DATETIME = @"SELECT   COUNT(*)
                                                            FROM     el_shutdown_data
                                                            WHERE    date_time < ?";

        /// <summary>
        //[立下りのムダ時間情報（設備）] 削除
        /// </summary>
        public const string D_ELSHUTDOWNDATA_DATETIME = @"DELETE FROM el_shutdown_data
                                                            WHERE date_time < ?";

        /// <summary>
        //[ユーティリティのムダ時間情報（立上）] 件数取得
        /// </summary>
        public const string S_ELUTILSTARTUPDATA_DATETIME = @"SELECT   COUNT(*)
                                                            FROM     el_util_startup_data
                                                            WHERE    date_time < ?";

        /// <summary>
        //[ユーティリティのムダ時間情報（立上）] 削除
        /// </summary>
        public const string D_ELUTILSTARTUPDATA_DATETIME = @"DELETE FROM el_util_startup_data
                                                            WHERE date_time < ?";

        /// <summary>
        //[ユーティリティのムダ時間情報（立下）] 件数取得
        /// </summary>
        public const string S_ELUTILSHUTDOWNDATA_DATETIME = @"SELECT   COUNT(*)
                                                            FROM     el_util_shutdown_data
                                                            WHERE    date_time < ?";

        /// <summary>
        //[ユーティリティのムダ時間情報（立下）] 削除
        /// </summary>
        public const string D_ELUTILSHUTDOWNDATA_DATETIME = @"DELETE FROM el_util_shutdown_data
                                                            WHERE date_time < ?";

        /// <summary>
        //[【エネルギーロス】全体ｻﾏﾘ板テーブル] 件数取得
        /// </summary>
        public const string S_ENERGYLOSSDATA_DATETIME = @"SELECT   COUNT(*)
                                                            FROM     energyloss_data
                                                            WHERE    date_time < ?";

        /// <summary>
        //[【エネルギーロス】全体ｻﾏﾘ板テーブル] 削除
        /// </summary>
        public const string D_ENERGYLOSSDATA_DATETIME = @"DELETE FROM energyloss_data
                                                            WHERE date_time < ?";

        /// <summary>
        //[エネルギーロス情報] 件数取得
        /// </summary>
        public const string S_ENERGYLOSSDATADAY_DATETIME = @"SELECT   COUNT(*)
                                                            FROM     energyloss_data_day
                                                            WHERE    date_time < ?";

        /// <summary>
        //[エネルギーロス情報] 削除
        /// </summary>
        public const string D_ENERGYLOSSDATADAY_DATETIME = @"DELETE FROM energyloss_data_day
                                                            WHERE date_time < ?";

        /// <summary>
        //[【エネルギーロス】情報（月）] 件数取得
        /// </summary>
        public const string S_ENERGYLOSSDATAMONTH_DATETIME = @"SELECT   COUNT(*)
                                                            FROM     energyloss_data_month
                                                            WHERE    date_time < ?";

        /// <summary>
        //[【エネルギーロス】情報（月）] 削除
        /// </summary>
        public const string D_ENERGYLOSSDATAMONTH_DATETIME = @"DELETE FROM energyloss_data_month
                                                            WHERE date_time < ?";

        /// <summary>
        //[【エネルギーロス】情報（年単位）] 件数取得
        /// </summary>
        public const string S_ENERGYLOSSDATAYEARLY_DATETIME = @"SELECT   COUNT(*)
                                                            FROM     energyloss_data_yearly
                                                            WHERE    date_time < ?";

        /// <summary>
        //[【エネルギーロス】情報（年単位）] 削除
        /// </summary>
        public const string D_ENERGYLOSSDATAYEARLY_DATETIME = @"DELETE FROM energyloss_data_yearly
                                                            WHERE date_time < ?";

        /// <summary>
        /// 「立上りのムダ時間情報（設備）」件数取得
        /// </summary>
        public const string S_ELSTARTUPDATA_COUNT = @"SELECT   COUNT(*)
                                                      FROM     el_startup_data
                                                      WHERE line_id = ?";

        /// <summary>
        /// 「立上りのムダ時間情報（設備）」
        /// </summary>
        public const string S_ELSTARTUPDATA_DATA = @"SELECT   date_time
                                                     FROM     el_startup_data
                                                     WHERE line_id = ?
                                                     order by date_time asc";

        /// <summary>
        /// 「立上りのムダ時間情報（設備）」
        /// </summary>
        public const string D_ELSTARTUPDATA_DATA = @"DELETE FROM el_startup_data
                                                    WHERE line_id = ? AND date_time <= ?";

        /// <summary>
        //「エネルギーロス情報」
        /// </summary>
        public const string D_ENERGYLOSS_DATA = @"DELETE FROM energyloss_data
                                                  WHERE line_id = ? AND date_time <= ?";

        /// <summary>
        /// 「立下りのムダ時間情報（設備）」件数取得
        /// </summary>
        public const string S_ELSHUTDOWNDATA_COUNT = @"SELECT   COUNT(*)
                                                     FROM     el_shutdown_data
                                                     WHERE line_id = ?";

        /// <summary>
        /// 「立下りのムダ時間情報（設備）」
        /// </summary>
        public const string S_ELSHUTDOWNDATA_DATA = @"SELECT   date_time
                                                      FROM     el_shutdown_data
                                                      WHERE line_id = ?
                                                      order by date_time asc";

        /// <summary>
        /// 「立下りのムダ時間情報（設備）」
        /// </summary>
        public const string D_ELSHUTDOWNDATA_DATA = @"DELETE FROM el_shutdown_data
                                                      WHERE line_id = ? AND date_time <= ?";

        /// <summary>
        /// 「ユーティリティのムダ時間情報（立上）」件数取得
        /// </summary>
        public const string S_ELUTILSTARTUPDATA_COUNT = @"SELECT   COUNT(*)
                                                          FROM     el_util_startup_data
                                                          WHERE line_id = ?";

        /// <summary>
        /// 「ユーティリティのムダ時間情報（立上）」
        /// </summary>
        public const string S_ELUTILSTARTUPDATA_DATA = @"SELECT   date_time
                                                         FROM     el_util_startup_data
                                                         WHERE line_id = ?
                                                         order by date_time asc";

        /// <summary>
        /// 「ユーティリティのムダ時間情報（立上）」
        /// </summary>
        public const string D_ELUTILSTARTUPDATA_DATA = @"DELETE FROM el_util_startup_data
                                                         WHERE line_id = ? AND date_time <= ?";

        /// <summary>
        /// 「ユーティリティのムダ時間情報（立下）」件数取得
        /// </summary>
        public const string S_ELUTILSHUTDOWNDATA_COUNT = @"SELECT   COUNT(*)
                                                           FROM     el_util_shutdown_data
                                                           WHERE line_id = ?";

        /// <summary>
        /// 「ユーティリティのムダ時間情報（立下）」
        /// </summary>
        public const string S_ELUTILSHUTDOWNDATA_DATA = @"SELECT   date_time
                                                          FROM     el_util_shutdown_data
                                                          WHERE line_id = ?
                                                          order by date_time asc";

        /// <summary>
        /// 「ユーティリティのムダ時間情報（立下）」
        /// </summary>
        public const string D_ELUTILSHUTDOWNDATA_DATA = @"DELETE FROM el_util_shutdown_data
                                                          WHERE line_id = ? AND date_time <= ?";

        /// <summary>
        /// 計測データ一覧
        /// </summary>
        public const string S_DOPERATIONPOINTINFO_OF_MEASUREMENT = @"SELECT point_id,
                                                            point_name,
                                                            point_unit,
                                                            point_type
                                                    FROM d_operation_point_info		
                                                    order by point_id asc";

        /// <summary>
        /// 計測データ情報の削除
        /// </summary>
        public const string D_DOPERATIONPOINTINFO_PK = @"DELETE
                                                                FROM d_operation_point_info
                                                                WHERE point_id = ?";

        /// <summary>
        /// 【計測データ情報管理】 計測データ情報の取得
        /// </summary>
        public const string S_DOPERATIONPOINTINFO_OF_MEASUREMENT_POINTID = @"SELECT point_id
                                                            ,point_name
                                                            ,point_unit
                                                            ,point_type
                                                            ,operation
                                                            ,decimal_point
                                                    FROM     d_operation_point_info
                                                   ORDER BY  point_id";

        /// <summary>
        /// 【計測データ情報管理】 計測データ情報の登録
        /// </summary>
        public const string I_DOPERATIONPOINTINFO = @"INSERT INTO d_operation_point_info  
                                                            (point_id, point_name, point_unit, point_type, operation, decimal_point)
                                                            VALUES  (?, ?, ?,?,?,?)";

        /// <summary>
        /// 【計測データ情報管理】 計測データ情報参照
        /// </summary>
        public const string S_DOPERATIONPOINTINFO_OF_MEASUREMENT_CHANGE = @"SELECT point_id
                                                        , point_name
                                                        , point_unit
                                                        , point_type
                                                        , operation
                                                        , decimal_point
                                                        FROM d_operation_point_info		
                                                        WHERE point_id = ?";

        /// <summary>
        /// 計測データ情報の更新
        /// </summary>
        public const string U_DOPERATIONPOINTINFO_OF_MEASUREMENT_CHANGE = @"UPDATE d_operation_point_info
                                                        SET point_name = ?
                                                             , point_unit = ?
                                                             , point_type = ?
                                                             , operation = ?
                                                             , decimal_point = ?
                                                        WHERE point_id= ?";
        #endregion

        /// <summary>
        /// パネル情報検索
        /// </summary>
        public const string S_PANELDATA_OF_PANEL = @"SELECT id
                                                    ,title
                                                    ,update_datetime
                                                    ,type			
                                            FROM panel_data		
                                            order by id asc limit 50";

        /// <summary>
        /// パネル情報使用
        /// </summary>
        public const string U_PANELDATA_ID_UPDATEDATETIME = @"update panel_data
                                                    set title =  ?,
                                                    update_datetime =  ?		
                                                where id = ?";

        /// <summary>
        /// パネル情報削除
        /// </summary>
        public const string D_PANELDATA = @"DELETE FROM panel_data
                                            WHERE id = ?";

        /// <summary>
        /// パネル情報削除（パネル情報の主キーで削除）
        /// </summary>
        public const string D_PANELDATA_PK = @"delete FROM panel_data		
                                                    where id = ?";

        /// <summary>
        /// パネル情報（ワーストランキング表）削除（パネル情報の主キーで削除）
        /// </summary>
        public const string D_PANELDATAWORSTRANKING_PK = @"delete from panel_data_worst_ranking		
                                                    where id = ?";

        /// <summary>
        /// パネル情報（要因ランキング表）削除（パネル情報の主キーで削除）
        /// </summary>
        public const string D_PANELDATARANKING_PK = @"delete FROM panel_data_ranking	
                                                    where id = ?";

        /// <summary>
        /// パネル情報（箱ひげ図）削除（パネル情報の主キーで削除）
        /// </summary>
        public const string D_PANELDATABOXPLOT_PK = @"delete FROM panel_data_boxplot		
                                                    where id = ?";

        /// <summary>
        /// 【センターダッシュボード】ダッシュボード帳票パネルで使用
        /// 設備情報を取得します
        /// </summary>
        public const string S_LINEINFO_PK = @"SELECT 
                                                 line_name,
                                                 takt_time, -- タクト
                                                 startup_mask_time,
                                                 shutdowm_mask_time,
                                                 shift_time,
                                                 ene_thsh,
                                                 ene_thsh_value,
                                                 util_thsh,
                                                 util_thsh_value,
                                                 ene_lowsystem_id,
                                                 ene_id,
                                                 util_lowsystem_id,
                                                 util_id,
                                                 p_lowsystem_id,
                                                 p_id
                                                from line_info
                                                where line_id = ?";

        /// <summary>
        /// 【ダッシュボード帳票パネル】計測データ情報で使用
        /// </summary>
        public const string S_POINTINFO_OF_LINEINFOUNIT_UTIL = @"SELECT point_unit 
                                                      from point_info
                                                    where low_system_id = ?
                                                      and point_id = ?";

        /// <summary>
        /// 【ダッシュボード帳票パネル】計測データ情報で使用
        /// </summary>
        public const string S_POINTINFO_OF_LINEINFOUNIT_ENE = @"SELECT point_unit 
                                                      from point_info
                                                    where low_system_id = ?
                                                      and point_id = ?";

        /// <summary>
        /// 【ダッシュボード帳票パネル】計測データ情報で使用
        /// </summary>
        public const string S_POINTINFO_OF_LINEINFOUNIT_P = @"SELECT point_unit 
                                                      from point_info
                                                    where low_system_id = ?
                                                      and point_id = ?";

        /// <summary>
        /// 【ダッシュボード帳票パネル】設備情報から対象設備のカラムを更新するSQL
        /// </summary>
        public const string U_LINEINFO_OF_DAILYGRAPH = @"update line_info
							 set takt_time = ?,
							     startup_mask_time = ?,
							     shutdowm_mask_time = ?,
							     shift_time = ?,
                                 ene_thsh = ?,
                                 ene_thsh_value = ?,
							     util_thsh = ?,
							     util_thsh_value = ?
							where line_id = ?";

        /// <summary>
        /// 【ダッシュボード帳票パネル】最新状態情報関連
        /// </summary>
        public const string S_LINEDATALATEST_OF_LINEINFOUNIT = @"SELECT 
                                                            date_time,{0}, 
                                                            {1},{2} 
                                                            from line_data_latest
                                                    where   date_time >= ? and date_time <= ?";

        /// <summary>
        /// 要因詳細分類（詳細ゲージ）の参照をするSQL
        /// </summary>
        public const string S_USERFABPADATA_LINEID = @"SELECT *	
                                                  FROM user_fbpA_data		
                                                  WHERE line_id = ?";

        /// <summary>
        /// 要因詳細分類（詳細ゲージ）の参照をするSQL
        /// </summary>
        public const string S_USERFABPBDATA_LINEID = @"SELECT *	
                                                  FROM user_fbpB_data		
                                                  WHERE line_id = ?";

        /// <summary>
        /// 要因詳細分類（詳細ゲージ）の参照をするSQL
        /// </summary>
        public const string S_USERFABPADATA_COUNT = @"SELECT COUNT(1) AS count FROM user_fbpA_data";

        /// <summary>
        /// 要因詳細分類（詳細ゲージ）の参照をするSQL
        /// </summary>
        public const string S_USERFABPBDATA_COUNT = @"SELECT COUNT(1) AS count FROM user_fbpB_data";

        /// <summary>
        /// 要因詳細分類（詳細ゲージ）の更新をするSQL
        /// </summary>
        public const string U_USERFABPADATA = @"UPDATE user_fbpA_data
                                                  SET point = 1";

        /// <summary>
        /// 要因詳細分類（詳細ゲージ）の更新をするSQL
        /// </summary>
        public const string U_USERFABPBDATA = @"UPDATE user_fbpB_data
                                                  SET point = 1";

        /// <summary>
        /// 要因詳細分類（詳細ゲージ）の更新をするSQL(指定行用)
        /// </summary>
        public const string U_USERFABPADATA_LINEID_EVTYPE = @"UPDATE user_fbpA_data
                                                  SET point = 1
                                                  WHERE line_id = ? AND ev_type = ?";

        /// <summary>
        /// 要因詳細分類（詳細ゲージ）の更新をするSQL(指定行用)
        /// </summary>
        public const string U_USERFABPBDATA_LINEID_EVTYPE = @"UPDATE user_fbpB_data
                                                  SET point = 1
                                                  WHERE line_id = ? AND ev_type = ?";

        /// <summary>
        /// 要因項目設定情報の参照をするSQL
        /// </summary>
        public const string S_POSSIBLECAUSEINFO_LINEID_CAUSEID = @"SELECT 
	                                                    cause_name
	                                                    ,lowsystem_id
	                                                    ,point_id
	                                                    ,excluded_data1
	                                                    ,excluded_data2
	                                                    ,excluded_data3
	                                                    ,data_type
	                                                    ,divid_method
	                                                    ,divid_num
	                                                    ,max
	                                                    ,min
                                                    FROM possible_cause_info
                                                    WHERE line_id=?
                                                    AND cause_id=?";

        /// <summary>
        /// Insert要因項目設定
        /// </summary>
        public const string I_POSSIBLECAUSEINFO = @"INSERT INTO possible_cause_info
                                                        (
                                                        line_id
                                                        ,cause_id
                                                        ,cause_name
                                                        ,lowsystem_id
                                                        ,point_id
                                                        ,excluded_data1
                                                        ,excluded_data2
                                                        ,excluded_data3
                                                        ,data_type
                                                        ,divid_method
                                                        )
                                                        VALUES(?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 要因項目設定の更新をするSQL
        /// </summary>
        public const string U_POSSIBLECAUSEINFO = @"UPDATE possible_cause_info
                                                        SET cause_name=?
                                                        ,lowsystem_id=?
                                                        ,point_id=?
                                                        ,excluded_data1=?
                                                        ,excluded_data2=?
                                                        ,excluded_data3=?
                                                        ,data_type=?
                                                        ,divid_method=?
                                                        WHERE line_id=?
                                                        AND cause_id=?";

        /// <summary>
        /// 要因詳細分類（詳細ﾃﾞｰﾀ部分情報）定義ﾓｼﾞｭｰﾙにて点数を1に更新
        /// </summary>
        public const string U_USERFABPBDATA_LINEID_CAUSEID = @"UPDATE user_fbpB_data
                                                        SET point=1
                                                        WHERE line_id=?
                                                        AND cause_id=?";

        /// <summary>
        /// データ検索条件画面
        /// </summary>
        public const string S_DATACOLLECTIONSTATUS_LOWSYSTEMSTATUSLIST = @"SELECT strftime('%Y/%m/%d', date_time) as date_time,
                                                                                  {0}
                                                                            FROM lowsystem_status_data 
                                                                            ORDER BY datetime(date_time) asc";

        /// <summary>
        /// 改善前後効果画面
        /// </summary>
        public const string S_DATACOLLECTIONSTATUS_SYSTEMINFOLIST = @"SELECT low_system_id,low_system_name
                                                                      from system_info
                                                                      order by low_system_id asc";

        #region 改善前後効果画面
        /// <summary>
        ///【設備上げ日報（設備）】情報を取得する。
        /// </summary>
        public const string S_CHECKEFFECT_ELDAYDATALIST_PK = @"SELECT date_time
	                                                                ,power
	                                                                ,util_power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time BETWEEN ? AND ?
                                                            ORDER BY date_time";

        /// <summary>
        ///設備計測データ情報
        /// </summary>
        public const string S_CHECKEFFECT_LINEPOINTINFO_PK = @"SELECT point_id
		                                                        ,point_unit 
                                                        FROM line_point_info
                                                        WHERE line_id = {0}
                                                        AND point_id in({1})";

        /// <summary>
        /// 【エネルギーロス情報（日）】情報を取得する
        /// </summary>
        public const string S_CHECKEFFECT_ENERGYLOSSDATADAY_PK = @"SELECT *
                                                        FROM energyloss_data_day  
                                                        WHERE line_id=?
                                                        AND date_time BETWEEN ? AND ?
                                                        ORDER BY date_time";
        /// <summary>
        /// パネルデータ情報レコード数取得
        /// </summary>
        public const string S_CHECKEFFECT_PANELDATA_COUNT_PK = @"SELECT 1
                                                        FROM panel_data  
                                                        WHERE id= ?";
        /// <summary>
        /// パネル登録
        /// </summary>
        public const string I_CHECKEFFECT_PANELDATA = @"INSERT INTO panel_data
                                                                (id  
	                                                            ,type  
	                                                            ,update_datetime 
	                                                            ,title  
	                                                            ,line_id  
	                                                            ,original_from_date  
	                                                            ,original_to_date 
	                                                            ,kaizen_from_date2
	                                                            ,kaizen_to_date2 
	                                                            ,legend_position 
	                                                            ,legend_visible
	                                                            ,kaizen_factor_evtype)
                                                                VALUES
                                                                (?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// パネル更新
        /// </summary>
        public const string U_CHECKEFFECT_PANELDATA = @"UPDATE panel_data
                                                                SET type=?
	                                                            ,update_datetime=? 
	                                                            ,title=?
	                                                            ,line_id=?
	                                                            ,original_from_date=?
	                                                            ,original_to_date=?
	                                                            ,kaizen_from_date2=?
	                                                            ,kaizen_to_date2=?
	                                                            ,legend_position=?
	                                                            ,legend_visible=?";
        #endregion
        #region 【設備上げ日報（設備）】 件数取得

        /// <summary>
        /// 【設備上げ日報（設備）】 件数取得
        /// </summary>
        public const string S_ELDAYDATA_COUNT_PK = @"SELECT COUNT(1)
                                                    FROM el_day_data
                                                    WHERE line_id=?
                                                    AND date_time=?";

        /// <summary>
        /// 【設備上げ日報（設備）】 更新
        /// </summary>
        public const string U_ELDAYDATA = @"UPDATE el_day_data
                                            SET evaluation_value_onrate=?
                                                ,evaluation_value_spcon=?
                                                ,line_standby_power=?
                                                ,util_standby_power=?
                                                ,breaktime_line_power_sum=?
                                                ,breaktime_util_power_sum=?
                                                ,breaktime_line_power_001=?
                                                ,breaktime_util_power_001=?
                                                ,breaktime_line_power_002=?
                                                ,breaktime_util_power_002=?
                                                ,breaktime_line_power_003=?
                                                ,breaktime_util_power_003=?
                                                ,wait_minutes=?
                                                ,work_minutes=?
                                                ,work_power=?
                                                ,prdct_num=?
                                                ,wait_power=?
                                                ,min_power=?
                                                ,power=?
                                                ,util_on_power=?
                                                ,util_on_time=?
                                                ,util_work_power=?
                                                ,util_min_power=?
                                                ,util_power=?
                                                ,specific_power=?
                                            WHERE line_id=?
                                            AND date_time=?";

        /// <summary>
        /// 【設備上げ日報（設備）】 登録
        /// </summary>
        public const string I_ELDAYDATA = @"INSERT INTO el_day_data
                                            (
                                                line_id 
                                                ,date_time
                                                ,evaluation_value_onrate
                                                ,evaluation_value_spcon
                                                ,line_standby_power
                                                ,util_standby_power
                                                ,breaktime_line_power_sum
                                                ,breaktime_util_power_sum
                                                ,breaktime_line_power_001
                                                ,breaktime_util_power_001
                                                ,breaktime_line_power_002
                                                ,breaktime_util_power_002
                                                ,breaktime_line_power_003
                                                ,breaktime_util_power_003
                                                ,wait_minutes
                                                ,work_minutes
                                                ,work_power
                                                ,prdct_num
                                                ,wait_power
                                                ,min_power
                                                ,power
                                                ,util_on_power
                                                ,util_on_time
                                                ,util_work_power
                                                ,util_min_power
                                                ,util_power
                                                ,specific_power
                                            )
                                            VALUES
                                            (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 【エネルギロス抽出状態情報テーブルより取得】
        /// </summary>
        public const string S_ENERGYLOSSSTATUSDATA_PK = @"SELECT {0}
                                                        FROM energyloss_status_data
                                                        WHERE date_time=?";

        /// <summary>
        /// 【要因項目設定情報】
        /// </summary>
        public const string S_POSSIBLECAUSEINFO_LINEID_PK = @"SELECT *
                                                            FROM possible_cause_info
                                                            WHERE line_id=?";

        /// <summary>
        /// 設備、ユーティリティ周期保存テーブルより取得　
        /// </summary>
        public const string S_COLLECTIONDATA1MIN_PK = @"SELECT {0}
                                                        FROM collection_data_1min
                                                        WHERE low_system_id=?
                                                        AND date_time BETWEEN ? AND ?";

        /// <summary>
        /// 【立上りのムダ時間情報（設備）】レコード取得件数
        /// </summary>
        public const string S_ELSTARTUPDATA_COUNT_PK = @"SELECT COUNT(1) FROM el_startup_data
                                                        WHERE line_id=?
                                                        AND date_time=?";

        /// <summary>
        /// 【立上りのムダ時間情報（設備）】 登録
        /// </summary>
        public const string I_ELSTARTUPDATA = @"INSERT INTO el_startup_data
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,evaluation_value
	                                                    ,strtup_hour
	                                                    ,prdct_strt_hour
	                                                    ,prdct_end_hour
	                                                    ,value_usr_001
	                                                    ,value_usr_002
	                                                    ,value_usr_003
	                                                    ,value_usr_004
	                                                    ,value_usr_005
	                                                    ,value_usr_006
	                                                    ,value_usr_007
	                                                    ,value_usr_008
	                                                    ,value_usr_009
	                                                    ,value_usr_010
	                                                    ,value_usr_011
	                                                    ,value_usr_012
	                                                    ,value_usr_013
	                                                    ,value_usr_014
	                                                    ,value_usr_015
	                                                    ,value_usr_016
	                                                    ,value_usr_017
	                                                    ,value_usr_018
	                                                    ,value_usr_019
	                                                    ,value_usr_020
                                                        ,strtup_date_time
                                                    )
                                                    VALUES
                                                    (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 【立上りのムダ時間情報（設備）】 更新
        /// </summary>
        public const string U_ELSTARTUPDATA_ALL = @"UPDATE el_startup_data
                                                SET evaluation_value=?
	                                                ,strtup_hour=?
	                                                ,prdct_strt_hour=?
	                                                ,prdct_end_hour=?
                                                    ,value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                    ,strtup_date_time=?";

        /// <summary>
        /// 【立上りのムダ時間情報（設備）】
        /// </summary>
        public const string S_ELSTARTUPDATA_DAY = @"SELECT date_time
                                                    FROM el_startup_data
                                                    WHERE line_id=?
                                                    AND STRFTIME('%Y-%m-%d',date_time)=?";

        /// <summary>
        /// 【立上りのムダ時間情報（設備）】
        /// </summary>
        public const string U_ELSTARTUPDATA = @"UPDATE el_startup_data
                                                SET 
                                                    value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                WHERE line_id=?
                                                AND date_time=?";

        /// <summary>
        /// 【立下りのムダ時間情報（設備）】レコード取得件数
        /// </summary>
        public const string S_ELSHUTDOWNDATA_COUNT_PK = @"SELECT COUNT(1) FROM el_shutdown_data
                                                        WHERE line_id =?
                                                        AND date_time =?";

        /// <summary>
        /// 【立下りのムダ時間情報（設備）】 登録
        /// </summary>
        public const string I_ELSHUTDOWNDATA = @"INSERT INTO el_shutdown_data
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,evaluation_value
	                                                    ,shtdwn_hour
	                                                    ,prdct_strt_hour
	                                                    ,prdct_end_hour
	                                                    ,value_usr_001
	                                                    ,value_usr_002
	                                                    ,value_usr_003
	                                                    ,value_usr_004
	                                                    ,value_usr_005
	                                                    ,value_usr_006
	                                                    ,value_usr_007
	                                                    ,value_usr_008
	                                                    ,value_usr_009
	                                                    ,value_usr_010
	                                                    ,value_usr_011
	                                                    ,value_usr_012
	                                                    ,value_usr_013
	                                                    ,value_usr_014
	                                                    ,value_usr_015
	                                                    ,value_usr_016
	                                                    ,value_usr_017
	                                                    ,value_usr_018
	                                                    ,value_usr_019
	                                                    ,value_usr_020
                                                        ,shtdwn_date_time
                                                    )
                                                    VALUES
                                                    (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 【立下りのムダ時間情報（設備）】 更新
        /// </summary>
        public const string U_ELSHUTDOWNDATA_ALL = @"UPDATE el_shutdown_data
                                                SET  evaluation_value=?
	                                                ,shtdwn_hour=?
	                                                ,prdct_strt_hour=?
	                                                ,prdct_end_hour=?
                                                    ,value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                    ,shtdwn_date_time=?";

        /// <summary>
        /// 【立下りのムダ時間情報（設備）】
        /// </summary>
        public const string S_ELSHUTDOWNDATA_DAY = @"SELECT date_time
                                                    FROM el_shutdown_data
                                                    WHERE line_id=?
                                                    AND STRFTIME('%Y-%m-%d',date_time)=?";

        /// <summary>
        /// 【立下りのムダ時間情報（設備）】
        /// </summary>
        public const string U_ELSHUTDOWNDATA = @"UPDATE el_shutdown_data
                                                SET 
                                                    value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                WHERE line_id=?
                                                AND date_time=?";

        /// <summary>
        /// 【ユーティリティのムダ時間情報（立上）】レコード取得件数
        /// </summary>
        public const string S_ELUTILSTARTUPDATA_COUNT_PK = @"SELECT COUNT(1) FROM el_util_startup_data
                                                        WHERE line_id =?
                                                        AND date_time =?";

        /// <summary>
        /// デフォルトの見方 表示用 【ユーティリティのムダ時間情報（立上）】 登録
        /// </summary>
        public const string I_ELUTILSTARTUPDATA = @"INSERT INTO el_util_startup_data
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,evaluation_value
	                                                    ,strtup_hour
	                                                    ,prdct_strt_hour
	                                                    ,prdct_end_hour
	                                                    ,value_usr_001
	                                                    ,value_usr_002
	                                                    ,value_usr_003
	                                                    ,value_usr_004
	                                                    ,value_usr_005
	                                                    ,value_usr_006
	                                                    ,value_usr_007
	                                                    ,value_usr_008
	                                                    ,value_usr_009
	                                                    ,value_usr_010
	                                                    ,value_usr_011
	                                                    ,value_usr_012
	                                                    ,value_usr_013
	                                                    ,value_usr_014
	                                                    ,value_usr_015
	                                                    ,value_usr_016
	                                                    ,value_usr_017
	                                                    ,value_usr_018
	                                                    ,value_usr_019
	                                                    ,value_usr_020
	                                                    ,util_strtup_hour
                                                    )
                                                    VALUES
                                                    (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 【ユーティリティのムダ時間情報（立上）】 更新
        /// </summary>
        public const string U_ELUTILSTARTUPDATA_ALL = @"UPDATE el_util_startup_data
                                                SET evaluation_value=?
	                                                ,strtup_hour=?
	                                                ,prdct_strt_hour=?
	                                                ,prdct_end_hour=?
                                                    ,value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                    ,util_strtup_hour=?";

        /// <summary>
        /// 【ユーティリティのムダ時間情報（立上）】
        /// </summary>
        public const string S_ELUTILSTARTUPDATA_DAY = @"SELECT date_time
                                                    FROM el_util_startup_data
                                                    WHERE line_id=?
                                                    AND STRFTIME('%Y-%m-%d',date_time)=?";

        /// <summary>
        /// 【ユーティリティのムダ時間情報（立上）】
        /// </summary>
        public const string U_ELUTILSTARTUPDATA = @"UPDATE el_util_startup_data
                                                SET 
                                                    value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                WHERE line_id=?
                                                AND date_time=?";

        /// <summary>
        /// 【ユーティリティのムダ時間情報（立下）】レコード取得件数
        /// </summary>
        public const string S_ELUTILSHUTDOWNDATA_COUNT_PK = @"SELECT COUNT(1) FROM el_util_shutdown_data
                                                        WHERE line_id =?
                                                        AND date_time =?";

        /// <summary>
        /// 【ユーティリティのムダ時間情報（立下）】 登録
        /// </summary>
        public const string I_ELUTILSHUTDOWNDATA = @"INSERT INTO el_util_shutdown_data
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,evaluation_value
	                                                    ,shtdwn_hour
	                                                    ,prdct_strt_hour
	                                                    ,prdct_end_hour
	                                                    ,value_usr_001
	                                                    ,value_usr_002
	                                                    ,value_usr_003
	                                                    ,value_usr_004
	                                                    ,value_usr_005
	                                                    ,value_usr_006
	                                                    ,value_usr_007
	                                                    ,value_usr_008
	                                                    ,value_usr_009
	                                                    ,value_usr_010
	                                                    ,value_usr_011
	                                                    ,value_usr_012
	                                                    ,value_usr_013
	                                                    ,value_usr_014
	                                                    ,value_usr_015
	                                                    ,value_usr_016
	                                                    ,value_usr_017
	                                                    ,value_usr_018
	                                                    ,value_usr_019
	                                                    ,value_usr_020
	                                                    ,util_shtdwn_hour
                                                    )
                                                    VALUES
                                                    (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 【ユーティリティのムダ時間情報（立下）】 更新
        /// </summary>
        public const string U_ELUTILSHUTDOWNDATA_ALL = @"UPDATE el_util_shutdown_data
                                                SET  evaluation_value=?
	                                                ,shtdwn_hour=?
	                                                ,prdct_strt_hour=?
	                                                ,prdct_end_hour=?
                                                    ,value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                    ,util_shtdwn_hour=?";

        /// <summary>
        /// 【ユーティリティのムダ時間情報（立下）】
        /// </summary>
        public const string S_ELUTILSHUTDOWNDATA_DAY = @"SELECT date_time
                                                    FROM el_util_shutdown_data
                                                    WHERE line_id=?
                                                    AND STRFTIME('%Y-%m-%d',date_time)=?";

        /// <summary>
        /// 【ユーティリティのムダ時間情報（立下）】
        /// </summary>
        public const string U_ELUTILSHUTDOWNDATA = @"UPDATE el_util_shutdown_data
                                                SET 
                                                    value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                WHERE line_id=?
                                                AND date_time=?";

        /// <summary>
        /// デフォルトの見方　表示用 【設備上げ日報（原因金額管理）】 レコード取得件数
        /// </summary>
        public const string S_ELDAYCAUSEDATA_PK = @"SELECT *
                                                    FROM el_day_cause_data 
                                                    WHERE line_id=?
                                                    AND date_time=?";

        /// <summary>
        /// 【設備上げ日報（設備）】 レコード取得件数
        /// </summary>
        public const string S_ELDAYDATALIST_PK = @"SELECT *
                                                FROM el_day_data
                                                WHERE line_id = ?
                                                AND date_time =?";

        /// <summary>
        /// 設備、ユーティリティ周期保存テーブルより取得
        /// </summary>
        public const string S_COLLECTIONDATA1MIN_DAY_PK = @" AS value 
                                                        FROM collection_data_1min 　　
                                                        WHERE low_system_id=?
                                                        AND date_time>=? 
                                                        AND date_time<=?";

        /// <summary>
        /// 【設備上げ日報（原因金額管理）】 登録
        /// </summary>
        public const string I_ELDAYCAUSEDATA = @"INSERT INTO el_day_cause_data
                                                (
	                                             line_id
                                                ,date_time
                                                ,day_type
                                                ,prdctnum_yest
                                                ,prdctnum
                                                ,strtup_hour
                                                ,prdct_strt_hour
                                                ,prdct_end_hour
                                                ,prdct_end_hour_yst
                                                ,shtdwn_hour
                                                ,onrate_worst_hour
                                                ,spcon_worst_hour
                                                ,value_usr_001
                                                ,value_usr_002
                                                ,value_usr_003
                                                ,value_usr_004
                                                ,value_usr_005
                                                ,value_usr_006
                                                ,value_usr_007
                                                ,value_usr_008
                                                ,value_usr_009
                                                ,value_usr_010
                                                ,value_usr_011
                                                ,value_usr_012
                                                ,value_usr_013
                                                ,value_usr_014
                                                ,value_usr_015
                                                ,value_usr_016
                                                ,value_usr_017
                                                ,value_usr_018
                                                ,value_usr_019
                                                ,value_usr_020
                                                ,stop_production_number
                                                ,stop_production_minutes
                                                )
                                                VALUES
                                                (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 【設備上げ日報（原因金額管理）】 更新
        /// </summary>
        public const string U_ELDAYCAUSEDATA_ALL = @"UPDATE el_day_cause_data
                                                SET day_type=?
                                                    ,prdctnum_yest=?
                                                    ,prdctnum=?
                                                    ,strtup_hour=?
                                                    ,prdct_strt_hour=?
                                                    ,prdct_end_hour=?
                                                    ,prdct_end_hour_yst=?
                                                    ,shtdwn_hour=?
                                                    ,onrate_worst_hour=?
                                                    ,spcon_worst_hour=?
                                                    ,value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                    ,stop_production_number=?
                                                    ,stop_production_minutes=?
                                                WHERE line_id=?
                                                AND date_time=?";

        /// <summary>
        /// 【設備上げ日報（原因金額管理）】 レコード取得件数
        /// </summary>
        public const string S_ELDAYCAUSEDATA_COUNT_PK = @"SELECT COUNT(1)　                   
                                                    FROM el_day_cause_data             
                                                    WHERE line_id=?
                                                    AND date_time =?";

        /// <summary>
        /// 【設備上げ日報（原因金額管理）】 更新　参照・更新必要カラム(個別項目)
        /// </summary>
        public const string U_ELDAYCAUSEDATA = @"UPDATE el_day_cause_data
                                                SET 
                                                    value_usr_001=?
                                                    ,value_usr_002=?
                                                    ,value_usr_003=?
                                                    ,value_usr_004=?
                                                    ,value_usr_005=?
                                                    ,value_usr_006=?
                                                    ,value_usr_007=?
                                                    ,value_usr_008=?
                                                    ,value_usr_009=?
                                                    ,value_usr_010=?
                                                    ,value_usr_011=?
                                                    ,value_usr_012=?
                                                    ,value_usr_013=?
                                                    ,value_usr_014=?
                                                    ,value_usr_015=?
                                                    ,value_usr_016=?
                                                    ,value_usr_017=?
                                                    ,value_usr_018=?
                                                    ,value_usr_019=?
                                                    ,value_usr_020=?
                                                WHERE line_id=?
                                                AND date_time=?";

        /// <summary>
        /// 【設備上げ日報（原因金額管理共通）】 レコード取得件数
        /// </summary>
        public const string S_ELDAYCAUSEDATACMN_COUNT_PK = @"SELECT COUNT(1)　                   
                                                    FROM el_day_cause_data_cmn             
                                                    WHERE date_time =?";

        /// <summary>
        /// 【設備上げ日報（原因金額管理共通）】 登録
        /// </summary>
        public const string I_ELDAYCAUSEDATACMN = @"INSERT INTO el_day_cause_data_cmn
                                                    (
                                                        date_time
                                                        ,day_of_week
                                                        ,month	
                                                        ,ten_days
                                                    )
                                                    VALUES
                                                    (?,?,?,?)";

        /// <summary>
        /// 「設備上げ日報（原因金額管理）」　曜日区分の更新用
        /// </summary>
        public const string U_ELDAYCAUSEDATA_DAYTYPE = @"UPDATE el_day_cause_data
                                                        SET day_type=?
                                                        WHERE line_id=?
                                                        AND date_time=?";

        /// <summary>
        /// 「設備上げ日報（原因金額管理）」　前日の使用点数、最終生産終了時刻(前日)
        /// </summary>
        public const string U_ELDAYCAUSEDATA_DETAIL = @"UPDATE el_day_cause_data
                                                        SET prdctnum_yest=?
                                                            ,prdct_end_hour_yst=?
                                                        WHERE line_id=?
                                                        AND date_time=?";

        /// <summary>
        /// 【エネルギーロス情報 （設備期間内）】レコード取得件数
        /// </summary>
        public const string S_ENERGYLOSSDATA_COUNT_PK = @"SELECT COUNT(1)
                                    FROM energyloss_data
                                    WHERE line_id=?
                                    AND date_time=?";

        /// <summary>
        /// 【エネルギーロス情報 （設備期間内）】 登録
        /// </summary>
        public const string I_ENERGYLOSSDATA = @"INSERT INTO energyloss_data
                                                (
	                                                line_id
	                                                ,date_time
	                                                ,ev_startup
	                                                ,ev_shutdown
	                                                ,ev_util_startup
	                                                ,ev_util_shutdown

                                                )
                                                VALUES(?,?,?,?,?,?)";

        /// <summary>
        /// 【エネルギーロス情報 （設備期間内）】 更新
        /// </summary>
        public const string U_ENERGYLOSSDATA = @"UPDATE energyloss_data
                                                SET ev_startup=?
	                                                ,ev_shutdown=?
	                                                ,ev_util_startup=?
	                                                ,ev_util_shutdown=?
                                                WHERE line_id=?
                                                AND date_time=?";

        /// <summary>
        /// 【エネルギーロス情報 （設備期間内）】 合計取得
        /// </summary>
        public const string S_ENERGYLOSSDATA_SUM_PK = @"SELECT sum(ev_startup) AS ev_startup
	                                                        ,sum(ev_shutdown) AS ev_shutdown
	                                                        ,sum(ev_util_startup) AS ev_util_startup
	                                                        ,sum(ev_util_shutdown)  AS ev_util_shutdown
                                                        FROM energyloss_data
                                                        WHERE line_id = ? 
                                                        AND date_time>=?
                                                        AND date_time<=?";

        /// <summary>
        /// 【エネルギーロス情報（日）】レコード取得件数
        /// </summary>
        public const string S_ENERGYLOSSDATADAY_COUNT_PK = @"SELECT COUNT(1)
                                                            FROM energyloss_data_day
                                                            WHERE line_id=?
                                                            AND date_time=?";

        /// <summary>
        /// 【エネルギーロス情報（日）】 更新
        /// </summary>
        public const string U_ENERGYLOSSDATADAY = @"UPDATE energyloss_data_day
                                                    SET	ev_startup=?
	                                                    ,ev_shutdown=?
	                                                    ,ev_util_startup=?
	                                                    ,ev_util_shutdown=?
	                                                    ,ev_onrate=?
	                                                    ,ev_spcon=?
	                                                    ,line_standby_power=?
	                                                    ,util_standby_power=?
	                                                    ,breaktimesum_line_power=?
	                                                    ,breaktimesum_util_power=?
	                                                    ,breaktime1_line_power=?
	                                                    ,breaktime1_util_power=?
	                                                    ,breaktime2_line_power=?
	                                                    ,breaktime2_util_power=?
	                                                    ,breaktime3_line_power=?
	                                                    ,breaktime3_util_power=?
	                                                    ,wait_minutes=?
	                                                    ,work_minutes=?
                                                        ,work_power=?
	                                                    ,prdct_num=?
                                                        ,specific_power=?
	                                                    WHERE line_id=?
	                                                    AND date_time=?";

        /// <summary>
        /// 【エネルギーロス情報（日）】 登録
        /// </summary>
        public const string I_ENERGYLOSSDATADAY = @"INSERT INTO energyloss_data_day
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,ev_startup
	                                                    ,ev_shutdown
	                                                    ,ev_util_startup
	                                                    ,ev_util_shutdown
	                                                    ,ev_onrate
	                                                    ,ev_spcon
	                                                    ,line_standby_power
	                                                    ,util_standby_power
	                                                    ,breaktimesum_line_power
	                                                    ,breaktimesum_util_power
	                                                    ,breaktime1_line_power
	                                                    ,breaktime1_util_power
	                                                    ,breaktime2_line_power
	                                                    ,breaktime2_util_power
	                                                    ,breaktime3_line_power
	                                                    ,breaktime3_util_power
	                                                    ,wait_minutes
	                                                    ,work_minutes
	                                                    ,work_power
	                                                    ,prdct_num
	                                                    ,specific_power
                                                    )
                                                    VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 【エネルギーロス情報（日）】 設備期間毎の合計
        /// </summary>
        public const string S_ENERGYLOSSDATADAY_SUM_PK = @"SELECT
                                                            ev_startup AS ev_startup
                                                            ,ev_shutdown AS ev_shutdown
                                                            ,ev_util_startup AS ev_util_startup
                                                            ,ev_util_shutdown AS ev_util_shutdown
                                                            ,ev_onrate AS ev_onrate
                                                            ,ev_spcon AS ev_spcon
                                                            ,line_standby_power AS line_standby_power
                                                            ,util_standby_power AS util_standby_power
                                                            ,breaktimeSUM_line_power AS breaktimeSUM_line_power
                                                            ,breaktimeSUM_util_power AS breaktimeSUM_util_power
                                                            ,breaktime1_line_power AS breaktime1_line_power
                                                            ,breaktime1_util_power AS breaktime1_util_power
                                                            ,breaktime2_line_power AS breaktime2_line_power
                                                            ,breaktime2_util_power AS breaktime2_util_power
                                                            ,breaktime3_line_power AS breaktime3_line_power
                                                            ,breaktime3_util_power AS breaktime3_util_power
                                                            ,wait_minutes AS wait_minutes
                                                            ,work_minutes AS work_minutes
                                                            ,work_power AS work_power
                                                            ,prdct_num AS prdct_num
                                                            ,specific_power AS specific_power
                                                            FROM energyloss_data_day
                                                            WHERE line_id=?
                                                            AND date_time>=? AND date_time<=?";

        /// <summary>
        /// 【エネルギーロス情報（月）】レコード取得件数
        /// </summary>
        public const string S_ENERGYLOSSDATAMONTH_COUNT_PK = @"SELECT COUNT(1)
                                                            FROM energyloss_data_month
                                                            WHERE line_id=?
                                                            AND date_time=?";

        /// <summary>
        /// 【エネルギーロス情報（月）】 更新
        /// </summary>
        public const string U_ENERGYLOSSDATAMONTH = @"UPDATE energyloss_data_month
                                                    SET	ev_startup=?
	                                                    ,ev_shutdown=?
	                                                    ,ev_util_startup=?
	                                                    ,ev_util_shutdown=?
	                                                    ,ev_onrate=?
	                                                    ,ev_spcon=?
	                                                    ,line_standby_power=?
	                                                    ,util_standby_power=?
	                                                    ,breaktimesum_line_power=?
	                                                    ,breaktimesum_util_power=?
	                                                    ,breaktime1_line_power=?
	                                                    ,breaktime1_util_power=?
	                                                    ,breaktime2_line_power=?
	                                                    ,breaktime2_util_power=?
	                                                    ,breaktime3_line_power=?
	                                                    ,breaktime3_util_power=?
	                                                    ,wait_minutes=?
	                                                    ,work_minutes=?
	                                                    ,work_power=?
	                                                    ,prdct_num=?
	                                                    ,specific_power=?
	                                                    WHERE line_id=?
	                                                    AND date_time=?";

        /// <summary>
        /// 【エネルギーロス情報（月）】 登録
        /// </summary>
        public const string I_ENERGYLOSSDATAMONTH = @"INSERT INTO energyloss_data_month
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,ev_startup
	                                                    ,ev_shutdown
	                                                    ,ev_util_startup
	                                                    ,ev_util_shutdown
	                                                    ,ev_onrate
	                                                    ,ev_spcon
	                                                    ,line_standby_power
	                                                    ,util_standby_power
	                                                    ,breaktimesum_line_power
	                                                    ,breaktimesum_util_power
	                                                    ,breaktime1_line_power
	                                                    ,breaktime1_util_power
	                                                    ,breaktime2_line_power
	                                                    ,breaktime2_util_power
	                                                    ,breaktime3_line_power
	                                                    ,breaktime3_util_power
	                                                    ,wait_minutes
	                                                    ,work_minutes
	                                                    ,work_power
	                                                    ,prdct_num
	                                                    ,specific_power
                                                    )
                                                    VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 【エネルギーロス情報（月）】 期間毎の合計
        /// </summary>
        public const string S_ENERGYLOSSDATAMONTH_SUM_PK = @"SELECT
                                                            ev_startup AS ev_startup
                                                            ,ev_shutdown AS ev_shutdown
                                                            ,ev_util_startup AS ev_util_startup
                                                            ,ev_util_shutdown AS ev_util_shutdown
                                                            ,ev_onrate AS ev_onrate
                                                            ,ev_spcon AS ev_spcon
                                                            ,line_standby_power AS line_standby_power
                                                            ,util_standby_power AS util_standby_power
                                                            ,breaktimeSUM_line_power AS breaktimeSUM_line_power
                                                            ,breaktimeSUM_util_power AS breaktimeSUM_util_power
                                                            ,breaktime1_line_power AS breaktime1_line_power
                                                            ,breaktime1_util_power AS breaktime1_util_power
                                                            ,breaktime2_line_power AS breaktime2_line_power
                                                            ,breaktime2_util_power AS breaktime2_util_power
                                                            ,breaktime3_line_power AS breaktime3_line_power
                                                            ,breaktime3_util_power AS breaktime3_util_power
                                                            ,wait_minutes AS wait_minutes
                                                            ,work_minutes AS work_minutes
                                                            ,work_power AS work_power
                                                            ,prdct_num AS prdct_num
                                                            ,specific_power AS specific_power
                                                            FROM energyloss_data_month
                                                            WHERE line_id=?
                                                            AND SUBSTR(date_time,1,7) BETWEEN ? AND ?";

        /// <summary>
        /// 【エネルギーロス情報（年単位）】レコード取得件数
        /// </summary>
        public const string S_ENERGYLOSSDATAYEARLY_COUNT_PK = @"SELECT COUNT(1)
                                                            FROM energyloss_data_yearly
                                                            WHERE line_id=?
                                                            AND date_time=?";

        /// <summary>
        /// 【エネルギーロス情報（年単位）】 更新
        /// </summary>
        public const string U_ENERGYLOSSDATAYEARLY = @"UPDATE energyloss_data_yearly
                                                    SET	ev_startup=?
	                                                    ,ev_shutdown=?
	                                                    ,ev_util_startup=?
	                                                    ,ev_util_shutdown=?
	                                                    ,ev_onrate=?
	                                                    ,ev_spcon=?
	                                                    ,line_standby_power=?
	                                                    ,util_standby_power=?
	                                                    ,breaktimesum_line_power=?
	                                                    ,breaktimesum_util_power=?
	                                                    ,breaktime1_line_power=?
	                                                    ,breaktime1_util_power=?
	                                                    ,breaktime2_line_power=?
	                                                    ,breaktime2_util_power=?
	                                                    ,breaktime3_line_power=?
	                                                    ,breaktime3_util_power=?
	                                                    ,wait_minutes=?
	                                                    ,work_minutes=?
	                                                    ,work_power=?
	                                                    ,prdct_num=?
	                                                    ,specific_power=?
	                                                    WHERE line_id=?
	                                                    AND date_time=?";

        /// <summary>
        /// 【エネルギーロス情報（年単位）】 登録
        /// </summary>
        public const string I_ENERGYLOSSDATAYEARLY = @"INSERT INTO energyloss_data_yearly
                                                    (
	                                                    line_id
	                                                    ,date_time
	                                                    ,ev_startup
	                                                    ,ev_shutdown
	                                                    ,ev_util_startup
	                                                    ,ev_util_shutdown
	                                                    ,ev_onrate
	                                                    ,ev_spcon
	                                                    ,line_standby_power
	                                                    ,util_standby_power
	                                                    ,breaktimesum_line_power
	                                                    ,breaktimesum_util_power
	                                                    ,breaktime1_line_power
	                                                    ,breaktime1_util_power
	                                                    ,breaktime2_line_power
	                                                    ,breaktime2_util_power
	                                                    ,breaktime3_line_power
	                                                    ,breaktime3_util_power
	                                                    ,wait_minutes
	                                                    ,work_minutes
	                                                    ,work_power
	                                                    ,prdct_num
	                                                    ,specific_power
                                                    )
                                                    VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 設備、ユーティリティ周期保存テーブルより取得　主キー用
        /// </summary>
        public const string S_COLLECTION_DATA_1MIN_COUNT_PK = @"SELECT COUNT(*)
                                                           FROM   collection_data_1min
                                                           WHERE  low_system_id = ?
                                                           AND    date_time = ?";

        /// <summary>
        /// 【設備、ユーティリティ周期保存テーブルより取得】更新
        /// </summary>
        public const string U_COLLECTIONDATA_1MIN = @"UPDATE collection_data_1min
                                                    SET  value_0001 = ?
                                                        ,value_0002 = ?
                                                        ,value_0003 = ?
                                                        ,value_0004 = ?
                                                        ,value_0005 = ?
                                                        ,value_0006 = ?
                                                        ,value_0007 = ?
                                                        ,value_0008 = ?
                                                        ,value_0009 = ?
                                                        ,value_0010 = ?
                                                        ,value_0011 = ?
                                                        ,value_0012 = ?
                                                        ,value_0013 = ?
                                                        ,value_0014 = ?
                                                        ,value_0015 = ?
                                                        ,value_0016 = ?
                                                        ,value_0017 = ?
                                                        ,value_0018 = ?
                                                        ,value_0019 = ?
                                                        ,value_0020 = ?
                                                        ,value_0021 = ?
                                                        ,value_0022 = ?
                                                        ,value_0023 = ?
                                                        ,value_0024 = ?
                                                        ,value_0025 = ?
                                                        ,value_0026 = ?
                                                        ,value_0027 = ?
                                                        ,value_0028 = ?
                                                        ,value_0029 = ?
                                                        ,value_0030 = ?
                                                        ,value_0031 = ?
                                                        ,value_0032 = ?
                                                        ,value_0033 = ?
                                                        ,value_0034 = ?
                                                        ,value_0035 = ?
                                                        ,value_0036 = ?
                                                        ,value_0037 = ?
                                                        ,value_0038 = ?
                                                        ,value_0039 = ?
                                                        ,value_0040 = ?
                                                        ,value_0041 = ?
                                                        ,value_0042 = ?
                                                        ,value_0043 = ?
                                                        ,value_0044 = ?
                                                        ,value_0045 = ?
                                                        ,value_0046 = ?
                                                        ,value_0047 = ?
                                                        ,value_0048 = ?
                                                        ,value_0049 = ?
                                                        ,value_0050 = ?
                                                        ,value_0051 = ?
                                                        ,value_0052 = ?
                                                        ,value_0053 = ?
                                                        ,value_0054 = ?
                                                        ,value_0055 = ?
                                                        ,value_0056 = ?
                                                        ,value_0057 = ?
                                                        ,value_0058 = ?
                                                        ,value_0059 = ?
                                                        ,value_0060 = ?
                                                        ,value_0061 = ?
                                                        ,value_0062 = ?
                                                        ,value_0063 = ?
                                                        ,value_0064 = ?
                                                        ,value_0065 = ?
                                                        ,value_0066 = ?
                                                        ,value_0067 = ?
                                                        ,value_0068 = ?
                                                        ,value_0069 = ?
                                                        ,value_0070 = ?
                                                        ,value_0071 = ?
                                                        ,value_0072 = ?
                                                        ,value_0073 = ?
                                                        ,value_0074 = ?
                                                        ,value_0075 = ?
                                                        ,value_0076 = ?
                                                        ,value_0077 = ?
                                                        ,value_0078 = ?
                                                        ,value_0079 = ?
                                                        ,value_0080 = ?
                                                        ,value_0081 = ?
                                                        ,value_0082 = ?
                                                        ,value_0083 = ?
                                                        ,value_0084 = ?
                                                        ,value_0085 = ?
                                                        ,value_0086 = ?
                                                        ,value_0087 = ?
                                                        ,value_0088 = ?
                                                        ,value_0089 = ?
                                                        ,value_0090 = ?
                                                        ,value_0091 = ?
                                                        ,value_0092 = ?
                                                        ,value_0093 = ?
                                                        ,value_0094 = ?
                                                        ,value_0095 = ?
                                                        ,value_0096 = ?
                                                        ,value_0097 = ?
                                                        ,value_0098 = ?
                                                        ,value_0099 = ?
                                                        ,value_0100 = ?
                                                        ,value_0101 = ?
                                                        ,value_0102 = ?
                                                        ,value_0103 = ?
                                                        ,value_0104 = ?
                                                        ,value_0105 = ?
                                                        ,value_0106 = ?
                                                        ,value_0107 = ?
                                                        ,value_0108 = ?
                                                        ,value_0109 = ?
                                                        ,value_0110 = ?
                                                        ,value_0111 = ?
                                                        ,value_0112 = ?
                                                        ,value_0113 = ?
                                                        ,value_0114 = ?
                                                        ,value_0115 = ?
                                                        ,value_0116 = ?
                                                        ,value_0117 = ?
                                                        ,value_0118 = ?
                                                        ,value_0119 = ?
                                                        ,value_0120 = ?
                                                        ,value_0121 = ?
                                                        ,value_0122 = ?
                                                        ,value_0123 = ?
                                                        ,value_0124 = ?
                                                        ,value_0125 = ?
                                                        ,value_0126 = ?
                                                        ,value_0127 = ?
                                                        ,value_0128 = ?
                                                        ,value_0129 = ?
                                                        ,value_0130 = ?
                                                        ,value_0131 = ?
                                                        ,value_0132 = ?
                                                        ,value_0133 = ?
                                                        ,value_0134 = ?
                                                        ,value_0135 = ?
                                                        ,value_0136 = ?
                                                        ,value_0137 = ?
                                                        ,value_0138 = ?
                                                        ,value_0139 = ?
                                                        ,value_0140 = ?
                                                        ,value_0141 = ?
                                                        ,value_0142 = ?
                                                        ,value_0143 = ?
                                                        ,value_0144 = ?
                                                        ,value_0145 = ?
                                                        ,value_0146 = ?
                                                        ,value_0147 = ?
                                                        ,value_0148 = ?
                                                        ,value_0149 = ?
                                                        ,value_0150 = ?
                                                        ,value_0151 = ?
                                                        ,value_0152 = ?
                                                        ,value_0153 = ?
                                                        ,value_0154 = ?
                                                        ,value_0155 = ?
                                                        ,value_0156 = ?
                                                        ,value_0157 = ?
                                                        ,value_0158 = ?
                                                        ,value_0159 = ?
                                                        ,value_0160 = ?
                                                        ,value_0161 = ?
                                                        ,value_0162 = ?
                                                        ,value_0163 = ?
                                                        ,value_0164 = ?
                                                        ,value_0165 = ?
                                                        ,value_0166 = ?
                                                        ,value_0167 = ?
                                                        ,value_0168 = ?
                                                        ,value_0169 = ?
                                                        ,value_0170 = ?
                                                        ,value_0171 = ?
                                                        ,value_0172 = ?
                                                        ,value_0173 = ?
                                                        ,value_0174 = ?
                                                        ,value_0175 = ?
                                                        ,value_0176 = ?
                                                        ,value_0177 = ?
                                                        ,value_0178 = ?
                                                        ,value_0179 = ?
                                                        ,value_0180 = ?
                                                        ,value_0181 = ?
                                                        ,value_0182 = ?
                                                        ,value_0183 = ?
                                                        ,value_0184 = ?
                                                        ,value_0185 = ?
                                                        ,value_0186 = ?
                                                        ,value_0187 = ?
                                                        ,value_0188 = ?
                                                        ,value_0189 = ?
                                                        ,value_0190 = ?
                                                        ,value_0191 = ?
                                                        ,value_0192 = ?
                                                        ,value_0193 = ?
                                                        ,value_0194 = ?
                                                        ,value_0195 = ?
                                                        ,value_0196 = ?
                                                        ,value_0197 = ?
                                                        ,value_0198 = ?
                                                        ,value_0199 = ?
                                                        ,value_0200 = ?
                                                        ,value_0201 = ?
                                                        ,value_0202 = ?
                                                        ,value_0203 = ?
                                                        ,value_0204 = ?
                                                        ,value_0205 = ?
                                                        ,value_0206 = ?
                                                        ,value_0207 = ?
                                                        ,value_0208 = ?
                                                        ,value_0209 = ?
                                                        ,value_0210 = ?
                                                        ,value_0211 = ?
                                                        ,value_0212 = ?
                                                        ,value_0213 = ?
                                                        ,value_0214 = ?
                                                        ,value_0215 = ?
                                                        ,value_0216 = ?
                                                        ,value_0217 = ?
                                                        ,value_0218 = ?
                                                        ,value_0219 = ?
                                                        ,value_0220 = ?
                                                        ,value_0221 = ?
                                                        ,value_0222 = ?
                                                        ,value_0223 = ?
                                                        ,value_0224 = ?
                                                        ,value_0225 = ?
                                                        ,value_0226 = ?
                                                        ,value_0227 = ?
                                                        ,value_0228 = ?
                                                        ,value_0229 = ?
                                                        ,value_0230 = ?
                                                        ,value_0231 = ?
                                                        ,value_0232 = ?
                                                        ,value_0233 = ?
                                                        ,value_0234 = ?
                                                        ,value_0235 = ?
                                                        ,value_0236 = ?
                                                        ,value_0237 = ?
                                                        ,value_0238 = ?
                                                        ,value_0239 = ?
                                                        ,value_0240 = ?
                                                        ,value_0241 = ?
                                                        ,value_0242 = ?
                                                        ,value_0243 = ?
                                                        ,value_0244 = ?
                                                        ,value_0245 = ?
                                                        ,value_0246 = ?
                                                        ,value_0247 = ?
                                                        ,value_0248 = ?
                                                        ,value_0249 = ?
                                                        ,value_0250 = ?
                                                        ,value_0251 = ?
                                                        ,value_0252 = ?
                                                        ,value_0253 = ?
                                                        ,value_0254 = ?
                                                        ,value_0255 = ?
                                                        ,value_0256 = ?
                                                    WHERE  low_system_id = ?
                                                    AND    date_time = ?";

        /// <summary>
        /// 【設備、ユーティリティ周期保存テーブルより取得】登録
        /// </summary>
        public const string I_COLLECTIONDATA_1MIN = @"INSERT INTO collection_data_1min( low_system_id
                                                                             ,date_time
                                                                             ,value_0001
                                                                             ,value_0002
                                                                             ,value_0003
                                                                             ,value_0004
                                                                             ,value_0005
                                                                             ,value_0006
                                                                             ,value_0007
                                                                             ,value_0008
                                                                             ,value_0009
                                                                             ,value_0010
                                                                             ,value_0011
                                                                             ,value_0012
                                                                             ,value_0013
                                                                             ,value_0014
                                                                             ,value_0015
                                                                             ,value_0016
                                                                             ,value_0017
                                                                             ,value_0018
                                                                             ,value_0019
                                                                             ,value_0020
                                                                             ,value_0021
                                                                             ,value_0022
                                                                             ,value_0023
                                                                             ,value_0024
                                                                             ,value_0025
                                                                             ,value_0026
                                                                             ,value_0027
                                                                             ,value_0028
                                                                             ,value_0029
                                                                             ,value_0030
                                                                             ,value_0031
                                                                             ,value_0032
                                                                             ,value_0033
                                                                             ,value_0034
                                                                             ,value_0035
                                                                             ,value_0036
                                                                             ,value_0037
                                                                             ,value_0038
                                                                             ,value_0039
                                                                             ,value_0040
                                                                             ,value_0041
                                                                             ,value_0042
                                                                             ,value_0043
                                                                             ,value_0044
                                                                             ,value_0045
                                                                             ,value_0046
                                                                             ,value_0047
                                                                             ,value_0048
                                                                             ,value_0049
                                                                             ,value_0050
                                                                             ,value_0051
                                                                             ,value_0052
                                                                             ,value_0053
                                                                             ,value_0054
                                                                             ,value_0055
                                                                             ,value_0056
                                                                             ,value_0057
                                                                             ,value_0058
                                                                             ,value_0059
                                                                             ,value_0060
                                                                             ,value_0061
                                                                             ,value_0062
                                                                             ,value_0063
                                                                             ,value_0064
                                                                             ,value_0065
                                                                             ,value_0066
                                                                             ,value_0067
                                                                             ,value_0068
                                                                             ,value_0069
                                                                             ,value_0070
                                                                             ,value_0071
                                                                             ,value_0072
                                                                             ,value_0073
                                                                             ,value_0074
                                                                             ,value_0075
                                                                             ,value_0076
                                                                             ,value_0077
                                                                             ,value_0078
                                                                             ,value_0079
                                                                             ,value_0080
                                                                             ,value_0081
                                                                             ,value_0082
                                                                             ,value_0083
                                                                             ,value_0084
                                                                             ,value_0085
                                                                             ,value_0086
                                                                             ,value_0087
                                                                             ,value_0088
                                                                             ,value_0089
                                                                             ,value_0090
                                                                             ,value_0091
                                                                             ,value_0092
                                                                             ,value_0093
                                                                             ,value_0094
                                                                             ,value_0095
                                                                             ,value_0096
                                                                             ,value_0097
                                                                             ,value_0098
                                                                             ,value_0099
                                                                             ,value_0100
                                                                             ,value_0101
                                                                             ,value_0102
                                                                             ,value_0103
                                                                             ,value_0104
                                                                             ,value_0105
                                                                             ,value_0106
                                                                             ,value_0107
                                                                             ,value_0108
                                                                             ,value_0109
                                                                             ,value_0110
                                                                             ,value_0111
                                                                             ,value_0112
                                                                             ,value_0113
                                                                             ,value_0114
                                                                             ,value_0115
                                                                             ,value_0116
                                                                             ,value_0117
                                                                             ,value_0118
                                                                             ,value_0119
                                                                             ,value_0120
                                                                             ,value_0121
                                                                             ,value_0122
                                                                             ,value_0123
                                                                             ,value_0124
                                                                             ,value_0125
                                                                             ,value_0126
                                                                             ,value_0127
                                                                             ,value_0128
                                                                             ,value_0129
                                                                             ,value_0130
                                                                             ,value_0131
                                                                             ,value_0132
                                                                             ,value_0133
                                                                             ,value_0134
                                                                             ,value_0135
                                                                             ,value_0136
                                                                             ,value_0137
                                                                             ,value_0138
                                                                             ,value_0139
                                                                             ,value_0140
                                                                             ,value_0141
                                                                             ,value_0142
                                                                             ,value_0143
                                                                             ,value_0144
                                                                             ,value_0145
                                                                             ,value_0146
                                                                             ,value_0147
                                                                             ,value_0148
                                                                             ,value_0149
                                                                             ,value_0150
                                                                             ,value_0151
                                                                             ,value_0152
                                                                             ,value_0153
                                                                             ,value_0154
                                                                             ,value_0155
                                                                             ,value_0156
                                                                             ,value_0157
                                                                             ,value_0158
                                                                             ,value_0159
                                                                             ,value_0160
                                                                             ,value_0161
                                                                             ,value_0162
                                                                             ,value_0163
                                                                             ,value_0164
                                                                             ,value_0165
                                                                             ,value_0166
                                                                             ,value_0167
                                                                             ,value_0168
                                                                             ,value_0169
                                                                             ,value_0170
                                                                             ,value_0171
                                                                             ,value_0172
                                                                             ,value_0173
                                                                             ,value_0174
                                                                             ,value_0175
                                                                             ,value_0176
                                                                             ,value_0177
                                                                             ,value_0178
                                                                             ,value_0179
                                                                             ,value_0180
                                                                             ,value_0181
                                                                             ,value_0182
                                                                             ,value_0183
                                                                             ,value_0184
                                                                             ,value_0185
                                                                             ,value_0186
                                                                             ,value_0187
                                                                             ,value_0188
                                                                             ,value_0189
                                                                             ,value_0190
                                                                             ,value_0191
                                                                             ,value_0192
                                                                             ,value_0193
                                                                             ,value_0194
                                                                             ,value_0195
                                                                             ,value_0196
                                                                             ,value_0197
                                                                             ,value_0198
                                                                             ,value_0199
                                                                             ,value_0200
                                                                             ,value_0201
                                                                             ,value_0202
                                                                             ,value_0203
                                                                             ,value_0204
                                                                             ,value_0205
                                                                             ,value_0206
                                                                             ,value_0207
                                                                             ,value_0208
                                                                             ,value_0209
                                                                             ,value_0210
                                                                             ,value_0211
                                                                             ,value_0212
                                                                             ,value_0213
                                                                             ,value_0214
                                                                             ,value_0215
                                                                             ,value_0216
                                                                             ,value_0217
                                                                             ,value_0218
                                                                             ,value_0219
                                                                             ,value_0220
                                                                             ,value_0221
                                                                             ,value_0222
                                                                             ,value_0223
                                                                             ,value_0224
                                                                             ,value_0225
                                                                             ,value_0226
                                                                             ,value_0227
                                                                             ,value_0228
                                                                             ,value_0229
                                                                             ,value_0230
                                                                             ,value_0231
                                                                             ,value_0232
                                                                             ,value_0233
                                                                             ,value_0234
                                                                             ,value_0235
                                                                             ,value_0236
                                                                             ,value_0237
                                                                             ,value_0238
                                                                             ,value_0239
                                                                             ,value_0240
                                                                             ,value_0241
                                                                             ,value_0242
                                                                             ,value_0243
                                                                             ,value_0244
                                                                             ,value_0245
                                                                             ,value_0246
                                                                             ,value_0247
                                                                             ,value_0248
                                                                             ,value_0249
                                                                             ,value_0250
                                                                             ,value_0251
                                                                             ,value_0252
                                                                             ,value_0253
                                                                             ,value_0254
                                                                             ,value_0255
                                                                             ,value_0256)
                                                           VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        #region【設備、ユーティリティ周期保存テーブルより取得】最大周期数分の計測データ
        public const string S_COLLECTIONDATA_1MIN_PK = @"SELECT   value_0001
                                                            ,value_0002
                                                            ,value_0003
                                                            ,value_0004
                                                            ,value_0005
                                                            ,value_0006
                                                            ,value_0007
                                                            ,value_0008
                                                            ,value_0009
                                                            ,value_0010
                                                            ,value_0011
                                                            ,value_0012
                                                            ,value_0013
                                                            ,value_0014
                                                            ,value_0015
                                                            ,value_0016
                                                            ,value_0017
                                                            ,value_0018
                                                            ,value_0019
                                                            ,value_0020
                                                            ,value_0021
                                                            ,value_0022
                                                            ,value_0023
                                                            ,value_0024
                                                            ,value_0025
                                                            ,value_0026
                                                            ,value_0027
                                                            ,value_0028
                                                            ,value_0029
                                                            ,value_0030
                                                            ,value_0031
                                                            ,value_0032
                                                            ,value_0033
                                                            ,value_0034
                                                            ,value_0035
                                                            ,value_0036
                                                            ,value_0037
                                                            ,value_0038
                                                            ,value_0039
                                                            ,value_0040
                                                            ,value_0041
                                                            ,value_0042
                                                            ,value_0043
                                                            ,value_0044
                                                            ,value_0045
                                                            ,value_0046
                                                            ,value_0047
                                                            ,value_0048
                                                            ,value_0049
                                                            ,value_0050
                                                            ,value_0051
                                                            ,value_0052
                                                            ,value_0053
                                                            ,value_0054
                                                            ,value_0055
                                                            ,value_0056
                                                            ,value_0057
                                                            ,value_0058
                                                            ,value_0059
                                                            ,value_0060
                                                            ,value_0061
                                                            ,value_0062
                                                            ,value_0063
                                                            ,value_0064
                                                            ,value_0065
                                                            ,value_0066
                                                            ,value_0067
                                                            ,value_0068
                                                            ,value_0069
                                                            ,value_0070
                                                            ,value_0071
                                                            ,value_0072
                                                            ,value_0073
                                                            ,value_0074
                                                            ,value_0075
                                                            ,value_0076
                                                            ,value_0077
                                                            ,value_0078
                                                            ,value_0079
                                                            ,value_0080
                                                            ,value_0081
                                                            ,value_0082
                                                            ,value_0083
                                                            ,value_0084
                                                            ,value_0085
                                                            ,value_0086
                                                            ,value_0087
                                                            ,value_0088
                                                            ,value_0089
                                                            ,value_0090
                                                            ,value_0091
                                                            ,value_0092
                                                            ,value_0093
                                                            ,value_0094
                                                            ,value_0095
                                                            ,value_0096
                                                            ,value_0097
                                                            ,value_0098
                                                            ,value_0099
                                                            ,value_0100
                                                            ,value_0101
                                                            ,value_0102
                                                            ,value_0103
                                                            ,value_0104
                                                            ,value_0105
                                                            ,value_0106
                                                            ,value_0107
                                                            ,value_0108
                                                            ,value_0109
                                                            ,value_0110
                                                            ,value_0111
                                                            ,value_0112
                                                            ,value_0113
                                                            ,value_0114
                                                            ,value_0115
                                                            ,value_0116
                                                            ,value_0117
                                                            ,value_0118
                                                            ,value_0119
                                                            ,value_0120
                                                            ,value_0121
                                                            ,value_0122
                                                            ,value_0123
                                                            ,value_0124
                                                            ,value_0125
                                                            ,value_0126
                                                            ,value_0127
                                                            ,value_0128
                                                            ,value_0129
                                                            ,value_0130
                                                            ,value_0131
                                                            ,value_0132
                                                            ,value_0133
                                                            ,value_0134
                                                            ,value_0135
                                                            ,value_0136
                                                            ,value_0137
                                                            ,value_0138
                                                            ,value_0139
                                                            ,value_0140
                                                            ,value_0141
                                                            ,value_0142
                                                            ,value_0143
                                                            ,value_0144
                                                            ,value_0145
                                                            ,value_0146
                                                            ,value_0147
                                                            ,value_0148
                                                            ,value_0149
                                                            ,value_0150
                                                            ,value_0151
                                                            ,value_0152
                                                            ,value_0153
                                                            ,value_0154
                                                            ,value_0155
                                                            ,value_0156
                                                            ,value_0157
                                                            ,value_0158
                                                            ,value_0159
                                                            ,value_0160
                                                            ,value_0161
                                                            ,value_0162
                                                            ,value_0163
                                                            ,value_0164
                                                            ,value_0165
                                                            ,value_0166
                                                            ,value_0167
                                                            ,value_0168
                                                            ,value_0169
                                                            ,value_0170
                                                            ,value_0171
                                                            ,value_0172
                                                            ,value_0173
                                                            ,value_0174
                                                            ,value_0175
                                                            ,value_0176
                                                            ,value_0177
                                                            ,value_0178
                                                            ,value_0179
                                                            ,value_0180
                                                            ,value_0181
                                                            ,value_0182
                                                            ,value_0183
                                                            ,value_0184
                                                            ,value_0185
                                                            ,value_0186
                                                            ,value_0187
                                                            ,value_0188
                                                            ,value_0189
                                                            ,value_0190
                                                            ,value_0191
                                                            ,value_0192
                                                            ,value_0193
                                                            ,value_0194
                                                            ,value_0195
                                                            ,value_0196
                                                            ,value_0197
                                                            ,value_0198
                                                            ,value_0199
                                                            ,value_0200
                                                            ,value_0201
                                                            ,value_0202
                                                            ,value_0203
                                                            ,value_0204
                                                            ,value_0205
                                                            ,value_0206
                                                            ,value_0207
                                                            ,value_0208
                                                            ,value_0209
                                                            ,value_0210
                                                            ,value_0211
                                                            ,value_0212
                                                            ,value_0213
                                                            ,value_0214
                                                            ,value_0215
                                                            ,value_0216
                                                            ,value_0217
                                                            ,value_0218
                                                            ,value_0219
                                                            ,value_0220
                                                            ,value_0221
                                                            ,value_0222
                                                            ,value_0223
                                                            ,value_0224
                                                            ,value_0225
                                                            ,value_0226
                                                            ,value_0227
                                                            ,value_0228
                                                            ,value_0229
                                                            ,value_0230
                                                            ,value_0231
                                                            ,value_0232
                                                            ,value_0233
                                                            ,value_0234
                                                            ,value_0235
                                                            ,value_0236
                                                            ,value_0237
                                                            ,value_0238
                                                            ,value_0239
                                                            ,value_0240
                                                            ,value_0241
                                                            ,value_0242
                                                            ,value_0243
                                                            ,value_0244
                                                            ,value_0245
                                                            ,value_0246
                                                            ,value_0247
                                                            ,value_0248
                                                            ,value_0249
                                                            ,value_0250
                                                            ,value_0251
                                                            ,value_0252
                                                            ,value_0253
                                                            ,value_0254
                                                            ,value_0255
                                                            ,value_0256
                                                      FROM   collection_data_1min
                                                      WHERE  low_system_id = ?
                                                      AND    date_time = ?";
        #endregion

        /// <summary>
        /// 【データ採取状態情報】ステータス例外対応（「参照可能」「データ処理中」ならば「データ取込中」へ変更）
        /// </summary>
        public const string U_LOWSYSTEMSTATUSDATA_STATUS = @"UPDATE lowsystem_status_data SET {0} = '1'
                                                             WHERE date_time = ?";

        /// <summary>
        /// 【データ採取状態情報】ステータス情報の件数
        /// </summary>
        public const string S_LOWSYSTEMSTATUSDATA_STATUS_COUNT = @"select 
                                                            count(*) 
                                                            from lowsystem_status_data 
                                                            where date_time = ?";

        /// <summary>
        /// 【データ採取状態情報】ステータス情報の取得
        /// </summary>
        public const string S_LOWSYSTEMSTATUSDATA_STATUS = @"select 
                                                            {0} 
                                                            from lowsystem_status_data 
                                                            where date_time = ?";

        /// <summary>
        /// 【エネルギーロス抽出状態情報】ステータス情報の更新（データ1件目抽出時）
        /// </summary>
        public const string I_LOWSYSTEMSTATUSDATA_STATUS = @"INSERT INTO lowsystem_status_data( date_time
                                                                ,state_001
                                                                ,state_002
                                                                ,state_003
                                                                ,state_004
                                                                ,state_005
                                                                ,state_006
                                                                ,state_007
                                                                ,state_008
                                                                ,state_009
                                                                ,state_010
                                                                ,state_011
                                                                ,state_012
                                                                ,state_013
                                                                ,state_014
                                                                ,state_015
                                                                ,state_016
                                                                ,state_017
                                                                ,state_018
                                                                ,state_019
                                                                ,state_020)
                                                            VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// エネルギーロス抽出用データ取得
        /// </summary>
        public const string S_LINE_INFO_DATA = @"select line_id,
                                                 ene_lowsystem_id,
                                                 ene_id,
                                                 p_lowsystem_id,
                                                 p_id,
                                                 util_lowsystem_id,
                                                 util_id,
                                                 shift_time
                                                 from line_info";

        /// <summary>
        /// エネルギーロス抽出状態情報テーブル 各モジュールの状態を変更
        /// </summary>
        public const string U_ENERGYLOSSSTATUS_DATA = @"UPDATE energyloss_status_data SET {0} = '{1}'
                                                             WHERE date_time = ?";

        /// <summary>
        /// 【エネルギロス抽出状態情報】ステータス情報の件数
        /// </summary>
        public const string S_ENERGYLOSSSTATUS_DATA_COUNT = @"select 
                                                            count(*) 
                                                            from energyloss_status_data 
                                                            where date_time = ?";

        /// <summary>
        /// 【エネルギーロス抽出状態情報】設備毎のステータス前回抽出情報の追加
        /// （データ取得時用）
        /// </summary>
        public const string I_ENERGYLOSSSTATUSDATA_STATUS = @"INSERT INTO energyloss_status_data( date_time
                                                                ,state_001
                                                                ,state_002
                                                                ,state_003
                                                                ,state_004
                                                                ,state_005
                                                                ,state_006
                                                                ,state_007
                                                                ,state_008
                                                                ,state_009
                                                                ,state_010
                                                                ,state_011
                                                                ,state_012
                                                                ,state_013
                                                                ,state_014
                                                                ,state_015
                                                                ,state_016
                                                                ,state_017
                                                                ,state_018
                                                                ,state_019
                                                                ,state_020
                                                                ,state_021
                                                                ,state_022
                                                                ,state_023
                                                                ,state_024
                                                                ,state_025
                                                                ,state_026
                                                                ,state_027
                                                                ,state_028
                                                                ,state_029
                                                                ,state_030
                                                                ,state_031
                                                                ,state_032
                                                                ,state_033
                                                                ,state_034
                                                                ,state_035
                                                                ,state_036
                                                                ,state_037
                                                                ,state_038
                                                                ,state_039
                                                                ,state_040
                                                                ,state_041
                                                                ,state_042
                                                                ,state_043
                                                                ,state_044
                                                                ,state_045
                                                                ,state_046
                                                                ,state_047
                                                                ,state_048
                                                                ,state_049
                                                                ,state_050)
                                                            VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                                                   ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 【エネルギーロス抽出状態情報テーブル】
        /// </summary>
        public const string S_ENERGYLOSSSTATUS_DATA = @"select {0} 
                                                        from energyloss_status_data
                                                        where date_time = ?";

        /// <summary>
        /// 要因項目設定情報テーブルより点数設定されている要因のlowsystem_idの取得
        /// </summary>
        public const string S_POSSIBLECAUSEINFO_LOWSYSTEMID = @"select lowsystem_id 
                                                         from possible_cause_info
                                                         where line_id = ?";


        /// <summary>
        /// 計測データ情報テーブル（回転率基準値（10point））を更新するか確認するために取得
        /// </summary>
        public const string S_D_OPERATION_POINT_INFO = @"select operation 
                                                         from d_operation_point_info
                                                         where point_id = ?";

        /// <summary>
        /// 【設備、ユーティリティ周期保存テーブルより取得】
        /// </summary>
        public const string D_COLLECTION_DATA_1MIN = @"DELETE FROM  collection_data_1min
                                                         WHERE low_system_id = ?
                                                         AND   date_time = ?";

        /// <summary>
        /// 変更以前のデータを削除
        /// </summary>
        public const string D_COLLECTION_DATA_1MIN_ALL = @"DELETE FROM  collection_data_1min
                                                         WHERE low_system_id = ?";

        /// <summary>
        /// データ収集テーブルの件数取得
        /// </summary>
        public const string S_COLLECTION_INFO_COUNT_EXECUTION = @"select COUNT(1) FROM  collection_info
                                                         WHERE execution_date >= ?";
        #endregion

        /// <summary>
        /// 【改善前後効果画面】改善前後データ出力時の取得情報
        /// 立上りのムダ時間情報（設備）
        /// </summary>
        public const string S_ELSTARTUPDATA_PK_LINEID = @"select        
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
                                                        el_startup_data.line_id={0} and                                                                    
                                                        el_startup_data.line_id=el_day_cause_data.line_id and                                             
                                                        el_day_cause_data.date_time = (case when strftime('%H:%M', el_startup_data.date_time)<='{1}' then strftime('%Y-%m-%d', el_startup_data.date_time,'-1 day')                               
                                                        else strftime('%Y-%m-%d', el_startup_data.date_time) end) and
                                                        el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        /// <summary>
        /// 【改善前後効果画面】改善前後データ出力時の取得情報
        /// 立下りのムダ時間情報（設備）
        /// </summary>
        public const string S_ELSHUTDOWNDATA_PK_LINEID = @"select        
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
                                                         el_shutdown_data.line_id={0} and                                                                        
                                                         el_shutdown_data.line_id=el_day_cause_data.line_id and                                                 
                                                         el_day_cause_data.date_time = (case when strftime('%H:%M', el_shutdown_data.date_time)<='{1}' then strftime('%Y-%m-%d', el_shutdown_data.date_time,'-1 day')
                                                         else strftime('%Y-%m-%d', el_shutdown_data.date_time) end) and
                                                         el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        /// <summary>
        /// 【改善前後効果画面】改善前後データ出力時の取得情報
        /// ユーティリティのムダ時間情報（立上）
        /// </summary>
        public const string S_ELUTILSTARTUPDATA_PK_LINEID = @"select        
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
                                                            el_util_startup_data.line_id={0} and                                                                           
                                                            el_util_startup_data.line_id=el_day_cause_data.line_id and                                                    
                                                            el_day_cause_data.date_time = (case when strftime('%H:%M', el_util_startup_data.date_time)<='{1}' then strftime('%Y-%m-%d', el_util_startup_data.date_time,'-1 day')
                                                            else strftime('%Y-%m-%d', el_util_startup_data.date_time) end) and
                                                            el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        /// <summary>
        /// 【改善前後効果画面】改善前後データ出力時の取得情報
        /// ユーティリティのムダ時間情報（立下）
        /// </summary>
        public const string S_ELUTILSHUTDOWNDATA_PK_LINEID = @"select        
                                                             el_util_shutdown_data.evaluation_value   as evaluation_value        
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
                                                             el_util_shutdown_data.line_id={0} and                                                                                
                                                             el_util_shutdown_data.line_id=el_day_cause_data.line_id and                                                         
                                                             el_day_cause_data.date_time = (case when strftime('%H:%M',el_util_shutdown_data.date_time)<='{1}' then strftime('%Y-%m-%d', el_util_shutdown_data.date_time,'-1 day')
                                                             else strftime('%Y-%m-%d', el_util_shutdown_data.date_time) end) and      
                                                             el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        /// <summary>
        /// 【改善前後効果画面】改善前後データ出力時の取得情報
        /// 設備上げ日報（設備）
        /// </summary>
        public const string S_ELDAYDATA_PK_LINEID = @"select        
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
                                                    el_day_cause_data.line_id={0} and                                              
                                                    el_day_cause_data.line_id=el_day_data.line_id and                       
                                                    el_day_cause_data_cmn.date_time = el_day_data.date_time and                   
                                                    el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        /// <summary>
        /// 【改善前後効果画面】改善前後データ出力時の取得情報
        /// 設備上げ日報（設備）
        /// </summary>
        public const string S_ELDAYDATA_PK_LINEID_FORPRODUCTUNIT = @"select        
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
                                                                   el_day_cause_data.line_id={0} and                                           
                                                                   el_day_cause_data.line_id=el_day_data.line_id and                    
                                                                   el_day_cause_data_cmn.date_time = el_day_data.date_time and                
                                                                   el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        /// <summary>
        /// 改善前後データ出力時の取得情報
        /// 立上りのムダ時間情報（設備）：グラフ描画用
        /// </summary>
        public const string S_ELSTARTUPDATA_GRAPH_PK_LINEID = @"select
                                                        el_startup_data.date_time        
                                                        ,strftime('%Y/%m/%d %H:%M', el_startup_data.strtup_date_time) as date_time2             
                                                        ,el_startup_data.evaluation_value                      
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
                                                        el_startup_data.line_id={0} and                                                                    
                                                        el_startup_data.line_id=el_day_cause_data.line_id and                                             
                                                        el_day_cause_data.date_time = (case when strftime('%H:%M', el_startup_data.date_time)<='{1}' then strftime('%Y-%m-%d', el_startup_data.date_time,'-1 day')                               
                                                        else strftime('%Y-%m-%d', el_startup_data.date_time) end) and
                                                        el_day_cause_data_cmn.date_time = el_day_cause_data.date_time";

        /// <summary>
        /// 改善前後データ出力時の取得情報
        /// 立下りのムダ時間情報（設備）：グラフ描画用
        /// </summary>
        public const string S_ELSHUTDOWNDATA_GRAPH_PK_LINEID = @"select
                                                         el_shutdown_data.date_time               
                                                         ,strftime('%Y/%m/%d %H:%M', el_shutdown_data.shtdwn_date_time) as date_time2             
                                                         ,el_shutdown_data.evaluation_value                        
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
                                                         el_shutdown_data.line_id={0} and                                                                        
                                                         el_shutdown_data.line_id=el_day_cause_data.line_id and                                                 
                                                         el_day_cause_data.date_time = (case when strftime('%H:%M', el_shutdown_data.date_time)<='{1}' then strftime('%Y-%m-%d', el_shutdown_data.date_time,'-1 day')
                                                         else strftime('%Y-%m-%d', el_shutdown_data.date_time) end) and
                                                         el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        /// <summary>
        /// 改善前後データ出力時の取得情報
        /// ユーティリティのムダ時間情報（立上）：グラフ描画用
        /// </summary>
        public const string S_ELUTILSTARTUPDATA_GRAPH_PK_LINEID = @"select        
                                                            el_util_startup_data.date_time
                                                            ,el_util_startup_data.date_time as date_time2              
                                                            ,el_util_startup_data.evaluation_value                            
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
                                                            el_util_startup_data.line_id={0} and                                                                           
                                                            el_util_startup_data.line_id=el_day_cause_data.line_id and                                                    
                                                            el_day_cause_data.date_time = (case when strftime('%H:%M', el_util_startup_data.date_time)<='{1}' then strftime('%Y-%m-%d', el_util_startup_data.date_time,'-1 day')
                                                            else strftime('%Y-%m-%d', el_util_startup_data.date_time) end) and
                                                            el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        /// <summary>
        /// 改善前後データ出力時の取得情報
        /// ユーティリティのムダ時間情報（立下）：グラフ描画用
        /// </summary>
        public const string S_ELUTILSHUTDOWNDATA_GRAPH_PK_LINEID = @"select        
                                                             el_util_shutdown_data.date_time
                                                             ,el_util_shutdown_data.date_time as date_time2        
                                                             ,el_util_shutdown_data.evaluation_value   as evaluation_value                             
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
                                                             el_util_shutdown_data.line_id={0} and                                                                                
                                                             el_util_shutdown_data.line_id=el_day_cause_data.line_id and                                                         
                                                             el_day_cause_data.date_time = (case when strftime('%H:%M',el_util_shutdown_data.date_time)<='{1}' then strftime('%Y-%m-%d', el_util_shutdown_data.date_time,'-1 day')
                                                             else strftime('%Y-%m-%d', el_util_shutdown_data.date_time) end) and      
                                                             el_day_cause_data_cmn.date_time = el_day_cause_data.date_time ";

        /// <summary>
        /// 改善前後データ出力時の取得情報
        /// 設備上げ日報（設備）：グラフ描画用
        /// </summary>
        public const string S_ELDAYDATA_GRAPH_PK_LINEID = @"select        
                                                    el_day_data.date_time
                                                    ,el_day_data.date_time as date_time2        
                                                    ,el_day_data.evaluation_value_onrate  as evaluation_value                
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
                                                    from el_day_data,el_day_cause_data,el_day_cause_data_cmn
                                                    where
                                                    el_day_cause_data.line_id={0} and                                              
                                                    el_day_cause_data.line_id=el_day_data.line_id and                       
                                                    el_day_cause_data_cmn.date_time = el_day_data.date_time and                   
                                                    el_day_cause_data_cmn.date_time = el_day_cause_data.date_time and 
                                                    el_day_data.evaluation_value_onrate is not null";

        /// <summary>
        /// 改善前後データ出力時の取得情報
        /// 設備上げ日報（設備）：グラフ描画用
        /// </summary>
        public const string S_ELDAYDATA_GRAPH_PK_LINEID_FORPRODUCTUNIT = @"select        
                                                                   el_day_data.date_time
                                                                   ,el_day_data.date_time as date_time2   
                                                                   ,el_day_data.evaluation_value_spcon    as evaluation_value               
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
                                                                   from el_day_data,el_day_cause_data,el_day_cause_data_cmn
                                                                   where
                                                                   el_day_cause_data.line_id={0} and                                           
                                                                   el_day_cause_data.line_id=el_day_data.line_id and                    
                                                                   el_day_cause_data_cmn.date_time = el_day_data.date_time and                
                                                                   el_day_cause_data_cmn.date_time = el_day_cause_data.date_time and 
                                                                   el_day_data.evaluation_value_spcon is not null";

        /// <summary>
        ///【診断結果一時情報】 閾値情報抽出SQL
        /// </summary>
        public const string S_LASTTHSHDATA_LINEID = @"select 
                                                    last_thsh             
                                                    from last_thsh_data   
                                                    where 
                                                    line_id=? and        
                                                    ev_type=? and       
                                                    manual_flg=? ";

        /// <summary>
        ///【要因項目設定情報】
        /// </summary>
        public const string S_POSSIBLECAUSEINFO_LINEID = @"select
                                                         data_type                 
                                                         ,divid_num                
                                                         ,max                      
                                                         ,min
                                                         ,cause_id
                                                         ,line_id 
                                                         ,divid_method                      
                                                         from possible_cause_info
                                                         where
                                                         line_id=?";

        /// <summary>
        /// 要因詳細分類（詳細ｹﾞｰｼﾞ情報）テーブル
        /// </summary>
        public const string S_USERFBPADATA_FORPOINTA = @"select 
                                                           point               
                                                           from user_fbpA_data
                                                           where
                                                           line_id=? and      
                                                           ev_type=? and      
                                                           cause_id=? ";

        /// <summary>
        ///【要因項目設定情報】
        /// </summary>
        public const string S_POSSIBLECAUSEINFO_FORDIVMETHOD = @"select
                                                              divid_method              
                                                              from possible_cause_info
                                                              where
                                                              line_id=? and            
                                                              cause_id=?";

        /// <summary>
        /// 要因詳細分類（詳細ﾃﾞｰﾀ部分情報）テーブル
        /// </summary>
        public const string S_USERFBPBDATA_FORPOINTB = @"select
                                                         point               
                                                         from user_fbpB_data
                                                         where
                                                         line_id=? and      
                                                         ev_type=? and      
                                                         cause_id=? and     
                                                         cause_det_id=?";

        /// <summary>
        /// 【診断結果一時情報】 診断結果（以前）情報削除SQL
        /// </summary>
        public const string D_DIAGNOSISRESULTDATA_LINEID_EVID_MANUALFLG = @"delete from diagnosis_result_data
                                    where
                                    line_id=? and                   
                                    ev_id=? and                     
                                    manual_flg=?";

        /// <summary>
        /// 【診断結果一時情報】 診断結果情報登録SQL
        /// </summary>
        public const string I_DIAGNOSISRESULTDATA = @"insert into diagnosis_result_data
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
                                                      (?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// ダッシュボード(パネル)情報テーブル
        /// </summary>
        public const string S_DASHBOARDPANELDATA_TYPE = @"select
                                                          id                       
                                                          ,book_id                 
                                                          ,line_id                 
                                                          ,factor_evtype           
                                                          from dashboard_panel_data
                                                          where
                                                          type=12 and              
                                                          data_display_period=1";

        /// <summary>
        /// 【計測データ表示SQL】
        /// 計測データ情報
        /// </summary>
        public const string S_LINEPOINTINFO_PK_FOR_POINTINFO = @"SELECT 
                                                                 line_id
                                                                ,point_id
                                                                ,point_name
                                                                ,point_unit
                                                                ,point_type
                                                                ,decimal_point                
                                                                ,{0} AS low_system_id                
                                                               FROM line_point_info
                                                               WHERE line_id=?
                                                                AND point_id in ({1})";

        /// <summary>
        /// 【計測データ表示SQL】
        /// 計測データ情報
        /// </summary>
        public const string S_DOPERATIONPOINTINFO_PK_FOR_POINTINFO = @"SELECT 
                                                                     point_id
                                                                    ,point_name
                                                                    ,point_unit
                                                                    ,point_type
                                                                    ,operation
                                                                    ,decimal_point
                                                                    ,3000 AS low_system_id                 
                                                                   FROM  d_operation_point_info
                                                                   WHERE point_id IN ({0})";

        /// <summary>
        /// 最新状態情報テーブル
        /// </summary>
        public const string D_LINEDATALATEST_DATETIME = @"DELETE FROM line_data_latest
                                                     WHERE       date_time < ? OR  date_time > ?";

        /// <summary>
        /// 最新状態情報テーブル
        /// </summary>
        public const string S_LINEDATALATEST_COUNT_DATETIME = @"SELECT COUNT(1) as count
                                                     FROM   line_data_latest
                                                     WHERE  date_time = ? ";

        /// <summary>
        /// 最新状態情報テーブル更新
        /// </summary>
        public const string U_LINEDATALATEST_DATETIME = @"UPDATE line_data_latest 
                                                     SET   {0}
                                                     WHERE  date_time = ? ";

        /// <summary>
        /// 最新状態情報テーブル
        /// </summary>
        public const string I_LINEDATALATEST_LINEDATA = @"INSERT INTO  line_data_latest (
                                                                              date_time
                                                                             {0} )
                                                     VALUES(?{1}) ";

        /// <summary>
        /// 【最新の状態を確認】データを表示する
        /// 設備計測データ情報（メイン）、計測データ情報（メイン）
        /// </summary>
        public const string S_LINE_POINT_INFO_DATA = @"SELECT {0}
                                                        FROM {1}
                                                        WHERE date_time >= ?
                                                        AND date_time <= ?
                                                        AND line_id = ?
                                                        ORDER BY date_time";
        #region ダッシュボード帳票

        /// <summary>
        /// 【診断結果一時情報】 診断結果情報抽出SQL
        /// </summary>
        public const string S_DIAGNOSISRESULTDATA_LINEID = @"SELECT 
                                                    rank AS no
                                                    ,cat
                                                    ,det
                                                    ,money AS improvement
                                                    ,division_number_a
                                                    ,division_width_b
                                                    ,lower_limit_c
                                                    FROM diagnosis_result_data
                                                    WHERE 
                                                    ev_id =? AND 
                                                    line_id =? AND 
                                                    original_from_date =? AND
                                                    original_to_date =? AND
                                                    manual_flg = 1 
                                                    ORDER BY rank ";

        /// <summary>
        /// 設備情報情報抽出SQL
        /// </summary>
        public const string S_LINEINFO_LINEID = @"SELECT 
                                                    p_lowsystem_id 
                                                    ,p_id
                                                    FROM line_info 
                                                    WHERE 
                                                    line_id=? ";

        /// <summary>
        /// 回転基準値（10point）抽出SQL
        /// </summary>
        public const string S_DOPERATIONPOINTINFO_POINTID = @"SELECT 
                                                    point_unit 
                                                    FROM d_operation_point_info 
                                                    WHERE 
                                                    point_id=? ";

        /// <summary>
        /// 計測データ情報抽出SQL
        /// </summary>
        public const string S_POINTINFO_POINTID = @"SELECT 
                                                    point_unit 
                                                    FROM point_info 
                                                    WHERE 
                                                    low_system_id =? AND 
                                                    point_id  =? ";

        /// <summary>
        /// 要因項目設定情報抽出SQL
        /// </summary>
        public const string S_POSSIBLECAUSEINFO_CAUSEID = @"SELECT 
                                                    lowsystem_id 
                                                    ,point_id
                                                    ,cause_name
                                                    ,data_type
                                                    FROM possible_cause_info 
                                                    WHERE 
                                                    line_id =? AND 
                                                    cause_id  =? ";

        /// <summary>
        /// 計測データ情報抽出SQL
        /// </summary>
        public const string S_POINTINFO_LOWSYSTEMID = @"SELECT 
                                                    point_unit 
                                                    FROM point_info 
                                                    WHERE 
                                                    low_system_id =? AND 
                                                    point_id =? ";

        /// <summary>
        /// 【ダッシュボード(パネル）】リレーション情報
        /// </summary>
        public const string I_PANELDATAINFO = @"INSERT INTO panel_data (
                                                        id,
                                                        type,
                                                        update_datetime,
                                                        title,
                                                        line_id,
                                                        original_from_date,
                                                        original_to_date,
                                                        factor_evtype
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)";

        /// <summary>
        /// 【ダッシュボード(パネル）】リレーション情報
        /// </summary>
        public const string U_PANELDATAINFO_ID = @"UPDATE panel_data
                                                        SET type = ? ,
                                                        update_datetime = ? ,
                                                        title = ? ,
                                                        line_id = ? ,
                                                        original_from_date = ? ,
                                                        original_to_date = ? ,
                                                        factor_evtype = ?
                                                        WHERE 
                                                        id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】リレーション情報
        /// 要因ランキング存在確認用
        /// </summary>
        public const string S_PANELDATARANKINGINFO = @"SELECT 
                                                    id 
                                                    FROM panel_data_ranking 
                                                    WHERE 
                                                    id =? AND 
                                                    lossenergy_rank =? ";

        /// <summary>
        /// 【ダッシュボード(パネル）】リレーション情報
        /// 要因ランキング削除用
        /// </summary>
        public const string D_PANELDATARANKINGINFO = @"DELETE FROM panel_data_ranking WHERE id=?";

        /// <summary>
        /// 【ダッシュボード(パネル）】リレーション情報
        /// 要因ランキング
        /// </summary>
        public const string I_PANELDATARANKINGINFO = @"INSERT INTO panel_data_ranking (
                                                        id,
                                                        lossenergy_rank,
                                                        factor_original_rank_cat,
                                                        factor_original_rank_det,
                                                        factor_original_rank_kaizen
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)";

        /// <summary>
        /// 【ダッシュボード(パネル）】リレーション情報
        /// 要因ランキング更新用
        /// </summary>
        public const string U_PANELDATARANKINGINFO = @"UPDATE panel_data_ranking
                                                        SET factor_original_rank_cat = ? ,
                                                        factor_original_rank_det = ?,
                                                        factor_original_rank_kaizen = ?
                                                        WHERE
                                                        lossenergy_rank = ? AND
                                                        id = ?";
        #region 詳細ゲージ

        /// <summary>
        /// 【詳細ゲージ】リレーション情報
        /// 要因詳細分類（詳細ゲージ）更新用
        /// </summary>
        public const string U_USERFBPADATA_LINEID = @"UPDATE user_fbpA_data
                                                        SET point = ? 
                                                        WHERE 
                                                        line_id = ? AND
                                                        ev_type = ? AND
                                                        cause_id = ?";

        /// <summary>
        /// 【詳細ゲージ】リレーション情報
        /// 要因詳細分類（詳細ゲージ）挿入用
        /// </summary>
        public const string I_USERFBPADATA = @"INSERT INTO user_fbpA_data (
                                                        line_id,
                                                        ev_type,
                                                        cause_id,
                                                        point
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)";

        /// <summary>
        /// 【詳細ゲージ】発生項目判定用
        /// 要因項目設定情報抽出SQL
        /// </summary>
        public const string S_POSSIBLECAUSEINFO_DIVID = @"SELECT 
                                                    divid_method 
                                                    FROM possible_cause_info 
                                                    WHERE 
                                                    divid_method = 1 AND
                                                    line_id =? AND 
                                                    cause_id =? ";

        /// <summary>
        /// 【詳細ゲージ】発生項目有無確認
        /// 要因詳細分類（詳細ﾃﾞｰﾀ部分情報）テーブル抽出SQL
        /// </summary>
        public const string S_POSSIBLECAUSEINFO_DIVIDMETHOD = @"SELECT 
                                                    data_type 
                                                    FROM possible_cause_info 
                                                    WHERE 
                                                    data_type <>4 AND
                                                    line_id =? AND 
                                                    cause_id =? AND 
                                                    divid_method = 1 ";

        /// <summary>
        /// 【詳細ゲージ】
        /// 要因詳細分類（詳細ﾃﾞｰﾀ部分情報）更新用
        /// </summary>
        public const string U_USERFBPBDATA_LINEID = @"UPDATE user_fbpB_data
                                                        SET point = ? 
                                                        WHERE 
                                                        line_id = ? AND
                                                        ev_type = ? AND
                                                        cause_id = ? AND
                                                        cause_det_id = ?";

        /// <summary>
        /// 【詳細ゲージ】
        /// 要因詳細分類（詳細ﾃﾞｰﾀ部分情報）挿入用
        /// </summary>
        public const string I_USERFBPBDATA = @"INSERT INTO user_fbpB_data (
                                                        line_id,
                                                        ev_type,
                                                        cause_id,
                                                        cause_det_id,
                                                        point
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)";

        /// <summary>
        /// 【詳細ゲージ】
        /// 要因詳細分類（詳細ゲージ）の参照をするSQL
        /// </summary>
        public const string S_USERFBPADATA_POINT = @"SELECT 
                                                    point 
                                                    FROM user_fbpA_data 
                                                    WHERE 
                                                    line_id =? AND 
                                                    ev_type =? AND 
                                                    cause_id = ? ";

        /// <summary>
        /// 【詳細ゲージ】要因項目見込評価額取得
        /// </summary>
        public const string S_USERFBPBDATA_POINT = @"SELECT 
                                                    point 
                                                    FROM user_fbpB_data 
                                                    WHERE 
                                                    line_id =? AND 
                                                    ev_type =? AND 
                                                    cause_id =? AND 
                                                    cause_det_id = ? ";
        #endregion

        /// <summary>
        /// 【エネルギーロス情報（シンプル履歴）】データ取得情報取得SQL
        /// </summary>
        public const string S_ENELGYLOSSSTATUSDATA_DATETIME_FORLINE = @"SELECT state_{0}	
                                                     FROM   energyloss_status_data
                                                     WHERE  date_time = ?  ";

        /// <summary>
        /// 【エネルギーロス情報（シンプル履歴）】「立上のムダ時間情報(設備)」から該当Day分を削除
        /// </summary>
        public const string D_ELSTARTUPDATA_LINEID_DATETIME = @"DELETE FROM el_startup_data												
                                                        WHERE  line_id = ? AND date_time >= ? AND date_time <= ? ";

        /// <summary>
        /// 【エネルギーロス情報（シンプル履歴）】「立下りのムダ時間情報(設備)」から該当Day分を削除
        /// </summary>
        public const string D_ELSHUTDOWNDATA_LINEID_DATETIME = @"DELETE FROM el_shutdown_data												
                                                        WHERE  line_id = ? AND date_time >= ? AND date_time <= ? ";

        /// <summary>
        /// 【エネルギーロス情報（シンプル履歴）】「ユーティリティのムダ時間情報 (立上） 」から該当Day分を削除
        /// </summary>
        public const string D_ELUTISTARTUP_DATA_LINEID_DATETIME = @"DELETE FROM el_util_startup_data												
                                                        WHERE  line_id = ? AND date_time >= ? AND date_time <= ? ";

        /// <summary>
        /// 【エネルギーロス情報（シンプル履歴）】「ユーティリティのムダ時間情報 (立下） 」から該当Day分を削除
        /// </summary>
        public const string D_ELUTILSHUTDOWNDATA_LINEID_DATETIME = @"DELETE FROM el_util_shutdown_data												
                                                        WHERE  line_id = ? AND date_time >= ? AND date_time <= ? ";

        /// <summary>
        /// 【エネルギーロス情報（シンプル履歴）】「設備上げ日報 (設備） 」から該当Day分を削除
        /// </summary>
        public const string D_ELDAYDATA_LINEID_DATETIME = @"DELETE FROM el_day_data												
                                                        WHERE  line_id = ? AND date_time = ? ";

        /// <summary>
        /// 【CSV出力の履歴管理】「設備上げ日報 (原因金額管理） 」から該当Day分を削除
        /// </summary>
        public const string D_ELDAYCAUSE_DATA_LINEID_DATETIME = @"DELETE FROM el_day_cause_data												
                                                        WHERE  line_id = ? AND date_time = ? ";

        /// <summary>
        /// 【CSV出力の履歴管理】「設備上げ日報 (原因金額管理） 」から該当Day分を削除
        /// </summary>
        public const string D_ELDAYCAUSEDATACMN_PK = @"DELETE FROM el_day_cause_data_cmn												
												
                                                        WHERE  date_time = ? ";


        /// <summary>
        /// 【エネルギーロス情報（シンプル履歴）】「エネルギーロス情報」から該当Day分を削除
        /// </summary>
        public const string D_ENERGYLOSSDATA_LINEID_DATETIME = @"DELETE FROM energyloss_data												
                                                        WHERE  line_id = ? AND date_time >= ? AND date_time <= ? ";

        /// <summary>
        /// 【エネルギーロス情報（シンプル履歴）】「エネルギーロス情報(日）」から該当Day分を削除
        /// </summary>
        public const string D_ENERGYLOSSDATADAY_LINEID_DATETIME = @"DELETE FROM energyloss_data_day												
                                                        WHERE  line_id = ? AND date_time = ? ";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL（テーブル：dashboard_panel_data）
        /// </summary>
        public const string S_DIAGNOSIS_DASHBOARD_PANEL_DATA = @"SELECT 
                                                                     id
                                                                    ,book_id
                                                                    ,sheet_id
                                                                    ,type
                                                                    ,x
                                                                    ,y
                                                                    ,width
                                                                    ,height
                                                                    ,zindex
                                                                    ,title
                                                                    ,title_font_name
                                                                    ,title_font_size
                                                                    ,title_font_style
                                                                    ,title_rgb
                                                                    ,title_font_gdicharset
                                                                    ,title_width
                                                                    ,title_height
                                                                    ,title_visible
                                                                    ,data_display_period
                                                                    ,line_id
                                                                    ,original_from_date
                                                                    ,original_to_date
                                                                    ,worst_type
                                                                    ,energyloss_type
                                                                    ,thsh_startup
                                                                    ,thsh_shutdown
                                                                    ,thsh_util_startup
                                                                    ,thsh_util_shutdown
                                                                    ,thsh_onrate
                                                                    ,thsh_spcon
                                                                    ,factor_evtype
                                                                    ,box_factor_cat
                                                                    ,kaizen_from_date2
                                                                    ,kaizen_to_date2
                                                                    ,legend_position
                                                                    ,legend_visible
                                                                    ,kaizen_factor_evtype
                                                                    ,startup_visible
                                                                    ,shutdown_visible
                                                                    ,utilstartup_visible
                                                                    ,utilshutdown_visible
                                                                    ,onrate_visible
                                                                    ,spcon_visible
                                                                    ,stoppower_visible
                                                                    ,utiloffpower_visible
                                                                    ,breaktimepower_visible
                                                                    ,utilbreaktimepower_visible
                                                                    ,wraptext_visible
                                                                FROM dashboard_panel_data
                                                                WHERE book_id = ?
                                                                ORDER BY zindex";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(管理テーブル：panel_data)
        /// </summary>
        public const string S_PANELDATA_DIAGNOSISLIST = @"SELECT
                                                             id
                                                            ,type
                                                            ,update_datetime
                                                            ,title
                                                            ,line_id
                                                            ,original_from_date
                                                            ,original_to_date
                                                            ,worst_type
                                                            ,energyloss_type
                                                            ,thsh_startup
                                                            ,thsh_shutdown
                                                            ,thsh_util_startup
                                                            ,thsh_util_shutdown
                                                            ,thsh_onrate
                                                            ,thsh_spcon
                                                            ,factor_evtype
                                                            ,box_factor_cat
                                                            ,kaizen_from_date2
                                                            ,kaizen_to_date2
                                                            ,legend_position
                                                            ,legend_visible
                                                            ,kaizen_factor_evtype
                                                            ,startup_visible
                                                            ,shutdown_visible
                                                            ,utilstartup_visible
                                                            ,utilshutdown_visible
                                                            ,onrate_visible
                                                            ,spcon_visible
                                                            ,stoppower_visible
                                                            ,utiloffpower_visible
                                                            ,breaktimepower_visible
                                                            ,utilbreaktimepower_visible
                                                        FROM  panel_data
                                                        ORDER BY id";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：panel_data_worst_ranking)
        /// 位置履歴管理対応
        /// ダッシュボードパネル情報が「1：診断対象設備」の場合に使用
        /// </summary>
        public const string S_DIAGNOSIS_WORSTRANKING_PASTNEW = @"SELECT 
                                                                     wr.worst_rank          AS rank
                                                                    ,wr.line_id             AS line
                                                                    ,ln.line_name           AS name
                                                                    ,0.0                    AS value
                                                                FROM panel_data_worst_ranking wr 
                                                                    LEFT JOIN line_info ln ON wr.line_id = ln.line_id 
                                                                WHERE wr.id = ?
                                                                ORDER BY wr.worst_rank";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL
        /// (テーブル：dashboard_panel_data_worst_ranking)
        /// 位置履歴管理対応
        /// ダッシュボードパネル情報が「1：まち診断対象設備」の場合に使用
        /// </summary>
        public const string S_DIAGNOSIS_WORSTRANKING_PAST = @"SELECT 
                                                                     worst_original_rank    AS rank
                                                                    ,line_id                AS line
                                                                    ,line_name              AS name
                                                                    ,0.0                    AS value
                                                                FROM dashboard_panel_data_worst_ranking 
                                                                WHERE id = ? AND book_id = ? AND sheet_id = ?
                                                                ORDER BY worst_original_rank";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：attention_line_data)
        /// ダッシュボードパネル情報が「2：本診断対象設備」の場合に使用
        /// </summary>
        public const string S_DIAGNOSIS_WORSTRANKING_NOW_ATTENTION = @"SELECT 
                                                                             line_id
                                                                            ,original_from_date     AS from_date
                                                                            ,original_to_date       AS to_date
                                                                            ,variation
                                                                            ,roomfor_kaizen_5
                                                                            ,roomfor_kaizen_3
                                                                        FROM attention_line_data
                                                                        WHERE manual_flg = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：attention_line_data)
        /// 設備指定情報設定のため
        /// ダッシュボードパネル情報が「2：本診断対象設備」の場合に使用
        /// </summary>
        public const string S_DIAGNOSIS_WORSTRANKING_NOW_ATTENTION_LINE = @"SELECT 
                                                                             line_id
                                                                            ,original_from_date     AS from_date
                                                                            ,original_to_date       AS to_date
                                                                        FROM attention_line_data
                                                                        WHERE line_id = ? AND manual_flg = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：line_info)
        /// </summary>
        public const string S_DIAGNOSIS_LINE_INFO = @"SELECT 
                                                             line_id            AS line
                                                            ,line_name          AS name
                                                            ,ene_lowsystem_id
                                                            ,ene_id
                                                            ,p_lowsystem_id
                                                            ,p_id
                                                            ,util_lowsystem_id
                                                            ,util_id
                                                        FROM line_info
                                                        WHERE line_id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】診断テーブル情報取得SQL
        /// エネルギーロス診断結果
        /// </summary>
        public const string S_DIAGNOSIS_ENERGYLOSS_DATA = @"SELECT 
                                                                 date_time 
                                                                ,{1}        AS value 
                                                            FROM {0} dt 
                                                            WHERE line_id = ? AND date_time >= ? AND date_time <= ? 
                                                            ORDER BY date_time";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：last_thsh_data)
        /// 選択した着目データ
        /// </summary>
        public const string S_DIAGNOSIS_LAST_THSH_DATA = @"SELECT 
                                                                 ev_type
                                                                ,original_from_date     AS from_date 
                                                                ,original_to_date       AS to_date 
                                                                ,last_thsh
                                                            FROM last_thsh_data 
                                                            WHERE line_id = ? AND manual_flg = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：last_thsh_data)
        /// 選択した着目データ（エネルギーロス診断結果(基礎分析3)用）
        /// </summary>
        public const string S_DIAGNOSIS_LAST_THSH_DATA_BASIC3 = @"SELECT 
                                                                 original_from_date     AS from_date 
                                                                ,original_to_date       AS to_date 
                                                            FROM last_thsh_data 
                                                            WHERE line_id = ? AND manual_flg = ? AND ev_type = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：line_point_info)
        /// </summary>
        public const string S_DIAGNOSIS_LINE_POINT_INFO = @"SELECT 
                                                                 point_id
                                                                ,point_name
                                                                ,point_unit
                                                                ,decimal_point
                                                            FROM line_point_info
                                                            WHERE line_id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：break_time_info)
        /// 見逃し時間（H）を計算するのに使用
        /// </summary>
        public const string S_DIAGNOSIS_BREAK_TIME_INFO_COUNT = @"SELECT 
                                                                    COUNT(break_id)     AS break_count
                                                                    FROM break_time_info 
                                                                    WHERE line_id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：panel_data_ranking)
        /// 要因と見込評価額情報取得（種別取得）
        /// 位置履歴管理対応
        /// ダッシュボードパネル情報が「1：診断対象設備」の場合に使用
        /// </summary>
        public const string S_DIAGNOSIS_FACTOR_EV_PASTNEW = @"SELECT 
                                                                 lossenergy_rank             AS rank
                                                                ,factor_original_rank_cat    AS cause_id
                                                                ,factor_original_rank_det    AS cause_detail
                                                                ,factor_original_rank_kaizen AS cause_kaizen
                                                            FROM panel_data_ranking 
                                                            WHERE id = ? 
                                                            ORDER BY lossenergy_rank";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL
        /// (テーブル：dashboard_panel_data_ranking)
        /// 要因と見込評価額情報取得（種別取得）
        /// 位置履歴管理対応
        /// ダッシュボードパネル情報が「1：まち診断対象設備」の場合に使用
        /// </summary>
        public const string S_DIAGNOSIS_FACTOR_EV_PAST = @"SELECT 
                                                                 lossenergy_rank             AS rank 
                                                                ,factor_original_rank_cat    AS cause_id 
                                                                ,factor_original_rank_det    AS cause_detail 
                                                                ,factor_original_rank_kaizen AS cause_kaizen 
                                                            FROM dashboard_panel_data_ranking 
                                                            WHERE id = ? AND book_id = ? AND sheet_id = ? 
                                                            ORDER BY lossenergy_rank";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：diagnosis_result_data)
        /// 要因と見込評価額情報取得（種別取得）
        /// ダッシュボードパネル情報が「2：本診断対象設備」の場合に使用
        /// </summary>
        public const string S_DIAGNOSIS_FACTOR_EV_NOW = @"SELECT
                                                                 original_from_date  AS from_date 
                                                                ,original_to_date    AS to_date 
                                                                ,rank                AS rank 
                                                                ,cat                 AS cause_id 
                                                                ,det                 AS cause_detail 
                                                                ,money               AS cause_kaizen 
                                                            FROM diagnosis_result_data 
                                                            WHERE line_id = ? AND ev_id = ? AND manual_flg = ? 
                                                            ORDER BY rank";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：possible_cause_info)
        /// </summary>
        public const string S_DIAGNOSIS_FACTOR_EV_POSSIBLE_CAUSE_INFO = @"SELECT 
                                                                                (cause_id + ?)      AS category
                                                                                ,cause_name         AS name
                                                                                ,lowsystem_id
                                                                                ,point_id                   
                                                                            FROM possible_cause_info 
                                                                            WHERE line_id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：line_point_info)
        /// 「グラフ用データ作成」「目立つ計測データ作成」で共用
        /// </summary>
        public const string S_DIAGNOSIS_LINE_POINT_INFO_EVTYPE = @"SELECT 
                                                                         point_name
                                                                        ,point_unit
                                                                        ,decimal_point
                                                                    FROM line_point_info
                                                                    WHERE line_id = ? AND point_id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：el_day_data)
        /// </summary>
        public const string S_DIAGNOSIS_KAIZEN_EV_EL_DAY_DATA = @"SELECT 
                                                                         date_time 
                                                                        ,power 
                                                                        ,util_power 
                                                                    FROM el_day_data 
                                                                    WHERE line_id = ? AND date_time >= ? AND date_time <= ? 
                                                                    ORDER BY date_time";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：point_info)
        /// ユーティリティ情報取得
        /// </summary>
        public const string S_DIAGNOSIS_POINT_INFO = @"SELECT 
                                                                     point_unit 
                                                                    ,decimal_point
                                                                FROM point_info 
                                                                WHERE low_system_id = ? AND point_id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：d_operation_point_info)
        /// 回転基準値（10point）
        /// </summary>
        public const string S_DIAGNOSIS_D_OPERATION_POINT_INFO = @"SELECT 
                                                                         point_unit
                                                                        ,decimal_point
                                                                    FROM d_operation_point_info 
                                                                    WHERE point_id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報取得SQL(テーブル：energyloss_data_day)
        /// エネルギーロス(エネルギーロス金額影響率）
        /// </summary>
        public const string S_DIAGNOSIS_ENERGYLOSS_DATA_DAY = @"SELECT 
                                                                     date_time 
                                                                    ,{0}        AS int_value 
                                                                    ,{1}        AS double_value 
                                                                    ,wait_minutes
                                                                    ,work_minutes
                                                                    ,specific_power as work_power
                                                                    ,prdct_num
                                                                    ,ev_onrate
                                                                    ,ev_spcon
                                                                FROM energyloss_data_day 
                                                                WHERE line_id = ? AND date_time >= ? AND date_time <= ? 
                                                                ORDER BY date_time";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報削除SQL(テーブル：dashboard_panel_data)
        /// </summary>
        public const string D_DIAGNOSIS_DASHBOARD_PANEL_DATA = @"DELETE 
                                                                    FROM dashboard_panel_data 
                                                                    WHERE book_id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報削除SQL
        /// (テーブル：dashboard_panel_data_ranking)
        /// </summary>
        public const string D_DIAGNOSIS_DASHBOARD_PANEL_DATA_RANKING = @"DELETE 
                                                                            FROM dashboard_panel_data_ranking 
                                                                            WHERE book_id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報削除SQL
        /// (テーブル：dashboard_panel_data_worst_ranking)
        /// </summary>
        public const string D_DIAGNOSIS_DASHBOARD_PANEL_DATA_WORST_RANKING = @"DELETE 
                                                                                FROM dashboard_panel_data_worst_ranking 
                                                                                WHERE book_id = ?";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報挿入SQL
        /// (テーブル：dashboard_panel_data)
        /// </summary>
        public const string I_DIAGNOSIS_DASHBOARD_PANEL_DATA = @"INSERT INTO dashboard_panel_data 
							                                        (id
							                                        ,book_id
							                                        ,sheet_id
							                                        ,type
							                                        ,x
							                                        ,y
							                                        ,width
							                                        ,height
							                                        ,zindex
							                                        ,title
							                                        ,title_font_name
							                                        ,title_font_size
							                                        ,title_font_style
							                                        ,title_rgb
							                                        ,title_font_gdicharset
							                                        ,title_width
							                                        ,title_height
							                                        ,title_visible
							                                        ,data_display_period
							                                        ,line_id
							                                        ,original_from_date
							                                        ,original_to_date
							                                        ,worst_type
							                                        ,energyloss_type
							                                        ,thsh_startup
							                                        ,thsh_shutdown
							                                        ,thsh_util_startup
							                                        ,thsh_util_shutdown
							                                        ,thsh_onrate
							                                        ,thsh_spcon
							                                        ,factor_evtype
							                                        ,box_factor_cat
							                                        ,kaizen_from_date2
							                                        ,kaizen_to_date2
							                                        ,legend_position
							                                        ,legend_visible
							                                        ,kaizen_factor_evtype
							                                        ,startup_visible
							                                        ,shutdown_visible
							                                        ,utilstartup_visible
							                                        ,utilshutdown_visible
							                                        ,onrate_visible
							                                        ,spcon_visible
							                                        ,stoppower_visible
							                                        ,utiloffpower_visible
							                                        ,breaktimepower_visible
							                                        ,utilbreaktimepower_visible
							                                        ,wraptext_visible)
						                                        VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報挿入SQL
        /// (テーブル：dashboard_panel_data_ranking)
        /// </summary>
        public const string I_DIAGNOSIS_DASHBOARD_PANEL_DATA_RANKING = @"INSERT INTO dashboard_panel_data_ranking
                                                                                (id
                                                                                ,book_id
                                                                                ,sheet_id
                                                                                ,lossenergy_rank
                                                                                ,factor_original_rank_cat
                                                                                ,factor_original_rank_det
                                                                                ,factor_original_rank_kaizen)
                                                                            VALUES (?,?,?,?,?,?,?)";

        /// <summary>
        /// 【ダッシュボード(パネル）】表示データ情報挿入SQL
        /// (テーブル：dashboard_panel_data_worst_ranking)
        /// </summary>
        public const string I_DIAGNOSIS_DASHBOARD_PANEL_DATA_WORST_RANKING = @"INSERT INTO dashboard_panel_data_worst_ranking 
                                                                                    (id
                                                                                    ,book_id
                                                                                    ,sheet_id
                                                                                    ,worst_original_rank
                                                                                    ,line_id
                                                                                    ,line_name)
                                                                                VALUES (?,?,?,?,?,?)";
        #endregion
        #endregion
    }
}
