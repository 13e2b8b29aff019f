/*
 * Fills the version information panel. After the designer builds the labels, each label's font is
 * rebuilt from a shared font name while keeping the designer's size and style. Each label's text
 * is then set from constants, and the version line is built from the executing assembly's version
 * numbers.
 */
using EdgeApp.Common;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace EdgeApp.Settings
{
    public partial class VersionInfo : DevExpress.XtraEditors.XtraUserControl
    {

        public VersionInfo()
        {
            // Must run first, because the font rebuilding below reads each label's designer-set
            // size and style.
            InitializeComponent();

            // Version of the assembly that contains this control.
            Version runtimeVersion = Assembly.GetExecutingAssembly().GetName().Version;
            string ver = string.Format("{0}.{1}.{3}", runtimeVersion.Major, runtimeVersion.Minor, runtimeVersion.Build, runtimeVersion.Revision);
            
            //ラベルのフォント変更
            //品名
            this.tradeNameLabel.Appearance.Font = Common.AppUtils.FontWithNameAndSize(Constant.FONT_NAME,
                                                                    this.tradeNameLabel.Appearance.Font.Size, 
                                                                    this.tradeNameLabel.Appearance.Font.Style);
            //商標
            this.petNameLabel.Appearance.Font = Common.AppUtils.FontWithNameAndSize(Constant.FONT_NAME,
                                                                    this.petNameLabel.Appearance.Font.Size,
                                                                    this.petNameLabel.Appearance.Font.Style);
            //製品名
            this.productNameLabel.Appearance.Font = Common.AppUtils.FontWithNameAndSize(Constant.FONT_NAME,
                                                                          this.productNameLabel.Appearance.Font.Size,
                                                                          this.productNameLabel.Appearance.Font.Style);
            //形名
            this.typeNameLabel.Appearance.Font = Common.AppUtils.FontWithNameAndSize(Constant.FONT_NAME,
                                                        this.typeNameLabel.Appearance.Font.Size,
                                                        this.typeNameLabel.Appearance.Font.Style);
            //バージョン
            this.versionLabel.Appearance.Font = Common.AppUtils.FontWithNameAndSize(Constant.FONT_NAME,
                                                        this.versionLabel.Appearance.Font.Size,
                                                        this.versionLabel.Appearance.Font.Style);
            //コピーライト
            this.copyrightLabel.Appearance.Font = Common.AppUtils.FontWithNameAndSize(Constant.FONT_NAME,
                                                        this.copyrightLabel.Appearance.Font.Size,
                                                        this.copyrightLabel.Appearance.Font.Style);

            //文言の差し込み
            this.tradeNameLabel.Text = Constant.APP_SUBTITLE;
            this.petNameLabel.Text = Constant.APP_PETNAME;
            this.productNameLabel.Text = ConstantAI.APP_PRODUCTNAME_AI;
            // A plain concatenation of the two constants, with no separator added between them.
            this.typeNameLabel.Text = Constant.TYPENAME + ConstantAI.APP_TYPENAME_AI;
            // The constant prefix, one space, then the formatted version, giving for example the
            // prefix followed by " 1.2.4".
            this.versionLabel.Text = Constant.VERSION + " " + ver;
            this.copyrightLabel.Text = ConstantAI.APP_COPYRIGHT_AI;

        }
    }
}
