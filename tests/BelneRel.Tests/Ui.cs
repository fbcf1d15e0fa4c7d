using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelneRel.common;
using BelneRel.Persistence;
using BelneRel.service;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelneRel.Tests
{
    /// <summary>
    /// Runs test code as the program runs: in the exe's folder, on an STA thread in the language
    /// of Languages.txt; answers the modal dialogs the code opens.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static Ui()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        public static void Run(Action action)
        {
            Exception error = null;
            ThreadExceptionEventHandler uncaught = (s, e) => error = error ?? e.Exception;
            Thread thread = new Thread(() =>
            {
                Application.ThreadException += uncaught;
                try
                {
                    ResourceCulture.SetCurrentCulture(new FormLoadService().GetLangues());
                    action();
                }
                catch (Exception e) { error = error ?? e; }
                finally { Application.ThreadException -= uncaught; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception("UI thread failed", error);
            }
        }

        /// <summary>
        /// Starts with no profiles and default settings, as the shipped program folder does.
        /// </summary>
        public static void Reset()
        {
            File.WriteAllText("ImportantFiles/SystemConfig/connectionInfo.txt", "PKey\tVPN_Name\tServer\tUserName\tPassword\tComment\tState\n");
            File.Delete("ImportantFiles/SystemConfig/settings.txt");
            Reload();
        }

        /// <summary>
        /// Loads profiles and settings from their files again, as a new start of the program does.
        /// </summary>
        public static void Reload()
        {
            typeof(ServerService).GetField("servers", Any).SetValue(ServerService.GetInstance(), new ServerDAO().RetriveServers());
            typeof(SettingsService).GetField("settingEntity", Any).SetValue(SettingsService.GetInstance(), new SettingsDAO().GetSettings("ImportantFiles/SystemConfig/settings.txt"));
        }

        public static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, Any).GetValue(obj);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, Any).Invoke(obj, args);
        }

        public static void Click(object obj, string handler)
        {
            Call(obj, handler, null, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        /// <summary>
        /// While running action, hands each modal dialog that opens to the next handler, in order.
        /// A handler runs from the dialog's message queue, so dialogs it opens are answered too;
        /// one that fails closes its dialog and fails the test.
        /// </summary>
        public static void Answering(Action action, params Action<Form>[] handlers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
            HashSet<Form> seen = new HashSet<Form>();
            Exception error = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal && form.Visible && !seen.Contains(form) && queue.Count > 0)
                    {
                        seen.Add(form);
                        Action<Form> handler = queue.Dequeue();
                        form.BeginInvoke((Action)(() =>
                        {
                            try { handler(form); }
                            catch (Exception failure) { error = error ?? failure; form.Close(); }
                        }));
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null) throw new Exception("dialog handler failed", error);
            Assert.Empty(queue);
        }
    }
}
