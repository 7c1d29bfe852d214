/*
 * Wraps the launcher's HTTP calls, which fetch page text with browser-like headers and download
 * images. DownloadImage catches every failure and returns a 1x1 bitmap. Get catches WebException
 * and returns either an error page body or an empty string, so callers must treat those values as
 * nothing received.
 */
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Drawing;


namespace Lanucher_GMP
{
    public class Web
    {
        public const string GMP_HEADER = "gothic-multiplayer.com";
        public const string GMP_MAIN = "http://gothic-multiplayer.com";
        public const string GMP_SERVERS = "http://gothic-multiplayer.com/en/component/srvlist?";
        public const string GMP_EMPTY_IMAGE = "http://gothic-multiplayer.com/images/categories/gmpanysrv.png";
        public static string TypeBrowser = "Mozilla/5.0 (Windows NT 6.1; rv:38.0) Gecko/20100101 Firefox/38.0";

        /// <summary>
        /// A null or empty URL returns the placeholder without making any request.
        /// </summary>
        public static Image DownloadImage(string url)
        {
            if (string.IsNullOrEmpty(url))
                return new Bitmap(1, 1);
            try
            {
                var webRequest = (HttpWebRequest)WebRequest.Create(url);
                using (var webResponse = (HttpWebResponse)webRequest.GetResponse())
                using (var stream = webResponse.GetResponseStream())
                    return Image.FromStream(stream);
            }
            catch
            {
                return new Bitmap(1, 1);
            }
        }

        public class SendRequest
        {
            /// <summary>
            /// Each call creates a new cookie container, so cookies last only for this one request.
            /// Exceptions other than WebException reach the caller.
            /// </summary>
            public static string Get(string url)
            {
                string strResponse = string.Empty;
                try
                {
                    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);

                    webRequest.CookieContainer = new CookieContainer();
                    webRequest.Method = "GET";
                    // A null proxy sends the request directly, bypassing any system proxy. The
                    // timeout of 10000 ms limits the wait for the response to ten seconds.
                    webRequest.Proxy = null;
                    webRequest.Timeout = 10000;
                    webRequest.KeepAlive = true;
                    webRequest.AutomaticDecompression = DecompressionMethods.GZip;

                    // The Host header is set to the constant, whatever host the URL names.
                    webRequest.Host = GMP_HEADER;
                    webRequest.UserAgent = TypeBrowser;
                    webRequest.Accept = "application/json, text/javascript;q=0.9, */*;q=0.5";
                    webRequest.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
                    webRequest.Headers.Add("Accept-Encoding", "gzip, deflate");
                    webRequest.Headers.Add("Accept-Language", "en-US,en;q=0.8,en-US;q=0.5,en;q=0.3");
                    webRequest.Headers.Add("Cache-Control", "no-cache");
                    webRequest.Referer = GMP_MAIN;

                    HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    strResponse = sr.ReadToEnd();
                    response.Close();
                    sr.Close();
                }
                catch (WebException e)
                {
                    // For an HTTP error status, the body of the error page is returned as if it
                    // were content. Other failures, such as timeouts, leave the empty string.
                    if (e.Status == WebExceptionStatus.ProtocolError)
                    {
                        WebResponse errorResponse = e.Response;
                        using (StreamReader reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            strResponse = reader.ReadToEnd();
                        };
                    }
                }

                return strResponse;
            }
        }
    }
}
