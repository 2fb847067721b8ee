using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace MidarelRCS.Tests.Dialogs
{
    /// <summary>
    /// Drives modal dialogs as a user does: on each timer tick the top visible form is handed to the
    /// next step if it is the form that step waits for (the step runs after the tick returns, so a
    /// message box it opens does not block the driver). After 20 s every open form is closed, so a
    /// dialog that never closes fails its test instead of hanging.
    /// </summary>
    internal sealed class DialogDriver : IDisposable
    {
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly Stopwatch watch = Stopwatch.StartNew();

        public DialogDriver()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        public DialogDriver On<T>(Action<T> step) where T : Form
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => step((T)f)));
            return this;
        }

        /// <summary>Waits for a form of a framework-internal type (such as Mono's common dialog form).</summary>
        public DialogDriver On(string typeName, Action<Form> step)
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == typeName, step));
            return this;
        }

        /// <summary>Closes the next message box (Mono's MessageBox is a form of its own).</summary>
        public DialogDriver OnMessageBox(Action<string> seen)
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
                f => f.GetType().Name == "MessageBoxForm",
                f => { seen(f.Text); f.Close(); }));
            return this;
        }

        public bool Done { get { return steps.Count == 0; } }

        /// <summary>The forms that were open when the driver gave up, for the failure message.</summary>
        public string Leftover { get; private set; }

        private void Tick(object sender, EventArgs e)
        {
            var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.IsHandleCreated);
            if (watch.Elapsed > TimeSpan.FromSeconds(20))
            {
                timer.Stop();
                Leftover = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'"));
                foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
                return;
            }
            if (top == null || steps.Count == 0 || !steps.Peek().Key(top)) return;
            var step = steps.Dequeue().Value;
            top.BeginInvoke(new Action(() => step(top)));
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }
    }
}
