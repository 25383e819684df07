/*
 * Supplies the virtual-mode history grid cell by cell from lstWorkSummary, formatting values for
 * display and colouring result cells by pass or fail. It also rebuilds the history and parameter
 * selector lists from the tool's history folder and the parameter folder. It keeps
 * iSelectedToolNumber, iSelectedHistoryNumber and iSelectedParameterNumber consistent when tools
 * are removed or lists are rebuilt; the list builders re-find the previous selection by its title,
 * so they must run before the stored index is cleared. It also writes and reads the application
 * settings as a fixed-order binary record, loads waveform data for one history row, and saves a
 * history comment as a text file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SYNETIX
{
    public partial class Form_Main : Form
    {

        #region データ管理用のグリッドビュー用データ

        /// <summary>
        /// Cell value provider for dataGridView_History. Each row maps to the same index in
        /// lstWorkSummary, and each column index is one DGVHistoryNum value. Several branches also
        /// set cell back colours or widen columns as a side effect of the value request.
        /// </summary>
        private void dataGridView_History_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Stays empty for branches that assign nothing, so those cells show blank text.
            string strRet = "";

            // A row index past the end of lstWorkSummary returns with e.Value unset, so rows the
            // grid asks for beyond the loaded summaries stay empty.
            if (e.RowIndex > (lstWorkSummary.Count - 1))
            {
                return;
            }

            WorkSummary workSummary = lstWorkSummary[e.RowIndex];
            // The settings columns read the parameter snapshot held in the same summary, not the
            // parameters of the currently selected tool.
            ParameterInfo parameterInfo = lstWorkSummary[e.RowIndex].Parameter;


            switch (e.ColumnIndex)
            {
                case (int)DGVHistoryNum.DGVH_CHECK:
                    {
                        // lstCheckBokDGV is indexed by the same row number, so it must hold at
                        // least as many entries as lstWorkSummary.
                        e.Value = lstCheckBokDGV[e.RowIndex];
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_NO:
                    {
                        // Replace removes the extension text wherever it occurs in the name, not
                        // only at the end.
                        strRet = workSummary.SdtFileName.Replace(CommonDefine.EXT_SDT, "");
                        // Keeps the text after the last underscore and drops leading zeros;
                        // "A_0012" becomes "12". With no underscore, LastIndexOf gives -1, so the
                        // whole name is kept. An all-zero suffix such as "0000" becomes an empty
                        // string.
                        strRet = strRet.Substring(strRet.LastIndexOf("_") + 1).TrimStart('0');
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_DATE:
                    {
                        // The Japanese setting uses a numeric year-first date. Any other language
                        // setting uses en-US culture with the full month name first.
                        if (strSelLanguage.Equals(CommonDefine.LANGUAGE_JP))
                        {
                            strRet = workSummary.WorkDateTime.Date.ToString("yyyy/MM/dd");
                        }
                        else
                        {
                            strRet = workSummary.WorkDateTime.Date.ToString("MMMM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                        }
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_TIME:
                    {
                        // TimeSpan "g" is the culture-aware general short form: hours are not
                        // zero-padded, and fractional seconds appear only when they are non-zero.
                        strRet = workSummary.WorkDateTime.TimeOfDay.ToString("g");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_RESULT:
                    {
                        Color drawColor;
                        if (workSummary.WorkResult == true)
                        {
                            strRet = CommonDefine.WORK_RESULT_OK;
                            drawColor = CommonDefine.OkBackColor;
                        }
                        else
                        {
                            strRet = CommonDefine.WORK_RESULT_NOK;
                            drawColor = CommonDefine.NOkBackColor;
                        }
                        e.Value = strRet;
                        // strColumnName is indexed one below the enum value, and iColumnWidth
                        // follows the same offset further down. This assumes DGVHistoryNum numbers
                        // the columns so that subtracting one gives the matching name slot.
                        dataGridView_History.Rows[e.RowIndex].Cells[strColumnName[(int)DGVHistoryNum.DGVH_RESULT - 1]].Style.BackColor = drawColor;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_NOK:
                    {
                        // The error-code text comes from lstNokMsg. The label is then used as a
                        // measuring tool: after its text is set, its Width is read to size the
                        // column.
                        strRet = CommonDefine.Code2ErrMessage(workSummary.WorkNOKResult, lstNokMsg);
                        e.Value = strRet;
                        setLabelText(label_dgv, strRet);
                        // iStrLen_NOK holds the widest measured text plus TIMEshowdelay padding. A
                        // later text must be at least that wide to widen the column again.
                        // Example: stored 0 and measured 120 store 120 plus padding, and the
                        // column becomes the larger of that and the configured iColumnWidth entry.
                        if (label_dgv.Width >= iStrLen_NOK)
                        {
                            iStrLen_NOK = label_dgv.Width;
                            int newColumnWidth = iColumnWidth[(int)DGVHistoryNum.DGVH_NOK - 1];
                            iStrLen_NOK += TIMEshowdelay;
                            if (iStrLen_NOK > newColumnWidth)
                            {
                                newColumnWidth = iStrLen_NOK;
                            }
                            // On a worker thread this is posted asynchronously, while setLabelText
                            // above waits for completion, so the measured width is current when
                            // read.
                            this.ChangeDataGridViewWidth(this.dataGridView_History, this.strColumnName[(int)DGVHistoryNum.DGVH_NOK - 1], newColumnWidth);
                        }
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_TQ_TARGET:
                    {
                        // Target, max and min torque are converted by ChangeUnitTorqueVal before
                        // formatting, so they follow the selected torque unit.
                        strRet = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueTarget).ToString("F1");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_TQ_MAX:
                    {
                        strRet = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueMaxLimit).ToString("F1");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_TQ_MIN:
                    {
                        strRet = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueMinLimit).ToString("F1");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_TQ_VALUE:
                    {
                        Color drawColor;
                        double torqueMaxLimit = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueMaxLimit);
                        double torqueMinLimit = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueMinLimit);
                        double torqueResult = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueResult);

                        strRet = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueResult).ToString("F1");
                        e.Value = strRet;

                        // Both limits are inclusive and compared after unit conversion. For
                        // example, with min 10.0, max 12.0 and result 12.0, the cell gets the OK
                        // colour.
                        if ((torqueResult <= torqueMaxLimit) && (torqueResult >= torqueMinLimit))
                        {
                            drawColor = CommonDefine.OkBackColor;
                        }
                        else
                        {
                            drawColor = CommonDefine.NOkBackColor;
                        }
                        dataGridView_History.Rows[e.RowIndex].Cells[strColumnName[(int)DGVHistoryNum.DGVH_TQ_VALUE - 1]].Style.BackColor = drawColor;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_TQ_CTMEAO:
                    {
                        // CT and DT values use two decimals, while the other torque columns use
                        // one.
                        strRet = CommonDefine.ChangeUnitTorqueVal(workSummary.CTinTool).ToString("F2");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_TQ_DTMEAO:
                    {
                        strRet = CommonDefine.ChangeUnitTorqueVal(workSummary.DTinTool).ToString("F2");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_ANGLE_NOTLOAD_MAX:
                    {
                        // AwayFromZero rounds halves outward, so 2.5 shows 3 and -2.5 shows -3,
                        // where the default banker's rounding would give 2 and -2.
                        strRet = Math.Round(workSummary.AngleNoLoadMaxLimit, MidpointRounding.AwayFromZero).ToString();
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_ANGLE_NOTLOAD_MIN:
                    {
                        strRet = Math.Round(workSummary.AngleNoLoadMinLimit, MidpointRounding.AwayFromZero).ToString();
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_ANGLE_NOTLOAD_VALUE:
                    {
                        Color drawColor;
                        double angleNoLoadMaxLimit = Math.Round(workSummary.AngleNoLoadMaxLimit, MidpointRounding.AwayFromZero);
                        double angleNoLoadMinLimit = Math.Round(workSummary.AngleNoLoadMinLimit, MidpointRounding.AwayFromZero);
                        double angleNoLoad = Math.Round(workSummary.AngleNoLoad, MidpointRounding.AwayFromZero);

                        strRet = Math.Round(workSummary.AngleNoLoad, MidpointRounding.AwayFromZero).ToString();
                        e.Value = strRet;
                        // The pass check compares rounded values, not raw ones. A raw 30.4 against
                        // a max of 30 rounds to 30 and is shown as OK.
                        if ((angleNoLoad <= angleNoLoadMaxLimit) && (angleNoLoad >= angleNoLoadMinLimit))
                        {
                            drawColor = CommonDefine.OkBackColor;
                        }
                        else
                        {
                            drawColor = CommonDefine.NOkBackColor;
                        }

                        dataGridView_History.Rows[e.RowIndex].Cells[strColumnName[(int)DGVHistoryNum.DGVH_ANGLE_NOTLOAD_VALUE - 1]].Style.BackColor = drawColor;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_ANGLE_SNUG_MAX:
                    {
                        strRet = Math.Round(workSummary.AngleAfterSnugMaxLimit, MidpointRounding.AwayFromZero).ToString();
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_ANGLE_SNUG_MIN:
                    {
                        strRet = Math.Round(workSummary.AngleAfterSnugMinLimit, MidpointRounding.AwayFromZero).ToString();
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_ANGLE_SNUG_VALUE:
                    {
                        Color drawColor;
                        double angleAfterSnugMaxLimit = Math.Round(workSummary.AngleAfterSnugMaxLimit, MidpointRounding.AwayFromZero);
                        double angleAfterSnugMinLimit = Math.Round(workSummary.AngleAfterSnugMinLimit, MidpointRounding.AwayFromZero);
                        double angleAfterSnug = Math.Round(workSummary.AngleAfterSnug, MidpointRounding.AwayFromZero);

                        strRet = Math.Round(workSummary.AngleAfterSnug, MidpointRounding.AwayFromZero).ToString();
                        e.Value = strRet;

                        // Uses the same rounded, inclusive comparison as the no-load angle,
                        // applied to the angle after the snug point.
                        if ((angleAfterSnug <= angleAfterSnugMaxLimit) && (angleAfterSnug >= angleAfterSnugMinLimit))
                        {
                            drawColor = CommonDefine.OkBackColor;
                        }
                        else
                        {
                            drawColor = CommonDefine.NOkBackColor;
                        }

                        dataGridView_History.Rows[e.RowIndex].Cells[strColumnName[(int)DGVHistoryNum.DGVH_ANGLE_SNUG_VALUE - 1]].Style.BackColor = drawColor;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_PULSE:
                    {
                        // "D" prints an integer with no separators or decimals; the battery level
                        // below uses the same format.
                        strRet = workSummary.PulseNumber.ToString("D");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_TIGHTZ_TIME:
                    {
                        strRet = workSummary.FasteningTime.ToString("F1");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_BATTERY:
                    {
                        strRet = workSummary.BatteryLebel.ToString("D");
                        e.Value = strRet;
                        break;
                    }
                case (int)DGVHistoryNum.DGVH_ERR_MSG:
                    {
                        // Works the same way as the NOK column, but ErrorMessage is cast to int
                        // and looked up in lstErrorMsg, and its own running width is tracked in
                        // iStrLen_ErrMsg.
                        strRet = CommonDefine.Code2ErrMessage((int)workSummary.ErrorMessage, lstErrorMsg);
                        e.Value = strRet;
                        setLabelText(label_dgv, strRet);
                        if (label_dgv.Width >= iStrLen_ErrMsg)
                        {
                            iStrLen_ErrMsg = label_dgv.Width;
                            int newColumnWidth = iColumnWidth[(int)DGVHistoryNum.DGVH_ERR_MSG - 1];
                            iStrLen_ErrMsg += TIMEshowdelay;
                            if (iStrLen_ErrMsg > newColumnWidth)
                            {
                                newColumnWidth = iStrLen_ErrMsg;
                            }
                            this.ChangeDataGridViewWidth(this.dataGridView_History, this.strColumnName[(int)DGVHistoryNum.DGVH_ERR_MSG - 1], newColumnWidth);
                        }
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_RPM:
                    {
                        // The cast to int truncates any fractional RPM instead of rounding it.
                        strRet = ((int)parameterInfo.RpmNoLoadValue).ToString();
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_SNUGTYPE:
                    {
                        // SnugMode indexes the display-text list directly; a mode outside the
                        // list's range throws instead of showing blank. The column width is then
                        // grown in the same way as the NOK column.
                        strRet = uctrParameter.ListTextSnugMode[parameterInfo.SnugMode];
                        e.Value = strRet;
                        setLabelText(label_dgv, strRet);
                        if (label_dgv.Width >= iStrLen_SPMethod)
                        {
                            iStrLen_SPMethod = label_dgv.Width;
                            int newColumnWidth = iColumnWidth[(int)DGVHistoryNum.DGVH_SNUGTYPE - 1];
                            iStrLen_SPMethod += TIMEshowdelay;
                            if (iStrLen_SPMethod > newColumnWidth)
                            {
                                newColumnWidth = iStrLen_SPMethod;
                            }
                            this.ChangeDataGridViewWidth(this.dataGridView_History, this.strColumnName[(int)DGVHistoryNum.DGVH_SNUGTYPE - 1], newColumnWidth);
                        }
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_SET_TQ_SPTORQ:
                    {
                        // Mode 2 shows the snug-point torque with one decimal, and mode 1 shows
                        // the detection threshold with two. Any other mode leaves the cell empty.
                        if (parameterInfo.SnugMode == 2) // スナグ点弁別
                        {
                            strRet = CommonDefine.ChangeUnitTorqueVal(parameterInfo.SnugPointTorque).ToString("F1");
                        }
                        else if (parameterInfo.SnugMode == 1) // スナグ点設定
                        {
                            strRet = CommonDefine.ChangeUnitTorqueVal(parameterInfo.SnugDetectThresh).ToString("F2");
                        }
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_SET_ANGLE_BEFORESNUG:
                    {
                        // The start angle is shown only in mode 1; otherwise the cell stays empty.
                        if (parameterInfo.SnugMode == 1) // スナグ点設定
                        {
                            strRet = parameterInfo.SnugDetectStartAngle.ToString("F1");
                        }
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_SHOTOFF:
                    {
                        if (parameterInfo.AngleShutOff == true)
                        {
                            strRet = Properties.Resources.FCPstrEnable;
                        }
                        else
                        {
                            strRet = Properties.Resources.FCPstrDisable;
                        }
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_REVERSED:
                    {
                        if (parameterInfo.DisableReverse == true)
                        {
                            strRet = Properties.Resources.CMNstrON;
                        }
                        else
                        {
                            strRet = Properties.Resources.CMNstrOFF;
                        }
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_RUNDOWNDET:
                    {
                        strRet = parameterInfo.RundownErrDetecValue.ToString("F1");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_RETIGHTZ:
                    {
                        strRet = parameterInfo.RetightPrevention.ToString("F1");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_CROSSTHREADRED:
                    {
                        // CrossThreadReduction indexes its text list directly, with the same
                        // bounds rule and width growth as the snug-type column.
                        strRet = uctrParameter.ListTextCrossThread[parameterInfo.CrossThreadReduction];
                        e.Value = strRet;
                        setLabelText(label_dgv, strRet);
                        if (label_dgv.Width >= iStrLen_CrossReduction)
                        {
                            iStrLen_CrossReduction = label_dgv.Width;
                            int newColumnWidth = iColumnWidth[(int)DGVHistoryNum.DGVH_CROSSTHREADRED - 1];
                            iStrLen_CrossReduction += TIMEshowdelay;
                            if (iStrLen_CrossReduction > newColumnWidth)
                            {
                                newColumnWidth = iStrLen_CrossReduction;
                            }
                            this.ChangeDataGridViewWidth(this.dataGridView_History, this.strColumnName[(int)DGVHistoryNum.DGVH_CROSSTHREADRED - 1], newColumnWidth);
                        }
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_TXTIMING:
                    {
                        // SSUStiming appears only when CrossThreadReduction is 1; other settings
                        // leave the cell blank.
                        if (parameterInfo.CrossThreadReduction == 1) // 反力制御
                        {
                            strRet = parameterInfo.SSUStiming.ToString("F1");
                        }
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_SP_RESET:
                    {
                        strRet = parameterInfo.SnugDetectDelay.ToString("F1");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_SOCKET_LENGTH:
                    {
                        // TorqueSocketLength is an index into ListSocketLength, not a length
                        // itself.
                        strRet = CommonDefine.ListSocketLength[parameterInfo.TorqueSocketLength].ToString();
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_SOCKET_WEIGH:
                    {
                        // The socket-weight column always shows "0", whatever the row holds.
                        strRet = 0.ToString();
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_ENABLE_IVR:
                    {
                        if (parameterInfo.IndividualVariationFlag == true)
                        {
                            strRet = Properties.Resources.FCPstrEnable;
                        }
                        else
                        {
                            strRet = Properties.Resources.FCPstrDisable;
                        }
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_CT_ALPHA:
                    {
                        strRet = parameterInfo.CorrectionFactorAlpha.ToString("F3");
                        e.Value = strRet;
                    }
                    break;
                case (int)DGVHistoryNum.DGVH_DT_ALPHA:
                    {
                        // Unlike the CT factor with its fixed three decimals, this value is
                        // printed with default formatting.
                        strRet = parameterInfo.CorrectionFactorBeta.ToString();
                        e.Value = strRet;
                    }
                    break;

                case (int)DGVHistoryNum.DGVH_ENABLE_LEVEL:
                    {
                        // Shows "0" unless IndividualVariation is set; only then is the snug
                        // judgment level shown.
                        strRet = 0.ToString();
                        if (parameterInfo.IndividualVariation == true)
                        {
                            strRet = parameterInfo.SnugJudgmentLevel.ToString();
                        }
                        e.Value = strRet;
                    }
                    break;
                default:
                    // Any column index not listed above gets a null value.
                    e.Value = null;
                    break;
            }
        }

        /// <summary>
        /// Labelのテキストを設定（別スレッドの場合はInvokeを使ってThreadを止める様子）
        /// </summary>
        /// <param name="label">対象Label</param>
        /// <param name="text">設定するテキスト</param>
        private void setLabelText(System.Windows.Forms.Label label, string text)
        {
            // When called off the UI thread, Invoke runs this same method on the UI thread and
            // waits for it to finish. The second call then finds InvokeRequired false and sets
            // Text directly. The wait matters because callers read the label's Width right after
            // this returns.
            if (label.InvokeRequired)
            {
                // 別スレッドの場合
                SetLabelTextCallBack callback = new SetLabelTextCallBack(setLabelText);
                this.Invoke(callback, new object[] { label, text });
            }
            else
            {
                // メインスレッドの場合
                label.Text = text;
            }
        }

        /// <summary>
        /// DataGridViewのカラムサイズを変更
        /// </summary>
        /// <param name="dataGridView">対象DataGridView</param>
        /// <param name="colName">対象ColumnName</param>
        /// <param name="width">変更サイズ</param>
        private void ChangeDataGridViewWidth(System.Windows.Forms.DataGridView dataGridView, string colName, int width)
        {
            // BeginInvoke queues the same method on the UI thread without waiting, so the width
            // may change after this call has returned. Columns[colName] must name an existing
            // column.
            if (dataGridView.InvokeRequired)
            {
                // 別スレッドの場合
                ChangeDataGridViewWidthCallBack callback = new ChangeDataGridViewWidthCallBack(ChangeDataGridViewWidth);
                this.BeginInvoke(callback, new object[] { dataGridView, colName, width });
            }
            else
            {
                // メインスレッドの場合
                dataGridView.Columns[colName].Width = width;
            }
        }

        #endregion

        /// <summary>
        /// 指定パラメータファイル削除
        /// </summary>
        /// <param name="iNO">削除するパラメータのインデックス</param>
        /// <param name="addHidden">表示中フレンドリーリストからインデックス削除時テーブルに再追加するか</param>
        private void DeleteToolFromList(int iNO, bool addHidden)
        {
            // The tool manager is told first, while lstToolInfo[iNO] still refers to the tool
            // being removed.
            ctrToolManage.DeleteToolList(lstToolInfo[iNO], addHidden);

            //ツール一覧/履歴一覧/パラメータ一覧データ情報表示消去処理
            lstToolInfo.RemoveAt(iNO);
            // Renumbers ListNumber so that each entry again equals its position after the removal.
            for (int i = 0, max = lstToolInfo.Count; i < max; i++)
            {
                lstToolInfo[i].ListNumber = i;
            }
            // Keeps the selection pointing at the same tool. Removing the selected tool clears the
            // selection; removing one above it shifts the index down. For example, with tool 3
            // selected, deleting tool 1 leaves tool 2 selected.
            if (iSelectedToolNumber == iNO)
            {
                ClearSelectedTool();
            }
            else if (iSelectedToolNumber > iNO)
            {
                iSelectedToolNumber--;
            }
        }

        /// <summary>
        /// ヒストリータブ初期化
        /// </summary>
        private void ClearSelectedTool()
        {
            // Both indices are reset before MakeHistoryList runs. It reads iSelectedHistoryNumber
            // to remember a title, so with -1 it keeps no title and builds only the open-file
            // entry.
            iSelectedToolNumber = -1;
            iSelectedHistoryNumber = -1;
            this.MakeHistoryList(iSelectedToolNumber);
            // The grid rows and the backing summary list are emptied together, so the cell value
            // provider has nothing left to look up.
            lstWorkSummary.Clear();

            dataGridView_History.Rows.Clear();
            iDGVcheckCount = 0;
            dataGridViewButtonONOFF();
            this.CheckBox_HistoryAllONOFF();
            button_HistoryComment.Enabled = false;
            label_HistoryTitle.Text = Properties.Resources.FMNstrHistoryList;
            label_HistoryComment.Text = strTxtComment;
            label_ModelNumber.Text = strModelType;
            label_SerialNumber.Text = strSerialNumber;
        }

        /// <summary>
        /// ヒストリー一覧作成
        /// </summary>
        /// <param name="iSelect">ツール一覧で選択中のインデックス</param>
        /// <returns>表示をするリスト数</returns>
        private int MakeHistoryList(int iSelect)
        {
            // Builds lstHistoryInfo for the given tool and re-selects the previously selected
            // entry by title. It returns how many fixed entries (open file, connected tool,
            // offset) come before the dated work folders: 1 to 3 for a selected tool, and 1 for
            // none.
            int listNum = 0;
            List<string> lstDirs = new List<string>();
            string strTitle = "";
            string strOfsFolder = "";
            int AddMaxNum = 0;
            int numRet = 0;

            // The title is captured before the list is cleared; it is the only key used to restore
            // the selection afterward.
            if (this.iSelectedHistoryNumber >= 0)
            {
                strTitle = lstHistoryInfo[this.iSelectedHistoryNumber].strTagTitle;
            }
            lstHistoryInfo.Clear();

            if (iSelect != -1)
            {
                // iType codes used here: -3 open-file, -1 connected tool, -4 offset folder, and 0
                // for dated work folders.
                lstHistoryInfo.Add(new UserControl_HistoryList.HistParaListInfo(listNum++, -3, CommonDefine.OPEN_FILE_TAG));

                //ツールが接続中ならその表示を追加
                if (lstToolInfo[iSelect].Connected == true)
                {
                    lstHistoryInfo.Add(new UserControl_HistoryList.HistParaListInfo(listNum++, -1, CommonDefine.CONNECTED_TOOL_US));
                }

                //ツールの作業履歴フォルダ里にオフセット用履歴が存在したら追加
                strOfsFolder = lstToolInfo[iSelect].HistoryFolder + Path.DirectorySeparatorChar + CommonDefine.STR_OFFSET;
                if (Directory.Exists(strOfsFolder) == true)
                {
                    lstHistoryInfo.Add(new UserControl_HistoryList.HistParaListInfo(listNum++, -4, CommonDefine.STR_OFFSET));
                }

                // Counted before any folders are added, so the return value covers only the fixed
                // entries.
                AddMaxNum = lstHistoryInfo.Count;

                //ツールの作業履歴フォルダ内のフォルダ一覧を取得
                try
                {
                    lstDirs = new List<string>(Directory.GetDirectories(lstToolInfo[iSelect].HistoryFolder));    //., .., (VolumeInformation)をのぞく
                    // The offset folder is removed by an exact path string match, because it is
                    // already listed as the -4 entry.
                    lstDirs.Remove(strOfsFolder);
                    try
                    {
                        // Reverse string order puts timestamp-named folders of equal length newest
                        // first. The comparison uses the full paths, which share the same parent.
                        lstDirs.Sort((a, b) => b.CompareTo(a));     //フォルダ名でソート（降順に変更）
                    }
                    catch (Exception ex)
                    {
                        CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                    }
                }
                catch (Exception ex)
                {
                    CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                }

                numRet = lstDirs.Count;
                //ファイルが1つもないフォルダは削除
                for (int i = numRet - 1; i >= 0; i--)
                {
                    // A folder with no top-level SDT file is deleted together with its contents. A
                    // failed delete is ignored, but the folder is still dropped from the list.
                    if (Directory.GetFiles(lstDirs[i], "*" + CommonDefine.EXT_SDT, SearchOption.TopDirectoryOnly).Length == 0)
                    {
                        try
                        {
                            Directory.Delete(lstDirs[i], true);
                        }
                        catch (Exception)
                        {

                        }
                        lstDirs.RemoveAt(i);
                    }
                }

                // 作業履歴フォルダを追加
                numRet = lstDirs.Count;
                for (int i = 0; i < numRet; i++)
                {
                    //フォルダ名が日時表現かを判定
                    string strWorkDate = Path.GetFileName(lstDirs[i]);
                    // Only names 12 to 14 characters long are parsed as a year, month, day, hour
                    // and minute timestamp. Seconds are appended only for 14 characters, so a
                    // 13-character name is parsed without seconds.
                    if ((12 <= strWorkDate.Length) && (strWorkDate.Length <= 14))
                    {
                        string strDateTime = strWorkDate.Substring(0, 4) + "/" + strWorkDate.Substring(4, 2) + "/" + strWorkDate.Substring(6, 2) +
                                            " " + strWorkDate.Substring(8, 2) + ":" + strWorkDate.Substring(TIMEshowdelay, 2);
                        if (strWorkDate.Length == 14)
                        {
                            strDateTime += ":" + strWorkDate.Substring(12, 2);
                        }
                        // Parsing uses the current culture; a name that does not form a valid date
                        // and time is silently skipped.
                        if (DateTime.TryParse(strDateTime, out DateTime dateRet))
                        {
                            lstHistoryInfo.Add(new UserControl_HistoryList.HistParaListInfo(listNum++, 0, strWorkDate, dateRet));
                        }
                    }
                }

                // FindIndex gives -1 when no entry has the remembered title, and that -1 then
                // triggers the data clearing below.
                this.iSelectedHistoryNumber = lstHistoryInfo.FindIndex(n => n.strTagTitle == strTitle);

                //表示作成
                if (uctrHistoryList != null)
                {
                    uctrHistoryList.RenewalTablePanel(this.lstHistoryInfo, this.iSelectedHistoryNumber);
                }

                if (this.iSelectedHistoryNumber == -1)
                {
                    //該当がなかったらデータクリア
                    numRet = dataGridView_History.Rows.Count;
                    if (numRet != 0)
                    {
                        // Rows are removed from the end so that the remaining indices do not shift
                        // during the loop.
                        for (int i = numRet - 1; i >= 0; i--)
                        {
                            this.dataGridView_History.Rows.RemoveAt(i);
                        }
                    }
                    lstWorkSummary.Clear();
                    button_HistoryComment.Enabled = false;
                    label_HistoryTitle.Text = Properties.Resources.FMNstrHistoryList;
                    label_HistoryComment.Text = strTxtComment;
                }
            }
            else
            {
                // With no tool selected, only the open-file entry exists. iSelectedHistoryNumber
                // is not changed here; ClearSelectedTool resets it before calling.
                lstHistoryInfo.Add(new UserControl_HistoryList.HistParaListInfo(listNum++, -3, CommonDefine.OPEN_FILE_TAG));
                AddMaxNum = lstHistoryInfo.Count;

                uctrHistoryList?.RenewalTablePanel(lstHistoryInfo, -1);
            }

            return AddMaxNum;
        }

        /// <summary>
        /// パラメータ一覧作成
        /// </summary>
        /// <param name="iSelect">ツール一覧で選択中のインデックス</param>
        /// <param name="remove">ツールを変えた時に切り替えを行うかのフラグ</param>
        private void MakeParameterList(int iSelect, bool remove = false)
        {
            List<string> lstTmp = new List<string>();
            int listNum = 0;
            string strTitle = "";
            // The index is kept as it was before the rebuild; it decides both whether to re-select
            // and whether the dialog is shown.
            int nTag = this.iSelectedParameterNumber;

            if (this.iSelectedParameterNumber >= 0)
            {
                strTitle = lstParameterInfo[this.iSelectedParameterNumber].strTagTitle;
            }
            lstParameterInfo.Clear();

            // フォルダ選択、新規作成タブを設ける
            lstParameterInfo.Add(new UserControl_HistoryList.HistParaListInfo(listNum++, -2, CommonDefine.OPEN_FILE_TAG));

            if (iSelect >= 0)
            {
                lstParameterInfo.Add(new UserControl_HistoryList.HistParaListInfo(listNum++, -5, CommonDefine.CREATE_NEW_TAG));

                //ツールが接続中ならその表示を追加
                if (lstToolInfo[iSelect].Connected)
                {
                    lstParameterInfo.Add(new UserControl_HistoryList.HistParaListInfo(listNum++, -1, CommonDefine.CONNECTED_TOOL_US));
                }
            }

            // パラメータフォルダ内から主要情報を取得
            try
            {
                // Only files directly in ParamFolderPath are listed. On an error the list keeps
                // just its fixed entries and the error is logged.
                lstTmp = Directory.EnumerateFiles(CommonDefine.ParamFolderPath, "*" + CommonDefine.EXT_PRAM, SearchOption.TopDirectoryOnly).ToList();
                int numMax = lstTmp.Count;
                for (int i = 0; i < numMax; i++)
                {
                    // ファイル名から拡張子を除く
                    string strRet = Path.GetFileNameWithoutExtension(lstTmp[i]);

                    lstParameterInfo.Add(new UserControl_HistoryList.HistParaListInfo(listNum++, 1, strRet));
                }
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
            }

            // When nothing was selected before, the index is left unchanged (below zero), so the
            // list shows no selection.
            if (nTag >= 0)
            {
                this.iSelectedParameterNumber = lstParameterInfo.FindIndex(n => n.strTagTitle.Equals(strTitle, StringComparison.OrdinalIgnoreCase));
            }

            // PanelButtonを作成
            uctrParameterList?.RenewalTablePanel(lstParameterInfo, this.iSelectedParameterNumber);

            if (this.iSelectedParameterNumber == -1)
            {
                label_ParameterTitle.Text = Properties.Resources.FMNstrParameterList;
                label_ParameterComment.Text = strTxtComment;

                if (uctrParameter != null)
                {
                    //Errが表示中の場合対応
                    uctrParameter.DispClear();

                    // The rest runs only while the parameter tab is showing; otherwise resetting
                    // the labels and the panel is enough.
                    if (tabControl_Main.SelectedIndex != (int)TAB_INDEX.INDX_Parameter)
                    {
                        return;
                    }

                    bool bOfsOpended = false;
                    if (fmHdetails != null)
                    {
                        bOfsOpended = fmHdetails.IsOffsetFormOpened();
                    }
                    // The dialog appears only when removing, the entry at index 2 had been
                    // selected, and neither offset form is open (fmOfst is null and the details
                    // form reports none).
                    if (remove == true && nTag == 2 && fmOfst == null && bOfsOpended == false)  //tabCtrl上が「プリセット」リストから削除操作時でオフセットパネルが開かれていない場合
                    {
                        // The main form is disabled around closing the preset form and creating
                        // the dialog. Because Show is modeless, it is enabled again as soon as the
                        // dialog is shown.
                        this.Enabled = false;
                        uctrParameter.CloseFormAddPreset();
                        string strErr = Properties.Resources.MSG_FMN38
                                    + System.Environment.NewLine + System.Environment.NewLine
                                    + Properties.Resources.MSG_FMN40 + System.Environment.NewLine + Properties.Resources.MSG_FMN41;

                        //「確認」4行表示
                        fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strErr, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, false, false, true);
                        // The owner is the history details form when one exists, otherwise this
                        // form. The NO button text is passed before the YES text.
                        fmMsgBoxTool.Show(fmHdetails != null ? fmHdetails : (IWin32Window)this);

                        this.Enabled = true;
                    }

                }
            }
        }

        /// <summary>
        /// 接続ツール設定情報表示
        /// </summary>
        private void SetParameterOfConnectedTool()
        {
            // The second argument is true only when the selected parameter entry is the
            // connected-tool entry. All branches index lstToolInfo with iSelectedToolNumber, so a
            // tool must be selected.
            if (this.iSelectedParameterNumber >= 0)
            {
                if (lstParameterInfo[iSelectedParameterNumber].iType == CommonDefine.TagSelectedType.Tool)
                {
                    uctrParameter.ConnectTool(lstToolInfo[this.iSelectedToolNumber].ParameterInfo, true);
                }
                else
                {
                    uctrParameter.ConnectTool(lstToolInfo[this.iSelectedToolNumber].ParameterInfo, false);
                }
            }
            else
            {
                uctrParameter.ConnectTool(lstToolInfo[this.iSelectedToolNumber].ParameterInfo, false);
            }
        }

        /// <summary>
        /// サブフォーム設定情報設定(Form_Mains最前面設定を伝える)
        /// </summary>
        private void SetInfoOfMainFromAtTheFront()
        {
            // Passes the main form's bAtTheFront flag to each list control that has been created,
            // skipping any that are null.
            if (uctrToolList != null)
                uctrToolList.SetMainFormTOP(bAtTheFront);

            if (uctrHistoryList != null)
                uctrHistoryList.SetMainFormTOP(bAtTheFront);

            if (uctrParameterList != null)
                uctrParameterList.SetMainFormTOP(bAtTheFront);
        }

        /// <summary>
        /// ソフトバージョン情報取得
        /// </summary>
        /// <param name="bMainTitle">タイトル用のフォーマット出力の指定</param>
        /// <returns>取得したソフトバージョン</returns>
        private string GetVersionString(bool bMainTitle)
        {
            // Picks one of three product-title forms. Repair mode wins first; otherwise an
            // assembly Revision of 0 gives the release form, and any other revision gives the
            // test-sample form with the revision appended after a dot. bMainTitle chooses the
            // window-title wording over the longer descriptive wording.
            string ret;
            if (bMainTitle == true)
            {
                if (MODE_REPAIR == true)
                {   // サービスセンター用バージョン
                    ret = "Tool Manager EYFSW101 for Lorvolin service center";
                }
                else if (assemName.Version.Revision == 0)   // 正規版のバージョン
                {
                    ret = $"Tool Manager EYFSW101 (Ver.{strSoftVersion})";
                }
                else    // 暫定版のバージョン
                {
                    ret = $"Tool Manager EYFSW101 (Test Sample {strSoftVersion}.{assemName.Version.Revision})";
                }

            }
            else
            {
                if (MODE_REPAIR == true)
                {   // サービスセンター用バージョン
                    ret = $"Lorvolin Tool Manager EYFSW101 for Lorvolin service center (base {ProjectSettings.BaseVersion})";
                }
                else if (assemName.Version.Revision == 0)   // 正規版のバージョン
                {
                    ret = $"Lorvolin Tool Manager EYFSW101 Version {strSoftVersion}";
                }
                else    // 暫定版のバージョン
                {
                    ret = $"Lorvolin Tool Manager EYFSW101 Test Sample {strSoftVersion}.{assemName.Version.Revision}";
                }
            }
            return ret;
        }

        /// <summary>
        /// 設定情報出力(設定したアプリの全体情報)
        /// </summary>
        /// <param name="clsSInfo">出力する設定情報</param>
        /// <returns>結果</returns>
        private bool WriteSettingInfo(SettingInfo clsSInfo)
        {
            bool bRet = true;
            // The settings file sits in the app-data folder and has the same name in
            // WriteSettingInfo and ReadSettingInfo.
            string fName = strAppDataFolder + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX + EXT_CONF;

            try
            {
                // FileMode.Create truncates an existing file. The write order below is the file
                // format and must match the read order in ReadSettingInfo field for field; a new
                // field must be appended at the end so that older files are still read.
                using (BinaryWriter bin = new BinaryWriter(new FileStream(fName, FileMode.Create, FileAccess.Write)))
                {
                    // Written first so the reader can reject files from a newer version;
                    // ReadSettingInfo reads it back as a double.
                    bin.Write(SoftwareVersion);                     //設定情報バージョン番号書込み
                    bin.Write(clsSInfo.Language);
                    bin.Write(clsSInfo.Unit);
                    bin.Write(clsSInfo.ShowRPM);
                    bin.Write(clsSInfo.ShowSnugPoint);
                    bin.Write(clsSInfo.ShowGraph);
                    bin.Write(clsSInfo.ShowSupportFeatures);
                    bin.Write(clsSInfo.ShowOthers);
                    bin.Write(clsSInfo.ShowParamOffsetCTDT);
                    bin.Write(clsSInfo.ShowNOKmessage);
                    bin.Write(clsSInfo.ShowTorqueTarget);
                    bin.Write(clsSInfo.ShowTorqueMaxMinLimit);
                    bin.Write(clsSInfo.ShowTorqueOffsetCTDT);
                    bin.Write(clsSInfo.ShowAngleNoLoadMaxMin);
                    bin.Write(clsSInfo.ShowAngleAfterSnugMaxMin);
                    bin.Write(clsSInfo.ShowPulseNumber);
                    bin.Write(clsSInfo.ShowFasteningTime);
                    bin.Write(clsSInfo.ShowBatteryLevel);
                    bin.Write(clsSInfo.ShowErrorMessage);
                    bin.Write(clsSInfo.ShowRPM_his);
                    bin.Write(clsSInfo.ShowSnugPoint_his);
                    bin.Write(clsSInfo.ShowOthers_his);
                    bin.Write(clsSInfo.ShowTorque);
                    bin.Write(clsSInfo.ShowAngle);
                    // BinaryWriter writes a string with a length prefix, and a null string throws,
                    // which ends in the catch below with false.
                    bin.Write(clsSInfo.DataFolderPath);
                    bin.Write(clsSInfo.ActiveTab);
                    bin.Write(clsSInfo.CSVOutSeparator);
                    bin.Write(clsSInfo.ShowIndividualVariability);
                    bin.Write(clsSInfo.ShowTargetWork_his);
                    bin.Write(clsSInfo.ShowTargetWork_param);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                // Any failure is logged and reported as false; the file may then hold only part of
                // the record.
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 設定情報入力
        /// </summary>
        /// <param name="clsSInfo">返す設定情報</param>
        /// <returns>結果</returns>
        private bool ReadSettingInfo(ref SettingInfo clsSInfo)
        {
            bool bRet = true;
            // The reader overwrites fields of the caller's object in place, so the caller's
            // defaults remain for any field the file does not reach.
            string fName = strAppDataFolder + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX + EXT_CONF;    // 読込ファイル名

            try
            {
                using (BinaryReader cRead = new BinaryReader(new FileStream(fName, FileMode.Open, FileAccess.Read)))
                {
                    //最初にバージョン番号を読込
                    if (cRead.ReadDouble() > SoftwareVersion)    //保存データが実行アプリのバージョンより新しかったらNG
                    {
                        bRet = false;
                        return bRet;
                    }

                    // The types and order must mirror WriteSettingInfo: int, int, then booleans, a
                    // string, two ints and three more booleans.
                    clsSInfo.Language = cRead.ReadInt32();
                    clsSInfo.Unit = cRead.ReadInt32();

                    clsSInfo.ShowRPM = cRead.ReadBoolean();
                    clsSInfo.ShowSnugPoint = cRead.ReadBoolean();
                    clsSInfo.ShowGraph = cRead.ReadBoolean();
                    clsSInfo.ShowSupportFeatures = cRead.ReadBoolean();
                    clsSInfo.ShowOthers = cRead.ReadBoolean();

                    clsSInfo.ShowParamOffsetCTDT = cRead.ReadBoolean();
                    clsSInfo.ShowNOKmessage = cRead.ReadBoolean();
                    clsSInfo.ShowTorqueTarget = cRead.ReadBoolean();
                    clsSInfo.ShowTorqueMaxMinLimit = cRead.ReadBoolean();
                    clsSInfo.ShowTorqueOffsetCTDT = cRead.ReadBoolean();
                    clsSInfo.ShowAngleNoLoadMaxMin = cRead.ReadBoolean();
                    clsSInfo.ShowAngleAfterSnugMaxMin = cRead.ReadBoolean();
                    clsSInfo.ShowPulseNumber = cRead.ReadBoolean();
                    clsSInfo.ShowFasteningTime = cRead.ReadBoolean();
                    clsSInfo.ShowBatteryLevel = cRead.ReadBoolean();
                    clsSInfo.ShowErrorMessage = cRead.ReadBoolean();

                    clsSInfo.ShowRPM_his = cRead.ReadBoolean();
                    clsSInfo.ShowSnugPoint_his = cRead.ReadBoolean();
                    clsSInfo.ShowOthers_his = cRead.ReadBoolean();
                    clsSInfo.ShowTorque = cRead.ReadBoolean();
                    clsSInfo.ShowAngle = cRead.ReadBoolean();
                    clsSInfo.DataFolderPath = cRead.ReadString();

                    clsSInfo.ActiveTab = cRead.ReadInt32();

                    clsSInfo.CSVOutSeparator = cRead.ReadInt32();

                    clsSInfo.ShowIndividualVariability = cRead.ReadBoolean();
                    clsSInfo.ShowTargetWork_his = cRead.ReadBoolean();
                    clsSInfo.ShowTargetWork_param = cRead.ReadBoolean();

                }

                //読込データのエラーチェック

                if ((clsSInfo.Language < 0) || (clsSInfo.Language > 1))
                {
                    bRet = false;
                }
                else if ((clsSInfo.Unit < 0) || (clsSInfo.Unit > 2))
                {
                    bRet = false;
                }
                else if ((clsSInfo.ActiveTab < (int)TAB_INDEX.INDX_History) || (clsSInfo.ActiveTab > (int)TAB_INDEX.INDX_Parameter))
                {
                    bRet = false;
                }
                else if ((clsSInfo.CSVOutSeparator < 0) || (clsSInfo.CSVOutSeparator > 1))
                {
                    bRet = false;
                }

            }
            catch (EndOfStreamException)
            {
                // 保存データが途中で終わっている場合は読込めた分で続行
                bRet = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                // Other errors, such as a missing file, are logged and give false.
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 作業結果情報入力
        /// </summary>
        /// <param name="iRow">読込む作業結果履歴のインデックス</param>
        /// <param name="bBe">「前グラフボタン」情報返却用</param>
        /// <param name="bFe">「次グラフボタン」情報返却用</param>
        /// <param name="bPid">データPID</param>
        /// <returns>結果</returns>
        private bool ReadWorkInfo(int iColumn, int iRow, ref bool bBe, ref bool bFe, ref byte bPid)
        {
            bool bRet = false;
            double torqueRecord = 0;
            double msWaveMaxValue = 0;
            WorkSummary summary = new WorkSummary();
            byte[] strSetDataBackUp = new byte[120];
            List<WorkInformation.WaveInfo> listData = new List<WorkInformation.WaveInfo>();
            if (iColumn > 0 && iRow >= 0)
            {
                // The SDT path is built from the row's own folder and file name, not from the
                // selected history folder.
                string fName = lstWorkSummary[iRow].FolderPath + Path.DirectorySeparatorChar + lstWorkSummary[iRow].SdtFileName;

                // Summary and comment are replaced, and the wave data is cleared, before the read.
                // If the read fails, clsWorkInfo holds this row's summary with no wave data.
                clsWorkInfo.Summary = this.lstWorkSummary[iRow];    //メモリにある作業サマリーを上書き
                clsWorkInfo.Comment = this.strHistoryComment;
                clsWorkInfo.WaveData.Clear();
                //実行ファイルからデータ情報をメモリに取り込む
                if (CommonDefine.ReadSDTfile(fName, ref strSetDataBackUp, ref listData, ref summary, ref torqueRecord, ref msWaveMaxValue))
                {
                    // The summary read from the file is used only for its DataID; clsWorkInfo
                    // keeps the in-memory summary set above. The backup bytes, torque record and
                    // wave maximum are not used here.
                    clsWorkInfo.WaveData = listData;
                    bPid = summary.DataID;
                    bRet = true;
                }

                // The button state is computed even when the file read failed.
                CheckFwdBackButton(ref bBe, ref bFe);
            }
            return bRet;
        }

        /// <summary>
        /// 履歴の中でオフセット情報が入っていたらFに表示しないように装飾
        /// </summary>
        private void CheckFwdBackButton(ref bool bB, ref bool bF)
        {
            // Back applies only at or after iFixedListsNumber, and only when the entry before is a
            // work-history folder (iType 0 or more) or the offset entry (-4). This relies on
            // iFixedListsNumber being at least 1 so the previous index is never negative.
            bB = false;
            //Back
            if (iSelectedHistoryNumber >= iFixedListsNumber)
            {
                // 前が"作業結果履歴"なら出す、前が"オフセット"かつオフセットファイルが存在したら出す
                if ((lstHistoryInfo[iSelectedHistoryNumber - 1].iType >= 0) || (lstHistoryInfo[iSelectedHistoryNumber - 1].iType == -4))
                {
                    bB = true;

                    // For the offset entry, Back also needs at least one top-level SDT file in the
                    // tool's offset folder. An enumeration error counts as no files.
                    if (lstHistoryInfo[iSelectedHistoryNumber - 1].iType == -4)
                    {
                        string strOfsFolder = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + CommonDefine.STR_OFFSET;
                        try
                        {
                            if (Directory.EnumerateFiles(strOfsFolder, "*" + CommonDefine.EXT_SDT, SearchOption.TopDirectoryOnly).Count() == 0)
                            {

                                bB = false;
                            }
                        }
                        catch (Exception)
                        {

                            bB = false;
                        }
                    }
                }
            }

            bF = false;
            //Forward
            if (iSelectedHistoryNumber < (lstHistoryInfo.Count - 1))            // 最大要素=Count-1
            {
                bF = true;
            }
        }

        /// <summary>
        /// コメント保存処理
        /// </summary>
        /// <param name="strCmt">保存するコメント</param>
        /// <param name="strDir">保存する先のフォルダパス</param>
        /// <returns>結果</returns>
        private bool WriteComment(string strCmt, string strDir)
        {
            bool bRet = false;

            try
            {
                // FileMode.Create replaces any existing comment file in strDir, and strDir must
                // already exist. Encoding.UTF8 writes a byte-order mark, and WriteLine adds a
                // trailing newline.
                using (FileStream io = new FileStream(strDir + Path.DirectorySeparatorChar + CommonDefine.COMMENT_FILE, FileMode.Create, FileAccess.Write))
                using (StreamWriter sw = new StreamWriter(io, Encoding.UTF8))
                {
                    sw.WriteLine(strCmt);
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                // On failure the error is logged and shown in a message box before returning
                // false, so callers need not report it again.
                MessageBox.Show(Properties.Resources.MSG_FMN12, Properties.Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bRet;
        }
    }
}
