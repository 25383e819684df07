/*
 * Edits one connected tool's tightening parameters in a WinForms control. The constructor gathers
 * the designer controls into lists and publishes the radio-group sizes and display flags to
 * CommonDefine. ConnectTool stores a clone of the tool's data and, when connected, makes separate
 * before-edit and edit clones and redraws the form. Apply reads the model index from whatever
 * ConnectTool last stored in _paramCurrentToolInfo, validates the form into _paramEditInfo, and
 * shows a confirmation dialog. The ref argument returns either the edited or the current tool
 * data.
 */
namespace SYNETIX {
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;

  /// <summary>
  /// User Control Class for Parameter
  /// </summary>
  public partial class UserControl_Parameter : UserControl {
    private const int iLocation_X = 1;
    private const int iLocation_Y_Start = 110;
    private const int iInterval = 10;
    private const int iSpaceControl = 20;
    private const int iPanelCount = 7;
    /// <summary>
    /// Three-section .NET custom formats (positive;negative;zero) that always show a sign on
    /// non-zero values. For example, CT 5 gives "+5", -3 gives "-3" and 0 gives "0"; DT 1.5 gives
    /// "+1.50" and 0 gives "0.00".
    /// </summary>
    private const string FORMAT_TUNE_CT = "+#0;-#0;0";
    private const string FORMAT_TUNE_DT = "+#0.00;-#0.00;0.00";

    private string _FileFolder;
    /// <summary>
    /// Four separate ParameterInfo objects. The current tool data comes from ConnectTool's Clone(),
    /// and edit and before-edit are further clones of it, so edits on the form go to _paramEditInfo
    /// and not to the stored tool data.
    /// </summary>
    private ParameterInfo _paramEditInfo;
    private ParameterInfo _paramBeforeEditInfo;
    private ParameterInfo _paramCurrentToolInfo;
    private ParameterInfo _initParam;
    private List<TextBox> _lstTextBox;
    private List<Label> _lstLabel;
    private List<Panel> _lstPanel;
    private List<Label> _lstLabelTorque;
    /// <summary>
    /// Seven display flags, all set true in the constructor. The same array object is handed to
    /// CommonDefine.ListPanelDisp, so a change made through either reference is seen through both.
    /// </summary>
    private bool[] _lstDispParamItem;
    private int _iCurrentUnitNo;
    private int _iTypeDisp;
    private Form_AddPreset.PresetData stPresetData;
    private Form_ConfirmParam fmConfParam;
    private CommonDefine.SYNETIX_RESULT res;
    private bool bEditing;
    private bool bEditingBfo;
    private bool bToolModelChanged;
    private bool bSelectFromGraphButton;
    private CommonDefine.CONNECT_TOOL _editToolType;
    private bool bTextBoxAllCheck;
    private bool bForcusON;
    private bool bOffsetShow;
    private bool bTargetWorkShow;
    /// <summary>
    /// Range table for the current model index, refreshed by both ConnectTool and Apply so
    /// validation follows the most recently connected model.
    /// </summary>
    private List<ParameterRange.ParamRange> editListParamRange;
    private PictureBox pictureBox;
    /// <summary>
    /// One slot per name in TEMP_SET_OF_TEXTBOX, sized in the constructor.
    /// </summary>
    private double[] listTempVal;
    private bool bNotEditMode;
    private Form_AddPreset fmAddPreset;
    /// <summary>
    /// iZeroPointS is taken from the X position of label_ZeroPosDT in the constructor.
    /// iZeroPosLength is the pixel span from there to iZeroPointE; e.g. a label at X 400 gives 661
    /// - 400 = 261.
    /// </summary>
    private int iZeroPointS;
    private int iZeroPosLength;
    private double dDTFineTuneValue;
    private int iDTAdjustmentRatio;
    private double dDTTuneVal;
    private double dDTFineTuneValueMin;
    private double dDTFineTuneValueMax;
    private double dDTTuneValueCalcMin;
    private double dDTTuneValueCalcMax;
    private double dOffsetDTValue;
    private double dDTAdjustTuneValue;
    private int iDTMin;
    private int iDTMax;
    private int iTrbDTMin;
    private int iTrbDTMax;
    private double dDTMaxADVal;
    private int iCTFineTuneLower;
    private int iCTFineTuneUpper;
    private int iCTFineTuneStep;
    private double dOffsetCTValue;
    private int iCTAdjustTuneValue;
    private int iCTTuneValCalcLower;
    private int iCTTuneValCalcUpper;
    private int iCTMin;
    private int iCTMax;
    private int iTrbCTMin;
    private int iTrbCTMax;
    private double dCTMinADVal;
    private double dCTMinVal;
    private double dCTMaxVal;
    private ParameterInfo tempPi;
    private bool bCTDTCheck;
    private bool bFineTuneInitMode;
    private bool bTorqueLowerEnable;
    private bool bTorqueUpperEnable;

