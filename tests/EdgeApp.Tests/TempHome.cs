using System;
using System.IO;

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
