using System.Windows.Forms;
using System.Management;
using System.Drawing.Imaging;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Principal;

namespace SYNETIX
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Values are implicit and count from 0 in declaration order, so inserting or moving a
        /// member shifts every later value. INDX_Count is 0, the parameter members start at 20 and
        /// INDX_ErrorMessage is 37.
        /// </summary>
        public enum DGV_INDEX
        {
            INDX_Count,             // Count
            INDX_Date,              // Date
            INDX_Time,              // Time
            INDX_Message,           // Message
            INDX_MessageNOK,        // Message(NOK)
            INDX_TorqueResult,
            INDX_TorqueTarget,      // Torque(Target,Peak)
            INDX_TorqueMax,         // Torque [Max]
            INDX_TorqueMin,         // Torque(Min]
            INDX_AngleNoLoad,       // Angle NoLoad
            INDX_AngleNLmax,        // Angle NoLoad(Max)
            INDX_AngleNLmin,        // Angle NoLoad(Min)
            INDX_AngleAfterSnug,    // Angle AfterSnug
            INDX_AngleASmax,        // Angle AfterSnug(Max)
            INDX_AngleASmin,        // Angle AfterSnug(Min)
            INDX_PulseNo,           // PulseNo
            INDX_FasteningTime,     // FasteningTime
            INDX_BatteryLevel,      // BatteryLevel
            INDX_OffsetCT,          // OffsetCT
            INDX_OffsetDT,          // OffsetDT
            INDX_PARAM_SocketLength,    // SocketLength
            INDX_PARAM_BoltSize,        // BoltSize
            INDX_PARAM_IndividualCorrect,   // Individual Correction
            INDX_PARAM_Correction_Alpha,    // Correction Alpha
            INDX_PARAM_Correction_Beta,     // Correction Beta
            INDX_PARAM_SP_Method,           // Snug point detect method
            INDX_PARAM_SP_Threshold,        // Snug point torque threshold
            INDX_PARAM_SP_StartAngle,       // Snug point detect start angle
            INDX_PARAM_SJ_Level,            // Seating level
            INDX_PARAM_AngleErr_ShutOff,    // Angle ERR shutoff
            INDX_PARAM_NLSpeed,             // NL Speed
            INDX_PARAM_Disable_Reverse,     // Prohibiting reverse
            INDX_PARAM_RundownErr,          // Rundown error
            INDX_PARAM_RetightrningPrev,    // Re-tightening prev tightning
            INDX_PARAM_Crossthread,         // Crossthread detect mode
            INDX_PARAM_SSTiming,            // SS Output Timing
            INDX_PARAM_SnugTorqueDelay,     // Snug Torque Delay
            INDX_ErrorMessage,              // ErrorMessage
        };

        /// <summary>
        /// History grid column index: 0 is the check box column, so strColumnName is indexed by value - 1.
        /// </summary>
        public enum DGVHistoryNum
        {
            DGVH_CHECK,
            DGVH_NO,
            DGVH_DATE,
            DGVH_TIME,
            DGVH_RESULT,
            DGVH_NOK,
            DGVH_TQ_VALUE,
            DGVH_TQ_TARGET,
            DGVH_TQ_MAX,
            DGVH_TQ_MIN,
            DGVH_ANGLE_NOTLOAD_VALUE,
            DGVH_ANGLE_NOTLOAD_MAX,
            DGVH_ANGLE_NOTLOAD_MIN,
            DGVH_ANGLE_SNUG_VALUE,
            DGVH_ANGLE_SNUG_MAX,
            DGVH_ANGLE_SNUG_MIN,
            DGVH_PULSE,
            DGVH_TIGHTZ_TIME,
            DGVH_BATTERY,
            DGVH_TQ_CTMEAO,
            DGVH_TQ_DTMEAO,
            DGVH_SOCKET_LENGTH,
            DGVH_SOCKET_WEIGH,
            DGVH_ENABLE_IVR,
            DGVH_CT_ALPHA,
            DGVH_DT_ALPHA,
            DGVH_SNUGTYPE,
            DGVH_SET_TQ_SPTORQ,
            DGVH_SET_ANGLE_BEFORESNUG,
            DGVH_ENABLE_LEVEL,
            DGVH_SHOTOFF,
            DGVH_RPM,
            DGVH_REVERSED,
            DGVH_RUNDOWNDET,
            DGVH_RETIGHTZ,
            DGVH_CROSSTHREADRED,
            DGVH_TXTIMING,
            DGVH_SP_RESET,
            DGVH_ERR_MSG,
        };

        /// <summary>
        /// Windows Forms controls must be changed on the thread that created them; this signature
        /// lets a label update be passed to Control.Invoke.
        /// </summary>
        private delegate void SetLabelTextCallBack(Label label, string text);

        /// <summary>
        /// History is 0 and Parameter is 1, set by declaration order.
        /// </summary>
        private enum TAB_INDEX
        {
            INDX_History,
            INDX_Parameter,
        };
        /// <summary>
        /// Value type: changing bEnabled on a copy taken from an array or list leaves the stored
        /// element unchanged, but dgvTextColumn is a reference, so every copy shares one column.
        /// </summary>
        public struct WorkSummary4DGV
        {
            public bool bEnabled;
            public DataGridViewTextBoxColumn dgvTextColumn;
        }
    }
}
