/*
 * Clicks the shared window's close button on the UI thread and expects the form to be disposed.
 */
using System.Windows.Forms;
using Xunit;

namespace ChoyStick2IpSetting.Tests
{
    public class CloseTests
    {
        [Fact]
        public void CloseButtonClosesTheWindow()
        {
            Window.Do(() => Window.Control<Button>("btnClose").PerformClick());
            Assert.True(Window.Form.IsDisposed);
        }
    }
}
