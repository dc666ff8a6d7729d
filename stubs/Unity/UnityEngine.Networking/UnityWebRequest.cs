// Stand-in for UnityEngine.Networking.UnityWebRequest, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    /// <summary>
    /// One HTTP request, sent over HttpClient. SendWebRequest starts it in the background; isDone,
    /// result, responseCode, error and the download handler tell the outcome.
    /// </summary>
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";
        public const string kHttpVerbPUT = "PUT";
        public const string kHttpVerbDELETE = "DELETE";

        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError,
            DataProcessingError
        }

        private static readonly HttpClient Client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        private readonly Dictionary<string, string> _requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _responseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private UnityWebRequestAsyncOperation _operation;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        private UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url;
            this.method = method;
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        public UploadHandler uploadHandler { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        /// <summary>Seconds before the request is given up; 0 waits without limit.</summary>
        public int timeout { get; set; }
        public Result result { get; private set; } = Result.InProgress;
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isDone => _operation != null && _operation.isDone;

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        }

        public static UnityWebRequest Delete(string uri)
        {
            return new UnityWebRequest(uri, kHttpVerbDELETE);
        }

        public void SetRequestHeader(string name, string value)
        {
            _requestHeaders[name] = value;
        }

        public string GetResponseHeader(string name)
        {
            return _responseHeaders.TryGetValue(name, out string value) ? value : null;
        }

        /// <summary>Starts the request; the returned operation is done once it has finished.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (_operation != null)
                throw new InvalidOperationException("UnityWebRequest has already been sent; create a new one.");
            _operation = new UnityWebRequestAsyncOperation(this);
            // The request runs on a thread-pool thread, so result, error and isDone change off the
            // main thread. Unity reports them on the main thread.
            Task.Run(SendAsync);
            return _operation;
        }

        private async Task SendAsync()
        {
            try
            {
                using var message = new HttpRequestMessage(new HttpMethod(method), url);
                if (uploadHandler?.data != null)
                    message.Content = new ByteArrayContent(uploadHandler.data);
                foreach (KeyValuePair<string, string> header in _requestHeaders)
                {
                    if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value) && message.Content != null)
                    {
                        message.Content.Headers.Remove(header.Key);
                        message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }

                using var cancel = timeout > 0 ? new CancellationTokenSource(TimeSpan.FromSeconds(timeout)) : new CancellationTokenSource();
                using HttpResponseMessage response = await Client.SendAsync(message, cancel.Token).ConfigureAwait(false);
                responseCode = (long)response.StatusCode;
                foreach (var header in response.Headers)
                    _responseHeaders[header.Key] = string.Join(", ", header.Value);
                foreach (var header in response.Content.Headers)
                    _responseHeaders[header.Key] = string.Join(", ", header.Value);
                byte[] body = await response.Content.ReadAsByteArrayAsync(cancel.Token).ConfigureAwait(false);
                downloadHandler?.ReceiveData(body);
                if (response.IsSuccessStatusCode)
                {
                    result = Result.Success;
                }
                else
                {
                    error = $"HTTP/{response.Version} {responseCode} {response.ReasonPhrase}";
                    result = Result.ProtocolError;
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException || e is UriFormatException || e is InvalidOperationException)
            {
                error = e is OperationCanceledException ? "Request timeout" : e.Message;
                result = Result.ConnectionError;
            }
            finally
            {
                _operation.Finish();
            }
        }

        /// <summary>
        /// The request keeps running if it has already been sent. Unity's Dispose also aborts an
        /// unfinished request.
        /// </summary>
        public void Dispose()
        {
            uploadHandler?.Dispose();
            downloadHandler?.Dispose();
        }
    }
}
