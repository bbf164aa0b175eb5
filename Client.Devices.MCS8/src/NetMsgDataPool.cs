/*
 * Keeps one process-wide table of pending request models keyed by request id. A background sweep
 * removes entries older than 15 seconds. Every access to the shared dictionary takes m_lock, and
 * the readers return copies, so callers can iterate without holding the lock. Entries expire only
 * after Start has been called; until then they stay until Remove or Clear.
 */
namespace Client.Devices.MCS8
{
    using Client.Comm;
    using Client.Devices.MCS8.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    public class NetMsgDataPool
    {
        /// <summary>
        /// Static, so every instance and thread shares this one table.
        /// </summary>
        private static Dictionary<int, RequestModelEx> NetMsgModelList = new Dictionary<int, RequestModelEx>();
        private static object m_lock = new object();
        private static Thread ThreadDelMsg = null;

        public NetMsgDataPool()
        {
        }

        public static void Add(RequestModel oRequestModel)
        {
            lock (m_lock)
            {
                NetMsgDataPool.RequestModelEx ex = new NetMsgDataPool.RequestModelEx
                {
                    oRequestModel = oRequestModel
                };
                // A second Add with an id already present is ignored, so the first request and its
                // timestamp are kept.
                if (!NetMsgModelList.ContainsKey(oRequestModel.id))
                {
                    NetMsgModelList.Add(oRequestModel.id, ex);
                }
            }
        }

        public static void Clear()
        {
            lock (m_lock)
            {
                NetMsgModelList.Clear();
            }
        }

        /// <summary>
        /// Returns a snapshot so that DoDelMsg can walk the entries and call Remove, which takes
        /// the lock again, without changing the dictionary while it is being enumerated.
        /// </summary>
        private static List<RequestModelEx> GetAllRequestModelEx()
        {
            List<RequestModelEx> list = new List<RequestModelEx>();
            lock (m_lock)
            {
                foreach (RequestModelEx oEx in Enumerable.ToList<RequestModelEx>(NetMsgModelList.Values))
                {
                    list.Add(oEx);
                }
            }
            return list;
        }

        public static List<RequestModel> GetAllModel()
        {
            List<RequestModel> list = new List<RequestModel>();
            lock (m_lock)
            {
                foreach (RequestModel model in Enumerable.ToList<RequestModel>(Enumerable.Select<RequestModelEx, RequestModel>(NetMsgModelList.Values, delegate(RequestModelEx m)
                {
                    return m.oRequestModel;
                })))
                {
                    list.Add(model);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns null when the id is absent, and GetRequestModelExbyId does the same.
        /// </summary>
        public static RequestModel GetModelbyId(int id)
        {
            RequestModel oRequestModel = null;
            lock (m_lock)
            {
                if (NetMsgModelList.ContainsKey(id))
                {
                    oRequestModel = NetMsgModelList[id].oRequestModel;
                }
            }
            return oRequestModel;
        }

        public static RequestModelEx GetRequestModelExbyId(int id)
        {
            RequestModelEx ex = null;
            lock (m_lock)
            {
                if (NetMsgModelList.ContainsKey(id))
                {
                    ex = NetMsgModelList[id];
                }
            }
            return ex;
        }

        public static void Remove(int id)
        {
            lock (m_lock)
            {
                if (NetMsgModelList.ContainsKey(id) && (NetMsgModelList[id] != null))
                {
                    NetMsgModelList.Remove(id);
                }
            }
        }

        private static void DoDelMsg()
        {
            // The try/catch is the loop body, so an exception in one sweep is logged and the next
            // sweep starts at once, without the 2-second pause.
            while (ThreadDelMsg != null) try
            {
                foreach (RequestModelEx ex in GetAllRequestModelEx())
                {
                    // Example: an entry added at 10:00:00 is first seen to be over 15 s old by a
                    // sweep at about 10:00:16. With 2 s between sweeps, an entry can live roughly
                    // 15 to 17 seconds.
                    if ((DateTime.Now - ex.cureDateTime).TotalSeconds > 15.0)
                    {
                        Remove(ex.oRequestModel.id);
                    }
                }
                // Pauses 2000 ms (0x7d0) after each sweep.
                Thread.Sleep(0x7d0);
            }
            catch (Exception exception)
            {
                LogManager.WriteErrorLog(exception.Message);
            }
        }

        public static void Start()
        {
            // Background thread, so it does not keep the process alive. Each call starts another
            // sweeper, and each sweeper loops while the field is non-null.
            ThreadDelMsg = new Thread(new ThreadStart(NetMsgDataPool.DoDelMsg)) { IsBackground = true };
            ThreadDelMsg.Start();
        }

        public class RequestModelEx
        {
            /// <summary>
            /// Set when Add constructs the wrapper, so expiry counts from insertion, not from any
            /// later lookup.
            /// </summary>
            public DateTime cureDateTime = DateTime.Now;

            public RequestModel oRequestModel { get; set; }

            public string strResponse { get; set; }
        }
    }
}
