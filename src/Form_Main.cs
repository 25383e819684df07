/*
 * Builds and drives the main window of a screwdriver-tool utility: it loads the stored settings
 * and UI culture, works out the software version and data folders, and builds a history grid of 38
 * text columns plus a leading check-box column. The constructor must run before the Load handler,
 * because Load relies on the settings object, the culture and the app-data path that the
 * constructor sets. Three parallel structures describe the grid: strColumnName, strColumnTitle and
 * iColumnWidth, all indexed the same way. The tab handlers and the check-box handlers share
 * form-level state such as bEditingParameter, lstCheckBokDGV and iDGVcheckCount, which each
 * handler reads and updates in turn.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.ComponentModel;

using SYNETIX.Properties;

namespace SYNETIX
{
    public partial class Form_Main : Form
    {
        private const string EXT_CONF = ".conf";
        private const string VERSION_POINT = ".";
        /// <summary>
        /// Windows message number raised when a device is added or removed.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        /// <summary>
        /// Version as a number, for example 1.1103 for version 1.11.03. It is static, so the public
        /// static accessors below can read it without an instance; the constructor sets it.
        /// </summary>
        private static double SoftwareVersion;
        /// <summary>
        /// The same number with the revision appended as two more digits, for example 1.110307 for
        /// revision 7.
        /// </summary>
        private static double internalSoftwareVersion;
        private string strSoftVersion;
        private AssemblyName assemName;

        private UserControl_ToolList uctrToolList;
        private UserControl_HistoryList uctrHistoryList;
        private UserControl_HistoryList uctrParameterList;
        private UserControl_Parameter uctrParameter;

        private Form_HistoryDetails fmHdetails;
        private Form_Offset fmOfst;
        private Form_SelectFromGraph fmSFG;
        private Form_MessageDialog fmMsgBoxTool;
        private Form_DeviceOption fmDeviceOption;
        private Form_SelectTool fmST;
        private ScrewDriverManagement ctrToolManage;

        /// <summary>
        /// Exposes the settings object that the constructor and Load fill in. The setter swaps the
        /// whole object, so later reads through clsSettingInfo see the new instance.
        /// </summary>
        public SettingInfo SettingInformation {
            get { return clsSettingInfo; }
            set { clsSettingInfo = value; }
        }

        private const int TIMEshowdelay = 10;
        private const int OFSETshowmenuX = 2;
        private const int BUTTONspace = 6;
        private const int DIFFminX = 0;
        private const int SELECTED_CONNECT_TOOL = 2;

        public static string[] ColumnTitle { get { return strColumnTitle; } }
        public static double SoftVersion { get { return SoftwareVersion; } }
        public static double internalSoftVersion { get { return internalSoftwareVersion; } }

        /// <summary>
        /// Internal column names, in grid order. Index i here lines up with iColumnWidth[i] and
        /// strColumnTitle[i], and each array has SUMMARY_COLUMN (38) entries.
        /// </summary>
        private readonly string[] strColumnName = {
                "Column_Count",
                "Column_Date",
                "Column_Time",
                "Column_Message",
                "Column_MessageNOK",
                "Column_TorqueResult",
                "Column_TorqueTarget",
                "Column_TorqueMax",
                "Column_TorqueMin",
                "Column_AngleNoLoad",
                "Column_AngleNLmax",
                "Column_AngleNLmin",
                "Column_AngleAfterSnug",
                "Column_AngleASmax",
                "Column_AngleASmin",
                "Column_PulseNo",
                "Column_FasteningTime",
                "Column_BatteryLevel",
                "Column_OffsetCT",
                "Column_OffsetDT",
                "Column_SocketLength",
                "Column_BoltSize",
                "Column_IndividualCorrect",
                "Column_Alpha",
                "Column_Beta",
                "Column_SP_Method",
                "Column_SP_Threshold",
                "Column_StartAngle",
                "Column_SJ_Level",
                "Column_AngleErr_ShutOff",
                "Column_NLSpeed",
                "Column_Disable_Reverse",
                "Column_RundownErr",
                "Column_RetightrningPrev",
                "Column_INDX_PARAM_CrossThread",
                "Column_INDX_PARAM_SSTiming",
                "Column_SnugTorqueDelay",
                "Column_ErrorMessage"
        };

        /// <summary>
        /// Pixel width for each text column, in the same order as strColumnName. The trailing index
        /// comments mark the position in that order.
        /// </summary>
        private readonly int[] iColumnWidth = {
                60,     //0
                140,    //1
                80,     //2
                70,     //3  
                80,     //4  
                105,    //5
                105,    //6
                105,    //7
                105,    //8
                120,    //9
                120,    //10
                120,    //11
                120,    //12
                120,    //13
                120,    //14
                100,    //15
                100,    //16
                80,     //17
                100,    //18
                100,    //19
                120,    //20
                110,    //21
                110,    //22
                120,    //23
                110,    //24
                100,    //25  
                110,    //26  
                110,    //27  
                80,     //28
                100,    //29
                100,    //30
                100,    //31
                110,    //32
                110,    //33
                110,    //34
                110,    //35
                110,    //36
                110,    //37
        };

        /// <summary>
        /// Number of text columns. In the grid the check-box column sits at index 0, so text column
        /// i is grid column i + 1, and grid column 38 is the last one, Column_ErrorMessage.
        /// </summary>
        public const int SUMMARY_COLUMN = 38;

        private SettingInfo clsSettingInfo = new SettingInfo();
        private bool bAtTheFront = true;
        private string strCurrentFolder;
        private string strAppDataFolder;

        private System.Windows.Forms.Form currentFormBfo = null;

        private bool bBackgroundWorkerComplete = false;
        private bool bBackgroundWorkerResult = false;
        private bool bUpdateWorkListInHistoryComplete = false;
        private bool bCallBackSelectHistoryEventComplete = false;
        private bool bInProcessBakFwd = false;
        private bool bParameterWriteComplete = false;
        private bool bModeInHisDetails = false;

        private List<ToolInformation> lstToolInfo = new List<ToolInformation>();
        /// <summary>
        /// -1 means no tool is selected. Load passes this value to MakeHistoryList before any
        /// selection has been made.
        /// </summary>
        private int iSelectedToolNumber = -1;
        private List<UserControl_HistoryList.HistParaListInfo> lstHistoryInfo = new List<UserControl_HistoryList.HistParaListInfo>();
        private int iSelectedHistoryNumber = -1;
        private string strHistoryComment;
        private int iFixedListsNumber = 1;
        private List<UserControl_HistoryList.HistParaListInfo> lstParameterInfo = new List<UserControl_HistoryList.HistParaListInfo>();
        private bool bEditingParameter = false;
        private int iSelectedParameterNumber = -1;
        private int iSelectedParaNoInOffset = -1;
        /// <summary>
        /// -1 means no parameter name is being edited. Only in that state does a switch to the
        /// parameter tab turn the parameter list's menu strip on.
        /// </summary>
        private int iEditingParameterNameNO = -1;

        private List<WorkSummary> lstWorkSummary = new List<WorkSummary>();
        private WorkInformation clsWorkInfo = new WorkInformation();
        private int iSelectedDGVNumber = -1;
        /// <summary>
        /// One entry per text column. ConstructDGVcolumn stores each column object here and marks
        /// it enabled, so its length must match SUMMARY_COLUMN.
        /// </summary>
        private WorkSummary4DGV[] stWorkSummary4DGV = new WorkSummary4DGV[38];
        private List<string> lstNokMsg = new List<string>();
        private List<string> lstErrorMsg = new List<string>();
        private List<string> lstArea = new List<string>() { Resources.FMNmnsManualAreaNorthAmerica, Resources.FMNmnsManualAreaOthers };
        private string strModelType = "";
        private string strSerialNumber = "";
        private string strParameterDir;
        private string strTxtComment = "";

        private int iMenuShowDelayT;
        private int iMenuShowDelayH;
        private int iMenuShowDelayE;
        private int iMenuShowDelayP;

        private int iOfsetShowMenuX;
        private int iOfsetShowEmenuX;
        private string strHistoryDir;

        /// <summary>
        /// Count of checked rows. The click handlers keep it equal to the number of true entries in
        /// lstCheckBokDGV and use it to enable the export and other-action buttons.
        /// </summary>
        private int iDGVcheckCount;
        private DataGridViewCheckBoxColumn DGVcheckbox;
        /// <summary>
        /// One flag per grid row that records whether that row's check box is set. The row index is
        /// the list index.
        /// </summary>
        private List<bool> lstCheckBokDGV;

        private Size sClientSizeOrg;
        private Size sClientSizeEnd;
        private Size sTabControl_Main;
        private Point pButton_MainAux;
        private Point pButtonFirst;
        private Size sPanel_HistoryList;
        private Size sDataGridView_History;
        private Size sPanel_ParameterList;
        private Size sPanel_Parameter;

        /// <summary>
        /// Minimum-size offsets taken when the form loads; X is the fixed DIFFminX and Y is
        /// computed from the tool panel.
        /// </summary>
        private int iDiffMinX;
        private int iDiffMinY;

        private int iCheckBoxAll_x;

        private int iStrLen_NOK;
        private int iStrLen_ErrMsg;
        private int iStrLen_SPMethod;
        private int iStrLen_CrossReduction;

        private string strOffset;
        private string strEditing;
        private string strTxtParameterList;
        private string strTxtHistoryList;
        private string strSelLanguage;
        private string strOpenCsvTitle;
        private string strOpenZdtTitle;
        private string strCsvFile;
        private string strZdtFile;
        private string strConnectedToolLabelText;
        private string strParamContextMenuDelete;
        private string strParamContextMenuInit;
        private string strUnitAngle;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip_Main;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Panel panel_ToolList;
        private System.Windows.Forms.TabControl tabControl_Main;
        private System.Windows.Forms.TabPage tabPage_History;
        private System.Windows.Forms.TabPage tabPage_Parameter;
        private System.Windows.Forms.Label label_SerialNumber;
        private System.Windows.Forms.Label label_ModelNumber;
        private System.Windows.Forms.Panel panel_HistoryList;
        private System.Windows.Forms.Panel panel_ParameterList;
        private System.Windows.Forms.Panel panel_Parameter;
        private System.Windows.Forms.Button button_MainAux;
        private System.Windows.Forms.Label label_HistoryComment;
        private System.Windows.Forms.Label label_HistoryTitle;
        private System.Windows.Forms.Button button_HistoryExport;
        private System.Windows.Forms.Button button_HistoryComment;
        private System.Windows.Forms.Button button_HistoryOther;
        private System.Windows.Forms.Button button_ParameterExport;
        private System.Windows.Forms.Button button_ParameterAdd2Preset;
        private System.Windows.Forms.Button button_ParameterOther;
        private System.Windows.Forms.Button button_ParameterApply;
        private System.Windows.Forms.Label label_ParameterTitle;
        private System.Windows.Forms.DataGridView dataGridView_History;
        private System.Windows.Forms.Label label_ParameterComment;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Tool;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceOptionToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_History;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Parameter;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Parameter;
        private System.Windows.Forms.Timer timer_MenuStrip;
        private System.Windows.Forms.OpenFileDialog openFileDialog_List;
        private System.Windows.Forms.TextBox textBox_HistoryComment;
        private System.Windows.Forms.Button button_ParameterSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_History;
        private System.Windows.Forms.TextBox textBox_ParameterComment;
        private System.Windows.Forms.Button button_ParameterComment;
        private System.Windows.Forms.CheckBox checkBox_HistoryAll;
        private System.Windows.Forms.ToolTip toolTip_Main;
        private System.Windows.Forms.ToolStripMenuItem settingFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        private System.Windows.Forms.Label label_dgv;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Folder;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Export;
        private System.Windows.Forms.ToolStripMenuItem csvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sdtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem compatibleToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem softwareVersionToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundWorker_UpdateWorkListInHistory;

        public Form_Main() : base()
        {
            // Controls have to exist before any line below sets their text or hooks their events.
            InitializeComponent();
            CommonDefine.SeparatorSettings4Culture();       // *** CrossFunction

        #region"Application's Version Setting"
            // Two strings are built from the assembly version. For 1.11.3 with revision 7,
            // strSoftVersion becomes "1.11.03". Ver joins 1, CommonDefine.DEC_POINT and "1103" and
            // is parsed to a double such as 1.1103. Padding minor and build to two digits keeps
            // 1.02 below 1.10 when the numbers are compared.
            Assembly Asmbly = Assembly.GetExecutingAssembly();
            assemName = Asmbly.GetName();
            strSoftVersion = assemName.Version.Major.ToString() + "." + assemName.Version.Minor.ToString("D2") + "." + assemName.Version.Build.ToString("D2");

            string Ver = assemName.Version.Major.ToString() + CommonDefine.DEC_POINT + assemName.Version.Minor.ToString("D2") + assemName.Version.Build.ToString("D2");
            SoftwareVersion = double.Parse(Ver);
            // The revision is appended as two more digits, so the internal version also orders by
            // revision, for example 1.110307.
            string verIn = Ver + assemName.Version.Revision.ToString("D2");
            internalSoftwareVersion = double.Parse(verIn);

            Text = GetVersionString(true);

            // GetDataFolderPath starts from strCurrentFolder, so the current directory has to be
            // recorded first.
            strCurrentFolder = Directory.GetCurrentDirectory();
            strAppDataFolder = GetDataFolderPath();
        #endregion
        #region"Getting SettingInfo"
            // A separate instance is read into, and clsSettingInfo is replaced only when the read
            // succeeds.
            SettingInfo clsInfo = new SettingInfo();
            if (ReadSettingInfo(ref clsInfo))
            {
                clsSettingInfo = clsInfo;
                CommonDefine.ShowOffsetParam = clsSettingInfo.ShowParamOffsetCTDT;
                CommonDefine.ShowTargetWorkParam = clsSettingInfo.ShowTargetWork_param;
                CommonDefine.UnitSelNo = clsSettingInfo.Unit;
                string strCulture = CommonDefine.GetUICulture(clsSettingInfo.Language);
                // The UI culture is set before SetAllTextInForm, so the resource strings load in
                // the chosen language.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCulture);
            }
            else
            {
                // On a failed read, a fresh SettingInfo supplies the default language. The culture
                // is set before the information box appears, so the box uses that language.
                clsSettingInfo = new SettingInfo();
                string strCulture = CommonDefine.GetUICulture(clsSettingInfo.Language);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCulture);
                MessageBox.Show(Resources.MSG_FMN01_1 + Environment.NewLine + Resources.MSG_FMN01_2, Resources.CMNstrMsgCaptionInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The CSV separator is copied into the shared CommonDefine state whichever branch ran
            // above.
            CommonDefine.CSV_OutSeparatorNo = clsSettingInfo.CSVOutSeparator;
            SetAllTextInForm();
        #endregion
        


        #region"Ctrl's Text in English"
            label_ModelNumber.Text = "";
            label_SerialNumber.Text = "";
            label_HistoryComment.Text = "";
            label_HistoryTitle.Text = Resources.FMNstrHistoryList;
            label_ParameterComment.Text = "";
            label_ParameterTitle.Text = Resources.FMNstrParameterList;
        #endregion
        #region"Background Worker for UpdateWorkListInHistory"
            // The history work list is updated on a background thread; the completion handler runs
            // once DoWork finishes.
            backgroundWorker_UpdateWorkListInHistory.DoWork +=
                new DoWorkEventHandler(UpdateWorkListInHistory_DoWork);
            backgroundWorker_UpdateWorkListInHistory.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(UpdateWorkListInHistory_Completed);
        #endregion
        }

        private void Form_Main_Load(System.Object sender, System.EventArgs e)
        {
            // A stored data folder that no longer exists falls back to c: plus
            // CommonDefine.DATA_FOLDER_TOP. The fallback is also written back into the settings.
            string strWkDir = clsSettingInfo.DataFolderPath;

            if (!Directory.Exists(strWkDir))
            {
                strWkDir = "c:" + Path.DirectorySeparatorChar + CommonDefine.DATA_FOLDER_TOP;
                clsSettingInfo.DataFolderPath = strWkDir;
            }
            // The history and parameter folder paths are read only after the top folder is set, so
            // they derive from the folder chosen above.
            CommonDefine.SetTopDataFolderPath(strWkDir);
            strHistoryDir = CommonDefine.HistoryFolderPath;
            strParameterDir = CommonDefine.ParamFolderPath;

            // When the top folder is missing, a warning dialog asks what to do. Only a Yes result
            // creates the top, history and parameter folders. Any other result ends the process,
            // and so does an exception during creation, which is logged first.
            if (!Directory.Exists(CommonDefine.TopDataFolderPath))
            {
                string strMsg = Resources.MSG_FMN02 + Environment.NewLine;
                strMsg += Resources.MSG_FMN03 + Environment.NewLine;
                strMsg += Resources.MSG_FMN04;
                Form_MessageDialog fmMsgDlg = new Form_MessageDialog(Resources.CMNstrMsgCaptionWarning,
                                                       strMsg, Resources.CMNbtnOK, SystemIcons.Warning,
                                                       Resources.CMNbtnCanccel, false);
                DialogResult result = fmMsgDlg.ShowDialog();
                fmMsgDlg.Dispose();
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        Directory.CreateDirectory(CommonDefine.TopDataFolderPath);
                        Directory.CreateDirectory(strHistoryDir);
                        Directory.CreateDirectory(strParameterDir);
                    }
                    catch (Exception ex)
                    {
                        CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                        Environment.Exit(0);
                    }
                }
                else
                {
                    Environment.Exit(0);
                }
            }

            // Open log
            CommonDefine.LogWriteStart(strAppDataFolder + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX + ".log", this.Text);
            // Each history and parameter action button starts out in the disabled colour scheme.
            button_HistoryComment.ForeColor = CommonDefine.BtnDisableForeColor;
            button_HistoryComment.BackColor = CommonDefine.BtnDisableBackColor;
            button_HistoryExport.ForeColor = CommonDefine.BtnDisableForeColor;
            button_HistoryExport.BackColor = CommonDefine.BtnDisableBackColor;
            button_HistoryOther.ForeColor = CommonDefine.BtnDisableForeColor;
            button_HistoryOther.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterApply.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterApply.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterSave.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterSave.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterAdd2Preset.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterAdd2Preset.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterComment.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterComment.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterExport.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterExport.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterOther.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterOther.BackColor = CommonDefine.BtnDisableBackColor;

            // The handlers are attached before MakeToolList runs, so the manager can report any
            // tool events raised while the list is built.
            ctrToolManage = new ScrewDriverManagement(this);
            ctrToolManage.ToolInfoJobEvent += CallBackToolInfoEvent;
            ctrToolManage.ToolInfoPlugEvent += CallBackToolReInfoEvent;
            ctrToolManage.MakeToolList(strHistoryDir, true, false);

            // Offsets for placing pop-up menus: a button's width plus OFSETshowmenuX (2) pixels.
            iOfsetShowMenuX = button_MainAux.Size.Width + OFSETshowmenuX;
            iOfsetShowEmenuX = button_HistoryExport.Size.Width + OFSETshowmenuX;


            // The column titles must be filled before the columns are built, because
            // ConstructDGVcolumn copies each title into its header.
            dataGridView_History.AutoGenerateColumns = false;
            dataGridView_History.MultiSelect = false;
            ConstructDGVcolumnTitle();
            ConstructDGVcolumn();
            RebuildColumnDGV();


            // This comes after ConstructDGVcolumn, which creates DGVcheckbox; the check-box
            // position depends on that column's width.
            SetLocation_CheckBoxHistoryAll();
            CheckBox_HistoryAllONOFF();

            // Sizes and positions as laid out at load time, kept as the reference layout.
            sClientSizeOrg = this.ClientSize;
            sTabControl_Main = tabControl_Main.Size;
            pButton_MainAux = button_MainAux.Location;
            pButtonFirst = button_ParameterApply.Location;
            sPanel_HistoryList = panel_HistoryList.Size;
            sDataGridView_History = dataGridView_History.Size;
            sPanel_ParameterList = panel_ParameterList.Size;
            sPanel_Parameter = panel_Parameter.Size;

            iDiffMinX = DIFFminX;
            // The gap between the bottom of the tool panel plus 8 pixels and the client height.
            // For example, a panel at Y 40 with height 500 and a client height of 600 gives -52.
            iDiffMinY = panel_ToolList.Location.Y + panel_ToolList.Size.Height + 8 - this.ClientSize.Height;
            // The tool number is still -1 here, so the history list is built with no tool
            // selected. Its return value sets iFixedListsNumber.
            iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);

            // Restores the tab that was active last time.
            tabControl_Main.SelectedIndex = clsSettingInfo.ActiveTab;
            currentFormBfo = this;
        }

        /// <summary>
        /// Fills strColumnTitle in grid order using localised resource text. Torque titles get the
        /// torque unit in square brackets. Angle titles get strUnitAngle as it stands when this
        /// runs. SUB_NEWLINE markers become real line breaks so long headers wrap onto two lines.
        /// The assignment order does not matter, because each index is set once.
        /// </summary>
        private void ConstructDGVcolumnTitle()
        {
            strColumnTitle[0] = Resources.FMNdgvTitleCount;
            strColumnTitle[1] = Resources.FMNdgvTitleDate;
            strColumnTitle[2] = Resources.FMNdgvTitleTime;
            strColumnTitle[3] = Resources.FMNdgvTitleMessage;
            strColumnTitle[4] = Resources.FMNdgvTitleMessageNOK.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine);
            //-----------------------------------------  for Column_TorqueTarget
            strColumnTitle[6] = Resources.FMNdgvTitleShutoffTrq
                              + " [" + CommonDefine.StrTorqueUnit + "]";
            //-----------------------------------------  for Column_TorqueMax 
            strColumnTitle[7] = Resources.FMNdgvTitleUpperLimitTrq
                              + " [" + CommonDefine.StrTorqueUnit + "]";
            //-----------------------------------------  for Column_TorqueMin
            strColumnTitle[8] = Resources.FMNdgvTitleLowerLimitTrq
                              + " [" + CommonDefine.StrTorqueUnit + "]";
            //-----------------------------------------  for Column_TorqueResult
            strColumnTitle[5] = Resources.FMNdgvTitleResultTrq
                              + " [" + CommonDefine.StrTorqueUnit + "]";
            //-----------------------------------------  for Column_AngleNLmax
            strColumnTitle[10] = Resources.FMNdgvTitleUpperLimitAngleNL + " " + strUnitAngle;
            //-----------------------------------------  for Column_AngleNLmin
            strColumnTitle[11] = Resources.FMNdgvTitleLowerLimitAngleNL + " " + strUnitAngle;
            //-----------------------------------------  for Column_AngleNoLoad
            strColumnTitle[9] = Resources.FMNdgvTitleAngleNL + " " + strUnitAngle;
            //-----------------------------------------  for Column_AngleASmax
            strColumnTitle[13] = Resources.FMNdgvTitleUpperLimitAngleAS + " " + strUnitAngle;
            //-----------------------------------------  for Column_AngleASmin
            strColumnTitle[14] = Resources.FMNdgvTitleLowerLimitAngleAS + " " + strUnitAngle;
            //-----------------------------------------  for Column_AngleAfterSnug
            strColumnTitle[12] = Resources.FMNdgvTitleAngleAS + " " + strUnitAngle;
            strColumnTitle[15] = Resources.FMNdgvTitleNumberOfPulse;
            strColumnTitle[16] = Resources.FMNdgvTitleFasteningTime
                               + " " + CommonDefine.UNIT_MS;
            strColumnTitle[17] = Resources.FMNdgvTitleBatteryLevel;
            strColumnTitle[18] = Resources.FMNdgvTitleOffsetSlope.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine);
            strColumnTitle[19] = Resources.FMNdgvTitleOffsetIntercept.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine);
            strColumnTitle[30] = Resources.UPRlblRPMNoLoad + " " + CommonDefine.UNIT_RPM;
            strColumnTitle[25] = Resources.FMNdgvTitleParamSPMethod;
            //-----------------------------------------  for Column_SP_Threshold
            strColumnTitle[26] = Resources.FMNdgvTitleParamSPThreshold
                               + " [" + CommonDefine.StrTorqueUnit + "]";
            strColumnTitle[27] = Resources.FMNdgvTitleParamSPStartAngle.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine) + " " + strUnitAngle;
            strColumnTitle[29] = Resources.UPRchkAngleShutoffByAngleError.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine);
            strColumnTitle[31] = Resources.UPRchkSupportDisableReverse;
            strColumnTitle[32] = Resources.UPRlblSupportRundownError.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine)
                               + " " + CommonDefine.UNIT_S;
            strColumnTitle[33] = Resources.UPRlblSupportRetightening.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine)
                               + " " + CommonDefine.UNIT_S;
            strColumnTitle[34] = Resources.UPRlblSupportCrossThread;
            strColumnTitle[35] = Resources.UPRrbtSupportThreadSoftStartUp
                               + " " + CommonDefine.UNIT_S;
            strColumnTitle[36] = Resources.UPRlblSupportSnugTorqueDetection.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine)
                               + " " + CommonDefine.UNIT_S;
            strColumnTitle[37] = Resources.FMNdgvTitleERrrMsg;
            strColumnTitle[20] = Resources.UPRlblSocket;
            strColumnTitle[21] = Resources.UPRlblBolt;
            strColumnTitle[22] = Resources.FONlblIndividualVariation;
            strColumnTitle[23] = Resources.FMNdgvTitleIDSlope;
            strColumnTitle[24] = Resources.FMNdgvTitleIDIntercept;
            strColumnTitle[28] = Resources.UPRlblSnugLevel.Replace(CommonDefine.SUB_NEWLINE, Environment.NewLine);
        }

        /// <summary>
        /// Adds the unlabeled, fixed-width (25 px) check-box column at grid index 0. It then adds
        /// one text column per summary entry, taking the name, title and width from the parallel
        /// arrays at the same index.
        /// </summary>
        private void ConstructDGVcolumn()
        {
            DGVcheckbox = new DataGridViewCheckBoxColumn();
            DGVcheckbox.Name = "Column_Select";
            DGVcheckbox.HeaderText = "";
            DGVcheckbox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            DGVcheckbox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            DGVcheckbox.Width = 25;
            DGVcheckbox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridView_History.Columns.Add(DGVcheckbox);


            
            for (int i = 0; i < SUMMARY_COLUMN; ++i)
            {
                DataGridViewTextBoxColumn dgvTextColumn = new DataGridViewTextBoxColumn();
                dgvTextColumn.Name = strColumnName[i];
                dgvTextColumn.HeaderText = strColumnTitle[i];
                dgvTextColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                dgvTextColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
                dgvTextColumn.Width = iColumnWidth[i];
                dgvTextColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                stWorkSummary4DGV[i].dgvTextColumn = dgvTextColumn;
                stWorkSummary4DGV[i].bEnabled = true;

                dataGridView_History.Columns.Add(dgvTextColumn);
            }
            // Grid index i here counts from the check-box column, so this loop centres grid
            // columns 0 to 37: the check-box column and the first 37 text columns.
            for (int i = 0; i < SUMMARY_COLUMN; ++i)
            {
                dataGridView_History.Columns[i].HeaderCell.Style.Alignment
                        = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridView_History.Columns[i].DefaultCellStyle.Alignment
                        = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            }
            // Grid column 38 is the last text column, Column_ErrorMessage. Its header stays
            // centred while its cells are left-aligned.
            dataGridView_History.Columns[SUMMARY_COLUMN].HeaderCell.Style.Alignment
                = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridView_History.Columns[SUMMARY_COLUMN].DefaultCellStyle.Alignment
                = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Centres the select-all check box over the check-box column header, one pixel inside the
        /// grid's border. With a 25 px column and a 15 px box, x is the grid's X + 1 + (25 - 15) /
        /// 2, which is grid X + 6. The division is integer division, so odd differences round down.
        /// </summary>
        private void SetLocation_CheckBoxHistoryAll()
        {
            const int LEFTLINE = 1;
            Point dgvPoint = dataGridView_History.Location;

            iCheckBoxAll_x
                = dgvPoint.X + LEFTLINE + (DGVcheckbox.Width - checkBox_HistoryAll.Size.Width) / 2;
            int y = dgvPoint.Y + LEFTLINE + (dataGridView_History.ColumnHeadersHeight - checkBox_HistoryAll.Size.Height) / 2;
            checkBox_HistoryAll.Location = new Point(iCheckBoxAll_x, y);
        }

        /// <summary>
        /// Returns the current directory unless USING_INSTALLER is set. In that case it returns the
        /// common application-data folder followed by the manufacturer and product folder names.
        /// </summary>
        private string GetDataFolderPath()
        {
            string strWkRet = strCurrentFolder;
            if (USING_INSTALLER)
            {
                strWkRet = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                strWkRet += Path.DirectorySeparatorChar + CommonDefine.STR_MANUFACTURE + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX;
            }
            return strWkRet;
        }

        private void tabControl_Main_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Tab changes can fire before the list controls exist; this guard skips them until
            // then.
            if (uctrHistoryList == null || uctrParameterList == null)
                return;
            // Index 0 is the history tab. Going there ends parameter editing in both the form and
            // the tool manager, and moves the menu strip from the parameter list to the history
            // list.
            if (tabControl_Main.SelectedIndex == 0)
            {
                bEditingParameter = false;
                ctrToolManage.ChangeEditParamState(false);  // Editing parameter ON==>OFF
                uctrParameterList.MenuStripONOFF(false);
                uctrHistoryList.MenuStripONOFF(true);
            }
            else
            {
                uctrHistoryList.MenuStripONOFF(false);
                // On the parameter tab, the parameter list's menu is enabled only when no
                // parameter name is being edited.
                if (iEditingParameterNameNO == -1)
                {
                    uctrParameterList.MenuStripONOFF(true);
                }
                else
                {
                    uctrParameterList.MenuStripONOFF(false);
                }
            }
        }

        private void tabControl_Main_Selected(System.Object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            // Leaving the parameter tab for the history tab during an edit asks for confirmation.
            // Yes marks editing as off and undoes the edit. Any other answer selects index 1
            // again, so the parameter tab stays in view.
            if (tabControl_Main.SelectedIndex == 0 && bEditingParameter == true)
            {
                string strMsg = Resources.MSG_FMN05 + Environment.NewLine;
                strMsg += Resources.MSG_CCD15;
                Form_MessageDialog fmMsgDlg = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation,
                                                       strMsg, Resources.CMNbtnNO, Resources.CMNbtnYES, true, false, true);

                DialogResult result = fmMsgDlg.ShowDialog();
                fmMsgDlg.Dispose();

                if (result == DialogResult.Yes)
                {
                    SetParameterStatus(false);
                    uctrParameter.UndoEditing();
                }
                else
                {
                    tabControl_Main.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Rows below the header only; a header click gives RowIndex -1 and is ignored.
        /// </summary>
        private void dataGridView_History_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                iSelectedDGVNumber = e.RowIndex;
                // In the check-box column, the cell still holds its old value when this runs.
                // "False" therefore means the row is becoming checked: the flag is set and the
                // count goes up. Otherwise the flag is cleared, the count goes down and select-all
                // is unticked.
                if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                {
                    // Add on after V1.11 
                    if (dataGridView_History[0, e.RowIndex].Value.ToString() == "False")
                    {
                        lstCheckBokDGV[e.RowIndex] = true;
                        ++iDGVcheckCount;
                    }
                    else
                    {
                        lstCheckBokDGV[e.RowIndex] = false;
                        --iDGVcheckCount;
                        checkBox_HistoryAll.Checked = false;
                    }
                    dataGridViewButtonONOFF();
                }
                // When every row is checked, select-all is ticked. For example, 3 rows with
                // iDGVcheckCount equal to 3 ticks it. An empty grid also satisfies this check,
                // since 0 equals 0.
                if (iDGVcheckCount == lstCheckBokDGV.Count())
                {
                    checkBox_HistoryAll.Checked = true;
                }
            }
        }
        // Add on after V1.11 
        private void dataGridViewButtonONOFF()
        {
            if (iDGVcheckCount > 0)
            {
                button_HistoryExport.Enabled = true;
                button_HistoryOther.Enabled = true;
            }
            else
            {
                button_HistoryExport.Enabled = false;
                button_HistoryOther.Enabled = false;
            }
        }

        /// <summary>
        /// The comment box's leave handler runs first, so comment editing is dealt with before the
        /// selection changes.
        /// </summary>
        private void checkBox_HistoryAll_Click(object sender, EventArgs e)
        {
            textBox_Comment_Leave(this, new System.EventArgs());

            bool bChecked = checkBox_HistoryAll.Checked;
            // Every row flag takes the select-all state, and the count is set to all rows or to
            // zero to match. The grid is then repainted.
            for (int i = 0; i < lstCheckBokDGV.Count(); ++i)
            {
                lstCheckBokDGV[i] = bChecked;
            }
            if (bChecked == true)
            {
                iDGVcheckCount = lstCheckBokDGV.Count();
            }
            else
            {
                iDGVcheckCount = 0;
            }
            dataGridViewButtonONOFF();

            dataGridView_History.Refresh();
        }
    }
}
