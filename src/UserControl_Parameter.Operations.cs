/*
 * Holds the parameter-editing operations of the UserControl_Parameter control: saving the edited
 * parameter set to a file, loading one from disk, and showing it on screen. Other code works with
 * two ParameterInfo copies: _paramEditInfo holds the values being edited, and _paramBeforeEditInfo
 * is the baseline that UndoEditing restores. Model-specific defaults are loaded by
 * LoadInitParameter into _initParam. When the model type changes, through the combo box or the
 * context menu, the range table, socket-length list, shut-off speed list and CT/DT tuning are
 * rebuilt from those defaults. Save and EditParameTextAll validate in the same order: text boxes,
 * then SetParameterInfo, then CommonDefine.CheckCTDT. The bEditing and bEditingBfo flags are
 * cleared whenever the edit copy is replaced or saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SYNETIX
{
    public partial class UserControl_Parameter : UserControl
    {
        //パラメータ保存
        public CommonDefine.SYNETIX_RESULT Save(ref string pname, ref string comment, bool bAddToPreset)
        {
            // A ToolModelType of -1 means no model is set, so there is no range table to validate
            // against and the save stops here with NG.
            if (_paramEditInfo.ToolModelType == -1)
            {
                MessageBox.Show(Properties.Resources.MSG_FHD02, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            // The range table has to match the current model before SetNonValidValue and
            // TextBox_AllCheck run, because both work against editListParamRange.
            editListParamRange = CommonDefine.GetParameterRange(_paramEditInfo.ToolModelType);
            SetNonValidValue();
            if (false == TextBox_AllCheck())
            {
                MessageBox.Show(Properties.Resources.MSG_FHD02, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            // The argument true is what differs from EditParameTextAll, which passes false. The
            // two paths otherwise validate identically.
            if (SetParameterInfo(true) == CommonDefine.SYNETIX_RESULT.NG)
            {
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            string sErrText = "";
            // CheckCTDT checks the CT and DT torque offsets against the range table and the other
            // edited values. On failure it fills sErrText with the message to show.
            if (false == CommonDefine.CheckCTDT(editListParamRange, _paramEditInfo.TorqueOffsetCT, _paramEditInfo.TorqueOffsetDT, _paramEditInfo, ref sErrText))
            {
                // The control is disabled while the modal error box is open and re-enabled once
                // the box is dismissed.
                this.Enabled = false;
                MessageBox.Show(sErrText, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Enabled = true;
                // Only the first label found in the message gets highlighted, tested in the order
                // shut-off, upper, lower. The CT and DT boxes below are highlighted in every
                // failure case.
                if (sErrText.Contains(Properties.Resources.UPRlblShutOffTorque))
                {
                    textBox_TorqueTargetValue.BackColor = CommonDefine.TbAttentionColor;
                }
                else if (sErrText.Contains(Properties.Resources.UPRlblUpperTorqueLimit))
                {
                    textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
                }
                else if (sErrText.Contains(Properties.Resources.UPRlblLowerTorqueLimit))
                {
                    textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;
                }
                textBox_TorqueOffsetCT.BackColor = CommonDefine.TbAttentionColor;
                textBox_TorqueOffsetDT.BackColor = CommonDefine.TbAttentionColor;
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            else
            {
                // On success, each torque-related box goes back to its normal colour, clearing any
                // highlight left by an earlier failed check.
                textBox_TorqueTargetValue.BackColor = CommonDefine.TbNormalColor;
                textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
                textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
                textBox_TorqueOffsetCT.BackColor = CommonDefine.TbNormalColor;
                textBox_TorqueOffsetDT.BackColor = CommonDefine.TbNormalColor;
            }
            // Preset mode takes a new file name and comment from Form_AddPreset. Otherwise the
            // current _dispFileName is kept and overwritten after a confirmation, and the comment
            // comes from the caller's argument.
            if (bAddToPreset)
            {
                fmAddPreset = new Form_AddPreset();
                fmAddPreset.ShowDialog();
                if (fmAddPreset != null)
                {
                    // PresetValue is read before Dispose, so the entered name, comment and pressed
                    // button survive the form being released.
                    stPresetData = fmAddPreset.PresetValue;
                    fmAddPreset.Dispose();
                    if (stPresetData.btn.Equals(Form_AddPreset.BUTTON_ADD)) //OKの場合
                    {
                        if (Directory.Exists(_FileFolder) == true)
                        {
                            // The name check runs only when the folder already exists. If
                            // CommonDefine.CheckFileName rejects the combined path, the save ends
                            // as CANCEL and nothing is written.
                            if (false == CommonDefine.CheckFileName(_FileFolder + System.IO.Path.DirectorySeparatorChar + stPresetData.name + CommonDefine.EXT_PRAM))
                            {
                                return CommonDefine.SYNETIX_RESULT.CANCEL;
                            }
                        }
                        // From here on, the preset name becomes the control's current file name,
                        // so the save below and the later LoadDisc both use it.
                        _dispFileName = stPresetData.name;
                        _paramEditInfo.Comment = stPresetData.comment;
                    }
                    else if (stPresetData.btn.Equals(Form_AddPreset.BUTTON_CANCEL))
                    {
                        return CommonDefine.SYNETIX_RESULT.CANCEL;
                    }
                    else
                    {
                        // A button value that is neither add nor cancel is reported as NG rather
                        // than CANCEL.
                        return CommonDefine.SYNETIX_RESULT.NG;
                    }
                }
                else
                {
                    return CommonDefine.SYNETIX_RESULT.CANCEL;
                }
            }
            else
            {
                string ks = Properties.Resources.MSG_FMN19 + Environment.NewLine;
                ks += Properties.Resources.MSG_CCD15;
                // This confirmation asks before saving over the current file. Any answer other
                // than Yes cancels without touching the file.
                Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, ks, Properties.Resources.CMNbtnCanccel, Properties.Resources.CMNbtnSave, true, false, true);
                DialogResult ret = fm.ShowDialog();
                fm.Dispose();
                if (ret != DialogResult.Yes)
                {
                    return CommonDefine.SYNETIX_RESULT.CANCEL;
                }
                _paramEditInfo.Comment = comment;
            }
            try
            {
                // The folder is created on demand. Any exception here is shown as the same error
                // as a failed write and returns NG.
                if (Directory.Exists(_FileFolder) == false)
                {
                    Directory.CreateDirectory(_FileFolder);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.MSG_CEC02, Properties.Resources.CMNstrMsgCaptionPmtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            //保存
            if (CommonDefine.SaveParameter(_FileFolder + System.IO.Path.DirectorySeparatorChar + _dispFileName + CommonDefine.EXT_PRAM, _paramEditInfo) == false)
            {
                MessageBox.Show(Properties.Resources.MSG_CEC02, Properties.Resources.CMNstrMsgCaptionPmtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // res is a field of the class, so it keeps the last result after the method
                // returns.
                res = CommonDefine.SYNETIX_RESULT.NG;
                return res;
            }
            Form_MessageDialog fm1 = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionFileCeration, Properties.Resources.MSG_FHD01, Properties.Resources.CMNbtnOK, SystemIcons.Information, "", false);
            fm1.ShowDialog();
            fm1.Dispose();
            // The saved name and comment are handed back through the ref parameters only after a
            // successful write. On every earlier return, the caller's values stay as they were.
            pname = _dispFileName;
            comment = _paramEditInfo.Comment;
            // CT/DT tuning is reinitialised only after an overwrite save, not after a preset save.
            if (false == bAddToPreset)
            {
                InitCTDTTune();
            }
            // After a successful save, both editing flags are cleared so the control no longer
            // counts as holding unsaved changes.
            bEditing = false;
            bEditingBfo = false;
            res = CommonDefine.SYNETIX_RESULT.OK;
            return res;
        }
        //ディスクの読込
        public CommonDefine.SYNETIX_RESULT LoadDisc()
        {
            // Reads the file named by _FileFolder and _dispFileName into a fresh ParameterInfo.
            // Either a read failure or a range-check failure returns NG and leaves the current
            // edit copies untouched.
            ParameterInfo paramLoad = new ParameterInfo();
            if (false == CommonDefine.LoadParameter(_FileFolder + System.IO.Path.DirectorySeparatorChar + _dispFileName + CommonDefine.EXT_PRAM, ref paramLoad))
            {
                MessageBox.Show(Properties.Resources.MSG_CEC03, Properties.Resources.CMNstrMsgCaptionPmtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                res = CommonDefine.SYNETIX_RESULT.NG;
                return res;
            }
            res = RangeCheckParameterInfo(paramLoad);
            if (res == CommonDefine.SYNETIX_RESULT.NG)
            {
                MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionPmtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            // Alpha/beta defaults are filled in only when ToolModelType is a valid index into
            // ListModelType. A loaded set with -1 or an out-of-range type keeps its values as
            // read.
            if (paramLoad.ToolModelType >= 0 && paramLoad.ToolModelType < CommonDefine.ListModelType.Count)
            {
                CommonDefine.GetDefaultValToAlphaBeta(ref paramLoad);
            }
            // Two separate clones are made, one to edit and one as the undo baseline, so later
            // edits leave the baseline unchanged.
            _paramEditInfo = paramLoad.Clone();
            _paramBeforeEditInfo = paramLoad.Clone();
            return CommonDefine.SYNETIX_RESULT.OK;
        }
        //初期化
        public CommonDefine.SYNETIX_RESULT Initialize(ref ParameterInfo pInfo, bool bDisplay = false)
        {
            // With bDisplay, the edit copy and the baseline are also reset to the model defaults
            // and the GUI is redrawn. Without it, only the caller receives a copy.
            if (bDisplay)
            {
                _paramEditInfo = _initParam.Clone();
                _paramBeforeEditInfo = _initParam.Clone();
                ApplyGUI(true);
            }
            // pInfo always receives its own clone of _initParam, whether or not the display was
            // reset.
            pInfo = _initParam.Clone();
            return CommonDefine.SYNETIX_RESULT.OK;
        }
        //表示だけ全部クリア
        //GUI表示、前の情報をクリアさせる必要あり
        public void DispClear()
        {
            //パネルオブジェクト全体を非表示にする
            for (int i = 0; i < _lstPanel.Count; i++)
            {
                // Panels are only hidden, not emptied. The values stay in the controls until the
                // next ApplyGUI.
                _lstPanel[i].Visible = false;
            }
            bEditing = false;
            bEditingBfo = false;
        }
        /// <summary>
        /// リストから選択した施工表を表示する
        /// </summary>
        /// <param name="stPinfo"></param>=リストで選択した内容
        /// <param name="clsTI"></param>=非接続時表示するかつ接続時用
        /// <param name="comment"></param>=コメントを更新して戻る用の変数
        /// <returns></returns>成功したかどうか
        public CommonDefine.SYNETIX_RESULT SelectList(UserControl_HistoryList.HistParaListInfo stPinfo, ToolInformation clsTI, ref string comment)
        {
            // Editing flags are cleared first, so even a failed load leaves the control marked as
            // unedited.
            bEditing = false;
            bEditingBfo = false;
            CommonDefine.SYNETIX_RESULT ret = CommonDefine.SYNETIX_RESULT.OK;
            UserControl_HistoryList.HistParaListInfo stPInfo = stPinfo;
            _iTypeDisp = stPInfo.iType;
            // Connect takes the parameters from the connected tool. History loads the file whose
            // name is the list entry's tag title. Any other type keeps the current edit copy and
            // continues with ret still OK.
            switch (_iTypeDisp)
            {
                //接続時
                case (int)editTypeParam.Connect:
                    ret = ConnectTool(clsTI.ParameterInfo, true);
                    break;
                //過去の履歴
                case (int)editTypeParam.History:
                    _dispFileName = stPInfo.strTagTitle;
                    ret = LoadDisc();
                    break;
            }
            //load失敗処理
            if (ret == CommonDefine.SYNETIX_RESULT.NG)
            {
                // On a failed load, every panel is hidden rather than showing stale values.
                DispClear();
            }
            else
            {
                int type = _paramEditInfo.ToolModelType;
                editListParamRange = CommonDefine.GetParameterRange(type);
                //Variation有無設定
                SetNonValidValue();
                comment = _paramEditInfo.Comment;
                //未切断時
                if (type == -1)
                {
                    ApplyGUI(false);
                }
                else
                {
                    // In the connected case these steps are skipped, and the values from
                    // ConnectTool are shown as they are.
                    if (_iTypeDisp != (int)editTypeParam.Connect)
                    {
                        CommonDefine.IsIndividualVariation(type);
                        comboBox_SocketLength.Items.Clear();
                        comboBox_SocketLength.Items.AddRange(CommonDefine.ListSocketLength.ToArray());
                        // The stored socket index is clamped to the last item of the list before
                        // it is used as SelectedIndex. For example, a stored 5 with three list
                        // entries becomes 2.
                        if (_paramEditInfo.TorqueSocketLength >= CommonDefine.ListSocketLength.Count)
                        {
                            _paramEditInfo.TorqueSocketLength = CommonDefine.ListSocketLength.Count - 1;
                        }
                        comboBox_SocketLength.SelectedIndex = _paramEditInfo.TorqueSocketLength;
                        // LoadInitParameter runs after the socket index is fixed, because it reads
                        // the shut-off speed at that index.
                        LoadInitParameter(type);
                        InitCTDTTune();
                    }
                    //各項目使用可非を判定して表示
                    ApplyGUI(true);
                }
            }
            return ret;
        }
        /// <summary>
        /// リストから選択した施工表を表示する：TOPから呼び出し専用
        /// </summary>
        /// <param name="clsPI"></param>=リストで選択した内容
        public void SelectList(ParameterInfo clsPI)
        {
            bEditing = false;
            bEditingBfo = false;
            _paramEditInfo = clsPI.Clone();
            _paramBeforeEditInfo = clsPI.Clone();
            connectToolNumIndex = _paramEditInfo.ToolModelType;
            //トルクFTチューン
            InitCTDTTune();
            //GUIを更新
            ApplyGUI(true);
        }
        //オプションのGUIからの項目表示を変更
        public void ChangeOption(SettingInfo clsSInfo)
        {
            SettingInfo stOpInfo = clsSInfo;
            // Unit conversion and text-box refresh run only when the unit actually changed, so
            // values are not converted twice.
            if (stOpInfo.Unit != _iCurrentUnitNo)
            {
                ChangeTorqueValUnit(stOpInfo.Unit);
                ChangeTorqueValToTextBox();
            }
            // The seven flags are indexed in the same order as ArrayPanelName, which DispParamItem
            // walks from 0 to 6.
            _lstDispParamItem[0] = stOpInfo.ShowTorque;
            _lstDispParamItem[1] = stOpInfo.ShowAngle;
            _lstDispParamItem[2] = stOpInfo.ShowSnugPoint;
            _lstDispParamItem[3] = stOpInfo.ShowRPM;
            _lstDispParamItem[4] = stOpInfo.ShowGraph;
            _lstDispParamItem[5] = stOpInfo.ShowSupportFeatures;
            _lstDispParamItem[6] = stOpInfo.ShowOthers;
            bOffsetShow = stOpInfo.ShowParamOffsetCTDT;
            bTargetWorkShow = stOpInfo.ShowTargetWork_param;
            // DispParamItem restacks the panels and resizes the control from these flags. The same
            // list is then published to CommonDefine.ListPanelDisp.
            DispParamItem();
            CommonDefine.ListPanelDisp = _lstDispParamItem;

            //LANGUAGE更新
            SetAllTextInForm();

            //主に文字のサイズを更新
            RelocationByLanguage();

            //再描画
            Refresh();
        }
        public void INIT_DTFineTune()
        {
            InitCTDTTune();
        }
        /// <summary>
        /// Copies the current texts of each radio-button group into string lists and publishes each
        /// list to CommonDefine. Each list keeps the index order of its radio buttons.
        /// </summary>
        public void CreateRadioButtonText()
        {
            //==使用モードラジオボタンのテキストを作る==
            if (_listTextToolMode.Count != 0)
            {
                _listTextToolMode.Clear();
            }
            for (int i = 0; i < _listRadioBtnToolMode.Count; i++)
            {
                // A null entry in the tool-mode group still adds an empty string, so each text
                // stays at the same index as its radio button.
                if (_listRadioBtnToolMode[i] != null)
                {
                    _listTextToolMode.Add(_listRadioBtnToolMode[i].Text);
                }
                else
                {
                    _listTextToolMode.Add("");
                }
            }
            CommonDefine.ListToolMode = _listTextToolMode;
            //==スナグポイント検出モードラジオボタンのテキストを作る==
            if (_listTextSnugMode.Count != 0)
            {
                _listTextSnugMode.Clear();
            }
            // Unlike the tool-mode group, this loop and the three below read Text directly and
            // need every entry in their radio-button lists to be non-null.
            for (int i = 0; i < _listRadioBtnSnugMode.Count; i++)
            {
                _listTextSnugMode.Add(_listRadioBtnSnugMode[i].Text);
            }
            CommonDefine.ListSnugMethod = _listTextSnugMode;

            //==データ保存タイミングラジオボタンのテキストを作る
            if (_listTextStoreTiming.Count != 0)
            {
                _listTextStoreTiming.Clear();
            }
            for (int i = 0; i < _listRadioBtnStoreTiming.Count; i++)
            {
                _listTextStoreTiming.Add(_listRadioBtnStoreTiming[i].Text);
            }
            CommonDefine.ListStoreTiming = _listTextStoreTiming;
            //==山越し/飛ばし確認ラジオボタンのテキストを作る
            if (_listTextCrossThread.Count != 0)
            {
                _listTextCrossThread.Clear();
            }
            for (int i = 0; i < _listRadioBtnCrossThread.Count; i++)
            {
                _listTextCrossThread.Add(_listRadioBtnCrossThread[i].Text);
            }
            CommonDefine.ListCrossThreadReduction = _listTextCrossThread;
            //==完了通知ラジオボタンのテキストを作る
            if (_listTextBuzzer.Count != 0)
            {
                _listTextBuzzer.Clear();
            }
            for (int i = 0; i < _listRadioBtnBuzzer.Count; i++)
            {
                _listTextBuzzer.Add(_listRadioBtnBuzzer[i].Text);
            }
            CommonDefine.ListBuzzer = _listTextBuzzer;
        }
        //不揮発性はConfirmはなし
        public void ChangeComment(string strCmnt)
        {
            // Only the comment changes, without validation or confirmation, and the control is
            // marked as edited.
            _paramEditInfo.Comment = strCmnt;
            bEditing = true;
        }
        //TextBoxが更新されたとき
        public CommonDefine.SYNETIX_RESULT EditParameTextAll()
        {
            if (false == TextBox_AllCheck())
            {
                MessageBox.Show(Properties.Resources.MSG_FHD02, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            if (SetParameterInfo(false) == CommonDefine.SYNETIX_RESULT.NG)
            {
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            string sErrText = "";
            // Failure handling matches Save: only the first matching torque box is highlighted,
            // and CT and DT are always highlighted.
            if (false == CommonDefine.CheckCTDT(editListParamRange, _paramEditInfo.TorqueOffsetCT, _paramEditInfo.TorqueOffsetDT, _paramEditInfo, ref sErrText))
            {
                this.Enabled = false;
                MessageBox.Show(sErrText, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Enabled = true;
                if (sErrText.Contains(Properties.Resources.UPRlblShutOffTorque))
                {
                    textBox_TorqueTargetValue.BackColor = CommonDefine.TbAttentionColor;
                }
                else if (sErrText.Contains(Properties.Resources.UPRlblUpperTorqueLimit))
                {
                    textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
                }
                else if (sErrText.Contains(Properties.Resources.UPRlblLowerTorqueLimit))
                {
                    textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;
                }
                textBox_TorqueOffsetCT.BackColor = CommonDefine.TbAttentionColor;
                textBox_TorqueOffsetDT.BackColor = CommonDefine.TbAttentionColor;
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            else
            {
                textBox_TorqueTargetValue.BackColor = CommonDefine.TbNormalColor;
                textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
                textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
                textBox_TorqueOffsetCT.BackColor = CommonDefine.TbNormalColor;
                textBox_TorqueOffsetDT.BackColor = CommonDefine.TbNormalColor;
                return CommonDefine.SYNETIX_RESULT.OK;
            }
        }
        //トルグラフから設定可能ボタンのアクティブ、非アクティブの切替えを可能にする
        public void EnableSelectFromGraph(bool bE)
        {
            // The flag is stored for use elsewhere. The snug-point panel and the graph button turn
            // on only when this flag is true and the snug-point-input radio button is checked.
            bSelectFromGraphButton = bE;
            if (bE == true)
            {
                radioButton_SnugPointInput.Enabled = true;
                if (radioButton_SnugPointInput.Checked == true)
                {
                    panel_SnugPointInput.Enabled = true;
                    button_SelectFromGraph.Enabled = true;
                }
                else
                {
                    panel_SnugPointInput.Enabled = false;
                    button_SelectFromGraph.Enabled = false;
                }
            }
            else
            {
                radioButton_SnugPointInput.Enabled = false;
                panel_SnugPointInput.Enabled = false;
                button_SelectFromGraph.Enabled = false;
            }
        }
        //トルグラフからシミュレートボタンのアクティブ、非アクティブの切替えを可能にする
        public void EnableSimulate(bool bE)
        {
            // Only the simulate button changes. The selection state of the other graph-related
            // controls is left as it is.
            button_TorqueSimulate.Enabled = bE;
        }

        //型式の初期値を読み込む
        public void LoadInitParameter(int type)
        {
            ParameterInfo paramLoad = new ParameterInfo();
            if (CommonDefine.ReadParameterInfoFromFile(type, ref paramLoad) == CommonDefine.SYNETIX_RESULT.NG)
            {
                // If the defaults file cannot be read, a warning is shown and the ParameterInfo
                // defaults are used instead, with the model type set and ToolMode forced to 1.
                MessageBox.Show(Properties.Resources.MSG_UPR01, Properties.Resources.CMNstrMsgCaptionPmtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                //上記で失敗した場合はParameter内のデフォルト使用
                paramLoad.ToolModelType = type;
                paramLoad.ToolMode = 1;
            }
            //シャットオフトルク
            CommonDefine.MakeShutOffParamList(CommonDefine.ListModelGroup[type]);
            paramLoad.ConstantSpeedControlSpeed = CommonDefine.lstShutOffParam[paramLoad.TorqueSocketLength];
            //保存しとく
            _initParam = paramLoad.Clone();
            CommonDefine.InitParamData = paramLoad.Clone();
            GetTorqueFineTuneValuParamVal();
        }

        //スナグポイント検出渡し
        public void SetSnugPointValues(int iSPmode, double dSPNmdeg, double dSPangle)
        {
            // Writes the three snug-point values into the edit copy only. ApplySnugPoint then
            // shows them.
            _paramEditInfo.SnugMode = iSPmode;
            _paramEditInfo.SnugDetectThresh = dSPNmdeg;
            _paramEditInfo.SnugDetectStartAngle = dSPangle;
            ApplySnugPoint();
        }
        //オフセット値更新
        public void SetOffsetValues(Form_Offset.OffsetValues stOV)
        {
            // Each offset value is written to both the edit copy and _paramCurrentToolInfo so the
            // two stay in step. The display is then refreshed through ApplyTorquData.
            _paramEditInfo.TorqueTarget = stOV.dTargetTorque;
            _paramEditInfo.TorqueSocketLength = stOV.iSocketLength;
            _paramEditInfo.BoltSize = stOV.iBoltSize;
            _paramEditInfo.ConstantSpeedControlSpeed = stOV.iConstantSpeed;
            _paramEditInfo.HitsNumber = stOV.iHitsNumber;
            _paramEditInfo.TorqueOffsetCT = stOV.dCT;
            _paramEditInfo.TorqueOffsetDT = stOV.dDT;
            _paramEditInfo.IndividualVariationFlag = stOV.bIdVariation;

            _paramCurrentToolInfo.TorqueTarget = stOV.dTargetTorque;
            _paramCurrentToolInfo.TorqueSocketLength = stOV.iSocketLength;
            _paramCurrentToolInfo.BoltSize = stOV.iBoltSize;
            _paramCurrentToolInfo.ConstantSpeedControlSpeed = stOV.iConstantSpeed;
            _paramCurrentToolInfo.HitsNumber = stOV.iHitsNumber;
            _paramCurrentToolInfo.TorqueOffsetCT = stOV.dCT;
            _paramCurrentToolInfo.TorqueOffsetDT = stOV.dDT;
            _paramCurrentToolInfo.IndividualVariationFlag = stOV.bIdVariation;

            ApplyTorquData();
        }

        //元に戻る
        public void UndoEditing()
        {
            bEditing = false;
            bEditingBfo = false;
            // Restores the edit copy from the baseline set by the last load or selection.
            // connectToolNumIndex, tuning and the GUI then follow the restored model type.
            _paramEditInfo = _paramBeforeEditInfo.Clone();
            connectToolNumIndex = _paramEditInfo.ToolModelType;
            //トルクFTチューン
            InitCTDTTune();
            //GUIを更新
            ApplyGUI(true);
        }
        //切断時に子FormにClose命令を出す
        public void ToolDisconnect()
        {
            //コンフィグから
            if (fmConfParam != null)
            {
                fmConfParam.ForcedClose();
            }
        }
        //子フォームのCloseメソッド
        public void CloseFormAddPreset()
        {
            // Close, Dispose and setting the field to null in this order lets a later call skip a
            // form that is already released.
            if (fmAddPreset != null)
            {
                fmAddPreset.Close();
                fmAddPreset.Dispose();
                fmAddPreset = null;
            }
        }

        //工具型號菜單
        private void Create_ContextMenuStrip_ModelType()
        {
            // Each model type becomes a top-level item with trailing spaces, and every sub-type is
            // added under every model. Clicking a sub-item runs ToolStripMenuItemSub_Click.
            for (int i = 0; i < listDispModelType.Count; i++)
            {
                ToolStripMenuItem btn = new ToolStripMenuItem(listDispModelType[i] + "      ");
                for (int j = 0; j < listDispSubType.Count; j++)
                {
                    ToolStripMenuItem sub = new ToolStripMenuItem(listDispSubType[j], null, this.ToolStripMenuItemSub_Click);
                    btn.DropDownItems.Add(sub);
                }
                btn.DropDown.BackColor = CommonDefine.TbNormalColor;
                contextMenuStrip_ModelType.Items.Add(btn);
            }
        }
        //表示項目
        private void DispParamItem()
        {
            // The model-type and mode panels are always shown. Only the seven optional panels
            // depend on the flags.
            panel_ModelType.Visible = true;
            panel_Mode.Visible = true;
            // Visible panels are stacked from iLocation_Y_Start with iInterval between them. For
            // example, start 10, interval 5 and visible heights 50 and 30 put the panels at 10 and
            // 65, giving locY = 100.
            int locY = iLocation_Y_Start;
            for (int i = 0; i < 7; i++)
            {
                // A panel is matched only by the exact name "panel_" plus its ArrayPanelName
                // entry. If no panel matches, that section adds no height.
                string strPanel = "panel_" + ArrayPanelName[i];
                foreach (Panel tmpPanel in _lstPanel)
                {
                    Panel pnl = (Panel)tmpPanel;
                    if (strPanel == pnl.Name)
                    {
                        if (_lstDispParamItem[i] == true)
                        {
                            pnl.Location = new System.Drawing.Point(1, locY);
                            pnl.Visible = true;
                            locY += pnl.Size.Height + iInterval;
                            pnl.Visible = true;
                        }
                        else
                        {
                            pnl.Visible = false;
                        }
                        break;
                    }
                }
            }
            // The control's height is set to the bottom of the last stacked panel plus one
            // interval.
            this.Height = locY;
            // The offset and target-work panels are outside the stacking loop, so their visibility
            // changes without moving other panels.
            panel_Offset.Visible = bOffsetShow;
            panel_TargetWork.Visible = bTargetWorkShow;
        }
        //checkedなラジオボタンに対応して数値を返す
        private int getChekedRadioButtonTagNo(Panel panel)
        {
            int iNo = 99;
            foreach (Control ctrl in panel.Controls)
            {
                // This is an exact type comparison, so controls of a type derived from RadioButton
                // are skipped. Each Tag checked must hold an integer string, or int.Parse throws.
                if (ctrl.GetType().Equals(typeof(RadioButton)))
                {
                    RadioButton rb = (RadioButton)ctrl;
                    if (rb.Checked == true)
                    {
                        iNo = int.Parse((string)rb.Tag);
                        break;
                    }
                }
            }
            return iNo;
        }
        //Tagの値でラジオボタンのChack設定
        private void SetChekedRadioButton(Panel panel, int tagNo)
        {
            // Radio buttons are unchecked one by one until the one whose Tag equals tagNo is found
            // and checked. If none matches, every radio button in the panel ends up unchecked.
            foreach (Control ctrl in panel.Controls)
            {
                if (ctrl.GetType().Equals(typeof(RadioButton)))
                {
                    RadioButton rb = (RadioButton)ctrl;
                    rb.Checked = false;
                    if (int.Parse((string)rb.Tag) == tagNo)
                    {
                        rb.Checked = true;
                        break;
                    }
                }
            }
        }

        //==============================================================
        // ComboBox
        //==============================================================
        //コンボボックスの描画
        private void comboBox_Peram_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonDefine.ComboBox_DrawItem(sender, e, false);
        }

        //==============================================================
        // ModelType
        //==============================================================

        private void comboBox_ModelType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Handles a model picked in the combo box. The model index is used both as the
            // wireless-support index and as the range and defaults index.
            RBCB_Clicked(sender, e);
            this.button_Default.Enabled = true;
            int iModelIndex = this.comboBox_ModelType.SelectedIndex;
            // The qualifier radio button is enabled only for models with wireless support. The
            // communication-mode handler is then rerun so the store-timing option follows the
            // current state.
            if (CommonDefine.ListWirelessSupport[iModelIndex] == true)
            {
                this.radioButton_Qualifier.Enabled = true;
                this.radioButton_Qualifier.ForeColor = CommonDefine.LblNormalForeColor;
            }
            else
            {
                this.radioButton_Qualifier.Enabled = false;
                this.radioButton_Qualifier.ForeColor = CommonDefine.LblInvalidForeColor;
            }
            CommunicationMode_CheckedChanged(this.radioButton_Qualifier, e);

            editListParamRange = CommonDefine.GetParameterRange(iModelIndex);
            SetNonValidValue();
            //表示用項目を編集するのでメニューコードの前に入れる
            LoadInitParameter(iModelIndex);
            // Outside the connected case, the user chooses whether to reset every value to the new
            // model's defaults. With No, the existing values stay and only the model-specific
            // fields below are replaced.
            if (_iTypeDisp != (int)editTypeParam.Connect)
            {
                //リストからよばれた時
                string ss = Properties.Resources.MSG_UPR07 + Environment.NewLine + Properties.Resources.MSG_UPR08;
                Form_MessageDialog fm1 = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, ss, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES
                    , true, false, true);
                DialogResult ret = fm1.ShowDialog();
                fm1.Dispose();
                if (ret == DialogResult.Yes)
                {
                    _paramEditInfo = _initParam.Clone();
                    _paramEditInfo.ToolMode = 1;
                    //各項目使用可非を判定して表示
                    ApplyGUI(true);
                }
            }
            //存在しない変数にアクセスしようとしたときの保険
            TextBox_AllCheck();
            //ツールタイプは固有のもの
            _paramEditInfo.ToolModelType = iModelIndex;
            _paramEditInfo.CTalpha = _initParam.CTalpha;
            _paramEditInfo.DTbeta = _initParam.DTbeta;
            //もしかしたら初めかも
            if (_editToolType != CommonDefine.ListModelGroup[iModelIndex])
            {
                //シャットオフトルク：前回使用シャットオフスピードを表示
                _editToolType = CommonDefine.ListModelGroup[iModelIndex];
            }
            //ソケット長さ
            comboBox_SocketLength.Items.Clear();
            comboBox_SocketLength.Items.AddRange(CommonDefine.ListSocketLength.ToArray());
            //ソケット長さに合わせてシャットオフトルク項目を作る
            CommonDefine.MakeShutOffParamList(_editToolType);
            //フレーム！=スピンドルの時ソケット長さを追加するので
            if (_paramEditInfo.TorqueSocketLength >= CommonDefine.ListSocketLength.Count)
            {
                _paramEditInfo.TorqueSocketLength = CommonDefine.ListSocketLength.Count - 1;
            }
            comboBox_SocketLength.SelectedIndex = _paramEditInfo.TorqueSocketLength;
            _paramEditInfo.ConstantSpeedControlSpeed = CommonDefine.lstShutOffParam[_paramEditInfo.TorqueSocketLength];
            //バックカラーを標準に変更
            this.comboBox_ModelType.BackColor = CommonDefine.TbNormalColor;
            // The variation checkbox, snug-level combo box and its label and picture are enabled
            // only when the model defaults report individual variation.
            bool bIV = _initParam.IndividualVariation;
            this.checkBox_Variation.Enabled = bIV;
            this.comboBox_SnugLevel.Enabled = bIV;
            this.pictureBox_SnugLevel.Visible = bIV;
            this.label_SnugLevel.Enabled = bIV;
            //トルクFTチューン
            InitCTDTTune();
            // Set after all model-dependent values are rebuilt. Other code of the class can read
            // it to see that the model changed.
            bToolModelChanged = true;
        }

        private void label_ModelType_Click(object sender, EventArgs e)
        {
            // The menu opens relative to panel_ModelNumberSet just below the label. For example, a
            // label at Y 20 with height 24 puts it at Y 43.
            Point p = label_ModelType.Location;
            p.Y += label_ModelType.Height - 1;
            contextMenuStrip_ModelType.Show(panel_ModelNumberSet, p);
        }
        private void label_v_Click(object sender, EventArgs e)
        {
            label_ModelType_Click(sender, e);
        }
        //菜単項目
        private void ToolStripMenuItemSub_Click(object sender, EventArgs e)
        {
            // Handles a model picked from the context menu. It follows the same steps as the
            // combo-box handler, but looks the model index up by name.
            RBCB_Clicked(sender, e);
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            // The parent item's trailing spaces are trimmed before joining. For example, "X      "
            // and "Y" give "XY", which must appear in ListModelType for the lookup.
            string strModelName = tsmi.OwnerItem.Text.Trim() + tsmi.Text;
            label_ModelType.Text = strModelName;
            int iModelIndex = CommonDefine.ListModelType.IndexOf(strModelName);
            if (CommonDefine.ListWirelessSupport[iModelIndex] == true)
            {
                this.radioButton_Qualifier.Enabled = true;
                this.radioButton_Qualifier.ForeColor = CommonDefine.LblNormalForeColor;
            }
            else
            {
                this.radioButton_Qualifier.Enabled = false;
                this.radioButton_Qualifier.ForeColor = CommonDefine.LblInvalidForeColor;
            }
            CommunicationMode_CheckedChanged(this.radioButton_Qualifier, e);

            editListParamRange = CommonDefine.GetParameterRange(iModelIndex);
            SetNonValidValue();
            //表示用項目を編集するのでメニューコードの前に入れる
            LoadInitParameter(iModelIndex);
            if (_iTypeDisp != (int)editTypeParam.Connect)
            {
                //リストからよばれた時
                string ss = Properties.Resources.MSG_UPR07 + Environment.NewLine + Properties.Resources.MSG_UPR08;
                Form_MessageDialog fm1 = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, ss, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES
                    , true, false, true);
                DialogResult ret = fm1.ShowDialog();
                fm1.Dispose();
                if (ret == DialogResult.Yes)
                {
                    _paramEditInfo = _initParam.Clone();
                    _paramEditInfo.ToolMode = 1;
                    //各項目使用可非を判定して表示
                    ApplyGUI(true);
                }
            }
            //存在しない変数にアクセスしようとしたときの保険
            TextBox_AllCheck();
            //ツールタイプは固有のもの
            _paramEditInfo.ToolModelType = iModelIndex;
            _paramEditInfo.CTalpha = _initParam.CTalpha;
            _paramEditInfo.DTbeta = _initParam.DTbeta;
            //もしかしたら初めかも
            if (_editToolType != CommonDefine.ListModelGroup[iModelIndex])
            {
                //シャットオフトルク：前回使用シャットオフスピードを表示
                _editToolType = CommonDefine.ListModelGroup[iModelIndex];
            }
            //ソケットに合わせてシャットオフトルク項目を作る
            CommonDefine.MakeShutOffParamList(_editToolType);
            // This path keeps the existing socket-length combo items and only clamps the stored
            // index before looking up the shut-off speed.
            if (_paramEditInfo.TorqueSocketLength >= CommonDefine.ListSocketLength.Count)
            {
                _paramEditInfo.TorqueSocketLength = CommonDefine.ListSocketLength.Count - 1;
            }
            _paramEditInfo.ConstantSpeedControlSpeed = CommonDefine.lstShutOffParam[_paramEditInfo.TorqueSocketLength];

            //バリエーションがあるかどうか
            bool bIV = _initParam.IndividualVariation;
            // Unlike the combo-box handler, this path also copies the variation flags and snug
            // judgment level from the defaults. The snug-level selection is forced to 0 when the
            // model has no variation.
            _paramEditInfo.IndividualVariation = bIV;
            _paramEditInfo.IndividualVariationFlag = _initParam.IndividualVariationFlag;
            _paramEditInfo.SnugJudgmentLevel = _initParam.SnugJudgmentLevel;
            comboBox_SnugLevel.SelectedIndex = 0;
            if (bIV)
            {
                comboBox_SnugLevel.SelectedIndex = _paramEditInfo.SnugJudgmentLevel;
            }
            comboBox_SnugLevel.Enabled = bIV;
            //トルクFTチューン
            InitCTDTTune();
            bToolModelChanged = true;
        }

        private void comboBox_Param_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A committed selection restores the normal background, clearing any attention colour
            // set earlier.
            RBCB_Clicked(sender, e);
            ComboBox cb = (ComboBox)sender;
            cb.BackColor = CommonDefine.TbNormalColor;
        }

        private void CommunicationMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the radio button that became checked does anything. The unchecked side of the
            // change is ignored.
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked == true)
            {
                int iNo = int.Parse((string)rb.Tag);
                // Tag 0 enables the send-after-complete store-timing option. Every other
                // communication mode disables it and greys its text.
                if (iNo == 0)
                {
                    this.radioButton_SendStoreTimingAfterComplete.Enabled = true;
                    this.radioButton_SendStoreTimingAfterComplete.ForeColor = CommonDefine.LblNormalForeColor;
                }
                else
                {
                    this.radioButton_SendStoreTimingAfterComplete.Enabled = false;
                    this.radioButton_SendStoreTimingAfterComplete.ForeColor = CommonDefine.LblInvalidForeColor;
                }
                // Every non-null tool-mode radio button gets its normal background back whenever a
                // communication mode is selected.
                for (int i = 0; i < _listRadioBtnToolMode.Count; i++)
                {
                    if (_listRadioBtnToolMode[i] != null)
                    {
                        _listRadioBtnToolMode[i].BackColor = CommonDefine.CtrlNormalColor;
                    }
                }
            }
        }
    }
}
