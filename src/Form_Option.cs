/*
 * Maps a settings object onto the option controls and, when Done is clicked, reads the controls
 * back into that object and passes it to the owning main form. The constructor loads the radio
 * buttons and check boxes and then localizes all text. The parameter-tab check boxes are wired to
 * one CheckedChanged handler that copies their state onto the matching history check boxes.
 * Because that handler also fires while the constructor loads values, the order of assignments
 * there matters. Cancel closes without writing anything back.
 */
using System;
using System.Windows.Forms;

namespace SYNETIX
{
	public partial class Form_Option : Form
	{
		//*************************
		//Global data
		//*************************	
		private SettingInfo clsSetting = new SettingInfo();

		//*************************
		//Funktion
		//*************************
		public Form_Option(SettingInfo clsSinfo)
		{
			// Must run first: it creates the controls and wires the CheckedChanged handlers that
			// the assignments below trigger.
			InitializeComponent();
			clsSetting = clsSinfo;
			//set from settingData

			if (this.clsSetting.Language == 0)
			{
				// Each radio group maps a stored integer to one button; a value outside the listed
				// cases leaves the whole group unchecked.
				this.radioButton_Japanese.Checked = true;
			}
			else if (this.clsSetting.Language == 1)
			{
				this.radioButton_English.Checked = true;
			}

			// Unit codes are 0 for Nm, 1 for In.lbs and 2 for Ft.lbs; button_Done_Click uses the
			// same codes.
			if (this.clsSetting.Unit == 0)
			{
				this.radioButton_Nm.Checked = true;
			}
			else if (this.clsSetting.Unit == 1)
			{
				this.radioButton_Inlbs.Checked = true;
			}
			else if (this.clsSetting.Unit == 2)
			{
				this.radioButton_Ftlbs.Checked = true;
			}

			if (this.clsSetting.ActiveTab == 1)
			{
				this.radioButton_TabParameter.Checked = true;
			}
			else if (this.clsSetting.ActiveTab == 0)
			{
				this.radioButton_TabHistory.Checked = true;
			}

			if (this.clsSetting.CSVOutSeparator == 0)
			{
				this.radioButton_Comma.Checked = true;
			}
			else if (this.clsSetting.CSVOutSeparator == 1)
			{
				this.radioButton_Semicolon.Checked = true;
			}

			//parameter setting view			
			this.checkBox_ParameterTorque.Checked = this.clsSetting.ShowTorque;
			// Assigning Checked on a box wired to checkBox_CheckedChanged raises it when the value
			// changes, so these lines also overwrite history check boxes. For example, ShowTorque
			// true checks Shut-off Torque and Upper/Lower Limit in the history tab.
			this.checkBox_ParameterAngle.Checked = this.clsSetting.ShowAngle;
			this.checkBox_RPM.Checked = this.clsSetting.ShowRPM;
			this.checkBox_SnugPoint.Checked = this.clsSetting.ShowSnugPoint;
			this.checkBox_Graph.Checked = this.clsSetting.ShowGraph;
			this.checkBox_SupportFeatures.Checked = this.clsSetting.ShowSupportFeatures;
			this.checkBox_Others.Checked = this.clsSetting.ShowOthers;
			this.checkBox_ParameterOffset.Checked = this.clsSetting.ShowParamOffsetCTDT;
			this.checkBox_SocketLength_Para.Checked = this.clsSetting.ShowTargetWork_param;

			//history setting view
			this.checkBox_NOKmessage.Checked = this.clsSetting.ShowNOKmessage;
			// These run after the parameter boxes so the stored history values replace whatever
			// the cascade above set.
			this.checkBox_HistoryTargetTorque.Checked = this.clsSetting.ShowTorqueTarget;
			this.checkBox_HistoryTorqueMaxMin.Checked = this.clsSetting.ShowTorqueMaxMinLimit;
			this.checkBox_HistoryTorqueCTDT.Checked = this.clsSetting.ShowTorqueOffsetCTDT;
			this.checkBox_HistoryAngleNoLoadMaxMin.Checked = this.clsSetting.ShowAngleNoLoadMaxMin;
			this.checkBox_HistoryAngleAfterSnugMaxMin.Checked = this.clsSetting.ShowAngleAfterSnugMaxMin;
			this.checkBox_PulseNO.Checked = this.clsSetting.ShowPulseNumber;
			this.checkBox_FasteningTime.Checked = this.clsSetting.ShowFasteningTime;
			this.checkBox_BatteryLevel.Checked = this.clsSetting.ShowBatteryLevel;
			this.checkBox_RPM_His.Checked = this.clsSetting.ShowRPM_his;
			this.checkBox_SnugPoint_His.Checked = this.clsSetting.ShowSnugPoint_his;
			this.checkBox_Others_His.Checked = this.clsSetting.ShowOthers_his;
			this.checkBox_ErrorMessage.Checked = this.clsSetting.ShowErrorMessage;
			this.checkBox_SocketLength_His.Checked = this.clsSetting.ShowTargetWork_his;

			//Sub-checkbox
			this.checkBox_ParameterOffset.Enabled = this.clsSetting.ShowTorque;
			// Set explicitly because the handler only fires on a change; with ShowTorque false,
			// the torque box stays unchecked and no event would disable these sub-boxes.
			this.checkBox_SocketLength_Para.Enabled = this.clsSetting.ShowTorque;

			//***************************
			//All Text
			//***************************
			this.SetAllTextInForm();

			// Gives initial focus to Cancel rather than to the first control on the tab pages.
			this.ActiveControl = this.button_Cancel;
		}

