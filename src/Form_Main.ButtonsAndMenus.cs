/*
 * Handles the main form's button, menu and grid events for work history and parameters. Most
 * handlers disable the form (often with dataGridView_ColorChange(false)) and re-enable it on every
 * exit path, so dialogs, file work and awaited tool communication cannot be re-entered. They share
 * form-level selection state: iSelectedToolNumber, iSelectedHistoryNumber,
 * iSelectedParameterNumber, iEditingParameterNameNO and bEditingParameter. The long-running export
 * and backup show a modeless progress form, run the work through Task.Run, and report the result
 * afterwards. The comment boxes are edited in place over their labels and closed by Return or
 * Escape, or by losing focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Reflection;
using System.Linq;
using System.Threading.Tasks;

namespace SYNETIX
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public partial class Form_Main : Form
    {
        #region メインフォームイベント

        /// <summary>
        /// 全選択ﾁｪｯｸﾎﾞｯｸｽの値によって、背景色を変える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_HistoryAll_CheckedChanged(object sender, EventArgs e)
        {
            // ON:青色、OFF:灰色
            if (this.checkBox_HistoryAll.Checked)
            {
                // This handler runs on every Checked change, including those made in code by
                // CheckBox_HistoryAllONOFF, so the colour also follows programmatic changes.
                this.checkBox_HistoryAll.BackColor = CommonDefine.BtnEnableBackColor;
            }
            else
            {
                this.checkBox_HistoryAll.BackColor = CommonDefine.TbNormalColor;
            }
        }

        /// <summary>
        /// 全選択ﾁｪｯｸﾎﾞｯｸｽの状態の設定
        /// </summary>
        private void CheckBox_HistoryAllONOFF()
        {
            // ヒストリーリストが取れていない場合はオフ状態、表示なしにして抜ける
            if (dataGridView_History == null || dataGridView_History.Rows.Count <= 0)
            {
                // With no grid or no rows, the box is disabled and unchecked, so "select all"
                // never shows as ON for an empty list.
                checkBox_HistoryAll.Enabled = false;
                checkBox_HistoryAll.Checked = false;
                return;
            }

            checkBox_HistoryAll.Enabled = true;

            // The box is checked only when every per-row flag in lstCheckBokDGV is true. One
            // unchecked row turns it OFF. The row-count guard above keeps an empty list from
            // counting as all-true.
            checkBox_HistoryAll.Checked = lstCheckBokDGV.TrueForAll(n => { return n; });
        }

        /// <summary>
        /// DataGridViewをダブルクリックしたときの処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト(Object型)</param>
        /// <param name="e">イベント引数(DataGridViewCellEventArgs型)</param>
        private void dataGridView_History_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // bRet and bBackUp are filled by ReadWorkInfo through ref and passed unchanged to the
            // details form. chSkpRcd decides whether the form opens at all.
            bool bRet;          // 作業情報読み出しの戻り値(true:OK,false:NG）
            bool bBackUp;       // バックアップファイル（true:バックアップファイル、false:バックアップファイルではない）
            byte chSkpRcd;      // スキップレコードフラグ

            bRet = false;
            bBackUp = false;
            chSkpRcd = ((byte)0x00);

            // 作業履歴一覧ならヒストリー詳細へ遷移
            if ((e.RowIndex >= 0) && (e.ColumnIndex > 0))
            {
                // The form is disabled here and re-enabled, together with the grid colour, at the
                // end of this block, whichever branch is taken.
                this.Enabled = false;
                dataGridView_ColorChange(false);

                // 作業情報を読み出しヒストリーフォルダから生の値で作業情報を一つ読み込む
                ReadWorkInfo(e.ColumnIndex, e.RowIndex, ref bRet, ref bBackUp, ref chSkpRcd);
                // Only the low four bits of the flag are compared with 0x0C. For example, both
                // 0x0C and 0x1C take the message branch, while 0x0D opens the details form.
                if ((chSkpRcd & ((byte)0x0F)) != ((byte)0x0C))
                {
                    // ヒストリー詳細ウィンドウを開く前に現在のコメントを入れる
                    clsWorkInfo.Comment = strHistoryComment;

                    // ヒストリー詳細ウィンドウを開く
                    fmHdetails = new Form_HistoryDetails(lstToolInfo[iSelectedToolNumber], clsWorkInfo, lstWorkSummary, bRet, bBackUp, false, false, ctrToolManage);

                    // 戻り値付きのイベント登録
                    fmHdetails.ButtonClickEvent += new Form_HistoryDetails.ButtonClickEventHandler(CallBackButtonClickEvent);

                    // ヒストリー詳細ウィンドウ表示(modal)
                    fmHdetails.ShowDialog(this);

                    // 描画更新
                    tabControl_Main_SelectedIndexChanged(sender, new EventArgs());

                    // 詳細ウィンドウ解放
                    fmHdetails.Dispose();
                    // The field is cleared after Dispose so other handlers can test fmHdetails for
                    // null to learn whether a details window exists.
                    fmHdetails = null;
                }
                else
                {
                    // スキップレコードの場合は開かない
                    MessageBox.Show(Properties.Resources.MSG_FMN06, Properties.Resources.CMNstrMsgCaptionAttention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
        }

        /// <summary>
        /// パラメータのプリセット追加ボタンのイベント
        /// </summary>
        /// <param name="sender"></param> イベント引数
        /// <param name="e"></param> Object型の引数
        private void button_ParameterAdd2Preset_Click(object sender, EventArgs e)
        {
            // The form stays disabled through the save and list rebuild. It is re-enabled after
            // ChangeParameterButtonONOFF, whether or not the save succeeded.
            this.Enabled = false;
            string strName = "";
            string strComment = "";
            CommonDefine.SYNETIX_RESULT iRet = CommonDefine.SYNETIX_RESULT.OK;

            // 保存
            iRet = uctrParameter.Save(ref strName, ref strComment, true);

            // The list is rebuilt only on OK. On any other result, only the button states are
            // refreshed.
            if (iRet == CommonDefine.SYNETIX_RESULT.OK)
            {
                // パラメータ情報一覧の更新
                MakeParameterList(iSelectedToolNumber, false);

                // 選択項目の調整
                int index = lstParameterInfo.FindIndex(n => { return (n.strTagTitle == strName); });
                // タグの描画更新
                uctrParameterList.ChangeSelection(index);              // パラメータ情報一覧
                // index comes from matching the saved name against the rebuilt list. It is -1 if
                // no tag has that title, and that value is then passed to both the list control
                // and the selection callback.
                CommonDefine.SelectTagEventArgs ea = new CommonDefine.SelectTagEventArgs(index);
                CallBackSelectParameterEvent(this, ea);
                // When no edit is in progress, the detail labels take the name and comment
                // returned by Save. During an edit they are left alone, so the edited state is not
                // overwritten.
                if (!bEditingParameter)
                {// ⇒編集中でなければ表示を更新する
                    label_ParameterTitle.Text = strName;            // パラメータ詳細
                    label_ParameterComment.Text = strComment;       // パラメータ詳細
                    SetParameterStatus(false);
                }
                else
                {
                    // 編集中の場合は編集中のﾌｧｲﾙ名で表示更新
                    if (lstParameterInfo[iSelectedParameterNumber].iType == CommonDefine.TagSelectedType.Preset)
                    {
                        // Only a preset selection changes the displayed file name. A tool-type
                        // selection keeps its current display.
                        uctrParameter.DispFileName = lstParameterInfo[iSelectedParameterNumber].strTagTitle;
                    }
                }
            }
            // Runs on both success and failure, so the button states always match the state left
            // by Save.
            ChangeParameterButtonONOFF();
            this.Enabled = true;
        }

        /// <summary>
        /// それぞれのパラメータ保存ボタンのイベント
        /// </summary>
        /// <param name="sender"></param> イベント引数
        /// <param name="e"></param> Object型の引数
        private void button_ParameterSave_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            string strName = "";
            // The comment is seeded from the label, so a plain save keeps the comment currently
            // shown. Save receives false here, unlike the add-to-preset handler, which passes
            // true.
            string strComment = label_ParameterComment.Text;
            CommonDefine.SYNETIX_RESULT iRet = CommonDefine.SYNETIX_RESULT.OK;

            // strName is passed by ref but not used afterwards. Only the result decides whether
            // the edit status is cleared.
            iRet = uctrParameter.Save(ref strName, ref strComment, false);

            if (iRet == CommonDefine.SYNETIX_RESULT.OK)
            {
                SetParameterStatus(false);
            }
            ChangeParameterButtonONOFF();
            this.Enabled = true;
        }

        /// <summary>
        /// それぞれのパラメータExportボタンのイベント
        /// </summary>
        /// <param name="sender"></param> イベント引数
        /// <param name="e"></param> Object型の引数
        private async void button_ParameterExport_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            // パラメータに入力されている全ての値を取る
            string strTxtPath = "";
            CommonDefine.SYNETIX_RESULT iRet = CommonDefine.SYNETIX_RESULT.OK;
            // All entered values are collected before the file dialog opens. If this fails, the
            // handler returns before any file dialog or progress window appears.
            iRet = uctrParameter.EditParameTextAll();
            if (iRet != CommonDefine.SYNETIX_RESULT.OK)
            {
                this.Enabled = true;
                return;
            }

            // ファイル名選択
            iRet = CommonDefine.FileNameFromSaveFileDialog(saveFileDialog_History,
                                                           Properties.Resources.CCDstrCsvFile,
                                                           CommonDefine.EXT_CSV,
                                                           ref strTxtPath);
            // A non-OK result, such as a cancelled dialog, ends the handler with the form
            // re-enabled and no file written.
            if (iRet != CommonDefine.SYNETIX_RESULT.OK)
            {
                this.Enabled = true;
                return;
            }

            //***** 処理中ダイアログ表示 *****//
            Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN42);
            // ダイアログの表示位置を調整
            fmInProcess.StartPosition = FormStartPosition.CenterScreen;
            // 処理中ダイアログ表示開始
            fmInProcess.Show();                                         // モードレスで(表示するだけ)
            // The form stays disabled while the awaited task runs. The await returns to the UI
            // thread, which closes the progress form and re-enables this form at the end.
            this.Enabled = false;                                       // 親ウィンドウを操作不可にする(メイン処理完了後にメイン側でTrueにしてる)

            /****非同期メソッドで実行****/
            bool result = await Task.Run(() =>
            {

                // パラメータ情報の取得
                ParameterInfo clsParaInfo = uctrParameter.ParamEditInfo;
                // タイトル名の取得
                string strParaTitle = label_ParameterTitle.Text;

                // The parameter info, the title text and the chosen path are all captured inside
                // the task. The export class writes them to the CSV file and returns true on
                // success.
                ExportCsv clsExportCsv = new ExportCsv(1);

                return clsExportCsv.Write_ParameterInformation(clsParaInfo, strTxtPath, strParaTitle);
            });
            //***** 処理中ダイアログ終了 *****//
            fmInProcess.Close();

            // Only success is reported. On false, the progress form is closed and the form
            // re-enabled silently.
            if (result)
            {
                // Export成功ダイアログを出す
                MessageBox.Show(Properties.Resources.MSG_FHD01, Properties.Resources.CMNstrMsgCaptionExport, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            this.Enabled = true;
        }

        /// <summary>
        /// パラメータApplyボタンのイベント
        /// </summary>
        /// <param name="sender"></param> イベント引数
        /// <param name="e"></param> Object型の引数
        private async void button_ParameterApply_Click(object sender, EventArgs e)
        {
            // パラメータ情報の読み出し
            var clsPI = new ParameterInfo();

            // Both the form and the grid colour are switched off for the whole operation,
            // including the awaited tool send. Every return path restores both.
            this.Enabled = false;
            dataGridView_ColorChange(false);

            // ﾊﾟﾗﾒｰﾀ情報を取得できなかった (タブとカーソルの位置関係でパラメーターがセットできていないと取得できない)
            if (!uctrParameter.IsApplyParamMode())
            {
                // Two resource messages are joined by a newline to explain that the parameters
                // could not be taken from the editor.
                string msg = Properties.Resources.MSG_CSM23 + Environment.NewLine + Properties.Resources.MSG_CSM24;
                // メッセージボックスを表示して何もしない
                using (Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, msg,
                    Properties.Resources.CMNbtnOK, null, "", false))
                {
                    fm.ShowDialog();
                }
                this.Enabled = true;
                dataGridView_ColorChange(true);
                return;
            }
            // ツールへの送信用に取得
            if (uctrParameter.Apply(ref clsPI) == CommonDefine.SYNETIX_RESULT.OK)
            {
                string sMsg = Properties.Resources.MSG_FMN45 + Environment.NewLine + Properties.Resources.MSG_FMN46;
                // SetParameterToTool is awaited with the tool's COM name. Only when its bResult is
                // true are the stored tool info and the editor's current-tool copy updated. A
                // false result leaves both as they were.
                if ((await ctrToolManage.SetParameterToTool(lstToolInfo[iSelectedToolNumber].COMname, clsPI, sMsg)).bResult)
                {
                    // ツール情報の該当項目のパラメータ情報を更新
                    lstToolInfo[iSelectedToolNumber].ParameterInfo = clsPI.Clone();
                    // The model type is stored as the position of the tool's model number within
                    // CommonDefine.ListModelType, not as the model string itself.
                    lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolModelType = CommonDefine.ListModelType.IndexOf(lstToolInfo[iSelectedToolNumber].ModelNumber);

                    uctrParameter.ParamCurrentToolInfo = clsPI.Clone();

                    // 選択中がツール本体のパラメータなら表示を更新
                    if (iSelectedParameterNumber >= 0 &&
                        lstParameterInfo[iSelectedParameterNumber].iType == CommonDefine.TagSelectedType.Tool)
                    {
                        // The detail view is refreshed only when a tool-type parameter entry is
                        // selected. A selected preset keeps showing its own values.
                        SetParameterStatus(false);
                        uctrParameter.SelectList(clsPI);
                    }
                }
            }
            this.Enabled = true;
            dataGridView_ColorChange(true);
        }
        #endregion

        #region フォーム内のコントロールのイベントハンドラ
        /// <summary>
        /// ヒストリーコメント編集押下
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private void button_HistoryComment_Click(object sender, EventArgs e)
        {
            // ヒストリーリストの選択項目の制御
            uctrHistoryList.MenuStripONOFF(false);

            // ヒストリーコメントラベルが選択されていたらテキストボックスに変更
            label_HistoryComment.Visible = false;

            // The text box is placed over the label's position so it appears to replace the label
            // in place.
            Point debugPoint = label_HistoryComment.Location;

            // Example: a label at Y=120 puts the text box at Y=116.
            debugPoint.Y = debugPoint.Y - 4;          // 描画位置の微調整(ラベルとテキストボックスの縦ピクセル位置,ぴったりだと見辛い)
            textBox_HistoryComment.Location = debugPoint;
            textBox_HistoryComment.Text = label_HistoryComment.Text;
            textBox_HistoryComment.Visible = true;
            textBox_HistoryComment.Focus();
            // Selecting zero characters at index Text.Length puts the caret after the last
            // character without highlighting the existing text.
            textBox_HistoryComment.Select(textBox_HistoryComment.Text.Length, 0);  // 最後尾にｶｰｿﾙを移動

            // ヒストリーコメント編集ボタンを押せない様にする
            button_HistoryComment.Enabled = false;
        }

        /// <summary>
        /// パラメータコメント編集押下
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private void button_ParameterComment_Click(object sender, EventArgs e)
        {
            // パラメータリストの選択項目の制御
            uctrParameterList.MenuStripONOFF(false);
            // The list menu and the other-operations button are disabled while the comment is
            // edited. The Return and Escape paths in textBox_Comment_KeyDown turn them back on.
            button_ParameterOther.Enabled = false;

            // パラメータコメントラベルが選択されていたらテキストボックスに変更
            label_ParameterComment.Visible = false;

            Point debugPoint = label_ParameterComment.Location;
            debugPoint.Y = debugPoint.Y - 4;          // 描画位置の微調整(ラベルとテキストボックスの縦ピクセル位置,ぴったりだと見辛い)
            textBox_ParameterComment.Location = debugPoint;
            textBox_ParameterComment.Text = label_ParameterComment.Text;
            textBox_ParameterComment.Visible = true;
            textBox_ParameterComment.Focus();
            textBox_ParameterComment.Select(textBox_ParameterComment.Text.Length, 0);  // 最後尾にｶｰｿﾙを移動

            // パラメータコメント編集ボタンを押せない様にする
            button_ParameterComment.Enabled = false;
        }

        /// <summary>
        /// テキストボックスコメントKeyDown時に操作
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private void textBox_Comment_KeyDown(object sender, KeyEventArgs e)
        {
            // 押したら新しいラベルに変更して、テキストボックスとボタンを非表示にする
            if (textBox_HistoryComment.Visible)
            {
                // Return commits the edit and Escape discards it. Any other key falls through with
                // no effect, so typing continues normally.
                if (e.KeyCode == Keys.Return)
                {
                    // 仕様変更 半角60文字以下ならロードできるようにする
                    if (!CommonDefine.IsOKTextSize(textBox_HistoryComment.Text, 60))
                    {
                        // If the text fails the 60-unit size check, the handler returns with the
                        // text box still visible. The user can then shorten the text without
                        // losing it.
                        MessageBox.Show(Properties.Resources.MSG_UPR05, Properties.Resources.CMNstrMsgCaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    textBox_HistoryComment.Visible = false;
                    label_HistoryComment.Text = textBox_HistoryComment.Text;
                    label_HistoryComment.Visible = true;
                    // Controls are re-enabled only when the selected history index is at or above
                    // iFixedListsNumber. Lower indices keep the edit button, menu, check box and
                    // grid disabled.
                    if (iSelectedHistoryNumber >= iFixedListsNumber)
                    {
                        button_HistoryComment.Enabled = true;
                        // ヒストリーリストの選択項目の制御
                        uctrHistoryList.MenuStripONOFF(true);

                        checkBox_HistoryAll.Enabled = true;      // 全選択ﾁｪｯｸﾎﾞｯｸｽ
                        dataGridView_History.Enabled = true;     // ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾋﾞｭｰ
                    }

                    // ファイルに書き込む
                    string strNowPath = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;
                    // The comment is written to the file path built from the tool's history folder
                    // and the selected history tag title. It is then kept in strHistoryComment,
                    // which the double-click handler copies into the work info before opening
                    // details.
                    WriteComment(label_HistoryComment.Text, strNowPath);

                    // 変更されたコメントをhistoryCommentに登録する
                    strHistoryComment = label_HistoryComment.Text;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    textBox_HistoryComment.Visible = false;
                    label_HistoryComment.Visible = true;
                    if (iSelectedHistoryNumber >= iFixedListsNumber)
                    {
                        button_HistoryComment.Enabled = true;
                        // ヒストリーリストの選択項目の制御
                        uctrHistoryList.MenuStripONOFF(true);

                        checkBox_HistoryAll.Enabled = true;      // 全選択ﾁｪｯｸﾎﾞｯｸｽ
                        dataGridView_History.Enabled = true;     // ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾋﾞｭｰ
                    }
                }
            }
            else if (textBox_ParameterComment.Visible)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 仕様変更 半角60文字以下ならロードできるようにする
                    if (!CommonDefine.IsOKTextSize(textBox_ParameterComment.Text, 60))
                    {
                        MessageBox.Show(Properties.Resources.MSG_UPR05, Properties.Resources.CMNstrMsgCaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    textBox_ParameterComment.Visible = false;
                    label_ParameterComment.Text = textBox_ParameterComment.Text;
                    label_ParameterComment.Visible = true;
                    // Controls are re-enabled only while a parameter entry is selected (index 0 or
                    // more).
                    if (iSelectedParameterNumber >= 0)
                    {
                        button_ParameterComment.Enabled = true;
                        // パラメータリストの選択項目の制御
                        uctrParameterList.MenuStripONOFF(true);
                    }

                    // UserControl_Parameter側にもいっておく
                    uctrParameter.ChangeComment(label_ParameterComment.Text);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    textBox_ParameterComment.Visible = false;
                    label_ParameterComment.Visible = true;
                    if (iSelectedParameterNumber >= 0)
                    {
                        button_ParameterComment.Enabled = true;
                        // パラメータリストの選択項目の制御
                        uctrParameterList.MenuStripONOFF(true);

                        // On cancel, the other-operations button comes back only when no parameter
                        // edit is in progress, matching its state before the comment edit began.
                        if (bEditingParameter)
                        {
                            button_ParameterOther.Enabled = false;
                        }
                        else
                        {
                            button_ParameterOther.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// テキストボックスからフォーカスが外れた時に操作
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private void textBox_Comment_Leave(object sender, EventArgs e)
        {
            // フォーカスが外れたらキャンセル状態(終了処理)になるようにKeyDownを模倣する(ﾌｫｰｶｽを外すとtextBox_Comment_KeyDown()は処理されない為)
            KeyEventArgs EA = new KeyEventArgs(Keys.Escape);
            // The Escape path only hides and re-enables. When Return has already hidden the box,
            // the simulated Escape finds that box invisible and does nothing to it. sender is
            // never read by the KeyDown handler, so passing this is harmless.
            textBox_Comment_KeyDown(this, EA);

        }

        /// <summary>
        /// コントロールの有効/無効変化時の色変更
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private void Button_EnabledChanged(object sender, EventArgs e)
        {
            // This is a shared handler: every control wired to it recolours itself according to
            // its new Enabled state.
            CommonDefine.Control_EnabledChanged_COLOR(sender);
        }

        /// <summary>
        /// オプションメニュー押下
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // オプション画面が出る前にラベルが入力待ちになっている場合終了させる
            textBox_Comment_Leave(this, new EventArgs());

            // ヒストリー、作業情報、パラメータ情報のタグ名入力が途中だった場合、キャンセルして終了
            if (iEditingParameterNameNO != -1)
            {
                // -1 in iEditingParameterNameNO means no tag name is being edited. It is reset
                // here after the pending rename is cancelled.
                uctrParameterList.CancelEditTagName(iEditingParameterNameNO);
                iEditingParameterNameNO = -1;
            }

            // ﾁｪｯｸﾎﾞｯｸｽが選択されているかの確認
            int iDGVcount = dataGridView_History.RowCount;
            // The row indices whose column-0 cell converts to true are saved before the dialog.
            // For example, checked rows 0 and 3 give the list {0, 3}, which is reapplied after the
            // grid is redrawn.
            List<int> LstSelectNum = new List<int>();     // 選択されている番号
            for (int clm = 0; clm < iDGVcount; clm++)
            {
                if (Convert.ToBoolean(dataGridView_History.Rows[clm].Cells[0].Value) == true)
                {
                    LstSelectNum.Add(clm);
                }
            }

            // 選択されている番号取っておく
            int index = 0;                    // 選択のインデックス
            // Only the first selected row's index is kept. It is reselected after
            // DisplayToDataGrid, and stays 0 when nothing was selected.
            int iSelectNumbers = dataGridView_History.SelectedRows.Count;        // 選択行数
            if (iSelectNumbers > 0)
            {
                index = dataGridView_History.SelectedRows[0].Index;   // 選択インデックスを覚えておく
            }

            // The dialog is given clsSettingInfo and owned by this form. The form and grid colour
            // are disabled while it is shown.
            Form_Option fmOption = new Form_Option(clsSettingInfo);
            fmOption.Owner = this;
            this.Enabled = false;
            dataGridView_ColorChange(false);
            // Cancel skips all saving and re-texting, but the grid redraw, check restore and tab
            // refresh below still run.
            if (fmOption.ShowDialog() == DialogResult.OK)
            {
                // OK押下時

                // フォルダパスを元のオプションにいれておく
                clsSettingInfo.DataFolderPath = CommonDefine.TopDataFolderPath;

                // オプション情報の書き込みを実行
                if (WriteSettingInfo(clsSettingInfo))
                {

                    // 選択中の言語を取得
                    string strLang = CommonDefine.GetUICulture(clsSettingInfo.Language);

                    // 言語変更
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(strLang);

                    // フォーム全文字列を設定
                    SetAllTextInForm();

                    // メインフォーム以下ユーザーコントロールの文字列を全て再設定
                    //---- メインフォーム部分の文言を設定 ----//
                    #region EYFSDライブラリの言語切り替え設定 
                    // ツールリスト
                    uctrToolList.ToolTagView4Language(lstToolInfo);

                    // パラメータ選択項目を作成
                    MakeParameterList(iSelectedToolNumber, false);

                    // ヒストリーリストの言語対応
                    MakeHistoryList(iSelectedToolNumber);
                    HistoryTitleText4Language();

                    // ツール情報取得側の文字列の言語対応
                    ctrToolManage.SetAllTextInForm();

                    // DataGridViewカラムタイトルの再作成
                    ConstructDGVcolumnTitle();
                    // The column titles are rebuilt first and then the grid columns, so the new
                    // columns take titles in the new language.
                    RebuildColumnDGV();

                    // 未選択時の文字列表示変更
                    if (iSelectedToolNumber == CommonDefine.NONE_SELECTED)
                    {
                        // With no tool selected, the labels show the placeholder strings, which
                        // the re-texting above has re-read in the new language.
                        this.label_ModelNumber.Text = strModelType;
                        this.label_SerialNumber.Text = strSerialNumber;
                    }

                    if (iSelectedHistoryNumber == CommonDefine.NONE_SELECTED)
                    {
                        label_HistoryTitle.Text = strTxtHistoryList;
                        label_HistoryComment.Text = strTxtComment;
                    }
                    #endregion

                    //---- EYFSDライブラリ側の言語設定 ----//
                    SetParameterStatus(bEditingParameter);
                    // プルダウンメニューの言語設定
                    if (iSelectedParameterNumber != CommonDefine.NONE_SELECTED)
                    {// ⇒選択時のタグ内でメニュー言語を変えようとする
                        // A selected entry passes the whole settings object to the editor. Without
                        // a selection, only the editor's fixed texts are reset.
                        uctrParameter.ChangeOption(clsSettingInfo);
                    }
                    else
                    {// ⇒未選択の場合、タグ内の文言を変える
                        uctrParameter.SetAllTextInForm();
                    }
                }
                else
                {
                    // 設定情報の書き込み失敗
                    MessageBox.Show(Properties.Resources.MSG_FMN07, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            // Re-enabling happens after both outcomes of the dialog, before the grid is redrawn.
            this.Enabled = true;
            dataGridView_ColorChange(true);

            // ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾋﾞｭｰ内容の再表示
            DisplayToDataGrid();

            // チェックの番号が合っているか確認して、あっていたらチェック入れる
            for (int iNum = 0; iNum < LstSelectNum.Count; iNum++)
            {
                // The saved indices are written back into lstCheckBokDGV after the redraw.
                // CheckBox_HistoryAllONOFF then recomputes the select-all box from these flags.
                lstCheckBokDGV[LstSelectNum[iNum]] = true;
            }
            // ﾁｪｯｸﾎﾞｯｸｽの状態の確認
            CheckBox_HistoryAllONOFF();

            // 選択数が0じゃなければ
            if (iSelectNumbers > 0)
            {
                // 覚えておいた行を選択状態にする
                dataGridView_History.Rows[index].Selected = true;       // 選択行数番目の行を選択
            }

            // 書き換えを無理やり発生させる
            tabControl_Main_SelectedIndexChanged(sender, e);

            // The option form is disposed only after all restore steps, and Refresh forces the
            // repaint.
            fmOption.Dispose();
            this.Refresh();
        }

        /// <summary>
        /// ﾛｰｶﾙﾕｰｻﾞｰﾏﾆｭｱﾙ押下
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private void UserManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            //各言語毎のメッセージを作成
            //1行(1要素)ごとにHyperLinkを作成する
            List<string> listMuluUrl = new List<string>() { CommonDefine.StrItemToolUrl0, CommonDefine.StrItemToolUrl1, CommonDefine.StrItemToolUrl2 };

            // Each UsersManual_url pairs an area name with a map of link labels to URLs, and the
            // dialog shows one hyperlink per map entry.
            List<UsersManual_url> Listmessage = new List<UsersManual_url>();

            Dictionary<string, string> pair = new Dictionary<string, string>();

            // The entries of CommonDefine.ListItemTool are paired by position with the three URL
            // constants. Dictionary.Add throws if two tool names are equal.
            for (int iCount = 0; iCount < CommonDefine.ListItemTool.Count; iCount++)
            {
                pair.Add(CommonDefine.ListItemTool[iCount], listMuluUrl[iCount]);
            }
            // The first group uses the NorthAmerica area name and the per-tool links.
            Listmessage.Add(new UsersManual_url(lstArea[(int)AREAS.NorthAmerica], pair));

            Dictionary<string, string> pair2 = new Dictionary<string, string>();
            // The second group has a single entry whose label is the Others area name itself.
            pair2.Add(lstArea[(int)AREAS.Others], CommonDefine.StrUrlOtherArea);
            Listmessage.Add(new UsersManual_url(lstArea[(int)AREAS.Others], pair2));

            // ダイアログ表示
            using (Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, Listmessage, "",
                Properties.Resources.CMNbtnOK, false, false))
            {
                fm.ShowDialog();
            }
            this.Enabled = true;
        }

        /// <summary>
        /// ｿﾌﾄｳｪｱﾊﾞｰｼﾞｮﾝ押下
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private void SoftwareVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form is disabled only while the modal version dialog is open.
            // GetVersionString(false) supplies the text.
            this.Enabled = false;

            // ソフトウェアバージョンはアプリケーションから取得して表示
            string msg = GetVersionString(false);
            // ダイアログ表示
            using (Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.FMNmnsSoftwareVersion, msg, "",
                Properties.Resources.CMNbtnOK, false, false, true))
            {
                fm.ShowDialog();
            }
            this.Enabled = true;
        }

        /// <summary>
        /// 対応ﾂｰﾙ押下
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private void CompatibleToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            // The model names are joined with ", " in rows of four, with a newline between rows.
            // For example, eight models give two lines of four and no trailing newline.
            string spacer = ", ";
            string msg = "";
            int iCount = 0;
            // 1行ごと
            while (iCount < CommonDefine.ListModelType.Count())
            {
                List<string> temp = new List<string>();
                // 4件ずつ
                int i;
                // Each pass adds the next four names starting at iCount. iCount then advances by
                // i, which is 4 after the loop.
                for (i = 0; i < 4; i++)
                {
                    temp.Add(CommonDefine.ListModelType[iCount + i]);
                }
                iCount += i;

                msg += string.Join(spacer, temp);
                // The newline is added only while names remain, so the last row ends without a
                // line break.
                if (iCount < CommonDefine.ListModelType.Count())
                {
                    msg += Environment.NewLine;
                }
            }

            // 対応ツールはアプリケーションから取得して表示
            // ダイアログ表示
            using (Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.FMNmnsCompatibleTools, msg, "",
                Properties.Resources.CMNbtnOK, false, false, true))
            {
                fm.ShowDialog();
            }
            this.Enabled = true;
        }

        /// <summary>
        /// Settingフォルダ押下
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private void SettingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            // If a parameter edit is in progress, the user must confirm with Yes before the folder
            // changes. Any other result restores the form and leaves everything untouched.
            if (bEditingParameter)
            {
                // キャンセル確認ダイヤログ出力
                string msg = Properties.Resources.MSG_FMN05 + Environment.NewLine;
                msg += Properties.Resources.MSG_CCD15;
                DialogResult drRet;
                using (Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, msg,
                    Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true))
                {
                    drRet = fm.ShowDialog();
                }

                // 「はい」以外なら何もしない
                if (drRet != DialogResult.Yes)
                {
                    this.Enabled = true;
                    return;
                }

                // After a Yes, the edit is closed and undone before the data folder changes, so
                // unsaved values are discarded.
                SetParameterStatus(false);
                uctrParameter.UndoEditing();
            }

            // ヒストリー、作業情報、パラメータ情報のタグ名入力が途中だった場合、キャンセルして終了
            if (iEditingParameterNameNO != -1)
            {
                uctrParameterList.CancelEditTagName(iEditingParameterNameNO);
                iEditingParameterNameNO = -1;
            }

            // 参照画面表示用
            folderBrowserDialog.Description = Properties.Resources.FMNstrSettingBrowserDescription;
            // The browser opens at the current data folder, and a new folder can be created from
            // it.
            folderBrowserDialog.SelectedPath = CommonDefine.TopDataFolderPath;
            folderBrowserDialog.ShowNewFolderButton = true;

            // Cancel leaves the data folder and the settings unchanged.
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                // キャンセル押下時
                folderBrowserDialog.Dispose();
                this.Enabled = true;
                return;
            }
            // OK押下時
            // 覚えておく
            string strSetPath = folderBrowserDialog.SelectedPath;
            // 破棄
            folderBrowserDialog.Dispose();

            // データフォルダのパスを書き換え
            string strTmpPath = CommonDefine.TopDataFolderPath;
            // The old top path is kept in strTmpPath. If creating the history or parameter folder
            // fails, the top path and both derived paths are restored from it.
            CommonDefine.SetTopDataFolderPath(strSetPath);

            // パスまわりを書き換える
            strHistoryDir = CommonDefine.HistoryFolderPath;
            strParameterDir = CommonDefine.ParamFolderPath;

            // フォルダがなかったら作っておく
            try
            {
                // Both subfolders are created under the new top path when missing, so the later
                // list resets find existing directories.
                if (!Directory.Exists(strHistoryDir))
                {
                    Directory.CreateDirectory(strHistoryDir);
                }

                if (!Directory.Exists(strParameterDir))
                {
                    Directory.CreateDirectory(strParameterDir);
                }
            }
            catch (Exception)
            {
                // フォルダ作成エラー
                MessageBox.Show(this, Properties.Resources.MSG_CEC04, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Restoring the top path first lets HistoryFolderPath and ParamFolderPath be read
                // again to recover the old derived paths.
                CommonDefine.SetTopDataFolderPath(strTmpPath);                  // 元に戻しておく
                strHistoryDir = CommonDefine.HistoryFolderPath;
                strParameterDir = CommonDefine.ParamFolderPath;                 // 元に戻しておく
                this.Enabled = true;
                return;
            }

            // 設定情報のデータフォルダパスを更新
            clsSettingInfo.DataFolderPath = strSetPath;

            // パラメータフォルダを設定してユーザーコントロールの項目を書き換え
            uctrParameter.FileFolder = strParameterDir;

            // ヒストリーリスト表示更新
            uctrHistoryList.ResetTopFolder(strHistoryDir);
            uctrParameterList.ResetTopFolder(strParameterDir);

            // The parameter selection is cleared because the parameter list now points to a
            // different folder.
            iSelectedParameterNumber = CommonDefine.NONE_SELECTED;

            // 詳細ウィンドウナル設定
            if (fmHdetails != null)
            {
                fmHdetails = null;
            }

            //  通信処理を省いてフォルダのカウントだけする
            ctrToolManage.MakeToolList(strHistoryDir, false, false);

            // With a tool selected, reselecting it through the callback reloads its history and
            // parameters from the new folder. Otherwise, only the history table and parameter list
            // are rebuilt.
            if (iSelectedToolNumber != CommonDefine.NONE_SELECTED)
            {// ⇒ツール選択中なら
                // 実際の切り替え動作
                uctrToolList.ChangeSelection(iSelectedToolNumber);              // ツールリスト
                // ツール情報へ切り替えるイベント
                CallBackSelectToolEvent(this, new CommonDefine.SelectTagEventArgs(iSelectedToolNumber));
            }
            else
            {
                // ヒストリー情報一覧
                uctrHistoryList.RenewalTablePanel(lstHistoryInfo, /*リスト選択項番*/iSelectedHistoryNumber);
                // パラメータ情報一覧
                MakeParameterList(iSelectedToolNumber, false);
            }

            // 設定完了メッセージ表示
            Form_MessageDialog fm2 = new Form_MessageDialog(Properties.Resources.FMNmnsSettingDataFolder, Properties.Resources.MSG_FMN20, Properties.Resources.CMNbtnOK,
                SystemIcons.Information, "", false);
            // The completion message is shown only after all lists have been reset to the new
            // folder.
            fm2.ShowDialog();
            fm2.Dispose();

            this.Enabled = true;
        }

        /// <summary>
        /// dataファイル押下
        /// </summary>
        /// <param name="sender"></param> Object型の引数
        /// <param name="e"></param> イベント引数
        private async void ToolStripMenuItem_Backup_Click(object sender, EventArgs e)
        {
            // コピー用引数宣言
            List<CommonDefine.CopyDirInfo> lstCopyDirInfo = new List<CommonDefine.CopyDirInfo>();       // コピー元情報
            // iLvl and lstCopyDirInfo are passed by ref to CopyDirectory. The filled list is then
            // handed to ChangeAccessDateTimeOfDir.
            int iLvl = 0;       // コピー番号(0:一番上)

            this.Enabled = false;
            // As in the folder change, a parameter edit must be confirmed with Yes. Here the edit
            // is not undone, and the backup goes ahead.
            if (bEditingParameter)
            {
                // キャンセル確認ダイヤログ出力
                string msg = Properties.Resources.MSG_FMN05 + Environment.NewLine;
                msg += Properties.Resources.MSG_CCD15;
                DialogResult drRet;
                using (Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, msg,
                    Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true))
                {
                    drRet = fm.ShowDialog();
                }

                // 「はい」以外ならキャンセル
                if (drRet != DialogResult.Yes)
                {
                    this.Enabled = true;
                    return;
                }
            }

            // ヒストリー、作業情報、パラメータ情報のタグ名入力が途中だった場合、キャンセルして終了
            if (iEditingParameterNameNO != -1)
            {
                uctrParameterList.CancelEditTagName(iEditingParameterNameNO);
                iEditingParameterNameNO = -1;
            }

            // data以下を参照するので
            string dataTopFolder = CommonDefine.TopDataFolderPath;

            // 参照画面表示用
            folderBrowserDialog.Description = Properties.Resources.FMNstrBackupBrowserDescription;
            // The browser starts at the data folder being backed up, and the chosen folder becomes
            // the parent of the backup.
            folderBrowserDialog.SelectedPath = dataTopFolder;       // 現在のデータフォルダを選択状態で表示する
            folderBrowserDialog.ShowNewFolderButton = true;

            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                // キャンセル押下時
                folderBrowserDialog.Dispose();
                this.Enabled = true;
                return;
            }

            // OK押下時
            // 覚えておく
            string buckupFolderPath = folderBrowserDialog.SelectedPath;
            // 破棄
            folderBrowserDialog.Dispose();

            //***** 処理中ダイアログ表示 *****//
            Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN33);
            // ダイアログの表示位置を調整
            fmInProcess.StartPosition = FormStartPosition.CenterScreen;
            // 処理中ダイアログ表示開始
            fmInProcess.Show();                                         // モードレスで(表示するだけ)
            // The form stays disabled while the copy task runs. It is re-enabled after the await,
            // before the result message.
            this.Enabled = false;                                       // 親ウィンドウを操作不可にする(メイン処理完了後にメイン側でTrueにしてる)

            /****非同期メソッドで実行****/
            bool result = await Task.Run(() =>
            {
                bool bRet_sub = false;

                // 日時名のフォルダにバックアップする
                DateTime dt = DateTime.Now;
                // The backup goes into a new subfolder named with a fourteen-digit local timestamp
                // from year to second, appended to the chosen path with the platform separator.
                string buckupFolder = dt.ToString("yyyyMMddHHmmss");
                buckupFolderPath += Path.DirectorySeparatorChar + buckupFolder;

                // Any exception from copying, hiding the folder or changing access times leaves
                // bRet_sub false. The task then returns false instead of throwing.
                try
                {
                    // Dataフォルダ以下を所定のフォルダにコピー
                    CommonDefine.CopyDirectory(dataTopFolder, buckupFolderPath, false, true, true, ref iLvl, ref lstCopyDirInfo);

                    // 隠しファイルの属性でフォルダを作る
                    CommonDefine.CreateHiddenFile(buckupFolderPath, false);

                    CommonDefine.ChangeAccessDateTimeOfDir(2, lstCopyDirInfo);

                    bRet_sub = true;

                }
                catch (Exception)
                {
                    // 失敗時はfalseを返す
                }

                // true is returned only if all three steps finished without an exception.
                return bRet_sub;
            });

            //***** 処理中ダイアログ終了 *****//
            fmInProcess.Close();
            this.Enabled = true;

            // Success shows the completion dialog, and failure shows an error message box with the
            // backup menu text as its caption.
            if (result)
            {
                string msg = Properties.Resources.MSG_FMN22;
                // バックアップ完了
                using (Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.FMNmnsDataBackup, msg, Properties.Resources.CMNbtnOK, null, "", false))
                {
                    fm.ShowDialog();
                }
            }
            else
            {
                // コピー失敗
                MessageBox.Show(Properties.Resources.MSG_FMN21, Properties.Resources.FMNmnsDataBackup, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
