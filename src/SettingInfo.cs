/*
 * Holds the application's display settings as plain fields with defaults, exposed through
 * pass-through properties that store whatever they are given. The integer settings are meant to
 * take the public constants declared at the top, grouped by setting. The boolean flags decide
 * which items appear on the parameter screen and on the traceability screen. No property validates
 * its input or reacts to a change, so code that reads these settings must cope with any stored
 * value.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SYNETIX
{
    /// <summary>
    /// A fresh instance carries the defaults below: English, N·m, the parameter tab and a comma
    /// separator, with every display flag on except individual variability.
    /// </summary>
    public class SettingInfo
    {
        /// <summary>
        /// パブリック変数
        /// </summary>

        public const int LANG_Japanese = 0;
        /// <summary>
        /// Language holds one of these two codes; only 0 and 1 are defined, and the setter does not
        /// reject other values.
        /// </summary>
        public const int LANG_English = 1;

        /// <summary>
        /// Torque unit codes stored in Unit; three are defined, numbered from 0.
        /// </summary>
        public const int UNIT_Nm = 0;
        public const int UNIT_Inlbs = 1;
        public const int UNIT_Ftlbs = 2;

        /// <summary>
        /// Codes for ActiveTab, which records the last screen shown; the default is the parameter
        /// tab, not history.
        /// </summary>
        public const int TabHistory = 0;
        public const int TabParameter = 1;

        /// <summary>
        /// Codes for CSVOutSeparator, choosing comma or semicolon as the field delimiter when CSV
        /// data is saved.
        /// </summary>
        public const int CSV_Comma = 0;
        public const int CSV_Semicolon = 1;

        /// <summary>
        /// メンバ定義
        /// </summary>
        int     _iLanguage = LANG_English;  //表示言語
        int     _iUnit = UNIT_Nm;           //トルク単位
        bool    _bShowRPM = true;           //RPM表示の有無
        bool    _bShowSnugPoint = true;     //スナグポイント表示の有無
        bool    _bShowGraph = true;         //画面内グラフ表示の有無
        bool    _bShowSupportFeatures = true;//サポート機能の表示の有無
        bool    _bShowOthers = true;            //その他表示の有無
        bool    _bShowParamOffsetCTDT = true;   //パラメータ画面の設定値（パークタイム／クリープタイム）表示の有無
        bool    _bShowTargetWork_param = true;    //パラメータ画面の設定値（ターゲットウォーク）表示の有無
        bool    _bShowNOKmessage = true;        //標準外し（NOKメッセージ）表示の有無
        bool    _bShowTorqueTarget = true;       //標準外れ（緩め締め）表示の有無
        bool    _bShowTorqueMaxMinLimit = true;//標準外れ（最大最小値）表示の有無
        bool    _bShowAngleNoLoadMaxMin = true;//標準外れ（無負荷角度）表示の有無
        bool    _bShowAngleAfterSnugMaxMin = true;//標準外れ（スナグ後角度）表示の有無
        bool    _bShowPulseNumber = true;       //標準外れ（パルス数）表示の有無
        bool    _bShowFasteningTime = true;     //標準外れ（締め付け時間）表示の有無
        bool    _bShowBatteryLevel = true;       //標準外れ（作業時間）表示の有無
        bool    _bshowRPM_his = true;           //トレーサビリティ画面RPM表示の有無
        bool    _bShowSnugPoint_his = true;     //トレーサビリティ画面スナグポイント表示の有無
        bool    _bShowOthers_his = true;        //トレーサビリティ画面その他表示の有無
        bool    _bShowErrorMessage = true;      //トレーサビリティ画面エラーメッセージ表示の有無
        /// <summary>
        /// This is the only flag that starts off, so individual variability stays hidden until a
        /// caller turns it on.
        /// </summary>
        bool    _bShowIndividualVariability = false;    //トレーサビリティ画面個体偏差表示の有無(デフォルト無し)
        /// <summary>
        /// Backs ShowTargetWork_his, while the parameter screen's flag is _bShowTargetWork_param;
        /// the two are stored and set independently.
        /// </summary>
        bool    _bShowTargetWork = true;        //トレーサビリティ画面ターゲットウォーク表示の有無
        bool    _bShowTorque = true;            //トレーサビリティ画面トルク表示の有無
        bool    _bShowAngle = true;             //トレーサビリティ画面角度表示の有無
        bool    _bShowTorqueOffsetCTDT = true; // 標準外れ（トルクオフセット）表示の有無
        /// <summary>
        /// The default folder joins the text "c:", the platform separator and
        /// CommonDefine.DATA_FOLDER_TOP, so on Windows the result is c: followed by a backslash and
        /// that folder name; nothing here creates the folder.
        /// </summary>
        string  _strDataFolderPath = "c:" + Path.DirectorySeparatorChar + CommonDefine.DATA_FOLDER_TOP;
        int     _iActiveTab = TabParameter;     //表示画面（最後にどの画面を表示していたか）
        int     _iCsvOutSeparator = CSV_Comma;  //CSVファイルに保存ときの区切り文字

        /// <summary>
        /// メンバ参照
        /// </summary>
        public int Language
        {
            get { return _iLanguage; }
            // Stores any int unchanged, so a value outside LANG_Japanese to LANG_English reaches
            // callers as it is.
            set { _iLanguage = value; }
        }
        public int Unit
        {
            get { return _iUnit; }
            set { _iUnit = value; }
        }
        public int ActiveTab
        {
            get { return _iActiveTab; }
            set { _iActiveTab = value; }
        }
        public int CSVOutSeparator
        {
            get { return _iCsvOutSeparator; }
            set { _iCsvOutSeparator = value; }
        }
        public bool ShowRPM
        {
            get { return _bShowRPM; }
            set { _bShowRPM = value; }
        }
        public bool ShowSnugPoint
        {
            get { return _bShowSnugPoint; }
            set { _bShowSnugPoint = value; }
        }
        public bool ShowGraph
        {
            get { return _bShowGraph; }
            set { _bShowGraph = value; }
        }
        public bool ShowSupportFeatures
        {
            get { return _bShowSupportFeatures; }
            set { _bShowSupportFeatures = value; }
        }
        public bool ShowOthers
        {
            get { return _bShowOthers; }
            set { _bShowOthers = value; }
        }
        public bool ShowParamOffsetCTDT
        {
            get { return _bShowParamOffsetCTDT; }
            set { _bShowParamOffsetCTDT = value; }
        }
        public bool ShowTargetWork_param
        {
            get { return _bShowTargetWork_param; }
            set { _bShowTargetWork_param = value; }
        }
        public bool ShowNOKmessage
        {
            get { return _bShowNOKmessage; }
            set { _bShowNOKmessage = value; }
        }
        public bool ShowTorqueTarget
        {
            get { return _bShowTorqueTarget; }
            set { _bShowTorqueTarget = value; }
        }
        public bool ShowTorqueMaxMinLimit
        {
            get { return _bShowTorqueMaxMinLimit; }
            set { _bShowTorqueMaxMinLimit = value; }
        }
        public bool ShowTorqueOffsetCTDT
        {
            get { return _bShowTorqueOffsetCTDT; }
            set { _bShowTorqueOffsetCTDT = value; }
        }
        public bool ShowAngleNoLoadMaxMin
        {
            get { return _bShowAngleNoLoadMaxMin; }
            set { _bShowAngleNoLoadMaxMin = value; }
        }
        public bool ShowAngleAfterSnugMaxMin
        {
            get { return _bShowAngleAfterSnugMaxMin; }
            set { _bShowAngleAfterSnugMaxMin = value; }
        }
        public bool ShowPulseNumber
        {
            get { return _bShowPulseNumber; }
            set { _bShowPulseNumber = value; }
        }
        public bool ShowFasteningTime
        {
            get { return _bShowFasteningTime; }
            set { _bShowFasteningTime = value; }
        }
        public bool ShowBatteryLevel
        {
            get { return _bShowBatteryLevel; }
            set { _bShowBatteryLevel = value; }
        }
        /// <summary>
        /// Reads _bshowRPM_his, the history-screen counterpart of ShowRPM; the two flags are set
        /// separately.
        /// </summary>
        public bool ShowRPM_his
        {
            get { return _bshowRPM_his; }
            set { _bshowRPM_his = value; }
        }
        public bool ShowSnugPoint_his
        {
            get { return _bShowSnugPoint_his; }
            set { _bShowSnugPoint_his = value; }
        }
        public bool ShowOthers_his
        {
            get { return _bShowOthers_his; }
            set { _bShowOthers_his = value; }
        }
        public bool ShowErrorMessage
        {
            get { return _bShowErrorMessage; }
            set { _bShowErrorMessage = value; }
        }

        public bool ShowIndividualVariability
        {
            get { return _bShowIndividualVariability; }
            set { _bShowIndividualVariability = value; }
        }

        /// <summary>
        /// Exposes _bShowTargetWork under a _his name, matching the other history-screen flags.
        /// </summary>
        public bool ShowTargetWork_his
        {
            get { return _bShowTargetWork; }
            set { _bShowTargetWork = value; }
        }
        public bool ShowTorque
        {
            get { return _bShowTorque; }
            set { _bShowTorque = value; }
        }
        public bool ShowAngle
        {
            get { return _bShowAngle; }
            set { _bShowAngle = value; }
        }
        public string DataFolderPath
        {
            get { return _strDataFolderPath; }
            // Accepts null, an empty string or a relative path without checks; any trailing
            // separator is kept as given.
            set { _strDataFolderPath = value; }
        }
    }
}
