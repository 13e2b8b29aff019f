using System;
using System.IO;
using EdgeApp.Common;
using Xunit;

namespace EdgeApp.Tests
{
    /// <summary>
    /// A throwaway folder per test. The test host runs with HOME set to a temporary folder (test.runsettings), which
    /// Mono reads once for the Documents folder; the program's own folder in it is removed before and after each test.
    /// </summary>
    public sealed class TempHome : IDisposable
    {
        private static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public string Path { get; } = System.IO.Path.Combine(Home, Guid.NewGuid().ToString("N"));

        public TempHome()
        {
            ClearProgramFolder();
            Directory.CreateDirectory(Path);
        }

        /// <summary>A fresh copy of one of the template databases that the build puts beside the program.</summary>
        public string CopyTemplate(string name)
        {
            string target = System.IO.Path.Combine(Path, name + ".db");
            File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", name + ".db"), target);
            return target;
        }

        /// <summary>
        /// Copies the templates into the program's own config folder (where the dashboard keeps its image files) and
        /// opens the stores and the action log there, as the program does at start.
        /// </summary>
        public static void OpenProgramStores()
        {
            string config = Program.GetConfigPath();
            Directory.CreateDirectory(config);
            foreach (string name in new[] { "EcoAdviser", "EcoAdviserSettings", "EcoAdviserDiagnosis", "EcoAdviserDiagnosisSettings", "EcoAdviserLog" })
            {
                File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", name + ".db"), System.IO.Path.Combine(config, name + ".db"));
            }
            Assert.True(SQLiteDBAccess.Instance.DBConnect(System.IO.Path.Combine(config, "EcoAdviser.db")));
            Assert.True(SQLiteDBAccess.SettingInstance.DBConnect(System.IO.Path.Combine(config, "EcoAdviserSettings.db")));
            Assert.True(SQLiteDBAccess.DiagnosisInstance.DBConnect(System.IO.Path.Combine(config, "EcoAdviserDiagnosis.db")));
            Assert.True(SQLiteDBAccess.DiagnosisSettingInstance.DBConnect(System.IO.Path.Combine(config, "EcoAdviserDiagnosisSettings.db")));
            ActionLogManagement.Instance.Open(System.IO.Path.Combine(config, "EcoAdviserLog.db"));
        }

        public static void CloseProgramStores()
        {
            ActionLogManagement.Instance.Close();
            foreach (var db in new[] { SQLiteDBAccess.Instance, SQLiteDBAccess.SettingInstance, SQLiteDBAccess.DiagnosisInstance, SQLiteDBAccess.DiagnosisSettingInstance })
            {
                db.DBDisconnect();
            }
        }

        private static void ClearProgramFolder()
        {
            string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MES3-EAP1-AI-DEMO");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        public void Dispose()
        {
            try { ClearProgramFolder(); Directory.Delete(Path, true); } catch (IOException) { }
        }
    }
}
