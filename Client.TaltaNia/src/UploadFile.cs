/*
 * Runs the background upload of local media files to an FTP server through the native libdevsdk
 * transfer call, and turns the SDK's callbacks into events for the rest of the client. Start
 * launches two background threads: one polls every five seconds, pulls pending files from DataDb
 * into WaitingUploadDataPool and starts transfers, moving each file from the waiting pool into
 * UploadDataPool; the other drains FileModelQueue and raises OnFileModelFileBack. The native
 * callback DoUploadMsgBack finds the model by the Id passed as user data, updates pool and
 * database state on completion, failure or progress, and queues a FileModelEx. FileModelQueue is
 * shared by the callback, its completion task and the drain thread under m_lock.
 */
using Client.Comm;
using Client.Comm.Model;
using static Client.Comm.VideoEnum;
using Client.Data;
using Client.Devices.Interface;
using Client.TaltaNia.dsSdk;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Client.TaltaNia
{
    public class UploadFile
    {
        /// <summary>
        /// Signature of OnFileModelFileBack; handlers receive the model together with the message
        /// type and its payload.
        /// </summary>
        public delegate void FileModelFileBackDelegate(FileModelEx oFileModel);

        /// <summary>
        /// Pairs a model with the SDK message type that produced it; objEx holds the decoded UTF-8
        /// message string for completion and failure, and a TransportFileInfo struct for progress.
        /// </summary>
        public class FileModelEx
        {
            public FileModel oFileModel { get; set; }
            public Object objEx { get; set; }
            /// <summary>
            /// Keeps the command message type until DoUploadMsgBack overwrites it with the
            /// callback's type.
            /// </summary>
            public libdevsdk.eDEV_SDK_MSG msgType = libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_COMMAND_MSG;
        }

        /// <summary>
        /// Raised only on the queue drain thread, at most one event per second, never from the
        /// native callback directly.
        /// </summary>
        public static event FileModelFileBackDelegate OnFileModelFileBack = null;

        /// <summary>
        /// Written by the native callback and its completion task, read by DoFileModelQueueThread;
        /// every Enqueue and Dequeue holds m_lock.
        /// </summary>
        private static Queue<FileModelEx> FileModelQueue = new Queue<FileModelEx>();

        private static Object m_lock = new Object();

        private static Thread FileModelQueueThread = null;

        private static Thread UploadFileThread = null;

        /// <summary>
        /// The static field keeps the delegate reachable for as long as native code may call it; a
        /// delegate created inline for the call could be collected while transfers are still
        /// running.
        /// </summary>
        private static libdevsdk.message_cb_fun UploadMsgBack = DoUploadMsgBack; 

         /// <summary>
         /// Each thread is created only while its field is null, so repeated calls start no
         /// duplicates; both are background threads and do not keep the process alive.
         /// </summary>
         public static void Start()
         {
             if (UploadFileThread == null)
             {
                 UploadFileThread = new Thread(DoUploadFile);
                 UploadFileThread.IsBackground = true;
                 UploadFileThread.Start();
             }
             if (FileModelQueueThread == null)
             {
                 FileModelQueueThread = new Thread(DoFileModelQueueThread);
                 FileModelQueueThread.IsBackground = true;
                 FileModelQueueThread.Start();
             }
         }

         private static void Stop()
         {
             if (UploadFileThread != null)
             {
                 UploadFileThread.Abort();
                 UploadFileThread = null;
             }
             if (FileModelQueueThread != null)
             {
                 FileModelQueueThread.Abort();
                 FileModelQueueThread = null;
             }
         }
        
          /// <summary>
          /// Endless polling loop, one pass every five seconds; an exception is logged and the next
          /// pass starts after the same sleep.
          /// </summary>
          private static void DoUploadFile()
         {
             while (true)
             {
                 try
                 {
                     // New work is only looked at while fewer transfers are active than the
                     // configured UploadCount.
                     if (UploadDataPool.Count < LocalConfig.RunConfig.UploadCount)
                     {
                         List<FileModel> lstModel = null;
                         // The database is queried only while the waiting pool is also below
                         // UploadCount; the status list leaves out UploadOK, so finished files are
                         // not fetched again, while UploadError rows come back for another try.
                         if (WaitingUploadDataPool.Count < LocalConfig.RunConfig.UploadCount)
                         {
                             lstModel = DataDb.GetAllUploadFileList(new List<UploadStatus>() { UploadStatus.ParseOk, UploadStatus.InitUpload, UploadStatus.Uploading, UploadStatus.UploadError, UploadStatus.ReStartUpload }, 1, 10000);
                             if (lstModel != null)
                             {
                                 foreach (var item in lstModel)
                                 {
                                     // A row whose file no longer exists on disk is deleted from
                                     // the database and skipped.
                                     if (!System.IO.File.Exists(item.Mp4FilePath))
                                     {
                                         DataDb.Delete(item.Mp4FilePath);
                                         continue;
                                     }
                                     // Files already transferring are not queued again;
                                     // WaitingUploadDataPool.Add also drops a path it already
                                     // holds.
                                     if (!UploadDataPool.Exist(item.Mp4FilePath))
                                     {
                                         WaitingUploadDataPool.Add(item);
                                     }
                                 }
                             }
                         }
                         // Works on a snapshot of the waiting pool, so Delete inside the loop does
                         // not disturb the enumeration.
                         List<FileModel> lstModel2 = WaitingUploadDataPool.GetAllModelList();
                         if (lstModel2 != null)
                         {
                             foreach (var item in lstModel2)
                             {
                                 if (!UploadDataPool.Exist(item.Mp4FilePath))
                                 {
                                     Int32 ssl = 0;
                                     // The native call takes the SSL choice as an integer, 1 for
                                     // on and 0 for off.
                                     if (LocalConfig.RunConfig.bFtpServer.ssl)
                                     {
                                         ssl = 1;
                                     }
                                     // An unknown file type is resolved from the path once and
                                     // stored on the model, where the completion report later
                                     // reads it.
                                     if (item.FileType == FileType.Unkown)
                                     {
                                         FileType fType = Utils.GetFileType(item.Mp4FilePath);
                                         item.FileType = fType;
                                     }
                                     String basePath = "unkown";
                                     // Picks the server folder: m4v and video both go under video,
                                     // and any type not listed keeps the literal unkown.
                                     switch (item.FileType)
                                     {

                                         case FileType.m4v:
                                         case FileType.video:
                                             basePath = "video";
                                             break;
                                         case FileType.image:
                                             basePath = "image";
                                             break;
                                         case FileType.audio:
                                             basePath = "audio";
                                             break;
                                     }

                                     FileInfo oFileInfo = new FileInfo(item.Mp4FilePath);
                                     if (oFileInfo != null)
                                     {
                                         // Id 0 means no handle yet; the callback finds the model
                                         // by this Id in UploadDataPool, so both must be set before
                                         // the native call.
                                         if (item.Id == 0)
                                         {
                                             item.Id = Utils.GetUserData();
                                         }
                                         // The remote folder is DevId, then the type folder, then
                                         // the file date as yyyyMMdd and the hour as HH joined by
                                         // an underscore, so files from one device and hour share
                                         // a folder.
                                         String timeStr = item.FileDateTime.ToString("yyyyMMdd") + "_" + item.FileDateTime.ToString("HH");
                                         String path = item.DevId + "/" + basePath + "/" + timeStr;
                                         item.ftpPath = "/" + path + "/" + oFileInfo.Name;
                                         // Collapses the doubled slash an empty DevId produces:
                                         // path /image/D_H gives ftpPath //image/D_H/a.jpg, which
                                         // becomes /image/D_H/a.jpg.
                                         item.ftpPath = item.ftpPath.Replace("//","/");
                                         UploadDataPool.Add(item.Id, item);
                                         // Removed from the waiting pool once it is registered as
                                         // active, so the file sits in only one pool.
                                         WaitingUploadDataPool.Delete(item.Mp4FilePath);
                                         // The model Id is passed as user data and comes back as
                                         // FileModelId in DoUploadMsgBack; path is the remote
                                         // folder, without the leading slash that ftpPath has.
                                         libdevsdk.MCS8_LIBDEVSDK_API_UploadFileContinueTransmit(ssl, item.Mp4FilePath, path, oFileInfo.Name, LocalConfig.RunConfig.bFtpServer.Address, LocalConfig.RunConfig.bFtpServer.Port, LocalConfig.RunConfig.bFtpServer.UserName, LocalConfig.RunConfig.bFtpServer.Password, UploadMsgBack, item.Id, 1);
                                         // A fixed limit of 10 active transfers ends this pass;
                                         // UploadCount itself is checked only once per pass,
                                         // before the loop.
                                         if (UploadDataPool.Count >= 10)
                                         {
                                             break;
                                         }
                                     }
                                 }
                             }
                         }
                     }
                 }
                 catch (Exception ex)
                 {
                     Client.Comm.LogManager.WriteErrorLog(ex.Message);
                 }
                 Thread.Sleep(5000);
             }
         }

           /// <summary>
           /// Called by the native SDK for each transfer message. The model is looked up by the Id
           /// given as user data and may be null once the transfer has left UploadDataPool; each
           /// upload case below guards on that.
           /// </summary>
           private static Int32 DoUploadMsgBack(Int32 type, IntPtr msg, Int32 msglen, Int32 FileModelId, Int32 lparam2)
        {  
            try
            {
                {
                 
                    FileModel oFileModel = UploadDataPool.GetFileModel(FileModelId);
                    FileModelEx oFileModelEx = new FileModelEx();
                    oFileModelEx.oFileModel = oFileModel;
                    libdevsdk.eDEV_SDK_MSG _eDEV_SDK_MSG = (libdevsdk.eDEV_SDK_MSG)type;
                    oFileModelEx.msgType = _eDEV_SDK_MSG;
                    switch (_eDEV_SDK_MSG)
                    {
                        // Completion: the message bytes are copied and decoded here, inside the
                        // callback, and the rest runs on a Task so the callback returns without
                        // waiting for the database, server message and file deletion.
                        case libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_UPLOAD_FILE_COMPLETED:
                            {
                                byte[] msgBuffer = new byte[msglen];
                                Marshal.Copy(msg, msgBuffer, 0, msglen);
                                String retStr = System.Text.Encoding.UTF8.GetString(msgBuffer);
                                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
                                {
                                    if (oFileModel != null)
                                    {
                                        // Removing the entry first frees an upload slot; the
                                        // UploadOK status in the database keeps the file out of
                                        // the next query in DoUploadFile.
                                        UploadDataPool.Delete(FileModelId);
                                        oFileModel.UploadStatus = UploadStatus.UploadOK;
                                        DataDb.UpdateUpdateStatus(oFileModel.Mp4FilePath, UploadStatus.UploadOK);
                                        SaveDbFileInfo saveDb = new SaveDbFileInfo();
                                        saveDb.des = "";
                                        FileInfo _FileInfo = new FileInfo(oFileModel.Mp4FilePath);
                                        saveDb.fileLen = _FileInfo.Length;//文件大小
                                        saveDb.fileTime = oFileModel.FileDateTime;//文件时间
                                        saveDb.fType = (Int32)oFileModel.FileType;  //0：未知，1：图片，2：音频，3：视频，4：m4v（在不改变文件名的情况下能直接视频播放的视频文件）
                                        saveDb.gId = "";
                                        saveDb.lat = 0.0;
                                        saveDb.lng = 0.0;
                                        saveDb.lType = 0;
                                        saveDb.source = 2;
                                        saveDb.devId = oFileModel.DevId;
                                        // Server ip and port are filled only when connection info
                                        // with an ftp part is present; otherwise they keep their
                                        // defaults.
                                        if ((Utils.oConnecteInfo != null) && (Utils.oConnecteInfo.ftp != null))
                                        {
                                            saveDb.ip = Utils.oConnecteInfo.ftp.ip;  //文件服务器IP
                                            saveDb.port = Utils.oConnecteInfo.ftp.httpPort;   //文件服务器端口
                                        }
                                        saveDb.path = oFileModel.ftpPath;  //文件在服务器上的存储路径（http方式）
                                        saveDb.workNo = "";
                                        if (DataAccess.INetClient != null)
                                        {
                                            DataAccess.INetClient.SendMsg2Server("", "fileInfoUpload", saveDb,0);
                                        }
                                        // With UploadedDeleteFile set, the local file is removed,
                                        // then its folder too if no files remain in it; GetFiles
                                        // counts files only, and the non-recursive
                                        // Directory.Delete throws if subfolders remain, which the
                                        // catch absorbs.
                                        if (LocalConfig.RunConfig.UploadedDeleteFile)
                                        {
                                            if (System.IO.File.Exists(oFileModel.Mp4FilePath))
                                            {
                                                try
                                                {
                                                    String fileDirectory = "";
                                                    FileInfo _fileInfo = new FileInfo(oFileModel.Mp4FilePath);
                                                    if (_fileInfo != null)
                                                    {
                                                        fileDirectory = _fileInfo.DirectoryName;
                                                    }
                                                    System.IO.File.Delete(oFileModel.Mp4FilePath);
                                                    if (System.IO.Directory.GetFiles(fileDirectory).Length == 0)
                                                    {
                                                        System.IO.Directory.Delete(fileDirectory);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {

                                                }
                                            }
                                        }
                                        // Queued last, so subscribers hear of the completion only
                                        // after the database, server report and local cleanup
                                        // steps ran.
                                        lock (m_lock)
                                        {
                                            oFileModelEx.objEx = retStr;
                                            FileModelQueue.Enqueue(oFileModelEx);
                                        }
                                    }
                                });
                                task.Start();

                            }
                            break;
                        // Failure runs synchronously. The model in memory goes back to ParseOk
                        // while the database records UploadError; since DoUploadFile queries
                        // UploadError rows, the file is picked up again on a later pass once it
                        // leaves UploadDataPool here.
                        case libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_UPLOAD_FILE_FAILED:
                            {
                                byte[] msgBuffer = new byte[msglen];
                                Marshal.Copy(msg, msgBuffer, 0, msglen);
                                String retStr = System.Text.Encoding.UTF8.GetString(msgBuffer);
                                if (oFileModel != null)
                                {
                                    oFileModel.UploadStatus = UploadStatus.ParseOk;
                                    DataDb.UpdateUpdateStatus(oFileModel.Mp4FilePath, UploadStatus.UploadError);
                                    UploadDataPool.Delete(FileModelId);
                                    lock (m_lock)
                                    {
                                        oFileModelEx.objEx = retStr;
                                        FileModelQueue.Enqueue(oFileModelEx);
                                    }
                                }
                            }
                            break;
                        case libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_UPLOAD_FILE_PROGRESS:
                            {
                                // Progress arrives as a TransportFileInfo struct read straight
                                // from msg, not as a string.
                                libdevsdk.TransportFileInfo eveInfo = (libdevsdk.TransportFileInfo)Marshal.PtrToStructure(msg, typeof(libdevsdk.TransportFileInfo));
                                if (oFileModel != null)
                                {
                                    oFileModel.UploadStatus = VideoEnum.UploadStatus.Uploading;
                                    oFileModelEx.objEx = eveInfo;
                                    // Percent done, truncated: offset 512 of fileSize 2048 gives
                                    // 25. Only a value above the stored UpdatePos is queued, so at
                                    // most one event per whole percent reaches subscribers.
                                    int iUdpate = (int)(((double)eveInfo.offset / (double)eveInfo.fileSize) * 100);
                                    if ((iUdpate - oFileModelEx.oFileModel.UpdatePos) > 0)
                                    {
                                        oFileModelEx.oFileModel.UpdatePos = iUdpate;
                                        lock (m_lock)
                                        {
                                            FileModelQueue.Enqueue(oFileModelEx);
                                        }
                                    }
                                }
                            }
                            break;
                        case libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_DOWNLOAD_FILE_FAILED:
                            {
                                byte[] msgBuffer = new byte[msglen];
                                Marshal.Copy(msg, msgBuffer, 0, msglen);
                                String retStr = System.Text.Encoding.UTF8.GetString(msgBuffer);
                            }
                            break;
                        case libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_DOWNLOAD_FILE_COMPLETED:
                            {
                                byte[] msgBuffer = new byte[msglen];
                                Marshal.Copy(msg, msgBuffer, 0, msglen);
                                String retStr = System.Text.Encoding.UTF8.GetString(msgBuffer);
                            }
                            break;
                        // This message type is the only one answered with 1; every other path,
                        // including exceptions, ends with 0.
                        case libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_FTP_FILE_CONTINUE_TRANSMIT:
                            {
                                return 1;
                            }
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
             {
                 
            }
            return 0;
        }
            
         
          /// <summary>
          /// Takes at most one queued item per second, so a backlog of progress events drains one
          /// item per second.
          /// </summary>
          private static void DoFileModelQueueThread()
         {
             while (true)
             {
                 try
                 {
                     FileModelEx oFileModelEx = null;
                     lock (m_lock)
                     {
                         if (FileModelQueue.Count > 0)
                         {
                             oFileModelEx = FileModelQueue.Dequeue();
                         }
                     }
                    
                     if (oFileModelEx != null)
                     {
                         // Progress items are dropped when fileSize is not positive or no model
                         // was found; every other queued item is raised as it is.
                         if (libdevsdk.eDEV_SDK_MSG.DEV_SDK_MSG_UPLOAD_FILE_PROGRESS == oFileModelEx.msgType)
                         {
                            var prg = (libdevsdk.TransportFileInfo) oFileModelEx.objEx;
                             if (prg.fileSize > 0)
                             {
                                 if ((oFileModelEx.oFileModel != null) && (OnFileModelFileBack != null))
                                 {
                                     OnFileModelFileBack(oFileModelEx);
                                 }
                             }
                         }
                         else if (OnFileModelFileBack != null)
                         {
                             OnFileModelFileBack(oFileModelEx);
                         }
                     }
                 }
                 catch (Exception ex)
                 {

                 }
                 Thread.Sleep(1000);
             }
         }
    }
 }
