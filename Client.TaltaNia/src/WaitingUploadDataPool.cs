/*
 * Holds files read from the database that wait for a free upload slot, in a static list where
 * Mp4FilePath acts as the key and every access takes one lock. DoUploadFile adds entries each
 * pass, with Add ignoring a path already present, and deletes an entry by path right before
 * starting its transfer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm.Model;

namespace Client.TaltaNia
{
    public class WaitingUploadDataPool
    {
        private static List<FileModel> UploadFileList = new List<FileModel>();
        
         private static Object m_lock = new Object();

         public static void Add(FileModel oFileModel)
         {
             lock (m_lock)
             {
                 var lstModel = from m in UploadFileList where (m.Mp4FilePath == oFileModel.Mp4FilePath) select m;
                 if ((lstModel == null) || (lstModel.Count() <= 0))
                 {
                     UploadFileList.Add(oFileModel);
                 }
             }
         }

         /// <summary>
         /// Replaces the first model with the same path, or appends when none matches, so the new
         /// model always ends up last in the list.
         /// </summary>
         public static void Update(FileModel oFileModel)
         {
             lock (m_lock)
             {
                 var lstModel = from m in UploadFileList where (m.Mp4FilePath == oFileModel.Mp4FilePath) select m;
                 if ((lstModel != null) && (lstModel.Count() > 0))
                 {
                     var delModel = lstModel.First();
                     UploadFileList.Remove(delModel);
                 }
                 UploadFileList.Add(oFileModel);
             }
         }

         /// <summary>
         /// Removes only the first match; the break also matters because lstModel is a deferred
         /// query over UploadFileList, and going on with it after Remove would throw for a modified
         /// collection.
         /// </summary>
         public static void Delete(String filePath)
         {
             lock (m_lock)
             {
                 var lstModel = from m in UploadFileList where (m.Mp4FilePath == filePath) select m;
                 if ((lstModel != null) && (lstModel.Count() > 0))
                 {
                     foreach (var m in lstModel)
                     {
                         UploadFileList.Remove(m);
                         break;
                     }
                 }
             }
         }

         /// <summary>
         /// Returns a new list of the entries, so DoUploadFile can loop over it while Delete
         /// changes the pool.
         /// </summary>
         public static List<FileModel> GetAllModelList()
         {
             List<FileModel> lstFileModel = new List<FileModel>();
             lock (m_lock)
             {
                 foreach (var item in UploadFileList)
                 {
                     lstFileModel.Add(item);
                 }
             }
             return lstFileModel;
         }

         public static Boolean Exist(string filePath)
         {
             Boolean flag = false;
             Int32 iRet = 0;
             lock (m_lock)
             {
                 iRet = (from m in UploadFileList where (m.Mp4FilePath == filePath) select m).Count(); 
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
                 iRet = UploadFileList.Count();
             }
             return iRet;
         } }
    
    }
}
