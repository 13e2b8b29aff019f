using DevExpress.XtraEditors;
using EdgeApp.Common;

namespace EdgeApp.ServerSetting
{
    public partial class SettingCreatePointsWizardControl1 : XtraUserControl
    {
        private void InitializeBindings()
        {
            var fluent = _context.OfType<SettingCreatePointsViewModel>();
            fluent.SetBinding(idText, c => c.Enabled, vm => vm.LowSystemIdTextEnabled);
            fluent.SetBinding(idText, c => c.Text, vm => vm.LowSystemIdText);
            fluent.SetBinding(nameText, c => c.Text, vm => vm.LowSystemNameText);
            fluent.SetBinding(lowSystemTypeCombo, c => c.Enabled, vm => vm.LowSystemTypeComboEnabled);
            fluent.SetBinding(lowSystemTypeCombo, c => c.SelectedIndex, vm => vm.LowSystemType);
            fluent.SetBinding(ecoserverSourceInfoLayout, c => c.Visibility, vm => vm.EcoServerUserControlVisible, LayoutVisibilityConvertor.FromBoolean);
            fluent.SetBinding(ecoserverAcquisitionCombo, c => c.SelectedIndex, vm => vm.Acquisition);
            fluent.SetBinding(ecoserverHostText, c => c.Text, vm => vm.HostText);
            fluent.SetBinding(ecoserverHostTextLayout, c => c.Visibility, vm => vm.HostEnabled, LayoutVisibilityConvertor.FromBoolean);
            fluent.SetBinding(ecoserverModelCombo, c => c.Text, vm => vm.ModelName);
            fluent.SetBinding(ecoserverModelGetButton, c => c.Enabled, vm => vm.HostButtonEnabled);
            fluent.SetBinding(ecoserverHostButtonLayout, c => c.Visibility, vm => vm.HostEnabled, LayoutVisibilityConvertor.FromBoolean);
            fluent.SetBinding(ecoserverUsercontrol, c => c.Visible, vm => vm.EcoServerUserControlVisible);
            fluent.SetBinding(edgecrossUsercontrol, c => c.Visible, vm => vm.EdgeCrossUserControlVisible);
            fluent.SetBinding(ecoserverCollectionPointCombo, c => c.SelectedIndex, vm => vm.CollectionPoint);
            fluent.SetBinding(ecoserverCollectionLayout, c => c.Visibility, vm => vm.CollectPathEnabled, LayoutVisibilityConvertor.FromBoolean);
            fluent.SetBinding(pointRegistCsvFileText, c => c.Text, vm => vm.PointDataFilePath);
            fluent.SetBinding(ecoserverPathText, c => c.Text, vm => vm.CollectPathText);
            fluent.SetBinding(ecoserverCollectionDemandGroup, layoutItem => layoutItem.Visibility, point => point.Monitoring, ToLayoutVisibilityFromMonitoring);
            fluent.SetBinding(ecoserverCollectionDemandCombo, c => c.SelectedIndex, vm => vm.CollectionDemand);
            fluent.SetBinding(demandCollectionLayout,c=> c.Visibility, vm=> vm.CollectionDemand, ToLayoutVisibilityFromIntValue);
            fluent.SetBinding(demandRegistMethodDataCheck, c => c.Checked, vm => vm.IsDemandRegDataFile);
            fluent.SetBinding(demandRegistMethodTimePeriodCheck, c => c.Checked, vm => vm.IsDemandRegDataTime);
            fluent.SetBinding(demandPointFileLayout, c => c.Visibility, vm => vm.DemandPointPathEnabled, LayoutVisibilityConvertor.FromBoolean);
            fluent.SetBinding(demandPointRegistCsvFileText, c => c.Text, vm => vm.PointDataFilePathDemand);
            fluent.SetBinding(demandPointTimeLayout,c => c.Visibility, vm => vm.IsDemandRegDataTime, LayoutVisibilityConvertor.FromBoolean);
            fluent.SetBinding(demandTimeComboBox, c => c.SelectedIndex, vm => vm.DemandTimeForRegistDB);
            fluent.SetBinding(demandPathLayout, c => c.Visibility, vm => vm.DemandPathEnabled, LayoutVisibilityConvertor.FromBoolean);
            fluent.SetBinding(ecoserverPathDemandText, c => c.Text, vm => vm.DemandPathText);
            fluent.SetBinding(edgecrossPathText, c => c.Text, vm => vm.EdgecrossPathText);
            fluent.SetBinding(edgecrossEncodingCombo, c => c.Text, vm => vm.Encoding);
            fluent.SetBinding(edgecrossPrefixText, c => c.Text, vm => vm.Prefix);
            fluent.SetBinding(edgecrossFormatText, c => c.Text, vm => vm.Format);
            fluent.SetBinding(edgecrossIntegrationCombo, c => c.SelectedIndex, x => x.Integration);
            fluent.SetBinding(edgecrossPointPathText, c => c.Text, vm => vm.PointDataFilePathEdgecross);
        }

