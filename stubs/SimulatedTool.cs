// STAND-IN for the physical tool, not the real device or its driver. This machine has no tool, so
// each simulated tool is a plain-text file in a folder (SYNETIX_TOOLS_DIR, default "tools" beside
// the program). A file in the folder is a plugged-in tool; removing it unplugs the tool. The
// program's writes (parameters, serial, clock, alarm, IV tables, clearing records) are saved back
// into the file. ScrewDriverComm, the System.Management stand-in and DeviceWatcher read it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SYNETIX
{
    /// <summary>
    /// Holds one simulated tool as a key=value text file. Load skips blank lines, # lines and lines
    /// without '=', ignores unknown keys and keeps Param.* keys as name/value pairs. LoadAll lists
    /// the .tool files in Folder in ordinal name order and keeps the first file for each non-empty
    /// port; Find then matches a port ignoring case. Save writes every field back through a .tmp
    /// file under the same lock as Load. GetParameter starts from the defaults of the model found
    /// from the serial number and then applies the stored Param values by reflection. SetParameter
    /// stores every writable ParameterInfo property except ToolMode, ToolModelType,
    /// IndividualVariation and Comment. BuildPayload turns each Work line into a 440-byte record: a
    /// 120-byte parameter block plus 40 eight-byte wave samples. It then cuts each record into
    /// blocks of at most 128 bytes, so one record gives chunks of 128, 128, 128 and 56 bytes,
    /// marked 0xA5, 0xAA, 0xAA and 0x5A.
    /// </summary>
    internal class SimulatedTool
    {
        public const string ENV_FOLDER = "SYNETIX_TOOLS_DIR";
        public const string EXT_TOOL = ".tool";

        private const string FILE_HEADER =
            "# Simulated tool: a stand-in for a physical tool (see stubs/SimulatedTool.cs). In the tools folder = plugged in.\n" +
            "# Clock: seconds from PC time (+0), a fixed time (2025-01-14 09:00:00), or none (not set). ClockBattery 1 = clock battery flag.\n" +
            "# WorkCount / PulseCount: motor counters (EEPROM 64, 88). Param.<ParameterInfo property>=value; no Param lines = model defaults.\n" +
            "# IVHeader=<count>;<serial>;<lot>  IVTable=<socket>;<bolt>;<crc>;<torque x10>:<alpha x1000>:<beta>,... (one line per table)\n" +
            "# Work=<yyyy-MM-dd HH:mm:ss> <OK|NOK> Torque=<Nm> NoLoad=<deg> AfterSnug=<deg> Pulses=<n> Time=<s> Battery=<n> Error=<bits> [No=<n>]\n";

        private static readonly CultureInfo ci = CultureInfo.InvariantCulture;
        private static readonly object objFileLock = new object();

        public string FilePath;
        public string Port = "";
        public string SerialNumber = "";
        public int ToolMode = 1;
        public string Clock = "+0";
        public int ClockBattery;
        public int MainteIntervalAlarm;
        public uint WorkCount;
        public uint PulseCount;
        public List<KeyValuePair<string, string>> lstParam = new List<KeyValuePair<string, string>>();
        public IndividualVariationInfo.IVtableHeader IVheader = new IndividualVariationInfo.IVtableHeader { strSerialNumber = "", strLotNumber = "" };
        public List<IndividualVariationInfo.IVtableBody> lstIVtable = new List<IndividualVariationInfo.IVtableBody>();
        public List<string> lstWork = new List<string>();

        public static string Folder
        {
            get
            {
                string strF = Environment.GetEnvironmentVariable(ENV_FOLDER);
                return string.IsNullOrEmpty(strF) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools") : strF;
            }
        }

        /// <summary>
        /// Every tool file in the folder that names a port. A file that cannot be read or parsed
        /// is left out, like a tool that does not enumerate.
        /// </summary>
        public static List<SimulatedTool> LoadAll()
        {
            List<SimulatedTool> lstTool = new List<SimulatedTool>();
            if (!Directory.Exists(Folder))
            {
                return lstTool;
            }
            foreach (string strFile in Directory.GetFiles(Folder, "*" + EXT_TOOL).OrderBy(s => s, StringComparer.Ordinal))
            {
                SimulatedTool st;
                try
                {
                    st = Load(strFile);
                }
                catch (Exception)
                {
                    continue;
                }
                if (st.Port != "" && !lstTool.Exists(n => n.Port == st.Port))
                {
                    lstTool.Add(st);
                }
            }
            return lstTool;
        }

        public static SimulatedTool Find(string strPort)
        {
            return LoadAll().Find(n => string.Equals(n.Port, strPort, StringComparison.OrdinalIgnoreCase));
        }

        public static SimulatedTool Load(string strFile)
        {
            SimulatedTool st = new SimulatedTool();
            st.FilePath = strFile;
            string[] astrLine;
            lock (objFileLock)
            {
                astrLine = File.ReadAllLines(strFile);
            }
            foreach (string strRaw in astrLine)
            {
                string strLine = strRaw.Trim();
                int iEq = strLine.IndexOf('=');
                if (strLine.StartsWith("#") || iEq < 0)
                {
                    continue;
                }
                string strKey = strLine.Substring(0, iEq).Trim();
                string strVal = strLine.Substring(iEq + 1).Trim();
                switch (strKey)
                {
                    case "Port": st.Port = strVal; break;
                    case "SerialNumber": st.SerialNumber = strVal; break;
                    case "ToolMode": st.ToolMode = int.Parse(strVal, ci); break;
                    case "Clock": st.Clock = strVal; break;
                    case "ClockBattery": st.ClockBattery = int.Parse(strVal, ci); break;
                    case "MainteIntervalAlarm": st.MainteIntervalAlarm = int.Parse(strVal, ci); break;
                    case "WorkCount": st.WorkCount = uint.Parse(strVal, ci); break;
                    case "PulseCount": st.PulseCount = uint.Parse(strVal, ci); break;
                    case "IVHeader":
                        string[] astrH = strVal.Split(';');
                        st.IVheader.iCount = int.Parse(astrH[0], ci);
                        st.IVheader.strSerialNumber = astrH.Length > 1 ? astrH[1] : "";
                        st.IVheader.strLotNumber = astrH.Length > 2 ? astrH[2] : "";
                        break;
                    case "IVTable": st.lstIVtable.Add(ParseIVtable(strVal)); break;
                    case "Work": st.lstWork.Add(strVal); break;
                    default:
                        if (strKey.StartsWith("Param."))
                        {
                            st.lstParam.Add(new KeyValuePair<string, string>(strKey.Substring(6), strVal));
                        }
                        break;
                }
            }
            return st;
        }

        /// <summary>
        /// Writes the whole file again. The new text goes to a temporary file that then replaces
        /// the old one, so the folder never shows a half-written tool.
        /// </summary>
        public void Save()
        {
            List<string> lstLine = new List<string>();
            lstLine.Add(FILE_HEADER.TrimEnd('\n'));
            lstLine.Add("Port=" + Port);
            lstLine.Add("SerialNumber=" + SerialNumber);
            lstLine.Add("ToolMode=" + ToolMode.ToString(ci));
            lstLine.Add("Clock=" + Clock);
            lstLine.Add("ClockBattery=" + ClockBattery.ToString(ci));
            lstLine.Add("MainteIntervalAlarm=" + MainteIntervalAlarm.ToString(ci));
            lstLine.Add("WorkCount=" + WorkCount.ToString(ci));
            lstLine.Add("PulseCount=" + PulseCount.ToString(ci));
            foreach (KeyValuePair<string, string> kv in lstParam)
            {
                lstLine.Add("Param." + kv.Key + "=" + kv.Value);
            }
            if (IVheader.iCount > 0)
            {
                lstLine.Add("IVHeader=" + IVheader.iCount.ToString(ci) + ";" + IVheader.strSerialNumber + ";" + IVheader.strLotNumber);
            }
            foreach (IndividualVariationInfo.IVtableBody b in lstIVtable)
            {
                string strPoints = string.Join(",", b.arystCcoefficient.Take(b.iCount).Select(c =>
                    c.usTorqueBandUpperLimit.ToString(ci) + ":" + c.sAlpha.ToString(ci) + ":" + c.sBeta.ToString(ci)));
                lstLine.Add("IVTable=" + b.iTorqueSocketLength.ToString(ci) + ";" + b.iBoltSize.ToString(ci) + ";" + b.uiCRC.ToString(ci) + ";" + strPoints);
            }
            foreach (string strW in lstWork)
            {
                lstLine.Add("Work=" + strW);
            }

            lock (objFileLock)
            {
                string strTmp = FilePath + ".tmp";
                File.WriteAllLines(strTmp, lstLine);
                File.Replace(strTmp, FilePath, null);
            }
        }

        private static IndividualVariationInfo.IVtableBody ParseIVtable(string strVal)
        {
            string[] astr = strVal.Split(';');
            IndividualVariationInfo.IVtableBody b = new IndividualVariationInfo.IVtableBody();
            b.iTorqueSocketLength = int.Parse(astr[0], ci);
            b.iBoltSize = int.Parse(astr[1], ci);
            b.uiCRC = uint.Parse(astr[2], ci);
            b.arystCcoefficient = new IndividualVariationInfo.Ccoefficient[IndividualVariationInfo.MAX_TorqueBand];
            string[] astrP = astr.Length > 3 && astr[3] != "" ? astr[3].Split(',') : new string[0];
            b.iCount = Math.Min(astrP.Length, IndividualVariationInfo.MAX_TorqueBand);
            for (int i = 0; i < b.iCount; i++)
            {
                string[] astrC = astrP[i].Split(':');
                b.arystCcoefficient[i] = MakeCoefficient(ushort.Parse(astrC[0], ci), short.Parse(astrC[1], ci), short.Parse(astrC[2], ci));
            }
            return b;
        }

        /// <summary>
        /// The tool keeps the integer forms; the doubles follow the scaling of IndividualVariationInfo.
        /// </summary>
        public static IndividualVariationInfo.Ccoefficient MakeCoefficient(ushort usTorque, short sAlpha, short sBeta)
        {
            IndividualVariationInfo.Ccoefficient c = new IndividualVariationInfo.Ccoefficient();
            c.usTorqueBandUpperLimit = usTorque;
            c.dTorqueBandUpperLimit = usTorque / 10.0;
            c.sAlpha = sAlpha;
            c.dAlpha = sAlpha / 1000.0;
            c.sBeta = sBeta;
            c.dBeta = sBeta * 0.001221001221001221;
            return c;
        }

        public static IndividualVariationInfo.IVtableBody CopyIVtable(IndividualVariationInfo.IVtableBody b)
        {
            IndividualVariationInfo.IVtableBody bCopy = b;
            bCopy.arystCcoefficient = new IndividualVariationInfo.Ccoefficient[IndividualVariationInfo.MAX_TorqueBand];
            bCopy.iCount = Math.Max(0, Math.Min(b.iCount, IndividualVariationInfo.MAX_TorqueBand));
            for (int i = 0; i < bCopy.iCount; i++)
            {
                IndividualVariationInfo.Ccoefficient c = b.arystCcoefficient[i];
                bCopy.arystCcoefficient[i] = MakeCoefficient(c.usTorqueBandUpperLimit, c.sAlpha, c.sBeta);
            }
            return bCopy;
        }

        /// <summary>
        /// ListModelType index of the serial's model, or -1.
        /// </summary>
        public int ModelIndex
        {
            get { return SerialNumber.Length > 8 ? CommonDefine.ListModelType.IndexOf(CommonDefine.GenerateModelNumber(SerialNumber)) : -1; }
        }

        // Properties the tool does not hold: the model and its variation flag follow from the
        // serial, and the parameter block has no comment.
        private static IEnumerable<PropertyInfo> StoredParamProps()
        {
            return typeof(ParameterInfo).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.Name != "ToolMode" && p.Name != "ToolModelType" && p.Name != "IndividualVariation" && p.Name != "Comment");
        }

        /// <summary>
        /// A fresh object each time: the model's defaults from define/, then the stored values.
        /// </summary>
        public ParameterInfo GetParameter()
        {
            ParameterInfo pi = new ParameterInfo();
            int iModel = ModelIndex;
            if (iModel >= 0)
            {
                CommonDefine.ReadParameterInfoFromFile(iModel, ref pi);
                pi.ToolModelType = iModel;
                pi.IndividualVariation = CommonDefine.IsIndividualVariation(iModel);
            }
            pi.Comment = "";
            foreach (KeyValuePair<string, string> kv in lstParam)
            {
                PropertyInfo p = typeof(ParameterInfo).GetProperty(kv.Key);
                if (p != null && p.CanWrite)
                {
                    p.SetValue(pi, Convert.ChangeType(kv.Value, p.PropertyType, ci));
                }
            }
            pi.ToolMode = ToolMode;
            return pi;
        }

        public void SetParameter(ParameterInfo pi)
        {
            lstParam.Clear();
            foreach (PropertyInfo p in StoredParamProps())
            {
                object obj = p.GetValue(pi);
                string strV = obj is double ? ((double)obj).ToString("R", ci) : Convert.ToString(obj, ci);
                lstParam.Add(new KeyValuePair<string, string>(p.Name, strV));
            }
            ToolMode = pi.ToolMode;
        }

        /// <summary>
        /// The tool's clock, or null when it was never set.
        /// </summary>
        public DateTime? GetClock()
        {
            if (Clock.Equals("none", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            if (Clock.StartsWith("+") || Clock.StartsWith("-"))
            {
                return DateTime.Now.AddSeconds(double.Parse(Clock, ci));
            }
            return DateTime.Parse(Clock, ci);
        }

        public void SetClock(DateTime dt)
        {
            double dSec = Math.Round((dt - DateTime.Now).TotalSeconds);
            Clock = (dSec < 0 ? "" : "+") + dSec.ToString(ci);
        }

        public byte[] ReadEEPROM(int iAddress, int iLength)
        {
            byte[] bImage = new byte[128];
            Array.Copy(BitConverter.GetBytes(WorkCount & 0xFFFFFF), 0, bImage, 64, 3);
            Array.Copy(BitConverter.GetBytes(PulseCount), 0, bImage, 88, 4);
            if (iAddress < 0 || iLength < 0 || iAddress + iLength > bImage.Length)
            {
                return null;
            }
            byte[] bRead = new byte[iLength];
            Array.Copy(bImage, iAddress, bRead, 0, iLength);
            return bRead;
        }

        #region fastening records
        private const int PARAM_BLOCK = 120;
        private const int SAMPLES = 40;
        private const int CHUNK = 128;

        /// <summary>
        /// The stored fastenings as data blocks (record ID, 0xAA, chunk length + 12, kind, chunk),
        /// a record longer than one chunk split into head 0xA5, middles 0xAA and last 0x5A, and
        /// one closing block that is not a data block.
        /// </summary>
        public byte[][] BuildPayload()
        {
            List<byte[]> lstBlock = new List<byte[]>();
            ParameterInfo pi = GetParameter();
            for (int k = 0; k < lstWork.Count; k++)
            {
                byte[] bRec = BuildRecord(lstWork[k], k + 1, pi);
                uint uiID = (uint)(k + 1);
                int iPos = 0;
                do
                {
                    int iLen = Math.Min(CHUNK, bRec.Length - iPos);
                    byte bKind;
                    if (iPos == 0)
                    {
                        bKind = (iLen == bRec.Length) ? (byte)0x55 : (byte)0xA5;
                    }
                    else
                    {
                        bKind = (iPos + iLen == bRec.Length) ? (byte)0x5A : (byte)0xAA;
                    }
                    byte[] bBlock = new byte[8 + iLen];
                    PutU32(bBlock, 0, uiID);
                    bBlock[4] = 0xAA;
                    PutU16(bBlock, 5, iLen + 12);
                    bBlock[7] = bKind;
                    Array.Copy(bRec, iPos, bBlock, 8, iLen);
                    lstBlock.Add(bBlock);
                    iPos += iLen;
                } while (iPos < bRec.Length);
            }
            lstBlock.Add(new byte[8]);
            return lstBlock.ToArray();
        }

        /// <summary>
        /// One record: the 120-byte block (the fastening's values and the tool's parameters) and
        /// a wave that runs free up to the no-load angle, then rises to the final torque over the
        /// after-snug angle while the pulses are counted, ending exactly at the record's values.
        /// </summary>
        private static byte[] BuildRecord(string strWork, int iIndex, ParameterInfo pi)
        {
            string[] astr = strWork.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            DateTime dt = DateTime.ParseExact(astr[0] + " " + astr[1], "yyyy-MM-dd HH:mm:ss", ci);
            bool bOK = astr[2].Equals("OK", StringComparison.OrdinalIgnoreCase);
            Dictionary<string, string> dic = astr.Skip(3).Where(s => s.Contains("=")).ToDictionary(s => s.Substring(0, s.IndexOf('=')), s => s.Substring(s.IndexOf('=') + 1));
            Func<string, double> val = s => dic.ContainsKey(s) ? double.Parse(dic[s], ci) : 0;
            uint uiError = 0;
            if (dic.ContainsKey("Error"))
            {
                uiError = dic["Error"].StartsWith("0x") ? Convert.ToUInt32(dic["Error"].Substring(2), 16) : uint.Parse(dic["Error"], ci);
            }
            double dTorque = val("Torque");
            uint uiNL = (uint)val("NoLoad");
            uint uiAS = (uint)val("AfterSnug");
            int iPulses = (int)val("Pulses");
            double dTime = val("Time");
            double dCT = pi.TorqueOffsetCT;
            double dDT = pi.TorqueOffsetDT;

            byte[] r = new byte[PARAM_BLOCK + SAMPLES * 8];
            PutU16(r, 0, dic.ContainsKey("No") ? (int)val("No") : iIndex);
            r[3] = (byte)(bOK ? 1 : 0);
            r[4] = (byte)(dt.Year - 2000);
            r[5] = (byte)dt.Month;
            r[6] = (byte)dt.Day;
            r[7] = (byte)dt.Hour;
            r[8] = (byte)dt.Minute;
            r[9] = (byte)dt.Second;
            PutU32(r, 10, (uint)Math.Round(dTime * 10000));
            PutU32(r, 14, uiNL);
            PutU32(r, 18, uiAS);
            PutU16(r, 22, CommonDefine.ConvertTorqueNm2AD(dTorque, dCT, dDT));
            PutU16(r, 24, iPulses);
            PutU16(r, 26, (int)val("Battery"));
            PutU32(r, 28, uiError);
            PutU16(r, 32, SAMPLES);
            PutU16(r, 36, (int)pi.RpmNoLoadValue);
            r[38] = (byte)Math.Round(pi.RetightPrevention * 10);
            r[39] = (byte)Math.Round(pi.SSUStiming * 10);
            r[40] = (byte)Math.Round(pi.SnugDetectDelay * 10);
            r[41] = (byte)Math.Round(pi.RundownErrDetecValue * 10);
            PutU16(r, 42, pi.ConstantSpeedControlSpeed);
            r[46] = (byte)((pi.Buzzer & 0x3) | (pi.DisableReverse ? 0x4 : 0) | ((pi.CrossThreadReduction & 0x3) << 3) | (pi.RpmVariableSpeedCont ? 0 : 0x20));
            r[48] = (byte)pi.ToolMode;
            PutU16(r, 56, CommonDefine.ConvertTorqueNm2AD(pi.TorqueTarget, dCT, dDT));
            PutU16(r, 58, pi.TorqueMAXlimitFlag ? CommonDefine.ConvertTorqueNm2AD(pi.TorqueMAXlimit, dCT, dDT) : 65535);
            PutU16(r, 60, pi.TorqueMINlimitFlag ? CommonDefine.ConvertTorqueNm2AD(pi.TorqueMINlimit, dCT, dDT) : 0);
            PutU32(r, 62, (uint)pi.AngleNLmaxlimit);
            PutU32(r, 66, (uint)pi.AngleASmaxlimit);
            PutU32(r, 70, (uint)pi.AngleNLminlimit);
            PutU32(r, 74, (uint)pi.AngleASminlimit);
            PutU16(r, 78, (int)Math.Round(dCT * 100));
            PutU32(r, 80, (uint)(int)Math.Round(dDT * 100));
            PutU16(r, 84, pi.HitsNumber);
            PutU32(r, 90, (uint)pi.SnugDetectStartAngle);
            r[94] = (byte)((pi.AngleShutOff ? 1 : 0) | ((pi.SnugMode & 0x3) << 1));
            r[96] = (byte)pi.TorqueSocketLength;
            r[97] = (byte)pi.BoltSize;
            PutU32(r, 98, (uint)Math.Round((pi.SnugMode == 1 ? pi.SnugDetectThresh : pi.SnugMode == 2 ? pi.SnugPointTorque : 0) * 100));
            r[102] = (byte)pi.SnugJudgmentLevel;
            r[105] = (byte)pi.WaveDataSaveTiming;
            PutU16(r, 106, (int)pi.TorqueBandInfo);
            PutU16(r, 108, (int)Math.Round(pi.CorrectionFactorAlpha * 1000));
            PutU16(r, 110, (short)pi.CorrectionFactorBeta);
            r[112] = (byte)(pi.IndividualVariationFlag ? 1 : 0);

            int iNoLoadSamples = uiNL > 0 ? SAMPLES / 4 : 0;
            int iSnugSamples = SAMPLES - iNoLoadSamples;
            for (int i = 0; i < SAMPLES; i++)
            {
                double dAngle;
                double dNm;
                int iHit;
                if (i < iNoLoadSamples)
                {
                    dAngle = uiNL * (i + 1.0) / iNoLoadSamples;
                    dNm = dTorque * 0.03;
                    iHit = 0;
                }
                else
                {
                    double f = (i - iNoLoadSamples + 1.0) / iSnugSamples;
                    dAngle = uiNL + uiAS * f;
                    dNm = dTorque * (0.2 + 0.8 * f);
                    iHit = (int)Math.Round(iPulses * f);
                }
                uint uiT = Math.Min((uint)Math.Round(dTime * 10000 * (i + 1) / SAMPLES), 0x1FFFF);
                uint uiA = Math.Min((uint)Math.Round(dAngle), 0x1FFFF);
                int o = PARAM_BLOCK + i * 8;
                PutU16(r, o, (int)(uiT & 0xFFFF));
                PutU16(r, o + 2, (int)(uiA & 0xFFFF));
                PutU16(r, o + 4, CommonDefine.ConvertTorqueNm2AD(dNm, dCT, dDT));
                r[o + 6] = (byte)(iHit & 0xFF);
                r[o + 7] = (byte)(((iHit >> 8) & 0x1) | (int)((uiT >> 16) & 0x1) << 3 | (int)((uiA >> 16) & 0x1) << 7);
            }
            return r;
        }

        private static void PutU16(byte[] b, int iOff, int iVal)
        {
            b[iOff] = (byte)(iVal & 0xFF);
            b[iOff + 1] = (byte)((iVal >> 8) & 0xFF);
        }

        private static void PutU32(byte[] b, int iOff, uint uiVal)
        {
            Array.Copy(BitConverter.GetBytes(uiVal), 0, b, iOff, 4);
        }
        #endregion
    }
}
