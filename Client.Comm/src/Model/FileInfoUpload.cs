using System;

namespace Client.Comm.Model
{
    /// <summary>
    /// Upload metadata. fLen is an int, unlike SaveDbFileInfo.fileLen, which is a long, so very
    /// large files overflow here.
    /// </summary>
    public class FileInfoUpload
    {
        public DateTime fileTime { get; set; }
        public string ip { get; set; }
        public int fileLen { get; set; }
        public string path { get; set; }
        public double lng { get; set; }
        public double lat { get; set; }
        public string devId { get; set; }
        public int fType { get; set; }//文件类型 1 报警图片  2 报警录像  3 录音 4 告警文件 5 附件  6 通知文件
        public int lType { get; set; }//文件标签类型 
        public int signType { get; set; }//手动上传标记 
        public string peopleNo { get; set; }//执法记录仪  人员编号
        public string workNo { get; set; }//执法记录仪  执勤编号
        public string des { get; set; }//描述
    }
}
