/*
 * Holds the result states of a process and the event data and handler shapes for its state and
 * progress reports. A state report carries a message and may carry the exception. The
 * exception-only constructor takes its message from the exception, or an empty string when the
 * exception is null.
 */
using System;

namespace Midarel.Controller
{
    public enum ProcessState
    {
        None,
        Complete,
        Error,
    }

    public class ProcessStateChangedEventArgs : EventArgs
    {
        public ProcessStateChangedEventArgs(ProcessState state, string message)
            : this(state, message, null)
        {
        }

        public ProcessStateChangedEventArgs(ProcessState state, Exception exception)
            : this(state, exception == null ? string.Empty : exception.Message, exception)
        {
        }

        public ProcessStateChangedEventArgs(ProcessState state, string message, Exception exception)
        {
            this.State = state;
            this.Message = message;
            this.Exception = exception;
        }

        public ProcessState State { get; private set; }

        public string Message { get; private set; }

        public Exception Exception { get; private set; }
    }

    public delegate void ProcessStateChangedEventHandler(object sender, ProcessStateChangedEventArgs e);

    public class ProgressChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The percentage is stored as given, with no range check, so a caller may pass values
        /// outside 0 to 100.
        /// </summary>
        public ProgressChangedEventArgs(int percentage, string message)
        {
            this.Percentage = percentage;
            this.Message = message;
        }

        public int Percentage { get; private set; }

        public string Message { get; private set; }
    }

    public delegate void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);
}
