using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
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
}
