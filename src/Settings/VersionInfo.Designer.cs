namespace EdgeApp.Settings
{
    partial class VersionInfo
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.versionLabel = new DevExpress.XtraEditors.LabelControl();
            this.tradeNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.typeNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.copyrightLabel = new DevExpress.XtraEditors.LabelControl();
            this.petNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.productNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // versionLabel
            // 
            this.versionLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            this.versionLabel.Appearance.Options.UseFont = true;
            this.versionLabel.Location = new System.Drawing.Point(44, 193);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(56, 19);
            this.versionLabel.TabIndex = 3;
            this.versionLabel.Text = "バージョン";
            // 
            // tradeNameLabel
            // 
            this.tradeNameLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 14.25F);
            this.tradeNameLabel.Appearance.Options.UseFont = true;
            this.tradeNameLabel.Location = new System.Drawing.Point(44, 29);
            this.tradeNameLabel.Name = "tradeNameLabel";
            this.tradeNameLabel.Size = new System.Drawing.Size(38, 24);
            this.tradeNameLabel.TabIndex = 6;
            this.tradeNameLabel.Text = "品名";
            // 
            // typeNameLabel
            // 
            this.typeNameLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            this.typeNameLabel.Appearance.Options.UseFont = true;
            this.typeNameLabel.Location = new System.Drawing.Point(44, 147);
            this.typeNameLabel.Name = "typeNameLabel";
            this.typeNameLabel.Size = new System.Drawing.Size(30, 19);
            this.typeNameLabel.TabIndex = 7;
            this.typeNameLabel.Text = "形名";
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.Location = new System.Drawing.Point(44, 239);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Size = new System.Drawing.Size(52, 15);
            this.copyrightLabel.TabIndex = 5;
            this.copyrightLabel.Text = "コピーライト";
            // 
            // petNameLabel
            // 
            this.petNameLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 21F);
            this.petNameLabel.Appearance.Options.UseFont = true;
            this.petNameLabel.Location = new System.Drawing.Point(44, 59);
            this.petNameLabel.Name = "petNameLabel";
            this.petNameLabel.Size = new System.Drawing.Size(264, 36);
            this.petNameLabel.TabIndex = 8;
            this.petNameLabel.Text = "個別商標(ペットネーム)";
            // 
            // productNameLabel
            // 
            this.productNameLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            this.productNameLabel.Appearance.Options.UseFont = true;
            this.productNameLabel.Location = new System.Drawing.Point(44, 122);
            this.productNameLabel.Name = "productNameLabel";
            this.productNameLabel.Size = new System.Drawing.Size(45, 19);
            this.productNameLabel.TabIndex = 9;
            this.productNameLabel.Text = "製品名";
            // 
            // VersionInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.productNameLabel);
            this.Controls.Add(this.petNameLabel);
            this.Controls.Add(this.typeNameLabel);
            this.Controls.Add(this.tradeNameLabel);
            this.Controls.Add(this.copyrightLabel);
            this.Controls.Add(this.versionLabel);
            this.Name = "VersionInfo";
            this.Size = new System.Drawing.Size(981, 685);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl versionLabel;
        private DevExpress.XtraEditors.LabelControl tradeNameLabel;
        private DevExpress.XtraEditors.LabelControl typeNameLabel;
        private DevExpress.XtraEditors.LabelControl copyrightLabel;
        private DevExpress.XtraEditors.LabelControl petNameLabel;
        private DevExpress.XtraEditors.LabelControl productNameLabel;
    }
}
