using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SYNETIX
{
    /// <summary>
    /// Text log behind CommonDefine.LogWriteStart, LogWriteLine and LogWriteStop. One line per
    /// Write: local time, kind, HRESULT and message, separated by tabs. Calls may come from any
    /// thread. Lines written before Start are kept and go into the file when Start opens it;
    /// lines after Stop, or after a Start that could not open the file, are dropped.
    /// </summary>
    public class WriteLog : IDisposable
    {
        private readonly object objLock = new object();
        private StreamWriter swLog;
        private List<string> lstPending = new List<string>();

        public WriteLog()
        {
        }

        /// <summary>
        /// Creates the folder if needed and opens the file for appending. Never throws; on a
        /// failure the log stays closed. Both flags are false at the only call and have no
        /// effect.
        /// </summary>
        public void Start(string strFileName, bool bFlag1, bool bFlag2)
        {
            lock (objLock)
            {
                CloseWriter();
                try
                {
                    string strDir = Path.GetDirectoryName(strFileName);
                    if (!string.IsNullOrEmpty(strDir))
                        Directory.CreateDirectory(strDir);
                    swLog = new StreamWriter(strFileName, true, new UTF8Encoding(false));
                    swLog.AutoFlush = true;
                    // After a Stop there is nothing pending.
                    if (lstPending != null)
                    {
                        foreach (string strLine in lstPending)
                            swLog.WriteLine(strLine);
                    }
                }
                catch (Exception)
                {
                    CloseWriter();
                }
                lstPending = null;
            }
        }

        /// <summary>
        /// Appends one timestamped line. Never throws.
        /// </summary>
        public void Write(string strKind, int iHResult, string strMessage)
        {
            string strLine = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)
                             + "\t" + strKind + "\t0x" + iHResult.ToString("X8") + "\t" + strMessage;
            lock (objLock)
            {
                if (swLog != null)
                {
                    try
                    {
                        swLog.WriteLine(strLine);
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (lstPending != null)
                {
                    lstPending.Add(strLine);
                }
            }
        }

        /// <summary>
        /// Closes the file; later lines are dropped.
        /// </summary>
        public void Stop()
        {
            lock (objLock)
            {
                CloseWriter();
                lstPending = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void CloseWriter()
        {
            if (swLog != null)
            {
                try
                {
                    swLog.Dispose();
                }
                catch (Exception)
                {
                }
                swLog = null;
            }
        }
    }
}
