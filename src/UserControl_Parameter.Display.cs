/*
 * Copies the values held in _paramEditInfo into the control's widgets, one Apply method per group:
 * communication mode, torque, angle, RPM, snug point, send/store timing, support features and
 * others. Torque values pass through CommonDefine.ChangeUnitTorqueVal and are formatted with one
 * or two decimals, while angles are shown as integers. Raw torque and angle limits are also
 * written into listTempVal at indices 0 to 5. The torque and angle methods set bNotEditMode to
 * true around their CheckBox_Clicked calls and back to false afterwards. A timer watches the
 * bToolModelChanged and bEditing flags and raises ButtonClickEvent with a tag code.
 */
namespace SYNETIX {
    public partial class UserControl_Parameter : System.Windows.Forms.UserControl {

        #region ### メソッド ###

        #region ### @Part:0 (Dispaly) ###
        /// <summary>
        /// 通信モードの情報を機種に合わせて設定
        /// </summary>
        private void ApplyMode() {

            // bUseQualifier starts as true, so a model type outside ListModelType (for example -1)
            // leaves the Qualifier button enabled.
            int iModelType = _paramEditInfo.ToolModelType;
            bool bUseQualifier = true;
            if( iModelType >= 0 && iModelType < CommonDefine.ListModelType.Count ) {
                // Qualifierが利用できない機種がある場合はその通知
                bUseQualifier = CommonDefine.ListWirelessSupport[iModelType];
            }

            if( bUseQualifier ) {
                // Qualifierが利用可能
                radioButton_Qualifier.Enabled = true;
                radioButton_Qualifier.ForeColor = CommonDefine.LblNormalForeColor;
            } else {
                // Qualifierが利用不可
                radioButton_Qualifier.Enabled = false;
                radioButton_Qualifier.ForeColor = CommonDefine.LblInvalidForeColor;
            }

            // 現状操作できない場合は無効化する
            CommunicationMode_CheckedChanged(radioButton_Qualifier, new System.EventArgs());

            // Any value outside ListModelGroup maps to UNKNOWN. Other values are used directly as an
            // index into ListModelGroup.
            _editToolType = ( iModelType < 0 || iModelType >= CommonDefine.ListModelGroup.Count ) ? CommonDefine.CONNECT_TOOL.UNKNOWN : CommonDefine.ListModelGroup[iModelType];

            // 通信モードを反映
            radioButton_Qualifier.Checked  = false;
            // All three buttons are cleared first, so a ToolMode other than 0, 1 or 4 leaves none
            // checked and does not change the Enabled state of
            // radioButton_SendStoreTimingAfterComplete.
            radioButton_StandAlone.Checked = false;
            radioButton_FMode.Checked = false;
            if( _paramEditInfo.ToolMode == 0 ) {
                radioButton_Qualifier.Checked = true;
                radioButton_SendStoreTimingAfterComplete.Enabled = true;
            } else if( _paramEditInfo.ToolMode == 1 ) {
                radioButton_StandAlone.Checked = true;
                radioButton_SendStoreTimingAfterComplete.Enabled = false;
            } else if( _paramEditInfo.ToolMode == 4 ) {
                radioButton_FMode.Checked = true;
                radioButton_SendStoreTimingAfterComplete.Enabled = false;
            }

        }
        /// <summary>
        /// トルク値に関する情報を表示
        /// </summary>
        private void ApplyTorquData() {
            // Slots 0 and 1 receive the raw limits before unit conversion, unlike the text boxes
            // below.
            listTempVal[0] = _paramEditInfo.TorqueMAXlimit;
            listTempVal[1] = _paramEditInfo.TorqueMINlimit;
            textBox_TorqueTargetValue.Text      = CommonDefine.ChangeUnitTorqueVal( _paramEditInfo.TorqueTarget ).ToString("F1");
            textBox_TorqueMax.Text              = CommonDefine.ChangeUnitTorqueVal( _paramEditInfo.TorqueMAXlimit ).ToString("F1");
            textBox_TorqueMin.Text              = CommonDefine.ChangeUnitTorqueVal( _paramEditInfo.TorqueMINlimit ).ToString("F1");
            // The tolerance is a percentage of the raw target. With target 10, max 11 and min 9,
            // this gives 10.0 and the next line gives -10.0. The (double)100 makes the arithmetic
            // floating-point, so a zero target produces infinity or NaN text instead of an
            // exception.
            textBox_TorqueMaxTolerance.Text     = ((_paramEditInfo.TorqueMAXlimit - _paramEditInfo.TorqueTarget) * (double)100 / _paramEditInfo.TorqueTarget).ToString("F1");
            textBox_TorqueMinTolerance.Text     = ((_paramEditInfo.TorqueMINlimit - _paramEditInfo.TorqueTarget) * (double)100 / _paramEditInfo.TorqueTarget).ToString("F1");
            // The offsets keep two decimals, while target and limits show one.
            textBox_TorqueOffsetCT.Text         = CommonDefine.ChangeUnitTorqueVal( _paramEditInfo.TorqueOffsetCT ).ToString("F2");
            textBox_TorqueOffsetDT.Text         = CommonDefine.ChangeUnitTorqueVal( _paramEditInfo.TorqueOffsetDT ).ToString("F2");

            // トルク最大・最小値機能追加の反映
            bNotEditMode = true;
            // Each Checked assignment is followed by a direct CheckBox_Clicked call, so the
            // handler runs against the newly loaded state.
            checkBox_UpperTorqueLimit.Checked = _paramEditInfo.TorqueMAXlimitFlag;
            CheckBox_Clicked(checkBox_UpperTorqueLimit, new System.EventArgs());
            checkBox_LowerTorqueLimit.Checked = _paramEditInfo.TorqueMINlimitFlag;
            CheckBox_Clicked(checkBox_LowerTorqueLimit, new System.EventArgs());

            // ソケット長さ補正
            comboBox_SocketLength.SelectedIndex = _paramEditInfo.TorqueSocketLength;

            // 個別バリエーション
            checkBox_Variation.Checked = false;
            // When IndividualVariation is false, the stored IndividualVariationFlag is ignored and
            // the box stays unchecked.
            if( _paramEditInfo.IndividualVariation ) {
                // 個別で利用可能
                checkBox_Variation.Checked = _paramEditInfo.IndividualVariationFlag;
            }
            // チェックボックス自体の 有効/無効 の切り替えのみ
            checkBox_Variation.Enabled = _paramEditInfo.IndividualVariation;

            // The flag is reset only on normal exit, so an exception above, such as from
            // SelectedIndex, leaves it true.
            bNotEditMode = false;
        }
        /// <summary>
        /// 角度値に関する情報を表示
        /// </summary>
        private void ApplyAngleData() {
            // Slots 2 to 5 continue the listTempVal layout after the two torque limits, in the
            // order NL max, NL min, AS max, AS min.
            listTempVal[2] = _paramEditInfo.AngleNLmaxlimit;
            listTempVal[3] = _paramEditInfo.AngleNLminlimit;
            listTempVal[4] = _paramEditInfo.AngleASmaxlimit;
            listTempVal[5] = _paramEditInfo.AngleASminlimit;

            checkBox_AngleShutoffMode.Checked = _paramEditInfo.AngleShutOff;
            // The (int) cast drops any fractional part, so a stored 12.7 would display as 12.
            textBox_AngleNoLoadMax.Text     = ((int)_paramEditInfo.AngleNLmaxlimit).ToString();
            textBox_AngleNoLoadMin.Text     = ((int)_paramEditInfo.AngleNLminlimit).ToString();
            textBox_AngleAfterSnugMax.Text  = ((int)_paramEditInfo.AngleASmaxlimit).ToString();
            textBox_AngleAfterSnugMin.Text  = ((int)_paramEditInfo.AngleASminlimit).ToString();

            // 角度最大・最小値機能追加の反映
            bNotEditMode = true;
            // Four checkbox/handler pairs are applied in the same pattern as the torque limits.
            checkBox_AngleNoLoadUpper.Checked = _paramEditInfo.AngleNLmaxlimitFlag;
            CheckBox_Clicked(checkBox_AngleNoLoadUpper, new System.EventArgs());
            checkBox_AngleNoLoadLower.Checked = _paramEditInfo.AngleNLminlimitFlag;
            CheckBox_Clicked(checkBox_AngleNoLoadLower, new System.EventArgs());
            checkBox_AngleAfterSnugUpper.Checked = _paramEditInfo.AngleASmaxlimitFlag;
            CheckBox_Clicked(checkBox_AngleAfterSnugUpper, new System.EventArgs());
            checkBox_AngleAfterSnugLower.Checked = _paramEditInfo.AngleASminlimitFlag;
            CheckBox_Clicked(checkBox_AngleAfterSnugLower, new System.EventArgs());
            bNotEditMode = false;

        }
        /// <summary>
        /// 回転数値に関する情報を表示
        /// </summary>
        private void ApplyRPMData() {
            textBox_RPMNoLoad.Text              = ((int)_paramEditInfo.RpmNoLoadValue).ToString();
            checkBox_RPMSpeedControl.Checked    = _paramEditInfo.RpmVariableSpeedCont;
        }
        /// <summary>
        /// Snug値に関する情報を表示
        /// </summary>
        private void ApplySnugPoint() {

            // SnugMode 0 selects pulse start and 1 selects input. Any other value, including
            // negatives, falls through to the torque option.
            if( _paramEditInfo.SnugMode == 0 ) {
                radioButton_SnugPointPulseStarts.Checked    = true;
            } else if( _paramEditInfo.SnugMode == 1 ) {
                radioButton_SnugPointInput.Checked          = true;
            } else {
                radioButton_SnugPointTorque.Checked         = true;
            }
            // The threshold shows two decimals, while the snug point torque below shows one.
            textBox_SnugPointDetectionThreshold.Text = CommonDefine.ChangeUnitTorqueVal( _paramEditInfo.SnugDetectThresh ).ToString("F2");
            textBox_SnugPointStartAngle.Text = ((int)_paramEditInfo.SnugDetectStartAngle).ToString();

            // Snugトルク指定機能追加の反映
            textBox_SnugPointTorque.Text        = CommonDefine.ChangeUnitTorqueVal( _paramEditInfo.SnugPointTorque ).ToString("F1");

            // Snugレベル
            comboBox_SnugLevel.SelectedIndex = 0;
            // Without IndividualVariation the level is forced to index 0, whatever
            // SnugJudgmentLevel holds.
            if( _paramEditInfo.IndividualVariation ) {
                // 個別で利用可能
                comboBox_SnugLevel.SelectedIndex = _paramEditInfo.SnugJudgmentLevel;
            }
            // コンボボックス自体の 有効/無効 の切り替えのみ
            comboBox_SnugLevel.Enabled = _paramEditInfo.IndividualVariation;

        }
        /// <summary>
        /// データ送り・保存タイミングに関する情報を表示
        /// </summary>
        private void ApplySendStoreTiming() {
            // The radio button to check is chosen from the panel's buttons by the stored timing
            // value.
            SetChekedRadioButton( panel_SendStoreTiming, _paramEditInfo.WaveDataSaveTiming );
        }
        /// <summary>
        /// サポート機能に関する情報を表示
        /// </summary>
        private void ApplySupportFeatures() {
            checkBox_SupportDisableReverse.Checked              = _paramEditInfo.DisableReverse;
            // These support values are formatted directly, without ChangeUnitTorqueVal.
            textBox_SupportRundownError.Text                    = _paramEditInfo.RundownErrDetecValue.ToString("F1");
            textBox_SupportRetightening.Text                    = _paramEditInfo.RetightPrevention.ToString("F1");
            textBox_SupportSoftStartTiming.Text                 = _paramEditInfo.SSUStiming.ToString("F1");
            textBox_SupportSnugTorqueDelay.Text                 = _paramEditInfo.SnugDetectDelay.ToString("F1");
            checkBox_SupportCancelBeforeSnug.Checked            = _paramEditInfo.CancelBeforeSnug;
            SetChekedRadioButton( panel_CrossThreadReduction,   _paramEditInfo.CrossThreadReduction );

        }
        /// <summary>
        /// その他に関する情報を表示
        /// </summary>
        private void ApplyOthers() {
            SetChekedRadioButton(panel_OthersBuzzer,            _paramEditInfo.Buzzer);
        }
        #endregion

