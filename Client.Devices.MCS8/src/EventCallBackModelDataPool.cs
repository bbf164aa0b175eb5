/*
 * Thread-safe FIFO of event callbacks that collapses repeated GPS updates: a new event is dropped
 * while an earlier GPS event for the same vehicle DeviceId is still queued. Producers call Enqueue
 * and a consumer polls Dequeue, which returns null when the queue is empty. count reports the
 * current length under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;

namespace Client.Devices.MCS8
{
    public class EventCallBackModelDataPool
    {
        private static Queue<EventCallBackModel> EventCBList = new Queue<EventCallBackModel>();

        static object m_Lock = new object();
        public static void Enqueue(EventCallBackModel oEventCallBackModel)
        {
            lock (m_Lock)
            {
                // The new event's own type is not checked, only that it has a GPSVehicleModel, so
                // any such event whose DeviceId matches a queued GPS event is discarded.
                var x = from model in EventCBList where model.bEventCallBackModelType == Client.Comm.VideoEnum.EventCallBackModelType.GPS && oEventCallBackModel.GPSVehicleModel != null && model.GPSVehicleModel != null && model.GPSVehicleModel.DeviceId == oEventCallBackModel.GPSVehicleModel.DeviceId select model;
                if (x != null && x.Count() > 0)
                {
                    return;
                }
                EventCBList.Enqueue(oEventCallBackModel);
            }
        }

        public static EventCallBackModel Dequeue()
        {
            EventCallBackModel oGroupModel = null;
            lock (m_Lock)
            {
                if (EventCBList.Count > 0)
                {
                    oGroupModel = EventCBList.Dequeue();
                }
            }
            return oGroupModel;
        }

        public static int count()
        {
            int iCount = 0;
            lock (m_Lock)
            {
                iCount = EventCBList.Count();
            }
            return iCount;
        }

    }
}
