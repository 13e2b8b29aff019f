namespace EdgeApp
{
    public partial class ReportSettingDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 設定情報表示
        /// </summary>
        private void SetSettingValue()
        {
            // 帳票設定名
            this.textEditSettingName.Text = Setting.SettingName;

            // 会社名
            this.textEditCompanyName.Text = Setting.CompanyName;

            // スタンプ１チェック状態
            if (Setting.Stamp1)
            {
                this.checkEditStamp1.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                this.checkEditStamp1.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            // スタンプ１編集欄
            this.textEditStamp1.Text = Setting.StampString1;

            // スタンプ２チェック状態
            if (Setting.Stamp2)
            {
                this.checkEditStamp2.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                this.checkEditStamp2.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            // スタンプ２編集欄
            this.textEditStamp2.Text = Setting.StampString2;

            // スタンプ３チェック状態
            if (Setting.Stamp3)
            {
                this.checkEditStamp3.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                this.checkEditStamp3.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            // スタンプ３編集欄
            this.textEditStamp3.Text = Setting.StampString3;

            // スタンプ４チェック状態
            if (Setting.Stamp4)
            {
                this.checkEditStamp4.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                this.checkEditStamp4.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            // スタンプ４編集欄
            this.textEditStamp4.Text = Setting.StampString4;

            // ヘッダ開始時刻
            if(Setting.HeaderTime == 0)
            {
                this.comboBoxEditHeaderTime.EditValue = Common.Constant.REPORT_STTINGMAIN_COMBOBOX_STARTTIME;
            }
            else
            {
                this.comboBoxEditHeaderTime.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_ENDTIME;
            }
            comboBoxEditHeaderTime.SelectedIndex = comboBoxEditHeaderTime.Properties.Items.IndexOf(comboBoxEditHeaderTime.EditValue);

            // アナログ
            if (Setting.Analog == 0)
            {
                this.comboBoxEditAnalog.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_AVE;
            }
            else if(Setting.Analog == 1)
            {
                this.comboBoxEditAnalog.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX;
            }
            else
            {
                this.comboBoxEditAnalog.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MIN;
            }
            comboBoxEditAnalog.SelectedIndex = comboBoxEditAnalog.Properties.Items.IndexOf(comboBoxEditAnalog.EditValue);

            // 電力消費量
            if (Setting.Power == 0)
            {
                this.comboBoxEditPower.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX;
            }
            else
            {
                this.comboBoxEditPower.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MIN;
            }
            comboBoxEditPower.SelectedIndex = comboBoxEditPower.Properties.Items.IndexOf(comboBoxEditPower.EditValue);

            // 電力原単位
            if (Setting.PowerComp == 0)
            {
                this.comboBoxEditComp.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_COMPABSOLUTE;
            }
            else
            {
                this.comboBoxEditComp.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_COMP;
            }
            comboBoxEditComp.SelectedIndex = comboBoxEditComp.Properties.Items.IndexOf(comboBoxEditComp.EditValue);

            // デマンド
            if (Setting.Demand == 0)
            {
                this.comboBoxEditDemand.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_AVE;
            }
            else if(Setting.Demand == 1)
            {
                this.comboBoxEditDemand.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX;
            }
            else
            {
                this.comboBoxEditDemand.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MIN;
            }
            comboBoxEditDemand.SelectedIndex = comboBoxEditDemand.Properties.Items.IndexOf(comboBoxEditDemand.EditValue);

            // 日報自動出力
            if (Setting.AutoOutputDay)
            {
                this.checkEditAutoDay.CheckState = System.Windows.Forms.CheckState.Checked;
            }

            // 月報自動出力
            if (Setting.AutoOutputMonth)
            {
                this.checkEditAutoMonth.CheckState = System.Windows.Forms.CheckState.Checked;
            }

            // 年報自動出力
            if (Setting.AutoOutputYear)
            {
                this.checkEditAutoYear.CheckState = System.Windows.Forms.CheckState.Checked;
            }
        }
    }
}
