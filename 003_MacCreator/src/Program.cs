/*
 * Reads the hardware address of the first Ethernet interface, formats it as space-separated pairs
 * and saves it to a file in the current directory. Main calls GetMacAddress, which stores the raw
 * hex string in the static macAddr field; an exception or an empty result ends the run through
 * SearchFail. Otherwise MACformat rewrites the field and Write saves it, so Write must follow
 * formatting.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;

namespace MacCreator
{
    class Program
    {
        /// <summary>
        /// Shared by GetMacAddress, Main and Write; it holds the raw hex string first, then the
        /// formatted one.
        /// </summary>
        private static string macAddr = string.Empty;

        static void Main(string[] args)
        {
            if (!GetMacAddress() || macAddr == string.Empty) //맥주소를 불러오지 못했을시 프로그램 종료
            {
                SearchFail();
                return;
            }

            macAddr = MACformat(macAddr);            
            Write();
            
            Console.WriteLine("성공...");
            Thread.Sleep(500);
        }

        private static string GetMacEthernetAddress()
        {
            string strMacAddress = "";
            // 네트워크 인터페이스 목록을 얻어오기 => Ethernet Port 장치를 가져오는 부분
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                // 이더넷 인터페이스 타입이면
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    // 맥주소 읽어오기
                    strMacAddress += nic.GetPhysicalAddress().ToString();
                    // Stops at the first Ethernet match, so any later adapters are ignored; with
                    // no match the result stays empty.
                    break;
                }
            }
            Console.WriteLine(strMacAddress);

            return strMacAddress;
        }

        private static bool GetMacAddress()
        {
            try
            {
                // The first Ethernet interface in the list is read; if there is none, the address
                // stays empty and is treated as a failure by the caller.
                macAddr = GetMacEthernetAddress();
            }
            catch
            {
                return false;
            }
            return true;
        }

        private static string MACformat(string str)
        {
            StringBuilder sb = new StringBuilder();
            char[] charArray = str.ToCharArray();

            for (int i = 0; i < charArray.Length; i++)
            {
                int k = i + 1;

                // A space goes before each odd position after the first, so "001A2B" becomes "00
                // 1A 2B"; an empty input gives an empty string.
                if (sb.Length > 0 && (k % 2) != 0)
                        sb.Append(" ");

                sb.Append(charArray[i].ToString());
            }
            string result = sb.ToString();
            return result;
           
        }

        private static void SearchFail()
        {
            Console.WriteLine("파일 쓰기를 실패하였습니다.");
            Console.WriteLine("계속 하시려면 아무 키나 누르세요.");
            Console.ReadKey();
            return;
        }

        private static void Write()
        {
            // FileMode.Create replaces any existing file of that name.
            FileStream fwrite = new FileStream(Directory.GetCurrentDirectory() + "\\DalviVik.mac", FileMode.Create, FileAccess.ReadWrite);
            StreamWriter sw = new StreamWriter(fwrite, System.Text.Encoding.Default);
            sw.Write(macAddr);
            // Closing the writer first flushes its buffered text into the stream before the stream
            // itself is closed.
            sw.Close();
            fwrite.Close();
            sw.Dispose();
            fwrite.Dispose();
        }

    }
}
