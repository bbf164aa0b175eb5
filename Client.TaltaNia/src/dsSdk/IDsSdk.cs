using System;
using System.Collections.Generic;

namespace Client.TaltaNia.dsSdk
{
    /// <summary>
    /// What a docking-station SDK offers: list the docked cameras and switch one to USB storage
    /// mode (CommInfo implements it over Mcs8CommonInf.dll).
    /// </summary>
    public interface IDsSdk
    {
        List<String> GetDeviceList();

        Boolean SetMSDC(String devId);
    }
}
