/*
 * These handlers react to the tool list, the tool menu buttons and the history list in the main
 * form. Selecting a tool makes it current, rebuilds its history and parameter lists and sets the
 * buttons; any entry that is not a tool opens the tool selection dialog instead. The menu handler
 * first selects the clicked tool through the same tool handler. It then opens the history details
 * or device dialog, or deletes or hides the tool. Selecting a history entry imports a .zdt
 * archive, fetches new work data from the connected tool, or loads a stored history folder. These
 * handlers share the selection indexes, lstToolInfo, lstHistoryInfo and bEditingParameter, and
 * they disable the form while their dialogs or background work run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Linq;
using System.Drawing.Printing;
using System.Collections.Concurrent;
using System.Globalization;

namespace SYNETIX
{
    public partial class Form_Main : Form
    {
        /*++++++++++++++++++++++++++++++++++++++++++++++++++
            機　能 : Read comment and set for the Form shown
              入　力 :  
              戻り値 : 
              注意事項 : 
         --------------------------------------------------*/
        private string ReadComment(string strDir)
        {
            // Stays empty if the comment file is missing or cannot be opened, because the
            // exception is swallowed below; for an empty file ReadLine gives null and that null is
            // returned.
            string strCom = "";
            try
            {
                // Only the first line of the comment file in the given folder is read, decoded as
                // UTF-8.
                using (StreamReader inputSdtFile = new StreamReader(strDir + Path.DirectorySeparatorChar + CommonDefine.COMMENT_FILE, System.Text.Encoding.UTF8))
                {
                    strCom = inputSdtFile.ReadLine();
                }
            }
            catch
            {
            }
            return strCom;
        }

        /// <summary>
        /// Accepts a value only if it can stand as one folder or file name: not null or empty, not
        /// "." or "..", and free of every character Path.GetInvalidFileNameChars lists, which
        /// includes the directory separator. The import code checks each name read from a .zdt file
        /// with it before joining it into a path.
        /// </summary>
        private static bool IsPlainName(string strName)
        {
            return !string.IsNullOrEmpty(strName) && strName != "." && strName != ".." &&
                   strName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Asks CommonDefine.HideToolFolder to hide the tool's history folder. On success the tool
        /// is removed from the lists, the history panel is redrawn and the tool-info callback is
        /// raised with this tool's index. On failure the returned code and message are logged and
        /// an error box is shown. Returns the result of the hide call.
        /// </summary>
        private bool HideTool(int iTN)
        {
            string strMsg = "";
            int iErr = 0;
            bool bHide = CommonDefine.HideToolFolder(lstToolInfo[iTN].HistoryFolder, ref iErr, ref strMsg);
            if (bHide)
            {
                // The parameter selection is saved before DeleteToolFromList and written back
                // after it, so the selected parameter is the same after the tool is removed.
                int iHistNO = iSelectedParameterNumber;
                DeleteToolFromList(iTN, true);
                iSelectedParameterNumber = iHistNO;
                uctrHistoryList.RenewalTablePanel(lstHistoryInfo, iSelectedHistoryNumber);
                CallBackToolReInfoEvent(this, new ScrewDriverManagement.ToolInfoEventArgs(ScrewDriverComm.Result.OK,
                                                                                          lstToolInfo, 13, iTN));
            }
            else
            {
                CommonDefine.LogWriteLine("ERR", iErr, strMsg);
                MessageBox.Show(Properties.Resources.MSG_FMN15, Properties.Resources.CMNstrMsgCaptionErr,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bHide;
        }

        /*++++++++++++++++++++++++++++++++++++++++++++++++++
            機　能 : callback from found tool user control
                    if clicked tool No != selected tool No
                        show selected tool information
              入　力 :  sender object
                        e change page arguments
              戻り値 : 
              注意事項 : 
         --------------------------------------------------*/
        private void CallBackSelectToolEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            // Only entries whose Type is 2 are treated as a tool to select; any other entry runs
            // the add-tool branch at the end.
            if (lstToolInfo[e.TagNO].Type == 2)
            {
                //現在選択しているツールNOを記録しておく
                int iBackNO = iSelectedToolNumber;
                iSelectedToolNumber = e.TagNO;

                //Parameter Listの編集中確認
                if (iSelectedParameterNumber > -1)
                {
                    // The discard-edit question is asked only when the newly clicked tool is
                    // connected and a parameter is being edited; otherwise only a pending tag-name
                    // edit in the parameter list is cancelled.
                    if ((lstToolInfo[iSelectedToolNumber].Connected) && (bEditingParameter))
                    {
                        uctrToolList.MenuStripONOFF(false);
                        string strMsg = Properties.Resources.MSG_FMN05 + Environment.NewLine;
                        strMsg += Properties.Resources.MSG_CCD15;
                        Form_MessageDialog fmChecking = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation,
                                                                               strMsg, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                        DialogResult dlgrslt = fmChecking.ShowDialog();
                        fmChecking.Dispose();
                        // The dialog returns Yes for the second button. Any other result restores
                        // the old tool, undoes the list selection, rebuilds that tool's parameter
                        // list and returns before the labels change.
                        if (dlgrslt != DialogResult.Yes)
                        {
                            iSelectedToolNumber = iBackNO;
                            uctrToolList.UndoSelection();
                            MakeParameterList(iSelectedToolNumber);
                            return;
                        }
                        SetParameterStatus(false);
                    }
                    else if(iEditingParameterNameNO != -1)
                    {
                        uctrParameterList.CancelEditTagName(iEditingParameterNameNO);
                        iEditingParameterNameNO = -1;
                    }
                }
                //ツールモデル番号、シリアル番号
                label_ModelNumber.Text = (lstToolInfo[iSelectedToolNumber]).ModelNumber;
                label_SerialNumber.Text = (lstToolInfo[iSelectedToolNumber]).SerialNumber;

                // Only a real tool change clears the history selection, the work summary and the
                // grid check state. The history list is rebuilt, and its return value is kept in
                // iFixedListsNumber. Clicking the same tool again leaves these as they were.
                if (iBackNO != iSelectedToolNumber)
                {//ツールが変更される場合
                    iSelectedHistoryNumber = -1;
                    lstWorkSummary.Clear();
                    //作業実績情報リストの更新
                    iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
                    iDGVcheckCount = 0;
                    iSelectedDGVNumber = -1;
                    button_HistoryComment.Enabled = false;
                }
                //ライセンスリストの作成、更新
                MakeParameterList(iSelectedToolNumber);

                // With no parameter selected, the parameter controls are set to non-editing and
                // the parameter list menu is made selectable.
                if (iSelectedParameterNumber == -1)
                {//編集中でない状態での作業履歴の操作なら、
                    SetParameterStatus(false);
                    uctrParameterList.MenuStripMenuSelectable(true);
                }

                if (lstToolInfo[iSelectedToolNumber].Connected)
                {
                    button_MainAux.Enabled = true;

                    //パラメータ情報コントロールの設定
                    SetParameterOfConnectedTool();
                    // For ToolMode 2 or 4 the tool's ParameterInfo is replaced by a clone of a
                    // fresh one that uctrParameter initializes; only ToolMode is carried over from
                    // the old value.
                    if ((lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolMode == 2) ||
                        (lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolMode == 4))
                    {
                        int iSelToolMode = lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolMode;
                        ParameterInfo pi = new ParameterInfo();
                        uctrParameter.Initialize(ref pi);
                        pi.ToolMode = iSelToolMode;
                        lstToolInfo[iSelectedToolNumber].ParameterInfo = pi.Clone();
                    }

                    // When no edit is in progress, the parameter handler is called with tag 2, and
                    // the list is then synced to the parameter selection that results.
                    if (!bEditingParameter)
                    {
                        //パラメータ情報コントロールへの非編集中へ変更
                        CommonDefine.SelectTagEventArgs tag2earg = new CommonDefine.SelectTagEventArgs(2);
                        CallBackSelectParameterEvent(this, tag2earg);
                        uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                    }
                }
                else
                {
                    button_MainAux.Enabled = false;
                }
                //*** 手動/自動操作ボタン
                SimulateButtonONOFF();
                //*** 作業実績削除ボタン
                dataGridViewButtonONOFF();
                //*** 作業実績全選択ボタン
                CheckBox_HistoryAllONOFF();
                //*** 入力可能なパラメータ名数を制限
                ChangeParameterButtonONOFF();
                //*** コメント表示
                textBox_Comment_Leave(this, new System.EventArgs());

                // Graph selection is enabled only when the history list holds entries beyond the
                // iFixedListsNumber fixed ones; for example, a count of 5 against 3 fixed entries
                // enables it.
                if (this.lstHistoryInfo.Count > iFixedListsNumber)
                {//作業実績が存在したら、ボルト締結結果図選択ボタンON
                    uctrParameter.EnableSelectFromGraph(true);
                }
                else
                {
                    uctrParameter.EnableSelectFromGraph(false);
                }
            }
            else
            {//ツールの追加
             //メインメニュー無効
                this.Enabled = false;
                // Add-tool branch: the form stays disabled while Form_SelectTool is modal. On OK,
                // the dialog's tool list is copied into a new list, handed to ctrToolManage and
                // raised through the tool-info callback, and the hidden list is stored next.
                // Cancel only undoes the list selection.
                dataGridView_ColorChange(false);
                //ツール一覧用フォーム
                fmST = new Form_SelectTool(ctrToolManage);
                if (fmST.ShowDialog() == DialogResult.OK)
                {
                    List<ToolInformation> fmTI = new List<ToolInformation> (fmST.ToolInformation);
                    ctrToolManage.SetToolList(fmTI);
                    CallBackToolReInfoEvent(this, new ScrewDriverManagement.ToolInfoEventArgs(ScrewDriverComm.Result.OK,
                                                                                              fmTI, TIMEshowdelay, -1));
                    ctrToolManage.SetHiddenToolList(fmST.HiddenToolInformation);
                }
                else uctrToolList.UndoSelection();
                fmST.Dispose();
                fmST = null;
                // The parameter list is rebuilt for whatever tool is now selected, whether the
                // dialog was accepted or not, and graph selection is turned off when none is
                // selected.
                MakeParameterList(iSelectedToolNumber);
                if (iSelectedToolNumber == -1)
                {
                    uctrParameter.EnableSelectFromGraph(false);
                }
                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
        }
        /*++++++++++++++++++++++++++++++++++++++++++++++++++
            機　能 : ツール情報用ユーザコントロールのボタンが押下された時のコールバック関数
                    履歴ボタン
                    設定ボタン
                    削除ボタン
                    隠すボタン
              入　力 :  sender object
                        e ボタン番号
              戻り値 : 
              注意事項 : 
         --------------------------------------------------*/
        private async void CallBackClickBtnFromUCTLEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            // Each of the four branches disables the form, and each path that reaches the shared
            // end runs the tab refresh and activates the form. A branch that returns early skips
            // that end.
            int iButton = e.ClickButton;
            int toolNo = e.TagNO;
            byte bPageID = 0;

            // History button path: after an optional discard-edit question, the clicked tool is
            // made current. The first work record, if any, is loaded, and Form_HistoryDetails is
            // then shown modally.
            if (iButton == CommonDefine.MENUSTRIP_SETTING)
            {//** 履歴ボタン
                this.Enabled = false;
                dataGridView_ColorChange(false);
                MenuStripONOFF(false);
                if (bEditingParameter)
                {
                    string strMsg = Properties.Resources.MSG_FMN05 + Environment.NewLine;
                    strMsg += Properties.Resources.MSG_CCD15;
                    Form_MessageDialog fmChecking = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation,
                                                                           strMsg, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult dlgrslt = fmChecking.ShowDialog();
                    fmChecking.Dispose();
                    // Declining to discard the edit re-enables the form and returns at once, so no
                    // tool selection or dialog happens.
                    if (dlgrslt != DialogResult.Yes)
                    {
                        this.Enabled = true;
                        dataGridView_ColorChange(true);
                        return;
                    }
                    SetParameterStatus(false);
                    uctrParameter.UndoEditing();
                }
                CommonDefine.SelectTagEventArgs e0;
                e0 = new CommonDefine.SelectTagEventArgs(toolNo);
                // The tool handler is called directly so the history list and the lstToolInfo
                // index used below belong to the clicked tool.
                CallBackSelectToolEvent(this, e0);
                uctrToolList.ChangeSelection(iSelectedToolNumber);

                // Entries past the fixed count mean records exist; the loop picks the index of the
                // first entry whose type is HIST_DATA.
                if ((lstHistoryInfo.Count()) > iFixedListsNumber)
                {
                    int iSelHistNo = -1;
                    for (int i = 0; i < lstHistoryInfo.Count(); i++)
                    {
                        if (lstHistoryInfo[i].iType == CommonDefine.HIST_DATA)
                        {
                            iSelHistNo = i;
                            break;
                        }
                    }
                    CommonDefine.SelectTagEventArgs e1 = new CommonDefine.SelectTagEventArgs(iSelHistNo);
                    CallBackSelectHistoryEvent(this, e1);
                    // CallBackSelectHistoryEvent is async void and cannot be awaited, so this
                    // handler awaits the named wait on a pool thread. That handler clears
                    // bCallBackSelectHistoryEventComplete at its start and sets it at its end, and
                    // the UI thread stays free to finish it meanwhile.
                    await Task.Run(() => WaitCallBackSelectHistoryEventComplete());
                    uctrHistoryList.ChangeSelection(iSelectedHistoryNumber);

                    // The first grid row is selected and read with REQ_HISTORY_DATA_VIEW.
                    // ReadWorkInfo fills bOK and bNG, which are passed on to the details form.
                    iSelectedDGVNumber = 0;
                    dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;
                    bool bOK = false;
                    bool bNG = false;
                    ReadWorkInfo(CommonDefine.REQ_HISTORY_DATA_VIEW, iSelectedDGVNumber, ref bOK, ref bNG, ref bPageID);

                    fmHdetails = new Form_HistoryDetails(lstToolInfo[iSelectedToolNumber],
                                                         clsWorkInfo, lstWorkSummary, bOK, bNG,
                                                         false, true, ctrToolManage);
                }
                else
                {
                    //selected tool has no work record.
                    clsWorkInfo.Summary = null;
                    // With no record, the summary is nulled and the list emptied, so the details
                    // form opens with both result flags false.
                    lstWorkSummary.Clear();

                    fmHdetails = new Form_HistoryDetails(lstToolInfo[iSelectedToolNumber],
                                                         clsWorkInfo, lstWorkSummary, false, false,
                                                         false, true, ctrToolManage);
                }
                // The button handler is attached before the modal call so that clicks in the
                // details form reach CallBackButtonClickEvent while it is open.
                fmHdetails.ButtonClickEvent += new Form_HistoryDetails.ButtonClickEventHandler(CallBackButtonClickEvent);
                fmHdetails.ShowDialog(this);

                // After the dialog closes, the form is re-enabled and the tab view refreshed. The
                // dialog is then disposed and its field nulled, and the history list is rebuilt
                // from the folder as it now stands.
                this.Enabled = true;
                dataGridView_ColorChange(true);
                tabControl_Main_SelectedIndexChanged(sender, new EventArgs());
                fmHdetails.Dispose();
                fmHdetails = null;
                //作業実績情報リストの更新
                iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
            }
            else if (iButton == CommonDefine.MENUSTRIP_DEVICE)
            {//** 設定ボタン
                // Device button path: it uses the same discard-edit question and tool selection as
                // the history path, then shows Form_DeviceOption for the clicked tool.
                this.Enabled = false;
                dataGridView_ColorChange(false);
                MenuStripONOFF(false);
                if (bEditingParameter)
                {
                    string strMsg = Properties.Resources.MSG_FMN05 + Environment.NewLine;
                    strMsg += Properties.Resources.MSG_CCD15;
                    Form_MessageDialog fmChecking = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation,
                                                                           strMsg, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true,false,true);
                    DialogResult dlgrslt = fmChecking.ShowDialog();
                    fmChecking.Dispose();
                    if (dlgrslt != DialogResult.Yes)
                    {
                        this.Enabled = true;
                        dataGridView_ColorChange(true);
                        return;
                    }
                    SetParameterStatus(false);
                    uctrParameter.UndoEditing();
                }
                CommonDefine.SelectTagEventArgs e0;
                e0 = new CommonDefine.SelectTagEventArgs(toolNo);
                CallBackSelectToolEvent(this, e0);
                uctrToolList.ChangeSelection(iSelectedToolNumber);
                
                // The alarm interval is first taken from the tool, so that value is kept if the
                // dialog field turns out to be null after the modal call returns.
                ToolInformation selTi = lstToolInfo[toolNo];
                int iMI = selTi.MainteIntervalAlarm;
                fmDeviceOption = new Form_DeviceOption(selTi, ctrToolManage, this.lstToolInfo);
                fmDeviceOption.ShowDialog();

                // The interval is read back from the dialog only while the field still holds it;
                // after that the dialog is disposed and the field cleared.
                if (fmDeviceOption != null)
                {
                    iMI = fmDeviceOption.MainteIntevalAlarm;
                    fmDeviceOption.Dispose();
                    fmDeviceOption = null;
                }

                // The interval is stored on the selected tool, and the tool is selected again so
                // its controls show the new value.
                lstToolInfo[iSelectedToolNumber].MainteIntervalAlarm = iMI;
                e0 = new CommonDefine.SelectTagEventArgs(iSelectedToolNumber);
                CallBackSelectToolEvent(this, e0);
                uctrToolList.ChangeSelection(iSelectedToolNumber);

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else if (iButton == CommonDefine.MENUSTRIP_DELETE)
            {//*** ツール削除
                //メインメニュー無効
                this.Enabled = false;
                // Delete path: any pending tag-name edit is cancelled first. Deletion needs the
                // Yes result of the warning dialog, whose second button is the delete button.
                dataGridView_ColorChange(false);

                if (iEditingParameterNameNO != -1)
                {
                    uctrParameterList.CancelEditTagName(iEditingParameterNameNO);
                    iEditingParameterNameNO = -1;
                }

                MenuStripONOFF(false);
                
                string strMsg1 = Properties.Resources.MSG_UTT03 + Environment.NewLine;
                strMsg1 += Properties.Resources.MSG_UTT04 + Environment.NewLine + Environment.NewLine;
                strMsg1 += Properties.Resources.MSG_UTT05;

                Form_MessageDialog fmChecking1 = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionWarning,
                                                                        strMsg1, Properties.Resources.CMNbtnCanccel, Properties.Resources.FMNcmsDelete, true, false, true);
                DialogResult dlgrslt1 = fmChecking1.ShowDialog();
                fmChecking1.Dispose();
                if (dlgrslt1 == DialogResult.Yes)
                {
                    // A modeless progress form stays up while the tool's history folder is deleted
                    // recursively on a pool thread. The tool leaves the list only if that deletion
                    // completes without an exception.
                    Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN44);
                    fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                    fmInProcess.Show();
                    string strDir = lstToolInfo[toolNo].HistoryFolder;
                    try
                    {
                        await Task.Run(() => Directory.Delete(strDir, true));
                        DeleteToolFromList(toolNo, false);
                    }
                    catch (Exception ex)
                    {
                        // When the deletion fails, the remaining folder is checked. If any
                        // subfolder still holds a .sdt file at its top level, the tool is kept,
                        // the error is logged and shown, and CreateHiddenFile is called on the
                        // folder. With no such file, the tool is removed anyway.
                        try
                        {
                            // A folder that no longer exists gives an empty array, which leads to
                            // removing the tool.
                            string[] dir = Directory.Exists(strDir) ? Directory.GetDirectories(strDir) : new string[0];
                            int dCt = dir.Length;
                            if (dCt > 0)
                            {
                                bool bFileFound = false;
                                // Example: with two subfolders of which only the second holds .sdt
                                // files, the first is skipped, the second triggers the message
                                // once and the loop stops.
                                for (int i = 0; i < dCt; i++)
                                {
                                    //sdtファイルがあるか調べる
                                    int iFile = Directory.GetFiles(dir[i], ("*" + CommonDefine.EXT_SDT), SearchOption.TopDirectoryOnly).Length;
                                    if (iFile > 0)
                                    {
                                        bFileFound = true;
                                        CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                                        MessageBox.Show(Properties.Resources.MSG_FMN47, Properties.Resources.CMNstrMsgCaptionErr,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        CommonDefine.CreateHiddenFile(strDir, true);
                                        break;
                                    }
                                }
                                // A kept tool that is also the selected one is selected again, so
                                // its lists show what survived.
                                if (bFileFound)
                                {
                                    if (iSelectedToolNumber == toolNo)
                                    {
                                        CommonDefine.SelectTagEventArgs e1 = new CommonDefine.SelectTagEventArgs(iSelectedToolNumber);
                                        CallBackSelectToolEvent(this, e1);
                                    }
                                }
                                else
                                {
                                    DeleteToolFromList(toolNo, false);
                                }
                            }
                            else
                            {
                                DeleteToolFromList(toolNo, false);
                            }
                        }
                        catch (Exception exScan)
                        {
                            // The remaining folder cannot be read, so the tool is kept.
                            CommonDefine.LogWriteLine("ERR", exScan.HResult, exScan.Message);
                            MessageBox.Show(Properties.Resources.MSG_FMN47, Properties.Resources.CMNstrMsgCaptionErr,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // Whatever the outcome, the progress form closes, the history panel is
                    // redrawn, the tool-info callback is raised with the deleted index and the
                    // parameter list is rebuilt.
                    fmInProcess.Close();
                    uctrHistoryList.RenewalTablePanel(lstHistoryInfo, iSelectedHistoryNumber);
                    CallBackToolReInfoEvent(this, new ScrewDriverManagement.ToolInfoEventArgs(ScrewDriverComm.Result.OK,
                                                                                              lstToolInfo, 13, toolNo));
                    MakeParameterList(iSelectedToolNumber);
                }
                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else if (iButton == CommonDefine.MENUSTRIP_HIDE)
            {//*** ツール隠し操作
                //隠す/隠さないの確認
                //メインメニュー無効
                this.Enabled = false;
                // Hide path: HideTool runs only on the Yes result; its result is not used here,
                // because HideTool reports failures itself.
                dataGridView_ColorChange(false);
                MenuStripONOFF(false);
                string strMsg = Properties.Resources.MSG_UTT01 + Environment.NewLine;
                strMsg += Properties.Resources.MSG_UTT02;

                Form_MessageDialog fmChecking = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation,
                                                                       strMsg, Properties.Resources.CMNbtnCanccel, Properties.Resources.FMNcmsHide, true, false, true);
                DialogResult dlgrslt = fmChecking.ShowDialog();
                fmChecking.Dispose();
                if (dlgrslt == DialogResult.Yes)
                {
                    HideTool(toolNo);
                }
                this.Enabled = true;
                dataGridView_ColorChange(true);
                ChangeParameterButtonONOFF();
                MakeParameterList(iSelectedToolNumber);
            }
            else
            {
                // Unknown button codes leave at once; nothing was disabled on this path, so
                // nothing needs restoring.
                return;
            }

            // Common end of the four branches: graph selection is turned off when no tool is left
            // selected, and the tab view is refreshed.
            if (iSelectedToolNumber == -1)
            {
                uctrParameter.EnableSelectFromGraph(false);
            }
            tabControl_Main_SelectedIndexChanged(sender, new EventArgs());
            Activate();
        }

        /*++++++++++++++++++++++++++++++++++++++++++++++++++
            機　能 : 作業履歴情報を更新
              入　力 : sender object
                       e 変更番号
              戻り値 : 
              注意事項 : 
         --------------------------------------------------*/
        private async void CallBackSelectHistoryEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            bool bRslt;
            string strSerialNo = "";
            string strModelNo = "";
            string strTitle = "";
            int iSDTnumber = 0;
            List<string> lstSDTfilename = new List<string>() { };
            List<long> lstSDTfilesize = new List<long>() { };
            string strHFPtop = "";
            string strHFN = "";
            // The old index and the old entry's title are kept so the selection can be restored
            // after a cancel or failure, by index or, after the list is rebuilt, by title.
            int iSHNbfo = this.iSelectedHistoryNumber;

            if (iSelectedHistoryNumber >= 0) strTitle = lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;

            // The new index is stored before the type check, so each branch below works on the
            // entry just clicked; the comment box leave handler runs once the selection has moved.
            this.iSelectedHistoryNumber = e.TagNO;
            textBox_Comment_Leave(this, new EventArgs());

            // An import entry opens a file dialog for .zdt files in the top data folder and
            // unpacks the chosen archive into the history folder.
            if (lstHistoryInfo[iSelectedHistoryNumber].iType == CommonDefine.HIST_ZDTTITLE)
            {//zdtインポートボタンクリック

                this.Enabled = false;
                dataGridView_ColorChange(false);

                string initialDir = "";
                this.openFileDialog_List.FileName = initialDir;
                this.openFileDialog_List.Title = strOpenZdtTitle;
                string strTSDir1 = CommonDefine.TopDataFolderPath;
                this.openFileDialog_List.InitialDirectory = strTSDir1;
                this.openFileDialog_List.Filter = strZdtFile + "(*" + CommonDefine.EXT_ZDT + ") | *" + CommonDefine.EXT_ZDT;
                if (this.openFileDialog_List.ShowDialog() == DialogResult.OK)
                {
                    //中断できない状態であるインジケータを表示
                    Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN43);
                    fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                    fmInProcess.Show();
                    this.Enabled = false;

                    // The archive is read in order on a pool thread: a double, then the serial, an
                    // ignored string, the record folder name and the comment. Next come an Int32
                    // file count, the name and Int64 size of each file, and then every file body
                    // in the same order. The locals written here are captured by the lambda, so
                    // the code after the await sees them.
                    bool result = await System.Threading.Tasks.Task.Run(() =>
                    {
                        bool rslt = false;
                        string strFileName = this.openFileDialog_List.FileName;
                        try
                        {
                            using (BinaryReader sr = new BinaryReader(new FileStream(strFileName, FileMode.Open, FileAccess.Read)))
                            {
                                sr.ReadDouble();    //Format version no
                                strSerialNo = sr.ReadString();        //serial number
                                // A serial, folder name or file name that fails IsPlainName raises
                                // InvalidDataException. The catch below turns it into a false
                                // result, so no path is built from that value.
                                if (!IsPlainName(strSerialNo)) throw new InvalidDataException();
                                sr.ReadString();        //age
                                strModelNo = CommonDefine.GenerateModelNumber(strSerialNo);
                                string strTSDir2 = strHistoryDir;
                                strHFPtop = strTSDir2 + Path.DirectorySeparatorChar + strSerialNo;

                                // There are three cases for the serial. A visible tool needs
                                // nothing. A hidden tool has its "." + serial folder moved to that
                                // tool's HistoryFolder, CreateHiddenFile is called on it, and the
                                // tool leaves the hidden list. An unknown serial gets a new
                                // folder, and CreateHiddenFile is called on it.
                                int iTool = lstToolInfo.FindIndex(n => n.SerialNumber == strSerialNo);
                                List<ToolInformation> lstHTools = ctrToolManage.GetHiddenToolList();
                                int iHTool = lstHTools.FindIndex(n => n.SerialNumber == strSerialNo);
                                if (iTool == -1)
                                {
                                    if (iHTool == -1)
                                    {
                                        //ツールフォルダが既存でなければ、作る
                                        Directory.CreateDirectory(strHFPtop);
                                        CommonDefine.CreateHiddenFile(strHFPtop, true);
                                    }
                                    else
                                    {
                                        string strTSDir3 = strHistoryDir;
                                        Directory.Move(strTSDir3 + Path.DirectorySeparatorChar + "." + strSerialNo, lstHTools[iHTool].HistoryFolder);
                                        CommonDefine.CreateHiddenFile(lstHTools[iHTool].HistoryFolder, true);
                                        ctrToolManage.RemoveHiddenToolList(iHTool);
                                    }
                                }
                                strHFN = sr.ReadString();
                                if (!IsPlainName(strHFN)) throw new InvalidDataException();
                                string strHFP = strHFPtop + Path.DirectorySeparatorChar + strHFN;

                                // A history entry is appended only when the record folder is new.
                                // If the folder already exists, its files are simply overwritten
                                // below.
                                if (!Directory.Exists(strHFP))
                                {
                                    Directory.CreateDirectory(strHFP);
                                    //作業実績情報リストの更新
                                    UserControl_HistoryList.HistParaListInfo info = new UserControl_HistoryList.HistParaListInfo();
                                    info.iListNumber = lstHistoryInfo.Count;
                                    info.iType = CommonDefine.HIST_DATA;
                                    // A 14-character folder name is parsed with seconds, and any
                                    // other length without them. A name that fits neither pattern
                                    // throws, and the import then reports failure.
                                    if (strHFN.Length == 14)
                                        info.dtTagTitle = DateTime.ParseExact(strHFN, "yyyyMMddHHmmss", null);
                                    else
                                        info.dtTagTitle = DateTime.ParseExact(strHFN, "yyyyMMddHHmm", null);
                                    lstHistoryInfo.Add(info);
                                }
                                // An empty comment writes no comment file. If WriteComment fails
                                // on a non-empty comment, the files are not extracted and the
                                // result stays false.
                                string strCom = sr.ReadString();
                                bRslt = true;
                                if (strCom != "")
                                {
                                    bRslt = WriteComment(strCom, strHFP);
                                }
                                if (bRslt || strCom == "")
                                {
                                    // All name and size headers come before the bodies, so two
                                    // passes are needed. Each size is cast to int for ReadBytes,
                                    // and each body is written with File.WriteAllBytes into the
                                    // record folder.
                                    iSDTnumber = sr.ReadInt32();        //sdt file number in the zdt file
                                    for (int i = 0; i < iSDTnumber; i++)
                                    {
                                        string strFname = sr.ReadString();
                                        if (!IsPlainName(strFname)) throw new InvalidDataException();
                                        lstSDTfilename.Add(strFname);
                                        long iFSize = sr.ReadInt64();
                                        lstSDTfilesize.Add(iFSize);
                                    }
                                    for (int i = 0; i < iSDTnumber; i++)
                                    {
                                        byte[] sFile;
                                        sFile = sr.ReadBytes((int)lstSDTfilesize[i]);
                                        File.WriteAllBytes((strHFP + Path.DirectorySeparatorChar + (string)(lstSDTfilename[i])), sFile);
                                    }
                                    rslt = true;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        return rslt;
                    });
                    // After the background read, the progress form closes and the form is enabled
                    // before the result is handled.
                    fmInProcess.Close();
                    this.Enabled = true;
                    if(result)
                    {
                        // After an import succeeds, the tool list is rebuilt from the history
                        // folder. The imported tool is then found by serial and selected, and the
                        // new record is selected by folder name; finally the grid check state is
                        // reset.
                        ctrToolManage.MakeToolList(strHistoryDir);
                        Form_MessageDialog fmMsg = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo,
                                                                                           Properties.Resources.MSG_CEC05, Properties.Resources.CMNbtnOK,
                                                                                           null, "", false);
                        fmMsg.ShowDialog(this);
                        fmMsg.Dispose();
                        CommonDefine.SelectTagEventArgs ee2 = new CommonDefine.SelectTagEventArgs(lstToolInfo.FindIndex(n => n.SerialNumber == strSerialNo));
                        CallBackSelectToolEvent(this, ee2);
                        uctrToolList.RenewalTablePanel(lstToolInfo);
                        uctrToolList.ChangeSelection(iSelectedToolNumber);

                        SelectNewHistory(strHFN);

                        iDGVcheckCount = 0;
                        iSelectedDGVNumber = -1;
                        dataGridViewButtonONOFF();
                        CheckBox_HistoryAllONOFF();
                    }
                    else
                    {
                        // A failed import restores the previous history index and undoes the list
                        // selection; a cancelled file dialog does the same below.
                        MessageBox.Show(this, Properties.Resources.MSG_CEC03, Properties.Resources.CMNstrMsgCaptionZdtErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        iSelectedHistoryNumber = iSHNbfo;
                        uctrHistoryList.UndoSelection();
                    }
                }
                else
                {//cancel was selected in dialog
                    iSelectedHistoryNumber = iSHNbfo;
                    uctrHistoryList.UndoSelection();
                }
                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else if (lstHistoryInfo[iSelectedHistoryNumber].iType == CommonDefine.HIST_MAKE_NEW_DATA)
            {//get data from tool button clicked
                // A get-data entry asks DisplayAcquireConfirm first. Yes fetches records from the
                // tool, Abort clears the history selection, and any other result restores the
                // previous one.
                this.Enabled = false;
                dataGridView_ColorChange(false);

                //データがあるかチェックして、あればデータ取得ボタンを選択したかどうかの確認ダイアログを表示
                DialogResult dlgrslt = DisplayAcquireConfirm(false);

                if(dlgrslt == DialogResult.Yes)
                {
                    // The fetch is awaited with the selected tool's COM name and serial. On
                    // success the new record folder is selected, and a keep/delete dialog then
                    // decides what happens to the data in the tool.
                    ScrewDriverManagement.ScrewDriverResult sdRslt = await ctrToolManage.GetWorkInfoFromTool(lstToolInfo[iSelectedToolNumber].COMname,
                                                                                                             lstToolInfo[iSelectedToolNumber].SerialNumber);
                    if (sdRslt.bResult)
                    {
                        CommonDefine.MakeSoundToolUSB();
                        SelectNewHistory(sdRslt.strFolderName);

                        string strMsg = sdRslt.strDialogMessage + Environment.NewLine + Environment.NewLine + Properties.Resources.MSG_FMN28;

                        fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleAcquireData,
                                                              strMsg, Properties.Resources.FMNcmsKeep, Properties.Resources.FMNcmsDelete, true, sdRslt.icnDialog);
                        this.Enabled = false;
                        dlgrslt = fmMsgBoxTool.ShowDialog(this);
                        // The dialog field is checked again after the modal call. Yes, from the
                        // delete button, makes ClearWorkInfoInTool erase the tool's data, and any
                        // other result passes false.
                        if (fmMsgBoxTool != null)
                        {
                            fmMsgBoxTool.Dispose();
                            fmMsgBoxTool = null;

                            bool bDel = false;
                            if(dlgrslt == System.Windows.Forms.DialogResult.Yes)
                            {
                                bDel = true;
                            }
                            sdRslt = await ctrToolManage.ClearWorkInfoInTool(lstToolInfo[iSelectedToolNumber].COMname, bDel);
                            // An open graph window takes precedence over the details window. The
                            // last grid row is read and pushed into whichever one is open.
                            if (fmSFG != null)
                            {//作業グラフが開いている時
                                iSelectedDGVNumber = dataGridView_History.Rows.Count - 1;
                                dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;
                                bool bOK = false;
                                bool bNG = false;
                                byte bPage = 0;
                                ReadWorkInfo(CommonDefine.REQ_HISTORY_DATA_VIEW, iSelectedDGVNumber, ref bOK, ref bNG, ref bPage);
                                fmSFG.RenewalWork(clsWorkInfo, lstWorkSummary, bOK, bNG);
                            }
                            else if (fmHdetails != null)
                            {
                                iSelectedDGVNumber = dataGridView_History.Rows.Count - 1;
                                dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;
                                bool bOK = false;
                                bool bNG = false;
                                byte bPage = 0;
                                ReadWorkInfo(CommonDefine.REQ_HISTORY_DATA_VIEW, iSelectedDGVNumber, ref bOK, ref bNG, ref bPage);
                                fmHdetails.RenewalHistory(clsWorkInfo, lstWorkSummary, bOK, bNG);
                            }
                            iDGVcheckCount = 0;
                            iSelectedDGVNumber = -1;
                            dataGridViewButtonONOFF();
                            CheckBox_HistoryAllONOFF();
                            uctrParameter.EnableSelectFromGraph(true);
                            CommonDefine.MakeSoundToolUSB();
                        }
                    }
                    else
                    {
                        // When the fetch fails, a null icon shows the message in an info dialog
                        // and any icon shows an error box. Setting TopMost on and off brings the
                        // form to the front without leaving it topmost.
                        CommonDefine.MakeSoundToolUSB();
                        if (sdRslt.icnDialog == null)
                        {
                            TopMost = true;
                            TopMost = false;
                            Form_MessageDialog fmMsg = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo,
                                                                          sdRslt.strDialogMessage, Properties.Resources.CMNbtnOK, null, "", false);
                            fmMsg.ShowDialog();
                            fmMsg.Dispose();
                        }
                        else
                        {
                            MessageBox.Show(sdRslt.strDialogMessage, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // The earlier entry is looked up by its saved title. If it is at the same
                        // index, only the list selection is undone; otherwise it is selected and
                        // reloaded through this handler, with the same wait as the button handler.
                        iSelectedHistoryNumber = lstHistoryInfo.FindIndex(n => n.strTagTitle == strTitle);
                        if (iSelectedHistoryNumber == iSHNbfo)
                        {
                            uctrHistoryList.UndoSelection();
                        }
                        else
                        {
                            uctrHistoryList.ChangeSelection(iSelectedHistoryNumber);
                            CommonDefine.SelectTagEventArgs eHMC = new CommonDefine.SelectTagEventArgs(iSelectedHistoryNumber);
                            CallBackSelectHistoryEvent(this, eHMC);
                            await Task.Run(() => WaitCallBackSelectHistoryEventComplete());
                        }
                    }
                    // Focus returns to the main form only when no offset, graph or details window
                    // is open; otherwise the graph window, or else the details window's graph, is
                    // activated.
                    if ((fmOfst == null) && (fmSFG == null) && (fmHdetails == null))
                    {
                        Activate();
                    }
                    else if (fmSFG != null)
                    {
                        fmSFG.ActivateForm();
                    }
                    else if (fmHdetails != null)
                    {
                        fmHdetails.ActivateSFGform();
                    }
                }
                else if(dlgrslt == System.Windows.Forms.DialogResult.Abort)
                {//データがないとき
                    // An Abort result leaves no history entry selected.
                    iSelectedHistoryNumber = -1;
                }
                else
                {//no was selected in dialog
                    iSelectedHistoryNumber = iSHNbfo;
                    if((fmHdetails == null) && (fmSFG == null))
                    {
                        uctrHistoryList.UndoSelection();
                    }
                }
                // The form is re-enabled here only when neither the details nor the graph window
                // is open.
                if ((fmHdetails == null) && (fmSFG == null))
                {
                    this.Enabled = true;
                    dataGridView_ColorChange(true);
                }
            }
            else
            {
                // Any other entry loads a stored history folder. The tabs, tool panel and menu
                // stay disabled and the completion flag stays false until loading ends.
                dataGridView_ColorChange(false);
                tabControl_Main.Enabled = false;
                panel_ToolList.Enabled = false;
                menuStrip_Main.Enabled = false;
                bCallBackSelectHistoryEventComplete = false;

                if (lstHistoryInfo[iSelectedHistoryNumber].iType == CommonDefine.HIST_DATA)
                {
                    // The Japanese setting shows year/month/day; other languages use an en-US
                    // pattern with an abbreviated month name followed by day and year.
                    if (strSelLanguage.Equals(CommonDefine.LANGUAGE_JP))
                        label_HistoryTitle.Text = (lstHistoryInfo[iSelectedHistoryNumber].dtTagTitle).ToString("yyyy/MM/dd HH:mm:ss");
                    else label_HistoryTitle.Text = (lstHistoryInfo[iSelectedHistoryNumber].dtTagTitle).
                                                    ToString("MMM./dd/yyyy HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
                }
                else
                {//offset nuber
                    label_HistoryTitle.Text = strOffset;
                }

                // The folder is the tool's history folder plus the entry's tag title. The comment
                // is read from it except for offset entries, whose comment is set empty.
                string strTSDir = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar +
                                  lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;
                if (lstHistoryInfo[iSelectedHistoryNumber].iType != CommonDefine.HIST_OFFSET_NUM)
                {
                    strHistoryComment = ReadComment(strTSDir);
                    label_HistoryComment.Text = strHistoryComment;
                }
                else
                {
                    strHistoryComment = "";
                    label_HistoryComment.Text = strHistoryComment;
                }

                // The work list is refreshed from the folder and its wait is awaited on a pool
                // thread. The completion flag is set only afterwards, so callers waiting on it see
                // a fully loaded list.
                UpdateWorkListInHistory(strTSDir);
                await Task.Run(() => WaitUpdateWorkListInHistoryComplete());

                bCallBackSelectHistoryEventComplete = true;
                dataGridView_ColorChange(true);
                panel_ToolList.Enabled = true;
                tabControl_Main.Enabled = true;
                menuStrip_Main.Enabled = true;
            }
        }
    }
}
