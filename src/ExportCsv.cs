/*
 * Converts the tool's fastening records and parameter sets between in-memory data and CSV files.
 * The constructor's target value decides which title lists exist. With 0 it builds the history,
 * work and waveform titles and the message lists that Write_HistoryList and Write_WorkInformation
 * use. With any other value it builds the parameter titles that Write_ParameterInformation and
 * Read_ParameterInformation use, so one instance serves only one of these groups. Each writer
 * builds all rows as string lists in memory, then opens a ReadWriteCsv, writes header lines and
 * rows, and closes it in a finally block. Failures are logged, shown in a message box and reported
 * by returning false. The parameter reader checks each field in the same order the parameter
 * writer emits them, then saves the result as a parameter file inside a given folder, asking for a
 * new name or for overwrite consent where needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

namespace SYNETIX
{
    /// <summary>
    /// ログファイルをCsvファイルに変換するためのクラス
    /// </summary>
    class ExportCsv
    {
        /// <summary>
        /// 波形データのタイトルリスト
        /// </summary>
        private List<string> lstWTitle;
        /// <summary>
        /// パラメータデータのタイトルリスト
        /// </summary>
        private List<string> lstPTitle;
        /// <summary>
        /// 作業履歴データのタイトルリスト
        /// </summary>
        private List<string> lstTitle;
        /// <summary>
        /// TORQUE結果がNGの場合のメッセージリスト
        /// </summary>
        private List<string> strNOKMessages;
        /// <summary>
        /// TORQUE結果がERRORの場合のメッセージリスト
        /// </summary>
        private List<string> strERRORMessages;
        /// <summary>
        /// Labels for the three snug methods, in index order 0 to 2.
        /// CreateParamSnugMethod_CrossReductionMode fills it when the constructor gets target 0;
        /// otherwise it stays null.
        /// </summary>
        private List<string> lstCsvSnugMethod;
        /// <summary>
        /// Labels for the three cross-thread reduction modes, in index order 0 to 2, filled by the
        /// same call as lstCsvSnugMethod.
        /// </summary>
        private List<string> lstCsvCrossReduction;

        /// <summary>
        /// 個体差診断対応モデルの場合に追加出力するパラメータ項目
        /// (ボルトサイズ, 個体差診断フラグ, スナグ判定レベル)
        /// </summary>
        List<string> listPTitleIV = new List<string>()
        {
            Properties.Resources.UPRlblBolt,
            Properties.Resources.FONlblIndividualVariation,
            Properties.Resources.UPRlblSnugLevel.Replace(CommonDefine.SUB_NEWLINE, "")
        };

        /// <summary>
        /// ログファイルのCSV形式変換のコンストラクタ
        /// </summary>
        /// <param name="target">処理の対象データの種別</param>
        public ExportCsv(int target)
        {
            // Only the lists for the chosen target are created and the rest stay null.
            // Write_HistoryList and Write_WorkInformation therefore need an instance made with 0,
            // while Write_ParameterInformation and Read_ParameterInformation need one made with
            // any other value.
            if (target == 0)
            {
                // 波形データのタイトルリストを作成
                lstWTitle = new List<string>()
                {
                    Properties.Resources.CECstrToolSerial,
                    Properties.Resources.FMNdgvTitleCount,
                    Properties.Resources.FMNdgvTitleDate,
                    Properties.Resources.FMNdgvTitleTime,
                    Properties.Resources.FHDdgvClmImpacts + " " + CommonDefine.UNIT_PULSES,
                    Properties.Resources.FHDdgvClmRundown + " " + CommonDefine.UNIT_MS,
                    Properties.Resources.FHDdgvClmTorque + " [" + CommonDefine.StrTorqueUnit + "]",
                    Properties.Resources.FMNdgvTitleAngleNL + " [" + Properties.Resources.CMNstrUnitDeg + "]",
                    Properties.Resources.FMNdgvTitleAngleAS + " [" + Properties.Resources.CMNstrUnitDeg + "]",
                    Properties.Resources.FHDdgvClmRPM + " " + CommonDefine.UNIT_RPM,
                    Properties.Resources.UPRlblItemAngle + " [" + Properties.Resources.CMNstrUnitDeg + "]",
                    Properties.Resources.FHDdgvClmTorque + " " + CommonDefine.UNIT_AD
                };

                // 作業履歴データのタイトルリストを作成
                lstTitle = new List<string>();
                // The history title row is the tool serial followed by the first 38 entries of
                // Form_Main.ColumnTitle, 39 columns in all. This matches the 39 fields
                // Write_WorkInformation puts in its data row.
                lstTitle.Add(Properties.Resources.CECstrToolSerial);
                for (var i = 0; i < 38; i++)
                {
                    var title = Form_Main.ColumnTitle[i];
                    // Titles may hold line breaks for on-screen display; removing
                    // Environment.NewLine keeps each CSV header cell on a single line.
                    lstTitle.Add(title.Replace(Environment.NewLine, ""));
                }

                // TORQUE結果がNGの場合、ERRORの場合のメッセージリストを作成
                strNOKMessages = new List<string>();
                strERRORMessages = new List<string>();
                // Both lists are filled in place. Code2ErrMessage later looks up the NOK result
                // code and the error code in them when the work row is built.
                CommonDefine.CreateErrMsgList(ref strNOKMessages, ref strERRORMessages);

                lstCsvSnugMethod = new List<string>();
                lstCsvCrossReduction = new List<string>();
                // The two lists are passed by ref and cleared and refilled by the helper, so their
                // index order is fixed by that method's add order.
                CreateParamSnugMethod_CrossReductionMode(ref lstCsvSnugMethod, ref lstCsvCrossReduction);
            } else
            {
                // パラメータデータのタイトルリストを作成
                // ログファイルのフォーマットと同一であること
                lstPTitle = new List<string>()
                {
                    Properties.Resources.CECstrParamName,
					Properties.Resources.UPRlblModelNumber,
					Properties.Resources.UPRlblModeSetting,
					Properties.Resources.UPRlblShutOffTorque,
					Properties.Resources.FMNdgvTitleUpperLimitTrq,
					Properties.Resources.FMNdgvTitleLowerLimitTrq,
					Properties.Resources.UPRlblOffsetSlope,
					Properties.Resources.UPRlblOffsetIntercept,
                    Properties.Resources.FMNdgvTitleUpperLimitAngleNL,
                    Properties.Resources.FMNdgvTitleLowerLimitAngleNL,
                    Properties.Resources.FMNdgvTitleUpperLimitAngleAS,
                    Properties.Resources.FMNdgvTitleLowerLimitAngleAS,
					Properties.Resources.UPRchkAngleShutoffByAngleError.Replace(CommonDefine.SUB_NEWLINE, ""),
                    Properties.Resources.CECstrSnugDetectMethod,
					Properties.Resources.CECstrSnugDetectThreshold,
					Properties.Resources.CECstrSnugDetectStartAngle,
					Properties.Resources.UPRlblRPMNoLoad,
					Properties.Resources.UPRchkRPMSpeedControl,
					Properties.Resources.UPRlblItemGraph.Replace(CommonDefine.SUB_NEWLINE, ""),
					Properties.Resources.UPRchkSupportDisableReverse,
					Properties.Resources.UPRlblSupportRundownError.Replace(CommonDefine.SUB_NEWLINE, ""),
					Properties.Resources.UPRlblSupportRetightening.Replace(CommonDefine.SUB_NEWLINE, ""),
					Properties.Resources.UPRlblSupportCrossThread,
					Properties.Resources.UPRrbtSupportThreadSoftStartUp,
                    Properties.Resources.UPRchkSupportCancelDataBeforeSnug.Replace(CommonDefine.SUB_NEWLINE, ""),
					Properties.Resources.UPRlblSupportSnugTorqueDetection.Replace(CommonDefine.SUB_NEWLINE, ""),
					Properties.Resources.CECstrBuzzerSetting,
					Properties.Resources.CECstrRPMDuringImpacting.Replace(CommonDefine.SUB_NEWLINE, ""),
					Properties.Resources.UPRlblSocket
                };
            }
        }

        /// <summary>
        /// 作業履歴一覧データをcsvファイルに出力する
        /// </summary>
        /// <param name="dGV_Hist">作業履歴一覧</param>
        /// <param name="strFP">出力ファイルパス</param>
        /// <param name="strTT">出力ファイルの表題</param>
        /// <param name="strCMT">出力ファイルのコメント</param>
        /// <param name="strSN">出力ファイルのシリアルNo</param>
        /// <returns></returns>
        public bool Write_HistoryList(DataTable dGV_Hist, string strFP, string strTT, string strCMT, string strSN, ref List<int> lstExportRows)
        {
            // Starts from the default decimal point and message delimiter. IsChangeOutputDecpoint
            // replaces both and returns true only when the configured output separator differs
            // from CSV_DELIMITER, and only in that case are cell values rewritten in the loop
            // below.
            string tmpDecPoint = CommonDefine.DEC_POINT.ToString();
            string tmpMsgDelimiter = CommonDefine.MESSAGE_DELIMITER;
            bool isOutputDecPoint = IsChangeOutputDecpoint(ref tmpDecPoint, ref tmpMsgDelimiter);

            string tmp_hdrTime = "";
            string tmpTT = strTT;
            // strTT is either STR_OFFSET, which becomes a localized label, or a name whose first
            // twelve characters are reformatted. A non-offset name needs at least 12 characters,
            // or Substring throws before the file is opened.
            if (tmpTT.Equals(CommonDefine.STR_OFFSET))
            {
                tmp_hdrTime = Properties.Resources.FMNstrOffset;
            }
            else
            {
                // Example: "ABCDEFGHIJKL" becomes "ABCDEFGH IJ:KL", that is the first eight
                // characters, a space, characters 8 and 9, a colon, then characters 10 and 11.
                tmp_hdrTime = tmpTT.Substring(0, 8) +
                    " " +
                    tmpTT.Substring(8, 2) +
                    ":" +
                    tmpTT.Substring(10, 2);
            }

            string tmp_hdrCMT = strCMT;
            string tmp_hdrSN = strSN;

            //ヘッダ作成
            List<string> lstHeader = new List<string>();
            // The header part is two lines of one field each: first the formatted time, then the
            // comment. They come before the title row.
            lstHeader.Add(tmp_hdrTime);
            lstHeader.Add(tmp_hdrCMT);

            //データリストを作成
            var lstExtract = new List<List<string>>();
            // The shared title list is added by reference as the first data row; it is only read
            // here, never changed.
            lstExtract.Add(lstTitle);

            for (int dRow = 0; dRow < dGV_Hist.Rows.Count; dRow++)
            {
                var dGV_hist_Row = dGV_Hist.Rows[dRow];
                // Column 0 of the table holds the row's selection flag; only rows where it
                // converts to true are exported.
                var tmpRow = Convert.ToBoolean(dGV_hist_Row[0]);

                if (tmpRow)
                {
                    // The table index of each exported row is appended to the caller's list. The
                    // list is not cleared here, so indices from earlier calls stay in it.
                    lstExportRows.Add(dRow);

                    var lstRow = new List<string>();
                    // The serial number takes the place of column 0 in the output, so each data
                    // row has as many cells as the table has columns.
                    lstRow.Add(tmp_hdrSN);
                    for (var tmpCol = 1; tmpCol < dGV_hist_Row.ItemArray.Length; tmpCol++)
                    {
                        // Columns are matched by name against Form_Main.ColumnTitle, so changing
                        // those titles changes which cells get the date and separator handling.
                        var key_ColName = dGV_Hist.Columns[tmpCol].ColumnName;
                        string val_Cell = dGV_hist_Row[tmpCol].ToString();

                        // 日時表示は作業日時を引用する
                        if (key_ColName.Equals(Form_Main.ColumnTitle[1]))
                        {
                            // The date column is parsed with the current culture and rewritten as
                            // yyyyMMdd with en-US formatting, the same form Write_WorkInformation
                            // uses for the work day.
                            val_Cell = DateTime.Parse(val_Cell).ToString("yyyyMMdd", CultureInfo.CreateSpecificCulture("en-US"));
                        }
                        if (isOutputDecPoint)
                        {
                            // ColumnTitle[4] and ColumnTitle[37] head the positions that
                            // Write_WorkInformation fills with the NOK result message and the
                            // error message. In those cells only the message delimiter is swapped;
                            // every other cell gets only its decimal point swapped.
                            if (key_ColName.Equals(Form_Main.ColumnTitle[4]) ||
                                key_ColName.Equals(Form_Main.ColumnTitle[37]))
                            {
                                // Decimal points inside message cells are left as they are; only
                                // the message delimiter changes, for example to ";" when the
                                // separator setting is 0.
                                val_Cell = val_Cell.Replace(CommonDefine.MESSAGE_DELIMITER, tmpMsgDelimiter);
                            }
                            else
                            {
                                // Every non-message cell, including text ones, has each occurrence
                                // of DEC_POINT replaced, so a value such as 12.5 becomes 12,5 when
                                // the output decimal point is a comma.
                                val_Cell = val_Cell.Replace(CommonDefine.DEC_POINT.ToString(), tmpDecPoint);
                            }
                        }
                        lstRow.Add(val_Cell);
                    }
                    // Unchecked rows add nothing, so with no checked rows the file holds only the
                    // two header lines and the title row.
                    lstExtract.Add(lstRow);
                }
            }

            //CSVファイルに出力
            ReadWriteCsv csv = new ReadWriteCsv(System.Text.Encoding.GetEncoding("utf-8"), CommonDefine.Get_CSV_OutputSeparetorChar);
            // strMsg receives the open error text from OpenFile; result records whether opening
            // succeeded.
            string strMsg = "";
            bool result = true;
            try
            {
                // The catch block uses result to tell an open failure, reported as MSG_CEC01, from
                // a failure during writing, reported as MSG_CEC02.
                result = csv.OpenFile(strFP, "w", ref strMsg);
                if (!result)
                {
                    // Throwing with the open error text routes it through the same logging and
                    // message box as write errors.
                    throw new Exception(strMsg);
                }

                //ヘッダー書き込み
                for (var i = 0; i < lstHeader.Count; i++)
                {
                    // Each header value is written as a line with a single field.
                    csv.AddField(lstHeader[i]);
                    csv.WriteLine();
                }

                //データ書き込み
                for (var i = 0; i < lstExtract.Count; i++)
                {
                    // Rows are written in list order: the title row first, then each checked table
                    // row, each ended by WriteLine.
                    var tmp = lstExtract[i];
                    for (var j = 0; j < tmp.Count; j++)
                    {
                        csv.AddField(tmp[j]);
                    }
                    csv.WriteLine();
                }
            }
            catch (Exception ex)
            {
                // The exception's HResult and message are logged before the user sees a generic
                // message.
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);

                // エラーメッセージ
                if (result == false)
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC01, Properties.Resources.CMNstrMsgCaptionCsvErr,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC02, Properties.Resources.CMNstrMsgCaptionCsvErr,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Returning from the catch still runs the finally block, so the file is closed and
                // the writer disposed on every path.
                return false;
            }
            finally
            {
                // CloseFile and Dispose run after a failed open as well as after a successful
                // write.
                csv.CloseFile();
                csv.Dispose();
            }

            // True means every line was written without an exception.
            return true;
        }

        /// <summary>
        /// ログファイルをCSV形式のファイルに変換
        /// </summary>
        /// <param name="clsWInfo">作業データ</param>
        /// <param name="strFP">出力ファイルパス</param>
        /// <param name="strSN">出力ファイルのシリアルNo</param>
        /// <returns></returns>
        public bool Write_WorkInformation(WorkInformation clsWInfo, string strFP, string strSN)
        {
            //データリストを作成
            string tmp_date = clsWInfo.Summary.FolderPath;

            // The last segment of the folder path is the work folder name. It has the same
            // twelve-character form that Write_HistoryList formats, or it is STR_OFFSET, which is
            // written unchanged here instead of being replaced by a label.
            tmp_date = tmp_date.Substring(tmp_date.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
            if (!tmp_date.Equals(CommonDefine.STR_OFFSET))
            {
                tmp_date = tmp_date.Substring(0, 8) +
                    " " +
                    tmp_date.Substring(8, 2) +
                    ":" +
                    tmp_date.Substring(10, 2);
            }

            string tmp_hdrCMT = clsWInfo.Comment;
            string tmp_hdrSN = strSN;
            // Replace removes every occurrence of EXT_SDT in the name, not only a trailing one.
            // The result goes in the second column of the work row and of every waveform row.
            string tmp_hdrPN = clsWInfo.Summary.SdtFileName.Replace(CommonDefine.EXT_SDT, "");

            string tmp_wkDay = clsWInfo.Summary.WorkDateTime.Date.ToString("yyyyMMdd",
                CultureInfo.CreateSpecificCulture("en-US"));
            // TimeSpan format "g" gives hours without padding and adds fractional seconds only
            // when they are nonzero, so a time of 9 h 5 min 3 s is written as 9:05:03.
            string tmp_wkTime = clsWInfo.Summary.WorkDateTime.TimeOfDay.ToString("g");

            string tmpDecPoint = CommonDefine.DEC_POINT.ToString();
            string tmpMsgDelimiter = CommonDefine.MESSAGE_DELIMITER;
            // Computed once and used for both the work row and the waveform rows, so both tables
            // share the same separator choice.
            bool isOutputDecPoint = IsChangeOutputDecpoint(ref tmpDecPoint, ref tmpMsgDelimiter);

            //ヘッダ作成
            var lstHeader = new List<string>();
            // Same two one-field header lines as in Write_HistoryList: the folder-derived time,
            // then the record's comment.
            lstHeader.Add(tmp_date);
            lstHeader.Add(tmp_hdrCMT);

            //データリストを作成
            var lstExtract = new List<List<string>>();
            // The work row built below must keep the column order of lstTitle: 39 fields, from the
            // serial number to the error message.
            lstExtract.Add(lstTitle);

            var tmpData = new List<string>();
            // Serial, program name, work day and work time open the row, in the same order
            // Write_HistoryList's date handling expects for ColumnTitle[1].
            tmpData.Add(tmp_hdrSN);
            tmpData.Add(tmp_hdrPN);
            tmpData.Add(tmp_wkDay);
            tmpData.Add(tmp_wkTime);

            var tmpWork = clsWInfo.Summary;

            var tmpStr = "";
            // The overall result becomes the fixed OK or NOK text, not a boolean.
            if (tmpWork.WorkResult == true) tmpStr = CommonDefine.WORK_RESULT_OK;
            else tmpStr = CommonDefine.WORK_RESULT_NOK;
            tmpData.Add(tmpStr);

            // The NOK result code is turned into message text through strNOKMessages. When
            // separators change, its message delimiter is swapped now, before the decimal-point
            // pass over the whole row near the end.
            tmpStr = CommonDefine.Code2ErrMessage(tmpWork.WorkNOKResult, strNOKMessages);
            if (isOutputDecPoint) tmpStr = tmpStr.Replace(CommonDefine.MESSAGE_DELIMITER, tmpMsgDelimiter);
            tmpData.Add(tmpStr);

            // Result torque, target and both limits pass through ChangeUnitTorqueVal before
            // formatting; the angle, time and tool values after them do not.
            var tmpDouble = CommonDefine.ChangeUnitTorqueVal(tmpWork.TorqueResult);
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            tmpDouble = CommonDefine.ChangeUnitTorqueVal(tmpWork.TorqueTarget);
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            //上下限の値をトルク単位に合わせて変更
            tmpDouble = CommonDefine.ChangeUnitTorqueVal(tmpWork.TorqueMaxLimit);
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            //上下限の値をトルク単位に合わせて変更
            tmpDouble = CommonDefine.ChangeUnitTorqueVal(tmpWork.TorqueMinLimit);
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            // Angles are rounded to whole numbers with midpoints going away from zero, so 12.5
            // becomes 13 and -12.5 becomes -13, where the default rounding would give 12 and -12.
            tmpDouble = Math.Round(tmpWork.AngleNoLoad, MidpointRounding.AwayFromZero);
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            tmpDouble = Math.Round(tmpWork.AngleNoLoadMaxLimit, MidpointRounding.AwayFromZero);
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            tmpDouble = Math.Round(tmpWork.AngleNoLoadMinLimit, MidpointRounding.AwayFromZero);
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            tmpDouble = Math.Round(tmpWork.AngleAfterSnug, MidpointRounding.AwayFromZero);
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            tmpDouble = Math.Round(tmpWork.AngleAfterSnugMaxLimit, MidpointRounding.AwayFromZero);
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            tmpDouble = Math.Round(tmpWork.AngleAfterSnugMinLimit, MidpointRounding.AwayFromZero);
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            // Pulse count, fastening time, battery level and the two in-tool values are written
            // with default formatting, with no rounding or unit change.
            tmpStr = tmpWork.PulseNumber.ToString();
            tmpData.Add(tmpStr);

            tmpDouble = tmpWork.FasteningTime;
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            tmpStr = tmpWork.BatteryLebel.ToString();
            tmpData.Add(tmpStr);

            tmpDouble = tmpWork.CTinTool;
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            tmpDouble = tmpWork.DTinTool;
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            var tmpInt = tmpWork.Parameter.TorqueSocketLength;
            // The socket length index selects its label from ListSocketLength; an index outside
            // that list throws here, before the file is opened.
            tmpStr = CommonDefine.ListSocketLength[tmpInt];
            tmpData.Add(tmpStr);

            // This column is always written as 0.
            tmpInt = 0;
            tmpStr = tmpInt.ToString();
            tmpData.Add(tmpStr);

            // 個体差診断
            if (tmpWork.Parameter.IndividualVariationFlag)
            {
                // The individual variation flag is written as the localized enable or disable
                // text, whereas Write_ParameterInformation writes it as 1 or 0.
                tmpStr = Properties.Resources.FCPstrEnable;
            }
            else
            {
                tmpStr = Properties.Resources.FCPstrDisable;
            }
            tmpData.Add(tmpStr);

            tmpDouble = tmpWork.Parameter.CorrectionFactorAlpha;
            // Alpha always has three decimals, so 1.5 is written as 1.500 in a culture that uses a
            // period; beta uses the default double format.
            tmpStr = tmpDouble.ToString("F3");
            tmpData.Add(tmpStr);

            tmpDouble = tmpWork.Parameter.CorrectionFactorBeta;
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            //スナグ設定				
            tmpInt = tmpWork.Parameter.SnugMode;
            // The snug mode is written as its label from ListSnugMethod, whereas the parameter CSV
            // stores the raw number.
            tmpStr = CommonDefine.ListSnugMethod[tmpInt];
            tmpData.Add(tmpStr);

            // Mode 1 fills both snug columns with the threshold (torque-converted, two decimals)
            // and the start angle. Mode 2 fills only the first, with the snug point torque. Any
            // other mode leaves both empty, so the row always has two snug columns.
            if (tmpInt == 1)
            {
                tmpDouble = CommonDefine.ChangeUnitTorqueVal(tmpWork.Parameter.SnugDetectThresh);
                tmpStr = tmpDouble.ToString("F2");
                tmpData.Add(tmpStr);

                tmpDouble = tmpWork.Parameter.SnugDetectStartAngle;
                tmpStr = tmpDouble.ToString("F1");
                tmpData.Add(tmpStr);
            } else if (tmpInt == 2)
            {
                tmpDouble = CommonDefine.ChangeUnitTorqueVal(tmpWork.Parameter.SnugPointTorque);
                tmpStr = tmpDouble.ToString("F1");
                tmpData.Add(tmpStr);

                tmpStr = "";
                tmpData.Add(tmpStr);
            } else
            {
                tmpStr = "";
                tmpData.Add(tmpStr);
                tmpStr = "";
                tmpData.Add(tmpStr);
            }

            // The snug judgment level is written as its raw number for every model.
            tmpStr = tmpWork.Parameter.SnugJudgmentLevel.ToString();
            tmpData.Add(tmpStr);

            //角度管理設定
            if (tmpWork.Parameter.AngleShutOff)
            {
                // Angle shutoff uses the same enable or disable texts as the individual variation
                // column.
                tmpStr = Properties.Resources.FCPstrEnable;
            }
            else
            {
                tmpStr = Properties.Resources.FCPstrDisable;
            }
            tmpData.Add(tmpStr);

            //変速設定
            tmpDouble = tmpWork.Parameter.RpmNoLoadValue;
            tmpStr = tmpDouble.ToString();
            tmpData.Add(tmpStr);

            // 逆転禁止診断
            if (tmpWork.Parameter.DisableReverse)
            {
                // Reverse disable is written with the ON or OFF texts, unlike the enable or
                // disable texts used above.
                tmpStr = Properties.Resources.CMNstrON;
            }
            else
            {
                tmpStr = Properties.Resources.CMNstrOFF;
            }
            tmpData.Add(tmpStr);

            //回し過ぎエラー設定
            tmpDouble = tmpWork.Parameter.RundownErrDetecValue;
            // Rundown error and retightening values always have one decimal, so 3 is written as
            // 3.0.
            tmpStr = tmpDouble.ToString("F1");
            tmpData.Add(tmpStr);

            //締め付け回数防止設定
            tmpDouble = tmpWork.Parameter.RetightPrevention;
            tmpStr = tmpDouble.ToString("F1");
            tmpData.Add(tmpStr);

            //回し付け低減設定
            tmpInt = tmpWork.Parameter.CrossThreadReduction;
            // The cross-thread reduction index selects its label from ListCrossThreadReduction; an
            // index outside that list throws here.
            tmpStr = CommonDefine.ListCrossThreadReduction[tmpInt];
            tmpData.Add(tmpStr);

            //[回し付け低減設定]の設定が「有り」の場合のみ、その設定値を出力する
            if (tmpInt == 1)
            {
                // The soft start-up time is written only for mode 1; for other modes the column is
                // left empty so the column count stays fixed.
                tmpDouble = tmpWork.Parameter.SSUStiming;
                tmpStr = tmpDouble.ToString("F1");
            }
            else tmpStr = "";
            tmpData.Add(tmpStr);

            //スナグ検出動作開始時間
            tmpDouble = tmpWork.Parameter.SnugDetectDelay;
            tmpStr = tmpDouble.ToString("F1");
            tmpData.Add(tmpStr);

            //エラーメッセージ
            tmpStr = CommonDefine.Code2ErrMessage((int)tmpWork.ErrorMessage, strERRORMessages);
            // The error code is converted through strERRORMessages. When separators change, its
            // delimiter is swapped, it is added, and then every field in the row, messages
            // included, has DEC_POINT replaced. Otherwise the message is added unchanged and
            // nothing is replaced.
            if (isOutputDecPoint)
            {
                tmpStr = tmpStr.Replace(CommonDefine.MESSAGE_DELIMITER, tmpMsgDelimiter);
                tmpData.Add(tmpStr);
                for (var j = 0; j < tmpData.Count(); j++)
                {
                    tmpData[j] = tmpData[j].Replace(CommonDefine.DEC_POINT.ToString(), tmpDecPoint);
                }
            } else
            {
                tmpData.Add(tmpStr);
            }

            // The work row is the only data row of the first table; the title row is already in
            // lstExtract.
            lstExtract.Add(tmpData);

            // 波形データ
            var lstWaveExtract = new List<List<string>>();
            // The waveform table follows the work table in the same file and starts with its own
            // title row.
            lstWaveExtract.Add(lstWTitle);

            for (var i = 0; i < clsWInfo.WaveData.Count; i++)
            {
                // Every waveform row repeats the serial, program name, work day and time, so each
                // sample can be matched to its work record.
                List<string> lstData = new List<string>()
                {
                    tmp_hdrSN,
                    tmp_hdrPN,
                    tmp_wkDay,
                    tmp_wkTime
                };

                lstData.Add(clsWInfo.WaveData[i].usHitCount.ToString());

                // The raw time count is divided by 10.0, so 1234 is written as 123.4 in the column
                // headed with UNIT_MS.
                var tmpRes = (clsWInfo.WaveData[i].uiTime) / 10.0;
                lstData.Add(tmpRes.ToString());

                // dTorqueForView holds one torque value per unit; UnitSelNo picks the entry for
                // the selected unit, matching the torque unit in the header.
                lstData.Add(clsWInfo.WaveData[i].dTorqueForView[CommonDefine.UnitSelNo].ToString());

                lstData.Add(clsWInfo.WaveData[i].uiAngleNoLoad.ToString());

                lstData.Add(clsWInfo.WaveData[i].uiAngleRundown.ToString());

                lstData.Add(clsWInfo.WaveData[i].dRPM.ToString());

                lstData.Add(clsWInfo.WaveData[i].uiAngle.ToString());

                lstData.Add(clsWInfo.WaveData[i].usTorqueAD.ToString());

                // Same decimal-point replacement as the work row. Waveform rows hold no message
                // fields, so the message delimiter is not touched.
                if (isOutputDecPoint)
                {
                    for (var j = 0; j < lstData.Count(); j++)
                    {
                        lstData[j] = lstData[j].Replace(CommonDefine.DEC_POINT.ToString(), tmpDecPoint);
                    }
                }

                // With no waveform samples, only the waveform title row is written.
                lstWaveExtract.Add(lstData);
            }

            //CSVファイルに出力
            ReadWriteCsv csv = new ReadWriteCsv(System.Text.Encoding.GetEncoding("utf-8"), CommonDefine.Get_CSV_OutputSeparetorChar);
            string strMsg = "";
            bool result = true;
            try
            {
                // As in Write_HistoryList, result separates an open failure (MSG_CEC01) from a
                // write failure (MSG_CEC02) in the catch block.
                result = csv.OpenFile(strFP, "w", ref strMsg);
                if (!result)
                {
                    throw new Exception(strMsg);
                }

                //ヘッダー書き込み
                for (var i = 0; i < lstHeader.Count; i++)
                {
                    csv.AddField(lstHeader[i]);
                    csv.WriteLine();
                }

                //データ書き込み
                for (var i = 0; i < lstExtract.Count; i++)
                {
                    var tmp = lstExtract[i];
                    for (var j = 0; j < tmp.Count; j++)
                    {
                        csv.AddField(tmp[j]);
                    }
                    csv.WriteLine();
                }

                // The waveform rows come after the work row, so the file holds two tables one
                // after the other, each with its own title row.
                for (var i = 0; i < lstWaveExtract.Count; i++)
                {
                    var tmp = lstWaveExtract[i];
                    for (var j = 0; j < tmp.Count; j++)
                    {
                        csv.AddField(tmp[j]);
                    }
                    csv.WriteLine();
                }
            }
            catch (Exception ex)
            {
                //ログ記録
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);

                // エラーメッセージ
                if (result == false)
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC01, Properties.Resources.CMNstrMsgCaptionCsvErr,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC02, Properties.Resources.CMNstrMsgCaptionCsvErr,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The finally block still closes and disposes the writer after this return.
                return false;
            }
            finally
            {
                csv.CloseFile();
                csv.Dispose();
            }

            return true;
        }

        /// <summary>
        /// パラメータファイルをcsvファイルに変換
        /// </summary>
        /// <param name="clsPInfo">パラメータ</param>
        /// <param name="strFP">ファイルパス</param>
        /// <param name="strPN">パラメーター名</param>
        /// <returns></returns>
        public bool Write_ParameterInformation(ParameterInfo clsPInfo, string strFP, string strPN)
        {
            // The row follows lstPTitle and must keep the order Read_ParameterInformation reads it
            // in, with index 0 holding the parameter name. Values are raw numbers and indices
            // rather than labels, so they can be read back and range-checked.
            List<string> lstPData = new List<string>();
            lstPData.Add(strPN);

            string tmpStr;

            int tmpInt = clsPInfo.ToolModelType;
            // Decides whether bolt size, individual variation flag and snug judgment level are
            // appended to the row and their three titles to the header.
            var isIndividualVariation = CommonDefine.IsIndividualVariation(tmpInt);

            // The model is the one field written as a label; the reader looks the label up in
            // ListModelType to recover the index.
            tmpStr = CommonDefine.ListModelType[tmpInt];
            lstPData.Add(tmpStr);

            tmpStr = clsPInfo.ToolMode.ToString();
            // Tool mode 4 is written as 2. The reader accepts only 0 to 3 and maps 2 back to 4.
            if (tmpStr == "4") tmpStr = "2";
            lstPData.Add(tmpStr);

            // Torque values are written without unit conversion, unlike in Write_WorkInformation:
            // one decimal for target and limits, two for the offsets.
            tmpStr = clsPInfo.TorqueTarget.ToString("F1");
            lstPData.Add(tmpStr);

            tmpStr = clsPInfo.TorqueMAXlimit.ToString("F1");
            lstPData.Add(tmpStr);

            tmpStr = clsPInfo.TorqueMINlimit.ToString("F1");
            lstPData.Add(tmpStr);

            tmpStr = clsPInfo.TorqueOffsetCT.ToString("F2");
            lstPData.Add(tmpStr);

            tmpStr = clsPInfo.TorqueOffsetDT.ToString("F2");
            lstPData.Add(tmpStr);

            tmpStr = clsPInfo.AngleNLmaxlimit.ToString();
            lstPData.Add(tmpStr);

            tmpStr = clsPInfo.AngleNLminlimit.ToString();
            lstPData.Add(tmpStr);

            tmpStr = clsPInfo.AngleASmaxlimit.ToString();
            lstPData.Add(tmpStr);

            tmpStr = clsPInfo.AngleASminlimit.ToString();
            lstPData.Add(tmpStr);

            // Booleans are written as 1 for true and 0 for false, the only values the reader
            // accepts for these fields.
            tmpStr = Convert.ToInt32(clsPInfo.AngleShutOff).ToString();
            lstPData.Add(tmpStr);

            //スナグ設定
            tmpInt = clsPInfo.SnugMode;
            tmpStr = clsPInfo.SnugMode.ToString();
            lstPData.Add(tmpStr);
            // Two snug fields are always written. Mode 1 gives the threshold with two decimals and
            // the start angle. Mode 2 gives the snug point torque and "0". Any other mode gives
            // "0" twice. The reader skips the same positions.
            if (tmpInt == 1)
            {
                //スナグ検出方式_しきい値
                tmpStr = clsPInfo.SnugDetectThresh.ToString("F2");
                lstPData.Add(tmpStr);

                //スナグ検出方式_開始角度
                tmpStr = clsPInfo.SnugDetectStartAngle.ToString();
                lstPData.Add(tmpStr);
            } else if (tmpInt == 2)
            {
                //スナグ点指示方式_トルク値
                tmpStr = clsPInfo.SnugPointTorque.ToString("F1");
                lstPData.Add(tmpStr);

                //スナグ点指示方式_時間(無効)
                tmpStr = "0";
                lstPData.Add(tmpStr);
            }
            else
            {
                tmpStr = "0";
                lstPData.Add(tmpStr);
                lstPData.Add(tmpStr);
            }

            //変速設定
            tmpStr = clsPInfo.RpmNoLoadValue.ToString();
            lstPData.Add(tmpStr);

            // The speed-control flag is written inverted: true gives "0" and false gives "1". The
            // reader inverts it back.
            tmpStr = Convert.ToInt32(!clsPInfo.RpmVariableSpeedCont).ToString();
            lstPData.Add(tmpStr);

            //振り込み動作波形データ収集方式
            tmpStr = clsPInfo.WaveDataSaveTiming.ToString();
            lstPData.Add(tmpStr);

            tmpStr = Convert.ToInt32(clsPInfo.DisableReverse).ToString();
            lstPData.Add(tmpStr);

            //回し過ぎエラー設定
            tmpStr = clsPInfo.RundownErrDetecValue.ToString("F1");
            lstPData.Add(tmpStr);

            //締め付け回数防止設定
            tmpStr = clsPInfo.RetightPrevention.ToString("F1");
            lstPData.Add(tmpStr);

            //回し付け低減設定
            tmpStr = clsPInfo.CrossThreadReduction.ToString();
            lstPData.Add(tmpStr);

            //ソフトスタートアップ時間
            tmpStr = clsPInfo.SSUStiming.ToString("F1");
            lstPData.Add(tmpStr);

            //スナグData取消設定
            tmpStr = Convert.ToInt32(clsPInfo.CancelBeforeSnug).ToString();
            lstPData.Add(tmpStr);

            //スナグ検出動作開始時間
            tmpStr = clsPInfo.SnugDetectDelay.ToString("F1");
            lstPData.Add(tmpStr);

            //ブザー設定
            tmpStr = clsPInfo.Buzzer.ToString();
            lstPData.Add(tmpStr);

            //スナグまでの変速設定
            tmpStr = clsPInfo.ConstantSpeedControlSpeed.ToString();
            lstPData.Add(tmpStr);

            // Socket length is the 29th field, the last one for models without individual
            // variation.
            tmpStr = clsPInfo.TorqueSocketLength.ToString();
            lstPData.Add(tmpStr);

            if (isIndividualVariation)
            {
                tmpStr = clsPInfo.BoltSize.ToString();
                lstPData.Add(tmpStr);

                // Only individual-variation models get these three fields, at indices 29 to 31 of
                // the row.
                tmpStr = Convert.ToInt32(clsPInfo.IndividualVariationFlag).ToString();
                lstPData.Add(tmpStr);

                tmpStr = clsPInfo.SnugJudgmentLevel.ToString();
                lstPData.Add(tmpStr);
            }

            //CSVファイルに出力
            ReadWriteCsv csv = new ReadWriteCsv(System.Text.Encoding.GetEncoding("utf-8"), ',');
            // This writer always uses ',' as the separator, not Get_CSV_OutputSeparetorChar,
            // matching the ',' that Read_ParameterInformation opens files with.
            string strMsg = "";
            bool result = true;
            try
            {
                result = csv.OpenFile(strFP, "w", ref strMsg);
                if (!result)
                {
                    throw new Exception(strMsg);
                }

                // The extra titles are appended to the lstPTitle field itself, so they remain in
                // it after this call returns.
                if (isIndividualVariation)
                {
                    lstPTitle.AddRange(listPTitleIV);
                }

                //ヘッダー書き込み
                var lenHdr = lstPTitle.Count;
                // One title line, then one data line, each a single CSV row.
                for (var i = 0; i < lenHdr; i++)
                {
                    csv.AddField(lstPTitle[i]);
                }
                csv.WriteLine();

                //データ書き込み
                var lenDat = lstPData.Count;
                for (var i = 0; i < lenDat; i++)
                {
                    if (!CommonDefine.MODE_JPUS)
                    {
                        // 小数点がカンマ(,)の場合、CSVの区切り文字と重複するため、ピリオド(.)を使用するよう変換
                        lstPData[i] = lstPData[i].Replace(CommonDefine.DEC_POINT.ToString(), ".");
                    }
                    // Each field is written after the period conversion, so the data line never
                    // contains DEC_POINT when MODE_JPUS is false.
                    csv.AddField(lstPData[i]);
                }
                csv.WriteLine();
            }
            catch (Exception ex)
            {
                //ログ記録
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);

                // エラーメッセージ
                if (result == false)
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC01, Properties.Resources.CMNstrMsgCaptionCsvErr,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC02, Properties.Resources.CMNstrMsgCaptionCsvErr,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The finally block still closes and disposes the writer after this return.
                return false;
            }
            finally
            {
                csv.CloseFile();
                csv.Dispose();
            }

            return true;
        }

        /// <summary>
        /// パラメーターデータ(csv形式)の読み込みを行う
        /// </summary>
        /// <param name="strFP">ファイルパス</param>
        /// <param name="strPD">保存先ファイルパス</param>
        /// <param name="strPName">パラメーター名</param>
        /// <param name="clsPI">パラメータデータ</param>
        /// <returns>true:読み込み成功 false:読み込み失敗</returns>
        public bool Read_ParameterInformation(string strFP, string strPD, ref string strPName, ref ParameterInfo clsPI)
        {
            // ret stays false on every failure and cancel path and becomes true only after
            // SaveParameter succeeds.
            bool ret = false;
            // Holds the fields of the line just read; ReadLine fills it by ref.
            string[] tmpRead = new string[30];

            // 文字コードの取得
            System.Text.Encoding strCode;
            try
            {
                // The file's encoding is detected first. A null result or an exception shows
                // MSG_CEC01 and returns false before the file is opened.
                strCode = ReadWriteCsv.GetCode(strFP);
                if (strCode == null) { throw new Exception(); }
            }
            catch (Exception)
            {
                // メッセージ出力
                MessageBox.Show(Properties.Resources.MSG_CEC01, Properties.Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return ret;
            }

            //ファイルを読み込む
            int readLine;
            // The separator is fixed to ',' to match Write_ParameterInformation.
            ReadWriteCsv csv = new ReadWriteCsv(strCode, ',');
            string strMsg = "";
            bool result = true;
            try
            {
                result = csv.OpenFile(strFP, "r", ref strMsg);
                if (!result)
                {
                    // After a successful open, the first ReadLine reads the title row and the
                    // second overwrites tmpRead with the data row. Only the second line is used,
                    // and readLine holds its field count.
                    throw new Exception(strMsg);
                }

                // 項目名の行読み込み
                readLine = csv.ReadLine(ref tmpRead);

                // データ行読み込み
                readLine = csv.ReadLine(ref tmpRead);
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);

                // エラーメッセージ
                if (result == false)
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC01, Properties.Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // An exception after a successful open means reading failed, reported as
                    // MSG_CEC03 rather than the open error.
                    MessageBox.Show(Properties.Resources.MSG_CEC03, Properties.Resources.CMNstrMsgCaptionCsvErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return false;
            }
            finally
            {
                // The file is closed before any validation or dialog below, so saving to a new
                // path does not overlap with the open reader.
                csv.CloseFile();
                csv.Dispose();
            }

            // 読み込んだ項目数がタイトル数以上なら次の処理
            if (readLine >= lstPTitle.Count)
            {
                // Reached only when the data row has at least as many fields as lstPTitle holds:
                // 29 after the constructor, more if this instance has written an
                // individual-variation parameter set.
                try
                {
                    // 小数点がカンマ(,)の場合、CSVの区切り文字と重複するため、ピリオド(.)で保存されているので要変換
                    if (!CommonDefine.MODE_JPUS)
                    {
                        // Reverses the writer's conversion: each period in every field becomes
                        // DEC_POINT again before the numbers are converted.
                        for (var i = 0; i < tmpRead.Length; i++)
                        {
                            tmpRead[i] = tmpRead[i].Replace(".", CommonDefine.DEC_POINT.ToString());
                        }
                    }

                    // 単純な型判断と範囲判断
                    // 1．工具モデル形式
                    var tmpCount = 0;
                    // tmpCount is incremented before each read, so fields are taken from index 1
                    // onward in the writer's order; index 0, the parameter name, is used later for
                    // the file name. A model label not in ListModelType fails with MSG_CEC08.
                    if (CommonDefine.ListModelType.IndexOf(tmpRead[++tmpCount]) == -1)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }

                    //ロードしたモデルに対応するシャットオフリストを作成
                    clsPI.ToolModelType = CommonDefine.ListModelType.IndexOf(tmpRead[tmpCount]);
                    // Builds the shutoff list for the model's group now; lstShutOffParam is read
                    // later at the socket index. This shared list changes even if a later check
                    // fails.
                    CommonDefine.MakeShutOffParamList
                        (CommonDefine.ListModelGroup[clsPI.ToolModelType]);

                    // 2．工具モード設定
                    int tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                    // Only 0 to 3 are valid in the file. A value of 2 is stored as tool mode 4,
                    // reversing the writer; 0, 1 and 3 are kept as they are.
                    if (tmpNum < 0 || tmpNum > 3)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                    else if (tmpNum == 2)
                    {
                        tmpNum = 4;
                    }
                    clsPI.ToolMode = tmpNum;

                    //3. 目標トルク値
                    clsPI.TorqueTarget = Convert.ToDouble(tmpRead[++tmpCount]);
                    clsPI.TorqueMAXlimit = Convert.ToDouble(tmpRead[++tmpCount]);
                    clsPI.TorqueMINlimit = Convert.ToDouble(tmpRead[++tmpCount]);
                    clsPI.TorqueOffsetCT = Convert.ToDouble(tmpRead[++tmpCount]);
                    clsPI.TorqueOffsetDT = Convert.ToDouble(tmpRead[++tmpCount]);
                    clsPI.AngleNLmaxlimit = Convert.ToDouble(tmpRead[++tmpCount]);
                    clsPI.AngleNLminlimit = Convert.ToDouble(tmpRead[++tmpCount]);
                    clsPI.AngleASmaxlimit = Convert.ToDouble(tmpRead[++tmpCount]);
                    clsPI.AngleASminlimit = Convert.ToDouble(tmpRead[++tmpCount]);

                    tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                    if (tmpNum != 0 && tmpNum != 1)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                    // Fields are assigned to clsPI as soon as each passes its check, so an early
                    // return leaves the fields read before it already changed.
                    bool tmpOnOff = Convert.ToBoolean(tmpNum);
                    clsPI.AngleShutOff = tmpOnOff;

                    //スナグ設定
                    tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                    // The snug mode must be below CountSnugMode; the value also decides how many
                    // of the next two fields are read.
                    if (tmpNum < 0 || tmpNum >= CommonDefine.CountSnugMode)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                    clsPI.SnugMode = tmpNum;

                    //スナグ設定ごとのパラメータを読み込み
                    if (tmpNum == 1)
                    {
                        //スナグ検出方式_しきい値
                        clsPI.SnugDetectThresh = Convert.ToDouble(tmpRead[++tmpCount]);

                        //スナグ検出方式_開始角度
                        clsPI.SnugDetectStartAngle = Convert.ToDouble(tmpRead[++tmpCount]);
                    }
                    else if (tmpNum == 2)
                    {
                        //スナグ点指示方式_トルク値
                        clsPI.SnugPointTorque = Convert.ToDouble(tmpRead[++tmpCount]);

                        //スナグ点指示方式_時間(無効)
                        clsPI.SnugDetectStartAngle = 0;
                        // Mode 2 skips the second snug field, which the writer fills with "0";
                        // SnugDetectThresh keeps its previous value.
                        tmpCount++;
                    }
                    else
                    {
                        //上記以外はすべて無効
                        clsPI.SnugPointTorque = 0;
                        clsPI.SnugDetectStartAngle = 0;
                        // Any other mode skips both snug fields and zeroes point torque and start
                        // angle; SnugDetectThresh is left unchanged here too.
                        tmpCount++;
                        tmpCount++;
                    }

                    //変速設定
                    clsPI.RpmNoLoadValue = Convert.ToDouble(tmpRead[++tmpCount]);

                    tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                    if (tmpNum != 0 && tmpNum != 1)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                    tmpOnOff = Convert.ToBoolean(tmpNum);
                    // Inverted back: "1" in the file gives false and "0" gives true.
                    clsPI.RpmVariableSpeedCont = !tmpOnOff;

                    //振り込み動作波形データ収集方式
                    tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                    // Wave data timing must be below CountWaveDataSaveTiming, cross-thread
                    // reduction below CountCrossThreadReduction and buzzer below CountBuzzer; any
                    // other value shows MSG_CEC08.
                    if (tmpNum < 0 || tmpNum >= CommonDefine.CountWaveDataSaveTiming)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                    clsPI.WaveDataSaveTiming = tmpNum;

                    tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                    if (tmpNum != 0 && tmpNum != 1)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                    tmpOnOff = Convert.ToBoolean(tmpNum);
                    clsPI.DisableReverse = tmpOnOff;

                    // 回し過ぎエラー設定
                    clsPI.RundownErrDetecValue = Convert.ToDouble(tmpRead[++tmpCount]);

                    // 締め付け回数防止設定
                    clsPI.RetightPrevention = Convert.ToDouble(tmpRead[++tmpCount]);

                    //回し付け低減設定
                    tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                    if (tmpNum < 0 || tmpNum >= CommonDefine.CountCrossThreadReduction)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                    clsPI.CrossThreadReduction = tmpNum;

                    //ソフトスタートアップ時間
                    clsPI.SSUStiming = Convert.ToDouble(tmpRead[++tmpCount]);

                    //スナグData取消設定
                    tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                    if (tmpNum != 0 && tmpNum != 1)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                    tmpOnOff = Convert.ToBoolean(tmpNum);
                    clsPI.CancelBeforeSnug = tmpOnOff;

                    //スナグ検出動作開始時間
                    clsPI.SnugDetectDelay = Convert.ToDouble(tmpRead[++tmpCount]);

                    //ブザー設定
                    tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                    if (tmpNum < 0 || tmpNum >= CommonDefine.CountBuzzer)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                    clsPI.Buzzer = tmpNum;

                    //スナグまで変速設定
                    clsPI.ConstantSpeedControlSpeed = Convert.ToInt32(tmpRead[++tmpCount]);

                    //SOCKET長さ
                    tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                    // The socket index must fall inside ListSocketLength, the same list
                    // Write_WorkInformation takes its label from.
                    if (tmpNum < 0 || tmpNum >= CommonDefine.ListSocketLength.Count)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }
                    clsPI.TorqueSocketLength = tmpNum;

                    // Replaces the speed value just read from the file with the lstShutOffParam
                    // entry at the socket index, from the list built for the model group above.
                    clsPI.ConstantSpeedControlSpeed = CommonDefine.lstShutOffParam[tmpNum];

                    // Individual-variation models read three more fields at indices 29 to 31, each
                    // range-checked. Other models get bolt size 0, flag false and level 0 without
                    // reading anything.
                    if (CommonDefine.IsIndividualVariation(clsPI.ToolModelType))
                    {
                        //ボルトサイズ
                        tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                        if (tmpNum < 0 || tmpNum >= CommonDefine.ListBoltSize.Count)
                        {
                            MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return ret;
                        }
                        clsPI.BoltSize = tmpNum;

                        //個体差診断フラグ
                        tmpNum = Convert.ToInt32(tmpRead[++tmpCount]);
                        if (tmpNum != 0 && tmpNum != 1)
                        {
                            MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return ret;
                        }
                        tmpOnOff = Convert.ToBoolean(tmpNum);
                        clsPI.IndividualVariationFlag = tmpOnOff;

                        //スナグ判定レベル
                        tmpNum = Convert.ToInt32(tmpRead[++tmpCount]); 
                        if (tmpNum < 0 || tmpNum >= CommonDefine.ListSnugJudgmentLevel.Count)
                        {
                            MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return ret;
                        }
                        clsPI.SnugJudgmentLevel = tmpNum;
                    }
                    else
                    {
                        //ボルトサイズ
                        clsPI.BoltSize = 0;

                        //個体差診断フラグ
                        clsPI.IndividualVariationFlag = false;

                        //スナグ判定レベル
                        clsPI.SnugJudgmentLevel = 0;
                    }

                    // 読み込みファイルにない項目設定
                    clsPI.Comment = "";
                    // Comment and tolerances are not stored in the CSV and are reset. Every limit
                    // flag is set to true and HitsNumber to 0.
                    clsPI.TorqueMaxTolerance = 0.0;
                    clsPI.TorqueMinTolerance = 0.0;

                    // 上下限値無効にすべて有効を設定しとく
                    clsPI.TorqueMAXlimitFlag = true;
                    clsPI.TorqueMINlimitFlag = true;
                    clsPI.AngleNLmaxlimitFlag = true;
                    clsPI.AngleNLminlimitFlag = true;
                    clsPI.AngleASmaxlimitFlag = true;
                    clsPI.AngleASminlimitFlag = true;
                    clsPI.HitsNumber = 0;

                    // After the field checks, the whole set is checked by CheckParameterInfoValue;
                    // NG shows MSG_CEC08 before anything is saved.
                    CommonDefine.SYNETIX_RESULT ret2 = CommonDefine.CheckParameterInfoValue(clsPI);
                    if (ret2 == CommonDefine.SYNETIX_RESULT.NG)
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }

                    // コメント入力の設定
                    string strFilePath = strPD + System.IO.Path.DirectorySeparatorChar + tmpRead[0] + CommonDefine.EXT_PRAM;
                    // The target path is the parameter folder, the name from field 0 and EXT_PRAM.
                    // IsPathInFolder rejects names that resolve outside strPD, for example ones
                    // climbing with "..".
                    if (!IsPathInFolder(strPD, strFilePath))
                    {
                        MessageBox.Show(Properties.Resources.MSG_CEC08, Properties.Resources.CMNstrMsgCaptionErr,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return ret;
                    }

                    // A name equal to CONNECTED_TOOL_US or CONNECTED_TOOL_JP is never saved as is;
                    // the user must enter a new name and a comment in Form_AddPreset.
                    if (tmpRead[0] == CommonDefine.CONNECTED_TOOL_US || tmpRead[0] == CommonDefine.CONNECTED_TOOL_JP)
                    {
                        // コメント入力画面
                        Form_AddPreset fCmt = new Form_AddPreset();
                        fCmt.ShowDialog();
                        Form_AddPreset.PresetData cmtVal = fCmt.PresetValue;
                        fCmt.Dispose();

                        // Only the add button continues. The new name is checked against the
                        // folder again, and if that file already exists the user must answer Yes
                        // before it is deleted and replaced.
                        if (cmtVal.btn.Equals(Form_AddPreset.BUTTON_ADD))
                        {
                            clsPI.Comment = cmtVal.comment;
                            strFilePath = strPD + System.IO.Path.DirectorySeparatorChar + cmtVal.name + CommonDefine.EXT_PRAM;
                            if (!IsPathInFolder(strPD, strFilePath))
                            {
                                MessageBox.Show(Properties.Resources.MSG_CEC09, Properties.Resources.CMNstrMsgCaptionErr,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }

                            if (System.IO.File.Exists(strFilePath))
                            {
                                //既に登録済みです．上書きしますか？\nもしくは名前を変更してください．
                                string strMsg1 = Properties.Resources.MSG_CCD13 + Environment.NewLine +
                                                 Properties.Resources.MSG_CCD14 + Environment.NewLine +
                                                 Properties.Resources.MSG_CCD16;
                                Form_MessageDialog windowConfirm1 = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg1,
                                    Properties.Resources.CMNbtnCanccel, Properties.Resources.CMNbtnOK, true, false, true);
                                DialogResult result1 = windowConfirm1.ShowDialog();
                                windowConfirm1.Dispose();
                                if (result1 != DialogResult.Yes)
                                {
                                    return false;
                                }

                                // The existing file is deleted before SaveParameter writes the new
                                // one.
                                System.IO.File.Delete(strFilePath);
                            }

                            // 保存
                            if (CommonDefine.SaveParameter(strFilePath, clsPI))
                            {
                                // パラメータ名
                                strPName = cmtVal.name;

                                //パラメータデータの保存が完了しました。
                                Form_MessageDialog windowMsg = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, Properties.Resources.MSG_CEC05,
                                    Properties.Resources.CMNbtnOK, null, "", false);
                                windowMsg.ShowDialog();
                                windowMsg.Dispose();
                                // strPName is set only when the save succeeds in this rename path.
                                ret = true;
                            }
                            else
                            {
                                MessageBox.Show(Properties.Resources.MSG_CEC09, Properties.Resources.CMNstrMsgCaptionErr,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            //キャンセルが押下されたようです…\n入力しなおしてください．
                            Form_MessageDialog windowMsg = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, Properties.Resources.MSG_CEC10,
                                Properties.Resources.CMNbtnOK, null, "", false);
                            // Cancelling the name dialog only shows MSG_CEC10; nothing is saved
                            // and ret stays false.
                            windowMsg.ShowDialog();
                            windowMsg.Dispose();
                        }
                    }
                    else if (System.IO.File.Exists(strFilePath))
                    {
                        //既に登録済みです．上書きしますか？\nもしくは名前を変更してください．
                        string strMsg1 = Properties.Resources.MSG_CCD13 + Environment.NewLine +
                                         Properties.Resources.MSG_CCD14 + Environment.NewLine +
                                         Properties.Resources.MSG_CCD16;
                        // A file with the read name already exists. A result of Yes keeps the name
                        // and overwrites it; any other result opens the rename dialog.
                        Form_MessageDialog windowQuestion = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg1,
                            Properties.Resources.FMNcmsRename, Properties.Resources.CMNbtnOK, true, false, true);
                        DialogResult resultQuestion = windowQuestion.ShowDialog();
                        windowQuestion.Dispose();
                        if (resultQuestion == DialogResult.Yes)
                        {
                            // 上書き保存
                            strPName = tmpRead[0];
                            // コメント入力 → 変更なし
                            System.IO.File.Move(strFilePath, strFilePath);

                            // strPName has already been set to the read name before this save, so
                            // the caller sees it even when the save fails.
                            if (CommonDefine.SaveParameter(strFilePath, clsPI))
                            {
                                //パラメータデータの保存が完了しました。
                                Form_MessageDialog windowMsg = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, Properties.Resources.MSG_CEC05,
                                    Properties.Resources.CMNbtnOK, null, "", false);
                                windowMsg.ShowDialog();
                                windowMsg.Dispose();
                                ret = true;
                            }
                            else
                            {
                                MessageBox.Show(Properties.Resources.MSG_CEC09, Properties.Resources.CMNstrMsgCaptionErr,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // コメント入力画面
                            Form_AddPreset fCmt = new Form_AddPreset();
                            fCmt.ShowDialog();
                            Form_AddPreset.PresetData cmtVal = fCmt.PresetValue;
                            fCmt.Dispose();

                            // Same rename flow as for reserved names: folder check, overwrite
                            // confirmation for an existing target, delete, then save.
                            if (cmtVal.btn.Equals(Form_AddPreset.BUTTON_ADD))
                            {
                                clsPI.Comment = cmtVal.comment;
                                strFilePath = strPD + System.IO.Path.DirectorySeparatorChar + cmtVal.name + CommonDefine.EXT_PRAM;
                                if (!IsPathInFolder(strPD, strFilePath))
                                {
                                    MessageBox.Show(Properties.Resources.MSG_CEC09, Properties.Resources.CMNstrMsgCaptionErr,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                if (System.IO.File.Exists(strFilePath))
                                {
                                    //既に登録済みです．上書きしますか？\nもしくは名前を変更してください．
                                    string strMsg2 = Properties.Resources.MSG_CCD13 + Environment.NewLine +
                                                     Properties.Resources.MSG_CCD14 + Environment.NewLine +
                                                     Properties.Resources.MSG_CCD16;
                                    Form_MessageDialog windowConfirm2 = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg2,
                                        Properties.Resources.CMNbtnCanccel, Properties.Resources.CMNbtnOK, true, false, true);
                                    DialogResult result2 = windowConfirm2.ShowDialog();
                                    windowConfirm2.Dispose();
                                    if (result2 != DialogResult.Yes)
                                    {
                                        return false;
                                    }

                                    System.IO.File.Delete(strFilePath);
                                }

                                // 保存
                                if (CommonDefine.SaveParameter(strFilePath, clsPI))
                                {
                                    // パラメータ名
                                    strPName = cmtVal.name;

                                    //パラメータデータの保存が完了しました。
                                    Form_MessageDialog windowMsg = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, Properties.Resources.MSG_CEC05,
                                        Properties.Resources.CMNbtnOK, null, "", false);
                                    windowMsg.ShowDialog();
                                    windowMsg.Dispose();
                                    ret = true;
                                }
                                else
                                {
                                    MessageBox.Show(Properties.Resources.MSG_CEC09, Properties.Resources.CMNstrMsgCaptionErr,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                //キャンセルが押下されたようです…\n入力しなおしてください．
                                Form_MessageDialog windowMsg = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, Properties.Resources.MSG_CEC10,
                                    Properties.Resources.CMNbtnOK, null, "", false);
                                // Cancelling here also saves nothing and leaves ret false.
                                windowMsg.ShowDialog();
                                windowMsg.Dispose();
                            }
                        }
                    }
                    else
                    {
                        // No file with the read name exists, so the set is saved directly under
                        // that name; strPName is set before the save.
                        strPName = tmpRead[0];
                        // コメント入力 → 変更なし

                        // 保存
                        if (CommonDefine.SaveParameter(strFilePath, clsPI))
                        {
                            //パラメータデータの保存が完了しました。
                            Form_MessageDialog windowMsg = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, Properties.Resources.MSG_CEC05,
                                Properties.Resources.CMNbtnOK, null, "", false);
                            windowMsg.ShowDialog();
                            windowMsg.Dispose();
                            ret = true;
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.MSG_CEC09, Properties.Resources.CMNstrMsgCaptionErr,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    //ログ記録
                    CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);

                    //ファイルの読み込みに失敗しました。
                    MessageBox.Show(Properties.Resources.MSG_CEC11, Properties.Resources.CMNstrMsgCaptionErr,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                //ファイルの読み込みに失敗しました。
                MessageBox.Show(Properties.Resources.MSG_CEC11, Properties.Resources.CMNstrMsgCaptionErr,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // True only when a save succeeded; validation failures, cancels and exceptions all
            // return false after showing a message.
            return ret;
        }

        /// <summary>
        /// ファイルパスが指定フォルダ内にあるかを判定する
        /// </summary>
        /// <param name="strFolder">フォルダパス</param>
        /// <param name="strPath">ファイルパス</param>
        /// <returns>true:フォルダ内 false:フォルダ外</returns>
        private static bool IsPathInFolder(string strFolder, string strPath)
        {
            // Both paths are made absolute with GetFullPath, which resolves "." and ".." segments.
            // The folder ends with a separator so that a sibling sharing a prefix does not match:
            // for folder "Params", "Params\a.prm" passes while "ParamsOld\a.prm" and
            // "Params\..\a.prm" fail.
            string sep = System.IO.Path.DirectorySeparatorChar.ToString();
            string fullFolder = System.IO.Path.GetFullPath(strFolder + sep);
            // The separator is appended before GetFullPath; this adds it only if the resolved form
            // has lost it.
            if (!fullFolder.EndsWith(sep))
            {
                fullFolder += sep;
            }
            string fullPath = System.IO.Path.GetFullPath(strPath);
            // The comparison ignores case. The length test rejects a path equal to the folder
            // itself.
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase) &&
                   fullPath.Length > fullFolder.Length;
        }

        /// <summary>
        /// スナグ方式と回し付け低減方式のリストを取得する
        /// </summary>
        /// <param name="lstSnugMode">スナグ方式</param>
        /// <param name="lstCrossReduction">回し付け低減方式</param>
        private void CreateParamSnugMethod_CrossReductionMode(ref List<string> lstSnugMode, ref List<string> lstCrossReduction)
        {
            // Both lists are cleared first, so calling again does not duplicate entries; the add
            // order fixes each label's index from 0 to 2.
            lstSnugMode.Clear();
            lstSnugMode.Add(Properties.Resources.UPRrbtSnugPointPulseStarts);
            lstSnugMode.Add(Properties.Resources.UPRrbtSnugPointInput);
            lstSnugMode.Add(Properties.Resources.UPRrbtSnugPointTorque);

            lstCrossReduction.Clear();
            lstCrossReduction.Add(Properties.Resources.UPRrbtSupportThreadOff);
            lstCrossReduction.Add(Properties.Resources.UPRrbtSupportThreadSoftStartUp);
            lstCrossReduction.Add(Properties.Resources.UPRrbtSupportThread360Reverse);
        }

        /// <summary>
        /// csv設定から小数点区切り文字を取得する
        /// </summary>
        /// <param name="strDecPoint">小数点区切り文字</param>
        /// <param name="strMsgDelimiter">エラーメッセージ区切り文字</param>
        /// <returns>true:区切り文字を編集して返す false:編集しないで戻す</returns>
        private bool IsChangeOutputDecpoint(ref string strDecPoint, ref string strMsgDelimiter)
        {
            var rslt = false;
            // Compares the default delimiter CSV_DELIMITER with the configured output separator.
            // When they match, the refs keep the caller's defaults and false tells callers to skip
            // every replacement.
            if (!CommonDefine.CSV_DELIMITER.Equals(CommonDefine.Get_CSV_OutputSeparetorChar))
            {
                rslt = true;
                // CSV_OutSeparatorNo 0 gives "." for decimals and ";" between messages; any other
                // value gives "," for both.
                if (CommonDefine.CSV_OutSeparatorNo == 0)
                {
                    strDecPoint = ".";
                    strMsgDelimiter = ";";
                }
                else
                {
                    strDecPoint = ",";
                    strMsgDelimiter = ",";
                }
            }
            return rslt;
        }
    }
}
