using System;
using System.Collections.Generic;
using System.Drawing;

using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using EdgeApp.Common;
using DevExpress.XtraTreeList.ViewInfo;

namespace EdgeApp.SettingDiagnosis
{
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Configures the detail-setting editors, range labels and layout groups; every control
        /// must already be created, since each is dereferenced here.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDiagnosis));
            this.labelControl3.Size = new System.Drawing.Size(85, 15);
            this.labelControl3.StyleController = this.layoutControl1;
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "タクトタイム[分]：";
            // 
            // takeTimeToolTipLabel
            // 
            this.takeTimeToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("takeTimeToolTipLabel.ImageOptions.Image")));
            this.takeTimeToolTipLabel.Location = new System.Drawing.Point(125, 617);
            this.takeTimeToolTipLabel.Name = "takeTimeToolTipLabel";
            this.takeTimeToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.takeTimeToolTipLabel.StyleController = this.layoutControl1;
            this.takeTimeToolTipLabel.TabIndex = 12;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl7.Location = new System.Drawing.Point(1116, 618);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(93, 15);
            this.labelControl7.StyleController = this.layoutControl1;
            this.labelControl7.TabIndex = 10;
            this.labelControl7.Text = "(範囲：1～1440)";
            // 
            // taktTimeTxt
            // 
            this.taktTimeTxt.AllowDrop = true;
            this.taktTimeTxt.EditValue = "0";
            this.taktTimeTxt.Location = new System.Drawing.Point(56, 637);
            this.taktTimeTxt.Name = "taktTimeTxt";
            this.taktTimeTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.taktTimeTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.taktTimeTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.taktTimeTxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.taktTimeTxt.Size = new System.Drawing.Size(1153, 22);
            this.taktTimeTxt.StyleController = this.layoutControl1;
            this.taktTimeTxt.TabIndex = 4;
            this.taktTimeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.taktTimeTxt_KeyDown);
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl9.Location = new System.Drawing.Point(36, 853);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(178, 15);
            this.labelControl9.StyleController = this.layoutControl1;
            this.labelControl9.TabIndex = 1;
            this.labelControl9.Text = "生産マスク時間(設備立上後)[分]：";
            // 
            // startMaskToolTipLabel
            // 
            this.startMaskToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("startMaskToolTipLabel.ImageOptions.Image")));
            this.startMaskToolTipLabel.Location = new System.Drawing.Point(218, 853);
            this.startMaskToolTipLabel.Name = "startMaskToolTipLabel";
            this.startMaskToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.startMaskToolTipLabel.StyleController = this.layoutControl1;
            this.startMaskToolTipLabel.TabIndex = 12;
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl10.Location = new System.Drawing.Point(1123, 854);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(86, 15);
            this.labelControl10.StyleController = this.layoutControl1;
            this.labelControl10.TabIndex = 10;
            this.labelControl10.Text = "(範囲：0～360)";
            // 
            // startMaskTimeTxt
            // 
            this.startMaskTimeTxt.AllowDrop = true;
            this.startMaskTimeTxt.EditValue = "0";
            this.startMaskTimeTxt.Location = new System.Drawing.Point(56, 873);
            this.startMaskTimeTxt.Name = "startMaskTimeTxt";
            this.startMaskTimeTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.startMaskTimeTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.startMaskTimeTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.startMaskTimeTxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.startMaskTimeTxt.Size = new System.Drawing.Size(1153, 22);
            this.startMaskTimeTxt.StyleController = this.layoutControl1;
            this.startMaskTimeTxt.TabIndex = 4;
            this.startMaskTimeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startMaskTimeTxt_KeyDown);
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Options.UseTextOptions = true;
            this.labelControl12.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl12.Location = new System.Drawing.Point(36, 909);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(178, 15);
            this.labelControl12.StyleController = this.layoutControl1;
            this.labelControl12.TabIndex = 1;
            this.labelControl12.Text = "生産マスク時間(設備立下前)[分]：";
            // 
            // shutDownMaskToolTipLabel
            // 
            this.shutDownMaskToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("shutDownMaskToolTipLabel.ImageOptions.Image")));
            this.shutDownMaskToolTipLabel.Location = new System.Drawing.Point(218, 909);
            this.shutDownMaskToolTipLabel.Name = "shutDownMaskToolTipLabel";
            this.shutDownMaskToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.shutDownMaskToolTipLabel.StyleController = this.layoutControl1;
            this.shutDownMaskToolTipLabel.TabIndex = 12;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl11.Location = new System.Drawing.Point(1123, 910);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(86, 15);
            this.labelControl11.StyleController = this.layoutControl1;
            this.labelControl11.TabIndex = 10;
            this.labelControl11.Text = "(範囲：0～360)";
            // 
            // shutDownMaskTimeTxt
            // 
            this.shutDownMaskTimeTxt.AllowDrop = true;
            this.shutDownMaskTimeTxt.EditValue = "0";
            this.shutDownMaskTimeTxt.Location = new System.Drawing.Point(56, 929);
            this.shutDownMaskTimeTxt.Name = "shutDownMaskTimeTxt";
            this.shutDownMaskTimeTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.shutDownMaskTimeTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.shutDownMaskTimeTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.shutDownMaskTimeTxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.shutDownMaskTimeTxt.Size = new System.Drawing.Size(1153, 22);
            this.shutDownMaskTimeTxt.StyleController = this.layoutControl1;
            this.shutDownMaskTimeTxt.TabIndex = 4;
            this.shutDownMaskTimeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.shutDownMaskTimeTxt_KeyDown);
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Options.UseTextOptions = true;
            this.labelControl14.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl14.Location = new System.Drawing.Point(36, 561);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(174, 15);
            this.labelControl14.StyleController = this.layoutControl1;
            this.labelControl14.TabIndex = 1;
            this.labelControl14.Text = "生産数カウント時刻ずれ調整[分]：";
            // 
            // shiftTimeToolTipLabel
            // 
            this.shiftTimeToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("shiftTimeToolTipLabel.ImageOptions.Image")));
            this.shiftTimeToolTipLabel.Location = new System.Drawing.Point(214, 561);
            this.shiftTimeToolTipLabel.Name = "shiftTimeToolTipLabel";
            this.shiftTimeToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.shiftTimeToolTipLabel.StyleController = this.layoutControl1;
            this.shiftTimeToolTipLabel.TabIndex = 12;
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Options.UseTextOptions = true;
            this.labelControl16.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl16.Location = new System.Drawing.Point(1118, 562);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(91, 15);
            this.labelControl16.StyleController = this.layoutControl1;
            this.labelControl16.TabIndex = 10;
            this.labelControl16.Text = "(範囲：-60～60)";
            // 
            // shiftTimeTxt
            // 
            this.shiftTimeTxt.AllowDrop = true;
            this.shiftTimeTxt.EditValue = "0";
            this.shiftTimeTxt.Location = new System.Drawing.Point(56, 581);
            this.shiftTimeTxt.Name = "shiftTimeTxt";
            this.shiftTimeTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.shiftTimeTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.shiftTimeTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.shiftTimeTxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.shiftTimeTxt.Size = new System.Drawing.Size(1153, 22);
            this.shiftTimeTxt.StyleController = this.layoutControl1;
            this.shiftTimeTxt.TabIndex = 4;
            this.shiftTimeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.shiftTimeTxt_KeyDown);
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Options.UseTextOptions = true;
            this.labelControl17.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl17.Location = new System.Drawing.Point(36, 673);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(147, 15);
            this.labelControl17.StyleController = this.layoutControl1;
            this.labelControl17.TabIndex = 1;
            this.labelControl17.Text = "非稼働日とする生産数閾値：";
            // 
            // holidayPrdcNumToolTipLabel
            // 
            this.holidayPrdcNumToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("holidayPrdcNumToolTipLabel.ImageOptions.Image")));
            this.holidayPrdcNumToolTipLabel.Location = new System.Drawing.Point(187, 673);
            this.holidayPrdcNumToolTipLabel.Name = "holidayPrdcNumToolTipLabel";
            this.holidayPrdcNumToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.holidayPrdcNumToolTipLabel.StyleController = this.layoutControl1;
            this.holidayPrdcNumToolTipLabel.TabIndex = 12;
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Options.UseTextOptions = true;
            this.labelControl19.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl19.Location = new System.Drawing.Point(1138, 678);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(41, 15);
            this.labelControl19.StyleController = this.layoutControl1;
            this.labelControl19.TabIndex = 10;
            this.labelControl19.Text = "(範囲：";
            // 
            // holidayPrdcNumTxt
            // 
            this.holidayPrdcNumTxt.AllowDrop = true;
            this.holidayPrdcNumTxt.EditValue = 0;
            this.holidayPrdcNumTxt.Location = new System.Drawing.Point(56, 697);
            this.holidayPrdcNumTxt.Name = "holidayPrdcNumTxt";
            this.holidayPrdcNumTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.holidayPrdcNumTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.holidayPrdcNumTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.holidayPrdcNumTxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.holidayPrdcNumTxt.Size = new System.Drawing.Size(1153, 22);
            this.holidayPrdcNumTxt.StyleController = this.layoutControl1;
            this.holidayPrdcNumTxt.TabIndex = 4;
            this.holidayPrdcNumTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.holidayPrdcNumTxt_KeyDown);
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Options.UseTextOptions = true;
            this.labelControl20.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl20.Location = new System.Drawing.Point(36, 733);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(197, 15);
            this.labelControl20.StyleController = this.layoutControl1;
            this.labelControl20.TabIndex = 1;
            this.labelControl20.Text = "設備停止1分間の電力量閾値(kWh)：";
            // 
            // eneTashToolTipLabel
            // 
            this.eneTashToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("eneTashToolTipLabel.ImageOptions.Image")));
            this.eneTashToolTipLabel.Location = new System.Drawing.Point(237, 733);
            this.eneTashToolTipLabel.Name = "eneTashToolTipLabel";
            this.eneTashToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.eneTashToolTipLabel.StyleController = this.layoutControl1;
            this.eneTashToolTipLabel.TabIndex = 12;
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Options.UseTextOptions = true;
            this.labelControl22.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl22.Location = new System.Drawing.Point(1138, 738);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(41, 15);
            this.labelControl22.StyleController = this.layoutControl1;
            this.labelControl22.TabIndex = 10;
            this.labelControl22.Text = "(範囲：";
            // 
            // eneThshValueTxt
            // 
            this.eneThshValueTxt.AllowDrop = true;
            this.eneThshValueTxt.EditValue = "0";
            this.eneThshValueTxt.Location = new System.Drawing.Point(233, 757);
            this.eneThshValueTxt.Name = "eneThshValueTxt";
            this.eneThshValueTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.eneThshValueTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.eneThshValueTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.eneThshValueTxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.eneThshValueTxt.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.eneThshValueTxt.Properties.Mask.EditMask = "-?\\d{1,2}(\\R.\\d{0,2})?";
            this.eneThshValueTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.eneThshValueTxt.Properties.Mask.ShowPlaceHolders = false;
            this.eneThshValueTxt.Size = new System.Drawing.Size(976, 22);
            this.eneThshValueTxt.StyleController = this.layoutControl1;
            this.eneThshValueTxt.TabIndex = 4;
            this.eneThshValueTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eneThshValueTxt_KeyDown);
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.Options.UseTextOptions = true;
            this.labelControl23.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl23.Location = new System.Drawing.Point(36, 793);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(222, 15);
            this.labelControl23.StyleController = this.layoutControl1;
            this.labelControl23.TabIndex = 1;
            this.labelControl23.Text = "ユーティリティ停止1分間電力量閾値(kWh)：";
            // 
            // utilThshToolTipLabel
            // 
            this.utilThshToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("utilThshToolTipLabel.ImageOptions.Image")));
            this.utilThshToolTipLabel.Location = new System.Drawing.Point(262, 793);
            this.utilThshToolTipLabel.Name = "utilThshToolTipLabel";
            this.utilThshToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.utilThshToolTipLabel.StyleController = this.layoutControl1;
            this.utilThshToolTipLabel.TabIndex = 12;
            // 
            // labelControl25
            // 
            this.labelControl25.Appearance.Options.UseTextOptions = true;
            this.labelControl25.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl25.Location = new System.Drawing.Point(1138, 798);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(41, 15);
            this.labelControl25.StyleController = this.layoutControl1;
            this.labelControl25.TabIndex = 10;
            this.labelControl25.Text = "(範囲：";
            // 
            // utilThshValueTxt
            // 
            this.utilThshValueTxt.AllowDrop = true;
            this.utilThshValueTxt.EditValue = "0";
            this.utilThshValueTxt.Location = new System.Drawing.Point(233, 817);
            this.utilThshValueTxt.Name = "utilThshValueTxt";
            this.utilThshValueTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.utilThshValueTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.utilThshValueTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.utilThshValueTxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.utilThshValueTxt.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.utilThshValueTxt.Properties.Mask.EditMask = "(\\d{0,2})";
            this.utilThshValueTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.utilThshValueTxt.Properties.Mask.ShowPlaceHolders = false;
            this.utilThshValueTxt.Size = new System.Drawing.Size(976, 22);
            this.utilThshValueTxt.StyleController = this.layoutControl1;
            this.utilThshValueTxt.TabIndex = 4;
            this.utilThshValueTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utilThshValueTxt_KeyDown);
            // 
            // utilThshCombo
            // 
            this.utilThshCombo.EditValue = "自動";
            this.utilThshCombo.Location = new System.Drawing.Point(119, 817);
            this.utilThshCombo.MaximumSize = new System.Drawing.Size(100, 0);
            this.utilThshCombo.MinimumSize = new System.Drawing.Size(100, 0);
            this.utilThshCombo.Name = "utilThshCombo";
            this.utilThshCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.utilThshCombo.Properties.Items.AddRange(new object[] {
            "自動",
            "手動"});
            this.utilThshCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.utilThshCombo.Size = new System.Drawing.Size(100, 22);
            this.utilThshCombo.StyleController = this.layoutControl1;
            this.utilThshCombo.TabIndex = 58;
            this.utilThshCombo.SelectedIndexChanged += new System.EventHandler(this.utilThshCombo_SelectedIndexChanged);
            this.utilThshCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utilThshCombo_KeyDown);
            // 
            // eneTashRangeToolTipLabel
            // 
            this.eneTashRangeToolTipLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.eneTashRangeToolTipLabel.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.eneTashRangeToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("eneTashRangeToolTipLabel.ImageOptions.Image")));
            this.eneTashRangeToolTipLabel.Location = new System.Drawing.Point(1183, 733);
            this.eneTashRangeToolTipLabel.Name = "eneTashRangeToolTipLabel";
            this.eneTashRangeToolTipLabel.Size = new System.Drawing.Size(26, 20);
            this.eneTashRangeToolTipLabel.StyleController = this.layoutControl1;
            this.eneTashRangeToolTipLabel.TabIndex = 12;
            this.eneTashRangeToolTipLabel.Text = ")";
            // 
            // layoutControlGroup0
            // 
            this.layoutControlGroup0.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup0.GroupBordersVisible = false;
            this.layoutControlGroup0.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup6,
            this.emptySpaceItem13,
            this.layoutControlGroup5,
            this.emptySpaceItem18,
            this.layoutControlGroup3,
            this.layoutControlGroup2,
            this.layoutControlItem22,
            this.layoutControlGroup4});
            this.layoutControlGroup0.Name = "Root";
            this.layoutControlGroup0.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 10, 10);
            this.layoutControlGroup0.Size = new System.Drawing.Size(1225, 1168);
            this.layoutControlGroup0.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem20,
            this.emptySpaceItem30});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 19);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1213, 99);
            this.layoutControlGroup1.Text = "1.診断対象名を設定します。";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem2.Location = new System.Drawing.Point(10, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(52, 19);
            this.layoutControlItem2.Text = "layoutControlItem20";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControl2;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem3.FillControlToClientArea = false;
            this.layoutControlItem3.Location = new System.Drawing.Point(62, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(302, 19);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.layoutControlItem3.Text = "layoutControlItem22";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lineNameText;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem21";
            this.layoutControlItem4.Location = new System.Drawing.Point(10, 19);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(354, 36);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(354, 36);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.layoutControlItem4.Size = new System.Drawing.Size(354, 36);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem21";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(10, 55);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 55);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 55);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.labelControl32;
            this.layoutControlItem20.Location = new System.Drawing.Point(399, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem20.Size = new System.Drawing.Size(790, 55);
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem30
            // 
            this.emptySpaceItem30.AllowHotTrack = false;
            this.emptySpaceItem30.Location = new System.Drawing.Point(364, 0);
            this.emptySpaceItem30.MaxSize = new System.Drawing.Size(35, 55);
            this.emptySpaceItem30.MinSize = new System.Drawing.Size(35, 55);
            this.emptySpaceItem30.Name = "emptySpaceItem30";
            this.emptySpaceItem30.Size = new System.Drawing.Size(35, 55);
            this.emptySpaceItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem30.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPointList,
            this.layoutControlItem5});
            this.layoutControlGroup6.Location = new System.Drawing.Point(398, 118);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(815, 399);
            this.layoutControlGroup6.Text = "計測点一覧";
            // 
            // layoutControlItemPointList
            // 
            this.layoutControlItemPointList.Control = this.measurePointTreeList;
            this.layoutControlItemPointList.CustomizationFormText = "layoutControlItemPointList";
            this.layoutControlItemPointList.Location = new System.Drawing.Point(0, 27);
            this.layoutControlItemPointList.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItemPointList.Name = "layoutControlItemPointList";
            this.layoutControlItemPointList.Size = new System.Drawing.Size(791, 328);
            this.layoutControlItemPointList.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPointList.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPointList.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.treeCombo;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(54, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(791, 27);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.AllowHotTrack = false;
            this.emptySpaceItem13.Location = new System.Drawing.Point(388, 118);
            this.emptySpaceItem13.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem13.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(10, 399);
            this.emptySpaceItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem11,
            this.layoutControlGroup5_1,
            this.layoutControlGroup5_2,
            this.layoutControlGroup5_3,
            this.layoutControlGroup5_4,
            this.layoutControlGroup5_7,
            this.layoutControlGroup5_5,
            this.layoutControlGroup5_6});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 517);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.CustomSize;
            this.layoutControlGroup5.Size = new System.Drawing.Size(1213, 448);
            this.layoutControlGroup5.Text = "5.詳細項目を設定します。(任意)";
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(12, 404);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup5_1
            // 
            this.layoutControlGroup5_1.GroupBordersVisible = false;
            this.layoutControlGroup5_1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.utilityPointLabelLayoutItem1,
            this.utilityPointToolTipLayoutItem1,
            this.utilityPointHintLayoutItem1,
            this.energyPointLayoutItem2});
            this.layoutControlGroup5_1.Location = new System.Drawing.Point(12, 56);
            this.layoutControlGroup5_1.Name = "layoutControlGroup5_1";
            this.layoutControlGroup5_1.Size = new System.Drawing.Size(1177, 56);
            // 
            // utilityPointLabelLayoutItem1
            // 
            this.utilityPointLabelLayoutItem1.Control = this.labelControl3;
            this.utilityPointLabelLayoutItem1.CustomizationFormText = "energyPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem1.Location = new System.Drawing.Point(0, 0);
            this.utilityPointLabelLayoutItem1.Name = "utilityPointLabelLayoutItem1";
            this.utilityPointLabelLayoutItem1.Size = new System.Drawing.Size(89, 20);
            this.utilityPointLabelLayoutItem1.Text = "utilityPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem1.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointLabelLayoutItem1.TextVisible = false;
            // 
            // utilityPointToolTipLayoutItem1
            // 
            this.utilityPointToolTipLayoutItem1.Control = this.takeTimeToolTipLabel;
            this.utilityPointToolTipLayoutItem1.CustomizationFormText = "energyPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem1.Location = new System.Drawing.Point(89, 0);
            this.utilityPointToolTipLayoutItem1.Name = "utilityPointToolTipLayoutItem1";
            this.utilityPointToolTipLayoutItem1.Size = new System.Drawing.Size(20, 20);
            this.utilityPointToolTipLayoutItem1.Text = "utilityPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem1.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointToolTipLayoutItem1.TextVisible = false;
            // 
            // utilityPointHintLayoutItem1
            // 
            this.utilityPointHintLayoutItem1.Control = this.labelControl7;
            this.utilityPointHintLayoutItem1.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.utilityPointHintLayoutItem1.CustomizationFormText = "energyPointHintLayoutItem";
            this.utilityPointHintLayoutItem1.FillControlToClientArea = false;
            this.utilityPointHintLayoutItem1.Location = new System.Drawing.Point(109, 0);
            this.utilityPointHintLayoutItem1.MinSize = new System.Drawing.Size(1, 1);
            this.utilityPointHintLayoutItem1.Name = "utilityPointHintLayoutItem1";
            this.utilityPointHintLayoutItem1.Size = new System.Drawing.Size(1068, 20);
            this.utilityPointHintLayoutItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.utilityPointHintLayoutItem1.Text = "utilityPointHintLayoutItem";
            this.utilityPointHintLayoutItem1.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointHintLayoutItem1.TextVisible = false;
            // 
            // energyPointLayoutItem2
            // 
            this.energyPointLayoutItem2.Control = this.taktTimeTxt;
            this.energyPointLayoutItem2.CustomizationFormText = "energyPointLayoutItem";
            this.energyPointLayoutItem2.Location = new System.Drawing.Point(0, 20);
            this.energyPointLayoutItem2.Name = "energyPointLayoutItem2";
            this.energyPointLayoutItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.energyPointLayoutItem2.Size = new System.Drawing.Size(1177, 36);
            this.energyPointLayoutItem2.Text = "energyPointLayoutItem";
            this.energyPointLayoutItem2.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLayoutItem2.TextVisible = false;
            // 
            // layoutControlGroup5_2
            // 
            this.layoutControlGroup5_2.GroupBordersVisible = false;
            this.layoutControlGroup5_2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.utilityPointLabelLayoutItem2,
            this.utilityPointToolTipLayoutItem2,
            this.utilityPointHintLayoutItem2,
            this.energyPointLayoutItem3});
            this.layoutControlGroup5_2.Location = new System.Drawing.Point(12, 292);
            this.layoutControlGroup5_2.Name = "layoutControlGroup5_2";
            this.layoutControlGroup5_2.Size = new System.Drawing.Size(1177, 56);
            // 
            // utilityPointLabelLayoutItem2
            // 
            this.utilityPointLabelLayoutItem2.Control = this.labelControl9;
            this.utilityPointLabelLayoutItem2.CustomizationFormText = "energyPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem2.Location = new System.Drawing.Point(0, 0);
            this.utilityPointLabelLayoutItem2.Name = "utilityPointLabelLayoutItem2";
            this.utilityPointLabelLayoutItem2.Size = new System.Drawing.Size(182, 20);
            this.utilityPointLabelLayoutItem2.Text = "utilityPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem2.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointLabelLayoutItem2.TextVisible = false;
            // 
            // utilityPointToolTipLayoutItem2
            // 
            this.utilityPointToolTipLayoutItem2.Control = this.startMaskToolTipLabel;
            this.utilityPointToolTipLayoutItem2.CustomizationFormText = "energyPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem2.Location = new System.Drawing.Point(182, 0);
            this.utilityPointToolTipLayoutItem2.Name = "utilityPointToolTipLayoutItem2";
            this.utilityPointToolTipLayoutItem2.Size = new System.Drawing.Size(20, 20);
            this.utilityPointToolTipLayoutItem2.Text = "utilityPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem2.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointToolTipLayoutItem2.TextVisible = false;
            // 
            // utilityPointHintLayoutItem2
            // 
            this.utilityPointHintLayoutItem2.Control = this.labelControl10;
            this.utilityPointHintLayoutItem2.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.utilityPointHintLayoutItem2.CustomizationFormText = "energyPointHintLayoutItem";
            this.utilityPointHintLayoutItem2.FillControlToClientArea = false;
            this.utilityPointHintLayoutItem2.Location = new System.Drawing.Point(202, 0);
            this.utilityPointHintLayoutItem2.MinSize = new System.Drawing.Size(1, 1);
            this.utilityPointHintLayoutItem2.Name = "utilityPointHintLayoutItem2";
            this.utilityPointHintLayoutItem2.Size = new System.Drawing.Size(975, 20);
            this.utilityPointHintLayoutItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.utilityPointHintLayoutItem2.Text = "utilityPointHintLayoutItem";
            this.utilityPointHintLayoutItem2.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointHintLayoutItem2.TextVisible = false;
            // 
            // energyPointLayoutItem3
            // 
            this.energyPointLayoutItem3.Control = this.startMaskTimeTxt;
            this.energyPointLayoutItem3.CustomizationFormText = "energyPointLayoutItem";
            this.energyPointLayoutItem3.Location = new System.Drawing.Point(0, 20);
            this.energyPointLayoutItem3.Name = "energyPointLayoutItem3";
            this.energyPointLayoutItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.energyPointLayoutItem3.Size = new System.Drawing.Size(1177, 36);
            this.energyPointLayoutItem3.Text = "energyPointLayoutItem";
            this.energyPointLayoutItem3.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLayoutItem3.TextVisible = false;
            // 
            // layoutControlGroup5_3
            // 
            this.layoutControlGroup5_3.GroupBordersVisible = false;
            this.layoutControlGroup5_3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.utilityPointLabelLayoutItem3,
            this.utilityPointToolTipLayoutItem3,
            this.utilityPointHintLayoutItem3,
            this.energyPointLayoutItem4});
            this.layoutControlGroup5_3.Location = new System.Drawing.Point(12, 348);
            this.layoutControlGroup5_3.Name = "layoutControlGroup5_3";
            this.layoutControlGroup5_3.Size = new System.Drawing.Size(1177, 56);
            // 
            // utilityPointLabelLayoutItem3
            // 
            this.utilityPointLabelLayoutItem3.Control = this.labelControl12;
            this.utilityPointLabelLayoutItem3.CustomizationFormText = "energyPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem3.Location = new System.Drawing.Point(0, 0);
            this.utilityPointLabelLayoutItem3.Name = "utilityPointLabelLayoutItem3";
            this.utilityPointLabelLayoutItem3.Size = new System.Drawing.Size(182, 20);
            this.utilityPointLabelLayoutItem3.Text = "utilityPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem3.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointLabelLayoutItem3.TextVisible = false;
            // 
            // utilityPointToolTipLayoutItem3
            // 
            this.utilityPointToolTipLayoutItem3.Control = this.shutDownMaskToolTipLabel;
            this.utilityPointToolTipLayoutItem3.CustomizationFormText = "energyPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem3.Location = new System.Drawing.Point(182, 0);
            this.utilityPointToolTipLayoutItem3.Name = "utilityPointToolTipLayoutItem3";
            this.utilityPointToolTipLayoutItem3.Size = new System.Drawing.Size(20, 20);
            this.utilityPointToolTipLayoutItem3.Text = "utilityPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem3.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointToolTipLayoutItem3.TextVisible = false;
            // 
            // utilityPointHintLayoutItem3
            // 
            this.utilityPointHintLayoutItem3.Control = this.labelControl11;
            this.utilityPointHintLayoutItem3.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.utilityPointHintLayoutItem3.CustomizationFormText = "energyPointHintLayoutItem";
            this.utilityPointHintLayoutItem3.FillControlToClientArea = false;
            this.utilityPointHintLayoutItem3.Location = new System.Drawing.Point(202, 0);
            this.utilityPointHintLayoutItem3.MinSize = new System.Drawing.Size(1, 1);
            this.utilityPointHintLayoutItem3.Name = "utilityPointHintLayoutItem3";
            this.utilityPointHintLayoutItem3.Size = new System.Drawing.Size(975, 20);
            this.utilityPointHintLayoutItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.utilityPointHintLayoutItem3.Text = "utilityPointHintLayoutItem";
            this.utilityPointHintLayoutItem3.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointHintLayoutItem3.TextVisible = false;
            // 
            // energyPointLayoutItem4
            // 
            this.energyPointLayoutItem4.Control = this.shutDownMaskTimeTxt;
            this.energyPointLayoutItem4.CustomizationFormText = "energyPointLayoutItem";
            this.energyPointLayoutItem4.Location = new System.Drawing.Point(0, 20);
            this.energyPointLayoutItem4.Name = "energyPointLayoutItem4";
            this.energyPointLayoutItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 12);
            this.energyPointLayoutItem4.Size = new System.Drawing.Size(1177, 36);
            this.energyPointLayoutItem4.Text = "energyPointLayoutItem";
            this.energyPointLayoutItem4.TextSize = new System.Drawing.Size(0, 0);
            this.energyPointLayoutItem4.TextVisible = false;
            // 
            // layoutControlGroup5_4
            // 
            this.layoutControlGroup5_4.GroupBordersVisible = false;
            this.layoutControlGroup5_4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.utilityPointLabelLayoutItem4,
            this.utilityPointToolTipLayoutItem4,
            this.utilityPointHintLayoutItem4,
            this.energyPointLayoutItem5});
            this.layoutControlGroup5_4.Location = new System.Drawing.Point(12, 0);
            this.layoutControlGroup5_4.Name = "layoutControlGroup5_4";
            this.layoutControlGroup5_4.Size = new System.Drawing.Size(1177, 56);
            // 
            // utilityPointLabelLayoutItem4
            // 
            this.utilityPointLabelLayoutItem4.Control = this.labelControl14;
            this.utilityPointLabelLayoutItem4.CustomizationFormText = "energyPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem4.Location = new System.Drawing.Point(0, 0);
            this.utilityPointLabelLayoutItem4.Name = "utilityPointLabelLayoutItem4";
            this.utilityPointLabelLayoutItem4.Size = new System.Drawing.Size(178, 20);
            this.utilityPointLabelLayoutItem4.Text = "utilityPointLabelLayoutItem";
            this.utilityPointLabelLayoutItem4.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointLabelLayoutItem4.TextVisible = false;
            // 
            // utilityPointToolTipLayoutItem4
            // 
            this.utilityPointToolTipLayoutItem4.Control = this.shiftTimeToolTipLabel;
            this.utilityPointToolTipLayoutItem4.CustomizationFormText = "energyPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem4.Location = new System.Drawing.Point(178, 0);
            this.utilityPointToolTipLayoutItem4.Name = "utilityPointToolTipLayoutItem4";
            this.utilityPointToolTipLayoutItem4.Size = new System.Drawing.Size(20, 20);
            this.utilityPointToolTipLayoutItem4.Text = "utilityPointToolTipLayoutItem";
            this.utilityPointToolTipLayoutItem4.TextSize = new System.Drawing.Size(0, 0);
            this.utilityPointToolTipLayoutItem4.TextVisible = false;
            // 
            // utilityPointHintLayoutItem4
            // 
            this.utilityPointHintLayoutItem4.Control = this.labelControl16;
            this.utilityPointHintLayoutItem4.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.utilityPointHintLayoutItem4.CustomizationFormText = "energyPointHintLayoutItem";
            this.utilityPointHintLayoutItem4.FillControlToClientArea = false;
        }
    }
}
