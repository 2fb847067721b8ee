/*
 * Wraps failures from running an ActionEntity as a ScriptException, with the message and title
 * looked up through ProgressMessage from keys held in the action's ExceptionMessage, and keeps the
 * caught exceptions alongside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRIVIA.Framework.Net.Scripts;
using Midarel.RCS.Preferences;

namespace Midarel.RCS
{
    /// <summary>
    /// コマンド実行時に発生した例外を被包する例外クラス。
    /// </summary>
    public class CommandInvokeException : ScriptException
    {
        public string Title { get; private set; }
        public IEnumerable<Exception> InnerExceptions { get; private set; }

        public CommandInvokeException(ActionEntity action, params Exception[] innerExceptions)
            :base(action,
                 ProgressMessage.GetMessageOrDefault(action.ExceptionMessage.Split(' ').First(), ""))
        {
            // ExceptionMessage holds space-separated keys: for "A B", A resolves to the base
            // message and B to Title, each looked up with "" as the fallback; with a single key
            // Title stays null.
            var splits = action.ExceptionMessage.Split(' ');
            if (splits.Length > 1)
            {
                this.Title = ProgressMessage.GetMessageOrDefault(splits[1], "");
            }
            this.InnerExceptions = innerExceptions;
        }

        public CommandInvokeException(ActionEntity action, IEnumerable<Exception> innerExceptions)
            : this(action, innerExceptions.ToArray())
        { }

        /// <summary>
        /// Uses the message as given, so Title and InnerExceptions stay null.
        /// </summary>
        public CommandInvokeException(ActionEntity action, String message)
            :base(action, message)
        { }
    }
}
