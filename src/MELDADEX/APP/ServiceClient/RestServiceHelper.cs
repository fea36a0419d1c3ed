using System;
using System.Net;

namespace MELDADEX.APP.ServiceClient
{
    /// <summary>
    /// Calls to the store's REST service.
    /// </summary>
    public static class RestServiceHelper
    {
        /// <summary>Time a health check waits for the service, in milliseconds.</summary>
        private const int TIMEOUT_MS = 5000;

        /// <summary>
        /// Whether the service at <paramref name="serverUrl"/> answers: true when a GET of the
        /// address returns a success status within five seconds.
        /// </summary>
        public static bool CheckServerHealth(string serverUrl)
        {
            Uri l_Uri;
            if (string.IsNullOrEmpty(serverUrl) || !Uri.TryCreate(serverUrl.Trim(), UriKind.Absolute, out l_Uri)) return false;
            try
            {
                HttpWebRequest l_Request = (HttpWebRequest)WebRequest.Create(l_Uri);
                l_Request.Method = "GET";
                l_Request.Timeout = TIMEOUT_MS;
                using (HttpWebResponse l_Response = (HttpWebResponse)l_Request.GetResponse())
                {
                    int l_Status = (int)l_Response.StatusCode;
                    return l_Status >= 200 && l_Status < 300;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
