/*
 * Drives the application's own start-up path by calling private static methods of Program through
 * reflection, with a fresh temporary home per test so every test begins as a first start. A
 * WinForms timer polls the open forms every 100 ms and answers the modal dialogs the start path
 * blocks on, such as language selection and message boxes, because those dialogs run their own
 * message loop on the test thread. Tests check what a first start writes and a second start reads
 * back, the main window's navigation, the closing sequence, the single-instance lock and the
 * effect of cancelling. Dispose closes the singleton stores so the next test can reopen them in
 * its own home.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EdgeApp.Common;
using EdgeApp.Main;
using Xunit;
using static EdgeApp.Tests.ScreenDriver;

namespace EdgeApp.Tests
{
    /// <summary>The start as Program.Main runs it: settings and stores at first start, then a second start; the main window's navigation.</summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own home, and Dispose
        /// removes it only after the stores are closed.
        /// </summary>
        private readonly TempHome _home = new TempHome();

        public void Dispose()
        {
            CloseStores();
            _home.Dispose();
        }

        /// <summary>
        /// The stores are process-wide singletons that outlive a test instance, so each one is
        /// reset or closed here and the four database handles are disconnected in turn.
        /// </summary>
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
            // Returns true only when the invoked method hands back a boxed true; a null or
            // non-bool result counts as false, and an exception thrown inside arrives wrapped in a
            // TargetInvocationException.
            return typeof(Program).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null) is bool done && done;
        }

        /// <summary>Answers the first-start language dialog as a user would: picks a language, then OK or Cancel.</summary>
        private static bool ReadSettingsAnswering(string language, DialogResult answer, string start = "ReadSystemSettings")
        {
            // This is the Forms timer, so its ticks run on the test thread's message loop, which
            // the modal dialog keeps pumping while Run blocks inside it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<SelectLanguage>().FirstOrDefault();
                if (form == null) return;
                // The timer stops before the click so the dialog is answered once, and a later
                // dialog in the same start is not answered by this handler.
                timer.Stop();
                // Each radio button's Tag holds a culture name, and First throws when none
                // matches, which fails the test.
                form.Controls.OfType<RadioButton>().First(r => (string)r.Tag == language).Checked = true;
                form.Controls.OfType<Button>().First(b => b.DialogResult == answer).PerformClick();
            };
            timer.Start();
            // The finally block disposes the timer even when the start throws, so no stray timer
            // answers a dialog in a later test.
            try { return Run(start); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void FirstStartCreatesSettingsAndStoresAndASecondStartReadsThemBack()
        {
            // In the empty home this is a first start, so the language dialog appears and is
            // answered with ja-JP and OK.
            Assert.True(ReadSettingsAnswering("ja-JP", DialogResult.OK));
            string config = Program.GetConfigPath();
            // The file name is passed as the assertion message, so a failure names the file that
            // was not created.
            foreach (var file in new[] { "SystemInfo.xml", "SystemInfoDiagnosis.xml", "EcoAdviserLog.db", "EcoAdviser.db", "EcoAdviserSettings.db",
                                         "EcoAdviserDiagnosisSettingsLog.db", "EcoAdviserDiagnosis.db", "EcoAdviserDiagnosisSettings.db" })
            {
                Assert.True(File.Exists(Path.Combine(config, file)), file);
            }
            Assert.Equal(Constant.ENCODING_SHIFT_JIS, SystemSettings.Instance.LogEncodeType);

            Assert.True(Run("InitProc"));
            // The window from five minutes before to one minute after now absorbs the time taken
            // by the start.
            var log = ActionLogManagement.Instance.Get(DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(1));
            Assert.Contains(log.Rows.Cast<System.Data.DataRow>(), r => (string)r["content"] == Constant.LOG_SOFTWARE_ACTIVATION);
            // The stores are closed so the following start can open them again.
            CloseStores();

            // English is set in memory only, so reading ja-JP afterwards proves the language came
            // back from the saved file.
            SystemSettings.Instance.Language = "en-US";
            // Any language dialog this start shows is cancelled, so a true result together with
            // ja-JP shows the settings were taken from the file and not from an answer.
            Assert.True(ReadSettingsAnswering("en-US", DialogResult.Cancel));
            Assert.Equal("ja-JP", SystemSettings.Instance.Language);
        }

        [Fact]
        public void EachNavigationItemShowsItsScreenAndSetsTheTitle()
        {
            Assert.True(ReadSettingsAnswering("en-US", DialogResult.OK));
            Assert.True(Run("InitProc"));
            using (var main = new MainForm())
            {
                main.Show();
                // DoEvents lets the newly shown form handle its pending messages before the first
                // click.
                Application.DoEvents();
                // Each tuple names the navigation item field, the field of the screen it should
                // show, and the constant the window title must contain.
                var items = new[]
                {
                    ("accordionGraph", "_graphControl", Constant.FUNCTION_GRAPH), ("accordionDashboard", "_dashboardControl", Constant.FUNCTION_DASHBOARD),
                    ("accordionReport", "_reportControl", Constant.FUNCTION_REPORT), ("accordionDataView", "_dataViewControl", Constant.FUNCTION_DATAGROUP),
                    ("accordionAutoExecute", "_autoExeCute", Constant.FUNCTION_AUTOEXECUTE), ("accordionLowSystemSetting", "_settingLowSystemControl", Constant.FUNCTION_SETTING_LOWSYSTEM),
                    ("accordionSystemSetting", "_settingSystemControl", Constant.FUNCTION_SETTING_SYSTEM), ("accordionSystemManagement", "_systemManagementControl", Constant.FUNCTION_SYSTEM_MAINTENANCE),
                    ("accordionVersionInfo", "_versionInfoControl", Constant.FUNCTION_VERSIONINFO), ("accordionDiagnosticSetting", "_diagnosticSettingControl", ConstantAI.FUNCTION_DIAGSETTING),
                    ("accordionDiagnosis", "_diagnosisControl", ConstantAI.FUNCTION_DIAGNOSIS),
                };
                var panel = Field<Control>(main, "mainPanel");
                foreach (var (item, screen, title) in items)
                {
                    Click(main, item);
                    // Exactly one control in the panel may be visible, the chosen screen, so a
                    // screen left visible from an earlier click fails here.
                    Assert.Equal(new[] { Field<Control>(main, screen) }, panel.Controls.Cast<Control>().Where(c => c.Visible));
                    Assert.Contains(title, main.Text);
                }

                // the bar opens and closes
                var bar = Field<Control>(main, "accordionControl");
                Click(main, "accordionShowHide");
                // The bar's width changes over time rather than at once, so the test polls until
                // it equals the expanded width held in the form.
                WaitFor(() => bar.Width == Field<int>(main, "_NaviExpandWidth"));
                Click(main, "accordionShowHide");
                WaitFor(() => bar.Width == 54);
                // The form is hidden before the using block disposes it.
                main.Hide();
            }
        }

        /// <summary>Clicks a message box's button by its text, as a user would.</summary>
        private static bool Answer(Form box, string button)
        {
            // Button texts may carry ampersand mnemonic markers, which are stripped before
            // comparing.
            var b = box.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == button);
            // A false result lets the caller try again on a later tick, when the box may have
            // finished building its buttons.
            if (b == null) return false;
            b.PerformClick();
            return true;
        }

        [Fact]
        public void ClosingAsksFirstThenSavesTheAutoRunFlagsAndLogsTheShutdown()
        {
            // step runs a four-stage sequence: 0 closes the main window, 1 answers No to the box
            // that follows, 2 closes again, 3 answers Yes, and 4 means done.
            int step = 0;
            bool keptOpen = false;
            // After sixty seconds any box is answered Yes and the window closed, so Main returns
            // and the step count assertion fails instead of the test hanging.
            var until = DateTime.Now.AddSeconds(60);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                // The message box is matched by type name because its type is not referenced
                // directly here.
                var box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                var main = forms.OfType<MainForm>().FirstOrDefault();
                var language = forms.OfType<SelectLanguage>().FirstOrDefault();
                // A first start shows the language dialog before the main window, and it is
                // answered with English and OK.
                if (language != null)
                {
                    language.Controls.OfType<RadioButton>().First(r => (string)r.Tag == "en-US").Checked = true;
                    language.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                }
                else if (box != null && DateTime.Now > until) box.DialogResult = DialogResult.Yes;
                else if (box != null && (step == 1 || step == 3))
                {
                    if (Answer(box, step == 1 ? "No" : "Yes")) step++;
                }
                else if (box == null && main != null && (step == 0 || step == 2 || DateTime.Now > until))
                {
                    // Reaching step 2 with the main window still present records that the No
                    // answer kept it open.
                    keptOpen |= step == 2;
                    // BeginInvoke defers Close until this tick handler has returned, so the box
                    // that closing opens is not run inside the handler.
                    main.BeginInvoke(new Action(main.Close));
                    step++;
                }
            };
            timer.Start();
            // Main runs the whole start and message loop and returns only after the main window
            // has closed.
            try { typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); }
            finally { timer.Dispose(); }

            Assert.Equal(4, step);
            Assert.True(keptOpen);
            string config = Program.GetConfigPath();
            // Both settings files must hold False for their auto-run flags after shutdown.
            Assert.Contains("<AutoRunSettingAutoCollect>False<", File.ReadAllText(Path.Combine(config, "SystemInfo.xml")));
            Assert.Contains("<AutoRunSettingAutoDiagnosis>False<", File.ReadAllText(Path.Combine(config, "SystemInfoDiagnosis.xml")));
            Assert.False(File.Exists(Path.Combine(config, "SystemInfoTemp.xml")) || File.Exists(Path.Combine(config, "SystemInfoDiagnosisTemp.xml")));
            // Shutdown closed the log store, so it is reopened straight from its file in the
            // config folder.
            Assert.True(ActionLogManagement.Instance.Open(Path.Combine(config, "EcoAdviserLog.db")));
            var log = ActionLogManagement.Instance.Get(DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(1)).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["content"]);
            // Only the activation and shutdown entries are kept, and they must appear once each,
            // in that order.
            Assert.Equal(new[] { Constant.LOG_SOFTWARE_ACTIVATION, Constant.LOG_SOFTWARE_SHUTDOWN }, log.Where(c => c == Constant.LOG_SOFTWARE_ACTIVATION || c == Constant.LOG_SOFTWARE_SHUTDOWN));
        }

        [Fact]
        public void ASecondStartExitsWhileTheFirstHoldsTheLock()
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Static;
            // Takes the single-instance lock as a running first instance would; the returned
            // object is the held lock and is passed back to ReleaseMutex.
            object first = typeof(Program).GetMethod("CreateMutex", flags).Invoke(null, null);
            Assert.NotNull(first);
            bool asked = false;   // a second start that got past the check asks for a language: cancelling it ends that start
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<SelectLanguage>().FirstOrDefault();
                if (form == null) return;
                asked = true;
                // Cancelling ends a second start that got through the check, so the test cannot
                // hang on it.
                form.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.Cancel).PerformClick();
            };
            timer.Start();
            try { typeof(Program).GetMethod("Main", flags).Invoke(null, null); }
            finally { timer.Dispose(); typeof(Program).GetMethod("ReleaseMutex", flags).Invoke(null, new[] { first }); }
            Assert.False(asked);
        }

        [Fact]
        public void CancellingTheLanguageDialogCreatesNothing()
        {
            // Cancelling makes ReadSystemSettings return false and leaves no config folder behind.
            Assert.False(ReadSettingsAnswering("en-US", DialogResult.Cancel));
            Assert.False(Directory.Exists(Program.GetConfigPath()));
            // nor does a whole first start (Main, its single-instance lock included): the next start is again a first start
            ReadSettingsAnswering("en-US", DialogResult.Cancel, "Main");
            // The parent of the config folder is checked, so Main may not create even the folder
            // that would contain it.
            Assert.False(Directory.Exists(Path.GetDirectoryName(Program.GetConfigPath())));
        }
    }
}
