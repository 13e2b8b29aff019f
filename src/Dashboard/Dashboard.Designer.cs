namespace EdgeApp.Dashboard
{
    partial class Dashboard
    {
        #region コンポーネント デザイナーで生成されたコード
        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeBindings()
        {
            DevExpress.Utils.MVVM.MVVMContextFluentAPI<DashboardViewModel> fluentAPI = this.dashboardMvvmContext.OfType<DashboardViewModel>();
            _viewModel = this.dashboardMvvmContext.GetViewModel<DashboardViewModel>();
            // layoutRibbonPage
            fluentAPI.SetBinding<DevExpress.XtraBars.Ribbon.RibbonPage, bool>(this.layoutRibbonPage,
                p => p.Visible,
                x => x.DashboardModel.LayoutRibbonPageVisible);
            // displayRibbonPage
            fluentAPI.SetBinding<DevExpress.XtraBars.Ribbon.RibbonPage, bool>(this.displayRibbonPage,
                p => p.Visible,
                x => x.DashboardModel.DisplayRibbonPageVisible);
            // closeButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.closeButton,
                b => b.Enabled,
                x => x.DashboardModel.CloseButtonEnabled);
            // openButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.openButton,
                b => b.Enabled,
                x => x.DashboardModel.OpenButtonEnabled);

            // saveButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.saveButton,
                b => b.Enabled,
                x => x.DashboardModel.SaveButtonEnabled);
            // orverwriteSaveBarButtonItem
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.orverwriteSaveBarButtonItem,
                b => b.Enabled,
                x => x.DashboardModel.OrverwriteSaveButtonEnabled);
            // deleteButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.deleteButton,
                b => b.Enabled,
                x => x.DashboardModel.DeleteButtonEnabled);

            // dashboardSettingButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.dashboardSettingButton,
                b => b.Enabled,
                x => x.DashboardModel.SettingButtonEnabled);

            // diagnosisPanelButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisPanelButton,
                b => b.Down,
                x => x.DashboardModel.DiagnosisPanelButtonDownStatus);
            // graphPanelButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.graphPanelButton,
                b => b.Down,
                x => x.DashboardModel.GraphPanelButtonDownStatus);
            // htmlExportButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.htmlExportButton,
                b => b.Enabled,
                x => x.DashboardModel.HtmlExportButtonEnabled);

            // fullScreenChangeCheckbox
            fluentAPI.SetBinding<DevExpress.XtraBars.BarCheckItem, bool>(this.fullScreenChangeCheckbox,
                c => c.Checked,
                x => x.DashboardModel.FullScreenChecked);

            // tabVisibleCheckBox
            fluentAPI.SetBinding<DevExpress.XtraBars.BarCheckItem, bool>(this.tabVisibleCheckBox,
                c => c.Checked,
                x => x.DashboardModel.TabVisibleChecked);
            // automaticSwitchingCheckBox
            fluentAPI.SetBinding<DevExpress.XtraBars.BarCheckItem, bool>(this.automaticSwitchingCheckBox,
                c => c.Checked,
                x => x.DashboardModel.AutomaticSwitchingChecked);
            // autoUpdateCheckEdit
            fluentAPI.SetBinding<DevExpress.XtraBars.BarEditItem, object, bool>(this.autoUpdateCheckEdit,
                c => c.EditValue,
                x => x.DashboardModel.AutoUpdateChecked);
            // sizeChangeComboBox
            fluentAPI.SetBinding<DevExpress.XtraBars.BarEditItem, object, string>(this.sizeChangeComboBox,
                c => c.EditValue,
                x => x.DashboardModel.SizeChangeComboBoxEditValue);
            // moveFrontButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.moveFrontButton,
                b => b.Enabled,
                x => x.DashboardModel.MoveFrontButtonEnabled);
            // moveBackButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.moveBackButton,
                b => b.Enabled,
                x => x.DashboardModel.MoveBackButtonEnabled);
            // arrangementButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.arrangementButton,
                b => b.Enabled,
                x => x.DashboardModel.ArrangementButtonEnable);
            // alignHorizontallyBarButtonItem
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.alignHorizontallyBarButtonItem,
                b => b.Enabled,
                x => x.DashboardModel.AlignHorizontallyBarButtonEnabled);
            // alignUpAndDownBarButtonItem
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.alignUpAndDownBarButtonItem,
                b => b.Enabled,
                x => x.DashboardModel.AlignUpAndDownBarButtonEnabled);
            // fitSizeButtonItem
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.fitSizeButtonItem,
                b => b.Enabled,
                x => x.DashboardModel.SameSizeButtonEnabled);
            // splitContainerControl
            fluentAPI.SetBinding<DevExpress.XtraEditors.SplitContainerControl, bool>(this.splitContainerControl,
                s => s.Visible,
                x => x.DashboardModel.SplitContainerControlVisible);
            fluentAPI.SetBinding<DevExpress.XtraEditors.SplitContainerControl, DevExpress.XtraEditors.SplitPanelVisibility>(this.splitContainerControl,
                s => s.PanelVisibility,
                x => x.DashboardModel.SplitContainerControlPanelVisible);
            //graphTitleOnButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.graphTitleOnButton,
                s => s.Down,
                x => x.SelectedPanel.PanelTitleOn);
            //graphTitleOffButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.graphTitleOffButton,
                s => s.Down,
                x => x.SelectedPanel.PanelTitleOff);
            //legendOnButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.legendOnButton,
                s => s.Down,
                x => x.SelectedPanel.LegendOn);
            //legendOffButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.legendOffButton,
                s => s.Down,
                x => x.SelectedPanel.LegendOff);
            //legendTopButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.legendTopButton,
                s => s.Down,
                x => x.SelectedPanel.LegendTop);
            //legendBottomButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.legendBottomButton,
                s => s.Down,
                x => x.SelectedPanel.LegendBottom);
            //legendRightButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.legendRightButton,
                s => s.Down,
                x => x.SelectedPanel.LegendRight);
            //legendLeftButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.legendLeftButton,
                s => s.Down,
                x => x.SelectedPanel.LegendLeft);
            //pastButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.pastButton,
                s => s.Down,
                x => x.SelectedPanel.PastToolStripMenuItemCheckStatus);
            //nowButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.nowButton,
                s => s.Down,
                x => x.SelectedPanel.NowToolStripMenuItemCheckStatus);
            //nowFixedButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.nowFixedButton,
                s => s.Down,
                x => x.SelectedPanel.NowFixedToolStripMenuItemCheckStatus);
            //nowFixedButton Visible
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, DevExpress.XtraBars.BarItemVisibility>(this.nowFixedButton,
                s => s.Visibility,
                x => x.SelectedPanel.NowFixedToolStripMenuItemVisibleStatus);

            // Legend On/Offスイッチ
            fluentAPI.SetBinding<DevExpress.XtraBars.BarSubItem, DevExpress.XtraBars.BarItemVisibility>(this.legendDisplayChangeSubItem,
                s => s.Visibility,
                x => x.SelectedPanel.LegendDisplayChangeSubItemVisibleStatus);

            // Legend 表示位置スイッチ
            fluentAPI.SetBinding<DevExpress.XtraBars.BarSubItem, DevExpress.XtraBars.BarItemVisibility>(this.legendDisplayPositionSubItem,
                s => s.Visibility,
                x => x.SelectedPanel.LegendDisplayPositionSubItemVisibleStatus);

            //cardTitleOnButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.cardTitleOnButton,
                s => s.Down,
                x => x.SelectedPanel.PanelTitleOn);
            //cardTitleOffButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.cardTitleOffButton,
                s => s.Down,
                x => x.SelectedPanel.PanelTitleOff);
            //measuringPointInfoOnButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.measuringPointInfoOnButton,
                s => s.Down,
                x => x.SelectedPanel.CardKindOn);
            //measuringPointInfoOffButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.measuringPointInfoOffButton,
                s => s.Down,
                x => x.SelectedPanel.CardKindOff);
            //cardValueLeftAlignmentButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.cardValueLeftAlignmentButton,
                s => s.Down,
                x => x.SelectedPanel.CardValuePositionLeft);
            //cardValueCenterAlignmentButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.cardValueCenterAlignmentButton,
                s => s.Down,
                x => x.SelectedPanel.CardValuePositionCenter);
            //cardValueRightAlignmentButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.cardValueRightAlignmentButton,
                s => s.Down,
                x => x.SelectedPanel.CardValuePositionRight);

            //diagnosisTitleOnButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisTitleOnButton,
                s => s.Down,
                x => x.SelectedPanel.PanelTitleOn);
            //diagnosisTitleOffButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisTitleOffButton,
                s => s.Down,
                x => x.SelectedPanel.PanelTitleOff);
            //diagnosisWrapOnButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisWrapOnButton,
                s => s.Down,
                x => x.SelectedPanel.WrapOn);
            //diagnosisWrapOffButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisWrapOffButton,
                s => s.Down,
                x => x.SelectedPanel.WrapOff);
            //diagnosisLegendOnButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisLegendOnButton,
                s => s.Down,
                x => x.SelectedPanel.LegendOn);
            //diagnosisLegendOffButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisLegendOffButton,
                s => s.Down,
                x => x.SelectedPanel.LegendOff);
            //diagnosisLegendTopButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisLegendTopButton,
                s => s.Down,
                x => x.SelectedPanel.LegendTop);
            //diagnosisLegendBottomButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisLegendBottomButton,
                s => s.Down,
                x => x.SelectedPanel.LegendBottom);
            //diagnosisLegendRightButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisLegendRightButton,
                s => s.Down,
                x => x.SelectedPanel.LegendRight);
            //diagnosisLegendLeftButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisLegendLeftButton,
                s => s.Down,
                x => x.SelectedPanel.LegendLeft);
            //diagnosisPastButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisPastButton,
                s => s.Down,
                x => x.SelectedPanel.PastToolStripMenuItemCheckStatus);
            //diagnosisNowButton
            fluentAPI.SetBinding<DevExpress.XtraBars.BarButtonItem, bool>(this.diagnosisNowButton,
                s => s.Down,
                x => x.SelectedPanel.NowToolStripMenuItemCheckStatus);
            // Legend On/Offスイッチ
            fluentAPI.SetBinding<DevExpress.XtraBars.BarSubItem, DevExpress.XtraBars.BarItemVisibility>(this.diagnosisLegendDisplayChangeSubItem,
                s => s.Visibility,
                x => x.SelectedPanel.LegendDisplayChangeSubItemVisibleStatus);

            // Legend 表示位置スイッチ
            fluentAPI.SetBinding<DevExpress.XtraBars.BarSubItem, DevExpress.XtraBars.BarItemVisibility>(this.diagnosisLegendDisplayPositionSubItem,
                s => s.Visibility,
                x => x.SelectedPanel.LegendDisplayPositionSubItemVisibleStatus);

            //meshVisibleChangeChackBox
            fluentAPI.SetBinding<DevExpress.XtraBars.BarCheckItem, bool>(this.meshVisibleChangeChackBox,
                c => c.Checked,
                x => x.CurrentTab.MeshFlg);

            //titleVisibleChangeCheckBox
            fluentAPI.SetBinding<DevExpress.XtraBars.BarCheckItem, bool>(this.titleVisibleChangeCheckBox,
                c => c.Checked,
                x => x.CurrentTab.TitleVisibleFlg);

            // timestampChangeCheckBox
            fluentAPI.SetBinding<DevExpress.XtraBars.BarCheckItem, bool>(this.timestampChangeCheckBox,
                c => c.Checked,
                x => x.CurrentTab.TimestampVisibleFlg);


            TabBinding(fluentAPI);
            PanelBinding(fluentAPI);
        }
        #endregion
    }
}
