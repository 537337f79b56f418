using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Usb_can.Tests
{
    /// <summary>
    /// One UI thread for the whole test run, with the program's main window on it, as Program.Main
    /// makes it. Modal windows that open meanwhile (MessageBox, ShowDialog) are handed to the
    /// handlers a test registers, or recorded and closed.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static Form1 main;
        private static readonly List<Func<Form, bool>> handlers = new List<Func<Form, bool>>();

        /// <summary>Texts of the message boxes shown, oldest first.</summary>
        public static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer();
                watch.Interval = 50;
                watch.Tick += (s, e) => Watch();
                watch.Start();
                foreach (Action a in queue.GetConsumingEnumerable())
                {
                    a();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>The main window, made and shown once (Form1_Load runs as at start).</summary>
        public static Form1 Main
        {
            get
            {
                if (main == null)
                {
                    // The program keeps its settings files where it runs: a folder of the run's own.
                    string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "usb_can_tests_" + System.Diagnostics.Process.GetCurrentProcess().Id);
                    System.IO.Directory.CreateDirectory(dir);
                    System.IO.Directory.SetCurrentDirectory(dir);
                    Run(() => { main = new Form1(); main.Show(); Pump(300); });
                }
                return main;
            }
        }

        /// <summary>Runs the action on the UI thread and waits for it; its exception is rethrown.</summary>
        public static void Run(Action action)
        {
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA && queue.IsAddingCompleted == false && insideUi)
            {
                action();
                return;
            }
            ExceptionDispatchInfo error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                insideUi = true;
                try { action(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally { insideUi = false; done.Set(); }
            });
            done.Wait();
            if (error != null) error.Throw();
        }

        [ThreadStatic] private static bool insideUi;

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>Lets the UI thread handle its messages and timers for ms milliseconds.</summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Pumps until the condition holds or ms pass; returns the condition.</summary>
        public static bool WaitUntil(Func<bool> condition, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return condition();
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// The next window of type T that opens goes to the action (on the UI thread, inside its
        /// modal loop); the action closes it or clicks its buttons.
        /// </summary>
        public static void OnDialog<T>(Action<T> action) where T : Form
        {
            lock (handlers)
            {
                bool used = false;
                handlers.Add(f =>
                {
                    if (used || !(f is T) || !f.Visible) return false;
                    used = true;
                    action((T)f);
                    return true;
                });
            }
        }

        /// <summary>Drops the handlers not used and the messages recorded.</summary>
        public static void Reset()
        {
            lock (handlers) handlers.Clear();
            lock (Messages) Messages.Clear();
        }

        private static bool watching;

        /// <summary>
        /// Closes message boxes always, also while a handler's action runs (its own modal loop
        /// ticks this timer again); handlers themselves are not entered twice.
        /// </summary>
        private static void Watch()
        {
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && f.Visible)
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    lock (Messages) Messages.Add((string)text.GetValue(f));
                    f.Close();
                    continue;
                }
                if (watching) continue;
                watching = true;
                try
                {
                    Func<Form, bool>[] list;
                    lock (handlers) list = handlers.ToArray();
                    foreach (Func<Form, bool> h in list)
                    {
                        if (h(f))
                        {
                            lock (handlers) handlers.Remove(h);
                            break;
                        }
                    }
                }
                finally
                {
                    watching = false;
                }
            }
        }

        private static IEnumerable<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms) forms.Add(f);
            return forms;
        }

        /// <summary>Calls a private or public instance method of the first commit's code by name.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Clicks a handler that takes (sender, EventArgs).</summary>
        public static object Click(object target, string handler)
        {
            return Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>Reads a private field, such as a control of a designer file.</summary>
        public static T Field<T>(object target, string name)
        {
            FieldInfo f = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            return (T)f.GetValue(target);
        }
    }
}