    private System.ComponentModel.IContainer components;
    private Label label_ItemAngle;
    private Label label9;
    private Button button_TorqueSimulate;
    private TextBox textBox_TorqueOffsetDT;
    private Label label_OffsetSlope;
    private TextBox textBox_TorqueMaxTolerance;
    private Label label_UpperTolerance;
    private TextBox textBox_TorqueMin;
    private TextBox textBox_TorqueMax;
    private TextBox textBox_TorqueTargetValue;
    private Label label_ShutOffTorque;
    private RadioButton radioButton_StandAlone;
    private RadioButton radioButton_Qualifier;
    private Label label_ModeSetting;
    private Label label6;
    private Label label_ItemTorque;
    private CheckBox checkBox_AngleShutoffMode;
    private TextBox textBox_TorqueMinTolerance;
    private Label label_LoweTolerance;
    private TextBox textBox_AngleNoLoadMin;
    private TextBox textBox_AngleNoLoadMax;
    private Label label_AngleNoLoad;
    private TextBox textBox_AngleAfterSnugMin;
    private TextBox textBox_AngleAfterSnugMax;
    private Label label_AngleAfterSnug;
    private Label label_ItemRPM;
    private TextBox textBox_RPMNoLoad;
    private Label label_RPMNoload;
    private Label label23;
    private Label label24;
    private Label label_ItemSnugPoint;
    private Label label26;
    private Label label_ItemGraph;
    private Label label31;
    private Label label_ItemSupport;
    private CheckBox checkBox_SupportDisableReverse;
    private TextBox textBox_SupportRundownError;
    private Label label_SupportRundownError;
    private TextBox textBox_SupportRetightening;
    private Label label_SupportRetightening;
    private Label label_SupportCrossThread;
    private TextBox textBox_SupportSnugTorqueDelay;
    private Label label_SupportSnugTorqueDetection;
    private Label label36;
    private Label label_OthersBuzzer;
    private Panel panel_SnugPointSelect;
    private RadioButton radioButton_SnugPointPulseStarts;
    private RadioButton radioButton_SnugPointInput;
    private Panel panel_SnugPointInput;
    private TextBox textBox_SnugPointStartAngle;
    private TextBox textBox_SnugPointDetectionThreshold;
    private Button button_SelectFromGraph;
    private Panel panel_SendStoreTiming;
    private RadioButton radioButton_SendStoreTimingAfterComplete;
    private RadioButton radioButton_SendStoreTimingNOK;
    private RadioButton radioButton_SendStoreTimingOff;
    private RadioButton radioButton_SendStoreTimingAfterFastening;
    private Panel panel_CrossThreadReduction;
    private TextBox textBox_SupportSoftStartTiming;
    private RadioButton radioButton_SupportCrossThread360Reverse;
    private RadioButton radioButton_SupportCrossThreadOff;
    private RadioButton radioButton_SupportCrossThreadSoftStartUP;
    private Panel panel_OthersBuzzer;
    private RadioButton radioButton_OthersBuzzerNOK;
    private RadioButton radioButton_OthersBuzzerOff;
    private RadioButton radioButton_OthersBuzzerOK;
    private Label label_SnugPointAngleUnit;
    private Label label_UnitSnugPointInput;
    private Label label_UnitSuportCrossThread;
    private Label label_SnugPointStartAngle;
    private Label label_SnuPointThreshold;
    private Label label_UnitTorque1;
    private Label label_UnitTorque2;
    private Label label_UnitTorque3;
    private Label label_0;
    private Label label_1;
    private Label label_2;
    private Label label_3;
    private Label label_RPM;
    private Label label49;
    private Label label50;
    private Label label_UnitRundown;
    private Label label_UnitRetightening;
    private Label label_UnitDetectionDelay;
    private CheckBox checkBox_RPMSpeedControl;
    private Panel panel_Others;
    private Panel panel_SupportFeatures;
    private Panel panel_GraphSendingTiming;
    private Panel panel_SnugPoint;
    private Panel panel_RPM;
    private Panel panel_Angle;
    private Panel panel_Torque;
    private Label label_OffsetIntercept;
    private Label label22;
    private Panel panel_Mode;
    private Timer timer_Editing;
    private RadioButton radioButton_FMode;
    private Panel panel_ModelType;
    private ComboBox comboBox_ModelType;
    private Label label_ModelNumber;
    private Label label40;
    private Label label_OffsetAuto;
    private Button button_Default;
    private CheckBox checkBox_SupportCancelBeforeSnug;
    private TextBox textBox_SnugPointTorque;
    private Label label_UnitTorque4;
    private RadioButton radioButton_SnugPointTorque;
    private Panel panel_Offset;
    private PictureBox pictureBox_AngleError;
    private PictureBox pictureBox_VariableSpeed;
    private PictureBox pictureBox_Graph;
    private PictureBox pictureBox_SnugPoint;
    private PictureBox pictureBox_Mode;
    private PictureBox pictureBox_OffsetAuto;
    private PictureBox pictureBox_CT;
    private PictureBox pictureBox_DT;
    private PictureBox pictureBox_Buzzer;
    private PictureBox pictureBox_NoLoadSpeed;
    private PictureBox pictureBox_CrossThreadReduction;
    private PictureBox pictureBox_Retightening;
    private PictureBox pictureBox_RundownError;
    private PictureBox pictureBox_DetectionDelay;
    private PictureBox pictureBox_IgnoreRundown;
    private Label label_SnuPointThresholdTorque;
    private CheckBox checkBox_UpperTorqueLimit;
    private CheckBox checkBox_LowerTorqueLimit;
    private CheckBox checkBox_AngleAfterSnugLower;
    private CheckBox checkBox_AngleAfterSnugUpper;
    private CheckBox checkBox_AngleNoLoadLower;
    private CheckBox checkBox_AngleNoLoadUpper;
    private TextBox textBox_TorqueFineTuneDT;
    private Button button_DTtuneUpMinus;
    private Button button_DTtuneUpPlus;
    private PictureBox pictureBox_TorqueFineTuneDT;
    private Label label_OffsetTuneDT;
    private TrackBar trackBar_FineTuneDT;
    private Label label_UnitTorque5;
    private Label label_ZeroPosDT;
    private TextBox textBox_TorqueOffsetCT;
    private Label label2;
    private TextBox textBox_TorqueFineTuneCT;
    private Button button_CTtuneUpMinus;
    private Button button_CTtuneUpPlus;
    private PictureBox pictureBox_TorqueFineTuneCT;
    private Label label_OffsetTuneCT;
    private TrackBar trackBar_FineTuneCT;
    private Label label_ZeroPosCT;
    private Label label_OffsetManual;
    private Label label1;
    private PictureBox pictureBox_OffsetManual;
    private Label label_OffsetInterceptSub;
    private Label label_OffsetSlopeSub;
    private Label label_SnugLevel;
    private ComboBox comboBox_SnugLevel;
    private Panel panel_TargetWork;
    private ComboBox comboBox_BoltSize;
    private Label label_Bolt;
    private ComboBox comboBox_SocketLength;
    private Label label_Socket;
    private CheckBox checkBox_Variation;
    private PictureBox pictureBox_SocketLength;
    private PictureBox pictureBox_SnugLevel;
    private ContextMenuStrip contextMenuStrip_ModelType;
    private Panel panel_ModelNumberSet;
    private Label label_white;
    private Label label_v;
    private Label label_ModelType;

