using System.Linq;
using System.Windows.Forms;
using global::NorteVel;
using Xunit;

namespace Robotics.Tests.NorteVel
{
    public class StartupTests
    {
        [Fact]
        public void MainWindowChecksInWithTheControllerAndCreatesItsScreens()
        {
            NorteVelApp app = NorteVelApp.Instance;
            Assert.True(NorteVelApp.WaitFor(() => Define.SocketClientState && Define.SocketCheckInState, 10000), "not checked in");
            Assert.True(app.WaitForRequest("M1000 I1 1"), string.Join("\n", app.ControllerLines));
            Assert.True(app.WaitForRequest("P2700"));
            string[] screens = app.Ui(() => app.Main.Controls.Find("pnlMain", true).Single().Controls.Cast<Control>().Select(c => c.GetType().Name).ToArray());
            Assert.Contains("UCProduct", screens);
            Assert.Contains("UCPEdit", screens);
            Assert.Contains("UCEnvironment", screens);
        }
    }
}
