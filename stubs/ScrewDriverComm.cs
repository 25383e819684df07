// STAND-IN for the tool behind its serial port, not the real driver. This machine has no tool and
// no wire protocol is known, so each command is answered by the simulated tool whose file names
// the opened port (see SimulatedTool.cs). Commands finish inside the caller's Task.Run: PROCESSING
// while they run, then OK or the failure the caller tells apart. Reads return what the tool holds;
// writes change it and are saved back into its file.
using System;
using System.Collections.Generic;

namespace SYNETIX
{
    public class ScrewDriverComm : IDisposable
    {
        public enum Result
        {
            OK = 0,
            PROCESSING,
            READTIMEOUT,
            NOT_INITIALIZED,
            NO_DATA_RESPONCE,
            ILLEGAL_PARAMETERS,
            FORCED_CLOSE,
            OPEN_FAILED,
        }

        public enum ModelType
        {
            EYFM = 2,
        }

        public enum ConnectionState
        {
            Empty = 0,
        }

        /// <summary>
        /// Read timeouts in ms, the second argument of OpenPort; LONG is used for clearing records.
        /// </summary>
        public const int COM_ReadTimeOut = 1000;
        public const int COM_ReadTimeOutLONG = 10000;

        // A port opens once at a time. IV table bodies sent to the tool's RAM stay there, per
        // port, until the header commits them or they are cancelled.
        private static readonly HashSet<string> hsOpenPort = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, List<IndividualVariationInfo.IVtableBody>> dicIVtableRAM = new Dictionary<string, List<IndividualVariationInfo.IVtableBody>>(StringComparer.OrdinalIgnoreCase);

        private string strPort;
        private volatile Result rResult = Result.OK;

        public string SerialNumber { get; private set; }
        public ParameterInfo ParameterInfo { get; private set; }
        public int MainteIntervalAlarm { get; private set; }
        public DateTime ToolRTC { get; private set; }
        public int ToolRTCbattery { get; private set; }
        public byte[][] Payload { get; private set; }
        public byte[] ParameterResult { get; private set; }
        public IndividualVariationInfo.IVtableHeader IVTheader { get; private set; }
        public IndividualVariationInfo.IVtableBody IVtable { get; private set; }

        public Result OpenPort(string strCOMport, int iReadTimeOut)
        {
            lock (hsOpenPort)
            {
                if (strPort != null || hsOpenPort.Contains(strCOMport) || SimulatedTool.Find(strCOMport) == null)
                {
                    return Result.OPEN_FAILED;
                }
                hsOpenPort.Add(strCOMport);
                strPort = strCOMport;
            }
            return Result.OK;
        }

        public Result ClosePort()
        {
            lock (hsOpenPort)
            {
                if (strPort == null)
                {
                    return Result.NOT_INITIALIZED;
                }
                hsOpenPort.Remove(strPort);
                strPort = null;
            }
            return Result.OK;
        }

        public void Dispose()
        {
            ClosePort();
        }

        public Result IsCompleted()
        {
            return rResult;
        }

        public Result ReadSerialNumber()
        {
            return Run(st =>
            {
                if (st.SerialNumber.Length <= 8)
                {
                    return Result.NO_DATA_RESPONCE;
                }
                SerialNumber = st.SerialNumber;
                return Result.OK;
            });
        }

        public Result WriteSerialNumber(string strSN)
        {
            return Run(st =>
            {
                if (strSN == null || strSN.Length != CommonDefine.SERIALnumber_Length)
                {
                    return Result.ILLEGAL_PARAMETERS;
                }
                st.SerialNumber = strSN;
                st.Save();
                return Result.OK;
            });
        }

        public Result ReadParameter()
        {
            return Run(st =>
            {
                ParameterInfo = st.GetParameter();
                return Result.OK;
            });
        }

        /// <summary>
        /// The tool refuses values outside its model's ranges (define/*.rdfn).
        /// </summary>
        public Result WriteParameter(ParameterInfo clsPI)
        {
            ParameterInfo clsCopy = clsPI.Clone();
            return Run(st =>
            {
                if (CommonDefine.CheckParameterInfoValue(clsCopy) != CommonDefine.SYNETIX_RESULT.OK)
                {
                    return Result.ILLEGAL_PARAMETERS;
                }
                st.SetParameter(clsCopy);
                st.Save();
                return Result.OK;
            });
        }

        public Result ReadMainteIntervalAlarm()
        {
            return Run(st =>
            {
                MainteIntervalAlarm = st.MainteIntervalAlarm;
                return Result.OK;
            });
        }

        public Result WriteMainteIntervalAlarm(int iAlarm)
        {
            return Run(st =>
            {
                st.MainteIntervalAlarm = iAlarm;
                st.Save();
                return Result.OK;
            });
        }

        public Result ReadRTC()
        {
            return Run(st =>
            {
                DateTime? dt = st.GetClock();
                if (dt == null)
                {
                    return Result.NOT_INITIALIZED;
                }
                ToolRTC = dt.Value;
                ToolRTCbattery = st.ClockBattery;
                return Result.OK;
            });
        }

