/*
 * Exercises GMSClientTCP against a controller stub process and against TCP listeners inside the
 * test that play the hub. The stub prints lines such as LISTEN, RECV and CLOSED. The constructor
 * collects them under a lock, StubSaid searches them, and WaitFor polls with DoEvents so posted
 * WinForms work can run. Tests connect with a client ID, watch status and message events or send
 * results, and disconnect. The timeout tests build check-in frames with ComMessage.ToComByte and
 * record what the client sends back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using TorbeRen.Common;
using TorbeRen.EArgs;
using Xunit;

namespace Robotics.Tests.TorbeRen
{
    // GMSClientTCP against stubs/Controller, started here on a free port.
    public class GMSClientTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own stub
        /// process and port.
        /// </summary>
        readonly Process m_Stub;
        readonly int m_nPort;
        readonly List<string> m_StubLines = new List<string>();

        public GMSClientTests()
        {
            // Port 0 lets the system pick a free port. The listener is stopped so the stub can
            // bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            m_nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_Stub = TestPaths.StartMono(TestPaths.Output("stubs/Controller", "Controller.exe"), m_nPort.ToString(), TestPaths.Root);
            // Output lines arrive on another thread, so the list is locked. Null Data marks the
            // end of the stream.
            m_Stub.OutputDataReceived += (s, e) => { if (e.Data != null) lock (m_StubLines) m_StubLines.Add(e.Data); };
            m_Stub.BeginOutputReadLine();
            // Waiting for LISTEN keeps the client from connecting before the stub accepts.
            Assert.True(WaitFor(() => StubSaid("LISTEN")), "stub did not start");
        }

        public void Dispose()
        {
            m_Stub.Kill();
            m_Stub.WaitForExit(5000);
        }

        bool StubSaid(string line)
        {
            // Prefix matching lets a short expectation like RECV 5 SC_CHECKIN match a longer
            // logged line.
            lock (m_StubLines)
                return m_StubLines.Any(x => x.StartsWith(line));
        }

        static bool WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 10 ms for up to 10000 ms. The final call to done lets a condition that
            // becomes true right at the deadline still pass.
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                // Pumps this thread's message queue so work posted to it runs while waiting.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        [Fact]
        public void ChecksInSendsWithAckAndReceivesRepliesEventsAndStatus()
        {
            GMSClientTCP client = new GMSClientTCP();
            List<ClientStatus> states = new List<ClientStatus>();
            List<string> received = new List<string>();
            // Both lists are locked because the handlers may run on a thread other than the
            // test's.
            client.EvtClientStatus += (s, e) => { lock (states) states.Add((ClientStatus)e.m_argsLParam); };
            client.EvtMsgReceived += (s, e) =>
            {
                // The sender of a received message is the client's ClientInfo.
                Assert.IsType<ClientInfo>(s);
                lock (received) received.Add(((ComMessage)e.m_argsLParam).strMessage);
            };

            Assert.True(client.ConnetToServer("127.0.0.1", m_nPort, 5));
            // By the time connect returns, exactly these two statuses have been raised, in this
            // order.
            Assert.Equal(new List<ClientStatus> { ClientStatus.CONNECTED, ClientStatus.REGIST }, states);
            Assert.True(StubSaid("RECV 5 SC_CHECKIN"));

            // NorteVel's request form: target 210, MessageAtomic.BEGIN, answered with code + 1.
            Assert.Equal(MessageSendStatus.MSG_SEND_GOOD,
                client.SendCommandToTarget(210, 1, 0, 0, "M1000 I1 1", MessageAtomic.BEGIN));
            // The stub answers M1000 with M1001, the code plus one.
            Assert.True(WaitFor(() => { lock (received) return received.Contains("M1001 I1 0"); }));
            Assert.True(StubSaid("RECV 5 M1000 I1 1"));

            // A line typed at the controller arrives as an event and is acknowledged.
            m_Stub.StandardInput.WriteLine("P2055 I2 10 20");
            // Flushing makes the stub read the line now instead of when the buffer fills.
            m_Stub.StandardInput.Flush();
            Assert.True(WaitFor(() => { lock (received) return received.Contains("P2055 I2 10 20"); }));
            // The client acknowledges the controller's line, and the stub logs that
            // acknowledgement as SC_REPLY 0.
            Assert.True(WaitFor(() => StubSaid("RECV 5 SC_REPLY 0")));

            client.Disconnect();
            // DISCONNECT is checked right after Disconnect returns, without waiting.
            Assert.Contains(ClientStatus.DISCONNECT, states);
            Assert.True(WaitFor(() => StubSaid("CLOSED 5")));
        }

        [Fact]
        public void ReportsTargetsThatAreNotThereAndRefusesAnIDOutOfRange()
        {
            GMSClientTCP client = new GMSClientTCP();
            Assert.True(client.ConnetToServer("127.0.0.1", m_nPort, 7));
            // The stub knows target 210 but not 999.
            Assert.True(client.CheckTargIsExist(210));
            Assert.False(client.CheckTargIsExist(999));
            // Sending to an unknown target gives a status value instead of an exception.
            Assert.Equal(MessageSendStatus.MSG_SEND_TARGET_NOTEXIST, client.SendCommandToTarget(999, 1, 0, 0, "M1000 I1 1", true));
            // A second connect while checked in is refused.
            Assert.False(client.ConnetToServer());
            client.Disconnect();

            // An ID outside 1..9999 shows a message box and opens no socket.
            GMSClientTCP outOfRange = new GMSClientTCP();
            int boxes = 0;
            // A WinForms timer ticks on this thread, so it still fires inside the message box's
            // modal loop and can close it.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                // OpenForms is copied first because closing a form removes it from that
                // collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    boxes++;
                    f.Close();
                }
            };
            closer.Start();
            Assert.False(outOfRange.ConnetToServer("127.0.0.1", m_nPort, 0));
            closer.Stop();
            Assert.Equal(1, boxes);
            // A refused ID leaves no socket and the status unchanged.
            Assert.Null(outOfRange.clientSocket);
            Assert.Equal(ClientStatus.CLIENT_NORMAL, outOfRange.m_clientInfo.nStatus);
        }
    }
}

namespace Robotics.Tests.TorbeRen
{
    /// <summary>
    /// Tests in which a TcpListener inside the test plays the hub, so the client's raw frames can
    /// be seen or the connection cut.
    /// </summary>
    public class GMSClientTimeoutTests
    {
        // A hub that checks the client in and then never acknowledges anything.
        [Fact]
        public void AMessageNobodyAcknowledgesIsSentFiveTimesWithOneToggleThenTimesOut()
        {
            TcpListener hub = new TcpListener(IPAddress.Loopback, 0);
            hub.Start();
            int port = ((IPEndPoint)hub.LocalEndpoint).Port;
            List<int> toggles = new List<int>();
            // Accepts one client and sends a check-in frame with the server profile. It answers
            // the client's own check-in, then only records the toggle of each target message and
            // never acknowledges it.
            Thread silent = new Thread(() =>
            {
                using (Socket s = hub.AcceptSocket())
                {
                    byte[] frame = new byte[2048];
                    s.Send(frame, ComMessage.ToComByte(ref frame, MainCommand.SC_CHECKIN, 0, 0, 0, 0, 0, GMSGlobal.g_ServerProfile, 0), SocketFlags.None);
                    byte[] buffer = new byte[2048];
                    // Receive returns 0 once the client closes, which ends the loop and lets Join
                    // below succeed.
                    while (s.Receive(buffer) > 0)
                    {
                        ComMessage msg = new ComMessage(ref buffer);
                        msg.ExchangeMsg();
                        if (msg.mainCommand == MainCommand.SC_CHECKIN)
                            s.Send(frame, ComMessage.ToComByte(ref frame, MainCommand.SC_CHECKIN, 0, 0, 1, 0, 0, null, 0), SocketFlags.None);
                        else if (msg.mainCommand == MainCommand.SC_TARGET_MSG)
                            lock (toggles) toggles.Add(msg.m_nCurToggle);
                        // Clearing the buffer keeps bytes from a longer earlier frame out of the
                        // next parse.
                        Array.Clear(buffer, 0, buffer.Length);
                    }
                }
            });
            silent.Start();

            GMSClientTCP client = new GMSClientTCP();
            Assert.True(client.ConnetToServer("127.0.0.1", port, 9));
            Stopwatch watch = Stopwatch.StartNew();
            Assert.Equal(MessageSendStatus.MSG_SEND_TIMEOUT, client.SendCommandToTarget(210, 1, 0, 0, "M1000 I1 1", true));
            // The timeout must take at least 1500 ms in total across the repeated sends.
            Assert.True(watch.ElapsedMilliseconds >= 1500);
            client.Disconnect();
            Assert.True(silent.Join(5000));
            hub.Stop();
            // Five attempts all carrying toggle 2 show each retry reused the same toggle.
            Assert.Equal(new List<int> { 2, 2, 2, 2, 2 }, toggles);
        }

        // A hub that checks the client in and then closes the connection: the client reports it.
        [Fact]
        public void AConnectionTheHubClosesIsReportedAsDisconnected()
        {
            TcpListener hub = new TcpListener(IPAddress.Loopback, 0);
            hub.Start();
            int port = ((IPEndPoint)hub.LocalEndpoint).Port;
            Thread closing = new Thread(() =>
            {
                using (Socket s = hub.AcceptSocket())
                {
                    byte[] frame = new byte[2048];
                    s.Send(frame, ComMessage.ToComByte(ref frame, MainCommand.SC_CHECKIN, 0, 0, 0, 0, 0, GMSGlobal.g_ServerProfile, 0), SocketFlags.None);
                    // Reads the client's check-in before answering it, as a real hub would.
                    s.Receive(new byte[2048]);
                    s.Send(frame, ComMessage.ToComByte(ref frame, MainCommand.SC_CHECKIN, 0, 0, 1, 0, 0, null, 0), SocketFlags.None);
                    // The short pause keeps the socket open after the answer before it is closed
                    // on leaving the using block.
                    Thread.Sleep(200);
                }
            });
            closing.Start();

            List<ClientStatus> statuses = new List<ClientStatus>();
            GMSClientTCP client = new GMSClientTCP();
            client.EvtClientStatus += (s, e) => { lock (statuses) statuses.Add((ClientStatus)e.m_argsLParam); };
            Assert.True(client.ConnetToServer("127.0.0.1", port, 9));
            // Joining first ensures the hub side has closed before the test starts waiting for the
            // client to notice.
            Assert.True(closing.Join(5000));
            hub.Stop();
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 5000 && !statuses.Contains(ClientStatus.CLIENT_DISCONNECTED))
                Thread.Sleep(10);
            lock (statuses)
                Assert.Contains(ClientStatus.CLIENT_DISCONNECTED, statuses);
            // The client's own status field must also show the disconnect, not only the event.
            Assert.Equal(ClientStatus.CLIENT_DISCONNECTED, client.m_clientInfo.nStatus);
        }
    }
}