    private string _dispFileName = "";
    private bool bCheckflag = true;
    private bool bAngleBefore = true;
    private bool bAngleAfter = true;
    private bool bShutOffTorque = true;
    private bool bShutOffTorqueRangOK = true;
    /// <summary>
    /// -1 until ConnectTool or Apply copies ToolModelType from _paramCurrentToolInfo.
    /// </summary>
    private int connectToolNumIndex = -1;
    private List<TextBox> _lstBlankTextBox = new List<TextBox>();
    private TooltipSub toolTip_Parameter = new TooltipSub();
    private string strToolTip = "";
    private int iZeroPointE = 661;
    /// <summary>
    /// Model names taken from the CONNECT_TOOL enum's ToString(), so they match the enum member
    /// names exactly.
    /// </summary>
    private List<string> listDispModelType = new List<string>() {
      CommonDefine.CONNECT_TOOL.SYNETIX1.ToString(),
      CommonDefine.CONNECT_TOOL.SYNETIX2.ToString(),
      CommonDefine.CONNECT_TOOL.SYNETIX3.ToString(),
      CommonDefine.CONNECT_TOOL.SYNETIX4.ToString(),
      CommonDefine.CONNECT_TOOL.EYFNH1.ToString(),
      CommonDefine.CONNECT_TOOL.EYFNH2.ToString()
    };
    private List<string> listDispSubType = new List<string>() { "XC", "XP", "RC", "RP" };
    /// <summary>
    /// Snapshot of ProjectSettings.ParamFmode taken when the control is created. It only sets
    /// whether the F-mode radio button and variation checkbox are visible; IsApplyParamMode reads
    /// ProjectSettings.ParamFmode again itself.
    /// </summary>
    private bool bParamF_Mode = ProjectSettings.ParamFmode;