        private void InitializeText()
        {
            this.headerFirstLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, this.headerFirstLabel.Appearance.Font.Size, this.headerFirstLabel.Appearance.Font.Style);
            this.headerSecondLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, this.headerSecondLabel.Appearance.Font.Size, this.headerSecondLabel.Appearance.Font.Style);
            this.navi1Group.AppearanceCaption.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, this.navi1Group.AppearanceCaption.Font.Size, this.navi1Group.AppearanceCaption.Font.Style);
            this.navi2Group.AppearanceCaption.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, this.navi2Group.AppearanceCaption.Font.Size, this.navi2Group.AppearanceCaption.Font.Style);
            this.navi3Group.AppearanceCaption.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, this.navi3Group.AppearanceCaption.Font.Size, this.navi3Group.AppearanceCaption.Font.Style);
            this.navi1Group.Text = Constant.SETTING_LOWSYSTEM_NAVI1_LABEL;
            this.navi2Group.Text = Constant.SETTING_LOWSYSTEM_NAVI2_LABEL;
            this.navi3Group.Text = Constant.SETTING_LOWSYSTEM_NAVI3_LABEL;
            this.lowSystemTypeCombo.EditValue = Constant.ECOSERVERIII;
            this.lowSystemTypeCombo.Properties.Items.AddRange(new object[] {
            Constant.ECOSERVERIII,
            Constant.EDGECROSS});
            this.lowSystemLabel.Text = Constant.SETTING_LOWSYSTEM_TYPE_LABEL;
            this.nameLabel.Text = Constant.SETTING_LOWSYSTEM_NAME_LABEL;
            this.nameHintLabel.Text = string.Format(Constant.SETTING_LOWSYSTEM_NAME_HINT_LABEL, 30); 
            this.idLabel.Text = Constant.SETTING_LOWSYSTEM_ID_LABEL;
            this.idHintLabel.Text = string.Format(Constant.SETTING_LOWSYSTEM_ID_HINT_LABEL, SystemSettings.Instance.ServerLimit);
            this.ecoserverModelLabel.Text = Constant.SETTING_LOWSYSTEM_MODEL_LABEL;
            this.ecoserverAcquisitionCombo.EditValue = Constant.SETTING_LOWSYSTEM_ACQUISITION_COMBO_HTTP;
            this.ecoserverAcquisitionCombo.Properties.Items.AddRange(new object[] {
            Constant.SETTING_LOWSYSTEM_ACQUISITION_COMBO_HTTP,
            Constant.SETTING_LOWSYSTEM_ACQUISITION_COMBO_FOLDER});
            this.ecoserverAcquisitionLabel.Text = Constant.SETTING_LOWSYSTEM_ACQUISITION_LABEL;
            this.ecoserverHostLabel.Text = Constant.SETTING_LOWSYSTEM_HOST_LABEL;
            this.ecoserverModelGetButton.Text = Constant.SETTING_LOWSYSTEM_HOST_BUTTON;
            this.ecoserverPathLabel.Text = Constant.SETTING_LOWSYSTEM_PATH_LABEL;
            this.ecoserverCollectionDemandGroup.Text = Constant.SETTING_LOWSYSTEM_COLLECTION_DEMAND_LABEL;
            this.ecoserverCollectionPointGroup.Text = Constant.SETTING_LOWSYSTEM_COLLECTION_POINT_LABEL;
            this.ecoserverCollectionDemandCombo.EditValue = Constant.SETTING_LOWSYSTEM_COLLECTION_COMBO_NO;
            this.ecoserverCollectionDemandCombo.Properties.Items.AddRange(new object[] {
            Constant.SETTING_LOWSYSTEM_COLLECTION_COMBO_YES,
            Constant.SETTING_LOWSYSTEM_COLLECTION_COMBO_NO});
            this.ecoserverCollectionPointCombo.EditValue = Constant.SETTING_LOWSYSTEM_COLLECTION_COMBO_YES;
            this.ecoserverCollectionPointCombo.Properties.Items.AddRange(new object[] {
            Constant.SETTING_LOWSYSTEM_COLLECTION_COMBO_YES,
            Constant.SETTING_LOWSYSTEM_COLLECTION_COMBO_NO});
            this.edgecrossFormatLabel.Text = Constant.SETTING_LOWSYSTEM_FORMAT_LABEL;
            this.edgecrossPrefixLabel.Text = Constant.SETTING_LOWSYSTEM_PREFIX_LABEL;
            this.edgecrossPathLabel.Text = Constant.SETTING_LOWSYSTEM_PATH_LABEL;
            this.edgecrossEncodingLabel.Text = Constant.SETTING_LOWSYSTEM_ENCODING_LABEL;
            this.edgecrossEncodingCombo.EditValue = Constant.ENCODING_SHIFT_JIS;
            this.edgecrossEncodingCombo.Properties.Items.AddRange(new object[] {
            Constant.ENCODING_SHIFT_JIS,
            Constant.ENCODING_UTF_8});
            this.Text = Constant.SETTING_LOWSYSTEM_TITLE_ADDITION;
            this.edgecrossIntegrationLabel.Text = Constant.SETTING_LOWSYSTEM_INTEGRATION_LABEL;
            this.edgecrossIntegrationCombo.Properties.Items.AddRange(new object[] {
            Constant.SETTING_LOWSYSTEM_INTEGRATION_COMBO_INDICATED,
            Constant.SETTING_LOWSYSTEM_INTEGRATION_COMBO_DIFFERENCE });
            this.edgecrossHintLabel.Text = Constant.SETTING_LOWSYSTEM_EDGECROSS_HINT_LABEL;
            this.backButton.Text = Constant.SETTING_BACK_BUTTON;
            this.nextButton.Text = Constant.SETTING_LOWSYSTEM_NEXT_BUTTON;
            this.cancelButton.Text = Constant.SETTING_CANCEL_BUTTON;
            this.demandTimeComboBox.Properties.Items.AddRange(new object[] {
                15,
                30,
                60});
            this.okButton.Text = Constant.SETTING_LOWSYSTEM_OK_BUTTON;
            this.idText.Properties.Mask.EditMask = ID_MASK;
            this.ecoserverHostText.Properties.Mask.EditMask = ECOSERVER_HOST_MASK;
            this.ecoserverModelCombo.EditValue = "MES3-255B";
            this.ecoserverModelCombo.Properties.Items.AddRange(new object[] {
            "MES3-255B",
            "MES3-255B-DM",
            "MES3-255C",
            "MES3-255C-DM",
            "MES3-255C-EN",
            "MES3-255C-DM-EN",
            "MES3-255C-CN",
            "MES3-255C-DM-CN"});
            this.demandPointRegistCsvFileLabel.Text = Constant.SETTING_LOWSYSTEM_DEMAND_POINT_REGISTRATION_FILE_LABEL;
            this.pointRegistCsvFileLabel.Text = Constant.SETTING_LOWSYSTEM_POINT_REGISTRATION_FILE_LABEL;
            this.demandTimeLabel.Text = Constant.SETTING_LOWSYSTEM_DEMAND_LIMIT_LABEL;
            this.demandRegistMethodLabel.Text = Constant.SETTING_LOWSYSTEM_DEMAND_POINT_REGISTRATION_METHOD_LABEL;
            this.demandFolderLabel.Text = Constant.SETTING_LOWSYSTEM_REFERENCE_FOLDER_PATH_LABEL;
            this.demandRegistMethodDataCheck.Properties.Caption = Constant.SETTING_LOWSYSTEM_DATA_FILE_REGISTRATION_CHECKBOX_TEXT;
            this.demandRegistMethodTimePeriodCheck.Properties.Caption = Constant.SETTING_LOWSYSTEM_DEMAND_LIMIT_REGISTRATION_CHECKBOX_TEXT;
            this.collectDataLayoutGroup.Text = Constant.SETTING_LOWSYSTEM_DATA_COLLECTION_ABSENCE_TEXT;
            this.demandCollectionLayout.Text = Constant.SETTING_LOWSYSTEM_DEMAND_COLLECTION_LAYOUT_TEXT;
            this.demandPathLayout.Text = Constant.SETTING_LOWSYSTEM_DEMAND_PATH_LAYOUT_TEXT;
            this.demandPointTimeLayout.Text = Constant.SETTING_LOWSYSTEM_DEMAND_POINT_TIPE_LAYOUT_TEXT;
            this.dataCollectMethodLayoutGroup.Text = Constant.SETTING_LOWSYSTEM_FOLDER_REFERENCE_LAYOUT_TEXT;
            this.demandPointFileLayout.Text = Constant.SETTING_LOWSYSTEM_DEMAND_POINT_FILE_LAYOUT_TEXT;
            this.ecoserverCollectionLayout.Text = Constant.SETTING_LOWSYSTEM_ECOSERVER_COLLECTION_LAYOUT_TEXT;
            this.collectFolderPathLayoutGroup.Text = Constant.SETTING_LOWSYSTEM_NOMAL_POINT_COLECT_FOLDER_PATH_LAYOUT_TEXT;
            this.layoutControlGroup12.Text = Constant.SETTING_LOWSYSTEM_NOMAL_POINT_REGISTRATION_FOLDER_PATH_LAYOUT_TEXT;
            this.labelControl4.Text = Constant.SETTING_LOWSYSTEM_POINT_REGISTRATION_DATA_FILE_LAYOUT_TEXT;
            this.headerSecondLabel.Text = Constant.SETTING_LOWSYSTEM_HEADER_SECOND_LABEL;
            this.headerFirstLabel.Text = Constant.SETTING_LOWSYSTEM_HEADER_FIRST_LABEL;
        }

        private void SettingCreatePointsWizardControl1_SizeChanged(object sender, System.EventArgs e)
        {
            HeaderMolding();
        }

        private void ecoserverPathButton_Click(object sender, System.EventArgs e)
        {
            _viewModel.CollectPathText = GetFolderPathWithDialog(_viewModel.CollectPathText);
        }

        /// <summary>
        /// フォルダの選択ボタンクリック
        /// </summary>
        private void ecoserverDemandPathButton_Click(object sender, System.EventArgs e)
        {
            _viewModel.DemandPathText = GetFolderPathWithDialog(_viewModel.DemandPathText);
        }

        private void edgecrossPathButton_Click(object sender, System.EventArgs e)
        {
            _viewModel.EdgecrossPathText = GetFolderPathWithDialog(_viewModel.EdgecrossPathText); 
        }

        private void pointRegistCsvFileButton_Click(object sender, System.EventArgs e)
        {
            _viewModel.PointDataFilePath = GetFileNameWithDialog(_viewModel.PointDataFilePath);
        }

        /// <summary>
        /// ファイルの選択ボタンクリック
        /// </summary>
        private void demandPointRegistCsvFileButton_Click(object sender, System.EventArgs e)
        {
            _viewModel.PointDataFilePathDemand = GetFileNameWithDialog(_viewModel.PointDataFilePathDemand);
        }
    }
}
