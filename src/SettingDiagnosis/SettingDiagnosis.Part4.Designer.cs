namespace EdgeApp.SettingDiagnosis
{
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        #region Designer generated code
        private void InitializeComponentPart4()
        {
            this.utilityPointHintLayoutItem4.Location = new System.Drawing.Point(198, 0);
            this.utilityPointHintLayoutItem4.MinSize = new System.Drawing.Size(1, 1);
            this.utilityPointHintLayoutItem4.Name = "utilityPointHintLayoutItem4";
            this.utilityPointHintLayoutItem4.Size = new System.Drawing.Size(979, 20);
            this.utilityPointHintLayoutItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.utilityPointHintLayoutItem4.Text = "utilityPointHintLayoutItem";
            this.utilityPointHintLayoutItem4.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointHintLayoutItem4.TextVisible = false;
            this.energyPointLayoutItem5.Control = this.shiftTimeTxt;
            this.energyPointLayoutItem5.CustomizationFormText = "energyPointLayoutItem";
            this.energyPointLayoutItem5.Location = new System.Drawing.Point(0, 20);
            this.energyPointLayoutItem5.Name = "energyPointLayoutItem5";
            this.energyPointLayoutItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.energyPointLayoutItem5.Size = new System.Drawing.Size(1177, 36);
            this.energyPointLayoutItem5.Text = "energyPointLayoutItem";
            this.energyPointLayoutItem5.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLayoutItem5.TextVisible = false;
            this.layoutControlGroup5_7.GroupBordersVisible = false;
            this.layoutControlGroup5_7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.utilityPointLabelLayoutItem5,
            this.utilityPointToolTipLayoutItem5,
            this.utilityPointHintLayoutItem5,
            this.energyPointLayoutItem6,
            this.layoutControlItem24});
            this.layoutControlGroup5_7.Location = new System.Drawing.Point(12, 112);
            this.layoutControlGroup5_7.Name = "layoutControlGroup5_7";
            this.layoutControlGroup5_7.Size = new System.Drawing.Size(1177, 60);
            this.utilityPointLabelLayoutItem5.Control = this.labelControl17;
            this.utilityPointLabelLayoutItem5.CustomizationFormText = "energyPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem5.Location = new System.Drawing.Point(0, 0);
            this.utilityPointLabelLayoutItem5.Name = "utilityPointLabelLayoutItem5";
            this.utilityPointLabelLayoutItem5.Size = new System.Drawing.Size(151, 24);
            this.utilityPointLabelLayoutItem5.Text = "utilityPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem5.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointLabelLayoutItem5.TextVisible = false;
            this.utilityPointToolTipLayoutItem5.Control = this.holidayPrdcNumToolTipLabel;
            this.utilityPointToolTipLayoutItem5.CustomizationFormText = "energyPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem5.Location = new System.Drawing.Point(151, 0);
            this.utilityPointToolTipLayoutItem5.Name = "utilityPointToolTipLayoutItem5";
            this.utilityPointToolTipLayoutItem5.Size = new System.Drawing.Size(20, 24);
            this.utilityPointToolTipLayoutItem5.Text = "utilityPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem5.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointToolTipLayoutItem5.TextVisible = false;
            this.utilityPointHintLayoutItem5.Control = this.labelControl19;
            this.utilityPointHintLayoutItem5.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.utilityPointHintLayoutItem5.CustomizationFormText = "energyPointHintLayoutItem";
            this.utilityPointHintLayoutItem5.FillControlToClientArea = false;
            this.utilityPointHintLayoutItem5.Location = new System.Drawing.Point(171, 0);
            this.utilityPointHintLayoutItem5.MinSize = new System.Drawing.Size(1, 1);
            this.utilityPointHintLayoutItem5.Name = "utilityPointHintLayoutItem5";
            this.utilityPointHintLayoutItem5.Size = new System.Drawing.Size(976, 24);
            this.utilityPointHintLayoutItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.utilityPointHintLayoutItem5.Text = "utilityPointHintLayoutItem";
            this.utilityPointHintLayoutItem5.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointHintLayoutItem5.TextVisible = false;
            this.energyPointLayoutItem6.Control = this.holidayPrdcNumTxt;
            this.energyPointLayoutItem6.CustomizationFormText = "energyPointLayoutItem";
            this.energyPointLayoutItem6.Location = new System.Drawing.Point(0, 24);
            this.energyPointLayoutItem6.Name = "energyPointLayoutItem6";
            this.energyPointLayoutItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.energyPointLayoutItem6.Size = new System.Drawing.Size(1177, 36);
            this.energyPointLayoutItem6.Text = "energyPointLayoutItem";
            this.energyPointLayoutItem6.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLayoutItem6.TextVisible = false;
            this.layoutControlItem24.Control = this.holidayPrdcNumRangeToolTipLabel;
            this.layoutControlItem24.Location = new System.Drawing.Point(1147, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(30, 24);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            this.layoutControlGroup5_5.GroupBordersVisible = false;
            this.layoutControlGroup5_5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.utilityPointLabelLayoutItem6,
            this.utilityPointToolTipLayoutItem6,
            this.utilityPointHintLayoutItem6,
            this.energyPointLayoutItem7,
            this.layoutControlItem14,
            this.utilityPointToolTipLayoutItem8});
            this.layoutControlGroup5_5.Location = new System.Drawing.Point(12, 172);
            this.layoutControlGroup5_5.Name = "layoutControlGroup5_5";
            this.layoutControlGroup5_5.Size = new System.Drawing.Size(1177, 60);
            this.utilityPointLabelLayoutItem6.Control = this.labelControl20;
            this.utilityPointLabelLayoutItem6.CustomizationFormText = "energyPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem6.Location = new System.Drawing.Point(0, 0);
            this.utilityPointLabelLayoutItem6.Name = "utilityPointLabelLayoutItem6";
            this.utilityPointLabelLayoutItem6.Size = new System.Drawing.Size(201, 24);
            this.utilityPointLabelLayoutItem6.Text = "utilityPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem6.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointLabelLayoutItem6.TextVisible = false;
            this.utilityPointToolTipLayoutItem6.Control = this.eneTashToolTipLabel;
            this.utilityPointToolTipLayoutItem6.CustomizationFormText = "energyPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem6.Location = new System.Drawing.Point(201, 0);
            this.utilityPointToolTipLayoutItem6.Name = "utilityPointToolTipLayoutItem6";
            this.utilityPointToolTipLayoutItem6.Size = new System.Drawing.Size(20, 24);
            this.utilityPointToolTipLayoutItem6.Text = "utilityPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem6.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointToolTipLayoutItem6.TextVisible = false;
            this.utilityPointHintLayoutItem6.Control = this.labelControl22;
            this.utilityPointHintLayoutItem6.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.utilityPointHintLayoutItem6.CustomizationFormText = "energyPointHintLayoutItem";
            this.utilityPointHintLayoutItem6.FillControlToClientArea = false;
            this.utilityPointHintLayoutItem6.Location = new System.Drawing.Point(221, 0);
            this.utilityPointHintLayoutItem6.MinSize = new System.Drawing.Size(1, 1);
            this.utilityPointHintLayoutItem6.Name = "utilityPointHintLayoutItem6";
            this.utilityPointHintLayoutItem6.Size = new System.Drawing.Size(926, 24);
            this.utilityPointHintLayoutItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.utilityPointHintLayoutItem6.Text = "utilityPointHintLayoutItem";
            this.utilityPointHintLayoutItem6.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointHintLayoutItem6.TextVisible = false;
            this.energyPointLayoutItem7.Control = this.eneThshValueTxt;
            this.energyPointLayoutItem7.CustomizationFormText = "energyPointLayoutItem";
            this.energyPointLayoutItem7.Location = new System.Drawing.Point(187, 24);
            this.energyPointLayoutItem7.Name = "energyPointLayoutItem7";
            this.energyPointLayoutItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 12);
            this.energyPointLayoutItem7.Size = new System.Drawing.Size(990, 36);
            this.energyPointLayoutItem7.Text = "energyPointLayoutItem";
            this.energyPointLayoutItem7.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLayoutItem7.TextVisible = false;
            this.layoutControlItem14.Control = this.eneThshCombo;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.layoutControlItem14.Size = new System.Drawing.Size(187, 36);
            this.layoutControlItem14.Text = "閾値設定：";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(60, 15);
            this.utilityPointToolTipLayoutItem8.Control = this.eneTashRangeToolTipLabel;
            this.utilityPointToolTipLayoutItem8.CustomizationFormText = "energyPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem8.Location = new System.Drawing.Point(1147, 0);
            this.utilityPointToolTipLayoutItem8.Name = "utilityPointToolTipLayoutItem8";
            this.utilityPointToolTipLayoutItem8.Size = new System.Drawing.Size(30, 24);
            this.utilityPointToolTipLayoutItem8.Text = "utilityPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem8.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointToolTipLayoutItem8.TextVisible = false;
            this.layoutControlGroup5_6.GroupBordersVisible = false;
            this.layoutControlGroup5_6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.utilityPointLabelLayoutItem7,
            this.utilityPointToolTipLayoutItem7,
            this.utilityPointHintLayoutItem7,
            this.energyPointLayoutItem8,
            this.layoutControlItem15,
            this.layoutControlItem23});
            this.layoutControlGroup5_6.Location = new System.Drawing.Point(12, 232);
            this.layoutControlGroup5_6.Name = "layoutControlGroup5_6";
            this.layoutControlGroup5_6.Size = new System.Drawing.Size(1177, 60);
            this.utilityPointLabelLayoutItem7.Control = this.labelControl23;
            this.utilityPointLabelLayoutItem7.CustomizationFormText = "energyPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem7.Location = new System.Drawing.Point(0, 0);
            this.utilityPointLabelLayoutItem7.Name = "utilityPointLabelLayoutItem7";
            this.utilityPointLabelLayoutItem7.Size = new System.Drawing.Size(226, 24);
            this.utilityPointLabelLayoutItem7.Text = "utilityPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem7.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointLabelLayoutItem7.TextVisible = false;
            this.utilityPointToolTipLayoutItem7.Control = this.utilThshToolTipLabel;
            this.utilityPointToolTipLayoutItem7.CustomizationFormText = "energyPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem7.Location = new System.Drawing.Point(226, 0);
            this.utilityPointToolTipLayoutItem7.Name = "utilityPointToolTipLayoutItem7";
            this.utilityPointToolTipLayoutItem7.Size = new System.Drawing.Size(20, 24);
            this.utilityPointToolTipLayoutItem7.Text = "utilityPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem7.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointToolTipLayoutItem7.TextVisible = false;
            this.utilityPointHintLayoutItem7.Control = this.labelControl25;
            this.utilityPointHintLayoutItem7.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.utilityPointHintLayoutItem7.CustomizationFormText = "energyPointHintLayoutItem";
            this.utilityPointHintLayoutItem7.FillControlToClientArea = false;
            this.utilityPointHintLayoutItem7.Location = new System.Drawing.Point(246, 0);
            this.utilityPointHintLayoutItem7.MinSize = new System.Drawing.Size(1, 1);
            this.utilityPointHintLayoutItem7.Name = "utilityPointHintLayoutItem7";
            this.utilityPointHintLayoutItem7.Size = new System.Drawing.Size(901, 24);
            this.utilityPointHintLayoutItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.utilityPointHintLayoutItem7.Text = "utilityPointHintLayoutItem";
            this.utilityPointHintLayoutItem7.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointHintLayoutItem7.TextVisible = false;
            this.energyPointLayoutItem8.Control = this.utilThshValueTxt;
            this.energyPointLayoutItem8.CustomizationFormText = "energyPointLayoutItem";
            this.energyPointLayoutItem8.Location = new System.Drawing.Point(187, 24);
            this.energyPointLayoutItem8.Name = "energyPointLayoutItem8";
            this.energyPointLayoutItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 12);
            this.energyPointLayoutItem8.Size = new System.Drawing.Size(990, 36);
            this.energyPointLayoutItem8.Text = "energyPointLayoutItem";
            this.energyPointLayoutItem8.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLayoutItem8.TextVisible = false;
            this.layoutControlItem15.Control = this.utilThshCombo;
            this.layoutControlItem15.CustomizationFormText = "閾値設定：";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.layoutControlItem15.Size = new System.Drawing.Size(187, 36);
            this.layoutControlItem15.Text = "閾値設定：";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(60, 15);
            this.layoutControlItem23.Control = this.utilThshRangeToolTipLabel;
            this.layoutControlItem23.Location = new System.Drawing.Point(1147, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(30, 24);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            this.emptySpaceItem18.AllowHotTrack = false;
            this.emptySpaceItem18.Location = new System.Drawing.Point(0, 1147);
            this.emptySpaceItem18.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem18.Name = "emptySpaceItem18";
            this.emptySpaceItem18.Size = new System.Drawing.Size(1213, 1);
            this.emptySpaceItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlGroup3.CustomizationFormText = "3.計測点を設定します。(任意)";
            this.layoutControlGroup3.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3_1,
            this.emptySpaceItem16});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 417);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroup3.Size = new System.Drawing.Size(388, 100);
            this.layoutControlGroup3.Text = "3.設備に関連するユーティリティの計測点";
            this.layoutControlGroup3_1.GroupBordersVisible = false;
            this.layoutControlGroup3_1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.utilityPointLabelLayoutItem,
            this.utilityPointToolTipLayoutItem,
            this.energyPointLayoutItem1});
            this.layoutControlGroup3_1.Location = new System.Drawing.Point(10, 0);
            this.layoutControlGroup3_1.Name = "layoutControlGroup3_1";
            this.layoutControlGroup3_1.Size = new System.Drawing.Size(354, 56);
            this.utilityPointLabelLayoutItem.Control = this.utilityPointLabel;
            this.utilityPointLabelLayoutItem.CustomizationFormText = "energyPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.utilityPointLabelLayoutItem.Name = "utilityPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem.Size = new System.Drawing.Size(111, 20);
            this.utilityPointLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointLabelLayoutItem.TextVisible = false;
            this.utilityPointToolTipLayoutItem.Control = this.utilityPointToolTipLabel;
            this.utilityPointToolTipLayoutItem.CustomizationFormText = "energyPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem.Location = new System.Drawing.Point(111, 0);
            this.utilityPointToolTipLayoutItem.Name = "utilityPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem.Size = new System.Drawing.Size(243, 20);
            this.utilityPointToolTipLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointToolTipLayoutItem.TextVisible = false;
            this.energyPointLayoutItem1.Control = this.measurePointTxt;
            this.energyPointLayoutItem1.CustomizationFormText = "energyPointLayoutItem";
            this.energyPointLayoutItem1.Location = new System.Drawing.Point(0, 20);
            this.energyPointLayoutItem1.MaxSize = new System.Drawing.Size(354, 0);
            this.energyPointLayoutItem1.MinSize = new System.Drawing.Size(354, 36);
            this.energyPointLayoutItem1.Name = "energyPointLayoutItem1";
            this.energyPointLayoutItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.energyPointLayoutItem1.Size = new System.Drawing.Size(354, 36);
            this.energyPointLayoutItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.energyPointLayoutItem1.Text = "energyPointLayoutItem";
            this.energyPointLayoutItem1.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLayoutItem1.TextVisible = false;
            this.emptySpaceItem16.AllowHotTrack = false;
            this.emptySpaceItem16.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem16.MaxSize = new System.Drawing.Size(10, 56);
            this.emptySpaceItem16.MinSize = new System.Drawing.Size(10, 56);
            this.emptySpaceItem16.Name = "emptySpaceItem16";
            this.emptySpaceItem16.Size = new System.Drawing.Size(10, 56);
            this.emptySpaceItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlGroup2.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2_1,
            this.emptySpaceItem12,
            this.layoutControlGroup2_2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 118);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(388, 299);
            this.layoutControlGroup2.Text = "2.設備の計測点を設定します。";
            this.layoutControlGroup2_1.GroupBordersVisible = false;
            this.layoutControlGroup2_1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.energyPointLabelLayoutItem,
            this.energyPointToolTipLayoutItem,
            this.energyPointLayoutItem});
            this.layoutControlGroup2_1.Location = new System.Drawing.Point(10, 0);
            this.layoutControlGroup2_1.Name = "layoutControlGroup2_1";
            this.layoutControlGroup2_1.Size = new System.Drawing.Size(354, 56);
            this.energyPointLabelLayoutItem.Control = this.energyPointLabel;
            this.energyPointLabelLayoutItem.CustomizationFormText = "energyPointLabelLayoutItem";
            this.energyPointLabelLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.energyPointLabelLayoutItem.Name = "energyPointLabelLayoutItem";
            this.energyPointLabelLayoutItem.Size = new System.Drawing.Size(113, 20);
            this.energyPointLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLabelLayoutItem.TextVisible = false;
            this.energyPointToolTipLayoutItem.Control = this.energyPointToolTipLabel;
            this.energyPointToolTipLayoutItem.CustomizationFormText = "energyPointToolTipLayoutItem";
            this.energyPointToolTipLayoutItem.Location = new System.Drawing.Point(113, 0);
            this.energyPointToolTipLayoutItem.Name = "energyPointToolTipLayoutItem";
            this.energyPointToolTipLayoutItem.Size = new System.Drawing.Size(241, 20);
            this.energyPointToolTipLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointToolTipLayoutItem.TextVisible = false;
            this.energyPointLayoutItem.Control = this.energyPointText;
            this.energyPointLayoutItem.CustomizationFormText = "energyPointLayoutItem";
            this.energyPointLayoutItem.Location = new System.Drawing.Point(0, 20);
            this.energyPointLayoutItem.Name = "energyPointLayoutItem";
            this.energyPointLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.energyPointLayoutItem.Size = new System.Drawing.Size(354, 36);
            this.energyPointLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLayoutItem.TextVisible = false;
            this.emptySpaceItem12.AllowHotTrack = false;
            this.emptySpaceItem12.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem12.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem12.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(10, 255);
            this.emptySpaceItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlGroup2_2.GroupBordersVisible = false;
            this.layoutControlGroup2_2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.productionLabelLayoutItem1,
            this.productionPointToolTipLayoutItem,
            this.emptySpaceItem10,
            this.layoutControlGroup2_2_1,
            this.layoutControlGroup2_2_2});
            this.layoutControlGroup2_2.Location = new System.Drawing.Point(10, 56);
            this.layoutControlGroup2_2.Name = "layoutControlGroup2_2";
            this.layoutControlGroup2_2.Size = new System.Drawing.Size(354, 199);
            this.productionLabelLayoutItem1.Control = this.labelControl6;
            this.productionLabelLayoutItem1.CustomizationFormText = "productionLabelLayoutItem";
            this.productionLabelLayoutItem1.Location = new System.Drawing.Point(0, 0);
            this.productionLabelLayoutItem1.Name = "productionLabelLayoutItem1";
            this.productionLabelLayoutItem1.Size = new System.Drawing.Size(64, 20);
            this.productionLabelLayoutItem1.Text = "productionLabelLayoutItem";
            this.productionLabelLayoutItem1.TextSize = new System.Drawing.Size(0, 0);
            this.productionLabelLayoutItem1.TextVisible = false;
            this.productionPointToolTipLayoutItem.Control = this.productionPointToolTipLabel;
            this.productionPointToolTipLayoutItem.CustomizationFormText = "productionPointToolTipLayoutItem";
            this.productionPointToolTipLayoutItem.Location = new System.Drawing.Point(64, 0);
            this.productionPointToolTipLayoutItem.Name = "productionPointToolTipLayoutItem";
            this.productionPointToolTipLayoutItem.Size = new System.Drawing.Size(290, 20);
            this.productionPointToolTipLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.productionPointToolTipLayoutItem.TextVisible = false;
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 20);
            this.emptySpaceItem10.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem10.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(10, 179);
            this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlGroup2_2_1.GroupBordersVisible = false;
            this.layoutControlGroup2_2_1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem5,
            this.layoutControlItem8,
            this.productionLabelLayoutItem,
            this.productionPointLayoutItem,
            this.emptySpaceItem6,
            this.emptySpaceItem8});
            this.layoutControlGroup2_2_1.Location = new System.Drawing.Point(10, 20);
            this.layoutControlGroup2_2_1.Name = "layoutControlGroup2_2_1";
            this.layoutControlGroup2_2_1.Size = new System.Drawing.Size(344, 78);
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 23);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(10, 55);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.Text = "emptySpaceItem3";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.Control = this.productNumExistCheckEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(344, 23);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.productionLabelLayoutItem.Control = this.productionPointLabel;
            this.productionLabelLayoutItem.CustomizationFormText = "productionLabelLayoutItem";
            this.productionLabelLayoutItem.Location = new System.Drawing.Point(24, 23);
            this.productionLabelLayoutItem.Name = "productionLabelLayoutItem";
            this.productionLabelLayoutItem.Size = new System.Drawing.Size(88, 19);
            this.productionLabelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.productionLabelLayoutItem.TextVisible = false;
            this.productionPointLayoutItem.Control = this.productionPointText;
            this.productionPointLayoutItem.CustomizationFormText = "productionPointLayoutItem";
            this.productionPointLayoutItem.Location = new System.Drawing.Point(10, 42);
            this.productionPointLayoutItem.Name = "productionPointLayoutItem";
            this.productionPointLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.productionPointLayoutItem.Size = new System.Drawing.Size(334, 36);
            this.productionPointLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.productionPointLayoutItem.TextVisible = false;
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(112, 23);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(232, 19);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(10, 23);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(14, 19);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlGroup2_2_2.GroupBordersVisible = false;
            this.layoutControlGroup2_2_2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem7,
            this.layoutControlItem9,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem6,
            this.emptySpaceItem17,
            this.emptySpaceItem22,
            this.emptySpaceItem24});
            this.layoutControlGroup2_2_2.Location = new System.Drawing.Point(10, 98);
            this.layoutControlGroup2_2_2.Name = "layoutControlGroup2_2_2";
            this.layoutControlGroup2_2_2.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroup2_2_2.Size = new System.Drawing.Size(344, 101);
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(10, 75);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(104, 26);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.Control = this.productNumNoneExistCheckEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(344, 23);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 23);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 78);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(155, 23);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(189, 26);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.Control = this.startupDateEdit;
            this.layoutControlItem10.Location = new System.Drawing.Point(24, 23);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(131, 26);
            this.layoutControlItem10.Text = "始業時刻：";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(60, 15);
            this.layoutControlItem11.Control = this.shutdownDateEdit;
            this.layoutControlItem11.Location = new System.Drawing.Point(24, 49);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(131, 26);
            this.layoutControlItem11.Text = "終業時刻：";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(60, 15);
            this.layoutControlItem6.Control = this.syncDiagnosisTimeButton;
            this.layoutControlItem6.Location = new System.Drawing.Point(114, 75);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(230, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(230, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(230, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.emptySpaceItem17.AllowHotTrack = false;
            this.emptySpaceItem17.Location = new System.Drawing.Point(10, 23);
            this.emptySpaceItem17.Name = "emptySpaceItem17";
            this.emptySpaceItem17.Size = new System.Drawing.Size(14, 26);
            this.emptySpaceItem17.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem22.AllowHotTrack = false;
            this.emptySpaceItem22.Location = new System.Drawing.Point(155, 49);
            this.emptySpaceItem22.Name = "emptySpaceItem22";
            this.emptySpaceItem22.Size = new System.Drawing.Size(189, 26);
            this.emptySpaceItem22.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem24.AllowHotTrack = false;
            this.emptySpaceItem24.Location = new System.Drawing.Point(10, 49);
            this.emptySpaceItem24.Name = "emptySpaceItem24";
            this.emptySpaceItem24.Size = new System.Drawing.Size(14, 26);
            this.emptySpaceItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.Control = this.labelControl33;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(1213, 19);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            this.layoutControlGroup4.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.productionLabelLayoutItem2,
            this.productionPointToolTipLayoutItem1,
            this.emptySpaceItem14,
            this.layoutControlItem12,
            this.emptySpaceItem15,
            this.emptySpaceItem21,
            this.layoutControlItem19,
            this.layoutControlItem21,
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem25,
            this.emptySpaceItem9});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 965);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(1213, 182);
            this.layoutControlGroup4.Text = "4.休憩時間を設定します。(任意)";
            this.productionLabelLayoutItem2.Control = this.breakTimeLabel;
            this.productionLabelLayoutItem2.CustomizationFormText = "productionLabelLayoutItem";
            this.productionLabelLayoutItem2.Location = new System.Drawing.Point(0, 0);
            this.productionLabelLayoutItem2.Name = "productionLabelLayoutItem2";
            this.productionLabelLayoutItem2.Size = new System.Drawing.Size(64, 26);
            this.productionLabelLayoutItem2.Text = "productionLabelLayoutItem";
            this.productionLabelLayoutItem2.TextSize = new System.Drawing.Size(0, 0);
            this.productionLabelLayoutItem2.TextVisible = false;
            this.productionPointToolTipLayoutItem1.Control = this.breakTimeToolTipLabel;
            this.productionPointToolTipLayoutItem1.CustomizationFormText = "productionPointToolTipLayoutItem";
            this.productionPointToolTipLayoutItem1.Location = new System.Drawing.Point(64, 0);
            this.productionPointToolTipLayoutItem1.Name = "productionPointToolTipLayoutItem1";
            this.productionPointToolTipLayoutItem1.Size = new System.Drawing.Size(20, 26);
            this.productionPointToolTipLayoutItem1.Text = "productionPointToolTipLayoutItem";
            this.productionPointToolTipLayoutItem1.TextSize = new System.Drawing.Size(0, 0);
            this.productionPointToolTipLayoutItem1.TextVisible = false;
            this.emptySpaceItem14.AllowHotTrack = false;
            this.emptySpaceItem14.Location = new System.Drawing.Point(386, 0);
            this.emptySpaceItem14.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem14.Size = new System.Drawing.Size(803, 2);
            this.emptySpaceItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.Control = this.panelControlPeriod;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(350, 112);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(350, 112);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 2);
            this.layoutControlItem12.Size = new System.Drawing.Size(350, 112);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            this.emptySpaceItem15.AllowHotTrack = false;
            this.emptySpaceItem15.Location = new System.Drawing.Point(612, 2);
            this.emptySpaceItem15.Name = "emptySpaceItem15";
            this.emptySpaceItem15.Size = new System.Drawing.Size(577, 136);
            this.emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem21.AllowHotTrack = false;
            this.emptySpaceItem21.Location = new System.Drawing.Point(84, 0);
            this.emptySpaceItem21.Name = "emptySpaceItem21";
            this.emptySpaceItem21.Size = new System.Drawing.Size(130, 26);
            this.emptySpaceItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.Control = this.labelControl26;
            this.layoutControlItem19.Location = new System.Drawing.Point(214, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(64, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            this.layoutControlItem21.Control = this.comboBoxEdit_duringNum;
            this.layoutControlItem21.Location = new System.Drawing.Point(278, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(72, 26);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            this.layoutControlItem1.Control = this.syncDiagnosisBreakTimeButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(386, 82);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(226, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(350, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(36, 138);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem25.AllowHotTrack = false;
            this.emptySpaceItem25.Location = new System.Drawing.Point(386, 2);
            this.emptySpaceItem25.Name = "emptySpaceItem25";
            this.emptySpaceItem25.Size = new System.Drawing.Size(226, 80);
            this.emptySpaceItem25.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(386, 108);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(226, 30);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            this.saveButton.Location = new System.Drawing.Point(1345, 828);
            this.saveButton.MinimumSize = new System.Drawing.Size(120, 0);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(122, 22);
            this.saveButton.StyleController = this.layoutControl2;
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "保存";
            this.saveButton.Click += new System.EventHandler(this.saveButtonFromLineinfo_Click);
            this.lineDeleteButton.Location = new System.Drawing.Point(12, 828);
            this.lineDeleteButton.MinimumSize = new System.Drawing.Size(120, 0);
            this.lineDeleteButton.Name = "lineDeleteButton";
            this.lineDeleteButton.Size = new System.Drawing.Size(120, 22);
            this.lineDeleteButton.StyleController = this.layoutControl2;
            this.lineDeleteButton.TabIndex = 4;
            this.lineDeleteButton.Text = "削除";
        }
        #endregion
    }
}