    /// <summary>
    /// Constructor of UserControl_Parameter
    /// </summary>
    /// <param name="strFP">Folder path of parameter files</param>
    public UserControl_Parameter(string strFP) {
      // Must run first, because every later step reads controls that it creates.
      InitializeComponent();

      SetAllTextInForm();

      radioButton_FMode.Visible = this.bParamF_Mode;
      checkBox_Variation.Visible = this.bParamF_Mode;

      _FileFolder = strFP;

      // Only the colors are set to the disabled look here; Enabled is not changed, and Load later
      // enables button_Default.
      button_TorqueSimulate.ForeColor = CommonDefine.BtnDisableForeColor;
      button_TorqueSimulate.BackColor = CommonDefine.BtnDisableBackColor;
      button_SelectFromGraph.ForeColor = CommonDefine.BtnDisableForeColor;
      button_SelectFromGraph.BackColor = CommonDefine.BtnDisableBackColor;
      button_Default.ForeColor = CommonDefine.BtnDisableForeColor;
      button_Default.BackColor = CommonDefine.BtnDisableBackColor;
      button_DTtuneUpMinus.ForeColor = CommonDefine.BtnDisableForeColor;
      button_DTtuneUpMinus.BackColor = CommonDefine.BtnDisableBackColor;
      button_DTtuneUpPlus.ForeColor = CommonDefine.BtnDisableForeColor;
      button_DTtuneUpPlus.BackColor = CommonDefine.BtnDisableBackColor;
      button_CTtuneUpMinus.ForeColor = CommonDefine.BtnDisableForeColor;
      button_CTtuneUpMinus.BackColor = CommonDefine.BtnDisableBackColor;
      button_CTtuneUpPlus.ForeColor = CommonDefine.BtnDisableForeColor;
      button_CTtuneUpPlus.BackColor = CommonDefine.BtnDisableBackColor;

      _paramEditInfo = new ParameterInfo();
      _paramBeforeEditInfo = new ParameterInfo();
      _paramCurrentToolInfo = new ParameterInfo();
      _initParam = new ParameterInfo();

      _lstPanel = new List<Panel>();
      // Collects the Panel controls found under this control into _lstPanel; labels are collected
      // the same way below with the flag set to true.
      this.CreateControlsList(this, ref _lstPanel, false);

      _lstTextBox = new List<TextBox>();
      this.LisCreateControl_Text(ref _lstTextBox);

      _lstLabel = new List<Label>();
      this.CreateControlsList(this, ref _lstLabel, true);

      _lstLabelTorque = new List<Label>();
      // Picks the torque unit labels out of all labels by a case-sensitive substring match on the
      // name, so a label must keep "UnitTorque" in its name to be included.
      foreach (Label tmpCnt in _lstLabel) {
        if (tmpCnt.Name.Contains("UnitTorque")) {
          _lstLabelTorque.Add(tmpCnt);
        }
      }

      this.CreateListRadioBtnName(panel_Mode, ref _listRadioBtnToolMode);
      // A null entry is appended after the tool-mode radio buttons. The list's Count is therefore
      // one more than the number of buttons, and any loop over it must skip null.
      this._listRadioBtnToolMode.Add(null);
      this.CreateListRadioBtnName(panel_SnugPointSelect, ref _listRadioBtnSnugMode);
      this.CreateListRadioBtnName(panel_SendStoreTiming, ref _listRadioBtnStoreTiming);
      this.CreateListRadioBtnName(panel_CrossThreadReduction, ref _listRadioBtnCrossThread);
      this.CreateListRadioBtnName(panel_OthersBuzzer, ref _listRadioBtnBuzzer);

      // These counts are the sizes of the radio lists just built from each panel, so adding or
      // removing a button in a panel changes the value published. No count is published for tool
      // mode.
      CommonDefine.CountSnugMode = _listRadioBtnSnugMode.Count;
      CommonDefine.CountWaveDataSaveTiming = _listRadioBtnStoreTiming.Count;
      CommonDefine.CountCrossThreadReduction = _listRadioBtnCrossThread.Count;
      CommonDefine.CountBuzzer = _listRadioBtnBuzzer.Count;

      this.CreateRadioButtonText();

      // All seven panels start as shown, and the shared array is published before any tool is
      // connected.
      _lstDispParamItem = new bool[7];
      for (int index = 0; index < _lstDispParamItem.Length; index++) {
        _lstDispParamItem[index] = true;
      }
      CommonDefine.ListPanelDisp = _lstDispParamItem;
      bOffsetShow = false;
      bTargetWorkShow = false;

      // Sizing from the enum's name count keeps listTempVal in step when members are added to
      // TEMP_SET_OF_TEXTBOX.
      int iNum = System.Enum.GetNames(typeof(TEMP_SET_OF_TEXTBOX)).Length;
      listTempVal = new double[iNum];

      // Must run after InitializeComponent so the label's designer position is known.
      iZeroPointS = label_ZeroPosDT.Location.X;
      iZeroPosLength = iZeroPointE - iZeroPointS;

      // The combo boxes are filled once here; ConnectTool clears and refills only the
      // socket-length list.
      this.comboBox_SocketLength.Items.AddRange(CommonDefine.ListSocketLength.ToArray());
      this.comboBox_BoltSize.Items.AddRange(CommonDefine.ListBoltSize.ToArray());
      this.comboBox_SnugLevel.Items.AddRange(CommonDefine.ListSnugJudgmentLevel.ToArray());

    }

