/*
 * Base for running one Process action for a server with its values; Dispose releases nothing
 * unless a derived class overrides it.
 */
using System;
using System.Collections.Generic;
using Midarel.RCS.Preferences;
using VALRIVIA.Framework.Net.Scripts;

namespace Midarel.Controller
{
    /// <summary>Runs the steps of the Process service.</summary>
    public abstract class AbstractProcessManager : IDisposable
    {
        public abstract void Execute(SystemSetting server, ActionEntity action, List<object> parameters);

        public virtual void Dispose()
        {
        }
    }
}
