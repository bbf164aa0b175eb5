/*
 * UploadFilePos records a resumable upload position for a device file, UploadFileStatus holds a
 * device's upload state, and UserInfo holds a user's id, name, type, role, permissions, EnterId
 * and GroupId.
 */
using Client.Devices.MCS8.Model;
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class UploadFilePos
    {
        public string devId { get; set; }

        public string path { get; set; }  // 文件路径

        /// <summary>
        /// pos is an int, so resume offsets stop at int.MaxValue, about 2 GB.
        /// </summary>
        public int pos { get; set; }   // 断点续传位置

        public int status { get; set; }
    }

    public class UploadFileStatus
    {
        public string devId { get; set; }  // 设备ID 

        public int status { get; set; } // 状态， 1：正在上传（不能下次没有完成，还在排队，等待） 2：上传完成 3. 被取消
    }

    public class UserInfo
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public int UserType { get; set; }

        public string UserRole { get; set; }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public IList<string> UserPermission { get; set; }

        public int EnterId { get; set; }

        public int GroupId { get; set; }
    }
}
