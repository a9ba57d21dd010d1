/*
 * Runs MacCreator.exe under Mono in a temporary folder and checks it against the first Ethernet
 * adapter found. With none, it expects the failure message and no file; otherwise the success
 * message and DalviVik.mac holding that address.
 */
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using Xunit;

namespace Robotics.Tests.MacCreator
{
    public class MacCreatorTests
    {
        [Fact]
        public void WritesTheFirstEthernetAddressOrSaysItFailed()
        {
            string dir = TestPaths.TempDir();
            var p = TestPaths.StartMono(TestPaths.Output("003_MacCreator", "MacCreator.exe"), "", dir);
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(20000));

            string mac = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                .Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault() ?? string.Empty;
            string file = Path.Combine(dir, "DalviVik.mac");
            if (mac == string.Empty)
            {
                Assert.Contains("파일 쓰기를 실패하였습니다.", output);
                Assert.Empty(Directory.GetFiles(dir));
            }
            else
            {
                Assert.Contains("성공...", output);
                // Splits the hex address after every two characters, except at its end, and joins
                // the pieces with spaces: 001A2B3C4D5E gives 00 1A 2B 3C 4D 5E.
                string expected = string.Join(" ", System.Text.RegularExpressions.Regex.Split(mac, "(?<=\\G..)(?!$)"));
                Assert.Equal(expected, File.ReadAllText(file));
            }
        }
    }
}
