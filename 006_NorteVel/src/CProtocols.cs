/*
 * Holds one text protocol message in parsed form and builds outgoing ones. An incoming line is
 * "CODE HEADER BODY..." separated by spaces, and ReceiveCommandParse splits off the code. It reads
 * the header as type letters I, F or S, each followed by a count. It then fills the integer, float
 * and string arrays in header order from the body tokens. ReceiveClearData is called before each
 * parse, but the value arrays persist between messages. SendBufData joins the send fields with
 * spaces.
 */
using System;
using System.Collections;

namespace NorteVel
{
    public class CProtocols
    {
        public string RCV_ProcessMsg = string.Empty; // 수신 프로세스 전문 명칭
        public string RCV_HeadMsg = string.Empty;   // 수신 헤더 전문
        public string RCV_BodyMsg = string.Empty;   // 수신 바디 전문

        /// <summary>
        /// Fixed 500-slot buffers, filled from index 0 per type on each parse and never cleared.
        /// More than 500 values of one type throws inside BodyValue's try and is logged.
        /// </summary>
        public int[] MCS_RCV_INT = new int[500];
        public float[] MCS_RCV_FLOAT = new float[500];
        public string[] MCS_RCV_STR = new string[500];
        /// <summary>
        /// Parallel lists built from the header: the type letters as chars and the digit runs as
        /// strings. The same index refers to the same field group.
        /// </summary>
        public ArrayList MCS_RCV_BODY_TYPE = new ArrayList();
        public ArrayList MCS_RCV_BODY_COUNT = new ArrayList();

        public string SND_ProcessMsg = string.Empty; // 송신 프로세스 전문 명칭
        public string SND_HeadMsg = string.Empty;   // 송신 헤더 전문
        public string SND_BodyMsg = string.Empty;   // 송신 바디 전문
        public string SND_MESSAGE = string.Empty;

        public ArrayList SND_BODY_ARRAY = new ArrayList();

        public CProtocols()
        { }

        ~CProtocols()
        {
            MCS_RCV_BODY_TYPE.Clear();
            MCS_RCV_BODY_COUNT.Clear();
        }

        //전문 파싱
        public void ReceiveCommandParse(string Command)
        {
            // Null characters are stripped first, so trailing nulls do not become part of the last
            // token.
            Command = Command.Replace("\0", "");

            RCV_ProcessMsg = ParseCommand(Command, 0, ' ');

            // A bare code with no header stops here, leaving the header fields and value arrays
            // untouched.
            if (Command.Split(' ').Length == 1)
                return;

            RCV_HeadMsg = ParseCommand(Command, 1, ' ');

            HeaderValue(RCV_HeadMsg);

            // The body is what remains after removing the code and the header text from the front,
            // trimming the separating spaces. For example, "P2025 I2 3 17" leaves "3 17".
            string tmpMessage = Command.Remove(0, RCV_ProcessMsg.Length);
            tmpMessage = tmpMessage.Trim();
            tmpMessage = tmpMessage.Remove(0, RCV_HeadMsg.Length);
            tmpMessage = tmpMessage.Trim();

            BodyValue(tmpMessage);
        }

        //송신 버퍼 추가
        public string SendBufData()
        {
            // Items are joined with single spaces using each element's ToString. For example, code
            // "M1104", header "I2" and items 1 and 0 give "M1104 I2 1 0".
            SND_BodyMsg = string.Empty;

            for (int i = 0; i < this.SND_BODY_ARRAY.Count; i++)
            {
                SND_BodyMsg = SND_BodyMsg + this.SND_BODY_ARRAY[i].ToString() + " ";
            }

            SND_BodyMsg = SND_BodyMsg.Trim();
            SND_MESSAGE = SND_ProcessMsg + " " + SND_HeadMsg + " " + SND_BodyMsg;

            return SND_MESSAGE.Trim();
        }

        /// <summary>
        /// Returns the Nline-th field. Consecutive separators give empty fields, and an index past
        /// the end throws IndexOutOfRangeException.
        /// </summary>
        private string ParseCommand(string strLine, int Nline, char cSplitChar)
        {
            return strLine.Split(cSplitChar)[Nline];
        }

