// Stand-in for the DevComponents.DotNetBar.Metro namespace (DotNetBar, commercial, not on NuGet).
// The code only imports it (010 UC_P2PMeeting.cs); this type makes the namespace exist.
namespace DevComponents.DotNetBar.Metro
{
    internal static class MetroNamespace { }
}
