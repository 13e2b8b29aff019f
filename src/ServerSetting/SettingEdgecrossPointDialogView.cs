/*
 * Edits one existing Edgecross measurement point in a modal dialog. The constructor loads the
 * point into a SettingLowSystemPointModel and sets the localized texts. The Load handler defers to
 * LoadSub, which reads the unit table, copies the point into the controls and locks them when
 * Modifi is false. Changing the measurement type writes it straight to the model, switches the
 * multiplier box on or off and refills the unit list for that type. The register button copies the
 * edited values into the model and checks the multiplier text, then UpdatePointData validates,
 * asks for confirmation and writes to the database. DialogResult decides whether FormClosing asks
 * before closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;

using EdgeApp.Common;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// Edgecross計測点の変更ダイアログ
    /// </summary>
    public partial class SettingEdgecrossPointDialogView : XtraForm
    {
        /// <summary>
        /// 乗率ヒントラベル形式文字列
        /// </summary>
        private const string MULTIPLIER_HINT_VALUE_FORMAT = "{0:0.#####}";

        #region フィールド

        /// <summary>
        /// 低級系統部地モデルインスタンス
        /// </summary>
        private SettingUnitModel _unitModel;

        /// <summary>
        /// 低級系統計測点モデルインスタンス
        /// </summary>
        private SettingLowSystemPointModel _pointModel;

        /// <summary>
        /// 登録低級系統ID
        /// </summary>
        private int _lowSystemId;

        /// <summary>
        /// 登録計測点ID
        /// </summary>
        private int _editPointId;

        /// <summary>
        /// エラーコード文字列配列
        /// </summary>
        private Dictionary<CheckErrorInfo.ErrorCodeType, string> _errorCodeString;

        /// <summary>
        /// エラーカラム文字列配列
        /// </summary>
        private Dictionary<CheckErrorInfo.ErrorColumnType, string> _errorColumnString;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// When false, LoadSub disables the register button and every editable control, relabels
        /// cancel as close and detaches the closing confirmation. LoadSub reads it only after Load
        /// has finished, so it must be set before the dialog is shown.
        /// </summary>
        public bool Modifi { get; set; } = true;

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// Edgecrossの計測点変更
        /// </summary>
        /// <param name="lowSystemId">低級系統ID</param>
        /// <param name="editPointId">編集する計測点ID</param>
        public SettingEdgecrossPointDialogView(
            int lowSystemId,
            int editPointId)
        {
            _lowSystemId = lowSystemId;
            _editPointId = editPointId;

            // Must run before InitializeText, which writes to the controls created here.
            // _pointModel is assigned before InitializeText because setting typeCombo's value
            // there can reach typeCombo_SelectedIndexChanged, which reads the model.
            InitializeComponent();

            // Modelの生成と初期化
            _pointModel = SettingLowSystemPointModel.GetInstanceLoadedPointInfo(lowSystemId, editPointId);
            // Starts empty; LoadSub fills its unit table from the database before
            // AddPointTypeComboBoxDropDownList reads it.
            _unitModel = new SettingUnitModel();

            // 計測点の「表示に使用する文字列」を、呼び出し元の言語情報から初期化
            InitializeText();

            // 入力エラー発生時の文字列配列
            InitializeErrorCode();
            InitializeErrorColumn();
        }

        #endregion コンストラクタ

        #region エラーコードの生成

        /// <summary>
        /// 計測点入力エラー発生時の文字列の生成
        /// </summary>
        private void InitializeErrorCode()
        {
            // Each value is a format string, and UpdatePointData fills it with the matching column
            // name from _errorColumnString. NONE maps to null because UpdatePointData shows a
            // message only when the code is not NONE.
            _errorCodeString = new Dictionary<CheckErrorInfo.ErrorCodeType, string>()
            {
                { CheckErrorInfo.ErrorCodeType.NONE, null },
                { CheckErrorInfo.ErrorCodeType.NULL, Constant.SETTING_LOWSYSTEM_MSG_NULL },
                { CheckErrorInfo.ErrorCodeType.VALUE, Constant.SETTING_LOWSYSTEM_MSG_VALUE },
            };
        }

        /// <summary>
        /// 計測点入力エラー発生時のカラムの生成
        /// </summary>
        private void InitializeErrorColumn()
        {
            // Every column that CheckEdgecrossPointInfomation can report needs an entry here. A
            // missing key makes the dictionary lookup in UpdatePointData throw instead of showing
            // a message.
            _errorColumnString = new Dictionary<CheckErrorInfo.ErrorColumnType, string>()
            {
                { CheckErrorInfo.ErrorColumnType.NONE, null },
                { CheckErrorInfo.ErrorColumnType.POINT_ID, Constant.POINT_ID },
                { CheckErrorInfo.ErrorColumnType.NAME, Constant.POINT_NAME },
                { CheckErrorInfo.ErrorColumnType.TYPE, Constant.POINT_TYPE },
                { CheckErrorInfo.ErrorColumnType.UNIT, Constant.POINT_UNIT },
                { CheckErrorInfo.ErrorColumnType.DECIMAL, Constant.POINT_DECIMALPOINT },
                { CheckErrorInfo.ErrorColumnType.MULTIPLIER, Constant.POINT_MULTIPLIER },
                { CheckErrorInfo.ErrorColumnType.DATATYPE, Constant.POINT_DATA_TYPE },
                { CheckErrorInfo.ErrorColumnType.COLUMN, Constant.POINT_COLUMN_POSITION },
            };
        }

        #endregion エラーコードの生成

        #region GUIのデータセット

        /// <summary>
        /// GUIのデータセット
        /// </summary>
        private void SettingEdgecrossPointDialogView_Load(object sender, EventArgs e)
        {
            // 小数点以下の桁数の初期化
            AddDecimalPointComboBoxDropDownList();

            // 計測点名称の最大文字数を設定で指定
            nameText.Properties.MaxLength = 30;

            // 8 is the same number InitializeText puts into the unit hint, and 30 above matches
            // the name hint. Change the two places together.
            unitCombo.Properties.MaxLength = 8;

            // BeginInvoke queues LoadSub on the UI thread to run after this handler returns, so
            // the form and its controls are fully created before the database read and the control
            // updates.
            BeginInvoke(new MethodInvoker(LoadSub));
        }

        /// <summary>
        /// GUI生成のラグにより、コントロールがnullになることによる、処理の停止を防ぐ
        /// </summary>
        private async void LoadSub()
        {
            // The unit table must load before the point is shown, because
            // SetControlsValuePointInfomation builds the unit list from it.
            if (!await _unitModel.LoadDataTablePointUnitFromDB())
            {
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                // Abort makes SettingEdgecrossPointDialogView_FormClosing skip its confirmation,
                // so Close ends the dialog without asking the user.
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // 計測点データが取得できなかった場合
            if(_pointModel == null)
            {
                // _pointModel is null when the constructor's load found no data for the given ids.
                // The dialog closes the same way as on a unit table failure.
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_READ);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // 読み込んだ計測点情報をコントロールにセット
            this.SetControlsValuePointInfomation();

            // 計測点情報に即した乗率のヒントメッセージを設定
            this.SetTextMultiplierHintLabel();

            // 変更不可の場合
            if (!Modifi)
            {
                // The message comes before the controls are disabled, so the user sees the values
                // while being told they cannot be changed.
                AppUtils.ShowMessageOK(Constant.SETTING_MSG_ASERT_AUTO_COLLECTING_MODIFI);
                okButton.Enabled = false;
                cancelButton.Text = Constant.SETTING_CLOSE_BUTTON;
                nameText.Enabled = false;
                typeCombo.Enabled = false;
                unitCombo.Enabled = false;
                multiplierText.Enabled = false;
                decimalCombo.Enabled = false;
                // The closing confirmation is detached because nothing can be edited, so closing
                // never asks the user whether to discard changes.
                FormClosing -= SettingEdgecrossPointDialogView_FormClosing;
            }
        }

        /// <summary>
        /// 乗率のヒント文言の設定
        /// (読み込んだ計測点情報に倣ったヒントメッセージの設定)
        /// </summary>
        private void SetTextMultiplierHintLabel()
        {           
            // The limits come from the point's data type, not its measurement type. Any
            // MultiplierSetType not handled below leaves the label text unchanged.
            SettingLowSystemPointModel.MultiplierSetType switchMethod = SettingLowSystemPointModel.SwitchMultiplierSetType(_pointModel.DataType);

            switch (switchMethod)
            {
                case SettingLowSystemPointModel.MultiplierSetType.INT:
                    // MULTIPLIER_HINT_VALUE_FORMAT prints 1e-5 as "0.00001" and 99999 as "99999",
                    // so the label shows those two values as the range.
                    multiplierHintLabel.Text = string.Format(
                        Constant.SETTING_POINT_MULTIPLIER_HINT_LABEL,
                        string.Format(MULTIPLIER_HINT_VALUE_FORMAT, 1e-5),
                        string.Format(MULTIPLIER_HINT_VALUE_FORMAT, 99999));
                    break;

                case SettingLowSystemPointModel.MultiplierSetType.DINT:
                    // The upper limit for this data type is 1, so the range reads "0.00001" to
                    // "1".
                    multiplierHintLabel.Text = string.Format(
                        Constant.SETTING_POINT_MULTIPLIER_HINT_LABEL,
                        string.Format(MULTIPLIER_HINT_VALUE_FORMAT, 1e-5),
                        string.Format(MULTIPLIER_HINT_VALUE_FORMAT, 1));
                    break;

                case SettingLowSystemPointModel.MultiplierSetType.DISABLED:
                    // The label is blanked because the multiplier box is disabled for this data
                    // type.
                    multiplierHintLabel.Text = "";
                    break;
            }
        }

        /// <summary>
        /// 計測点設定のコントロールに、読み込んだ計測点情報を設定
        /// </summary>
        private void SetControlsValuePointInfomation()
        {
            // 計測点ID
            idText.Text = _pointModel.PointID.ToString();

            // 列位置
            columnPositionText.Text = _pointModel.ColumnPosition.ToString();

            // データ型
            ConstDBData.DataType dataType = _pointModel.DataType.Value;
            // The decimal count goes into the display text only for the REAL and LREAL types; see
            // ConvertDBDataTypeToDataTypeStr.
            dataTypeCombo.Text = ConvertDBDataTypeToDataTypeStr(dataType, _pointModel.DecimalPoint);

            // 計測名称
            nameText.Text = _pointModel.PointName;

            // 計測単位
            unitCombo.Text = _pointModel.PointUnit;

            // 計測種別
            switch (_pointModel.PointType)
            {
                case ConstDBData.PointType.PULSE:
                    // Setting SelectedIndex raises typeCombo_SelectedIndexChanged when the index
                    // changes. That handler writes the type back to the model and rebuilds the
                    // unit list. Indices 0 to 3 follow the item order added in InitializeText.
                    typeCombo.SelectedIndex = 0;
                    break;

                case ConstDBData.PointType.ANALOG:
                    typeCombo.SelectedIndex = 1;
                    break;

                case ConstDBData.PointType.POWER:
                    typeCombo.SelectedIndex = 2;
                    break;

                // A point type outside these four cases leaves the selection as it was, which is
                // normally the PULSE value set in InitializeText.
                case ConstDBData.PointType.CONTACT:
                    typeCombo.SelectedIndex = 3;
                    break;
            }

            // 乗率
            multiplierText.Text = string.Format(MULTIPLIER_HINT_VALUE_FORMAT, _pointModel.Multiplier);

            // 小数点以下桁数
            decimalCombo.Text = _pointModel.DecimalPoint.ToString();

            //　乗率の有効化設定
            multiplierText.Enabled = _pointModel.CheckValidityMultiplier();

            // 計測単位を設定
            AddPointTypeComboBoxDropDownList(ConvertToPointTypeSelectedIndex());
        }

        /// <summary>
        /// 小数点桁数の要素生成
        /// </summary>
        private void AddDecimalPointComboBoxDropDownList()
        {
            // Adds 17 integer items, 0 through 16, matching the 16 shown in the decimal hint.
            // decimalCombo disallows typing, so the text can only be one of these or empty.
            for (int iDecimalPoint = 0; iDecimalPoint <= 16; ++iDecimalPoint)
            {
                decimalCombo.Properties.Items.Add(iDecimalPoint);
            }
        }

        /// <summary>
        /// 「表示に使用する文字列」の初期化
        /// </summary>
        private void InitializeText()
        {
            // Replaces the designer's placeholder texts. The three hint numbers (30, 8, 16) must
            // stay in step with the name and unit MaxLength values set in Load and with the
            // decimal item range.
            this.Text = Constant.SETTING_EDGECROSS_TITLE_CHANGE;
            okButton.Text = Constant.SETTING_OK_BUTTON_CHANGE;
            cancelButton.Text = Constant.SETTING_CANCEL_BUTTON;

            idLabel.Text = Constant.SETTING_POINT_POINTID_LABEL;
            columnPositionLabel.Text = Constant.SETTING_POINT_COLUMNPOSITION_LABEL;
            dataTypeLabel.Text = Constant.SETTING_POINT_DATATYPE_LABEL;
            nameLabel.Text = Constant.SETTING_POINT_POINTNAME_LABEL;
            nameHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTNAME_HINT_LABEL, 30);
            typeLabel.Text = Constant.SETTING_POINT_POINTTYPE_LABEL;
            // Sets the default before the items exist. The items are added in the order PULSE,
            // ANALOG, POWER, CONTACT, which must match index 0 to 3 in
            // ConvertToPointTypeSelectedIndex and in SetControlsValuePointInfomation.
            typeCombo.EditValue = Constant.POINT_TYPE_PULSE;
            typeCombo.Properties.Items.AddRange(new object[]
            {
                Constant.POINT_TYPE_PULSE,
                Constant.POINT_TYPE_ANALOG,
                Constant.POINT_TYPE_POWER,
                Constant.POINT_TYPE_CONTACT
            });
            unitLabel.Text = Constant.SETTING_POINT_POINTUNIT_LABEL;
            unitHintLabel.Text = string.Format(Constant.SETTING_POINT_POINTUNIT_HINT_LABEL, 8);
            multiplierLabel.Text = Constant.SETTING_POINT_MULTIPLIER_LABEL;
            decimalLabel.Text = Constant.SETTING_POINT_DECIMALPOINT_LABEL;
            decimalHintLabel.Text = string.Format(
                Constant.SETTING_POINT_DECIMAL_HINT_LABEL, 16);
        }

        #endregion GUIのデータセット

        #region 編集決定処理

        #region キャンセルボタンが押下されたときの処理 (cancelButton_Click)

        /// <summary>
        /// キャンセルボタンが押下されたときの処理
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel is neither OK nor Abort, so SettingEdgecrossPointDialogView_FormClosing still
            // asks for confirmation, with No as the default. Answering No keeps the dialog open.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion キャンセルボタンが押下されたときの処理 (cancelButton_Click)

        #region 登録ボタンが押下されたときの処理 (okButton_Click)

        /// <summary>
        /// 登録ボタンが押下されたときの処理
        /// </summary>
        private async void okButton_Click(object sender, EventArgs e)
        {
            // 入力値をモデルに反映（妥当性はデータベース更新前にチェック）
            _pointModel.PointName = nameText.Text;
            // These three values are written before the multiplier checks below. If a check
            // rejects the input, they stay written to the model even though nothing is saved.
            _pointModel.PointType = ConvertToPointTypeSelectedIndex();
            _pointModel.PointUnit = unitCombo.Text;

            // 乗率の有効状態
            if (_pointModel.CheckValidityMultiplier())
            {
                // 乗率の値がnullとゼロ文字列の場合、乗率をnullで処理
                if (string.IsNullOrEmpty(multiplierText.Text))
                {
                    // An empty box stores null rather than zero. Whether null is accepted is
                    // decided later by CheckEdgecrossPointInfomation.
                    _pointModel.Multiplier = null;
                }
                else
                {
                    // 表示されている文字列をdoubleに変換
                    double Multiplier;
                    // Parsing fails for text the mask still allows, for example a lone "-". The
                    // dialog stays open so the user can correct it.
                    if (!double.TryParse(multiplierText.Text, out Multiplier))
                    {
                        // コンバート非対応の文字列が入力されていた場合
                        AppUtils.ShowMessageOK(Constant.SETTING_POINT_MSG_WARNING_MULTIPLIER_FAILD);
                        return;
                    }

                    // 乗率の小数点以下の最大桁数
                    int maxFlexibleLength = 5;

                    // 小数点以下の桁数が最大桁数を越えているかの確認
                    if (maxFlexibleLength < GetPrecision(multiplierText.Text))
                    {
                        // 最大桁数を越えている場合
                        AppUtils.ShowMessageOK(
                            string.Format(Constant.SETTING_POINT_MSG_WARNING_MULTIPLIER_MAX_PRECISIOIN, maxFlexibleLength));
                        // Example: "0.000001" has 6 decimals, which is more than 5, so it is
                        // rejected. "2.500000" trims to "2.5" (1 decimal) and is accepted.
                        return;
                    }

                    _pointModel.Multiplier = Multiplier;
                }
            }
            else
            {
                // When the multiplier does not apply to the current type, any value left in the
                // disabled box is discarded.
                _pointModel.Multiplier = null;
            }

            int decimalPoint;
            // An empty combo text fails to parse and stores null, which matches the "null or 0-5"
            // range shown by the designer's hint.
            _pointModel.DecimalPoint = int.TryParse(decimalCombo.Text, out decimalPoint) ? decimalPoint : (int?)null;

            // フォームを無効にし、待機パネルを表示
            Enabled = false;
            // The form is disabled while the wait panel shows, so the button cannot start a second
            // update while the first is awaited.
            AppUtils.ShowWaitPanel(this);

            // データベースの更新
            await UpdatePointData();

            // 待機パネルを閉じ、フォームを有効に
            AppUtils.HideWaitPanel(this);
            // On success UpdatePointData has already closed the form. These two lines then run
            // against the closed form.
            Enabled = true;
        }

        #endregion 登録ボタンが押下されたときの処理 (okButton_Click)

        #region 計測種別変更時の処理 (typeCombo_SelectedIndexChanged)

        /// <summary>
        ///計測種別変更時の処理
        /// </summary>
        private void typeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The model is updated at once, so CheckValidityMultiplier below is judged against the
            // newly chosen type.
            _pointModel.PointType = ConvertToPointTypeSelectedIndex();

            //　乗率の有効化設定
            multiplierText.Enabled = _pointModel.CheckValidityMultiplier();

            // Rebuilding the list changes only the suggestions. Any unit text already typed stays
            // until the user changes it.
            AddPointTypeComboBoxDropDownList(_pointModel.PointType);
        }

        #endregion 計測種別変更時の処理 (typeCombo_SelectedIndexChanged)

        /// <summary>
        /// 入力された計測点情報をチェックし、確認後にデータベースを更新
        /// </summary>
        private async Task UpdatePointData()
        {
            // 入力された計測点のデータのチェック
            CheckErrorInfo errorInfo = _pointModel.CheckEdgecrossPointInfomation();

            // エラーが発生した場合
            if (errorInfo.ErrorCode != CheckErrorInfo.ErrorCodeType.NONE)
            {
                // The code's message is the format string and the column name fills it. For
                // example, a NULL error on NAME shows the empty-value message with the point name
                // column inserted.
                AppUtils.ShowMessageOK(
                    string.Format(_errorCodeString[errorInfo.ErrorCode],
                    _errorColumnString[errorInfo.ErrorColumn]));
                return;
            }

            // 変更を反映する場合
            if (AppUtils.ShowMessageYesNo(Constant.SETTING_MSG_RECORD, MessageBoxDefaultButton.Button1)
                != DialogResult.Yes)
            {
                // Declining keeps the dialog open with the edits intact, and nothing is written.
                return;
            }

            // データベースを更新
            if (!await _pointModel.UpdateDBPointInfomation())
            {
                // The form stays open so the user can try again or cancel.
                AppUtils.ShowErrorMessage(Constant.SETTING_MSG_ERROR_DB_WRITE);
                return;
            }

            // フォームを閉じる
            DialogResult = DialogResult.OK;
            // OK makes SettingEdgecrossPointDialogView_FormClosing skip its confirmation.
            Close();
        }

        #endregion 編集決定処理

        #region function

        /// <summary>
        /// 計測種別ごとの計測単位の示す計測単位リストの生成
        /// </summary>
        private void AddPointTypeComboBoxDropDownList(ConstDBData.PointType selectedType)
        {
            // 1回目の読込以外で、明示的にクリアしないとリストが増えていくためClear
            unitCombo.Properties.Items.Clear();

            // Returns only the rows for the chosen type. Each row's "point_unit" value becomes one
            // suggestion, and a database null comes through as a null item.
            DataRow[] rows = _unitModel.FillLanguageAndPointType(selectedType);
            
            foreach (DataRow row in rows)
            {
                unitCombo.Properties.Items.Add(row.Field<string>("point_unit"));
            }
        }

        /// <summary>
        /// typeComboBoxの選択内容を、PointTypeの配列番号に変換する
        /// </summary>
        /// <returns>計測種別</returns>
        private ConstDBData.PointType ConvertToPointTypeSelectedIndex()
        {
            // SelectedIndex is -1 when nothing is selected. That case, and any index past 3, falls
            // to the default and is treated as PULSE.
            switch (typeCombo.SelectedIndex)
            {
                case 0:
                    return ConstDBData.PointType.PULSE;

                case 1:
                    return ConstDBData.PointType.ANALOG;

                case 2:
                    return ConstDBData.PointType.POWER;

                case 3:
                    return ConstDBData.PointType.CONTACT;

                default:
                    return ConstDBData.PointType.PULSE;
            }
        }

        /// <summary>
        /// データの小数点以下の桁数を求める (.を除く)
        /// </summary>
        /// <param name="inputValue">乗率</param>
        /// <returns>乗率の小数点以下の桁数</returns>
        private int GetPrecision(string inputValue)
        {
            // inputValueは文字なので0は切り捨て
            var _inputValue = inputValue.TrimEnd('0');
            
            // 上記処理後の文字列から.の桁数位置を求める
            var index = _inputValue.IndexOf('.');

            // Trailing zeros are trimmed first, so "100" becomes "1". With no dot it returns 0,
            // because zeros in the integer part never count as decimals. "10.0" becomes "10.",
            // where the substring after the dot is empty, which also gives 0.
            if (index == -1)
            {
                // index番目が存在しない場合の桁数をゼロで返す
                return 0;
            }
            else
            {
                // 存在している場合の桁数はindex + 1から末尾までの文字数
                return _inputValue.Substring(index + 1).Length;
            }
        }

        /// <summary>
        /// データベースのデータ型から画面上のデータ型指定文字列に変換
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <param name="decimalPoint">小数点以下桁数</param>
        /// <returns>データ型(画面表示用)</returns>
        public static string ConvertDBDataTypeToDataTypeStr(ConstDBData.DataType dataType, int? decimalPoint)
        {
            // Public and static, so other views can build the same label without an instance of
            // this dialog.
            string dataTypeStr = "";
            switch (dataType)
            {
                case ConstDBData.DataType.INDEX:
                    dataTypeStr = "INDEX";
                    break;

                case ConstDBData.DataType.BOOL:
                    dataTypeStr = "BOOL[1;0]";
                    break;

                case ConstDBData.DataType.INT_DEC:
                    dataTypeStr = "INT[DEC.0]";
                    break;

                case ConstDBData.DataType.UINT_DEC:
                    dataTypeStr = "UINT[DEC.0]";
                    break;

                case ConstDBData.DataType.DINT_DEC:
                    dataTypeStr = "DINT[DEC.0]";
                    break;

                case ConstDBData.DataType.UDINT_DEC:
                    dataTypeStr = "UDINT[DEC.0]";
                    break;

                case ConstDBData.DataType.LINT_DEC:
                    dataTypeStr = "LINT[DEC.0]";
                    break;

                case ConstDBData.DataType.ULINT_DEC:
                    dataTypeStr = "ULINT[DEC.0]";
                    break;

                case ConstDBData.DataType.UINT_HEX:
                    dataTypeStr = "UINT[HEX]";
                    break;

                case ConstDBData.DataType.UDINT_HEX:
                    dataTypeStr = "UDINT[HEX]";
                    break;

                case ConstDBData.DataType.ULINT_HEX:
                    dataTypeStr = "ULINT[HEX]";
                    break;

                case ConstDBData.DataType.REAL_DEC:
                    // decimalPoint is inserted as is: 3 gives "REAL[DEC.3]", and null gives
                    // "REAL[DEC.]" because string.Format writes null as an empty string.
                    dataTypeStr = string.Format("REAL[DEC.{0}]", decimalPoint);
                    break;

                case ConstDBData.DataType.REAL_EXP:
                    dataTypeStr = string.Format("REAL[EXP.{0}]", decimalPoint);
                    break;

                case ConstDBData.DataType.LREAL_DEC:
                    dataTypeStr = string.Format("LREAL[DEC.{0}]", decimalPoint);
                    break;

                case ConstDBData.DataType.LREAL_EXP:
                    dataTypeStr = string.Format("LREAL[EXP.{0}]", decimalPoint);
                    break;

                case ConstDBData.DataType.STRING:
                    dataTypeStr = "STRING";
                    break;

                case ConstDBData.DataType.WSTRING:
                    dataTypeStr = "WSTRING";
                    break;

                case ConstDBData.DataType.DATETIME:
                    dataTypeStr = "DATETIME";
                    break;

                case ConstDBData.DataType.INVALIDTYPE:
                default:
                    // INVALIDTYPE and any unlisted type show an empty data type box.
                    dataTypeStr = "";
                    break;
            } // switch

            return dataTypeStr;
        } // ConvertDBDataTypeToDataTypeStr()

        #endregion function

        /// <summary>
        /// フォームが閉じられる前の処理
        /// </summary>
        private void SettingEdgecrossPointDialogView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The same confirmation also runs when the user closes the window from the title bar,
            // because DialogResult is then None.
            if(DialogResult == DialogResult.OK || DialogResult == DialogResult.Abort)
            {
                // 登録完了または中断の場合は確認しない
                return;
            }

            // 閉じる確認メッセージ
            if (AppUtils.ShowAlertMessageYesNo(Constant.SETTING_MSG_CANCEL,
                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                // Setting Cancel keeps the form open. Anything other than Yes counts as No, and No
                // is the default button.
                e.Cancel = true;
            }
        }
    }
}
