// Stand-in for Stylet's {s:Action} markup extension (Stylet is not served by NuGet). WPF path only.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace Stylet {
    /// <summary>
    /// Event="{s:Action Method}": the event calls Method on the DataContext of the element,
    /// passing (), (e) or (sender, e) as the method takes.
    /// Command="{s:Action Method}": the command calls Method with () or (CommandParameter) on the nearest
    /// DataContext, from the element up, that has it (so a row of a list reaches the list's view model).
    /// </summary>
    public class ActionExtension : MarkupExtension {
        public ActionExtension() {
        }

        public ActionExtension(string method) {
            Method = method;
        }

        [ConstructorArgument("method")]
        public string Method { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            var target = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));
            if (target?.TargetProperty is DependencyProperty property && property.PropertyType == typeof(ICommand)) {
                return new ActionCommand(Method, target.TargetObject as DependencyObject);
            }
            if (!(target?.TargetProperty is EventInfo eventInfo)) {
                throw new InvalidOperationException("{s:Action} can only be used on an event or a command");
            }
            var handler = new ActionHandler(Method);
            MethodInfo invoke = typeof(ActionHandler).GetMethod(nameof(ActionHandler.Invoke));
            return Delegate.CreateDelegate(eventInfo.EventHandlerType, handler, invoke);
        }

        private sealed class ActionHandler {
            private readonly string method;

            public ActionHandler(string method) {
                this.method = method;
            }

            public void Invoke(object sender, object e) {
                object viewModel = (sender as FrameworkElement)?.DataContext ?? (sender as FrameworkContentElement)?.DataContext;
                if (viewModel == null) {
                    throw new InvalidOperationException($"No DataContext to call {method} on");
                }
                MethodInfo target = viewModel.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
                if (target == null) {
                    throw new InvalidOperationException($"{viewModel.GetType().FullName} has no public method {method}");
                }
                object[] args;
                switch (target.GetParameters().Length) {
                    case 0: args = new object[0]; break;
                    case 1: args = new[] { e }; break;
                    default: args = new[] { sender, e }; break;
                }
                try {
                    target.Invoke(viewModel, args);
                } catch (TargetInvocationException ex) when (ex.InnerException != null) {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
        }

        private sealed class ActionCommand : ICommand {
            private readonly string method;
            private readonly DependencyObject element;

            public ActionCommand(string method, DependencyObject element) {
                this.method = method;
                this.element = element;
            }

            public event EventHandler CanExecuteChanged {
                add { }
                remove { }
            }

            /// <summary>
            /// A command from this stub never disables its control, because CanExecute is always
            /// true and CanExecuteChanged keeps no handlers; Stylet's Action also checks a
            /// Can{Method} guard property on the target and raises CanExecuteChanged when that
            /// property changes.
            /// </summary>
            public bool CanExecute(object parameter) => true;

            public void Execute(object parameter) {
                // The search climbs from the element through its visual and logical parents to the
                // first DataContext that has the method, whereas Stylet calls the method on the
                // element's View.ActionTarget.
                for (DependencyObject node = element; node != null; node = Parent(node)) {
                    object viewModel = (node as FrameworkElement)?.DataContext ?? (node as FrameworkContentElement)?.DataContext;
                    MethodInfo target = viewModel?.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
                    if (target != null) {
                        try {
                            target.Invoke(viewModel, target.GetParameters().Length == 0 ? new object[0] : new[] { parameter });
                        } catch (TargetInvocationException ex) when (ex.InnerException != null) {
                            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                        }
                        return;
                    }
                }
                throw new InvalidOperationException($"No DataContext with a public method {method}");
            }

            private static DependencyObject Parent(DependencyObject node) {
                if (node is Visual || node is System.Windows.Media.Media3D.Visual3D) {
                    return VisualTreeHelper.GetParent(node) ?? LogicalTreeHelper.GetParent(node);
                }
                return LogicalTreeHelper.GetParent(node);
            }
        }
    }
}
