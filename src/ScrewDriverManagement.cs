/*
 * Keeps track of fastening tools (torque, angle and pulse records) attached over USB serial ports
 * and of their history folders on disk, and drives every command sent to them. A visible and a
 * hidden ToolInformation list mirror the folders under the history root; hidden folders carry a
 * leading dot, MakeToolList builds both lists and CheckAndUpdateHistory moves entries between them
 * when a tool connects. PlugUnplugUSB compares a WMI port scan with the last snapshot, and each
 * new port goes through the ConnectionInitialProc pairing state machine (serialised by a
 * semaphore) or its offset variant. Each command method opens its own ScrewDriverComm, flags the
 * listed tool's COMbusy, starts the command on a worker task and polls IsCompleted until it leaves
 * PROCESSING, then closes the port. Changes are announced through ToolInfoJobEvent and
 * ToolInfoPlugEvent, whose AddRemove code tells the receiver what happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;

namespace SYNETIX
{
    /// <summary>
    /// One instance serves the main form; it creates and shows WinForms dialogs and awaits without
    /// leaving the captured context, so its methods are meant to be called from the UI thread.
    /// </summary>
    public class ScrewDriverManagement
    {
        public delegate void ToolInfoJobEventHandler(object sender, ToolInfoEventArgs e);          //デリゲートの宣言
        /// <summary>
        /// Raised only by MakeToolList on first startup, with AddRemove 0 and the full visible
        /// list; a handler has to be attached before MakeToolList is called with bFirst true,
        /// because the call site invokes the event directly.
        /// </summary>
        public event ToolInfoJobEventHandler ToolInfoJobEvent;                        //イベントの元

        public delegate void ToolInfoPlugEventHandler(object sender, ToolInfoEventArgs e);          //デリゲートの宣言
        /// <summary>
        /// Raised for every later change. AddRemove values used here: 1 list rebuilt or a tool
        /// connected, 2 a port was unplugged (ListNumber is the entry's index), 3 forced close with
        /// Tresult FORCED_CLOSE and a null list, 4 and 5 the user answered Yes in the
        /// history-details or edit-parameter confirmation. A handler has to be attached before
        /// PlugUnplugUSB or MakeToolList raise it.
        /// </summary>
        public event ToolInfoPlugEventHandler ToolInfoPlugEvent;                        //イベントの元


        /// <summary>
        /// Numbering restarts at 10 for the _fromMAIN values, so the two groups stay distinct when
        /// the values are cast to int.
        /// </summary>
        public enum State_USB
        {
            ADD_REMOVE,             // 0
            ADD,                    // 1
            REMOVE,                 // 2
            DONTCARE,               // 3
            ADD_HisDetails,         // 4
            ADD_EditParam,          // 5

            REBUILD_fromMAIN = 10,      //10
            ADD_REMOVE_fromMAIN,        //11
            ADD_fromMAIN,               //12
            REMOVE_fromMAIN,            //13

        }


        /// <summary>
        /// Event payload. Tinfo is the manager's live lstToolInfo (or null for AddRemove 3), not a
        /// copy, so a receiver sees later changes to it and its own changes reach the manager;
        /// ListNumber is an index into that list, or -1, or iHideNumber, depending on the call
        /// site.
        /// </summary>
        public class ToolInfoEventArgs : EventArgs
        {
            private readonly ScrewDriverComm.Result _rRt;
            private readonly List<ToolInformation> _lstTinfo;
            private readonly int _iAddRemove;
            private readonly int _iListNumber;
            private readonly string _strSelectSerialNumber;

            /// <summary>
            /// SelectSerialNumber is left null by every raiser except ChangeSerialNOofTool, which
            /// passes the serial it has just registered.
            /// </summary>
            public ToolInfoEventArgs(ScrewDriverComm.Result rTJA, List<ToolInformation> lstTJA, int iTJA, int iLN, string strSSN = null)
            {
                this._rRt = rTJA;
                this._lstTinfo = lstTJA;
                this._iAddRemove = iTJA;
                this._iListNumber = iLN;
                this._strSelectSerialNumber = strSSN;
            }

            public ScrewDriverComm.Result Tresult
            {
                get { return this._rRt; }
            }

            public List<ToolInformation> Tinfo
            {
                get { return this._lstTinfo; }
            }

            public int AddRemove
            {
                get { return this._iAddRemove; }
            }

            public int ListNumber
            {
                get { return this._iListNumber; }
            }

            public string SelectSerialNumber
            {
                get { return this._strSelectSerialNumber; }
            }
        }

        /// <summary>
        /// Common return value of the command methods. bResult is false on any failure; dtRTC
        /// starts as the call time and is replaced only by the RTC read and write; strFolderName,
        /// strDialogMessage and icnDialog are filled by GetWorkInfoFromTool, which leaves showing
        /// the message to its caller.
        /// </summary>
        public struct ScrewDriverResult
        {
            public bool bResult;
            public DateTime dtRTC;
            public int iRTCbattery;
            public string strFolderName;
            public int iMainteIntervalAlarm;
            public string strDialogMessage;
            public System.Drawing.Icon icnDialog;

            public ScrewDriverResult(bool bR, DateTime dtDT, int iRTC, string strFN, int iMIA, string strDM, System.Drawing.Icon icnD)
            {
                this.bResult = bR;
                this.dtRTC = dtDT;
                this.iRTCbattery = iRTC;
                this.strFolderName = strFN;
                this.iMainteIntervalAlarm = iMIA;
                this.strDialogMessage = strDM;
                this.icnDialog = icnD;
            }
        }

        /// <summary>
        /// Return value of the two motor EEPROM reads; each fills only its own counter and leaves
        /// the other at 0.
        /// </summary>
        public struct ScrewDriverResult_WT
        {
            public bool bResult;
            public uint uiCumulativeWork;
            public uint uiCumulativePulse;

            public ScrewDriverResult_WT(bool bR, uint uiCW, uint uiCP)
            {
                this.bResult = bR;
                this.uiCumulativeWork = uiCW;
                this.uiCumulativePulse = uiCP;
            }
        }

        /// <summary>
        /// Return value of GetIVtableFromTool, which shows no dialog itself: strErrMessage holds
        /// the text for the caller and stays empty on success.
        /// </summary>
        public struct ScrewDriverResult_IVTall
        {
            public bool bResult;
            public string strErrMessage;
            public IndividualVariationInfo.IVtableStorageInfo stIVTall;
        }

        public struct ScrewDriverResult_IVTbody
        {
            public bool bResult;
            public IndividualVariationInfo.IVtableBody stIVTbody;
        }

        public struct ScrewDriverResult_IVTheader
        {
            public bool bResult;
            public IndividualVariationInfo.IVtableHeader stIVTheader;
        }

        /// <summary>
        /// Starts as PROCESSING and is set back to it at the start of MakeToolList; it becomes OK
        /// when that method's port scan or re-registration finishes. PlugUnplugUSB polls it and
        /// doesn't touch the lists while it is PROCESSING.
        /// </summary>
        private ScrewDriverComm.Result rTaskResult = ScrewDriverComm.Result.PROCESSING;


        /// <summary>
        /// Both are matched as substrings of each WMI DeviceID in GetToolCOMportList; a port counts
        /// as a tool only when both appear.
        /// </summary>
        private const string STR_PID = "PID_4050";
        private const string STR_VID = "VID_04DA";

        /// <summary>
        /// Subtracted from a block's two-byte size field at offset 5 to get the number of data
        /// bytes copied from offset 8. SaveWorkInfo uses IGNORE_SIZE - 4, that is 8, as the shift
        /// between record offsets and indexes in the collected buffer, because that buffer starts
        /// at block offset 8.
        /// </summary>
        private const int IGNORE_SIZE = 12;


        /// <summary>
        /// Last button reported by the pairing form through CallBackToolInitConnectEvent;
        /// Wait4ButtonClick resets it to IDOLING and spins until the callback changes it, then the
        /// pairing state machine reads it.
        /// </summary>
        private Form_ToolInitialConnection.Button FTbutoon;
        /// <summary>
        /// Serial number typed into the pairing form; STATE_SET_SERIALNO writes it to the tool.
        /// </summary>
        private string FTserialNoEntered;


        /// <summary>
        /// The one confirmation dialog shared by the plug handlers; non-null means it is on screen.
        /// The unplug branch of PlugUnplugUSB may dispose and null it while ShowDialog is still
        /// running, which is why each caller re-checks it for null after ShowDialog returns;
        /// PlugUnplugUSBsub also reads it to decide whether a new port is only reserved.
        /// </summary>
        private Form_MessageDialog fmMsgBoxWrongTool;


        /// <summary>
        /// Visible tools. Entries are found by short port name in COMname (e.g. COM5) or by
        /// SerialNumber, and their positions are handed to event receivers, so indexes shift
        /// whenever an entry is removed or CheckAndUpdateHistory re-sorts the list.
        /// </summary>
        private List<ToolInformation> lstToolInfo = new List<ToolInformation>();
        /// <summary>
        /// Tools whose folders carry a leading dot; HistoryFolder holds the path without the dot,
        /// so the dotted name is rebuilt whenever such a folder is moved back.
        /// </summary>
        private List<ToolInformation> lstToolInfoHidden = new List<ToolInformation>();

        /// <summary>
        /// Captions (full WMI Caption, not short names) of the tool ports seen by the last
        /// completed scan; PlugUnplugUSB compares a fresh scan's count with it to choose between
        /// unplug and plug handling.
        /// </summary>
        private List<string> lstToolCOMportName;
        /// <summary>
        /// Captions of newly plugged ports waiting to be paired. The PlugUnplugUSB call that finds
        /// it empty is the one that drains it; overlapping calls only append, and the draining loop
        /// rereads Count so it picks them up.
        /// </summary>
        private List<string> lstToolCOMinsert = new List<string>();
        /// <summary>
        /// Short port names plugged while a wrong-tool dialog was open, or that failed the offset
        /// trial; PairingReservedTool pairs them later and the unplug branch drops ports that
        /// leave.
        /// </summary>
        private List<string> lstToolCOMreserve = new List<string>();
        /// <summary>
        /// Index of the visible entry hidden by the last CheckAndUpdateHistory call, or -1; it is
        /// the index before removal and is passed on to receivers as ListNumber.
        /// </summary>
        private int iHideNumber = -1;






        /// <summary>
        /// Current pairing state; besides driving ConnectionInitialProc it tells Wait4ButtonClick
        /// when to refresh the clock display (STATE_CONFIRM_RTC).
        /// </summary>
        private STATE_TOOLPARING StateParing;
        /// <summary>
        /// Lets one ConnectionInitialProc run at a time, so pairing dialogs for several ports come
        /// one after another and two runs never share StateParing and FTbutoon. The offset path
        /// doesn't take it.
        /// </summary>
        private readonly System.Threading.SemaphoreSlim semParing = new System.Threading.SemaphoreSlim(1, 1);

        /// <summary>
        /// Root of the per-tool history folders, set by MakeToolList; CheckAndUpdateHistory and
        /// GetWorkInfoFromTool build paths under it, so MakeToolList has to run first.
        /// </summary>
        private string strHistoryFolderPath;
        private string strPairing;
        private string strSerialNoMsg;
        private string strRetryMsg;
        private string btnDone;

        /// <summary>
        /// Text of the progress form shown while records are read or cleared; built by
        /// SetAllTextInForm.
        /// </summary>
        private string strAcquireMsg;

        /// <summary>
        /// Number of files already in an offset-acquire folder, counted when the first record of a
        /// read is saved and added to later record numbers so new names continue after the existing
        /// files.
        /// </summary>
        int iNumCalcFolder;


        Form_Main _owner;
        /// <summary>
        /// Caption of the port that passed the offset trial while a wrong-tool dialog was open;
        /// used when the user answers Yes and then set back to null.
        /// </summary>
        string strOffsetCOM;
        /// <summary>
        /// Set by PlugUnplugUSB and ChangeEditParamState; when true outside offset mode, a newly
        /// paired tool triggers the edit-parameter confirmation.
        /// </summary>
        bool bEditParam;





        /// <summary>
        /// States of the record-splitting loop in GetWorkInfoFromTool: WAIT_ states inspect a
        /// block's ID and type byte, EXTRACT_ states copy its data, SAVE writes a file, NEXT moves
        /// to the next block and COMPLETE ends the loop.
        /// </summary>
        public enum STATE_HISTORY
        {
            STATE_WAIT_TOP,
            STATE_EXTRACT_TOPONLY,
            STATE_EXTRACT_TOP,
            STATE_EXTRACT_WAVE,
            STATE_EXTRACT_WAVE_LAST,
            STATE_WAIT_WAVE,
            STATE_SAVE,
            STATE_NEXT,
            STATE_COMPLETE,
        }

        /// <summary>
        /// States of the pairing loop in ConnectionInitialProc; STATE_DONE ends it, and that loop
        /// never enters STATE_INIT.
        /// </summary>
        public enum STATE_TOOLPARING
        {
            STATE_INIT,
            STATE_GET_SERIALNO,
            STATE_CONFIRM_PARING,
            STATE_CONFIRM_UNPLUG_CABLE,
            STATE_GET_PARAMETER,
            STATE_GET_MAINTE_ALARM,
            STATE_GET_RTC,
            STATE_SET_RTC,
            STATE_CONFIRM_RTC,
            STATE_ERR_COMFAIL,
            STATE_ERR_SERIALNO,
            STATE_SET_SERIALNO,
            STATE_HISTORYCHECK,
            STATE_DONE,
        }










        /// <summary>
        /// fm has to be the main form; it becomes the owner of pairing forms and most message
        /// boxes. The button state starts at IDOLING and the localized texts are loaded before any
        /// pairing can run.
        /// </summary>
        public ScrewDriverManagement(object fm)
        {
            this.FTbutoon = Form_ToolInitialConnection.Button.IDOLING;

            SetAllTextInForm();

            this._owner = (Form_Main)fm;
        }



        /// <summary>
        /// Rebuilds both lists from the folders under strFolderPath, keeps the nine most recently
        /// accessed folders visible and renames older ones with a leading dot. With bFirst it then
        /// pairs each tool port present; otherwise it re-registers the tools that were connected
        /// before the rebuild. Being async void it can't be awaited, so PlugUnplugUSB waits on
        /// rTaskResult instead.
        /// </summary>
        public async void MakeToolList(string strFolderPath, bool bFirst = false, bool bUAT = false)
        {

            this.strHistoryFolderPath = strFolderPath;             //履歴データ：親フォルダパス
            List<string> lstToolFilter = new List<string>();
            this.rTaskResult = ScrewDriverComm.Result.PROCESSING;
            int iTmpNum;
            ToolInformation tisaveTool = new ToolInformation();
            List<ToolInformation> lstSaveToolInfo = new List<ToolInformation>();


            // Connected entries are saved before the clear so their port, parameters and alarm can
            // be put back onto the rebuilt list in the non-first branch.
            if (lstToolInfo.Count > 0)
            {
                for (int i = 0; i < lstToolInfo.Count; i++)
                {
                    if (lstToolInfo[i].Connected != false)
                    {
                        tisaveTool = lstToolInfo[i];
                        lstSaveToolInfo.Add(tisaveTool);
                    }
                }
            }


            // Both lists start empty; SearchToolInPC below refills the hidden list with dotted
            // folders, and the rename loop adds the older ones.
            this.lstToolInfo.Clear();
            this.lstToolInfoHidden.Clear();


            try
            {
                // Folders come back ordered oldest access first; this call already adds dotted
                // folders to the hidden list and leaves them out of the result.
                lstToolFilter = SearchToolInPC(strHistoryFolderPath, true);

                // Number of folders beyond nine. Example: 12 folders give 3, so indexes 11 down to
                // 3 stay visible and 0 to 2 get hidden; 5 folders give -4, clamped to 0, so all
                // stay visible.
                iTmpNum = lstToolFilter.Count - 9;
                if (iTmpNum <= 0)
                {
                    iTmpNum = 0;
                }

                int j = 0;
                // Walks newest first so the most recently accessed folder gets ListNumber 0.
                for (int i = lstToolFilter.Count - 1; i >= iTmpNum; i--)
                {
                    ToolInformation tnd = new ToolInformation();
                    tnd.ListNumber = j++;
                    tnd.Type = (int)ScrewDriverComm.ModelType.EYFM;
                    tnd.HistoryFolder = lstToolFilter[i];
                    // The folder name is taken as the serial number, and the model number is
                    // derived from it.
                    tnd.SerialNumber = Path.GetFileName(lstToolFilter[i]);
                    tnd.ModelNumber = CommonDefine.GenerateModelNumber(tnd.SerialNumber);
                    tnd.Icon = (int)ScrewDriverComm.ConnectionState.Empty;
                    tnd.Connected = false;
                    tnd.COMbusy = false;
                    tnd.Enable = true;
                    tnd.ParameterInfo = null;
                    tnd.LastAccess = Directory.GetLastAccessTime(tnd.HistoryFolder);
                    tnd.IndividualVariation = CommonDefine.IsIndividualVariation(tnd.ModelNumber);
                    this.lstToolInfo.Add(tnd);
                }

                if (iTmpNum > 0)
                {
                    for (int i = 0; i < iTmpNum; i++)
                    {
                        string strFN = Path.GetDirectoryName(lstToolFilter[i]);
                        string strFNa = Path.GetFileName(lstToolFilter[i]);
                        string strFNew = strFN + Path.DirectorySeparatorChar + "." + strFNa;

                        // Renaming to "." + name keeps the folder out of later visible searches;
                        // AddHiddenToolList strips the dot again for HistoryFolder. Example:
                        // root/ABC becomes root/.ABC.
                        Directory.Move(lstToolFilter[i], strFNew);

                        AddHiddenToolList(strFNew);
                    }
                }
            }
            catch (Exception e)
            {
                // A failing search or rename is only logged; the lists keep whatever was built
                // before the exception, and the port handling below still runs.
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
            }





            //Toolのポート走査
            if (bFirst)                     //At first startup
            {
                List<string> lstToolCOM;
                int iTotal;





                // The working copy and the snapshot come from one scan, so the first PlugUnplugUSB
                // after startup sees only ports added or removed since.
                lstToolCOM = GetToolCOMportList();
                lstToolCOMportName = new List<string>(lstToolCOM);
                iTotal = lstToolCOM.Count;

                if (iTotal != 0)
                {
                    for (int i = 0; i < iTotal; i++)
                    {
                        // Awaited one at a time; each pairing shows its own form and waits for the
                        // user before the next port is tried.
                        await ConnectionInitialProc(lstToolCOM[i]);
                    }
                }

                // Setting OK releases any PlugUnplugUSB call that has been waiting since startup.
                rTaskResult = ScrewDriverComm.Result.OK;

                // AddRemove 0 marks the initial list; ListNumber carries iHideNumber, which
                // pairing may have set.
                ToolInfoJobEvent(this, new ToolInfoEventArgs(rTaskResult, this.lstToolInfo, 0, this.iHideNumber, null));
            }
            else
            {
                for (int i = 0; i < lstSaveToolInfo.Count; i++)
                {
                    tisaveTool = lstSaveToolInfo[i];
                    // Each saved tool is registered again by serial with bUpdtAT true, which marks
                    // its entry connected on the old port or restores or creates the entry, and
                    // re-sorts the list.
                    CheckAndUpdateHistory(tisaveTool.SerialNumber, tisaveTool.ModelNumber, tisaveTool.COMname, tisaveTool.ParameterInfo, tisaveTool.MainteIntervalAlarm, true);
                }
                rTaskResult = ScrewDriverComm.Result.OK;
                // AddRemove 1 with the rebuilt list.
                ToolInfoPlugEvent(this, new ToolInfoEventArgs(rTaskResult, this.lstToolInfo, 1, this.iHideNumber, null));
            }


        }




        //Busyを確認するための関数
        public bool IsCOMbusy(string strCOMport)
        {
            // strCOMport has to be a short name like COM5, as stored in COMname; an unknown port
            // reports not busy.
            bool bBusy = false;
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            if (iIdx >= 0)
            {
                bBusy = lstToolInfo[iIdx].COMbusy;
            }
            return bBusy;
        }








        /// <summary>
        /// Writes an IV table body to the tool. Like the other single-command methods it opens a
        /// fresh ScrewDriverComm, marks the listed tool COMbusy for the duration, runs the command
        /// on a worker task, awaits Wait4Processing2Complete and then closes and disposes the port.
        /// Errors are shown in message boxes owned by fmObj, which has to be a Form_DeviceOption,
        /// and returned as bResult false.
        /// </summary>
        public async Task<ScrewDriverResult> RegisterIVtableToToolRAM(string strCOMport, IndividualVariationInfo.IVtableBody stIVTB, object fmObj)
        {
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            // A port that won't open and a port not in lstToolInfo both get the same MSG_CSM07
            // message.
            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    // IsCOMbusy reports true from here until the flag is cleared after the port is
                    // closed.
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        // The command call only starts the exchange; its outcome is read
                        // afterwards by polling IsCompleted.
                        clsToolComm.SetIVtable(stIVTB);
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.bResult = true;
                    }
                    else
                    {
                        string strErrMessage;
                        strErrMessage = "Failed";
                        MessageBox.Show(fmDo, strErrMessage, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    // The port is closed before COMbusy is cleared, so a caller that sees the tool
                    // idle can open the port again.
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }





        /// <summary>
        /// Reads the IV table body numbered iTno and returns it in stIVTbody. The coefficient array
        /// is sized to 40 up front, so a failed read still returns an allocated array.
        /// </summary>
        public async Task<ScrewDriverResult_IVTbody> GetIVtableBodyFromTool(string strCOMport, int iTno, object fmObj)
        {
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult_IVTbody stResult = new ScrewDriverResult_IVTbody();
            stResult.stIVTbody.arystCcoefficient = new IndividualVariationInfo.Ccoefficient[40];

            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        clsToolComm.ReadIVtable(iTno);
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        // Copied only on OK; on failure stIVTbody keeps the empty 40-element
                        // array.
                        stResult.stIVTbody = clsToolComm.IVtable;
                        stResult.bResult = true;
                    }
                    else
                    {
                        string strErrMessage;
                        strErrMessage = "Failed";
                        MessageBox.Show(fmDo, strErrMessage, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }






        /// <summary>
        /// Writes an IV table header to the tool with the same open, busy, poll and close sequence
        /// as the other commands.
        /// </summary>
        public async Task<ScrewDriverResult> SetIVtableToTool(string strCOMport, IndividualVariationInfo.IVtableHeader stIVTH, object fmObj)
        {
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        clsToolComm.WriteIVtable(stIVTH);
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.bResult = true;
                    }
                    else
                    {
                        string strErrMessage;
                        strErrMessage = "Failed";
                        MessageBox.Show(fmDo, strErrMessage, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }






        /// <summary>
        /// Reads the IV table header; on success stIVTheader holds the tool's copy, on failure it
        /// stays at its default value.
        /// </summary>
        public async Task<ScrewDriverResult_IVTheader> GetIVtableHeaderFromTool(string strCOMport, object fmObj)
        {
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult_IVTheader stResult = new ScrewDriverResult_IVTheader();
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        clsToolComm.ReadIVtableHeader();
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        // Taken from the comm object only after the poll returned OK.
                        stResult.stIVTheader = clsToolComm.IVTheader;
                        stResult.bResult = true;
                    }
                    else
                    {
                        string strErrMessage;
                        strErrMessage = "Failed";
                        MessageBox.Show(fmDo, strErrMessage, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }







        /// <summary>
        /// Reads the header and then each body the header counts into one structure, without
        /// showing any dialog; failures set strErrMessage ("Failed" or MSG_CSM07) for the caller
        /// instead.
        /// </summary>
        public async Task<ScrewDriverResult_IVTall> GetIVtableFromTool(string strCOMport)
        {
            ScrewDriverResult_IVTall stResult = new ScrewDriverResult_IVTall();
            stResult.strErrMessage = "";
            // Eight body slots of 40 coefficients each are allocated up front, so the structure is
            // fully sized even when reading stops early.
            stResult.stIVTall.arystIVtableBody = new IndividualVariationInfo.IVtableBody[8];
            for (int iCounter = 0; iCounter < 8; iCounter++)
            {
                stResult.stIVTall.arystIVtableBody[iCounter].arystCcoefficient = new IndividualVariationInfo.Ccoefficient[40];
            }
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        clsToolComm.ReadIVtableHeader();
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.stIVTall.stIVtableHeader = clsToolComm.IVTheader;
                        try
                        {
                            // Tables are numbered from 1 on the tool and stored from slot 0.
                            // Example: iCount 3 reads tables 1, 2 and 3 into slots 0, 1 and 2. The
                            // lambda captures iCounter, but each Task.Run is awaited before the
                            // loop advances, so it sees the current value.
                            for (int iCounter = 0; iCounter < stResult.stIVTall.stIVtableHeader.iCount; iCounter++)
                            {
                                await Task.Run(() =>
                                {
                                    clsToolComm.ReadIVtable(iCounter + 1);
                                });

                                //Wait for task done with response. by unkown C#!
                                if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                                {
                                    stResult.stIVTall.arystIVtableBody[iCounter] = clsToolComm.IVtable;
                                }
                                else
                                {
                                    // A failed body read abandons the remaining ones; bodies
                                    // already read stay in the array, but bResult becomes false.
                                    throw new Exception();
                                }
                            }
                            stResult.bResult = true;
                        }
                        catch (Exception)
                        {
                            stResult.strErrMessage = "Failed";
                            stResult.bResult = false;
                        }
                    }
                    else
                    {
                        stResult.strErrMessage = "Failed";
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    stResult.strErrMessage = SYNETIX.Properties.Resources.MSG_CSM07;
                    stResult.bResult = false;
                }
            }
            else
            {
                stResult.strErrMessage = SYNETIX.Properties.Resources.MSG_CSM07;
                stResult.bResult = false;
            }
            return stResult;
        }





        /// <summary>
        /// Asks the tool to erase its IV table; only success or failure comes back.
        /// </summary>
        public async Task<ScrewDriverResult> EraseIVtableToTool(string strCOMport, object fmObj)
        {
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        clsToolComm.EraseIVtable();
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.bResult = true;
                    }
                    else
                    {
                        string strErrMessage;
                        strErrMessage = "Failed";
                        MessageBox.Show(fmDo, strErrMessage, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }






        /// <summary>
        /// Sends the cancel command for an IV table setting, with the same sequence and messages as
        /// EraseIVtableToTool.
        /// </summary>
        public async Task<ScrewDriverResult> CancelIVtableToTool(string strCOMport, object fmObj)
        {
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        clsToolComm.CancelIVtableSet();
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.bResult = true;
                    }
                    else
                    {
                        string strErrMessage;
                        strErrMessage = "Failed";
                        MessageBox.Show(fmDo, strErrMessage, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }


        //履歴
        async public Task<ScrewDriverResult> GetWorkInfoFromTool(string strCOMport, string strSno, string strFname = null)
        {
            // Reads the tool's whole record memory in one command, splits the returned blocks into
            // records and writes one file per record into strHistoryFolderPath/strSno/<folder>.
            // The returned struct carries the message and icon for the caller to show; bResult is
            // true on full or partial success.
            WorkSummary clsWsummary = new WorkSummary();
            List<byte> lstStorage = new List<byte>();
            byte[] bTemp = new byte[4];
            bool bError = false;
            int sdtNameNo = 0;
            int iSDTsave = 0;

            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            if(strFname == null)
            {
                // dtRTC was set to DateTime.Now by the constructor, so a null strFname names the
                // folder after the call time as a 14-digit timestamp.
                stResult.strFolderName = stResult.dtRTC.ToString("yyyyMMddHHmmss");
            }
            else
            {
                stResult.strFolderName = strFname;
            }
 
            string strFpath;

            strFpath = this.strHistoryFolderPath + Path.DirectorySeparatorChar + strSno + Path.DirectorySeparatorChar + stResult.strFolderName;

            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rCOMst;
            rCOMst = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);
            if (rCOMst == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    Form_ComInProcess fmInProcess = new Form_ComInProcess(this.strAcquireMsg);
                    // The progress form stays open until all blocks have been split and saved.
                    fmInProcess.Show();

                    await Task.Run(() =>
                    {
                        clsToolComm.ReadWorkInfo();
                    });



                    //Wait for task done with response. by unkown C#!
                    rCOMst = await Wait4Processing2Complete(clsToolComm);
                    if (rCOMst == ScrewDriverComm.Result.OK)
                    {
                        // Payload holds one byte array per block; the loop reads byte 4 to see
                        // whether a block holds data, byte 7 as its type and bytes 0 to 3 as its
                        // record ID.
                        byte[][] bPayload = clsToolComm.Payload;


                        // ID of the last saved record; a new start block is accepted only when its
                        // ID differs from this.
                        Int64 iModIdTop = -1;           //Before TOP ModeID
                        // ID of the start block whose continuation blocks are being collected;
                        // continuation blocks have to carry the same ID.
                        Int64 iModIdWave = -1;          //Maximum ModID for Wave
                        UInt32 iModId = 0;              //Present ModeIoD
                        // Starts at -1 because the loop begins in STATE_NEXT, which increments it
                        // before the first block is read.
                        Int64 iNowBlock = -1;

                        // StateSvo remembers the last extract step, so STATE_NEXT knows whether
                        // the next block should start a record (WAIT_TOP) or continue one
                        // (WAIT_WAVE).
                        STATE_HISTORY StateHis = STATE_HISTORY.STATE_NEXT;
                        STATE_HISTORY StateSvo = STATE_HISTORY.STATE_EXTRACT_TOPONLY;
                        // Example: block 0 with type 0xA5 and ID 5 goes WAIT_TOP then EXTRACT_TOP;
                        // block 1 with type 0xAA and ID 5 goes WAIT_WAVE then EXTRACT_WAVE; block
                        // 2 with type 0x5A and ID 5 goes WAVE_LAST then SAVE, writing file 00001;
                        // a block 3 whose byte 4 isn't 0xAA ends the loop.
                        do
                        {
                            //履歴データ切り出し処理
                            switch (StateHis)
                            {
                                case STATE_HISTORY.STATE_WAIT_TOP:
                                    //頭のモードを確認
                                    Array.Clear(bTemp, 0, 4);
                                    Array.Copy(bPayload[iNowBlock], 0, bTemp, 0, 4);
                                    iModId = BitConverter.ToUInt32(bTemp, 0);

                                    // Types 0x55 and 0x5C start a record that fits in this one
                                    // block and is saved straight away; 0xA5 starts a record whose
                                    // data continues in the following blocks.
                                    if (((iModIdTop != iModId) && (bPayload[iNowBlock][7] == 0x55)) ||
                                        ((iModIdTop != iModId) && (bPayload[iNowBlock][7] == 0x5C)))
                                    {
                                        //モードが切り替わり、頭のの場合
                                        StateHis = STATE_HISTORY.STATE_EXTRACT_TOPONLY;
                                    }
                                    else if ((iModIdTop != iModId) && (bPayload[iNowBlock][7] == 0xA5))
                                    {
                                        //モードが切り替わり、本体の場合
                                        StateHis = STATE_HISTORY.STATE_EXTRACT_TOP;
                                    }
                                    else
                                    {
                                        //モードが切り替わってないところを見に来ている場合、NEXTに戻って今のところから探しなおし
                                        StateHis = STATE_HISTORY.STATE_NEXT;
                                        // A block that repeats the last saved ID or has another
                                        // type is skipped and counted as an error; the search goes
                                        // on at the next block, looking for a new start.
                                        StateSvo = STATE_HISTORY.STATE_EXTRACT_TOPONLY;
                                        bError = true;                              //エラー処理
                                    }
                                    break;
                                case STATE_HISTORY.STATE_EXTRACT_TOPONLY:
                                    // Single-block record: the summary and the block's data bytes
                                    // go straight to SAVE.
                                    clsWsummary = GetWorkInfoExtractTop(bPayload[iNowBlock], ref lstStorage);
                                    StateHis = STATE_HISTORY.STATE_SAVE;
                                    StateSvo = STATE_HISTORY.STATE_EXTRACT_TOPONLY;
                                    break;
                                case STATE_HISTORY.STATE_EXTRACT_TOP:
                                    //頭の部分を切り出し
                                    clsWsummary = GetWorkInfoExtractTop(bPayload[iNowBlock], ref lstStorage);
                                    // Later blocks have to match this ID to be attached to the
                                    // record.
                                    iModIdWave = iModId;
                                    StateHis = STATE_HISTORY.STATE_NEXT;
                                    StateSvo = STATE_HISTORY.STATE_EXTRACT_TOP;
                                    break;
                                case STATE_HISTORY.STATE_EXTRACT_WAVE:
                                    //本体の部分を切り出し
                                    GetWorkInfoExtractWave(bPayload[iNowBlock], ref lstStorage);
                                    StateHis = STATE_HISTORY.STATE_NEXT;
                                    StateSvo = STATE_HISTORY.STATE_EXTRACT_WAVE;
                                    break;
                                case STATE_HISTORY.STATE_EXTRACT_WAVE_LAST:
                                    //本体の部分を切り出し
                                    GetWorkInfoExtractWave(bPayload[iNowBlock], ref lstStorage);
                                    StateHis = STATE_HISTORY.STATE_SAVE;
                                    StateSvo = STATE_HISTORY.STATE_EXTRACT_WAVE_LAST;
                                    break;
                                case STATE_HISTORY.STATE_WAIT_WAVE:
                                    //本体の部分を確認
                                    Array.Clear(bTemp, 0, 4);
                                    Array.Copy(bPayload[iNowBlock], 0, bTemp, 0, 4);
                                    iModId = BitConverter.ToUInt32(bTemp, 0);
                                    // 0x5A marks the final continuation block and 0xAA a middle
                                    // one; both have to carry the current record's ID.
                                    if ((iModIdWave == iModId) && (bPayload[iNowBlock][7] == 0x5A))
                                    {
                                        //1作業目の最後の本体の場合。あえて、頭とモードを確認しない
                                        StateHis = STATE_HISTORY.STATE_EXTRACT_WAVE_LAST;
                                    }
                                    else if ((iModIdWave == iModId) && (bPayload[iNowBlock][7] == 0xAA))
                                    {
                                        //１作業目の本体中
                                        StateHis = STATE_HISTORY.STATE_EXTRACT_WAVE;
                                    }
                                    else
                                    {
                                        //１作業目終了してる場合、NEXTに戻って今のところから探しなおし
                                        StateHis = STATE_HISTORY.STATE_NEXT;
                                        // StateSvo WAVE_LAST makes STATE_NEXT look for a new
                                        // record start instead of more data.
                                        StateSvo = STATE_HISTORY.STATE_EXTRACT_WAVE_LAST;
                                        bError = true;                          //エラー処理
                                    }
                                    break;
                                case STATE_HISTORY.STATE_SAVE:
                                    //パラメータ作って
                                    sdtNameNo++;
                                    if (SaveWorkInfo(clsWsummary, lstStorage, strFpath, sdtNameNo, strSno))
                                    {
                                        iSDTsave++;
                                    }
                                    else
                                    {
                                        bError = true;
                                    }
                                    // The buffer is emptied after every save attempt, and
                                    // iModIdTop keeps the saved ID so a repeated start block is
                                    // rejected.
                                    lstStorage.Clear();
                                    iModIdTop = iModId;
                                    StateHis = STATE_HISTORY.STATE_NEXT;
                                    break;
                                case STATE_HISTORY.STATE_NEXT:
                                    iNowBlock++;
                                    // A byte 4 of 0xAA marks a block that holds data; the first
                                    // block without it ends the split.
                                    if (bPayload[iNowBlock][4] == 0xAA)
                                    {
                                        if ((StateSvo == STATE_HISTORY.STATE_EXTRACT_TOPONLY) || (StateSvo == STATE_HISTORY.STATE_EXTRACT_WAVE_LAST))
                                        {
                                            StateHis = STATE_HISTORY.STATE_WAIT_TOP;
                                        }
                                        else
                                        {
                                            StateHis = STATE_HISTORY.STATE_WAIT_WAVE;
                                        }
                                    }
                                    else
                                    {
                                        StateHis = STATE_HISTORY.STATE_COMPLETE;
                                    }
                                    break;
                            }
                        } while (StateHis != STATE_HISTORY.STATE_COMPLETE);


                        // No error gives MSG_CSM03; errors with no file written delete the folder
                        // and report failure; errors with some files written give a warning but
                        // bResult true.
                        if (bError == false)
                        {
                            stResult.strDialogMessage = SYNETIX.Properties.Resources.MSG_CSM03;
                            stResult.bResult = true;
                        }
                        else if (0 == iSDTsave)
                        {
                            try
                            {
                                if (Directory.Exists(strFpath))
                                {
                                    // Directory.Delete without the recursive flag removes the
                                    // folder only when it is empty, and the exception it throws
                                    // otherwise is swallowed here.
                                    Directory.Delete(strFpath);
                                }
                            }
                            catch (Exception)
                            {
                            }
                            stResult.strDialogMessage = SYNETIX.Properties.Resources.MSG_CSM04;
                            stResult.icnDialog = SystemIcons.Error;
                            stResult.bResult = false;
                        }
                        else
                        {
                            stResult.strDialogMessage = SYNETIX.Properties.Resources.MSG_CSM05;
                            stResult.icnDialog = SystemIcons.Warning;
                            stResult.bResult = true;
                        }
                    }
                    else if (rCOMst == ScrewDriverComm.Result.NO_DATA_RESPONCE)
                    {
                        // NO_DATA_RESPONCE gets its own message and no icon, apart from other read
                        // failures.
                        stResult.strDialogMessage = SYNETIX.Properties.Resources.MSG_CSM06;
                        stResult.icnDialog = null;
                        stResult.bResult = false;
                    }
                    else
                    {
                        stResult.strDialogMessage = SYNETIX.Properties.Resources.MSG_CSM04;
                        stResult.icnDialog = SystemIcons.Error;
                        stResult.bResult = false;
                    }


                    // The progress form is closed on every result path that opened it, before the
                    // port is released.
                    fmInProcess.Close();
                    rCOMst = clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    stResult.strDialogMessage = SYNETIX.Properties.Resources.MSG_CSM07;
                    stResult.icnDialog = SystemIcons.Error;
                    stResult.bResult = false;
                }
            }
            else
            {
                stResult.strDialogMessage = SYNETIX.Properties.Resources.MSG_CSM07;
                stResult.icnDialog = SystemIcons.Error;
                stResult.bResult = false;
            }
            return stResult;
        }







        //clear

        async public Task<ScrewDriverResult> ClearWorkInfoInTool(string strCOMport, bool bClear)
        {
            // Sends the clear command with bClear passed through, under the longer
            // COM_ReadTimeOutLONG timeout and with the progress form open; the message boxes here
            // have no owner window.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOutLONG) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    Form_ComInProcess fmInProcess = new Form_ComInProcess(this.strAcquireMsg);
                    fmInProcess.Show();

                    await Task.Run(() =>
                    {
                        clsToolComm.ClearWorkInfo(bClear);
                    });


                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.bResult = true;
                    }
                    else
                    {
                        MessageBox.Show(SYNETIX.Properties.Resources.MSG_CSM08, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    fmInProcess.Close();
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }








        //RTC_Get
        async public Task<ScrewDriverResult> GetRTCfromTool(string strCOMport, object fmObj)
        {
            // Reads the tool's clock and RTC battery value into dtRTC and iRTCbattery.
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);
            if (rResult == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        clsToolComm.ReadRTC();
                    });


                    //Wait for task done with response. by unkown C#!
                    rResult = await Wait4Processing2Complete(clsToolComm);
                    if (rResult == ScrewDriverComm.Result.OK)
                    {
                        stResult.dtRTC = clsToolComm.ToolRTC;
                        stResult.iRTCbattery = clsToolComm.ToolRTCbattery;
                        stResult.bResult = true;
                    }
                    else if (rResult == ScrewDriverComm.Result.NOT_INITIALIZED)
                    {
                        //初期化はしていないが時刻更新できるように
                        stResult.dtRTC = new DateTime(1900, 1, 1, 0, 0, 0);
                        // NOT_INITIALIZED still returns bResult true, with the fixed marker value
                        // for an unset clock in dtRTC, so the caller can go on to set the clock.
                        stResult.bResult = true;
                    }
                    else
                    {
                        MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM09, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }

                    rResult = clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }







        //MaintenanceAlarm_Get
        async public Task<ScrewDriverResult> GetMaintenanceAlarmFromTool(string strCOMport)
        {
            // Reads the maintenance interval alarm into iMainteIntervalAlarm; its messages are
            // owned by the main form because no form is passed in.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);

            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        clsToolComm.ReadMainteIntervalAlarm();
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.iMainteIntervalAlarm = clsToolComm.MainteIntervalAlarm;
                        stResult.bResult = true;
                    }
                    else
                    {
                        MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM10, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }








        /// <summary>
        /// Runs ReadMotorEEPROM(64, 4) and returns the value assembled from ParameterResult as
        /// uiCumulativeWork.
        /// </summary>
        async public Task<ScrewDriverResult_WT> GetMOTORworktimeFromTool(string strCOMport, object fmObj)
        {

            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult_WT stResult_wt = new ScrewDriverResult_WT(true, 0, 0);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        clsToolComm.ReadMotorEEPROM(64, 4);
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        byte[] bCumulativeWork = clsToolComm.ParameterResult;
                        uint uiTmp = 0;

                        // Builds the value little-endian from ParameterResult bytes 0 to 2.
                        // Example: 0x10, 0x27, 0x00 gives 0x002710, which is 10000.
                        for (int i = 0; i < 3; i++)
                        {
                            uiTmp += ((uint)bCumulativeWork[i] << (i * 8));
                        }

                        stResult_wt.uiCumulativeWork = uiTmp;
                        stResult_wt.bResult = true;
                    }
                    else
                    {
                        MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM26, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult_wt.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult_wt.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult_wt.bResult = false;
            }
            return stResult_wt;
        }

        /// <summary>
        /// Same sequence as GetMOTORworktimeFromTool with ReadMotorEEPROM(88, 5); it returns
        /// uiCumulativePulse and uses its own failure message MSG_CSM27.
        /// </summary>
        async public Task<ScrewDriverResult_WT> GetMOTORpulsetimeFromTool(string strCOMport, object fmObj)
        {
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult_WT stResult_wt = new ScrewDriverResult_WT(true, 0, 0);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..

                    await Task.Run(() =>
                    {
                        clsToolComm.ReadMotorEEPROM(88, 5);
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        byte[] bCumulativePulse = clsToolComm.ParameterResult;
                        uint uiTmp = 0;

                        // Bytes 0 to 3, little-endian. Example: 0x01, 0x00, 0x01, 0x00 gives
                        // 0x00010001, which is 65537.
                        for (int i = 0; i < 4; i++)
                        {
                            uiTmp += ((uint)bCumulativePulse[i] << (i * 8));
                        }

                        stResult_wt.uiCumulativePulse = uiTmp;
                        stResult_wt.bResult = true;
                    }
                    else
                    {
                        MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM27, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult_wt.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult_wt.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult_wt.bResult = false;
            }
            return stResult_wt;
        }







        //RTC_Set
        async public Task<ScrewDriverResult> SetRTCtoTool(string strCOMport, object fmObj)
        {
            // Writes the PC's current time to the tool's clock.
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if(iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..


                    stResult.dtRTC = DateTime.Now;

                    // The time is taken once before the write and kept in dtRTC, so the caller
                    // gets exactly the value that was sent.
                    await Task.Run(() =>
                    {
                        clsToolComm.WriteRTC(stResult.dtRTC);
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.bResult = true;
                    }
                    else
                    {
                        MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM11, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo,SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }







        //SerialNO_Set
        async public Task<ScrewDriverResult> SetSerialNOtoTool(string strCOMport, string strSN, object fmObj)
        {
            // Writes strSN as the tool's serial number; the list entry for this port is not
            // changed here.
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..



                    await Task.Run(() =>
                    {
                        clsToolComm.WriteSerialNumber(strSN);
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.bResult = true;
                    }
                    else
                    {
                        MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM12, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }







        //Parameter_Set
        async public Task<ScrewDriverResult> SetParameterToTool(string strCOMport, ParameterInfo clsPI, string addMsg = null)
        {
            // Writes clsPI to the tool. On success it beeps and shows a modal info dialog owned by
            // the main form, with addMsg appended after a blank line when given;
            // ILLEGAL_PARAMETERS gets MSG_CSM25 and any other failure MSG_CSM14.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);
            if (rResult == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..




                    await Task.Run(() =>
                    {
                        clsToolComm.WriteParameter(clsPI);
                    });

                    //Wait for task done with response. by unkown C#!
                    rResult = await Wait4Processing2Complete(clsToolComm);
                    if (rResult == ScrewDriverComm.Result.OK)
                    {
                        CommonDefine.MakeSoundToolUSB();
                        string strNotice = SYNETIX.Properties.Resources.MSG_CSM13;
                        if(addMsg != null)
                        {
                            strNotice += Environment.NewLine + Environment.NewLine + addMsg;
                        }

                        Form_MessageDialog fmMsgBox = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgCaptionInfo, strNotice, SYNETIX.Properties.Resources.CMNbtnOK, null, "", false);
                        fmMsgBox.ShowDialog(_owner);
                        fmMsgBox.Dispose();

                        stResult.bResult = true;
                    }

                    else if (rResult == ScrewDriverComm.Result.ILLEGAL_PARAMETERS)
                    {
                        MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM25, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    else
                    {
                        MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM14, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    rResult = clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }
            return stResult;
        }







        //MaintenanceAlarm_Set
        async public Task<ScrewDriverResult> SetMaintenanceAlarmToTool(string strCOMport, int iMinterval, object fmObj)
        {
            // Writes iMinterval as the tool's maintenance interval alarm setting.
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..



                    await Task.Run(() =>
                    {
                        clsToolComm.WriteMainteIntervalAlarm(iMinterval);
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.bResult = true;
                    }
                    else
                    {
                        MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM15, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(fmDo, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }






        /// <summary>
        /// Sends the disconnection notice to the tool; its messages are owned by the main form.
        /// </summary>
        async public Task<ScrewDriverResult> NoticeDisconnectionToTool(string strCOMport)
        {
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCOMport);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            if (clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut) == ScrewDriverComm.Result.OK)
            {
                if (iIdx >= 0)
                {
                    this.lstToolInfo[iIdx].COMbusy = true;
                    //Wait..



                    await Task.Run(() =>
                    {
                        clsToolComm.NoticeDisconnection();
                    });

                    //Wait for task done with response. by unkown C#!
                    if (await Wait4Processing2Complete(clsToolComm) == ScrewDriverComm.Result.OK)
                    {
                        stResult.bResult = true;
                    }
                    else
                    {
                        MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM15, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stResult.bResult = false;
                    }
                    clsToolComm.ClosePort();
                    clsToolComm.Dispose();

                    this.lstToolInfo[iIdx].COMbusy = false;
                }
                else
                {
                    MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }
            }
            else
            {
                MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM07, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }




        /// <summary>
        /// Handles a device-change notification by comparing a fresh port scan with
        /// lstToolCOMportName: fewer ports is handled as unplug, more as plug, and an equal count
        /// changes nothing. bFmOfst selects offset mode, where strSN, iM and bC describe the
        /// expected tool; an enabled Form_HistoryDetails in fmHisDetails turns on the serial check;
        /// bEP sets bEditParam. Being async void, overlapping calls interleave at each await.
        /// </summary>
        public async void PlugUnplugUSB(bool bFmOfst, string strSN, int iM, bool bC, object fmHisDetails, bool bEP)
        {
            Form_HistoryDetails fmDetails = null;
            this.bEditParam = bEP;



            //CT通信終了待ち
            do
            {
                // Waits in 1 ms steps until MakeToolList has finished, so the lists aren't
                // compared while they are being rebuilt.
                await Task.Delay(1);
            }while (rTaskResult == ScrewDriverComm.Result.PROCESSING);




            if (fmHisDetails != null)
            {
    
                // Only an enabled Form_HistoryDetails counts; anything else leaves fmDetails null
                // and skips the serial check further down.
                if (fmHisDetails.GetType().Equals(typeof(Form_HistoryDetails)))
                {
                    fmDetails = (Form_HistoryDetails)fmHisDetails;
                    if (fmDetails.Enabled)
                    {
                        //OK
                    }
                    else
                    {
                        fmDetails = null;
                    }
                }
                else
                {
                    fmDetails = null;
                }

            }




            //イベントで呼ばれ、USB状態を確認し、接続していた場合はTool情報とUSBのオブジェクトをセットする

            List<string> lstToolCOM = GetToolCOMportList();
            int iTotal;
            int iIdx;
            string strLog;
            string strPortLog;

            // Ports still queued by an earlier call are dropped from this scan, so they count
            // neither as new nor as present. Example: known {COM3}, scan {COM3, COM4} with COM4
            // queued: the scan becomes {COM3} and nothing happens.
            iTotal = lstToolCOMinsert.Count;
            if (iTotal > 0)
            {
                for (int i = 0; i < iTotal; i++)
                {
                    lstToolCOM.Remove(lstToolCOMinsert[i]);
                }
            }




            //
            if (lstToolCOMportName.Count > lstToolCOM.Count)
            {
                //装置取出し

                if (!bFmOfst && fmMsgBoxWrongTool != null)  //Offetで交換された場合は、違うところから来るパスへ
                {
                    // Outside offset mode an unplug closes any open wrong-tool dialog; the code
                    // that opened it finds the field null after ShowDialog and skips its
                    // follow-up.
                    fmMsgBoxWrongTool.Dispose();
                    fmMsgBoxWrongTool = null;
                }



                //抜かれた機会が1台以上あったら処理
                var setToolCOMcloned = new HashSet<string>(lstToolCOM);
                // Afterwards lstToolCOMportName holds only the captions that disappeared. Example:
                // known {A, B, C} and scan {A, C} leave {B}.
                lstToolCOMportName.RemoveAll(setToolCOMcloned.Contains);

                iTotal = lstToolCOMportName.Count;
                if (iTotal != 0)
                {
                    strLog = "[Event In]Currently inserted port = ";
                    for (int i = 0; i < lstToolCOM.Count; i++)
                    {
                        strLog = strLog + PullOutCOMportNumber(lstToolCOM[i]) + ",";
                    }
                    CommonDefine.LogWriteLine("...", 0, strLog);

                    strPortLog = "Unplugged port = ";
                    for (int i = 0; i < iTotal; i++)
                    {
                        string strPort = PullOutCOMportNumber(lstToolCOMportName[i]);
                        strPortLog = strPortLog + strPort + ",";

                        // Entries store short names, hence the lookup on strPort rather than on
                        // the caption.
                        iIdx = lstToolInfo.FindIndex(n => n.COMname == strPort);

                        int iHiddenIdx = lstToolInfoHidden.FindIndex(n => n.COMname == strPort);
                        if (iIdx >= 0)
                        {
                            // An entry without a history folder is dropped; one with a folder
                            // stays as a disconnected tool with an empty port name.
                            if (lstToolInfo[iIdx].HistoryFolder == "")
                            {
                                //Notconnectedはフォルダなしのため削除
                                lstToolInfo.RemoveAt(iIdx);
                            }
                            else
                            {
                                lstToolInfo[iIdx].Connected = false;
                                lstToolInfo[iIdx].COMname = "";
                            }
                            CommonDefine.LogWriteLine("...", 0, strPort + " port was pulled out.");
                            // AddRemove 2 with the index the entry had; after RemoveAt that index
                            // refers to the following entry or lies past the end.
                            ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, this.lstToolInfo, 2, iIdx, null));
                        }
                        else if (iHiddenIdx >= 0)
                        {
                            if (lstToolInfoHidden[iHiddenIdx].HistoryFolder == "")
                            {
                                //Notconnectedはフォルダなしのため削除
                                lstToolInfoHidden.RemoveAt(iHiddenIdx);
                            }
                            else
                            {
                                lstToolInfoHidden[iHiddenIdx].Connected = false;
                                lstToolInfoHidden[iHiddenIdx].COMname = "";
                            }
                            CommonDefine.LogWriteLine("...", 0, strPort + " port was pulled out.");

                        }


                        //予約リストにあったらその行を削除
                        iIdx = lstToolCOMreserve.IndexOf(strPort);
                        // A reserved port that leaves no longer needs pairing.
                        if (iIdx >= 0)
                        {
                            lstToolCOMreserve.RemoveAt(iIdx);
                        }
                    }
                    CommonDefine.LogWriteLine("...", 0, strPortLog);
                    // The snapshot is replaced by the scan (minus queued ports) only when
                    // something was actually unplugged.
                    lstToolCOMportName = new List<string>(lstToolCOM);

                }
            }







            else if (lstToolCOMportName.Count < lstToolCOM.Count)
            {

                //Dictionaryから値の切り出し方法
                var setToolCOMcloned = new HashSet<string>(lstToolCOMportName);
                // lstToolCOM now holds only the new captions.
                lstToolCOM.RemoveAll(setToolCOMcloned.Contains);


                iTotal = lstToolCOM.Count;
                if (iTotal != 0)
                {
                    strLog = "[Event In]Currently inserted port = ";
                    for (int i = 0; i < lstToolCOMportName.Count; i++)
                    {
                        strLog = strLog + PullOutCOMportNumber(lstToolCOMportName[i]) + ",";
                    }
                    CommonDefine.LogWriteLine("...", 0, strLog);

                    //挿入されたポートの処理開始
                    iTotal = lstToolCOMinsert.Count;
                    // iTotal holds the queue length from before this call adds to it; zero means
                    // no other call is draining the queue, so this call will do it.
                    strPortLog = "Inserted port = ";
                    string addComName = "";
                    for (int i = 0; i < lstToolCOM.Count; i++)
                    {
                        if (!lstToolCOMinsert.Contains(lstToolCOM[i]))
                        {
                            string strPort;

                            lstToolCOMinsert.Add(lstToolCOM[i]);

                            strPort = PullOutCOMportNumber(lstToolCOM[i]);
                            strPortLog = strPortLog + strPort + ",";
                            CommonDefine.LogWriteLine("...", 0, strPort + " port plugged in.");
    
                            // Only the last new port's short name is kept; the history-details and
                            // edit-parameter checks below look up that one port.
                            addComName = strPort;
                        }
                    }
                    CommonDefine.LogWriteLine("...", 0, strPortLog);

                    if(iTotal == 0)
                    { 
                        CommonDefine.LogWriteLine("...", 0, "新規挿入COMポート処理開始");

                        iIdx = 0;
                        // Count is reread on each pass, so ports queued by overlapping calls
                        // during an await are paired here as well.
                        do
                        {
                            // A non-null return is the caption of a port that passed the offset
                            // trial while the wrong-tool dialog was open.
                            string strOldPort = await PlugUnplugUSBsub(lstToolCOMinsert[iIdx], bFmOfst, strSN, iM, bC);

                            if (strOldPort != null)
                            {
                                strOffsetCOM = strOldPort;
                            }

                            iIdx++;
                            iTotal = lstToolCOMinsert.Count;
                        } while (iIdx != iTotal);

                        // With the queue empty and the snapshot taken from a new scan, the next
                        // notification starts from the current state.
                        lstToolCOMinsert.Clear();
                        lstToolCOM = GetToolCOMportList();
                        lstToolCOMportName = new List<string>(lstToolCOM);


                        //Offset関薬の処理
                        if (bFmOfst)
                        {
                            //接続したSNが今の装置のSNかどうか
                            iIdx = lstToolInfo.FindIndex(n => n.SerialNumber == strSN);
                            // The dialog opens when the expected serial is listed but still not
                            // connected after pairing, and no other dialog is showing.
                            if ((iIdx >= 0) && (!lstToolInfo[iIdx].Connected) && (fmMsgBoxWrongTool == null))
                            {
                                string strMsg;
                                strMsg = SYNETIX.Properties.Resources.MSG_CSM16 + Environment.NewLine;
                                strMsg = strMsg + SYNETIX.Properties.Resources.MSG_CSM17;
                                fmMsgBoxWrongTool = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgTitleConfirmation, strMsg, SYNETIX.Properties.Resources.CMNbtnQuit, SYNETIX.Properties.Resources.CMNbtnReconnect, true, false, false);
                                System.Windows.Forms.DialogResult resMsgBoxWrongTool = fmMsgBoxWrongTool.ShowDialog();

                                if (fmMsgBoxWrongTool != null)
                                {
                                    fmMsgBoxWrongTool.Dispose();
                                    fmMsgBoxWrongTool = null;
                                    // Yes runs the full offset connect on the remembered port and
                                    // announces it with AddRemove 1; any other answer raises
                                    // AddRemove 3 with FORCED_CLOSE and a null list.
                                    if (resMsgBoxWrongTool == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        await ConnectionInitialProcInOffset(strOffsetCOM, strSN, iM, bC, false);
                                        int iLstDivoptIdx = lstToolInfo.FindIndex(n => n.COMname == PullOutCOMportNumber(strOffsetCOM));
                                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, this.lstToolInfo, 1, iLstDivoptIdx, null));
                                        strOffsetCOM = null;
                                    }
                                    else
                                    {
                                        //キャンセルされた場合は開いたフォームを閉じる
                                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.FORCED_CLOSE, null, 3, -1, null));
                                    }
                                }
                            }
                        }




                        //Open HistoryDetails
                        if (fmDetails != null)
                        {
                            // A details form that has been closed is skipped even though fmDetails
                            // was set.
                            if (!fmDetails.IsDisposed)  //fmDetailsの状況確認
                            {
                                //HistoryDetailsが表示されている場合
                                iIdx = lstToolInfo.FindIndex(n => n.COMname == addComName);
                                if (iIdx != -1)
                                {
                                    // A serial other than strSN asks for confirmation; Yes raises
                                    // AddRemove 4 with the new tool's index, and either answer
                                    // then pairs the reserved ports.
                                    if (lstToolInfo[iIdx].SerialNumber != strSN)      // First checking
                                    {
                                        if (fmMsgBoxWrongTool == null)
                                        {
                                            fmMsgBoxWrongTool = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgTitleConfirmation, SYNETIX.Properties.Resources.MSG_FMN50, SYNETIX.Properties.Resources.CMNbtnNO, SYNETIX.Properties.Resources.CMNbtnYES, true, false, true);
                                            System.Windows.Forms.DialogResult resMsg = fmMsgBoxWrongTool.ShowDialog();

                                            if (fmMsgBoxWrongTool != null)
                                            {
                                                fmMsgBoxWrongTool.Dispose();
                                                fmMsgBoxWrongTool = null;
                                                if (resMsg == System.Windows.Forms.DialogResult.Yes)
                                                {
                                                    ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, this.lstToolInfo, 4, iIdx, null));
                                                }
                                                PairingReservedTool();
                                            }
                                        }
                                    }
                                }
                            }
                        }



                        // In edit-parameter mode a newly paired tool asks for confirmation: Yes
                        // raises AddRemove 5 with its index, No raises AddRemove 1 with -1, and
                        // reserved ports are paired afterwards.
                        if (!bFmOfst && this.bEditParam)
                        {
                            iIdx = lstToolInfo.FindIndex(n => n.COMname == addComName);
                            if (iIdx != -1)
                            {
                                if (fmMsgBoxWrongTool == null)
                                {
                                    string strWarning;
                                    strWarning = SYNETIX.Properties.Resources.MSG_FMN05 + Environment.NewLine;
                                    strWarning = strWarning + SYNETIX.Properties.Resources.MSG_CCD15;

                                    fmMsgBoxWrongTool = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgTitleConfirmation, strWarning, 
                                        SYNETIX.Properties.Resources.CMNbtnNO, SYNETIX.Properties.Resources.CMNbtnYES, true, false, true);
                                    System.Windows.Forms.DialogResult resMsg = fmMsgBoxWrongTool.ShowDialog();

                                    if (fmMsgBoxWrongTool != null)
                                    {
                                        fmMsgBoxWrongTool.Dispose();
                                        fmMsgBoxWrongTool = null;
                                        if (resMsg == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, this.lstToolInfo, 5, iIdx, null));
                                        }
                                        else
                                        {
                                            ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, this.lstToolInfo, 1, -1, null));
                                        }
                                        PairingReservedTool();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Another call is draining the queue, so only the snapshot is updated here
                        // and that call pairs the ports.
                        lstToolCOMportName = new List<string>(lstToolCOM);
                    }
                }
            }




            strLog = "[Event Out]Currently inserted port = ";
            for (int i = 0; i < lstToolCOMportName.Count; i++)
            {
                strLog = strLog + PullOutCOMportNumber(lstToolCOMportName[i]) + ",";
            }
            CommonDefine.LogWriteLine("...", 0, strLog);
        }





        /// <summary>
        /// Handles one queued port and returns a caption only in the offset case where a dialog is
        /// waiting. In offset mode it first runs a trial connect: on OK it either enables the
        /// dialog's Yes button and returns the port, or connects for real and raises AddRemove 1; a
        /// failed trial reserves the port. Outside offset mode an open dialog also reserves the
        /// port; otherwise normal pairing runs.
        /// </summary>
        async private Task<string> PlugUnplugUSBsub(string strCOM, bool bFmOfst, string strSN, int iM, bool bC)
        {
            string strPort = PullOutCOMportNumber(strCOM);
            string strRtn = null;
            int iLstDivoptIdx;
            int iIdx;

            // オフセット連続取得
            if (bFmOfst)
            {
                // bTry true reads serial, parameters and alarm but doesn't call
                // CheckAndUpdateHistory on the matching-serial path.
                if (await ConnectionInitialProcInOffset(strCOM, strSN, iM, bC, true) == CommonDefine.SYNETIX_RESULT.OK)
                {
                    if (this.fmMsgBoxWrongTool != null)
                    {
                        this.fmMsgBoxWrongTool.ChangeEnableYESbtn(true);
                        strRtn = strCOM;
                    }
                    else
                    {
                        await ConnectionInitialProcInOffset(strCOM, strSN, iM, bC, false);
                        iLstDivoptIdx = lstToolInfo.FindIndex(n => n.COMname == strPort);
                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, this.lstToolInfo, 1, iLstDivoptIdx, null));
                    }
                }
                else
                {
                    //今つないだポートが対象ではない
                    iIdx = lstToolCOMreserve.IndexOf(strPort);
                    // Added once; a port already in the reserve list isn't added again.
                    if (iIdx < 0)
                    {
                        lstToolCOMreserve.Add(strPort);
                    }
                }

            }
            //OperationHistory
            else if ((!bFmOfst) && (this.fmMsgBoxWrongTool != null))
            {
                //今つないだポートが対象ではない
                lstToolCOMreserve.Add(strPort);
            }
            //ToolManager
            else
            {
                await ConnectionInitialProc(strCOM);
                // The event carries -1 when no entry holds this port, for example after a
                // cancelled pairing.
                iLstDivoptIdx = lstToolInfo.FindIndex(n => n.COMname == strPort);
                ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, this.lstToolInfo, 1, iLstDivoptIdx, null));
            }

            return strRtn;
        }




        /// <summary>
        /// Pairs every reserved port, newest first. Walking backwards keeps each removal from
        /// shifting entries not yet visited. Reserve entries are short names, which
        /// PullOutCOMportNumber returns unchanged, so the COMname lookup matches.
        /// </summary>
        public async void PairingReservedTool()
        {
            int iPortRev = lstToolCOMreserve.Count();
            if (iPortRev != 0)
            {
                for (int i = iPortRev - 1; i >= 0; i--)
                {
                    // The reserve list can shrink while a pairing is awaited, because the unplug
                    // branch removes ports that leave; indexes past its end are skipped.
                    if (i >= lstToolCOMreserve.Count)
                    {
                        continue;
                    }
                    string strRevPort = lstToolCOMreserve[i];
                    await ConnectionInitialProc(strRevPort);
                    int iLstTdandIdx = lstToolInfo.FindIndex(n => n.COMname == strRevPort);
                    ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, this.lstToolInfo, 1, iLstTdandIdx, null));


                    // Removed by value after the pairing attempt, whatever its result, so a port
                    // is tried once per call.
                    lstToolCOMreserve.Remove(strRevPort);
                }
            }
        }



        //ハードウェアか抜かれて装置情報を保持する
        public void ChangeSerialNOofTool(string strSno, string strMno, string strCname, ParameterInfo clsP, int iMIA)
        {
            // The entry on strCname is marked disconnected with a null port name, then strSno is
            // registered on the same port, which matches an existing entry by serial or restores
            // or creates one. strCname has to be listed, since the index is used directly.
            int iIdx = lstToolInfo.FindIndex(n => n.COMname == strCname);
            lstToolInfo[iIdx].Connected = false;
            lstToolInfo[iIdx].COMname = null;
            CheckAndUpdateHistory(strSno, strMno, strCname, clsP, iMIA, true);
            // AddRemove 1 with the iHideNumber left by that registration and the new serial as
            // SelectSerialNumber.
            ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, this.lstToolInfo, 1, iHideNumber, strSno));
        }

        //装置情報を送るための関数
        public List<ToolInformation> GetToolList()
        {
            // Returns the live list, not a copy; changes made by the caller show up here and the
            // other way round.
            return this.lstToolInfo;

        }


        public List<ToolInformation> GetHiddenToolList()
        {
            return this.lstToolInfoHidden;

        }

        //TOP側からの更新
        public void SetToolList(List<ToolInformation> lstTI)
        {
            // The list object is replaced by a copy so later adds and removes on the caller's list
            // don't shift indexes here; the entries themselves are shared objects.
            this.lstToolInfo = new List<ToolInformation>(lstTI);           //iIdxが変化してしまうでListはそのままの再定義
        }

        public void SetHiddenToolList(List<ToolInformation> lstHTI)
        {
            this.lstToolInfoHidden = new List<ToolInformation>(lstHTI);           //iIdxが変化してしまうでListはそのままの再定義
        }

        /// <summary>
        /// With bHidden the entry is appended to the hidden list; in both cases it is removed from
        /// the visible list by serial, which has to be listed there.
        /// </summary>
        public void DeleteToolList(ToolInformation stTI, bool bHidden)
        {
            if (bHidden)
            {
                lstToolInfoHidden.Add(stTI);
            }
            int num = lstToolInfo.FindIndex(n => n.SerialNumber == stTI.SerialNumber);
            lstToolInfo.RemoveAt(num);
        }



        /// <summary>
        /// idHTT is a position in the hidden list, not a ListNumber.
        /// </summary>
        public void RemoveHiddenToolList(int idHTT)
        {
            lstToolInfoHidden.RemoveAt(idHTT);
        }




        public void ChangeEditParamState(bool bEP)
        {
            bEditParam = bEP;
        }



        













        /// <summary>
        /// Pairs the tool on one port with the user: reads its serial, asks for confirmation, reads
        /// parameters, maintenance alarm and clock, offers to set the clock and finally registers
        /// the tool with CheckAndUpdateHistory. Returns true only when that registration happened;
        /// cancelling, a port that won't open or giving up after an error returns false. strCOMname
        /// may be a caption or a short name.
        /// </summary>
        async private Task<bool> ConnectionInitialProc(string strCOMname)
        {
            string strModelNumber = "";
            string strSerialNumber = "";
            ParameterInfo clsPinfo = new ParameterInfo();
            DateTime dtTOOL = DateTime.Now;
            DateTime dtNOW = DateTime.Now;
            bool bRtn = true;

            int iModelNumber = 0;
            int iMainteAlarm = 0;

            string strPort = PullOutCOMportNumber(strCOMname);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();
            ScrewDriverComm.Result comRrt;

            // Held across the whole dialog, waits for the user included, and released in finally
            // even if something throws.
            await semParing.WaitAsync();
            try
            {
            comRrt = clsToolComm.OpenPort(strPort, ScrewDriverComm.COM_ReadTimeOut);
            if (comRrt == ScrewDriverComm.Result.OK)
            {
                Form_ToolInitialConnection fmTIconnect = new Form_ToolInitialConnection();

                // The form reports button presses into FTbutoon and FTserialNoEntered through this
                // handler.
                fmTIconnect.ToolInitConnectEvent += new Form_ToolInitialConnection.ToolInitConnectEventHandler(CallBackToolInitConnectEvent);

                fmTIconnect.Owner = _owner;
                fmTIconnect.Show();
                fmTIconnect.IndicateCOMno(strCOMname);

                this.StateParing = STATE_TOOLPARING.STATE_GET_SERIALNO;


                do
                {
                    switch (this.StateParing)
                    {
                        case STATE_TOOLPARING.STATE_GET_SERIALNO:

                            await Task.Run(() =>
                            {
                                clsToolComm.ReadSerialNumber();
                            });

                            comRrt = await Wait4Processing2Complete(clsToolComm);
                            if (comRrt == ScrewDriverComm.Result.OK)
                            {
                                strSerialNumber = clsToolComm.SerialNumber;
                                strModelNumber = CommonDefine.GenerateModelNumber(strSerialNumber);
                                // A serial whose derived model isn't in ListModelType is handled
                                // like an unreadable serial and leads to serial entry.
                                iModelNumber = CommonDefine.ListModelType.IndexOf(strModelNumber);
                                if (iModelNumber >= 0)
                                {
                                    fmTIconnect.IndicateNumber(strModelNumber, strSerialNumber);
                                    fmTIconnect.SetActionButtonText(this.strPairing, true);

                                    this.StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                                }
                                else
                                {
                                    this.StateParing = STATE_TOOLPARING.STATE_ERR_SERIALNO;
                                }
                                
                            }
                            else if (comRrt == ScrewDriverComm.Result.READTIMEOUT)
                            {
                                // Only a read timeout offers a retry; other read failures go to
                                // serial entry.
                                this.StateParing = STATE_TOOLPARING.STATE_ERR_COMFAIL;
                            }
                            else
                            {
                                this.StateParing = STATE_TOOLPARING.STATE_ERR_SERIALNO;
                            }

                            break;

                        case STATE_TOOLPARING.STATE_CONFIRM_PARING:

                            CommonDefine.MakeSoundToolUSB();
                            // Waits for the pairing button; any other button leads to the unplug
                            // instruction and cancels.
                            await Wait4ButtonClick(fmTIconnect, clsToolComm, dtNOW, dtTOOL);

                            if (this.FTbutoon == Form_ToolInitialConnection.Button.ACTION)
                            {
                                this.StateParing = STATE_TOOLPARING.STATE_GET_PARAMETER;
                            }
                            else
                            {
                                this.StateParing = STATE_TOOLPARING.STATE_CONFIRM_UNPLUG_CABLE;
                            }
                            break;

                        case STATE_TOOLPARING.STATE_CONFIRM_UNPLUG_CABLE:

                            string strAugment;
                            strAugment = SYNETIX.Properties.Resources.MSG_CSM18 + Environment.NewLine;
                            strAugment = strAugment + (strAugment = SYNETIX.Properties.Resources.MSG_CSM19);
                            Form_MessageDialog fmMsgBox = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgTitleConfirmation, strAugment, "", SYNETIX.Properties.Resources.CMNbtnOK, false, false, true);
                            // After the instruction dialog the port and form are closed and the
                            // method returns false without registering anything.
                            fmMsgBox.ShowDialog();

                            fmMsgBox.Dispose();
                            comRrt = clsToolComm.ClosePort();
                            clsToolComm.Dispose();
                            fmTIconnect.Close();

                            this.StateParing = STATE_TOOLPARING.STATE_DONE;
                            bRtn = false;

                            break;

                        case STATE_TOOLPARING.STATE_GET_PARAMETER:

                            await Task.Run(() =>
                            {
                                clsToolComm.ReadParameter();
                            });

                            comRrt = await Wait4Processing2Complete(clsToolComm);
                            if (comRrt == ScrewDriverComm.Result.OK)
                            {
                                clsPinfo = clsToolComm.ParameterInfo;           //MIAは保持
                                clsPinfo.ToolModelType = iModelNumber;
                                clsPinfo.IndividualVariation = CommonDefine.IsIndividualVariation(iModelNumber);
                                // Parameters are completed with model type and default values
                                // before the mode is looked at.
                                CommonDefine.GetDefaultValToAlphaBeta(ref clsPinfo);


                                //モードが高速自動の場合に、メッセージを表示
                                if ((clsPinfo.ToolMode == 3) || (clsPinfo.ToolMode == 5))
                                {
                                    // ToolMode 3 or 5 and ToolMode 2 or 4 each get their own
                                    // notice; the pairing form is hidden meanwhile and shown again
                                    // in STATE_GET_MAINTE_ALARM.
                                    fmTIconnect.Hide();
                                    string stralt;
                                    stralt = SYNETIX.Properties.Resources.MSG_FOT31 + Environment.NewLine + SYNETIX.Properties.Resources.MSG_FOT32;
                                    Form_MessageDialog fmMsgBox1 = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgCaptionInfo, stralt, SYNETIX.Properties.Resources.CMNbtnOK, null, "", false);
                                    fmMsgBox1.ShowDialog();

                                    fmMsgBox1.Dispose();

                                }
                                else if ((clsPinfo.ToolMode == 2) || (clsPinfo.ToolMode == 4))
                                {
                                    fmTIconnect.Hide();

                                    string stralt;
                                    stralt = SYNETIX.Properties.Resources.MSG_CSM23 + Environment.NewLine + SYNETIX.Properties.Resources.MSG_CSM24;
                                    Form_MessageDialog fmMsgBox2 = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgCaptionInfo, stralt, SYNETIX.Properties.Resources.CMNbtnOK, null, "", false);
                                    fmMsgBox2.ShowDialog();

                                    fmMsgBox2.Dispose();
                                }

                                this.StateParing = STATE_TOOLPARING.STATE_GET_MAINTE_ALARM;
                                
                            }
                            else
                            {
                                // Read failures from here on go back to STATE_CONFIRM_PARING with
                                // the pairing button enabled, so the user can retry from the
                                // parameter read or cancel.
                                MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM20, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                fmTIconnect.SetActionButtonText(this.strPairing, true);
                                this.StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                            }
                            break;


                        case STATE_TOOLPARING.STATE_GET_MAINTE_ALARM:

                            fmTIconnect.Show();
                            await Task.Run(() =>
                            {
                                clsToolComm.ReadMainteIntervalAlarm();
                            });

                            comRrt = await Wait4Processing2Complete(clsToolComm);
                            if (comRrt == ScrewDriverComm.Result.OK)
                            {
                                iMainteAlarm = clsToolComm.MainteIntervalAlarm;
                                this.StateParing = STATE_TOOLPARING.STATE_GET_RTC;
                            }
                            else
                            {
                                MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM10, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                fmTIconnect.SetActionButtonText(this.strPairing, true);
                                this.StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                            }
                            break;



                        case STATE_TOOLPARING.STATE_GET_RTC:

                            await Task.Run(() =>
                            {
                                clsToolComm.ReadRTC();
                            });

                            comRrt = await Wait4Processing2Complete(clsToolComm);
                            if (comRrt == ScrewDriverComm.Result.OK)
                            {
                                dtTOOL = clsToolComm.ToolRTC;
                                dtNOW = DateTime.Now;

                                // Tool time minus PC time. Example: a tool 15 s ahead gives +15 s,
                                // which reaches the 10 s limit, so setting the clock is offered; 4
                                // s either way skips it with a beep.
                                TimeSpan tsDeff = (dtTOOL - dtNOW);
                                TimeSpan tsDiffMax = new TimeSpan(0, 0, 10);
                                TimeSpan tsDiffMin = new TimeSpan(0, 0, -10);
                                if ((tsDiffMin >= tsDeff) || (tsDiffMax <= tsDeff))      // Diffが10秒以下の場合はスキップ
                                {
                                    this.StateParing = STATE_TOOLPARING.STATE_CONFIRM_RTC;
                                }
                                else
                                {
                                    CommonDefine.MakeSoundToolUSB();
                                    this.StateParing = STATE_TOOLPARING.STATE_HISTORYCHECK;
                                }


                                // A nonzero battery value shows the warning and forces the clock
                                // confirmation even when the time was close.
                                if (clsToolComm.ToolRTCbattery != 0)
                                {
                                    //アラーム処理
                                    string strWarning;
                                    strWarning = SYNETIX.Properties.Resources.MSG_FDO07 + Environment.NewLine + SYNETIX.Properties.Resources.MSG_FDO08 + Environment.NewLine;
                                    strWarning = strWarning + SYNETIX.Properties.Resources.MSG_FDO09 + Environment.NewLine + SYNETIX.Properties.Resources.MSG_FDO10 + Environment.NewLine;
                                    strWarning = strWarning + SYNETIX.Properties.Resources.MSG_FDO11;
                                    Form_MessageDialog fmMsgBoxWarning = new Form_MessageDialog(SYNETIX.Properties.Resources.CMNstrMsgCaptionWarning, strWarning, "", SYNETIX.Properties.Resources.CMNbtnOK, false, false, true);
                                    fmMsgBoxWarning.ShowDialog(_owner);
                                    fmMsgBoxWarning.Dispose();
                                    this.StateParing = STATE_TOOLPARING.STATE_CONFIRM_RTC;
                                }
                            }
                            else if (comRrt == ScrewDriverComm.Result.NOT_INITIALIZED)
                            {
                                // Unset clock: the marker value is shown and Wait4ButtonClick
                                // keeps it fixed instead of advancing it, and the user is asked to
                                // set the clock.
                                dtTOOL = new DateTime(1900, 1, 1, 0, 0, 0);
                                this.StateParing = STATE_TOOLPARING.STATE_CONFIRM_RTC;
                            }
                            else
                            {
                                MessageBox.Show(SYNETIX.Properties.Resources.MSG_CSM09, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                fmTIconnect.SetActionButtonText(this.strPairing, true);
                                this.StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                            }
                            break;



                        case STATE_TOOLPARING.STATE_CONFIRM_RTC:

                            CommonDefine.MakeSoundToolUSB();
                            // The form shows both clocks, Wait4ButtonClick keeps advancing them
                            // while the user decides, and the action button now switches to the
                            // Done text and leads to setting the clock.
                            fmTIconnect.IndicateClockSetting(dtNOW, dtTOOL);
                            fmTIconnect.SetActionButtonText(this.btnDone, true);      // Done Mode

                            await Wait4ButtonClick(fmTIconnect, clsToolComm, dtNOW, dtTOOL);

                            if (this.FTbutoon == Form_ToolInitialConnection.Button.ACTION)
                            {
                                this.StateParing = STATE_TOOLPARING.STATE_SET_RTC;
                            }
                            else
                            {
                                this.StateParing = STATE_TOOLPARING.STATE_HISTORYCHECK;
                            }
                            break;



                        case STATE_TOOLPARING.STATE_SET_RTC:

                            await Task.Run(() =>
                            {
                                // Writes the PC time at this moment, not the time shown when the
                                // user clicked.
                                clsToolComm.WriteRTC(DateTime.Now);
                            });

                            comRrt = await Wait4Processing2Complete(clsToolComm);
                            if (comRrt == ScrewDriverComm.Result.OK)
                            {
                                CommonDefine.MakeSoundToolUSB();
                                this.StateParing = STATE_TOOLPARING.STATE_HISTORYCHECK;
                            }
                            else
                            {
                                MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM11, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                fmTIconnect.SetActionButtonText(this.strPairing, true);
                                this.StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                            }
                            break;



                        case STATE_TOOLPARING.STATE_HISTORYCHECK:

                            // Registers the tool before closing the port; strPort is the short
                            // name stored in COMname.
                            CheckAndUpdateHistory(strSerialNumber, strModelNumber, strPort, clsPinfo, iMainteAlarm, true);
                            comRrt = clsToolComm.ClosePort();
                            clsToolComm.Dispose();
                            fmTIconnect.Close();

                            this.StateParing = STATE_TOOLPARING.STATE_DONE;
                            bRtn = true;

                            break;

                        case STATE_TOOLPARING.STATE_ERR_COMFAIL:
                            fmTIconnect.IndicateError(this.strRetryMsg);
                            await Wait4ButtonClick(fmTIconnect, clsToolComm, dtNOW, dtTOOL);
                            if (this.FTbutoon == Form_ToolInitialConnection.Button.ACTION)
                            {
                                // A short pause before the serial is read again.
                                await Task.Delay(500);
                                this.StateParing = STATE_TOOLPARING.STATE_GET_SERIALNO;
                            }
                            else
                            {
                                comRrt = clsToolComm.ClosePort();
                                clsToolComm.Dispose();
                                fmTIconnect.Close();

                                this.StateParing = STATE_TOOLPARING.STATE_DONE;
                                bRtn = false;
                            }
                            break;



                        case STATE_TOOLPARING.STATE_ERR_SERIALNO:

                            CommonDefine.MakeSoundToolUSB();
                            fmTIconnect.IndicateNumber(strModelNumber, "");
                            fmTIconnect.IndicateError(this.strSerialNoMsg);
                            // The action button is switched to input mode; FTserialNoEntered holds
                            // the typed serial when ACTION comes back.
                            fmTIconnect.IndicateSerialNOSetting();
                            fmTIconnect.SetActionButtonText(this.strPairing, false);           // INPUT Mode
                            await Wait4ButtonClick(fmTIconnect, clsToolComm, dtNOW, dtTOOL);
                            if (this.FTbutoon == Form_ToolInitialConnection.Button.ACTION)
                            {
                                this.StateParing = STATE_TOOLPARING.STATE_SET_SERIALNO;
                            }
                            else
                            {
                                comRrt = clsToolComm.ClosePort();
                                clsToolComm.Dispose();
                                fmTIconnect.Close();

                                this.StateParing = STATE_TOOLPARING.STATE_DONE;
                                bRtn = false;
                            }
                            break;



                        case STATE_TOOLPARING.STATE_SET_SERIALNO :

                            await Task.Run(() =>
                            {
                                clsToolComm.WriteSerialNumber(this.FTserialNoEntered);
                            });

                            comRrt = await Wait4Processing2Complete(clsToolComm);
                            if (comRrt == ScrewDriverComm.Result.OK)
                            {
                                // The typed serial replaces the read one and the model is derived
                                // again; confirmation is skipped and parameters are read next.
                                strSerialNumber = this.FTserialNoEntered;
                                strModelNumber = CommonDefine.GenerateModelNumber(strSerialNumber);
                                iModelNumber = CommonDefine.ListModelType.IndexOf(strModelNumber);
                                this.StateParing = STATE_TOOLPARING.STATE_GET_PARAMETER;
                            }
                            else
                            {
                                MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM12, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.StateParing = STATE_TOOLPARING.STATE_ERR_SERIALNO;
                            }
                            break;
                    }
                } while (this.StateParing != STATE_TOOLPARING.STATE_DONE);
            }
            else
            {
                bRtn = false;
            }
            }
            finally
            {
                semParing.Release();
            }
            return bRtn;
        }






        /// <summary>
        /// Connects without a pairing form or the semaphore and returns OK, MODE_NOMATCH,
        /// TOOL_NOMATCH or NG. When the serial equals strSerialNO and ToolMode equals iMode it
        /// reads the alarm and, unless bTry, registers the tool; a different serial is registered
        /// when bC is true, even during a trial, and gives TOOL_NOMATCH otherwise.
        /// </summary>
        async private Task<CommonDefine.SYNETIX_RESULT> ConnectionInitialProcInOffset(string strCOMname, string strSerialNO, int iMode, bool bC, bool bTry)
        {
            string strModelNumber = "";
            string strSerialNumber = "";
            ParameterInfo clsPinfo = new ParameterInfo();
            int iMainteAlarm;
            CommonDefine.SYNETIX_RESULT eRtn = CommonDefine.SYNETIX_RESULT.NG;
            string strPort = PullOutCOMportNumber(strCOMname);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();
            ScrewDriverComm.Result comRrt;

            comRrt = clsToolComm.OpenPort(strPort, ScrewDriverComm.COM_ReadTimeOut);
            if (comRrt == ScrewDriverComm.Result.OK)
            {
                //------------------------------------------FindToolBlock
                await Task.Run(() =>
                {
                    clsToolComm.ReadSerialNumber();
                });

                comRrt = await Wait4Processing2Complete(clsToolComm);
                if (comRrt == ScrewDriverComm.Result.OK)
                {
                    strSerialNumber = clsToolComm.SerialNumber;
                    strModelNumber = CommonDefine.GenerateModelNumber(strSerialNumber);
                    int iModelNumber = CommonDefine.ListModelType.IndexOf(strModelNumber);

                    //Parameter Getting
                    await Task.Run(() =>
                    {
                        clsToolComm.ReadParameter();
                    });

                    comRrt = await Wait4Processing2Complete(clsToolComm);
                    if (comRrt == ScrewDriverComm.Result.OK)
                    {
                        clsPinfo = clsToolComm.ParameterInfo;
                        clsPinfo.ToolModelType = iModelNumber;
                        CommonDefine.GetDefaultValToAlphaBeta(ref clsPinfo);

                        if ((strSerialNumber == strSerialNO))
                        {
                            if (clsPinfo.ToolMode == iMode)
                            {
                                //Get Maintenance alarm
                                await Task.Run(() =>
                                {
                                    clsToolComm.ReadMainteIntervalAlarm();
                                });

                                comRrt = await Wait4Processing2Complete(clsToolComm);
                                if (comRrt == ScrewDriverComm.Result.OK)
                                {
                                    iMainteAlarm = clsToolComm.MainteIntervalAlarm;
                                    if (!bTry)
                                    {
                                        CheckAndUpdateHistory(strSerialNumber, strModelNumber, strPort, clsPinfo, iMainteAlarm, true);
                                    }

                                    eRtn = CommonDefine.SYNETIX_RESULT.OK;
                                }
                                else
                                {
                                    MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM10, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // Right tool in the wrong mode: nothing is registered.
                                eRtn = CommonDefine.SYNETIX_RESULT.MODE_NOMATCH;
                            }
                        }
                        else if (bC)
                        {
                            //Get Maintenance alarm
                            await Task.Run(() =>
                            {
                                clsToolComm.ReadMainteIntervalAlarm();
                            });

                            comRrt = await Wait4Processing2Complete(clsToolComm);
                            if (comRrt == ScrewDriverComm.Result.OK)
                            {
                                iMainteAlarm = clsToolComm.MainteIntervalAlarm;
                                CheckAndUpdateHistory(strSerialNumber, strModelNumber, strPort, clsPinfo, iMainteAlarm, true);

                                eRtn = CommonDefine.SYNETIX_RESULT.OK;
                            }
                            else
                            {
                                MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM10, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            eRtn = CommonDefine.SYNETIX_RESULT.TOOL_NOMATCH;
                        }
                        // Beeps whenever the parameters were read, whatever the match result.
                        CommonDefine.MakeSoundToolUSB();
                    }
                    else
                    {
                        MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM20, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (comRrt != ScrewDriverComm.Result.READTIMEOUT)
                {
                    // A serial read timeout returns NG without a message; other serial read
                    // failures show MSG_CSM21.
                    MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM21, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //------------------------------------------FindToolBlock

                clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            return eRtn;
        }




        //WorkInfoExtractTop
        private WorkSummary GetWorkInfoExtractTop(byte[] bPayload, ref List<byte> lstSt)
        {
            // Decodes a record's summary from fixed offsets in its first block and appends the
            // block's data bytes to lstSt. Multi-byte fields are copied into a zeroed 4-byte
            // buffer and read with BitConverter, so 2-byte fields end up as unsigned values.
            WorkSummary clsWs = new WorkSummary();
            byte[] bTemp = new byte[4];

            //Get ModeID and so on
            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 86, bTemp, 0, 2);
            // Torque coefficient and offset are stored in hundredths. Example: 100 at offset 86
            // gives 1.00, and 250 at offset 88 gives an offset of 2.50; the offset is read as
            // signed.
            double dblCoef = BitConverter.ToUInt32(bTemp, 0) / 100d;
            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 88, bTemp, 0, 4);
            double dblOft = BitConverter.ToInt32(bTemp, 0) / 100d;


            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 8, bTemp, 0, 2);
            clsWs.WorkNumber = BitConverter.ToUInt32(bTemp, 0);
            // Only the low four bits of the type byte at offset 7 are kept as DataID.
            clsWs.DataID = (byte)(bPayload[7] & 0x0F);
            clsWs.WorkYear = bPayload[12];
            clsWs.WorkMonth = (bPayload[13]);
            clsWs.WorkDay = (bPayload[14]);
            clsWs.WorkHour = (bPayload[15]);
            clsWs.WorkMinute = (bPayload[16]);
            clsWs.WorkSecond = (bPayload[17]);
            // Any nonzero byte at offset 11 counts as a good result.
            clsWs.WorkResult = Convert.ToBoolean(bPayload[11]);


            //WorkNokResult
            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 36, bTemp, 0, 4);
            clsWs.ErrorMessage = BitConverter.ToUInt32(bTemp, 0);
            byte bErr = 0;
            // Error bits are grouped into three flags: bits 0 to 16 set 0x01, bits 17 to 20 set
            // 0x02 and bits 21 to 22 set 0x04. Example: 0x00020001 gives 0x03.
            if ((clsWs.ErrorMessage & 0x0001FFFF) != 0)
            {
                bErr |= 0x01;
            }
            if ((clsWs.ErrorMessage & 0x001E0000) != 0)
            {
                bErr |= 0x02;
            }
            if ((clsWs.ErrorMessage & 0x00600000) != 0)
            {
                bErr |= 0x04;
            }
            clsWs.WorkNOKResult = bErr;


            //Get Torque Info.
            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 64, bTemp, 0, 2);
            // Target, limits and result torque are raw readings converted with the coefficient and
            // offset read above.
            clsWs.TorqueTarget = CommonDefine.ConvertTorqueAD2Nm(BitConverter.ToUInt32(bTemp, 0), dblCoef, dblOft);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 66, bTemp, 0, 2);
            clsWs.TorqueMaxLimit = CommonDefine.ConvertTorqueAD2Nm(BitConverter.ToUInt32(bTemp, 0), dblCoef, dblOft);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 68, bTemp, 0, 2);
            clsWs.TorqueMinLimit = CommonDefine.ConvertTorqueAD2Nm(BitConverter.ToUInt32(bTemp, 0), dblCoef, dblOft);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 30, bTemp, 0, 2);
            clsWs.TorqueResult = CommonDefine.ConvertTorqueAD2Nm(BitConverter.ToUInt32(bTemp, 0), dblCoef, dblOft);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 70, bTemp, 0, 4);
            clsWs.AngleNoLoadMaxLimit = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 78, bTemp, 0, 4);
            clsWs.AngleNoLoadMinLimit = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 22, bTemp, 0, 4);
            clsWs.AngleNoLoad = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 74, bTemp, 0, 4);
            clsWs.AngleAfterSnugMaxLimit = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 82, bTemp, 0, 4);
            clsWs.AngleAfterSnugMinLimit = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 26, bTemp, 0, 4);
            clsWs.AngleAfterSnug = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 32, bTemp, 0, 2);
            clsWs.PulseNumber = BitConverter.ToUInt16(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 18, bTemp, 0, 4);
            // Stored in tenths. Example: 123 becomes 12.3.
            clsWs.FasteningTime = BitConverter.ToUInt32(bTemp, 0) / 10d;

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 34, bTemp, 0, 2);
            clsWs.BatteryLebel = BitConverter.ToUInt16(bTemp, 0);

            //Add information from Tool
            clsWs.CTinTool = dblCoef;
            // The tool's own coefficient and offset are kept with the record.
            clsWs.DTinTool = dblOft;

            //PC-calcation
            clsWs.OffsetCalc = false;
            // PC-side calculation fields start cleared and are written to the file as zero.
            clsWs.ActualTorque = 0;
            clsWs.Percent = 0;
            clsWs.CTbyPC = 0;
            clsWs.DTbyPC = 0;

            ///Wave-block
            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 5, bTemp, 0, 2);
            // Data length is the two-byte size at offset 5 minus IGNORE_SIZE, copied from offset
            // 8. Example: a size of 140 copies 128 bytes, payload[8] to payload[135]; a size of 12
            // or less copies nothing.
            int iWsize = BitConverter.ToInt32(bTemp, 0) - IGNORE_SIZE;
            int iWOffset = 8;
            if (iWsize > 0)
            {
                //Wave Block
                for (int i = 0; i < iWsize; i++)
                {
                    lstSt.Add(bPayload[iWOffset + i]);
                }
            }

            return clsWs;
        }



        //WorkInfoExtractWave
        private void GetWorkInfoExtractWave(byte[] bPayload, ref List<byte> lstSt)
        {
            // Appends only the data bytes of a continuation block, using the same size rule as the
            // start block.
            byte[] bTemp = new byte[4];

            ///Wave-block
            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 5, bTemp, 0, 2);
            int iWsize = BitConverter.ToInt32(bTemp, 0) - IGNORE_SIZE;
            int iWOffset = 8;
            if (iWsize > 0)
            {
                //Wave Block
                for (int i = 0; i < iWsize; i++)
                {
                    lstSt.Add(bPayload[iWOffset + i]);
                }
            }
        }



        //WorkInfoSave
        private bool SaveWorkInfo(WorkSummary clsWS, List<byte> lstS, string strFolder, int iWnumber, string strSno)
        {
            // Writes one record file and returns true only when the whole file was written. The
            // collected bytes have to be exactly 120 header bytes plus 8 per sample; any other
            // length writes nothing and returns false.
            bool bRtn = false;
            byte[] bBuf = new byte[2];
            int iIgnoreSize;
            int iDataSize;
            byte bSNana = 0x00;

            //EYFM-Aだったら
            if (CommonDefine.IsIndividualVariationBySN(strSno) == true)
            {
                // 0x10 is ORed into the first byte for serials that IsIndividualVariationBySN
                // accepts; DataID uses only the low four bits, so the two don't collide. Example:
                // DataID 0x05 becomes 0x15.
                bSNana = 0x10;
            }




            // The copied buffer starts at block offset 8 of the record's first block.
            byte[] bPayload = lstS.ToArray();

            //Directory.(makedir)
            try
            {
                if (!Directory.Exists(strFolder))
                {
                    Directory.CreateDirectory(strFolder);
                }
            }
            catch (Exception e)
            {
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                return bRtn;
            }

            // Offset-acquire folders get timestamped names numbered after the files already there.
            // Example: with 3 existing files the second record becomes <timestamp>_00005 plus
            // EXT_SDT; in other folders it becomes 00002 plus EXT_SDT.
            if (strFolder.Contains(CommonDefine.OffsetAcquireFolder))
            {
                if (iWnumber == 1)
                {
                    string[] strTgt = System.IO.Directory.GetFiles(strFolder);
                    iNumCalcFolder = strTgt.Length;     //get full count
                }
                DateTime dtFnamed = DateTime.Now;
                string strFnamed = dtFnamed.ToString("yyyyMMddHHmmss");
                iWnumber = iWnumber + this.iNumCalcFolder;
                strFolder = strFolder + Path.DirectorySeparatorChar + strFnamed + "_" + iWnumber.ToString("D5") + CommonDefine.EXT_SDT;
            }
            else
            {
                strFolder = strFolder + Path.DirectorySeparatorChar + iWnumber.ToString("D5") + CommonDefine.EXT_SDT;
            }


            //Calc Data Info about length.
            iIgnoreSize = IGNORE_SIZE - 4;
            // Record offset N is buffer index N - 8, so the two-byte sample count at record offset
            // 40 sits at buffer index 32.
            Array.Copy(bPayload, (40 - iIgnoreSize), bBuf, 0, 2);
            iDataSize = BitConverter.ToInt16(bBuf, 0);
            // Example: 10 samples need 120 + 80 = 200 bytes; any other length skips the file.
            if (lstS.Count == (120 + iDataSize * 8))
            {
                //万が一ファイルが壊れることがあったらtryはいりますよ
                try
                {
                    using (BinaryWriter bw = new BinaryWriter(new FileStream(strFolder, FileMode.Create, FileAccess.Write)))
                    {
                        // Summary fields come first in a fixed order, each in the size of its own
                        // type; changing the order or a field's type changes the file layout.
                        bw.Write((byte)(clsWS.DataID | bSNana));      //Residual15でもEYFMAはbit4立てる
                        bw.Write(clsWS.WorkNumber);
                        bw.Write(clsWS.WorkYear);
                        bw.Write(clsWS.WorkMonth);
                        bw.Write(clsWS.WorkDay);
                        bw.Write((byte)0);      //reserved0
                        bw.Write(clsWS.WorkHour);
                        bw.Write(clsWS.WorkMinute);
                        bw.Write(clsWS.WorkSecond);
                        bw.Write(clsWS.WorkResult);
                        bw.Write(clsWS.WorkNOKResult);
                        bw.Write(clsWS.TorqueTarget);
                        bw.Write(clsWS.TorqueMaxLimit);
                        bw.Write(clsWS.TorqueMinLimit);
                        bw.Write(clsWS.TorqueResult);
                        bw.Write(clsWS.AngleNoLoadMaxLimit);
                        bw.Write(clsWS.AngleNoLoadMinLimit);
                        bw.Write(clsWS.AngleNoLoad);
                        bw.Write(clsWS.AngleAfterSnugMaxLimit);
                        bw.Write(clsWS.AngleAfterSnugMinLimit);
                        bw.Write(clsWS.AngleAfterSnug);
                        bw.Write(clsWS.PulseNumber);
                        bw.Write(clsWS.FasteningTime);
                        bw.Write(clsWS.BatteryLebel);
                        bw.Write(clsWS.ErrorMessage);
                        bw.Write(clsWS.CTinTool);
                        bw.Write(clsWS.DTinTool);
                        bw.Write(clsWS.OffsetCalc);
                        bw.Write(clsWS.ActualTorque);
                        bw.Write(clsWS.Percent);
                        bw.Write(clsWS.CTbyPC);
                        bw.Write(clsWS.DTbyPC);

                        //Getting offset from reserbed1 until Torque-min
                        byte[] bTemp1 = new byte[36];
                        // The raw 120-byte header follows in four slices covering buffer indexes 0
                        // to 35, 36 to 55, 56 to 103 and 104 to 119, that is record offsets 8 to
                        // 127.
                        Array.Copy(bPayload, (8 - iIgnoreSize), bTemp1, 0, 36);
                        bw.Write(bTemp1);

                        //Getting offset from reserbed2 until Pluse
                        byte[] bTemp2 = new byte[20];
                        Array.Copy(bPayload, (44 - iIgnoreSize), bTemp2, 0, 20);
                        bw.Write(bTemp2);

                        //Getting offset from reserbed3 until BA
                        byte[] bTemp3 = new byte[48];
                        Array.Copy(bPayload, (64 - iIgnoreSize), bTemp3, 0, 48);
                        bw.Write(bTemp3);


                        //Getting offset from reserbed4 until BA
                        byte[] bTemp4 = new byte[16];
                        Array.Copy(bPayload, (112 - iIgnoreSize), bTemp4, 0, 16);
                        bw.Write(bTemp4);


                        // Samples start at buffer index 120; each 8-byte sample is written back as
                        // four UInt16 values, so the sample section keeps its size.
                        int o = 128 - iIgnoreSize;
                        for (int i = 0; i < iDataSize; i++)     //iDataSizeが0でも何も起こらない
                        {
                            Array.Copy(bPayload, (o + i * 8), bBuf, 0, 2);
                            bw.Write(BitConverter.ToUInt16(bBuf, 0));		//Target

                            Array.Copy(bPayload, (o + i * 8 + 2), bBuf, 0, 2);
                            bw.Write(BitConverter.ToUInt16(bBuf, 0));		//Actual

                            Array.Copy(bPayload, (o + i * 8 + 4), bBuf, 0, 2);
                            bw.Write(BitConverter.ToUInt16(bBuf, 0));		//Angle

                            Array.Copy(bPayload, (o + i * 8 + 6), bBuf, 0, 2);
                            bw.Write(BitConverter.ToUInt16(bBuf, 0));		//dummy
                        }

                        bRtn = true;
                    }
                }
                catch (Exception e)
                {
                    // An I/O error while writing is logged and returns false; the file created
                    // before the error remains on disk.
                    CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                }
            }
            return bRtn;
        }



        //Error handling of COM
        async private Task Wait4ButtonClick(Form_ToolInitialConnection fmTIC, ScrewDriverComm clsTC, DateTime dtPC, DateTime dtTL)
        {
            // Holds the pairing flow until the form reports a button other than IDOLING, polling
            // every millisecond. In STATE_CONFIRM_RTC it refreshes the shown clocks about once a
            // second, moving both by the real elapsed time so their gap stays the same. Example:
            // PC 10:00:00 and tool 09:59:40 shown; 1.2 s later both move by 1.2 s and remain 20 s
            // apart. dtPC and dtTL are copies, so the caller's values don't change.
            Stopwatch sw = new Stopwatch();
            DateTime dtUninitialized = new DateTime(1900, 1, 1, 0, 0, 0);
            // Reset first, so a press left over from an earlier wait isn't taken as the answer.
            this.FTbutoon = Form_ToolInitialConnection.Button.IDOLING;
            sw.Start();

            do
            {
                await Task.Delay(1);
                sw.Stop();
                long millisec = sw.ElapsedMilliseconds;
                // The stopwatch is paused while checking and resumed when no refresh is due, so it
                // measures time since the last refresh.
                if ((this.StateParing == STATE_TOOLPARING.STATE_CONFIRM_RTC) && (millisec >= 1000))
                {
                    TimeSpan tsDiffTime = DateTime.Now - dtPC;
                    dtPC = dtPC + tsDiffTime;
                    // The unset-clock marker stays fixed.
                    if (dtTL != dtUninitialized)
                    {
                        dtTL = dtTL + tsDiffTime;
                    }
                    fmTIC.IndicateClockUpdating(dtPC, dtTL);
                    sw.Restart();
                }
                else
                {
                    sw.Start();
                }
            } while (this.FTbutoon == Form_ToolInitialConnection.Button.IDOLING);
        }




        /// <summary>
        /// Returns the first IsCompleted result other than PROCESSING, checking about every
        /// millisecond; it has no timeout of its own, so it ends only when the comm object leaves
        /// PROCESSING.
        /// </summary>
        async private Task<ScrewDriverComm.Result> Wait4Processing2Complete(ScrewDriverComm clsTC)
        {
            ScrewDriverComm.Result sResult;
            do
            {
                await Task.Delay(1);
                sResult = clsTC.IsCompleted();
            }while (sResult == ScrewDriverComm.Result.PROCESSING);

            return sResult;
        }





        /// <summary>
        /// Queries WMI for Plug and Play devices of one fixed device class and returns the Caption
        /// of each whose DeviceID contains both STR_VID and STR_PID; the plug lists hold these
        /// captions, not short port names.
        /// </summary>
        private List<string> GetToolCOMportList()
        {
            List<string> lstToolCOM = new List<string>();
            ManagementObjectSearcher wmi = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\"");
            var tbl = wmi.Get();
            foreach (ManagementObject ven in tbl)
            {
                string strY = (string)ven.GetPropertyValue("Caption");
                string strTmp = (string)ven.GetPropertyValue("DeviceID");
                if (strTmp.Contains(ScrewDriverManagement.STR_PID) && strTmp.Contains(ScrewDriverManagement.STR_VID))
                {
                    lstToolCOM.Add(strY);
                }
            }
            return lstToolCOM;
        }




        //strSno        : 見たいフォルダのシリアル番号
        private void CheckAndUpdateHistory(string strSno, string strMno, string strCname, ParameterInfo clsP, int iMIA, bool bUpdtAT)
        {
            // Registers a connected tool by serial: an existing visible entry is updated;
            // otherwise, when nine or more are visible, the oldest-accessed undotted folder is
            // hidden first, then a hidden entry is restored or a new folder and entry are created.
            // The list is re-sorted at the end, so indexes taken before the call are stale
            // afterwards.
            iHideNumber = -1;

            //複数起動を考慮しない
            int num = lstToolInfo.Count();

            int iPos = lstToolInfo.FindIndex(p => p.SerialNumber == strSno);
            int iPosTi = lstToolInfoHidden.FindIndex(p => p.SerialNumber == strSno);

            if (iPos != -1)
            {
                lstToolInfo[iPos].Connected = true;
                lstToolInfo[iPos].ModelNumber = strMno;
                lstToolInfo[iPos].COMname = strCname;
                lstToolInfo[iPos].ParameterInfo = clsP;
                lstToolInfo[iPos].IndividualVariation = CommonDefine.IsIndividualVariation(strMno);
                lstToolInfo[iPos].MainteIntervalAlarm = iMIA;
                if (bUpdtAT)
                {
                    CommonDefine.CreateHiddenFile(lstToolInfo[iPos].HistoryFolder, true);
                }
            }
            else
            {
                //maxより多く見つけた場合はフォルダを隠して、対象を表示させる
                if (lstToolInfo.Count >= 9)
                {
                    // Oldest access first; the first folder's name is looked up as a serial in the
                    // visible list, that entry is hidden and its index is kept in iHideNumber.
                    List<string> strToolTgt = SearchToolInPC(this.strHistoryFolderPath, false);
                    num = strToolTgt.Count();
                    if (num > 0)
                    {
                        string strTgtFpath = strToolTgt[0];
                        string strFNd = Path.GetFileName(strTgtFpath);
                        this.iHideNumber = lstToolInfo.FindIndex(p => p.SerialNumber == strFNd);
                        HideTool(this.iHideNumber);
                    }
                }



                if (iPosTi != -1)
                {
                    // The hidden entry keeps the path without the dot, so the dotted name is
                    // rebuilt to move the folder back. Example: HistoryFolder root/ABC moves
                    // root/.ABC to root/ABC.
                    string strFN = Path.GetDirectoryName(lstToolInfoHidden[iPosTi].HistoryFolder);
                    string strFNa = Path.GetFileName(lstToolInfoHidden[iPosTi].HistoryFolder);
                    string strFNew = strFN + Path.DirectorySeparatorChar + "." + strFNa;

                    try
                    {
                        Directory.Move(strFNew, lstToolInfoHidden[iPosTi].HistoryFolder);
                        if (bUpdtAT)
                        {
                            CommonDefine.CreateHiddenFile(lstToolInfoHidden[iPosTi].HistoryFolder, true);
                        }
                    }
                    catch (Exception e)
                    {
                        CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                        MessageBox.Show(_owner, SYNETIX.Properties.Resources.MSG_CSM22, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    // ListNumber gets num, which is the visible count from entry or, after a hide,
                    // the folder count from the search.
                    lstToolInfoHidden[iPosTi].ListNumber = num;
                    lstToolInfoHidden[iPosTi].Connected = true;
                    lstToolInfoHidden[iPosTi].COMbusy = false;
                    lstToolInfoHidden[iPosTi].COMname = strCname;
                    lstToolInfoHidden[iPosTi].ParameterInfo = clsP;
                    lstToolInfoHidden[iPosTi].MainteIntervalAlarm = iMIA;
                    lstToolInfo.Add(lstToolInfoHidden[iPosTi]);
                    lstToolInfoHidden.RemoveAt(iPosTi);

                }
                else if (iPosTi == -1)
                {
                    // A tool with no folder anywhere gets a new folder named after its serial;
                    // creation errors are only logged and the entry is added anyway.
                    string strHFpath = this.strHistoryFolderPath + Path.DirectorySeparatorChar + strSno;
                    try
                    {
                        Directory.CreateDirectory(strHFpath);
                        CommonDefine.CreateHiddenFile(strHFpath, false);
                    }
                    catch (Exception e)
                    {
                        CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                    }

                    ToolInformation stTilist = new ToolInformation();
                    stTilist.ListNumber = num;
                    stTilist.Type = (int)ScrewDriverComm.ModelType.EYFM;
                    stTilist.HistoryFolder = strHFpath;
                    stTilist.SerialNumber = strSno;
                    stTilist.ModelNumber = strMno;
                    stTilist.Icon = (int)ScrewDriverComm.ConnectionState.Empty;
                    stTilist.Connected = true;
                    stTilist.COMbusy = false;
                    stTilist.Enable = true;
                    stTilist.COMname = strCname;
                    stTilist.ParameterInfo = clsP;
                    stTilist.MainteIntervalAlarm = iMIA;
                    stTilist.IndividualVariation = CommonDefine.IsIndividualVariation(strMno);
                    stTilist.LastAccess = DateTime.Now;
                    this.lstToolInfo.Add(stTilist);
                }
            }

            CommonDefine.SortToolList(ref lstToolInfo);
        }




        /// <summary>
        /// Returns the text between the first "(" and the first ")", e.g. "USB Serial Device
        /// (COM5)" gives "COM5". Without a ")" the input comes back unchanged, which is why short
        /// names like "COM5" pass through as they are.
        /// </summary>
        private string PullOutCOMportNumber(string strCOMname)
        {
            string strRtn = strCOMname;
            int iPosS = strCOMname.IndexOf("(") + 1;
            int iPosE = strCOMname.IndexOf(")");

            if ((iPosS >= 0) && (iPosE >= 0))
            {
                strRtn = strCOMname.Substring(iPosS, iPosE - iPosS);
            }
            return strRtn;
        }




        /// <summary>
        /// Loads the localized texts used by the pairing form and the progress dialogs; calling it
        /// again reloads them from the resources.
        /// </summary>
        public void SetAllTextInForm()
        {
            //Button
            strPairing = SYNETIX.Properties.Resources.CMNbtnPairing;

            //Statement
            strSerialNoMsg = SYNETIX.Properties.Resources.MSG_FDO17 + Environment.NewLine + SYNETIX.Properties.Resources.MSG_FDO18;
            strRetryMsg = SYNETIX.Properties.Resources.CSMstrRetryMsg;

            //Done button
            btnDone = SYNETIX.Properties.Resources.CMNbtnOK;

            strAcquireMsg = SYNETIX.Properties.Resources.MSG_CSM01 + Environment.NewLine + SYNETIX.Properties.Resources.MSG_CSM02;
        }


        /// <summary>
        /// Renames the visible entry's folder with a leading dot and moves the entry to the hidden
        /// list; a failed rename logs, shows MSG_FMN15 and leaves both lists unchanged.
        /// </summary>
        private bool HideTool(int iTN)
        {
            bool bRtn = false;
            string strFN = Path.GetDirectoryName(lstToolInfo[iTN].HistoryFolder);
            string strFNa = Path.GetFileName(lstToolInfo[iTN].HistoryFolder);
            string strFNew = strFN + Path.DirectorySeparatorChar + "." + strFNa;
            try
            {
                Directory.Move(lstToolInfo[iTN].HistoryFolder, strFNew);
                DeleteToolList(lstToolInfo[iTN], true);
            }
            catch (Exception e)
            {
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                MessageBox.Show(this._owner, SYNETIX.Properties.Resources.MSG_FMN15, SYNETIX.Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bRtn;
        }


        /// <summary>
        /// Takes a dotted folder path and builds a hidden entry whose HistoryFolder and
        /// SerialNumber use the name without its first character. Example: root/.ABC gives
        /// HistoryFolder root/ABC and serial ABC.
        /// </summary>
        private void AddHiddenToolList(string strFN)
        {
            ToolInformation stTilist = new ToolInformation();
            stTilist.ListNumber = 0;
            stTilist.Type = (int)ScrewDriverComm.ModelType.EYFM;

            string strFpath = Path.GetDirectoryName(strFN);
            string strFname = Path.GetFileName(strFN);
            int iSLength = strFname.Length;

            stTilist.HistoryFolder = strFpath + Path.DirectorySeparatorChar + strFname.Substring(1, iSLength - 1);
            stTilist.SerialNumber = Path.GetFileName(stTilist.HistoryFolder);
            stTilist.ModelNumber = CommonDefine.GenerateModelNumber(stTilist.SerialNumber);
            stTilist.Icon = (int)ScrewDriverComm.ConnectionState.Empty;
            stTilist.Connected = false;
            stTilist.Enable = true;
            stTilist.ParameterInfo = null;
            stTilist.IndividualVariation = CommonDefine.IsIndividualVariation(stTilist.ModelNumber);
            stTilist.LastAccess = Directory.GetLastAccessTime(stTilist.HistoryFolder);
            this.lstToolInfoHidden.Add(stTilist);
        }



        /// <summary>
        /// Returns tool folders under strFPath ordered by last access, oldest first. A folder
        /// counts only if it contains the STR_SYNETIX + EXT_TXT file and its name passes
        /// CheckToolFolderName. Dot-prefixed folders are never returned; with bAddHidden they are
        /// added to the hidden list instead.
        /// </summary>
        private List<string> SearchToolInPC(string strFPath, bool bAddHidden)
        {
            List<string> strStack = new List<string>();

            //ToList<string>は配列とみなしている
            strStack = ((System.IO.Directory.GetDirectories(strFPath)).OrderBy(val => System.IO.File.GetLastAccessTime(val))).ToList<string>();

            // Walks backwards so RemoveAt doesn't shift folders not yet checked, and the hidden
            // list receives dotted folders newest first.
            for (int i = strStack.Count - 1; i >= 0; i--)
            {
                if (File.Exists(strStack[i] + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT))     //最新の作業時間順にリストを持ってフィルターかける
                {
                    string strFN = Path.GetFileName(strStack[i]);
                    if (strFN.Substring(0, 1) == ".")
                    {
                        // Replace drops every dot in the name before the name check.
                        if (CommonDefine.CheckToolFolderName(strFN.Replace(".", "")) && bAddHidden)
                        {
                            AddHiddenToolList(strStack[i]);
                        }
                        strStack.RemoveAt(i);
                    }
                    else
                    {
                        if (!CommonDefine.CheckToolFolderName(strFN))
                        {
                            strStack.RemoveAt(i);
                        }
                    }
                }
                else
                {
                    strStack.RemoveAt(i);
                }
            }

            return strStack;
        }





        /// <summary>
        /// Storing the button here ends the Wait4ButtonClick loop that is currently running.
        /// </summary>
        private void CallBackToolInitConnectEvent(object sender, Form_ToolInitialConnection.ToolInitConnectEventArgs e)
        {
            this.FTbutoon = e.Tbutton;
            this.FTserialNoEntered = e.SerialNumber;
        }
    }
}
