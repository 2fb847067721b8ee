/*
 * Delivers progress values to an optional handler and to the ProgressChanged event on the thread
 * behind an ISynchronizeInvoke; Report marshals the call through BeginInvoke and waits until it
 * has completed.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace Midarel.RCS.Progress
{
    /// <summary>
    /// 同期オブジェクトを介して進捗を通知します。
    /// </summary>
    /// <typeparam name="T">進捗情報の型</typeparam>
    public class Progress<T> : IProgress<T>
    {
        private ISynchronizeInvoke synchronizeObject;
        private SendOrPostCallback invokeHandlers;
        private Action<T> handler;

        public delegate void ProgressEventHandler(Object sender, T e);

        public event ProgressEventHandler ProgressChanged;

        public Progress(ISynchronizeInvoke synchronizeObject)
        {
            this.synchronizeObject = synchronizeObject;
            // The callback is built once and reused for every report.
            this.invokeHandlers = new SendOrPostCallback(this.InvokeHandlers);
        }

        public Progress(ISynchronizeInvoke synchronizeObject, Action<T> handler)
            : this(synchronizeObject)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            this.handler = handler;
        }

        private void InvokeHandlers(Object state)
        {
            var value = (T)state;

            if (this.handler != null)
            {
                this.handler(value);
            }

            // Copying the event field first means a subscriber removed on another thread between
            // the null check and the call cannot cause a null reference.
            var progressChanged = this.ProgressChanged;

            if (progressChanged != null)
            {
                progressChanged(this, value);
            }
        }

        protected virtual void OnReport(T value)
        {
            var progressChanged = this.ProgressChanged;

            // With no handler and no subscriber, nothing is marshalled.
            if (this.handler != null || progressChanged != null)
            {
                var result = this.synchronizeObject.BeginInvoke(this.invokeHandlers, new Object[] { value });

                // Polls IsCompleted, so Report returns only after the handlers have finished on
                // the target thread.
                while (!result.IsCompleted)
                {
                    Console.WriteLine();
                }
            }
        }

        /// <summary>
        /// Implemented explicitly, so Report is callable only through IProgress&lt;T&gt;;
        /// subclasses change behaviour by overriding OnReport.
        /// </summary>
        void IProgress<T>.Report(T value)
        {
            this.OnReport(value);
        }
    }
}