		//Button Cancel
		private void button_Cancel_Click(object sender, EventArgs e)
		{
			// The designer also gives this button DialogResult.Cancel; nothing is copied into the
			// settings on this path.
			this.Close();
		}

		//Button Done
		private void button_Done_Click(object sender, EventArgs e)
		{
			//new 
			SettingInfo newSinfo = new SettingInfo();
			// The cast throws if the owner is some other form type; with no owner, the block is
			// skipped and no setting is written back.
			Form_Main mForm = (Form_Main)this.Owner;
			if (mForm != null)
			{//get a new setting data from a form
				//Language
				if (this.radioButton_Japanese.Checked)
				{
					// If no Language radio button is checked, the previous value is kept; the
					// other groups behave the same way.
					clsSetting.Language = 0;
				}
				else if (this.radioButton_English.Checked)
				{
					clsSetting.Language = 1;
				}

				if (this.radioButton_Nm.Checked)
				{
					clsSetting.Unit = 0;
				}
				else if (this.radioButton_Inlbs.Checked)
				{
					clsSetting.Unit = 1;
				}
				else if (this.radioButton_Ftlbs.Checked)
				{
					clsSetting.Unit = 2;
				}
				// The unit code is also published to the global CommonDefine right away, before
				// the main form receives the settings.
				CommonDefine.UnitSelNo = clsSetting.Unit;

				if (this.radioButton_TabParameter.Checked)
				{
					clsSetting.ActiveTab = 1;
				}
				else if (this.radioButton_TabHistory.Checked)
				{
					clsSetting.ActiveTab = 0;
				}

				// The separator goes into the global first and is then copied into the settings,
				// so if neither button is checked, the settings take whatever value the global
				// already held.
				if (this.radioButton_Comma.Checked)
				{
					CommonDefine.CSV_OutSeparatorNo = 0;
				}
				else if (this.radioButton_Semicolon.Checked)
				{
					CommonDefine.CSV_OutSeparatorNo = 1;
				}
				clsSetting.CSVOutSeparator = CommonDefine.CSV_OutSeparatorNo;

				//***********************
				//Parameter show setting
				//***********************
				clsSetting.ShowTorque = this.checkBox_ParameterTorque.Checked;
				clsSetting.ShowAngle = this.checkBox_ParameterAngle.Checked;
				clsSetting.ShowRPM = this.checkBox_RPM.Checked;
				clsSetting.ShowSnugPoint = this.checkBox_SnugPoint.Checked;
				clsSetting.ShowGraph = this.checkBox_Graph.Checked;
				clsSetting.ShowSupportFeatures = this.checkBox_SupportFeatures.Checked;
				clsSetting.ShowOthers = this.checkBox_Others.Checked;
				clsSetting.ShowParamOffsetCTDT = this.checkBox_ParameterOffset.Checked;
				clsSetting.ShowTargetWork_param = this.checkBox_SocketLength_Para.Checked;

				//***********************
				//History show setting
				//***********************
				clsSetting.ShowNOKmessage = this.checkBox_NOKmessage.Checked;
				clsSetting.ShowTorqueTarget = this.checkBox_HistoryTargetTorque.Checked;
				clsSetting.ShowTorqueMaxMinLimit = this.checkBox_HistoryTorqueMaxMin.Checked;
				clsSetting.ShowTorqueOffsetCTDT = this.checkBox_HistoryTorqueCTDT.Checked;
				clsSetting.ShowAngleNoLoadMaxMin = this.checkBox_HistoryAngleNoLoadMaxMin.Checked;
				clsSetting.ShowAngleAfterSnugMaxMin = this.checkBox_HistoryAngleAfterSnugMaxMin.Checked;
				clsSetting.ShowPulseNumber = this.checkBox_PulseNO.Checked;
				clsSetting.ShowFasteningTime = this.checkBox_FasteningTime.Checked;
				clsSetting.ShowBatteryLevel = this.checkBox_BatteryLevel.Checked;
				clsSetting.ShowRPM_his = this.checkBox_RPM_His.Checked;
				clsSetting.ShowSnugPoint_his = this.checkBox_SnugPoint_His.Checked;
				clsSetting.ShowOthers_his = this.checkBox_Others_His.Checked;
				clsSetting.ShowErrorMessage = this.checkBox_ErrorMessage.Checked;
				clsSetting.ShowTargetWork_his = this.checkBox_SocketLength_His.Checked;

				// Only these two display flags are mirrored into CommonDefine.
				CommonDefine.ShowOffsetParam = clsSetting.ShowParamOffsetCTDT;
				CommonDefine.ShowTargetWorkParam = clsSetting.ShowTargetWork_param;

				// Hands the updated settings to the main form; the dialog then closes through the
				// button's DialogResult.OK when shown modally.
				mForm.SettingInformation = clsSetting;
			}
		}

