/*
 * Event handlers and helpers for a parameter-editing user control. Most user actions set bEditing
 * to mark the parameters as changed, unless bNotEditMode or bFineTuneInitMode is set. The limit
 * check boxes keep a value in listTempVal when a limit is switched off, so that switching it on
 * again can restore it. The DT and CT fine-tune track bars are linked: a track bar change writes
 * its fine-tune text box, and that text box's TextChanged handler recomputes both offsets and
 * rebuilds both track bars. Other members block mouse-wheel changes, show tooltips, load localized
 * texts, lay out controls by text width and refresh torque-unit labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYNETIX
{
    public partial class UserControl_Parameter : System.Windows.Forms.UserControl
    {
        #region ラジオボタンイベント
        private void RBCB_Clicked(object sender, EventArgs e)
        {
            // Any radio button or check box wired here only marks the parameters as edited; the
            // chosen value is read elsewhere.
            bEditing = true;
        }
        #endregion

        #region リセットボタンイベント
        private void button_Default_Click(object sender, EventArgs e)
        {
            // Restores both torque offsets from _initParam. The text boxes show them
            // unit-converted with two decimals, while _paramEditInfo keeps the unconverted values.
            bEditing = true;
            double dTimp, dTimp2;
            dTimp = _initParam.TorqueOffsetCT;
            dTimp2 = _initParam.TorqueOffsetDT;
            textBox_TorqueOffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(dTimp).ToString("F2");
            textBox_TorqueOffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(dTimp2).ToString("F2");
            _paramEditInfo.TorqueOffsetCT = dTimp;
            _paramEditInfo.TorqueOffsetDT = dTimp2;
            // Runs after the restored offsets are in the text boxes and in _paramEditInfo.
            InitCTDTTune();
        }
        #endregion

        #region トルク・角度管理値有効/無効
        private void CheckBox_Clicked(object sender, EventArgs e)
        {
            // bNotEditMode lets the control toggle boxes in code without flagging an edit.
            if (!bNotEditMode) bEditing = true;

            // sender is cast directly, so this handler only works when attached to CheckBox
            // controls.
            System.Windows.Forms.CheckBox checkBoxWk = (System.Windows.Forms.CheckBox)sender;
            bool flgWk = checkBoxWk.Checked;
            System.Windows.Forms.TextBox ctWk = null;
            // The switch pairs each limit check box with its text box and with the value written
            // while the limit is off. A check box name not in the list leaves ctWk null, and the
            // handler returns without doing anything.
            double initVal = 0;

            //無効時の初期値
            switch (checkBoxWk.Name)
            {
                case "checkBox_UpperTorqueLimit":
                    ctWk = textBox_TorqueMax;
                    initVal = CommonDefine._dTORQUE_UPPER_NON_VALID_VAL;
                    break;
                case "checkBox_LowerTorqueLimit":
                    ctWk = textBox_TorqueMin;
                    initVal = CommonDefine._dTORQUE_LOWER_NON_VALID_VAL;
                    break;
                case "checkBox_AngleNoLoadUpper":
                    ctWk = textBox_AngleNoLoadMax;
                    initVal = CommonDefine._dANGLE_NL_UPPER_NON_VALID_VAL;
                    break;
                case "checkBox_AngleNoLoadLower":
                    ctWk = textBox_AngleNoLoadMin;
                    initVal = CommonDefine._dANGLE_NL_LOWER_NON_VALID_VAL;
                    break;
                case "checkBox_AngleAfterSnugUpper":
                    ctWk = textBox_AngleAfterSnugMax;
                    initVal = CommonDefine._dANGLE_AS_UPPER_NON_VALID_VAL;
                    break;
                case "checkBox_AngleAfterSnugLower":
                    ctWk = textBox_AngleAfterSnugMin;
                    initVal = CommonDefine._dANGLE_AS_LOWER_NON_VALID_VAL;
                    break;
                default:
                    break;
            }
            if (ctWk == null)
            {
                return;
            }
            TEMP_SET_OF_TEXTBOX tempSetOfTextbox;
            // The text box name must match a TEMP_SET_OF_TEXTBOX member; its integer value is the
            // index into listTempVal. The code treats index 0 as the upper torque limit and index
            // 1 as the lower torque limit.
            if (Enum.TryParse<TEMP_SET_OF_TEXTBOX>(ctWk.Name, out tempSetOfTextbox) == false)
            {
                return;
            }
            int idx = (int)tempSetOfTextbox;

            // Re-enabling restores the value kept in listTempVal when the limit was switched off.
            if (flgWk)//チェック済み=有効
            {
                if (idx == 0)
                {
                    ctWk.Text = CommonDefine.ChangeUnitTorqueVal(listTempVal[idx]).ToString("F1");
                    // Tolerance is the percentage distance from TorqueTarget. For example, a kept
                    // limit of 11 and a target of 10 give (11 − 10) × 100 / 10 = 10.0.
                    textBox_TorqueMaxTolerance.Text = ((double)(listTempVal[idx] - _paramEditInfo.TorqueTarget) * 100 / (double)_paramEditInfo.TorqueTarget).ToString("F1"); ;
                    _paramEditInfo.TorqueMAXlimit = listTempVal[idx];
                }
                else if (idx == 1)
                {
                    ctWk.Text = CommonDefine.ChangeUnitTorqueVal(listTempVal[idx]).ToString("F1");
                    textBox_TorqueMinTolerance.Text = ((double)(listTempVal[idx] - _paramEditInfo.TorqueTarget) * 100 / (double)_paramEditInfo.TorqueTarget).ToString("F1"); ;
                    _paramEditInfo.TorqueMINlimit = listTempVal[idx];
                }
                else
                {
                    // Angle limits are shown with default formatting and are not written to
                    // _paramEditInfo here.
                    ctWk.Text = listTempVal[idx].ToString();
                }
            }
            else//チェックなし=無効
            {
                double dWk;
                // dWk is used only in the angle branch; the torque branch keeps the value from
                // _paramEditInfo instead.
                if (!double.TryParse(ctWk.Text, out dWk))
                {//数値以外が入力されていた場合に無効値を一時値に代入してしまうと
                 //次回有効時のデータが管理値になるため、
                    dWk = initVal;
                }

                if (idx < 2)
                {//トルク最大/最小
                    if (idx == 0)
                    {
                        // The current limit is kept before it is overwritten with initVal, so
                        // checking the box again brings it back.
                        listTempVal[idx] = _paramEditInfo.TorqueMAXlimit;
                        _paramEditInfo.TorqueMAXlimit = initVal;
                        // The tolerance shown for a disabled limit is computed from initVal,
                        // converted with ChangeNmTorqueVal, against TorqueTarget.
                        textBox_TorqueMaxTolerance.Text = ((CommonDefine.ChangeNmTorqueVal(initVal) - _paramEditInfo.TorqueTarget) * 100 / (double)_paramEditInfo.TorqueTarget).ToString("F1");
                    }
                    else
                    {
                        listTempVal[idx] = _paramEditInfo.TorqueMINlimit;
                        _paramEditInfo.TorqueMINlimit = initVal;
                        textBox_TorqueMinTolerance.Text = ((CommonDefine.ChangeNmTorqueVal(initVal) - _paramEditInfo.TorqueTarget) * 100 / (double)_paramEditInfo.TorqueTarget).ToString("F1");
                    }
                    ctWk.Text = CommonDefine.ChangeUnitTorqueVal(initVal).ToString("F1");
                }
                else//角度最大/最小
                {
                    // For angle limits, the number typed in the box is kept, or initVal if the
                    // text was not numeric.
                    listTempVal[idx] = dWk;
                    ctWk.Text = initVal.ToString();
                }
            }
            // A disabled limit's text box is locked so its placeholder value cannot be edited.
            ctWk.Enabled = flgWk;

            // Only the two torque boxes are passed through TextBox_Leave, as if focus had left
            // them.
            if (idx < 2) TextBox_Leave(ctWk, new EventArgs());

            //ｺﾝﾄﾛｰﾙ値反映
            bTorqueUpperEnable = false;
            // Both torque-enable flags end false after every click this handler acts on, whatever
            // the box state.
            bTorqueLowerEnable = false;
        }
        #endregion

        private void CheckBox_TorqueLimit_CheckedChanged(object sender, System.EventArgs e)
        {
            // These flags are not changed while bNotEditMode is set.
            if (bNotEditMode) return;

            System.Windows.Forms.CheckBox cb = (System.Windows.Forms.CheckBox)sender;
            // A Tag of "up" selects the upper flag; any other Tag selects the lower flag.
            if (cb.Tag.ToString().Equals("up"))
            {
                bTorqueUpperEnable = cb.Checked;
            }
            else
            {
                bTorqueLowerEnable = cb.Checked;
            }
        }

        #region トルクオフセット調整

        #region トラックバー変更イベント
        private void trackBar_FineTuneDT_ValueChanged(object sender, EventArgs e)
        {
            // In bFineTuneInitMode the track bar is being moved by code, so no edit is flagged.
            if (!bFineTuneInitMode) bEditing = true;
            int iTrbVal = trackBar_FineTuneDT.Value;

            // The DT adjustment is the track bar position times the step. For example, position 3
            // with a step of 0.05 gives 0.15.
            dDTAdjustTuneValue = iTrbVal * dDTFineTuneValue;

            // Clamping happens only at the two end positions. A whole number of steps can
            // overshoot the computed limit: for example, with a step of 0.05, the top position 3
            // gives 0.15, which is cut to a dDTTuneValueCalcMax of 0.12.
            if (iTrbVal == trackBar_FineTuneDT.Maximum)//MAX
            {
                if (dDTAdjustTuneValue > dDTTuneValueCalcMax)
                {
                    dDTAdjustTuneValue = dDTTuneValueCalcMax;
                }
            }
            else if (iTrbVal == trackBar_FineTuneDT.Minimum)//MIN
            {
                if (dDTAdjustTuneValue < dDTTuneValueCalcMin)
                {
                    dDTAdjustTuneValue = dDTTuneValueCalcMin;
                }
            }

            // Writing this text raises textBox_TorqueFineTuneDT_TextChanged, which carries the
            // change on to the offsets.
            textBox_TorqueFineTuneDT.Text = CommonDefine.ChangeUnitTorqueVal(dDTAdjustTuneValue).ToString(FORMAT_TUNE_DT);
        }


        #endregion

        #region 項目上下ボタンイベント
        private void button_DTtuneFineUpDwn(object sender, EventArgs e)
        {
            // A Tag of 0 means down; any other number means up. The Tag must parse as an integer.
            int iTag = int.Parse(((System.Windows.Forms.Button)sender).Tag.ToString());
            int iTrbVal = trackBar_FineTuneDT.Value;

            if (iTag == 0)
            {//down
                iTrbVal -= 1;
                if (iTrbVal < trackBar_FineTuneDT.Minimum)
                {
                    iTrbVal = trackBar_FineTuneDT.Minimum;
                }
            }
            else
            {//up
                iTrbVal += 1;
                if (iTrbVal > trackBar_FineTuneDT.Maximum)
                {
                    iTrbVal = trackBar_FineTuneDT.Maximum;
                }
            }
            // Setting Value raises trackBar_FineTuneDT_ValueChanged only when the position
            // actually changes. At either end the value is clamped, so nothing further happens.
            trackBar_FineTuneDT.Value = iTrbVal;
        }
        #endregion

        #region テキストボックス変更イベント
        private void textBox_TorqueFineTuneDT_TextChanged(object sender, EventArgs e)
        {
            if (bFineTuneInitMode) return;//パラメータセット中は以下処理通さない
            double dWkD;

            //DTを調整すると、CTも同時に調整させる

            dWkD = dOffsetDTValue - dDTAdjustTuneValue;
            // The new DT offset is the base offset minus the adjustment; for example, 1.00 − 0.15
            // = 0.85. Only the DT text box is rewritten here.
            textBox_TorqueOffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(dWkD).ToString("F2");

            // The new DT goes to AdjustCTTune first, and the CT track bar is rebuilt from the
            // resulting iTrbCTMin and iTrbCTMax before the DT side is rebuilt.
            AdjustCTTune(dWkD);
            BuildTrackBar(trackBar_FineTuneCT, iTrbCTMin, iTrbCTMax, label_ZeroPosCT);

            // The CT value is computed from the current CT percentage and is used only to rebuild
            // the DT range; the CT text box is not updated here.
            dWkD = dOffsetCTValue / (1d + iCTAdjustTuneValue / 100d);
            AdjustDTTune(dWkD);
            BuildTrackBar(trackBar_FineTuneDT, iTrbDTMin, iTrbDTMax, label_ZeroPosDT);

        }
        #endregion

        #region トラックバー変更イベント
        private void trackBar_FineTuneCT_ValueChanged(object sender, EventArgs e)
        {
            // Moves made by code during bFineTuneInitMode do not flag an edit.
            if (!bFineTuneInitMode) bEditing = true;

            int iTrbVal = trackBar_FineTuneCT.Value;

            // The CT adjustment is an integer percentage: position times step. For example,
            // position −2 with a step of 5 gives −10.
            iCTAdjustTuneValue = iTrbVal * iCTFineTuneStep;

            // As on the DT side, only the end positions are clamped, here to iCTTuneValCalcUpper
            // or iCTTuneValCalcLower.
            if (iTrbVal == trackBar_FineTuneCT.Maximum)//MAX
            {
                if (iCTAdjustTuneValue > iCTTuneValCalcUpper)
                {
                    iCTAdjustTuneValue = iCTTuneValCalcUpper;
                }
            }
            else if (iTrbVal == trackBar_FineTuneCT.Minimum)//MIN
            {
                if (iCTAdjustTuneValue < iCTTuneValCalcLower)
                {
                    iCTAdjustTuneValue = iCTTuneValCalcLower;
                }
            }

            // Writing this text raises textBox_TorqueFineTuneCT_TextChanged.
            textBox_TorqueFineTuneCT.Text = iCTAdjustTuneValue.ToString(FORMAT_TUNE_CT);
        }
        #endregion

        #region 項目上下ボタンイベント
        private void button_CTtuneFineUpDwn(object sender, EventArgs e)
        {
            // A Tag of 0 steps down and any other integer steps up; the position is kept within
            // the track bar range.
            int iTag = int.Parse(((System.Windows.Forms.Button)sender).Tag.ToString());
            int iTrbVal = trackBar_FineTuneCT.Value;

            if (iTag == 0)
            {//down
                iTrbVal -= 1;
                if (iTrbVal < trackBar_FineTuneCT.Minimum)
                {
                    iTrbVal = trackBar_FineTuneCT.Minimum;
                }
            }
            else
            {//up
                iTrbVal += 1;
                if (iTrbVal > trackBar_FineTuneCT.Maximum)
                {
                    iTrbVal = trackBar_FineTuneCT.Maximum;
                }
            }
            trackBar_FineTuneCT.Value = iTrbVal;
        }
        #endregion

        #region テキストボックス変更イベント
        private void textBox_TorqueFineTuneCT_TextChanged(object sender, EventArgs e)
        {
            if (bFineTuneInitMode) return;//パラメータセット中は以下処理通さない
            double dWkD;

            //CTを調整すると、DTも同時に調整させる
            dWkD = dOffsetCTValue / (1d + iCTAdjustTuneValue / 100d);

            // A higher percentage gives a smaller CT, so the top position can only fall below
            // dCTMinVal, and the bottom position can only rise above CT_MAX. Each end is clamped
            // on its own side.
            if (trackBar_FineTuneCT.Value == trackBar_FineTuneCT.Maximum)//調整MAX
            {
                if (dWkD < dCTMinVal)//ボルト早閉め調整時での最小値
                {
                    dWkD = dCTMinVal;
                }
            }
            else if (trackBar_FineTuneCT.Value == trackBar_FineTuneCT.Minimum)//調整MIN
            {
                if (dWkD > (double)CommonDefine.CT_MAX)
                {
                    dWkD = (double)CommonDefine.CT_MAX;
                }
            }
            textBox_TorqueOffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(dWkD).ToString("F2");

            // The DT range is rebuilt from the new CT first. The CT range is then rebuilt from the
            // DT implied by the current DT adjustment.
            AdjustDTTune(dWkD);
            BuildTrackBar(trackBar_FineTuneDT, iTrbDTMin, iTrbDTMax, label_ZeroPosDT);

            dWkD = dOffsetDTValue - dDTAdjustTuneValue;
            AdjustCTTune(dWkD);
            BuildTrackBar(trackBar_FineTuneCT, iTrbCTMin, iTrbCTMax, label_ZeroPosCT);
        }
        #endregion

        #endregion

        #region マウスホイールでのコンボボックス変更を不可に↓↓
        /// <summary>
        /// コンボボックスのイベントをキャンセル
        /// </summary>
        private void comboBox_ModelType_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
        #endregion
        #region マウスホイールでのテキストボックス変更を不可に↓↓
        /// <summary>
        /// Marking the wheel event handled stops the wheel from changing the value. The cast relies
        /// on WinForms passing HandledMouseEventArgs for MouseWheel.
        /// </summary>
        private void control_Param_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
        #endregion

        #region ToolTip
        private void PictureBox_MouseLeave(object sender, EventArgs e)
        {
            // Hides the tooltip for the picture box being left. The cast yields null if the sender
            // is not a PictureBox.
            toolTip_Parameter.Hide(sender as PictureBox);
        }

        /// <summary>
        /// pictureBox and strToolTip are fields that are overwritten on each enter. The tooltip
        /// text is whatever SetAllTextInForm registered for that picture box.
        /// </summary>
        private void PictureBox_MouseEnter(object sender, EventArgs e)
        {
            // objectをPictureBoxにキャスト
            pictureBox = sender as PictureBox;

            // ToolTipで表示するテキストを取得
            strToolTip = toolTip_Parameter.GetToolTip(pictureBox);

            // ToolTipで表示されるまでの時間を設定する (ミリ秒)
            toolTip_Parameter.InitialDelay = 500;
            // The tooltip is shown explicitly, offset 15 pixels right and 30 down from the picture
            // box's corner, rather than waiting for the automatic display.
            toolTip_Parameter.Show(strToolTip, pictureBox, new Point(15, 30));

            //フォーム移動時、ツールチップを閉じる
            toolTip_Parameter.StopTimerSub();
        }
        #endregion

        /// <summary>
        /// Applies the shared font to every control, then loads all captions and tooltips from
        /// resources. It should run before RelocationByLanguage, because that method positions
        /// controls from the widths that result from these texts.
        /// </summary>
        public void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);
            #region Text
            //ボタン
            button_TorqueSimulate.Text = Properties.Resources.CMNbtnSimulate;
            button_SelectFromGraph.Text = Properties.Resources.CMNbtnSelectFromGraph;
            button_Default.Text = Properties.Resources.CMNbtnDefault;

            //品番情報
            label_ModelNumber.Text = Properties.Resources.UPRlblModelNumber;

            //動作モード
            label_ModeSetting.Text = Properties.Resources.UPRlblModeSetting;//"Mode Setting"
            radioButton_Qualifier.Text = Properties.Resources.UPRrbtModeQualifier;
            radioButton_StandAlone.Text = Properties.Resources.UPRrbtModeStandAlone;
            radioButton_FMode.Text = Properties.Resources.UPRrbtModeF;

            //トルク管理値
            label_ItemTorque.Text = Properties.Resources.UPRlblItemTorque;
            label_ShutOffTorque.Text = Properties.Resources.UPRlblShutOffTorque;
            checkBox_UpperTorqueLimit.Text = Properties.Resources.UPRlblUpperTorqueLimit;
            checkBox_LowerTorqueLimit.Text = Properties.Resources.UPRlblLowerTorqueLimit;
            label_UpperTolerance.Text = Properties.Resources.UPRlblUpperTolerance;
            label_LoweTolerance.Text = Properties.Resources.UPRlblLowerTolerance;


            label_OffsetAuto.Text = Properties.Resources.UPRlblOffsetAuto;
            label_OffsetManual.Text = Properties.Resources.UPRlblOffsetManual;
            label_OffsetSlope.Text = Properties.Resources.UPRlblOffsetSlope;
            label_OffsetIntercept.Text = Properties.Resources.UPRlblOffsetIntercept;

            label_OffsetTuneDT.Text = Properties.Resources.UPRlblTorqueFineTuneDT;
            label_OffsetTuneCT.Text = Properties.Resources.UPRlblTorqueFineTuneCT;
            label_OffsetSlope.Text = Properties.Resources.UPRlblOffsetSlope;
            label_OffsetIntercept.Text = Properties.Resources.UPRlblOffsetIntercept;
            label_Socket.Text = Properties.Resources.UPRlblSocket;
            label_Bolt.Text = Properties.Resources.UPRlblBolt;

            // Full-width parentheses are stripped from the resource text and the result is wrapped
            // in ASCII parentheses, so "（X）" becomes "(X)".
            label_OffsetSlopeSub.Text = "(" + Properties.Resources.UPRlblOffsetSlope.
            Replace("（", "").
            Replace("）", "") + ")";
            label_OffsetInterceptSub.Text = "(" + Properties.Resources.UPRlblOffsetIntercept
                .Replace("（", "")
                .Replace("）", "") + ")";
            checkBox_Variation.Text = Properties.Resources.FONlblIndividualVariation;

            //角度管理値
            label_ItemAngle.Text = Properties.Resources.UPRlblItemAngle;
            label_AngleNoLoad.Text = Properties.Resources.UPRlblAngleNoLoad;
            label_AngleAfterSnug.Text = Properties.Resources.UPRlblAngleAfterSnug;
            // Each SUB_NEWLINE marker in the resource is replaced with SZ_EMPTY before the text is
            // used as a caption.
            checkBox_AngleShutoffMode.Text = Properties.Resources.UPRchkAngleShutoffByAngleError.Replace(CommonDefine.SUB_NEWLINE, CommonDefine.SZ_EMPTY);
            checkBox_AngleNoLoadUpper.Text = Properties.Resources.UPRlblAngleUpperLimit;
            checkBox_AngleNoLoadLower.Text = Properties.Resources.UPRlblAngleLowerLimit;
            checkBox_AngleAfterSnugUpper.Text = Properties.Resources.UPRlblAngleUpperLimit;
            checkBox_AngleAfterSnugLower.Text = Properties.Resources.UPRlblAngleLowerLimit;
            label_0.Text = Properties.Resources.CMNstrUnitDegree;
            label_1.Text = Properties.Resources.CMNstrUnitDegree;
            label_2.Text = Properties.Resources.CMNstrUnitDegree;
            label_3.Text = Properties.Resources.CMNstrUnitDegree;

            //速度設定
            label_ItemRPM.Text = Properties.Resources.UPRlblItemRPM;
            label_RPMNoload.Text = Properties.Resources.UPRlblRPMNoLoad;
            checkBox_RPMSpeedControl.Text = Properties.Resources.UPRchkRPMSpeedControl;

            //スナグポイント設定
            label_ItemSnugPoint.Text = Properties.Resources.UPRlblItemSnugPoint;
            label_SnuPointThreshold.Text = Properties.Resources.UPRlblSnugPointThreshold;
            label_SnuPointThresholdTorque.Text = Properties.Resources.UPRlblSnugPointThreshold;
            label_SnugPointStartAngle.Text = Properties.Resources.UPRlblSnugPointStartAngle;
            radioButton_SnugPointPulseStarts.Text = Properties.Resources.UPRrbtSnugPointPulseStarts;
            radioButton_SnugPointInput.Text = Properties.Resources.UPRrbtSnugPointInput;
            radioButton_SnugPointTorque.Text = Properties.Resources.UPRrbtSnugPointTorque;
            // The unit caption is the current torque unit, then UNIT_PER, then the degree unit.
            label_UnitSnugPointInput.Text = CommonDefine.StrTorqueUnit + CommonDefine.UNIT_PER + Properties.Resources.CMNstrUnitDegree;
            label_SnugPointAngleUnit.Text = Properties.Resources.CMNstrUnitDegree;
            label_SnugLevel.Text = Properties.Resources.UPRlblSnugLevel.Replace(CommonDefine.SUB_NEWLINE, CommonDefine.SZ_EMPTY);


            //グラフ送信/保存タイミング
            label_ItemGraph.Text = Properties.Resources.UPRlblItemGraph.Replace(CommonDefine.SUB_NEWLINE, CommonDefine.SZ_EMPTY);//"Graph\nTransfer/\nStorage\nTiming"
            radioButton_SendStoreTimingOff.Text = Properties.Resources.UPRrbtGraphOff;
            radioButton_SendStoreTimingAfterFastening.Text = Properties.Resources.UPRrbtGraphAfterEveryFastening;
            radioButton_SendStoreTimingAfterComplete.Text = Properties.Resources.UPRrbtGraphAfterBatchComplete;
            radioButton_SendStoreTimingNOK.Text = Properties.Resources.UPRrbtGraphNOK;

            //サポート設定
            label_ItemSupport.Text = Properties.Resources.UPRlblItemSupport;
            label_SupportRundownError.Text = Properties.Resources.UPRlblSupportRundownError.Replace(CommonDefine.SUB_NEWLINE, CommonDefine.SZ_EMPTY);
            label_SupportRetightening.Text = Properties.Resources.UPRlblSupportRetightening.Replace(CommonDefine.SUB_NEWLINE, CommonDefine.SZ_EMPTY);
            label_SupportCrossThread.Text = Properties.Resources.UPRlblSupportCrossThread;
            label_SupportSnugTorqueDetection.Text = Properties.Resources.UPRlblSupportSnugTorqueDetection.Replace(CommonDefine.SUB_NEWLINE, CommonDefine.SZ_EMPTY);
            checkBox_SupportDisableReverse.Text = Properties.Resources.UPRchkSupportDisableReverse;
            radioButton_SupportCrossThreadOff.Text = Properties.Resources.UPRrbtSupportThreadOff;
            radioButton_SupportCrossThreadSoftStartUP.Text = Properties.Resources.UPRrbtSupportThreadSoftStartUp;
            radioButton_SupportCrossThread360Reverse.Text = Properties.Resources.UPRrbtSupportThread360Reverse;
            checkBox_SupportCancelBeforeSnug.Text = Properties.Resources.UPRchkSupportCancelDataBeforeSnug.Replace(CommonDefine.SUB_NEWLINE, CommonDefine.SZ_EMPTY);

            //その他設定
            label_OthersBuzzer.Text = Properties.Resources.UPRlblOthersBuzzer;
            radioButton_OthersBuzzerOff.Text = Properties.Resources.UPRrbtOthersBuzzerOff;
            radioButton_OthersBuzzerOK.Text = Properties.Resources.UPRrbtOthersBuzzerOK;
            radioButton_OthersBuzzerNOK.Text = Properties.Resources.UPRrbtOthersBuzzerNOK;

            //ツールチップ


            //アングルエラー監視
            toolTip_Parameter.SetToolTip(pictureBox_AngleError, Properties.Resources.HVW_UPR001);

            //可変回転速度制御
            string strMessage = Properties.Resources.HVW_UPR002_1;
            // The second part of a tooltip is appended on a new line only when it differs from
            // SZ_EMPTY, so an unused second part adds no blank line.
            if (!Properties.Resources.HVW_UPR002_2.Equals(CommonDefine.SZ_EMPTY))
                strMessage += System.Environment.NewLine + Properties.Resources.HVW_UPR002_2;
            toolTip_Parameter.SetToolTip(pictureBox_VariableSpeed, strMessage);

            //グラフ送信/保存タイミング
            strMessage = Properties.Resources.HVW_UPR003 + System.Environment.NewLine +
                Properties.Resources.HVW_UPR004 + System.Environment.NewLine +
                Properties.Resources.HVW_UPR005 + System.Environment.NewLine;
            strMessage += Properties.Resources.HVW_UPR006 + System.Environment.NewLine +
                      Properties.Resources.HVW_UPR007 + System.Environment.NewLine +
                      Properties.Resources.HVW_UPR007_2;
            toolTip_Parameter.SetToolTip(pictureBox_Graph, strMessage);

            //スナグポイント設定
            strMessage = Properties.Resources.HVW_UPR008 + System.Environment.NewLine +
                Properties.Resources.HVW_UPR009 + System.Environment.NewLine +
                Properties.Resources.HVW_UPR010 + System.Environment.NewLine;
            strMessage += Properties.Resources.HVW_UPR011 + System.Environment.NewLine +
                      Properties.Resources.HVW_UPR012 + System.Environment.NewLine +
                      Properties.Resources.HVW_UPR013;
            toolTip_Parameter.SetToolTip(pictureBox_SnugPoint, strMessage);

            //モードで選択可能な機能
            strMessage = Properties.Resources.HVW_UPR014 + System.Environment.NewLine +
                       Properties.Resources.HVW_UPR015 + System.Environment.NewLine +
                       Properties.Resources.HVW_UPR016;
            toolTip_Parameter.SetToolTip(pictureBox_Mode, strMessage);

            //オートオフセット
            toolTip_Parameter.SetToolTip(pictureBox_OffsetAuto, Properties.Resources.HVW_UPR017);

            //マニュアルオフセット
            toolTip_Parameter.SetToolTip(pictureBox_OffsetManual, Properties.Resources.HVW_UPR035);

            //オフセット傾き
            strMessage = Properties.Resources.HVW_UPR018_1;
            if (!Properties.Resources.HVW_UPR018_2.Equals(CommonDefine.SZ_EMPTY))
                strMessage += System.Environment.NewLine + Properties.Resources.HVW_UPR018_2;
            toolTip_Parameter.SetToolTip(pictureBox_CT, strMessage);

            //オフセット切片
            strMessage = Properties.Resources.HVW_UPR019_1;
            if (!Properties.Resources.HVW_UPR019_2.Equals(CommonDefine.SZ_EMPTY))
                strMessage += System.Environment.NewLine + Properties.Resources.HVW_UPR019_2;
            toolTip_Parameter.SetToolTip(pictureBox_DT, strMessage);

            //効果音
            strMessage = Properties.Resources.HVW_UPR020 + System.Environment.NewLine +
                         Properties.Resources.HVW_UPR021 + System.Environment.NewLine +
                         Properties.Resources.HVW_UPR022 + System.Environment.NewLine;
            strMessage += Properties.Resources.HVW_UPR023;
            toolTip_Parameter.SetToolTip(pictureBox_Buzzer, strMessage);

            //回転速度
            toolTip_Parameter.SetToolTip(pictureBox_NoLoadSpeed, Properties.Resources.HVW_UPR024);

            //スレッドリダクション
            strMessage = Properties.Resources.HVW_UPR025 + System.Environment.NewLine +
                          Properties.Resources.HVW_UPR026 + System.Environment.NewLine +
                          Properties.Resources.HVW_UPR027 + System.Environment.NewLine;
            strMessage += Properties.Resources.HVW_UPR028;
            toolTip_Parameter.SetToolTip(pictureBox_CrossThreadReduction, strMessage);

            //リタイトニング
            strMessage = Properties.Resources.HVW_UPR029_1;
            if (!Properties.Resources.HVW_UPR029_2.Equals(CommonDefine.SZ_EMPTY))
                strMessage += System.Environment.NewLine + Properties.Resources.HVW_UPR029_2;
            toolTip_Parameter.SetToolTip(pictureBox_Retightening, strMessage);

            //ラウンドエラー
            strMessage = Properties.Resources.HVW_UPR030_1;
            if (!Properties.Resources.HVW_UPR030_2.Equals(CommonDefine.SZ_EMPTY))
                strMessage += System.Environment.NewLine + Properties.Resources.HVW_UPR030_2;
            toolTip_Parameter.SetToolTip(pictureBox_RundownError, strMessage);

            //無視するラウンド
            strMessage = Properties.Resources.HVW_UPR031_1;
            if (!Properties.Resources.HVW_UPR031_2.Equals(CommonDefine.SZ_EMPTY))
                strMessage += System.Environment.NewLine + Properties.Resources.HVW_UPR031_2;
            toolTip_Parameter.SetToolTip(pictureBox_IgnoreRundown, strMessage);

            //スナグトルク検出遅れ角度
            strMessage = Properties.Resources.HVW_UPR032_1;
            if (!Properties.Resources.HVW_UPR032_2.Equals(CommonDefine.SZ_EMPTY))
                strMessage += System.Environment.NewLine + Properties.Resources.HVW_UPR032_2;
            toolTip_Parameter.SetToolTip(pictureBox_DetectionDelay, strMessage);

            //トルクオフセット調整（微調整）
            strMessage = Properties.Resources.HVW_UPR033_1 + System.Environment.NewLine +
                     Properties.Resources.HVW_UPR033_2 + System.Environment.NewLine +
                     Properties.Resources.HVW_UPR033_3 + System.Environment.NewLine +
                     Properties.Resources.HVW_UPR033_4;
            toolTip_Parameter.SetToolTip(pictureBox_TorqueFineTuneCT, strMessage);

            //トルクオフセット調整（切片微調整）
            strMessage = Properties.Resources.HVW_UPR034_1 + System.Environment.NewLine +
                     Properties.Resources.HVW_UPR034_2 + System.Environment.NewLine +
                     Properties.Resources.HVW_UPR034_3 + System.Environment.NewLine +
                     Properties.Resources.HVW_UPR034_4;
            toolTip_Parameter.SetToolTip(pictureBox_TorqueFineTuneDT, strMessage);


            //ソケットの長さ
            strMessage = Properties.Resources.HVW_UPR036;
            toolTip_Parameter.SetToolTip(pictureBox_SocketLength, strMessage);

            //スナグレベルの説明
            strMessage = Properties.Resources.HVW_UPR037;
            toolTip_Parameter.SetToolTip(pictureBox_SnugLevel, strMessage);

            #endregion

            #region 文言が短いことによる隙間調整
            // Runs after all captions are set.
            CreateRadioButtonText();
            #endregion
        }

        /// <summary>
        /// 表示物の位置を文字列長さなどにより調整
        /// </summary>
        private void RelocationByLanguage()
        {
            int locateX;

            // Each control is placed right of the previous one: X + width + iSpaceControl. For
            // example, with X 10, width 80 and spacing 5, the next control starts at 95. The Y
            // positions are kept.
            locateX = radioButton_Qualifier.Location.X + radioButton_Qualifier.Size.Width + iSpaceControl;
            radioButton_StandAlone.Location = new System.Drawing.Point(locateX, radioButton_StandAlone.Location.Y);

            locateX = radioButton_StandAlone.Location.X + radioButton_StandAlone.Size.Width + iSpaceControl;
            radioButton_FMode.Location = new System.Drawing.Point(locateX, radioButton_FMode.Location.Y);

            locateX = label_OffsetSlope.Location.X + label_OffsetSlope.Size.Width + iSpaceControl;
            pictureBox_CT.Location = new System.Drawing.Point(locateX, pictureBox_CT.Location.Y);

            locateX = pictureBox_CT.Location.X + pictureBox_CT.Size.Width + iSpaceControl;
            textBox_TorqueOffsetCT.Location = new System.Drawing.Point(locateX, textBox_TorqueOffsetCT.Location.Y);

            locateX = label_OffsetIntercept.Location.X + label_OffsetIntercept.Size.Width + iSpaceControl;
            pictureBox_DT.Location = new System.Drawing.Point(locateX, pictureBox_DT.Location.Y);

            locateX = pictureBox_DT.Location.X + pictureBox_DT.Size.Width + iSpaceControl;
            textBox_TorqueOffsetDT.Location = new System.Drawing.Point(locateX, textBox_TorqueOffsetDT.Location.Y);

            locateX = label_RPMNoload.Location.X + label_RPMNoload.Size.Width + iSpaceControl;
            pictureBox_NoLoadSpeed.Location = new System.Drawing.Point(locateX, pictureBox_NoLoadSpeed.Location.Y);

            locateX = pictureBox_NoLoadSpeed.Location.X + pictureBox_NoLoadSpeed.Size.Width + iSpaceControl;
            textBox_RPMNoLoad.Location = new System.Drawing.Point(locateX, textBox_RPMNoLoad.Location.Y);

            locateX = textBox_RPMNoLoad.Location.X + textBox_RPMNoLoad.Size.Width;
            // Unit labels sit directly against their text box, with no iSpaceControl gap.
            label_RPM.Location = new System.Drawing.Point(locateX, label_RPM.Location.Y);

            // The three picture boxes and the panel share one column, placed after
            // label_SupportSnugTorqueDetection.
            locateX = label_SupportSnugTorqueDetection.Location.X + label_SupportSnugTorqueDetection.Size.Width + iSpaceControl;
            pictureBox_RundownError.Location = new System.Drawing.Point(locateX, pictureBox_RundownError.Location.Y);
            pictureBox_Retightening.Location = new System.Drawing.Point(locateX, pictureBox_Retightening.Location.Y);
            pictureBox_DetectionDelay.Location = new System.Drawing.Point(locateX, pictureBox_DetectionDelay.Location.Y);
            panel_CrossThreadReduction.Location = new System.Drawing.Point(locateX, panel_CrossThreadReduction.Location.Y);

            // The three support text boxes share one column after pictureBox_DetectionDelay, which
            // has just been moved; its new X is what places them.
            locateX = pictureBox_DetectionDelay.Location.X + pictureBox_DetectionDelay.Size.Width + iSpaceControl;
            textBox_SupportRundownError.Location = new System.Drawing.Point(locateX, textBox_SupportRundownError.Location.Y);
            textBox_SupportRetightening.Location = new System.Drawing.Point(locateX, textBox_SupportRetightening.Location.Y);
            textBox_SupportSnugTorqueDelay.Location = new System.Drawing.Point(locateX, textBox_SupportSnugTorqueDelay.Location.Y);

            // All three unit labels line up after the width of textBox_SupportSnugTorqueDelay.
            locateX = textBox_SupportSnugTorqueDelay.Location.X + textBox_SupportSnugTorqueDelay.Size.Width;
            label_UnitRundown.Location = new System.Drawing.Point(locateX, label_UnitRundown.Location.Y);
            label_UnitRetightening.Location = new System.Drawing.Point(locateX, label_UnitRetightening.Location.Y);
            label_UnitDetectionDelay.Location = new System.Drawing.Point(locateX, label_UnitDetectionDelay.Location.Y);

            locateX = radioButton_SupportCrossThreadSoftStartUP.Location.X + radioButton_SupportCrossThreadSoftStartUP.Size.Width + iSpaceControl;
            textBox_SupportSoftStartTiming.Location = new System.Drawing.Point(locateX, textBox_SupportSoftStartTiming.Location.Y);

            locateX = textBox_SupportSoftStartTiming.Location.X + textBox_SupportSoftStartTiming.Size.Width;
            label_UnitSuportCrossThread.Location = new System.Drawing.Point(locateX, label_UnitSuportCrossThread.Location.Y);

            locateX = checkBox_SupportCancelBeforeSnug.Location.X + checkBox_SupportCancelBeforeSnug.Size.Width + iSpaceControl;
            pictureBox_IgnoreRundown.Location = new System.Drawing.Point(locateX, pictureBox_IgnoreRundown.Location.Y);

            locateX = label_Socket.Location.X + label_Socket.Size.Width + iSpaceControl;
            comboBox_SocketLength.Location = new System.Drawing.Point(locateX, comboBox_SocketLength.Location.Y);

            locateX = label_SnugLevel.Location.X + label_SnugLevel.Size.Width + iSpaceControl;
            pictureBox_SnugLevel.Location = new System.Drawing.Point(locateX, pictureBox_SnugLevel.Location.Y);

            // locateX still holds the X just given to pictureBox_SnugLevel, so the combo box
            // follows that picture box.
            locateX = locateX + pictureBox_SnugLevel.Width + iSpaceControl;
            comboBox_SnugLevel.Location = new System.Drawing.Point(locateX, comboBox_SnugLevel.Location.Y);
        }

        /// <summary>
        /// パラメータ画面トルク単位最新化
        /// 呼出し前にCommonDefine.StrTorqueUnitを新値に書き換えておく事
        /// </summary>
        /// <param name="unitNo">現在の単位番号</param>
        private void ChangeTorqueValUnit(int unitNo)
        {
            // Every label in _lstLabelTorque gets the same unit text; unitNo is stored as given
            // and is not checked.
            string sUnit = CommonDefine.StrTorqueUnit;

            for (int i = 0; i < _lstLabelTorque.Count; i++)
            {
                _lstLabelTorque[i].Text = sUnit;
            }
            _iCurrentUnitNo = unitNo;
        }
    }
}
