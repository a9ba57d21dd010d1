using System;
using System.Net;
using System.Text;

namespace TorbeRen.Common
{
    /// <summary>
    /// One GMS frame, one per socket send: eight 32-bit integers in network byte order (frame
    /// length, main command, source ID, target ID, command1-3, toggle) followed by the text in
    /// UTF-8. The constructor copies the integers as they lie in the buffer; ExchangeMsg turns
    /// them into host order.
    /// </summary>
    public class ComMessage
    {
        public const int HEADER_SIZE = 32;
        public const int MAX_FRAME_SIZE = 2048;

        public int nLength;
        public MainCommand mainCommand;
        public int nSourceID;
        public int nTargetID;
        public int command1;
        public int command2;
        public int command3;
        public int m_nCurToggle;
        public string strMessage = string.Empty;
        /// <summary>
        /// False when the buffer holds no whole frame (for example the zeros of a closed socket).
        /// </summary>
        public bool bMessageOk;

        public ComMessage(ref byte[] byteData)
        {
            nLength = BitConverter.ToInt32(byteData, 0);
            mainCommand = (MainCommand)BitConverter.ToInt32(byteData, 4);
            nSourceID = BitConverter.ToInt32(byteData, 8);
            nTargetID = BitConverter.ToInt32(byteData, 12);
            command1 = BitConverter.ToInt32(byteData, 16);
            command2 = BitConverter.ToInt32(byteData, 20);
            command3 = BitConverter.ToInt32(byteData, 24);
            m_nCurToggle = BitConverter.ToInt32(byteData, 28);
            int nFrameLength = IPAddress.NetworkToHostOrder(nLength);
            bMessageOk = nFrameLength >= HEADER_SIZE && nFrameLength <= byteData.Length;
            if (bMessageOk)
                strMessage = Encoding.UTF8.GetString(byteData, HEADER_SIZE, nFrameLength - HEADER_SIZE);
        }

        public void ExchangeMsg()
        {
            nLength = IPAddress.NetworkToHostOrder(nLength);
            mainCommand = (MainCommand)IPAddress.NetworkToHostOrder((int)mainCommand);
            nSourceID = IPAddress.NetworkToHostOrder(nSourceID);
            nTargetID = IPAddress.NetworkToHostOrder(nTargetID);
            command1 = IPAddress.NetworkToHostOrder(command1);
            command2 = IPAddress.NetworkToHostOrder(command2);
            command3 = IPAddress.NetworkToHostOrder(command3);
            m_nCurToggle = IPAddress.NetworkToHostOrder(m_nCurToggle);
        }

        /// <summary>
        /// Writes one frame into byteData and returns its length. A null text is sent empty; a
        /// text longer than the frame allows is cut.
        /// </summary>
        public static int ToComByte(ref byte[] byteData, MainCommand mainCommand, int nSourceID, int nTargetID,
                                    int command1, int command2, int command3, string strMessage, int nToggle)
        {
            byte[] text = Encoding.UTF8.GetBytes(strMessage ?? string.Empty);
            int nTextLength = Math.Min(text.Length, Math.Min(byteData.Length, MAX_FRAME_SIZE) - HEADER_SIZE);
            int nFrameLength = HEADER_SIZE + nTextLength;
            int[] header = { nFrameLength, (int)mainCommand, nSourceID, nTargetID, command1, command2, command3, nToggle };
            for (int i = 0; i < header.Length; i++)
                Buffer.BlockCopy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(header[i])), 0, byteData, i * 4, 4);
            Buffer.BlockCopy(text, 0, byteData, HEADER_SIZE, nTextLength);
            return nFrameLength;
        }
    }
}