        #region ### @Part:1 (Button Event) ###
        /// <summary>
        /// The empty delegate lets the event be raised even when nothing has subscribed, without a
        /// null check.
        /// </summary>
        public event ButtonClickEventHandler ButtonClickEvent = delegate { };
        #endregion
        #region ### @Part:2 (Timer) ###
        /// <summary>
        /// 設定が変更されている場合はイベントを通知する
        /// </summary>
        private void timer_Editing_Tick(object sender, System.EventArgs e) {
            // A model change takes precedence: on a tick where both flags are set, only the model
            // event is raised.
            if( bToolModelChanged ) {
                // 機種変更
                int iButtonTagBase = 210;
                // The tag is 210 plus the model's position in ListModelType, so the model at index
                // 3 gives 213. If the label text is not in the list, IndexOf returns -1 and the
                // tag becomes 209.
                ButtonClickEvent( this, new CommonDefine.ButtonClickEventArgs( iButtonTagBase + CommonDefine.ListModelType.IndexOf( label_ModelType.Text ), -1, null, 12, null, null ) );
                bToolModelChanged = false;
            } else if( bEditing && !bEditingBfo ) {
                // 通信Mode
                bEditingBfo = bEditing;
                // bEditingBfo latches the edit state, so tag 200 is raised once on the
                // false-to-true change of bEditing. Later ticks raise nothing while both flags
                // stay true.
                ButtonClickEvent( this, new CommonDefine.ButtonClickEventArgs( 200, -1, null, 12, null, null ) );
            }
        }
        #endregion

        #region ### Release Resources ###
        protected override void Dispose ( bool disposing ) {
            // Following the standard dispose pattern, components are released only on an explicit
            // Dispose, not during finalization. The base class is disposed in both cases.
            if( disposing && ( components != null ) ) {
                components.Dispose ();
            }
            base.Dispose ( disposing );
        }
        #endregion

        #endregion

    }
}
