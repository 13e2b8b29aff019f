/*
 * Dialog that lets the user pick the UI language from a fixed list. It shows one radio button per
 * culture name, each tagged with that name, and preselects the OS display language when it is
 * listed, or English otherwise. Pressing OK copies the checked button's tag into Language before
 * the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EdgeApp.Common;

namespace EdgeApp
{
    /// <summary>
    /// 初回起動時の言語選択
    /// </summary>
    public partial class SelectLanguage : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 選択できる言語（SystemSettings.Language の値）
        /// </summary>
        private static readonly string[] LANGUAGES = { SystemSettings.LANG_JA, SystemSettings.LANG_EN, SystemSettings.LANG_CN };

        private Label captionLabel;
        private Label hintLabel;
        private RadioButton[] languageRadios;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// 選択された言語（"ja-JP" / "en-US" / "zh-CN"）
        /// </summary>
        public string Language { get; private set; } = SystemSettings.LANG_EN;

        public SelectLanguage()
        {
            InitializeComponent();

            // OSの表示言語が選択肢にあればそれを初期選択にする
            int index = Array.IndexOf(LANGUAGES, CultureInfo.CurrentUICulture.Name);
            // IndexOf returns -1 for an unlisted culture, which falls back to the English button.
            languageRadios[index >= 0 ? index : Array.IndexOf(LANGUAGES, SystemSettings.LANG_EN)].Checked = true;
        }

        private void InitializeComponent()
        {
            this.captionLabel = new Label { Location = new Point(20, 16), Size = new Size(320, 20), Text = Constant.SELECT_LANGUAGE_CAPTION };
            this.languageRadios = LANGUAGES.Select((lang, i) => new RadioButton
            {
                Location = new Point(40, 44 + i * 28),
                Size = new Size(280, 24),
                Text = new CultureInfo(lang).NativeName,
                Tag = lang
            }).ToArray();
            this.hintLabel = new Label { Location = new Point(20, 134), Size = new Size(320, 36), Text = Constant.SELECT_LANGUAGE_HINT };
            this.okButton = new Button { Location = new Point(160, 178), Size = new Size(85, 26), Text = "OK", DialogResult = DialogResult.OK };
            this.cancelButton = new Button { Location = new Point(255, 178), Size = new Size(85, 26), Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.SuspendLayout();
            this.Controls.Add(this.captionLabel);
            this.Controls.AddRange(this.languageRadios);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(360, 216);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "SelectLanguage";
            this.Text = Constant.SELECT_LANGUAGE_TITLE;
            this.ResumeLayout(false);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The constructor always checks one button, so First finds a match.
            this.Language = (string)languageRadios.First(x => x.Checked).Tag;
        }
    }
}
