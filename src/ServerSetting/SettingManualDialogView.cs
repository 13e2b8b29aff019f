/*
 * A DevExpress dialog for creating or editing one manually entered measurement point, in one of
 * two modes fixed by the constructor. The parameterless constructor starts an addition and the id
 * constructor loads the existing point into the model. Each mode's Load handler sets up the
 * controls and then uses BeginInvoke to run an async routine that reads the unit table, fills the
 * unit list, and either proposes a new id or copies the model into the controls. The OK button
 * writes the inputs into the model and then inserts or updates it through OneShotTask; closing
 * asks for confirmation unless the result is OK or Abort.
 */
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.ServerSetting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EdgeApp.ServerSetting
{
    public partial class SettingManualDialogView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        ///  フォームステータスタイプ
        /// </summary>
        public enum FormStatusType
        {
            /// <summary>
            /// Set by the parameterless constructor; okButton_Click calls InsertPointData for this
            /// value.
            /// </summary>
            ADDITION,
            /// <summary>
            /// Set by the id constructor; okButton_Click calls UpdatePointData for this value.
            /// </summary>
            CHANGE
        }

        /** プロパティ */
        public bool Modifi { set; get; } = true;
        /// <summary>
        /// The constructor sets this, but the Load handler is attached there too, so changing it
        /// later switches only the save path and not the Load setup.
        /// </summary>
        public FormStatusType FormStatus { get; set; }

        /** メンバ変数 */
        private SettingUnitModel _unitModel;
        /// <summary>
        /// In change mode this holds whatever the loader returned; LoadChangeSub treats a null here
        /// as a read error.
        /// </summary>
        private SettingManualPointModel _pointModel;

        #region コンストラクタ・初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingManualDialogView()
        {
            // The designer controls must exist before InitializeText writes their texts and list
            // items.
            InitializeComponent();

            this.FormStatus = FormStatusType.ADDITION;

            // The Load handler is attached here so that each constructor chooses its own setup for
            // the shared designer layout.
            this.Load += SettingManualDialogView_AdditionLoad;

            // Modelクラスの初期化
            _pointModel = new SettingManualPointModel();
            // The unit table stays empty until LoadAdditionSub awaits the database load.
            _unitModel = new SettingUnitModel();

            // テキスト情報の初期化
            InitializeText();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingManualDialogView(int editPointId)
        {
            InitializeComponent();

            this.FormStatus = FormStatusType.CHANGE;

            // Setting Modifi to false after construction but before the form is shown makes
            // LoadChangeSub open the dialog read-only.
            this.Load += SettingManualDialogView_ChangeLoad;

            // Modelクラスの初期化
            _pointModel = SettingManualPointModel.GetInstanceLoadedPointInfo(editPointId);
            _unitModel = new SettingUnitModel();

            // テキスト情報の初期化
            InitializeText();
        }

        /// <summary>
        /// 計測点追加の初期化
        /// </summary>
        private void SettingManualDialogView_AdditionLoad(object sender, EventArgs e)
        {
            // テキストの初期化
            this.Text = Constant.SETTING_MANUALPOINT_TITLE_ADDITION;
            // The decimal list is filled in the Load handler, so it is filled once for each dialog
            // instance.
            this.okButton.Text = Constant.SETTING_OK_BUTTON_ADDITION;

            // 計測点IDの初期化
            this.idText.Enabled = true;

            // 小数点以下桁数コンボボックスの初期化
            AddDecimalPointComboBoxDropDownList();


            // コントロールの制限
            this.idText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // This replaces the designer's digits-only mask, so the id must fall between 1 and
            // 256: one digit from 1 to 9, 10–99, 100–199, 200–249, or 250–256; 257 and 0 are
            // rejected.
            this.idText.Properties.Mask.EditMask = @"([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-6])";

            // 計測点名称
            this.nameText.Properties.MaxLength = 30;

            // 計測点単位
            this.unitCombo.Properties.MaxLength = 8;

            // 各データの初期化は、BeginInvokeで遅延して行います。
            this.BeginInvoke(new MethodInvoker(LoadAdditionSub));
        }

        /// <summary>
        /// 計測点編集の初期化
        /// </summary>
        private void SettingManualDialogView_ChangeLoad(object sender, EventArgs e)
        {
            // テキストの初期化
            this.Text = Constant.SETTING_MANUALPOINT_TITLE_CHANGE;
            // In change mode the id box is disabled and keeps the designer mask, because the id
            // comes from the loaded point.
            this.okButton.Text = Constant.SETTING_OK_BUTTON_CHANGE;

            // 計測点IDの初期化
            this.idText.Enabled = false;

            // 小数点以下桁数コンボボックスの初期化
            AddDecimalPointComboBoxDropDownList();


            // 計測点名称
            this.nameText.Properties.MaxLength = 30;

            // 計測点単位
            this.unitCombo.Properties.MaxLength = 8;

            // 各データの初期化は、BeginInvokeで遅延して行います。
            this.BeginInvoke(new MethodInvoker(LoadChangeSub));
        }

        /// <summary>
        /// 画面表示　追加
        /// </summary>
        private async void LoadAdditionSub()
        {
            // The unit list comes from this table, so AddPointTypeComboBoxDropDownList must not
            // run before this load succeeds.
            bool result = await _unitModel.LoadDataTablePointUnitFromDB();
            if (!result)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                // Abort is set before Close so that SettingManualDialogView_FormClosing returns
                // without asking the user to confirm.
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return;
            }
            // コンボボックスにデータを挿入
            AddPointTypeComboBoxDropDownList(ConstDBData.PointType.PULSE);

            // チェック、MAX未満の場合コントロールにデータを挿入
            int checkMaxRecordResult = SettingPointUtility.CheckMaxRecord(@"SELECT point_id
                                                        ,point_name
                                                        ,point_unit
                                                        ,point_type
                                                        ,decimal_point
                                                        ,1000 AS low_system_id 
                                                  FROM     manual_point_info
                                                  ORDER BY point_id", SystemSettings.Instance.ManualLimit);
            // A result of 1 stops the addition with the ManualLimit warning, -1 is a database read
            // error, and any other value lets the dialog propose an id.
            if (checkMaxRecordResult == 1)
            {
                AppUtils.ShowMessageOK(string.Format(Constant.SETTING_POINT_MSG_WARNING_MANUAL_MAX_ROCORDS, SystemSettings.Instance.ManualLimit));
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return;
            }
            else if (checkMaxRecordResult == -1)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return;
            }
            else
            {
                // The proposed id is shown but can still be edited within the mask; okButton_Click
                // reads the box as it stands at that moment.
                this.idText.Text = SettingPointUtility.CreateNewPointID(@"SELECT point_id
                                                        ,point_name
                                                        ,point_unit
                                                        ,point_type
                                                        ,decimal_point
                                                        ,1000 AS low_system_id 
                                                  FROM     manual_point_info
                                                  ORDER BY point_id").ToString();
            }


        }

        /// <summary>
        /// 画面表示　編集
        /// </summary>
        private async void LoadChangeSub()
        {
            // A point that could not be loaded is reported as a read error, and the dialog closes
            // with Abort.
            if (_pointModel == null)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return;
            }

            bool result = await _unitModel.LoadDataTablePointUnitFromDB();
            if (!result)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                this.DialogResult = DialogResult.Abort;
                this.Close();
                return;
            }
            // コンボボックスにデータを挿入
            AddPointTypeComboBoxDropDownList(ConstDBData.PointType.PULSE);

            //コントロールにデータを挿入
            SetControlsValuePointInfomation();

            // アラートメッセージ
            if (!Modifi)
            {
                // In read-only viewing the user is warned first, then OK and every editable field
                // are disabled and Cancel becomes a close button.
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING_MODIFI);
                this.okButton.Enabled = false;
                this.cancelButton.Text = Constant.SETTING_CLOSE_BUTTON;
                this.nameText.Enabled = false;
                this.typeCombo.Enabled = false;
                this.unitCombo.Enabled = false;
                this.decimalCombo.Enabled = false;
                // With the closing handler removed, any close, including Cancel, skips the
                // confirmation prompt.
                this.FormClosing -= SettingManualDialogView_FormClosing;
            }

        }

        #endregion

        #region テキストの初期化

        /// <summary>
        /// コントロールに計測点情報を設定
        /// </summary>
        private void SetControlsValuePointInfomation()
        {
            // 手入力計測点ＩＤ
            this.idText.Text = _pointModel.Id.ToString();

            // 手入力計測点名称
            this.nameText.Text = _pointModel.Name;

            // 手入力計測点単位
            this.unitCombo.Text = _pointModel.Unit;

            // 手入力計測点計測種別
            if (_pointModel.Type != null)
            {
                // Type 1 selects index 0 (pulse) and type 2 selects index 1 (analog), matching the
                // order InitializeText added them; other values keep the pulse default. A change
                // of index raises SelectedIndexChanged, which rebuilds the unit list for that
                // type.
                switch (_pointModel.Type)
                {
                    case 1:
                        this.typeCombo.SelectedIndex = 0;
                        break;
                    case 2:
                        this.typeCombo.SelectedIndex = 1;
                        break;
                }
            }

            // 手入力計測点小数点以下桁数
            if (_pointModel.DecimalPoint == null)
            {
                // Index 0 is the empty item, so a null decimal count shows blank, and
                // okButton_Click turns that blank back into null.
                this.decimalCombo.SelectedIndex = 0;
            }
            else
            {
                // The text matches one of the items "0"–"5" added by
                // AddDecimalPointComboBoxDropDownList.
                this.decimalCombo.Text = _pointModel.DecimalPoint.ToString();
            }

        }

        /// <summary>
        /// コンボボックスにデータを追加
        /// </summary>
        private void AddDecimalPointComboBoxDropDownList()
        {
            // The empty first item stands for a null count, so index i+1 holds digit i; for
            // example, index 4 is 3.
            this.decimalCombo.Properties.Items.Add(string.Empty);

            for (int i = 0; i <= 5; i++)
            {
                this.decimalCombo.Properties.Items.Add(i);
            }
        }

        /// <summary>
        /// テキストの初期化
        /// </summary>
        private void InitializeText()
        {
            //ボタン
            this.cancelButton.Text = Constant.SETTING_CANCEL_BUTTON;

            //ID
            this.idLabel.Text = Constant.SETTING_POINT_POINTID_LABEL;
            // The hint takes its number from ManualLimit, while the id box's limits come from the
            // mask set in the addition Load handler.
            this.idHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTID_HINT_LABEL, SystemSettings.Instance.ManualLimit);

            //名前
            this.nameLabel.Text = Constant.SETTING_POINT_POINTNAME_LABEL;
            this.nameHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTNAME_HINT_LABEL, 30);

            //Type
            this.typeLabel.Text = Constant.SETTING_POINT_POINTTYPE_LABEL;

            // The pulse text is set as the value before the items are added; the order pulse,
            // analog is what ConvertToPointTypeSelectedIndex maps indexes from.
            this.typeCombo.EditValue = Constant.POINT_TYPE_PULSE;
            this.typeCombo.Properties.Items.AddRange(new object[]
            {
                Constant.POINT_TYPE_PULSE,Constant.POINT_TYPE_ANALOG
            });

            // 単位
            this.unitLabel.Text = Constant.SETTING_POINT_POINTUNIT_LABEL;
            this.unitHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTUNIT_HINT_LABEL, 8);

            // 小数点以下桁数
            this.decimalLabel.Text = Constant.SETTING_POINT_DECIMALPOINT_LABEL;
            this.decimalHintLabel.Text = string.Format(Constant.SETTING_POINT_DECIMAL_HINT_LABEL, 5);

        }
        #endregion

        #region ボタンイベント

        /// <summary>
        /// キャンセル
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // A Cancel result still passes through FormClosing, so the user is asked to confirm
            // unless the closing handler was removed.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 編集の登録
        /// </summary>
        private async void okButton_Click(object sender, EventArgs e)
        {


            // 計測点IDの数値判定
            if (!int.TryParse(this.idText.Text, out var id))
            {
                // An empty or non-numeric id stops the save here, before the model is changed.
                AppUtils.ShowMessageOK(Constant.SETTING_POINT_MSG_WARNING_POINTID_NULL);
                return;
            }

            //数値型に置き換え
            int? decimalPoint = null;

            // The designer disables text typing in decimalCombo, so its text is either empty or
            // one of "0"–"5"; for example, "3" becomes 3 and empty stays null.
            if (!string.IsNullOrEmpty(this.decimalCombo.Text))
            {
                decimalPoint = int.Parse(decimalCombo.Text);
            }

            //入力値をモデルにセット
            _pointModel.SetModelPointInfo(id, nameText.Text, ConvertToPointTypeSelectedIndex(), unitCombo.Text, decimalPoint);

            // Modify the child control to be disabled.
            this.Enabled = false;

            //WaitPanelを生成＆表示
            AppUtils.ShowWaitPanel(this, null, false);

            // The model is filled before the mode's Check method runs, so the validation sees
            // these values.
            switch (this.FormStatus)
            {
                case FormStatusType.ADDITION:
                    await InsertPointData();
                    break;
                case FormStatusType.CHANGE:
                    await UpdatePointData();
                    break;
            }

            //  Enable the control to be modified.
            AppUtils.HideWaitPanel(this);
            // This line runs whether the save succeeded, failed validation or failed to write;
            // after a failure the dialog stays open so the user can correct the input and retry.
            this.Enabled = true;
        }

        /// <summary>
        /// 計測種別変更時に単位の選択肢を更新
        /// </summary>
        private void typeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change of type clears the unit choices and lists only the units for the new
            // type; text already typed into unitCombo is not checked against the list.
            AddPointTypeComboBoxDropDownList(ConvertToPointTypeSelectedIndex());
        }

        /// <summary>
        /// 計測点ＩＤの登録
        /// </summary>
        /// <returns></returns>
        private async Task InsertPointData()
        {
            // チェック
            if (!_pointModel.CheckInsertDBManualPointInfomation(out string MSG))
            {
                // Validation fails with the model's own message, and the dialog stays open.
                AppUtils.ShowMessageOK(MSG);
                return;
            }

            //タスクをスタートさせる
            OneShotTask oneShotTask = new OneShotTask();
            // A negative result from the task is treated as a failed database write.
            int insertResult = await oneShotTask.Start(nameof(SettingManualPointModel), _pointModel.InsertDBManualPointInfomationTask);
            if (insertResult < 0)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // 終了処理
            this.DialogResult = DialogResult.OK;
            // The OK result makes FormClosing close the form without a prompt.
            this.Close();
        }

        /// <summary>
        /// 計測点ＩＤの編集
        /// </summary>
        /// <returns></returns>
        private async Task UpdatePointData()
        {
            // チェック
            if (!_pointModel.CheckUpdateDBManualPointInfomation(out string MSG))
            {
                AppUtils.ShowMessageOK(MSG);
                return;
            }

            // Updating needs an extra Yes confirmation, which inserting does not; any other answer
            // returns with nothing written.
            if (AppUtils.ShowMessageYesNo(Constant.SETTING_MSG_RECORD, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            //タスクをスタートさせる
            OneShotTask oneShotTask = new OneShotTask();
            int updateResult = await oneShotTask.Start(nameof(SettingManualPointModel), _pointModel.UpdateDBManualPointInfomationTask);
            if (updateResult < 0)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // 終了処理
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 単位項目のコンボボックスにデータを追加
        /// </summary>
        /// <param name="selectedType"></param>
        private void AddPointTypeComboBoxDropDownList(ConstDBData.PointType selectedType)
        {
            //コンボボックスの初期化
            this.unitCombo.Properties.Items.Clear();

            // The rows come from the unit table filled by LoadDataTablePointUnitFromDB, filtered
            // by the selected type; only their point_unit column is used.
            var dataRows = _unitModel.FillLanguageAndPointType(selectedType);

            // コンボボックスに単位を設定
            foreach (DataRow dataRow in dataRows)
            {
                this.unitCombo.Properties.Items.Add(dataRow.Field<string>("point_unit"));
            }
        }

        /// <summary>
        /// 計測種別コンボボックスの選択肢をConstDBData.PointTypeに変換して返す
        /// </summary>
        private ConstDBData.PointType ConvertToPointTypeSelectedIndex()
        {
            // Index 1 maps to ANALOG; index 0 and no selection (-1) both fall to PULSE.
            switch (typeCombo.SelectedIndex)
            {
                case 1:
                    return ConstDBData.PointType.ANALOG;
                default:
                    return ConstDBData.PointType.PULSE;
            }
        }

        #endregion

        #region フォームイベント

        /// <summary>
        /// 計測点設定画面を閉じるイベント
        /// </summary>
        private void SettingManualDialogView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes caused by success (OK) or by a failed load (Abort) skip the prompt; Cancel
            // and closing from the title bar do not.
            if (this.DialogResult == DialogResult.OK || this.DialogResult == DialogResult.Abort)
            {
                return;
            }

            // No is the default button, and any answer other than Yes keeps the dialog open.
            if (AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }
        #endregion
    }
}
