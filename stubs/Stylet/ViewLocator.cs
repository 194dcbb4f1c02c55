// Stand-in for Stylet's view lookup (Stylet is not served by NuGet). WPF path only.
using System;
using System.Linq;
using System.Windows;

namespace Stylet {
    /// <summary>Finds and builds the view of a view model: FooViewModel → FooView in the view model's assembly.</summary>
    internal static class ViewLocator {
        public static UIElement CreateViewFor(object viewModel) {
            Type modelType = viewModel.GetType();
            string name = modelType.Name;
            if (!name.EndsWith("ViewModel", StringComparison.Ordinal)) {
                throw new InvalidOperationException($"{modelType.FullName} is not named *ViewModel; no view can be found for it");
            }
            string viewName = name.Substring(0, name.Length - "Model".Length);
            Type[] candidates = modelType.Assembly.GetTypes()
                .Where(t => t.Name == viewName && typeof(UIElement).IsAssignableFrom(t) && !t.IsAbstract)
                .ToArray();
            // This falls back to a view of that name in any namespace. Stylet maps the full type
            // name, namespace included.
            Type viewType = candidates.FirstOrDefault(t => t.Namespace == modelType.Namespace) ?? candidates.FirstOrDefault();
            if (viewType == null) {
                throw new InvalidOperationException($"No view {viewName} found for {modelType.FullName}");
            }
            var view = (UIElement)Activator.CreateInstance(viewType);
            if (view is FrameworkElement element) {
                element.DataContext = viewModel;
            }
            if (viewModel is Screen screen) {
                screen.AttachView(view);
                if (view is FrameworkElement loadable) {
                    RoutedEventHandler loaded = null;
                    loaded = (s, e) => {
                        loadable.Loaded -= loaded;
                        screen.ViewLoaded();
                    };
                    loadable.Loaded += loaded;
                }
            }
            return view;
        }
    }
}
