/*
 * Checks the shared window's start-up state. A separate collection, run before that window exists,
 * checks how a new window copes with its receive port already taken. The first test recomputes the
 * adapters that are up, are not loopback and have an IPv4 address. It expects nicList, the combo
 * box and the adapter in clsChoyStickCommand to match that list in order.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ChoyStick2IpSetting.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowShowsVersionAndSelectsAnAdapter()
        {
            var version = typeof(frmMainWindow).Assembly.GetName().Version;
            Assert.EndsWith(" (Ver." + version + ")", Window.Call(() => Window.Form.Text));

            var expected = NetworkInterface.GetAllNetworkInterfaces()
                .Where(ni => ni.OperationalStatus == OperationalStatus.Up &&
                             ni.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                             ni.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork))
                .Select(ni => ni.Id).ToList();
            var combo = Window.Control<ComboBox>("cmbSelectNic");
            var nics = Window.Field<System.Collections.Generic.List<NetworkInterface>>("nicList");
            Assert.NotEmpty(expected);
            Assert.Equal(expected, nics.Select(ni => ni.Id));
            Assert.Equal(expected.Count, Window.Call(() => combo.Items.Count));
            int selected = Window.Call(() => combo.SelectedIndex);
            Assert.InRange(selected, 0, expected.Count - 1);
            Assert.Equal(nics[selected].Id, clsChoyStickCommand.NetworkInterface.Id);
        }
    }

    /// <summary>Runs first, while the shared window does not yet hold UDP 50126.</summary>
    public class BusyPortTests
    {
        [Fact]
        public void BusyReceivePortIsReportedWithoutEndingTheProgram()
        {
            using (var holder = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                // ReuseAddress is turned off so this socket does not offer UDP 50126 for sharing
                // while the window starts.
                holder.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                holder.Bind(new IPEndPoint(IPAddress.Any, 50126));
                using (var form = new frmMainWindow())
                {
                    Form box = null;
                    // Polls up to 200 times, 50 ms apart (about 10 seconds), for any open form
                    // other than the new window; that form is taken as the error box.
                    for (int i = 0; i < 200 && box == null; i++, Thread.Sleep(50))
                        box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    Assert.NotNull(box);
                    Assert.Equal("受信ポート(50126)を開けません\n本体からの応答を受信できません", Window.MessageText(box));
                    // The box's DialogResult is set through the box's own thread, which closes it.
                    box.Invoke((Action)(() => box.DialogResult = DialogResult.OK));
                    var receiver = (Thread)typeof(frmMainWindow)
                        .GetField("receiveResponseThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // Reads the private receiver thread by reflection and expects it to end within
                    // five seconds once the box has been answered.
                    Assert.True(receiver.Join(5000));
                }
            }
        }
    }
}
