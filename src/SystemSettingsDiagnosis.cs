/*
 * Holds the diagnosis settings in one shared object and reads and writes them as an XML file whose
 * root element is SystemInfoDiagnosis. Every setting has a default set by ResetData and a save
 * flag in _isSaveTarget. Load marks each element it finds as flagged and parses its text, then
 * CheckLoadData enforces the allowed ranges. Any exception or failed range check restores all
 * defaults and flags. Save writes only the flagged settings, so elements present in a loaded file
 * survive a round trip while other settings stay out of the file. The path remembered by Load or
 * WriteInitiaFile is reused by Save, LoadWithChargeFile and SaveAutoRunSettingDiagnosis.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace EdgeApp
{
    /// <summary>
    /// Instance returns one shared object. The public constructor makes a separate object with its
    /// own values, flags and path, which the shared one never sees.
    /// </summary>
    public class SystemSettingsDiagnosis
    {
        #region 定数定義

        /// <summary>
        /// Used both as the root element Save writes and as the name Load selects. If a file's root
        /// has another name, nothing is selected or parsed, and only the range check runs on the
        /// current values.
        /// </summary>
        private const string XML_ROOT_NODE = "SystemInfoDiagnosis";

        #endregion

        #region メンバ変数

        /// <summary>
        /// Set by Load, even when that load later fails, and by WriteInitiaFile. While it is still
        /// null, LoadWithChargeFile returns -1 and Save fails.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Filled in lazily by the Instance getter on first access, not when the type loads.
        /// </summary>
        static SystemSettingsDiagnosis _instance;

        #endregion

        #region プロパティ

        /// <summary>
        /// 1分詳細データ保存日数
        /// </summary>
        public int SavePeriod1MDetailedData { get; set; }

        /// <summary>
        /// 日別詳細データ保存日数
        /// </summary>
        public int SavePeriodDayDetailedData { get; set; }

        /// <summary>
        /// 日別損失保存日数
        /// </summary>
        public int MaxDayDiagnosis { get; set; }

        /// <summary>
        /// 系統数
        /// </summary>
        public int MaxLineDiagnosis { get; set; }

        /// <summary>
        /// 接続箱あたりのポイント数
        /// </summary>
        public int MaxPointDiagnosis { get; set; }

        /// <summary>
        /// 損失データ保存日数
        /// </summary>
        public int SavePeriodEnergyLoss { get; set; }

        /// <summary>
        /// 損失データ保持最大日数
        /// </summary>
        public int MaxDataEnergyLoss { get; set; }

        /// <summary>
        /// 上限ポイント数
        /// </summary>
        public int CalcPointLimitDiagnosis { get; set; }

        /// <summary>
        /// 接続箱あたりの上限ポイント数
        /// </summary>
        public int MaxLopPointDiagnosis { get; set; }

        /// <summary>
        /// 上限ストリング数
        /// </summary>
        public int CalcStringLimitDiagnosis { get; set; }
        
        /// <summary>
        /// 早期点検日数
        /// </summary>
        public int DayDiagnosis { get; set; }

        /// <summary>
        /// 電力量単価
        /// </summary>
        public decimal ElectricityUnitPrice { get; set; }
               
        /// <summary>
        /// 通貨単位
        /// </summary>
        public string UnitMoney { get; set; }

        /// <summary>
        /// 最大休止日数
        /// </summary>
        public int MaxBreakTime { get; set; }

        /// <summary>
        /// 表示設定項目（起動）
        /// </summary>
        public bool ViewSettingStartUp { get; set; }


        /// <summary>
        /// 表示設定項目（停止）
        /// </summary>
        public bool ViewSettingShutDown { get; set; }

        /// <summary>
        /// 表示設定項目（起動ユーティリティ）
        /// </summary>
        public bool ViewSettingUtilStartUp { get; set; }

        /// <summary>
        /// 表示設定項目（実行中ユーティリティ）
        /// </summary>
        public bool ViewSettingUtilShutDown { get; set; }

        /// <summary>
        /// 表示設定項目（定格MPPT電圧）
        /// </summary>
        public bool ViewSettingOnRate { get; set; }

        /// <summary>
        /// 表示設定項目（パネル特性）
        /// </summary>
        public bool ViewSettingSpCon { get; set; }

        /// <summary>
        /// 表示設定項目（電源遮断）
        /// </summary>
        public bool ViewSettingStopPower { get; set; }

        /// <summary>
        /// 表示設定項目（停止中ユーティリティ）
        /// </summary>
        public bool ViewSettingUtillOffPower { get; set; }

        /// <summary>
        /// 表示設定項目（休止設置による電源遮断）
        /// </summary>
        public bool ViewBreakTimePower { get; set; }

        /// <summary>
        /// 表示設定項目（休止設置による電源遮断）ユーティリティ画面用
        /// </summary>
        public bool ViewSettingUtillBreakTimePower { get; set; }

        /// <summary>
        /// 点検対象
        /// </summary>
        public bool AutoRunSettingAutoDiagnosis { get; set; }

        /// <summary>
        /// システム診断設定（シングルトン）
        /// </summary>
        public static SystemSettingsDiagnosis Instance
        {
            get
            {
                // Creates the object on the first call only; later calls return the same reference
                // along with whatever Load has put into it.
                _instance = _instance ?? new SystemSettingsDiagnosis();
                return _instance;
            }
        }
      

        /// <summary>
        /// 書込み対象
        /// </summary>
        private Dictionary<string, bool> _isSaveTarget = new Dictionary<string, bool>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemSettingsDiagnosis()
        {
            // Fills the defaults and all save-flag keys. SerializeSystemInfoDiagnosis reads every
            // key with the dictionary indexer, which throws KeyNotFoundException for a key that
            // was never added.
            RevertToInternalInitialValue();
        }

        #endregion

        #region メンバ関数

        /// <summary>
        /// 料金設定の保存後に、診断設定ファイルを読み込み直す。
        /// </summary>
        /// <returns>-1：失敗　/ 0：成功</returns>
        public virtual int LoadWithChargeFile()
        {
            // Rereads the file last given to Load or WriteInitiaFile. With no remembered path it
            // returns -1 and leaves the current values unchanged.
            return _filePath == null ? -1 : Load(_filePath);
        }

        /// <summary>
        /// 診断設定ファイルを読み込む。
        /// </summary>
        /// <param name="filePath">読込先ファイルパス</param>
        /// <returns>-1：失敗　/ 0：成功</returns>
        public virtual int Load(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException();
            }

            // Remembered before parsing, so a failed load still sends later saves and reloads to
            // this path.
            _filePath = filePath;

            XmlDocument docXml = new XmlDocument();
            docXml.PreserveWhitespace = true;

            // A missing file, malformed XML, or an int, decimal or bool that fails to parse all
            // throw here and end in the catch below.
            try
            {
                // XML読込
                docXml.Load(filePath);

                // noteにXML情報を格納
                foreach (XmlNode node in docXml.SelectNodes(XML_ROOT_NODE))
                {
                    // Nothing is reset before this runs. Settings and flags from an earlier load
                    // that this file does not mention keep their current values.
                    DeserializeSystemInfoDiagnosis(node);
                }

            }
            catch
            {
                // Resets both the values and the save flags. The object is left in its default
                // state, not the state it had before this load.
                RevertToInternalInitialValue();

                return -1;
            }

            // 取得した実績保存日数のチェックを行う
            if (CheckLoadData() == -1)
            {
                // For example, a file with MaxBreakTime 5 parses cleanly but fails the range
                // check. Then every setting, including the valid ones just read, reverts to its
                // default.
                RevertToInternalInitialValue();

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 診断設定ファイルを書き込む。
        /// </summary>
        /// <returns>-1：失敗　/ 0：成功</returns>

        public virtual int Save()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "  ";
            // UTF8Encoding(false) writes no byte order mark. The output has two-space indents, and
            // the temp-file writer uses the same settings.
            settings.Encoding = new UTF8Encoding(false);

            try
            {
                // Replaces the whole file at _filePath. A null path makes Create throw, and the
                // catch turns that into -1.
                using (XmlWriter writer = XmlWriter.Create(_filePath, settings))
                {
                    // WriteStartDocument emits the XML declaration before the root element that
                    // Load later selects by name.
                    writer.WriteStartDocument();
                    writer.WriteStartElement(XML_ROOT_NODE);

                    // 診断設定用XMLファイルに出力する情報を追加
                    SerializeSystemInfoDiagnosis(writer);

                    writer.WriteEndElement();
                }
            }
            catch
            {
                // Any exception from creating or writing the file is reported only as -1.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 自動実行設定を診断設定用XMLファイルに保存する。
        /// </summary>
        /// <param name="paraList">設定の一括保存時に使用する情報がセットされたハッシュテーブル</param>
        /// <returns>-1：失敗　/ 0：成功</returns>
        public virtual int SaveAutoRunSettingDiagnosis(Hashtable paraList)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "  ";
            settings.Encoding = new UTF8Encoding(false);

            // Must only be called after Load or WriteInitiaFile has set _filePath. This line runs
            // before the try, so its exceptions reach the caller instead of becoming -1. The temp
            // path is _filePath with the settings file name swapped for the temp file name, both
            // taken from Program.
            String strAutoRunPath = _filePath.Replace(Program.GetSystemDiagnosisFileName(), Program.GetSystemDiagnosisTempFileName());
            try
            {
                // tempファイルを作成
                File.Copy(_filePath, strAutoRunPath, true);
               

                // Writes the flagged settings plus the auto-run element into the temp path,
                // replacing the copied content. The settings file at _filePath is only read by the
                // copy, not changed.
                using (XmlWriter writer = XmlWriter.Create(strAutoRunPath, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement(XML_ROOT_NODE);

                    // 自動実行設定用XMLファイルに出力する情報を追加
                    AutoRunSerializeSystemInfoDiagnosis(writer, paraList);

                    writer.WriteEndElement();
                }
            }
            catch
            {
                // Also covers a failed File.Copy, for example a missing source file, and a
                // paraList with no AutoDiagnosis entry.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 内部の値を初期値に戻す。
        /// </summary>
        public virtual void RevertToInternalInitialValue()
        {
            // 初期値の読み込み
            ResetData();

            // 診断保存対象の初期化
            ResetSaveTarget();
        }

        /// <summary>
        /// 診断設定ファイルを書き込む。
        /// </summary>
        /// <param name="filePath">書込み先ファイルパス</param>
        /// <returns>-1：失敗　/ 0：成功</returns>
        public virtual int WriteInitiaFile(string filePath)
        {
            if (filePath == null)
            {
                // Rejects a null path before anything is reset.
                throw new ArgumentNullException();
            }

            // 内部の値を初期値に戻す。
            RevertToInternalInitialValue();

            // Set after the reset. Save then writes the defaults of only the 15 settings whose
            // flag starts true, and later saves also go to this path.
            _filePath = filePath;

            // 保存
            return Save();
        }

        /// <summary>
        /// 設定を初期化する
        /// </summary>
        private void ResetData()
        {
            // 1分詳細データ保存日数
            SavePeriod1MDetailedData = 62;

            // 日別詳細データ保存日数
            SavePeriodDayDetailedData = 366;

            // 日別損失保存日数
            MaxDayDiagnosis = 366;

            // 系統数
            MaxLineDiagnosis = 50;

            // 接続箱あたりのポイント数
            MaxPointDiagnosis = 20;

            // 損失データ保存日数
            SavePeriodEnergyLoss = 10;

            // 損失データ保持最大日数
            MaxDataEnergyLoss = 7306;

            // 上限ポイント数
            CalcPointLimitDiagnosis = 150;

            // 接続箱あたりの上限ポイント数
            MaxLopPointDiagnosis = 30;

            // 上限ストリング数
            CalcStringLimitDiagnosis = 4000;
         
            // 早期点検日、時刻
            DayDiagnosis = 30;

            // 電力量単価
            ElectricityUnitPrice = 0;
          
            // 通貨単位
            UnitMoney = "";

            // 最大休止日数
            MaxBreakTime = 3;

            // 表示設定項目（起動）
            ViewSettingStartUp = true;

            // 表示設定項目（停止）
            ViewSettingShutDown = true;

            // 表示設定項目（起動ユーティリティ）
            ViewSettingUtilStartUp = true;

            // 表示設定項目（実行中ユーティリティ）
            ViewSettingUtilShutDown = true;

            // 表示設定項目（定格MPPT電圧）
            ViewSettingOnRate = true;

            // 表示設定項目（パネル特性）
            ViewSettingSpCon = true;

            // 表示設定項目（電源遮断）
            ViewSettingStopPower = true;

            // 表示設定項目（停止中ユーティリティ）
            ViewSettingUtillOffPower = true;

            // 表示設定項目（休止時間による電源停止）
            ViewBreakTimePower = true;

            // 表示設定項目（休止時間による電源停止）ユーティリティ画面用
            ViewSettingUtillBreakTimePower = true;

            // 点検対象
            AutoRunSettingAutoDiagnosis = false;
        }

        /// <summary>
        /// 診断設定ファイルへの書き込み可否フラグを初期化する。
        /// </summary>
        private void ResetSaveTarget()
        {
            // Clear comes first because Add throws on a duplicate key when this runs again. Each
            // of the 25 key strings must match the element names used by
            // SerializeSystemInfoDiagnosis and DeserializeSystemInfoDiagnosis. Fifteen start true:
            // the two energy-loss periods, DayDiagnosis, price, currency and the ten view flags.
            // The other ten start false and are written only after a loaded file contained them.
            _isSaveTarget.Clear();

            // 1分詳細データ保存日数
            _isSaveTarget.Add("SavePeriod1MDetailedData", false);

            // 日別詳細データ保存日数
            _isSaveTarget.Add("SavePeriodDayDetailedData", false);

            // 日別損失保存日数
            _isSaveTarget.Add("MaxDayDiagnosis", false);

            // 系統数
            _isSaveTarget.Add("MaxLineDiagnosis", false);

            // 接続箱あたりのポイント数
            _isSaveTarget.Add("MaxPointDiagnosis", false);

            // 損失データ保存日数
            _isSaveTarget.Add("SavePeriodEnergyLoss", true);

            // 損失データ保持最大日数
            _isSaveTarget.Add("MaxDataEnergyLoss", true);

            // 上限ポイント数
            _isSaveTarget.Add("CalcPointLimitDiagnosis", false);

            // 接続箱あたりの上限ポイント数
            _isSaveTarget.Add("MaxLopPointDiagnosis", false);

            // 上限ストリング数
            _isSaveTarget.Add("CalcStringLimitDiagnosis", false);
          
            // 早期点検日、時刻
            _isSaveTarget.Add("DayDiagnosis", true);

            // 電力量単価
            _isSaveTarget.Add("ElectricityUnitPrice", true);

            // 通貨単位
            _isSaveTarget.Add("UnitMoney", true);

            // 最大休止日数
            _isSaveTarget.Add("MaxBreakTime", false);

            // 表示設定項目（起動）
            _isSaveTarget.Add("ViewSettingStartUp", true);

            // 表示設定項目（停止）
            _isSaveTarget.Add("ViewSettingShutDown", true);

            // 表示設定項目（起動ユーティリティ）
            _isSaveTarget.Add("ViewSettingUtilStartUp", true);

            // 表示設定項目（実行中ユーティリティ）
            _isSaveTarget.Add("ViewSettingUtilShutDown", true);

            // 表示設定項目（定格MPPT電圧）
            _isSaveTarget.Add("ViewSettingOnRate", true);

            // 表示設定項目（パネル特性）
            _isSaveTarget.Add("ViewSettingSpCon", true);

            // 表示設定項目（電源遮断）
            _isSaveTarget.Add("ViewSettingStopPower", true);

            // 表示設定項目（停止中ユーティリティ）
            _isSaveTarget.Add("ViewSettingUtillOffPower", true);

            // 表示設定項目（休止時間による電源停止）
            _isSaveTarget.Add("ViewBreakTimePower", true);

            // 表示設定項目（休止時間による電源停止）ユーティリティ画面用
            _isSaveTarget.Add("ViewSettingUtillBreakTimePower", true);

            // 点検対象
            _isSaveTarget.Add("AutoRunSettingAutoDiagnosis", false);
        }
        #endregion

        #region プライベート関数

        /// <summary>
        /// 書込み対象情報リストをもとに、XMLタグで囲んだ値をテキストに出力する。
        /// </summary>
        /// <param name="textWriter">ライター</param>
        private void SerializeSystemInfoDiagnosis(XmlWriter textWriter)
        {
            // Each block emits one element, in a fixed order, when its flag is true. The element
            // holds the property's ToString text, which the matching Parse call in
            // DeserializeSystemInfoDiagnosis reads back.
            if (_isSaveTarget["SavePeriod1MDetailedData"])
            {
                // 1分詳細データ保存日数
                textWriter.WriteStartElement("SavePeriod1MDetailedData");
                textWriter.WriteString(this.SavePeriod1MDetailedData.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["SavePeriodDayDetailedData"])
            {
                // 日別詳細データ保存日数
                textWriter.WriteStartElement("SavePeriodDayDetailedData");
                textWriter.WriteString(this.SavePeriodDayDetailedData.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["MaxDayDiagnosis"])
            {
                // 日別損失保存日数
                textWriter.WriteStartElement("MaxDayDiagnosis");
                textWriter.WriteString(this.MaxDayDiagnosis.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["MaxLineDiagnosis"])
            {
                // 系統数
                textWriter.WriteStartElement("MaxLineDiagnosis");
                textWriter.WriteString(this.MaxLineDiagnosis.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["MaxPointDiagnosis"])
            {
                // 接続箱あたりのポイント数
                textWriter.WriteStartElement("MaxPointDiagnosis");
                textWriter.WriteString(this.MaxPointDiagnosis.ToString());
                textWriter.WriteEndElement();
            }

            // One of the blocks whose flag defaults to true, so this element is present even in a
            // file made by WriteInitiaFile.
            if (_isSaveTarget["SavePeriodEnergyLoss"])
            {
                // 損失データ保存日数
                textWriter.WriteStartElement("SavePeriodEnergyLoss");
                textWriter.WriteString(this.SavePeriodEnergyLoss.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["MaxDataEnergyLoss"])
            {
                // 損失データ保持最大日数
                textWriter.WriteStartElement("MaxDataEnergyLoss");
                textWriter.WriteString(this.MaxDataEnergyLoss.ToString());
                textWriter.WriteEndElement();
            }

            // Default-false flag: this element appears only if the last loaded file contained it.
            if (_isSaveTarget["CalcPointLimitDiagnosis"])
            {
                // 上限ポイント数
                textWriter.WriteStartElement("CalcPointLimitDiagnosis");
                textWriter.WriteString(this.CalcPointLimitDiagnosis.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["MaxLopPointDiagnosis"])
            {
                // 接続箱あたりの上限ポイント数
                textWriter.WriteStartElement("MaxLopPointDiagnosis");
                textWriter.WriteString(this.MaxLopPointDiagnosis.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["CalcStringLimitDiagnosis"])
            {
                // 上限ストリング数
                textWriter.WriteStartElement("CalcStringLimitDiagnosis");
                textWriter.WriteString(this.CalcStringLimitDiagnosis.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["DayDiagnosis"])
            {
                // 早期点検日、時刻
                textWriter.WriteStartElement("DayDiagnosis");
                textWriter.WriteString(this.DayDiagnosis.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ElectricityUnitPrice"])
            {
                // 電力量単価
                textWriter.WriteStartElement("ElectricityUnitPrice");
                // decimal.ToString here and decimal.Parse on load both use the current culture, so
                // this value round-trips only under the same culture's decimal separator.
                textWriter.WriteString(this.ElectricityUnitPrice.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["UnitMoney"])
            {
                // 通貨単位
                textWriter.WriteStartElement("UnitMoney");
                // Written as is. CheckLoadData later rejects text longer than eight characters
                // when it is read back.
                textWriter.WriteString(this.UnitMoney.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["MaxBreakTime"])
            {
                // 最大休止日数
                textWriter.WriteStartElement("MaxBreakTime");
                textWriter.WriteString(this.MaxBreakTime.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ViewSettingStartUp"])
            {
                // 表示設定項目（起動）
                textWriter.WriteStartElement("ViewSettingStartUp");
                // bool.ToString writes True or False, which bool.Parse accepts on the next load.
                textWriter.WriteString(this.ViewSettingStartUp.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ViewSettingShutDown"])
            {
                // 表示設定項目（停止）
                textWriter.WriteStartElement("ViewSettingShutDown");
                textWriter.WriteString(this.ViewSettingShutDown.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ViewSettingUtilStartUp"])
            {
                // 表示設定項目（起動ユーティリティ）
                textWriter.WriteStartElement("ViewSettingUtilStartUp");
                textWriter.WriteString(this.ViewSettingUtilStartUp.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ViewSettingUtilShutDown"])
            {
                // 表示設定項目（実行中ユーティリティ）
                textWriter.WriteStartElement("ViewSettingUtilShutDown");
                textWriter.WriteString(this.ViewSettingUtilShutDown.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ViewSettingOnRate"])
            {
                // 表示設定項目（定格MPPT電圧）
                textWriter.WriteStartElement("ViewSettingOnRate");
                textWriter.WriteString(this.ViewSettingOnRate.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ViewSettingSpCon"])
            {
                // 表示設定項目（パネル特性）
                textWriter.WriteStartElement("ViewSettingSpCon");
                textWriter.WriteString(this.ViewSettingSpCon.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ViewSettingStopPower"])
            {
                // 表示設定項目（電源遮断）
                textWriter.WriteStartElement("ViewSettingStopPower");
                textWriter.WriteString(this.ViewSettingStopPower.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ViewSettingUtillOffPower"])
            {
                // 表示設定項目（停止中ユーティリティ）
                textWriter.WriteStartElement("ViewSettingUtillOffPower");
                textWriter.WriteString(this.ViewSettingUtillOffPower.ToString());
                textWriter.WriteEndElement();
            }

            if (_isSaveTarget["ViewBreakTimePower"])
            {
                // 表示設定項目（休止時間による電源停止）
                textWriter.WriteStartElement("ViewBreakTimePower");
                textWriter.WriteString(this.ViewBreakTimePower.ToString());
                textWriter.WriteEndElement();
            }

            // The last block written. AutoRunSettingAutoDiagnosis has no block here even when its
            // flag is set, so Save never writes it; only AutoRunSerializeSystemInfoDiagnosis adds
            // it.
            if (_isSaveTarget["ViewSettingUtillBreakTimePower"])
            {
                // 表示設定項目（休止時間による電源停止）ユーティリティ画面用
                textWriter.WriteStartElement("ViewSettingUtillBreakTimePower");
                textWriter.WriteString(this.ViewSettingUtillBreakTimePower.ToString());
                textWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// 自動実行設定を保存するXMLファイル格納用の情報を生成する。
        /// </summary>
        /// <param name="textWriter">ライター</param>
        /// <param name="paraList">設定の一括保存時に使用する情報がセットされたハッシュテーブル</param>
        private void AutoRunSerializeSystemInfoDiagnosis(XmlWriter textWriter, Hashtable paraList)
        {
            // 生成ファイルフォーマットを作成
            SerializeSystemInfoDiagnosis(textWriter);

            // 点検対象
            textWriter.WriteStartElement("AutoRunSettingAutoDiagnosis");
            // Always written after the flagged settings, taking its value from paraList rather
            // than the property. Load reads it back with bool.Parse, so the stored value's text
            // must parse as a bool, or the later load fails and reverts to defaults. If the key is
            // absent, ToString on null throws and the caller returns -1.
            textWriter.WriteString(paraList["AutoDiagnosis"].ToString());
            textWriter.WriteEndElement();
        }



        /// <summary>
        /// XMLタグで囲んだテキストを、対応する値に読み込む。
        /// </summary>
        /// <param name="node">ルートノード</param>
        private void DeserializeSystemInfoDiagnosis(XmlNode node)
        {
            // node[name] returns the first child element with that name. Its presence alone sets
            // the save flag, so Save writes it back even for settings whose flag defaults to
            // false. int.Parse throws on empty or non-numeric text, and Load's catch handles that.
            if (node["SavePeriod1MDetailedData"] != null)
            {
                _isSaveTarget["SavePeriod1MDetailedData"] = true;
                this.SavePeriod1MDetailedData = int.Parse(node.SelectSingleNode("SavePeriod1MDetailedData").InnerText);
            }

            if (node["SavePeriodDayDetailedData"] != null)
            {
                _isSaveTarget["SavePeriodDayDetailedData"] = true;
                this.SavePeriodDayDetailedData = int.Parse(node.SelectSingleNode("SavePeriodDayDetailedData").InnerText);
            }

            if (node["MaxDayDiagnosis"] != null)
            {
                _isSaveTarget["MaxDayDiagnosis"] = true;
                this.MaxDayDiagnosis = int.Parse(node.SelectSingleNode("MaxDayDiagnosis").InnerText);
            }

            if (node["MaxLineDiagnosis"] != null)
            {
                _isSaveTarget["MaxLineDiagnosis"] = true;
                this.MaxLineDiagnosis = int.Parse(node.SelectSingleNode("MaxLineDiagnosis").InnerText);
            }

            if (node["MaxPointDiagnosis"] != null)
            {
                _isSaveTarget["MaxPointDiagnosis"] = true;
                this.MaxPointDiagnosis = int.Parse(node.SelectSingleNode("MaxPointDiagnosis").InnerText);
            }

            if (node["SavePeriodEnergyLoss"] != null)
            {
                _isSaveTarget["SavePeriodEnergyLoss"] = true;
                this.SavePeriodEnergyLoss = int.Parse(node.SelectSingleNode("SavePeriodEnergyLoss").InnerText);
            }

            if (node["MaxDataEnergyLoss"] != null)
            {
                _isSaveTarget["MaxDataEnergyLoss"] = true;
                this.MaxDataEnergyLoss = int.Parse(node.SelectSingleNode("MaxDataEnergyLoss").InnerText);
            }

            if (node["CalcPointLimitDiagnosis"] != null)
            {
                _isSaveTarget["CalcPointLimitDiagnosis"] = true;
                this.CalcPointLimitDiagnosis = int.Parse(node.SelectSingleNode("CalcPointLimitDiagnosis").InnerText);
            }

            if (node["MaxLopPointDiagnosis"] != null)
            {
                _isSaveTarget["MaxLopPointDiagnosis"] = true;
                this.MaxLopPointDiagnosis = int.Parse(node.SelectSingleNode("MaxLopPointDiagnosis").InnerText);
            }

            if (node["CalcStringLimitDiagnosis"] != null)
            {
                _isSaveTarget["CalcStringLimitDiagnosis"] = true;
                // Parse errors or values out of range are not handled here; range problems surface
                // in CheckLoadData, which checks after all elements are read.
                this.CalcStringLimitDiagnosis = int.Parse(node.SelectSingleNode("CalcStringLimitDiagnosis").InnerText);

            }

            if (node["DayDiagnosis"] != null)
            {
                _isSaveTarget["DayDiagnosis"] = true;
                this.DayDiagnosis = int.Parse(node.SelectSingleNode("DayDiagnosis").InnerText);
            }

            if (node["ElectricityUnitPrice"] != null)
            {
                _isSaveTarget["ElectricityUnitPrice"] = true;
                // Parsed with the current culture, matching how SerializeSystemInfoDiagnosis wrote
                // it.
                this.ElectricityUnitPrice = decimal.Parse(node.SelectSingleNode("ElectricityUnitPrice").InnerText);
            }

            if (node["UnitMoney"] != null)
            {
                _isSaveTarget["UnitMoney"] = true;
                // Taken verbatim, with no parsing, so any text loads here and only its length is
                // checked later.
                this.UnitMoney = node.SelectSingleNode("UnitMoney").InnerText;
            }

            if (node["MaxBreakTime"] != null)
            {
                _isSaveTarget["MaxBreakTime"] = true;
                this.MaxBreakTime = int.Parse(node.SelectSingleNode("MaxBreakTime").InnerText);
            }

            if (node["ViewSettingStartUp"] != null)
            {
                _isSaveTarget["ViewSettingStartUp"] = true;
                // bool.Parse accepts True or False in any letter case, with surrounding whitespace
                // allowed. Text such as 1 or an empty element throws.
                this.ViewSettingStartUp = bool.Parse(node.SelectSingleNode("ViewSettingStartUp").InnerText);
            }

            if (node["ViewSettingShutDown"] != null)
            {
                _isSaveTarget["ViewSettingShutDown"] = true;
                this.ViewSettingShutDown = bool.Parse(node.SelectSingleNode("ViewSettingShutDown").InnerText);
            }

            if (node["ViewSettingUtilStartUp"] != null)
            {
                _isSaveTarget["ViewSettingUtilStartUp"] = true;
                this.ViewSettingUtilStartUp = bool.Parse(node.SelectSingleNode("ViewSettingUtilStartUp").InnerText);
            }

            if (node["ViewSettingUtilShutDown"] != null)
            {
                _isSaveTarget["ViewSettingUtilShutDown"] = true;
                this.ViewSettingUtilShutDown = bool.Parse(node.SelectSingleNode("ViewSettingUtilShutDown").InnerText);
            }

            if (node["ViewSettingOnRate"] != null)
            {
                _isSaveTarget["ViewSettingOnRate"] = true;
                this.ViewSettingOnRate = bool.Parse(node.SelectSingleNode("ViewSettingOnRate").InnerText);
            }

            if (node["ViewSettingSpCon"] != null)
            {
                _isSaveTarget["ViewSettingSpCon"] = true;
                this.ViewSettingSpCon = bool.Parse(node.SelectSingleNode("ViewSettingSpCon").InnerText);
            }

            if (node["ViewSettingStopPower"] != null)
            {
                _isSaveTarget["ViewSettingStopPower"] = true;
                this.ViewSettingStopPower = bool.Parse(node.SelectSingleNode("ViewSettingStopPower").InnerText);
            }

            if (node["ViewSettingUtillOffPower"] != null)
            {
                _isSaveTarget["ViewSettingUtillOffPower"] = true;
                this.ViewSettingUtillOffPower = bool.Parse(node.SelectSingleNode("ViewSettingUtillOffPower").InnerText);
            }

            if (node["ViewBreakTimePower"] != null)
            {
                _isSaveTarget["ViewBreakTimePower"] = true;
                this.ViewBreakTimePower = bool.Parse(node.SelectSingleNode("ViewBreakTimePower").InnerText);
            }

            if (node["ViewSettingUtillBreakTimePower"] != null)
            {
                _isSaveTarget["ViewSettingUtillBreakTimePower"] = true;
                this.ViewSettingUtillBreakTimePower = bool.Parse(node.SelectSingleNode("ViewSettingUtillBreakTimePower").InnerText);
            }

            if (node["AutoRunSettingAutoDiagnosis"] != null)
            {
                // The flag is set, but SerializeSystemInfoDiagnosis has no block for this key, so
                // it does not make Save write the element.
                _isSaveTarget["AutoRunSettingAutoDiagnosis"] = true;

                // 自動実行設定モードが点検システムモードの場合のみ自動点検設定を更新する
                if (SystemSettings.Instance.AutoRunSettingAutoCollect)
                {
                    // For example, a file saying True while AutoRunSettingAutoCollect is false
                    // still leaves the property false. The element's text is parsed only in the
                    // true branch.
                    this.AutoRunSettingAutoDiagnosis = bool.Parse(node.SelectSingleNode("AutoRunSettingAutoDiagnosis").InnerText);
                }
                else
                {
                    this.AutoRunSettingAutoDiagnosis = false;
                }
            }

            // Runs after all parsing and even when the element is absent. When IsDemo() is true,
            // it overrides whatever the file or an earlier load set.
            if (EdgeApp._Demo.ClsDemo.IsDemo())            
            {
                this.AutoRunSettingAutoDiagnosis = false;
            }
        }

        /// <summary>
        /// 読み込んだ設定値が適正範囲内かチェックする。
        /// </summary>
        /// <returns>取得した設定値が適正な場合0を返す。
        /// 不正な場合-1を返す。</returns>
        private int CheckLoadData()
        {

            // 1分詳細データ保存日数
            if (SavePeriod1MDetailedData < 1 || SavePeriod1MDetailedData > 62)
            {
                // Checks run in declaration order and return at the first failure. All bounds are
                // inclusive: 1 and 62 pass, 0 and 63 fail.
                return -1;
            }

            // 日別詳細データ保存日数
            if (SavePeriodDayDetailedData < 1 || SavePeriodDayDetailedData > 3653)
            {
                // Allows up to 3653 days, a wider range than the 366 default.
                return -1;
            }

            // 日別損失保存日数
            if (MaxDayDiagnosis < 1 || MaxDayDiagnosis > 366)
            {
                return -1;
            }

            // 系統数
            if (MaxLineDiagnosis < 1 || MaxLineDiagnosis > 50)
            {
                return -1;
            }

            // 接続箱あたりのポイント数
            if (MaxPointDiagnosis < 1 || MaxPointDiagnosis > 20)
            {
                return -1;
            }

            // 損失データ保存日数
            if (SavePeriodEnergyLoss < 2 || SavePeriodEnergyLoss > 10)
            {
                // The only count with a lower bound of 2: a value of 1 is rejected, and 2 through
                // 10 pass.
                return -1;
            }

            // 損失データ保持最大日数
            if (MaxDataEnergyLoss < 1462 || MaxDataEnergyLoss > 7320)
            {
                // Bounds are 1462 to 7320 inclusive, and the default of 7306 lies inside them.
                return -1;
            }

            // 上限ポイント数
            if (CalcPointLimitDiagnosis < 1 || CalcPointLimitDiagnosis > 150)
            {
                return -1;
            }

            // 接続箱あたりの上限ポイント数
            if (MaxLopPointDiagnosis < 1 || MaxLopPointDiagnosis > 30)
            {
                return -1;
            }

            // 上限ストリング数
            if (CalcStringLimitDiagnosis < 1 || CalcStringLimitDiagnosis > 4000)
            {
                return -1;
            }

            // 早期点検日、時刻
            if (DayDiagnosis < 1 || DayDiagnosis > 366)
            {
                return -1;
            }

            // 電力量単価
            if (ElectricityUnitPrice < 0.0M || ElectricityUnitPrice > 999999999999.999M)
            {
                // Negative prices are rejected, and the upper bound allows twelve integer digits
                // and three decimals.
                return -1;
            }

            // 通貨単位
            if (UnitMoney.Length > 8)
            {
                // Only the length is limited, to eight characters.
                return -1;
            }

            // 最大休止日数
            if (MaxBreakTime < 1 || MaxBreakTime > 3)
            {
                // Only 1, 2 or 3 pass, and the default is the maximum, 3.
                return -1;
            }


            // Every default set by ResetData passes each check above, so the state restored by
            // RevertToInternalInitialValue is valid.
            return 0;
        }
        #endregion
    }
}
