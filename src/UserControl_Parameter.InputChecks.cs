/*
 * Validates and applies the input fields of a parameter-editing control, and turns button clicks
 * into events that carry the edited parameters. Radio-button handlers enable or disable the fields
 * that depend on the chosen mode and restore the group's normal colour. Key handlers filter typed
 * characters and, on Return or Tab, run the blank check and then TextBox_Check, which picks a
 * range check from the box name. Each check normalises the text, tests it with
 * CommonDefine.CheckInputRange against editListParamRange and stores accepted torque values in
 * _paramEditInfo. The shared flag bTextBoxAllCheck switches every check from a message per box to
 * error marking through TextBox_ErrDisp during a whole-form pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SYNETIX
{
    public partial class UserControl_Parameter : UserControl
    {
        /// <summary>
        /// Runs for the button being unchecked as well as the one being checked, and only the
        /// checked one acts. Its Tag must be a digit string, because int.Parse throws on any other
        /// text. Tag 0 disables the snug input panel and the torque threshold box with its labels.
        /// Tag 1 turns the panel and the graph button on or off by bSelectFromGraphButton and keeps
        /// the torque box off. Tag 2 enables the torque box and its labels and disables the panel.
        /// Any other number changes no Enabled state, but the group colours are still reset.
        /// </summary>
        private
            void SnugMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            if (rb.Checked)
            {
                int value = int.Parse((string)rb.Tag);

                switch (value)
                {
                    case 0:
                        {
                            panel_SnugPointInput.Enabled = false;
                            textBox_SnugPointTorque.Enabled = false;
                            label_SnuPointThresholdTorque.Enabled = false;
                            label_UnitTorque4.Enabled = false;
                            break;
                        }
                    case 1:
                        {
                            if (bSelectFromGraphButton)
                            {
                                panel_SnugPointInput.Enabled = true;
                                button_SelectFromGraph.Enabled = true;
                            }
                            else
                            {
                                panel_SnugPointInput.Enabled = false;
                                button_SelectFromGraph.Enabled = false;
                            }
                            textBox_SnugPointTorque.Enabled = false;
                            label_SnuPointThresholdTorque.Enabled = false;
                            label_UnitTorque4.Enabled = false;
                            break;
                        }
                    case 2:
                        {
                            textBox_SnugPointTorque.Enabled = true;
                            label_SnuPointThresholdTorque.Enabled = true;
                            label_UnitTorque4.Enabled = true;
                            panel_SnugPointInput.Enabled = false;
                            break;
                        }
                }
                // Every button in the group gets CtrlNormalColor back, so any highlight set on the
                // group clears as soon as any choice is made.
                for (int i = 0; i < _listRadioBtnSnugMode.Count; i++)
                {
                    _listRadioBtnSnugMode[i].BackColor = CommonDefine.CtrlNormalColor;
                }
            }
        }

        /// <summary>
        /// Tag "1" enables the soft-start timing box and its unit label, and every other tag
        /// disables them. As in the snug handler, only the button that became checked acts, and the
        /// whole group's colour is then reset.
        /// </summary>
        private void CrossThread_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            if (rb.Checked)
            {
                if (int.Parse((string)rb.Tag) == 1)
                {
                    textBox_SupportSoftStartTiming.Enabled = true;
                    label_UnitSuportCrossThread.Enabled = true;
                }
                else
                {
                    textBox_SupportSoftStartTiming.Enabled = false;
                    label_UnitSuportCrossThread.Enabled = false;
                }
                for (int i = 0; i < _listRadioBtnCrossThread.Count; i++)
                {
                    _listRadioBtnCrossThread[i].BackColor = CommonDefine.CtrlNormalColor;
                }
            }
        }

        /// <summary>
        /// Choosing any buzzer option clears the highlight on every button of the buzzer group.
        /// Nothing else is enabled or changed.
        /// </summary>
        private void Buzzer_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                for (int i = 0; i < _listRadioBtnBuzzer.Count; i++)
                {
                    _listRadioBtnBuzzer[i].BackColor = CommonDefine.CtrlNormalColor;
                }
            }
        }

        /// <summary>
        /// Although the handler is named for the graph, it resets the colour of the
        /// _listRadioBtnStoreTiming group.
        /// </summary>
        private void Graph_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                for (int i = 0; i < _listRadioBtnStoreTiming.Count; i++)
                {
                    _listRadioBtnStoreTiming[i].BackColor = CommonDefine.CtrlNormalColor;
                }
            }
        }

        /// <summary>
        /// Return and Tab share one path. While bCheckflag is false, the key only sets the flag and
        /// drops focus, and no check runs. Once the flag is set, a box that passes both the blank
        /// and the range check moves focus like Tab. Escape clears the flag, but only when the box
        /// shows the attention colour. Delete marks the form as edited here because Delete raises
        /// no KeyPress, which is where other keys set bEditing.
        /// </summary>
        private
            void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.Tab:
                    {
                        // The CT/DT offset boxes get their normal colour back before this box is
                        // checked, so an older highlight on them does not linger.
                        RetBackColorCTDT(tb);
                        if (!bCheckflag)
                        {
                            bCheckflag = true;
                            // Setting ActiveControl to null takes focus away from the box, which
                            // raises its Leave handler. The next Return or Tab then takes the
                            // checking branch.
                            this.ActiveControl = null;
                        }
                        else
                        {
                            // MojiSU goes on to the range check only when the box is not blank, so
                            // an empty box gets the blank message and no range message.
                            Boolean MojiSU = TextBox_BlankCheck(tb);
                            if (MojiSU)
                            {
                                MojiSU = TextBox_Check(tb);
                            }
                            if (MojiSU == true && !e.Alt && !e.Control)
                            {
                                // ProcessTabKey(!e.Shift) moves forward, or backward when Shift is
                                // held. Handled and SuppressKeyPress keep the key from reaching
                                // the box itself. Alt and Ctrl combinations pass through without
                                // moving focus.
                                this.ProcessTabKey(!e.Shift);
                                e.Handled = true;
                                e.SuppressKeyPress = true;
                            }
                        }
                        break;
                    }
                case Keys.Escape:
                    {
                        if (tb.BackColor == CommonDefine.TbAttentionColor)
                        {
                            tb.BackColor = CommonDefine.TbNormalColor;
                            bCheckflag = false;
                        }
                        break;
                    }
                case Keys.Delete:
                    {
                        bEditing = true;
                        break;
                    }
            }
        }

        //空欄チェック
        private 
            bool TextBox_BlankCheck(TextBox tb)
        {
            bool bResult = true;

            // Text made only of whitespace counts as blank. A single-box check shows MSG_CCD03
            // tied to the box. In the all-check pass, TextBox_ErrDisp marks the box instead and
            // may update bForcusON by reference, which TextBox_AllCheck sets to false before its
            // pass.
            if (String.IsNullOrWhiteSpace(tb.Text))
            {
                if (!bTextBoxAllCheck)
                {
                    CommonDefine.ShowMessage(Properties.Resources.MSG_CCD03, tb );
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(tb, ref bForcusON);
                }
                bResult = false;
            }
            return bResult;
        }

        // 範囲チェック
        private 
            bool TextBox_Check(TextBox tb)
        {
            bool ret = true;

            // During TextBox_AllCheck, boxes already found blank in its first pass fail here
            // without a range check, so each is reported only once. The list is cleared when that
            // pass ends.
            if (_lstBlankTextBox.Contains(tb))
            {
                return false;
            }

            // The prefix is stripped so the name can be matched by category. For example,
            // "textBox_AngleNoLoadMax" becomes "AngleNoLoadMax" and goes to TextBoxAngle_Check.
            // "Torque" names are split further: offset names go to the CT/DT check, the rest to
            // the torque check. A name matching no prefix passes with true.
            string tbname = tb.Name.Replace("textBox_", "");

            if (tbname.StartsWith("Torque"))
            {
                if (tbname.Contains(CommonDefine.STR_OFFSET))
                { ret = TextBoxOffsetCTDT_Check(tb); }  //オフセット調整値チェック
                else
                { ret = TextBoxTorque_Check(tb); }      //トルク設定値チェック
            }
            else if (tbname.StartsWith("Angle"))
            { ret = TextBoxAngle_Check(tb); }          //角度範囲チェック
            else if (tbname.StartsWith("RPM"))
            { ret = TextBoxRPM_Check(tb); }            //回転速度範囲チェック
            else if (tbname.StartsWith("Support"))
            { ret = TextBoxSupport_Check(tb); }        //機能サポートチェック
            else if (tbname.StartsWith("SnugPoint"))
            { ret = TextBoxSnug_Check(tb); }           //なじみ点範囲チェック

            return ret;
        }

        private
            void TextBox_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            // Outside the all-check pass, leaving a non-empty box restores its normal colour.
            if (!bTextBoxAllCheck && tb.Text != "")
            {
                tb.BackColor = CommonDefine.TbNormalColor;
            }

            // Leaving the target, max or min torque box recomputes both tolerance boxes as a
            // percentage of the target. For example, target 10 with max 11 gives "10.0" and min 9
            // gives "-10.0". A side whose target or limit text does not parse as a double is
            // blanked.
            if (tb.Name.Equals("textBox_TorqueTargetValue") ||
            tb.Name.Equals("textBox_TorqueMax") || tb.Name.Equals("textBox_TorqueMin"))
            {
                double tarVal;
                bool bTar = double.TryParse(textBox_TorqueTargetValue.Text, out tarVal);
                double maxVal, minVal;
                bool bMax = double.TryParse(textBox_TorqueMax.Text, out maxVal);
                bool bMin = double.TryParse(textBox_TorqueMin.Text, out minVal);

                if (bTar && bMax)
                {
                    textBox_TorqueMaxTolerance.Text = (((maxVal - tarVal) * 100) / tarVal).ToString("F1");
                }
                else
                {
                    textBox_TorqueMaxTolerance.Text = "";
                }

                if (bTar && bMin)
                {
                    textBox_TorqueMinTolerance.Text = (((minVal - tarVal) * 100) / tarVal).ToString("F1");
                }
                else
                {
                    textBox_TorqueMinTolerance.Text = "";
                }
            }

            // The joint CT/DT check runs only when a "Torque" box is left after the user has
            // edited (bEditing) and after textBox_TorqueCTDT_TextChanged has set bCTDTCheck. On
            // failure the left box is rolled back from tempPi or from the stored offsets, and
            // _paramEditInfo is then replaced by a clone of tempPi.
            if (tb.Name.Contains("Torque") && bEditing && bCTDTCheck)
            {
                List<ParameterRange.ParamRange> DicInfo = editListParamRange;
                string strErrMsg = "";

                if (!CommonDefine.CheckCTDT(DicInfo, _paramEditInfo.TorqueOffsetCT, _paramEditInfo.TorqueOffsetDT, _paramEditInfo, ref strErrMsg))
                {
                    MessageBox.Show(strErrMsg, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    switch (tb.Name)
                    {
                        case "textBox_TorqueTargetValue":
                            {
                                double nfTempVal = CommonDefine.ChangeUnitTorqueVal(tempPi.TorqueTarget);
                                textBox_TorqueTargetValue.Text = nfTempVal.ToString("F1");
                                break;
                            }
                        case "textBox_TorqueMax":
                            {
                                // When the upper-limit option is enabled, a failed max value turns
                                // off its check box. CheckBox_Clicked is then called by hand,
                                // because setting Checked in code raises no Click. Otherwise the
                                // max box gets tempPi's value back. Either way bTorqueUpperEnable
                                // is cleared.
                                if (bTorqueUpperEnable)
                                {
                                    checkBox_UpperTorqueLimit.Checked = false;
                                    CheckBox_Clicked(checkBox_UpperTorqueLimit, new EventArgs());
                                }
                                else
                                {
                                    double nfTempVal = CommonDefine.ChangeUnitTorqueVal(tempPi.TorqueMAXlimit);
                                    textBox_TorqueMax.Text = nfTempVal.ToString("F1");
                                }
                                bTorqueUpperEnable = false;
                                break;
                            }
                        case "textBox_TorqueMin":
                            {
                                // This mirrors the max case for the lower limit, using
                                // checkBox_LowerTorqueLimit, tempPi.TorqueMINlimit and
                                // bTorqueLowerEnable.
                                if (bTorqueLowerEnable)
                                {
                                    checkBox_LowerTorqueLimit.Checked = false;
                                    CheckBox_Clicked(checkBox_LowerTorqueLimit, new EventArgs());
                                }
                                else
                                {
                                    double nfTempVal = CommonDefine.ChangeUnitTorqueVal(tempPi.TorqueMINlimit);
                                    textBox_TorqueMin.Text = nfTempVal.ToString("F1");
                                }
                                bTorqueLowerEnable = false;
                                break;
                            }
                        case "textBox_TorqueOffsetCT":
                            {
                                // The stored CT offset has the percentage adjustment taken back
                                // out by dividing by (1 + iCTAdjustTuneValue/100). The cast to
                                // double keeps the division from being done in integers. For
                                // example, 2.2 with an adjustment of 10 gives 2.2 / 1.1 = 2.0,
                                // which is then shown in the display unit with two decimals.
                                double dTemp = dOffsetCTValue / (1 + (double)iCTAdjustTuneValue / 100);
                                double nfTempVal = CommonDefine.ChangeUnitTorqueVal(dTemp);
                                textBox_TorqueOffsetCT.Text = nfTempVal.ToString("F2");
                                break;
                            }
                        case "textBox_TorqueOffsetDT":
                            {
                                // For DT the adjustment is additive, so it is subtracted before
                                // the unit conversion. For example, 1.5 - 0.5 gives 1.0.
                                double nfTempVal = dOffsetDTValue - dDTAdjustTuneValue;
                                nfTempVal = CommonDefine.ChangeUnitTorqueVal(nfTempVal);
                                textBox_TorqueOffsetDT.Text = nfTempVal.ToString("F2");
                                break;
                            }

                    }
                    _paramEditInfo = tempPi.Clone();
                }
                else
                {
                    // When the check passes, the tuning state is re-initialised and both fine-tune
                    // boxes are refilled from their track bars. CT shows the trackbar value times
                    // iCTFineTuneStep, and DT shows the trackbar value times dDTFineTuneValue in
                    // the display unit.
                    InitCTDTTune();
                    textBox_TorqueFineTuneCT.Text = (trackBar_FineTuneCT.Value * iCTFineTuneStep).ToString(FORMAT_TUNE_CT);
                    double nfTempVal = trackBar_FineTuneDT.Value * dDTFineTuneValue;
                    textBox_TorqueFineTuneDT.Text = CommonDefine.ChangeUnitTorqueVal(nfTempVal).ToString(FORMAT_TUNE_DT);

                    // After a valid edit of one offset box, the other offset box is rewritten from
                    // tempPi. Names containing neither "CT" nor "DT" leave both boxes as they are.
                    if (tb.Name.Contains("CT"))
                    {
                        textBox_TorqueOffsetDT.Text =
                            CommonDefine.ChangeUnitTorqueVal(tempPi.TorqueOffsetDT).ToString("F2");
                    }
                    else if (tb.Name.Contains("DT"))
                    {
                        textBox_TorqueOffsetCT.Text =
                            CommonDefine.ChangeUnitTorqueVal(tempPi.TorqueOffsetCT).ToString("F2");
                    }
                }
                // The flag is cleared on both paths, so the joint check runs again only after
                // another text change.
                bCTDTCheck = false;
            }
        }

        private 
            void RetBackColorCTDT(TextBox tb)
        {
            // This acts only when the focused box is not itself an offset box and no all-check
            // pass is running. Offset boxes that are empty keep their colour.
            if (!tb.Name.Contains("textBox_TorqueOffset") && !bTextBoxAllCheck)
            {
                if (textBox_TorqueOffsetCT.Text != "")
                {
                    textBox_TorqueOffsetCT.BackColor = CommonDefine.TbNormalColor;
                }
                if (textBox_TorqueOffsetDT.Text != "")
                {
                    textBox_TorqueOffsetDT.BackColor = CommonDefine.TbNormalColor;
                }
            }
        }

        private
            void textBox_TorqueCTDT_TextChanged(object sender, EventArgs e)
        {
            // The flag only records that the CT/DT values changed. TextBox_Leave does the checking
            // and then clears it.
            bCTDTCheck = true;
        }

        /// <summary>
        /// Returns false if any box fails, but every box is still checked, so all errors are marked
        /// in one pass. The pair flags start true and are cleared by checks that fail, which skips
        /// pair checks for boxes later in _lstTextBox. The order of boxes in that list therefore
        /// matters.
        /// </summary>
        private
            bool TextBox_AllCheck()
        {
            bool ret = true;

            // While this flag is set, each check marks its box through TextBox_ErrDisp instead of
            // opening a message for every error.
            bTextBoxAllCheck = true;
            bForcusON = false;

            bAngleBefore = true;
            bAngleAfter = true;
            bShutOffTorque = true;
            bShutOffTorqueRangOK = true;

            // The blank pass must finish before the range pass. The torque and snug checks look up
            // textBox_TorqueTargetValue in _lstBlankTextBox, which has to be complete by then.
            for (int i = 0; i < _lstTextBox.Count; i++)
            {
                if(!TextBox_BlankCheck(_lstTextBox[i]))
                {
                    _lstBlankTextBox.Add(_lstTextBox[i]);
                    ret = false;
                }
            }

            for (int i = 0; i < _lstTextBox.Count; i++)
            {
                if(!TextBox_Check(_lstTextBox[i]))
                    ret = false;
            }

            // The flag is reset and the blank list emptied, so single-box checks made later behave
            // normally.
            bTextBoxAllCheck = false;
            _lstBlankTextBox.Clear();

            return ret;
        }

        // 倍精度型
        private 
            void EditDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            // bEditing is set for every key press, including keys that are rejected below.
            bEditing = true;
            TextBox tb = (TextBox)sender;

            //'-'の入力はトルク下方誤差設定のみ
            if (e.KeyChar == '-' && 
                tb.Name.Equals("textBox_TorqueOffsetDT"))
            {
                // A minus is kept only at caret position 0. A minus typed in any other box falls
                // through to the digit test and is rejected.
                if (tb.SelectionStart > 0)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == CommonDefine.DEC_POINT)
            {
                // A decimal point is rejected if the text already has one or is still empty. For
                // example, "12" followed by a point gives "12.", but a point typed into an empty
                // box is dropped.
                if ((tb.Text.IndexOf(CommonDefine.DEC_POINT.ToString()) >= 0) || tb.Text.Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                //バックスペースは入力を許可する
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        // 整数型
        private 
            void EditInteger_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace reach the box. As in EditDouble_KeyPress, bEditing is set
            // even for rejected keys.
            bEditing = true;

            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                //バックスペースは入力を許可する
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        private
            bool TextBoxRPM_Check(TextBox txtBox)
        {
            string strTemp = txtBox.Text;
            // After normalising, the last two characters become "00", which rounds a digit string
            // down to hundreds. For example, "1234" becomes "1200" and "150" becomes "100". Text
            // of two characters or fewer becomes "0", so "99" becomes "0". The rounded text is
            // written back before the range test.
            DecimalCheckInt(ref strTemp);
            if (strTemp.Length > 2)
            {
                strTemp = strTemp.Substring(0, strTemp.Length - 2) + "00";
            }
            else
            {
                strTemp = "0";
            }

            txtBox.Text = strTemp;

            decimal nfLowLimit = 0, nfUpLimit = 0;

            // The range message shows the limits in their default decimal format. The accepted RPM
            // value is not stored in _paramEditInfo here.
            if (CommonDefine.CheckInputRange(editListParamRange, txtBox, ref nfLowLimit, ref nfUpLimit) == CommonDefine.SYNETIX_RESULT.NG)
            {
                if (!bTextBoxAllCheck)
                {
                    string strRange = nfLowLimit.ToString() + " – " + nfUpLimit.ToString();
                    strRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strRange);
                    CommonDefine.ShowMessage(strRange, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }
            return true;
        }

        private
            bool TextBoxTorque_Check(TextBox txtBox)
        {
            string strTemp = txtBox.Text;
            // DecimalCheck rewrites the text in place, and the result is written back so the range
            // test and double.Parse see the same text.
            CommonDefine.DecimalCheck(ref strTemp, false);
            txtBox.Text = strTemp;

            decimal nfLowLimit = 0, nfUpLimit = 0;

            CommonDefine.SYNETIX_RESULT nResult = CommonDefine.CheckInputRange(editListParamRange, txtBox, ref nfLowLimit, ref nfUpLimit);
            if (nResult == CommonDefine.SYNETIX_RESULT.NG)
            {
                if (!bTextBoxAllCheck)
                {
                    string strRange = nfLowLimit.ToString("F1") + " – " + nfUpLimit.ToString("F1");
                    strRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strRange);
                    CommonDefine.ShowMessage(strRange, txtBox);
                }
                else
                {
                    // In the all-check pass, a target that fails its range disables the later
                    // target-within-limits test, and a failed max or min disables the max/min pair
                    // test.
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                    if (txtBox.Name.Equals("textBox_TorqueTargetValue"))
                    {
                        bShutOffTorqueRangOK = false;
                    }
                    if ( txtBox.Name.Equals("textBox_TorqueMax") ||
                        txtBox.Name.Equals("textBox_TorqueMin"))
                    {
                        bShutOffTorque = false;
                    }
                }
                return false;
            }

            // An accepted target value is converted to Nm, stored, and returned at once without
            // any pair test.
            if (txtBox.Name.Equals("textBox_TorqueTargetValue"))//標準締付トルク値
            {
                _paramEditInfo.TorqueTarget = CommonDefine.ChangeNmTorqueVal(double.Parse(txtBox.Text));
                return true;
            }

            // Outside the all-check pass the pair test is armed again, so a single edit of max or
            // min always compares the two.
            if(!bTextBoxAllCheck) bShutOffTorque = true;
            
            nResult = CommonDefine.SYNETIX_RESULT.OK;
            // Substring(8) removes the eight characters of "textBox_".
            string tbname = txtBox.Name.Substring(8);
            if (tbname.Equals("TorqueMax") || tbname.Equals("TorqueMin"))//軸力限度値
            {
                if(bShutOffTorque)
                {
                    // Both limit boxes must be non-blank before TextBoxMaxMinCheck runs. Each
                    // blank one gets its own message or mark, and the method returns false.
                    bool bblank = false;
                    if (!TextBox_BlankCheck(textBox_TorqueMax))
                    {
                        bblank = true;
                    }
                    if (!TextBox_BlankCheck(textBox_TorqueMin))
                    {
                        bblank = true;
                    }
                    if (!bblank)
                    {
                        nResult = TextBoxMaxMinCheck(textBox_TorqueMax, textBox_TorqueMin);
                    }
                    else
                    {
                        return false;
                    }

                    // When the pair test fails, both limit boxes are highlighted. When it passes,
                    // both return to normal.
                    if (nResult == CommonDefine.SYNETIX_RESULT.NG)
                    {
                        textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
                        textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;
                    }
                    else if (!bblank) 
                    {
                        textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
                        textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
                    }
                }
            }

            // MSG_UPR03 reports a max/min pair that fails the test, as opposed to a single value
            // out of range.
            if (nResult == CommonDefine.SYNETIX_RESULT.NG)
            {
                if (!bTextBoxAllCheck)
                {
                    CommonDefine.ShowMessage(Properties.Resources.MSG_UPR03, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }

            if (tbname.Equals("TorqueMax"))
            {
                _paramEditInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(txtBox.Text));
            }
            else if (tbname.Equals("TorqueMin"))
            {
                _paramEditInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(txtBox.Text));
            }

            // When the target is blank or out of its own range in the all-check pass, there is no
            // valid target to compare with, so the limits are accepted.
            if (_lstBlankTextBox.Contains(textBox_TorqueTargetValue) 
                || !bShutOffTorqueRangOK)
            {
                return true;
            }
            else if (tbname.Equals("TorqueMin") || tbname.Equals("TorqueMax") && !bTextBoxAllCheck)
            {
                // The opposite limit box is normalised too, so the double.Parse calls below read
                // both limits in the same form.
                if (!bTextBoxAllCheck)
                {
                    if (tbname.Equals("TorqueMax"))
                    {
                        strTemp = textBox_TorqueMin.Text;
                        CommonDefine.DecimalCheck(ref strTemp, false);
                        textBox_TorqueMin.Text = strTemp;
                    }
                    if (tbname.Equals("TorqueMin"))
                    {
                        strTemp = textBox_TorqueMax.Text;
                        CommonDefine.DecimalCheck(ref strTemp, false);
                        textBox_TorqueMax.Text = strTemp;
                    }
                }

                if (!TextBox_BlankCheck(textBox_TorqueTargetValue))
                {
                    return false;
                }
                else if (double.Parse(textBox_TorqueTargetValue.Text) > double.Parse(textBox_TorqueMax.Text) || double.Parse(textBox_TorqueTargetValue.Text) < double.Parse(textBox_TorqueMin.Text))
                {
                    if (!bTextBoxAllCheck)
                    {
                        double dMax = double.Parse(textBox_TorqueMax.Text);
                        double dMin = double.Parse(textBox_TorqueMin.Text);
                        string strRange = dMin.ToString("F1") + " – " + dMax.ToString("F1");
                        strRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strRange);
                        CommonDefine.ShowMessage(strRange, textBox_TorqueTargetValue);
                    }
                    else
                    {
                        CommonDefine.TextBox_ErrDisp(textBox_TorqueTargetValue, ref bForcusON);
                    }
                    return false;
                }
            }
            // Reaching this point clears any earlier highlight on the target box.
            textBox_TorqueTargetValue.BackColor = CommonDefine.TbNormalColor;

            return true;
        }

        private
            bool TextBoxOffsetCTDT_Check(TextBox txtBox)
        {
            string strTemp = txtBox.Text;
            // Offset text goes through DecimalCheck with true, unlike the other torque boxes.
            CommonDefine.DecimalCheck(ref strTemp, true);
            txtBox.Text = strTemp;

            decimal nfLowLimit = 0, nfUpLimit = 0;

            CommonDefine.SYNETIX_RESULT nResult = CommonDefine.CheckInputRange(editListParamRange, txtBox, ref nfLowLimit, ref nfUpLimit);
            if (nResult == CommonDefine.SYNETIX_RESULT.NG)
            {
                // A single-box failure shows its own MessageBox and restores the box from the
                // stored offset, using the same arithmetic as TextBox_Leave. It also clears
                // bCTDTCheck so Leave skips the joint check, and returns true so focus can move
                // on. Only the all-check pass returns false here.
                if (!bTextBoxAllCheck)
                {
                    string strRange = nfLowLimit.ToString("F2") + " – " + nfUpLimit.ToString("F2");
                    strRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strRange);
                    MessageBox.Show(strRange, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (txtBox.Name.Equals("textBox_TorqueOffsetCT"))
                    {
                        double dTemp = dOffsetCTValue / (1 + (double)iCTAdjustTuneValue / 100);
                        double nfTempVal = CommonDefine.ChangeUnitTorqueVal(dTemp);
                        textBox_TorqueOffsetCT.Text = nfTempVal.ToString("F2");
                    }
                    else
                    {
                        double nfTempVal = dOffsetDTValue - dDTAdjustTuneValue;
                        nfTempVal = CommonDefine.ChangeUnitTorqueVal(nfTempVal);
                        textBox_TorqueOffsetDT.Text = nfTempVal.ToString("F2");
                    }
                    bCTDTCheck = false;
                    return true;
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }

            // An accepted offset is converted to Nm and stored in the matching field of
            // _paramEditInfo.
            if (txtBox.Name.Equals("textBox_TorqueOffsetCT"))
            {
                _paramEditInfo.TorqueOffsetCT = CommonDefine.ChangeNmTorqueVal(double.Parse(txtBox.Text));
            }
            else if (txtBox.Name.Equals("textBox_TorqueOffsetDT"))
            {
                _paramEditInfo.TorqueOffsetDT = CommonDefine.ChangeNmTorqueVal(double.Parse(txtBox.Text));
            }

            txtBox.BackColor = CommonDefine.TbNormalColor;

            return true;
        }

        private
            bool TextBoxAngle_Check(TextBox txtBox)
        {
            string strTemp = txtBox.Text;
            // Angles are normalised as integers, and the range message shows the limits without
            // fixed decimals.
            DecimalCheckInt(ref strTemp);
            txtBox.Text = strTemp;

            decimal nfLowLimit = 0, nfUpLimit = 0;

            CommonDefine.SYNETIX_RESULT nResult = CommonDefine.CheckInputRange(editListParamRange, txtBox, ref nfLowLimit, ref nfUpLimit);
            if (nResult == CommonDefine.SYNETIX_RESULT.NG)
            {
                if (!bTextBoxAllCheck)
                {
                    string strRange = nfLowLimit.ToString() + " – " + nfUpLimit.ToString();
                    strRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strRange);
                    CommonDefine.ShowMessage(strRange, txtBox);
                }
                else
                {
                    // In the all-check pass, a NoLoad or AfterSnug box that fails clears that
                    // pair's flag. Later boxes of the same pair then skip the min/max comparison.
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                    if (txtBox.Name.Contains("AngleNoLoad"))
                    {
                        bAngleBefore = false;
                    }
                    if (txtBox.Name.Contains("AngleAfterSnug"))
                    {
                        bAngleAfter = false;
                    }
                }
                return false;
            }

            // Single-box checks re-arm both pair flags, so every single edit compares its pair
            // again.
            if (!bTextBoxAllCheck)
            {
                bAngleAfter = true;
                bAngleBefore = true;
            }

            string tbname = txtBox.Name.Substring(8);

            nResult = CommonDefine.SYNETIX_RESULT.OK;

            // Only one pair is tested per call: names containing "AngleNoLoad" are tried first,
            // and then "AngleAfterSnug". Both boxes of the pair must be non-blank, and the result
            // of TextBoxMaxMinCheck colours both boxes together. Angle values are not stored in
            // _paramEditInfo here.
            if (tbname.Contains("AngleNoLoad") && bAngleBefore)
            {
                bool bblank = false;
                if (!TextBox_BlankCheck(textBox_AngleNoLoadMax))
                {
                    bblank = true;
                }
                if (!TextBox_BlankCheck(textBox_AngleNoLoadMin))
                {
                    bblank = true;
                }
                if (!bblank)
                {
                    nResult = TextBoxMaxMinCheck(textBox_AngleNoLoadMax, textBox_AngleNoLoadMin);
                }
                else
                {
                    return false;
                }

                if (nResult == CommonDefine.SYNETIX_RESULT.NG)
                {
                    textBox_AngleNoLoadMax.BackColor = CommonDefine.TbAttentionColor;
                    textBox_AngleNoLoadMin.BackColor = CommonDefine.TbAttentionColor;
                }
                else if (!bblank)
                {
                    textBox_AngleNoLoadMax.BackColor = CommonDefine.TbNormalColor;
                    textBox_AngleNoLoadMin.BackColor = CommonDefine.TbNormalColor;
                }
            }
            else if (tbname.Contains("AngleAfterSnug") && bAngleAfter)
            {
                bool bblank = false;
                if (!TextBox_BlankCheck(textBox_AngleAfterSnugMax))
                {
                    bblank = true;
                }
                if (!TextBox_BlankCheck(textBox_AngleAfterSnugMin))
                {
                    bblank = true;
                }
                if (!bblank)
                {
                    nResult = TextBoxMaxMinCheck(textBox_AngleAfterSnugMax, textBox_AngleAfterSnugMin);
                }
                else
                {
                    return false;
                }

                if (nResult == CommonDefine.SYNETIX_RESULT.NG)
                {
                    textBox_AngleAfterSnugMax.BackColor = CommonDefine.TbAttentionColor;
                    textBox_AngleAfterSnugMin.BackColor = CommonDefine.TbAttentionColor;
                }
                else if (!bblank)
                {
                    textBox_AngleAfterSnugMax.BackColor = CommonDefine.TbNormalColor;
                    textBox_AngleAfterSnugMin.BackColor = CommonDefine.TbNormalColor;
                }
            }

            if (nResult == CommonDefine.SYNETIX_RESULT.NG)
            {
                if (!bTextBoxAllCheck)
                {
                    CommonDefine.ShowMessage(Properties.Resources.MSG_UPR03, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }

            return true;
        }

        private
            bool TextBoxSupport_Check(TextBox txtBox)
        {
            // The soft-start timing box always passes unless
            // radioButton_SupportCrossThreadSoftStartUP is checked. This mirrors the box being
            // disabled by the cross-thread handler.
            if (txtBox.Name.Equals("textBox_SupportSoftStartTiming") &&
                !radioButton_SupportCrossThreadSoftStartUP.Checked)
            {
                return true;
            }

            string strTemp = txtBox.Text;
            CommonDefine.DecimalCheck(ref strTemp, false);
            txtBox.Text = strTemp;

            decimal nfLowLimit = 0, nfUpLimit = 0;

            CommonDefine.SYNETIX_RESULT nResult = CommonDefine.CheckInputRange(editListParamRange, txtBox, ref nfLowLimit, ref nfUpLimit);
            if (nResult == CommonDefine.SYNETIX_RESULT.NG)
            {
                if (!bTextBoxAllCheck)
                {
                    string strRange = nfLowLimit.ToString("F1") + " – " + nfUpLimit.ToString("F1");
                    strRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strRange);
                    CommonDefine.ShowMessage(strRange, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }
            return true;
        }

        private
            bool TextBoxSnug_Check(TextBox txtBox)
        {
            // In pulse mode no snug box is checked. The threshold and start-angle boxes are
            // checked only in input mode, and the torque box only in torque mode.
            if (radioButton_SnugPointPulseStarts.Checked)
            {
                return true;
            }
            if (txtBox.Name.Equals("textBox_SnugPointDetectionThreshold") ||
                txtBox.Name.Equals("textBox_SnugPointStartAngle"))
            {
                if (!radioButton_SnugPointInput.Checked)
                {
                    return true;
                }
            }
            if (txtBox.Name.Equals("textBox_SnugPointTorque") &&
                !radioButton_SnugPointTorque.Checked)
            {
                return true;
            }

            string strTemp = txtBox.Text;

            // The threshold text goes through DecimalCheck with true and the torque text with
            // false. The start-angle text is range-checked as typed.
            if (txtBox.Name.Equals("textBox_SnugPointDetectionThreshold"))
            {
                CommonDefine.DecimalCheck(ref strTemp, true);
            }
            else if (txtBox.Name.Equals("textBox_SnugPointTorque"))
            {
                CommonDefine.DecimalCheck(ref strTemp, false);
            }

            txtBox.Text = strTemp;

            decimal nfLowLimit = 0, nfUpLimit = 0;

            CommonDefine.SYNETIX_RESULT nResult = CommonDefine.CheckInputRange(editListParamRange, txtBox, ref nfLowLimit, ref nfUpLimit);
            if (nResult == CommonDefine.SYNETIX_RESULT.NG)
            {
                if (!bTextBoxAllCheck)
                {
                    string strRange = nfLowLimit.ToString("F1") + " – " + nfUpLimit.ToString("F1");
                    strRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strRange);
                    CommonDefine.ShowMessage(strRange, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }

            // In torque mode the snug torque must stay below the target torque. In a single check,
            // a target that does not parse is reported on the target box. In the all-check pass
            // the test is skipped when the target is blank or out of range.
            if (radioButton_SnugPointTorque.Checked)
            {
                if (txtBox.Name.Equals("textBox_SnugPointTorque"))
                {
                    double dTorque = 0;
                    if (!bTextBoxAllCheck)
                    {
                        if (!double.TryParse(textBox_TorqueTargetValue.Text, out dTorque))
                        {
                            CommonDefine.ShowMessage(Properties.Resources.MSG_CCD03, textBox_TorqueTargetValue);
                            return false;
                        }
                    }
                    else if (_lstBlankTextBox.Contains(textBox_TorqueTargetValue) 
                        || !bShutOffTorqueRangOK)
                    {
                        return true;
                    }

                    dTorque = double.Parse(textBox_TorqueTargetValue.Text);

                    if (double.Parse(txtBox.Text) >= dTorque)
                    {
                        if (!bTextBoxAllCheck)
                        {
                            // The upper bound shown is 0.1 below the target. For example, a target
                            // of 10 reports "… – 9.9" followed by the bracketed label.
                            string strRange = nfLowLimit.ToString("F1") + " – " + (dTorque - 0.1).ToString() + "[" + Properties.Resources.UPRlblShutOffTorque + "]";
                            strRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strRange);
                            CommonDefine.ShowMessage(strRange, txtBox);
                        }
                        else
                        {
                            CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                        }
                        return false;
                    }
                }
            }
            // The value of the snug torque box, when it holds a number, is stored whichever snug box was checked.
            double dSnugTorque;
            if (double.TryParse(textBox_SnugPointTorque.Text, out dSnugTorque))
            {
                _paramEditInfo.SnugPointTorque = CommonDefine.ChangeNmTorqueVal(dSnugTorque);
            }

            return true;
        }

        private
            CommonDefine.SYNETIX_RESULT SetParameterInfo(bool bBeforeChange = true)
        {
            // The default true snapshots the current values into _paramBeforeEditInfo before the
            // form is copied in. The graph-button path passes false and keeps the earlier
            // snapshot.
            if (bBeforeChange)
            {
                _paramBeforeEditInfo = _paramEditInfo.Clone();
            }

            try
            {
                // The seven Set calls read _lstDispParamItem entries 0 to 6 in a fixed order. Any
                // exception, including an index past the end, is logged and shown with MSG_UPR02,
                // and the method returns NG.
                SetModelType();
                SetMode();
                SetTorquData(_lstDispParamItem[0]);
                SetAngleData(_lstDispParamItem[1]);
                SetSnugPoint(_lstDispParamItem[2]);
                SetRPMData(_lstDispParamItem[3]);
                SetSendStoreTiming(_lstDispParamItem[4]);
                SetSupportFeatures(_lstDispParamItem[5]);
                SetOthers(_lstDispParamItem[6]);
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                MessageBox.Show(Properties.Resources.MSG_UPR02, Properties.Resources.CMNstrMsgCaptionInfo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }

            return CommonDefine.SYNETIX_RESULT.OK;
        }

        private
            void ApplyGUI(bool bFlag = true)
        {
            // Every listed box loses its highlight in both modes.
            foreach(TextBox txt in _lstTextBox)
            {
                txt.BackColor = CommonDefine.TbNormalColor;
            }

            // True refills every group from the parameter data. False empties the model label, all
            // listed boxes and both tolerance boxes, unchecks all five radio groups, and clears
            // four check boxes.
            if (bFlag)
            {
                ApplyModelType();
                ApplyMode();
                ApplyTorquData();
                ApplyAngleData();
                ApplyRPMData();
                ApplySnugPoint();
                ApplySendStoreTiming();
                ApplySupportFeatures();				
                ApplyOthers();
            }
            else
            {
                label_ModelType.Text = "";
                for(int i = 0; i < _lstTextBox.Count; i++)
                {
                    _lstTextBox[i].Text = "";
                }
                //トルク上限値誤差
                textBox_TorqueMaxTolerance.Text = "";
                //トルク下限値誤差
                textBox_TorqueMinTolerance.Text = "";
                SetRadioButtonUnCheck(_listRadioBtnToolMode);
				SetRadioButtonUnCheck(_listRadioBtnSnugMode);
                SetRadioButtonUnCheck(_listRadioBtnStoreTiming);
                SetRadioButtonUnCheck(_listRadioBtnCrossThread);
                SetRadioButtonUnCheck(_listRadioBtnBuzzer);
                checkBox_AngleShutoffMode.Checked = false;
                checkBox_RPMSpeedControl.Checked = false;
                checkBox_SupportCancelBeforeSnug.Checked = false;
                checkBox_SupportDisableReverse.Checked = false;
            }
        }

        private
            void ontrolParam_EnabledChanged(object sender, EventArgs e)
        {
            // Enabled changes are passed to CommonDefine.Control_EnabledChanged_COLOR.
            CommonDefine.Control_EnabledChanged_COLOR(sender);
        }

        private 
            void Button_TorqueSimulate_Click(object sender, EventArgs e)
        {
            // The range list is reloaded for the connected tool first, so later checks use that
            // tool's ranges. The form is then copied into _paramEditInfo with a snapshot, and
            // BUTTON_SIMULATE is raised with -1 as the index. No field checks run first.
            editListParamRange = CommonDefine.GetParameterRange(connectToolNumIndex);

            SetParameterInfo();             //GUIパラメータを内部パラメータに反映

            //トルク波形ボタンクリック
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(CommonDefine.BUTTON_SIMULATE, -1, _paramEditInfo, CommonDefine.UC_PARAMETER));
        }

        private
            void Button_SelectFromGraph_Click(object sender, EventArgs e)
        {
            //各チェックを行う
            if(!TextBox_AllCheck())
            {
                // Any failing field stops the action after a single summary message. Each failing
                // box has already been marked by the all-check pass.
                MessageBox.Show(Properties.Resources.MSG_FHD02, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Passing false copies the form without overwriting _paramBeforeEditInfo. BUTTON_GRAPH
            // is then raised with the updated _paramEditInfo.
            SetParameterInfo(false);        //GUIパラメータを内部パラメータに反映

            //グラフから設定ボタンクリック
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(CommonDefine.BUTTON_GRAPH, -1, _paramEditInfo, CommonDefine.UC_PARAMETER));
        }        
    }
}
