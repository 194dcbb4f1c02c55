// Stand-in for CefSharp's JavaScript object repository (a renderer, not rebuilt): the .NET objects a page
// may call by name. A call from the page is routed to the named object's method by reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CefSharp {
    public class JavascriptBindingEventArgs : EventArgs {
        public JavascriptBindingEventArgs(JavascriptObjectRepository repository, string objectName) {
            ObjectRepository = repository;
            ObjectName = objectName;
        }

        public JavascriptObjectRepository ObjectRepository { get; }
        public string ObjectName { get; }
    }

    public class JavascriptObjectRepository {
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        /// <summary>Raised when the page asks for an object that is not registered yet.</summary>
        public event EventHandler<JavascriptBindingEventArgs> ResolveObject;

        public void Register(string name, object value, bool isAsync = true) {
            objects[name] = value;
        }

        public bool IsBound(string name) {
            return objects.ContainsKey(name);
        }

        /// <summary>
        /// Calls method (its page name: the first letter may be lower case) of the object bound under
        /// name, resolving the object first if needed.
        /// </summary>
        public object Call(string name, string method, params object[] args) {
            if (!objects.ContainsKey(name)) {
                ResolveObject?.Invoke(this, new JavascriptBindingEventArgs(this, name));
            }
            if (!objects.TryGetValue(name, out object target)) {
                throw new InvalidOperationException("No object bound under " + name);
            }
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => string.Equals(m.Name, method, StringComparison.OrdinalIgnoreCase)
                                     && m.GetParameters().Length == args.Length);
            if (info == null) {
                throw new MissingMethodException(target.GetType().Name, method);
            }
            ParameterInfo[] parameters = info.GetParameters();
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; i++) {
                values[i] = args[i] == null ? null : Convert.ChangeType(args[i], parameters[i].ParameterType);
            }
            return info.Invoke(target, values);
        }
    }
}
