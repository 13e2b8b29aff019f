-- 診断設定（SQLiteDBAccess.DiagnosisSettingInstance）: ライン・要因・診断パネルの設定
CREATE TABLE break_time_info (
    line_id INTEGER,
    break_id INTEGER,
    break_start_time TEXT,
    break_end_time TEXT
);
CREATE TABLE d_operation_point_info (
    point_id INTEGER,
    point_name TEXT,
    point_unit TEXT,
    point_type INTEGER,
    operation TEXT,
    decimal_point INTEGER
);
CREATE TABLE dashboard_panel_data (
    id INTEGER,
    book_id INTEGER,
    sheet_id INTEGER,
    type INTEGER,
    x INTEGER,
    y INTEGER,
    width INTEGER,
    height INTEGER,
    zindex INTEGER,
    title TEXT,
    title_font_name TEXT,
    title_font_size REAL,
    title_font_style INTEGER,
    title_rgb INTEGER,
    title_font_gdicharset INTEGER,
    title_width INTEGER,
    title_height INTEGER,
    title_visible BOOLEAN,
    data_display_period INTEGER,
    line_id INTEGER,
    original_from_date TEXT,
    original_to_date TEXT,
    worst_type INTEGER,
    energyloss_type INTEGER,
    thsh_startup REAL,
    thsh_shutdown REAL,
    thsh_util_startup REAL,
    thsh_util_shutdown REAL,
    thsh_onrate REAL,
    thsh_spcon REAL,
    factor_evtype INTEGER,
    box_factor_cat INTEGER,
    kaizen_from_date2 TEXT,
    kaizen_to_date2 TEXT,
    legend_position INTEGER,
    legend_visible BOOLEAN,
    kaizen_factor_evtype INTEGER,
    startup_visible INTEGER,
    shutdown_visible INTEGER,
    utilstartup_visible INTEGER,
    utilshutdown_visible INTEGER,
    onrate_visible INTEGER,
    spcon_visible INTEGER,
    stoppower_visible INTEGER,
    utiloffpower_visible INTEGER,
    breaktimepower_visible INTEGER,
    utilbreaktimepower_visible INTEGER,
    wraptext_visible INTEGER
);
CREATE TABLE dashboard_panel_data_ranking (
    id INTEGER,
    book_id INTEGER,
    sheet_id INTEGER,
    lossenergy_rank INTEGER,
    factor_original_rank_cat INTEGER,
    factor_original_rank_det TEXT,
    factor_original_rank_kaizen INTEGER
);
CREATE TABLE dashboard_panel_data_worst_ranking (
    id INTEGER,
    book_id INTEGER,
    sheet_id INTEGER,
    worst_original_rank INTEGER,
    line_id INTEGER,
    line_name TEXT
);
CREATE TABLE deterioration_thsh_info (
    line_id INTEGER,
    ev_id INTEGER,
    deterioration_id INTEGER,
    thsh TEXT
);
CREATE TABLE line_info (
    line_id INTEGER,
    line_name TEXT,
    ene_lowsystem_id INTEGER,
    ene_id INTEGER,
    p_lowsystem_id INTEGER,
    p_id INTEGER,
    util_lowsystem_id INTEGER,
    util_id INTEGER,
    ene_thsh INTEGER,
    ene_thsh_value REAL,
    util_thsh INTEGER,
    util_thsh_value REAL,
    p_setting INTEGER,
    holiday_prdct_num REAL,
    startup_mask_time INTEGER,
    shutdowm_mask_time INTEGER,
    shift_time INTEGER,
    takt_time INTEGER,
    work_start_time TEXT,
    work_end_time TEXT
);
CREATE TABLE line_point_info (
    line_id INTEGER,
    point_id INTEGER,
    point_name TEXT,
    point_unit TEXT,
    point_type INTEGER,
    decimal_point INTEGER
);
CREATE TABLE panel_data (
    id INTEGER,
    type INTEGER,
    update_datetime TEXT,
    title TEXT,
    line_id INTEGER,
    original_from_date TEXT,
    original_to_date TEXT,
    energyloss_type INTEGER,
    thsh_startup REAL,
    thsh_shutdown REAL,
    thsh_util_startup REAL,
    thsh_util_shutdown REAL,
    thsh_onrate REAL,
    thsh_spcon REAL,
    startup_visible INTEGER,
    shutdown_visible INTEGER,
    utilstartup_visible INTEGER,
    utilshutdown_visible INTEGER,
    onrate_visible INTEGER,
    spcon_visible INTEGER,
    stoppower_visible INTEGER,
    utiloffpower_visible INTEGER,
    breaktimepower_visible INTEGER,
    utilbreaktimepower_visible INTEGER,
    worst_type INTEGER,
    kaizen_from_date2 TEXT,
    factor_evtype INTEGER,
    kaizen_to_date2 TEXT,
    legend_position INTEGER,
    legend_visible BOOLEAN,
    kaizen_factor_evtype INTEGER,
    box_factor_cat INTEGER
);
CREATE TABLE panel_data_boxplot (
    id INTEGER
);
CREATE TABLE panel_data_ranking (
    id INTEGER,
    lossenergy_rank INTEGER,
    factor_original_rank_cat INTEGER,
    factor_original_rank_det TEXT,
    factor_original_rank_kaizen INTEGER
);
CREATE TABLE panel_data_worst_ranking (
    id INTEGER,
    worst_rank INTEGER,
    line_id INTEGER
);
CREATE TABLE possible_cause_det_info (
    line_id INTEGER,
    cause_id INTEGER,
    cause_det_id INTEGER
);
CREATE TABLE possible_cause_info (
    line_id INTEGER,
    cause_id INTEGER,
    cause_name TEXT,
    lowsystem_id INTEGER,
    point_id INTEGER,
    excluded_data1 REAL,
    excluded_data2 REAL,
    excluded_data3 REAL,
    data_type INTEGER,
    divid_method INTEGER,
    divid_num INTEGER,
    max REAL,
    min REAL
);
CREATE TABLE possible_cause_name (
    line_id INTEGER,
    cause_id INTEGER,
    name TEXT
);
