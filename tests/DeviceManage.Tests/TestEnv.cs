using System;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeviceManage.Tests
{
    /// <summary>Runs a test body on an STA thread, as the program's UI thread runs.</summary>
    public static class Ui
    {
        public static void Run(Action body)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                try { UseThisThreadForPosts(); body(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
                    // The test's leftover GDI+ objects are finalized now, while no UI thread draws:
                    // libgdiplus is not safe to call from the finalizer and a UI thread at once.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true; // a body stuck on a dialog does not keep the test run alive
            t.Start();
            if (!t.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException("UI test body did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Mono posts SynchronizationContext callbacks (WebClient's *Async completions) through one control made on
        /// the first UI thread; each test's thread is a new UI thread, so it gets a control of its own.
        /// </summary>
        private static void UseThisThreadForPosts()
        {
            FieldInfo post = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (post == null) return;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WindowsFormsSynchronizationContext).TypeHandle);
            Control control = new Control();
            control.CreateControl();
            post.SetValue(null, control);
        }

        /// <summary>Pumps messages until done is true or the time runs out.</summary>
        public static bool Until(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>A field of a page or control, public or not.</summary>
        public static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>A click on a control, as the user's click raises it.</summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Closes the next message box (a plain CustomDialog) with OK and hands back its text.</summary>
        public static Func<string> AnswerMessage()
        {
            string shown = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                CustomDialog box = Application.OpenForms.OfType<CustomDialog>().FirstOrDefault(f => f.Visible && f.GetType() == typeof(CustomDialog));
                if (box == null) return;
                timer.Dispose();
                shown = F<Label>(box, "label_msg").Text;
                box.picOK_Click(null, EventArgs.Empty);
            };
            timer.Start();
            return () => shown;
        }

        /// <summary>Answers the next modal dialog of type T once it is shown.</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                timer.Stop();
                timer.Dispose();
                answer(dlg);
            };
            timer.Start();
        }
    }

    /// <summary>The stand-in web server, started once on the tests' serverUrl with a fresh data folder.</summary>
    public static class TestServer
    {
        private static StubServer.Server _server;

        public static StubServer.Server Instance
        {
            get
            {
                if (_server == null)
                {
                    string data = Path.Combine(Path.GetTempPath(), "dm-tests-" + Guid.NewGuid().ToString("N"));
                    _server = StubServer.Server.Start(CommonUtil.GetAppSetting("serverUrl"), data);
                }
                return _server;
            }
        }
    }
}
