/*
 * Holds the program's shared constants, colours, model tables and unit settings as static state,
 * plus static helpers that forms call for paths, input checks, torque and unit conversion, binary
 * file reading and writing, and control styling. Mutable settings such as the selected torque
 * unit, the decimal and CSV separators and the data folder paths are set by callers
 * (SetTopDataFolderPath, UnitSelNo, SeparatorSettings4Culture) and then read by the conversion,
 * range-check and message code, so they must be set before that code runs. Binary data comes in
 * three shapes: parameter files written and read field by field, per-model definition files under
 * a define folder that supply defaults and input ranges, and record files whose summary block,
 * 0x78-byte parameter block and 8-byte samples are decoded into WorkSummary, ParameterInfo and
 * wave lists. Many file helpers catch errors, log them through one shared log writer and return
 * false or NG instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SYNETIX.Properties;

namespace SYNETIX
{
    /// <summary>
    /// Has no instance members: every field is static or constant, so any change made through this
    /// class is seen by every form in the process.
    /// </summary>
    public class CommonDefine
    {
        //2015/7/6 CommonDefineにもう一回ファイル名チェックが必要だったので隔離
        #region [SYNETIX CommonDefine]

        public const int BUTTON_SIMULATE = 0x0000;
        public const int BUTTON_GRAPH = 0x0001;
        public const int BUTTON_BACK = 0x0002;
        public const int BUTTON_FORWARD = 0x0003;
        public const int BUTTON_ACQUIRE = 0x0004;
        public const int BUTTON_TRASHBOX = 0x0005;
        public const int BUTTON_APPLY = 0x0006;
        /// <summary>
        /// The work-list codes start at 0x0A and so share values with MENUSTRIP_SETTING through
        /// MENUSTRIP_DELETE; a code only means something together with the event or context that
        /// carries it.
        /// </summary>
        public const int WORK_DOUBLECLICK = 0x000A;
        public const int WORK_DELETE_CHECKED = 0x000B;
        public const int WORK_DELETE_UNCHECKED = 0x000C;
        public const int BUTTON_MOREPARAMETER = 0x0014;
        public const int BUTTON_MOREPARAMETER_EDITING = 0x0015;
        public const int FORM_OFFSET_CLOSE = 0x001E;
        public const int FORM_OFFSET_CLEARDATA_INTOOL = 0x001F;
        /// <summary>
        /// Besides naming a form action, this value (0x20) is used by ReadParameter as the bit mask
        /// that decides RpmVariableSpeedCont, so changing it changes how recorded files are
        /// decoded.
        /// </summary>
        public const int FORM_OFFSET_REBUILD_HISTORYLIST = 0x0020;

        /// <summary>
        /// Menu-strip codes reuse 0x0A to 0x10, the same numbers as the work-list codes above;
        /// compare them only with other MENUSTRIP_ values.
        /// </summary>
        public const int MENUSTRIP_SETTING = 0x000A;
        public const int MENUSTRIP_DEVICE = 0x000B;
        public const int MENUSTRIP_DELETE = 0x000C;
        public const int MENUSTRIP_HIDE = 0x000D;
        public const int MENUSTRIP_RENAME = 0x000E;
        public const int MENUSTRIP_EXPORT_CSV = 0x000F;
        public const int MENUSTRIP_EXPORT_SDT = 0x0010;

        //履歴リスト・パラメータリストの種別
        public const int HIST_DATA = 0;
        /// <summary>
        /// The negative HIST_ values and NONE_SELECTED sit below every real list index (0 and up),
        /// so they can share an index variable with real rows; HIST_MAKE_NEW_DATA and NONE_SELECTED
        /// are both -1 and cannot be told apart by value.
        /// </summary>
        public const int HIST_MAKE_NEW_DATA = -1;
        public const int HIST_ZDTTITLE = -3;
        public const int HIST_OFFSET_NUM = -4;
        public const int REQ_HISTORY_DATA_VIEW = 1;
        public const int NONE_SELECTED = -1;
        public const string SZ_EMPTY = "";
        public static class TagSelectedType
        {
            public const int Tool = -1;
            public const int Preset = 1;
        }

        public const int CMBOBOX_OFFSET = 0x0064;

        public const int VALUE_EDITING = 0x00C8;
        public const int MODEL_EDITING = 0x00D2;

        public const int FORM_MAIN = 0x0000;
        public const int FORM_HISTDETAILS = 0x0001;
        public const int FORM_SETTINGS = 0x0002;
        public const int FORM_OFFSET = 0x0003;
        public const int FORM_SELECTFROMGRAPH = 0x0004;

        public const int UC_TOOLLIST = 0x000A;
        public const int UC_HISTORYLIST = 0x000B;
        public const int UC_PARAMETER = 0x000C;
        public const int UC_WORKLIST = 0x000D;
        public const int UC_WORKTAG = 0x000E;

        public const byte PAGEID_ALL = 0x05;
        public const byte PAGEID_WAVE = 0x0A;
        public const byte PAGEID_NOWAVE = 0x0C;

        public const int CSV_READ_LINE_SIZE = 30;
        public const int CSV_HISTORY = 0;
        public const int CSV_PARAMETER = 1;

        //comment.txt格納用
        public const int COMMENT_COUNT = 60;
        /// <summary>
        /// IsOKTextSize raises a PRESET_COUNT byte limit to PRESET_COUNT_FULLWIDE when every
        /// character of the text takes two bytes in Shift_JIS.
        /// </summary>
        public const int PRESET_COUNT = 25;
        public const int PRESET_COUNT_FULLWIDE = 30;

        //オフセット補正値のUpper/Lower
        private const double OFFSET_CT_MIN = 0.1;
        /// <summary>
        /// Fallback CT range used by CheckCTDT when the range list has no Offset_Slope entry; the
        /// same bounds are exposed read-only as CT_MIN and CT_MAX.
        /// </summary>
        private const double OFFSET_CT_MAX = 500.0;

        //オフセット補正のもろもろ
        public const bool OFFSET_ADDVAL_DISP = false;

        //SPECIAL CHARACTORS
        public const string STR_COMMA = @",";
        public const string STR_PERIOD = ".";
        public const string STR_SEMICOLON = @";";

        //BUTTON
        private static Color _cBtnEnableForeColor = SystemColors.ControlLightLight;       //ボタン（使用可能）文字色
        private static Color _cBtnEnableBackColor = Color.FromArgb(0, 65, 192);          //ボタン（使用可能）背景色
        private static Color _cBtnDisableForeColor = SystemColors.HighlightText;           //ボタン（使用不可）文字色
        private static Color _cBtnDisableBackColor = SystemColors.Control;               //ボタン（使用不可）背景色

        //USER CONTROL
        private static Color _cUCtlEnableForeColor = SystemColors.ControlLightLight;     //USER CONTROL（使用可能）文字色
        private static Color _cUCtlEnableBackColor = Color.FromArgb(0, 65, 192);       //USER CONTROL（使用可能）背景色
        private static Color _cUCtlEnableInactiveBackColor = Color.FromArgb(70, 130, 180);     //USER CONTROL（使用可能）背景色
        private static Color _cUCtlFocusForeColor = SystemColors.ControlText;           //USER CONTROL（使用可能かつフォーカス有）文字色
        private static Color _cUCtlFocusBackColor = SystemColors.GradientActiveCaption;  //USER CONTROL（使用可能かつフォーカス有）背景色
        private static Color _cUCtlDisableForeColor = SystemColors.ControlText;         //USER CONTROL（使用不可）文字色
        private static Color _cUCtlDisableBackColor = SystemColors.Control;             //USER CONTROL（使用不可）背景色
        private static Color _cUCtlWDisableBackColor = SystemColors.ControlLightLight;  //USER CONTROL（使用不可：データ読込時）背景色
        private static Color _cUCtlDisconnectForeColor = SystemColors.ControlText;       //USER CONTROL（工具未接続）文字色
        private static Color _cUCtlDisconnectBackColor = SystemColors.ControlDark;       //USER CONTROL（工具未接続）背景色

        private static Color _cUCtlOpenFileForeColor = Color.FromArgb(0, 65, 192);

        //USER CONTROL TEXTBOX
        public static Color TbAttentionColor = Color.Yellow;                 //注意
        public static Color TbNormalColor = SystemColors.Window;             //通常

        //DataGridView
        public static Color DgvRowsUpdateColor = Color.FromArgb(255, 128, 128);    //通常

        //LABEL
        public static Color LblNormalForeColor = SystemColors.ControlText;
        public static Color LblErrorForeColor = Color.Red;             //エラーの文字列
        public static Color LblInvalidForeColor = SystemColors.GrayText;     //無効の文字列

        //CONTROL
        public static Color CtrlNormalColor = SystemColors.Control;

        //CONTROL 良好/不良
        public static Color OkBackColor = Color.FromArgb(85, 255, 85);              //良好の背景色
        public static Color NOkBackColor = Color.FromArgb(255, 64, 64);             //不良の背景色

        /// <summary>
        /// Static fields are initialised in declaration order, so this copy of OkBackColor only
        /// works because OkBackColor is declared above; moved below, it would capture the default
        /// empty colour.
        /// </summary>
        public static Color SafetyModeOnBackColor = OkBackColor;             //安全モード有効の背景色
        public static Color SafetyModeOnForeColor = Color.Black;             //安全モード有効の文字色
        /// <summary>
        /// Same ordering rule: _cUCtlDisconnectBackColor is declared earlier in the class, so the
        /// disabled safety-mode colour equals the disconnected-tool background.
        /// </summary>
        public static Color SafetyModeOffBackColor = _cUCtlDisconnectBackColor;    //安全モード無効の背景色
        public static Color SafetyModeOffForeColor = SystemColors.ControlLight; //安全モード無効の文字色

        //オフセット補正色
        public static Color OffsetCTOKColor = Color.FromArgb(12, 170, 12);       //オフセット補正OK時の背景色
        public static Color OffsetLPMcolor = Color.FromArgb(170, 230, 100);      //オフセット補正制限値時の背景色

        //HOME FOLDER DEFINE
        public static string STR_MANUFACTURE = "Lorvolin";
        public static string STR_SYNETIX = "Tool Manager";
        public static string STR_DEFINE = "define";
        public static string STR_HISTORY = "History";
        public static string STR_PARAMETER = "Parameter";
        public static string STR_OFFSET = "Offset";
        public static string STR_CALCULATING = "Calculating";
        public static string STR_TEMPORARY = "Temporary";
        /// <summary>
        /// Built once at type initialisation from the two names above and the platform separator;
        /// later assignments to those public name fields do not update this path.
        /// </summary>
        public static string DATA_FOLDER_TOP = STR_MANUFACTURE + Path.DirectorySeparatorChar + STR_SYNETIX;

        /// <summary>
        /// Relative subfolder paths (Offset then Calculating or Temporary); MakeWorkList keeps
        /// record files with an underscore in the name only in folders whose path ends with one of
        /// these last folder names.
        /// </summary>
        public static string OffsetCalculatingFolder = STR_OFFSET + Path.DirectorySeparatorChar + STR_CALCULATING;
        public static string OffsetAcquireFolder = STR_OFFSET + Path.DirectorySeparatorChar + STR_TEMPORARY;

        /// <summary>
        /// All three folder paths are empty until SetTopDataFolderPath runs;
        /// FileNameFromSaveFileDialog uses the top path as the dialog's start folder.
        /// </summary>
        private static string _topDataFolderPath = "";
        private static string _historyFolderPath = "";
        private static string _paramFolderPath = "";

        //SYNETIX CONST
        public static string[] ModelCode = {"MH1", "MH2", "NH1", "MH3", "MH4", "NH2"};
        /// <summary>
        /// Prefix added or removed when mapping between serial or folder names and ListModelType
        /// entries, such as "MH1XC" and "SYNETIX1XC".
        /// </summary>
        public static string First3CharOfModel = "EYF";
        public static string REPLACE_RANGE = "RANGE";

        /// <summary>
        /// Parallel to ListModelGroup and ListWirelessSupport: the same index describes one model,
        /// four variants per group, and index / 4 equals the CONNECT_TOOL value of the group (index
        /// 9 is in group 2). ToolModelType values are used as indexes into this list, so entries
        /// must not be reordered.
        /// </summary>
        public static List<string> ListModelType = new List<string>() { "SYNETIX1XC", "SYNETIX1XP", "SYNETIX1RC", "SYNETIX1RP",
                                                                        "SYNETIX2XC", "SYNETIX2XP", "SYNETIX2RC", "SYNETIX2RP",
                                                                        "EYFNH1XC", "EYFNH1XP", "EYFNH1RC", "EYFNH1RP",
                                                                        "SYNETIX3XC", "SYNETIX3XP", "SYNETIX3RC", "SYNETIX3RP",
                                                                        "SYNETIX4XC", "SYNETIX4XP", "SYNETIX4RC", "SYNETIX4RP",
                                                                        "EYFNH2XC", "EYFNH2XP", "EYFNH2RC", "EYFNH2RP" };
        /// <summary>
        /// Group for each ListModelType entry, read by model index in IsIndividualVariation and
        /// GetParameterRange; CONNECT_TOOL.UNKNOWN does not occur in this list.
        /// </summary>
        public static List<CONNECT_TOOL> ListModelGroup = new List<CONNECT_TOOL>() { CONNECT_TOOL.SYNETIX1, CONNECT_TOOL.SYNETIX1, CONNECT_TOOL.SYNETIX1, CONNECT_TOOL.SYNETIX1,
                                                                                     CONNECT_TOOL.SYNETIX2, CONNECT_TOOL.SYNETIX2, CONNECT_TOOL.SYNETIX2, CONNECT_TOOL.SYNETIX2,
                                                                                     CONNECT_TOOL.EYFNH1, CONNECT_TOOL.EYFNH1, CONNECT_TOOL.EYFNH1, CONNECT_TOOL.EYFNH1,
                                                                                     CONNECT_TOOL.SYNETIX3, CONNECT_TOOL.SYNETIX3, CONNECT_TOOL.SYNETIX3, CONNECT_TOOL.SYNETIX3,
                                                                                     CONNECT_TOOL.SYNETIX4, CONNECT_TOOL.SYNETIX4, CONNECT_TOOL.SYNETIX4, CONNECT_TOOL.SYNETIX4,
                                                                                     CONNECT_TOOL.EYFNH2, CONNECT_TOOL.EYFNH2, CONNECT_TOOL.EYFNH2, CONNECT_TOOL.EYFNH2 };

        //[FALSEの場合、SettingsフォームのWireless ConnectionのチェックボックスをDisableで表示する]
        public static List<bool> ListWirelessSupport = new List<bool>() { false, false, true, true,
                                                                          false, false, true, true,
                                                                          false, false, true, true,
                                                                          false, false, true, true,
                                                                          false, false, true, true,
                                                                          false, false, true, true };

        //=== Calibration ID ライクコード用追加 ===
        public static int SERIALnumber_Length = 13;     // シリアル番号の長さ
        //======================

        //CULTURE
        private static string[] _uiCultureArray = { "ja-JP", "en-US" };

        //TOOLTIP
        public const int TOOLTIP_PosX = 15;
        public const int TOOLTIP_PosY = 30;

        //DEFAULT UNIT
        private static int _unitSel;
        /// <summary>
        /// Unit names and their Nm-per-unit factors are parallel arrays indexed by _unitSel, in the
        /// same order as TORQUE_UNIT; dividing an Nm value by the factor gives the display value,
        /// e.g. 10 Nm / 1.356 ≈ 7.37 Ft.lbs.
        /// </summary>
        private static string[] _unitTrqArray = { "Nm", "In.lbs", "Ft.lbs" };
        private static decimal[] _coeffTrqArray = { 1m, 0.113m, 1.356m };
        public static string UNIT_PER = "/";
        /// <summary>
        /// Read from the resources when the class is first used, so it keeps the UI culture active
        /// at that moment and does not follow later culture changes.
        /// </summary>
        public static string UNIT_DEGREE = Resources.CMNstrUnitDegree;

        /// <summary>
        /// These counts are only stored here; other code sets and reads them through the Count
        /// properties.
        /// </summary>
        private static int _countBuzzer; //ブザー音調整の個数
        private static int _countCrossThreadReduction; //片側転値リセット機能の個数
        private static int _countSnugMode; //スナグモード設定の個数
        private static int _countWaveDataSaveTiming;
        //-------------------------
        //ParameterのComboBox用[79]
        private static List<string> _listSnugMethod = new List<string>();       //スナグ検出方法
        private static List<string> _listCrossThreadReduction = new List<string>();  //片側転値リセット機能
        private static List<string> _listToolMode = new List<string>();         //工具モード
        private static List<string> _listStoreTiming = new List<string>();      //波形保存条件
        private static List<string> _listBuzzer = new List<string>();           //ブザー音調整

        /// <summary>
        /// Both stay null until their properties are assigned, so readers must not use them before
        /// that.
        /// </summary>
        private static bool[] _listPanelDisp;
        private static ParameterInfo _intParamData;

        //ファイル拡張子
        public static string EXT_IDFN = ".idfn";
        public static string EXT_RDFN = ".rdfn";
        public static string EXT_PRAM = ".pmt";
        public static string EXT_SDT = ".sdt";
        public static string EXT_ZDT = ".zdt";
        public static string EXT_CSV = ".csv";
        public static string EXT_TXT = ".txt";

        public static List<string> ListItemTool = new List<string>() {
            @"SYNETIX1RC/RP/XC/XP、SYNETIX2RC/RP/XC/XP",
            @"EYFNH1RC/RP/XC/XP",
            @"SYNETIX3RC/RP/XC/XP、SYNETIX4RC/RP/XC/XP、EYFNH2RC/RP/XC/XP"
        };

        public static string StrItemToolUrl0 = @"https://ftp.toolvendor.example/assemblytool/om/ap40_om.pdf";
        public static string StrItemToolUrl1 = @"https://ftp.toolvendor.example/assemblytool/om/eyfn1_om.pdf";
        public static string StrItemToolUrl2 = @"https://ftp.toolvendor.example/assemblytool/service/applus_servicemanual.pdf";
        public static string StrUrlOtherArea = @"https://www.toolvendor.example/electricworks/ecm/powerelctrictools/download/";

        //comment.txt格納用
        public static string COMMENT_FILE = @"comment.txt";

        //2015/8/4 入力チェックで使用
        public static int INVALID_FORM_WIDTH = 15;
        public static int INVALID_FORM_HEIGHT = 39;

        //2015/11/17
        private static bool _bShowOffsetParam = true;  //ハンマー音のしない工具なら、オフセットパラメータチェック外してやる

        //2016/2/10 オフセット値登録丸め込みの問題を解消するため、シリアルNoによってはオフセットExcel無しで登録
        public static double OFFSET_PERCENT_MIN = 95.0;
        public static double OFFSET_PERCENT_MAX = 105.0;

        //b1/b2、ソケットを表示するように対応
        public static List<string> ListBoltSize = new List<string>(){ @"B1", @"B2" };
        /// <summary>
        /// SeparatorSettings4Culture rewrites the period in the first entry to a comma for
        /// comma-decimal cultures, so the list text depends on whether that method has run.
        /// </summary>
        public static List<string> ListSocketLength = new List<string>(){ @"40mm 1.5inch", @"150mm 6inch", @"250mm 10inch" };

        /// <summary>
        /// Null until MakeShutOffParamList runs with a known tool; it then refers to a row of
        /// listRPM_DuringImpacting itself, not to a copy.
        /// </summary>
        public static int[] lstShutOffParam;//Rev1.05改修通知書対応で追加
        /// <summary>
        /// One row of three values per CONNECT_TOOL value 0 to 5, in enum order; UNKNOWN (6) has no
        /// row and must not be used as an index.
        /// </summary>
        private static readonly List<int[]> listRPM_DuringImpacting = new List<int[]>() { new[] { 11500, 11000, 11000 },  //SYNETIX1
                                                                                          new[] { 11000, 10500, 10500 },  //SYNETIX2
                                                                                          new[] { 11500, 11500, 11500 },  //EYFNH1
                                                                                          new[] { 11500, 11000, 11000 },  //SYNETIX3
                                                                                          new[] { 11000, 10500, 10500 },  //SYNETIX4
                                                                                          new[] { 11500, 11500, 11500 },  //EYFNH2
                                                                                        };
        public static bool _bShowTargetWorkParam = true;   //表示数値初期化フラグ

        public static List<string> ListSnugJudgmentLevel = new List<string>(){"0", "1", "2", "3", "4", "5", "6", "7"}; //No.17

        #region PATCH [No.47]対応
        public static string IV = "[IV]";  //バリデーション用
        #endregion PATCH [No.47]対応

        #region フォントイベント委譲用定数定義

        //TIGHTENING FONT
        private static Font _font;
        /// <summary>
        /// Every font built in this class goes through this converter, which parses strings such as
        /// "Verdana, 9pt"; the parsed font's family or the whole font is then used to construct a
        /// new Font.
        /// </summary>
        private static TypeConverter _Converter = TypeDescriptor.GetConverter(typeof(Font));
        /// <summary>
        /// Snapshot of installed font families taken once at type initialisation; SetFontType
        /// checks names against it, so a font installed while the program runs is treated as
        /// missing.
        /// </summary>
        private static FontFamily[] _ffs = FontFamily.Families;

        //BUTTON
        //フォント切り替え対応
        public const int FONT_SIZE = 9;
        private static string _FONTSIZE_UNIT = @"pt";
        private static string _FONT_COMMON_NAME = @"Verdana";
        private static string _FONT_Nirmala_UI = @"Nirmala UI";
        private static string _FONT_UDPGothic = @"BIZ UDPゴシック";
        /// <summary>
        /// Joined between family and size, e.g. family + ", " + "9" + "pt" gives "Nirmala UI, 9pt"
        /// for the converter.
        /// </summary>
        private static string _FONT_CommaBlank = @", ";

        #endregion フォントイベント委譲用定数定義

        //PARAM DISP
        public static string CONNECTED_TOOL_US = "Read From Connected Tool";
        public static string CONNECTED_TOOL_JP = "接続中の工具";

        public static string OPEN_FILE_TAG = "Open File";
        public static string CREATE_NEW_TAG = "Create New";

        #region [言語]

        public static string LANGUAGE_JP = "JP";
        public static string LANGUAGE_US = "US";
        public static string CHECK_TOOL_JP = "工具";

        #endregion [言語]

        //2015/10/30 IF CONST
        public static string NewParameterName = "newParameter";

        #region IF CONST

        public static string SUB_NEWLINE = @"[N-L]";   //HMI文字列改行文字列
        public static string UNIT_S = @"[s]";          //工具計測単位（s）
        public static string UNIT_MS = @"[ms]";        //工具計測単位（ms）
        public static string UNIT_PERCENT = @"[%]";    //工具計測単位（％）
        public static string UNIT_RPM = @"[rpm]";      //工具計測単位（rpm）
        public static string UNIT_PULSES = @"[pulses]";//工具計測単位（個数）
        public static string UNIT_AD = @"[AD]";        //工具計測単位（AD）
        #endregion IF CONST

        //WORK INFORMATION str
        public static string WORK_RESULT_OK = "OK";
        public static string WORK_RESULT_NOK = "NOK";

        //csv
        private static int _iCSV_OutDelimiter = 0;
        /// <summary>
        /// _iCSV_OutDelimiter indexes this list: 0 gives ',' and 1 gives ';'.
        /// SeparatorSettings4Culture selects 1 in comma-decimal mode, which keeps the CSV delimiter
        /// distinct from the ',' decimal mark.
        /// </summary>
        private static List<char> _list_CsvDellimiter = new List<char>() { ',', ';' };
        /// <summary>
        /// DEC_POINT, MESSAGE_DELIMITER and CSV_DELIMITER start as '.', ";" and ',' and become ',',
        /// "," and ';' in comma mode; DecimalCheck and Code2ErrMessage read them at call time, not
        /// at startup.
        /// </summary>
        public static char DEC_POINT = '.';
        public static string MESSAGE_DELIMITER = ";";
        public static char CSV_DELIMITER = ',';

        /// <summary>
        /// Stays true until SeparatorSettings4Culture finds a comma decimal separator; nothing here
        /// sets it back.
        /// </summary>
        public static bool MODE_JPUS = true;

        //表示ONLY値
        public static double _dTORQUE_UPPER_NON_VALID_VAL = 999.9;
        /// <summary>
        /// The 999.9 upper value above and this 0.0 match the torque sentinels used elsewhere:
        /// ConvertTorqueAD2Nm returns 999.9 for AD 65535 and 0.0 for AD 0, and CheckCTDT treats
        /// limits equal to them as unset.
        /// </summary>
        public static double _dTORQUE_LOWER_NON_VALID_VAL = 0.0;
        public static double _dANGLE_NL_UPPER_NON_VALID_VAL = 99999.0;
        public static double _dANGLE_NL_LOWER_NON_VALID_VAL = 0.0;
        public static double _dANGLE_AS_UPPER_NON_VALID_VAL = 9999.0;
        public static double _dANGLE_AS_LOWER_NON_VALID_VAL = 0.0;

        //【興味214】ボタンのフォント色を変更するのに必要
        public static Color BtnEnableForeColor
        {
            get { return _cBtnEnableForeColor; }
        }
        public static Color BtnEnableBackColor
        {
            get { return _cBtnEnableBackColor; }
        }
        public static Color BtnDisableForeColor
        {
            get { return _cBtnDisableForeColor; }
        }
        public static Color BtnDisableBackColor
        {
            get { return _cBtnDisableBackColor; }
        }

        public static Color UCtlEnableForeColor
        {
            get { return _cUCtlEnableForeColor; }
        }
        public static Color UCtlEnableBackColor
        {
            get { return _cUCtlEnableBackColor; }
        }
        public static Color UCtlEnableInactiveBackColor
        {
            get { return _cUCtlEnableInactiveBackColor; }
        }
        public static Color UCtlFocusForeColor
        {
            get { return _cUCtlFocusForeColor; }
        }
        public static Color UCtlFocusBackColor
        {
            get { return _cUCtlFocusBackColor; }
        }
        public static Color UCtlDisableForeColor
        {
            get { return _cUCtlDisableForeColor; }
        }
        public static Color UCtlDisableBackColor
        {
            get { return _cUCtlDisableBackColor; }
        }
        public static Color UCtlWDisableBackColor
        {
            get { return _cUCtlWDisableBackColor; }
        }
        public static Color UCtlDisconnectForeColor
        {
            get { return _cUCtlDisconnectForeColor; }
        }
        public static Color UCtlDisconnectBackColor
        {
            get { return _cUCtlDisconnectBackColor; }
        }
        public static Color UCtlOpenFileForeColor
        {
            get { return _cUCtlOpenFileForeColor; }
        }

        public static bool ShowOffsetParam
        {
            get => _bShowOffsetParam;
            set => _bShowOffsetParam = value;
        }

        public static bool ShowTargetWorkParam
        {
            get => _bShowTargetWorkParam;
            set => _bShowTargetWorkParam = value;
        }

        //[Call by]CommonDefine.CSV_OutSeparetor =  
        public static int CSV_OutSeparatorNo
        {
            get { return _iCSV_OutDelimiter; }
            set { _iCSV_OutDelimiter = value; }
        }

        //[Call by]CommonDefine.CSV_Sep = 
        public static char Get_CSV_OutputSeparetorChar
        {
            // The setter of CSV_OutSeparatorNo does not check its value, so any number other than
            // 0 or 1 makes this getter throw ArgumentOutOfRangeException.
            get { return _list_CsvDellimiter[_iCSV_OutDelimiter]; }
        }

        //定格トルクの単位
        public static int UnitSelNo
        {
            get { return _unitSel; }
            // Not range-checked: a value outside 0 to 2 makes StrTorqueUnit and DecCoeffTrq throw
            // IndexOutOfRangeException on their next read, and every unit conversion and range
            // check here reads them.
            set { _unitSel = value; }
        }

        //ヒストリー-オプションで使用する以外の単位変更で使用
        public static string StrTorqueUnit
        {
            get { return _unitTrqArray[_unitSel]; }
        }

        public static string[] StrTorqueUnitArray
        {
            // Returns the internal array itself, so writing an element through it changes the unit
            // names for all readers; DecCoeffTrqArray below behaves the same way for the factors.
            get { return _unitTrqArray; }
        }

        public static decimal DecCoeffTrq
        {
            get { return _coeffTrqArray[_unitSel]; }
        }

        public static decimal[] DecCoeffTrqArray
        {
            get { return _coeffTrqArray; }
        }

        /// <summary>
        /// マイドキュメント + ToolManager
        /// </summary>
        public static string TopDataFolderPath => _topDataFolderPath;

        public static void SetTopDataFolderPath(string value)
        {
            // Derives the History and Parameter paths at the same time, so all three stay
            // consistent; "D:\Data" gives "D:\Data\History" and "D:\Data\Parameter" on Windows.
            // Nothing is created or checked on disk.
            _topDataFolderPath = value;
            _historyFolderPath = _topDataFolderPath + Path.DirectorySeparatorChar + STR_HISTORY;
            _paramFolderPath = _topDataFolderPath + Path.DirectorySeparatorChar + STR_PARAMETER;
        }

        /// <summary>
        /// マイドキュメント + ToolManager + History
        /// </summary>
        public static string HistoryFolderPath => _historyFolderPath;

        /// <summary>
        /// マイドキュメント + ToolManager + Parameter
        /// </summary>
        public static string ParamFolderPath => _paramFolderPath;

        //wav用ブザー音調整の設定数
        public static int CountBuzzer
        {
            get { return _countBuzzer; }
            set { _countBuzzer = value; }
        }

        //＜片側転値リセット機能＞設定数
        public static int CountCrossThreadReduction
        {
            get { return _countCrossThreadReduction; }
            set { _countCrossThreadReduction = value; }
        }

        //＜スナグ検出設定＞設定数
        public static int CountSnugMode
        {
            get { return _countSnugMode; }
            set { _countSnugMode = value; }
        }

        //＜波形記録条件＞設定数
        public static int CountWaveDataSaveTiming
        {
            get { return _countWaveDataSaveTiming; }
            set { _countWaveDataSaveTiming = value; }
        }

        public static Font APPLY_FONT
        {
            // Null until SetFontType or SetFont4AllControls has built a font.
            get { return _font; }
        }

        //---

        //Parameterのタブの各コンボボックスに入れる文字列
        public static List<string> ListSnugMethod      //スナグ検出方法
        {
            get { return _listSnugMethod; }
            set { _listSnugMethod = value; }
        }

        public static List<string> ListCrossThreadReduction    //片側転値リセット機能
        {
            get { return _listCrossThreadReduction; }
            set { _listCrossThreadReduction = value; }
        }

        public static List<string> ListToolMode     //工具モード
        {
            get { return _listToolMode; }
            set { _listToolMode = value; }
        }

        public static List<string> ListStoreTiming  //波形保存条件
        {
            get { return _listStoreTiming; }
            set { _listStoreTiming = value; }
        }

        public static List<string> ListBuzzer       //ブザー音調整
        {
            get { return _listBuzzer; }
            set { _listBuzzer = value; }
        }

        public static bool[] ListPanelDisp
        {
            get { return _listPanelDisp; }
            set { _listPanelDisp = value; }
        }

        //初期値として使用
        public static ParameterInfo InitParamData
        {
            get { return _intParamData; }
            set { _intParamData = value; }
        }

        //2015/09/30 gmL600、MHの最大・最小値変更によって必要
        //以下2メソッド追加
        public static double CT_MAX
        {
            get {return OFFSET_CT_MAX;}
        }
        
        public static double CT_MIN
        {
            get {return OFFSET_CT_MIN;}
        }
        
        public static string GetUICulture(int no)
        {
            int index = no;

            // Any index outside 0 to 1, including negative ones, falls back to index 1, so
            // GetUICulture(5) returns "en-US".
            if (no < 0 || no >= _uiCultureArray.Length)
            {
                index = 1;
            }

            return _uiCultureArray[index];
        }

        //2016/4/13 オフセットテキストボックスに小数点を区切り文字のロケールで入力させたい
        public static void SeparatorSettings4Culture()
        {
            string strCulture = System.Globalization.CultureInfo.CurrentCulture.Name;
            int index = Array.IndexOf(_uiCultureArray, strCulture);

            // The decision uses the current culture's formatting of 1.23: under a culture that
            // prints "1,23" the comma settings below are applied. The method only switches towards
            // comma mode and never back.
            if ((1.23).ToString().Contains(","))
            {
                MODE_JPUS = false;
                //使えるように設定
                CommonDefine.DEC_POINT = ',';
                //10.01.11 V2.14.03.0 CSVセパレータは切り替えてやる
                CommonDefine._iCSV_OutDelimiter = 1;
                CommonDefine.CSV_DELIMITER = CommonDefine._list_CsvDellimiter[CommonDefine._iCSV_OutDelimiter];
                CommonDefine.MESSAGE_DELIMITER = ",";

                // Replaces the period in the first socket label with a comma; a second call finds
                // no period and changes nothing.
                CommonDefine.ListSocketLength[0] = CommonDefine.ListSocketLength[0].Replace(CommonDefine.STR_PERIOD, CommonDefine.STR_COMMA);
            }
        }

        //ツールリストをソート（降順）
        public static void SortToolList(ref List<ToolInformation> lstTI)
        {
            int iNum = lstTI.Count;

            for (int i = 0; i < iNum; i++)
            {
                // LastAccess is refreshed from each HistoryFolder's last write time before
                // sorting, so the order reflects the disk at call time; the comparison of b
                // against a then puts the most recently written folder first, and the caller's
                // list is sorted in place.
                lstTI[i].LastAccess = File.GetLastWriteTime(lstTI[i].HistoryFolder);
            }

            //ソート（降順）
            lstTI.Sort((a, b) => b.LastAccess.CompareTo(a.LastAccess));
        }

        //コントロール初期化
        public static void Control_EnabledChanged_COLOR(Object sender)
        {
            // X CommonDefine の BtnEnableForeColor にて初期化
            if (sender.GetType().Equals(typeof(Button)))
            {
                // The type tests above use exact GetType equality, so a control derived from
                // Button, ComboBox, CheckBox or Label matches no branch and keeps its colours, as
                // does any other control type.
                Button btn = (Button)sender;
                if (btn.Enabled)
                {
                    btn.ForeColor = BtnEnableForeColor;
                    btn.BackColor = BtnEnableBackColor;
                }
                else
                {
                    btn.ForeColor = BtnDisableForeColor;
                    btn.BackColor = BtnDisableBackColor;
                }
            }
            else if (sender.GetType().Equals(typeof(ComboBox)))
            {
                // Enabled combo boxes take window colours like text boxes; disabled ones, like
                // disabled check boxes and labels, borrow the disabled button colours.
                ComboBox cb = (ComboBox)sender;
                if (cb.Enabled)
                {
                    cb.ForeColor = SystemColors.WindowText;
                    cb.BackColor = CommonDefine.TbNormalColor;
                }
                else
                {
                    cb.ForeColor = CommonDefine.BtnDisableForeColor;
                    cb.BackColor = CommonDefine.BtnDisableBackColor;
                }
            }
            else if (sender.GetType().Equals(typeof(CheckBox)))
            {
                CheckBox ckb = (CheckBox)sender;
                if (ckb.Enabled)
                {
                    ckb.ForeColor = CommonDefine.LblNormalForeColor;
                    ckb.BackColor = CommonDefine.CtrlNormalColor;
                }
                else
                {
                    ckb.ForeColor = CommonDefine.BtnDisableForeColor;
                    ckb.BackColor = CommonDefine.BtnDisableBackColor;
                }
            }
            else if (sender.GetType().Equals(typeof(Label)))
            {
                Label lbl = (Label)sender;
                if (lbl.Enabled)
                {
                    lbl.ForeColor = CommonDefine.LblNormalForeColor;
                    lbl.BackColor = CommonDefine.TbNormalColor;
                }
                else
                {
                    lbl.ForeColor = CommonDefine.BtnDisableForeColor;
                    lbl.BackColor = CommonDefine.BtnDisableBackColor;
                }
            }
        }

        //コンボボックス共通化
        public static void ComboBox_DrawItem(Object sender, DrawItemEventArgs e, bool strEmpty = false)
        {
            // Draws one item of an owner-drawn combo box; e.Index is -1 when no item is selected,
            // and then a placeholder is drawn instead of an item.
            e.DrawBackground();

            ComboBox combo = (ComboBox)sender;

            // The back colour is reassigned on every draw, so it follows the Enabled state without
            // a separate handler; disabled boxes use SafetyModeOffForeColor as their back colour.
            if (combo.Enabled)
            {
                combo.BackColor = CommonDefine.TbNormalColor;
            }
            else
            {
                combo.BackColor = CommonDefine.SafetyModeOffForeColor;
            }

            // The placeholder is the CMNcbxSelect resource text, or an empty string when strEmpty
            // is true.
            string defaultItem = Resources.CMNcbxSelect;
            if (strEmpty)
            {
                defaultItem = "";
            }
            string txt = e.Index > -1 ? combo.Items[e.Index].ToString() : defaultItem;
            // A new 9 pt regular font in the common family is built for each item, independent of
            // the combo box's own Font and of APPLY_FONT; it and the brush are disposed after
            // drawing.
            Font font = new Font(((Font) _Converter.ConvertFromString(CommonDefine._FONT_COMMON_NAME + CommonDefine._FONT_CommaBlank + CommonDefine.FONT_SIZE.ToString() + CommonDefine._FONTSIZE_UNIT)).FontFamily, 
                                 FONT_SIZE, FontStyle.Regular);
            Brush b = new SolidBrush(e.ForeColor);
            // Centres the text vertically: a 20-pixel item with a 14-pixel text height draws the
            // text 3 pixels below the item's top.
            float stringDrawH = (e.Bounds.Height - e.Graphics.MeasureString(txt, font).Height) / 2;
            e.Graphics.DrawString(txt, font, b, e.Bounds.X, e.Bounds.Y + stringDrawH);
            font.Dispose();
            b.Dispose();
        }
        #endregion [SYNETIX CommonDefine]

        #region [ファイルNAME/フォルダNAME INPUTCHECK処理]
        /// <summary>
        /// ファイルパス問題なければtrue
        /// パスに禁止文字列があるとfalse
        /// </summary>
        /// <param name="path">パスまたはファイル名</param>
        /// <param name="isFileName">trueでファイル名、falseでパス名</param>
        public static bool IsSafePath(string path, bool isFileName)
        {
            // Null or empty input returns false before any other check, so callers get false
            // rather than an exception.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            string fileName;
            char[] illegalChars;
            // For a file name the whole string must avoid the invalid file-name characters, which
            // include the path separators; for a path only invalid path characters are checked,
            // and the leading-space test below looks at the last segment only.
            if (isFileName)
            {
                illegalChars = Path.GetInvalidFileNameChars(); // ファイル名に使用できない文字
                fileName = path;
            }
            else
            {
                illegalChars = Path.GetInvalidPathChars();    // パス名に使用できない文字
                fileName = Path.GetFileName(path);
            }

            if (path.IndexOfAny(illegalChars) >= 0)
            {
                return false;
            }

            // Rejects a name that begins with a half-width or full-width space; in path mode
            // "C:\dir\ a.csv" fails because its last segment is " a.csv", while spaces inside a
            // name are accepted.
            if (fileName.StartsWith(" ") || fileName.StartsWith("　"))//半角スペースまたは全角スペース
            {
                return false;
            }

            //予約語にひっかるパスか
            string strCP = @"(^|\\|/)(CON|PRN|AUX|NUL|CLOCK\$|COM[0-9]|LPT[0-9])(\.|\\|/|$)";
            // The pattern matches a reserved device name as a whole segment followed by a dot, a
            // separator or the end, ignoring case: "C:\out\con.csv" and "nul" fail, while
            // "console.csv" passes because "s" follows "con".
            if (Regex.IsMatch(path, strCP, RegexOptions.IgnoreCase))
            {
                return false;
            }

            return true;
        }
        #endregion [ファイルNAME/フォルダNAME INPUTCHECK処理]

        #region [ファイルNAME重複確認処理]
        /// <summary>
        /// ファイルネームが重複しているか確認する関数
        /// </summary>
        /// <param name="fileNamePath">完全パスTYPEのファイルネーム</param>
        /// <returns>ファイルが存在しない、または上書きが承認されればtrueを返す</returns>
        public static bool CheckFileName(string fileNamePath)
        {
            // Returns true at once when no file exists at the path; otherwise the overwrite dialog
            // is shown and any result other than Yes returns false.
            if(File.Exists(fileNamePath))
            {
                string warningCaption = Resources.MSG_CCD13 + Environment.NewLine;
                warningCaption = warningCaption         + Resources.MSG_CCD14 + Environment.NewLine;
                warningCaption = warningCaption         + Resources.MSG_CCD16;                          //そのデータで上書き保存しますか？

                Form_MessageDialog FMD = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, warningCaption, Resources.CMNbtnCanccel, Resources.CMNbtnOK, true, false, true);
                DialogResult st = FMD.ShowDialog();
                FMD.Dispose();

                //warningのときの動き
                if(st != DialogResult.Yes)
                {
                    return false;
                }

                //OKを押したので
                try {
                    File.Move(fileNamePath, fileNamePath);
                } catch(Exception) {
                    MessageBox.Show(Resources.MSG_CEC09, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
        #endregion [ファイルNAME重複確認処理]

        #region [MANU用バイナリー保存]
        //Manu用パラメーターファイルバイナリー保存
        //2015/9/24 戻り値返すMethodに変更する
        public static bool SaveParameter(String filePath, ParameterInfo clsPI)
        {
            bool ret = true;
            try {
                // FileMode.Create truncates an existing file. The order of writes below is the
                // file format: LoadParameter reads the same fields in the same order, so adding,
                // removing or moving a field here needs the same change there.
                using(BinaryWriter bw = new BinaryWriter(new FileStream(filePath, FileMode.Create, FileAccess.Write))) {
                    //バージョン入れる
                    bw.Write(Form_Main.internalSoftVersion); // ソフトウェアバージョン保存

                    bw.Write(clsPI.ToolMode);
                    // BinaryWriter writes the string with a length prefix; a null Comment makes
                    // Write throw, which the catch below turns into a false result.
                    bw.Write(clsPI.Comment);
                    bw.Write(clsPI.ToolModelType);
                    bw.Write(clsPI.TorqueTarget);
                    bw.Write(clsPI.TorqueMAXlimit);
                    bw.Write(clsPI.TorqueMINlimit);
                    bw.Write(clsPI.TorqueMAXlimitFlag);
                    bw.Write(clsPI.TorqueMINlimitFlag);
                    bw.Write(clsPI.TorqueMaxTolerance);
                    bw.Write(clsPI.TorqueMinTolerance);
                    bw.Write(clsPI.TorqueOffsetCT);
                    bw.Write(clsPI.TorqueOffsetDT);
                    bw.Write(clsPI.TorqueSocketLength);
                    bw.Write(clsPI.BoltSize);
                    bw.Write(clsPI.HitsNumber);   //G. REV.201, REV.301, REV.601
                    bw.Write(clsPI.ConstantSpeedControlSpeed);
                    bw.Write(clsPI.AngleShutOff);
                    bw.Write(clsPI.AngleNLmaxlimit);
                    bw.Write(clsPI.AngleNLminlimit);
                    bw.Write(clsPI.AngleNLmaxlimitFlag);
                    bw.Write(clsPI.AngleNLminlimitFlag);
                    bw.Write(clsPI.AngleASmaxlimit);
                    bw.Write(clsPI.AngleASminlimit);
                    bw.Write(clsPI.AngleASmaxlimitFlag);
                    bw.Write(clsPI.AngleASminlimitFlag);
                    bw.Write(clsPI.RpmNoLoadValue);
                    bw.Write(clsPI.RpmVariableSpeedCont);
                    bw.Write(clsPI.SnugMode);
                    bw.Write(clsPI.SnugDetectThresh);
                    bw.Write(clsPI.SnugDetectStartAngle);
                    bw.Write(clsPI.SnugPointTorque);
                    bw.Write(clsPI.WaveDataSaveTiming);   //G. REV.201, REV.301, REV.601
                    bw.Write(clsPI.DisableReverse);  //G. REV.201, REV.301, REV.601
                    bw.Write(clsPI.RundownErrDetecValue);
                    bw.Write(clsPI.RetightPrevention);
                    bw.Write(clsPI.CrossThreadReduction);
                    bw.Write(clsPI.SSUStiming);
                    bw.Write(clsPI.SnugDetectDelay);
                    bw.Write(clsPI.CancelBeforeSnug);
                    bw.Write(clsPI.Buzzer); //G. REV.301, REV.601

                    //＜支援情報＞＞＜安全装置対象機種＞の使用可能・不可能表示用
                    //トルク上限値が有効値
                    bw.Write(clsPI.TorqueMAXlimitFlag);  //G. REV.201, REV.301, REV.601
                    //トルク下限値が有効値
                    bw.Write(clsPI.TorqueMINlimitFlag);  //G. REV.201, REV.301, REV.601
                    //無負荷回転角度上限値が有効値
                    bw.Write(clsPI.AngleNLmaxlimitFlag); //G. REV.201, REV.301, REV.601
                    //無負荷回転角度下限値が有効値
                    bw.Write(clsPI.AngleNLminlimitFlag); //G. REV.201, REV.301, REV.601
                    //スナグ後回転角度上限値が有効値
                    bw.Write(clsPI.AngleASmaxlimitFlag); //G. REV.201, REV.301, REV.601
                    //スナグ後回転角度下限値が有効値
                    bw.Write(clsPI.AngleASminlimitFlag); //G. REV.201, REV.301, REV.601
                    // 06.36 V2.15.05.S2
                    // 個体バラツキ率設定
                    bw.Write(clsPI.IndividualVariationFlag);
                    // スナグ足切判定レベル設定
                    bw.Write(clsPI.SnugJudgmentLevel);
                }
            } catch (Exception e) {
                // Any failure is printed to the console, logged and returned as false; a file
                // already created by FileMode.Create stays behind, possibly truncated.
                Console.WriteLine(e.Message);
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                ret = false;
            }
            return ret;
        }

        //Manu用パラメーターファイルバイナリー読み込み
        //2015/9/24 戻り値返すMethodに変更する
        public static bool LoadParameter(String filePath, ref ParameterInfo clsPI)
        {
            bool ret = true;
            double dVersion = 0.0;
            try {
                // Reads the fields in SaveParameter's order; each Read call must match the type
                // its Write used, or every later field is misread.
                using(BinaryReader br = new BinaryReader(new FileStream(filePath, FileMode.Open, FileAccess.Read))) {
                    // dVersion is used only by the check at the end that decides whether the two
                    // trailing fields exist.
                    dVersion = br.ReadDouble();// ソフトウェアバージョン

                    clsPI.ToolMode = br.ReadInt32();
                    clsPI.Comment = br.ReadString();
                    clsPI.ToolModelType = br.ReadInt32();
                    clsPI.TorqueTarget = br.ReadDouble();
                    clsPI.TorqueMAXlimit = br.ReadDouble();
                    clsPI.TorqueMINlimit = br.ReadDouble();
                    // These flags are read again after Buzzer, and the later values are the ones
                    // clsPI keeps.
                    clsPI.TorqueMAXlimitFlag = br.ReadBoolean();  //G. REV.201, REV.301, REV.601
                    clsPI.TorqueMINlimitFlag = br.ReadBoolean();  //G. REV.201, REV.301, REV.601
                    clsPI.TorqueMaxTolerance = br.ReadDouble();
                    clsPI.TorqueMinTolerance = br.ReadDouble();
                    //オフセットCT/DTの値を読み込む
                    clsPI.TorqueOffsetCT = br.ReadDouble();
                    clsPI.TorqueOffsetDT = br.ReadDouble();
                    clsPI.TorqueSocketLength = br.ReadInt32();
                    clsPI.BoltSize = br.ReadInt32();
                    clsPI.HitsNumber = br.ReadInt32();   //G. REV.201, REV.301, REV.601
                    clsPI.ConstantSpeedControlSpeed = br.ReadInt32();
                    clsPI.AngleShutOff = br.ReadBoolean();
                    clsPI.AngleNLmaxlimit = br.ReadDouble();
                    clsPI.AngleNLminlimit = br.ReadDouble();
                    clsPI.AngleNLmaxlimitFlag = br.ReadBoolean();  //G. REV.201, REV.301, REV.601
                    clsPI.AngleNLminlimitFlag = br.ReadBoolean();  //G. REV.201, REV.301, REV.601
                    clsPI.AngleASmaxlimit = br.ReadDouble();
                    clsPI.AngleASminlimit = br.ReadDouble();
                    clsPI.AngleASmaxlimitFlag = br.ReadBoolean();  //G. REV.201, REV.301, REV.601
                    clsPI.AngleASminlimitFlag = br.ReadBoolean();  //G. REV.201, REV.301, REV.601
                    clsPI.RpmNoLoadValue = br.ReadDouble();
                    clsPI.RpmVariableSpeedCont = br.ReadBoolean();
                    clsPI.SnugMode = br.ReadInt32();
                    clsPI.SnugDetectThresh = br.ReadDouble();
                    clsPI.SnugDetectStartAngle = br.ReadDouble();
                    clsPI.SnugPointTorque = br.ReadDouble();
                    clsPI.WaveDataSaveTiming = br.ReadInt32();   //G. REV.201, REV.301, REV.601
                    clsPI.DisableReverse = br.ReadBoolean();  //G. REV.201, REV.301, REV.601
                    clsPI.RundownErrDetecValue = br.ReadDouble();
                    clsPI.RetightPrevention = br.ReadDouble();
                    clsPI.CrossThreadReduction = br.ReadInt32();
                    clsPI.SSUStiming = br.ReadDouble();
                    clsPI.SnugDetectDelay = br.ReadDouble();
                    clsPI.CancelBeforeSnug = br.ReadBoolean();
                    clsPI.Buzzer = br.ReadInt32();   //G. REV.301, REV.601

                    //＜支援情報＞＞＜安全装置対象機種＞の使用可能・不可能表示用
                    //トルク上限値が有効値
                    clsPI.TorqueMAXlimitFlag = br.ReadBoolean();
                    //トルク下限値が有効値   
                    clsPI.TorqueMINlimitFlag = br.ReadBoolean();
                    //無負荷回転角度上限値が有効値
                    clsPI.AngleNLmaxlimitFlag = br.ReadBoolean();
                    //無負荷回転角度下限値が有効値
                    clsPI.AngleNLminlimitFlag = br.ReadBoolean();
                    //スナグ後回転角度上限値が有効値
                    clsPI.AngleASmaxlimitFlag = br.ReadBoolean();
                    //スナグ後回転角度下限値が有効値
                    clsPI.AngleASminlimitFlag = br.ReadBoolean();
                    //06.35 2009.05.20 V2.15.05.S2
                    //個体バラツキの有無
                    clsPI.IndividualVariation = IsIndividualVariation(clsPI.ToolModelType);
                    //初期値
                    clsPI.IndividualVariationFlag = false;
                    // Defaults for older files: when the leading version is below 1.050002 the
                    // file ends after the repeated limit flags, so IndividualVariationFlag stays
                    // false and SnugJudgmentLevel stays 0.
                    clsPI.SnugJudgmentLevel = 0;

                    // 08.09 2019.01.18 V2.17.01.S1
                    // FW version T:V2.60,R:V3.31以降は、個体ばらつき設定有無とスナグ足切レベル取得   
                    if(dVersion.CompareTo(1.050002)>=0)
                    {
                        //個体バラツキの設定 08.09追加
                        clsPI.IndividualVariationFlag = br.ReadBoolean();
                        //スナグ足切判定レベル設定
                        clsPI.SnugJudgmentLevel = br.ReadInt32();
                    }
                }
            } catch (Exception e) {
                // On failure clsPI keeps whatever was read before the error; a short file
                // (EndOfStreamException) or a stored ToolModelType outside ListModelGroup, which
                // makes IsIndividualVariation throw, both end here with false.
                Console.WriteLine(e.Message);
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                ret = false;
            }
            return ret;
        }
        #endregion [MANU用バイナリー保存]

        #region [点検情報ファイルの読み込み/切り返し/返送/リセット]
        /// <summary>
        /// 工具型式ごとの定義ファイルから初期パラメータを読み込む
        /// </summary>
        /// <param name="toolType">工具型式の番号（ListModelTypeの添え字）</param>
        /// <param name="clsPI">読み込み先</param>
        public static SYNETIX_RESULT ReadParameterInfoFromFile(int toolType, ref ParameterInfo clsPI)
        {
            //2015/10/14 戻り値で結果を受け取って、結果を見て処理結果ポップアップを出す仕様に変更
            SYNETIX_RESULT ret = SYNETIX_RESULT.NG;
            //パス
            string strIdentify = ListModelType[toolType].Replace(First3CharOfModel, "") + EXT_IDFN;
            // The file name is the ListModelType entry with every occurrence of First3CharOfModel
            // removed, plus .idfn, in a define folder under the process's current directory, so
            // the result depends on the working directory. The entry lookup runs before the try,
            // so a toolType outside the list throws to the caller instead of returning NG.
            string fileName = Directory.GetCurrentDirectory()+ Path.DirectorySeparatorChar + STR_DEFINE + Path.DirectorySeparatorChar + strIdentify;
            try
            {
                // The .idfn layout differs from the parameter file read by LoadParameter: it has
                // no version or comment, carries the offset tuning values CTalpha through
                // CTtuneLargeStep, and stores the snug level in the middle.
                using (BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read)))
                {
                    //パラメータ情報
                    clsPI.ToolMode = br.ReadInt32();
                    //工具の型式を格納
                    clsPI.ToolModelType = br.ReadInt32();
                    //工具型式ごとの個体バラつきの有無
                    clsPI.IndividualVariation = IsIndividualVariation(clsPI.ToolModelType);
                    //個体バラツキの設定 08.09追加
                    clsPI.IndividualVariationFlag = br.ReadBoolean();
                    
                    clsPI.TorqueTarget = br.ReadDouble();
                    clsPI.TorqueMAXlimit = br.ReadDouble();
                    clsPI.TorqueMINlimit = br.ReadDouble();
                    clsPI.TorqueMaxTolerance = br.ReadDouble();
                    clsPI.TorqueMinTolerance = br.ReadDouble();
                    clsPI.TorqueOffsetCT = br.ReadDouble();
                    clsPI.TorqueOffsetDT = br.ReadDouble();
                    clsPI.CTalpha = br.ReadDouble();
                    clsPI.DTbeta = br.ReadDouble();

                    clsPI.DTtuneRate = br.ReadInt32();
                    clsPI.DTtuneVal = br.ReadDouble();
                    clsPI.DTtuneLargeVal = br.ReadInt32();
                    clsPI.CTtuneLower = br.ReadDouble();
                    clsPI.CTtuneUpper = br.ReadDouble();
                    clsPI.CTtuneStep = br.ReadDouble();
                    clsPI.CTtuneLargeStep = br.ReadInt32();

                    //パラメータ情報
                    clsPI.TorqueSocketLength = br.ReadInt32();
                    clsPI.BoltSize = br.ReadInt32();
                    clsPI.HitsNumber = br.ReadInt32();
                    clsPI.ConstantSpeedControlSpeed = br.ReadInt32();

                    clsPI.AngleShutOff = br.ReadBoolean();
                    clsPI.AngleNLmaxlimit = br.ReadDouble();
                    clsPI.AngleNLminlimit = br.ReadDouble();
                    clsPI.AngleASmaxlimit = br.ReadDouble();
                    clsPI.AngleASminlimit = br.ReadDouble();

                    clsPI.RpmNoLoadValue = br.ReadDouble();
                    clsPI.RpmVariableSpeedCont = br.ReadBoolean();
                    
                    clsPI.SnugMode = br.ReadInt32();
                    clsPI.SnugDetectThresh = br.ReadDouble();
                    clsPI.SnugDetectStartAngle = br.ReadDouble();
                    clsPI.SnugPointTorque = br.ReadDouble();
                    //スナグ判定レベル設定 08.09追加
                    clsPI.SnugJudgmentLevel = br.ReadInt32();
                    
                    clsPI.WaveDataSaveTiming = br.ReadInt32();
                    clsPI.DisableReverse = br.ReadBoolean();

                    clsPI.RundownErrDetecValue = br.ReadDouble();
                    clsPI.RetightPrevention = br.ReadDouble();

                    clsPI.CrossThreadReduction = br.ReadInt32();
                    clsPI.SSUStiming = br.ReadDouble();
                    clsPI.SnugDetectDelay = br.ReadDouble();
                    clsPI.CancelBeforeSnug = br.ReadBoolean();
                    clsPI.Buzzer = br.ReadInt32();

                    // Values that the definition file does not hold are fixed here: an empty
                    // comment and every limit flag enabled.
                    clsPI.Comment = "";

                    clsPI.TorqueMAXlimitFlag = true;
                    clsPI.TorqueMINlimitFlag = true;
                    clsPI.AngleNLmaxlimitFlag = true;
                    clsPI.AngleNLminlimitFlag = true;
                    clsPI.AngleASmaxlimitFlag = true;
                    clsPI.AngleASminlimitFlag = true;

                    // OK is set only after every field has been read; a missing or short file
                    // leaves NG, with clsPI possibly holding the fields read before the failure.
                    ret = SYNETIX_RESULT.OK;
                }
            }
            catch (Exception e)
            {
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
            }

            return ret;
        }

        /// <summary>
        /// 定義ファイルから、α、βを読みだして取得してやる
        /// </summary>
        public static void GetDefaultValToAlphaBeta(ref ParameterInfo retPi)
        {
            // Reads the whole definition into a scratch object and copies only CTalpha and DTbeta,
            // so retPi keeps all other values; when the read is not OK retPi is left unchanged.
            // retPi.ToolModelType must be a valid ListModelType index.
            ParameterInfo pi = new ParameterInfo();
            if (ReadParameterInfoFromFile(retPi.ToolModelType, ref pi).Equals(SYNETIX_RESULT.OK))
            {
                retPi.CTalpha = pi.CTalpha;
                retPi.DTbeta = pi.DTbeta;
            }
        }
        #endregion [点検情報ファイルの読み込み/切り返し/返送/リセット]

        #region [CHECK COMMENT INPUTSIZE]
        /// <summary>
        /// バイナリで保存するコメントが指定バイト数におさまっているかどうかを判定するメソッド
        /// </summary>
        /// <param name="text">チェックしたい文字列</param>
        /// <param name="num">指定バイト数</param>
        /// <returns>OK = true, NG = false</returns>
        public static bool IsOKTextSize(string text, int num)
        {
            bool ret = true;

            //Shift-JISでエンコードする
            int count = Encoding.GetEncoding("Shift_JIS").GetByteCount(text);

            // Only for a PRESET_COUNT check, text whose every character takes two Shift_JIS bytes
            // gets the PRESET_COUNT_FULLWIDE limit: 15 full-width characters give 30 bytes and
            // pass, while 2 half-width plus 12 full-width characters give 26 bytes, not 28, so the
            // limit stays 25 and the text fails. Any other num is used unchanged.
            if(num == PRESET_COUNT && count == (text.Length*2))
                num = PRESET_COUNT_FULLWIDE;

            //上限を超えちゃったらfalse
            if (count > num)
            {
                ret = false;
            }
            return ret;
        }
        #endregion [CHECK COMMENT INPUTSIZE]

        /// <summary>
        /// Tool_ManagerフォルダにEYFMH.txtファイルを生成
        /// </summary>
        /// <param name="strFP">Tool_managerフォルダのパス</param>
        /// <param name="bDlt">すでにeyfmh.txtファイルが存在している場合、削除するかどうか true=削除</param>
        public static void CreateHiddenFile(string strFP, bool bDlt)
        {
            // Every error, including a folder that does not exist, is swallowed, so the caller
            // gets no sign of whether the hidden marker file now exists.
            try
            {
                // The marker file is STR_SYNETIX plus ".txt" inside strFP.
                string strFile = strFP + Path.DirectorySeparatorChar + STR_SYNETIX + EXT_TXT;

                //Tool_Managerフォルダのeyfmh.txtファイルが存在する場合、削除する
                if ((File.Exists(strFile) & bDlt))
                {
                    // Creating over an existing hidden file raises an access error, so with bDlt
                    // false and the file already present, the File.Create call below fails, the
                    // catch swallows it and the file stays as it was.
                    File.Delete(strFile);
                }

                //Tool_Managerフォルダにeyfmh.txtファイルを生成
                using (File.Create(strFile))
                {
                    //属性 > 隠しファイル にチェックを入れたTool_ManagerフォルダのEYFMH.txtファイルを生成
                    FileAttributes atr = File.GetAttributes(strFile);
                    // The Hidden flag is added with |= so the other attributes the new file
                    // already has are kept.
                    atr |= FileAttributes.Hidden;
                    File.SetAttributes(strFile, atr);
                }
            }//Tool_Managerフォルダに生成に失敗
            catch
            {
                //自動削除に関わらないので放置
            }
        }

        /// <summary>
        /// フォルダ名がツールのシリアル番号か判定する
        /// </summary>
        /// <param name="strFNname">フォルダ名</param>
        /// <returns>ツールのシリアル番号ではない場合False</returns>
        public static bool CheckToolFolderName(string strFNname)
        {
            bool bRet = false;
            int iDummy;
            // A folder name qualifies only when it is SERIALnumber_Length (13) characters long,
            // its first five characters with the First3CharOfModel prefix form an entry of
            // ListModelType, and its last eight characters parse as an int; only eight-character
            // entries that begin with that prefix can match the built key.
            if (strFNname.Length == CommonDefine.SERIALnumber_Length)
            {
                //シリアル番号のツール型式部分（EYF●●）を取り出す
                string strT = CommonDefine.First3CharOfModel + strFNname.Substring(0, 5);

                if (CommonDefine.ListModelType.IndexOf(strT) >= 0)
                {
                    // int.TryParse with its default style accepts a leading sign and surrounding
                    // white space, so a trailing part such as "-1234567" also passes; the parsed
                    // value is discarded.
                    if (int.TryParse(strFNname.Substring(5, 8), out iDummy))
                    {
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        public static void AddItem2ComboBox(ComboBox cbObj, WorkInformation clsWinfo, List<WorkSummary> lstWsummary)
        {
            // Items are appended without clearing the box, and SelectedIndex is set to the list
            // index i, which lines up with the box only when it starts empty.
            int iNum = lstWsummary.Count;
            for(int i = 0; i < iNum; i++)
            {
                string strD;
                // With the JP language resource the date is "yyyy/MM/dd"; otherwise it is
                // "MMMM/dd/yyyy" with the full English month name. The time of day is dropped in
                // both.
                if (Resources.CMNstrLanguage.Equals(CommonDefine.LANGUAGE_JP))
                {
                    DateTime dateTime;
                    dateTime = lstWsummary[i].WorkDateTime;
                    dateTime = dateTime.Date;
                    strD = dateTime.ToString("yyyy/MM/dd");
                }
                else
                {
                    DateTime dateTime;
                    dateTime = lstWsummary[i].WorkDateTime;
                    dateTime = dateTime.Date;
                    strD = dateTime.ToString("MMMM/dd/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                }
                // The number in brackets is the text after the last underscore of the file name
                // minus ".sdt", with leading zeros removed: "1234_000042.sdt" gives "[42] "
                // followed by the date. A name without an underscore uses the whole name, and an
                // all-zero part gives "[] ".
                string strT = lstWsummary[i].SdtFileName.Replace(CommonDefine.EXT_SDT, "");
                string InId = "[" + strT.Substring(strT.LastIndexOf("_") + 1).TrimStart('0') + "] ";
                InId += strD;
                cbObj.Items.Add(InId);

                if (lstWsummary[i].SdtFileName == clsWinfo.Summary.SdtFileName)
                {
                    cbObj.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// csv出力保存先選択
        /// </summary>
        /// <param name="sa"></param>
        /// <param name="strFile">Files</param>
        /// <param name="strExt">Extension</param>
        /// <param name="path">保存先フルパス</param>
        /// <returns>処理結果 OK / NG / CANCEL</returns>
        public static SYNETIX_RESULT FileNameFromSaveFileDialog(SaveFileDialog sa, string strFile, string strExt, ref string path)
        {
            // Configures, shows and then disposes the caller's dialog, so that SaveFileDialog
            // cannot be shown again after this call; path is written only when OK is returned.
            sa.Title = Resources.CCDstrSaveFDTitle;

            //出力先保存先にトップパスを入れる
            string strTopFolder = CommonDefine._topDataFolderPath;
            sa.InitialDirectory = strTopFolder;

            //ファイルの絞込み
            string strExt2 = @"(*" + strExt + ") | *" + strExt;
            // The filter is strFile followed by the extension pattern: strFile "CSV files" with
            // ".csv" gives "CSV files(*.csv) | *.csv".
            sa.Filter = strFile + strExt2;
            sa.FileName = "";

            //ダイアログを表示、結果をstに詰める
            DialogResult st = sa.ShowDialog();
            //フルファイル名の格納
            string strFP = sa.FileName;
            //リソースの解放
            sa.Dispose();
            sa = null;//使わないのでnullを入れる

            //キャンセル
            if (st != DialogResult.OK)
            {
                return SYNETIX_RESULT.CANCEL;
            }

            //入力チェック [チェック1:無効な文字列チェック]
            if (!IsSafePath(strFP, false))
            {
                // The chosen path is checked in path mode, so invalid path characters, a leading
                // space in the file name or a reserved device name give an error box and NG.
                MessageBox.Show(Resources.MSG_CCD01, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return SYNETIX_RESULT.NG;
            }

            //ファイルの存在チェック -> というか重複しているかのチェック
            if (File.Exists(strFP))
            {
                // An existing file asks for overwrite confirmation; declining returns CANCEL, not
                // NG, so callers can tell a user choice from an invalid path.
                string warningCaption = Resources.MSG_CCD13 + Environment.NewLine;
                warningCaption = warningCaption         + Resources.MSG_CCD14 + Environment.NewLine;
                warningCaption = warningCaption         + Resources.MSG_CCD16;
                //そのデータで上書き保存しますか？

                Form_MessageDialog FMD = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, warningCaption, Resources.CMNbtnCanccel, Resources.CMNbtnOK, true, false, true);//[*]
                DialogResult st2 = FMD.ShowDialog();
                FMD.Dispose();

                //warningのときの動き
                if (st2 != DialogResult.Yes)
                {
                    return SYNETIX_RESULT.CANCEL;
                }
            }

            path = strFP;   //[out]
            return SYNETIX_RESULT.OK;
        }

        #region [工具ANALOG値<＝＞指示値変換処理]
        /// <summary>
        /// 工具デジタル値を、工具アナログ値に変換する処理
        /// </summary>
        /// <param name="uiTrq">工具のデジタル値</param>
        /// <returns>工具のアナログ値</returns>
        public static double ConvertTorqueAD2V(uint uiTrq)
        {
            // Linear scale of the AD count: 0 gives 0.0, 2048 gives 2.5, 4096 would give 5.0.
            return uiTrq / 4096.0 * 5.0;
        }

        /// <summary>
        /// 工具デジタル値を、工具トルク指示値（Nm単位）に変換する処理
        /// </summary>
        /// <param name="uiTrq">工具のデジタル値</param>
        /// <param name="dCT">CT値</param>
        /// <param name="dDT">DT値</param>
        /// <returns>工具のトルク値</returns>
        public static double ConvertTorqueAD2Nm(uint uiTrq, double dCT, double dDT)
        {
            double val = 0;

            // 65535 returns the 999.9 sentinel and 0 returns 0.0 before the formula, so neither
            // goes through CT and DT: with CT 10 and DT 1, AD 2048 gives 10 × 2.5 + 1 = 26.0 Nm,
            // while AD 0 gives 0.0, not 1.0.
            if (uiTrq == 65535) //異常値判定
            {
                val = 999.9;
            }
            else if (uiTrq == 0)
            {
                val = 0.0;
            }
            else
            {
                val = dCT * ConvertTorqueAD2V(uiTrq) + dDT;
            }

            return val;
        }

        /// <summary>
        /// ラベルに表示しているトルク指示値（Nm単位）を工具のデジタル値に変換する処理
        /// </summary>
        /// <param name="dTrq">工具のトルク値</param>
        /// <param name="dCT">CT値</param>
        /// <param name="dDT">DT値</param>
        /// <returns>工具のデジタル値</returns>
        public static UInt16 ConvertTorqueNm2AD(double dTrq, double dCT, double dDT)
        {
            UInt16 ret = 0;

            // Sentinels are compared as decimals so a double that prints as 999.9 matches exactly;
            // 999.9 maps back to 65535 and 0.0 to 0, mirroring ConvertTorqueAD2Nm.
            if (Convert.ToDecimal(dTrq) == Convert.ToDecimal(999.9))
            {
                ret = 65535;
            }
            else if (Convert.ToDecimal(dTrq) == Convert.ToDecimal(0.0))
            {
                ret = 0;
            }
            else if (dTrq - dDT >= 0)
            {
                // Inverse of ConvertTorqueAD2Nm rounded half up: 26 Nm with CT 10 and DT 1 gives
                // (25 / 50) × 4096 + 0.5 = 2048.5, cast to 2048. A torque below DT returns 0.
                // CheckCTDT treats any result above 4095 as out of range.
                ret = (ushort)(((dTrq - dDT) / (dCT * 5d)) * 4096d + 0.5);
            }
            else
            {
                ret = 0;
            }

            return ret;
        }
        #endregion [工具ANALOG値<＝＞指示値変換処理]

        #region [単位変更]
        /// <summary>
        /// トルク値をNm <==> in.lbs/ft.lbsに表示切り替え [Nm->in.lbs/ft.lbs]
        /// </summary>
        /// <param name="torqueDat">トルク値</param>
        /// <returns>切り替え後のトルク値</returns>
        public static double ChangeUnitTorqueVal(double torqueDat)
        {
            //Unitは別settingで格納してある

            decimal val = (decimal)torqueDat;

            //0は変換しない
            if (val != 0.0m)
            {
                // Nm to the selected unit by decimal division: 10 Nm gives 88.4955… In.lbs (factor
                // 0.113) or 7.3746… Ft.lbs (factor 1.356), and stays 10 with Nm selected. A NaN or
                // a value beyond the decimal range throws OverflowException on the cast above.
                val = val / DecCoeffTrq;
            }

            return (double)val;
        }

        /// <summary>
        /// Nm値をCT値を使ってAD値に換算する
        /// </summary>
        /// <param name="dN0">Nm値</param>
        /// <param name="dCT">CT値</param>
        /// <returns>換算後の値</returns>
        public static double ChangeNmdegToADdeg(double dN0, double dCT)
        {
            // Same scale as ConvertTorqueNm2AD but without DT or rounding: 25 with CT 10 gives
            // 2048.0; CT 0 gives infinity, or NaN when dN0 is also 0.
            return dN0 * 4096.0 / (dCT * 5.0);
        }

        ///     工具指示値をNm <==> in.lbs/ft.lbsに表示切り替え [pc->Nm変換用]    保存せずに返す
        public static double ChangeNmTorqueVal(double torqueDat)
        {
            //Unitは別settingで格納してある

            decimal val = (decimal)torqueDat;

            //0は変換しない
            if (val != 0.0m)
            {
                // Inverse of ChangeUnitTorqueVal, multiplying by the selected factor: 88.5 In.lbs
                // × 0.113 gives 10.0005 Nm.
                val = val * DecCoeffTrq;
            }

            return (double)val;
        }

        /// <summary>
        /// 指定した単位の値をNmの値に変換して返す
        /// </summary>
        /// <param name="torqueDat"></param>
        /// <param name="iUnit"></param>
        /// <returns></returns>
        public static double ChangeNmTorqueVal(double torqueDat, int iUnit)
        {
            decimal val = (decimal)torqueDat;

            //0は変換しない
            if (val != 0.0m)
            {
                // Same conversion for an explicit unit index; iUnit outside 0 to 2 throws
                // IndexOutOfRangeException, except when the value is 0 and the lookup is skipped.
                val = val * _coeffTrqArray[iUnit];
            }

            return (double)val;
        }
        #endregion [単位変更]

        #region [小数点追加処理]
        /// <summary>
        /// 小数点が小数点第２位がゼロならば付き加える処理（ref参照渡し）
        /// </summary>
        /// <param name="strDecimal">元になる値</param>
        public static void DecimalCheck(ref string strDecimal, bool pUnder2 = false)
        {
            // Normalises a number string to one decimal place, or two when pUnder2 is true, by
            // padding or truncating (never rounding), then strips extra leading zeros. The mark
            // searched for is DEC_POINT, so a string using the other mark is treated as having no
            // decimal part.
            string str = strDecimal;
            string strT = DEC_POINT.ToString();
            int iPoint = str.IndexOf(strT);
            int iCnt = str.Length;

            // [v1.01 2022.10.03]トルクUpper Limit StyleChange 小数点以下2位対応
            if (pUnder2)
            {
                // 整数値または文字列
                if ((iPoint == iCnt - 1) || (iPoint == -1))
                {
                    // Two-decimal mode: "12" and "12." become "12.00"; "12.3" gains a zero to
                    // "12.30"; "12.345" is cut to "12.34"; a value with exactly two decimals stays
                    // as it is.
                    str = str.Replace(strT, "");
                    str = str + strT + "00";
                }
                // 小数点 + 1文字数
                else if (iPoint == iCnt - 2)
                {
                    // 小数点以下に0を追加
                    str = str + "0";
                }
                // 小数点 + 2文字以上の小数点以下の値がある場合
                else if ((iPoint < iCnt - 3))
                {
                    // 小数点以下切り捨て
                    str = str.Substring(0, iPoint + 3);
                }
            }
            else
            {   
                // 整数値または文字列
                if ((iPoint == iCnt - 1) || (iPoint == -1))
                {
                    // One-decimal mode: "12" and "12." become "12.0"; "12.345" is cut to "12.3";
                    // "12.3" stays as it is.
                    str = str.Replace(strT, "");
                    str = str + strT + "0";
                }
                // 小数点 + 1文字数以上の小数点以下の値がある場合
                else if (iPoint < iCnt - 1)
                {
                    // 小数点第１位まで取得する
                    str = str.Substring(0, iPoint + 2);
                }
            }

            // Finds the mark again and strips leading zeros before it while keeping one digit:
            // "0012.3" becomes "12.3", "00.5" becomes "0.5", ".5" gains a zero to "0.5", and "0.5"
            // is unchanged.
            iPoint = str.IndexOf(strT);
            iCnt = 0;
            if (iPoint > 1)
            {
                iCnt = iPoint - 1;
            }
            else if (iPoint == 0)
            {
                str = "0" + str;
            }
            int i;
            for (i = 0; i < iCnt; i++)
            {
                if (str.Substring(i, 1) != "0")
                {
                    break;
                }
            }

            str = str.Substring(i);
            strDecimal = str;
        }
        #endregion [小数点追加処理]

        #region [String=>数値変換]
        public static T TextBoxConvert<T>(TextBox tb)
        {
            Type t = typeof(T);//型を取得するために使用していた。
            T ret;
            ret = default(T);//switch文が入ると代入が必要になるんでゼロ初期化しておく。
            bool isPass = true;//変換OKならそのまんま。不正ならfalse返す。
            // Only double and int are parsed, with the current culture; any other T returns
            // default(T) without looking at the text.
            if (t == typeof(double))
            {
                double val;
                isPass = double.TryParse(tb.Text, out val);
                ret = (T)(object)val;
            }
            else if (t == typeof(int))
            {
                int val;
                isPass = int.TryParse(tb.Text, out val);
                ret = (T)(object)val;
            }
            // A failed parse moves focus to the box and throws a plain Exception with fixed
            // English text, so callers must catch it.
            if(!isPass)
            {
                tb.Focus();
                throw new Exception("The value is not correct.");
            }
            return ret;
        }
        #endregion [String=>数値変換]

        #region [入力値格納/エラー色変更メソッド]
        /// <summary>
        /// ユーザ入力値エラー表示
        /// </summary>
        /// <param name="message">表示する文字</param>
        /// <param name="tb">入力値エラーを検出したTextBox</param>
        public static void ShowMessage(string message, TextBox tb)
        {
            // The box is focused and turned yellow before the modal message shows; the yellow
            // stays until other code resets BackColor.
            tb.Focus();
            tb.BackColor = TbAttentionColor;     //[*]
            MessageBox.Show(message, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion [入力値格納/エラー色変更メソッド]

        #region [削除確認メッセージ表示]
        /// <summary>
        /// 削除確認メッセージを表示する
        /// </summary>
        /// <returns>ダイアログの結果</returns>
        public static DialogResult DisplayDeleteConfirm(bool bD)
        {
            string msgToBackup = "";

            //Delete BACKUP
            if (bD)
            {
                // bD true picks the backup-deletion text and false the tool-data text; either gets
                // the common confirmation line appended, and the dialog result is returned as it
                // is.
                msgToBackup = Resources.MSG_FMN16;
            }
            else //Clear data in tool
            {
                msgToBackup = Resources.MSG_FOT10;
            }
            msgToBackup = msgToBackup + Environment.NewLine + Resources.MSG_CCD15;
            Form_MessageDialog FMD = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, msgToBackup, Resources.CMNbtnCanccel, Resources.CMNbtnOK, true, false, true);
            DialogResult ret = FMD.ShowDialog();
            FMD.Dispose();

            return ret;
        }
        #endregion [削除確認メッセージ表示]

        #region [工具の非表示/表示]
        /// <summary>
        /// 工具フォルダを非表示にする
        /// </summary>
        /// <param name="strFolder">対象工具フォルダ</param>
        /// <returns>操作成功：True</returns>
        public static bool HideToolFolder(string strFolder, ref int iERR, ref string strERR)
        {
            bool tr = true;
            string strToolFolder = Path.GetDirectoryName(strFolder);
            string strHideFolder = Path.GetFileName(strFolder);
            // Prefixes the last segment with a dot: "C:\H\ABC" is moved to "C:\H\.ABC". iERR and
            // strERR are written only on failure, so callers should set them beforehand.
            string strHF = strToolFolder + Path.DirectorySeparatorChar + "." + strHideFolder;
            // フォルダ名に「.」を付加して隠れフォルダにする
            try
            {
                Directory.Move(strFolder, strHF);
            }
            catch (Exception e)
            {
                iERR = e.HResult;
                strERR = e.Message;
                tr = false;
            }

            return tr;
        }

        /// <summary>
        /// 工具フォルダを表示する
        /// </summary>
        /// <param name="strFolder">対象工具フォルダ</param>
        /// <returns>操作成功：True</returns>
        public static bool ShowToolFolder(string strFolder, ref int iERR, ref string strERR)
        {
            bool tr = true;
            string strHide = Path.GetDirectoryName(strFolder);
            string strShow = Path.GetFileName(strFolder);
            // strFolder is the visible name; its dot-prefixed sibling is moved back to it, so
            // passing the hidden name would look for a name with two dots.
            string strSF = strHide + Path.DirectorySeparatorChar + "." + strShow;
            // フォルダ名の「.」を外して表示する
            try
            {
                Directory.Move(strSF, strFolder);
            }
            catch (Exception e)
            {
                iERR = e.HResult;
                strERR = e.Message;
                tr = false;
            }

            return tr;
        }
        #endregion [工具の非表示/表示]

        #region [SDT関係]
        // 指定アドレスの作業情報リストを作る
        public static bool MakeWorkList(string strHFolder, ref List<WorkSummary> lstWSmry)
        {
            bool bRet = false;

            IEnumerable<string> ftSDT;
            List<string> lstSdt = new List<string>();

            int iNum = 0;
            long lf;
            double dV1;
            double dV2;
            byte[] bByte = new byte[4];

            // The list is cleared first, so a failure leaves it holding only the files read before
            // the error; the result is true once at least one file was read.
            lstWSmry.Clear();

            try
            {
                ftSDT = Directory.EnumerateFiles(strHFolder, "*" + CommonDefine.EXT_SDT, SearchOption.TopDirectoryOnly);
                List<string> strFilesTemp2 = ftSDT.ToList();

                iNum = strFilesTemp2.Count;
                if (iNum > 0)
                {
                    // Walks backwards so RemoveAt does not skip the next entry. Names that parse
                    // as a long, such as "000123", always stay; other names stay only in folders
                    // whose path ends with Calculating, Temporary or Offset and only when they
                    // contain an underscore.
                    for (int i = iNum - 1; i >= 0; i--)
                    {
                        //ファイル名から拡張子のないファイル名を取得
                        string strFNwithOut = Path.GetFileNameWithoutExtension(strFilesTemp2[i]);

                        if (!long.TryParse(strFNwithOut, out lf))//64ビットだぜ
                        {
                            if (Path.GetDirectoryName(strFilesTemp2[i]).EndsWith(CommonDefine.STR_CALCULATING) ||
                                 Path.GetDirectoryName(strFilesTemp2[i]).EndsWith(CommonDefine.STR_TEMPORARY) ||
                                 Path.GetDirectoryName(strFilesTemp2[i]).EndsWith(CommonDefine.STR_OFFSET))
                            {
                                //offsetの場合はtemporary/calculatingにたまる
                                //_の含まれていないファイルは除く
                                if (!strFNwithOut.Contains("_"))   //A_Bみたいなデータのときのみ残す
                                {
                                    strFilesTemp2.RemoveAt(i);
                                }
                            }
                            else
                            {
                                strFilesTemp2.RemoveAt(i);
                            }
                        }
                    }

                    iNum = strFilesTemp2.Count;
                    if (iNum > 0)
                    {
                        // Files are ordered newest-first by the numeric value of the name with
                        // underscores removed, so "12_345" sorts as 12345; a kept name with
                        // non-digits around the underscore makes long.Parse throw, which abandons
                        // the whole sort and leaves the list empty.
                        ftSDT = strFilesTemp2;
                        try
                        {
                            //ラムダ式にて、ファイル名のみソート
                            lstSdt = ftSDT.OrderByDescending(value => long.Parse(Path.GetFileNameWithoutExtension(value).Replace("_", ""))).ToList();
                            iNum = lstSdt.Count;


                            for (int i = 0; i < iNum; i++)
                            {
                                try
                                {
                                    // Each file is read on its own: a short or unreadable file is
                                    // logged and skipped without stopping the loop.
                                    using (BinaryReader fs = new BinaryReader(new FileStream(lstSdt[i], FileMode.Open, FileAccess.Read)))
                                    {
                                        //作業情報配列格納
                                        WorkSummary clsWS = ReadWrokSummary(fs.ReadBytes(WorkSummary.SUMMARY_SIZE));
                                        clsWS.FolderPath = strHFolder;
                                        clsWS.SdtFileName = Path.GetFileName(lstSdt[i]);

                                        //パラメータ情報配列格納
                                        byte[] bPI = fs.ReadBytes(0x78);

                                        // CT and DT come from the 0x78-byte parameter block after
                                        // the summary: bytes 78–79 unsigned and 80–81 signed, each
                                        // in hundredths, so 1250 gives CT 12.5 and -150 gives DT
                                        // -1.5; ReadParameter converts the stored torques with
                                        // them.
                                        Array.Clear(bByte, 0, 4);
                                        Array.Copy(bPI, 78, bByte, 0, 2);
                                        dV1 = BitConverter.ToUInt16(bByte, 0) / 100.0;
                                        Array.Clear(bByte, 0, 4);
                                        Array.Copy(bPI, 80, bByte, 0, 4);
                                        dV2 = BitConverter.ToInt16(bByte, 0) / 100.0;
                                        clsWS.Parameter = ReadParameter(bPI, dV1, dV2);

                                        lstWSmry.Add(clsWS);
                                        bRet = true;
                                    }
                                }
                                catch (Exception e)
                                {
                                    CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
            }

            return bRet;
        }

        //SDTファイルから work情報クラスにデータ配置
        private static WorkSummary ReadWrokSummary(byte[] bWS)
        {
            // Each multi-byte value is copied into a zeroed scratch buffer before BitConverter
            // reads it, so a field narrower than the buffer has zero upper bytes; BitConverter
            // uses the machine's byte order, which is little-endian on x86 and x64.
            WorkSummary clsWS = new WorkSummary();
            byte[] bByte = new byte[8];

            clsWS.DataID = bWS[0];
            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 1, bByte, 0, 4);
            clsWS.WorkNumber = BitConverter.ToUInt32(bByte, 0);

            //============================================================================

            // time
            int iOffs = 5;
            // Bytes 5–11 are year minus 2000, month, day, an unread byte at index 8, hour, minute
            // and second; each is formatted with two digits and parsed as yyyyMMddHHmmss, so an
            // impossible value such as month 13 throws FormatException and the caller's catch
            // rejects the file.
            string strTemp1 = (bWS[iOffs] + 2000).ToString("D2");
            string strTemp2 = (bWS[iOffs + 1]).ToString("D2");
            string strTemp3 = strTemp1 + strTemp2 + (bWS[iOffs + 2]).ToString("D2");
            string strTemp4 = strTemp3 + (bWS[iOffs + 4]).ToString("D2");
            string strTemp5 = strTemp4 + (bWS[iOffs + 5]).ToString("D2");
            string strTemp6 = strTemp5 + (bWS[iOffs + 6]).ToString("D2");

            clsWS.WorkDateTime = DateTime.ParseExact(strTemp6, "yyyyMMddHHmmss", null);
            clsWS.WorkYear = bWS[iOffs];
            clsWS.WorkMonth = bWS[iOffs + 1];
            clsWS.WorkDay = bWS[iOffs + 2];
            clsWS.WorkHour = bWS[iOffs + 4];
            clsWS.WorkMinute = bWS[iOffs + 5];
            clsWS.WorkSecond = bWS[iOffs + 6];

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 12, bByte, 0, 1);
            // BitConverter.ToBoolean treats any non-zero byte as true; the same holds for
            // OffsetCalc at byte 126.
            clsWS.WorkResult = BitConverter.ToBoolean(bByte, 0);

            clsWS.WorkNOKResult = bWS[13];


            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 14, bByte, 0, 8);
            // From byte 14 the block is packed without padding: 8-byte doubles broken by 2-byte
            // values at 94 and 104, a 4-byte value at 106 and a 1-byte flag at 126, so each offset
            // is the previous one plus its size, e.g. 126 + 1 = 127.
            clsWS.TorqueTarget = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 22, bByte, 0, 8);
            clsWS.TorqueMaxLimit = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 30, bByte, 0, 8);
            clsWS.TorqueMinLimit = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 38, bByte, 0, 8);
            clsWS.TorqueResult = BitConverter.ToDouble(bByte, 0);


            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 46, bByte, 0, 8);
            clsWS.AngleNoLoadMaxLimit = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 54, bByte, 0, 8);
            clsWS.AngleNoLoadMinLimit = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 62, bByte, 0, 8);
            clsWS.AngleNoLoad = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 70, bByte, 0, 8);
            clsWS.AngleAfterSnugMaxLimit = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 78, bByte, 0, 8);
            clsWS.AngleAfterSnugMinLimit = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 86, bByte, 0, 8);
            clsWS.AngleAfterSnug = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 94, bByte, 0, 2);
            clsWS.PulseNumber = BitConverter.ToUInt16(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 96, bByte, 0, 8);
            clsWS.FasteningTime = BitConverter.ToDouble(bByte, 0);


            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 104, bByte, 0, 2);
            clsWS.BatteryLebel = BitConverter.ToUInt16(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 106, bByte, 0, 4);
            clsWS.ErrorMessage = BitConverter.ToUInt32(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 110, bByte, 0, 8);
            clsWS.CTinTool = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 118, bByte, 0, 8);
            clsWS.DTinTool = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 126, bByte, 0, 1);
            clsWS.OffsetCalc = BitConverter.ToBoolean(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 127, bByte, 0, 8);
            clsWS.ActualTorque = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 135, bByte, 0, 8);
            clsWS.Percent = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 143, bByte, 0, 8);
            clsWS.CTbyPC = BitConverter.ToDouble(bByte, 0);

            Array.Clear(bByte, 0, 8);
            Array.Copy(bWS, 151, bByte, 0, 8);
            clsWS.DTbyPC = BitConverter.ToDouble(bByte, 0);

            return clsWS;
        }

        //SDTファイルから ParameterInfo Classにデータを配置
        private static ParameterInfo ReadParameter(byte[] bPI, double dOfstCT, double dOfstDT)
        {
            // Torque fields in the block are AD counts converted to Nm with the CT and DT passed
            // in, while angles and speeds are taken as raw integers; model type, comment and limit
            // flags are not in the block and keep the values a new ParameterInfo has.
            ParameterInfo clsPI = new ParameterInfo();
            byte[] bByte = new byte[4];
            byte bBF;
            byte bSF;

#region 記録時点のデータ
            clsPI.ToolMode = bPI[48];
            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 56, bByte, 0, 2);
            clsPI.TorqueTarget = ConvertTorqueAD2Nm(BitConverter.ToUInt32(bByte, 0), dOfstCT, dOfstDT);
            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 58, bByte, 0, 2);
            clsPI.TorqueMAXlimit = ConvertTorqueAD2Nm(BitConverter.ToUInt32(bByte, 0), dOfstCT, dOfstDT);
            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 60, bByte, 0, 2);
            clsPI.TorqueMINlimit = ConvertTorqueAD2Nm(BitConverter.ToUInt32(bByte, 0), dOfstCT, dOfstDT);
            clsPI.TorqueOffsetCT = dOfstCT;
            clsPI.TorqueOffsetDT = dOfstDT;
            clsPI.TorqueSocketLength = bPI[96];

            clsPI.BoltSize = bPI[97];
            clsPI.SnugJudgmentLevel = bPI[102];         //追加

            // Byte 112 bit 0 is the individual-variation flag; bBF is then reused for byte 94, and
            // SnugMode below reads bits 1–2 of that later byte, so the two assignments must stay
            // in this order.
            bBF= bPI[112];
            clsPI.IndividualVariationFlag = Convert.ToBoolean(bBF & 0x1);

            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 106, bByte, 0, 2);
            clsPI.TorqueBandInfo = BitConverter.ToInt32(bByte, 0);

            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 108, bByte, 0, 2);
            // Alpha is unsigned in thousandths (1250 gives 1.25); beta is signed and kept as a
            // whole number.
            clsPI.CorrectionFactorAlpha = BitConverter.ToUInt16(bByte, 0) / 1000.0;

            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 110, bByte, 0, 2);
            clsPI.CorrectionFactorBeta = BitConverter.ToInt16(bByte, 0);


            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 84, bByte, 0, 2);
            clsPI.HitsNumber = BitConverter.ToInt32(bByte, 0);
            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 42, bByte, 0, 2);
            clsPI.ConstantSpeedControlSpeed = BitConverter.ToInt32(bByte, 0);
            // Byte 94: bit 0 is AngleShutOff and bits 1–2 are SnugMode, so 0x05 gives AngleShutOff
            // true and SnugMode 2.
            bBF = bPI[94];
            clsPI.AngleShutOff = Convert.ToBoolean(bBF & 0x1);
            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 62, bByte, 0, 4);
            clsPI.AngleNLmaxlimit = BitConverter.ToUInt32(bByte, 0);
            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 70, bByte, 0, 4);
            clsPI.AngleNLminlimit = BitConverter.ToUInt32(bByte, 0);
            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 66, bByte, 0, 4);
            clsPI.AngleASmaxlimit = BitConverter.ToUInt32(bByte, 0);
            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 74, bByte, 0, 4);
            clsPI.AngleASminlimit = BitConverter.ToUInt32(bByte, 0);
            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 36, bByte, 0, 2);
            clsPI.RpmNoLoadValue = BitConverter.ToUInt32(bByte, 0);
            // Byte 46 packs several settings: bits 0–1 Buzzer, bit 2 DisableReverse, bits 3–4
            // CrossThreadReduction, and mask 0x20 (the FORM_OFFSET_REBUILD_HISTORYLIST value)
            // clear means variable speed control on. 0x1E gives Buzzer 2, DisableReverse true,
            // CrossThreadReduction 3 and RpmVariableSpeedCont true.
            bSF = bPI[46];
            clsPI.RpmVariableSpeedCont = !(Convert.ToBoolean(bSF & FORM_OFFSET_REBUILD_HISTORYLIST));
            clsPI.SnugMode = ((bBF & 0x6) >> 1);

            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 98, bByte, 0, 4);

            // Bytes 98–101 hold one value in hundredths whose meaning depends on SnugMode: mode 1
            // makes it the detection threshold, mode 2 the snug point torque, and any other mode
            // zeroes both; 2550 gives 25.5.
            if (clsPI.SnugMode == 1)
            {
                clsPI.SnugDetectThresh = BitConverter.ToUInt32(bByte, 0) / 100.0; //data[98] data[99]
                clsPI.SnugPointTorque = 0;
            }
            else if (clsPI.SnugMode == 2)
            {
                clsPI.SnugPointTorque = BitConverter.ToUInt32(bByte, 0) / 100.0;
                clsPI.SnugDetectThresh = 0;
            }
            else
            {
                clsPI.SnugDetectThresh = 0;
                clsPI.SnugPointTorque = 0;
            }

            Array.Clear(bByte, 0, 4);
            Array.Copy(bPI, 90, bByte, 0, 4);
            clsPI.SnugDetectStartAngle = BitConverter.ToUInt32(bByte, 0);
            clsPI.WaveDataSaveTiming = bPI[105];
            clsPI.DisableReverse = Convert.ToBoolean(bSF & 0x4);
            // Bytes 38–41 are single bytes in tenths, so 25 gives 2.5 and the largest possible
            // value is 25.5.
            clsPI.RundownErrDetecValue = bPI[41] / 10.0;
            clsPI.RetightPrevention = bPI[38] / 10.0;
            clsPI.CrossThreadReduction = ((bSF & 0x18) >> 3);
            clsPI.SSUStiming = bPI[39] / 10.0;
            clsPI.SnugDetectDelay = bPI[40] / 10.0;
            clsPI.Buzzer = (bSF & 0x03);
#endregion 記録時点のデータ
            return clsPI;
        }

        //SDT FILES
        //SDTファイルから各データをreturn用オブジェクトに格納する
        public static bool ReadSDTfile(string strFN,
                                         ref byte[] bRS,
                                         ref List<WorkInformation.WaveInfo> lstWinfo,
                                         ref WorkSummary clsWS,
                                         ref double dCT, ref double dDT)
        {
            bool bRet = false;
            double ddd;
            uint uiAngleForNL;
            uint uiAngleR = 0;
            uint uiTorqueOffsetAD;
            byte[] bByte = new byte[4];
            byte[] bTemp = new byte[8];

            try
            {
                // The parameter block must be read before the samples: it sits between the summary
                // and the samples in the stream and holds the sample count at offset 0x20.
                using (BinaryReader fs = new BinaryReader(new FileStream(strFN, FileMode.Open, FileAccess.Read)))
                {
                    //作業情報配列格納
                    byte[] bWS = fs.ReadBytes(WorkSummary.SUMMARY_SIZE);
                    clsWS = ReadWrokSummary(bWS);
                    // FolderPath is the text before the last separator; a bare file name without a
                    // separator makes Substring throw, which the catch reports as false.
                    clsWS.FolderPath = strFN.Substring(0, strFN.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                    // ※ 波形データ読込前にパラメータ情報（bRS配列）を読込む必要があります
                    bRS = fs.ReadBytes(0x78);

                    Array.Clear(bByte, 0, 4);
                    Array.Copy(bRS, 14, bByte, 0, 4);
                    // uiAngleForNL (bytes 14–17) is the angle that splits each sample's angle into
                    // a no-load part and a rundown part further down.
                    uiAngleForNL = BitConverter.ToUInt32(bByte, 0);

                    Array.Clear(bByte, 0, 4);
                    Array.Copy(bRS, 78, bByte, 0, 2);
                    // dCT and dDT go back to the caller through ref; inside this method they are
                    // used only for the last sample, and only when the offset flag at 0x70 is
                    // clear.
                    dCT = (BitConverter.ToUInt16(bByte, 0) / 100.0);

                    Array.Clear(bByte, 0, 4);
                    Array.Copy(bRS, 0x50, bByte, 0, 4);
                    dDT = (BitConverter.ToInt16(bByte, 0) / 100.0);
                    bool bOfsC = Convert.ToBoolean(bRS[0x70]);

                    //MH1
                    Array.Clear(bByte, 0, 4);
                    Array.Copy(bRS, 0x22, bByte, 0, 2);
                    uint uiToolALpha = BitConverter.ToUInt16(bByte, 0);

                    //MH2
                    Array.Clear(bByte, 0, 4);
                    Array.Copy(bRS, 0x6C, bByte, 0, 2);
                    ddd = BitConverter.ToUInt16(bByte, 0) / 1000.0;
                    Array.Clear(bByte, 0, 4);
                    Array.Copy(bRS, 0x6E, bByte, 0, 2);
                    int iToolBeta = BitConverter.ToInt16(bByte, 0);
                    double fToolAD = iToolBeta / 4095.0 * 5.0;

                    //MH3
                    Array.Clear(bByte, 0, 4);
                    Array.Copy(bRS, 0x38, bByte, 0, 2);
                    uiTorqueOffsetAD = BitConverter.ToUInt32(bByte, 0);
////////////////////////////////////////////////////////////////////////////////////
                    clsWS.CTforView = 0.0;
                    clsWS.DTforView = 0.0;
                    // CTforView comes from the target torque and the offset AD at 0x38–0x39.
                    // Without the flag, target 25 and AD 2048 give 25 / (2048 × 5 / 4096) = 10.
                    // With the flag, beta (0x6E) is subtracted and the result divided by the
                    // factor at 0x6C in thousandths: AD 2148, beta 100, factor 1.0 also give 10. A
                    // zero factor or zero AD leaves 0.0.
                    if (bOfsC == true)
                    {
                        if (ddd > 0.0)
                        {
                            double dVal = (((double)uiTorqueOffsetAD - (double)iToolBeta) / ddd);
                            clsWS.CTforView = clsWS.TorqueTarget / ((dVal * 5.0) / 4096.0);
                        }
                    }
                    else
                    {
                        if (uiTorqueOffsetAD != 0)
                        {
                            clsWS.CTforView = clsWS.TorqueTarget / ((uiTorqueOffsetAD * 5.0) / 4096.0);
                        }
                    }
////////////////////////////////////////////////////////////////////////////////////

                    double dTorque;     //波形欄のトルク値算出用
                    // The count is read as a 16-bit value at 0x20; a file holding fewer samples
                    // gives a short read whose indexing throws, ending in the catch with false
                    // while lstWinfo keeps the samples already added.
                    int iNum = BitConverter.ToUInt16(bRS, 0x20);

                    for (int i = 0; i < iNum; i++)
                    {
                        //波形情報格納
                        WorkInformation.WaveInfo strWavForBytes = new WorkInformation.WaveInfo();

                        strWavForBytes.dTorque = new double[3];      //newしてByProductの他スペースを作る
                        strWavForBytes.dTorqueForView = new double[3];      //newしてByProductの他スペースを作る

                        //波形格納
                        bTemp = fs.ReadBytes(8);
                        // Time is 17 bits in units of 1/10000 s: bit 3 of byte 7 becomes bit 16
                        // above bytes 1 and 0, so bytes 0x10, 0x27 give 10000 (1.0 s), and with
                        // byte 7 = 0x08 the value is 75536 (7.5536 s).
                        strWavForBytes.uiTime = ((uint)((bTemp[7] & 0x08) << 13)) + ((uint)(bTemp[1] << 8)) + bTemp[0]; //作業時間[AD]

                        strWavForBytes.dTime = strWavForBytes.uiTime / 10000.0;
                        strWavForBytes.usTorqueAD = (ushort)((bTemp[5] << 8) + bTemp[4]);
                        strWavForBytes.dTorqueV = CommonDefine.ConvertTorqueAD2V(strWavForBytes.usTorqueAD);

                        //補正CT/DT値算出して計算
                        if (i < iNum - 1)
                        {
                            //25.09.09... クリエイトの波形では、scp側でCTの収まりが悪いので、Parameter情報から再計算するように変更
                            dTorque = CommonDefine.ConvertTorqueAD2Nm(strWavForBytes.usTorqueAD, clsWS.CTforView, clsWS.DTforView);
                        }
                        else
                        {
                            // Every sample but the last uses CTforView with DTforView, which stays
                            // 0.0 here; the last uses the file's CT and DT, or, when the offset
                            // flag is set, the summary's TorqueResult unchanged, so the final
                            // point equals the recorded result.
                            if (bOfsC == false)
                            {
                                dTorque = CommonDefine.ConvertTorqueAD2Nm(strWavForBytes.usTorqueAD, dCT, dDT);
                            }
                            else
                            {
                                dTorque = clsWS.TorqueResult;
                            }
                        }

                        //「補正CT/DT値」用格納
                        strWavForBytes.dTorqueForView[0] = dTorque;
                        // Entries 1 and 2 are the same torque in In.lbs and Ft.lbs, divided by the
                        // fixed table factors whatever unit is selected.
                        strWavForBytes.dTorqueForView[1] = dTorque / (double)CommonDefine.DecCoeffTrqArray[1];
                        strWavForBytes.dTorqueForView[2] = dTorque / (double)CommonDefine.DecCoeffTrqArray[2];

                        //########################################################################################
                        //CSVファイル用
                        strWavForBytes.uiAngle = (((uint)(bTemp[7] & 0x80)) << 9) + (((uint)(bTemp[3] << 8))) + bTemp[2]; //[AD]
                        // Bit 7 of byte 7 is bit 16 of the angle. Up to uiAngleForNL the angle
                        // counts as no-load and rundown is 0; after that no-load stays at the last
                        // value reached before the split and rundown is the excess: angles 80,
                        // 100, 130 with a split at 100 give no-load 80, 100, 100 and rundown 0, 0,
                        // 30. If the first sample is already past the split, no-load is 0.
                        if (strWavForBytes.uiAngle <= uiAngleForNL)
                        {
                            // 初回はスナッグ後の回転角度を格納しない
                            strWavForBytes.uiAngleNoLoad = strWavForBytes.uiAngle;
                            uiAngleR = strWavForBytes.uiAngle;
                            strWavForBytes.uiAngleRundown = 0;
                        }
                        else //スナッグ条件を満たした時（2回目以降の時）
                        {
                            strWavForBytes.uiAngleNoLoad = uiAngleR;
                            strWavForBytes.uiAngleRundown = strWavForBytes.uiAngle - uiAngleForNL;
                        }

                        // The hit count is 9 bits: bit 0 of byte 7 above byte 6, so at most 511.
                        strWavForBytes.usHitCount = (ushort)(((bTemp[7] & 0x01) << 8) + bTemp[6]);
                        //########################################################################################

                        if (i == 0)
                        {
                            //最初の場合は0
                            strWavForBytes.dRPM = 0.0;
                        }
                        else
                        {
                            int iNum2 = lstWinfo.Count;

                            // Speed is degrees per second times 60 / 360, taken against the sample
                            // added just before: 360 degrees in 0.01 s gives 6000 rpm. Two samples
                            // with equal times give an infinite or NaN speed.
                            double dDa = (strWavForBytes.uiAngle - lstWinfo[iNum2 - 1].uiAngle);
                            double dDt = strWavForBytes.dTime - lstWinfo[iNum2 - 1].dTime;
                            strWavForBytes.dRPM = dDa / dDt * 60.0 * (1.0 / 360.0);
                        }

                        //格納リストに加える
                        lstWinfo.Add(strWavForBytes);
                    }

                    //Close処理はusingスコープに入ってるのでしなくていい
                }
                // The result is true only after every sample was read; on failure the ref outputs
                // may already be partly filled.
                bRet = true;
            }
            catch (Exception e)
            {
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
            }
            return bRet;
        }
        #endregion [SDT関係]

        #region [ZDTファイル関係]
        //SDT ファイルを ZDTファイルに追記する
        //Stream用に変更
        public static bool MergeSDTtoZDTfile(string strSDT, string strZDT)
        {
            bool bRet = false;
            try
            {
                // Appends the record file's bytes unchanged to the end of the ZDT file, which
                // FileMode.Append creates when it does not exist; a failure midway can leave a
                // partial append, and only the false result reports it.
                using (FileStream fsRead = new FileStream(strSDT, FileMode.Open, FileAccess.Read))
                using (FileStream fsWrite = new FileStream(strZDT, FileMode.Append, FileAccess.Write))
                {
                    fsRead.CopyTo(fsWrite);
                }
                bRet = true;
            }
            catch (Exception e)
            {
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
            }
            return bRet;
        }
        #endregion [ZDTファイル関係]

        //最大値・最小値格納
        public static void CheckAndReplaceMinMax(double dVal, ref double dMin, ref double dMax)
        {
            // For the first value to set both bounds, dMin must start high and dMax low, e.g.
            // double.MaxValue and double.MinValue; a NaN value never replaces either bound because
            // both comparisons are false.
            if (dMin > dVal)
            {
                dMin = dVal;
            }

            if (dMax < dVal)
            {
                dMax = dVal;
            }
        }

        #region [文字列操作]
        public static string GenerateModelNumber(string strSN)
        {
            // Drops the trailing eight characters, so "MH1XC12345678" gives "SYNETIX1XC". Input
            // shorter than eight characters throws.
            return "EYF" + strSN.Substring(0, strSN.Length - 8);
        }
        #endregion [文字列操作]

        #region [Parameter Range]
        /// <summary>
        /// シリアル番号テキストボックスのチェック
        /// </summary>
        /// <param name="tb">シリアル番号のテキストボックス</param>
        /// <returns>テキストボックスのチェックがOKならTrue</returns>
        public static bool SerialTextBoxCheck(TextBox tb)
        {
            bool bRet = true;
            string strT = "";
            // Only the first failing test sets the message: blank or white-space text gets
            // MSG_CCD03, and other text whose length is not exactly eight, spaces included, gets
            // MSG_CCD04; ShowMessage then focuses and highlights the box.
            if(string.IsNullOrWhiteSpace(tb.Text))
            {
                strT = Resources.MSG_CCD03;
                bRet = false;
            }
            if(bRet && tb.Text.Length != 8)
            {
                strT = Resources.MSG_CCD04;
                bRet = false;
            }
            if(!bRet)
            {
                ShowMessage(strT, tb);
            }
            return bRet;
        }

        /// <summary>
        /// 工具のモデルナンバーに対応したRangeリストを生成する
        /// </summary>
        /// <param name="modelNum">工具型式の番号（ListModelTypeの添え字）</param>
        /// <returns>入力チェック用リスト</returns>
        public static List<ParameterRange.ParamRange> GetParameterRange(int modelNum)
        {
            /*
            パラメーター・変更パラメーター、Rangeそれぞれの
            Item	        Minimum	        Maximum	
            Shut-offTorque	 
            UpperLimitTorque		
            LowerLimitTorque		
            Offset_Slope		
            Offset_Intercept		
            AngleNLUpperLimit		
            AngleNLLowerLimit		
            AngleASUpperLimit	
            AngleASLowerLimit		
            NoLoadSpeed	 
            SnugDetectThresh		
            SnugDetectStartAngle		
            SnugTorque		
            SnugLevel	 
            RundownErrDetection	 
            RetightPrevention		
            SSUStiming		
            SnugDetectDelay
            */

            List<ParameterRange.ParamRange> lstPR;
            // Builds the input ranges for one model from define\<model without "EYF">.rdfn under
            // the current directory; for example, "SYNETIX1XC" reads "MH1XC.rdfn". An index outside
            // ListModelType returns the unknown list without touching any file.
            ParameterRange pr = new ParameterRange();
            CommonDefine.CONNECT_TOOL nTool;

            if (modelNum < 0 || modelNum >= ListModelType.Count)
            {
                nTool = CONNECT_TOOL.UNKNOWN;
                lstPR = pr.ListParamUnknown;
                return lstPR;
            }
            
            // The group read here only matters for choosing a built-in fallback list in the catch
            // below.
            nTool = ListModelGroup[modelNum];

            double dMin;
            double dMax;
            //パス
            string strFileName = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + STR_DEFINE + Path.DirectorySeparatorChar + ListModelType[modelNum].Substring(3) + EXT_RDFN;

            // The reads below must follow the .rdfn layout field by field, skipped values
            // included; one read of the wrong size shifts every later range. Ranges are looked up
            // later by Item name, not by position, so their order in the list does not matter.
            lstPR = new List<ParameterRange.ParamRange>();
            try
            {
                //パラメータRange情報格納
                using (BinaryReader br = new BinaryReader(new FileStream(strFileName, FileMode.Open, FileAccess.Read)))
                {
                    //Trigger On-Off
                    br.ReadInt32();
                    //LED On-off
                    br.ReadInt32();
                    //Swith On-off
                    br.ReadInt32();
                    //RPM Emission
                    br.ReadInt32();
                    //Enabled External Angle
                    br.ReadBoolean();
                    //Mouse Emulation
                    br.ReadBoolean();

                    dMin = br.ReadDouble();                            //工具のShut-off最小値
                    dMax = br.ReadDouble();                            //工具のShut-off最大値
                    lstPR.Add(new ParameterRange.ParamRange("Shut-offTorque" , dMin, dMax));

                    dMin = br.ReadDouble();                            //制約事項．トルク上限値の最小値
                    dMax = br.ReadDouble();                            //制約事項．トルク上限値の最大値
                    lstPR.Add(new ParameterRange.ParamRange("UpperLimitTorque" , dMin, dMax));//制約事項．トルク上限値の範囲

                    dMin = br.ReadDouble();                            //制約事項．トルク下限値の最小値
                    dMax = br.ReadDouble();                            //制約事項．トルク下限値の最大値
                    lstPR.Add(new ParameterRange.ParamRange("LowerLimitTorque" , dMin, dMax));//制約事項．トルク下限値の範囲

                    // Four doubles between the lower-limit and offset ranges are read only to
                    // advance the position; the later unassigned reads do the same.
                    br.ReadDouble();
                    br.ReadDouble();
                    br.ReadDouble();
                    br.ReadDouble();

                    dMin = br.ReadDouble();                            //制約事項．オフセットCT値最小値
                    dMax = br.ReadDouble();                            //制約事項．オフセットCT値最大値
                    lstPR.Add(new ParameterRange.ParamRange("Offset_Slope" , dMin, dMax));//制約事項．オフセットCT値の範囲

                    dMin = br.ReadDouble();                            //制約事項．オフセットDT値最小値
                    dMax = br.ReadDouble();                            //制約事項．オフセットDT値最大値
                    lstPR.Add(new ParameterRange.ParamRange("Offset_Intercept" , dMin, dMax));//制約事項．オフセットDT値の範囲

                    br.ReadDouble();
                    br.ReadDouble();
                    br.ReadDouble();
                    br.ReadDouble();

                    br.ReadInt32();
                    br.ReadInt32();

                    br.ReadDouble();
                    br.ReadDouble();

                    br.ReadInt32();
                    br.ReadInt32();

                    br.ReadDouble();
                    br.ReadDouble();

                    br.ReadDouble();
                    br.ReadDouble();

                    br.ReadDouble();
                    br.ReadDouble();

                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadInt32();

                    br.ReadBoolean();
                    br.ReadBoolean();

                    dMin = br.ReadDouble();                            //制約事項．無負荷回転角度上限値最小値
                    dMax = br.ReadDouble();                            //制約事項．無負荷回転角度上限値最大値
                    lstPR.Add(new ParameterRange.ParamRange("AngleNLUpperLimit" , dMin, dMax));//制約事項．無負荷回転角度上限値の範囲

                    dMin = br.ReadDouble();                            //制約事項．無負荷回転角度下限値最小値
                    dMax = br.ReadDouble();                            //制約事項．無負荷回転角度下限値最大値
                    lstPR.Add(new ParameterRange.ParamRange("AngleNLLowerLimit" , dMin, dMax));//制約事項．無負荷回転角度下限値の範囲

                    dMin = br.ReadDouble();                            //制約事項．スナグ後回転角度上限値最小値
                    dMax = br.ReadDouble();                            //制約事項．スナグ後回転角度上限値最大値
                    lstPR.Add(new ParameterRange.ParamRange("AngleASUpperLimit" , dMin, dMax));//制約事項．スナグ後回転角度上限値の範囲

                    dMin = br.ReadDouble();                            //制約事項．スナグ後回転角度下限値最小値
                    dMax = br.ReadDouble();                            //制約事項．スナグ後回転角度下限値最大値
                    lstPR.Add(new ParameterRange.ParamRange("AngleASLowerLimit" , dMin, dMax));//制約事項．スナグ後回転角度下限値の範囲

                    dMin = br.ReadDouble();                            //誤作動防止機能．無負荷回転速度最小値
                    dMax = br.ReadDouble();                            //誤作動防止機能．無負荷回転速度最大値
                    lstPR.Add(new ParameterRange.ParamRange("NoLoadSpeed" , dMin, dMax));//誤作動防止機能．無負荷回転速度の範囲

                    br.ReadBoolean();
                    br.ReadBoolean();

                    br.ReadInt32();
                    br.ReadInt32();

                    dMin = br.ReadDouble();                            //スナグ検出閾値
                    dMax = br.ReadDouble();                            //スナグ検出閾値
                    lstPR.Add(new ParameterRange.ParamRange("SnugDetectThresh" , dMin, dMax));

                    dMin = br.ReadDouble();                            //スナグ検出開始角度
                    dMax = br.ReadDouble();                            //スナグ検出開始角度
                    lstPR.Add(new ParameterRange.ParamRange("SnugDetectStartAngle" , dMin, dMax));

                    dMin = br.ReadDouble();                            //スナグポイントトルク
                    dMax = br.ReadDouble();                            //スナグポイントトルク
                    lstPR.Add(new ParameterRange.ParamRange("SnugTorque" , dMin, dMax));

                    // The snug level range is stored as two Int32 values and widened to double.
                    dMin = br.ReadInt32();                             //スナグレベル
                    dMax = br.ReadInt32();                             //スナグレベル
                    lstPR.Add(new ParameterRange.ParamRange("SnugLevel" , dMin, dMax));//スナグレベルの範囲

                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadBoolean();
                    br.ReadBoolean();

                    dMin = br.ReadDouble();                            //誤作動防止機能．予備締め付け検出値最小値
                    dMax = br.ReadDouble();                            //誤作動防止機能．予備締め付け検出値最大値
                    lstPR.Add(new ParameterRange.ParamRange("RundownErrDetection" , dMin, dMax));//誤作動防止機能．予備締め付け検出値の範囲

                    dMin = br.ReadDouble();                            //誤作動防止機能．再締め付け防止値最小値
                    dMax = br.ReadDouble();                            //誤作動防止機能．再締め付け防止値最大値
                    lstPR.Add(new ParameterRange.ParamRange("RetightPrevention" , dMin, dMax));//誤作動防止機能．再締め付け防止値の範囲

                    br.ReadInt32();
                    br.ReadInt32();

                    dMin = br.ReadDouble();                            //安全装置．SSUS（無負荷回転減退開始トルク）最小値
                    dMax = br.ReadDouble();                            //安全装置．SSUS（無負荷回転減退開始トルク）最大値
                    lstPR.Add(new ParameterRange.ParamRange("SSUStiming" , dMin, dMax));//安全装置．SSUS（無負荷回転減退開始トルク）の範囲

                    dMin = br.ReadDouble();                            //安全装置．スナグ遅延トルク値最小値
                    dMax = br.ReadDouble();                            //安全装置．スナグ遅延トルク値最大値
                    lstPR.Add(new ParameterRange.ParamRange("SnugDetectDelay" , dMin, dMax));//安全装置．スナグ遅延トルク値の範囲
                }
            }
            catch (Exception e)
            {
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                // Any failure, including a missing or short file, shows an error box and switches
                // to a built-in list: groups 0 and 3 use ListParamMH1, 1 and 4 use ListParamMH2, 2
                // and 5 use ListParamNH1. The box appears on every call that fails.
                MessageBox.Show(Resources.MSG_CCD05, Resources.CMNstrMsgCaptionPmtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (nTool == CONNECT_TOOL.SYNETIX1 || nTool == CONNECT_TOOL.SYNETIX3)
                {
                    lstPR = pr.ListParamMH1;
                }
                else if (nTool == CONNECT_TOOL.SYNETIX2 || nTool == CONNECT_TOOL.SYNETIX4)
                {
                    lstPR = pr.ListParamMH2;
                }
                else if (nTool == CONNECT_TOOL.EYFNH1 || nTool == CONNECT_TOOL.EYFNH2)
                {
                    lstPR = pr.ListParamNH1;
                }
                else
                {
                    lstPR = pr.ListParamUnknown;
                }
            }
            return lstPR;
        }

        /// <summary>
        /// CommonDefine.GetParameterRangeメソッドで生成するRangeリストから目的値を取得し入力チェックを行う
        /// </summary>
        /// <param name="lstRange">CommonDefine.GetParameterRange</param>
        /// <param name="tb">入力チェックを行うテキストボックス(ui)</param>
        /// <returns>範囲内ならOK、範囲外または空ならNG</returns>
        public static SYNETIX_RESULT CheckInputRange(List<ParameterRange.ParamRange> lstRange,
                                                  TextBox tb, ref decimal rangeMin, ref decimal rangeMax)
        {
            // The range is chosen by the control name without its first eight characters, so a
            // name of eight prefix characters plus "TorqueMax" uses UpperLimitTorque; a name
            // shorter than eight characters throws ArgumentOutOfRangeException.
            string strTarget = tb.Name.Substring(8);
            bool bDivP = false;     //単位変換の必要のある項目用

            int index = -1;
            switch (strTarget)
            {
                //工具特性
                case "TorqueTargetValue":
                case "TargetValue":
                case "TargetTorqueValue":
                    bDivP = true;
                    index = lstRange.FindIndex(n => n.Item == "Shut-offTorque");
                    break;
                //制約事項．トルク上限値
                case "TorqueMax":
                    bDivP = true;
                    index = lstRange.FindIndex(n => n.Item == "UpperLimitTorque");
                    break;
                //制約事項．トルク下限値
                case "TorqueMin":
                    bDivP = true;
                    index = lstRange.FindIndex(n => n.Item == "LowerLimitTorque");
                    break;
                //オフセットCT値
                case "TorqueOffsetCT":
                case "OffsetCT":
                    bDivP = true;
                    index = lstRange.FindIndex(n => n.Item == "Offset_Slope");
                    break;
                //オフセットDT値
                case "TorqueOffsetDT":
                case "OffsetDT":
                    bDivP = true;
                    index = lstRange.FindIndex(n => n.Item == "Offset_Intercept");
                    break;
                //制約事項．無負荷回転角度上限値
                case "AngleNoLoadMax":
                    index = lstRange.FindIndex(n => n.Item == "AngleNLUpperLimit");
                    break;
                //制約事項．無負荷回転角度下限値
                case "AngleNoLoadMin":
                    index = lstRange.FindIndex(n => n.Item == "AngleNLLowerLimit");
                    break;
                //制約事項．スナグ後回転角度上限値
                case "AngleAfterSnugMax":
                    index = lstRange.FindIndex(n => n.Item == "AngleASUpperLimit");
                    break;
                //制約事項．スナグ後回転角度下限値
                case "AngleAfterSnugMin":
                    index = lstRange.FindIndex(n => n.Item == "AngleASLowerLimit");
                    break;
                //誤動作防止機能．無負荷回転速度
                case "RPMNoLoad":
                    index = lstRange.FindIndex(n => n.Item == "NoLoadSpeed");
                    break;

                //スナグ検出設定
                //スナグ検出閾値の場合
                case "SnugPointDetectionThreshold":
                case "Threshold":
                    bDivP = true;
                    index = lstRange.FindIndex(n => n.Item == "SnugDetectThresh");
                    break;
                //スナグ検出開始角度の場合
                case "Angle":
                    index = lstRange.FindIndex(n => n.Item == "SnugDetectStartAngle");
                    break;

                //支援情報の設定
                //誤操作防止機能：過締め付け防止値
                case "SupportRundownError":
                    index = lstRange.FindIndex(n => n.Item == "RundownErrDetection");
                    break;
                //誤操作防止機能：再締め付け防止値
                case "SupportRetightening":
                    index = lstRange.FindIndex(n => n.Item == "RetightPrevention");
                    break;
                //誤操作防止機能：スナグ遅延
                case "SupportSnugTorqueDelay":
                    index = lstRange.FindIndex(n => n.Item == "SnugDetectDelay");
                    break;
                //安全装置：SSUS発生トルク
                case "SupportSoftStartTiming":
                    index = lstRange.FindIndex(n => n.Item == "SSUStiming");
                    break;
                //スナグポイントトルク検出値
                case "SnugPointTorque":
                    bDivP = true;
                    index = lstRange.FindIndex(n => n.Item == "SnugTorque");
                    break;
            }

            // Names not handled by the switch, and items missing from the list, fall back to 0 to
            // 9999.9.
            if (index == -1)
            {
                rangeMin = 0.0m;
                rangeMax = 9999.9m;
            }
            else
            {
                rangeMin = (decimal)lstRange[index].Min;
                rangeMax = (decimal)lstRange[index].Max;
            }

            // Torque-like ranges are stored in Nm, divided by the current unit factor and rounded
            // to one decimal away from zero: 5.0–50.0 Nm in Ft.lbs gives 3.687… → 3.7 and 36.873…
            // → 36.9. The text is compared as typed, so it must already be in the selected unit.
            if (bDivP)
            {
                //デフォルト以外は単位変換する
                if (rangeMin != 0.0m)
                {
                    rangeMin = rangeMin / CommonDefine.DecCoeffTrq;
                }
                if (rangeMax != 0.0m)
                {
                    rangeMax = rangeMax / CommonDefine.DecCoeffTrq;
                }

                rangeMin = Math.Round(rangeMin, 1, MidpointRounding.AwayFromZero);
                rangeMax = Math.Round(rangeMax, 1, MidpointRounding.AwayFromZero);
            }

            SYNETIX_RESULT ret = SYNETIX_RESULT.OK;
            // Empty text gives NG; text that is not a decimal number in the current culture makes
            // Convert.ToDecimal throw instead of returning NG.
            if (tb.Text != "")
            {
                decimal dVal = Convert.ToDecimal(tb.Text);
                if (dVal < rangeMin || dVal > rangeMax)
                {
                     ret = SYNETIX_RESULT.NG;
                }
            }
            else
            {
                ret = SYNETIX_RESULT.NG;
            }
            return ret;
        }

        public static SYNETIX_RESULT CheckParameterInfoValue(ParameterInfo pi)
        {
            decimal rangeMin;
            decimal rangeMax;
            bool bDivP = false;     //単位変換の必要のある項目用
            PropertyInfo pf;

            // Reading the ranges may show the range-file error box; every property named in
            // LstParamPropName that the switch handles is then checked, and the first value out of
            // range returns NG.
            var range = CommonDefine.GetParameterRange(pi.ToolModelType);
            Dictionary<string, PropertyInfo> dicPF = ParameterInfo.GetListParameterInfoProperties();
            List<string> lstParamPropName = ParameterInfo.LstParamPropName;

            for (int i = 0; i < lstParamPropName.Count; i++)
            {
                rangeMin = 0.0m;
                rangeMax = 9999.9m;
                bDivP = false;
                // 999 means the property is not checked: properties the switch does not handle,
                // and snug or SSUS values whose mode is inactive, skip the comparison. FindIndex
                // returning -1 instead means checking against 0 to 9999.9.
                int index = 999;
                string paramName = lstParamPropName[i];

                // A listed name with no matching property returns NG at once, before any later
                // property is checked.
                if (!dicPF.ContainsKey(paramName))
                {
                    return CommonDefine.SYNETIX_RESULT.NG;
                }

                pf = dicPF[paramName]; //指定したパラメータ名を取得

                switch (paramName)
                {
                    //工具特性
                    case "TorqueTarget":
                        bDivP = true;
                        index = range.FindIndex(n => n.Item == "Shut-offTorque");
                        break;
                    //制約事項．トルク上限値
                    case "TorqueMAXlimit":
                        bDivP = true;
                        index = range.FindIndex(n => n.Item == "UpperLimitTorque");
                        break;
                    //制約事項．トルク下限値
                    case "TorqueMINlimit":
                        bDivP = true;
                        index = range.FindIndex(n => n.Item == "LowerLimitTorque");
                        break;
                    //オフセットCT値
                    case "TorqueOffsetCT":
                        // Unlike CheckInputRange, offset CT and DT are compared here without unit
                        // conversion.
                        index = range.FindIndex(n => n.Item == "Offset_Slope");
                        break;
                    //オフセットDT値
                    case "TorqueOffsetDT":
                        index = range.FindIndex(n => n.Item == "Offset_Intercept");
                        break;
                    //制約事項．無負荷回転角度上限値
                    case "AngleNLmaxlimit":
                        index = range.FindIndex(n => n.Item == "AngleNLUpperLimit");
                        break;
                    //制約事項．無負荷回転角度下限値
                    case "AngleNLminlimit":
                        index = range.FindIndex(n => n.Item == "AngleNLLowerLimit");
                        break;
                    //制約事項．スナグ後回転角度上限値
                    case "AngleASmaxlimit":
                        index = range.FindIndex(n => n.Item == "AngleASUpperLimit");
                        break;
                    //制約事項．スナグ後回転角度下限値
                    case "AngleASminlimit":
                        index = range.FindIndex(n => n.Item == "AngleASLowerLimit");
                        break;
                    //誤動作防止機能．無負荷回転速度
                    case "RpmNoLoadValue":
                        index = range.FindIndex(n => n.Item == "NoLoadSpeed");
                        break;

                    //スナグ検出設定
                    //スナグ検出閾値の場合
                    case "SnugDetectThresh":
                        // The snug threshold and start angle are checked only in SnugMode 1, the
                        // snug point torque only in mode 2, and SSUStiming only when
                        // CrossThreadReduction is 1.
                        if (pi.SnugMode == 1)
                        {
                            bDivP = true;
                            index = range.FindIndex(n => n.Item == "SnugDetectThresh");
                        }
                        break;
                    //スナグ検出開始角度の場合
                    case "SnugDetectStartAngle":
                        if (pi.SnugMode == 1)
                        {
                            index = range.FindIndex(n => n.Item == "SnugDetectStartAngle");
                        }
                        break;

                    //支援情報の設定
                    //誤操作防止機能：過締め付け防止値
                    case "RundownErrDetecValue":
                        index = range.FindIndex(n => n.Item == "RundownErrDetection");
                        break;
                    //誤操作防止機能：再締め付け防止値
                    case "RetightPrevention":
                        index = range.FindIndex(n => n.Item == "RetightPrevention");
                        break;
                    //誤操作防止機能：スナグ遅延
                    case "SnugDetectDelay":
                        index = range.FindIndex(n => n.Item == "SnugDetectDelay");
                        break;
                    //安全装置：SSUS発生トルク
                    case "SSUStiming":
                        if (pi.CrossThreadReduction == 1)
                        {
                            index = range.FindIndex(n => n.Item == "SSUStiming");
                        }
                        break;
                    //スナグ検出設定
                    //スナグポイントトルク検出値
                    case "SnugPointTorque":
                        if (pi.SnugMode == 2)
                        {
                            bDivP = true;
                            index = range.FindIndex(n => n.Item == "SnugTorque");
                        }
                        break;
                }

                if (index != 999)
                {
                    if (index == -1)
                    {
                        rangeMin = 0.0m;
                        rangeMax = 9999.9m;
                    }
                    else
                    {
                        rangeMin = (decimal)range[index].Min;
                        rangeMax = (decimal)range[index].Max;
                    }

                    decimal target = Convert.ToDecimal(pf.GetValue(pi));

                    if (bDivP)
                    {
                        //デフォルト以外は単位変換する
                        if (rangeMin != 0.0m)
                        {
                            rangeMin = rangeMin / CommonDefine.DecCoeffTrq;
                        }
                        if (rangeMax != 0.0m)
                        {
                            rangeMax = rangeMax / CommonDefine.DecCoeffTrq;
                        }

                        rangeMin = Math.Round(rangeMin, 1, MidpointRounding.AwayFromZero);
                        rangeMax = Math.Round(rangeMax, 1, MidpointRounding.AwayFromZero);

                        // Both the Nm range and the stored Nm value are divided by the factor, but
                        // only the range is rounded: a 50 Nm maximum in In.lbs becomes 442.5, a
                        // stored 50 Nm becomes 442.477…, and the value passes.
                        target = target / CommonDefine.DecCoeffTrq;
                    }

                    if (target < rangeMin || target > rangeMax)
                    {
                        return CommonDefine.SYNETIX_RESULT.NG;
                    }
                }
            }
            return CommonDefine.SYNETIX_RESULT.OK;
        }

        /// <summary>
        /// 入力ボックスの点灯と指定箇所のフォーカスを制御する
        /// </summary>
        /// <param name="tb">点灯を制御するTextBox</param>
        /// <param name="bForcusON">フォーカスを制御するフラグ</param>
        public static void TextBox_ErrDisp(TextBox tb, ref bool bForcusON)
        {
            // Only the first box flagged in one validation pass takes focus: the caller starts
            // bForcusON false and the first call sets it, while every flagged box is turned
            // yellow.
            if (!bForcusON)
            {
                tb.Focus();
                bForcusON = true; //[out](ref)
            }
            //一色再アサインされる可能性があるしな。
            tb.BackColor = CommonDefine.TbAttentionColor;
        }
        #endregion [Parameter Range]

        #region [CTDT RANGE]
        /// <summary>
        /// オフセットCTDT値の範囲チェック
        /// </summary>
        /// <param name="lstRange">Parameter Range</param>
        /// <param name="dCT">CT値</param>
        /// <param name="dDT">DT値</param>
        /// <param name="clsPI">Parameter Info</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>Range内ならTrue</returns>
        public static bool CheckCTDT(List<ParameterRange.ParamRange> lstRange, double dCT, double dDT, ParameterInfo clsPI, ref string strMsg)
        {
            // Three checks run in order and the first failure fills strMsg and returns false: CT
            // against its range, DT against the set torque values, then the AD count of each set
            // torque.
            bool bRet = false;
            double dMinB = OFFSET_CT_MIN, dMaxB = OFFSET_CT_MAX;

            //2016/4/13 CT値の範囲はRangeリストから取得、無ければ0.1 -> 500.0
            int index = lstRange.FindIndex(n => n.Item == "Offset_Slope");
            // An Offset_Slope entry replaces the 0.1 to 500.0 fallback; CT is compared to it
            // without unit conversion.
            if (index != -1)
            {
                //範囲値をとる
                dMinB = lstRange[index].Min;
                dMaxB = lstRange[index].Max;
            }
            if (dCT < dMinB || dMaxB < dCT)
            {
                string strTmp = Resources.MSG_CCD10;
                // CT_MIN and CT_MAX in the resource text are placeholders, replaced with the
                // bounds to two decimals such as 0.10 and 500.00.
                strTmp = strTmp.Replace("CT_MIN", dMinB.ToString("F2"));
                strTmp = strTmp.Replace("CT_MAX", dMaxB.ToString("F2"));

                //文言の調整
                strMsg = Resources.MSG_CCD12 + Environment.NewLine;
                strMsg = strMsg + strTmp;
                return bRet;
            }

            //2016/4/13 DT値はトルク設定値 <= DT値みたいに書く
            double dMaxDT = CommonDefine.ChangeUnitTorqueVal(dCT * 5.0 + dDT);

            // DT may not exceed the target, nor the upper or lower limit unless that limit holds
            // its unset value 999.9 or 0.0. When several fail, the target message wins, then the
            // upper limit; every "MAX" in the chosen text becomes DT to two decimals.
            if (dDT > clsPI.TorqueTarget
                || (Convert.ToDecimal(clsPI.TorqueMAXlimit) != Convert.ToDecimal(999.9) && dDT > clsPI.TorqueMAXlimit)
                || (Convert.ToDecimal(clsPI.TorqueMINlimit) != Convert.ToDecimal(0.0) && dDT > clsPI.TorqueMINlimit)
               )
            {
                if(dDT > clsPI.TorqueTarget)
                {
                    strMsg = Resources.MSG_CCD17_1 + Environment.NewLine + Resources.MSG_CCD17_2 + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD18 + Environment.NewLine + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD11_11 + Environment.NewLine;
                    if(!Resources.MSG_CCD11_12.Equals(""))
                    {
                        strMsg = strMsg + Resources.MSG_CCD11_12 + Environment.NewLine;
                    }
                    strMsg = strMsg + Resources.MSG_CCD07_1;
                }
                else if(dDT > clsPI.TorqueMAXlimit)
                {
                    strMsg = Resources.MSG_CCD21_1 + Environment.NewLine + Resources.MSG_CCD21_2 + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD22_1 + Environment.NewLine;
                    if(!Resources.MSG_CCD22_2.Equals(""))
                    {
                        strMsg = strMsg + Resources.MSG_CCD22_2 + Environment.NewLine;
                    }
                    strMsg = strMsg + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD11_11 + Environment.NewLine;
                    if(!Resources.MSG_CCD11_12.Equals(""))
                    {
                        strMsg = strMsg + Resources.MSG_CCD11_12 + Environment.NewLine;
                    }
                    strMsg = strMsg + Resources.MSG_CCD08_1;
                }
                else
                {
                    strMsg = Resources.MSG_CCD25_1 + Environment.NewLine + Resources.MSG_CCD25_2 + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD26_1 + Environment.NewLine;
                    if(!Resources.MSG_CCD26_2.Equals(""))
                    {
                        strMsg = strMsg + Resources.MSG_CCD26_2 + Environment.NewLine;
                    }
                    strMsg = strMsg + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD11_11 + Environment.NewLine;
                    if(!Resources.MSG_CCD11_12.Equals(""))
                    {
                        strMsg = strMsg + Resources.MSG_CCD11_12 + Environment.NewLine;
                    }
                    strMsg = strMsg + Resources.MSG_CCD09_1;
                }
                strMsg = strMsg.Replace("MAX", dDT.ToString("F2"));
                return bRet;
            }

            //トルク値のAD換算値が4095を超える場合はNGとする
            if (ConvertTorqueNm2AD(clsPI.TorqueTarget, dCT, dDT) > 4095 
                || (ConvertTorqueNm2AD(clsPI.TorqueMAXlimit, dCT, dDT) > 4095 && Convert.ToDecimal(clsPI.TorqueMAXlimit) != Convert.ToDecimal(999.9))
                || (ConvertTorqueNm2AD(clsPI.TorqueMINlimit, dCT, dDT) > 4095 && Convert.ToDecimal(clsPI.TorqueMINlimit) != Convert.ToDecimal(0.0))
               )
            {
                // A set torque needing more than 4095 counts fails: with CT 10 and DT 1, target 60
                // gives (59 / 50) × 4096 + 0.5 = 4833.78, cast to 4833. Unset limits are skipped,
                // and the target message wins when several fail.
                if (ConvertTorqueNm2AD(clsPI.TorqueTarget, dCT, dDT) > 4095)
                {
                    strMsg = Resources.MSG_CCD19_1 + Environment.NewLine + Resources.MSG_CCD19_2 + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD20 + Environment.NewLine + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD11_21 + Environment.NewLine;
                    if (!Resources.MSG_CCD11_22.Equals(""))
                    {
                        strMsg = strMsg + Resources.MSG_CCD11_22 + Environment.NewLine;
                    }
                    strMsg = strMsg + Resources.MSG_CCD07_2;
                }
                else if (ConvertTorqueNm2AD(clsPI.TorqueMAXlimit, dCT, dDT) > 4095 && Convert.ToDecimal(clsPI.TorqueMAXlimit) != Convert.ToDecimal(999.9))
                {
                    strMsg = Resources.MSG_CCD23_1 + Environment.NewLine + Resources.MSG_CCD23_2 + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD24_1 + Environment.NewLine;
                    if (!Resources.MSG_CCD24_2.Equals(""))
                    {
                        strMsg = strMsg + Resources.MSG_CCD24_2 + Environment.NewLine;
                    }
                    strMsg = strMsg + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD11_21 + Environment.NewLine;
                    if (!Resources.MSG_CCD11_22.Equals(""))
                    {
                        strMsg = strMsg + Resources.MSG_CCD11_22 + Environment.NewLine;
                    }
                    strMsg = strMsg + Resources.MSG_CCD08_2;
                }
                else
                {
                    strMsg = Resources.MSG_CCD27_1 + Environment.NewLine + Resources.MSG_CCD27_2 + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD28_1 + Environment.NewLine;
                    if (!Resources.MSG_CCD28_2.Equals(""))
                    {
                        strMsg = strMsg + Resources.MSG_CCD28_2 + Environment.NewLine;
                    }
                    strMsg = strMsg + Environment.NewLine;
                    strMsg = strMsg + Resources.MSG_CCD11_21 + Environment.NewLine;
                    if (!Resources.MSG_CCD11_22.Equals(""))
                    {
                        strMsg = strMsg + Resources.MSG_CCD11_22 + Environment.NewLine;
                    }
                    strMsg = strMsg + Resources.MSG_CCD09_2;
                }

                // dMaxDT, computed above as CT × 5 + DT converted to the selected unit, is the
                // torque the formula gives at AD 4096; with CT 10 and DT 1 it is 51 Nm, shown as
                // 51.00 when Nm is selected.
                strMsg = strMsg.Replace("MAX", dMaxDT.ToString("F2"));

                return bRet;
            }
            else
            {
                // Success clears strMsg, so callers can test the string as well as the result.
                strMsg = "";
                bRet = true;
            }

            return bRet;
        }
        #endregion [CTDT RANGE]

        #region [SHUT OFF PARAM]
        public static void MakeShutOffParamList(CONNECT_TOOL tool)
        {
            // UNKNOWN leaves lstShutOffParam as it was, possibly null; other values pick the row
            // by enum number, so the table rows must follow CONNECT_TOOL order.
            if (tool == CONNECT_TOOL.UNKNOWN)
            {
                return;
            }
            // Stores a reference to the row, so changing lstShutOffParam's elements also changes
            // the table for later calls.
            lstShutOffParam = listRPM_DuringImpacting[(int)tool];
        }

        public static CONNECT_TOOL GetTorqueType(String strSN)
        {
            // Matches the first three characters against ModelCode, whose order equals
            // CONNECT_TOOL. An unknown code falls back to SYNETIX1, never UNKNOWN. Input shorter
            // than three characters throws.
            CONNECT_TOOL ret = CONNECT_TOOL.SYNETIX1;

            for (int i = 0; i < ModelCode.Count(); i++)
            {
                if (strSN.Substring(0, 3) == ModelCode[i])
                {
                    ret = (CONNECT_TOOL)i;
                    break;
                }
            }

            return ret;
        }
        #endregion [SHUT OFF PARAM]
       
        #region [ERROR MESSAGE DEFINE]
        /// <summary>
        /// 下位から受け取ったビットフラグをエラーメッセージに変換するためのリストを作成する
        /// </summary>
        /// <param name="lstNokMessage">NOKMESSAGEリスト</param>
        /// <param name="lstErrMessage">ERRMESSAGEリスト</param>
        public static void CreateErrMsgList(ref List<string> lstNokMessage, ref List<string> lstErrMessage)
        {
            // エラーリストの作成
            lstNokMessage.Clear();
            // Both lists are cleared and refilled, giving fixed indexes: three NOK texts and 23
            // error texts, where an error text's index is the bit number Code2ErrMessage tests.
            // The texts follow the UI culture at the time of the call.
            lstNokMessage.Add(Resources.CMNstrMsgNOK_0);
            lstNokMessage.Add(Resources.CMNstrMsgNOK_1);
            lstNokMessage.Add(Resources.CMNstrMsgNOK_2);

            // エラーリストの作成
            lstErrMessage.Clear();
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_00);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_01);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_02);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_03);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_04);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_05);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_06);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_07);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_08);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_09);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_10);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_11);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_12);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_13);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_14);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_15);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_16);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_17);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_18);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_19);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_20);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_21);
            lstErrMessage.Add(Resources.CMNstrMsgErrMessage_22);
        }

        /// <summary>
        /// コードと1：1対応でメッセージを連結して返す
        /// </summary>
        /// <param name="code">下位から受けたコード</param>
        /// <returns>コードに対応したメッセージ</returns>
        public static string Code2ErrMessage(int code, List<string> lstErrMsg)
        {
            // Each set bit i of code selects lstErrMsg[i] after bits at or above the list count
            // are masked off (23 messages give mask 2^23 - 1 = 8388607). Code 5, bits 2 and 0,
            // gives message 2 then message 0, highest bit first, joined by MESSAGE_DELIMITER,
            // which is ";" or "," by culture.
            string buf = "";

            //メッセージの総数の最大値
            code &= (int)(Math.Pow(2, lstErrMsg.Count) - 1f);
            //メッセージの数だけためす
            for (int i = lstErrMsg.Count - 1; i > -1; i--)
            {
                int iOut = (int)Math.Pow(2, i);
                if ((code & iOut) == iOut)
                {
                    //くみこむ。
                    buf += lstErrMsg[i];
                    //セパレータで区切る
                    buf += MESSAGE_DELIMITER;
                }
            }

            //最後はセパレーターだからトリム
            if (buf.EndsWith(MESSAGE_DELIMITER))
            {
                // Only the one trailing delimiter is removed; code 0 returns an empty string.
                buf = buf.Substring(0, buf.Length - 1);
            }

            return buf;
        }
        #endregion [ERROR MESSAGE DEFINE]

        #region [フォルダコピー]
        /// <summary>
        /// フォルダを再帰的にコピーする
        /// </summary>
        /// <param name="sourceDirName">コピー元フォルダ</param>
        /// <param name="destDirName">コピー先フォルダ</param>
        /// <param name="bReStore">リストア時true</param>
        /// <param name="bFirst">最上位フォルダのときtrue（History/Parameterのみ対象）</param>
        /// <param name="bDup">重複時に名前を変えてコピーするときtrue</param>
        /// <param name="iL">フォルダの階層</param>
        /// <param name="lstCDI">作成したフォルダの情報</param>
        public static void CopyDirectory(string sourceDirName, string destDirName, bool bReStore, bool bFirst, bool bDup, ref int iL, ref List<CopyDirInfo> lstCDI)
        {
            // iL is passed by ref and overwritten by each recursive call, so this call's depth is
            // kept in iLevel and every subfolder gets iLevel + 1; siblings therefore share one
            // level.
            int iLevel = iL;
            try
            {
                //コピー先のフォルダがなければ作成する
                if (!Directory.Exists(destDirName))
                {
                    // Only folders this call creates are recorded in lstCDI with their level and
                    // both paths; an existing destination is used without being recorded.
                    Directory.CreateDirectory(destDirName);
                    CopyDirInfo cdi = new CopyDirInfo(iL, sourceDirName, destDirName);
                    lstCDI.Add(cdi);
                }

                if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
                {
                    destDirName = destDirName + Path.DirectorySeparatorChar;
                }

                // The top call (bFirst) copies no files and follows only subfolders named History
                // or Parameter, ignoring case; deeper calls copy every file and every subfolder.
                if (!bFirst)
                {
                    string strDestFile;
                    foreach (string strFile in Directory.GetFiles(sourceDirName))
                    {
                        strDestFile = destDirName + Path.GetFileName(strFile);
                        // On restore, bDup keeps both copies by renaming the new one, otherwise an
                        // existing file is skipped; outside restore File.Copy is called without
                        // overwrite and throws when the target exists.
                        if (bReStore)
                        {
                            if (bDup)
                            {
                                //重複しない名前になるまで変更する
                                while (File.Exists(strDestFile))
                                {
                                    ChangeFileName(ref strDestFile);
                                }
                                File.Copy(strFile, strDestFile);
                            }
                            else if (!File.Exists(strDestFile))
                            {
                                File.Copy(strFile, strDestFile);
                            }
                        }
                        else
                        {
                            File.Copy(strFile, strDestFile);
                        }
                    }
                }

                foreach (string strDir in Directory.GetDirectories(sourceDirName))
                {
                    if (bFirst)
                    {
                        string strName = Path.GetFileName(strDir);
                        if (string.Compare(strName, STR_HISTORY, true) != 0 && string.Compare(strName, STR_PARAMETER, true) != 0)
                        {
                            continue;
                        }
                    }
                    iL = iLevel + 1;
                    CopyDirectory(strDir, destDirName + Path.GetFileName(strDir), bReStore, false, bDup, ref iL, ref lstCDI);
                }
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception with the original message only;
                // files and folders copied before it stay in place.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// ファイル名の末尾に(番号)を付加、または番号を1つ進める
        /// </summary>
        /// <param name="fileNamePath">フルパスのファイル名</param>
        private static void ChangeFileName(ref string fileNamePath)
        {
            // Turns "a.txt" into "a(1).txt" and "a(1).txt" into "a(2).txt"; the text between the
            // last "(" and the final ")" must parse as an int, so "a(x).txt" becomes "a(x)(1).txt"
            // and "a().txt" becomes "a()(1).txt". CopyDirectory repeats the call until the name is
            // free.
            int iNo = 0;
            string strExt = Path.GetExtension(fileNamePath);
            string strName = Path.GetFileNameWithoutExtension(fileNamePath);
            int iPos;
            if (strName.EndsWith(")"))
            {
                iPos = strName.LastIndexOf("(");
                if (iPos != -1 && int.TryParse(strName.Substring(iPos + 1, strName.Length - iPos - 2), out iNo))
                {
                    strName = strName.Substring(0, iPos);
                }
            }
            iNo++;
            strName = strName + "(" + iNo.ToString() + ")" + strExt;
            fileNamePath = Path.GetDirectoryName(fileNamePath) + Path.DirectorySeparatorChar + strName;
        }

        /// <summary>
        /// 指定階層のコピー先フォルダの最終アクセス日時をコピー元に合わせる
        /// </summary>
        /// <param name="iLvl">階層</param>
        /// <param name="lstCDI">作成したフォルダの情報</param>
        /// <returns>成功ならTrue</returns>
        public static bool ChangeAccessDateTimeOfDir(int iLvl, List<CopyDirInfo> lstCDI)
        {
            // Copies each recorded source folder's last access time to its destination for entries
            // at level iLvl; the first failure stops the loop and returns false, leaving earlier
            // folders already changed.
            bool bRet = true;
            int iNum = lstCDI.Count;
            try
            {
                string strSource;
                for (int i = 0; i < iNum; i++)
                {
                    if (lstCDI[i].iLevel == iLvl)
                    {
                        strSource = lstCDI[i].strSourceDir;
                        Directory.SetLastAccessTime(lstCDI[i].strDestinationDir, Directory.GetLastAccessTime(strSource));
                    }
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }
        #endregion [フォルダコピー]

        #region [工具BASE制御]
        #region[VCSPinternalParam]
        /// <summary>
        /// CopyDirInfoクラス
        /// </summary>
        public struct CopyDirInfo
        {
            public int iLevel;
            public string strSourceDir;
            public string strDestinationDir;
            public CopyDirInfo(int iL, string strSD, string strDD)
            {
                iLevel = iL;
                strSourceDir = strSD;
                strDestinationDir = strDD;
            }
        }
        #endregion[VCSPinternalParam]

        #region[オーバーロードクラス]
        /// <summary>
        /// ボタンクリックイベント時に使用するイベント引数
        /// </summary>
        public class ButtonClickEventArgs : EventArgs
        {
            /// <summary>
            /// The fields are readonly, but clsPI and dCD are stored by reference, so the receiver
            /// sees any later changes to those objects.
            /// </summary>
            private readonly int _iClickBtn;
            private readonly int _iTagNO;
            private readonly ParameterInfo _clsPinfo;
            private readonly int _iForm;
            private readonly string _strFpath;
            private readonly double[] _dCTDT;

            /// <summary>
            /// 
            /// </summary>
            /// <param name="iCB">クリックしたボタンの識別情報</param>
            /// <param name="iTN">選択項目の番号</param>
            /// <param name="clsPI">ParameterInfo型</param>
            /// <param name="iF">呼出し元Form</param>
            /// <param name="strFP">フルファイルパス</param>
            /// <param name="dCD">cTDT</param>
            public ButtonClickEventArgs(int iCB, int iTN, ParameterInfo clsPI, int iF, string strFP = null, double[] dCD = null)
            {
                _iClickBtn = iCB;
                _iTagNO = iTN;
                _clsPinfo = clsPI;
                _iForm = iF;
                _strFpath = strFP;
                _dCTDT = dCD;
            }

            public int ClickButton
            {
                get { return _iClickBtn; }
            }

            public int TagNO
            {
                get { return _iTagNO; }
            }

            public ParameterInfo ParameterInfo
            {
                get { return _clsPinfo; }
            }

            public int Form
            {
                get { return _iForm; }
            }

            /// <summary>
            /// Inside this class the simple name Path means this property, so System.IO.Path would
            /// have to be written in full here.
            /// </summary>
            public string Path
            {
                get { return _strFpath; }
            }

            public double[] PreCTDT
            {
                get { return _dCTDT; }
            }
        }

        /// <summary>
        /// 選択選択後に使用するイベント引数
        /// </summary>
        public class SelectTagEventArgs : EventArgs
        {
            private readonly int _iTagNO;

            /// <summary>
            /// 
            /// </summary>
            /// <param name="iTN">選択項目の番号</param>
            public SelectTagEventArgs(int iTN)
            {
                _iTagNO = iTN;
            }

            public int TagNO
            {
                get { return _iTagNO; }
            }
        }
        #endregion[オーバーロードクラス]
        #endregion [工具BASE制御]

        #region [実験的に用意した工具自動認識用定義]
        /// <summary>
        /// 工具自動認識用
        /// </summary>
        public enum CONNECT_TOOL
        {
            /// <summary>
            /// Values 0 to 5 index ModelCode and listRPM_DuringImpacting and equal ListModelType
            /// index / 4, so the order must not change; UNKNOWN (6) indexes nothing.
            /// </summary>
            SYNETIX1 = 0,
            SYNETIX2 = 1,
            EYFNH1 = 2,
            SYNETIX3 = 3,
            SYNETIX4 = 4,
            EYFNH2 = 5,

            UNKNOWN = 6
        }
        #endregion [実験的に用意した工具自動認識用定義]

        #region [Tool Manager Finalizeで追加した定義]
        /// <summary>
        /// 表示項目
        /// </summary>
        public enum DISP_NAME
        {
            TORQUE = 0,
            ANGLE,
            SNUG,
            RPM,
            GRAPH,
            SUPPORT,
            BUZZER
        };
        #endregion [Tool Manager Finalizeで追加した定義]

        #region [ToolManager 320 Modification of Create]
        /// <summary>
        /// 作業履歴工具選択画面のオペレーションモード定義（無線連携）
        /// </summary>
        public enum OperatingMODEinTOOL
        {
            /// <summary>
            /// 無線連携モード(下位側の無線モードによる場合もある）
            /// </summary>
            Wireless = 0,
            /// <summary>
            /// 無線外付けモード(下位側の無線モードによる場合もある）
            /// </summary>
            Standalone,
            
            /// <summary>
            /// DEMOモード(下位側の無線モードによる場合もある）
            /// </summary>
            Fd_Mode = 2,
            /// <summary>
            /// T1モード(下位側の無線モードによる場合もある）
            /// </summary>
            T1_Mode,
            /// <summary>
            /// F-Mode
            /// </summary>
            F_Mode,
            /// <summary>
            /// T2モード(下位側の無線モードによる場合もある）
            /// </summary>
            T2_Mode
        }
        #endregion [ToolManager 320 Modification of Create]

        #region [RS 603 Support Info Support]
        /// <summary>
        /// 支援情報/RS-603
        /// </summary>
        public enum SUPPORT_ITEM
        {
            DisableReverse = 0,
            RundownErrDetecValue,
            RetightPrevention,
            CrossThreadReduction,
            SSUStiming,
            CancelBeforeSnug,
            SnugDetectDelay
        };
        #endregion [RS 603 Support Info Support]

        #region [*** ERROR CODE ***]
        public enum SYNETIX_RESULT
        {
            /// <summary>
            /// Helpers here return CANCEL when the user declines a dialog and NG for failed checks
            /// or reads; only OK means success.
            /// </summary>
            OK = 0,
            CANCEL,
            NG,
            MODE_NOMATCH,
            TOOL_NOMATCH,
            ILLEGAL_VALUE
        }
        #endregion [*** ERROR CODE ***]

        /// <summary>
        /// トルク単位
        /// </summary>
        public enum TORQUE_UNIT
        {
            /// <summary>
            /// Values match the indexes of _unitTrqArray and _coeffTrqArray, so they can be stored
            /// in UnitSelNo directly.
            /// </summary>
            Nm = 0,
            Inlbs = 1,
            Ftlbs = 2
        }

        public static void MakeSoundToolUSB()
        {
            SystemSounds.Asterisk.Play();
        }

        /// <summary>
        /// global.cs $newV define log output
        /// </summary>
        private static WriteLog objLogWriter = new WriteLog();
        public static void LogWriteStart(string strFileName, string strTitle)
        {
            // Must run before LogWriteLine, since every log call in this class writes through the
            // one shared writer.
            objLogWriter.Start(strFileName, false, false);
            objLogWriter.Write("INF", 0, "Start the application.(" + strTitle + ")");
        }

        /// <summary>
        /// ログストリームに出力する
        /// </summary>
        /// <param name="strF">種別</param>
        /// <param name="iHR">HResult</param>
        /// <param name="strM">メッセージ</param>
        public static void LogWriteLine(string strF, int iHR, string strM)
        {
            objLogWriter.Write(strF, iHR, strM);
        }

        /// <summary>
        /// global.cs $newV define log output
        /// </summary>
        public static void LogWriteStop()
        {
            try
            {
                // Writes the exit line, then stops and disposes the shared writer; any failure is
                // replaced by a new Exception that carries no message of its own.
                objLogWriter.Write("INF", 0, "Exit the application.");
                objLogWriter.Stop();
                objLogWriter.Dispose();

            }
            catch (Exception)
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Calls are removed, with the evaluation of their argument, in builds without DEBUG
        /// defined.
        /// </summary>
        [Conditional("DEBUG")]
        public static void DebugWriteLine(string strMsg)
        {
            System.Console.WriteLine(strMsg);
        }


        #region FONT
        /// <summary>
        ///フォント連動の共通メゾット
        /// </summary>
        /// <param name="fontName"></param>
        public static void SetFontType(string fontName)
        {
            //フォント情報をセットする
            if (Array.FindIndex(_ffs, s => s.Name == fontName) < 0)
            {
                // An unknown family name falls back to the common font; the font is parsed from
                // fontName + ", 9pt" and copied with a regular style. Controls keep the previous
                // font until SetFont4AllControls runs again.
                fontName = _FONT_COMMON_NAME;
            }
            _font = new Font((System.Drawing.Font)_Converter.ConvertFromString(fontName + _FONT_CommaBlank + CommonDefine.FONT_SIZE.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
        }

        /// <summary>
        /// Font問題
        /// フォント再帰イベント委譲関数
        /// </summary>
        /// <param name="Ctl"></param>
        public static void SetFont4AllControls(Control Ctl)
        {
            //Font再帰処理のため、フォントが空ならNirmala UIを再定義する
            if(_font == null)
            {
                // With no font chosen yet, the fallback here is Nirmala UI at 9 pt, not the common
                // font SetFontType falls back to.
                _font = new Font((System.Drawing.Font)_Converter.ConvertFromString(_FONT_Nirmala_UI + _FONT_CommaBlank + CommonDefine.FONT_SIZE.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
            }

            // Only direct children are visited; recursion happens for Panel (which includes
            // TabPage and other Panel-derived containers), TabControl, MenuStrip and GroupBox, so
            // controls inside other containers such as a UserControl keep their fonts.
            foreach (Control c in Ctl.Controls)
            {
                // f is reset for each child, so a font resized or made bold for one control does
                // not carry over to the next.
                Font f = _font;
                switch(c)
                {
                    // Text boxes, labels, combo boxes and check boxes whose size is not 9 pt keep
                    // their own size and take only the family of f.
                    case TextBox _:
                        //UIフォントサイズが標準でないものはサイズを維持する
                        if (((TextBox)c).Font.Size != CommonDefine.FONT_SIZE)
                        {
                            //フォント情報の修正
                            f = new Font((System.Drawing.Font)_Converter.ConvertFromString(f.Name + _FONT_CommaBlank + ((TextBox)c).Font.Size.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
                        }
                        ((TextBox)c).Font = f;
                        break;

                    case RadioButton _:
                        //11.12.工具が本d:v2.13.00.01
                        //オプションボタンのみ外されていたので追加する
                        ((RadioButton)c).Font = f;
                        break;


                    //9.10.
                    case Button _:
                        //ボタンテキストが"+" "-"の時はフォントを変更しない
                        if (((Button)c).Text.Equals("+") || ((Button)c).Text.Equals("-"))
                        {
                            // continue moves on to the next child, so "+" and "-" buttons keep
                            // their font.
                            continue;
                        }
                        //"<" ">"の時は太字にする、2015.09.24
                        if (((Button)c).Text.Equals("<") || ((Button)c).Text.Equals(">"))
                        {
                            // "<" and ">" buttons get the UDP Gothic family at 9 pt in bold.
                            f = new Font((System.Drawing.Font)_Converter.ConvertFromString(_FONT_UDPGothic + _FONT_CommaBlank + CommonDefine.FONT_SIZE.ToString() + _FONTSIZE_UNIT), FontStyle.Bold);
                        }
                        ((Button)c).Font = f;
                        break;


                    //11.12. 工具が本体設定の動きしない問題改善
                    case Label _:
                        // A label showing "▲" is skipped and keeps its font.
                        if (((Label)c).Text.Equals("▲"))
                        {
                            continue;
                        }
                        if (((Label)c).Font.Size != CommonDefine.FONT_SIZE)
                        {
                            f = new Font((System.Drawing.Font)_Converter.ConvertFromString(f.Name + _FONT_CommaBlank + ((Label)c).Font.Size.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
                        }
                        ((Label)c).Font = f;
                        break;


                    //[NEW]フォント再描写必要
                    case ComboBox _:
                        if (((ComboBox)c).Font.Size != CommonDefine.FONT_SIZE)
                        {
                            f = new Font((System.Drawing.Font)_Converter.ConvertFromString(f.Name + _FONT_CommaBlank + ((ComboBox)c).Font.Size.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
                        }
                        ((ComboBox)c).Font = f;
                        break;

                    case CheckBox _:
                        if (((CheckBox)c).Font.Size != CommonDefine.FONT_SIZE)
                        {
                            f = new Font((System.Drawing.Font)_Converter.ConvertFromString(f.Name + _FONT_CommaBlank + ((CheckBox)c).Font.Size.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
                        }

                        ((CheckBox)c).Font = f;
                        break;

                    case DataGridView _:
                        //日本語以外でTabPage上にある場合はヘッダーをNirmala UIにする
                        if (Resources.CMNstrLanguage != CommonDefine.LANGUAGE_JP && Ctl.GetType().Equals(typeof(TabPage)))
                        {
                            // Column headers use Nirmala UI at the grid's own size when the
                            // language resource is not JP and the grid's direct parent is a
                            // TabPage; row cells always take f.
                            Font fHeader = new Font((System.Drawing.Font)_Converter.ConvertFromString(_FONT_Nirmala_UI + _FONT_CommaBlank + c.Font.Size.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
                            ((DataGridView)c).ColumnHeadersDefaultCellStyle.Font = fHeader;
                        }
                        else
                        {
                            ((DataGridView)c).ColumnHeadersDefaultCellStyle.Font = f;
                        }
                        ((DataGridView)c).RowsDefaultCellStyle.Font = f;
                        break;


                    case Panel _:
                        ((Panel)c).Font = f;
                        SetFont4AllControls(((Panel)c));
                        break;

                    //2015.09.24 グループボックスは入れ子にできるので再帰で処理する
                    case TabControl _:
                        ((TabControl)c).Font = f;
                        for(int j=0; j < ((TabControl)c).TabPages.Count; j++)
                            ((TabControl)c).TabPages[j].Font = f;

                        // Recursing into the TabControl visits its TabPages, which match the Panel
                        // case and are recursed in turn.
                        SetFont4AllControls((TabControl)c);
                        break;

                    case MenuStrip _:
                        for(int j = 0; j < ((MenuStrip)c).Items.Count; j++)
                        {
                            ((MenuStrip)c).Items[j].Font = f;
                        }
                        SetFont4AllControls((MenuStrip)c);
                        break;

                    case GroupBox _:
                        ((GroupBox)c).Font = f;
                        SetFont4AllControls((GroupBox)c);
                        break;

                    case StatusStrip _:
                        ((StatusStrip)c).Font = f;
                        for (int j = 0; j < ((StatusStrip)c).Items.Count; j++)
                        {
                            ((StatusStrip)c).Items[j].Font = f;
                        }
                        break;
                }
            }
        }
        #endregion FONT


        /// <summary>
        /// シリアル番号から工具型式ごとの個体バラツキの有無を判定する
        /// </summary>
        /// <param name="strSN"></param>
        /// <returns>対象外ならFalse</returns>
        public static bool IsIndividualVariationBySN(string strSN)
        {
            // Builds the key from the prefix and the serial's first five characters; a serial
            // shorter than five characters throws, and a key not in ListModelType gives -1, which
            // makes the int overload throw.
            string strT = CommonDefine.First3CharOfModel + strSN.Substring(0, 5);
            return IsIndividualVariation(CommonDefine.ListModelType.IndexOf(strT));
        }

        public static bool IsIndividualVariation(string strModel)
        {
            return IsIndividualVariation(CommonDefine.ListModelType.IndexOf(strModel));
        }

        /// <summary>
        /// 工具型式ごとの個体バラツキの有無
        /// </summary>
        /// <param name="iModel"> 工具型式 </param>
        /// <returns> 工具型式が対象ならTrue </returns>
        public static bool IsIndividualVariation(int iModel)
        {
            bool bRet;
            // iModel must be a valid ListModelGroup index; -1, or 24 and above, throws
            // ArgumentOutOfRangeException.
            CommonDefine.CONNECT_TOOL tool = ListModelGroup[iModel];

            // Groups 3, 4 and 5 report individual variation and groups 0, 1 and 2 do not; index 13
            // lies in group 3 and gives true.
            switch (tool)
            {
                case CommonDefine.CONNECT_TOOL.SYNETIX1:
                case CommonDefine.CONNECT_TOOL.SYNETIX2:
                case CommonDefine.CONNECT_TOOL.EYFNH1:
                    bRet = false;
                    break;

                case CommonDefine.CONNECT_TOOL.SYNETIX3:
                case CommonDefine.CONNECT_TOOL.SYNETIX4:
                case CommonDefine.CONNECT_TOOL.EYFNH2:
                    bRet = true;
                    break;
                default:
                    bRet = false;
                    break;
            }
            return bRet;
        }
    }
}
