// Stand-in for DevExpress (not available here): splash screens and wait forms. The manager shows the given form
// (a plain form) without fading and closes it on request; without a form it does nothing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, Manual }
    public enum ParentFormState { Locked, Unlocked }

    /// <summary>Base of splash screen forms.</summary>
    public class SplashScreen : XtraEditors.XtraForm
    {
        public SplashScreen() { FormBorderStyle = FormBorderStyle.None; StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false; }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
        public void SetCaption(string caption) { Text = caption; }
    }

    /// <summary>Shows and closes splash screens and wait forms.</summary>
    public class SplashScreenManager : Component
    {
        static SplashScreenManager defaultManager;
        readonly Form parent; readonly Type formType;
        Form form;
        public SplashScreenManager() { }
        public SplashScreenManager(IContainer container) { container?.Add(this); }
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) { parent = parentForm; formType = splashFormType; }
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened) : this(parentForm, splashFormType, useFadeIn, useFadeOut) { }
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, ParentFormState parentFormState) : this(parentForm, splashFormType, useFadeIn, useFadeOut) { }
        public static SplashScreenManager Default { get { return defaultManager; } set { defaultManager = value; } }
        public int ClosingDelay { get; set; }
        public string ActiveSplashFormTypeInfo { get { return formType?.FullName; } }
        public bool IsSplashFormVisible { get { return form != null && form.Visible; } }
        public SplashFormStartPosition SplashFormStartPosition { get; set; }
        public Point SplashFormLocation { get; set; }
        public static bool ShowSplashFormOnStartup { get; set; }

        public void ShowWaitForm() { ShowForm(); }
        public void CloseWaitForm() { CloseForm(false); }
        public void ShowForm()
        {
            if (form != null || formType == null || !typeof(Form).IsAssignableFrom(formType)) return;
            try { form = (Form)Activator.CreateInstance(formType); form.Show(); form.Refresh(); }
            catch (MissingMethodException) { form = null; }
        }
        public void CloseForm(bool throwException) { if (form == null) return; form.Close(); form.Dispose(); form = null; }
        public void SetWaitFormCaption(string caption) { (form as XtraWaitForm.WaitForm)?.SetCaption(caption); }
        public void SetWaitFormDescription(string description) { (form as XtraWaitForm.WaitForm)?.SetDescription(description); }
        public void SendCommand(Enum cmd, object arg) { (form as SplashScreen)?.ProcessCommand(cmd, arg); (form as XtraWaitForm.WaitForm)?.ProcessCommand(cmd, arg); }

        public static void ShowForm(Type type) { ShowForm(null, type); }
        public static void ShowForm(Form parent, Type type) { CloseForm(); defaultManager = new SplashScreenManager(parent, type, false, false); defaultManager.ShowForm(); }
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut) { ShowForm(parent, type); }
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened) { ShowForm(parent, type); }
        public static void ShowDefaultWaitForm() { }
        public static void ShowDefaultWaitForm(string caption, string description) { }
        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int closingDelay, Form parentForm) { CloseForm(); }
        public static void CloseDefaultWaitForm() { CloseForm(); }
        public static void CloseForm() { defaultManager?.CloseForm(false); }
    }
}
