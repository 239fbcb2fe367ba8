/*
 * Drives the window's ipcIpAddr control on the UI thread. It writes addresses as text and reads
 * them back, expecting leading zeros to be dropped and bad addresses to throw. It also checks that
 * letters typed into an octet box or the port box are removed.
 */
using System;
using System.Windows.Forms;
using PelreVo;
using Xunit;

namespace ChoyStick2IpSetting.Tests
{
    public class IPInputControlTests
    {
        static readonly IPInputControl ip = Window.Control<IPInputControl>("ipcIpAddr");

        /// <summary>
        /// Window.Call unwraps the TargetInvocationException from Invoke, so
        /// Assert.Throws&lt;Exception&gt; sees the control's own exception.
        /// </summary>
        static string Read(string text, bool empty) => Window.Call(() =>
        {
            ip.SetIPAdressFromString(text);
            return ip.GetAddressValue(empty);
        });

        [Fact]
        public void AddressReadsBackWithoutLeadingZeros()
        {
            Assert.Equal("192.168.1.10", Read("192.168.001.010", false));
        }

        [Fact]
        public void IncompleteZeroFirstOrOutOfRangeAddressesAreRejected()
        {
            Assert.Throws<Exception>(() => Read("192.168.1", false));
            Assert.False(Window.Call(() => ip.isValid()));
            Assert.Throws<Exception>(() => Read("0.1.2.3", false));
            Assert.Throws<Exception>(() => Read("0.0.0.0", false));
            Assert.Equal("0.0.0.0", Read("000.0.00.0", true));
            Assert.Throws<Exception>(() => Read("0.0.0.1", true));
            Assert.Throws<Exception>(() => Read("192.168.1.256", false));
        }

        [Fact]
        public void LettersInOctetAndPortBoxesAreRemoved()
        {
            var octet = (TextBox)ip.Controls["IPTxtBox1"];
            var port = Window.Control<TextBox>("txtPort");
            Assert.Equal("12", Window.Call(() => { octet.Text = "1a2"; return octet.Text; }));
            Assert.Equal("80", Window.Call(() => { port.Text = "8x0"; return port.Text; }));
        }
    }
}
