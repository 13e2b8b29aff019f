using System;
using System.IO;

namespace EdgeApp.Tests
{
    /// <summary>A throwaway folder per test: HOME points at it, so the program's Documents folder is temporary.</summary>
    public sealed class TempHome : IDisposable
    {
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "edgeapp-" + Guid.NewGuid().ToString("N"));

        public TempHome()
        {
            Directory.CreateDirectory(Path);
            Environment.SetEnvironmentVariable("HOME", Path);
        }

        /// <summary>A fresh copy of one of the template databases that the build puts beside the program.</summary>
        public string CopyTemplate(string name)
        {
            string target = System.IO.Path.Combine(Path, name + ".db");
            File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", name + ".db"), target);
            return target;
        }

        public void Dispose()
        {
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }
}
