/*
 * Handles button clicks raised by the parameter user control and by child forms, and routes each
 * one by its numeric click code. The work covers tool communication, parameter saving, history
 * navigation and export. Both handlers read and write shared form state: the selected tool,
 * parameter, history and grid-row indices, the work info and summary lists, and the fields fmOfst,
 * fmSFG and fmHdetails that hold the open child forms. The offset and select-from-graph forms
 * opened by the first handler subscribe to the second handler, so clicks inside them run here
 * while the first handler still waits on ShowDialog. Tool I/O goes through awaited ctrToolManage
 * calls, and several steps block on completion helpers inside Task.Run before the UI is touched
 * again.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SYNETIX
{
    public partial class Form_Main : Form
    {

        /// <summary>
        /// Dispatches on e.ClickButton. Code 200 only calls SetParameterStatus(true). Codes from
        /// 210 to 210 plus the model count minus one also refresh the simulate buttons; with three
        /// model types, for example, codes 210 to 212 take that branch and 213 falls through. Every
        /// other code disables the form, then runs the offset workflow for 0 or the snug-point
        /// selection for 1, and re-enables the form at the end.
        /// </summary>
        private async void CallBackClickBtnFromUCPEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            // Serves only as the ref target that ReadWorkInfo requires; its value is not read
            // afterwards.
            byte bPageID = 0;

            if (e.ClickButton == 200)
            {
                SetParameterStatus(true);
            }
            else if ((210 <= e.ClickButton) && (e.ClickButton <= 210 + CommonDefine.ListModelType.Count - 1))
            {
                SetParameterStatus(true);
                SimulateButtonONOFF();
            }
            else
            {
                // The form and grid colouring stay disabled for the whole modal sequence. Codes
                // other than 0 and 1 reach the re-enable steps immediately.
                Enabled = false;
                dataGridView_ColorChange(false);
                // Used when no tool is selected (index below zero). Its Connected value of false
                // then flows into Form_SelectFromGraph.
                ToolInformation clsTI = new ToolInformation()
                {
                    Connected = false
                };
                if (iSelectedToolNumber >= 0)
                {
                    clsTI = lstToolInfo[iSelectedToolNumber];
                }

                // Offset workflow: confirm with the user, copy the tool's work data into history,
                // clear it from the tool, optionally read the individual variation table, show
                // Form_Offset, then optionally save the resulting parameter.
                if (e.ClickButton == 0)
                {
                    string strMsg = SYNETIX.Properties.Resources.MSG_FOT12 + System.Environment.NewLine +
                                      SYNETIX.Properties.Resources.MSG_FOT13 + System.Environment.NewLine;
                    strMsg += SYNETIX.Properties.Resources.MSG_FOT14;
                    // The dialog is kept in a field while it is shown. Only a Yes result continues
                    // the sequence.
                    fmMsgBoxTool = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgTitleConfirmation, strMsg, SYNETIX.Properties.Resources.CMNbtnNO, SYNETIX.Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult drcnf = fmMsgBoxTool.ShowDialog(this);
                    // If the field is null once the dialog closes, the whole offset sequence is
                    // skipped.
                    if (fmMsgBoxTool != null)
                    {
                        fmMsgBoxTool.Dispose();
                        fmMsgBoxTool = null;
                        if (drcnf == DialogResult.Yes)
                        {
                            // Indexes lstToolInfo directly, so this path requires
                            // iSelectedToolNumber to be zero or more. A null folder is passed
                            // here, whereas the acquire handler passes OffsetAcquireFolder.
                            ScrewDriverManagement.ScrewDriverResult sdtRslt = await ctrToolManage.GetWorkInfoFromTool(lstToolInfo[iSelectedToolNumber].COMname, lstToolInfo[iSelectedToolNumber].SerialNumber, null);
                            // Continues on success, and also on a failure that carries no icon.
                            // The acquire handler treats that same no-icon case as an
                            // informational message rather than an error.
                            if (sdtRslt.bResult || (sdtRslt.icnDialog == null))
                            {
                                // The history list is rebuilt from the data just read, before the
                                // tool's copy is cleared.
                                iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
                                sdtRslt = await ctrToolManage.ClearWorkInfoInTool(lstToolInfo[iSelectedToolNumber].COMname, true);
                                bool bIVTSmsg = true;
                                // Default table of 8 bodies with 40 coefficients each. Form_Offset
                                // receives arrays of this shape when the table is not read; a
                                // successful read from the tool replaces it.
                                IndividualVariationInfo.IVtableStorageInfo stIVTinfo = new IndividualVariationInfo.IVtableStorageInfo();
                                stIVTinfo.arystIVtableBody = new IndividualVariationInfo.IVtableBody[8];
                                for (int l = 0; l < 8; l++)
                                {
                                    stIVTinfo.arystIVtableBody[l].arystCcoefficient = new IndividualVariationInfo.Ccoefficient[40];
                                }
                                if (e.ParameterInfo.IndividualVariation)
                                {
                                    string strIVTmsg = SYNETIX.Properties.Resources.MSG_CSM01 + System.Environment.NewLine +
                                                       SYNETIX.Properties.Resources.MSG_CSM02;
                                    Form_ComInProcess fmInProcess = new Form_ComInProcess(strIVTmsg);
                                    fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                                    fmInProcess.Show();
                                    // The table read runs on a thread-pool thread while the
                                    // modeless progress form is shown. That form is closed as soon
                                    // as the read returns, whatever the result.
                                    ScrewDriverManagement.ScrewDriverResult_IVTall ivtRslt = await Task.Run(() => { return ctrToolManage.GetIVtableFromTool(lstToolInfo[iSelectedToolNumber].COMname); });
                                    fmInProcess.Close();
                                    if (ivtRslt.bResult)
                                    {
                                        stIVTinfo = ivtRslt.stIVTall;
                                    }
                                    else
                                    {
                                        MessageBox.Show(ivtRslt.strErrMessage, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        // A failed read skips the offset dialog and its cleanup
                                        // entirely, although the USB sound still plays.
                                        bIVTSmsg = false;
                                    }
                                }
                                CommonDefine.MakeSoundToolUSB();
                                if (bIVTSmsg)
                                {
                                    // Records which parameter was selected when the offset dialog
                                    // opened. It is reset to -1 after the dialog is disposed.
                                    iSelectedParaNoInOffset = iSelectedParameterNumber;
                                    // Replaces ToolModelType on the event's parameter with the
                                    // index of the connected tool's model in ListModelType, which
                                    // is -1 if the model is not listed. The original value is
                                    // written back only into the clone that is saved over a
                                    // non-preset parameter.
                                    int iTempToolModelType = e.ParameterInfo.ToolModelType;
                                    e.ParameterInfo.ToolModelType = CommonDefine.ListModelType.IndexOf(lstToolInfo[iSelectedToolNumber].ModelNumber);
                                    fmOfst = new Form_Offset(clsTI, e.ParameterInfo, stIVTinfo);
                                    // Subscribing lets the dialog's acquire and apply clicks reach
                                    // CallBackButtonClickEvent while ShowDialog blocks here. That
                                    // handler then calls back into the dialog through fmOfst.
                                    fmOfst.ButtonClickEvent += CallBackButtonClickEvent;
                                    fmOfst.Owner = this;
                                    fmOfst.ShowDialog(this);
                                    // Offset values are copied into the parameter control only
                                    // when the dialog reports that Apply was executed.
                                    if (fmOfst.OffsetSettings.bApplyExecuted)
                                    {
                                        uctrParameter.SetOffsetValues(fmOfst.OffsetSettings);
                                        if (iSelectedParameterNumber >= 0)
                                        {
                                            // The type is read before waiting for apply
                                            // completion. A type of -1 leads to asking for a new
                                            // preset name; any other type overwrites the selected
                                            // parameter's own file.
                                            int iOffsetParamType = lstParameterInfo[iSelectedParameterNumber].iType;
                                            // The blocking wait runs on a pool thread, so the UI
                                            // thread keeps processing messages until apply has
                                            // completed.
                                            await Task.Run(() => { CallBackApplyBtnEventComplete(); });
                                            strMsg = SYNETIX.Properties.Resources.MSG_FMN48 + System.Environment.NewLine +
                                                     SYNETIX.Properties.Resources.MSG_FMN49;
                                            Form_MessageDialog fmMsgOfst = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgTitleConfirmation, strMsg, SYNETIX.Properties.Resources.CMNbtnCanccel, SYNETIX.Properties.Resources.CMNbtnSave, true, false, true);
                                            drcnf = fmMsgOfst.ShowDialog(this);
                                            if (drcnf == DialogResult.Yes)
                                            {
                                                // The saved copy is taken from the tool's stored
                                                // parameter, which the apply handler updates after a
                                                // successful write, rather than from the event's
                                                // parameter.
                                                ParameterInfo clsPI = lstToolInfo[iSelectedToolNumber].ParameterInfo.Clone();
                                                if (iOffsetParamType == -1)
                                                {
                                                    Form_AddPreset fommAP = new Form_AddPreset();
                                                    fommAP.ShowDialog();
                                                    Form_AddPreset.PresetData stPresetData = fommAP.PresetValue;
                                                    fommAP.Dispose();
                                                    // Only the Add button saves anything. The file is
                                                    // written only if CheckFileName accepts the path,
                                                    // but the parameter list is rebuilt either way.
                                                    if (stPresetData.btn.Equals(Form_AddPreset.BUTTON_ADD))
                                                    {
                                                        // Built as parameter directory, separator, preset
                                                        // name, then EXT_PRAM. For example, directory P and
                                                        // name A give P, a separator, A, followed by the
                                                        // extension.
                                                        string strFileName = strParameterDir + Path.DirectorySeparatorChar + stPresetData.name + CommonDefine.EXT_PRAM;
                                                        if (CommonDefine.CheckFileName(strFileName))
                                                        {
                                                            clsPI.Comment = stPresetData.comment;
                                                            CommonDefine.SaveParameter(strFileName, clsPI);
                                                        }
                                                        MakeParameterList(iSelectedToolNumber, false);

                                                        // With a disconnected tool the new preset is located
                                                        // by name in the rebuilt list; FindIndex yields -1
                                                        // if it is absent, for example when the file name
                                                        // was rejected. A connected tool keeps its current
                                                        // index.
                                                        if (!lstToolInfo[iSelectedToolNumber].Connected)
                                                        {
                                                            iSelectedParameterNumber = lstParameterInfo.FindIndex(n => n.strTagTitle.Equals(stPresetData.name));
                                                        }
                                                        CommonDefine.SelectTagEventArgs clsSTEA = new CommonDefine.SelectTagEventArgs(iSelectedParameterNumber);
                                                        CallBackSelectParameterEvent(this, clsSTEA);
                                                        uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                                                    }
                                                    else
                                                    {
                                                        if (!lstToolInfo[iSelectedToolNumber].Connected)
                                                        {
                                                            // Cancelling the preset dialog with a disconnected
                                                            // tool clears the selection without raising the
                                                            // selection event.
                                                            iSelectedParameterNumber = -1;
                                                        }
                                                        else
                                                        {
                                                            CommonDefine.SelectTagEventArgs clsSTEA = new CommonDefine.SelectTagEventArgs(iSelectedParameterNumber);
                                                            CallBackSelectParameterEvent(this, clsSTEA);
                                                            uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The original model type is restored before the
                                                    // clone overwrites the selected parameter's file,
                                                    // and the fine-tune display is then reset.
                                                    clsPI.ToolModelType = iTempToolModelType;
                                                    CommonDefine.SaveParameter(strParameterDir + Path.DirectorySeparatorChar + lstParameterInfo[iSelectedParameterNumber].strTagTitle + CommonDefine.EXT_PRAM, clsPI);
                                                    uctrParameter.INIT_DTFineTune();
                                                }
                                                // After a save, SetParameterStatus is called with
                                                // false; when the save is declined, it is called
                                                // with true instead, and only for a non-preset type.
                                                SetParameterStatus(false);
                                            }
                                            else
                                            {
                                                // When the save is declined for a preset type, only
                                                // a connected tool has its selection re-raised; the
                                                // parameter status is left unchanged.
                                                if (iOffsetParamType == -1)
                                                {
                                                    if (lstToolInfo[iSelectedToolNumber].Connected)
                                                    {
                                                        CommonDefine.SelectTagEventArgs clsSTEA;
                                                        clsSTEA = new CommonDefine.SelectTagEventArgs(iSelectedParameterNumber);
                                                        CallBackSelectParameterEvent(this, clsSTEA);
                                                        uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                                                    }
                                                }
                                                else
                                                {
                                                    SetParameterStatus(true);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With no parameter selected, edit mode is ended both
                                            // in this form and in ctrToolManage.
                                            bEditingParameter = false;
                                            ctrToolManage.ChangeEditParamState(false);
                                        }
                                    }
                                    // Cleanup runs whether or not Apply happened. The history is
                                    // rebuilt again so work acquired inside the dialog appears,
                                    // and pairing is the last step.
                                    fmOfst.Dispose();
                                    fmOfst = null;
                                    iSelectedParaNoInOffset = -1;
                                    iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
                                    ctrToolManage.PairingReservedTool();
                                }
                            }
                            else
                            {
                                // A failure that carries an icon is reported as an error, after
                                // which the form is re-enabled below.
                                MessageBox.Show(sdtRslt.strDialogMessage, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                else if (e.ClickButton == 1)
                {
                    // When no grid row is selected, the first history entry of type 0 is chosen
                    // and loaded, and row 0 is selected. For types [-4, 0, 0] the index becomes 1;
                    // if no entry has type 0, the index is left unchanged.
                    if (iSelectedDGVNumber == -1)
                    {
                        for (int i = 0; i < lstHistoryInfo.Count(); i++)
                        {
                            if (lstHistoryInfo[i].iType == 0)
                            {
                                iSelectedHistoryNumber = i;
                                break;
                            }
                        }
                        CommonDefine.SelectTagEventArgs clsSTEA = new CommonDefine.SelectTagEventArgs(iSelectedHistoryNumber);
                        CallBackSelectHistoryEvent(this, clsSTEA);
                        // Waits off the UI thread until the history selection has loaded, before
                        // the list selection and grid rows are touched.
                        await Task.Run(() => { WaitCallBackSelectHistoryEventComplete(); });
                        uctrHistoryList.ChangeSelection(iSelectedHistoryNumber);
                        iSelectedDGVNumber = 0;
                        dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;
                    }
                    bool bBe = false;
                    bool bFe = false;
                    // Loads the chosen row into clsWorkInfo and lstWorkSummary and sets the bBe
                    // and bFe flags that are handed to the graph form.
                    ReadWorkInfo(1, iSelectedDGVNumber, ref bBe, ref bFe, ref bPageID);
                    fmSFG = new Form_SelectFromGraph(e.ParameterInfo, clsWorkInfo, lstWorkSummary, bBe, true, bFe, clsTI.Connected);
                    fmSFG.ButtonClickEvent += CallBackButtonClickEvent;
                    // Only an OK result copies the dialog's threshold and start angle into the
                    // parameter's snug-point values.
                    if (fmSFG.ShowDialog(this) == DialogResult.OK)
                    {
                        uctrParameter.SetSnugPointValues(1, fmSFG.JudgmentThreshNmdeg, fmSFG.JudgmentStartAngle);
                        SetParameterStatus(true);
                    }
                    fmSFG.Dispose();
                    fmSFG = null;
                }
                // Restores input, grid colouring and focus after whichever dialogs ran in this
                // branch.
                Enabled = true;
                dataGridView_ColorChange(true);
                Activate();
            }
        }


        /// <summary>
        /// Codes below 100 are commands. Codes of 100 and above select the history grid row at code
        /// minus 100; code 103, for example, selects row 3. Codes below 100 that match no other
        /// branch step through history: 2 moves back, 3 moves forward, and any other code reloads
        /// the current entry.
        /// </summary>
        private async void CallBackButtonClickEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            bool bBe = false;
            bool bFe = false;
            byte bPageID = 0;

            if (e.ClickButton < 100)
            {
                // Codes 20 and 21 switch to tab 1 and select the connected-tool entry; code 21
                // also puts the form and ctrToolManage into edit mode.
                if ((e.ClickButton == 20) || (e.ClickButton == 21))
                {
                    tabControl_Main.SelectedIndex = 1;
                    if (e.ClickButton == 20)
                    {
                        label_ParameterTitle.Text = strConnectedToolLabelText;
                    }
                    else
                    {
                        label_ParameterTitle.Text = strConnectedToolLabelText + " " + strEditing;
                        bEditingParameter = true;
                        ctrToolManage.ChangeEditParamState(true);
                    }
                    label_ParameterComment.Text = "";
                    uctrParameter.ChangeOption(clsSettingInfo);
                    // FindIndex gives -1 when no entry carries the connected-tool title, and that
                    // -1 is passed on to the list selection.
                    iSelectedParameterNumber = lstParameterInfo.FindIndex(n => n.strTagTitle == CommonDefine.CONNECTED_TOOL_US);
                    uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                    uctrParameter.SelectList(e.ParameterInfo);

                    ChangeParameterButtonONOFF();
                    SimulateButtonONOFF();
                }
                else if (e.ClickButton == 4)
                {
                    ScrewDriverManagement.ScrewDriverResult sdtRslt;
                    // Code 4 from form 3 acquires work data into the offset folder. From form 4 it
                    // only reloads history index 1; from any other form it does nothing.
                    if (e.Form == 3)
                    {
                        sdtRslt = await ctrToolManage.GetWorkInfoFromTool(lstToolInfo[iSelectedToolNumber].COMname, lstToolInfo[iSelectedToolNumber].SerialNumber, CommonDefine.OffsetAcquireFolder);
                        if (sdtRslt.bResult)
                        {
                            // Polls at one-millisecond intervals so the clear command is sent only
                            // after the port reports it is no longer busy.
                            while (ctrToolManage.IsCOMbusy(lstToolInfo[iSelectedToolNumber].COMname))
                            {
                                await Task.Delay(1);
                            }
                            sdtRslt = await ctrToolManage.ClearWorkInfoInTool(lstToolInfo[iSelectedToolNumber].COMname, true);
                            CommonDefine.MakeSoundToolUSB();
                            // Either child form may be closed, so each is refreshed only when its
                            // field is set.
                            if (fmOfst != null)
                            {
                                fmOfst.RenewalWork();
                            }
                            if (fmHdetails != null)
                            {
                                fmHdetails.RenewalWorkOffset();
                            }

                            // A selected history entry of type -4 has its work list reloaded from
                            // its folder on disk, and the handler waits for that reload to finish.
                            if ((iSelectedHistoryNumber >= 0) && (lstHistoryInfo[iSelectedHistoryNumber].iType == -4))
                            {
                                string strTempPath = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;
                                UpdateWorkListInHistory(strTempPath);
                                await Task.Run(() => { WaitUpdateWorkListInHistoryComplete(); });
                            }
                        }
                        else
                        {
                            if (fmOfst != null)
                            {
                                fmOfst.ChangeAcquireButtonFalse();
                            }
                            if (fmHdetails != null)
                            {
                                fmHdetails.ChangeAcquireButtonFalse();
                            }
                            CommonDefine.MakeSoundToolUSB();
                            // As in the offset workflow, a result with no icon is shown as an
                            // information dialog; otherwise it is shown as an error box.
                            if (sdtRslt.icnDialog == null)
                            {
                                Form_MessageDialog fmInfo = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgCaptionInfo, sdtRslt.strDialogMessage, SYNETIX.Properties.Resources.CMNbtnOK, null, "", false);
                                fmInfo.ShowDialog();
                                fmInfo.Dispose();
                            }
                            else
                            {
                                MessageBox.Show(sdtRslt.strDialogMessage, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else if (e.Form == 4)
                    {
                        CommonDefine.SelectTagEventArgs clsSTEA = new CommonDefine.SelectTagEventArgs(1);
                        CallBackSelectHistoryEvent(this, clsSTEA);
                        await Task.Run(() => { WaitCallBackSelectHistoryEventComplete(); });
                    }
                }
                else if (e.ClickButton == 6)
                {
                    // Cleared for the duration of the write and set again at the end of the
                    // branch, whether the tool was disconnected, the write failed or it succeeded.
                    bParameterWriteComplete = false;
                    if (lstToolInfo[iSelectedToolNumber].Connected)
                    {
                        // The string stays null unless the variation flag is set and PreCTDT is
                        // supplied. Otherwise it holds four segments of IV plus a unit-converted
                        // value with two decimals; converted values 1.234, 2, 0.5 and 0 give
                        // IV1.23IV2.00IV0.50IV0.00. Appending to null starts from an empty string.
                        string strIV = null;
                        if (e.ParameterInfo.IndividualVariationFlag && e.PreCTDT != null)
                        {
                            double[] dPreCTDT = e.PreCTDT;
                            strIV += CommonDefine.IV + CommonDefine.ChangeUnitTorqueVal(dPreCTDT[0]).ToString("F2");
                            strIV += CommonDefine.IV + CommonDefine.ChangeUnitTorqueVal(dPreCTDT[1]).ToString("F2");
                            strIV += CommonDefine.IV + CommonDefine.ChangeUnitTorqueVal(e.ParameterInfo.TorqueOffsetCT).ToString("F2");
                            strIV += CommonDefine.IV + CommonDefine.ChangeUnitTorqueVal(e.ParameterInfo.TorqueOffsetDT).ToString("F2");
                        }
                        ScrewDriverManagement.ScrewDriverResult sdtRslt = await ctrToolManage.SetParameterToTool(lstToolInfo[iSelectedToolNumber].COMname, e.ParameterInfo, strIV);
                        if (sdtRslt.bResult)
                        {
                            // After a successful write the tool's stored parameter is replaced and
                            // the connected-tool entry is refreshed. The parameter control is
                            // re-synced when the selected entry has type -1.
                            lstToolInfo[iSelectedToolNumber].ParameterInfo = e.ParameterInfo.Clone();
                            SetParameterOfConnectedTool();
                            if ((iSelectedParameterNumber != -1) && (lstParameterInfo[iSelectedParameterNumber].iType == -1))
                            {
                                uctrParameter.SelectList(lstToolInfo[iSelectedToolNumber].ParameterInfo);
                            }
                        }
                        // Open child forms are told the result even when the write failed, but are
                        // not notified at all when the tool is disconnected.
                        if (fmOfst != null)
                        {
                            fmOfst.ReceiveApplyResult(sdtRslt.bResult);
                        }
                        if (fmHdetails != null)
                        {
                            fmHdetails.ReceiveApplyResult(sdtRslt.bResult);
                        }
                    }
                    bParameterWriteComplete = true;
                }
                else if (e.ClickButton == 5)
                {
                    // Code 5 only reloads a selected type -4 history entry from its folder.
                    if ((iSelectedHistoryNumber >= 0) && (lstHistoryInfo[iSelectedHistoryNumber].iType == -4))
                    {
                        string strTempPath = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;
                        UpdateWorkListInHistory(strTempPath);
                        await Task.Run(() => { WaitUpdateWorkListInHistoryComplete(); });
                    }
                }
                else if (e.ClickButton == 15)
                {
                    // Code 15 exports the current work info as CSV to the chosen path under the
                    // tool's serial number. A confirmation is shown only when the write reports
                    // success.
                    string strFilePath = e.Path;
                    string strSerialNumber = lstToolInfo[iSelectedToolNumber].SerialNumber;
                    ExportCsv clsExport = new ExportCsv(0);
                    if (clsExport.Write_WorkInformation(clsWorkInfo, strFilePath, strSerialNumber))
                    {
                        Form_MessageDialog fmInfo = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgCaptionExport, SYNETIX.Properties.Resources.MSG_FHD01, SYNETIX.Properties.Resources.CMNbtnOK, SystemIcons.Information, "", false);
                        fmInfo.ShowDialog();
                        fmInfo.Dispose();
                    }
                }
                else if (e.ClickButton == 16)
                {
                    // Code 16 copies the selected row's data file into the chosen folder. An
                    // existing file is overwritten only after the user confirms; any exception is
                    // logged with its HResult and shown as a generic error.
                    try
                    {
                        string strFilePath = e.Path;
                        string strSrcPath = lstWorkSummary[iSelectedDGVNumber].FolderPath + Path.DirectorySeparatorChar + lstWorkSummary[iSelectedDGVNumber].SdtFileName;
                        string strDstPath = strFilePath + Path.DirectorySeparatorChar + lstWorkSummary[iSelectedDGVNumber].SdtFileName;
                        if (File.Exists(strDstPath))
                        {
                            string strMessage = SYNETIX.Properties.Resources.MSG_CCD13 + System.Environment.NewLine;
                            strMessage += SYNETIX.Properties.Resources.MSG_CCD14 + System.Environment.NewLine;
                            strMessage += SYNETIX.Properties.Resources.MSG_CCD16;
                            Form_MessageDialog fmWarning = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgTitleConfirmation, strMessage, SYNETIX.Properties.Resources.CMNbtnCanccel, SYNETIX.Properties.Resources.CMNbtnOK, true, false, true);
                            DialogResult drWarning = fmWarning.ShowDialog();
                            fmWarning.Dispose();
                            // Cancelling, or closing the warning, returns before anything is
                            // copied.
                            if (drWarning != DialogResult.Yes)
                            {
                                return;
                            }
                        }
                        File.Copy(strSrcPath, strDstPath, true);
                        Form_MessageDialog fmInfo = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgCaptionExport, SYNETIX.Properties.Resources.MSG_FHD01, SYNETIX.Properties.Resources.CMNbtnOK, SystemIcons.Information, "", false);
                        fmInfo.ShowDialog();
                        fmInfo.Dispose();
                    }
                    catch (Exception ex)
                    {
                        CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                        MessageBox.Show(SYNETIX.Properties.Resources.MSG_CEC02, SYNETIX.Properties.Resources.CMNstrMsgCaptionSdtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (e.ClickButton == 30)
                {
                    // Code 30 rebuilds the history list and then re-runs tool pairing.
                    iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
                    ctrToolManage.PairingReservedTool();
                }
                else if (e.ClickButton == 32)
                {
                    // Code 32 rebuilds the history list. The forward and back flags are recomputed
                    // only when a history entry is selected; otherwise both false values are sent
                    // to the details form.
                    iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
                    if (iSelectedHistoryNumber != -1)
                    {
                        CheckFwdBackButton(ref bBe, ref bFe);
                    }
                    if (fmHdetails != null)
                    {
                        fmHdetails.FwdBackButtonONOFF(bBe, bFe);
                    }
                }
                else if (e.ClickButton == 31)
                {
                    // Code 31 clears the tool's work data and writes the parameter only when the
                    // clear succeeded and a parameter was supplied. No IV string is sent with this
                    // write.
                    ScrewDriverManagement.ScrewDriverResult sdtRslt = await ctrToolManage.ClearWorkInfoInTool(lstToolInfo[iSelectedToolNumber].COMname, true);
                    if ((e.ParameterInfo != null) && sdtRslt.bResult)
                    {
                        sdtRslt = await ctrToolManage.SetParameterToTool(lstToolInfo[iSelectedToolNumber].COMname, e.ParameterInfo, null);
                        if (sdtRslt.bResult)
                        {
                            lstToolInfo[iSelectedToolNumber].ParameterInfo = e.ParameterInfo.Clone();
                            SetParameterOfConnectedTool();
                            if ((iSelectedParameterNumber != -1) && (lstParameterInfo[iSelectedParameterNumber].iType == -1))
                            {
                                uctrParameter.SelectList(lstToolInfo[iSelectedToolNumber].ParameterInfo);
                            }
                        }
                    }
                }
                else if (!bInProcessBakFwd)
                {
                    // Guards against re-entry while the history load is awaited. A second step
                    // click arriving meanwhile fails the else-if test and is ignored.
                    bInProcessBakFwd = true;
                    if (e.ClickButton == 2)
                    {
                        iSelectedHistoryNumber -= 1;
                    }
                    else if (e.ClickButton == 3)
                    {
                        iSelectedHistoryNumber += 1;
                    }
                    // The same loading sequence is used for every code that reaches this branch;
                    // only codes 2 and 3 move the index first.
                    CommonDefine.SelectTagEventArgs clsSTEA = new CommonDefine.SelectTagEventArgs(iSelectedHistoryNumber);
                    CallBackSelectHistoryEvent(this, clsSTEA);
                    await Task.Run(() => { WaitCallBackSelectHistoryEventComplete(); });
                    uctrHistoryList.ChangeSelection(iSelectedHistoryNumber);

                    // After each step the first grid row is selected and read.
                    iSelectedDGVNumber = 0;
                    dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;
                    ReadWorkInfo(1, 0, ref bBe, ref bFe, ref bPageID);

                    // Only child forms that are both open and visible receive the new work data.
                    if ((fmHdetails != null) && fmHdetails.Visible)
                    {
                        fmHdetails.RenewalHistory(clsWorkInfo, lstWorkSummary, bBe, bFe);
                    }
                    if ((fmSFG != null) && fmSFG.Visible)
                    {
                        fmSFG.RenewalWork(clsWorkInfo, lstWorkSummary, bBe, bFe);
                    }
                    SetInfoOfMainFromAtTheFront();
                    MenuStripONOFF(false);
                    // Released only after the menus and every open view have been updated.
                    bInProcessBakFwd = false;
                }
            }
            else
            {
                dataGridView_History.ClearSelection();
                // The grid row index comes straight from the click code; for example, 100 gives
                // row 0.
                iSelectedDGVNumber = e.ClickButton - 100;
                dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;
                ReadWorkInfo(1, iSelectedDGVNumber, ref bBe, ref bFe, ref bPageID);

                if ((fmHdetails != null) && fmHdetails.Visible)
                {
                    fmHdetails.RenewalHistory(clsWorkInfo, lstWorkSummary, bBe, bFe);
                }
                if ((fmSFG != null) && fmSFG.Visible)
                {
                    fmSFG.RenewalWork(clsWorkInfo, lstWorkSummary, bBe, bFe);
                }
            }
        }

        /// <summary>
        /// Standard form disposal: the designer components container is released only when
        /// disposing is true, and the base class is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
