/*
 * Declares the parameter control's click-delegate type, two enums and a fixed, static list of
 * panel names; nothing here holds state or runs logic.
 */
using SYNETIX.Properties;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// UserControl_Parameter
    /// </summary>
    public partial class UserControl_Parameter : UserControl
    {
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);

        /// <summary>
        /// Kind of the shown parameters; compared with HistParaListInfo.iType.
        /// </summary>
        enum editTypeParam
        {
            Connect = -1,
            History = 1,
        }

        /// <summary>
        /// Six textbox names for torque and angle limits, each limit given as a Max/Min pair.
        /// </summary>
        enum TEMP_SET_OF_TEXTBOX
        {
            textBox_TorqueMax, textBox_TorqueMin,
            textBox_AngleNoLoadMax, textBox_AngleNoLoadMin, 
            textBox_AngleAfterSnugMax, textBox_AngleAfterSnugMin
        }

        /// <summary>
        /// Seven panel names in one array shared by every instance, since the field is static.
        /// </summary>
        static string[] ArrayPanelName = new string[]
            {"Torque", "Angle", "SnugPoint", "RPM", "GraphSendingTiming" ,"SupportFeatures", "Others"};
    }
}
