/*
 * Shows and edits a tool's torque, offset, snug-point and support parameters, checks each entry,
 * and hands accepted values to the owning form through ButtonClickEvent. The constructor keeps two
 * ParameterInfo objects: toolParamInfo, the last state taken as being on the tool, and
 * editParamInfo, the working copy. Load fills the text boxes from toolParamInfo when a tool is
 * connected. Key handlers check one box at a time, while GetParamInfoFormGUI runs TextBox_AllCHeck
 * over every box before copying the displayed values, converted back to Nm, into editParamInfo.
 * The offset, graph-selection and confirmation dialogs sit in fields only while shown, so the
 * owner's public calls can forward to them or force them closed when the connection changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

#pragma warning disable CS1591


namespace SYNETIX {
    public partial class Form_Settings : Form {
        /// <summary>
        /// Graph selection dialog. It is non-null only while button_SelectFromGraph_Click shows it,
        /// and RenewalWorkSFG, ActivateSFGform and ChangeButtonONOFF test that before forwarding to
        /// it.
        /// </summary>
        private Form_SelectFromGraph fmSFG = null;     //!< å„è¨­å®šãƒ•ã‚©ãƒ¼ãƒ 
        /// <summary>
        /// Torque offset dialog. button_Simulate_Click sets it just before showing it, then
        /// disposes and nulls it after it closes, so IsOffsetFormOpened and the forwarding methods
        /// see it only during that span.
        /// </summary>
        private Form_Offset fmOfst = null;             //!< ã‚ªãƒ•ã‚»ãƒƒãƒˆæ¸¬å®šãƒ•ã‚©ãƒ¼ãƒ 
        /// <summary>
        /// Parameter confirmation dialog shown by button_Apply_Click. ChangeButtonONOFF
        /// force-closes it when it is open and neither the offset dialog nor the graph dialog is.
        /// </summary>
        private Form_ConfirmParam fmConfParam = null;  //!< ãƒ„ãƒ¼ãƒ«æ›¸ãè¾¼ã¿æ™‚ã®å†…å®¹ç¢ºèªãƒ•ã‚©ãƒ¼ãƒ 
        /// <summary>
        /// Work data handed to the graph selection dialog. RenewalWorkSFG replaces it only while
        /// that dialog is open.
        /// </summary>
        private WorkInformation clsWorkInfo = null;    //!< ç¾åœ¨ç”»é¢ã«è¡¨ç¤ºã—ã¦ã„ã‚‹ä½œæ¥­ãƒ‡ãƒ¼ã‚¿
        /// <summary>
        /// Supplies the COM name, serial number, connection state and starting parameters. The
        /// constructor dereferences it at once, so callers must pass a non-null instance.
        /// </summary>
        private ToolInformation clsToolInfo = null;    //!< ç¾åœ¨æ“ä½œä¸­ã®ãƒ„ãƒ¼ãƒ«ã®æƒ…å ±
        /// <summary>
        /// Tool communication object. The offset flow uses it to read and clear work data and to
        /// read the individual variation table.
        /// </summary>
        private ScrewDriverManagement ctrToolManage = null;    //!< ãƒ„ãƒ¼ãƒ«æƒ…å ±
        /// <summary>
        /// Yes/No prompt shown by button_Simulate_Click. ChangeButtonONOFF closes and nulls it, and
        /// the simulate handler detects this after ShowDialog returns.
        /// </summary>
        private Form_MessageDialog fmMsgBoxTool = null;        //!< ãƒ„ãƒ¼ãƒ«å‹ç•ªå–å¾—ä¸­ã®ãƒ¡ãƒƒã‚»ãƒ¼ã‚¸
        /// <summary>
        /// Baseline parameters, meaning what the tool is taken to hold. It is replaced with a clone
        /// of editParamInfo after an applied offset and after a confirmed write. It is passed with
        /// editParamInfo to Form_ConfirmParam for comparison.
        /// </summary>
        private ParameterInfo toolParamInfo = null;    //!< ç¾åœ¨æ“ä½œä¸­ã®ãƒ„ãƒ¼ãƒ«ã®ãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿æƒ…å ±
        /// <summary>
        /// Working copy that the boxes, radio buttons, check boxes and child dialogs write into.
        /// This is the object sent out with ButtonClickEvent.
        /// </summary>
        private ParameterInfo editParamInfo = null;    //!< ç¾åœ¨ç·¨é›†ä¸­ã®ãƒ„ãƒ¼ãƒ«ã®ãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿æƒ…å ±
                                                       
        /// <summary>
        /// The four torque unit labels. The constructor sets each to CommonDefine.StrTorqueUnit.
        /// </summary>
        private List<Label> lstLabelTruqueUnit = null; //!< ãƒˆãƒ«ã‚¯ã®å˜ä½ãƒ©ãƒ™ãƒ«ãƒªã‚¹ãƒˆ
        /// <summary>
        /// Connection state. It is taken from clsToolInfo in the constructor and overwritten by
        /// ChangeButtonONOFF. Load fills the boxes only when it is true, and button_Simulate_Click
        /// closes the form at its end if it has turned false meanwhile.
        /// </summary>
        private bool connected = false;                //!< ãƒ„ãƒ¼ãƒ«æ¥ç¶šçŠ¶æ…‹
        /// <summary>
        /// Back-button state passed to Form_SelectFromGraph. RenewalWorkSFG refreshes it.
        /// </summary>
        private bool       bBtnBack;                   //!< æˆ»ã‚‹ãƒœã‚¿ãƒ³ä½¿ç”¨çŠ¶æ…‹
        /// <summary>
        /// Forward-button counterpart of bBtnBack, passed and refreshed the same way.
        /// </summary>
        private bool       bBtnFward;                  //!< é€²ã‚€ãƒœã‚¿ãƒ³ä½¿ç”¨çŠ¶æ…‹
        /// <summary>
        /// Set by any key press, snug mode change, limit check box change or accepted graph
        /// selection. button_MoreParameter_Click sends event code 21 instead of 20 when it is set,
        /// and a confirmed write clears it.
        /// </summary>
        private bool       bEditing = false;           //!< ç·¨é›†ä¸­ã‹ã©ã†ã‹
        /// <summary>
        /// Work summaries passed to the graph selection dialog. The constructor replaces this
        /// initial empty list with the caller's list.
        /// </summary>
        private List<WorkSummary> lstWorkSummary = new List<WorkSummary>();  //!< ãƒ¯ãƒ¼ã‚¯ã‚µãƒãƒªãƒªã‚¹ãƒˆ

        /// <summary>
        /// Boxes found blank by the first pass of TextBox_AllCHeck. TextBox_Check fails any listed
        /// box at once, and TextBoxTorque_Check skips its target cross-check when the target box is
        /// listed. The list is emptied when the full check ends.
        /// </summary>
        private List<TextBox> _lstBlankTextBox = new List<TextBox>();        //!< ãƒ–ãƒ©ãƒ³ã‚¯ã®ãƒ†ã‚­ã‚¹ãƒˆãƒœãƒƒã‚¯ã‚¹ãƒªã‚¹ãƒˆ
        /// <summary>
        /// Cleared when Escape is pressed on a box that shows the attention colour. The next Tab or
        /// Return then sets it again, drops focus and skips checking for that one key.
        /// </summary>
        private bool bCheckflag = true;                //!< ValidateãŒä¸€åº¦ã ã‘å‹•ä½œã™ã‚‹ã‚ˆã†ã«ã™ã‚‹ãƒ­ãƒ¼ã‚«ãƒ«å¤‰æ•°
        /// <summary>
        /// True only while TextBox_AllCHeck runs. In that mode errors are marked with
        /// CommonDefine.TextBox_ErrDisp instead of a message per box, and TextBox_Leave leaves
        /// colours untouched.
        /// </summary>
        private bool bTextBoxAllCheck = false;         //!< ãƒ†ã‚­ã‚¹ãƒˆãƒœãƒƒã‚¯ã‚¹ã®å…¨ãƒã‚§ãƒƒã‚¯ãƒ•ãƒ©ã‚°
        /// <summary>
        /// Gates the upper/lower limit comparison in TextBoxTorque_Check. The full check sets it
        /// true first and clears it when the upper or lower box fails its range, so the pair is not
        /// compared on a bad value. A single-box check with a good range sets it true again.
        /// </summary>
        private bool bShutOffTorque = true;            //!< ã‚·ãƒ£ãƒƒãƒˆã‚ªãƒ•ãƒˆãƒ«ã‚¯æœ‰åŠ¹ãƒ•ãƒ©ã‚°
        /// <summary>
        /// Cleared during the full check when the target box fails its range. While it is false,
        /// the target-within-limits test is skipped, so that box gets only one error.
        /// </summary>
        private bool bShutOffTorqueRangOK = true;      //!< ã‚·ãƒ£ãƒƒãƒˆã‚ªãƒ•ãƒˆãƒ«ã‚¯ç¯„å›²æœ«å°¾ãƒã‚§ãƒƒã‚¯ãƒ•ãƒ©ã‚°
        /// <summary>
        /// Passed by reference to CommonDefine.TextBox_ErrDisp and reset to false at the start of
        /// each full check.
        /// </summary>
        private bool bForcusON = false;                //!< ãƒ•ã‚©ãƒ¼ã‚«ã‚¹ON

        /// <summary>
        /// Controls whether panel_Offset is visible. The constructor copies it from
        /// CommonDefine.ShowOffsetParam.
        /// </summary>
        private bool bOffsetShow;                      //!< (CT,DT)è¨­å®šè¡¨ç¤ºæœ‰ç„¡ãƒ•ãƒ©ã‚°
        /// <summary>
        /// Allowed ranges for this tool model. Every range check uses it, CheckBox_Clicked takes
        /// the default limits from it, and CheckCTDT receives it. Load assigns it only when a tool
        /// is connected.
        /// </summary>
        private List<ParameterRange.ParamRange> editListParamRange;   //!< ãƒ„ãƒ¼ãƒ«æ©Ÿç¨®åˆ¥ã«å¿œã˜ãŸãƒ­ãƒ¼ã‚«ãƒ«ã®ãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿ç¯„å›²ãƒªã‚¹ãƒˆ
        public string SerialNOinOperation
        {
            // Reads through to clsToolInfo on each call, so it follows whatever serial number that
            // object holds.
            get { return this.clsToolInfo.SerialNumber; }
        }
        /// <summary>
        /// Panel visibility flags from CommonDefine.ListPanelDisp. Load reads indexes 0, 2 and 5
        /// for the torque, snug-point and support panels.
        /// </summary>
        private bool[] arrayDisp;   //!< è¨­å®šç”»é¢ã«ãŠã‘ã‚‹ãƒ€ã‚¤ã‚¢ãƒ­ã‚°è¡¨ç¤ºè¨­å®š

        /// <summary>
        /// Captures the caller's tool, work and navigation state, prepares the working parameter
        /// copy and localised labels, and enables the write buttons only when the tool is
        /// connected. bBtnSFG decides whether graph selection of the snug point can be chosen.
        /// </summary>
        public Form_Settings(ToolInformation clsTinfo, WorkInformation clsWinfo, 
                             List<WorkSummary> lstWsummary, bool bBtnB, bool bBtnF,
                             bool bBtnSFG, ScrewDriverManagement ctrTM) {
            // The controls must exist before the text and relocation steps touch them.
            // RelocationByLanguage comes after SetAllTextInForm because it places the check boxes
            // by their widths, and those widths follow the localised captions.
            InitializeComponent();
            SetAllTextInForm();                        //!< ãƒ•ã‚©ãƒ¼ãƒ è¡¨ç¤ºãƒ¡ãƒƒã‚»ãƒ¼ã‚¸è¨­å®š
            RelocationByLanguage();
            bOffsetShow = CommonDefine.ShowOffsetParam;
            arrayDisp = CommonDefine.ListPanelDisp;    //!< å‹å¼ã¨è¨­å®šã‹ã‚‰è¡¨ç¤ºã™ã‚‹ãƒ€ã‚¤ã‚¢ãƒ­ã‚°ã‚’æ±ºã‚ã‚‹
            this.clsToolInfo = clsTinfo;               //!< ç¾åœ¨æ“ä½œä¸­ã®ãƒ„ãƒ¼ãƒ«ã®æƒ…å ±
            this.clsWorkInfo = clsWinfo;               //!< ç¾åœ¨ç”»é¢ã«è¡¨ç¤ºã—ã¦ã„ã‚‹ä½œæ¥­ãƒ‡ãƒ¼ã‚¿
            this.lstWorkSummary = lstWsummary;         //!< ãƒ¯ãƒ¼ã‚¯ã‚µãƒãƒªãƒªã‚¹ãƒˆ
            this.bBtnBack = bBtnB;                     //!< æˆ»ã‚‹ãƒœã‚¿ãƒ³ä½¿ç”¨çŠ¶æ…‹
            this.bBtnFward = bBtnF;                    //!< é€²ã‚€ãƒœã‚¿ãƒ³ä½¿ç”¨çŠ¶æ…‹
            // When bBtnSFG is false, both the graph radio button and its input panel are disabled.
            // If Load later checks that radio for SnugMode 1, SnugMode_CheckedChanged enables the
            // panel again.
            this.radioButton_SnugInput.Enabled = bBtnSFG;      //!< Snugç‚¹é¸æŠãƒœã‚¿ãƒ³ä½¿ç”¨å¯å¦ã«ã‚ˆã‚‹ãƒ©ãƒ‡ã‚£ã‚ªãƒœã‚¿ãƒ³æœ‰åŠ¹åŒ–
            this.panel_SnugPointInput.Enabled  = bBtnSFG;      //!< Snugç‚¹é¸æŠãƒ‘ãƒãƒ«ã®æœ‰åŠ¹åŒ–
            this.ctrToolManage = ctrTM;                //!< ãƒ„ãƒ¼ãƒ«æƒ…å ±
            // Snapshot taken once here. Later changes arrive only through ChangeButtonONOFF.
            this.connected = clsToolInfo.Connected;
            toolParamInfo = clsToolInfo.ParameterInfo; //!< ç¾åœ¨æ“ä½œä¸­ã®ãƒ„ãƒ¼ãƒ«ã®ãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿æƒ…å ±
            // editParamInfo is only cloned when a tool is connected. Otherwise it starts as an empty
            // ParameterInfo. Edits go to the clone, while toolParamInfo keeps the tool state that
            // is passed alongside it to Form_ConfirmParam.
            if(connected)
                editParamInfo = toolParamInfo.Clone();
            else
                editParamInfo = new ParameterInfo();

            // Starts unedited. Load clears it again after its own control updates raise change
            // events.
            bEditing = false;
            //å·¥å…·æ‰­çŸ©å˜ä½
            lstLabelTruqueUnit = new List<Label> {
                this.label_UnitTorque11,
                this.label_UnitTorque12,
                this.label_UnitTorque13,
                this.label_UnitTorque14
            };
            // All four unit labels show the same configured unit, matching the torque values that
            // Load converts with ChangeUnitTorqueVal.
            for (int i = 0; i < lstLabelTruqueUnit.Count; i++) {
                lstLabelTruqueUnit[i].Text = CommonDefine.StrTorqueUnit;
            }
            // The snug threshold unit is the torque unit, then CommonDefine.UNIT_PER, then the
            // localised degree text, because that threshold is a torque-per-angle value.
            string strUnit = CommonDefine.StrTorqueUnit;
            strUnit += CommonDefine.UNIT_PER + Properties.Resources.CMNstrUnitDegree;
            label_UnitTorqueSnug.Text = strUnit;
            label9.Text = Properties.Resources.CMNstrUnitDegree;

            // The parameter and write buttons need a tool. ChangeButtonONOFF sets them again when
            // the connection changes.
            button_MoreParameter.Enabled = connected;
            button_Apply.Enabled = connected;

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // The form opens with focus on Close rather than inside an editable box.
            this.ActiveControl = this.button_Close;
        }

        /// <summary>
        /// Sets panel visibility, then fills every box from toolParamInfo in display units, but
        /// only with a connected tool. Without a connection the boxes keep their empty designer
        /// text and the range list stays unassigned.
        /// </summary>
        private void Form_Settings_Load(object sender, EventArgs e) {
            panel_Torque.Visible         = arrayDisp[0];            //!< ãƒˆãƒ«ã‚¯è¨­å®šãƒ‘ãƒãƒ«è¡¨ç¤ºãƒ•ãƒ©ã‚°
            panel_SnugPointSelect.Visible= arrayDisp[2];            //!< Snugç‚¹é¸æŠãƒ‘ãƒãƒ«è¡¨ç¤ºãƒ•ãƒ©ã‚°
            panel_Support.Visible = arrayDisp[5];                //!< ã‚µãƒãƒ¼ãƒˆãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿ãƒ‘ãƒãƒ«è¡¨ç¤ºãƒ•ãƒ©ã‚°

            panel_Offset.Visible = bOffsetShow;         //!< ã‚ªãƒ•ã‚»ãƒƒãƒˆãƒ‘ãƒãƒ«è¡¨ç¤ºãƒ•ãƒ©ã‚°

            if (connected) {
                //æ‰­çŸ©å˜ä½ç•ªå·ï¼ˆtextBox_TargetValue, textBox_TorqueMax, textBox_TorqueMinãªã©ï¼‰
                textBox_TargetValue.Text = CommonDefine.ChangeUnitTorqueVal(toolParamInfo.TorqueTarget).ToString("F1");
                // Torque values pass through ChangeUnitTorqueVal into the display unit. The target
                // and limits show one decimal and the offsets below show two.
                textBox_TorqueMax.Text = CommonDefine.ChangeUnitTorqueVal(toolParamInfo.TorqueMAXlimit).ToString("F1");
                textBox_TorqueMin.Text = CommonDefine.ChangeUnitTorqueVal(toolParamInfo.TorqueMINlimit).ToString("F1");
                textBox_OffsetCT.Text          = CommonDefine.ChangeUnitTorqueVal(toolParamInfo.TorqueOffsetCT).ToString("F2");
                textBox_OffsetDT.Text          = CommonDefine.ChangeUnitTorqueVal(toolParamInfo.TorqueOffsetDT).ToString("F2");
                textBox_SnugPointTorque.Text   = CommonDefine.ChangeUnitTorqueVal(toolParamInfo.SnugPointTorque).ToString("F1");
                // The detection delay is shown without unit conversion, next to the label that
                // reads "s".
                textBox_SupportSnugTorqueDelay.Text  = toolParamInfo.SnugDetectDelay.ToString("F1");
                

                //ã‚¹ãƒŠãƒƒã‚°ãƒã‚¤ãƒ³ãƒˆé¸æŠãƒ‘ãƒãƒ«
                switch (toolParamInfo.SnugMode)
                {
                // Checking a radio raises SnugMode_CheckedChanged, which enables the matching
                // inputs, writes SnugMode into editParamInfo and sets bEditing. Mode 0 selects
                // pulse start, mode 1 graph selection, and any other value snug torque.
                case 0:
                    radioButton_SnugPulseStarts.Checked = true;
                    break;
                case 1:
                    radioButton_SnugInput.Checked       = true;
                    break;
                default:
                    radioButton_SnugPointTorque.Checked = true;
                    break;
                }
                textBox_SnugPointThreshold.Text= CommonDefine.ChangeUnitTorqueVal(toolParamInfo.SnugDetectThresh).ToString("F2");
                // The start angle is cast to int, which drops the fraction, so 12.7 shows as 12.
                textBox_SnugPointStartAngle.Text = ((int)toolParamInfo.SnugDetectStartAngle).ToString();

                // This must be assigned before the check boxes below are set, because their
                // CheckedChanged handler looks up the upper and lower limit ranges in this list.
                editListParamRange = CommonDefine.GetParameterRange(toolParamInfo.ToolModelType);
                
                //ãƒˆãƒ«ã‚¯ãƒªãƒŸãƒƒãƒˆé …ç›®ã®ãƒã‚§ãƒƒã‚¯çŠ¶æ…‹
                checkBox_UpperTorqueLimit.Checked = true;
                // Both limits start enabled. The designer leaves them unchecked, so each
                // assignment fires CheckBox_Clicked, which rewrites the box from editParamInfo and
                // sets bEditing.
                checkBox_LowerTorqueLimit.Checked = true;
                
                // Clears the bEditing set by the radio and check box events above, so opening the
                // form does not count as an edit.
                bEditing = false;
            }
        }

        /// <summary>
        /// Also called by the public closing methods, and by the simulate handler after a
        /// disconnect.
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// ã‚·ãƒŸãƒ¥ãƒ¬ãƒ¼ã‚·ãƒ§ãƒ³è¨­å®š
        /// </summary>
        private async void button_Simulate_Click(object sender, EventArgs e) {
            //ãƒœã‚¿ãƒ³ä½¿ç”¨ä¸å¯
            this.Enabled = false;

            // Runs the torque offset flow: confirm, read and clear work data on the tool,
            // optionally read the individual variation table, then show Form_Offset. The whole
            // form is disabled meanwhile, which blocks re-entry into this async void handler
            // across its awaits.
            string strMsg = Properties.Resources.MSG_FOT12 + Environment.NewLine
                          + Properties.Resources.MSG_FOT13 + Environment.NewLine
                          + Properties.Resources.MSG_FOT14;
            // The button texts are passed No first and Yes second. Only DialogResult.Yes
            // continues.
            fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg,
                                                    Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES,
                                                    true, false, true);
            DialogResult dlgRslt = fmMsgBoxTool.ShowDialog();
            // ChangeButtonONOFF closes and nulls this dialog when the connection changes. A null
            // here means the dialog was dismissed from outside, so the flow stops and the form is
            // re-enabled.
            if (fmMsgBoxTool == null) {
                //ãƒœã‚¿ãƒ³ä½¿ç”¨å¯
                this.Enabled = true;
                return;
            }
            fmMsgBoxTool.Dispose();
            fmMsgBoxTool = null;
            if (dlgRslt == DialogResult.Yes) {

                // Continues when the read succeeded, or when it failed without a dialog icon. A
                // failure that carries an icon shows its message in the else branch.
                ScrewDriverManagement.ScrewDriverResult rsltDrvCmd = await ctrToolManage.GetWorkInfoFromTool(clsToolInfo.COMname, clsToolInfo.SerialNumber, null);
                if (rsltDrvCmd.bResult || (rsltDrvCmd.icnDialog == null)) {
                    // Notifies the owner with code 32 before the tool's work data is cleared.
                    ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(32, -1, null, 2));

                    rsltDrvCmd = await ctrToolManage.ClearWorkInfoInTool(clsToolInfo.COMname, true);

                    bool bRslt = true;

                    //IVTåˆæœŸåŒ–
                    IndividualVariationInfo.IVtableStorageInfo stIVTinfo = new IndividualVariationInfo.IVtableStorageInfo();
                    // Builds a default table up front, 8 bodies with 40 coefficients each, so
                    // Form_Offset gets a table of that size even when none is read from the tool.
                    stIVTinfo.arystIVtableBody = new IndividualVariationInfo.IVtableBody[8];
                    for (int i = 0; i < 8; i++) {
                        stIVTinfo.arystIVtableBody[i].arystCcoefficient = new IndividualVariationInfo.Ccoefficient[40];
                    }

                    // The table is read only when toolParamInfo flags individual variation. The
                    // blocking read runs on a pool thread through Task.Run while a progress form
                    // is shown, which keeps the UI thread free.
                    if (toolParamInfo.IndividualVariation) {
                        string strMsgIVT = Properties.Resources.MSG_CSM01
                                        + Environment.NewLine
                                        + Properties.Resources.MSG_CSM02;
                        Form_ComInProcess fmInProcess = new Form_ComInProcess(strMsgIVT);
                        fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                        fmInProcess.Show();
                        ScrewDriverManagement.ScrewDriverResult_IVTall rslt_IVT
                            = await Task.Run<ScrewDriverManagement.ScrewDriverResult_IVTall>(() => {
                                return ctrToolManage.GetIVtableFromTool(clsToolInfo.COMname);
                            });
                        fmInProcess.Close();
                        if (rslt_IVT.bResult) {
                            //IVT æ­£å¸¸çµ‚äº†
                            stIVTinfo = rslt_IVT.stIVTall;
                        }
                        else {
                            //IVT ã‚¨ãƒ©ãƒ¼çµ‚äº†
                            MessageBox.Show(rslt_IVT.strErrMessage, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // A failed table read skips the offset dialog but still reaches the
                            // sound and re-enable steps.
                            bRslt = false;
                        }
                    }

                    //ãƒ„ãƒ¼ãƒ«USBæŠœå·®ã®éŸ³
                    CommonDefine.MakeSoundToolUSB();

                    if (bRslt) {
                        //ãƒˆãƒ«ã‚¯ã‚ªãƒ•ã‚»ãƒƒãƒˆ
                        fmOfst = new Form_Offset(clsToolInfo, null, stIVTinfo);
                        //ãƒ„ãƒ¼ãƒ«ç•ªå·é–¢é€£ã®å‡¦ç†ã¯ãƒ¡ã‚¤ãƒ³ãƒ•ã‚©ãƒ¼ãƒ ã®ã‚¤ãƒ™ãƒ³ãƒˆã§è¡Œã†
                        fmOfst.ButtonClickEvent += CallBackButtonClickEvent;
                        // Shown modally. While it is open fmOfst is non-null, and the owner's
                        // calls to RenewalWorkOffset, ReceiveApplyResult and
                        // ChangeAcquireButtonFalse depend on that to reach it. Its events reach
                        // the owner through CallBackButtonClickEvent.
                        fmOfst.ShowDialog(this);

                        // Only an executed Apply copies the dialog's target, CT and DT into the
                        // boxes and its settings into editParamInfo. Otherwise both stay
                        // unchanged.
                        if (fmOfst.OffsetSettings.bApplyExecuted) {
                            //Applyãƒœã‚¿ãƒ³ãŒæŠ¼ã•ã‚ŒãŸå ´åˆã®ã¿
                            //ãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿æƒ…å ±ã‚’æ›´æ–°
                            textBox_TargetValue.Text = CommonDefine.ChangeUnitTorqueVal(fmOfst.OffsetSettings.dTargetTorque).ToString("F1");
                            textBox_OffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(fmOfst.OffsetSettings.dCT).ToString("F2");
                            textBox_OffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(fmOfst.OffsetSettings.dDT).ToString("F2");

                            this.editParamInfo.TorqueTarget     = fmOfst.OffsetSettings.dTargetTorque;
                            this.editParamInfo.TorqueSocketLength   = fmOfst.OffsetSettings.iSocketLength;
                            this.editParamInfo.ConstantSpeedControlSpeed = fmOfst.OffsetSettings.iConstantSpeed;
                            this.editParamInfo.BoltSize = fmOfst.OffsetSettings.iBoltSize;
                            this.editParamInfo.HitsNumber = fmOfst.OffsetSettings.iHitsNumber;
                            this.editParamInfo.TorqueOffsetCT = fmOfst.OffsetSettings.dCT;
                            this.editParamInfo.TorqueOffsetDT = fmOfst.OffsetSettings.dDT;
                            // After this copy, the baseline is cloned from editParamInfo, so a
                            // later Form_ConfirmParam comparison no longer sees these values as
                            // differing from it.
                            this.editParamInfo.IndividualVariationFlag  = fmOfst.OffsetSettings.bIdVariation;

                            //ã‚ªãƒ•ã‚»ãƒƒãƒˆæ›¸ãè¾¼ã¿å¾Œã¯ç¾åœ¨ã®æ“ä½œé …ç›®ã‚’ä¿ç®¡
                            toolParamInfo = editParamInfo.Clone();
                        }

                        // Code 30 is raised whether or not Apply ran. The dialog is then disposed
                        // and the field cleared, so IsOffsetFormOpened returns false.
                        ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(30, -1, null, 2));
                        fmOfst.Dispose();
                        fmOfst = null;

                    }

                }
                else {
                    // Shows the tool's error text when the read failed with a dialog icon.
                    MessageBox.Show(rsltDrvCmd.strDialogMessage, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            //ãƒœã‚¿ãƒ³ä½¿ç”¨å¯
            this.Enabled = true;

            //ãƒ„ãƒ¼ãƒ«æœªæ¥ç¶šæ™‚ã¯ãƒ•ã‚©ãƒ¼ãƒ ã‚¯ãƒ­ãƒ¼ã‚º
            if(!connected)
                button_Close_Click(this, new EventArgs());
        }

        /// <summary>
        /// ãƒ¢ãƒ¼ãƒ‰è©³ç´°è¨­å®šãƒ•ã‚©ãƒ¼ãƒ ã¸
        /// </summary>
        private void button_MoreParameter_Click(object sender, EventArgs e) {

            //Moreãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿ã«ãƒœã‚¿ãƒ³ã‹ã‚‰å¤‰ã‚ã‚‹ã“ã¨ã‚’ãƒ¡ã‚¤ãƒ³ãƒ•ã‚©ãƒ¼ãƒ ã‚’é€šã˜ã¦å±¥æ­´ã«æ®‹ã™
            if (!GetParamInfoFormGUI(true)) {
                //ãƒˆãƒ«ã‚¯ä¸Šé™å€¤ã¨ä¸‹é™å€¤ãŒé€†ä¹–é›¢ã®å ´åˆã¯æˆ»ã™
                return;
            }

            // GetParamInfoFormGUI(true) checks every box and copies the values into editParamInfo,
            // honouring the limit check boxes; if it fails, the form stays open. The owner then
            // gets editParamInfo with code 20 for an untouched form or 21 after edits, and this
            // form closes.
            if (!bEditing) {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(20, 1, editParamInfo, 2));
            }
            else {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(21, 1, editParamInfo, 2));
            }
            Close();
        }

        /// <summary>
        /// ã‚°ãƒ©ãƒ•ã‹ã‚‰é¸æŠä¸­ã‚’ã‚¯ãƒªãƒƒã‚¯
        /// </summary>
        private void button_SelectFromGraph_Click(object sender, EventArgs e) {
            //ä½œæ¥­å±¥æ­´æ›´æ–°å¾Œã«ä½¿ç”¨å¸Œæœ›ï¼ˆãƒ„ãƒ¼ãƒ«æœªæ¥ç¶šã§ãƒ€ã‚¤ã‚¢ãƒ­ã‚°ãŒé–‹ã‹ã‚ŒãŸæ™‚ï¼‰

            //ãƒœã‚¿ãƒ³ä½¿ç”¨ä¸å¯
            this.Enabled = false;

            // The dialog gets editParamInfo itself, not a copy, plus the current work data and
            // navigation flags. The form stays disabled while the dialog is open.
            fmSFG = new Form_SelectFromGraph(editParamInfo, clsWorkInfo, this.lstWorkSummary,
                                                 bBtnBack, true, bBtnFward, this.connected);
            //SFGãƒ•ã‚©ãƒ¼ãƒ å†…ã§ç™ºç”Ÿã—ãŸãƒœã‚¿ãƒ³ã‚¯ãƒªãƒƒã‚¯ã‚¤ãƒ™ãƒ³ãƒˆã‚’å‡¦ç†
            fmSFG.ButtonClickEvent += CallBackButtonClickEvent;

            // Only OK stores the chosen threshold and start angle in editParamInfo and displays
            // them. The threshold is shown in the display unit with two decimals.
            if (fmSFG.ShowDialog(this) == DialogResult.OK) {
                bEditing = true;
                editParamInfo.SnugDetectThresh = fmSFG.JudgmentThreshNmdeg;
                editParamInfo.SnugDetectStartAngle = fmSFG.JudgmentStartAngle;
                textBox_SnugPointThreshold.Text = CommonDefine.ChangeUnitTorqueVal(fmSFG.JudgmentThreshNmdeg).ToString("F2");
                // The uint cast drops the fraction, so a start angle of 37.8 shows as 37 while
                // editParamInfo keeps 37.8.
                uint SnugDetectStartAngle = (uint)fmSFG.JudgmentStartAngle;
                textBox_SnugPointStartAngle.Text = SnugDetectStartAngle.ToString();
            }
            // Disposed and nulled so RenewalWorkSFG and ActivateSFGform stop forwarding to it.
            fmSFG.Dispose();
            fmSFG = null;
            
            //ãƒœã‚¿ãƒ³ä½¿ç”¨å¯
            this.Enabled = true;
        }

        /// <summary>
        /// ãƒ„ãƒ¼ãƒ«é©ç”¨
        /// </summary>
        private void button_Apply_Click(object sender, EventArgs e) {

            // Checks and copies with bParam false, which reads both limit boxes and sets both
            // limit flags on.
            if (!GetParamInfoFormGUI(false)) {
                return;
            }

            // The confirmation form compares the baseline with the edited copy. Cancel returns and
            // leaves the edits in editParamInfo.
            fmConfParam = new Form_ConfirmParam(this.toolParamInfo,this.editParamInfo);
            DialogResult dlgRslt = fmConfParam.ShowDialog();
            fmConfParam.Dispose();
            fmConfParam = null;
            if (dlgRslt == DialogResult.Cancel) {
                return;
            }

            //ä¸Šä½å‡¦ç†
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(6, -1, editParamInfo, 2));

            //å„ãƒ‘ãƒãƒ«ã®æ›´æ–°æˆåŠŸå¾Œã«ãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿æƒ…å ±ã‚’æ›´æ–°ã™ã‚‹
            toolParamInfo = editParamInfo.Clone();
            // Once code 6 is raised, the edited copy becomes the new baseline and the form counts
            // as unedited, so the next confirmation starts from these values.
            bEditing = false;
        }

        /// <summary>
        /// ãƒˆãƒ«ã‚¯ä¸Šé™ãƒ»ä¸‹é™ã®æœ‰åŠ¹ãƒ»ç„¡åŠ¹
        /// </summary>
        private void SnugMode_CheckedChanged(object sender, EventArgs e) {
            // Unchecking the previous radio also raises this event, so only the newly checked
            // button acts. Its Tag, 0, 1 or 2 as set in the designer, is both the mode written to
            // editParamInfo and the selector for which inputs are enabled.
            RadioButton rbtn = (RadioButton)sender;
            if (rbtn.Checked) {
                int iTag = int.Parse((string)rbtn.Tag);
                // Tag 0 disables all snug inputs. Tag 1 enables only the graph panel. Tag 2
                // enables only the snug torque box and its labels.
                switch (iTag) {
                case 0:
                    panel_SnugPointInput.Enabled = false;
                    textBox_SnugPointTorque.Enabled = false;
                    label_UnitTorque14.Enabled = false;
                    label_SnugDetectThreshold.Enabled = false;
                    break;
                case 1:
                    panel_SnugPointInput.Enabled = true;
                    textBox_SnugPointTorque.Enabled = false;
                    label_UnitTorque14.Enabled = false;
                    label_SnugDetectThreshold.Enabled = false;
                    break;
                case 2:
                    textBox_SnugPointTorque.Enabled = true;
                    label_UnitTorque14.Enabled = true;
                    label_SnugDetectThreshold.Enabled = true;
                    panel_SnugPointInput.Enabled = false;
                    break;
                }
                editParamInfo.SnugMode = iTag;
                bEditing = true;
            }
        }

        /// <summary>
        /// é€²ã‚€ãƒ»æˆ»ã‚‹ãƒœã‚¿ãƒ³ä¿ç•™æ™‚ã®ãƒœã‚¿ãƒ³ODãƒ»OFFç·ä»£ä»£ã®ãƒ¡ãƒƒã‚»ãƒ¼ã‚¸
        /// </summary>
        private void Button_EnabledChanged(object sender, EventArgs e) {
            // Sends the enabled change of each button wired to this handler to the shared colour
            // update in CommonDefine.
            CommonDefine.Control_EnabledChanged_COLOR(sender);
        }

        /// <summary>
        /// ä¸Šä¸‹é™ãƒªãƒŸãƒƒãƒˆãƒã‚§ãƒƒã‚¯çŠ¶æ…‹å¤‰æ›´æ¤œçŸ¥
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Clicked(object sender, EventArgs e) {
            // Toggles one torque limit. Unchecking stores the box's value, or the range default if
            // it does not parse, in editParamInfo in Nm, then shows the range bound and disables
            // the box. Checking restores the stored value. Example: unchecking the upper limit at
            // 45.0 with a range maximum of 60 stores 45.0, shows 60.0, and rechecking shows 45.0
            // again.
            CheckBox cb = (CheckBox)sender;
            bool bCheckFlg = cb.Checked;
            int iTag = int.Parse((string)cb.Tag);
            TextBox tb = null;
            int iLimitType = -1;     //ãƒˆãƒ«ã‚¯ãƒªãƒŸãƒƒãƒˆã®ç¨®åˆ¥
            double dLimDef = 0;      //ãƒˆãƒ«ã‚¯ãƒªãƒŸãƒƒãƒˆã®åˆæœŸå€¤

            bEditing = true;            //æŽ¥ç¶šä¸­ãªã‚‰å†å–å¾—ã€æœªæŽ¥ç¶šä¸­ãªã‚‰ã‚­ãƒ£ãƒƒã‚·ãƒ¥ã‚’å†åº¦è¡¨ç¤ºã™ã‚‹

            // Tag 0 is the upper limit, which defaults to the UpperLimitTorque range maximum. Tag
            // 1 is the lower limit, which defaults to the LowerLimitTorque range minimum.
            switch (iTag) {
            case 0:
                tb = textBox_TorqueMax; //ã‚¿ã‚°ã®å€¤ã«ã‚ˆã£ã¦å¯¾è±¡ã‚’å¤‰æ›´ã™ã‚‹
                iLimitType = editListParamRange.FindIndex(n => n.Item == "UpperLimitTorque");
                dLimDef = CommonDefine.ChangeUnitTorqueVal(editListParamRange[iLimitType].Max);
                break;
            case 1:
                tb = textBox_TorqueMin;
                iLimitType = editListParamRange.FindIndex(n => n.Item == "LowerLimitTorque");
                dLimDef = CommonDefine.ChangeUnitTorqueVal(editListParamRange[iLimitType].Min);
                break;
            default:
                break;
            }

            // Any other tag leaves the controls untouched, though bEditing is already set.
            if (tb == null) {
                return;
            }

            if (bCheckFlg) {
                //checkã•ã‚Œãªã„ã¨ãã«ä»£ã‚ã‚Šã®å€¤ã‚’å‡ºã™
                if (iTag == 0) {
                    //ä¸Šé™
                    textBox_TorqueMax.Text = CommonDefine.ChangeUnitTorqueVal(editParamInfo.TorqueMAXlimit).ToString("F1");
                }
                else {
                    //ä¸‹é™
                    textBox_TorqueMin.Text = CommonDefine.ChangeUnitTorqueVal(editParamInfo.TorqueMINlimit).ToString("F1");
                }
            }
            else {
                //checkã•ã‚Œãªã„ã¨ãã«ä»£ã‚ã‚Šã®å€¤ã‚’å‡ºã™
                double dTmpLim;
                if (!double.TryParse(tb.Text, out dTmpLim)) {
                    dTmpLim = dLimDef;
                }
                if (iTag == 0) {
                    //ä¸Šé™
                    editParamInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(dTmpLim);
                }
                else {
                    //ä¸‹é™
                    editParamInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(dTmpLim);
                }
                //ãƒ‹ãƒ¥ãƒ¼ãƒˆãƒ³ãƒ¡ãƒ¼ãƒˆãƒ«å€¤ã‚’å˜ä½å¤‰æ›ã—ã¦æ›´æ–°
                tb.Text = dLimDef.ToString("F1");
            }

            // GetParamInfoFormGUI(true) ignores the text of a disabled box and keeps the value
            // stored here.
            tb.Enabled = bCheckFlg;    //3é‡è¤‡ã®ãƒã‚§ãƒƒã‚¯ã§æœ‰åŠ¹ç„¡åŠ¹ã‚’åˆ‡ã‚Šæ›¿ãˆ
        }
        #region ã‚¿ãƒ–æ–‡å­—é•·ãŒé …ç›®ã‚ˆã‚Šé•·ããªã£ãŸå ´åˆã¯å…¥ã‚Œæ›¿ãˆãŒå¿…è¦-----------------------------------------------------------
        /// <summary>
        /// UIéƒ¨å“ã®æ–‡å­—å¤‰æ›´ã‚’è¨€èªžå¯¾å¿œã¸ç½®ãæ›ãˆã‚‹
        /// </summary>
        private void SetAllTextInForm() {

            // Applies fonts first, then replaces every caption from the localised resources,
            // overriding the designer texts.
            CommonDefine.SetFont4AllControls(this);

            this.Text = Properties.Resources.FHDfrmTitleSetting;
            this.button_Apply.Text = Properties.Resources.CMNbtnApply;
            this.button_Simulate.Text = Properties.Resources.CMNbtnSimulate;
            this.button_SelectFromGraph.Text = Properties.Resources.CMNbtnSelectFromGraph;
            this.button_Close.Text = Properties.Resources.CMNbtnClose;

            this.button_MoreParameter.Text = Properties.Resources.FHDbtnMoreParam;

            this.label_ItemTorque.Text = Properties.Resources.UPRlblItemTorque;

            //ãƒˆãƒ«ã‚¯ï¼ˆç›®æ¨™ãƒˆãƒ«ã‚¯ãªã©ï¼‰é–¢é€£ã®ãƒ†ã‚­ã‚¹ãƒˆ
            this.label_Shutoff.Text = Properties.Resources.UPRlblShutOffTorque;
            this.checkBox_UpperTorqueLimit.Text = Properties.Resources.UPRlblUpperTorqueLimit;
            this.checkBox_LowerTorqueLimit.Text = Properties.Resources.UPRlblLowerTorqueLimit;

            //ã‚ªãƒ•ã‚»ãƒƒãƒˆé–¢é€£ã®ãƒ†ã‚­ã‚¹ãƒˆ
            this.label_OffsetSlope.Text = Properties.Resources.UPRlblOffsetSlope;
            this.label_OffsetIntercept.Text = Properties.Resources.UPRlblOffsetIntercept;

            //Snugé–¢é€£ã®ãƒ†ã‚­ã‚¹ãƒˆ
            this.label_SnugPoint.Text = Properties.Resources.UPRlblItemSnugPoint;
            this.label_DetectThreshold.Text = Properties.Resources.UPRlblSnugPointThreshold;
            this.label_DetectStartAngle.Text = Properties.Resources.UPRlblSnugPointStartAngle;

            // The CommonDefine.SUB_NEWLINE marker is removed from this resource so the label stays
            // on one line.
            this.label_SupportSnugTorqueDetection.Text = Properties.Resources.UPRlblSupportSnugTorqueDetection.Replace(CommonDefine.SUB_NEWLINE, "");
            this.radioButton_SnugPulseStarts.Text = Properties.Resources.UPRrbtSnugPointPulseStarts;
            this.radioButton_SnugInput.Text = Properties.Resources.UPRrbtSnugPointInput;
            this.radioButton_SnugPointTorque.Text = Properties.Resources.UPRrbtSnugPointTorque;
            // The snug torque threshold label reuses the threshold text of the graph panel.
            this.label_SnugDetectThreshold.Text = Properties.Resources.UPRlblSnugPointThreshold;


        }
        /// <summary>
        /// è¨€èªžã”ã¨ã®ãƒ†ã‚­ã‚¹ãƒˆä½ç½®ã®èª¿æ•´
        /// </summary>
        private void RelocationByLanguage()
        {
            // Right-aligns each limit check box one pixel left of its text box, so a longer
            // localised caption grows to the left. Example: an upper box at X 454 and a 97-pixel
            // check box give X = 454 - 98 = 356.
            int locQchkright = textBox_TorqueMax.Location.X - (checkBox_UpperTorqueLimit.Size.Width + 1);
            checkBox_UpperTorqueLimit.Location = new Point(locQchkright, checkBox_UpperTorqueLimit.Location.Y);
            locQchkright = textBox_TorqueMin.Location.X - (checkBox_LowerTorqueLimit.Size.Width + 1);
            checkBox_LowerTorqueLimit.Location = new Point(locQchkright, checkBox_LowerTorqueLimit.Location.Y);

            // The intercept label's X comes from a resource so each language can place it. The
            // resource must hold an integer, or int.Parse throws.
            int locNumIntercept = int.Parse(Properties.Resources.FHDvalLocIntercept);
            label_OffsetIntercept.Location = new Point(locNumIntercept, label_OffsetIntercept.Location.Y);

        }
        #endregion------------------------------------------------------------------

        /// <summary>
        /// TextBoxèª¤å…¥åŠ›å¯¾å¿œ20150112ã€€Validatedã‚¤ãƒ™ãƒ³ãƒˆå†…
        /// æ–‡å­—ãªã—ã®å ´åˆã€ç³»çµ±å†…ã®æœ€å°å€¤ã«ã™ã‚‹
        /// å°æ•°ç‚¹å˜ç‹¬ã®ã¨ãã‚‚0ã«ã™ã‚‹
        /// Validatingã‚¤ãƒ™ãƒ³ãƒˆã¯ä¸‹è¨˜ã®å‹•ä½œã‚’ã—ãŸã¨ãã«å‹•ããŸã‚ä½¿ç”¨ä¸å¯
        /// OKãƒœã‚¿ãƒ³ï¼ˆãƒ•ã‚©ãƒ¼ãƒ ã®Acceptãƒœã‚¿ãƒ³ï¼‰ã‚’ã‚¯ãƒªãƒƒã‚¯ã—ã¾ã™ã€‚
        /// æ—¢å®šã®ãƒœã‚¿ãƒ³ï¼ˆãƒ•ã‚©ãƒ¼ãƒ ã«è¤‡æ•°ã®ãƒœã‚¿ãƒ³ãŒå«ã¾ã‚Œã¦ã„ãŸå ´åˆï¼‰ã‚’ã‚¯ãƒªãƒƒã‚¯ã—ã¾ã™ã€‚
        /// Escapeã‚­ãƒ¼ï¼ˆãƒ•ã‚©ãƒ¼ãƒ ã®Cancelãƒœã‚¿ãƒ³ã«å‰²ã‚Šå½“ã¦ã‚‰ã‚Œã¦ã„ã‚‹å ´åˆï¼‰ã‚’æŠ¼ã—ã¾ã™ã€‚
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyDown(object sender, KeyEventArgs e) {

            // Tab and Return confirm a box: its colour and the other offset box's colour are
            // reset, then the blank check and the range check run. Escape matters only on a box
            // that shows the attention colour.
            TextBox textBox = (TextBox)sender;

            switch (e.KeyCode) {
            case Keys.Tab:
            case Keys.Return:

                textBox.BackColor = CommonDefine.TbNormalColor; // èƒŒæ™¯ã‚’å…ƒã®è‰²ã«å–ã‚Šè¾¼ã¿

                RetBackColorCTDT(textBox); //CTDTã®èƒŒæ™¯è‰²ã‚’ã‚‚ã©ã™

                //èµ·å‹•æ™‚ã¯ä¸€åº¦ã ã‘å‹•ä½œã—ç©ºæ¬„ãŒã‚ã£ãŸã‚‰ã™ãã•ã¾ã‚¨ãƒ©ãƒ¼ãŒè¡¨ç¤ºã•ã‚Œã‚‹ã‚ˆã†ã«ã™ã‚‹
                if (!bCheckflag) {
                    bCheckflag = true;
                    // Uses up the one skip set by Escape: focus is dropped and no check runs for
                    // this key.
                    this.ActiveControl = null;
                    return;
                }

                //ç©ºæ¬„ã ã£ãŸã‚‰å•ç­”ç„¡ç”¨ã§ã‚¨ãƒ©ãƒ¼è¡¨ç¤º
                bool bNext = TextBox_BlankCheck(textBox);
                if (bNext) {
                    //è¡¨ç¤ºå€¤ã¨ä½¿ç”¨å¯èƒ½ç¯„å›²ã®ãƒã‚§ãƒƒã‚¯
                    bNext = TextBox_Check(textBox);
                }

                // Focus moves only when both checks pass and neither Alt nor Ctrl is held; Shift
                // moves it backward. Handling and suppressing the key keeps the designer's
                // multiline, tab-accepting boxes from inserting the Tab or a line break.
                if (bNext
                    && !(e.Alt || e.Control)) {
                    //æ¬¡ã®ã‚³ãƒ³ãƒˆãƒ­ãƒ¼ãƒ«ã«ãƒ•ã‚©ãƒ¼ã‚«ã‚¹ãŒè¡Œãã‚ˆã†ã«ã™ã‚‹
                    this.ProcessTabKey(!e.Shift);
                    //ã€Œå°‚å±žã®åŠ¹æžœéŸ³ã€ãŒãªã‚‹ã®ã‚’è§£æ¶ˆã™ã‚‹è¨­å®š
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                break;

            case Keys.Escape:
                if (textBox.BackColor == CommonDefine.TbAttentionColor) {
                }
                else {
                    break;
                }
                // Restores the normal colour and sets up the skip used by the next Tab or Return.
                textBox.BackColor = CommonDefine.TbNormalColor;
                bCheckflag = false;
                break;
            }
        }

        /// <summary>
        /// TextBoxèª¤å…¥åŠ›å¯¾å¿œ20150112ã€€
        /// ãƒ†ã‚­ã‚¹ãƒˆãƒœãƒƒã‚¯ã‚¹ç©ºæ¬„ãƒã‚§ãƒƒã‚¯
        /// </summary>
        /// <param name="tb"></param>
        /// <returns>True:ç©ºã§ãªã„ False:ç©º</returns>
        private bool TextBox_BlankCheck(TextBox tb) {
            // Whitespace-only text counts as blank. Outside the full check a message is shown for
            // the box. During the full check the box is only marked, so GetParamInfoFormGUI can
            // show one message afterwards.
            bool bNext = true;
            if (String.IsNullOrWhiteSpace(tb.Text)) {
                if (!bTextBoxAllCheck) {
                    CommonDefine.ShowMessage(Properties.Resources.MSG_CCD03, tb);
                } else {
                    CommonDefine.TextBox_ErrDisp(tb, ref bForcusON);
                }
                bNext = false;
            }

            return bNext;
        }

        /// <summary>
        /// Editãƒ†ã‚­ã‚¹ãƒˆãƒœãƒƒã‚¯ã‚¹ã®ã‚­ãƒ¼å…¥åŠ›ã‚’æ•°å­—ã®ã¿ã«åˆ¶é™ã™ã‚‹
        /// </summary>
        private void EditDouble_KeyPress(object sender, KeyPressEventArgs e) {
            // Every key press marks the form edited, even a key that is then rejected. Only
            // digits, backspace (8), one decimal point, and a leading minus in the DT offset box
            // get through.
            bEditing = true;
            TextBox txtbox = (TextBox)sender;

            if ((e.KeyChar == '-') &&
                 (txtbox.Name.Equals("textBox_OffsetDT"))) {
                //-ï¼ˆãƒžã‚¤ãƒŠã‚¹ï¼‰ã‚’è¨±å¯
                // DTã‚ªãƒ•ã‚»ãƒƒãƒˆå°‚ç”¨
                // ç”»é¢ä»•æ§˜å¤‰æ›´
                if (txtbox.SelectionStart > 0) {
                    // A minus is accepted only at the start of the DT box. In any other box it
                    // falls to the last branch and is rejected.
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == CommonDefine.DEC_POINT) {
                //å°æ•°ç‚¹ã¯ãƒ”ãƒªã‚ªãƒ‰ã«å›ºå®š
                if ((txtbox.Text.IndexOf(CommonDefine.DEC_POINT.ToString()) >= 0) || (txtbox.Text.Length == 0)) {
                    // A decimal point is refused when the text already has one or is empty, so a
                    // value cannot begin with it.
                    e.Handled = true;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 8)) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// ãƒ†ã‚­ã‚¹ãƒˆãƒœãƒƒã‚¯ã‚¹ã®ãƒ•ã‚©ãƒ¼ã‚«ã‚¹ãŒå¤–ã‚ŒãŸã‚‰ã‚ã‚‹ã„ã¯å…¥åŠ›å€¤OKã¨ãªã£ãŸã‚‰è‰²ã‚’ã‚‚ã¨ã«ã‚‚ã©ã™
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Leave(object sender, EventArgs e) {
            // Outside the full check, a non-empty box returns to the normal colour when it loses
            // focus. A blank box keeps its attention colour.
            TextBox textBox = (TextBox)sender;
            if (!bTextBoxAllCheck && textBox.Text != "") {
                textBox.BackColor = CommonDefine.TbNormalColor; // èƒŒæ™¯ã‚’å…ƒã®è‰²ã«å–ã‚Šè¾¼ã¿
            }
        }

        /// <summary>
        /// CTDTã®èƒŒæ™¯è‰²ã‚’ç¾åœ¨å…¥åŠ›ä¸­ã‚‚ã®ä»¥å¤–ã‚’TbNormalå¤‰æ›´ã™ã‚‹
        /// </summary>
        /// <param name="tb"></param>
        private void RetBackColorCTDT(TextBox tb) {
            // Resets the colour of the offset box that is not being confirmed, using the same rule
            // as TextBox_Leave. Both offset boxes can carry the attention colour after the CT/DT
            // check in GetParamInfoFormGUI fails.
            string tbName = tb.Name;

            if (!tbName.Equals("textBox_OffsetCT")) {
                TextBox_Leave(textBox_OffsetCT, new EventArgs());
            }

            if (!tbName.Equals("textBox_OffsetDT")) {
                TextBox_Leave(textBox_OffsetDT, new EventArgs());
            }

        }


        /// <summary>
        /// ãƒ†ã‚­ã‚¹ãƒˆãƒœãƒƒã‚¯ã‚¹ã®è¡¨ç¤ºå€¤ãŒæ­£å¸¸ãªç¯„å›²å†…(ä¸Šé™ã¨ä¸‹é™ã®å€¤ãŒé€†ä¹–é›¢ã—ãŸå ´åˆã¯NG å…¥åŠ›å€¤ã¨åŒã˜å€¤ã§ã‚‚NG)
        /// </summary>
        /// <returns>True:æ­£å¸¸ False:ç•°å¸¸</returns>
        private bool TextBox_Check(TextBox tb) {
            // Boxes found blank in the full check fail at once. Otherwise the name without its
            // textBox_ prefix selects the check: containing CommonDefine.STR_OFFSET, starting with
            // Support, starting with SnugPoint, or else the torque check. Example:
            // textBox_SupportSnugTorqueDelay becomes SupportSnugTorqueDelay and goes to
            // TextBoxSupport_Check.
            bool bCheckEveryTime = true;
            //ç©ºæ¬„ã®å ´åˆã®ç¢ºå®Ÿãªãƒ©ãƒƒãƒ—ã‚¢ãƒƒãƒ—
            if (_lstBlankTextBox.Contains(tb)) {
                return false;
            }

            string tbName = tb.Name.Replace("textBox_", "");
            if (tbName.Contains(CommonDefine.STR_OFFSET)) {
                //CTDTã®ã‚ªãƒ•ã‚»ãƒƒãƒˆå€¤ã®ãƒã‚§ãƒƒã‚¯
                bCheckEveryTime = TextBoxOffsetCTDT_Check(tb);
            }
            else if (tbName.StartsWith("Support")) {
                //ã‚µãƒãƒ¼ãƒˆãƒ‘ãƒãƒ«
                bCheckEveryTime = TextBoxSupport_Check(tb);
            }
            else if (tbName.StartsWith("SnugPoint")) {
                //Snugãƒ‘ãƒãƒ«
                bCheckEveryTime = TextBoxSnug_Check(tb);
            }
            else {
                //ãƒˆãƒ«ã‚¯ãƒ‘ãƒãƒ«
                bCheckEveryTime = TextBoxTorque_Check(tb);
            }
            return bCheckEveryTime;
        }

        /// <summary>
        /// ãƒ†ã‚­ã‚¹ãƒˆãƒœãƒƒã‚¯ã‚¹ã®å…¥åŠ›ç¯„å›²ãƒã‚§ãƒƒã‚¯
        /// ãƒˆãƒ«ã‚¯ç¯„å›²
        /// </summary>
        private bool TextBoxTorque_Check(TextBox txtBox)
        {

            //ç¯„å›²å¤–ã®æ•°å€¤ã‚’å…¥åŠ›ã—ã¦ç¯„å›²å†…ã®æ•°å€¤ã§OKã®ãƒ•ãƒ©ã‚°ã‚’è¶…ãˆã¦ãã®ä¸Šã§ç©ºæ¬„ã«ã—ãŸå ´åˆè¿½åŠ 
            //ã€€æ–‡å­—ãªã—ã®å ´åˆã¯ã€ç¯„å›²å†…ã®å€¤ã‚’ã‚»ãƒƒãƒˆã™ã‚‹
            string tbString = txtBox.Text;
            //å°æ•°ç‚¹ä¿®æ­£
            CommonDefine.DecimalCheck(ref tbString, false);
            // Normalises the decimal text and writes it back before the range check, so the box
            // shows the value that is checked. CheckInputRange also fills min and max for the
            // message.
            txtBox.Text = tbString;

            decimal min = 0;  //ãƒˆãƒ«ã‚¯ä¸‹é™ç·¨é›†ä¸å¯ãªã‚‚ã®ç”¨
            decimal max = 0;  //ãƒˆãƒ«ã‚¯ä¸Šé™ç·¨é›†å¯ãªã‚‚ã®ç”¨
            //--------------------
            CommonDefine.SYNETIX_RESULT rsltChk = CommonDefine.CheckInputRange(editListParamRange, txtBox, ref min, ref max);

            if (rsltChk == CommonDefine.SYNETIX_RESULT.NG) {                 // ç¯„å›²å¤–ã§ã‚ã£ãŸå ´åˆã®è­¦å‘Šï¼ˆè·ç¦»æ•°å€¤ã®å³è©°ã‚ï¼‰20150112
                if (!bTextBoxAllCheck) {
                    // Outside the full check the message names the allowed range with one decimal,
                    // for example 5.0 – 60.0.
                    string msg = min.ToString("F1") + " – " + max.ToString("F1");
                    msg = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, msg);
                    CommonDefine.ShowMessage(msg, txtBox);
                } else {
                    //çµ‚äº†æ™‚å…¨ç¯„å›²å¤–æ¡ˆå†…
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                    //çµ‚äº†æ™‚ã‚·ãƒ£ãƒƒãƒˆã‚ªãƒ•ãƒˆãƒ«ã‚¯ç¯„å›²å¤–æ¡ˆå†…çŠ¶æ…‹åŽé›†:textBox_TargetValue
                    if (txtBox.Name.Equals("textBox_TargetValue")) {
                        // Recorded so the later target-within-limits test skips a target that has
                        // already been reported.
                        bShutOffTorqueRangOK = false;
                    }
                    //å…¨ãƒã‚§ãƒƒã‚¯æ™‚ã®ã‚·ãƒ£ãƒƒãƒˆã‚ªãƒ•ãƒˆãƒ«ã‚¯å¯ å¦ãƒ•ãƒ©ã‚°:textBox_TorqueMax,textBox_TorqueMin
                    if (txtBox.Name.Equals("textBox_TorqueMax")
                       || txtBox.Name.Equals("textBox_TorqueMin")) {
                        // An out-of-range limit blocks the upper/lower comparison for the rest of
                        // the full check.
                        bShutOffTorque = false;
                    }
                }
                // Any torque failure disables the offset simulation until a later check passes.
                button_Simulate.Enabled = false;
                return false;
            } else {
                if (!bTextBoxAllCheck) {
                    bShutOffTorque = true;
                }
            }

            //ãƒžãƒƒã‚¯ã‚¹ãƒŸãƒ‹ãƒžãƒ ãƒã‚§ãƒƒã‚¯ã¨ã‚·ãƒ£ãƒƒãƒˆã‚ªãƒ•ãƒˆãƒ«ã‚¯`
            rsltChk = CommonDefine.SYNETIX_RESULT.OK;            //ãƒˆãƒ«ã‚¯ä¸Šä¸‹é™å¯¾å¿œ
            // Substring(8) removes the eight-character textBox_ prefix, so textBox_TorqueMax
            // becomes TorqueMax.
            string sTbName = txtBox.Name.Substring(8);
            if (sTbName.Equals("TorqueMax") || sTbName.Equals("TorqueMin")) {
                if (bShutOffTorque) {
                    bool isBlank = false;
                    // Both limit boxes must be filled before they are compared. A blank one is
                    // reported by TextBox_BlankCheck here.
                    if (!TextBox_BlankCheck(textBox_TorqueMax)) {
                        isBlank = true;
                    }
                    if (!TextBox_BlankCheck(textBox_TorqueMin)) {
                        isBlank = true;
                    }
                    if (!isBlank) {
                        rsltChk = TextBoxMaxMinCheck(textBox_TorqueMax, textBox_TorqueMin);
                    } else {
                        return false;
                    }

                    // Marks both boxes, since either one may be the value to change.
                    if (rsltChk == CommonDefine.SYNETIX_RESULT.NG) {
                        textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
                        textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;
                    }
                    else {
                        if (!isBlank) {
                            // èƒŒæ™¯ã‚’å…ƒã®è‰²ã«å–ã‚Šè¾¼ã¿
                            textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;                         
                            textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
                        }
                    }
                }
            }

            if (rsltChk == CommonDefine.SYNETIX_RESULT.NG) {        //ä¸Šå€¤<ä¸‹å€¤ã®å ´åˆ
                if (!bTextBoxAllCheck) {
                    //---position movingï¼ˆè·ç¦»æ•°å€¤ã®å³è©°ã‚ï¼‰20150112
                    CommonDefine.ShowMessage(Properties.Resources.MSG_UPR03, txtBox);
                } else {
                    //çµ‚äº†æ™‚ã‚·ãƒ£ãƒƒãƒˆã‚ªãƒ•ãƒˆãƒ«ã‚¯ç¯„å›²å¤–æ¡ˆå†…
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                button_Simulate.Enabled = false;
                return false;
            }

            //--------------------------------ã‚·ãƒ£ãƒƒãƒˆã‚ªãƒ•ãƒˆãƒ«ã‚¯ã®ç¯„å›²ãƒã‚§ãƒƒã‚¯ï¼ˆè·ç¦»æ•°å€¤ã®å³è©°ã‚ï¼‰20150112
            //                                                                     20160314  ç·¨é›†ä¸å¯ãƒ•ãƒ©ã‚°è¿½åŠ 
            if (_lstBlankTextBox.Contains(textBox_TargetValue) 
                || !bShutOffTorqueRangOK ) {

                //å…ˆã«ï¼ˆãƒªã‚¹ãƒˆã«ã‚ã‚‹ï¼‰ç©ºæ¬„ãŒã‚ã‚‹å ´åˆã¯ã€ç©ºæ¬„è­¦å‘Šã®å„ªå…ˆçµ‚äº†ã™ã‚‹ã®ã§ãƒã‚§ãƒƒã‚¯ã—ãªã„
                return true;
            }
            // Outside the full check this test runs for either limit box. During the full check it
            // runs only for TorqueMin, the last of the three torque boxes in the list, so the
            // target is compared once after both limits have been range checked. Edits to the
            // target box itself do not reach this test.
            if ((sTbName.Equals("TorqueMax") && !bTextBoxAllCheck) // ã‚·ãƒ£ãƒƒãƒˆã‚ªãƒ•ãƒˆãƒ«ã‚¯ç¯„å›²å¤–æ¡ˆå†…ã®ç¹°ã‚Šè¿”ã—é˜²æ­¢
                || sTbName.Equals("TorqueMin") ){                                    //20160314è¿½åŠ 

                // The partner limit box is normalised too, so both limit texts are in the same
                // form before they are parsed below.
                if (!bTextBoxAllCheck) {
                    // ä¸Šä¸‹é™ã©ã¡ã‚‰ã‹ä¸€æ–¹ãŒãƒã‚§ãƒƒã‚¯ã•ã‚ŒãŸã¨ãã«ã€ç›¸æ–¹ã‚‚æ›´æ–°ã™ã‚‹ã‚ˆã†è¿½åŠ 
                    // ã‚³ãƒ¡ãƒ³ãƒˆã¨ã—ã¦æœ€å¾Œã®ãƒã‚§ãƒƒã‚¯
                    if (sTbName.Equals("TorqueMax")) {
                        tbString = textBox_TorqueMin.Text;
                        CommonDefine.DecimalCheck(ref tbString, false);
                        textBox_TorqueMin.Text = tbString;
                    }
                    else if (sTbName.Equals("TorqueMin")) {
                        tbString = textBox_TorqueMax.Text;
                        CommonDefine.DecimalCheck(ref tbString, false);
                        textBox_TorqueMax.Text = tbString;

                    }
                }

                // A blank target stops here after its own blank message.
                if (!TextBox_BlankCheck(textBox_TargetValue)) {
                    return false;
                }
                // The target must lie within the current limits, bounds included. With limits 10.0
                // and 50.0, a target of 55.0 fails and the message shows 10.0 – 50.0.
                if ((double.Parse(textBox_TargetValue.Text) > double.Parse(textBox_TorqueMax.Text))
                    || (double.Parse(textBox_TargetValue.Text) < double.Parse(textBox_TorqueMin.Text))) {

                    if (!bTextBoxAllCheck) {
                        double maxNum = double.Parse(textBox_TorqueMax.Text);
                        double minNum = double.Parse(textBox_TorqueMin.Text);
                        string msg = minNum.ToString("F1") + " – " + maxNum.ToString("F1");
                        msg = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, msg);
                        CommonDefine.ShowMessage(msg, textBox_TargetValue);
                    } else {
                        //çµ‚äº†æ™‚å…¨ç¯„å›²å¤–æ¡ˆå†…
                        CommonDefine.TextBox_ErrDisp(textBox_TargetValue, ref bForcusON);
                    }
                    // æ¡ˆå†…ã‚’å‡ºã—å¾Œã¯å…ƒã®è‰²ã«å–ã‚Šè¾¼ã¿
                    txtBox.BackColor = CommonDefine.TbNormalColor;
                    // The box being confirmed returns to the normal colour even on this failure,
                    // because the error is reported on the target box.
                    return false;
                }
            }

            //ã‚·ãƒ¥ãƒŸãƒ¬ãƒ¼ã‚·ãƒ§ãƒ³ãƒœã‚¿ãƒ³æœ‰åŠ¹åŒ–
            button_Simulate.Enabled = true;
            // èƒŒæ™¯ã‚’å…ƒã®è‰²ã«å–ã‚Šè¾¼ã¿
            txtBox.BackColor = CommonDefine.TbNormalColor;  

            return true;
        }

        /// <summary>
        /// CTDTãƒ†ã‚­ã‚¹ãƒˆãƒœãƒƒã‚¯ã‚¹ã®å…¥åŠ›ç¯„å›²ãƒã‚§ãƒƒã‚¯
        /// </summary>
        private bool TextBoxOffsetCTDT_Check(TextBox txtBox) {

            //ç¯„å›²å¤–ã®æ•°å€¤ã‚’å…¥åŠ›ã—ã¦ç¯„å›²å†…ã®æ•°å€¤ã§OKã®ãƒ•ãƒ©ã‚°ã‚’è¶…ãˆã¦ãã®ä¸Šã§ç©ºæ¬„ã«ã—ãŸå ´åˆè¿½åŠ 
            //ã€€æ–‡å­—ãªã—ã®å ´åˆã¯ã€ç¯„å›²å†…ã®å€¤ã‚’ã‚»ãƒƒãƒˆã™ã‚‹
            string tbString = txtBox.Text;
            //å°æ•°ç‚¹ä¿®æ­£
            CommonDefine.DecimalCheck(ref tbString, true);
            // Follows the same flow as the torque range check, but calls DecimalCheck with true
            // and builds a two-decimal range message. A pass re-enables the offset simulation
            // button.
            txtBox.Text = tbString;

            decimal min = 0;  //ãƒˆãƒ«ã‚¯ä¸‹é™ç·¨é›†ä¸å¯ãªã‚‚ã®ç”¨
            decimal max = 0;  //ãƒˆãƒ«ã‚¯ä¸Šé™ç·¨é›†å¯ãªã‚‚ã®ç”¨
            //--------------------
            CommonDefine.SYNETIX_RESULT rsltChk = CommonDefine.CheckInputRange(editListParamRange, txtBox, ref min, ref max);

            if (rsltChk == CommonDefine.SYNETIX_RESULT.NG) {        // ç¯„å›²å¤–ã§ã‚ã£ãŸå ´åˆã®è­¦å‘Šï¼ˆè·ç¦»æ•°å€¤ã®å³è©°ã‚ï¼‰20150112
                if (!bTextBoxAllCheck) {
                    string msg = min.ToString("F2") + " – " + max.ToString("F2");
                    msg = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, msg);
                    CommonDefine.ShowMessage(msg, txtBox);
                } else {
                    //çµ‚äº†æ™‚å…¨ç¯„å›²å¤–æ¡ˆå†…
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                button_Simulate.Enabled = false;
                return false;
            }
            button_Simulate.Enabled = true;
            // èƒŒæ™¯ã‚’å…ƒã®è‰²ã«å–ã‚Šè¾¼ã¿
            txtBox.BackColor = CommonDefine.TbNormalColor;
            

            return true;
        }

        /// <summary>
        /// ãƒˆãƒ«ã‚¯ã‚µãƒãƒ¼ãƒˆå…¥åŠ›ç¯„å›²ãƒã‚§ãƒƒã‚¯
        /// </summary>
        private bool TextBoxSupport_Check(TextBox txtBox) {

            //ç¯„å›²å¤–ã®æ•°å€¤ã‚’å…¥åŠ›ã—ã¦ç¯„å›²å†…ã®æ•°å€¤ã§OKã®ãƒ•ãƒ©ã‚°ã‚’è¶…ãˆã¦ãã®ä¸Šã§ç©ºæ¬„ã«ã—ãŸå ´åˆè¿½åŠ 
            //ã€€æ–‡å­—ãªã—ã®å ´åˆã¯ã€ç¯„å›²å†…ã®å€¤ã‚’ã‚»ãƒƒãƒˆã™ã‚‹
            string tbString = txtBox.Text;
            //å°æ•°ç‚¹ä¿®æ­£
            CommonDefine.DecimalCheck(ref tbString, false);
            // Range check only. Unlike the torque and offset checks, it neither changes the
            // simulate button nor resets the colour on success.
            txtBox.Text = tbString;

            decimal min = 0;  //ãƒˆãƒ«ã‚¯ä¸‹é™ç·¨é›†ä¸å¯ãªã‚‚ã®ç”¨
            decimal max = 0;  //ãƒˆãƒ«ã‚¯ä¸Šé™ç·¨é›†å¯ãªã‚‚ã®ç”¨
            //--------------------
            CommonDefine.SYNETIX_RESULT rsltChk = CommonDefine.CheckInputRange(editListParamRange, txtBox, ref min, ref max);

            if (rsltChk == CommonDefine.SYNETIX_RESULT.NG) {        // ç¯„å›²å¤–ã§ã‚ã£ãŸå ´åˆã®è­¦å‘Šï¼ˆè·ç¦»æ•°å€¤ã®å³è©°ã‚ï¼‰20150112
                if (!bTextBoxAllCheck) {
                    string msg = min.ToString("F1") + " – " + max.ToString("F1");
                    msg = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, msg);
                    CommonDefine.ShowMessage(msg, txtBox);
                } else {
                    //çµ‚äº†æ™‚å…¨ç¯„å›²å¤–æ¡ˆå†…
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Snugå…¥åŠ›ç¯„å›²ãƒã‚§ãƒƒã‚¯
        /// </summary>
        private bool TextBoxSnug_Check(TextBox txtBox) {

            //Snugãƒˆãƒ«ã‚¯åˆ¤å®šãƒã‚§ãƒƒã‚¯é …ç›®ã§ãªã„å ´åˆã¯ãƒã‚§ãƒƒã‚¯ã—ãªã„
            if (!radioButton_SnugPointTorque.Checked) {
                // èƒŒæ™¯ã‚’å…ƒã®è‰²ã«å–ã‚Šè¾¼ã¿
                txtBox.BackColor = CommonDefine.TbNormalColor;  
                // Outside snug torque mode the box's value is not used, so the box passes and only
                // its colour is reset.
                return true;
            }

            //ç¯„å›²å¤–ã®æ•°å€¤ã‚’å…¥åŠ›ã—ã¦ç¯„å›²å†…ã®æ•°å€¤ã§OKã®ãƒ•ãƒ©ã‚°ã‚’è¶…ãˆã¦ãã®ä¸Šã§ç©ºæ¬„ã«ã—ãŸå ´åˆè¿½åŠ 
            //ã€€æ–‡å­—ãªã—ã®å ´åˆã¯ã€ç¯„å›²å†…ã®å€¤ã‚’ã‚»ãƒƒãƒˆã™ã‚‹
            string tbString = txtBox.Text;
            //å°æ•°ç‚¹ä¿®æ­£
            if (txtBox.Name.Equals("textBox_SnugPointThreshold")) {
                // The threshold box is normalised with DecimalCheck's second argument true, and
                // the snug torque box with false.
                CommonDefine.DecimalCheck(ref tbString, true);
            }
            else if (txtBox.Name.Equals("textBox_SnugPointTorque")) {
                CommonDefine.DecimalCheck(ref tbString, false);
            }
            txtBox.Text = tbString;

            decimal min = 0;  //ãƒˆãƒ«ã‚¯ä¸‹é™ç·¨é›†ä¸å¯ãªã‚‚ã®ç”¨
            decimal max = 0;  //ãƒˆãƒ«ã‚¯ä¸Šé™ç·¨é›†å¯ãªã‚‚ã®ç”¨
            //--------------------
            CommonDefine.SYNETIX_RESULT rsltChk = CommonDefine.CheckInputRange(editListParamRange, txtBox, ref min, ref max);

            if (rsltChk == CommonDefine.SYNETIX_RESULT.NG) {        // ç¯„å›²å¤–ã§ã‚ã£ãŸå ´åˆã®è­¦å‘Šï¼ˆè·ç¦»æ•°å€¤ã®å³è©°ã‚ï¼‰20150112
                if (!bTextBoxAllCheck) {
                    string msg = min.ToString("F1") + " – " + max.ToString("F1");
                    msg = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, msg);
                    CommonDefine.ShowMessage(msg, txtBox);
                } else {
                    //çµ‚äº†æ™‚å…¨ç¯„å›²å¤–æ¡ˆå†…
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }

            double dRet = 0;
            // The snug torque is compared against the target, so an unparsable target also fails
            // this box and is reported on the target box.
            if (!double.TryParse(textBox_TargetValue.Text, out dRet)) {
                //ä½œæ¥­å€¤ç©ºã®å ´åˆã«ã¯ã‚¹ãƒŠãƒƒã‚°è¨­å®šå€¤ã¯ç„¡åŠ¹
                if (!bTextBoxAllCheck) {
                    CommonDefine.ShowMessage(Properties.Resources.MSG_CCD03, textBox_TargetValue);
                } else {
                    //çµ‚äº†æ™‚å…¨ç¯„å›²å¤–æ¡ˆå†…
                    CommonDefine.TextBox_ErrDisp(textBox_TargetValue, ref bForcusON);
                }
                return false;
            }
          
            // The snug torque may equal the target but not exceed it. Example: a target of 40.0
            // and a snug torque of 45.0 fail, and the message shows the range minimum up to the
            // shut-off label followed by (40.0).
            if (double.Parse(txtBox.Text) > dRet) {
                if (!bTextBoxAllCheck) {
                    string msg = min.ToString("F1") + " – " + Properties.Resources.UPRlblShutOffTorque + "(" + textBox_TargetValue.Text + ")";
                    
                    msg = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, msg) ;
                    CommonDefine.ShowMessage(msg, txtBox);
                }
                else {
                    //çµ‚äº†æ™‚å…¨ç¯„å›²å¤–æ¡ˆå†…
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }
            // èƒŒæ™¯ã‚’å…ƒã®è‰²ã«å–ã‚Šè¾¼ã¿
            txtBox.BackColor = CommonDefine.TbNormalColor;  
            return true;
        }

        /// <summary>
        /// ãƒˆãƒ«ã‚¯ã‚ªãƒ•ã‚»ãƒƒãƒˆç”»é¢ã‹ã‚‰ãƒã‚¹ã‚¿ãƒ¼ç”»é¢ã¸ã®ç”»é¢é·ç§»æ™‚ã«ãƒˆãƒ«ã‚¯ä½œæ¥­å±¥æ­´ã‚’ãƒªãƒ­ãƒ¼ãƒ‰ã™ã‚‹
        /// </summary>
        public void RenewalWorkOffset()
        {
            // Forwards a work-history reload to the offset dialog when it is open; otherwise it
            // does nothing.
            if (fmOfst != null) {
                fmOfst.RenewalWork();
            }
        }

        /// <summary>
        /// SNUGç‚¹é¸æŠžç”»é¢ã‹ã‚‰ãƒã‚¹ã‚¿ãƒ¼ç”»é¢ã¸ã®ç”»é¢é·ç§»æ™‚ã«ãƒˆãƒ«ã‚¯ä½œæ¥­å±¥æ­´ã‚’ãƒªãƒ­ãƒ¼ãƒ‰ã™ã‚‹
        /// </summary>
        public void RenewalWorkSFG(WorkInformation clsWinfo, List<WorkSummary> lstWsummary, bool bBtnB, bool bBtnF)
        {
            // The new work data and navigation flags are stored only while the graph dialog is
            // open. When it is closed the call is ignored, and the next dialog gets the values
            // held from before.
            if (fmSFG != null) {
                this.clsWorkInfo = clsWinfo;
                this.lstWorkSummary = lstWsummary;
                this.bBtnBack = bBtnB;
                this.bBtnFward = bBtnF;
                fmSFG.RenewalWork(clsWinfo, lstWsummary, bBtnB, bBtnF);
            }
        }

        /// <summary>
        /// ãƒ„ãƒ¼ãƒ«ã¨ã®æŽ¥ç¶šçŠ¶æ…‹ã«åˆã‚ã›ã¦ãƒœã‚¿ãƒ³ã®è¡¨ç¤ºON OFFåˆ‡ã‚Šæ›¿ãˆ
        /// </summary>
        /// <param name="bEnable"></param>
        public void ChangeButtonONOFF(bool bEnable) {
            // Records the new state and sets the four action buttons to match. Closing
            // fmMsgBoxTool ends the simulate prompt, which then stops because the field is null.
            this.connected = bEnable; //æŽ¥ç¶šæƒ…å ±ä¿æœ‰

            if (fmMsgBoxTool != null) {
                fmMsgBoxTool.Close();
                fmMsgBoxTool.Dispose();
                fmMsgBoxTool = null;
            }

            button_Simulate.Enabled       = bEnable;
            button_Apply.Enabled          = bEnable;
            button_MoreParameter.Enabled  = bEnable;
            button_SelectFromGraph.Enabled = bEnable;

            //ã‚‚ã—è¨­å®šç”»é¢å‰Šé™¤æ™‚ã«ã‚ªãƒ•ã‚»ãƒƒãƒˆãŒé–‹ã‹ã‚Œã¦ã„ãŸã‚‰ãã®ãƒ•ã‚©ãƒ¼ãƒ ã‚‚æœ‰åŠ¹ç„¡åŠ¹åˆ‡æ›¿ã«é€£å‹•ã™ã‚‹
            if (fmOfst != null) {
                // With the offset dialog open, only that dialog is updated and this form stays
                // open. Otherwise this form closes, whether the tool connected or disconnected,
                // after force-closing the graph dialog or else any open confirmation dialog.
                fmOfst.ChangeButtonONOFF(bEnable);
            }
            else if (fmSFG != null){
                fmSFG.ForcedClose();
                button_Close_Click(this, new EventArgs());
            }
            else {
                if (fmConfParam != null) {
                    //ã‚ªãƒ•ã‚»ãƒƒãƒˆã¨ã‚°ãƒ©ãƒ•ã¨è¨­å®šã¯åŒæ™‚ã«æ¶ˆãˆã‚‹ã‚ˆã†ã«ã™ã‚‹
                    fmConfParam.ForcedClose();
                }
                button_Close_Click(this, new EventArgs());
            }
        }
        /// <summary>
        /// ãƒ„ãƒ¼ãƒ«USBæŠœå·®å¾Œã«ã‚ªãƒ•ã‚»ãƒƒãƒˆå‡¦ç†ä¿ç•™ä¸­ã«é…å»¶å¿œç­”ãŒã‚ã£ãŸå ´åˆã®ã‚ªãƒ•ã‚»ãƒƒãƒˆãƒ•ã‚©ãƒ¼ãƒ ã‚’é–‰ã˜ã‚‹ãŸã‚ã®å‡¦ç†
        /// </summary>
        public void CloseOffsetForm() {
            // Closes the offset dialog if it is open, which lets the pending ShowDialog in
            // button_Simulate_Click return, and then closes this form in either case.
            if (fmOfst != null) {
                fmOfst.Close();
                //ãƒ•ã‚©ãƒ¼ãƒ ã‚¯ãƒ­ãƒ¼ã‚ºãƒœã‚¿ãƒ³ã‚’æŠ¼ã—ãŸã¨åŒæ§˜ã®å‡¦ç†ã‚’è¡Œã†
            }
            button_Close_Click(this, new EventArgs());
        }
        /// <summary>
        /// åˆ¥ã®ãƒ•ã‚©ãƒ¼ãƒ ï¼ˆã‚ªãƒ•ã‚»ãƒƒãƒˆã‚„ã‚°ãƒ©ãƒ•ã‹ã‚‰é¸æŠžï¼‰ãŒé–‹ã„ã¦ã„ã‚‹æ™‚ã«ã‚ªãƒ•ã‚»ãƒƒãƒˆãŒé–‹ã‹ã‚Œã¦ã„ã‚‹ã‹ã®å•ã„åˆã‚ã›
        /// </summary>
        public bool IsOffsetFormOpened() {
            // True exactly between Form_Offset's creation and its disposal in
            // button_Simulate_Click.
            bool bRslt = false;
            if(fmOfst != null) {
                bRslt = true;
            }
            return bRslt;
        }

        /// <summary>
        /// ã‚°ãƒ©ãƒ•ã‹ã‚‰SNUGç‚¹é¸æŠžãƒ•ã‚©ãƒ¼ãƒ ã«æˆ»ã£ãŸã¨ãã«é–‹ã„ã¦ã„ã‚‹å ´åˆã¯ãã®ãƒ•ã‚©ãƒ¼ãƒ ã‚’æœ€å‰é¢ã«ã™ã‚‹
        /// </summary>
        public void ActivateSFGform() {
            // Brings the graph dialog to the front when it is open.
            if (fmSFG != null) {
                this.fmSFG.ActivateForm();
            }
        }

        /// <summary>
        /// ã‚ªãƒ•ã‚»ãƒƒãƒˆã‚»ãƒƒãƒˆé–¢é€£ã®é–‰ã˜ã‚‹ã®å¦å‰ã®æœ€å¾Œã«ã™ã‚‹å‡¦ç†å¿…è¦ãªã‚‰
        /// å…¨éƒ¨ã®é–‰ã˜ã‚‹ãƒœã‚¿ãƒ³ï¼ä½œæ¥­å±¥æ­´ç­‰ã®ãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿å–å¾—ã®çµæžœ
        /// </summary>
        public void ReceiveApplyResult(bool bResult) {
            //ãƒ•ãƒ©ã‚°æ±ºå®šæ¸ˆã¿
            //ã‚ªãƒ•ã‚»ãƒƒãƒˆãƒœã‚¿ãƒ³ã®åœæ­¢è§£é™¤ï¼ãƒ•ã‚©ãƒ¼ãƒ é–‰ã˜ã‚‹
            if (fmOfst != null) {
                // Passes the owner's apply result to the offset dialog when it is open; otherwise
                // the result is dropped.
                fmOfst.ReceiveApplyResult(bResult);
            }
        }

        /// <summary>
        /// å–å¾—ä¸­å–ã‚Šæ¶ˆã—æœ‰åŠ¹åŒ–
        /// </summary>
        public void ChangeAcquireButtonFalse() {
            // Forwarded only when the offset dialog is open.
            if (fmOfst != null) {
                fmOfst.ChangeAcquireButtonFalse();
            }
        }

        /// <summary>
        /// ç”»é¢ã‹ã‚‰ãƒ„ãƒ¼ãƒ«ãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿æƒ…å ±ã®å–å¾—
        /// </summary>
        /// <return>æˆåŠŸ True:OK False:ç•°å¸¸</return>
        private bool GetParamInfoFormGUI(bool bParam = true)
        {
            //å„editBoxã®ãƒã‚§ãƒƒã‚¯
            if (!TextBox_AllCHeck()) {
                // Each failed box is already marked, so one summary message is shown and nothing
                // is copied to editParamInfo.
                MessageBox.Show(Properties.Resources.MSG_FHD02, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Values are converted back to Nm with ChangeNmTorqueVal. With bParam true (More
            // parameters), a limit is read from its box only when checked, so an unchecked limit
            // keeps the value CheckBox_Clicked stored, and the flags follow the check boxes. With
            // false (write to tool), both boxes are read and both flags set.
            editParamInfo.TorqueTarget = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TargetValue.Text));
            if (bParam) {
                //ã‚½ãƒ•ãƒˆï¼Moreãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿ã®ãŸã‚ã€ãƒ„ãƒ¼ãƒ«ã‚’æœ‰åŠ¹åŒ–ã•ã›ã‚‹å¿…è¦ãŒã‚ã‚‹ãŸã‚ãƒ•ãƒ©ã‚°ã«é–¢ä¿‚ãªãç™»éŒ²
                if (checkBox_UpperTorqueLimit.Checked)
                {
                    editParamInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TorqueMax.Text));
                }
                if (checkBox_LowerTorqueLimit.Checked)
                {
                    editParamInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TorqueMin.Text));
                }
                editParamInfo.TorqueMAXlimitFlag = checkBox_UpperTorqueLimit.Checked;
                editParamInfo.TorqueMINlimitFlag = checkBox_LowerTorqueLimit.Checked;
            }
            else {
                //ãƒãƒ¼ãƒ‰ã«åˆã‚ã›ã‚‹ã®ã§ãƒ•ãƒ©ã‚°è€ƒæ…®ã—ã¦ç™»éŒ²
                editParamInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TorqueMax.Text));
                editParamInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TorqueMin.Text));
                editParamInfo.TorqueMAXlimitFlag = true;
                editParamInfo.TorqueMINlimitFlag = true;
            }
            // The CT and DT offsets are read from their boxes in both modes, even when
            // panel_Offset is hidden.
            editParamInfo.TorqueOffsetCT = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_OffsetCT.Text));
            editParamInfo.TorqueOffsetDT = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_OffsetDT.Text));
            TextBoxMaxMinCheck(textBox_TorqueMax, textBox_TorqueMin);

            //ã‚µãƒãƒ¼ãƒˆãƒ‘ãƒ©ãƒ¡ãƒ¼ã‚¿
            editParamInfo.SnugDetectDelay = CommonDefine.TextBoxConvert<double>(textBox_SupportSnugTorqueDelay);

            // The delay is converted by TextBoxConvert without any torque unit change. All four
            // angle limit flags are set on in every call.
            editParamInfo.AngleNLmaxlimitFlag = true;
            editParamInfo.AngleNLminlimitFlag = true;
            editParamInfo.AngleASmaxlimitFlag = true;
            editParamInfo.AngleASminlimitFlag = true;

            // The mode comes from the checked radio's Tag. The threshold and start angle are read
            // back only in graph mode, and the snug torque only in torque mode; the other snug
            // values in editParamInfo stay as they were.
            if (radioButton_SnugPulseStarts.Checked) {
                editParamInfo.SnugMode = int.Parse((string)radioButton_SnugPulseStarts.Tag);
            }
            else if (radioButton_SnugInput.Checked) {
                editParamInfo.SnugMode = int.Parse((string)radioButton_SnugInput.Tag);
                editParamInfo.SnugDetectThresh     = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_SnugPointThreshold.Text));
                editParamInfo.SnugDetectStartAngle = CommonDefine.TextBoxConvert<double>(textBox_SnugPointStartAngle);
            }else {
                editParamInfo.SnugMode = int.Parse((string)radioButton_SnugPointTorque.Tag);
                editParamInfo.SnugPointTorque      = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_SnugPointTorque.Text));
            }
            //--------------------ä¸Šé™ãƒ»ä¸‹é™å€¤ã®ãƒã‚§ãƒƒã‚¯
            string strErr = "";
            // CheckCTDT receives the range list, the CT and DT offsets and the whole
            // editParamInfo, and fills strErr when it fails.
            if (!CommonDefine.CheckCTDT(editListParamRange, editParamInfo.TorqueOffsetCT, editParamInfo.TorqueOffsetDT, editParamInfo, ref strErr)) {
                this.Enabled = false;
                MessageBox.Show(strErr, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Enabled = true;
                // The message text decides which box is highlighted: the first of the shut-off,
                // upper-limit and lower-limit boxes whose label appears in strErr. Both offset
                // boxes are highlighted on every failure.
                if (strErr.Contains(Properties.Resources.UPRlblShutOffTorque)) {
                    textBox_TargetValue.BackColor = CommonDefine.TbAttentionColor;
                } else if (strErr.Contains(Properties.Resources.UPRlblUpperTorqueLimit)) {
                    textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
                } else if (strErr.Contains(Properties.Resources.UPRlblLowerTorqueLimit)) {
                    textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;
                }
                textBox_OffsetCT.BackColor = CommonDefine.TbAttentionColor;
                textBox_OffsetDT.BackColor = CommonDefine.TbAttentionColor;

                return false;
            } else {
                // On success, all five torque and offset boxes return to the normal colour.
                textBox_TargetValue.BackColor = CommonDefine.TbNormalColor;
                textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
                textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
                textBox_OffsetCT.BackColor = CommonDefine.TbNormalColor;
                textBox_OffsetDT.BackColor = CommonDefine.TbNormalColor;

            }
            return true;
        }

        /// <summary>
        /// æœ€å¾Œã®ãƒã‚§ãƒƒã‚¯20150112ã€€ç°¡ç•¥åŒ–
        /// </summary>
        /// <returns></returns>
        private bool TextBox_AllCHeck() {

            // Checks the seven editable boxes in a fixed order: the target first, then the upper
            // and lower limits, so the target cross-check runs when TorqueMin is reached. The snug
            // threshold and start angle boxes are not in the list.
            bool bNext = true;
            List<TextBox> tbGUI =new List<TextBox>{
                textBox_TargetValue, textBox_TorqueMax, textBox_TorqueMin,
                textBox_OffsetCT, textBox_OffsetDT, 
                textBox_SupportSnugTorqueDelay, textBox_SnugPointTorque };
            // Switches every check into marking mode. The flags below are reset so results from an
            // earlier run do not carry over.
            bTextBoxAllCheck = true;

            //æœ€å¾Œã®ãƒã‚§ãƒƒã‚¯å‰å‡¦ç†        textBox_TargetValueã¯æœ€åˆã®ãƒã‚§ãƒƒã‚¯
            bForcusON = false;  //ãƒ•ã‚©ãƒ¼ã‚«ã‚¹å®Œäº†
            bShutOffTorque = true;
            bShutOffTorqueRangOK = true;
            // The first pass records blank boxes, so the second pass fails them without a range
            // message.
            for (int i = 0; i < tbGUI.Count; i++) {
                if (!TextBox_BlankCheck(tbGUI[i])) {
                    _lstBlankTextBox.Add(tbGUI[i]);
                    bNext = false;
                }
            }
            // Every box is checked without stopping at the first failure, so all bad boxes are
            // marked in one run.
            for (int i = 0; i < tbGUI.Count; i++) {
                if (!TextBox_Check(tbGUI[i])) {
                    bNext = false;
                }
            }

            // Restores single-box mode and empties the blank list before returning.
            bTextBoxAllCheck = false;
            _lstBlankTextBox.Clear();

            return bNext;
        }

        /// <summary>
        /// ä¸Šé™ãƒ»ä¸‹é™çŸ›ç›¾ãƒã‚§ãƒƒã‚¯ã€‚
        /// </summary>
        /// <param name="maxTb"></param>
        /// <param name="minTb"></param>
        /// <returns>ä¸Šé™å€¤ < ä¸‹é™å€¤ãªã‚‰NG</returns>
        private CommonDefine.SYNETIX_RESULT TextBoxMaxMinCheck(TextBox maxTb, TextBox minTb) {
            // Returns NG only when the lower value is greater than the upper; equal values pass.
            // Example: upper 30.0 and lower 30.0 pass, while upper 30.0 and lower 35.0 fail. Both
            // texts must parse as double.
            CommonDefine.SYNETIX_RESULT bNext = CommonDefine.SYNETIX_RESULT.OK;
            double maxNum = double.Parse(maxTb.Text);
            if (bNext == CommonDefine.SYNETIX_RESULT.OK && double.Parse(minTb.Text) > maxNum) {
                bNext = CommonDefine.SYNETIX_RESULT.NG;
            }

            return bNext;
        }

        /// <summary>
        /// Re-raises a child dialog's event as this form's own. It keeps the button code,
        /// parameters and form value, but replaces the sender and sets the second argument to -1.
        /// </summary>
        private void CallBackButtonClickEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(e.ClickButton,
                                    -1, e.ParameterInfo, e.Form));
        }

        #region å¤–éƒ¨ä½¿ç”¨è¨±å¯ã‚¤ãƒ™ãƒ³ãƒˆã®å®šç¾©
        /// <summary>
        /// ãƒœã‚¿ãƒ³ã‚¤ãƒ™ãƒ³ãƒˆãƒãƒ³ãƒ‰ãƒ©
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        /// <summary>
        /// ãƒœã‚¿ãƒ³æ“ä½œã®ã‚¤ãƒ™ãƒ³ãƒˆã‚’ç™ºç”Ÿ
        /// </summary>
        public event ButtonClickEventHandler ButtonClickEvent;
        #endregion

    }

}
#pragma warning restore CS1591
