using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Client.Comm;
using Client.Comm.Model;
using Client.Devices.Interface;

namespace Client.Tests
{
    /// <summary>
    /// The platform stand-in started on a free loopback port and the program's connector logged in
    /// to it, joined as the program joins them (DataAccess loads "Client.Devices.MCS8"). Every event
    /// the connector raises from the login on is kept; Dispose logs out and stops the platform.
    /// The connector is one per process and a login fills TreeNodeDataPool, so its users share the
    /// "TreeNodeDataPool" collection.
    /// </summary>
    public sealed class PlatformFixture : IDisposable
    {
        public readonly PlatformStub.PlatformServer Server;
        public readonly INetClient oClient;
        public readonly VideoEnum.ErrorInfo LoginResult;
        private readonly List<EventCallBackModel> Events = new List<EventCallBackModel>();
        // The connector's event handlers before the login: the screens a test opens hook their own,
        // which Dispose drops again so that they hear no later test's events.
        private readonly FieldInfo Handler;
        private readonly Delegate Handlers;

        // An exception in a window's handler, kept for Dispose to fail the test with: unhandled, it closes
        // every open window (Application.Exit), and a meeting window's "Leave?" question then waits for ever.
        private static readonly List<Exception> WindowErrors = new List<Exception>();

        static PlatformFixture()
        {
            System.Windows.Forms.Application.ThreadException += (s, e) => { lock (WindowErrors) WindowErrors.Add(e.Exception); };
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "alsa-null.conf"));
            // Each program run (MainTests) stays in its AppDomain with the pool tasks that loop for the program's life
            // (AudioConsumerDataPool's re-listen, ...), and the pool is the process's: with as few threads as cores, later
            // tasks (the grid's layout, the meetings' steps) waited for the pool to grow, seconds at a time.
            ThreadPool.SetMinThreads(100, 100);
            // The program loads its icons from images beside the running exe (here the test host), as the build ships them.
            string dir = System.Windows.Forms.Application.StartupPath, testDir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(Path.Combine(testDir, "images"), "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(dir, file.Substring(testDir.Length).TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                if (!File.Exists(to)) File.Copy(file, to);
            }
        }

        public PlatformFixture(string userName = "admin", string password = "admin", string dataFile = "platform-data.json")
        {
            Server = new PlatformStub.PlatformServer(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dataFile)).Start();
            // The program logs in once a run; the web API token it keeps (Utils.GetWebAipToken) is an earlier platform's here.
            typeof(Utils).GetField("WebAipToken", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, "");
            DataAccess.AssemblyPath = "Client.Devices.MCS8";
            oClient = DataAccess.INetClient;
            oClient.Init();
            Handler = oClient.GetType().GetField("OnEventCBCallBack", BindingFlags.Instance | BindingFlags.NonPublic);
            Handlers = (Delegate)Handler.GetValue(oClient);
            oClient.OnEventCBCallBack += OnEvent;
            LoginResult = oClient.Login(new ServerModel { IpAddress = "127.0.0.1", Port = Server.Port, UserName = userName, Password = password });
        }

        private void OnEvent(int llUserData, EventCallBackModel oModel)
        {
            lock (Events) Events.Add(oModel);
        }

        /// <summary>
        /// The events raised so far, in order, once one of bType (that matches) is among them or 15 s passed.
        /// </summary>
        public List<EventCallBackModel> WaitFor(VideoEnum.EventCallBackModelType bType, Func<EventCallBackModel, bool> match = null)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (true)
            {
                List<EventCallBackModel> list;
                lock (Events) list = Events.ToList();
                if (DateTime.Now > end || list.Any(e => e.bEventCallBackModelType == bType && (match == null || match(e))))
                {
                    return list;
                }
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Handler.SetValue(oClient, Handlers);
            oClient.Logout();
            Server.Stop();
            lock (WindowErrors)
            {
                Exception[] errors = WindowErrors.ToArray();
                WindowErrors.Clear();
                if (errors.Length > 0) throw new AggregateException(errors);
            }
        }
    }
}
