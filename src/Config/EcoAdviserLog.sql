-- 動作ログ（ActionLogManagement）
CREATE TABLE action_log (
    date_time TEXT,
    content TEXT,
    info_01 TEXT,
    info_02 TEXT,
    log_no INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE INDEX idx_action_log_1 ON action_log(date_time);
