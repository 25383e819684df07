using System;

namespace SYNETIX
{
    /// <summary>
    /// One fastening record. ScrewDriverManagement.SaveWorkInfo writes the fields from DataID to
    /// DTbyPC, in declaration order, as the SUMMARY_SIZE-byte head of an .sdt file, and
    /// CommonDefine.ReadWrokSummary reads them back at fixed offsets, so the type of each of
    /// those fields fixes the file layout. The remaining members are filled only when a record
    /// is read from disk.
    /// </summary>
    public class WorkSummary
    {
        /// <summary>Bytes of the summary at the start of an .sdt file.</summary>
        public const int SUMMARY_SIZE = 159;
        /// <summary>Offset of OffsetCalc; Form_Offset rewrites the 33 bytes from here.</summary>
        public const int SUMMARY_HISTORY = 126;

        // ---- stored in the .sdt summary (offset in the file) ----
        public byte DataID;                     // 0: low nibble = page type, bit 4 = IV-model serial
        public uint WorkNumber;                 // 1
        public byte WorkYear;                   // 5: year - 2000
        public byte WorkMonth;                  // 6
        public byte WorkDay;                    // 7 (8 is reserved)
        public byte WorkHour;                   // 9
        public byte WorkMinute;                 // 10
        public byte WorkSecond;                 // 11
        public bool WorkResult;                 // 12: true = OK
        public byte WorkNOKResult;              // 13: NOK bits 0..2
        public double TorqueTarget;             // 14 [Nm]
        public double TorqueMaxLimit;           // 22 [Nm]
        public double TorqueMinLimit;           // 30 [Nm]
        public double TorqueResult;             // 38 [Nm]
        public double AngleNoLoadMaxLimit;      // 46
        public double AngleNoLoadMinLimit;      // 54
        public double AngleNoLoad;              // 62
        public double AngleAfterSnugMaxLimit;   // 70
        public double AngleAfterSnugMinLimit;   // 78
        public double AngleAfterSnug;           // 86
        public ushort PulseNumber;              // 94
        public double FasteningTime;            // 96 [s]
        public ushort BatteryLebel;             // 104
        public uint ErrorMessage;               // 106: error bits 0..22
        public double CTinTool;                 // 110
        public double DTinTool;                 // 118
        public bool OffsetCalc;                 // 126 (SUMMARY_HISTORY): CT/DT calculated by the PC
        public double ActualTorque;             // 127 [Nm]: audited torque
        public double Percent;                  // 135: ActualTorque / TorqueResult * 100
        public double CTbyPC;                   // 143
        public double DTbyPC;                   // 151

        // ---- set only when read from disk ----
        /// <summary>Date and time of the fastening, from the stored year to second.</summary>
        public DateTime WorkDateTime;
        /// <summary>CT and DT that ReadSDTfile derives for showing the wave torque.</summary>
        public double CTforView;
        public double DTforView;
        /// <summary>Folder holding the .sdt file.</summary>
        public string FolderPath;
        /// <summary>File name of the .sdt file, with extension (set by MakeWorkList).</summary>
        public string SdtFileName;
        /// <summary>Parameters in force at the fastening, decoded from the file's parameter block.</summary>
        public ParameterInfo Parameter;
    }
}
