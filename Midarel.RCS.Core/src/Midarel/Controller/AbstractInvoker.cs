using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Midarel.Controller
{
    /// <summary>
    /// Runs the application's own work for the script steps that name an identifier: each public
    /// method of the derived class that takes one object[] is an identifier, by its name.
    /// </summary>
    public abstract class AbstractInvoker
    {
        private readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);

        /// <summary>作業フォルダ</summary>
        public string WorkDirectory { get; set; }

        /// <summary>中断要求</summary>
        public CancellationToken CancellationToken { get; set; }

        /// <summary>Collects the identifiers of the derived class.</summary>
        public virtual void Load()
        {
            this._methods.Clear();
            foreach (MethodInfo method in this.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length == 1 && parameters[0].ParameterType == typeof(object[]))
                {
                    this._methods[method.Name] = method;
                }
            }
        }

        /// <summary>Runs the work named by the identifier with the step's values.</summary>
        public virtual void Invoke(string identifier, object[] parameters)
        {
            MethodInfo method;
            if (!this._methods.TryGetValue(identifier, out method))
            {
                throw new NotSupportedException(string.Format("Unknown identifier: {0}", identifier));
            }

            try
            {
                method.Invoke(this, new object[] { parameters });
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
