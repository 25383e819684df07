/*
 * Drives the main window's display: it shows or hides history-grid columns from user settings,
 * fills the grid's row count and checkbox list from the current work summary, and localizes every
 * caption from resources. History loading runs on a BackgroundWorker. The async caller awaits a
 * thread-pool task that spins until the worker's completion handler sets a shared flag, then
 * redraws the grid on the UI thread. A timer opens button menus after the cursor rests on a button
 * and toggles menu strips when another form takes the foreground. Close confirmation and settings
 * saving happen in FormClosing, and device-change messages are handed to the tool manager with
 * flags describing which sub-form is open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Globalization;


namespace SYNETIX
{
    public partial class Form_Main : Form
    {
        #region dataGridView for History
        //Build Right-click menu
        private void RebuildColumnDGV()
        {
            // Entry k of stWorkSummary4DGV drives grid column k+1, because column 0 sits outside
            // the loop below and keeps its own visibility. Entries not assigned here (0–3, 5, 9,
            // 12) keep whatever bEnabled they already hold. Some settings drive two or more
            // entries: for example, ShowTorqueMaxMinLimit controls entries 7 and 8 together.
            stWorkSummary4DGV[4].bEnabled = clsSettingInfo.ShowNOKmessage;
            stWorkSummary4DGV[6].bEnabled = clsSettingInfo.ShowTorqueTarget;
            stWorkSummary4DGV[7].bEnabled = clsSettingInfo.ShowTorqueMaxMinLimit;
            stWorkSummary4DGV[8].bEnabled = clsSettingInfo.ShowTorqueMaxMinLimit;
            stWorkSummary4DGV[10].bEnabled = clsSettingInfo.ShowAngleNoLoadMaxMin;
            stWorkSummary4DGV[11].bEnabled = clsSettingInfo.ShowAngleNoLoadMaxMin;
            stWorkSummary4DGV[13].bEnabled = clsSettingInfo.ShowAngleAfterSnugMaxMin;
            stWorkSummary4DGV[14].bEnabled = clsSettingInfo.ShowAngleAfterSnugMaxMin;
            stWorkSummary4DGV[15].bEnabled = clsSettingInfo.ShowPulseNumber;
            stWorkSummary4DGV[16].bEnabled = clsSettingInfo.ShowFasteningTime;
            stWorkSummary4DGV[17].bEnabled = clsSettingInfo.ShowBatteryLevel;
            stWorkSummary4DGV[18].bEnabled = clsSettingInfo.ShowTorqueOffsetCTDT;
            stWorkSummary4DGV[19].bEnabled = clsSettingInfo.ShowTorqueOffsetCTDT;
            stWorkSummary4DGV[37].bEnabled = clsSettingInfo.ShowErrorMessage;
            stWorkSummary4DGV[30].bEnabled = clsSettingInfo.ShowRPM_his;
            stWorkSummary4DGV[25].bEnabled = clsSettingInfo.ShowSnugPoint_his;
            stWorkSummary4DGV[26].bEnabled = clsSettingInfo.ShowSnugPoint_his;
            stWorkSummary4DGV[27].bEnabled = clsSettingInfo.ShowSnugPoint_his;
            stWorkSummary4DGV[29].bEnabled = clsSettingInfo.ShowOthers_his;
            stWorkSummary4DGV[31].bEnabled = clsSettingInfo.ShowOthers_his;
            stWorkSummary4DGV[32].bEnabled = clsSettingInfo.ShowOthers_his;
            stWorkSummary4DGV[33].bEnabled = clsSettingInfo.ShowOthers_his;
            stWorkSummary4DGV[34].bEnabled = clsSettingInfo.ShowOthers_his;
            stWorkSummary4DGV[35].bEnabled = clsSettingInfo.ShowOthers_his;
            stWorkSummary4DGV[36].bEnabled = clsSettingInfo.ShowOthers_his;
            stWorkSummary4DGV[20].bEnabled = clsSettingInfo.ShowTargetWork_his;
            // Entries 21 to 24 are forced hidden whatever the settings say.
            stWorkSummary4DGV[21].bEnabled = false;
            stWorkSummary4DGV[22].bEnabled = false;
            stWorkSummary4DGV[23].bEnabled = false;
            stWorkSummary4DGV[24].bEnabled = false;
            stWorkSummary4DGV[28].bEnabled = clsSettingInfo.ShowSnugPoint_his;

            // Needs at least SUMMARY_COLUMN entries in stWorkSummary4DGV and SUMMARY_COLUMN+1 grid
            // columns; otherwise an index is out of range. Example: entry 4 (ShowNOKmessage) sets
            // Columns[5].Visible.
            for (int i = 0; i < SUMMARY_COLUMN; i++)
            {
                dataGridView_History.Columns[i + 1].Visible = stWorkSummary4DGV[i].bEnabled;
            }
        }

        //Display to dataGridView
        private void DisplayToDataGrid()
        {
            // The four string-length counters are reset to zero each time the grid is rebuilt.
            iStrLen_NOK = 0;
            iStrLen_ErrMsg = 0;
            iStrLen_SPMethod = 0;
            iStrLen_CrossReduction = 0;

            // Auto-sizing is switched off while headers and the row count change, so that sizing
            // does not run part-way through. It is switched back on, with columns sized to their
            // headers, after the rows are in place.
            dataGridView_History.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dataGridView_History.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dataGridView_History.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            for (int i = 1; i < dataGridView_History.Columns.Count; i++)
            {
                // Column i takes its header from strColumnTitle[i-1], the same one-column offset
                // used by RebuildColumnDGV; column 0 keeps its designer header.
                dataGridView_History.Columns[i].HeaderText = strColumnTitle[i - 1];
            }

            dataGridView_History.Rows.Clear();
            // Only the row count comes from lstWorkSummary; this method writes no cell values
            // itself.
            dataGridView_History.RowCount = lstWorkSummary.Count;

            if( lstCheckBokDGV != null )
            {
                lstCheckBokDGV.Clear();
            }
            // A fresh list holds one false per row, so index n of lstCheckBokDGV always matches
            // grid row n after a rebuild.
            lstCheckBokDGV = new List<bool>();
            for (int i = 0; i < dataGridView_History.RowCount; i++)
            {
                lstCheckBokDGV.Add(false); // check box false
            }

            // Runs after the checkbox list is rebuilt, so the "All" checkbox is evaluated against
            // the new, all-unchecked rows.
            CheckBox_HistoryAllONOFF();
            // Clearing the current cell leaves no row highlighted after the reload.
            dataGridView_History.CurrentCell = null;
            dataGridView_History.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            dataGridView_History.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dataGridView_History.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Repositions the "All" checkbox after header auto-sizing has been turned back on,
            // because column widths may have changed.
            SetLocation_CheckBoxHistoryAll();
        }

        //CheckBox "All" position control
        private void dataGridView_History_Scroll(object sender, ScrollEventArgs e)
        {
            int iScrool;
            // The "All" checkbox sits over the header, so it follows horizontal scrolling. With an
            // offset of 3 px it moves to iCheckBoxAll_x − 3. From 7 px on it is hidden.
            iScrool = dataGridView_History.HorizontalScrollingOffset;
            if (iScrool < 7)
            {
                checkBox_HistoryAll.Location = new Point(iCheckBoxAll_x - iScrool, checkBox_HistoryAll.Location.Y);
                checkBox_HistoryAll.Visible = true;
            }
            else
            {
                checkBox_HistoryAll.Visible = false;
                // While hidden, the checkbox is put back at its base x; the next scroll below 7 px
                // computes its position again from that base.
                checkBox_HistoryAll.Location = new Point(iCheckBoxAll_x, checkBox_HistoryAll.Location.Y);
            }
        }

        #endregion

        #region Confirm and Error Display
        /// <summary>
        /// Builds the acquire-data confirmation text, adding the second message line only when bAD
        /// is true, and returns the dialog's result. The main form is disabled before the dialog
        /// opens and is not re-enabled here, so the caller has to do that.
        /// </summary>
        private DialogResult DisplayAcquireConfirm(bool bAD)
        {
            //Acquire cofirm
            DialogResult DlgResult;

            string strMsg = SYNETIX.Properties.Resources.MSG_FMN10 + Environment.NewLine;
            if (bAD)
            {
                strMsg += SYNETIX.Properties.Resources.MSG_FMN11;
            }

            fmMsgBoxTool = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgTitleAcquireData
                                               , strMsg
                                               , SYNETIX.Properties.Resources.CMNbtnCanccel
                                               , SYNETIX.Properties.Resources.CMNbtnAcquire
                                               , true
                                               , false
                                               , true);
            this.Enabled = false;
            DlgResult = fmMsgBoxTool.ShowDialog();
            // fmMsgBoxTool is a field. If it became null while the dialog was open, the result is
            // replaced with Abort instead of the button the user pressed.
            if (fmMsgBoxTool != null)
            {
                fmMsgBoxTool.Dispose();
                fmMsgBoxTool = null;
            }
            else
            {
                DlgResult = DialogResult.Abort;
            }
            return DlgResult;
        }
        #endregion

        #region Parameter Title Status(Edit or not)
        //It is display of whether Parameter is in editing or not.
        private void SetParameterStatus(bool bEdit)
        {
            // With no parameter selected (negative index), the title and menu stay as they are,
            // but the editing flag, tool manager and buttons below are still updated.
            if (iSelectedParameterNumber >= 0)
            {
                string ButtonText = lstParameterInfo[iSelectedParameterNumber].strTagTitle;
                // Connected-tool entries show the shared connected-tool label instead of their own
                // tag title.
                if (lstParameterInfo[iSelectedParameterNumber].iType == (int)UserControl_HistoryList.HS_PRM_TYPE.CNCTD)
                {
                    ButtonText = strConnectedToolLabelText;
                }

                if (bEdit)
                {
                    label_ParameterTitle.Text = ButtonText + " " + strEditing; //...Editing
                    // While a parameter is being edited, the parameter list's menu items cannot be
                    // selected; they become selectable again when editing ends.
                    uctrParameterList.MenuStripMenuSelectable(false);
                }
                else
                {
                    label_ParameterTitle.Text = ButtonText;
                    uctrParameterList.MenuStripMenuSelectable(true);
                }
            }
            // bEditingParameter is also read by WndProc, where it decides whether a USB change
            // should raise a message box.
            bEditingParameter = bEdit;
            ctrToolManage.ChangeEditParamState(bEdit);
            ChangeParameterButtonONOFF();
        }
        #endregion

        #region ほかフォームからフォアグラウンドに戻ってきたとき
        //背面フォームからフォアグラウンドに戻ったとき、それまでの表示状態を戻してやる処理
        private void MenuStripONOFF(bool bCnt)
        {
            // Each control is null-checked because this can run before the user controls are
            // created.
            if (uctrToolList != null)
            {
                uctrToolList.MenuStripONOFF(bCnt);
            }

            if ((uctrHistoryList != null) &&
                (uctrParameterList != null))
            {
                // Re-enabling is delegated to the tab-change handler, so that only the current
                // tab's menu strips come back. Disabling turns off both the history and the
                // parameter strips at once.
                if (bCnt)
                {
                    tabControl_Main_SelectedIndexChanged(this, new EventArgs());
                }
                else
                {
                    uctrHistoryList.MenuStripONOFF(false);
                    uctrParameterList.MenuStripONOFF(false);
                }
            }
        }
        #endregion

        #region Select from Graph Event Call Back
        /// <summary>
        /// Rebuilds the history list for the selected tool and raises the select event for the
        /// entry whose tag title equals strHF. It then waits on a pool thread for the event to
        /// finish and finally moves the list selection. The wait flag is not cleared here, so it
        /// must already be false when the event is raised, or the wait returns at once.
        /// </summary>
        private async void SelectNewHistory(string strHF)
        {
            iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
            // FindIndex gives −1 when no tag title matches, and that −1 is passed on to the event
            // and to ChangeSelection.
            iSelectedHistoryNumber = lstHistoryInfo.FindIndex(n => (n.strTagTitle == strHF));
            CommonDefine.SelectTagEventArgs e = new CommonDefine.SelectTagEventArgs(iSelectedHistoryNumber);
            CallBackSelectHistoryEvent(this, e);
            await Task.Run(() => WaitCallBackSelectHistoryEventComplete());

            uctrHistoryList.ChangeSelection(iSelectedHistoryNumber);
        }
        #endregion

        #region Update Work History List
        /// <summary>
        /// Reloads the work summary for strHF while menus, the hover timer and the tool and history
        /// strips are held off and a progress form is shown. It then refreshes the grid and buttons
        /// on the UI thread and re-enables everything. bUpdateWorkListInHistoryComplete is false
        /// for the whole run, so WaitUpdateWorkListInHistoryComplete blocks until the end.
        /// </summary>
        private async void UpdateWorkListInHistory(string strHF)
        {
            //init
            CloseAllcontextMenuStrip();
            timer_MenuStrip.Enabled = false;
            uctrToolList.MenuStripONOFF(false);
            uctrHistoryList.MenuStripONOFF(false);
            bUpdateWorkListInHistoryComplete = false;

            Form_ComInProcess fmInProcess = new Form_ComInProcess(SYNETIX.Properties.Resources.MSG_FMN35);
            fmInProcess.StartPosition = FormStartPosition.CenterScreen;
            fmInProcess.Show();

            // The flag must be cleared before the worker starts. A true value left from an earlier
            // run would let the wait finish before lstWorkSummary is replaced.
            bBackgroundWorkerComplete = false;
            backgroundWorker_UpdateWorkListInHistory.RunWorkerAsync(strHF);
            // A worker started from the UI thread raises RunWorkerCompleted on the UI thread,
            // which is what sets the flag. The spin therefore runs on a pool thread behind an
            // await; blocking the UI thread here would keep the completion handler from ever
            // running.
            await Task.Run(() => WaitBackgroundWorkerComplete());

            // After the await, execution is back on the UI thread, and lstWorkSummary already
            // holds the new data.
            DisplayToDataGrid();
            fmInProcess.Hide();

            // iSelectedHistoryNumber must be a valid index here. The comment button is enabled
            // only for HIST entries.
            if (lstHistoryInfo[iSelectedHistoryNumber].iType == (int)UserControl_HistoryList.HS_PRM_TYPE.HIST)
            {
                button_HistoryComment.Enabled = true;
            }
            else
            {
                button_HistoryComment.Enabled = false;
            }
            // The row check count and the selected row are reset because every row's checkbox was
            // cleared by DisplayToDataGrid.
            iDGVcheckCount = 0;
            iSelectedDGVNumber = -1;
            dataGridViewButtonONOFF();
            CheckBox_HistoryAllONOFF();

            timer_MenuStrip.Enabled = true;
            uctrToolList.MenuStripONOFF(true);
            uctrHistoryList.MenuStripONOFF(true);

            bUpdateWorkListInHistoryComplete = true;

            return;
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls. MakeWorkList fills lstWS from the
        /// argument string and reports success, and a copy of the list is wrapped with that flag in
        /// a WORK_RESULT.
        /// </summary>
        private void UpdateWorkListInHistory_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            bool bResult;
            List<WorkSummary> lstWS = new List<WorkSummary>();
            WORK_RESULT clsWorkResult = new WORK_RESULT();

            bResult = CommonDefine.MakeWorkList((string)e.Argument, ref lstWS);
            clsWorkResult.bResult = bResult;
            clsWorkResult.lstWorkSummary = new List<WorkSummary>(lstWS);
            e.Result = clsWorkResult;
        }

        /// <summary>
        /// Runs on the UI thread. The complete flag is set last, so the spinning wait only ends
        /// after lstWorkSummary and the result flag hold the new values.
        /// </summary>
        private void UpdateWorkListInHistory_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            WORK_RESULT clsWorkResult = e.Result as WORK_RESULT;
            bBackgroundWorkerResult = clsWorkResult.bResult;
            lstWorkSummary = clsWorkResult.lstWorkSummary;
            bBackgroundWorkerComplete = true;
        }

        /// <summary>
        /// Busy-waits with an empty body, keeping one pool thread fully busy until the flag turns
        /// true. It has no timeout, so it returns only once the completion handler sets the flag.
        /// </summary>
        private void WaitBackgroundWorkerComplete()
        {
            do
            {
                //do nothing.
            } while (!bBackgroundWorkerComplete);
        }
        #endregion

        #region Thread Wait
        /// <summary>
        /// Same spin pattern, ending when UpdateWorkListInHistory sets its completion flag at the
        /// very end of its run.
        /// </summary>
        private void WaitUpdateWorkListInHistoryComplete()
        {
            do
            {
                //do nothing.
            } while (!bUpdateWorkListInHistoryComplete);
        }

        /// <summary>
        /// Spin used by SelectNewHistory, ending once bCallBackSelectHistoryEventComplete is true.
        /// </summary>
        private void WaitCallBackSelectHistoryEventComplete()
        {
            do
            {
                //do nothing
            } while (!bCallBackSelectHistoryEventComplete);
        }

        /// <summary>
        /// Spin that ends when bParameterWriteComplete is true; the name describes the wait, not a
        /// callback.
        /// </summary>
        private void CallBackApplyBtnEventComplete()
        {
            do
            {
                //do nothing.
            } while (!bParameterWriteComplete);
        }
        #endregion

        #region SetParameter Button ON-OFF
        /// <summary>
        /// Simulation is enabled only when a tool is selected and connected, the edited parameter
        /// has a model type, and that model matches the tool's model. A match is exact, or the
        /// edited model starts with the tool's model number minus its last character. Every other
        /// case disables it.
        /// </summary>
        private void SimulateButtonONOFF()
        {
            if (iSelectedToolNumber >= 0)
            {
                if (lstToolInfo[iSelectedToolNumber].Connected)
                {
                    // A model type of −1 cannot index ListModelType, so it is handled first by
                    // disabling simulation.
                    if (uctrParameter.ParamEditInfo.ToolModelType == -1)
                    {
                        uctrParameter.EnableSimulate(false);
                        return;
                    }
                    if (lstToolInfo[iSelectedToolNumber].ModelNumber == CommonDefine.ListModelType[uctrParameter.ParamEditInfo.ToolModelType])
                    {
                        uctrParameter.EnableSimulate(true);
                    }
                    else
                    {
                        string strModelNumber;
                        strModelNumber = lstToolInfo[iSelectedToolNumber].ModelNumber;
                        // Example: tool model "M100" gives the prefix "M10", so an edited model
                        // "M105" still enables simulation. A one-character model number gives an
                        // empty prefix, which every string starts with. ModelNumber must not be
                        // empty, since Substring with a length of −1 throws.
                        if (CommonDefine.ListModelType[uctrParameter.ParamEditInfo.ToolModelType].StartsWith(strModelNumber.Substring(0, strModelNumber.Length - 1)))
                        {
                            uctrParameter.EnableSimulate(true);
                        }
                        else
                        {
                            uctrParameter.EnableSimulate(false);
                        }
                    }
                }
                else
                {
                    uctrParameter.EnableSimulate(false);
                }
            }
            else
            {
                uctrParameter.EnableSimulate(false);
            }
        }
        #endregion

        #region Text set
        //Text setting of each Language
        private void SetAllTextInForm()
        {
            //Setting of Font type and size
            CommonDefine.SetFontType(SYNETIX.Properties.Resources.CMN_FONT);
            // The font is set before any text, so every control is re-fonted once and then
            // receives its localized caption.
            CommonDefine.SetFont4AllControls(this);

            button_HistoryComment.Text = SYNETIX.Properties.Resources.CMNbtnComment;
            button_HistoryExport.Text = SYNETIX.Properties.Resources.CMNbtnExport;

            button_ParameterApply.Text = SYNETIX.Properties.Resources.CMNbtnApply;
            button_ParameterSave.Text = SYNETIX.Properties.Resources.FMNbtnSave;
            button_ParameterAdd2Preset.Text = SYNETIX.Properties.Resources.FMNbtnAddToPreset;
            button_ParameterComment.Text = SYNETIX.Properties.Resources.CMNbtnComment;
            button_ParameterExport.Text = SYNETIX.Properties.Resources.CMNbtnExport;

            fileToolStripMenuItem.Text = SYNETIX.Properties.Resources.FMNmnsFile;
            settingFolderToolStripMenuItem.Text = SYNETIX.Properties.Resources.FMNmnsSettingDataFolder;
            backupToolStripMenuItem.Text = SYNETIX.Properties.Resources.FMNmnsDataBackup;
            restoreToolStripMenuItem.Text = SYNETIX.Properties.Resources.FMNmnsDataRestore;
            exitToolStripMenuItem.Text = SYNETIX.Properties.Resources.FMNmnsExit;

            optionToolStripMenuItem.Text = SYNETIX.Properties.Resources.FMNmnsOption;

            helpToolStripMenuItem.Text = SYNETIX.Properties.Resources.FMNmnsHelp;
            userManualToolStripMenuItem.Text = SYNETIX.Properties.Resources.FMNmnsUserManual;
            compatibleToolsToolStripMenuItem.Text = SYNETIX.Properties.Resources.FMNmnsCompatibleTools;
            softwareVersionToolStripMenuItem.Text = SYNETIX.Properties.Resources.FMNmnsSoftwareVersion;

            tabControl_Main.TabPages[0].Text = SYNETIX.Properties.Resources.FMNtabHistory;
            tabControl_Main.TabPages[1].Text = SYNETIX.Properties.Resources.FMNtabParameter;
            tabControl_Main.ItemSize = new Size(tabControl_Main.ItemSize.Width, tabControl_Main.ItemSize.Height);

            //Init strings
            strOffset = SYNETIX.Properties.Resources.FMNstrOffset;
            // These cached strings are read by other methods. SetParameterStatus appends
            // strEditing, and HistoryTitleText4Language uses strOffset and compares strSelLanguage
            // with the Japanese language code.
            strConnectedToolLabelText = SYNETIX.Properties.Resources.FMNstrConnectedTool;
            strEditing = SYNETIX.Properties.Resources.FMNstrEditing;
            strTxtHistoryList = SYNETIX.Properties.Resources.FMNstrHistoryList;
            strTxtParameterList = SYNETIX.Properties.Resources.FMNstrParameterList;
            strSelLanguage = SYNETIX.Properties.Resources.CMNstrLanguage;
            strOpenCsvTitle = SYNETIX.Properties.Resources.FMNstrOpenCsvTitle;
            strOpenZdtTitle = SYNETIX.Properties.Resources.FMNstrOpenZdtTitle;
            strCsvFile = SYNETIX.Properties.Resources.CCDstrCsvFile;
            strZdtFile = SYNETIX.Properties.Resources.CCDstrZdtFile;
            // The degree unit from resources is wrapped in square brackets for use in angle
            // labels.
            strUnitAngle = "[" + SYNETIX.Properties.Resources.CMNstrUnitDeg + "]";

            //context menu
            contextMenuStrip_Tool.Items[0].Text = SYNETIX.Properties.Resources.FMNcmsSetting;
            contextMenuStrip_Tool.Items[1].Text = SYNETIX.Properties.Resources.FMNcmsDeviceOption;
            contextMenuStrip_History.Items[0].Text = SYNETIX.Properties.Resources.FMNcmsDelete;
            contextMenuStrip_Export.Items[0].Text = SYNETIX.Properties.Resources.FMNcmsCSV;
            contextMenuStrip_Export.Items[1].Text = SYNETIX.Properties.Resources.FMNcmsZDT;
            // The parameter menu's delete and initialize captions are stored as strings rather
            // than set on items, so the menu is built from them elsewhere.
            strParamContextMenuDelete = SYNETIX.Properties.Resources.FMNcmsDelete;
            strParamContextMenuInit = SYNETIX.Properties.Resources.FMNcmsInitialize;

            // Context menus are separate top-level windows, so SetFont4AllControls(this) does not
            // reach them and each gets the font explicitly.
            contextMenuStrip_History.Font = CommonDefine.APPLY_FONT;
            contextMenuStrip_Parameter.Font = CommonDefine.APPLY_FONT;
            contextMenuStrip_Tool.Font = CommonDefine.APPLY_FONT;
            contextMenuStrip_Export.Font = CommonDefine.APPLY_FONT;

            // lstArea must already have at least two slots: index 0 holds one manual area caption
            // and index 1 the other.
            lstArea[0] = SYNETIX.Properties.Resources.FMNmnsManualAreaNorthAmerica;
            lstArea[1] = SYNETIX.Properties.Resources.FMNmnsManualAreaOthers;

            // Fills both message lists by reference after the resource culture has been applied,
            // so the lists come out in the current language.
            CommonDefine.CreateErrMsgList(ref lstNokMsg, ref lstErrorMsg);
        }

        /// <summary>
        /// Shows the selected history entry's title in the current language. Offset entries show
        /// the offset caption, and HIST entries show their timestamp. Other types keep their
        /// previous text. The label is hidden while the text changes and is shown again in every
        /// case except when nothing is selected.
        /// </summary>
        private void HistoryTitleText4Language()
        {
            Label label_HistTTL = null;
            UserControl_HistoryList.HistParaListInfo ctrlSel = null;
            int iType;

            if (iSelectedHistoryNumber == -1)
            {
                return;
            }

            label_HistTTL = label_HistoryTitle;
            label_HistTTL.Visible = false;

            iType = lstHistoryInfo[iSelectedHistoryNumber].iType;

            if (iType == (int)UserControl_HistoryList.HS_PRM_TYPE.OFST)
            {
                label_HistTTL.Text = strOffset;
            }
            else if (iType == (int)UserControl_HistoryList.HS_PRM_TYPE.HIST)
            {
                if (strSelLanguage.Equals(CommonDefine.LANGUAGE_JP))
                {
                    ctrlSel = lstHistoryInfo[iSelectedHistoryNumber];
                    // For Japanese, the year comes first and the current culture's date separator
                    // replaces each '/'. The other branch writes the full English month name, then
                    // the day and year, using en-US regardless of the system culture.
                    label_HistTTL.Text = ctrlSel.dtTagTitle.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    ctrlSel = lstHistoryInfo[iSelectedHistoryNumber];
                    label_HistoryTitle.Text = ctrlSel.dtTagTitle.ToString("MMMM/dd/yyyy HH:mm:ss",
                        CultureInfo.CreateSpecificCulture("en-US"));
                }
            }
            label_HistTTL.Visible = true;
        }
        #endregion

        #region Preview Key Down Even
        private void contextMenuStrip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Left, Up, Right and Down are consecutive values in Keys, so this range covers
            // exactly the four arrow keys. Marking them as input keys lets the menu receive them
            // as ordinary key input.
            Keys key = e.KeyCode;
            // カーソルキー押下时时にPreviewKeyDownイベントを発生させない
            if (Keys.Left <= key && key <= Keys.Down)
            {
                e.IsInputKey = true;
            }
        }
        #endregion

        #region Menu Close
        /// <summary>
        /// Each menu is closed and its hover counter set to 0, so the timer has to count the full
        /// delay again before reopening any of them.
        /// </summary>
        private void CloseAllcontextMenuStrip()
        {

            contextMenuStrip_Tool.Close();
            iMenuShowDelayT = 0;

            contextMenuStrip_History.Close();
            iMenuShowDelayH = 0;

            contextMenuStrip_Export.Close();
            iMenuShowDelayE = 0;

            contextMenuStrip_Parameter.Close();
            iMenuShowDelayP = 0;
        }
        #endregion

        #region FormClose
        /// <summary>
        /// Closing goes ahead only if the user answers Yes; anything else cancels it. A failed
        /// settings write only shows an error and does not stop the close.
        /// </summary>
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            //== Window Closing ==
            DialogResult DlgRslt;
            Form_MessageDialog MsgFrm;

            MsgFrm = new Form_MessageDialog(CommonDefine.STR_SYNETIX,
                                              SYNETIX.Properties.Resources.MSG_FMN27,
                                              SYNETIX.Properties.Resources.CMNbtnOK,
                                              null,
                                              SYNETIX.Properties.Resources.CMNbtnCanccel,
                                              false);
            DlgRslt = MsgFrm.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed right away.
            MsgFrm.Dispose();
            if (DlgRslt != System.Windows.Forms.DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            // The data folder path is copied into the settings just before they are written, so
            // the saved file records the folder in use.
            clsSettingInfo.DataFolderPath = CommonDefine.TopDataFolderPath;

            if (!WriteSettingInfo(clsSettingInfo))
            {
                MessageBox.Show(SYNETIX.Properties.Resources.MSG_FMN07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                CommonDefine.LogWriteStop();
            }
            catch (Exception)
            {
                // If stopping the log writer throws, the process is ended at once with exit code 0
                // instead of finishing the normal close.
                Environment.Exit(0);
            }
        }
        #endregion

        #region Timer Tick Event
        //Timage of Opening
        private void timer_MenuStrip_Tick(object sender, EventArgs e)
        {
            // Hover menus: each tick with the cursor on an enabled button raises that button's
            // counter until it reaches TIMEshowdelay, and from then on each tick shows the menu.
            // If the delay were 3, the menu would first appear on the fourth tick. Leaving the
            // button closes the menu and resets the counter only if the cursor is not on the menu
            // either, so the user can move onto it.
            Point pntMnsT;
            Point pntBtnT;

            bool bConnected = false;
            int iMode = -1;

            if (bAtTheFront)
            {
                //Setting context menu strip open
                if (button_MainAux.Enabled)
                {
                    // Requires a valid iSelectedToolNumber whenever button_MainAux is enabled.
                    iMode = lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolMode;
                    if (ProjectSettings.ParamFmode)
                    {
                        // With ParamFmode on, any defined tool mode enables the Setting item.
                        // Otherwise F_MODE is excluded as well, along with undefined values.
                        bConnected = Enum.IsDefined(typeof(ParameterInfo.TOOL_MODE), iMode);
                    }
                    else
                    {
                        bConnected = (Enum.IsDefined(typeof(ParameterInfo.TOOL_MODE), iMode) && (iMode != (int)ParameterInfo.TOOL_MODE.F_MODE));
                    }

                    pntMnsT = contextMenuStrip_Tool.PointToClient(Cursor.Position);
                    pntBtnT = button_MainAux.PointToClient(Cursor.Position);

                    if (button_MainAux.ClientRectangle.Contains(pntBtnT))
                    {
                        if (iMenuShowDelayT >= TIMEshowdelay)
                        {
                            Point pSetting = new Point(iOfsetShowMenuX, 0);
                            settingToolStripMenuItem.Enabled = bConnected;
                            contextMenuStrip_Tool.Show(button_MainAux, pSetting);
                        }
                        else
                        {
                            iMenuShowDelayT++;
                        }
                    }
                    else
                    {
                        if (!contextMenuStrip_Tool.ClientRectangle.Contains(pntMnsT))
                        {
                            contextMenuStrip_Tool.Close();
                            iMenuShowDelayT = 0;
                        }
                    }
                }

                if (tabControl_Main.SelectedIndex == 0)
                {
                    if (button_HistoryOther.Enabled)
                    {
                        pntMnsT = contextMenuStrip_History.PointToClient(Cursor.Position);
                        pntBtnT = button_HistoryOther.PointToClient(Cursor.Position);

                        // The history menu opens only while the export counter is 0, so it stays
                        // shut while the export menu is counting or open.
                        if (button_HistoryOther.ClientRectangle.Contains(pntBtnT) && (iMenuShowDelayE == 0))
                        {
                            if (iMenuShowDelayH >= TIMEshowdelay)
                            {
                                Point pHistory = new Point(iOfsetShowMenuX, 0);
                                contextMenuStrip_History.Show(button_HistoryOther, pHistory);
                            }
                            else
                            {
                                iMenuShowDelayH++;
                            }
                        }
                        else
                        {
                            if (!contextMenuStrip_History.ClientRectangle.Contains(pntMnsT))
                            {
                                contextMenuStrip_History.Close();
                                iMenuShowDelayH = 0;
                            }
                        }
                    }

                    if (button_HistoryExport.Enabled)
                    {
                        pntMnsT = contextMenuStrip_Export.PointToClient(Cursor.Position);
                        pntBtnT = button_HistoryExport.PointToClient(Cursor.Position);

                        if (button_HistoryExport.ClientRectangle.Contains(pntBtnT))
                        {
                            if (iMenuShowDelayE >= TIMEshowdelay)
                            {
                                // The export menu uses its own horizontal offset,
                                // iOfsetShowEmenuX, not the shared one.
                                Point pHistory = new Point(iOfsetShowEmenuX, 0);
                                contextMenuStrip_Export.Show(button_HistoryExport, pHistory);
                            }
                            else
                            {
                                iMenuShowDelayE++;
                            }
                        }
                        else
                        {
                            if (!contextMenuStrip_Export.ClientRectangle.Contains(pntMnsT))
                            {
                                contextMenuStrip_Export.Close();
                                iMenuShowDelayE = 0;
                            }
                        }
                    }
                }
                else if (tabControl_Main.SelectedIndex == 1)
                {
                    if (button_ParameterOther.Enabled)
                    {
                        pntMnsT = contextMenuStrip_Parameter.PointToClient(Cursor.Position);
                        pntBtnT = button_ParameterOther.PointToClient(Cursor.Position);

                        if (button_ParameterOther.ClientRectangle.Contains(pntBtnT))
                        {
                            if (iMenuShowDelayP >= TIMEshowdelay)
                            {
                                Point pParameter = new Point(iOfsetShowMenuX, 0);
                                contextMenuStrip_Parameter.Show(button_ParameterOther, pParameter);
                            }
                            else
                            {
                                iMenuShowDelayP++;
                            }
                        }
                        else
                        {
                            if (!contextMenuStrip_Parameter.ClientRectangle.Contains(pntMnsT))
                            {
                                contextMenuStrip_Parameter.Close();
                                iMenuShowDelayP = 0;
                            }
                        }
                    }
                }
            }

            Form fmA;
            //Control Sub Forms from Form_Main class based on Onf_Tick timer reflection.
            fmA = Form.ActiveForm;
            if (fmA != currentFormBfo)
            {
                if (fmA != null)
                {//null pointer process
                    if (fmA.Name.Equals("Form_Main"))
                    {//On main form
                        // Even when a history-details or graph form still exists and nothing is
                        // restored, currentFormBfo is updated below, so the check runs again only
                        // after the active form changes once more.
                        if ((fmHdetails == null) && (fmSFG == null))
                        {
                            //Check history form is surviving or not
                            bAtTheFront = true;
                            SetInfoOfMainFromAtTheFront();
                            MenuStripONOFF(true);
                        }
                    }
                    else
                    {//Out of Main form
                        // Another of the application's forms is active, so the main form counts as
                        // in the background: its menu strips are switched off and the export menu
                        // is closed.
                        bAtTheFront = false;
                        SetInfoOfMainFromAtTheFront();
                        MenuStripONOFF(false);
                        contextMenuStrip_Export.Close();
                        iMenuShowDelayE = 0;
                    }
                }
                else
                {//null pointer processing
                    // ActiveForm is null when none of the application's forms is active, and this
                    // is handled like another form taking the front.
                    bAtTheFront = false;
                    SetInfoOfMainFromAtTheFront();
                    MenuStripONOFF(false);
                    contextMenuStrip_Export.Close();
                    iMenuShowDelayE = 0;
                }
                currentFormBfo = fmA;
            }
        }

        /// <summary>
        /// While a drop-down menu is open, the tool list's menu strip is turned off so the two
        /// menus do not both respond; the handler at DropDownClosed turns it back on.
        /// </summary>
        private void ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            if (uctrToolList != null)
            {
                uctrToolList.MenuStripONOFF(false);
            }
        }

        private void ToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            if (uctrToolList != null)
            {
                uctrToolList.MenuStripONOFF(true);
            }
        }
        #endregion

        #region USB Plug and Unplug
        /// <summary>
        /// Handles only two WM_DEVICECHANGE wParam codes. All other messages, including these two
        /// once handled, still go to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // These defaults are what PlugUnplugUSB receives when the scan finds no child form.
            string strSN = "";
            int iMode = 0;
            bool bConnected = false;

            if (m.Msg == WM_DEVICECHANGE)
            {
                int wParam = m.WParam.ToInt32();
                if ((wParam == 0x8000) || (wParam == 0x8004))
                {
                    // Reset on every handled message. It becomes true again only when an enabled
                    // history-details form is found and the code is 0x8000.
                    bModeInHisDetails = false;
                    bool bMsgBox = false;
                    bool bOffsetForm = false;
                    object objForm = null;
                    bool bChildForm = false;//For removing the form which an accident this event belongs when child form is placed at the front.
                    bool bMessageForm = false;
                    // Scans open forms from the newest down to index 1, so index 0 is never
                    // examined. The loop stops at the first form that marks a child form, and
                    // reads the selected tool's serial number and connection state there;
                    // iSelectedToolNumber must then be valid.
                    for (int i = System.Windows.Forms.Application.OpenForms.Count - 1; i > 0; i--)
                    {
                        if (System.Windows.Forms.Application.OpenForms[i].GetType().Equals(typeof(Form_MessageDialog)))
                        {
                            // A message dialog counts as a child form only while the main form is
                            // enabled; otherwise its flags are cleared and the scan goes on to
                            // older forms.
                            if (this.Enabled)
                            {
                                bMessageForm = true;
                                bChildForm = true;
                            }
                            else
                            {
                                bMessageForm = false;
                                bChildForm = false;
                            }
                        }
                        else if (System.Windows.Forms.Application.OpenForms[i].GetType().Equals(typeof(Form_Offset)))
                        {
                            bOffsetForm = true;
                            iMode = lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolMode;
                            bChildForm = true;
                        }
                        else if (System.Windows.Forms.Application.OpenForms[i].GetType().Equals(typeof(Form_Settings)))
                        {
                            bChildForm = true;
                        }
                        else if (System.Windows.Forms.Application.OpenForms[i].GetType().Equals(typeof(Form_HistoryDetails)))
                        {
                            if (System.Windows.Forms.Application.OpenForms[i].Enabled)
                            {
                                // The details form is passed on only if it is enabled, but it
                                // still ends the scan when disabled.
                                objForm = fmHdetails;
                                if (wParam == 0x8000)
                                {
                                    bModeInHisDetails = true;
                                }
                            }
                            bChildForm = true;
                        }

                        if (bChildForm)
                        {
                            strSN = lstToolInfo[iSelectedToolNumber].SerialNumber;
                            bConnected = lstToolInfo[iSelectedToolNumber].Connected;
                            break;
                        }
                    }

                    // A message box is requested only when the main form is enabled, a parameter
                    // is being edited, and the scan stopped at no message dialog.
                    if (this.Enabled && bEditingParameter && !bMessageForm)
                    {
                        bMsgBox = true;
                    }

                    ctrToolManage.PlugUnplugUSB(bOffsetForm
                                              , strSN
                                              , iMode
                                              , bConnected
                                              , objForm
                                              , bMsgBox);
                }
            }
            // Default processing happens after the device change is handled, so the window still
            // sees every message.
            base.WndProc(ref m);
        }
        #endregion
    }
}
