/*
 * Drives an offset calibration session for a connected tool. The user picks a socket extension
 * length and a shut-off torque, applies a temporary parameter set, acquires tightening records
 * into a work list, types an audit torque for a selected record and computes CT/DT offsets from
 * its waveform. Progress is held in the OffsetState value, and ButtonTextBoxONOFF derives the
 * controls' enabled state from it together with the connection flags. Requests go out through
 * ButtonClickEvent, and results come back through the public RenewalWork, ReceiveApplyResult,
 * ChangeButtonONOFF and ChangeAcquireButtonFalse. Record files sit in two working folders under
 * the tool's history folder, which are cleared when the form opens and again when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SYNETIX

{
    public partial class Form_Offset : Form
    {

        private const int MAX_TABSTOP = 8;
        /// <summary>
        /// Fraction of the peak wave torque used as the snug threshold in SearchSnugPoint432; a
        /// peak of 8 gives a threshold of 4.
        /// </summary>
        private const double Offset_D = 0.5;
        /// <summary>
        /// Hit window for CalculateTorqueConversionFactor435 and the minimum pulse count: a record
        /// needs more than 4 pulses to take the fitted calculation, otherwise the
        /// CalculateCTDTinError ratio fallback is used.
        /// </summary>
        private const int Offset_m = 4;
        private const int ShutOff_HitsCount = 4;
        /// <summary>
        /// OffsetValues is a struct, so this getter returns a copy, and changes made by a caller do
        /// not reach the form.
        /// </summary>
        public OffsetValues OffsetSettings { get { return stOffsetSettings; } }

        private UserControl_WorkList uctrWorkList;
        /// <summary>
        /// Rows shown by the work-list control. Index 0 is a placeholder row with empty paths added
        /// first by MakeWorkList, so record rows start at 1 and the loops over records skip index
        /// 0.
        /// </summary>
        private List<UserControl_WorkList.WorkListInfo> lstWorkInfo = new List<UserControl_WorkList.WorkListInfo>();
        /// <summary>
        /// Index into lstWorkInfo of the selected row, or -1 for none; ShowCTDT and
        /// ButtonTextBoxONOFF branch on the -1 case.
        /// </summary>
        private int iSelectedWorkNumber = -1;
        private ToolInformation clsToolInfo;
        /// <summary>
        /// Confirmation dialog that is currently open, or null. ChangeButtonONOFF closes it and
        /// sets this to null, which is how the code waiting on ShowDialog learns the dialog was
        /// dismissed by a connection change.
        /// </summary>
        private Form_MessageDialog fmMsgBoxTool;
        /// <summary>
        /// Result of the last such dialog. It keeps the No set by ChangeButtonONOFF when that
        /// method closed the dialog, because the caller then skips copying the dialog's own result.
        /// </summary>
        private DialogResult drRtnTool = DialogResult.No;
        private ParameterInfo clsParameterInfo;
        /// <summary>
        /// Snapshot of the starting parameters; every parameter set sent from this form is built
        /// from a fresh clone of it.
        /// </summary>
        private ParameterInfo clsParameterInfoOrigin;
        private List<WorkSummary> lstWorkSummary = new List<WorkSummary>();
        private CommonDefine.CONNECT_TOOL torqueType;
        /// <summary>
        /// Connection flag updated by ChangeButtonONOFF. When it is false, Close asks for
        /// confirmation instead of sending the final parameters.
        /// </summary>
        private bool bToolConnected = true;
        private bool bParamF = ProjectSettings.ParamFmode;
        /// <summary>
        /// Result of the last CheckShutOffTorqueValue run. Apply can be enabled in State2 and
        /// State5 only while this is true.
        /// </summary>
        private bool bOKShutOffTorque = true;
        /// <summary>
        /// True once minimum output mode has been confirmed; button_Apply_Click passes it to
        /// MakeT1T2parameterInfo to choose which parameter set to build.
        /// </summary>
        private bool bMinOutMode = false;
        /// <summary>
        /// Progress through the dialog: State1 is set on show, State2 after a socket length is
        /// chosen, State3 after a successful apply, State4 after records are acquired, State5 once
        /// a selected record has computed offsets, and State6 while minimum output mode is on.
        /// </summary>
        private enum OffsetState
        {
            None = 0,
            State1,
            State2,
            State3,
            State4,
            State5,
            State6
        }
        private OffsetState iState;
        /// <summary>
        /// State, tag enable and Delete button enable saved on entering State6 and restored when
        /// minimum output mode is turned off.
        /// </summary>
        private OffsetState iStateBfoState6;
        private bool bTagEnableBfoState6;
        private bool bDELbuttonBfoState6;
        /// <summary>
        /// Set after Acquire and by ChangeAcquireButtonFalse, and cleared when ChangeButtonONOFF
        /// reports the tool connected; Acquire stays disabled while it is set.
        /// </summary>
        private bool bWaitTOOLpullout = true;
        private List<Label> lstLabelTruqueUnit;
        private OffsetValues stOffsetSettings;
        /// <summary>
        /// Offsets in internal units that Apply sends. ShowCTDT refreshes them from the selected
        /// row or from stOffsetSettings, and RenewalWork can add alpha and beta to them.
        /// </summary>
        private double dCalculatedCT;
        private double dCalculatedDT;
        /// <summary>
        /// Parameter ranges for the tool model, used for input range checks and as the limit values
        /// MakeT1T2parameterInfo looks up by item name.
        /// </summary>
        private List<ParameterRange.ParamRange> editListParamRange;
        public new event ButtonClickEventHandler ButtonClickEvent;
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        /// <summary>
        /// Last active form seen by timer_CheckActiveForm_Tick, so the menu strip is switched only
        /// when the active form changes.
        /// </summary>
        private Form currentFormBfo;
        /// <summary>
        /// Working folder of records kept for calculation; RenewalWork copies each acquisition with
        /// an OK record into it from strOffsetAcquireFolder.
        /// </summary>
        private string strOffsetHistoryFolder;
        private string strOffsetAcquireFolder;
        private bool bOffsetShow;
        /// <summary>
        /// Set when Close sends its final parameters, so that ReceiveApplyResult leaves the form
        /// disabled.
        /// </summary>
        private bool bCloseMode;
        /// <summary>
        /// Set when the shut-off torque box loses focus to the Close button; the State2 branch of
        /// ButtonTextBoxONOFF then stops re-enabling the inputs.
        /// </summary>
        private bool bClickClosedBtn = false;
        private IndividualVariationInfo.IVtableStorageInfo stIVtableInfo;
        /// <summary>
        /// Set by ReceiveApplyResult: true after an apply from State5 or other states, false after
        /// one from State2 or State6. Close runs the individual-variation conversion only when this
        /// flag and the variation flag are both true.
        /// </summary>
        private bool bCalcIVOK;

        /// <summary>
        /// Settings the dialog accumulates and sends on Close: shut-off torque, socket length
        /// index, bolt size, hits number, constant speed, CT/DT offsets and the
        /// individual-variation flag, plus whether any apply succeeded.
        /// </summary>
        public struct OffsetValues
        {
            public bool bApplyExecuted;
            public double dTargetTorque;
            public int iSocketLength;
            public int iBoltSize;
            public int iHitsNumber;
            public int iConstantSpeed;
            public double dCT;
            public double dDT;
            public bool bIdVariation;

            public OffsetValues(bool bAE, double dTT, int iSL, int iBS, int iHN, int iCS, double dC, double dD, bool bIDV)
            {
                bApplyExecuted = bAE;
                dTargetTorque = dTT;
                iSocketLength = iSL;
                iBoltSize = iBS;
                iHitsNumber = iHN;
                iConstantSpeed = iCS;
                dCT = dC;
                dDT = dD;
                bIdVariation = bIDV;
            }
        }

        /// <summary>
        /// Order matters here. Texts are set before RelocationByLanguage so that label widths match
        /// the language, the origin snapshot is taken before any edit, leftover working folders are
        /// removed before the empty work list is built, and MakeShutOffParamList runs before any
        /// socket selection indexes its list.
        /// </summary>
        public Form_Offset(ToolInformation clsTinfo, ParameterInfo clsPinfo, IndividualVariationInfo.IVtableStorageInfo stIVTinfo)

        {
            InitializeComponent();

            SetAllTextInForm();
            // メッセージ拡張に伴う項目位置のずれ調整
            RelocationByLanguage();

            // A global setting decides whether the CT/DT panel is visible; Form_Offset_Shown
            // applies it.
            bOffsetShow = CommonDefine.ShowOffsetParam;

            clsToolInfo = clsTinfo;
            // With no explicit parameters, the tool's own ParameterInfo is used.
            if (clsPinfo == null)
            {
                clsParameterInfo = clsTinfo.ParameterInfo;
            }
            else
            {
                clsParameterInfo = clsPinfo;
            }
            clsParameterInfoOrigin = clsParameterInfo.Clone();

            // Apply has not run yet, and bolt size and hits number start at 0; the other fields
            // mirror the starting parameters.
            this.stOffsetSettings = new OffsetValues(false, clsParameterInfo.TorqueTarget,
                                                     clsParameterInfoOrigin.TorqueSocketLength, 0, 0, clsParameterInfoOrigin.ConstantSpeedControlSpeed,
                                                     clsParameterInfoOrigin.TorqueOffsetCT, clsParameterInfoOrigin.TorqueOffsetDT,
                                                     clsParameterInfoOrigin.IndividualVariationFlag);

            dCalculatedCT = clsParameterInfoOrigin.TorqueOffsetCT;
            dCalculatedDT = clsParameterInfoOrigin.TorqueOffsetDT;
            editListParamRange = CommonDefine.GetParameterRange(clsParameterInfo.ToolModelType);
            torqueType = CommonDefine.GetTorqueType(clsTinfo.SerialNumber);

            // Both working folders are placed under the tool's history folder.
            this.strOffsetHistoryFolder = clsToolInfo.HistoryFolder + Path.DirectorySeparatorChar + CommonDefine.OffsetCalculatingFolder;
            this.strOffsetAcquireFolder = clsToolInfo.HistoryFolder + Path.DirectorySeparatorChar + CommonDefine.OffsetAcquireFolder;
            // Removes folders left from an earlier session. Failures are only logged, so the
            // dialog still opens.
            try
            {
                if (Directory.Exists(this.strOffsetHistoryFolder))
                {
                    Directory.Delete(this.strOffsetHistoryFolder, true);
                }
                if (Directory.Exists(this.strOffsetAcquireFolder))
                {
                    Directory.Delete(this.strOffsetAcquireFolder, true);
                }
            }
            catch (Exception temp)
            {
                CommonDefine.LogWriteLine("ERR", temp.HResult, temp.Message);
            }
            this.stIVtableInfo = stIVTinfo;

            // The buttons start with disabled colours; Button_EnabledChanged recolours them when
            // they are enabled later.
            button_Acquire.ForeColor = CommonDefine.BtnDisableForeColor;
            button_Acquire.BackColor = CommonDefine.BtnDisableBackColor;
            button_Apply.ForeColor = CommonDefine.BtnDisableForeColor;
            button_Apply.BackColor = CommonDefine.BtnDisableBackColor;
            button_Calculation.ForeColor = CommonDefine.BtnDisableForeColor;
            button_Calculation.BackColor = CommonDefine.BtnDisableBackColor;

            lstLabelTruqueUnit = new List<Label>() { label_UnitTorque1, label_UnitTorque2 };
            for (int i = 0; i < lstLabelTruqueUnit.Count; i++)
            {
                lstLabelTruqueUnit[i].Text = CommonDefine.StrTorqueUnit;
            }

            stOffsetSettings.dTargetTorque = clsParameterInfo.TorqueTarget;
            textBox_TargetTorqueValue.Text = CommonDefine.ChangeUnitTorqueVal(clsParameterInfo.TorqueTarget).ToString("F1");

            int i_default;

            // lstWorkSummary is still empty at this point, so the list holds only the placeholder
            // row.
            MakeWorkList(true, out i_default);
            uctrWorkList = new UserControl_WorkList(this.lstWorkInfo);
            uctrWorkList.TabStop = false;
            panel_WorkList.Controls.Add(uctrWorkList);
            uctrWorkList.ButtonClickEvent += new UserControl_WorkList.ButtonClickEventHandler(
                CallBackButtonClickEvent);
            uctrWorkList.SelectWorkEvent += new UserControl_WorkList.SelectWorkEventHandler(
                CallBackSelectWorkEvent);


            // The combo index is used directly as iSocketLength, as the index into lstShutOffParam
            // and in comparisons with the IV table's socket length.
            comboBox_SocketLength.Items.AddRange(CommonDefine.ListSocketLength.ToArray());


            // The checkbox mirrors the stored flag but is locked when IndividualVariation is
            // false.
            checkBox_Variation.Checked = clsParameterInfo.IndividualVariationFlag;
            if (clsParameterInfo.IndividualVariation == false)
            {
                checkBox_Variation.Enabled = false;
            }

            // iState is still None, so the switch changes nothing; only the min-output checkbox
            // and the header DEL checkbox are updated.
            ButtonTextBoxONOFF();

            // Must run before a socket length is selected, because comboBox_SelectedIndexChanged
            // indexes the list it builds.
            CommonDefine.MakeShutOffParamList(torqueType);

            textBox_OffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(this.stOffsetSettings.dCT).ToString("F2");
            textBox_OffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(this.stOffsetSettings.dDT).ToString("F2");

            textBox_Alpha.Text = CommonDefine.ChangeUnitTorqueVal(clsParameterInfo.CTalpha).ToString("F2");
            textBox_Beta.Text = CommonDefine.ChangeUnitTorqueVal(clsParameterInfo.DTbeta).ToString("F2");
            // The alpha/beta panel stays hidden, so RenewalWork reads the texts filled in just
            // above.
            panel_AdjustCTDT.Visible = false;
            currentFormBfo = this;
            this.ActiveControl = button_Close;
        }

        /// <summary>
        /// Runs once the form appears. It enters State1 and checks the preset shut-off torque with
        /// a message box, so an out-of-range stored value is flagged at once.
        /// </summary>
        private void Form_Offset_Shown(object sender, EventArgs e)
        {
            panel_Offset.Visible = bOffsetShow;

            iState = OffsetState.State1;
            uctrWorkList.MenuStripONOFF(true);
            // check shutoff torque value
            CheckShutOffTorqueValue(true);
            // CF_Flagのチェックボックスの表示/非表示
            checkBox_Variation.Visible = bParamF;
        }
        #region  --- Button ---
        /// <summary>
        /// Ends the session. With the tool connected and an apply done, it sends the final
        /// parameters and sets bCloseMode. With the tool disconnected after an apply, it asks first
        /// and stays open on No. Whenever it goes on, records still in the working folder are moved
        /// up to its parent, both working folders are deleted and the form closes.
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            ParameterInfo clsPinfo;
            double dDTindv = 0;
            double dCTindv = 0;
            double[] dCTDTprev = null;
            if (bToolConnected)
            {
                if (stOffsetSettings.bApplyExecuted)
                {
                    if (stOffsetSettings.bIdVariation && bCalcIVOK)
                    {
                        // Finds the IV table row matching socket length and bolt size, then the
                        // first coefficient band whose upper limit exceeds the target torque, and
                        // converts the offsets to CT/alpha and DT - CT*beta/alpha. For example, CT
                        // 1.2, DT 0.8, alpha 1.2 and beta 0.5 give 1.0 and 0.8 - 0.6/1.2 = 0.3.
                        // With no matching row or band both stay 0, and the checks below decide.
                        int iTableCount = this.stIVtableInfo.stIVtableHeader.iCount;
                        int iSocketLengthIndex = -1;
                        dCTDTprev = new double[2];
                        for (int n = 0; n < iTableCount; n++)
                        {
                            if (this.stOffsetSettings.iSocketLength == this.stIVtableInfo.arystIVtableBody[n].iTorqueSocketLength &&
                                this.stOffsetSettings.iBoltSize == this.stIVtableInfo.arystIVtableBody[n].iBoltSize)
                            {
                                iSocketLengthIndex = n;
                                int iNoC = this.stIVtableInfo.arystIVtableBody[n].iCount;
                                for (int m = 0; m < iNoC; m++)
                                {
                                    if (this.stOffsetSettings.dTargetTorque < this.stIVtableInfo.arystIVtableBody[n].arystCcoefficient[m].dTorqueBandUpperLimit)
                                    {
                                        double dCT = this.stOffsetSettings.dCT;
                                        dCTindv = dCT / this.stIVtableInfo.arystIVtableBody[n].arystCcoefficient[m].dAlpha;
                                        double dTmp = dCT * this.stIVtableInfo.arystIVtableBody[n].arystCcoefficient[m].dBeta;
                                        dDTindv = this.stOffsetSettings.dDT - dTmp / this.stIVtableInfo.arystIVtableBody[n].arystCcoefficient[m].dAlpha;
                                        break;
                                    }
                                }
                            }
                            // Stops at the first matching row, even when none of its bands
                            // matched.
                            if (iSocketLengthIndex >= 0)
                            {
                                break;
                            }
                        }
                        // The converted values are shown first because TextBoxOffsetCTDT_Check
                        // reads them from the text boxes.
                        textBox_OffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(dCTindv).ToString("F2");
                        textBox_OffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(dDTindv).ToString("F2");

                        bool bCheckCTDT = true;
                        if (TextBoxOffsetCTDT_Check(textBox_OffsetCT) == false || TextBoxOffsetCTDT_Check(textBox_OffsetDT) == false)
                        {
                            bCheckCTDT = false;
                        }

                        if (bCheckCTDT == true)
                        {
                            // Besides the per-box ranges, DT may not exceed the target torque, and
                            // the target converted by ConvertTorqueNm2AD with these offsets may
                            // not exceed 4095.
                            if (dDTindv > this.stOffsetSettings.dTargetTorque ||
                                CommonDefine.ConvertTorqueNm2AD(this.stOffsetSettings.dTargetTorque,
                                                                dCTindv,
                                                                dDTindv) > 4095)
                            {
                                bCheckCTDT = false;
                            }
                        }

                        // When a check fails, the form stays open with the offsets unchanged.
                        if (bCheckCTDT == false)
                        {
                            string strMsg = Properties.Resources.MSG_FOT11 + System.Environment.NewLine;
                            strMsg += Properties.Resources.MSG_FOT35 + System.Environment.NewLine;
                            strMsg += Properties.Resources.MSG_FOT36 + System.Environment.NewLine;
                            strMsg += Properties.Resources.MSG_FOT37;

                            Form_MessageDialog fmOffsetErrChk = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionErr, strMsg,
                                                                                       Properties.Resources.CMNbtnOK, null,
                                                                                       "", false);
                            fmOffsetErrChk.ShowDialog(this);
                            fmOffsetErrChk.Dispose();
                            return;
                        }

                        // The offsets from before the conversion travel with the event in
                        // dCTDTprev; it stays null when no conversion ran.
                        dCTDTprev[0] = this.stOffsetSettings.dCT;
                        dCTDTprev[1] = this.stOffsetSettings.dDT;

                        this.stOffsetSettings.dCT = dCTindv;
                        this.stOffsetSettings.dDT = dDTindv;
                    }
                    // Built from the origin clone, so only these fields differ from the parameters
                    // the tool had when the form opened; HitsNumber is reset to 0.
                    clsPinfo = clsParameterInfoOrigin.Clone();
                    clsPinfo.TorqueTarget = stOffsetSettings.dTargetTorque;
                    clsPinfo.TorqueOffsetCT = stOffsetSettings.dCT;
                    clsPinfo.TorqueOffsetDT = stOffsetSettings.dDT;
                    clsPinfo.TorqueSocketLength = stOffsetSettings.iSocketLength;
                    clsPinfo.BoltSize = stOffsetSettings.iBoltSize;
                    clsPinfo.IndividualVariationFlag = stOffsetSettings.bIdVariation;
                    clsPinfo.HitsNumber = 0;
                    clsPinfo.ConstantSpeedControlSpeed = this.stOffsetSettings.iConstantSpeed;
                    bCloseMode = true; // Acquire/Apply/Close中にClose できないようにする
                    // Raised before the file cleanup below, and the method goes on to close the
                    // form after raising it.
                    ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(6, -1, clsPinfo,
                                                                                 3, null, dCTDTprev));
                }
            }
            else
            {
                // Disconnected: the final parameters cannot be sent, so closing after an apply
                // needs confirmation. Without an apply the form closes directly.
                if (stOffsetSettings.bApplyExecuted)
                {
                    string strMsg = Properties.Resources.MSG_FOT27 + System.Environment.NewLine +
                                    Properties.Resources.MSG_FOT28 + System.Environment.NewLine +
                                    Properties.Resources.MSG_FOT29 + System.Environment.NewLine + System.Environment.NewLine;
                    strMsg += Properties.Resources.MSG_FOT30;
                    Form_MessageDialog fmBackGray;
                    fmBackGray = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg,
                                                        Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);

                    DialogResult result = fmBackGray.ShowDialog();
                    fmBackGray.Dispose();
                    if (result != DialogResult.Yes)
                    {
                        return;
                    }
                }

            }

            try
            {
                // Starts at 1 to skip the placeholder row. Each record file is moved from its
                // folder to that folder's parent; a failure shows one message and skips the
                // remaining files.
                for (int i = 1, iEnd = this.lstWorkInfo.Count; i < iEnd; i++)
                {
                    string strSorceFN = this.lstWorkInfo[i].strFolderPath + Path.DirectorySeparatorChar + this.lstWorkInfo[i].strSdtFileName;
                    string strDestinationFN = Path.GetDirectoryName(this.lstWorkInfo[i].strFolderPath) + Path.DirectorySeparatorChar + this.lstWorkInfo[i].strSdtFileName;

                    if (File.Exists(strSorceFN))
                    {
                        File.Move(strSorceFN, strDestinationFN);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Properties.Resources.MSG_FOT38, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Both working folders are removed last; a failure is logged and reported, but the
            // form still closes.
            try
            {
                if (Directory.Exists(this.strOffsetHistoryFolder))
                {
                    Directory.Delete(this.strOffsetHistoryFolder, true);
                }
                if (Directory.Exists(this.strOffsetAcquireFolder))
                {
                    Directory.Delete(this.strOffsetAcquireFolder, true);
                }
            }
            catch (Exception temp)
            {
                CommonDefine.LogWriteLine("ERR", temp.HResult, temp.Message);
                MessageBox.Show(Properties.Resources.MSG_FOT04, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Close();
        }

        /// <summary>
        /// Shared by the blue buttons so that their colours follow the Enabled state.
        /// </summary>
        private void Button_EnabledChanged(object sender, EventArgs e)
        {
            CommonDefine.Control_EnabledChanged_COLOR(sender);
        }

        /* =================================================
         * @note   確認ボタン処理
         * @return なし
         * @param[in]
         * =============================================== */
        private void button_Calculation_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[120];
            List<WorkInformation.WaveInfo> lstWaveData = new List<WorkInformation.WaveInfo>();
            WorkInformation clsWInfo = new WorkInformation();
            double dCTinTool = 0;
            double dDTinTool = 0;
            ushort uiHC = 0;
            int iCtp;
            int iN0;
            double dA = 0;
            double dAa = 0;
            double dB = 0;
            double dAT = 0;
            double dCT = 0;
            double dDT = 0;
            double[] dEstTorque;

            // The Check button is enabled only when iSelectedWorkNumber is not -1 (see
            // ButtonTextBoxONOFF), so this index points at a record row.
            UserControl_WorkList.WorkListInfo clsWorkInfo = this.lstWorkInfo[iSelectedWorkNumber];
            string strSdtFileName = this.lstWorkInfo[iSelectedWorkNumber].strFolderPath + Path.DirectorySeparatorChar +
                                    this.lstWorkInfo[iSelectedWorkNumber].strSdtFileName;
            WorkSummary clsWS = new WorkSummary();
            // An unreadable file stops the calculation before anything is changed.
            if (CommonDefine.ReadSDTfile(strSdtFileName, ref data, ref lstWaveData, ref clsWS, ref dCTinTool, ref dDTinTool) == false)
            {
                MessageBox.Show(Properties.Resources.MSG_FOT09, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Records whose DataID has 12 in its low four bits are refused here and in the detail
            // view; NOK records are refused next.
            if ((clsWS.DataID & 15) == 12)
            {
                MessageBox.Show(Properties.Resources.MSG_FOT05, Properties.Resources.CMNstrMsgCaptionAttention, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (clsWS.WorkResult == false)
            {
                MessageBox.Show(Properties.Resources.MSG_FOT06, Properties.Resources.CMNstrMsgCaptionAttention, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The fitted path needs more than Offset_m pulses. It finds the snug start, fits
            // torque against rundown angle, finds the hit count where the fit reaches zero torque,
            // derives the angle per square root of hits, estimates torque for each sample from the
            // audit value, and regresses estimated on measured torque to get CT and DT. A failure
            // before the last step falls back to CalculateCTDTinError; a failure in the last step
            // shows an error and writes nothing.
            if (clsWS.PulseNumber > Offset_m)
            {
                clsWInfo.WaveData = lstWaveData;
                // The audit torque is typed in display units and converted. The text is not empty
                // because Check is enabled only then, and EditDouble_KeyPress limits it to digits
                // and one decimal point.
                dAT = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_ActualTorqueValue.Text));
                iCtp = SearchSnugPoint432(clsWInfo, Offset_D, ref uiHC);
                // A start index of 0 fails this test, the same as -1.
                if (iCtp > 0)
                {
                    if (CalculateApproximationCoeff433(clsWInfo, iCtp, out dA, out dB) == true)
                    {
                        iN0 = SearchGapNumberOfHits434(clsWInfo, dA, dB);
                        // -1 means no sample lies below the zero-crossing angle, and it is treated
                        // as zero hits.
                        if (iN0 < 0)
                        {
                            iN0 = 0;
                        }
                        if (CalculateTorqueConversionFactor435(clsWInfo, iCtp, iN0, Offset_m, out dAa, out dB) == true)
                        {
                            dEstTorque = CalculateEstimatedTorque436(clsWInfo, iCtp, iN0, dAa, dB, dAT);
                            if (CalculateCTDT437(clsWInfo, iCtp, dEstTorque, ref dCT, ref dDT) == true)
                            {
                                // Written and shown before the check: OverWriteCtDt2File calls
                                // ShowCTDT, which puts the new offsets into the text boxes that
                                // TextBoxOffsetCTDT_Check reads.
                                OverWriteCtDt2File(clsWS, dAT, dCT, dDT, strSdtFileName);

                                bool bCheckCTDT = true;
                                if (TextBoxOffsetCTDT_Check(textBox_OffsetCT) == false || TextBoxOffsetCTDT_Check(textBox_OffsetDT) == false)
                                {
                                    bCheckCTDT = false;
                                }

                                if (bCheckCTDT == true)
                                {
                                    // The same extra limits as in Close, applied to the freshly
                                    // computed offsets.
                                    if (dDT > this.stOffsetSettings.dTargetTorque ||
                                        CommonDefine.ConvertTorqueNm2AD(this.stOffsetSettings.dTargetTorque,
                                                                        dCT,
                                                                        dDT) > 4095)
                                    {
                                        bCheckCTDT = false;
                                    }
                                }

                                // By this point the record file and table already hold the new
                                // values and State5 has been entered; the dialog only reports the
                                // failed check.
                                if (bCheckCTDT == false)
                                {
                                    string strMsg = Properties.Resources.MSG_FOT11 + System.Environment.NewLine;
                                    strMsg += Properties.Resources.MSG_FOT35 + System.Environment.NewLine;
                                    strMsg += Properties.Resources.MSG_FOT36 + System.Environment.NewLine;
                                    strMsg += Properties.Resources.MSG_FOT37;

                                    Form_MessageDialog fmOffsetErrChk = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionErr, strMsg,
                                                                                               Properties.Resources.CMNbtnOK, null,
                                                                                               "", false);
                                    fmOffsetErrChk.ShowDialog(this);
                                    fmOffsetErrChk.Dispose();
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show(Properties.Resources.MSG_FOT11, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            // エラー取り扱いの計算
                            CalculateCTDTinError(dAT, clsWS.TorqueResult, clsWS.CTinTool, clsWS.DTinTool, out dCT, out dDT);
                            OverWriteCtDt2File(clsWS, dAT, dCT, dDT, strSdtFileName);
                        }
                    }
                    else
                    {
                        // エラー取り扱いの計算
                        CalculateCTDTinError(dAT, clsWS.TorqueResult, clsWS.CTinTool, clsWS.DTinTool, out dCT, out dDT);
                        OverWriteCtDt2File(clsWS, dAT, dCT, dDT, strSdtFileName);
                    }
                }
                else
                {
                    // エラー取り扱いの計算
                    CalculateCTDTinError(dAT, clsWS.TorqueResult, clsWS.CTinTool, clsWS.DTinTool, out dCT, out dDT);
                    OverWriteCtDt2File(clsWS, dAT, dCT, dDT, strSdtFileName);
                }
            }
            else
            {
                // エラー取り扱いの計算
                dAT = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_ActualTorqueValue.Text));
                CalculateCTDTinError(dAT, clsWS.TorqueResult, clsWS.CTinTool, clsWS.DTinTool, out dCT, out dDT);
                OverWriteCtDt2File(clsWS, dAT, dCT, dDT, strSdtFileName);
            }
            return;
        }
        /// <summary>
        /// Fallback when the waveform cannot be fitted. CT is scaled by the ratio of audit torque
        /// to the tool's result, and DT keeps the tool's value. For example, audit 55, result 50
        /// and CT 1.0 give CT 1.1. A TorqueResult of 0 gives an infinite or NaN CT.
        /// </summary>
        private void CalculateCTDTinError(double dAT, double dTR, double dCTinTool, double dDTinTool, out double dCT, out double dDT)
        {
            dCT = dAT / dTR * dCTinTool;
            dDT = dDTinTool;
        }

        /// <summary>
        /// Updates the selected row, writes the results into its record file, then refreshes the
        /// table, the offsets and the state.
        /// </summary>
        void OverWriteCtDt2File(WorkSummary clsWS, double dAT, double dCT, double dDT, string strFN)
        {
            UserControl_WorkList.WorkListInfo clsWorkInfo = this.lstWorkInfo[iSelectedWorkNumber];
            // Type 1 marks the row as computed; ShowCTDT and CallBackSelectWorkEvent use it to
            // show the computed offsets and to move between State4 and State5.
            clsWorkInfo.iType = 1;
            // dActualTorque keeps the typed display value, while the percent uses dAT in internal
            // units against TorqueResult; 55 against 50 gives 110.
            clsWorkInfo.dActualTorque = double.Parse(this.textBox_ActualTorqueValue.Text);
            clsWorkInfo.dPercent = dAT * 100 / clsWS.TorqueResult;
            // Offsets are stored in display units; ShowCTDT converts them back with
            // ChangeNmTorqueVal.
            clsWorkInfo.dCTbyPC = CommonDefine.ChangeUnitTorqueVal(dCT);
            clsWorkInfo.dDTbyPC = CommonDefine.ChangeUnitTorqueVal(dDT);
            // The edited copy is stored back at the same index.
            this.lstWorkInfo[iSelectedWorkNumber] = clsWorkInfo;

            try
            {
                using (BinaryWriter bw = new BinaryWriter(new FileStream(
                                                            strFN,
                                                            FileMode.Open, FileAccess.ReadWrite)))
                {
                    // Five values are written back to back from the SUMMARY_HISTORY offset,
                    // overwriting the existing file in place: a true flag, the audit torque, the
                    // percent, CT and DT. Changing their order or types changes the bytes stored
                    // there.
                    bw.Seek(WorkSummary.SUMMARY_HISTORY, SeekOrigin.Begin);
                    bw.Write(true);
                    bw.Write(dAT);
                    bw.Write(clsWorkInfo.dPercent);
                    bw.Write(dCT);
                    bw.Write(dDT);
                }
            }
            catch (Exception temp)
            {
                CommonDefine.LogWriteLine("ERR", temp.HResult, temp.Message);
                MessageBox.Show(Properties.Resources.MSG_FOT08, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On a write error the row is already updated in memory, but the table, the
                // offsets and the state are not refreshed.
                return;
            }
            uctrWorkList.RenewalTablePanel(this.lstWorkInfo, iSelectedWorkNumber);
            ShowCTDT();
            // A successful calculation from State4 moves to State5, which enables Apply.
            if (iState == OffsetState.State4)
            {
                iState = OffsetState.State5;
            }
            ButtonTextBoxONOFF();
            return;
        }

        private void button_Acquire_Click(object sender, EventArgs e)
        {

            // Disabled at once so it cannot be pressed again. After the request it stays off until
            // ChangeButtonONOFF reports the tool connected and clears bWaitTOOLpullout.
            button_Acquire.Enabled = false;
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(4, -1, null,
                                                                         3, null, null));
            Application.DoEvents();
            bWaitTOOLpullout = true;
        }
        /// <summary>
        /// Builds the parameter set for the current mode, which also copies dCalculatedCT/DT into
        /// stOffsetSettings, and checks the offsets with CheckCTDT. On success it disables the form
        /// until ReceiveApplyResult re-enables it. It is also called from the min-output checkbox
        /// and from RenewalWork.
        /// </summary>
        private void button_Apply_Click(object sender, EventArgs e)
        {
            ParameterInfo clsParamInfo = MakeT1T2parameterInfo(bMinOutMode);
            string strMessage = "";
            if (CommonDefine.CheckCTDT(this.editListParamRange, this.dCalculatedCT, this.dCalculatedDT, clsParamInfo, ref strMessage) == false)
            {
                // The form is disabled only around the message box, because no request was sent.
                this.Enabled = false;
                MessageBox.Show(strMessage, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Enabled = true;
                return;
            }
            this.Enabled = false;
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(6, -1, clsParamInfo,
                                                                         3, null, null));
        }

        #endregion

        #region --- comboBox ---
        /// <summary>
        /// Shared by both combo boxes, but it reads only the socket-length combo. The constant
        /// speed comes from lstShutOffParam at the same index, and the first choice moves State1 to
        /// State2.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            stOffsetSettings.iSocketLength = this.comboBox_SocketLength.SelectedIndex;
            stOffsetSettings.iConstantSpeed = CommonDefine.lstShutOffParam[this.stOffsetSettings.iSocketLength];

            if (iState == OffsetState.State1)
            {
                iState = OffsetState.State2;
            }
            CheckShutOffTorqueValue(false);
            ButtonTextBoxONOFF();
        }
        #endregion


        #region --- checkBox ---
        private void checkBox_Variation_CheckedChanged(object sender, EventArgs e)
        {
            // Only the stored flag changes; Close reads it to decide whether to run the
            // individual-variation conversion.
            this.stOffsetSettings.bIdVariation = checkBox_Variation.Checked;
        }
        #endregion

        #region --- イベントの制御 ---
        private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonDefine.ComboBox_DrawItem(sender, e, false);
        }

        /// <summary>
        /// Accepts digits, backspace and a single decimal point, but not a point in an empty box.
        /// For example, '.' is refused in an empty box or in '12.5' and accepted after '12'.
        /// </summary>
        private void EditDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            if (e.KeyChar == CommonDefine.DEC_POINT)
            {
                // TextBoxに既に小数点が入っている場合と
                // 先頭に小数点を入れようとした場合は取り消し
                if ((tbx.Text.IndexOf(CommonDefine.DEC_POINT.ToString()) >= 0) ||
                    (tbx.Text.Length == 0))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // 押されたキーが 0～9 でない場合は取り消し
                // です。「BackSpace」キーは例外処理
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
            return;
        }
        /// <summary>
        /// Same as EditDouble_KeyPress, but it also lets '-' through, with no check on its position
        /// or count.
        /// </summary>
        private void EditSignDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            if (e.KeyChar == CommonDefine.DEC_POINT)
            {
                // TextBoxに既に小数点が入っている場合と
                // 先頭に小数点を入れようとした場合は取り消し
                if ((tbx.Text.IndexOf(CommonDefine.DEC_POINT.ToString()) >= 0) ||
                    (tbx.Text.Length == 0))
                {
                    e.Handled = true;
                    return;
                }

            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // 押されたキーが 0～9 でない場合は取り消し
                // です。「BackSpace」キーは例外処理
                if (e.KeyChar != '\b' && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The torque boxes are multiline with AcceptsTab, so Tab and Enter would otherwise go into
        /// the text. Here they move focus instead, backwards with Shift, while Alt or Ctrl
        /// combinations pass through.
        /// </summary>
        private void textBoxTorqueValue_KeyDown(object sender, KeyEventArgs e)
        {
            // タブキー／Enterキー によるフォーカス移動
            if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Enter))
            {
                if ((e.Alt != true) && (e.Control != true))
                {
                    // Shiftキーが押されているればTrue、
                    // なければFalseをProcessTabKeyに渡します
                    this.ProcessTabKey(!e.Shift);
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }
        /// <summary>
        /// Re-evaluated on every key release so that Check is enabled as soon as the audit torque
        /// box has text.
        /// </summary>
        private void textBoxTorqueValue_KeyUp(object sender, KeyEventArgs e)
        {
            ButtonTextBoxONOFF();
        }
        /// <summary>
        /// Validates the torque without a message box and refreshes the enables whenever a torque
        /// box is clicked.
        /// </summary>
        private void textBox_TorqueValue_MouseClick(object sender, MouseEventArgs e)
        {
            CheckShutOffTorqueValue(false);
            ButtonTextBoxONOFF();
        }
        /// <summary>
        /// Turning the mode on asks for confirmation, saves the state, enters State6 and sends the
        /// minimum-output parameter set through button_Apply_Click. Turning it off asks again,
        /// restores the state and sends the normal set. The Delete button and tag enables are saved
        /// and disabled for State6 and restored afterwards.
        /// </summary>
        private void checkBox_MinOutMode_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_MinOutMode.Checked == true)
            {
                if (bMinOutMode == false)
                {
                    string strMessage = Properties.Resources.MSG_FOT15 + System.Environment.NewLine +
                                        Properties.Resources.MSG_FOT16 + System.Environment.NewLine +
                                        Properties.Resources.MSG_FOT17 + System.Environment.NewLine;
                    strMessage += Properties.Resources.MSG_FOT18 + System.Environment.NewLine +
                        Properties.Resources.MSG_FOT19 + System.Environment.NewLine +
                        Properties.Resources.MSG_FOT20 + System.Environment.NewLine;
                    strMessage += Properties.Resources.MSG_FOT21 + System.Environment.NewLine +
                                        Properties.Resources.MSG_FOT22 + System.Environment.NewLine +
                        Properties.Resources.MSG_FOT23 + System.Environment.NewLine + System.Environment.NewLine;
                    strMessage += Properties.Resources.MSG_FOT24;
                    fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMessage,
                                                          Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);

                    DialogResult result = fmMsgBoxTool.ShowDialog();
                    // Null here means ChangeButtonONOFF closed the dialog. drRtnTool then keeps
                    // the No it set, and the dialog's own result is ignored.
                    if (fmMsgBoxTool != null)
                    {
                        fmMsgBoxTool.Dispose();
                        fmMsgBoxTool = null;
                        drRtnTool = result;
                    }
                    if (this.drRtnTool == DialogResult.Yes)
                    {
                        bMinOutMode = true;
                        iStateBfoState6 = iState;
                        iState = OffsetState.State6;
                        this.button_Apply_Click(this, new EventArgs());
                        checkBox_MinOutMode.BackColor = CommonDefine.OffsetLPMcolor;

                        bDELbuttonBfoState6 = button_Delete.Enabled;
                        button_DeleteONOFF(false);
                        bTagEnableBfoState6 = uctrWorkList.TagEnable;
                        uctrWorkList.ChangeTagEnable(false);
                    }
                    else
                    {
                        // Unchecking re-enters this handler with bMinOutMode still false, so no
                        // second dialog appears.
                        checkBox_MinOutMode.Checked = false;
                    }
                }
            }
            else
            {
                if (bMinOutMode == true)
                {
                    string strMessage = Properties.Resources.MSG_FOT25 + System.Environment.NewLine +
                                        Properties.Resources.MSG_FOT26;
                    fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMessage,
                                                          Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);

                    DialogResult result = fmMsgBoxTool.ShowDialog();
                    if (fmMsgBoxTool != null)
                    {
                        fmMsgBoxTool.Dispose();
                        fmMsgBoxTool = null;
                        drRtnTool = result;
                    }
                    if (this.drRtnTool == DialogResult.Yes)
                    {
                        bMinOutMode = false;
                        iState = iStateBfoState6;
                        ParameterInfo clsPinfo = MakeT1T2parameterInfo(bMinOutMode);
                        // The normal set goes straight through ButtonClickEvent rather than
                        // button_Apply_Click, so no CheckCTDT runs on this path.
                        ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(31, -1, clsPinfo,
                                                                                     3, null, null));
                        checkBox_MinOutMode.BackColor = System.Drawing.SystemColors.Control;
                        button_DeleteONOFF(bDELbuttonBfoState6);
                        uctrWorkList.ChangeTagEnable(bTagEnableBfoState6);
                    }
                    else
                    {
                        // Rechecking re-enters this handler with bMinOutMode still true, so
                        // nothing is asked again.
                        checkBox_MinOutMode.Checked = true;
                    }
                }
            }

            // check shutoff torque value
            CheckShutOffTorqueValue(false);
            ButtonTextBoxONOFF();
        }
        /// <summary>
        /// Which check runs depends on where focus went. Moving to the socket combo or the
        /// min-output checkbox checks without a message, moving to Close skips the check and sets
        /// bClickClosedBtn, and any other target checks with a message box and refocuses the box
        /// when the value is invalid. e.Cancel is never set.
        /// </summary>
        private void textBox_TargetTorqueValue_Validating(object sender, CancelEventArgs e)
        {
            if (this.ActiveControl.Name.Equals("comboBox_SocketLength") == true && comboBox_SocketLength.Focused == true)
            {
                CheckShutOffTorqueValue(false);
                return;
            }
            if (this.ActiveControl.Name.Equals("checkBox_MinOutMode") == true && checkBox_MinOutMode.Focused == true)
            {
                CheckShutOffTorqueValue(false);
                return;
            }
            if (this.ActiveControl.Name.Equals("button_Close") == true && button_Close.Focused == true)
            {
                bClickClosedBtn = true;
                return;
            }
            CheckShutOffTorqueValue(true);
        }

        /// <summary>
        /// Shared by the alpha and beta boxes. An empty box is coloured and reported, and any other
        /// text restores the normal colour; the text is not parsed here.
        /// </summary>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            var control = (TextBox)sender;
            if (string.IsNullOrWhiteSpace(control.Text))
            {
                var message = Properties.Resources.MSG_CCD03;
                control.BackColor = CommonDefine.TbAttentionColor;
                MessageBox.Show(message, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                control.BackColor = CommonDefine.TbNormalColor;
            }
        }

        private void textBox_TargetTorqueValue_Validated(object sender, EventArgs e)
        {
            // After a validated edit, the State2 branch of ButtonTextBoxONOFF stores the torque
            // and updates Apply.
            ButtonTextBoxONOFF();
        }

        /// <summary>
        /// Polled every 50 ms. The work-list menu strip is on only while a form named Form_Offset
        /// is active, and off while a dialog or another window is active or no form of this
        /// application is active. Ticks that see the same active form change nothing.
        /// </summary>
        private void timer_CheckActiveForm_Tick(object sender, EventArgs e)
        {
            Form activeForm = Form.ActiveForm;
            if (activeForm != currentFormBfo)
            {
                if (activeForm != null)
                {
                    if (activeForm.Name == "Form_Offset")
                    {
                        uctrWorkList.MenuStripONOFF(true);
                    }
                    else
                    {
                        uctrWorkList.MenuStripONOFF(false);
                    }
                }
                else
                {
                    uctrWorkList.MenuStripONOFF(false);
                }
                currentFormBfo = activeForm;
            }
        }
        #endregion

        #region --- ファンクション(メソッド) ---
        /// <summary>
        /// Rebuilds lstWorkInfo from lstWorkSummary: placeholder row 0, then one row per OK record
        /// numbered in order. NOK records are left out and their files moved to the parent folder,
        /// with errors only logged. Returns false only when there were summaries and all were NOK,
        /// so an empty summary list returns true. iLatest is m + 1 for the first OK summary, or -1.
        /// </summary>
        private bool MakeWorkList(bool bAllNOK, out int iLatest)
        {
            bool bFind = true;
            int i, iLength, iNOKcount, iType;
            List<UserControl_WorkList.WorkListInfo> lstTablePanelInfo = new List<UserControl_WorkList.WorkListInfo>();
            i = 0;
            string strSdtFileName;
            // Placeholder row with index 0 and empty paths; the loops over records skip it by
            // starting at 1.
            UserControl_WorkList.WorkListInfo clsWorkInfoWork = new UserControl_WorkList.WorkListInfo(i++, false, -1, true, 0, 0, 0, 0, 0, 0, 0, 0, "", "");
            lstTablePanelInfo.Add(clsWorkInfoWork);


            iLength = lstWorkSummary.Count;
            iNOKcount = 0;
            iLatest = -1;
            if (iLength != 0)
            {
                for (int m = 0; m < iLength; m++)
                {
                    iType = 0;
                    // Records that already carry a computed result become type 1 rows.
                    if (lstWorkSummary[m].OffsetCalc == true)
                    {
                        iType = 1;
                    }
                    Boolean bR = true;
                    if (lstWorkSummary[m].WorkResult == false)
                    {
                        bR = false;
                        iNOKcount++;
                        try
                        {
                            string strSorceFN = lstWorkSummary[m].FolderPath + Path.DirectorySeparatorChar + lstWorkSummary[m].SdtFileName;
                            string strDestinationFN = Path.GetDirectoryName(lstWorkSummary[m].FolderPath) + Path.DirectorySeparatorChar + lstWorkSummary[m].SdtFileName;

                            if (File.Exists(strSorceFN))
                            {
                                File.Move(strSorceFN, strDestinationFN);
                            }
                        }
                        catch (Exception temp)
                        {
                            CommonDefine.LogWriteLine("ERR", temp.HResult, temp.Message);
                        }
                    }
                    else
                    {
                        if (iLatest == -1)
                        {
                            iLatest = m + 1;
                        }
                        // Torques are converted to display units for the table.
                        double dTR = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[m].TorqueResult);
                        double dAT = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[m].ActualTorque);
                        double dPC = lstWorkSummary[m].Percent;
                        double dCTinTool = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[m].CTinTool);
                        double dDTinTool = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[m].DTinTool);
                        uint wNO = lstWorkSummary[m].WorkNumber;
                        double dCTbyPC = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[m].CTbyPC);
                        double dDTbyPC = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[m].DTbyPC);
                        string strFolderPath = lstWorkSummary[m].FolderPath;
                        strSdtFileName = lstWorkSummary[m].SdtFileName;
                        UserControl_WorkList.WorkListInfo clsWorkInfo = new UserControl_WorkList.WorkListInfo(i++, false, iType, bR, dTR, dAT, dPC,
                                                                                              dCTinTool, dDTinTool, dCTbyPC, dDTbyPC, wNO,
                                                                                              strFolderPath, strSdtFileName);
                        lstTablePanelInfo.Add(clsWorkInfo);
                    }
                }
                if (iNOKcount == iLength)
                {
                    bFind = false;
                    // With bAllNOK the list is reset to just the placeholder row.
                    if (bAllNOK)
                    {
                        lstTablePanelInfo.Clear();
                        lstTablePanelInfo.Add(clsWorkInfoWork);
                    }
                }
            }

            // A new list object replaces lstWorkInfo on each rebuild.
            this.lstWorkInfo = new List<UserControl_WorkList.WorkListInfo>(lstTablePanelInfo);
            return bFind;
        }

        /// <summary>
        /// Validates the shut-off torque box and sets bOKShutOffTorque. Empty text, or a value that
        /// CheckInputRange rejects, colours the box and fails; anything else passes. The text is
        /// normalised by DecimalCheck before the range check. With bShowMsgBox, a failure also
        /// shows a message and focuses the box.
        /// </summary>
        private void CheckShutOffTorqueValue(bool bShowMsgBox = true)
        {
            var control = textBox_TargetTorqueValue;
            if (string.IsNullOrWhiteSpace(control.Text))
            {
                var message = Properties.Resources.MSG_CCD03;
                control.BackColor = CommonDefine.TbAttentionColor;
                if (bShowMsgBox == true)
                {
                    MessageBox.Show(message, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    control.Focus();
                }
                this.bOKShutOffTorque = false;
            }
            else
            {

                string strTorq = control.Text;
                CommonDefine.DecimalCheck(ref strTorq, false);
                control.Text = strTorq;
                decimal dModeMin = 0;
                decimal dModeMax = 0;
                if (CommonDefine.CheckInputRange(this.editListParamRange, control, ref dModeMin, ref dModeMax) == CommonDefine.SYNETIX_RESULT.NG)
                {
                    // The allowed range is formatted with one decimal and put into the message in
                    // place of REPLACE_RANGE, for example '5.0 – 80.0'.
                    string strMessage = dModeMin.ToString("F1") + " – " + dModeMax.ToString("F1");
                    strMessage = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strMessage);
                    control.BackColor = CommonDefine.TbAttentionColor;
                    if (bShowMsgBox == true)
                    {
                        MessageBox.Show(strMessage, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        control.Focus();
                    }
                    this.bOKShutOffTorque = false;
                }
                else
                {
                    control.BackColor = CommonDefine.TbNormalColor;
                    this.bOKShutOffTorque = true;
                }
            }
        }

        /// <summary>
        /// Builds the parameter set sent on Apply from a fresh origin clone, using the range
        /// table's extremes for the limits. bMode true gives ToolMode 3 with HitsNumber 4 plus the
        /// snug and cross-thread settings; false gives ToolMode 5 with HitsNumber 0. Both branches
        /// copy dCalculatedCT/DT into stOffsetSettings, which Close later sends. Every item name
        /// looked up must exist, or FindIndex returns -1 and the indexer throws.
        /// </summary>
        private ParameterInfo MakeT1T2parameterInfo(bool bMode)
        {
            int index;
            ParameterInfo clsPinfo = clsParameterInfoOrigin.Clone();
            if (bMode == true)
            {
                clsPinfo.ToolMode = 3;
                index = editListParamRange.FindIndex(n => n.Item == "Shut-offTorque");
                clsPinfo.TorqueTarget = stOffsetSettings.dTargetTorque;

                index = editListParamRange.FindIndex(n => n.Item == "UpperLimitTorque");
                // Upper limits take the range maximum and lower limits take the range minimum.
                clsPinfo.TorqueMAXlimit = this.editListParamRange[index].Max;

                index = editListParamRange.FindIndex(n => n.Item == "LowerLimitTorque");
                clsPinfo.TorqueMINlimit = this.editListParamRange[index].Min;

                this.stOffsetSettings.dCT = this.dCalculatedCT;
                this.stOffsetSettings.dDT = this.dCalculatedDT;

                clsPinfo.TorqueOffsetCT = this.stOffsetSettings.dCT;
                clsPinfo.TorqueOffsetDT = this.stOffsetSettings.dDT;

                index = editListParamRange.FindIndex(n => n.Item == "AngleNLUpperLimit");
                clsPinfo.AngleNLmaxlimit = this.editListParamRange[index].Max;

                index = editListParamRange.FindIndex(n => n.Item == "AngleNLLowerLimit");
                clsPinfo.AngleNLminlimit = this.editListParamRange[index].Min;

                index = editListParamRange.FindIndex(n => n.Item == "AngleASUpperLimit");
                clsPinfo.AngleASmaxlimit = this.editListParamRange[index].Max;

                index = editListParamRange.FindIndex(n => n.Item == "AngleASLowerLimit");
                clsPinfo.AngleASminlimit = this.editListParamRange[index].Min;

                clsPinfo.WaveDataSaveTiming = 1;
                clsPinfo.DisableReverse = false;

                index = editListParamRange.FindIndex(n => n.Item == "RundownErrDetection");
                clsPinfo.RundownErrDetecValue = this.editListParamRange[index].Min;

                index = editListParamRange.FindIndex(n => n.Item == "RetightPrevention");
                clsPinfo.RetightPrevention = this.editListParamRange[index].Min;

                clsPinfo.CrossThreadReduction = 0;
                clsPinfo.CancelBeforeSnug = false;

                index = editListParamRange.FindIndex(n => n.Item == "SnugDetectDelay");
                clsPinfo.SnugDetectDelay = this.editListParamRange[index].Min;

                clsPinfo.TorqueSocketLength = this.stOffsetSettings.iSocketLength;
                clsPinfo.HitsNumber = 4;
                clsPinfo.ConstantSpeedControlSpeed = this.stOffsetSettings.iConstantSpeed;
                // Both branches send individual variation off; Close puts the chosen flag back.
                clsPinfo.IndividualVariationFlag = false;
            }
            else
            {
                clsPinfo.ToolMode = 5;
                clsPinfo.TorqueTarget = stOffsetSettings.dTargetTorque;

                index = editListParamRange.FindIndex(n => n.Item == "UpperLimitTorque");
                clsPinfo.TorqueMAXlimit = this.editListParamRange[index].Max;

                index = editListParamRange.FindIndex(n => n.Item == "LowerLimitTorque");
                clsPinfo.TorqueMINlimit = this.editListParamRange[index].Min;

                this.stOffsetSettings.dCT = this.dCalculatedCT;
                this.stOffsetSettings.dDT = this.dCalculatedDT;

                clsPinfo.TorqueOffsetCT = this.stOffsetSettings.dCT;
                clsPinfo.TorqueOffsetDT = this.stOffsetSettings.dDT;

                index = editListParamRange.FindIndex(n => n.Item == "AngleNLUpperLimit");
                clsPinfo.AngleNLmaxlimit = this.editListParamRange[index].Max;

                index = editListParamRange.FindIndex(n => n.Item == "AngleNLLowerLimit");
                clsPinfo.AngleNLminlimit = this.editListParamRange[index].Min;

                index = editListParamRange.FindIndex(n => n.Item == "AngleASUpperLimit");
                clsPinfo.AngleASmaxlimit = this.editListParamRange[index].Max;

                index = editListParamRange.FindIndex(n => n.Item == "AngleASLowerLimit");
                clsPinfo.AngleASminlimit = this.editListParamRange[index].Min;

                clsPinfo.WaveDataSaveTiming = 1;
                clsPinfo.DisableReverse = false;

                index = editListParamRange.FindIndex(n => n.Item == "RundownErrDetection");
                clsPinfo.RundownErrDetecValue = this.editListParamRange[index].Min;

                index = editListParamRange.FindIndex(n => n.Item == "RetightPrevention");
                clsPinfo.RetightPrevention = this.editListParamRange[index].Min;

                clsPinfo.TorqueSocketLength = this.stOffsetSettings.iSocketLength;
                clsPinfo.HitsNumber = 0;
                clsPinfo.ConstantSpeedControlSpeed = this.stOffsetSettings.iConstantSpeed;
                clsPinfo.IndividualVariationFlag = false;
            }
            return clsPinfo;
        }
        /// <summary>
        /// Called after an acquisition. It reads the summaries in the acquire folder and, if any
        /// record is OK, copies that folder into the history folder. It then rebuilds the list from
        /// the history folder, selects the first OK row and moves State3 to State4. The acquire
        /// folder is deleted at the end in every case, with errors only logged.
        /// </summary>
        public void RenewalWork()
        {
            CommonDefine.MakeWorkList(this.strOffsetAcquireFolder, ref lstWorkSummary);

            int i_default;
            // This first build only tells whether the new acquisition holds an OK record.
            bool bFind = MakeWorkList(true, out i_default);
            if (bFind)
            {
                int iCopyFiles = 0;
                List<CommonDefine.CopyDirInfo> lstCopyDirInfo = new List<CommonDefine.CopyDirInfo>();
                CommonDefine.CopyDirectory(this.strOffsetAcquireFolder, this.strOffsetHistoryFolder, false, false, false,
                                           ref iCopyFiles, ref lstCopyDirInfo);
            }
            CommonDefine.MakeWorkList(this.strOffsetHistoryFolder, ref lstWorkSummary);
            iSelectedWorkNumber = -1;
            MakeWorkList(true, out i_default);
            if (bFind)
            {
                if (lstWorkInfo.Count > 1)
                {
                    // i_default comes from the second build, which covers the whole history
                    // folder.
                    iSelectedWorkNumber = i_default;
                    uctrWorkList.ChangeTagEnable(true);
                }
            }
            uctrWorkList.RenewalTablePanel(this.lstWorkInfo, iSelectedWorkNumber);
            ShowCTDT();

            if (bFind)
            {
                if (iState == OffsetState.State3)
                {
                    iState = OffsetState.State4;
                }
            }
            ButtonTextBoxONOFF();

            // No OK record: the user may apply alpha and beta instead. Yes adds them to
            // dCalculatedCT/DT and applies at once, and each later Yes adds them again to the
            // already raised values.
            if (bFind == false)
            {
                uctrWorkList.ChangeTagEnable(false);
                string strMessage = Properties.Resources.MSG_FOT33 + System.Environment.NewLine + Properties.Resources.MSG_FOT39;
                fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, strMessage,
                                                      Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);

                DialogResult result = fmMsgBoxTool.ShowDialog();
                if (fmMsgBoxTool != null)
                {
                    fmMsgBoxTool.Dispose();
                    fmMsgBoxTool = null;
                    drRtnTool = result;
                }
                // drRtnTool stays No when ChangeButtonONOFF closed the dialog.
                if (this.drRtnTool == DialogResult.Yes)
                {
                    // Alpha and beta are typed in display units and stored, converted, in the
                    // working parameters.
                    clsParameterInfo.CTalpha = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_Alpha.Text));
                    clsParameterInfo.DTbeta = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_Beta.Text));
                    dCalculatedCT += clsParameterInfo.CTalpha;
                    dCalculatedDT += clsParameterInfo.DTbeta;
                    textBox_OffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(dCalculatedCT).ToString("F2");
                    textBox_OffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(dCalculatedDT).ToString("F2");
                    button_Apply_Click(this, new EventArgs());
                }
            }
            try
            {
                Directory.Delete(this.strOffsetAcquireFolder, true);
            }
            catch (Exception temp)
            {
                CommonDefine.LogWriteLine("ERR", temp.HResult, temp.Message);
            }
        }
        /* ============================================================
         * @note   計算処理中の履歴の再作成
         * @return なし
         * @param[in]
         * ========================================================= */
        private void RenewalWorkInCalc()
        {
            // Rebuilds after a deletion from the history folder only, without resetting the list
            // when every record is NOK. If an OK record remains, the first one is selected through
            // CallBackSelectWorkEvent, which also moves between State4 and State5. If none
            // remains, the selection is cleared and State4 or State5 fall back to State3.
            CommonDefine.MakeWorkList(this.strOffsetHistoryFolder, ref lstWorkSummary);
            iSelectedWorkNumber = -1;

            int i_default;
            bool bFind = MakeWorkList(false, out i_default);
            if (bFind == false)
            {
                iSelectedWorkNumber = -1;
                ShowCTDT();
            }
            else
            {
                if (lstWorkInfo.Count > 1)
                {
                    iSelectedWorkNumber = i_default;
                    CallBackSelectWorkEvent(this, new CommonDefine.SelectTagEventArgs(iSelectedWorkNumber));
                }
            }
            uctrWorkList.RenewalTablePanel(this.lstWorkInfo, iSelectedWorkNumber);
            if (bFind)
            {
                if (iState == OffsetState.State3)
                {
                    iState = OffsetState.State4;
                }
            }
            else
            {
                if (iState == OffsetState.State4 || iState == OffsetState.State5)
                {
                    iState = OffsetState.State3;
                }
            }

            ButtonTextBoxONOFF();
        }

        /// <summary>
        /// Called on connection changes. An open confirmation dialog is closed first with drRtnTool
        /// set to No, so the code waiting on it proceeds as if No was chosen. A connected report
        /// also ends the wait started by Acquire.
        /// </summary>
        public void ChangeButtonONOFF(bool bEnable)
        {
            if (fmMsgBoxTool != null)
            {
                this.drRtnTool = DialogResult.No;
                fmMsgBoxTool.Close();
                fmMsgBoxTool.Dispose();
                fmMsgBoxTool = null;
            }

            bToolConnected = bEnable;
            if (bToolConnected == true && bWaitTOOLpullout == true)
            {
                bWaitTOOLpullout = false;
            }
            ButtonTextBoxONOFF();
        }
        public void ChangeAcquireButtonFalse()
        {
            bWaitTOOLpullout = true;
        }
        /// <summary>
        /// Called with the outcome of an apply. Success marks the session as applied, clears every
        /// delete mark, and moves State2 or State5 to State3; from State5 it also locks the table,
        /// Check and the audit box. The form is re-enabled afterwards unless Close is in progress,
        /// whether or not the apply succeeded.
        /// </summary>
        public void ReceiveApplyResult(bool bResult)
        {
            if (bResult)
            {
                stOffsetSettings.bApplyExecuted = true;
                // Takes the handler's row-0 unmark branch, which unchecks every row and disables
                // Delete.
                CallBackButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(12, 0, null,
                                                                                 3, null, null));
                if (iState == OffsetState.State2)
                {
                    iState = OffsetState.State3;
                    bCalcIVOK = false;
                }
                else if (iState == OffsetState.State5)
                {
                    iState = OffsetState.State3;
                    uctrWorkList.ChangeTagEnable(false);
                    button_Calculation.Enabled = false;
                    textBox_ActualTorqueValue.Text = "";
                    textBox_ActualTorqueValue.Enabled = false;
                    bCalcIVOK = true;
                }
                else if (iState == OffsetState.State6)
                {
                    bCalcIVOK = false;
                }
                else
                {
                    bCalcIVOK = true;
                }
                ButtonTextBoxONOFF();
            }

            if (bCloseMode == true)
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the offsets of the selected row, or of stOffsetSettings when nothing is selected,
        /// and sets dCalculatedCT/DT to match. A selected row that is not type 1 leaves dCalculated
        /// unchanged and shows 0.00. The OK colour is used only for a type 1 row whose percent lies
        /// within OFFSET_PERCENT_MIN..MAX.
        /// </summary>
        private void ShowCTDT()
        {
            bool bCTDTColor = false;
            double dCT = 0;
            double dDT = 0;
            if (iSelectedWorkNumber >= 0)
            {
                if (this.lstWorkInfo[iSelectedWorkNumber].iType == 1)
                {
                    // Row offsets are in display units and are converted back for dCalculated,
                    // while the row's values are shown as stored.
                    this.dCalculatedCT = CommonDefine.ChangeNmTorqueVal(this.lstWorkInfo[iSelectedWorkNumber].dCTbyPC);
                    this.dCalculatedDT = CommonDefine.ChangeNmTorqueVal(this.lstWorkInfo[iSelectedWorkNumber].dDTbyPC);
                    dCT = this.lstWorkInfo[iSelectedWorkNumber].dCTbyPC;
                    dDT = this.lstWorkInfo[iSelectedWorkNumber].dDTbyPC;
                    if (CommonDefine.OFFSET_PERCENT_MIN <= this.lstWorkInfo[iSelectedWorkNumber].dPercent &&
                        this.lstWorkInfo[iSelectedWorkNumber].dPercent <= CommonDefine.OFFSET_PERCENT_MAX)
                    {
                        bCTDTColor = true;
                    }
                }
            }
            else
            {
                this.dCalculatedCT = stOffsetSettings.dCT;
                this.dCalculatedDT = stOffsetSettings.dDT;
                dCT = CommonDefine.ChangeUnitTorqueVal(this.dCalculatedCT);
                dDT = CommonDefine.ChangeUnitTorqueVal(this.dCalculatedDT);
            }
            this.textBox_OffsetCT.Text = dCT.ToString("F2");
            this.textBox_OffsetDT.Text = dDT.ToString("F2");
            Color cReturnColor;
            if (bCTDTColor == true)
            {
                cReturnColor = CommonDefine.OffsetCTOKColor;
                this.textBox_OffsetCT.BackColor = CommonDefine.CtrlNormalColor;
                this.textBox_OffsetCT.ForeColor = cReturnColor;
                this.textBox_OffsetDT.BackColor = CommonDefine.CtrlNormalColor;
                this.textBox_OffsetDT.ForeColor = cReturnColor;
                return;
            }
            cReturnColor = CommonDefine.LblNormalForeColor;
            this.textBox_OffsetCT.BackColor = CommonDefine.CtrlNormalColor;
            this.textBox_OffsetCT.ForeColor = cReturnColor;
            this.textBox_OffsetDT.BackColor = CommonDefine.CtrlNormalColor;
            this.textBox_OffsetDT.ForeColor = cReturnColor;
            return;
        }
        /* ============================================================
         * @note   計算中の計算方法
         * @return 計算できない場合falseを返却する
         * @param [in] clsWInfo
         *        [in] iCtp
         *        [in] dETorque
         *        [out] dCT
         *        [out] dDT
         * ========================================================= */
        private bool CalculateCTDT437(WorkInformation clsWInfo, int iCtp, double[] dETorque, ref double dCT, ref double dDT)
        {
            // Least-squares line of estimated torque against measured wave torque from iCtp on; CT
            // is the slope and DT the intercept. For example, measured 10 and 20 with estimates 12
            // and 22 give slope 50/50 = 1 and intercept 17 - 15 = 2. A NaN in the measured torque,
            // an empty range, or all-equal measured values (0/0) return false.
            bool bReturn = false;
            double dSumTA = 0;
            double dAverTA;
            double dSumCD = 0;
            double dSumET = 0;
            double dAverSTA;
            double dCD = 0;
            int N_End = clsWInfo.WaveData.Count;

            for (int i = iCtp; i < N_End; i++)
            {
                if (double.IsNaN(clsWInfo.WaveData[i].dTorqueV)) { return bReturn; }
                dSumTA += clsWInfo.WaveData[i].dTorqueV;
                dSumET += dETorque[i];
            }

            if (N_End - iCtp != 0)
            {
                dAverTA = dSumTA / (N_End - iCtp);
                dAverSTA = dSumET / (N_End - iCtp);
                for (int i = iCtp; i < N_End; i++)
                {
                    dSumCD += Math.Pow(clsWInfo.WaveData[i].dTorqueV - dAverTA, 2);
                    dCD += (clsWInfo.WaveData[i].dTorqueV - dAverTA) * (dETorque[i] - dAverSTA);
                }

                dCT = dCD / dSumCD;
                dDT = dAverSTA - (dCT * dAverTA);

                if (double.IsNaN(dCT) == false)
                {
                    if (double.IsNaN(dDT) == false)
                    {
                        bReturn = true;
                    }
                }
            }

            return bReturn;
        }

        /// <summary>
        /// Scales the audit torque by the square root of hits since iN0. lastAngle - dB equals dAa
        /// * sqrt(lastHit - iN0) from CalculateTorqueConversionFactor435, so the estimate is
        /// dActual * sqrt(hit - iN0) / sqrt(lastHit - iN0). For example, 4 against 16 gives half
        /// the audit torque, and the last sample gets the audit torque itself. Entries before iCtp
        /// stay 0.
        /// </summary>
        private double[] CalculateEstimatedTorque436(WorkInformation clsWInfo, int iCtp, int iN0,
                                                    double dAa, double dB, double dActual)
        {
            int Num = clsWInfo.WaveData.Count;
            double[] dReturnTorque = new double[Num];
            for (int i = iCtp; i < Num; i++)
            {
                dReturnTorque[i] = dActual / (clsWInfo.WaveData[(Num - 1)].uiAngleRundown - dB);
                dReturnTorque[i] = dReturnTorque[i] * dAa * Math.Sqrt(clsWInfo.WaveData[i].usHitCount - iN0);

            }
            return dReturnTorque;
        }
        /// <summary>
        /// Averages the rundown angle gained over im samples, divided by the matching gain in the
        /// square root of the hit count. Only samples from iCtp on that have im earlier samples and
        /// a hit count of at least im are used. With im 4, angle 40 now, 20 four samples back and
        /// hit count 4 give 20 / (2 - 0) = 10. dB then anchors the curve at the last sample; a
        /// negative root gives NaN and returns false, and with no usable sample dAa is 0.
        /// </summary>
        private bool CalculateTorqueConversionFactor435(WorkInformation clsWInfo, int iCtp, int iN0, int im, out double dAa, out double dB)
        {
            bool bReturn = false;
            List<double> lstCalAnswer = new List<double>();
            double dw;
            double dwc;
            int N_End = clsWInfo.WaveData.Count;
            for (int i = iCtp; i < N_End; i++)
            {
                if (i >= im)
                {
                    dw = (double)clsWInfo.WaveData[i].uiAngleRundown - (double)clsWInfo.WaveData[i - im].uiAngleRundown;
                    dwc = (double)clsWInfo.WaveData[i].usHitCount;
                    if (dwc - im >= 0)
                    {
                        dw = dw / (Math.Sqrt(dwc) - Math.Sqrt(dwc - im));
                        lstCalAnswer.Add(dw);
                    }
                }
            }

            if (lstCalAnswer.Count > 0)
            {
                dAa = lstCalAnswer.Average();
            }
            else
            {
                dAa = 0;
            }

            dB = clsWInfo.WaveData[(N_End - 1)].uiAngleRundown;
            dB = dB - dAa * Math.Sqrt((double)clsWInfo.WaveData[(N_End - 1)].usHitCount - iN0);
            if (double.IsNaN(dB) == false)
            {
                bReturn = true;
            }
            return bReturn;
        }

        /* ============================================================
         * @note   計算中の打撃数を求める
         * @return -1の場合は求められなかったことを示す
         * @param
         * ========================================================= */
        private int SearchGapNumberOfHits434(WorkInformation clsWInfo, double dA, double dB)
        {
            // Finds where the torque-angle line from CalculateApproximationCoeff433 reaches zero
            // torque, at angle -dB/dA, then scans backwards for the last sample below that angle
            // and returns its hit count. For example, dA 0.2 and dB -1 give angle 5. A negative
            // crossing returns 0, and -1 is returned when no sample lies below it.
            int iReturnN0 = -1;
            double dN0 = -dB / dA;
            int N_Start;
            if (dN0 >= 0)
            {
                N_Start = clsWInfo.WaveData.Count - 1;
                for (int i = N_Start; i >= 0; i--)
                {
                    if (clsWInfo.WaveData[i].uiAngleRundown < dN0)
                    {
                        iReturnN0 = clsWInfo.WaveData[i].usHitCount;
                        break;
                    }
                }
            }
            else
            {
                iReturnN0 = 0;
            }

            return iReturnN0;
        }
        private bool CalculateApproximationCoeff433(WorkInformation clsWInfo, int iCtp, out double dA, out double dB)
        {

            // Least-squares fit of wave torque against rundown angle from iCtp on, with dA as the
            // slope and dB as the intercept. For example, angles 10 and 20 with torques 1 and 3
            // give dA 10/50 = 0.2 and dB 2 - 0.2*15 = -1. Returns false for an empty range or
            // all-equal angles (0/0).
            bool bReturn = false;
            double dSumTA = 0;
            double dAverTA;
            double dSumCD = 0;
            double dSumRT = 0;
            double dAverRT;
            double dCD = 0;
            int N_End = clsWInfo.WaveData.Count;
            for (int i = iCtp; i < N_End; i++)
            {
                dSumTA += (double)clsWInfo.WaveData[i].dTorqueV;
                dSumRT += clsWInfo.WaveData[i].uiAngleRundown;
            }

            if (N_End - iCtp != 0)
            {
                dAverTA = dSumTA / (N_End - iCtp);
                dAverRT = dSumRT / (N_End - iCtp);
                for (int i = iCtp; i < N_End; i++)
                {
                    dSumCD += Math.Pow(clsWInfo.WaveData[i].uiAngleRundown - dAverRT, 2);
                    dCD += (clsWInfo.WaveData[i].uiAngleRundown - dAverRT) * (clsWInfo.WaveData[i].dTorqueV - dAverTA);
                }

                dA = dCD / dSumCD;
                dB = dAverTA - (dA * dAverRT);

                if (double.IsNaN(dA) == false)
                {
                    if (double.IsNaN(dB) == false)
                    {
                        bReturn = true;
                    }
                }
            }
            else
            {
                dA = 0;
                dB = 0;
            }

            return bReturn;
        }
        private int SearchSnugPoint432(WorkInformation clsWInfo, double dDval, ref ushort usHC)
        {
            // Walks back from the last sample against a threshold of peak torque times dDval. A
            // sample at or above the threshold becomes the candidate start and resets the miss
            // count, and a second consecutive miss ends the search. With threshold 4 and torques
            // 1,2,6,3,7,8, indices 5 and 4 pass, 3 misses, 2 passes, and 1 and 0 miss, so 2 is
            // returned. -1 means the last two samples missed or the wave is empty.
            int iReturnStartN = -1;
            int iOverThreshCnt = 0;
            double dThresh = CalculateThresh432(clsWInfo, dDval);
            for (int i = clsWInfo.WaveData.Count - 1; i >= 0; i--)
            {
                if (clsWInfo.WaveData[i].dTorqueV < dThresh)
                {
                    iOverThreshCnt++;
                    if (iOverThreshCnt >= 2)
                    {
                        break;
                    }
                }
                else
                {
                    // usHC receives the hit count of the sample finally returned as the start.
                    usHC = clsWInfo.WaveData[i].usHitCount;
                    iReturnStartN = i;
                    iOverThreshCnt = 0;
                }

            }
            return iReturnStartN;
        }
        private double CalculateThresh432(WorkInformation clsWI, double dD)
        {
            // Peak wave torque, floored at 0, times dD; a peak of 8 with 0.5 gives 4.
            double dMaxTorque = 0;
            for (int i = 0, iCnt = clsWI.WaveData.Count; i < iCnt; i++)
            {
                if (clsWI.WaveData[i].dTorqueV > dMaxTorque)
                {
                    dMaxTorque = clsWI.WaveData[i].dTorqueV;
                }
            }
            return dMaxTorque * dD;
        }

        private bool TextBoxOffsetCTDT_Check(TextBox txtBox)
        {
            // True when CheckInputRange accepts the box's current text against editListParamRange;
            // the bounds it returns are not used.
            string strTorq = txtBox.Text;
            txtBox.Text = strTorq;
            decimal dModeMin = 0;
            decimal dModeMax = 0;
            if (CommonDefine.CheckInputRange(this.editListParamRange, txtBox, ref dModeMin, ref dModeMax) == CommonDefine.SYNETIX_RESULT.NG)
            {
                return false;
            }
            return true;
        }
        void CallBackButtonClickEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            // Handles work-list control events with the form disabled and the menu off until done.
            // Code 10 opens the record's waveform detail unless its DataID low bits equal 12, code
            // 11 marks a row for deletion and code 12 unmarks it. Row 0 acts as select-all, and an
            // individual change that marks or unmarks every record also updates row 0.
            uctrWorkList.MenuStripONOFF(false);
            this.Enabled = false;
            if (e.ClickButton == 10)
            {
                byte[] data = new byte[120];
                List<WorkInformation.WaveInfo> lstWaveData = new List<WorkInformation.WaveInfo>();
                WorkInformation clsWInfo = new WorkInformation();
                WorkSummary clsWS = new WorkSummary();
                UserControl_WorkList.WorkListInfo clsWorkInfo = lstWorkInfo[e.TagNO];
                string strSdtFileName = lstWorkInfo[e.TagNO].strFolderPath + Path.DirectorySeparatorChar + lstWorkInfo[e.TagNO].strSdtFileName;
                double dCTinTool = 0;
                double dDTinTool = 0;
                if (CommonDefine.ReadSDTfile(strSdtFileName, ref data, ref lstWaveData, ref clsWS, ref dCTinTool, ref dDTinTool) == true)
                {
                    if ((clsWS.DataID & 15) != 12)
                    {
                        clsWInfo.WaveData = lstWaveData;
                        clsWInfo.Summary = clsWS;
                        Form_HistoryDetails clsWaveForm = new Form_HistoryDetails(this.clsToolInfo, clsWInfo, lstWorkSummary,
                                                                                  false,
                                                                                  false,
                                                                                  true,
                                                                                  false,
                                                                                  null);
                        clsWaveForm.ShowDialog();
                        clsWaveForm.Dispose();
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.MSG_FOT05, Properties.Resources.CMNstrMsgCaptionAttention, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else if (e.ClickButton == 11)
            {
                UserControl_WorkList.WorkListInfo clsWorkInfo;
                clsWorkInfo = lstWorkInfo[e.TagNO];
                clsWorkInfo.bDelete = true;
                lstWorkInfo[e.TagNO] = clsWorkInfo;

                // The query is evaluated only at Count(), so it already includes the flag just
                // set.
                IEnumerable<UserControl_WorkList.WorkListInfo> query = lstWorkInfo.Where(x => x.bDelete == true);
                if (e.TagNO == 0)
                {
                    int iEnd = lstWorkInfo.Count;
                    for (int i = 0; i < iEnd; i++)
                    {
                        uctrWorkList.ChangeDELCheckboxState(i, true);
                    }
                }
                else if (query.Count() == lstWorkInfo.Count - 1)
                {
                    // Every record row is now marked, so the header row is marked too.
                    clsWorkInfo = lstWorkInfo[0];
                    clsWorkInfo.bDelete = true;
                    lstWorkInfo[0] = clsWorkInfo;
                    uctrWorkList.ChangeDELCheckboxState(0, true);
                }
                // Any mark enables Delete.
                button_DeleteONOFF(true);
            }
            else if (e.ClickButton == 12)
            {
                UserControl_WorkList.WorkListInfo clsWorkInfo;
                clsWorkInfo = lstWorkInfo[e.TagNO];
                clsWorkInfo.bDelete = false;
                lstWorkInfo[e.TagNO] = clsWorkInfo;

                IEnumerable<UserControl_WorkList.WorkListInfo> query = lstWorkInfo.Where(x => x.bDelete == false);
                if (e.TagNO == 0)
                {
                    int iEnd = lstWorkInfo.Count;
                    for (int i = 0; i < iEnd; i++)
                    {
                        uctrWorkList.ChangeDELCheckboxState(i, false);
                    }
                    button_DeleteONOFF(false);
                }
                else if (query.Count() == lstWorkInfo.Count || (query.Count() == lstWorkInfo.Count - 1 && lstWorkInfo[0].bDelete == true))
                {
                    // Either every row is unmarked, or only the header is still marked; the header
                    // is cleared and Delete disabled.
                    clsWorkInfo = lstWorkInfo[0];
                    clsWorkInfo.bDelete = false;
                    lstWorkInfo[0] = clsWorkInfo;
                    uctrWorkList.ChangeDELCheckboxState(0, false);
                    button_DeleteONOFF(false);
                }
            }
            this.Enabled = true;
            uctrWorkList.MenuStripONOFF(true);
        }
        void CallBackSelectWorkEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            // Records the selected row and shows its offsets. Selecting a type 1 row moves State4
            // to State5, and selecting another row moves State5 back to State4.
            iSelectedWorkNumber = e.TagNO;
            ShowCTDT();
            if (lstWorkInfo[iSelectedWorkNumber].iType == 1)
            {
                if (iState == OffsetState.State4)
                {
                    iState = OffsetState.State5;
                }
            }
            else
            {
                if (iState == OffsetState.State5)
                {
                    iState = OffsetState.State4;
                }
            }
            ButtonTextBoxONOFF();
        }
        /* =================================================
         * @note   コントロールをEDITに応じてEnable設定
         * @return なし
         * @param[in]
         * =============================================== */
        private void ButtonTextBoxONOFF()
        {
            // Central enable logic, called after each state or input change; None and State1
            // change nothing inside the switch. In every state the min-output checkbox needs a
            // socket length and a connected tool, and the header DEL checkbox is enabled only when
            // records exist, except in State6.
            switch (iState)
            {

                case OffsetState.State2:
                    // Once focus has left the torque box for Close, the inputs are no longer
                    // re-enabled here.
                    if (bClickClosedBtn == false)
                    {
                        this.comboBox_SocketLength.Enabled = true;
                        this.textBox_TargetTorqueValue.Enabled = true;
                        decimal dModeMin = 0;
                        decimal dModeMax = 0;
                        // Apply needs a passed shut-off check, a connected tool and an in-range
                        // current text, which is checked again here.
                        if (bOKShutOffTorque == true && bToolConnected == true &&
                            CommonDefine.CheckInputRange(this.editListParamRange, textBox_TargetTorqueValue, ref dModeMin, ref dModeMax) != CommonDefine.SYNETIX_RESULT.NG)
                        {
                            // Besides enabling Apply, this stores the shut-off torque in Nm, and
                            // only when the current text is present and within range.
                            stOffsetSettings.dTargetTorque = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TargetTorqueValue.Text));
                            button_Apply.Enabled = true;
                        }
                        else
                        {
                            button_Apply.Enabled = false;
                        }
                    }
                    break;
                case OffsetState.State3:
                    this.comboBox_SocketLength.Enabled = false;
                    this.textBox_TargetTorqueValue.Enabled = false;
                    this.textBox_ActualTorqueValue.Enabled = false;
                    button_Apply.Enabled = false;

                    // Acquire needs a connected tool and no pending wait from an earlier Acquire.
                    if (bToolConnected == true && bWaitTOOLpullout == false)
                    {
                        button_Acquire.Enabled = true;
                    }
                    else
                    {
                        button_Acquire.Enabled = false;
                    }
                    break;
                case OffsetState.State4:
                    // Acquire is disabled first and then set by the same condition as in State3.
                    uctrWorkList.ChangeTagEnable(true);
                    button_Acquire.Enabled = false;
                    button_Apply.Enabled = false;
                    this.textBox_ActualTorqueValue.Enabled = true;
                    if (bToolConnected == true && bWaitTOOLpullout == false)
                    {
                        button_Acquire.Enabled = true;
                    }
                    else
                    {
                        button_Acquire.Enabled = false;
                    }
                    // Check needs both an audit torque and a selected row; State5 uses the same
                    // rule.
                    if (textBox_ActualTorqueValue.Text != "" && iSelectedWorkNumber != -1)
                    {
                        button_Calculation.Enabled = true;
                    }
                    else
                    {
                        button_Calculation.Enabled = false;
                    }
                    break;
                case OffsetState.State5:
                    this.textBox_ActualTorqueValue.Enabled = true;
                    if (textBox_ActualTorqueValue.Text != "" && iSelectedWorkNumber != -1)
                    {
                        button_Calculation.Enabled = true;
                    }
                    else
                    {
                        button_Calculation.Enabled = false;
                    }
                    // Apply in State5 depends only on the last stored shut-off check and the
                    // connection, with no fresh range check.
                    if (bOKShutOffTorque == true && bToolConnected == true)
                    {
                        button_Apply.Enabled = true;
                    }
                    else
                    {
                        button_Apply.Enabled = false;
                    }
                    break;
                case OffsetState.State6:
                    //機能的に什器モードの場合はAcquireとCalcルートはしない
                    this.comboBox_SocketLength.Enabled = false;
                    this.textBox_TargetTorqueValue.Enabled = false;
                    this.textBox_ActualTorqueValue.Text = "";
                    this.textBox_ActualTorqueValue.Enabled = false;
                    button_Acquire.Enabled = false;
                    button_Calculation.Enabled = false;
                    button_Apply.Enabled = false;
                    break;
            }

            if (comboBox_SocketLength.SelectedIndex >= 0 && bToolConnected == true)
            {
                checkBox_MinOutMode.Enabled = true;
            }
            else
            {
                checkBox_MinOutMode.Enabled = false;
            }

            if (iState != OffsetState.State6)
            {
                if (lstWorkSummary.Count == 0)
                {
                    uctrWorkList.ChangeDELCheckboxEnable(0, false);
                }
                else
                {
                    uctrWorkList.ChangeDELCheckboxEnable(0, true);
                }
            }
        }
        /* =================================================
         * @note  Labelの表示文字列を、指定された設定言語に
         *        よって変更する
         * @param[in] なし
         * @return なし
         * =============================================== */
        private void SetAllTextInForm()
        {
            // Texts come from resources for the current language, so control widths change; the
            // constructor runs RelocationByLanguage after this for that reason.
            CommonDefine.SetFont4AllControls(this);
            this.Text = Properties.Resources.FOTfrmTitle;
            this.button_Acquire.Text = Properties.Resources.CMNbtnAcquire;
            this.button_Apply.Text = Properties.Resources.FOTbtnContinue;
            this.button_Calculation.Text = Properties.Resources.FOTbtnCalculation;
            this.button_Close.Text = Properties.Resources.FOTbtnClose;
            this.label_SocketLength.Text = Properties.Resources.UPRlblSocket;
            this.label_ShutOffTorque.Text = Properties.Resources.UPRlblShutOffTorque;
            this.label_TorqueValue.Text = Properties.Resources.FOTlblTorqueValue;
            this.label_ActualTorque.Text = Properties.Resources.FOTlblActualTorque;
            this.label_OffsetSlope.Text = Properties.Resources.UPRlblOffsetSlope;
            this.label_OffsetIntercept.Text = Properties.Resources.UPRlblOffsetIntercept;
            this.label_Bolt.Text = Properties.Resources.UPRlblBolt;
            this.checkBox_MinOutMode.Text = Properties.Resources.FOTchkMimOutMode;
            this.checkBox_Variation.Text = Properties.Resources.FONlblIndividualVariation;
            return;
        }
        /// <summary>
        /// Moves controls to sit 5 pixels right of their resized labels, because the AutoSize
        /// labels already have the width of their text at this point. The beta box takes the DT
        /// box's position inside its own panel, and its label sits 20 pixels left of it.
        /// </summary>
        private void RelocationByLanguage()
        {
            // label_SocketLength.Width変化に伴いcomboBox_SocketLength.X座標調整
            int iXpos = label_SocketLength.Location.X + label_SocketLength.Width + 5;
            comboBox_SocketLength.Location = new Point(iXpos, comboBox_SocketLength.Location.Y);
            // label_TorqueValue.Width変化に伴いbutton_Acquire.X座標調整
            iXpos = label_TorqueValue.Location.X + label_TorqueValue.Width + 5;
            button_Acquire.Location = new Point(iXpos, button_Acquire.Location.Y);

            // label_OffsetIntercept.Width変化に伴いtextBox_OffsetDT.X座標調整
            textBox_OffsetDT.Location = new Point(label_OffsetIntercept.Location.X + label_OffsetIntercept.Width + 5,
                                                  textBox_OffsetDT.Location.Y);
            textBox_Beta.Location = textBox_OffsetDT.Location;

            label_Beta.Location = new Point(textBox_Beta.Location.X - 20, textBox_Beta.Location.Y);

            return;
        }
        #endregion

        private void button_Delete_Click(object sender, EventArgs e)
        {
            // After confirmation, marked record rows are walked from the end down to 1, so
            // removing one does not shift rows not yet visited. Each file that exists is moved to
            // its folder's parent and its row removed.
            if (CommonDefine.DisplayDeleteConfirm(false) == DialogResult.Yes)
            {
                int iDelCnt = 0;
                int iEnd = lstWorkInfo.Count;
                for (int i_end = iEnd - 1; i_end >= 1; i_end--)
                {
                    if (lstWorkInfo[i_end].bDelete == true)
                    {
                        UserControl_WorkList.WorkListInfo clsWorkInfo = lstWorkInfo[i_end];
                        string strSorceFN = lstWorkInfo[i_end].strFolderPath + Path.DirectorySeparatorChar + lstWorkInfo[i_end].strSdtFileName;
                        string strDestinationFN = Path.GetDirectoryName(lstWorkInfo[i_end].strFolderPath) + Path.DirectorySeparatorChar + lstWorkInfo[i_end].strSdtFileName;
                        if (File.Exists(strSorceFN))
                        {
                            File.Move(strSorceFN, strDestinationFN);
                            lstWorkInfo.Remove(clsWorkInfo);
                        }
                        // Counts every marked row, even when its file was already gone, so the
                        // all-deleted test below still matches.
                        iDelCnt++;
                    }
                }
                // The list is rebuilt from the history folder rather than reused, which also
                // resets the selection and the state.
                RenewalWorkInCalc();
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(5,
                                                                             -1, null, 3, null, null));
                button_DeleteONOFF(false);
                // When every record row was marked, the dialog returns to State3 with the audit
                // torque cleared.
                if (iDelCnt == (iEnd - 1))
                {
                    iState = OffsetState.State3;
                    textBox_ActualTorqueValue.Text = "";
                    ButtonTextBoxONOFF();
                }
            }
        }
        /// <summary>
        /// Enables or disables Delete and gives it a lighter background while it is enabled.
        /// </summary>
        private void button_DeleteONOFF(bool bE)
        {
            this.button_Delete.Enabled = bE;
            if (bE == true)
            {
                this.button_Delete.BackColor = System.Drawing.SystemColors.ControlLightLight;
            }
            else
            {
                this.button_Delete.BackColor = System.Drawing.SystemColors.Control;
            }
        }
    }

}