    /// <summary>
    /// Load event of this control
    /// </summary>
    /// <param name="sender">event creation object</param>
    /// <param name="e">Unused</param>
    private void UserControl_Parameter_Load(object sender, EventArgs e) {
      // DispClear is skipped only when _iTypeDisp is -1.
      if (_iTypeDisp != -1) {
        this.DispClear();
      }
      this.ChangeTorqueValUnit(_iCurrentUnitNo);

      button_Default.Enabled = true;
      // MOUSE WHEEL
      this.comboBox_SocketLength.MouseWheel += control_Param_MouseWheel;
      this.comboBox_BoltSize.MouseWheel += control_Param_MouseWheel;
      this.comboBox_SnugLevel.MouseWheel += control_Param_MouseWheel;
      // Both editing flags start false, so no edit is considered in progress when the control
      // first appears.
      this.bEditing = false;
      this.bEditingBfo = false;

      this.Create_ContextMenuStrip_ModelType();
    }

    private List<RadioButton> _listRadioBtnToolMode = new List<RadioButton>();
    private List<RadioButton> _listRadioBtnSnugMode = new List<RadioButton>();
    private List<RadioButton> _listRadioBtnStoreTiming = new List<RadioButton>();
    private List<RadioButton> _listRadioBtnCrossThread = new List<RadioButton>();
    private List<RadioButton> _listRadioBtnBuzzer = new List<RadioButton>();
    private List<string> _listTextToolMode = new List<string>();
    private List<string> _listTextSnugMode = new List<string>();
    private List<string> _listTextStoreTiming = new List<string>();
    private List<string> _listTextCrossThread = new List<string>();
    private List<string> _listTextBuzzer = new List<string>();



