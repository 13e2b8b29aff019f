/*
 * A dialog for viewing and editing one measurement point, loaded by system id and point id. The
 * constructor loads the point model and builds the error lookup tables. The Load handler fills the
 * decimal list, then defers LoadSub, which either aborts when loading failed or fills the controls
 * and locks them when Modifi is false. The register button copies the name, and the type for
 * non-demand IDs, back into the model. It then validates, asks for confirmation and writes to the
 * database asynchronously, closing with OK on success. FormClosing asks before closing unless the
 * result is already OK or Abort.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using EdgeApp.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reflection;
using static EdgeApp.ConstDBData;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// EcoServer計測点情報変更画面
    /// </summary>
    public partial class SettingEcoServerPointDialogView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Read only inside LoadSub, which runs after Load, so it must be set before the dialog is
        /// shown to take effect.
        /// </summary>
        bool _modifi = true;
        /// <summary>
        /// Null when loading failed; LoadSub checks for that and closes the dialog with Abort
        /// before any handler reads it.
        /// </summary>
        SettingLowSystemPointModel _pointModel;
        int _lowSystemId;
        int _editPointId;

        /// <summary>
        /// 変更可能情報
        /// </summary>
        public bool Modifi
        {
            get { return _modifi; }
            set { _modifi = value; }
        }

        /// <summary>
        /// 問題点列挙型と文字列の辞書リスト
        /// </summary>
        Dictionary<CheckErrorInfo.ErrorCodeType, string> _errorCodeString;

        /// <summary>
        /// 列挙型と列文字列の辞書リスト
        /// </summary>
        Dictionary<CheckErrorInfo.ErrorColumnType, string> _errorColumnString;

        #region _コンストラクタ_
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingEcoServerPointDialogView(int lowSystemId, int editPointId)
        {
            _lowSystemId = lowSystemId;
            _editPointId = editPointId;
            // The model is loaded before the controls exist; its values are only copied into them
            // later, in LoadSub.
            _pointModel = SettingLowSystemPointModel.GetInstanceLoadedPointInfo(lowSystemId, editPointId);

            InitializeComponent();
            // Must follow InitializeComponent because it overwrites the designer texts and appends
            // the four type items that later index lookups depend on.
            InitializeText();
            InitializeErrorCode();
            InitializeErrorColumn();
        }
        #endregion

        #region _エラーコード列挙型と文字列の辞書リスト_
        /// <summary>
        /// エラーコード列挙型と文字列の辞書リスト
        /// </summary>
        private void InitializeErrorCode()
        {
            _errorCodeString = new Dictionary<CheckErrorInfo.ErrorCodeType, string>();

            // NONE maps to null, but UpdatePointData returns before formatting whenever the code
            // is NONE, so the null is never shown.
            _errorCodeString.Add(CheckErrorInfo.ErrorCodeType.NONE, null);
            _errorCodeString.Add(CheckErrorInfo.ErrorCodeType.NULL, Constant.SETTING_LOWSYSTEM_MSG_NULL);
            _errorCodeString.Add(CheckErrorInfo.ErrorCodeType.VALUE, Constant.SETTING_LOWSYSTEM_MSG_VALUE);
        }
        #endregion

        #region _エラー列列挙型と文字列の辞書リスト_
        /// <summary>
        /// エラー列列挙型と文字列の辞書リスト
        /// </summary>
        private void InitializeErrorColumn()
        {
            _errorColumnString = new Dictionary<CheckErrorInfo.ErrorColumnType, string>();

            _errorColumnString.Add(CheckErrorInfo.ErrorColumnType.NONE, null);
            // These names fill the placeholder in the error code message, e.g. the NULL message
            // formatted with the point name label.
            _errorColumnString.Add(CheckErrorInfo.ErrorColumnType.POINT_ID, Constant.POINT_ID);
            _errorColumnString.Add(CheckErrorInfo.ErrorColumnType.NAME, Constant.POINT_NAME);
            _errorColumnString.Add(CheckErrorInfo.ErrorColumnType.TYPE, Constant.POINT_TYPE);
            _errorColumnString.Add(CheckErrorInfo.ErrorColumnType.UNIT, Constant.POINT_UNIT);
            _errorColumnString.Add(CheckErrorInfo.ErrorColumnType.DECIMAL, Constant.POINT_DECIMALPOINT);
        }
        #endregion

        #region _ダイアログ起動時の処理_
        /// <summary>
        /// ダイアログ起動時の処理
        /// </summary>
        private void SettingEcoServerPointDialogView_Load(object sender, EventArgs e)
        {
            // 小数点以下桁数のComboBoxに表示するリストを追加
            AddDecimalPointComboBoxDropDownList();
            // Overrides the designer values; 30 matches the number formatted into the name hint in
            // InitializeText.
            this.nameText.Properties.MaxLength = 30;
            this.unitCombo.Properties.MaxLength = 8;
            //遅延評価：画面描画後の処理（表示期間短縮化)
            BeginInvoke(new MethodInvoker(LoadSub));
        }
        #endregion

        /// <summary>
        /// Posted through BeginInvoke, so it runs after the Load handler returns and the form has
        /// been drawn, which lets Close work from here.
        /// </summary>
        private void LoadSub() {

            //初期値表示
            if (_pointModel == null)
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                // Abort makes FormClosing return early, so no cancel confirmation appears for a
                // failed load.
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }
            SetControlsValuePointInfomation();

            //変更可能状態に応じた表示
            if (!Modifi)
            {
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING_MODIFI);
                this.okButton.Enabled = false;
                this.cancelButton.Text = Constant.SETTING_CLOSE_BUTTON;
                this.nameText.Enabled = false;
                this.typeCombo.Enabled = false;
                this.unitCombo.Enabled = false;
                this.decimalCombo.Enabled = false;

                // Unhooked so that closing a read-only dialog never asks whether to discard
                // changes.
                this.FormClosing -= new FormClosingEventHandler(SettingEcoServerPointDialogView_FormClosing);
            }
        }
        #region _ダイアログ上の各コントロールに値をセットする_
        /// <summary>
        /// ダイアログ上の各コントロールに値をセットする
        /// </summary>
        private void SetControlsValuePointInfomation()
        {
            this.idText.Text = _pointModel.PointID.ToString();
            this.nameText.Text = _pointModel.PointName;
            this.unitCombo.Text = _pointModel.PointUnit;

            // IDs 1001 to 1255 get a fifth item, demand, at index 4 after the four added in
            // InitializeText. The switch below still runs: a stored PULSE selects index 0, and
            // only types outside the four cases keep index 4.
            if (IsPointOrDemand(_pointModel.PointID))
            {
                this.typeCombo.Properties.Items.Add(Constant.POINT_TYPE_DEMAND);
                this.typeCombo.SelectedIndex = 4;
                this.typeCombo.Enabled = false;
            }
            switch (_pointModel.PointType)
            {
                case PointType.PULSE:
                    this.typeCombo.SelectedIndex = 0;
                    break;
                case PointType.ANALOG:
                    this.typeCombo.SelectedIndex = 1;
                    break;
                case PointType.POWER:
                    this.typeCombo.SelectedIndex = 2;
                    break;
                case PointType.CONTACT:
                    this.typeCombo.SelectedIndex = 3;
                    break;
                default:
                    this.typeCombo.SelectedIndex = 4;
                    break;
            }
            // Null selects index 0, the empty entry. Otherwise the text, e.g. "2", selects the
            // matching entry, which sits at index 3.
            if (_pointModel.DecimalPoint == null)
            {
                this.decimalCombo.SelectedIndex = 0;
            }
            else
            {
                this.decimalCombo.Text = _pointModel.DecimalPoint.ToString();
            }
        }
        #endregion

        /// <summary>
        /// 計測デマンド判定
        /// </summary>
        /// <returns></returns>
        private bool IsPointOrDemand(int pointId)
        {
            // Inclusive bounds: 1000 gives false, 1001 and 1255 give true, 1256 gives false.
            if (1001 <= pointId && pointId <= 1255)
            {
                return true;
            }
            return false;
        }

        #region _小数点以下桁数ComboBoxに表示するリストを追加_
        /// <summary>
        /// 小数点以下桁数ComboBoxに表示するリストを追加
        /// </summary>
        private void AddDecimalPointComboBoxDropDownList()
        {
            // The empty first entry stands for no decimal setting, so the values 0 to 5 occupy
            // indexes 1 to 6. This runs in Load, before LoadSub selects from the list.
            this.decimalCombo.Properties.Items.Add("");
            for (int i = 0; i <= 5; i++)
            {
                this.decimalCombo.Properties.Items.Add(i);
            }
        }
        #endregion

        #region _各ボタン・ラベルにテキストを設定_
        /// <summary>
        /// 各ボタン・ラベルにテキストを設定
        /// </summary>
        private void InitializeText()
        {
            this.Text = Constant.SETTING_ECOSERVER_TITLE_CHANGE;
            this.okButton.Text = Constant.SETTING_OK_BUTTON_CHANGE;
            this.cancelButton.Text = Constant.SETTING_CANCEL_BUTTON;

            this.idLabel.Text = Constant.SETTING_POINT_POINTID_LABEL;
            this.nameLabel.Text = Constant.SETTING_POINT_POINTNAME_LABEL;
            // The limit 30 is formatted into the hint, replacing the designer text.
            this.nameHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTNAME_HINT_LABEL, 30);
            this.typeLabel.Text = Constant.SETTING_POINT_POINTTYPE_LABEL;
            typeCombo.EditValue = Constant.POINT_TYPE_PULSE;
            // The order here fixes the index mapping used by the switch in
            // SetControlsValuePointInfomation and by ConvertToPointTypeSelectedIndex.
            this.typeCombo.Properties.Items.AddRange(new object[] { Constant.POINT_TYPE_PULSE, Constant.POINT_TYPE_ANALOG, Constant.POINT_TYPE_POWER, Constant.POINT_TYPE_CONTACT });
            this.unitLabel.Text = Constant.SETTING_POINT_POINTUNIT_LABEL;
            this.decimalLabel.Text = Constant.SETTING_POINT_DECIMALPOINT_LABEL;
        }
        #endregion

        #region _キャンセルボタン押下時処理_
        /// <summary>
        /// キャンセルボタン押下時処理
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region _"登録"ボタン押下時処理_
        /// <summary>
        /// "登録"ボタン押下時処理
        /// </summary>
        private async void okButton_Click(object sender, EventArgs e)
        {
            //コントロールから取得の値を格納
            _pointModel.PointName = nameText.Text;
            // Demand points keep their stored type, because index 4 has no case in
            // ConvertToPointTypeSelectedIndex and would fall back to PULSE.
            if (!IsPointOrDemand(_pointModel.PointID))
            {
                _pointModel.PointType = ConvertToPointTypeSelectedIndex();
            }

            // The form stays disabled while the update is awaited, so repeated clicks cannot start
            // a second update.
            Enabled = false;
            AppUtils.ShowWaitPanel(this);
            await UpdatePointData();
            AppUtils.HideWaitPanel(this);
            Enabled = true;
        }
        #endregion

        #region ･ダイアログのClosingイベント
        /// <summary>
        /// ダイアログのClosingイベント
        /// </summary>
        private void SettingEcoServerPointDialogView_FormClosing(object sender, FormClosingEventArgs e)
        {
            //入力キャンセル以外で抜けてくる場合はcloseは行わない
            if (DialogResult == DialogResult.OK || DialogResult == DialogResult.Abort)
            {
                return;
            }
            //ダイアログを閉じるか問い合わせ
            if (AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region _低圧集約装置計測点情報変更とDB書き込み_
        /// <summary>
        /// 低圧集約装置計測点情報変更とDB書き込み
        /// </summary>
        private async Task UpdatePointData()
        {
            CheckErrorInfo info;

            // Validates the model's current values. On failure it returns a code and a column,
            // which are combined into one message.
            info = _pointModel.CheckEcoSerrerPointInfomation();

            if (info.ErrorCode != CheckErrorInfo.ErrorCodeType.NONE)
            {
                AppUtils.ShowMessageOK(String.Format(_errorCodeString[info.ErrorCode], _errorColumnString[info.ErrorColumn]));
                return;
            }

            // Button1 makes Yes the default. Answering No leaves the dialog open and unchanged.
            if (AppUtils.ShowMessageYesNo(Constant.SETTING_MSG_RECORD, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                bool result;

                result = await _pointModel.UpdateDBPointInfomation();

                // On a failed write the dialog stays open, so the user can retry or cancel.
                if (!result)
                {
                    AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                    return;
                }

                // Setting OK before Close lets FormClosing skip the confirmation.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion

        #region _選択された値から、ConstDBData.PointTypeに変換する_
        /// <summary>
        /// 選択された値から、ConstDBData.PointTypeに変換する
        /// </summary>
        private ConstDBData.PointType ConvertToPointTypeSelectedIndex()
        {
            // Indexes 0 to 3 follow the item order from InitializeText. Any other index, including
            // -1 or the demand index 4, maps to PULSE.
            switch (typeCombo.SelectedIndex)
            {
                case 0: return ConstDBData.PointType.PULSE;
                case 1: return ConstDBData.PointType.ANALOG;
                case 2: return ConstDBData.PointType.POWER;
                case 3: return ConstDBData.PointType.CONTACT;
                default:
                    return ConstDBData.PointType.PULSE;
            }
        }
        #endregion
    }
}
