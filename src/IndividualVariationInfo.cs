/*
 * Loads and saves correction tables as CSV rows of key and value fields. There are up to MAX_Table
 * tables, each with up to MAX_TorqueBand torque bands. Each band keeps a torque upper limit and
 * coefficients alpha and beta, both as doubles and as scaled integers. The constructor allocates
 * the nested arrays that Read_IVTfromCSV fills in place, so a storage struct must come from an
 * instance of this class, or be sized the same way, before it is read into. Write_IVTtoCSV writes
 * the keys the reader looks for, and both methods report failures in a message box and return
 * false.
 */
using System;
using System.Windows.Forms;

namespace SYNETIX
{
    /*
     * 個別補正情報格納クラス
     */
    public class IndividualVariationInfo
    {

        /// <summary>
        /// Band capacity per table: the constructor sizes every coefficient array to 40, so the
        /// point number in a CSV Table row must fall in 1..40.
        /// </summary>
        public const int MAX_TorqueBand = 40;
        /// <summary>
        /// Table capacity: eight body slots are allocated and CommentLine has one label per slot,
        /// so a header count above 8 ends in an exception when reading or writing.
        /// </summary>
        public const int MAX_Table = 8;

        //--------IndividualVariationTableの定義-------------------------------
        //------------------------------------------------------------------
        public struct Ccoefficient
        {
            /// <summary>
            /// One torque band, filled from one CSV row. The ushort limit is the double times 10,
            /// truncated (12.34 gives 123). sAlpha is alpha times 1000, rounded (0.9876 gives 988).
            /// For beta the short is parsed and the double is derived from it (1000 gives about
            /// 1.221).
            /// </summary>
            public double dTorqueBandUpperLimit;        //浮動小数トルク上限値
            public ushort usTorqueBandUpperLimit;       //符号なし整数トルク上限値
            public double dAlpha;
            public short sAlpha;
            public double dBeta;
            public short sBeta;
        }
        /// <summary>
        /// iCount is the number of tables in use: the reader stops once the table numbered iCount
        /// is complete, and the writer loops over iCount tables.
        /// </summary>
        public struct IVtableHeader
        {
            public int iCount;
            public string strSerialNumber;
            public string strLotNumber;
        }
        /// <summary>
        /// iCount is the number of bands in use, stored from index 0. uiCRC is kept and written
        /// exactly as read; nothing here computes or checks it.
        /// </summary>
        public struct IVtableBody
        {
            public int iTorqueSocketLength;
            public int iBoltSize;
            public int iCount;
            public Ccoefficient[] arystCcoefficient;
            public uint uiCRC;
        }
        /// <summary>
        /// Header plus all table bodies, the unit that Read_IVTfromCSV fills and Write_IVTtoCSV
        /// saves.
        /// </summary>
        public struct IVtableStorageInfo
        {
            public IVtableHeader stIVtableHeader;
            public IVtableBody[] arystIVtableBody;
        }
        //------------------------------------------------------------------
        private IVtableHeader stIVtableHeader;
        /// <summary>
        /// These properties pass structs by value. The getter returns a copy, so a field changed on
        /// the result is not stored until it is assigned back through the setter. The arrays inside
        /// are references, though, so an array element written through a copy does reach the stored
        /// data.
        /// </summary>
        public IVtableHeader IndividualVariationTableHeader { get => stIVtableHeader; set => stIVtableHeader = value; }
        private IVtableBody stIVtableBody;
        /// <summary>
        /// This single body is separate from the eight bodies in IndividualVariationTableAll;
        /// nothing in this class copies between them.
        /// </summary>
        public IVtableBody IndividualVariationTableBody { get => stIVtableBody; set => stIVtableBody = value; }
        //--------ヘッダ情報及び全テーブル情報
        private IVtableStorageInfo stIVtableStorageInfo;
        public IVtableStorageInfo IndividualVariationTableAll { get => stIVtableStorageInfo; set => stIVtableStorageInfo = value; }
        //------------------------------------------------------------------

