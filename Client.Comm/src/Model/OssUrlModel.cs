/*
 * Holds the public and private URLs, in plain and http forms, for one stored object, along with
 * its relative path, expiry and content type.
 */
namespace Client.Comm.Model
{
    public class OssUrlModel
    {
        public string pubUrl { get; set; }
        public string privateUrl { get; set; }
        public string httpPrivateUrl { get; set; }
        public string httpPubUrl { get; set; }
        public string relativePath { get; set; }
        public string webUrlExpires { get; set; }
        public string contentType { get; set; }
    }
}
