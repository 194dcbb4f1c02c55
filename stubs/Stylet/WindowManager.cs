// Stand-in for Stylet's WindowManager (Stylet is not served by NuGet): only the members the project calls. WPF path only.
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Stylet {
    /// <summary>Shows a view model in the window of its view (FooViewModel → FooView).</summary>
    public class WindowManager : IWindowManager {
        private readonly Dictionary<object, Window> openWindows = new Dictionary<object, Window>();

        /// <summary>A view model whose window is still open gets that window shown and activated.</summary>
        public void ShowWindow(object viewModel) {
            if (openWindows.TryGetValue(viewModel, out Window open)) {
                open.Show();
                open.Activate();
                return;
            }
            Window window = CreateWindow(viewModel, false);
            openWindows[viewModel] = window;
            window.Closed += (s, e) => openWindows.Remove(viewModel);
            window.Show();
        }

        public bool? ShowDialog(object viewModel) {
            Window window = CreateWindow(viewModel, true);
            Window owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive && w != window);
            if (owner != null) {
                window.Owner = owner;
            }
            return window.ShowDialog();
        }

        private static Window CreateWindow(object viewModel, bool isDialog) {
            UIElement view = ViewLocator.CreateViewFor(viewModel);
            Window window = view as Window;
            if (window == null) {
                window = new Window { Content = view, SizeToContent = SizeToContent.WidthAndHeight, DataContext = viewModel };
            }
            if (viewModel is Screen screen) {
                screen.CloseHandler = dialogResult => Execute.OnUIThread(() => {
                    if (isDialog && dialogResult != null) {
                        window.DialogResult = dialogResult;
                    } else {
                        window.Close();
                    }
                });
                window.Closed += (s, e) => screen.CloseScreen();
            }
            return window;
        }
    }
}
