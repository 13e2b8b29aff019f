/*
 * A borderless 450 by 300 form, centered and kept off the taskbar, that stretches a resource image
 * across its background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EdgeApp
{
    /// <summary>
    /// 起動時のスプラッシュ画面（MainFormのSplashScreenManagerが表示する）
    /// </summary>
    public partial class AppSplashScreen : DevExpress.XtraSplashScreen.SplashScreen
    {
        public AppSplashScreen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackgroundImage = Properties.Resources.EdgeAppSplashDemo;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(450, 300);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "AppSplashScreen";
            this.ResumeLayout(false);
        }
    }
}
