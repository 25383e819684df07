/*
 * Helper methods of a parameter-editing user control that move tightening settings between the
 * edited ParameterInfo (_paramEditInfo) and the form's text boxes, check boxes, radio buttons and
 * combo boxes. Torque is converted with ChangeUnitTorqueVal for display and with ChangeNmTorqueVal
 * when stored. Each Set* method copies one group of controls into _paramEditInfo only when its
 * flag is true, while ChangeTorqueValToTextBox and ApplyModelType push values back to the form.
 * CheckData_RadioComboBtn validates selection indices and can colour the offending controls, and
 * SetNonValidValue loads the sentinel values used for switched-off limits from the range table.
 * The CT/DT fine-tune path expects GetTorqueFineTuneValuParamVal to run before InitCTDTTune, which
 * counts steps, narrows them with CommonDefine.CheckCTDT against a cloned parameter set and lays
 * out each track bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace SYNETIX
{
  /// <summary>
  /// パラメータ表示ユーザーコントロール
  /// </summary>
  public partial class UserControl_Parameter : UserControl
  {
    #region method

    /// <summary>
    /// 増し締めポイント入力モード時の
    /// トルク値変更イベントハンドラ
    /// </summary>
    private void ChangeTorqueValToTextBox()
    {
      // Refreshes the torque text boxes from _paramEditInfo, and does nothing while no edit info
      // is loaded. Main values use one decimal place (F1), while the snug threshold and the CT/DT
      // offsets use two (F2).
      if (_paramEditInfo == null)
      {
        return;
      }
      textBox_TorqueTargetValue.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueTarget).ToString("F1");
      if (checkBox_UpperTorqueLimit.Checked)
      {
        // A disabled limit shows the sentinel value set by SetNonValidValue instead of the stored
        // limit, and SetTorquData recognises that displayed value when it reads the box back.
        textBox_TorqueMax.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueMAXlimit).ToString("F1");
      }
      else
      {
        var val = CommonDefine._dTORQUE_UPPER_NON_VALID_VAL;
        textBox_TorqueMax.Text = CommonDefine.ChangeUnitTorqueVal(val).ToString("F1");
      }
      if (checkBox_LowerTorqueLimit.Checked)
      {
        textBox_TorqueMin.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueMINlimit).ToString("F1");
      }
      else
      {
        var val = CommonDefine._dTORQUE_LOWER_NON_VALID_VAL;
        textBox_TorqueMin.Text = CommonDefine.ChangeUnitTorqueVal(val).ToString("F1");
      }
      textBox_SnugPointDetectionThreshold.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.SnugDetectThresh).ToString("F2");
      textBox_SnugPointTorque.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.SnugPointTorque).ToString("F1");
      textBox_TorqueOffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueOffsetCT).ToString("F2");
      textBox_TorqueOffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueOffsetDT).ToString("F2");
      // The DT fine-tune box shows the current adjustment value, which DTFineTuneBase resets to 0,
      // rather than any field of _paramEditInfo.
      textBox_TorqueFineTuneDT.Text = CommonDefine.ChangeUnitTorqueVal(dDTAdjustTuneValue).ToString(FORMAT_TUNE_DT);
    }

    #region initialize

    /// <summary>
    /// ラジオボタンのタグを0からの連番で並んだリストを作る
    /// </summary>
    /// <param name="_panel"></param>
    /// <param name="lst"></param>
    private void CreateListRadioBtnName(Panel _panel, ref List<RadioButton> lst)
    {
      // Builds a list in which each index equals a radio button's integer Tag. It takes only the
      // direct children of the panel (non-recursive). Each pass looks for tag tIdx, and a missing
      // number leaves a null slot, so tags 0, 1 and 3 give [r0, r1, null, r3]. Every Tag must be a
      // numeric string, or Int32.Parse throws.
      lst.Clear();
      var tarList = new List<RadioButton>();
      CreateControlsList(_panel, ref tarList, false);
      int tIdx = 0;
      while (tarList.Count > 0)
      {
        bool hit = false;
        foreach (RadioButton r in tarList)
        {
          hit = false;
          if (Int32.Parse((string)r.Tag) == tIdx)
          {
            lst.Add(r);
            // The list is changed inside the foreach, and the break that follows ends the
            // enumeration before the next MoveNext, so no exception is raised.
            tarList.Remove(r);
            hit = true;
            break;
          }
        }
        if (!hit)
        {
          lst.Add(null);
        }
        tIdx++;
      }
    }

    /// <summary>
    /// モデルタイプの状態にかかわらず有効化したいパネル以外無効化する
    /// </summary>
    /// <param name="disp"></param>
    private void SetDispPanelExcModelType(bool disp)
    {
      // Enables or disables every panel in _lstPanel at once, except the one named
      // "panel_ModelType", which keeps its current state.
      foreach (var p in _lstPanel)
      {
        if (p.Name != "panel_ModelType")
        {
          p.Enabled = disp;
        }
      }
    }

    /// <summary>
    /// フォームのラジオボタンリストの生成
    /// </summary>
    /// <param name="Ctl"></param>
    /// <param name="lst"></param>
    /// <param name="dpt"></param>
    private void CreateControlsList<T>(Control Ctl, ref List<T> lst, bool dpt = true)
    {
      // Matches on the exact runtime type, so subclasses of T are not collected. When dpt is true,
      // only non-matching controls are searched recursively, and a matched control's own children
      // are skipped.
      foreach (Control c in Ctl.Controls)
      {
        if (c.GetType().Equals(typeof(T)))
        {
          lst.Add((T)(object)c);
        }
        else if (dpt)
        {
          CreateControlsList(c, ref lst);
        }
      }
    }


    #endregion

    #region SetTextInfo

    /// <summary>
    /// 編集情報からラジオボタンの行を選択する
    /// </summary>
    /// <param name="list"></param>
    private void SetRadioButtonUnCheck(List<RadioButton> list)
    {
      // Null entries are skipped because lists built by CreateListRadioBtnName keep null gaps for
      // unused tag numbers.
      foreach (RadioButton r in list)
      {
        if (r != null)
        {
          r.Checked = false;
        }
      }
    }

    #endregion

    

    /// <summary>
    /// テキストボックスのコントロールをリストに格納
    /// </summary>
    /// <returns></returns>
    private void LisCreateControl_Text(ref List<TextBox> lstTextBox)
    {
      // Appends the torque, angle, RPM, snug and support text boxes in this fixed order without
      // clearing the list first, so calling it twice duplicates the entries.
      lstTextBox.Add(textBox_TorqueTargetValue);
      lstTextBox.Add(textBox_TorqueMax);
      lstTextBox.Add(textBox_TorqueMin);
      lstTextBox.Add(textBox_TorqueOffsetCT);
      lstTextBox.Add(textBox_TorqueOffsetDT);
      lstTextBox.Add(textBox_AngleNoLoadMax);
      lstTextBox.Add(textBox_AngleNoLoadMin);
      lstTextBox.Add(textBox_AngleAfterSnugMax);
      lstTextBox.Add(textBox_AngleAfterSnugMin);
      lstTextBox.Add(textBox_RPMNoLoad);
      lstTextBox.Add(textBox_SnugPointTorque);
      lstTextBox.Add(textBox_SnugPointDetectionThreshold);
      lstTextBox.Add(textBox_SnugPointStartAngle);
      lstTextBox.Add(textBox_SupportRundownError);
      lstTextBox.Add(textBox_SupportRetightening);
      lstTextBox.Add(textBox_SupportSoftStartTiming);
      lstTextBox.Add(textBox_SupportSnugTorqueDelay);
    }


    /// <summary>
    /// 文字列から先頭の0を削除する（最後の1文字は残す）
    /// </summary>
    /// <param name="strDecimal">対象の文字列（先頭の0を削除した文字列で置き換える）</param>
    private void DecimalCheckInt(ref string strDecimal)
    {
      // Keeps at least the last character. For "007", i stops at 2 and the result is "7", and
      // "000" becomes "0". An empty string passes through unchanged because the loop bound is -1.
      string sStr = strDecimal;
      int iLen = sStr.Length - 1;
      int i = 0;
      for (i = 0; i < iLen; i++)
      {
        if (sStr.Substring(i, 1) != "0")
        {
          break;
        }
      }
      sStr = sStr.Substring(i, sStr.Length - i);
      strDecimal = sStr;
    }

    /// <summary>
    /// 最大値・最小値チェック
    /// </summary>
    /// <param name="maxTb">最大値用テキストボックスを指定</param>
    /// <param name="minTb">最小値用テキストボックスを指定</param>
    /// <returns>結果</returns>
    private CommonDefine.SYNETIX_RESULT TextBoxMaxMinCheck(TextBox maxTb, TextBox minTb)
    {
      // Equal values pass, and only min > max gives NG. Both boxes must hold parseable numbers, or
      // Double.Parse throws.
      CommonDefine.SYNETIX_RESULT ret = CommonDefine.SYNETIX_RESULT.OK;
      if (Double.Parse(minTb.Text) > Double.Parse(maxTb.Text))
      {
        ret = CommonDefine.SYNETIX_RESULT.NG;
      }
      return ret;
    }

    /// <summary>
    /// 無効値の設定
    /// </summary>
    private void SetNonValidValue()
    {
      // Copies the Max of each upper-limit item and the Min of each lower-limit item from the
      // range table into the CommonDefine sentinels. An item missing from the table leaves its
      // sentinel unchanged.
      int i = -1;
      //トルク
      i = editListParamRange.FindIndex(n => n.Item == "UpperLimitTorque");
      if (i > -1)
      {
        CommonDefine._dTORQUE_UPPER_NON_VALID_VAL = editListParamRange[i].Max;
      }
      i = editListParamRange.FindIndex(n => n.Item == "LowerLimitTorque");
      if (i > -1)
      {
        CommonDefine._dTORQUE_LOWER_NON_VALID_VAL = editListParamRange[i].Min;
      }
      //角度
      i = editListParamRange.FindIndex(n => n.Item == "AngleNLUpperLimit");
      if (i > -1)
      {
        CommonDefine._dANGLE_NL_UPPER_NON_VALID_VAL = editListParamRange[i].Max;
      }
      i = editListParamRange.FindIndex(n => n.Item == "AngleNLLowerLimit");
      if (i > -1)
      {
        CommonDefine._dANGLE_NL_LOWER_NON_VALID_VAL = editListParamRange[i].Min;
      }
      i = editListParamRange.FindIndex(n => n.Item == "AngleASUpperLimit");
      if (i > -1)
      {
        CommonDefine._dANGLE_AS_UPPER_NON_VALID_VAL = editListParamRange[i].Max;
      }
      i = editListParamRange.FindIndex(n => n.Item == "AngleASLowerLimit");
      if (i > -1)
      {
        CommonDefine._dANGLE_AS_LOWER_NON_VALID_VAL = editListParamRange[i].Min;
      }
    }

    /// <summary>
    /// ラジオボタン・コンボボックスに関わるデータのチェック
    /// 同時に項目の変更可否を判定する
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="toolcheck"></param>
    /// <returns></returns>
    private CommonDefine.SYNETIX_RESULT CheckData_RadioComboBtn(ref ParameterInfo pi, bool toolcheck = true)
    {
      // Each check runs even after an earlier one fails, so every bad control gets highlighted in
      // one pass. With toolcheck false, only the result and _editToolType are produced and no
      // colours change.
      int i = 0;
      var ret = CommonDefine.SYNETIX_RESULT.OK;
      bool b = true;
      //ツールタイプ
      i = pi.ToolModelType;
      // Only the upper bound is tested here, so -1 passes and becomes CONNECT_TOOL.UNKNOWN below.
      if (i >= CommonDefine.ListModelType.Count)
      {
        ret = CommonDefine.SYNETIX_RESULT.NG;
        if (toolcheck)
        {
          label_ModelType.BackColor = CommonDefine.TbAttentionColor;
        }
        b = false;
      }
      //ツールモード
      i = pi.ToolMode;
      if (i < 0 || i >= _listRadioBtnToolMode.Count)
      {
        ret = CommonDefine.SYNETIX_RESULT.NG;
        if (toolcheck)
        {
          for (int j = 0; j < _listRadioBtnToolMode.Count; j++)
          {
            // The tool-mode list can contain null gaps from tag numbering, so those slots are
            // skipped when colouring.
            if (_listRadioBtnToolMode[j] == null)
            {
              continue;
            }
            _listRadioBtnToolMode[j].BackColor = CommonDefine.TbAttentionColor;
          }
        }
      }
      // モード判定が出来たらモデルグループに変換
      if (b)
      {
        if (pi.ToolModelType != -1)
        {
          _editToolType = CommonDefine.ListModelGroup[pi.ToolModelType];
        }
        else
        {
          _editToolType = CommonDefine.CONNECT_TOOL.UNKNOWN;
        }
      }
      else
      {
        _editToolType = CommonDefine.CONNECT_TOOL.UNKNOWN;
      }
      //スナグポイントモード
      i = pi.SnugMode;
      if (i < 0 || i >= _listRadioBtnSnugMode.Count)
      {
        ret = CommonDefine.SYNETIX_RESULT.NG;
        if (toolcheck)
        {
          for (int j = 0; j < _listRadioBtnSnugMode.Count; j++)
          {
            _listRadioBtnSnugMode[j].BackColor = CommonDefine.TbAttentionColor;
          }
        }
      }
      //波形データの格納タイミング
      i = pi.WaveDataSaveTiming;
      if (i < 0 || i >= _listRadioBtnStoreTiming.Count)
      {
        ret = CommonDefine.SYNETIX_RESULT.NG;
        if (toolcheck)
        {
          for (int j = 0; j < _listRadioBtnStoreTiming.Count; j++)
          {
            _listRadioBtnStoreTiming[j].BackColor = CommonDefine.TbAttentionColor;
          }
        }
      }
      //斜めねじ補正の設定
      i = pi.CrossThreadReduction;
      if (i < 0 || i >= _listRadioBtnCrossThread.Count)
      {
        ret = CommonDefine.SYNETIX_RESULT.NG;
        if (toolcheck)
        {
          for (int j = 0; j < _listRadioBtnCrossThread.Count; j++)
          {
            _listRadioBtnCrossThread[j].BackColor = CommonDefine.TbAttentionColor;
          }
        }
      }
      //ブザーの設定
      i = pi.Buzzer;
      if (i < 0 || i >= _listRadioBtnBuzzer.Count)
      {
        ret = CommonDefine.SYNETIX_RESULT.NG;
        if (toolcheck)
        {
          for (int j = 0; j < _listRadioBtnBuzzer.Count; j++)
          {
            _listRadioBtnBuzzer[j].BackColor = CommonDefine.TbAttentionColor;
          }
        }
      }
      //ソケット長
      i = pi.TorqueSocketLength;
      // Socket length, bolt size and snug level are combo indices checked against the CommonDefine
      // lists that back those combo boxes.
      if (i < 0 || i >= CommonDefine.ListSocketLength.Count)
      {
        ret = CommonDefine.SYNETIX_RESULT.NG;
        if (toolcheck)
        {
          comboBox_SocketLength.BackColor = CommonDefine.TbAttentionColor;
        }
      }
      //ボルト呼びサイズ
      i = pi.BoltSize;
      if (i < 0 || i >= CommonDefine.ListBoltSize.Count)
      {
        ret = CommonDefine.SYNETIX_RESULT.NG;
        if (toolcheck)
        {
          comboBox_BoltSize.BackColor = CommonDefine.TbAttentionColor;
        }
      }
      //増し締め判定フィルタ
      i = pi.SnugJudgmentLevel;
      if (i < 0 || i >= CommonDefine.ListSnugJudgmentLevel.Count)
      {
        ret = CommonDefine.SYNETIX_RESULT.NG;
        if (toolcheck)
        {
          comboBox_SnugLevel.BackColor = CommonDefine.TbAttentionColor;
        }
      }

      return ret;
    }

    /// <summary>
    /// パラメータ情報の範囲内チェックと入力変更可否チェック
    /// </summary>
    /// <param name="pi"></param>
    /// <returns></returns>
    private CommonDefine.SYNETIX_RESULT RangeCheckParameterInfo(ParameterInfo pi)
    {
      // ラジオボタン・コンボボックスのチェック
      var ret = CheckData_RadioComboBtn(ref pi, false);
      // Uses the radio/combo check in silent mode (toolcheck false), so range checking can run
      // without recolouring the form. It returns NG at the first failing group.
      if (ret == CommonDefine.SYNETIX_RESULT.NG)
      {
        return ret;
      }

      
      return ret;
    }

    // CT・DTファインチューン
    #region GetTorqueFineTuneValuParamVal

    /// <summary>
    /// トルク・FineTuneCT値の取得
    /// </summary>
    private void GetTorqueFineTuneValuParamVal()
    {
      // CT
      iCTFineTuneLower = (int)_initParam.CTtuneLower;
      // Copies the CT and DT tuning settings from _initParam. The casts to int truncate the CT
      // bounds and step, and these fields must be set before CTFineTuneBase and DTFineTuneBase
      // divide by them.
      iCTFineTuneUpper = (int)_initParam.CTtuneUpper;
      iCTFineTuneStep = (int)_initParam.CTtuneStep;
      trackBar_FineTuneCT.LargeChange = _initParam.CTtuneLargeStep;

      // DT
      iDTAdjustmentRatio = _initParam.DTtuneRate;
      dDTFineTuneValue = _initParam.DTtuneVal;
      trackBar_FineTuneDT.LargeChange = _initParam.DTtuneLargeVal;
    }
    #endregion


    /// <summary>
    ///  UpDown用・トレドバー用のパラメータの決定
    /// </summary>
    /// <param name="trackBar"></param>
    /// <param name="iMin"></param>
    /// <param name="iMax"></param>
    /// <param name="labelZero"></param>
    private void BuildTrackBar(TrackBar trackBar, int iMin, int iMax, Label labelZero)
    {
      // 小さい目盛の目盛間隔を設定
      trackBar.TickFrequency = iMin;

      // 左端の値を設定
      trackBar.Minimum = -iMin;

      // 右端の値を設定
      trackBar.Maximum = iMax;

      // 出力調整 0の表示位置をプログラムで確定するぜ
      double dLeft = iMin / (double)(iMin + iMax);
      // The track bar runs from -iMin to iMax with ticks every iMin. The zero label is placed at
      // the same fraction of iZeroPosLength, measured from iZeroPointS: with iMin 5, iMax 5 and a
      // length of 200, dLeft is 0.5 and the offset is round(99), so the label moves 99 px right.
      double iOffSet = Math.Round(iZeroPosLength * dLeft - 1, 0, MidpointRounding.AwayFromZero);   // チョリサク調整
      labelZero.Location = new Point(iZeroPointS + (int)iOffSet, labelZero.Location.Y);             // ラベルの位置を調整
    }

    /// <summary>CT・DTチューン初回設定</summary>
    private void InitCTDTTune()
    {
      // The flag stays true while both track bars are rebuilt and is cleared afterwards. The
      // checks work on a clone, tempPi, so _paramEditInfo is not touched. Both offsets are read
      // first because DT is checked against the CT offset and CT against the DT offset.
      bFineTuneInitMode = true;   // ファインチューンモードを変化を防ぐためにオフに
      tempPi = _paramEditInfo.Clone();
      dOffsetDTValue = tempPi.TorqueOffsetDT;
      dOffsetCTValue = tempPi.TorqueOffsetCT;
      InitDTFineTune();
      InitCTFineTune();
      bFineTuneInitMode = false;
    }

    /// <summary>DTの設定</summary>
    private void InitDTFineTune()
    {
      // The order matters: the base step counts come first, then CheckCTDT narrows them, then the
      // narrowed iTrbDTMin and iTrbDTMax are applied. The bar is then reset to 0 so no adjustment
      // is active.
      DTFineTuneBase();
      AdjustDTTune(dOffsetCTValue);

      // トレードバの設定
      BuildTrackBar(trackBar_FineTuneDT, iTrbDTMin, iTrbDTMax, label_ZeroPosDT);
      trackBar_FineTuneDT.Value = 0;
      textBox_TorqueFineTuneDT.Text = trackBar_FineTuneDT.Value.ToString(FORMAT_TUNE_DT);
    }
    /// <summary>CTの設定</summary>
    private void InitCTFineTune()
    {
      // Same sequence as DT: ceiling step counts, then narrowing with CheckCTDT, then the track
      // bar is laid out at 0.
      CTFineTuneBase();
      AdjustCTTune(dOffsetDTValue);

      // トレードバの設定
      BuildTrackBar(trackBar_FineTuneCT, iTrbCTMin, iTrbCTMax, label_ZeroPosCT);
      trackBar_FineTuneCT.Value = 0;
      textBox_TorqueFineTuneCT.Text = trackBar_FineTuneCT.Value.ToString(FORMAT_TUNE_CT);
    }

    /// <summary>DT 足切り・上限の設定</summary>
    private void DTFineTuneBase()
    {
      // DT1ステップが微調整 SP時に0になる問題を修正
      dDTAdjustTuneValue = 0;

      // DTチューンの変化量
      dDTTuneVal = _paramEditInfo.TorqueTarget * iDTAdjustmentRatio / 100.0;

      // DTファインチューンの値の下限と上限
      dDTFineTuneValueMin = -dDTTuneVal;
      // The DT range is ±(target × ratio / 100), rounded to 2 places, so a target of 10 with a 5 %
      // ratio gives -0.5 to 0.5.
      dDTFineTuneValueMax = dDTTuneVal;

      // 小数点以下第3位を四捨五入する
      dDTFineTuneValueMin = Math.Round(dDTFineTuneValueMin, 2, MidpointRounding.AwayFromZero);
      dDTFineTuneValueMax = Math.Round(dDTFineTuneValueMax, 2, MidpointRounding.AwayFromZero);

      // UpDnのMaxとMinを決定
      // 例 AR-Tだと -1 ～ 1
      int i秤   = (int)(dDTFineTuneValue * 10);
      // The bounds are converted to step counts by ceiling division in tenths. With a step value
      // of 0.1, i秤 is 1, so 0.5 gives 5 steps. A bound of 0.55 gives 5 with remainder 0.5,
      // truncated to 0, so it stays 5 steps; a remainder of 1 or more adds a step.
      double m足切り = Math.Abs(dDTFineTuneValueMin);
      double m上限  = Math.Abs(dDTFineTuneValueMax);

      // 足切り
      int i余り = (int)((m足切り * 10) % i秤);
      int i足切り = (int)(m足切り * 10) / i秤;
      if (i余り != 0) i足切り += 1;
      // 例 足切り-0.01　＝　マイナス1ステップ
      iDTMin = i足切り;

      // 上限
      i余り = (int)((m上限 * 10) % i秤);
      int i上限 = (int)(m上限 * 10 / i秤);
      if (i余り != 0) i上限 += 1;
      // 例 足切り0.01 ＝　足切りと同じ
      iDTMax = i上限;
    }

    /// <summary>
    /// CTを変えなくして、DTが設定出来るか判定する
    /// DTを調整した場合、DTの調整値MaxとMinが決まる
    /// 調整値Maxと調整値Min、微調整値からDT微調整の上限と下限値を決める
    /// </summary>
    /// <param name="dAdjCT">元のアルゴリズムに寄らないCT値</param>
    private void AdjustDTTune(double dAdjCT)
    {
      // The track bar's max side subtracts i × step from the DT offset, and its min side adds i ×
      // step. Each side is kept at its full count if its extreme value passes CheckCTDT. Otherwise
      // it is stepped inward from count-1 down to 1, and the first passing count is used, or 0 if
      // none passes.
      string msg = "";

      // DT微調整の上限と下限値を求める
      // DTファインチューンの下限値と上限値をアルゴリズムの設定値の範囲に入れるために調整して、トレードバーの最小値と最大値を更新する
      CalcDTMinValADConversion(tempPi);

      int i下限 = iDTMin;
      int i上限 = iDTMax;
      double dDT = 0;
      dDTTuneValueCalcMin = dDTFineTuneValueMin;
      dDTTuneValueCalcMax = dDTFineTuneValueMax;
      double dADVal = Math.Round(dOffsetDTValue - dDTTuneValueCalcMax, 2, MidpointRounding.AwayFromZero);

      // 上限（最小値）の調整を行う
      if (!CommonDefine.CheckCTDT(editListParamRange, dAdjCT, dADVal, tempPi, ref msg))
      {
        int i = --i上限;
        for (; i > 0; i--)
        {
          dDT = dOffsetDTValue - i * dDTFineTuneValue;
          if (CommonDefine.CheckCTDT(editListParamRange, dAdjCT, dDT, tempPi, ref msg)) break;
        }
        i上限 = i;
        dDTTuneValueCalcMax = i * dDTFineTuneValue;
      }

      // DTファインチューンの値の値の設定
      iTrbDTMax = i上限;

      // 下限（最大値）の調整を行う
      dADVal = dOffsetDTValue - dDTTuneValueCalcMin;
      if (!CommonDefine.CheckCTDT(editListParamRange, dAdjCT, dADVal, tempPi, ref msg))
      {
        // When the smallest torque value, rounded to 1 place, equals the DT offset, the min side
        // is disabled (0 steps). Otherwise the search result is bumped by one step when its
        // rounded value differs from that torque.
        double d四捨五入 = Math.Round(dDTMaxADVal, 1, MidpointRounding.AwayFromZero);
        if (d四捨五入 == dOffsetDTValue)
        {
          i下限 = 0;
          dDTTuneValueCalcMin = 0;
        }
        else
        {
          double dVal = 0;
          int i = --i下限;
          for (; i > 0; i--)
          {
            dVal = dOffsetDTValue - (-i * dDTFineTuneValue);
            if (CommonDefine.CheckCTDT(editListParamRange, dAdjCT, dVal, tempPi, ref msg)) break;
          }
          i下限 = i;
          dVal = Math.Round(dVal, 2, MidpointRounding.AwayFromZero);
          if (dVal != d四捨五入) i下限++;
          dDTTuneValueCalcMin = dOffsetDTValue - d四捨五入;
        }
      }

      // DTファインチューンの値の値の設定
      iTrbDTMin = i下限;
    }

    /// <summary>
    /// ファインチューンのパラメータの初期化
    /// NumericUpDownのメンバの設定を行う
    /// </summary>
    private void CTFineTuneBase()
    {
      // CT微調整の下限値、上限値を求める
      int i足切り = Math.Abs(iCTFineTuneLower);
      // Converts the CT percentage bounds into step counts by ceiling division. A lower bound of
      // -10 with a step of 3 gives 10/3 = 3 with remainder 1, so 4 steps. Both counts are stored
      // as positive numbers.
      int i上限 = Math.Abs(iCTFineTuneUpper);

      // <<足切り>>
      // 増減変化量でまず何個レンジに入るか確認する
      int i余り = i足切り % iCTFineTuneStep;
      int i足切個数 = i足切り / iCTFineTuneStep;
      if (i余り != 0) i足切個数 += 1;
      // ファインチューンの初期にセットする値はマイナスにしたかったけど、他の部分で合わせるのが大変なので正の値を保持しておく。
      iCTMin = i足切個数; // -1

      // <<上限>>
      i余り = i上限 % iCTFineTuneStep;
      int i上限個数 = i上限 / iCTFineTuneStep;
      if (i余り != 0) i上限個数 += 1;
      iCTMax = i上限個数; // 1
    }

    /// <summary>
    /// CTを変えなくして、DTが設定出来るか判定する
    /// DTを調整した場合、DTの調整値MaxとMinが決まる
    /// 調整値Maxと調整値Min、微調整値からDT微調整の上限と下限値を決める
    /// </summary>
    private void AdjustCTTune(double dAdjDT)
    {
      // CT values are the offset divided by (1 + percent/100). The min side uses negative
      // percentages, which raise CT (2.0 at -10 % gives 2.222), and the max side uses positive
      // ones, which lower it (2.0 at +10 % gives 1.818). Each side is narrowed by CheckCTDT like
      // the DT side.
      string msg = "";
      // CT微調整の下限値の調整
      // CT微調整の最小値を調整
      // アルゴリズムの設定値の範囲に入れるために調整する

      // 判定用のパラメータ
      CalcCTMinValADConversion(tempPi, dAdjDT);

      // 判定用のパラメータ準備
      double dCTtorqueMAX = CommonDefine.CT_MAX;
      double dCTtorqueMIN = CommonDefine.CT_MIN;
      // The smallest valid CT is first clamped to CT_MIN and rounded. If it fails the check, it is
      // raised by 0.01 once. The max-side logic below compares against this value.
      if (dCTMinADVal < dCTtorqueMIN) dCTMinADVal = dCTtorqueMIN;
      double dADVal = Math.Round(dCTMinADVal, 2, MidpointRounding.AwayFromZero);

      // 調整値の配列x、変数nのdouble型のCT微調整の値を1度のみ正の2桁目に+1する
      if (!CommonDefine.CheckCTDT(editListParamRange, dADVal, dAdjDT, tempPi, ref msg)) dADVal += 0.01;

      int i足切り = iCTMin;
      int i上限 = iCTMax;
      // CT微調整の値の足切り値、上限値と変数n
      iCTTuneValCalcLower = iCTFineTuneLower;
      iCTTuneValCalcUpper = iCTFineTuneUpper;
      dCTMaxVal = dOffsetCTValue / (1 + iCTFineTuneLower / 100.0);

      // 足切りの調整
      if (!CommonDefine.CheckCTDT(editListParamRange, dCTMaxVal, dAdjDT, tempPi, ref msg))
      {
        double dCTval = 0;
        int i = --i足切り;
        for (; i > 0; i--)
        {
          dCTval = dOffsetCTValue / (1 + -i * iCTFineTuneStep / 100.0);
          if (CommonDefine.CheckCTDT(editListParamRange, dCTval, dAdjDT, tempPi, ref msg)) break;
        }
        i足切り = i;
        dCTval = Math.Round(dCTval, 2, MidpointRounding.AwayFromZero);
        // If the search reaches 0 steps and even the unadjusted CT exceeds CT_MAX, one step is
        // kept and the bound is capped at CT_MAX.
        if (i足切り == 0)
        {
          if (dCTval > dCTtorqueMAX)
          {
            i足切り++;
            dCTMaxVal = dCTtorqueMAX;
          }
        }
        else
        {
          if (dCTval != dCTtorqueMAX) i足切り++;
          dCTMaxVal = dCTval;
        }
        // The result is stored as a signed percentage, so 2 steps of 3 give -6.
        iCTTuneValCalcLower = -i足切り * iCTFineTuneStep;
      }

      // CT微調整の値の値の設定
      iTrbCTMin = i足切り;

      // <<上限>>
      // CT微調整の上限値の調整
      dCTMinVal = dOffsetCTValue / (1 + iCTFineTuneUpper / 100.0);

      // 上限の調整
      if (!CommonDefine.CheckCTDT(editListParamRange, dCTMinVal, dAdjDT, tempPi, ref msg))
      {
        if (dOffsetCTValue == dADVal)
        {
          i上限 = 0;
          iCTTuneValCalcUpper = 0;
        }
        else
        {
          double dCTval = 0;
          // Holds the last CT value that failed, so the step count can be raised by one when
          // dADVal lies between that value and the first passing one.
          double dCTveryMinus = 0;
          int i = --i上限;
          for (; i > 0; i--)
          {
            dCTval = dOffsetCTValue / (1 + i * iCTFineTuneStep / 100.0);
            if (CommonDefine.CheckCTDT(editListParamRange, dCTval, dAdjDT, tempPi, ref msg)) break;
            else dCTveryMinus = dCTval;
          }
          i上限 = i;
          dCTveryMinus = Math.Round(dCTveryMinus, 2, MidpointRounding.AwayFromZero);
          dCTval = Math.Round(dCTval, 2, MidpointRounding.AwayFromZero);
          if (i上限 == 0)
          {
            if (dCTval != dADVal) i上限++;
          }
          else
          {
            if (dADVal > dCTveryMinus && dCTval > dADVal) i上限++;
          }
          iCTTuneValCalcUpper = i上限 * iCTFineTuneStep;
          dCTMinVal = dADVal;
        }
      }
      iTrbCTMax = i上限;
    }

    /// <summary>
    /// CT微調整の下限値、上限値を求める
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="ddt"></param>
    private void CalcCTMinValADConversion(ParameterInfo pi, double ddt)
    {
      // For each of target, upper limit and lower limit, the value is shifted by the DT amount and
      // scaled by 4096 / 20472.5. The value is counted only when the shifted result is positive
      // and the original is neither 0 nor 999.9; otherwise it counts as 0. The largest result
      // becomes dCTMinADVal.
      List<double> lstCalc = new List<double>();
      if (pi.TorqueTarget - ddt > 0 && pi.TorqueTarget != 0 && pi.TorqueTarget != 999.9)
      {
        lstCalc.Add((pi.TorqueTarget - ddt) * 4096 / 20472.5);
      }
      else
      {
        lstCalc.Add(0);
      }

      if (pi.TorqueMAXlimit - ddt > 0 && pi.TorqueMAXlimit != 0 && pi.TorqueMAXlimit != 999.9)
      {
        lstCalc.Add((pi.TorqueMAXlimit - ddt) * 4096 / 20472.5);
      }
      else
      {
        lstCalc.Add(0);
      }

      if (pi.TorqueMINlimit - ddt > 0 && pi.TorqueMINlimit != 0 && pi.TorqueMINlimit != 999.9)
      {
        lstCalc.Add((pi.TorqueMINlimit - ddt) * 4096 / 20472.5);
      }
      else
      {
        lstCalc.Add(0);
      }

      // 最大の値
      dCTMinADVal = lstCalc.Max();
    }
    /// <summary>
    /// DT微調整の上限値、下限値を求める
    /// </summary>
    /// <param name="pi"></param>
    private void CalcDTMinValADConversion(ParameterInfo pi)
    {
      // A lower limit of 0 is left out, so it cannot become the minimum. Target and upper limit
      // are always included.
      List<double> lstCalc = new List<double>();
      lstCalc.Add(pi.TorqueTarget);
      lstCalc.Add(pi.TorqueMAXlimit);
      if (pi.TorqueMINlimit != 0)
      {
        lstCalc.Add(pi.TorqueMINlimit);
      }

      dDTMaxADVal = lstCalc.Min();
    }


    /// <summary>
    /// ParameterInfoのモデルタイプに情報を格納する
    /// </summary>
    private void SetModelType()
    {
      // The model index is the label text's position in ListModelType, and the same index selects
      // the group in ListModelGroup. The variation flag is forced false unless the model supports
      // individual variation.
      int i = CommonDefine.ListModelType.IndexOf(label_ModelType.Text);
      _paramEditInfo.ToolModelType = i;
      _editToolType = CommonDefine.ListModelGroup[i];

      // 個別対応情報の設定
      _paramEditInfo.IndividualVariation = CommonDefine.IsIndividualVariation(i);
      _paramEditInfo.IndividualVariationFlag = false;
      if (_paramEditInfo.IndividualVariation)
      {
        _paramEditInfo.IndividualVariationFlag = checkBox_Variation.Checked;
      }
    }

    /// <summary>
    /// ParameterInfoのツールモードの情報を格納する
    /// </summary>
    private void SetMode()
    {
      // 格納するツールモードを判定
      if (radioButton_Qualifier.Checked)
      {
        // Each mode radio button carries its ToolMode value as a numeric Tag. If none is checked,
        // the connected tool's current mode is kept.
        _paramEditInfo.ToolMode = Int32.Parse((string)radioButton_Qualifier.Tag);
      }
      else if (radioButton_StandAlone.Checked)
      {
        _paramEditInfo.ToolMode = Int32.Parse((string)radioButton_StandAlone.Tag);
      }
      else if (radioButton_FMode.Checked)
      {
        _paramEditInfo.ToolMode = Int32.Parse((string)radioButton_FMode.Tag);
      }
      else
      {
        _paramEditInfo.ToolMode = _paramCurrentToolInfo.ToolMode;
      }
    }

    /// <summary>
    /// トルク設定を反映する
    /// </summary>
    /// <param name="bSetParam"></param>
    private void SetTorquData(bool bSetParam)
    {
      // Torques are parsed from display units and stored through ChangeNmTorqueVal, and the CT/DT
      // offsets are also rounded to 2 places.
      if (bSetParam)
      {
        //ターゲットトルク値
        _paramEditInfo.TorqueTarget = CommonDefine.ChangeNmTorqueVal(
          Double.Parse(textBox_TorqueTargetValue.Text)
          );
        //power y単位変換
        _paramEditInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(Double.Parse(textBox_TorqueMin.Text));
        _paramEditInfo.TorqueMaxTolerance = CommonDefine.TextBoxConvert<double>(textBox_TorqueMaxTolerance);
        _paramEditInfo.TorqueMinTolerance = CommonDefine.TextBoxConvert<double>(textBox_TorqueMinTolerance);
        _paramEditInfo.TorqueOffsetCT = Math.Round(CommonDefine.ChangeNmTorqueVal(Double.Parse(textBox_TorqueOffsetCT.Text)), 2, MidpointRounding.AwayFromZero);
        _paramEditInfo.TorqueOffsetDT = Math.Round(CommonDefine.ChangeNmTorqueVal(Double.Parse(textBox_TorqueOffsetDT.Text)), 2, MidpointRounding.AwayFromZero);
        TextBoxMaxMinCheck(textBox_TorqueMax, textBox_TorqueMin);

        //最大トルク上限ON/OFF
        _paramEditInfo.TorqueMAXlimitFlag = checkBox_UpperTorqueLimit.Checked;
        //最小トルク上限ON/OFF
        _paramEditInfo.TorqueMINlimitFlag = checkBox_LowerTorqueLimit.Checked;

        // 最大トルク上限の設定
        double val = CommonDefine._dTORQUE_UPPER_NON_VALID_VAL;
        double dtq = Double.Parse(textBox_TorqueMax.Text);
        // The upper sentinel is converted to display units and rounded to 1 place to match the F1
        // text. An unchecked limit, or a box still showing that sentinel, stores the raw sentinel,
        // so the value is not changed by a unit round trip.
        var iKai = Math.Round(CommonDefine.ChangeUnitTorqueVal(val), 1, MidpointRounding.AwayFromZero); //表示上N・mにした時の最大値
        if (checkBox_UpperTorqueLimit.Checked && (Double.Parse(textBox_TorqueMax.Text) != iKai))
        {
          _paramEditInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(dtq);
        }
        else
        {
          _paramEditInfo.TorqueMAXlimit = val;
        }

        //ソケット長さ
        _paramEditInfo.TorqueSocketLength = comboBox_SocketLength.SelectedIndex;
        // 定速アルゴリズム制御速度
        _paramEditInfo.ConstantSpeedControlSpeed = CommonDefine.lstShutOffParam[_paramEditInfo.TorqueSocketLength];

        //ボルト呼びサイズ
        _paramEditInfo.BoltSize = 0;
      }
    }
    /// <summary>
    /// 角度設定を反映する
    /// </summary>
    /// <param name="bSetParam"></param>
    private void SetAngleData(bool bSetParam)
    {
      // Reads the angle limits and their enable flags. The min/max comparisons here do not block
      // storing.
      if (bSetParam)
      {
        //角度絞りONOFF
        _paramEditInfo.AngleShutOff = checkBox_AngleShutoffMode.Checked;

        _paramEditInfo.AngleNLmaxlimit = CommonDefine.TextBoxConvert<double>(textBox_AngleNoLoadMax);
        _paramEditInfo.AngleNLminlimit = CommonDefine.TextBoxConvert<double>(textBox_AngleNoLoadMin);
        _paramEditInfo.AngleASmaxlimit = CommonDefine.TextBoxConvert<double>(textBox_AngleAfterSnugMax);
        _paramEditInfo.AngleASminlimit = CommonDefine.TextBoxConvert<double>(textBox_AngleAfterSnugMin);
        TextBoxMaxMinCheck(textBox_AngleNoLoadMax, textBox_AngleNoLoadMin);
        TextBoxMaxMinCheck(textBox_AngleAfterSnugMax, textBox_AngleAfterSnugMin);
        //角度上下限ON/OFF
        _paramEditInfo.AngleNLmaxlimitFlag = checkBox_AngleNoLoadUpper.Checked;
        _paramEditInfo.AngleNLminlimitFlag = checkBox_AngleNoLoadLower.Checked;
        _paramEditInfo.AngleASmaxlimitFlag = checkBox_AngleAfterSnugUpper.Checked;
        _paramEditInfo.AngleASminlimitFlag = checkBox_AngleAfterSnugLower.Checked;
      }
    }
    /// <summary>
    /// 回転数設定を反映する
    /// </summary>
    /// <param name="bSetParam"></param>
    private void SetRPMData(bool bSetParam)
    {
      if (bSetParam)
      {
        // Reads the no-load RPM as an int and the variable-speed control flag.
        _paramEditInfo.RpmNoLoadValue = CommonDefine.TextBoxConvert<int>(textBox_RPMNoLoad);
        _paramEditInfo.RpmVariableSpeedCont = checkBox_RPMSpeedControl.Checked;
      }
    }
    /// <summary>
    /// 増し締めポイント設定を格納する
    /// </summary>
    /// <param name="bSetParam"></param>
    private void SetSnugPoint(bool bSetParam)
    {
      if (bSetParam)
      {
        // The snug mode comes from the checked button's numeric Tag. When neither pulse start nor
        // input is checked, it falls back to torque detection.
        if (radioButton_SnugPointPulseStarts.Checked)
        {
          _paramEditInfo.SnugMode = Int32.Parse((string)radioButton_SnugPointPulseStarts.Tag);
        }
        else if (radioButton_SnugPointInput.Checked)
        {
          _paramEditInfo.SnugMode = Int32.Parse((string)radioButton_SnugPointInput.Tag);
        }
        else
        {
          //デフォルト：TQ検出
          _paramEditInfo.SnugMode = Int32.Parse((string)radioButton_SnugPointTorque.Tag);
        }
        _paramEditInfo.SnugDetectThresh = CommonDefine.ChangeNmTorqueVal(Double.Parse(textBox_SnugPointDetectionThreshold.Text));
        _paramEditInfo.SnugDetectStartAngle = CommonDefine.TextBoxConvert<double>(textBox_SnugPointStartAngle);
        _paramEditInfo.SnugPointTorque = CommonDefine.ChangeNmTorqueVal(Double.Parse(textBox_SnugPointTorque.Text));
        _paramEditInfo.SnugJudgmentLevel = comboBox_SnugLevel.SelectedIndex;
      }

    }
    /// <summary>
    /// SendとSoreTimingを格納する
    /// </summary>
    /// <param name="bSetParam"></param>
    private void SetSendStoreTiming(bool bSetParam)
    {
      // Stores the tag number of the checked radio button in the send/store timing panel.
      if (bSetParam)
      {
        _paramEditInfo.WaveDataSaveTiming = getChekedRadioButtonTagNo(panel_SendStoreTiming);
      }
    }
    /// <summary>
    /// サポート機能の設定を格納する
    /// </summary>
    /// <param name="bSetParam"></param>
    private void SetSupportFeatures(bool bSetParam)
    {
      // The cross-thread reduction is stored as the checked radio button's tag number, the same
      // index that CheckData_RadioComboBtn validates.
      if (bSetParam)
      {
        _paramEditInfo.DisableReverse = checkBox_SupportDisableReverse.Checked;
        _paramEditInfo.RundownErrDetecValue = CommonDefine.TextBoxConvert<double>(textBox_SupportRundownError);
        _paramEditInfo.RetightPrevention = CommonDefine.TextBoxConvert<double>(textBox_SupportRetightening);
        _paramEditInfo.SnugDetectDelay = CommonDefine.TextBoxConvert<double>(textBox_SupportSnugTorqueDelay);

        int i = getChekedRadioButtonTagNo(panel_CrossThreadReduction);

        _paramEditInfo.SSUStiming = CommonDefine.TextBoxConvert<double>(textBox_SupportSoftStartTiming);
        // インデックスを格納
        _paramEditInfo.CrossThreadReduction = i;

        _paramEditInfo.CancelBeforeSnug = checkBox_SupportCancelBeforeSnug.Checked;
      }
    }
    /// <summary>
    /// その他の設定を反映する
    /// </summary>
    /// <param name="bSetParam"></param>
    private void SetOthers(bool bSetParam)
    {
      // Stores the buzzer setting as the tag number of the checked radio button.
      if (bSetParam)
      {
        //ブザー
        _paramEditInfo.Buzzer = getChekedRadioButtonTagNo(panel_OthersBuzzer);
      }
    }


    /// <summary>
    /// パラメータ情報のモデルタイプからモデルタイプの名前をセットする
    /// </summary>
    private void ApplyModelType()
    {
      //モデルタイプ
      if (_paramEditInfo.ToolModelType < 0 || _paramEditInfo.ToolModelType >= CommonDefine.ListModelType.Count)
      {
        // An out-of-range model index clears the label, marks the tool type UNKNOWN and disables
        // the default button, because there is no model to take defaults from.
        label_ModelType.Text = "";
        _editToolType = CommonDefine.CONNECT_TOOL.UNKNOWN;
        button_Default.Enabled = false;
      }
      else
      {
        _editToolType = CommonDefine.ListModelGroup[_paramEditInfo.ToolModelType];
        label_ModelType.Text = CommonDefine.ListModelType[_paramEditInfo.ToolModelType];
        button_Default.Enabled = true;
      }
    }
    #endregion
  }
}