		/// <summary>
		/// Finds which box fired by removing "checkBox_" from the control's Name, so
		/// checkBox_SocketLength_Para becomes "SocketLength_Para"; renaming a control in the
		/// designer silently drops it to the default case. Additional Features is wired here but
		/// has no case.
		/// </summary>
		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			//Common function for parameter checkbox
			//Changed value by parent checkbox will change history cheboxes
			CheckBox parentCheckbox = (CheckBox)sender;
			bool iscChecked = parentCheckbox.Checked;
			string itemName = parentCheckbox.Name.Replace("checkBox_", "");

			switch (itemName)
			{
				case "ParameterTorque":
					// The torque parent drives both history torque limit boxes directly.
					this.checkBox_HistoryTargetTorque.Checked = iscChecked;
					this.checkBox_HistoryTorqueMaxMin.Checked = iscChecked;
					//Sub-checkbox
					this.checkBox_ParameterOffset.Enabled = iscChecked;
					this.checkBox_SocketLength_Para.Enabled = iscChecked;
					//change state of sub-checkbox
					if (!iscChecked)
					{
						// Unchecking torque clears the history boxes of its sub-items but leaves
						// the sub-boxes' own Checked state as it was; they are only disabled
						// above.
						this.checkBox_HistoryTorqueCTDT.Checked = iscChecked;
						this.checkBox_SocketLength_His.Checked = iscChecked;
					}
					else
					{//Recall Sub-checkbox_CheckedChanged event to update the state when its parent checkbox checked changed
						// On re-check, the sub-boxes' handlers run again so their history boxes
						// follow their current state. For example, Offset still checked sets
						// Offset_Slope/Offset_Intercept checked again. These calls do not reach
						// the torque case, so recursion stops after one level.
						checkBox_CheckedChanged(this.checkBox_ParameterOffset, e);
						checkBox_CheckedChanged(this.checkBox_SocketLength_Para, e);
					}
					break;
				case "RPM":
					// RPM and Snug Point each map one-to-one to their history counterparts.
					this.checkBox_RPM_His.Checked = iscChecked;
					break;
				case "SnugPoint":
					this.checkBox_SnugPoint_His.Checked = iscChecked;
					break;
				case "ParameterAngle":
					// Angle drives both the before-snug and the after-snug limit boxes.
					this.checkBox_HistoryAngleNoLoadMaxMin.Checked = iscChecked;
					this.checkBox_HistoryAngleAfterSnugMaxMin.Checked = iscChecked;
					break;
				case "ParameterOffset":
					this.checkBox_HistoryTorqueCTDT.Checked = iscChecked;
					break;
				case "SocketLength_Para":
					this.checkBox_SocketLength_His.Checked = iscChecked;
					break;
				default:
					break;
			}
		}