        public IndividualVariationInfo()
        {
            //--------トルク帯(テーブル内要素)の初期化----------
            stIVtableBody.arystCcoefficient = new Ccoefficient[MAX_TorqueBand];
            //--------テーブル内容が入った配列の初期化
            stIVtableStorageInfo.arystIVtableBody = new IVtableBody[MAX_Table];
            //--------全配列へのトルク帯情報の割り当て
            for (int iLoopCnt = 0; iLoopCnt < MAX_Table; iLoopCnt++)
                stIVtableStorageInfo.arystIVtableBody[iLoopCnt].arystCcoefficient = new Ccoefficient[MAX_TorqueBand];
        }

        //--------CSVファイルから補正データを読み込む-------------------
        private const string KEY_COMMENT = "#";
        /// <summary>
        /// Keys are matched exactly, case included, against the first field of each row; rows
        /// starting with KEY_COMMENT and rows with unknown keys are skipped by the reader.
        /// </summary>
        private const string KEY_SERIANL_NO = "SerialNO";
        private const string KEY_LOT_NO = "lotNO";
        private const string KEY_TABLE_COUNT = "TableCount";
        private const string KEY_TABLE_NO = "TableNo";
        private const string KEY_SOCKET = "Socket";
        private const string KEY_BOLT = "Bolt";
        private const string KEY_CRC = "CRC";
        private const string KEY_POINT_COUNT = "PointCount";
        /// <summary>
        /// Table rows carry the point number, torque limit, alpha and integer beta in fields 1 to
        /// 4.
        /// </summary>
        private const string KEY_TABLE_POINT = "Table";
        /// <summary>
        /// Text written after "#" on comment rows. Entries 0 to 7 head each table, and the last
        /// entry, at index MAX_Table, heads the point rows.
        /// </summary>
        private static string[] CommentLine = new string[MAX_Table + 1]
        {
            "table No.1",
            "table No.2",
            "table No.3",
            "table No.4",
            "table No.5",
            "table No.6",
            "table No.7",
            "table No.8",
            "No,torque,a,b" 
        };
        /// <summary>
        /// Parses strFP into clsIVT, whose arrays must already be allocated. The encoding is
        /// detected first, and then every band in all eight tables is zeroed. Header strings,
        /// socket, bolt, CRC and point counts keep their earlier values until the file overwrites
        /// them. Returns true only when the last point of the last table has been read with no
        /// exception.
        /// </summary>
        public static bool Read_IVTfromCSV(string strFP, ref IVtableStorageInfo clsIVT)
        {
            // Stays false on the early return taken when encoding detection fails.
            bool bRes = false;
            int iTableCount, iPointNo;
            // Holds the fields of the current row; index 0 is the key.
            string[] strRBuf = new string[30];
            System.Text.Encoding RWenc;

            try
            {
                // A null result is turned into an exception, so that one handler shows the same
                // message for a null encoding and for a thrown error.
                RWenc = ReadWriteCsv.GetCode(strFP);
                if (RWenc == null)
                {
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.MSG_CEC01,
                    Properties.Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Returns before any table data is touched and before a reader exists, so this
                // path has nothing to close.
                return bRes;
            }

            // Zeroing every band means a table that now has fewer points keeps no bands from an
            // earlier read in the unused slots.
            for (int iLoopTable = 0; iLoopTable < MAX_Table; iLoopTable++)
            {
                for (int iLoopPoint = 0; iLoopPoint < MAX_TorqueBand; iLoopPoint++)
                {
                    clsIVT.arystIVtableBody[iLoopTable].arystCcoefficient[iLoopPoint].dTorqueBandUpperLimit = 0;
                    clsIVT.arystIVtableBody[iLoopTable].arystCcoefficient[iLoopPoint].usTorqueBandUpperLimit = 0;
                    clsIVT.arystIVtableBody[iLoopTable].arystCcoefficient[iLoopPoint].dAlpha = 0;
                    clsIVT.arystIVtableBody[iLoopTable].arystCcoefficient[iLoopPoint].sAlpha = 0;
                    clsIVT.arystIVtableBody[iLoopTable].arystCcoefficient[iLoopPoint].dBeta = 0;
                    clsIVT.arystIVtableBody[iLoopTable].arystCcoefficient[iLoopPoint].sBeta = 0;
                }
            }

            var objRW = new ReadWriteCsv(RWenc, ',');
            string strMsg = "";
            // bOpen becomes false only when OpenFile fails; the catch uses it to choose between
            // the open-failure message and the format-error message.
            bool bOpen = true;

            try
            {
                //--------CSVファイルを読みこみ
                bOpen = objRW.OpenFile(strFP, "r", ref strMsg);
                if (!bOpen)
                {
                    throw new Exception(strMsg);
                }

                bool bReadingFile = true;
                // The outer loop takes header keys in any order. Control leaves it only when
                // bReadingFile is cleared inside a table or an exception is thrown.
                while (bReadingFile)
                {
                    objRW.ReadLine(ref strRBuf);
                    // In this switch, continue restarts the outer loop.
                    switch (strRBuf[0])
                    {
                        case KEY_SERIANL_NO:                                     //--------テーブルヘッダー部のシリアルナンバー
                            clsIVT.stIVtableHeader.strSerialNumber = strRBuf[1];
                            continue;

                        case KEY_LOT_NO:                                         //--------テーブルヘッダー部のロットナンバー
                            clsIVT.stIVtableHeader.strLotNumber = strRBuf[1];
                            continue;

                        case KEY_TABLE_COUNT:                                    //--------テーブルヘッダー部の個別特性テーブル数
                            // TableCount must be read before the final point of the table it
                            // names, because the stop check at the end of that table compares
                            // against it.
                            clsIVT.stIVtableHeader.iCount = int.Parse(strRBuf[1]);
                            continue;

                        case KEY_TABLE_NO:                                       //--------個別特性テーブルNo.
                            // Table numbers are 1-based: "TableNo,3" fills index 2. A number
                            // outside 1..8 throws when it is used as an index and ends the read
                            // with the format-error message.
                            iTableCount = int.Parse(strRBuf[1]) - 1;
                            bool bReadFinish = true;

                            // The inner loop stays on the current table until its last point.
                            // Socket, Bolt, CRC and PointCount rows may come in any order, but
                            // PointCount must come before the row that holds the last point.
                            while (bReadFinish)
                            {
                                objRW.ReadLine(ref strRBuf);
                                // Here break leaves only the switch and continue restarts the
                                // inner loop; in both cases the next row is read.
                                switch (strRBuf[0])
                                {
                                    case KEY_SOCKET:                                    //--------トルクソケット長
                                        clsIVT.arystIVtableBody[iTableCount].iTorqueSocketLength = int.Parse(strRBuf[1]);
                                        break;

                                    case KEY_BOLT:                                      //--------ボルトサイズ
                                        clsIVT.arystIVtableBody[iTableCount].iBoltSize = int.Parse(strRBuf[1]);
                                        break;

                                    case KEY_CRC:                                       //--------CRC
                                        clsIVT.arystIVtableBody[iTableCount].uiCRC = uint.Parse(strRBuf[1]);
                                        break;

                                    case KEY_POINT_COUNT:                               //--------Point数
                                        clsIVT.arystIVtableBody[iTableCount].iCount = int.Parse(strRBuf[1]);
                                        break;

                                    case KEY_TABLE_POINT:                               //--------テーブル情報
                                        // Point numbers are 1-based too: "Table,5,..." fills index
                                        // 4. Rows need not be in order, and the table ends on the
                                        // row whose number equals PointCount, even if earlier
                                        // points never appeared.
                                        iPointNo = int.Parse(strRBuf[1]);
                                        double dwork;

                                        dwork = double.Parse(strRBuf[2]);
                                        clsIVT.arystIVtableBody[iTableCount].arystCcoefficient[iPointNo - 1].dTorqueBandUpperLimit = dwork;
                                        clsIVT.arystIVtableBody[iTableCount].arystCcoefficient[iPointNo - 1].usTorqueBandUpperLimit = (ushort)(dwork * 10.0);

                                        dwork = double.Parse(strRBuf[3]);
                                        clsIVT.arystIVtableBody[iTableCount].arystCcoefficient[iPointNo - 1].dAlpha = dwork;
                                        clsIVT.arystIVtableBody[iTableCount].arystCcoefficient[iPointNo - 1].sAlpha = (short)Math.Round(dwork * 1000.0);

                                        // Beta is parsed as a short, so a decimal text such as 1.5
                                        // throws; the double value comes from the parsed integer,
                                        // not from the text.
                                        short sWork = short.Parse(strRBuf[4]);
                                        clsIVT.arystIVtableBody[iTableCount].arystCcoefficient[iPointNo - 1].sBeta = sWork;
                                        clsIVT.arystIVtableBody[iTableCount].arystCcoefficient[iPointNo - 1].dBeta = (double)sWork * 0.001221001221001221;

                                        // Reaching PointCount closes this table. If this is also
                                        // the table numbered TableCount, the whole read ends. For
                                        // example, with TableCount 2 the read stops once table 2
                                        // is complete, so table 1 must come earlier in the file to
                                        // be read.
                                        if (iPointNo == clsIVT.arystIVtableBody[iTableCount].iCount)
                                        {
                                            //--------テーブル内すべて読み込み
                                            bReadFinish = false;
                                            if (iTableCount == clsIVT.stIVtableHeader.iCount - 1)
                                            {
                                                //--------ファイル内容をすべて読み切った
                                                bReadingFile = false;
                                            }
                                        }
                                        break;

                                    case KEY_COMMENT:
                                        continue;

                                    default:
                                        continue;

                                }
                            }
                            // After a table the outer loop goes back to looking for header keys
                            // and the next TableNo.
                            break;

                        case KEY_COMMENT:
                            continue;

                        default:
                            continue;

                    }
                }
                // Reached only when the last table's last point cleared bReadingFile.
                bRes = true;

            }
            catch (Exception ex)
            {
                // The exception's HResult and message are logged before the message box is shown.
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);

                const string strTail = "";

                // An open failure uses the general error caption; any later error, parse failures
                // included, uses the CSV error caption.
                if (!bOpen)
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC01 + strTail,
                        Properties.Resources.CMNstrMsgCaptionErr,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC03 + strTail,
                        Properties.Resources.CMNstrMsgCaptionCsvErr,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                // On this path clsIVT keeps whatever was zeroed and parsed before the error.
                return false;
            }
            finally
            {
                // Runs on success and on failure, including when OpenFile failed.
                objRW.CloseFile();
                objRW.Dispose();
            }
            return bRes;
        }
        //----------------------

