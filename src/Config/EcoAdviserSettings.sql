-- 設定（SQLiteDBAccess.SettingInstance）: 下位システム・ポイント・グラフ・ダッシュボード・帳票の設定
CREATE TABLE dashboard_book (
    id INTEGER,
    book_nm TEXT,
    update_time TEXT,
    create_time TEXT
);
CREATE TABLE dashboard_data (
    book_id INTEGER,
    sheet_id INTEGER,
    name TEXT,
    display_index INTEGER,
    panel_count INTEGER,
    title TEXT,
    title_width INTEGER,
    title_height INTEGER,
    title_font_name TEXT,
    title_font_size REAL,
    title_font_style INTEGER,
    title_color_rgb INTEGER,
    title_font_gdicharset INTEGER,
    timestamp TEXT,
    timestamp_x INTEGER,
    timestamp_y INTEGER,
    timestamp_font_name TEXT,
    timestamp_font_size REAL,
    timestamp_font_style INTEGER,
    timestamp_font_color_rgb INTEGER,
    timestamp_font_gdicharset INTEGER,
    board_height INTEGER,
    board_width INTEGER,
    background_color_rgb INTEGER,
    background_image INTEGER,
    mesh_visible BOOLEAN,
    title_visible BOOLEAN,
    timestamp_visible BOOLEAN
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
    graph_title TEXT,
    graph_type INTEGER,
    axis_x INTEGER,
    axis_y INTEGER,
    display_interval INTEGER,
    exist_date1 BOOLEAN,
    exist_date2 BOOLEAN,
    exist_date3 BOOLEAN,
    from_date1 TEXT,
    to_date1 TEXT,
    from_date2 TEXT,
    to_date2 TEXT,
    from_date3 TEXT,
    to_date3 TEXT,
    original_from_date TEXT,
    original_to_date TEXT,
    agg_year_start INTEGER,
    agg_year_end INTEGER,
    agg_month_start INTEGER,
    agg_month_end INTEGER,
    agg_day_start INTEGER,
    agg_day_end INTEGER,
    histogram_division INTEGER,
    legend_position INTEGER,
    legend_visible BOOLEAN,
    extraction_dayofweeks TEXT,
    image INTEGER,
    card_value TEXT,
    card_value_position INTEGER,
    card_value_rgb INTEGER,
    card_value_font_name TEXT,
    card_value_font_size REAL,
    card_value_font_style INTEGER,
    card_value_font_gdicharset INTEGER,
    card_kind TEXT,
    card_kind_visible BOOLEAN,
    card_kind_rgb INTEGER,
    card_kind_font_name TEXT,
    card_kind_font_size REAL,
    card_kind_font_style INTEGER,
    card_kind_font_gdicharset INTEGER,
    card_back_rgb INTEGER,
    color_pallete_index INTEGER,
    color_pallete_name TEXT
);
CREATE TABLE dashboard_panel_point (
    book_id INTEGER,
    sheet_id INTEGER,
    panel_data_id INTEGER,
    point_id INTEGER,
    low_system_id INTEGER,
    graph_type INTEGER,
    graph_color_rgb INTEGER,
    graph_pattern INTEGER,
    axis INTEGER
);
CREATE TABLE datafile_output_setting (
    id INTEGER,
    name TEXT,
    data_output BOOLEAN,
    data_period INTEGER,
    points TEXT
);
CREATE TABLE manual_point_info (
    point_id INTEGER,
    point_name TEXT,
    point_unit TEXT,
    point_type INTEGER,
    decimal_point INTEGER
);
CREATE TABLE operation_point_info (
    point_id INTEGER,
    point_name TEXT,
    point_unit TEXT,
    point_type INTEGER,
    operation TEXT,
    decimal_point INTEGER
);
CREATE TABLE panel_data (
    id INTEGER,
    panel_name TEXT,
    update_datetime TEXT,
    graph_title TEXT,
    graph_title_visible BOOLEAN,
    graph_name TEXT,
    graph_type INTEGER,
    axis_x INTEGER,
    axis_y INTEGER,
    display_interval INTEGER,
    from_date1 TEXT,
    to_date1 TEXT,
    from_date2 TEXT,
    to_date2 TEXT,
    from_date3 TEXT,
    to_date3 TEXT,
    exist_date1 BOOLEAN,
    exist_date2 BOOLEAN,
    exist_date3 BOOLEAN,
    agg_year_start INTEGER,
    agg_year_end INTEGER,
    agg_month_start INTEGER,
    agg_month_end INTEGER,
    agg_day_start INTEGER,
    agg_day_end INTEGER,
    histogram_division INTEGER,
    legend_position INTEGER,
    legend_visible BOOLEAN,
    extraction_dayofweeks TEXT,
    color_pallete_index INTEGER,
    color_pallete_name TEXT
);
CREATE TABLE panel_point (
    panel_data_id INTEGER,
    point_id INTEGER,
    low_system_id INTEGER,
    name TEXT,
    graph_type INTEGER,
    graph_color_rgb INTEGER,
    graph_pattern INTEGER,
    axis INTEGER
);
CREATE TABLE point_group_member (
    node_id INTEGER,
    parent_node_id INTEGER,
    parent_node_rank INTEGER,
    node_type INTEGER,
    group_name TEXT,
    point_string TEXT
);
CREATE TABLE point_info (
    low_system_id INTEGER,
    point_id INTEGER,
    point_name TEXT,
    point_unit TEXT,
    point_type INTEGER,
    decimal_point INTEGER,
    multiplier REAL,
    column_position INTEGER,
    data_type INTEGER
);
CREATE TABLE IF NOT EXISTS "point_info_dm" (
                                    [demand_pattern] INTEGER, -- デマンドタイプ
                                    [point_id] INTEGER, --計測点ID
                                    [point_name] TEXT NOT NULL, --計測点名称
                                    [point_unit] TEXT NOT NULL, --計測点単位
                                    [point_type] INTEGER NOT NULL, --計測種別
                                    UNIQUE([demand_pattern],[point_id]),
                                    PRIMARY KEY([demand_pattern], [point_id])
            );
