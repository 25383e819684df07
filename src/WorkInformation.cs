using System.Collections.Generic;

namespace SYNETIX
{
    /// <summary>
    /// The record being viewed: its summary, the comment of its history folder and its wave
    /// samples.
    /// </summary>
    public class WorkInformation
    {
        /// <summary>
        /// One wave sample as CommonDefine.ReadSDTfile decodes it.
        /// </summary>
        public struct WaveInfo
        {
            /// <summary>Time since start in 0.1 ms counts.</summary>
            public uint uiTime;
            /// <summary>uiTime in seconds.</summary>
            public double dTime;
            public ushort usTorqueAD;
            /// <summary>usTorqueAD in volts.</summary>
            public double dTorqueV;
            /// <summary>Three entries (Nm, in.lbs, ft.lbs); ReadSDTfile allocates them and leaves them 0.</summary>
            public double[] dTorque;
            /// <summary>Torque shown in the graph and CSV; three entries indexed by CommonDefine.UnitSelNo.</summary>
            public double[] dTorqueForView;
            public uint uiAngle;
            /// <summary>Angle up to the no-load end; held once past it.</summary>
            public uint uiAngleNoLoad;
            /// <summary>Angle past the no-load end, 0 before it.</summary>
            public uint uiAngleRundown;
            public ushort usHitCount;
            /// <summary>Speed from the previous sample; NaN or infinite when two samples share a time.</summary>
            public double dRPM;
        }

        /// <summary>Summary of the record; null when there is no record.</summary>
        public WorkSummary Summary { get; set; }
        /// <summary>Comment of the history folder the record is in.</summary>
        public string Comment { get; set; }
        /// <summary>Wave samples in time order.</summary>
        public List<WaveInfo> WaveData { get; set; } = new List<WaveInfo>();
    }
}
