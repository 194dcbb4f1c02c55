// Stand-in for CefSharp's JavaScript object repository (a renderer, not rebuilt): the .NET objects a page
// may call by name. Only the members the project calls.
using System;
using System.Collections.Generic;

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

        /// <summary>Raised when a page asks for an object that is not registered yet.</summary>
        public event EventHandler<JavascriptBindingEventArgs> ResolveObject;

        public void Register(string name, object value, bool isAsync = true) {
            objects[name] = value;
        }
    }
}
