using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace D_Manager.Tests
{
    /// <summary>
    /// Answers the modal windows that a test reaches, from a timer of the test's own thread: each
    /// message box is noted and answered (Yes or OK unless Answer says otherwise), each other
    /// dialog is handed to the next handler. A window left open for five seconds is cancelled,
    /// so no test can hang.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private static readonly Type MessageBoxForm = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
        private readonly Timer timer = new Timer { Interval = 40 };
        private readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        private readonly Queue<Action<Form>> handlers;
        public readonly List<string> Messages = new List<string>();
        public Func<string, DialogResult> Answer;

        public Dialogs(params Action<Form>[] handlers)
        {
            this.handlers = new Queue<Action<Form>>(handlers);
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal || !form.Visible) continue;
                if (seen.ContainsKey(form))
                {
                    if (DateTime.Now - seen[form] > TimeSpan.FromSeconds(5)) form.DialogResult = DialogResult.Cancel;
                    continue;
                }
                seen[form] = DateTime.Now;
                if (form.GetType() == MessageBoxForm)
                {
                    string text = (string)Field(form, "msgbox_text");
                    Messages.Add(text);
                    MessageBoxButtons buttons = (MessageBoxButtons)Field(form, "msgbox_buttons");
                    bool yesNo = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel;
                    form.DialogResult = Answer != null ? Answer(text) : yesNo ? DialogResult.Yes : DialogResult.OK;
                }
                else if (handlers.Count > 0)
                {
                    // Run from the message loop, not from this tick, so that a message box the
                    // handler causes is answered by a later tick.
                    Action<Form> handler = handlers.Dequeue();
                    form.BeginInvoke((MethodInvoker)delegate { handler(form); });
                }
            }
        }

        private static object Field(object target, string name)
        {
            return MessageBoxForm.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>The control of that name anywhere on the form.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
