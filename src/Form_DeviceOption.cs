using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SYNETIX
{
	/// <summary>
	/// Device settings kept in a connected tool: its clock, the maintenance interval alarm, the
	/// serial number, the motor counters and, for models with individual variation tables, the
	/// tables with their CSV import and export. Opened modal by Form_Main, which reads
	/// MainteIntevalAlarm afterwards, and closed and disposed by Form_Main when the tool is
	/// unplugged.
	/// </summary>
	public partial class Form_DeviceOption : Form
	{
		private const string FORMAT_CLOCK = "yyyy/MM/dd HH:mm:ss";
		/// <summary>
		/// GetRTCfromTool returns this time for a clock that has never been set.
		/// </summary>
		private static readonly DateTime RTC_NOT_INITIALIZED = new DateTime(1900, 1, 1, 0, 0, 0);
		/// <summary>
		/// Length of the model code in front of the 8 digits of a serial number.
		/// </summary>
		private const int SERIAL_MODEL_LENGTH = 5;

		private ToolInformation clsToolInfo;
		private ScrewDriverManagement ctrToolManage;
		private List<ToolInformation> lstToolInfo;
		/// <summary>
		/// The port is kept here: after a serial number change the tool manager clears COMname
		/// of the old entry and attaches the port to the entry of the new serial.
		/// </summary>
		private string strCOMname;
		private string strSerialNumber;
		private int iMainteIntevalAlarm;

		/// <summary>
		/// Maintenance interval alarm of the tool: the value it had when the window opened, or
		/// the last value read from or written to the tool.
		/// </summary>
		public int MainteIntevalAlarm
		{
			get { return iMainteIntevalAlarm; }
		}

		public Form_DeviceOption(ToolInformation selTi, ScrewDriverManagement ctrToolManage, List<ToolInformation> lstToolInfo)
		{
			InitializeComponent();
			this.clsToolInfo = selTi;
			this.ctrToolManage = ctrToolManage;
			this.lstToolInfo = lstToolInfo;
			this.strCOMname = selTi.COMname;
			this.strSerialNumber = selTi.SerialNumber;
			this.iMainteIntevalAlarm = selTi.MainteIntervalAlarm;

			SetAllTextInForm();

			label_Model.Text = Properties.Resources.FDOlblModel + selTi.ModelNumber;
			ShowSerialNumber();
			label_SerialPrefix.Text = strSerialNumber.Substring(0, SERIAL_MODEL_LENGTH);
			textBox_Serial.Text = strSerialNumber.Substring(SERIAL_MODEL_LENGTH);
			ShowAlarm(iMainteIntevalAlarm);
			label_PCclock.Text = DateTime.Now.ToString(FORMAT_CLOCK);

			// Only models with individual variation tables show the table group; without it the
			// window is shortened by the group's height.
			if (!CommonDefine.IsIndividualVariation(selTi.ModelNumber))
			{
				int iShrink = groupBox_IV.Bottom - groupBox_Motor.Bottom;
				groupBox_IV.Visible = false;
				this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - iShrink);
				button_Close.Top -= iShrink;
			}

			timer_PCclock.Enabled = true;
			this.ActiveControl = button_Close;
		}

		private void SetAllTextInForm()
		{
			CommonDefine.SetFont4AllControls(this);
			this.Text = Properties.Resources.FMNcmsDeviceOption;
			groupBox_Clock.Text = Properties.Resources.FDOgrpClock;
			label_ToolClockTitle.Text = Properties.Resources.CMNlblTool;
			label_PCclockTitle.Text = Properties.Resources.CMNlblPC;
			label_BatteryTitle.Text = Properties.Resources.FDOlblBattery;
			button_ClockRead.Text = Properties.Resources.FDObtnRead;
			button_ClockSet.Text = Properties.Resources.FDObtnSetPCTime;
			groupBox_Alarm.Text = Properties.Resources.FDOgrpAlarm;
			label_AlarmTitle.Text = Properties.Resources.FDOlblInterval;
			button_AlarmRead.Text = Properties.Resources.FDObtnRead;
			button_AlarmWrite.Text = Properties.Resources.FDObtnWrite;
			groupBox_Serial.Text = Properties.Resources.FDOgrpSerial;
			button_SerialWrite.Text = Properties.Resources.FDObtnWrite;
			groupBox_Motor.Text = Properties.Resources.FDOgrpMotor;
			label_WorkTitle.Text = Properties.Resources.FDOlblWork;
			label_PulseTitle.Text = Properties.Resources.FDOlblPulses;
			button_MotorRead.Text = Properties.Resources.FDObtnRead;
			groupBox_IV.Text = Properties.Resources.FDOgrpIV;
			label_IVcountTitle.Text = Properties.Resources.FDOlblTables;
			button_IVexport.Text = Properties.Resources.CMNbtnExport;
			button_IVimport.Text = Properties.Resources.FDObtnImport;
			button_IVerase.Text = Properties.Resources.FDObtnErase;
			button_Close.Text = Properties.Resources.CMNbtnClose;
		}

		private void ShowSerialNumber()
		{
			label_SerialNumber.Text = Properties.Resources.FDOlblSerialNumber + strSerialNumber;
		}

		private void ShowAlarm(int iAlarm)
		{
			label_AlarmCurrent.Text = Properties.Resources.FDOlblInTool + iAlarm.ToString();
			numericUpDown_Alarm.Value = Math.Max(numericUpDown_Alarm.Minimum, Math.Min(numericUpDown_Alarm.Maximum, iAlarm));
		}

		private void ShowToolClock(DateTime dtRTC)
		{
			label_ToolClock.Text = (dtRTC == RTC_NOT_INITIALIZED) ? Properties.Resources.FDOstrNotSet : dtRTC.ToString(FORMAT_CLOCK);
		}

		/// <summary>
		/// Runs one exchange with the tool with the controls disabled, so that no second
		/// exchange opens the port meanwhile. Form_Main closes and disposes this window when the
		/// tool is unplugged; a job still running then stops at its next IsDisposed check, and a
		/// tool manager message box over the disposed window ends it with ObjectDisposedException.
		/// </summary>
		private async Task RunToolJob(Func<Task> job)
		{
			SetControlsEnabled(false);
			try
			{
				await job();
			}
			catch (ObjectDisposedException) when (this.IsDisposed)
			{
			}
			finally
			{
				if (!this.IsDisposed)
				{
					SetControlsEnabled(true);
				}
			}
		}

		private void SetControlsEnabled(bool bEnable)
		{
			groupBox_Clock.Enabled = bEnable;
			groupBox_Alarm.Enabled = bEnable;
			groupBox_Serial.Enabled = bEnable;
			groupBox_Motor.Enabled = bEnable;
			groupBox_IV.Enabled = bEnable;
			button_Close.Enabled = bEnable;
			this.Cursor = bEnable ? Cursors.Default : Cursors.WaitCursor;
		}

		private void timer_PCclock_Tick(object sender, EventArgs e)
		{
			label_PCclock.Text = DateTime.Now.ToString(FORMAT_CLOCK);
		}

		//Clock
		private async void button_ClockRead_Click(object sender, EventArgs e)
		{
			await RunToolJob(async () =>
			{
				ScrewDriverManagement.ScrewDriverResult sdRslt = await ctrToolManage.GetRTCfromTool(strCOMname, this);
				if (this.IsDisposed || !sdRslt.bResult)
				{
					return;
				}
				ShowToolClock(sdRslt.dtRTC);
				label_Battery.Text = (sdRslt.iRTCbattery == 0) ? Properties.Resources.CMNbtnOK : Properties.Resources.CMNstrMsgCaptionWarning;
				if (sdRslt.iRTCbattery != 0)
				{
					// Same warning as during pairing (ScrewDriverManagement.ConnectionInitialProc).
					string strWarning;
					strWarning = Properties.Resources.MSG_FDO07 + Environment.NewLine + Properties.Resources.MSG_FDO08 + Environment.NewLine;
					strWarning = strWarning + Properties.Resources.MSG_FDO09 + Environment.NewLine + Properties.Resources.MSG_FDO10 + Environment.NewLine;
					strWarning = strWarning + Properties.Resources.MSG_FDO11;
					using (Form_MessageDialog fmMsgBoxWarning = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionWarning, strWarning, "", Properties.Resources.CMNbtnOK, false, false, true))
					{
						fmMsgBoxWarning.ShowDialog(this);
					}
				}
			});
		}

		private async void button_ClockSet_Click(object sender, EventArgs e)
		{
			await RunToolJob(async () =>
			{
				// The tool manager writes the PC's current time and returns it in dtRTC.
				ScrewDriverManagement.ScrewDriverResult sdRslt = await ctrToolManage.SetRTCtoTool(strCOMname, this);
				if (this.IsDisposed || !sdRslt.bResult)
				{
					return;
				}
				ShowToolClock(sdRslt.dtRTC);
			});
		}

		//Maintenance alarm
		private async void button_AlarmRead_Click(object sender, EventArgs e)
		{
			await RunToolJob(async () =>
			{
				// This call shows its errors over the main window.
				ScrewDriverManagement.ScrewDriverResult sdRslt = await ctrToolManage.GetMaintenanceAlarmFromTool(strCOMname);
				if (this.IsDisposed || !sdRslt.bResult)
				{
					return;
				}
				iMainteIntevalAlarm = sdRslt.iMainteIntervalAlarm;
				ShowAlarm(iMainteIntevalAlarm);
			});
		}

		private async void button_AlarmWrite_Click(object sender, EventArgs e)
		{
			int iAlarm = (int)numericUpDown_Alarm.Value;
			await RunToolJob(async () =>
			{
				ScrewDriverManagement.ScrewDriverResult sdRslt = await ctrToolManage.SetMaintenanceAlarmToTool(strCOMname, iAlarm, this);
				if (this.IsDisposed || !sdRslt.bResult)
				{
					return;
				}
				iMainteIntevalAlarm = iAlarm;
				ShowAlarm(iMainteIntevalAlarm);
			});
		}

		//Serial number
		private void textBox_Serial_TextChanged(object sender, EventArgs e)
		{
			// CommonDefine.SerialTextBoxCheck marks a rejected entry; editing clears the mark.
			textBox_Serial.BackColor = CommonDefine.TbNormalColor;
		}

		/// <summary>
		/// Writes the model code of the tool followed by the 8 entered digits. After the tool has
		/// accepted it, the tool manager moves the tool to the history folder of the new serial
		/// number and refreshes the main window's tool list.
		/// </summary>
		private async void button_SerialWrite_Click(object sender, EventArgs e)
		{
			if (!CommonDefine.SerialTextBoxCheck(textBox_Serial))
			{
				return;
			}
			string strNewSN = strSerialNumber.Substring(0, SERIAL_MODEL_LENGTH) + textBox_Serial.Text;

			await RunToolJob(async () =>
			{
				ScrewDriverManagement.ScrewDriverResult sdRslt = await ctrToolManage.SetSerialNOtoTool(strCOMname, strNewSN, this);
				if (this.IsDisposed || !sdRslt.bResult)
				{
					return;
				}
				ctrToolManage.ChangeSerialNOofTool(strNewSN, clsToolInfo.ModelNumber, strCOMname, clsToolInfo.ParameterInfo, iMainteIntevalAlarm);
				strSerialNumber = strNewSN;
				ShowSerialNumber();
			});
		}

		//Motor counters
		private async void button_MotorRead_Click(object sender, EventArgs e)
		{
			await RunToolJob(async () =>
			{
				ScrewDriverManagement.ScrewDriverResult_WT wtRslt = await ctrToolManage.GetMOTORworktimeFromTool(strCOMname, this);
				if (this.IsDisposed || !wtRslt.bResult)
				{
					return;
				}
				label_Work.Text = wtRslt.uiCumulativeWork.ToString();

				wtRslt = await ctrToolManage.GetMOTORpulsetimeFromTool(strCOMname, this);
				if (this.IsDisposed || !wtRslt.bResult)
				{
					return;
				}
				label_Pulse.Text = wtRslt.uiCumulativePulse.ToString();
			});
		}

		//Individual variation tables
		/// <summary>
		/// Reads the header and then tables 1..count from the tool and writes them to a CSV file.
		/// </summary>
		private async void button_IVexport_Click(object sender, EventArgs e)
		{
			string strPath = "";
			SaveFileDialog sfd = new SaveFileDialog();
			if (CommonDefine.FileNameFromSaveFileDialog(sfd, Properties.Resources.CCDstrCsvFile, CommonDefine.EXT_CSV, ref strPath) != CommonDefine.SYNETIX_RESULT.OK)
			{
				return;
			}

			await RunToolJob(async () =>
			{
				ScrewDriverManagement.ScrewDriverResult_IVTheader hdRslt = await ctrToolManage.GetIVtableHeaderFromTool(strCOMname, this);
				if (this.IsDisposed || !hdRslt.bResult)
				{
					return;
				}
				int iCount = hdRslt.stIVTheader.iCount;
				if (iCount < 0 || iCount > IndividualVariationInfo.MAX_Table)
				{
					MessageBox.Show(this, Properties.Resources.MSG_FDO01, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				label_IVcount.Text = iCount.ToString();

				IndividualVariationInfo.IVtableStorageInfo stIVTall = new IndividualVariationInfo().IndividualVariationTableAll;
				stIVTall.stIVtableHeader = hdRslt.stIVTheader;
				for (int i = 0; i < iCount; i++)
				{
					// Tables are numbered from 1 on the tool.
					ScrewDriverManagement.ScrewDriverResult_IVTbody bdRslt = await ctrToolManage.GetIVtableBodyFromTool(strCOMname, i + 1, this);
					if (this.IsDisposed || !bdRslt.bResult)
					{
						return;
					}
					stIVTall.arystIVtableBody[i] = bdRslt.stIVTbody;
				}

				if (IndividualVariationInfo.Write_IVTtoCSV(strPath, stIVTall))
				{
					MessageBox.Show(this, Properties.Resources.MSG_FDO02 + strPath, Properties.Resources.CMNstrMsgCaptionInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			});
		}

		/// <summary>
		/// Reads tables from a CSV file, sends each table to the tool's RAM and then the header,
		/// which makes the tool keep them. Any failure cancels the tables sent so far.
		/// </summary>
		private async void button_IVimport_Click(object sender, EventArgs e)
		{
			string strPath;
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = Properties.Resources.CCDstrCsvFile + "(*" + CommonDefine.EXT_CSV + ") | *" + CommonDefine.EXT_CSV;
				if (ofd.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				strPath = ofd.FileName;
			}

			IndividualVariationInfo.IVtableStorageInfo stIVTall = new IndividualVariationInfo().IndividualVariationTableAll;
			if (!IndividualVariationInfo.Read_IVTfromCSV(strPath, ref stIVTall))
			{
				return;
			}

			await RunToolJob(async () =>
			{
				ScrewDriverManagement.ScrewDriverResult sdRslt;
				for (int i = 0; i < stIVTall.stIVtableHeader.iCount; i++)
				{
					sdRslt = await ctrToolManage.RegisterIVtableToToolRAM(strCOMname, stIVTall.arystIVtableBody[i], this);
					if (this.IsDisposed)
					{
						return;
					}
					if (!sdRslt.bResult)
					{
						await ctrToolManage.CancelIVtableToTool(strCOMname, this);
						return;
					}
				}

				sdRslt = await ctrToolManage.SetIVtableToTool(strCOMname, stIVTall.stIVtableHeader, this);
				if (this.IsDisposed)
				{
					return;
				}
				if (!sdRslt.bResult)
				{
					await ctrToolManage.CancelIVtableToTool(strCOMname, this);
					return;
				}
				label_IVcount.Text = stIVTall.stIVtableHeader.iCount.ToString();
				MessageBox.Show(this, Properties.Resources.MSG_FDO03, Properties.Resources.CMNstrMsgCaptionInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
			});
		}

		private async void button_IVerase_Click(object sender, EventArgs e)
		{
			DialogResult dlgrslt;
			using (Form_MessageDialog fmChecking = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation,
																		Properties.Resources.MSG_FDO04,
																		Properties.Resources.CMNbtnCanccel, Properties.Resources.FMNcmsDelete, true, false, true))
			{
				dlgrslt = fmChecking.ShowDialog(this);
			}
			if (dlgrslt != DialogResult.Yes)
			{
				return;
			}

			await RunToolJob(async () =>
			{
				ScrewDriverManagement.ScrewDriverResult sdRslt = await ctrToolManage.EraseIVtableToTool(strCOMname, this);
				if (this.IsDisposed || !sdRslt.bResult)
				{
					return;
				}
				label_IVcount.Text = "0";
				MessageBox.Show(this, Properties.Resources.MSG_FDO05, Properties.Resources.CMNstrMsgCaptionInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
			});
		}

		private void button_Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