CREATE TABLE point_unit_info (
    point_unit TEXT,
    point_type INTEGER,
    language INTEGER,
    change_flag INTEGER,
    rank INTEGER
);
CREATE TABLE report_item (
    report_page_id INTEGER,
    group_name TEXT,
    reference_point_lsid INTEGER,
    reference_point_id INTEGER,
    title TEXT,
    unit TEXT,
    decimal_point INTEGER,
    merge_cells_left BOOLEAN,
    cells_no INTEGER,
    id INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE report_page (
    report_setting_id INTEGER,
    cycle_type INTEGER,
    page_number INTEGER,
    title TEXT,
    id INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE report_setting (
    id INTEGER,
    setting_name TEXT,
    company_name TEXT,
    use_stamp1 BOOLEAN,
    use_stamp2 BOOLEAN,
    use_stamp3 BOOLEAN,
    use_stamp4 BOOLEAN,
    stamp_string1 TEXT,
    stamp_string2 TEXT,
    stamp_string3 TEXT,
    stamp_string4 TEXT,
    header_time INTEGER,
    analog INTEGER,
    power INTEGER,
    power_comp INTEGER,
    demand INTEGER,
    auto_output_day BOOLEAN,
    auto_output_month BOOLEAN,
    auto_output_year BOOLEAN
);
CREATE TABLE spcons_point_info (
    point_id INTEGER,
    point_name TEXT,
    point_unit TEXT,
    energy_point_lsid INTEGER,
    energy_point INTEGER,
    production_point_lsid INTEGER,
    production_point INTEGER,
    decimal_point INTEGER
);
CREATE TABLE system_info (
    low_system_id INTEGER,
    low_system_name TEXT,
    low_system_type TEXT,
    acquisition INTEGER,
    host TEXT,
    path_collection TEXT,
    path_demand TEXT,
    path_historical TEXT,
    model TEXT,
    monitoring INTEGER,
    encoding TEXT,
    collection_point INTEGER,
    collection_demand INTEGER,
    prefix TEXT,
    format TEXT,
    integration_type INTEGER,
    path_point_ecoserver TEXT,
    path_point_demand TEXT,
    path_point_edgecross TEXT,
    is_demand_point_file BOOLEAN,
    demand_point_time INTEGER
);
CREATE TABLE timezone_point_info (
    point_id INTEGER,
    point_name TEXT,
    point_unit TEXT,
    point_type INTEGER,
    point_value_lsid INTEGER,
    point_value INTEGER,
    timezone_point_lsid INTEGER,
    timezone_point INTEGER,
    timezone_type INTEGER,
    decimal_point INTEGER
);
CREATE TABLE wk_report_item (
    report_page_id INTEGER,
    group_name TEXT,
    reference_point_lsid INTEGER,
    reference_point_id INTEGER,
    title TEXT,
    unit TEXT,
    decimal_point INTEGER,
    merge_cells_left BOOLEAN,
    cells_no INTEGER,
    id INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE wk_report_page (
    report_setting_id INTEGER,
    cycle_type INTEGER,
    page_number INTEGER,
    title TEXT,
    id INTEGER PRIMARY KEY AUTOINCREMENT
);

-- 単位マスタ（point_type: ConstDBData.PointType PULSE=1 ANALOG=2 POWER=3、language: 0 = 全言語共通）
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('kWh', 1, 0, 0, 1);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('MWh', 1, 0, 0, 2);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('kvarh', 1, 0, 0, 3);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('m3', 1, 0, 0, 4);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('Nm3', 1, 0, 0, 5);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('L', 1, 0, 0, 6);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('t', 1, 0, 0, 7);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('kg', 1, 0, 0, 8);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('MJ', 1, 0, 0, 9);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('GJ', 1, 0, 0, 10);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('kW', 2, 0, 0, 11);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('kvar', 2, 0, 0, 12);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('V', 2, 0, 0, 13);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('A', 2, 0, 0, 14);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('%', 2, 0, 0, 15);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('Hz', 2, 0, 0, 16);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('℃', 2, 0, 0, 17);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('kPa', 2, 0, 0, 18);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('MPa', 2, 0, 0, 19);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('m3/h', 2, 0, 0, 20);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('L/min', 2, 0, 0, 21);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('kW', 3, 0, 0, 22);
INSERT INTO point_unit_info(point_unit, point_type, language, change_flag, rank) VALUES ('MW', 3, 0, 0, 23);
