-- 診断設定動作ログ（DiagnosisActionLogManagement）
CREATE TABLE setting_log (
    line_id INTEGER,
    date_time TEXT,
    setting_item1 TEXT,
    setting_item2 TEXT,
    value TEXT,
    log_no INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE INDEX idx_setting_log_1 ON setting_log(date_time);
