/*
 * Registry of media groups keyed by native handle, guarded by one static lock. Add installs a
 * group under its handle and evicts the group GetMediaGroupEx finds under the same GroupName. The
 * peer and consumer methods edit the lists inside a stored group in place. The lookups return the
 * stored instances, so changes callers make to them show up in the pool. The list getters build
 * new lists, so callers can enumerate them without the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;
using Client.Devices.MCS8.Model;
using PeerModel = Client.Devices.MCS8.Model.PeerModel;

namespace Client.Devices.MCS8
{
    public class MediaGroupDatapool
    {
        public enum MediaType
        {
            Video = 1,
            Audio = 2
        }

        /// <summary>
        /// Maps a native handle to its group; Add sets each group's MediaHandle to its key.
        /// </summary>
        private static Dictionary<IntPtr, MediaGroupEx> SendCtrlModelList = new Dictionary<IntPtr, MediaGroupEx>();
        static object m_lock = new object();

        public static void Add(IntPtr HandleId, MediaGroupEx oGroupModel)
        {
            lock (m_lock)
            {
                oGroupModel.MediaHandle = HandleId;
                // GetMediaGroupEx takes m_lock again; C# locks are reentrant on the same thread,
                // so this nested call does not deadlock.
                MediaGroupEx oModel = GetMediaGroupEx(oGroupModel.GroupName);
                if (oModel != null)
                {
                    // Replacing by name: with group "A" under handle 1, Add(handle 2, a new "A")
                    // drops key 1 and stores key 2.
                    SendCtrlModelList.Remove(oModel.MediaHandle);
                }
                // Without this check Dictionary.Add would throw on an existing key; any group
                // already stored under HandleId is replaced.
                if (SendCtrlModelList.ContainsKey(HandleId))
                {
                    SendCtrlModelList.Remove(HandleId);
                }
                SendCtrlModelList.Add(HandleId, oGroupModel);
            }
        }

        public static void Remove(IntPtr HandleId)
        {
            lock (m_lock)
            {
                if (SendCtrlModelList.ContainsKey(HandleId))
                {
                    MediaGroupEx oModel = SendCtrlModelList[HandleId];
                    if (oModel != null)
                    {
                        // The lists are cleared on the stored instance, so anyone still holding
                        // this group sees it empty.
                        oModel.ConsumerModelList.Clear();
                        oModel.PeerModelList.Clear();
                    }
                    SendCtrlModelList.Remove(HandleId);
                }
            }
        }

        public static MediaGroupEx GetModelbyId(IntPtr HandleId)
        {
            MediaGroupEx oGroupModel = null;
            lock (m_lock)
            {
                if (SendCtrlModelList.ContainsKey(HandleId))
                {
                    oGroupModel = SendCtrlModelList[HandleId];
                }
            }
            return oGroupModel;
        }

        public static MediaGroupEx GetModelbyUserData(IntPtr UserData)
        {
            MediaGroupEx oModel = null;
            lock (m_lock)
            {
                // If several groups share a UserData, whichever the dictionary yields first is
                // returned; that order is not defined.
                var x = from m in SendCtrlModelList.Values where m.UserData == UserData select m;
                if (x != null && x.Count() > 0)
                {
                    oModel = x.First();
                }
            }
            return oModel;
        }

        public static void Clear()
        {
            lock (m_lock)
            {
                SendCtrlModelList.Clear();
            }
        }
        public static List<MediaGroupEx> GetAllModel()
        {
            List<MediaGroupEx> oAllModel = new List<MediaGroupEx>();
            lock (m_lock)
            {
                if (SendCtrlModelList.Count() > 0)
                {
                    oAllModel.AddRange(SendCtrlModelList.Values.ToList<MediaGroupEx>());
                }
            }
            return oAllModel;
        }

        public static List<MediaGroupEx> GetSendVideoModelList()
        {
            List<MediaGroupEx> oVideoModelList = new List<MediaGroupEx>();
            lock (m_lock)
            {
                // Only producing groups that are not paused count as senders.
                var x = from m in SendCtrlModelList.Values where m.isVideoProduct == true && m.isVideoProductPause==false select m;
                if (x != null && x.Count() > 0)
                {
                    oVideoModelList.AddRange(x);
                }
            }
            return oVideoModelList;
        }

        public static List<MediaGroupEx> GetSendAudioModelList()
        {
            List<MediaGroupEx> oAudioModelList = new List<MediaGroupEx>();
            lock (m_lock)
            {
                var x = from m in SendCtrlModelList.Values where m.isAudioProduct == true && m.isAudioProductPause==false select m;
                if (x != null && x.Count() > 0)
                {
                    oAudioModelList.AddRange(x);
                }
            }
            return oAudioModelList;
        }

        public static MediaGroupEx GetMediaGroupEx(string GroupName)
        {
            MediaGroupEx oModel = null;
            lock (m_lock)
            {
                var x = from m in SendCtrlModelList.Values where m.GroupName == GroupName select m;
                if (x != null && x.Count() > 0)
                {
                    oModel = x.First();
                }
            }
            return oModel;
        }

        public static List<MediaGroupEx> GetMediaGroupExList(MediaType bMediaType)
        {
            List<MediaGroupEx> oModelList = new List<MediaGroupEx>();
            lock (m_lock)
            {
                // Any value other than Audio, including undefined casts, takes the video filter.
                if (bMediaType == MediaType.Audio)
                {
                    var x = from m in SendCtrlModelList.Values where m.isAudioProduct == true && m.isAudioProductPause==false select m;
                    if (x != null && x.Count() > 0)
                    {
                        oModelList.AddRange(x);
                    }
                }
                else
                {
                    var x = from m in SendCtrlModelList.Values where m.isVideoProduct == true && m.isVideoProductPause == false select m;
                    if (x != null && x.Count() > 0)
                    {
                        oModelList.AddRange(x);
                    }
                }
            }
            return oModelList;
        }

        public static void AddPeer(IntPtr HandleId, PeerModel oPeerModel)
        {
            lock (m_lock)
            {
                if (SendCtrlModelList.ContainsKey(HandleId))
                {
                    MediaGroupEx oModel = SendCtrlModelList[HandleId];
                    if (oModel != null && oModel.PeerModelList != null)
                    {
                        // Peers are unique by id; a duplicate id is ignored and does not replace
                        // the stored peer, unlike UpdatePeer.
                        var x = from m in oModel.PeerModelList where m.id == oPeerModel.id select m;
                        if (x != null && x.Count() <= 0)
                        {
                            oModel.PeerModelList.Add(oPeerModel);
                        }
                    }
                }
            }
        }

        public static void UpdatePeer(IntPtr HandleId, PeerModel oPeerModel)
        {
            lock (m_lock)
            {
                if (SendCtrlModelList.ContainsKey(HandleId))
                {
                    MediaGroupEx oModel = SendCtrlModelList[HandleId];
                    if (oModel != null && oModel.PeerModelList != null)
                    {
                        var x = from m in oModel.PeerModelList where m.id == oPeerModel.id select m;
                        if (x != null || x.Count() > 0)
                        {
                            // ToList snapshots the matches before removal, since removing while
                            // enumerating the deferred query would throw. The new peer is then
                            // appended, so an updated peer moves to the end of the list.
                            foreach (var oTemp in x.ToList<PeerModel>())
                            {
                                oModel.PeerModelList.Remove(oTemp);
                            }

                            oModel.PeerModelList.Add(oPeerModel);
                        }
                        else
                        {
                            oModel.PeerModelList.Add(oPeerModel);
                        }
                    }
                }
            }
        }

        public static void RemovePeer(IntPtr HandleId, string peerId)
        {
            lock (m_lock)
            {
                if (SendCtrlModelList.ContainsKey(HandleId))
                {
                    MediaGroupEx oModel = SendCtrlModelList[HandleId];
                    if (oModel != null)
                    {
                        if (oModel.PeerModelList != null)
                        {
                            var x = from m in oModel.PeerModelList where m.id == peerId select m;
                            if (x != null && x.Count() > 0)
                            {
                                foreach (var oTemp in x.ToList<PeerModel>())
                                {
                                    oModel.PeerModelList.Remove(oTemp);
                                }
                            }
                        }

                        // Consumers whose peerId matches are removed along with the peer, so no
                        // consumer stays tied to a peer that has left.
                        if (oModel.ConsumerModelList != null)
                        {
                            var x = from m in oModel.ConsumerModelList where m.peerId == peerId select m;
                            if (x != null && x.Count() > 0)
                            {
                                foreach (var oTemp in x.ToList<ConsumerModel>())
                                {
                                    oModel.ConsumerModelList.Remove(oTemp);
                                }
                            }
                        }
                    }
                }
            }
        }

        public static void AddConsumer(IntPtr HandleId, ConsumerModel oConsumerModel)
        {
            lock (m_lock)
            {
                if (SendCtrlModelList.ContainsKey(HandleId))
                {
                    MediaGroupEx oModel = SendCtrlModelList[HandleId];
                    if (oModel != null && oModel.ConsumerModelList != null)
                    {
                        // Consumers are unique by id; a second add with the same id is ignored.
                        var x = from m in oModel.ConsumerModelList where m.id == oConsumerModel.id select m;
                        if (x != null && x.Count() <= 0)
                        {
                            oModel.ConsumerModelList.Add(oConsumerModel);
                        }
                    }
                }
            }
        }

        public static void UpdateConsumer(IntPtr HandleId, ConsumerModel oConsumerModel)
        {
            lock (m_lock)
            {
                // An exception while matching, such as a consumer with no RtpParameters or an
                // empty encodings list, is caught and leaves the list unchanged.
                try
                {
                    if (SendCtrlModelList.ContainsKey(HandleId))
                    {
                        MediaGroupEx oModel = SendCtrlModelList[HandleId];
                        if (oModel != null && oModel.ConsumerModelList != null)
                        {
                            // Matches existing consumers by whether their encodings contain the
                            // new consumer's first encoding, not by id, using the equality of that
                            // encoding type.
                            var x = from m in oModel.ConsumerModelList where m.RtpParameters.encodings.Contains(oConsumerModel.RtpParameters.encodings[0]) select m;
                            if (x != null || x.Count() > 0)
                            {
                                foreach (var oTemp in x.ToList<ConsumerModel>())
                                {
                                    oModel.ConsumerModelList.Remove(oTemp);
                                }

                                oModel.ConsumerModelList.Add(oConsumerModel);
                            }
                            else
                            {
                                oModel.ConsumerModelList.Add(oConsumerModel);
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        public static void RemoveConsumer(IntPtr HandleId, string ConsumerId)
        {
            lock (m_lock)
            {
                if (SendCtrlModelList.ContainsKey(HandleId))
                {
                    MediaGroupEx oModel = SendCtrlModelList[HandleId];

                    if (oModel != null && oModel.PeerModelList != null)
                    {
                        // Removes every consumer with this id, not just the first.
                        var x = from m in oModel.ConsumerModelList where m.id == ConsumerId select m;
                        if (x != null && x.Count() > 0)
                        {
                            foreach (var oTemp in x.ToList<ConsumerModel>())
                            {
                                oModel.ConsumerModelList.Remove(oTemp);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the groups in dictionary order and returns the first consumer whose producerId
        /// equals productId, or null if none matches.
        /// </summary>
        public static ConsumerModel GetConsumerModel(string productId)
        {
            ConsumerModel oModel = null;
            lock (m_lock)
            {
                foreach (MediaGroupEx oGroupModel in SendCtrlModelList.Values)
                {
                    if (oGroupModel.ConsumerModelList != null)
                    {
                        foreach (ConsumerModel oTemp in oGroupModel.ConsumerModelList)
                        {
                            if (oTemp.producerId == productId)
                            {
                                oModel = oTemp;
                                break;
                            }
                        }
                    }
                    // Ends the outer loop once a match is found; the inner break only leaves the
                    // consumer loop.
                    if (oModel != null)
                    {
                        break;
                    }
                }
            }
            return oModel;
        }

        #region Extend for Property
        /// <summary>
        /// Number of registered handles, read under the lock.
        /// </summary>
        public static int Count
        {
            get
            {
                int iCount = 0;
                lock (m_lock)
                {
                    iCount = SendCtrlModelList.Count();
                }
                return iCount;
            }
        }
        #endregion
    }
}