        public Result WriteRTC(DateTime dt)
        {
            return Run(st =>
            {
                st.SetClock(dt);
                st.Save();
                return Result.OK;
            });
        }

        public Result ReadWorkInfo()
        {
            return Run(st =>
            {
                if (st.lstWork.Count == 0)
                {
                    return Result.NO_DATA_RESPONCE;
                }
                Payload = st.BuildPayload();
                return Result.OK;
            });
        }

        /// <summary>
        /// true empties the stored records; false keeps them.
        /// </summary>
        public Result ClearWorkInfo(bool bClear)
        {
            return Run(st =>
            {
                if (bClear)
                {
                    st.lstWork.Clear();
                    st.Save();
                }
                return Result.OK;
            });
        }

        public Result ReadMotorEEPROM(int iAddress, int iLength)
        {
            return Run(st =>
            {
                byte[] bRead = st.ReadEEPROM(iAddress, iLength);
                if (bRead == null)
                {
                    return Result.ILLEGAL_PARAMETERS;
                }
                ParameterResult = bRead;
                return Result.OK;
            });
        }

        public Result NoticeDisconnection()
        {
            return Run(st => Result.OK);
        }

        public Result ReadIVtableHeader()
        {
            return Run(st =>
            {
                IVTheader = st.IVheader;
                return Result.OK;
            });
        }

        /// <summary>
        /// iTableNo is 1-based.
        /// </summary>
        public Result ReadIVtable(int iTableNo)
        {
            return Run(st =>
            {
                if (iTableNo < 1 || iTableNo > Math.Min(st.IVheader.iCount, st.lstIVtable.Count))
                {
                    return Result.NO_DATA_RESPONCE;
                }
                IVtable = SimulatedTool.CopyIVtable(st.lstIVtable[iTableNo - 1]);
                return Result.OK;
            });
        }

        /// <summary>
        /// Sends one table body to the tool's RAM, after the ones sent before.
        /// </summary>
        public Result SetIVtable(IndividualVariationInfo.IVtableBody stBody)
        {
            return Run(st =>
            {
                List<IndividualVariationInfo.IVtableBody> lstRAM = GetIVtableRAM();
                if (lstRAM.Count >= IndividualVariationInfo.MAX_Table || stBody.arystCcoefficient == null)
                {
                    return Result.ILLEGAL_PARAMETERS;
                }
                lstRAM.Add(SimulatedTool.CopyIVtable(stBody));
                return Result.OK;
            });
        }

        /// <summary>
        /// Commits the header with the first iCount bodies in RAM, replacing the stored tables.
        /// </summary>
        public Result WriteIVtable(IndividualVariationInfo.IVtableHeader stHeader)
        {
            return Run(st =>
            {
                List<IndividualVariationInfo.IVtableBody> lstRAM = GetIVtableRAM();
                if (stHeader.iCount < 1 || stHeader.iCount > lstRAM.Count)
                {
                    return Result.ILLEGAL_PARAMETERS;
                }
                st.IVheader = new IndividualVariationInfo.IVtableHeader { iCount = stHeader.iCount, strSerialNumber = stHeader.strSerialNumber ?? "", strLotNumber = stHeader.strLotNumber ?? "" };
                st.lstIVtable = lstRAM.GetRange(0, stHeader.iCount);
                lstRAM.Clear();
                st.Save();
                return Result.OK;
            });
        }

        public Result EraseIVtable()
        {
            return Run(st =>
            {
                GetIVtableRAM().Clear();
                st.IVheader = new IndividualVariationInfo.IVtableHeader { strSerialNumber = "", strLotNumber = "" };
                st.lstIVtable.Clear();
                st.Save();
                return Result.OK;
            });
        }

        public Result CancelIVtableSet()
        {
            return Run(st =>
            {
                GetIVtableRAM().Clear();
                return Result.OK;
            });
        }

        private List<IndividualVariationInfo.IVtableBody> GetIVtableRAM()
        {
            lock (dicIVtableRAM)
            {
                if (!dicIVtableRAM.ContainsKey(strPort))
                {
                    dicIVtableRAM[strPort] = new List<IndividualVariationInfo.IVtableBody>();
                }
                return dicIVtableRAM[strPort];
            }
        }

        /// <summary>
        /// Runs one command against the tool now on the open port. No open port, or no tool file
        /// for it any more (unplugged), is a tool that does not answer.
        /// </summary>
        private Result Run(Func<SimulatedTool, Result> fnCommand)
        {
            rResult = Result.PROCESSING;
            Result r;
            try
            {
                SimulatedTool st = (strPort == null) ? null : SimulatedTool.Find(strPort);
                r = (st == null) ? Result.READTIMEOUT : fnCommand(st);
            }
            catch (Exception e)
            {
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                r = Result.READTIMEOUT;
            }
            rResult = r;
            return r;
        }
    }
}
