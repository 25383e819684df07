/*
 * Builds a read-only grid that compares the tool's parameters with the ones about to be written.
 * The constructor stores both sets, applies localized texts, then MakeRows calls AddRow once per
 * parameter with a formatting lambda. AddRow runs that same lambda on both sets, so the two
 * columns are always formatted alike. It then highlights any row whose two strings differ. The
 * small static helpers turn list indices and flags into display text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// Shows the parameters in the tool next to the parameters to be written, changed rows
    /// marked. OK returns DialogResult.OK (write); Cancel, the window's X and ForcedClose return
    /// DialogResult.Cancel.
    /// </summary>
    public partial class Form_ConfirmParam : Form
    {
        /// <summary>
        /// May be null; every row then shows "-" in the tool column and is highlighted, because no
        /// formatted value equals "-".
        /// </summary>
        private ParameterInfo paramCurrent;
        private ParameterInfo paramWrite;

        /// <summary>
        /// </summary>
        /// <param name="pCurrent">parameters in the tool (null: shown as "-")</param>
        /// <param name="pWrite">parameters to be written</param>
        public Form_ConfirmParam(ParameterInfo pCurrent, ParameterInfo pWrite)
        {
            // Must run first: SetAllTextInForm and MakeRows both touch the grid, columns and
            // buttons it creates.
            InitializeComponent();
            paramCurrent = pCurrent;
            paramWrite = pWrite;
            SetAllTextInForm();
            MakeRows();
            // Focus starts on Cancel, so pressing Enter or Space straight away cancels instead of
            // writing.
            this.ActiveControl = this.button_Cancel;
        }

        /// <summary>
        /// Closes the dialog with Cancel (the tool was disconnected).
        /// </summary>
        public void ForcedClose()
        {
            // Setting DialogResult before Close makes ShowDialog return Cancel rather than the
            // default for a plain close.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);
            // These resource texts replace the English texts set in the designer.
            this.Text = Properties.Resources.CMNstrMsgTitleConfirmation;
            this.Column_Item.HeaderText = Properties.Resources.CECstrParamName;
            this.Column_Current.HeaderText = Properties.Resources.FMNstrConnectedTool;
            this.Column_New.HeaderText = Properties.Resources.FCPclmNew;
            this.button_OK.Text = Properties.Resources.CMNbtnOK;
            this.button_Cancel.Text = Properties.Resources.CMNbtnCanccel;
        }

        /// <summary>
        /// One row per parameter, in the order of the parameter panel.
        /// </summary>
        private void MakeRows()
        {
            // Torque unit suffix, appended only to the labels of rows whose values pass through
            // ChangeUnitTorqueVal.
            string strTrq = " [" + CommonDefine.StrTorqueUnit + "]";

            // Row order here is the display order; there is no sorting, since every column is
            // NotSortable.
            AddRow(Properties.Resources.UPRlblModelNumber, p => ListText(CommonDefine.ListModelType, p.ToolModelType));
            AddRow(Properties.Resources.UPRlblModeSetting, p => ListText(CommonDefine.ListToolMode, p.ToolMode));
            // Torque
            AddRow(Properties.Resources.UPRlblShutOffTorque + strTrq, p => CommonDefine.ChangeUnitTorqueVal(p.TorqueTarget).ToString("F1"));
            // When the limit flag is off, both sides show the disable text whatever the stored
            // limit is. A limit changed while disabled is therefore not highlighted.
            AddRow(Properties.Resources.UPRlblUpperTorqueLimit + strTrq, p => p.TorqueMAXlimitFlag ? CommonDefine.ChangeUnitTorqueVal(p.TorqueMAXlimit).ToString("F1") : Properties.Resources.FCPstrDisable);
            AddRow(Properties.Resources.UPRlblLowerTorqueLimit + strTrq, p => p.TorqueMINlimitFlag ? CommonDefine.ChangeUnitTorqueVal(p.TorqueMINlimit).ToString("F1") : Properties.Resources.FCPstrDisable);
            // Torque values are compared only after unit conversion and rounding. For example,
            // 12.31 and 12.34 under "F1" both give "12.3" and are not marked as different.
            AddRow(Properties.Resources.UPRlblOffsetSlope, p => CommonDefine.ChangeUnitTorqueVal(p.TorqueOffsetCT).ToString("F2"));
            AddRow(Properties.Resources.UPRlblOffsetIntercept, p => CommonDefine.ChangeUnitTorqueVal(p.TorqueOffsetDT).ToString("F2"));
            AddRow(Properties.Resources.UPRlblSocket, p => ListText(CommonDefine.ListSocketLength, p.TorqueSocketLength));
            // Only the write set's flag decides whether these rows appear; they are added or left
            // out for both columns together.
            if (paramWrite.IndividualVariation)
            {
                AddRow(Properties.Resources.FONlblIndividualVariation, p => EnableText(p.IndividualVariationFlag));
                AddRow(Properties.Resources.UPRlblBolt, p => ListText(CommonDefine.ListBoltSize, p.BoltSize));
            }
            // Angle
            AddRow(Properties.Resources.UPRchkAngleShutoffByAngleError, p => EnableText(p.AngleShutOff));
            // The cast to int truncates, so 10.9 and 10.2 both show "10" and count as equal.
            AddRow(Properties.Resources.FMNdgvTitleUpperLimitAngleNL, p => p.AngleNLmaxlimitFlag ? ((int)p.AngleNLmaxlimit).ToString() : Properties.Resources.FCPstrDisable);
            AddRow(Properties.Resources.FMNdgvTitleLowerLimitAngleNL, p => p.AngleNLminlimitFlag ? ((int)p.AngleNLminlimit).ToString() : Properties.Resources.FCPstrDisable);
            AddRow(Properties.Resources.FMNdgvTitleUpperLimitAngleAS, p => p.AngleASmaxlimitFlag ? ((int)p.AngleASmaxlimit).ToString() : Properties.Resources.FCPstrDisable);
            AddRow(Properties.Resources.FMNdgvTitleLowerLimitAngleAS, p => p.AngleASminlimitFlag ? ((int)p.AngleASminlimit).ToString() : Properties.Resources.FCPstrDisable);
            // RPM
            AddRow(Properties.Resources.UPRlblRPMNoLoad, p => ((int)p.RpmNoLoadValue).ToString());
            AddRow(Properties.Resources.UPRchkRPMSpeedControl, p => OnOffText(p.RpmVariableSpeedCont));
            AddRow(Properties.Resources.CECstrRPMDuringImpacting, p => p.ConstantSpeedControlSpeed.ToString());
            // Snug point
            AddRow(Properties.Resources.UPRlblItemSnugPoint, p => ListText(CommonDefine.ListSnugMethod, p.SnugMode));
            AddRow(Properties.Resources.UPRlblSnugPointThreshold + strTrq, p => CommonDefine.ChangeUnitTorqueVal(p.SnugDetectThresh).ToString("F2"));
            AddRow(Properties.Resources.UPRlblSnugPointStartAngle, p => ((int)p.SnugDetectStartAngle).ToString());
            AddRow(Properties.Resources.UPRrbtSnugPointTorque + strTrq, p => CommonDefine.ChangeUnitTorqueVal(p.SnugPointTorque).ToString("F1"));
            if (paramWrite.IndividualVariation)
            {
                AddRow(Properties.Resources.UPRlblSnugLevel, p => ListText(CommonDefine.ListSnugJudgmentLevel, p.SnugJudgmentLevel));
            }
            // Graph
            AddRow(Properties.Resources.UPRlblItemGraph, p => ListText(CommonDefine.ListStoreTiming, p.WaveDataSaveTiming));
            // Support features
            AddRow(Properties.Resources.UPRchkSupportDisableReverse, p => OnOffText(p.DisableReverse));
            // These values are formatted without ChangeUnitTorqueVal and get no unit suffix.
            AddRow(Properties.Resources.UPRlblSupportRundownError, p => p.RundownErrDetecValue.ToString("F1"));
            AddRow(Properties.Resources.UPRlblSupportRetightening, p => p.RetightPrevention.ToString("F1"));
            AddRow(Properties.Resources.UPRlblSupportCrossThread, p => ListText(CommonDefine.ListCrossThreadReduction, p.CrossThreadReduction));
            AddRow(Properties.Resources.UPRrbtSupportThreadSoftStartUp, p => p.SSUStiming.ToString("F1"));
            AddRow(Properties.Resources.UPRchkSupportCancelDataBeforeSnug, p => EnableText(p.CancelBeforeSnug));
            AddRow(Properties.Resources.UPRlblSupportSnugTorqueDetection, p => p.SnugDetectDelay.ToString("F1"));
            // Others
            AddRow(Properties.Resources.UPRlblOthersBuzzer, p => ListText(CommonDefine.ListBuzzer, p.Buzzer));

            // Removes the default selection of the first row, so no row looks picked when the
            // dialog opens.
            this.dataGridView_Param.ClearSelection();
        }

        /// <summary>
        /// Adds a row; a value that differs from the tool's is marked.
        /// </summary>
        private void AddRow(string strItem, Func<ParameterInfo, string> fnValue)
        {
            // Highlighting compares these display strings, not the underlying values.
            string strCurrent = (paramCurrent != null) ? fnValue(paramCurrent) : "-";
            string strNew = fnValue(paramWrite);
            // SUB_NEWLINE is removed so that a multi-line label fits on one grid line. Rows.Add
            // returns the index of the new row, which is used below.
            int i = this.dataGridView_Param.Rows.Add(strItem.Replace(CommonDefine.SUB_NEWLINE, ""), strCurrent, strNew);
            if (strCurrent != strNew)
            {
                DataGridViewRow row = this.dataGridView_Param.Rows[i];
                // Setting SelectionBackColor as well keeps the highlight visible when the row is
                // selected.
                row.DefaultCellStyle.BackColor = CommonDefine.TbAttentionColor;
                row.DefaultCellStyle.SelectionBackColor = CommonDefine.TbAttentionColor;
            }
        }

        private static string ListText(List<string> lst, int i)
        {
            // An index outside the list is shown as its number; for example, -1 shows "-1" and 7
            // in a five-item list shows "7".
            return (i >= 0 && i < lst.Count) ? lst[i] : i.ToString();
        }

        private static string EnableText(bool b)
        {
            return b ? Properties.Resources.FCPstrEnable : Properties.Resources.FCPstrDisable;
        }

        private static string OnOffText(bool b)
        {
            return b ? Properties.Resources.CMNstrON : Properties.Resources.CMNstrOFF;
        }
    }
}
