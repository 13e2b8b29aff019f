using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EdgeApp.Common;
using EdgeApp.Main;
using DevExpress.Spreadsheet;

namespace EdgeApp.SettingDiagnosis
{
    /// <summary>
    /// 診断設定画面
    /// </summary>
    public partial class SettingDiagnosis : XtraUserControl
    {
    /// <summary>
    /// 有効なコナ行数
    /// </summary>
    private int? _validNum { get; set; }
    #region コンストラクタ / デストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SettingDiagnosis()
    {
      InitializeComponent();

      // ツールチップ用の処理
      InitializeToolTip();
      // 各テキストの初期化
      // EdgeAppにて取得するとかぶるため再設定
      InitializeText();

      // Line info is loaded first because the steps that follow select rows and move focus in
      // grids that this call binds.
      InitializeLineInfo();

      // This selects the first row of the additional-info grid, then hands focus to the target
      // equipment grid.
      InitializePossibleCauseInfo();

      InitializeEvaluateInfo();

      // 選択中のラインに合わせて ラインの設定画面にて表示する情報の 初期化処理を呼ぶ
      InitializeLineInfoPageData();
      //計算対象ポイントおよび省エネ量算出対象ポイント設定初期化
      InitCalculationMeasurementPointSettingInfo();

      // SQLite DB関連の排他制御を行うため。
      SQLiteDBAccess.DiagnosisSettingInstance.AddMonitorTable("line_info");
      // The line_info and the two user_fbp tables (kept in the diagnosis database) are watched so
      // the observers below run after changes to them, keeping the grids in step with the database.
      SQLiteDBAccess.DiagnosisInstance.AddMonitorTable("user_fbpA_data");
      SQLiteDBAccess.DiagnosisInstance.AddMonitorTable("user_fbpB_data");
      // The observers are added after the initial load above, so they only react to changes made
      // from this point on.
      SQLiteDBAccess.DiagnosisSettingInstance.AddObserver(InitializeLineinfoFromAddinfoByObserver);
      SQLiteDBAccess.DiagnosisSettingInstance.AddObserver(InitializeLineinfoFromEvaluateByObserver);
      SQLiteDBAccess.DiagnosisInstance.AddObserver(InitializeLineinfoFromEvaluateByObserver);
    }

    /// <summary>
    /// 入力チェック追記
    /// </summary>
    private void InitializeEvaluateInfo()
    {
      // This runs the same input check that runs on every tab switch.
      checkEvaluateInfo();
    }

    /// <summary>
    /// 診断対象工程の設定情報 追加ボタン初期化
    /// </summary>
    private void InitializePossibleCauseInfo()
    {
      // 1データ目を選択状態にする。
      this.addInfoGridView.SelectRows(0, 0);

      // データ一時表示対象を 原因一覧データグリッドに切り替える、
      targetEquipmentGridView.Focus();

      return;
    }