		/// <summary>
		///  Set language data to All Label
		/// </summary>
		private void SetAllTextInForm()
		{
			// Fonts are applied before texts are assigned from the resources.
			CommonDefine.SetFont4AllControls(this);
			// form title
			this.Text = Properties.Resources.FONfrmTitle;
			//Basic
			this.tabControl_Option.TabPages[0].Text = Properties.Resources.FONtabBasic;
			// Indexes follow the order the designer adds the pages: 0 Basic, 1 History, 2
			// Parameter.
			this.tabControl_Option.TabPages[1].Text = Properties.Resources.FONtabHistory;
			this.tabControl_Option.TabPages[2].Text = Properties.Resources.FONtabParameter;
			this.button_Done.Text = Properties.Resources.CMNbtnOK;
			this.button_Cancel.Text = Properties.Resources.CMNbtnCanccel;

			//label_Lang
			this.label_Lang.Text = Properties.Resources.FONlblLanguage;
			this.radioButton_Japanese.Text = Properties.Resources.FONlblJapanese;
			this.radioButton_English.Text = Properties.Resources.FONlblEnglish;
			this.label_Unit.Text = Properties.Resources.FONlblUnit;
			this.label_DefaultTab.Text = Properties.Resources.FONlblDefaultTab;
			// The default-tab radio buttons reuse the tab-title resources, so they always read the
			// same as the tabs.
			this.radioButton_TabHistory.Text = Properties.Resources.FONtabHistory;
			this.radioButton_TabParameter.Text = Properties.Resources.FONtabParameter;
			this.label_CsvSeparator.Text = Properties.Resources.FONlblCSVSeparator;
			this.radioButton_Comma.Text = Properties.Resources.FONrbtComma;
			this.radioButton_Semicolon.Text = Properties.Resources.FONrbtSemicolon;

			//Show option
			//parameter setting view
			this.groupBox_ParamTorque.Text = Properties.Resources.FONgrpTorque;
			this.label_ParaShowItem.Text = Properties.Resources.FONlblShowItems;
			this.checkBox_ParameterTorque.Text = Properties.Resources.FONchkTorque;
			this.checkBox_ParameterAngle.Text = Properties.Resources.FONchkAngle;
			this.checkBox_RPM.Text = Properties.Resources.FONchkRPM;
			this.checkBox_SnugPoint.Text = Properties.Resources.FONchkSnugPoint;
			this.checkBox_Graph.Text = Properties.Resources.FONchkGraph;
			this.checkBox_SupportFeatures.Text = Properties.Resources.FONchkSupport;
			this.checkBox_Others.Text = Properties.Resources.FONchkOthers;
			// The sub-box labels come from resources shared with other screens rather than
			// option-specific ones.
			this.checkBox_ParameterOffset.Text = Properties.Resources.FMNstrOffset;
			this.checkBox_SocketLength_Para.Text = Properties.Resources.UPRlblSocket;

			//history setting view
			this.label_HisShowItem.Text = Properties.Resources.FONlblShowItems;
			this.checkBox_NOKmessage.Text = Properties.Resources.FONchkNOKMessage;
			this.groupBox_Torque.Text = Properties.Resources.FONgrpTorque;
			this.checkBox_HistoryTargetTorque.Text = Properties.Resources.FONchkShutoffTorque;
			this.checkBox_HistoryTorqueMaxMin.Text = Properties.Resources.FONchkUpperLowerLimit;
			this.checkBox_HistoryTorqueCTDT.Text = Properties.Resources.FONchkSlopeIntecept;
			this.groupBox_Angle.Text = Properties.Resources.FONgrpAngle;
			this.checkBox_HistoryAngleNoLoadMaxMin.Text = Properties.Resources.FONchkUpperLowerNoLoad;
			this.checkBox_HistoryAngleAfterSnugMaxMin.Text = Properties.Resources.FONchkUpperLowerAfterSnug;
			this.checkBox_PulseNO.Text = Properties.Resources.FONchkNumberPulse;
			this.checkBox_FasteningTime.Text = Properties.Resources.FONchkFasteningTime;
			this.checkBox_BatteryLevel.Text = Properties.Resources.FONchkBatteryLevel;
			this.checkBox_RPM_His.Text = Properties.Resources.UPRlblRPMNoLoad;
			this.checkBox_SnugPoint_His.Text = Properties.Resources.UPRlblItemSnugPoint;
			this.checkBox_Others_His.Text = Properties.Resources.FONchkOthers_His;
			this.checkBox_ErrorMessage.Text = Properties.Resources.FONchkErrorMessage;
			// The history Parameter group reuses the Parameter tab title.
			this.groupBox_Parameter.Text = Properties.Resources.FONtabParameter;
			this.checkBox_SocketLength_His.Text = Properties.Resources.UPRlblSocket;
		}
	}
}
