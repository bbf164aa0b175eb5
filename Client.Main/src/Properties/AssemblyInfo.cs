using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Client.Main")]
[assembly: AssemblyProduct("Video device client")]
[assembly: ComVisible(false)]
// The main window's status bar and the About box show this version (the designer text reads 1.0.0.15).
[assembly: AssemblyVersion("1.0.0.15")]
[assembly: AssemblyFileVersion("1.0.0.15")]
