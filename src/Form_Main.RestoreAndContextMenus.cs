/*
 * Restores backed-up history and parameter folders, deletes and exports selected history rows,
 * resets or deletes parameter profiles, switches parameter buttons on and off, and lays the main
 * form out again after a resize. Each long step follows one pattern: disable the form, grey out
 * the history grid, show a progress form, run the file work in Task.Run, close the progress form,
 * then refresh state on the UI thread. The history handlers share index-aligned state:
 * lstWorkSummary, lstCheckBokDGV and the grid rows must keep the same order, so removals are done
 * from the highest index down. Both resize handlers rebuild each control's size from stored
 * original sizes plus the change in client size, so their results do not build up over repeated
 * events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// メイン画面のクラス。
    /// </summary>
    public partial class Form_Main : Form
    {
        #region メニューバー処理
        // ツール(T) → 復元(R) メニューバーが選択された時。
        private async void ToolStripMenuItem_Restore_Click(object sender, EventArgs e)
        {
            // Created only after a valid backup folder is chosen, and closed as soon as the
            // background copy returns, whether it succeeded or not.
            Form_ComInProcess fmInProcess;                          // 通信中フォーム。

            #region コピー元フォルダ名取得
            // Filled inside the background task with the full paths of the history subfolders in
            // the chosen backup. Each entry is matched by folder name against the destination
            // list.
            List<string> lstFolderInSource = new List<string>();    // 選択したフォルダの内容を記憶するリスト。
            // Full paths of the history folders that already exist. It is read once before the
            // loop and never updated, so two backup folders that reduce to the same name both
            // match the same existing folder.
            List<string> lstFolderInDestination = new List<string>();   // 復元対象フォルダの内容を記憶するリスト。

            // This state and iLvl are passed by ref to every history-folder CopyDirectory call in
            // the loop, so they carry over from one folder's copy to the next.
            List<CommonDefine.CopyDirInfo> lstCopyDirInfo = new List<CommonDefine.CopyDirInfo>();      // フォルダ内にあるディレクトリ(サブフォルダ)の情報(ファイルの保存日時の変更に使用)。
            int iLvl = 0;                                           // フォルダ内にディレクトリ(サブフォルダ)があるか走査する際に使用するパラメータ。
            // A separate state pair for the single parameter-folder copy, so that copy does not
            // share its state with the history copies.
            List<CommonDefine.CopyDirInfo> lstCopyDirInfoP = new List<CommonDefine.CopyDirInfo>();      // フォルダ内にあるディレクトリ(サブフォルダ)の情報(ファイルの保存日時の変更に使用)。
            int iLvlP = 0;                                          // フォルダ内にディレクトリ(サブフォルダ)があるか走査する際に使用するパラメータ。

            // +++ 処理追加 Ver.1.1.0.2(2017/01/05) Start +++
            this.Enabled = false;
            // パラメータ編集中なら、編集を破棄するか確認する。
            if (this.bEditingParameter)
            {
                // The confirmation text is built from two resource messages joined by a line
                // break.
                string strMsg = Properties.Resources.MSG_FMN05 + Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD15;
                Form_MessageDialog fmMsgBoxCnfm = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg,
                                            Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                // The dialog is modal and is disposed right away. Any answer other than Yes
                // re-enables the form and leaves the unsaved edits as they are.
                DialogResult result = fmMsgBoxCnfm.ShowDialog();
                fmMsgBoxCnfm.Dispose();
                if (result != DialogResult.Yes)
                {
                    this.Enabled = true;
                    return;
                }
                // Clearing the editing flag before undoing stops the rebuilt parameter list from
                // treating the discarded edits as still pending.
                this.SetParameterStatus(false);
                this.uctrParameter.UndoEditing();
            }
            // A tag name still being edited in the parameter list is cancelled, and its index is
            // reset to -1, the value that means nothing is being edited.
            if (this.iEditingParameterNameNO != -1)
            {
                this.uctrParameterList.CancelEditTagName(this.iEditingParameterNameNO);
                this.iEditingParameterNameNO = -1;
            }
            // The serial number is stored rather than the index because the tool list is remade
            // after the restore. The selection is then found again by serial, and an empty string
            // means no tool was selected.
            string strSelectToolSerialNumber = "";
            if (this.iSelectedToolNumber >= 0)
            {
                strSelectToolSerialNumber = this.lstToolInfo[this.iSelectedToolNumber].SerialNumber;
            }
            // +++ 処理追加 Ver.1.1.0.2(2017/01/05) End +++

            // フォルダ選択ダイアログで該当フォルダを取得する
            this.folderBrowserDialog.Description = Properties.Resources.FMNstrRestoreBrowserDescription;
            // The browser opens at the top data folder and cannot create folders, because a
            // restore source has to exist already.
            this.folderBrowserDialog.SelectedPath = CommonDefine.TopDataFolderPath;
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // Cancel or close disposes the dialog, re-enables the form and ends the restore with
            // nothing copied.
            if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                this.folderBrowserDialog.Dispose();
                this.Enabled = true;                                // +++ 処理追加 Ver.1.1.0.2(2017/01/05) +++
                return;
            }
            // The path is read before Dispose so the selection is not lost.
            string restoreFolderPath = this.folderBrowserDialog.SelectedPath;
            this.folderBrowserDialog.Dispose();
            #endregion
            #region コピー先フォルダ名取得
            // Only a folder holding the STR_SYNETIX text file is accepted as a backup. Anything
            // else is rejected before any file is touched.
            string SrcEYFMHpathName = restoreFolderPath + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT;
            // A missing marker file shows a warning and returns before the progress form opens, so
            // nothing is written to disk.
            if (!File.Exists(SrcEYFMHpathName))
            {
                MessageBox.Show(Properties.Resources.MSG_FMN23, Properties.Resources.FMNmnsDataRestore, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Enabled = true;
                return;
            }
            #endregion
            // 通信中フォームオープン。
            fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN34);
            // The progress form is modeless so the awaited copy can run. The main form stays
            // disabled, so the user cannot start a second restore.
            fmInProcess.StartPosition = FormStartPosition.CenterScreen;
            fmInProcess.Show();
            this.Enabled = false;                                   // +++ 処理追加 Ver.1.1.0.2(2017/01/05) +++

            // All filesystem work runs on a thread-pool thread. Any exception from the copies or
            // directory enumeration, including a missing parameter or history subfolder in the
            // backup, is caught and turned into false.
            bool bResult = await Task.Run(() =>
            {
                #region ファイルコピー
                // Set only in the try or the catch, so the task returns exactly one outcome.
                bool bRslt;
                try
                {
                    #region ファイルのコピー
                    // The backup's parameter subfolder is copied over the live parameter folder
                    // first, so if it fails the history folders are not touched.
                    string strSourcePath = restoreFolderPath + Path.DirectorySeparatorChar + CommonDefine.STR_PARAMETER;
                    CommonDefine.CopyDirectory(strSourcePath, CommonDefine.ParamFolderPath, true, false, true, ref iLvlP, ref lstCopyDirInfoP);

                    // 復元対象ディレクトリを取得。
                    var FoldersList = Directory.EnumerateDirectories(CommonDefine.HistoryFolderPath);
                    // The destination is listed before any history copy, so folders newly created
                    // by this loop are not matched by later source folders.
                    lstFolderInDestination = FoldersList.ToList();
                    // 選択されたディレクトリを取得。
                    strSourcePath = restoreFolderPath + Path.DirectorySeparatorChar + CommonDefine.STR_HISTORY;
                    FoldersList = Directory.EnumerateDirectories(strSourcePath);
                    // Full paths of the backup's history folders, taken in enumeration order.
                    lstFolderInSource = FoldersList.ToList();
                    // A backup with no history subfolders skips the loop and still counts as a
                    // success.
                    int iCount = lstFolderInSource.Count;
                    // 選択されたフォルダの数だけ
                    for (int ii = 0; ii < iCount; ii++)
                    {
                        // 選択されたフォルダからフォルダ名を取得する。
                        string str = Path.GetFileName(lstFolderInSource[ii]);
                        // A leading dot is removed so hidden-style and plain names match. For
                        // example, ".T1234" in the backup becomes "T1234" and matches an existing
                        // "t1234" or ".T1234", because the comparison also ignores case.
                        if (str.Substring(0, 1) == ".")
                        {
                            str = str.TrimStart(new char[] { '.' });
                        }
                        // 保存先にあるフォルダの中に選択されたフォルダが有るかチェック。
                        int iRslt = lstFolderInDestination.FindIndex(n => string.Equals(Path.GetFileName(n).TrimStart(new char[] { '.' }), str, StringComparison.OrdinalIgnoreCase));
                        // フォルダが存在していたら、既存のフォルダを上書き。
                        if(iRslt >= 0)
                        {
                            // The match compares destination folder names, ignoring leading dots,
                            // so the first destination folder with the same name is the one
                            // overwritten.
                            CommonDefine.CopyDirectory(lstFolderInSource[ii], lstFolderInDestination[iRslt], true, false, false, ref iLvl, ref lstCopyDirInfo);
                            // An overwritten folder keeps its existing destination name, and its
                            // access time is left unchanged.
                            continue;
                        }

                        // A new folder is named from the source name with any leading dot kept, so
                        // ".T1234" is created as ".T1234".
                        str = Path.GetFileName(lstFolderInSource[ii]);
                        string str3 = CommonDefine.HistoryFolderPath + Path.DirectorySeparatorChar + str;
                        // This call passes true as its last flag, unlike the overwrite call, so
                        // new and existing folders are copied with different options.
                        CommonDefine.CopyDirectory(lstFolderInSource[ii], str3, true, false, true, ref iLvl, ref lstCopyDirInfo);

                        // ディレクトリのアクセス日時の設定。
                        DirectoryInfo dInfo = new DirectoryInfo(lstFolderInSource[ii]);
                        // The source folder's last access time is copied onto the new folder. This
                        // happens after the copy, so the access time set here is what the folder
                        // keeps afterwards.
                        DateTime dDate = dInfo.LastAccessTime;
                        Directory.SetLastAccessTime(str3, dDate);
                    }
                    #endregion
                    // Reached only when every copy and enumeration finished without throwing.
                    bRslt = true;
                }
                catch
                {
                    // Any partial copy stays on disk. Only the failure message is shown.
                    bRslt = false;
                }
                #endregion
                // The outcome goes back to the awaiting UI-thread code, which does all control
                // updates.
                return bRslt;
            });
            // The progress form closes and the main form is re-enabled before the result dialogs,
            // so those dialogs open over a live form.
            fmInProcess.Close();
            this.Enabled = true;                                    // +++ 処理追加 Ver.1.1.0.2(2017/01/05) +++

            // On success the tool list, tool selection, history view and parameter list are
            // rebuilt in that order. Each later step reads the selection indices the earlier steps
            // set.
            if (bResult)
            {
                #region ファイルコピー成功
                // ツールリスト設定。
                this.ctrToolManage.MakeToolList(this.strHistoryDir, false, false);

                // +++ 処理追加 Ver.1.1.0.2(2017/01/05) Start +++
                this.iSelectedToolNumber = -1;
                // If the remembered serial is no longer in the remade list, FindIndex returns -1
                // and the tool list shows no selection.
                if (strSelectToolSerialNumber != "")
                {
                    // The serial comparison is exact and case-sensitive, unlike the folder-name
                    // match used during the copy.
                    this.iSelectedToolNumber = this.lstToolInfo.FindIndex(n => n.SerialNumber == strSelectToolSerialNumber);
                }
                // The selection is passed on even when it is -1, so the tool list control clears
                // any highlight it had.
                this.uctrToolList.ChangeSelection(this.iSelectedToolNumber);
                // +++ 処理追加 Ver.1.1.0.2(2017/01/05) End +++

                // 履歴情報を再表示。
                uctrHistoryList.RenewalTablePanel(this.lstHistoryInfo, this.iSelectedHistoryNumber);

                // +++ 変更・処理追加 Ver.1.1.0.2(2017/01/05) Start +++
                // 選択中の履歴タグがワークリストなら。
                if (this.iSelectedHistoryNumber >= 0 && this.lstHistoryInfo[this.iSelectedHistoryNumber].iType == -4)
                {
                    // ここから ファイル入替え直後だと、何故か下記処理が作業リストを読めない時があるのでつなげた処理で行う。
                    string strHistoryTagDir = this.lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar +
                                            this.lstHistoryInfo[this.iSelectedHistoryNumber].strTagTitle;
                    // 履歴情報エリアを再表示する。
                    this.UpdateWorkListInHistory(strHistoryTagDir);

                    // ツール履歴で作業リストの更新完了を待つ。
                    await Task.Run(() =>
                     {
                         // Waiting runs on a thread-pool thread so the UI thread stays free while
                         // the work-list update finishes. The parameter list is rebuilt only after
                         // that wait ends.
                         this.WaitUpdateWorkListInHistoryComplete();
                     });
                    // ここまで
                }

                // パラメータを再設定。
                this.MakeParameterList(iSelectedToolNumber, false);
                // +++ 変更・処理追加 Ver.1.1.0.2(2017/01/05) End +++

                // 通知ダイアログ表示。
                Form_MessageDialog fmMsgBox = new Form_MessageDialog(Properties.Resources.FMNmnsDataRestore, Properties.Resources.MSG_FMN25,
                                        Properties.Resources.CMNbtnOK, SystemIcons.Information, "", false);
                // A modal success notice is shown, then disposed at once.
                fmMsgBox.ShowDialog();
                fmMsgBox.Dispose();
                #endregion
            }
            else
            {
                #region ファイルコピー失敗
                // エラーメッセージ表示。
                MessageBox.Show(Properties.Resources.MSG_FMN26, Properties.Resources.FMNmnsDataRestore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                #endregion
            }
        }

        // 終了(X) メニューバーが選択された時。
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing goes through the normal form-closing path, so any closing handlers still
            // run.
            this.Close();
        }
        #endregion

        #region コンテキストメニュー
        #region 履歴情報リスト右クリックメニュー
        // 削除するが選択された時。
        private async void deleteToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press on the menu item acts. Other buttons leave the form and
            // grid unchanged.
            if(e.Button == MouseButtons.Left)
            {
                // Shown only after the user confirms the deletion.
                Form_ComInProcess fmInProcess;                      // 通信中フォーム。
                // Filled in descending index order because the loop runs backwards. The removals
                // below rely on that order.
                List<int> lstDelWorkNo = new List<int>();           // 削除が成功した作業リストのインデックス(lstWorkSummaryからの)。
                // Holds the folder of the last checked row handled. Because the loop runs from the
                // end, that is the checked row with the lowest index.
                string strFolderPath = "";                          // 作業リストのフォルダがあるパス。
                string strFolderName = "";                          // 作業リストのフォルダ名。
                // Read inside the task so the row count is taken when deletion starts.
                int count = 0;                                      // 画面のチェックボックスをチェックしている数保存用。
                
                // 削除確認ダイアログ初期化のため呼び出し。
                this.Enabled = false;                               // +++ 処理追加 Ver.1.1.0.2(2017/01/05) +++
                // Greys out the grid text while the confirmation and deletion run. It is restored
                // at the end whatever the answer.
                dataGridView_ColorChange(false);                    // +++ 変更 Ver.1.1.0.2(2017/01/05) +++
                // 履歴情報ビュー右クリックメニューが「切り取り」ならTrue、「削除」ならFalse
                if (CommonDefine.DisplayDeleteConfirm(true) == DialogResult.Yes)
                {
                    // DataGridView(履歴情報)にあるブロックを個別に削除する。
                    // 通信中フォームオープン。
                    fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN39);
                    // The progress form stays up for the whole background delete loop.
                    fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                    fmInProcess.Show();
                    bool bResult = await Task.Run(() =>
               {
                   bool bRslt = true;
                   // The check list and lstWorkSummary are indexed the same way, so the count of
                   // one bounds access to the other.
                   count = this.lstCheckBokDGV.Count;
                       // 選択しているファイル数分繰り返す。
                   for (int ii = count-1;ii >= 0;ii= ii - 1)
                   {
                           // チェックされているファイルを削除して作業リストからも削除する。
                           if (this.lstCheckBokDGV[ii])
                       {
                               // 作業リストのフォルダがあるパスをコピーしておく。
                               strFolderPath = this.lstWorkSummary[ii].FolderPath;
                               // Kept so the handler can tell, after the loop, whether that folder
                               // is the one named STR_OFFSET.
                               strFolderName = Path.GetFileName(strFolderPath);

                               // SDTファイル削除
                               string filePath = this.lstWorkSummary[ii].FolderPath + Path.DirectorySeparatorChar + this.lstWorkSummary[ii].SdtFileName;
                               // A checked row whose file is already gone is not recorded and does
                               // not change the result, so its row stays in the grid.
                               if (File.Exists(filePath))
                           {
                               try
                               {
                                   // Only a successful delete adds the index. A failure is logged
                                   // with its HResult, marks the whole run as failed, and the loop
                                   // goes on with the other rows.
                                   File.Delete(filePath);
                                   lstDelWorkNo.Add(ii);
                               }
                               catch(Exception ex)
                               {
                                   CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                                   bRslt = false;
                               }
                           }
                       }
                   }
                   return bRslt;
               });
                    fmInProcess.Close();

                    // この処理が正常に処理を抜けたら、実ファイルの削除と作業リストからの削除はチェックしてあるブロックの数（＝削除できたファイルの数）だけ
                    // +++ 処理追加 Ver.1.1.0.2(2017/01/05) Start +++ 内容を数行変更しました。
                    foreach (int ii in lstDelWorkNo)
                    {
                        // Removing from the highest index down keeps the lower indices valid. For
                        // example, with rows 4 and 1 deleted, removing 4 first leaves row 1 where
                        // it was, while removing 1 first would shift the old row 4 to index 3.
                        this.lstWorkSummary.RemoveAt(ii);
                    }
                    if (bResult)
                    {
                        // ファイルが0になったら、作業フォルダが有れば削除する。
                        if (this.lstWorkSummary.Count == 0)
                        {
                            // The folder is deleted only when the list became empty and the folder
                            // is not the one named STR_OFFSET.
                            if (strFolderName != CommonDefine.STR_OFFSET)
                            {
                                // フォルダの削除
                                try
                                {
                                    // A recursive delete that fails is only logged. The grid is
                                    // still cleared and the history tags rebuilt.
                                    Directory.Delete(strFolderPath, true);
                                }
                                catch (Exception ex)
                                {
                                    CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                                }
                            }

                            // 履歴情報リストコントロール内の全情報を削除する。
                            this.dataGridView_History.Columns.Clear();
                            // Clearing and rebuilding the columns empties the grid completely,
                            // since no rows are left to show.
                            this.ConstructDGVcolumn();
                            button_HistoryComment.Enabled = false;

                            // ツール履歴にタグを作り直す。
                            this.iFixedListsNumber = this.MakeHistoryList(this.iSelectedToolNumber);

                            // パラメーター履歴から有効化。
                            if (this.lstHistoryInfo.Count > this.iFixedListsNumber)
                            {
                                // For example, with 3 fixed entries and 5 history entries,
                                // selecting from the graph stays enabled. With exactly 3 it is
                                // turned off.
                                this.uctrParameter.EnableSelectFromGraph(true);
                            }
                            else
                            {
                                this.uctrParameter.EnableSelectFromGraph(false);
                            }
                            // No rows remain, so the checked count becomes zero.
                            this.iDGVcheckCount = 0;
                        }
                        else
                        {
                            // 履歴情報リストコントロール内の削除した情報を削除する。
                            foreach (int ii in lstDelWorkNo)
                            {
                                // The check list and the grid rows are removed in the same
                                // descending order as lstWorkSummary, so all three stay aligned
                                // index by index.
                                this.lstCheckBokDGV.RemoveAt(ii);
                                this.dataGridView_History.Rows.RemoveAt(ii);
                            }
                            this.dataGridView_History.ClearSelection();
                            // Only successfully deleted rows, all of them checked, were removed
                            // here. Missing-file rows stay checked, yet the count is reset to
                            // zero.
                            this.iDGVcheckCount = 0;
                        }
                    }
                    else
                    {
                        // 削除できなかったファイルがあることを通知する。
                        MessageBox.Show(this, Properties.Resources.MSG_FMN47, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // 履歴情報リストコントロール内の削除した情報を削除する。
                        foreach (int ii in lstDelWorkNo)
                        {
                            // On partial failure the successfully deleted rows are still removed,
                            // so the grid matches the files that are left.
                            this.lstCheckBokDGV.RemoveAt(ii);
                            this.dataGridView_History.Rows.RemoveAt(ii);
                        }
                        this.dataGridView_History.ClearSelection();
                        // チェック数を取得。
                        List<bool> lstYN = this.lstCheckBokDGV.FindAll(n => n);
                        // The checked count is recounted from the check list because rows that
                        // failed to delete are still checked.
                        this.iDGVcheckCount = lstYN.Count;
                    }
                    // データグリッドビューボタン制御
                    dataGridViewButtonONOFF();
                    // 全選択チェックボックス制御。
                    CheckBox_HistoryAllONOFF();
                    // +++ 処理追加 Ver.1.1.0.2(2017/01/05) End +++
                }

                // Runs after both a Yes and a No, so the form is always re-enabled and the grid
                // colour restored.
                this.Enabled = true;                                    // +++ 処理追加  Ver.1.1.0.2(2017/01/05) +++
                dataGridView_ColorChange(true);                         // +++ 処理追加  Ver.1.1.0.2(2017/01/05) +++
                this.Activate();                                        // +++ 処理追加  Ver.1.1.0.2(2017/01/05) +++
            }
        }
        #endregion
        #region 履歴情報DataGridView右クリックメニュー
        #region 履歴情報カラム右クリックメニュー
        // PC側設定が選択された時。
        private void ToolStripMenuItem_Setting_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button acts, as with the other context-menu items.
            if (e.Button == MouseButtons.Left)
            {
                // テキストボックス利用チェック
                textBox_Comment_Leave(this, new EventArgs());

                // Any pending edit in the comment box is committed first through its Leave
                // handler. The click is then forwarded to the tool-list callback with
                // TIMEshowdelay as the command value and the selected tool index.
                CommonDefine.ButtonClickEventArgs eArg = new CommonDefine.ButtonClickEventArgs(TIMEshowdelay, iSelectedToolNumber, null, 0, null, null);
                this.CallBackClickBtnFromUCTLEvent(this, eArg);
            }
        }
        // 本体内メモリの機器設定を見るが選択された時。
        private void deviceOptionToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // テキストボックス利用チェック
                textBox_Comment_Leave(this, new EventArgs());

                // Sent the same way as the PC-side setting item, but with MENUSTRIP_DEVICE as the
                // command value.
                CommonDefine.ButtonClickEventArgs eArg = new CommonDefine.ButtonClickEventArgs(CommonDefine.MENUSTRIP_DEVICE, iSelectedToolNumber, null, 0, null, null);
                this.CallBackClickBtnFromUCTLEvent(this, eArg);
            }
        }
        #endregion
        #region 履歴情報セルデータ右クリックメニューから呼び出される動作
        // 保存するが選択された時。
        private async void ToolStripMenuItem_CSV_MouseDown(object sender, MouseEventArgs e)
        {
            Form_ComInProcess fmInProcess;      // 通信中フォーム。
            // Filled by the save dialog helper through ref. It is read only when that helper
            // returns zero.
            string filePath = "";               // CSVファイルに保存するファイルパス。
            DataTable dTable;                   // DataGridView(履歴情報)にある履歴情報を記録するDataTable。
            // Filled by the CSV writer with the grid row indices it exported. Those rows are
            // unchecked afterwards.
            List<int> lstExportedRows = new List<int>();    // CSV出力した作業リストの行を記録するリスト。

            if (e.Button == MouseButtons.Left)
            {
                // The form and grid are disabled before the dialog and re-enabled at the end,
                // whether the export ran or not.
                this.Enabled = false;
                dataGridView_ColorChange(false);

                // 履歴情報をCSVファイルで保存。
                var result = CommonDefine.FileNameFromSaveFileDialog(this.saveFileDialog_History, Properties.Resources.CCDstrCsvFile, CommonDefine.EXT_CSV, ref filePath);

                // Only a result of zero continues to export. Any other value goes straight to
                // re-enabling the form.
                if ((int)result == 0)
                {
                    // 通信中フォームオープン。
                    fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN42);
                    fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                    fmInProcess.Show();

                    // 作業リストをDataTableに変換。
                    dTable = new DataTable();
                    // タイトル名
                    for (int iCol = 0; iCol < dataGridView_History.ColumnCount; iCol++)
                    {
                        // The header text has SUB_NEWLINE removed so each column title is one CSV
                        // field.
                        dTable.Columns.Add(dataGridView_History.Columns[iCol].HeaderText.Replace(CommonDefine.SUB_NEWLINE, ""));
                    }

                    // 中身
                    for (int icnt = 0; icnt < dataGridView_History.Rows.Count; icnt++)
                    {
                        DataRow dRow = dTable.NewRow();
                        for (int jcnt = 0; jcnt < dataGridView_History.Columns.Count; jcnt++)
                        {
                            // Copies the raw cell values of every row, checked or not. The writer
                            // is given all rows and reports which ones it exported.
                            dRow[jcnt] = dataGridView_History.Rows[icnt].Cells[jcnt].Value;
                        }
                        // Inserting at the running index is the same as appending, so the table
                        // keeps the grid's row order.
                        dTable.Rows.InsertAt(dRow, icnt);
                    }

                    bool bResult = await Task.Run(() =>
               {
                   // 選択されている履歴情報タグのタグ名取得。
                   string strTag = this.lstHistoryInfo[this.iSelectedHistoryNumber].strTagTitle;
                   // 選択されている履歴情報タグの注釈取得。
                   string strComment = this.label_HistoryComment.Text;
                   // ツールのシリアル番号取得。
                   string strSerialNumber = this.lstToolInfo[this.iSelectedToolNumber].SerialNumber;
                   // 出力メソッドの初期化。
                   ExportCsv expCsv = new ExportCsv(0);
                   // The tag title, comment text and tool serial are read inside the task and
                   // passed with the table to the writer, which returns success and the exported
                   // rows.
                   return expCsv.Write_HistoryList(dTable, filePath, strTag, strComment, strSerialNumber, ref lstExportedRows);
               });
                    fmInProcess.Close();

                    if (bResult)
                    {
                        // メッセージボックスを呼び出して、終了を知らせる。
                        MessageBox.Show(this, Properties.Resources.MSG_FHD01, Properties.Resources.CMNstrMsgCaptionExport, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // 出力された作業リストのみを、使用できない状態にする。
                        for (int ii = 0; ii < lstExportedRows.Count; ii++)
                        {
                            int iRow = lstExportedRows[ii];
                            // Exported rows are unchecked so they cannot be exported again by
                            // mistake without being picked again.
                            this.lstCheckBokDGV[iRow] = false;  // +++ 処理追加 Ver.1.1.0.2(2017/01/05) +++
                        }
                        iDGVcheckCount = 0;
                        // +++ 処理追加 Ver.1.1.0.2(2017/01/05) Start +++
                        // 全選択ボタンをオフにする。
                        checkBox_HistoryAll.Checked = false;
                        // DataGridView(履歴情報リスト)の全情報を使用できない状態にする。
                        dataGridViewButtonONOFF();
                        dataGridView_History.ClearSelection();
                        // The grid is repainted so the cleared checks show at once.
                        dataGridView_History.Refresh();
                        // +++ 処理追加 Ver.1.1.0.2(2017/01/05) End +++
                    }
                }
                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
        }
        // 履歴情報のバイナリを保存するが選択された時。
        private async void ToolStripMenuItem_SDT_MouseDown(object sender, MouseEventArgs e)
        {
            Form_ComInProcess fmInProcess;      // 通信中フォーム。
            // Filled by the save dialog helper through ref. It is the path the header is written
            // to and the SDT files are merged into.
            string strZDTfilePath = "";         // ファイル選択ダイアログで指定したファイルのフルパス。
            BinaryWriter bw;                    // 指定したファイルに出力するバイナリ出力メソッド。
            string ss;                          // 文字列型データをバイナリファイルで出力したいときに文字数取得用。
            string HstryFolders;                // 出力する作業リストのフォルダ(トップディレクトリ付き)。
            // First holds the number of checked rows written to the header. It is then reused as
            // the total row count that bounds the merge loop.
            int iFileCount = 0;                 // 作業リストの数。
            List<int> lstExportedRows = new List<int>();    // 出力した作業リストの行を記録。
            string strERRmessage = "";          // エラーログ出力用エラーメッセージ。
            int iERR = 0;                       // エラーログ出力用エラー番号。

            if (e.Button == MouseButtons.Left)
            {
                // The form is disabled before the dialog, as in the CSV export.
                this.Enabled = false;
                dataGridView_ColorChange(false);

                // 履歴情報をバイナリファイルで保存。
                var result = CommonDefine.FileNameFromSaveFileDialog(this.saveFileDialog_History, Properties.Resources.CCDstrZdtFile, CommonDefine.EXT_ZDT, ref strZDTfilePath);

                // Only a zero result from the dialog helper continues, as in the CSV export.
                if ((int)result == 0)
                {
                    fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN42);
                    fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                    fmInProcess.Show();
                    this.Enabled = false;

                    // The header is written and the files are merged on a thread-pool thread.
                    // Failures are recorded in strERRmessage and iERR for logging on the UI
                    // thread.
                    bool bResult = await Task.Run(() =>
                    {
                        // Stays false on every early return, so only the final step reports
                        // success.
                        bool bRslt = false;     // 処理成功の真偽。
                        #region ファイルヘッダ作成(Ver1.14以前)
                        try
                        {
                            // FileMode.Create replaces any existing file. The using block closes
                            // the writer before the merge loop opens the same path.
                            using (bw = new BinaryWriter(new FileStream(strZDTfilePath, FileMode.Create, FileAccess.Write)))
                            {
                                // BinaryWriter writes strings with a length prefix, so the header
                                // is the version, serial, a 14-digit year-to-second timestamp,
                                // tag, comment, checked-row count, then one name and size pair for
                                // each checked row.
                                bw.Write(SoftwareVersion);                                              // バージョン情報
                                ss = lstToolInfo[iSelectedToolNumber].SerialNumber;                     // S/N
                                bw.Write(ss);
                                DateTime dtt = lstToolInfo[iSelectedToolNumber].LastAccess;             // ツールの最終接続日(ツール管理画面で使用している情報)
                                // The tool's last access time is written as text in year-to-second
                                // order, not as a binary DateTime.
                                ss = dtt.ToString("yyyyMMddHHmmss");
                                bw.Write(ss);
                                bw.Write(lstHistoryInfo[iSelectedHistoryNumber].strTagTitle);           // タグ名
                                HstryFolders = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;    // ファイルのある作業リストフォルダ(トップディレクトリ付き)はドライバのフォルダ
                                // The comment is read from the selected tag's folder under the
                                // tool's history folder, not from the label shown on screen.
                                ss = ReadComment(HstryFolders);                                         // 注釈
                                bw.Write(ss);
                                List<bool> lstYN = lstCheckBokDGV.FindAll(n => n);                      // 作業リストの選択している数を取得
                                iFileCount = lstYN.Count;                                               // 作業リストの選択し画面に表示していたファイル数を記録
                                // The count written here must equal the number of name and size
                                // pairs that follow, and it does, because both come from the same
                                // checks.
                                bw.Write(iFileCount);
                                #region 中身書込み
                                // From here iFileCount is the full row count, so both this loop
                                // and the merge loop visit every row and act only on checked ones.
                                iFileCount = this.lstCheckBokDGV.Count;
                                for (int jj = 0; jj < iFileCount; jj++)
                                {
                                    if (this.lstCheckBokDGV[jj])
                                    {
                                        ss = this.lstWorkSummary[jj].SdtFileName;                      // SDTファイル名
                                        bw.Write(ss);
                                        ss = this.lstWorkSummary[jj].FolderPath + Path.DirectorySeparatorChar + this.lstWorkSummary[jj].SdtFileName;    // SDTファイルのフルパス。
                                        FileInfo fInfo = new FileInfo(ss);
                                        // The size is read from the file on disk at header time. A
                                        // missing file throws, and the export stops through the
                                        // catch below.
                                        long lFileSize = fInfo.Length;                                  // SDTファイルのサイズ
                                        bw.Write(lFileSize);
                                    }
                                }
                                #endregion
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message and HResult are saved for the UI-thread log entry. The
                            // header file may already exist, partly written.
                            strERRmessage = ex.Message;
                            iERR = ex.HResult;
                            return bRslt;
                        }
                        #endregion
                        #region SDTを書込み(Ver1.14以前)
                        // Files are merged in the same row order as the header entries.
                        for (int jj = 0; jj < iFileCount; jj++)
                        {
                            if (lstCheckBokDGV[jj])
                            {
                                // The row is recorded before the merge is tried. On failure the
                                // list is not used, because only the success branch reads it.
                                lstExportedRows.Add(jj);
                                string strFilePath = lstWorkSummary[jj].FolderPath + Path.DirectorySeparatorChar + lstWorkSummary[jj].SdtFileName;
                                // The merge is given the SDT path and the ZDT path. The first
                                // false stops the loop with a fixed message and -1 as the error
                                // number.
                                if (!CommonDefine.MergeSDTtoZDTfile(strFilePath, strZDTfilePath))
                                {
                                    strERRmessage = "Failed to export file.";
                                    iERR = -1;
                                    MessageBox.Show(Properties.Resources.MSG_CEC02, Properties.Resources.CMNstrMsgCaptionSdtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return bRslt;
                                }
                            }
                        }
                        // Reached only when the header was written and every checked file was
                        // merged.
                        bRslt = true;
                        return bRslt;
                        #endregion
                    });
                    // The progress form closes before the result handling, whichever way the
                    // export ended.
                    fmInProcess.Close();

                    if (bResult)
                    {
                        // メッセージボックスを呼び出して、終了を知らせる。
                        MessageBox.Show(this, Properties.Resources.MSG_FHD01, Properties.Resources.CMNstrMsgCaptionExport, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // 出力された作業リストのみを、使用できない状態にする。
                        for (int ii = 0; ii < lstExportedRows.Count; ii++)
                        {
                            int iRow = lstExportedRows[ii];
                            // Exported rows are unchecked, as after a CSV export.
                            lstCheckBokDGV[iRow] = false;
                        }
                        this.iDGVcheckCount = 0;
                        // 全選択ボタンをオフにする。
                        this.checkBox_HistoryAll.Checked = false;
                        // DataGridView(履歴情報リスト)の全情報を使用できない状態にする。
                        dataGridViewButtonONOFF();
                        this.dataGridView_History.ClearSelection();
                        // Repainting shows the cleared checks and the reset select-all state
                        // together.
                        this.dataGridView_History.Refresh();
                    }
                    else
                    {
                        // ログファイルに記録。
                        CommonDefine.LogWriteLine("ERR", iERR, strERRmessage);
                        // メッセージボックス表示。
                        MessageBox.Show(this, Properties.Resources.MSG_CEC02, Properties.Resources.CMNstrMsgCaptionSdtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
        }
        #endregion
        #endregion
        #region パラメータリスト右クリックメニュー
        // 初期化が選択された時。
        private async void ToolStripMenuItem_Parameter_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button acts. Types other than -1 and 1 just re-enable the form.
            if (e.Button == MouseButtons.Left)
            {
                this.Enabled = false;
                // 初期化。
                if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
                {
                    string strMsg = Properties.Resources.MSG_FMN31 + Environment.NewLine + Properties.Resources.MSG_FMN32;
                    // The dialog is stored in a field rather than a local. If that field is null
                    // when the dialog returns, the reset is skipped and no further step runs.
                    this.fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.FMNcmsInitialize, strMsg, Properties.Resources.CMNbtnCanccel, Properties.Resources.CMNbtnOK, true, false, true);
                    DialogResult result = this.fmMsgBoxTool.ShowDialog();
                    if (this.fmMsgBoxTool != null)
                    {
                        this.fmMsgBoxTool.Dispose();
                        this.fmMsgBoxTool = null;
                        // Any answer other than Yes re-enables the form and returns before any
                        // parameters are sent.
                        if (result != DialogResult.Yes)
                        {
                            this.Enabled = true;
                            return;
                        }
                        ParameterInfo cPI = new ParameterInfo();
                        // Initialize fills cPI through ref, and the filled values are what get
                        // sent to the tool.
                        this.uctrParameter.Initialize(ref cPI, true);
                        // パラメータ設定
                        var rslt = await this.ctrToolManage.SetParameterToTool(this.lstToolInfo[iSelectedToolNumber].COMname, cPI, null);
                        if (rslt.bResult)
                        {
                            // Separate clones go to the tool info and to the control, so later
                            // edits in one do not change the other.
                            this.lstToolInfo[iSelectedToolNumber].ParameterInfo = cPI.Clone();
                            this.uctrParameter.ParamCurrentToolInfo = cPI.Clone();
                            // The selection is checked again after the await, and the editing
                            // status is cleared only if the system profile is still selected.
                            if (this.iSelectedParameterNumber >= 0 && lstParameterInfo[iSelectedParameterNumber].iType == -1)
                            {
                                this.SetParameterStatus(false);
                            }
                        }
                    }
                }
                // 削除。
                else if (lstParameterInfo[iSelectedParameterNumber].iType == 1)
                {
                    // Deleting a custom profile is forwarded to the parameter-list callback with
                    // MENUSTRIP_DELETE and the selected index.
                    CommonDefine.ButtonClickEventArgs eArg = new CommonDefine.ButtonClickEventArgs(CommonDefine.MENUSTRIP_DELETE, iSelectedParameterNumber, null, 0, null, null);
                    this.CallBackClickBtnFromUCPLEvent(this, eArg);
                }
                // Re-enabled here for the delete path and for a failed or skipped reset. The early
                // return covers a declined reset.
                this.Enabled = true;
            }
        }
        #endregion
        #endregion
        #region ボタン制御
        // パラメータボタンを画面情報に合わせて制御するメソッド。
        private void ChangeParameterButtonONOFF()
        {
            // ドライバのタイプ(G1～G8を判別)取得。
            int iType = this.uctrParameter.ParamEditInfo.ToolModelType;

            // 操作画面で選択されていない時は全ボタンOFF。
            if (this.iSelectedParameterNumber < 0)
            {
                // With no parameter selected, every parameter button is turned off and the later
                // checks, which index lstParameterInfo, are skipped.
                this.button_ParameterApply.Enabled = false;
                this.button_ParameterSave.Enabled = false;
                this.button_ParameterAdd2Preset.Enabled = false;
                this.button_ParameterComment.Enabled = false;
                this.button_ParameterExport.Enabled = false;
                this.button_ParameterOther.Enabled = false;
                return;
            }
            // 接続していないと取り込みボタンは使用できない。
            if (iSelectedToolNumber >= 0)
            {
                // With no tool selected, the apply button keeps whatever state it had. It is
                // changed only when a tool is selected.
                if (this.lstToolInfo[this.iSelectedToolNumber].Connected)
                {
                    // ドライバのタイプが未定義の時は、使用できない。
                    if (iType == -1)
                    {
                        // An undefined model type, -1, cannot be checked against the tool, so
                        // applying is blocked.
                        this.button_ParameterApply.Enabled = false;
                    }
                    else
                    {
                        // 接続しているツールのモデル名と選択中のプロファイルが一致なら。
                        if (this.lstToolInfo[iSelectedToolNumber].ModelNumber == CommonDefine.ListModelType[uctrParameter.ParamEditInfo.ToolModelType])
                        {
                            // An exact model match allows applying straight away.
                            this.button_ParameterApply.Enabled = true;
                        }
                        // モデル名不一致の時は、あり得ない取り込みを防ぐチェック。
                        else
                        {
                            // 機種のG1～G8の最終桁は後付けのためその分を省く。
                            string strToolModel = this.lstToolInfo[iSelectedToolNumber].ModelNumber;
                            // 同じカテゴリーにあったら、取り込み可能。
                            if (CommonDefine.ListModelType[uctrParameter.ParamEditInfo.ToolModelType].StartsWith(strToolModel.Substring(0, strToolModel.Length - 1)))
                            {
                                // The tool model without its last character is used as a prefix.
                                // For example, a tool model "ABC5" gives "ABC", and a profile
                                // model "ABC7" starts with it, so applying is allowed.
                                this.button_ParameterApply.Enabled = true;
                            }
                            else
                            {
                                this.button_ParameterApply.Enabled = false;
                            }
                        }
                    }
                }
                else
                {
                    // A selected but disconnected tool always disables applying.
                    this.button_ParameterApply.Enabled = false;
                }
            }
            // 上記以外の機能。
            // システムプロファイルは保存できない。
            if (this.lstParameterInfo[this.iSelectedParameterNumber].iType == -1)
            {
                // The system profile, type -1, can never be saved, even while it is being edited.
                this.button_ParameterSave.Enabled = false;
            }
            // 編集中はtrue。但し、システムプロファイル選択中ならfalse。
            else if (this.bEditingParameter)
            {
                // Saving is offered only while there are unsaved edits.
                this.button_ParameterSave.Enabled = true;
            }
            else
            {
                this.button_ParameterSave.Enabled = false;
            }
            // 編集中は使えない機能群。
            if (this.bEditingParameter)
            {
                // Export and the other actions are blocked during editing, so they cannot act on
                // values not yet saved.
                this.button_ParameterExport.Enabled = false;
                this.button_ParameterOther.Enabled = false;
            }
            // OFF中に編集させないためのロジック。
            else
            {
                // ドライバのタイプが未定義の時は、使用できない。
                if (iType == -1)
                {
                    // Export needs a defined model type. The other button is enabled whatever the
                    // type.
                    this.button_ParameterExport.Enabled = false;
                }
                else
                {
                    this.button_ParameterExport.Enabled = true;
                }
                this.button_ParameterOther.Enabled = true;
            }
            // カスタムプロファイルでドライバのタイプが決定している時は注釈が付けられる。
            if (this.lstParameterInfo[this.iSelectedParameterNumber].iType == 1)
            {
                // ドライバのタイプが未定義の時は、使用できない。
                if (iType == -1)
                {
                    // Comments are allowed only for custom profiles, type 1, with a defined model
                    // type.
                    this.button_ParameterComment.Enabled = false;
                }
                else
                {
                    this.button_ParameterComment.Enabled = true;
                }
            }
            else
            {
                this.button_ParameterComment.Enabled = false;
            }
            // ドライバのタイプが未定義の時は、使用できない。
            if (iType == -1)
            {
                // Adding to presets depends only on the model type, not on the profile type or on
                // editing.
                this.button_ParameterAdd2Preset.Enabled = false;
            }
            else
            {
                this.button_ParameterAdd2Preset.Enabled = true;
            }
        }
        #endregion
        #region DataGridView制御
        /// <summary>
        /// DataGridViewを使用しているカラムを使用中と使用不能の色で制御するメソッド。
        /// </summary>
        /// <param name="bCC">使用可能ならtrue、使用不能ならfalse。</param>
        private void dataGridView_ColorChange(bool bCC)
        {
            if (bCC)
            {
                // Both the cell text and the header text are recoloured, so the whole grid looks
                // enabled or disabled together.
                this.dataGridView_History.RowsDefaultCellStyle.ForeColor = CommonDefine.LblNormalForeColor;
                this.dataGridView_History.ColumnHeadersDefaultCellStyle.ForeColor = CommonDefine.LblNormalForeColor;
            }
            else
            {
                // The grid gets the invalid colour while a long operation has the form disabled.
                this.dataGridView_History.RowsDefaultCellStyle.ForeColor = CommonDefine.LblInvalidForeColor;
                this.dataGridView_History.ColumnHeadersDefaultCellStyle.ForeColor = CommonDefine.LblInvalidForeColor;
            }
        }
        #endregion

        // コンテキストメニュー起動前に呼ばれるイベント。
        // パラメータリストの右クリック。
        private void contextMenuStrip_Parameter_Opening(object sender, CancelEventArgs e)
        {
            // 選択中のタグの種類に合わせてメニューの表示名を切り替える。
            if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
            {
                // Type -1 shows the reset text and type 1 the delete text. Any other type leaves
                // the text from the last opening.
                this.ToolStripMenuItem_Parameter.Text = strParamContextMenuInit;
            }
            else if (lstParameterInfo[iSelectedParameterNumber].iType == 1)
            {
                this.ToolStripMenuItem_Parameter.Text = strParamContextMenuDelete;
            }
        }

        // フォームサイズが変更された場合のイベント(F-S)。
        private void Form_Main_SizeChanged(object sender, EventArgs e)
        {
            // 変更後のサイズを取得。
            this.sClientSizeEnd = this.ClientSize;

            // Declared here and reused for each control's computed size and for the button
            // position.
            Size sz;
            Point p;
            int iDiffX = 0;         
            int iDiffY = 0;          
            // 縦横それぞれの変化量を求める。
            iDiffX = this.sClientSizeEnd.Width - this.sClientSizeOrg.Width;  
            // The change is measured against the client size stored as the original, not against
            // the previous size. This way repeated events give the same layout and do not add up.
            iDiffY = this.sClientSizeEnd.Height - this.sClientSizeOrg.Height;
            sz = this.sClientSizeEnd;
            // 最小値なら、クライアント領域の最小サイズに縦横のサイズを設定する。
            // os XPなどで実行するとき、Form_Main_paintイベント後に、
            // サイズ変更イベントが呼び出され、なぜかフォームサイズが変わってしまうので。
            if (iDiffX < this.iDiffMinX)
            {
                // The change is clamped to the stored minimum. For example, if iDiffMinX were -100
                // and the width shrank by 150, the change becomes -100 and the width is set to the
                // original width minus 100.
                iDiffX = this.iDiffMinX;
                sz.Width = this.sClientSizeOrg.Width + this.iDiffMinX;
            }
            if (iDiffY < this.iDiffMinY)
            {
                iDiffY = this.iDiffMinY;
                sz.Height = this.sClientSizeOrg.Height + this.iDiffMinY;
            }
            // フォームのクライアント領域サイズを再設定する。
            ClientSize = sz;
            // TabControl_Mainのサイズ変更。
            sz = this.sTabControl_Main;
            sz.Width += iDiffX;          // 横を強制的にリサイズ。
            sz.Height += iDiffY;         // 縦を強制的にリサイズ。
            // The tab control grows in both directions by the clamped change.
            this.tabControl_Main.Size = sz;
            // 履歴情報リスト画面のサイズ変更。
            sz = this.sPanel_HistoryList;
            sz.Height += iDiffY;          // リストエリアを縦を強制的にリサイズ。
            // The history list panel changes only in height, so its width stays fixed.
            this.panel_HistoryList.Size = sz;
            // ここから 履歴エリアのコントロールサイズ変更。
            sz = this.sDataGridView_History;
            sz.Height += iDiffY;         // DataGridViewを縦を強制的にリサイズ。
            sz.Width += iDiffX;          // DataGridViewを横を強制的にリサイズ。
            // The history grid follows both the width and the height change.
            this.dataGridView_History.Size = sz;
            // ここから パラメータ情報エリアと編集エリアをリサイズ。
            // パラメータ情報リスト画面のサイズ変更。
            sz = this.sPanel_ParameterList;
            sz.Height += iDiffY;          // リストエリアを縦を強制的にリサイズ。
            // The parameter list panel changes only in height, like the history list panel.
            this.panel_ParameterList.Size = sz;
            // パラメータ編集画面のサイズ変更。
            sz = this.sPanel_Parameter;
            sz.Height += iDiffY;          // 編集エリアを縦を強制的にリサイズ。
            sz.Width += iDiffX;
            // The parameter editing panel takes both changes.
            this.panel_Parameter.Size = sz;
            // ここから 履歴エリアのボタンを再配置。
            p = this.pButton_MainAux;
            p.X += iDiffX;
            // The auxiliary button moves only along X, so it stays the same distance from the
            // right edge.
            this.button_MainAux.Location = p;
            // DataGridViewにつけている水平スクロールが消えてしまうことを回避。
            this.Refresh();
        }

        // フォームサイズの終了イベント.(F-R)。
        private void Form_Main_ResizeEnd(object sender, EventArgs e)
        {
            // 変更後のサイズを取得。
            this.sClientSizeEnd = this.ClientSize;

            // Uses the same layout steps as the size-changed handler, so a change to one should be
            // made in both.
            Size sz;
            Point p;
            int iDiffX = 0;         
            int iDiffY = 0;
            // 縦横それぞれの変化量を求める。
            iDiffX = this.sClientSizeEnd.Width - this.sClientSizeOrg.Width;
            // The change is measured from the stored original client size, so the result matches
            // the one from the size-changed handler.
            iDiffY = this.sClientSizeEnd.Height - this.sClientSizeOrg.Height;
            sz = this.sClientSizeEnd;
            // 最小値なら、クライアント領域の最小サイズに縦横のサイズを設定する。
            // os XPなどで実行するとき、Form_Main_paintイベント後に、
            // サイズ変更イベントが呼び出され、なぜかフォームサイズが変わってしまうので。
            if (iDiffX < this.iDiffMinX)
            {
                // Clamped to the same minimum as in the size-changed handler.
                iDiffX = this.iDiffMinX;
                sz.Width = this.sClientSizeOrg.Width + this.iDiffMinX;
            }
            if (iDiffY < this.iDiffMinY)
            {
                iDiffY = this.iDiffMinY;
                sz.Height = this.sClientSizeOrg.Height + this.iDiffMinY;
            }
            // フォームのクライアント領域サイズを再設定する。
            ClientSize = sz;
            // TabControl_Mainのサイズ変更。
            sz = this.sTabControl_Main;
            sz.Width += iDiffX;          // 横を強制的にリサイズ。
            sz.Height += iDiffY;         // 縦を強制的にリサイズ。
            // Each control size below comes from its stored original size plus the clamped change.
            this.tabControl_Main.Size = sz;
            // 履歴情報リスト画面のサイズ変更。
            sz = this.sPanel_HistoryList;
            sz.Height += iDiffY;          // リストエリアを縦を強制的にリサイズ。
            this.panel_HistoryList.Size = sz;
            // ここから 履歴エリアのコントロールサイズ変更。
            sz = this.sDataGridView_History;
            sz.Height += iDiffY;         // DataGridViewを縦を強制的にリサイズ。
            sz.Width += iDiffX;          // DataGridViewを横を強制的にリサイズ。
            this.dataGridView_History.Size = sz;
            // ここから パラメータ情報エリアと編集エリアをリサイズ。
            // パラメータ情報リスト画面のサイズ変更。
            sz = this.sPanel_ParameterList;
            sz.Height += iDiffY;          // リストエリアを縦を強制的にリサイズ。
            this.panel_ParameterList.Size = sz;
            // パラメータ編集画面のサイズ変更。
            sz = this.sPanel_Parameter;
            sz.Height += iDiffY;          // 編集エリアを縦を強制的にリサイズ。
            sz.Width += iDiffX;
            this.panel_Parameter.Size = sz;
            // ここから 履歴エリアのボタンを再配置。
            p = this.pButton_MainAux;
            p.X += iDiffX;
            // The button moves horizontally only, as in the size-changed handler.
            this.button_MainAux.Location = p;
            // DataGridViewにつけている水平スクロールが消えてしまうことを回避。
            this.Refresh();
        }
    }
}