    /// <summary>
    /// ツールチップ用の処理
    /// </summary>
    private void InitializeToolTip()
    {
      // 診断設定画面ツールチップ
      EdgeApp.Common.AppUtils.AddToolTipItem(labelLstg02CtrlAddInfo, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_ADDINFO_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(breakTimeToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIPBREAK_TIME_IMAGE_FILENAME}");

      EdgeApp.Common.AppUtils.AddToolTipItem(energyPointToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\B1_energy_point.png");
      EdgeApp.Common.AppUtils.AddToolTipItem(productionPointToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_PRODUCT_POINT_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(utilityPointToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_UTILITY_POINT_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(takeTimeToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_TAKE_TIME_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(startMaskToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_PRODUCTIONMASKTIME_AFTER_MINUTS_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(shutDownMaskToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_PRODUCTIONMASKTIME_BEFORE_MINUTS_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(shiftTimeToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_PRODUCTION_COUNT_TIME_MINUTS_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(eneTashToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_EQUIPMENT_STOP_1MINUTE_THRESHOLD_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(utilThshToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_UTILITY_ENERGY_1MINUTS_ENE_THRESHOLD_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(holidayPrdcNumToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_NO_OPERATIONDAY_THRESHOLD_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(eneTashRangeToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_EQUIPMENT_SHUTDOWN_1MINUTS_RANGE_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(utilThshRangeToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_UTILITY_ENERGY_1MINUTS_RANGE_IMAGE_FILENAME}");
      EdgeApp.Common.AppUtils.AddToolTipItem(holidayPrdcNumRangeToolTipLabel, $@"{EdgeApp.SystemSettings.Instance.ResourcesPath}\{TOOLTIP_NO_OPERATIONDAY_THRESHOLD_RANGE_IMAGE_FILENAME}");
    }
    #endregion

    #region 各コントロールの動作処理
    /// <summary>
    /// 通貨単位名称変更時動作
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void unitNameText_EditValueChanged(object sender, EventArgs e)
    {
      EnabledPriceApplyButton();
    }

    /// <summary>
    /// 電力単価変更時動作
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void unitPriceText_EditValueChanged(object sender, EventArgs e)
    {
      EnabledPriceApplyButton();
    }
    /// <summary>
    /// 料金適用ボタン押下時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private async void priceApplyButton_Click(object sender, EventArgs e)
    {
      // The current settings are written once before the price task runs. If this write fails, the
      // price is not applied and an error is shown.
      if (SystemSettingsDiagnosis.Instance.Save() != 0)
      {
        EdgeApp.Common.AppUtils.ShowErrorMessage(EdgeApp.Common.ConstantAI.LSTG05_MSG_WRITE_ERROR);
        return;
      }

      // メッセージ表示
      if (await OneShotTask.Call(SavePrice).EmbedProgressBar())
      {
        //料金ファイルを更新
        SystemSettingsDiagnosis.Instance.LoadWithChargeFile();
        // The check is re-run after the reload, so once the screen values match the stored ones
        // the button becomes disabled again.
        EnabledPriceApplyButton();
        EdgeApp.Common.AppUtils.ShowInformationMessage(EdgeApp.Common.ConstantAI.LSTG05_MSG_WRITE_SUCCEED,
                                              EdgeApp.Common.ConstantAI.DIALOG_TITLE_MESSAGE);
#if ALTERNATE_COPIES // calls APIs that exist nowhere in the project (see README)
        // A null IsForceDiagnosis is handled the same as true, so the diagnosis refresh runs
        // unless the flag is explicitly false.
        if (PriceSettings.PriceSetting.IsForceDiagnosis == null || (bool)PriceSettings.PriceSetting.IsForceDiagnosis)
        {
          RefreshSettingOfDianogsis(string.Empty);
        }
#endif
      }
      else
      {
        EdgeApp.Common.AppUtils.ShowErrorMessage(EdgeApp.Common.ConstantAI.LSTG05_MSG_WRITE_ERROR);
      }
    }
    #endregion

    /// <summary>
    /// 診断設定 タブ切替時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void settingDiagnosisPane_Click(object sender, EventArgs e)
    {
      // 追加情報ボタン切り替え処理
      checkAddInfoButton();

      // 診断に関する情報取りこみ処理
      InitializeEvaluateInfo();
    }

    /// <summary>
    /// 追加情報ボタン切り替え処理
    /// </summary>
    private void checkAddInfoButton()
    {
      // 何もデータが無い場合、それ以降の処理を行わない
      if (targetEquipmentGridControl.DataSource == null)
      {
        // No return follows here, so the checks below still run even after the list has been
        // emptied.
        changeAddinfoToEmpty();
      }

      // 何もデータが無い場合、それ以降の処理を行わない
      if (addInfoGridControl.DataSource == null)
      {
        changeAddinfoToEmpty();
        // Without additional-info data, the focused-row check below is skipped.
        return;
      }

      //追加情報設定診断対象工程にデータを設定する際に診断対象工程IDをキーに設定する
      if (this.targetEquipmentGridView.GetFocusedRowCellValue("line_name")?.ToString() == null)
      {
        changeAddinfoToEmpty();
      }
    }

    #region 追加情報リストを初期化
    /// <summary>
    /// 追加情報リストを初期化する
    /// </summary>
    private void changeAddinfoToEmpty()
    {
      // 一度追加情報リスト(addInfoGridView)につながるデータを削除
      addInfoGridControl.DataSource = null;

      // 描画処理に、「追加情報はありません」ラベルを指示
      EdgeApp.Common.AppUtils.AddMessageLabel(addInfoGridControl, EdgeApp.Common.ConstantAI.LSTG02_CTRL_ADD_INFO_NONE);

      // 追加情報削除ボタンを操作不可にする
      addInfoRemoveButton.Enabled = false;

      // 追加情報編集ボタンを操作不可にする
      addInfoEditButton.Enabled = false;

      // データ一時表示対象を 原因一覧データグリッドに切り替える、
      targetEquipmentGridView.Focus();
    }
    #endregion

    #region 各コントロールへの文言設定処理
    /// <summary>
    /// テキスト初期化
    /// </summary>
    private void InitializeText()
    {
      #region 料金設定
      this.pricingSettingPage.Caption = EdgeApp.Common.ConstantAI.LSTG05_CTRL_CHARGE_SET;
      this.groupElectricityPriceSetting.Text = EdgeApp.Common.ConstantAI.LSTG05_CTRL_CHARGE_SET_DESCRIPTION;
      this.labelUnit.Text = EdgeApp.Common.ConstantAI.LSTG05_CTRL_UNIT;
      // The 8 is only the number inserted into the label text shown next to the unit name.
      this.labelUnitNameMax.Text = string.Format(EdgeApp.Common.ConstantAI.LSTG05_CTRL_UNIT_NAME_MAX,
                                                 8);
      this.labelUnitPrice.Text = EdgeApp.Common.ConstantAI.LSTG05_CTRL_UNIT_PRICE;
      this.priceApplyButton.Text = EdgeApp.Common.ConstantAI.LSTG05_CTRL_SET_BUTTON_APPLICATION;
      #endregion

      #region エネルギーロス
      this.energyLossFactorSettingPage.Caption = EdgeApp.Common.ConstantAI.LSTG02_CTRL_ENELOS_SET;
      this.labelTargetDescription1.Text = EdgeApp.Common.ConstantAI.LSTG02_CTRL_DIAGNOSIS_TARGET_DESCRIPTION;
      this.labelTargetDescription2.Text = EdgeApp.Common.ConstantAI.LSTG02_CTRL_DIAGNOSIS_TARGET_DESCRIPTION_2;
      this.labelAddInfo.Text = EdgeApp.Common.ConstantAI.LSTG02_CTRL_ADD_INFO;
      this.labelAddInfoDescription2.Text = EdgeApp.Common.ConstantAI.LSTG02_CTRL_ADD_INFO_POINTSET_DESCRIPTION_2;
      this.addInfoRemoveButton.Text = EdgeApp.Common.ConstantAI.LSTG02_CTRL_DELETE_BUTTON;
      this.addInfoEditButton.Text = EdgeApp.Common.ConstantAI.LSTG02_CTRL_EDIT_BUTTON;
      this.labelTargetEquipment.Text = EdgeApp.Common.ConstantAI.LSTG02_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST;

      // 診断対象設備グリッドビュー内
      this.lineIdColumn.Caption = EdgeApp.Common.ConstantAI.LSTG02_CTRL_GRIDVIEW_LINE_ID;
      this.lineNameColumn.Caption = EdgeApp.Common.ConstantAI.LSTG02_CTRL_GRIDVIEW_LINE_NAME;
      this.causeIdColumn.Caption = EdgeApp.Common.ConstantAI.LSTG02_CTRL_GRIDVIEW_CAUSE_ID;
      this.causeNameColumn.Caption = EdgeApp.Common.ConstantAI.LSTG02_CTRL_GRIDVIEW_CAUSE_NAME;
      this.dataTypeColumn.Caption = EdgeApp.Common.ConstantAI.LSTG02_CTRL_GRIDVIEW_DATA_TYPE;
      this.dividMethodColumn.Caption = EdgeApp.Common.ConstantAI.LSTG02_CTRL_GRIDVIEW_DIVID_METHOD;
      // The column caption is set but the column is hidden.
      this.dividMethodColumn.Visible = false;
      // ↓computeMethodは設定していない
      #endregion

      #region 診断対象設定
      this.diagnosticTargetSettingPage.Caption = EdgeApp.Common.ConstantAI.LSTG01_CTRL_DIAGNOSIS;
      this.labelControl31.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_DIAGNOSIS_TARGET_DESCRIPTION;

      this.lineDeleteButton.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_DIAGNOSIS_DELETE;
      this.diagnosisTargetLabel.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST;

      this.layoutControlGroup1.CustomizationFormText = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI1_LABEL;
      this.layoutControlGroup1.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI1_LABEL;

      this.labelControl1.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_DIAGNOSIS_TARGET_NAME;
      // The 30 is only the number inserted into the label text for the target name.
      this.labelControl2.Text = string.Format(EdgeApp.Common.ConstantAI.LSTG01_CTRL_DIAGNOSIS_TARGET_NAME_SET, 30);

      this.layoutControlGroup2.CustomizationFormText = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI2_LABEL;
      this.layoutControlGroup2.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI2_LABEL;
      layoutControlItem20.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI2_DESCRIPTION_1;
      this.energyPointLabel.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_ENE_POINT;
      this.labelControl6.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_PRODUCTION_QUANTITY;
      this.productNumExistCheckEdit.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_HAVE;
      this.productionPointLabel.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_PRODUCTION_QUANTITY_POINT;
      this.productNumNoneExistCheckEdit.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NOTHING;

      this.layoutControlItem10.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_START_WORK_TIME;
      this.layoutControlItem11.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_END_WORK_TIME;
      syncDiagnosisTimeButton.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_DESCRIPTION;

      this.layoutControlGroup3.CustomizationFormText = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI3_LABEL;
      this.layoutControlGroup3.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI3_LABEL;
      this.utilityPointLabel.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_UTILITY_POINT;

      this.layoutControlGroup4.CustomizationFormText = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI4_LABEL;

      this.breakTimeLabel.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_BREAKTIME;
      syncDiagnosisBreakTimeButton.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT;

      this.layoutControlGroup5.CustomizationFormText = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI5_LABEL;
      
      // These range labels show the bounds to the user: -60 to 60, 1 to 1440, and 0 to 360 for
      // both mask times.
      this.labelControl16.Text = string.Format(EdgeApp.Common.ConstantAI.LSTG01_CTRL_DETAIL_RANGE1, -60, 60);
      this.labelControl7.Text = string.Format(EdgeApp.Common.ConstantAI.LSTG01_CTRL_DETAIL_RANGE1, 1, 1440);
      this.labelControl22.Text = string.Format(EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_SET, 0);
      this.labelControl25.Text = string.Format(EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_SET, 0);
      this.labelControl10.Text = string.Format(EdgeApp.Common.ConstantAI.LSTG01_CTRL_DETAIL_RANGE1, 0, 360);
      this.labelControl11.Text = string.Format(EdgeApp.Common.ConstantAI.LSTG01_CTRL_DETAIL_RANGE1, 0, 360);
      this.labelControl19.Text = string.Format(EdgeApp.Common.ConstantAI.LSTG01_CTRL_NON_WORKING_DAY_SET, 0);

      this.saveButton.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_BUTTON_SAVE;
      labelControl17.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NON_WORKING_DAY;

      labelControl12.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_PRODUCTION_MASTER_BEFORE;
      labelControl9.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_PRODUCTION_MASTER_AFTER;
      labelControl23.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL;
      labelControl20.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE;
      labelControl3.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_TACT_TIME;
      labelControl14.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_PRODUCTION_DESCRIPTION;
      labelControl32.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI2_DESCRIPTION_1;

      layoutControlGroup6.Text = Constant.DASHBOARD_CARD_FORM_MEASUREMENTPOINTLIST_TEXT;
      layoutControlGroup6.CustomizationFormText = Constant.DASHBOARD_CARD_FORM_MEASUREMENTPOINTLIST_TEXT;

      this.layoutControlGroup4.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI4_LABEL;
      this.layoutControlGroup4.CustomizationFormText = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI4_LABEL;

      this.layoutControlGroup5.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI5_LABEL;
      this.layoutControlGroup5.CustomizationFormText = EdgeApp.Common.ConstantAI.LSTG01_CTRL_NAVI5_LABEL;

      this.gridColumnNo.Caption = EdgeApp.Common.ConstantAI.LSTG01_CTRL_BREAKTIME_NO;
      this.gridColumnFrom.Caption = EdgeApp.Common.ConstantAI.LSTG01_CTRL_BREAKTIME_START;
      this.gridColumnTo.Caption = EdgeApp.Common.ConstantAI.LSTG01_CTRL_BREAKTIME_END;
      this.labelControl26.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_BREAKTIME_CNT;
      this.labelControl33.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_ITEM;

      this.layoutControlItem15.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_THRESHOLD;
      // The combo starts on the first method. The item list is rebuilt from the same two
      // constants, so the default is always one of the listed items.
      this.utilThshCombo.EditValue = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1;
      this.utilThshCombo.Properties.Items.Clear();
      this.utilThshCombo.Properties.Items.AddRange(new[]
      {
        EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1, EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD2
      });
      this.utilThshCombo.SelectedText = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1;

      this.layoutControlItem14.Text = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_THRESHOLD;
      // The energy threshold combo follows the same pattern, defaulting to the first method.
      this.eneThshCombo.EditValue = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1;
      this.eneThshCombo.Properties.Items.Clear();
      this.eneThshCombo.Properties.Items.AddRange(new[]
      {
        EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1, EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD2
      });
      this.eneThshCombo.SelectedText = EdgeApp.Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1;

      colLineId.Caption = EdgeApp.Common.ConstantAI.LSTG01_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST_ID;
      colLineName.Caption = EdgeApp.Common.ConstantAI.LSTG01_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST_NAME;
      #endregion

      #region 計算点設定
      measuringPointGroup.Text = EdgeApp.Common.ConstantAI.LSTG03_CTRL_RIBBONMENU_DESCRIPTION;
      this.registrationOfMeasurementPointsButton.Caption = EdgeApp.Common.ConstantAI.LSTG03_CTRL_RIBBONMENU_REGISTRATION;
      this.changeOfMeasurementPointButton.Caption = EdgeApp.Common.ConstantAI.LSTG03_CTRL_RIBBONMENU_CHANGE;
      this.deleteMeasurementPointButton.Caption = EdgeApp.Common.ConstantAI.LSTG03_CTRL_RIBBONMENU_DELETE;
      this.measuringPointTextlabel.Text = EdgeApp.Common.ConstantAI.LSTG03_CTRL_POINT_NAME_DESCRIPTION;
      this.measurementPointSettingPage.Caption = EdgeApp.Common.ConstantAI.LSTG03_CTRL_DIAGNOSIS_CALCULATION_POINTSET;
      this.ColumnPointId.Caption = EdgeApp.Common.Constant.SETTING_POINT_ID_COLUMN;
      this.ColumnPointName.Caption = EdgeApp.Common.Constant.POINT_NAME;
      this.ColumnPointType.Caption = EdgeApp.Common.Constant.POINT_TYPE;
      this.ColumnPointUnit.Caption = EdgeApp.Common.Constant.POINT_UNIT;
      this.changeButtonItem.Caption = EdgeApp.Common.ConstantAI.LSTG03_CTRL_RIBBONMENU_CHANGE;
      this.deleteButtonItem.Caption = EdgeApp.Common.ConstantAI.LSTG03_CTRL_RIBBONMENU_DELETE;
      #endregion

      #region ロス設定リセット
      resetEnergyLossDiagnosisSettingPage.Caption = EdgeApp.Common.ConstantAI.LSTG06_CTRL_ENELOS_RESET;
      labelControl5.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_ENELOS_RESET_DESCRIPTION;

      groupControl2.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_DIAGNOSIS_TARGET_MSG_LABEL1;
      simpleButton1.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_LABEL1_RUN_BUTTON;

      groupControl3.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_DIAGNOSIS_TARGET_MSG_LABEL2;
      labelControl28.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_LABEL2_DESCRIPTION;
      labelControl30.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_EQUIPMENT;
      labelControl29.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_ENESAVING_POINT;
      partUpdateButton.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_LABEL2_RUN_BUTTON;

      checkEdit1.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_POINT_1;
      checkEdit2.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_POINT_2;
      checkEdit3.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_POINT_3_1;
      checkEdit4.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_POINT_3_2;
      checkEdit6.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_POINT_4;
      checkEdit5.Text = EdgeApp.Common.ConstantAI.LSTG06_CTRL_POINT_5;

      lineIdCol.Caption = EdgeApp.Common.ConstantAI.LSTG06_CTRL_EQUIPMENT_ID;
      lineNameCol.Caption = EdgeApp.Common.ConstantAI.LSTG06_CTRL_EQUIPMENT_NAME;
      #endregion
    }
    #endregion

    #region コントロールへのデータ設定処理

    /// <summary>
    /// コントロールへのデータ設定処理
    /// </summary>
    private void InitializeControlValue()
    {
      InitializeControlValueElectricityPrice();
      InitializeControlValueLineInfoDetail();
    }

    /// <summary>
    /// 料金設定部品に設定値
    /// </summary>
    private void InitializeControlValueElectricityPrice()
    {
      this.unitNameText.Text = SystemSettingsDiagnosis.Instance.UnitMoney;
      // The price is displayed with the current culture's decimal format, the same format
      // EnabledPriceApplyButton parses back with decimal.TryParse.
      this.unitPriceText.Text = SystemSettingsDiagnosis.Instance.ElectricityUnitPrice.ToString();
    }

    /// <summary>
    /// 料金適用ボタンの利用可否制御
    /// </summary>
    private void EnabledPriceApplyButton()
    {
      bool bChange = false;

      // The button is enabled as soon as either value differs from the stored setting.
      bChange |= (SystemSettingsDiagnosis.Instance.UnitMoney != this.unitNameText.Text);

      decimal unitPrice;
      if (decimal.TryParse(this.unitPriceText.Text, out unitPrice))
      {
        // The comparison is numeric, so trailing zeros do not count as a change. With a stored
        // price of 25.5, the text "25.50" parses to an equal decimal and leaves the button
        // disabled.
        bChange |= (SystemSettingsDiagnosis.Instance.ElectricityUnitPrice != unitPrice);
      }
      else
      {
        // Text that cannot be parsed as a decimal cannot be applied, so the button stays
        // disabled while the field holds such input.
        bChange = false;
      }

      this.priceApplyButton.Enabled = bChange;
    }

    /// <summary>
    /// 料金保存
    /// </summary>
    /// <param name="task"></param>
    /// <returns></returns>
    private int SavePrice(EdgeApp.Main.OneShotTask task, object[] userData)
    {
      // The previous values are kept so that a failed Save restores the in-memory settings to what
      // they were before this call.
      string backupUnitMoney = SystemSettingsDiagnosis.Instance.UnitMoney;
      decimal backupUnitPrice = SystemSettingsDiagnosis.Instance.ElectricityUnitPrice;
      SystemSettingsDiagnosis.Instance.UnitMoney = unitNameText.Text;
      SystemSettingsDiagnosis.Instance.ElectricityUnitPrice = decimal.Parse(this.unitPriceText.Text);

      // Save returns 0 on success. Any other value is treated as a failure and mapped to -1 for
      // the caller.
      int retSaveSystemSettings = SystemSettingsDiagnosis.Instance.Save();
      if (retSaveSystemSettings != 0)
      {
        // 保存失敗時はロールバック
        SystemSettingsDiagnosis.Instance.UnitMoney = backupUnitMoney;
        SystemSettingsDiagnosis.Instance.ElectricityUnitPrice = backupUnitPrice;
        return -1;
      }

      return 0;
    }
    #endregion

    /// <summary>
    /// 診断設定 ロード時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SettingDiagnosis_Load(object sender, EventArgs e)
    {
      // コントロールへのデータ設定
      InitializeControlValue();
    }

    /// <summary>
    /// 計算対象ポイント選択リスト
    /// </summary>
    private void InitializeControlValueLineInfoDetail()
    {
      // AddRange appends, so each call adds both entries again rather than replacing the list. It
      // is reached from the Load handler.
      treeCombo.Properties.Items.AddRange(new[]
        {
          Constant.DASHBOARD_CARD_FORM_ALLPOINTS_COMBOBOX_TEXT,
          Constant.DASHBOARD_CARD_FORM_POINTMODEL_COMBOBOX_TEXT
        }
      );
    }
    #region ラインの設定画面にて表示する情報の 初期化

    /// <summary>
    /// ラインの設定画面にて表示する情報の 初期化
    /// </summary>
    /// <remarks>
    /// 1回しか呼ばれないと思われるが。
    /// 元々オブザーバーにセットしていることもあり、SQlite更新後、Gridへの反映を行うこととした。
    /// </remarks>
    private void InitializeLineInfo()
    {
      DataTable dtLineInfo = new DataTable();
      dtLineInfo.Columns.Add(new DataColumn("line_id"));
      dtLineInfo.Columns.Add(new DataColumn("line_name"));

      //試作機用の工程数の取得
      int rows = SystemSettingsDiagnosis.Instance.MaxLineDiagnosis;
      // When the maximum is 0, no query runs and both grids are bound to an empty table that has
      // only the two columns.
      if (rows != 0)
      {
        //試作機用
        for (int i = 0; i < rows; i++)
        {
            // Line ids start at 1. With MaxLineDiagnosis = 3, the ids queried are 1, 2 and 3.
            int lineId = i + 1;
            DataTable dtEquipment = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery($"SELECT line_name FROM line_info WHERE line_id = ?", lineId);
            // A null result means the read failed. Returning here skips the DataSource assignments
            // below, so both grids keep whatever they were bound to before.
            if (dtEquipment == null)
            {
              EdgeApp.Common.AppUtils.ShowErrorMessage(EdgeApp.Common.ConstantAI.LSTG02_MSG_READ_ERROR);
              return;
            }

            int jj = 0;
            int rowMax = dtEquipment.Rows.Count;
            // jj is fixed at 0, so this only checks that the query returned at least one row. Only
            // the first matching line_name is used; further rows for the same line_id are ignored.
            if (jj < rowMax)
            {
              dtLineInfo.Rows.Add();
              // Each loop pass adds exactly one row, so the new row's index always equals i and
              // can be addressed as Rows[i].
              dtLineInfo.Rows[i][0] = lineId;
              dtLineInfo.Rows[i][1] = dtEquipment.Rows[jj]["line_name"];
            }
            else
            {
              // A line id with no line_info record still gets a row with an empty name. On success
              // the grids therefore always hold MaxLineDiagnosis rows, numbered 1 to
              // MaxLineDiagnosis.
              dtLineInfo.Rows.Add(lineId,null);
            }
        }
      }

      // Each grid gets its own copy, so edits, sorting or row changes in one grid do not show in
      // the other or in dtLineInfo.
      targetEquipmentGridControl.DataSource = dtLineInfo.Copy();
      // The evaluation grid shows the same line list as the target equipment grid.
      evaluateInfogridControl.DataSource = dtLineInfo.Copy();

      // ラインの初期化処理完了時は、使用行を選択していない状態になっている
      targetEquipmentGridView.ClearSelection();
    }
  }
    #endregion
}
