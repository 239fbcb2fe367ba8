/*
 * Starts the Windows Forms message loop with the main setting window.
 */
using System;
using System.Windows.Forms;

namespace ChoyStick2IpSetting
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMainWindow());
        }
    }
}
