using System;

namespace VALRIVIA.Framework.Net
{
    /// <summary>
    /// 异常事件参数
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// 对象状态
        /// </summary>
        private object _state;
        /// <summary>
        /// 异常信息
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// 对象状态
        /// </summary>
        public object State
        {
            get { return _state; }
        }
        /// <summary>
        /// 异常信息
        /// </summary>
        public Exception Exception
        {
            get { return _exception; }
        }

        /// <summary>
        /// 初始化 VALRIVIA.Framework.Net.ExceptionEventArgs 类的新实例。
        /// </summary>
        public ExceptionEventArgs()
            : this(null, null)
        { }
        /// <summary>
        /// 初始化 VALRIVIA.Framework.Net.ExceptionEventArgs 类的新实例。
        /// </summary>
        /// <param name="state">对象状态。</param>
        /// <param name="exception">异常信息。</param>
        public ExceptionEventArgs(object state, Exception exception)
        {
            // Either value may be null. The parameterless constructor sets both to null, so
            // handlers must check Exception before using it and must not take null as failure of a
            // particular operation.
            _state = state;
            _exception = exception;
        }
    }
}
