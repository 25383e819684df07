/*
 * Handles the main form's callbacks from its tool, history and parameter list controls and from
 * tool connection notifications. Deleting a history entry removes its folder on a worker thread,
 * rebuilds the history list, and reselects the same index if the deleted entry was the one shown.
 * Parameter entries are deleted as files or renamed in place, and selecting one either displays it
 * or, for special entry types, opens a CSV import or an add-preset dialog. The first connection
 * notification builds the tool list with a virtual entry at index 0, creates the list and
 * parameter controls, and wires their events back to these handlers; later notifications rebuild
 * that list, keep the selection by serial number, and update any open child forms. The handlers
 * share the selected tool, history and parameter indices and the editing flags, and several call
 * each other directly to reuse the selection logic.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// データ履歴管理画面クラス
    /// </summary>
    public partial class Form_Main : Form
    {
        #region イベントコールバック [Event Callback]

        #region ツール履歴削除ボタンクリックイベント [Tool history delete button click event]
        /// <summary>
        /// ツール履歴削除ボタンクリックイベントコールバック処理
        /// </summary>
        /// <remarks>
        /// ユーザコントロール：履歴スペースにあるツール履歴削除ボタンがクリックされた時に行うコールバック処理を記述します
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void CallBackClickBtnFromUCHLEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            // Only button code 12 is acted on; any other code from the history list control leaves
            // this handler with no effect.
            if (e.ClickButton == 12)
            {
                // TagNO indexes lstHistoryInfo, and the folder to remove is the selected tool's
                // HistoryFolder joined with the entry's title. This means iSelectedToolNumber must
                // point at a real tool when the button is clicked.
                UserControl_HistoryList.HistParaListInfo info = lstHistoryInfo[e.TagNO];
                string strFolder = lstToolInfo[iSelectedToolNumber].HistoryFolder + System.IO.Path.DirectorySeparatorChar + info.strTagTitle;
                // The form and the grid colouring are switched off while the confirmation and the
                // deletion run. Every path, including a cancelled dialog, reaches the re-enable
                // steps at the end.
                this.Enabled = false;
                dataGridView_ColorChange(false);
                string strMsg = Properties.Resources.MSG_FMN16 + System.Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD15;
                // The confirmation dialog is built with Cancel and OK captions and disposed right
                // after ShowDialog, so only the returned result is used afterwards.
                Form_MessageDialog fmMD = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg,
                                                                Properties.Resources.CMNbtnCanccel,
                                                                Properties.Resources.CMNbtnOK, true, false, true);
                DialogResult dlgRet = fmMD.ShowDialog();
                fmMD.Dispose();
                // Deletion only happens when the dialog returns DialogResult.Yes; any other result
                // goes straight to re-enabling the form.
                if (dlgRet == DialogResult.Yes)
                {
                    // The progress form is shown modeless so it stays visible while the delete
                    // runs, and it is closed whether or not the delete threw.
                    Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN39);
                    fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                    fmInProcess.Show();
                    try
                    {
                        // The recursive delete runs through Task.Run so the UI thread stays
                        // responsive for the progress form. Awaiting it brings execution back to
                        // the UI thread before the grid and list are touched below.
                        await Task.Run(() => System.IO.Directory.Delete(strFolder, true));
                    }
                    catch (Exception er)
                    {
                        // .sdt fileチェックは過去バージョンのフォルダー構成用
                        // .sdt file check is for previous version folder structure
                        if (System.IO.Directory.Exists(strFolder) &&
                            System.IO.Directory.GetFiles(strFolder, "*.sdt", System.IO.SearchOption.TopDirectoryOnly).Length > 0)
                        {
                            // An exception is only logged and shown when the folder still exists
                            // and still holds .sdt files at its top level. Otherwise it is dropped
                            // and the list is rebuilt as if the delete succeeded.
                            CommonDefine.LogWriteLine("ERR", er.HResult, er.Message);
                            _ = MessageBox.Show(Properties.Resources.MSG_FMN47, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // The progress form is closed before any list rebuild, so it never overlaps
                    // the reselect that follows.
                    fmInProcess.Close();
                    // When the deleted entry was the one being displayed, the grid state is reset.
                    // Its columns are rebuilt before the history-select handler is re-run for the
                    // same index, and the code then waits on a worker thread until
                    // WaitCallBackSelectHistoryEventComplete returns.
                    if (iSelectedHistoryNumber == e.TagNO)
                    {
                        iDGVcheckCount = 0;
                        iSelectedDGVNumber = -1;
                        dataGridViewButtonONOFF();
                        dataGridView_History.Columns.Clear();
                        ConstructDGVcolumn();
                        CommonDefine.SelectTagEventArgs arg = new CommonDefine.SelectTagEventArgs(iSelectedHistoryNumber);
                        CallBackSelectHistoryEvent(this, arg);
                        await Task.Run(() => WaitCallBackSelectHistoryEventComplete());
                    }

                    // MakeHistoryList returns how many fixed entries lead the list. Selecting from
                    // the graph is enabled only when real entries exist beyond them; for example,
                    // 5 entries with 2 fixed enables it, while 2 entries with 2 fixed disables it.
                    iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
                    if (lstHistoryInfo.Count > iFixedListsNumber)
                    {
                        uctrParameter.EnableSelectFromGraph(true);
                    }
                    else
                    {
                        uctrParameter.EnableSelectFromGraph(false);
                    }
                    // A negative index after the rebuild means nothing is selected, so the comment
                    // button is disabled and the work summary emptied.
                    if (iSelectedHistoryNumber < 0)
                    {
                        button_HistoryComment.Enabled = false;
                        lstWorkSummary.Clear();
                    }
                    CheckBox_HistoryAllONOFF();
                }
                // Re-enabling the form, restoring the grid colouring and activating the window run
                // on both the confirmed and the cancelled path.
                this.Enabled = true;
                dataGridView_ColorChange(true);
                Activate();
            }
        }
        #endregion ツール履歴削除ボタンクリックイベント [Tool history delete button click event]

        #region パラメータリスト選択イベント [Parameter list selection event]
        /// <summary>
        /// パラメータリスト選択イベントコールバック処理
        /// </summary>
        /// <remarks>
        /// ユーザコントロール：パラメータスペースにあるパラメータリスト選択テーブルが選択された時に行うコールバック処理を記述します
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallBackSelectParameterEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            // tinfo stays null unless the chosen entry has type -1. In that case the selected
            // tool's information is handed to SelectList.
            ToolInformation tinfo = null;
            string strComment = "";
            string strPresetName = "";
            ParameterInfo info = new ParameterInfo();

            // Parameter名の修正時は、元に戻す
            // Undo parameter name correction
            if (iEditingParameterNameNO != -1)
            {
                // A pending rename is cancelled first, using the index recorded by the edit button
                // in CallBackClickBtnFromUCPLEvent, so a half-typed name is not kept when the
                // selection moves.
                uctrParameterList.CancelEditTagName(iEditingParameterNameNO);
                iEditingParameterNameNO = -1;
            }

            // パラメータが編集中
            // The parameter is being edited
            if (bEditingParameter)
            {
                // The list's menu strip is turned off before asking whether to discard unsaved
                // parameter edits.
                uctrParameterList.MenuStripONOFF(false);
                string strMSGtitle = Properties.Resources.CMNstrMsgTitleConfirmation;
                string strMSGMsg = Properties.Resources.MSG_FMN05 + System.Environment.NewLine;
                strMSGMsg += Properties.Resources.MSG_CCD15;
                Form_MessageDialog fmMD = new Form_MessageDialog(strMSGtitle, strMSGMsg, Properties.Resources.CMNbtnNO,
                                                                Properties.Resources.CMNbtnYES, true, false, true);
                DialogResult dlgRet = fmMD.ShowDialog();
                fmMD.Dispose();
                // Any answer other than Yes puts the list's selection back and leaves
                // iSelectedParameterNumber untouched, so the current parameter stays on screen.
                if (dlgRet != DialogResult.Yes)
                {
                    // 選択操作を戻す
                    // Undo selection operation
                    uctrParameterList.UndoSelection();
                    return;
                }
                // On Yes, the editing status is cleared and the parameter control's edits are
                // undone before the new selection is applied.
                SetParameterStatus(false);
                uctrParameter.UndoEditing();
            }
            // The previous index is kept so every failed or cancelled branch below can restore it
            // together with the list control's selection.
            int iOldNumber = iSelectedParameterNumber;
            iSelectedParameterNumber = e.TagNO;

            // The comment box's leave handler is called directly, after the new index has been
            // stored.
            textBox_Comment_Leave(this, new EventArgs());

            // プリセットインポート用の選択
            // Selection for importing presets
            if (lstParameterInfo[iSelectedParameterNumber].iType == -2)
            {
                // This branch opens a CSV file picker instead of displaying a parameter. The
                // picker starts in the top data folder with an empty file name, and its filter is
                // built as a description followed by "(*ext) | *ext".
                this.Enabled = false;
                dataGridView_ColorChange(false);
                string csv = "";
                openFileDialog_List.FileName = csv;
                openFileDialog_List.Title = strOpenCsvTitle;
                string strInitDir = CommonDefine.TopDataFolderPath;
                openFileDialog_List.InitialDirectory = strInitDir;
                openFileDialog_List.Filter = strCsvFile + "(*" + CommonDefine.EXT_CSV + ") | *" + CommonDefine.EXT_CSV;

                if (openFileDialog_List.ShowDialog() == DialogResult.OK)
                {
                    csv = openFileDialog_List.FileName;
                    ExportCsv clsCsv = new ExportCsv(1);
                    // The parameter folder is created if absent, because the import writes the
                    // preset into it.
                    if (!System.IO.Directory.Exists(strParameterDir))
                    {
                        System.IO.Directory.CreateDirectory(strParameterDir);
                    }
                    // Read_ParameterInformation fills strPresetName and info by reference. On
                    // success the list is rebuilt and this handler is re-entered with the index of
                    // the entry whose title equals the imported preset name.
                    if (clsCsv.Read_ParameterInformation(csv, strParameterDir, ref strPresetName, ref info))
                    {
                        MakeParameterList(iSelectedToolNumber, false);
                        CommonDefine.SelectTagEventArgs evt = new CommonDefine.SelectTagEventArgs(lstParameterInfo.FindIndex(n => n.strTagTitle == strPresetName));
                        CallBackSelectParameterEvent(this, evt);
                        uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                    }
                    else
                    {
                        // A failed import or a cancelled picker both restore the old index and the
                        // list control's selection.
                        iSelectedParameterNumber = iOldNumber;
                        uctrParameterList.UndoSelection();
                    }
                }
                else
                {
                    iSelectedParameterNumber = iOldNumber;
                    uctrParameterList.UndoSelection();
                }

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            // プリセット追加用の選択
            // Selection to add preset
            else if (lstParameterInfo[iSelectedParameterNumber].iType == -5)
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);
                // The model list index is looked up with the full model string before it is
                // shortened. For example, a six-character model string is searched as is, and then
                // its first five characters go to the dialog.
                string strModel = lstToolInfo[iSelectedToolNumber].ModelNumber; // Model Number
                int index = CommonDefine.ListModelType.IndexOf(strModel);
                strModel = strModel.Substring(0, strModel.Length - 1);

                Form_AddPreset fm = new Form_AddPreset(strModel);
                // The dialog runs modally, and its PresetValue is read before Dispose.
                fm.ShowDialog(this);
                Form_AddPreset.PresetData retData = fm.PresetValue;
                fm.Dispose();

                // Only the add button proceeds; any other button restores the previous selection.
                if (retData.btn.Equals(Form_AddPreset.BUTTON_ADD))
                {
                    // The new preset's path is the parameter folder plus the entered name plus the
                    // parameter extension. CheckFileName must accept it, otherwise the previous
                    // selection is restored.
                    string strPresetFileName = strParameterDir + System.IO.Path.DirectorySeparatorChar + retData.name + CommonDefine.EXT_PRAM;
                    if (CommonDefine.CheckFileName(strPresetFileName))
                    {
                        // Default values for the model index are loaded into the parameter
                        // control, copied into a new ParameterInfo, and given tool mode 1 and the
                        // entered comment. The result is saved, and the save result is discarded.
                        uctrParameter.LoadInitParameter(index);
                        ParameterInfo infoNew = new ParameterInfo();
                        uctrParameter.Initialize(ref infoNew, false);
                        infoNew.ToolMode = 1;
                        infoNew.Comment = retData.comment;
                        _ = CommonDefine.SaveParameter(strPresetFileName, infoNew);
                        // After the list is rebuilt, the new entry is found by name and selected
                        // through this same handler. The simulate and change buttons are then
                        // refreshed for it.
                        MakeParameterList(iSelectedToolNumber, false);
                        CommonDefine.SelectTagEventArgs evt = new CommonDefine.SelectTagEventArgs(lstParameterInfo.FindIndex(n => n.strTagTitle == retData.name));
                        CallBackSelectParameterEvent(this, evt);
                        uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                        SimulateButtonONOFF();
                        ChangeParameterButtonONOFF();
                    }
                    else
                    {
                        iSelectedParameterNumber = iOldNumber;
                        uctrParameterList.UndoSelection();
                    }
                }
                else
                {
                    iSelectedParameterNumber = iOldNumber;
                    uctrParameterList.UndoSelection();
                }

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            // パラメータ表示
            // Parameter display
            else
            {
                // Type -1 entries get the selected tool's information, and on success they are
                // labelled with the connected-tool caption and an empty comment instead of their
                // title and comment.
                if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
                {
                    tinfo = lstToolInfo[iSelectedToolNumber];
                }
                // SelectList reports OK, ILLEGAL_VALUE or another result. It also returns the
                // entry's comment by reference for the label below.
                CommonDefine.SYNETIX_RESULT retPara = uctrParameter.SelectList(lstParameterInfo[iSelectedParameterNumber], tinfo, ref strComment);
                if (retPara == CommonDefine.SYNETIX_RESULT.OK)
                {
                    uctrParameter.ChangeOption(clsSettingInfo);
                    if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
                    {
                        label_ParameterTitle.Text = strConnectedToolLabelText;
                        label_ParameterComment.Text = "";
                    }
                    else
                    {
                        label_ParameterTitle.Text = lstParameterInfo[iSelectedParameterNumber].strTagTitle;
                        label_ParameterComment.Text = strComment;
                    }
                }
                else if (retPara == CommonDefine.SYNETIX_RESULT.ILLEGAL_VALUE)
                {
                    // With ILLEGAL_VALUE a warning is shown, but the options are still applied,
                    // and the labels are set to the connected-tool caption whatever the entry's
                    // type.
                    _ = MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    uctrParameter.ChangeOption(clsSettingInfo);
                    label_ParameterTitle.Text = strConnectedToolLabelText;
                    label_ParameterComment.Text = "";
                }
                else
                {
                    // Any other result reverts to the previous index. When that index is valid,
                    // the previous entry is loaded again so the parameter control matches the
                    // restored list selection.
                    iSelectedParameterNumber = iOldNumber;
                    uctrParameterList.UndoSelection();
                    if (iSelectedParameterNumber >= 0)
                    {
                        if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
                        {
                            tinfo = lstToolInfo[iSelectedToolNumber];
                        }
                        _ = uctrParameter.SelectList(lstParameterInfo[iSelectedParameterNumber], tinfo, ref strComment);
                        uctrParameter.ChangeOption(clsSettingInfo);
                    }
                }
                SimulateButtonONOFF();
                // With no tool selected, picking from the graph stays disabled regardless of the
                // parameter shown.
                if (iSelectedToolNumber == -1)
                {
                    uctrParameter.EnableSelectFromGraph(false);
                }
            }
            // The parameter buttons are refreshed on every path that returns normally, including
            // the import and add-preset branches.
            ChangeParameterButtonONOFF();
        }
        #endregion パラメータリスト選択イベント [Parameter list selection event]

        #region パラメータリスト削除ボタンクリックイベント [Parameter List Delete Button Click Event]
        /// <summary>
        /// パラメータリスト削除ボタンクリックイベントコールバック処理
        /// </summary>
        /// <remarks>
        /// ユーザコントロール：パラメータスペースにあるパラメータリスト削除ボタンがクリックされた時に行うコールバック処理を記述します
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallBackClickBtnFromUCPLEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            // ボタン：削除
            // Button: Delete
            if (e.ClickButton == 12)
            {
                // The preset file is located by the entry's title plus the parameter extension
                // inside the parameter folder. The title shown in the list must therefore match
                // the file name.
                UserControl_HistoryList.HistParaListInfo info = lstParameterInfo[e.TagNO];
                string strFile = strParameterDir + System.IO.Path.DirectorySeparatorChar + info.strTagTitle + CommonDefine.EXT_PRAM;
                this.Enabled = false;
                string strMsg = Properties.Resources.MSG_FMN30 + System.Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD15;
                Form_MessageDialog fmMD = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg,
                                                                Properties.Resources.CMNbtnCanccel,
                                                                Properties.Resources.CMNbtnOK, true, false, true);
                DialogResult dlgRet = fmMD.ShowDialog();
                fmMD.Dispose();
                // The file is deleted only on DialogResult.Yes, and only if it still exists; a
                // missing file shows an error and leaves the list as it was.
                if (dlgRet == DialogResult.Yes)
                {
                    if (System.IO.File.Exists(strFile))
                    {
                        System.IO.File.Delete(strFile);
                        // After deletion the list is rebuilt, editing status is cleared and any
                        // recorded rename index is reset, because indices may have shifted.
                        MakeParameterList(iSelectedToolNumber, false);
                        SetParameterStatus(false);
                        iEditingParameterNameNO = -1;
                    }
                    else
                    {
                        _ = MessageBox.Show(Properties.Resources.MSG_FMN17, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
                this.Enabled = true;
            }
            // ボタン：編集
            // Button: Edit
            else if (e.ClickButton == 14)
            {
                // Code 14 only records which entry is being renamed. CallBackChangeTagNameEvent
                // clears it when the rename ends, and CallBackSelectParameterEvent cancels the
                // rename if the selection moves first.
                iEditingParameterNameNO = e.TagNO;
            }
        }
        #endregion パラメータリスト削除ボタンクリックイベント [Parameter List Delete Button Click Event]

        #region パラメータ名変更イベント [Change Parameter Name Event]
        /// <summary>
        /// パラメータ名変更イベントコールバック処理
        /// </summary>
        /// <remarks>
        /// ユーザコントロール：パラメータスペースにあるパラメータ名が変更された時に行うコールバック処理を記述します
        /// </remarks>
        /// <param name="sender">event sender</param>
        /// <param name="e">event parameters</param>
        private void CallBackChangeTagNameEvent(object sender, UserControl_HistoryTag.ChangeTagNameEventArgs e)
        {
            // A TagNO of -1 carries no rename; the editing index is still cleared below.
            if (e.TagNO != -1)
            {
                // The entry is copied out, given the new title and stored back into the list, so
                // later lookups by title, such as the delete path, use the new name.
                UserControl_HistoryList.HistParaListInfo info = lstParameterInfo[e.TagNO];
                info.strTagTitle = e.TagName;
                lstParameterInfo[e.TagNO] = info;
                // Only when the renamed entry is the one displayed are the parameter control's
                // file name and the title label updated, with the editing marker appended while
                // edits are pending.
                if (e.TagNO == iSelectedParameterNumber)
                {
                    uctrParameter.DispFileName = e.TagName;
                    if (bEditingParameter)
                    {
                        label_ParameterTitle.Text = e.TagName + " " + strEditing;
                    }
                    else
                    {
                        label_ParameterTitle.Text = e.TagName;
                    }
                }
            }
            // 名前の編集は終了
            // Name editing has ended
            iEditingParameterNameNO = -1;
        }
        #endregion パラメータ名変更イベント [Change Parameter Name Event]

        #region ミニコンピュータ接続情報変更イベント [Mini Computer Connected Status Change Event]
        /// <summary>
        /// ミニコンピュータ接続情報変更イベントコールバック処理
        /// </summary>
        /// <remarks>
        /// ミニコンピュータの接続情報が変更された時に行うコールバック処理を記述します
        /// </remarks>
        /// <param name="sender">event sender</param>
        /// <param name="e">event parameters</param>
        private void CallBackToolInfoEvent(object sender, ScrewDriverManagement.ToolInfoEventArgs e)
        {
            // The list is rebuilt from scratch, and index 0 is always a virtual entry with type
            // -4, not connected and enabled, which the code marks as used for offset reference.
            ToolInformation tinfo = new ToolInformation();
            lstToolInfo.Clear();

            // Offset参照用に仮想ツール設定。
            // Virtual tool setting for offset reference.
            tinfo.ListNumber = 0;
            tinfo.Type = -4;
            tinfo.HistoryFolder = null;
            tinfo.SerialNumber = Properties.Resources.FMNstrOpenTool;
            tinfo.ModelNumber = Properties.Resources.FMNstrOpenTool;
            tinfo.Icon = 0;
            tinfo.Connected = false;
            tinfo.Enable = true;
            tinfo.ParameterInfo = null;
            tinfo.IndividualVariation = false;
            tinfo.LastAccess = DateTime.Now;
            lstToolInfo.Add(tinfo);

            int iconnectedNO;
            // Reported tools are appended only on an OK result and numbered from 1. For example,
            // two reported tools give ListNumbers 0 (virtual), 1 and 2.
            if (e.Tresult == ScrewDriverComm.Result.OK)
            {
                int iMax = e.Tinfo.Count;
                for (int ii = 0; ii < iMax; ii++)
                {
                    tinfo = e.Tinfo[ii];
                    tinfo.ListNumber = ii + 1;
                    lstToolInfo.Add(tinfo);
                }
            }
            // This uses iSelectedToolNumber as it stands before it is reset to -1 further down.
            MakeParameterList(iSelectedToolNumber, false);

            // The tool, history and parameter list controls and the parameter control are created
            // here and added to their panels. The history and parameter lists share the tool list
            // control and receive the form and their tab pages as parents.
            uctrToolList = new UserControl_ToolList(lstToolInfo);
            uctrToolList.TabStop = false;
            panel_ToolList.Controls.Add(uctrToolList);
            uctrHistoryList = new UserControl_HistoryList(uctrToolList, lstHistoryInfo, true, strHistoryDir);
            uctrHistoryList.TabStop = false;
            panel_HistoryList.Controls.Add(uctrHistoryList);
            uctrHistoryList.parentForm = this;
            uctrHistoryList.parentTabpage = tabPage_History;
            uctrHistoryList.MenuStripONOFF(true);
            uctrParameterList = new UserControl_HistoryList(uctrToolList, lstParameterInfo, false, strParameterDir);
            uctrParameterList.TabStop = false;
            panel_ParameterList.Controls.Add(uctrParameterList);
            uctrParameterList.parentForm = this;
            uctrParameterList.parentTabpage = tabPage_Parameter;
            uctrParameter = new UserControl_Parameter(strParameterDir);
            uctrParameter.TabStop = false;
            panel_Parameter.Controls.Add(uctrParameter);
            // Graph selection starts disabled; it is turned on later only when there are history
            // entries beyond the fixed ones.
            uctrParameter.EnableSelectFromGraph(false);

            // EventHandler設定 //
            uctrToolList.SelectToolEvent += new UserControl_ToolList.SelectToolEventHandler(CallBackSelectToolEvent);
            // Each control event is wired to one of the handlers in this class. That is how
            // selection, button, rename and parameter events reach the form after this point.
            uctrToolList.ButtonClickEvent += new UserControl_ToolList.ButtonClickEventHandler(CallBackClickBtnFromUCTLEvent);
            uctrHistoryList.SelectHistoryEvent += new UserControl_HistoryList.SelectHistoryEventHandler(CallBackSelectHistoryEvent);
            uctrHistoryList.ButtonClickEvent += new UserControl_HistoryList.ButtonClickEventHandler(CallBackClickBtnFromUCHLEvent);
            uctrParameterList.SelectHistoryEvent += new UserControl_HistoryList.SelectHistoryEventHandler(CallBackSelectParameterEvent);
            uctrParameterList.ButtonClickEvent += new UserControl_HistoryList.ButtonClickEventHandler(CallBackClickBtnFromUCPLEvent);
            uctrParameterList.ChangeTagNameEvent += new UserControl_HistoryList.ChangeTagNameEventHandler(CallBackChangeTagNameEvent);
            uctrParameter.ButtonClickEvent += new UserControl_Parameter.ButtonClickEventHandler(CallBackClickBtnFromUCPEvent);

            // ツール選択モードにする //
            // Select tool selection mode //
            iSelectedToolNumber = -1;

            // 接続されているミニコンを探す //
            // Find connected minicomputer //
            iconnectedNO = -1;
            // The search for the first connected tool starts at index 0, but the virtual entry
            // there is never connected, so a match is always a real tool.
            int iCount = lstToolInfo.Count();
            for (int ii = 0; ii < iCount; ii++)
            {
                if (true == lstToolInfo[ii].Connected)
                {
                    iconnectedNO = ii;
                    break;
                }
            }
            if (iconnectedNO != -1)
            {
                // When a connected tool is found, its parameter list is built and it is selected
                // in the list control. The tool-select handler is then run as if the user had
                // clicked it.
                MakeParameterList(iconnectedNO, false);
                uctrToolList.ChangeSelection(iconnectedNO);
                CommonDefine.SelectTagEventArgs select = new CommonDefine.SelectTagEventArgs(iconnectedNO);
                CallBackSelectToolEvent(this, select);
            }
            // The form is re-enabled whether or not a connected tool was found.
            this.Enabled = true;
        }
        #endregion ミニコンピュータ接続情報変更イベント [Mini Computer Connected Status Change Event]

        #region ミニコンピュータ接続情報[イベント]変更イベント [Mini Computer Connected Status [Event] Change Event]
        /// <summary>
        /// ミニコンピュータ接続情報[イベント]変更イベントコールバック処理
        /// </summary>
        /// <remarks>
        /// ミニコンピュータの接続情報[イベント]が変更された時に行うコールバック処理を記述します
        /// </remarks>
        /// <param name="sender">event sender</param>
        /// <param name="e">event parameters</param>
        private void CallBackToolReInfoEvent(object sender, ScrewDriverManagement.ToolInfoEventArgs e)
        {
            ToolInformation tinfo = new ToolInformation();
            string strconnectedSN = "";
            string strSN = "";

            // A forced close only shuts the offset window: fmOfst if open, otherwise the offset
            // form owned by fmHdetails. The handler then returns without touching the tool list.
            if (e.Tresult == ScrewDriverComm.Result.FORCED_CLOSE)
            {
                if (fmOfst != null)
                {
                    fmOfst.Close(); // Close form in Canceled
                }
                else if (fmHdetails != null)
                {
                    fmHdetails.CloseOffsetForm();
                }
                return;
            }

            // Only AddRemove values below TIMEshowdelay get the per-event handling for connect,
            // disconnect, rename and EtherCAT changes; the list rebuild further down runs for
            // every value.
            if (e.AddRemove < TIMEshowdelay)
            {
                // ListNumber indexes e.Tinfo, the incoming list, not lstToolInfo. A negative value
                // leaves the serial empty and skips the selected-tool block.
                if (e.ListNumber >= 0)
                {
                    strconnectedSN = e.Tinfo[e.ListNumber].SerialNumber;
                }
                // 表示中のツールがある時 // When there is a tool being displayed
                if (iSelectedToolNumber >= 0 && e.ListNumber >= 0 && lstToolInfo[iSelectedToolNumber].SerialNumber == strconnectedSN)
                {
                    // 表示中のツールが切断された //
                    // The tool being displayed has been disconnected //
                    if (e.AddRemove == 2)
                    {
                        // When the displayed tool disconnects, the parameter control is told
                        // first. Editing status is cleared only if parameter entry 2 is selected.
                        uctrParameter.ToolDisconnect();
                        if (iSelectedParameterNumber == 2)
                        {
                            SetParameterStatus(false);
                        }

                        // Each child form is closed and disposed, and its field is set to null so
                        // the null checks elsewhere treat it as gone.
                        if (fmMsgBoxTool != null)
                        {
                            fmMsgBoxTool.Close();
                            fmMsgBoxTool.Dispose();
                            fmMsgBoxTool = null;
                        }
                        if (fmDeviceOption != null)
                        {
                            fmDeviceOption.Close();
                            fmDeviceOption.Dispose();
                            fmDeviceOption = null;
                        }
                    }
                    else if (e.AddRemove == 1)
                    {
                        // On connect (1), only the message box form is closed; the device option
                        // form stays open.
                        if (fmMsgBoxTool != null)
                        {
                            fmMsgBoxTool.Close();
                            fmMsgBoxTool.Dispose();
                            fmMsgBoxTool = null;
                        }
                    }
                    // fmHdetailsは閉じられていない // fmHdetails is not closed
                    if (fmHdetails != null)
                    {
                        // disp connect
                        if (e.AddRemove == 1)
                        {
                            // fmHdetails enables its buttons on connect only if the stored entry
                            // is already marked connected; on disconnect its buttons are always
                            // turned off.
                            if (lstToolInfo[iSelectedToolNumber].Connected)
                            {
                                fmHdetails.ChangeButtonONOFF(true);
                            }
                        }
                        // disp disconnect
                        else if (e.AddRemove == 2)
                        {
                            fmHdetails.ChangeButtonONOFF(false);
                        }
                    }
                    // fmOfstは閉じられていない // fmOfst is not closed
                    if (fmOfst != null)
                    {
                        // disp connect
                        if (e.AddRemove == 1)
                        {
                            // fmOfst and fmSFG follow the event directly: connect (1) enables them
                            // and disconnect (2) disables them.
                            fmOfst.ChangeButtonONOFF(true);
                        }
                        // disp disconnect
                        else if (e.AddRemove == 2)
                        {
                            fmOfst.ChangeButtonONOFF(false);
                        }
                    }
                    // fmSFGは閉じられていない // fmSFG is not closed
                    if (fmSFG != null)
                    {
                        // disp connect
                        if (e.AddRemove == 1)
                        {
                            fmSFG.ToolConnectDisconnect(true);
                        }
                        // disp disconnect
                        else if (e.AddRemove == 2)
                        {
                            fmSFG.ToolConnectDisconnect(false);
                        }
                    }
                }
                // fmSTは閉じられていない //
                if (fmST != null && strconnectedSN != "")
                {
                    // tool when disconnected
                    if (e.AddRemove == 2)
                    {
                        // The fmST form is told about any tool's connection change, not only the
                        // displayed one, as long as a serial number was read.
                        fmST.UpdateConnectionStatus(strconnectedSN, false);
                    }
                    // tool when connected
                    else if (e.AddRemove == 1)
                    {
                        fmST.UpdateConnectionStatus(strconnectedSN, true);
                    }
                }

                // Mini computer rename //
                if (e.AddRemove == 4) // Rename event and in previous version tool reset event
                {
                    // On a rename (4), the tool is found by serial in the current lstToolInfo,
                    // which has not yet been rebuilt below. That position is selected and the
                    // tool-select handler run, and then any details form is closed and the details
                    // mode flag cleared.
                    strconnectedSN = e.Tinfo[e.ListNumber].SerialNumber;
                    int inewpos = lstToolInfo.FindIndex(n => n.SerialNumber == strconnectedSN);
                    uctrToolList.ChangeSelection(inewpos);

                    CommonDefine.SelectTagEventArgs select = new CommonDefine.SelectTagEventArgs(inewpos);
                    CallBackSelectToolEvent(this, select);

                    // DetailsとOption closed because update tool information to update button //
                    if (fmHdetails != null)
                    {
                        fmHdetails.Close();
                    }
                    bModeInHisDetails = false;
                }

                // EtherCAT Increase / decrease processing //
                if (e.AddRemove == 5)
                {
                    // EtherCAT changes (5) clear editing status and then reselect the tool by
                    // serial in the same way as a rename, but leave the details form open.
                    strconnectedSN = e.Tinfo[e.ListNumber].SerialNumber;
                    int inewpos = lstToolInfo.FindIndex(n => n.SerialNumber == strconnectedSN);
                    SetParameterStatus(false);
                    uctrToolList.ChangeSelection(inewpos);

                    CommonDefine.SelectTagEventArgs select = new CommonDefine.SelectTagEventArgs(inewpos);
                    CallBackSelectToolEvent(this, select);
                }
            }

            // Mini computer list update call avoidance //
            // Avoid calling mini computer list update //
            if (e.SelectSerialNumber != null)
            {
                // The serial to keep selected is the one supplied with the event, or else the
                // serial of the currently selected tool. This lets the selection survive
                // reordering of the list.
                strSN = e.SelectSerialNumber;
            }
            else if (iSelectedToolNumber >= 0)
            {
                strSN = lstToolInfo[iSelectedToolNumber].SerialNumber;
            }

            if (e.AddRemove >= 11)
            {
                // Values of 11 and above adopt e.Tinfo as the list directly, without the virtual
                // entry or reordering.
                lstToolInfo = e.Tinfo;
            }
            else
            {
                // Otherwise the list starts again from the virtual entry at index 0, filled the
                // same way as in CallBackToolInfoEvent.
                lstToolInfo.Clear();
                tinfo.ListNumber = 0;
                tinfo.Type = -4;
                tinfo.HistoryFolder = null;
                tinfo.SerialNumber = Properties.Resources.FMNstrOpenTool;
                tinfo.ModelNumber = Properties.Resources.FMNstrOpenTool;
                tinfo.Icon = 0;
                tinfo.Connected = false;
                tinfo.Enable = true;
                tinfo.ParameterInfo = null;
                tinfo.IndividualVariation = false;
                tinfo.LastAccess = DateTime.Now;
                lstToolInfo.Add(tinfo);

                int ii;
                if (e.Tresult == ScrewDriverComm.Result.OK)
                {
                    // Connected tools are placed before disconnected ones, and each group keeps
                    // its incoming order. For example, an incoming A (off), B (on), C (on) gives
                    // virtual 0, B 1, C 2, A 3.
                    List<ToolInformation> tinfoConn = e.Tinfo.FindAll(n => n.Connected == true);
                    List<ToolInformation> tinfoDisConn = e.Tinfo.FindAll(n => n.Connected == false);
                    ii = 0;
                    int iMax = tinfoConn.Count;
                    for (int ij = ii; ij < iMax; ij++)
                    {
                        tinfo = tinfoConn[ij];
                        tinfo.ListNumber = ij + 1;
                        lstToolInfo.Add(tinfo);
                    }
                    ii = tinfoConn.Count;
                    iMax = tinfoDisConn.Count;
                    for (int ij = 0; ij < iMax; ij++)
                    {
                        tinfo = tinfoDisConn[ij];
                        tinfo.ListNumber = ii + ij + 1;
                        lstToolInfo.Add(tinfo);
                    }
                }
            }
            // List of connected tools retrieved fresh //
            // Refresh the list of connected tools //

            // Select Display Number Adjustment //
            iSelectedToolNumber = lstToolInfo.FindIndex(n => n.SerialNumber == strSN);

            // Update model list only without update tool table not to call selected event
            uctrToolList.RenewalTablePanel(lstToolInfo);
            // The selected index is looked up again by serial in the rebuilt list, and -1 means
            // the tool is gone. RenewalTablePanel refreshes the table without raising the select
            // event, and ChangeSelection then shows that index.
            uctrToolList.ChangeSelection(iSelectedToolNumber);

            if (iSelectedToolNumber != -1)
            {
                // The history list is rebuilt for the selected tool. The parameter list is rebuilt
                // with the demo flag set only on a disconnect event.
                iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
                bool bShowDemo = false;

                if (e.AddRemove == 2)
                {
                    bShowDemo = true;
                }
                MakeParameterList(iSelectedToolNumber, bShowDemo);

                if (iSelectedParameterNumber != -1)
                {
                    SimulateButtonONOFF();
                }
                // The model and serial labels are taken from the rebuilt list, so they follow any
                // reordering.
                label_ModelNumber.Text = lstToolInfo[iSelectedToolNumber].ModelNumber;
                label_SerialNumber.Text = lstToolInfo[iSelectedToolNumber].SerialNumber;
            }
            else
            {
                // With no matching tool, the selection is cleared and the history table is redrawn
                // from whatever lstHistoryInfo and iSelectedHistoryNumber hold.
                ClearSelectedTool();
                uctrHistoryList.RenewalTablePanel(lstHistoryInfo, iSelectedHistoryNumber);
            }

            // The comment leave handler and the parameter button refresh run on every path past
            // the forced-close return.
            textBox_Comment_Leave(this, new EventArgs());
            ChangeParameterButtonONOFF();

            // Communication disconnected main screen global variable initialization processing
            if ((e.AddRemove == 1) & (e.ListNumber != -1))
            {
                // If a tool connects while the offset form is open and no parameter is selected,
                // the parameter index saved for the offset form is restored.
                if (fmOfst != null)
                {
                    if (iSelectedParameterNumber == -1)
                    {
                        iSelectedParameterNumber = iSelectedParaNoInOffset;
                    }
                }
                else
                {
                    // Without the offset form, the connected tool's position in the rebuilt list
                    // decides what gets selected.
                    int ipos = lstToolInfo.FindIndex(n => n.SerialNumber == strconnectedSN);
                    // Main screen display.
                    // form movement allowed
                    if (this.Enabled)
                    {
                        // When the form is enabled, the tool is not auto-selected in details mode
                        // or while parameters are being edited. Details mode is only cleared, so
                        // the next connect event can select again.
                        if (!bModeInHisDetails)
                        {
                            if (!bEditingParameter)
                            {
                                uctrToolList.ChangeSelection(ipos);

                                CommonDefine.SelectTagEventArgs select = new CommonDefine.SelectTagEventArgs(ipos);
                                CallBackSelectToolEvent(this, select);
                            }
                        }
                        else
                        {
                            bModeInHisDetails = false;
                        }
                        // Show Details screen
                        // The details, Offset screen cannot be displayed
                    }
                    else if (fmHdetails != null && lstToolInfo[ipos].Connected)
                    {
                        // Change Parameter Details
                        int iptrno = 2;
                        // While the form is disabled and the details form is open for a connected
                        // tool, parameter entry 2 is selected through the normal select handler,
                        // the same index checked on disconnect above.
                        CommonDefine.SelectTagEventArgs select = new CommonDefine.SelectTagEventArgs(iptrno);
                        CallBackSelectParameterEvent(this, select);
                        uctrParameterList.ChangeSelection(iptrno);
                    }
                }
            }

            if (iSelectedToolNumber >= 0)
            {
                // The auxiliary button follows the selected tool's connection state and is off
                // when no tool is selected.
                button_MainAux.Enabled = lstToolInfo[iSelectedToolNumber].Connected;
            }
            else
            {
                button_MainAux.Enabled = false;
            }
        }
        #endregion ミニコンピュータ接続情報[イベント]変更イベント [Mini Computer Connected Status [Event] Change Event]

        #endregion イベントコールバック [Event Callback]
    }
}
