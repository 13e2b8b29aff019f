namespace EdgeApp
{
    partial class CreateNewItemForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.graphMvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.graphMvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // graphMvvmContext
            // 
            this.graphMvvmContext.ContainerControl = this;
            this.graphMvvmContext.ViewModelType = typeof(EdgeApp.CreateNewItemFormViewModel);
            // 
            // CreateNewItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 661);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateNewItemForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グラフ新規作成";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateNewItemForm_FormClosing);
            this.Load += new System.EventHandler(this.CreateNewItemForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.graphMvvmContext)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
