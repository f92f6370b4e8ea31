using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StockReminder.Tests
{
    /// <summary>
    /// Drives the program's windows from a test as a user would, on a UI thread of its own.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Where the program looks: its base folder and conffile joined as they are (the runner's
        /// base folder has no closing slash).
        /// </summary>
        public static readonly string SettingsFile = AppDomain.CurrentDomain.BaseDirectory + "StockReminderConf/StockReminderMainConf.xml";

        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                // Application.Run installs this; async completions come back through it.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action body in work.GetConsumingEnumerable())
                    body();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs the body on the one STA thread that all the tests' windows live on, as
        /// Program.Main's do, and rethrows what it throws.
        /// </summary>
        public static void Run(Action body)
        {
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                            form.Dispose();
                        done.Set();
                    }
                });
                if (!done.Wait(TimeSpan.FromMinutes(1)))
                    throw new TimeoutException("the UI thread is still busy, in a dialog nobody closed?");
            }
            if (failure != null)
                throw new Exception("on the UI thread", failure);
        }

        /// <summary>
        /// While the result lives, every open form of type T (by name for a message box) is handed
        /// to handle once, also from inside a modal loop.
        /// </summary>
        public static IDisposable WhenOpen(string typeName, Action<Form> handle)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            var seen = new System.Collections.Generic.List<Form>();
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == typeName && form.Visible && !seen.Contains(form))
                    {
                        seen.Add(form);
                        handle(form);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static IDisposable CloseMessageBoxes(Action closed = null)
        {
            return WhenOpen("MessageBoxForm", box =>
            {
                box.Close();
                closed?.Invoke();
            });
        }

        /// <summary>
        /// Pumps the message loop until the condition holds, or fails after the seconds given.
        /// </summary>
        public static void Pump(Func<bool> until, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Starts the main window as Program.Main does, accepting the agreement when it shows.
        /// Without settings unless the test wrote them.
        /// </summary>
        public static FormStock StartStock(bool keepSettings = false)
        {
            if (!keepSettings && File.Exists(SettingsFile))
                File.Delete(SettingsFile);
            using (WhenOpen("FormAgreementWithdraw", agreement =>
            {
                Find<CheckBox>(agreement, "checkBoxYes").Checked = true;
                Find<Button>(agreement, "buttonOK").PerformClick();
            }))
            {
                FormStock form = new FormStock();
                form.Show();
                return form;
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static object Call(object target, string method, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (info != null)
                    return info.Invoke(target, args);
            }
            throw new MissingMethodException(method);
        }

        public static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (info != null)
                    return (T)info.GetValue(target);
            }
            throw new MissingFieldException(name);
        }
    }
}
