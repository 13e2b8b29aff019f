/*
 * Exercises the system screens against settings and log stores built by a real first start in a
 * fresh temporary home: the constructor answers the language dialog with English, then runs
 * InitProc. Private fields and handlers are reached through reflection, and modal dialogs are
 * answered by Answering, which polls the open forms with a timer and feeds them an ordered list of
 * steps, each acting on a matching form. Tests cover saving and reloading system settings,
 * including under another culture, refusal of an out-of-range value and of a bad log date format,
 * listing and exporting the action log, and the version text.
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
    /// <summary>The system screens: settings, maintenance (action log), version.</summary>
    public class SystemScreenTests : IDisposable
    {
        private readonly TempHome _home = new TempHome();

        /// <summary>
        /// xUnit runs this constructor before every test, so each test starts from a freshly
        /// created English configuration.
        /// </summary>
        public SystemScreenTests()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<SelectLanguage>().FirstOrDefault();
                if (form == null) return;
                // The timer stops before clicking so the dialog is answered only once.
                timer.Stop();
                form.Controls.OfType<RadioButton>().First(r => (string)r.Tag == "en-US").Checked = true;
                form.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            };
            timer.Start();
            Assert.True(Run("ReadSystemSettings"));
            timer.Dispose();
            Assert.True(Run("InitProc"));
        }

        public void Dispose()
        {
            // Mirrors the start tests' teardown: reset and close the singleton stores, then remove
            // the home.
            Scheduler.Instance.Init();
            ActionLogManagement.Instance.Close();
            DiagnosisActionLogManagement.Instance.Close();
            foreach (var db in new[] { SQLiteDBAccess.Instance, SQLiteDBAccess.SettingInstance, SQLiteDBAccess.DiagnosisInstance, SQLiteDBAccess.DiagnosisSettingInstance })
            {
                db.DBDisconnect();
            }
            _home.Dispose();
        }

        /// <summary>
        /// Unlike the start tests' Run, this casts the result, so a method that does not return a
        /// bool makes the test throw.
        /// </summary>
        private static bool Run(string name) => (bool)typeof(Program).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        /// <summary>
        /// Invokes a private instance method, used here to call event handlers with a null sender
        /// and EventArgs.Empty.
        /// </summary>
        private static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>Answers the dialogs that action opens, in turn, as a user would: each step acts on an open form and says whether it did.</summary>
        private static void Answering(Action action, params Func<Form, bool>[] steps)
        {
            // next indexes the first step not yet taken; steps are taken strictly in order, and
            // within one tick several forms may satisfy successive steps.
            int next = 0;
            var timer = new Timer { Interval = 100 };
            var until = DateTime.Now.AddSeconds(20);
            timer.Tick += (s, e) =>
            {
                // After twenty seconds every modal form is closed so the action returns and the
                // final assertion fails instead of hanging.
                if (DateTime.Now > until)
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) form.Close();
                // The form list is copied first because steps may open or close forms while it is
                // walked.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (next < steps.Length && steps[next](form)) next++;
                if (next == steps.Length) timer.Stop();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            // Every step must have matched a form, in order, before the action returned.
            Assert.Equal(steps.Length, next);
        }

        /// <summary>Clicks after the timer's tick returns: Mono does not tick a timer again while its handler runs, so a dialog the click opens would not be answered.</summary>
        private static void Later(Form form, Action click) => form.BeginInvoke(click);

        private static Func<Form, bool> MessageBoxClick(DialogResult answer) => form =>
        {
            if (form.GetType().Name != "MessageBoxForm" || !form.Visible) return false;
            // Setting DialogResult on a modal form closes it with that result.
            form.DialogResult = answer;
            return true;
        };

        private static Func<Form, bool> LogSettings(string format, int delimiter, int quote, bool ok) => form =>
        {
            if (!(form is SettingOperationLog) || !form.Visible) return false;
            // Fills the log settings dialog's format, delimiter index and quote index, then clicks
            // OK or Cancel once the tick has returned.
            Field<TextBox>(form, "formatTextBox").Text = format;
            Field<ComboBox>(form, "delimiterComboBox").SelectedIndex = delimiter;
            Field<ComboBox>(form, "quotationComboBox").SelectedIndex = quote;
            Later(form, Field<Button>(form, ok ? "okButton" : "cancelButton").PerformClick);
            return true;
        };

        private static ComboBox Combo(Settings.SettingSystem screen, string name) => Field<ComboBox>(screen, name);

        [Fact]
        public void SystemSettingsAppliedAreSavedAndReadBack()
        {
            var screen = new Settings.SettingSystem();
            Combo(screen, "getCycleComboBox").Text = "30";
            Combo(screen, "monthStartComboBox").Text = "21";
            Combo(screen, "periodYearComboBox").Text = "5";
            Combo(screen, "periodEnergyLossComboBox").Text = "3";
            Combo(screen, "themeComboBox").SelectedIndex = 0;
            Assert.True(screen.ApplySettings());

            Assert.Contains("<GetCycle>30<", File.ReadAllText(Path.Combine(Program.GetConfigPath(), Program.GetSystemFileName())));
            // The value in memory is overwritten so the reload has to bring 30 back from the file.
            SystemSettings.Instance.GetCycle = 15;
            Assert.True(Run("ReadSystemSettings"));
            var settings = SystemSettings.Instance;
            // A month start of 21 must yield a month end of 20, and theme index 0 must map to
            // THEME_WHITE.
            Assert.Equal((30, 21, 20, 5, SystemSettings.THEME_WHITE), (settings.GetCycle, settings.MonthStart, settings.MonthEnd, settings.SavePeriodYear, settings.ThemeName));
            Assert.Equal(3, SystemSettingsDiagnosis.Instance.SavePeriodEnergyLoss);
            // A newly built screen must show the saved value in its combo box.
            Assert.Equal("30", Combo(new Settings.SettingSystem(), "getCycleComboBox").Text);
        }

        [Fact]
        public void SettingsSavedInTheChosenLanguageAreReadBackAtAStartInAnotherCulture()
        {
            // saved after the start applied English; read by the next start before the language is applied, here on a Thai system
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The save runs under en-US, as after a start that applied English.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                SystemSettings.Instance.GetCycle = 30;
                Assert.Equal(0, SystemSettings.Instance.Save());
                SystemSettings.Instance.GetCycle = 15;
                // The load runs under th-TH, whose default calendar is the Buddhist one, so
                // culture-sensitive date text would not round-trip.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("th-TH");
                Assert.Equal(0, SystemSettings.Instance.Load(Path.Combine(Program.GetConfigPath(), Program.GetSystemFileName())));
            }
            finally
            {
                // The thread culture is restored in the finally block so later tests are not
                // affected.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            // Both the cycle and the time value must come back unchanged across the two cultures.
            Assert.Equal((30, new DateTime(1, 1, 1, 0, 15, 0)), (SystemSettings.Instance.GetCycle, SystemSettings.Instance.ReportAutoCreateTimeDaily));
        }

        [Fact]
        public void ASystemSettingOutOfRangeIsRefused()
        {
            string file = Path.Combine(Program.GetConfigPath(), Program.GetSystemFileName());
            string before = File.ReadAllText(file);
            var screen = new Settings.SettingSystem();
            // 20 must be refused, whereas 30 is accepted in the test above.
            Combo(screen, "getCycleComboBox").Text = "20";
            bool applied = true;
            // The refusal shows a message box, which is answered OK.
            Answering(() => applied = screen.ApplySettings(), MessageBoxClick(DialogResult.OK));
            Assert.False(applied);
            Assert.Equal(15, SystemSettings.Instance.GetCycle);
            // The file must be unchanged byte for byte.
            Assert.Equal(before, File.ReadAllText(file));
        }

        [Fact]
        public void ActionLogIsListedBetweenTwoDatesAndExportedInTheChosenFormat()
        {
            // Two days ago at 10:05:07, with non-zero seconds, so the exported time shows every
            // field of the format.
            DateTime day = DateTime.Today.AddDays(-2).AddHours(10).AddMinutes(5).AddSeconds(7);
            // The content holds a comma and double quotes, and the second field a semicolon and a
            // single quote, so the delimiter and quote handling are both exercised.
            ActionLogManagement.Instance.AddLog(day, "a,\"b\"", "x;y'z");
            ActionLogManagement.Instance.AddLog(DateTime.Today.AddDays(-1), "second");
            // Ten days ago lies outside the range chosen below and must not be listed.
            ActionLogManagement.Instance.AddLog(DateTime.Today.AddDays(-10), "too early");
            string csv = Path.Combine(_home.Path, "log.csv");

            using (var main = new MainForm())
            {
                main.Show();
                Click(main, "accordionSystemManagement");
                var screen = Field<SystemManagement>(main, "_systemManagementControl");
                // Delimiter index 2 and quote index 1 give the semicolon and single quote seen in
                // the expected line at the end.
                Answering(() => Call(screen, "settingButton_Click", null, EventArgs.Empty), LogSettings("YYYY.MM.DD hh-mm-ss", 2, 1, true));
                // The range, three days ago to yesterday, includes both the entry from two days
                // ago and yesterday's midnight entry.
                Field<DevExpress.XtraEditors.DateEdit>(screen, "startDateEdit").DateTime = DateTime.Today.AddDays(-3);
                Field<DevExpress.XtraEditors.DateEdit>(screen, "endDateEdit").DateTime = DateTime.Today.AddDays(-1);
                var grid = Field<DevExpress.XtraGrid.GridControl>(screen, "logGrid");
                Call(screen, "selectButton_Click", null, EventArgs.Empty);
                // The test waits until the grid has received a data source instead of reading it
                // at once.
                WaitFor(() => grid.DataSource != null);
                // The contents are sorted because the grid's row order is not asserted.
                Assert.Equal(new[] { "a,\"b\"", "second" }, ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["content"]).OrderBy(x => x));

                Answering(() => Call(screen, "outputButton_Click", null, EventArgs.Empty), form =>
                {
                    // The save dialog's file name field is taken to be its DropDown-style combo
                    // box, searched among the form's controls and their direct children.
                    var name = form.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    var save = form.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                    if (name == null || save == null) return false;
                    name.Text = csv;
                    Later(form, save.PerformClick);
                    return true;
                });
                main.Hide();
            }
            var lines = File.ReadAllLines(csv);
            Assert.Equal(3, lines.Length);
            // Worked example: YYYY.MM.DD hh-mm-ss renders as yyyy.MM.dd HH-mm-ss, each field is
            // wrapped in single quotes with inner quotes doubled ('x;y''z'), fields are joined by
            // ';', and the line ends with an empty field ''.
            Assert.Contains("'" + day.ToString("yyyy.MM.dd HH-mm-ss") + "';'a,\"b\"';'x;y''z';''", lines);
        }

        [Fact]
        public void ABadLogDateFormatIsRefused()
        {
            var screen = new SystemManagement();
            Answering(() => Call(screen, "settingButton_Click", null, EventArgs.Empty),
                LogSettings("YYYY/YY/MM", 2, 1, true), MessageBoxClick(DialogResult.OK), LogSettings("x", 0, 0, false));
            // The earlier settings must remain: the date format and the comma separator.
            Assert.Equal(("YYYY/MM/DD hh:mm:ss", ","), (SystemSettings.Instance.LogDateFormat, SystemSettings.Instance.LogSplitCharacter));
        }

        [Fact]
        public void VersionTextCarriesTheAssemblyVersion()
        {
            var version = typeof(Program).Assembly.GetName().Version;
            string text = Field<Control>(new Settings.VersionInfo(), "versionLabel").Text;
            // The expected text is the constant, a space, then Major.Minor.Revision; the Build
            // number does not appear in it.
            Assert.Equal(Constant.VERSION + " " + version.Major + "." + version.Minor + "." + version.Revision, text);
        }
    }
}
