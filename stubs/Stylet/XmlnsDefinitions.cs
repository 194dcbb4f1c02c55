// Stand-in for Stylet's XAML namespace mapping (Stylet is not served by NuGet): the XAML in the project
// declares xmlns:s="https://github.com/canton7/Stylet" for View.Model and Action.
using System.Windows.Markup;

[assembly: XmlnsDefinition("https://github.com/canton7/Stylet", "Stylet")]