        //--------CSVファイルへ補正データを書き込む-------------------
        public static bool Write_IVTtoCSV(string strFP, IVtableStorageInfo clsIVT)
        {
            // Always writes UTF-8, whatever encoding the file was read with. The rows follow an
            // order the reader accepts: header, TableCount, then for each table TableNo before its
            // fields and PointCount before its points.
            var objRW = new ReadWriteCsv(System.Text.Encoding.GetEncoding("utf-8"), ',');
            string strMsg = "";
            bool bOpen = true;

            try
            {
                //--------CSVファイルを書き込みOPEN
                bOpen = objRW.OpenFile(strFP, "w", ref strMsg);
                if (!bOpen)
                {
                    throw new Exception(strMsg);
                }

                //--------テーブルヘッダー部
                objRW.AddField(KEY_SERIANL_NO);
                objRW.AddField(clsIVT.stIVtableHeader.strSerialNumber);
                objRW.WriteLine();

                objRW.AddField(KEY_LOT_NO);
                objRW.AddField(clsIVT.stIVtableHeader.strLotNumber);
                objRW.WriteLine();

                //--------コメント行
                objRW.AddField(KEY_COMMENT);//#
                // A "#" row on its own, which the reader skips.
                objRW.WriteLine();

                // Only tables 0 to iCount-1 are written, numbered 1 to iCount; table slots past
                // the header count are not saved.
                objRW.AddField(KEY_TABLE_COUNT);
                objRW.AddField(clsIVT.stIVtableHeader.iCount);
                objRW.WriteLine();

                //--------テーブル全体
                for (int iLoopCnt = 0; iLoopCnt < clsIVT.stIVtableHeader.iCount; iLoopCnt++)
                {
                    //--------コメント行
                    objRW.AddField(KEY_COMMENT);
                    // For the first table, iLoopCnt 0, this writes "table No.1".
                    objRW.AddField(CommentLine[iLoopCnt]);
                    objRW.WriteLine();

                    objRW.AddField(KEY_TABLE_NO);
                    // Written 1-based, to match the subtraction the reader does.
                    objRW.AddField(iLoopCnt + 1);
                    objRW.WriteLine();

                    objRW.AddField(KEY_SOCKET);
                    objRW.AddField(clsIVT.arystIVtableBody[iLoopCnt].iTorqueSocketLength);
                    objRW.WriteLine();

                    objRW.AddField(KEY_BOLT);
                    objRW.AddField(clsIVT.arystIVtableBody[iLoopCnt].iBoltSize);
                    objRW.WriteLine();

                    objRW.AddField(KEY_CRC);
                    objRW.AddField(clsIVT.arystIVtableBody[iLoopCnt].uiCRC);
                    objRW.WriteLine();

                    objRW.AddField(KEY_POINT_COUNT);
                    objRW.AddField(clsIVT.arystIVtableBody[iLoopCnt].iCount);
                    objRW.WriteLine();

                    //--------コメント行
                    objRW.AddField(KEY_COMMENT);
                    // Index MAX_Table is the column-heading label for the point rows.
                    objRW.AddField(CommentLine[MAX_Table]);
                    objRW.WriteLine();

                    // Writes iCount bands from index 0, numbered 1 to iCount, so the last row
                    // matches PointCount and closes the table when the file is read back.
                    for (int iLoopCnt1 = 0; iLoopCnt1 < clsIVT.arystIVtableBody[iLoopCnt].iCount; iLoopCnt1++)
                    {
                        objRW.AddField(KEY_TABLE_POINT);
                        objRW.AddField(iLoopCnt1 + 1);
                        objRW.AddField(clsIVT.arystIVtableBody[iLoopCnt].arystCcoefficient[iLoopCnt1].dTorqueBandUpperLimit);
                        objRW.AddField(clsIVT.arystIVtableBody[iLoopCnt].arystCcoefficient[iLoopCnt1].dAlpha);
                        // Only the double limit, the double alpha and the short beta are written;
                        // on reading, the ushort limit, sAlpha and dBeta are rebuilt from these.
                        objRW.AddField(clsIVT.arystIVtableBody[iLoopCnt].arystCcoefficient[iLoopCnt1].sBeta);
                        objRW.WriteLine();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);

                const string strTail = "";

                // Same choice as in the reader: bOpen is false only when the open itself failed.
                if (!bOpen)
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC01 + strTail,
                        Properties.Resources.CMNstrMsgCaptionCsvErr,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC02 + strTail,
                        Properties.Resources.CMNstrMsgCaptionCsvErr,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                return false;
            }
            finally
            {
                // Closes and disposes the writer on every path, including a failed open.
                objRW.CloseFile();
                objRW.Dispose();
            }
            // Reached only when every row was written without an exception.
            return true;
        }
        //-------------------------
    }
}
