/*
 * Program entry point. It allows one running copy per executable name, installs handlers for
 * unhandled exceptions, then runs the bootstrapper. A second copy is turned away when the named
 * mutex is held or when the lock on a file in the temporary folder fails. Each unhandled exception
 * is written to the trace output and the application log and shown in a message box, and then the
 * program exits.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VALRIVIA.Framework.Trace;
using Midarel.RCS.Extensions;

namespace Midarel.RCS
{
    static class Startup
    {
        [STAThread]
        static void Main()
        {
            // The executable's file name without its extension names both the mutex and the lock
            // file.
            string appName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            Mutex mutex = new Mutex(false, appName);
            // Mono's named mutexes are local to one process, so a lock on a file of the same name in
            // the temporary folder keeps a second copy out there as well.
            FileStream instanceLock = LockInstanceFile(appName);
            // WaitOne(0) tests the mutex without waiting; the first copy owns it until
            // ReleaseMutex at the end of Main.
            if (!mutex.WaitOne(0, false) || instanceLock == null)
            {
                // 二重起動防止
                return;
            }

            // Handlers go in before the bootstrapper runs, so errors raised while it starts are
            // caught too.
            AddUnhandledExceptionHandler();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Bootstrapper bootstrapper = new Bootstrapper();
            bootstrapper.Run();

            // KeepAlive keeps the mutex and the lock stream reachable for the whole run, so they
            // can't be collected and finalized while the program is still running.
            GC.KeepAlive(mutex);
            GC.KeepAlive(instanceLock);
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// The open, locked instance file, or null when another copy holds the lock.
        /// </summary>
        static FileStream LockInstanceFile(string appName)
        {
            // FileShare.ReadWrite lets a second copy open the file, so that copy fails at the byte
            // lock rather than at opening.
            var stream = new FileStream(Path.Combine(Path.GetTempPath(), appName + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                // Locking the first byte throws IOException when another process holds it;
                // otherwise the stream stays open and locked for the rest of the run.
                stream.Lock(0, 1);
                return stream;
            }
            catch (IOException)
            {
                stream.Dispose();
                return null;
            }
        }

        static void AddUnhandledExceptionHandler()
        {
            // UI-thread exceptions end the program through Application.Exit; the two handlers
            // below end the process at once with exit code -1.
            Application.ThreadException += (s, e) =>
                                                {
                                                    ShowException(e.Exception);
                                                    Application.Exit();
                                                    // Under Mono, Exit ends only the innermost message loop; an
                                                    // outer one (a dialog's) is left without windows and ends the
                                                    // program when it is idle.
                                                    Application.Idle += (_, __) =>
                                                                            {
                                                                                // Each UI exception adds another Idle handler, and
                                                                                // the program ends with code 0 once no form is left
                                                                                // open.
                                                                                if (Application.OpenForms.Count == 0)
                                                                                {
                                                                                    Environment.Exit(0);
                                                                                }
                                                                            };
                                                };

            // Exceptions on other threads end the process as soon as the message box is closed.
            Thread.GetDomain().UnhandledException += (s, e) =>
                                                         {
                                                             ShowException(e.ExceptionObject as Exception);
                                                             Environment.Exit(-1);
                                                         };

            // Raised when a faulted task's exception was never observed.
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (s, e) =>
                                                                                {
                                                                                    ShowException(e.Exception);
                                                                                    Environment.Exit(-1);
                                                                                };
        }

        static void ShowException(Exception ex)
        {
            // An aggregate exception is traced through its inner exceptions, while the message box
            // shows only the outer message.
            if (ex is AggregateException)
            {
                TraceAggregateException((AggregateException)ex);
            }
            else
            {
                TraceWrite(ex);
            }

            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        static void TraceWrite(Exception ex)
        {
            StringBuilder message = new StringBuilder();
            // Each record holds a timestamp line, the hex hash of Source, Source itself, the
            // failing method's name, the message and the stack lines, and it ends with a blank
            // line.
            message.AppendFormat("[{0}]\r\n", DateTime.Now);
            message.AppendFormat("(HashCode)  0x{0:X}\r\n", ex.Source.GetHashCode());
            message.AppendFormat("(Source)    {0}\r\n", ex.Source);
            message.AppendFormat("(Name)      {0}\r\n", ex.TargetSite.Name);
            message.AppendFormat("(Exception) {0}\r\n", ex.Message);
            message.AppendFormat("(StackTrace)\r\n{0}\r\n", string.Join("\r\n", ex.StackTraceLines()));
            message.AppendLine();
            // The same text goes to the trace listeners and to a log writer named after the
            // product.
            System.Diagnostics.Trace.WriteLine(message.ToString());
            LogWriter logWriter = new LogWriter { Name = Application.ProductName };
            logWriter.Write(message.ToString());
        }

        static void TraceAggregateException(AggregateException ex)
        {
            // When InnerException is set, only that exception is traced; otherwise every exception
            // in the flattened tree is traced.
            if (ex.InnerException != null)
            {
                TraceWrite(ex.InnerException);
                return;
            }

            if (ex.InnerExceptions == null)
            {
                return;
            }

            foreach (Exception inner in ex.Flatten().InnerExceptions)
            {
                TraceWrite(inner);
            }
        }
    }
}
