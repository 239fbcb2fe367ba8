using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("ChoyStick2IpSetting.Tests.WindowLifeOrder", "ChoyStick2IpSetting.Tests")]

namespace ChoyStick2IpSetting.Tests
{
    /// <summary>
    /// The window binds UDP 50126 for the life of the process, so every test shares one window,
    /// run by Application.Run on its own thread. The busy-port test runs before the window exists,
    /// and the close test runs last.
    /// </summary>
    static class Window
    {
        static readonly Lazy<frmMainWindow> form = new Lazy<frmMainWindow>(() =>
        {
            frmMainWindow created = null;
            var shown = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
                created = new frmMainWindow();
                created.Shown += (s, e) => shown.Set();
                Application.Run(created);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            shown.WaitOne();
            return created;
        });

        public static frmMainWindow Form => form.Value;

        public static T Call<T>(Func<T> f)
        {
            try { return (T)Form.Invoke(f); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Do(Action a) => Form.Invoke(a);

        public static T Control<T>(string name) where T : Control => (T)Form.Controls.Find(name, true)[0];

        public static T Field<T>(string name) =>
            (T)typeof(frmMainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        /// <summary>Calls a private method of the window; run it on the window's thread.</summary>
        public static object Private(string method, params object[] args) =>
            typeof(frmMainWindow).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);

        /// <summary>Starts an action on the window's thread without waiting, for what may show a message box.</summary>
        public static IAsyncResult Begin(Action a) => Form.BeginInvoke(a);

        /// <summary>The text that an open message box shows.</summary>
        public static string MessageText(Form box) => (string)box.GetType()
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);

        /// <summary>
        /// Waits until a message box opens, which gets the answer, and returns its text once the box
        /// and the call, if one is given, have ended; or null when the call ends without a box.
        /// </summary>
        public static string Answer(IAsyncResult call = null, DialogResult answer = DialogResult.OK)
        {
            for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; Thread.Sleep(50))
            {
                string text = Call(() =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form);
                    if (box == null)
                        return null;
                    string shownText = MessageText(box);
                    box.DialogResult = answer;
                    return shownText;
                });
                if (text != null)
                {
                    while (!Call(() => Form.Enabled && Application.OpenForms.Count == 1) || call != null && !call.IsCompleted)
                        Thread.Sleep(50);
                    return text;
                }
                if (call != null && call.IsCompleted)
                    return null;
            }
            throw new TimeoutException("neither an end nor a message box");
        }
    }

    public class WindowLifeOrder : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections) =>
            collections.OrderBy(c => c.DisplayName.EndsWith(nameof(BusyPortTests)) ? 0 : c.DisplayName.EndsWith(nameof(CloseTests)) ? 2 : 1);
    }
}
