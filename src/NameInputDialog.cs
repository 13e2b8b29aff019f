/*
 * A modal dialog that asks for one non-blank name. The caller sets CaptionText, EmptyErrorMassage,
 * MaxLength and DefaultText before showing it, because Load copies them into the controls. After
 * OK, InputName holds the text; Enter triggers OK and Escape triggers Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EdgeApp.Common;

namespace EdgeApp
{
    /// <summary>
    /// 名称入力ダイアログ（グラフの保存・名前変更、データ出力設定の保存）
    /// </summary>
    public class NameInputDialog : XtraForm
    {
        private LabelControl captionLabel = new LabelControl();
        private TextEdit nameTextEdit = new TextEdit();

        /// <summary>
        /// 入力欄の上に表示する文言
        /// </summary>
        public string CaptionText { get; set; }

        /// <summary>
        /// 未入力で OK したときのメッセージ
        /// </summary>
        public string EmptyErrorMassage { get; set; }

        /// <summary>
        /// 最大入力文字数
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// 入力欄の初期値
        /// </summary>
        public string DefaultText { get; set; }

        /// <summary>
        /// 入力された名称
        /// </summary>
        public string InputName { get; private set; }

        public NameInputDialog()
        {
            // The OK button has no DialogResult of its own, so the dialog stays open until
            // okButton_Click passes validation. Cancel closes it directly with
            // DialogResult.Cancel.
            var okButton = new SimpleButton { Text = Constant.GRAPH_CREATE_BUTTON_OK, Location = new Point(196, 78), Size = new Size(90, 26) };
            var cancelButton = new SimpleButton { Text = Constant.GRAPH_CREATE_BUTTON_CANCEL, Location = new Point(294, 78), Size = new Size(90, 26), DialogResult = DialogResult.Cancel };
            okButton.Click += okButton_Click;
            captionLabel.Location = new Point(12, 12);
            captionLabel.AutoSize = true;
            nameTextEdit.Location = new Point(12, 38);
            nameTextEdit.Size = new Size(372, 22);
            ClientSize = new Size(396, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { captionLabel, nameTextEdit, okButton, cancelButton });
            // The properties are applied at Load rather than here, so they can still be set after
            // construction.
            Load += NameInputDialog_Load;
        }

        private void NameInputDialog_Load(object sender, EventArgs e)
        {
            captionLabel.Text = CaptionText;
            // A MaxLength of 0 or less leaves the editor's own limit unchanged.
            if (MaxLength > 0)
            {
                nameTextEdit.Properties.MaxLength = MaxLength;
            }
            nameTextEdit.Text = DefaultText;
        }

        /// <summary>
        /// 未入力は受け付けない
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only input shows the message and keeps the dialog open. Accepted
            // text is stored without trimming.
            if (string.IsNullOrWhiteSpace(nameTextEdit.Text))
            {
                AppUtils.ShowMessageOK(EmptyErrorMassage);
                return;
            }
            InputName = nameTextEdit.Text;
            // Setting DialogResult is what closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
