/*
 * Lets the user pick an image file, previews it, and on OK hands a copy of it to PictureData with
 * a display size that fits within 300 by 200. The constructor builds the designer controls and
 * then replaces their texts with values from Constant. The reference button opens the file dialog,
 * decodes the file through a stream, rejects animated images, shrinks large ones with
 * AppUtils.CompressionImage, and keeps a standalone copy in the preview. OK copies the preview
 * into PictureData, computes its panel size and position, and closes the parent form with
 * DialogResult.OK. PictureData must be assigned before OK is pressed, because okButton_Click
 * writes to it directly.
 */
using DevExpress.XtraEditors;
using EdgeApp.Common;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// 画像選択ページ
    /// </summary>
    public partial class CreateImagePanel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// ダッシュボードデータの画像
        /// </summary>
        public PanelData PictureData { get; set; }

        /// <summary>
        /// 画像選択ページ
        /// </summary>
        public CreateImagePanel()
        {
            // Must run first, because InitializeText overwrites the font and texts on the controls
            // created here.
            InitializeComponent();

            InitializeText();

            this.Disposed += new EventHandler(CreateImagePanel_Disposed);
        }

        /// <summary>
        /// テキスト類の初期化設定
        /// </summary>
        private void InitializeText()
        {
            // Keeps the designer's font size and style and only swaps the family for
            // Constant.FONT_NAME.
            titleLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, titleLabel.Appearance.Font.Size, titleLabel.Appearance.Font.Style);
            titleLabel.Text = Constant.DASHBOARD_IMAGE_FORM_TITLE;
            okButton.Text = Constant.DASHBOARD_IMAGE_FORM_OK_BUTTON_TEXT;
            cancelButton.Text = Constant.DASHBOARD_IMAGE_FORM_CANCEL_BUTTON_TEXT;
            previewPictureEdit.Properties.NullText = Constant.DASHBOARD_IMAGE_FORM_NO_IMAGE_TEXT;
            captionLabelItem.Text = Constant.DASHBOARD_IMAGE_FORM_CAPTION_TEXT;
        }

        /// <summary>
        /// Disposedイベント
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント引数</param>
        private void CreateImagePanel_Disposed(object sender, EventArgs e)
        {
            // The preview bitmap is always created by this panel, so it is released together with
            // the panel.
            if (previewPictureEdit.Image != null)
            {
                previewPictureEdit.Image.Dispose();
            }
        }

        /// <summary>
        /// 参照ボタン
        /// </summary>
        private void referenceButton_Click(object sender, EventArgs e)
        {
            // Clearing FileName stops the dialog from opening with the previous file name
            // prefilled.
            imageOpenFileDialog.FileName = "";

            if (filePathTextEdit.Text != "")
            {
                // The text box is read-only and only filled from the dialog, so it holds a full
                // path; for example, C:\img\a.png starts the dialog in C:\img.
                string folderName = Directory.GetParent(filePathTextEdit.Text).ToString();
                imageOpenFileDialog.InitialDirectory = AppUtils.GetInitialPath(folderName);
            }
            else
            {
                imageOpenFileDialog.InitialDirectory = AppUtils.GetInitialPath("");
            }

            imageOpenFileDialog.Filter = DashboardCommon.IMAGE_SELECT_FILTER;

            if (imageOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                filePathTextEdit.Text = imageOpenFileDialog.FileName;
                try
                {
                    using (FileStream fs = new FileStream(filePathTextEdit.Text, FileMode.Open, FileAccess.Read))
                    {
                        // The old preview is released before decoding, so if the new file fails to
                        // load, the preview shows its NullText.
                        if (previewPictureEdit.Image != null)
                        {
                            previewPictureEdit.Image.Dispose();
                            previewPictureEdit.Image = null;
                        }

                        // Throws ArgumentException when the stream is not image data GDI+ can
                        // decode, which the catch below handles.
                        Bitmap image = new Bitmap(fs);
                        // Animated images are refused: the path is cleared, a message is shown,
                        // and the preview stays empty.
                        if (ImageAnimator.CanAnimate(image))
                        {
                            filePathTextEdit.Text = "";
                            AppUtils.ShowMessageOK(Constant.DASHBOARD_IMAGE_PANEL_ANIMATION_GIF_ERROR_MESSAGE);
                            image.Dispose();
                            return;
                        }

                        //大きな画像の場合、リサイズを行う
                        if (image.Width > 1920 || image.Height > 1080)
                        {
                            // Either side over the limit triggers the shrink; for example,
                            // 2000×1000 qualifies because its width exceeds 1920.
                            previewPictureEdit.Image = AppUtils.CompressionImage(image); //リサイズ処理
                            image.Dispose();
                        }
                        else
                        {
                            // A GDI+ bitmap built from a stream needs that stream while it lives,
                            // so a copy is kept because the FileStream closes at the end of the
                            // using block.
                            previewPictureEdit.Image = new Bitmap(image);
                            image.Dispose();
                        }
                    }
                }
                catch (ArgumentException)
                {
                    // The path remains in the text box, but the preview was already cleared above.
                    AppUtils.ShowErrorMessage(Constant.DASHBOARD_IMAGE_SELECT_FILE_ERROR_MESSAGE);
                }
            }
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント引数</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            PictureData.PanelType = 2; //画像フォーム
            if (previewPictureEdit.Image == null)
            {
                // Returns without closing, so the user can still pick a file.
                AppUtils.ShowMessageOK(Constant.DASHBOARD_NOT_SELECT_IMAGE_ERROR_MESSAGE);
                return;
            }
            try
            {
                // Copied so that PictureData owns its own bitmap, independent of the preview image
                // released below.
                PictureData.Image = new Bitmap(previewPictureEdit.Image);
            }
            catch (OutOfMemoryException err)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, filePathTextEdit.Text, err.Message);
                AppUtils.ShowErrorMessage(Constant.DASHBOARD_CREATE_PANEL_OUTOFMEMORY_ERROR_MESSAGE);
                return;
            }
            catch (ArgumentException err)
            {
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, filePathTextEdit.Text, err.Message);
                AppUtils.ShowErrorMessage(Constant.DASHBOARD_CREATE_PANEL_OUTOFMEMORY_ERROR_MESSAGE);
                return;
            }

            if (PictureData.Image.Width > 300)
            {
                // Wide images shrink to width 300. For example, 600×500 gives scale 2 and 300×250;
                // the height still exceeds 200, so scale 1.25 gives 240×200.
                decimal scale = ((decimal)PictureData.Image.Width) / 300;
                PictureData.PanelWidth = (int)((decimal)(PictureData.Image.Width) / scale);
                PictureData.PanelHeight = (int)((decimal)(PictureData.Image.Height) / scale);
                if (PictureData.PanelHeight > 200)
                {
                    scale = ((decimal)PictureData.PanelHeight) / 200;
                    PictureData.PanelWidth = (int)((decimal)(PictureData.PanelWidth) / scale);
                    PictureData.PanelHeight = (int)((decimal)(PictureData.PanelHeight) / scale);
                }
            }
            else if(PictureData.PanelHeight > 200)
            {
                decimal scale = ((decimal)PictureData.Image.Height) / 200;
                PictureData.PanelWidth = (int)((decimal)(PictureData.Image.Width) / scale);
                PictureData.PanelHeight = (int)((decimal)(PictureData.Image.Height) / scale);
            }
            else
            {
                // Images at most 300 wide are scaled up to width 300. For example, 150×50 gives
                // 300×100, and 100×100 gives 300×300, which is then reduced to 200×200. The int
                // casts drop fractions.
                decimal scale = 300 / ((decimal)PictureData.Image.Width);
                PictureData.PanelWidth = (int)((decimal)(PictureData.Image.Width) * scale);
                PictureData.PanelHeight = (int)((decimal)(PictureData.Image.Height) * scale);
                if (PictureData.PanelHeight > 200)
                {
                    scale = ((decimal)PictureData.PanelHeight) / 200;
                    PictureData.PanelWidth = (int)((decimal)(PictureData.PanelWidth) / scale);
                    PictureData.PanelHeight = (int)((decimal)(PictureData.PanelHeight) / scale);
                }
            }
            //Load直後の位置に配置
            PictureData.PanelPositionX = 0;
            PictureData.PanelPositionY = 40;
            PictureData.PanelBorderColor = Pens.Transparent;
            
            previewPictureEdit.Image.Dispose();
            previewPictureEdit.Image.Dispose();

            // Setting the parent's DialogResult before Close lets the code that showed the form
            // tell OK from Cancel and then read PictureData.
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント引数</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult and without touching PictureData's image.
            ParentForm.Close();
        }
    }
}
