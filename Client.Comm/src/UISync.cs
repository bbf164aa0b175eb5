/*
 * Stores one ISynchronizeInvoke and queues actions onto its thread without waiting. Init must run
 * before the first Execute, since Execute uses Sync directly.
 */
using System;
using System.ComponentModel;

namespace Client.Comm
{
    /// <summary>
    /// 把后台线程的动作交给界面线程执行（Init 传入主窗体）。
    /// </summary>
    public static class UISync
    {
        private static ISynchronizeInvoke Sync;

        public static void Init(ISynchronizeInvoke sync) { Sync = sync; }

        public static void Execute(Action action)
        {
            Sync.BeginInvoke(action, null);
        }
    }
}
