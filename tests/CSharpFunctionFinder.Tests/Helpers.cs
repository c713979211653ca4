using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CSharpFunctionFinder;
using CSharpFunctionFinder.Properties;
using Xunit;

// The settings are one shared instance, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CSharpFunctionFinder.Tests
{
    internal static class Helpers
    {
        /// <summary>
        /// Resets the settings and points Repos at a new temp folder holding the given files,
        /// given as pairs of relative path and content.
        /// </summary>
        public static string NewRepo(params string[] pathsAndContents)
        {
            Settings.Default.Reset();
            string root = Path.Combine(Path.GetTempPath(), "cff-" + Guid.NewGuid().ToString("N"));

            for (int i = 0; i < pathsAndContents.Length; i += 2)
            {
                string path = Path.Combine(root, pathsAndContents[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, pathsAndContents[i + 1]);
            }

            Settings.Default.Repos = new System.Collections.Specialized.StringCollection { root };
            return root;
        }

        /// <summary>
        /// A class file holding the given member lines.
        /// </summary>
        public static string Class(params string[] members)
        {
            return "namespace Sample\n{\n    class C\n    {\n        " + string.Join("\n\n        ", members) + "\n    }\n}\n";
        }

        /// <summary>
        /// Scans the repos as the main window does and returns what the completed event left;
        /// with stop, StopWorking is called as soon as the scan starts.
        /// </summary>
        public static Function[] Scan(bool stop = false)
        {
            var manager = new FunctionManager();
            var done = new ManualResetEvent(false);
            if (stop)
            {
                manager.DoWork += (s, e) => manager.StopWorking();
            }
            manager.RunWorkerCompleted += (s, e) => done.Set();
            manager.CacheAll();
            Assert.True(done.WaitOne(20000));
            return manager.Functions;
        }

        /// <summary>
        /// Closes the message box the program shows from its worker thread, the only window open
        /// then; false if none opens within ten seconds.
        /// </summary>
        public static bool CloseMessageBox()
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);

            while (DateTime.Now < deadline)
            {
                if ((Application.OpenForms.Count > 0) && Application.OpenForms[0].IsHandleCreated)
                {
                    Form box = Application.OpenForms[0];
                    box.BeginInvoke((MethodInvoker)box.Close);
                    return true;
                }
                Thread.Sleep(10);
            }

            return false;
        }

        /// <summary>
        /// Window tests share one STA thread: Mono's WinForms posts completed events to the
        /// thread that first made a control.
        /// </summary>
        private static readonly BlockingCollection<Action> _windowWork;

        /// <summary>
        /// Starts the window thread before any test runs, so it makes the first control even when a
        /// scan's message box later makes one on a worker thread.
        /// </summary>
        static Helpers()
        {
            _windowWork = StartWindowThread();
        }

        private static BlockingCollection<Action> StartWindowThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            var ready = new ManualResetEvent(false);
            work.Add(() => { new Control().Dispose(); ready.Set(); });
            ready.WaitOne();
            return work;
        }

        /// <summary>
        /// Runs a window test on the window thread, rethrowing what it threw.
        /// </summary>
        public static void RunSta(Action test)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            _windowWork.Add(() =>
            {
                try { test(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.WaitOne();

            if (error != null)
            {
                throw new Exception("window test failed", error);
            }
        }

        /// <summary>
        /// Pumps window messages until the condition holds, failing after ten seconds.
        /// </summary>
        public static void PumpUntil(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);

            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Calls a control's protected On... method, as a real input event would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }
    }
}
