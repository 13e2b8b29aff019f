using System;
using System.Windows.Forms;

namespace EdgeApp
{
    public class GraphTypeSelectDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 既定値で使用する既定値
        /// </summary>
        public PanelData GraphData { get; set; }
        /// <summary>
        /// 既定値を選択して使用するグラフタイプ
        /// </summary>
        public PanelData.GraphType type { get; set; }

        /// <summary>
        /// 既定値で利用する場合に指定する
        /// </summary>
        public GraphTypeSelectDialog()
        {
            this.InitializeComponent();
            this.InitializeText();
        }
        /// <summary>
        /// ダイアログロード時の処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        /// <returns>なし</returns>
        private void GraphTypeSelectDialog_Load(object sender, EventArgs e)
        {
            if (GraphData.AxisY == PanelData.Axis.COMP_DATE)
            {
                graphTypeImageListBox.Items.Remove(graphTypeImageListBox.Items[3]);
                graphTypeImageListBox.Items.Remove(graphTypeImageListBox.Items[2]);
            }
            if (type == PanelData.GraphType.BAR)
            {
                graphTypeImageListBox.SelectedItem = graphTypeImageListBox.Items[0];
            }
            else if (type == PanelData.GraphType.LINE)
            {
                graphTypeImageListBox.SelectedItem = graphTypeImageListBox.Items[1];
            }
            else if (type == PanelData.GraphType.STACK)
            {
                graphTypeImageListBox.SelectedItem = graphTypeImageListBox.Items[2];
            }
            else if (type == PanelData.GraphType.FULLSTACK)
            {
                graphTypeImageListBox.SelectedItem = graphTypeImageListBox.Items[3];
            }
        }

        /// <summary>
        /// OKクリック時の処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        /// <returns>なし</returns>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            selectItem();
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// キャンセルクリック時の処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        /// <returns>なし</returns>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 文字列を初期化する
        /// </summary>
        /// <returns>なし</returns>
        private void InitializeText()
        {
            this.Text = Common.Constant.GRAPH_TYPE_SELECT_TITLE;
            graphTypeImageListBox.Items[0].Description = Common.Constant.GRAPH_TYPE_SELECT_BAR;
            graphTypeImageListBox.Items[1].Description = Common.Constant.GRAPH_TYPE_SELECT_LINE;
            graphTypeImageListBox.Items[2].Description = Common.Constant.GRAPH_TYPE_SELECT_STACK;
            graphTypeImageListBox.Items[3].Description = Common.Constant.GRAPH_TYPE_SELECT_FULLSTACK;
            this.cancelButton.Text = Common.Constant.GRAPH_TYPE_SELECT_CANCEL;
        }

        /// <summary>
        /// ダブルクリック時の動作
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        /// <returns>なし</returns>
        private void graphTypeImageListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 2))
            {                
                selectItem();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// リストボックスの決定キー入力時の動作
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        /// <returns>なし</returns>
        private void graphTypeImageListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                selectItem();
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// リストの選択中アイテムから種類を算出する
        /// </summary>
        /// <returns>なし</returns>
        private void selectItem()
        {
            if (graphTypeImageListBox.SelectedItems.Count > 0)
            {
                if (graphTypeImageListBox.SelectedItems[0].Equals(graphTypeImageListBox.Items[0]))
                {
                    type = PanelData.GraphType.BAR;
                }
                else if (graphTypeImageListBox.SelectedItems[0].Equals(graphTypeImageListBox.Items[1]))
                {
                    type = PanelData.GraphType.LINE;
                }
                else if (graphTypeImageListBox.SelectedItems[0].Equals(graphTypeImageListBox.Items[2]))
                {
                    type = PanelData.GraphType.STACK;
                }
                else if (graphTypeImageListBox.SelectedItems[0].Equals(graphTypeImageListBox.Items[3]))
                {
                    type = PanelData.GraphType.FULLSTACK;
                }
            }
        }
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.ImageListBoxItemImageOptions imageListBoxItemImageOptions1 = new DevExpress.XtraEditors.Controls.ImageListBoxItemImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphTypeSelectDialog));
            DevExpress.XtraEditors.Controls.ImageListBoxItemImageOptions imageListBoxItemImageOptions2 = new DevExpress.XtraEditors.Controls.ImageListBoxItemImageOptions();
            DevExpress.XtraEditors.Controls.ImageListBoxItemImageOptions imageListBoxItemImageOptions3 = new DevExpress.XtraEditors.Controls.ImageListBoxItemImageOptions();
            DevExpress.XtraEditors.Controls.ImageListBoxItemImageOptions imageListBoxItemImageOptions4 = new DevExpress.XtraEditors.Controls.ImageListBoxItemImageOptions();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.graphTypeImageListBox = new DevExpress.XtraEditors.ImageListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.graphTypeImageListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(254, 156);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(117, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(131, 156);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(117, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // graphTypeImageListBox
            // 
            this.graphTypeImageListBox.Dock = System.Windows.Forms.DockStyle.Top;
            imageListBoxItemImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("imageListBoxItemImageOptions1.Image")));
            imageListBoxItemImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("imageListBoxItemImageOptions2.Image")));
            imageListBoxItemImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("imageListBoxItemImageOptions3.Image")));
            imageListBoxItemImageOptions4.Image = ((System.Drawing.Image)(resources.GetObject("imageListBoxItemImageOptions4.Image")));
            this.graphTypeImageListBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageListBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageListBoxItem(null, "棒グラフ", imageListBoxItemImageOptions1, null),
            new DevExpress.XtraEditors.Controls.ImageListBoxItem(null, "折れ線グラフ", imageListBoxItemImageOptions2, null),
            new DevExpress.XtraEditors.Controls.ImageListBoxItem(null, "積み上げグラフ", imageListBoxItemImageOptions3, null),
            new DevExpress.XtraEditors.Controls.ImageListBoxItem(null, "100%積み上げグラフ", imageListBoxItemImageOptions4, null)});
            this.graphTypeImageListBox.Location = new System.Drawing.Point(0, 0);
            this.graphTypeImageListBox.Name = "graphTypeImageListBox";
            this.graphTypeImageListBox.Size = new System.Drawing.Size(383, 145);
            this.graphTypeImageListBox.TabIndex = 0;
            this.graphTypeImageListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.graphTypeImageListBox_KeyDown);
            this.graphTypeImageListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graphTypeImageListBox_MouseDown);
            // 
            // GraphTypeSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 191);
            this.Controls.Add(this.graphTypeImageListBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphTypeSelectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グラフタイプ変更";
            this.Load += new System.EventHandler(this.GraphTypeSelectDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.graphTypeImageListBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.ImageListBoxControl graphTypeImageListBox;
    }
}
