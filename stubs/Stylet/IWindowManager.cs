// Stand-in for Stylet's window manager contract (Stylet is not served by NuGet): only the members the project calls.
namespace Stylet {
    public interface IWindowManager {
        /// <summary>Opens the view of the view model in a new window, without waiting.</summary>
        void ShowWindow(object viewModel);

        /// <summary>Opens the view of the view model as a modal dialog and returns its result.</summary>
        bool? ShowDialog(object viewModel);
    }
}
