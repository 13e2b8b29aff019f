using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EdgeApp.Common;
using Xunit;

namespace EdgeApp.Tests
{
    /// <summary>The start as Program.Main runs it: settings and stores at first start, then a second start.</summary>
    public class StartTests : IDisposable
    {
        private readonly TempHome _home = new TempHome();

        public void Dispose()
        {
            CloseStores();
            _home.Dispose();
        }

        private static void CloseStores()
        {
            EdgeApp.Main.Scheduler.Instance.Init();
            ActionLogManagement.Instance.Close();
            DiagnosisActionLogManagement.Instance.Close();
            foreach (var db in new[] { SQLiteDBAccess.Instance, SQLiteDBAccess.SettingInstance, SQLiteDBAccess.DiagnosisInstance, SQLiteDBAccess.DiagnosisSettingInstance })
            {
                db.DBDisconnect();
            }
        }

        private static bool Run(string name)
        {
            return (bool)typeof(Program).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>Answers the first-start language dialog as a user would: picks a language, then OK or Cancel.</summary>
        private static bool ReadSettingsAnswering(string language, DialogResult answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<SelectLanguage>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                form.Controls.OfType<RadioButton>().First(r => (string)r.Tag == language).Checked = true;
                form.Controls.OfType<Button>().First(b => b.DialogResult == answer).PerformClick();
            };
            timer.Start();
            try { return Run("ReadSystemSettings"); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void FirstStartCreatesSettingsAndStoresAndASecondStartReadsThemBack()
        {
            Assert.True(ReadSettingsAnswering("ja-JP", DialogResult.OK));
            string config = Program.GetConfigPath();
            foreach (var file in new[] { "SystemInfo.xml", "SystemInfoDiagnosis.xml", "EcoAdviserLog.db", "EcoAdviser.db", "EcoAdviserSettings.db",
                                         "EcoAdviserDiagnosisSettingsLog.db", "EcoAdviserDiagnosis.db", "EcoAdviserDiagnosisSettings.db" })
            {
                Assert.True(File.Exists(Path.Combine(config, file)), file);
            }
            Assert.Equal(Constant.ENCODING_SHIFT_JIS, SystemSettings.Instance.LogEncodeType);

            Assert.True(Run("InitProc"));
            var log = ActionLogManagement.Instance.Get(DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(1));
            Assert.Contains(log.Rows.Cast<System.Data.DataRow>(), r => (string)r["content"] == Constant.LOG_SOFTWARE_ACTIVATION);
            CloseStores();

            SystemSettings.Instance.Language = "en-US";
            Assert.True(ReadSettingsAnswering("en-US", DialogResult.Cancel));
            Assert.Equal("ja-JP", SystemSettings.Instance.Language);
        }

        [Fact]
        public void CancellingTheLanguageDialogCreatesNothing()
        {
            Assert.False(ReadSettingsAnswering("en-US", DialogResult.Cancel));
            Assert.False(Directory.Exists(Program.GetConfigPath()));
        }
    }
}
