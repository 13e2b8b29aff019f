/*
 * Runs startup and shutdown for a Windows Forms desktop application. Main first takes a
 * single-instance lock made of a named mutex and an exclusively opened lock file. It then loads
 * the per-user settings from a Config folder under the user's Personal folder, or creates them,
 * and opens six log, data and settings stores before running the main form. After the form closes
 * it logs shutdown, closes the stores, releases the lock and may relaunch itself.
 * ReadSystemSettings counts which per-user files exist to choose between full first-time setup,
 * creating only the diagnosis files, or plain loading. Missing databases are made by copying
 * templates from a Config folder beside the executable.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using EdgeApp.Common;
using EdgeApp._Demo;

namespace EdgeApp
{
    static class Program
    {
        /// <summary>
        /// A static field initializer, so it is read from ClsDemo once, when Program's type is
        /// initialized; every per-user path in this class is built from it.
        /// </summary>
        private static string DIR_MES3_EAP = ClsDemo.DIR_MES3_EAP;
        /// <summary>
        /// The Global\ prefix makes the Windows named mutex visible across all sessions on the
        /// machine, not just the current logon session.
        /// </summary>
        private const string _MUTEX_NAME = "Global\\EcoAdviser";
        /// <summary>
        /// A separate name in demo mode means a demo instance and a normal instance never block
        /// each other.
        /// </summary>
        private const string _MUTEX_NAME_DEMO = "Global\\EcoAdviserDemo";
        private const string DIR_CONFIG = "Config";
        private const string FILE_SYSTEMINFO = "SystemInfo.xml";
        /// <summary>
        /// This file and the next two, together with FILE_SYSTEMINFO, are the four main files that
        /// ExistsUserData requires.
        /// </summary>
        private const string FILE_LOG = "EcoAdviserLog.db";
        private const string FILE_COLLECT = "EcoAdviser.db";
        private const string FILE_SETTING = "EcoAdviserSettings.db";
        private const string FILE_SYSTEMINFO_TEMP = "SystemInfoTemp.xml";

        /// <summary>
        /// This XML file and the three diagnosis databases below are the four files counted by
        /// ExistsUserDataDiagnosis.
        /// </summary>
        private const string FILE_SYSTEMINFO_DIAGNOSIS = "SystemInfoDiagnosis.xml";
        private const string FILE_SYSTEMINFO_DIAGNOSIS_TEMP = "SystemInfoDiagnosisTemp.xml";
        private const string FILE_DIAGNOSIS_DATA = "EcoAdviserDiagnosis.db";
        private const string FILE_DIAGNOSIS_SETTING = "EcoAdviserDiagnosisSettings.db";
        private const string FILE_DIAGNOSIS_LOG = "EcoAdviserDiagnosisSettingsLog.db";


         /// <summary>
         /// CreateMutex uses this both as the mutex name and as the base of the lock-file name, so
         /// demo mode changes both together.
         /// </summary>
         private static string MUTEX_NAME
        {
            get
            {
                ///// ＜＜EdgeApp Demo対応＞＞ >>>>>
                if (ClsDemo.IsDemo())
                {
                    return _MUTEX_NAME_DEMO;
                }
                else
                {
                    return _MUTEX_NAME;
                }
                ///// ＜＜EdgeApp Demo対応＞＞ <<<<<
            }
        }

        /// <summary>
        /// アプリケーション再起動フラグ
        /// </summary>
        public static bool RestartFlag { get; set; } = false;

        /// <summary>
        /// 多重起動防止のロックファイル（Mutexと共に取得・解放）
        /// </summary>
        private static FileStream _lockFile;


        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Null means another instance already holds the lock, so this process exits quietly
            // without any message.
            Mutex mutexApp = CreateMutex();
            if (mutexApp == null)
            {
                return;
            }

            // EcoAdviserの環境設定を読み込みます。
            if (!ReadSystemSettings())
            {
                // Settings failed, for example because the language dialog was cancelled or a file
                // could not be created; the lock must still be released before exiting.
                ReleaseMutex(mutexApp);
                return;
            }

            try
            {
                // メインフォームを生成して、スプラッシュ画面を表示
                Main.MainForm mainForm = new Main.MainForm();
                // MainForm is constructed before the stores are opened. If InitProc fails, it has
                // already closed whatever it opened, so only the lock is released here and no
                // shutdown log entry is written.
                if (!InitProc())
                {
                    ReleaseMutex(mutexApp);
                    return;
                }
                // Blocks until the main form closes or Application.Exit is called, for example
                // from ApplicationRestart.
                Application.Run(mainForm);
            }
            catch (System.Exception e)
            {
                // Walks to the innermost exception so that wrapper exceptions do not hide the real
                // cause in the message box.
                System.Exception inner = GetInnerException(e);
                AppUtils.ShowErrorMessage(inner.Message + "\r\n\r\n" + inner.StackTrace);
            }

            // ソフトウェアシャットダウンログを記録して終了する。
            ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_SOFTWARE_SHUTDOWN, null, null);

            // データベースを切断する。
            SQLiteDBAccess.SettingInstance.DBDisconnect();
            // This teardown also runs after an exception has been caught above. The shutdown entry
            // is written first because the action log must still be open to record it.
            SQLiteDBAccess.Instance.DBDisconnect();
            ActionLogManagement.Instance.Close();
            SQLiteDBAccess.DiagnosisSettingInstance.DBDisconnect();
            SQLiteDBAccess.DiagnosisInstance.DBDisconnect();
            DiagnosisActionLogManagement.Instance.Close();

            // Mutexを解放して終了する
            ReleaseMutex(mutexApp);
            // The relaunch happens only after ReleaseMutex has released the mutex and closed the
            // lock file, so the new process's CreateMutex can take them.
            if (RestartFlag)
            {
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath);
            }
        }

        /// <summary>
        /// アプリケーション再起動
        /// </summary>
        public static void ApplicationRestart()
        {
            // The flag is set before Exit so that Main, once Application.Run returns, does its
            // normal teardown and then starts the executable again.
            RestartFlag = true;
            Application.Exit();
        }

        /// <summary>
        /// Builds the same Config path that the private methods below compute inline; keep these in
        /// step if the folder layout changes.
        /// </summary>
        public static string GetConfigPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DIR_MES3_EAP, DIR_CONFIG);
        }


        /// <summary>
        /// These getters only expose file names to other code. The two temporary names are not used
        /// anywhere in this class.
        /// </summary>
        public static string GetSystemFileName()
        {
            return FILE_SYSTEMINFO;
        }

        public static string GetSystemTempFileName()
        {
            return FILE_SYSTEMINFO_TEMP;
        }

        public static string GetSystemDiagnosisFileName()
        {
            return FILE_SYSTEMINFO_DIAGNOSIS;
        }

        public static string GetSystemDiagnosisTempFileName()
        {
            return FILE_SYSTEMINFO_DIAGNOSIS_TEMP;
        }




        /// <summary>
        /// アプリケーションのMutexを生成します。
        /// </summary>
        /// <returns>生成に成功した場合はMutexのオブジェクトを返します。</returns>
        private static Mutex CreateMutex()
        {
            // With initiallyOwned false, creating the mutex never grants ownership; only the
            // WaitOne call below decides it.
            Mutex mutexApp = new Mutex(false, MUTEX_NAME);
            bool checkMutex = false;

            // A timeout of 0 makes WaitOne return at once, true if ownership was taken and false
            // if another process holds the mutex.
            try
            {
                // 待機せずに所有権の取得を試みる
                checkMutex = mutexApp.WaitOne(0, false);
            }
            catch (AbandonedMutexException)
            {
                // 前回の所有者が解放せずに終了した場合
                checkMutex = true;
            }

            // Under Mono a named mutex is seen only inside its own process, so an exclusive lock on
            // a file named after the mutex in the system's temporary folder (machine-wide, like the
            // mutex's name) makes the check hold between processes as well. It creates no settings
            // folder, so a first start cancelled in the language dialog leaves nothing behind.
            if (checkMutex)
            {
                FileStream lockFile = null;
                try
                {
                    // A backslash is not valid in a file name, so it becomes an underscore, giving
                    // the mutex name plus ".lock" in the temp folder. FileShare.None makes a
                    // second opener fail with IOException. The stream stays open in _lockFile for
                    // the whole run, and disposing it releases the lock.
                    lockFile = new FileStream(Path.Combine(Path.GetTempPath(), MUTEX_NAME.Replace('\\', '_') + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                    lockFile.Lock(0, 1);
                    _lockFile = lockFile;
                }
                catch (IOException)
                {
                    // The lock file is taken by another process, so the mutex ownership just
                    // gained is handed back, leaving this process owning nothing before it reports
                    // failure.
                    lockFile?.Dispose();
                    mutexApp.ReleaseMutex();
                    checkMutex = false;
                }
            }

            // 生成に失敗した場合
            if (!checkMutex)
            {
                // On failure the handle is closed and null is returned, which Main reads as
                // "already running".
                mutexApp.Close();
                mutexApp.Dispose();
                mutexApp = null;
            }

            return mutexApp;
        }

        /// <summary>
        /// Mutexを解放します。
        /// </summary>
        /// <param name="mutexApp">Mutexのオブジェクト</param>
        private static void ReleaseMutex(Mutex mutexApp)
        {
            // ReleaseMutex needs the calling thread to own the mutex; every call here comes from
            // Main's thread, which acquired it. Disposing _lockFile then lets the next instance
            // open the lock file.
            mutexApp.ReleaseMutex();
            mutexApp.Close();
            mutexApp.Dispose();
            _lockFile.Dispose();
            _lockFile = null;
        }

        /// <summary>
        /// 環境設定ファイルを読み込みます。
        /// </summary>
        /// <returns>処理成功の場合はTrue、失敗の場合はFalse</returns>
        private static bool ReadSystemSettings()
        {
            string dirConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DIR_MES3_EAP, DIR_CONFIG);
            string fileSystemInfoPath = "";
            bool settingErrorFlag = false;
            // True means the shared appearance block near the end of this method still has to run.
            // The second branch does the same work inline, before InitUserDataDiagnosis, and
            // clears the flag.
            bool skinCalFlag = true;

            // The count runs from 0 to 4, one for each diagnosis file found.
            int ExistsDiagnosisData = ExistsUserDataDiagnosis();
            // Full setup, including the language dialog, runs when any main file is missing or
            // when the diagnosis files are only partly present. For example, all main files plus 2
            // diagnosis files gives a count of 2, so this branch runs and rewrites all eight
            // files.
            if (!ExistsUserData() || (ExistsDiagnosisData > 0 && ExistsDiagnosisData < 4))
            {
                // ユーザデータの初期化
                if (!InitUserData())
                {
                    return false;
                }

                // ＜＜室内ディマンド対応＞＞ (2018.09.13) >>>>>
                // 環境設定の読み込み
                fileSystemInfoPath = Path.Combine(dirConfigPath, FILE_SYSTEMINFO);
                // The File.Exists guard avoids loading a file that setup did not produce. A
                // nonzero result from Load only sets the flag; startup continues and the error is
                // reported at the end.
                if (File.Exists(fileSystemInfoPath) && SystemSettings.Instance.Load(fileSystemInfoPath) != 0)
                {
                    settingErrorFlag = true;
                }

                fileSystemInfoPath = Path.Combine(dirConfigPath, FILE_SYSTEMINFO_DIAGNOSIS);
                if (File.Exists(fileSystemInfoPath) && SystemSettingsDiagnosis.Instance.Load(fileSystemInfoPath) != 0)
                {
                    settingErrorFlag = true;
                }
                // ＜＜室内ディマンド対応＞＞ (2018.09.13) <<<<<
            }
            else if (ExistsUserData() && ExistsDiagnosisData == 0)
            {
                // ＜＜アクセシビリティ対応＞＞ >>>>>
                // 環境設定の読み込み
                fileSystemInfoPath = Path.Combine(dirConfigPath, FILE_SYSTEMINFO);
                // Reached when all four main files exist and no diagnosis file exists. The
                // existing main settings are kept, and only the diagnosis files are created below;
                // SystemSettingsDiagnosis is not loaded on this path.
                if (SystemSettings.Instance.Load(fileSystemInfoPath) != 0)
                {
                    settingErrorFlag = true;
                }

                // Loads DevExpress application-wide settings before language, fonts and theme are
                // assigned from the loaded settings.
                DevExpress.XtraEditors.WindowsFormsSettings.LoadApplicationSettings();

                // 選択された言語をロード後、言語で使用されているフォントを保存
                SystemSettings.Instance.AssignLanguage();

                // The default, menu and print fonts all use the same 9-point regular font, which
                // is set after AssignLanguage.
                DevExpress.XtraEditors.WindowsFormsSettings.DefaultFont =
                    AppUtils.FontWithNameAndSize(Constant.FONT_NAME, 9f, System.Drawing.FontStyle.Regular);
                DevExpress.XtraEditors.WindowsFormsSettings.DefaultMenuFont =
                    AppUtils.FontWithNameAndSize(Constant.FONT_NAME, 9f, System.Drawing.FontStyle.Regular);
                DevExpress.XtraEditors.WindowsFormsSettings.DefaultPrintFont =
                    AppUtils.FontWithNameAndSize(Constant.FONT_NAME, 9f, System.Drawing.FontStyle.Regular);

                //　テーマは、言語を設定した後に設定する。
                SystemSettings.Instance.AssignTheme();

                // Cleared because the appearance work has already been done in this branch, so the
                // block after the if/else is skipped.
                skinCalFlag = false;
                // ＜＜アクセシビリティ対応＞＞ <<<<<

                // ＜＜室内ディマンド対応＞＞ (2018.09.13) >>>>>
                if (!InitUserDataDiagnosis())
                {
                    // False makes Main release the lock and exit.
                    return false;
                }
                // ＜＜室内ディマンド対応＞＞ (2018.09.13) <<<<<
            }
            else
            {
                // 環境設定の読み込み
                fileSystemInfoPath = Path.Combine(dirConfigPath, FILE_SYSTEMINFO);
                // Reached when all four main files and all four diagnosis files exist, so both
                // loads run without an existence check.
                if (SystemSettings.Instance.Load(fileSystemInfoPath) != 0)
                {
                    settingErrorFlag = true;
                }

                fileSystemInfoPath = Path.Combine(dirConfigPath, FILE_SYSTEMINFO_DIAGNOSIS);
                if (SystemSettingsDiagnosis.Instance.Load(fileSystemInfoPath) != 0)
                {
                    settingErrorFlag = true;
                }
            }

            // Runs after the first and third branches, once the settings are loaded, so language,
            // fonts and then theme follow the saved choices.
            if (skinCalFlag)
            {
                DevExpress.XtraEditors.WindowsFormsSettings.LoadApplicationSettings();

                // 選択された言語をロード後、言語で使用されているフォントを保存
                SystemSettings.Instance.AssignLanguage();

                DevExpress.XtraEditors.WindowsFormsSettings.DefaultFont =
                    AppUtils.FontWithNameAndSize(Constant.FONT_NAME, 9f, System.Drawing.FontStyle.Regular);
                DevExpress.XtraEditors.WindowsFormsSettings.DefaultMenuFont =
                    AppUtils.FontWithNameAndSize(Constant.FONT_NAME, 9f, System.Drawing.FontStyle.Regular);
                DevExpress.XtraEditors.WindowsFormsSettings.DefaultPrintFont =
                    AppUtils.FontWithNameAndSize(Constant.FONT_NAME, 9f, System.Drawing.FontStyle.Regular);

                //　テーマは、言語を設定した後に設定する。
                SystemSettings.Instance.AssignTheme();
            }

            // 環境設定の読み込みエラー
            if (settingErrorFlag)
            {
                // A load error is shown but the method still returns true, so the application
                // starts with whatever settings were loaded.
                AppUtils.ShowErrorMessage(Constant.ERRMSG_SETTINGFILE);
            }

            return true;
        }


        /// <summary>
        /// プロセス開始処理
        /// </summary>
        /// <returns>処理成功の場合はTrue、失敗の場合はFalse</returns>
        private static bool InitProc()
        {
            string dirConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DIR_MES3_EAP, DIR_CONFIG);
            string fileDBPath = "";

            // EcoAdviserのログを管理するデータベースコンテキストを開きます。
            fileDBPath = Path.Combine(dirConfigPath, FILE_LOG);
            // The action log is opened first so that the activation entry below can be written. If
            // it fails, nothing else has been opened yet.
            if (!ActionLogManagement.Instance.Open(fileDBPath))
            {
                AppUtils.ShowErrorMessage(Constant.ERRMSG_LOGDB);
                return false;
            }

            // ソフトウェア起動ログを記録
            ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_SOFTWARE_ACTIVATION, null, null);

            // EcoAdviserが読み込むデータベースファイルを接続します。
            fileDBPath = Path.Combine(dirConfigPath, FILE_COLLECT);
            // Each failure path from here on closes only the stores already opened before
            // returning false.
            if (!SQLiteDBAccess.Instance.DBConnect(fileDBPath))
            {
                AppUtils.ShowErrorMessage(Constant.ERRMSG_DATADB);
                ActionLogManagement.Instance.Close();
                return false;
            }

            // EcoAdviserの環境設定を読み込むデータベースファイルを接続します。
            fileDBPath = Path.Combine(dirConfigPath, FILE_SETTING);
            if (!SQLiteDBAccess.SettingInstance.DBConnect(fileDBPath))
            {
                AppUtils.ShowErrorMessage(Constant.ERRMSG_SETTINGDB);
                SQLiteDBAccess.Instance.DBDisconnect();
                ActionLogManagement.Instance.Close();
                return false;
            }
			
            // ＜＜室内ディマンド対応＞＞ (2018.09.13) >>>>>
            // EcoAdviserのログを管理するデータベースコンテキストを開きます。
            fileDBPath = Path.Combine(dirConfigPath, FILE_DIAGNOSIS_LOG);
            if (!DiagnosisActionLogManagement.Instance.Open(fileDBPath))
            {
                AppUtils.ShowErrorMessage(ConstantAI.ERRMSG_DIAG_LOGDB);
                SQLiteDBAccess.SettingInstance.DBDisconnect();
                SQLiteDBAccess.Instance.DBDisconnect();
                ActionLogManagement.Instance.Close();
                return false;
            }

            // EcoAdviserが読み込むデータベースファイルを接続します。
            fileDBPath = Path.Combine(dirConfigPath, FILE_DIAGNOSIS_DATA);
            if (!SQLiteDBAccess.DiagnosisInstance.DBConnect(fileDBPath))
            {
                AppUtils.ShowErrorMessage(ConstantAI.ERRMSG_DIAG_DATADB);
                SQLiteDBAccess.SettingInstance.DBDisconnect();
                SQLiteDBAccess.Instance.DBDisconnect();
                ActionLogManagement.Instance.Close();
                DiagnosisActionLogManagement.Instance.Close();
                return false;
            }

            // A probe query against energy_data; a null result is treated as an unusable diagnosis
            // data store.
            if (SQLiteDBAccess.DiagnosisInstance.ExecuteQuery("SELECT DATE() FROM energy_data LIMIT 1") == null)
            {
                AppUtils.ShowErrorMessage(ConstantAI.ERRMSG_DIAG_DATADB);
                SQLiteDBAccess.SettingInstance.DBDisconnect();
                SQLiteDBAccess.Instance.DBDisconnect();
                ActionLogManagement.Instance.Close();
                DiagnosisActionLogManagement.Instance.Close();
                return false;
            }

            // EcoAdviserの環境設定を読み込むデータベースファイルを接続します。
            fileDBPath = Path.Combine(dirConfigPath, FILE_DIAGNOSIS_SETTING);
            // On failure, DiagnosisSettingInstance itself is also disconnected, along with the
            // stores opened before it.
            if (!SQLiteDBAccess.DiagnosisSettingInstance.DBConnect(fileDBPath))
            {
                AppUtils.ShowErrorMessage(ConstantAI.ERRMSG_DIAG_SETTINGDB);
                SQLiteDBAccess.SettingInstance.DBDisconnect();
                SQLiteDBAccess.Instance.DBDisconnect();
                ActionLogManagement.Instance.Close();
                SQLiteDBAccess.DiagnosisSettingInstance.DBDisconnect();
                DiagnosisActionLogManagement.Instance.Close();
                return false;
            }

            // A probe query against line_info; a null result is treated the same as a failed
            // connection. The scheduler after this is started only when all six stores are open.
            if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT DATE() FROM line_info LIMIT 1") == null)
            {
                AppUtils.ShowErrorMessage(ConstantAI.ERRMSG_DIAG_SETTINGDB);
                SQLiteDBAccess.SettingInstance.DBDisconnect();
                SQLiteDBAccess.Instance.DBDisconnect();
                ActionLogManagement.Instance.Close();
                SQLiteDBAccess.DiagnosisSettingInstance.DBDisconnect();
                DiagnosisActionLogManagement.Instance.Close();
                return false;
            }
            // ＜＜室内ディマンド対応＞＞ (2018.09.13) <<<<<

            // タイマの起動
            EdgeApp.Main.EdgeScheduler.SchedulerRun();

            return true;
        }


        /// <summary>
        /// ユーザデータの存在性チェック
        /// </summary>
        /// <returns>ユーザデータが存在する場合はTrue、存在しない場合はFalse</returns>
        private static bool ExistsUserData()
        {
            // True only when all four main files exist; the first missing file returns false.
            string dirConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DIR_MES3_EAP, DIR_CONFIG);

            if (!File.Exists(Path.Combine(dirConfigPath, FILE_SYSTEMINFO)))
            {
                return false;
            }
            if (!File.Exists(Path.Combine(dirConfigPath, FILE_LOG)))
            {
                return false;
            }
            if (!File.Exists(Path.Combine(dirConfigPath, FILE_COLLECT)))
            {
                return false;
            }
            if (!File.Exists(Path.Combine(dirConfigPath, FILE_SETTING)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts the diagnosis files present, for example 2 when only the diagnosis XML and the
        /// diagnosis log exist; ReadSystemSettings treats 1 to 3 as incomplete.
        /// </summary>
        private static int ExistsUserDataDiagnosis()
        {
            string dirConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DIR_MES3_EAP, DIR_CONFIG);
            int ExistsCount = 0;

            if (File.Exists(Path.Combine(dirConfigPath, FILE_SYSTEMINFO_DIAGNOSIS)))
            {
                ExistsCount++;
            }
            if (File.Exists(Path.Combine(dirConfigPath, FILE_DIAGNOSIS_LOG)))
            {
                ExistsCount++;
            }
            if (File.Exists(Path.Combine(dirConfigPath, FILE_DIAGNOSIS_DATA)))
            {
                ExistsCount++;
            }
            if (File.Exists(Path.Combine(dirConfigPath, FILE_DIAGNOSIS_SETTING)))
            {
                ExistsCount++;
            }

            return ExistsCount;
        }

        /// <summary>
        /// ユーザデータの初期化
        /// </summary>
        /// <returns>処理成功の場合はTrue、失敗の場合はFalse</returns>
        private static bool InitUserData()
        {
            string selectedLanguage = "";

            // Cancelling the dialog returns false before anything is written.
            using (SelectLanguage frmSelLang = new SelectLanguage())
            {
                DialogResult dialogResult = frmSelLang.ShowDialog();

                if (dialogResult != DialogResult.OK)
                {
                    return false;
                }

                // The language is read while the form is still inside the using block, before it
                // is disposed.
                selectedLanguage = frmSelLang.Language;
            }

            string dirConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DIR_MES3_EAP, DIR_CONFIG);
            // The template databases are read from the Config folder beside the running assembly,
            // not from the per-user folder.
            string strApplicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // フォルダを作成
            if (!InitCreateDirectory(dirConfigPath))
            {
                return false;
            }


            // 環境設定ファイルを作成
            string fileSystemInfoPath = Path.Combine(dirConfigPath, FILE_SYSTEMINFO);
            // The chosen language is written into the new settings file; a nonzero result means
            // the file could not be created.
            if (SystemSettings.Instance.WriteInitiaFile(fileSystemInfoPath, selectedLanguage) != 0)
            {
                AppUtils.ShowErrorMessage(Constant.ERRMSG_CREATE_SETTINGFILE);
                return false;
            }

            fileSystemInfoPath = Path.Combine(dirConfigPath, FILE_SYSTEMINFO_DIAGNOSIS);
            if (SystemSettingsDiagnosis.Instance.WriteInitiaFile(fileSystemInfoPath) != 0)
            {
                AppUtils.ShowErrorMessage(Constant.ERRMSG_CREATE_SETTINGFILE);
                return false;
            }



            // ログ管理用のデータベースファイルを作成
            string fileSourcePath = Path.Combine(strApplicationPath, DIR_CONFIG, FILE_LOG);
            string fileDistPath = Path.Combine(dirConfigPath, FILE_LOG);
            // InitFileCopy overwrites, so re-running setup replaces any existing per-user database
            // with a fresh template.
            if (!InitFileCopy(fileSourcePath, fileDistPath))
            {
                return false;
            }

            // 収集データ用のデータベースファイルを作成
            fileSourcePath = Path.Combine(strApplicationPath, DIR_CONFIG, FILE_COLLECT);
            fileDistPath = Path.Combine(dirConfigPath, FILE_COLLECT);
            if (!InitFileCopy(fileSourcePath, fileDistPath))
            {
                return false;
            }

            // 環境設定用のデータベースファイルを作成
            fileSourcePath = Path.Combine(strApplicationPath, DIR_CONFIG, FILE_SETTING);
            fileDistPath = Path.Combine(dirConfigPath, FILE_SETTING);
            if (!InitFileCopy(fileSourcePath, fileDistPath))
            {
                return false;
            }


            // 設備診断テスト ログ管理用のデータベースファイルを作成
            fileSourcePath = Path.Combine(strApplicationPath, DIR_CONFIG, FILE_DIAGNOSIS_LOG);
            fileDistPath = Path.Combine(dirConfigPath, FILE_DIAGNOSIS_LOG);
            if (!InitFileCopy(fileSourcePath, fileDistPath))
            {
                return false;
            }

            // 設備診断テスト 収集データ用のデータベースファイルを作成
            fileSourcePath = Path.Combine(strApplicationPath, DIR_CONFIG, FILE_DIAGNOSIS_DATA);
            fileDistPath = Path.Combine(dirConfigPath, FILE_DIAGNOSIS_DATA);
            if (!InitFileCopy(fileSourcePath, fileDistPath))
            {
                return false;
            }

            // 設備診断テスト 環境設定用のデータベースファイルを作成
            fileSourcePath = Path.Combine(strApplicationPath, DIR_CONFIG, FILE_DIAGNOSIS_SETTING);
            fileDistPath = Path.Combine(dirConfigPath, FILE_DIAGNOSIS_SETTING);
            if (!InitFileCopy(fileSourcePath, fileDistPath))
            {
                return false;
            }
			
            // ＜＜EdgeApp Demo対応＞＞ >>>>>
            if (ClsDemo.IsDemo())
            {
                // データファイルをコピー(共通)
                if (!ClsDemo.CopyDemoDataFileCommon())
                {
                    return false;
                }

                // データファイルをコピー
                if (!ClsDemo.CopyDemoDataFile(selectedLanguage))
                {
                    // In demo mode, the demo data copy depends on the language picked in the
                    // dialog, after the common demo files have been copied.
                    return false;
                }
            }
            // ＜＜EdgeApp Demo対応＞＞ <<<<<

            return true;
        }

        /// <summary>
        /// Creates only the diagnosis settings file and copies the three diagnosis templates. There
        /// is no language dialog, and the main files are left untouched.
        /// </summary>
        private static bool InitUserDataDiagnosis()
        {
            string dirConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DIR_MES3_EAP, DIR_CONFIG);
            string strApplicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // 環境設定ファイルを作成
            string fileSystemInfoPath = Path.Combine(dirConfigPath, FILE_SYSTEMINFO_DIAGNOSIS);
            if (SystemSettingsDiagnosis.Instance.WriteInitiaFile(fileSystemInfoPath) != 0)
            {
                AppUtils.ShowErrorMessage(Constant.ERRMSG_CREATE_SETTINGFILE);
                return false;
            }


            // 設備診断テスト ログ管理用のデータベースファイルを作成
            string fileSourcePath = Path.Combine(strApplicationPath, DIR_CONFIG, FILE_DIAGNOSIS_LOG);
            string fileDistPath = Path.Combine(dirConfigPath, FILE_DIAGNOSIS_LOG);
            if (!InitFileCopy(fileSourcePath, fileDistPath))
            {
                return false;
            }

            // 設備診断テスト 収集データ用のデータベースファイルを作成
            fileSourcePath = Path.Combine(strApplicationPath, DIR_CONFIG, FILE_DIAGNOSIS_DATA);
            fileDistPath = Path.Combine(dirConfigPath, FILE_DIAGNOSIS_DATA);
            if (!InitFileCopy(fileSourcePath, fileDistPath))
            {
                return false;
            }

            // 設備診断テスト 環境設定用のデータベースファイルを作成
            fileSourcePath = Path.Combine(strApplicationPath, DIR_CONFIG, FILE_DIAGNOSIS_SETTING);
            fileDistPath = Path.Combine(dirConfigPath, FILE_DIAGNOSIS_SETTING);
            if (!InitFileCopy(fileSourcePath, fileDistPath))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ディレクトリ作成
        /// </summary>
        /// <param name="path">作成ディレクトリ</param>
        /// <returns>処理成功の場合はTrue、失敗の場合はFalse</returns>
        private static bool InitCreateDirectory(string path)
        {
            // DirectoryInfo.Create also creates missing parent folders and does nothing if the
            // folder already exists; any exception shows the path and returns false.
            bool ret = true;

            try
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
                di.Create();
            }
            catch
            {
                AppUtils.ShowErrorMessage(string.Format(Constant.ERRMSG_CREATE_FOLDER, path));
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// ファイルコピー
        /// </summary>
        /// <param name="sourceFile">コピー元ファイル</param>
        /// <param name="distFile">コピー先ファイル</param>
        /// <returns>処理成功の場合はTrue、失敗の場合はFalse</returns>
        private static bool InitFileCopy(string sourceFile, string distFile)
        {
            bool ret = true;

            try
            {
                // Overwrite is true, so an existing destination file is replaced. Any exception,
                // such as a missing template or a locked destination, is caught and reported with
                // both paths.
                File.Copy(sourceFile, distFile, true);
            }
            catch
            {
                AppUtils.ShowErrorMessage(string.Format(Constant.ERRMSG_COPY_FILE, sourceFile, distFile));
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 内部例外の取得
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns>内部例外</returns>
        private static System.Exception GetInnerException(System.Exception ex)
        {
            // Recurses to the innermost exception; for a chain A wrapping B wrapping C, the result
            // is C.
            if (ex.InnerException is null) return ex;
            return GetInnerException(ex.InnerException);
        }
    }
}
