using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DTE.Tests
{
    /// <summary>
    /// Drives the windows on the test's own thread: pumps its messages, and from a timer on that
    /// thread answers each modal window that opens: a message box is recorded and closed with OK
    /// (Yes for a question), a dialog of the program goes to the next handler given by On.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<KeyValuePair<Type, Action<Form>>> handlers = new Queue<KeyValuePair<Type, Action<Form>>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Ui()
        {
            timer.Tick += (s, e) => Answer();
            timer.Start();
        }

        /// <summary>The next dialog of type T that opens is handed to act.</summary>
        public void On<T>(Action<T> act) where T : Form
        {
            handlers.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.Modal || seen.Contains(form))
                    continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    seen.Add(form);
                    Messages.Add(form.Text + ":" + Field<string>(form, "msgbox_text"));
                    form.DialogResult = Field<MessageBoxButtons>(form, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                }
                else if (handlers.Count > 0 && handlers.Peek().Key == form.GetType())
                {
                    seen.Add(form);
                    Action<Form> act = handlers.Dequeue().Value;
                    // posted, so that a window it opens is answered by a later tick
                    form.BeginInvoke(new MethodInvoker(() => act(form)));
                }
            }
        }

        /// <summary>Pumps messages until the condition holds; false when it never did.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 15)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static void Pump(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            WaitFor(() => DateTime.Now > until);
        }

        /// <summary>A private field of a window, such as a control its designer made.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new ArgumentException(name);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
        }

        /// <summary>Raises a grid's CellClick as a click on that cell does.</summary>
        public static void ClickCell(DataGridView grid, int column, int row)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }
    }
}
