using System;
using System.Text;
using System.Net;
using System.IO;

namespace Data_Worker
{
    /// <summary>
    /// Uploads one local file to a single scale over FTP, with the scale's address given once at
    /// construction and reused for every upload.
    /// </summary>
    class FTP
    {
        public class FtpException : Exception
        {
            public FtpException(string message) : base(message) { }
            public FtpException(string message, Exception innerException) : base(message, innerException) { }
        }
        private string host = null;
        public FTP(string hostIP)
        {
            host = hostIP;
        }

        /// <summary>
        /// The remote name is appended to the host unescaped, and the file's bytes are sent as
        /// they are. Any failure is
        /// rewrapped with the same message, so the real cause is only in the inner exception.
        /// </summary>
        public void Login_And_Upload(string Local_File, string Remote_File)
        {
            try
            {
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create("ftp://" + host + "/" + Remote_File);
                reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
                reqFTP.Credentials = new NetworkCredential("admin", "admin");
                byte[] fileContents = File.ReadAllBytes(Local_File);
                // The content length is set before the request stream is opened, because the
                // length has to be known before any bytes are written.
                reqFTP.ContentLength = fileContents.Length;
                Stream requestStream = reqFTP.GetRequestStream();
                requestStream.Write(fileContents, 0, fileContents.Length);
                requestStream.Close();
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                Console.WriteLine("Upload File Complete, status {0}", response.StatusDescription);
                response.Close();
            }
            catch (Exception ex)
            {
                throw new FtpException("      Couldn't connect to Scale", ex);
            }
        }
    }
}
