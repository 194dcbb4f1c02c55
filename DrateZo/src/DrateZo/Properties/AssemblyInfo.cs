using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
[assembly: InternalsVisibleTo("DrateZo.Tests")]