    /// <summary>
    /// Apply setting from user control
    /// </summary>
    /// <param name="pInfo">Object of parameter information</param>
    public CommonDefine.SYNETIX_RESULT Apply(ref ParameterInfo pInfo) {
      // The model index comes from the stored tool data, and the range list is fetched again, so
      // the checks below use the limits of the connected model.
      this.connectToolNumIndex = _paramCurrentToolInfo.ToolModelType;
      this.editListParamRange = CommonDefine.GetParameterRange(this.connectToolNumIndex);

      // Text boxes are checked first. On failure an error is shown and NG is returned with pInfo
      // left as the caller passed it.
      if (TextBox_AllCheck() == false) {
        MessageBox.Show(Properties.Resources.MSG_FHD02, Properties.Resources.CMNstrMsgCaptionErr,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
        return CommonDefine.SYNETIX_RESULT.NG;
      }

      // This failure path, unlike the other two early exits, sets pInfo back to the current tool
      // data before returning NG.
      if (SetParameterInfo(true) == CommonDefine.SYNETIX_RESULT.NG) {
        pInfo = _paramCurrentToolInfo;
        return CommonDefine.SYNETIX_RESULT.NG;
      }

      // Here the edited data is checked with false. ConnectTool checks the tool's own data with
      // true.
      if (this.CheckData_RadioComboBtn(ref _paramEditInfo, false) == CommonDefine.SYNETIX_RESULT.NG) {
        MessageBox.Show(Properties.Resources.MSG_FHD02, Properties.Resources.CMNstrMsgCaptionErr,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
        return CommonDefine.SYNETIX_RESULT.NG;
      }

      string errStr = "";
      // The control is disabled while the message box is open and enabled again afterwards. One of
      // the three torque boxes is highlighted, chosen by the first resource label text found in
      // errStr, in the order shutoff, upper, lower. Both offset boxes are always highlighted.
      if (!CommonDefine.CheckCTDT(this.editListParamRange, _paramEditInfo.TorqueOffsetCT, _paramEditInfo.TorqueOffsetDT, _paramEditInfo, ref errStr)) {
        this.Enabled = false;
        MessageBox.Show(errStr, Properties.Resources.CMNstrMsgCaptionErr,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
        this.Enabled = true;

        if (errStr.Contains(Properties.Resources.UPRlblShutOffTorque)) {
          textBox_TorqueTargetValue.BackColor = CommonDefine.TbAttentionColor;
        }
        else if (errStr.Contains(Properties.Resources.UPRlblUpperTorqueLimit)) {
          textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
        }
        else if (errStr.Contains(Properties.Resources.UPRlblLowerTorqueLimit)) {
          textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;
        }

        textBox_TorqueOffsetCT.BackColor = CommonDefine.TbAttentionColor;
        textBox_TorqueOffsetDT.BackColor = CommonDefine.TbAttentionColor;
        return CommonDefine.SYNETIX_RESULT.NG;
      }
      else {
        // On success, all five boxes that the failure path may highlight are reset to the normal
        // color.
        textBox_TorqueTargetValue.BackColor = CommonDefine.TbNormalColor;
        textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
        textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;

        textBox_TorqueOffsetCT.BackColor = CommonDefine.TbNormalColor;
        textBox_TorqueOffsetDT.BackColor = CommonDefine.TbNormalColor;
      }

      // Replace removes every occurrence of First3CharOfModel from the model name, not only a
      // leading one, before the name is passed to GetTorqueType.
      string tempModelType = CommonDefine.ListModelType[this._paramCurrentToolInfo.ToolModelType].Replace(CommonDefine.First3CharOfModel, "");
      CommonDefine.GetTorqueType(tempModelType);

      // rtnParam keeps the edit object as it is before the dialog opens, and it is what OK
      // returns.
      ParameterInfo rtnParam = this._paramEditInfo;
      DialogResult retVal = DialogResult.OK;
      // The dialog receives both the current and the edited data. ShowDialog blocks until it
      // closes, and the form is then disposed and the field cleared.
      this.fmConfParam = new Form_ConfirmParam(this._paramCurrentToolInfo, this._paramEditInfo);
      retVal = this.fmConfParam.ShowDialog();
      this.fmConfParam.Dispose();
      this.fmConfParam = null;
      // OK returns the edited data with OK. Cancel returns the current tool data with CANCEL. Any
      // other dialog result returns the current tool data with NG.
      if (retVal == DialogResult.OK) {
        pInfo = rtnParam;
        return CommonDefine.SYNETIX_RESULT.OK;
      }

      if (retVal == DialogResult.Cancel) {
        pInfo = _paramCurrentToolInfo;
        return CommonDefine.SYNETIX_RESULT.CANCEL;
      }

      pInfo = _paramCurrentToolInfo;
      return CommonDefine.SYNETIX_RESULT.NG;
    }

    /// <summary>
    /// Getter and Setter of editing parameter information
    /// </summary>
    public ParameterInfo ParamEditInfo {
      /// <summary>
      /// Getter of parameter information
      /// </summary>
      get { return _paramEditInfo; }

      /// <summary>
      /// Setter of parameter information
      /// </summary>
      set { _paramEditInfo = value; }
    }

    /// <summary>
    /// Getter and Setter of current P module param info
    /// </summary>
    public ParameterInfo ParamCurrentToolInfo {
      // Replaces the reference directly, without the Clone() that ConnectTool uses.
      get { return _paramCurrentToolInfo; }
      set { _paramCurrentToolInfo = value; }
    }

    /// <summary>
    /// Setter of parameter file folder
    /// </summary>
    public string FileFolder {
      set { _FileFolder = value; }
    }

    /// <summary>
    /// Setter of parameter file name
    /// </summary>
    public string DispFileName {
      set { _dispFileName = value; }
    }

    /// <summary>
    /// Getter of snug mode texts
    /// </summary>
    public List<string> ListTextSnugMode {
      // Returns the list object itself, so a caller that changes it changes this control's list.
      get { return _listTextSnugMode; }
    }

    /// <summary>
    /// Getter of cross thread reduction texts
    /// </summary>
    public List<string> ListTextCrossThread {
      get { return _listTextCrossThread; }
    }

    /// <summary>
    /// Connect to Tool
    /// </summary>
    /// <param name="toolInfo">Parameter Information in case tool Connected</param>
    /// <param name="bConnected">True - Connected false - disConnected</param>
    /// <returns></returns>
    public CommonDefine.SYNETIX_RESULT ConnectTool(ParameterInfo toolInfo, bool bConnected) {
      CommonDefine.SYNETIX_RESULT retVal = CommonDefine.SYNETIX_RESULT.OK;

      // Stores a clone, so later changes to toolInfo by the caller do not reach this control.
      _paramCurrentToolInfo = toolInfo.Clone();
      this.connectToolNumIndex = this._paramCurrentToolInfo.ToolModelType;
      CommonDefine.IsIndividualVariation(this.connectToolNumIndex);
      // The socket-length items are cleared and reloaded from CommonDefine.ListSocketLength after
      // IsIndividualVariation runs for this model.
      this.comboBox_SocketLength.Items.Clear();
      this.comboBox_SocketLength.Items.AddRange(CommonDefine.ListSocketLength.ToArray());
      // The shutoff parameter list is built for the model group of the connected index before it
      // is indexed below.
      CommonDefine.MakeShutOffParamList(CommonDefine.ListModelGroup[this.connectToolNumIndex]);
      // Clamps a stored socket index that is past the end of the list to the last item. For
      // example, with 4 entries a stored 6 becomes 3.
      if (this._paramCurrentToolInfo.TorqueSocketLength >= CommonDefine.ListSocketLength.Count) {
        this._paramCurrentToolInfo.TorqueSocketLength = CommonDefine.ListSocketLength.Count - 1;
      }

      // The clamped socket index selects the constant-speed value from lstShutOffParam.
      this._paramCurrentToolInfo.ConstantSpeedControlSpeed = CommonDefine.lstShutOffParam[this._paramCurrentToolInfo.TorqueSocketLength];

      // Runs whether or not the tool is connected, and before the connected branch, which copies
      // IndividualVariation from _initParam.
      LoadInitParameter(connectToolNumIndex);

      // When not connected, only the stored tool data, model index and lists are updated. The edit
      // copies and form stay as they were, and OK is returned.
      if (bConnected) {

        // A failed check does not stop the load. The data is still copied and shown, and NG is
        // reported to the caller as ILLEGAL_VALUE.
        retVal = CheckData_RadioComboBtn(ref _paramCurrentToolInfo, true);

        // Before-edit and edit get separate clones, so editing one does not change the other.
        _paramBeforeEditInfo = _paramCurrentToolInfo.Clone();
        _paramEditInfo = _paramCurrentToolInfo.Clone();
        editListParamRange = CommonDefine.GetParameterRange(connectToolNumIndex);
        // Runs after editListParamRange is set for this model.
        SetNonValidValue();
        // Only the edit copy takes IndividualVariation from _initParam. The before-edit and
        // current copies keep the tool's value.
        _paramEditInfo.IndividualVariation = _initParam.IndividualVariation;
        if (retVal == CommonDefine.SYNETIX_RESULT.NG) {
          retVal = CommonDefine.SYNETIX_RESULT.ILLEGAL_VALUE;
        }
        // The editing flags are cleared before ApplyGUI fills the form, and the CT/DT tuning is
        // initialized last.
        bEditing = false;
        bEditingBfo = false;
        ApplyGUI(true);
        InitCTDTTune();
      }

      return retVal;
    }

    /// <summary>
    /// Check whether the selected tool mode can be applied
    /// </summary>
    /// <returns></returns>
    public bool IsApplyParamMode() {
      // Stays -1 when no mode button is checked. The first checked button in the order Qualifier,
      // StandAlone, FMode supplies the value.
      int toolMode = -1;
      if (radioButton_Qualifier.Checked == true) {
        // The button's Tag must be a string holding an integer; a Tag of another type or
        // non-numeric text throws.
        toolMode = int.Parse((string)radioButton_Qualifier.Tag);
      }
      else if (radioButton_StandAlone.Checked == true) {
        toolMode = int.Parse((string)radioButton_StandAlone.Tag);
      }
      else if (radioButton_FMode.Checked == true) {
        toolMode = int.Parse((string)radioButton_FMode.Tag);
      }

      // -1 and any number outside the TOOL_MODE values give false.
      bool bRet = Enum.IsDefined(typeof(ParameterInfo.TOOL_MODE), toolMode);
      // Mode 4 is refused while ProjectSettings.ParamFmode is off. The current project setting is
      // read here, not the bParamF_Mode snapshot.
      if (!ProjectSettings.ParamFmode && (toolMode == 4)) {
        bRet = false;
      }
      return bRet;
    }
  }
}
