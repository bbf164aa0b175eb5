/*
 * Tracks the transfers currently handed to the native SDK, in a static dictionary keyed by the Id
 * passed as callback user data, with every access under one lock. UploadFile adds an entry just
 * before a transfer starts and looks it up from the SDK callback; completion or failure deletes
 * it, which frees a slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm;
using Client.Comm.Model;

namespace Client.TaltaNia
{
    public class  UploadDataPool
    {
        /// <summary>
        /// Key is the Id handed to the SDK, not the path, so Exist has to scan every value to match
        /// a path.
        /// </summary>
        private static Dictionary<Int32, FileModel> UploadFileList = new Dictionary<Int32, FileModel>();
        
         private static Object m_lock = new Object();

         /// <summary>
         /// Works as an upsert: an existing Id is overwritten by the new model instead of throwing
         /// as Dictionary.Add would on a duplicate key.
         /// </summary>
         public static void Add(Int32 uploadHandle, FileModel oFileModel)
         {
             lock (m_lock)
             {
                 if (UploadFileList.ContainsKey(uploadHandle))
                 {
                     UploadFileList[uploadHandle] = oFileModel;
                 }
                 else
                 {
                     UploadFileList.Add(uploadHandle, oFileModel);
                 }
             }
         }

         public static void Update(Int32 uploadHandle, FileModel oFileModel)
         {
             lock (m_lock)
             {
                 if (UploadFileList.ContainsKey(uploadHandle))
                 {
                     UploadFileList[uploadHandle] = oFileModel;
                 }
             }
         }

         public static void Delete(Int32 uploadHandle)
         {
             lock (m_lock)
             {
                 if (UploadFileList.ContainsKey(uploadHandle))
                 {
                     UploadFileList.Remove(uploadHandle);
                 }
             }
         }

         /// <summary>
         /// Writes progress onto the stored model; a pos of exactly 100 also marks it UploadOK,
         /// while any other value only sets UpdatePos.
         /// </summary>
         public static void UpdateUploadPos(Int32 uploadHandle,Int32 pos)
         {
             lock (m_lock)
             {
                 if (UploadFileList.ContainsKey(uploadHandle))
                 {
                    UploadFileList[uploadHandle].UpdatePos=pos;
                    if (pos == 100)
                    {
                         UploadFileList[uploadHandle].UploadStatus = VideoEnum.UploadStatus.UploadOK;
                     }
                 }
             }
         }

         /// <summary>
         /// Returns null when the Id is absent, for example after a completion or failure callback
         /// deleted it.
         /// </summary>
         public static FileModel GetFileModel(Int32 Id)
         {
             FileModel oFileModel = null;
             lock (m_lock)
             {
                 if (UploadFileList.ContainsKey(Id))
                 {
                     oFileModel = UploadFileList[Id];
                 }
             }
             return oFileModel;
         }

        public static List<FileModel> GetAllModelList()
         {
             List<FileModel> lstFileModel = new List<FileModel>();
             lock (m_lock)
             {
                 foreach (var item in UploadFileList.Values)
                 {
                     lstFileModel.Add(item);
                 }
             }
              return lstFileModel;
         }
        /// <summary>
        /// Linear scan over all values comparing Mp4FilePath by plain string equality; any match
        /// gives true.
        /// </summary>
        public static Boolean Exist(string filePath)
         {
             Boolean flag = false;
             Int32 iRet = 0;
             lock (m_lock)
             {
                 iRet = (from m in UploadFileList.Values where (m.Mp4FilePath == filePath) select m).Count(); 
                 if (iRet > 0)
                 {
                     flag = true;
                 }
             }
             return flag;
         }

         public static Int32 Count
         { get {
            Int32 iRet=0;
            lock (m_lock)
             {
                 iRet = UploadFileList.Values.Count();
             }
             return iRet;
         } }
    }
}
