/*
 * Plays a unit against the shared window over loopback. The test's UdpClient on 50127 receives
 * what the window sends, and the test answers with Frames replies to the window's port 50126.
 * Buttons are pressed on the UI thread through Window.Do or Window.Begin. Rows polls the list box,
 * because replies are handled apart from the test thread.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PelreVo;
using Xunit;

namespace ChoyStick2IpSetting.Tests
{
    /// <summary>
    /// The window's jobs with units, on the loopback adapter; the test answers as the unit from its
    /// own socket on port 50127.
    /// </summary>
    public class UnitTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test opens 50127 and Dispose closes it
        /// again for the next one.
        /// </summary>
        readonly UdpClient unit = new UdpClient(50127);
        readonly ListBox list = Window.Control<ListBox>("lstUnitList");
        readonly IPInputControl ipAddr = Window.Control<IPInputControl>("ipcIpAddr");

        public UnitTests()
        {
            // Selects the loopback adapter for the command class. The five-second receive timeout
            // makes a missing request fail the test instead of hanging it.
            clsChoyStickCommand.NetworkInterface = NetworkInterface.GetAllNetworkInterfaces()
                .First(ni => ni.NetworkInterfaceType == NetworkInterfaceType.Loopback);
            unit.Client.ReceiveTimeout = 5000;
        }

        public void Dispose()
        {
            unit.Close();
            // Runs the adapter combo's change handler to restore the adapter selected in the
            // window after the constructor replaced it with loopback.
            Window.Do(() => Window.Private("cmbSelectNic_SelectedIndexChanged", null, EventArgs.Empty));
        }

        byte[] Receive()
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            return unit.Receive(ref from);
        }

        void Answer(byte[] frame) => unit.Send(frame, frame.Length, new IPEndPoint(IPAddress.Loopback, 50126));

        string[] Rows(int count)
        {
            // Waits up to 100 × 50 ms for the expected count, then returns whatever rows are
            // there, so a wrong count fails on the comparison instead of timing out.
            for (int i = 0; i < 100 && Window.Call(() => list.Items.Count) != count; i++)
                Thread.Sleep(50);
            return Window.Call(() => list.Items.Cast<string>().ToArray());
        }

        byte[] FindUnits(params byte[][] answers)
        {
            Window.Do(() => Window.Control<Button>("btnRefresh").PerformClick());
            byte[] request = Receive();
            foreach (byte[] answer in answers)
                Answer(answer);
            return request;
        }

        /// <summary>
        /// Uses BeginInvoke because pressing Set can open a modal message box, which would block
        /// Invoke until it is answered.
        /// </summary>
        IAsyncResult PressSet(string ip) => Window.Begin(() =>
        {
            ipAddr.SetIPAdressFromString(ip);
            Window.Control<Button>("btnUnitStting").PerformClick();
        });

        /// <summary>Answers the message box that reports a setting's result, once the form has finished with it.</summary>
        static string Result()
        {
            string text = Window.Answer();
            while (Window.Call(() => Window.Field<clsUnitSettngParam>("settingUnitParam")) != null)
                Thread.Sleep(20);
            return text;
        }

        [Fact]
        public void RefreshBroadcastsRequestAndListsEachUnitOnce()
        {
            // Unit 1 answers twice and unit 3 answers with code 'e', so only units 1 and 2 are
            // expected, once each and in the order they arrived.
            byte[] request = FindUnits(Frames.Info(1, "192.168.0.10", 80), Frames.Info(1, "192.168.0.10", 80),
                Frames.Info(3, "192.168.0.12", 80, 'e'), Frames.Info(2, "192.168.0.11", 80));

            Assert.Equal(256, request.Length);
            Assert.Equal("RM", Encoding.ASCII.GetString(request, 0, 2));
            // The request is "RM" followed by zeros, so its XOR checksum is just 'R' ^ 'M'.
            Assert.All(request.Skip(2).Take(253), b => Assert.Equal(0, b));
            Assert.Equal((byte)('R' ^ 'M'), request[255]);
            Assert.Equal(new[] {
                "02:00:00:00:00:01 / 192.168.0.10 / 255.255.255.0 / 192.168.0.1",
                "02:00:00:00:00:02 / 192.168.0.11 / 255.255.255.0 / 192.168.0.1" }, Rows(2));
        }

        [Fact]
        public void SelectingARowShowsItsValuesAndAsksBeforeDroppingEdits()
        {
            FindUnits(Frames.Info(1, "192.168.0.10", 8080), Frames.Info(2, "192.168.0.11", 80));
            Rows(2);
            Window.Do(() => list.SelectedIndex = 0);
            Assert.Equal("02:00:00:00:00:01", Window.Call(() => Window.Control<Label>("lblSelectedMacAddr").Text));
            Assert.Equal(new[] { "192.168.0.10", "255.255.255.0", "192.168.0.1", "0.0.0.0", "8080" }, Window.Call(() => new[] {
                ipAddr.GetAddressValue(false),
                Window.Control<IPInputControl>("ipcSubnetMask").GetAddressValue(false),
                Window.Control<IPInputControl>("ipcGateWay").GetAddressValue(false),
                Window.Control<IPInputControl>("ipcDNS").GetAddressValue(true),
                Window.Control<TextBox>("txtPort").Text }));

            Window.Do(() => ipAddr.SetIPAdressFromString("192.168.0.99"));
            // Changing the selection after an edit asks whether to discard it. Cancel keeps the
            // edited address and the old row, while OK loads the second unit's values.
            Assert.Contains("破棄", Window.Answer(Window.Begin(() => list.SelectedIndex = 1), DialogResult.Cancel));
            Assert.Equal("192.168.0.99", Window.Call(() => ipAddr.GetAddressValue(false)));
            Assert.Equal(0, Window.Call(() => list.SelectedIndex));
            Assert.Contains("破棄", Window.Answer(Window.Begin(() => list.SelectedIndex = 1), DialogResult.OK));
            Assert.Equal("192.168.0.11", Window.Call(() => ipAddr.GetAddressValue(false)));
        }

        [Fact]
        public void SetSendsAuthorisedFrameAndRestartAnswerUpdatesTheRow()
        {
            FindUnits(Frames.Info(1, "192.168.0.10", 80));
            Rows(1);
            Window.Do(() => { list.SelectedIndex = 0; Window.Control<TextBox>("txtPort").Text = "8080"; });
            PressSet("192.168.0.20");
            byte[] frame = Receive();

            Assert.Equal("SM", Encoding.ASCII.GetString(frame, 0, 2));
            Assert.Equal(Frames.Sealed((byte[])frame.Clone())[255], frame[255]);
            // Offsets 8 to 31 hold the MAC, port 8080 as 0x1F 0x90, the new address, then the
            // mask, the gateway and a zero DNS.
            Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 1, 0x1F, 0x90, 192, 168, 0, 20, 255, 255, 255, 0, 192, 168, 0, 1, 0, 0, 0, 0 },
                frame.Skip(8).Take(24));
            // The user name sits at 32 in 32 zero-padded bytes, a big-endian 4-byte nonce at 64
            // and the password hash text at 68.
            string user = Encoding.UTF8.GetString(frame, 32, 32).TrimEnd('\0');
            uint nonce = (uint)(frame[64] << 24 | frame[65] << 16 | frame[66] << 8 | frame[67]);
            string hash = Encoding.UTF8.GetString(frame, 68, 32).TrimEnd('\0');
            Assert.Equal("admin", user);
            // The hash matches the expected credentials for this nonce and colon-free MAC, and
            // fails for a password one character off.
            Assert.True(new clsUnitPassword("admin", "11111", nonce, "020000000001").isAuth(user, hash));
            Assert.False(new clsUnitPassword("admin", "11112", nonce, "020000000001").isAuth(user, hash));

            // A setting reply with code 'r' must bring a restart message and replace the row with
            // the new address.
            Answer(Frames.Setting('r'));
            Assert.Contains("再起動", Result());
            Assert.Equal("02:00:00:00:00:01 / 192.168.0.20 / 255.255.255.0 / 192.168.0.1", Rows(1)[0]);
        }

        [Fact]
        public void FailedOrMissingAnswerOrCredentialsLeaveTheRow()
        {
            FindUnits(Frames.Info(1, "192.168.0.10", 80));
            Rows(1);
            Window.Do(() => list.SelectedIndex = 0);

            PressSet("192.168.0.30");
            Receive();
            Answer(Frames.Setting('p'));
            Assert.Equal("ユーザー認証に失敗しました", Result());

            PressSet("192.168.0.40");
            Receive();
            // No reply is sent this time, so the window's own wait has to run out before it
            // reports that the unit did not answer.
            Assert.Equal("機器から応答がありません", Result());

            Window.Do(() => Window.Control<TextBox>("txtWebUser").Text = "");
            try
            {
                Assert.Equal("ユーザー名・パスワードを入力してください", Window.Answer(PressSet("192.168.0.50")));
                // With an empty user name the window only prompts and sends nothing; the short
                // timeout makes Receive throw sooner.
                unit.Client.ReceiveTimeout = 500;
                Assert.Throws<SocketException>(() => Receive());
            }
            finally
            {
                Window.Do(() => Window.Control<TextBox>("txtWebUser").Text = "admin");
            }
            // None of the failed attempts changed the row.
            Assert.Equal("02:00:00:00:00:01 / 192.168.0.10 / 255.255.255.0 / 192.168.0.1", Rows(1)[0]);
        }
    }
}
