// Stand-in for the DevComponents.DotNetBar.Metro namespace (DotNetBar, commercial, not on NuGet).
// The code only imports it (Client.Video UC_P2PMeeting.cs); this type makes the namespace exist.
namespace DevComponents.DotNetBar.Metro
{
    internal static class MetroNamespace { }
}
