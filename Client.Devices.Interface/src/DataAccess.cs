/*
 * Loads an INetClient implementation by reflection from the assembly named in AssemblyPath and
 * caches it statically, so later reads return the same instance. AssemblyPath must be set before
 * the first read.
 */
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using System.CodeDom;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Client.Devices.Interface
{
    [StructLayout(LayoutKind.Sequential)]
    public class DataAccess
    {
        public static string AssemblyPath = "";
        private static INetClient _INetClient = null;
        public INetClient CreateINetClient(string strAssemblyPath)
        {
            string strsClassName = "";
            // The class name is the assembly name plus ".SDKClientHost", so "Foo" gives
            // "Foo.SDKClientHost".
            strsClassName = strAssemblyPath + ".SDKClientHost";
            return (INetClient)Assembly.Load(strAssemblyPath).CreateInstance(strsClassName);
        }

        public static INetClient INetClient
        {
            get
            {
                if (_INetClient != null) return _INetClient;
                // While no assembly is named, nothing is cached, so a later read after
                // AssemblyPath is set still loads the client.
                if (AssemblyPath == "") return null;
                DataAccess oDataAccess = new DataAccess();
                _INetClient = oDataAccess.CreateINetClient(AssemblyPath);
                return _INetClient;
            }
        }
    }
}
