// Stand-in for UnityEngine.WWW and WWWForm: fetches file:// addresses from disk and http(s):// addresses
// over the network for real, in the background; the player loop (or a coroutine yielding it) waits on isDone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Only string values can be added here. Unity's WWWForm also has AddField overloads for
        /// int values and text encodings, and an AddBinaryData method.
        /// </summary>
        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }

        /// <summary>
        /// This is internal in this stub, while Unity's WWWForm.data is a public property.
        /// </summary>
        internal byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> kv in m_Fields)
                {
                    if (sb.Length > 0)
                        sb.Append('&');
                    sb.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }

        /// <summary>
        /// This is internal in this stub, while Unity's WWWForm.headers is a public property.
        /// </summary>
        internal Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient s_Http = new HttpClient();

        private readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
        private readonly Task m_Task;
        private byte[] m_Bytes;
        private string m_Error;
        private bool m_Disposed;

        public WWW(string url)
            : this(url, (byte[])null, null)
        {
        }

        public WWW(string url, WWWForm form)
            : this(url, form == null ? null : form.data, form == null ? null : form.headers)
        {
        }

        /// <summary>
        /// This constructor is private in this stub. Unity's WWW has public constructors
        /// WWW(string, byte[]) and WWW(string, byte[], Dictionary&lt;string, string&gt;) for raw
        /// post data and headers.
        /// </summary>
        private WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            CancellationToken token = m_Cancel.Token;
            m_Task = Task.Run(() => Fetch(url, postData, headers, token));
        }

        public bool isDone
        {
            get { return m_Task.IsCompleted; }
        }

        public override bool keepWaiting
        {
            get { return !isDone; }
        }

        public string error
        {
            get { return isDone ? m_Error : null; }
        }

        public byte[] bytes
        {
            get
            {
                if (!isDone)
                    return new byte[0];
                return m_Bytes ?? new byte[0];
            }
        }

        public string text
        {
            get
            {
                byte[] b = bytes;
                if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
                    return Encoding.UTF8.GetString(b, 3, b.Length - 3);
                return Encoding.UTF8.GetString(b);
            }
        }

        public Texture2D texture
        {
            get
            {
                Texture2D tex = new Texture2D(2, 2, TextureFormat.RGBA32, false);
                tex.LoadImage(bytes);
                return tex;
            }
        }

        public void LoadImageIntoTexture(Texture2D texture)
        {
            texture.LoadImage(bytes);
        }

        public AssetBundle assetBundle
        {
            get { return AssetBundle.LoadFromMemory(bytes); }
        }

        public void Dispose()
        {
            if (m_Disposed)
                return;
            m_Disposed = true;
            m_Cancel.Cancel();
        }

        // Turns a file:// address into a path: file:///C:/x and file:////abs/x both work, as on a player.
        internal static string FileUrlToPath(string url)
        {
            string path = url.Substring("file://".Length);
            try
            {
                path = Uri.UnescapeDataString(path);
            }
            catch (UriFormatException)
            {
            }
            string trimmed = path.TrimStart('/');
            if (trimmed.Length >= 2 && trimmed[1] == ':' && char.IsLetter(trimmed[0]))
                return trimmed;
            return "/" + trimmed;
        }

        private async Task Fetch(string url, byte[] postData, Dictionary<string, string> headers, CancellationToken token)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    m_Error = "Empty URL";
                    return;
                }
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = FileUrlToPath(url);
                    if (!File.Exists(path))
                    {
                        m_Error = "Couldn't open file " + path;
                        return;
                    }
                    m_Bytes = await File.ReadAllBytesAsync(path, token).ConfigureAwait(false);
                    return;
                }
                if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    using (HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url))
                    {
                        if (postData != null)
                        {
                            request.Content = new ByteArrayContent(postData);
                            request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                        }
                        if (headers != null)
                        {
                            foreach (KeyValuePair<string, string> kv in headers)
                            {
                                if (!request.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && request.Content != null)
                                {
                                    request.Content.Headers.Remove(kv.Key);
                                    request.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                                }
                            }
                        }
                        using (HttpResponseMessage response = await s_Http.SendAsync(request, token).ConfigureAwait(false))
                        {
                            m_Bytes = await response.Content.ReadAsByteArrayAsync(token).ConfigureAwait(false);
                            if (!response.IsSuccessStatusCode)
                                m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                        }
                    }
                    return;
                }
                m_Error = "<url> malformed";
            }
            catch (OperationCanceledException)
            {
                m_Error = "Aborted";
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }
        }
    }
}
