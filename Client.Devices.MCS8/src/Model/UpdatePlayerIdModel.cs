/*
 * Pairs an old and a new player pointer so one player id can be replaced with another.
 */
using System;

namespace Client.Devices.MCS8.Model
{
    public class UpdatePlayerIdModel
    {
        public IntPtr oldPlayerId { get; set; }
        public IntPtr newPlayerId { get; set; }
    }
}
