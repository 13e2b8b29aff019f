// Stand-in for DevExpress (not available here): splash screens. A manager made for a form shows the splash screen
// (a plain form) at once and closes it after the form has been shown.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Base of splash screen forms.</summary>
    public class SplashScreen : XtraEditors.XtraForm
    {
        public SplashScreen() { FormBorderStyle = FormBorderStyle.None; StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false; }
    }

    /// <summary>Shows a splash screen for a form and closes it ClosingDelay milliseconds after the form is shown.</summary>
    public class SplashScreenManager
    {
        Form form;
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            if (parentForm == null || splashFormType == null || !typeof(SplashScreen).IsAssignableFrom(splashFormType)) return;
            form = (Form)Activator.CreateInstance(splashFormType);
            form.Show(); form.Refresh();
            parentForm.Shown += (s, e) =>
            {
                var t = new Timer { Interval = Math.Max(1, ClosingDelay) };
                t.Tick += (s2, e2) => { t.Stop(); t.Dispose(); form?.Close(); form?.Dispose(); form = null; };
                t.Start();
            };
        }
        public int ClosingDelay { get; set; }
    }
}
