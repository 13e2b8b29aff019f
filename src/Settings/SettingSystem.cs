/*
 * Shows and edits settings spread over the SystemSettings and SystemSettingsDiagnosis singletons:
 * collection cycles, aggregation start points, retention periods, language and theme.
 * InitializeComponent stacks group boxes down a scrolling panel, passing running positions by ref
 * through AddGroup, AddLabel, AddRow and FitGroup. ShowSettingData fills the controls.
 * ApplySettings reads them back, accepts each number only if it is one of its combo's choices,
 * confirms a language change, derives period end values, saves both objects and then applies the
 * theme or restarts.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EdgeApp.Common;

namespace EdgeApp.Settings
{
    /// <summary>
    /// システム設定（収集・保存期間・言語・テーマ）
    /// </summary>
    public partial class SettingSystem : XtraUserControl
    {
        // 選択肢（SystemSettings / SystemSettingsDiagnosis の読込時チェックと同じ値）
        private static readonly int[] GET_CYCLES = { 15, 30, 60 };
        /// <summary>
        /// These arrays are also the only accepted values, because ReadValue rejects a typed number
        /// that is not among the combo items built from them.
        /// </summary>
        private static readonly int[] ECOSERVER_TIMES = { 10, 20, 30, 40, 50 };
        private static readonly int[] EDGECROSS_CYCLES = { 5, 10, 15, 30, 60 };
        private static readonly int[] DAY_STARTS = Enumerable.Range(0, 24).ToArray();
        private static readonly int[] MONTH_STARTS = Enumerable.Range(1, 31).ToArray();
        private static readonly int[] YEAR_STARTS = Enumerable.Range(1, 12).ToArray();
        private static readonly int[] SAVE_PERIODS = Enumerable.Range(2, 9).ToArray();
        /// <summary>
        /// Each code is turned into a CultureInfo for its NativeName when the control is built, so
        /// an entry CultureInfo does not recognise makes the constructor throw.
        /// </summary>
        private static readonly string[] LANGUAGES = { SystemSettings.LANG_JA, SystemSettings.LANG_EN, SystemSettings.LANG_CN };
        private static readonly string[] THEMES = { SystemSettings.THEME_WHITE, SystemSettings.THEME_GREY, SystemSettings.THEME_BLACK };

        private Panel scrollPanel;
        private ComboBox getCycleComboBox;
        private ComboBox ecoServerTimeComboBox;
        private ComboBox edgecrossCycleComboBox;
        private ComboBox dayStartComboBox;
        private ComboBox monthStartComboBox;
        private ComboBox yearStartComboBox;
        private ComboBox periodCycleComboBox;
        private ComboBox periodDayComboBox;
        private ComboBox periodMonthComboBox;
        private ComboBox periodYearComboBox;
        private ComboBox periodEnergyLossComboBox;
        private ComboBox languageComboBox;
        private ComboBox themeComboBox;
        private Button applyButton;
        private Button cancelButton;
        private Button discardButton;

        public SettingSystem()
        {
            InitializeComponent();
            ShowSettingData(SystemSettings.Instance, SystemSettingsDiagnosis.Instance);
        }

        #region 画面生成

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.scrollPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

            int top = 12;
            GroupBox group = AddGroup(ref top, Constant.SETTING_COLLECTION_TITLE, Constant.SETTING_COLLECTION_CAPTION, 10);
            int y = 48;
            AddLabel(group, ref y, Constant.SETTING_COLLECTION_DATA, true);
            this.getCycleComboBox = AddRow(group, ref y, Constant.SETTING_COLLECTION_GETCYCLE, GET_CYCLES);
            this.ecoServerTimeComboBox = AddRow(group, ref y, Constant.SETTING_COLLECTION_ECOSERVER_TIME, ECOSERVER_TIMES);
            this.edgecrossCycleComboBox = AddRow(group, ref y, Constant.SETTING_COLLECTION_EDGECROSS_CYCLE, EDGECROSS_CYCLES);
            AddLabel(group, ref y, Constant.SETTING_AGGREGATION_PERIOD, true);
            this.dayStartComboBox = AddRow(group, ref y, Constant.SETTING_COLLECTION_GETDAY, DAY_STARTS);
            this.monthStartComboBox = AddRow(group, ref y, Constant.SETTING_COLLECTION_GETMONTH, MONTH_STARTS);
            this.yearStartComboBox = AddRow(group, ref y, Constant.SETTING_COLLECTION_GETYEAR, YEAR_STARTS);
            AddLabel(group, ref y, Constant.SETTING_COLLECTION_HINT, false);
            FitGroup(group, y, ref top);

            group = AddGroup(ref top, Constant.SETTING_PERIOD_TITLE, Constant.SETTING_PERIOD_CAPTION, 8);
            y = 48;
            this.periodCycleComboBox = AddRow(group, ref y, Constant.SETTING_PERIOD_CYCLE, SAVE_PERIODS);
            this.periodDayComboBox = AddRow(group, ref y, Constant.SETTING_PERIOD_DAY, SAVE_PERIODS);
            this.periodMonthComboBox = AddRow(group, ref y, Constant.SETTING_PERIOD_MONTH, SAVE_PERIODS);
            this.periodYearComboBox = AddRow(group, ref y, Constant.SETTING_PERIOD_YEAR, SAVE_PERIODS);
            this.periodEnergyLossComboBox = AddRow(group, ref y, ConstantAI.SETTING_PERIOD_ENERGYLOSS, SAVE_PERIODS);
            AddLabel(group, ref y, Constant.SETTING_PERIOD_HINT, false);
            FitGroup(group, y, ref top);

            group = AddGroup(ref top, Constant.SETTING_LANGUAGE_TITLE, Constant.SETTING_LANGUAGE_CAPTION, 3);
            y = 48;
            this.languageComboBox = AddRow(group, ref y, null, LANGUAGES.Select(x => new CultureInfo(x).NativeName).ToArray());
            AddLabel(group, ref y, Constant.SETTING_LANGUAGE_HINT, false);
            FitGroup(group, y, ref top);

            group = AddGroup(ref top, Constant.SETTING_THEME_TITLE, Constant.SETTING_THEME_CAPTION, 3);
            y = 48;
            this.themeComboBox = AddRow(group, ref y, null, THEMES);
            AddLabel(group, ref y, Constant.SETTING_THEME_HINT, false);
            FitGroup(group, y, ref top);

            this.applyButton = new Button { Location = new Point(20, top), Size = new Size(110, 28), Text = Constant.SETTING_SYSTEM_APPLY };
            this.cancelButton = new Button { Location = new Point(140, top), Size = new Size(110, 28), Text = Constant.SETTING_SYSTEM_CANCEL };
            this.discardButton = new Button { Location = new Point(260, top), Size = new Size(110, 28), Text = Constant.SETTING_SYSTEM_DISCARD };
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.discardButton.Click += new EventHandler(this.discardButton_Click);
            this.scrollPanel.Controls.AddRange(new Control[] { applyButton, cancelButton, discardButton });

            this.Controls.Add(this.scrollPanel);
            // 一覧の行は1行分の高さが収まる時だけ描かれる（Mono）。日本語・中国語名は代替フォントで行が高いため、名前の行の高さに合わせる
            this.languageComboBox.ItemHeight = Math.Max(this.languageComboBox.ItemHeight,
                this.languageComboBox.Items.Cast<string>().Max(x => TextRenderer.MeasureText(x, this.languageComboBox.Font).Height));
            this.Name = "SettingSystem";
            this.Size = new Size(700, 600);
            this.ResumeLayout(false);
        }

        private GroupBox AddGroup(ref int top, string title, string caption, int rows)
        {
            var group = new GroupBox { Location = new Point(20, top), Size = new Size(620, 60), Text = title };
            // The caption spans y 22 to 42, which is why each group's first row starts at y = 48.
            group.Controls.Add(new Label { Location = new Point(16, 22), Size = new Size(590, 20), Text = caption });
            this.scrollPanel.Controls.Add(group);
            return group;
        }

        private static void FitGroup(GroupBox group, int y, ref int top)
        {
            // Example: the language group starts its rows at 48. One combo row brings y to 78 and
            // the two-line hint brings it to 118, so the group is 126 high and top moves down by
            // 138.
            group.Height = y + 8;
            top += group.Height + 12;
        }

        private static void AddLabel(GroupBox group, ref int y, string text, bool heading)
        {
            // Headings are bold and one line high at x 16; hints are indented to 24 and 36 high so
            // they hold two lines.
            var label = new Label { Location = new Point(heading ? 16 : 24, y), Size = new Size(580, heading ? 20 : 36), Text = text };
            if (heading)
            {
                label.Font = new Font(label.Font, FontStyle.Bold);
            }
            group.Controls.Add(label);
            y += label.Height + 4;
        }

        /// <summary>
        /// ラベル＋コンボの1行（数値は入力も可、適用時に範囲チェック）
        /// </summary>
        private static ComboBox AddRow<T>(GroupBox group, ref int y, string text, T[] items)
        {
            int x = 24;
            if (text != null)
            {
                group.Controls.Add(new Label { Location = new Point(x, y + 3), Size = new Size(300, 20), Text = text });
                x = 330;
            }
            var comboBox = new ComboBox
            {
                Location = new Point(x, y),
                Size = new Size(text != null ? 100 : 250, 22),
                DropDownStyle = typeof(T) == typeof(int) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList
            };
            // Integer items are stored boxed, so ReadValue's Items.Contains on a parsed int
            // matches them by value.
            comboBox.Items.AddRange(items.Cast<object>().ToArray());
            group.Controls.Add(comboBox);
            y += 30;
            return comboBox;
        }

        #endregion

        #region 表示・適用

        /// <summary>
        /// 設定値を画面に表示
        /// </summary>
        private void ShowSettingData(SystemSettings settings, SystemSettingsDiagnosis diagnosis)
        {
            // Numbers go in through Text, so a stored value outside the choices still shows in the
            // box but fails ReadValue when applied.
            getCycleComboBox.Text = settings.GetCycle.ToString();
            ecoServerTimeComboBox.Text = settings.EcoServerCollectTime.ToString();
            edgecrossCycleComboBox.Text = settings.EdgeCrossCollectCycle.ToString();
            dayStartComboBox.Text = settings.DayStart.ToString();
            monthStartComboBox.Text = settings.MonthStart.ToString();
            yearStartComboBox.Text = settings.YearStart.ToString();
            periodCycleComboBox.Text = settings.SavePeriodCycle.ToString();
            periodDayComboBox.Text = settings.SavePeriodDay.ToString();
            periodMonthComboBox.Text = settings.SavePeriodMonth.ToString();
            periodYearComboBox.Text = settings.SavePeriodYear.ToString();
            periodEnergyLossComboBox.Text = diagnosis.SavePeriodEnergyLoss.ToString();
            // An unknown language or theme name gives -1 from IndexOf, which Math.Max turns into
            // the first choice; this also keeps the later array lookups in range.
            languageComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(LANGUAGES, settings.Language));
            themeComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(THEMES, settings.ThemeName));
        }

        /// <summary>
        /// 入力値が選択肢のいずれかか
        /// </summary>
        private static bool ReadValue(ComboBox comboBox, out int value)
        {
            // Both parsing and membership must hold. With get-cycle choices 15, 30 and 60, a typed
            // "45" parses but is rejected.
            return int.TryParse(comboBox.Text, out value) && comboBox.Items.Contains(value);
        }

        private static void ShowRangeError(string hint)
        {
            XtraMessageBox.Show(hint ?? string.Empty, Constant.SETTING_SYSTEM_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 画面の値をチェックして保存する。言語変更時は再起動、テーマ変更時は即時反映。
        /// </summary>
        /// <returns>保存した場合はTrue</returns>
        public bool ApplySettings()
        {
            int getCycle, ecoServerTime, edgecrossCycle, dayStart, monthStart, yearStart;
            // Every value is read and checked before any is assigned, so on failure nothing in the
            // settings has changed.
            if (!ReadValue(getCycleComboBox, out getCycle) || !ReadValue(ecoServerTimeComboBox, out ecoServerTime)
                || !ReadValue(edgecrossCycleComboBox, out edgecrossCycle) || !ReadValue(dayStartComboBox, out dayStart)
                || !ReadValue(monthStartComboBox, out monthStart) || !ReadValue(yearStartComboBox, out yearStart))
            {
                ShowRangeError(Constant.SETTING_COLLECTION_HINT);
                return false;
            }

            int periodCycle, periodDay, periodMonth, periodYear, periodEnergyLoss;
            if (!ReadValue(periodCycleComboBox, out periodCycle) || !ReadValue(periodDayComboBox, out periodDay)
                || !ReadValue(periodMonthComboBox, out periodMonth) || !ReadValue(periodYearComboBox, out periodYear)
                || !ReadValue(periodEnergyLossComboBox, out periodEnergyLoss))
            {
                ShowRangeError(Constant.SETTING_PERIOD_HINT);
                return false;
            }

            var settings = SystemSettings.Instance;
            string language = LANGUAGES[languageComboBox.SelectedIndex];
            string theme = THEMES[themeComboBox.SelectedIndex];
            bool languageChanged = language != settings.Language;
            bool themeChanged = theme != settings.ThemeName;

            // 言語変更は再起動が必要なため確認する
            if (languageChanged && AppUtils.ShowMessageYesNo(Constant.SETTING_LANGUAGE_CHANGE, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return false;
            }

            settings.GetCycle = getCycle;
            settings.EcoServerCollectTime = ecoServerTime;
            settings.EdgeCrossCollectCycle = edgecrossCycle;
            // 集計期間は開始から次の開始の前まで（日:開始時刻～翌日同時刻、月:開始日～翌月前日、年:開始月～翌年前月）
            settings.DayStart = dayStart;
            // The day period runs from the start hour to the same hour the next day, so its end
            // equals its start.
            settings.DayEnd = dayStart;
            settings.MonthStart = monthStart;
            // Example: start day 15 gives end day 14, and start day 1 wraps to 31. YearEnd works
            // the same way: start month 4 gives 3, and month 1 gives 12.
            settings.MonthEnd = monthStart == 1 ? 31 : monthStart - 1;
            settings.YearStart = yearStart;
            settings.YearEnd = yearStart == 1 ? 12 : yearStart - 1;
            settings.SavePeriodCycle = periodCycle;
            settings.SavePeriodDay = periodDay;
            settings.SavePeriodMonth = periodMonth;
            settings.SavePeriodYear = periodYear;
            settings.Language = language;
            settings.ThemeName = theme;
            SystemSettingsDiagnosis.Instance.SavePeriodEnergyLoss = periodEnergyLoss;

            // If the first Save fails, the diagnosis settings are not saved. Either way the
            // in-memory values have already changed, and the theme and restart steps are skipped.
            if (settings.Save() != 0 || SystemSettingsDiagnosis.Instance.Save() != 0)
            {
                AppUtils.ShowErrorMessage(Constant.ERRMSG_CREATE_SETTINGFILE);
                return false;
            }

            if (themeChanged)
            {
                settings.AssignTheme();
            }

            if (languageChanged)
            {
                // Restarting comes last, so the new language is already saved when the application
                // starts again.
                Program.ApplicationRestart();
            }

            return true;
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            ApplySettings();
        }

        /// <summary>
        /// 編集を取り消し、保存済みの値に戻す
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            ShowSettingData(SystemSettings.Instance, SystemSettingsDiagnosis.Instance);
        }

        /// <summary>
        /// 現在の設定を破棄して初期値を表示する（適用で保存）
        /// </summary>
        private void discardButton_Click(object sender, EventArgs e)
        {
            // Fresh instances only fill the controls with defaults; the singletons stay unchanged
            // until ApplySettings reads the controls back.
            ShowSettingData(new SystemSettings(), new SystemSettingsDiagnosis());
        }

        #endregion
    }
}
