using System;

namespace VALRIVIA.Framework.Net.Ftp
{
    /// <summary>
    /// 异常事件参数
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        #region Fields
        /// <summary>
        /// 对象状态
        /// </summary>
        private readonly object _state;
        /// <summary>
        /// 异常信息
        /// </summary>
        private readonly Exception _exception;
        #endregion

        #region Properties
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
        #endregion

        /// <summary>
        /// 初始化 VALRIVIA.Framework.Net.Ftp.ExceptionEventArgs 类的新实例。
        /// </summary>
        /// <param name="state">对象状态。</param>
        internal ExceptionEventArgs(object state) : this(state, null)
        { }
        /// <summary>
        /// 初始化 VALRIVIA.Framework.Net.Ftp.ExceptionEventArgs 类的新实例。
        /// </summary>
        /// <param name="state">对象状态。</param>
        /// <param name="exception">异常信息。</param>
        internal ExceptionEventArgs(object state, Exception exception)
        {
            // The constructors are internal, so only this assembly creates these arguments. The
            // one-argument form leaves Exception null. Both fields are readonly, so handlers see
            // values that cannot change after the event is raised.
            _state = state;
            _exception = exception;
        }
    }
}
