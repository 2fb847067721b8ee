using System;
using System.Runtime.Serialization;

namespace VALRIVIA.Framework.Net
{
    /// <summary>
    /// 忙异常
    /// </summary>
    public class BusyException : ApplicationException
    {
        /// <summary>
        /// 初始化 BusyException 类的新实例。
        /// </summary>
        public BusyException()
        { }
        /// <summary>
        /// 使用指定的错误消息初始化 BusyException 类的新实例。
        /// </summary>
        /// <param name="message">解释异常原因的错误消息。</param>
        public BusyException(string message)
            : base(message)
        { }
        /// <summary>
        /// 使用指定的错误消息初始化 BusyException 类的新实例。
        /// </summary>
        /// <param name="message">解释异常原因的错误消息。</param>
        /// <param name="innerException">导致当前异常的异常。</param>
        public BusyException(string message, Exception innerException)
            : base(message, innerException)
        { }
        /// <summary>
        /// 初始化具有序列化数据的 BusyException 类的新实例。
        /// </summary>
        /// <param name="info">保存对象序列化数据的 System.Runtime.Serialization.SerializationInfo。</param>
        /// <param name="context">包含有关源或目标的上下文信息的 System.Runtime.Serialization.StreamingContext。</param>
        protected BusyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
