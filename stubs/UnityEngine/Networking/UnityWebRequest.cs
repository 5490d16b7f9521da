// Stand-in for UnityEngine.Networking.UnityWebRequest and its download handlers: real HTTP(S) and file://
// requests in the background; the handler keeps the bytes (DownloadHandlerBuffer) or writes them to a file
// (DownloadHandlerFile).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public abstract class DownloadHandler : IDisposable
    {
        private volatile bool m_Done;

        public bool isDone
        {
            get { return m_Done; }
        }

        public virtual byte[] data
        {
            get { return null; }
        }

        internal abstract void Begin(long? resumeFrom);
        internal abstract void Receive(byte[] buffer, int count);

        internal virtual void Finish()
        {
            m_Done = true;
        }

        public virtual void Dispose()
        {
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        private readonly MemoryStream m_Stream = new MemoryStream();

        public override byte[] data
        {
            get
            {
                lock (m_Stream)
                    return m_Stream.ToArray();
            }
        }

        internal override void Begin(long? resumeFrom)
        {
        }

        internal override void Receive(byte[] buffer, int count)
        {
            lock (m_Stream)
                m_Stream.Write(buffer, 0, count);
        }
    }

    public sealed class DownloadHandlerFile : DownloadHandler
    {
        private readonly string m_Path;
        private readonly bool m_Append;
        private FileStream m_File;

        public DownloadHandlerFile(string path, bool append)
        {
            m_Path = path;
            m_Append = append;
        }

        internal override void Begin(long? resumeFrom)
        {
            string dir = Path.GetDirectoryName(m_Path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            m_File = new FileStream(m_Path, m_Append ? FileMode.Append : FileMode.Create, FileAccess.Write);
        }

        internal override void Receive(byte[] buffer, int count)
        {
            m_File.Write(buffer, 0, count);
        }

        internal override void Finish()
        {
            m_File?.Dispose();
            m_File = null;
            base.Finish();
        }

        public override void Dispose()
        {
            m_File?.Dispose();
            m_File = null;
        }
    }

    /// <summary>
    /// Internal here and holding only the raw bytes, whereas Unity's UploadHandlerRaw is a public
    /// UploadHandler that also carries a content type.
    /// </summary>
    internal class UploadHandlerRaw
    {
        internal readonly byte[] m_Data;

        public UploadHandlerRaw(byte[] data)
        {
            m_Data = data;
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
            : base(() => request.isDone)
        {
        }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";

        public enum Result
        {
            InProgress = 0,
            Success = 1,
            ConnectionError = 2,
            ProtocolError = 3,
            DataProcessingError = 4
        }

        private static readonly HttpClient s_Http = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        private readonly Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>();
        private Dictionary<string, string> m_ResponseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private CancellationTokenSource m_Cancel;
        private Task m_Task;
        private long m_Downloaded;
        private volatile Result m_Result = Result.InProgress;
        private volatile string m_Error;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        internal UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandlerRaw uploadHandler)
        {
            this.url = url;
            this.method = method;
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        }

        public static UnityWebRequest Head(string uri)
        {
            return new UnityWebRequest(uri, "HEAD");
        }

        public static UnityWebRequest Put(string uri, byte[] bodyData)
        {
            return new UnityWebRequest(uri, "PUT", new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData));
        }

        private readonly string url;
        private readonly string method;
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        internal UploadHandlerRaw uploadHandler;
        /// <summary>
        /// Private here, so callers cannot read the status code that Unity exposes through the
        /// public responseCode property.
        /// </summary>
        private long responseCode;

        public bool isDone
        {
            get { return m_Task != null && m_Task.IsCompleted; }
        }

        public Result result
        {
            get { return m_Result; }
        }

        public string error
        {
            get { return m_Error; }
        }

        public ulong downloadedBytes
        {
            get { return (ulong)Interlocked.Read(ref m_Downloaded); }
        }

        /// <summary>
        /// Any name and value are stored without a check, and a header that HttpClient refuses is
        /// later dropped without notice; Unity throws ArgumentException for invalid characters and
        /// for headers it sets itself.
        /// </summary>
        public void SetRequestHeader(string name, string value)
        {
            m_RequestHeaders[name] = value;
        }

        public string GetResponseHeader(string name)
        {
            return m_ResponseHeaders.TryGetValue(name, out string v) ? v : null;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // A second call starts nothing new and returns another operation that watches the same
            // request, whereas Unity throws InvalidOperationException when a request that was
            // already sent is sent again.
            if (m_Task == null)
            {
                m_Cancel = new CancellationTokenSource();
                if (timeout > 0)
                    m_Cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
                CancellationToken token = m_Cancel.Token;
                m_Task = Task.Run(() => Run(token));
            }
            return new UnityWebRequestAsyncOperation(this);
        }

        public void Abort()
        {
            if (m_Cancel != null && !isDone)
            {
                m_Error = "Request aborted";
                m_Cancel.Cancel();
            }
        }

        public void Dispose()
        {
            Abort();
            downloadHandler?.Dispose();
        }

        private async Task Run(CancellationToken token)
        {
            DownloadHandler handler = downloadHandler;
            try
            {
                if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = WWW.FileUrlToPath(url);
                    if (!File.Exists(path))
                        throw new HttpRequestException("Cannot connect to destination host");
                    byte[] bytes = await File.ReadAllBytesAsync(path, token).ConfigureAwait(false);
                    m_ResponseHeaders["Content-Length"] = bytes.Length.ToString();
                    responseCode = 200;
                    if (handler != null && method != "HEAD")
                    {
                        handler.Begin(null);
                        handler.Receive(bytes, bytes.Length);
                    }
                    Interlocked.Exchange(ref m_Downloaded, bytes.Length);
                    m_Result = Result.Success;
                    return;
                }
                using (HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method ?? kHttpVerbGET), url))
                {
                    if (uploadHandler != null && uploadHandler.m_Data != null)
                        request.Content = new ByteArrayContent(uploadHandler.m_Data);
                    foreach (KeyValuePair<string, string> kv in m_RequestHeaders)
                    {
                        if (!request.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && request.Content != null)
                            request.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                    }
                    using (HttpResponseMessage response = await s_Http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
                    {
                        responseCode = (long)response.StatusCode;
                        Dictionary<string, string> h = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        foreach (var kv in response.Headers)
                            h[kv.Key] = string.Join(", ", kv.Value);
                        foreach (var kv in response.Content.Headers)
                            h[kv.Key] = string.Join(", ", kv.Value);
                        m_ResponseHeaders = h;
                        if (handler != null && method != "HEAD")
                        {
                            handler.Begin(null);
                            using (Stream s = await response.Content.ReadAsStreamAsync(token).ConfigureAwait(false))
                            {
                                byte[] buffer = new byte[81920];
                                int n;
                                while ((n = await s.ReadAsync(buffer, 0, buffer.Length, token).ConfigureAwait(false)) > 0)
                                {
                                    handler.Receive(buffer, n);
                                    Interlocked.Add(ref m_Downloaded, n);
                                }
                            }
                        }
                        if (responseCode >= 400)
                        {
                            m_Error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                            m_Result = Result.ProtocolError;
                        }
                        else
                        {
                            m_Result = Result.Success;
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                m_Error = m_Error ?? "Request timeout";
                m_Result = Result.ConnectionError;
            }
            catch (Exception e)
            {
                m_Error = e is HttpRequestException ? "Cannot connect to destination host" : e.Message;
                m_Result = Result.ConnectionError;
            }
            finally
            {
                handler?.Finish();
            }
        }
    }
}