        /// <summary>
        /// 헤더 데이터 Parsing
        /// </summary>
        /// <param name="StrHead"></param>
        private void HeaderValue(string StrHead)
        {
            MCS_RCV_BODY_TYPE.Clear();
            MCS_RCV_BODY_COUNT.Clear();
            string strTemp = string.Empty;

            // A count is stored when the next type letter appears or at the last character.
            // "I2F1S3" gives types [I, F, S] and counts ["2", "1", "3"]. A type letter at the very
            // end gets no count.
            for (int i = 0; i < StrHead.Length; i++)
            {
                char cTemp = StrHead[i];

                if (cTemp == 'I' || cTemp == 'F' || cTemp == 'S')
                {
                    MCS_RCV_BODY_TYPE.Add(cTemp);

                    if (i != 0)
                    {
                        MCS_RCV_BODY_COUNT.Add(strTemp);
                        strTemp = string.Empty;
                    }
                }
                else
                {
                    strTemp += StrHead[i].ToString();

                    if (i == StrHead.Length - 1)
                    {
                        MCS_RCV_BODY_COUNT.Add(strTemp);
                    }
                }
            }
        }

        /// <summary>
        /// 바디 데이터 Parsing
        /// </summary>
        /// <param name="StrBody"></param>
        private void BodyValue(string StrBody)
        {
            // The expected token total is the sum of the header counts; for "I2F1S3" it is 6. A
            // non-numeric count throws FormatException here, outside the try below.
            int BodyCount = 0;

            for (int i = 0; i < MCS_RCV_BODY_COUNT.Count; i++)
            {
                BodyCount += Convert.ToInt32(MCS_RCV_BODY_COUNT[i]);
            }

            string[] sSplit;
            char sSplitchar;

            sSplitchar = ' ';

            sSplit = StrBody.Split(sSplitchar);
            ArrayList MessageArray = new ArrayList();

            for (int i = 0; i < sSplit.Length; i++)
            {
                // Empty tokens from repeated spaces are dropped before the count is compared.
                if (sSplit[i].ToString().Trim() != "")
                {
                    MessageArray.Add(sSplit[i]);
                }
            }

            // On a count mismatch the arrays keep their earlier contents and nothing is logged.
            if (BodyCount != MessageArray.Count)
                return;

            int TempFrom = 0;
            int TempTo = 0;
            int iIndexI = 0;
            int iIndexF = 0;
            int iIndexS = 0;

            try
            {
                for (int i = 0; i < MCS_RCV_BODY_TYPE.Count; i++)
                {
                    string TempType = MCS_RCV_BODY_TYPE[i].ToString();
                    TempTo += Convert.ToInt32(MCS_RCV_BODY_COUNT[i]);

                    if (TempType.ToUpper() == "I")
                    {
                        for (int j = TempFrom; j < TempTo; j++)
                        {
                            MCS_RCV_INT[iIndexI] = Convert.ToInt32(MessageArray[j]);
                            TempFrom += 1;
                            iIndexI += 1;
                        }
                    }
                    else if (TempType.ToUpper() == "F")
                    {
                        for (int j = TempFrom; j < TempTo; j++)
                        {
                            MCS_RCV_FLOAT[iIndexF] = Convert.ToSingle(MessageArray[j]);
                            TempFrom += 1;
                            iIndexF += 1;
                        }
                    }
                    else if (TempType.ToUpper() == "S")
                    {
                        for (int j = TempFrom; j < TempTo; j++)
                        {
                            MCS_RCV_STR[iIndexS] = MessageArray[j].ToString();
                            TempFrom += 1;
                            iIndexS += 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CFileLog.SaveLogFile(Define.SocketLogPath, "Error", "Protocol Body Value = " + StrBody + " // " + ex.Message );
            }

            MessageArray.Clear();
            MessageArray = null;
        }

        /// <summary>
        /// Server 데이터 받았을때 리시버 변수 초기화
        /// </summary>
        public void ReceiveClearData()
        {
            this.RCV_ProcessMsg = string.Empty;
            this.RCV_HeadMsg = string.Empty;
            this.RCV_BodyMsg = string.Empty;

            this.MCS_RCV_BODY_TYPE.Clear();
            this.MCS_RCV_BODY_COUNT.Clear();
        }

        /// <summary>
        /// Server로 데이터 보낼때 샌더 변수 초기화
        /// </summary>
        public void SendClearData()
        {
            // Clearing before filling the SND fields keeps items from a previous send out of
            // SendBufData.
            this.SND_ProcessMsg = string.Empty;
            this.SND_HeadMsg = string.Empty;
            this.SND_BodyMsg = string.Empty;
            this.SND_MESSAGE = string.Empty;

            this.SND_BODY_ARRAY.Clear();
        }
    }
}
