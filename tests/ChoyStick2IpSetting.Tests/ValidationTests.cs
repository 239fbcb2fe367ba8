/*
 * Checks the window's private isValidParameter. It fills the address, mask, gateway, DNS and port
 * fields on the UI thread and collects the message box the check may show. A passing set shows no
 * box, so Window.Answer returns null, and Check asserts that a null message goes with a true
 * result.
 */
using System.Windows.Forms;
using PelreVo;
using Xunit;

namespace ChoyStick2IpSetting.Tests
{
    public class ValidationTests
    {
        /// <summary>Runs isValidParameter on the given fields; returns its message, or null when they pass.</summary>
        static string Check(string ip, string mask, string gateway, string port = "80")
        {
            bool valid = false;
            string message = Window.Answer(Window.Begin(() =>
            {
                Window.Control<IPInputControl>("ipcIpAddr").SetIPAdressFromString(ip);
                Window.Control<IPInputControl>("ipcSubnetMask").SetIPAdressFromString(mask);
                Window.Control<IPInputControl>("ipcGateWay").SetIPAdressFromString(gateway);
                Window.Control<IPInputControl>("ipcDNS").SetIPAdressFromString("0.0.0.0");
                Window.Control<TextBox>("txtPort").Text = port;
                valid = (bool)Window.Private("isValidParameter");
            }));
            Assert.Equal(message == null, valid);
            return message;
        }

        [Fact]
        public void ValidSettingsPass()
        {
            Assert.Null(Check("192.168.0.10", "255.255.255.0", "192.168.0.1", "65535"));
        }

        [Fact]
        public void MaskMustBeContiguousFromEightToThirtyBits()
        {
            // The rejected masks are one with a gap, one of seven bits and one of 31 bits.
            Assert.Equal("「サブネットマスク」が正しくありません\n", Check("192.168.0.10", "255.0.255.0", "192.168.0.1"));
            Assert.Equal("「サブネットマスク」が正しくありません\n", Check("192.168.0.10", "254.0.0.0", "192.168.0.1"));
            Assert.Equal("「サブネットマスク」が正しくありません\n", Check("192.168.0.10", "255.255.255.254", "192.168.0.1"));
        }

        [Fact]
        public void AddressMustBeAHostInsideTheSubnet()
        {
            Assert.Equal("「IPアドレス」が正しくありません\n", Check("192.168.0.0", "255.255.255.0", "192.168.0.1"));
            Assert.Equal("「IPアドレス」が正しくありません\n", Check("192.168.0.255", "255.255.255.0", "192.168.0.1"));
            Assert.Equal("「ゲートウェイ」が正しくありません\n", Check("192.168.0.10", "255.255.255.0", "192.168.1.1"));
        }

        [Fact]
        public void EveryBadFieldIsNamedInOneMessage()
        {
            // A gateway equal to the host address and port 0 are both named, in field order, in
            // one message.
            Assert.Equal("「ゲートウェイ」「HTTPポート」が正しくありません\n", Check("192.168.0.10", "255.255.255.0", "192.168.0.10", "0"));
        }
    }
}
