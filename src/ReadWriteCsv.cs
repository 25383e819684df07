/*
 * Wraps one delimited text file for either writing rows or reading lines, and adds a static
 * guesser for a file's text encoding. The caller constructs it with an encoding and calls OpenFile
 * with mode W or R. It then builds each row with AddField and ends it with WriteLine, or loops
 * ReadLine until it returns -1, and finally calls CloseFile or Dispose. The mode string saved by
 * OpenFile decides which stream CloseFile, EndOfStream and Dispose act on. GetCode needs no
 * instance, and a non-null result can be passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SYNETIX
{
    class ReadWriteCsv : IDisposable
    {
        /// <summary>
        /// Set by OpenFile and compared against W/w and R/r by CloseFile, EndOfStream and Dispose,
        /// so OpenFile must run before any of them.
        /// </summary>
        private string mode;
        private Encoding enc = null;
        private StringBuilder sb = null;
        private StreamWriter sw = null;
        private StreamReader sr = null;
        /// <summary>
        /// Separator used both when writing fields and when splitting read lines.
        /// </summary>
        private char cDelimiter = ',';

        public ReadWriteCsv(Encoding ec, char delimiter = ',')
        {
            enc = ec;
            cDelimiter = delimiter;
        }

        /// <summary>
        /// On success this returns true and leaves strErrMsg untouched. Any exception from opening
        /// the stream is caught, its message is copied to strErrMsg, and false is returned. A mode
        /// other than W or R opens no stream but still returns true.
        /// </summary>
        public bool OpenFile(string csvFile, string RWmode, ref string strErrMsg)
        {
            bool blRet = true;

            mode = RWmode;
            try
            {
                sb = new StringBuilder();

                if (RWmode.Equals("W") || RWmode.Equals("w"))
                {
                    // Overwrites an existing file instead of appending to it.
                    sw = new StreamWriter(csvFile, false, enc);//append=false
                }
                else if (RWmode.Equals("R") || RWmode.Equals("r"))
                {
                    sr = new StreamReader(csvFile, enc);
                }
            }
            catch (Exception e)
            {
                blRet = false;
                strErrMsg = e.Message;
            }

            return blRet;
        }

        //書き込み用
        public void AddField<Type>(Type field)
        {
            // Appends the field's text and then the delimiter, so every field, including the last
            // one, leaves a trailing separator that WriteLine trims. Before OpenFile creates the
            // buffer, this does nothing.
            if (sb != null)
            {
                sb.Append(field);
                sb.Append(cDelimiter);
            }
        }

        public void WriteLine()
        {
            if (sb != null && sw != null)
            {
                // Example: AddField(1) then AddField("a") leaves "1,a,". Dropping the final
                // character writes "1,a", and the buffer is then cleared for the next row.
                if (sb.Length != 0)
                {
                    //最後の","をトリムする。
                    string line = sb.ToString().Substring(0, sb.ToString().Length - 1);
                    sw.WriteLine(line);
                    sb.Remove(0, sb.Length);
                }
                else
                {
                    sw.WriteLine("");
                }
            }

        }

        public void CloseFile()
        {
            // Closes only the stream that matches the saved mode. Fields added after the last
            // WriteLine stay in the buffer and are not written.
            if (mode.Equals("W") || mode.Equals("w"))
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
            else if (mode.Equals("R") || mode.Equals("r"))
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }



        //Read Methods========================================================

        public int ReadLine(ref string[] field)
        {
            // Returns the field count of the next line, or -1 when the file is exhausted or no
            // reader was opened. The field array is replaced only when a line is read.
            int retIndex = -1;
            string s = null;

            if (sr != null)
            {
                s = sr.ReadLine();
                if (s != null)
                {
                    // Splits on both the configured delimiter and tab, with no quote handling. For
                    // example, "a,b\tc" gives three fields, and an empty line gives one empty
                    // field.
                    field = s.Split(new char[] { cDelimiter, '\t' });
                    return field.Length;
                }
            }
            return retIndex;
        }

        public bool EndOfStream()
        {
            // Stays true unless a reader is open in R mode, so a writer reports end of stream.
            bool bRetVal = true;

            if (mode.Equals("R") || mode.Equals("r"))
            {
                if (sr != null)
                    bRetVal = sr.EndOfStream;
            }

            return bRetVal;
        }


        //=============================================================

        public void Dispose()
        {
            // Disposes only the stream that matches the saved mode and swallows any exception, so
            // calling this after CloseFile does no harm.
            if (mode.Equals("W") || mode.Equals("w"))
            {
                if (sw != null)
                {
                    try { sw.Dispose(); }
                    catch { }
                }

            }
            else if (mode.Equals("R") || mode.Equals("r"))
            {
                if (sr != null)
                {
                    try { sr.Dispose(); }
                    catch { }
                }
            }
        }


        /// <summary>
        /// CSVファイルのエンコード種別(UTF-8,EUC,SJIS)を判別します。
        /// </summary>
        /// <param name="strFP">ファイルのパス</param>
        /// <returns>エンコード</returns>
        public static Encoding GetCode(string strFP)
        {
            //調査するファイルをバイト配列として開く
            byte[] allStrData = System.IO.File.ReadAllBytes(strFP);
            // Loads the whole file and tests it in stages, returning at the first stage that
            // decides: UTF-16 or binary, then pure ASCII, then JIS escape sequences, then a score
            // for Shift_JIS, EUC-JP and UTF-8. An empty file passes the first two tests and
            // returns ASCII. Read errors are not caught here.
            int allStrLength = allStrData.Length;

            //文字コードが分からないバイナリファイル等に対応するためのUnicodeの除外
            //この判定を行わない場合は、Unicodeで保存したcsvのUnicodeはnullを返す
            byte oneByte;
            bool beBinary = false;
            for (int i = 0; i < allStrLength; i++)
            {
                oneByte = allStrData[i];
                // A zero byte followed by a byte up to 0x7F returns Unicode at once, even if an
                // earlier byte already marked the data binary. Example: 41 00 42 00 matches 00 42
                // at index 1, but 41 00 alone has no byte after the zero and ends up null as
                // binary.
                if ((oneByte <= 0x06 || oneByte == 0x7F || oneByte == 0xFF))
                {
                    //0x00-0x06、0x7f、0xffがあったらバイナリ
                    beBinary = true;
                    //ただし、UTF-16LEのASCII範囲は[xx 00]なので、NULLの場合は次の文字もチェック
                    if (oneByte == 0x00 && i < allStrLength - 1 && allStrData[i + 1] <= 0x7F)
                    {
                        //00 xx のパターンがあったらUnicode
                        return Encoding.Unicode;
                    }
                }
            }
            if (beBinary == true)
            {
                //バイナリは特定不可なのでここで返す
                return null;
            }

            //ASCII出現比率の調査
            bool existsOnlyAscii = true;
            for (int i = 0; i < allStrLength; i++)
            {
                oneByte = allStrData[i];
                // ESC counts as non-ASCII here so that JIS text, which is otherwise 7-bit, reaches
                // the escape-sequence check.
                if (oneByte == 0x1B || 0x80 <= oneByte)
                {
                    existsOnlyAscii = false;
                    break;
                }
            }
            if (existsOnlyAscii == true)
            {
                return Encoding.ASCII;
            }

            //JISコードのエスケープシーケンス確認
            //"ESC $ @"(JIS 1978)、"ESC $ B"(JIS 1983)、"ESC ( B"(ASCII)、
            //"ESC ( J"(JIS-Roman)、"ESC $ ( D"(JIS 1990)
            for (int i = 0; i < allStrLength - 2; i++)
            {
                oneByte = allStrData[i];
                byte twoByte = allStrData[i + 1];
                byte thrByte = allStrData[i + 2];
                // Each recognised sequence returns the JIS code page 50220 on its first
                // occurrence. An ESC followed by anything else is skipped and the scan goes on.
                if (oneByte == 0x1B)
                {
                    if (twoByte == 0x24 && thrByte == 0x40) //$@
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (twoByte == 0x24 && thrByte == 0x42) //$B
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (twoByte == 0x28 && (thrByte == 0x42 || thrByte == 0x4A)) //(B, (J
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (twoByte == 0x28 && thrByte == 0x49) //(I
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (i < allStrLength - 3)
                    {
                        // The four- and six-byte forms are tested only when enough bytes remain,
                        // which keeps each read inside the array.
                        byte fouByte = allStrData[i + 3];
                        if (twoByte == 0x24 && thrByte == 0x28 && fouByte == 0x44) //$(D
                        {
                            return Encoding.GetEncoding(50220);
                        }
                        else if (i < allStrLength - 5 &&
                                     twoByte == 0x26 && thrByte == 0x40 && //&@
                                     fouByte == 0x1B && //ESC
                                     allStrData[i + 4] == 0x24 && allStrData[i + 5] == 0x42) //$B
                        {
                            return Encoding.GetEncoding(50220);
                        }
                    }
                }
            }

            //Shift_JIS, EUC-JP, UTF8のコード領域チェック
            //Shift_JIS onlyの文字、JIS X 0208 および JIS X 0213:2004の構成
            //領域：0x81 - 0x9F, 第一水準：0xE0 - 0xEF, 0xFA - 0xFC
            //第二水準：0xF0 - 0xF9
            //JIS X 0213:2004：0xF0 - 0xF9, 0xFA - 0xFC
            int iShiftJIS = 0, iEucJP = 0, iUtf8 = 0;
            // A byte pair that fits the Shift_JIS lead and trail ranges adds 2, and the extra
            // increment skips the trail byte so it is not tested again as a lead. Each loop stops
            // early because every test reads the bytes that follow.
            for (int i = 0; i < allStrLength - 1; i++)
            {
                oneByte = allStrData[i];
                byte twoByte = allStrData[i + 1];
                if ((0x81 <= oneByte && oneByte <= 0x9F) ||
                        (0xE0 <= oneByte && oneByte <= 0xFC))
                {
                    //2byte目が0x40-0x7E、0x80-0xFCでない場合は全て誤り
                    if ((0x40 <= twoByte && twoByte <= 0x7E) ||
                            (0x80 <= twoByte && twoByte <= 0xFC))
                    {
                        iShiftJIS += 2;
                        i += 1;
                    }
                }
            }

            //EUC-JP
            //第0水準と第1水準：1byte目 0xA1-0xFE, 2byte目 0xA1 - 0xFE
            //         第2水準：1byte目 0x8E, 2byte目 0xA1 - 0xDF
            //         第3水準：1byte目 0x8F, 2byte目 0xA1 - 0xFE, 3byte目 0xA1 - 0xFE
            for (int i = 0; i < allStrLength - 1; i++)
            {
                oneByte = allStrData[i];
                byte twoByte = allStrData[i + 1];
                if ((0xA1 <= oneByte && oneByte <= 0xFE && 0xA1 <= twoByte &&twoByte <= 0xFE) ||
                        (oneByte == 0x8E && 0xA1 <= twoByte && twoByte <= 0xDF))
                {
                    //2byte文字の1-2byte目が0xA1-0xFE、1byte文字の2byte目が0xA1-0xDF
                    iEucJP += 2;
                    // EUC-JP pairs add 2 and 0x8F three-byte sequences add 3, each skipping the
                    // bytes they consumed.
                    i += 1;
                }
                else if (i < allStrLength - 2)
                {
                    byte ThreeByte = allStrData[i + 2];
                    if (oneByte == 0x8F && (0xA1 <= twoByte && twoByte <= 0xFE) &&
                                                   (0xA1 <= ThreeByte && ThreeByte <= 0xFE))
                    {
                        //3byte文字の1byte目が0x8F、2-3byte目が0xA1-0xFE
                        iEucJP += 3;
                        i += 2;
                    }
                }
            }

            //UTF8
            //Bit数によってコードが変化するため2Byteと3Byte以上の2種類調査
            for (int i = 0; i < allStrLength - 1; i++)
            {
                // Two- and three-byte UTF-8 forms score 2 and 3; four-byte forms are not counted.
                // Example for E3 81 82: Shift_JIS scores 2 for E3 81, EUC-JP scores 0 because 81
                // is below 0xA1, and UTF-8 scores 3, so UTF-8 wins.
                oneByte = allStrData[i];
                byte twoByte = allStrData[i + 1];
                if ((0xC0 <= oneByte && oneByte <= 0xDF) &&
                        (0x80 <= twoByte && twoByte <= 0xBF))
                {
                    //2byte文字の先頭byteは0xC0-0xDF、後続byteは0x80-0xBF
                    iUtf8 += 2;
                    i += 1;
                }
                else if (i < allStrLength - 2)
                {
                    byte thrByte = allStrData[i + 2];
                    if ((0xE0 <= oneByte && oneByte <= 0xEF) &&
                            (0x80 <= twoByte && twoByte <= 0xBF) &&
                            (0x80 <= thrByte && thrByte <= 0xBF))
                    {
                        //3byte文字の先頭byteは0xE0-0xEF、後続byteは0x80-0xBF
                        iUtf8 += 3;
                        i += 2;
                    }
                }
            }

            //最もヒット数の多い配置のエンコードを返す
            if (iEucJP > iShiftJIS && iEucJP > iUtf8)
            {
                // A score must be strictly higher than both others to win. 51932 is the EUC-JP
                // code page and 932 is Shift_JIS.
                return Encoding.GetEncoding(51932);
            }
            else if (iShiftJIS > iEucJP && iShiftJIS > iUtf8)
            {
                return Encoding.GetEncoding(932);
            }
            else if (iUtf8 > iEucJP && iUtf8 > iShiftJIS)
            {
                return Encoding.UTF8;
            }

            // Reached on any tie for the top score, including all three at zero. An example is a
            // file whose only non-ASCII bytes are unrecognised ESC sequences.
            return null;
        }


    }
}
