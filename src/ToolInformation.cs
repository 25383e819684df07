/*
 * Carries the locally held state of one tool: whether it is in use, its list row, type, identity,
 * serial port name, connection and busy status, history folder, parameters and the time of the
 * last received data. Clone gives a shallow copy, so the copy and the original share the same
 * ParameterInfo object while the value fields are copied.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SYNETIX
{
    /// <summary>
    /// 自社ツール情報クラス
    /// </summary>
    public class ToolInformation
    {
        /// <summary>
        /// Codes for Type; they are distinct, non-consecutive values, and one of them is negative.
        /// </summary>
        public const int TYPE_Tool = 2;
        public const int TYPE_OpenTool = -4;

        // ローカル領域内情報
        private bool _bEnable;          // 使用する(trueなら使用して以下の情報を取得に行く，falseなら使用しない)
        private int _iListNumber;       // ツールリスト行番号
        private int _iType;             // ツール種別
        private string _strModelNumber; // 型番
        private string _strSerialNumber;// シリアル番号
        private int _iIcon;             // アイコン
        /// <summary>
        /// Starts false, so a new tool counts as unreachable until a caller sets this after a
        /// message arrives.
        /// </summary>
        private bool _bConnected;       // Trueなら最後に通信できたというメッセージを受け取った，falseなら通信不通
        private string _strCOMname;     // ポートネーム
        private bool _bCOMbusy;         // トレーサビリティ読み込み中ならTrue
        private string _strHistoryFolder;   // 記録データ格納フォルダ
        /// <summary>
        /// Null until assigned, so code reading ParameterInfo on a fresh instance must check for
        /// null.
        /// </summary>
        private ParameterInfo _clsParameterInfo;    // パラメータ情報
        private int _iMainteIntervalAlarm;          // ツールのメンテナンス推奨時間表示アラーム時間
        /// <summary>
        /// Defaults to DateTime.MinValue until first set, which compares earlier than any real
        /// access time.
        /// </summary>
        private DateTime _dtLastAccess;             // 最後にデータを受け取った時刻
        private bool _bIndividualVariation;         // 個体偏差有無

        public bool Enable
        {
            get { return _bEnable; }
            set { _bEnable = value; }
        }

        public int ListNumber
        {
            get { return _iListNumber; }
            set { _iListNumber = value; }
        }

        public int Type
        {
            get { return _iType; }
            set { _iType = value; }
        }

        public string ModelNumber
        {
            get { return _strModelNumber; }
            set { _strModelNumber = value; }
        }

        public string SerialNumber
        {
            get { return _strSerialNumber; }
            set { _strSerialNumber = value; }
        }

        public int Icon
        {
            get { return _iIcon; }
            set { _iIcon = value; }
        }

        public bool Connected
        {
            get { return _bConnected; }
            set { _bConnected = value; }
        }

        public string COMname
        {
            get { return _strCOMname; }
            set { _strCOMname = value; }
        }

        public bool COMbusy
        {
            get { return _bCOMbusy; }
            set { _bCOMbusy = value; }
        }

        public string HistoryFolder
        {
            get { return _strHistoryFolder; }
            set { _strHistoryFolder = value; }
        }

        public ParameterInfo ParameterInfo
        {
            get { return _clsParameterInfo; }
            set { _clsParameterInfo = value; }
        }

        public int MainteIntervalAlarm
        {
            get { return _iMainteIntervalAlarm; }
            set { _iMainteIntervalAlarm = value; }
        }

        public DateTime LastAccess
        {
            get { return _dtLastAccess; }
            set { _dtLastAccess = value; }
        }

        public bool IndividualVariation
        {
            get { return _bIndividualVariation; }
            set { _bIndividualVariation = value; }
        }
        public ToolInformation Clone()
        {
            // MemberwiseClone copies the fields one by one: strings and the DateTime act as
            // independent values, but ParameterInfo stays one shared instance, so changing it
            // through the clone also changes the original.
            return (ToolInformation)this.MemberwiseClone();
        }
    }
}
