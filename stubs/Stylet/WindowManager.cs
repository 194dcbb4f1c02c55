// Stand-in for Stylet's WindowManager (Stylet is not served by NuGet): only the members the project calls. WPF path only.
using System.Linq;
using System.Windows;

namespace Stylet {
    /// <summary>Shows a view model in the window of its view (FooViewModel → FooView).</summary>
    public class WindowManager : IWindowManager {
        public void ShowWindow(object viewModel) {
            CreateWindow(viewModel, false).Show();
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
