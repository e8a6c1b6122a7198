// Stand-in for HttpHelper of the host's common library, which can't be had here: DownFile
// downloads for real.
using System.IO;
using System.Net;

namespace CA.Common {
    public class HttpHelper {
        /// <summary>
        /// Downloads url into localFile, making the file's folder where the path has one. The
        /// callers here pass the two trailing arguments empty; this stand-in does not use them.
        /// </summary>
        public void DownFile(string url, string localFile, string reserve1, string reserve2) {
            string folder = Path.GetDirectoryName(localFile);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            using (WebClient client = new WebClient()) {
                client.DownloadFile(url, localFile);
            }
        }
    }
}
