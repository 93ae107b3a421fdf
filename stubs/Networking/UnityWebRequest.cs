// Stands in for UnityEngine.Networking (UnityWebRequest, DownloadHandlerBuffer,
// UnityWebRequestAsyncOperation): a real HTTP GET, done at once inside SendWebRequest, so the
// operation it returns is already done.
// Setting: the environment variable UNITY_WEB_REDIRECT (e.g. http://127.0.0.1:8123) replaces the
// scheme, host and port of every request URL, keeping path and query; the code's URLs stay as written.
using System;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient();

        string url;
        public DownloadHandlerBuffer downloadHandler = new DownloadHandlerBuffer();
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public string error { get; private set; }

        public static UnityWebRequest Get(string url)
        {
            return new UnityWebRequest { url = url };
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            string target = url;
            string redirect = Environment.GetEnvironmentVariable("UNITY_WEB_REDIRECT");
            try
            {
                if (!string.IsNullOrEmpty(redirect))
                    target = redirect.TrimEnd('/') + new Uri(url).PathAndQuery;
                using (HttpResponseMessage response = client.GetAsync(target).GetAwaiter().GetResult())
                {
                    downloadHandler.text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    if ((int)response.StatusCode >= 400)
                    {
                        isHttpError = true;
                        error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = e.Message;
            }
            UnityWebRequestAsyncOperation operation = new UnityWebRequestAsyncOperation();
            operation.isDone = true;
            return operation;
        }

        // Lets go of the body received.
        public void Dispose() => downloadHandler = null;
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    public class DownloadHandlerBuffer
    {
        /// <summary>The body received, empty until a response arrives.</summary>
        public string text = "";
    }
}
